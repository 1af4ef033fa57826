/*
 * Owns a 1144-byte unmanaged GridOperator block, set up by passing it to Module1.im and storing
 * the pointer that call returns. InitialFile and the private ReleaseOperator both call Module1.io
 * on the block but keep it allocated and leave the field unchanged. Dispose(true) follows the same
 * call with Module1.delete and then nulls the field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LandStar2011.LSDatum;

namespace BellaVia
{
	public class GridOperatorCLR : IDisposable
	{
		private unsafe GridOperator* gridOperator;

		public unsafe GridOperatorCLR()
		{
			GridOperator* gridOperator = (GridOperator*)Module1.@new(1144u);
			bool success = false;
			GridOperator* gridOperator2;
			try
			{
				if (gridOperator != null)
				{
					gridOperator2 = Module1.im(gridOperator);
					success = true;
				}
				else
				{
					gridOperator2 = null;
					success = true;
				}
			}
			finally
			{
				if (!success)
				{
					Module1.delete((void*)gridOperator);
				}
			}
			this.gridOperator = gridOperator2;
		}

		private unsafe void ReleaseOperator()
		{
			GridOperator* ptr = this.gridOperator;
			if (ptr != null)
			{
				Module1.io(ptr);
			}
		}

		public unsafe void InitialFile()
		{
			GridOperator* ptr = this.gridOperator;
			if (ptr != null)
			{
				Module1.io(ptr);
			}
		}

		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				GridOperator* ptr = this.gridOperator;
				if (ptr != null)
				{
					// Module1.io runs on the block before it is freed, the same call InitialFile
					// makes on a live object.
					Module1.io(ptr);
					Module1.delete((void*)ptr);
					this.gridOperator = null;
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
