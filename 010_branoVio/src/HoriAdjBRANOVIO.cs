/*
 * Wraps a 56-byte native block that holds one int followed by six doubles, and exposes each slot
 * as a property that reads or writes the block directly at a fixed byte offset. The constructor
 * allocates and zeroes the block, and Dispose(true) frees it and clears the pointer, so a second
 * Dispose does nothing. Every property dereferences m_pHoriAdjZALNOLOR without a check, so it must
 * only be used between construction and disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace branoVio
{
	public class HoriAdjBRANOVIO : IDisposable
	{
		public unsafe HoriAdjBRANOVIO()
		{
			// Layout: an int at 0, bytes 4–7 unused, then doubles at 8, 16, 24, 32, 40 and 48; 48
			// + 8 = 56 bytes.
			void* ptr = Module1.@new(56U);
			bool flag = false;
			HoriAdjZALNOLOR* ptr2;
			try
			{
				if (ptr != null)
				{
					HoriAdjZALNOLOR* ptr3 = (HoriAdjZALNOLOR*)ptr;
					*(int*)ptr3 = 0;
					*(double*)((byte*)ptr3 + 8L) = 0.0;
					*(double*)((byte*)ptr3 + 16L) = 0.0;
					*(double*)((byte*)ptr3 + 24L) = 0.0;
					*(double*)((byte*)ptr3 + 32L) = 0.0;
					*(double*)((byte*)ptr3 + 40L) = 0.0;
					*(double*)((byte*)ptr3 + 48L) = 0.0;
					ptr2 = ptr3;
				}
				else
				{
					// A null allocation leaves the wrapper holding null.
					ptr2 = null;
				}
				// flag marks that the block has been handed over. If anything before this point
				// throws, the catch frees the block so it isn't lost, then rethrows.
				flag = true;
			}
			catch
			{
				if (!flag)
				{
					Module1.delete(ptr);
				}
				throw;
			}
			this.m_pHoriAdjZALNOLOR = ptr2;
		}

		private unsafe void Cleanup()
		{
			HoriAdjZALNOLOR* pHoriAdjZALNOLOR = this.m_pHoriAdjZALNOLOR;
			if (pHoriAdjZALNOLOR != null)
			{
				Module1.delete((void*)pHoriAdjZALNOLOR);
				this.m_pHoriAdjZALNOLOR = null;
			}
		}

		public unsafe int method
		{
			get
			{
				return *(int*)this.m_pHoriAdjZALNOLOR;
			}
			set
			{
				*(int*)this.m_pHoriAdjZALNOLOR = value;
			}
		}

		public unsafe double orgX
		{
			get
			{
				return *(double*)((byte*)this.m_pHoriAdjZALNOLOR + 8L);
			}
			set
			{
				*(double*)((byte*)this.m_pHoriAdjZALNOLOR + 8L) = value;
			}
		}

		public unsafe double orgY
		{
			get
			{
				return *(double*)((byte*)this.m_pHoriAdjZALNOLOR + 16L);
			}
			set
			{
				*(double*)((byte*)this.m_pHoriAdjZALNOLOR + 16L) = value;
			}
		}

		public unsafe double deltX
		{
			get
			{
				return *(double*)((byte*)this.m_pHoriAdjZALNOLOR + 24L);
			}
			set
			{
				*(double*)((byte*)this.m_pHoriAdjZALNOLOR + 24L) = value;
			}
		}

		public unsafe double deltY
		{
			get
			{
				return *(double*)((byte*)this.m_pHoriAdjZALNOLOR + 32L);
			}
			set
			{
				*(double*)((byte*)this.m_pHoriAdjZALNOLOR + 32L) = value;
			}
		}

		public unsafe double rotate
		{
			get
			{
				return *(double*)((byte*)this.m_pHoriAdjZALNOLOR + 40L);
			}
			set
			{
				*(double*)((byte*)this.m_pHoriAdjZALNOLOR + 40L) = value;
			}
		}

		public unsafe double scale
		{
			get
			{
				return *(double*)((byte*)this.m_pHoriAdjZALNOLOR + 48L);
			}
			set
			{
				*(double*)((byte*)this.m_pHoriAdjZALNOLOR + 48L) = value;
			}
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				HoriAdjZALNOLOR* pHoriAdjZALNOLOR = this.m_pHoriAdjZALNOLOR;
				if (pHoriAdjZALNOLOR != null)
				{
					Module1.delete((void*)pHoriAdjZALNOLOR);
					this.m_pHoriAdjZALNOLOR = null;
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe HoriAdjZALNOLOR* m_pHoriAdjZALNOLOR;
	}
}
