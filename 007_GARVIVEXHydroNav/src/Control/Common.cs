using System;
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// Shared helpers of the sampling chart: the grid-step table and the searches over samples
    /// sorted by X.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Grid steps in metres, 1-2-5 series; index 6 is 1 m (SDFileUtil.ticks starts there).
        /// </summary>
        public static float[] TicksTable = new float[] { 0.01f, 0.02f, 0.05f, 0.1f, 0.2f, 0.5f, 1f, 2f, 5f, 10f, 20f, 50f };

        /// <summary>
        /// Index of the last point in [start, start + count) whose X is below x (the point with X
        /// equal to x if there is one); start when x lies before every point.
        /// </summary>
        public static int BinarySearch(IndexPointF[] pts, int start, int count, float x)
        {
            return Search(i => pts[i].X, start, count, x);
        }

        public static int BinarySearch(List<Point2D> list, int start, int count, double x)
        {
            return Search(i => list[i].X, start, count, x);
        }

        public static int BinarySearch(List<PointSD> list, int start, int count, double x)
        {
            return Search(i => list[i].X, start, count, x);
        }

        private static int Search(Func<int, double> xAt, int start, int count, double x)
        {
            int low = start, high = start + count - 1;
            while (low <= high)
            {
                int mid = (low + high) / 2;
                if (xAt(mid) < x) low = mid + 1;
                else if (xAt(mid) > x) high = mid - 1;
                else return mid;
            }
            return high < start ? start : high;
        }
    }
}
