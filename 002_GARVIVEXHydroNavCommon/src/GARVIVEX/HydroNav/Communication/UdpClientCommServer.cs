using System.Net;
using System.Net.Sockets;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// UDP client link: sends datagrams to the device's address and port and reads the datagrams
    /// that come back to its own socket.
    /// </summary>
    public class UdpClientCommServer : CommServer
    {
        private readonly string _host;
        private readonly int _port;
        private UdpClient _udp;

        public UdpClientCommServer(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public override void Open()
        {
            _udp = new UdpClient();
            _udp.Connect(_host, _port);
            _running = true;
            StartThread(ReadLoop, "UDP client " + _host + ":" + _port);
        }

        private void ReadLoop()
        {
            while (_running)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = _udp.Receive(ref from);
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset || e.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    // The device's port was not open yet when a datagram went out (Reset on Windows,
                    // Refused on Linux); keep listening.
                    continue;
                }
                catch
                {
                    break;
                }
                OnDataReceived(data, data.Length);
            }
        }

        public override void Close()
        {
            _running = false;
            if (_udp != null)
                _udp.Close();
        }

        public override void SendData(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            System.Array.Copy(buffer, offset, data, 0, count);
            _udp.Send(data, count);
        }
    }
}
