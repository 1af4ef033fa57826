using System;
using System.Text;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Motion sensor or gyro: its arms, GNSS source and format settings; while a line records,
    /// every line it sends goes to the line's motion file.
    /// </summary>
    [Serializable]
    public class MotionNode : SensorNode, IMotion
    {
        [NonSerialized]
        private string _pending = "";

        public double ArmL { get; set; }

        public string GpsSource { get; set; } = "";

        public string GpsArmAngle { get; set; } = "";

        public double ArmAngleY { get; set; }

        public MotionsFormat MotionFormat { get; set; }

        public int DataFormatIndex { get; set; }

        public int ShipMecArmType { get; set; }

        public RecordContent RecordeType { get; set; }

        protected override void callbackReceive(object sender, CommDataReceivedEventArgs arg)
        {
            base.callbackReceive(sender, arg);
            string[] lines = ((_pending ?? "") + Encoding.ASCII.GetString(arg.Buffer)).Split('\n');
            _pending = lines[lines.Length - 1];
            for (int i = 0; i < lines.Length - 1; i++)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Length > 0)
                    MotionMapper.HandleMotionData(this, line);
            }
        }
    }
}
