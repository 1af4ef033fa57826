using System;
using System.Text;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// NTRIP (version 1) client: asks the caster for the mount point BaseID with the account in
    /// UserName/Password, then raises the correction stream after the caster's reply header.
    /// SendData goes to the caster (receivers send their GGA upstream this way).
    /// </summary>
    public class NtripClientCommServer : TcpClientCommServer
    {
        private readonly CommOption _option;
        private bool _headerDone;
        private string _header = "";

        public NtripClientCommServer(CommOption option) : base(option.NetIP, option.RemotePort)
        {
            _option = option;
        }

        /// <summary>
        /// The caster's status line ("ICY 200 OK" or an HTTP status).
        /// </summary>
        public string Status { get; private set; }

        protected override void Connected()
        {
            _headerDone = false;
            _header = "";
            string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(_option.UserName + ":" + _option.Password));
            string request = "GET /" + _option.BaseID + " HTTP/1.0\r\n" +
                "User-Agent: NTRIP GARVIVEX.HydroNav\r\n" +
                "Authorization: Basic " + auth + "\r\n\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(request);
            SendData(bytes, 0, bytes.Length);
        }

        protected override void Received(byte[] buffer, int count)
        {
            if (_headerDone)
            {
                OnDataReceived(buffer, count);
                return;
            }
            _header += Encoding.ASCII.GetString(buffer, 0, count);
            // "ICY 200 OK" ends with one CRLF, an HTTP reply header with an empty line.
            int end = _header.StartsWith("ICY") ? _header.IndexOf("\r\n") : _header.IndexOf("\r\n\r\n");
            if (end < 0)
                return;
            int skip = end + (_header.StartsWith("ICY") ? 2 : 4);
            Status = _header.Substring(0, _header.IndexOf("\r\n"));
            _headerDone = true;
            // ASCII decoding keeps one char per byte but spoils binary bytes, so the stream after
            // the header is taken from the chunk itself.
            int restCount = _header.Length - skip;
            _header = "";
            if (restCount > 0)
                OnDataReceived(CopyTail(buffer, count, restCount), restCount);
        }

        private static byte[] CopyTail(byte[] buffer, int count, int tail)
        {
            byte[] data = new byte[tail];
            Array.Copy(buffer, count - tail, data, 0, tail);
            return data;
        }
    }
}
