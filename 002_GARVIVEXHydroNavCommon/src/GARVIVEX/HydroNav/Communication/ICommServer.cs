namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// A device link: raises DataReceived with every chunk read and sends what SendData gets.
    /// </summary>
    public interface ICommServer
    {
        event CommDataReceivedEventHandler DataReceived;

        void SendData(byte[] buffer, int offset, int count);
    }
}
