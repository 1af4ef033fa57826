/*
 * Drives the static CoordinatesConverter along its whole path. A coordinate definition, built as a
 * record by Tree or filled in the editor's CRSProperty, is made current. Geodetic latitude and
 * longitude in radians, with a height in metres, are then converted to northing, easting and
 * height and back. The converter works from the definition it was last given, so each check first
 * calls Use or UpdateCRSProperty, and AssertRoundTrip relies on whatever is current. Coverage
 * includes projections against expected values, datum shifts, geoid files, vertical and plane-grid
 * adjustments, an NTv2 grid, and the offset, depth and angle-text helpers.
 */
using System;
using System.IO;
using System.Text;
using BellaVia;
using branoVio;
using CRSPropertyGrid;
using GARVIVEX.HydroNav.Common;
using Xunit;

namespace HydroNav.Tests
{
    [Collection("ProjectState")]
    public class CoordinateConversionTests
    {
        /// <summary>
        /// Turns degrees, minutes and seconds into radians, applying the sign of d to the whole
        /// sum; D(50, 30) is 50.5°, about 0.881391 rad. A zero d counts as positive, so a negative
        /// angle under one degree has to be written as −D(0, …).
        /// </summary>
        private static double D(double d, double m = 0, double s = 0) { return Math.Sign(d == 0 ? 1 : d) * (Math.Abs(d) + m / 60 + s / 3600) * Math.PI / 180; }

        private const double Wgs84A = 6378137, Wgs84F = 298.257223563;

        /// <summary>A definition with the same source and target ellipsoid and no adjustments.</summary>
        private static CRSTreeBRANOVIO Tree(int method, double a, double invF, Action<ProjBRANOVIO> set)
        {
            // Both axes are set positive, the scale starts at 1 and the hemisphere at north. set
            // runs last, so a case can override any of these.
            CRSTreeBRANOVIO t = new CRSTreeBRANOVIO();
            t.cRSDefZALNOLOR.isNorthPositive = t.cRSDefZALNOLOR.isEastPositive = true;
            foreach (EllipsoidBRANOVIO e in new[] { t.datumZALNOLOR.srcEllipsoidZALNOLOR, t.datumZALNOLOR.dstEllipsoidZALNOLOR })
            {
                e.semiMajor = a;
                e.invFlattening = invF;
            }
            ProjBRANOVIO p = t.cRSDefZALNOLOR.projZALNOLOR;
            p.method = method;
            p.scale = 1;
            p.hemisphere = (short)'N';
            set(p);
            return t;
        }

        /// <summary>
        /// Use makes t the current definition, which it stays for a following AssertRoundTrip. The
        /// outputs start at zero because the converter takes them by ref.
        /// </summary>
        private static void Forward(CRSTreeBRANOVIO t, double lat, double lon, double h, out double n, out double e, out double hh)
        {
            CoordinatesConverter.Use(t);
            n = e = hh = 0;
            CoordinatesConverter.ConvertToProjectCoordinate(lat, lon, h, ref n, ref e, ref hh);
        }

        /// <summary>
        /// Inverts with the current definition. Multiplying the radian errors by 6.4e6, about the
        /// Earth's radius in metres, turns them into ground distance, and the longitude error is
        /// further scaled by cos(lat) because meridians converge. Both must stay under 1e-4 m, and
        /// the height must match to four decimals.
        /// </summary>
        private static void AssertRoundTrip(double lat, double lon, double h, double n, double e, double hh)
        {
            double b = 0, l = 0, back = 0;
            CoordinatesConverter.ConvertToGeodetic(n, e, hh, ref b, ref l, ref back);
            Assert.True(Math.Abs(b - lat) * 6.4e6 < 1e-4 && Math.Abs(l - lon) * 6.4e6 * Math.Cos(lat) < 1e-4, "round trip " + (b - lat) + " " + (l - lon));
            Assert.Equal(h, back, 4);
        }

        [Fact]
        public void ProjectDefinitionFromTheEditorConvertsWithItsAdjustments()
        {
            // EPSG Guidance Note 7-2, transverse Mercator (British National Grid on Airy 1830).
            CRSProperty crs = new CRSProperty();
            foreach (EllipsoidProperty el in new[] { crs.EllipsoidsInfo.SrcElpsoid, crs.EllipsoidsInfo.DstElpsoid })
            {
                el.SemiMajor = 6377563.396;
                el.FlatInv = 299.3249646;
            }
            crs.ProjectionInfo.ProjWay = ProjectionManager.PROJ_TM;
            crs.ProjectionInfo.CentralMeridian = D(-2);
            crs.ProjectionInfo.OriginalLat = D(49);
            crs.ProjectionInfo.Scale = 0.9996012717;
            crs.ProjectionInfo.FalseEast = 400000;
            crs.ProjectionInfo.FalseNorth = -100000;
            crs.DatumTransInfo.DatumTransModel = 0;
            // UpdateCRSProperty does for the editor's property what Use does for a record; it is
            // called again once the adjustments are set.
            CoordinatesConverter.UpdateCRSProperty(crs);
            double n = 0, e = 0, h = 0;
            // These n and e are taken before any adjustment is set, and they are the base of the
            // expected values below.
            CoordinatesConverter.ConvertToNEH(D(50, 30), D(0, 30), 10, ref n, ref e, ref h);
            Assert.Equal(69740.492, n, 2);
            Assert.Equal(577274.983, e, 2);

            // Four parameters and a fixed height shift, as FormConvertParameter applies them.
            crs.HorizAdjInfo.HorizAdjModel = CRSCLR.HorizontalAdjModelCLR.HorizAdjFourParas;
            crs.HorizAdjInfo.Ha_dx = 100;
            crs.HorizAdjInfo.Ha_dy = -50;
            crs.HorizAdjInfo.Ha_dr = 0.001;
            crs.HorizAdjInfo.Ha_scale = 1.0001;
            crs.VertAdjInfo.FittingAlgorithm = CRSCLR.VerticalAdjModelCLR.VertAdjFixed;
            crs.VertAdjInfo.CoeffA = 2.5;
            CoordinatesConverter.UpdateCRSProperty(crs);
            double x = 0, y = 0, hh = 0;
            CoordinatesConverter.ConvertToProjectCoordinate(D(50, 30), D(0, 30), 10, ref x, ref y, ref hh);
            // Four-parameter form: the shift plus the scale times (n, e) rotated by 0.001 rad.
            // With n ≈ 69740 and e ≈ 577275, the rotation takes about 577 m off the north value,
            // giving x near 69270.
            Assert.Equal(100 + 1.0001 * (n * Math.Cos(0.001) - e * Math.Sin(0.001)), x, 4);
            Assert.Equal(-50 + 1.0001 * (n * Math.Sin(0.001) + e * Math.Cos(0.001)), y, 4);
            // The fixed vertical model adds CoeffA to the height: 10 + 2.5.
            Assert.Equal(12.5, hh, 6);
            // The way back has to undo both adjustments to reach the starting point.
            AssertRoundTrip(D(50, 30), D(0, 30), 10, x, y, hh);
        }

        [Fact]
        public void ProjectionsMatchPublishedExamples()
        {
            // EPSG Guidance Note 7-2 worked examples: (tree, latitude, longitude, northing, easting).
            var cases = new (CRSTreeBRANOVIO tree, double lat, double lon, double n, double e)[]
            {
                (Tree(15, 6378206.4, 294.9786982, p => { p.lon0 = D(-99); p.lat0 = D(27, 50); p.stdLat1 = D(28, 23); p.stdLat2 = D(30, 17); p.east0 = 609601.2192; }), D(28, 30), D(-96), 77650.94, 903277.80),
                (Tree(18, 6377397.155, 299.15281, p => { p.lon0 = D(110); p.scale = 0.997; p.east0 = 3900000; p.north0 = 900000; }), D(-3), D(120), 569150.82, 5009726.58),
                (Tree(27, Wgs84A, Wgs84F, p => { p.scale = 0.994; p.east0 = 2000000; p.north0 = 2000000; }), D(73), D(44), 632668.43, 3320416.75),
                (Tree(30, 6377397.155, 299.15281, p => { p.lon0 = D(5, 23, 15.5); p.lat0 = D(52, 9, 22.178); p.scale = 0.9999079; p.east0 = 155000; p.north0 = 463000; }), D(53), D(6), 557057.74, 196105.28),
                (Tree(41, 6377298.556, 300.8017, p => { p.lon0 = D(115); p.lat0 = D(4); p.azimuth = D(53, 18, 56.9537); p.garmmac = D(53, 7, 48.3685); p.garmmacCorrect = true; p.skewOrig = 1; p.scale = 0.99984; p.east0 = 590476.87; p.north0 = 442857.65; }), D(5, 23, 14.1129), D(115, 48, 19.8196), 596562.78, 679245.73),
                (Tree(37, 6377397.155, 299.15281, p => { p.lon0 = D(24, 50); p.lat0 = D(49, 30); p.azimuth = D(30, 17, 17.30311); p.stdLat1 = D(78, 30); p.scale = 0.9999; }), D(50, 12, 32.442), D(16, 50, 59.179), 1050538.63, 568991.00),
                (Tree(0, 6378206.4, 294.9786982, p => { p.lon0 = D(-96); p.lat0 = D(23); p.stdLat1 = D(29, 30); p.stdLat2 = D(45, 30); }), D(35), D(-75), 1535925.00, 1885472.73),
                (Tree(34, Wgs84A, Wgs84F, p => { p.lon0 = D(117); p.zone = 50; }), D(30), D(117), 3318785.35, 500000.00),
            };
            foreach (var c in cases)
            {
                double n, e, h;
                Forward(c.tree, c.lat, c.lon, 0, out n, out e, out h);
                // Each case allows 0.01 m on northing and easting, names its method code in the
                // failure message, and must then invert at height 0.
                Assert.True(Math.Abs(n - c.n) < 0.01 && Math.Abs(e - c.e) < 0.01, "method " + c.tree.cRSDefZALNOLOR.projZALNOLOR.method + ": " + n + ", " + e);
                AssertRoundTrip(c.lat, c.lon, 0, n, e, h);
            }
        }

        [Fact]
        public void EveryOfferedProjectionConvertsForwardAndBack()
        {
            ProjectionManager.Initialize();
            int[] codes = { 38, 39, 40, 34, 18, 17, 32, 24, 41, 14, 15, 23, 33, 27, 26, 2, 4, 31, 5, 0, 1, 13, 25, 28, 30, 6, 7, 20, 21, 29, 36, 8, 37 };
            foreach (int code in codes)
            {
                CRSTreeBRANOVIO t = Tree(code, Wgs84A, Wgs84F, p =>
                {
                    // One parameter set serves every code, so each method finds whatever values it
                    // reads. Only code 37 gets a different first standard parallel, the same
                    // 78°30' as its worked case above.
                    p.lon0 = D(112); p.lat0 = D(30); p.east0 = 500000; p.stdLat1 = code == 37 ? D(78, 30) : D(25); p.stdLat2 = D(47);
                    p.phi1 = D(28); p.lam1 = D(108); p.phi2 = D(33); p.lam2 = D(115); p.azimuth = D(40);
                });
                // Codes 33, 27 and 26 are tried at 75° north and the rest at 31°12'; the longitude
                // is 113°30' for all of them.
                double lat = code == 33 || code == 27 || code == 26 ? D(75) : D(31, 12), lon = D(113, 30);
                // Code 23 gets its own origin and parallels, the second a fraction of a second
                // short of 90°.
                if (code == 23) { t.cRSDefZALNOLOR.projZALNOLOR.lat0 = D(80); t.cRSDefZALNOLOR.projZALNOLOR.stdLat1 = D(71); t.cRSDefZALNOLOR.projZALNOLOR.stdLat2 = D(89, 59, 58); lat = D(75); }
                double n, e, h;
                Forward(t, lat, lon, 15, out n, out e, out h);
                // Only NaN is ruled out here and the values are not compared, but the height of 15
                // m has to survive the round trip.
                Assert.False(double.IsNaN(n) || double.IsNaN(e), "method " + code);
                AssertRoundTrip(lat, lon, 15, n, e, h);
            }
        }

        [Fact]
        public void DatumTransformationFollowsTheRecord()
        {
            // EPSG 9606 example, WGS 72 to WGS 84: tz 4.5 m, rz 0.554", scale 0.219 ppm.
            Func<int, CRSTreeBRANOVIO> make = direction =>
            {
                // The source ellipsoid differs from the WGS 84 target, so the conversion includes
                // a datum change. Method 1 takes dz, rz and scale as the example gives them.
                CRSTreeBRANOVIO t = Tree(34, Wgs84A, Wgs84F, p => { p.lon0 = D(3); });
                t.datumZALNOLOR.srcEllipsoidZALNOLOR.semiMajor = 6378135;
                t.datumZALNOLOR.srcEllipsoidZALNOLOR.invFlattening = 298.26;
                DatumTransBRANOVIO d = t.datumZALNOLOR.datumTransZALNOLOR;
                d.method = 1;
                d.rotationDirection = direction;
                d.dz = 4.5;
                // Dividing by 206264.806…, the arc-seconds in a radian, turns 0.554″ into radians.
                // The sign flips with rotationDirection, so both trees describe the same change
                // and must give the same result.
                d.rz = (direction == 0 ? 1 : -1) * 0.554 / 206264.80624709636;
                d.scale = 0.219e-6;
                return t;
            };
            // The target of the example, X 3657660.78, Y 255778.43, Z 5201387.75, as WGS 84 geodetic.
            double tLat, tLon, tH;
            // Geodetic turns the geocentric target into WGS 84 latitude, longitude and height;
            // projecting that with a shift-free tree gives the expected en, ee and eh.
            Geodetic(3657660.78, 255778.43, 5201387.75, out tLat, out tLon, out tH);
            double en, ee, eh;
            Forward(Tree(34, Wgs84A, Wgs84F, p => { p.lon0 = D(3); }), tLat, tLon, tH, out en, out ee, out eh);
            foreach (int direction in new[] { 0, 1 })
            {
                double n, e, h;
                Forward(make(direction), D(55), D(4), 0, out n, out e, out h);
                // For either direction, all three values must agree within 2 cm.
                Assert.True(Math.Abs(n - en) < 0.02 && Math.Abs(e - ee) < 0.02 && Math.Abs(h - eh) < 0.02, "direction " + direction);
                AssertRoundTrip(D(55), D(4), 0, n, e, h);
            }

            // Rates over ten years equal the parameters they reach; a rotation about the point itself moves nothing.
            CRSTreeBRANOVIO moving = make(0), fixedTree = make(0);
            DateTime now = DateTime.UtcNow;
            // t0 is the current UTC date as a decimal year, taken at mid-day, less 10 years. With
            // dxdot 0.1 the rate adds 0.1 × 10 = 1.0, equal to fixedTree's dx, to within 1 mm.
            moving.datumZALNOLOR.datumTransZALNOLOR.t0 = now.Year + (now.DayOfYear - 0.5) / (DateTime.IsLeapYear(now.Year) ? 366.0 : 365.0) - 10;
            moving.datumZALNOLOR.datumTransZALNOLOR.dxdot = 0.1;
            fixedTree.datumZALNOLOR.datumTransZALNOLOR.dx = 1.0;
            double n1, e1, h1, n2, e2, h2;
            Forward(moving, D(55), D(4), 0, out n1, out e1, out h1);
            Forward(fixedTree, D(55), D(4), 0, out n2, out e2, out h2);
            Assert.True(Math.Abs(n1 - n2) < 1e-3 && Math.Abs(e1 - e2) < 1e-3);

            // Molodensky three parameters agree with the geocentric shift and invert exactly.
            CRSTreeBRANOVIO molodensky = make(0), bursa = make(0);
            foreach (CRSTreeBRANOVIO t in new[] { molodensky, bursa })
            {
                DatumTransBRANOVIO d = t.datumZALNOLOR.datumTransZALNOLOR;
                d.method = t == molodensky ? 2 : 1;
                // Both trees get the same three shifts with rotation and scale cleared, method 2
                // on one and 1 on the other. At 30 m height they must agree within 0.5 m.
                d.dx = -87; d.dy = -98; d.dz = -121; d.rz = 0; d.scale = 0;
            }
            Forward(molodensky, D(55), D(4), 30, out n1, out e1, out h1);
            Forward(bursa, D(55), D(4), 30, out n2, out e2, out h2);
            Assert.True(Math.Abs(n1 - n2) < 0.5 && Math.Abs(e1 - e2) < 0.5 && Math.Abs(h1 - h2) < 0.5);
            // The last Forward left bursa current, so Use switches back before the Molodensky
            // round trip.
            CoordinatesConverter.Use(molodensky);
            AssertRoundTrip(D(55), D(4), 30, n1, e1, h1);
        }

        [Fact]
        public void GeoidAndVerticalAdjustmentsGiveTheHeight()
        {
            // A 3 x 3 GTX geoid from 29N 111E at 1 degree spacing, N = 10 + row + 2 col.
            string path = Path.Combine(Path.GetTempPath(), "test_geoid.gtx");
            // GTX layout: big-endian south latitude, west longitude and the two spacings in
            // degrees, then the row and column counts, then the values as floats row by row from
            // the south. Big flips BitConverter's bytes to big-endian.
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                foreach (double v in new[] { 29.0, 111.0, 1.0, 1.0 }) { w.Write(Big(BitConverter.GetBytes(v))); }
                foreach (int v in new[] { 3, 3 }) { w.Write(Big(BitConverter.GetBytes(v))); }
                for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++) { w.Write(Big(BitConverter.GetBytes((float)(10 + r + 2 * c)))); }
            }
            CRSTreeBRANOVIO t = Tree(32, Wgs84A, Wgs84F, p => { p.lon0 = D(112); p.scale = 1; });
            t.geoidZALNOLOR.model = 20;
            t.geoidZALNOLOR.fileFullName = path;
            double n, e, h;
            Forward(t, D(30.5), D(112.25), 50, out n, out e, out h);
            // At 30.5N 112.25E the point sits at row 1.5 and column 1.25, so N = 10 + 1.5 + 2.5 =
            // 14 and the height drops from 50 to 36. The values are linear in row and column, so
            // no interpolation error is allowed for.
            Assert.Equal(50 - (10 + 1.5 + 2 * 1.25), h, 6);
            AssertRoundTrip(D(30.5), D(112.25), 50, n, e, h);

            // Curved-surface fit from point pairs: heights made with known coefficients come back.
            double[] a = { 1.5, 2e-4, -1e-4, 3e-8, -2e-8, 1e-8 };
            PointStruct_CLR[] pts = new PointStruct_CLR[8];
            for (int i = 0; i < pts.Length; i++)
            {
                // i % 4 steps latitude from 30.2° to 30.5°, and the integer i / 2 steps longitude
                // from 111.8° to 112.25°, so each longitude gets two latitudes.
                double lat = D(30.2 + 0.1 * (i % 4)), lon = D(111.8 + 0.15 * (i / 2));
                double pn = 0, pe = 0, ph = 0;
                // t, made current by the Forward above, is still current here, so ph already has
                // the geoid applied.
                CoordinatesConverter.ConvertToNEH(lat, lon, 40, ref pn, ref pe, ref ph);
                pts[i] = new PointStruct_CLR(1, lat, lon, 40, pn, pe, 0);
                // The local height is the converted height plus Surface at the point's offsets
                // from 3400000 N and 500000 E, and the fit has to recover those coefficients.
                pts[i].loc_h = ph + Surface(a, pn - 3400000, pe - 500000);
            }
            HoriAdjBRANOVIO hadj = new HoriAdjBRANOVIO();
            VertlAdjBRANOVIO vadj = new VertlAdjBRANOVIO();
            double[] hres = new double[16], vres = new double[8];
            // A return of 0 means the fit succeeded. With six terms and heights made exactly from
            // them, each of the eight residuals stays under 0.1 mm.
            Assert.Equal(0, CoordinatesConverter.CalPlaneVerticalAdjParams(pts, pts, 0, ref hadj, ref hres, 3, ref vadj, ref vres));
            Assert.All(vres, r => Assert.True(Math.Abs(r) < 1e-4));
            // Use is called again so the converter works with the fitted adjustment now stored in
            // t.
            t.cRSDefZALNOLOR.vertlAdjZALNOLOR = vadj;
            CoordinatesConverter.Use(t);
            double x = 0, y = 0, hh = 0;
            CoordinatesConverter.ConvertToProjectCoordinate(D(30.5), D(112.25), 50, ref x, ref y, ref hh);
            // The expected value is the geoid-corrected h plus the surface at this point's own
            // offsets, to three decimals.
            Assert.Equal(h + Surface(a, n - 3400000, e - 500000), hh, 3);
            // With no point pairs the fit returns −1.
            Assert.Equal(-1, CoordinatesConverter.CalPlaneVerticalAdjParams(new PointStruct_CLR[0], new PointStruct_CLR[0], 0, ref hadj, ref hres, 3, ref vadj, ref vres));
            File.Delete(path);

            // Plane grid: Surfer grids of north and east shifts over the projected area, shift = 0.1 + 1e-5 * north.
            CRSTreeBRANOVIO grid = Tree(32, Wgs84A, Wgs84F, p => { p.lon0 = D(112); });
            string north = Path.Combine(Path.GetTempPath(), "test_dn.grd"), east = Path.Combine(Path.GetTempPath(), "test_de.grd");
            foreach (string f in new[] { north, east })
            {
                // Surfer ASCII grid: 2 × 2 nodes, easting −100000 to 100000, northing 3300000 to
                // 3500000, a value-range line, then one row per northing from the south. The north
                // grid is 33.1 on its south row and 35.1 on its north row, and the east grid is −1
                // everywhere.
                File.WriteAllText(f, "DSAA\n2 2\n-100000 100000\n3300000 3500000\n0 1\n" + (f == north ? "33.1 33.1\n35.1 35.1\n" : "-1 -1\n-1 -1\n"));
            }
            grid.planeGridZALNOLOR.model = 2;
            grid.planeGridZALNOLOR.fileFullName1 = north;
            grid.planeGridZALNOLOR.fileFullName2 = east;
            double gn, ge, gh, qn, qe, qh;
            Forward(grid, D(30.5), D(112.25), 0, out gn, out ge, out gh);
            Forward(Tree(32, Wgs84A, Wgs84F, p => { p.lon0 = D(112); }), D(30.5), D(112.25), 0, out qn, out qe, out qh);
            // The north shift is interpolated between 33.1 and 35.1, so a northing near 3376 km
            // adds about 0.76 to 33.1. The east shift is a constant −1.
            Assert.Equal(qn + 33.1 + 2 * (qn - 3300000) / 200000, gn, 6);
            Assert.Equal(qe - 1, ge, 6);
            // The Forward with the plain tree left that tree current, so grid is made current
            // again before the round trip.
            CoordinatesConverter.Use(grid);
            AssertRoundTrip(D(30.5), D(112.25), 0, gn, ge, gh);
            File.Delete(north);
            File.Delete(east);
        }

        [Fact]
        public void LambertTwoParallelsWithAStoredScaleRoundTrips()
        {
            // The editor hides the scale for two parallels but keeps a value typed earlier.
            double n, e, h;
            // Only the round trip is checked, so the forward and inverse must treat the kept scale
            // of 0.9996 the same way.
            Forward(Tree(15, Wgs84A, Wgs84F, p => { p.lon0 = D(112); p.lat0 = D(30); p.stdLat1 = D(25); p.stdLat2 = D(47); p.scale = 0.9996; }), D(31, 12), D(113, 30), 0, out n, out e, out h);
            AssertRoundTrip(D(31, 12), D(113, 30), 0, n, e, h);
        }

        [Fact]
        public void Ntv2DatumGridShiftsForwardAndBack()
        {
            // A 3 x 3 NTv2 grid, 30N to 32N, 114E to 112E (E_LONG, W_LONG positive west), 1 degree apart:
            // latitude shift 1 + row, longitude shift (west) 2 + column from the east, in seconds.
            string path = Path.Combine(Path.GetTempPath(), "test_datum.gsb");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // rec writes one 16-byte record: the key padded with spaces to eight ASCII bytes,
                // then the value padded with zero bytes to eight.
                Action<string, byte[]> rec = (key, v) => { w.Write(Encoding.ASCII.GetBytes(key.PadRight(8))); w.Write(v); w.Write(new byte[8 - v.Length]); };
                rec("NUM_OREC", BitConverter.GetBytes(11));
                rec("NUM_SREC", BitConverter.GetBytes(11));
                rec("NUM_FILE", BitConverter.GetBytes(1));
                rec("GS_TYPE", Encoding.ASCII.GetBytes("SECONDS "));
                // The eleven keyless records leave the header fields this grid does not set empty,
                // and they bring the six extent values and GS_COUNT to their sub-grid header
                // positions.
                for (int i = 0; i < 11; i++) { rec("", new byte[0]); }
                // The extent is in seconds, so 30° is 108000. The longitudes are negated because
                // the file counts west as positive.
                foreach (double v in new[] { 30.0, 32, -114, -112, 1, 1 }) { rec("", BitConverter.GetBytes(v * 3600)); }
                rec("GS_COUNT", BitConverter.GetBytes(9));
                // Each node holds four little-endian floats: latitude shift 1 + row, longitude
                // shift 2 + column, then two zero accuracy values.
                for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++) foreach (float v in new[] { 1f + r, 2f + c, 0, 0 }) { w.Write(v); }
            }
            CRSTreeBRANOVIO t = Tree(32, Wgs84A, Wgs84F, p => { p.lon0 = D(112); });
            // Method 7 takes its grid file from the geoid record's full name.
            t.datumZALNOLOR.datumTransZALNOLOR.method = 7;
            t.geoidZALNOLOR.fileFullName = path;
            double n, e, h, sn, se, sh;
            Forward(t, D(30.5), D(112.25), 0, out n, out e, out h);
            // Row 0.5, column 1.75 from the east: 1.5" north, 3.75" west.
            Forward(Tree(32, Wgs84A, Wgs84F, p => { p.lon0 = D(112); }), D(30.5, 0, 1.5), D(112.25) - D(0, 0, 3.75), 0, out sn, out se, out sh);
            Assert.True(Math.Abs(n - sn) < 1e-4 && Math.Abs(e - se) < 1e-4, n - sn + " " + (e - se));
            // Use(t) brings the grid tree back after the plain one.
            CoordinatesConverter.Use(t);
            AssertRoundTrip(D(30.5), D(112.25), 0, n, e, h);
            // On the edges and corners the shifts (north, west) carry points out of the grid or
            // bring the back iteration's steps outside it: each point still comes back to itself.
            foreach (double[] p in new[] { new[] { 30.0, 112.0 }, new[] { 30.0, 113.0 }, new[] { 30.0, 114.0 }, new[] { 31.0, 114.0 },
                new[] { 32.0, 114.0 }, new[] { 32.0, 113.0 }, new[] { 32.0, 112.0 }, new[] { 31.0, 112.0 } })
            {
                double b = 0, l = 0, back = 0;
                Forward(t, D(p[0]), D(p[1]), 0, out n, out e, out h);
                CoordinatesConverter.ConvertToGeodetic(n, e, h, ref b, ref l, ref back);
                // Corners and edges are held to 1e-6 m, tighter than AssertRoundTrip, and the
                // longitude error has no cos(lat) factor.
                Assert.True(Math.Abs(b - D(p[0])) * 6.4e6 < 1e-6 && Math.Abs(l - D(p[1])) * 6.4e6 < 1e-6, p[0] + " " + p[1] + ": " + (b - D(p[0])) + " " + (l - D(p[1])));
            }
            // The editor's geoid page reads the grid's header (format code 2: any name it does not know).
            int error = 0, rows = 0, cols = 0;
            double s0 = 0, n0 = 0, w0 = 0, e0 = 0, dLat = 0, dLon = 0;
            // The header comes back in radians, with west and east as positive-east 112° and 114°,
            // though the file stored them positive west.
            Assert.True(new GeoidDBCLR().ReadGeoidFileHeadInfo(path, 2, ref error, ref s0, ref n0, ref w0, ref e0, ref dLat, ref dLon, ref rows, ref cols));
            double[] extent = { s0, n0, w0, e0, dLat, dLon }, expected = { D(30), D(32), D(112), D(114), D(1), D(1) };
            for (int i = 0; i < 6; i++) { Assert.Equal(expected[i], extent[i], 12); }
            // Error 0, and 3 rows by 3 columns, matching the 3 × 3 grid.
            Assert.Equal(new[] { 0, 3, 3 }, new[] { error, rows, cols });
            File.Delete(path);
        }

        [Fact]
        public void OffsetsDepthsAndAngleTextFollowTheirRules()
        {
            double dx, dy, dh;
            // Heading east: 2 m ahead is east, 1 m to the right is south; the antenna height comes off.
            CoordinatesConverter.CorrectCoordinate(1000, 2000, 10, Math.PI / 2, 1.5, 1, 2, -0.5, 0.1, 0.2, 0.3, out dx, out dy, out dh);
            // Heading π/2 is east, so 2 m ahead adds to the second coordinate and 1 m to the right
            // takes 1 off the first. The last three arguments add straight on, and the height
            // loses 0.5 and 1.5 before gaining 0.3.
            Assert.Equal(1000 - 1 + 0.1, dx, 9);
            Assert.Equal(2000 + 2 + 0.2, dy, 9);
            Assert.Equal(10 - 0.5 - 1.5 + 0.3, dh, 9);
            double depth, back;
            // CorrectDepth adds 0.7 (12.3 → 13.0), and BackCorrectDepth takes it off again.
            CoordinatesConverter.CorrectDepth(12.3, 0.7, out depth);
            CoordinatesConverter.BackCorrectDepth(depth, 0.7, out back);
            Assert.Equal(13.0, depth, 9);
            Assert.Equal(12.3, back, 9);

            double rad;
            // 59.9999996″ rounds to 60.000000 at six decimals and carries into the minutes, giving
            // 13'00.000000 with the sign in front.
            string text = CoordinatesConverter.TranRadianToDMS(D(-30, 12, 59.9999996), "00.000000");
            Assert.Equal("-30°13'00.000000", text);
            // The parser accepts a trailing ″ or ", a hemisphere letter (S makes the value
            // negative) and plain decimal degrees such as 45.5. For 75 minutes, or text with no
            // numbers, it returns false rather than throwing.
            Assert.True(CoordinatesConverter.TranDMSToRadian(text + "″", out rad));
            Assert.Equal(D(-30, 13), rad, 12);
            Assert.True(CoordinatesConverter.TranDMSToRadian("117°30'00\"E", out rad));
            Assert.Equal(D(117, 30), rad, 12);
            Assert.True(CoordinatesConverter.TranDMSToRadian("45.5S", out rad));
            Assert.Equal(-D(45, 30), rad, 12);
            Assert.False(CoordinatesConverter.TranDMSToRadian("30°75'00″", out rad));
            Assert.False(CoordinatesConverter.TranDMSToRadian("abc", out rad));
        }

        /// <summary>
        /// Six-term quadratic in the northing and easting offsets: a constant, two linear, two
        /// squared and one cross term. At zero offsets it is a[0], 1.5 here.
        /// </summary>
        private static double Surface(double[] a, double dn, double de)
        {
            return a[0] + a[1] * dn + a[2] * de + a[3] * dn * dn + a[4] * de * de + a[5] * dn * de;
        }

        /// <summary>
        /// Reverses the array in place and returns the same array, turning BitConverter's
        /// little-endian bytes into big-endian on a little-endian machine.
        /// </summary>
        private static byte[] Big(byte[] b) { Array.Reverse(b); return b; }

        /// <summary>
        /// Geocentric X, Y, Z to WGS 84 latitude, longitude and height. Longitude comes directly,
        /// and latitude from a start that ignores height followed by ten fixed-point steps of φ =
        /// atan2(z + e²ν sin φ, p). The height is then h = p / cos φ − ν.
        /// </summary>
        private static void Geodetic(double x, double y, double z, out double lat, out double lon, out double h)
        {
            double f = 1 / Wgs84F, e2 = f * (2 - f), p = Math.Sqrt(x * x + y * y), nu = Wgs84A;
            lon = Math.Atan2(y, x);
            lat = Math.Atan2(z, p * (1 - e2));
            for (int i = 0; i < 10; i++)
            {
                nu = Wgs84A / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat));
                lat = Math.Atan2(z + e2 * nu * Math.Sin(lat), p);
            }
            h = p / Math.Cos(lat) - nu;
        }
    }
}
