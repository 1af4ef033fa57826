/*
 * Groups a name with two EllipsoidBRANOVIO wrappers, one for the source and one for the
 * destination, and a DatumTransBRANOVIO wrapper. Each wrapper allocates its own native block when
 * the datum is constructed. Disposing the datum passes Dispose on to all three wrappers, so their
 * native blocks are released together.
 */
using System;
using System.Runtime.InteropServices;

namespace branoVio
{
    public partial class DatumBRANOVIO : IDisposable
    {
        #region Constructors

		/// <summary>
		/// Each part gets a fresh native block, so a new datum shares no block with any other datum
		/// unless one of the public fields is later reassigned.
		/// </summary>
		public DatumBRANOVIO()
		{
			this.name = "";
			this.srcEllipsoidZALNOLOR = new EllipsoidBRANOVIO ();
			this.dstEllipsoidZALNOLOR = new EllipsoidBRANOVIO ();
            this.datumTransZALNOLOR = new DatumTransBRANOVIO ();
        }
        #endregion 

        #region Finalizers, Destructors, and Disposers

        //void DatumBRANOVIO::~DatumBRANOVIO()
        void Dispose_nativeMemory()
        {
	        this.srcEllipsoidZALNOLOR.Dispose();

	        this.dstEllipsoidZALNOLOR.Dispose();

            this.datumTransZALNOLOR.Dispose();

        } //End of ~DatumBRANOVIO()

        #endregion 

        #region Declarations

	    public String name;
	    public EllipsoidBRANOVIO srcEllipsoidZALNOLOR;
	    public EllipsoidBRANOVIO dstEllipsoidZALNOLOR;
	    public DatumTransBRANOVIO datumTransZALNOLOR;

        #endregion 

        #region IDisposable Members

        //void DatumBRANOVIO::Dispose(Boolean t)
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool t) //Virtual
        {
            // Children are disposed only on the explicit path. Each child nulls its own pointer
            // when it frees its block, so a repeated call reaches the wrappers again but frees
            // nothing. The null checks cover public fields that were set to null.
            if (t)
            {
                if (this.srcEllipsoidZALNOLOR != null)
                {
                    this.srcEllipsoidZALNOLOR.Dispose();
                }

                if (this.dstEllipsoidZALNOLOR != null)
                {
                    this.dstEllipsoidZALNOLOR.Dispose();
                }

                if (this.datumTransZALNOLOR != null)
                {
                    this.datumTransZALNOLOR.Dispose();
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
