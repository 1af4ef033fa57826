/*
 * Drives the program's settings, library, export and device windows from xUnit by setting their
 * private controls through reflection and calling their event handlers by name, then checking the
 * project, the shared libraries or the files written. Setup builds a fresh current project, one
 * boat with a GPS and a sounder sensor, and must run before a window is opened, because each
 * window reads the current project through ProjectManager. Messages wraps any call that may show a
 * modal window: a 50 ms timer answers message boxes, fills file dialogs from FileAnswer and closes
 * the rest. Boat, Sounder, FileAnswer, SystemConfig and the library singletons are static and
 * shared, which is why the class sits in the "ProjectState" collection, whose members xUnit never
 * runs in parallel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>
    /// The settings, library and export windows of the program, each through its own handlers.
    /// A message box the code shows is read and closed by a timer, so no test waits for a user.
    /// </summary>
    [Collection("ProjectState")]
    public class FormsTests
    {
        /// <summary>
        /// Boat node of the latest Setup call; each Setup replaces it, so a test must read it after
        /// its own Setup.
        /// </summary>
        public static Node Boat;
        /// <summary>
        /// Sensor under Boat's "Sounder" group, built by Setup and used by the sounder link tests.
        /// </summary>
        public static SounderNode Sounder;

        /// <summary>A fresh project with one boat and a sounder, as the device tree makes them.</summary>
        public static HydroNavProject Setup()
        {
            // The configuration is loaded once per process and then kept, so a setting one test
            // changes stays for the next unless that test resets it, as the feet test does with
            // UnitFeet.
            if (SystemConfig.Config == null)
                SystemConfig.LoadConfig();
            // Eight hex digits of a new GUID make each project name distinct, so repeated calls in
            // one run never collide.
            var project = HydroNavProject.CreatePro("FormsTest" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // Tree built here: root, then "Boat 1" holding GPS (child 0) and the "Sounder" group
            // (child 1), which holds the sensor "Sounder1"; several tests index into this shape.
            Boat = Node.CreateNode<Node>(NodeType.Boat, "Boat 1", project.DeviceTree.Root);
            Node.CreateNode<Node>(NodeType.GPS, "GPS", Boat);
            Node sounders = Node.CreateNode<Node>(NodeType.Sounder, "Sounder", Boat);
            Sounder = Node.CreateNode<SounderNode>(NodeType.Sensor, "Sounder1", sounders);
            // The chart control is created only once and then reused, so its colour flag carries
            // over between projects unless a project sets it.
            if (ProjectManager.DXF == null)
                ProjectManager.DXF = new GARVIVEX.HydroNav.Control.DXFControl2D();
            // Made current only after the tree is complete, so windows and handlers that read the
            // current project see the boat and sensors.
            ProjectManager.SetCurrentProject(project);
            return project;
        }

        /// <summary>The file a file dialog shown during Messages answers with (null: cancel).</summary>
        public static string FileAnswer;

        /// <summary>
        /// Runs the action and returns the messages shown meanwhile; each box is answered with
        /// answer, a file dialog with FileAnswer, any other modal window is closed.
        /// </summary>
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK)
        {
            // Filled on the UI thread: a Windows Forms timer ticks from the message loop, so it
            // only runs while a modal loop or DoEvents pumps messages during the action.
            var seen = new List<string>();
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // The list is copied first because answering or closing a form changes OpenForms
                // while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (f is MessageBoxEx)
                    {
                        // The shown text is read from the box's label field under its name as it
                        // stands.
                        seen.Add(Field<Label>(f, "label_Meaage").Text);
                        // Setting DialogResult on a modal form ends its ShowDialog with that
                        // value, which is what the code under test receives.
                        f.DialogResult = answer;
                    }
                    else if (FileAnswer != null && f.AcceptButton is Button open)
                    {
                        // Mono's file dialog: the editable combo box takes the file name.
                        ComboBox name = All(f).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                        name.Text = FileAnswer;
                        // Cleared so each FileAnswer answers one dialog; a second file dialog in
                        // the same action is simply closed.
                        FileAnswer = null;
                        open.PerformClick();
                    }
                    else
                        f.Close();
                }
            };
            // Started before the action so a box shown at once is still answered; the finally
            // disposes it even when the action throws, so no later window is answered by this
            // timer.
            closer.Start();
            try { action(); }
            finally { closer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Walks the control tree depth first, each control before its children: a form holding
        /// panel P, which holds combo C, yields P then C.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grand in All(child))
                    yield return grand;
            }
        }

        /// <summary>
        /// Reads an instance field, public or not, by its exact name; an unknown name makes
        /// GetField return null and the call throw, and a field of another type fails the cast.
        /// </summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Calls a handler by name as an event would, with EventArgs.Empty when no args are given;
        /// an exception inside it arrives wrapped in TargetInvocationException, which the export
        /// tests catch.
        /// </summary>
        public static void Do(object form, string handler, object sender = null, EventArgs args = null)
        {
            MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(form, new object[] { sender, args ?? EventArgs.Empty });
            // Lets messages queued by the handler run before the caller asserts on their effects.
            Application.DoEvents();
        }

        /// <summary>
        /// Shown without a modal loop so the call returns; the DoEvents after it lets the load
        /// handlers fill the controls before the test sets them.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void MessageBoxShowsTheTextAndReturnsTheAnswer()
        {
            DialogResult answer = DialogResult.None;
            // Show blocks until the timer answers the box with Yes, so answer is set by the time
            // Messages returns.
            var seen = Messages(() => answer = MessageBoxEx.Show("Apply to the project?", "Warning", MessageBoxButtons.YesNo), DialogResult.Yes);
            Assert.Equal(new[] { "Apply to the project?" }, seen);
            Assert.Equal(DialogResult.Yes, answer);
        }

        [Fact]
        public void MesrStrtNamesTheLineToRecord()
        {
            Setup();
            var form = Open(new FormMain.FormMesrStrt());
            // Prefix "L" and number "7" are joined into the trace name "L7" checked below.
            Field<TextBox>(form, "tracePre_textBox").Text = "L";
            Field<TextBox>(form, "traceNum_textBox").Text = "7";
            // Per the assertion below, entry 2 of this combo stands for automatic switching after
            // 2000.
            Field<ComboBox>(form, "comboBoxAutoChange").SelectedIndex = 2;
            Do(form, "button_OK_Click");
            Assert.Equal("L7", ProjectManager.MeasureUnit.TraceID);
            Assert.Equal(2000, ProjectManager.MeasureUnit.AutoSwitchNum);
        }

        [Fact]
        public void DirCorlStoresAFixedHeadingAndRefusesBadAngles()
        {
            Setup();
            var form = Open(new FormMain.FormDirCorl());
            // Manual mode is chosen before OK, so the typed angle is the one stored.
            Field<RadioButton>(form, "radioButton_manual").Checked = true;
            Field<TextBox>(form, "textBox_manual").Text = "12°30'00";
            Do(form, "FormDirCorl_OK_button_Click");
            SensorTree tree = ProjectManager.HydroNavProject.DeviceTree;
            Assert.Equal(HeadCtrlMode.Manual, tree.HeadCtrlMode);
            // Worked value: 12°30'00 is 12 + 30/60 = 12.5 degrees; ConstAngel holds radians, so it
            // is turned back into degrees before comparing.
            Assert.Equal(12.5, tree.ConstAngel * 180 / Math.PI, 6);

            form = Open(new FormMain.FormDirCorl());
            Field<RadioButton>(form, "radioButton_manual").Checked = true;
            Field<TextBox>(form, "textBox_manual").Text = "abc";
            // "abc" can't be read as an angle, so OK must show at least one message; the window is
            // then closed here.
            Assert.NotEmpty(Messages(() => Do(form, "FormDirCorl_OK_button_Click")));
            form.Close();

            // Both modes are applied in turn with fresh windows; the last one, the compass, is the
            // mode left on the tree.
            foreach (string mode in new[] { "radioButton_doubleAntenna", "radioButton_compass" })
            {
                form = Open(new FormMain.FormDirCorl());
                Field<RadioButton>(form, mode).Checked = true;
                Do(form, "FormDirCorl_OK_button_Click");
            }
            Assert.Equal(HeadCtrlMode.Compass, tree.HeadCtrlMode);
        }

        [Fact]
        public void ArcInputBuildsDegreesMinutesSecondsAndKeepsLatitudeInRange()
        {
            var box = new TextBox();
            var arc = new FormMain.ArcInputConverter();
            // Each typed key goes through the converter first; a key it does not handle is
            // appended as the text box would, with the caret moved to the end, and the expected
            // text shows the two spaces turned into the ° and ' marks.
            foreach (char c in "30 12 5.5")
            {
                var e = new KeyPressEventArgs(c);
                arc.LatitudeKeyPress(box, e);
                if (!e.Handled) { box.Text += c; box.SelectionStart = box.Text.Length; }
            }
            Assert.Equal("30°12'5.5", box.Text);
            // With "9" already typed, a '5' would make 95, beyond the 90-degree latitude limit, so
            // the key must be handled (refused) and the text stay "9".
            box.Text = "9"; box.SelectionStart = 1;
            var refused = new KeyPressEventArgs('5');
            arc.LatitudeKeyPress(box, refused);
            Assert.True(refused.Handled);
            Assert.Equal("9", box.Text);
        }

        [Fact]
        public void SmallFormShowsAndHidesTheSmallWindows()
        {
            Setup();
            var form = Open(new FormMain.FormSmallForm());
            CheckBox compass = Field<CheckBox>(form, "checkBoxCompassWindow");
            // The box is flipped whatever its start state, and the window config flag must then
            // follow its new value.
            compass.Checked = !compass.Checked;
            Application.DoEvents();
            Assert.Equal(compass.Checked, SystemConfig.Config.WindowsConfig.TableLayoutPanelCompassVisible);
            form.Close();
        }

        [Fact]
        public void ColorConfigSetsTheChartBackgroundAndDepthRangeAndRefusesAnInvertedOne()
        {
            Setup();
            // Starting state: a fresh project from Setup has BackColorReserve set.
            Assert.True(ProjectManager.DXF.BackColorReserve);
            var form = Open(new FormMain.FormColorConfig());
            // Minimum 20 above maximum 10 is an inverted range, so saving must show exactly the
            // min/max tip.
            Field<ComboBox>(form, "cbMinDepth").Text = "20";
            Field<ComboBox>(form, "cbMaxDepth").Text = "10";
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.MinMaxDepthTip }, Messages(() => Do(form, "Setting_button_Click")));
            Field<ComboBox>(form, "cbMinDepth").Text = "2";
            Field<ComboBox>(form, "cbMaxDepth").Text = "50";
            // Per the assertion further down, this label click leaves BackColorReserve cleared
            // once the settings are saved.
            Do(form, "white_label_Click");
            // The messages of a valid save are answered but not checked.
            Messages(() => Do(form, "Setting_button_Click"));
            Assert.Equal(2, ProjectManager.HydroNavProject.ShapeConfig.MinDepth, 3);
            Assert.Equal(50, ProjectManager.HydroNavProject.ShapeConfig.MaxDepth, 3);
            // Black chosen: the chart turns black; each project made current brings its own colour.
            Assert.False(ProjectManager.DXF.BackColorReserve);
            // The project with the changed colour is kept so it can be made current again.
            HydroNavProject black = ProjectManager.HydroNavProject;
            // A new current project restores the flag, and making the earlier project current
            // again clears it, so the colour travels with the project.
            Setup();
            Assert.True(ProjectManager.DXF.BackColorReserve);
            ProjectManager.SetCurrentProject(black);
            Assert.False(ProjectManager.DXF.BackColorReserve);
            // Leaves a fresh default project current for whatever runs next.
            Setup();
        }
        [Fact]
        public void CoordinateAddsAndImportsPointsAndRefusesANameTwice()
        {
            Setup();
            // PointLib is a shared singleton; clearing it lets Single find only this test's
            // points.
            ShapeDataManager.Instance.PointLib.Clear();
            var form = Open(new FormMain.FormCoordinate());
            // In the plane mode the B and L boxes take X and Y, so 3400000 comes back as X.
            Field<RadioButton>(form, "radioButton_XYH").Checked = true;
            Field<TextBox>(form, "textBox_PointName").Text = "K1";
            Field<TextBox>(form, "textBox_B").Text = "3400000";
            Field<TextBox>(form, "textBox_L").Text = "500000";
            Field<TextBox>(form, "textBox_H").Text = "5";
            Field<TextBox>(form, "textBox_radius").Text = "1";
            // An empty list means the point was added without any message.
            Assert.Empty(Messages(() => Do(form, "add_button_Click")));
            GeoPoint p = ShapeDataManager.Instance.PointLib.Single(g => g.ID == "K1");
            Assert.Equal(3400000, p.X, 3);
            Field<TextBox>(form, "textBox_PointName").Text = "K1";
            // The same name "K1" again is refused, and so is an empty name.
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.MsgHasSamePointName }, Messages(() => Do(form, "add_button_Click")));
            Field<TextBox>(form, "textBox_PointName").Text = "";
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.MsgNoPointName }, Messages(() => Do(form, "add_button_Click")));
            string file = Path.Combine(Path.GetTempPath(), "hydronav-points-" + Guid.NewGuid().ToString("N") + ".csv");
            // A plane row carries name, X, Y, height, radius and a colour letter; a geodetic row
            // carries DMS latitude and longitude, each with a hemisphere letter; 30°00'00 N is π/6
            // rad, about 0.523598776, which B must hold.
            File.WriteAllLines(file, new[] { "K2,3400100,500100,6,1,G", "K3,30°00'00,N,120°00'00,E,4,2,B" });
            // Answers the open-file dialog that the load button shows.
            FileAnswer = file;
            Messages(() => Do(form, "load_button_Click"));
            Assert.Equal(Color.Green, ShapeDataManager.Instance.PointLib.Single(g => g.ID == "K2").Color);
            Assert.Equal(Math.PI / 6, ShapeDataManager.Instance.PointLib.Single(g => g.ID == "K3").B, 9);
            File.Delete(file);
            form.Close();
        }

        [Fact]
        public void CoordinateGridShowsStatusAndFormatAndKeepsTheNavigationTarget()
        {
            Setup();
            var points = ShapeDataManager.Instance.PointLib;
            points.Clear();
            points.Add(new GeoPoint("A", 3400000, 500000, 0, true, Color.Red, 1, true));
            points.Add(new GeoPoint("B", 3400100, 500100, 0, true, Color.Red, 1, true));
            // Navigating to a point changes the work mode, so the old mode is put back in the
            // finally.
            EmNavMode mode = WorkModeManager.NavMode;
            var form = Open(new FormMain.FormCoordinate());
            DataGridView grid = Field<DataGridView>(form, "dataGridView");
            try
            {
                // Hiding the selected row A sets its status cell to "×".
                grid.Rows[0].Selected = true;
                Do(form, "buttonHide_Click");
                Assert.Equal("×", grid.Rows[0].Cells["status"].Value);
                // A click on a Status cell, as the grid raises it, shows the point again.
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(grid.Columns["status"].Index, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                Assert.True(points[0].IsShown);
                Assert.Equal("√", grid.Rows[0].Cells["status"].Value);
                // Navigate to B: the geodetic view lists B, L, and the target outlives the window.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Do(form, "btPointNav_Click");
                // Switching to BLH refills the grid with geodetic values, so columns 1 and 2 then
                // hold B's DMS strings.
                Field<RadioButton>(form, "radioButton_BLH").Checked = true;
                Application.DoEvents();
                Assert.Equal(points[1].Bdms, grid.Rows[1].Cells[1].Value);
                Assert.Equal(points[1].Ldms, grid.Rows[1].Cells[2].Value);
                form.Close();
                Application.DoEvents();
                // After the window closes, B is still current and chosen and A is not.
                Assert.True(points[1].IsCurr && points[1].IsChosen && !points[0].IsCurr);
                // Opened again, the window selects B alone and keeps it the target.
                form = Open(new FormMain.FormCoordinate());
                // Reopened, the grid has exactly one selected row, index 1.
                Assert.Equal(new[] { 1 }, Field<DataGridView>(form, "dataGridView").SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                Assert.True(points[1].IsCurr && !points[0].IsCurr);
            }
            finally
            {
                // The finally closes the latest window, since form was reassigned on reopening.
                WorkModeManager.NavMode = mode;
                form.Close();
            }
        }

        [Fact]
        public void CoordinateStoresPointsTypedInFeetInMetres()
        {
            Setup();
            var points = ShapeDataManager.Instance.PointLib;
            points.Clear();
            // In feet mode the window takes input and shows values in feet while the library keeps
            // metres; PilingValue is left in metres.
            SystemConfig.Config.UnitFeet = true;
            SystemConfig.Config.PilingValue = "0.3";
            var form = Open(new FormMain.FormCoordinate());
            try
            {
                // The tolerance, kept in metres, is shown in feet and stays the same.
                Assert.Equal(0.3, double.Parse(SystemConfig.Config.PilingValue), 3);
                // Plane entry 3280.8399 ft by 6561.6798 ft is 1000 m by 2000 m (3280.8399 × 0.3048
                // ≈ 1000); the geodetic entry of 30° and 120° is not affected by the unit.
                foreach (var (plane, b, l) in new[] { (true, "3280.8399", "6561.6798"), (false, "30°00'00", "120°00'00") })
                {
                    Field<RadioButton>(form, plane ? "radioButton_XYH" : "radioButton_BLH").Checked = true;
                    Field<TextBox>(form, "textBox_B").Text = b;
                    Field<TextBox>(form, "textBox_L").Text = l;
                    Field<TextBox>(form, "textBox_H").Text = "0";
                    Field<TextBox>(form, "textBox_radius").Text = "1";
                    Assert.Empty(Messages(() => Do(form, "add_button_Click")));
                }
                // Expected values come from the same converter: the geodetic position of plane
                // point (1000, 2000), and the plane position of 30° and 120° as π/6 and 2π/3
                // radians.
                double lat = 0, lon = 0, h = 0, x = 0, y = 0, z = 0;
                CoordinatesConverter.ConvertToGeodetic(1000, 2000, 0, ref lat, ref lon, ref h);
                CoordinatesConverter.ConvertToProjectCoordinate(Math.PI / 6, Math.PI * 2 / 3, 0, ref x, ref y, ref z);
                Assert.Equal(1000, points[0].X, 4);
                Assert.Equal(2000, points[0].Y, 4);
                Assert.Equal(lat, points[0].B, 9);
                Assert.Equal(lon, points[0].L, 9);
                Assert.Equal(x, points[1].X, 4);
                Assert.Equal(y, points[1].Y, 4);
                // The grid shows both again in feet.
                var shown = Field<System.ComponentModel.BindingList<GeoPoint>>(form, "pointFtUnitList");
                Assert.Equal("3280.83990", shown[0].Xstr);
                Assert.Equal(x / 0.3048, shown[1].X, 3);
                // The first point's place typed again in feet is a repetition; its metres typed as
                // feet are a new place.
                Field<RadioButton>(form, "radioButton_XYH").Checked = true;
                // The first pair is point 0 typed again in feet and is refused with the current
                // name; the second, 1000 by 2000 read as feet, is 304.8 m by 609.6 m, a new place.
                foreach (var (b, l, refused) in new[] { ("3280.8399", "6561.6798", true), ("1000", "2000", false) })
                {
                    string name = Field<TextBox>(form, "textBox_PointName").Text;
                    Field<TextBox>(form, "textBox_B").Text = b;
                    Field<TextBox>(form, "textBox_L").Text = l;
                    Field<TextBox>(form, "textBox_H").Text = "0";
                    Assert.Equal(refused ? new[] { string.Format(GARVIVEX.HydroNav.Common.Properties.Resources.MsgCurrentPointIsRepetitive, name) } : new string[0],
                        Messages(() => Do(form, "add_button_Click")));
                }
                // Only the second entry was added, making three points, its X 1000 × 0.3048 =
                // 304.8 m.
                Assert.Equal(3, points.Count);
                Assert.Equal(304.8, points[2].X, 4);
            }
            finally
            {
                form.Close();
                // Feet mode is switched off even when an assertion fails, so later tests work in
                // metres.
                SystemConfig.Config.UnitFeet = false;
            }
        }

        [Fact]
        public void LineJoinsTwoLibraryPointsAndRefusesAShortPolyline()
        {
            Setup();
            ShapeDataManager.Instance.PointLib.Clear();
            ShapeDataManager.Instance.LineLib.Clear();
            ShapeDataManager.Instance.PointLib.Add(new GeoPoint("A", 3400000, 500000, 0, true, Color.Red, 1, true));
            ShapeDataManager.Instance.PointLib.Add(new GeoPoint("B", 3400100, 500100, 0, true, Color.Red, 1, true));
            var form = Open(new GARVIVEX.HydroNav.UI.FormLine());
            // Drawing from the library, two clicks in column 0 pick row 0 (A) and then row 1 (B)
            // as the line's points.
            Do(form, "buttonLibDraw_Click");
            Do(form, "dataGridViewCoor_CellClick", null, new DataGridViewCellEventArgs(0, 0));
            Do(form, "dataGridViewCoor_CellClick", null, new DataGridViewCellEventArgs(0, 1));
            // Entry 1 is the polyline type, refused with two points; entry 0, a straight line, is
            // then accepted.
            Field<ComboBox>(form, "comboBoxType").SelectedIndex = 1;
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.MsgPolylineLeast3 }, Messages(() => Do(form, "buttonConfirm_Click")));
            Field<ComboBox>(form, "comboBoxType").SelectedIndex = 0;
            Do(form, "buttonConfirm_Click");
            Line line = ShapeDataManager.Instance.LineLib.Single();
            Assert.Equal(LineType.Straight, line.Type);
            Assert.Equal(new[] { "A", "B" }, line.PointList.Select(g => g.ID));
            form.Close();
        }

        [Fact]
        public void ConvertParamFitsFourParametersFromPointPairsAndAppliesThem()
        {
            HydroNavProject project = Setup();
            ShapeDataManager.Instance.PointLib.Clear();
            // Four corners of a square 0.01 degrees wide, given in degrees and turned into radians
            // below.
            double[][] blh = { new[] { 30.0, 120.0 }, new[] { 30.01, 120.0 }, new[] { 30.0, 120.01 }, new[] { 30.01, 120.01 } };
            for (int i = 0; i < blh.Length; i++)
            {
                double b = blh[i][0] * Math.PI / 180, l = blh[i][1] * Math.PI / 180, n = 0, e = 0, h = 0;
                // Each GNSS point's known twin is its NEH position moved by +100 north, -50 east
                // and +2 up, so an exact four-parameter fit has scale 1 and a vertical shift of 2.
                CoordinatesConverter.ConvertToNEH(b, l, 10, ref n, ref e, ref h);
                ShapeDataManager.Instance.PointLib.Add(new GeoPoint("G" + i, b, l, 10, false, Color.Red, 1, true));
                ShapeDataManager.Instance.PointLib.Add(new GeoPoint("K" + i, n + 100, e - 50, h + 2, true, Color.Red, 1, true));
            }
            var form = Open(new FormMain.FormConvertParam());
            DataGridView grid = Field<DataGridView>(form, "dataGridView");
            for (int i = 0; i < blh.Length; i++)
            {
                // One pair per round: add a row, search the GNSS points and take the first grid
                // row, then the same for known points, and confirm the pair; four rounds give the
                // four pairs checked below.
                Do(form, "addButton_Click");
                Do(form, "buttonGNSSSearch_Click");
                grid.ClearSelection(); grid.Rows[0].Selected = true;
                Do(form, "buttonYes_Click");
                Do(form, "buttonKnowSearch_Click");
                grid.ClearSelection(); grid.Rows[0].Selected = true;
                Do(form, "buttonYes_Click");
                Do(form, "buttonConfirm_Click");
            }
            // Per the assertions below, entry 1 of each combo chooses the four-parameter model and
            // the fixed vertical shift.
            Field<ComboBox>(form, "horizontalAdjParamComboBox").SelectedIndex = 1;
            Field<ComboBox>(form, "verticalAdjParamComboBox").SelectedIndex = 1;
            Assert.Empty(Messages(() => Do(form, "calButton_Click")));
            DataGridView pairs = Field<DataGridView>(form, "dataGridViewShow");
            Assert.Equal(4, pairs.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // The fit is exact, so the first pair's residual is 0 to two decimals.
            Assert.Equal(0, double.Parse((string)pairs.Rows[0].Cells[2].Value), 2);
            // Applying asks for confirmation, answered with Yes, before the project's parameters
            // change.
            Messages(() => Do(form, "applyButton_Click"), DialogResult.Yes);
            var adj = project.CrsProperty.HorizAdjInfo;
            Assert.Equal(CRSCLR.HorizontalAdjModelCLR.HorizAdjFourParas, adj.HorizAdjModel);
            Assert.Equal(1.0, adj.Ha_scale, 6);
            Assert.Equal(CRSCLR.VerticalAdjModelCLR.VertAdjFixed, project.CrsProperty.VertAdjInfo.FittingAlgorithm);
            Assert.Equal(2.0, project.CrsProperty.VertAdjInfo.CoeffA, 3);
            form.Close();
        }

        [Fact]
        public void DataOutExportsRecordedDepthsToTxtCsvDatAndDxf()
        {
            HydroNavProject project = Setup();
            var records = new List<Htt>();
            // Three records, P0 to P2, each 1 m further in x and y than the last, with depth
            // rising by 1.
            for (int i = 0; i < 3; i++)
                records.Add(new Htt { Id = "P" + i, DateTime = new DateTime(2026, 1, 1, 8, 0, i), x = 3400000 + i, y = 500000 + i, h = 1.5, H = -10 - i, Deep = 11.5 + i, Deep1 = 11.6 + i });
            string htt = Path.Combine(Path.GetTempPath(), "Line" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".htt");
            using (var w = new StreamWriter(htt))
                Htt.WriteHTT(w, records, false);
            string name = Path.GetFileNameWithoutExtension(htt);
            var form = Open(new FormMain.FormDataOut());
            // For each type the file is opened again, since each export runs from a fresh
            // selection.
            foreach (string type in new[] { ".txt", ".csv", ".dat", ".dxf" })
            {
                FileAnswer = htt;
                Messages(() => Do(form, "open_button_Click"));
                Field<ComboBox>(form, "comboBoxFileType").SelectedItem = type;
                // Name, north, east and seabed elevation: the four columns a DXF takes.
                Field<ComboBox>(form, "comboBox_Format").SelectedIndex = 1;
                Field<CheckBox>(form, "chkTogether").Checked = false;
                // Any exception after the export is swallowed; the success message must already
                // have been shown.
                var seen = Messages(() => { try { Do(form, "save_button_Click"); } catch (TargetInvocationException) { } });
                Assert.Contains(GARVIVEX.HydroNav.Common.Properties.Resources.MsgExportSuccess, seen);
            }
            // Exports land in the project's Result folder under the .htt file's name.
            string result = Path.Combine(project.ProjectPath, "Result");
            // The text export starts with name then north; the CSV has one line per record and no
            // header; the DXF holds the last name.
            Assert.StartsWith("P0,3400000", File.ReadAllLines(Path.Combine(result, name + ".txt"))[0]);
            Assert.Equal(3, File.ReadAllLines(Path.Combine(result, name + ".csv")).Length);
            Assert.Contains("P2", File.ReadAllText(Path.Combine(result, name + ".dxf")));
            File.Delete(htt);
            form.Close();
            // A custom format file that can't be read, nor written over, is refused once.
            string config = AppDomain.CurrentDomain.BaseDirectory + "CustomConfig.xml";
            // Broken XML, held open read-only with only read sharing, so the loader can neither
            // parse the file nor write a new one over it, and must throw.
            File.WriteAllText(config, "<CustomConfig");
            using (new FileStream(config, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.ThrowsAny<Exception>(() => CustomConfig.LoadCustomConfig());
            File.Delete(config);
        }

        [Fact]
        public void DataOutWritesALinesLatitudeAndLongitudeAsDegreesMinutesSeconds()
        {
            HydroNavProject project = Setup();
            var line = new DepFile();
            // Worked value: 31.00433° leaves 0.00433° × 3600 = 15.588″, so 31°00′15.588000″N;
            // 121.5° is 121°30′00.000000″W, the hemisphere letters carried through.
            line.Deps.Add(new DepFile.Dep { Id = "gj000001", Latitude = 31.00433 * Math.PI / 180, LatHem = "N", Longitude = 121.5 * Math.PI / 180, LonHem = "W" });
            var points = new List<Htt>();
            // ConvertHtt turns the line's records into the Htt list written below.
            line.ConvertHtt(points);
            string htt = Path.Combine(Path.GetTempPath(), "LineBL" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".htt");
            using (var w = new StreamWriter(htt))
                Htt.WriteHTT(w, points, false);
            var form = Open(new FormMain.FormDataOut());
            FileAnswer = htt;
            Messages(() => Do(form, "open_button_Click"));
            Field<ComboBox>(form, "comboBoxFileType").SelectedItem = ".csv";
            // Name, latitude, longitude and depth.
            Field<ComboBox>(form, "comboBox_Format").SelectedIndex = 7;
            Field<CheckBox>(form, "chkTogether").Checked = false;
            // The folder is opened after the export: there is no file browser here.
            Messages(() => { try { Do(form, "save_button_Click"); } catch (TargetInvocationException) { } });
            string csv = Path.Combine(project.ProjectPath, "Result", Path.GetFileNameWithoutExtension(htt) + ".csv");
            Assert.StartsWith("gj000001,31°00′15.588000″N,121°30′00.000000″W,", File.ReadAllLines(csv)[0]);
            File.Delete(htt);
            form.Close();
        }

        [Fact]
        public void DepthSounderConnectsToTheSounderAndRefusesABadPort()
        {
            Setup();
            // A stub reporting no raw-depth view, which the sounder code calls in place of the
            // main window.
            FormMainHelper.ClearFormMain = new NoRawDepth();
            // Port 0 lets the system pick a free port, read back from LocalEndpoint.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            var form = Open(new FormMain.FormDepthSounder(new Point(0, 0), Sounder));
            Field<ComboBox>(form, "comboBox_CommType").SelectedIndex = 2;
            Field<TextBox>(form, "textBox_ClientIP").Text = "127.0.0.1";
            Field<TextBox>(form, "textBox_ClientPort").Text = "80";
            // Called by hand because focus never moves here, so the typed port is taken into the
            // form.
            Do(form, "textBoxClientPort_LostFocus");
            CheckBox start = Field<CheckBox>(form, "checkbox_Start");
            // With port 80 the start box must be refused with the port tip and leave the sounder
            // not communicating.
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.Tip_portValid }, Messages(() => start.Checked = true));
            Assert.False(Sounder.IsCommunicate);
            start.Checked = false;
            Field<TextBox>(form, "textBox_ClientPort").Text = port.ToString();
            Do(form, "textBoxClientPort_LostFocus");
            Messages(() => start.Checked = true);
            // Pending shows that the sounder's connection reached the listener; SpinWait gives it
            // up to 2 s more.
            Assert.True(listener.Pending() || SpinWait(listener));
            Assert.True(Sounder.IsCommunicate);
            Assert.Equal(port, Sounder.CommunicateOption.RemotePort);
            Assert.Equal(GARVIVEX.HydroNav.Communication.CommType.Net, Sounder.CommunicateOption.CommunicationType);
            start.Checked = false;
            Assert.False(Sounder.IsCommunicate);
            listener.Stop();
            form.Close();
        }

        private static bool SpinWait(System.Net.Sockets.TcpListener listener)
        {
            // At most 40 waits of 50 ms, 2 s in all, stopping early once a connection is pending.
            for (int i = 0; i < 40 && !listener.Pending(); i++) System.Threading.Thread.Sleep(50);
            return listener.Pending();
        }

        /// <summary>
        /// Does nothing on clear and reports the raw-depth view as hidden.
        /// </summary>
        private sealed class NoRawDepth : IClearable
        {
            public void ClearRawDepthControl() { }
            public bool RawDepthControlVisiable { get { return false; } }
        }

        [Fact]
        public void PColorLayerImportsColourDepthsAndRefusesAGridWithoutThem()
        {
            HydroNavProject project = Setup();
            PColorDataManager.Instance.DcList.Clear();
            var form = Open(new FormMain.FormPColorLayer());
            // With no data loaded, making the grid is refused with the import tip.
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.Tip_ImportPcolorData }, Messages(() => Do(form, "btCreateGrid_Click")));
            string file = Path.Combine(Path.GetTempPath(), "hydronav-colour-" + Guid.NewGuid().ToString("N") + ".dat");
            // Rows of id, X, Y and depth; three points, the first at X 3400000, Y 500000.
            File.WriteAllLines(file, new[] { "1,3400000,500000,-5.5", "2,3400010,500000,-6.0", "3,3400000,500010,-6.5" });
            FileAnswer = file;
            Messages(() => Do(form, "btOpenFile_Click"));
            // The flag marks the triangulation as done so the wait popup's thread ends; the thread
            // is read from MessageBoxEx's private static field.
            PColorDataManager.CreateTriangOverFlag = true;
            // The wait popup closes once the job is done, even when that is before its thread runs.
            Func<System.Threading.Thread> wait = () => (System.Threading.Thread)typeof(MessageBoxEx).GetField("threadTriangulate", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(wait().Join(3000));
            MessageBoxEx.ShowTriangulate();
            // Set right after the popup starts again, possibly before its new thread runs, and the
            // thread must still end within 3 s.
            PColorDataManager.CreateTriangOverFlag = true;
            Assert.True(wait().Join(3000));
            Assert.Equal(3, PColorDataManager.Instance.DcList.Count);
            Assert.Equal(3400000, PColorDataManager.Instance.DcList[0].X);
            Assert.Equal(500000, PColorDataManager.Instance.DcList[0].Y);
            Assert.Equal(file, Field<TextBox>(form, "txtFilePath").Text);
            FileAnswer = file + ".dms";
            // A DMS row; its point must be stored at the plane position of 31° and 121°, worked
            // out below with the same converter.
            File.WriteAllLines(FileAnswer, new[] { "1,31°00'00\",121°00'00\",-5.5" });
            Messages(() => Do(form, "btOpenFile_Click"));
            PColorDataManager.CreateTriangOverFlag = true;
            Assert.True(wait().Join(3000));
            double x = 0, y = 0, h = 0;
            CoordinatesConverter.ConvertToProjectCoordinate(31 * Math.PI / 180, 121 * Math.PI / 180, -5.5, ref x, ref y, ref h);
            Assert.Equal(x, PColorDataManager.Instance.DcList[0].X, 6);
            Assert.Equal(y, PColorDataManager.Instance.DcList[0].Y, 6);
            File.Delete(file);
            // Per the assertion, entry 4 of the grid size combo sets a padding of 5.
            Field<ComboBox>(form, "cmbGridSize").SelectedIndex = 4;
            Assert.Equal(5f, PColorDataManager.Instance.GridPadding);
            form.Close();
        }
        [Fact]
        public void SystemSettingReopensTheSounderLinkOfTheProject()
        {
            HydroNavProject project = Setup();
            FormMainHelper.ClearFormMain = new NoRawDepth();
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            // The sounder is given a network link to the listener and marked communicating before
            // the settings window is built.
            Sounder.CommunicateOption.CommunicationType = GARVIVEX.HydroNav.Communication.CommType.Net;
            Sounder.CommunicateOption.NetIP = "127.0.0.1";
            Sounder.CommunicateOption.RemotePort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            Sounder.DepthFormat = project.DepthFormatList[0];
            Sounder.IsCommunicate = true;
            // Built but never shown; its construction alone must open the sounder's link, which
            // SpinWait sees as a pending connection.
            var settings = new FormMain.FormSystemSetting(false);
            Assert.True(SpinWait(listener));
            // The link is stopped and the listener closed so no connection outlives the test.
            Sounder.StopSensor();
            Sounder.IsCommunicate = false;
            listener.Stop();
            settings.Dispose();
        }

        [Fact]
        public void DeviceTreeMenuAddsVesselsUnmannedBoatAndSensors()
        {
            HydroNavProject project = Setup();
            var form = Open(new FormMain.FormSystemSetting());
            TreeNode root = Field<TreeView>(form, "treeView").Nodes[0];
            var menu = Field<ContextMenuStrip>(form, "contextMenuStrip");
            // Rebuilds the context menu for a node through the form's private contextMenu method,
            // then returns item i; it is rebuilt each time because the items depend on the node.
            Func<TreeNode, int, ToolStripItem> item = (node, i) =>
            {
                form.GetType().GetMethod("contextMenu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { node, form, Point.Empty });
                return menu.Items[i];
            };
            // Root items 0 and 1, then item 0 on Boat 1's sounder group, child 1; the root then
            // holds boat, boat and unmanned boat, and the group a second sensor.
            item(root, 0).PerformClick();
            item(root, 1).PerformClick();
            item(root.Nodes[0].Nodes[1], 0).PerformClick();
            Assert.True(project.DeviceTree.Root.Children.Select(n => n.Type).SequenceEqual(new[] { NodeType.Boat, NodeType.Boat, NodeType.UnManned }));
            Assert.Equal(2, ((Node)Boat[1]).Children.Count);
            // Item 2 on the group's first sensor removes it, from both the device tree and the
            // TreeView.
            item(root.Nodes[0].Nodes[1].Nodes[0], 2).PerformClick();
            Assert.Single(((Node)Boat[1]).Children);
            Assert.Single(root.Nodes[0].Nodes[1].Nodes);
            // The unmanned boat's dialog opens at each double-click.
            int shown = 0;
            var closer = new Timer { Interval = 50 };
            // Counts each visible unmanned boat dialog and closes it, so the calls below can
            // return.
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.OfType<GARVIVEX.HydroNav.UI.FormUnmannedBoatSetting>().Where(f => f.Visible).ToList())
                {
                    shown++;
                    f.Close();
                }
            };
            closer.Start();
            for (int i = 0; i < 2; i++)
                form.GetType().GetMethod("set", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { root.Nodes[2].Nodes[0].Nodes[0] });
            closer.Dispose();
            Assert.Equal(2, shown);
            form.Close();
        }

        [Fact]
        public void GyroSettingStoresTheLinkAndArmAndConnects()
        {
            HydroNavProject project = Setup();
            // A gyro group and its motion sensor are added under the boat from Setup.
            Node gyros = Node.CreateNode<Node>(NodeType.Gyro, "Gyro", Boat);
            var motion = Node.CreateNode<MotionNode>(NodeType.Sensor, "Gyro1", gyros);
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var form = Open(new FormMain.FormGyroSetting(new Point(0, 0), motion, new List<string> { "GPS1" }));
            Field<ComboBox>(form, "comboBox_CommType").SelectedIndex = 2;
            Field<TextBox>(form, "textBox_ClientIP").Text = "127.0.0.1";
            Field<TextBox>(form, "textBox_ClientPort").Text = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port.ToString();
            Field<ComboBox>(form, "comboBox_CommType1").SelectedIndex = 0;
            // An arm length of "x" can't be read, so OK shows only the antenna setting message.
            Field<TextBox>(form, "textBox_ArmLength").Text = "x";
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.strAntennaSet }, Messages(() => Do(form, "buttonOK_Click")));
            Field<TextBox>(form, "textBox_ArmLength").Text = "1.5";
            // Start is ticked before OK so saving also opens the link to the listener.
            Field<CheckBox>(form, "checkbox_start").Checked = true;
            Messages(() => Do(form, "buttonOK_Click"));
            Assert.True(SpinWait(listener));
            Assert.Equal(1.5, motion.ArmL);
            Assert.Equal(GARVIVEX.HydroNav.Communication.CommType.Net, motion.CommunicateOption.CommunicationType);
            // The sensor is stopped and the listener closed before the test ends.
            motion.StopSensor();
            listener.Stop();
        }

        [Fact]
        public void PointSettingsStoresTheMarkerAndRefusesBadRadius()
        {
            HydroNavProject project = Setup();
            var form = Open(new GARVIVEX.HydroNav.UI.FormPointSettings());
            // "big" is not a number, so OK shows the format message.
            Field<TextBox>(form, "textBox1").Text = "big";
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.MsgCheckFormat }, Messages(() => Do(form, "button_OK_Click")));
            Field<TextBox>(form, "textBox1").Text = "2.5";
            Do(form, "button_OK_Click");
            // Stored as a float, so it is compared with 2.5f.
            Assert.Equal(2.5f, project.ShapeConfig.CurrentPointRadius);
        }

        [Fact]
        public void DrawPlanLineKeepsOnlyTheLinesOfTheLastSettingAndOtherBoundariesLines()
        {
            Setup();
            var lines = ShapeDataManager.Instance.LineLib;
            lines.Clear();
            // "other" is a plan line with no points, "area" a 200 by 200 square chosen as the
            // boundary, "later" a plan line from (500,500) to (600,500).
            var other = new Line { Type = LineType.PlanLine, ID = "other" };
            var area = new Line { Type = LineType.Polygon, ID = "area" };
            foreach (var xy in new[] { new[] { 0.0, 0.0 }, new[] { 200.0, 0.0 }, new[] { 200.0, 200.0 }, new[] { 0.0, 200.0 } })
                area.PointList.Add(new GeoPoint(xy[0], xy[1]));
            var later = new Line { Type = LineType.PlanLine, ID = "later" };
            later.PointList.Add(new GeoPoint(500, 500));
            later.PointList.Add(new GeoPoint(600, 500));
            lines.Add(other);
            lines.Add(area);
            lines.Add(later);
            BaseDrawLayer.Instance.PlanLineDrawLayer.SelectCloseLine = area;
            var form = Open(new GARVIVEX.HydroNav.UI.FormDrawPlanLine());
            // Angle 45 and spacing typed first as 5, then as 20; the last value typed is the one
            // saved.
            Field<TextBox>(form, "textBox_LineCoor").Text = "45";
            Field<TextBox>(form, "textBox_LineDis").Text = "5";
            Field<TextBox>(form, "textBox_LineDis").Text = "20";
            Messages(() => Do(form, "buttonOK_Click"));
            Assert.Equal(45, SystemConfig.Config.PlanlineAngle);
            Assert.Equal(20, SystemConfig.Config.PlanlineDistance);
            Assert.Contains(other, lines);
            Assert.Contains(later, lines);
            // Plan lines made by OK are the plan lines left minus "other" and "later".
            int planned = lines.Count(l => l.Type == LineType.PlanLine) - 2;
            // All plan lines are removed and made again straight from the layer with the same
            // angle and spacing; the count must match, so OK made one set only.
            lines.RemoveAll(l => l.Type == LineType.PlanLine);
            BaseDrawLayer.Instance.PlanLineDrawLayer.PlanLine(45, 20, 1, "PL", "", 1, 0, true);
            // At 45° across the square the lines span its 283 m diagonal, about 14 lines at 20 m
            // spacing.
            Assert.True(planned >= 10);
            Assert.Equal(lines.Count(l => l.Type == LineType.PlanLine), planned);
        }
        [Fact]
        public void SampleProgressLoadsTheDepthFileOfALine()
        {
            HydroNavProject project = Setup();
            // Five records with depths 10 to 14, written as a header followed by one line per
            // record.
            var dep = new DepFile { Eatwater = 0.5 };
            for (int i = 0; i < 5; i++)
                dep.Deps.Add(new DepFile.Dep { Id = "P" + i, DateTime = new DateTime(2026, 1, 1, 8, 0, i), State = 4, Latitude = 30, LatHem = "N", Longitude = 120, LonHem = "E", Depth = 10 + i, Depth1 = 10 + i });
            string path = Path.Combine(Path.GetTempPath(), "hydronav-line-" + Guid.NewGuid().ToString("N") + ".dep");
            using (var w = new StreamWriter(path))
            {
                dep.WriteHeader(w);
                foreach (DepFile.Dep d in dep.Deps)
                    w.WriteLine(d.ToLine());
            }
            // Built without being shown; the loop polls ResultFlag every 50 ms for up to 5 s.
            var form = new FormMain.FormSampleProgress(new List<string> { path }, path, path, "", 0, 0, 0, 0);
            for (int i = 0; i < 100 && !form.ResultFlag; i++)
                System.Threading.Thread.Sleep(50);
            Assert.True(form.ReadFlag);
            Assert.Equal(5, form.DepData.Deps.Count);
            // The raw data keeps the last record's depth of 10 + 4 = 14.
            Assert.Equal(14, form.RawDepData.Deps[4].Depth);
            form.Dispose();
            File.Delete(path);
        }
        [Fact]
        public void BoatSettingSavesANewBoatShapeAndRefusesFarPoints()
        {
            Setup();
            var form = Open(new FormMain.FormBoatSetting(new Point(0, 0), Boat));
            // The built-in shapes head the list and their names can't be taken.
            Assert.Equal(new[] { "Normal", "GalvorioNo5" }, Field<ListBox>(form, "listBox").Items.Cast<string>().Take(2));
            Field<TextBox>(form, "textBox_BoatName").Text = "Normal";
            // Saving under a built-in shape's name is refused with the cover message.
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.MsgCannotCover }, Messages(() => Do(form, "buttonSave_Click")));
            Do(form, "buttonNew_Click");
            // The point (20000, 0) is refused with the invalid value message.
            Field<TextBox>(form, "textBoxpX").Text = "20000";
            Field<TextBox>(form, "textBoxpY").Text = "0";
            Assert.Equal(new[] { GARVIVEX.HydroNav.Common.Properties.Resources.MsgInvalidValue }, Messages(() => Do(form, "btn_Add_Click")));
            // Three points making a triangle with its apex at (5, 0).
            foreach (var xy in new[] { "5,0", "-3,2", "-3,-2" })
            {
                Field<TextBox>(form, "textBoxpX").Text = xy.Split(',')[0];
                Field<TextBox>(form, "textBoxpY").Text = xy.Split(',')[1];
                Do(form, "btn_Add_Click");
            }
            string name = "Skiff" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Field<TextBox>(form, "textBox_BoatName").Text = name;
            // A unique name saves with no message, appears in the list and leaves "Normal" first.
            Assert.Empty(Messages(() => Do(form, "buttonSave_Click")));
            Assert.Contains(name, Field<ListBox>(form, "listBox").Items.Cast<string>());
            Assert.Equal("Normal", Field<ListBox>(form, "listBox").Items[0]);
            string shp = Path.Combine(Field<string>(form, "dir"), name + ".shp");
            // Both joins are tried, since dir may or may not end with a separator.
            Assert.True(File.Exists(shp) || File.Exists(Field<string>(form, "dir") + name + ".shp"));
            form.Close();
        }
        [Fact]
        public void UnmannedBoatSettingStoresTheAntennaAndRefusesBadOffsets()
        {
            HydroNavProject project = Setup();
            // An unmanned group and its sensor are added under the root of the new project.
            Node usv = Node.CreateNode<Node>(NodeType.UnManned, "USV", project.DeviceTree.Root);
            var boat = Node.CreateNode<UnmannedNode>(NodeType.Sensor, "USV1", usv);
            var form = Open(new GARVIVEX.HydroNav.UI.FormUnmannedBoatSetting(new Point(0, 0), boat));
            Field<ComboBox>(form, "comboBoxCommType1").SelectedIndex = 0;
            Field<TextBox>(form, "textBoxXCoordinate").Text = "0.8";
            // "north" as the Y offset must bring the antenna setting message among those shown.
            Field<TextBox>(form, "textBoxYCoordinate").Text = "north";
            Field<TextBox>(form, "textBoxAntennaHeight").Text = "1.2";
            Field<TextBox>(form, "textBox_Eatwater").Text = "0.3";
            Assert.Contains(GARVIVEX.HydroNav.Common.Properties.Resources.strAntennaSet, Messages(() => Do(form, "buttonOK_Click")));
            Field<TextBox>(form, "textBoxYCoordinate").Text = "-0.4";
            Messages(() => Do(form, "buttonOK_Click"));
            Assert.Equal(-0.4, boat.Antenna_y);
            Assert.Equal(0.3, boat.Eatwater);
            Assert.Equal(GARVIVEX.HydroNav.Communication.CommType.UnmannedBoat, boat.CommunicateOption.CommunicationType);
            // The window is opened once more with the saved values and closed at once.
            Open(new GARVIVEX.HydroNav.UI.FormUnmannedBoatSetting(new Point(0, 0), boat)).Close();
        }
        [Fact]
        public void AttitudeProgressCompensatesTheDepthsOfALine()
        {
            Setup();
            // Six records 1e-6 rad apart in latitude from 0.5236 rad (about 30°), depth 20, all
            // with the given pitch and hemisphere.
            DepFile Line(double pitch, string latHem)
            {
                var f = new DepFile { Eatwater = 0.5 };
                for (int i = 0; i < 6; i++)
                    f.Deps.Add(new DepFile.Dep { Id = "P" + i, DateTime = new DateTime(2026, 1, 1, 8, 0, i), State = 4, Latitude = 0.5236 + i * 1e-6, LatHem = latHem, Longitude = 2.0944, LonHem = "E", Depth = 20, Pitch = pitch });
                return f;
            }
            // A line south of the equator keeps its latitude as a magnitude beside the S.
            foreach (string latHem in new[] { "N", "S" })
            {
                // Two copies of the line, pitch 0 and pitch 0.1, are passed; the loop pumps
                // messages every 30 ms for up to 3 s until the window disposes itself.
                var form = new FormMain.FormAttutideProgress(Line(0, latHem), Line(0.1, latHem), "/tmp/EUline.dep", 0, 0);
                form.Show();
                for (int i = 0; i < 100 && !form.IsDisposed; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(30);
                }
                Assert.True(form.WriteFlag);
                // Five records come out of the six given, the first shallower than 20 after
                // compensation, with hemisphere and latitude magnitude kept.
                Assert.Equal(5, form.DepData.Deps.Count);
                Assert.True(form.DepData.Deps[0].Depth < 20, form.DepData.Deps[0].Depth.ToString());
                Assert.Equal(latHem, form.DepData.Deps[0].LatHem);
                Assert.Equal(0.5236, form.DepData.Deps[0].Latitude, 3);
            }
            // A slope across the track is met within the opening angle the depth leaves, as along it.
            double Tilt(double pitchTerr, double rollTerr)
            {
                // Opening angle 0.2 and s 250; the result A is compared for a 0.3 terrain slope
                // along and across the track.
                var input = new inputinfo_t { kangle = 0.2, s = 250 };
                var output = new outputinfo_t();
                DeepCorrectCore.CompensateTerrain(0, ref input, ref output, pitchTerr, rollTerr);
                return output.A;
            }
            Assert.Equal(Tilt(0.3, 0), Tilt(0, 0.3), 9);
        }
    }
}
