// Stand-in for Telerik UI for WinForms: RadForm, the themed form that 001's forms derive from.
// A plain WinForms Form; ThemeName and the root element only keep what the designers set.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        private readonly ControlRootElement rootElement = new ControlRootElement();

        /// <summary>Element holding the form's shape settings (storage only).</summary>
        public ControlRootElement RootElement
        {
            get { return rootElement; }
        }

        /// <summary>Name of the theme; forms here colour themselves, so it has no effect.</summary>
        public string ThemeName { get; set; }

        // The designers bracket InitializeComponent with these; a Form needs no deferred set-up.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
