using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// One sounding point of a result (.htt) file: id, time, plane position x/y, water level h
    /// (the corrected antenna height brought down to the water line, the RTK tide, or the tide
    /// table's level when one is given), H the geodetic height of the water line, B/L in signed
    /// radians, the draft-corrected depths and the boat values. A .htt file is the line
    /// "DoubleFrequency=True|False", then one record per line in the order of Fields.
    /// </summary>
    public class Htt
    {
        public const string Fields = "Id,DateTime,x,y,h,H,B,L,Deep,Deep1,Speed,FlowSpeed,FlowAzi,StrDis,TraceDis";

        public string Id;
        public DateTime DateTime;
        public double x;
        public double y;
        public double h;
        public double H;
        public double B;
        public double L;
        public double Deep;
        public double Deep1;
        public double Speed;
        public double FlowSpeed;
        public double FlowAzi;
        public double StrDis;
        public double TraceDis;

        internal static Htt FromDep(DepFile dep, DepFile.Dep d, TidFile tid)
        {
            double b = d.LatHem == "S" ? -d.Latitude : d.Latitude;
            double l = d.LonHem == "W" ? -d.Longitude : d.Longitude;
            double n = 0, e = 0, hh = 0, dx, dy, dh;
            CoordinatesConverter.ConvertToProjectCoordinate(b, l, d.Height, ref n, ref e, ref hh);
            CoordinatesConverter.CorrectCoordinate(n, e, hh, d.Azimuth, dep.AntennaToBottom, dep.Antenna_x, dep.Antenna_y,
                dep.Antenna_h, dep.FixedError_x, dep.FixedError_y, dep.FixedError_h, out dx, out dy, out dh);
            Htt t = new Htt();
            t.Id = d.Id;
            t.DateTime = d.DateTime;
            t.x = dx;
            t.y = dy;
            double level;
            t.h = tid != null && tid.LevelAt(d.DateTime, out level) ? level : dh;
            t.H = d.Height - dep.AntennaToBottom + dep.Eatwater;
            t.B = b;
            t.L = l;
            CoordinatesConverter.CorrectDepth(d.Depth, dep.Eatwater, out t.Deep);
            CoordinatesConverter.CorrectDepth(d.Depth1, dep.Eatwater, out t.Deep1);
            t.Speed = d.Speed;
            t.FlowSpeed = d.FlowSpeed;
            t.FlowAzi = d.FlowAzi;
            t.StrDis = d.StrDis;
            t.TraceDis = d.TraceDis;
            return t;
        }

        /// <summary>
        /// The water levels of the points as the tide of the line (tid.DepTids).
        /// </summary>
        public static void ConvertTid(List<Htt> list, TidFile tid)
        {
            tid.DepTids.Clear();
            foreach (Htt t in list)
                tid.DepTids.Add(new TidFile.Tid { DateTime = t.DateTime, WaveHeight = t.h });
        }

        public static void WriteHTT(TextWriter w, List<Htt> list, bool highFrequency)
        {
            w.WriteLine("DoubleFrequency=" + highFrequency);
            foreach (Htt t in list)
                w.WriteLine(string.Join(",", t.Id, t.DateTime.ToString("yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture),
                    DepFile.F(t.x), DepFile.F(t.y), DepFile.F(t.h), DepFile.F(t.H), DepFile.F(t.B), DepFile.F(t.L),
                    DepFile.F(t.Deep), DepFile.F(t.Deep1), DepFile.F(t.Speed), DepFile.F(t.FlowSpeed), DepFile.F(t.FlowAzi),
                    DepFile.F(t.StrDis), DepFile.F(t.TraceDis)));
        }

        /// <summary>
        /// Reads a .htt file into list; highFrequency gets the file's DoubleFrequency. False when
        /// the file has no point.
        /// </summary>
        public static bool ReadHTT(StreamReader sr, List<Htt> list, ref bool highFrequency)
        {
            string line;
            int before = list.Count;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.StartsWith("DoubleFrequency="))
                {
                    highFrequency = bool.Parse(line.Substring(16));
                    continue;
                }
                string[] p = line.Split(',');
                if (p.Length < 15)
                    continue;
                Htt t = new Htt();
                t.Id = p[0];
                t.DateTime = DateTime.ParseExact(p[1], "yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture);
                t.x = DepFile.P(p[2]);
                t.y = DepFile.P(p[3]);
                t.h = DepFile.P(p[4]);
                t.H = DepFile.P(p[5]);
                t.B = DepFile.P(p[6]);
                t.L = DepFile.P(p[7]);
                t.Deep = DepFile.P(p[8]);
                t.Deep1 = DepFile.P(p[9]);
                t.Speed = DepFile.P(p[10]);
                t.FlowSpeed = DepFile.P(p[11]);
                t.FlowAzi = DepFile.P(p[12]);
                t.StrDis = DepFile.P(p[13]);
                t.TraceDis = DepFile.P(p[14]);
                list.Add(t);
            }
            return list.Count > before;
        }
    }
}
