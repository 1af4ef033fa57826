using System;
using System.Runtime.InteropServices;

// Opaque declarations of the native records the wrappers hold. The wrappers reach their fields only
// by byte offsets, so these carry no fields; each has the size the wrappers allocate (an empty
// struct would otherwise have sizeof 1).

namespace branoVio
{
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct EllipsoidZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 152)] public struct DatumTransZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 152)] public struct GeoidZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 232)] public struct PlaneGridZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 92)] public struct TransGridZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 184)] public struct ProjZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct HoriAdjZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct PointAdjZALNOLOR { }
    [StructLayout(LayoutKind.Sequential, Size = 112)] public struct VertlAdjZALNOLOR { }
}

namespace branoVio.std
{
    /// <summary>
    /// The 28-byte string slot inside a record: characters inline @0 while the capacity @20 is
    /// below 16, otherwise a heap pointer @0; the size is @16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct h { }
}
