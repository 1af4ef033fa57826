namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Marks a GNSS node that also carries echo-sounder settings (combined units).
    /// </summary>
    public interface IHybrid
    {
    }
}
