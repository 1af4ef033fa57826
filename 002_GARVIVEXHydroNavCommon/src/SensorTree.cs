/*
 * Models a survey setup as a three-level node tree of root, process nodes, channel nodes and
 * sensors, together with the project settings saved with it: fixed errors, antenna values,
 * recording rules and cruise heading control. The typed sensor lists are rebuilt from fixed
 * channel positions on every read: channel 0 holds GNSS, 1 sounders, 2 compass and 3 gyro. A run
 * goes StartRun to start sensors with new Recorders, StartServer to allocate one BoatDatum per
 * process, StartRecord to open records through SounderMapper, Record once per point, Save to
 * flush, StopRecord to close, and EndRun to stop sensors. Recording state is mirrored into the
 * static Constant.recordStatus and Constant.threadSoundSaveFlag values, which read 1 and true
 * while recording, 2 and false while suspended, and 0 and false once stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 工程拓扑结构
    /// </summary>
    [Serializable]
    public class SensorTree
    {
        /// <summary>
        /// Created in the constructor with the tree passed to Node.CreateNode, so every other
        /// member can assume a root exists.
        /// </summary>
        private Node _root;

        /// <summary>
        /// 拓扑园对象
        /// </summary>
        public Node Root
        {
            get { return _root; }
            set { _root = value; }
        }

        /// <summary>
        /// GNSS对象数组
        /// </summary>
        [XmlIgnore]
        public List<IGNSS> GNSS
        {
            // Builds a new list on every read from channel 0 of each process node. Cast<IGNSS>
            // throws InvalidCastException during AddRange if a node in that channel is not an
            // IGNSS.
            get
            {
                List<IGNSS> gnss = new List<IGNSS>();

                foreach (INode child in _root.Children)
                {
                    gnss.AddRange(child[0].Children.Cast<IGNSS>());
                }
                return gnss;
            }
        }

        /// <summary>
        /// 测深对象数组
        /// </summary>
        [XmlIgnore]
        public List<ISounder> Sounder
        {
            // Same pattern as GNSS but for channel 1; this fixed position is how sounders are told
            // apart here.
            get
            {
                List<ISounder> sounder = new List<ISounder>();

                foreach (INode child in _root.Children)
                {
                    sounder.AddRange(child[1].Children.Cast<ISounder>());
                }
                return sounder;
            }
        }


        /// <summary>
        /// 传感器数组
        /// </summary>
        [XmlIgnore]
        public List<ISensor> Sensors
        {
            // Flattens every sensor at the third level, ordered by process, then channel, then
            // sensor. SendDepthCommand relies on positions in this order, so reordering nodes
            // changes which sensor receives commands.
            get
            {
                List<ISensor> sensor = new List<ISensor>();

                foreach (INode child in _root.Children)
                {
                    foreach (INode node in child.Children)
                    {
                        sensor.AddRange(node.Children.Cast<ISensor>());
                    }

                }
                return sensor;
            }
        }
        /// <summary>
        /// 陀螺对象数组
        /// </summary>
        [XmlIgnore]
        public List<INode> Gyro
        {
            // Gyro nodes are taken from channel 3, which comes after Compass in channel 2, even
            // though Gyro is declared first.
            get
            {
                List<INode> gyro = new List<INode>();

                foreach (INode child in _root.Children)
                {
                    gyro.AddRange(child[3].Children);
                }
                return gyro;
            }
        }

        /// <summary>
        /// 电罗经对象数组
        /// </summary>
        [XmlIgnore]
        public List<INode> Compass 
        {
            // Channel 2 of each process node; the nodes are returned as INode without a typed
            // cast.
            get 
            {
                List<INode> compass = new List<INode>();

                foreach (INode child in _root.Children)
                {
                    compass.AddRange(child[2].Children);
                }
                return compass;
            } 
        }

        /// <summary>
        /// 固定误差 X
        /// </summary>
        private Double _fixedError_x;

        public Double FixedError_x
        {
            get { return _fixedError_x; }
            set { _fixedError_x = value; }
        }

        /// <summary>
        /// 固定误差 Y
        /// </summary>
        private Double _fixedError_y;

        public Double FixedError_y
        {
            get { return _fixedError_y; }
            set { _fixedError_y = value; }
        }

        /// <summary>
        /// 固定误差 H
        /// </summary>
        private Double _fixedError_h;

        public Double FixedError_h
        {
            get { return _fixedError_h; }
            set { _fixedError_h = value; }
        }

        /// <summary>
        /// 当前正在执行的记录计划
        /// </summary>
        [NonSerialized]
        private bool _running;
        /// <summary>
        /// Read-only from outside; only StartServer sets it to true and only StopServer sets it to
        /// false.
        /// </summary>
        public bool Running
        {
            get { return _running; }
        }

        /// <summary>
        /// 当前记录计划是否已开始记录
        /// </summary>
        [NonSerialized]
        private bool _recording;
        /// <summary>
        /// StartRecord and StopRecord set this, and Save checks it. [NonSerialized] affects only
        /// binary serialization, so XmlSerializer still writes this public read/write property.
        /// </summary>
        public bool Recording
        {
            get { return _recording; }
            set { _recording = value; }
        }

        /// <summary>
        /// 记录状态
        /// </summary>
        [NonSerialized]
        private RecordState _recordState;
        public RecordState RecordState
        {
            get { return _recordState; }
            set { _recordState = value; }
        }

        /// <summary>
        /// 当前水深文件名
        /// </summary>
        private string depFileName="D0001_Sounder1_L0001";
        public string DepFileName
        {
            get { return depFileName; }
            set { depFileName = value; }
        }

        /// <summary>
        /// 当前记录条带Id
        /// </summary>
        [NonSerialized]
        private int _currentRecordNum;
        public int CurrentRecordNum
        {
            get { return _currentRecordNum; }
            set { _currentRecordNum = value; }
        }

        /// <summary>
        /// 天线类型
        /// </summary>
        private string antennaType = "NONE";
        public string AntennaType
        {
            get { return antennaType; }
            set { antennaType = value; }
        }

        /// <summary>
        /// 天线相位中心到船底测深头的安装距离
        /// </summary>
        double antennaToBottom;
        public double AntennaToBottom
        {
            get { return antennaToBottom; }
            set { antennaToBottom = value; }
        }
        /// <summary>
        /// 海图基准面到杆端水面的垂直高度
        /// </summary>
        double antennaDatum_x;
        public double AntennaDatum_x
        {
            get { return antennaDatum_x; }
            set { antennaDatum_x = value; }
        }

        /// <summary>
        /// 海图基准面到杆端水面的垂直高度
        /// </summary>
        double antennaDatum_y;
        public double AntennaDatum_y
        {
            get { return antennaDatum_y; }
            set { antennaDatum_y = value; }
        }
        /// <summary>
        /// 海图基准面到杆端水面的垂直高度
        /// </summary>
        double antennaDatum_h;
        public double AntennaDatum_h
        {
            get { return antennaDatum_h; }
            set { antennaDatum_h = value; }
        }

        /// <summary>
        /// 换能器吃水
        /// </summary>
        double eatWater;
        public double EatWater
        {
            get { return eatWater; }
            set { eatWater = value; }
        }

        /// <summary>
        /// 测深设备命令
        /// </summary>
        string sounderMsg;
        public string SounderMsg
        {
            get { return sounderMsg; }
            set { sounderMsg = value; }
        }

        /// <summary>
        /// 测深设备数据格式
        /// </summary>
        string sounderFormat;
        public string SounderFormat
        {
            get { return sounderFormat; }
            set { sounderFormat = value; }
        }

        /// <summary>
        /// 当日时区
        /// </summary>
        private float timeZone;
        public float TimeZone
        {
            get { return timeZone; }
            set { timeZone = value; }
        }

        /// <summary>
        /// 保存测深回波控制
        /// </summary>
        private int sounderWaveSave = 1;
        public int SounderWaveSave
        {
            get { return sounderWaveSave; }
            set { sounderWaveSave = value; }
        }

        /// <summary>
        /// 触发模式
        /// </summary>
       private PosState _recordCtrlMode = PosState.Fixed;
        public PosState RecordCtrlMode
        {
            get { return _recordCtrlMode; }
            set { _recordCtrlMode = value; }
        }

        /// <summary>
        /// 记录质量
        /// </summary>
        private STDState _recordStd;
        public STDState RecordStd
        {
            get { return _recordStd; }
            set { _recordStd = value; }
        }

        private double _recordStdp = 0.1;
        public double RecordStdp
        {
            get { return _recordStdp; }
            set { _recordStdp = value; }
        }
        private double _recordStdh = 0.2;
        public double RecordStdh
        {
            get { return _recordStdh; }
            set { _recordStdh = value; }
        }
        /// <summary>
        /// 记录方式
        /// </summary>
        private RecordBy _recordWay;
        public RecordBy RecordWay
        {
            get { return _recordWay; }
            set { _recordWay = value; }
        }

        /// <summary>
        /// 测线设置中的时间间隔
        /// </summary>
        private double _recordTimeInterval = 1;
        public double RecordTimeInterval
        {
            get { return _recordTimeInterval; }
            set { _recordTimeInterval = value; }
        }

        /// <summary>
        /// 测线设置中的行距间隔
        /// </summary>
        private double _recordDistanceInterval = 1;
        public double RecordDistanceInterval
        {
            get { return _recordDistanceInterval; }
            set { _recordDistanceInterval = value; }
        }

        /// <summary>
        /// 条带自动切换点数
        /// </summary>
        private int _autoSwitchNum = 3500;
        /// <summary>
        /// Record compares CurrentRecordNum with this value. With 3500, the 3500th call to Record
        /// moves to the next trace ID and reopens the records.
        /// </summary>
        public int AutoSwitchNum
        {
            get { return _autoSwitchNum; }
            set { _autoSwitchNum = value; }
        }

        #region 巡航
        /// <summary>
        /// 巡航方位控制模式
        /// </summary>
        private HeadCtrlMode _headCtrlMode;
        public HeadCtrlMode HeadCtrlMode
        {
            get { return _headCtrlMode; }
            set { _headCtrlMode = value; }
        }

        /// <summary>
        /// 巡航方位常数角
        /// </summary>
        private double _constAngel;
        public double ConstAngel
        {
            get { return _constAngel; }
            set { _constAngel = value; }
        }
        #endregion

        /// <summary>
        /// 是否在测线偏左时调整
        /// </summary>
        private Boolean _isCorrectEnable;
        public Boolean IsCorrectEnable
        {
            get { return _isCorrectEnable; }
            set { _isCorrectEnable = value; }
        }
        /// <summary>
        /// 调整方位角
        /// </summary>
        private Double _correctAngel;
        public Double CorrectAngel
        {
            get { return _correctAngel; }
            set { _correctAngel = value; }
        }

        /// <summary>
        /// 条带号
        /// </summary>
        private string _traceID;
        public string TraceID
        {
            get { return _traceID; }
            set { _traceID = value; }
        }

        /// <summary>
        /// StartRecord assigns a deferred LINQ query here, so each enumeration re-runs the query
        /// over a freshly built Sensors list instead of using a stored snapshot.
        /// </summary>
        [NonSerialized]
        private IEnumerable<ISounder> _recordNodesSounder;
        public IEnumerable<ISounder> RecordNodesSounder
        {
            get { return _recordNodesSounder; }
            set { _recordNodesSounder = value; }
        }

        [NonSerialized]
        private IEnumerable<IMotion> _recordNodesMotion;
        public IEnumerable<IMotion> RecordNodesMotion
        {
            get { return _recordNodesMotion; }
            set { _recordNodesMotion = value; }
        }

        /// <summary>
        /// Allocated by StartServer with one entry per process node and reset by StopServer.
        /// </summary>
        [NonSerialized]
        private BoatDatum[] _boatDatums;
        public BoatDatum[] BoatDatums
        {
            get { return _boatDatums; }
            set { _boatDatums = value; }
        }

        /// <summary>
        /// Record invokes this once per point with the tree as both arguments, and Record does
        /// nothing while it is null.
        /// </summary>
        [NonSerialized]
        public NodeHandler Piling;

        /// <summary>
        /// The tree passes itself in as the root's owner, so nodes created under Root can reach the
        /// tree, as VirtualNode does through Tree.
        /// </summary>
        public SensorTree()
        {
            this._root = Node.CreateNode<Node>(this);
        }

        /// <summary>
        /// 开始计划执行
        /// </summary>
        public void StartRun()
        {
            // Every sensor gets two new Recorders, even one that is not communicating, which
            // replaces any Recorder kept from a previous run. A failure in StartSensor is
            // swallowed after the sensor is stopped and marked as not communicating, so the
            // remaining sensors still start.
            foreach (ISensor sensor in this.Sensors)
            {
                sensor.DataRecorder = new Recorder();
                sensor.DataRecorderSpaceKey = new Recorder();
                if (sensor.IsCommunicate)
                {
                    try
                    {
                        sensor.StartSensor();
                    }
                    catch
                    {
                        sensor.StopSensor();
                        sensor.IsCommunicate = false;
                    }
                }
            }                     
        }

        /// <summary>
        /// 停止计划执行
        /// </summary>
        public void EndRun()
        {
            // StopPilingSensor is called on every sensor, including those not marked as
            // communicating.
            foreach (ISensor sensor in this.Sensors)
            {
                if (sensor.IsCommunicate)
                {
                    sensor.StopSensor();
                    sensor.IsCommunicate = false;
                }
                sensor.StopPilingSensor();
            }
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="buf"></param>
        public void SendDepthCommand(Byte[] buf)
        {
            // The buffer goes only to the sensor at index 1 of the flattened Sensors list. The
            // list is rebuilt on each Count and index access. Any exception is swallowed,
            // including the one a null buf causes at buf.Length.
            try
            {
                for (int i = 0; i < this.Sensors.Count; i++)
                {
                    if (i == 1)
                    {
                        var sensor = this.Sensors[i];
                        if (sensor.CommunicateServer != null)
                        {
                            sensor.CommunicateServer.SendData(buf, 0, buf.Length);
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Does nothing until StartRecord has set at least one record set, or after StopRecord has
        /// cleared them, and also when no Piling handler is attached. The counter is raised before
        /// the handler runs, so the handler sees a count that starts at 1. At AutoSwitchNum, for
        /// example 3500 with TraceID "L0007", the ID becomes "L0008" and StopRecord resets the
        /// count to 0 before StartRecord reopens the files under the new ID.
        /// </summary>
        public void Record()
        {
            if (_recordNodesSounder == null && _recordNodesMotion == null)
                return;

            if (this.Piling == null)
                return;

            this.CurrentRecordNum++;

            if (this.Piling != null)
                this.Piling(this,this);

            if (this.CurrentRecordNum == _autoSwitchNum)
            {
                this.TraceID = TraceIdAutoIncrease();
                StopRecord();
                StartRecord();
            }
        }

        /// <summary>
        /// When the root has no process nodes, the array is left as it was (null on a new tree), so
        /// StopServer then returns early. _running is set to true in either case.
        /// </summary>
        public void StartServer()
        {
            if (_root.Length > 0)
            {
                _boatDatums = new BoatDatum[_root.Length];
            }
            _running = true;

        }
        /// <summary>
        /// Array elements are variables, so _boatDatums[i].RTKState and
        /// _boatDatums[i].Depths.Reset() change the stored structs in place rather than copies.
        /// Reset clears only each depth's State.
        /// </summary>
        public void StopServer()
        {
            if (_boatDatums == null)
                return;
            if (_running)
            {
                for (int i = 0; i < _boatDatums.Length; i++)
                {
                    _boatDatums[i].RTKState = PosState.None;
                    _boatDatums[i].Depths.Reset();
                }
                _running = false;
            }
        }

        #region 记录

        /// <summary>
        /// 开始记录
        /// </summary>
        public void StartRecord()
        {
            // SounderMapper uses _traceID below, so TraceID must be set before this is called;
            // Record and VirtualNode.Initialize both set it first.
            this._recording = true;
            this._recordState = RecordState.Recording;
            Constant.recordStatus = 1;
            Constant.threadSoundSaveFlag = true;

            //记录所有测深节点上的数据
            // 假定 ISounder 是 ISensor 的子类，在 Sensors 序列上做过滤
            this._recordNodesSounder = from sensor in this.Sensors
                                       where sensor is ISounder
                                       select (ISounder)sensor;

            //对每个Sounder节点初始化记录
            foreach (ISounder sounder in this._recordNodesSounder)
            {
                // Each sounder gets its normal record initialized first and then a second record
                // through SpaceKeyRecord, both under the same trace ID.
                SounderMapper.InitRecord(sounder, _traceID);

                SounderMapper.SpaceKeyRecord(sounder, _traceID);
            }

            //记录所有运动节点上的数据
            this._recordNodesMotion = from sensor in this.Sensors
                                      where sensor is IMotion
                                      select (IMotion)sensor;
            // Motion sensors are found by type in the same Sensors list; a sensor that is both
            // ISounder and IMotion is initialized through both loops.
            foreach (IMotion motion in this._recordNodesMotion)
            {
                SounderMapper.InitMotion(motion, _traceID);
            }
        }

        /// <summary>
        /// 暂停或继续记录
        /// </summary>
        /// <returns></returns>
        public RecordState SuspendRecord()
        {
            // Toggles between Recording and Suspended. Any state other than Recording switches to
            // Recording. Only _recordState and the Constant flags change; _recording and the
            // record node sets stay as they are.
            if (this._recordState == RecordState.Recording)
            {
                this._recordState = RecordState.Suspended;
                Constant.recordStatus = 2;
                Constant.threadSoundSaveFlag = false;
            }
            else
            {
                this._recordState = RecordState.Recording;
                Constant.recordStatus = 1;
                Constant.threadSoundSaveFlag = true;
            }
            return this._recordState;
        }

        /// <summary>
        /// 停止记录
        /// </summary>
        public void StopRecord()
        {
            // Flags and counters are reset before the node sets are checked, so they are cleared
            // even when nothing was opened.
            this._recording = false;
            this._currentRecordNum = 0;
            this._recordState = RecordState.Suspended;
            Constant.recordStatus = 0;
            Constant.threadSoundSaveFlag = false;
       

            // If the sounder set is already null, the method returns here before the motion set is
            // reached, so motion records are disposed only on a call that also finds sounders to
            // dispose.
            if (this.RecordNodesSounder == null)
                return;
            foreach (ISounder sounder in this.RecordNodesSounder)
            {
                SounderMapper.DisposeRecord(sounder);
            }
            this.RecordNodesSounder = null;
            if (this.RecordNodesMotion == null)
                return;
            foreach (IMotion motion in this.RecordNodesMotion)
            {
                MotionMapper.DisposeMotionRecord(motion);
            }
            this.RecordNodesMotion = null;
        }

        /// <summary>
        /// 把最新数据流信息写入到文件
        /// </summary>
        public void Save()
        {
            // Runs only while _recording is set. A writer with a null BaseStream, as a closed
            // StreamWriter reports, is skipped instead of flushed.
            if (!this._recording)
                return;
            foreach (ISounder sounder in this.RecordNodesSounder)
            {
                if (sounder.DataRecorder.DataStreamWriter != null && sounder.DataRecorder.DataStreamWriter.BaseStream != null)
                    sounder.DataRecorder.DataStreamWriter.Flush();
            }
            foreach (IMotion sensor in this.RecordNodesMotion)
            {
                if (sensor.DataRecorder.MotionDataStreamWriter != null && sensor.DataRecorder.MotionDataStreamWriter.BaseStream != null )
                    sensor.DataRecorder.MotionDataStreamWriter.Flush();
            }
        }

        #endregion
        #region MyRegion


        /// <summary>
        /// 条带号自动增加
        /// </summary>
        /// <returns></returns>
        public string TraceIdAutoIncrease()
        {
            // Takes the first run of ASCII digits (48 to 57 are '0' to '9'), adds 1, and rebuilds
            // the ID as the prefix plus at least four digits; anything after the digits is
            // dropped. For example "L0007" gives start 1, end 5 and "L0008"; "L9999" gives
            // "L10000"; "A12B" gives "A0013". With no digits, such as "ABC", the digit string is
            // empty, TryParse fails, and the result is "ABC0000". A run of digits too large for
            // int also falls back to 0 and gives "0000".
            if(string.IsNullOrEmpty(_traceID))
                return "L0001";

            char[] ch = _traceID.ToCharArray();
            int start = 0;
            for (; start < _traceID.Length; start++)
            {
                if ((Byte)ch[start] <= 57 && (Byte)ch[start] >= 48)
                    break;
            }

            int end = start;
            for (; end < _traceID.Length; end++)
            {
                if ((Byte)ch[end] > 57 || (Byte)ch[end] < 48)
                    break;
            }

            string ss = _traceID.Substring(start, end - start);

            int id = 0;
            if (int.TryParse(ss, out id))
                id++;
            string sss = _traceID.Substring(0, start) + id.ToString("0000");
            return sss;
        }

        #endregion

    }
}
