namespace GARVIVEX.Coord
{
    /// <summary>
    /// Numbers of decimal places used when coordinates are shown.
    /// </summary>
    public static class PointCount
    {
        public const int THREE = 3;
    }
}
