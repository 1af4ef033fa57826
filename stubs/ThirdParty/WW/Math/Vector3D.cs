// Stand-in for the WW CAD library (WW.Math): Vector3D, a displacement in space.
namespace WW.Math
{
    public struct Vector3D
    {
        public static readonly Vector3D Zero = new Vector3D(0, 0, 0);

        public double X;
        public double Y;
        public double Z;

        public Vector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3D operator +(Vector3D a, Vector3D b)
        {
            return new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }
    }
}
