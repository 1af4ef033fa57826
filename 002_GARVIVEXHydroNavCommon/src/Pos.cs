/*
 * Declares the GNSS receiver side: a flag enum of message formats, position states, STD choices,
 * and IGNSS, which adds antenna type, antenna-to-bottom distance and format to ISensor.
 */
namespace GARVIVEX.HydroNav.Common
{
    using GARVIVEX.HydroNav.Communication;
    using GARVIVEX.HydroNav.Composite.ExtraMethod;
    using System;

    public enum GNSSFormat
    {
        None = 0,
        GPGGA = 1,
        GPHCD = 2,
        BDGGA = 4,
        GNGGA = 8,
        GPHDT = 0x10,
        GNHDT = 0x20,
        HEHDT = 0x40,
        /// <summary>
        /// CHCAP and CHCGD are not single bits: 0x50 has the GPHDT and HEHDT bits set and 0x60 the
        /// GNHDT and HEHDT bits, so a bit test for either of those formats also matches them.
        /// </summary>
        CHCAP = 0x50,
        CHCGD = 0x60,
        GPGGAHDT = GPGGA | GPHDT,
        HemisphereSPCH = GPGGA | HEHDT
    }

    public enum PosState
    {
        None = 0,
        Other = 1,
        Init = 2,
        Single = 3,
        RTD = 4,
        Float = 5,
        Fixed = 6,
        Ins = 10,
        // Names the status display uses for the states above.
        NoFixPos = None,
        UnKnow = Other,
        Searching = Init,
        SinglePos = Single,
        VBSPos = RTD,
        TrackingFloat = Float,
        TrackingFixed = Fixed,
        Position_INS = Ins
    }

    public enum STDState
    {
        None,
        ALL,
        Plane,
        Height
    }

    public interface IGNSS : ISensor
    {
        string AntennaType { get; set; }

        double AntennaToBottom { get; set; }

        GNSSFormat Format { get; set; }
    }
}
