// Stand-in for the WW CAD library (WW.Math): Bounds3D, an axis-aligned box. A new box is empty:
// Corner1 at +MaxValue and Corner2 at MinValue on every axis, so the first point sets both.
namespace WW.Math
{
    public class Bounds3D
    {
        public Bounds3D()
        {
            Corner1 = new Point3D(double.MaxValue, double.MaxValue, double.MaxValue);
            Corner2 = new Point3D(double.MinValue, double.MinValue, double.MinValue);
        }

        /// <summary>Lowest corner.</summary>
        public Point3D Corner1 { get; private set; }

        /// <summary>Highest corner.</summary>
        public Point3D Corner2 { get; private set; }

        /// <summary>Widens the box to hold p.</summary>
        internal void Update(Point3D p)
        {
            Corner1 = new Point3D(System.Math.Min(Corner1.X, p.X), System.Math.Min(Corner1.Y, p.Y), System.Math.Min(Corner1.Z, p.Z));
            Corner2 = new Point3D(System.Math.Max(Corner2.X, p.X), System.Math.Max(Corner2.Y, p.Y), System.Math.Max(Corner2.Z, p.Z));
        }
    }
}
