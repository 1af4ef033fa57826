/*
 * Shows a loaded CAD drawing through the WW GDIGraphics3D renderer and owns the on-screen view of
 * it. The view is the product of a fitted projection matrix, a zoom ScaleFactor and a pixel
 * translation. CalculateTo2DTransform combines these, installs the result on the renderer and
 * publishes its inverse to ModelPixelConverter, so it must run after any of the three changes. The
 * FillToScreen variants and InitScreen rebuild the projection from data extents and reset zoom and
 * pan. Dragging pans, the wheel and Enlarge/Lessen zoom about a fixed point, and a Shift-drag
 * rectangle zooms to that area; the coordinate helpers swap X and Y because the projection puts
 * the Y extent on its first axis.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using WW.Math;
using WW.Cad.Base;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Drawing;
using WW.Cad.Drawing.GDI;
using GARVIVEX.Coord;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Cad显示层
    /// </summary>
    public class DxfLayer : BaseLayer
    {
        #region 私有变量区
        /// <summary>
        /// Set only by the FillToScreen variants and InitScreen. It maps the data extent into a box
        /// around the origin, which CalculateTo2DTransform then scales and shifts.
        /// </summary>
        Matrix4D _projectionMatrix;//投影变换矩阵

        /// <summary>
        /// Dxf标记：true全显；false显示自定义。
        /// </summary>
        private static bool _isDxfDefault = true;

        /// <summary>
        /// Screen-to-model inverse of the renderer's current transform. It is recomputed together
        /// with that transform and read by all the coordinate helpers below.
        /// </summary>
        Matrix4D from2DTransform;
        FontFamily ff = new FontFamily("微软雅黑");
      
        /// <summary>
        /// Static, so it holds the model position from the last cursor move seen by any instance,
        /// with the axes already swapped.
        /// </summary>
        private static WW.Math.Point2D _mousePosition = new WW.Math.Point2D();

        /// <summary>
        /// CalculateTo2DTransform and some fit methods refresh this from the canvas.
        /// FillToScreen(corner1, corner2) and InitScreen use whatever value it last held.
        /// </summary>
        public Size ClientSize;
        Point pointMin;
        /// <summary>
        /// Copied from the renderer after each paint that completes without an exception.
        /// </summary>
        public Matrix4D To2DTransformCorrect = Matrix4D.Identity;

          /// <summary>
        /// CAD模型坐标变换矩阵
        /// </summary>
        Matrix4D modelTransform = Matrix4D.Identity;
 
        /// <summary>
        /// 平移量
        /// </summary>
        Vector3D translation = Vector3D.Zero;
        Point pointMax;

        /// <summary>
        /// 是否显示比例尺
        /// </summary>
        public bool IsShowScale = true;

        /// <summary>
        /// When false, a plain drag no longer pans; the Shift rectangle zoom is unaffected.
        /// </summary>
        private static bool _bIsMoveClick = true;   
        /// <summary>
        /// 是否移动CAD
        /// </summary>
        public static bool bIsMoveClick
        {
            get { return DxfLayer._bIsMoveClick; }
            set { DxfLayer._bIsMoveClick = value; }
        }
        /// <summary>
        /// 当前光标位置的坐标值
        /// </summary>
        public static WW.Math.Point2D MousePosition
        {
            get { return DxfLayer._mousePosition; }
        }
        /// <summary>
        /// 平移量
        /// </summary>
        public Vector3D transLation
        {
            get { return translation; }
            set { translation = value; }
        }
        /// <summary>
        /// 定义最小值和最大值
        /// </summary>
        public Point PtMin
        {
            get { return pointMin; }
            set { pointMin = value; }
        }
        public Point PtMax
        {
            get { return pointMax; }
            set { pointMax = value; }
        }

        /// <summary>
        /// Dxf标记：true全显；false显示自定义。
        /// </summary>
        public static bool IsDxfDefault
        {
            get
            {
                return DxfLayer._isDxfDefault;
            }
            set
            {
                _isDxfDefault = value;
            }
        }
        #endregion

        #region 定义CAD对象区
        /// <summary>
        /// 定义DxfModel对象
        /// </summary>
        DxfModel _model = new DxfModel();
        public DxfModel Model
        {
            get { return _model; }
        }
        #endregion

        #region CAD边界和三位图形区
        private Bounds3D _bounds = new Bounds3D();
        /// <summary>
        /// CAD的边界值
        /// </summary>
        public Bounds3D Bounds3D
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        private GDIGraphics3D _gdiGraphics3D;
        /// <summary>
        /// 定义3D图像对象
        /// </summary>
        public GDIGraphics3D GdiGraphics3D
        {
            get { return _gdiGraphics3D; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DxfLayer()
            : base()
        {
            // The renderer configuration is chosen once here from the background setting, and
            // SetCADModel later gives the canvas the matching back colour. The inverse transform
            // is also pushed to the shared ModelPixelConverter right away.
            if (BackColorReserve)
            {
                _gdiGraphics3D = new GDIGraphics3D(GraphicsConfig.WhiteBackgroundCorrectForBackColor);//初始化
            }
            else
            {
                _gdiGraphics3D = new GDIGraphics3D(GraphicsConfig.BlackBackgroundCorrectForBackColor);//初始化
            }

            //求2D坐标变换矩阵
            from2DTransform = _gdiGraphics3D.To2DTransform.GetInverse();

            //将转换矩阵传到转换类中进行像素转换
            ModelPixelConverter.From2DTransform = from2DTransform;
        }
        #endregion
        #region 绘图函数
        /// <summary>
        /// 绘图函数
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            try
            {
                // The drawing is skipped only when a project exists and its DXF visibility flag is
                // off; with no project it is still rendered.
                if (ProjectManager.HydroNavProject != null)
                {
                    if (!ProjectManager.HydroNavProject.ShapeConfig.DxfSee)
                    {
                        return;
                    }
                }
                _gdiGraphics3D.Draw(g, (Canvas as UserControl).ClientRectangle);

                To2DTransformCorrect = _gdiGraphics3D.To2DTransform;
            }
            catch
            {
                // A failed paint is answered by one Lessen step: a zoom-out by 0.8 about the
                // client centre, applied only while ScaleFactor is above 0.000002. That step also
                // invalidates the canvas, so the next repaint is tried at the smaller scale.
                this.Lessen();
                return;
            }
        }

        #endregion
        #region 画位置
        /// <summary>
        /// 画位置
        /// </summary>
        /// <param name="g"></param>
        private void DrawPosition(Graphics g)
        {
            //建笔刷
            Brush brush = new SolidBrush(Color.Red);
            //建画笔
            Pen myPen = new Pen(brush);
            //设定虚线
            myPen.DashStyle = DashStyle.DashDotDot;

            //建字体对象
            FontFamily fontFamily = new FontFamily("微软雅黑");
            // The text goes in red at a fixed spot, 105 px from the left and 50 px above the
            // bottom edge. All four GDI objects are disposed after use.
            Font font = new Font(fontFamily, 12, FontStyle.Regular);

            //显示墨卡托坐标
            PointF modelPosition = GetModelSpaceCoordinates(LastMouseLocation);
            // LastMouseLocation goes through the swapped-axis helper, so X here is the
            // projection's second axis. Both values are printed with three decimals.
            string strPosition = "(X = " + modelPosition.X.ToString("0.000") + ", Y = " + modelPosition.Y.ToString("0.000") + ")";
            g.DrawString(strPosition,
                font,
                brush,
                new Point(105, Canvas.Height - 50));

            brush.Dispose();
            myPen.Dispose();
            fontFamily.Dispose();
            font.Dispose();
        }
        #endregion
        #region 鼠标点击区
        //Shift鼠标画辅助矩形
        private void DrawReversibleRectangle(Point p1, Point p2)
        {
            //画矩形函数
            p1 = (Canvas as UserControl).PointToScreen(p1);
            // Reversible lines invert the screen pixels they cover, so drawing the same rectangle
            // again restores what was there. The points are turned into screen coordinates first
            // because these calls work on the whole screen, not on the control.
            p2 = (Canvas as UserControl).PointToScreen(p2);
            ControlPaint.DrawReversibleLine(new Point(p1.X, p1.Y), new Point(p1.X, p2.Y), Color.Red);
            ControlPaint.DrawReversibleLine(new Point(p1.X, p2.Y), new Point(p2.X, p2.Y), Color.Red);
            ControlPaint.DrawReversibleLine(new Point(p2.X, p2.Y), new Point(p2.X, p1.Y), Color.Red);
            ControlPaint.DrawReversibleLine(new Point(p2.X, p1.Y), new Point(p1.X, p1.Y), Color.Red);
        }

        //鼠标单击事件
        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        //鼠标释放事件
        public override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // The drag ends here whether or not a zoom rectangle is applied.
                this.MouseDown = false;
                // On release after a Shift drag, the dragged rectangle becomes the new view.
                // ScaleFactor is multiplied by the smaller of client width over rectangle width
                // and client height over rectangle height; for example, an 800×600 client and a
                // 200×100 rectangle give min(4, 6) = 4. The translation is then corrected so the
                // model point under the rectangle's centre lands at the client centre. A rectangle
                // with near-zero width or height changes nothing.
                if (ShiftPressed )//排除缩放极限时放大框动作
                {
                    (Canvas as UserControl).Cursor = Cursors.Default;

                    //当缩放达到一定比例时禁止放大
                    if (Canvas.Scale < 0.01)
                    {
                        // Below a canvas scale of 0.01 the rectangle is dropped without erasing it
                        // or zooming.
                        this.ShiftPressed = false;
                        return;
                    }
 
                    //画辅助矩形
                    DrawReversibleRectangle(this.MouseClickLocation, LastMouseLocation);

                    //屏幕坐标点
                    WW.Math.Point2D ptFillMin = new WW.Math.Point2D(Math.Min(this.MouseClickLocation.X, e.Location.X), Math.Min(this.MouseClickLocation.Y, e.Location.Y));
                    //屏幕尺寸
                    WW.Math.Vector2D vecFillSize = new WW.Math.Point2D(Math.Max(this.MouseClickLocation.X, e.Location.X), Math.Max(this.MouseClickLocation.Y, e.Location.Y)) - ptFillMin;

                    //判断是否画矩形
                    if (!MathUtil.AreApproxEqual(vecFillSize.X, 0) && !MathUtil.AreApproxEqual(vecFillSize.Y, 0))
                    {
                        //2D变换矩阵ww
                        Matrix4D to2DTransform = CalculateTo2DTransform();

                        //缩放比例
                        double dbScaleCorrection = Math.Min(ClientSize.Width / vecFillSize.X, ClientSize.Height / vecFillSize.Y);

                        //计算缩放比例
                        this.ScaleFactor *= dbScaleCorrection;//计算缩放比例

                        //计算点
                        WW.Math.Point3D ptCenter = new WW.Math.Point3D((ptFillMin + 0.5 * vecFillSize), 0);

                        //计算中心坐标
                        WW.Math.Point3D modelCenter = to2DTransform.GetInverse().Transform(ptCenter);

                        //2D变换矩阵
                        Matrix4D to2DTransform2 = CalculateTo2DTransform();
                        // to2DTransform was taken before the scale change and maps the rectangle
                        // centre back to model space. to2DTransform2, built after the change,
                        // shows where that model point now falls, and the gap to the client centre
                        // is added to translation.
                        to2DTransform2.TransformTo2D(modelCenter);

                        //中心点变换
                        WW.Math.Point3D newCenter = to2DTransform2.Transform(modelCenter);

                        //平移量计算
                        translation += new Point3D(0.5 * ClientSize.Width, 0.5 * ClientSize.Height, 0) - newCenter;
                        // Run again so the renderer and ModelPixelConverter pick up the corrected
                        // translation before the repaint.
                        CalculateTo2DTransform();

                        (Canvas as UserControl).Invalidate();
                    }
                }
            }catch (Exception ex)
            {
                // Exceptions are swallowed, so a zoom that fails partway keeps whatever state it
                // reached, and the base handler still runs.
                ex.ToString();
            }

            base.OnMouseUp(e);
        }
        //鼠标移动事件
        public override void OnMouseMove(MouseEventArgs e)
        {
            //判断是否移动
            if (this.MouseDown )
            {
                //判断是否按SHIFT
                if (ShiftPressed)
                {
                    //ShiftPressed画移动辅助矩形
                    DrawReversibleRectangle(this.MouseClickLocation, e.Location);
                }
                else if (bIsMoveClick)//移动界面
                {
                    //求移动量（设备坐标）
                    int tlX = e.X - this.LastMouseLocation.X;
                    // Pan delta in pixels, measured from LastMouseLocation, which is read before
                    // base.OnMouseMove runs at the end of this method. Screen pixels can be added
                    // to translation directly because the translation is applied last in the
                    // transform chain.
                    int tlY = e.Y - this.LastMouseLocation.Y;

                    //记录平移矩阵
                    translation += new Vector3D(tlX, tlY, 0);
 
                    //根据投影平移矩阵计算投影到2D平面的转换矩阵。
                    CalculateTo2DTransform();

                    (Canvas as UserControl).Invalidate();
                }
            }

            //当前光标位置的坐标值
            _mousePosition = GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(e.Location.X, e.Location.Y));

            //更新状态栏
            if (Canvas.FormMain != null)
            {
                // The cursor's model position was refreshed just above on every move, pressed or
                // not, before the status bar is asked to update.
                Canvas.FormMain.UpdateStatus();
            }

            base.OnMouseMove(e);
        }
          //鼠标滚轮事件
        public override void OnMouseWheel(MouseEventArgs e)
        {
            //ww库2d变换矩阵
            Matrix4D to2DTransform = CalculateTo2DTransform();

            //鼠标滚轮事件判定
            int Sign = Math.Sign(e.Delta);

            //固定缩放比例判定
            if (Sign > 0)
            {
                // Each wheel event counts as one step whatever the size of Delta. Up multiplies by
                // 1.1 while ScaleFactor is under 170652, and down divides by 1.1 while it is above
                // 0.000002, so the factor can end up to one step past either limit.
                if (ScaleFactor < 170652)
                {
                    ScaleFactor *= 1.1;
                }
            }
            else if (Sign < 0)
            {
                 if (ScaleFactor > 0.000002)
               {
                    ScaleFactor /= 1.1;
               }
            }

            //以区域中心缩放点
            Point3D eventArgPos = new Point3D(e.X, e.Y, 0);

            //求放大前2D坐标
            Point3D modelPos = to2DTransform.GetInverse().Transform(eventArgPos); 
            //方便以区域中心类方法缩放
            Matrix4D to2DTransformCopy = CalculateTo2DTransform();

            //模型坐标到世界坐标
            Point3D oldPos = to2DTransformCopy.Transform(modelPos);

            //新的平移量计算
            translation += eventArgPos - oldPos;
            // translation now holds the correction that keeps the model point under the cursor in
            // place. That point was found with the pre-zoom transform and projected again with the
            // post-zoom one. For example, with the cursor at (400, 300) and the point now landing
            // at (440, 330), translation gains (-40, -30); this call installs the corrected
            // matrix.
            CalculateTo2DTransform();

            //刷新
            (Canvas as UserControl).Invalidate();
        }
        #endregion

        #region 实现坐标转换
        /// <summary>
        /// 屏幕坐标到投影坐标转换
        /// </summary>
        /// <param name="screenSpaceCoordinates"></param>
        /// <returns></returns>
        public PointF GetModelSpaceCoordinates(PointF screenSpaceCoordinates)
        {
            // Screen to model: the inverse view transform is applied first, then the components
            // are swapped. The returned X is therefore the projection's second axis and Y its
            // first, in single precision.
            PointF p = from2DTransform.TransformTo2D(screenSpaceCoordinates);
            float x = p.X;
            p.X = p.Y;
            p.Y = x;

            return p;
        }

        public WW.Math.Point2D GetModelSpaceCoordinatesDouble(WW.Math.Point2D screenSpaceCoordinates)
        {
            // Double-precision form of the same conversion, used for the cursor position and for
            // the grid labels.
            WW.Math.Point2D pt = from2DTransform.TransformTo2D(screenSpaceCoordinates);
            double x = pt.X;
            pt.X = pt.Y;
            pt.Y = x;

            return pt;
        }

        /// <summary>
        /// 实际坐标系中的点到屏幕坐标系中的坐标
        /// </summary>
        /// <param name="screenSpaceCoordinates"></param>
        /// <returns></returns>
        public WW.Math.Point2D GetPiexlSpaceCoordinatesDouble(WW.Math.Point2D screenSpaceCoordinates)
        {
            // Reverse of GetModelSpaceCoordinatesDouble. It swaps the components back first, then
            // applies the forward view transform, which is the inverse of from2DTransform.
            double x = screenSpaceCoordinates.X;
            screenSpaceCoordinates.X = screenSpaceCoordinates.Y;
            screenSpaceCoordinates.Y = x;

            Matrix4D m = from2DTransform.GetInverse();
            WW.Math.Point2D pt = m.TransformTo2D(screenSpaceCoordinates);
            return pt;
        }

        /// <summary>
        /// 根据投影平移矩阵计算投影到2D平台的转换矩阵。
        /// </summary>
        /// <returns></returns>
        public Matrix4D CalculateTo2DTransform()
        {
            // Also refreshes ClientSize from the canvas, which the fit and zoom methods read
            // afterwards.
            ClientSize = (Canvas as UserControl).ClientSize;
            Matrix4D To2DTransform = Matrix4D.Identity;

            // If the model or the bounds are null, the view falls back to the identity matrix.
            if (_model != null && _bounds != null)
            {
                //将屏幕坐标移到屏幕中心
                double yMid = ClientSize.Height / 2;
                // Integer division, so a 601-pixel-high client gives yMid = 300. Applied to a
                // point, the product below works right to left: projection into the centred box,
                // zoom by ScaleFactor, shift of the origin to the client centre, then the user's
                // pixel translation.
                double xMid = ClientSize.Width / 2;


                //将投影矩阵与平移矩阵相乘：固定缩放以及自定义平移
                To2DTransform = Transformation4D.Translation(translation) * Transformation4D.Translation(xMid,yMid, 0) * Transformation4D.Scaling(ScaleFactor) * _projectionMatrix;
            }

            // The renderer, this layer's inverse and the shared ModelPixelConverter are updated
            // together. Pixel conversions elsewhere follow the current view only after this call.
            _gdiGraphics3D.To2DTransform = To2DTransform;//坐标变换
            from2DTransform = _gdiGraphics3D.To2DTransform.GetInverse();

            //将转换矩阵传到转换类中进行像素转换
            ModelPixelConverter.From2DTransform = from2DTransform;
            return To2DTransform;
        }
        #endregion
        #region 设置CAD模型
        /// <summary>
        /// 设置CAD模型
        /// </summary>
        /// <param name="isDxfDefault"></param>
        /// <param name="m"></param>
        public void SetCADModel(bool isDxfDefault, object m)
        {
            // m is cast with as, so anything other than a DxfModel leaves _model null. The bounds
            // are recomputed from the new drawables with the identity model transform, and the fit
            // methods read them when IsDxfDefault is false.
            IsDxfDefault = isDxfDefault;
            _model = m as DxfModel;

            //创建三维图形
            _gdiGraphics3D.CreateDrawables(_model);
            _bounds = new Bounds3D();
            _gdiGraphics3D.BoundingBox(_bounds, modelTransform);//给bouds3D赋值，ModelTrans为模型矩阵（平移+尺度+旋转+投影+互动窗口转换（实验代码））

            //显示图象
            if (Canvas != null)
            {
                // Without a canvas only the model and bounds are stored; the view matrix and the
                // back colour are not updated.
                CalculateTo2DTransform();
                if (BackColorReserve)
                {
                    (Canvas as UserControl).BackColor = Color.White;
                }
                else
                {
                    (Canvas as UserControl).BackColor = Color.Black;
                }
                (Canvas as UserControl).Invalidate();
            }
        }
        #endregion
     
        #region 定制区
        /// <summary>
        /// 根据自定义的左上角右下角的坐标来计算，缩放实现对指定矩形的全显
        /// </summary>
        /// <param name="corner1"></param>
        /// <param name="corner2"></param>
        public void FillToScreen(PointF corner1, PointF corner2)
        {
            // The corners are converted with ModelPixelConverter before CalculateTo2DTransform
            // runs at the end. They are therefore read through the view that was on screen before
            // the reset below, even though translation and ScaleFactor are already cleared.
            // ClientSize is not refreshed here and keeps its last value.
            double dbBorderMargin = 25;

            //将屏幕坐标移到屏幕中心
            double yMid = ClientSize.Height / 2;
            double xMid = ClientSize.Width / 2;


            // Cursor, click point, pan, drag and Shift state are reset and zoom returns to 1, so
            // the new projection alone decides the view.
            LastMouseLocation.X = (int)(0.5 * ClientSize.Width);
            LastMouseLocation.Y = (int)(0.5 * ClientSize.Height);

            this.MouseClickLocation = this.LastMouseLocation;

            this.translation = Vector3D.Zero;
            this.MouseDown = false;
            this.ShiftPressed = false;
            this.ScaleFactor = 1;


            PointD ptMin = ModelPixelConverter.GetModelSpaceCoordinates(corner1);
            PointD ptMax = ModelPixelConverter.GetModelSpaceCoordinates(corner2);

            //求最小值和最大值------------------
            double maxx = Math.Max(ptMin.X, ptMax.X);
            double minx = Math.Min(ptMin.X, ptMax.X);
            double maxy = Math.Max(ptMin.Y, ptMax.Y);
            // The lower corner is pushed 5 units further out on both axes, and the upper one is
            // not. Y values go on the first axis and X on the second, matching the swap in the
            // coordinate helpers.
            double miny = Math.Min(ptMin.Y, ptMax.Y);
            //------------------

            _projectionMatrix = DxfUtil.GetScaleTransform(
                new Point3D(miny - 5, minx - 5, 0),
          new Point3D(maxy, maxx, 0),
                new Point3D((miny + maxy) / 2, (minx + maxx) / 2, 0),
                new Point3D(dbBorderMargin - xMid, ClientSize.Height - dbBorderMargin - yMid, 0),
                new Point3D(ClientSize.Width - dbBorderMargin - xMid, dbBorderMargin - yMid, 0),
                Point3D.Zero);

            // Installs the new projection but does not invalidate the canvas, unlike the other fit
            // methods.
            CalculateTo2DTransform();
        }

        /// <summary>
        /// 根据界面大小显示整个DXF文件和岸线
        /// </summary>
        public void FillToScreen()
        {
            double dbBorderMargin = 25;
            // Unlike the two-corner overload and InitScreen, this reads ClientSize from the canvas
            // first.
            ClientSize = (Canvas as UserControl).ClientSize;

            //将屏幕坐标移到屏幕中心
            double yMid = ClientSize.Height / 2;
            double xMid = ClientSize.Width / 2;

            LastMouseLocation.X = (int)(0.5 * ClientSize.Width);
            LastMouseLocation.Y = (int)(0.5 * ClientSize.Height);

            this.MouseClickLocation = this.LastMouseLocation;

            this.translation = Vector3D.Zero;
            this.MouseDown = false;
            this.ShiftPressed = false;
            this.ScaleFactor = 1;

            // The DXF extent is left out, by using an empty Bounds3D, only when a project exists
            // and hides the DXF. With no project, the loaded drawing's bounds take part. The
            // choice is stored in the static IsDxfDefault.
            if (ProjectManager.HydroNavProject != null && !ProjectManager.HydroNavProject.ShapeConfig.DxfSee)
            {
                DxfLayer.IsDxfDefault = true;
            }
            else
            {
                DxfLayer.IsDxfDefault = false;
            }

            GeoBoundary geoBoundary = DataManagerWrapper.Instance.Boundary;
            WW.Math.Bounds3D bounds = IsDxfDefault ? new Bounds3D() : _bounds;
            if (bounds == null)
            {
                bounds = new Bounds3D();
            }

            //求矩形的边界
            double miny = Math.Min(geoBoundary.MinY, bounds.Corner1.X);
            // Bounds corners are read with X as the Y extent and Y as the X extent, because the
            // CAD model is projected with swapped axes.
            double maxy = Math.Max(geoBoundary.MaxY, bounds.Corner2.X);
            double minx = Math.Min(geoBoundary.MinX, bounds.Corner1.Y);
            double maxx = Math.Max(geoBoundary.MaxX, bounds.Corner2.Y);

            // While a measurement is running, every boat origin widens the box so all boats stay
            // in view.
            if (ProjectManager.MeasureUnit.Running)
            {
                foreach (HydroNav.Common.BoatDatum boat in ProjectManager.MeasureUnit.BoatDatums)
                {
                    miny = Math.Min(miny, boat.OriginY);
                    maxy = Math.Max(maxy, boat.OriginY);
                    minx = Math.Min(minx, boat.OriginX);
                    maxx = Math.Max(maxx, boat.OriginX);
                }
            }

            // If any extent is still at a double.MaxValue or MinValue sentinel, a fixed 0 to 1000
            // square is used instead.
            if (Double.MaxValue == miny || Double.MinValue == maxy || Double.MaxValue == minx || Double.MinValue == maxx)
            {
                miny = 0;
                maxy = 1000 * 1;
                minx = 0;
                maxx = 1000 * 1;
            }

            // A box with zero width or height is widened by 100 on every side. For example, a
            // single point with Y = 500 and X = 200 becomes 400..600 by 100..300.
            if (miny == maxy || minx == maxx)
            {
                miny = miny - 100;
                maxy = maxy + 100;
                minx = minx - 100;
                maxx = maxx + 100;
            }

            // The screen targets are corners 25 px in from the client edges, measured from the
            // client centre and with Y flipped. On an 800×600 client the model minimum is paired
            // with (-375, 275) and the maximum with (375, -275). After the centre shift in
            // CalculateTo2DTransform, these become pixels (25, 575) and (775, 25).
            _projectionMatrix = DxfUtil.GetScaleTransform(
                new Point3D(miny, minx, 0),
                new Point3D(maxy, maxx, 0),
                new Point3D((miny + maxy) / 2, (minx + maxx) / 2, 0),
                new Point3D(dbBorderMargin - xMid, ClientSize.Height - dbBorderMargin - yMid, 0),
                new Point3D(ClientSize.Width - dbBorderMargin - xMid, dbBorderMargin - yMid, 0),
                Point3D.Zero);

            CalculateTo2DTransform();

            (Canvas as UserControl).Invalidate();

        }

        public void FillToScreenForSample(string name)
        {
            // Fits the view to the records stored under name in RecordDataManager.RecordLib,
            // starting from MaxValue/MinValue sentinels.
            double dbBorderMargin = 25;
            ClientSize = (Canvas as UserControl).ClientSize;

            //将屏幕坐标移到屏幕中心
            double yMid = ClientSize.Height / 2;
            double xMid = ClientSize.Width / 2;

            LastMouseLocation.X = (int)(0.5 * ClientSize.Width);
            LastMouseLocation.Y = (int)(0.5 * ClientSize.Height);

            this.MouseClickLocation = this.LastMouseLocation;

            this.translation = Vector3D.Zero;
            this.MouseDown = false;
            this.ShiftPressed = false;
            this.ScaleFactor = 1;

            //求矩形的边界
            double miny = double.MaxValue;
            double minx = double.MaxValue;
            double maxy = double.MinValue;
            double maxx = double.MinValue;


            // The loop runs once per library entry but reads the same name each time, so the
            // extents match a single pass over that entry. If reading the entry throws, the method
            // returns with zoom and pan already reset, the old projection kept and no transform
            // recomputed.
            for (int i = 0; i< RecordDataManager.Instance.RecordLib.Count; i++)
            {
                try
                {
                    foreach (var item in RecordDataManager.Instance.RecordLib[name])
                    {
                        miny = item.Y < miny ? item.Y : miny;
                        maxy = item.Y > maxy ? item.Y : maxy;
                        minx = item.X < minx ? item.X : minx;
                        maxx = item.X > maxx ? item.X : maxx;
                    }
                }
                catch
                {
                    return;
                }
                
            }


            // Also reached when the library is empty or the entry has no items, in which case the
            // view falls back to a 0..1000 square.
            if (Double.MaxValue == miny || Double.MinValue == maxy || Double.MaxValue == minx || Double.MinValue == maxx)
            {
                miny = 0;
                maxy = 1000 * 1;
                minx = 0;
                maxx = 1000 * 1;
            }

            if (miny == maxy || minx == maxx)
            {
                miny = miny - 100;
                maxy = maxy + 100;
                minx = minx - 100;
                maxx = maxx + 100;
            }

            _projectionMatrix = DxfUtil.GetScaleTransform(
                new Point3D(miny, minx, 0),
                new Point3D(maxy, maxx, 0),
                new Point3D((miny + maxy) / 2, (minx + maxx) / 2, 0),
                new Point3D(dbBorderMargin - xMid, ClientSize.Height - dbBorderMargin - yMid, 0),
                new Point3D(ClientSize.Width - dbBorderMargin - xMid, dbBorderMargin - yMid, 0),
                Point3D.Zero);

            CalculateTo2DTransform();

            (Canvas as UserControl).Invalidate();

        }


        /// <summary>
        /// 根据界面大小显示整个DXF文件和岸线
        /// </summary>
        public void InitScreen()
        {
            // Uses the stored ClientSize without refreshing it, and reads HydroNavProject without
            // a null check, so a project must be loaded.
            double dbBorderMargin = 25;

            //将屏幕坐标移到屏幕中心
            double yMid = ClientSize.Height / 2;
            double xMid = ClientSize.Width / 2;

            LastMouseLocation.X = (int)(0.5 * ClientSize.Width);
            LastMouseLocation.Y = (int)(0.5 * ClientSize.Height);

            this.MouseClickLocation = this.LastMouseLocation;

            this.translation = Vector3D.Zero;
            this.MouseDown = false;
            this.ShiftPressed = false;
            this.ScaleFactor = 1;

            if (!ProjectManager.HydroNavProject.ShapeConfig.DxfSee)
            {
                DxfLayer.IsDxfDefault = true;
            }
            else
            {
                DxfLayer.IsDxfDefault = false;
            }

            GeoBoundary geoBoundary = DataManagerWrapper.Instance.Boundary;
            WW.Math.Bounds3D bounds = IsDxfDefault ? new Bounds3D() : _bounds;
            if (bounds == null)
            {
                bounds = new Bounds3D();
            }

            //求矩形的边界
            double miny = Math.Min(geoBoundary.MinY, bounds.Corner1.X);
            double maxy = Math.Max(geoBoundary.MaxY, bounds.Corner2.X);
            double minx = Math.Min(geoBoundary.MinX, bounds.Corner1.Y);
            double maxx = Math.Max(geoBoundary.MaxX, bounds.Corner2.Y);

            if (ProjectManager.MeasureUnit.Running)
            {
                foreach (HydroNav.Common.BoatDatum boat in ProjectManager.MeasureUnit.BoatDatums)
                {
                    // During a measurement each boat overwrites all four extents rather than
                    // extending them. The box therefore ends as the last boat's origin alone,
                    // which the next step widens.
                    miny = boat.OriginY;
                    minx = boat.OriginX;
                    maxy = boat.OriginY;
                    maxx = boat.OriginX;
                }
            }

            // Degenerate boxes are widened by 10 units here, not by 100 as in the other fit
            // methods.
            if (miny == maxy || minx == maxx)
            {
                miny = miny - 10;
                maxy = maxy + 10;
                minx = minx - 10;
                maxx = maxx + 10;
            }

            //防止出现异常
            if (double.IsInfinity(miny * 100) || double.IsInfinity(minx * 100))
            {
                // If miny or minx times 100 overflows to infinity, for example with an extent
                // still near double.MaxValue, the method returns. The view is left reset, with the
                // old projection and no transform update.
                return;
            }
            _projectionMatrix = DxfUtil.GetScaleTransform(
                new Point3D(miny, minx, 0),
                new Point3D(maxy, maxx, 0),
                new Point3D((miny + maxy) / 2, (minx + maxx) / 2, 0),
                new Point3D(dbBorderMargin - xMid, ClientSize.Height - dbBorderMargin - yMid, 0),
                new Point3D(ClientSize.Width - dbBorderMargin - xMid, dbBorderMargin - yMid, 0),
                Point3D.Zero);
            CalculateTo2DTransform();

            (Canvas as UserControl).Invalidate();
        }

        /// <summary>
        /// 放大Dxf
        /// </summary>
        public void Enlarge()
        {
            // Zooms in by 1.2 about the client centre, only while ScaleFactor is under 170652. As
            // in the wheel handler, the centre's model point is taken before the scale change and
            // projected again after it, and the difference is added to translation.
            if (ScaleFactor < 170652)
            {
                //2D变换矩阵
                Matrix4D to2DTransform = CalculateTo2DTransform();

                Point3D eventArgPos = new Point3D(0.5 * ClientSize.Width, 0.5 * ClientSize.Height, 0);

                //放大前二维
                Point3D modelPos = to2DTransform.GetInverse().Transform(eventArgPos);

                ScaleFactor *= 1.2;

                //放大后二维
                Matrix4D to2DTransform2 = CalculateTo2DTransform();
                Point3D oldPos = to2DTransform2.Transform(modelPos);

                translation += eventArgPos - oldPos;
                CalculateTo2DTransform();

                (Canvas as UserControl).Invalidate();
            }
        }

        /// <summary>
        /// 缩小Dxf
        /// </summary>
        public void Lessen()
        {
            // Same scheme as Enlarge, with a factor of 0.8 and a lower limit of 0.000002. Draw
            // also calls this after a rendering failure.
            if (ScaleFactor > 0.000002)
            {
                //2D变换矩阵
                Matrix4D to2DTransform = CalculateTo2DTransform();

                Point3D eventArgPos = new Point3D(0.5 * ClientSize.Width, 0.5 * ClientSize.Height, 0);

                Point3D modelPos = to2DTransform.GetInverse().Transform(eventArgPos);

                ScaleFactor *= 0.8;

                Matrix4D to2DTransform2 = CalculateTo2DTransform();
                Point3D oldPos = to2DTransform2.Transform(modelPos);

                translation += eventArgPos - oldPos;
                CalculateTo2DTransform();

                (Canvas as UserControl).Invalidate();
            }
        }

        #endregion

    }
}
