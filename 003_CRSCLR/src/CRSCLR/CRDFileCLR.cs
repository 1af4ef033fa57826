using System;
using ATL;
using branoVio;

namespace CRSCLR
{
    /// <summary>
    /// CRDFile 的 CLR 类
    /// </summary>
    public class CRDFileCLR : System.IDisposable
    {
        //成员变量
        public int cid;
        public String file;
        public String name;
        public CRSTreeBRANOVIO m_branovio;

        /// <summary>
        /// When branovio is null, nothing is read from crdfile, so cid stays 0 and both strings stay
        /// null.
        /// </summary>
        public unsafe CRDFileCLR(CRDFile* crdfile, CRSTreeBRANOVIO branovio)
        {
            if (branovio != null)
            {
                // Fixed layout: cid at offset 0, the file string at 8, the name string at 16 (the
                // string slots are pointer-sized).
                cid = *((int*)crdfile);
                ct* cFile = (ct*)(((byte*)crdfile) + 8);
                CStringData* fileData = (CStringData*)(*(byte**)cFile - 16);
                // The ATL string header sits 16 bytes before the characters. When its reference
                // count at offset 12 is above 1 the buffer is shared, and xx then gets the length
                // at offset 4.
                if (*(int*)((byte*)fileData + 12) > 1)
                {
                    Module1.xx(cFile, *(int*)((byte*)fileData + 4));
                }
                char* strFile = *(char**)cFile;
                // new string copies up to the terminating zero, so the managed string does not
                // depend on the native buffer.
                file = new string(strFile);

                ct* cName = (ct*)(((byte*)crdfile) + 16);
                CStringData* nameData = (CStringData*)(*(byte**)cName - 16);
                if (*(int*)((byte*)nameData + 12) > 1)
                {
                    Module1.xx(cName, *(int*)((byte*)nameData + 4));
                }
                char* strName = *(char**)cName;
                name = new string(strName);

                this.m_branovio = branovio;
            }
        }
        public CRDFileCLR()
        {
            // -99999 is the cid of a record built without native data.
            cid = -99999;
            string name_ptr = "";
            this.file = name_ptr;
            this.name = name_ptr;
            this.m_branovio = new CRSTreeBRANOVIO();
        }

        private void vald()
        {
        }

        #region IDisposable 成员

        public CRDFileCLR op_Assign(CRDFileCLR crdfileclr)
        {
            // Copies references only, so m_branovio is shared with the source rather than cloned. A
            // null argument leaves this unchanged.
            if (crdfileclr != null)
            {
                this.cid = crdfileclr.cid;
                this.file = crdfileclr.file;
                this.name = crdfileclr.name;
                this.m_branovio = crdfileclr.m_branovio;
            }

            return this;
        }


        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
        #endregion
    }
}
