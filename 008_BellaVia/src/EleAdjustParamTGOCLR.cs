/*
 * Wraps a 40-byte unmanaged block from Module1.@new that holds five doubles, all zeroed at
 * construction. Each double is exposed as a property that reads or writes its slot directly:
 * originX at offset 0, originY at 8, deltaH at 16, slopeEast at 24 and slopeNorth at 32.
 * Dispose(true), or the private ReleaseEleTGOParam, returns the block to Module1.delete and nulls
 * the pointer, while Dispose(false) leaves it in place. The accessors never check the pointer, so
 * they are valid only between construction and disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LandStar2011.LSDatum;

namespace BellaVia
{
	public class EleAdjustParamTGOCLR : IDisposable
	{
		private unsafe EleAdjustParamTGO* m_eleTGOParam;

		public unsafe EleAdjustParamTGOCLR()
		{
			EleAdjustParamTGO* ptr = (EleAdjustParamTGO*)Module1.@new(40u);
			bool success = false;
			EleAdjustParamTGO* eleTGOParam;
			// success is set on both paths, so the finally block deletes ptr only if something
			// throws before that.
			try
			{
				if (ptr != null)
				{
					*(double*)ptr = 0.0;
					*(double*)((IntPtr)ptr + 8) = 0.0;
					*(double*)((IntPtr)ptr + 16) = 0.0;
					*(double*)((IntPtr)ptr + 24) = 0.0;
					*(double*)((IntPtr)ptr + 32) = 0.0;
					eleTGOParam = ptr;
					success = true;
				}
				else
				{
					eleTGOParam = null;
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
			this.m_eleTGOParam = eleTGOParam;
		}

		private unsafe void ReleaseEleTGOParam()
		{
			EleAdjustParamTGO* ptr = this.m_eleTGOParam;
			if (ptr != null)
			{
				Module1.delete((void*)ptr);
				this.m_eleTGOParam = null;
			}
		}

		public unsafe double originX
		{
			get
			{
				return *(double*)this.m_eleTGOParam;
			}
			set
			{
				*(double*)this.m_eleTGOParam = value;
			}
		}

		public unsafe double originY
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleTGOParam + 8);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleTGOParam + 8) = value;
			}
		}

		public unsafe double deltaH
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleTGOParam + 0x10);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleTGOParam + 0x10) = value;
			}
		}

		public unsafe double slopeEast
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleTGOParam + 0x18);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleTGOParam + 0x18) = value;
			}
		}

		public unsafe double slopeNorth
		{
			get
			{
				return *(double*)((IntPtr)this.m_eleTGOParam + 0x20);
			}
			set
			{
				*(double*)((IntPtr)this.m_eleTGOParam + 0x20) = value;
			}
		}

		private unsafe EleAdjustParamTGO* EleTGOParam
		{
			get
			{
				return this.m_eleTGOParam;
			}
		}

		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				EleAdjustParamTGO* ptr = this.m_eleTGOParam;
				// The null check turns a second Dispose call into a no-op.
				if (ptr != null)
				{
					Module1.delete((void*)ptr);
					this.m_eleTGOParam = null;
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
