/*
 * Shows the version of the assembly that holds About, formatted through the localized StrVersion
 * string; the OK button closes the window.
 */
using System;
using System.ComponentModel;
using Telerik.WinControls.UI;

namespace GARVIVEX.HydroNav.UI
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public partial class About : RadForm
    {
        public About()
        {
            InitializeComponent();
            labelVersion.Text = string.Format(new ComponentResourceManager(typeof(About)).GetString("StrVersion"), typeof(About).Assembly.GetName().Version);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
