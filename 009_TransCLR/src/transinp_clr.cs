/*
 * Exposes fields of a native transinp block through unsafe reads and writes at fixed byte offsets
 * from m_ipt: two epoch doubles, two indexed double arrays, four int settings and a name that
 * SetName copies in from a managed string. None of the accessors checks m_ipt or an index, so
 * callers must hold a live block and stay inside its arrays. Dispose hands the block to
 * ReleaseNative.
 */
using System;
using System.Runtime.InteropServices; 
public partial class transinp_clr:IDisposable
{
        /// <summary>
        /// Trans2000CLR.SetOpt passes this pointer to Module1.et.
        /// </summary>
        public unsafe transinp* m_ipt;
        private unsafe void ReleaseNative()
        {
            transinp *native = m_ipt;
            if (native != null)
            {
                int *capacity = (int*)((nint)native + (nint)20);
                // When the int at offset 20 is 16 or more, the pointer stored at offset 0 goes to
                // Module1.delete first; then that int becomes 15, the int at 16 becomes 0 and the
                // first byte 0.
                if ((uint)16 <= (uint)(*capacity))
                {
                    Module1.delete(*(void**)native);
                }
                *capacity = 15;
                *(int*)((nint)native + (nint)16) = 0;
                *(sbyte*)native = 0;
                // The whole block then goes to Module1.delete and m_ipt is nulled, so a repeat
                // call does nothing.
                Module1.delete((void*)native);
                m_ipt = null;
            }
        }
        public unsafe double epoch_in
        {
            get
            {
                // epoch_in is the double at byte offset 80, directly before epoch_out at 88.
                return *(double*)((nint)m_ipt + (nint)80);
            }
            set
            {
                *(double*)((nint)m_ipt + (nint)80) = value;
            }
        }
        public unsafe double epoch_out
        {
            get
            {
                return *(double*)((nint)m_ipt + (nint)88);
            }
            set
            {
                *(double*)((nint)m_ipt + (nint)88) = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe double get_x(int index)
        {
            // Element i sits at offset 32 + 8*i; for example index 2 reads bytes 48 to 55, and
            // index 3 would reach 56, where the vx array starts.
            return *(double*)((nint)index * (nint)8 + (nint)m_ipt + (nint)32);
        }
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe void set_x(int index, double val)
        {
            *(double*)((nint)index * (nint)8 + (nint)m_ipt + (nint)32) = val;
        }
        /// <summary>
        /// Indexer named vx: element i sits at offset 56 + 8*i, so vx[1] reads offset 64.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("vx")]
        public unsafe double this[int index]
        {
            get
            {
                return *(double*)((nint)index * (nint)8 + (nint)m_ipt + (nint)56);
            }
            set
            {
                *(double*)((nint)index * (nint)8 + (nint)m_ipt + (nint)56) = value;
            }
        }
        public unsafe void SetName(string staname)
        {
            // The ANSI copy lives in unmanaged memory and is freed only after Module1.ci has used
            // it.
            IntPtr buffer = Marshal.StringToHGlobalAnsi(staname);
            sbyte *text = (sbyte*)(void*)buffer;
            sbyte *end;
            int length;
            global::std.g* name = (global::std.g*)m_ipt;
            end = text;
            // Counts bytes up to the terminator: for "abc" end stops at text+3, giving length 3,
            // while an empty string skips the loop and gives 0.
            if (*text != 0)
            {
                do
                {
                    end = (sbyte*)((nint)end + (nint)1);
                }
                while (*end != 0);
            }
            length = (int)((nint)end - (nint)text);
            // Module1.ci receives the start of the block, cast to std.g*, with the text and its
            // byte length.
            Module1.ci(name, text, (uint)length);
            Marshal.FreeHGlobal(buffer);
        }
        /// <summary>
        /// SetCrdsys_i writes offset 96, SetCrdsys_o 100, SetPlate 104 and SetVeltype 108, none of
        /// them checking the value.
        /// </summary>
        public unsafe void SetCrdsys_i(int crdsysclr)
        {
            *(int*)((nint)m_ipt + (nint)(ulong)96) = crdsysclr;
        }
        public unsafe void SetCrdsys_o(int crdsysclr)
        {
            *(int*)((nint)m_ipt + (nint)(ulong)100) = crdsysclr;
        }
        public unsafe void SetVeltype(int veluseclr)
        {
            *(int*)((nint)m_ipt + (nint)(ulong)108) = veluseclr;
        }
        public unsafe void SetPlate(int plateclr)
        {
            *(int*)((nint)m_ipt + (nint)104) = plateclr;
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            // Only explicit disposal frees the block; with t false it is left alone.
            if (t)
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
