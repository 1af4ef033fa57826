namespace CRSBase
{
    /// <summary>
    /// Unit of grid coordinates: radians or degrees.
    /// </summary>
    public static class CoordTypeEnumCLR
    {
        public const int RADIAN = 0;
        public const int DEGREE = 1;
    }
}
