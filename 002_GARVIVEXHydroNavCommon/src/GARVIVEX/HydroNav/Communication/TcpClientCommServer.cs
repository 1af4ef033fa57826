using System.Net.Sockets;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// TCP client link: connects to the device's address and port and reads what it sends.
    /// </summary>
    public class TcpClientCommServer : CommServer
    {
        private readonly string _host;
        private readonly int _port;
        private TcpClient _client;
        private NetworkStream _stream;

        public TcpClientCommServer(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public override void Open()
        {
            _client = new TcpClient();
            _client.Connect(_host, _port);
            _stream = _client.GetStream();
            _running = true;
            Connected();
            StartThread(ReadLoop, "TCP client " + _host + ":" + _port);
        }

        /// <summary>
        /// Runs once the connection stands, before reading starts.
        /// </summary>
        protected virtual void Connected()
        {
        }

        /// <summary>
        /// Hands a chunk on; NTRIP first strips the caster's reply header here.
        /// </summary>
        protected virtual void Received(byte[] buffer, int count)
        {
            OnDataReceived(buffer, count);
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            while (_running)
            {
                int n;
                try
                {
                    n = _stream.Read(buffer, 0, buffer.Length);
                }
                catch
                {
                    break;
                }
                if (n <= 0)
                    break;
                Received(buffer, n);
            }
            _running = false;
        }

        public override void Close()
        {
            _running = false;
            if (_client != null)
                _client.Close();
        }

        public override void SendData(byte[] buffer, int offset, int count)
        {
            if (_stream != null && _running)
                _stream.Write(buffer, offset, count);
        }
    }
}
