/*
 * Wraps a native 32-byte GroupDir record and maps its fields onto C# properties at fixed byte
 * offsets. The int fields are read and written in place. The two string fields go through Module1
 * routines: getters inspect the native string's header and may call xx before copying the
 * characters, and setters copy a managed string to a temporary UTF-16 buffer and pass it with its
 * length to xt. op_Assign copies another native record into the owned one. Every accessor
 * dereferences pGroupDir, so none may run after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using ATL;

namespace CRSCLR
{
    public unsafe class GroupDirCLR : System.IDisposable
    {
        /// <summary>
        /// Native GroupDir of 32 bytes: gid at 0, path string at 8, name string at 16, parentId at
        /// 24, level at 28 (the two string slots are pointer-sized).
        /// </summary>
        private GroupDir* pGroupDir;

        /// <summary>
        /// Allocates 32 bytes to match the layout and keeps the pointer zq returns. If zq throws,
        /// the catch deletes the raw block and rethrows.
        /// </summary>
        public GroupDirCLR()
        {
            pGroupDir = (GroupDir*)Module1.@new(32u);
            try
            {
                if (pGroupDir != null)
                    pGroupDir = Module1.zq(pGroupDir);
                else
                    pGroupDir = null;
            }
            catch (Exception)
            {
                Module1.delete(pGroupDir);
                throw;
            }
        }

        /// <summary>
        /// Same release order as Dispose(true): zr, then delete, then null.
        /// </summary>
        private void Free()
        {
            if (this.pGroupDir != null)
            {
                GroupDir* pTemp = this.pGroupDir;
                Module1.zr(pTemp);
                Module1.delete(pTemp);
                this.pGroupDir = null;
            }
        }

        /// <summary>
        /// Copies field by field from groupdir into the owned record. The ints at 0, 24 and 28 are
        /// copied directly, and the string slots at 8 and 16 go through xq. Both pointers must
        /// refer to live records. Returning this lets assignments chain.
        /// </summary>
        public GroupDirCLR op_Assign(GroupDir* groupdir)
        {
            GroupDir* pTemp = this.pGroupDir;
            *((int*)pTemp) = *((int*)groupdir);
            Module1.xq((ct*)((byte*)pTemp + 8), (ct*)((byte*)groupdir + 8));
            Module1.xq((ct*)((byte*)pTemp + 16), (ct*)((byte*)groupdir + 16));
            *((int*)((byte*)pTemp + 24)) = *((int*)((byte*)groupdir + 24));
            *((int*)((byte*)pTemp + 28)) = *((int*)((byte*)groupdir + 28));


            return this;
        }


        #region GETSET方法
        //gid
        public int gid
        {
            // The property reads and writes the native record directly, so anything else holding
            // that pointer sees the change.
            get { return *((int*)pGroupDir); }
            set { *((int*)pGroupDir) = value; }
        }

        //ParentId
        public int parentId
        {
            get { return *((int*)((byte*)pGroupDir + 24)); }
            set { *((int*)((byte*)pGroupDir + 24)) = value; }
        }

        //level
        public int level
        {
            get { return *((int*)((byte*)pGroupDir + 28)); }
            set { *((int*)((byte*)pGroupDir + 28)) = value; }
        }

        //path
        public string path
        {
            get
            {
                // The character pointer of the path string sits at offset 8, with a 16-byte header
                // just before the characters.
                ct* ppStringData = (ct*)((byte*)pGroupDir + 8);
                CStringData* pStringData = (CStringData*)(*(byte**)ppStringData - 16);
                // When the int 12 bytes into that header is above 1, xx is called with the int at
                // header offset 4 before the characters are read. At 1 or below the characters are
                // read as they are.
                if (*(int*)((byte*)pStringData + 12) > 1)
                {
                    Module1.xx(ppStringData, *(int*)((byte*)pStringData + 4));
                }
                char* ptr = *(char**)ppStringData;
                // Copies UTF-16 characters up to the first zero char, so the managed string no
                // longer depends on the native buffer.
                string str = new string(ptr);

                return str;
            }
            set
            {
                // A null value is ignored and the stored path stays unchanged.
                if (value != null)
                {
                    // StringToHGlobalUni gives a zero-terminated UTF-16 copy, which the length
                    // loop below scans.
                    IntPtr p = Marshal.StringToHGlobalUni(value);
                    char* st = (char*)p.ToPointer();
                    cs* cpp = (cs*)((byte*)pGroupDir + 8);
                    char* st1;
                    int num1;
                    if (st == null)
                    {
                        num1 = 0;
                    }
                    else
                    {
                        st1 = st;
                        // Counts chars before the terminator. For "abc", st1 moves three times and
                        // num1 is 3. For an empty string the loop is skipped and num1 is 0.
                        if (*(short*)st != 0)
                        {
                            do
                            {
                                st1++;
                            }
                            while (*(short*)st1 != 0);
                        }
                        num1 = (int)(st1 - st);
                    }
                    // xt gets the buffer and the count without the terminator. The buffer is freed
                    // only after xt returns.
                    Module1.xt((ct*)cpp, st, num1);
                    Marshal.FreeHGlobal(p);
                }
            }
        }

        //name
        public string name
        {
            get
            {
                ct* ppStringData = (ct*)((byte*)pGroupDir + 16);
                // Same header rule as path, read at offset 16.
                CStringData* pStringData = (CStringData*)(*(byte**)ppStringData - 16);
                if (*(int*)((byte*)pStringData + 12) > 1)
                {
                    Module1.xx(ppStringData, *(int*)((byte*)pStringData + 4));
                }
                char* ptr = *(char**)ppStringData;
                string str = new string(ptr);
                return str;
            }
            set
            {
                if (value != null)
                {
                    // Same steps as the path setter, writing to the slot at offset 16.
                    IntPtr p = Marshal.StringToHGlobalUni(value);
                    char* st = (char*)p.ToPointer();
                    cs* cpp = (cs*)((byte*)pGroupDir + 16);
                    char* st1;
                    int num1;
                    if (st == null)
                    {
                        num1 = 0;
                    }
                    else
                    {
                        st1 = st;
                        if (*(short*)st != 0)
                        {
                            do
                            {
                                st1++;
                            }
                            while (*(short*)st1 != 0);
                        }
                        num1 = (int)(st1 - st);
                    }
                    Module1.xt((ct*)cpp, st, num1);
                    Marshal.FreeHGlobal(p);
                }
            }
        }
        #endregion

        #region IDisposable 成员

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)

        {
            // Releases only when A_0 is true, then nulls the pointer so a second call does
            // nothing.
            if (A_0)
            {
                if (pGroupDir != null)
                {
                    GroupDir* pTemp = pGroupDir;
                    Module1.zr(pTemp);
                    Module1.delete(pTemp);
                    pGroupDir = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);

        }
        #endregion
    }
}
