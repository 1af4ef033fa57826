/*
 * Holds one reference-system definition: a name, an integer type code, three flags that start
 * true, and four native-backed parameter objects (ProjBRANOVIO, PointAdjBRANOVIO, HoriAdjBRANOVIO,
 * VertlAdjBRANOVIO). The constructor creates each of the four, and Dispose(true) disposes them
 * through Cleanup, so this object owns them and callers dispose the definition rather than its
 * parts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace branoVio
{
	public partial class CRSDefBRANOVIO : IDisposable
	{
		public CRSDefBRANOVIO()
		{
			this.name = "";
			this.crstype = 0;
			this.isNorthPositive = true;
			this.isEastPositive = true;
			this.isAziNorth = true;
			this.projZALNOLOR = new ProjBRANOVIO();
			this.pointAdjZALNOLOR = new PointAdjBRANOVIO();
			this.horiAdjZALNOLOR = new HoriAdjBRANOVIO();
			this.vertlAdjZALNOLOR = new VertlAdjBRANOVIO();
		}

		private void Cleanup()
		{
			this.projZALNOLOR.Dispose();
			this.pointAdjZALNOLOR.Dispose();
			this.horiAdjZALNOLOR.Dispose();
			this.vertlAdjZALNOLOR.Dispose();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Cleanup();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public string name;

		public int crstype;

		/// <summary>
		/// Not set by the constructor, so it keeps the default 0.
		/// </summary>
		public int usePlanAdjust;

		public bool isNorthPositive;

		public bool isEastPositive;

		public bool isAziNorth;

		public PointAdjBRANOVIO pointAdjZALNOLOR;

		public ProjBRANOVIO projZALNOLOR;

		public HoriAdjBRANOVIO horiAdjZALNOLOR;

		public VertlAdjBRANOVIO vertlAdjZALNOLOR;
	}
}
