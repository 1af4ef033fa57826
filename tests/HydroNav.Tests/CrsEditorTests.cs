/*
 * Drives the coordinate-system definition (CRSProperty) through the editor control and the
 * conversions the program relies on. One test shows the editor, switches its tree pages, and types
 * text into rows through each row's converter. It then checks the stored values, which hold angles
 * in radians and ppm values as fractions. The other tests pass a fixed sample definition through a
 * CRD file, the tree form and XML, then compare the results by serialized text. Further tests read
 * a generated geoid header, load the ellipsoid and projection catalogues, and check the angle and
 * UTM zone helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using branoVio;
using CRSCLR;
using CRSPropertyGrid;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>The coordinate-system editor (006) as the program uses it.</summary>
    [Collection("ProjectState")]
    public class CrsEditorTests
    {
        /// <summary>
        /// Radians per degree; the stored angles are compared in radians.
        /// </summary>
        private const double Deg = Math.PI / 180.0;

        /// <summary>
        /// xUnit builds a new instance for each test, so these settings are reapplied before every
        /// test.
        /// </summary>
        public CrsEditorTests()
        {
            // As the program starts: English texts, the ellipsoid lists beside the program.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            // The invariant culture keeps '.' as the decimal separator for the numbers the tests
            // type and parse.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Reloading English here also undoes the zh-CN switch made by the catalogue test.
            CRSProperty.LoadResource("en");
        }

        /// <summary>
        /// Depth-first search by label that returns the first match or null. Without an explicit
        /// start, it climbs from the selected item to the grid's root. It descends only into
        /// category rows, so rows inside an expanded object are found only when that object is
        /// passed as under.
        /// </summary>
        private static GridItem Find(PropertyGrid grid, string label, GridItem under = null)
        {
            GridItem root = under;
            if (root == null)
            {
                root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
            }
            foreach (GridItem item in root.GridItems)
            {
                if (item.Label == label) return item;
                GridItem inner = item.GridItemType == GridItemType.Category ? Find(grid, label, item) : null;
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>Types text into a row as the grid does: through the row's converter.</summary>
        private static string Edit(PropertyGrid grid, string label, string text, GridItem under = null)
        {
            // Edit fails with the label in its message when the row is missing, rather than
            // throwing a null reference.
            GridItem item = Find(grid, label, under);
            Assert.True(item != null, "no row " + label);
            PropertyDescriptor pd = item.PropertyDescriptor;
            // A row inside an expanded object belongs to that object's value, not to the grid's
            // selected object.
            object owner = under != null ? under.Value : grid.SelectedObject;
            // Going through the row's converter makes DMS, ppm and list texts parse exactly as
            // they do when typed into the grid.
            pd.SetValue(owner, pd.Converter.ConvertFromString(null, CultureInfo.InvariantCulture, text));
            // Refreshing rebuilds the rows, because some edits show or hide other rows, and later
            // Find calls need the new set.
            grid.Refresh();
            // The result is the text the grid would now display for the stored value.
            return pd.Converter.ConvertToString(null, CultureInfo.InvariantCulture, pd.GetValue(owner));
        }

        [Fact]
        public void EditorShowsEveryPageAndEditsItsRowsWithAnglesAsDmsText()
        {
            var crs = new CRSProperty();
            using (var form = new Form { Width = 800, Height = 600 })
            {
                var editor = new CRSPropertyGrid.CRSPropertyGrid { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.CRSPropertyObj = crs;
                // The page tree is a private child control, so it is looked up by name, and
                // exactly one match is required.
                var tree = (TreeView)editor.Controls.Find("treeViewCRSParameter", true).Single();
                PropertyGrid grid = editor.PropertyGridCRSProperty;
                Assert.Equal(new[] { "Coordinate System", "Ellipsoid", "Projection", "Datum Transformation", "Horizontal Adjustment",
                    "Vertical Adjustment", "Point Adjustment", "Geoid", "Plane Grid" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Selecting a node and then pumping messages lets the control swap the grid's
                // object before it is read.
                Func<int, object> page = i => { tree.SelectedNode = tree.Nodes[i]; Application.DoEvents(); return grid.SelectedObject; };

                Assert.Same(crs.CRSDefInfo, page(0));
                Assert.Equal("East", Find(grid, "Y Axis Positive").Value);
                // Setting X to South flips the Y direction from East to West and stores XPositive
                // as 1.
                Edit(grid, "X Axis Positive", "South");
                Assert.Equal("West", Find(grid, "Y Axis Positive").Value);
                Assert.Equal(1, crs.CRSDefInfo.XPositive);

                Assert.Same(crs.EllipsoidsInfo, page(1));
                GridItem source = Find(grid, "Source Ellipsoid");
                source.Expanded = true;
                // Picking a catalogue name fills in the ellipsoid's constants, here semi-major
                // 6378245 m and inverse flattening 298.3.
                Assert.Equal("Krassovsky 1940", Edit(grid, "Name", "Krassovsky 1940", source));
                Assert.Equal(6378245.0, crs.EllipsoidsInfo.SrcElpsoid.SemiMajor);
                Assert.Equal(298.3, crs.EllipsoidsInfo.SrcElpsoid.FlatInv);

                Assert.Same(crs.ProjectionInfo, page(2));
                // UTM hides the Scale Factor row and derives the central meridian from the zone:
                // zone 50 gives 6·50−183 = 117°E, and that row becomes read-only.
                Edit(grid, "Projection Method", "UTM");
                Assert.Null(Find(grid, "Scale Factor"));
                Edit(grid, "Zone", "50");
                Assert.Equal("117°00'00.0000000000\"E", Find(grid, "Central Meridian").Value);
                Assert.True(Find(grid, "Central Meridian").PropertyDescriptor.IsReadOnly);
                Edit(grid, "Projection Method", "Gaussian - 3 Degree");
                Assert.NotNull(Find(grid, "Scale Factor"));
                // Space-separated DMS with a trailing hemisphere is accepted, and the value is
                // shown back with ten decimal places of seconds.
                Assert.Equal("120°30'15.5000000000\"E", Edit(grid, "Central Meridian", "120 30 15.5E"));
                Assert.Equal((120 + 30 / 60.0 + 15.5 / 3600) * Deg, crs.ProjectionInfo.CentralMeridian, 12);
                // A leading minus sign on a latitude is shown as S.
                Assert.Equal("10°15'00.0000000000\"S", Edit(grid, "Latitude of Origin", "-10:15:00"));

                Assert.Same(crs.DatumTransInfo, page(3));
                // The shift and rotation rows appear only after a transformation model has been
                // chosen.
                Assert.Null(Find(grid, "Shift X (m)"));
                Edit(grid, "Transformation Model", "Bursa-7 Parameters");
                Edit(grid, "Rotation X (sec)", "1.5");
                Edit(grid, "Scale (ppm)", "2");
                // Rotations typed in arc-seconds are stored in radians, and a scale typed in ppm
                // is stored as a fraction (2 becomes 2e-6).
                Assert.Equal(1.5 * ConstantCRS.SecondToRadians, crs.DatumTransInfo.Dt_rx, 15);
                Assert.Equal(2e-6, crs.DatumTransInfo.Dt_scale, 15);

                Assert.Same(crs.HorizAdjInfo, page(4));
                Edit(grid, "Adjustment Model", "Four-Para Horizontal Adjustment");
                // This rotation is shown with three-digit degrees and no hemisphere letter.
                Assert.Equal("000°00'10.0000000000\"", Edit(grid, "Rotation", "0:00:10"));
                Assert.Equal(10 * ConstantCRS.SecondToRadians, crs.HorizAdjInfo.Ha_dr, 15);

                Assert.Same(crs.VertAdjInfo, page(5));
                Edit(grid, "Adjustment Model", "Three Grid Overlay");
                Edit(grid, "North Slope (ppm)", "3");
                Assert.Equal(3e-6, crs.VertAdjInfo.SlopeX, 15);

                Assert.Same(crs.PointAdjInfo, page(6));
                Edit(grid, "North Shift (m)", "0.125");
                Assert.Equal(0.125, crs.PointAdjInfo.DeltN);

                Assert.Same(crs.GeoidInfo, page(7));
                // Choosing a geoid format shows the row for the model file; Grid Format does the
                // same on the plane grid page.
                Edit(grid, "Geoid Format", "GTX");
                Assert.NotNull(Find(grid, "Geoid Model File"));

                Assert.Same(crs.PlaneGridInfo, page(8));
                Edit(grid, "Grid Format", "GRD");
                Assert.NotNull(Find(grid, "North Grid File"));
            }
        }

        /// <summary>
        /// Sets non-default values on most pages, so any field lost in a round trip changes the
        /// compared text.
        /// </summary>
        private static CRSProperty Sample()
        {
            var crs = new CRSProperty { StrName = "Harbour grid" };
            // Both axes set to 1; in the editor test, X = South is stored as 1.
            crs.CRSDefInfo.XPositive = crs.CRSDefInfo.YPositive = 1;
            crs.EllipsoidsInfo.SrcElpsoid.ElpsName = "WGS84";
            crs.EllipsoidsInfo.DstElpsoid.ElpsName = "IAG-75 (Xian80)";
            crs.ProjectionInfo.ProjWay = ProjectionManager.PROJ_GAUSSIAN3;
            crs.ProjectionInfo.CentralMeridian = 114 * Deg;
            crs.ProjectionInfo.OriginalLat = 0.25;
            crs.ProjectionInfo.FalseEast = 500000;
            crs.ProjectionInfo.Scale = 0.9996;
            crs.ProjectionInfo.ProjHeight = 35.5;
            crs.DatumTransInfo.DatumTransModel = 1;
            crs.DatumTransInfo.Dt_dx = -12.5;
            crs.DatumTransInfo.Dt_dy = 40.25;
            crs.DatumTransInfo.Dt_rz = 2e-6;
            crs.DatumTransInfo.Dt_scale = 3e-6;
            crs.HorizAdjInfo.HorizAdjModel = HorizontalAdjModelCLR.HorizAdjFourParas;
            crs.HorizAdjInfo.Ha_dx = 0.5;
            crs.HorizAdjInfo.Ha_dr = 1e-5;
            crs.HorizAdjInfo.Ha_scale = 1.000002;
            crs.VertAdjInfo.FittingAlgorithm = VerticalAdjModelCLR.VertAdjCurve;
            crs.VertAdjInfo.CoeffA = 0.1;
            crs.VertAdjInfo.CoeffF = -0.002;
            crs.VertAdjInfo.OrgX0 = 3400000;
            crs.PointAdjInfo.DeltE = -0.03;
            crs.GeoidInfo.InterpMethod = 1;
            return crs;
        }

        /// <summary>The definition as text, so two definitions compare property by property.</summary>
        private static string Text(CRSProperty crs)
        {
            // XmlSerializer writes the public read/write properties, so equal text means those
            // properties match.
            var xml = new XmlSerializer(typeof(CRSProperty));
            var text = new StringWriter();
            xml.Serialize(text, crs);
            return text.ToString();
        }

        [Fact]
        public void DefinitionSavedToCrdFileLoadsBackEqual()
        {
            string path = Path.Combine(Path.GetTempPath(), "hydronav-crs-" + Guid.NewGuid().ToString("N") + ".crd");
            try
            {
                CRSProperty crs = Sample();
                // The file written by Save must also be readable by the BranoVio reader, which
                // fills the tree passed by reference.
                crs.Save(path);
                CRSTreeBRANOVIO tree = null;
                Assert.True(BranoVio.ReadCRDFile(path, ref tree));
                CRSProperty loaded = CRSProperty.Load(path);
                // The target ellipsoid is kept by name, not reset to the catalogue default.
                Assert.Equal("IAG-75 (Xian80)", loaded.EllipsoidsInfo.DstElpsoid.ElpsName);
                Assert.Equal(Text(crs), Text(loaded));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DefinitionConvertsToTreeAndBackWithoutLoss()
        {
            CRSProperty crs = Sample();
            CRSTreeBRANOVIO tree = ConvertCRS.CRSPropertyToCRSTreeBRANOVIO(crs);
            // The central meridian passes into the tree unchanged, in radians.
            Assert.Equal(114 * Deg, tree.cRSDefZALNOLOR.projZALNOLOR.lon0);
            // Only the ellipsoid name was set, and the tree gets the semi-major axis 6378140 from
            // the catalogue entry for that name.
            Assert.Equal(6378140.0, tree.datumZALNOLOR.dstEllipsoidZALNOLOR.semiMajor);
            Assert.Equal("IAG-75 (Xian80)", tree.datumZALNOLOR.dstEllipsoidZALNOLOR.name);
            // The curve fitting algorithm becomes method 3 in the tree.
            Assert.Equal(3, tree.cRSDefZALNOLOR.vertlAdjZALNOLOR.method);
            // With X stored as 1, the tree's isNorthPositive is false.
            Assert.False(tree.cRSDefZALNOLOR.isNorthPositive);
            Assert.Equal(Text(crs), Text(ConvertCRS.CRSTreeBRANOVIOToCRSProperty(tree)));
        }

        [Fact]
        public void GeoidPageReadsTheHeaderOfTheChosenGridFile()
        {
            // NOAA GTX, big-endian: south, west, dlat, dlon (degrees), rows, cols.
            string file = Path.Combine(Path.GetTempPath(), "hydronav-geoid-" + Guid.NewGuid().ToString("N") + ".gtx");
            var bytes = new List<byte>();
            // BitConverter bytes are reversed to write the header big-endian.
            foreach (double d in new[] { 30.0, 100.0, 0.5, 0.25 }) bytes.AddRange(Enumerable.Reverse(BitConverter.GetBytes(d)));
            foreach (int i in new[] { 5, 13 }) bytes.AddRange(Enumerable.Reverse(BitConverter.GetBytes(i)));
            // The body is 5 × 13 four-byte values, all zero.
            bytes.AddRange(new byte[5 * 13 * 4]);
            File.WriteAllBytes(file, bytes.ToArray());
            try
            {
                // The page looks in <program folder>\Geoid\; under the test host that is the SDK's
                // folder, so the file is named relative to it rather than copied there.
                int depth = Application.StartupPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length + 1;
                string name = string.Concat(Enumerable.Repeat("../", depth)) + file.TrimStart('/');
                var geoid = new CRSProperty().GeoidInfo;
                // Setting values through the property descriptors runs the same setters the grid
                // uses; the format is set before the file, and choosing the file reads its header.
                PropertyDescriptorCollection rows = TypeDescriptor.GetProperties(geoid);
                rows["GeoidFormatStr"].SetValue(geoid, "GTX");
                rows["GeoidModelNameStr"].SetValue(geoid, name);
                // Maximums follow from the header: 30 + (5−1)·0.5 = 32 and 100 + (13−1)·0.25 =
                // 103.
                Assert.Equal(new[] { 30.0, 32.0, 100.0, 103.0, 0.5, 0.25 },
                    new[] { geoid.MinLat, geoid.MaxLat, geoid.MinLon, geoid.MaxLon, geoid.LatResolution, geoid.LonResolution }
                        .Select(s => Math.Round(double.Parse(s, CultureInfo.InvariantCulture), 9)));
                Assert.Equal(new[] { 5, 13 }, new[] { geoid.TotalRows, geoid.TotalCols });
                Assert.Equal("GTX", geoid.GeoidFormat);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EllipsoidAndProjectionCataloguesLoad()
        {
            EllipsoidProperty wgs = EllipsoidManager.EllipsoidList.Single(e => e.ElpsName == "WGS84");
            Assert.Equal(new[] { 6378137.0, 298.257223563 }, new[] { wgs.SemiMajor, wgs.FlatInv });
            Assert.Contains(EllipsoidManager.EllipsoidList, e => e.ElpsName == "Bessel 1841" && e.SemiMajor == 6377397.155);
            // The projection catalogue holds 31 names, and HashtableName maps a name to its
            // projection constant.
            Assert.Equal(31, ProjectionManager.ProjNameList.Count);
            Assert.Equal(ProjectionManager.PROJ_UTM, ProjectionManager.HashtableName["UTM"]);

            // Switching to zh-CN reloads the ellipsoid list from that language's resources.
            CRSProperty.LoadResource("zh-CN");
            Assert.Contains(EllipsoidManager.EllipsoidList, e => e.ElpsName == "克拉索夫斯基椭球(北京54)" && e.FlatInv == 298.3);
            // The last ElpsIndex equals Count − 1 after the reload.
            Assert.Equal(EllipsoidManager.EllipsoidList.Count - 1, EllipsoidManager.EllipsoidList.Last().ElpsIndex);
        }

        [Fact]
        public void AngleTextAndUtmZoneRules()
        {
            // A trailing S makes the result negative: 30°15'36" = 30.26° ≈ 0.528137 rad, so the
            // result is −0.528137.
            Assert.Equal(-(30 + 15 / 60.0 + 36 / 3600.0) * Deg, ConvertCRS.StrToRadin("30:15:36S", AngleCLR.ANGSTYLE.ANG), 12);
            // A negative longitude is written with W and three-digit degrees.
            Assert.Equal("030°15'36.0000000000\"W", ConvertCRS.RadinToStr(-(30 + 15 / 60.0 + 36 / 3600.0) * Deg, AngleCLR.LATORLON.LONGITUDE, AngleCLR.ANGSTYLE.ANG));
            Assert.True(ConvertCRS.IsValidDMSValue("30:15:36N", out double north));
            Assert.Equal(0.528137, north, 6);
            Assert.False(ConvertCRS.IsValidDMSValue("north", out _));
            // Zone 31 has central meridian 6·31−183 = 3°. Going the other way, zone =
            // floor((lon+180)/6)+1, so 117 gives floor(297/6)+1 = 50 and −177 gives 1.
            Assert.Equal(3.0, ConvertCRS.UTMZoneToAngle(31));
            Assert.Equal(50, ConvertCRS.AngleToUTMZone(117));
            Assert.Equal(1, ConvertCRS.AngleToUTMZone(-177));
        }

        [Fact]
        public void LoadFallsBackToXmlAndNeverReturnsNull()
        {
            string path = Path.Combine(Path.GetTempPath(), "hydronav-crs-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                CRSProperty crs = Sample();
                using (var file = File.Create(path))
                {
                    new XmlSerializer(typeof(CRSProperty)).Serialize(file, crs);
                }
                // A plain XML file that is not a CRD file still loads through the XML fallback.
                Assert.Equal(Text(crs), Text(CRSProperty.Load(path)));
                File.Delete(path);
                // For a missing file, Load returns a default definition instead of null.
                Assert.Equal(Text(new CRSProperty()), Text(CRSProperty.Load(path)));
            }
            finally
            {
                // File.Delete does nothing when the file is already gone, so this second delete is
                // harmless.
                File.Delete(path);
            }
        }
    }
}
