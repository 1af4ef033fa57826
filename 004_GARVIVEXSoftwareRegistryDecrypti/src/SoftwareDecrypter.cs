/*
 * Drives registration for one program. The constructor builds default settings, loads them from
 * DectyptSettings.xml in the working directory, and gets a hardware getter, register checker and
 * check item from the factory, or plain defaults without one. InitializeDecrypter must run before
 * codes are checked, since it loads the native dongle library and its settings and copies the
 * reference year and reserved-byte count into the settings. CheckHardwareInformation checks the
 * stored code, while Register checks a newly entered code and saves it when valid. Both write the
 * checker's new stop time back when the clock has moved on, and Dispose unloads the dongle
 * library.
 */
using System;
using System.Windows.Forms;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// 解密类实现，将产生解密数据，和进行注册只处理
    /// </summary>
    public class SoftwareDecrypter : IDisposable
    {
        /// <summary>
        /// 解密参数初始化文件
        /// </summary>
        public string DectyptSettingFilePath
        {
            get { return dectyptSettingFilePath; }
            set { dectyptSettingFilePath = value; }
        }
        /// <summary>
        /// 解密参数初始化
        /// </summary>
        public  DecryptSettings DecryptSetting
        {
            get { return decryptSetting; }
            set { decryptSetting = value; }
        }
        /// <summary>
        /// 注册码解密检测实例
        /// </summary>
        public RegisterChecker RegistryChecker
        {
            get { return registryChecker; }
            set { registryChecker = value; }
        }
        /// <summary>
        /// 软件的附加注册信息
        /// </summary>
        public CheckItem CheckItems
        {
            get { return checkItems; }
            set { checkItems = value; }
        }

        /// <summary>
        /// 解密参数设置文件XML文件
        /// </summary>
        private string dectyptSettingFilePath = "";
        /// <summary>
        /// 解密参数初始化
        /// </summary>
        private DecryptSettings decryptSetting = null;
        /// <summary>
        /// 获取硬件信息的接口类
        /// </summary>
        private IDecryptInformation hardwareInterface = null;
        /// <summary>
        /// 注册码解密检测实例
        /// </summary>
        private RegisterChecker registryChecker = null;
        /// <summary>
        /// 软件的附加注册信息
        /// </summary>
        private CheckItem checkItems = null;
        /// <summary>
        /// 解密工厂对象
        /// </summary>
        private DecrypterFactory ownDecryptFactory = null;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="decryptFactory"></param>
        public SoftwareDecrypter(DecrypterFactory decryptFactory)
        {
            // Settings are read before the helpers are created, so the factory gets the registry
            // mode from the loaded XML rather than the default.
            ownDecryptFactory = decryptFactory;
            Initiliaze();
            ReadDecryptSettings();
            if (ownDecryptFactory == null)
            {
                hardwareInterface = new MachineDecryptInformation();
                registryChecker = new RegisterChecker();
                checkItems = new CheckItem();
            }
            else
            {
                if (decryptSetting != null)
                    hardwareInterface = ownDecryptFactory.CreateHardwareGetter(decryptSetting.RegisterMode);
                else
                    hardwareInterface = new MachineDecryptInformation();

                registryChecker = ownDecryptFactory.CreateRegisterChecker();
                checkItems = ownDecryptFactory.CreateCheckItems();
                // A software name from the check item replaces the default SoftwareNameKey.
                if (checkItems.SoftwareName.Length > 0)
                    decryptSetting.SoftwareNameKey = checkItems.SoftwareName;
            }
        }//public SoftwareDecrypter(DecrypterFactory decryptFactory)

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void Initiliaze()
        {
            decryptSetting = new DecryptSettings();
            // Both defaults depend on the working directory at construction time.
            dectyptSettingFilePath = System.Environment.CurrentDirectory + "\\DectyptSettings.xml";
        }//private void Initilize()

        /// <summary>
        /// 卸载加密锁库
        /// </summary>
        public void Dispose()
        {
            // Unloads the library that InitializeDecrypter loads; the settings and helpers are
            // left as they are.
            DecryptLibCLR.DecrypterCLR.UnloadDongleLibrary();
        }//public void Dispose()

        /// <summary>
        /// 加密模式改变之后的初始化
        /// </summary>
        public void RegistryModeChanged()
        {
            // A new hardware getter is made for the changed mode, and the stored parameters,
            // result and request code are cleared. Clearing RequestCode matters because
            // CheckRegistryInformation only fills it while it is empty.
            if (decryptSetting != null && ownDecryptFactory != null)
                hardwareInterface = ownDecryptFactory.CreateHardwareGetter(decryptSetting.RegisterMode);
            registryChecker.RegistryParameters.Initilize();
            registryChecker.RegistryResult.Initialize();
            checkItems.RequestCode = "";
        }//public void RegistryModeChanged()

        #region Serialize and DeSerialize

        /// <summary>
        /// 从XMl中序列化得到参数
        /// </summary>
        /// <returns>是否成却</returns>
        public bool ReadDecryptSettings()
        {
            // The deserialized object replaces decryptSetting through the ref argument, the
            // hardware getter is then recreated for its registry mode, and the returned flag comes
            // straight from the deserializer.
            bool blnRead = GenericSerialize<DecryptSettings>.DeSerializeDataByXML(dectyptSettingFilePath, ref decryptSetting);
            if (decryptSetting != null && ownDecryptFactory != null)
            {
                hardwareInterface = ownDecryptFactory.CreateHardwareGetter(decryptSetting.RegisterMode);
            }
            return blnRead;
        }//public bool ReadDecryptSettings()
        /// <summary>
        /// 保存参数到XMl中
        /// </summary>
        /// <returns></returns>
        public bool SaveDecryptSettings()
        {
            // Writes the current settings, including the values copied from the library by
            // InitializeDecrypter, to the same file path that ReadDecryptSettings uses.
            return GenericSerialize<DecryptSettings>.SerializeDataByXML(dectyptSettingFilePath, decryptSetting);
        }//public bool SaveDecryptSettings()

        #endregion

        /// <summary>
        /// 初始化解密程序
        /// </summary>
        public void InitializeDecrypter()
        {
            ReadDecryptSettings();
            // The dongle library is loaded and the library settings are read from the working
            // directory before the reference year and reserved-byte count are copied, since those
            // values come from the library.
            bool  blnFlag = DecryptLibCLR.DecrypterCLR.LoadDongleLibrary();
            blnFlag = DecryptLibCLR.DecrypterCLR.LoadSettings(System.Environment.CurrentDirectory);
            SetDecryptSettingsFromRSAXml();
        }//void InitializeDecrypter()
        /// <summary>
        /// 从RSAUser.xml中读取参数
        /// </summary>
        private void SetDecryptSettingsFromRSAXml()
        {
            // These values replace whatever the XML file held each time InitializeDecrypter runs.
            decryptSetting.ReferenceYear = DecryptLibCLR.DecrypterCLR.GetReferenceYear();
            decryptSetting.ReservedBytes = DecryptLibCLR.DecrypterCLR.GetNumBytesReversed();
        }//void SetDecryptSettingsFromRSAXml()

        /// <summary>
        /// 检测软件加密信息
        /// </summary>
        public void CheckHardwareInformation()
        {
            try
            {
                // Hardware information is fetched first because the machine getter builds the
                // request code from it; the stored registration code and stop time are read next
                // with the same settings.
                string[] hardwareCodes = hardwareInterface.GetHardwareInformation();
                string[] requestCodes = hardwareInterface.GenerateRequestCode(decryptSetting);
                string[] registryCodes = hardwareInterface.GetRegistryCode(decryptSetting);
                DateTime stopTime = hardwareInterface.GetStopTime(decryptSetting);
                CheckRegistryInformation(hardwareCodes, requestCodes, registryCodes, stopTime);
            }
            catch (Exception err)
            {
                // Any exception from the getters or the check is shown in a message box and not
                // rethrown, so callers see only the checker's result.
                MessageBox.Show(err.Message);
            }
        }//public void CheckHardwareInformation()
       
        /// <summary>
        /// 对注册码进行注册，看是否能够通过
        /// </summary>
        /// <param name="registryCode">注册码</param>
        public void Register(string registryCode)
        {
            // A fresh parameter object is decrypted and installed on the checker before checking;
            // the flag from Decrypting is not used here, so the checker alone decides on the
            // installed parameters.
            RegistryParameters regParameters = new RegistryParameters();
            Decrypting(registryCode, ref regParameters);
            registryChecker.RegistryParameters = regParameters;

            registryChecker.CheckingRegistryCode(decryptSetting, checkItems);

            // Only a valid code is saved, and it replaces the stored registration code.
            if (registryChecker.RegistryResult.IsValid)
            {
                //保存注册码
                hardwareInterface.SaveRegistryCode(registryCode, decryptSetting);

                //当注册截止时间改变时，写入注册信息
                if (registryChecker.RegistryResult.DeltSeconds > 60)
                {
                    if (registryChecker.RegistryResult != null && registryChecker.RegistryResult.NewStopTime.Year > 0)
                        hardwareInterface.SaveStopTime(registryChecker.RegistryResult.NewStopTime, decryptSetting);
                }
            }
        }//public void Register(string registryCode)

        /// <summary>
        /// 得到解密的注册信息
        /// </summary>
        /// <returns>注册信息</returns>
        public RegistryParameters GetRegistryParameters()
        {
            return registryChecker.RegistryParameters;
        }//public RegistryParameters GetRegistryParameters()
        /// <summary>
        /// 得到注册检测结果
        /// </summary>
        /// <returns>注册检测结果</returns>
        public RegistryResult GetRegistryResult()
        {
            return registryChecker.RegistryResult;
        }//public RegistryResult GetRegistryResult()

        /// <summary>
        /// 解密注册码
        /// </summary>
        /// <param name="registryCode">注册码</param>
        /// <param name="registryParameters">解密得到注册信息</param>
        /// <returns>解密成功与否</returns>
        private bool Decrypting(string registryCode, ref RegistryParameters registryParameters)
        {
            // The parameters are reset first, so an empty code leaves them blank and returns false
            // without calling the library.
            bool blnResult = false;
            registryParameters.Initilize();
            if (registryCode.Length == 0)
                return blnResult;

            string strReqCode = "";
            string strDateString = "";
            byte[] reservedBuffer = null;
            blnResult = DecryptLibCLR.DecrypterCLR.Decrypt(registryCode, ref strReqCode, ref strDateString, ref reservedBuffer);

            // The fields are copied even when the library reports failure, so the return value,
            // not the fields, tells whether decryption succeeded.
            registryParameters.RegistryCode = registryCode;
            registryParameters.RequestCode = strReqCode;
            registryParameters.DateString = strDateString;
            registryParameters.ReservedBuffer = reservedBuffer;
            return blnResult;
        }//private bool Decrypting(string registryCode, RegistryParameters registryParameters)

        /// <summary>
        /// 检测注册码
        /// </summary>
        /// <param name="hardwareCodes">硬件信息，为空表示是加密锁，否则就是硬件的加密信息</param>
        /// <param name="requestCodes">通过硬件信息，和系统时间加密得到的申请码</param>
        /// <param name="registryCodes">机器保存的注册码</param>
        /// <param name="stopTime">截至日期</param>
        private void CheckRegistryInformation(string[] hardwareCodes, string[] requestCodes, string[] registryCodes,  DateTime stopTime)
        {
            string strRequestCode = "";
            string strRagistryCode = "";

            string strDayOfLastEncryptTime = "";
            int nDayOfLastEncryptTime = 0;
            int nDayOfThisEncryptTime = 0;
            RegistryParameters registryParameters = new RegistryParameters();
            // The checker's parameters are reset to blank values before any early return, so
            // invalid input leaves none from an earlier check.
            registryChecker.RegistryParameters.SetValues(registryParameters);
            // Null, empty or mismatched hardware and request arrays end the method without running
            // the checker.
            if (hardwareCodes == null || requestCodes == null || registryCodes == null)
                return;
            if (hardwareCodes.Length == 0 || requestCodes.Length == 0 || registryCodes.Length == 0)
                return;
            if (hardwareCodes.Length != requestCodes.Length)
                return;
            // Request and registry codes are paired by index up to the shorter array; entries that
            // fail to decrypt or whose date string is not an integer are skipped.
            for (int i = 0; (i < requestCodes.Length) && (i < registryCodes.Length); i++)
            {
                strRequestCode = requestCodes[i];
                strRagistryCode = registryCodes[i];
                // The first non-empty request code is kept unless a decrypted entry below replaces
                // it.
                if (strRequestCode.Length > 0  &&  checkItems.RequestCode.Length == 0)
                            checkItems.RequestCode = strRequestCode;
                if (!Decrypting(strRagistryCode, ref registryParameters))
                    continue;

                //比较 保存的上一次加密的时间和
                //当前解密需要的加密时间
                if (!int.TryParse(registryParameters.DateString, out nDayOfThisEncryptTime))
                    continue;
                // Each entry whose day number exceeds nDayOfLastEncryptTime, which starts at 0,
                // copies its request code, the stored stop time and its parameters to the checker,
                // so with several such entries the last one wins.
                if (nDayOfLastEncryptTime < nDayOfThisEncryptTime)
                {
                    checkItems.RequestCode = strRequestCode;
                    registryParameters.StopTime = stopTime;
                    registryChecker.RegistryParameters.SetValues(registryParameters);
                }
            }//for (int i = 0; (i < requestCodes.Length) && (i < registryCodes.Length); i++)

            //检测注册码
            registryChecker.RegistryResult.Initialize();
            registryChecker.CheckingRegistryCode(decryptSetting, checkItems);

            // This is the same stop-time update as in Register, but here it runs whether or not
            // the code is valid.
            if (registryChecker.RegistryResult.DeltSeconds > 60)
            {
                if (registryChecker.RegistryResult != null && registryChecker.RegistryResult.NewStopTime.Year > 0)
                    hardwareInterface.SaveStopTime(registryChecker.RegistryResult.NewStopTime, decryptSetting);
            }
        }//private void CheckRegistryInformation(string[] hardwareCodes, string[] requestCodes, string[] registryCodes)

    }//public class SoftwareDecrypter
}
