// Namespaces that the code imports with `using` but that hold nothing it uses; declared so the
// imports resolve.
namespace GARVIVEX.HydroNav.Composite.ExtraMethod { }
namespace GARVIVEX.Common.Extension { }
namespace GARVIVEX.Common.Settings { }
namespace GARVIVEX.Common.Sonar { }
namespace GARVIVEX.Common.SerialPort { }
namespace GARVIVEX.Geometry { }
namespace GARVIVEX.Spatial { }
namespace StrixControlLibrary { }
namespace GARVIVEX.HydroNav.Common.Util { }
namespace GARVIVEX.CADX.HydroNav.Module.ShapeFile { }
namespace GARVIVEX.RTK.Common.RTK { }
namespace LSDatum { }
namespace GARVIVEX.HydroNav.Common.Project { }
namespace GARVIVEX.HydroNav.Common.Sonar { }
namespace GARVIVEX.HydroNav.Common.Sounding { }
namespace GARVIVEX.HydroNav.Common.Vessel { }
namespace GARVIVEX.HydroNav.Common.Astro { }
namespace GARVIVEX.HydroNav.Common.Draft { }
namespace GARVIVEX.HydroNav.Common.MultibeamEcho { }
namespace GARVIVEX.HydroNav.Common.Attribution { }
namespace GARVIVEX.HydroNav.Common.Report { }
namespace GARVIVEX.HydroNav.Common.Landmark { }
namespace GARVIVEX.HydroNav.Common.Render { }
namespace GARVIVEX.HydroNav.Common.Survey { }
namespace GARVIVEX.HydroNav.Common.Survey.OneClick { }
