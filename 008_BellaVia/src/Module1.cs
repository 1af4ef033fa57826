using System;
using System.Runtime.InteropServices;
using LandStar2011.LSDatum;

/// <summary>
/// The native side of the BellaVia wrappers, written in C#: memory from the C library and the
/// constructors and destructors of the records. The geoid database and the grid operator load no
/// grid here (the geoid header reader is GeoidDBCLR.ReadGeoidFileHeadInfo), so their records hold
/// no pointer and constructing or closing them clears the block.
/// </summary>
internal partial class Module1
{
	[DllImport("libc", EntryPoint = "malloc")]
	private static extern unsafe void* malloc(nuint size);

	[DllImport("libc", EntryPoint = "free")]
	private static extern unsafe void free(void* p);

	[DllImport("libc", EntryPoint = "memset")]
	private static extern unsafe void* memset(void* dst, int value, nuint count);

	internal static unsafe void* @new(uint size)
	{
		return malloc(size);
	}

	internal static unsafe void delete(void* p)
	{
		free(p);
	}

	/// <summary>ProjectParam constructor: every parameter zero.</summary>
	internal static unsafe ProjectParam* jh(ProjectParam* p)
	{
		return (ProjectParam*)memset(p, 0, 176);
	}

	/// <summary>GeoidDB constructor: an empty database.</summary>
	internal static unsafe GeoidDB* iz(GeoidDB* p)
	{
		return (GeoidDB*)memset(p, 0, 768);
	}

	/// <summary>GeoidDB destructor: clears the block before it is freed.</summary>
	internal static unsafe void iy(GeoidDB* p)
	{
		memset(p, 0, 768);
	}

	/// <summary>GridOperator constructor: no grid open.</summary>
	internal static unsafe GridOperator* im(GridOperator* p)
	{
		return (GridOperator*)memset(p, 0, 1144);
	}

	/// <summary>GridOperator close: back to no grid open.</summary>
	internal static unsafe void io(GridOperator* p)
	{
		memset(p, 0, 1144);
	}
}
