namespace FormMain
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            GARVIVEX.HydroNav.Common.CommentLayer commentLayer1 = new GARVIVEX.HydroNav.Common.CommentLayer();
            GARVIVEX.HydroNav.Common.LineLayer lineLayer1 = new GARVIVEX.HydroNav.Common.LineLayer();
            GARVIVEX.HydroNav.Common.PColorLayer pColorLayer1 = new GARVIVEX.HydroNav.Common.PColorLayer();
            GARVIVEX.HydroNav.Common.PointLayer pointLayer1 = new GARVIVEX.HydroNav.Common.PointLayer();
            GARVIVEX.HydroNav.Common.RecordPointLayer recordPointLayer1 = new GARVIVEX.HydroNav.Common.RecordPointLayer();
            GARVIVEX.HydroNav.Common.WaterDepthLayer waterDepthLayer1 = new GARVIVEX.HydroNav.Common.WaterDepthLayer();
            this.dxfControl2D = new GARVIVEX.HydroNav.Control.DXFControl2D();
            this.contextMenuStripDrawLine = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_End = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Pre = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Next = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_Pro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_NewPro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ProOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ProEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ProSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DepthSounderNav = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_WorkMode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ShowType = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MeasureType = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DrawingType = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SysSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_HeadCtrl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_RecordeCtrl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_View = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ViewAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Enlarge = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Lessen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Move = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Grid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ColorConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SounderView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SmallForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_BrowAIS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Draw = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MapImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Coordinate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_LineLib = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DrawMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DrawPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DrawLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DrawPlanLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DrawHalfLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Measure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Start = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Pause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ChangeLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PointNav = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_LineNav = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SelectCoor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SelectPointToPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SelectLineLength = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SelectArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_CaL = new System.Windows.Forms.ToolStripMenuItem();
            this.autoPlannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DataProcess = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_WaveEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DepthSampling = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DataExport = new System.Windows.Forms.ToolStripMenuItem();
            this.USVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SoftwareReg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_upgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Readme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_user = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_understand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Ch = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_En = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Ru = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_unit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.proj_new_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.proj_open_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.proj_save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tsb_connect = new System.Windows.Forms.ToolStripButton();
            this.tsb_System_Set = new System.Windows.Forms.ToolStripButton();
            this.tsb_Import_Map = new System.Windows.Forms.ToolStripButton();
            this.tsb_Depth_Sample = new System.Windows.Forms.ToolStripButton();
            this.tsb_Data_Export = new System.Windows.Forms.ToolStripButton();
            this.tsb_PrintWave = new System.Windows.Forms.ToolStripButton();
            this.tsb_EndPrint = new System.Windows.Forms.ToolStripButton();
            this.tsb_Show_Mode = new System.Windows.Forms.ToolStripButton();
            this.tsb_Messure_Mode = new System.Windows.Forms.ToolStripButton();
            this.tsb_Draw_Mode = new System.Windows.Forms.ToolStripButton();
            this.tsb_View_All = new System.Windows.Forms.ToolStripButton();
            this.tsb_Enlarge = new System.Windows.Forms.ToolStripButton();
            this.tsb_Narrow = new System.Windows.Forms.ToolStripButton();
            this.tsb_Move = new System.Windows.Forms.ToolStripButton();
            this.tsb_Chose = new System.Windows.Forms.ToolStripButton();
            this.tsb_Distance = new System.Windows.Forms.ToolStripButton();
            this.tsb_Draw_Point = new System.Windows.Forms.ToolStripButton();
            this.tsb_Draw_Line = new System.Windows.Forms.ToolStripButton();
            this.tsb_SnapDrawLine = new System.Windows.Forms.ToolStripButton();
            this.tsb_draw_comment = new System.Windows.Forms.ToolStripButton();
            this.tsb_Draw_PlanLine = new System.Windows.Forms.ToolStripButton();
            this.tsb_Delete = new System.Windows.Forms.ToolStripButton();
            this.tsb_Last_Step = new System.Windows.Forms.ToolStripButton();
            this.tsb_Next_Step = new System.Windows.Forms.ToolStripButton();
            this.tsb_Start = new System.Windows.Forms.ToolStripButton();
            this.tsb_Pause = new System.Windows.Forms.ToolStripButton();
            this.tsb_Stop = new System.Windows.Forms.ToolStripButton();
            this.tsb_Change_Line = new System.Windows.Forms.ToolStripButton();
            this.tsb_up = new System.Windows.Forms.ToolStripButton();
            this.tsb_down = new System.Windows.Forms.ToolStripButton();
            this.tsb_Point_Nav = new System.Windows.Forms.ToolStripButton();
            this.tsb_Line_Nav = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanelPointNavWindow = new System.Windows.Forms.TableLayoutPanel();
            this.lb_Distance = new System.Windows.Forms.Label();
            this.lb_ToFront = new System.Windows.Forms.Label();
            this.lb_ToEast = new System.Windows.Forms.Label();
            this.lb_ToLeft = new System.Windows.Forms.Label();
            this.label_North = new System.Windows.Forms.Label();
            this.label_East = new System.Windows.Forms.Label();
            this.label_Right = new System.Windows.Forms.Label();
            this.label_Toward = new System.Windows.Forms.Label();
            this.label_Distance = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.tableLayoutPanelLineNavWindow = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLineBoatAngle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lb_Left = new System.Windows.Forms.Label();
            this.lb_toStart = new System.Windows.Forms.Label();
            this.lb_ToEnd = new System.Windows.Forms.Label();
            this.lblAngleValue = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.tableLayoutPanelSateliteQuality = new System.Windows.Forms.TableLayoutPanel();
            this.lb_SolveMode = new System.Windows.Forms.Label();
            this.lb_StarCount = new System.Windows.Forms.Label();
            this.label_PDOP = new System.Windows.Forms.Label();
            this.label_SateliteNumber = new System.Windows.Forms.Label();
            this.label_SolutionMode = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lb_PDOP = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tableLayoutPanelCooredinate = new System.Windows.Forms.TableLayoutPanel();
            this.lb_Height = new System.Windows.Forms.Label();
            this.lb_EastCoor = new System.Windows.Forms.Label();
            this.lb_NorthCoor = new System.Windows.Forms.Label();
            this.lb_L = new System.Windows.Forms.Label();
            this.lb_B = new System.Windows.Forms.Label();
            this.lb_H = new System.Windows.Forms.Label();
            this.label_Longitude = new System.Windows.Forms.Label();
            this.label_Height = new System.Windows.Forms.Label();
            this.label_CoordinateY = new System.Windows.Forms.Label();
            this.label_Latitude = new System.Windows.Forms.Label();
            this.label_GeodeticHeight = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelSystem = new System.Windows.Forms.TableLayoutPanel();
            this.lb_Direction = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lb_nowTime = new System.Windows.Forms.Label();
            this.lb_Speed = new System.Windows.Forms.Label();
            this.lb_NavLineName = new System.Windows.Forms.Label();
            this.lb_LineNum = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.labelFunctionDesc = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHydrology = new System.Windows.Forms.TableLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tableLayoutPanelSwitch = new System.Windows.Forms.TableLayoutPanel();
            this.panelSwitch = new System.Windows.Forms.Panel();
            this.buttonSwitch = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanelCompass = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Needle = new GARVIVEX.HydroNav.BoatControl.CompassControl.CompassPanel();
            this.tableLayoutPanelRemotionWindow = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panelMecArmX = new System.Windows.Forms.Panel();
            this.lblMecArmsX = new System.Windows.Forms.Label();
            this.lblMecArmsX2 = new System.Windows.Forms.Label();
            this.panelMecArmY = new System.Windows.Forms.Panel();
            this.lblMecArmsY = new System.Windows.Forms.Label();
            this.lblMecArmsY2 = new System.Windows.Forms.Label();
            this.panelMecArmZ = new System.Windows.Forms.Panel();
            this.lblMecArmZ = new System.Windows.Forms.Label();
            this.lblMecArmsZ2 = new System.Windows.Forms.Label();
            this.tableLayoutPanelWaterDepth = new System.Windows.Forms.TableLayoutPanel();
            this.label_WaterDepth = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lb_WaterDep = new System.Windows.Forms.Label();
            this.lb_WaterDep1 = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.tableLayoutPanelSounderParameters = new System.Windows.Forms.TableLayoutPanel();
            this.lblSounderParameters = new System.Windows.Forms.Label();
            this.tableLayoutPanelRawDeep = new System.Windows.Forms.TableLayoutPanel();
            this.rawDeepPicture = new GARVIVEX.HydroNav.BoatControl.RawDeepControl.RawDeepControl();
            this.rangeTrackBarControl1 = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.panelMid = new System.Windows.Forms.Panel();
            this.distanceTextBox = new GARVIVEX.HydroNav.BoatControl.DistanceTextBox();
            this.label_rightOH = new System.Windows.Forms.Label();
            this.label_leftOH = new System.Windows.Forms.Label();
            this.panel_LeftOH = new System.Windows.Forms.Panel();
            this.panel_RightOH = new System.Windows.Forms.Panel();
            this.ProInfo_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelZB = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.WorkMode_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelXY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelQurey = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.visualStudio2012DarkTheme1 = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.contextMenuStripDrawPoint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_settings = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDrawLine.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.tableLayoutPanelPointNavWindow.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tableLayoutPanelLineNavWindow.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel18.SuspendLayout();
            this.tableLayoutPanelSateliteQuality.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanelCooredinate.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanelSystem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.tableLayoutPanelHydrology.SuspendLayout();
            this.tableLayoutPanelSwitch.SuspendLayout();
            this.panelSwitch.SuspendLayout();
            this.tableLayoutPanelCompass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Needle)).BeginInit();
            this.tableLayoutPanelRemotionWindow.SuspendLayout();
            this.panelMecArmX.SuspendLayout();
            this.panelMecArmY.SuspendLayout();
            this.panelMecArmZ.SuspendLayout();
            this.tableLayoutPanelWaterDepth.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.tableLayoutPanelSounderParameters.SuspendLayout();
            this.tableLayoutPanelRawDeep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl1)).BeginInit();
            this.panelMid.SuspendLayout();
            this.panel_LeftOH.SuspendLayout();
            this.panel_RightOH.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStripDrawPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dxfControl2D
            // 
            this.dxfControl2D.BackColor = System.Drawing.Color.White;
            this.dxfControl2D.BackColorReserve = true;
            this.dxfControl2D.BaseLayer = ((GARVIVEX.HydroNav.Common.BaseLayer)(resources.GetObject("dxfControl2D.BaseLayer")));
            commentLayer1.Canvas = this.dxfControl2D;
            commentLayer1.Name = "";
            this.dxfControl2D.CommentLayer = commentLayer1;
            this.dxfControl2D.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.dxfControl2D, "dxfControl2D");
            this.dxfControl2D.FormMain = null;
            lineLayer1.Canvas = this.dxfControl2D;
            lineLayer1.dArea = 0D;
            lineLayer1.dDis = 0D;
            lineLayer1.Name = "";
            this.dxfControl2D.LineLayer = lineLayer1;
            this.dxfControl2D.Name = "dxfControl2D";
            pColorLayer1.Canvas = this.dxfControl2D;
            pColorLayer1.Name = "";
            this.dxfControl2D.PColorLayer = pColorLayer1;
            pointLayer1.Canvas = this.dxfControl2D;
            pointLayer1.Name = "";
            this.dxfControl2D.PointLayer = pointLayer1;
            recordPointLayer1.Canvas = this.dxfControl2D;
            recordPointLayer1.Name = "";
            this.dxfControl2D.RecordPointLayer = recordPointLayer1;
            this.dxfControl2D.Scale = 50D;
            this.dxfControl2D.Unit = 1;
            waterDepthLayer1.Canvas = this.dxfControl2D;
            waterDepthLayer1.Name = "";
            this.dxfControl2D.WaterDepthLayer = waterDepthLayer1;
            this.dxfControl2D.Paint += new System.Windows.Forms.PaintEventHandler(this.dxfControl2D_Paint);
            this.dxfControl2D.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dxfControl2D_MouseClick);
            // 
            // contextMenuStripDrawLine
            // 
            this.contextMenuStripDrawLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_End,
            this.ToolStripMenuItem_Close,
            this.ToolStripMenuItem_Pre,
            this.ToolStripMenuItem_Next});
            this.contextMenuStripDrawLine.Name = "contextMenuStripDrawLine";
            resources.ApplyResources(this.contextMenuStripDrawLine, "contextMenuStripDrawLine");
            // 
            // ToolStripMenuItem_End
            // 
            this.ToolStripMenuItem_End.Name = "ToolStripMenuItem_End";
            resources.ApplyResources(this.ToolStripMenuItem_End, "ToolStripMenuItem_End");
            this.ToolStripMenuItem_End.Click += new System.EventHandler(this.End_ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_Close
            // 
            this.ToolStripMenuItem_Close.Name = "ToolStripMenuItem_Close";
            resources.ApplyResources(this.ToolStripMenuItem_Close, "ToolStripMenuItem_Close");
            this.ToolStripMenuItem_Close.Click += new System.EventHandler(this.Close_ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_Pre
            // 
            this.ToolStripMenuItem_Pre.Name = "ToolStripMenuItem_Pre";
            resources.ApplyResources(this.ToolStripMenuItem_Pre, "ToolStripMenuItem_Pre");
            this.ToolStripMenuItem_Pre.Click += new System.EventHandler(this.Pre_ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_Next
            // 
            this.ToolStripMenuItem_Next.Name = "ToolStripMenuItem_Next";
            resources.ApplyResources(this.ToolStripMenuItem_Next, "ToolStripMenuItem_Next");
            this.ToolStripMenuItem_Next.Click += new System.EventHandler(this.Next_ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Pro,
            this.toolStripMenuItem_Setting,
            this.toolStripMenuItem_View,
            this.toolStripMenuItem_Draw,
            this.toolStripMenuItem_Measure,
            this.toolStripMenuItem_Tools,
            this.toolStripMenuItem_DataProcess,
            this.toolStripMenuItem_Help});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.MouseLeave += new System.EventHandler(this.menuStrip1_MouseLeave);
            // 
            // toolStripMenuItem_Pro
            // 
            this.toolStripMenuItem_Pro.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_NewPro,
            this.toolStripMenuItem_ProOpen,
            this.toolStripMenuItem_ProEdit,
            this.toolStripMenuItem_ProSave,
            this.toolStripMenuItem_DepthSounderNav});
            this.toolStripMenuItem_Pro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_Pro.Name = "toolStripMenuItem_Pro";
            resources.ApplyResources(this.toolStripMenuItem_Pro, "toolStripMenuItem_Pro");
            // 
            // toolStripMenuItem_NewPro
            // 
            this.toolStripMenuItem_NewPro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_NewPro.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_NewPro.Name = "toolStripMenuItem_NewPro";
            resources.ApplyResources(this.toolStripMenuItem_NewPro, "toolStripMenuItem_NewPro");
            this.toolStripMenuItem_NewPro.Click += new System.EventHandler(this.NewProj＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_ProOpen
            // 
            this.toolStripMenuItem_ProOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_ProOpen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_ProOpen.Name = "toolStripMenuItem_ProOpen";
            resources.ApplyResources(this.toolStripMenuItem_ProOpen, "toolStripMenuItem_ProOpen");
            this.toolStripMenuItem_ProOpen.Click += new System.EventHandler(this.openProject＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_ProEdit
            // 
            this.toolStripMenuItem_ProEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_ProEdit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_ProEdit.Name = "toolStripMenuItem_ProEdit";
            resources.ApplyResources(this.toolStripMenuItem_ProEdit, "toolStripMenuItem_ProEdit");
            this.toolStripMenuItem_ProEdit.Click += new System.EventHandler(this.projectParam＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_ProSave
            // 
            this.toolStripMenuItem_ProSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_ProSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_ProSave.Name = "toolStripMenuItem_ProSave";
            resources.ApplyResources(this.toolStripMenuItem_ProSave, "toolStripMenuItem_ProSave");
            this.toolStripMenuItem_ProSave.Click += new System.EventHandler(this.saveProject_toolStripButton_Click);
            // 
            // toolStripMenuItem_DepthSounderNav
            // 
            this.toolStripMenuItem_DepthSounderNav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DepthSounderNav.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DepthSounderNav.Name = "toolStripMenuItem_DepthSounderNav";
            resources.ApplyResources(this.toolStripMenuItem_DepthSounderNav, "toolStripMenuItem_DepthSounderNav");
            this.toolStripMenuItem_DepthSounderNav.Click += new System.EventHandler(this.toolStripMenuItemDepthSounderNav_Click);
            // 
            // toolStripMenuItem_Setting
            // 
            this.toolStripMenuItem_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_WorkMode,
            this.toolStripMenuItem_SysSetting,
            this.toolStripMenuItem_HeadCtrl,
            this.toolStripMenuItem_RecordeCtrl});
            this.toolStripMenuItem_Setting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_Setting.Name = "toolStripMenuItem_Setting";
            resources.ApplyResources(this.toolStripMenuItem_Setting, "toolStripMenuItem_Setting");
            // 
            // toolStripMenuItem_WorkMode
            // 
            this.toolStripMenuItem_WorkMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_WorkMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ShowType,
            this.toolStripMenuItem_MeasureType,
            this.toolStripMenuItem_DrawingType});
            this.toolStripMenuItem_WorkMode.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_WorkMode.Name = "toolStripMenuItem_WorkMode";
            resources.ApplyResources(this.toolStripMenuItem_WorkMode, "toolStripMenuItem_WorkMode");
            // 
            // ToolStripMenuItem_ShowType
            // 
            this.ToolStripMenuItem_ShowType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.ToolStripMenuItem_ShowType.CheckOnClick = true;
            this.ToolStripMenuItem_ShowType.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ToolStripMenuItem_ShowType.Name = "ToolStripMenuItem_ShowType";
            resources.ApplyResources(this.ToolStripMenuItem_ShowType, "ToolStripMenuItem_ShowType");
            this.ToolStripMenuItem_ShowType.Click += new System.EventHandler(this.tsb_Show_Mode_Click);
            // 
            // toolStripMenuItem_MeasureType
            // 
            this.toolStripMenuItem_MeasureType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_MeasureType.CheckOnClick = true;
            this.toolStripMenuItem_MeasureType.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_MeasureType.Name = "toolStripMenuItem_MeasureType";
            resources.ApplyResources(this.toolStripMenuItem_MeasureType, "toolStripMenuItem_MeasureType");
            this.toolStripMenuItem_MeasureType.Click += new System.EventHandler(this.tsb_Messure_Mode_Click);
            // 
            // toolStripMenuItem_DrawingType
            // 
            this.toolStripMenuItem_DrawingType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DrawingType.CheckOnClick = true;
            this.toolStripMenuItem_DrawingType.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DrawingType.Name = "toolStripMenuItem_DrawingType";
            resources.ApplyResources(this.toolStripMenuItem_DrawingType, "toolStripMenuItem_DrawingType");
            this.toolStripMenuItem_DrawingType.Click += new System.EventHandler(this.tsb_Draw_Mode_Click);
            // 
            // toolStripMenuItem_SysSetting
            // 
            this.toolStripMenuItem_SysSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SysSetting.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SysSetting.Name = "toolStripMenuItem_SysSetting";
            resources.ApplyResources(this.toolStripMenuItem_SysSetting, "toolStripMenuItem_SysSetting");
            this.toolStripMenuItem_SysSetting.Click += new System.EventHandler(this.SysSet＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_HeadCtrl
            // 
            this.toolStripMenuItem_HeadCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_HeadCtrl.Checked = true;
            this.toolStripMenuItem_HeadCtrl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem_HeadCtrl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_HeadCtrl.Name = "toolStripMenuItem_HeadCtrl";
            resources.ApplyResources(this.toolStripMenuItem_HeadCtrl, "toolStripMenuItem_HeadCtrl");
            this.toolStripMenuItem_HeadCtrl.Click += new System.EventHandler(this.HeadCtrl＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_RecordeCtrl
            // 
            this.toolStripMenuItem_RecordeCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_RecordeCtrl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_RecordeCtrl.Name = "toolStripMenuItem_RecordeCtrl";
            resources.ApplyResources(this.toolStripMenuItem_RecordeCtrl, "toolStripMenuItem_RecordeCtrl");
            this.toolStripMenuItem_RecordeCtrl.Click += new System.EventHandler(this.RecdCtrl＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_View
            // 
            this.toolStripMenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ViewAll,
            this.toolStripMenuItem_Enlarge,
            this.toolStripMenuItem_Lessen,
            this.toolStripMenuItem_Move,
            this.toolStripMenuItem_Grid,
            this.toolStripMenuItem_ColorConfig,
            this.toolStripMenuItem_SounderView,
            this.toolStripMenuItem_SmallForm,
            this.toolStripMenuItem_BrowAIS});
            this.toolStripMenuItem_View.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_View.Name = "toolStripMenuItem_View";
            resources.ApplyResources(this.toolStripMenuItem_View, "toolStripMenuItem_View");
            // 
            // toolStripMenuItem_ViewAll
            // 
            this.toolStripMenuItem_ViewAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_ViewAll.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_ViewAll.Name = "toolStripMenuItem_ViewAll";
            resources.ApplyResources(this.toolStripMenuItem_ViewAll, "toolStripMenuItem_ViewAll");
            this.toolStripMenuItem_ViewAll.Click += new System.EventHandler(this.tsb_View_All_Click);
            // 
            // toolStripMenuItem_Enlarge
            // 
            this.toolStripMenuItem_Enlarge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Enlarge.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Enlarge.Name = "toolStripMenuItem_Enlarge";
            resources.ApplyResources(this.toolStripMenuItem_Enlarge, "toolStripMenuItem_Enlarge");
            this.toolStripMenuItem_Enlarge.Click += new System.EventHandler(this.tsb_Enlarge_Click);
            // 
            // toolStripMenuItem_Lessen
            // 
            this.toolStripMenuItem_Lessen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Lessen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Lessen.Name = "toolStripMenuItem_Lessen";
            resources.ApplyResources(this.toolStripMenuItem_Lessen, "toolStripMenuItem_Lessen");
            this.toolStripMenuItem_Lessen.Click += new System.EventHandler(this.tsb_Narrow_Click);
            // 
            // toolStripMenuItem_Move
            // 
            this.toolStripMenuItem_Move.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Move.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Move.Name = "toolStripMenuItem_Move";
            resources.ApplyResources(this.toolStripMenuItem_Move, "toolStripMenuItem_Move");
            this.toolStripMenuItem_Move.Click += new System.EventHandler(this.tsb_Move_Click);
            // 
            // toolStripMenuItem_Grid
            // 
            this.toolStripMenuItem_Grid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Grid.Checked = true;
            this.toolStripMenuItem_Grid.CheckOnClick = true;
            this.toolStripMenuItem_Grid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem_Grid.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Grid.Name = "toolStripMenuItem_Grid";
            resources.ApplyResources(this.toolStripMenuItem_Grid, "toolStripMenuItem_Grid");
            this.toolStripMenuItem_Grid.CheckedChanged += new System.EventHandler(this.Grid＿toolStripMenuItem_CheckedChanged);
            // 
            // toolStripMenuItem_ColorConfig
            // 
            this.toolStripMenuItem_ColorConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_ColorConfig.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_ColorConfig.Name = "toolStripMenuItem_ColorConfig";
            resources.ApplyResources(this.toolStripMenuItem_ColorConfig, "toolStripMenuItem_ColorConfig");
            this.toolStripMenuItem_ColorConfig.Click += new System.EventHandler(this.ColorSet＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_SounderView
            // 
            this.toolStripMenuItem_SounderView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SounderView.CheckOnClick = true;
            this.toolStripMenuItem_SounderView.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SounderView.Name = "toolStripMenuItem_SounderView";
            resources.ApplyResources(this.toolStripMenuItem_SounderView, "toolStripMenuItem_SounderView");
            this.toolStripMenuItem_SounderView.Click += new System.EventHandler(this.SounderView＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_SmallForm
            // 
            this.toolStripMenuItem_SmallForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SmallForm.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SmallForm.Name = "toolStripMenuItem_SmallForm";
            resources.ApplyResources(this.toolStripMenuItem_SmallForm, "toolStripMenuItem_SmallForm");
            this.toolStripMenuItem_SmallForm.Click += new System.EventHandler(this.SmallForm＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_BrowAIS
            // 
            this.toolStripMenuItem_BrowAIS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_BrowAIS.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_BrowAIS.Name = "toolStripMenuItem_BrowAIS";
            resources.ApplyResources(this.toolStripMenuItem_BrowAIS, "toolStripMenuItem_BrowAIS");
            this.toolStripMenuItem_BrowAIS.Click += new System.EventHandler(this.BrowAIS＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Draw
            // 
            this.toolStripMenuItem_Draw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_MapImport,
            this.toolStripMenuItem_Coordinate,
            this.toolStripMenuItem_LineLib,
            this.toolStripMenuItem_DrawMode});
            this.toolStripMenuItem_Draw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_Draw.Name = "toolStripMenuItem_Draw";
            resources.ApplyResources(this.toolStripMenuItem_Draw, "toolStripMenuItem_Draw");
            // 
            // toolStripMenuItem_MapImport
            // 
            this.toolStripMenuItem_MapImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_MapImport.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_MapImport.Name = "toolStripMenuItem_MapImport";
            resources.ApplyResources(this.toolStripMenuItem_MapImport, "toolStripMenuItem_MapImport");
            this.toolStripMenuItem_MapImport.Click += new System.EventHandler(this.toolStripMenuItem_Click_MapImport);
            // 
            // toolStripMenuItem_Coordinate
            // 
            this.toolStripMenuItem_Coordinate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Coordinate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem_Coordinate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Coordinate.Name = "toolStripMenuItem_Coordinate";
            resources.ApplyResources(this.toolStripMenuItem_Coordinate, "toolStripMenuItem_Coordinate");
            this.toolStripMenuItem_Coordinate.Click += new System.EventHandler(this.toolStripMenuItem_Click_CoorLib);
            // 
            // toolStripMenuItem_LineLib
            // 
            this.toolStripMenuItem_LineLib.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_LineLib.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_LineLib.Name = "toolStripMenuItem_LineLib";
            resources.ApplyResources(this.toolStripMenuItem_LineLib, "toolStripMenuItem_LineLib");
            this.toolStripMenuItem_LineLib.Click += new System.EventHandler(this.LineLib＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_DrawMode
            // 
            this.toolStripMenuItem_DrawMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DrawMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_DrawPoint,
            this.toolStripMenuItem_DrawLine,
            this.toolStripMenuItem_DrawPlanLine,
            this.toolStripMenuItem_DrawHalfLine});
            this.toolStripMenuItem_DrawMode.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DrawMode.Name = "toolStripMenuItem_DrawMode";
            resources.ApplyResources(this.toolStripMenuItem_DrawMode, "toolStripMenuItem_DrawMode");
            // 
            // toolStripMenuItem_DrawPoint
            // 
            this.toolStripMenuItem_DrawPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DrawPoint.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DrawPoint.Name = "toolStripMenuItem_DrawPoint";
            resources.ApplyResources(this.toolStripMenuItem_DrawPoint, "toolStripMenuItem_DrawPoint");
            this.toolStripMenuItem_DrawPoint.Click += new System.EventHandler(this.tsb_Draw_Point_Click);
            // 
            // toolStripMenuItem_DrawLine
            // 
            this.toolStripMenuItem_DrawLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DrawLine.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DrawLine.Name = "toolStripMenuItem_DrawLine";
            resources.ApplyResources(this.toolStripMenuItem_DrawLine, "toolStripMenuItem_DrawLine");
            this.toolStripMenuItem_DrawLine.Click += new System.EventHandler(this.tsb_Draw_Line_Click);
            // 
            // toolStripMenuItem_DrawPlanLine
            // 
            this.toolStripMenuItem_DrawPlanLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DrawPlanLine.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DrawPlanLine.Name = "toolStripMenuItem_DrawPlanLine";
            resources.ApplyResources(this.toolStripMenuItem_DrawPlanLine, "toolStripMenuItem_DrawPlanLine");
            this.toolStripMenuItem_DrawPlanLine.Click += new System.EventHandler(this.tsb_Draw_PlanLine_Click);
            // 
            // toolStripMenuItem_DrawHalfLine
            // 
            this.toolStripMenuItem_DrawHalfLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DrawHalfLine.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DrawHalfLine.Name = "toolStripMenuItem_DrawHalfLine";
            resources.ApplyResources(this.toolStripMenuItem_DrawHalfLine, "toolStripMenuItem_DrawHalfLine");
            this.toolStripMenuItem_DrawHalfLine.Click += new System.EventHandler(this.toolStripMenuItem_DrawPointByHalfLine_Click);
            // 
            // toolStripMenuItem_Measure
            // 
            this.toolStripMenuItem_Measure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Start,
            this.toolStripMenuItem_Pause,
            this.toolStripMenuItem_Stop,
            this.toolStripMenuItem_ChangeLine,
            this.toolStripMenuItem_PointNav,
            this.toolStripMenuItem_LineNav});
            this.toolStripMenuItem_Measure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_Measure.Name = "toolStripMenuItem_Measure";
            resources.ApplyResources(this.toolStripMenuItem_Measure, "toolStripMenuItem_Measure");
            // 
            // toolStripMenuItem_Start
            // 
            this.toolStripMenuItem_Start.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Start.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Start.Name = "toolStripMenuItem_Start";
            resources.ApplyResources(this.toolStripMenuItem_Start, "toolStripMenuItem_Start");
            this.toolStripMenuItem_Start.Click += new System.EventHandler(this.tsb_Start_Click);
            // 
            // toolStripMenuItem_Pause
            // 
            this.toolStripMenuItem_Pause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Pause.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Pause.Name = "toolStripMenuItem_Pause";
            resources.ApplyResources(this.toolStripMenuItem_Pause, "toolStripMenuItem_Pause");
            this.toolStripMenuItem_Pause.Click += new System.EventHandler(this.tsb_Pause_Click);
            // 
            // toolStripMenuItem_Stop
            // 
            this.toolStripMenuItem_Stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Stop.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Stop.Name = "toolStripMenuItem_Stop";
            resources.ApplyResources(this.toolStripMenuItem_Stop, "toolStripMenuItem_Stop");
            this.toolStripMenuItem_Stop.Click += new System.EventHandler(this.tsb_Stop_Click);
            // 
            // toolStripMenuItem_ChangeLine
            // 
            this.toolStripMenuItem_ChangeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_ChangeLine.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_ChangeLine.Name = "toolStripMenuItem_ChangeLine";
            resources.ApplyResources(this.toolStripMenuItem_ChangeLine, "toolStripMenuItem_ChangeLine");
            this.toolStripMenuItem_ChangeLine.Click += new System.EventHandler(this.tsb_Change_Line_Click);
            // 
            // toolStripMenuItem_PointNav
            // 
            this.toolStripMenuItem_PointNav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_PointNav.CheckOnClick = true;
            this.toolStripMenuItem_PointNav.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_PointNav.Name = "toolStripMenuItem_PointNav";
            resources.ApplyResources(this.toolStripMenuItem_PointNav, "toolStripMenuItem_PointNav");
            this.toolStripMenuItem_PointNav.Click += new System.EventHandler(this.toolStripMenuItemPointNav_Click);
            // 
            // toolStripMenuItem_LineNav
            // 
            this.toolStripMenuItem_LineNav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_LineNav.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_LineNav.Name = "toolStripMenuItem_LineNav";
            resources.ApplyResources(this.toolStripMenuItem_LineNav, "toolStripMenuItem_LineNav");
            this.toolStripMenuItem_LineNav.Click += new System.EventHandler(this.toolStripMenuItemLineNav_Click);
            // 
            // toolStripMenuItem_Tools
            // 
            this.toolStripMenuItem_Tools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SelectCoor,
            this.toolStripMenuItem_SelectPointToPoint,
            this.toolStripMenuItem_SelectLineLength,
            this.toolStripMenuItem_SelectArea,
            this.toolStripMenuItem_CaL,
            this.autoPlannerToolStripMenuItem});
            this.toolStripMenuItem_Tools.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_Tools.Name = "toolStripMenuItem_Tools";
            resources.ApplyResources(this.toolStripMenuItem_Tools, "toolStripMenuItem_Tools");
            // 
            // toolStripMenuItem_SelectCoor
            // 
            this.toolStripMenuItem_SelectCoor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SelectCoor.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SelectCoor.Name = "toolStripMenuItem_SelectCoor";
            resources.ApplyResources(this.toolStripMenuItem_SelectCoor, "toolStripMenuItem_SelectCoor");
            this.toolStripMenuItem_SelectCoor.Click += new System.EventHandler(this.SelCoor＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_SelectPointToPoint
            // 
            this.toolStripMenuItem_SelectPointToPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SelectPointToPoint.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SelectPointToPoint.Name = "toolStripMenuItem_SelectPointToPoint";
            resources.ApplyResources(this.toolStripMenuItem_SelectPointToPoint, "toolStripMenuItem_SelectPointToPoint");
            this.toolStripMenuItem_SelectPointToPoint.Click += new System.EventHandler(this.SelPointToPoint＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_SelectLineLength
            // 
            this.toolStripMenuItem_SelectLineLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SelectLineLength.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SelectLineLength.Name = "toolStripMenuItem_SelectLineLength";
            resources.ApplyResources(this.toolStripMenuItem_SelectLineLength, "toolStripMenuItem_SelectLineLength");
            this.toolStripMenuItem_SelectLineLength.Click += new System.EventHandler(this.SelLineLen＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_SelectArea
            // 
            this.toolStripMenuItem_SelectArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SelectArea.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SelectArea.Name = "toolStripMenuItem_SelectArea";
            resources.ApplyResources(this.toolStripMenuItem_SelectArea, "toolStripMenuItem_SelectArea");
            this.toolStripMenuItem_SelectArea.Click += new System.EventHandler(this.SelArea＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_CaL
            // 
            this.toolStripMenuItem_CaL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_CaL.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_CaL.Name = "toolStripMenuItem_CaL";
            resources.ApplyResources(this.toolStripMenuItem_CaL, "toolStripMenuItem_CaL");
            this.toolStripMenuItem_CaL.Click += new System.EventHandler(this.Cal_toolStripMenuItem_Click);
            // 
            // autoPlannerToolStripMenuItem
            // 
            this.autoPlannerToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.autoPlannerToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.autoPlannerToolStripMenuItem.Name = "autoPlannerToolStripMenuItem";
            resources.ApplyResources(this.autoPlannerToolStripMenuItem, "autoPlannerToolStripMenuItem");
            this.autoPlannerToolStripMenuItem.Click += new System.EventHandler(this.autoPlannerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_DataProcess
            // 
            this.toolStripMenuItem_DataProcess.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_WaveEdit,
            this.toolStripMenuItem_DepthSampling,
            this.toolStripMenuItem_DataExport,
            this.USVToolStripMenuItem});
            this.toolStripMenuItem_DataProcess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_DataProcess.Name = "toolStripMenuItem_DataProcess";
            resources.ApplyResources(this.toolStripMenuItem_DataProcess, "toolStripMenuItem_DataProcess");
            // 
            // toolStripMenuItem_WaveEdit
            // 
            this.toolStripMenuItem_WaveEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_WaveEdit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_WaveEdit.Name = "toolStripMenuItem_WaveEdit";
            resources.ApplyResources(this.toolStripMenuItem_WaveEdit, "toolStripMenuItem_WaveEdit");
            this.toolStripMenuItem_WaveEdit.Click += new System.EventHandler(this.WaveEdit_toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_DepthSampling
            // 
            this.toolStripMenuItem_DepthSampling.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DepthSampling.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DepthSampling.Name = "toolStripMenuItem_DepthSampling";
            resources.ApplyResources(this.toolStripMenuItem_DepthSampling, "toolStripMenuItem_DepthSampling");
            this.toolStripMenuItem_DepthSampling.Click += new System.EventHandler(this.WaterDepSampling_toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_DataExport
            // 
            this.toolStripMenuItem_DataExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_DataExport.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_DataExport.Name = "toolStripMenuItem_DataExport";
            resources.ApplyResources(this.toolStripMenuItem_DataExport, "toolStripMenuItem_DataExport");
            this.toolStripMenuItem_DataExport.Click += new System.EventHandler(this.DataExport＿toolStripMenuItem_Click);
            // 
            // USVToolStripMenuItem
            // 
            this.USVToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.USVToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.USVToolStripMenuItem.Name = "USVToolStripMenuItem";
            resources.ApplyResources(this.USVToolStripMenuItem, "USVToolStripMenuItem");
            this.USVToolStripMenuItem.Click += new System.EventHandler(this.USVToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Help
            // 
            this.toolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SoftwareReg,
            this.toolStripMenuItem_upgrade,
            this.toolStripMenuItem_Readme,
            this.toolStripMenuItem_user,
            this.toolStripMenuItem_understand,
            this.toolStripMenuItem_Language,
            this.toolStripMenuItem_unit,
            this.toolStripMenuItem_Version});
            this.toolStripMenuItem_Help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(186)))));
            this.toolStripMenuItem_Help.Name = "toolStripMenuItem_Help";
            resources.ApplyResources(this.toolStripMenuItem_Help, "toolStripMenuItem_Help");
            // 
            // toolStripMenuItem_SoftwareReg
            // 
            this.toolStripMenuItem_SoftwareReg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_SoftwareReg.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_SoftwareReg.Name = "toolStripMenuItem_SoftwareReg";
            resources.ApplyResources(this.toolStripMenuItem_SoftwareReg, "toolStripMenuItem_SoftwareReg");
            this.toolStripMenuItem_SoftwareReg.Click += new System.EventHandler(this.SoftwareReg＿toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_upgrade
            // 
            this.toolStripMenuItem_upgrade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_upgrade.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_upgrade.Name = "toolStripMenuItem_upgrade";
            resources.ApplyResources(this.toolStripMenuItem_upgrade, "toolStripMenuItem_upgrade");
            this.toolStripMenuItem_upgrade.Click += new System.EventHandler(this.toolStripMenuItem_upgrade_Click);
            // 
            // toolStripMenuItem_Readme
            // 
            this.toolStripMenuItem_Readme.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Readme.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Readme.Name = "toolStripMenuItem_Readme";
            resources.ApplyResources(this.toolStripMenuItem_Readme, "toolStripMenuItem_Readme");
            this.toolStripMenuItem_Readme.Click += new System.EventHandler(this.toolStripMenuItem_Readme_Click);
            // 
            // toolStripMenuItem_user
            // 
            this.toolStripMenuItem_user.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_user.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_user.Name = "toolStripMenuItem_user";
            resources.ApplyResources(this.toolStripMenuItem_user, "toolStripMenuItem_user");
            this.toolStripMenuItem_user.Click += new System.EventHandler(this.toolStripMenuItem_user_Click);
            // 
            // toolStripMenuItem_understand
            // 
            this.toolStripMenuItem_understand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_understand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_understand.Name = "toolStripMenuItem_understand";
            resources.ApplyResources(this.toolStripMenuItem_understand, "toolStripMenuItem_understand");
            this.toolStripMenuItem_understand.Click += new System.EventHandler(this.toolStripMenuItem_understand_Click);
            // 
            // toolStripMenuItem_Language
            // 
            this.toolStripMenuItem_Language.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Ch,
            this.ToolStripMenuItem_En,
            this.ToolStripMenuItem_Ru});
            this.toolStripMenuItem_Language.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Language.Name = "toolStripMenuItem_Language";
            resources.ApplyResources(this.toolStripMenuItem_Language, "toolStripMenuItem_Language");
            // 
            // ToolStripMenuItem_Ch
            // 
            this.ToolStripMenuItem_Ch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.ToolStripMenuItem_Ch.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ToolStripMenuItem_Ch.Name = "ToolStripMenuItem_Ch";
            resources.ApplyResources(this.ToolStripMenuItem_Ch, "ToolStripMenuItem_Ch");
            this.ToolStripMenuItem_Ch.Click += new System.EventHandler(this.ChineseVersionClick);
            // 
            // ToolStripMenuItem_En
            // 
            this.ToolStripMenuItem_En.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.ToolStripMenuItem_En.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ToolStripMenuItem_En.Name = "ToolStripMenuItem_En";
            resources.ApplyResources(this.ToolStripMenuItem_En, "ToolStripMenuItem_En");
            this.ToolStripMenuItem_En.Click += new System.EventHandler(this.EnglishVersionClick);
            // 
            // ToolStripMenuItem_Ru
            // 
            this.ToolStripMenuItem_Ru.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.ToolStripMenuItem_Ru.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ToolStripMenuItem_Ru.Name = "ToolStripMenuItem_Ru";
            resources.ApplyResources(this.ToolStripMenuItem_Ru, "ToolStripMenuItem_Ru");
            this.ToolStripMenuItem_Ru.Click += new System.EventHandler(this.RuVersionClick);
            // 
            // toolStripMenuItem_unit
            // 
            this.toolStripMenuItem_unit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_unit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_unit.Name = "toolStripMenuItem_unit";
            resources.ApplyResources(this.toolStripMenuItem_unit, "toolStripMenuItem_unit");
            this.toolStripMenuItem_unit.Click += new System.EventHandler(this.MetreUnitClick);
            // 
            // toolStripMenuItem_Version
            // 
            this.toolStripMenuItem_Version.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenuItem_Version.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItem_Version.Name = "toolStripMenuItem_Version";
            resources.ApplyResources(this.toolStripMenuItem_Version, "toolStripMenuItem_Version");
            this.toolStripMenuItem_Version.Click += new System.EventHandler(this.Version＿toolStripMenuItem_Click);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.toolStripMenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.proj_new_toolStripButton,
            this.proj_open_toolStripButton,
            this.proj_save_toolStripButton,
            this.tsb_connect,
            this.tsb_Import_Map,
            this.tsb_Depth_Sample,
            this.tsb_Data_Export,
            this.tsb_System_Set,
            this.tsb_PrintWave,
            this.tsb_EndPrint,
            this.tsb_Show_Mode,
            this.tsb_Messure_Mode,
            this.tsb_Draw_Mode,
            this.tsb_View_All,
            this.tsb_Enlarge,
            this.tsb_Narrow,
            this.tsb_Move,
            this.tsb_Chose,
            this.tsb_Distance,
            this.tsb_Draw_Point,
            this.tsb_Draw_Line,
            this.tsb_SnapDrawLine,
            this.tsb_draw_comment,
            this.tsb_Draw_PlanLine,
            this.tsb_Delete,
            this.tsb_Last_Step,
            this.tsb_Next_Step,
            this.tsb_Start,
            this.tsb_Pause,
            this.tsb_Stop,
            this.tsb_Change_Line,
            this.tsb_up,
            this.tsb_down,
            this.tsb_Point_Nav,
            this.tsb_Line_Nav});
            this.toolStripMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripMenu_Paint);
            // 
            // proj_new_toolStripButton
            // 
            resources.ApplyResources(this.proj_new_toolStripButton, "proj_new_toolStripButton");
            this.proj_new_toolStripButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.proj_new_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.proj_new_toolStripButton.Margin = new System.Windows.Forms.Padding(0);
            this.proj_new_toolStripButton.Name = "proj_new_toolStripButton";
            this.proj_new_toolStripButton.Click += new System.EventHandler(this.NewProj＿toolStripMenuItem_Click);
            this.proj_new_toolStripButton.MouseEnter += new System.EventHandler(this.proj_new_toolStripButton_MouseEnter);
            // 
            // proj_open_toolStripButton
            // 
            resources.ApplyResources(this.proj_open_toolStripButton, "proj_open_toolStripButton");
            this.proj_open_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.proj_open_toolStripButton.Margin = new System.Windows.Forms.Padding(0);
            this.proj_open_toolStripButton.Name = "proj_open_toolStripButton";
            this.proj_open_toolStripButton.Click += new System.EventHandler(this.openProject＿toolStripMenuItem_Click);
            this.proj_open_toolStripButton.MouseEnter += new System.EventHandler(this.proj_open_toolStripButton_MouseEnter);
            // 
            // proj_save_toolStripButton
            // 
            resources.ApplyResources(this.proj_save_toolStripButton, "proj_save_toolStripButton");
            this.proj_save_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.proj_save_toolStripButton.Margin = new System.Windows.Forms.Padding(0);
            this.proj_save_toolStripButton.Name = "proj_save_toolStripButton";
            this.proj_save_toolStripButton.Click += new System.EventHandler(this.saveProject_toolStripButton_Click);
            this.proj_save_toolStripButton.MouseEnter += new System.EventHandler(this.proj_save_toolStripButton_MouseEnter);
            // 
            // tsb_connect
            // 
            resources.ApplyResources(this.tsb_connect, "tsb_connect");
            this.tsb_connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_connect.Image = global::GARVIVEX.HydroNav.UI.Properties.Resources.connect;
            this.tsb_connect.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_connect.Name = "tsb_connect";
            this.tsb_connect.Click += new System.EventHandler(this.tsb_connect_Click);
            this.tsb_connect.MouseEnter += new System.EventHandler(this.tsb_connect_MouseEnter);
            // 
            // tsb_System_Set
            // 
            resources.ApplyResources(this.tsb_System_Set, "tsb_System_Set");
            this.tsb_System_Set.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_System_Set.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_System_Set.Name = "tsb_System_Set";
            this.tsb_System_Set.Click += new System.EventHandler(this.SysSet＿toolStripMenuItem_Click);
            this.tsb_System_Set.MouseEnter += new System.EventHandler(this.tsb_System_Set_MouseEnter);
            // 
            // tsb_Import_Map
            // 
            resources.ApplyResources(this.tsb_Import_Map, "tsb_Import_Map");
            this.tsb_Import_Map.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Import_Map.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Import_Map.Name = "tsb_Import_Map";
            this.tsb_Import_Map.Click += new System.EventHandler(this.toolStripMenuItem_Click_MapImport);
            this.tsb_Import_Map.MouseEnter += new System.EventHandler(this.tsb_Import_Map_MouseEnter);
            // 
            // tsb_Depth_Sample
            // 
            resources.ApplyResources(this.tsb_Depth_Sample, "tsb_Depth_Sample");
            this.tsb_Depth_Sample.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Depth_Sample.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Depth_Sample.Name = "tsb_Depth_Sample";
            this.tsb_Depth_Sample.Click += new System.EventHandler(this.tsb_Depth_Sample_Click);
            this.tsb_Depth_Sample.MouseEnter += new System.EventHandler(this.tsb_Depth_Sample_MouseEnter);
            // 
            // tsb_Data_Export
            // 
            resources.ApplyResources(this.tsb_Data_Export, "tsb_Data_Export");
            this.tsb_Data_Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Data_Export.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Data_Export.Name = "tsb_Data_Export";
            this.tsb_Data_Export.Click += new System.EventHandler(this.tsb_Data_Export_Click);
            this.tsb_Data_Export.MouseEnter += new System.EventHandler(this.tsb_Data_Export_MouseEnter);
            // 
            // tsb_PrintWave
            // 
            this.tsb_PrintWave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_PrintWave, "tsb_PrintWave");
            this.tsb_PrintWave.Name = "tsb_PrintWave";
            this.tsb_PrintWave.Click += new System.EventHandler(this.toolStripBtPrintWave_Click);
            this.tsb_PrintWave.MouseEnter += new System.EventHandler(this.tsb_PrintWave_MouseEnter);
            // 
            // tsb_EndPrint
            // 
            this.tsb_EndPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_EndPrint.Image = global::GARVIVEX.HydroNav.UI.Properties.Resources.endprint;
            resources.ApplyResources(this.tsb_EndPrint, "tsb_EndPrint");
            this.tsb_EndPrint.Name = "tsb_EndPrint";
            this.tsb_EndPrint.Click += new System.EventHandler(this.tsb_EndPrint_Click);
            this.tsb_EndPrint.MouseEnter += new System.EventHandler(this.tsb_EndPrint_MouseEnter);
            // 
            // tsb_Show_Mode
            // 
            resources.ApplyResources(this.tsb_Show_Mode, "tsb_Show_Mode");
            this.tsb_Show_Mode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Show_Mode.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Show_Mode.Name = "tsb_Show_Mode";
            this.tsb_Show_Mode.Click += new System.EventHandler(this.tsb_Show_Mode_Click);
            this.tsb_Show_Mode.MouseEnter += new System.EventHandler(this.tsb_Show_Mode_MouseEnter);
            // 
            // tsb_Messure_Mode
            // 
            resources.ApplyResources(this.tsb_Messure_Mode, "tsb_Messure_Mode");
            this.tsb_Messure_Mode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Messure_Mode.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Messure_Mode.Name = "tsb_Messure_Mode";
            this.tsb_Messure_Mode.Click += new System.EventHandler(this.tsb_Messure_Mode_Click);
            this.tsb_Messure_Mode.MouseEnter += new System.EventHandler(this.tsb_Messure_Mode_MouseEnter);
            // 
            // tsb_Draw_Mode
            // 
            resources.ApplyResources(this.tsb_Draw_Mode, "tsb_Draw_Mode");
            this.tsb_Draw_Mode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Draw_Mode.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Draw_Mode.Name = "tsb_Draw_Mode";
            this.tsb_Draw_Mode.Click += new System.EventHandler(this.tsb_Draw_Mode_Click);
            this.tsb_Draw_Mode.MouseEnter += new System.EventHandler(this.tsb_Draw_Mode_MouseEnter);
            // 
            // tsb_View_All
            // 
            resources.ApplyResources(this.tsb_View_All, "tsb_View_All");
            this.tsb_View_All.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_View_All.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_View_All.Name = "tsb_View_All";
            this.tsb_View_All.Click += new System.EventHandler(this.tsb_View_All_Click);
            this.tsb_View_All.MouseEnter += new System.EventHandler(this.tsb_View_All_MouseEnter);
            // 
            // tsb_Enlarge
            // 
            resources.ApplyResources(this.tsb_Enlarge, "tsb_Enlarge");
            this.tsb_Enlarge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Enlarge.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Enlarge.Name = "tsb_Enlarge";
            this.tsb_Enlarge.Click += new System.EventHandler(this.tsb_Enlarge_Click);
            this.tsb_Enlarge.MouseEnter += new System.EventHandler(this.tsb_Enlarge_MouseEnter);
            // 
            // tsb_Narrow
            // 
            resources.ApplyResources(this.tsb_Narrow, "tsb_Narrow");
            this.tsb_Narrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Narrow.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Narrow.Name = "tsb_Narrow";
            this.tsb_Narrow.Click += new System.EventHandler(this.tsb_Narrow_Click);
            this.tsb_Narrow.MouseEnter += new System.EventHandler(this.tsb_Narrow_MouseEnter);
            // 
            // tsb_Move
            // 
            resources.ApplyResources(this.tsb_Move, "tsb_Move");
            this.tsb_Move.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Move.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Move.Name = "tsb_Move";
            this.tsb_Move.Click += new System.EventHandler(this.tsb_Move_Click);
            this.tsb_Move.MouseEnter += new System.EventHandler(this.tsb_Move_MouseEnter);
            // 
            // tsb_Chose
            // 
            resources.ApplyResources(this.tsb_Chose, "tsb_Chose");
            this.tsb_Chose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Chose.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Chose.Name = "tsb_Chose";
            this.tsb_Chose.Click += new System.EventHandler(this.tsb_Chose_Click);
            this.tsb_Chose.MouseEnter += new System.EventHandler(this.tsb_Chose_MouseEnter);
            // 
            // tsb_Distance
            // 
            resources.ApplyResources(this.tsb_Distance, "tsb_Distance");
            this.tsb_Distance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Distance.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Distance.Name = "tsb_Distance";
            this.tsb_Distance.Click += new System.EventHandler(this.tsb_Distance_Click);
            this.tsb_Distance.MouseEnter += new System.EventHandler(this.tsb_Distance_MouseEnter);
            // 
            // tsb_Draw_Point
            // 
            resources.ApplyResources(this.tsb_Draw_Point, "tsb_Draw_Point");
            this.tsb_Draw_Point.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Draw_Point.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Draw_Point.Name = "tsb_Draw_Point";
            this.tsb_Draw_Point.Click += new System.EventHandler(this.tsb_Draw_Point_Click);
            this.tsb_Draw_Point.MouseEnter += new System.EventHandler(this.tsb_Draw_Point_MouseEnter);
            // 
            // tsb_Draw_Line
            // 
            resources.ApplyResources(this.tsb_Draw_Line, "tsb_Draw_Line");
            this.tsb_Draw_Line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Draw_Line.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Draw_Line.Name = "tsb_Draw_Line";
            this.tsb_Draw_Line.Click += new System.EventHandler(this.tsb_Draw_Line_Click);
            this.tsb_Draw_Line.MouseEnter += new System.EventHandler(this.tsb_Draw_Line_MouseEnter);
            // 
            // tsb_SnapDrawLine
            // 
            this.tsb_SnapDrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_SnapDrawLine, "tsb_SnapDrawLine");
            this.tsb_SnapDrawLine.Name = "tsb_SnapDrawLine";
            this.tsb_SnapDrawLine.Click += new System.EventHandler(this.tsb_SnapDrawLine_Click);
            this.tsb_SnapDrawLine.MouseEnter += new System.EventHandler(this.tsb_SnapDrawLine_MouseEnter);
            // 
            // tsb_draw_comment
            // 
            this.tsb_draw_comment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_draw_comment, "tsb_draw_comment");
            this.tsb_draw_comment.Name = "tsb_draw_comment";
            this.tsb_draw_comment.Click += new System.EventHandler(this.tsb_draw_comment_Click);
            this.tsb_draw_comment.MouseEnter += new System.EventHandler(this.tsb_draw_comment_MouseEnter);
            // 
            // tsb_Draw_PlanLine
            // 
            resources.ApplyResources(this.tsb_Draw_PlanLine, "tsb_Draw_PlanLine");
            this.tsb_Draw_PlanLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Draw_PlanLine.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Draw_PlanLine.Name = "tsb_Draw_PlanLine";
            this.tsb_Draw_PlanLine.Click += new System.EventHandler(this.tsb_Draw_PlanLine_Click);
            this.tsb_Draw_PlanLine.MouseEnter += new System.EventHandler(this.tsb_Draw_PlanLine_MouseEnter);
            // 
            // tsb_Delete
            // 
            resources.ApplyResources(this.tsb_Delete, "tsb_Delete");
            this.tsb_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Delete.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Delete.Name = "tsb_Delete";
            this.tsb_Delete.Click += new System.EventHandler(this.tsb_Delete_Click);
            this.tsb_Delete.MouseEnter += new System.EventHandler(this.tsb_Delete_MouseEnter);
            // 
            // tsb_Last_Step
            // 
            resources.ApplyResources(this.tsb_Last_Step, "tsb_Last_Step");
            this.tsb_Last_Step.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Last_Step.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Last_Step.Name = "tsb_Last_Step";
            this.tsb_Last_Step.Click += new System.EventHandler(this.tsb_Last_Step_Click);
            this.tsb_Last_Step.MouseEnter += new System.EventHandler(this.tsb_Last_Step_MouseEnter);
            // 
            // tsb_Next_Step
            // 
            resources.ApplyResources(this.tsb_Next_Step, "tsb_Next_Step");
            this.tsb_Next_Step.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Next_Step.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Next_Step.Name = "tsb_Next_Step";
            this.tsb_Next_Step.Click += new System.EventHandler(this.tsb_Next_Step_Click);
            this.tsb_Next_Step.MouseEnter += new System.EventHandler(this.tsb_Next_Step_MouseEnter);
            // 
            // tsb_Start
            // 
            resources.ApplyResources(this.tsb_Start, "tsb_Start");
            this.tsb_Start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Start.Image = global::GARVIVEX.HydroNav.UI.Properties.Resources.start_manu;
            this.tsb_Start.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Start.Name = "tsb_Start";
            this.tsb_Start.Click += new System.EventHandler(this.tsb_Start_Click);
            this.tsb_Start.MouseEnter += new System.EventHandler(this.tsb_Start_MouseEnter);
            // 
            // tsb_Pause
            // 
            resources.ApplyResources(this.tsb_Pause, "tsb_Pause");
            this.tsb_Pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Pause.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Pause.Name = "tsb_Pause";
            this.tsb_Pause.Click += new System.EventHandler(this.tsb_Pause_Click);
            this.tsb_Pause.MouseEnter += new System.EventHandler(this.tsb_Pause_MouseEnter);
            // 
            // tsb_Stop
            // 
            resources.ApplyResources(this.tsb_Stop, "tsb_Stop");
            this.tsb_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Stop.Name = "tsb_Stop";
            this.tsb_Stop.Click += new System.EventHandler(this.tsb_Stop_Click);
            this.tsb_Stop.MouseEnter += new System.EventHandler(this.tsb_Stop_MouseEnter);
            // 
            // tsb_Change_Line
            // 
            resources.ApplyResources(this.tsb_Change_Line, "tsb_Change_Line");
            this.tsb_Change_Line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Change_Line.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Change_Line.Name = "tsb_Change_Line";
            this.tsb_Change_Line.Click += new System.EventHandler(this.tsb_Change_Line_Click);
            this.tsb_Change_Line.MouseEnter += new System.EventHandler(this.tsb_Change_Line_MouseEnter);
            // 
            // tsb_up
            // 
            resources.ApplyResources(this.tsb_up, "tsb_up");
            this.tsb_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_up.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_up.Name = "tsb_up";
            this.tsb_up.Click += new System.EventHandler(this.tsb_up_Click);
            this.tsb_up.MouseEnter += new System.EventHandler(this.tsb_up_MouseEnter);
            // 
            // tsb_down
            // 
            resources.ApplyResources(this.tsb_down, "tsb_down");
            this.tsb_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_down.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_down.Name = "tsb_down";
            this.tsb_down.Click += new System.EventHandler(this.tsb_down_Click);
            this.tsb_down.MouseEnter += new System.EventHandler(this.tsb_down_MouseEnter);
            // 
            // tsb_Point_Nav
            // 
            resources.ApplyResources(this.tsb_Point_Nav, "tsb_Point_Nav");
            this.tsb_Point_Nav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Point_Nav.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Point_Nav.Name = "tsb_Point_Nav";
            this.tsb_Point_Nav.Click += new System.EventHandler(this.toolStripMenuItemPointNav_Click);
            this.tsb_Point_Nav.MouseEnter += new System.EventHandler(this.tsb_Point_Nav_MouseEnter);
            // 
            // tsb_Line_Nav
            // 
            resources.ApplyResources(this.tsb_Line_Nav, "tsb_Line_Nav");
            this.tsb_Line_Nav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Line_Nav.Margin = new System.Windows.Forms.Padding(0);
            this.tsb_Line_Nav.Name = "tsb_Line_Nav";
            this.tsb_Line_Nav.Click += new System.EventHandler(this.toolStripMenuItemLineNav_Click);
            this.tsb_Line_Nav.MouseEnter += new System.EventHandler(this.tsb_Line_Nav_MouseEnter);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tableLayoutPanelPointNavWindow
            // 
            resources.ApplyResources(this.tableLayoutPanelPointNavWindow, "tableLayoutPanelPointNavWindow");
            this.tableLayoutPanelPointNavWindow.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.lb_Distance, 1, 4);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.lb_ToFront, 1, 3);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.lb_ToEast, 1, 1);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.lb_ToLeft, 1, 2);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.label_North, 0, 0);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.label_East, 0, 1);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.label_Right, 0, 2);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.label_Toward, 0, 3);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.label_Distance, 0, 4);
            this.tableLayoutPanelPointNavWindow.Controls.Add(this.panel15, 1, 0);
            this.tableLayoutPanelPointNavWindow.Name = "tableLayoutPanelPointNavWindow";
            // 
            // lb_Distance
            // 
            this.lb_Distance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_Distance, "lb_Distance");
            this.lb_Distance.ForeColor = System.Drawing.Color.White;
            this.lb_Distance.Name = "lb_Distance";
            // 
            // lb_ToFront
            // 
            this.lb_ToFront.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_ToFront, "lb_ToFront");
            this.lb_ToFront.ForeColor = System.Drawing.Color.White;
            this.lb_ToFront.Name = "lb_ToFront";
            // 
            // lb_ToEast
            // 
            this.lb_ToEast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_ToEast, "lb_ToEast");
            this.lb_ToEast.ForeColor = System.Drawing.Color.White;
            this.lb_ToEast.Name = "lb_ToEast";
            // 
            // lb_ToLeft
            // 
            this.lb_ToLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_ToLeft, "lb_ToLeft");
            this.lb_ToLeft.ForeColor = System.Drawing.Color.White;
            this.lb_ToLeft.Name = "lb_ToLeft";
            // 
            // label_North
            // 
            resources.ApplyResources(this.label_North, "label_North");
            this.label_North.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_North.ForeColor = System.Drawing.Color.White;
            this.label_North.Name = "label_North";
            // 
            // label_East
            // 
            resources.ApplyResources(this.label_East, "label_East");
            this.label_East.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_East.ForeColor = System.Drawing.Color.White;
            this.label_East.Name = "label_East";
            // 
            // label_Right
            // 
            resources.ApplyResources(this.label_Right, "label_Right");
            this.label_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_Right.ForeColor = System.Drawing.Color.White;
            this.label_Right.Name = "label_Right";
            // 
            // label_Toward
            // 
            resources.ApplyResources(this.label_Toward, "label_Toward");
            this.label_Toward.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_Toward.ForeColor = System.Drawing.Color.White;
            this.label_Toward.Name = "label_Toward";
            // 
            // label_Distance
            // 
            resources.ApplyResources(this.label_Distance, "label_Distance");
            this.label_Distance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_Distance.ForeColor = System.Drawing.Color.White;
            this.label_Distance.Name = "label_Distance";
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.panel15.Controls.Add(this.label9);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.ForeColor = System.Drawing.Color.White;
            this.panel15.Name = "panel15";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tableLayoutPanelLineNavWindow
            // 
            resources.ApplyResources(this.tableLayoutPanelLineNavWindow, "tableLayoutPanelLineNavWindow");
            this.tableLayoutPanelLineNavWindow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.lblLineBoatAngle, 0, 3);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.panel12, 1, 0);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.lb_toStart, 1, 1);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.lb_ToEnd, 1, 2);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.lblAngleValue, 1, 3);
            this.tableLayoutPanelLineNavWindow.Controls.Add(this.panel18, 1, 4);
            this.tableLayoutPanelLineNavWindow.ForeColor = System.Drawing.Color.White;
            this.tableLayoutPanelLineNavWindow.Name = "tableLayoutPanelLineNavWindow";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // lblLineBoatAngle
            // 
            this.lblLineBoatAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lblLineBoatAngle, "lblLineBoatAngle");
            this.lblLineBoatAngle.ForeColor = System.Drawing.Color.White;
            this.lblLineBoatAngle.Name = "lblLineBoatAngle";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.panel12.Controls.Add(this.lb_Left);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.ForeColor = System.Drawing.Color.White;
            this.panel12.Name = "panel12";
            // 
            // lb_Left
            // 
            resources.ApplyResources(this.lb_Left, "lb_Left");
            this.lb_Left.Name = "lb_Left";
            // 
            // lb_toStart
            // 
            this.lb_toStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_toStart, "lb_toStart");
            this.lb_toStart.ForeColor = System.Drawing.Color.White;
            this.lb_toStart.Name = "lb_toStart";
            // 
            // lb_ToEnd
            // 
            this.lb_ToEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_ToEnd, "lb_ToEnd");
            this.lb_ToEnd.ForeColor = System.Drawing.Color.White;
            this.lb_ToEnd.Name = "lb_ToEnd";
            // 
            // lblAngleValue
            // 
            this.lblAngleValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lblAngleValue, "lblAngleValue");
            this.lblAngleValue.ForeColor = System.Drawing.Color.White;
            this.lblAngleValue.Name = "lblAngleValue";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.button1);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            resources.ApplyResources(this.button1, "button1");
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button1ChangeStartEnd_MouseClick);
            // 
            // tableLayoutPanelSateliteQuality
            // 
            resources.ApplyResources(this.tableLayoutPanelSateliteQuality, "tableLayoutPanelSateliteQuality");
            this.tableLayoutPanelSateliteQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.lb_SolveMode, 1, 2);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.lb_StarCount, 1, 1);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label_PDOP, 0, 0);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label_SateliteNumber, 0, 1);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label_SolutionMode, 0, 2);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.panel7, 1, 0);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label24, 0, 3);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label25, 0, 4);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label26, 1, 3);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label27, 1, 4);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label28, 0, 5);
            this.tableLayoutPanelSateliteQuality.Controls.Add(this.label29, 1, 5);
            this.tableLayoutPanelSateliteQuality.Name = "tableLayoutPanelSateliteQuality";
            // 
            // lb_SolveMode
            // 
            this.lb_SolveMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_SolveMode, "lb_SolveMode");
            this.lb_SolveMode.ForeColor = System.Drawing.Color.White;
            this.lb_SolveMode.Name = "lb_SolveMode";
            // 
            // lb_StarCount
            // 
            this.lb_StarCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_StarCount, "lb_StarCount");
            this.lb_StarCount.ForeColor = System.Drawing.Color.White;
            this.lb_StarCount.Name = "lb_StarCount";
            // 
            // label_PDOP
            // 
            resources.ApplyResources(this.label_PDOP, "label_PDOP");
            this.label_PDOP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_PDOP.ForeColor = System.Drawing.Color.White;
            this.label_PDOP.Name = "label_PDOP";
            // 
            // label_SateliteNumber
            // 
            resources.ApplyResources(this.label_SateliteNumber, "label_SateliteNumber");
            this.label_SateliteNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_SateliteNumber.ForeColor = System.Drawing.Color.White;
            this.label_SateliteNumber.Name = "label_SateliteNumber";
            // 
            // label_SolutionMode
            // 
            this.label_SolutionMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.label_SolutionMode, "label_SolutionMode");
            this.label_SolutionMode.ForeColor = System.Drawing.Color.White;
            this.label_SolutionMode.Name = "label_SolutionMode";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lb_PDOP);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // lb_PDOP
            // 
            this.lb_PDOP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_PDOP, "lb_PDOP");
            this.lb_PDOP.ForeColor = System.Drawing.Color.White;
            this.lb_PDOP.Name = "lb_PDOP";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.label29, "label29");
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Name = "label29";
            // 
            // tableLayoutPanelCooredinate
            // 
            resources.ApplyResources(this.tableLayoutPanelCooredinate, "tableLayoutPanelCooredinate");
            this.tableLayoutPanelCooredinate.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelCooredinate.Controls.Add(this.lb_Height, 1, 2);
            this.tableLayoutPanelCooredinate.Controls.Add(this.lb_EastCoor, 1, 4);
            this.tableLayoutPanelCooredinate.Controls.Add(this.lb_NorthCoor, 1, 3);
            this.tableLayoutPanelCooredinate.Controls.Add(this.lb_L, 1, 1);
            this.tableLayoutPanelCooredinate.Controls.Add(this.lb_B, 1, 0);
            this.tableLayoutPanelCooredinate.Controls.Add(this.lb_H, 1, 5);
            this.tableLayoutPanelCooredinate.Controls.Add(this.label_Longitude, 0, 1);
            this.tableLayoutPanelCooredinate.Controls.Add(this.label_Height, 0, 5);
            this.tableLayoutPanelCooredinate.Controls.Add(this.label_CoordinateY, 0, 4);
            this.tableLayoutPanelCooredinate.Controls.Add(this.label_Latitude, 0, 0);
            this.tableLayoutPanelCooredinate.Controls.Add(this.label_GeodeticHeight, 0, 2);
            this.tableLayoutPanelCooredinate.Controls.Add(this.label, 0, 3);
            this.tableLayoutPanelCooredinate.Name = "tableLayoutPanelCooredinate";
            // 
            // lb_Height
            // 
            this.lb_Height.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_Height, "lb_Height");
            this.lb_Height.ForeColor = System.Drawing.Color.White;
            this.lb_Height.Name = "lb_Height";
            // 
            // lb_EastCoor
            // 
            this.lb_EastCoor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_EastCoor, "lb_EastCoor");
            this.lb_EastCoor.ForeColor = System.Drawing.Color.White;
            this.lb_EastCoor.Name = "lb_EastCoor";
            // 
            // lb_NorthCoor
            // 
            this.lb_NorthCoor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_NorthCoor, "lb_NorthCoor");
            this.lb_NorthCoor.ForeColor = System.Drawing.Color.White;
            this.lb_NorthCoor.Name = "lb_NorthCoor";
            // 
            // lb_L
            // 
            this.lb_L.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_L, "lb_L");
            this.lb_L.ForeColor = System.Drawing.Color.White;
            this.lb_L.Name = "lb_L";
            // 
            // lb_B
            // 
            this.lb_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_B, "lb_B");
            this.lb_B.ForeColor = System.Drawing.Color.White;
            this.lb_B.Name = "lb_B";
            // 
            // lb_H
            // 
            this.lb_H.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_H, "lb_H");
            this.lb_H.ForeColor = System.Drawing.Color.White;
            this.lb_H.Name = "lb_H";
            // 
            // label_Longitude
            // 
            resources.ApplyResources(this.label_Longitude, "label_Longitude");
            this.label_Longitude.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_Longitude.ForeColor = System.Drawing.Color.White;
            this.label_Longitude.Name = "label_Longitude";
            // 
            // label_Height
            // 
            resources.ApplyResources(this.label_Height, "label_Height");
            this.label_Height.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_Height.ForeColor = System.Drawing.Color.White;
            this.label_Height.Name = "label_Height";
            // 
            // label_CoordinateY
            // 
            resources.ApplyResources(this.label_CoordinateY, "label_CoordinateY");
            this.label_CoordinateY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_CoordinateY.ForeColor = System.Drawing.Color.White;
            this.label_CoordinateY.Name = "label_CoordinateY";
            // 
            // label_Latitude
            // 
            resources.ApplyResources(this.label_Latitude, "label_Latitude");
            this.label_Latitude.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_Latitude.ForeColor = System.Drawing.Color.White;
            this.label_Latitude.Name = "label_Latitude";
            // 
            // label_GeodeticHeight
            // 
            resources.ApplyResources(this.label_GeodeticHeight, "label_GeodeticHeight");
            this.label_GeodeticHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_GeodeticHeight.ForeColor = System.Drawing.Color.White;
            this.label_GeodeticHeight.Name = "label_GeodeticHeight";
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label.ForeColor = System.Drawing.Color.White;
            this.label.Name = "label";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tableLayoutPanelSystem
            // 
            resources.ApplyResources(this.tableLayoutPanelSystem, "tableLayoutPanelSystem");
            this.tableLayoutPanelSystem.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelSystem.Controls.Add(this.lb_Direction, 1, 5);
            this.tableLayoutPanelSystem.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanelSystem.Controls.Add(this.lb_Speed, 1, 4);
            this.tableLayoutPanelSystem.Controls.Add(this.lb_NavLineName, 1, 2);
            this.tableLayoutPanelSystem.Controls.Add(this.lb_LineNum, 1, 3);
            this.tableLayoutPanelSystem.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanelSystem.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanelSystem.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanelSystem.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanelSystem.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanelSystem.Controls.Add(this.label30, 0, 1);
            this.tableLayoutPanelSystem.Controls.Add(this.labelFunctionDesc, 1, 1);
            this.tableLayoutPanelSystem.Name = "tableLayoutPanelSystem";
            // 
            // lb_Direction
            // 
            this.lb_Direction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_Direction, "lb_Direction");
            this.lb_Direction.ForeColor = System.Drawing.Color.White;
            this.lb_Direction.Name = "lb_Direction";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.panel2.Controls.Add(this.lb_nowTime);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lb_nowTime
            // 
            this.lb_nowTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_nowTime, "lb_nowTime");
            this.lb_nowTime.ForeColor = System.Drawing.Color.White;
            this.lb_nowTime.Name = "lb_nowTime";
            // 
            // lb_Speed
            // 
            this.lb_Speed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_Speed, "lb_Speed");
            this.lb_Speed.ForeColor = System.Drawing.Color.White;
            this.lb_Speed.Name = "lb_Speed";
            // 
            // lb_NavLineName
            // 
            this.lb_NavLineName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_NavLineName, "lb_NavLineName");
            this.lb_NavLineName.ForeColor = System.Drawing.Color.White;
            this.lb_NavLineName.Name = "lb_NavLineName";
            // 
            // lb_LineNum
            // 
            this.lb_LineNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_LineNum, "lb_LineNum");
            this.lb_LineNum.ForeColor = System.Drawing.Color.White;
            this.lb_LineNum.Name = "lb_LineNum";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label30.Name = "label30";
            // 
            // labelFunctionDesc
            // 
            this.labelFunctionDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.labelFunctionDesc, "labelFunctionDesc");
            this.labelFunctionDesc.Name = "labelFunctionDesc";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(170)))), ((int)(((byte)(180)))));
            this.panelLeft.Controls.Add(this.tableLayoutPanelHydrology);
            this.panelLeft.Controls.Add(this.tableLayoutPanelSwitch);
            this.panelLeft.Controls.Add(this.tableLayoutPanelCompass);
            this.panelLeft.Controls.Add(this.tableLayoutPanelRemotionWindow);
            this.panelLeft.Controls.Add(this.tableLayoutPanelWaterDepth);
            this.panelLeft.Controls.Add(this.tableLayoutPanelPointNavWindow);
            this.panelLeft.Controls.Add(this.tableLayoutPanelLineNavWindow);
            this.panelLeft.Controls.Add(this.tableLayoutPanelSystem);
            this.panelLeft.Controls.Add(this.tableLayoutPanelCooredinate);
            this.panelLeft.Controls.Add(this.tableLayoutPanelSateliteQuality);
            this.panelLeft.Name = "panelLeft";
            // 
            // tableLayoutPanelHydrology
            // 
            resources.ApplyResources(this.tableLayoutPanelHydrology, "tableLayoutPanelHydrology");
            this.tableLayoutPanelHydrology.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.tableLayoutPanelHydrology.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanelHydrology.Controls.Add(this.label15, 0, 1);
            this.tableLayoutPanelHydrology.Controls.Add(this.label16, 0, 2);
            this.tableLayoutPanelHydrology.Controls.Add(this.label17, 0, 3);
            this.tableLayoutPanelHydrology.Controls.Add(this.label18, 0, 4);
            this.tableLayoutPanelHydrology.Controls.Add(this.label19, 1, 0);
            this.tableLayoutPanelHydrology.Controls.Add(this.label20, 1, 1);
            this.tableLayoutPanelHydrology.Controls.Add(this.label21, 1, 2);
            this.tableLayoutPanelHydrology.Controls.Add(this.label22, 1, 3);
            this.tableLayoutPanelHydrology.Controls.Add(this.label23, 1, 4);
            this.tableLayoutPanelHydrology.Cursor = System.Windows.Forms.Cursors.Default;
            this.tableLayoutPanelHydrology.Name = "tableLayoutPanelHydrology";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // tableLayoutPanelSwitch
            // 
            resources.ApplyResources(this.tableLayoutPanelSwitch, "tableLayoutPanelSwitch");
            this.tableLayoutPanelSwitch.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelSwitch.Controls.Add(this.panelSwitch, 0, 0);
            this.tableLayoutPanelSwitch.Controls.Add(this.label11, 1, 0);
            this.tableLayoutPanelSwitch.Name = "tableLayoutPanelSwitch";
            // 
            // panelSwitch
            // 
            this.panelSwitch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.panelSwitch, "panelSwitch");
            this.panelSwitch.Controls.Add(this.buttonSwitch);
            this.panelSwitch.Name = "panelSwitch";
            // 
            // buttonSwitch
            // 
            this.buttonSwitch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.buttonSwitch, "buttonSwitch");
            this.buttonSwitch.FlatAppearance.BorderSize = 0;
            this.buttonSwitch.ForeColor = System.Drawing.Color.White;
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.UseVisualStyleBackColor = false;
            this.buttonSwitch.Click += new System.EventHandler(this.buttonSwitch_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // tableLayoutPanelCompass
            // 
            resources.ApplyResources(this.tableLayoutPanelCompass, "tableLayoutPanelCompass");
            this.tableLayoutPanelCompass.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelCompass.Controls.Add(this.panel_Needle, 0, 0);
            this.tableLayoutPanelCompass.Name = "tableLayoutPanelCompass";
            // 
            // panel_Needle
            // 
            this.panel_Needle.Angle = 0D;
            this.panel_Needle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(170)))), ((int)(((byte)(180)))));
            resources.ApplyResources(this.panel_Needle, "panel_Needle");
            this.panel_Needle.ErrorImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.Compass;
            this.panel_Needle.Name = "panel_Needle";
            this.panel_Needle.TabStop = false;
            // 
            // tableLayoutPanelRemotionWindow
            // 
            resources.ApplyResources(this.tableLayoutPanelRemotionWindow, "tableLayoutPanelRemotionWindow");
            this.tableLayoutPanelRemotionWindow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.tableLayoutPanelRemotionWindow.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanelRemotionWindow.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanelRemotionWindow.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanelRemotionWindow.Controls.Add(this.panelMecArmX, 1, 0);
            this.tableLayoutPanelRemotionWindow.Controls.Add(this.panelMecArmY, 1, 1);
            this.tableLayoutPanelRemotionWindow.Controls.Add(this.panelMecArmZ, 1, 2);
            this.tableLayoutPanelRemotionWindow.Name = "tableLayoutPanelRemotionWindow";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // panelMecArmX
            // 
            this.panelMecArmX.Controls.Add(this.lblMecArmsX);
            this.panelMecArmX.Controls.Add(this.lblMecArmsX2);
            resources.ApplyResources(this.panelMecArmX, "panelMecArmX");
            this.panelMecArmX.Name = "panelMecArmX";
            // 
            // lblMecArmsX
            // 
            resources.ApplyResources(this.lblMecArmsX, "lblMecArmsX");
            this.lblMecArmsX.Name = "lblMecArmsX";
            // 
            // lblMecArmsX2
            // 
            resources.ApplyResources(this.lblMecArmsX2, "lblMecArmsX2");
            this.lblMecArmsX2.Name = "lblMecArmsX2";
            // 
            // panelMecArmY
            // 
            this.panelMecArmY.Controls.Add(this.lblMecArmsY);
            this.panelMecArmY.Controls.Add(this.lblMecArmsY2);
            resources.ApplyResources(this.panelMecArmY, "panelMecArmY");
            this.panelMecArmY.Name = "panelMecArmY";
            // 
            // lblMecArmsY
            // 
            resources.ApplyResources(this.lblMecArmsY, "lblMecArmsY");
            this.lblMecArmsY.Name = "lblMecArmsY";
            // 
            // lblMecArmsY2
            // 
            resources.ApplyResources(this.lblMecArmsY2, "lblMecArmsY2");
            this.lblMecArmsY2.Name = "lblMecArmsY2";
            // 
            // panelMecArmZ
            // 
            this.panelMecArmZ.Controls.Add(this.lblMecArmZ);
            this.panelMecArmZ.Controls.Add(this.lblMecArmsZ2);
            resources.ApplyResources(this.panelMecArmZ, "panelMecArmZ");
            this.panelMecArmZ.Name = "panelMecArmZ";
            // 
            // lblMecArmZ
            // 
            resources.ApplyResources(this.lblMecArmZ, "lblMecArmZ");
            this.lblMecArmZ.Name = "lblMecArmZ";
            // 
            // lblMecArmsZ2
            // 
            resources.ApplyResources(this.lblMecArmsZ2, "lblMecArmsZ2");
            this.lblMecArmsZ2.Name = "lblMecArmsZ2";
            // 
            // tableLayoutPanelWaterDepth
            // 
            resources.ApplyResources(this.tableLayoutPanelWaterDepth, "tableLayoutPanelWaterDepth");
            this.tableLayoutPanelWaterDepth.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelWaterDepth.Controls.Add(this.label_WaterDepth, 0, 0);
            this.tableLayoutPanelWaterDepth.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanelWaterDepth.Name = "tableLayoutPanelWaterDepth";
            // 
            // label_WaterDepth
            // 
            resources.ApplyResources(this.label_WaterDepth, "label_WaterDepth");
            this.label_WaterDepth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.label_WaterDepth.ForeColor = System.Drawing.Color.White;
            this.label_WaterDepth.Name = "label_WaterDepth";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            this.panel6.Controls.Add(this.lb_WaterDep);
            this.panel6.Controls.Add(this.lb_WaterDep1);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // lb_WaterDep
            // 
            this.lb_WaterDep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_WaterDep, "lb_WaterDep");
            this.lb_WaterDep.ForeColor = System.Drawing.Color.White;
            this.lb_WaterDep.Name = "lb_WaterDep";
            // 
            // lb_WaterDep1
            // 
            this.lb_WaterDep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.lb_WaterDep1, "lb_WaterDep1");
            this.lb_WaterDep1.ForeColor = System.Drawing.Color.White;
            this.lb_WaterDep1.Name = "lb_WaterDep1";
            // 
            // panelRight
            // 
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(170)))), ((int)(((byte)(180)))));
            this.panelRight.Controls.Add(this.tableLayoutPanelSounderParameters);
            this.panelRight.Controls.Add(this.tableLayoutPanelRawDeep);
            this.panelRight.Name = "panelRight";
            // 
            // tableLayoutPanelSounderParameters
            // 
            this.tableLayoutPanelSounderParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.tableLayoutPanelSounderParameters, "tableLayoutPanelSounderParameters");
            this.tableLayoutPanelSounderParameters.Controls.Add(this.lblSounderParameters, 0, 0);
            this.tableLayoutPanelSounderParameters.Name = "tableLayoutPanelSounderParameters";
            // 
            // lblSounderParameters
            // 
            resources.ApplyResources(this.lblSounderParameters, "lblSounderParameters");
            this.lblSounderParameters.Name = "lblSounderParameters";
            // 
            // tableLayoutPanelRawDeep
            // 
            this.tableLayoutPanelRawDeep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(125)))), ((int)(((byte)(137)))));
            resources.ApplyResources(this.tableLayoutPanelRawDeep, "tableLayoutPanelRawDeep");
            this.tableLayoutPanelRawDeep.Controls.Add(this.rawDeepPicture, 0, 0);
            this.tableLayoutPanelRawDeep.Name = "tableLayoutPanelRawDeep";
            // 
            // rawDeepPicture
            // 
            this.rawDeepPicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            resources.ApplyResources(this.rawDeepPicture, "rawDeepPicture");
            this.rawDeepPicture.Name = "rawDeepPicture";
            // 
            // rangeTrackBarControl1
            // 
            resources.ApplyResources(this.rangeTrackBarControl1, "rangeTrackBarControl1");
            this.rangeTrackBarControl1.Name = "rangeTrackBarControl1";
            this.rangeTrackBarControl1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rangeTrackBarControl1.Properties.Appearance.BackColor")));
            this.rangeTrackBarControl1.Properties.Appearance.Options.UseBackColor = true;
            this.rangeTrackBarControl1.Properties.InvertLayout = true;
            this.rangeTrackBarControl1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.rangeTrackBarControl1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rangeTrackBarControl1.Properties.Maximum = 500;
            this.rangeTrackBarControl1.Properties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rangeTrackBarControl1.Properties.Orientation")));
            // 
            // panelMid
            // 
            resources.ApplyResources(this.panelMid, "panelMid");
            this.panelMid.Controls.Add(this.dxfControl2D);
            this.panelMid.Controls.Add(this.distanceTextBox);
            this.panelMid.Name = "panelMid";
            // 
            // distanceTextBox
            // 
            this.distanceTextBox.Distance = double.NaN;
            resources.ApplyResources(this.distanceTextBox, "distanceTextBox");
            this.distanceTextBox.Name = "distanceTextBox";
            // 
            // label_rightOH
            // 
            resources.ApplyResources(this.label_rightOH, "label_rightOH");
            this.label_rightOH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.label_rightOH.Name = "label_rightOH";
            this.label_rightOH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_rightOH_MouseClick);
            // 
            // label_leftOH
            // 
            resources.ApplyResources(this.label_leftOH, "label_leftOH");
            this.label_leftOH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.label_leftOH.Name = "label_leftOH";
            this.label_leftOH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_leftOH_MouseClick);
            // 
            // panel_LeftOH
            // 
            this.panel_LeftOH.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel_LeftOH.Controls.Add(this.label_leftOH);
            resources.ApplyResources(this.panel_LeftOH, "panel_LeftOH");
            this.panel_LeftOH.Name = "panel_LeftOH";
            // 
            // panel_RightOH
            // 
            this.panel_RightOH.Controls.Add(this.label_rightOH);
            resources.ApplyResources(this.panel_RightOH, "panel_RightOH");
            this.panel_RightOH.Name = "panel_RightOH";
            // 
            // ProInfo_toolStripStatusLabel
            // 
            this.ProInfo_toolStripStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.ProInfo_toolStripStatusLabel.Name = "ProInfo_toolStripStatusLabel";
            resources.ApplyResources(this.ProInfo_toolStripStatusLabel, "ProInfo_toolStripStatusLabel");
            // 
            // toolStripStatusLabelZB
            // 
            this.toolStripStatusLabelZB.LinkColor = System.Drawing.Color.White;
            this.toolStripStatusLabelZB.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripStatusLabelZB.Name = "toolStripStatusLabelZB";
            resources.ApplyResources(this.toolStripStatusLabelZB, "toolStripStatusLabelZB");
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WorkMode_toolStripStatusLabel,
            this.ProInfo_toolStripStatusLabel,
            this.toolStripStatusLabelZB,
            this.toolStripStatusLabelXY,
            this.toolStripStatusLabelQurey,
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // WorkMode_toolStripStatusLabel
            // 
            this.WorkMode_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.WorkMode_toolStripStatusLabel.Name = "WorkMode_toolStripStatusLabel";
            resources.ApplyResources(this.WorkMode_toolStripStatusLabel, "WorkMode_toolStripStatusLabel");
            // 
            // toolStripStatusLabelXY
            // 
            this.toolStripStatusLabelXY.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabelXY.Name = "toolStripStatusLabelXY";
            resources.ApplyResources(this.toolStripStatusLabelXY, "toolStripStatusLabelXY");
            this.toolStripStatusLabelXY.Spring = true;
            // 
            // toolStripStatusLabelQurey
            // 
            this.toolStripStatusLabelQurey.Name = "toolStripStatusLabelQurey";
            resources.ApplyResources(this.toolStripStatusLabelQurey, "toolStripStatusLabelQurey");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // contextMenuStripDrawPoint
            // 
            this.contextMenuStripDrawPoint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_settings});
            this.contextMenuStripDrawPoint.Name = "contextMenuStripDrawPoint";
            resources.ApplyResources(this.contextMenuStripDrawPoint, "contextMenuStripDrawPoint");
            // 
            // ToolStripMenuItem_settings
            // 
            this.ToolStripMenuItem_settings.Name = "ToolStripMenuItem_settings";
            resources.ApplyResources(this.ToolStripMenuItem_settings, "ToolStripMenuItem_settings");
            this.ToolStripMenuItem_settings.Click += new System.EventHandler(this.ToolStripMenuItem_settings_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.panelMid);
            this.Controls.Add(this.panel_LeftOH);
            this.Controls.Add(this.panel_RightOH);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_Closed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.Form_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.contextMenuStripDrawLine.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.tableLayoutPanelPointNavWindow.ResumeLayout(false);
            this.tableLayoutPanelPointNavWindow.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.tableLayoutPanelLineNavWindow.ResumeLayout(false);
            this.tableLayoutPanelLineNavWindow.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.tableLayoutPanelSateliteQuality.ResumeLayout(false);
            this.tableLayoutPanelSateliteQuality.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanelCooredinate.ResumeLayout(false);
            this.tableLayoutPanelCooredinate.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanelSystem.ResumeLayout(false);
            this.tableLayoutPanelSystem.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.tableLayoutPanelHydrology.ResumeLayout(false);
            this.tableLayoutPanelHydrology.PerformLayout();
            this.tableLayoutPanelSwitch.ResumeLayout(false);
            this.panelSwitch.ResumeLayout(false);
            this.tableLayoutPanelCompass.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_Needle)).EndInit();
            this.tableLayoutPanelRemotionWindow.ResumeLayout(false);
            this.tableLayoutPanelRemotionWindow.PerformLayout();
            this.panelMecArmX.ResumeLayout(false);
            this.panelMecArmY.ResumeLayout(false);
            this.panelMecArmZ.ResumeLayout(false);
            this.tableLayoutPanelWaterDepth.ResumeLayout(false);
            this.tableLayoutPanelWaterDepth.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.tableLayoutPanelSounderParameters.ResumeLayout(false);
            this.tableLayoutPanelSounderParameters.PerformLayout();
            this.tableLayoutPanelRawDeep.ResumeLayout(false);
            this.tableLayoutPanelRawDeep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl1)).EndInit();
            this.panelMid.ResumeLayout(false);
            this.panel_LeftOH.ResumeLayout(false);
            this.panel_RightOH.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStripDrawPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
