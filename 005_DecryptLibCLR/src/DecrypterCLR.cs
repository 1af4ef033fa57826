/*
 * Wraps calls on Module1 behind static methods that return bool, int or string. String inputs are
 * copied into unmanaged ANSI memory, passed on as sbyte pointers, then released with FreeHGlobal.
 * Native results are turned back into managed values.
 */
using System;
using System.Runtime.InteropServices;

namespace DecryptLibCLR
{
    public partial class DecrypterCLR : System.IDisposable
    {
        public DecrypterCLR()
        {

        }

        private void ps()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool LoadDongleLibrary()
        {
            return Module1.loadDogDll() ? true : false;
        }

        
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool WriteRegCodeToDongle(string regcode)
        {
            if (regcode == null) return false;
            // The byte count stops at the first NUL, so "AB12" gives len 4. An empty string gives
            // len 0, which frees the buffer and returns false without calling writeRegCodeToDog.
            System.IntPtr p = Marshal.StringToHGlobalAnsi(regcode);
            sbyte* pcode = (sbyte*)p.ToPointer();
            sbyte* pend = pcode;
            if (*pcode != (sbyte)'\0')
            {
                while (*pend != (sbyte)'\0')
                {
                    pend++;
                }
            }
            int len = (int)(pend - pcode); 

            if (len <= 0)
            {
                Marshal.FreeHGlobal(p);
                return false;
            }
            // Only a return value of exactly 1 counts as success; every other value yields false.
            int ret = Module1.writeRegCodeToDog(pcode, len);
            Marshal.FreeHGlobal(p);
            return ret == 1 ? true : false;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ReadRegCodeFrmDongle(ref string regcode, ref int len, ref int maxlen)
        {
            // Delegates to the Ex variant with its first argument fixed at 2.
            return ReadRegCodeFrmDongleEx(2, ref regcode, ref len, ref maxlen);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ReadRegCodesFrmDongles(ref string[] regcodes, ref int[] lens, ref int[] maxlens)
        {
            return ReadRegCodesFrmDonglesEx(2, ref regcodes, ref lens, ref maxlens);
        }
        public static void UnloadDongleLibrary()
        {
            Module1.freeDogDll();
        }
        public static unsafe void GetMathineInfo(ref string info, 
            [MarshalAs(UnmanagedType.U1)] bool toCheckAdapter)
        {
            // The first collectInformationEx call gets a null buffer, and its result, cast to
            // uint, is passed to po. The second call receives that pointer.
            sbyte* pbuf = (sbyte*)Module1.po((uint)Module1.collectInformationEx(null, toCheckAdapter));
            Module1.collectInformationEx(pbuf, toCheckAdapter);
            if (pbuf != null)
            {
                // The string is read from pbuf up to its NUL before pbuf is handed to
                // Module1.delete. If pbuf is null, info keeps its incoming value.
                info = new string(pbuf);
                Module1.delete(pbuf);
            }
        }  
        public static int GetNumBytesReversed()
        {
            return Module1.GetBytesReserved();
        }
        public static int GetReferenceYear()
        {
            return Module1.GetRefYear();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool CheckDate(string datestr)
        {
            if (datestr == null) return false;
            sbyte* pstr;
            System.IntPtr p = Marshal.StringToHGlobalAnsi(datestr);
            pstr = (sbyte*)p.ToPointer();
            if (pstr == null) return false;
            // The buffer is freed only after CheckRegister_c has returned.
            bool ret = Module1.CheckRegister_c(pstr);
            Marshal.FreeHGlobal(p);
            return ret;
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize runs after Dispose(true).
            System.GC.SuppressFinalize(this);
        }
    }
}
