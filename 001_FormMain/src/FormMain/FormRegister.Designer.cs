namespace FormMain
{
    partial class FormRegister
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegister));
            this.labelStateCaption = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStateCaption
            // 
            resources.ApplyResources(this.labelStateCaption, "labelStateCaption");
            this.labelStateCaption.ForeColor = System.Drawing.Color.White;
            this.labelStateCaption.Name = "labelStateCaption";
            // 
            // labelState
            // 
            resources.ApplyResources(this.labelState, "labelState");
            this.labelState.ForeColor = System.Drawing.Color.White;
            this.labelState.Name = "labelState";
            // 
            // textBoxInfo
            // 
            resources.ApplyResources(this.textBoxInfo, "textBoxInfo");
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.Name = "textBoxInfo";
            // 
            // buttonRegister
            // 
            resources.ApplyResources(this.buttonRegister, "buttonRegister");
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormRegister
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.labelStateCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegister";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStateCaption;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonClose;
    }
}
