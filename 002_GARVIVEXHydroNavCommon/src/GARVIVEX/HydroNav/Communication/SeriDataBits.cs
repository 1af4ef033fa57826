namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Data bits per character; each value is the bit count.
    /// </summary>
    public enum SeriDataBits
    {
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8
    }
}
