namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// A vertex address: shape index Part, point index One. A struct, so an unset field is a
    /// usable (0, 0) pair that searchPoint can fill through ref.
    /// </summary>
    public struct IndexPair
    {
        public int Part;
        public int One;
    }
}
