using System;
using System.Collections.Generic;
using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A named survey point. A local point is entered as plane X, Y, Z and gets its geodetic
    /// B, L, H by conversion; a geodetic point is entered as B, L (radians) and H and gets X, Y, Z.
    /// X and Y are stored in metres.
    /// </summary>
    [Serializable]
    public class GeoPoint
    {
        public string ID { get; set; } = "";
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double B { get; set; }
        public double L { get; set; }
        public double H { get; set; }
        public bool IsLocal { get; set; } = true;
        public Color Color { get; set; } = Color.Red;
        public float Radius { get; set; } = 1;
        public bool IsShown { get; set; }
        public bool IsChosen { get; set; }
        public bool IsCurr { get; set; }

        /// <summary>
        /// X and Y as the point forms' constructor left them, in a unit of unitMetres metres; while
        /// they stand so, the form has not yet turned them into metres. Not kept in the project.
        /// </summary>
        [NonSerialized]
        private double unitX, unitY, unitMetres;

        public GeoPoint()
        { }

        /// <summary>A shown local point at plane x, y in metres, as the chart's drawing tools make it.</summary>
        public GeoPoint(double x, double y)
            : this("", x / UnitConvert.MetresPerUnit, y / UnitConvert.MetresPerUnit, 0, true, Color.Red, 1, true)
        {
            X = x; Y = y;
        }

        public GeoPoint(GeoPoint p)
        {
            ID = p.ID; X = p.X; Y = p.Y; Z = p.Z; B = p.B; L = p.L; H = p.H;
            IsLocal = p.IsLocal; Color = p.Color; Radius = p.Radius;
            IsShown = p.IsShown; IsChosen = p.IsChosen; IsCurr = p.IsCurr;
        }

        /// <summary>
        /// A point as the point forms make it: plane x, y in the current length unit, or B, L in
        /// radians. X and Y are left in the current unit (a geodetic point's projected metres
        /// turned into it), for the forms to turn into metres or to show; B and L are the place's.
        /// </summary>
        public GeoPoint(string id, double x, double y, double z, bool isLocal, Color color, float radius, bool isShown)
        {
            ID = id;
            IsLocal = isLocal;
            Color = color;
            Radius = radius;
            IsShown = isShown;
            double a = 0, b = 0, c = 0, f = UnitConvert.MetresPerUnit;
            if (isLocal)
            {
                X = x; Y = y; Z = z;
                CoordinatesConverter.ConvertToGeodetic(x * f, y * f, z, ref a, ref b, ref c);
                B = a; L = b; H = c;
            }
            else
            {
                B = x; L = y; H = z;
                CoordinatesConverter.ConvertToProjectCoordinate(x, y, z, ref a, ref b, ref c);
                X = a / f; Y = b / f; Z = c;
            }
            unitX = X; unitY = Y; unitMetres = f;
        }

        public string Xstr { get { return X.ToString("0.00000"); } }
        public string Ystr { get { return Y.ToString("0.00000"); } }
        public string Zstr { get { return Z.ToString("0.000"); } }
        public string Hstr { get { return H.ToString("0.000"); } }
        public string Bdms { get { return ToDms(B) + (B < 0 ? "S" : "N"); } }
        public string Ldms { get { return ToDms(L) + (L < 0 ? "W" : "E"); } }
        public string IsShownText { get { return IsShown ? "√" : "×"; } }

        /// <summary>
        /// Unsigned degrees, minutes and seconds of an angle in radians, as d°mm′ss.sssss (the
        /// seconds mark is left for the editor to add).
        /// </summary>
        private static string ToDms(double rad)
        {
            double sec = Math.Round(Math.Abs(rad) * 180 / Math.PI * 3600, 5);
            int d = (int)(sec / 3600);
            sec -= d * 3600.0;
            int m = (int)(sec / 60);
            sec -= m * 60.0;
            return string.Format("{0}°{1:00}′{2:00.00000}", d, m, sec);
        }

        /// <summary>
        /// True when the list already holds a point at the same place (same X and Y in metres to
        /// 0.1 mm), also while this point's X and Y are still in the form's unit.
        /// </summary>
        public bool IsExisted(IList<GeoPoint> list)
        {
            foreach (GeoPoint p in list)
            {
                if (Math.Abs(p.Metres(p.X) - Metres(X)) < 1e-4 && Math.Abs(p.Metres(p.Y) - Metres(Y)) < 1e-4)
                    return true;
            }
            return false;
        }

        /// <summary>X or Y in metres: as the constructor left it, in its unit; once set again, metres.</summary>
        private double Metres(double v)
        {
            return X == unitX && Y == unitY && unitMetres > 0 ? v * unitMetres : v;
        }
    }
}
