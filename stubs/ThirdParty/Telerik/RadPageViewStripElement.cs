// Stand-in for Telerik UI for WinForms: the tab strip of a RadPageView. StripAlignment moves the
// owner's tabs; StripButtons is kept (a TabControl shows its own scroll buttons).
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageViewStripElement
    {
        private readonly TabControl owner;
        private StripViewAlignment stripAlignment = StripViewAlignment.Top;

        public RadPageViewStripElement(TabControl owner)
        {
            this.owner = owner;
        }

        public StripViewButtons StripButtons { get; set; }

        public StripViewAlignment StripAlignment
        {
            get { return stripAlignment; }
            set
            {
                stripAlignment = value;
                switch (value)
                {
                    case StripViewAlignment.Bottom: owner.Alignment = TabAlignment.Bottom; break;
                    case StripViewAlignment.Left: owner.Alignment = TabAlignment.Left; break;
                    case StripViewAlignment.Right: owner.Alignment = TabAlignment.Right; break;
                    default: owner.Alignment = TabAlignment.Top; break;
                }
            }
        }
    }
}
