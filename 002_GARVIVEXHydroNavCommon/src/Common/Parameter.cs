using System;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A boundary segment of a plan-line area as the straight line A·x + B·y + C = 0 through its
    /// start and end points.
    /// </summary>
    public class Parameter
    {
        public double A;
        public double B;
        public double C;
        public GeoPoint start;
        public GeoPoint end;

        public Parameter(double a, double b, double c, GeoPoint start, GeoPoint end)
        {
            A = a;
            B = b;
            C = c;
            this.start = start;
            this.end = end;
        }
    }
}
