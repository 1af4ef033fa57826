/*
 * Maps a depth or height onto one of 100 colors, read once from a gradient bitmap and cached in a
 * static list. Each public method builds the table lazily under a lock. It then scales the value
 * against the current project's ShapeConfig range to an index and clamps that index to 0–99.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Common
{
    class ColorHelper
    {
        [DllImport("shlwapi.dll")]
        private static extern int ColorHLSToRGB(int H, int L, int S);

        private const int _hue = 128;
        private const int _sat = 255;
        private const int _bri = 255;

        private const int _minHue = 0;
        private const int _maxHue = 255;

        private static List<System.Drawing.Color> ColorTable = null;

        private static readonly object lockObj = new object();

        /// <summary>
        /// Builds the table from HSV instead of the bitmap; (_maxHue - _minHue) / 100 divides
        /// integers, so hue is 2 and the entries use hues 0, 2, … 198 at full saturation and
        /// brightness.
        /// </summary>
        private static void InitColors1()
        {
            
            ColorTable = new List<Color>(100);

            double hue = (_maxHue - _minHue) / 100;

            for (int i = 0; i < 100; i++)
            {
                ColorRGB rgb = ColorConvertHelper.HsvToRgb(new ColorHSV((int)(0 + i * hue), _sat, _bri));
                ColorTable.Add(rgb.GetColor());
            }
            
        }

        private static void InitColors()
        {

            ColorTable = new List<Color>(100);

            // Samples 100 evenly spaced rows down column 0 of the bitmap; for a bar 250 high, step
            // is 2.5 and entry 99 reads row 247, while a bar under 100 high repeats rows.
            double step = Properties.Resources.Color_Bar.Height / (double)100;
            for (int i = 0; i < 100; i++)
            {
                int index = (Int32)(i * step);
                index = Math.Min(index, Properties.Resources.Color_Bar.Height - 1);
                Color color = Properties.Resources.Color_Bar.GetPixel(0, index);
                ColorTable.Add(color);
            }

        }

        public static Color GetColorByDepth(double depth)
        {
            // The lock keeps two threads from building the table at once; the lookup below reads
            // the table outside it.
            lock (lockObj)
            {
                if (ColorTable == null)
                {
                    InitColors();
                }
            }

            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;
            // Distance from MinDepth as a percentage of the range: with MinDepth 0 and MaxDepth
            // 20, depth 5 gives 25, and depth 20 gives 100, which is clamped to 99.
            int index = (int)(Math.Abs(depth - shapeConfig.MinDepth) / (shapeConfig.MaxDepth - shapeConfig.MinDepth) * 100);

            if (index < 0)
            {
                index = 0;
            }
            else if (index >= ColorTable.Count)
            {
                index = ColorTable.Count - 1;
            }
            
            return ColorTable[index];
        }

        public static Color GetColorByHeight(double height)
        {
            lock (lockObj)
            {
                if (ColorTable == null)
                {
                    InitColors();
                }
            }

            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;
            
            // Measured down from MaxHeight, so the palette runs opposite to depth: MaxHeight gives
            // entry 0, and MinHeight gives 100, which is clamped to 99.
            int index = (int)(Math.Abs(shapeConfig.MaxHeight - height) / (shapeConfig.MaxHeight - shapeConfig.MinHeight) * 100);

            if (index < 0)
            {
                index = 0;
            }
            else if (index >= ColorTable.Count)
            {
                index = ColorTable.Count - 1;
            }

            return ColorTable[index];
        }
    }
}
