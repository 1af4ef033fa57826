/*
 * Keeps one shared undo/redo history for edits to a DepFileUtil's points and characteristic lines.
 * An entry counts as applied when Used is true. Insert drops every undone entry before appending,
 * LastStep undoes the newest applied entry, and NextStep redoes the oldest undone one. As long as
 * entries arrive through Insert with Used set, applied entries therefore stay a prefix and undone
 * entries a suffix. Move entries carry only indices and take their point values from
 * RawDepCopyList and DepCopyList, which all Move entries share. All state is static, so every
 * caller works on the same history until Clear.
 */
using System;
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Control
{
    public class SampleDrawHistory
    {
        /// <summary>
        /// Entries in insertion order; Used true means the change is currently applied.
        /// </summary>
        private static List<SampleDrawHistoryData> _history = new List<SampleDrawHistoryData>();
        /// <summary>
        /// Point values after a move, read by NextStep at the moved indices.
        /// </summary>
        private static List<Point2D> _depCopyList = new List<Point2D>();
        /// <summary>
        /// Point values before a move, read by LastStep at the moved indices.
        /// </summary>
        private static List<Point2D> _rawDepCopyList = new List<Point2D>();

        public static List<Point2D> DepCopyList
        {
            get { return _depCopyList; }
            set { _depCopyList = value; }
        }
        public static List<Point2D> RawDepCopyList
        {
            get { return _rawDepCopyList; }
            set { _rawDepCopyList = value; }
        }
        public static List<SampleDrawHistoryData> SampleHistory
        {
            get { return _history; }
            set { _history = value; }
        }

        /// <summary>
        /// True when any entry is applied, meaning LastStep has something to undo.
        /// </summary>
        public static bool HasLast
        {
            get
            {
                if (_history.Count == 0)
                    return false;
                for (int i = _history.Count - 1; i >= 0; i--)
                {
                    if (_history[i].Used)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True when any entry has been undone and not yet redone, meaning NextStep has something
        /// to redo.
        /// </summary>
        public static bool HasNext
        {
            get
            {
                if (_history.Count == 0)
                    return false;
                for (int i = _history.Count - 1; i >= 0; i--)
                {
                    if (!_history[i].Used)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Scans from the newest entry, skips undone ones, reverts the first applied entry it finds
        /// and marks it undone. Entry types not handled below are still marked undone without
        /// changing df.
        /// </summary>
        public static void LastStep(DepFileUtil df)
        {
            for (int i = _history.Count - 1; i >= 0; i--)
            {
                SampleDrawHistoryData temp = _history[i];
                if (!temp.Used)
                    continue;
                if (temp.OperateType.Equals("Add"))
                {
                    if (temp.DataType.Equals("CharacteristicLine"))
                    {
                        // Undoing an add removes the line's id text and its time from the two
                        // manual-sample collections.
                        df.ManualSampleIdString.Remove(temp.DataObject.ToString());
                        df.ManualSamplePointDT.Remove(temp.DataDT);
                    }
                }
                else if (temp.OperateType.Equals("Delete"))
                {
                    if (temp.DataType.Equals("Point"))
                    {
                        List<Point2D> dotList = df.DepDotList;
                        List<Point2D> tempList = (List<Point2D>)(temp.DataObject);
                        // Reinserts each deleted point before the first dot whose X is at least
                        // its time, or at the end, so a list sorted by X stays sorted; dots at 1,
                        // 3 and 5 with a point at 4 give 1, 3, 4, 5.
                        for (int j = tempList.Count - 1; j >= 0; j--)
                        {
                            Point2D pD = tempList[j];
                            double time = pD.X;
                            bool inserted = false;
                            for (int k = 0; k < dotList.Count; k++)
                            {
                                if (time <= dotList[k].X)
                                {
                                    df.DepDotList.Insert(k, pD);
                                    inserted = true;
                                    break;
                                }
                            }
                            if (!inserted)
                                df.DepDotList.Add(pD);
                        }
                    }
                    else if (temp.DataType.Equals("CharacteristicLine"))
                    {
                        // Undoing a delete appends the line's id text and time back to the two
                        // collections.
                        df.ManualSampleIdString.Add(temp.DataObject.ToString());
                        df.ManualSamplePointDT.Add(temp.DataDT);
                    }
                }
                else if (temp.OperateType.Equals("Move"))
                {
                    if (temp.DataType.Equals("Point"))
                    {
                        // The indices must be valid in both DepDotList and RawDepCopyList, or
                        // indexing throws out of this method.
                        List<int> index = (List<int>)temp.DataObject;
                        for (int j = 0; j < index.Count; j++)
                        {
                            int id = index[j];
                            df.DepDotList[id] = _rawDepCopyList[id];
                        }
                    }
                }
                temp.Used = false;
                // Only one entry is undone per call.
                break;
            }
        }

        /// <summary>
        /// Redoes the first undone entry from the front; with the prefix/suffix order, that is the
        /// entry undone most recently.
        /// </summary>
        public static void NextStep(DepFileUtil df)
        {
            for (int i = 0; i < _history.Count; i++)
            {
                SampleDrawHistoryData temp = _history[i];
                if (temp.Used)
                    continue;
                if (temp.OperateType.Equals("Add"))
                {
                    if (temp.DataType.Equals("CharacteristicLine"))
                    {
                        df.ManualSampleIdString.Add(temp.DataObject.ToString());
                        df.ManualSamplePointDT.Add(temp.DataDT);
                    }
                }
                else if (temp.OperateType.Equals("Delete"))
                {
                    if (temp.DataType.Equals("Point"))
                    {
                        List<Point2D> dotList = df.DepDotList;
                        List<Point2D> tempList = (List<Point2D>)(temp.DataObject);
                        for (int j = tempList.Count - 1; j >= 0; j--)
                        {
                            // List.Remove deletes the first element equal to each saved point and
                            // ignores any point it does not find.
                            dotList.Remove(tempList[j]);
                        }
                    }
                    else if (temp.DataType.Equals("CharacteristicLine"))
                    {
                        df.ManualSampleIdString.Remove(temp.DataObject.ToString());
                        df.ManualSamplePointDT.Remove(temp.DataDT);
                    }
                }
                else if (temp.OperateType.Equals("Move"))
                {
                    if (temp.DataType.Equals("Point"))
                    {
                        List<int> index = (List<int>)temp.DataObject;
                        for (int j = 0; j < index.Count; j++)
                        {
                            int id = index[j];
                            // Writes the moved values back from DepCopyList at the same indices.
                            df.DepDotList[id] = _depCopyList[id];
                        }
                    }
                }
                temp.Used = true;
                break;
            }
        }

        /// <summary>
        /// A new change discards the redo branch: every undone entry is removed, walking backwards
        /// so RemoveAt does not shift indices not yet visited.
        /// </summary>
        public static void Insert(SampleDrawHistoryData data)
        {
            for (int i = _history.Count - 1; i >= 0; i--)
            {
                if (!_history[i].Used)
                    _history.RemoveAt(i);
            }
            _history.Add(data);
        }
        /// <summary>
        /// Empties the history and both copy lists, so HasLast and HasNext both become false.
        /// </summary>
        public static void Clear()
        {
            _history.Clear();
            _depCopyList.Clear();
            _rawDepCopyList.Clear();
        }
    }
}
