using System;
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// One antenna model from an antenna (.hpc) file: maker, type, heights and the phase centre
    /// offsets per constellation.
    /// </summary>
    [Serializable]
    public class AntannaParameter
    {
        public string Manufacturer { get; set; } = "";

        public string Type { get; set; } = "";

        public double Radius { get; set; }

        public double ToBottom { get; set; }

        public double ToPhase { get; set; }

        public List<double> OffGPS { get; set; } = new List<double>();

        public List<double> OffGLO { get; set; } = new List<double>();

        public List<double> OffBDS { get; set; } = new List<double>();
    }
}
