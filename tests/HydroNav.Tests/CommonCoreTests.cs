/*
 * Covers the shared application core: system settings on disk, saving and reopening a project with
 * its data libraries and device tree, length units, plane-geometry helpers, the model-to-pixel
 * mapping and the log file. Most of these go through static state (SystemConfig.Config,
 * ProjectManager and the data manager singletons). For that reason the class belongs to the
 * "ProjectState" collection, whose classes xUnit does not run in parallel with one another. Tests
 * that switch a global setting or create a project folder put things back in a finally block or at
 * their end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using WW.Math;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>
    /// Settings, projects and their data libraries, units and the chart geometry rules of part 002.
    /// </summary>
    [Collection("ProjectState")]
    public class CommonCoreTests
    {
        [Fact]
        public void SystemSettingsSurviveSaveAndLoad()
        {
            // Deleting the file before loading starts from whatever LoadConfig gives when no file
            // exists; the same pair at the end leaves that state behind for later tests.
            File.Delete(SystemConfig.ConfigFile);
            SystemConfig.LoadConfig();
            SystemConfig.Config.Lang = "ru-RU";
            SystemConfig.Config.CurrentProject = "Harbour";
            SystemConfig.Config.PlanlineDistance = 25;
            SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = true;
            SystemConfig.SaveConfig();

            // Reloading before the checks means they pass only if the values went through the
            // saved file.
            SystemConfig.LoadConfig();
            Assert.Equal("ru-RU", SystemConfig.Config.Lang);
            Assert.Equal("Harbour", SystemConfig.Config.CurrentProject);
            Assert.Equal(25, SystemConfig.Config.PlanlineDistance);
            Assert.True(SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible);
            File.Delete(SystemConfig.ConfigFile);
            SystemConfig.LoadConfig();
        }

        [Fact]
        public void ProjectKeepsItsLibrariesAndSettingsAcrossSaveAndOpen()
        {
            // ToString("N") gives 32 hex digits without hyphens, and eight of them make a fresh
            // project name and folder for each run.
            string name = "CoreTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            HydroNavProject project = HydroNavProject.CreatePro(name);
            ProjectManager.SetCurrentProject(project);
            // Colour-depth data stays loaded across projects; these tests start without any.
            PColorDataManager.Instance.DcList = new List<DColorPoint>();
            PColorDataManager.Instance.PcolorGridPointList = new List<DColorPoint>();
            project.ShapeConfig.MaxDepth = 40;
            // A user-defined format next to the built-in ones; after reopening, it is looked up by
            // its name and multiplier.
            DepthFormat custom = new DepthFormat { name = "MYFMT", head = "DP", tail = '\r', len = 5, multi = 0.01 };
            project.DepthFormatList.Add(custom);

            ShapeDataManager shapes = ShapeDataManager.Instance;
            shapes.PointLib.Add(new GeoPoint(100, 200) { ID = "P1", IsShown = true });
            // Runs from (0, 0) to (30, 40), so its Length is 50 by the 3-4-5 triangle, and its
            // PlanLine type gives the plan-line count of 1.
            Line line = new Line(true) { ID = "L000001", Type = LineType.PlanLine };
            line.PointList.Add(new GeoPoint(0, 0));
            line.PointList.Add(new GeoPoint(30, 40));
            shapes.LineLib.Add(line);
            shapes.CommentLib.Add(new Comment { Content = "buoy", Position = new PointD(5, 6), FontColor = Color.Blue });
            // The second point lies 5 from the first, (10, 20) to (13, 24), which is the Distance
            // read back at index 1.
            TrackPoint<DColorPoint> track = new TrackPoint<DColorPoint>("D0001", false, true, true);
            track.Add(new DColorPoint(1, 10, 20, 12.5));
            track.Add(new DColorPoint(2, 13, 24, 13.0));
            RecordDataManager.Instance.RecordLib.Add("D0001", track);
            TrackPoint<HColorPoint> heights = new TrackPoint<HColorPoint>("W0001", false, true, false);
            heights.Add(new HColorPoint(7, 8, -3.5));
            WaterDepDataManager.Instance.WaterDepPointLib.Add("W0001", heights);
            project.SavePro();

            // Clearing these three libraries before LoadPro means the point, line and track checks
            // pass only if loading refilled them. The comment and water-depth libraries are not
            // cleared.
            shapes.PointLib.Clear();
            shapes.LineLib.Clear();
            RecordDataManager.Instance.RecordLib.Clear();
            HydroNavProject opened = HydroNavProject.LoadPro(project.NavFile);
            ProjectManager.SetCurrentProject(opened);
            try
            {
                Assert.Equal(name, opened.ProjectName);
                // Making the opened project current makes ProjectManager.MeasureUnit the very
                // object the project holds as DeviceTree.
                Assert.Same(opened.DeviceTree, ProjectManager.MeasureUnit);
                Assert.Equal(40, opened.ShapeConfig.MaxDepth);
                Assert.Contains(opened.DepthFormatList, f => f.name == "MYFMT" && f.multi == 0.01);
                // After loading, the built-in SDDBT format is present as well as the custom one.
                Assert.Contains(opened.DepthFormatList, f => f.name == "SDDBT" && f.build_in);
                Assert.Equal("P1", shapes.PointLib[0].ID);
                Assert.Equal(50, shapes.LineLib[0].Length, 6);
                Assert.Equal(1, shapes.GetPlanLineCount());
                Assert.Equal("buoy", shapes.CommentLib[0].Content);
                Assert.Equal(5, RecordDataManager.Instance.RecordLib["D0001"][1].Distance, 6);
                Assert.Equal(-3.5, WaterDepDataManager.Instance.WaterDepPointLib["W0001"][0].Height);
                // The boundary spans every library: the line's start gives the minimum (0, 0) and
                // point P1 the maximum (100, 200). The track, height and comment positions all lie
                // inside.
                GeoBoundary all = DataManagerWrapper.Instance.Boundary;
                Assert.Equal(new[] { 0.0, 0.0, 100.0, 200.0 }, new[] { all.MinX, all.MinY, all.MaxX, all.MaxY });
                // Saving also writes a .crd coordinate definition, named after the project, into
                // its folder.
                Assert.True(File.Exists(opened.ProjectPath + name + ".crd"));
            }
            finally
            {
                // The recursive delete removes the whole project folder even if a check failed.
                Directory.Delete(project.ProjectPath, true);
            }
        }

        [Fact]
        public void ProjectKeepsItsDeviceTree()
        {
            // Built with the constructor instead of CreatePro and never made current; SavePro
            // still gives it a NavFile to reopen.
            HydroNavProject project = new HydroNavProject("TreeTest" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // Builds boat, group and sensor twice under the tree's root. After save and load,
            // Sensors holds just the two sensor-level nodes, GNSS before sounder.
            Node boat = Node.CreateNode<Node>(NodeType.Boat, "Ship 1", project.DeviceTree.Root);
            Node.CreateNode<GNSSNode>(NodeType.Sensor, "GNSS1", Node.CreateNode<Node>(NodeType.GPS, "GNSS", boat));
            Node.CreateNode<SounderNode>(NodeType.Sensor, "Sounder1", Node.CreateNode<Node>(NodeType.Sounder, "Sounder", boat));
            try
            {
                project.SavePro();
                HydroNavProject opened = HydroNavProject.LoadPro(project.NavFile);
                Assert.Equal(new[] { "GNSS1", "Sounder1" }, opened.DeviceTree.Sensors.ConvertAll(s => s.Name).ToArray());
            }
            finally
            {
                Directory.Delete(project.ProjectPath, true);
            }
        }

        [Fact]
        public void MissingProjectFileOpensAsNull()
        {
            // LoadPro returns null rather than throwing when the .nav file does not exist.
            Assert.Null(HydroNavProject.LoadPro(Path.Combine(ProjectManager.ProjectPath, "none", "none.nav")));
        }

        [Fact]
        public void LengthsAreStoredInMetresAndShownInTheChosenUnit()
        {
            // UnitFeet is global, and the finally block switches it back so later tests see
            // metres.
            SystemConfig.Config.UnitFeet = true;
            try
            {
                // With feet on, 100 × 0.3048 = 30.48; with feet off, the same call returns the
                // input unchanged at two decimals ("100.00").
                Assert.Equal("30.48", UnitConvert.ConvertFeetToMetre(100, 2));
                // Stored metres are shown in feet: 30.48 m is 100.0ft at one decimal, and 3.048
                // m/s is 10.00ft/s at two.
                Assert.Equal("100.0ft", UnitConvert.UnitLengthConvert(30.48, Unit.UnitFormat.Meter, 1, true));
                Assert.Equal("10.00ft/s", UnitConvert.UnitLengthConvert(3.048, Unit.UnitFormat.Speed, 2, true));
            }
            finally
            {
                SystemConfig.Config.UnitFeet = false;
            }
            Assert.Equal("100.00", UnitConvert.ConvertFeetToMetre(100, 2));
            // In metres the value is only rounded, 12.3456 to 12.346, and gets the m suffix.
            Assert.Equal("12.346m", UnitConvert.UnitLengthConvert(12.3456, Unit.UnitFormat.LENGTH, 3, true));
        }

        [Fact]
        public void AzimuthRunsClockwiseFromNorth()
        {
            // Each call takes two points with north first. (0,0) to (10,0) is north, 0; (0,0) to
            // (0,10) is east, π/2; (5,5) to (0,0) is south-west, 5π/4. CalAngle(0, −2) points due
            // west and comes out as 3π/2, not −π/2.
            Assert.Equal(0, MathHelper.Azimuth(0, 0, 10, 0), 9);
            Assert.Equal(Math.PI / 2, MathHelper.Azimuth(0, 0, 0, 10), 9);
            Assert.Equal(5 * Math.PI / 4, MathHelper.Azimuth(5, 5, 0, 0), 9);
            Assert.Equal(3 * Math.PI / 2, OperateHelper.CalAngle(0, -2), 9);
        }

        [Fact]
        public void PlaneGeometryRules()
        {
            // CalDistance(1,1,4,5) is 5, from steps of 3 and 4. PointToLine gives the
            // perpendicular distance: 3 for (2,3) from the line along the first axis. For a
            // zero-length segment it gives the distance to that single point, 5 for (3,4).
            Assert.Equal(5, OperateHelper.CalDistance(1, 1, 4, 5), 9);
            Assert.Equal(3, OperateHelper.PointToLine(2, 3, 0, 0, 10, 0), 9);
            Assert.Equal(5, OperateHelper.PointToLine(3, 4, 0, 0, 0, 0), 9);
            // JudgeSide returns −1 and 1 for the two sides of the line from (0,0) to (10,0), and 0
            // for a point on it.
            Assert.Equal(-1, OperateHelper.JudgeSide(2, 3, 0, 0, 10, 0));
            Assert.Equal(1, OperateHelper.JudgeSide(2, -3, 0, 0, 10, 0));
            Assert.Equal(0, OperateHelper.JudgeSide(5, 0, 0, 0, 10, 0));
            List<GeoPoint> square = new List<GeoPoint> { new GeoPoint(0, 0), new GeoPoint(0, 2), new GeoPoint(3, 2), new GeoPoint(3, 0) };
            // The 3 × 2 rectangle has area 6 in both point orders, so the result does not depend
            // on orientation.
            Assert.Equal(6, OperateHelper.PolygonArea(square), 9);
            square.Reverse();
            Assert.Equal(6, OperateHelper.PolygonArea(square), 9);
            Line closed = new Line { Type = LineType.ClosedLine, PointList = square };
            // A closed line counts its closing edge: 2 + 3 + 2 + 3 = 10, where the open path would
            // be 7.
            Assert.Equal(10, closed.Length, 9);
        }

        [Fact]
        public void LinesToPointsOffTheCanvasEndAtItsEdge()
        {
            // A target inside the 100 × 100 canvas comes back unchanged. Otherwise CutDown returns
            // the point where the segment from the start leaves the canvas: x = 100 for a target
            // at x = 250, and y = 0 for one at y = −1000.
            Assert.Equal(new PointF(50, 60), OperateHelper.CutDown(100, 100, new PointF(10, 10), new PointF(50, 60)));
            Assert.Equal(new PointF(100, 50), OperateHelper.CutDown(100, 100, new PointF(50, 50), new PointF(250, 50)));
            Assert.Equal(new PointF(50, 0), OperateHelper.CutDown(100, 100, new PointF(50, 50), new PointF(50, -1000)));
        }

        [Fact]
        public void ModelAndPixelConversionsAreInverse()
        {
            // 4 pixels per metre, model origin at pixel (100, 300)
            Matrix4D to2D = Transformation4D.Translation(100, 300, 0) * Transformation4D.Scaling(4);
            // From2DTransform takes the pixel-to-model direction, hence the inverse; Scale is read
            // back from it as 4.
            ModelPixelConverter.From2DTransform = to2D.GetInverse();
            Assert.Equal(4, ModelPixelConverter.Scale, 9);

            PointF pixel = ModelPixelConverter.GetPiexlSpaceCoordinates(new PointD(10, 20));
            // Model (10, 20) lands at pixel (100 + 4·20, 300 + 4·10) = (180, 340), so the model's
            // second coordinate runs along pixel x and its first along pixel y.
            Assert.Equal(new PointF(180, 340), pixel);
            // Going back through PointF single precision, the checks allow six decimals.
            PointD model = ModelPixelConverter.GetModelSpaceCoordinates(pixel);
            Assert.Equal(10, model.X, 6);
            Assert.Equal(20, model.Y, 6);
        }

        [Fact]
        public void LogEntriesAreAppendedBesideTheProgram()
        {
            // The log file is named by today's date in a Log folder beside the running program.
            // Entries are appended, so the check looks for the line among any others.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            Log.WriteLog(LogType.Error, "core test entry", "detail");
            Assert.Contains("[Error] core test entry detail", File.ReadAllText(log));
        }
    }
}
