// Stand-in for Telerik UI for WinForms: the root element that RadForm and RadPageView expose
// as RootElement. Stores the two settings the designers assign.
using System.Drawing;

namespace Telerik.WinControls
{
    public class ControlRootElement
    {
        public bool ApplyShapeToControl { get; set; }

        public Rectangle ControlBounds { get; set; }
    }
}
