// Stand-in for the WW CAD library (WW.Math): Vector2D, a displacement in the plane.
namespace WW.Math
{
    public struct Vector2D
    {
        public double X;
        public double Y;

        public Vector2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static Vector2D operator *(double f, Vector2D v)
        {
            return new Vector2D(f * v.X, f * v.Y);
        }
    }
}
