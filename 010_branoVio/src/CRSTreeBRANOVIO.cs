/*
 * Groups a full reference-system setup: identifying values (appName, version, epsgcode), a
 * CRSDefBRANOVIO, datum, geoid, plane-grid and transformation-grid objects, and four enum choices.
 * The constructor builds every sub-object and picks default enum values. op_Assign copies another
 * tree into this one. Dispose(true) disposes the five sub-objects through Cleanup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace branoVio
{
	public class CRSTreeBRANOVIO : IDisposable
	{
		public CRSTreeBRANOVIO()
		{
			this.appName = "";
			this.version = 0;
			this.epsgcode = -1;
			this.cRSDefZALNOLOR = new CRSDefBRANOVIO();
			this.datumZALNOLOR = new DatumBRANOVIO();
			this.geoidZALNOLOR = new GeoidBRANOVIO();
			this.planeGridZALNOLOR = new PlaneGridBRANOVIO();
			this.transGridZALNOLOR = new TransGriBRANOVIO();
			this.horizonTransOperator = HorizonTransOperatorCLR.HORIZONADJ_PLANEGRID;
			this.verticalTransOperator = VerticalTransOperatorCLR.VERTICALADJ_GEOIDGRID;
			this.noDatumTransformMode = NoDatumTransformModeCLR.GEOCENTRIC_ECEF;
			this.horizonAdjustMode = HorizonAdjustModeCLR.LOCAL_HORIZONADJ;
		}

		/// <summary>
		/// The four enum fields hold no resources, so only the five object fields are disposed.
		/// </summary>
		private void Cleanup()
		{
			this.cRSDefZALNOLOR.Dispose();
			this.datumZALNOLOR.Dispose();
			this.geoidZALNOLOR.Dispose();
			this.planeGridZALNOLOR.Dispose();
			this.transGridZALNOLOR.Dispose();
		}

		/// <summary>
		/// Copies the source's fields into this tree and returns this, and a null source leaves
		/// this tree unchanged. This tree keeps its own sub-object instances: none of the source's
		/// references are stored here, and the values flow into the existing objects instead.
		/// </summary>
		[SpecialName]
		public unsafe CRSTreeBRANOVIO op_Assign(CRSTreeBRANOVIO crstreeubjclr)
		{
			if (crstreeubjclr == null)
			{
				return this;
			}
			this.appName = crstreeubjclr.appName;
			this.version = crstreeubjclr.version;
			this.epsgcode = crstreeubjclr.epsgcode;
			// The definition and the datum are copied through their own op_Assign methods.
			this.cRSDefZALNOLOR.op_Assign(crstreeubjclr.cRSDefZALNOLOR);
			this.datumZALNOLOR.op_Assign(crstreeubjclr.datumZALNOLOR);
			// Each of the three grid-style parts is skipped when the source's part is null;
			// otherwise both raw native pointers go to a Module1 helper, target first.
			GeoidBRANOVIO geoidubjclr = crstreeubjclr.geoidZALNOLOR;
			if (geoidubjclr != null)
			{
				Module1.dk(this.geoidZALNOLOR.m_pGeoidZALNOLOR, geoidubjclr.m_pGeoidZALNOLOR);
			}
			PlaneGridBRANOVIO planeGridBRANOVIO = crstreeubjclr.planeGridZALNOLOR;
			if (planeGridBRANOVIO != null)
			{
				Module1.da(this.planeGridZALNOLOR.m_planeGridZALNOLOR, planeGridBRANOVIO.m_planeGridZALNOLOR);
			}
			TransGriBRANOVIO transGriBRANOVIO = crstreeubjclr.transGridZALNOLOR;
			if (transGriBRANOVIO != null)
			{
				Module1.dd(this.transGridZALNOLOR.m_pTransGridZALNOLOR, transGriBRANOVIO.m_pTransGridZALNOLOR);
			}
			// The enum choices are plain values and copy directly.
			this.horizonTransOperator = crstreeubjclr.horizonTransOperator;
			this.verticalTransOperator = crstreeubjclr.verticalTransOperator;
			this.noDatumTransformMode = crstreeubjclr.noDatumTransformMode;
			this.horizonAdjustMode = crstreeubjclr.horizonAdjustMode;
			return this;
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

		public string appName;

		public int version;

		public int epsgcode;

		public CRSDefBRANOVIO cRSDefZALNOLOR;

		public DatumBRANOVIO datumZALNOLOR;

		public GeoidBRANOVIO geoidZALNOLOR;

		public PlaneGridBRANOVIO planeGridZALNOLOR;

		public TransGriBRANOVIO transGridZALNOLOR;

		public HorizonTransOperatorCLR horizonTransOperator;

		public VerticalTransOperatorCLR verticalTransOperator;

		public NoDatumTransformModeCLR noDatumTransformMode;

		public HorizonAdjustModeCLR horizonAdjustMode;
	}
}
