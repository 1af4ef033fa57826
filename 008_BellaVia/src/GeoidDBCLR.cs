/*
 * Owns a 768-byte unmanaged GeoidDB block. The constructor allocates it, passes it to Module1.iz
 * and keeps the pointer that call returns, and disposal calls Module1.iy on it before
 * Module1.delete. PGeoidDB hands out that raw pointer, so callers must stop using it once Dispose
 * has run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LandStar2011.LSDatum;

namespace BellaVia
{
	public partial class GeoidDBCLR : IDisposable
	{
		private unsafe GeoidDB* m_pGeoidDB;

		public unsafe GeoidDBCLR()
		{
			GeoidDB* a = (GeoidDB*)Module1.@new(768u);
			bool success = false;
			GeoidDB* pgeoidDB;
			try
			{
				if (a != null)
				{
					pgeoidDB = Module1.iz(a);
					success = true;
				}
				else
				{
					pgeoidDB = null;
					success = true;
				}
			}
			finally
			{
				if (!success)
				{
					Module1.delete((void*)a);
				}
			}
			this.m_pGeoidDB = pgeoidDB;
		}

		private unsafe void ReleaseGeoidDB()
		{
			GeoidDB* ptr = this.m_pGeoidDB;
			if (ptr != null)
			{
				GeoidDB* ptr2 = ptr;
				Module1.iy(ptr2);
				Module1.delete((void*)ptr2);
				this.m_pGeoidDB = null;
			}
		}

		public unsafe GeoidDB* PGeoidDB
		{
			get
			{
				return this.m_pGeoidDB;
			}
		}

		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				GeoidDB* ptr = this.m_pGeoidDB;
				// Module1.iy runs before the memory is freed, and the field is then nulled so that
				// a repeated disposal does nothing.
				if (ptr != null)
				{
					GeoidDB* ptr2 = ptr;
					Module1.iy(ptr2);
					Module1.delete((void*)ptr2);
					this.m_pGeoidDB = null;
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
