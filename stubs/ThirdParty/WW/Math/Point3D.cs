// Stand-in for the WW CAD library (WW.Math): Point3D, a point in space.
namespace WW.Math
{
    public struct Point3D
    {
        public static readonly Point3D Zero = new Point3D(0, 0, 0);

        public double X;
        public double Y;
        public double Z;

        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point3D(Point2D p, double z)
            : this(p.X, p.Y, z)
        {
        }

        public static Vector3D operator -(Point3D a, Point3D b)
        {
            return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
    }
}
