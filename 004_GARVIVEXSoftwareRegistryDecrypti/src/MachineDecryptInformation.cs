/*
 * Supplies machine-bound registration data. It reads hardware information from the native decrypt
 * library, derives a request code from it, and keeps the request code, registration code and stop
 * time in the registry through RegEditOperator. GetHardwareInformation must run before
 * GenerateRequestCode, because the request code is built from the machineCodes[0] entry it fills.
 * Both methods return their internal one-element arrays, which the next call overwrites.
 */
using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// 根据本机信息（计算机信息和硬件信息）进行加密解密的信息接口实现
    /// </summary>
    public class MachineDecryptInformation : IDecryptInformation
    {
        /// <summary>
        /// 形式：CPU ID|HDD ID|MAC address
        /// </summary>
        private string[] machineCodes = new string[1];
        /// <summary>
        /// 生成的申请码，使用加密库之后，长度为48，不管是使用加密锁或是硬件信息
        /// </summary>
        private string[] requestCodes = new string[1];

        /// <summary>
        /// 得到解密的硬件信息
        /// </summary>
        /// <returns>得到的硬件信息</returns>
        public string[] GetHardwareInformation()
        {
            //先重置信息
            for (int i = 0; i < machineCodes.Length; i++)
                machineCodes[i] = "";
            string strTemp = "";
            
            
            // The library is asked first with true and, if that yields nothing, again with false;
            // the entry stays empty when both calls give an empty string.
            DecryptLibCLR.DecrypterCLR.GetMathineInfo(ref strTemp, true);
            if (strTemp.Length == 0)
                DecryptLibCLR.DecrypterCLR.GetMathineInfo(ref strTemp, false);
            if (machineCodes.Length > 0)
                machineCodes[0] = strTemp;
            return machineCodes;
        }
        /// <summary>
        /// 生成请求码，并保存
        /// </summary>
        /// <param name="decryptSettings">解密初始化信息</param>
        /// <returns>生成的申请码</returns>
        public string[] GenerateRequestCode(DecryptSettings decryptSettings)
        {
            // Cleared first so an earlier result does not linger when generation yields nothing.
            for (int i = 0; i < requestCodes.Length; i++)
                requestCodes[i] = "";
            string strTemp = "";
            DecryptLibCLR.DecrypterCLR.GenRequestCode(machineCodes[0], ref strTemp);
            if (machineCodes.Length == 0)
                strTemp = "";
            //已保存的申请码与生成的不同时，使用保存的申请码
            string strReq = RegEditOperator.ReadCode(decryptSettings, decryptSettings.RequesetCodeKey);
            // A request code already in the registry wins over a freshly generated one that
            // differs, so once a code is stored, the same code keeps being returned.
            if ((strReq.Length > 0) && (strReq != strTemp))
                strTemp = strReq;

            
            // Only a non-empty code is written, so the stored value is left alone when both
            // generation and the registry give nothing.
            if(strTemp.Length > 0)
                RegEditOperator.WriteCode(decryptSettings, decryptSettings.RequesetCodeKey, strTemp);

            if (requestCodes.Length > 0)
                requestCodes[0] = strTemp;
            return requestCodes;
        }
        /// <summary>
        /// 得到系统保存的注册码
        /// </summary>
        /// <param name="decryptSettings">解密初始化信息</param>
        /// <returns>系统保存的注册码</returns>
        public string[] GetRegistryCode(DecryptSettings decryptSettings)
        {
            // Always returns a one-element array, holding an empty string when nothing is stored.
            string[] regCode = new string[1];
            regCode[0] = "";
            string strTemp = RegEditOperator.ReadCode(decryptSettings, decryptSettings.RegistryCodeKey);
            if((strTemp != null) && (strTemp.Length > 0))
                regCode[0] = strTemp;

            return regCode;
        }
        /// <summary>
        /// 保存注册码，当注册码有效时就保存到系统
        /// </summary>
        /// <param name="registryCode">注册码</param>
        /// <param name="decryptSettings">解密初始化信息</param>
        public void SaveRegistryCode(string registryCode, DecryptSettings decryptSettings)
        {
            RegEditOperator.WriteCode(decryptSettings, decryptSettings.RegistryCodeKey, registryCode);
        }

        /// <summary>
        /// 获取截至日期
        /// </summary>
        /// <param name="decryptSettings">解密信息的初始化数据</param>
        /// <returns>返回值为程序的到期时间</returns>
        public DateTime GetStopTime(DecryptSettings decryptSettings)
        {
            string strStopTime = RegEditOperator.ReadCode(decryptSettings, decryptSettings.StopTimeKey);
            DateTime tempTime = new DateTime();
            // If the value is missing or unreadable, the result is the default DateTime (year 1);
            // the CORS time check then sees a huge positive difference and accepts it.
            if (DateTime.TryParse(strStopTime, out tempTime))
                tempTime = DateTime.Parse(strStopTime);
            return tempTime;
        }
        /// <summary>
        /// 保存截至日期
        /// </summary>
        /// <param name="stopTime">到期日期</param>
        /// <param name="decryptSetttings">解密初始化信息</param>
        public void SaveStopTime(DateTime stopTime, DecryptSettings decryptSetttings)
        {
            // The value is written with ToString and read with DateTime.TryParse, which both use
            // the current culture, so the round trip relies on the same culture when the value is
            // read.
            RegEditOperator.WriteCode(decryptSetttings, decryptSetttings.StopTimeKey, stopTime.ToString());
        }

    }//public class MachineDecryptInformation : IDecryptInformation
}
