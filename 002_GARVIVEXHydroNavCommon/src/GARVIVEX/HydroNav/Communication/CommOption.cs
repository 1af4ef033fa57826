using System;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Settings of one link: its kind and the serial, network and NTRIP parameters it uses.
    /// </summary>
    [Serializable]
    public class CommOption
    {
        /// <summary>
        /// The settings forms show this as a list index, so a new option starts on the first item.
        /// </summary>
        public CommType CommunicationType { get; set; } = CommType.Serial;

        public string SerialPort { get; set; } = "COM1";

        public SeriBaud ComBaud { get; set; } = SeriBaud.B9600;

        public SeriDataBits CommDataBits { get; set; } = SeriDataBits.Eight;

        public SeriParity CommParity { get; set; } = SeriParity.None;

        public SeriStopBits CommStopBits { get; set; } = SeriStopBits.One;

        public string NetIP { get; set; } = "127.0.0.1";

        public int RemotePort { get; set; } = 9000;

        public int LocalPort { get; set; } = 9000;

        /// <summary>
        /// NTRIP mount point and the caster account.
        /// </summary>
        public string BaseID { get; set; } = "";

        public string UserName { get; set; } = "";

        public string Password { get; set; } = "";
    }
}
