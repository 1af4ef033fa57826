namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Stop bits, with the values of System.IO.Ports.StopBits (the forms store list index + 1).
    /// </summary>
    public enum SeriStopBits
    {
        One = 1,
        Two = 2,
        OnePointFive = 3
    }
}
