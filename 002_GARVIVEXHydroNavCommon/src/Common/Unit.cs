namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Holds UnitFormat, the kind of quantity a value is shown as. Speed, Distance and Foot are
    /// speeds (m/s or ft/s); every other member is a length (m or ft).
    /// </summary>
    public static class Unit
    {
        public enum UnitFormat
        {
            CurrentFormat,
            Meter,
            Length,
            LENGTH,
            FORMAT_0,
            FEETDECIMAL_UNIT,
            Speed,
            Distance,
            Foot
        }
    }
}
