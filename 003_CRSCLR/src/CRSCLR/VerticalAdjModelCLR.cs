namespace CRSCLR
{
    /// <summary>
    /// Vertical adjustment (fitting) models; ConvertCRS stores them as method 0 to 4.
    /// </summary>
    public static class VerticalAdjModelCLR
    {
        public const short VertAdjNone = 0;
        public const short VertAdjFixed = 1;
        public const short VertAdjPlane = 2;
        public const short VertAdjCurve = 3;
        public const short VertAdjTGO = 4;
    }
}
