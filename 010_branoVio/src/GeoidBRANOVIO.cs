/*
 * Wraps a 152-byte native geoid record whose fields are read and written in place at fixed byte
 * offsets. It holds an int model at 0, string slots for fileName and fileFullName at 4 and 32,
 * seven ints from 60 to 84, seven doubles from 88 to 136, and single-byte flags from 144. The
 * constructor allocates and initialises the record, the string properties convert through
 * Module1.GetString, GetCString and CreateString, and op_Assign copies a whole record through
 * native code. Disposal runs GeoidZALNOLORDeinit, then GeoidZALNOLORDestructor, then frees the
 * memory and nulls the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace branoVio
{
    public class GeoidBRANOVIO : IDisposable
    {
        #region Declarations

        /// <summary>
        /// Owned pointer to the record. It is set to null by Dispose and stays null if allocation
        /// returned null.
        /// </summary>
        public unsafe GeoidZALNOLOR* m_pGeoidZALNOLOR;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a GeoidBRANOVIO object.
        /// </summary>
        //GeoidBRANOVIO::GeoidBRANOVIO()
        public unsafe GeoidBRANOVIO()
        {
            // The 152 bytes end with eight one-byte flags at offsets 144 to 151, after offsetHgt
            // at 136 to 143.
            GeoidZALNOLOR* temp = (GeoidZALNOLOR*)branoVio.Module1.@new(152U);
            bool flag = false;
            GeoidZALNOLOR* temp2;
            try
            {
                if (temp != null)
                {
                    temp2 = branoVio.Module1.GeoidZALNOLORCreator(temp);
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
                // flag is still false only if GeoidZALNOLORCreator threw. The raw block is then
                // freed before the exception leaves the constructor.
                if (!flag)
                {
                    branoVio.Module1.delete((void*)temp);
                }
            }
            m_pGeoidZALNOLOR = temp2;
        }
        #endregion 

        #region Finalizers, Destructors, and Disposers

        //void GeoidBRANOVIO::~GeoidBRANOVIO()
        unsafe void Dispose_nativeMemory()
        {
	        // Deinit runs first, then the destructor, then delete. The field is nulled last, so a
	        // second Dispose skips the whole block.
	        if (this.m_pGeoidZALNOLOR != null)
	        {
                branoVio.Module1.GeoidZALNOLORDeinit(this.m_pGeoidZALNOLOR);
                GeoidZALNOLOR* temp = this.m_pGeoidZALNOLOR;

                if (temp != null)
                {
                    branoVio.Module1.GeoidZALNOLORDestructor(temp);
                    branoVio.Module1.delete((void*)temp);
                }

                this.m_pGeoidZALNOLOR = null;
            }

        } //End ~GeoidBRANOVIO()

        #endregion

        #region Properties

        public unsafe int model
		{
			//int GeoidBRANOVIO::model::get()
			get
			{	return *(int *)m_pGeoidZALNOLOR;  }

            //void GeoidBRANOVIO::model::set(int val_ZALNOLOR)
			set
			{	*(int *)m_pGeoidZALNOLOR = value;  }
		}

        /// <summary>
        /// rows and cols, at 60 and 64, come right after the fileFullName slot, which spans bytes
        /// 32 to 59.
        /// </summary>
        public unsafe int rows
		{
			//int GeoidBRANOVIO::rows::get()
			get
			{	return *(int *)((nint)(m_pGeoidZALNOLOR) + 60);  }

            //void GeoidBRANOVIO::rows::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pGeoidZALNOLOR) + 60) = value;  }
		}

        public unsafe int cols
		{
			//int GeoidBRANOVIO::cols::get()
			get
			{	return *(int *)((nint)(m_pGeoidZALNOLOR) + 64);  }

            //void GeoidBRANOVIO::cols::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pGeoidZALNOLOR) + 64) = value;  }
		}


        public unsafe int type
		{
			//int GeoidBRANOVIO::type::get()
			get
			{	return *(int *)((nint)(m_pGeoidZALNOLOR) + 68); }

            //void GeoidBRANOVIO::type::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pGeoidZALNOLOR) + 68) = value; }
		}

        public unsafe int heightIndicator
		{
            //int GeoidBRANOVIO::heightIndicator::get()
			get
			{	return *(int *)((nint)(m_pGeoidZALNOLOR) + 72);}

            //void GeoidBRANOVIO::heightIndicator::set(int val_ZALNOLOR)
            set
            { *(int*)((nint)(m_pGeoidZALNOLOR) + 72) = value; }
		}

		public unsafe int interpMethod
		{
			//int GeoidBRANOVIO::interpMethod::get()
            get
            { return *(int*)((nint)(m_pGeoidZALNOLOR) + 76); }

            //void GeoidBRANOVIO::interpMethod::set(int val_ZALNOLOR)
            set
			{ *(int*)((nint)(m_pGeoidZALNOLOR) + 76) = value; }
		}

        /// <summary>
        /// plusFlag sits at 84, after windows at 80, even though it is declared before windows.
        /// </summary>
        public unsafe int plusFlag
		{
			//int GeoidBRANOVIO::plusFlag::get()
            get
            { return *(int*)((nint)(m_pGeoidZALNOLOR) + 84);}

            //void GeoidBRANOVIO::plusFlag::set(int val_ZALNOLOR)
			set
			{ *(int*)((nint)(m_pGeoidZALNOLOR) + 84) = value;  }
		}

        public unsafe int windows
		{
			//int GeoidBRANOVIO::windows::get()
			get
			{	return *(int *)((nint)(m_pGeoidZALNOLOR) + 80);  }

            //void GeoidBRANOVIO::windows::set(int val_ZALNOLOR)
			set
			{	*(int *)((nint)(m_pGeoidZALNOLOR) + 80) = value;}
		}

        /// <summary>
        /// The doubles start at 88, the next multiple of 8 after plusFlag ends at byte 87.
        /// </summary>
        public unsafe double minLat
		{
			//double GeoidBRANOVIO::minLat::get()
			get
			{	return *(double *)((nint)(m_pGeoidZALNOLOR) + 88);}

            //void GeoidBRANOVIO::minLat::set(double val_ZALNOLOR)
			set
			{	*(double *)((nint)(m_pGeoidZALNOLOR) + 88) = value;}
		}

        public unsafe double maxLat
		{
			//double GeoidBRANOVIO::maxLat::get()
			get
			{	return *(double *)((nint)(m_pGeoidZALNOLOR) + 96);  }

            //void GeoidBRANOVIO::maxLat::set(double val_ZALNOLOR)
			set
			{	*(double *)((nint)(m_pGeoidZALNOLOR) + 96) = value;  }
		}

        public unsafe double minLon
		{
			//double GeoidBRANOVIO::minLon::get()
			get
			{	return *(double *)((nint)(m_pGeoidZALNOLOR) + 104);}

            //void GeoidBRANOVIO::minLon::set(double val_ZALNOLOR)
			set
			{	*(double *)((nint)(m_pGeoidZALNOLOR) + 104) = value;	}
		}

        public unsafe double maxLon
		{
			//double GeoidBRANOVIO::maxLon::get()
			get
			{	return *(double *)((nint)(m_pGeoidZALNOLOR) + 112);  }

            //void GeoidBRANOVIO::maxLon::set(double val_ZALNOLOR)
			set
			{	*(double *)((nint)(m_pGeoidZALNOLOR) + 112) = value;  }
		}

        public unsafe double resLat
		{
			//double GeoidBRANOVIO::resLat::get()
			get
			{	return *(double *)((nint)(m_pGeoidZALNOLOR) + 120);  }

            //void GeoidBRANOVIO::resLat::set(double val_ZALNOLOR)
			set
			{	*(double *)((nint)(m_pGeoidZALNOLOR) + 120) = value;  }
		}

        public unsafe double resLon
		{
			//double GeoidBRANOVIO::resLon::get()
			get
			{	return *(double *)((nint)(m_pGeoidZALNOLOR) + 128);  }

            //void GeoidBRANOVIO::resLon::set(double val_ZALNOLOR)
			set
			{	*(double *)((nint)(m_pGeoidZALNOLOR) + 128) = value;  }
		}

        public unsafe double offsetHgt
		{
			//double GeoidBRANOVIO::offsetHgt::get()
			get
			{	return *(double *)((nint)(m_pGeoidZALNOLOR) + 136);  }

            //void GeoidBRANOVIO::offsetHgt::set(double val_ZALNOLOR)
			set
			{	*(double *)((nint)(m_pGeoidZALNOLOR) + 136) = value;  }
		}

		#endregion

        #region Methods
        
        /// <summary>
        /// Returns the byte at offset 144 + index_ZALNOLOR, with no range check. Index 0 reads byte
        /// 144, and index 7 reads byte 151, the last inside the 152-byte record.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe sbyte get_flag(int index_ZALNOLOR)
        {
            return *(sbyte *)((index_ZALNOLOR)+(nint)(m_pGeoidZALNOLOR) + 144);
        }


        /// <summary>
        /// Writes one byte at 144 + index_ZALNOLOR. Only indices 0 to 7 stay within the record's
        /// flag bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe void set_flag(int index_ZALNOLOR, sbyte val_ZALNOLOR)
        {
            *(sbyte *)((index_ZALNOLOR)+(nint)(m_pGeoidZALNOLOR) + 144) = val_ZALNOLOR;
        }

        #endregion 

        #region String Properties


    /// <summary>
    ///GeoidBRANOVIO::fileName::set(string fileName)
    /// </summary>
        public unsafe string fileName
        {
            //GeoidBRANOVIO::fileName::set(System::String ^fileName)
            get { return branoVio.Module1.GetString((std.h*)((nint)(m_pGeoidZALNOLOR) + 4)); }
            set
            {
                // A null value leaves fileName unchanged.
                if (! (value == null))
                {
                    sbyte* cstring = branoVio.Module1.GetCString(value);

                    std.h* strPtr;

                    strPtr = (std.h*)((nint)(m_pGeoidZALNOLOR) + 4);

                    sbyte* temp;

                    temp = cstring;
                    // length is the byte count before the terminator. Converted bytes "ab"
                    // followed by zero advance temp twice, giving 2. An empty conversion skips the
                    // loop and gives 0.
                    if (*cstring != 0)
                    {

                        do
                        {

                            temp++;

                        }

                        while (*temp != 0);

                    }

                    int length = (int)(temp - cstring);

                    // Replaces the contents of the string slot at offset 4.
                    branoVio.Module1.CreateString(strPtr, cstring, (uint)length);
                }
            }
        }

    /// <summary>
    ///GeoidBRANOVIO::fileFullName::set(string fileName)
    /// </summary>
        public unsafe string fileFullName
        {
            //GeoidBRANOVIO::fileFullName::set(System::String ^fileName)
            get { return branoVio.Module1.GetString((std.h*)((nint)(m_pGeoidZALNOLOR) + 32)); }
            set
            {
                // Works like the fileName setter but writes the slot at offset 32. Null is
                // ignored.
                if (! (value == null))
                {
                    sbyte* cstring = branoVio.Module1.GetCString(value);
                    
                    std.h* strPtr;

                    strPtr = (std.h*)((nint)(m_pGeoidZALNOLOR) + 32);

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
 
        #region Operators

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe GeoidBRANOVIO op_Assign(GeoidBRANOVIO geoidBRANOVIO)
        {
	        // A null source is ignored and this is returned unchanged.
	        if (geoidBRANOVIO == null)
	        {
		        return this;
            }

            // Native code copies the source record into this one. Each wrapper still owns, and
            // later frees, its own block.
            branoVio.Module1.GeoidZALNOLORAssignmentOp(this.m_pGeoidZALNOLOR, geoidBRANOVIO.m_pGeoidZALNOLOR);

	        return this;
        }
        #endregion  

        #region IDisposable Members

        //void GeoidBRANOVIO::Dispose(Boolean t)
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool t) //Virtual
        {

            // The native record is released only on this explicit path.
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
