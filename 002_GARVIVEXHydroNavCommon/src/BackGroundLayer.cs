using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 背景层: fills the whole canvas with the background colour, white when BackColorReserve is
    /// set and black otherwise, under every other layer.
    /// </summary>
    public class BackGroundLayer : BaseLayer
    {
        public override void Draw(Graphics g)
        {
            g.Clear(BackColorReserve ? Color.White : Color.Black);
        }
    }
}
