/*
 * Handles the main window's menus and tool buttons: chart view, drawing and query tools, undo and
 * redo, navigation modes, device connection, language, length unit, side panels and the tool
 * description line. Most tool handlers go through SetTool or SetDrawMode. These leave half-line
 * mode, set the shared WorkModeManager state, refresh the command states with UpdateMenuStatus and
 * repaint dxfControl2D. Navigation and panel handlers change the WindowsConfig flags or the
 * collapse fields and then call LayoutControls. The fields declared here are read by
 * UpdateMenuStatus and LayoutControls in the other part of the class.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CRSPropertyGrid;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.UI;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Chart tools, navigation, language and unit, side panels and the tool descriptions of the
    /// main window.
    /// </summary>
    public partial class FormMain : RadForm, IFormMain, IClearable
    {
        /// <summary>
        /// Set only by Connect. tsb_connect_Click inverts it to choose between connecting and
        /// disconnecting, and UpdateMenuStatus shows it as the connect button's check.
        /// </summary>
        private bool connected;
        /// <summary>
        /// Collapse states of the side panels. LayoutControls reads them on every call, so a
        /// collapsed side stays hidden when the panel flags change.
        /// </summary>
        private bool leftCollapsed;
        private bool rightCollapsed;

        #region snapped-line context menu

        private void End_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseDrawLayer.Instance.DrawLineBySnapPointLayer.OnEndLine();
            UpdateMenuStatus();
        }

        private void Close_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseDrawLayer.Instance.DrawLineBySnapPointLayer.OnEndCloseLine();
            UpdateMenuStatus();
        }

        private void Pre_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only removes the last picked point and the line stays in progress, so unlike the
            // items around it this one leaves the command states untouched.
            BaseDrawLayer.Instance.DrawLineBySnapPointLayer.OnCancelLastPoint();
        }

        private void Next_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseDrawLayer.Instance.DrawLineBySnapPointLayer.OnNextLine();
            UpdateMenuStatus();
        }

        private void ToolStripMenuItem_settings_Click(object sender, EventArgs e)
        {
            ShowForm("FormPointSettings");
            // ShowForm shows the dialog modally, so this repaint runs after it closes and draws
            // with whatever it changed.
            dxfControl2D.Invalidate();
        }

        /// <summary>
        /// A right click opens the menu of the drawing in progress: the snapped line or the point.
        /// </summary>
        private void dxfControl2D_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens a menu; other clicks are ignored here.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // In any other draw mode a right click shows no menu.
            if (WorkModeManager.DrawMode == EmDrawMode.DRAW_SNAPLINE)
            {
                contextMenuStripDrawLine.Show(dxfControl2D, e.Location);
            }
            else if (WorkModeManager.DrawMode == EmDrawMode.DRAW_POINT)
            {
                contextMenuStripDrawPoint.Show(dxfControl2D, e.Location);
            }
        }

        /// <summary>
        /// Marks the survey points picked for a half line.
        /// </summary>
        private void dxfControl2D_Paint(object sender, PaintEventArgs e)
        {
            // The marks are drawn over the chart's own painting, and only while half-line mode is
            // on; leaving it through SetTool or SetDrawMode repaints without them.
            if (!halfLineMode)
            {
                return;
            }
            using (Pen pen = new Pen(ProjectManager.HydroNavProject.ShapeConfig.ChosenColor, 2f))
            {
                foreach (GeoPoint p in halfLineLayer.SelectedPoints)
                {
                    // The point is mapped by GetPiexlSpaceCoordinatesDouble and the 12-pixel
                    // circle is centred on the result: a result of (100, 50) gets the box from
                    // (94, 44) to (106, 56).
                    WW.Math.Point2D s = dxfControl2D.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(p.X, p.Y));
                    e.Graphics.DrawEllipse(pen, (float)s.X - 6, (float)s.Y - 6, 12, 12);
                }
            }
        }

        #endregion

        #region view

        private void tsb_View_All_Click(object sender, EventArgs e)
        {
            // Each view handler changes the layer's view and then invalidates the control so the
            // new view is drawn.
            dxfControl2D.DxfLayer.FillToScreen();
            dxfControl2D.Invalidate();
        }

        private void tsb_Enlarge_Click(object sender, EventArgs e)
        {
            dxfControl2D.DxfLayer.Enlarge();
            dxfControl2D.Invalidate();
        }

        private void tsb_Narrow_Click(object sender, EventArgs e)
        {
            dxfControl2D.DxfLayer.Lessen();
            dxfControl2D.Invalidate();
        }

        private void tsb_Move_Click(object sender, EventArgs e)
        {
            SetTool(EmToolMode.MOVE);
        }

        #endregion

        #region drawing, selection, queries

        /// <summary>
        /// Leaving half-line mode stops the MouseDown, MouseUp and MouseMove lambdas set in the
        /// constructor from forwarding to halfLineLayer. The draw mode is left as it is, and
        /// SetDrawMode likewise leaves the tool mode.
        /// </summary>
        private void SetTool(EmToolMode tool)
        {
            halfLineMode = false;
            WorkModeManager.ToolMode = tool;
            UpdateMenuStatus();
            dxfControl2D.Invalidate();
        }

        private void SetDrawMode(EmDrawMode mode)
        {
            halfLineMode = false;
            WorkModeManager.DrawMode = mode;
            UpdateMenuStatus();
            dxfControl2D.Invalidate();
        }

        private void tsb_Draw_Point_Click(object sender, EventArgs e)
        {
            SetDrawMode(EmDrawMode.DRAW_POINT);
        }

        private void tsb_Draw_Line_Click(object sender, EventArgs e)
        {
            SetDrawMode(EmDrawMode.DRAW_LINE);
        }

        private void tsb_Draw_PlanLine_Click(object sender, EventArgs e)
        {
            SetDrawMode(EmDrawMode.DRAW_PLANLINE);
        }

        private void tsb_SnapDrawLine_Click(object sender, EventArgs e)
        {
            SetDrawMode(EmDrawMode.DRAW_SNAPLINE);
        }

        private void tsb_draw_comment_Click(object sender, EventArgs e)
        {
            SetDrawMode(EmDrawMode.DRAW_COMMENT);
        }

        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            SetDrawMode(EmDrawMode.DRAW_DELETE);
        }

        /// <summary>
        /// Half line: two survey points are picked and the line through them is extended by the
        /// distance typed into the box on the chart (DrawHalfLineOnPointLayer).
        /// </summary>
        private void toolStripMenuItem_DrawPointByHalfLine_Click(object sender, EventArgs e)
        {
            // Both modes are cleared so UpdateMenuStatus checks no other tool. Mouse events then
            // reach halfLineLayer through the constructor's lambdas, which test halfLineMode.
            WorkModeManager.DrawMode = EmDrawMode.DRAW_NULL;
            WorkModeManager.ToolMode = EmToolMode.NONE;
            // A point the last session picked, the tool left before its second pick, is freed.
            foreach (GeoPoint p in halfLineLayer.SelectedPoints)
                p.IsChosen = false;
            halfLineLayer.SelectedPoints.Clear();
            // Set before UpdateMenuStatus, which reads halfLineMode to check the menu item and to
            // make distanceTextBox visible.
            halfLineMode = true;
            UpdateMenuStatus();
            distanceTextBox.BringToFront();
            dxfControl2D.Invalidate();
        }

        private void tsb_Chose_Click(object sender, EventArgs e)
        {
            SetTool(EmToolMode.SELECT);
        }

        private void tsb_Distance_Click(object sender, EventArgs e)
        {
            SetTool(EmToolMode.SURVEY_DISTANCE);
        }

        private void SelCoor＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(EmToolMode.QUREY_POINT);
        }

        /// <summary>
        /// Same mode as tsb_Distance_Click; UpdateMenuStatus checks the button and this menu item
        /// together.
        /// </summary>
        private void SelPointToPoint＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(EmToolMode.SURVEY_DISTANCE);
        }

        private void SelLineLen＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(EmToolMode.QUREY_LINE);
        }

        private void SelArea＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(EmToolMode.QUREY_AREA);
        }

        private void tsb_Last_Step_Click(object sender, EventArgs e)
        {
            // Undo can change what DrawHistory.HasLast and HasNext report, which UpdateMenuStatus
            // uses to enable these two buttons.
            DrawHistory.LastStep();
            UpdateMenuStatus();
            dxfControl2D.Invalidate();
        }

        private void tsb_Next_Step_Click(object sender, EventArgs e)
        {
            DrawHistory.NextStep();
            UpdateMenuStatus();
            dxfControl2D.Invalidate();
        }

        /// <summary>
        /// Plans lines over the chosen boundary; without one, the plan-line tool waits for the
        /// boundary to be picked.
        /// </summary>
        private void autoPlannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first chosen closed line in LineLib order is used; with several chosen, the
            // others are ignored.
            Line boundary = ShapeDataManager.Instance.LineLib.FirstOrDefault(l => l.IsChosen && l.Type == LineType.ClosedLine);
            if (boundary != null)
            {
                // SelectCloseLine must be set before CreatePlaneLine, which returns at once
                // without it.
                BaseDrawLayer.Instance.PlanLineDrawLayer.SelectCloseLine = boundary;
                CreatePlaneLine();
                return;
            }
            // UpdateMenuStatus enables the drawing tools only in draw mode, so the mode is
            // switched with the draw-mode button's handler before the plan-line tool is chosen.
            if (WorkModeManager.WorkMode != EmWorkMode.Mode_Draw)
            {
                tsb_Draw_Mode_Click(null, null);
            }
            SetDrawMode(EmDrawMode.DRAW_PLANLINE);
        }

        #endregion

        #region navigation

        private void toolStripMenuItemPointNav_Click(object sender, EventArgs e)
        {
            // A second press on the active navigation turns it off (NONE); pressing while line
            // navigation is active switches to point navigation.
            bool on = WorkModeManager.NavMode != EmNavMode.Point;
            if (on)
            {
                // Turning on shows this navigation panel and hides the other; turning off leaves
                // both panel flags unchanged.
                SystemConfig.Config.WindowsConfig.TableLayoutPanelLineNavWindowVisible = false;
                SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible = true;
            }
            WorkModeManager.NavMode = on ? EmNavMode.Point : EmNavMode.NONE;
            // Applied now instead of waiting for FormMain_Idle to notice the changed flags.
            LayoutControls();
            UpdateMenuStatus();
            dxfControl2D.Invalidate();
        }

        private void toolStripMenuItemLineNav_Click(object sender, EventArgs e)
        {
            // Mirror of point navigation with the two panels swapped.
            bool on = WorkModeManager.NavMode != EmNavMode.Line;
            if (on)
            {
                SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible = false;
                SystemConfig.Config.WindowsConfig.TableLayoutPanelLineNavWindowVisible = true;
            }
            WorkModeManager.NavMode = on ? EmNavMode.Line : EmNavMode.NONE;
            LayoutControls();
            UpdateMenuStatus();
            dxfControl2D.Invalidate();
        }

        /// <summary>
        /// 选择下一条测线
        /// </summary>
        private void tsb_down_Click(object sender, EventArgs e)
        {
            var lines = ShapeDataManager.Instance.LineLib;
            // Only the first chosen trace line counts. If none is chosen, no line changes, but the
            // tool mode below is still set.
            int index = lines.FindIndex(l => l.IsChosen && l.Type == LineType.LineTrace);
            if (index >= 0)
            {
                lines[index].IsChosen = false;
                lines[index].IsCurr = false;
                // Selection moves only to the next list entry, and only if it is a trace line;
                // otherwise no line stays chosen. With [trace A chosen, trace B, closed C], one
                // press chooses B and the next leaves nothing chosen.
                if (index + 1 < lines.Count && lines[index + 1].Type == LineType.LineTrace)
                {
                    lines[index + 1].IsChosen = true;
                    lines[index + 1].IsCurr = true;
                }
            }
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;
            UpdateMenuStatus();
        }

        #endregion

        #region devices and other windows

        /// <summary>
        /// Connects the devices of the project, or disconnects them when connected.
        /// </summary>
        private void tsb_connect_Click(object sender, EventArgs e)
        {
            // Connecting or disconnecting is refused while a record is running.
            if (ProjectManager.MeasureUnit != null && ProjectManager.MeasureUnit.Recording)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strIsMeasuringPleaseStop);
                return;
            }
            // Connect returns without change when no project or measure unit is loaded, leaving
            // connected as it was.
            Connect(!connected);
        }

        private void tsb_Depth_Sample_Click(object sender, EventArgs e)
        {
            WaterDepSampling_toolStripMenuItem_Click(sender, e);
        }

        private void tsb_Data_Export_Click(object sender, EventArgs e)
        {
            DataExport＿toolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The unmanned boat of the device tree; without one, the system settings where it is added.
        /// </summary>
        private void USVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first sensor of the tree that implements IUnmanned is used; further boats are
            // not offered.
            IUnmanned boat = ProjectManager.HydroNavProject.DeviceTree.Sensors.OfType<IUnmanned>().FirstOrDefault();
            if (boat == null)
            {
                SysSet＿toolStripMenuItem_Click(sender, e);
                return;
            }
            // The boat dialog opens at this window's location and is disposed when it closes.
            using (FormUnmannedBoatSetting form = new FormUnmannedBoatSetting(Location, boat))
            {
                form.ShowDialog(this);
            }
        }

        #endregion

        #region language, unit, side panels

        private void ChineseVersionClick(object sender, EventArgs e)
        {
            SetLanguage("zh-CN");
        }

        private void EnglishVersionClick(object sender, EventArgs e)
        {
            SetLanguage("en-US");
        }

        private void RuVersionClick(object sender, EventArgs e)
        {
            SetLanguage("ru-RU");
        }

        /// <summary>
        /// The language is kept in the settings; windows opened from now on and the next start
        /// use it.
        /// </summary>
        private void SetLanguage(string lang)
        {
            // Saved before applying, so the choice is stored even if loading the property-grid
            // resources below fails.
            SystemConfig.Config.Lang = lang;
            SystemConfig.SaveConfig();
            // Only this thread's UI culture changes; controls already created keep their text.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            CRSProperty.LoadResource(lang);
            // Contains matches the culture prefix, so "zh-CN" checks Chinese. Any code with
            // neither "zh" nor "ru" checks English, the same rule FormMain_Load uses.
            ToolStripMenuItem_Ch.Checked = lang.Contains("zh");
            ToolStripMenuItem_Ru.Checked = lang.Contains("ru");
            ToolStripMenuItem_En.Checked = !ToolStripMenuItem_Ch.Checked && !ToolStripMenuItem_Ru.Checked;
        }

        /// <summary>
        /// Switches lengths between metres and feet.
        /// </summary>
        private void MetreUnitClick(object sender, EventArgs e)
        {
            SystemConfig.Config.UnitFeet = !SystemConfig.Config.UnitFeet;
            toolStripMenuItem_unit.Checked = SystemConfig.Config.UnitFeet;
            // The setting is saved at once, and the status bar and chart are redrawn so the
            // lengths shown follow the new unit.
            SystemConfig.SaveConfig();
            UpdateStatus();
            dxfControl2D.Invalidate();
        }

        private void label_leftOH_MouseClick(object sender, MouseEventArgs e)
        {
            // The left panel is hidden here and again by LayoutControls, which sets
            // panelLeft.Visible from leftCollapsed; the arrow points the way the panel will move
            // on the next click.
            leftCollapsed = !leftCollapsed;
            panelLeft.Visible = !leftCollapsed;
            label_leftOH.Text = leftCollapsed ? ">" : "<";
            LayoutControls();
        }

        private void label_rightOH_MouseClick(object sender, MouseEventArgs e)
        {
            rightCollapsed = !rightCollapsed;
            // The right panel's visibility is set only in LayoutControls, which also hides it when
            // the raw-depth window flag is off; "<" marks a collapsed right side.
            label_rightOH.Text = rightCollapsed ? "<" : ">";
            LayoutControls();
        }

        /// <summary>
        /// The system renderer draws a light line under the tool bar; it is painted over in the
        /// bar's colour.
        /// </summary>
        private void toolStripMenu_Paint(object sender, PaintEventArgs e)
        {
            // A 2-pixel pen on the bottom row (Height - 1) covers the renderer's line across the
            // full width.
            using (Pen pen = new Pen(toolStripMenu.BackColor, 2))
            {
                e.Graphics.DrawLine(pen, 0, toolStripMenu.Height - 1, toolStripMenu.Width, toolStripMenu.Height - 1);
            }
        }

        private void menuStrip1_MouseLeave(object sender, EventArgs e)
        {
            // Clears the tool description once the mouse leaves the menu strip.
            labelFunctionDesc.ResetText();
        }

        #endregion

        #region tool descriptions

        /// <summary>
        /// The system panel shows what the tool under the mouse does (its tool tip text).
        /// </summary>
        private void ShowToolDescription(object sender)
        {
            // sender must be a ToolStripItem, and any other type makes the cast throw. An item
            // without ToolTipText leaves the panel empty.
            labelFunctionDesc.Text = ((ToolStripItem)sender).ToolTipText;
        }

        /// <summary>
        /// Each handler below passes its own item, so the panel shows that item's tool tip; a new
        /// button needs its own forwarder like these.
        /// </summary>
        private void proj_new_toolStripButton_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void proj_open_toolStripButton_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void proj_save_toolStripButton_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_connect_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_System_Set_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Import_Map_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Depth_Sample_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Data_Export_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_PrintWave_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_EndPrint_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Show_Mode_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Messure_Mode_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Draw_Mode_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_View_All_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Enlarge_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Narrow_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Move_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Chose_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Distance_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Draw_Point_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Draw_Line_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_SnapDrawLine_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_draw_comment_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Draw_PlanLine_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Delete_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Last_Step_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Next_Step_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Start_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Pause_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Stop_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Change_Line_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_up_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_down_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Point_Nav_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }
        private void tsb_Line_Nav_MouseEnter(object sender, EventArgs e) { ShowToolDescription(sender); }

        #endregion
    }
}
