namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Base of the chart data libraries: each reports the area its data covers.
    /// </summary>
    public abstract class BaseDataManager
    {
        protected GeoBoundary _bound = new GeoBoundary();

        /// <summary>
        /// The area covered by the data, rebuilt on each read; Reset (inverted) when empty.
        /// </summary>
        public abstract GeoBoundary Boundary { get; }

        /// <summary>
        /// Widens the boundary to take in (x, y).
        /// </summary>
        public void UpdateBoundary(double x, double y)
        {
            if (x < _bound.MinX) _bound.MinX = x;
            if (x > _bound.MaxX) _bound.MaxX = x;
            if (y < _bound.MinY) _bound.MinY = y;
            if (y > _bound.MaxY) _bound.MaxY = y;
        }
    }
}
