/*
 * Wraps a 176-byte unmanaged ProjectParam block. The constructor allocates it with Module1.@new,
 * passes it to Module1.jh and keeps the returned pointer, and Dispose(true) frees it with
 * Module1.delete alone. Each property reads or writes one field at a fixed byte offset, so these
 * offsets must match the block's layout exactly. The layout runs as eleven doubles from 0 to 80,
 * ints at 88 and 92, one byte at 96, doubles at 104 and 112, a one-byte flag at 120 and ints at
 * 124 and 128. It ends with five doubles from 136 to 168, which fills the block to 176.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LandStar2011.LSDatum;

namespace BellaVia
{
	public class ProjectParamCLR : IDisposable
	{
		private unsafe ProjectParam* m_projectParam;

		public unsafe ProjectParamCLR()
		{
			ProjectParam* projectParam = (ProjectParam*)Module1.@new(176u);
			bool success = false;
			ProjectParam* projectParam2;
			// success is set on both paths, so the finally deletes the raw block only when an
			// exception escapes before the pointer is kept.
			try
			{
				if (projectParam != null)
				{
					projectParam2 = Module1.jh(projectParam);
					success = true;
				}
				else
				{
					projectParam2 = null;
					success = true;
				}
			}
			finally
			{
				if (!success)
				{
					Module1.delete((void*)projectParam);
				}
			}
			this.m_projectParam = projectParam2;
		}

		private unsafe void ReleaseProjectParam()
		{
			ProjectParam* ptr = this.m_projectParam;
			if (ptr != null)
			{
				Module1.delete((void*)ptr);
				this.m_projectParam = null;
			}
		}

		public unsafe double centralMeridian
		{
			get
			{
				return *(double*)this.m_projectParam;
			}
			set
			{
				*(double*)this.m_projectParam = value;
			}
		}

		public unsafe double originLatitude
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 8);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 8) = value;
			}
		}

		public unsafe double falseEasting
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x10);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x10) = value;
			}
		}

		public unsafe double falseNorthing
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x18);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x18) = value;
			}
		}

		public unsafe double scale
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x20);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x20) = value;
			}
		}

		public unsafe double standardParallel1
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x28);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x28) = value;
			}
		}

		public unsafe double standardParallel2
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x30);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x30) = value;
			}
		}

		public unsafe double phi1
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x38);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x38) = value;
			}
		}

		public unsafe double phi2
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x40);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x40) = value;
			}
		}

		public unsafe double lam1
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x48);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x48) = value;
			}
		}

		public unsafe double lam2
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x50);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x50) = value;
			}
		}

		/// <summary>
		/// Int read directly after the eleven leading doubles, at byte 88.
		/// </summary>
		public unsafe int zone
		{
			get
			{
				return *(int*)((IntPtr)this.m_projectParam + 0x58);
			}
			set
			{
				*(int*)((IntPtr)this.m_projectParam + 0x58) = value;
			}
		}

		public unsafe int over_ride
		{
			get
			{
				return *(int*)((IntPtr)this.m_projectParam + 92);
			}
			set
			{
				*(int*)((IntPtr)this.m_projectParam + 92) = value;
			}
		}

		/// <summary>
		/// One signed byte at offset 96; bytes 97 to 103 are not exposed, and azimuth starts at the
		/// next 8-byte boundary, 104.
		/// </summary>
		public unsafe sbyte hemiSphere
		{
			get
			{
				return *(sbyte*)((IntPtr)this.m_projectParam + 96);
			}
			set
			{
				*(sbyte*)((IntPtr)this.m_projectParam + 96) = value;
			}
		}

		public unsafe double azimuth
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 104);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 104) = value;
			}
		}

		public unsafe double garmmac
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 112);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 112) = value;
			}
		}

		/// <summary>
		/// The getter treats any nonzero byte at offset 120 as true; the setter writes a single
		/// byte, 1 for true and 0 for false.
		/// </summary>
		public unsafe bool garmmacCorrect
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)((IntPtr)this.m_projectParam + 120) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((IntPtr)this.m_projectParam + 120) = value;
			}
		}

		public unsafe int aziOrig
		{
			get
			{
				return *(int*)((IntPtr)this.m_projectParam + 124);
			}
			set
			{
				*(int*)((IntPtr)this.m_projectParam + 124) = value;
			}
		}

		public unsafe int skewOrig
		{
			get
			{
				return *(int*)((IntPtr)this.m_projectParam + 128);
			}
			set
			{
				*(int*)((IntPtr)this.m_projectParam + 128) = value;
			}
		}

		/// <summary>
		/// The slot at 152 holds a double but is exposed as an int. The getter truncates toward
		/// zero, so a stored 2.9 reads as 2 and -2.9 as -2, and the setter widens the int back
		/// exactly; stateL and stateH at 160 and 168 work the same way.
		/// </summary>
		public unsafe int stateB
		{
			get
			{
				return (int)(*(double*)((IntPtr)this.m_projectParam + 0x98));
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x98) = (double)value;
			}
		}

		public unsafe int stateL
		{
			get
			{
				return (int)(*(double*)((IntPtr)this.m_projectParam + 0xa0));
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0xa0) = (double)value;
			}
		}

		public unsafe int stateH
		{
			get
			{
				return (int)(*(double*)((IntPtr)this.m_projectParam + 0xa8));
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0xa8) = (double)value;
			}
		}

		/// <summary>
		/// Bytes 132 to 135 are not exposed; projectionHeight and averageLatitude sit at 136 and
		/// 144, before the three state doubles.
		/// </summary>
		public unsafe double projectionHeight
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x88);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x88) = value;
			}
		}

		public unsafe double averageLatitude
		{
			get
			{
				return *(double*)((IntPtr)this.m_projectParam + 0x90);
			}
			set
			{
				*(double*)((IntPtr)this.m_projectParam + 0x90) = value;
			}
		}

		/// <summary>
		/// Private raw-pointer access; returns null after Dispose.
		/// </summary>
		private unsafe ProjectParam* ProjParam
		{
			get
			{
				return this.m_projectParam;
			}
		}

		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Only Module1.delete runs here, with no call to match the constructor's
				// Module1.jh, and the null check makes a second Dispose do nothing.
				ProjectParam* ptr = this.m_projectParam;
				if (ptr != null)
				{
					Module1.delete((void*)ptr);
					this.m_projectParam = null;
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
