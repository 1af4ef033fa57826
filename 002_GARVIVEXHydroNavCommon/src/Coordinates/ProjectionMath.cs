/*
 * Converts between geodetic latitude/longitude and projected easting/northing for a set of
 * numbered map methods. A caller fills the public parameter fields and then calls Forward or
 * Inverse. Each call first derives the ellipsoid constants from A and InvF, and each method family
 * recomputes its cached constants (the lcc, alb, st, hom and kr fields) on every projection, so a
 * field changed between calls takes effect with no reset. Project and Unproject dispatch on
 * Method. When Unproject has no closed form it returns false, and Inverse falls back to a Newton
 * search driven by Project.
 */
using System;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Map projection maths for the methods the CRS editor offers (ProjectionManager codes).
    /// Angles are radians; Forward maps latitude/longitude on the ellipsoid to northing/easting,
    /// Inverse the other way. Formulas follow EPSG Guidance Note 7-2 and Snyder's Map
    /// Projections: A Working Manual; the world maps (Eckert, Miller, Mollweide, Van der Grinten,
    /// gnomonic, orthographic, azimuthal equidistant, transverse equal area) use the sphere of
    /// radius a.
    /// </summary>
    internal sealed class ProjectionMath
    {
        /// <summary>
        /// Selects the branch in Project and Unproject. A code that none of those branches names is
        /// projected by the last line of SphereForward, x = R·dl and y = R·phi. Such a code has no
        /// closed inverse, so Inverse solves it numerically.
        /// </summary>
        public int Method;
        /// <summary>
        /// A is the semi-major axis and sets the units of easting and northing. InvF is the inverse
        /// flattening, and 0 gives f = 0, so a sphere. For example, InvF = 298.257223563 gives f ≈
        /// 0.00335281 and e2 = f(2 − f) ≈ 0.00669438.
        /// </summary>
        public double A, InvF;
        /// <summary>
        /// K0 is read through K, so a zero K0 acts as 1. FE and FN are added after each method's
        /// own formula and removed before its inverse, except for methods 34 and 33, which use
        /// fixed offsets instead.
        /// </summary>
        public double Lon0, Lat0, K0 = 1, FE, FN;
        /// <summary>
        /// StdLat1 and StdLat2 are the parallels of the two-parallel conic methods and Albers.
        /// StdLat1 alone also serves methods 17, 8 and 26 and the Krovak cone. Phi1, Lam1, Phi2 and
        /// Lam2 are read only by the two-point oblique Mercator, method 24.
        /// </summary>
        public double StdLat1, StdLat2, Phi1, Phi2, Lam1, Lam2;
        /// <summary>
        /// Azimuth is the central-line azimuth for method 41 and for Krovak. Gamma replaces method
        /// 41's grid rotation only when GammaCorrect is true; otherwise the azimuth itself is used.
        /// </summary>
        public double Azimuth, Gamma;
        public bool GammaCorrect;
        /// <summary>
        /// A nonzero value makes the oblique Mercator measure u from the projection centre by
        /// shifting it by |homUc|, with the sign of Lat0.
        /// </summary>
        public int SkewOrig;
        /// <summary>
        /// Only 'S' selects the southern case for method 34 and the polar stereographic methods;
        /// any other character is treated as north.
        /// </summary>
        public char Hemisphere = 'N';

        /// <summary>
        /// Working ellipsoid constants, written by Setup at the start of each Forward and Inverse
        /// call. Every helper below reads them, so none may run before Setup.
        /// </summary>
        private double e2, e, a;

        /// <summary>
        /// Outputs come in northing, easting order, the reverse of Project's x, y. Setup runs first
        /// so that changes to A or InvF since the last call are used.
        /// </summary>
        public void Forward(double lat, double lon, out double n, out double east)
        {
            Setup();
            double x, y;
            Project(lat, lon, out x, out y);
            east = x;
            n = y;
        }

        /// <summary>
        /// The closed inverse is tried first. Unproject returns false only from SphereInverse,
        /// which happens for methods 4, 28 and 36, for method 2 with an equatorial Lat0, and for
        /// any unrecognised code. Those cases are solved by NumericInverse, starting from (Lat0,
        /// Lon0).
        /// </summary>
        public void Inverse(double n, double east, out double lat, out double lon)
        {
            Setup();
            if (!Unproject(east, n, out lat, out lon))
            {
                NumericInverse(east, n, out lat, out lon);
            }
        }

        private void Setup()
        {
            a = A;
            // A zero InvF yields e2 = 0 and e = 0, so the ellipsoid helpers reduce to their
            // spherical forms.
            double f = InvF == 0 ? 0 : 1.0 / InvF;
            e2 = f * (2 - f);
            e = Math.Sqrt(e2);
        }

        /// <summary>
        /// A K0 of 0 is taken as unit scale, so an unset field does not collapse every coordinate
        /// onto the false origin.
        /// </summary>
        private double K { get { return K0 == 0 ? 1 : K0; } }

        // ---- ellipsoid helpers --------------------------------------------------------------
        private double Msfn(double phi) { double s = Math.Sin(phi); return Math.Cos(phi) / Math.Sqrt(1 - e2 * s * s); }

        /// <summary>
        /// Conformal-latitude term t: tan(π/4 − φ/2) divided by ((1 − e sinφ)/(1 + e sinφ))^(e/2).
        /// It is 0 at the north pole and grows without bound toward the south pole. On a sphere it
        /// is tan(π/4 − φ/2), for example 1 at the equator.
        /// </summary>
        private double Tsfn(double phi)
        {
            double s = e * Math.Sin(phi);
            return Math.Tan(Math.PI / 4 - phi / 2) / Math.Pow((1 - s) / (1 + s), e / 2);
        }

        /// <summary>
        /// Inverts Tsfn by fixed-point iteration. It starts from the spherical solution and stops
        /// when two passes agree to 1e-14 rad; after 30 passes it returns the last value.
        /// </summary>
        private double PhiFromTs(double ts)
        {
            double phi = Math.PI / 2 - 2 * Math.Atan(ts);
            for (int i = 0; i < 30; i++)
            {
                double s = e * Math.Sin(phi);
                double next = Math.PI / 2 - 2 * Math.Atan(ts * Math.Pow((1 - s) / (1 + s), e / 2));
                if (Math.Abs(next - phi) < 1e-14) { return next; }
                phi = next;
            }
            return phi;
        }

        /// <summary>
        /// Authalic q used by the equal-area methods. When e is below 1e-10 it returns the
        /// spherical limit 2 sinφ to avoid dividing by e, so on a sphere q runs from −2 to 2.
        /// </summary>
        private double Qsfn(double phi)
        {
            double s = Math.Sin(phi);
            if (e < 1e-10) { return 2 * s; }
            return (1 - e2) * (s / (1 - e2 * s * s) - Math.Log((1 - e * s) / (1 + e * s)) / (2 * e));
        }

        /// <summary>
        /// Inverts Qsfn. The start asin(q/2) is clamped so that rounding just past ±2 still gives a
        /// value, and Newton steps follow. The loop stops near a pole, where cos φ vanishes,
        /// because each step divides by it.
        /// </summary>
        private double PhiFromQ(double q)
        {
            double phi = Math.Asin(Math.Max(-1, Math.Min(1, q / 2)));
            if (e < 1e-10) { return phi; }
            for (int i = 0; i < 30; i++)
            {
                double s = Math.Sin(phi), c = Math.Cos(phi), w = 1 - e2 * s * s;
                if (Math.Abs(c) < 1e-12) { break; }
                double d = w * w / (2 * c) * (q / (1 - e2) - s / w + Math.Log((1 - e * s) / (1 + e * s)) / (2 * e));
                phi += d;
                if (Math.Abs(d) < 1e-14) { break; }
            }
            return phi;
        }

        /// <summary>Meridian arc from the equator.</summary>
        private double Mlfn(double phi)
        {
            // Series in e2 up to e6, scaled by a. Mlfn(0) = 0, and the result has the sign of phi.
            double e4 = e2 * e2, e6 = e4 * e2;
            return a * ((1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * phi
                - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * phi)
                + (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * phi)
                - (35 * e6 / 3072) * Math.Sin(6 * phi));
        }

        private double PhiFromMlfn(double m)
        {
            // Newton inversion of Mlfn from the spherical guess m / a. Each step divides the arc
            // error by the meridian radius a(1 − e2)/(1 − e2 sin²φ)^1.5.
            double phi = m / a;
            for (int i = 0; i < 30; i++)
            {
                double s = Math.Sin(phi);
                double d = (m - Mlfn(phi)) * Math.Pow(1 - e2 * s * s, 1.5) / (a * (1 - e2));
                phi += d;
                if (Math.Abs(d) < 1e-14) { break; }
            }
            return phi;
        }

        /// <summary>
        /// Wraps an angle into [−π, π]. For example, 3.5 becomes 3.5 − 2π ≈ −2.783.
        /// </summary>
        private static double Adjlon(double lon)
        {
            while (lon > Math.PI) { lon -= 2 * Math.PI; }
            while (lon < -Math.PI) { lon += 2 * Math.PI; }
            return lon;
        }

        // ---- forward ------------------------------------------------------------------------
        private void Project(double phi, double lam, out double x, out double y)
        {
            // Longitude is taken relative to Lon0 and wrapped, so points across the antimeridian
            // from the origin stay near it. Oblique Mercator and Krovak instead take the unwrapped
            // lam and apply their own centre.
            double dl = Adjlon(lam - Lon0);
            int m = Method;
            // These four codes share the series transverse Mercator with the caller's scale, false
            // origin and Lat0.
            if (m == 38 || m == 39 || m == 40 || m == 32) { TmForward(phi, dl, K, FE, FN, Lat0, out x, out y); return; }
            if (m == 34)
            {
                // Uses a fixed scale of 0.9996 and a false easting of 500000, with a false
                // northing of 10000000 only when Hemisphere is 'S'. Lat0, K0, FE and FN are
                // ignored, while Lon0 still sets the central meridian.
                TmForward(phi, dl, 0.9996, 500000, Hemisphere == 'S' ? 10000000 : 0, 0, out x, out y);
                return;
            }
            if (m == 18 || m == 17)
            {
                // Method 18 uses the given scale. Method 17 derives it from StdLat1 as cos φ1/√(1
                // − e2 sin²φ1), so scale is true on that parallel. The northing −a·k·ln t grows
                // poleward as t shrinks.
                double k = m == 18 ? K : Msfn(StdLat1);
                x = FE + a * k * dl;
                y = FN - a * k * Math.Log(Tsfn(phi));
                return;
            }
            // Lcc() refreshes the cone constants before LccRho is used. The northing is measured
            // from the origin's radius lccRho0, so Lat0 maps to FN on the central meridian.
            if (m == 14 || m == 15 || m == 23) { Lcc(); x = FE + LccRho(phi) * Math.Sin(lccN * dl); y = FN + lccRho0 - LccRho(phi) * Math.Cos(lccN * dl); return; }
            if (m == 26 || m == 27 || m == 33) { PsForward(phi, dl, out x, out y); return; }
            if (m == 24 || m == 41) { HomForward(phi, lam, out x, out y); return; }
            if (m == 30) { SterForward(phi, dl, out x, out y); return; }
            if (m == 0)
            {
                Albers();
                // The radius of the parallel comes from C − n·q; albC and albN come from the call
                // to Albers just above.
                double rho = a * Math.Sqrt(albC - albN * Qsfn(phi)) / albN;
                x = FE + rho * Math.Sin(albN * dl);
                y = FN + albRho0 - rho * Math.Cos(albN * dl);
                return;
            }
            if (m == 4)
            {
                double s = Math.Sin(phi), c = Math.Cos(phi), t = Math.Tan(phi);
                // nu is the prime-vertical radius, A1 is the longitude difference scaled by cos φ,
                // T = tan²φ, and C is the second-eccentricity term. The series stop at the fifth
                // power of A1 for easting and the fourth for northing.
                double nu = a / Math.Sqrt(1 - e2 * s * s), A1 = dl * c, T = t * t, C = e2 * c * c / (1 - e2);
                x = FE + nu * (A1 - T * A1 * A1 * A1 / 6 - (8 - T + 8 * C) * T * Math.Pow(A1, 5) / 120);
                y = FN + Mlfn(phi) - Mlfn(Lat0) + nu * t * (A1 * A1 / 2 + (5 - T + 6 * C) * Math.Pow(A1, 4) / 24);
                return;
            }
            if (m == 5)
            {
                // The scale factor at Lat0 stretches x and divides y by the same factor, so area
                // is kept.
                double k = Msfn(Lat0);
                x = FE + a * k * dl;
                y = FN + a * Qsfn(phi) / (2 * k);
                return;
            }
            if (m == 8)
            {
                // x uses the parallel scale on StdLat1, while y is the true meridian arc from
                // Lat0.
                x = FE + a * Msfn(StdLat1) * dl;
                y = FN + Mlfn(phi) - Mlfn(Lat0);
                return;
            }
            if (m == 29)
            {
                // The easting is the parallel arc at the point's own latitude, so meridians
                // converge, while the northing stays the meridian arc from Lat0.
                x = FE + a * dl * Msfn(phi);
                y = FN + Mlfn(phi) - Mlfn(Lat0);
                return;
            }
            if (m == 2)
            {
                // At an equatorial Lat0 the cone apex distance a·m1/sin(Lat0) is infinite, so the
                // sinusoidal form is used instead. Unproject sends this case to the numeric
                // inverse.
                if (Math.Abs(Lat0) < 1e-10) { x = FE + a * dl * Msfn(phi); y = FN + Mlfn(phi); return; }
                double m1 = Msfn(Lat0), top = a * m1 / Math.Sin(Lat0);
                // rho shrinks by the meridian arc from Lat0 to phi, and the angle E keeps the true
                // length along each parallel.
                double rho = top + Mlfn(Lat0) - Mlfn(phi);
                double E = a * Msfn(phi) * dl / rho;
                x = FE + rho * Math.Sin(E);
                y = FN + top - rho * Math.Cos(E);
                return;
            }
            if (m == 28)
            {
                // cot φ is infinite on the equator, so there the point is placed at x = a·dl, with
                // a northing of −Mlfn(Lat0) from the false origin.
                if (Math.Abs(phi) < 1e-12) { x = FE + a * dl; y = FN - Mlfn(Lat0); return; }
                double s = Math.Sin(phi), nu = a / Math.Sqrt(1 - e2 * s * s), cot = 1 / Math.Tan(phi), E = dl * s;
                x = FE + nu * cot * Math.Sin(E);
                y = FN + Mlfn(phi) - Mlfn(Lat0) + nu * cot * (1 - Math.Cos(E));
                return;
            }
            if (m == 37) { KrovakForward(phi, lam, out x, out y); return; }
            // Any remaining code is a spherical world map or unknown. SphereForward works without
            // offsets, so FE and FN are added here.
            SphereForward(phi, dl, out x, out y);
            x += FE;
            y += FN;
        }

        // ---- inverse (closed forms; false means use the numeric inverse) -----------------------
        private bool Unproject(double x, double y, out double phi, out double lam)
        {
            // Every path must assign the outputs; these zeros are what a false return leaves, and
            // Inverse then overwrites them.
            phi = lam = 0;
            int m = Method;
            double dl;
            // TmInverse returns longitude relative to the central meridian, so Lon0 is added back
            // without wrapping.
            if (m == 38 || m == 39 || m == 40 || m == 32) { TmInverse(x, y, K, FE, FN, Lat0, out phi, out dl); lam = Lon0 + dl; return true; }
            if (m == 34)
            {
                TmInverse(x, y, 0.9996, 500000, Hemisphere == 'S' ? 10000000 : 0, 0, out phi, out dl);
                lam = Lon0 + dl;
                return true;
            }
            if (m == 18 || m == 17)
            {
                double k = m == 18 ? K : Msfn(StdLat1);
                // Inverts y = FN − a·k·ln t by taking t = exp((FN − y)/(a·k)) and then PhiFromTs;
                // longitude is linear in easting.
                phi = PhiFromTs(Math.Exp((FN - y) / (a * k)));
                lam = Lon0 + (x - FE) / (a * k);
                return true;
            }
            if (m == 14 || m == 15 || m == 23)
            {
                Lcc();
                double dx = x - FE, dy = lccRho0 - (y - FN);
                // The radius and angle carry the sign of the cone constant so that a southern cone
                // (negative lccN) lands in the right quadrant. rho then inverts a·F·t^n, with K
                // only for method 14, matching LccRho.
                double rho = Math.Sign(lccN) * Math.Sqrt(dx * dx + dy * dy);
                double theta = Math.Atan2(Math.Sign(lccN) * dx, Math.Sign(lccN) * dy);
                phi = PhiFromTs(Math.Pow(rho / (a * (m == 14 ? K : 1) * lccF), 1 / lccN));
                lam = Lon0 + theta / lccN;
                return true;
            }
            if (m == 26 || m == 27 || m == 33) { PsInverse(x, y, out phi, out lam); return true; }
            if (m == 24 || m == 41) { HomInverse(x, y, out phi, out lam); return true; }
            if (m == 30) { SterInverse(x, y, out phi, out lam); return true; }
            if (m == 0)
            {
                Albers();
                double dx = x - FE, dy = albRho0 - (y - FN);
                double rho = Math.Sqrt(dx * dx + dy * dy);
                double theta = Math.Atan2(Math.Sign(albN) * dx, Math.Sign(albN) * dy);
                // From rho²n²/a² = C − n·q it follows that q = (C − rho²n²/a²)/n, which PhiFromQ
                // then inverts.
                phi = PhiFromQ((albC - rho * rho * albN * albN / (a * a)) / albN);
                lam = Lon0 + theta / albN;
                return true;
            }
            if (m == 5)
            {
                double k = Msfn(Lat0);
                // The forward relation y = a·q/(2k) is solved for q and inverted directly.
                phi = PhiFromQ(2 * k * (y - FN) / a);
                lam = Lon0 + (x - FE) / (a * k);
                return true;
            }
            if (m == 8)
            {
                // The northing plus Mlfn(Lat0) is the meridian arc of the point.
                phi = PhiFromMlfn(y - FN + Mlfn(Lat0));
                lam = Lon0 + (x - FE) / (a * Msfn(StdLat1));
                return true;
            }
            if (m == 29)
            {
                phi = PhiFromMlfn(y - FN + Mlfn(Lat0));
                // Latitude must be found first, because the easting was scaled by the point's own
                // parallel.
                lam = Lon0 + (x - FE) / (a * Msfn(phi));
                return true;
            }
            // Only a non-equatorial Lat0 has a closed inverse here. The equatorial case goes on to
            // SphereInverse, which returns false for it.
            if (m == 2 && Math.Abs(Lat0) > 1e-10)
            {
                double m1 = Msfn(Lat0), top = a * m1 / Math.Sin(Lat0);
                double dx = x - FE, dy = top - (y - FN);
                // The signs follow Lat0 so the cone opens the right way in the southern
                // hemisphere. Dividing the arc rho·E by the parallel radius at phi recovers dl.
                double rho = Math.Sign(Lat0) * Math.Sqrt(dx * dx + dy * dy);
                phi = PhiFromMlfn(top + Mlfn(Lat0) - rho);
                lam = Lon0 + rho * Math.Atan2(Math.Sign(Lat0) * dx, Math.Sign(Lat0) * dy) / (a * Msfn(phi));
                return true;
            }
            if (m == 37) { KrovakInverse(x, y, out phi, out lam); return true; }
            // Offsets are removed before the spherical inverse, which returns false for any method
            // it has no formula for.
            return SphereInverse(x - FE, y - FN, out phi, out lam);
        }

        /// <summary>Newton iteration on Forward, for the methods without a closed inverse.</summary>
        private void NumericInverse(double x, double y, out double phi, out double lam)
        {
            // The search starts at the origin. The forward map is differenced with a 1e-7 rad step
            // in each coordinate to build a 2×2 Jacobian.
            phi = Lat0;
            lam = Lon0;
            const double h = 1e-7;
            for (int i = 0; i < 100; i++)
            {
                double x0, y0, x1, y1, x2, y2;
                Project(phi, lam, out x0, out y0);
                double fx = x0 - x, fy = y0 - y;
                // The search converges when easting and northing both agree to 1e-6 in the units
                // of A. Otherwise it runs up to 100 Newton steps and keeps the last estimate.
                if (Math.Abs(fx) < 1e-6 && Math.Abs(fy) < 1e-6) { break; }
                Project(phi + h, lam, out x1, out y1);
                Project(phi, lam + h, out x2, out y2);
                double a11 = (x1 - x0) / h, a21 = (y1 - y0) / h, a12 = (x2 - x0) / h, a22 = (y2 - y0) / h;
                double det = a11 * a22 - a12 * a21;
                // A singular Jacobian, as at a pole where longitude has no effect, ends the search
                // at the current estimate.
                if (det == 0) { break; }
                double dphi = (a22 * fx - a12 * fy) / det, dlam = (a11 * fy - a21 * fx) / det;
                double step = Math.Max(Math.Abs(dphi), Math.Abs(dlam));
                // Steps are capped at 0.2 rad in the larger component. For a step of (0.5, 0.1),
                // scale is 0.4, giving (0.2, 0.04). Latitude is then clamped to ±π/2.
                double scale = step > 0.2 ? 0.2 / step : 1;
                phi = Math.Max(-Math.PI / 2, Math.Min(Math.PI / 2, phi - scale * dphi));
                lam -= scale * dlam;
            }
        }

        // ---- transverse Mercator (Krüger series, EPSG 9807) -----------------------------------
        private void TmSeries(out double B, out double[] h, out double[] hi)
        {
            // The third flattening n = f/(2 − f) drives a fourth-order series. B is the rectifying
            // radius, h holds the forward coefficients and hi the inverse ones, and all are
            // rebuilt on each call.
            double f = InvF == 0 ? 0 : 1.0 / InvF, n = f / (2 - f), n2 = n * n, n3 = n2 * n, n4 = n3 * n;
            B = a / (1 + n) * (1 + n2 / 4 + n4 / 64);
            h = new[] { n / 2 - 2 * n2 / 3 + 5 * n3 / 16 + 41 * n4 / 180, 13 * n2 / 48 - 3 * n3 / 5 + 557 * n4 / 1440, 61 * n3 / 240 - 103 * n4 / 140, 49561 * n4 / 161280 };
            hi = new[] { n / 2 - 2 * n2 / 3 + 37 * n3 / 96 - n4 / 360, n2 / 48 + n3 / 15 - 437 * n4 / 1440, 17 * n3 / 480 - 37 * n4 / 840, 4397 * n4 / 161280 };
        }

        private double TmMeridian(double phi, double B, double[] h)
        {
            // At phi 0 the meridian distance is zero, which keeps an equatorial Lat0 exact.
            if (phi == 0) { return 0; }
            // Q is the isometric latitude and atan(sinh Q) the conformal latitude. The series
            // turns that into the rectifying latitude, which is then scaled by B.
            double Q = Asinh(Math.Tan(phi)) - e * Atanh(e * Math.Sin(phi));
            double xi0 = Math.Asin(Math.Sin(Math.Atan(Math.Sinh(Q))));
            double xi = xi0;
            for (int i = 0; i < 4; i++) { xi += h[i] * Math.Sin(2 * (i + 1) * xi0); }
            return B * xi;
        }

        private void TmForward(double phi, double dl, double k0, double fe, double fn, double lat0, out double x, out double y)
        {
            double B; double[] h, hi;
            TmSeries(out B, out h, out hi);
            double Q = Asinh(Math.Tan(phi)) - e * Atanh(e * Math.Sin(phi));
            double beta = Math.Atan(Math.Sinh(Q));
            // eta0 and xi0 are the spherical transverse coordinates of the conformal latitude.
            // atanh(cos β·sin dl) diverges 90° from the central meridian.
            double eta0 = Atanh(Math.Cos(beta) * Math.Sin(dl));
            double xi0 = Math.Asin(Math.Sin(beta) * Math.Cosh(eta0));
            double xi = xi0, eta = eta0;
            for (int i = 0; i < 4; i++)
            {
                int j = 2 * (i + 1);
                xi += h[i] * Math.Sin(j * xi0) * Math.Cosh(j * eta0);
                eta += h[i] * Math.Cos(j * xi0) * Math.Sinh(j * eta0);
            }
            x = fe + k0 * B * eta;
            // The northing is measured from Lat0 by subtracting Lat0's scaled meridian distance.
            y = fn + k0 * (B * xi - TmMeridian(lat0, B, h));
        }

        private void TmInverse(double x, double y, double k0, double fe, double fn, double lat0, out double phi, out double dl)
        {
            double B; double[] h, hi;
            TmSeries(out B, out h, out hi);
            double eta1 = (x - fe) / (B * k0);
            // Lat0's meridian distance is added back so xi1 counts from the equator, and then the
            // hi series is removed.
            double xi1 = ((y - fn) + k0 * TmMeridian(lat0, B, h)) / (B * k0);
            double xi0 = xi1, eta0 = eta1;
            for (int i = 0; i < 4; i++)
            {
                int j = 2 * (i + 1);
                xi0 -= hi[i] * Math.Sin(j * xi1) * Math.Cosh(j * eta1);
                eta0 -= hi[i] * Math.Cos(j * xi1) * Math.Sinh(j * eta1);
            }
            double beta = Math.Asin(Math.Sin(xi0) / Math.Cosh(eta0));
            double Q = Asinh(Math.Tan(beta)), Qi = Q;
            // Fixed-point iteration from the conformal isometric latitude to the geodetic one: Q'
            // = Q + e·atanh(e·tanh Q'). It runs up to 30 passes or until the change falls below
            // 1e-15.
            for (int i = 0; i < 30; i++)
            {
                double next = Q + e * Atanh(e * Math.Tanh(Qi));
                if (Math.Abs(next - Qi) < 1e-15) { Qi = next; break; }
                Qi = next;
            }
            phi = Math.Atan(Math.Sinh(Qi));
            // Longitude is relative to the central meridian; Unproject adds Lon0.
            dl = Math.Asin(Math.Tanh(eta0) / Math.Cos(beta));
        }

        // ---- Lambert conformal conic (EPSG 9801 / 9802; Neys as two parallels) -----------------
        private double lccN, lccF, lccRho0;

        private void Lcc()
        {
            // One-parallel form: n = sin(Lat0), and F is chosen so that Lat0 has unit scale before
            // LccRho applies K.
            if (Method == 14)
            {
                lccN = Math.Sin(Lat0);
                lccF = Msfn(Lat0) / (lccN * Math.Pow(Tsfn(Lat0), lccN));
            }
            else
            {
                double m1 = Msfn(StdLat1), m2 = Msfn(StdLat2), t1 = Tsfn(StdLat1), t2 = Tsfn(StdLat2);
                // With equal parallels the log ratio would be 0/0, so that case falls back to n =
                // sin(StdLat1).
                lccN = Math.Abs(StdLat1 - StdLat2) < 1e-12 ? Math.Sin(StdLat1) : (Math.Log(m1) - Math.Log(m2)) / (Math.Log(t1) - Math.Log(t2));
                lccF = m1 / (lccN * Math.Pow(t1, lccN));
            }
            // The radius at the latitude of origin is the northing reference, so it must be
            // computed after n and F.
            lccRho0 = LccRho(Lat0);
        }

        private double LccRho(double phi)
        {
            double k = Method == 14 ? K : 1;
            // At a pole the radius is 0 when n and phi share a sign and infinite at the opposite
            // pole; this avoids raising 0 or infinity to a power.
            if (Math.Abs(Math.Abs(phi) - Math.PI / 2) < 1e-12) { return lccN * phi > 0 ? 0 : double.PositiveInfinity; }
            // K scales only method 14; the two-parallel forms have their scale fixed by the
            // parallels.
            return a * lccF * Math.Pow(Tsfn(phi), lccN) * k;
        }

        // ---- Albers equal area (EPSG 9822) -------------------------------------------------
        private double albN, albC, albRho0;

        private void Albers()
        {
            double m1 = Msfn(StdLat1), m2 = Msfn(StdLat2), q1 = Qsfn(StdLat1), q2 = Qsfn(StdLat2);
            // As in Lcc, coinciding parallels fall back to n = sin(StdLat1).
            albN = Math.Abs(StdLat1 - StdLat2) < 1e-12 ? Math.Sin(StdLat1) : (m1 * m1 - m2 * m2) / (q2 - q1);
            albC = m1 * m1 + albN * q1;
            // rho0 is the radius at Lat0 and serves as the northing reference in both directions.
            albRho0 = a * Math.Sqrt(albC - albN * Qsfn(Lat0)) / albN;
        }

        // ---- polar stereographic (EPSG 9810 / 9829) and UPS ----------------------------------
        private void PsParams(out bool south, out double k0, out double lon0, out double fe, out double fn, out double rhoFactor)
        {
            south = Hemisphere == 'S';
            k0 = K; lon0 = Lon0; fe = FE; fn = FN;
            // Method 33 ignores the caller's scale, central meridian and false origin. It uses k0
            // = 0.994, meridian 0 and 2000000 for both offsets.
            if (Method == 33) { k0 = 0.994; lon0 = 0; fe = fn = 2000000; }
            // c = √((1+e)^(1+e)(1−e)^(1−e)) is the polar factor. On a sphere it is 1, so rhoFactor
            // becomes 2a·k0.
            double c = Math.Sqrt(Math.Pow(1 + e, 1 + e) * Math.Pow(1 - e, 1 - e));
            if (Method == 26)
            {
                double phic = Math.Abs(StdLat1);
                // Method 26 fixes scale on the parallel |StdLat1| instead of at the pole, so rho =
                // a·m_c·t/t_c and K is not used.
                rhoFactor = a * Msfn(phic) / Tsfn(phic);
            }
            else
            {
                rhoFactor = 2 * a * k0 / c;
            }
        }

        private void PsForward(double phi, double dl, out double x, out double y)
        {
            bool south; double k0, lon0, fe, fn, rf;
            PsParams(out south, out k0, out lon0, out fe, out fn, out rf);
            // Project already reduced dl against Lon0. Re-centring on lon0 lets method 33's
            // meridian 0 take effect and leaves other methods unchanged.
            dl = Adjlon(dl + Lon0 - lon0);
            // For the south pole the latitude is mirrored, so Tsfn gives a small t near the
            // projection pole.
            double rho = rf * Tsfn(south ? -phi : phi);
            x = fe + rho * Math.Sin(dl);
            // On the central meridian, points lie below the pole in the north case and above it in
            // the south case.
            y = south ? fn + rho * Math.Cos(dl) : fn - rho * Math.Cos(dl);
        }

        private void PsInverse(double x, double y, out double phi, out double lam)
        {
            bool south; double k0, lon0, fe, fn, rf;
            PsParams(out south, out k0, out lon0, out fe, out fn, out rf);
            double dx = x - fe, dy = y - fn;
            double rho = Math.Sqrt(dx * dx + dy * dy);
            // Dividing rho by rf undoes the forward scaling; the southern result is mirrored back
            // on the next line.
            phi = PhiFromTs(rho / rf);
            // The atan2 arguments follow the sign of the forward northing, so each hemisphere
            // returns lon0 on its own central meridian.
            if (south) { phi = -phi; lam = lon0 + Math.Atan2(dx, dy); }
            else { lam = lon0 + Math.Atan2(dx, -dy); }
        }

        // ---- oblique stereographic (EPSG 9809) ---------------------------------------------
        private double stR, stN, stC, stChi0;

        /// <summary>
        /// Builds the conformal sphere: radius √(ρ0·ν0), exponent n, and constant c chosen so that
        /// Lat0 maps to the conformal latitude stChi0. It is recomputed on every forward and
        /// inverse call.
        /// </summary>
        private void SterSetup()
        {
            double s0 = Math.Sin(Lat0);
            double rho0 = a * (1 - e2) / Math.Pow(1 - e2 * s0 * s0, 1.5), nu0 = a / Math.Sqrt(1 - e2 * s0 * s0);
            stR = Math.Sqrt(rho0 * nu0);
            stN = Math.Sqrt(1 + e2 * Math.Pow(Math.Cos(Lat0), 4) / (1 - e2));
            double S1 = (1 + s0) / (1 - s0), S2 = (1 - e * s0) / (1 + e * s0);
            double w1 = Math.Pow(S1 * Math.Pow(S2, e), stN);
            double sinChi00 = (w1 - 1) / (w1 + 1);
            stC = (stN + s0) * (1 - sinChi00) / ((stN - s0) * (1 + sinChi00));
            double w2 = stC * w1;
            stChi0 = Math.Asin((w2 - 1) / (w2 + 1));
        }

        private void SterForward(double phi, double dl, out double x, out double y)
        {
            SterSetup();
            double L = stN * dl, s = Math.Sin(phi);
            // w yields the conformal latitude chi through sinχ = (w − 1)/(w + 1).
            double w = stC * Math.Pow((1 + s) / (1 - s) * Math.Pow((1 - e * s) / (1 + e * s), e), stN);
            double chi = Math.Asin((w - 1) / (w + 1));
            // B is 1 plus the cosine of the angular distance from the origin on the conformal
            // sphere, so it reaches 0 at the antipode.
            double B = 1 + Math.Sin(chi) * Math.Sin(stChi0) + Math.Cos(chi) * Math.Cos(stChi0) * Math.Cos(L);
            x = FE + 2 * stR * K * Math.Cos(chi) * Math.Sin(L) / B;
            y = FN + 2 * stR * K * (Math.Sin(chi) * Math.Cos(stChi0) - Math.Cos(chi) * Math.Sin(stChi0) * Math.Cos(L)) / B;
        }

        private void SterInverse(double x, double y, out double phi, out double lam)
        {
            SterSetup();
            double dx = x - FE, dy = y - FN, k = K;
            // g and h are auxiliary lengths for the closed inverse. i and j recover the conformal
            // longitude L = j + 2i and, with it, chi.
            double g = 2 * stR * k * Math.Tan(Math.PI / 4 - stChi0 / 2);
            double h = 4 * stR * k * Math.Tan(stChi0) + g;
            double i = Math.Atan(dx / (h + dy));
            double j = Math.Atan(dx / (g - dy)) - i;
            double chi = stChi0 + 2 * Math.Atan((dy - dx * Math.Tan(j / 2)) / (2 * stR * k));
            double L = j + 2 * i;
            lam = Lon0 + L / stN;
            double psi = 0.5 * Math.Log((1 + Math.Sin(chi)) / (stC * (1 - Math.Sin(chi)))) / stN;
            phi = 2 * Math.Atan(Math.Exp(psi)) - Math.PI / 2;
            // Iterates the geodetic latitude from the isometric latitude psi, stopping at a 1e-14
            // change or after 30 passes.
            for (int n = 0; n < 30; n++)
            {
                double s = Math.Sin(phi);
                double psii = Math.Log(Math.Tan(phi / 2 + Math.PI / 4) * Math.Pow((1 - e * s) / (1 + e * s), e / 2));
                double next = phi - (psii - psi) * Math.Cos(phi) * (1 - e2 * s * s) / (1 - e2);
                if (Math.Abs(next - phi) < 1e-14) { phi = next; break; }
                phi = next;
            }
        }

        // ---- Hotine oblique Mercator (EPSG 9812 / 9815; two-point form after Snyder) ---------
        private double homA, homB, homH, homGamma0, homLam0, homUc, homGammaC;

        /// <summary>
        /// Sets the oblique Mercator constants around the centre latitude Lat0: B, A, the constant
        /// H = E used in both directions, the rotation gamma0, the natural-origin longitude
        /// homLam0, the centre offset homUc and the grid rotation homGammaC.
        /// </summary>
        private void HomSetup()
        {
            double phic = Lat0, s = Math.Sin(phic), c = Math.Cos(phic);
            homB = Math.Sqrt(1 + e2 * Math.Pow(c, 4) / (1 - e2));
            homA = a * homB * K * Math.Sqrt(1 - e2) / (1 - e2 * s * s);
            double t0 = Tsfn(phic);
            double D = homB * Math.Sqrt(1 - e2) / (c * Math.Sqrt(1 - e2 * s * s));
            // Rounding can push D below 1, which would give a negative root, so D² is floored at
            // 1.
            double D2 = Math.Max(D * D, 1);
            double F = D + Math.Sqrt(D2 - 1) * (phic < 0 ? -1 : 1);
            double E = F * Math.Pow(t0, homB);
            double alphac;
            if (Method == 24)
            {
                double H = Math.Pow(Tsfn(Phi1), homB), L = Math.Pow(Tsfn(Phi2), homB);
                double Fp = E / H, G = (Fp - 1 / Fp) / 2;
                double J = (E * E - L * H) / (E * E + L * H), P = (L - H) / (L + H);
                double lam2 = Lam2;
                // Lam2 is moved by 2π when the two points straddle the antimeridian, which keeps
                // their mean on the short arc.
                if (Lam1 - lam2 < -Math.PI) { lam2 -= 2 * Math.PI; } else if (Lam1 - lam2 > Math.PI) { lam2 += 2 * Math.PI; }
                homLam0 = Adjlon((Lam1 + lam2) / 2 - Math.Atan(J * Math.Tan(homB * (Lam1 - lam2) / 2) / P) / homB);
                homGamma0 = Math.Atan(Math.Sin(homB * Adjlon(Lam1 - homLam0)) / G);
                alphac = Math.Asin(D * Math.Sin(homGamma0));
                // In the two-point form the centre offset is zero, and the grid rotation is the
                // azimuth derived from the two points.
                homUc = 0;
                homGammaC = alphac;
            }
            else
            {
                alphac = Azimuth;
                double G = (F - 1 / F) / 2;
                homGamma0 = Math.Asin(Math.Sin(alphac) / D);
                homLam0 = Lon0 - Math.Asin(G * Math.Tan(homGamma0)) / homB;
                // An azimuth of ±90° makes atan(…/cos α) undefined, so homUc is then taken as
                // A·(Lon0 − homLam0).
                homUc = Math.Abs(Math.Abs(alphac) - Math.PI / 2) < 1e-12
                    ? homA * (Lon0 - homLam0)
                    : homA / homB * Math.Atan(Math.Sqrt(D2 - 1) / Math.Cos(alphac)) * (phic < 0 ? -1 : 1);
                homGammaC = GammaCorrect ? Gamma : alphac;
            }
            homH = E;
        }

        private void HomForward(double phi, double lam, out double x, out double y)
        {
            HomSetup();
            double Q = homH / Math.Pow(Tsfn(phi), homB);
            double S = (Q - 1 / Q) / 2, T = (Q + 1 / Q) / 2;
            double bl = homB * Adjlon(lam - homLam0);
            double V = Math.Sin(bl);
            double U = (-V * Math.Cos(homGamma0) + S * Math.Sin(homGamma0)) / T;
            // v is the distance across the central line and u the distance along it, both on the
            // unrotated grid.
            double v = homA * Math.Log((1 - U) / (1 + U)) / (2 * homB);
            double u = homA * Math.Atan2(S * Math.Cos(homGamma0) + V * Math.Sin(homGamma0), Math.Cos(bl)) / homB;
            if (SkewOrig != 0) { u -= Math.Abs(homUc) * (Lat0 < 0 ? -1 : 1); }
            // Rotates (v, u) by the grid rotation into easting and northing.
            x = FE + v * Math.Cos(homGammaC) + u * Math.Sin(homGammaC);
            y = FN + u * Math.Cos(homGammaC) - v * Math.Sin(homGammaC);
        }

        private void HomInverse(double x, double y, out double phi, out double lam)
        {
            HomSetup();
            double dx = x - FE, dy = y - FN;
            // Applies the inverse of the forward rotation, then undoes the same centre shift.
            double v = dx * Math.Cos(homGammaC) - dy * Math.Sin(homGammaC);
            double u = dy * Math.Cos(homGammaC) + dx * Math.Sin(homGammaC);
            if (SkewOrig != 0) { u += Math.Abs(homUc) * (Lat0 < 0 ? -1 : 1); }
            double Q = Math.Exp(-homB * v / homA);
            double S = (Q - 1 / Q) / 2, T = (Q + 1 / Q) / 2;
            double V = Math.Sin(homB * u / homA);
            double U = (V * Math.Cos(homGamma0) + S * Math.Sin(homGamma0)) / T;
            // Q is recovered as exp(−B·v/A) and converted back to t before PhiFromTs.
            phi = PhiFromTs(Math.Pow(homH / Math.Sqrt((1 + U) / (1 - U)), 1 / homB));
            lam = homLam0 - Math.Atan2(S * Math.Cos(homGamma0) - V * Math.Sin(homGamma0), Math.Cos(homB * u / homA)) / homB;
        }

        // ---- Krovak (EPSG 9819): southing, westing axes ---------------------------------------
        private double krA, krB, krT0, krN, krR0;

        /// <summary>
        /// Gaussian conformal-sphere constants at Lat0, plus the cone on StdLat1. krR0 includes K.
        /// </summary>
        private void KrovakSetup()
        {
            double s = Math.Sin(Lat0);
            krA = a * Math.Sqrt(1 - e2) / (1 - e2 * s * s);
            krB = Math.Sqrt(1 + e2 * Math.Pow(Math.Cos(Lat0), 4) / (1 - e2));
            double g0 = Math.Asin(s / krB);
            krT0 = Math.Tan(Math.PI / 4 + g0 / 2) * Math.Pow((1 + e * s) / (1 - e * s), e * krB / 2) / Math.Pow(Math.Tan(Math.PI / 4 + Lat0 / 2), krB);
            krN = Math.Sin(StdLat1);
            krR0 = K * krA / Math.Tan(StdLat1);
        }

        private void KrovakForward(double phi, double lam, out double x, out double y)
        {
            KrovakSetup();
            double s = Math.Sin(phi);
            // U is the conformal latitude, and V is the longitude from Lon0 counted westward.
            double U = 2 * (Math.Atan(krT0 * Math.Pow(Math.Tan(phi / 2 + Math.PI / 4), krB) / Math.Pow((1 + e * s) / (1 - e * s), e * krB / 2)) - Math.PI / 4);
            double V = krB * Adjlon(Lon0 - lam);
            // T and D are the latitude and longitude on the sphere rotated by Azimuth onto the
            // cone's axis.
            double T = Math.Asin(Math.Cos(Azimuth) * Math.Sin(U) + Math.Sin(Azimuth) * Math.Cos(U) * Math.Cos(V));
            double D = Math.Asin(Math.Cos(U) * Math.Sin(V) / Math.Cos(T));
            double theta = krN * D;
            double r = krR0 * Math.Pow(Math.Tan(Math.PI / 4 + StdLat1 / 2), krN) / Math.Pow(Math.Tan(T / 2 + Math.PI / 4), krN);
            // y takes r·cosθ and x takes r·sinθ; KrovakInverse reads them back in the same
            // pairing.
            y = r * Math.Cos(theta) + FN;
            x = r * Math.Sin(theta) + FE;
        }

        private void KrovakInverse(double x, double y, out double phi, out double lam)
        {
            KrovakSetup();
            // Swaps the axes back to the forward pairing before taking the radius and angle.
            double xp = y - FN, yp = x - FE;
            double r = Math.Sqrt(xp * xp + yp * yp), theta = Math.Atan2(yp, xp);
            double D = theta / krN;
            double T = 2 * (Math.Atan(Math.Pow(krR0 / r, 1 / krN) * Math.Tan(Math.PI / 4 + StdLat1 / 2)) - Math.PI / 4);
            double U = Math.Asin(Math.Cos(Azimuth) * Math.Sin(T) - Math.Sin(Azimuth) * Math.Cos(T) * Math.Cos(D));
            double V = Math.Asin(Math.Cos(T) * Math.Sin(D) / Math.Cos(U));
            phi = U;
            // Iterates the geodetic latitude from the conformal U, starting at U, for at most 30
            // passes or until the change falls below 1e-14.
            for (int i = 0; i < 30; i++)
            {
                double s = Math.Sin(phi);
                double next = 2 * (Math.Atan(Math.Pow(krT0, -1 / krB) * Math.Pow(Math.Tan(U / 2 + Math.PI / 4), 1 / krB) * Math.Pow((1 + e * s) / (1 - e * s), e / 2)) - Math.PI / 4);
                if (Math.Abs(next - phi) < 1e-14) { phi = next; break; }
                phi = next;
            }
            // Longitude is counted westward from Lon0, matching V in the forward step.
            lam = Lon0 - V / krB;
        }

        // ---- spherical world maps -------------------------------------------------------------
        private void SphereForward(double phi, double dl, out double x, out double y)
        {
            // cosc is the cosine of the angular distance from (Lat0, Lon0). ax and ay are the
            // direction terms shared by the azimuthal forms.
            double R = a, sp0 = Math.Sin(Lat0), cp0 = Math.Cos(Lat0), sp = Math.Sin(phi), cp = Math.Cos(phi);
            double cosc = sp0 * sp + cp0 * cp * Math.Cos(dl);
            double ax = cp * Math.Sin(dl), ay = cp0 * sp - sp0 * cp * Math.Cos(dl);
            switch (Method)
            {
                // Methods 13, 25 and 1 scale the same direction terms by 1/cos c, by 1 and by
                // c/sin c respectively.
                case 13: x = R * ax / cosc; y = R * ay / cosc; return;
                case 25: x = R * ax; y = R * ay; return;
                case 1:
                    {
                        double c = Math.Acos(Math.Max(-1, Math.Min(1, cosc)));
                        // At the origin c/sin c tends to 1, so 1 is used directly below 1e-12 to
                        // avoid 0/0.
                        double kp = c < 1e-12 ? 1 : c / Math.Sin(c);
                        x = R * kp * ax; y = R * kp * ay; return;
                    }
                case 31:
                    {
                        double k0 = K;
                        // x is divided by K and y multiplied by it, matching SphereInverse's xr =
                        // K·x/R and y/(R·K).
                        x = R * cp * Math.Sin(dl) / k0;
                        y = R * k0 * (Math.Atan2(Math.Tan(phi), Math.Cos(dl)) - Lat0);
                        return;
                    }
                // The northing is 1.25·ln tan(π/4 + 0.4φ), a Mercator form on a scaled latitude,
                // with no Lat0 shift.
                case 20: x = R * dl; y = R * 1.25 * Math.Log(Math.Tan(Math.PI / 4 + 0.4 * phi)); return;
                case 21:
                    {
                        // Solves 2θ + sin 2θ = π sinφ for the auxiliary angle, starting at θ = φ.
                        double th = Solve(t => 2 * t + Math.Sin(2 * t), Math.PI * sp, phi);
                        x = R * 2 * Math.Sqrt(2) / Math.PI * dl * Math.Cos(th); y = R * Math.Sqrt(2) * Math.Sin(th); return;
                    }
                case 6:
                    {
                        // Solves θ + sinθ cosθ + 2 sinθ = (2 + π/2) sinφ, starting at φ/2.
                        double th = Solve(t => t + Math.Sin(t) * Math.Cos(t) + 2 * Math.Sin(t), (2 + Math.PI / 2) * sp, phi / 2);
                        x = 2 / Math.Sqrt(Math.PI * (4 + Math.PI)) * R * dl * (1 + Math.Cos(th));
                        y = 2 * Math.Sqrt(Math.PI / (4 + Math.PI)) * R * Math.Sin(th); return;
                    }
                case 7:
                    {
                        // Solves θ + sinθ = (1 + π/2) sinφ, starting at φ.
                        double th = Solve(t => t + Math.Sin(t), (1 + Math.PI / 2) * sp, phi);
                        x = R * dl * (1 + Math.Cos(th)) / Math.Sqrt(2 + Math.PI); y = 2 * R * th / Math.Sqrt(2 + Math.PI); return;
                    }
                case 36: VanDerGrinten(R, phi, dl, out x, out y); return;
            }
            // Fallback for any other code: x = R·dl and y = R·φ.
            x = R * dl; y = R * phi;
        }

        private bool SphereInverse(double x, double y, out double phi, out double lam)
        {
            double R = a;
            phi = lam = 0;
            switch (Method)
            {
                case 13: case 25: case 1:
                    {
                        double rho = Math.Sqrt(x * x + y * y);
                        // At the centre the azimuthal direction is undefined, so the origin itself
                        // is returned.
                        if (rho < 1e-9) { phi = Lat0; lam = Lon0; return true; }
                        // The angular distance c comes from rho as atan for 13, asin clamped at 1
                        // for 25, and rho/R for 1.
                        double c = Method == 13 ? Math.Atan(rho / R) : Method == 25 ? Math.Asin(Math.Min(1, rho / R)) : rho / R;
                        double sc = Math.Sin(c), cc = Math.Cos(c), sp0 = Math.Sin(Lat0), cp0 = Math.Cos(Lat0);
                        phi = Math.Asin(cc * sp0 + y * sc * cp0 / rho);
                        lam = Lon0 + Math.Atan2(x * sc, rho * cp0 * cc - y * sp0 * sc);
                        return true;
                    }
                case 31:
                    {
                        // w is clamped at 0 so that points beyond the sphere's edge do not take
                        // the root of a negative number.
                        double k0 = K, D = y / (R * k0) + Lat0, xr = k0 * x / R, w = Math.Sqrt(Math.Max(0, 1 - xr * xr));
                        phi = Math.Asin(w * Math.Sin(D));
                        lam = Lon0 + Math.Atan2(xr, w * Math.Cos(D));
                        return true;
                    }
                // Closed inverse of the forward northing: φ = 2.5·atan(e^(0.8y/R)) − 5π/8.
                case 20: phi = 2.5 * Math.Atan(Math.Exp(0.8 * y / R)) - 5 * Math.PI / 8; lam = Lon0 + x / R; return true;
                case 21:
                    {
                        double th = Math.Asin(y / (Math.Sqrt(2) * R));
                        phi = Math.Asin((2 * th + Math.Sin(2 * th)) / Math.PI);
                        lam = Lon0 + Math.PI * x / (2 * Math.Sqrt(2) * R * Math.Cos(th));
                        return true;
                    }
                case 6:
                    {
                        double th = Math.Asin(y * Math.Sqrt(4 + Math.PI) / (2 * Math.Sqrt(Math.PI) * R));
                        phi = Math.Asin((th + Math.Sin(th) * Math.Cos(th) + 2 * Math.Sin(th)) / (2 + Math.PI / 2));
                        lam = Lon0 + Math.Sqrt(Math.PI * (4 + Math.PI)) * x / (2 * R * (1 + Math.Cos(th)));
                        return true;
                    }
                case 7:
                    {
                        double th = y * Math.Sqrt(2 + Math.PI) / (2 * R);
                        phi = Math.Asin((th + Math.Sin(th)) / (1 + Math.PI / 2));
                        lam = Lon0 + Math.Sqrt(2 + Math.PI) * x / (R * (1 + Math.Cos(th)));
                        return true;
                    }
            }
            // Reached for method 36 and for any code without a formula here; Inverse then uses
            // NumericInverse.
            return false;
        }

        private static void VanDerGrinten(double R, double phi, double dl, out double x, out double y)
        {
            // th = asin|2φ/π|, clamped at 1 against rounding at the poles.
            double th = Math.Asin(Math.Min(1, Math.Abs(2 * phi / Math.PI)));
            // The equator, the central meridian and the poles are special-cased, because A divides
            // by dl and G divides by a term that is zero at φ = 0.
            if (Math.Abs(phi) < 1e-12) { x = R * dl; y = 0; return; }
            if (Math.Abs(dl) < 1e-12 || Math.Abs(Math.Abs(phi) - Math.PI / 2) < 1e-12)
            {
                x = 0; y = Math.PI * R * Math.Tan(th / 2) * Math.Sign(phi); return;
            }
            double A = 0.5 * Math.Abs(Math.PI / dl - dl / Math.PI);
            double G = Math.Cos(th) / (Math.Sin(th) + Math.Cos(th) - 1);
            double P = G * (2 / Math.Sin(th) - 1), Q = A * A + G, P2 = P * P, A2 = A * A;
            // A uses |dl| and th uses |φ|, so the signs of dl and phi restore the quadrant.
            x = Math.Sign(dl) * Math.PI * R * (A * (G - P2) + Math.Sqrt(A2 * (G - P2) * (G - P2) - (P2 + A2) * (G * G - P2))) / (P2 + A2);
            y = Math.Sign(phi) * Math.PI * R * (P * Q - A * Math.Sqrt((A2 + 1) * (P2 + A2) - Q * Q)) / (P2 + A2);
        }

        /// <summary>Newton solve of f(t) = target.</summary>
        private static double Solve(Func<double, double> f, double target, double t)
        {
            // Newton iteration with a central-difference derivative (step 1e-8). It stops when the
            // derivative or the step falls below 1e-14 or after 50 passes, and returns the last t.
            for (int i = 0; i < 50; i++)
            {
                double h = 1e-8, d = (f(t + h) - f(t - h)) / (2 * h);
                if (Math.Abs(d) < 1e-14) { break; }
                double step = (f(t) - target) / d;
                t -= step;
                if (Math.Abs(step) < 1e-14) { break; }
            }
            return t;
        }

        /// <summary>
        /// Computed from logarithms; Asinh(tan φ) is the isometric latitude on a sphere.
        /// </summary>
        private static double Asinh(double x) { return Math.Log(x + Math.Sqrt(x * x + 1)); }

        /// <summary>
        /// atanh(x) = ½ ln((1 + x)/(1 − x)), which is infinite at |x| = 1.
        /// </summary>
        private static double Atanh(double x) { return 0.5 * Math.Log((1 + x) / (1 - x)); }
    }
}
