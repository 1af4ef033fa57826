// Stand-in for the WW CAD library (WW.Math): MathUtil, numeric helpers.
namespace WW.Math
{
    public static class MathUtil
    {
        /// <summary>Tolerance of AreApproxEqual.</summary>
        public const double Epsilon = 1e-12;

        /// <summary>True when a and b differ by at most Epsilon, relative to the larger magnitude when it exceeds 1.</summary>
        public static bool AreApproxEqual(double a, double b)
        {
            double scale = System.Math.Max(1.0, System.Math.Max(System.Math.Abs(a), System.Math.Abs(b)));
            return System.Math.Abs(a - b) <= Epsilon * scale;
        }
    }
}
