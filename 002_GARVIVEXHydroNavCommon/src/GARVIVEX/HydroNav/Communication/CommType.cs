namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Link kinds. The settings forms cast a combo index straight to this enum, so the three
    /// naming sets share the values 0 to 4: serial, TCP server, TCP client, UDP server, UDP client.
    /// </summary>
    public enum CommType
    {
        Serial = 0,
        NetListen = 1,
        Net = 2,
        UdpListen = 3,
        Udp = 4,
        Combine = 5,
        Ntrip = 6,
        UnmannedBoat = 7,
        None = 8,
        SerialPort = Serial,
        NetTcpServer = NetListen,
        NetTcpClient = Net,
        NetUdpServer = UdpListen,
        NetUdpClient = Udp,
        ServerCOM = NetListen,
        ClientCOM = Net,
        ServerNet = UdpListen,
        ClientNet = Udp
    }
}
