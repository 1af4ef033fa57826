// Stand-in for the WW CAD library (WW.Cad.Model.Entities): DxfPoint, a POINT entity.
using WW.Math;

namespace WW.Cad.Model.Entities
{
    public class DxfPoint : DxfEntity
    {
        public DxfPoint(Point3D position)
        {
            Position = position;
        }

        public Point3D Position { get; set; }
    }
}
