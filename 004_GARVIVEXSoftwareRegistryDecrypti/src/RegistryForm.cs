/*
 * A Windows Forms dialog that shows the request code, validity period, enabled modules, registry
 * code and status text of a SoftwareDecrypter built from the factory given to the constructor. On
 * load it initializes the decrypter, selects the combo entry for the saved register mode, checks
 * hardware and fills the fields. Registering, changing mode and initializing a dongle each
 * re-check hardware and call UpdateForm. OK saves the settings before closing, and Cancel only
 * closes.
 */
using System;
using System.Windows.Forms;
using Resources=GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Description of RegistryForm.
    /// </summary>
    public class RegistryForm : Form, IDisposable
    {
        #region members
        private System.Windows.Forms.Label labelRequestCode;
        private System.Windows.Forms.TextBox textBoxRequestCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelValidDate;
        private System.Windows.Forms.TextBox textBoxValidDate;
        private System.Windows.Forms.Label labelFeature;
        private System.Windows.Forms.TextBox textBoxFeature;
        private System.Windows.Forms.Label labelRegistryCode;
        private System.Windows.Forms.TextBox textBoxRegistryCode;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Label labelInformation;
        private System.Windows.Forms.TextBox textBoxInformation;
        private System.Windows.Forms.ComboBox comboBoxRegistryMode;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button buttonInitialize;

        private SoftwareDecrypter softwareDecrypter = null;
        private DecrypterFactory decryptFactory = null;
        private SubSoftwareFeatureChecker subSoftwareChecker = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each constructor overwrites this, so Destruct reaches only the most recently created
        /// form.
        /// </summary>
        private static RegistryForm registryForm = null;
        
        #endregion


        #region Constructors
        public RegistryForm(DecrypterFactory decryptfactory)
        {
            decryptFactory = decryptfactory;
            InitializeComponent();
            
            // Must follow InitializeComponent, because it fills comboBoxRegistryMode, which
            // InitializeComponent creates.
            Initialize();
            registryForm = this;
        }

        /// <summary>
        /// When you want to destory this form, please call, all the system resources
        /// will be released.
        /// </summary>
        public static void Destruct()
        {
            if (registryForm != null)
            {
                registryForm.Dispose();
            }
        }

        #endregion

        #region properties

        public SoftwareDecrypter Softwaredecrypter
        {
            get { return softwareDecrypter; }
            set { softwareDecrypter = value; }
        }

        public SubSoftwareFeatureChecker SubSoftwareChecker
        {
            get { return subSoftwareChecker; }
            set { subSoftwareChecker = value; }
        }
        #endregion
        #region absolute functions
        /// <summary>
        /// This hides Form.Dispose, so it runs only through a RegistryForm reference, as Destruct
        /// uses it. It disposes the decrypter only, not the controls or the components container.
        /// </summary>
        public new void Dispose()
        {
            softwareDecrypter.Dispose();
        }

        private void Initialize()
        {
            if (decryptFactory != null)
            {
                softwareDecrypter = new SoftwareDecrypter(decryptFactory);
                // Inside the constructor subSoftwareChecker can only still be null, since the
                // property setter cannot run before construction ends; RegistryFormLoad assigns it
                // again.
                softwareDecrypter.RegistryChecker.SubSoftwareChecker = subSoftwareChecker;
            }
            
            comboBoxRegistryMode.Items.Clear();
            // Entries are later matched by their localized string, not by index, so their order
            // does not affect which mode is picked.
            comboBoxRegistryMode.Items.Add(Resources.strDongleMode);
            comboBoxRegistryMode.Items.Add(Resources.strMachineMode);
        }
        
        private void RegistryFormLoad(object sender, EventArgs e)
        {
            // With no factory the decrypter is never created and the form stays blank.
            if (softwareDecrypter == null)
            {
                return;
            }

            softwareDecrypter.InitializeDecrypter();
            // Passes on a checker set through the SubSoftwareChecker property after construction.
            softwareDecrypter.RegistryChecker.SubSoftwareChecker = subSoftwareChecker;

            DecryptSettings decryptSettings = softwareDecrypter.DecryptSetting;
            if (decryptSettings == null)
            {
                return;
            }

            if (decryptSettings.RegisterMode == RegisterModeEnum.MachineMode)
            {
                // Setting SelectedItem to a different entry raises SelectedIndexChanged, so the
                // mode handler runs and refreshes the form before the check below repeats that
                // work.
                comboBoxRegistryMode.SelectedItem = Resources.strMachineMode;
            }
            else if (decryptSettings.RegisterMode == RegisterModeEnum.DongleMode)
            {
                comboBoxRegistryMode.SelectedItem = Resources.strDongleMode;
            }

            softwareDecrypter.CheckHardwareInformation();
            UpdateForm();
        }

        private void ButtonRegisterClick(object sender, EventArgs e)
        {
            if (softwareDecrypter == null)
            {
                return;
            }
            // The decrypter is told the current mode and the hardware is read again, so the typed
            // code is checked against the mode now selected.
            softwareDecrypter.RegistryModeChanged();
            softwareDecrypter.CheckHardwareInformation();
            softwareDecrypter.Register(textBoxRegistryCode.Text);
            UpdateForm();
        }
        
        private void ClearForm()
        {
            textBoxRequestCode.Text = "";
            textBoxValidDate.Text = "";
            textBoxFeature.Text = "";
            textBoxRegistryCode.Text = "";
            textBoxInformation.Text = "";
        }
        
        private void UpdateForm()
        {
            ClearForm();
            
            // All three must be non-null; otherwise the fields stay empty after ClearForm.
            DecryptSettings decryptSettings = softwareDecrypter.DecryptSetting;            
            RegistryParameters registryParameters = softwareDecrypter.GetRegistryParameters();
            RegistryResult registryResult = softwareDecrypter.GetRegistryResult();
            
            if (decryptSettings == null || registryParameters == null || registryResult == null)
            {
                return;
            }
            
            textBoxRequestCode.Text = softwareDecrypter.CheckItems.RequestCode;
            textBoxValidDate.Text = registryResult.ValidDate;
            textBoxFeature.Text = registryResult.ModuleEnabledDescription;
            textBoxRegistryCode.Text = registryParameters.RegistryCode;
            // A valid result shows the information text and an invalid one the error text; warning
            // text is never shown here.
            if (registryResult.IsValid)
            {
                textBoxInformation.Text = registryResult.InformationDescription;
            }
            else
            {
                textBoxInformation.Text = registryResult.ErrorDescription;
            }

            // Dongle initialization only makes sense in dongle mode, so the button is turned off
            // in machine mode.
            buttonInitialize.Enabled = true;
            if (decryptSettings.RegisterMode == RegisterModeEnum.MachineMode)
            {
                buttonInitialize.Enabled = false;
            }
        }
        void comboBoxRegistryMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When nothing is selected, item is null, neither branch matches and the mode stays as
            // it was, but the decrypter is still refreshed. The == operator compares the string
            // contents.
            string item = (string)comboBoxRegistryMode.SelectedItem;
            DecryptSettings decryptSettings = softwareDecrypter.DecryptSetting;
            
            if (decryptSettings == null)
            {
                return;
            }

            if (item == Resources.strMachineMode)
            {
                decryptSettings.RegisterMode = RegisterModeEnum.MachineMode;
            }
            else if (item == Resources.strDongleMode)
            {
                decryptSettings.RegisterMode = RegisterModeEnum.DongleMode;
            }
            
            softwareDecrypter.RegistryModeChanged();
            softwareDecrypter.CheckHardwareInformation();
            UpdateForm();
        }
        void button_OK_Click(object sender, EventArgs e)
        {
            if (softwareDecrypter != null)
            {
                // The mode picked in the combo already changed the settings in memory, but it is
                // written out only here; Cancel leaves it unsaved.
                softwareDecrypter.SaveDecryptSettings();
                softwareDecrypter.Dispose();
            }
            
            Close();
        }
        
        void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// The button is disabled during the dongle card call and then enabled again. The mode
        /// handler is then called directly to re-read the hardware and refresh the form, as if the
        /// mode had been chosen again.
        /// </summary>
        private void buttonInitialize_Click(object sender, EventArgs e)
        {
            string errorMessage = "";
            buttonInitialize.Enabled = false;
            DecryptLibCLR.DecrypterCLR.InitDongleCard(ref errorMessage);
            buttonInitialize.Enabled = true;
            comboBoxRegistryMode_SelectedIndexChanged(this, new EventArgs());
        }
        #endregion

        #region designer
        /// <summary>
        /// This runs on the base Form's disposal path, apart from the hiding Dispose above, and
        /// frees the components container before the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resource file through ApplyResources.
        /// Every text box except the registry code is read-only, and the combo is a drop-down list,
        /// so only the two modes added in Initialize can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistryForm));
            this.labelRequestCode = new System.Windows.Forms.Label();
            this.textBoxRequestCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelValidDate = new System.Windows.Forms.Label();
            this.textBoxValidDate = new System.Windows.Forms.TextBox();
            this.labelFeature = new System.Windows.Forms.Label();
            this.textBoxFeature = new System.Windows.Forms.TextBox();
            this.labelRegistryCode = new System.Windows.Forms.Label();
            this.textBoxRegistryCode = new System.Windows.Forms.TextBox();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.labelInformation = new System.Windows.Forms.Label();
            this.textBoxInformation = new System.Windows.Forms.TextBox();
            this.comboBoxRegistryMode = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.buttonInitialize = new System.Windows.Forms.Button();
            this.SuspendLayout();

            resources.ApplyResources(this.labelRequestCode, "labelRequestCode");
            this.labelRequestCode.Name = "labelRequestCode";

            resources.ApplyResources(this.textBoxRequestCode, "textBoxRequestCode");
            this.textBoxRequestCode.Name = "textBoxRequestCode";
            this.textBoxRequestCode.ReadOnly = true;

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            resources.ApplyResources(this.labelValidDate, "labelValidDate");
            this.labelValidDate.Name = "labelValidDate";

            resources.ApplyResources(this.textBoxValidDate, "textBoxValidDate");
            this.textBoxValidDate.Name = "textBoxValidDate";
            this.textBoxValidDate.ReadOnly = true;

            resources.ApplyResources(this.labelFeature, "labelFeature");
            this.labelFeature.Name = "labelFeature";

            resources.ApplyResources(this.textBoxFeature, "textBoxFeature");
            this.textBoxFeature.Name = "textBoxFeature";
            this.textBoxFeature.ReadOnly = true;

            resources.ApplyResources(this.labelRegistryCode, "labelRegistryCode");
            this.labelRegistryCode.Name = "labelRegistryCode";

            resources.ApplyResources(this.textBoxRegistryCode, "textBoxRegistryCode");
            this.textBoxRegistryCode.Name = "textBoxRegistryCode";

            resources.ApplyResources(this.buttonRegister, "buttonRegister");
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.ButtonRegisterClick);

            resources.ApplyResources(this.labelInformation, "labelInformation");
            this.labelInformation.Name = "labelInformation";

            resources.ApplyResources(this.textBoxInformation, "textBoxInformation");
            this.textBoxInformation.Name = "textBoxInformation";
            this.textBoxInformation.ReadOnly = true;

            resources.ApplyResources(this.comboBoxRegistryMode, "comboBoxRegistryMode");
            this.comboBoxRegistryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegistryMode.FormattingEnabled = true;
            this.comboBoxRegistryMode.Name = "comboBoxRegistryMode";
            this.comboBoxRegistryMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegistryMode_SelectedIndexChanged);

            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);

            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);

            resources.ApplyResources(this.buttonInitialize, "buttonInitialize");
            this.buttonInitialize.Name = "buttonInitialize";
            this.buttonInitialize.UseVisualStyleBackColor = true;
            this.buttonInitialize.Click += new System.EventHandler(this.buttonInitialize_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonInitialize);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBoxRegistryMode);
            this.Controls.Add(this.textBoxInformation);
            this.Controls.Add(this.labelInformation);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.textBoxRegistryCode);
            this.Controls.Add(this.labelRegistryCode);
            this.Controls.Add(this.textBoxFeature);
            this.Controls.Add(this.labelFeature);
            this.Controls.Add(this.textBoxValidDate);
            this.Controls.Add(this.labelValidDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxRequestCode);
            this.Controls.Add(this.labelRequestCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistryForm";
            this.ShowIcon = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.RegistryFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
