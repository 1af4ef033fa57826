using GARVIVEX.HydroNav.Common;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Raised by a communication server with the bytes it has just read.
    /// </summary>
    public delegate void CommDataReceivedEventHandler(object sender, CommDataReceivedEventArgs e);
}
