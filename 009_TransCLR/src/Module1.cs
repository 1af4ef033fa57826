using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native side of the TransCLR wrappers, written in C#: memory from the C library, the records'
/// construction, the transformer's options and the string slot (the transformation, er, is in
/// Module1.Transformation.cs).
/// </summary>
internal partial class Module1
{
	[DllImport("libc", EntryPoint = "malloc")]
	private static extern unsafe void* malloc(nuint size);

	[DllImport("libc", EntryPoint = "free")]
	private static extern unsafe void free(void* p);

	[DllImport("libc", EntryPoint = "memmove")]
	private static extern unsafe void* memmove(void* dst, void* src, nuint count);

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

	/// <summary>
	/// A zeroed record of the given size whose name slot @0 is an empty string.
	/// </summary>
	internal static unsafe void* NewNamedRecord(uint size)
	{
		byte* p = (byte*)malloc(size);
		if (p != null)
		{
			memset(p, 0, size);
			*(uint*)(p + 20) = 15;
		}
		return p;
	}

	/// <summary>trans2000 constructor: no options set.</summary>
	internal static unsafe trans2000* ew(trans2000* t)
	{
		return (trans2000*)memset(t, 0, 112);
	}

	/// <summary>trans2000 destructor: clears the options before the block is freed.</summary>
	internal static unsafe void ev(trans2000* t)
	{
		memset(t, 0, 112);
	}

	/// <summary>
	/// Sets the options: epochs in and out, frames in and out, plate and velocity type, copied
	/// from the options record (offsets 80 to 112).
	/// </summary>
	internal static unsafe void et(trans2000* t, transinp* ipt)
	{
		memmove((byte*)t + 80, (byte*)ipt + 80, 32);
	}

	/// <summary>
	/// std::string assign: stores length bytes (and a terminator) in the slot, inline while they
	/// fit in 15 bytes, otherwise in a heap buffer owned by the slot.
	/// </summary>
	internal static unsafe void ci(std.g* slot, sbyte* chars, uint length)
	{
		uint* capacity = (uint*)((byte*)slot + 20);
		byte* target = *capacity >= 16 ? *(byte**)slot : (byte*)slot;
		if (length > *capacity)
		{
			byte* buffer = (byte*)malloc(length + 1);
			if (*capacity >= 16)
			{
				free(target);
			}
			*(byte**)slot = buffer;
			*capacity = length;
			target = buffer;
		}
		memmove(target, chars, length);
		target[length] = 0;
		*(uint*)((byte*)slot + 16) = length;
	}
}
