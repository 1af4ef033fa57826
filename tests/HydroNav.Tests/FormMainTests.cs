/*
 * Drives the main window through its private event handlers, found by name with reflection, and
 * checks what each command leaves in the static managers (WorkModeManager, ShapeDataManager,
 * ProjectManager, SystemConfig) and in the form's private controls. MainWindow makes a current
 * project with one boat holding GPS and sounder groups, shows a fresh FormMain and starts a timer
 * that closes modal windows; Do, Get and Click then act on that form. Because the managers are
 * static and shared by every window, tests put back the flags, modes and settings they change, and
 * disposing a window stops any recording first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>
    /// The main window's commands, each through the handler its menu or button is wired to.
    /// Dialogs a command opens are closed by a timer, so nothing waits for a user.
    /// </summary>
    public class FormMainTests
    {
        private sealed class MainWindow : IDisposable
        {
            public readonly FormMain.FormMain Form;
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread only while messages are being pumped,
            /// as inside a modal dialog's loop or a DoEvents call, so it can close dialogs a
            /// handler is blocked on.
            /// </summary>
            public readonly Timer Closer = new Timer { Interval = 300 };

            public MainWindow()
            {
                // A navigation mode left by another test is reset before the form is built.
                WorkModeManager.NavMode = EmNavMode.NONE;
                var project = HydroNavProject.CreatePro("FormMainTest");
                // A boat with its GPS and sounder groups, as the system settings make it.
                Node boat = Node.CreateNode<Node>(NodeType.Boat, "Boat 1", project.DeviceTree.Root);
                Node.CreateNode<Node>(NodeType.GPS, "GPS", boat);
                Node.CreateNode<Node>(NodeType.Sounder, "Sounder", boat);
                ProjectManager.SetCurrentProject(project);
                Form = new FormMain.FormMain();
                Form.Show();
                Application.DoEvents();
                // Any window a command opens modally is closed again; a line to record takes the proposed name.
                Closer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because closing a form removes it
                    // from Application.OpenForms during the enumeration; the main form and
                    // non-modal windows stay open.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Modal).ToList())
                        if (f is FormMain.FormMesrStrt) ((Button)f.Controls["button_OK"]).PerformClick(); else f.Close();
                };
                Closer.Start();
            }

            /// <summary>
            /// Handlers are private instance methods looked up by exact name; a misspelt name gives
            /// a null MethodInfo and the call throws. sender defaults to null and args to
            /// EventArgs.Empty, and an exception inside the handler reaches the test wrapped in a
            /// TargetInvocationException. DoEvents afterwards lets messages the handler posted run
            /// before the test checks results.
            /// </summary>
            public void Do(string handler, EventArgs args = null, object sender = null)
            {
                MethodInfo m = typeof(FormMain.FormMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
                m.Invoke(Form, new object[] { sender, args ?? EventArgs.Empty });
                Application.DoEvents();
            }

            /// <summary>
            /// Reads a private field of the form by name; the cast throws if the field holds
            /// another type.
            /// </summary>
            public T Get<T>(string field)
            {
                return (T)typeof(FormMain.FormMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            }

            /// <summary>
            /// Simulates a click on the chart in client pixels by invoking Control's protected
            /// OnMouseDown and OnMouseUp, which still dispatches to the chart's overrides. Both
            /// calls share one event with a single click and no wheel delta.
            /// </summary>
            public void Click(int x, int y, MouseButtons button = MouseButtons.Left)
            {
                Control chart = Get<Control>("dxfControl2D");
                MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                var e = new MouseEventArgs(button, 1, x, y, 0);
                down.Invoke(chart, new object[] { e });
                up.Invoke(chart, new object[] { e });
            }

            /// <summary>
            /// The timer goes first so it can't tick into a half-closed window; a recording left
            /// running is stopped so the next window starts idle, and Constant.Closing is cleared
            /// after the close so a later window doesn't start with it set.
            /// </summary>
            public void Dispose()
            {
                Closer.Dispose();
                if (ProjectManager.MeasureUnit.Recording)
                    ProjectManager.MeasureUnit.StopRecord();
                Form.Close();
                Form.Dispose();
                Constant.Closing = false;
            }
        }

        /// <summary>
        /// Each language handler runs in one window and its texts are checked in a second, new
        /// window; the finally block switches back to English whatever failed, so other tests don't
        /// inherit the language.
        /// </summary>
        [Fact]
        public void LanguageMenuSwitchesTheProgramsTextsAfterARestart()
        {
            try
            {
                // Each entry holds the handler, the expected project menu caption and the expected
                // KeyErrorTip resource text.
                foreach (var lang in new[] { new[] { "ChineseVersionClick", "项目(&P)", "软件未注册，无法开始记录。" },
                    new[] { "RuVersionClick", "&Проект", "Программа не зарегистрирована, запись невозможна." } })
                {
                    using (var w = new MainWindow()) w.Do(lang[0]);
                    using (var w = new MainWindow())
                    {
                        Assert.Equal(lang[1], w.Get<ToolStripMenuItem>("toolStripMenuItem_Pro").Text);
                        Assert.Equal(lang[2], GARVIVEX.HydroNav.Common.Properties.Resources.KeyErrorTip);
                    }
                }
            }
            finally
            {
                using (var w = new MainWindow()) w.Do("EnglishVersionClick");
            }
        }

        [Fact]
        public void SaveWritesTheProjectFile()
        {
            using (var w = new MainWindow())
            {
                // The file is deleted first so the assertion shows the save wrote it, and
                // reloading it checks the project name stored inside.
                string nav = ProjectManager.HydroNavProject.NavFile;
                File.Delete(nav);
                w.Do("saveProject_toolStripButton_Click");
                Assert.True(File.Exists(nav));
                Assert.Equal("FormMainTest", HydroNavProject.LoadPro(nav).ProjectName);
            }
        }

        [Fact]
        public void RefusedOpenKeepsTheCurrentProject()
        {
            using (var w = new MainWindow())
            {
                // With the timer stopped, the boxes the open command shows are answered by
                // FormsTests.Messages, which the assertion expects to return exactly the one
                // message paired with each case.
                w.Closer.Stop();
                HydroNavProject current = ProjectManager.HydroNavProject;
                // beta is a real project file; outside is a fresh temporary folder with a random
                // name, so each case's folder is new.
                string beta = HydroNavProject.CreatePro("FormMainBeta").NavFile, outside = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                // An outside copy of an existing project (answered No), an unreadable file, a file whose project has another name.
                var refusals = new[] { ("FormMainBeta", Resources.MsgConflictProject), ("Bad", Resources.MsgNotOpenPro), ("Gamma", Resources.Tip_strCurrentFile) };
                foreach (var (name, message) in refusals)
                {
                    // Each case gets its own subfolder and a .nav file named after it, so the
                    // Gamma copy carries FormMainBeta's project under another file name.
                    string nav = Path.Combine(Directory.CreateDirectory(Path.Combine(outside, name)).FullName, name + ".nav");
                    if (name == "Bad") File.WriteAllText(nav, "not a project"); else File.Copy(beta, nav);
                    // FileAnswer holds the path the open command is given in place of a user's
                    // choice.
                    FormsTests.FileAnswer = nav;
                    Assert.Equal(new[] { message }, FormsTests.Messages(() => w.Do("openProject＿toolStripMenuItem_Click"), DialogResult.No));
                    // Assert.Same checks reference identity: the current project object itself is
                    // untouched, not just one with the same name.
                    Assert.Same(current, ProjectManager.HydroNavProject);
                }
            }
        }

        [Fact]
        public void WorkModesSwitchTheChartAndTheTools()
        {
            using (var w = new MainWindow())
            {
                // Draw mode enables the line tool and disables its own button while it is active.
                w.Do("tsb_Draw_Mode_Click");
                Assert.Equal(EmWorkMode.Mode_Draw, WorkModeManager.WorkMode);
                Assert.True(w.Get<ToolStripButton>("tsb_Draw_Line").Enabled);
                Assert.False(w.Get<ToolStripButton>("tsb_Draw_Mode").Enabled);

                // Measure mode sets the measure unit running and turns the drawing tools off
                // again.
                w.Do("tsb_Messure_Mode_Click");
                Assert.Equal(EmWorkMode.Mode_Messure, WorkModeManager.WorkMode);
                Assert.True(ProjectManager.MeasureUnit.Running);
                Assert.False(w.Get<ToolStripButton>("tsb_Draw_Line").Enabled);
            }
        }

        [Fact]
        public void ViewCommandsZoomPanAndHideTheGrid()
        {
            using (var w = new MainWindow())
            {
                var chart = (IDXFControl2D)w.Get<Control>("dxfControl2D");
                // View All gives a known starting view; the model point under pixel (0, 0) is
                // compared before and after Enlarge, so any zoom moves it.
                w.Do("tsb_View_All_Click");
                var before = chart.DxfLayer.GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(0, 0));
                w.Do("tsb_Enlarge_Click");
                Assert.NotEqual(before.X, chart.DxfLayer.GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(0, 0)).X);
                w.Do("tsb_Move_Click");
                Assert.Equal(EmToolMode.MOVE, WorkModeManager.ToolMode);
                // The grid menu item drives the static BaseLayer's visibility directly; it is
                // checked again so later tests see the grid.
                w.Get<ToolStripMenuItem>("toolStripMenuItem_Grid").Checked = false;
                Assert.False(BaseLayer.Visible);
                w.Get<ToolStripMenuItem>("toolStripMenuItem_Grid").Checked = true;
            }
        }

        [Fact]
        public void DrawnLineCanBeUndoneAndRedone()
        {
            using (var w = new MainWindow())
            {
                w.Do("tsb_Draw_Mode_Click");
                w.Do("tsb_Draw_Line_Click");
                // The count is taken before drawing, so the checks are relative to lines other
                // tests left in the shared library.
                int count = ShapeDataManager.Instance.LineLib.Count;
                // Two left clicks place the vertices and a right click on the last one ends the
                // line, adding exactly one line.
                w.Click(100, 100);
                w.Click(200, 150);
                w.Click(200, 150, MouseButtons.Right);
                Assert.Equal(count + 1, ShapeDataManager.Instance.LineLib.Count);

                // Undo removes the drawn line and redo puts it back, each moving the count by one.
                w.Do("tsb_Last_Step_Click");
                Assert.Equal(count, ShapeDataManager.Instance.LineLib.Count);
                w.Do("tsb_Next_Step_Click");
                Assert.Equal(count + 1, ShapeDataManager.Instance.LineLib.Count);
            }
        }

        [Fact]
        public void SnappedLineMenuEndsAndClosesTheLine()
        {
            using (var w = new MainWindow())
            {
                w.Do("tsb_Draw_Mode_Click");
                w.Do("tsb_SnapDrawLine_Click");
                int count = ShapeDataManager.Instance.LineLib.Count;
                // Three snapped vertices, then the context menu's Close command finishes them as a
                // closed line.
                w.Click(100, 100);
                w.Click(200, 100);
                w.Click(200, 200);
                w.Do("Close_ToolStripMenuItem_Click");
                Assert.Equal(LineType.ClosedLine, ShapeDataManager.Instance.LineLib.Last().Type);

                // A second line of two vertices is finished by End, which also leaves no draw
                // mode; the library has then gained both lines.
                w.Click(300, 300);
                w.Click(350, 300);
                w.Do("End_ToolStripMenuItem_Click");
                Assert.Equal(count + 2, ShapeDataManager.Instance.LineLib.Count);
                Assert.Equal(EmDrawMode.DRAW_NULL, WorkModeManager.DrawMode);
            }
        }

        [Fact]
        public void HalfLineExtendsThroughTwoPickedPointsAndFreesALeftPick()
        {
            using (var w = new MainWindow())
            {
                var chart = w.Get<GARVIVEX.HydroNav.Control.DXFControl2D>("dxfControl2D");
                var points = ShapeDataManager.Instance.PointLib;
                // The point library is emptied and two points are put at the model positions under
                // pixels (100, 100) and (200, 100), so clicks at those pixels pick them.
                points.Clear();
                foreach (var (id, x, y) in new[] { ("S1", 100, 100), ("S2", 200, 100) })
                {
                    WW.Math.Point2D m = chart.DxfLayer.GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(x, y));
                    points.Add(new GeoPoint(id, m.X, m.Y, 0, true, Color.Red, 1, true));
                }
                w.Get<TextBox>("distanceTextBox").Text = "50";
                // The first half-line run stops after one pick when the point tool is chosen; the
                // assertions then expect the second run to make exactly one line and leave neither
                // point chosen.
                w.Do("toolStripMenuItem_DrawPointByHalfLine_Click");
                w.Click(100, 100);
                w.Do("tsb_Draw_Point_Click");
                w.Do("toolStripMenuItem_DrawPointByHalfLine_Click");
                int count = ShapeDataManager.Instance.LineLib.Count;
                w.Click(100, 100);
                w.Click(200, 100);
                Assert.Equal(count + 1, ShapeDataManager.Instance.LineLib.Count);
                Line line = ShapeDataManager.Instance.LineLib.Last();
                // The end lies 50 units past S2 along S1 to S2: if S2 were 100 units east of S1,
                // run and length would both be 100 and its X would be S2.X + 50.
                double run = points[1].X - points[0].X, rise = points[1].Y - points[0].Y, length = Math.Sqrt(run * run + rise * rise);
                Assert.Equal(points[1].X + run * 50 / length, line.PointList[1].X, 6);
                Assert.False(points[0].IsChosen || points[1].IsChosen);
            }
        }

        [Fact]
        public void QueriesShowTheirResultInTheStatusBar()
        {
            using (var w = new MainWindow())
            {
                w.Do("SelArea＿toolStripMenuItem_Click");
                Assert.Equal(EmToolMode.QUREY_AREA, WorkModeManager.ToolMode);
                // Area is a static value the status update reads; 12.5 is expected to show with
                // three decimals as 12.500.
                QureyAreaLayer.Area = 12.5;
                w.Form.UpdateStatus();
                Assert.StartsWith("12.500", w.Get<ToolStripStatusLabel>("toolStripStatusLabelQurey").Text);

                w.Do("SelPointToPoint＿toolStripMenuItem_Click");
                Assert.Equal(EmToolMode.SURVEY_DISTANCE, WorkModeManager.ToolMode);
            }
        }

        [Fact]
        public void NavigationModesAndNextLine()
        {
            using (var w = new MainWindow())
            {
                // The point navigation item toggles: the first click enters point mode and marks
                // its panel visible in the settings, the second returns to no mode.
                w.Do("toolStripMenuItemPointNav_Click");
                Assert.Equal(EmNavMode.Point, WorkModeManager.NavMode);
                Assert.True(SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible);
                w.Do("toolStripMenuItemPointNav_Click");
                Assert.Equal(EmNavMode.NONE, WorkModeManager.NavMode);

                var lines = ShapeDataManager.Instance.LineLib;
                lines.Clear();
                // Two trace lines with the first chosen; the down button moves the choice to the
                // next one.
                lines.Add(new Line { Type = LineType.LineTrace, IsChosen = true });
                lines.Add(new Line { Type = LineType.LineTrace });
                w.Do("tsb_down_Click");
                Assert.True(lines[1].IsChosen && !lines[0].IsChosen);
            }
        }

        [Fact]
        public void RecordingIsRefusedWithoutLicenceAndRunsBehindTheCheck()
        {
            using (var w = new MainWindow())
            {
                w.Do("tsb_Draw_Mode_Click");
                // getSateFlag is set directly on the form; with the registry invalid and
                // isRegisterFlag set, starting is refused.
                typeof(FormMain.FormMain).GetField("getSateFlag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w.Form, true);
                FormMain.SoftwareRegister.IsRegistryValid = false;
                Constant.isRegisterFlag = true;
                w.Do("tsb_Start_Click");
                Assert.False(ProjectManager.MeasureUnit.Recording);

                // An exempt link (FormDepthSounder clears the flag for it) records.
                Constant.isRegisterFlag = false;
                w.Do("tsb_Start_Click");
                Assert.True(ProjectManager.MeasureUnit.Recording);
                // Pausing re-enables Start; stopping ends the recording, and isRegisterFlag is set
                // back for later tests.
                w.Do("tsb_Pause_Click");
                Assert.True(w.Get<ToolStripButton>("tsb_Start").Enabled);
                w.Do("tsb_Stop_Click");
                Assert.False(ProjectManager.MeasureUnit.Recording);
                Constant.isRegisterFlag = true;
            }
        }

        [Fact]
        public void SystemMenuShowsTheSettingsWindowKeptByTheConnect()
        {
            using (var w = new MainWindow())
            {
                // The form keeps the settings window in formSystemSetting, and the menu command is
                // expected to show it.
                w.Do("SysSet＿toolStripMenuItem_Click");
                Assert.True(w.Get<Form>("formSystemSetting").Visible);
            }
        }

        [Fact]
        public void QuickSetUpReconnectsTheDevicesSetToConnect()
        {
            using (var w = new MainWindow())
            {
                // Port 0 lets the system choose a free loopback port, read back from LocalEndpoint
                // for the GNSS link.
                var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                listener.Start();
                // The sensor goes under Root[0][0] of the measure unit's tree, set to connect over
                // the network to the listener.
                var gps = Node.CreateNode<GNSSNode>(NodeType.Sensor, "GPS1", (Node)ProjectManager.MeasureUnit.Root[0][0]);
                gps.CommunicateOption = new GARVIVEX.HydroNav.Communication.CommOption { CommunicationType = GARVIVEX.HydroNav.Communication.CommType.Net, NetIP = "127.0.0.1", RemotePort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port };
                gps.IsCommunicate = true;
                w.Do("toolStripMenuItemDepthSounderNav_Click");
                // Waits up to 40 × 50 ms = 2 s for the reconnect to reach the listener; the sensor
                // and listener are stopped afterwards.
                for (int i = 0; i < 40 && !listener.Pending(); i++) System.Threading.Thread.Sleep(50);
                Assert.True(listener.Pending() && gps.IsCommunicate);
                gps.StopSensor();
                listener.Stop();
            }
        }

        [Fact]
        public void RecordedLinesStepWithPreviousAndNextTraceLine()
        {
            using (var w = new MainWindow())
            {
                var sounder = Node.CreateNode<SounderNode>(NodeType.Sensor, "Sounder1", (Node)ProjectManager.MeasureUnit.Root[0][1]);
                var lines = ShapeDataManager.Instance.LineLib;
                lines.Clear();
                RecordDataManager.Instance.RecordLib.Clear();
                Constant.isRegisterFlag = false; // recording behind the licence check: only this call clears the flag
                for (int i = 0; i < 2; i++)
                {
                    // Each pass sets getSateFlag and records one sounder datum between Start and
                    // Stop, leaving one trace line with one record.
                    typeof(FormMain.FormMain).GetField("getSateFlag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w.Form, true);
                    w.Do("tsb_Start_Click");
                    SounderMapper.HandleSounderData(sounder, false); // a depth of the line
                    w.Do("tsb_Stop_Click");
                }
                Constant.isRegisterFlag = true;
                Assert.True(lines.Select(l => l.Type).SequenceEqual(new[] { LineType.LineTrace, LineType.LineTrace }));
                Assert.Equal(2, RecordDataManager.Instance.RecordLib.Values.Count(r => r.Count == 1));
                w.Do("tsb_up_Click");
                Assert.True(lines[0].IsChosen && !lines[1].IsChosen);
                w.Do("tsb_down_Click");
                Assert.True(lines[1].IsChosen && !lines[0].IsChosen);
            }
        }

        [Fact]
        public void PanelsUnitAndToolDescriptions()
        {
            using (var w = new MainWindow())
            {
                w.Do("label_leftOH_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.False(w.Get<Panel>("panelLeft").Visible);

                // The unit toggle runs twice so the feet setting ends as it began.
                bool feet = SystemConfig.Config.UnitFeet;
                w.Do("MetreUnitClick");
                Assert.NotEqual(feet, SystemConfig.Config.UnitFeet);
                w.Do("MetreUnitClick");

                var start = w.Get<ToolStripButton>("tsb_Start");
                // MouseEnter gets the Start button as sender and its tooltip goes to the
                // description label; the non-empty check keeps the equality from passing on two
                // empty strings.
                w.Do("tsb_Start_MouseEnter", null, start);
                Assert.Equal(start.ToolTipText, w.Get<Label>("labelFunctionDesc").Text);
                Assert.False(string.IsNullOrEmpty(start.ToolTipText));
            }
        }

        [Fact]
        public void LineNavigationNamesTheSideSeenAlongTheLine()
        {
            using (var w = new MainWindow())
            {
                w.Do("tsb_Messure_Mode_Click");
                // The line runs from (0, 0) to (100, 0) and is made current and chosen so line
                // navigation follows it.
                var line = new Line { IsCurr = true, IsChosen = true };
                line.PointList.Add(new GeoPoint(0, 0));
                line.PointList.Add(new GeoPoint(100, 0));
                ShapeDataManager.Instance.LineLib.Clear();
                ShapeDataManager.Instance.LineLib.Add(line);
                WorkModeManager.NavMode = EmNavMode.Line;
                // The boat is 20 m west of the northbound line: on its left.
                BoatDatum[] boats = ProjectManager.MeasureUnit.BoatDatums;
                // The boat sits at mid-length (50) and 20 units to the side (-20).
                boats[0].OriginX = 50;
                boats[0].OriginY = -20;
                var chart = w.Get<GARVIVEX.HydroNav.Control.DXFControl2D>("dxfControl2D");
                // The line layer is drawn once into an off-screen bitmap of the chart's size, then
                // RefreshNav runs directly with the first boat and the side label is read.
                using (var bmp = new Bitmap(chart.Width, chart.Height))
                using (var g = Graphics.FromImage(bmp))
                    chart.m_drawLine.Draw(g);
                typeof(FormMain.FormMain).GetMethod("RefreshNav", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Form, new object[] { boats[0] });
                Assert.Equal(GARVIVEX.HydroNav.Common.Properties.Resources.strLeft, w.Get<Label>("label1").Text);
                // NavMode is put back to NONE so later windows start without line navigation.
                WorkModeManager.NavMode = EmNavMode.NONE;
            }
        }
    }
}
