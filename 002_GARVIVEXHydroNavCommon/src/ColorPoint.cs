/*
 * Two serializable point structs, one keyed by depth and one by height, each take their color from
 * ColorHelper when constructed. The color therefore reflects the ShapeConfig range that is current
 * at that moment.
 */
using System;
using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    [Serializable]
    public struct DColorPoint : IColorPoint, IDepth
    {
        public int No { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Depth { get; set; }
        public Color Color { get; set; }
        public double Distance { get; set; }

        public DColorPoint(double x, double y, double depth)
            : this()
        {
            this.X = x;
            this.Y = y;
            this.Depth = depth;
            this.Distance = 0;
            this.Color = ColorHelper.GetColorByDepth(depth);
        }

        public DColorPoint(int no, double x, double y, double depth)
            : this()
        {
            this.No = no;
            this.X = x;
            this.Y = y;
            this.Depth = depth;
            this.Distance = 0;
            this.Color = ColorHelper.GetColorByDepth(depth);
        }

        /// <summary>
        /// Returns the recomputed color without storing it; because this is a struct, the caller
        /// must assign the result to Color itself, for instance after the depth range changes.
        /// </summary>
        public Color Refresh()
        {
            return ColorHelper.GetColorByDepth(Depth);
        }
    }

    [Serializable]
    public struct HColorPoint : IColorPoint, IHeight
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Height { get; set; }
        public Color Color { get; set; }
        public double Distance { get; set; }

        /// <summary>
        /// The call to this() zero-fills every field first, which lets the constructor assign
        /// through auto-properties.
        /// </summary>
        public HColorPoint(double x, double y, double height):this()
        {
            this.X = x;
            this.Y = y;
            this.Height = height;
            this.Distance = 0;
            this.Color = ColorHelper.GetColorByHeight(height);
            
        }
        /// <summary>
        /// Like the depth version, this only returns the color; Color keeps its old value until the
        /// caller assigns the result.
        /// </summary>
        public Color Refresh()
        {
            return ColorHelper.GetColorByHeight(Height);
        }
    }
}
