/*
 * Defines three one-bit module flags, powers of two that can be OR-ed into one integer and tested
 * one by one with bitwise AND.
 */
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Description of HCMonitorSoftwareFeatures.
    /// </summary>
    public class HCMonitorSoftwareFeatures
    {
        #region members
        public static int MODULERTK = 0x00000001;
        public static int MODULEPOSTPROC = 0x00000002;
        public static int MODULEPPP = 0x00000004;
        #endregion
        public HCMonitorSoftwareFeatures()
        {
        }
    }
}
