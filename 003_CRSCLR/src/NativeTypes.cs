/*
 * Gives every native type that the interop signatures name a C# declaration, so that pointer
 * parameters such as CRDFile* or std.ah* compile. Where a Size is set, sizeof and pointer
 * arithmetic on that type step by that many bytes; the other structs have no fields and no stated
 * size. Some of the structs hold enums that give the native constants their values. Namespace b
 * holds small managed classes for module-load errors and for running code when the domain unloads.
 */
using System;
using System.Runtime.InteropServices;

// Opaque declarations of the native types that Module1.cs and the wrappers name but that no file
// defines. The code reaches their fields only by byte offsets, so these carry no fields; a size is
// given where the wrappers state it (an empty struct would otherwise have sizeof 1).

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct Angle
{
    /// <summary>
    /// YES and CONVERT share the value 1, so either name passes the same argument.
    /// </summary>
    internal enum TOCONVERT { YES = 1, CONVERT = 1 }
    /// <summary>
    /// With no explicit values, FULL, HALF and POSITIVE take 0, 1 and 2 in declaration order.
    /// </summary>
    internal enum REDUCTION { FULL, HALF, POSITIVE }
    internal enum ANGSTYLE { DMS, COLON }
}

// GroupDir and CRDFile: int @0, CString slots @8 and @16, ints @24 and @28 (on 64-bit the two
// pointer-sized slots no longer fit the 32-bit record of 20 bytes).
[StructLayout(LayoutKind.Sequential, Size = 32)] public struct GroupDir { }
[StructLayout(LayoutKind.Sequential, Size = 32)] public struct CRDFile { }
/// <summary>
/// At 112 bytes, stepping an Ellipsoid* by one, as the first and last bounds given to afu, afv and
/// afy are spaced, advances one whole record.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct Ellipsoid { }
internal struct EllipsoidZALNOLOR { }
internal struct CRSDefZALNOLOR { }
internal struct CRSTreeZALNOLOR { }
internal struct CrsZALNOLORBuilder { }
internal struct ZALNOLORReader { }
internal struct IUBJObjectBuilder { }

internal struct sqlite3 { }
internal struct sqlite3_stmt { }
internal struct CppSQLite3Query { }
internal struct CppSQLite3Statement { }

internal struct _iobuf { }
internal struct HINSTANCE__ { }
internal struct HRSRC__ { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _GUID { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }
internal struct eq { }
/// <summary>
/// Module1.__native_startup_state has no initializer, so it starts at the default 0, which is
/// __uninitialized.
/// </summary>
internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

namespace CRSCLR
{
    /// <summary>
    /// The 72 bytes are what sizeof reports for the manager whose pointer aan receives.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)] internal struct SqlCoordManage { }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct af { }
    internal struct ah { }
    internal struct ag { }
    internal struct ai { }
    internal struct aj { }
    internal struct ak { }
    internal struct al { }
    internal struct ee
    {
        /// <summary>
        /// _Newfl, _Openfl and _Closefl are 0, 1 and 2 by declaration order.
        /// </summary>
        internal enum _Initfl { _Newfl, _Openfl, _Closefl }
    }
    /// <summary>
    /// The four vector types dz, ea, eb and ec are each 16 bytes; adf, adi, adn and ads take
    /// pointers to them along with a count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct dz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ea { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct eb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ec { }
    internal struct dv { }
    internal struct dw { }
    internal struct dx { }
    internal struct cq { }
    internal struct ef { }
    internal struct eg { }
    internal struct eh { }
    internal struct ei { }
    internal struct locale
    {
        internal struct facet { }
        internal struct id { }
        internal struct _Locimp { }
    }
    /// <summary>
    /// Module1.tr points to a node of this 8-byte size, and aio takes one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Fac_node { }
    internal struct exception { }
    internal struct bad_cast { }
    internal struct codecvt_base { }
    internal struct ios_base { }
    internal struct _Container_base0 { }
    internal struct _Nonscalar_ptr_iterator_tag { }
}

namespace ATL
{
    internal struct ct { }
    internal struct cs { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CStringData { }
    internal struct CAtlBaseModule { }
}

namespace b
{
    internal struct LanguageSupport { }
    internal class ThisModule { }
    internal static class Progress
    {
        /// <summary>
        /// NotStarted, Started and Completed are 0, 1 and 2, so a default State is NotStarted.
        /// </summary>
        internal enum State { NotStarted, Started, Completed }
    }
    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Holds a second exception apart from InnerException; only the constructor sets it.
        /// </summary>
        internal Exception NestedException;
        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException) { NestedException = nestedException; }
    }
    internal static class ModuleUninitializer
    {
        internal static class _ModuleUninitializer
        {
            /// <summary>
            /// Each call adds the handler to the current AppDomain's DomainUnload event. Adding the
            /// same handler twice registers it twice.
            /// </summary>
            internal static void AddHandler(EventHandler handler) { AppDomain.CurrentDomain.DomainUnload += handler; }
        }
    }
}
