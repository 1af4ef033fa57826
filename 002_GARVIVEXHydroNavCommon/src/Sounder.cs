/*
 * Declares the sounder side: a flag enum of input formats, a depth receive state, an interface for
 * clearing a raw depth control, and ISounder, which adds to ISensor a DepthFormat, a recording
 * choice, raw data lists and many sounder settings held as ints, decimals and flags.
 */
namespace GARVIVEX.HydroNav.Common
{
    using GARVIVEX.HydroNav.Communication;
    using GARVIVEX.HydroNav.Composite.ExtraMethod;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Values are single bits, but here HEHDT is 0x100 and 0x40 is Sounder, whereas
    /// GNSSFormat.HEHDT is 0x40, so casting between the two enums does not keep member names.
    /// </summary>
    public enum DataFormat
    {
        None = 0,
        GPGGA = 1,
        GPHCD = 2,
        BDGGA = 4,
        GNGGA = 8,
        GPHDT = 0x10,
        GNHDT = 0x20,
        Sounder = 0x40,
        SDDPT = 0x80,
        HEHDT = 0x100
    }

    public enum DepthState
    {
        None,
        Received,
        /// <summary>
        /// Invalid is another name for None, so a state is either None or Received.
        /// </summary>
        Invalid = None
    }

    public interface IClearable
    {
        void ClearRawDepthControl();

        bool RawDepthControlVisiable { get; }
    }

    public interface ISounder : ISensor
    {
        double Eatwater { get; set; }

        DepthFormat DepthFormat { get; set; }

        RecordContent RecordeType { get; set; }

        List<int> DataList { get; set; }

        List<List<int>> RawDataSunmaryList { get; set; }

        bool ChkAdDataOutputFlag { get; set; }

        bool ChkRawDataSaveFlag { get; set; }

        bool ChkRawDepthFlag { get; set; }

        decimal SoundVelocity { get; set; }

        int Increment { get; set; }

        int Range { get; set; }

        decimal Salt { get; set; }

        decimal Temperature { get; set; }

        bool CalculationFlag { get; set; }

        bool TempChecked { get; set; }

        int TempState { get; set; }

        int IncrementType { get; set; }

        int AntiType { get; set; }

        int RangeType { get; set; }

        int RangeUsualType { get; set; }

        int WorkModel { get; set; }

        int Speed { get; set; }

        string CheckValue { get; set; }

        double Voltage { get; set; }

        int ShoalState { get; set; }

        decimal ShoalDepth { get; set; }

        decimal MinDepth { get; set; }

        decimal MaxDepth { get; set; }

        bool IsSyncAnd270 { get; set; }
    }
}
