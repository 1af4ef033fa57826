// Stand-in for the WW CAD library (WW.Cad.Model.Entities): DxfText, a single-line TEXT entity.
// Position is the left end of the base line; Height is the text height in drawing units.
using WW.Math;

namespace WW.Cad.Model.Entities
{
    public class DxfText : DxfEntity
    {
        public DxfText(string text, Point3D position)
        {
            Text = text;
            Position = position;
        }

        public string Text { get; set; }

        public Point3D Position { get; set; }

        public double Height { get; set; } = 1.0;
    }
}
