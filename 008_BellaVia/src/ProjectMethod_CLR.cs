/*
 * Defines the set of map projections and coordinate systems that one value can select, as a plain
 * enum with no behavior.
 */
namespace BellaVia
{
    /// <summary>
    /// No values are assigned, so each member's number is its zero-based position:
    /// albersEqualAreaConic is 0 and bonne is 2. Inserting or reordering members shifts every later
    /// number.
    /// </summary>
    public enum ProjectMethod_CLR
    {
        albersEqualAreaConic,
        azimuthalEquidistant,
        bonne,
        britishNationalGrid,
        cassini,
        cylindricalEqualArea,
        eckert4,
        eckert6,
        equidistantCylindrical,
        geocentric,
        geodetic,
        georef,
        globalAreaReferenceSystem,
        gnomonic,
        lambertConformalConic1Parallel,
        lambertConformalConic2Parallels,
        localCartesian,
        mercatorStandardParallel,
        mercatorScaleFactor,
        militaryGridReferenceSystem,
        millerCylindrical,
        mollweide,
        newZealandMapGrid,
        neys,
        obliqueMercator,
        orthographic,
        polarStereographicStandardParallel,
        polarStereographicScaleFactor,
        polyconic,
        sinusoidal,
        stereographic,
        transverseCylindricalEqualArea,
        transverseMercator,
        universalPolarStereographic,
        universalTransverseMercator,
        usNationalGrid,
        vanDerGrinten,
        krovakConformalConic,
        gaussian3,
        gaussian6,
        gaussian,
        /// <summary>
        /// A separate member from obliqueMercator, numbered 41 against 24.
        /// </summary>
        obliqueMercator2,
        obliqueStereographic,
        ModifiedkrovakConformalConic,
        WebMercator,
        /// <summary>
        /// The last member, with value 45. Adding members after it leaves all existing numbers
        /// unchanged.
        /// </summary>
        doubleStereographic,
    }
   
}
