/*
 * Exposes a native SqlCoordManage object to managed callers. Each public method passes
 * pSqlCoordManage and its arguments to one Module1 routine and returns that routine's result.
 * String arguments become zero-terminated unmanaged copies for the duration of the call. A null
 * string makes the method return false without any native call. Only CloseDataBase,
 * DeleteGroupFromSqlite and GetEllipsoidListCountFromSqlite check the pointer for null, so the
 * other methods need an instance that has not been disposed.
 */
using System;
using System.Runtime.InteropServices;
using branoVio;

namespace CRSCLR
{
    public unsafe class SQLCoordManageCLR : System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and cleared to null by Dispose(true) or Free.
        /// </summary>
        private SqlCoordManage* pSqlCoordManage;

        public SQLCoordManageCLR()
        {
            // Allocates 0x48 (72) bytes and keeps the pointer zu returns. If zu throws, the catch
            // deletes the raw block and rethrows.
            pSqlCoordManage = (SqlCoordManage*)Module1.@new(0x48u);
            try
            {
                if (pSqlCoordManage != null)
                    pSqlCoordManage = Module1.zu(pSqlCoordManage);
                else
                    pSqlCoordManage = null;
            }
            catch (System.Exception)
            {
                Module1.delete(pSqlCoordManage);
                throw;
            }
        }

        /// <summary>
        /// Same release order as Dispose(true): zw, then delete, then null.
        /// </summary>
        private void Free()
        {
            if (this.pSqlCoordManage != null)
            {
                SqlCoordManage* pTemp = this.pSqlCoordManage;
                Module1.zw(pTemp);
                Module1.delete(pTemp);
                this.pSqlCoordManage = null;
            }
        }

        #region 作为项目对外接口的CLR类的方法
        /// <summary>
        /// MarshalAs U1 marshals the bool result as one byte. A null name returns false without
        /// touching the native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateNewDatabase(string dataBaseName)
        {
            if (dataBaseName == null)
            {
                return false;
            }
            else
            {
                // StringToHGlobalAnsi converts to the system ANSI code page, so characters outside
                // it may not survive. The copy is freed right after zz returns, before the result
                // is handed back.
                IntPtr p = Marshal.StringToHGlobalAnsi(dataBaseName);
                sbyte* st = (sbyte*)p.ToPointer();
                bool ret = Module1.zz(pSqlCoordManage, st);
                Marshal.FreeHGlobal(p);

                return ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool OpenDataBase(string dataBaseName)
        {
            if (dataBaseName == null)
            {
                return false;
            }
            else
            {
                IntPtr p = Marshal.StringToHGlobalAnsi(dataBaseName);
                sbyte* st = (sbyte*)p.ToPointer();
                // Same shape as CreateNewDatabase, but the pointer goes to aaa.
                bool ret = Module1.aaa(pSqlCoordManage, st);
                Marshal.FreeHGlobal(p);

                return ret;
            }
        }

        public void CloseDataBase()
        {
            SqlCoordManage* pTemp = pSqlCoordManage;
            // After Dispose the pointer is null, so this call then does nothing.
            if (pTemp != null)
            {
                Module1.SqlCoordManageClose(pTemp);
            }
        }

        public int GetGroupRootDirCount()
        {
            // There is no separate count query. The number returned is whatever
            // SqlCoordManageLoadGroups returns.
            return Module1.SqlCoordManageLoadGroups(pSqlCoordManage);
        }

        public int GetCurrentGroupDirCount(int gid)
        {
            // gid selects the parent group whose sub-groups SqlCoordManageLoadSubGroups counts.
            return Module1.SqlCoordManageLoadSubGroups(pSqlCoordManage, gid);
        }

        public int GetCurrentGroupCRDCount(int gid)
        {
            return Module1.SqlCoordManageLoadCrdFiles(pSqlCoordManage, gid);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddGroupCRDToSqlite(int id, int gid, int cid)
        {
            // Takes the same id, gid and cid as AddDataToGroupCrsTable but forwards to aaj rather
            // than abm.
            return Module1.aaj(pSqlCoordManage, id, gid, cid);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteGroupFromSqlite(int gid)
        {
            SqlCoordManage* pTemp = pSqlCoordManage;
            if (pTemp != null)
            {
                // With no native object this returns false instead of calling aap.
                return Module1.aap(pTemp, gid);
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteCRDFromSqlite(int cid)
        {
            return Module1.aar(pSqlCoordManage, cid);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool UpdateGroupName(int gid, String path, String name)
        {
            // Both strings must be non-null, otherwise the method returns false with no native
            // call. Each string gets its own ANSI buffer, and both are freed after aas returns.
            if (path != null && name != null)
            {
                IntPtr p = Marshal.StringToHGlobalAnsi(path);
                IntPtr p1 = Marshal.StringToHGlobalAnsi(name);
                sbyte* st = (sbyte*)p.ToPointer();
                sbyte* st1 = (sbyte*)p1.ToPointer();
                bool ret = Module1.aas(pSqlCoordManage, gid, st, st1);
                Marshal.FreeHGlobal(p);
                Marshal.FreeHGlobal(p1);

                return ret;
            }

            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool UpdateCRDFileName(String file, String filename, int cid)
        {
            if (file != null && filename != null)
            {
                IntPtr p = Marshal.StringToHGlobalAnsi(file);
                IntPtr p1 = Marshal.StringToHGlobalAnsi(filename);
                sbyte* st = (sbyte*)p.ToPointer();
                sbyte* st1 = (sbyte*)p1.ToPointer();

                // Arguments keep the parameter order: file, then filename, then cid.
                bool ret = Module1.aau(pSqlCoordManage, st, st1, cid);
                Marshal.FreeHGlobal(p);
                Marshal.FreeHGlobal(p1);
                return ret;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddDataToGroupTable(int id, string path, string name, int parentid, int level)
        {
            if (path != null && name != null)
            {
                IntPtr p = Marshal.StringToHGlobalAnsi(path);
                IntPtr p1 = Marshal.StringToHGlobalAnsi(name);
                sbyte* st = (sbyte*)p.ToPointer();
                sbyte* st1 = (sbyte*)p1.ToPointer();
                // parentid and level are passed unchanged alongside the two ANSI buffers.
                bool ret = Module1.abl(pSqlCoordManage, id, st, st1, parentid, level);
                Marshal.FreeHGlobal(p);
                Marshal.FreeHGlobal(p1);

                return ret;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddDataToGroupCrsTable(int id, int gid, int cid)
        {
            return Module1.abm(pSqlCoordManage, id, gid, cid);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddDataToCrsTable(int id, string file, string name, string filepath)
        {
            if (file != null && name != null && filepath != null)
            {
                // filepath goes through the ANSI conversion, while file and name are passed as the
                // pointers agq returns.
                IntPtr p = Marshal.StringToHGlobalAnsi(filepath);
                sbyte* file_utf8 = Module1.agq(file);
                sbyte* name_utf8 = Module1.agq(name);
                sbyte* st = (sbyte*)p.ToPointer();
                bool ret = Module1.abn(pSqlCoordManage, id, file_utf8, name_utf8, st);
                Marshal.FreeHGlobal(p);

                return ret;
            }

            return false;
        }

        public int GetEllipsoidListCountFromSqlite(int flag)
        {
            SqlCoordManage* pTemp = pSqlCoordManage;
            if (pTemp == null)
            {
                return 0;
            }
            else
            {
                // abc receives flag before SqlCoordManageEllipsoidCount's result is read and returned. With no native
                // object the count is 0 and neither is called.
                Module1.abc(pTemp, flag);

                return Module1.SqlCoordManageEllipsoidCount(pSqlCoordManage);
            }
        }

        public void IniGroupList()
        {
            // IniGroupList and IniCRDList return nothing, so their outcome shows only through
            // later calls.
            Module1.zx(pSqlCoordManage);
        }

        public void IniCRDList()
        {
            Module1.zy(pSqlCoordManage);
        }

        #endregion

        #region IDisposable 成员

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)

        {
            // Releases only when A_0 is true, then nulls the pointer so a second call does
            // nothing.
            if (A_0)
            {
                if (pSqlCoordManage != null)
                {
                    SqlCoordManage* pTemp = pSqlCoordManage;
                    Module1.zw(pTemp);
                    Module1.delete(pTemp);
                    pSqlCoordManage = null;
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
