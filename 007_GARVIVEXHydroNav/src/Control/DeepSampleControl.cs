/*
 * Draws a two-pane time chart: tide or wave data in the upper pane and depth soundings (with
 * optional sd data) in the lower pane. Both panes share one time axis, which the horizontal scroll
 * bar moves, and each pane has its own vertical bar that shifts its value range. The Dep, Tid and
 * Sd setters load data into helper objects, set the shared start–destination span, then run
 * SetupSize (layout and background), SetupTime (scroll range and frame offset) and Invalidate.
 * Drawing goes into two off-screen bitmaps created in the Load handler, and OnPaint combines them.
 * Mouse handlers select, drag, insert and delete depth points, pan with the right button, and
 * record edits in SampleDrawHistory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;  
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;

namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// A user control usde to sample depth data.
    /// </summary>
    public partial class DeepSampleControl : UserControl
    {
        #region Fields
        /// <summary>
        /// The width of scale on the x-axis.
        /// </summary>
        private const int xAxisBorderWidth = 20;

        /// <summary>
        /// The width of scale on the y-axis.
        /// </summary>
        private const int yAxisBorderWidth = 30;

        /// <summary>
        /// When mouse hover on the point, compare the distance between mouse point and depth point.
        /// If it is less than threshold, then the point is select.
        /// </summary>
        private const int threshold = 5;
       
        /// <summary>
        /// A size used to record draw area are.
        /// </summary>
        private Size clientSize;

        /// <summary>
        /// Used to record the segmentation of wave and depth.
        /// </summary>
        private int segmentation;

        /// <summary>
        /// Used to record the start frame time, unit is seconds.
        /// </summary>
        private double frameStartTime;

        /// <summary>
        /// If is double frequency, then is true, else is false.
        /// </summary>
        private bool doubleFrequency;

        /// <summary>
        /// When move the scroll bar or point to some other place, 
        /// if left button of the mouse is down then isUpdate is true.
        /// At this moment, the raw data buffer is disable.
        /// </summary>
        private bool isUpdate;

        /// <summary>
        /// If is manual point, then this member is true, else is false.
        /// </summary>
        private bool isManualSample;

        /// <summary>
        /// If is interval sample, then this member is true.
        /// </summary>
        private bool isIntervalSample;

        /// <summary>
        /// When you select manual point, then can input batch manual points.
        /// </summary>
        private bool isManualInsert;

        /// <summary>
        /// When you select delete a point, then set this to true.
        /// </summary>
        private bool isDelete;

        /// <summary>
        /// Whether is corrected.
        /// </summary>
        private bool isCorrect;

        /// <summary>
        /// A bitmap used to draw the background layer.
        /// </summary>
        private Bitmap backgroundLayer;

        /// <summary>
        /// A bitmap used to draw charater line or "wave" line.
        /// </summary>
        private Bitmap dataLayer;

        /// <summary>
        /// A graphics object used to draw the background.
        /// </summary>
        private Graphics dcBase;

        /// <summary>
        /// A graphics object used to draw the  data.
        /// </summary>
        private Graphics dcData;

        /// <summary>
        /// A pen used to draw time line and selection line.
        /// </summary>
        private Pen pDotline;

        /// <summary>
        /// A brush used to paint the time label.
        /// </summary>
        private SolidBrush timeLabelBrush;

        /// <summary>
        /// A brush of the under background.
        /// </summary>
        private SolidBrush underBackgroundBrush;

        /// <summary>
        /// A brush of the above background.
        /// </summary>
        private SolidBrush aboveBackgroundBrush;

        /// <summary>
        /// A brush of deep border background.
        /// </summary>
        private SolidBrush borderDeepBrush;

        /// <summary>
        /// A brush of wave border background.
        /// </summary>
        private SolidBrush borderWaveBrush;

        /// <summary>
        /// Tide points filled through the out parameter of tidUtil.Load when the Dep setter derives
        /// tide data from a depth file.
        /// </summary>
        private List<Point2D> tdList;

        /// <summary>
        /// Currently selected depth points. Every mouse press replaces it with a new empty list
        /// that depUtil.SetSelection fills, so it stays null until the first press.
        /// </summary>
        private List<Point2D> depSelection;
        
        /// <summary>
        /// Set from a left-button press until release. It enables rubber-band selection or
        /// single-point dragging in OnMouseMove, and the dashed rectangle in OnPaint.
        /// </summary>
        private bool keyLeftDown;

        /// <summary>
        /// Set from a right-button press until release; it enables right-drag panning in
        /// OnMouseMove.
        /// </summary>
        private bool keyRightDown;

        /// <summary>
        /// The last point found within the pick radius on a mouse press.
        /// </summary>
        private IndexPointF currentSelect;

        /// <summary>
        /// Running count of manual insert clicks, passed to the depth and tide helpers on each
        /// insert. Assigning Dep resets it to zero.
        /// </summary>
        private int insertPointNo;

        /// <summary>
        /// One-shot guard, so one right-drag scrolls horizontally at most once. A right press and
        /// any release re-arm it.
        /// </summary>
        private bool keyDownFlag_X = true;

        /// <summary>
        /// The same one-shot guard for the vertical depth scroll during a right-drag.
        /// </summary>
        private bool keyDownFlag_Y = true;

        /// <summary>
        /// Mouse position at the last press. It is the fixed corner of the rubber band and the
        /// origin for the right-drag direction tests.
        /// </summary>
        private Point keyDownPoint;

        /// <summary>
        /// Mouse position at release after a single point has been dragged.
        /// </summary>
        private Point keyUpPoint;

        /// <summary>
        /// Rubber band in client coordinates. An empty rectangle at the origin means no band is
        /// active; with exactly one point selected, OnMouseMove and OnMouseUp read that as a
        /// single-point drag.
        /// </summary>
        private Rectangle dragRectangle;
        #endregion Fields

        /// <summary>
        /// Creates the child scroll bars, then the brushes from the static colours and the dashed
        /// pen used for the drag rectangle. Color is a value type, so changing a static colour
        /// after construction leaves these brushes unchanged.
        /// </summary>
        public DeepSampleControl()
        {
            InitializeComponent();

            timeLabelBrush = new SolidBrush(DeepSampleControl.timeLabelColor);
            underBackgroundBrush = new SolidBrush(DeepSampleControl.underBackgroundColor);
            aboveBackgroundBrush = new SolidBrush(DeepSampleControl.aboveBackgroundColor);
            borderDeepBrush = new SolidBrush(DeepSampleControl.borderDeepColor);
            borderWaveBrush = new SolidBrush(DeepSampleControl.borderWaveColor);

            // 1.5-pixel white pen. The dash pattern is 3 on, 4 off, measured in pen widths.
            pDotline = new Pen(Color.White, 1.5f);
            pDotline.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            pDotline.DashPattern = new float[] { 3.0f, 4.0f };

            this.DoubleBuffered = true;
        }

        #region Property
        #region Bool property
        /// <summary>
        /// Whether the presentation contains data.
        /// </summary>
        public bool HasData
        {
            // True if any of the three helpers holds data. SetupTime and PaintDataChart do nothing
            // while this is false.
            get
            {
                return this.HasDep || this.HasTid || this.HasSd;
            }
        }

        /// <summary>
        /// Whether the presentation contains depth data.
        /// </summary>
        public bool HasDep
        {
            get
            {
                // Reads whichever depth helper is active, which DoubleFrequency or the Dep setter
                // chose last.
                return this.depUtil.Existed;
            }
        }

        /// <summary>
        /// Replaces the active depth helper directly. A later DoubleFrequency or Dep assignment
        /// points it back at one of the two private instances.
        /// </summary>
        public DepFileUtil DepUtil
        {
            get { return this.depUtil; }
            set { this.depUtil = value; }
        }

        public TidFileUtil TidUtil
        {
            get { return this.tidUtil; }
            set { this.tidUtil = value; }
        }

        /// <summary>
        /// The sample line changed flag.
        /// </summary>
        public bool IsUpdate
        {
            get { return this.isUpdate; }
            set { this.isUpdate = value; }
        }

        /// <summary>
        /// Depth assistant tid file, an auto generated tid file.
        /// </summary>
        public TidFile DepTid
        {
            get { return this.depTid; }
            set { this.depTid = value; }
        }

        /// <summary>
        /// Active depth helper. It starts as its own instance and is later pointed at _depUtil or
        /// _depUtil_ according to the frequency mode.
        /// </summary>
        private DepFileUtil depUtil = new DepFileUtil();

        /// <summary>
        /// Depth helper used when DoubleFrequency is false.
        /// </summary>
        private DepFileUtil _depUtil = new DepFileUtil();

        /// <summary>
        /// Depth helper used when DoubleFrequency is true.
        /// </summary>
        private DepFileUtil _depUtil_ = new DepFileUtil();

        private TidFileUtil tidUtil = new TidFileUtil();

        private SDFileUtil sdUtil = new SDFileUtil();

        /// <summary>
        /// Tide table filled from the depth file when the Dep setter finds no tide loaded.
        /// </summary>
        private TidFile depTid = new TidFile();  
        #endregion Bool property

        [Bindable(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Point2D> TdList
        {
            get { return tdList; }
            set { tdList = value; }
        }

        public IndexPointF CurrentSelect
        {
            get { return currentSelect; }
            set { currentSelect = value; }
        }

        public bool IsManualSample
        {
            get { return isManualSample; }
            set { isManualSample = value; }
        }

        public bool IsManualInsert
        {
            get { return isManualInsert; }
            set { isManualInsert = value; }
        }

        public bool IsDelete
        {
            get { return isDelete; }
            set { isDelete = value; }
        }

        ////是否为间歇测深
        public bool IsIntervalSample
        {
            get { return isIntervalSample; }
            set { isIntervalSample = value; }
        }

        /// <summary>   Depths. </summary>
        /// <value> The Depths. </value>
        public DepFile DepRaw
        {
            get
            {
                return this.depUtil.Dep;
            }
            // Loads raw data into the active helper with the current frequency mode. Unlike Dep,
            // it resets no state, computes no time span and does not redraw.
            set
            {
                this.depUtil.LoadRaw(value, this.doubleFrequency);
            }
        }

        /// <summary>
        /// Sounding data.
        /// </summary>
        public DepFile Dep
        {
            get
            {
                return this.depUtil.Dep;
            }
            // Runs in order: reset state, load the helper that matches the frequency mode and make
            // it active, derive tide data if none exists, rebuild the shared time span, then run
            // layout, the time axis and repaint. Set DoubleFrequency before assigning Dep, because
            // the mode picks the helper.
            set
            {
                this.isUpdate = false;  
                this.insertPointNo = 0;
                this.depUtil.ManualSampleIdString.Clear();      //重载dep的时候清空之前保存的手动采样ID
                this.depUtil.HasBuffer = false;
                // The span is reset to an inverted range, so a min/max comparison such as the one
                // in the Sd setter takes the loaded times. A null value leaves it inverted.
                this.destination = DateTime.MinValue;
                this.start = DateTime.MaxValue;

                if (null == value)      //if the dep file is null stop
                {
                    return;
                }

                try
                {
                    if (this.doubleFrequency)  //if the dep file is dual frequency
                    {                   
                        this._depUtil_.Load(value, this.doubleFrequency);       
                        this.depUtil = this._depUtil_;      
                    }
                    else
                    {
                        this._depUtil.Load(value, this.doubleFrequency);
                        this.depUtil = this._depUtil;
                    }
                    // Copies the list, so the history keeps the state after loading even if the
                    // helper later changes its own list.
                    SampleDrawHistory.RawDepCopyList = new List<Point2D>(this.depUtil.RawDepTempList);//从备份集中拿出修饰过的数据备份保存，用于重新绘制
                }
                catch (Exception error)
                {
                    throw error;
                }

                // Loading can leave Dep null. Then nothing more happens, but the reset above has
                // already been applied.
                if (null == depUtil.Dep)     // if depUtil.Dep is null stop
                {
                    return;
                }

                // A fresh list is assigned first. When tide data already exists, the load below is
                // skipped and this list stays empty.
                tdList = new List<Point2D>();    
                if (null == tidUtil.Tid)
                {
                    this.tidUtil.Load(value, out this.tdList, out this.depTid);     //load tid file
                }

                // The span starts at the earlier of the depth and tide start times.
                if (this.depUtil.StartTime > this.tidUtil.StartTime) // update the show interval
                {
                    this.start = this.tidUtil.StartTime;
                }
                else
                {
                    this.start = this.depUtil.StartTime;
                }

                // Handles depth records that cross midnight. Example: start 23:50 and end 00:10 on
                // the same date; the end becomes 00:10 on the next day, giving a 20-minute span.
                if (this.depUtil.EndTime < this.depUtil.StartTime)      //if the end time < start time -> one day
                {
                    this.depUtil.EndTime = this.depUtil.EndTime.AddDays(1.0);
                }

                // The span ends at the later of the depth and tide end times.
                if (this.depUtil.EndTime < this.tidUtil.EndTime)        // update the show interval
                {
                    this.destination = this.tidUtil.EndTime;
                }
                else
                {
                    this.destination = this.depUtil.EndTime;
                }

                try
                {
                    this.SetupSize();
                }
                catch (Exception error)
                {
                    throw error;
                }

                // Flag 1 clips the data layer to the depth pane while depth is drawn (see
                // PaintDataChart).
                this.SetupTime(1);

                this.Invalidate();
            }
        }

        /// <summary>
        /// Tide data.     
        /// </summary>
        public bool HasTid
        {
            get
            {
                return this.tidUtil.Existed;
            }
        }

        public TidFile Tid
        {
            get
            {
                return this.tidUtil.Tid;
            }
            // No reset happens here. The span becomes the union of the tide and depth ranges,
            // which drops any widening made earlier by Sd data.
            set
            {
                if (null == value)
                {
                    return;
                }

                try
                {
                    this.tidUtil.Load(value);
                }
                catch (Exception error)
                {
                    throw error;
                }

                if (null == tidUtil.Tid)
                {
                    return;
                }

                //update the show interval
                if (this.tidUtil.StartTime > this.depUtil.StartTime)
                {
                    this.start = this.depUtil.StartTime;
                }
                else
                {
                    this.start = this.tidUtil.StartTime;
                }
                if (this.tidUtil.EndTime < this.depUtil.EndTime)
                {
                    this.destination = this.depUtil.EndTime;
                }
                else
                {
                    this.destination = this.tidUtil.EndTime;
                }

                try
                {
                    this.SetupSize();
                }
                catch (Exception error)
                {
                    throw error;
                }
                this.SetupTime(1);

                this.Invalidate();
            }
        }

        /// <summary>
        /// Wave data.
        /// </summary>
        public bool HasSd
        {
            get
            {
                return this.sdUtil.Existed;
            }
        }
        public SdFile Sd
        {
            // A null value clears the sd helper without redrawing. Otherwise the current span only
            // grows to include the sd range and never shrinks here.
            set
            {
                if (null == value)  //sd docment is null 
                {
                    sdUtil.Reset();
                    return;
                }

                sdUtil.Load(value);

                //update the show interval
                if (sdUtil.StartTime <= start)
                {
                    start = sdUtil.StartTime;
                }

                if (sdUtil.EndTime >= destination)
                {
                    destination = sdUtil.EndTime;
                }

                try
                {
                    SetupSize();
                }
                catch (Exception error)
                {
                    throw error;
                }
                SetupTime(1);

                Invalidate();
            }
        }

        public List<List<Htt>> Htt
        {
            // Passes straight through to the active depth helper.
            get { return this.depUtil.HttResult; }
            set { this.depUtil.HttResult = value; }
        }

        [Bindable(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Point2D> DepSelection
        {
            get { return this.depSelection; }
            set { this.depSelection = value; }
        }

        /// <summary>
        /// Horizontal scroll bar.
        /// </summary>
        public ScrollBar ScrollBar
        {
            // Setting this bar's Value redraws through scrollBar_ValueChanged.
            get { return this.scrollBar; }
        }
         
        /// <summary>
        /// Drawwing ration of the x-axis.
        /// </summary>
        public double TimePerPixel
        {
            // Seconds per pixel on the time axis. Chart width is span seconds divided by this
            // value. Example: a one-hour span at 2.0 gives 1800 px; with a 770-px client width,
            // 740 px remain after the 30-px axis, so the bar is shown. This setter only shows the
            // bar and never hides it.
            get { return this.timePerPixel; }
            set 
            {
                this.timePerPixel = value;

                int width = (int)((this.destination - this.start).TotalSeconds / this.timePerPixel);

                if ((this.clientSize.Width - DeepSampleControl.yAxisBorderWidth) < width)
                {
                    this.scrollBar.Show();
                }

                this.SetupTime(1);
                this.Invalidate();
            }
        }
         
        /// <summary>
        /// Time label interval.
        /// </summary>
        public int TimeScale
        {
            // Seconds between time labels; PaintDataChart places labels on multiples of this
            // value.
            get { return this.timeScale; }
            set
            {
                this.timeScale = value;
                this.SetupTime(1);
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Whether the interface show the control point.
        /// </summary>
        public bool IsPointShow
        {
            get { return this.isPointShow; }
            // Redraws only the data layer; the background layer is unchanged.
            set
            {
                this.isPointShow = value;
                this.PaintDataChart(new Point(), 1);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Whether the depth line is corrected.
        /// </summary>
        public bool IsCorrect
        {
            // In this control it is read only by tidUtil.DrawPoint.
            get { return this.isCorrect; }
            set { this.isCorrect = value; }
        }
         
        /// <summary>
        /// Wheher the interface show the wave.
        /// </summary>
        public bool IsWaveShow
        {
            get { return this.isWaveShow; }
            // Each visibility flag changes how the height is split between panes, so layout, time
            // axis and repaint all run again.
            set
            {
                this.isWaveShow = value;

                this.SetupSize();
                this.SetupTime(1);

                this.Invalidate();
            }
        }

        /// <summary>
        /// Whether the interface show sounding.
        /// </summary>
        public bool IsDeepShow
        {
            get { return this.isDeepShow; }
            set
            {
                this.isDeepShow = value;

                this.SetupSize();
                this.SetupTime(1);

                this.Invalidate();
            }
        }

        /// <summary>
        /// Whether the interface show wave depth.
        /// </summary>
        public bool IsSdShow
        {
            get { return this.isSdShow; }
            set
            {
                this.isSdShow = value;

                this.SetupSize();
                this.SetupTime(1);

                this.Invalidate();
            }
        }

        /// <summary>
        /// Whether is double frequency.
        /// </summary>
        public bool DoubleFrequency
        {
            get { return this.doubleFrequency; }
            // Points the active helper at the instance for the new mode. Data loaded earlier into
            // the other instance stays there and shows again if the mode is switched back.
            set
            {
                this.doubleFrequency = value;
                this.depUtil = this.doubleFrequency ? this._depUtil_ : this._depUtil;
                
                this.SetupSize();
                this.SetupTime(1);
                
                this.Invalidate();
            }
        }

        /// <summary>
        /// Interval of wave.
        /// </summary>
        public int WaveInterval
        {
            set
            {
                // Index into Common.TicksTable for the wave pane. The forced update snaps the wave
                // bar to the new step and recomputes the bottom tick even when the snapped value
                // is unchanged.
                this.waveInterval = value;

                this.tidUtil.TableIndex = this.waveInterval;
                this.vScrollBar1_update(true);

                this.vScrollBar1.Show();
            }
        }

        /// <summary>
        /// Interval of depth.
        /// </summary>
        public int DeepInterval
        {
            set
            {
                // One tick index shared by the depth and sd helpers. Writing 1000 to the bar
                // afterwards raises ValueChanged if the value differs, which runs
                // vScrollBar2_update again and snaps 1000 to the new step.
                this.deepInterval = value;

                this.sdUtil.TableIndex = this.depUtil.TableIndex = this.deepInterval;
                this.vScrollBar2_update(false, true);

                this.vScrollBar2.Value = 1000;
                this.vScrollBar2.Show();
            }
        }

        #region Time property
        /// <summary>
        /// Later end of the displayed span; together with start it sets the total chart width.
        /// </summary>
        private DateTime destination = DateTime.MinValue;

        /// <summary>
        /// Earlier start of the displayed span. It is the time origin for frameStartTime and for
        /// every helper's ParseData offset.
        /// </summary>
        private DateTime start = DateTime.MaxValue;

        /// <summary>
        /// Index into Common.TicksTable that sets the wave grid step.
        /// </summary>
        private int waveInterval = 6;

        /// <summary>
        /// Index into Common.TicksTable that sets the depth grid step.
        /// </summary>
        private int deepInterval = 6;

        /// <summary>
        /// Weight of the depth pane in the vertical split. With the wave weight below, the depth
        /// pane gets 5/7 of the plot height when both panes are shown.
        /// </summary>
        private int deepRegion = 5;

        /// <summary>
        /// Weight of the wave pane in the split; with the depth weight it gets 2/7 of the plot
        /// height.
        /// </summary>
        private int waveRegion = 2;

        private double timePerPixel = 1.0;

        private int timeScale = 60;

        private bool isPointShow = true;

        private bool isWaveShow = true;

        private bool isDeepShow = true;
     
        private bool isSdShow = true;
        #endregion Time property
        #endregion Property

        #region Color
        /// <summary>
        /// Palette shared by all instances. The constructor reads the five colours used for brushes
        /// once.
        /// </summary>
        public static Color pointColor = Color.OrangeRed;
        public static Color lineColor = Color.Black;
        public static Color deepLineColor = Color.PeachPuff;
        public static Color waveLineColor = Color.DeepSkyBlue;
        public static Color underBackgroundColor = Color.FromArgb(0, 104, 189);
        public static Color aboveBackgroundColor = Color.SkyBlue;
        public static Color borderWaveColor = Color.FromArgb(50, 50, 100);
        public static Color borderDeepColor = Color.FromArgb(50, 50, 100);
        public static Color underLabelColor = Color.FromArgb(100, 250, 50);
        public static Color underGridColor = Color.FromArgb(100, 250, 50);
        public static Color aboveLabelColor = Color.Yellow;
        public static Color aboveGridColor = Color.Yellow;
        public static Color timeLabelColor = Color.White;
        #endregion Color

        /// <summary>
        /// Raised when the depth selection is replaced or cleared: on a mouse press, while dragging
        /// a rubber band, and after deletions.
        /// </summary>
        public event SelectionChangeHandler SelectionChange;
        /// <summary>
        /// Raised at the end of each mouse move, except when an upward right-drag returns early
        /// because the depth bar is already at its maximum.
        /// </summary>
        public event MoveChangeHandler MoveChange;

        #region Public method  public  公用方法
        /// <summary>
        /// Depth sample.
        /// each time chooes wave and sounding ->select sample type and exchange area
        /// </summary>
        public DepFile DeepSample(DepFile dp, TidFile tid, double distance, int typeIndex, bool highFlag)  //select sample type -> typrIndex  -> save
        {
            // Samples through the active helper, repaints with flag 2 so the clip covers both
            // panes, and returns the saved file.
            this.depUtil.DeepSample(dp, tid, distance, typeIndex);  //deepsample & deepmanualsample
            this.PaintDataChart(new Point(), 2);
            this.Invalidate();
            return this.depUtil.Save(dp, highFlag);            
        }
        public void DeepManualSample(DepFile dp)                   
        {
            // Forwards to the helper without repainting.
            this.depUtil.DeepManualSample(dp);     
        }
        public DepFile DeepSample(DepFile dp, bool highFlag)
        {
            // Saves the current sampling result without sampling again or repainting.
            return this.depUtil.Save(dp, highFlag);    
        }
        #endregion Public method

        #region Private method
        /// <summary>
        /// Calculate size of the presentation.
        /// </summary>
        private void SetupSize()
        {
            // Same width computation as TimePerPixel; shows the horizontal bar when the chart is
            // wider than the visible plot.
            int width = (int)((this.destination - this.start).TotalSeconds / this.timePerPixel);

            if ((this.clientSize.Width - DeepSampleControl.yAxisBorderWidth) < width)
            {
                this.scrollBar.Show();
            }

            // segmentation is the y coordinate where the wave pane ends and the depth pane begins.
            // With depth only it is 0, so the wave pane is empty.
            if (this.isDeepShow && !this.isWaveShow)     
            {
                this.segmentation = 0;
            }
            else if (this.isWaveShow && !this.isDeepShow) 
            {
                // With wave only it is the whole plot height, leaving no depth pane.
                this.segmentation = this.clientSize.Height - DeepSampleControl.xAxisBorderWidth;
            }
            else      
            {
                // When both panes or neither are shown, the height is split by the weights.
                // Example: client height 300 minus the 20-px axis is 280; 280 × 2 / 7 = 80, so the
                // wave pane covers rows 0–79 and the depth pane starts at 80.
                this.segmentation = ((this.clientSize.Height - DeepSampleControl.xAxisBorderWidth) * this.waveRegion) / (this.waveRegion + this.deepRegion);
            }

            // Each vertical bar spans its own pane.
            this.vScrollBar1.Height = this.segmentation;
            this.vScrollBar2.Top = this.segmentation;
            this.vScrollBar2.Height = this.clientSize.Height - this.segmentation - DeepSampleControl.xAxisBorderWidth;

            // The depth and sd helpers get the lower rectangle. They are also set up when sd is
            // shown or when neither pane is visible.
            if (this.isDeepShow || (!this.isDeepShow && !this.isWaveShow) || this.isSdShow)
            {
                Rectangle rectangle = new Rectangle(DeepSampleControl.yAxisBorderWidth, this.segmentation, this.clientSize.Width - DeepSampleControl.yAxisBorderWidth, this.clientSize.Height - DeepSampleControl.xAxisBorderWidth - this.segmentation);
                this.depUtil.Init(rectangle, this.deepRegion);
                this.sdUtil.Init(rectangle, this.deepRegion);
            }

            // The tide helper gets the upper rectangle.
            if (this.isWaveShow || (!this.isDeepShow && !this.isWaveShow))
            {
                Rectangle rectangle = new Rectangle(DeepSampleControl.yAxisBorderWidth, 0, this.clientSize.Width - DeepSampleControl.yAxisBorderWidth, this.segmentation);
                this.tidUtil.Init(rectangle, this.waveRegion);
            }

            // Both calls draw onto the same background layer, so the fills go first and the grids
            // on top of them.
            this.PaintSDChart();
            this.PaintBaseMap();
        }
        
        /// <summary>
        /// Calculate layout of the time axis.
        /// </summary>
        private void SetupTime(int flag, float tick = 0.0f)
        {
            // Sets the horizontal scroll range and the visible frame, then redraws all layers;
            // flag and tick pass straight to PaintDataChart.
            if (!this.HasData)
            {
                return;
            }

            int width = (int)((this.destination - this.start).TotalSeconds / this.timePerPixel);

            // An empty or not-yet-set span gives no positive width.
            if (width <= 0)       //init don't have the value of start and destination
            {
                return;
            }

            // Seting the parameters of the horizontal scroll bar
            scrollBar.Maximum = width;
            scrollBar.SmallChange = 10;    //if set it =0 ->Move up one line scrollbar location not change
            // One page equals the visible plot width, so the thumb size shows the visible share of
            // the chart.
            scrollBar.LargeChange = clientSize.Width - yAxisBorderWidth;

            // Offset in seconds from start to the left edge of the plot. Example: bar value 600 at
            // 0.5 s/px gives 300 s.
            this.frameStartTime = this.scrollBar.Value * this.timePerPixel;

            this.PaintSDChart();
            this.PaintBaseMap();
            this.PaintDataChart(new Point(), flag, tick);
        }

        /// <summary>
        /// Draw wave and area of depth.
        /// </summary>
        private void PaintSDChart()
        {
            // Returns until the Load handler has created the layer graphics.
            if (null == this.dcBase)
            {
                return;
            }

            // Four fills: the wave pane, the left axis strip over the full height, the bottom axis
            // strip over the full width, and the depth pane.
            this.dcBase.FillRectangle(this.aboveBackgroundBrush, DeepSampleControl.yAxisBorderWidth, 0, this.clientSize.Width - DeepSampleControl.yAxisBorderWidth, this.segmentation);
            this.dcBase.FillRectangle(this.borderWaveBrush, 0, 0, DeepSampleControl.yAxisBorderWidth, this.clientSize.Height);
            this.dcBase.FillRectangle(this.borderDeepBrush, 0, this.clientSize.Height - DeepSampleControl.xAxisBorderWidth, this.clientSize.Width, DeepSampleControl.xAxisBorderWidth);
            this.dcBase.FillRectangle(this.underBackgroundBrush, DeepSampleControl.yAxisBorderWidth, this.segmentation, this.clientSize.Width - DeepSampleControl.yAxisBorderWidth, this.clientSize.Height - DeepSampleControl.xAxisBorderWidth - this.segmentation);
        }

        /// <summary>
        /// Draw base map, coordinate and grid and label.
        /// </summary>
        private void PaintBaseMap()   //绘制波浪和测深网格
        {
            if (null == this.dcBase)
            {
                return;
            }

            // A pane's grid is drawn when that pane is shown; both grids are drawn when neither
            // pane is shown.
            if (this.isDeepShow || ((!this.isDeepShow) && (!this.isWaveShow)))
            {
                this.depUtil.DrawBasePicture(this.dcBase);
            }

            if (this.isWaveShow || ((!this.isDeepShow) && (!this.isWaveShow)))
            {
                this.tidUtil.DrawBasePicture(this.dcBase);
            }
        }

        /// <summary>
        /// Draw charater line, "wave" line and grid line , x axis and y axis and mouse coordinate.
        /// </summary>
        public void PaintDataChart(Point location, int flag, float tick = 0.0f)
        {
                // Redraws the whole data layer from transparent. flag picks the clip (2 covers
                // both panes, otherwise only the depth pane) and also goes to depUtil.ParseData.
                // location is the drag point from OnMouseMove and is empty otherwise; tick goes to
                // the sd drawing.
                if (null == this.dcData || !this.HasData)
                {
                    return;
                }
               
                this.dcData.ResetClip();
                this.dcData.Clear(Color.Transparent); 

                Font font = new Font("微软雅黑", 9.0f);

                // Offset in seconds from the frame's left edge to the first label, at or before
                // that edge, on a multiple of timeScale. Example: timeScale 60, start 10:00:15,
                // frameStartTime 130: 60 − 15 − 10 − 60 = −25, so the first label reads 10:02:00
                // and sits 25 s left of the edge.
                double centre = this.timeScale - (this.start - DateTime.MinValue).TotalSeconds % this.timeScale - this.frameStartTime % this.timeScale - timeScale + 0;
                int i = 0;
                while (true)
                {
                    double offset = centre + i * this.timeScale;
                    DateTime date = this.start + TimeSpan.FromSeconds(this.frameStartTime + offset);
                    float x = (float)(offset / this.timePerPixel);
                    // Stops once a label would start past the right edge of the client area.
                    if (x > this.clientSize.Width)
                    {
                        break;
                    }
                    // Text starts at x, which is 30 px left of the label's plot position x +
                    // yAxisBorderWidth, so the label ends near its tick.
                    this.dcData.DrawString(date.ToString("HH:mm:ss"), font, this.timeLabelBrush, new PointF(x + yAxisBorderWidth - 30, dataLayer.Height - DeepSampleControl.xAxisBorderWidth + 2));

                    i++;
                }
                
                if (2 == flag)
                {
                    this.dcData.Clip = new Region(new Rectangle(DeepSampleControl.yAxisBorderWidth, 0, this.clientSize.Width - DeepSampleControl.yAxisBorderWidth, this.clientSize.Height - DeepSampleControl.xAxisBorderWidth));
                }
                else
                {
                    this.dcData.Clip = new Region(new Rectangle(DeepSampleControl.yAxisBorderWidth, this.segmentation, this.Width - DeepSampleControl.yAxisBorderWidth, this.clientSize.Height - DeepSampleControl.xAxisBorderWidth - this.segmentation));
                }
                // Sd is drawn before depth, so depth lines land on top of it. While
                // depUtil.HasBuffer is set, the sd helper redraws without parsing; scrolling and
                // vertical shifts clear that flag to force a new parse.
                if (this.HasSd && this.isSdShow)
                {
                    if (this.depUtil.HasBuffer)
                    {
                        this.sdUtil.DrawData(this.dcData);
                    }
                    else
                    {
                        // Turns the shared-axis offset into the sd file's own time. Example: span
                        // start 10:00, sd start 10:05, frameStartTime 600 gives 600 − 300 = 300 s
                        // into the sd data.
                        this.sdUtil.ParseData((this.frameStartTime + (this.start - this.sdUtil.StartTime).TotalSeconds), this.timePerPixel);
                        this.sdUtil.DrawData(this.dcData, tick);
                    }
                }

                if (this.HasDep && this.isDeepShow)
                {
                    // Same time conversion for depth; location and flag are passed on to the
                    // helper.
                    this.depUtil.ParseData((this.frameStartTime + (this.start - this.depUtil.StartTime).TotalSeconds), this.timePerPixel, location, flag);
                    this.depUtil.DrawLine(this.dcData);
                    if (isPointShow)
                    {
                        this.depUtil.DrawPoint(this.dcData);
                    }
                    
            // In interval sampling the clip widens to both panes before the equal-distance and
            // sample lines are drawn. Otherwise those lines stay clipped to the depth pane.
            if (isIntervalSample) this.dcData.Clip = new Region(new Rectangle(DeepSampleControl.yAxisBorderWidth, 0, this.clientSize.Width - DeepSampleControl.yAxisBorderWidth, this.clientSize.Height - DeepSampleControl.xAxisBorderWidth));

            this.depUtil.DrawEqualDistanceLine(this.dcData);

                    this.depUtil.DrawSampleLine(this.dcData);

                    if (isIntervalSample)
                    {
                        depUtil.DrawManualSampleLine(dcData);
                    }
                }

                if (this.HasTid && this.isWaveShow)
                {
                    // Tide drawing is clipped to the wave pane, replacing any earlier clip.
                    this.dcData.Clip = new Region(new Rectangle(DeepSampleControl.yAxisBorderWidth, 0, this.Width - DeepSampleControl.yAxisBorderWidth, this.segmentation));
                    this.tidUtil.ParseData(this.frameStartTime + (this.start - this.tidUtil.StartTime).TotalSeconds, this.timePerPixel);
                    this.tidUtil.DrawLine(this.dcData);
                    if (isPointShow)
                    {
                        tidUtil.DrawPoint(dcData, isCorrect);
                    }
                }
        }

        /// <summary>
        /// Delete Depth points.
        /// </summary>
        public void DeleteDepPoints()
        {
            // Acts only in delete mode. Any exception inside is swallowed: for example, a null
            // depSelection ends the method before the history backup, the event and HasEdited.
            if (!this.isDelete)
            {
                return;
            }

            try
            {
                this.depUtil.DeleteSelection();

                depSelection.Clear();
                // The history backup is refreshed after each deletion so later redraws start from
                // the edited data.
                SampleDrawHistory.RawDepCopyList = new List<Point2D>(this.depUtil.RawDepTempList);     //每次更新重绘是做一个临时数据的备份

                if (null != SelectionChange)
                {
                    SelectionChange(this, new EventArgs());
                }

                if (this.HasData)
                {
                    this.PaintDataChart(new Point(), 1);   

                    this.Invalidate();
                }
                depUtil.HasEdited = true;
            }
            catch
            {
            }
        }

        public void DeleteManualLine(string id,DateTime selectedLineTime)
        {
            // Also limited to delete mode. It redraws only the data layer.
            if (!isDelete) return;
            depUtil.DeleteManualLine(id, selectedLineTime);
            if (this.HasData)
            {
                this.PaintDataChart(new Point(), 1);

                this.Invalidate();
            }   
        }

        /// <summary>
        /// Delete tide points.
        /// </summary>
        public void DeleteTidPoints()
        {
                // Not limited to delete mode and not inside a try block. depSelection must already
                // exist, which the first mouse press ensures.
                this.tidUtil.deleteTidPoints();
                depSelection.Clear();
                if (null != SelectionChange)
                {
                    SelectionChange(this, new EventArgs());
                }
                if (this.HasData)
                {
                    this.PaintDataChart(new Point(), 1);
                    this.Invalidate();
                }
        }
        #endregion

        #region Control
        /// <summary>
        /// Override OnPaint.
        /// Draw the buffer bitmap to target screen
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws the background layer, then the data layer. Both bitmaps are created in the
            // Load handler, so painting assumes it has run.
            Graphics dc = e.Graphics;
            dc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            dc.DrawImage(this.backgroundLayer, new Point());
            dc.DrawImage(this.dataLayer, new Point());

            // The coordinate readout goes to the pane under the cursor, decided by comparing y
            // with segmentation.
            Point point = this.PointToClient(System.Windows.Forms.Control.MousePosition);

            if (point.Y < this.segmentation)
            {
                tidUtil.DrawCoor(dc, point, threshold);
            }
            else
            {
                depUtil.DrawCoor(dc, point, threshold);
            }

            if (this.keyLeftDown)
             {
                 dc.DrawRectangle(this.pDotline, this.dragRectangle);
            }
            // The selection is drawn last and clipped to the plot, so it stays out of the axis
            // strips.
            dc.SetClip(new Rectangle(DeepSampleControl.yAxisBorderWidth, 0, this.clientSize.Width - DeepSampleControl.yAxisBorderWidth, this.clientSize.Height - DeepSampleControl.xAxisBorderWidth));
            this.depUtil.DrawSelection(dc);
        }

        /// <summary>
        /// Override OnMouseDown.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A right press arms panning and re-arms both one-shot scroll guards.
            if (e.Button == MouseButtons.Right)
            {
                this.Cursor = Cursors.Hand;
                keyDownFlag_X = true;
                keyDownFlag_Y = true;
                keyRightDown = true;
            }
            if (e.Button == MouseButtons.Left)
            {
                keyLeftDown = true;
            }
            this.keyDownPoint = e.Location;
            // The previous selection is cleared and reported before any hit test, so a press on
            // empty space also deselects.
            this.dragRectangle = new Rectangle();
            this.depSelection = new List<Point2D>();

            this.depUtil.SetSelection(this.dragRectangle, this.depSelection);
            if (null != this.SelectionChange)
            {
                this.SelectionChange(this, new EventArgs());
            }
            //move 1 point
            IndexPointF index;
            // Pick radius in pixels; it hides the class constant of the same value.
            int threshold = 5;
            string id = "";
            DateTime dt = DateTime.Now;
            if (this.depUtil.SearchPoint(this.keyDownPoint, threshold, out index))
            {
                currentSelect = index;
                // In interval and manual sampling, outside delete mode, a hit on a point listed in
                // HttNoIndex records its ID and time and adds an "Add" history entry. The Contains
                // check on the ID keeps a point from being recorded twice.
                if (isIntervalSample && isManualSample && !isDelete && depUtil.HttNoIndex.Contains(index.Index) && !depUtil.ManualSampleIdString.Contains(index.ID))
                {
                    depUtil.ManualSampleIdString.Add(index.ID);
                    depUtil.ManualSamplePointDT.Add(index.DT);
                    SampleDrawHistory.Insert(new SampleDrawHistoryData("Add", "CharacteristicLine", index.DT, index.ID));
                }

                this.depUtil.SetSelection(index, ref this.depSelection);
                if (null != this.SelectionChange)
                {
                    this.SelectionChange(this, new EventArgs());
                }
                // After the external redraw, DeleteDepPoints removes the point just hit only when
                // delete mode is on.
                ProjectManager.DXFX.Invalidate();

                this.DeleteDepPoints();
            }
            //manual insert or add
            else if (keyLeftDown && isManualInsert)
            {
                // Manual insert runs only when no point was hit. Both helpers turn the click into
                // time and value using the same axis offsets as drawing.
                insertPointNo++;
                this.depUtil.GetTimeAndDepthByMouseLocation(insertPointNo, this.keyDownPoint, this.timePerPixel, this.frameStartTime + (this.start - this.depUtil.StartTime).TotalSeconds);
                this.tidUtil.getHeightByMouseLocation(insertPointNo, this.keyDownPoint, this.timePerPixel, this.frameStartTime + (this.start - this.tidUtil.StartTime).TotalSeconds);
                if (this.HasData)
                {
                    this.PaintDataChart(new Point(), 1);
                }
            }

            //delete manual line
            if (isDelete && depUtil.ManualSampleIdString.Count > 0 && depUtil.SearchLine(keyDownPoint,ref id,ref dt))
            {
                DeleteManualLine(id, dt);
            }

            // Clearing the move indices means OnMouseUp records only moves from this press.
            if (this.depUtil.MovePointIndex != null)
            {
                this.depUtil.MovePointIndex.Clear();
            }
            if (this.HasData)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Override OnMouseMove.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point point = e.Location;
            if (this.keyLeftDown)
            {
                // An empty band with exactly one point selected means single-point drag: the point
                // follows the cursor, and flag 0 passes the location to the redraw.
                if ((this.dragRectangle.X == 0 && this.dragRectangle.Y == 0) && this.depSelection.Count == 1)
                {
                    this.depUtil.DragSelection(point);
                    this.PaintDataChart(point, 0);
                }
                else
                {
                    int x;
                    int y;
                    int right;
                    int bottom;
                    // Builds the band from any drag direction. Example: press at (100,50), cursor
                    // at (60,80) gives x 60, right 100, y 50, bottom 80, so the rectangle is
                    // (60,50,40,30).
                    if (point.X > this.keyDownPoint.X)
                    {
                        right = point.X;
                        x = this.keyDownPoint.X;
                    }
                    else
                    {
                        x = point.X;
                        right = this.keyDownPoint.X;
                    }

                    if (point.Y > this.keyDownPoint.Y)
                    {
                        bottom = point.Y;
                        y = this.keyDownPoint.Y;
                    }
                    else
                    {
                        y = point.Y;
                        bottom = this.keyDownPoint.Y;
                    }
                    this.dragRectangle = new Rectangle(x, y, right - x, bottom - y);

                    this.depUtil.SetSelection(this.dragRectangle, this.depSelection);
                    if (null != this.SelectionChange)
                    {
                        this.SelectionChange(this, new EventArgs());
                    }
                }
            }

            if (this.HasData)
            {
                this.Invalidate();
            }
            if (keyRightDown)
            {
                this.Cursor = Cursors.Hand;
                // Right-drag pans the time axis when the move is mostly horizontal: more than 5 px
                // sideways with under 15 px vertical drift. Dragging right moves the bar back 400
                // units (400 px of chart), at most once per press.
                if ((point.X - keyDownPoint.X) > 5 && Math.Abs(point.Y - keyDownPoint.Y) < 15)
                {
                    if (keyDownFlag_X)
                    {
                        keyDownFlag_X = false;
                        // Stops at the start of the chart.
                        if (scrollBar.Value >= 400)
                        {
                            scrollBar.Value -= 400;
                        }
                        else
                        {
                            scrollBar.Value = 0;
                        }
                    }
                }
                else if (keyDownPoint.X - point.X > 5 && Math.Abs(point.Y - keyDownPoint.Y) < 15 && keyDownFlag_X)
                {
                    keyDownFlag_X = false;
                    // Dragging left moves forward 400 units and stops at Maximum.
                    if (scrollBar.Value > scrollBar.Maximum - 400)
                    {
                        this.ScrollBar.Value = scrollBar.Maximum;
                    }
                    else
                    {
                        scrollBar.Value += 400;
                    }
                }

                // A mostly vertical drag shifts the depth range by one bar unit.
                // vScrollBar2_update sees a change of exactly 1 and turns it into a whole grid
                // step in the same direction.
                if (point.Y - keyDownPoint.Y > 5 && Math.Abs(point.X - keyDownPoint.X) < 15)
                {
                    if (keyDownFlag_Y)
                    {
                        keyDownFlag_Y = false;
                        if (vScrollBar2.Value >= 1)
                        {
                            vScrollBar2.Value -= 1;
                        }
                        else
                        {
                            vScrollBar2.Value = 0;
                        }
                    }
                }
                else if (keyDownPoint.Y - point.Y > 5 && Math.Abs(point.X - keyDownPoint.X) < 15 && keyDownFlag_Y)
                {
                    keyDownFlag_Y = false;
                    // At the top of the bar this returns at once, which also skips the MoveChange
                    // event below.
                    if (vScrollBar2.Value >= vScrollBar2.Maximum)
                    {
                        return;
                    }
                    vScrollBar2.Value += 1;
                }
            }
            if (null != this.MoveChange)
            {
                this.MoveChange(this, new EventArgs());
            }
        }

        /// <summary>
        /// Override OnMouseUp.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // In delete mode, releasing the button deletes whatever the click or the band
            // selected.
            this.DeleteDepPoints();

            this.keyLeftDown = false;
            this.keyRightDown = false;

            keyDownFlag_X = true;
            keyDownFlag_Y = true;
            this.Cursor = Cursors.Arrow; //箭头

            // A finished single-point drag marks the sample line as changed through isUpdate and
            // keeps the release point.
            if ((this.dragRectangle.X == 0 && this.dragRectangle.Y == 0) && this.depSelection != null && this.depSelection.Count == 1)
            {
                this.keyUpPoint = e.Location;
                this.isUpdate = true;
            }

            // Saves a copy of the point list and the moved indices as a "Move" history entry, only
            // when this press moved something.
            if (this.depUtil.MovePointIndex != null && this.depUtil.MovePointIndex.Count > 0)
            {
                SampleDrawHistory.DepCopyList = new List<Point2D>(this.depUtil.DepDotList);   //存入备份
                SampleDrawHistory.Insert(new SampleDrawHistoryData("Move", "Point", DateTime.Now, new List<int>(this.depUtil.MovePointIndex)));
            }
        }

        /// <summary>
        /// Load event of the control.
        /// </summary>
        private void HydroNavPresentation_Load(object sender, EventArgs e)
        {
            // The drawing area is the control size minus xAxisBorderWidth on the right and minus
            // the horizontal bar's height at the bottom. The bitmaps keep this size, since nothing
            // in this control recreates them.
            this.clientSize = new Size(this.Size.Width - DeepSampleControl.xAxisBorderWidth, this.Size.Height-this.scrollBar.Height);

            this.backgroundLayer = new Bitmap(this.clientSize.Width, this.clientSize.Height);
            this.dcBase = Graphics.FromImage(this.backgroundLayer);
            this.dcBase.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; //去除锯齿

            this.dataLayer = new Bitmap(this.clientSize.Width, this.clientSize.Height);
            this.dcData = Graphics.FromImage(this.dataLayer);
            this.dcData.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // The first full layout and draw, now that both layers exist.
            this.SetupSize();
            this.SetupTime(1);
            this.Invalidate();
        }

        /// <summary>
        /// Value changed event of horizontal scroll bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrollBar_ValueChanged(object sender, EventArgs e)
        {
            // A new frame makes the buffered sd drawing out of date, so the next paint parses it
            // again.
            depUtil.HasBuffer = false;
            this.SetupTime(1);
            this.Invalidate();
        }
        #endregion Control

        #region vScrollBarAction
        /// <summary>
        /// Last snapped value of the wave bar. It is compared with the bar's current value to
        /// detect single-unit arrow steps.
        /// </summary>
        private int value1 = 5000;

        /// <summary>
        /// Update the wave vertical scroll bar.
        /// </summary>
        public void vScrollBar1_update(bool force = false)
        {
            //当数据包含在容器中，初始化时会调用该方法
            double step = vScrollBar1.Maximum / 600 * Common.TicksTable[waveInterval];  //一个格子多少个滚动条单位
            // step is scroll units per grid cell. Maximum / 600 is integer division (6000 / 600 =
            // 10), so step is 10 times the table entry. The value snaps to the nearest whole step:
            // if step were 50, 1230 gives 24.6, which rounds to 25 and becomes 1250.
            int drift = 0;
            // For this bar, a change of exactly 1 from the last snapped value moves one whole step
            // the opposite way. With step 50 and last value 1250, a new value of 1251 gives 25 − 1
            // = 24, which becomes 1200.
            if (vScrollBar1.Value - value1 == 1)
            {
                drift = -1;
            }
            if (vScrollBar1.Value - value1 == -1)
            {
                drift = 1;
            }
            int value = (int)Math.Round(vScrollBar1.Value / step) + drift;
            int actualValue = (int)(value * step);
            // Keeps the snapped value within the bar's range.
            if (actualValue > vScrollBar1.Maximum)
            {
                actualValue = vScrollBar1.Maximum;
            }

            if (actualValue < vScrollBar1.Minimum)
            {
                actualValue = vScrollBar1.Minimum;
            }

            // Recomputes only when the snapped value changed or the update is forced. The bottom
            // tick is −100 plus the step count times the table entry, plus an offset from
            // Constant.minDepTidValue.
            if (actualValue != value1 || force)
            {
                int drift2 = Convert.ToInt32(Constant.minDepTidValue[0]) - Convert.ToInt32(Constant.minDepTidValue[1]);
                tidUtil.BottomTick = -100f + value * Common.TicksTable[this.waveInterval] + drift2;

                this.SetupSize();
                this.SetupTime(1);
                this.Invalidate();
            }

            // Writing the snapped value back raises ValueChanged again when it differs. The nested
            // call finds the value equal to value1, snaps to the same value and redraws nothing.
            value1 = actualValue;
            vScrollBar1.Value = value1;
        }

        /// <summary>
        /// Last snapped value of the depth bar.
        /// </summary>
        private int value2 = 1000;

        /// <summary>
        /// Update the depth vertical scroll bar.
        /// </summary>
        public void vScrollBar2_update(bool type, bool force = false)
        {
            //当数据包含在容器中，初始化时会调用该方法
            double step = vScrollBar2.Maximum / 600 * Common.TicksTable[deepInterval];  //一个格子多少个滚动条单位
            // Same snapping as the wave bar, except a change of 1 moves one step in the same
            // direction. With step 50 and last value 1250, 1251 gives 26, which becomes 1300.
            int drift = 0;
            if (vScrollBar2.Value - value2 == 1)
            {
                drift = 1;
            }
            if (vScrollBar2.Value - value2 == -1)
            {
                drift = -1;
            }
            int value = (int)Math.Round(vScrollBar2.Value / step) + drift;
            int actualValue = (int)(value * step);
            if (actualValue > vScrollBar2.Maximum)
            {
                actualValue = vScrollBar2.Maximum;
            }

            if (actualValue < vScrollBar2.Minimum)
            {
                actualValue = vScrollBar2.Minimum;
            }

            if (actualValue != value2 || force)
            {
                // HasBuffer is cleared so the sd data is parsed again at the new range. The tick
                // becomes the top of the depth and sd panes and is passed to SetupTime for the sd
                // drawing.
                depUtil.HasBuffer = false;
                float tick = (-100f + value * Common.TicksTable[this.deepInterval]);
                sdUtil.TopTick = depUtil.TopTick = tick;

                this.SetupSize();
                this.SetupTime(1, depUtil.TopTick);
                this.Invalidate();
            }
            value2 = actualValue;

            vScrollBar2.Value = value2;
        }

        /// <summary>
        /// 波浪滚动条值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Runs the unforced update, so only a snapped change causes a redraw.
            vScrollBar1_update();
        }

        /// <summary>
        /// 测深滚动条值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            // Runs the unforced update, so only a snapped change or an arrow step causes a redraw.
            vScrollBar2_update(true);
        }

        /// <summary>
        /// 重置滚动条位置
        /// </summary>
        public void resetScrollBar()
        {
            // Setting the value to 0 raises scrollBar_ValueChanged when the value differs, which
            // redraws from the start of the span.
            scrollBar.Value = 0;
        }
        #endregion
    }
}
