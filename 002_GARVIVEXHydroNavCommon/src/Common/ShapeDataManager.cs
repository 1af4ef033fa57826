/*
 * Holds the drawn points, lines and comments in one shared instance; Boundary rebuilds their
 * combined extent on each read, and the helper methods clear selection marks, look up points by ID
 * and count plan lines.
 */
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// The drawn and imported shapes of the current project: points, lines and comments, plus the
    /// record track picked on the chart.
    /// </summary>
    public class ShapeDataManager : BaseDataManager
    {
        private static readonly ShapeDataManager _instance = new ShapeDataManager();

        public static ShapeDataManager Instance
        {
            get { return _instance; }
        }

        public List<GeoPoint> PointLib { get; } = new List<GeoPoint>();
        public List<Line> LineLib { get; } = new List<Line>();
        public List<Comment> CommentLib { get; } = new List<Comment>();
        public TrackLine SelectedRecord { get; set; }

        public override GeoBoundary Boundary
        {
            get
            {
                // Reset first so shapes deleted since the last read no longer widen the extent;
                // with no shapes the reset state is what comes back.
                _bound.Reset();
                foreach (GeoPoint p in PointLib)
                    UpdateBoundary(p.X, p.Y);
                foreach (Line l in LineLib)
                    foreach (GeoPoint p in l.PointList)
                        UpdateBoundary(p.X, p.Y);
                foreach (Comment c in CommentLib)
                    UpdateBoundary(c.Position.X, c.Position.Y);
                return _bound;
            }
        }

        /// <summary>
        /// Clears the choice (chosen and current marks) of the points and/or the lines.
        /// </summary>
        public void CancelSelected(bool points, bool lines)
        {
            // Each list is handled on its own: passing false for one leaves its marks as they
            // were.
            if (points)
            {
                foreach (GeoPoint p in PointLib)
                {
                    p.IsChosen = false;
                    p.IsCurr = false;
                }
            }
            if (lines)
            {
                foreach (Line l in LineLib)
                {
                    l.IsChosen = false;
                    l.IsCurr = false;
                }
            }
        }

        public bool HasPoint(string id)
        {
            // IDs are compared exactly with ==, so case and spacing must match.
            return PointLib.Exists(p => p.ID == id);
        }

        public int GetPlanLineCount()
        {
            return LineLib.FindAll(l => l.Type == LineType.PlanLine).Count;
        }
    }
}
