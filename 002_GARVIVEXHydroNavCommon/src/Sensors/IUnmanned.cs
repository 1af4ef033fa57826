namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// An unmanned survey boat: its link, its antenna and its transducer draft.
    /// </summary>
    public interface IUnmanned : ISensor
    {
        string AntennaType { get; set; }

        double AntennaToBottom { get; set; }

        double Eatwater { get; set; }
    }
}
