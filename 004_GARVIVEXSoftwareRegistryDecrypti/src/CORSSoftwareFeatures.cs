/*
 * Holds one-bit flag values for feature modules; each is a distinct power of two, so several can
 * be OR-ed into one integer and each tested with AND.
 */
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Description of CORSSoftwareFeatures.
    /// </summary>
    public class CORSSoftwareFeatures
    {
        #region members
        public static int MODULECRNET = 0x1;
        public static int MODULEAPIS = 0x2;
        public static int MODULENETVRS = 0x4;
        public static int MODULEMONITOR = 0x8;
        public static int MODULEOPERATION = 0x10;
        public static int MODULESTREAM = 0x20;
        public static int MODULECASTER = 0x40;
        #endregion
        public CORSSoftwareFeatures()
        {
        }
    }
}
