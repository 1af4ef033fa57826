/*
 * Keeps water-depth point sets keyed by file name in one shared instance, and works out their
 * extent on demand from every point of every set.
 */
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Water-depth (height) point sets of the current project, by file name.
    /// </summary>
    public class WaterDepDataManager : BaseDataManager
    {
        private static readonly WaterDepDataManager _instance = new WaterDepDataManager();

        public static WaterDepDataManager Instance
        {
            get { return _instance; }
        }

        public SortedList<string, TrackPoint<HColorPoint>> WaterDepPointLib { get; } = new SortedList<string, TrackPoint<HColorPoint>>();

        public override GeoBoundary Boundary
        {
            get
            {
                // Rebuilt on every read, so the extent follows sets added or removed; the same
                // boundary object is returned each time.
                _bound.Reset();
                foreach (TrackPoint<HColorPoint> track in WaterDepPointLib.Values)
                    foreach (HColorPoint p in track)
                        UpdateBoundary(p.X, p.Y);
                return _bound;
            }
        }
    }
}
