/*
 * Wraps a 56-byte native ellipsoid record. It holds three ints at offsets 0, 4 and 8, a native
 * string slot starting at offset 12, and two doubles at offsets 40 and 48. The constructor
 * allocates and initialises the record, and the properties read and write those offsets directly.
 * The name property converts between managed and native text through Module1.GetString, GetCString
 * and CreateString. op_Assign copies another wrapper's record into this one through a native
 * assignment routine, and Dispose clears the string slot by hand before freeing the record.
 */
using System;
using System.Runtime.InteropServices;

namespace branoVio
{
    public class EllipsoidBRANOVIO : IDisposable
    {
        #region Declarations

        /// <summary>
        /// Owned pointer to the record. It is null after Dispose, or if allocation returned null.
        /// </summary>
        public unsafe EllipsoidZALNOLOR* m_pEllipsoidZALNOLOR;
        #endregion 

        #region Constructors

        /// <summary>
        /// Constructs a EllipsoidBRANOVIO object.
        /// </summary>
        //EllipsoidBRANOVIO::EllipsoidBRANOVIO()
        public unsafe EllipsoidBRANOVIO()
        {
            // 56 bytes: 12 for the three ints, 28 for the string slot at bytes 12 to 39, and 16
            // for the two doubles ending at byte 55.
            EllipsoidZALNOLOR* temp = (EllipsoidZALNOLOR*)branoVio.Module1.@new(56U);
            bool flag = false;
            EllipsoidZALNOLOR* temp2;
            try
            {
                if (temp != null)
                {
                    // Unlike in DatumTransBRANOVIO, the pointer returned by
                    // EllipsoidZALNOLORCreator is the one kept.
                    temp2 = branoVio.Module1.EllipsoidZALNOLORCreator(temp);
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
                // flag is still false only when the creator throws. The block is then freed and
                // the field stays null.
                if (!flag)
                {
                    branoVio.Module1.delete((void*)temp);
                }
            }
            m_pEllipsoidZALNOLOR = temp2;
        }

        #endregion 

        #region Finalizers, Destructors, and Disposers

        //void EllipsoidBRANOVIO::~EllipsoidBRANOVIO()
        unsafe void Dispose_nativeMemory()
        {
            EllipsoidZALNOLOR* pEllipsoidZALNOLOR;
            std.h* h;
            // The field is copied to a local first and set to null only after both the string slot
            // and the record are released.
            EllipsoidZALNOLOR* temp = this.m_pEllipsoidZALNOLOR;

            if (temp != null)
            {
                pEllipsoidZALNOLOR = temp;
                // h points at the string slot, so h + 16 and h + 20 are absolute offsets 28 and 32
                // in the record.
                h = (std.h*)((nint)pEllipsoidZALNOLOR + 12);

                // The int at slot offset 20 must be read before it is overwritten below. When it
                // is 16 or more, the pointer at the start of the slot is passed to delete.
                if (16U <= *(int*)((nint)(h) + 20))
                {
                    branoVio.Module1.delete(*(void**)h);
                }

                *(int*)((nint)(h) + 20) = 15;
                *(int*)((nint)(h) + 16) = 0;
                *(sbyte*)h = 0;
                
                // The record itself is freed only after its string slot has been reset.
                branoVio.Module1.delete((void*)pEllipsoidZALNOLOR);
                this.m_pEllipsoidZALNOLOR = null;
            }
        }

        #endregion 

        #region Properties

        public unsafe int index
        {
            get
            {
                return *(int*)this.m_pEllipsoidZALNOLOR;
            }
            set
            {
                *(int*)this.m_pEllipsoidZALNOLOR = value;
            }
        }

        public unsafe int epsgCode
        {
            get
            {
                return *(int*)((nint)(this.m_pEllipsoidZALNOLOR) + 4);
            }
            set
            {
                *(int*)((nint)(m_pEllipsoidZALNOLOR) + 4) = value;
            }
        }

        public unsafe int ownCode
        {
            get
            {
                return *(int*)((nint)(this.m_pEllipsoidZALNOLOR) + 8);
            }
            set
            {
                *(int*)((nint)(this.m_pEllipsoidZALNOLOR) + 8) = value;
            }
        }

        public unsafe double semiMajor
        {
            get
            {
                // semiMajor comes right after the string slot, which ends at byte 39.
                return *(double*)((nint)(m_pEllipsoidZALNOLOR) + 40);
            }
            set
            {
                *(double*)((nint)(m_pEllipsoidZALNOLOR) + 40) = value;
            }
        }

        public unsafe double invFlattening
        {
            get
            {
                return *(double*)((nint)(m_pEllipsoidZALNOLOR) + 48);
            }
            set
            {
                *(double*)((nint)(m_pEllipsoidZALNOLOR) + 48) = value;
            }
        }
        #endregion

        #region String Properties

    /// <summary>
        ///EllipsoidBRANOVIO::name::set(string name)
    /// </summary>
        public unsafe string name
		{
			//EllipsoidBRANOVIO::name::set(System::String ^name)
			get { return branoVio.Module1.GetString((std.h*)((nint)(m_pEllipsoidZALNOLOR) + 12)); }
			set
			{
				// A null value is ignored and leaves the current name unchanged.
				if (! (value == null))
				{
					sbyte* cstring = branoVio.Module1.GetCString(value);
					
					std.h* strPtr;

					strPtr = (std.h*)((nint)(m_pEllipsoidZALNOLOR) + 12);

					sbyte *temp;

					temp = cstring;
					// Counts bytes up to the zero terminator. For "abc", temp stops 3 bytes past
					// cstring, giving a length of 3. For an empty string the loop is skipped and
					// the length is 0.
					if (*cstring != 0)
					{

						do
						{
					
							temp++;
	
						}

						while (*temp != 0);
						
					}

					int length = (int)(temp - cstring);
		
					// CreateString receives the text pointer and the byte count found above, and
					// writes into the slot at offset 12.
					branoVio.Module1.CreateString(strPtr, cstring, (uint)length);
				}
			}
        }

        #endregion 

        #region Operators

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe EllipsoidBRANOVIO op_Assign(EllipsoidBRANOVIO ellipsoidubjclr)
        {
            // A null source leaves this record untouched and still returns this, so chained
            // assignment keeps working.
            if (ellipsoidubjclr == null)
            {
                return this;
            }

            // Native code copies the source record's contents into this wrapper's block. Each
            // wrapper still owns its own block.
            branoVio.Module1.EllipsoidZALNOLORAssignmentOp(this.m_pEllipsoidZALNOLOR, ellipsoidubjclr.m_pEllipsoidZALNOLOR);

            return this;
        }
        #endregion

        #region IDisposable Members

        //void EllipsoidBRANOVIO::Dispose(Boolean t)
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool t) //Virtual
        {
            if (t)
            {
                Dispose_nativeMemory();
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
