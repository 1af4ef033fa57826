/*
 * Wraps a 48-byte unmanaged block of six doubles from Module1.@new and exposes each slot as a
 * property that reads and writes memory in place: originX at offset 0, originY at 8, deltaX at 16,
 * deltaY at 24, rotate at 32 and scale at 40. Construction zeroes the first five but sets scale to
 * 1.0, so a fresh object reports scale == 1 while every other property reads 0. Dispose(true)
 * frees the block through Module1.delete and nulls the pointer, after which the unchecked
 * accessors must not be used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LandStar2011.LSDatum;

namespace BellaVia
{
	public class PlaneAdjustParamCLR : IDisposable
	{
		private unsafe PlaneAdjustParam* m_planeParam;

		public unsafe PlaneAdjustParamCLR()
		{
			PlaneAdjustParam* ptr = (PlaneAdjustParam*)Module1.@new(48u);
			bool success = false;
			PlaneAdjustParam* planeParam;
			// Both branches mark success, so the finally deletes ptr only when an exception
			// interrupts the initialization.
			try
			{
				if (ptr != null)
				{
					*(double*)ptr = 0.0;
					*(double*)((IntPtr)ptr + 8) = 0.0;
					*(double*)((IntPtr)ptr + 16) = 0.0;
					*(double*)((IntPtr)ptr + 24) = 0.0;
					*(double*)((IntPtr)ptr + 32) = 0.0;
					*(double*)((IntPtr)ptr + 40) = 1.0;
					planeParam = ptr;
					success = true;
				}
				else
				{
					planeParam = null;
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
			this.m_planeParam = planeParam;
		}

		private unsafe void ReleasePlaneParam()
		{
			PlaneAdjustParam* ptr = this.m_planeParam;
			if (ptr != null)
			{
				Module1.delete((void*)ptr);
				this.m_planeParam = null;
			}
		}

		public unsafe double originX
		{
			get
			{
				return *(double*)this.m_planeParam;
			}
			set
			{
				*(double*)this.m_planeParam = value;
			}
		}

		public unsafe double originY
		{
			get
			{
				return *(double*)((IntPtr)this.m_planeParam + 8);
			}
			set
			{
				*(double*)((IntPtr)this.m_planeParam + 8) = value;
			}
		}

		public unsafe double deltaX
		{
			get
			{
				return *(double*)((IntPtr)this.m_planeParam + 0x10);
			}
			set
			{
				*(double*)((IntPtr)this.m_planeParam + 0x10) = value;
			}
		}

		public unsafe double deltaY
		{
			get
			{
				return *(double*)((IntPtr)this.m_planeParam + 0x18);
			}
			set
			{
				*(double*)((IntPtr)this.m_planeParam + 0x18) = value;
			}
		}

		public unsafe double rotate
		{
			get
			{
				return *(double*)((IntPtr)this.m_planeParam + 0x20);
			}
			set
			{
				*(double*)((IntPtr)this.m_planeParam + 0x20) = value;
			}
		}

		/// <summary>
		/// Slot at byte 40, the only one the constructor starts at a nonzero value (1.0).
		/// </summary>
		public unsafe double scale
		{
			get
			{
				return *(double*)((IntPtr)this.m_planeParam + 0x28);
			}
			set
			{
				*(double*)((IntPtr)this.m_planeParam + 0x28) = value;
			}
		}

		private unsafe PlaneAdjustParam* PlaneParam
		{
			get
			{
				return this.m_planeParam;
			}
		}

		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				PlaneAdjustParam* ptr = this.m_planeParam;
				// The null check lets Dispose run twice without freeing the block again.
				if (ptr != null)
				{
					Module1.delete((void*)ptr);
					this.m_planeParam = null;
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
