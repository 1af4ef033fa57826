namespace CRSCLR
{
    /// <summary>
    /// Horizontal adjustment models; ConvertCRS stores them as method 0, 1 and 2.
    /// </summary>
    public static class HorizontalAdjModelCLR
    {
        public const short HorizAdjNone = 0;
        public const short HorizAdjFourParas = 1;
        public const short HorizAdjTGO = 2;
    }
}
