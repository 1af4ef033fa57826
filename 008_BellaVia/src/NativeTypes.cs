using System;
using System.Runtime.InteropServices;

// Opaque declarations of the native records the wrappers hold, in the namespace their using lines
// name. The wrappers reach fields only by byte offsets; each has the size the wrappers allocate.

namespace LandStar2011.LSDatum
{
	[StructLayout(LayoutKind.Sequential, Size = 176)] public struct ProjectParam { }
	[StructLayout(LayoutKind.Sequential, Size = 768)] public struct GeoidDB { }
	[StructLayout(LayoutKind.Sequential, Size = 1144)] public struct GridOperator { }
	[StructLayout(LayoutKind.Sequential, Size = 48)] public struct PlaneAdjustParam { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] public struct EleAdjustParam { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] public struct EleAdjustParamTGO { }
}
