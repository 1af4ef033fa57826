/*
 * Holds the parameters for decrypting and storing registration codes. These are the registry mode
 * that picks the hardware getter, the time mode, and the reference year and reserved-byte count
 * used when checking decrypted codes. They also include the registry value names under which the
 * request code, registration code and stop time are read and written. SoftwareDecrypter loads an
 * instance from XML, replaces ReferenceYear and ReservedBytes with values from the decrypt
 * library, and passes the instance to every read and write.
 */
using System;
using System.Xml.Serialization;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// 解密参数,可以序列化
    /// </summary>
    [Serializable]
    public class DecryptSettings
    {
        /// <summary>
        /// 注册信息存储的方式
        /// </summary>
        public TimeComputeMode TimeMode
        {
            // Defaults to DeadLine from the field initializer; the constructor does not reset it.
            get { return timeMode; }
            set { timeMode = value; }
        }
        /// <summary>
        /// 解密信息模式
        /// </summary>
        public RegisterModeEnum RegisterMode
        {
            // Passed to DecrypterFactory.CreateHardwareGetter to choose how hardware information
            // and request codes are obtained; MachineMode by default.
            get { return registerMode; }
            set { registerMode = value; }
        }
        /// <summary>
        /// RSA加密的配置文件
        /// </summary>
        public string DecryptSettingFile
        {
            // The constructor sets this to RSAUser.xml in the current working directory, so the
            // default depends on where the process was started.
            get { return decryptSettingFile; }
            set { decryptSettingFile = value; }
        }
        /// <summary>
        /// 解密需要参考的年份
        /// </summary>
        public int ReferenceYear
        {
            // Overwritten from the decrypt library in SoftwareDecrypter.InitializeDecrypter, so
            // the default of 2000 only holds before that call.
            get { return referenceYear; }
            set { referenceYear = value; }
        }
        /// <summary>
        /// 维留时间的长度
        /// </summary>
        public int ReservedBytes
        {
            // Must equal the length of the decrypted reserved buffer, and the CORS check also
            // needs at least three bytes; the default of 0 makes that check fail until
            // InitializeDecrypter loads the real count.
            get { return reservedBytes; }
            set { reservedBytes = value; }
        }
        /// <summary>
        /// 软件名称
        /// </summary>
        public string SoftwareNameKey
        {
            // Replaced by the check item's SoftwareName when the factory supplies a non-empty one.
            get { return softwareNameKey; }
            set { softwareNameKey = value; }
        }
        /// <summary>
        /// 加密解密键值
        /// </summary>
        public string DecryptKey
        {
            get { return decryptKey; }
            set { decryptKey = value; }
        }
        /// <summary>
        /// 申请码
        /// </summary>
        public string RequesetCodeKey
        {
            // This key and the ones after it are value names handed to RegEditOperator.ReadCode
            // and WriteCode; a value written under one name is not found after the name changes.
            get { return requestCodeKey; }
            set { requestCodeKey = value; }
        }
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegistryCodeKey
        {
            get { return registryCodeKey; }
            set { registryCodeKey = value; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTimeKey
        {
            get { return startTimeKey; }
            set { startTimeKey = value; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string StopTimeKey
        {
            // The stop time is stored under this name as a DateTime string and read back by
            // MachineDecryptInformation.GetStopTime.
            get { return stopTimeKey; }
            set { stopTimeKey = value; }
        }
        /// <summary>
        /// 使用时间
        /// </summary>
        public string RunningTimeKey
        {
            get { return runningTimeKey; }
            set { runningTimeKey = value; }
        }

        /// <summary>
        /// SOFTWARE的子键名称
        /// </summary>
        public string SoftwareRegEditSubkey
        {
            get { return softwareRegEditSubkey; }
            set { softwareRegEditSubkey = value; }
        }
        /// <summary>
        /// SOFTWARE64位的子键名称
        /// </summary>
        public string SoftwareRegEditSubkeyWow64
        {
            // Wow6432Node is the registry node that Windows uses for the 32-bit view of SOFTWARE
            // on 64-bit systems.
            get { return softwareRegEditSubkeyWow64; }
            set { softwareRegEditSubkeyWow64 = value; }
        }
        /// <summary>
        /// 解密信息模式
        /// </summary>
        private RegisterModeEnum registerMode = RegisterModeEnum.MachineMode;
        /// <summary>
        /// 注册信息存储的时间模式
        /// </summary>
        private TimeComputeMode timeMode = TimeComputeMode.DeadLine;
        /// <summary>
        /// RSA加密的配置文件
        /// </summary>
        private string decryptSettingFile = "";
        /// <summary>
        /// 解密需要参考的年份
        /// </summary>
        private int referenceYear = 2000;
        /// <summary>
        /// 维留时间的长度
        /// </summary>
        private int reservedBytes = 0;
        /// <summary>
        /// 软件名称
        /// </summary>
        private string softwareNameKey = "CRNet";
        /// <summary>
        /// 加密解密键值
        /// </summary>
        private string decryptKey = "Decrypt";
        /// <summary>
        /// 申请码
        /// </summary>
        private string requestCodeKey = "machinecode";
        /// <summary>
        /// 注册码
        /// </summary>
        private string registryCodeKey = "regcode";
        /// <summary>
        /// 开始时间
        /// </summary>
        private string startTimeKey = "regtime";
        /// <summary>
        /// 结束时间
        /// </summary>
        private string stopTimeKey = "stoptime";
        /// <summary>
        /// 使用时间
        /// </summary>
        private string runningTimeKey = "runtime";
        /// <summary>
        /// SOFTWARE的子键名称
        /// </summary>
        private string softwareRegEditSubkey = "software\\";
        /// <summary>
        /// SOFTWARE64位的子键名称
        /// </summary>
        private string softwareRegEditSubkeyWow64 = "software\\Wow6432Node\\";
        /// <summary>
        /// 初始化
        /// </summary>
        public DecryptSettings()
        {
            // The constructor repeats most field defaults but leaves timeMode, startTimeKey,
            // stopTimeKey and runningTimeKey to their initializers.
            registerMode = RegisterModeEnum.MachineMode;
            decryptSettingFile = System.Environment.CurrentDirectory + "\\RSAUser.xml";
            referenceYear = 2000;
            reservedBytes = 0;
            softwareNameKey = "CRNet";
            decryptKey = "Decrypt";
            requestCodeKey = "machinecode";
            registryCodeKey = "regcode";
            softwareRegEditSubkey = "software\\";
            softwareRegEditSubkeyWow64 = "software\\Wow6432Node\\";
        }//public DecryptSettings()
    }//public class DecryptSettings
}
