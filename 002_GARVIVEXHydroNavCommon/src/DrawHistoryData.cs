namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// One recorded change of the point, line or comment library. Used is true while the change is
    /// applied and false once it has been undone.
    /// </summary>
    public class DrawHistoryData
    {
        public bool Used { get; set; }
        /// <summary>
        /// Add Delete
        /// </summary>
        public string OperateType { get; set; }
        /// <summary>
        /// Point Line PlanLine Comment
        /// </summary>
        public string DataType { get; set; }
        /// <summary>
        /// GeoPoint, Line, List&lt;Line&gt; (PlanLine) or Comment.
        /// </summary>
        public object DataObject { get; set; }

        /// <summary>
        /// A new entry starts as applied, since it records a change that has just been made.
        /// </summary>
        public DrawHistoryData(string operateType, string dataType, object dataObject)
        {
            Used = true;
            OperateType = operateType;
            DataType = dataType;
            DataObject = dataObject;
        }
    }
}
