using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARVIVEX.SoftwareRegistry.Decryption;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Shows whether the program is registered and opens the registration dialog of the licence
    /// module; the licence state (SoftwareRegister.IsRegistryValid) only follows the module's checks.
    /// </summary>
    public partial class FormRegister : RadForm
    {
        public FormRegister()
        {
            InitializeComponent();
            RefreshState();
        }

        /// <summary>
        /// Checks the licence again and shows the result with the module's description.
        /// </summary>
        private void RefreshState()
        {
            if (SoftwareRegister.Module == null)
            {
                SoftwareRegister.Check();
            }
            string info = "";
            if (SoftwareRegister.Module != null)
            {
                try
                {
                    RegistryResult result = SoftwareRegister.Module.GetSoftwareRegistryResult();
                    SoftwareRegister.IsRegistryValid = result.IsValid;
                    info = string.Join(Environment.NewLine, result.ErrorDescription, result.InformationDescription, result.WarnningDescription).Trim();
                }
                catch (Exception ex)
                {
                    SoftwareRegister.IsRegistryValid = false;
                    info = ex.Message;
                }
            }
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRegister));
            labelState.Text = resources.GetString(SoftwareRegister.IsRegistryValid ? "StrRegistered" : "StrUnregistered");
            textBoxInfo.Text = info;
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            if (SoftwareRegister.Module != null)
            {
                SoftwareRegister.Module.SoftwareRegistryButtonDown();
            }
            RefreshState();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
