namespace GARVIVEX.HydroNav.Communication
{
    /// <summary>
    /// Parity, in the order of the forms' parity list and of System.IO.Ports.Parity.
    /// </summary>
    public enum SeriParity
    {
        None = 0,
        Odd = 1,
        Even = 2,
        Mark = 3,
        Space = 4
    }
}
