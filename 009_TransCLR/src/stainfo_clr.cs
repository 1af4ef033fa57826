/*
 * Wraps a natively allocated stainfo record held in m_sta and reads or writes its fields at fixed
 * byte offsets: the name at the start, x doubles from 32, vx doubles from 56, epoch at 80 and a
 * coordinate-system int at 88. Dispose() frees the record and clears the pointer.
 */
using System;
using System.Runtime.InteropServices;

public unsafe partial class stainfo_clr:IDisposable
{
    public unsafe stainfo* m_sta;
    private unsafe void ReleaseStation()
    {
        stainfo* station;
        stainfo* capacity;
        stainfo* current;
        current = m_sta;
        // The null check makes a second Dispose call do nothing.
        if (current != null)
        {
            station = current;
            capacity = (stainfo*)((byte*)station + 20);
            // A stored capacity of 16 or more means offset 0 holds a separately allocated buffer,
            // which must be freed before the record itself.
            if (16u <= (uint)(*(int*)capacity))
            {
                Module1.delete(*(void**)station);
            }
            *(int*)capacity = 15;
            *(int*)((byte*)station + 16) = 0;
            *(sbyte*)station = 0;
            Module1.delete(station);
            m_sta = null;
        }
    }
    public double epoch
    {
        get
        {
            return *(double*)((byte*)m_sta + 80);
        }
        set
        {
            *(double*)((byte*)m_sta + 80) = value;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe double get_x(int index)
    {
        // Elements are 8-byte doubles, so index 1 reads bytes 40 to 47.
        return *(double*)(index * 8 + (byte*)m_sta + 32);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_x(int index, double val)
    {
        *(double*)(index * 8 + (byte*)m_sta + 32) = val;
    }
    [System.Runtime.CompilerServices.IndexerName("vx")]
    public unsafe double this[int index]
    {
        get
        {
            return *(double*)(index * 8 + (byte*)m_sta + 56);
        }
        set
        {
            *(double*)(index * 8 + (byte*)m_sta + 56) = value;
        }
    }
    public unsafe void SetName(string staname)
    {
        sbyte* end;
        sbyte* ansiName = (sbyte*)(void*)(System.IntPtr)Marshal.StringToHGlobalAnsi(staname);
        int length;
        std.g* nameString = (std.g*)m_sta;
        end = ansiName;
        // Scans to the terminating zero, which is not counted, so "AB" gives length 2.
        if (*ansiName != 0)
        {
            do
            {
                end++;
            } while (*end != 0);
        }
        length = (int)(end - ansiName);
        Module1.ci(nameString, ansiName, (uint)length);
    }
    public unsafe void SetCrdsys(int crdsysclr)
    {
        *(int*)((byte*)m_sta + 88) = crdsysclr;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        // Native memory is released only when disposing is true.
        ReleaseStation();
    }
}
public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
}
