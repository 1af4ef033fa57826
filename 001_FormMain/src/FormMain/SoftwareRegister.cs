using System;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.SoftwareRegistry.Decryption;

namespace FormMain
{
    /// <summary>
    /// The licence state of the program, from the registry module of the licence library.
    /// Recording is refused while IsRegistryValid is false (FormMain.tsb_Start_Click).
    /// </summary>
    public static class SoftwareRegister
    {
        public static bool IsRegistryValid;

        /// <summary>The module checked at start; the registration dialog works on it.</summary>
        public static SoftwareRegistryModule Module { get; private set; }

        /// <summary>
        /// Checks the licence once, on the calling (UI) thread, and follows later checks of the
        /// module (after a registration).
        /// </summary>
        public static void Check()
        {
            IsRegistryValid = false;
            try
            {
                CheckItem item = new CheckItem { SoftwareID = SoftwareUniqueID.HydroSurvey6, SoftwareName = "HydroNav", WarnningDays = 30 };
                Module = new SoftwareRegistryModule(item);
                Module.RegistryCheckedEventHandler += (s, e) => IsRegistryValid = e.registryResult.IsValid;
                IsRegistryValid = Module.GetSoftwareRegistryResult().IsValid;
            }
            catch (Exception ex)
            {
                IsRegistryValid = false;
                Log.WriteLog(LogType.Error, "Licence check: " + ex.Message);
            }
        }
    }
}
