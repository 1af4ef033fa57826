/*
 * Holds one ellipsoid's fields as public managed values with no native object behind them. The
 * constructor fills in defaults, and Dispose releases nothing.
 */
using System;
using branoVio;

namespace CRSCLR
{
    /// <summary>
    /// Ellipsoid 的 CLR 类
    /// </summary>
    public class EllipsoidClr : System.IDisposable
    {
        public int elpsIndex;
        public String name;
        public String definition;
        public double semimajor;
        public double flatinv;
        public String note;
        public EllipsoidClr()
        {
            // The defaults are elpsIndex -1, both doubles 0, and the same empty string for name,
            // definition and note.
            elpsIndex = -1;
            string name_ptr = "";
            this.name = name_ptr;
            this.definition = name_ptr;
            this.semimajor = 0;
            this.flatinv = 0;
            this.note = name_ptr;
        }

        private void vald()
        {
        }
        #region IDisposable 成员

        /// <summary>
        /// The body is empty, so Dispose only suppresses finalization.
        /// </summary>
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
