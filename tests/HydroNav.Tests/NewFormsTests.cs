/*
 * Opens the windows the menus lead to, fills their private controls through reflection and calls
 * their handlers, then checks files on disk, the current project, the sensor tree and shared
 * static flags. NewProject reloads the configuration and makes a uniquely named project current;
 * Get and Do reach private fields and handlers; ClosingModals and WaitFor keep messages pumping so
 * dialogs close and background work can finish. Network cases use loopback listeners on
 * system-chosen ports. The ProjectState collection makes xUnit run these tests one at a time,
 * since they share the current project and static state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Communication;
using GARVIVEX.HydroNav.Control;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>
    /// The project, settings, sampling, print and help windows that the menus open, each through
    /// its own handlers. A modal box the code opens is closed by a timer, so no test waits.
    /// </summary>
    [Collection("ProjectState")]
    public class NewFormsTests
    {
        private static HydroNavProject NewProject()
        {
            SystemConfig.LoadConfig();
            // H12 plus eight hex digits of a new GUID gives each test its own project name and
            // folder.
            HydroNavProject project = HydroNavProject.CreatePro("H12" + Guid.NewGuid().ToString("N").Substring(0, 8));
            ProjectManager.SetCurrentProject(project);
            return project;
        }

        private static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Do(object form, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty, and messages they posted are pumped
            // before returning.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Runs the action and closes every modal window it opens; returns their types.</summary>
        private static List<string> ClosingModals(Action action)
        {
            // Type names are collected in the order the 100 ms timer finds the windows; it ticks
            // only while messages are pumped, as inside a modal loop, and is disposed even if the
            // action throws.
            var seen = new List<string>();
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen.Add(f.GetType().Name);
                    f.Close();
                }
            };
            closer.Start();
            try { action(); }
            finally { closer.Dispose(); }
            return seen;
        }

        private static bool WaitFor(Func<bool> done)
        {
            // Polls up to 100 times 50 ms apart (about 5 s), pumping messages between checks, and
            // returns the final check, so a timeout gives false.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            return done();
        }

        [Fact]
        public void NewProjectIsCreatedAndRenamedWithItsCoordinateSystem()
        {
            NewProject();
            string name = "H12N" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var form = new FormMain.FormNewProject();
            form.Show();
            Get<TextBox>(form, "textBoxName").Text = name;
            // OK creates the project folder under ProjectPath with matching .nav and .crd files
            // and makes it current.
            Do(form, "buttonOK_Click");
            Assert.Equal(name, ProjectManager.HydroNavProject.ProjectName);
            Assert.True(File.Exists(ProjectManager.ProjectPath + name + "/" + name + ".nav"));
            Assert.True(File.Exists(ProjectManager.ProjectPath + name + "/" + name + ".crd"));

            var modify = new FormMain.FormModifyProject();
            modify.Show();
            Get<TextBox>(modify, "textBoxName").Text = name + "R";
            // Renaming updates the configured current project, writes the files under the new name
            // and removes the old folder.
            Do(modify, "buttonOK_Click");
            Assert.Equal(name + "R", SystemConfig.Config.CurrentProject);
            Assert.True(File.Exists(ProjectManager.ProjectPath + name + "R/" + name + "R.nav"));
            Assert.False(Directory.Exists(ProjectManager.ProjectPath + name));
        }

        [Fact]
        public void RecordSettingsGoToTheSensorTree()
        {
            HydroNavProject project = NewProject();
            var form = new FormMain.FormRecordCtrl();
            form.Show();
            // RecordBy and STDState values double as combo indices; index 4 of comboBoxFix is
            // expected to save as PosState.Fixed.
            Get<ComboBox>(form, "comboBoxWay").SelectedIndex = (int)RecordBy.Time;
            Get<TextBox>(form, "textBoxTime").Text = "2.5";
            Get<ComboBox>(form, "comboBoxFix").SelectedIndex = 4;
            Get<ComboBox>(form, "comboBoxStd").SelectedIndex = (int)STDState.Plane;
            Do(form, "buttonOK_Click");
            // The settings are checked in the saved .nav file, reloaded, not in the form.
            SensorTree tree = HydroNavProject.LoadPro(project.NavFile).DeviceTree;
            Assert.Equal(RecordBy.Time, tree.RecordWay);
            Assert.Equal(2.5, tree.RecordTimeInterval);
            Assert.Equal(PosState.Fixed, tree.RecordCtrlMode);
            Assert.Equal(STDState.Plane, tree.RecordStd);
        }

        [Fact]
        public void WaterLevelsAreEditedAndSavedInTimeOrder()
        {
            NewProject();
            string path = Path.Combine(Path.GetTempPath(), "hydronav-" + Guid.NewGuid().ToString("N") + ".tid");
            File.WriteAllText(path, "2026-01-02 10:00:00.00,1.5\n2026-01-02 10:10:00.00,1.7\n");
            var form = new FormMain.FormWaterLevel();
            form.Show();
            Get<TextBox>(form, "textBoxFile").Text = path;
            Do(form, "buttonLoad_Click");
            DataGridView grid = Get<DataGridView>(form, "dataGridViewLevel");
            // Two non-new rows come from the two file lines; the added 10:05 row falls between
            // them, so the saved heights are in time order 1.5, 1.6, 1.7.
            Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            grid.Rows.Add("2026-01-02 10:05:00.00", "1.6");
            Do(form, "buttonSave_Click");
            var tid = new TidFile();
            using (var sr = new StreamReader(path))
                tid.ReadTid(sr);
            Assert.Equal(new[] { 1.5, 1.6, 1.7 }, tid.Tids.Select(t => t.WaveHeight));

            // A row whose time can't be parsed makes save show a MessageBoxEx, and the file still
            // holds three levels.
            grid.Rows.Add("not a time", "1");
            Assert.Contains("MessageBoxEx", ClosingModals(() => Do(form, "buttonSave_Click")));
            using (var sr = new StreamReader(path))
                tid.ReadTid(sr);
            Assert.Equal(3, tid.Tids.Count);
            File.Delete(path);
        }

        [Fact]
        public void LayersAreHiddenAndADxfMapBecomesTheBackground()
        {
            NewProject();
            var dxf = new DXFControl2D { Size = new Size(400, 300) };
            // FillToScreen runs on the empty 400 × 300 chart before the layer manager is built on
            // it.
            dxf.DxfLayer.FillToScreen();
            var form = new FormMain.FormLayerManage(dxf);
            form.Show();
            // Unchecking the second layer is expected to turn off the project's grid visibility.
            Get<CheckedListBox>(form, "checkedListBoxLayers").SetItemChecked(1, false);
            Assert.False(ProjectManager.HydroNavProject.ShapeConfig.GridSee);

            string path = Path.Combine(Path.GetTempPath(), "hydronav-" + Guid.NewGuid().ToString("N") + ".dxf");
            var model = new DxfModel();
            model.Entities.Add(new DxfPoint(new Point3D(100, 200, 0)));
            model.Entities.Add(new DxfText("Pier", new Point3D(110, 210, 0)));
            // A DXF with one point and one text is imported as the background, leaving exactly
            // those two entities and DXF visibility on.
            DxfWriter.Write(path, model, false);
            Get<TextBox>(form, "textBoxDxf").Text = path;
            Do(form, "buttonImport_Click");
            Assert.Equal(2, dxf.DxfLayer.Model.Entities.Count);
            Assert.True(ProjectManager.HydroNavProject.ShapeConfig.DxfSee);
            File.Delete(path);
        }

        /// <summary>Where the sampling view shows sounding i (empty when outside the view).</summary>
        private static Point At(DeepSampleControl view, int i)
        {
            // Scans every pixel row by row and returns the first where SearchPoint with tolerance
            // 1 hits sounding i, one search per pixel; Point.Empty, which is (0, 0), means none.
            IndexPointF hit;
            for (int y = 0; y < view.Height; y++)
                for (int x = 0; x < view.Width; x++)
                    if (view.DepUtil.SearchPoint(new Point(x, y), 1, out hit) && hit.Index == i)
                        return new Point(x, y);
            return Point.Empty;
        }

        private static void Click(DeepSampleControl view, Point p)
        {
            // Down then up at the same pixel, through Control's protected handlers so the view's
            // overrides run.
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        [Fact]
        public void ARecordedLineIsSampledIntoItsHttFile()
        {
            NewProject();
            Directory.CreateDirectory(SounderMapper.DepthsPath);
            var dep = new DepFile { Datetime = new DateTime(2026, 1, 2, 10, 0, 0), Eatwater = 0.5 };
            // Forty soundings one second apart, stepping north by 0.00002 degrees each (stored in
            // radians), with depths 10 + sin(i / 3) to two decimals; the Id for i = 5 is gj000005.
            for (int i = 0; i < 40; i++)
            {
                dep.Deps.Add(new DepFile.Dep
                {
                    Id = "gj" + i.ToString("000000"), DateTime = dep.Datetime.AddSeconds(i), State = 4,
                    Latitude = (31 + i * 0.00002) * Math.PI / 180, LatHem = "N", Longitude = 121 * Math.PI / 180, LonHem = "E",
                    Depth = Math.Round(10 + Math.Sin(i / 3.0), 2), Depth1 = 9
                });
            }
            string path = Path.Combine(SounderMapper.DepthsPath, "D0001_S_1.dep");
            using (var w = new StreamWriter(path))
            {
                dep.WriteHeader(w);
                foreach (DepFile.Dep d in dep.Deps)
                    w.WriteLine(d.ToLine());
            }
            // The original lines are kept to check later that only the deleted sounding left the
            // file.
            string[] recorded = File.ReadAllLines(path);
            var form = new FormMain.FormSample(new DXFControl2D());
            form.Show();
            Application.DoEvents();
            Get<ListBox>(form, "listBoxLines").SelectedIndex = 0;
            var view = Get<DeepSampleControl>(form, "deepSampleControl");
            // The soundings lie in the view, from its left to its right, the first and the last dot
            // (6 px) whole: clear of the 30 px depth scale and of the depth scroll bar.
            Point first = At(view, 0), last = At(view, 39);
            Assert.InRange(last.X - first.X, view.Width / 2, view.Width);
            Assert.True(first.X - 3 > 30 && last.X + 3 < Get<VScrollBar>(view, "vScrollBar2").Left, first.X + " " + last.X);
            // With delete checked, a click on sounding 5 removes it from the .dep file.
            Get<CheckBox>(form, "checkBoxDelete").Checked = true;
            Click(view, At(view, 5));
            Get<CheckBox>(form, "checkBoxDelete").Checked = false;
            // Samples at a 20 unit interval first.
            Get<TextBox>(form, "textBoxDistance").Text = "20";
            Do(form, "buttonSample_Click");
            // A sounding the interval left out, picked by hand, is kept too.
            Get<CheckBox>(form, "checkBoxIntervalSample").Checked = true;
            Get<CheckBox>(form, "checkBoxManualSample").Checked = true;
            // HttNoIndex[0] is a sounding the interval left out; clicking it with manual sampling
            // on adds it, and the HTT file must then hold its ID.
            int pick = view.DepUtil.HttNoIndex[0];
            Click(view, At(view, pick));
            Do(form, "buttonSample_Click");
            var kept = new List<Htt>();
            bool high = false;
            using (var sr = new StreamReader(Path.Combine(SounderMapper.DepthsPath, "HTT", "D0001_S_1.htt")))
                Assert.True(Htt.ReadHTT(sr, kept, ref high));
            // Between 4 and 38 of the 39 remaining soundings are expected in the HTT file.
            Assert.InRange(kept.Count, 4, 38);
            Assert.Contains(kept, h => h.Id == view.DepUtil.DepDotList[pick].ID);
            Assert.Equal(recorded.Where(l => !l.StartsWith("gj000005,")), File.ReadAllLines(path));
            form.Close();
        }

        [Fact]
        public void RegistrationOpensTheLicenceDialogAndTheCheckStays()
        {
            var form = new FormMain.FormRegister();
            form.Show();
            // Registering opens RegistryForm modally, which ClosingModals closes, and the check
            // stays invalid.
            Assert.False(FormMain.SoftwareRegister.IsRegistryValid);
            List<string> opened = ClosingModals(() => Do(form, "buttonRegister_Click"));
            Assert.Contains("RegistryForm", opened);
            Assert.False(FormMain.SoftwareRegister.IsRegistryValid);
            form.Close();
        }

        [Fact]
        public void LicencesAndAboutNameWhatTheyShow()
        {
            var licences = new FormMain.FormApacheInfo();
            // The licence text names SharpZipLib and the about label carries the assembly's
            // version.
            Assert.Contains("SharpZipLib", Get<TextBox>(licences, "textBoxLicences").Text);
            var about = new GARVIVEX.HydroNav.UI.About();
            Assert.Contains(typeof(GARVIVEX.HydroNav.UI.About).Assembly.GetName().Version.ToString(), Get<Label>(about, "labelVersion").Text);
        }

        [Fact]
        public void UpgradeAsksTheAddressForTheLatestVersion()
        {
            var form = new FormMain.FormUpgrade();
            // With the default address the result label mentions UpgradeUrl.
            Do(form, "buttonCheck_Click");
            Assert.Contains("UpgradeUrl", Get<Label>(form, "labelResult").Text);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // A background thread serves one request: it reads up to 4096 bytes and answers with
            // HTTP/1.0 whose body is the version plus CRLF, so Content-Length is 8 + 2 = 10.
            var server = new Thread(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    s.Read(new byte[4096], 0, 4096);
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 10\r\n\r\n99.1.0.0\r\n");
                    s.Write(answer, 0, answer.Length);
                }
            }) { IsBackground = true };
            server.Start();
            Get<TextBox>(form, "textBoxAddress").Text = "http://127.0.0.1:" + port + "/version";
            Do(form, "buttonCheck_Click");
            listener.Stop();
            Assert.Contains("99.1.0.0", Get<Label>(form, "labelResult").Text);
        }

        [Fact]
        public void PrintWritesTheQueuedDepthsAndMarksUntilTheMainWindowEndsIt()
        {
            NewProject();
            string path = Path.Combine(Path.GetTempPath(), "hydronav-" + Guid.NewGuid().ToString("N") + ".txt");
            var form = new FormMain.FormPrintSetting();
            form.Show();
            Get<TextBox>(form, "textBoxFile").Text = path;
            // OK starts the print and listen threads and sets isPrintThreadFlag; RecordOperation 1
            // is expected to write the recording-started mark.
            Do(form, "buttonOK_Click");
            Assert.True(Constant.isPrintThreadFlag);
            form.RecordOperation = 1;
            Thread.Sleep(300);
            // The queued record's first and fifth fields, time and depth, are expected in the file
            // joined by a tab.
            Constant.queueConstant.Enqueue("10:00:01.00,2,1500,3,12.345,0,0,9\r\n");
            Assert.True(WaitFor(() => File.ReadAllText(path).Contains("12.345")));
            // PrintType -1 ends both threads; the test clears isPrintThreadFlag itself once they
            // have stopped.
            form.PrintType = -1;
            Assert.True(WaitFor(() => !Constant.threadPrint.IsAlive && !Constant.threadListen.IsAlive));
            Constant.isPrintThreadFlag = false;
            string[] lines = File.ReadAllLines(path);
            Assert.Contains(lines, l => l.EndsWith("recording started"));
            Assert.Contains("10:00:01.00\t12.345", lines);
            File.Delete(path);
        }

        [Fact]
        public void GnssLinkIsSetAndConnectedToTheReceiver()
        {
            HydroNavProject project = NewProject();
            Node boat = Node.CreateNode<Node>(NodeType.Boat, "Boat 1", project.DeviceTree.Root);
            Node gps = Node.CreateNode<Node>(NodeType.GPS, "GPS", boat);
            GNSSNode node = Node.CreateNode<GNSSNode>(NodeType.Sensor, "GPS1", gps);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            bool serving = true;
            // The receiver thread repeats one NMEA GGA sentence every 100 ms until serving is
            // cleared in the finally block.
            var receiver = new Thread(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    byte[] gga = Encoding.ASCII.GetBytes("$GPGGA,100001.00,3100.0000,N,12100.0000,E,4,12,0.8,5.0,M,0.0,M,,*4B\r\n");
                    while (serving)
                    {
                        c.GetStream().Write(gga, 0, gga.Length);
                        Thread.Sleep(100);
                    }
                }
            }) { IsBackground = true };
            receiver.Start();

            var form = new FormMain.FormGPSSetting(new Point(0, 0), node);
            form.Show();
            // Type index 2 is expected to be the network link; with connect checked, OK stores the
            // options on the node and opens it.
            Get<ComboBox>(form, "comboBoxCommType").SelectedIndex = 2;
            Get<TextBox>(form, "textBoxIP").Text = "127.0.0.1";
            Get<TextBox>(form, "textBoxRemotePort").Text = port.ToString();
            Get<ComboBox>(form, "comboBoxFormat").SelectedIndex = 0;
            Get<TextBox>(form, "textBoxToBottom").Text = "1.8";
            Get<CheckBox>(form, "checkBoxConnect").Checked = true;
            int before = Constant.GpsReceiveCnt;
            Do(form, "buttonOK_Click");
            try
            {
                Assert.Equal(CommType.Net, node.CommunicateOption.CommunicationType);
                Assert.Equal(port, node.CommunicateOption.RemotePort);
                Assert.Equal(1.8, node.AntennaToBottom);
                // The shared receive counter rising above its earlier value shows sentences
                // arrived through the link.
                Assert.True(WaitFor(() => Constant.GpsReceiveCnt > before));
            }
            finally
            {
                serving = false;
                node.StopSensor();
                listener.Stop();
            }
        }
    }
}
