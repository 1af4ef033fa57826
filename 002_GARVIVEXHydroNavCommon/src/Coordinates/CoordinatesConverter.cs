using System;
using System.Globalization;
using System.Text.RegularExpressions;
using BellaVia;
using branoVio;
using CRSPropertyGrid;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("HydroNav.Tests")]

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Converts between the GNSS geodetic coordinates (latitude, longitude in radians, ellipsoidal
    /// height on the source ellipsoid) and the project's grid coordinates (northing, easting,
    /// height), following the current project's coordinate-system definition step by step:
    /// datum transformation, target ellipsoid, geoid, projection, plane grid, horizontal,
    /// vertical and point adjustments. The definition is the project's CRSProperty, turned into
    /// the records of branoVio by ConvertCRS.
    /// </summary>
    public static class CoordinatesConverter
    {
        private static CRSTreeBRANOVIO _crs;
        private static ProjectionMath _proj;
        private static GridModel _geoid, _gridNorth, _gridEast;
        private static GridModel[] _datumGrid;
        private static double _heightScale = 1;

        /// <summary>Takes a changed definition into use.</summary>
        public static void UpdateCRSProperty(CRSProperty p)
        {
            Use(p == null ? null : ConvertCRS.CRSPropertyToCRSTreeBRANOVIO(p));
        }

        /// <summary>Takes the records of a definition into use (the datum record may carry more than CRSProperty holds).</summary>
        internal static void Use(CRSTreeBRANOVIO crs)
        {
            _crs = crs;
            _proj = null;
            _geoid = _gridNorth = _gridEast = null;
            _datumGrid = null;
            if (_crs == null)
            {
                return;
            }
            ProjBRANOVIO pr = _crs.cRSDefZALNOLOR.projZALNOLOR;
            EllipsoidBRANOVIO el = _crs.datumZALNOLOR.dstEllipsoidZALNOLOR;
            _proj = new ProjectionMath
            {
                Method = pr.method, A = el.semiMajor, InvF = el.invFlattening, Lon0 = pr.lon0, Lat0 = pr.lat0, K0 = pr.scale,
                FE = pr.east0, FN = pr.north0, StdLat1 = pr.stdLat1, StdLat2 = pr.stdLat2, Phi1 = pr.phi1, Phi2 = pr.phi2,
                Lam1 = pr.lam1, Lam2 = pr.lam2, Azimuth = pr.azimuth, Gamma = pr.garmmac, GammaCorrect = pr.garmmacCorrect,
                SkewOrig = pr.skewOrig, Hemisphere = (char)pr.hemisphere
            };
            // A projection height moves the projection surface to that height: grid distances
            // grow by (R + H) / R, R the mean radius at the average latitude.
            double s = Math.Sin(pr.avgLat), f = el.invFlattening == 0 ? 0 : 1 / el.invFlattening, e2 = f * (2 - f);
            double radius = el.semiMajor * Math.Sqrt(1 - e2) / (1 - e2 * s * s);
            _heightScale = radius > 0 ? (radius + pr.projHeight) / radius : 1;
            GeoidBRANOVIO geoid = _crs.geoidZALNOLOR;
            if (geoid.model != 0)
            {
                _geoid = GridModel.Load(geoid.fileFullName, geoid.model);
            }
            if (_crs.datumZALNOLOR.datumTransZALNOLOR.method == 7)
            {
                // The datum grid is the file the grid record names (ConvertCRS puts it there); a
                // file in another layout is answered plainly, as the geoid page answers.
                try
                {
                    _datumGrid = GridModel.LoadNtv2(geoid.fileFullName);
                }
                catch (NotSupportedException e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }
            PlaneGridBRANOVIO plane = _crs.planeGridZALNOLOR;
            if (plane.model == 2)
            {
                _gridNorth = GridModel.Load(plane.fileFullName1, 3);
                _gridEast = GridModel.Load(plane.fileFullName2, 3);
            }
        }

        /// <summary>
        /// The definition in use: the last one given (ProjectManager gives each project's as it
        /// becomes current), else the current project's, else the editor's default.
        /// </summary>
        private static CRSTreeBRANOVIO Current
        {
            get
            {
                if (_crs == null)
                {
                    CRSProperty p = ProjectManager.HydroNavProject == null ? null : ProjectManager.HydroNavProject.CrsProperty;
                    UpdateCRSProperty(p ?? new CRSProperty());
                }
                return _crs;
            }
        }

        /// <summary>Geodetic (radians, ellipsoidal height) to the project's grid coordinates.</summary>
        public static void ConvertToProjectCoordinate(double b, double l, double h, ref double x, ref double y, ref double hh)
        {
            double n = 0, e = 0, height = 0;
            ConvertToNEH(b, l, h, ref n, ref e, ref height);
            CRSDefBRANOVIO def = Current.cRSDefZALNOLOR;
            height += VerticalAdjustment(def.vertlAdjZALNOLOR, n, e, false);
            HorizontalAdjustment(def.horiAdjZALNOLOR, ref n, ref e, false);
            height += VerticalAdjustment(def.vertlAdjZALNOLOR, n, e, true);
            PointAdjBRANOVIO pa = def.pointAdjZALNOLOR;
            x = (n + pa.deltN) * (def.isNorthPositive ? 1 : -1);
            y = (e + pa.deltE) * (def.isEastPositive ? 1 : -1);
            hh = height + pa.delth;
        }

        /// <summary>
        /// Geodetic to projected northing, easting and height above the geoid, before the
        /// horizontal, vertical and point adjustments (the values those adjustments are fitted to).
        /// </summary>
        public static void ConvertToNEH(double b, double l, double h, ref double n, ref double e, ref double hh)
        {
            CRSTreeBRANOVIO crs = Current;
            double lat, lon, height;
            DatumForward(crs.datumZALNOLOR, b, l, h, out lat, out lon, out height);
            hh = height - GeoidHeight(crs.geoidZALNOLOR, lat, lon);
            double pn, pe;
            _proj.Forward(lat, lon, out pn, out pe);
            n = _proj.FN + (pn - _proj.FN) * _heightScale;
            e = _proj.FE + (pe - _proj.FE) * _heightScale;
            PlaneGrid(ref n, ref e, 1);
        }

        /// <summary>The project's grid coordinates back to geodetic (radians, ellipsoidal height).</summary>
        public static void ConvertToGeodetic(double x, double y, double h, ref double b, ref double l, ref double hh)
        {
            CRSTreeBRANOVIO crs = Current;
            CRSDefBRANOVIO def = crs.cRSDefZALNOLOR;
            PointAdjBRANOVIO pa = def.pointAdjZALNOLOR;
            double n = x * (def.isNorthPositive ? 1 : -1) - pa.deltN, e = y * (def.isEastPositive ? 1 : -1) - pa.deltE;
            double height = h - pa.delth;
            height -= VerticalAdjustment(def.vertlAdjZALNOLOR, n, e, true);
            HorizontalAdjustment(def.horiAdjZALNOLOR, ref n, ref e, true);
            height -= VerticalAdjustment(def.vertlAdjZALNOLOR, n, e, false);
            double pn = n, pe = e;
            PlaneGrid(ref pn, ref pe, -1);
            pn = _proj.FN + (pn - _proj.FN) / _heightScale;
            pe = _proj.FE + (pe - _proj.FE) / _heightScale;
            double lat, lon;
            _proj.Inverse(pn, pe, out lat, out lon);
            height += GeoidHeight(crs.geoidZALNOLOR, lat, lon);
            DatumInverse(crs.datumZALNOLOR, lat, lon, height, out b, out l, out hh);
        }

        /// <summary>
        /// Moves a grid position (x north, y east, h) from the antenna to the reference point: the
        /// offsets are along the heading (antY), to its right (antX) and up (antH), turned by the
        /// azimuth (radians from north); the antenna height above the bottom is taken off the
        /// height and the fixed errors are added.
        /// </summary>
        public static void CorrectCoordinate(double x, double y, double h, double azimuth, double antennaToBottom, double antX, double antY, double antH, double fixX, double fixY, double fixH, out double dx, out double dy, out double dh)
        {
            double c = Math.Cos(azimuth), s = Math.Sin(azimuth);
            dx = x + antY * c - antX * s + fixX;
            dy = y + antY * s + antX * c + fixY;
            dh = h + antH - antennaToBottom + fixH;
        }

        /// <summary>Depth below the water surface from the depth below the transducer and the draft.</summary>
        public static void CorrectDepth(double depth, double eatwater, out double result)
        {
            result = depth + eatwater;
        }

        /// <summary>The inverse of CorrectDepth.</summary>
        public static void BackCorrectDepth(double depth, double eatwater, out double result)
        {
            result = depth - eatwater;
        }

        /// <summary>
        /// Parses degrees, minutes and seconds (separated by °, ', ″, ", : or spaces) with an
        /// optional sign or N/E/S/W letter into radians. A bare number without any mark or letter
        /// is no angle: callers take it as a plane coordinate.
        /// </summary>
        public static bool TranDMSToRadian(string dms, out double rad)
        {
            rad = 0;
            double bare;
            if (dms == null || double.TryParse(dms, NumberStyles.Float, CultureInfo.InvariantCulture, out bare))
            {
                return false;
            }
            string text = dms.Trim().ToUpperInvariant();
            int sign = 1;
            if (text.Length > 0 && "SW".IndexOf(text[text.Length - 1]) >= 0) { sign = -1; }
            text = text.TrimEnd('N', 'E', 'S', 'W', ' ');
            if (text.StartsWith("-")) { sign = -sign; text = text.Substring(1); }
            else if (text.StartsWith("+")) { text = text.Substring(1); }
            string[] parts = Regex.Split(text.Trim(), "[°'′″\": ]+");
            int count = parts[parts.Length - 1].Length == 0 ? parts.Length - 1 : parts.Length;
            if (count < 1 || count > 3)
            {
                return false;
            }
            double deg = 0;
            for (int i = 0; i < count; i++)
            {
                double v;
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v) || v < 0 || (i > 0 && v >= 60))
                {
                    return false;
                }
                deg += v / Math.Pow(60, i);
            }
            rad = sign * deg * Math.PI / 180;
            return true;
        }

        /// <summary>Formats radians as degrees°minutes'seconds with the seconds in the given format.</summary>
        public static string TranRadianToDMS(double rad, string fmt)
        {
            double deg = Math.Abs(rad) * 180 / Math.PI;
            int d = (int)deg;
            int m = (int)((deg - d) * 60);
            double sec = ((deg - d) * 60 - m) * 60;
            string secText = sec.ToString(fmt, CultureInfo.InvariantCulture);
            if (double.Parse(secText, CultureInfo.InvariantCulture) >= 60)
            {
                sec = 0;
                secText = sec.ToString(fmt, CultureInfo.InvariantCulture);
                if (++m == 60) { m = 0; d++; }
            }
            return (rad < 0 ? "-" : "") + d + "°" + m.ToString("00") + "'" + secText;
        }

        /// <summary>
        /// Fits the horizontal (hmethod: 1 four parameters, 2 TGO) and vertical (vtype: 1 fixed,
        /// 2 plane, 3 curved surface, 4 TGO) adjustments from the source points (geodetic) to the
        /// local points, filling the records and the residuals. Returns 0, or -1 when a fit fails.
        /// </summary>
        public static int CalPlaneVerticalAdjParams(PointStruct_CLR[] src, PointStruct_CLR[] dst, int hmethod, ref HoriAdjBRANOVIO h, ref double[] hres, int vtype, ref VertlAdjBRANOVIO v, ref double[] vres)
        {
            int count = Math.Min(src.Length, dst.Length);
            double[] known = new double[2 * count], target = new double[2 * count], local = new double[2 * count], dh = new double[count];
            for (int i = 0; i < count; i++)
            {
                double n = 0, e = 0, height = 0;
                ConvertToNEH(src[i].src_B_X_N, src[i].src_L_Y_E, src[i].src_H_Z_h, ref n, ref e, ref height);
                known[2 * i] = n;
                known[2 * i + 1] = e;
                target[2 * i] = local[2 * i] = dst[i].loc_n;
                target[2 * i + 1] = local[2 * i + 1] = dst[i].loc_e;
                dh[i] = dst[i].loc_h - height;
            }
            double a = 0, bb = 0, c = 0, d = 0, ee = 0, f = 0;
            if (hmethod == 1 || hmethod == 2)
            {
                bool ok = hmethod == 1
                    ? EquationSolverCLR.CalFourParams(known, target, ref c, ref d, ref ee, ref f, ref hres)
                    : EquationSolverCLR.CalTGOHorizAdjParams(known, target, ref a, ref bb, ref c, ref d, ref ee, ref f, ref hres);
                if (!ok)
                {
                    return -1;
                }
                h.method = hmethod;
                h.orgX = a;
                h.orgY = bb;
                h.deltX = c;
                h.deltY = d;
                h.rotate = ee;
                h.scale = f;
            }
            if (vtype == 1)
            {
                if (!EquationSolverCLR.CalFixedVerticalAdjParams(dh, ref a, ref vres)) { return -1; }
                v.coeffA = a;
            }
            else if (vtype == 2 || vtype == 3)
            {
                // Plane: dh = A + B n + C e; curved surface about the centroid (x0, y0):
                // dh = A + B dn + C de + D dn² + E de² + F dn de.
                double x0 = 0, y0 = 0;
                for (int i = 0; i < count && vtype == 3; i++)
                {
                    x0 += known[2 * i] / count;
                    y0 += known[2 * i + 1] / count;
                }
                int terms = vtype == 2 ? 3 : 6;
                double[,] m = new double[count, terms];
                for (int i = 0; i < count; i++)
                {
                    double dn = known[2 * i] - x0, de = known[2 * i + 1] - y0;
                    double[] row = { 1, dn, de, dn * dn, de * de, dn * de };
                    for (int j = 0; j < terms; j++) { m[i, j] = row[j]; }
                }
                double[] p;
                if (!EquationSolverCLR.LeastSquares(m, dh, out p)) { return -1; }
                v.coeffA = p[0]; v.coeffB = p[1]; v.coeffC = p[2];
                if (vtype == 3) { v.coeffD = p[3]; v.coeffE = p[4]; v.coeffF = p[5]; }
                v.x0 = x0;
                v.y0 = y0;
                for (int i = 0; i < count && vres != null && i < vres.Length; i++)
                {
                    double fit = 0;
                    for (int j = 0; j < terms; j++) { fit += m[i, j] * p[j]; }
                    vres[i] = dh[i] - fit;
                }
            }
            else if (vtype == 4)
            {
                if (!EquationSolverCLR.CalTGOVerticalAdjParams(local, dh, ref a, ref bb, ref c, ref d, ref ee, ref vres)) { return -1; }
                v.orgX = a; v.orgY = bb; v.deltH = c; v.slopX = d; v.slopY = ee;
            }
            v.method = vtype;
            return 0;
        }

        // ---- steps -------------------------------------------------------------------------

        private static double GeoidHeight(GeoidBRANOVIO geoid, double lat, double lon)
        {
            if (_geoid == null)
            {
                return 0;
            }
            double n = _geoid.Interpolate(lat, lon, geoid.interpMethod);
            return double.IsNaN(n) ? 0 : n;
        }

        /// <summary>Adds (sign 1) or takes off (sign -1) the plane-grid shifts.</summary>
        private static void PlaneGrid(ref double n, ref double e, int sign)
        {
            if (_gridNorth == null || _gridEast == null)
            {
                return;
            }
            int flag = _crs.planeGridZALNOLOR.plusFlag == -1 ? -1 : 1;
            double n0 = n, e0 = e;
            for (int i = 0; i < (sign > 0 ? 1 : 5); i++)
            {
                // Backwards the shift is found where the shifted point lands, by iteration.
                double dn = _gridNorth.Interpolate(n, e, _crs.planeGridZALNOLOR.interpMethod);
                double de = _gridEast.Interpolate(n, e, _crs.planeGridZALNOLOR.interpMethod);
                if (double.IsNaN(dn) || double.IsNaN(de)) { return; }
                n = n0 + sign * flag * dn;
                e = e0 + sign * flag * de;
            }
        }

        /// <summary>Four-parameter (1) or TGO (2) horizontal adjustment, or its inverse.</summary>
        private static void HorizontalAdjustment(HoriAdjBRANOVIO h, ref double n, ref double e, bool inverse)
        {
            if (h.method != 1 && h.method != 2)
            {
                return;
            }
            double x0 = h.method == 2 ? h.orgX : 0, y0 = h.method == 2 ? h.orgY : 0;
            double c = h.scale * Math.Cos(h.rotate), s = h.scale * Math.Sin(h.rotate);
            if (!inverse)
            {
                double dn = n - x0, de = e - y0;
                n = x0 + h.deltX + c * dn - s * de;
                e = y0 + h.deltY + s * dn + c * de;
            }
            else
            {
                double dn = n - x0 - h.deltX, de = e - y0 - h.deltY, k2 = c * c + s * s;
                n = x0 + (c * dn + s * de) / k2;
                e = y0 + (-s * dn + c * de) / k2;
            }
        }

        /// <summary>
        /// The vertical adjustment at (n, e): fixed, plane and curved surface on the projected
        /// coordinates (tgo false), TGO on the adjusted ones (tgo true).
        /// </summary>
        private static double VerticalAdjustment(VertlAdjBRANOVIO v, double n, double e, bool tgo)
        {
            switch (tgo ? (v.method == 4 ? 4 : 0) : (v.method == 4 ? 0 : v.method))
            {
                case 1: return v.coeffA;
                case 2: return v.coeffA + v.coeffB * n + v.coeffC * e;
                case 3:
                    {
                        double dn = n - v.x0, de = e - v.y0;
                        return v.coeffA + v.coeffB * dn + v.coeffC * de + v.coeffD * dn * dn + v.coeffE * de * de + v.coeffF * dn * de;
                    }
                case 4: return v.deltH + v.slopX * (n - v.orgX) + v.slopY * (e - v.orgY);
            }
            return 0;
        }

        // ---- datum -------------------------------------------------------------------------

        private static void DatumForward(DatumBRANOVIO datum, double b, double l, double h, out double lat, out double lon, out double height)
        {
            EllipsoidBRANOVIO src = datum.srcEllipsoidZALNOLOR, dst = datum.dstEllipsoidZALNOLOR;
            DatumTransBRANOVIO t = datum.datumTransZALNOLOR;
            if (t.method == 2)
            {
                Molodensky(src, dst, t, b, l, h, 1, out lat, out lon, out height);
                return;
            }
            if (t.method == 7)
            {
                double dLat, dLon;
                DatumGridShift(b, l, false, out dLat, out dLon);
                lat = b + dLat; lon = l + dLon; height = h;
                return;
            }
            double x, y, z;
            ToEcef(src, b, l, h, out x, out y, out z);
            if (t.method == 1 || t.method == 3)
            {
                Helmert(t, ref x, ref y, ref z, false);
            }
            FromEcef(dst, x, y, z, out lat, out lon, out height);
        }

        private static void DatumInverse(DatumBRANOVIO datum, double lat, double lon, double height, out double b, out double l, out double h)
        {
            EllipsoidBRANOVIO src = datum.srcEllipsoidZALNOLOR, dst = datum.dstEllipsoidZALNOLOR;
            DatumTransBRANOVIO t = datum.datumTransZALNOLOR;
            if (t.method == 2)
            {
                // The source point whose forward shift lands on the target, by iteration.
                b = lat; l = lon; h = height;
                for (int i = 0; i < 5; i++)
                {
                    double fb, fl, fh;
                    Molodensky(src, dst, t, b, l, h, 1, out fb, out fl, out fh);
                    b += lat - fb; l += lon - fl; h += height - fh;
                }
                return;
            }
            if (t.method == 7)
            {
                // The source point whose shifted place is the target, by iteration. An iterate just
                // outside the grid takes the shift of the grid's nearest place, so a point on an edge
                // comes back to itself; a target that no point of the grid is shifted to lies
                // outside it and keeps its place, as the forward leaves it.
                b = lat; l = lon; h = height;
                double dLat, dLon;
                for (int i = 0; i < 5; i++)
                {
                    DatumGridShift(b, l, true, out dLat, out dLon);
                    b = lat - dLat; l = lon - dLon;
                }
                if (!DatumGridShift(b, l, false, out dLat, out dLon) || Math.Abs(b + dLat - lat) + Math.Abs(l + dLon - lon) > 1e-10)
                {
                    b = lat; l = lon;
                }
                return;
            }
            double x, y, z;
            ToEcef(dst, lat, lon, height, out x, out y, out z);
            if (t.method == 1 || t.method == 3)
            {
                Helmert(t, ref x, ref y, ref z, true);
            }
            FromEcef(src, x, y, z, out b, out l, out h);
        }

        /// <summary>
        /// The datum grid's latitude and longitude shifts at a point, interpolated as the grid
        /// record selects, from the last sub-grid holding it (NTv2 sub-grids follow their parents);
        /// false outside the grid, with no shift, or with nearest those of the first grid's
        /// nearest place.
        /// </summary>
        private static bool DatumGridShift(double lat, double lon, bool nearest, out double dLat, out double dLon)
        {
            dLat = dLon = 0;
            for (int i = _datumGrid == null ? -1 : _datumGrid.Length - 2; i >= 0; i -= 2)
            {
                double s = _datumGrid[i].Interpolate(lat, lon, _crs.geoidZALNOLOR.interpMethod);
                if (!double.IsNaN(s))
                {
                    dLat = s;
                    dLon = _datumGrid[i + 1].Interpolate(lat, lon, _crs.geoidZALNOLOR.interpMethod);
                    return true;
                }
            }
            if (nearest && _datumGrid != null && _datumGrid.Length >= 2)
            {
                dLat = _datumGrid[0].Interpolate(lat, lon, _crs.geoidZALNOLOR.interpMethod, true);
                dLon = _datumGrid[1].Interpolate(lat, lon, _crs.geoidZALNOLOR.interpMethod, true);
            }
            return false;
        }

        /// <summary>
        /// Seven-parameter Helmert (Bursa-Wolf) transformation of geocentric coordinates, or its
        /// inverse: position-vector rotations (rotationDirection 0) or coordinate-frame ones
        /// (otherwise), about the rotation point (xp, yp, zp) when one is given, the small-angle
        /// matrix for method 1 and the exact rotation matrix for method 3 (Bursa seven, strict).
        /// Rates (the dot terms) move the parameters from their epoch t0 to the current date.
        /// </summary>
        private static void Helmert(DatumTransBRANOVIO t, ref double x, ref double y, ref double z, bool inverse)
        {
            DateTime now = DateTime.UtcNow;
            double dt = t.t0 == 0 ? 0 : now.Year + (now.DayOfYear - 0.5) / (DateTime.IsLeapYear(now.Year) ? 366.0 : 365.0) - t.t0;
            double tx = t.dx + t.dxdot * dt, ty = t.dy + t.dydot * dt, tz = t.dz + t.dzdot * dt;
            double rx = t.rx + t.rxdot * dt, ry = t.ry + t.rydot * dt, rz = t.rz + t.rzdot * dt;
            double k = 1 + t.scale + t.scaledot * dt;
            if (t.rotationDirection != 0)
            {
                rx = -rx; ry = -ry; rz = -rz;
            }
            double[,] r;
            if (t.method == 3)
            {
                double cx = Math.Cos(rx), sx = Math.Sin(rx), cy = Math.Cos(ry), sy = Math.Sin(ry), cz = Math.Cos(rz), sz = Math.Sin(rz);
                // Position-vector convention: R = Rz(rz) Ry(ry) Rx(rx), each turning the vector.
                r = new double[,]
                {
                    { cy * cz, sx * sy * cz - cx * sz, cx * sy * cz + sx * sz },
                    { cy * sz, sx * sy * sz + cx * cz, cx * sy * sz - sx * cz },
                    { -sy, sx * cy, cx * cy },
                };
            }
            else
            {
                r = new double[,] { { 1, -rz, ry }, { rz, 1, -rx }, { -ry, rx, 1 } };
            }
            double xp = t.xp, yp = t.yp, zp = t.zp;
            if (!inverse)
            {
                double ux = x - xp, uy = y - yp, uz = z - zp;
                x = xp + tx + k * (r[0, 0] * ux + r[0, 1] * uy + r[0, 2] * uz);
                y = yp + ty + k * (r[1, 0] * ux + r[1, 1] * uy + r[1, 2] * uz);
                z = zp + tz + k * (r[2, 0] * ux + r[2, 1] * uy + r[2, 2] * uz);
                return;
            }
            double vx = (x - xp - tx) / k, vy = (y - yp - ty) / k, vz = (z - zp - tz) / k;
            double[,] inv = Invert3(r);
            x = xp + inv[0, 0] * vx + inv[0, 1] * vy + inv[0, 2] * vz;
            y = yp + inv[1, 0] * vx + inv[1, 1] * vy + inv[1, 2] * vz;
            z = zp + inv[2, 0] * vx + inv[2, 1] * vy + inv[2, 2] * vz;
        }

        private static double[,] Invert3(double[,] m)
        {
            double det = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1]) - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0]) + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
            double[,] r = new double[3, 3];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    int a1 = (j + 1) % 3, a2 = (j + 2) % 3, b1 = (i + 1) % 3, b2 = (i + 2) % 3;
                    r[i, j] = (m[a1, b1] * m[a2, b2] - m[a1, b2] * m[a2, b1]) / det;
                }
            }
            return r;
        }

        /// <summary>Standard Molodensky three-parameter shift (EPSG 9604) between the two ellipsoids.</summary>
        private static void Molodensky(EllipsoidBRANOVIO src, EllipsoidBRANOVIO dst, DatumTransBRANOVIO t, double phi, double lam, double h, int sign, out double lat, out double lon, out double height)
        {
            double a = src.semiMajor, f = 1 / src.invFlattening, e2 = f * (2 - f), b = a * (1 - f);
            double da = dst.semiMajor - a, df = 1 / dst.invFlattening - f;
            double sp = Math.Sin(phi), cp = Math.Cos(phi), sl = Math.Sin(lam), cl = Math.Cos(lam);
            double w = 1 - e2 * sp * sp, rho = a * (1 - e2) / Math.Pow(w, 1.5), nu = a / Math.Sqrt(w);
            double dphi = (-t.dx * sp * cl - t.dy * sp * sl + t.dz * cp + da * (nu * e2 * sp * cp) / a + df * (rho * a / b + nu * b / a) * sp * cp) / (rho + h);
            double dlam = (-t.dx * sl + t.dy * cl) / ((nu + h) * cp);
            double dh = t.dx * cp * cl + t.dy * cp * sl + t.dz * sp - da * a / nu + df * b / a * nu * sp * sp;
            lat = phi + sign * dphi;
            lon = lam + sign * dlam;
            height = h + sign * dh;
        }

        private static void ToEcef(EllipsoidBRANOVIO el, double phi, double lam, double h, out double x, out double y, out double z)
        {
            double a = el.semiMajor, f = 1 / el.invFlattening, e2 = f * (2 - f), s = Math.Sin(phi);
            double nu = a / Math.Sqrt(1 - e2 * s * s);
            x = (nu + h) * Math.Cos(phi) * Math.Cos(lam);
            y = (nu + h) * Math.Cos(phi) * Math.Sin(lam);
            z = (nu * (1 - e2) + h) * s;
        }

        private static void FromEcef(EllipsoidBRANOVIO el, double x, double y, double z, out double phi, out double lam, out double h)
        {
            double a = el.semiMajor, f = 1 / el.invFlattening, e2 = f * (2 - f);
            double p = Math.Sqrt(x * x + y * y);
            lam = Math.Atan2(y, x);
            phi = Math.Atan2(z, p * (1 - e2));
            double nu = a;
            for (int i = 0; i < 10; i++)
            {
                double s = Math.Sin(phi);
                nu = a / Math.Sqrt(1 - e2 * s * s);
                phi = Math.Atan2(z + e2 * nu * s, p);
            }
            h = Math.Abs(Math.Cos(phi)) > 1e-10 ? p / Math.Cos(phi) - nu : Math.Abs(z) - nu * (1 - e2);
        }
    }
}
