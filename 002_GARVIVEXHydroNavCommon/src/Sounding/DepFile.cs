using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A survey line's sounding file (.dep): "Key=Value" header lines (project, antenna, fixed
    /// error, draft, sound velocity), the line "[Data]", then one comma-separated record per
    /// sounding in the order of Dep.Fields. Latitude and longitude are radians without sign, the
    /// hemisphere is kept apart (as in BoatDatum); Depth and Depth1 are the depths as received,
    /// before the draft correction.
    /// </summary>
    public class DepFile
    {
        public const string DataMark = "[Data]";

        public class Dep
        {
            public const string Fields = "Id,DateTime,State,Latitude,LatHem,Longitude,LonHem,Height,Azimuth,Pitch,Roll,Speed,Depth,Depth1,FlowSpeed,FlowAzi,StrDis,TraceDis,TraceAzi,A,B,C,D";

            public string Id;
            public DateTime DateTime;
            public int State;
            public double Latitude;
            public string LatHem;
            public double Longitude;
            public string LonHem;
            public double Height;
            public double Azimuth;
            public double Pitch;
            public double Roll;
            public double Speed;
            public double Depth;
            public double Depth1;
            public double FlowSpeed;
            public double FlowAzi;
            public double StrDis;
            public double TraceDis;
            public double TraceAzi;
            public double A;
            public double B;
            public double C;
            public double D;

            public string ToLine()
            {
                return string.Join(",", Id, DateTime.ToString("yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture),
                    State.ToString(CultureInfo.InvariantCulture), F(Latitude), LatHem, F(Longitude), LonHem, F(Height),
                    F(Azimuth), F(Pitch), F(Roll), F(Speed), F(Depth), F(Depth1), F(FlowSpeed), F(FlowAzi), F(StrDis),
                    F(TraceDis), F(TraceAzi), F(A), F(B), F(C), F(D));
            }

            public static Dep Parse(string line)
            {
                string[] p = line.Split(',');
                if (p.Length < 23)
                    return null;
                Dep d = new Dep();
                d.Id = p[0];
                d.DateTime = DateTime.ParseExact(p[1], "yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture);
                d.State = int.Parse(p[2], CultureInfo.InvariantCulture);
                d.Latitude = P(p[3]);
                d.LatHem = p[4];
                d.Longitude = P(p[5]);
                d.LonHem = p[6];
                d.Height = P(p[7]);
                d.Azimuth = P(p[8]);
                d.Pitch = P(p[9]);
                d.Roll = P(p[10]);
                d.Speed = P(p[11]);
                d.Depth = P(p[12]);
                d.Depth1 = P(p[13]);
                d.FlowSpeed = P(p[14]);
                d.FlowAzi = P(p[15]);
                d.StrDis = P(p[16]);
                d.TraceDis = P(p[17]);
                d.TraceAzi = P(p[18]);
                d.A = P(p[19]);
                d.B = P(p[20]);
                d.C = P(p[21]);
                d.D = P(p[22]);
                return d;
            }
        }

        public string Project = "";
        public DateTime Datetime;
        public string AntennaType = "";
        public double AntennaToBottom;
        public double Antenna_x;
        public double Antenna_y;
        public double Antenna_h;
        public double FixedError_x;
        public double FixedError_y;
        public double FixedError_h;
        public double Eatwater;
        public double SoundVel = 1500;
        public bool DoubleFrequency;
        public List<Dep> Deps = new List<Dep>();

        internal static string F(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        internal static double P(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the header; records follow through Dep.ToLine.
        /// </summary>
        public void WriteHeader(TextWriter w)
        {
            w.WriteLine("Project=" + Project);
            w.WriteLine("Datetime=" + Datetime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            w.WriteLine("AntennaType=" + AntennaType);
            w.WriteLine("AntennaToBottom=" + F(AntennaToBottom));
            w.WriteLine("Antenna_x=" + F(Antenna_x));
            w.WriteLine("Antenna_y=" + F(Antenna_y));
            w.WriteLine("Antenna_h=" + F(Antenna_h));
            w.WriteLine("FixedError_x=" + F(FixedError_x));
            w.WriteLine("FixedError_y=" + F(FixedError_y));
            w.WriteLine("FixedError_h=" + F(FixedError_h));
            w.WriteLine("Eatwater=" + F(Eatwater));
            w.WriteLine("SoundVel=" + F(SoundVel));
            w.WriteLine("DoubleFrequency=" + DoubleFrequency);
            w.WriteLine(DataMark);
        }

        /// <summary>
        /// Reads a .dep file. Records whose fix (mapped to PosState as the recorder maps it) is
        /// below mode are left out, and so are records over the accuracy limits std selects
        /// (STDState: C is the plane, D the height standard deviation). False when the file holds
        /// no header or no record.
        /// </summary>
        public bool ReadDEP(StreamReader sr, int mode, int std, double stdp, double stdh)
        {
            Deps.Clear();
            bool data = false;
            bool header = false;
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Length == 0)
                    continue;
                if (!data)
                {
                    if (line == DataMark)
                    {
                        data = true;
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (eq < 0)
                        continue;
                    header = true;
                    ReadHeader(line.Substring(0, eq), line.Substring(eq + 1));
                    continue;
                }
                Dep d = Dep.Parse(line);
                if (d == null)
                    continue;
                if ((int)StateOf(d.State) < mode)
                    continue;
                if ((std == (int)STDState.Plane || std == (int)STDState.ALL) && d.C > stdp)
                    continue;
                if ((std == (int)STDState.Height || std == (int)STDState.ALL) && d.D > stdh)
                    continue;
                Deps.Add(d);
            }
            return header && Deps.Count > 0;
        }

        private void ReadHeader(string key, string value)
        {
            switch (key)
            {
                case "Project": Project = value; break;
                case "Datetime": Datetime = DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); break;
                case "AntennaType": AntennaType = value; break;
                case "AntennaToBottom": AntennaToBottom = P(value); break;
                case "Antenna_x": Antenna_x = P(value); break;
                case "Antenna_y": Antenna_y = P(value); break;
                case "Antenna_h": Antenna_h = P(value); break;
                case "FixedError_x": FixedError_x = P(value); break;
                case "FixedError_y": FixedError_y = P(value); break;
                case "FixedError_h": FixedError_h = P(value); break;
                case "Eatwater": Eatwater = P(value); break;
                case "SoundVel": SoundVel = P(value); break;
                case "DoubleFrequency": DoubleFrequency = bool.Parse(value); break;
            }
        }

        /// <summary>
        /// The GGA quality code as PosState, as GNSSNode maps it.
        /// </summary>
        public static PosState StateOf(int rawState)
        {
            switch (rawState)
            {
                case 0: return PosState.Init;
                case 2: return PosState.RTD;
                case 4: return PosState.Fixed;
                case 5: return PosState.Float;
                case 10: return PosState.Ins;
                default: return PosState.Single;
            }
        }

        /// <summary>
        /// Every record as a sounding point.
        /// </summary>
        public void ConvertHtt(List<Htt> list)
        {
            list.Clear();
            foreach (Dep d in Deps)
                list.Add(Htt.FromDep(this, d, null));
        }

        /// <summary>
        /// Samples the line. Points at least distance metres along the track from the last one
        /// taken go to yes (their indexes to equalDistance); with typeIndex 1 the depth extremes
        /// between them (feature points) are taken too (indexes to sample). The rest go to no
        /// (indexes to noSample). With a tide table the water level comes from it.
        /// </summary>
        public void ConvertHtt(DepFile dp, List<Htt> yes, List<Htt> no, double distance, int typeIndex,
            List<int> equalDistance, List<int> sample, List<int> noSample, TidFile tid)
        {
            List<Htt> all = new List<Htt>();
            foreach (Dep d in dp.Deps)
                all.Add(Htt.FromDep(dp, d, tid));
            double run = 0;
            for (int i = 0; i < all.Count; i++)
            {
                if (i > 0)
                    run += Math.Sqrt(Math.Pow(all[i].x - all[i - 1].x, 2) + Math.Pow(all[i].y - all[i - 1].y, 2));
                bool take = i == 0 || i == all.Count - 1 || run >= distance;
                if (take)
                {
                    run = 0;
                    equalDistance.Add(i);
                    yes.Add(all[i]);
                    continue;
                }
                if (typeIndex == 1 && i > 0 && i < all.Count - 1 &&
                    (all[i].Deep - all[i - 1].Deep) * (all[i + 1].Deep - all[i].Deep) < 0)
                {
                    sample.Add(i);
                    yes.Add(all[i]);
                    continue;
                }
                noSample.Add(i);
                no.Add(all[i]);
            }
        }

        /// <summary>
        /// Moves the points picked by hand (by id and time) from no to yes, in time order.
        /// </summary>
        public void ConvertHttCharacteristic(List<Htt> yes, List<Htt> no, List<string> ids, List<DateTime> dts)
        {
            for (int i = 0; i < ids.Count; i++)
            {
                Htt h = no.Find(c => c.Id == ids[i] && (i >= dts.Count || c.DateTime == dts[i]));
                if (h == null)
                    continue;
                no.Remove(h);
                yes.Add(h);
            }
            yes.Sort((a, b) => a.DateTime.CompareTo(b.DateTime));
        }

        public void DeleteHttCharacteristic(List<Htt> yes, string id)
        {
            yes.RemoveAll(c => c.Id == id);
        }
    }
}
