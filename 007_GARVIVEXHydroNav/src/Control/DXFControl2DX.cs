/*
 * A WinForms user control that draws a map-style view by stacking drawing layers inside a
 * LayerManager and routing painting, resizing, mouse and keyboard events to it. Each handler lets
 * the base class run first, then forwards the event to the LayerManager, then invalidates the
 * control so it repaints. Errors are logged rather than thrown. BackColorReserve switches between
 * a white and a black scheme for the control, the DXF renderer and every registered layer.
 * UpdateCursors picks a cursor from the global work and tool modes, with separate images for the
 * black scheme.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.BoatControl.Properties;
using System.Drawing.Drawing2D;
using GARVIVEX.Common;
namespace GARVIVEX.HydroNav.Control
{
    [Serializable]
    public partial class DXFControl2DX : UserControl,IDXFControl2D
    {
        #region 字段
        /// <summary>
        /// Field initializers run before the constructor, so this parameterless manager exists
        /// briefly and is then replaced by one bound to this control.
        /// </summary>
        private LayerManager m_layerManager = new LayerManager();
        private BaseLayer m_baseLayer = new BaseLayer();
        private GridLayer m_gridLayer = new GridLayer();
        /// <summary>
        /// Public field and read-only property both expose this layer; BackColorReserve also
        /// configures its GdiGraphics3D renderer directly.
        /// </summary>
        public DxfLayer m_dxfLayer = new DxfLayer();
        private LineLayer m_lineLayer = new LineLayer();
        private WaterDepthLayer m_waterDepthLayer = new WaterDepthLayer();
        private RecordPointLayer m_recordPointLayer = new RecordPointLayer();
        private PointLayer m_pointLayer = new PointLayer();
        private CommentLayer m_commentLayer = new CommentLayer();
        private PColorLayer m_pcolorLayer = new PColorLayer();
        public GARVIVEX.HydroNav.Common.BoatLayer m_drawLine = new GARVIVEX.HydroNav.Common.BoatLayer();
        private BackGroundLayer m_backgoundLayer = new BackGroundLayer();
        #endregion
        #region 属性
        public LayerManager LayerManager
        {
            get { return m_layerManager; }
        }
        public BaseLayer BaseLayer
        {
            get { return m_baseLayer; }
            set { m_baseLayer = value; }
        }
        public DxfLayer DxfLayer
        {
            get { return m_dxfLayer; }
        }
        public LineLayer LineLayer
        {
            get { return m_lineLayer; }
            set { m_lineLayer = value; }
        }
        public WaterDepthLayer WaterDepthLayer
        {
            get { return m_waterDepthLayer; }
            set { m_waterDepthLayer = value; }
        }
        public RecordPointLayer RecordPointLayer
        {
            get { return m_recordPointLayer; }
            set { m_recordPointLayer = value; }
        }
        public PointLayer PointLayer
        {
            get { return m_pointLayer; }
            set { m_pointLayer = value; }
        }
        public BoatLayer DrawLine
        {
            get { return m_drawLine; }
        }
        public CommentLayer CommentLayer
        {
            get { return m_commentLayer; }
            set { m_commentLayer = value; }
        }
        public PColorLayer PColorLayer
        {
            get { return m_pcolorLayer; }
            set { m_pcolorLayer = value; }
        }
        /// <summary>
        /// InitializeComponent assigns this field, not the property, so the setter's colour and
        /// layer updates do not run at design-time initialization.
        /// </summary>
        private bool backColorReserve = true;
        /// <summary>
        /// 背景颜色是否反白显示
        /// </summary>
        public bool BackColorReserve
        {
            get
            {
                return backColorReserve;
            }
            set
            {
                backColorReserve = value;
                // true gives a white control background and false gives black; the designer
                // default is true.
                if (backColorReserve)
                {
                    this.BackColor = Color.White;
                }
                else
                {
                    this.BackColor = Color.Black;
                }
                //设置DXF背景颜色
                if (backColorReserve)
                {
                    // The DXF renderer is given the graphics configuration that matches the
                    // control background, so drawing colours are adjusted for white or black.
                    m_dxfLayer.GdiGraphics3D.GraphicsConfig = WW.Cad.Drawing.GraphicsConfig.WhiteBackgroundCorrectForBackColor;
                }
                else
                {
                    m_dxfLayer.GdiGraphics3D.GraphicsConfig = WW.Cad.Drawing.GraphicsConfig.BlackBackgroundCorrectForBackColor;
                }


                this.Invalidate();
                // The loop casts each child to BaseLayer, so any child that is not a BaseLayer
                // would throw InvalidCastException here. Each layer gets the same flag so it can
                // pick colours for the current background.
                foreach (BaseLayer item in this.LayerManager.Children)
                {
                    item.BackColorReserve = backColorReserve;
                }
            }
        }
        /// <summary>
        /// 比例尺
        /// </summary>
        public double Scale { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public int Unit { get; set; }
        /// <summary>
        /// Null until the Load event runs; anything reading the Graphics property earlier gets
        /// null.
        /// </summary>
        private Graphics graphics = null;
        public Graphics Graphics { get { return this.graphics; } }
        //所在的Form窗口
        public IFormMain FormMain { get; set; }
        public IFormSample FormSample { get; set; }
        #endregion
        #region 方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public DXFControl2DX()
        {
            InitializeComponent();
            // Together these three styles make all painting happen in WM_PAINT through OnPaint,
            // with double buffering, to avoid flicker when layers redraw on every input event.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // Scale and Unit both start at 1; OnMouseWheel tests Scale against its zoom limits.
            this.Scale = 1;
            this.Unit = 1;

            //layer
            m_layerManager = new LayerManager(this);
            // Layers are added in a fixed sequence: background, grid, DXF, record points, water
            // depth, comments, then the boat layer, and the manager receives them in that order.
            m_layerManager.Add(m_backgoundLayer);
            m_layerManager.Add(m_gridLayer);
            m_layerManager.Add(m_dxfLayer);
            m_layerManager.Add(m_recordPointLayer);
            m_layerManager.Add(m_waterDepthLayer);
            m_layerManager.Add(m_commentLayer);
            m_layerManager.Add(m_drawLine);
        }
        #endregion
        #region 事件
        /// <summary>
        /// Load事件
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">参数</param>
        protected void DXFControl2DX_Load(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            // The cast requires the parent form to implement IFormSample or it throws
            // InvalidCastException; a null ParentForm yields null. This replaces any FormSample
            // assigned before Load.
            FormSample = (IFormSample)this.ParentForm;
            // A Graphics bound to the control's window, kept for callers outside the paint cycle
            // through the Graphics property.
            graphics = this.CreateGraphics();
        }
        /// <summary>
        /// 窗体重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Antialiasing is set before the layers draw so every layer's lines and text are
                // smoothed on this Graphics.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                base.OnPaint(e);
                m_layerManager.Draw(e.Graphics);
            }
            catch (Exception ex)
            {
                // Only the message is logged at Debug level. An exception that leaves
                // LayerManager.Draw ends drawing for this frame without bringing down the paint
                // loop.
                Log.WriteLog(LogType.Debug, "DXFControl2DX OnPaint", ex.Message);
            }
        }
        /// <summary>
        /// 重写OnResize
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnResize(EventArgs e)
        {
            try
            {
                base.OnResize(e);
                // The layer manager is told about the new size, and the full repaint then redraws
                // the layers at that size.
                m_layerManager.OnResize(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.WriteLog("DXFControl2DX OnResize Error:" + ex.ToString());
            }
        }
        /// <summary>
        /// 重写OnMouseDown
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                m_layerManager.OnMouseDown(e);
                // The whole control repaints after every mouse press so any selection or edit a
                // layer made is shown at once.
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.WriteLog("DXFControl2DX OnMouseDown Error:" + ex.ToString());
            }
        }
        /// <summary>
        /// 重写OnMouseUp
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                m_layerManager.OnMouseUp(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.WriteLog("DXFControl2DX OnMouseUp Error:" + ex.ToString());
            }
        }
        /// <summary>
        /// 重写OnMouseMove
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                m_layerManager.OnMouseMove(e);
                // A full invalidate follows every mouse move, so the control repaints whenever the
                // pointer moves over it.
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.WriteLog("DXFControl2DX OnMouseMove Error:" + ex.ToString());
            }
        }
        /// <summary>
        /// 重写OnMouseWheel
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                // The base handler runs before the limit checks, so external MouseWheel
                // subscribers see every wheel event, including those blocked below.
                base.OnMouseWheel(e);
                // Math.Sign reduces Delta to -1, 0 or 1, so only the wheel direction matters here.
                int detaValue = Math.Sign(e.Delta);
                if (detaValue > 0)
                {
                    // A forward roll (sign 1) is dropped while Scale is below 0.001. Example:
                    // Scale 0.0005 and Delta 120 give sign 1, so the method returns and the layers
                    // never receive the event.
                    if (this.Scale < 0.001)//比例尺的缩小
                    {
                        return;
                    }
                }
                else if (detaValue <= 0)
                {
                    // A backward roll, or a zero delta, is dropped once Scale reaches 1e8, and
                    // Scale is clamped to exactly 1e8. Example: Scale 2e8 and Delta -120 set Scale
                    // to 100000000 and return.
                    if (this.Scale >= 100000000)
                    {
                        this.Scale = 100000000;
                        return;
                    }
                }
                // Within the limits the wheel event goes to the layer manager; this method does
                // not change Scale itself.
                m_layerManager.OnMouseWheel(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.WriteLog("DXFControl2DX OnMouseWheel Error:" + ex.ToString());
            }
        }
        /// <summary>
        /// 重写OnKeyDown
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // Key events reach this handler only while the control has input focus.
                m_layerManager.OnKeyDown(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 更新指针
        /// </summary>
        public void UpdateCursors()
        {
            // DrawMode is tested first; ToolMode is consulted only when DrawMode matches none of
            // the listed draw modes. If neither matches, the cursor is left unchanged. The
            // BackColorReserve setter does not call this, so callers refresh the cursor after
            // changing the background or a mode.
            if (this.BackColorReserve)
            {
                if (WorkModeManager.DrawMode == EmDrawMode.EmPointCoor)
                {
                    // Custom cursors are built from resource bitmaps through GetHicon, and a new
                    // Cursor is created on every call.
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_PointCoor.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmMap)
                {
                    this.Cursor = Cursors.Cross;
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmMeasure)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Line.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmNote)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Note.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmSelect)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Select.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmEdit)
                {
                    // Edit mode shares the select cursor image.
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Select.GetHicon());
                }
                /*如果是平移模式*/
                else if (WorkModeManager.ToolMode == EmToolMode.EmMove)
                {
                    this.Cursor = Cursors.Hand;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.EmSelect || WorkModeManager.ToolMode == EmToolMode.EmPoint)
                {
                    this.Cursor = Cursors.Arrow;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.EmAvoidObstacle || WorkModeManager.ToolMode == EmToolMode.EmArea || WorkModeManager.ToolMode == EmToolMode.EmMark)
                {
                    // Obstacle, area and mark tools share the select cursor image.
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Select.GetHicon());
                }
                else if (WorkModeManager.ToolMode == EmToolMode.EmDistance)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Dis.GetHicon());
                }
            }
            else
            {
                // The black-background branch mirrors the white one, swapping in the _Reverse
                // images. The Cross, Hand and Arrow system cursors are the same in both branches.
                if (WorkModeManager.DrawMode == EmDrawMode.EmPointCoor)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_PointCoor_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmMap)
                {
                    this.Cursor = Cursors.Cross;
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmMeasure)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Line_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmNote)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Note_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmSelect)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Select_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.EmEdit)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Select_Reverse.GetHicon());
                }
                /*如果是平移模式*/
                else if (WorkModeManager.ToolMode == EmToolMode.EmMove)
                {
                    this.Cursor = Cursors.Hand;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.EmSelect || WorkModeManager.ToolMode == EmToolMode.EmPoint)
                {
                    this.Cursor = Cursors.Arrow;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.EmAvoidObstacle || WorkModeManager.ToolMode == EmToolMode.EmArea || WorkModeManager.ToolMode == EmToolMode.EmMark)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Select_Reverse.GetHicon());
                }
                else if (WorkModeManager.ToolMode == EmToolMode.EmDistance)
                {
                    this.Cursor = new System.Windows.Forms.Cursor(GARVIVEX.HydroNav.BoatControl.Properties.Resource.Cursor_Dis_Reverse.GetHicon());
                }
            }

        }

        #region IDXFControl2D 成员

        /// <summary>
        /// The interface members forward to the control's own Invalidate, Width and Height, so the
        /// interface sees the control's current state.
        /// </summary>
        void IDXFControl2D.Invalidate()
        {
            this.Invalidate();
        }

        int IDXFControl2D.Width
        {
            get { return this.Width; }
        }

        int IDXFControl2D.Height
        {
            get { return this.Height; }
        }

        #endregion
    }
}
