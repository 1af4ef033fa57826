/*
 * Defines track and sonar data types. PointD is a coordinate carrying its distance to the previous
 * point. RawData bundles one sonar record with its timing and protocol text. TrackLine and
 * TrackPoint are lists with a file name and edit and visibility flags. On Add they fill each new
 * item's Distance with its straight-line gap from the last stored item.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using GARVIVEX.Common.Sonar;
using GARVIVEX.HydroNav.Common.Util;
using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Value type, so copies are independent. Distance is set by TrackLine.Add; otherwise it keeps
    /// the value given at construction.
    /// </summary>
    [Serializable]
    public struct PointD
    {
        // the X ordinate of the point
        public double X;

        // the Y ordinate of the point
        public double Y;

        // distance to the previous point
        public double Distance;

        /// <summary>
        /// Distance starts at 0, which is what the first point of a track keeps.
        /// </summary>
        public PointD(double x, double y)
        {
            this.X = x;
            this.Y = y;
            this.Distance = 0;
        }
    }


     /// <summary>
    /// Sonar data structure.
    /// </summary>
    public struct RawData
    {
        public byte[] recBuffer;	// Data buffer.
        public string time;		    // Date.
        public string agreement;	// Protocol type.
        public string dtNow;	    //Current date.
        public string format;		// Agreement format.
        public double realTimeDepth;
        public decimal soundVelocity;   //  Sound velocity. 
        public int increment;
        public double eatwater;

        /// <summary>
        /// Stores every argument as given; the byte array is kept by reference.
        /// </summary>
        public RawData(byte[] recBuffer, string time, string agreement, string dtNow, string format, double realTimeDepth, decimal soundVelocity, int increment, double eatwater)
        {
            this.recBuffer = recBuffer;
            this.time = time;
            this.agreement = agreement;
            this.dtNow = dtNow;
            this.format = format;
            this.realTimeDepth = realTimeDepth;
            this.soundVelocity = soundVelocity;
            this.increment = increment;
            this.eatwater = eatwater;
        }

    }

    /// <summary>
    /// A list of PointD plus the source file name and edit and visibility flags.
    /// </summary>
    [Serializable]
    public class TrackLine : List<PointD>
    {
        private string _file = string.Empty;            // 文件
        private bool _editing = false;                  // 编辑
        private bool _visible = false;                  // 可视

        /// <summary>
        /// Starts with no points; the flags only set the initial state.
        /// </summary>
        public TrackLine(string file, bool editing, bool vidible)
        {
            this._file = file;
            this._editing = editing;
            this._visible = vidible;
        }

        public string File
        {
            get { return _file; }
            set { _file = value; }
        }

        public bool Editing
        {
            get { return _editing; }
            set { _editing = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Euclidean distance from the last stored point. For example, last (0,0) and new (3,4)
        /// give sqrt(9+16) = 5. This method hides List.Add, so calls made through a
        /// List&lt;PointD&gt; reference, or AddRange, store points without computing Distance.
        /// </summary>
        public void Add(PointD item)
        {
            // When the list is empty the item is stored with whatever Distance it already carries.
            if (Count > 0)
            {
                double intX = this[Count - 1].X - item.X;
                double intY = this[Count - 1].Y - item.Y;
                item.Distance = Math.Sqrt(intX * intX + intY * intY);
            }

            lock (this)
            {
                base.Add(item);
            }
        }

    }


    /// <summary>
    /// A list of colored points with separate visibility flags for the points and for the line
    /// joining them.
    /// </summary>
    [Serializable]
    public class TrackPoint<T> : List<T> where T : IColorPoint
    {
        private string _file = string.Empty;            // 文件
        private bool _editing = false;                  // 编辑
        private bool _pointVisible = false;             // 点可视
        private bool _lineVisible = false;              // 线可视

        public TrackPoint(string file, bool editing, bool pointVisible, bool lineVisible)
        {
            this._file = file;
            this._editing = editing;
            this._pointVisible = pointVisible;
            this._lineVisible = lineVisible;
        }


        public string File
        {
            get { return _file; }
            set { _file = value; }
        }

        public bool Editing
        {
            get { return _editing; }
            set { _editing = value; }
        }

        public bool PointVisible
        {
            get { return _pointVisible; }
            set { _pointVisible = value; }
        }

        public bool LineVisible
        {
            get { return _lineVisible; }
            set { _lineVisible = value; }
        }

        /// <summary>
        /// Each element's Color is replaced by the result of its own Refresh. The element is then
        /// written back through the indexer, which is what keeps the change when T is a value type,
        /// since point is a copy.
        /// </summary>
        public void Refresh()
        {
            for (int i = 0; i < this.Count; i++)
            {
                T point = this[i];
                point.Color = this[i].Refresh();
                this[i] = point;
            }
        }

        /// <summary>
        /// Same distance rule as TrackLine.Add, read through IColorPoint. For example, last (1,1)
        /// and new (4,5) give 5. When T is a struct, item is a local copy, so the Distance set here
        /// is the one that gets stored.
        /// </summary>
        public void Add(T item)
        {
            if (Count > 0)
            {
                double intX = this[Count - 1].X - item.X;
                double intY = this[Count - 1].Y - item.Y;
                item.Distance = Math.Sqrt(intX * intX + intY * intY);
            }

            lock (this)
            {
                base.Add(item);
            }
        }

    }
}
