// Stand-in for the WW CAD library (WW.Cad.Model.Entities): DxfLine, a LINE entity from Start to
// End. DxfReader also turns each segment of a polyline into one.
using WW.Math;

namespace WW.Cad.Model.Entities
{
    public class DxfLine : DxfEntity
    {
        public DxfLine(Point3D start, Point3D end)
        {
            Start = start;
            End = end;
        }

        public Point3D Start { get; set; }

        public Point3D End { get; set; }
    }
}
