/*
 * Tests the sensor tree's receive, parse and record path. Fake GNSS and sounder nodes take text
 * chunks as if a link delivered them, so NMEA parsing can be checked without hardware. Other tests
 * use loopback sockets: a TCP device, UDP in both directions, and an NTRIP caster. The last test
 * records sounder data and reads the DEP and HTT files back. Boat replaces the static current
 * project, which is why the class joins a shared collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Communication;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>
    /// xUnit does not run tests in the same collection in parallel, so tests that replace the
    /// static current project do not overlap.
    /// </summary>
    [Collection("ProjectState")]
    public class DevicesTests
    {
        /// <summary>
        /// Nodes that take a chunk the way a link's DataReceived hands it to them.
        /// </summary>
        private class FedGnss : GNSSNode
        {
            /// <summary>
            /// Each call hands the whole text to the node as one ASCII chunk, so the node has to
            /// split several sentences out of a single chunk.
            /// </summary>
            public void Feed(string text) { callbackReceive(this, new CommDataReceivedEventArgs(Encoding.ASCII.GetBytes(text))); }
        }

        private class FedSounder : SounderNode
        {
            public void Feed(string text) { callbackReceive(this, new CommDataReceivedEventArgs(Encoding.ASCII.GetBytes(text))); }
        }

        /// <summary>
        /// The NMEA checksum is the XOR of every character between '$' and '*', written as two hex
        /// digits.
        /// </summary>
        private static string Nmea(string body)
        {
            byte sum = 0;
            foreach (char c in body)
                sum ^= (byte)c;
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }

        /// <summary>
        /// 3130.000000,N is 31°30' = 31.5°; the sentence's quality field 4 is read as Fixed, and
        /// its satellite count is 12.
        /// </summary>
        private static readonly string Gga = Nmea("GPGGA,101530.00,3130.000000,N,12100.000000,E,4,12,0.8,5.000,M,0.000,M,1.0,0000");

        /// <summary>
        /// A boat with a GNSS receiver and a sounder, built as the system settings form builds it,
        /// with the server running.
        /// </summary>
        private static SensorTree Boat(out FedGnss gnss, out FedSounder sounder, string depthFormat)
        {
            // Replacing the static current project gives each test a fresh project before the tree
            // is built.
            ProjectManager.HydroNavProject = new HydroNavProject("DevicesTests");
            SensorTree tree = new SensorTree();
            Node boat = Node.CreateNode<Node>(NodeType.Boat, "Ship 1", tree.Root);
            Node gps = Node.CreateNode<Node>(NodeType.GPS, "GPS", boat);
            Node sounders = Node.CreateNode<Node>(NodeType.Sounder, "Sounder", boat);
            gnss = Node.CreateNode<FedGnss>(NodeType.Sensor, "GPS1", gps);
            gnss.Format = GNSSFormat.HemisphereSPCH;
            sounder = Node.CreateNode<FedSounder>(NodeType.Sensor, "Sounder1", sounders);
            sounder.DepthFormat = new DepthFormat { name = depthFormat };
            tree.HeadCtrlMode = HeadCtrlMode.DoubleAntenna;
            // Parsed values reach tree.BoatDatums only after the server is started.
            tree.StartServer();
            return tree;
        }

        [Fact]
        public void GnssNodeParsesGgaVtgAndHdt()
        {
            SensorTree tree = Boat(out FedGnss gnss, out _, "SDDPT");
            // The VTG speed of 7.20 km/h becomes 2.0 m/s, and heading 90° from HDT becomes an
            // azimuth of π/2.
            gnss.Feed(Gga + Nmea("GPVTG,45.0,T,,M,3.89,N,7.20,K,A") + Nmea("GPHDT,90.00,T"));
            BoatDatum b = tree.BoatDatums[0];
            Assert.Equal(31.5 * Math.PI / 180, b.Latitude, 9);
            Assert.Equal("E", b.LonHem);
            Assert.Equal(PosState.Fixed, b.RTKState);
            Assert.Equal(12, b.SatelliteCount);
            Assert.Equal(2.0, b.Speed, 6);
            Assert.Equal(Math.PI / 2, b.Azimuth, 9);
        }

        [Theory]
        [InlineData("SDDPT", "SDDPT,12.34,0.0", 12.34)]
        [InlineData("SDDBT", "SDDBT,40.49,f,12.34,M,6.75,F", 12.34)]
        [InlineData("SDDPT", "SDDPT,12.34,0.0*00\r\n", 0)] // wrong checksum: dropped
        public void SounderNodeParsesDepthSentences(string format, string sentence, double depth)
        {
            SensorTree tree = Boat(out _, out FedSounder sounder, format);
            // Well-formed sentences get their checksum from Nmea; in DBT, the metre field 12.34 is
            // the depth used.
            sounder.Feed(sentence.EndsWith("\r\n") ? "$" + sentence : Nmea(sentence));
            SounderDepth d = tree.BoatDatums[0].Depths[0];
            Assert.Equal(depth, d.Depth, 6);
            Assert.Equal(depth == 0 ? DepthState.None : DepthState.Received, d.State);
        }

        [Fact]
        public void ConnectedNodeReceivesFromLoopbackServer()
        {
            SensorTree tree = Boat(out FedGnss gnss, out _, "SDDPT");
            // Port 0 lets the listener pick a free port; StartSensor then connects to it as a TCP
            // client.
            TcpListener device = new TcpListener(IPAddress.Loopback, 0);
            device.Start();
            gnss.CommunicateOption = new CommOption { CommunicationType = CommType.NetTcpClient, NetIP = "127.0.0.1", RemotePort = ((IPEndPoint)device.LocalEndpoint).Port };
            gnss.StartSensor();
            try
            {
                using (TcpClient link = device.AcceptTcpClient())
                {
                    byte[] data = Encoding.ASCII.GetBytes(Gga);
                    // The GGA line is re-sent every 100 ms, up to 50 times, until it is parsed,
                    // because the node's receive side may not be ready for the first write.
                    for (int i = 0; i < 50 && tree.BoatDatums[0].RTKState != PosState.Fixed; i++)
                    {
                        link.GetStream().Write(data, 0, data.Length);
                        Thread.Sleep(100);
                    }
                }
                Assert.Equal(PosState.Fixed, tree.BoatDatums[0].RTKState);
            }
            finally
            {
                gnss.StopSensor();
                device.Stop();
            }
        }

        [Fact]
        public void UdpServerAndClientExchangeBothWays()
        {
            int port;
            // The probe learns a free UDP port and is disposed so the server can bind to it.
            using (UdpClient probe = new UdpClient(0))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            UdpServerCommServer server = new UdpServerCommServer(port);
            List<string> atServer = new List<string>(), atClient = new List<string>();
            server.DataReceived += (s, e) => { lock (atServer) atServer.Add(Encoding.ASCII.GetString(e.Buffer)); };
            server.Open();
            UdpClientCommServer client = new UdpClientCommServer("127.0.0.1", port);
            client.DataReceived += (s, e) => { lock (atClient) atClient.Add(Encoding.ASCII.GetString(e.Buffer)); };
            client.Open();
            try
            {
                byte[] ask = Encoding.ASCII.GetBytes("ask");
                client.SendData(ask, 0, ask.Length);
                // Waiting until the server has received "ask" means the client has contacted the
                // server before the server replies.
                for (int i = 0; i < 50 && atServer.Count == 0; i++) Thread.Sleep(50);
                byte[] answer = Encoding.ASCII.GetBytes("xanswer");
                // Offset 1 and count 6 send "answer" without the leading 'x', which checks that
                // both arguments are honoured.
                server.SendData(answer, 1, 6);
                for (int i = 0; i < 50 && atClient.Count == 0; i++) Thread.Sleep(50);
                Assert.Equal(new[] { "ask" }, atServer);
                Assert.Equal(new[] { "answer" }, atClient);
            }
            finally
            {
                client.Close();
                server.Close();
            }
        }

        [Fact]
        public void NtripClientAsksMountPointAndPassesOnlyTheStream()
        {
            TcpListener caster = new TcpListener(IPAddress.Loopback, 0);
            caster.Start();
            NtripClientCommServer ntrip = new NtripClientCommServer(new CommOption
            {
                CommunicationType = CommType.Ntrip, NetIP = "127.0.0.1", RemotePort = ((IPEndPoint)caster.LocalEndpoint).Port,
                BaseID = "RTCM3", UserName = "user", Password = "pass"
            });
            List<byte> got = new List<byte>();
            ntrip.DataReceived += (s, e) => { lock (got) got.AddRange(e.Buffer); };
            ntrip.Open();
            try
            {
                using (TcpClient link = caster.AcceptTcpClient())
                {
                    byte[] buf = new byte[1024];
                    // The first read gets the request the client sends on connect: a GET for the
                    // mount point with HTTP Basic credentials, base64 of "user:pass".
                    string request = Encoding.ASCII.GetString(buf, 0, link.GetStream().Read(buf, 0, buf.Length));
                    Assert.StartsWith("GET /RTCM3 HTTP/1.0\r\n", request);
                    Assert.Contains("Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:pass")), request);
                    // The caster replies with a status line followed by four stream bytes.
                    byte[] reply = Encoding.ASCII.GetBytes("ICY 200 OK\r\n").Concat(new byte[] { 0xD3, 0x00, 0x13, 0xFF }).ToArray();
                    link.GetStream().Write(reply, 0, reply.Length);
                    for (int i = 0; i < 50 && got.Count < 4; i++) Thread.Sleep(50);
                }
                // Only the bytes after the status line reach DataReceived, and the status line is
                // kept in Status without its CRLF.
                Assert.Equal(new byte[] { 0xD3, 0x00, 0x13, 0xFF }, got);
                Assert.Equal("ICY 200 OK", ntrip.Status);
            }
            finally
            {
                ntrip.Close();
                caster.Stop();
            }
        }

        [Fact]
        public void RecordedLineReadsBackWithTheValuesSent()
        {
            SensorTree tree = Boat(out FedGnss gnss, out FedSounder sounder, "SDDPT");
            sounder.Eatwater = 0.5;
            // The GGA fed before recording gives the position that each recorded depth carries.
            gnss.Feed(Gga);
            tree.TraceID = "L0007";
            tree.StartRecord();
            // the file as opened (the current project may change meanwhile)
            string depPath = ((FileStream)sounder.DataRecorder.DataStreamWriter.BaseStream).Name;
            sounder.Feed(Nmea("SDDPT,10.50,0.0"));
            // SuspendRecord toggles between states: the first call suspends and the second
            // resumes, and each call returns the new state.
            Assert.Equal(RecordState.Suspended, tree.SuspendRecord());
            sounder.Feed(Nmea("SDDPT,99.00,0.0")); // not recorded while suspended
            Assert.Equal(RecordState.Recording, tree.SuspendRecord());
            sounder.Feed(Nmea("SDDPT,11.25,0.0"));
            tree.StopRecord();
            string depths = Path.GetDirectoryName(depPath);
            // The file name joins D0001, the sounder's name and the trace ID.
            Assert.Equal("D0001_Sounder1_L0007.dep", Path.GetFileName(depPath));

            DepFile dep = new DepFile();
            using (StreamReader sr = new StreamReader(depPath))
                Assert.True(dep.ReadDEP(sr, 0, (int)STDState.None, 0, 0));
            // Depth 99 was fed while recording was suspended, so only the two other depths were
            // written, with ids numbered in order.
            Assert.Equal(new[] { 10.5, 11.25 }, dep.Deps.Select(d => d.Depth));
            Assert.Equal(new[] { "gj000001", "gj000002" }, dep.Deps.Select(d => d.Id));
            Assert.Equal(31.5 * Math.PI / 180, dep.Deps[0].Latitude, 9);
            Assert.Equal(4, dep.Deps[0].State);
            // The draught (Eatwater) set on the sounder is stored in the file.
            Assert.Equal(0.5, dep.Eatwater);

            List<Htt> htt = new List<Htt>();
            bool high = true;
            using (StreamReader sr = new StreamReader(Path.Combine(depths, "HTT", "D0001_Sounder1_L0007.htt")))
                Assert.True(Htt.ReadHTT(sr, htt, ref high));
            // After reading, the flag passed in as true comes back false.
            Assert.False(high);
            Assert.Equal(2, htt.Count);
            Assert.Equal(31.5 * Math.PI / 180, htt[0].B, 9);
            // Deleting the depth folder recursively also removes its HTT subfolder.
            Directory.Delete(depths, true);
        }
    }
}
