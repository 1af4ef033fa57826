namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A colour as hue, saturation and value, each on a 0–255 scale.
    /// </summary>
    public struct ColorHSV
    {
        public int H;
        public int S;
        public int V;

        public ColorHSV(int h, int s, int v)
        {
            H = h;
            S = s;
            V = v;
        }
    }
}
