// Stand-in for the WW CAD library (WW.Cad.Drawing): GraphicsConfig, the background a drawing is
// rendered on. Entities in the default colour are drawn so they stay visible on it: black on a
// light background, white on a dark one.
using System.Drawing;

namespace WW.Cad.Drawing
{
    public class GraphicsConfig
    {
        public static readonly GraphicsConfig WhiteBackgroundCorrectForBackColor = new GraphicsConfig(Color.White);
        public static readonly GraphicsConfig BlackBackgroundCorrectForBackColor = new GraphicsConfig(Color.Black);

        private GraphicsConfig(Color backColor)
        {
            BackColor = backColor;
        }

        public Color BackColor { get; }

        /// <summary>Colour of entities in the default colour on this background.</summary>
        internal Color ForeColor
        {
            get { return BackColor.GetBrightness() > 0.5f ? Color.Black : Color.White; }
        }
    }
}
