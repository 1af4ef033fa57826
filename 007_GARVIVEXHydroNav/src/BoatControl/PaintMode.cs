namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// Painting marks a shape in progress; Painted means the next point starts a new shape.
    /// </summary>
    public enum PaintMode
    {
        Painted,
        Painting
    }
}
