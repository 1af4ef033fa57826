/*
 * Runs a sensor's communication links. StartSensor builds the input link from CommunicateOption
 * or, for Combine, borrows the link of the boat's GNSS node, then hooks two handlers:
 * callbackReceive keeps the stream's latest text in the recorder, and forwardReceive passes chunks
 * on to the transmit link at a limited rate. StopSensor unhooks both handlers and closes the input
 * link only if this node opened it. The piling link is opened and closed on its own and is written
 * only through SendPilingData. Datum and Ship walk up the sensor tree from this node.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARVIVEX.HydroNav.Communication;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Common part of every sensor: the input (communicate), forward (transmit) and piling links
    /// built from their CommOption when started, the antenna offsets, the reference GNSS node and
    /// the recorder that holds the latest values.
    /// </summary>
    [Serializable]
    public abstract class SensorNode : Node, ISensor
    {
        /// <summary>
        /// Non-serialized, so after deserialization these recorders are null until StartSensor
        /// rebuilds them.
        /// </summary>
        [NonSerialized]
        protected Recorder _dataRecorder = new Recorder();
        [NonSerialized]
        protected Recorder _dataRecorderSpaceKey = new Recorder();
        [NonSerialized]
        private ICommServer _communicateServer;
        [NonSerialized]
        private ICommServer _transmitServer;
        [NonSerialized]
        private ICommServer _pilingServer;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first chunk after a start is always forwarded.
        /// </summary>
        [NonSerialized]
        private DateTime _lastTransmit;
        /// <summary>
        /// Remembers whether the input link was borrowed when the sensor started, so StopSensor
        /// knows not to close a link owned by the GNSS node.
        /// </summary>
        [NonSerialized]
        private bool _sharedLink;

        protected double _antenna_x;
        protected double _antenna_y;
        protected double _antenna_h;

        private CommOption _communicateOption = new CommOption();
        private CommOption _transmitOption = new CommOption();
        private CommOption _pilingOption = new CommOption();

        public GNSSNode Datum
        {
            get
            {
                INode ship = Ship;
                // The datum is the first sensor of the boat's first group; the result is null if
                // the tree is too short or that sensor is not a GNSSNode.
                if (ship == null || ship.Length == 0 || ship[0].Length == 0)
                    return null;
                return ship[0][0] as GNSSNode;
            }
        }

        /// <summary>
        /// A sensor sits under its group, which sits under the boat.
        /// </summary>
        public INode Ship
        {
            get { return Parent == null ? null : Parent.Parent; }
        }

        public CommOption CommunicateOption
        {
            get { return _communicateOption; }
            set { _communicateOption = value; }
        }

        public CommOption TransmitOption
        {
            get { return _transmitOption; }
            set { _transmitOption = value; }
        }

        public CommOption PilingOption
        {
            get { return _pilingOption; }
            set { _pilingOption = value; }
        }

        public Dictionary<string, double> DicBoatHeading { get; set; } = new Dictionary<string, double>();

        public double Yaw { get; set; }

        public bool IsTransmit { get; set; }

        /// <summary>
        /// Forward rate as the index of the sounder form's list: 1, 2, 5 or 10 chunks a second.
        /// </summary>
        public int TransmitFrequency { get; set; }

        private static readonly int[] TransmitRates = { 1, 2, 5, 10 };

        public bool IsCommunicate { get; set; }

        public bool IsPilingTransmit { get; set; }

        public double Antenna_x
        {
            get { return _antenna_x; }
            set { _antenna_x = value; }
        }

        public double Antenna_y
        {
            get { return _antenna_y; }
            set { _antenna_y = value; }
        }

        public double Antenna_h
        {
            get { return _antenna_h; }
            set { _antenna_h = value; }
        }

        public double AntennaDatum_x { get; set; }

        public double AntennaDatum_y { get; set; }

        public double AntennaDatum_h { get; set; }

        public Recorder DataRecorder
        {
            get { return _dataRecorder; }
            set { _dataRecorder = value; }
        }

        public Recorder DataRecorderSpaceKey
        {
            get { return _dataRecorderSpaceKey; }
            set { _dataRecorderSpaceKey = value; }
        }

        public ICommServer CommunicateServer
        {
            get { return _communicateServer; }
            set { _communicateServer = value; }
        }

        public ICommServer TransmitServer
        {
            get { return _transmitServer; }
            set { _transmitServer = value; }
        }

        /// <summary>
        /// Handles one chunk from the input link. Sensors that parse sentences override it; this
        /// keeps the latest text of the stream in the recorder's buffer.
        /// </summary>
        protected virtual void callbackReceive(object sender, CommDataReceivedEventArgs arg)
        {
            StringBuilder text = _dataRecorder.Buffer;
            text.Append(Encoding.ASCII.GetString(arg.Buffer));
            // Keeps only the last 1500 characters; for example, at 1800 characters the first 300
            // are removed.
            if (text.Length > 1500)
                text.Remove(0, text.Length - 1500);
        }

        /// <summary>
        /// Opens the input link named by CommunicateOption (Combine shares the link of the boat's
        /// GNSS node) and, when IsTransmit is set, the forward link.
        /// </summary>
        public virtual void StartSensor()
        {
            // Stopping first means a restart never leaves the handlers hooked twice or an old link
            // open.
            StopSensor();
            // Field initializers do not run on deserialization, so missing recorders are created
            // here.
            if (_dataRecorder == null)
                _dataRecorder = new Recorder();
            if (_dataRecorderSpaceKey == null)
                _dataRecorderSpaceKey = new Recorder();
            _sharedLink = _communicateOption.CommunicationType == CommType.Combine;
            if (_sharedLink)
            {
                GNSSNode datum = Datum;
                // The borrowed link is whatever the datum holds right now, so the datum must be
                // started first. A datum that is itself set to Combine gets null, and its handlers
                // are never hooked.
                _communicateServer = datum == null || datum == this ? null : datum.CommunicateServer;
            }
            else
            {
                CommServer server = CommServer.Create(_communicateOption);
                if (server != null)
                    server.Open();
                _communicateServer = server;
            }
            if (_communicateServer != null)
            {
                // Both handlers are removed again in StopSensor, in the same pairing.
                _communicateServer.DataReceived += callbackReceive;
                _communicateServer.DataReceived += forwardReceive;
            }
            if (IsTransmit)
                StartTransmitSensor();
        }

        public virtual void StopSensor()
        {
            StopTransmitSensor();
            if (_communicateServer == null)
                return;
            _communicateServer.DataReceived -= callbackReceive;
            _communicateServer.DataReceived -= forwardReceive;
            // The option may have changed since the start; only a link of its own is closed.
            if (!_sharedLink)
                Close(_communicateServer);
            _communicateServer = null;
        }

        public void StartTransmitSensor()
        {
            StopTransmitSensor();
            CommServer server = CommServer.Create(_transmitOption);
            if (server != null)
                server.Open();
            _transmitServer = server;
        }

        public void StopTransmitSensor()
        {
            Close(_transmitServer);
            _transmitServer = null;
        }

        public void StartPilingSensor()
        {
            StopPilingSensor();
            CommServer server = CommServer.Create(_pilingOption);
            if (server != null)
                server.Open();
            _pilingServer = server;
            // The piling flag is true only when Create actually produced a link, so SendPilingData
            // sends nothing after a failed setup.
            IsPilingTransmit = server != null;
        }

        public void StopPilingSensor()
        {
            Close(_pilingServer);
            _pilingServer = null;
            IsPilingTransmit = false;
        }

        public void SendPilingData(byte[] buff)
        {
            if (IsPilingTransmit && _pilingServer != null)
                _pilingServer.SendData(buff, 0, buff.Length);
        }

        /// <summary>
        /// Forwards the input stream to the transmit link while IsTransmit is set.
        /// </summary>
        private void forwardReceive(object sender, CommDataReceivedEventArgs arg)
        {
            ICommServer transmit = _transmitServer;
            if (!IsTransmit || transmit == null)
                return;
            DateTime now = DateTime.UtcNow;
            // TransmitFrequency is clamped to 0–3. For example, 7 maps to index 3, which is 10
            // chunks a second and a minimum gap of 0.1 s. Chunks that arrive sooner are dropped,
            // not queued.
            int rate = TransmitRates[Math.Max(0, Math.Min(TransmitRates.Length - 1, TransmitFrequency))];
            if ((now - _lastTransmit).TotalSeconds < 1.0 / rate)
                return;
            _lastTransmit = now;
            try
            {
                // Send errors are ignored, so a failing forward link does not throw back into the
                // input link's read thread.
                transmit.SendData(arg.Buffer, 0, arg.Buffer.Length);
            }
            catch
            {
            }
        }

        private static void Close(ICommServer server)
        {
            // A null server, or one that is not IDisposable, is left untouched, so the stop
            // methods can be called when no link is open.
            IDisposable link = server as IDisposable;
            if (link != null)
                link.Dispose();
        }
    }
}
