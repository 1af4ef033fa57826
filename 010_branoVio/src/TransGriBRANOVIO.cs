/*
 * Wraps a 92-byte native transformation-grid record, accessed at fixed byte offsets. It holds five
 * ints from 0 to 16, string slots for fileName and fileFullName at 20 and 48, and an int flag
 * array from 76 exposed through an indexer named flag. The constructor allocates and initialises
 * the record, and the string setters convert through Module1.GetCString and CreateString.
 * op_Assign copies a whole record through native code. Disposal runs TransGridZALNOLORDeinit, the
 * destructor and delete, then sets the pointer to null so later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace branoVio
{
    public class TransGriBRANOVIO : IDisposable
    {
        #region Declarations

        /// <summary>
        /// Owned pointer to the record. It is null after Dispose, or if allocation returned null.
        /// </summary>
        public unsafe TransGridZALNOLOR* m_pTransGridZALNOLOR;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a TransGriBRANOVIO object.
        /// </summary>
        //TransGriBRANOVIO::TransGriBRANOVIO()
        public unsafe TransGriBRANOVIO()
        {
            // 92 bytes: 20 for five ints, 28 for each of two string slots (bytes 20 to 47 and 48
            // to 75), and 16 for four flag ints at bytes 76 to 91.
            TransGridZALNOLOR* temp = (TransGridZALNOLOR*)branoVio.Module1.@new(92U);
            bool flag = false;
            TransGridZALNOLOR* temp2;
            try
            {
	            if (temp != null)
	            {
		            temp2 = branoVio.Module1.TransGridZALNOLORCreator(temp);
		            flag=true;
	            }
	            else
	            {
		            temp2 = null;
		            flag = true;
	            }
            }
            finally
            {
	            // flag is still false only if TransGridZALNOLORCreator threw, so the unfinished
	            // block is freed.
	            if (! flag)
	            {
		            branoVio.Module1.delete((void*)temp);
	            }
            }
            m_pTransGridZALNOLOR = temp2;
        }
        #endregion  

        #region Finalizers, Destructors, and Disposers

        //void TransGriBRANOVIO::~TransGriBRANOVIO()
        unsafe void Dispose_nativeMemory()
        {
	        // Deinit, the destructor and delete run in that order. Nulling the field afterwards
	        // makes a second Dispose skip all three.
	        if (this.m_pTransGridZALNOLOR != null)
	        {
                branoVio.Module1.TransGridZALNOLORDeinit(this.m_pTransGridZALNOLOR);
                TransGridZALNOLOR* temp = this.m_pTransGridZALNOLOR;

                if (temp != null)
                {
                    branoVio.Module1.TransGridZALNOLORDestructor(temp);
                    branoVio.Module1.delete((void*)temp);
                }

		        this.m_pTransGridZALNOLOR = null;
            }
        } //End ~TransGriBRANOVIO()

        #endregion 
 
        #region Properties

        public unsafe int model
		{
	        //int TransGriBRANOVIO::model::get()
	        get
	        {	return *(int *)m_pTransGridZALNOLOR;  }

            //void TransGriBRANOVIO::model::set(int val_ZALNOLOR)
	        set
	        {	*(int *)m_pTransGridZALNOLOR = value;  }
		}

        public unsafe int type
		{
			//int TransGriBRANOVIO::type::get()
			get
			{	return *(int *)((nint)(m_pTransGridZALNOLOR) + 4);  }

            //void TransGriBRANOVIO::type::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pTransGridZALNOLOR) + 4) = value;  }
		}

        public unsafe int interpMethod
		{
			//int TransGriBRANOVIO::interpMethod::get()
			get
			{	return *(int *)((nint)(m_pTransGridZALNOLOR) + 8);  }

            //void TransGriBRANOVIO::interpMethod::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pTransGridZALNOLOR) + 8) = value;  }
		}

        public unsafe int windows
		{
			//int TransGriBRANOVIO::windows::get()
			get
			{	return *(int *)((nint)(m_pTransGridZALNOLOR) + 12);  }

            //void TransGriBRANOVIO::windows::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pTransGridZALNOLOR) + 12) = value;  }
		}

        public unsafe int plusFlag
		{
			//int TransGriBRANOVIO::plusFlag::get()
			get
			{	return *(int *)((nint)(m_pTransGridZALNOLOR) + 16);  }

            //void TransGriBRANOVIO::plusFlag::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pTransGridZALNOLOR) + 16) = value;  }
        }
        #endregion 

        #region Indexers

        /// <summary>
        /// IndexerName gives the indexer the name flag, so languages without indexers see get_flag
        /// and set_flag. Each element lives at 76 + 4 × index, with no range check. Index 0 covers
        /// bytes 76 to 79, and index 3, at bytes 88 to 91, is the last inside the 92-byte record.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("flag")]
        public unsafe int this[int index_ZALNOLOR]
        {
	        //int TransGriBRANOVIO::get_flag(int index_ZALNOLOR)
	        get
	        {	return *(int *)((index_ZALNOLOR*4)+(nint)(m_pTransGridZALNOLOR) + 76);  }

            //void TransGriBRANOVIO::set_flag(int index_ZALNOLOR, int val_ZALNOLOR)
	        set
	        {	*(int *)((index_ZALNOLOR*4)+(nint)(m_pTransGridZALNOLOR) + 76) = value;  }
        }
        #endregion 

        #region String Properties


    /// <summary>
        ///TransGriBRANOVIO::fileName::set(string fileName)
    /// </summary>
        public unsafe string fileName
		{
			//TransGriBRANOVIO::fileName::set(System::String ^fileName)
			get { return branoVio.Module1.GetString((std.h*)((nint)(m_pTransGridZALNOLOR) + 20)); }
			set
			{
				// A null value leaves fileName unchanged.
				if (! (value == null))
				{
					sbyte* cstring = branoVio.Module1.GetCString(value);
					
					std.h* strPtr;

					strPtr = (std.h*)((nint)(m_pTransGridZALNOLOR) + 20);

					sbyte *temp;

					temp = cstring;
					// Counts bytes up to the terminator. Converted text "ab" gives a length of 2,
					// and an empty string gives 0 because the loop is skipped.
					if (*cstring != 0)
					{

						do
						{
					
							temp++;
	
						}

						while (*temp != 0);
						
					}

					int length = (int)(temp - cstring);
		
					branoVio.Module1.CreateString(strPtr, cstring, (uint)length);
				}
			}
        }

    /// <summary>
    ///TransGriBRANOVIO::fileFullName::set(string fileName)
    /// </summary>
        public unsafe string fileFullName
		{
			//TransGriBRANOVIO::fileFullName::set(System::String ^fileName)
			get { return branoVio.Module1.GetString((std.h*)((nint)(m_pTransGridZALNOLOR) + 48)); }
			set
			{
				// Same as fileName, but writes the slot at offset 48. Null is ignored.
				if (! (value == null))
				{
					sbyte* cstring = branoVio.Module1.GetCString(value);
					
					std.h* strPtr;

					strPtr = (std.h*)((nint)(m_pTransGridZALNOLOR) + 48);

					sbyte *temp;

					temp = cstring;
					if (*cstring != 0)
					{

						do
						{
					
							temp++;
	
						}

						while (*temp != 0);
						
					}

					int length = (int)(temp - cstring);
		
					branoVio.Module1.CreateString(strPtr, cstring, (uint)length);
				}
			}
        }

        #endregion
 
        #region Operators

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe TransGriBRANOVIO op_Assign(TransGriBRANOVIO transGridBRANOVIO)
        {
	        // A null source is ignored and this is returned unchanged.
	        if (transGridBRANOVIO == null)
	        {
		        return this;
	        }

	        // Only the record contents are copied. Each wrapper keeps, and later frees, its own
	        // block.
	        branoVio.Module1.TransGridZALNOLORAssignmentOp(this.m_pTransGridZALNOLOR,transGridBRANOVIO.m_pTransGridZALNOLOR);

	        return this;
        }
        #endregion 
 
        #region IDisposable Members

        //void TransGriBRANOVIO::Dispose(Boolean t)
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool t) //Virtual
        {
            // The record is freed only on the explicit Dispose path.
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
