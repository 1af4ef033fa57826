using System;
using System.Runtime.CompilerServices;

namespace branoVio
{
	public partial class CRSDefBRANOVIO
	{
		/// <summary>
		/// Copies another definition into this one in place and returns this. The four parts keep
		/// their own native blocks; each block is copied by its record size.
		/// </summary>
		[SpecialName]
		public unsafe CRSDefBRANOVIO op_Assign(CRSDefBRANOVIO crsDef)
		{
			if (crsDef == null)
			{
				return this;
			}
			this.name = crsDef.name;
			this.crstype = crsDef.crstype;
			this.usePlanAdjust = crsDef.usePlanAdjust;
			this.isNorthPositive = crsDef.isNorthPositive;
			this.isEastPositive = crsDef.isEastPositive;
			this.isAziNorth = crsDef.isAziNorth;
			if (crsDef.projZALNOLOR != null)
			{
				Module1.memmove(this.projZALNOLOR.m_pProjZALNOLOR, crsDef.projZALNOLOR.m_pProjZALNOLOR, 184);
			}
			if (crsDef.pointAdjZALNOLOR != null)
			{
				Module1.memmove(this.pointAdjZALNOLOR.m_pPointAdjZALNOLOR, crsDef.pointAdjZALNOLOR.m_pPointAdjZALNOLOR, 32);
			}
			if (crsDef.horiAdjZALNOLOR != null)
			{
				Module1.memmove(this.horiAdjZALNOLOR.m_pHoriAdjZALNOLOR, crsDef.horiAdjZALNOLOR.m_pHoriAdjZALNOLOR, 56);
			}
			if (crsDef.vertlAdjZALNOLOR != null)
			{
				Module1.memmove(this.vertlAdjZALNOLOR.m_pVertlAdjZALNOLOR, crsDef.vertlAdjZALNOLOR.m_pVertlAdjZALNOLOR, 112);
			}
			return this;
		}
	}
}
