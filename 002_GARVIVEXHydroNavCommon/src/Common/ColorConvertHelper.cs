/*
 * Converts a colour given on 0–255 HSV scales to RGB by the six-sector method: the hue picks a
 * sector of the colour wheel, and its fraction within that sector blends the channel levels p, q
 * and t.
 */
using System;

namespace GARVIVEX.HydroNav.Common
{
    public static class ColorConvertHelper
    {
        /// <summary>
        /// HSV (0–255 scales, hue 255 = one full turn) to RGB.
        /// </summary>
        public static ColorRGB HsvToRgb(ColorHSV hsv)
        {
            // For example, H=128 gives h=3.0, sector 3 and f=0, so with S=V=255 the result is (0,
            // 255, 255).
            double h = (hsv.H % 256) / 256.0 * 6;
            double s = hsv.S / 255.0, v = hsv.V / 255.0;
            int sector = (int)Math.Floor(h);
            double f = h - sector;
            double p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
            double r, g, b;
            switch (sector)
            {
                case 0: r = v; g = t; b = p; break;
                case 1: r = q; g = v; b = p; break;
                case 2: r = p; g = v; b = t; break;
                case 3: r = p; g = q; b = v; break;
                case 4: r = t; g = p; b = v; break;
                default: r = v; g = p; b = q; break;
            }
            return new ColorRGB((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
        }
    }
}
