using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Tide levels: Tids from a tide (.tid) file, DepTids derived from a sounding line. A .tid
    /// file holds one "yyyy-MM-dd HH:mm:ss.ff,level" line per reading.
    /// </summary>
    public class TidFile
    {
        public class Tid
        {
            public DateTime DateTime;
            public double WaveHeight;
        }

        public List<Tid> Tids = new List<Tid>();

        public List<Tid> DepTids = new List<Tid>();

        public static void WriteTid(TextWriter w, List<Tid> tids)
        {
            foreach (Tid t in tids)
                w.WriteLine(t.DateTime.ToString("yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture) + "," + DepFile.F(t.WaveHeight));
        }

        public bool ReadTid(StreamReader sr)
        {
            Tids.Clear();
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                string[] p = line.Split(',');
                if (p.Length != 2)
                    continue;
                Tids.Add(new Tid
                {
                    DateTime = DateTime.ParseExact(p[0], "yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture),
                    WaveHeight = DepFile.P(p[1])
                });
            }
            return Tids.Count > 0;
        }

        /// <summary>
        /// The level at time t, linear between the readings around it; false outside the table.
        /// </summary>
        public bool LevelAt(DateTime t, out double level)
        {
            level = 0;
            for (int i = 1; i < Tids.Count; i++)
            {
                if (Tids[i - 1].DateTime > t || Tids[i].DateTime < t)
                    continue;
                double span = (Tids[i].DateTime - Tids[i - 1].DateTime).TotalSeconds;
                double k = span == 0 ? 0 : (t - Tids[i - 1].DateTime).TotalSeconds / span;
                level = Tids[i - 1].WaveHeight + k * (Tids[i].WaveHeight - Tids[i - 1].WaveHeight);
                return true;
            }
            return false;
        }
    }
}
