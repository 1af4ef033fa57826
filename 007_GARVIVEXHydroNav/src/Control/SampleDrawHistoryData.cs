using System;

namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// One recorded edit in the undo/redo history. Used is true while the edit is applied and false
    /// once it has been undone.
    /// </summary>
    public class SampleDrawHistoryData
    {
        /// <summary>
        /// True:前进一步 False:后退一步
        /// </summary>
        public bool Used { get; set; }
        /// <summary>
        /// Add Delete Move
        /// </summary>
        public string OperateType { get; set; }
        /// <summary>
        /// Point CharacteristicLine
        /// </summary>
        public string DataType { get; set; }
        /// <summary>
        /// data时间，删除特征线用到
        /// </summary>
        public DateTime DataDT { get; set; }
        /// <summary>
        /// Add：present Del：delete Move：last-present
        /// </summary>
        public object DataObject { get; set; }

        public SampleDrawHistoryData() { }
        /// <summary>
        /// A new entry starts as applied, since it records an edit that has just been made.
        /// </summary>
        public SampleDrawHistoryData(string operateType, string dataType, DateTime dataDT, object dataObject)
        {
            Used = true;
            OperateType = operateType;
            DataType = dataType;
            DataDT = dataDT;
            DataObject = dataObject;
        }
    }
}
