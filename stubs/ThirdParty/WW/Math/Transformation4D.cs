// Stand-in for the WW CAD library (WW.Math): Transformation4D, builders of common Matrix4D transforms.
namespace WW.Math
{
    public static class Transformation4D
    {
        public static Matrix4D Translation(Vector3D v)
        {
            return Translation(v.X, v.Y, v.Z);
        }

        public static Matrix4D Translation(double x, double y, double z)
        {
            Matrix4D m = Matrix4D.Identity;
            m.M14 = x;
            m.M24 = y;
            m.M34 = z;
            return m;
        }

        /// <summary>Uniform scaling about the origin.</summary>
        public static Matrix4D Scaling(double s)
        {
            return Scaling(s, s, s);
        }

        internal static Matrix4D Scaling(double sx, double sy, double sz)
        {
            Matrix4D m = Matrix4D.Identity;
            m.M11 = sx;
            m.M22 = sy;
            m.M33 = sz;
            return m;
        }
    }
}
