using System;
using System.Collections.Generic;
using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A survey line through a list of points. Length, Origin and Destination follow the points;
    /// a line without points (a display copy) keeps the values assigned to them.
    /// </summary>
    [Serializable]
    public class Line
    {
        private double _length;
        private GeoPoint _origin;
        private GeoPoint _destination;

        public string ID { get; set; } = "";
        public LineType Type { get; set; } = LineType.Line;
        public List<GeoPoint> PointList { get; set; } = new List<GeoPoint>();
        public Color Color { get; set; } = Color.Yellow;
        public int Width { get; set; } = 1;
        public bool IsShown { get; set; }
        public bool IsChosen { get; set; }
        public bool IsCurr { get; set; }

        public Line()
        { }

        public Line(bool isShown)
        {
            IsShown = isShown;
        }

        /// <summary>
        /// Sum of the segment lengths; a closed line or polygon also counts the closing segment.
        /// </summary>
        public double Length
        {
            get
            {
                if (PointList == null || PointList.Count < 2)
                    return _length;
                double len = 0;
                for (int i = 1; i < PointList.Count; i++)
                    len += OperateHelper.CalDistance(PointList[i - 1].X, PointList[i - 1].Y, PointList[i].X, PointList[i].Y);
                if (PointList.Count > 2 && (Type == LineType.ClosedLine || Type == LineType.Polygon))
                    len += OperateHelper.CalDistance(PointList[PointList.Count - 1].X, PointList[PointList.Count - 1].Y, PointList[0].X, PointList[0].Y);
                return len;
            }
            set { _length = value; }
        }

        /// <summary>The type as the line list shows it.</summary>
        public string TypeText
        {
            get
            {
                switch (Type)
                {
                    case LineType.Line: return "Straight";
                    case LineType.PolyLine: return "Polyline";
                    case LineType.ClosedLine: return "Polygon";
                    case LineType.PlanLine: return "Plan line";
                    default: return Type.ToString();
                }
            }
        }

        /// <summary>Whether the line is drawn, as the line list shows it.</summary>
        public string ShownText
        {
            get { return IsShown ? "Shown" : "Hidden"; }
        }

        public GeoPoint Origin
        {
            get { return PointList != null && PointList.Count > 0 ? PointList[0] : _origin; }
            set { _origin = value; }
        }

        public GeoPoint Destination
        {
            get { return PointList != null && PointList.Count > 0 ? PointList[PointList.Count - 1] : _destination; }
            set { _destination = value; }
        }
    }
}
