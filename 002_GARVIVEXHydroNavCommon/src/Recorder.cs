/*
 * Keeps the working state of one sensor while it records: a ten-slot history of GNSSCoor with the
 * newest fix at index 0, the latest depths, the last record time and position, a text buffer, and
 * the data and motion StreamWriters. SensorTree.StartRun gives each sensor fresh instances, and
 * SensorTree.Save flushes the two writers.
 */
using System;
using System.Text;
using System.IO;

namespace GARVIVEX.HydroNav.Common
{
    public class Recorder
    {
        /// <summary>
        /// Fills every slot so that RealTimeCoor and each CoorQueue entry can be read and written
        /// before the first Push.
        /// </summary>
        public Recorder()
        {
            for (int i = 0; i < this._coorQueue.Length; i++)
            {
                _coorQueue[i] = new GNSSCoor();
            }
        }

        private String _name;

        public String Name {
            get { return _name; }
            set { _name = value; }
        }

        private TimeSpan _lastRecordTime;

        public TimeSpan LastRecordTime
        {
            get { return _lastRecordTime; }
            set { _lastRecordTime = value; }
        }

        private Double _lastRecordDistance;

        private PointD _lastRecordPosition;

        public PointD LastRecordPosition {
            get { return _lastRecordPosition; }
            set { _lastRecordPosition = value; }
        }

        private StringBuilder _buffer = new StringBuilder(1500);

        public StringBuilder Buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }

        private GNSSCoor[] _coorQueue = new GNSSCoor[10];

        public GNSSCoor[] CoorQueue {
            get { return _coorQueue; }
        }
        /// <summary>
        /// The setter replaces slot 0 without shifting, so the previous newest fix is lost rather
        /// than moved into history.
        /// </summary>
        public GNSSCoor RealTimeCoor
        {
            get { return this._coorQueue[0]; }
            set { this._coorQueue[0] = value; }
        }

        private Double _realTimeDepth;

        public Double RealTimeDepth
        {
            get { return _realTimeDepth; }
            set { _realTimeDepth = value; }
        }

        private Double _realTimeDepth1;

        public Double RealTimeDepth1
        {
            get { return _realTimeDepth1; }
            set { _realTimeDepth1 = value; }
        }
        private StreamWriter _dataStreamWriter;

        public StreamWriter DataStreamWriter
        {
            get { return _dataStreamWriter; }
            set { _dataStreamWriter = value; }
        }
        private StreamWriter _motionDataStreamWriter;

        public StreamWriter MotionDataStreamWriter
        {
            get { return _motionDataStreamWriter; }
            set { _motionDataStreamWriter = value; }
        }

        /// <summary>
        /// Walks from the last slot down to slot 1 so that each slot copies its predecessor before
        /// that predecessor is overwritten; the object in slot 9 drops out. References are moved,
        /// not copied, so the caller's coor becomes slot 0 and any later change to it shows in the
        /// history.
        /// </summary>
        public void Push(GNSSCoor coor) {
            for (int i = _coorQueue.Length - 1; i >0; i--) {
                this._coorQueue[i] = this._coorQueue[i - 1];
            }
            _coorQueue[0] = coor;
        }
    }
}
