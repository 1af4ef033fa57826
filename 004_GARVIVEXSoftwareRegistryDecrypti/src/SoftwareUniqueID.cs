/*
 * Gives each software product a distinct integer identifier, numbered in sequence from 0 for None
 * up to 11.
 */
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Description of SoftwareUniqueID.
    /// </summary>
    public class SoftwareUniqueID
    {
        #region members

        /// <summary>
        /// The class has no instance members, so the values are read as static fields and an
        /// instance carries no data.
        /// </summary>
        public static int None = 0;
        public static int MapCloudV2 = 1;
        public static int LandStar7 = 2;
        public static int SxElectric3 = 3;
        public static int LandStar6x = 4;
        public static int DriverTraining1_1 = 5;
        public static int MapCloud3 = 6;
        public static int GNSSServer = 7;
        public static int CORSSystem = 8;
        public static int HCMonitor2 = 9;
        public static int Mass2d1 = 10;
        public static int HydroSurvey6 = 11;
        #endregion
        public SoftwareUniqueID()
        {
        }
    }
}
