using System;

public unsafe partial class stainfo_clr
{
    /// <summary>
    /// Allocates the station record: position, velocity, epoch and frame zero, name empty.
    /// </summary>
    public stainfo_clr()
    {
        m_sta = (stainfo*)Module1.NewNamedRecord(96u);
    }
}
