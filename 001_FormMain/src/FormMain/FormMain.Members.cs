using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Control;
using GARVIVEX.HydroNav.UI;
using Telerik.WinControls.UI;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    /// <summary>
    /// Construction, life cycle, the IFormMain / IClearable services and the helpers the command
    /// handlers share.
    /// </summary>
    public partial class FormMain : RadForm, IFormMain, IClearable
    {
        /// <summary>Refresh period of the live display (timer_tick), in milliseconds.</summary>
        private const int RefreshPeriod = 500;

        private FormSystemSetting formSystemSetting;
        private FormNewProject formNewProject;
        private FormModifyProject formProject;
        private FormLayerManage formLayerManage;
        private FormCoordinate formCoordinate;
        private FormSample formDepthSampling;
        private FormMesrStrt formMesrStrt;
        private FormPrintSetting print;
        private Form upgrade;
        private Thread threadPorject;
        private System.Threading.Timer timer;
        private bool flag;
        private bool getSateFlag;
        private bool mainCloseFlag;
        private int shipIndex;
        private int gpsCounter;
        private int gpsRegister;
        private int sounderCounter;
        private int sounderRegister;
        private float maxv;
        private float minv;

        /// <summary>Picks two survey points and extends their line by the typed distance.</summary>
        private readonly DrawHalfLineOnPointLayer halfLineLayer = new DrawHalfLineOnPointLayer();
        private bool halfLineMode;

        public FormMain()
        {
            InitializeComponent();
            FormMainHelper.FormrMain = this;
            FormMainHelper.ClearFormMain = this;
            ProjectManager.DXF = dxfControl2D;
            if (ProjectManager.HydroNavProject != null) dxfControl2D.BackColorReserve = ProjectManager.HydroNavProject.ShapeConfig.BackColorReserve;
            dxfControl2D.FormMain = this;
            timer = new System.Threading.Timer(timer_tick, null, Timeout.Infinite, RefreshPeriod);

            // Both distance prompts read the value typed into the box on the chart.
            halfLineLayer.Canvas = dxfControl2D;
            halfLineLayer.InputDistanceEvent += InputDistance;
            BaseDrawLayer.Instance.DrawLineBySnapPointLayer.InputDistanceEvent += ShowDistanceInput;
            dxfControl2D.MouseDown += (s, e) => { if (halfLineMode) halfLineLayer.OnMouseDown(e); };
            dxfControl2D.MouseUp += (s, e) => { if (halfLineMode) halfLineLayer.OnMouseUp(e); };
            dxfControl2D.MouseMove += (s, e) => { if (halfLineMode) halfLineLayer.OnMouseMove(e); };
            Application.Idle += FormMain_Idle;
            SetTableStyles();
        }

        /// <summary>
        /// Cell sizes of the information panels: a caption column and a value column, rows of
        /// equal height (the resources give the column and row counts).
        /// </summary>
        private void SetTableStyles()
        {
            foreach (TableLayoutPanel table in new[] { tableLayoutPanelSateliteQuality, tableLayoutPanelCooredinate, tableLayoutPanelSystem,
                tableLayoutPanelLineNavWindow, tableLayoutPanelPointNavWindow, tableLayoutPanelWaterDepth, tableLayoutPanelRemotionWindow,
                tableLayoutPanelCompass, tableLayoutPanelSwitch, tableLayoutPanelHydrology, tableLayoutPanelSounderParameters, tableLayoutPanelRawDeep })
            {
                table.ColumnStyles.Clear();
                table.RowStyles.Clear();
                for (int i = 0; i < table.ColumnCount; i++)
                {
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, table.ColumnCount == 1 ? 100 : i == 0 ? 45 : 55));
                }
                for (int i = 0; i < table.RowCount; i++)
                {
                    table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / table.RowCount));
                }
            }
        }

        #region life cycle

        private void FormMain_Load(object sender, EventArgs e)
        {
            if (ProjectManager.HydroNavProject != null)
            {
                ProInfo_toolStripStatusLabel.Text = ProjectManager.HydroNavProject.ProjectName ?? string.Empty;
            }
            toolStripMenuItem_Grid.Checked = BaseLayer.Visible;
            toolStripMenuItem_unit.Checked = SystemConfig.Config.UnitFeet;
            ToolStripMenuItem_Ch.Checked = SystemConfig.Config.Lang.Contains("zh");
            ToolStripMenuItem_Ru.Checked = SystemConfig.Config.Lang.Contains("ru");
            ToolStripMenuItem_En.Checked = !ToolStripMenuItem_Ch.Checked && !ToolStripMenuItem_Ru.Checked;
            distanceTextBox.Visible = false;
            LayoutControls();
            ResetInfo();

            // The devices of the project are connected in the background windows of the system
            // settings, and the chart starts in measure mode over the whole map.
            ProjectManager.DXF.DxfLayer.FillToScreen();
            try
            {
                Connect(true);
            }
            catch (Exception ex)
            {
                // A device that cannot be opened leaves the window usable; the connect button
                // tries again.
                Log.WriteLog(LogType.Error, "FormMain connect:" + ex.ToString());
            }
            tsb_Messure_Mode_Click(null, null);
            timer.Change(0, RefreshPeriod);
        }

        private void FormMain_Closing(object sender, FormClosingEventArgs e)
        {
            Constant.Closing = true;
            mainCloseFlag = true;
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            try
            {
                if (ProjectManager.MeasureUnit != null && ProjectManager.MeasureUnit.Recording)
                {
                    tsb_Stop_Click(null, null);
                }
                Connect(false);
                Save();
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "FormMain Closing:" + ex.Message);
            }
        }

        private void FormMain_Closed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= FormMain_Idle;
            BaseDrawLayer.Instance.DrawLineBySnapPointLayer.InputDistanceEvent -= ShowDistanceInput;
            Constant.isPrintThreadFlag = false;
            AbortThread(Constant.threadPrint);
            AbortThread(Constant.threadListen);
            SystemConfig.SaveConfig();
        }

        private static void AbortThread(Thread thread)
        {
            try
            {
                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            catch { }
        }

        private void Form_SizeChanged(object sender, EventArgs e)
        {
            LayoutControls();
        }

        /// <summary>
        /// Keys typed while another control has the focus reach the chart (the simulated boat is
        /// steered with W/A/S/D, Space records a point when recording by key).
        /// </summary>
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dxfControl2D.Focused || ActiveControl is TextBoxBase || char.IsControl(e.KeyChar) && e.KeyChar != ' ')
            {
                return;
            }
            Keys key = e.KeyChar == ' ' ? Keys.Space : (Keys)char.ToUpperInvariant(e.KeyChar);
            try
            {
                dxfControl2D.LayerManager.OnKeyDown(new KeyEventArgs(key));
                dxfControl2D.Invalidate();
            }
            catch (Exception ex)
            {
                // As the chart's own key handling: the simulated boat exists only in show mode.
                Log.WriteLog(LogType.Error, "FormMain_KeyPress:" + ex.Message);
            }
        }

        /// <summary>
        /// The panel flags are changed by the small-window dialog and the menus; the panels
        /// follow them once the messages are handled.
        /// </summary>
        private void FormMain_Idle(object sender, EventArgs e)
        {
            if (!WindowFlags().SequenceEqual(appliedWindowFlags))
            {
                LayoutControls();
            }
        }

        /// <summary>The panel flags LayoutControls last applied.</summary>
        private bool[] appliedWindowFlags = new bool[0];

        private static bool[] WindowFlags()
        {
            WindowsConfig w = SystemConfig.Config.WindowsConfig;
            return new[] { w.TableLayoutPanelPointNavWindowVisible, w.TableLayoutPanelLineNavWindowVisible, w.TableLayoutPanelRawDeepWindowVisible,
                w.TableLayoutPanelCompassVisible, w.TableLayoutPanelCoordinateVisible, w.TableLayoutPanelHydrologyWindowVisible,
                w.TableLayoutPanelRemotionWindowVisible, w.TableLayoutPanelSateliteQualityVisible, w.TableLayoutPanelSwitchVisible,
                w.TableLayoutPanelSystemVisible, w.TableLayoutPanelWaterDepthVisible };
        }

        /// <summary>
        /// Shows the panels the window settings ask for. The panels of the left and right sides
        /// are docked, so hidden ones leave no gap; a side with no visible panel is hidden.
        /// </summary>
        private void LayoutControls()
        {
            WindowsConfig w = SystemConfig.Config.WindowsConfig;
            appliedWindowFlags = WindowFlags();
            tableLayoutPanelPointNavWindow.Visible = w.TableLayoutPanelPointNavWindowVisible;
            tableLayoutPanelLineNavWindow.Visible = w.TableLayoutPanelLineNavWindowVisible;
            tableLayoutPanelRawDeep.Visible = w.TableLayoutPanelRawDeepWindowVisible;
            tableLayoutPanelSounderParameters.Visible = w.TableLayoutPanelRawDeepWindowVisible;
            tableLayoutPanelCompass.Visible = w.TableLayoutPanelCompassVisible;
            tableLayoutPanelCooredinate.Visible = w.TableLayoutPanelCoordinateVisible;
            tableLayoutPanelHydrology.Visible = w.TableLayoutPanelHydrologyWindowVisible;
            tableLayoutPanelRemotionWindow.Visible = w.TableLayoutPanelRemotionWindowVisible;
            tableLayoutPanelSateliteQuality.Visible = w.TableLayoutPanelSateliteQualityVisible;
            tableLayoutPanelSwitch.Visible = w.TableLayoutPanelSwitchVisible;
            tableLayoutPanelSystem.Visible = w.TableLayoutPanelSystemVisible;
            tableLayoutPanelWaterDepth.Visible = w.TableLayoutPanelWaterDepthVisible;
            toolStripMenuItem_SounderView.Checked = w.TableLayoutPanelLineNavWindowVisible;

            panelRight.Visible = w.TableLayoutPanelRawDeepWindowVisible && !rightCollapsed;
            panelLeft.Visible = !leftCollapsed;
            panel_RightOH.Visible = w.TableLayoutPanelRawDeepWindowVisible;
            panelLeft.PerformLayout();
            panelMid.PerformLayout();
        }

        #endregion

        #region IFormMain, IClearable

        /// <summary>
        /// Opens one of the main window's dialogs by its form name.
        /// </summary>
        public DialogResult ShowForm(string formName)
        {
            Form form;
            switch (formName)
            {
                case "FormDrawPlanLine":
                    form = new FormDrawPlanLine();
                    break;
                case "FormPointSettings":
                    form = new FormPointSettings();
                    break;
                case "FormCoordinate":
                    toolStripMenuItem_Click_CoorLib(null, null);
                    return DialogResult.OK;
                case "FormLine":
                    form = new FormLine();
                    break;
                case "FormSystemSetting":
                    SysSet＿toolStripMenuItem_Click(null, null);
                    return DialogResult.OK;
                default:
                    return DialogResult.None;
            }
            using (form)
            {
                return form.ShowDialog(this);
            }
        }

        public DialogResult ShowMessage(string message)
        {
            return MessageBoxEx.Show(message);
        }

        /// <summary>
        /// Asked by the plan-line layer once the boundary line is picked: the dialog takes the
        /// angle and spacing and lays the plan lines.
        /// </summary>
        public void CreatePlaneLine()
        {
            if (BaseDrawLayer.Instance.PlanLineDrawLayer.SelectCloseLine == null)
            {
                return;
            }
            ShowForm("FormDrawPlanLine");
            dxfControl2D.Invalidate();
            UpdateMenuStatus();
        }

        /// <summary>
        /// Asked by the comment layer for a click on the chart: the text typed into the box there
        /// becomes the comment, in the chosen-line colour.
        /// </summary>
        public void CreateComment(Point location)
        {
            TextBox box = new TextBox();
            box.Location = location;
            box.Width = 160;
            dxfControl2D.Controls.Add(box);
            box.Focus();
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    if (e.KeyCode == Keys.Enter && box.Text.Trim().Length > 0)
                    {
                        BaseDrawLayer.Instance.CommentDrawLayer.AddComment(location, box.Text.Trim(), Font.Size, ProjectManager.HydroNavProject.ShapeConfig.ChosenColor);
                        UpdateMenuStatus();
                    }
                    e.SuppressKeyPress = true;
                    dxfControl2D.Controls.Remove(box);
                    box.Dispose();
                    dxfControl2D.Focus();
                }
            };
        }

        /// <summary>
        /// The status bar: the chart coordinates under the cursor and the result of the active
        /// query or measuring tool.
        /// </summary>
        public void UpdateStatus()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateStatus));
                return;
            }
            WW.Math.Point2D p = DxfLayer.MousePosition;
            toolStripStatusLabelXY.Text = "X: " + p.X.ToString("0.000") + "  Y: " + p.Y.ToString("0.000");

            string result;
            switch (WorkModeManager.ToolMode)
            {
                case EmToolMode.QUREY_POINT:
                    WW.Math.Point2D q = QureyPointLayer.QureyPoint;
                    result = "X: " + q.X.ToString("0.000") + "  Y: " + q.Y.ToString("0.000");
                    break;
                case EmToolMode.SURVEY_DISTANCE:
                    result = Length(DistanceToolLayer.Distance) + "  " + Azimuth(DistanceToolLayer.Angle);
                    break;
                case EmToolMode.QUREY_LINE:
                    result = Length(QureyLineLayer.Distance);
                    break;
                case EmToolMode.QUREY_AREA:
                    result = QureyAreaLayer.Area.ToString("0.000") + " m²";
                    break;
                default:
                    result = WorkModeManager.DrawMode == EmDrawMode.DRAW_SNAPLINE
                        ? Length(DrawLineBySnapPointLayer.Distance) + "  " + Azimuth(DrawLineBySnapPointLayer.Angle)
                        : string.Empty;
                    break;
            }
            toolStripStatusLabelQurey.Text = result;
        }

        private static string Length(double metres)
        {
            return UnitConvert.UnitLengthConvert(metres, Unit.UnitFormat.Meter, 3, true);
        }

        /// <summary>The layers keep azimuths in radians.</summary>
        private static string Azimuth(double radians)
        {
            double degrees = radians * 180 / Math.PI;
            return (degrees < 0 ? degrees + 360 : degrees).ToString("0.000°");
        }

        /// <summary>
        /// Enables the commands the current mode and state allow and checks the active tool.
        /// </summary>
        public void UpdateMenuStatus()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateMenuStatus));
                return;
            }
            bool draw = WorkModeManager.WorkMode == EmWorkMode.Mode_Draw;
            bool recording = ProjectManager.MeasureUnit != null && ProjectManager.MeasureUnit.Recording;
            EmToolMode tool = WorkModeManager.ToolMode;
            EmDrawMode drawMode = WorkModeManager.DrawMode;

            foreach (ToolStripItem item in new ToolStripItem[] { tsb_Draw_Point, tsb_Draw_Line, tsb_SnapDrawLine, tsb_draw_comment,
                tsb_Draw_PlanLine, tsb_Delete, toolStripMenuItem_DrawMode })
            {
                item.Enabled = draw;
            }
            tsb_Last_Step.Enabled = draw && DrawHistory.HasLast;
            tsb_Next_Step.Enabled = draw && DrawHistory.HasNext;

            tsb_Move.Checked = toolStripMenuItem_Move.Checked = tool == EmToolMode.MOVE && drawMode == EmDrawMode.DRAW_NULL && !halfLineMode;
            tsb_Chose.Checked = tool == EmToolMode.SELECT && drawMode == EmDrawMode.DRAW_NULL;
            tsb_Distance.Checked = toolStripMenuItem_SelectPointToPoint.Checked = tool == EmToolMode.SURVEY_DISTANCE;
            toolStripMenuItem_SelectCoor.Checked = tool == EmToolMode.QUREY_POINT;
            toolStripMenuItem_SelectLineLength.Checked = tool == EmToolMode.QUREY_LINE;
            toolStripMenuItem_SelectArea.Checked = tool == EmToolMode.QUREY_AREA;
            tsb_Draw_Point.Checked = toolStripMenuItem_DrawPoint.Checked = drawMode == EmDrawMode.DRAW_POINT;
            tsb_Draw_Line.Checked = toolStripMenuItem_DrawLine.Checked = drawMode == EmDrawMode.DRAW_LINE;
            tsb_SnapDrawLine.Checked = drawMode == EmDrawMode.DRAW_SNAPLINE;
            tsb_draw_comment.Checked = drawMode == EmDrawMode.DRAW_COMMENT;
            tsb_Draw_PlanLine.Checked = toolStripMenuItem_DrawPlanLine.Checked = drawMode == EmDrawMode.DRAW_PLANLINE;
            tsb_Delete.Checked = drawMode == EmDrawMode.DRAW_DELETE;
            toolStripMenuItem_DrawHalfLine.Checked = halfLineMode;
            distanceTextBox.Visible = halfLineMode || drawMode == EmDrawMode.DRAW_SNAPLINE;

            tsb_Point_Nav.Checked = toolStripMenuItem_PointNav.Checked = WorkModeManager.NavMode == EmNavMode.Point;
            tsb_Line_Nav.Checked = toolStripMenuItem_LineNav.Checked = WorkModeManager.NavMode == EmNavMode.Line;

            toolStripMenuItem_Start.Enabled = tsb_Start.Enabled;
            toolStripMenuItem_Pause.Enabled = tsb_Pause.Enabled;
            toolStripMenuItem_Stop.Enabled = tsb_Stop.Enabled;
            tsb_Change_Line.Enabled = toolStripMenuItem_ChangeLine.Enabled = recording;
            tsb_connect.Checked = connected;
            foreach (ToolStripItem item in new ToolStripItem[] { proj_new_toolStripButton, proj_open_toolStripButton,
                toolStripMenuItem_NewPro, toolStripMenuItem_ProOpen, toolStripMenuItem_ProEdit })
            {
                item.Enabled = !recording;
            }
        }

        /// <summary>
        /// Marks the active work mode: its button is checked and disabled (the mode handlers ask
        /// to stop a recording when one of them is disabled), the status bar names it.
        /// </summary>
        private void UpdateMenuStatusInitMode()
        {
            EmWorkMode mode = WorkModeManager.WorkMode;
            bool show = mode == EmWorkMode.Mode_Show;
            bool measure = mode == EmWorkMode.Mode_Messure;
            bool draw = mode == EmWorkMode.Mode_Draw;
            tsb_Show_Mode.Checked = ToolStripMenuItem_ShowType.Checked = show;
            tsb_Messure_Mode.Checked = toolStripMenuItem_MeasureType.Checked = measure;
            tsb_Draw_Mode.Checked = toolStripMenuItem_DrawingType.Checked = draw;
            tsb_Show_Mode.Enabled = !show;
            tsb_Messure_Mode.Enabled = !measure;
            tsb_Draw_Mode.Enabled = !draw;
            WorkMode_toolStripStatusLabel.Text = show ? ToolStripMenuItem_ShowType.Text
                : measure ? toolStripMenuItem_MeasureType.Text
                : draw ? toolStripMenuItem_DrawingType.Text : string.Empty;
            halfLineMode = false;
            UpdateMenuStatus();
            dxfControl2D.Invalidate();
        }

        public void ClearRawDepthControl()
        {
            if (rawDeepPicture.DcBufferData != null)
            {
                rawDeepPicture.DcBufferData.Clear(Color.FromArgb(0, 0, 0, 0));
            }
            Constant.rawDataList.Clear();
            rawDeepPicture.Invalidate();
        }

        public bool RawDepthControlVisiable
        {
            get { return tableLayoutPanelRawDeep.Visible; }
        }

        #endregion

        #region helpers of the handlers

        /// <summary>
        /// Writes the current project (devices, settings, libraries, coordinate system), flushes
        /// an open record and saves the program settings.
        /// </summary>
        private void Save()
        {
            if (ProjectManager.HydroNavProject != null)
            {
                ProjectManager.HydroNavProject.SavePro();
            }
            if (ProjectManager.MeasureUnit != null)
            {
                ProjectManager.MeasureUnit.Save();
            }
            SystemConfig.SaveConfig();
        }

        /// <summary>
        /// Closes every window but the main one before the project changes under them.
        /// </summary>
        private void closeOpenForm()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form form = Application.OpenForms[i];
                if (form != this)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Runs after the new-project dialog on a background thread: the window is refreshed on
        /// the UI thread for the project now current.
        /// </summary>
        private void projectFresh()
        {
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    Invoke(new Action(newProjectRefresh));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "projectFresh:" + ex.Message);
            }
            finally
            {
                flag = false;
            }
        }

        /// <summary>
        /// Shows the project now current: its name, its map, an empty raw-depth view, no undo
        /// history, and the devices of its tree.
        /// </summary>
        private void newProjectRefresh()
        {
            if (ProjectManager.HydroNavProject != null)
            {
                ProInfo_toolStripStatusLabel.Text = ProjectManager.HydroNavProject.ProjectName ?? string.Empty;
                SystemConfig.Config.CurrentProject = ProjectManager.HydroNavProject.ProjectName;
            }
            DrawHistory.Clear();
            // The hidden settings windows belong to the previous project's devices.
            if (formSystemSetting != null)
            {
                formSystemSetting.Dispose();
                formSystemSetting = null;
            }
            ClearRawDepthControl();
            ResetSwitch();
            ResetInfo();
            ProjectManager.DXF.DxfLayer.FillToScreen();
            Connect(true);
            if (WorkModeManager.WorkMode == EmWorkMode.Mode_Messure)
            {
                ProjectManager.MeasureUnit.StartServer();
            }
            UpdateMenuStatusInitMode();
            dxfControl2D.Invalidate();
        }

        /// <summary>
        /// Number of project files (.nav) in the folder of the given project file.
        /// </summary>
        private int CheckNavFileCnt(string navFile)
        {
            return Directory.GetFiles(Path.GetDirectoryName(navFile))
                .Count(f => string.Equals(Path.GetExtension(f), ".nav", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Copies the folder of a project file, with its subfolders, into dstDir.
        /// </summary>
        private void fileCopy(string dstDir, string srcNav)
        {
            CopyFolder(Path.GetDirectoryName(srcNav), dstDir);
        }

        private static void CopyFolder(string srcDir, string dstDir)
        {
            Directory.CreateDirectory(dstDir);
            foreach (string file in Directory.GetFiles(srcDir))
            {
                File.Copy(file, Path.Combine(dstDir, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(srcDir))
            {
                CopyFolder(dir, Path.Combine(dstDir, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// Shows the first boat again after a mode change.
        /// </summary>
        private void ResetSwitch()
        {
            shipIndex = 0;
            Constant.BoatSelectIndex = 0;
            SensorTree tree = ProjectManager.MeasureUnit;
            if (tree != null && tree.Root != null && tree.Root.Length > 0)
            {
                label11.Text = tree.Root[0].Name;
            }
            else
            {
                label11.ResetText();
            }
        }

        /// <summary>
        /// CRC-8 (polynomial 0x07) of the frame type byte followed by count bytes of data.
        /// </summary>
        private int GetCrcCheck(int type, int count, byte[] data)
        {
            int crc = 0;
            for (int i = -1; i < count; i++)
            {
                crc ^= i < 0 ? type : data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x80) != 0 ? ((crc << 1) ^ 0x07) & 0xFF : (crc << 1) & 0xFF;
                }
            }
            return crc;
        }

        /// <summary>
        /// The record command for the unmanned boat's controller: 1 start, 2 pause, 3 stop,
        /// 4 resume, with the line name, as an NMEA-style sentence with its XOR checksum.
        /// </summary>
        private string GetParametersSendAP100(string cmd)
        {
            string traceId = ProjectManager.MeasureUnit != null ? ProjectManager.MeasureUnit.TraceID : string.Empty;
            string body = "HNREC," + cmd + "," + traceId;
            int sum = 0;
            foreach (char c in body)
            {
                sum ^= (byte)c;
            }
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }

        /// <summary>
        /// Sends a parameter message over the data-forward link of every sensor that forwards.
        /// </summary>
        private void SendParametersMessage(string message)
        {
            byte[] data = Encoding.Default.GetBytes(message);
            foreach (ISensor sensor in ProjectManager.MeasureUnit.Sensors)
            {
                if (sensor.IsTransmit && sensor.TransmitServer != null)
                {
                    sensor.TransmitServer.SendData(data, 0, data.Length);
                }
            }
        }

        /// <summary>
        /// Piling: the mark of the recorded sounding (Constant.pilingInfo, filled in point
        /// navigation) goes out over the piling link of each sensor that sends one.
        /// </summary>
        private void SendPilingMessage(object sender, SensorTree node)
        {
            if (string.IsNullOrEmpty(Constant.pilingInfo))
            {
                return;
            }
            byte[] data = Encoding.Default.GetBytes(Constant.pilingInfo + "\r\n");
            foreach (ISensor sensor in node.Sensors)
            {
                if (sensor.IsPilingTransmit)
                {
                    sensor.SendPilingData(data);
                }
            }
        }

        /// <summary>
        /// Piling: the mark is kept in Piling.txt of the project folder with the line and the
        /// record number.
        /// </summary>
        private void PilingRecord(object sender, SensorTree node)
        {
            if (string.IsNullOrEmpty(Constant.pilingInfo) || ProjectManager.HydroNavProject == null)
            {
                return;
            }
            Directory.CreateDirectory(ProjectManager.HydroNavProject.ProjectPath);
            File.AppendAllText(ProjectManager.HydroNavProject.ProjectPath + "Piling.txt",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + node.TraceID + "," + node.CurrentRecordNum + "," + Constant.pilingInfo + Environment.NewLine);
        }

        /// <summary>
        /// Opens the upgrade window (one at a time, toolStripMenuItem_upgrade_Click).
        /// </summary>
        private void onlineUpgrade(bool show)
        {
            upgrade = new FormUpgrade();
            if (show)
            {
                upgrade.Show(this);
            }
        }

        /// <summary>
        /// The depth-filter range follows the filter the sounder applies.
        /// </summary>
        private void RefreshWaveData()
        {
            if (Constant.RangeDepth > 0 && (maxv != (float)Constant.maxDepthFilter || minv != (float)Constant.minDepthFilter))
            {
                RefreshDepthFilter();
            }
        }

        /// <summary>
        /// Connects (the hidden settings windows open each sensor's link, then the run starts) or
        /// disconnects the devices of the current project.
        /// </summary>
        private void Connect(bool connect)
        {
            if (ProjectManager.MeasureUnit == null || ProjectManager.HydroNavProject == null)
            {
                return;
            }
            if (connect)
            {
                if (formSystemSetting == null || formSystemSetting.IsDisposed)
                {
                    formSystemSetting = new FormSystemSetting(false);
                }
                ProjectManager.MeasureUnit.StartRun();
                connected = true;
            }
            else
            {
                if (formSystemSetting != null)
                {
                    formSystemSetting.closeCommunication();
                }
                // EndRun clears IsCommunicate; the devices stay set to connect, so the next
                // Connect(true) and the project saved on closing still open them.
                List<ISensor> linked = ProjectManager.MeasureUnit.Sensors.FindAll(s => s.IsCommunicate);
                ProjectManager.MeasureUnit.EndRun();
                linked.ForEach(s => s.IsCommunicate = true);
                connected = false;
            }
            UpdateMenuStatus();
        }

        /// <summary>
        /// Distance typed into the box on the chart; NaN (cancel) when it holds no number.
        /// </summary>
        private double InputDistance(MouseEventArgs e)
        {
            double d;
            return double.TryParse(distanceTextBox.Text, out d) ? d : double.NaN;
        }

        /// <summary>
        /// While a snapped line is drawn, the distance box follows the cursor.
        /// </summary>
        private double ShowDistanceInput(MouseEventArgs e)
        {
            distanceTextBox.Location = new Point(Math.Min(e.X + 16, Math.Max(0, panelMid.Width - distanceTextBox.Width)), Math.Min(e.Y + 16, Math.Max(0, panelMid.Height - distanceTextBox.Height)));
            distanceTextBox.Visible = true;
            distanceTextBox.BringToFront();
            return InputDistance(e);
        }

        #endregion
    }
}
