/*
 * Wraps a 32-byte native block holding one int and three doubles, and exposes each slot as a
 * property that reads or writes it in place at a fixed offset. The constructor allocates and
 * zeroes the block, and Dispose(true) frees it once and nulls the pointer, so the properties must
 * not be used after that.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace branoVio
{
	public class PointAdjBRANOVIO : IDisposable
	{
		public unsafe PointAdjBRANOVIO()
		{
			// Layout: an int at 0, bytes 4–7 padding, then doubles at 8, 16 and 24, ending at 32.
			void* ptr = Module1.@new(32U);
			bool flag = false;
			PointAdjZALNOLOR* ptr2;
			try
			{
				if (ptr != null)
				{
					PointAdjZALNOLOR* ptr3 = (PointAdjZALNOLOR*)ptr;
					*(int*)ptr3 = 0;
					*(double*)((byte*)ptr3 + 8L) = 0.0;
					*(double*)((byte*)ptr3 + 16L) = 0.0;
					*(double*)((byte*)ptr3 + 24L) = 0.0;
					ptr2 = ptr3;
				}
				else
				{
					ptr2 = null;
				}
				flag = true;
			}
			catch
			{
				// Reached only when the try body threw before flag was set, so the freshly
				// allocated block is released before the exception propagates.
				if (!flag)
				{
					Module1.delete(ptr);
				}
				throw;
			}
			this.m_pPointAdjZALNOLOR = ptr2;
		}

		private unsafe void Cleanup()
		{
			PointAdjZALNOLOR* pPointAdjZALNOLOR = this.m_pPointAdjZALNOLOR;
			if (pPointAdjZALNOLOR != null)
			{
				Module1.delete((void*)pPointAdjZALNOLOR);
				this.m_pPointAdjZALNOLOR = null;
			}
		}

		public unsafe int method
		{
			get
			{
				return *(int*)this.m_pPointAdjZALNOLOR;
			}
			set
			{
				*(int*)this.m_pPointAdjZALNOLOR = value;
			}
		}

		public unsafe double deltN
		{
			get
			{
				return *(double*)((byte*)this.m_pPointAdjZALNOLOR + 8L);
			}
			set
			{
				*(double*)((byte*)this.m_pPointAdjZALNOLOR + 8L) = value;
			}
		}

		public unsafe double deltE
		{
			get
			{
				return *(double*)((byte*)this.m_pPointAdjZALNOLOR + 16L);
			}
			set
			{
				*(double*)((byte*)this.m_pPointAdjZALNOLOR + 16L) = value;
			}
		}

		public unsafe double delth
		{
			get
			{
				return *(double*)((byte*)this.m_pPointAdjZALNOLOR + 24L);
			}
			set
			{
				*(double*)((byte*)this.m_pPointAdjZALNOLOR + 24L) = value;
			}
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Taking a local copy and nulling the field after delete makes repeated Dispose
				// calls harmless.
				PointAdjZALNOLOR* pPointAdjZALNOLOR = this.m_pPointAdjZALNOLOR;
				if (pPointAdjZALNOLOR != null)
				{
					Module1.delete((void*)pPointAdjZALNOLOR);
					this.m_pPointAdjZALNOLOR = null;
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe PointAdjZALNOLOR* m_pPointAdjZALNOLOR;
	}
}
