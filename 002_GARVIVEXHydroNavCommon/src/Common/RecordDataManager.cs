/*
 * Keeps recorded tracks keyed by file name in one shared instance, and works out their extent on
 * demand from every point of every track.
 */
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Recorded sounding tracks of the current project, by file name.
    /// </summary>
    public class RecordDataManager : BaseDataManager
    {
        private static readonly RecordDataManager _instance = new RecordDataManager();

        public static RecordDataManager Instance
        {
            get { return _instance; }
        }

        public SortedList<string, TrackPoint<DColorPoint>> RecordLib { get; } = new SortedList<string, TrackPoint<DColorPoint>>();

        public override GeoBoundary Boundary
        {
            get
            {
                // The boundary is rebuilt from scratch on each read, so removed tracks stop
                // counting; the same object is returned each time.
                _bound.Reset();
                foreach (TrackPoint<DColorPoint> track in RecordLib.Values)
                    foreach (DColorPoint p in track)
                        UpdateBoundary(p.X, p.Y);
                return _bound;
            }
        }
    }
}
