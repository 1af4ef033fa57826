using System;

namespace GARVIVEX.Common
{
    /// <summary>
    /// Plane geometry on survey coordinates (X north, Y east).
    /// </summary>
    public static class MathHelper
    {
        /// <summary>
        /// Bearing from (x1, y1) to (x2, y2) in radians, clockwise from the X axis, in [0, 2π).
        /// </summary>
        public static double Azimuth(double x1, double y1, double x2, double y2)
        {
            double a = Math.Atan2(y2 - y1, x2 - x1);
            return a < 0 ? a + 2 * Math.PI : a;
        }
    }
}
