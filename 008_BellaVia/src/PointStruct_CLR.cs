/*
 * Plain managed holder for six doubles and an int style code, all kept in public fields that
 * callers read and write directly; it owns no unmanaged memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BellaVia
{
	public class PointStruct_CLR : IDisposable
	{
		public double src_B_X_N;

		public double src_L_Y_E;

		public double src_H_Z_h;

		public double loc_n;

		public double loc_e;

		public double loc_h;

		public int srcStyle;

		/// <summary>
		/// Copies each argument into its field unchanged; note that the parameter list puts
		/// srcstyle first, although the field is declared last.
		/// </summary>
		public PointStruct_CLR(int srcstyle, double src_BXN, double src_LYE, double src_HZh, double locn, double loce, double loch)
		{
			this.src_B_X_N = src_BXN;
			this.src_L_Y_E = src_LYE;
			this.src_H_Z_h = src_HZh;
			this.loc_n = locn;
			this.loc_e = loce;
			this.loc_h = loch;
			this.srcStyle = srcstyle;
		}

		public PointStruct_CLR()
		{
			this.src_B_X_N = 0.0;
			this.src_L_Y_E = 0.0;
			this.src_H_Z_h = 0.0;
			this.loc_n = 0.0;
			this.loc_e = 0.0;
			this.loc_h = 0.0;
			this.srcStyle = 0;
		}

		private void Release()
		{
		}

		/// <summary>
		/// Empty, so Dispose() only suppresses finalization.
		/// </summary>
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
