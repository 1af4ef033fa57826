using System;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// The bytes one read of a communication link delivered.
    /// </summary>
    public class CommDataReceivedEventArgs : EventArgs
    {
        public CommDataReceivedEventArgs(byte[] buffer)
        {
            Buffer = buffer;
        }

        public byte[] Buffer { get; private set; }
    }
}
