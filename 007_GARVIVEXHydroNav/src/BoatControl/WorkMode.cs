namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// What the mouse does in BoatControl. Draw is the name the boat settings form uses for Paint.
    /// </summary>
    public enum WorkMode
    {
        Normal,
        Paint,
        Edit,
        Drag,
        Draw = Paint
    }
}
