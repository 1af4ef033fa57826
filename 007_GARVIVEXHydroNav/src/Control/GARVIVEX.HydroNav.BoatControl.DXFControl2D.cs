/*
 * Hosts a layered 2D survey drawing in a Windows Forms control: the constructor builds a
 * LayerManager bound to this control and registers the background, grid, DXF, track, point,
 * record, depth, comment, colour, draw, tool and boat layers. Paint, resize, mouse, wheel and key
 * events are each forwarded to that manager, followed by a repaint. Exceptions in these handlers
 * are logged and swallowed. BackColorReserve switches the control between white and black
 * backgrounds and pushes the choice into the DXF renderer and every child layer. UpdateCursors
 * picks a cursor from WorkModeManager's draw and tool modes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;

namespace GARVIVEX.HydroNav.Control
{
    [Serializable]
    public partial class DXFControl2D : UserControl,IDXFControl2D
    {
        #region 变量
        /// <summary>
        /// This initial instance is replaced in the constructor by a manager built with this
        /// control, so the layers are registered on the replacement.
        /// </summary>
        private LayerManager m_layerManager = new LayerManager();
        /// <summary>
        /// The constructor never adds this layer to m_layerManager; it is only held here and
        /// exposed through the BaseLayer property.
        /// </summary>
        private BaseLayer m_baseLayer = new BaseLayer();//背景图层

        /// <summary>
        /// 网格图层
        /// </summary>
        private GridLayer m_gridLayer = new GridLayer();
        /// <summary>
        /// 航测图
        /// </summary>
        public DxfLayer m_dxfLayer = new DxfLayer();//航测图

        /// <summary>
        /// The setters of this and the other layer properties below only replace the field. The
        /// object already registered in m_layerManager in the constructor stays registered.
        /// </summary>
        private LineLayer m_lineLayer = new LineLayer();//轨迹线

        private WaterDepthLayer m_waterDepthLayer = new WaterDepthLayer();//水深点
        private RecordPointLayer m_recordPointLayer = new RecordPointLayer();//目标点
        private PointLayer m_pointLayer = new PointLayer();//测量点
        private CommentLayer m_commentLayer = new CommentLayer();//注释点
        private PColorLayer m_pcolorLayer = new PColorLayer();//调色线

        /// <summary>
        /// Public field as well as the read-only DrawLine property; it is the last layer registered
        /// in the constructor.
        /// </summary>
        public BoatLayer m_drawLine = new BoatLayer();//船位与航向
        private BackGroundLayer m_backgoundLayer = new BackGroundLayer();//背景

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
        /// False matches the black BackColor set in InitializeComponent, so the default field value
        /// and the initial colour agree.
        /// </summary>
        private bool backColorReserve = false;
        /// <summary>
        /// True gives a white control background and the WW.Cad white-background graphics config;
        /// false gives black. Each setting repaints and then copies the flag to every layer in
        /// LayerManager.Children. UpdateCursors also reads this flag to pick cursor images.
        /// </summary>
        public bool BackColorReserve
        {
            get { return backColorReserve; }
            set
            {
                backColorReserve = value;
                if (backColorReserve)
                {
                    this.BackColor = Color.White;
                }
                else
                {
                    this.BackColor = Color.Black;
                }
                if (backColorReserve)
                {
                    m_dxfLayer.GdiGraphics3D.GraphicsConfig = WW.Cad.Drawing.GraphicsConfig.WhiteBackgroundCorrectForBackColor;
                }
                else
                {
                    m_dxfLayer.GdiGraphics3D.GraphicsConfig = WW.Cad.Drawing.GraphicsConfig.BlackBackgroundCorrectForBackColor;
                }
                this.Invalidate();

                // Children are updated after Invalidate has been called, but the repaint only runs
                // later from the message loop, so layers see the new flag before they draw.
                foreach (BaseLayer l in LayerManager.Children)
                {
                    l.BackColorReserve =backColorReserve;
                }
            }
        }
        /// <summary>
        /// 设置绘图比例
        /// </summary>
        public double Scale { get; set; }
        /// <summary>
        /// Set to 1 in the constructor; only stored here, never read in this class.
        /// </summary>
        public int Unit { get; set; }

        /// <summary>
        /// Filled only in the Load handler by CreateGraphics, so the Graphics property returns null
        /// until the control has loaded.
        /// </summary>
        private Graphics graphics;
        public Graphics Graphics
        {
            get { return graphics; }
        }
        
        /// <summary>
        /// Assigned in DXFControl2D_Load by casting ParentForm. The control's parent form must
        /// implement IFormMain, or the cast throws.
        /// </summary>
        public IFormMain FormMain { get; set; }
        #endregion

        /// <summary>
        /// The control styles set here make painting happen only in WM_PAINT, double-buffered and
        /// user-drawn, which avoids flicker when every input event triggers Invalidate.
        /// </summary>
        public DXFControl2D()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // Scale starts at 1; OnMouseWheel keeps it within its limits before forwarding wheel
            // events.
            Scale = 1;
            Unit = 1;

            // Layers are added in this sequence: background and grid first, then the DXF drawing,
            // track and point-type layers, then the shared draw and tool layers, and the boat
            // layer last.
            m_layerManager = new LayerManager(this);
            m_layerManager.Add(m_backgoundLayer);
            m_layerManager.Add(m_gridLayer);
            
            m_layerManager.Add(m_dxfLayer);
            
            m_layerManager.Add(m_lineLayer);

            m_layerManager.Add(m_pointLayer);
            m_layerManager.Add(m_recordPointLayer);
            m_layerManager.Add(m_waterDepthLayer);
            m_layerManager.Add(m_commentLayer);
            m_layerManager.Add(m_pcolorLayer);

            // BaseDrawLayer and BaseToolLayer are shared Instance objects rather than per-control
            // fields.
            m_layerManager.Add(BaseDrawLayer.Instance);
            m_layerManager.Add(BaseToolLayer.Instance);
            m_layerManager.Add(m_drawLine);
        }

        /// <summary>
        /// Sets the default hand cursor, binds FormMain to the parent form and creates the Graphics
        /// object that the Graphics property returns.
        /// </summary>
        protected void DXFControl2D_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
            
            FormMain = (IFormMain)this.ParentForm;

            graphics = this.CreateGraphics();            
        }

        /// <summary>
        /// Anti-aliasing is set on the paint Graphics before the layers draw. Any exception is
        /// written to the file log with its message only and not rethrown, so one failing layer
        /// does not break the paint cycle.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                base.OnPaint(e);
                
                m_layerManager.Draw(e.Graphics);
            }
            catch (System.Exception ex)
            {
                Log.WriteLog(LogType.File,"DXFControl2D OnPaint", ex.Message);
            }
        }

        /// <summary>
        /// Lets the layers react to the new size, then repaints. Errors are logged with the full
        /// exception text.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            try
            {
                base.OnResize(e);
                m_layerManager.OnResize(e);
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("DXFControl2D OnResize Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// This and the following mouse and key handlers follow the same pattern: call the base
        /// handler, forward the event to the layer manager, then Invalidate so any change a layer
        /// made is drawn.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);

                m_layerManager.OnMouseDown(e);
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("DXFControl2D OnMouseDown Error:" + ex.ToString());
            }
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);

                m_layerManager.OnMouseUp(e);
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("DXFControl2D OnMouseUp Error:" + ex.ToString());
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                m_layerManager.OnMouseMove(e);
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("DXFControl2D OnMouseMove Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// Wheel events are dropped at the Scale limits, so the layers only receive them while
        /// Scale lies within range.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
                // Math.Sign reduces Delta to 1, 0 or -1. A zero delta falls into the second branch
                // together with negative ones.
                int i = Math.Sign(e.Delta);
                if (i > 0)
                {
                    // Example: with Scale at 0.0005, a positive delta returns here, so the manager
                    // never sees the event and nothing is repainted.
                    if (Scale < 0.001)
                        return;
                }
                else if (i <= 0)
                {
                    // Example: with Scale at 2e8 and a negative delta, Scale is clamped to 1e8 and
                    // the event is not forwarded.
                    if (Scale >= 100000000)
                    {
                        Scale = 100000000;
                        return;
                    }
                }
                m_layerManager.OnMouseWheel(e);
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("DXFControl2D OnMouseWheel Error:" + ex.ToString());
            }
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                m_layerManager.OnKeyDown(e);
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// DrawMode is tested first, and ToolMode only when no DrawMode case matches. If neither
        /// matches, the current cursor is kept. The true branch (white background) uses the plain
        /// resource cursors. The level and waterDepth draw modes share the select cursor, and the
        /// area draw mode uses the system cross.
        /// </summary>
        public void UpdateCursors()
        {
            if (BackColorReserve)
            {
                if (WorkModeManager.DrawMode == EmDrawMode.target)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_PointCoor.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.area)
                {
                    Cursor = Cursors.Cross;
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.line)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Line.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.comment)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Note.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.level)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Select.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.waterDepth)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Select.GetHicon());
                }
                else if (WorkModeManager.ToolMode == EmToolMode.reserve)
                {
                    Cursor = Cursors.Hand;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.none || WorkModeManager.ToolMode == EmToolMode.normal)
                {
                    Cursor = Cursors.Arrow;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.point || WorkModeManager.ToolMode == EmToolMode.line ||WorkModeManager.ToolMode == EmToolMode.area)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Select.GetHicon());
                }
                else if (WorkModeManager.ToolMode == EmToolMode.distance)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Dis.GetHicon());
                }
            }
            else
            { 
                // Same mode checks as above, but with the _Reverse resource images for the black
                // background. Hand, Arrow and Cross are shared with the other branch.
                if (WorkModeManager.DrawMode == EmDrawMode.target)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_PointCoor_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.area)
                {
                    Cursor = Cursors.Cross;
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.line)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Line_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.comment)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Note_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.level)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Select_Reverse.GetHicon());
                }
                else if (WorkModeManager.DrawMode == EmDrawMode.waterDepth)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Select_Reverse.GetHicon());
                }
                else if (WorkModeManager.ToolMode == EmToolMode.reserve)
                {
                    Cursor = Cursors.Hand;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.none || WorkModeManager.ToolMode == EmToolMode.normal)
                {
                    Cursor = Cursors.Arrow;
                }
                else if (WorkModeManager.ToolMode == EmToolMode.point || WorkModeManager.ToolMode == EmToolMode.line || WorkModeManager.ToolMode == EmToolMode.area)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Select_Reverse.GetHicon());
                }
                else if (WorkModeManager.ToolMode == EmToolMode.distance)
                {
                    Cursor = new Cursor(BoatControl.Properties.Resource.Cursor_Dis_Reverse.GetHicon());
                }
            }
        }
        #region 接口方法
        /// <summary>
        /// Explicit interface members let IDXFControl2D callers repaint and read the size without a
        /// reference to the UserControl type.
        /// </summary>
        void IDXFControl2D.Invalidate() {
            this.Invalidate();
        }

        int IDXFControl2D.Width
        {
            get { return Width; }
        }

        int IDXFControl2D.Height
        {
            get { return Height; }
        }
        #endregion
    }
}
