/*
 * Wraps a 232-byte native planar-grid record, read and written in place at fixed byte offsets.
 * model and a one-byte xyInOneFile come first, then four int flags from offset 8 and the ints
 * type, interpMethod, windows and plusFlag from 24 to 36. Next come four string slots from 40 to
 * 151, rows and cols at 152 and 156, and eight doubles from 160 to 216. The constructor allocates
 * and initialises the record, the string properties convert text through Module1.GetString,
 * GetCString and CreateString, and op_Assign copies a whole record through native code. Disposal
 * runs PlaneGridZALNOLORDeinit, the destructor and delete in that order, then nulls the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace branoVio
{
    public class PlaneGridBRANOVIO : IDisposable
    {
        #region Declarations

        /// <summary>
        /// Owned pointer to the record. It is null after Dispose, or if allocation returned null.
        /// </summary>
        public unsafe PlaneGridZALNOLOR* m_planeGridZALNOLOR;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a PlaneGridBRANOVIO object.
        /// </summary>
        //PlaneGridBRANOVIO::PlaneGridBRANOVIO()
        public unsafe PlaneGridBRANOVIO()
        {
            // 232 bytes. The members here reach up to offsetY at bytes 216 to 223, and no member
            // of this class reads the last 8 bytes.
            PlaneGridZALNOLOR* temp = (PlaneGridZALNOLOR*)branoVio.Module1.@new(232U);
            bool flag = false;
            PlaneGridZALNOLOR* temp2;
            try
            {
	            // A null allocation leaves the field null without calling the creator.
	            if (temp != null)
	            {
		            temp2 = branoVio.Module1.PlaneGridZALNOLORCreator(temp);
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
                // Only a throwing PlaneGridZALNOLORCreator leaves flag false, and in that case the
                // raw block is freed.
                if (!flag)
                {
                    branoVio.Module1.delete((void*)temp);
                }
            }
            m_planeGridZALNOLOR = temp2;
        }

        #endregion 

        #region Finalizers, Destructors, and Disposers

        //void PlaneGridBRANOVIO::~PlaneGridBRANOVIO()
        unsafe void Dispose_nativeMemory()
        { 
	        // The guard here and the reset to null at the end make a repeated Dispose do nothing.
	        if (this.m_planeGridZALNOLOR != null)
	        {
                branoVio.Module1.PlaneGridZALNOLORDeinit(this.m_planeGridZALNOLOR);
                PlaneGridZALNOLOR* temp = this.m_planeGridZALNOLOR;

                if (temp != null)
                {
                    branoVio.Module1.PlaneGridZALNOLORDestructor(temp);
                    branoVio.Module1.delete((void*)temp);
                }
                
		        this.m_planeGridZALNOLOR  = null;
            }

        } //End of ~PlaneGridBRANOVIO()

        #endregion 
        
        #region Operators
        
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe PlaneGridBRANOVIO op_Assign(PlaneGridBRANOVIO planeGridBRANOVIO)
        { 
	        // A null source leaves this grid untouched. this is returned either way, so assignment
	        // can be chained.
	        if (planeGridBRANOVIO == null)
	        {
	            return this;
	        }

            // Only the contents are copied into this wrapper's block. The source keeps its own
            // record.
            branoVio.Module1.PlaneGridZALNOLORAssignmentOp(this.m_planeGridZALNOLOR, planeGridBRANOVIO.m_planeGridZALNOLOR);

	        return this;
        }
        #endregion 

        #region Properties

         public unsafe int model
         {
            get 
            { 
            return *(int *)m_planeGridZALNOLOR; 
            }
            set 
            { 
            *(int *)m_planeGridZALNOLOR = value;
            } 
         }


        /// <summary>
        /// A single byte at offset 4, read as a C# bool. No property here uses bytes 5 to 7, which
        /// lie before the flags at 8.
        /// </summary>
        public unsafe bool xyInOneFile
        {  
            // MarshalAs U1 marks the value as a one-byte boolean, matching the single byte the
            // accessors read and write.
            [return: MarshalAs(UnmanagedType.U1)]
             get
            { 
                return *(bool *)((nint)(m_planeGridZALNOLOR) + 4); 
            }
            [param: MarshalAs(UnmanagedType.U1)] 
            set
            { 
                *(bool *)((nint)(m_planeGridZALNOLOR) + 4) = value;
            } 
        }

         /// <summary>
         /// type at 24 follows the four flag ints that fill bytes 8 to 23.
         /// </summary>
         public unsafe int type
        {
            get 
            { 
                return *(int *)((nint)(m_planeGridZALNOLOR) + 24); 
            }
            set 
            { 
                *(int *)((nint)(m_planeGridZALNOLOR) + 24) = value; 
            } 
        }

         public unsafe int interpMethod
         {
            get 
            { 
                return *(int *)((nint)(m_planeGridZALNOLOR) + 28); 
            }
            set 
            { 
                *(int *)((nint)(m_planeGridZALNOLOR) + 28) = value; 
            } 
         }

         /// <summary>
         /// rows and cols come after the last string slot, fileFullName2, which ends at byte 151.
         /// </summary>
         public unsafe int rows
         {
            get 
            { 
                return *(int *)((nint)(m_planeGridZALNOLOR) + 152); 
            }
            set 
            { 
                *(int *)((nint)(m_planeGridZALNOLOR) + 152) = value; 
            } 
         }


         public unsafe int cols
         {
            get 
            { 
                return *(int *)((nint)(m_planeGridZALNOLOR) + 156); 
            }
            set 
            { 
                *(int *)((nint)(m_planeGridZALNOLOR) + 156) = value; 
            } 
         }

		/// <summary>
		/// windows and plusFlag sit at 32 and 36, just before the first string slot at 40.
		/// </summary>
		public unsafe int windows
        {
            get 
            { 
                return *(int *)((nint)(m_planeGridZALNOLOR) + 32); 
            }
            set 
            { 
                *(int *)((nint)(m_planeGridZALNOLOR) + 32) = value; 
            } 
        }

		public unsafe int plusFlag
         {
            get 
            { 
                return *(int *)((nint)(m_planeGridZALNOLOR) + 36); 
            }
            set 
            { 
                *(int *)((nint)(m_planeGridZALNOLOR) + 36) = value; 
            } 
         }

         /// <summary>
         /// The doubles begin here at 160 and run 8 bytes apart: minX, minY, maxX, maxY, then resX,
         /// resY, offsetX and offsetY.
         /// </summary>
         public unsafe double minX
         {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 160); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 160) = value; 
            } 
         }

		public unsafe double minY
        {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 168); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 168) = value; 
            } 
        }

		public unsafe double maxX
         {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 176); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 176) = value; 
            } 
         }

		public unsafe double maxY
         {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 184); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 184) = value; 
            } 
         }

		public unsafe double resX
         {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 192); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 192) = value; 
            } 
         }

		public unsafe double resY
         {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 200); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 200) = value; 
            } 
         }

		public unsafe double offsetX
        {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 208); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 208) = value; 
            } 
        }

		public unsafe double offsetY
        {
            get 
            { 
                return *(double *)((nint)(m_planeGridZALNOLOR) + 216); 
            }
            set 
            { 
                *(double *)((nint)(m_planeGridZALNOLOR) + 216) = value; 
            } 
        }


        #endregion 

        #region Methods

        /// <summary>
        /// Reads the int at 8 + 4 × index_ZALNOLOR, with no range check. Index 2 reads bytes 16 to
        /// 19, and index 3, at bytes 20 to 23, is the last before type at 24.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe int get_flag(int index_ZALNOLOR)
        {
            return *(int *)((index_ZALNOLOR * 4) + (nint)(m_planeGridZALNOLOR) + 8);
        }

		/// <summary>
		/// Writes the same slot that get_flag reads. Indices 0 to 3 stay within the flag area,
		/// while index 4 would address type at offset 24.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        public unsafe void set_flag(int index_ZALNOLOR, int val_ZALNOLOR) 
        {
            *(int *)((index_ZALNOLOR * 4) + (nint)(m_planeGridZALNOLOR) + 8) = val_ZALNOLOR;
        }

		#endregion 
 
        #region String Properties

    /// <summary>
    ///PlaneGridBRANOVIO::fileName1::set(string fileName)
    /// </summary>
        public unsafe string fileName1
        {
            //PlaneGridBRANOVIO::fileName1::set(System::String ^fileName)
            get { return branoVio.Module1.GetString((std.h*)((nint)(m_planeGridZALNOLOR) + 40)); }
            set
            {
                // A null value leaves fileName1 unchanged.
                if (! (value == null))
                {
                    sbyte* cstring = branoVio.Module1.GetCString(value);
                    
                    std.h* strPtr;

                    strPtr = (std.h*)((nint)(m_planeGridZALNOLOR) + 40);

                    sbyte* temp;

                    temp = cstring;
                    // Counts bytes up to the terminator. Three bytes then zero give a length of 3,
                    // and an empty string skips the loop and gives 0.
                    if (*cstring != 0)
                    {

                        do
                        {

                            temp++;

                        }

                        while (*temp != 0);

                    }

                    int length = (int)(temp - cstring);

                    // This slot starts at offset 40 and spans bytes 40 to 67, up to where
                    // fileName2 begins at 68.
                    branoVio.Module1.CreateString(strPtr, cstring, (uint)length);
                }
            }
        }

    /// <summary>
    ///PlaneGridBRANOVIO::fileName2::set(string fileName)
    /// </summary>
        public unsafe string fileName2
		{
			//PlaneGridBRANOVIO::fileName2::set(System::String ^fileName)
            get { return branoVio.Module1.GetString((std.h*)((nint)(m_planeGridZALNOLOR) + 68)); }
            set
            {
                // Same conversion as fileName1, but writes the slot at 68. Null is ignored.
                if (! (value == null))
                {
                    sbyte* cstring = branoVio.Module1.GetCString(value);
                    
                    std.h* strPtr;

                    strPtr = (std.h*)((nint)(m_planeGridZALNOLOR) + 68);

                    sbyte* temp;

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

    /// <summary>
    ///PlaneGridBRANOVIO::fileFullName1::set(string fileName)
    /// </summary>
        public unsafe string fileFullName1
        {
            //PlaneGridBRANOVIO::fileFullName1::set(System::String ^fileName)
            get { return branoVio.Module1.GetString((std.h*)((nint)(m_planeGridZALNOLOR) + 96)); }
            set
            {
                // Writes the slot at 96. Null is ignored.
                if (! (value == null))
                {
                    sbyte* cstring = branoVio.Module1.GetCString(value);
                    
                    std.h* strPtr;

                    strPtr = (std.h*)((nint)(m_planeGridZALNOLOR) + 96);

                    sbyte* temp;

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

    /// <summary>
    ///PlaneGridBRANOVIO::fileFullName2::set(string fileName)
    /// </summary>
        public unsafe string fileFullName2
        {
            //PlaneGridBRANOVIO::fileFullName2::set(System::String ^fileName)
            get { return branoVio.Module1.GetString((std.h*)((nint)(m_planeGridZALNOLOR) + 124)); }
            set
            {
                // Writes the last string slot, at 124, which ends at byte 151 just before rows.
                // Null is ignored.
                if (! (value == null))
                {
                    sbyte* cstring = branoVio.Module1.GetCString(value);
                    
                    std.h* strPtr;

                    strPtr = (std.h*)((nint)(m_planeGridZALNOLOR) + 124);

                    sbyte* temp;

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

        #region IDisposable Members

        //void PlaneGridBRANOVIO::Dispose(Boolean t)
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool t) //Virtual
        {

            // The record is released only through the explicit Dispose path.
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
