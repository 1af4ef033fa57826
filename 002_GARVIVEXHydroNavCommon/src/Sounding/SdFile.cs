using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Echo (.sd) file as the sounder writes it: one line per echo row, "time,range code,sound
    /// speed,draft in samples,draft-corrected depth,gray data".
    /// </summary>
    public class SdFile
    {
        public class Sd
        {
            public DateTime SdDateTime;
            public int SdRange;
            public float Speed;
            public float SdEatWaterCnt;
            public float Depth;
            public string SdInfo;
        }

        public List<Sd> Sds = new List<Sd>();

        /// <summary>
        /// Reads the rows; height gets the display range class of the deepest row (0 up to 3 m, 1 up
        /// to 7, 2 up to 20, 3 up to 40, 4 up to 80, else 5) and maxRange the largest range code.
        /// False when no row was read.
        /// </summary>
        public bool ReadSd(StreamReader sr, ref int height, ref int maxRange)
        {
            Sds.Clear();
            float deepest = 0;
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                string[] p = line.Split(new[] { ',' }, 6);
                if (p.Length < 5)
                    continue;
                Sd sd = new Sd();
                if (!DateTime.TryParseExact(p[0], "yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture, DateTimeStyles.None, out sd.SdDateTime) ||
                    !int.TryParse(p[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out sd.SdRange) ||
                    !float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out sd.Speed) ||
                    !float.TryParse(p[3], NumberStyles.Float, CultureInfo.InvariantCulture, out sd.SdEatWaterCnt) ||
                    !float.TryParse(p[4], NumberStyles.Float, CultureInfo.InvariantCulture, out sd.Depth))
                    continue;
                sd.SdInfo = p.Length > 5 ? p[5] : "";
                Sds.Add(sd);
                deepest = Math.Max(deepest, sd.Depth);
                maxRange = Math.Max(maxRange, sd.SdRange);
            }
            if (Sds.Count == 0)
                return false;
            float[] bounds = { 3, 7, 20, 40, 80 };
            height = bounds.Length;
            for (int i = bounds.Length - 1; i >= 0; i--)
                if (deepest <= bounds[i])
                    height = i;
            return true;
        }
    }
}
