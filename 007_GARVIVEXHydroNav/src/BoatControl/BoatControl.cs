/*
 * Interactive WinForms control that draws polylines and circle beacons given in world coordinates,
 * and lets the user pan, zoom, draw and edit them with the mouse. Each shape is kept twice in
 * index-aligned lists: modelSpace holds world coordinates and pixelSpace holds the same points
 * mapped through the toDC matrix. Any change to toDC is followed by rebuilding toWorld as its
 * inverse and recomputing pixelSpace from modelSpace. Mouse input in pixels goes back to world
 * coordinates through toWorld. Shapes are loaded from and saved to shapefiles, a comma-separated
 * circle text file and a binary custom format; the loaders set toDC before they build pixelSpace.
 * A BindingList exposes all vertices as one flat list and writes edits made to it back into the
 * shapes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MapTools;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using VPoint = WW.Math.Point;


namespace GARVIVEX.HydroNav.BoatControl
{
    public partial class BoatControl : UserControl
    {
        #region Fields
        //初始化最大最小点
        private double max_x = double.MinValue;
        /// <summary>
        /// With max_x, these bounds start inverted so that the first circle read by LoadCircle
        /// replaces them. LoadShp merges them with the file's own bounds, and Recover resets them.
        /// </summary>
        private double max_y = double.MinValue;
        private double min_x = double.MaxValue;
        private double min_y = double.MaxValue;

        /// <summary>
        /// Default world box from -5 to 5 on both axes, used by Recover and by LoadCustomFile when
        /// the stored bounds are infinite.
        /// </summary>
        private const double InitMin = -5;
        private const double InitMax = 5;
        private readonly Color foreColor = Color.White;
        //转换矩阵
        private Matrix toDC = new Matrix();
        /// <summary>
        /// Always rebuilt as a clone of toDC and then inverted, so it maps pixels back to world
        /// coordinates.
        /// </summary>
        private Matrix toWorld = new Matrix();
        //模型空间绘图对象
        private List<ShpObject> modelSpace = new List<ShpObject>();
        //像素空间绘图对象
        private List<ShpObject> pixelSpace = new List<ShpObject>();
        //光标地点
        private BindingList<PointF> _bindings = new BindingList<PointF>();
        /// <summary>
        /// Circles stay in world coordinates and are mapped to pixels on each paint, not cached.
        /// </summary>
        private BindingList<Circle> _circles = new BindingList<Circle>();
        private bool _showGrid;
        private ZoomMode _zoomMode;
        private WorkMode _workMode;
        private PointF _mouseLocation;
        /// <summary>
        /// Pixel distance used both for hit-testing vertices and for snapping to neighbouring
        /// vertices.
        /// </summary>
        private const int RangeThreshold = 10;
        private PaintMode paintMode;
        private EditMode editMode;
        /// <summary>
        /// While painting, these reference the last entries of modelSpace and pixelSpace, so
        /// addPoint can append to both.
        /// </summary>
        private ShpObject currentShapeModel, currentShapePixel;
        /// <summary>
        /// Part is the shape index and One is the vertex index; the pair is only meaningful while
        /// EditMode.Select is set.
        /// </summary>
        private IndexPair selectIndex;
        /// <summary>
        /// Fraction of the control's width and height that calculateTransform leaves free around
        /// the fitted box.
        /// </summary>
        private const double Margin = 0.07;
        private float initPx = 0.8f;
        /// <summary>
        /// Set to 1 after a wheel-up, to 2 after a wheel-down, and back to 0 on every mouse move.
        /// </summary>
        private int upDownFlag = 0;
        private Pen pDotline;//虚线虚线
        private Pen pLine;//实线
        private SolidBrush bLine;//小点点
        private SolidBrush bEditDot;//蓝色点
        private SolidBrush bPaintDot;//红点点
        private SolidBrush bSelectDot;//橙色点
        #endregion

        #region Constructed
        /// <summary>
        /// Builds the drawing pens and brushes once and hooks the binding list so that edits made
        /// through it reach the shapes.
        /// </summary>
        public BoatControl()
        {
            InitializeComponent();

            // Double-buffered user painting, so each Invalidate redraws the whole scene without
            // flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
            pLine = new Pen(this.foreColor, 1.8f);
            bLine = new SolidBrush(foreColor);
            bEditDot = new SolidBrush(Color.DeepSkyBlue);
            bPaintDot = new SolidBrush(Color.Red);
            bSelectDot = new SolidBrush(Color.OrangeRed);

            pDotline = new Pen(Color.Gray, 1.0f);
            //虚线设置
            pDotline.DashStyle = DashStyle.Custom;
            // Dash pattern of 2 units drawn and 3 units skipped, scaled by the pen width of 1.
            pDotline.DashPattern = new float[] { 2.0f, 3.0f };

            _bindings.ListChanged += new ListChangedEventHandler(bindings_ListChanged);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// 控件绘图函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing order is grid, then lines, then vertex dots, then circles, so each later
            // layer is drawn over the earlier ones.
            Graphics DC = e.Graphics;
            DC.SmoothingMode = SmoothingMode.AntiAlias;

            PaintGrid(DC);

            PaintLine(DC);

            PaintPoint(DC);

            PaintCircle(DC);

            base.OnPaint(e);
        }
        /// <summary>
        /// 鼠标左键增加坐标点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Exceptions from adding a point are shown in a message box instead of propagating out
            // of the event.
            try
            {
                if (WorkMode == WorkMode.Paint)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // Uses the stored, possibly snapped location from OnMouseMove rather than
                        // e.Location, so a click lands on the snapped position.
                        addPoint(_mouseLocation);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // A right click ends the current polyline; the next left click starts a
                        // new shape in addPoint.
                        paintMode = PaintMode.Painted;
                    }
                }

                base.OnMouseClick(e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 鼠标移出绘图区域状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the control ends painting, so the rubber-band segment to the cursor is no
            // longer drawn.
            paintMode = PaintMode.Painted;
            this.Invalidate();
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (_workMode == WorkMode.Edit)
            {
                // Each press in Edit mode redoes the selection: a vertex within RangeThreshold is
                // selected, otherwise the selection is cleared.
                if (searchPoint(e.Location, RangeThreshold, ref this.selectIndex))
                {
                    editMode |= EditMode.Select;
                }
                else
                {
                    editMode &= ~EditMode.Select;
                }
            }
            // Drag is set on any press in any mode and cleared in OnMouseUp. Edit dragging needs
            // editMode to equal exactly Drag plus Select.
            this.editMode |= EditMode.Drag;
        }
        /// <summary>
        /// 鼠标左键抬起事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            this.editMode &= ~EditMode.Drag; ;
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Starts as the raw cursor position and is replaced below by a snapped position when
            // one applies.
            PointF _newMouseLocation = (PointF)e.Location;

            if (WorkMode == WorkMode.Drag)
            {
                if ((editMode & EditMode.Drag) == EditMode.Drag)
                {
                    // Pans by appending the mouse delta in pixels. For example, a move from
                    // (100,50) to (110,45) shifts the view by (10,-5).
                    toDC.Translate(_newMouseLocation.X - _mouseLocation.X, _newMouseLocation.Y - _mouseLocation.Y, MatrixOrder.Append);
                    toWorld = toDC.Clone();
                    toWorld.Invert();
                    // pixelSpace is rebuilt by copying the world points over the pixel points and
                    // transforming them in place, which relies on each pair of shapes having equal
                    // point arrays.
                    for (int i = 0; i < modelSpace.Count; i++)
                    {
                        modelSpace[i].Points.CopyTo(pixelSpace[i].Points, 0);
                        toDC.TransformPoints(pixelSpace[i].Points);
                    }
                }
            }
            else
            {
                // Hovering within RangeThreshold of an existing vertex snaps the cursor onto it,
                // which lets a new polyline join an existing vertex exactly.
                IndexPair index = new IndexPair();
                if (searchPoint(e.Location, RangeThreshold, ref index))
                {
                    _newMouseLocation = pixelSpace[index.Part].Points[index.One];
                }
                else
                {
                    if (this.WorkMode == WorkMode.Paint && paintMode == PaintMode.Painting)
                    {
                        // While painting, the cursor snaps to the last vertex's axis. With the
                        // last vertex at (100,100) and the cursor at (105,140), xOffset is 5 and
                        // yOffset is 40, so X snaps to 100 and the segment is vertical.
                        ShpObject currentShpObject = pixelSpace[pixelSpace.Count - 1];
                        PointF lastPoint = currentShpObject.Points[currentShpObject.Length - 1];
                        float xOffset = e.X - lastPoint.X;
                        xOffset = xOffset > 0 ? xOffset : -xOffset;
                        float yOffset = e.Y - lastPoint.Y;
                        yOffset = yOffset > 0 ? yOffset : -yOffset;
                        if (xOffset < yOffset && xOffset < 10)
                        {
                            _newMouseLocation.X = lastPoint.X;
                        }
                        if (yOffset < xOffset && yOffset < 10)
                        {
                            _newMouseLocation.Y = lastPoint.Y;
                        }
                    }
                    else if (this.WorkMode == WorkMode.Edit && editMode == (EditMode.Drag | EditMode.Select))
                    {
                        // Offsets start at RangeThreshold, so a missing neighbour (the first or
                        // last vertex) never passes the strict less-than tests below and is never
                        // indexed.
                        float xOffsetPre = RangeThreshold, yOffsetPre = RangeThreshold, xOffsetNext = RangeThreshold, yOffsetNext = RangeThreshold;
                        if (selectIndex.One != 0)
                        {
                            xOffsetPre = e.X - pixelSpace[selectIndex.Part].Points[selectIndex.One - 1].X;
                            xOffsetPre = xOffsetPre > 0 ? xOffsetPre : -xOffsetPre;
                            yOffsetPre = e.Y - pixelSpace[selectIndex.Part].Points[selectIndex.One - 1].Y;
                            yOffsetPre = yOffsetPre > 0 ? yOffsetPre : -yOffsetPre;
                        }
                        if (selectIndex.One != pixelSpace[selectIndex.Part].Length - 1)
                        {
                            xOffsetNext = e.X - pixelSpace[selectIndex.Part].Points[selectIndex.One + 1].X;
                            xOffsetNext = xOffsetNext > 0 ? xOffsetNext : -xOffsetNext;
                            yOffsetNext = e.Y - pixelSpace[selectIndex.Part].Points[selectIndex.One + 1].Y;
                            yOffsetNext = yOffsetNext > 0 ? yOffsetNext : -yOffsetNext;
                        }
                        // The previous neighbour is tried first; the next neighbour overrides it
                        // only when it is closer on that axis.
                        if (xOffsetPre < RangeThreshold)
                        {
                            _newMouseLocation.X = pixelSpace[selectIndex.Part].Points[selectIndex.One - 1].X;
                        }
                        if (xOffsetNext < RangeThreshold && xOffsetNext < xOffsetPre)
                        {
                            _newMouseLocation.X = pixelSpace[selectIndex.Part].Points[selectIndex.One + 1].X;
                        }
                        if (yOffsetPre < RangeThreshold)
                        {
                            _newMouseLocation.Y = pixelSpace[selectIndex.Part].Points[selectIndex.One - 1].Y;
                        }
                        if (yOffsetNext < RangeThreshold && yOffsetNext < yOffsetPre)
                        {
                            _newMouseLocation.Y = pixelSpace[selectIndex.Part].Points[selectIndex.One + 1].Y;
                        }
                    }
                }

                // Dragging writes the snapped location into both spaces through editPoint.
                if (this.WorkMode == WorkMode.Edit && editMode == (EditMode.Drag | EditMode.Select))
                {
                    editPoint(_newMouseLocation);
                }
            }

            // The stored location is the snapped one, which addPoint, the rubber-band line and
            // MouseLocation all use.
            _mouseLocation = _newMouseLocation;

            // Clears the wheel direction once the mouse moves.
            upDownFlag = 0;
            this.Invalidate();
        }
        /// <summary>
        /// 鼠标滚轮，缩进放大坐标
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            float zoomValue;
            // The factors 1.25 and 0.8 are reciprocals, so one notch in and one notch out return
            // to the same scale.
            if (e.Delta > 0)
            {
                // The wheel direction is recorded even when ZoomMode is None, which returns just
                // below.
                upDownFlag = 1;
                zoomValue = 1.25f;
            }
            else
            {
                upDownFlag = 2;
                zoomValue = 0.8f;
            }

            if (_zoomMode == ZoomMode.None)
            {
                return;
            }
            if (_zoomMode == ZoomMode.Center)
            {
                // Zooms about the control's centre by moving the centre to the origin, scaling and
                // moving it back. With a 400x300 control and factor 1.25, pixel (300,150) goes to
                // (100,0), then (125,0), then (325,150).
                toDC.Translate(-this.Width / 2f, -this.Height / 2f, MatrixOrder.Append);
                toDC.Scale(zoomValue, zoomValue, MatrixOrder.Append);
                toDC.Translate(this.Width / 2f, this.Height / 2f, MatrixOrder.Append);
                toWorld = toDC.Clone();
                toWorld.Invert();
            }
            else if (_zoomMode == ZoomMode.Mouse)
            {
                // Same sequence anchored at the cursor, so the world point under the mouse stays
                // under it.
                toDC.Translate(-_mouseLocation.X, -_mouseLocation.Y, MatrixOrder.Append);
                toDC.Scale(zoomValue, zoomValue, MatrixOrder.Append);
                toDC.Translate(_mouseLocation.X, _mouseLocation.Y, MatrixOrder.Append);
                toWorld = toDC.Clone();
                toWorld.Invert();
            }
            // Both zoom modes change toDC, so pixelSpace is recomputed from modelSpace.
            for (int i = 0; i < modelSpace.Count; i++)
            {
                modelSpace[i].Points.CopyTo(pixelSpace[i].Points, 0);
                toDC.TransformPoints(pixelSpace[i].Points);
            }

            this.Invalidate();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Delete acts only when a vertex is selected and no button is held, since OnMouseUp
            // has cleared Drag.
            if (this.WorkMode == WorkMode.Edit && editMode == EditMode.Select)
            {
                if (e.KeyData == Keys.Delete)
                {
                    // Deleting the only vertex of a shape removes the whole shape from both lists,
                    // so no empty shape is left behind.
                    if (modelSpace[selectIndex.Part].Length == 1)
                    {
                        modelSpace.RemoveAt(selectIndex.Part); pixelSpace.RemoveAt(selectIndex.Part);
                    }
                    else
                    {
                        modelSpace[selectIndex.Part].RemoveAt(selectIndex.One);
                        pixelSpace[selectIndex.Part].RemoveAt(selectIndex.One);
                    }
                    // The selection is cleared because selectIndex may now point past the end or
                    // at another vertex.
                    this.editMode &= ~EditMode.Select;
                }
            }
            this.Invalidate();
        }
        #endregion
        #region Methods
        /// <summary>
        /// 重置坐标点
        /// </summary>
        public void Recover()
        {
            // Clears shapes and circles, resets the bounds fields and fits the view to the default
            // box.
            this.modelSpace.Clear();
            this.pixelSpace.Clear();
            _circles.Clear();
            this.paintMode = PaintMode.Painted;
            this.editMode = EditMode.None;

            max_x = double.MinValue;
            max_y = double.MinValue;
            min_x = double.MaxValue;
            min_y = double.MaxValue;
            calculateTransform(InitMax, InitMax, InitMin, InitMin);
            this.Invalidate();
        }
        /// <summary>
        /// 载入平台文件
        /// </summary>
        /// <param name="filePath"></param>
        public void LoadShp(string filePath)
        {
            // Replaces all shapes with the shapefile's entities and fits the view to the file's
            // bounds merged with the control's bounds fields.
            if (!File.Exists(filePath))
            { throw (new Exception(Resources.Ctl_NotExistedFile)); }

            double[] adfMinBound = new double[4];
            double[] adfMaxBound = new double[4];
            int points = 0;
            ShapeLib.ShapeType shapeType = ShapeLib.ShapeType.NullShape;

            // The handle must be released with SHPClose once all entities have been read.
            IntPtr sdHandle = ShapeLib.SHPOpen(filePath, "rb+");
            if (sdHandle.Equals(IntPtr.Zero))
            {
                throw (new Exception(Resources.Ctl_UnableOpen));
            }

            // Fills points with the entity count; in each bound array index 0 is X and index 1 is
            // Y.
            ShapeLib.SHPGetInfo(sdHandle, ref points, ref shapeType, adfMinBound, adfMaxBound);

            //比较当前BoatControl控件和载入的文件中的坐标极值
            adfMinBound[0] = Math.Min(this.min_x, adfMinBound[0]);
            adfMinBound[1] = Math.Min(this.min_y, adfMinBound[1]);
            adfMaxBound[0] = Math.Max(this.max_x, adfMaxBound[0]);
            adfMaxBound[1] = Math.Max(this.max_y, adfMaxBound[1]);

            // Fits a box that is symmetric about the world origin, so the origin stays at the
            // control's centre. For example, X from -2 to 8 gives a box from -8 to 8. Circles read
            // by LoadCircle beforehand have widened the bounds fields and so are included in the
            // fit.
            calculateTransform(Math.Max(adfMaxBound[0], -adfMinBound[0]), Math.Max(adfMaxBound[1], -adfMinBound[1]), -Math.Max(adfMaxBound[0], -adfMinBound[0]), -Math.Max(adfMaxBound[1], -adfMinBound[1]));
            // Shapes already shown are discarded; circles are kept.
            this.modelSpace.Clear();
            this.pixelSpace.Clear();
            this.paintMode = PaintMode.Painted;
            this.editMode = EditMode.None;

            IntPtr pTempProperty;
            ShapeLib.SHPObject tempShape = new ShapeLib.SHPObject();
            ShpObject pTempShpObject, temp;

            // The managed copy buffers start at 1000 values and are reallocated only when an
            // entity has more vertices.
            int length = 1000;
            double[] adfX = new double[length];
            double[] adfY = new double[length];
            for (int i = 0; i < points; i++)
            {
                pTempProperty = ShapeLib.SHPReadObject(sdHandle, i);
                // Copies the native SHPObject that the pointer refers to into the managed
                // tempShape, whose padfX and padfY still point at native arrays.
                Marshal.PtrToStructure(pTempProperty, tempShape);

                int vertices = tempShape.nVertices;
                //根据读取元素数调整存储坐标缓冲区长度
                if (vertices > length)
                {
                    length = vertices;
                    adfX = new double[length];
                    adfY = new double[length];
                }
                pTempShpObject = new ShpObject(tempShape.nVertices);
                pTempShpObject.Length = tempShape.nVertices;
                Marshal.Copy(tempShape.padfX, adfX, 0, vertices);
                Marshal.Copy(tempShape.padfY, adfY, 0, vertices);
                for (int j = 0; j < vertices; j++)
                {
                    pTempShpObject.Points[j] = new PointF((float)adfX[j], (float)adfY[j]);
                }
                // The native entity is released once its coordinates have been copied into managed
                // points.
                ShapeLib.SHPDestroyObject(pTempProperty);

                modelSpace.Add(pTempShpObject);
                // The pixel copy uses the toDC set above, which is why the transform is calculated
                // before this loop.
                temp = pTempShpObject.Clone();
                toDC.TransformPoints(temp.Points);
                pixelSpace.Add(temp);
            }

            ShapeLib.SHPClose(sdHandle);

            this.Invalidate();
        }
        /// <summary>
        /// 加载圆信标
        /// </summary>
        /// <param name="filePath"></param>
        public void LoadCircle(string filePath)
        {
            // A missing file returns silently and leaves the current circles untouched.
            if (!File.Exists(filePath))
                return;

            _circles.Clear();

            StreamReader sReader = null;
            try
            {
                sReader = new StreamReader(filePath, Encoding.ASCII);
                string[] split;
                string tempStr;
                float x, y, radius;

                // Each line holds "x,y,radius", for example "1.5,2,0.5". The first line that does
                // not parse stops reading and keeps the circles read so far.
                while ((tempStr = sReader.ReadLine()) != null)
                {
                    split = tempStr.Split(new char[] { ',' });
                    if (split.Length != 3 || !float.TryParse(split[0], out x) || !float.TryParse(split[1], out y) || !float.TryParse(split[2], out radius))
                        break;

                    _circles.Add(new Circle(x, y, radius));

                    // Widens the control's bounds fields by each circle's extent. No redraw or
                    // refit happens here; the next LoadShp uses these bounds.
                    if (max_x < x + radius)
                        max_x = x + radius;
                    if (min_x > x - radius)
                        min_x = x - radius;
                    if (max_y < y + radius)
                        max_y = y + radius;
                    if (min_y > y - radius)
                        min_y = y - radius;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed whether or not parsing threw.
                if (sReader != null)
                    sReader.Close();
            }
        }
        /// <summary>
        /// 保存为平台文件
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveShp(string filePath)
        {
            //创建文件
            IntPtr sdHandle = ShapeLib.SHPCreate(filePath, ShapeLib.ShapeType.PolyLine);
            // Writes every non-empty shape as a PolyLine entity in world coordinates.
            if (sdHandle.Equals(IntPtr.Zero))
            {
                throw (new Exception(Resources.Ctl_UnableCreate));
            }

            int length = 1000;
            double[] adfX = new double[length];
            double[] adfY = new double[length];
            foreach (ShpObject s in modelSpace)
            {
                // Empty shapes are skipped, so the file can hold fewer entities than modelSpace
                // has shapes.
                if (s.Length == 0) continue;

                //根据Boatcontrol中每一部分坐标点的数量调整通信缓冲区
                if (s.Length > length)
                {
                    length = s.Length;
                    adfX = new double[length];
                    adfY = new double[length];
                }
                //遍历Boatcontrol中点集属性为转换数组建立新的shpobject
                for (int i = 0; i < s.Length; i++)
                {
                    // The world coordinates from modelSpace are written, not the pixel copies.
                    adfX[i] = s.Points[i].X;
                    adfY[i] = s.Points[i].Y;
                }
                IntPtr pTempProperty = ShapeLib.SHPCreateSimpleObject(ShapeLib.ShapeType.PolyLine, s.Length, adfX, adfY, null);
                // An index of -1 appends a new entity.
                ShapeLib.SHPWriteObject(sdHandle, -1, pTempProperty);
                ShapeLib.SHPDestroyObject(pTempProperty);
            }

            ShapeLib.SHPClose(sdHandle);
        }
        /// <summary>
        /// 保存为圆信标
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveCircle(string filePath)
        {
            StreamWriter sw = null;
            try
            {
                // Overwrites any existing file and writes ASCII text.
                sw = new StreamWriter(filePath, false, Encoding.ASCII);
                foreach (Circle c in _circles)
                {
                    // Uses the same "x,y,radius" line layout that LoadCircle parses.
                    sw.WriteLine(string.Format("{0},{1},{2}", c.X, c.Y, c.Radius));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }
        /// <summary>
        /// 保存为客户自定义文件格式
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveAsCustomFile(string filePath)
        {
            // These locals shadow the bounds fields. They stay infinite when there are no points
            // and no circles, which LoadCustomFile detects.
            double max_x = double.NegativeInfinity;
            double max_y = double.NegativeInfinity;
            double min_x = double.PositiveInfinity;
            double min_y = double.PositiveInfinity;
            foreach (ShpObject s in modelSpace)
            {
                for (int j = 0; j < s.Length; j++)
                {
                    if (max_x < s.Points[j].X)
                    {
                        max_x = s.Points[j].X;
                    }
                    if (min_x > s.Points[j].X)
                    {
                        min_x = s.Points[j].X;
                    }
                    if (max_y < s.Points[j].Y)
                    {
                        max_y = s.Points[j].Y;
                    }
                    if (min_y > s.Points[j].Y)
                    {
                        min_y = s.Points[j].Y;
                    }
                }
            }

            // Circles widen the stored bounds by their radius on each side.
            foreach(var v in _circles)
            {
                if (max_x < v.X + v.Radius)
                {
                    max_x = v.X + v.Radius;
                }
                if (min_x > v.X - v.Radius)
                {
                    min_x = v.X - v.Radius;
                }
                if (max_y < v.Y + v.Radius)
                {
                    max_y = v.Y + v.Radius;
                }
                if (min_y > v.Y - v.Radius)
                {
                    min_y = v.Y - v.Radius;
                }
            }

            Stream fs = null;
            BinaryWriter bw = null;
            try
            {
                // FileMode.Create truncates an existing file.
                fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                bw = new BinaryWriter(fs);
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                if (bw != null)
                    bw.Close();

                throw ex;
            }

            // Layout: max_x, max_y, min_x, min_y as doubles; an Int32 shape count; per shape an
            // Int32 vertex count followed by X and Y doubles; an Int32 circle count followed by x,
            // y and radius doubles. One two-point shape and no circles take 32+4+4+32+4 = 76
            // bytes.
            bw.Write(max_x);
            bw.Write(max_y);
            bw.Write(min_x);
            bw.Write(min_y);
            bw.Write(modelSpace.Count);
            foreach (ShpObject s in modelSpace)
            {
                bw.Write(s.Length);
                for (int i = 0; i < s.Length; i++)
                {
                    bw.Write((double)s.Points[i].X);
                    bw.Write((double)s.Points[i].Y);
                }
            }
            bw.Write(_circles.Count);
            foreach(Circle c in _circles)
            {
                bw.Write((double)c.X);
                bw.Write((double)c.Y);
                bw.Write((double)c.Radius);
            }

            // Closing the writer flushes its buffered data to the file stream.
            bw.Close();
            fs.Close();
        }
        /// <summary>
        /// 读取客户自定义格式文件
        /// </summary>
        /// <param name="stream"></param>
        public void LoadCustomFile(Stream stream)
        {
            // Reads the layout written by SaveAsCustomFile and replaces all shapes and circles.
            double max_x = double.NegativeInfinity;
            double max_y = double.NegativeInfinity;
            double min_x = double.PositiveInfinity;
            double min_y = double.PositiveInfinity;

            BinaryReader br = null;
            try
            {
                // Closing the reader at the end also closes the caller's stream.
                br = new BinaryReader(stream);
            }
            catch (Exception ex)
            {
                if (br != null)
                    br.Close();
                throw ex;
            }

            // The stored bounds set the view, or the default box when they are infinite. The
            // matrix must be in place before pixelSpace is built below.
            max_x = br.ReadDouble();
            max_y = br.ReadDouble();
            min_x = br.ReadDouble();
            min_y = br.ReadDouble();
            // Infinite bounds come from a file saved with no points and no circles.
            if (double.IsInfinity(max_x) || double.IsInfinity(max_y) || double.IsInfinity(min_x) || double.IsInfinity(min_y))
                calculateTransform(InitMax, InitMax, InitMin, InitMin);
            else
                calculateTransform(max_x, max_y, min_x, min_y);
            this.modelSpace.Clear();
            this.pixelSpace.Clear();
            this.paintMode = PaintMode.Painted;
            this.editMode = EditMode.None;

            // checkCount rejects counts that cannot fit in the remaining bytes before any shape is
            // built; each shape needs at least its 4-byte count.
            int len = br.ReadInt32();
            checkCount(stream, len, sizeof(int));
            for (int i = 0; i < len; i++)
            {
                int line = br.ReadInt32();
                // Each vertex takes two doubles, 16 bytes.
                checkCount(stream, line, 2 * sizeof(double));
                this.modelSpace.Add(new ShpObject(line));
                float x, y;
                for (int j = 0; j < line; j++)
                {
                    x = (float)br.ReadDouble();
                    y = (float)br.ReadDouble();
                    this.modelSpace[i].Add(new PointF(x, y));
                }

                // Pixel copy made with the toDC just calculated from the stored bounds.
                ShpObject temp = this.modelSpace[i].Clone();
                this.toDC.TransformPoints(temp.Points);
                this.pixelSpace.Add(temp);
            }

            this._circles.Clear();
            len = br.ReadInt32();
            // Each circle takes three doubles, 24 bytes.
            checkCount(stream, len, 3 * sizeof(double));
            for (int i = 0; i < len; i++)
            {
                float x, y, r;
                x = (float)br.ReadDouble();
                y = (float)br.ReadDouble();
                r = (float)br.ReadDouble();
                this._circles.Add(new Circle(x, y, r));
            }

            br.Close();

            this.Invalidate();
        }
        /// <summary>
        /// 增加一个圆信标
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="radius"></param>
        public void AddCircle(float x, float y, float radius)
        {
            // Coordinates and radius are in world units; the circle is drawn on the next paint.
            _circles.Add(new Circle(x, y, radius));
            this.Invalidate();
        }
        /// <summary>
        /// 移除指定的圆信标
        /// </summary>
        /// <param name="index"></param>
        public void RemoveCircleAt(int index)
        {
            // Throws for an index outside the list, as BindingList.RemoveAt does.
            _circles.RemoveAt(index);
            this.Invalidate();
        }
        #endregion
        #region Private Methods
        //检查文件中读取的数量是否与剩余数据长度相符
        private static void checkCount(Stream stream, int count, int itemSize)
        {
            // A count is rejected when it is negative or larger than the remaining bytes divided
            // by the item size. With 70 bytes left and 16-byte items, at most 4 fit, so a count of
            // 5 throws. For a stream that cannot seek, only negative counts are rejected.
            if (count < 0 || (stream.CanSeek && count > (stream.Length - stream.Position) / itemSize))
            {
                throw new InvalidDataException();
            }
        }
        //重绘度量网格
        private void PaintGrid(Graphics DC)
        {
            // Draws nothing unless ShowGrid is set or when ZoomMode is None. In Center mode the
            // axes cross at the control's centre; in Mouse mode they cross at the world origin's
            // pixel position.
            if (_showGrid)
            {
                if (_zoomMode == ZoomMode.Center)
                {
                    // Height / 2 and Width / 2 are integer divisions, so odd sizes round down.
                    DC.DrawLine(pDotline, new Point(0, this.Height / 2), new PointF(Width, Height / 2));//横轴虚线
                    DC.DrawLine(pDotline, new Point(this.Width / 2, 0), new PointF(Width / 2, Height));//竖轴虚线
                }
                else if (_zoomMode == ZoomMode.Mouse)
                {
                    PointF p = transformPoint(toDC, new PointF(0, 0));
                    DC.DrawLine(pDotline, new PointF(0, p.Y), new PointF(Width, p.Y));//横轴虚线
                    DC.DrawLine(pDotline, new PointF(p.X, 0), new PointF(p.X, Height));//竖轴虚线
                }
            }
        }
        //重绘点对应的线
        private void PaintLine(Graphics DC)
        {
            //重绘点对应的线
            PointF start = new PointF();
            // Each shape is drawn as connected segments. start carries over the loop, so
            // afterwards it holds the last vertex of the last shape, the anchor of the rubber-band
            // line.
            PointF end = new PointF();
            foreach (ShpObject shape in pixelSpace)
            {
                start = shape.Points[0];
                for (int i = 1; i < shape.Length; i++)
                {
                    end = shape.Points[i];
                    DC.DrawLine(pLine, start, end);
                    start = end;
                }
            }
            if (this.WorkMode == WorkMode.Paint)
            {
                if (paintMode == PaintMode.Painting)
                {
                    // Rubber-band segment from the last vertex to the snapped cursor while a
                    // polyline is in progress.
                    DC.DrawLine(pLine, start, _mouseLocation);
                }
            }
        }
        //绘制编辑或创建过程中的节点
        private void PaintPoint(Graphics DC)
        {
            if (this.WorkMode == WorkMode.Paint)
            {
                // Paint mode shows 4-pixel red dots and Edit mode shows 8-pixel blue dots; Drag
                // mode draws none.
                float width = 4, radius = width / 2;
                foreach (ShpObject shape in pixelSpace)
                {
                    for (int i = 0; i < shape.Length; i++)
                    {
                        DC.FillEllipse(bPaintDot, shape.Points[i].X - radius, shape.Points[i].Y - radius, width, width);
                    }
                }
            }
            else if (this.WorkMode == WorkMode.Edit)
            {
                float width = 8, radius = width / 2;
                foreach (ShpObject shape in pixelSpace)
                {
                    for (int i = 0; i < shape.Length; i++)
                    {
                        DC.FillEllipse(bEditDot, shape.Points[i].X - radius, shape.Points[i].Y - radius, width, width);
                    }
                }

                // The selected vertex is drawn again in orange over its blue dot.
                if ((this.editMode & EditMode.Select) == EditMode.Select)
                {
                    PointF p = pixelSpace[this.selectIndex.Part].Points[this.selectIndex.One];
                    DC.FillEllipse(bSelectDot, p.X - radius, p.Y - radius, width, width);
                }
            }
        }
        //绘制圆信标
        private void PaintCircle(Graphics DC)
        {
            foreach (Circle c in _circles)
            {
                PointF point = this.transformPoint(toDC, new PointF(c.X, c.Y));
                // Element 0 is the X scale of toDC, which is built only from translations and
                // uniform scales, so it converts the world radius into pixels.
                float radius = toDC.Elements[0] * c.Radius;
                // Circles smaller than 0.1 pixel in radius are filled instead of outlined.
                if (radius < 0.1)
                {
                    DC.FillEllipse(bLine, point.X - radius, point.Y - radius, 2.0f * radius, 2.0f * radius);
                }
                else
                {
                    DC.DrawEllipse(pLine, point.X - radius, point.Y - radius, 2.0f * radius, 2.0f * radius);
                }
            }
        }
        //比例尺，暂不使用
        private void DrawScale(Graphics DC)
        {
            Brush DBrush = new SolidBrush(Color.White);
            Pen pen = new Pen(DBrush, 1);
            Font font = new Font("微软雅黑", 8, FontStyle.Regular);
            DC.DrawLine(pen, new Point(this.Width - 60, this.Height - 25), new Point(this.Width - 20, this.Height - 25));
            DC.DrawLine(pen, new Point(this.Width - 60, this.Height - 30), new Point(this.Width - 60, this.Height - 25));
            DC.DrawLine(pen, new Point(this.Width - 20, this.Height - 30), new Point(this.Width - 20, this.Height - 25));

            if (upDownFlag == 1)
                initPx = initPx * 0.8f;
            else if (upDownFlag == 2)
                initPx = initPx * 1.25f;
            else
                initPx = initPx * 1f;
            DC.DrawString(Math.Round(initPx, 2, MidpointRounding.AwayFromZero) + "m", font, DBrush, new Point(this.Width - 60, this.Height - 50));

            DBrush.Dispose();
            pen.Dispose();
            font.Dispose();
        }
        //鼠标附近是否有点
        private bool searchPoint(PointF location, double threshod, ref IndexPair index)
        {
            // A vertex qualifies when it is within the threshold on each axis and closer than the
            // best so far, starting from twice the threshold squared. With threshold 10, offsets
            // of 6 and 7 give 36 and 49, each below 100, and a sum of 85 below 200, so the vertex
            // is a candidate.
            double minDistance = threshod * threshod * 2;
            double xOffset, yOffset;
            PointF tempPoint;
            bool contain = false;
            for (int i = 0; i < pixelSpace.Count; i++)
            {
                for (int j = 0; j < pixelSpace[i].Length; j++)
                {
                    tempPoint = pixelSpace[i].Points[j];
                    xOffset = (tempPoint.X - location.X) * (tempPoint.X - location.X);
                    // Rejects a vertex on X alone before the Y distance is computed.
                    if (xOffset >= threshod * threshod)
                    {
                        continue;
                    }
                    yOffset = (tempPoint.Y - location.Y) * (tempPoint.Y - location.Y);
                    if (yOffset < threshod * threshod && xOffset + yOffset < minDistance)
                    {
                        // The vertex being dragged is skipped so that it cannot snap onto itself.
                        if (!(this.WorkMode == WorkMode.Edit && editMode == (EditMode.Drag | EditMode.Select) && i == selectIndex.Part && j == selectIndex.One))
                        {
                            // The last vertex of the polyline being drawn is skipped, for the same
                            // reason.
                            if (!(this.WorkMode == WorkMode.Paint && paintMode == PaintMode.Painting && i == pixelSpace.Count - 1 && j == pixelSpace[i].Length - 1))
                            {
                                minDistance = xOffset + yOffset;
                                index.Part = i;
                                index.One = j;
                                contain = true;
                            }
                        }
                    }
                }
            }

            return contain;
        }
        //增加一个点
        private void addPoint(PointF location)
        {
            // Only in Paint mode. When no polyline is in progress, a new pair of shapes is added
            // to both lists first.
            if (WorkMode == WorkMode.Paint)
            {
                if (this.paintMode == PaintMode.Painted)
                {
                    this.currentShapeModel = new ShpObject(10);
                    this.currentShapePixel = new ShpObject(10);
                    this.modelSpace.Add(currentShapeModel);
                    this.pixelSpace.Add(currentShapePixel);
                    this.paintMode = PaintMode.Painting;
                }

                // The world point comes from toWorld and the pixel point is stored as given, so
                // both lists stay aligned.
                this.currentShapeModel.Add(this.transformPoint(toWorld, location));
                this.currentShapePixel.Add(location);
                this.Invalidate();
            }
        }
        //点编辑
        private void editPoint(PointF location)
        {
            // Throws in Edit mode without a selection; OnMouseMove calls it only when Select is
            // set.
            if (WorkMode == WorkMode.Edit)
            {
                if ((editMode & EditMode.Select) == EditMode.Select)
                {
                    this.modelSpace[selectIndex.Part].Points[selectIndex.One] = this.transformPoint(toWorld, location);
                    this.pixelSpace[selectIndex.Part].Points[selectIndex.One] = location;
                    this.Invalidate();
                }
                else
                {
                    throw new Exception(Resources.Ctl_NoSelectPoint);
                }
            }
        }
        //计算世界坐标系转换到设备坐标系的矩阵
        private void calculateTransform(double max_x, double max_y, double min_x, double min_y)
        {
            // Fits the world box into the control, minus the margin, with one scale for both axes,
            // and flips Y so that world Y points up.
            double width = max_x - min_x, height = max_y - min_y;
            // A box with no width and no height leaves the matrix unchanged. If only one side is
            // zero, its scale becomes infinite and the smaller scale of the other side is used.
            if (width == 0 && height == 0)
            { return; }

            // With a 400x300 control and the -5..5 box, X gives (400-28)/10 = 37.2 and Y gives
            // (300-21)/10 = 27.9, so 27.9 pixels per world unit is used.
            float width_dScale = (float)((this.Width - Margin * this.Width) / width), height_dScale = (float)((this.Height - Margin * this.Height) / height);
            float m_dScale = width_dScale < height_dScale ? width_dScale : height_dScale;

            toDC.Reset();
            // Moves the box centre to the origin; the Y term equals minus the centre Y, since
            // max_y - height/2 is the centre.
            toDC.Translate((float)(-min_x - width / 2), (float)(-max_y + height / 2), MatrixOrder.Append);
            toDC.Scale(m_dScale, -m_dScale, MatrixOrder.Append);
            toDC.Translate(this.Width / 2f, this.Height / 2f, MatrixOrder.Append);


            // toWorld must be rebuilt whenever toDC changes, or pixel-to-world mapping uses the
            // old view.
            toWorld = toDC.Clone();
            toWorld.Invert();
        }
        //计算实际坐标坐标点
        private Point transformPoint(Matrix matrix, Point point)
        {
            return new Point()
            {
                X = (int)(matrix.Elements[0] * point.X + matrix.Elements[2] * point.Y + matrix.Elements[4]),
                Y = (int)(matrix.Elements[1] * point.X + matrix.Elements[3] * point.Y + matrix.Elements[5])
            };
        }
        //计算实际坐标坐标点
        private PointF transformPoint(Matrix matrix, PointF point)
        {
            // Applies the affine matrix elements [m11, m12, m21, m22, dx, dy] to a single point.
            return new PointF()
            {
                X = matrix.Elements[0] * point.X + matrix.Elements[2] * point.Y + matrix.Elements[4],
                Y = matrix.Elements[1] * point.X + matrix.Elements[3] * point.Y + matrix.Elements[5]
            };
        }
        /// <summary>
        /// 列表值改变时刷新文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bindings_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Keeps the flat binding list in step with the shapes. A flat index maps to a shape
            // and a local index through a running sum of shape lengths.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                // The handler is detached while rebuilding, so Clear and Add do not run the item
                // branches below.
                _bindings.ListChanged -= new ListChangedEventHandler(bindings_ListChanged);
                this._bindings.Clear();
                foreach (ShpObject shp in modelSpace)
                {
                    for (int i = 0; i < shp.Length; i++)
                    {
                        _bindings.Add(new PointF(shp.Points[i].X, shp.Points[i].Y));
                    }
                }
                _bindings.ListChanged += new ListChangedEventHandler(bindings_ListChanged);
            }
            else if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // With shapes of lengths 3 and 2 and NewIndex 4, count reaches 5 at the second
                // shape, so the point is inserted at local index 4-(5-2) = 1.
                int count = 0;
                for (int i = 0; i < modelSpace.Count; i++)
                {
                    count += modelSpace[i].Length;
                    if (e.NewIndex < count)
                    {
                        modelSpace[i].Insert(e.NewIndex - (count - modelSpace[i].Length), _bindings[e.NewIndex]);
                        pixelSpace[i].Insert(e.NewIndex - (count - pixelSpace[i].Length), transformPoint(toDC, _bindings[e.NewIndex]));
                        break;
                    }
                }
                // An index equal to the total vertex count appends to the last shape, creating one
                // first when there are no shapes.
                if (count == e.NewIndex)
                {
                    if (modelSpace.Count == 0)
                    {
                        modelSpace.Add(new ShpObject());
                        pixelSpace.Add(new ShpObject());
                    }
                    modelSpace[modelSpace.Count - 1].Add(_bindings[e.NewIndex]);
                    pixelSpace[pixelSpace.Count - 1].Add(transformPoint(toDC, _bindings[e.NewIndex]));
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // Replaces the vertex at the mapped position in both spaces; the pixel value is
                // computed through toDC.
                int count = 0;
                for (int i = 0; i < modelSpace.Count; i++)
                {
                    count += modelSpace[i].Length;
                    if (e.NewIndex < count)
                    {
                        modelSpace[i].Points[e.NewIndex - (count - modelSpace[i].Length)] = _bindings[e.NewIndex];
                        pixelSpace[i].Points[e.NewIndex - (count - pixelSpace[i].Length)] = transformPoint(toDC, _bindings[e.NewIndex]);
                        break;
                    }
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // The flat list has already lost the item, and the same mapping removes the
                // matching vertex. A shape left empty stays in the lists.
                int count = 0;
                for (int i = 0; i < modelSpace.Count; i++)
                {
                    count += modelSpace[i].Length;
                    if (e.NewIndex < count)
                    {
                        modelSpace[i].RemoveAt(e.NewIndex - (count - modelSpace[i].Length));
                        pixelSpace[i].RemoveAt(e.NewIndex - (count - pixelSpace[i].Length));
                        break;
                    }
                }
            }

            this.Invalidate();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 是否显示度量网络
        /// </summary>
        [Browsable(true), DescriptionAttribute("是否显示度量网络")]
        public bool ShowGrid
        {
            get
            {
                // Changing this value does not repaint by itself.
                return _showGrid;
            }
            set
            {
                _showGrid = value;
            }
        }
        /// <summary>
        /// 放大/缩小机制
        /// </summary>
        [Browsable(true), DescriptionAttribute("放大/缩小机制")]
        public ZoomMode ZoomMode
        {
            get { return _zoomMode; }
            set { _zoomMode = value; }
        }
        /// <summary>
        /// 工作模式
        /// </summary>
        [Browsable(true), DescriptionAttribute("工作模式")]
        public WorkMode WorkMode
        {
            get { return _workMode; }
            // Changing mode ends any polyline in progress and clears the selection and drag state.
            set
            {
                _workMode = value;
                paintMode = PaintMode.Painted;
                editMode = EditMode.None;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 鼠标位置
        /// </summary>
        public PointF MouseLocation
        {
            get
            {
                // Returns the snapped cursor position in world coordinates.
                return transformPoint(toWorld, _mouseLocation);
            }
        }
        /// <summary>
        /// 绑定到数据列表
        /// </summary>
        public BindingList<PointF> Bindings
        {
            get
            {
                // ResetBindings raises a Reset event, which rebuilds the list from modelSpace, so
                // each read returns the current vertices.
                this._bindings.ResetBindings();
                return _bindings;
            }
        }
        /// <summary>
        /// 圆信标集合
        /// </summary>
        public BindingList<Circle> Circles
        {
            // Live list; adding or removing circles through it does not repaint the control.
            get { return _circles; }
        }
        #endregion
    }
}
