namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Baud rates; each value is the rate itself, as the forms cast the shown number.
    /// </summary>
    public enum SeriBaud
    {
        B1200 = 1200,
        B2400 = 2400,
        B4800 = 4800,
        B9600 = 9600,
        B19200 = 19200,
        B38400 = 38400,
        B57600 = 57600,
        B115200 = 115200,
        B230400 = 230400,
        B460800 = 460800
    }
}
