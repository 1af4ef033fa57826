/*
 * Validates a CORS registration code on top of the base RegisterChecker. Once the base check
 * passes, it reads a station count and a module bitmask from the decrypted reserved bytes and
 * lists the enabled modules in the result. It then fails the result when the required modules, the
 * station count or the clock test are not met. It reads the RegistryParameters the caller
 * installed before the call and writes everything into its CORSRegistryResult, which
 * SoftwareDecrypter then reads for DeltSeconds and NewStopTime.
 */
using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// CORS注册码解密的实例类，实现了注册码解密
    /// </summary>
    public class CORSRegisterChecker : RegisterChecker
    {
        /// <summary>
        /// 加密信息的初始化
        /// </summary>
        public CORSRegisterChecker()
        {
            // The result is created as a CORSRegistryResult because the override below casts
            // RegistryResult back to this type.
            RegistryResult = new CORSRegistryResult();
        }//public CORSRegisterChecker()

        /// <summary>
        /// 检测注册码
        /// </summary>
        /// <param name="decryptSetting">解密参数初始化</param>
        /// <param name="checkItems">解密需要检测的辅助信息</param>
        public override void CheckingRegistryCode(DecryptSettings decryptSetting, CheckItem checkItems)
        {
            RegistryParameters regParameters = RegistryParameters;
            // The casts are done before the base call; a check item that is not a CORSCheckItem
            // gives null and is reported below as a sub-class instantiation failure.
            CORSCheckItem corsCheckItems = checkItems as CORSCheckItem;
            CORSRegistryResult corsRegResult = RegistryResult as CORSRegistryResult;
            CORSSubSoftwareFeatureChecker corssbSoftwareCheck = SubSoftwareChecker as CORSSubSoftwareFeatureChecker;

            // The base check runs first and sets IsValid; if it failed, the method ends here and
            // leaves the base's errors as they are.
            base.CheckingRegistryCode(decryptSetting, checkItems);

            bool blnBaseResult = corsRegResult.IsValid;
            if (!corsRegResult.IsValid)
                return;
            //字符串校验
            //解密子类失败
            if ((corsCheckItems == null) ||
                (corsRegResult == null) ||
                (regParameters == null))
            {
                corsRegResult.IsValid = false;
                corsRegResult.AppendErrorDescription(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strSubClassNoInstantiation);
                return;
            }//if ((corsCheckItems == null) || (corsRegResult == null) || (regParameters == null))

            //字符串验证未通过
            if (regParameters.ReservedBuffer == null || regParameters.ReservedBuffer.Length < 3 || regParameters.ReservedBuffer.Length != decryptSetting.ReservedBytes)
            {
                // The reserved buffer must hold at least three bytes and exactly
                // DecryptSettings.ReservedBytes bytes, so with that setting's default of 0 every
                // code fails here until the real count is loaded from the library.
                corsRegResult.IsValid = false;
                corsRegResult.AppendErrorDescription(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strReservedBytesNumberError);
                return;
            }

            //测站数
            int nMaxStationNum = regParameters.ReservedBuffer[1];
            // Byte 1 holds the station count; when a CORSSubSoftwareFeatureChecker is attached,
            // the count is multiplied by stationScale, e.g. byte 5 with a scale of 10 gives 50
            // stations.
            if(corssbSoftwareCheck != null)
                nMaxStationNum *= corssbSoftwareCheck.stationScale ; 
            corsRegResult.MaximumStation = nMaxStationNum;

            //软件功能模块
            int nFeature = regParameters.ReservedBuffer[2];
            // Byte 2 is the module bitmask; zero means no module is registered and fails the code.
            if (nFeature == 0)
            {
                corsRegResult.IsValid = false;
                corsRegResult.AppendErrorDescription(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strFeatureNotEnabled);
                return;
            }

            //设置返回值
            corsRegResult.ModuleEnabled = nFeature;
            // The description is cleared first, so it holds only the station count and the modules
            // of this check.
            corsRegResult.ModuleEnabledDescription = "";
            corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strMaximumStationNumber + corsRegResult.MaximumStation.ToString());

            // A module is listed when every bit of its constant is set in the mask.
            if ((nFeature & CORSSoftwareFeatures.MODULECRNET) == CORSSoftwareFeatures.MODULECRNET)
                corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strModuleCRNet);
            if ((nFeature & CORSSoftwareFeatures.MODULEAPIS) == CORSSoftwareFeatures.MODULEAPIS)
                corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strModuleAPIS3);
            if ((nFeature & CORSSoftwareFeatures.MODULENETVRS) == CORSSoftwareFeatures.MODULENETVRS)
                corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strModuleNetVRS);
            if ((nFeature & CORSSoftwareFeatures.MODULEMONITOR) == CORSSoftwareFeatures.MODULEMONITOR)
                corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strModuleMonitor);
            if ((nFeature & CORSSoftwareFeatures.MODULEOPERATION) == CORSSoftwareFeatures.MODULEOPERATION)
                corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strModuleOperation);
            if ((nFeature & CORSSoftwareFeatures.MODULESTREAM) == CORSSoftwareFeatures.MODULESTREAM)
                corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strModuleStream);
            if ((nFeature & CORSSoftwareFeatures.MODULECASTER) == CORSSoftwareFeatures.MODULECASTER)
                corsRegResult.AppendEnabledModule(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strModuleCaster);

            //注册的功能是否够用
            if ((nFeature & corsCheckItems.Feature) != corsCheckItems.Feature)
            {
                // Every bit requested by the check item must be registered: with a mask of 6 and a
                // request of 2, 6 & 2 = 2 passes, while a request of 1 gives 0 and fails.
                corsRegResult.IsValid = false;
                corsRegResult.AppendErrorDescription(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strFeatureNotRegistered);
                return;
            }

            //挂接测站数是否够用
            if ((nMaxStationNum >= 0) && (nMaxStationNum < corsCheckItems.StationNumber))
            {
                // A registered count below the number of stations the caller asks for fails, e.g.
                // 50 registered against 60 requested.
                corsRegResult.IsValid = false;
                corsRegResult.AppendErrorDescription(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strStaNumRegisteredNotEnough);
                return;
            }

            //检测截至日期
            TimeSpan subts = DateTime.Now - regParameters.StopTime;
            // DeltSeconds is recorded before the clock test; a positive value means the clock is
            // past the stored stop time, and SoftwareDecrypter uses it to decide whether to write
            // NewStopTime back.
            corsRegResult.DeltSeconds = (long)subts.TotalSeconds;
            // The stored stop time may lie at most one day (86400 s) ahead of now: a stored 10:00
            // with the clock set back to 09:00 the day before gives -90000 s and fails as a
            // changed system time.
            if (subts.TotalSeconds < -86400)//只能修改一天之内，否则就有问题
            {
                corsRegResult.IsValid = false;
                corsRegResult.AppendErrorDescription(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strSystemTimeChanged);
                return;
            }
            else
            {
                // On success the current time becomes the new stop time, so the stored value moves
                // forward after each check that gets here.
                corsRegResult.NewStopTime = DateTime.Now;
                corsRegResult.AppendInformationDescription(GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources.strRegistrySucceeded);
                corsRegResult.IsValid &= blnBaseResult;
            }

        }//public override void CheckingRegistryCode(DecryptSettings decryptSetting, CheckItem checkItems)

    }//public class CORSRegisterChecker : RegisterChecker
}
