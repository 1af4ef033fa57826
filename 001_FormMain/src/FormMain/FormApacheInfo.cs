using System;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Names the third-party software the program uses and where each licence text is.
    /// </summary>
    public partial class FormApacheInfo : RadForm
    {
        public FormApacheInfo()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
