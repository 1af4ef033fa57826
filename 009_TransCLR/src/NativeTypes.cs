using System;
using System.Runtime.InteropServices;

// Opaque declarations of the native records the wrappers hold. The wrappers reach fields only by
// byte offsets; each has the size it is allocated with.

/// <summary>Station: name slot @0, x[3] @32, vx[3] @56, epoch @80, crdsys @88.</summary>
[StructLayout(LayoutKind.Sequential, Size = 96)] public struct stainfo { }

/// <summary>Options: name slot @0, x[3] @32, vx[3] @56, epoch_in @80, epoch_out @88, crdsys_i @96,
/// crdsys_o @100, plate @104, veltype @108.</summary>
[StructLayout(LayoutKind.Sequential, Size = 112)] public struct transinp { }

/// <summary>Transformer: holds the options set by SetOpt at the offsets transinp has them (80 to 112).</summary>
[StructLayout(LayoutKind.Sequential, Size = 112)] public struct trans2000 { }

namespace std
{
    /// <summary>
    /// The 28-byte string slot: characters inline @0 while the capacity @20 is below 16, otherwise
    /// a heap pointer @0; the size is @16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct g { }
}
