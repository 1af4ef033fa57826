/*
 * Extends the base registry check with HC monitor rules read from the reserved bytes: byte 1 is a
 * station limit, optionally scaled by a CORS sub-checker, and byte 2 is a module bit mask. The
 * base check runs first, and any failure there ends the method, so these rules only add errors on
 * top of a passing base result. Enabled modules are listed in the result, and then the requested
 * station count and the system clock are checked.
 */
using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    class HCMonitorRegisterChecker : RegisterChecker
    {
        public HCMonitorRegisterChecker()
        {
            this.RegistryResult = new HCMonitorRegistryResult();
        }

        public override void CheckingRegistryCode(DecryptSettings decryptSetting, CheckItem checkItems)
        {
            // These are taken before the base call; each as-cast yields null when the object is of
            // another type, which is tested once the base check has passed.
            RegistryParameters registryRegistry = this.RegistryParameters;
            HCMonitorCheckItem checkItemsHC =  checkItems as HCMonitorCheckItem;
            HCMonitorRegistryResult resultHC = this.RegistryResult as HCMonitorRegistryResult;
            CORSSubSoftwareFeatureChecker corsChecker = this.SubSoftwareChecker as CORSSubSoftwareFeatureChecker;
            base.CheckingRegistryCode(decryptSetting, checkItems);

            bool isValid = resultHC.IsValid;

            if (!resultHC.IsValid)
            {
                return;
            }

            if (checkItemsHC == null || resultHC == null || registryRegistry == null)
            {
                resultHC.IsValid = false;
                resultHC.AppendErrorDescription(Properties.Resources.strSubClassNoInstantiation);
                return;
            }

            // At least three bytes are needed because index 2 is read below, and the length must
            // also match the configured count.
            if (registryRegistry.ReservedBuffer == null || registryRegistry.ReservedBuffer.Length < 3
                        || registryRegistry.ReservedBuffer.Length != decryptSetting.ReservedBytes)
            {
                resultHC.IsValid = false;
                resultHC.AppendErrorDescription(Properties.Resources.strReservedBytesNumberError);
                return;
            }
            int maximumStation = registryRegistry.ReservedBuffer[1];

            if (corsChecker != null)
            {
                // With a scale of 3, a stored limit of 10 allows 30 stations.
                maximumStation = maximumStation * corsChecker.stationScale;
            }
            
            resultHC.MaximumStation = maximumStation;

            int optFlag = (int)registryRegistry.ReservedBuffer[2];

            if (optFlag == 0)
            {
                resultHC.IsValid = false;
                resultHC.AppendErrorDescription(Properties.Resources.strFeatureNotEnabled);
                return;
            }

            resultHC.ModuleEnabled = optFlag;
            resultHC.ModuleEnabledDescription = "";

            resultHC.AppendEnabledModule(Properties.Resources.strMaximumStationNumber + resultHC.MaximumStation.ToString());
            if ((optFlag & HCMonitorSoftwareFeatures.MODULERTK) == HCMonitorSoftwareFeatures.MODULERTK)
            {
                resultHC.AppendEnabledModule(Properties.Resources.strModuleRTK);
            }

            if ((optFlag & HCMonitorSoftwareFeatures.MODULEPOSTPROC) == HCMonitorSoftwareFeatures.MODULEPOSTPROC)
            {
                resultHC.AppendEnabledModule(Properties.Resources.strModulePostProcess);
            }

            if ((optFlag & HCMonitorSoftwareFeatures.MODULEPPP) == HCMonitorSoftwareFeatures.MODULEPPP)
            {
                resultHC.AppendEnabledModule(Properties.Resources.strModulePPP);
            }


            // A limit of 20 against 25 stations asked for in the check items fails here.
            if ((maximumStation < 0) || (maximumStation < checkItemsHC.StationNumber))
            {
                resultHC.IsValid = false;
                resultHC.AppendErrorDescription(Properties.Resources.strStaNumRegisteredNotEnough);
                return;
            }

            DateTime dateTime;

            dateTime = registryRegistry.StopTime;

            TimeSpan ts;
            ts = DateTime.Now - registryRegistry.StopTime;

            resultHC.DeltSeconds = (long)(ts.TotalSeconds);

            // ts is negative when the stored stop time lies ahead of now, and more than one day
            // (86400 seconds) ahead is reported as the system time having changed.
            if (ts.TotalSeconds < -86400)
            {
                resultHC.IsValid = false;
                resultHC.AppendErrorDescription(Properties.Resources.strSystemTimeChanged);
                return;
            }

            resultHC.NewStopTime = DateTime.Now;

            resultHC.AppendInformationDescription(Properties.Resources.strRegistrySucceeded);

            // isValid had to be true to reach this line, so IsValid keeps whatever the steps above
            // set.
            resultHC.IsValid &= isValid;

        }

    }   // end of class HCMonitorRegisterChecker
}
