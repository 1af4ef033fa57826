/*
 * Combines the four data managers into one boundary, rebuilt on every read of Boundary by widening
 * the shared bound with each manager's own area.
 */
namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// All chart data libraries together: the area they cover as one boundary.
    /// </summary>
    public class DataManagerWrapper : BaseDataManager
    {
        private static readonly DataManagerWrapper _instance = new DataManagerWrapper();

        public static DataManagerWrapper Instance
        {
            get { return _instance; }
        }

        public override GeoBoundary Boundary
        {
            get
            {
                // _bound is reused between reads, so it must be reset first or an earlier area
                // would linger.
                _bound.Reset();
                BaseDataManager[] managers = { ShapeDataManager.Instance, RecordDataManager.Instance, WaterDepDataManager.Instance, PColorDataManager.Instance };
                foreach (BaseDataManager m in managers)
                {
                    GeoBoundary b = m.Boundary;
                    // An inverted boundary, whose minimum is above its maximum, marks an empty
                    // library and is skipped so it cannot stretch the result.
                    if (b.MinX <= b.MaxX && b.MinY <= b.MaxY)
                    {
                        UpdateBoundary(b.MinX, b.MinY);
                        UpdateBoundary(b.MaxX, b.MaxY);
                    }
                }
                // The same instance comes back each time, so a caller holding it sees the next
                // read's values.
                return _bound;
            }
        }
    }
}
