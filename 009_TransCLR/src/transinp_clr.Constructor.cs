using System;

public partial class transinp_clr
{
    /// <summary>
    /// Allocates the options record: every value zero, name empty.
    /// </summary>
    public unsafe transinp_clr()
    {
        m_ipt = (transinp*)Module1.NewNamedRecord(112u);
    }
}
