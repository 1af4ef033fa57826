/*
 * Keeps a tide-height series as points whose X is seconds after the first sample and whose Y is a
 * height, and draws it into a chart rectangle with GDI+. A Load overload fills the working list
 * either from a tide file or from positioning records whose corrected height becomes the tide
 * value. Init then fixes the vertical scale, ParseData maps the visible time window into a
 * screen-space buffer, and DrawBasePicture, DrawLine, DrawPoint and DrawCoor paint from that
 * buffer. The buffer is sized to the list length at load or insert time, so ParseData must run
 * after Load and Init and before any drawing. Points whose state is not 4 can either be removed
 * from the working list or, when the deep-sample insert flag is set, shown from a copy where they
 * take a neighbouring height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using UnitFormat = GARVIVEX.HydroNav.Common.Unit.UnitFormat;

namespace GARVIVEX.HydroNav.Control
{
    public class TidFileUtil
    {
        /// <summary>
        /// Buffered points of the current frame whose state is not 4; ParseData refills it and
        /// deleteTidPoints removes these points from the working list.
        /// </summary>
        private List<IndexPointF> selectionIndex;
        private TidFile _tid;
        /// <summary>
        /// Start and end begin at the opposite extremes so that the first comparison in Load always
        /// takes the data's own first and last times.
        /// </summary>
        private DateTime _endTime = DateTime.MinValue;
        private DateTime _startTime = DateTime.MaxValue;
        /// <summary>
        /// 存储符合条件的点
        /// </summary>
        private PointFBuffer points;
        /// <summary>
        /// Lowest and highest heights found by the last Load.
        /// </summary>
        private double _bottomWave;
        private double _topWave = 4;
        /// <summary>
        /// Screen pixels per unit of height, set by Init and used both for the grid spacing and for
        /// mapping point heights to screen Y.
        /// </summary>
        private double _pixelPerMeter;
        /// <summary>
        /// Height value of the bottom grid line; ParseData subtracts it before scaling, so a point
        /// at this height lands on rec.Bottom.
        /// </summary>
        private float _bottomTick;
        private int gridNum;
        private Rectangle rec;
        private Color aboveGridColor = Color.Yellow;
        private Color aboveLabelColor = Color.Yellow;
        private Color waveLineColor = Color.DeepSkyBlue;
        private Color pointColor = Color.OrangeRed;
        private Color singleStateColor = Color.Red;
        private Color fixStateColor = Color.LawnGreen;
        private Color floatStateColor = Color.Yellow;
        private IndexPointF dataPoint;
        /// <summary>
        /// Working series that ParseData, insertion and deletion act on.
        /// </summary>
        private List<Point2D> tidDotList;
        /// <summary>
        /// Copy of the series taken at load time; rebackList rewrites it in place.
        /// </summary>
        private List<Point2D> tidDotListOther;
        /// <summary>
        /// List that ParseData and DrawCoor last chose as their source, so indices stored in the
        /// buffer refer to it.
        /// </summary>
        private List<Point2D> tidDotListTemp;
        private Color lineColor = Color.Gray;
        private Pen waveGridLinePen;
        private SolidBrush waveTickLabelBrush;
        private Pen waveTickDottedLinePen;
        private Pen waveLinePen;
        private Pen linePen;
        private SolidBrush pointBrush;
        private SolidBrush clearBrush;
        /// <summary>
        /// Index into Common.TicksTable choosing the height step of one grid band.
        /// </summary>
        private int tableIndex = 6;

        public TidFileUtil()
        {
            waveGridLinePen = new Pen(aboveGridColor);
            waveTickLabelBrush = new SolidBrush(aboveLabelColor);
            waveTickDottedLinePen = new Pen(aboveLabelColor);
            waveTickDottedLinePen.DashStyle = DashStyle.Custom;
            waveTickDottedLinePen.DashPattern = new float[] { 2, 3 };
            waveLinePen = new Pen(waveLineColor, 2.5f);
            linePen = new Pen(lineColor, 2.5f);
            pointBrush = new SolidBrush(pointColor);
            clearBrush = new SolidBrush(Color.Transparent);
        }

        public TidFile Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(false)]
        public bool Existed
        {
            // True once a Load has built the working list; Reset sets it back to false.
            get { return tidDotList != null; }
        }

        /// <summary>
        /// cod按下选中某一数据点
        /// </summary>
        public IndexPointF DataPoint
        {
            get
            {
                // The point DrawCoor last found nearest to the cursor.
                return dataPoint;
            }
            set
            {
                dataPoint = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(false)]
        public List<Point2D> TidDotListTemp
        {
            get { return tidDotListTemp; }
            set { tidDotListTemp = value; }
        }

        public System.DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public System.DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public float BottomTick
        {
            get { return _bottomTick; }
            set { _bottomTick = value; }
        }

        public int TableIndex
        {
            get { return tableIndex; }
            set { tableIndex = value; }
        }
        /// <summary>
        /// 解析DEP数据成tid格式并加载，目前只更换潮位
        /// </summary>
        /// <param name="dep"></param>
        /// <param name="tidDotListTmp"></param>
        /// <param name="depTid"></param>
        public void Load(DepFile dep, out List<Point2D> tidDotListTmp,out TidFile depTid)
        {
            // Attitude and antenna values here are only local zeros; the height range below is
            // seeded from antenna_Height, so the range always includes 0.
            double heading = 0, pitch = 0, roll = 0, antenna_X = 0, antenna_Y = 0, antenna_Height = 0;
            
            Reset();
            List<Htt> httList = new List<Htt>();
            depTid = new TidFile();
            // The positioning records are first turned into Htt entries and then into the tide
            // list, which supplies the start and end times; because Reset ran just before, the
            // first and last entries always win the comparisons.
            dep.ConvertHtt(httList);      
            Htt.ConvertTid(httList, depTid);
            List<TidFile.Tid> tidList = depTid.DepTids;
            _startTime = (_startTime > tidList[0].DateTime) ? tidList[0].DateTime : _startTime;
            _endTime = (_endTime < tidList[tidList.Count - 1].DateTime) ? tidList[tidList.Count - 1].DateTime : _endTime;
            tidDotList = new List<Point2D>();
            _bottomWave = _topWave = antenna_Height;
            double North = 0, East = 0, Height = 0, dx = 0, dy = 0, dheight = 0;
            foreach (DepFile.Dep fd in dep.Deps)
            {
                // Southern latitudes and western longitudes become negative before projection.
                if (fd.LatHem == "S")
                { North = fd.Latitude * -1; }
                else { North = fd.Latitude; }
                if (fd.LonHem == "W")
                { East = fd.Longitude * -1; }
                else { East = fd.Longitude; }
                CoordinatesConverter.ConvertToProjectCoordinate(North, East, fd.Height, ref North, ref East, ref Height);
                // Only the corrected height dheight is kept as the point's Y; the corrected plane
                // offsets dx and dy are not stored.
                CoordinatesConverter.CorrectCoordinate(North, East, Height, fd.Azimuth, dep.AntennaToBottom, dep.Antenna_x, dep.Antenna_y, dep.Antenna_h, dep.FixedError_x, dep.FixedError_y, dep.FixedError_h, out dx, out dy, out dheight);
                // X is measured from the first tide entry's time, for example a record 90 s after
                // it gets X = 90.
                double x = (fd.DateTime - _startTime).TotalSeconds;
                double y = dheight;
                int s = fd.State;
                tidDotList.Add(new Point2D(fd.DateTime, fd.Id, x, y, s, fd.Speed, fd.Azimuth,fd.FlowSpeed,fd.FlowAzi,fd.StrDis,fd.TraceDis,fd.TraceAzi,fd.A,fd.B,fd.C,fd.D));
                if (y > _topWave)
                {
                    _topWave = y;
                }
                if (y < _bottomWave)
                {
                    _bottomWave = y;
                }
            }
            // The screen buffer gets one slot per point, enough for ParseData to store every point
            // from the window start to the end.
            points = new PointFBuffer(tidDotList.Count);
            //initial copy list of the orginal data
            tidDotListOther  = new List<Point2D>(tidDotList);
            // The caller receives its own list object holding the same points, so adding or
            // removing entries in it does not change the working list.
            tidDotListTmp = new List<Point2D>(tidDotList);
        }
        /// <summary>
        /// 原始解析潮位数据，并加载数据
        /// </summary>
        /// <param name="tid"></param>
        public void Load(TidFile tid)
        {
            // Reset runs before validation, so a rejected file also leaves the utility empty;
            // fewer than two entries is treated as no data, with the message chosen by whether the
            // configured language contains "zh" or "ru".
            Reset();
            if (tid == null || tid.Tids.Count < 2)
            {
                this._tid = null;
                if (SystemConfig.Config.Lang.Contains("zh"))
                {
                    throw new Exception("文件大小1kb，请确认文件是否有数据");
                }
                if (SystemConfig.Config.Lang.Contains("ru"))
                {
                    throw new Exception("не найденные данные");
                }
                throw new Exception("No data found.");
            }

            this._tid = tid;
            List<TidFile.Tid> tidList = tid.Tids;
            _startTime = (_startTime > tidList[0].DateTime) ? tidList[0].DateTime : _startTime;
            _endTime = (_endTime < tidList[tidList.Count - 1].DateTime) ? tidList[tidList.Count - 1].DateTime : _endTime;
            tidDotList = new List<Point2D>();
            // The height range is seeded from the first entry rather than a fixed value, so it
            // covers only the file's own heights.
            _bottomWave = _topWave = tidList[0].WaveHeight;
            double x, y;
            foreach (var fd in tidList)
            {
                // Only the first and last entries set the time span, so X = 0 is the first entry's
                // time and X grows with each entry's offset from it.
                x = (fd.DateTime - _startTime).TotalSeconds;
                y = fd.WaveHeight;
                tidDotList.Add(new Point2D(x, y));
                
                if (y > _topWave) { _topWave = y; }
                if (y < _bottomWave) { _bottomWave = y; }
            }
            points = new PointFBuffer(tidDotList.Count);
            //initial copy list of the orginal data
            tidDotListOther = new List<Point2D>(tidDotList);
        }
        /// <summary>
        /// 重设参数
        /// </summary>
        public void Reset()
        {
            // Clears the loaded data and returns the time bounds to their extremes; the pixel
            // scale, region and colours are kept.
            _tid = null;
            points.Points = null;
            points.Length = 0;
            _endTime = DateTime.MinValue;
            _startTime = DateTime.MaxValue;
            tidDotList = null;
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="region"></param>
        /// <param name="grid"></param>
        public void Init(Rectangle region, int grid)
        {
            // Each of the grid bands spans one table step of height, so the pixels per unit follow
            // from the region height; with Height 400, a step of 0.5 and 4 bands this gives 400 /
            // 0.5 / 4 = 200.
            _pixelPerMeter = region.Height / Common.TicksTable[tableIndex] / grid;
            rec = region;
            gridNum = grid;
        }

        /// <summary>
        /// 绘制网格
        /// </summary>
        /// <param name="dc"></param>
        public void DrawBasePicture(Graphics dc)
        {
            // Draws gridNum bands upward from the bottom edge, each with a solid labelled line and
            // four dotted lines at fifths; exceptions while drawing are swallowed and the font is
            // always released.
            Font font = new Font("微软雅黑", 9);
            try
            {
                // One band in pixels equals region height divided by band count; with 400 px and 4
                // bands the band is 100 px and the dotted lines sit 20 px apart.
                float eachLength = (float)(Common.TicksTable[tableIndex] * _pixelPerMeter);
                float temp = eachLength / 5;
                float y = rec.Bottom;
                for (int j = 0; j < gridNum; j++)
                {
                    // The bottom line is raised one pixel and its label placed 15 px above it so
                    // both stay inside the region; other labels sit 6 px above their line.
                    if (j == 0)
                    {
                        //黄色网格线
                        dc.DrawLine(waveGridLinePen, rec.Left, (int)y - 1, rec.Right, (int)y - 1);
                        string temp1 = UnitConvert.UnitLengthConvert(_bottomTick + j * Common.TicksTable[tableIndex], UnitFormat.Meter, 1, false);
                        dc.DrawString(temp1, font, waveTickLabelBrush, new PointF(0, (int)y - 15));
                    }
                    else
                    {
                        //黄色网格线
                        dc.DrawLine(waveGridLinePen, rec.Left, (int)y, rec.Right, (int)y);
                        string temp2 = UnitConvert.UnitLengthConvert(_bottomTick + j * Common.TicksTable[tableIndex], UnitFormat.Meter, 1, false);
                        dc.DrawString(temp2, font, waveTickLabelBrush, new PointF(0, (int)y - 6));
                    }
                    //最高处位置
                    if (j == gridNum - 1)
                    {
                        dc.DrawLine(waveGridLinePen, rec.Left, (int)y - eachLength, rec.Right, (int)y - eachLength);
                        string temp3 = UnitConvert.UnitLengthConvert(_bottomTick+(j+1)*Common.TicksTable[tableIndex], UnitFormat.Meter,1,false);
                        dc.DrawString(temp3, font, waveTickLabelBrush, new PointF(0, (int)y - eachLength));
                    }
                    //绘制网格
                    for (int i = 0; i < 4; i++)
                    {
                        y -= temp;
                        //虚线
                        dc.DrawLine(waveTickDottedLinePen, rec.Left, (int)y, rec.Right, (int)y);
                    }
                    // The fifth step moves y from the last dotted line to the base of the next
                    // band.
                    y -= temp;
                }
            }
            catch
            {
            }
            finally
            {
                font.Dispose();
            }
        }

        /// <summary>
        /// 计算显示数据
        /// </summary>
        /// <param name="frameStartTime"></param>
        /// <param name="timePerPixel"></param>
        public void ParseData(double frameStartTime, double timePerPixel)
        {
            // With the insert flag the source is the copy from rebackList, whose non-4 points take
            // neighbouring heights; otherwise it is the working list itself.
            if (GARVIVEX.Common.Constant.isDeepSampleInsert)
            {
                tidDotListTemp = rebackList();
            }
            else {
                tidDotListTemp = tidDotList;
            }
            selectionIndex = new List<IndexPointF>();
            double retrivalX;
            double retrivalY;
            int retrivalState;
            // Starts from the index the binary search returns for the frame start time, so points
            // before the window are not converted.
            int result = Common.BinarySearch(tidDotListTemp, 0, tidDotListTemp.Count, frameStartTime);//第一个数据点X=frameStartTime
            points.Length = 0;
            for (int i = result; i < tidDotListTemp.Count; i++)
            {
                // Inverts the time axis: with frame start 100 s, 0.5 s per pixel and rec.Left 50,
                // X = 130 gives 30 / 0.5 + 50 = 110 px.
                retrivalX = ((tidDotListTemp[i].X - frameStartTime) / timePerPixel) + rec.Left;
                // Screen Y grows downward: with rec.Bottom 400, bottom tick 1, 200 px per unit and
                // height 1.5, Y = 400 - 0.5 * 200 = 300.
                retrivalY = rec.Bottom - (tidDotListTemp[i].Y - _bottomTick) * _pixelPerMeter;
                retrivalState = tidDotListTemp[i].State;
                points.Points[points.Length].X = (float)retrivalX;
                points.Points[points.Length].Y = (float)retrivalY;
                points.Points[points.Length].State = retrivalState;
                // Index keeps the position in the source list so DrawCoor and deleteTidPoints can
                // reach the full point behind a screen position.
                points.Points[points.Length].Index = i;
                if (4 != retrivalState)
                {
                    selectionIndex.Add(points.Points[points.Length]);
                }
                points.Length++;
                // The first point past the right edge is still stored before stopping, so the line
                // reaches the edge of the region.
                if (retrivalX > rec.Right)
                    break;
            }
        }

        /// <summary>
        /// 通过鼠标选中区域来插入潮位数据
        /// </summary>
        /// <param name="insertPointNo"></param>
        /// <param name="point"></param>
        /// <param name="timePerPixel"></param>
        /// <param name="frameStartTime"></param>
        public void getHeightByMouseLocation(int insertPointNo,Point point,double timePerPixel,double frameStartTime) 
        {
            try
            {
                // Reverses the ParseData mapping to turn the mouse X into seconds after the start
                // time.
                double xlocation = (point.X - rec.Left) * timePerPixel + frameStartTime;
                // Formatting to time-of-day and parsing it back keeps only hours down to
                // hundredths of a second, on the date of the clicked time.
                DateTime clicked = _startTime.AddSeconds(xlocation);
                DateTime time = clicked.Date + DateTime.Parse(clicked.ToString("HH:mm:ss.ff")).TimeOfDay;

                float height = 20;
                // The fallback index equals the count, which appends the new point when no later
                // point exists.
                int indexOf = tidDotList.Count;
                // This finds the first point later than the clicked time; if none is found,
                // the new point is appended at the end.
                for (int j = 0; j < tidDotList.Count; j++)
                {
                    if (tidDotList[j].X > xlocation)
                    {
                        indexOf = j;
                        break;
                    }
                }
                // Between two points the new height is their mean, e.g. 1.2 and 1.6 give 1.4;
                // before the first point it copies the first height and after the last it copies
                // the last; an empty list throws and is swallowed, so nothing is inserted.
                if (indexOf > 0 && indexOf < tidDotList.Count)
                {
                    height = (float)(tidDotList[indexOf - 1].Y + tidDotList[indexOf].Y) / 2;
                }
                else {
                    height = (float)tidDotList[Math.Min(indexOf, tidDotList.Count - 1)].Y;
                }
                List<Point2D> insertlist = new List<Point2D>();
                int insertflag = 0;
                // Speed, heading, flow and the other attributes are copied from the preceding
                // point, or from the first point when inserting at the front.
                if (indexOf>0)
                {
                    insertflag = indexOf - 1;
                }
                Point2D fp = tidDotList[insertflag];
                // The ID is "np" plus the number padded to six digits, e.g. 42 gives np000042; X
                // keeps the untruncated offset while the timestamp is cut to hundredths.
                Point2D p = new Point2D(time, "np"+insertPointNo.ToString("000000"), xlocation,height,fp.State,fp.Speed,fp.Azi,fp.FlowVelocity,fp.FlowDirection,fp.LineDistance,fp.TrackDistance,fp.TrackDirection,fp.A,fp.B,fp.C,fp.D);
                insertlist.Add(p);
                //将点插入到保存好的测量链中
                tidDotList.Insert(indexOf, p);
                // The buffer is reallocated because the list grew by one and ParseData writes one
                // slot per point without bounds checks.
                points = new PointFBuffer(tidDotList.Count);

            }
            catch 
            {
                return;
            }
        }
        

        /// <summary>
        ///画潮位线
        /// </summary>
        /// <param name="dc"></param>
        public void DrawLine(Graphics dc)
        {
           // Joins consecutive buffered points with the wave pen; with one point no segment is
           // drawn.
           if (points.Length > 0)
           {
                for (int i = 0; i < points.Length - 1; i++)
                {
                        dc.DrawLine(waveLinePen, points.Points[i].X, points.Points[i].Y, points.Points[i + 1].X, points.Points[i + 1].Y);
                }
                 
            }   
        }

        /// <summary>
        /// 画点
        /// </summary>
        /// <param name="dc"></param>
        public void DrawPoint(Graphics dc,bool correct)
        {
           // Each iteration disposes the previous brush and creates one for the point's state, and
           // the last one stays in the field for the next call.
           for (int i = 0; i < points.Length; i++)
           {
               pointBrush.Dispose();
               // States 1 and 2 are red, 4 green, 5 yellow, and any other state uses the default
               // orange-red; each dot is a 6 px circle centred on the point.
               if (1 == points.Points[i].State || 2 == points.Points[i].State)
               {
                   pointBrush = new SolidBrush(singleStateColor);
               }
               else if (4 == points.Points[i].State)
               {
                   pointBrush = new SolidBrush(fixStateColor);
               }
               else if (5 == points.Points[i].State)
               {
                   pointBrush = new SolidBrush(floatStateColor);
               }
               else
               {
                   pointBrush = new SolidBrush(pointColor);
               }
               dc.FillEllipse(pointBrush, points.Points[i].X - 3, points.Points[i].Y - 3, 6, 6);
               // deleteTidPoints empties the selection, so only the first call in the loop removes
               // points; the dots already buffered are still drawn until ParseData runs again.
               if (correct) { deleteTidPoints(); }
           }
        }

        /// <summary>
        /// 显示坐标
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="point"></param>
        /// <param name="threshold"></param>
        public Rectangle DrawCoor(Graphics dc, Point point, double threshold)
        {
            double dist;
            // The limit is a squared distance of twice the threshold squared, so a point within
            // the threshold on both axes still qualifies.
            double nearest = threshold * threshold * 2;
            int saveIndex = -1;
            // Only the buffered point at the search index and its two neighbours are compared,
            // because the buffer is ordered by X.
            int _index = Common.BinarySearch(points.Points, 0, points.Length, (float)point.X);

            for (int i = _index - 1; i <= _index + 1; i++)
            {
                if (i >= points.Length || i < 0) //判断临界条件
                    continue;
                dist = (point.X - points.Points[i].X) * (point.X - points.Points[i].X) + (point.Y - points.Points[i].Y) * (point.Y - points.Points[i].Y);
                if (dist < nearest)
                {
                    nearest = dist;

                    dataPoint = points.Points[i];
                    saveIndex = dataPoint.Index;
                }
            }

            // The source list is chosen the same way as in ParseData so saveIndex refers to the
            // same list it was recorded against.
            if (GARVIVEX.Common.Constant.isDeepSampleInsert)
            {
                tidDotListTemp = rebackList();
            }
            else
            {
                tidDotListTemp = tidDotList;
            }
            
            if (saveIndex != -1)
            {
                point.Y = point.Y - 25;
                // Angles are stored in radians and shown in degrees with one decimal, e.g. 1.5708
                // gives 90.0; the C and D values are shown as HRMS and VRMS.
                string text = string.Format("{0}\r\n" + Resources.StrHeight+ ": {1}\r\n" + Resources.StrSpeed + ": {2},  " + Resources.StrAzi + ": {3}°\r\n"
                    +Resources.StrFlowSpeed+": {4},  " + Resources.StrFlowDirection + ": {5}°\r\n"
                    + Resources.StrTrackDistance+": {6}\r\n" + Resources.StrTrackAzi + ": {7}°\r\n"
                    + Resources.StrLineDistance + ": {8}\r\n"
                    + "HRMS: {9}\r\nVRMS: {10}\r\n", new object[]{tidDotListTemp[saveIndex].ID, 
                    UnitConvert.UnitLengthConvert(tidDotListTemp[saveIndex].Y, UnitFormat.Meter, 3, true), //深度
                    UnitConvert.UnitLengthConvert(tidDotListTemp[saveIndex].Speed, UnitFormat.Foot, 2, true),//速度
                    (tidDotListTemp[saveIndex].Azi * 180 / Math.PI).ToString("0.0"),//方位
                    UnitConvert.UnitLengthConvert(tidDotListTemp[saveIndex].FlowVelocity, UnitFormat.Foot, 2, true),//流速
                    (tidDotListTemp[saveIndex].FlowDirection * 180 / Math.PI).ToString("0.0"),//流向
                    UnitConvert.UnitLengthConvert(tidDotListTemp[saveIndex].TrackDistance,UnitFormat.Meter,2,true),
                     (tidDotListTemp[saveIndex].TrackDirection * 180 / Math.PI).ToString("0.0"),
                    UnitConvert.UnitLengthConvert(tidDotListTemp[saveIndex].LineDistance,UnitFormat.Meter,2,true),
                     UnitConvert.UnitLengthConvert(tidDotListTemp[saveIndex].C, UnitFormat.Meter, 2, true),
                     UnitConvert.UnitLengthConvert(tidDotListTemp[saveIndex].D, UnitFormat.Meter, 2, true)

                });
                Font myfont= new Font("微软雅黑", 9.5f, FontStyle.Bold);
                SizeF rectX = dc.MeasureString(text, myfont);
                // The label is drawn 11 px below the cursor; for lists of 60 points or more it
                // moves 170 px left when within the last 60 points and 15 px right otherwise.
                if (tidDotListTemp.Count < 60)
                {
                    dc.DrawString(text,myfont, Brushes.Black, point.X, point.Y+36);
                }
                else {
                    if (tidDotListTemp.Count - saveIndex <= 60)
                    {
                        dc.DrawString(text, myfont, Brushes.Black, point.X - 170, point.Y + 36);
                    }
                    else
                    {
                             dc.DrawString(text, myfont, Brushes.Black, point.X + 15, point.Y + 36);
                    }
                }
                // The rectangle starts at the raised cursor point with the measured text size, not
                // at the label's drawn position; an empty rectangle means no point was near.
                return new Rectangle(point.X, point.Y, (int)rectX.Width, (int)rectX.Height);
            }
            return new Rectangle();
        }


        /// <summary>
        /// 删除潮位改变数据
        /// </summary>
        public void deleteTidPoints() 
        {
            //海图数据
            for (int i = selectionIndex.Count - 1; i >= 0; i--)
            {
                // Removes back to front so earlier removals do not shift the indices still to be
                // removed; the indices are positions in the list ParseData used, which is the
                // working list unless the insert flag is set.
                tidDotList.RemoveAt(selectionIndex[i].Index);
            }
            selectionIndex.Clear();
        }
        /// <summary>
        /// 区分修改过的点和哟修改过的点
        /// </summary>
        /// <returns></returns>
        public List<Point2D> rebackList() 
        {
            // Changes the load-time copy in place, so a later call finds only state-4 points and
            // leaves the list unchanged.
            double y =0;
            for (int i = 0; i < tidDotListOther.Count; i++)
            {
                int state = tidDotListOther[i].State;
                // Each non-4 point is replaced by a new state-4 point with the same X and the
                // preceding point's Y; as the preceding point may already be replaced, a run
                // carries forward the last height before it, e.g. 1.0, 1.3, 1.5, 1.2 with the
                // middle two non-4 gives 1.0, 1.0, 1.0, 1.2.
                if (4 != state)
                {
                    double x = tidDotListOther[i].X;
                    //考虑首尾出现点的情况
                    if (i == 0) 
                    {
                        // A non-4 first point takes the height of the first later state-4 point,
                        // or 0 when there is none.
                        for (int j = 1; j < tidDotListOther.Count; j++)
                        {
                            if (4 == tidDotListOther[j].State)
                            {
                                y = tidDotListOther[j].Y;
                                break;
                            }
                        }
                    }
                    else { y = tidDotListOther[i - 1].Y; }
                    
                    // The replacement gets only X, Y and State; its other attributes are whatever
                    // the default constructor gives.
                    Point2D p  = new Point2D();
                    p.X = x;
                    p.Y = y;
                    p.State = 4;
                    tidDotListOther.RemoveAt(i);
                    tidDotListOther.Insert(i, p);
                }
            }
            return tidDotListOther;
        }

    }
}
