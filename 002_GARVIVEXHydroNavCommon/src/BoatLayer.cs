/*
 * Draws the boat overlay of the navigation canvas: a scale bar, north and east arrows, a
 * cross-track gauge, every boat's outline, working-arm markers and a dashed guide line from boat 0
 * to the current target point or line. Draw always paints the scale and axes first. It then paints
 * the gauge when that is enabled. Only while the measure unit is running does it paint arms, boats
 * and guidance, in that order. Outlines are read once per boat index by BuildBoats into ten-slot
 * caches. DrawNav publishes offsets through public properties, and DrawYaw reads the dLineLeftDis
 * value left by the previous paint.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WW.Math;
using LSDatum;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A canvas layer that owns the cached boat geometry and the guidance values from the last
    /// paint. Input handlers change shared state in WorkModeManager, ShapeDataManager, VirtualNode
    /// and Constant, and the next Draw reflects those changes.
    /// </summary>
    public class BoatLayer : BaseLayer
    {       
        public Point pCoordinate = new Point(0, 0);
        public Point2D p2Coordinate = new Point2D(0, 0);
        public PointF pPointSelected = PointF.Empty;
        public bool bPointSelected;
        /// <summary>
        /// Model-space polylines, one list per boat index. The array has 10 slots, which is why
        /// BuildBoats rejects an index above 9. A null slot means the shape has not been loaded
        /// yet.
        /// </summary>
        private List<Point2D[]>[] boatShape = new List<Point2D[]>[10];
        private List<Circle>[] circles = new List<Circle>[10];
        /// <summary>
        /// The four doubles read from the head of the shape stream, per boat index, in stream
        /// order.
        /// </summary>
        private double[][] boatBounds = new double[10][];
        /// <summary>
        /// Per boat, the larger of bounds[0] and -bounds[2], then the larger of bounds[1] and
        /// -bounds[3]. DrawBoats doubles these values to get the extent that fixed-size mode scales
        /// to 100 pixels.
        /// </summary>
        private double[][] centerBounds = new double[10][];
        /// <summary>
        /// Pixel buffers with the same lengths as the model polylines, allocated once in BuildBoats
        /// and overwritten on every DrawBoats call so painting does not allocate point arrays.
        /// </summary>
        private List<PointF[]>[] screenBoatShape = new List<PointF[]>[10];
        private List<Circle>[] screenCircles = new List<Circle>[10];
        /// <summary>
        /// Set true when DrawNav draws a guide line to a point, and set false when it draws one to
        /// a line.
        /// </summary>
        private bool _hasCurrPoint = false;
        /// <summary>
        /// The fields down to _dLineLeftDis are results written by DrawNav on each paint and read
        /// back through the properties below. In model units, except where noted.
        /// </summary>
        private double _dEast = 0;
        private double _dNorth = 0;
        private double _dRight = 0;
        private double _dFront = 0;
        private double _dDis = 0;
        private double _dStartDis = 0;
        private double _dEndDis = 0;
        private double _dLineLeftDis = 0;

        #region 函数
        /// <summary>
        /// The setter swaps in a whole array. BuildBoats skips any slot that is already non-null,
        /// so shapes assigned here are not reloaded from file. The matching screen buffers,
        /// however, are only allocated by BuildBoats.
        /// </summary>
        public List<Point2D[]>[] BoatShape
        {
            get { return boatShape; }
            set { boatShape = value; }
        }

        public List<Circle>[] Circles
        {
            get { return circles; }
            set { circles = value; }
        }

        public double[][] BoatBounds
        {
            get { return boatBounds; }
            set { boatBounds = value; }
        }

        /// <summary>
        /// Hysteresis flag for the 3-unit approach zone in DrawNav. It ensures the fill-and-centre
        /// step runs once on entering the zone and the re-centre runs once on leaving it, instead
        /// of running on every paint.
        /// </summary>
        private bool disFlag = false;
        private double scale;

        /// <summary>
        /// True after a paint that drew a guide line to a point; reset to false by a paint that
        /// drew one to a line.
        /// </summary>
        public bool HasCurrPoint
        {
            get { return _hasCurrPoint; }
            set { _hasCurrPoint = value; }
        }

        /// <summary>
        /// Target X minus boat 0 X from the last point-mode paint. dNorth holds the matching Y
        /// difference.
        /// </summary>
        public double dEast
        {
            get { return _dEast; }
            set { _dEast = value; }
        }

        public double dNorth
        {
            get { return _dNorth; }
            set { _dNorth = value; }
        }

        /// <summary>
        /// Side and forward offsets of the target from boat 0, taken relative to the boat's Angle;
        /// see DrawNav for how they are derived.
        /// </summary>
        public double dRight
        {
            get { return _dRight; }
            set { _dRight = value; }
        }

        public double dFront
        {
            get { return _dFront; }
            set { _dFront = value; }
        }

        /// <summary>
        /// Distances from boat 0 to the first and second points of the current line. They are
        /// swapped when bIsChangeStartEnd is set.
        /// </summary>
        public double dStartDis
        {
            get { return _dStartDis; }
            set { _dStartDis = value; }
        }

        public double dEndDis
        {
            get { return _dEndDis; }
            set { _dEndDis = value; }
        }

        /// <summary>
        /// Perpendicular distance from boat 0 to the current line, negated when JudgeSide returns
        /// -1. DrawYaw uses this signed value to place its marker.
        /// </summary>
        public double dLineLeftDis
        {
            get { return _dLineLeftDis; }
            set { _dLineLeftDis = value; }
        }

        /// <summary>
        /// When true, DrawNav swaps only the published dStartDis and dEndDis. The choice of which
        /// endpoint the guide line goes to still uses the unswapped distances.
        /// </summary>
        public bool bIsChangeStartEnd
        {
            get;
            set;
        }

        /// <summary>
        /// Distance from boat 0 to the current target point, from OperateHelper.CalDistance.
        /// </summary>
        public double dDis
        {
            get { return _dDis; }
            set { _dDis = value; }
        }
        #endregion

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // These two overlays are drawn before any project check, so they appear even with no
            // project loaded.
            DrawScale(g);
            DrawCoordinate(g);

            // Without a project or boat datums there is nothing to position, so every later step
            // is skipped.
            if (ProjectManager.HydroNavProject == null || ProjectManager.MeasureUnit.BoatDatums == null) return;
            // The gauge is drawn before DrawNav runs, so it shows the cross-track value computed
            // on the previous paint.
            if (ProjectManager.HydroNavProject.ShapeConfig.YawSee)
            {
                DrawYaw(g);
            }
            // Arms, boats and guidance appear only while measuring is running.
            if (!ProjectManager.MeasureUnit.Running)
            { 
                return;
            }
                // The order sets the layering: arm markers go underneath, boat outlines over them,
                // and the guide lines on top.
                DrawMotin(g);
                DrawBoats(g);
                DrawNav(g);       
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g"></param>
        public void DrawMotin(Graphics g)
        {
            //只对主船台有效
            if (WorkModeManager.MotionMode != MotionShipWorkMode.STILL && WorkModeManager.WorkMode == EmWorkMode.WORK_MESSURE)
            { 
                Color _color;
                Pen _pen;
                // Only the selected boat's arm is drawn, in line with the note above that this
                // applies to the main boat only.
                int boatIndex = Constant.BoatSelectIndex;

                BoatDatum boatData = ProjectManager.MeasureUnit.BoatDatums[boatIndex];
                // An arm position of exactly (0, 0) is treated as having no data, and nothing is
                // drawn.
                if (boatData.MecArmX == 0 && boatData.MecArmY == 0)
                { 
                    return ;
                }

                // The dot colour follows the arm height, while the connecting line is always green
                // with width lineSize.
                _color = ColorHelper.GetColorByHeight(boatData.MecArmZ);
                _pen = new Pen(Color.Green, (float)lineSize);
                SolidBrush brush = new SolidBrush(_color);

                double cX, cY, cH;      //吸管码在投影平面上的坐标（二维码）
                Point2D ptCoord;        //投影平面上的坐标
                Point2D ptModelCoor;    //屏幕坐标

                Point2D ptH;            //船体位置在投影平面上的坐标
                Point2D ptHModelCoor;   //船体位置在屏幕上的坐标

                double origionX = boatData.OriginX;
                double origionY = boatData.OriginY;
                double origionH = boatData.OriginH;
                ptCoord = new Point2D(origionX, origionY);
                // The boat origin is converted first, so each arm line has a pixel-space anchor at
                // the hull.
                ptHModelCoor = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(ptCoord);
                ptCoord = new Point2D(boatData.MecArmX, boatData.MecArmY);
                ptModelCoor = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(ptCoord);
                // In DRAG mode two arm segments are drawn: the first from the arm point to the
                // boat origin, the second from MecArmX2/MecArmY2 to a point offset from the
                // origin.
                if (WorkModeManager.MotionMode == MotionShipWorkMode.DRAG)
                {
                    g.FillEllipse(brush, (float)ptModelCoor.X - cricleSize / 2, (float)ptModelCoor.Y - cricleSize / 2, cricleSize, cricleSize);
                    g.DrawLine(_pen, (float)ptModelCoor.X, (float)ptModelCoor.Y, (float)(ptHModelCoor.X), (float)(ptHModelCoor.Y));
                    // The second anchor is derived from the origin, height and Azimuth with
                    // Constant.Arm1ToArm2Length passed as an offset. That result replaces
                    // ptHModelCoor before the second segment is drawn.
                    CoordinatesConverter.CorrectCoordinate(origionX, origionY, origionH, boatData.Azimuth, 0, 0, Constant.Arm1ToArm2Length, 0, 0, 0, 0,
                                                out cX, out cY, out cH);
                    ptH = new Point2D(cX, cY);
                    ptHModelCoor = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(ptH);

                    ptCoord = new Point2D(boatData.MecArmX2, boatData.MecArmY2);
                    ptModelCoor = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(ptCoord);
                    g.FillEllipse(brush, (float)ptModelCoor.X - cricleSize / 2, (float)ptModelCoor.Y - cricleSize / 2, cricleSize, cricleSize);
                    g.DrawLine(_pen, (float)(ptModelCoor.X), (float)(ptModelCoor.Y), (float)(ptHModelCoor.X), (float)(ptHModelCoor.Y));
                }
                else if (WorkModeManager.MotionMode == MotionShipWorkMode.CUTTER)
                {
                    // CUTTER mode draws a single dot at the arm point and one line back to the
                    // boat origin.
                    g.FillEllipse(brush, (float)ptModelCoor.X - cricleSize / 2, (float)ptModelCoor.Y - cricleSize / 2, cricleSize, cricleSize);
                    g.DrawLine(_pen, (float)ptModelCoor.X, (float)ptModelCoor.Y,
                        (float)(ptHModelCoor.X), (float)(ptHModelCoor.Y));
                }
            }

        
        }

        /// <summary>
        /// 鼠标（左键&右键）选择点
        /// </summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            // In point mode, IsCurr is copied from IsChosen for every point, so exactly the chosen
            // points become current.
            if (WorkModeManager.NavMode == EmNavMode.NAV_POINT)
            {
                foreach (GeoPoint shape in ShapeDataManager.Instance.PointLib)
                {
                    if (shape.IsChosen)
                    {
                        shape.IsCurr = true;
                    }
                    else
                    {
                        shape.IsCurr = false;
                    }
                }
            }
            else if (WorkModeManager.NavMode == EmNavMode.NAV_LINE)
            {
                // Line mode applies the same IsChosen-to-IsCurr copy to lines, and also stores the
                // heading of each chosen line.
                foreach (Line shape in ShapeDataManager.Instance.LineLib)
                {
                    if (shape.IsChosen)
                    {
                        shape.IsCurr = true;

                        //计算当前航线的方位角
                        for (int i = 0; i < shape.PointList.Count;i++)
			            {
                            // The angle is taken from the first two points in degrees, so a chosen
                            // line needs at least two points. When several lines are chosen, the
                            // last one in LineLib sets Constant.lineNavAngle.
                            Constant.lineNavAngle = GARVIVEX.Common.MathHelper.Azimuth(shape.PointList[0].X, shape.PointList[0].Y, shape.PointList[1].X, shape.PointList[1].Y) * 180 / Math.PI;
                        }

                    }
                    else
                    {
                        shape.IsCurr = false;
                    }
                }
            }

            // Runs in every nav mode. The first point that is both chosen and current sets
            // Constant.pointSelectIndex; if none qualifies, the stored index is left unchanged.
            for (int i = 0; i < ShapeDataManager.Instance.PointLib.Count; i++)
            { 
                GeoPoint p = ShapeDataManager.Instance.PointLib[i];
    
                //将当前选中的点的索引保存
                if (p.IsChosen && p.IsCurr)
	            {
                    Constant.pointSelectIndex = i;
                    break;
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        ///  按键，WASD控制船移动，Space记录
        /// </summary>
        public override void OnKeyDown(KeyEventArgs e)
        {
            // KeyCode.ToString() gives the Keys enum name, so letters compare as "W" and the space
            // bar as "Space".
            switch (e.KeyCode.ToString())
            {
                // W and S change the virtual node's speed by one step; A and D turn it by 5
                // degrees.
                case "W":
                    VirtualNode.Instance.Speed += 1.0;
                    break;
                case "A":
                    VirtualNode.Instance.Azimuth -= 5;
                    break;
                case "S":
                    VirtualNode.Instance.Speed -= 1.0;
                    break;
                case "D":
                    VirtualNode.Instance.Azimuth += 5;
                    break;
                case "Space":
                    // Space records only when the measure unit is set to record by key press;
                    // otherwise the key is ignored.
                    if (ProjectManager.MeasureUnit.RecordWay == RecordBy.Space)
                    { 
                        ProjectManager.MeasureUnit.Record();
                    }
                  
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 鼠标 - 船形
        /// </summary>
        public void BuildBoats(int index)
        {
            // The caches hold 10 slots, so indexes 0 through 9 are accepted. A negative index
            // fails on the array access below.
            if (index > 9)
                throw new ArgumentException("Index must be less than 10");

            // Loading happens only on the first call for an index. DrawBoats calls this every
            // paint, so later calls return immediately.
            if (boatShape[index] == null)
            {
                Stream m_IS = null;
                BinaryReader m_readBin = null;
                int memberCount;
                Point2D[] coords;
                int shapeFileCnt;

                try
                {
                    // The file is boat\Boat{index}.ship under the application base directory. If
                    // it is missing, the built-in Normal shape bytes are used.
                    string path = string.Format(@"{0}boat\Boat{1}.ship", System.AppDomain.CurrentDomain.BaseDirectory, index);

                    //读取船型文件，不存在时使用默认船型
                    if (File.Exists(path))
                    {
                        // Opened read-only, and closed at the end of the method once parsing
                        // completes.
                        m_IS = new FileStream(path, FileMode.Open, FileAccess.Read);
                    }
                    else
                    {
                        m_IS = new MemoryStream(SystemConfig.GetBoat(DefaultBoat.Normal));
                    }
                    m_readBin = new BinaryReader(m_IS);
                }
                catch (Exception)
                {
                    if (m_IS != null)
                        m_IS.Close();
                    if (m_readBin != null)
                        m_readBin.Close();
                }

                // Model lists and screen buffers are created together so that each polyline and
                // each circle has a matching screen slot.
                screenBoatShape[index] = new List<PointF[]>();
                boatShape[index] = new List<Point2D[]>();
                screenCircles[index] = new List<Circle>();
                circles[index] = new List<Circle>();
                boatBounds[index] = new double[4];
                centerBounds[index] = new double[2];

                // The stream layout is four doubles of bounds, an Int32 polyline count, then for
                // each polyline an Int32 point count followed by X,Y double pairs, then an Int32
                // circle count followed by X,Y,R doubles.
                boatBounds[index][0] = m_readBin.ReadDouble();
                boatBounds[index][1] = m_readBin.ReadDouble();
                boatBounds[index][2] = m_readBin.ReadDouble();
                boatBounds[index][3] = m_readBin.ReadDouble();
                // Takes the larger magnitude on each axis. For example, bounds[0]=3 and
                // bounds[2]=-7 give 7, so fixed-size mode treats the width as 14 and keeps the
                // origin centred.
                if (boatBounds[index][0] > -boatBounds[index][2])
                    centerBounds[index][0] = boatBounds[index][0];
                else
                    centerBounds[index][0] = -boatBounds[index][2];
                if (boatBounds[index][1] > -boatBounds[index][3])
                    centerBounds[index][1] = boatBounds[index][1];
                else
                    centerBounds[index][1] = -boatBounds[index][3];

                // Each polyline's screen buffer is sized here to the same point count, so
                // DrawBoats can write into it by index.
                shapeFileCnt = m_readBin.ReadInt32();
                for (int i = 0; i < shapeFileCnt; i++)
                {
                    memberCount = m_readBin.ReadInt32();
                    screenBoatShape[index].Add(new PointF[memberCount]);

                    coords = new Point2D[memberCount];
                    boatShape[index].Add(coords);
                    for (int j = 0; j < memberCount; j++)
                    {
                        coords[j].X = m_readBin.ReadDouble();
                        coords[j].Y = m_readBin.ReadDouble();
                    }
                }

                // The same counter variable is reused for the circle count.
                shapeFileCnt = m_readBin.ReadInt32();
                for (int i = 0; i < shapeFileCnt; i++)
                {
                    float x = (float)m_readBin.ReadDouble();
                    float y = (float)m_readBin.ReadDouble();
                    float r = (float)m_readBin.ReadDouble();

                    circles[index].Add(new Circle(x, y, r));
                    // A default Circle reserves the screen slot. DrawBoats replaces it each paint.
                    screenCircles[index].Add(new Circle());
                }

                // The stream and reader are closed here only on the success path.
                m_IS.Close();
                m_readBin.Close();
            }
        }

        /// <summary>
        /// 画boat
        /// </summary>
        /// <param name="g"></param>
        private void DrawBoats(Graphics g)
        {
            // White outlines on the normal background, black when the canvas background is
            // reversed.
            Pen boatLinePen = new Pen(Color.White, 2);
            if (Canvas.BackColorReserve)
            {
                boatLinePen = new Pen(Color.Black, 2);
            }

            for (int index = 0; index < Constant.BoatTotalCnt; index++)
            {
                // Loads the outline on first use; afterwards it is a cached no-op.
                BuildBoats(index);

                Matrix transform = new Matrix();
                Point2D ptCoord;   // 坐标

                // Fixed-size mode draws every boat at a constant on-screen size around its pixel
                // position. Otherwise the outline is placed in model units and zooms with the map.
                if (ProjectManager.HydroNavProject.ShapeConfig.BoatFixedSize)
                {
                    double width = 2 * centerBounds[index][0];
                    double height = 2 * centerBounds[index][1];

                    // A zero extent on both axes would give infinite scale factors below, so the
                    // method returns here.
                    if (width == 0 && height == 0)
                    {
                        return;
                    }

                    // The smaller factor fits the larger extent into 100 pixels. For example,
                    // centre bounds of 5 and 20 give a width of 10 and a height of 40, so sx=10,
                    // sy=2.5 and s=2.5: the 40-unit side spans 100 px.
                    float sx = (float)(100 / width);
                    float sy = (float)(100 / height);
                    float s = sx < sy ? sx : sy;
                    
                    ptCoord = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(
                       ProjectManager.MeasureUnit.BoatDatums[index].OriginX, ProjectManager.MeasureUnit.BoatDatums[index].OriginY));
                    // Negative Y scale flips model Y-up into screen Y-down. The boat is then
                    // rotated by its Angle and moved to its pixel origin, in that order because of
                    // MatrixOrder.Append.
                    transform.Scale(s, -s, MatrixOrder.Append);
                    transform.Rotate((float)ProjectManager.MeasureUnit.BoatDatums[index].Angle, MatrixOrder.Append);
                    transform.Translate((float)ptCoord.X, (float)ptCoord.Y, MatrixOrder.Append);
                    // Each point is multiplied by the matrix by hand. Elements holds m11, m12,
                    // m21, m22, dx, dy, so x' = m11*x + m21*y + dx and y' = m12*x + m22*y + dy.
                    for (int i = 0; i < boatShape[index].Count; i++)
                    {
                        for (int j = 0; j < boatShape[index][i].Length; j++)
                        {
                            //船形
                            ptCoord.X = transform.Elements[0] * boatShape[index][i][j].X + transform.Elements[2] * boatShape[index][i][j].Y + transform.Elements[4];
                            ptCoord.Y = transform.Elements[1] * boatShape[index][i][j].X + transform.Elements[3] * boatShape[index][i][j].Y + transform.Elements[5];

                            screenBoatShape[index][i][j].X = (float)ptCoord.X;
                            screenBoatShape[index][i][j].Y = (float)ptCoord.Y;

                        }
                        // DrawLines needs at least two points, so one-point polylines are computed
                        // but not drawn.
                        if (screenBoatShape[index][i].Length >= 2)
                        {
                            g.DrawLines(boatLinePen, screenBoatShape[index][i]);
                        }
                    }

                    for (int i = 0; i < circles[index].Count; i++)
                    {
                        //圆
                        ptCoord.X = transform.Elements[0] * circles[index][i].X + transform.Elements[2] * circles[index][i].Y + transform.Elements[4];
                        ptCoord.Y = transform.Elements[1] * circles[index][i].X + transform.Elements[3] * circles[index][i].Y + transform.Elements[5];
                        // The radius uses the same uniform factor as the outline, so circles stay
                        // in proportion to it.
                        double radius = circles[index][i].R * s;

                        // Circle is a struct, so the list slot is replaced with a new value rather
                        // than changed in place.
                        screenCircles[index][i] = new Circle((float)ptCoord.X, (float)ptCoord.Y, (float)radius);
                        g.DrawEllipse(boatLinePen, screenCircles[index][i].X - screenCircles[index][i].R, screenCircles[index][i].Y - screenCircles[index][i].R,
                            screenCircles[index][i].R * 2, screenCircles[index][i].R * 2);
                    }
                }
                else
                {
                    // No scaling in this mode. The rotation and translation act in model units
                    // before the conversion to pixels.
                    transform.Rotate((float)ProjectManager.MeasureUnit.BoatDatums[index].Angle, MatrixOrder.Append);
                    transform.Translate((float)ProjectManager.MeasureUnit.BoatDatums[index].OriginX, (float)ProjectManager.MeasureUnit.BoatDatums[index].OriginY, MatrixOrder.Append);
                    // The shape's Y is fed into the X column and X into the Y column, so the
                    // file's axes are swapped before rotation.
                    for (int i = 0; i < boatShape[index].Count; i++)
                    {
                        for (int j = 0; j < boatShape[index][i].Length; j++)
                        {
                            //船形
                            ptCoord.X = transform.Elements[0] * boatShape[index][i][j].Y + transform.Elements[2] * boatShape[index][i][j].X + transform.Elements[4];
                            ptCoord.Y = transform.Elements[1] * boatShape[index][i][j].Y + transform.Elements[3] * boatShape[index][i][j].X + transform.Elements[5];
                            // Conversion to pixels happens after the model-space transform, so map
                            // zoom and pan apply to the outline.
                            ptCoord = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(ptCoord);
                            screenBoatShape[index][i][j].X = (float)ptCoord.X;
                            screenBoatShape[index][i][j].Y = (float)ptCoord.Y;
                        }

                        if (screenBoatShape[index][i].Length >= 2)
                        {
                            g.DrawLines(boatLinePen, screenBoatShape[index][i]);
                        }
                    }

                    for (int i = 0; i < circles[index].Count; i++)
                    {
                        //圆
                        ptCoord.X = transform.Elements[0] * circles[index][i].Y + transform.Elements[2] * circles[index][i].X + transform.Elements[4];
                        ptCoord.Y = transform.Elements[1] * circles[index][i].Y + transform.Elements[3] * circles[index][i].X + transform.Elements[5];
                        ptCoord = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(ptCoord);
                        // The radius is converted with the model-to-pixel scale, because it does
                        // not pass through the point conversion.
                        double radius = circles[index][i].R * ModelPixelConverter.Scale;

                        screenCircles[index][i] = new Circle((float)ptCoord.X, (float)ptCoord.Y, (float)radius);
                        g.DrawEllipse(boatLinePen, screenCircles[index][i].X - screenCircles[index][i].R, screenCircles[index][i].Y - screenCircles[index][i].R,
                            screenCircles[index][i].R * 2, screenCircles[index][i].R * 2);
                    }
                }

            }
            // After all boats are drawn, the view pans only when the selected boat's origin has
            // left the visible area.
            if (ProjectManager.HydroNavProject.ShapeConfig.BoatOnScreen)
            {
                MoveToCenter(Constant.BoatSelectIndex);
            }
        }


        /// <summary>
        ///  画出到目的点的方向线
        /// </summary>
        /// <param name="g"></param>
        private void DrawNav(Graphics g)
        {
            //打桩转向信息
            string pilingSplitSign = ",";
            //本船
            double thisBoatX = ProjectManager.MeasureUnit.BoatDatums[0].OriginX;
            // All guidance is measured from boat 0, whatever boat is selected for the arm display.
            double thisBoatY = ProjectManager.MeasureUnit.BoatDatums[0].OriginY;
            double thisBoatH = ProjectManager.MeasureUnit.BoatDatums[0].OriginH;

            // In point mode the guide runs to each point that is both current and chosen, and
            // Constant.pilingInfo is rebuilt for it.
            if (WorkModeManager.NavMode  == EmNavMode.NAV_POINT)
            {
                Brush brush = new SolidBrush(Color.Green);
                Pen navLinePen = new Pen(brush, 2.0f);

                // Walks the list from the end. The replacement below keeps the list length and the
                // point's position, so the index stays valid.
                for (int i = ShapeDataManager.Instance.PointLib.Count - 1; i >= 0; i-- )
                {
                    GeoPoint p = ShapeDataManager.Instance.PointLib[i];
                    //同时以下条件满足才有导航线
                    if (p.IsCurr && p.IsChosen)
                    {
                        // dEast and dNorth are plain coordinate differences, target minus boat.
                        dEast = p.X - thisBoatX;
                        dNorth = p.Y - thisBoatY;
                        dDis = OperateHelper.CalDistance(thisBoatX, thisBoatY, p.X, p.Y);
                        
                        // On entering the 3-unit zone the view is filled to the boat and target
                        // and then centred on the target, once per entry because disFlag is set.
                        if (dDis <= 3 && !disFlag)
                        {
                            Canvas.DxfLayer.FillToScreen(new PointF((float)thisBoatX, (float)thisBoatY), new PointF((float)p.X, (float)p.Y));
                            MoveToCenter(p.X, p.Y);
                            disFlag = true;
                        }

                        // Leaving the zone re-centres once and clears the flag, so the next
                        // approach triggers the fill again.
                        if (dDis > 3 && disFlag)
                        {
                            MoveToCenter(p.X, p.Y);
                            disFlag = false;
                        }

                        // The azimuth is taken from the target to the boat, in radians (it is
                        // converted with 180/π). The boat's Angle in degrees is subtracted, and
                        // the result is turned back into radians.
                        double dAzimuth = GARVIVEX.Common.MathHelper.Azimuth(p.X, p.Y, thisBoatX, thisBoatY);
                        double dCompass = (dAzimuth * 180 / Math.PI - ProjectManager.MeasureUnit.BoatDatums[0].Angle) * Math.PI / 180;
                        // The negation turns the target-to-boat direction into boat-to-target
                        // offsets. For example, dCompass=π gives cos=-1, so dFront=dDis and
                        // dRight≈0: the target is straight ahead.
                        dFront = -dDis * Math.Cos(dCompass);
                        dRight = -dDis * Math.Sin(dCompass);

                        //跑打桩
                        if (dDis <= Constant.pilingDiff)
                        {
                            // Within Constant.pilingDiff the point is replaced by a copy of itself
                            // marked current and chosen, at the same index.
                            GeoPoint pilingP = new GeoPoint(p);
                            pilingP.IsCurr = pilingP.IsChosen = true;

                            ShapeDataManager.Instance.PointLib.RemoveAt(i);
                            ShapeDataManager.Instance.PointLib.Insert(i, pilingP);
                        }
                        // The record is comma-separated: the $CHCDZ tag, the ID left-padded with
                        // zeros to 12 characters, target X/Y/Z, boat X/Y/H, then dFront and
                        // dRight, ending with CRLF. With several current points, the lowest index
                        // is written last and wins.
                        Constant.pilingInfo = "$CHCDZ" + pilingSplitSign +
                 p.ID.PadLeft(12, '0') + pilingSplitSign +
                 GetPilingFormat(p.X) + pilingSplitSign +
                 GetPilingFormat(p.Y) + pilingSplitSign +
                 GetPilingFormat(p.Z) + pilingSplitSign +
                 GetPilingFormat(thisBoatX) + pilingSplitSign +
                 GetPilingFormat(thisBoatY) + pilingSplitSign +
                 GetPilingFormat(thisBoatH) + pilingSplitSign +
                 GetPilingFormat(dFront) + pilingSplitSign +
                 GetPilingFormat(dRight)+ "\r\n";

                        // Both ends are converted to pixels for drawing; the distances above stay
                        // in model units.
                        Point2D f = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(
                  new Point2D(thisBoatX, thisBoatY));
                        Point2D t = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(
                  new Point2D(p.X, p.Y));

                        PointF _pf = new PointF((float)f.X, (float)f.Y);
                        PointF _pt = new PointF((float)t.X, (float)t.Y);                     
                        
                        navLinePen.DashStyle = DashStyle.Custom;
                        navLinePen.DashPattern = new float[] { 5, 5 };
                        // The far end of the dashed line is the result of OperateHelper.CutDown on
                        // the canvas size and the two pixel points.
                        g.DrawLine(navLinePen, _pf, OperateHelper.CutDown(Canvas.Width, Canvas.Height, _pf, _pt));
                        _hasCurrPoint = true;
                    }
                }

                brush.Dispose();
                navLinePen.Dispose();
            }
            else if (WorkModeManager.NavMode == EmNavMode.NAV_LINE)
            {
                // Line mode clears the piling record; only point mode fills it.
                Constant.pilingInfo = string.Empty;
                foreach (Line p in ShapeDataManager.Instance.LineLib)
                {
                    if (p.IsCurr && p.IsChosen)
                    {
                        Point2D startPoint = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(
                            new Point2D(p.PointList[0].X, p.PointList[0].Y));
                        Point2D endPoint = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(
                            new Point2D(p.PointList[1].X, p.PointList[1].Y));
                        Point2D BoatPoint = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(
                            new Point2D(thisBoatX, thisBoatY));

                        PointF _pStart = new PointF((float)startPoint.X, (float)startPoint.Y);
                        PointF _pEnd = new PointF((float)endPoint.X, (float)endPoint.Y);
                        PointF _pBoat = new PointF((float)BoatPoint.X, (float)BoatPoint.Y);

                        //计算线段导航线起始结束点
                        double startDis = OperateHelper.CalDistance(p.PointList[0].X, p.PointList[0].Y, thisBoatX, thisBoatY);
                        // Both distances are measured in model space from the raw first and second
                        // points, before any swap.
                        double endDis = OperateHelper.CalDistance(p.PointList[1].X, p.PointList[1].Y, thisBoatX, thisBoatY);

                        dStartDis = startDis;
                        dEndDis = endDis;

                        // The swap changes only the published values. The endpoint choice below
                        // still uses startDis and endDis.
                        if (bIsChangeStartEnd)
                        {
                            double temp = 0;
                            temp = dStartDis;
                            dStartDis = dEndDis;
                            dEndDis = temp;
                        }

                        // The magnitude comes from PointToLine and the sign from JudgeSide. A
                        // result of -1 flips it, and any other value leaves it as computed.
                        int judgeSide = OperateHelper.JudgeSide(thisBoatX, thisBoatY, p.PointList[0].X, p.PointList[0].Y, p.PointList[1].X, p.PointList[1].Y);
                        dLineLeftDis = OperateHelper.PointToLine(thisBoatX, thisBoatY, p.PointList[0].X, p.PointList[0].Y, p.PointList[1].X, p.PointList[1].Y);
                        if (judgeSide == -1)
                            dLineLeftDis = -dLineLeftDis;
                        else if (judgeSide == 1)
                            dLineLeftDis = dLineLeftDis;

                        //行下线的垂足
                        float x1, y1, x2, y2;
                        // The segment endpoints are in pixel space, so the perpendicular foot is
                        // found in screen coordinates.
                        x1 = _pEnd.X;
                        y1 = _pEnd.Y;
                        x2 = _pStart.X;
                        y2 = _pStart.Y;
                        float k, m ,n;
                        // The line is written as k*x + m*y + n = 0. A vertical segment becomes x -
                        // x1 = 0 to avoid dividing by zero.
                        if (x1 == x2)
                        {
                            k = 1;
                            m = 0;
                            n = -x1;
                        }
                        else
                        {
                            // k is the negated slope and m is 1, so y = -k*x - n passes through
                            // both endpoints.
                            k = (y2 - y1) / (x1 - x2);
                            m = 1;
                            n = (x1 * y2 - x2 * y1) / (x2 - x1);
                        }
                        PointF foot = new PointF();
                        // This is the standard foot of the perpendicular from the boat to k*x +
                        // m*y + n = 0. For example, endpoints (0,0) and (10,0) give k=0, m=1, n=0,
                        // and a boat at (4,5) has its foot at (4,0).
                        float divisor = k * k + m * m;
                        foot.X = (float)(m * m * _pBoat.X - k * m * _pBoat.Y - k * n) / divisor;
                        foot.Y = (float)(k * k * _pBoat.Y - k * m * _pBoat.X - m * n) / divisor;

                        Pen dashPen = new Pen(Color.Green, 2.0f);
                        dashPen.DashStyle = DashStyle.Custom;
                        dashPen.DashPattern = new float[] { 5, 5 };

                        // The foot lies within the segment when it falls between the endpoints on
                        // both axes. In that case the guide goes straight to the line; otherwise
                        // it goes to the nearer endpoint. A boat at (15,5) fails the test and is
                        // sent to the end at (10,0).
                        if ((foot.X - _pStart.X) * (foot.X - _pEnd.X) <= 0 && (foot.Y - _pStart.Y) * (foot.Y - _pEnd.Y) <= 0)
                        {
                            g.DrawLine(dashPen, _pBoat, OperateHelper.CutDown(Canvas.Width, Canvas.Height, _pBoat, foot));
                        }
                        else if(Math.Abs(startDis) <= Math.Abs(endDis))
                        {
                            g.DrawLine(dashPen, _pBoat, OperateHelper.CutDown(Canvas.Width, Canvas.Height, _pBoat, _pStart));
                        }
                        else
                        {
                            g.DrawLine(dashPen, _pBoat, OperateHelper.CutDown(Canvas.Width, Canvas.Height, _pBoat, _pEnd));
                        }
                        // Marks that the last guidance drawn was to a line, not a point.
                        _hasCurrPoint = false;
                    }
                }
            }
            else 
            {
                // With no nav mode active there is no piling target.
                Constant.pilingInfo = string.Empty;
            }
        }

        /// <summary>
        /// 画偏航距离
        /// </summary>
        /// <param name="g"></param>
        private void DrawYaw(Graphics g)
        {
            // While stopped, the marker is forced to the centre of the gauge.
            if (!ProjectManager.MeasureUnit.Running)
            {
                _dLineLeftDis = 0;
            }
            Brush brush = new SolidBrush(Color.White);
            Pen p = new Pen(brush, 2.0f);
            if (Canvas.BackColorReserve)
            {
                brush = new SolidBrush(Color.Black);
                p = new Pen(brush, 2.0f);
            }
            FontFamily fm = new FontFamily("微软雅黑");
            Font f = new Font(fm, 8, FontStyle.Regular);

            // Integer division fits ten units on each side into half the canvas width. For
            // example, a width of 800 gives unitLen=20, so the ticks run from x=200 to x=600
            // around 400.
            int unitLen =  Canvas.Width / 2 / 20;
            // The gauge sits 40 px above the bottom edge, centred horizontally.
            Point pointCenter = new Point(Canvas.Width / 2, Canvas.Height - 40);
            Point pointLeft = new Point(Canvas.Width / 2 - unitLen * 10, Canvas.Height - 40);
            Point pointRight = new Point(Canvas.Width / 2 + unitLen * 10, Canvas.Height - 40);

            g.DrawLine(p, pointLeft, pointRight);
            g.DrawLine(p, pointCenter, new Point(pointCenter.X, pointCenter.Y - 25));

            // Labels 0 to 10 mirror outward from the centre on both sides.
            for (int i = 0; i <= 10; i++)
            {
                int height = 15;
                // Even ticks are drawn taller (20 px) than odd ones (15 px).
                if (i % 2 == 0 )
                {
                    height = 20;
                }
                g.DrawLine(p, new Point(pointCenter.X - i * unitLen, pointCenter.Y), new Point(pointCenter.X - i * unitLen, pointCenter.Y - height));
                g.DrawString(i.ToString(), f, brush, new Point(pointCenter.X - i * unitLen - 5, pointCenter.Y + 5));

                g.DrawLine(p, new Point(pointCenter.X + i * unitLen, pointCenter.Y), new Point(pointCenter.X + i * unitLen, pointCenter.Y - height));
                g.DrawString(i.ToString(), f, brush, new Point(pointCenter.X + i * unitLen - 5, pointCenter.Y + 5));

            }

            // Beyond ±10 units the marker would leave the gauge, so it is not drawn.
            if (Math.Abs(dLineLeftDis) <= 10)
            {
                Pen cp = new Pen(Color.Red, 2);
                // A positive dLineLeftDis moves the red triangle to the left of centre. For
                // example, 2.5 with unitLen=20 puts its apex 50 px left. The base corners sit 5 px
                // on either side of the apex.
                int centerX = pointCenter.X - (int)(dLineLeftDis * unitLen);
                int leftX = pointCenter.X - (int)(dLineLeftDis * unitLen - 5);
                int rightX = pointCenter.X - (int)(dLineLeftDis * unitLen + 5);

                g.DrawLine(cp, new Point(centerX, pointCenter.Y - 5), new Point(leftX, pointCenter.Y + 5));
                g.DrawLine(cp, new Point(centerX, pointCenter.Y - 5), new Point(rightX, pointCenter.Y + 5));
                g.DrawLine(cp, new Point(leftX, pointCenter.Y + 5), new Point(rightX, pointCenter.Y + 5));
            }
            
            brush.Dispose();
            p.Dispose();
            fm.Dispose();
            f.Dispose();
        }

        /// <summary>
        /// 画比例
        /// </summary>
        /// <param name="g"></param>
        private void DrawScale(Graphics g)
        {
            //绘图区右下角标注比例尺
            Brush brush = new SolidBrush(Color.White);
            // Text and lines follow the background: black when it is reversed, white otherwise.
            if (BackColorReserve)
            {
                brush = new SolidBrush(Color.Black);
            }
            else
            {
                brush = new SolidBrush(Color.White);
            }
            Pen p = new Pen(brush, 1.0f);
            Font f = new Font("微软雅黑", 8, FontStyle.Regular);

            // The bar is 50 px long, from 100 px to 50 px in from the right edge, with end ticks 5
            // px tall.
            g.DrawLine(p, new Point(Canvas.Width - 100, Canvas.Height - 25), new Point(Canvas.Width - 50,Canvas.Height - 25));
            g.DrawLine(p, new Point(Canvas.Width - 100, Canvas.Height - 25), new Point(Canvas.Width - 100, Canvas.Height - 30));
            g.DrawLine(p, new Point(Canvas.Width - 50, Canvas.Height - 30), new Point(Canvas.Width - 50, Canvas.Height - 25));
            Point2D screenPoint1 = new Point2D();
            Point2D screenPoint2 = new Point2D();

            // The two sample points are 50 px apart, the same length as the drawn bar.
            screenPoint1.X = 100;
            screenPoint1.Y = Canvas.Height - 20;

            screenPoint2.X = 150;
            screenPoint2.Y = Canvas.Height - 20;

            Point2D planPoint1 = new Point2D(0, 0);
            Point2D planPoint2 = new Point2D(0, 0);
            // Both sample points are converted from screen to model space by ModelPixelConverter.
            planPoint2 = ModelPixelConverter.GetModelSpaceCoordinates(screenPoint2);
            planPoint1 = ModelPixelConverter.GetModelSpaceCoordinates(screenPoint1);

            // Canvas.Scale is written on every paint: the model Y difference between the samples
            // divided by Canvas.Unit. Other code reading Canvas.Scale sees the value from the last
            // paint.
            Canvas.Scale = Math.Abs(planPoint2.Y - planPoint1.Y) / Canvas.Unit;
            string unit = UnitConvert.UnitLengthConvert(Canvas.Scale, Unit.UnitFormat.LENGTH, 3, true);

            // The label is placed above the bar.
            g.DrawString(unit, f, brush, new Point(Canvas.Width - 100, Canvas.Height - 50));

            brush.Dispose();
            p.Dispose();
            f.Dispose();
        }

        /// <summary>
        /// 画坐标（东、北）
        /// </summary>
        /// <param name="g"></param>
        private void DrawCoordinate(Graphics g)
        {
            //绘图区左下角标注坐标方向
            string East = "E";
            string North = "N";
            Brush brush = new SolidBrush(Color.White);
            if (BackColorReserve)
            {
                brush = new SolidBrush(Color.Black);
            }
            else
            {
                brush = new SolidBrush(Color.White);
            }
            Pen p = new Pen(brush, 1.0f);
            Font f = new Font("微软雅黑", 8, FontStyle.Regular);

            // The north arrow is 40 px tall, rising from the bottom-left corner, with arrowhead
            // strokes 4 px to each side.
            g.DrawLine(p, new Point(10, Canvas.Height - 10), new Point(10, Canvas.Height - 50));
            g.DrawLine(p, new Point(14, Canvas.Height - 45), new Point(10, Canvas.Height - 50));
            g.DrawLine(p, new Point(6, Canvas.Height - 45), new Point(10, Canvas.Height - 50));
            g.DrawLine(p, new Point(10, Canvas.Height - 10), new Point(50, Canvas.Height - 10));
            g.DrawLine(p, new Point(45, Canvas.Height - 14), new Point(50, Canvas.Height - 10));
            g.DrawLine(p, new Point(45, Canvas.Height - 6), new Point(50, Canvas.Height - 10));
            // Each label is placed just beyond the tip of its arrow.
            g.DrawString(North, f, brush, new Point(10, Canvas.Height - 60));
            g.DrawString(East, f, brush, new Point(50, Canvas.Height - 20));

            brush.Dispose();
            p.Dispose();
            f.Dispose();
        }

        /// <summary>
        ///  让选中当前点移动到船体中心
        /// </summary>
        private void MoveToCenter(int index)
        {
            // The boat origin is converted to pixels to test whether it is still visible.
            Point2D Porigion = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(
                new Point2D(ProjectManager.MeasureUnit.BoatDatums[index].OriginX, ProjectManager.MeasureUnit.BoatDatums[index].OriginY));

            // Automatic panning happens only in measure or show work modes.
            if (WorkModeManager.WorkMode == EmWorkMode.WORK_MESSURE || WorkModeManager.WorkMode == EmWorkMode.WORK_SHOW)
            {
                // While the boat is anywhere inside the control bounds the view stays still, so
                // small moves do not shake the map.
                if (Porigion.X < 0 || Porigion.X > (Canvas as UserControl).Width ||
                    Porigion.Y < 0 || Porigion.Y > (Canvas as UserControl).Height)
                {
                    // The pan moves the boat to the centre. For example, in an 800×600 control a
                    // boat at pixel (900,300) gives a move of (500,0), and translation shifts by
                    // (-500,0).
                    int moveX = (int)(Porigion.X - (Canvas as UserControl).Width / 2);
                    int moveY = (int)(Porigion.Y - (Canvas as UserControl).Height / 2);
                    Canvas.DxfLayer.transLation = Canvas.DxfLayer.transLation + new Vector3D(-moveX, -moveY, 0);
                    // The transform has to be recalculated after changing transLation, or later
                    // coordinate conversions keep the old offset.
                    Canvas.DxfLayer.CalculateTo2DTransform();
                }
            }
        }

        /// <summary>
        ///  让选中当前点移动到船体中心
        /// </summary>
        private void MoveToCenter(double x, double y)
        {
            // Unlike the boat version, this overload centres the given model point with no
            // visibility test.
            Point2D Porigion = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(
                new Point2D(x, y));

            if (WorkModeManager.WorkMode == EmWorkMode.WORK_MESSURE || WorkModeManager.WorkMode == EmWorkMode.WORK_SHOW)
            {
                // Same centring offset as above, in pixels. It also applies only in measure or
                // show work modes.
                int moveX = (int)(Porigion.X - (Canvas as UserControl).Width / 2);
                int moveY = (int)(Porigion.Y - (Canvas as UserControl).Height / 2);
                Canvas.DxfLayer.transLation = Canvas.DxfLayer.transLation + new Vector3D(-moveX, -moveY, 0);
                Canvas.DxfLayer.CalculateTo2DTransform();
            }
        }

        /// <summary>
        /// Formats a model value as signed thousandths for the piling record.
        /// </summary>
        private string GetPilingFormat(double value)
        {
            // Multiplies by 1000 and truncates toward zero. For example, 1.2349 becomes 1234 and
            // -0.5 becomes -500.
            long valueTemp = (long)(value * 1000);//转换成毫米
            string valueFormat;
            if (valueTemp >= 0)
            {
                // The '+' is a literal in the custom format, so a non-negative value becomes "+"
                // and 12 digits, such as "+000000001234". A negative value gets .NET's own minus
                // sign, as in "-000000000500", so both forms have the same width.
                valueFormat = string.Format("{0:+000000000000}", valueTemp);
            }
            else
            {
                valueFormat = string.Format("{0:000000000000}", valueTemp);
            }
            return valueFormat;
        }

        #region 船图形

        /// <summary>
        /// A mutable value type holding a centre and radius in float. Because it is a struct,
        /// reading one from a List gives a copy, so changes to that copy are not stored back in the
        /// list.
        /// </summary>
        public struct Circle
        {
            private float _x;
            private float _y;
            private float _r;

            public Circle(float x, float y, float r)
            {
                _x = x;
                _y = y;
                _r = r;
            }

            public float X { get { return _x; } set { _x = value; } }

            public float Y { get { return _y; } set { _y = value; } }

            public float R { get { return _r; } set { _r = value; } }
        }
        #endregion

        #region private 变量
        /// <summary>
        /// Width of the green arm line in DrawMotin.
        /// </summary>
        private int lineSize = 10;
        /// <summary>
        /// Diameter of the arm dot in DrawMotin. Half of it is subtracted from X and Y to centre
        /// the dot on the point.
        /// </summary>
        private float cricleSize = 10;
        #endregion
    }
}
