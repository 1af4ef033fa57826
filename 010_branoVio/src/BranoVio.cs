/*
 * Empty disposable class: the constructor, Cleanup and Dispose(bool) bodies do nothing, so Dispose
 * only suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace branoVio
{
	public partial class BranoVio : IDisposable
	{
		public BranoVio()
		{
		}

		private void Cleanup()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
