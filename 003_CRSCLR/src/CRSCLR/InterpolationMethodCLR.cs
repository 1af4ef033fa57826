namespace CRSCLR
{
    /// <summary>
    /// Grid interpolation methods: bilinear (0), quadratic surface (1), cubic spline (2).
    /// </summary>
    public static class InterpolationMethodCLR
    {
        public const int Interpolation_Method_Bilinear = 0;
        public const int Interpolation_Method_Quadratic = 1;
        public const int Interpolation_Method_Spline = 2;
    }
}
