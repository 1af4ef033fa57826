namespace CRSCLR
{
    /// <summary>
    /// Geoid and plane grid format codes, the same texts as the literal codes ("DAT", "CGD", ...)
    /// the property pages compare with.
    /// </summary>
    public static class GeoidFormatCLR
    {
        public const string Geoid_None = "None";
        public const string Geoid_GRD = "GRD";
        public const string Geoid_OSGB = "OSGB";
    }
}
