/*
 * Listens for TCP connections on a local port on all interfaces. Open starts an accept thread,
 * which adds each client to _clients and starts one reading thread for it. Because every reading
 * thread feeds OnDataReceived, chunks from several clients can arrive interleaved and on different
 * threads. SendData writes the same bytes to every client still listed.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// TCP server link: listens on the local port, reads every client that connects and sends to
    /// all of them.
    /// </summary>
    public class TcpServerCommServer : CommServer
    {
        private readonly int _port;
        private TcpListener _listener;
        /// <summary>
        /// The accept, read, Close and SendData threads all use this list, so every access locks
        /// the list itself.
        /// </summary>
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public TcpServerCommServer(int port)
        {
            _port = port;
        }

        public override void Open()
        {
            _listener = new TcpListener(IPAddress.Any, _port);
            _listener.Start();
            _running = true;
            StartThread(AcceptLoop, "TCP server " + _port);
        }

        private void AcceptLoop()
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch
                {
                    // Stopping the listener in Close makes AcceptTcpClient throw, which ends this
                    // loop.
                    break;
                }
                lock (_clients)
                    _clients.Add(client);
                // client is declared inside the loop, so each lambda captures its own connection.
                StartThread(() => ReadLoop(client), "TCP server client");
            }
        }

        private void ReadLoop(TcpClient client)
        {
            byte[] buffer = new byte[4096];
            NetworkStream stream = client.GetStream();
            while (_running)
            {
                int n;
                try
                {
                    n = stream.Read(buffer, 0, buffer.Length);
                }
                catch
                {
                    break;
                }
                // A read of zero bytes means the peer closed the connection.
                if (n <= 0)
                    break;
                OnDataReceived(buffer, n);
            }
            // A client leaves the list once its reading stops, so SendData no longer writes to it.
            lock (_clients)
                _clients.Remove(client);
            client.Close();
        }

        public override void Close()
        {
            _running = false;
            if (_listener != null)
                _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                    client.Close();
                _clients.Clear();
            }
        }

        public override void SendData(byte[] buffer, int offset, int count)
        {
            lock (_clients)
            {
                // Iterating a copy allows a failing client to be removed from _clients inside the
                // loop.
                foreach (TcpClient client in _clients.ToArray())
                {
                    try
                    {
                        client.GetStream().Write(buffer, offset, count);
                    }
                    catch
                    {
                        // Only the failing client is dropped and closed; the remaining clients
                        // still get the data.
                        _clients.Remove(client);
                        client.Close();
                    }
                }
            }
        }
    }
}
