// Stand-in for Telerik UI for WinForms: RadPageViewPage, one page of a RadPageView (a TabPage).
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageViewPage : TabPage
    {
        /// <summary>Size of the page's tab as the designer sets it (storage only).</summary>
        public SizeF ItemSize { get; set; }
    }
}
