/*
 * Loads a survey line's depth records into an editable list of time/depth dots, draws them over a
 * depth grid with GDI+, lets the user select, drag, delete and insert dots, and writes the edited
 * records back as a new DepFile. Load, with LoadRaw after it if wanted, builds _depDotList and
 * _rawDepDotList, where X is seconds since _startTime and Y is corrected depth. Init sets the
 * scale, and ParseData maps the dots for one frame into the points and rawPoints screen buffers.
 * The draw, search and selection methods read those buffers, so ParseData must run again after any
 * scroll, zoom or edit. Edits change _depDotList and _rawDepTempList at the same indices, and Save
 * rebuilds the records, interpolating the positions of inserted "np" dots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GARVIVEX.HydroNav.Common;

namespace GARVIVEX.HydroNav.Control
{
    public class DepFileUtil
    {
        # region init

        /// <summary>
        /// Field initializers run before this body, so every pen and brush takes its colour from
        /// the fields below. The dotted pen's custom pattern {2, 3} draws 2 units of dash and 3 of
        /// gap, scaled by the pen width.
        /// </summary>
        public DepFileUtil()
        {
            deepGridLinePen = new Pen(underGridColor);
            deepTickLabelBrush = new SolidBrush(underLabelColor);
            deepTickDottedLinePen = new Pen(underLabelColor);
            deepTickDottedLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            deepTickDottedLinePen.DashPattern = new float[] { 2, 3 };
            deepLinePen = new Pen(deepLineColor, 2.5f);
            pointBrush = new SolidBrush(pointColor);
            selectPointBrush = new SolidBrush(selectedColor);
            lineSamplePen = new Pen(lineSampleColor, 2.5f);
            equalDistanceLinePen = new Pen(equalDistanceLineColor, 2.5f);
            manualPen = new Pen(manualLineColor, 2.5f);
            rawPen = new Pen(rawPointLineColor, 2.5f);
            clearBrush = new SolidBrush(Color.Transparent);
        }

        /// <summary>
        /// 色彩表
        /// </summary>
        private System.Drawing.Color underGridColor = Color.FromArgb(100, 250, 50);
        /// <summary>
        /// Grid lines and grid labels share one colour (red 100, green 250, blue 50). fixStateColor
        /// is the fill for every processed dot in DrawPoint, and rawPointLineColor is the fill for
        /// every raw dot.
        /// </summary>
        private System.Drawing.Color underLabelColor = Color.FromArgb(100, 250, 50);
        private System.Drawing.Color deepLineColor = Color.Gold;
        private System.Drawing.Color pointColor = Color.OrangeRed;
        private System.Drawing.Color lineSampleColor = Color.MediumOrchid;
        private System.Drawing.Color equalDistanceLineColor = Color.Gray;
        private System.Drawing.Color selectedColor = Color.Orange;
        private System.Drawing.Color singleStateColor = Color.Red;
        private System.Drawing.Color fixStateColor = Color.LawnGreen;
        private System.Drawing.Color floatStateColor = Color.Yellow;
        private System.Drawing.Color rawPointLineColor = Color.Silver;
        private System.Drawing.Color manualLineColor = Color.Red;

        #endregion

        #region variables
        /// <summary>
        /// The loaded file. Selection, sampling and Save read its header and records; Reset and a
        /// failed Load set it back to null.
        /// </summary>
        private DepFile _dep;
        /// <summary>
        /// Screen positions for the current frame, refilled by ParseData. Length counts the used
        /// entries, and the array can be larger than that.
        /// </summary>
        private PointFBuffer points;
        private PointFBuffer rawPoints;
        /// <summary>
        /// These hold indices into _depDotList, filled by _dep.ConvertHtt in DeepSample. The draw
        /// methods match them against IndexPointF.Index.
        /// </summary>
        List<int> httYesIndexEqualdistance = new List<int>();
        List<int> httIndexSample = new List<int>();
        List<int> httIndexNoSample = new List<int>();
        /// <summary>
        /// IDs of dots that carry a manual sample line. DrawManualSampleLine and SearchLine compare
        /// them with the dot IDs.
        /// </summary>
        List<string> manualSampleIdString = new List<string>();
        List<DateTime> manualSamplePointDT = new List<DateTime>();
        /// <summary>
        /// Selected dots with their screen positions. ParseData recomputes the positions from each
        /// entry's Index, so those indices must still point at the same dots.
        /// </summary>
        List<IndexPointF> selectionIndex = new List<IndexPointF>();
        List<IndexPointF> selectionRawIndex = new List<IndexPointF>();
        List<float> selectionLine = new List<float>();

        /// <summary>
        /// 是否已经被编辑过
        /// </summary>
        private bool hasEdited = false;

        /// <summary>
        /// 导航栏跳转后是否需要重新导入数据
        /// </summary>
        private bool hasBuffer = false;
        private List<Htt> _httYes;
        private List<Htt> _httNo;
        /// <summary>
        /// Last dot found under the mouse, written through the out argument of SearchPoint in
        /// DrawCoor.
        /// </summary>
        private IndexPointF dataPoint;
        List<List<Htt>> httResult;
        List<Point2D> _depDotList;
        List<Point2D> _rawDepDotList;
        List<Point2D> _rawDepTempList;
        /// <summary>
        /// Indices of dots moved by ParseData with flag 0, each added once.
        /// </summary>
        List<int> movePointIndex = new List<int>();
        List<string> _pathList = new List<string>();
        /// <summary>
        /// The extreme starting values make the first comparison in Load take the record's own
        /// times.
        /// </summary>
        private DateTime _startTime = DateTime.MaxValue;
        private DateTime _endTime = DateTime.MinValue;
        /// <summary>
        /// Smallest and largest corrected depth, recomputed on each Load.
        /// </summary>
        private double _topDepth;
        private double _bottomDepth = 8;
        /// <summary>
        /// Screen pixels per metre of depth, set by Init and used for every depth-to-pixel
        /// conversion.
        /// </summary>
        private double _pixelPerMeter;
        /// <summary>
        /// Depth shown at the top edge of the drawing rectangle. Its value is added back when a
        /// pixel is turned into a depth.
        /// </summary>
        private float _topTick;
        /// <summary>
        /// Index into Common.TicksTable, giving the depth covered by one major grid cell. Init
        /// reads it, so it must be set before Init.
        /// </summary>
        private int tableIndex = 6;
        private int gridNum = 5;
        private Rectangle rec;
        private float movePontY = 0;

        #endregion

        # region property

        /// <summary>
        /// True once a dot list exists, from Load or the DepDotList setter. False again after
        /// Reset.
        /// </summary>
        public bool Existed
        {
            get { return _depDotList != null; }
        }

        /// <summary>
        /// The setters store the caller's list reference, so later changes made through that list
        /// show up in drawing and Save.
        /// </summary>
        public List<Point2D> DepDotList
        {
            get { return _depDotList; }
            set { _depDotList = value; }
        }

        public List<Point2D> RawDepDotList
        {
            get { return _rawDepDotList; }
            set { _rawDepDotList = value; }
        }
        /// <summary>
        /// Kept index-aligned with _depDotList: DeleteSelection and GetTimeAndDepthByMouseLocation
        /// remove from or insert into both lists at the same index.
        /// </summary>
        public List<Point2D> RawDepTempList
        {
            get { return _rawDepTempList; }
            set { _rawDepTempList = value; }
        }
        public List<int> MovePointIndex
        {
            get { return movePointIndex; }
            set { movePointIndex = value; }
        }

        public DepFile Dep
        {
            get { return _dep; }
            set { _dep = value; }
        }

        public IndexPointF DataPoint
        {
            get { return dataPoint; }
            set { dataPoint = value; }
        }

        public List<Htt> HttYes
        {
            get { return _httYes; }
            set { _httYes = value; }
        }

        public List<Htt> HttNo
        {
            get { return _httNo; }
            set { _httNo = value; }
        }

        public List<List<Htt>> HttResult
        {
            get { return httResult; }
            set { httResult = value; }
        }
        /// <summary>
        /// Save returns null unless this is true. Dragging, deleting and inserting set it, but
        /// Reset does not clear it.
        /// </summary>
        public bool HasEdited
        {
            get { return hasEdited; }
            set { hasEdited = value; }
        }
        /// <summary>
        /// Set by selection, editing and sampling. No method in this class clears it.
        /// </summary>
        public bool HasBuffer
        {
            get { return hasBuffer; }
            set { hasBuffer = value; }
        }

        /// <summary>
        /// The zero point of every dot's X value. Changing it after Load changes which time each X
        /// stands for.
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Must match the depth at rec.Top used for the grid labels, since ParseData and the
        /// inverse conversions both read it.
        /// </summary>
        public float TopTick
        {
            get { return _topTick; }
            set { _topTick = value; }
        }

        public int TableIndex
        {
            get { return tableIndex; }
            set { tableIndex = value; }
        }

        public float MovePontY
        {
            get { return movePontY; }
            set { movePontY = value; }
        }

        #region manualSample
        public List<string> ManualSampleIdString
        {
            get { return manualSampleIdString; }
            set { manualSampleIdString = value; }
        }

        public List<DateTime> ManualSamplePointDT
        {
            get { return manualSamplePointDT; }
            set { manualSamplePointDT = value; }
        }

        /// <summary>
        /// Exposes httIndexNoSample, the indices ConvertHtt marks as not sampled.
        /// DrawManualSampleLine only draws a line at these indices.
        /// </summary>
        public List<int> HttNoIndex
        {
            get { return httIndexNoSample; }
            set { httIndexNoSample = value; }
        }
        #endregion
        #endregion

        # region method

        #region load

        /// <summary>
        /// 读取数据文件
        /// </summary>
        /// <param name="dep">数据文件</param>
        public void Load(DepFile dep, bool doubleFrequency)
        {
            // Set on the first midnight record and never cleared, so from then on every later
            // record is pushed forward a day.
            bool IsNewDayStart = false;//是否是00点：00：00：00
            // Clearing state first means a rejected file leaves no dots behind, and Existed
            // reports false.
            Reset();
            // A line needs at least two records. The error text is chosen by the configured
            // language: "zh", then "ru", otherwise English.
            if (dep == null || dep.Deps.Count < 2)
            {
                _dep = null;
                if (SystemConfig.Config.Lang.Contains("zh"))//如果当前语言环境是中文
                {
                    throw new Exception("请确认测线文件是否有数据");
                }
                else
                {
                    
                    if (SystemConfig.Config.Lang.Contains("ru"))//如果当前语言环境是俄文
                    {
                        throw new Exception("не найденные данные");
                    }
                    else
                    {
                        throw new Exception("No data found.");
                    }
                }
            }
            else
            {
                _dep = dep;
            }
            // 自动检查00:00：00：00点
            _endTime = DateTime.MinValue;
            _startTime = DateTime.MaxValue;
            // If the last record is earlier than the first, the run crossed midnight: for example
            // start 23:59:50 and end 00:00:10 gives an end of 00:00:10 on the next day, 20 s
            // later.
            DateTime start = dep.Deps[0].DateTime;
            DateTime end = dep.Deps[dep.Deps.Count - 1].DateTime;
            if (start > end)
                end = end.Add(new TimeSpan(1, 0, 0, 0));
            // The fields were just set to MinValue and MaxValue, so these comparisons simply take
            // end and start.
            _endTime = end > _endTime ? end : _endTime;
            _startTime = start < _startTime ? start : _startTime;

            _depDotList = new List<Point2D>();
            //计算底部深度极值
            double seconds, y;
            double tmDepth;
            // The extremes are seeded from the first record's Depth, even when doubleFrequency
            // later uses Depth1.
            CoordinatesConverter.CorrectDepth(dep.Deps[0].Depth, dep.Eatwater, out tmDepth);
            _bottomDepth = _topDepth = tmDepth;
            foreach (var d in dep.Deps)
            {
                //UltraMarlin数据格式：2014/1/28 12:00:34.54 不显示AM或PM 采用24小时制
                //所以搜索字符串12:00:会出现两个值具有相同的时间 为了正确排序 将带有AM的时间向前移一天
                if (d.DateTime.ToString().Contains("12:00:"))
                {
                    // Both tests read the default, culture-dependent DateTime text, so an "AM"
                    // marker is seen only where the current culture uses a 12-hour format.
                    if (d.DateTime.ToString().Contains("AM"))
                    {
                        if (!IsNewDayStart)
                        {
                            IsNewDayStart = true;
                        }
                    }
                }
                // Once set, IsNewDayStart stays true for the rest of the file. Every later record,
                // and any record earlier than the first (a run past midnight), is shifted forward
                // one day, and the record is modified in place in dep.Deps.
                if (IsNewDayStart || d.DateTime < start)
                {
                    d.DateTime = d.DateTime.Add(new TimeSpan(1, 0, 0, 0));
                }
                // X is the time since the first record. For example, start 10:00:00 and record
                // 10:00:05.5 give 5.5 s.
                seconds = (d.DateTime - _startTime).TotalSeconds;
                // The choice between Depth1 and Depth decides which sounding becomes the editable
                // Y. Eatwater is passed to CorrectDepth in both cases.
                if (doubleFrequency)
                {
                    double tmDepth1;
                    CoordinatesConverter.CorrectDepth(d.Depth1, dep.Eatwater, out tmDepth1);
                    y = tmDepth1;
                }
                else
                {
                    CoordinatesConverter.CorrectDepth(d.Depth, dep.Eatwater, out tmDepth);
                    y = tmDepth;
                }

                // Every dot carries the motion and distance fields of its record, so an inserted
                // dot can copy them from its neighbour.
                _depDotList.Add(new Point2D(d.DateTime, d.Id, seconds, y, d.State, d.Speed, d.Azimuth, d.FlowSpeed, d.FlowAzi,
                    d.StrDis, d.TraceDis, d.TraceAzi, d.A, d.B, d.C, d.D));
                if (y > _bottomDepth)
                    _bottomDepth = y;
                if (y < _topDepth)
                    _topDepth = y;
            }

            // A second list with the same entries. From here on the two lists are changed
            // together, so the same index refers to the same dot in both.
            _rawDepTempList = new List<Point2D>(_depDotList);
            // Sized to the current dot count. ParseData replaces it when inserted dots make the
            // list longer.
            points = new PointFBuffer(_depDotList.Count);
        }

        /// <summary>
        /// 读取数据文件
        /// </summary>
        /// <param name="dep">数据文件</param>
        public void LoadRaw(DepFile dep, bool doubleFrequency)
        {
            // A null file leaves any raw dots from an earlier call in place.
            if (dep == null)
            {
                return;
            }
            double seconds;
            double y;
            double tm;
            List<Point2D> tmpPoint = new List<Point2D>();
            foreach (var d in dep.Deps)
            {
                // X is taken from _startTime as set by Load, so raw and processed dots share one
                // time axis. No midnight shift is applied here.
                seconds = (d.DateTime - _startTime).TotalSeconds;
                if (doubleFrequency)
                {
                    CoordinatesConverter.CorrectDepth(d.Depth1, dep.Eatwater, out tm);
                    y = tm;
                }
                else
                {
                    CoordinatesConverter.CorrectDepth(d.Depth, dep.Eatwater, out tm);
                    y = tm;
                }
                tmpPoint.Add(new Point2D(d.DateTime, d.Id, seconds, y, d.State, d.Speed, d.Azimuth, d.FlowSpeed, d.FlowAzi,
                    d.StrDis, d.TraceDis, d.TraceAzi, d.A, d.B, d.C, d.D));
            }
            _rawDepDotList = new List<Point2D>(tmpPoint);
            // The buffer is refilled on each ParseData call, which allocates a new one each time.
            rawPoints = new PointFBuffer(_rawDepDotList.Count);
        }

        #endregion

        /// <summary>
        /// 保存数据文件
        /// </summary>
        public DepFile Save(DepFile _deps, bool highFrequency)
        {
            // Nothing is built until an edit has been made. The caller then gets null instead of a
            // copy.
            if (!hasEdited) return null;
            DepFile newDepFile = new DepFile();
            //复制头文件信息
            newDepFile.Project = _deps.Project;
            newDepFile.AntennaType = _deps.AntennaType;
            newDepFile.AntennaToBottom = _deps.AntennaToBottom;
            newDepFile.Antenna_x = _deps.Antenna_x;
            newDepFile.Antenna_y = _deps.Antenna_y;
            newDepFile.Antenna_h = _deps.Antenna_h;
            newDepFile.FixedError_x = _deps.FixedError_x;
            newDepFile.FixedError_y = _deps.FixedError_y;
            newDepFile.FixedError_h = _deps.FixedError_h;
            newDepFile.Eatwater = _deps.Eatwater;
            // Sound velocity comes from the loaded file, while the other header fields come from
            // the _deps argument.
            newDepFile.SoundVel = _dep.SoundVel;

            //寻找插入点的前后组合
            string currentID = "";
            // First pass: for each inserted "np" dot, ids gets a pair of entries, the dot before
            // it and the record that follows the last original dot. With gj000005, np1, np2,
            // gj000006, np1 gets (gj000005, gj000006) and np2 gets (np1, gj000006). The next ID is
            // the last original number plus one, not the next ID present in the list.
            string currentIDNext = "";
            List<string> ids = new List<string>();
            foreach (var p in _depDotList) // 扫描如下 gj00000 gj00005 np1,np2,np3 gj00006 gj00010
            {
                if (p.ID.StartsWith("np"))
                {
                    if (currentID != "")
                    {
                        ids.Add(currentID); //此时currentId gj00005 add gj00005到ids数组
                        if (currentID.StartsWith("np")) currentID = currentIDNext;//双重循环插入点 currentID赋值成currentIDNext也就为插入点前的点 
                        currentIDNext = currentID;//循环到下一组会出现currentIDNext为上一个插入点的ID，解决方法currentID = currentidnext
                        int num = substringId(currentID);
                        num++;
                        string currentIDNew = "gj" + num.ToString("000000");//gj00006 
                        ids.Add(currentIDNew);//将gj00006 add到ids数组

                        currentID = p.ID;//believed for last point 当扫描到gj00010时 currentID赋值为gj00010
                    }
                }
                else
                {
                    currentID = p.ID;
                }
            }
            //复制不插入的点位
            //使偏移矫正后的偏移量零漂矫正后的偏移量一样
            int n = 0;
            // m walks ids two entries per inserted dot. n counts the inserted dots so far, so k -
            // n is where this dot's original record should be in _deps.Deps.
            int m = 0;//寻找ids中插值点之前的数别
            Dictionary<string, DepFile.Dep> tmpDeps = new Dictionary<string, DepFile.Dep>();
            for (int k = 0; k < _depDotList.Count; k++)
            {
                Point2D p = _depDotList[k];
                for (int j = k - n; j < _deps.Deps.Count; j++)
                {
                    DepFile.Dep originalDep = _deps.Deps[j];
                    // A dot keeps its original record only when the time rebuilt from X equals the
                    // record time exactly. A non-"np" dot that matches no record from k - n onward
                    // is left out.
                    DateTime currentTime = _startTime + TimeSpan.FromSeconds(p.X);
                    if (originalDep.DateTime == currentTime)
                    {
                        DepFile.Dep dep = new DepFile.Dep();
                        dep.Id = originalDep.Id;
                        dep.DateTime = originalDep.DateTime;
                        dep.State = originalDep.State;
                        dep.Latitude = originalDep.Latitude;
                        dep.LatHem = originalDep.LatHem;
                        dep.Longitude = originalDep.Longitude;
                        dep.LonHem = originalDep.LonHem;
                        dep.Height = originalDep.Height;
                        dep.Azimuth = originalDep.Azimuth;
                        dep.Pitch = originalDep.Pitch;
                        dep.Roll = originalDep.Roll;
                        dep.A = originalDep.A;
                        dep.B = originalDep.B;
                        dep.C = originalDep.C;
                        dep.D = originalDep.D;
                        dep.Speed = originalDep.Speed;
                        dep.FlowSpeed = originalDep.FlowSpeed;
                        dep.FlowAzi = originalDep.FlowAzi;
                        dep.StrDis = originalDep.StrDis;
                        dep.TraceDis = originalDep.TraceDis;
                        dep.TraceAzi = originalDep.TraceAzi;
                        double newSounding, oldSounding;
                        // With highFrequency, the edited depth goes into Depth and Depth1 keeps
                        // the record's Depth1. Otherwise Depth keeps the record's Depth and the
                        // edited depth goes into Depth1. BackCorrectDepth uses the draught from
                        // _dep, not from _deps.
                        if (highFrequency)
                        {
                            CoordinatesConverter.BackCorrectDepth(p.Y, this.Dep.Eatwater, out newSounding);
                            oldSounding = originalDep.Depth1;
                        }
                        else
                        {
                            newSounding = originalDep.Depth;
                            CoordinatesConverter.BackCorrectDepth(p.Y, this.Dep.Eatwater, out oldSounding);
                        }
                        // The format-and-parse round trip rounds to two decimals, for example
                        // 3.456 becomes "3.46" and then 3.46.
                        dep.Depth = double.Parse(newSounding.ToString("0.00"));
                        dep.Depth1 = double.Parse(oldSounding.ToString("0.00"));
                        newDepFile.Deps.Add(dep);
                        break;
                    }
                    else if (p.ID.StartsWith("np"))
                    {
                        //插入点前后两个点
                        currentID = ids[m];
                        m++;
                        currentIDNext = ids[m];
                        //旧文件直接取时间相同的点，新生成点取值
                        originalDep = _deps.Deps.Find(c => c.Id.Equals(currentID));
                        if (originalDep == null)
                        {
                            originalDep = tmpDeps[currentID];
                        }
                        DepFile.Dep nextDep = _deps.Deps.Find(c => c.Id.Equals(currentIDNext));
                        if (nextDep == null)
                        {
                            nextDep = tmpDeps[currentIDNext];
                        }
                        DepFile.Dep depInsert = new DepFile.Dep();
                        depInsert.Id = p.ID;//计算插值部分数据--从头开始
                        depInsert.DateTime = currentTime;
                        depInsert.State = originalDep.State;
                        // The time since the previous point, multiplied by that point's Speed,
                        // gives how far along the line to the next point the new point lies.
                        TimeSpan ts = currentTime - originalDep.DateTime;
                        double[] lola = GetInsertPointLocation(originalDep.Latitude, originalDep.Longitude, originalDep.Height,
                            nextDep.Latitude, nextDep.Longitude, nextDep.Height, ts.TotalSeconds, originalDep.Speed);
                        depInsert.Latitude = lola[0];
                        depInsert.LatHem = originalDep.LatHem;
                        depInsert.Longitude = lola[1];
                        depInsert.LonHem = originalDep.LonHem;
                        // Height, StrDis and TraceDis are the means of the two neighbours. The
                        // other fields copy the previous point.
                        depInsert.Height = (originalDep.Height + nextDep.Height) / 2;
                        depInsert.Azimuth = originalDep.Azimuth;
                        depInsert.Pitch = originalDep.Pitch;
                        depInsert.Roll = originalDep.Roll;
                        depInsert.A = originalDep.A;
                        depInsert.B = originalDep.B;
                        depInsert.C = originalDep.C;
                        depInsert.D = originalDep.D;
                        depInsert.Speed = originalDep.Speed;
                        depInsert.FlowSpeed = originalDep.FlowSpeed;
                        depInsert.FlowAzi = originalDep.FlowAzi;
                        depInsert.StrDis = (originalDep.StrDis + nextDep.StrDis) / 2;
                        depInsert.TraceDis = (originalDep.TraceDis + nextDep.TraceDis) / 2;
                        depInsert.TraceAzi = originalDep.TraceAzi;
                        double newSounding, oldSounding;
                        if (highFrequency)
                        {
                            CoordinatesConverter.BackCorrectDepth(p.Y, this.Dep.Eatwater, out newSounding);
                            oldSounding = originalDep.Depth1;
                        }
                        else
                        {
                            newSounding = originalDep.Depth;
                            CoordinatesConverter.BackCorrectDepth(p.Y, this.Dep.Eatwater, out oldSounding);
                        } 
                        depInsert.Depth = double.Parse(newSounding.ToString("0.00"));
                        depInsert.Depth1 = double.Parse(oldSounding.ToString("0.00"));
                        newDepFile.Deps.Add(depInsert);
                        // Stored so that an inserted dot following this one can use it as its
                        // previous point.
                        tmpDeps[p.ID] = depInsert;
                        // The second increment moves m past this dot's next-point entry to the
                        // next pair. The increment of n keeps k - n aligned for the dots that
                        // follow.
                        m++;
                        n++;
                        break;
                    }
                }
            }
            return newDepFile;
        }

        //重要函数 计算插值点的经纬度
        private double[] GetInsertPointLocation(double lat1, double lng1, double h1, double lat2, double lng2, double h2,
            double t, double speed)
        {
            // Works in projected plane coordinates: the share of the two-point distance covered at
            // the given speed and time places the new point on the straight line between them. For
            // example, 10 m apart, 2 s at 1.5 m/s gives 3 m, so 0.3 of the way.
            double[] l = new double[2];
            double xResult = 0;
            double yResult = 0;
            double hResult = 0;
            double x1 = 0;
            double y1 = 0;
            double z1 = 0;
            double x2 = 0;
            double y2 = 0;
            double z2 = 0;
            double latResult = 0;
            double lngResult = 0;
            double hOut = 0;
            CoordinatesConverter.ConvertToProjectCoordinate(lat1, lng1, h1, ref x1, ref y1, ref z1);
            CoordinatesConverter.ConvertToProjectCoordinate(lat2, lng2, h2, ref x2, ref y2, ref z2);
            //两点距离m
            double dis = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            //插值点末尾距离m
            float dt = (float)(t * speed);
            //取两点之间的一个百分比位置
            // Neighbours recorded at the same fix (no distance) put the point at that fix.
            float insertValue = dis == 0 ? 0 : dt / (float)dis;
            // The share is not limited to 0–1, so travelling farther than the gap places the point
            // beyond the second fix.
            xResult = x1 + insertValue * (x2 - x1);
            yResult = y1 + insertValue * (y2 - y1);
            // Height 0 is passed and the returned height is dropped. Save sets the record's Height
            // itself.
            CoordinatesConverter.ConvertToGeodetic(xResult, yResult, hResult, ref latResult, ref lngResult, ref hOut);
            l[0] = latResult;
            l[1] = lngResult;
            return l;
        }

        /// <summary>
        /// 回到可读取数据的状态
        /// </summary>
        public void Reset()
        {
            // Returns the object to its state before Load. hasEdited, movePointIndex,
            // selectionRawIndex and the Htt result list are not cleared here.
            _dep = null;
            points.Points = null;
            points.Length = 0;
            rawPoints.Points = null;
            rawPoints.Length = 0;
            httYesIndexEqualdistance.Clear();
            httIndexSample.Clear();
            httIndexNoSample.Clear();
            manualSampleIdString.Clear();
            manualSamplePointDT.Clear();
            selectionIndex.Clear();
            _httYes = null;
            _httNo = null;
            _endTime = DateTime.MinValue;
            _startTime = DateTime.MaxValue;
            _depDotList = null;
            _rawDepDotList = null;
            _rawDepTempList = null;
        }

        /// <summary>
        /// 准备可以开始绘图的参数
        /// </summary>
        public void Init(Rectangle region, int grid) //准备绘图前的初始化 主要是网格布局
        {
            //换算每像素所代表的水深值
            _pixelPerMeter = region.Height / Common.TicksTable[tableIndex] / grid;
            // Together with the line above, the major cells fill the region height. For example,
            // 500 px, 1 m per cell and 5 cells give 100 px per metre.
            rec = region;
            gridNum = grid;
        }

        /// <summary>
        /// 画出不变的底图
        /// </summary>
        /// <param name="dc">像素画布</param>
        public void DrawBasePicture(Graphics dc) //画底层网格以及网格描述
        {
            // The pixel height of one major cell, which equals the region height divided by the
            // cell count. Each major cell is split into five dotted minor steps.
            float moveNumber = (float)(Common.TicksTable[tableIndex] * _pixelPerMeter);
            float moveNumberLittle = moveNumber / 5;
            float tmpTickHeightTop = rec.Top;
            // The font is created and disposed within each call.
            Font ft = new Font("微软雅黑", 9);
            //绘画网格 0.5m
            for (int i = 0; i < gridNum; i++)
            {
                //大格最小坐标和 最大坐标
                if (i == 0)
                {
                    // The top label is drawn at the line itself. The labels below are raised 6 px
                    // to sit centred on their lines.
                    dc.DrawLine(deepGridLinePen, rec.Left, (int)tmpTickHeightTop, rec.Right, (int)tmpTickHeightTop);
                    // Labels count down from _topTick one cell at a time. For example, _topTick 2
                    // and 1 m cells give 2, 3, 4, 5, 6.
                    string str = UnitConvert.UnitLengthConvert(_topTick + i * Common.TicksTable[tableIndex], GARVIVEX.HydroNav.Common.Unit.UnitFormat.FORMAT_0, 1, false);
                    dc.DrawString(str, ft, deepTickLabelBrush, new PointF(0, (int)tmpTickHeightTop));
                }
                else
                {
                    dc.DrawLine(deepGridLinePen, rec.Left, (int)tmpTickHeightTop, rec.Right, (int)tmpTickHeightTop);
                    string str = UnitConvert.UnitLengthConvert(_topTick + i * Common.TicksTable[tableIndex], GARVIVEX.HydroNav.Common.Unit.UnitFormat.FORMAT_0, 1, false);
                    dc.DrawString(str, ft, deepTickLabelBrush, new PointF(0, (int)tmpTickHeightTop - 6));
                }
                //绘画最后一条网格线
                if (i == gridNum - 1)
                {
                    // On the last cell the bottom line is drawn too. Its label is raised 15 px so
                    // it stays inside the region.
                    dc.DrawLine(deepGridLinePen, (float)rec.Left, (int)tmpTickHeightTop + moveNumber, (float)rec.Right, (int)tmpTickHeightTop + moveNumber);
                    string str = UnitConvert.UnitLengthConvert(_topTick + (i + 1) * Common.TicksTable[tableIndex], GARVIVEX.HydroNav.Common.Unit.UnitFormat.FORMAT_0, 1, false);
                    dc.DrawString(str, ft, deepTickLabelBrush, new PointF(0, tmpTickHeightTop + moveNumber - 15f));
                }
                //小格虚线
                for (int j = 0; j < 4; j++)
                {
                    // Four dotted lines split the cell into fifths. The extra step after the loop
                    // moves to the next major line.
                    tmpTickHeightTop += moveNumberLittle;
                    dc.DrawLine(deepTickDottedLinePen, rec.Left, (int)tmpTickHeightTop, rec.Right, (int)tmpTickHeightTop);
                }
                tmpTickHeightTop += moveNumberLittle;
            }

            ft.Dispose();
        }

        /// <summary>
        /// 计算出线段拐点的坐标 主函数
        /// </summary>
        /// <param name="frameStartTime">当前帧的起始时间</param>
        /// <param name="timePerPixel">每像素代表的毫秒数</param>
        public void ParseData(double frameStartTime, double timePerPixel, Point location, int flag)
        {
            //搜索开始的点从上一帧开始寻找 到下一帧结束循环 不要遍历整个数组
            int startIndex = Common.BinarySearch(_depDotList, 0, _depDotList.Count, frameStartTime);
            // Rebuilds the screen buffers for one frame. X maps as (X - frameStartTime) /
            // timePerPixel + rec.Left, and depth as rec.Top + (Y - _topTick) * _pixelPerMeter. For
            // example, X 12, start 10, 0.05 per pixel gives Left + 40; depth 3.5, top 2, 100 px/m
            // gives Top + 150.
            points.Length = 0;
            rawPoints.Length = 0;
            // Inserted dots can make the list longer than the buffer built at Load, so the buffer
            // is replaced.
            if (points.Points.Length < _depDotList.Count)
            {
                points = new PointFBuffer(_depDotList.Count);
            }
            double dx;
            double dy;
            for (int i = startIndex; i < _depDotList.Count; i++)
            {
                dx = (_depDotList[i].X - frameStartTime) / timePerPixel + rec.Left;
                dy = rec.Top + (_depDotList[i].Y - _topTick) * _pixelPerMeter;
                points.Points[points.Length].X = (float)dx;
                points.Points[points.Length].Y = (float)dy;
                points.Points[points.Length].ID = _depDotList[i].ID;
                points.Points[points.Length].DT = _depDotList[i].DT;
                points.Points[points.Length].Index = i;
                points.Points[points.Length].State = _depDotList[i].State;
                points.Length++;
                // The first dot past the right edge is still stored, so the line runs up to the
                // border.
                if (dx > rec.Right)
                    break;
            }

            // Selected dots are projected again from their list index, so the highlight follows
            // scrolling and zooming.
            for (int y = 0; y < selectionIndex.Count; y++)//此处点用于修改过滤后的点位坐标
            {
                IndexPointF ip = selectionIndex[y];
                dx = (_depDotList[selectionIndex[y].Index].X - frameStartTime) / timePerPixel + rec.Left;
                dy = rec.Top + (_depDotList[selectionIndex[y].Index].Y - _topTick) * _pixelPerMeter;
                ip.X = (float)dx;
                ip.Y = (float)dy;
                selectionIndex[y] = ip;
            }

            // With flag 0, every dot within 5 px horizontally of the mouse takes the mouse depth,
            // both on screen and in _depDotList.
            if (flag == 0)//修改水深点
            {
                float heightMark = location.Y;
                for (int i = 0; i < points.Length; i++)
                {
                    if (Math.Abs(location.X - points.Points[i].X) <= 5)
                    {
                        points.Points[i].Y = heightMark;
                    }
                }
                // This scan goes to the end of the list with no right-edge stop. Replacing entries
                // in place keeps the order of the dots.
                for (int kk = startIndex; kk < _depDotList.Count; kk++)//保证修改点的序列先后不变
                {
                    double xPre = (_depDotList[kk].X - frameStartTime) / timePerPixel + rec.Left;
                    if (Math.Abs(location.X - xPre) <= 5)
                    {
                        // The inverse of the depth mapping: for example, mouse Y 250, Top 50 and
                        // 100 px/m give 2 m below _topTick.
                        _depDotList[kk] = new Point2D(_depDotList[kk].DT,
                           _depDotList[kk].ID,
                           _depDotList[kk].X,
                           (location.Y - rec.Top) * (float)1 / _pixelPerMeter + _topTick,
                            _depDotList[kk].State,
                            _depDotList[kk].Speed,
                            _depDotList[kk].Azi,
                            _depDotList[kk].FlowVelocity,
                            _depDotList[kk].FlowDirection,
                            _depDotList[kk].LineDistance,
                            _depDotList[kk].TrackDistance,
                            _depDotList[kk].TrackDirection,
                            _depDotList[kk].A,
                            _depDotList[kk].B,
                            _depDotList[kk].C,
                            _depDotList[kk].D);
                        if (!movePointIndex.Contains(kk))
                        {
                            movePointIndex.Add(kk);
                        }
                    }
                }
            }

            #region 原始测深点

            // The raw buffer starts from the index found in the processed list, with the same
            // right-edge stop.
            if (_rawDepDotList != null)
            {
                rawPoints = new PointFBuffer(_rawDepDotList.Count);
                for (int i = startIndex; i < _rawDepDotList.Count; i++)
                {
                    dx = (_rawDepDotList[i].X - frameStartTime) / timePerPixel + rec.Left;
                    dy = rec.Top + (_rawDepDotList[i].Y - _topTick) * _pixelPerMeter;
                    rawPoints.Points[rawPoints.Length].X = (float)dx;
                    rawPoints.Points[rawPoints.Length].Y = (float)dy;
                    rawPoints.Points[rawPoints.Length].ID = _rawDepDotList[i].ID;
                    rawPoints.Points[rawPoints.Length].DT = _rawDepDotList[i].DT;
                    rawPoints.Points[rawPoints.Length].Index = i;
                    rawPoints.Points[rawPoints.Length].State = _rawDepDotList[i].State;
                    rawPoints.Length++;
                    if (dx > rec.Right)
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        /// 线段的显示
        /// </summary>
        /// <param name="dc">像素画布</param>
        public void DrawLine(Graphics dc)
        {
            #region 原始测深点
            // Raw segments are drawn first, so the processed line is painted over them.
            if (rawPoints.Length > 0)
            {
                for (int i = 0; i < rawPoints.Length - 1; i++)//原始采集线
                {
                    dc.DrawLine(rawPen, rawPoints.Points[i].X, rawPoints.Points[i].Y, rawPoints.Points[i + 1].X, rawPoints.Points[i + 1].Y);
                }
            }
            #endregion
            // Segments join neighbouring buffer entries, so a single entry draws nothing.
            if (points.Length > 0)
            {
                for (int i = 0; i < points.Length - 1; i++)
                {
                    dc.DrawLine(deepLinePen, points.Points[i].X, points.Points[i].Y, points.Points[i + 1].X, points.Points[i + 1].Y);
                }
            }
        }

        /// <summary>
        /// 绘制采集的每1s测点
        /// </summary>
        /// <param name="dc">像素画布</param>
        public void DrawPoint(Graphics dc)
        {
            #region 原始测深点
            // The shared point brush is recoloured for each dot. After this method it is left in
            // fixStateColor, whatever it was set to before.
            for (int i = 0; i < rawPoints.Length; i++)
            {
                pointBrush.Color = rawPointLineColor;
                dc.FillEllipse(pointBrush, rawPoints.Points[i].X - 3, rawPoints.Points[i].Y - 3, 6, 6);
            }
            #endregion
            for (int i = 0; i < points.Length; i++)
            {
                pointBrush.Color = fixStateColor;
                dc.FillEllipse(pointBrush, points.Points[i].X - 3, points.Points[i].Y - 3, 6, 6);
            }
        }

        /// <summary>
        /// 绘制等距采样线
        /// </summary>
        /// <param name="dc">像素画布</param>
        public void DrawEqualDistanceLine(Graphics dc)
        {
            // Lines appear only once DeepSample has run, and only at dots in the current buffer.
            if (_httYes == null) return;
            for (int i = 0; i < points.Length; i++)
            {
                IndexPointF dataPoint = points.Points[i];
                if (httYesIndexEqualdistance.Contains(dataPoint.Index))
                {
                    // The line runs from y = 0, not from rec.Top, down to the bottom of the
                    // region.
                    dc.DrawLine(equalDistanceLinePen, dataPoint.X, 0, dataPoint.X, rec.Bottom);
                }
            }
        }

        /// <summary>
        /// 自动绘制特征点采样线
        /// </summary>
        /// <param name="dc">像素画布</param>
        public void DrawSampleLine(Graphics dc)
        {
            if (_httYes == null) return;
            for (int i = 0; i < points.Length; i++)
            {
                IndexPointF dataPoint = points.Points[i];
                if (httIndexSample.Contains(dataPoint.Index))
                {
                    dc.DrawLine(lineSamplePen, dataPoint.X, 0, dataPoint.X, rec.Bottom);
                }
            }
        }

        /// <summary>
        /// 绘制特征点采样线
        /// </summary>
        /// <param name="dc">像素画布</param>
        public void DrawManualSampleLine(Graphics dc)
        {
            // A manual line needs both an unsampled index and an ID in the manual list. There is
            // no check that sampling has run.
            for (int i = 0; i < points.Length; i++)
            {
                IndexPointF dataPoint = points.Points[i];
                if (httIndexNoSample.Contains(dataPoint.Index) && manualSampleIdString.Contains(dataPoint.ID))
                {
                    dc.DrawLine(manualPen, dataPoint.X, 0, dataPoint.X, rec.Bottom);
                }
            }
        }

        /// <summary>
        /// 绘制选择的点的变色显示
        /// </summary>
        /// <param name="dc">像素画布</param>
        public void DrawSelection(Graphics dc)
        {
            // Positions come from the last ParseData, DragSelection or selection call.
            foreach (var selectpoint in selectionIndex)
            {
                dc.FillEllipse(selectPointBrush, selectpoint.X - 3, selectpoint.Y - 3, 6, 6);//选择的水深点为橙色
            }
        }

        /// <summary>
        /// 绘制屏幕坐标信息框
        /// </summary>
        /// <param name="dc">像素画布</param>
        /// <param name="point">鼠标所在的位置</param>
        /// <param name="threshold">搜索精确度</param>
        /// <returns>返回绘出信息框的位置</returns>
        public Rectangle DrawCoor(Graphics dc, Point point, double threshold)
        {
            // On a hit the text shows the dot ID, its depth and its time to hundredths of a
            // second, 25 px above the mouse.
            if (SearchPoint(point, threshold, out dataPoint))
            {
                point.Y -= 25;
                String coorString = String.Format("{0}\r\n{1}\r\n{2}", _depDotList[dataPoint.Index].ID,
                    UnitConvert.UnitLengthConvert( _depDotList[dataPoint.Index].Y, GARVIVEX.HydroNav.Common.Unit.UnitFormat.FORMAT_0, 2, true), (_startTime + TimeSpan.FromSeconds(_depDotList[dataPoint.Index].X)).ToString("HH:mm:ss.ff"));
                Font ft = new Font("微软雅黑", 9.5f, FontStyle.Bold);
                SizeF coorSize = dc.MeasureString(coorString, ft);
                // Within 25 dots of the end of the list, the text moves 80 px to the left so it
                // stays on screen.
                if (_depDotList.Count - dataPoint.Index <= 25)
                {
                    dc.DrawString(coorString, ft, Brushes.Black, point.X - 80, point.Y - 32);//信息框接近右边时信息框反弹
                }
                else
                {
                    dc.DrawString(coorString, ft, Brushes.Black, point.X, point.Y - 32);
                }
                // The rectangle returned starts at the raised mouse point and does not include the
                // 32 px or 80 px text offsets.
                return new Rectangle(point.X, point.Y, (int)coorSize.Width, (int)coorSize.Height);
            }
            return new Rectangle();
        }

        /// <summary>
        /// 从point中返回选择的points 使用二分查找搜索数据较为的区域然后在搜索较小的区域
        /// </summary>
        /// <param name="region">所选择的区域</param>
        /// <param name="selection">返回选择的区域所设计的所有点</param>
        public void SetSelection(Rectangle region, List<Point2D> selection)
        {
            // Adds the ground position of each dot inside the rectangle to the caller's list
            // without clearing it first. The highlight list is rebuilt from scratch.
            HasBuffer = true;
            selectionIndex.Clear();
            int start = Common.BinarySearch(points.Points, 0, points.Length, region.Left);
            int end = Common.BinarySearch(points.Points, 0, points.Length, region.Right);
            double ttmplat = 0, tmplng = 0, xResult = 0, yResult = 0, hResult = 0;
            try
            {
                // The scan starts one entry after the index found for the left edge and includes
                // the one found for the right edge. Each dot must also lie between the top and
                // bottom.
                for (int i = start + 1; i <= end; i++)
                {
                    if (points.Points[i].Y >= region.Top && points.Points[i].Y <= region.Bottom)
                    {
                        // The original record is the last one at or before the dot's time, since
                        // after inserts or deletes the dot's index no longer lines up with
                        // _dep.Deps; an inserted dot takes the record before it. Any exception ends
                        // the selection early with a partial result.
                        DepFile.Dep point = _dep.Deps.FindLast(d => d.DateTime <= points.Points[i].DT);
                    double latitude; double longitude; //底部改正后的经纬度
                    // South latitudes and west longitudes become negative before projection.
                    if (point.LatHem == "S")
                    {
                        latitude = (-1) * point.Latitude;
                    }
                    else
                    {
                        latitude = point.Latitude;
                    }
                    if (point.LonHem == "W")
                    {
                        longitude = (-1) * point.Longitude;
                    }
                    else
                    {
                        longitude = point.Longitude;
                    }
                        CoordinatesConverter.ConvertToProjectCoordinate(latitude, longitude, point.Height, ref ttmplat, ref tmplng, ref hResult);
                        // Moves the projected antenna position to the transducer using heading,
                        // the antenna offsets and the fixed errors. Only x and y are kept.
                        CoordinatesConverter.CorrectCoordinate(ttmplat, tmplng, hResult, point.Azimuth, _dep.AntennaToBottom,
                             _dep.Antenna_x, _dep.Antenna_y, _dep.Antenna_h, _dep.FixedError_x, _dep.FixedError_y, _dep.FixedError_h,
                             out xResult, out yResult, out hResult);
                        selection.Add(new Point2D(xResult, yResult));
                        selectionIndex.Add(points.Points[i]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通过点击的鼠标返回选择的水深点
        /// </summary>
        /// <param name="point">鼠标点击的位置</param>
        /// <param name="selection">搜索点的结果</param>
        public void SetSelection(IndexPointF point, ref List<Point2D> selection)
        {
            // A click selects one dot. The caller's list and both selection lists are emptied
            // first.
            HasBuffer = true;
            selection.Clear();
            selectionIndex.Clear();
            selectionRawIndex.Clear();
            double xResult = 0, tmplat = 0, tmplng = 0, yResult = 0, hResult = 0;
            try
            {
                // With no record at or before the dot's time, the null record throws on first use.
                // The exception is caught and the lists stay empty.
                DepFile.Dep p = _dep.Deps.FindLast(d => d.DateTime <= point.DT);
                    double latitude; double longitude; //底部改正后的经纬度
                    if (p.LatHem == "S")
                    {
                        latitude = (-1) * p.Latitude;
                    }
                    else
                    {
                        latitude = p.Latitude;
                    }
                    if (p.LonHem == "W")
                    {
                        longitude = (-1) * p.Longitude;
                    }
                    else
                    {
                        longitude = p.Longitude;
                    }
                    CoordinatesConverter.ConvertToProjectCoordinate(latitude, longitude, p.Height, ref xResult, 
                        ref tmplat, ref tmplng);
                    CoordinatesConverter.CorrectCoordinate(xResult, tmplat, tmplng, p.Azimuth, _dep.AntennaToBottom,
                       _dep.Antenna_x, _dep.Antenna_y, _dep.Antenna_h, _dep.FixedError_x, _dep.FixedError_y, _dep.FixedError_h,
                       out xResult, out yResult, out hResult);
                    selection.Add(new Point2D(xResult, yResult));
                    selectionIndex.Add(point);
                    selectionRawIndex.Add(point);

            }
            catch
            {

            }
        }

        /// <summary>
        /// 拖动的时候把 selectionIndex[0]替换成当前的鼠标位置
        /// </summary>
        /// <param name="location">鼠标到达的位置</param>
        public void DragSelection(Point location)
        {
            // Only a single selected dot can be dragged, and only vertically.
            if (selectionIndex.Count != 1) return;
            // The edit flags are set even when the mouse is more than 5 px to the side and nothing
            // moves.
            hasEdited = true;
            HasBuffer = true;

            IndexPointF p = selectionIndex[0];
            // Measured from the dot's last screen Y. That Y is updated below, so successive drag
            // events add up correctly.
            float dy = location.Y - p.Y;
            if (Math.Abs(location.X - p.X) <= 5)
            {
                selectionIndex[0] = new IndexPointF(p.ID, p.DT, p.Index, p.X, location.Y);
                // The depth changes by the pixel move divided by the scale. For example, 30 px at
                // 100 px/m makes the dot 0.3 m deeper.
                _depDotList[p.Index] = new Point2D(_depDotList[p.Index].DT,
                    _depDotList[p.Index].ID,
                    _depDotList[p.Index].X,
                    _depDotList[p.Index].Y + dy / _pixelPerMeter, _depDotList[p.Index].State,
                    _depDotList[p.Index].Speed,
                    _depDotList[p.Index].Azi,
                    _depDotList[p.Index].FlowVelocity,
                    _depDotList[p.Index].FlowDirection,
                    _depDotList[p.Index].LineDistance,
                    _depDotList[p.Index].TrackDistance,
                    _depDotList[p.Index].TrackDirection,
                    _depDotList[p.Index].A,
                    _depDotList[p.Index].B,
                    _depDotList[p.Index].C,
                    _depDotList[p.Index].D);

            }
        }

        /// <summary>
        /// 删除选定的水深点
        /// </summary>
        public void DeleteSelection()
        {
            List<Point2D> deps = new List<Point2D>();
            // The rectangle overload adds dots in screen order, which is ascending index. Walking
            // backwards removes the higher indices first, so the lower ones still point at the
            // same dots.
            for (int i = selectionIndex.Count - 1; i >= 0; i--)
            {
                int index = selectionIndex[i].Index;
                Point2D pointTemp = _depDotList[index];
                deps.Add(pointTemp);//记录操作过程
                _depDotList.RemoveAt(index);
                _rawDepTempList.RemoveAt(index);
                hasEdited = true;
                HasBuffer = true;
            }
            if (deps.Count > 0)
            {
                // One history entry covers the whole batch. An empty selection records nothing.
                SampleDrawHistory.Insert(new SampleDrawHistoryData("Delete", "Point", DateTime.Now, deps));
            }
            selectionIndex.Clear();
        }

        /// <summary>
        /// 删除采样线
        /// </summary>
        /// <param name="id">选中采样线的id</param>
        /// <param name="selectedLineTime">选中采样线的datatime</param>
        public void DeleteManualLine(string id, DateTime selectedLineTime)
        {
            HasBuffer = true;
            // The removal and the history entry happen even when no file is loaded. Only the
            // sample data update below needs _dep.
            manualSampleIdString.Remove(id);
            SampleDrawHistory.Insert(new SampleDrawHistoryData("Delete", "CharacteristicLine", selectedLineTime, id));
            if (null == _dep) return;
            _dep.DeleteHttCharacteristic(_httYes, id);
        }

        /// <summary>
        /// 抽稀函数
        /// </summary>
        /// <param name="dp">包含所有数据信息的类</param>
        /// <param name="distance">等距采样设定值</param>
        public void DeepSample(DepFile dp, TidFile tid, double distance, int typeIndex)
        {
            // Each call rebuilds the sampling result from scratch and appends the new _httYes to
            // httResult, so httResult grows by one list per call.
            HasBuffer = true;
            httYesIndexEqualdistance.Clear();
            httIndexSample.Clear();
            httIndexNoSample.Clear();
            _httYes = new List<Htt>();
            _httNo = new List<Htt>();
            _dep.ConvertHtt(dp, _httYes, _httNo, distance, typeIndex, this.httYesIndexEqualdistance, this.httIndexSample, this.httIndexNoSample, tid);
            httResult.Add(_httYes);
        }

        /// <summary>
        /// 人工采样
        /// </summary>
        /// <param name="dp"></param>
        public void DeepManualSample(DepFile dp)
        {
            if (null == _dep) return;
            HasBuffer = true;
            // Works on the lists made by DeepSample, adding the manual IDs and times to the sample
            // results.
            _dep.ConvertHttCharacteristic(_httYes, _httNo, manualSampleIdString, manualSamplePointDT);
        }

        /// <summary>
        /// 根据坐标搜索点 采用二分法 
        /// </summary>
        /// <param name="point">搜寻的位置</param>
        /// <param name="threshold">搜寻精度</param>
        /// <param name="dataPoint">带序号的索引</param>
        /// <returns></returns>
        public bool SearchPoint(Point point, double threshold, out IndexPointF dataPoint) //从数据点中搜索鼠标位置最近的门限
        {
            //需要返回索引值
            double distance = threshold * threshold * 2;
            // The starting limit is twice threshold squared, the squared diagonal of a
            // threshold-sized square. For example, threshold 5 gives 50, which is about 7.07 px.
            dataPoint = new IndexPointF();
            int resultIndex = -1;
            double sqrt;
            //二分搜寻
            int index = Common.BinarySearch(points.Points, 0, points.Length, point.X);
            // Only the entry found by the binary search and its two neighbours are tested. The
            // nearest of them within the limit wins.
            for (int i = index - 1; i <= index + 1; i++)
            {
                if (i < points.Length && i >= 0)
                {
                    //勾股定理
                    sqrt = (point.X - points.Points[i].X) * (point.X - points.Points[i].X) + (point.Y - points.Points[i].Y) * (point.Y - points.Points[i].Y);
                    if (sqrt < distance)
                    {
                        distance = sqrt;
                        resultIndex = points.Points[i].Index;
                        dataPoint = points.Points[i];
                    }
                }
            }
            if (resultIndex == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 搜索特征点采样线 特征点采样线与手动采样线格式一致
        /// </summary>
        /// <param name="point">鼠标所在的点</param>
        /// <param name="selectPoint">是特征点的dep文件 实际上返回的就是要删除的点</param>
        /// <returns>是否搜到合适的线</returns>
        public bool SearchLine(Point point, ref string selectPoint, ref DateTime selectPointDT)
        {
            //二分搜寻虚线位置
            int index = Common.BinarySearch(points.Points, 0, points.Length, point.X);
            // Seven entries around the mouse are tested, by horizontal distance only. The first
            // one within 8 px that carries a manual line is returned, not the nearest.
            for (int i = index - 3; i <= index + 3; i++)
            {
                if (i < points.Length && i >= 0)
                {
                    double distance = Math.Abs(point.X - points.Points[i].X);
                    string tmpId = points.Points[i].ID;
                    //虚线存在并且虚线是手动采样点的虚线
                    // 第一个值是dep文件的ID 第二个是datatime
                    if (distance < 8 && manualSampleIdString.Contains(tmpId))
                    {
                        selectPoint = points.Points[i].ID;
                        selectPointDT = points.Points[i].DT;
                        return true;
                    }
                }
            }
            // On a miss the ref arguments keep the values they came in with.
            return false;
        }

        /// <summary>
        /// 通过鼠标的屏幕坐标计算大约的时间和水深
        /// </summary>
        /// <param name="point"></param>
        public void GetTimeAndDepthByMouseLocation(int insertPointNo, Point point, double timePerPixel, double frameStartTime)
        {
            try
            {
                // The inverse of ParseData's time mapping, giving seconds since _startTime.
                double xR = ((point.X - rec.Left) * timePerPixel + frameStartTime);
                // The time of day is kept down to hundredths of a second, on the date of the
                // clicked time.
                DateTime clicked = _startTime.AddSeconds(xR);
                DateTime datetime = clicked.Date + DateTime.Parse(clicked.ToString("HH:mm:ss.ff")).TimeOfDay;
                // The inverse of the depth mapping: for example, 150 px below Top at 100 px/m with
                // _topTick 2 gives 3.5 m.
                double yR = (point.Y - rec.Top) / _pixelPerMeter + _topTick;
                int index = _depDotList.Count;
                // The new point goes before the first dot later than the mouse time. If no dot is
                // later, it is appended at the end. It copies the motion fields from the dot
                // before it.
                for (int i = 0; i < _depDotList.Count; i++)
                {
                    if (_depDotList[i].X > xR)
                    {
                        index = i;
                        break;
                    }
                }
                // An insert before the first dot copies from dot 0. With an empty list this read
                // throws, the exception is caught, and nothing is inserted.
                int temp = 0;
                if (index > 0)
                {
                    temp = index - 1;
                }
                Point2D p = _depDotList[temp];
                // The ID is "np" plus six digits, for example 7 gives "np000007". Save relies on
                // that prefix to recognise inserted dots. X keeps the exact mouse time, while the
                // time of day is cut to hundredths.
                Point2D tmpPoint = new Point2D(datetime, "np" + insertPointNo.ToString("000000"), xR, yR, p.State, p.Speed, p.Azi,
                    p.FlowVelocity, p.FlowDirection, p.LineDistance, p.TrackDistance, p.TrackDirection,
                    p.A, p.B, p.C, p.D);
                // Both lists take the dot at the same index so they stay aligned.
                _depDotList.Insert(index, tmpPoint);
                _rawDepTempList.Insert(index, tmpPoint);
                hasEdited = true;
                HasBuffer = true;
            }
            catch
            {

            }
        }

        private int substringId(string id)
        {
            int num = 0;
            int tempnum = 0;
            // Reads the six characters after a two-letter prefix, so "gj000005" gives 5. Text that
            // is not a number gives 0. An ID shorter than eight characters makes Substring throw.
            if (int.TryParse(id.Substring(2, 6), out tempnum))
            {
                num = tempnum;
            }
            return num;
        }

        # endregion

        # region Pen


        /// <summary>
        /// 绘制水深数据
        /// </summary>
        Pen deepGridLinePen;
        /// <summary>
        /// All pens and brushes are built in the constructor from the colour fields. DrawPoint
        /// recolours pointBrush while it draws.
        /// </summary>
        SolidBrush deepTickLabelBrush;
        Pen deepTickDottedLinePen;
        Pen deepLinePen;
        SolidBrush pointBrush;
        SolidBrush selectPointBrush;
        Pen lineSamplePen;
        Pen equalDistanceLinePen;
        Pen manualPen;
        Pen rawPen;

        SolidBrush clearBrush;

        # endregion


    }
}
