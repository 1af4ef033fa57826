using System;
using System.Runtime.CompilerServices;

namespace branoVio
{
    public partial class DatumBRANOVIO
    {
        /// <summary>
        /// Copies another datum into this one in place and returns this: the name, both ellipsoids
        /// (names included) and the datum shift block, which is copied by its record size.
        /// </summary>
        [SpecialName]
        public unsafe DatumBRANOVIO op_Assign(DatumBRANOVIO datum)
        {
            if (datum == null)
            {
                return this;
            }
            this.name = datum.name;
            this.srcEllipsoidZALNOLOR.op_Assign(datum.srcEllipsoidZALNOLOR);
            this.dstEllipsoidZALNOLOR.op_Assign(datum.dstEllipsoidZALNOLOR);
            if (datum.datumTransZALNOLOR != null)
            {
                Module1.memmove(this.datumTransZALNOLOR.m_pDatumTransZALNOLOR, datum.datumTransZALNOLOR.m_pDatumTransZALNOLOR, 152);
            }
            return this;
        }
    }
}
