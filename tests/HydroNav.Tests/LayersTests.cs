/*
 * Tests the chart's drawing layers on a small in-memory canvas that implements both the 2D-control
 * and main-form interfaces. Each test builds a fresh Canvas, adds a layer to its LayerManager, and
 * drives the layer with Draw calls or synthetic mouse events. It then checks the shared singleton
 * libraries and the pixels of an offscreen bitmap. The Canvas constructor resets the project, the
 * point, line and comment libraries and the draw history, so it must run before anything else in a
 * test. Global switches such as BaseDrawLayer.Instance.DrawMode and the PColorDataManager flags
 * are set just before an action and put back right after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using WW.Math;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>
    /// Putting the tests in one named xUnit collection stops them running in parallel with each
    /// other, which matters because they all mutate the same singletons.
    /// </summary>
    [Collection("ProjectState")]
    public class LayersTests
    {
        /// <summary>
        /// A chart canvas like 007's DXFControl2D: a user control holding a DXF layer and the
        /// shared draw and tool layers in a LayerManager, with a 200 x 200 model window fitted.
        /// </summary>
        private class Canvas : UserControl, IDXFControl2D, IFormMain
        {
            public LayerManager LayerManager { get; private set; }
            public DxfLayer DxfLayer { get; } = new DxfLayer();
            public BoatLayer DrawLine { get { return null; } }
            public bool BackColorReserve { get; set; }
            /// <summary>
            /// The new modifier hides the inherited Control.Scale member so that the interface's
            /// Scale property can start at 1.
            /// </summary>
            public new double Scale { get; set; } = 1;
            public int Unit { get; set; } = 1;
            public IFormMain FormMain { get; set; }
            public Graphics Graphics { get { return null; } }
            public void UpdateCursors() { }

            public Canvas()
            {
                Size = new Size(200, 200);
                // The canvas is its own IFormMain, so ShowForm and ShowMessage answer OK without
                // opening any dialog.
                FormMain = this;
                LayerManager = new LayerManager(this);
                LayerManager.Add(DxfLayer);
                LayerManager.Add(BaseDrawLayer.Instance);
                // Sets the view from the corners (0,0) and (100,100); ToPixel and every pixel
                // assertion below rely on the transform this leaves in DxfLayer.
                DxfLayer.FillToScreen(new PointF(0, 0), new PointF(100, 100));
                DxfLayer.FillToScreen(new PointF(0, 0), new PointF(100, 100));
                // Resets all shared state here so that each test starts with empty libraries and
                // an empty undo history, whatever ran before it.
                ProjectManager.HydroNavProject = new HydroNavProject("layers");
                ShapeDataManager.Instance.PointLib.Clear();
                ShapeDataManager.Instance.LineLib.Clear();
                ShapeDataManager.Instance.CommentLib.Clear();
                DrawHistory.Clear();
            }

            public Point ToPixel(double x, double y)
            {
                // Rounds rather than truncates so a model point lands on the nearest pixel, e.g.
                // 49.6 maps to 50, not 49.
                Point2D p = DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(x, y));
                return new Point((int)Math.Round(p.X), (int)Math.Round(p.Y));
            }

            public DialogResult ShowForm(string formName) { return DialogResult.OK; }
            public DialogResult ShowMessage(string message) { return DialogResult.OK; }
            public void CreatePlaneLine() { }
            public void CreateComment(Point location) { }
            public void UpdateStatus() { }
            public void UpdateMenuStatus() { }
        }

        [Fact]
        public void LineLayerDrawsTheLineWhereTheTransformPutsIt()
        {
            var canvas = new Canvas();
            var line = new Line { IsShown = true, Color = Color.Red, Width = 3 };
            line.PointList.Add(new GeoPoint(20, 30));
            line.PointList.Add(new GeoPoint(80, 30));
            // The layer holds no lines itself; it draws what is in ShapeDataManager's LineLib, so
            // the line only has to be added there.
            ShapeDataManager.Instance.LineLib.Add(line);
            var layer = new LineLayer();
            canvas.LayerManager.Add(layer);

            using (var bmp = new Bitmap(200, 200))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                layer.Draw(g);
                // The mid point lies on the segment (y = 30, between x = 20 and 80), and the off
                // point lies 40 model units away from it.
                Point mid = canvas.ToPixel(50, 30);
                Point off = canvas.ToPixel(50, 70);
                // The range checks come before GetPixel, which would throw for coordinates outside
                // the 200 x 200 bitmap.
                Assert.InRange(mid.X, 0, 199);
                Assert.InRange(mid.Y, 0, 199);
                Assert.NotEqual(mid, off);
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(mid.X, mid.Y).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(off.X, off.Y).ToArgb());
            }
        }

        [Fact]
        public void PointToolAddsAShownPointWithItsGeodeticPosition()
        {
            var canvas = new Canvas();
            var layer = new PointLayer();
            canvas.LayerManager.Add(layer);
            BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_POINT;
            // A left press at pixel (100,100) in point mode adds one point; the mode is reset
            // straight after so later tests don't inherit it.
            canvas.LayerManager.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_NULL;

            GeoPoint p = Assert.Single(ShapeDataManager.Instance.PointLib);
            double b = 0, l = 0, h = 0;
            // Recomputes latitude and longitude from the stored X and Y at height 0 and expects
            // them to match the point's B and L to 12 decimals.
            CoordinatesConverter.ConvertToGeodetic(p.X, p.Y, 0, ref b, ref l, ref h);
            Assert.Equal(b, p.B, 12);
            Assert.Equal(l, p.L, 12);
            using (var bmp = new Bitmap(200, 200))
            using (var g = Graphics.FromImage(bmp))
            {
                layer.Draw(g);
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(100, 100).ToArgb());
            }
            // Points loaded since: the next one is numbered after the highest in the library.
            ShapeDataManager.Instance.PointLib.Add(new GeoPoint("P00050", 0, 0, 0, true, Color.Red, 1, true));
            BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_POINT;
            canvas.LayerManager.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 120, 120, 0));
            BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_NULL;
            // Index 2 is the third point: the first click, then P00050, then this one, numbered 50
            // + 1 from the highest ID.
            Assert.Equal("P00051", ShapeDataManager.Instance.PointLib[2].ID);
        }

        [Fact]
        public void LineDrawLayerAddsTheClickedLineAndUndoRedoRestoreTheLibraries()
        {
            var canvas = new Canvas();
            BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_LISTLINE;
            foreach (Point p in new[] { new Point(40, 150), new Point(160, 60) })
            {
                // Each left press and release adds a vertex, but the line reaches LineLib only
                // when the right button is released.
                canvas.LayerManager.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                canvas.LayerManager.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }
            Assert.Empty(ShapeDataManager.Instance.LineLib);
            canvas.LayerManager.OnMouseUp(new MouseEventArgs(MouseButtons.Right, 1, 160, 60, 0));
            BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_NULL;

            Line line = Assert.Single(ShapeDataManager.Instance.LineLib);
            Assert.Equal(LineType.Line, line.Type);
            Assert.StartsWith("L", line.ID);
            Assert.Equal(2, line.PointList.Count);
            // The second vertex maps back to the clicked pixel exactly, so the pixel-to-model
            // conversion round-trips through ToPixel.
            Assert.Equal(new Point(160, 60), canvas.ToPixel(line.PointList[1].X, line.PointList[1].Y));

            // A deletion recorded after the addition: undo puts the point back, then removes the
            // line; redo repeats both in order.
            var point = new GeoPoint(10, 10);
            DrawHistory.Insert(new DrawHistoryData("Delete", "Point", point));
            // The first LastStep undoes the inserted deletion and restores the point; the second
            // undoes the line's addition. After these two steps HasLast is false, because the
            // constructor cleared the history.
            DrawHistory.LastStep();
            Assert.Same(point, Assert.Single(ShapeDataManager.Instance.PointLib));
            DrawHistory.LastStep();
            Assert.Empty(ShapeDataManager.Instance.LineLib);
            Assert.False(DrawHistory.HasLast);
            // NextStep replays the entries in their original order: first the line's addition,
            // then the point's deletion.
            DrawHistory.NextStep();
            Assert.Same(line, Assert.Single(ShapeDataManager.Instance.LineLib));
            DrawHistory.NextStep();
            Assert.Empty(ShapeDataManager.Instance.PointLib);
            Assert.False(DrawHistory.HasNext);
        }

        /// <summary>
        /// The colour-depth layer's grid of the points every padding units, as the create-grid
        /// command has the chart draw it. The points are made once the canvas has set up the
        /// project their colours come from.
        /// </summary>
        private static List<DColorPoint> PColorGrid(Func<List<DColorPoint>> points, float padding)
        {
            var canvas = new Canvas();
            var layer = new PColorLayer();
            canvas.LayerManager.Add(layer);
            PColorDataManager.Instance.DcList = points();
            PColorDataManager.Instance.GridPadding = padding;
            // Both flags make the next Draw build the grid; the call afterwards clears the input
            // and the command so a later Draw doesn't rebuild it.
            PColorDataManager.Instance.CreateGridCommond = true;
            PColorDataManager.Instance.CalDistanceFlag = true;
            using (var bmp = new Bitmap(200, 200))
            using (var g = Graphics.FromImage(bmp))
            {
                layer.Draw(g);
            }
            PColorDataManager.Instance.DcList = new List<DColorPoint>();
            PColorDataManager.Instance.CreateGridCommond = false;
            // The manager's own list is returned, so it stays in the singleton after the call.
            return PColorDataManager.Instance.PcolorGridPointList;
        }

        [Fact]
        public void PColorGridInterpolatesDepthLinearlyInsideTheTriangulatedPoints()
        {
            // Depth = x + 2y is a plane, so interpolation over any triangulation gives it exactly.
            List<DColorPoint> grid = PColorGrid(() => new List<DColorPoint>
            {
                new DColorPoint(1, 0, 0, 0), new DColorPoint(2, 4, 0, 4), new DColorPoint(3, 4, 4, 12),
                new DColorPoint(4, 0, 4, 8), new DColorPoint(5, 1, 3, 7)
            }, 1);
            // A 4 x 4 square with padding 1 gives 5 x 5 = 25 lattice nodes, all inside or on the
            // hull.
            Assert.Equal(25, grid.Count);
            // Converting to PointF and counting distinct positions checks that no node appears
            // twice.
            Assert.Equal(25, new HashSet<PointF>(grid.ConvertAll(p => new PointF((float)p.X, (float)p.Y))).Count);
            foreach (DColorPoint p in grid)
            {
                // For example, node (3,2) must have depth 3 + 2·2 = 7, to 9 decimals.
                Assert.Equal(p.X + 2 * p.Y, p.Depth, 9);
            }
            // Both static flags must be set once a single Draw has finished.
            Assert.True(PColorDataManager.CreateDataOverFlag);
            Assert.True(PColorDataManager.CreateDrawOverFlag);
        }

        [Fact]
        public void PColorGridCoversTheWholeOutlineOfIrregularPoints()
        {
            // 40 irregular points (id, x, y, depth): the Delaunay triangulation of their convex hull
            // holds 524 nodes of the 10 m lattice from their lower-left corner, also along its
            // nearly straight edges.
            string[] lines = System.IO.File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "colour_depth_plane_points.txt"));
            // Fields 1 to 3 of each line give x, y and depth; field 0 is ignored, and ids are
            // renumbered from 1 by position.
            List<DColorPoint> grid = PColorGrid(() => lines.Select(l => l.Split(','))
                .Select((f, i) => new DColorPoint(i + 1, double.Parse(f[1]), double.Parse(f[2]), double.Parse(f[3]))).ToList(), 10);
            Assert.Equal(524, grid.Count);
        }
    }
}
