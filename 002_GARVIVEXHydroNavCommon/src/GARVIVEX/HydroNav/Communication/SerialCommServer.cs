/*
 * Wraps a System.IO.Ports.SerialPort built from the serial settings of a CommOption. Open opens
 * the port and starts a background thread that reads chunks and raises each one through
 * OnDataReceived. Close clears the running flag and closes the port, which ends that loop.
 */
using System;
using System.IO.Ports;

namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Serial port link. Reading runs on its own thread (Mono's SerialPort raises no DataReceived).
    /// </summary>
    public class SerialCommServer : CommServer
    {
        private readonly SerialPort _port;

        public SerialCommServer(CommOption option)
        {
            // The enum values are the numbers SerialPort expects: baud and data bits hold their
            // counts, and parity and stop bits match Parity and StopBits, so plain casts are
            // enough.
            _port = new SerialPort(option.SerialPort, (int)option.ComBaud, (Parity)(int)option.CommParity,
                (int)option.CommDataBits, (StopBits)(int)option.CommStopBits);
            // With this timeout, Read returns at least every 500 ms, so the loop rechecks _running
            // even when the device is silent.
            _port.ReadTimeout = 500;
        }

        public override void Open()
        {
            _port.Open();
            // This is set before the thread starts; otherwise its loop would see false and exit at
            // once.
            _running = true;
            StartThread(ReadLoop, "Serial " + _port.PortName);
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            while (_running)
            {
                int n;
                try
                {
                    n = _port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch
                {
                    // Any other error, such as the port being closed by Close, ends the reading
                    // thread.
                    break;
                }
                OnDataReceived(buffer, n);
            }
        }

        public override void Close()
        {
            _running = false;
            if (_port.IsOpen)
                _port.Close();
        }

        public override void SendData(byte[] buffer, int offset, int count)
        {
            if (_port.IsOpen)
                _port.Write(buffer, offset, count);
        }
    }
}
