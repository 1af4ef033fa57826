using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Undo and redo of the changes the drawing and delete tools make to the point, line and
    /// comment libraries of ShapeDataManager. One history for the whole process.
    /// </summary>
    public static class DrawHistory
    {
        private static List<DrawHistoryData> _history = new List<DrawHistoryData>();

        public static List<DrawHistoryData> History
        {
            get { return _history; }
        }

        /// <summary>
        /// True when at least one applied entry remains to undo.
        /// </summary>
        public static bool HasLast
        {
            get { return _history.Exists(d => d.Used); }
        }

        /// <summary>
        /// True when at least one undone entry remains to redo.
        /// </summary>
        public static bool HasNext
        {
            get { return _history.Exists(d => !d.Used); }
        }

        /// <summary>
        /// A new change discards every undone entry, so redo after a fresh change is no longer
        /// possible.
        /// </summary>
        public static void Insert(DrawHistoryData data)
        {
            _history.RemoveAll(d => !d.Used);
            _history.Add(data);
        }

        /// <summary>
        /// Undoes the newest applied entry: an addition is taken out of its library, a deletion
        /// is put back (at the end of the library).
        /// </summary>
        public static void LastStep()
        {
            for (int i = _history.Count - 1; i >= 0; i--)
            {
                if (_history[i].Used)
                {
                    Apply(_history[i], _history[i].OperateType != "Add");
                    _history[i].Used = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Redoes the oldest undone entry; undone entries always form the tail of the history.
        /// </summary>
        public static void NextStep()
        {
            for (int i = 0; i < _history.Count; i++)
            {
                if (!_history[i].Used)
                {
                    Apply(_history[i], _history[i].OperateType == "Add");
                    _history[i].Used = true;
                    return;
                }
            }
        }

        public static void Clear()
        {
            _history.Clear();
        }

        /// <summary>
        /// Puts the entry's object into its library when add is true, else takes it out.
        /// </summary>
        private static void Apply(DrawHistoryData data, bool add)
        {
            ShapeDataManager manager = ShapeDataManager.Instance;
            switch (data.DataType)
            {
                case "Point":
                    Apply(manager.PointLib, (GeoPoint)data.DataObject, add);
                    break;
                case "Line":
                    Apply(manager.LineLib, (Line)data.DataObject, add);
                    break;
                case "PlanLine":
                    foreach (Line line in (List<Line>)data.DataObject)
                    {
                        Apply(manager.LineLib, line, add);
                    }
                    break;
                case "Comment":
                    Apply(manager.CommentLib, (Comment)data.DataObject, add);
                    break;
            }
        }

        private static void Apply<T>(List<T> library, T item, bool add)
        {
            if (add)
            {
                library.Add(item);
            }
            else
            {
                library.Remove(item);
            }
        }
    }
}
