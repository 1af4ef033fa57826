/*
 * A plain value type marked serializable, with sequential layout and platform-dependent string
 * marshalling, holding name strings, integer positions, two doubles and two flags; ISounder
 * exposes one as DepthFormat.
 */
namespace GARVIVEX.HydroNav.Common
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable, StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    public struct DepthFormat
    {
        public string name;
        public string head;
        public int tail;
        public int begin;
        public int len;
        public double offset;
        public double multi;
        public string error;
        public int errpos;
        public int errand;
        public bool build_in;
        public bool proprietary;
    }
}
