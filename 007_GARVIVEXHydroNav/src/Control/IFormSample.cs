namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// Marks the form that hosts the depth-sampling view (DXFControl2DX).
    /// </summary>
    public interface IFormSample
    {
    }
}
