// Stand-in for the survey devices (a GNSS receiver and an echo sounder), for trying the program
// without hardware. It plays both on loopback TCP: one TCP server per device, each sending to
// every client connected. A boat starts at a set position and moves with a set speed and heading
// over a bottom whose depth varies with position; every tick the GNSS server sends NMEA $GPGGA,
// $GPVTG and $GPHDT for the boat's position, and the sounder server sends $SDDPT and $SDDBT with
// the depth under the boat (SounderNode reads them with the depth formats "SDDPT" or "SDDBT").
//
// Usage: mono DeviceSimulator.exe [--gnss-port 5001] [--sounder-port 5002] [--speed 2.0 (m/s)]
//        [--heading 45 (deg)] [--lat 31.0] [--lon 121.0] [--rate 5 (Hz)] [--depth 12 (m)]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceSimulator
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Dictionary<string, string> o = new Dictionary<string, string>
            {
                { "gnss-port", "5001" }, { "sounder-port", "5002" }, { "speed", "2.0" }, { "heading", "45" },
                { "lat", "31.0" }, { "lon", "121.0" }, { "rate", "5" }, { "depth", "12" }
            };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string key = args[i].TrimStart('-');
                if (!o.ContainsKey(key))
                {
                    Console.Error.WriteLine("unknown option " + args[i]);
                    return 1;
                }
                o[key] = args[i + 1];
            }
            Func<string, double> num = k => double.Parse(o[k], CultureInfo.InvariantCulture);
            Boat boat = new Boat(num("lat"), num("lon"), num("speed"), num("heading"), num("depth"));
            Broadcaster gnss = new Broadcaster((int)num("gnss-port"));
            Broadcaster sounder = new Broadcaster((int)num("sounder-port"));
            Console.WriteLine("GNSS receiver on 127.0.0.1:{0}, echo sounder on 127.0.0.1:{1}; Ctrl+C ends.", gnss.Port, sounder.Port);
            double dt = 1.0 / num("rate");
            while (true)
            {
                boat.Step(dt, DateTime.UtcNow);
                gnss.Send(boat.Gga() + boat.Vtg() + boat.Hdt());
                sounder.Send(boat.Dpt() + boat.Dbt());
                Thread.Sleep(TimeSpan.FromSeconds(dt));
            }
        }
    }

    /// <summary>
    /// The boat: position in metres east and north of the start, and the sentences it gives.
    /// </summary>
    public class Boat
    {
        private const double EarthRadius = 6378137.0;
        private readonly double _lat0, _lon0, _speed, _heading, _meanDepth;
        private double _east, _north;
        private DateTime _time;

        public Boat(double lat, double lon, double speed, double heading, double meanDepth)
        {
            _lat0 = lat;
            _lon0 = lon;
            _speed = speed;
            _heading = heading;
            _meanDepth = meanDepth;
        }

        public void Step(double seconds, DateTime utc)
        {
            double a = _heading * Math.PI / 180;
            _east += _speed * seconds * Math.Sin(a);
            _north += _speed * seconds * Math.Cos(a);
            _time = utc;
        }

        public double Latitude
        {
            get { return _lat0 + _north / EarthRadius * 180 / Math.PI; }
        }

        public double Longitude
        {
            get { return _lon0 + _east / (EarthRadius * Math.Cos(_lat0 * Math.PI / 180)) * 180 / Math.PI; }
        }

        /// <summary>
        /// The bottom: a slope along the east plus two sand-wave trains.
        /// </summary>
        public double Depth
        {
            get
            {
                double d = _meanDepth + 0.01 * _east + 1.5 * Math.Sin(_north / 40) + 0.8 * Math.Cos(_east / 25);
                return Math.Max(0.5, d);
            }
        }

        public string Gga()
        {
            double lat = Math.Abs(Latitude), lon = Math.Abs(Longitude);
            string body = string.Format(CultureInfo.InvariantCulture,
                "GPGGA,{0},{1:00}{2:00.000000},{3},{4:000}{5:00.000000},{6},4,12,0.8,{7:0.000},M,0.000,M,1.0,0000",
                _time.ToString("HHmmss.ff", CultureInfo.InvariantCulture),
                Math.Floor(lat), (lat - Math.Floor(lat)) * 60, Latitude >= 0 ? "N" : "S",
                Math.Floor(lon), (lon - Math.Floor(lon)) * 60, Longitude >= 0 ? "E" : "W",
                5.0 + 0.1 * Math.Sin(_time.TimeOfDay.TotalSeconds / 6));
            return Sentence(body);
        }

        public string Vtg()
        {
            return Sentence(string.Format(CultureInfo.InvariantCulture, "GPVTG,{0:0.0},T,,M,{1:0.00},N,{2:0.00},K,A",
                _heading, _speed * 3600 / 1852, _speed * 3.6));
        }

        public string Hdt()
        {
            return Sentence(string.Format(CultureInfo.InvariantCulture, "GPHDT,{0:0.00},T", _heading));
        }

        public string Dpt()
        {
            return Sentence(string.Format(CultureInfo.InvariantCulture, "SDDPT,{0:0.00},0.0", Depth));
        }

        public string Dbt()
        {
            double d = Depth;
            return Sentence(string.Format(CultureInfo.InvariantCulture, "SDDBT,{0:0.00},f,{1:0.00},M,{2:0.00},F",
                d / 0.3048, d, d / 1.8288));
        }

        /// <summary>
        /// "$" + body + "*" + XOR checksum of body in hex + CRLF.
        /// </summary>
        public static string Sentence(string body)
        {
            byte sum = 0;
            foreach (char c in body)
                sum ^= (byte)c;
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }
    }

    /// <summary>
    /// A loopback TCP server sending each text to every connected client.
    /// </summary>
    public class Broadcaster
    {
        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public Broadcaster(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient c = _listener.AcceptTcpClient();
                    lock (_clients)
                        _clients.Add(c);
                    Console.WriteLine("client connected to port {0}", Port);
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Send(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            lock (_clients)
            {
                foreach (TcpClient c in _clients.ToArray())
                {
                    try
                    {
                        c.GetStream().Write(data, 0, data.Length);
                    }
                    catch (Exception)
                    {
                        _clients.Remove(c);
                        c.Close();
                    }
                }
            }
        }
    }
}
