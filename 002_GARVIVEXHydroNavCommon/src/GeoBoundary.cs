/*
 * Axis-aligned bounding box of geographic coordinates.
 */
namespace GARVIVEX.HydroNav.Common
{
    public class GeoBoundary
    {
        //  MinX/Y Max/Y: 真实的最大值最小值
        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }

        public GeoBoundary(double minX, double minY, double maxX, double maxY)
        {
            this.MinX = minX;
            this.MinY = minY;
            this.MaxX = maxX;
            this.MaxY = maxY;
        }

        public GeoBoundary()
        {
            Reset();
        }

        /// <summary>
        /// Makes an inverted, empty box, with MinX at double.MaxValue and MaxX at double.MinValue,
        /// so a first point compared with Math.Min and Math.Max replaces both bounds.
        /// </summary>
        public void Reset()
        {
            this.MinX = double.MaxValue;
            this.MinY = double.MaxValue;
            this.MaxX = double.MinValue;
            this.MaxY = double.MinValue;
        }

        /// <summary>
        /// Unlike Reset, this gives a box of zero size at the origin, which a first point would
        /// widen rather than replace.
        /// </summary>
        public void Zero()
        {
            this.MinX = 0;
            this.MinY = 0;
            this.MaxX = 0;
            this.MaxY = 0;
        }

    }
}
