/*
 * Simulates a positioning receiver so that a single station can run without hardware.
 * CreateVirtualNode builds, once, a private SensorTree with a root, process, channel and
 * VirtualNode chain, then on every call resets the start position from a screen point, restarts a
 * 100 ms timer and makes that tree the project's measure unit. Each tick moves the real-time
 * coordinate 0.1 s times the speed along the azimuth, converts it to latitude and longitude, fills
 * fixed quality values and a generated depth, and passes the result to HandleGPSData and
 * SounderMapper.HandleSounderData before redrawing. DestroyVirtualNode restores the device tree as
 * the measure unit and stops the timer.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 单测站进程中的定位接收机对象，用来直接提供测量坐标
    /// </summary>
    public class VirtualNode : HybridNode
    {
        // 单例对象
        private static VirtualNode _virtualNode;

        // 虚拟对象模拟数据的定时器
        private Timer _timer;

        // 模拟数据的时间间隔，单位秒
        private const double INTERVAL = 0.1;

        // 模拟时的行驶速度
        private double _speed = 3;

        /// <summary>
        /// 模拟时的行驶速度
        /// </summary>
        public double Speed
        {
            // Negative speeds are clamped to 0, so the simulated boat never moves backwards; it is
            // turned around through Azimuth instead.
            get { return _speed; }
            set
            {
                _speed = value;
                if (_speed < 0) _speed = 0;
            }
        }

		/// <summary>
		/// 方位角
		/// </summary>
		private Double _azimuth;
        /// <summary>
        /// Normalizes to degrees in the range 0 up to 360. C# % keeps the sign, so -90 % 360 is -90
        /// and the correction gives 270, while 450 gives 90.
        /// </summary>
        public double Azimuth
        {
            get { return _azimuth; }
            set
            {
                _azimuth = value % 360;
                if (_azimuth < 0)
                    _azimuth += 360;
            }
        }

        /// <summary>
        /// Stays null until CreateVirtualNode has run.
        /// </summary>
        public static VirtualNode Instance
		{
			get { return _virtualNode; }
		}

		/// <summary>
        /// 创建虚拟节点
        /// </summary>
        public static void CreateVirtualNode(double x,double y)
        {
            // The node tree is built only on the first call; later calls reuse the same node but
            // still reinitialize its position and replace its timer.
            if (VirtualNode._virtualNode == null)
            {
                SensorTree tree = new SensorTree();
                tree.Root.Type = NodeType.Virtual;

                Node processNode = Node.CreateNode<Node>(NodeType.Virtual, Common.Properties.Resources.StrVirtual, tree.Root);
                Node channelNode = Node.CreateNode<Node>(NodeType.Virtual, "", processNode);
                _virtualNode = Node.CreateNode<VirtualNode>(NodeType.Virtual, "", channelNode);
            }
   
            VirtualNode.Initialize(x, y);

            // Fires every 100 ms, matching INTERVAL = 0.1 s. Any earlier timer is disposed before
            // being replaced.
            if (_virtualNode._timer != null) _virtualNode._timer.Dispose();
            // A System.Threading.Timer runs the callback on thread-pool threads, and with a due
            // time of 0 the first tick fires immediately.
            _virtualNode._timer = new Timer(_virtualNode.simulateVirtualData, null, 0, 100);

            ProjectManager.MeasureUnit = VirtualNode._virtualNode.Tree;
        }
        /// <summary>
        /// 初始化虚拟节点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        static void Initialize(double x, double y)
        {
            // TraceID is cleared first so that TraceIdAutoIncrease always returns "L0001" here,
            // whatever ID an earlier session left behind.
            VirtualNode._virtualNode._tree.HeadCtrlMode = HeadCtrlMode.DoubleAntenna;
            VirtualNode._virtualNode._recordeType = RecordContent.Depth;
            VirtualNode._virtualNode._tree.TraceID = null;
            VirtualNode._virtualNode._tree.TraceID = VirtualNode._virtualNode._tree.TraceIdAutoIncrease();
            VirtualNode._virtualNode._tree.FixedError_x = ProjectManager.HydroNavProject.DeviceTree.FixedError_x;
            VirtualNode._virtualNode._tree.FixedError_y = ProjectManager.HydroNavProject.DeviceTree.FixedError_y;
            VirtualNode._virtualNode._tree.FixedError_h = ProjectManager.HydroNavProject.DeviceTree.FixedError_h;
            // StartServer allocates BoatDatums for the single process node and marks the tree as
            // running.
            VirtualNode._virtualNode._tree.StartServer();

            // The start point arrives in pixels and is converted to model coordinates, the same
            // space that simulateVirtualData moves X and Y in.
            PointD ss = ModelPixelConverter.GetModelSpaceCoordinates(new PointD(x, y));
            VirtualNode._virtualNode._dataRecorder.RealTimeCoor.X = ss.X;
            VirtualNode._virtualNode._dataRecorder.RealTimeCoor.Y = ss.Y;
        }

        /// <summary>
        /// 销毁虚拟节点
        /// </summary>
        public void DestroyVirtualNode()
        {
            // The static instance is kept, so a later CreateVirtualNode reuses it with a new
            // timer.
            ProjectManager.MeasureUnit = ProjectManager.HydroNavProject.DeviceTree;
            _timer.Dispose();
        }

        // 模拟数据任务
        // 该任务模拟 100ms 间隔，移动指定速度，得到模拟的位置信息
        private void simulateVirtualData(Object state)
        {
            // 速度模拟取值生成定位数据
            double lat = 0;
            double lon = 0;
            double h = 0;

            // 方位角转换为弧度
            double azimuth = _azimuth / 180 * Math.PI;

            // Recording rules are copied from the project's device tree on every tick, so edits
            // there take effect during a simulation without restarting it.
            _tree.RecordTimeInterval = ProjectManager.HydroNavProject.DeviceTree.RecordTimeInterval;
            _tree.RecordDistanceInterval = ProjectManager.HydroNavProject.DeviceTree.RecordDistanceInterval;
            _tree.RecordWay = ProjectManager.HydroNavProject.DeviceTree.RecordWay;

            // coor refers to slot 0 of the recorder and is changed in place; no Push happens, so
            // the history slots do not advance.
            GNSSCoor coor = this._dataRecorder.RealTimeCoor;
            coor.UTC = DateTime.UtcNow;
            coor.RTKState = (int)PosState.Fixed;
            coor.Azimuth = azimuth;

            // 直接根据模型坐标计算
            coor.X += _speed * INTERVAL * Math.Cos(azimuth);
            coor.Y += _speed * INTERVAL * Math.Sin(azimuth);

            try
			{
				// SEHException reports a failure raised in unmanaged code. All three outputs are
				// then zeroed, and because the hemisphere tests use > 0, such a tick is reported
				// as "S" and "W".
				CoordinatesConverter.ConvertToGeodetic(_dataRecorder.RealTimeCoor.X, _dataRecorder.RealTimeCoor.Y, _dataRecorder.RealTimeCoor.H, ref lat, ref lon, ref h);
			}
			catch (SEHException)
			{
				lat = 0;
				lon = 0;
				h = 0;
			}

            coor.Latitude = lat;
            coor.LatHem = lat > 0 ? "N" : "S";
            coor.Longitude = lon;
            coor.LonHem = lon > 0 ? "E" : "W";
            coor.Height = h;
            // 卫星数与精度因子取固定值
            coor.SatelliteCount = 15;
            coor.HDOP = 0.9;

            // 模拟作业标记递增
            coor.Flag += 1;

            // 模拟水深数据
            double depth = (_dataRecorder.RealTimeDepth + 1.74185) * 3244.2151 % 10;
            _dataRecorder.RealTimeDepth = depth;
            // The position and depth are stored before these calls, so both handlers read this
            // tick's values from the recorder.
            this.HandleGPSData(DataType.GNRMC);

            SounderMapper.HandleSounderData(this, false);
            // 更新工程视图
            ProjectManager.DXF.Invalidate();            
        }
    }
}
