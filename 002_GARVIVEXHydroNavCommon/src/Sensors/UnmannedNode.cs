using System;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Unmanned boat node. The settings form creates the boat, its group and the boat sensor all
    /// as UnmannedNode.
    /// </summary>
    [Serializable]
    public class UnmannedNode : SensorNode, IUnmanned
    {
        private string _antennaType = "NONE";

        public string AntennaType
        {
            get { return _antennaType; }
            set { _antennaType = value; }
        }

        public double AntennaToBottom { get; set; }

        public double Eatwater { get; set; }

        public RecordContent RecordeType { get; set; }
    }
}
