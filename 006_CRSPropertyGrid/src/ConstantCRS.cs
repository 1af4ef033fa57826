/*
 * Static conversion factors between ppm and plain ratios and among radians, degrees and arc
 * seconds, plus a success flag, imported with using static by ConvertCRS.
 */
namespace CRSPropertyGrid
{
    public class ConstantCRS
    {
        public static double FromPPM= 0.000001;    //单位换算  ppm>1
        public static double ToPPM = 1000000;
        public static double RadianToDegrees= 57.29577951308232;
        public static double DegreeToRadians = 0.017453292519943295;
        public static double RadianToSeconds = 206264.80624709636;
        public static double SecondToRadians = 0.00000484813681109536;
        public static bool Succeeded = true;
    }
}
