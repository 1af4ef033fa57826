/*
 * Wraps a 184-byte native parameter block and exposes each slot as a property that reads or writes
 * the block in place at a fixed byte offset, with types int, double, short and a one-byte bool.
 * The constructor allocates the block and hands it to Module1.cv before storing the pointer, and
 * Dispose(true) frees it and clears the pointer. Properties dereference m_pProjZALNOLOR directly,
 * so they are valid only between construction and disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace branoVio
{
	public class ProjBRANOVIO : IDisposable
	{
		public unsafe ProjBRANOVIO()
		{
			// 184 bytes is the end of the last double, stateH, which sits at offset 176.
			void* ptr = Module1.@new(184U);
			bool flag = false;
			ProjZALNOLOR* ptr2;
			try
			{
				if (ptr != null)
				{
					ProjZALNOLOR* ptr3 = (ProjZALNOLOR*)ptr;
					// Unlike HoriAdjBRANOVIO, no field is written here, so the block's starting
					// contents are left to Module1.cv; if that call throws, the catch below frees
					// the block.
					Module1.cv(ptr3);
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
				if (!flag)
				{
					Module1.delete(ptr);
				}
				throw;
			}
			this.m_pProjZALNOLOR = ptr2;
		}

		private unsafe void Cleanup()
		{
			ProjZALNOLOR* pProjZALNOLOR = this.m_pProjZALNOLOR;
			if (pProjZALNOLOR != null)
			{
				Module1.delete((void*)pProjZALNOLOR);
				this.m_pProjZALNOLOR = null;
			}
		}

		public unsafe int method
		{
			get
			{
				return *(int*)this.m_pProjZALNOLOR;
			}
			set
			{
				*(int*)this.m_pProjZALNOLOR = value;
			}
		}

		/// <summary>
		/// The leading int takes bytes 0–3 and bytes 4–7 are padding, so the run of doubles starts
		/// at 8 and steps by 8 up to lam2 at 88.
		/// </summary>
		public unsafe double lon0
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 8L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 8L) = value;
			}
		}

		public unsafe double lat0
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 16L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 16L) = value;
			}
		}

		public unsafe double north0
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 24L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 24L) = value;
			}
		}

		public unsafe double east0
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 32L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 32L) = value;
			}
		}

		public unsafe double scale
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 40L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 40L) = value;
			}
		}

		public unsafe double stdLat1
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 48L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 48L) = value;
			}
		}

		public unsafe double stdLat2
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 56L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 56L) = value;
			}
		}

		public unsafe double phi1
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 64L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 64L) = value;
			}
		}

		public unsafe double phi2
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 72L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 72L) = value;
			}
		}

		public unsafe double lam1
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 80L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 80L) = value;
			}
		}

		public unsafe double lam2
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 88L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 88L) = value;
			}
		}

		/// <summary>
		/// The doubles end at 96, so zone and ovride pack as two 4-byte ints at 96 and 100.
		/// </summary>
		public unsafe int zone
		{
			get
			{
				return *(int*)((byte*)this.m_pProjZALNOLOR + 96L);
			}
			set
			{
				*(int*)((byte*)this.m_pProjZALNOLOR + 96L) = value;
			}
		}

		public unsafe int ovride
		{
			get
			{
				return *(int*)((byte*)this.m_pProjZALNOLOR + 100L);
			}
			set
			{
				*(int*)((byte*)this.m_pProjZALNOLOR + 100L) = value;
			}
		}

		/// <summary>
		/// A 2-byte value at 104; bytes 106–111 are padding so that azimuth starts on an 8-byte
		/// boundary at 112.
		/// </summary>
		public unsafe short hemisphere
		{
			get
			{
				return *(short*)((byte*)this.m_pProjZALNOLOR + 104L);
			}
			set
			{
				*(short*)((byte*)this.m_pProjZALNOLOR + 104L) = value;
			}
		}

		public unsafe double azimuth
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 112L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 112L) = value;
			}
		}

		public unsafe double projHeight
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 120L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 120L) = value;
			}
		}

		public unsafe double avgLat
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 128L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 128L) = value;
			}
		}

		public unsafe double garmmac
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 136L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 136L) = value;
			}
		}

		/// <summary>
		/// Stored as a single byte at 144. The getter treats any nonzero byte as true, so a stored
		/// 2 reads back as true, while the setter writes the bool as one byte; MarshalAs U1 keeps
		/// that one-byte form at the boundary.
		/// </summary>
		public unsafe bool garmmacCorrect
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(sbyte*)((byte*)this.m_pProjZALNOLOR + 144L) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)this.m_pProjZALNOLOR + 144L) = value;
			}
		}

		/// <summary>
		/// After the bool at 144, bytes 145–147 are padding, and the ints aziOrig and skewOrig sit
		/// at 148 and 152.
		/// </summary>
		public unsafe int aziOrig
		{
			get
			{
				return *(int*)((byte*)this.m_pProjZALNOLOR + 148L);
			}
			set
			{
				*(int*)((byte*)this.m_pProjZALNOLOR + 148L) = value;
			}
		}

		public unsafe int skewOrig
		{
			get
			{
				return *(int*)((byte*)this.m_pProjZALNOLOR + 152L);
			}
			set
			{
				*(int*)((byte*)this.m_pProjZALNOLOR + 152L) = value;
			}
		}

		/// <summary>
		/// Bytes 156–159 are padding, so the last three doubles fall at 160, 168 and 176.
		/// </summary>
		public unsafe double stateB
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 160L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 160L) = value;
			}
		}

		public unsafe double stateL
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 168L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 168L) = value;
			}
		}

		public unsafe double stateH
		{
			get
			{
				return *(double*)((byte*)this.m_pProjZALNOLOR + 176L);
			}
			set
			{
				*(double*)((byte*)this.m_pProjZALNOLOR + 176L) = value;
			}
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Reading the field into a local, deleting, then nulling the field keeps a second
				// Dispose from freeing the block again.
				ProjZALNOLOR* pProjZALNOLOR = this.m_pProjZALNOLOR;
				if (pProjZALNOLOR != null)
				{
					Module1.delete((void*)pProjZALNOLOR);
					this.m_pProjZALNOLOR = null;
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe ProjZALNOLOR* m_pProjZALNOLOR;
	}
}
