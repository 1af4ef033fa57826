/*
 * Wraps one 152-byte native block holding datum transformation parameters, which are read and
 * written in place through pointer arithmetic. The constructor allocates the block with
 * Module1.@new and initialises it with DatumTransZALNOLORCreator. Every property then reads or
 * writes a fixed byte offset in that block: two ints at offsets 0 and 4, then eighteen doubles
 * from offset 8 to 144. Dispose frees the block with Module1.delete and sets the pointer to null,
 * so properties must not be used after Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace branoVio
{
    public class DatumTransBRANOVIO : IDisposable
    {
        #region Declarations

        /// <summary>
        /// Owned pointer to the native block. It is null when allocation returned null or after
        /// Dispose_nativeMemory has run.
        /// </summary>
        public unsafe DatumTransZALNOLOR* m_pDatumTransZALNOLOR;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a DatumTransBRANOVIO object.
        /// </summary>
        //DatumTransBRANOVIO::DatumTransBRANOVIO()
        public unsafe DatumTransBRANOVIO()
        {
            // The 152 bytes match the layout the properties use: 8 bytes of ints plus eighteen
            // doubles of 8 bytes each, ending with t0 at offsets 144 to 151.
            DatumTransZALNOLOR* temp = (DatumTransZALNOLOR*)branoVio.Module1.@new(152U);
            // flag becomes true only once a branch completes. If DatumTransZALNOLORCreator throws,
            // flag stays false and the finally block frees the raw block.
            bool flag = false;
            DatumTransZALNOLOR* temp2;
            try
            {
                if (temp != null)
                {
                    DatumTransZALNOLOR* obj = temp;
                    // The creator's return value is not used. The pointer saved in obj before the
                    // call is the one that gets stored.
                    branoVio.Module1.DatumTransZALNOLORCreator(temp);
                    temp2 = obj;
                    flag = true;
                }
                else
                {
                    temp2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    branoVio.Module1.delete((void*)temp);
                }
            }
            // The field is assigned only after the try block, so an exception from the creator
            // leaves it null.
            m_pDatumTransZALNOLOR = temp2;
        }

        #endregion 

        #region Finalizers, Destructors, and Disposers

        //void DatumTransBRANOVIO::~DatumTransBRANOVIO()
        unsafe void Dispose_nativeMemory()
        { 
            // The null check and the reset to null make a repeated Dispose a no-op instead of a
            // second delete.
            if (this.m_pDatumTransZALNOLOR != null)
	        {
		        branoVio.Module1.delete((void *)this.m_pDatumTransZALNOLOR);
		        this.m_pDatumTransZALNOLOR  = null;
            }

        } //End of: ~DatumTransBRANOVIO()

        #endregion 

        #region Properties

        /// <summary>
        /// The first int of the block, at offset 0.
        /// </summary>
        public unsafe int method
        {
            get
            { return *(int*)m_pDatumTransZALNOLOR; }

            set
            { *(int*)m_pDatumTransZALNOLOR = value; }
        }

        /// <summary>
        /// The int at bytes 4 to 7, the last int before the doubles start at offset 8.
        /// </summary>
        public unsafe int rotationDirection
        {
            get
            { return *(int*)((nint)(m_pDatumTransZALNOLOR) + 4); }

            set
            { *(int *)((nint)(m_pDatumTransZALNOLOR) + 4) = value; }
        }

        /// <summary>
        /// The first double, at offset 8. Each following double property sits 8 bytes further on.
        /// </summary>
        public unsafe double dx
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 8); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 8) = value; }
        }

        public unsafe double dy
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 16);  }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 16) = value; }
        }

        public unsafe double dz
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 24); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 24) = value; }
        }

        public unsafe double rx
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 32); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 32) = value; }
        }

        public unsafe double ry
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 40); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 40) = value; }
        }

        public unsafe double rz
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 48); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 48) = value; }
        }

        public unsafe double xp
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 56);  }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 56) = value; }
        }

        public unsafe double yp
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 64);  }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 64) = value; }
        }

        public unsafe double zp
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 72);  }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 72) = value; }
        }

        public unsafe double scale
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 80); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 80) = value; }
        }

        public unsafe double dxdot
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 88); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 88) = value; }
        }

        public unsafe double dydot
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 96); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 96) = value; }
        }

        public unsafe double dzdot
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 104); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 104) = value; }
        }

        public unsafe double rxdot
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 112); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 112) = value; }
        }

        public unsafe double rydot
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 120); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 120) = value; }
        }

        public unsafe double rzdot
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 128); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 128) = value; }
        }

        public unsafe double scaledot
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 136); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 136) = value; }
        }

        /// <summary>
        /// The last field, at bytes 144 to 151, which are the final 8 of the 152 allocated.
        /// </summary>
        public unsafe double t0
        {
            get
            { return *(double*)((nint)(m_pDatumTransZALNOLOR) + 144); }

            set
            { *(double*)((nint)(m_pDatumTransZALNOLOR) + 144) = value; }
        }

        #endregion

        #region IDisposable Members

        //void DatumTransBRANOVIO::Dispose(Boolean t)
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)]bool t) //Virtual
        {
            // Native memory is released only on the true path, which is the one Dispose() takes.
            if (t)
            {
                this.Dispose_nativeMemory();
            }
        }

        public void Dispose()
        {
            // Tells the runtime not to run a finalizer for this object once its native block has
            // been freed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    
    }
}
