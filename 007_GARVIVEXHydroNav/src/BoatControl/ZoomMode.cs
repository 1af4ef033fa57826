namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// Wheel zoom in BoatControl: off, about the control centre, or about the mouse.
    /// </summary>
    public enum ZoomMode
    {
        None,
        Center,
        Mouse
    }
}
