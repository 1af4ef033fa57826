/*
 * Binds a UDP socket to the local port. A background thread receives datagrams, records each
 * distinct sender in _peers and raises every datagram whole. SendData replies to all senders heard
 * so far, so nothing is sent before the first datagram arrives. Entries are only ever added to
 * _peers.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// UDP server link: receives datagrams on the local port and sends to every peer heard from.
    /// </summary>
    public class UdpServerCommServer : CommServer
    {
        private readonly int _port;
        private UdpClient _udp;
        /// <summary>
        /// The reading thread and SendData both use this list, and each locks it.
        /// </summary>
        private readonly List<IPEndPoint> _peers = new List<IPEndPoint>();

        public UdpServerCommServer(int port)
        {
            _port = port;
        }

        public override void Open()
        {
            _udp = new UdpClient(_port);
            _running = true;
            StartThread(ReadLoop, "UDP server " + _port);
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
                catch
                {
                    // Close closes the socket, which makes Receive throw and ends the thread.
                    break;
                }
                // IPEndPoint compares both address and port, so repeated datagrams from one sender
                // endpoint add a single entry.
                lock (_peers)
                    if (!_peers.Contains(from))
                        _peers.Add(from);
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
            // The bytes are copied into an array starting at zero, because the Send overload used
            // here takes only a length.
            byte[] data = new byte[count];
            System.Array.Copy(buffer, offset, data, 0, count);
            lock (_peers)
                foreach (IPEndPoint peer in _peers)
                    _udp.Send(data, count, peer);
        }
    }
}
