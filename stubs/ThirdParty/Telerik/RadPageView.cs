// Stand-in for Telerik UI for WinForms: RadPageView, a page control. A WinForms TabControl: each
// RadPageViewPage added through Controls becomes a tab, SelectedPage selects one and
// SelectedPageChanged reports the change; ViewElement moves the tab strip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly ControlRootElement rootElement = new ControlRootElement();
        private readonly RadPageViewStripElement viewElement;
        private Color pageBackColor = Color.Empty;

        public RadPageView()
        {
            viewElement = new RadPageViewStripElement(this);
        }

        public event EventHandler SelectedPageChanged;

        public ControlRootElement RootElement
        {
            get { return rootElement; }
        }

        /// <summary>The strip of tabs; its StripAlignment sets this control's Alignment.</summary>
        public RadPageViewStripElement ViewElement
        {
            get { return viewElement; }
        }

        public string ThemeName { get; set; }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        /// <summary>Back colour given to every page, present and later added.</summary>
        public Color PageBackColor
        {
            get { return pageBackColor; }
            set
            {
                pageBackColor = value;
                foreach (TabPage page in TabPages)
                {
                    page.BackColor = value;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!pageBackColor.IsEmpty && e.Control is TabPage)
            {
                e.Control.BackColor = pageBackColor;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        // The designers bracket their settings with these; a TabControl applies them at once.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
