/*
 * Exercises the HydroNav controls and their data helpers through public members and, via small
 * subclasses, their protected input handlers. A recorded .dep sounding line built by ReadLine
 * feeds the DepFileUtil, tide and sampling-chart tests. Other tests read tide, echo and point
 * files, drive the map view's zoom, pan and tool cursors, and round-trip a boat outline through a
 * shapefile. Several tests set static state (SystemConfig.Config.Lang, ProjectManager,
 * WorkModeManager, PColorDataManager, SampleDrawHistory) without restoring it, so each test sets
 * what it relies on first. The shared xUnit collection keeps these tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARVIVEX.HydroNav.BoatControl;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Control;
using Xunit;
using WWPoint2D = WW.Math.Point2D;

namespace HydroNav.Tests
{
    [Collection("ProjectState")]
    public class ControlsTests
    {
        /// <summary>
        /// Each call with the same name overwrites the file, so a test reads back exactly the lines
        /// it passed.
        /// </summary>
        private static string TempFile(string name, params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "hydronav-controls-" + name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// A recorded line of three soundings one second apart, draft 0.5 m, in the .dep layout
        /// (header, "[Data]", Dep.Fields records; latitude and longitude in radians).
        /// </summary>
        private static DepFile ReadLine()
        {
            // The tests rely on these fields: the second is the time, the eighth (12) is the
            // height that becomes the tide, and the thirteenth (2.0, 2.5, 3.0) is the recorded
            // depth. Eatwater is the 0.5 m draft, and AntennaToBottom is the 2 m taken off the
            // tide.
            string path = TempFile("line.dep", "Project=Harbour", "AntennaToBottom=2", "Eatwater=0.5", "[Data]",
                "gj000001,2024-05-01 10:00:00.00,4,0.5235987756,N,2.0943951024,E,12,0.1,0,0,1.5,2.0,2.1,0,0,0,0,0,0,0,0.01,0.02",
                "gj000002,2024-05-01 10:00:01.00,4,0.5235990000,N,2.0943960000,E,12,0.1,0,0,1.5,2.5,2.6,0,0,1.5,1.5,0,0,0,0.01,0.02",
                "gj000003,2024-05-01 10:00:02.00,4,0.5235992244,N,2.0943968976,E,12,0.1,0,0,1.5,3.0,3.1,0,0,3.0,3.0,0,0,0,0.01,0.02");
            DepFile dep = new DepFile();
            using (StreamReader sr = new StreamReader(path))
                Assert.True(dep.ReadDEP(sr, 0, 0, 1, 1));
            return dep;
        }

        [Fact]
        public void SoundingLineLoadsAsSecondsAndDraftCorrectedDepths()
        {
            DepFileUtil util = new DepFileUtil();
            util.Load(ReadLine(), false);

            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), util.StartTime);
            // X is seconds since StartTime: 10:00:00, :01 and :02 give 0, 1 and 2.
            Assert.Equal(new double[] { 0, 1, 2 }, util.DepDotList.ConvertAll(p => p.X));
            // Y is the recorded depth plus the 0.5 m draft: 2.0, 2.5 and 3.0 become 2.5, 3.0 and
            // 3.5.
            Assert.Equal(new double[] { 2.5, 3.0, 3.5 }, util.DepDotList.ConvertAll(p => p.Y));
            Assert.Equal("gj000002", util.DepDotList[1].ID);

            // A line whose times run past midnight keeps its order.
            DepFile night = ReadLine();
            // Only the first time changes, so the start becomes 23:59:59 and the other two records
            // fall before it on the clock.
            night.Deps[0].DateTime = new DateTime(2024, 5, 1, 23, 59, 59);
            util.Load(night, false);
            // Times before the start count as the next day. 10:00:01 is 1 s to midnight plus 10 h
            // 1 s, which is 36002 s after the start, and 10:00:02 gives 36003.
            Assert.Equal(new double[] { 0, 36002, 36003 }, util.DepDotList.ConvertAll(p => p.X));

            // A line needs two soundings; the refusal speaks the configured language.
            DepFile one = ReadLine();
            // Removes the second and third records, leaving one sounding.
            one.Deps.RemoveRange(1, 2);
            // The expected message text depends on this static language, so it is set explicitly.
            SystemConfig.Config.Lang = "en-US";
            Assert.Equal("No data found.", Assert.Throws<Exception>(() => util.Load(one, false)).Message);
            // The refused load leaves the helper marked as empty, even though it held the full
            // line from the load before.
            Assert.False(util.Existed);
        }

        [Fact]
        public void APointInsertedInALineIsSelectedAndDeletedWithItsNeighbours()
        {
            // A fresh helper for each use keeps the plain line and the edited line from sharing
            // state; the view rectangle starts 30 px from the left.
            DepFileUtil Line()
            {
                DepFileUtil line = new DepFileUtil();
                line.Load(ReadLine(), false);
                line.Init(new Rectangle(30, 0, 200, 100), 10);
                return line;
            }
            List<Point2D> Select(DepFileUtil line)
            {
                var selection = new List<Point2D>();
                line.ParseData(0, 0.01, Point.Empty, 1);
                // At 0.01 s per pixel from x 30, the rectangle from x 50 to 250 spans 0.2 s to 2.2
                // s. The plain line therefore yields its 1 s and 2 s soundings and leaves out the
                // one at 0 s.
                line.SetSelection(new Rectangle(50, 0, 200, 100), selection);
                return selection;
            }
            // second[0] is where the plain line shows its 1 s sounding, the reference for checking
            // that the insert moves nothing.
            List<Point2D> second = Select(Line());

            // Ten grid cells of 1 m in 100 px: a click 50 px down inserts a 5 m sounding at 0.5 s.
            DepFileUtil util = Line();
            // 0.5 s comes from x 80 lying 50 px right of the left edge at 0.01 s per pixel; the
            // new sounding lands at index 1, between the 0 s and 1 s ones.
            util.GetTimeAndDepthByMouseLocation(1, new Point(80, 50), 0.01, 0);
            Assert.Equal(5, util.DepDotList[1].Y, 6);
            List<Point2D> selected = Select(util);
            // The selection now holds the inserted 0.5 s point and the 1 s and 2 s soundings.
            Assert.Equal(3, selected.Count);
            // Inserting a point leaves the 1 s sounding at the same screen position.
            Assert.Equal(second[0].X, selected[1].X);
            Assert.Equal(second[0].Y, selected[1].Y);
            util.DeleteSelection();
            // Deleting removes all three selected points, the inserted one among them, so only the
            // first sounding is left.
            Assert.Equal(new[] { "gj000001" }, util.DepDotList.ConvertAll(p => p.ID));
            // After the delete, the raw working list holds the same points as the displayed list.
            Assert.Equal(util.DepDotList, util.RawDepTempList);
        }

        [Fact]
        public void LineConvertsToPointsAndItsOwnTide()
        {
            DepFile dep = ReadLine();
            List<Point2D> tide;
            TidFile depTid;
            // One call yields both the tide curve, one point per second of the line, and a TidFile
            // built from the soundings.
            new TidFileUtil().Load(dep, out tide, out depTid);

            // The tide of the line is the bottom-corrected height (12 - 2 m antenna to bottom).
            Assert.Equal(3, depTid.DepTids.Count);
            Assert.Equal(10.0, depTid.DepTids[0].WaveHeight, 6);
            Assert.Equal(new double[] { 0, 1, 2 }, tide.ConvertAll(p => p.X));

            // The soundings lie about 5 m apart: sampling every 8 m keeps the two ends only.
            DepFileUtil util = new DepFileUtil();
            util.Load(dep, false);
            util.HttResult = new List<List<Htt>>();
            util.DeepSample(dep, null, 8, 0);
            Assert.Equal(new[] { "gj000001", "gj000003" }, util.HttYes.ConvertAll(h => h.Id));
            // HttNoIndex gives the line positions of the dropped soundings, here only the middle
            // one.
            Assert.Equal(new[] { 1 }, util.HttNoIndex);
            // The kept last sounding carries its draft-corrected depth, 3.0 + 0.5.
            Assert.Equal(3.5, util.HttYes[1].Deep, 6);
        }

        [Fact]
        public void TideEchoAndPointFilesRead()
        {
            TidFile tid = new TidFile();
            using (StreamReader sr = new StreamReader(TempFile("t.tid", "2024-05-01 10:00:00.00,1.25", "2024-05-01 10:10:00.00,1.75")))
                Assert.True(tid.ReadTid(sr));
            TidFileUtil tidUtil = new TidFileUtil();
            tidUtil.Load(tid);
            Assert.True(tidUtil.Existed);
            // EndTime is the time of the last tide record.
            Assert.Equal(new DateTime(2024, 5, 1, 10, 10, 0), tidUtil.EndTime);

            SdFile sd = new SdFile();
            int height = 0, maxRange = 0;
            using (StreamReader sr = new StreamReader(TempFile("e.sd", "2024-05-01 10:00:00.00,2,1500,4,3.5,1234567", "2024-05-01 10:00:02.00,3,1500,4,4.0,7654321")))
                Assert.True(sd.ReadSd(sr, ref height, ref maxRange));
            Assert.Equal(3, maxRange);
            SDFileUtil sdUtil = new SDFileUtil();
            sdUtil.Load(sd);
            sdUtil.Init(new Rectangle(30, 0, 200, 100), 5);
            sdUtil.ParseData(0, 0.5);
            // Seconds become screen columns: 2 s at 0.5 s per pixel from x 30 is column 34.
            Assert.Equal(new double[] { 30, 34 }, sdUtil.SdPointList.ConvertAll(p => p.X));
            // S keeps the echo record's last field as text.
            Assert.Equal("7654321", sdUtil.SdPointList[1].S);

            List<Htt> points = new List<Htt>();
            bool high = false;
            using (StreamReader sr = new StreamReader(TempFile("p.htt", "DoubleFrequency=True",
                "gj000001,2024-05-01 10:00:00.00,3400000.5,500000.25,10,10.5,30.0,120.0,2.5,2.6,1.5,0,0,0,0")))
                Assert.True(Htt.ReadHTT(sr, points, ref high));
            // The DoubleFrequency=True header line sets high through the ref argument.
            Assert.True(high);
            // y is the point record's fourth field and Deep1 its tenth.
            Assert.Equal(500000.25, points[0].y);
            Assert.Equal(2.6, points[0].Deep1);
        }

        /// <summary>
        /// A map control that is its own main form: FormMain points back at itself, so the
        /// control's calls into the form reach these members, which do nothing or answer OK.
        /// </summary>
        private class MapView : DXFControl2D, IFormMain
        {
            public MapView() { FormMain = this; }
            public DialogResult ShowForm(string formName) { return DialogResult.OK; }
            public DialogResult ShowMessage(string message) { return DialogResult.OK; }
            public void CreatePlaneLine() { }
            public void CreateComment(Point location) { }
            public void UpdateStatus() { }
            public void UpdateMenuStatus() { }

            /// <summary>
            /// Calls the protected wheel handler directly; 120 is one standard wheel notch.
            /// </summary>
            public void Wheel(int delta, int x, int y) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, x, y, delta)); }
            /// <summary>
            /// A left press, move and release: the sequence the control handles as a drag in the
            /// current tool mode.
            /// </summary>
            public void Drag(Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
            public PointF Pixel(double x, double y)
            {
                // Maps model coordinates to pixels through the layer's current transform, so the
                // assertions follow every zoom and pan.
                WWPoint2D p = DxfLayer.GetPiexlSpaceCoordinatesDouble(new WWPoint2D(x, y));
                return new PointF((float)p.X, (float)p.Y);
            }
        }

        [Fact]
        public void MapViewFitsZoomsAboutTheMouseAndPans()
        {
            ProjectManager.SetCurrentProject(new HydroNavProject("controls"));
            // Colour-depth data stays loaded across projects; these tests start without any.
            PColorDataManager.Instance.DcList = new List<DColorPoint>();
            // The view is 400 x 300 px, so the fitted square is centred at (200, 150).
            PColorDataManager.Instance.PcolorGridPointList = new List<DColorPoint>();
            MapView view = new MapView { Size = new Size(400, 300) };
            // With no data the view fits the default 1000 x 1000 square, its centre in the middle.
            view.DxfLayer.FillToScreen();
            PointF c = view.Pixel(500, 500);
            Assert.Equal(200, c.X, 3);
            Assert.Equal(150, c.Y, 3);
            // Moving 500 units along the first model coordinate shifts the screen Y, so this
            // difference is the pixel length of 500 units at the fitted scale.
            double scale = view.Pixel(1000, 500).Y - c.Y;

            // A wheel notch zooms 10 % about the mouse: the point under it stays put.
            PointF m = view.Pixel(700, 300);
            // The mouse position is cut to whole pixels, so the fixed point is near m but not
            // exactly on it; the check below therefore holds only to one decimal.
            view.Wheel(120, (int)m.X, (int)m.Y);
            PointF m2 = view.Pixel(700, 300);
            Assert.Equal(m.X, m2.X, 1);
            Assert.Equal(m.Y, m2.Y, 1);
            // After one notch, 500 units span 1.1 times as many pixels.
            Assert.Equal(scale * 1.1, view.Pixel(1000, 500).Y - view.Pixel(500, 500).Y, 3);

            // A drag moves the map with the mouse.
            WorkModeManager.ToolMode = EmToolMode.MOVE;
            PointF before = view.Pixel(500, 500);
            view.Drag(new Point(100, 100), new Point(130, 80));
            PointF after = view.Pixel(500, 500);
            // A drag of +30 px and -20 px moves the model centre on screen by the same amounts.
            Assert.Equal(before.X + 30, after.X, 3);
            Assert.Equal(before.Y - 20, after.Y, 3);
        }

        [Fact]
        public void EachToolGetsItsCursor()
        {
            // Choosing a tool updates the cursor of the view the tool layers belong to.
            MapView view = new MapView();
            view.BackColorReserve = true;
            WorkModeManager.ToolMode = EmToolMode.MOVE;
            Assert.Equal(Cursors.Hand, view.Cursor);
            WorkModeManager.DrawMode = EmDrawMode.DRAW_LINE;
            // Choosing a draw mode after MOVE replaces the hand cursor.
            Assert.NotEqual(Cursors.Hand, view.Cursor);
            WorkModeManager.ToolMode = EmToolMode.SELECT;
            Assert.Equal(Cursors.Arrow, view.Cursor);
        }

        /// <summary>
        /// Exposes the outline control's protected mouse handlers; each click is preceded by a move
        /// to the same point.
        /// </summary>
        private class Outline : GARVIVEX.HydroNav.BoatControl.BoatControl
        {
            public void Click(int x, int y, MouseButtons b)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                OnMouseClick(new MouseEventArgs(b, 1, x, y, 0));
            }
        }

        [Fact]
        public void BoatOutlineDrawnAndTypedIsSavedAndLoadedAsShapeFile()
        {
            Outline editor = new Outline { Size = new Size(200, 200) };
            editor.Recover();
            editor.WorkMode = WorkMode.Draw;
            // The empty view shows -5..5 with its origin in the middle, y up.
            editor.Click(100, 100, MouseButtons.Left);
            editor.Click(100, 60, MouseButtons.Left);
            // The right click adds no point: the three points are the two left clicks and the
            // typed (2, 3).
            editor.Click(100, 60, MouseButtons.Right);
            editor.Bindings.Add(new PointF(2, 3));
            List<PointF> drawn = new List<PointF>(editor.Bindings);
            Assert.Equal(3, drawn.Count);
            Assert.Equal(0, drawn[0].X, 3);
            Assert.True(drawn[1].Y > 1);

            string shp = Path.Combine(Path.GetTempPath(), "hydronav-controls-boat.shp");
            editor.SaveShp(shp);
            Outline shown = new Outline { Size = new Size(200, 200) };
            shown.LoadShp(shp);
            // The points must come back unchanged as float values after the shapefile round trip
            // through a new editor.
            Assert.Equal(drawn, new List<PointF>(shown.Bindings));
        }

        /// <summary>
        /// Exposes the chart's protected load and mouse handlers so a test can open it and drag a
        /// point.
        /// </summary>
        private class Sampler : DeepSampleControl
        {
            public void Open() { OnLoad(EventArgs.Empty); }
            public void Press(Point p) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
            public void DragTo(Point p) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0)); }
            public void Release(Point p) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
        }

        [Fact]
        public void SampledDepthChangesTheLineAndUndoRestoresIt()
        {
            ProjectManager.DXFX = new DXFControl2DX();
            // The map control and the undo history are static; they are reset before the chart is
            // built, so no earlier test's steps can be undone here.
            SampleDrawHistory.Clear();
            Sampler chart = new Sampler { Size = new Size(620, 420) };
            // Raises Load as showing the form would.
            chart.Open();
            chart.Dep = ReadLine();
            // 20 px per second, so dragging one sounding leaves its neighbours alone.
            chart.TimePerPixel = 0.05;

            // Find where the chart shows the second sounding.
            Point at = Point.Empty;
            IndexPointF hit;
            // Scans the plot row by row from x 30 until SearchPoint reports the sounding at index
            // 1; the assertion below fails if none is found.
            for (int y = 0; y < 400 && at.IsEmpty; y++)
                for (int x = 30; x < 600 && at.IsEmpty; x++)
                    if (chart.DepUtil.SearchPoint(new Point(x, y), 1, out hit) && hit.Index == 1)
                        at = new Point(x, y);
            Assert.False(at.IsEmpty);

            chart.Press(at);
            // Dragging 20 px down deepens the sounding, so screen y grows with depth.
            chart.DragTo(new Point(at.X, at.Y + 20));
            chart.Release(new Point(at.X, at.Y + 20));
            double sampled = chart.DepUtil.DepDotList[1].Y;
            Assert.True(sampled > 3.0 + 0.1);
            // Index 2 keeps exactly 3.5, since it lies one second (20 px) away from the dragged
            // point.
            Assert.Equal(3.5, chart.DepUtil.DepDotList[2].Y);
            Assert.True(SampleDrawHistory.HasLast);
            // Saved back, the sampled sounding's depth is the new one less the draft.
            DepFile saved = chart.DeepSample(chart.Dep, true);
            // With true, the returned depths are free of the draft: 2.0 and 3.0 are unchanged, and
            // the edited depth has 0.5 taken off and is rounded to two decimals.
            Assert.Equal(new[] { 2.0, Math.Round(sampled - 0.5, 2), 3.0 }, saved.Deps.ConvertAll(d => d.Depth));

            // LastStep undoes the drag back to 3.0, and NextStep then redoes it to the sampled
            // depth.
            SampleDrawHistory.LastStep(chart.DepUtil);
            Assert.Equal(3.0, chart.DepUtil.DepDotList[1].Y);
            SampleDrawHistory.NextStep(chart.DepUtil);
            Assert.Equal(sampled, chart.DepUtil.DepDotList[1].Y);
        }
    }
}
