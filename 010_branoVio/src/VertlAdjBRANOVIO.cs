/*
 * Wraps a 112-byte native block of one int and thirteen doubles, and exposes every slot as a
 * property that reads or writes it in place at a fixed byte offset. The constructor allocates the
 * block and passes it to Module1.df before storing the pointer. Dispose(true) frees it and nulls
 * the pointer, so a repeat call does nothing. Properties dereference the pointer directly and are
 * valid only between construction and disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace branoVio
{
	public class VertlAdjBRANOVIO : IDisposable
	{
		public unsafe VertlAdjBRANOVIO()
		{
			// 112 = 8 bytes for the int and its padding plus 13 doubles of 8 bytes each (8 + 104).
			void* ptr = Module1.@new(112U);
			bool flag = false;
			VertlAdjZALNOLOR* ptr2;
			try
			{
				if (ptr != null)
				{
					VertlAdjZALNOLOR* ptr3 = (VertlAdjZALNOLOR*)ptr;
					// No field is written here, unlike in HoriAdjBRANOVIO's constructor, so the
					// block's contents before any setter runs are whatever the allocation and
					// Module1.df leave.
					Module1.df(ptr3);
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
				// flag is still false only if the try body threw, so the block is freed here and
				// never stored in the field.
				if (!flag)
				{
					Module1.delete(ptr);
				}
				throw;
			}
			this.m_pVertlAdjZALNOLOR = ptr2;
		}

		/// <summary>
		/// Same steps as the disposing branch of Dispose(bool): free the block if one is present,
		/// then null the field.
		/// </summary>
		private unsafe void Cleanup()
		{
			VertlAdjZALNOLOR* pVertlAdjZALNOLOR = this.m_pVertlAdjZALNOLOR;
			if (pVertlAdjZALNOLOR != null)
			{
				Module1.delete((void*)pVertlAdjZALNOLOR);
				this.m_pVertlAdjZALNOLOR = null;
			}
		}

		public unsafe int method
		{
			get
			{
				return *(int*)this.m_pVertlAdjZALNOLOR;
			}
			set
			{
				*(int*)this.m_pVertlAdjZALNOLOR = value;
			}
		}

		public unsafe double x0
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 8L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 8L) = value;
			}
		}

		public unsafe double y0
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 16L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 16L) = value;
			}
		}

		/// <summary>
		/// coeffA through coeffF are six consecutive doubles from offset 24 to 64, stepping by 8.
		/// </summary>
		public unsafe double coeffA
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 24L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 24L) = value;
			}
		}

		public unsafe double coeffB
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 32L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 32L) = value;
			}
		}

		public unsafe double coeffC
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 40L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 40L) = value;
			}
		}

		public unsafe double coeffD
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 48L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 48L) = value;
			}
		}

		public unsafe double coeffE
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 56L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 56L) = value;
			}
		}

		public unsafe double coeffF
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 64L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 64L) = value;
			}
		}

		/// <summary>
		/// orgX and orgY here sit at 72 and 80, not at the offsets HoriAdjBRANOVIO uses for its
		/// fields of the same names.
		/// </summary>
		public unsafe double orgX
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 72L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 72L) = value;
			}
		}

		public unsafe double orgY
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 80L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 80L) = value;
			}
		}

		public unsafe double deltH
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 88L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 88L) = value;
			}
		}

		/// <summary>
		/// slopX and slopY are the last two doubles, at 96 and 104; slopY ends at 112, the block's
		/// full size.
		/// </summary>
		public unsafe double slopX
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 96L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 96L) = value;
			}
		}

		public unsafe double slopY
		{
			get
			{
				return *(double*)((byte*)this.m_pVertlAdjZALNOLOR + 104L);
			}
			set
			{
				*(double*)((byte*)this.m_pVertlAdjZALNOLOR + 104L) = value;
			}
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				VertlAdjZALNOLOR* pVertlAdjZALNOLOR = this.m_pVertlAdjZALNOLOR;
				if (pVertlAdjZALNOLOR != null)
				{
					Module1.delete((void*)pVertlAdjZALNOLOR);
					this.m_pVertlAdjZALNOLOR = null;
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe VertlAdjZALNOLOR* m_pVertlAdjZALNOLOR;
	}
}
