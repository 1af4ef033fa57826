/*
 * Holds eight doubles in a 64-byte unmanaged block that comes from Module1.@new and is zeroed on
 * construction. Six of them, at byte offsets 16 through 56, are exposed as read-write properties a
 * through f, which read and write the memory in place. The first two doubles, at offsets 0 and 8,
 * have no property and stay zero unless other code writes them through the raw pointer.
 * Dispose(true) hands the block to Module1.delete and nulls the field, and Dispose(false) does
 * nothing. No accessor checks the pointer, so the properties must not be used after Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LandStar2011.LSDatum;

namespace BellaVia
{
	public class EleAdjustParamCLR : IDisposable
	{
		/// <summary>
		/// Owned unmanaged block; null after disposal, or when Module1.@new returned null.
		/// </summary>
		private unsafe EleAdjustParam* m_eleParam;

		public unsafe EleAdjustParamCLR()
		{
			EleAdjustParam* ptr = (EleAdjustParam*)Module1.@new(64u);
			bool success = false;
			EleAdjustParam* eleParam;
			// Both branches set success, so the finally frees ptr only when an exception escapes
			// between allocation and the assignment to the field.
			try
			{
				if (ptr != null)
				{
					*(double*)ptr = 0.0;
					*(double*)((IntPtr)ptr + 8) = 0.0;
					*(double*)((IntPtr)ptr + 16) = 0.0;
					*(double*)((IntPtr)ptr + 24) = 0.0;
					*(double*)((IntPtr)ptr + 32) = 0.0;
					*(double*)((IntPtr)ptr + 40) = 0.0;
					*(double*)((IntPtr)ptr + 48) = 0.0;
					*(double*)((IntPtr)ptr + 56) = 0.0;
					eleParam = ptr;
					success = true;
				}
				else
				{
					eleParam = null;
					success = true;
				}
			}
			finally
			{
				if (!success)
				{
					Module1.delete((void*)ptr);
				}
			}
			this.m_eleParam = eleParam;
		}

		private unsafe void ReleaseEleParam()
		{
			EleAdjustParam* ptr = this.m_eleParam;
			if (ptr != null)
			{
				Module1.delete((void*)ptr);
				this.m_eleParam = null;
			}
		}

		public unsafe double a
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleParam + 0x10);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleParam + 0x10) = value;
			}
		}

		public unsafe double b
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleParam + 0x18);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleParam + 0x18) = value;
			}
		}

		public unsafe double c
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleParam + 0x20);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleParam + 0x20) = value;
			}
		}

		public unsafe double d
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleParam + 0x28);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleParam + 0x28) = value;
			}
		}

		public unsafe double e
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleParam + 0x30);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleParam + 0x30) = value;
			}
		}

		public unsafe double f
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleParam + 0x38);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleParam + 0x38) = value;
			}
		}

		private unsafe EleAdjustParam* EleParam
		{
			get
			{
				return this.m_eleParam;
			}
		}

		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				EleAdjustParam* ptr = this.m_eleParam;
				if (ptr != null)
				{
					Module1.delete((void*)ptr);
					this.m_eleParam = null;
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
