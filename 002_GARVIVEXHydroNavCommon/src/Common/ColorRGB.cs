using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A colour as red, green and blue, each 0–255.
    /// </summary>
    public struct ColorRGB
    {
        public int R;
        public int G;
        public int B;

        public ColorRGB(int r, int g, int b)
        {
            R = r;
            G = g;
            B = b;
        }

        public Color GetColor()
        {
            return Color.FromArgb(R, G, B);
        }
    }
}
