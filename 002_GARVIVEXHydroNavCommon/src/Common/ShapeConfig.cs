using System;
using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Chart display settings of a project: what is shown, locks, colours, boat drawing and the
    /// depth and height ranges of the colour scale (metres).
    /// </summary>
    [Serializable]
    public class ShapeConfig
    {
        public bool DxfSee { get; set; } = true;
        public bool GridSee { get; set; } = true;
        public bool PointSee { get; set; } = true;
        public bool LineSee { get; set; } = true;
        public bool RecordSee { get; set; } = true;
        public bool WaterDepSee { get; set; } = true;
        public bool IsShowWaterDepth { get; set; } = true;
        public bool YawSee { get; set; } = true;
        public bool PointLock { get; set; }
        public bool LineLock { get; set; }
        /// <summary>True: white chart background (a new project's, as the chart starts), false: black.</summary>
        public bool BackColorReserve { get; set; } = true;
        public bool BoatFixedSize { get; set; }
        public bool BoatOnScreen { get; set; } = true;
        public Color ChosenColor { get; set; } = Color.Red;
        public int ChosenIndex { get; set; } = Array.IndexOf(Enum.GetValues(typeof(KnownColor)), KnownColor.Red);
        public Color CurrentPointColor { get; set; } = Color.Red;
        public float CurrentPointRadius { get; set; } = 1;
        public double MinDepth { get; set; } = 0;
        public double MaxDepth { get; set; } = 100;
        public double MinHeight { get; set; } = -100;
        public double MaxHeight { get; set; } = 0;
    }
}
