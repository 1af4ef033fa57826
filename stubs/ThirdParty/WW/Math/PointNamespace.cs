// Stand-in for the WW CAD library: namespace WW.Math.Point, which 007's BoatControl names in an
// (unused) alias. It holds no public type: a type named Point would clash with
// System.Drawing.Point wherever WW.Math is imported. A namespace exists in a referenced assembly
// only through a type, hence the internal placeholder.
namespace WW.Math.Point { internal static class NamespacePlaceholder { } }
