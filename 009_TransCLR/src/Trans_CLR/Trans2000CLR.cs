/*
 * Wraps a native trans2000 object reached through Module1. The constructor creates and initialises
 * it, and TransMain and SetOpt forward the stored pointer together with the native pointer held by
 * a stainfo_clr or transinp_clr. Dispose tears the object down and clears the field.
 */
using System;
using System.Runtime.InteropServices;
namespace Trans_CLR
{
    public class Trans2000CLR:IDisposable
	{
        /// <summary>
        /// Null when Module1.@new returned null or after disposal; TransMain and SetOpt pass it to
        /// Module1 unchecked.
        /// </summary>
        private unsafe trans2000* m_trans2000;
        unsafe public Trans2000CLR()
        {
            trans2000* memory = (trans2000*)Module1.@new((uint)112);
            bool constructed = false;
            trans2000* instance;
            try
            {
                if (memory != null)
                {
                    instance = Module1.ew(memory);
                }
                else
                {
                    instance = null;
                }
                constructed = true;
            }
            finally
            {
                // Reached only if Module1.ew threw before constructed became true, so the raw
                // block goes back to Module1.delete instead of being lost; on success ownership
                // moves to m_trans2000.
                if (!constructed)
                {
                    Module1.delete((void*)memory);
                }
            }
            m_trans2000 = instance;
        }
		private unsafe void ReleaseNative()
        {
            trans2000 *native = m_trans2000;
            if (native != null)
            {
                Module1.ev(native);
                Module1.delete((void*)native);
                m_trans2000 = null;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool TransMain(ref stainfo_clr sta)
        {
            return Module1.er(m_trans2000, sta.m_sta);
        }
        unsafe public void SetOpt(transinp_clr ipt)
        {
            Module1.et(m_trans2000, ipt.m_ipt);
        }
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            // Native teardown happens only for explicit disposal; with t false nothing is
            // released.
            if (t)
            {
                trans2000 *native = m_trans2000;
                if (native != null)
                {
                    // Module1.ev runs on the object before its memory goes to Module1.delete, and
                    // the field is nulled so a second Dispose skips both.
                    Module1.ev(native);
                    Module1.delete((void*)native);
                    m_trans2000 = null;
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
	}
}
