/*
 * Holds a shared, process-wide table of up to 4096 X/Y/Z values, where Count marks how many are in
 * use, and reports their per-axis maxima.
 */
namespace GARVIVEX.HydroNav.Common
{
    public struct PointFC
    {
        public PointFC(double x, double y, double h = 0)
        {
            X = x;
            Y = y;
            H = h;
        }

        public double X;
        public double Y; 
        public double H; 
    }

    class DeepCorrectDem
    {
        public const int MAX_COUNT = 4096;
        public static double[] X = new double[MAX_COUNT];//x方向
        public static double[] Y = new double[MAX_COUNT];//y方向
        public static double[] Z = new double[MAX_COUNT];//z方向
        /// <summary>
        /// Count must stay within MAX_COUNT, or the loop in MaxXY indexes past the arrays.
        /// </summary>
        public static int Count = 0;

        /// <summary>
        /// 获取最大x.y(米)
        /// </summary>
        /// <returns></returns>
        public static PointFC MaxXY()
        {
            // The maxima start at 0, so negative values never win: an all-negative or empty table
            // yields (0,0,0).
            double MaxX = 0; double MaxY = 0; double MaxZ=0;
            for (int i = 0; i < Count; i++)
            {
                if (X[i] > MaxX)
                    MaxX = X[i];
                if (Y[i] > MaxY)
                    MaxY = Y[i];
                if (Z[i] > MaxZ)
                    MaxZ = Z[i];
            }
            return new PointFC(MaxX,MaxY,MaxZ);
        }
    }
}
