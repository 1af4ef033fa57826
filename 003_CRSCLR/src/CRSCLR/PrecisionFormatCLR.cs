namespace CRSCLR
{
    /// <summary>
    /// Number of decimals of the seconds in the text AngleCLR.angToStr makes.
    /// </summary>
    public static class PrecisionFormatCLR
    {
        public const int PrecisionSec = 10;
    }
}
