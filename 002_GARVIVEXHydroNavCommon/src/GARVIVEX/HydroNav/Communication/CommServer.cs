using System;
using System.Threading;
using GARVIVEX.HydroNav.Common;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Base of the links: Open starts the link and its reading thread, Close ends both. Every
    /// chunk read is raised through DataReceived as a copy of the bytes read.
    /// </summary>
    public abstract class CommServer : ICommServer, IDisposable
    {
        public event CommDataReceivedEventHandler DataReceived;

        protected volatile bool _running;

        public bool IsOpen
        {
            get { return _running; }
        }

        public abstract void Open();

        public abstract void Close();

        public abstract void SendData(byte[] buffer, int offset, int count);

        public void Dispose()
        {
            Close();
        }

        protected void OnDataReceived(byte[] buffer, int count)
        {
            if (count <= 0)
                return;
            byte[] data = new byte[count];
            Array.Copy(buffer, data, count);
            CommDataReceivedEventHandler handler = DataReceived;
            if (handler != null)
                handler(this, new CommDataReceivedEventArgs(data));
        }

        protected static Thread StartThread(ThreadStart body, string name)
        {
            Thread thread = new Thread(body);
            thread.IsBackground = true;
            thread.Name = name;
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Creates the link an option names; None gives null. Combine has no link of its own (the
        /// sensor node shares its GNSS node's link), so it gives null here too.
        /// </summary>
        public static CommServer Create(CommOption option)
        {
            switch (option.CommunicationType)
            {
                case CommType.Serial:
                    return new SerialCommServer(option);
                case CommType.NetListen:
                    return new TcpServerCommServer(option.LocalPort);
                case CommType.Net:
                case CommType.UnmannedBoat:
                    return new TcpClientCommServer(option.NetIP, option.RemotePort);
                case CommType.UdpListen:
                    return new UdpServerCommServer(option.LocalPort);
                case CommType.Udp:
                    return new UdpClientCommServer(option.NetIP, option.RemotePort);
                case CommType.Ntrip:
                    return new NtripClientCommServer(option);
                default:
                    return null;
            }
        }
    }
}
