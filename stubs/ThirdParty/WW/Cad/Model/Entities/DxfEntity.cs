// Stand-in for the WW CAD library (WW.Cad.Model.Entities): DxfEntity, the base of the drawing
// entities a DxfModel holds (DxfPoint, DxfLine, DxfText). DxfWriter writes them and GDIGraphics3D draws
// them, all on the default layer "0" in the default colour.
namespace WW.Cad.Model.Entities
{
    public abstract class DxfEntity
    {
    }
}
