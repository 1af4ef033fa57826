namespace FormMain
{
    partial class FormGPSSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGPSSetting));
            this.labelCommType = new System.Windows.Forms.Label();
            this.comboBoxCommType = new System.Windows.Forms.ComboBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.labelRemotePort = new System.Windows.Forms.Label();
            this.textBoxRemotePort = new System.Windows.Forms.TextBox();
            this.labelLocalPort = new System.Windows.Forms.Label();
            this.textBoxLocalPort = new System.Windows.Forms.TextBox();
            this.labelMount = new System.Windows.Forms.Label();
            this.textBoxMount = new System.Windows.Forms.TextBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelFormat = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.labelAntenna = new System.Windows.Forms.Label();
            this.comboBoxAntenna = new System.Windows.Forms.ComboBox();
            this.labelToBottom = new System.Windows.Forms.Label();
            this.textBoxToBottom = new System.Windows.Forms.TextBox();
            this.labelOffset = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.textBoxH = new System.Windows.Forms.TextBox();
            this.checkBoxConnect = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCommType
            // 
            resources.ApplyResources(this.labelCommType, "labelCommType");
            this.labelCommType.ForeColor = System.Drawing.Color.White;
            this.labelCommType.Name = "labelCommType";
            // 
            // comboBoxCommType
            // 
            resources.ApplyResources(this.comboBoxCommType, "comboBoxCommType");
            this.comboBoxCommType.Items.AddRange(new object[] {
            resources.GetString("comboBoxCommType.Items"),
            resources.GetString("comboBoxCommType.Items1"),
            resources.GetString("comboBoxCommType.Items2"),
            resources.GetString("comboBoxCommType.Items3"),
            resources.GetString("comboBoxCommType.Items4"),
            resources.GetString("comboBoxCommType.Items5")});
            this.comboBoxCommType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommType.Name = "comboBoxCommType";
            this.comboBoxCommType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType_SelectedIndexChanged);
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.ForeColor = System.Drawing.Color.White;
            this.labelPort.Name = "labelPort";
            // 
            // comboBoxPort
            // 
            resources.ApplyResources(this.comboBoxPort, "comboBoxPort");
            this.comboBoxPort.Name = "comboBoxPort";
            // 
            // labelBaud
            // 
            resources.ApplyResources(this.labelBaud, "labelBaud");
            this.labelBaud.ForeColor = System.Drawing.Color.White;
            this.labelBaud.Name = "labelBaud";
            // 
            // comboBoxBaud
            // 
            resources.ApplyResources(this.comboBoxBaud, "comboBoxBaud");
            this.comboBoxBaud.Items.AddRange(new object[] {
            resources.GetString("comboBoxBaud.Items"),
            resources.GetString("comboBoxBaud.Items1"),
            resources.GetString("comboBoxBaud.Items2"),
            resources.GetString("comboBoxBaud.Items3"),
            resources.GetString("comboBoxBaud.Items4"),
            resources.GetString("comboBoxBaud.Items5")});
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.Name = "comboBoxBaud";
            // 
            // labelIP
            // 
            resources.ApplyResources(this.labelIP, "labelIP");
            this.labelIP.ForeColor = System.Drawing.Color.White;
            this.labelIP.Name = "labelIP";
            // 
            // textBoxIP
            // 
            resources.ApplyResources(this.textBoxIP, "textBoxIP");
            this.textBoxIP.Name = "textBoxIP";
            // 
            // labelRemotePort
            // 
            resources.ApplyResources(this.labelRemotePort, "labelRemotePort");
            this.labelRemotePort.ForeColor = System.Drawing.Color.White;
            this.labelRemotePort.Name = "labelRemotePort";
            // 
            // textBoxRemotePort
            // 
            resources.ApplyResources(this.textBoxRemotePort, "textBoxRemotePort");
            this.textBoxRemotePort.Name = "textBoxRemotePort";
            // 
            // labelLocalPort
            // 
            resources.ApplyResources(this.labelLocalPort, "labelLocalPort");
            this.labelLocalPort.ForeColor = System.Drawing.Color.White;
            this.labelLocalPort.Name = "labelLocalPort";
            // 
            // textBoxLocalPort
            // 
            resources.ApplyResources(this.textBoxLocalPort, "textBoxLocalPort");
            this.textBoxLocalPort.Name = "textBoxLocalPort";
            // 
            // labelMount
            // 
            resources.ApplyResources(this.labelMount, "labelMount");
            this.labelMount.ForeColor = System.Drawing.Color.White;
            this.labelMount.Name = "labelMount";
            // 
            // textBoxMount
            // 
            resources.ApplyResources(this.textBoxMount, "textBoxMount");
            this.textBoxMount.Name = "textBoxMount";
            // 
            // labelUser
            // 
            resources.ApplyResources(this.labelUser, "labelUser");
            this.labelUser.ForeColor = System.Drawing.Color.White;
            this.labelUser.Name = "labelUser";
            // 
            // textBoxUser
            // 
            resources.ApplyResources(this.textBoxUser, "textBoxUser");
            this.textBoxUser.Name = "textBoxUser";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.Name = "textBoxPassword";
            // 
            // labelFormat
            // 
            resources.ApplyResources(this.labelFormat, "labelFormat");
            this.labelFormat.ForeColor = System.Drawing.Color.White;
            this.labelFormat.Name = "labelFormat";
            // 
            // comboBoxFormat
            // 
            resources.ApplyResources(this.comboBoxFormat, "comboBoxFormat");
            this.comboBoxFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxFormat.Items"),
            resources.GetString("comboBoxFormat.Items1"),
            resources.GetString("comboBoxFormat.Items2"),
            resources.GetString("comboBoxFormat.Items3"),
            resources.GetString("comboBoxFormat.Items4"),
            resources.GetString("comboBoxFormat.Items5"),
            resources.GetString("comboBoxFormat.Items6"),
            resources.GetString("comboBoxFormat.Items7")});
            this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormat.Name = "comboBoxFormat";
            // 
            // labelAntenna
            // 
            resources.ApplyResources(this.labelAntenna, "labelAntenna");
            this.labelAntenna.ForeColor = System.Drawing.Color.White;
            this.labelAntenna.Name = "labelAntenna";
            // 
            // comboBoxAntenna
            // 
            resources.ApplyResources(this.comboBoxAntenna, "comboBoxAntenna");
            this.comboBoxAntenna.Name = "comboBoxAntenna";
            // 
            // labelToBottom
            // 
            resources.ApplyResources(this.labelToBottom, "labelToBottom");
            this.labelToBottom.ForeColor = System.Drawing.Color.White;
            this.labelToBottom.Name = "labelToBottom";
            // 
            // textBoxToBottom
            // 
            resources.ApplyResources(this.textBoxToBottom, "textBoxToBottom");
            this.textBoxToBottom.Name = "textBoxToBottom";
            // 
            // labelOffset
            // 
            resources.ApplyResources(this.labelOffset, "labelOffset");
            this.labelOffset.ForeColor = System.Drawing.Color.White;
            this.labelOffset.Name = "labelOffset";
            // 
            // textBoxX
            // 
            resources.ApplyResources(this.textBoxX, "textBoxX");
            this.textBoxX.Name = "textBoxX";
            // 
            // textBoxY
            // 
            resources.ApplyResources(this.textBoxY, "textBoxY");
            this.textBoxY.Name = "textBoxY";
            // 
            // textBoxH
            // 
            resources.ApplyResources(this.textBoxH, "textBoxH");
            this.textBoxH.Name = "textBoxH";
            // 
            // checkBoxConnect
            // 
            resources.ApplyResources(this.checkBoxConnect, "checkBoxConnect");
            this.checkBoxConnect.ForeColor = System.Drawing.Color.White;
            this.checkBoxConnect.Name = "checkBoxConnect";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormGPSSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxConnect);
            this.Controls.Add(this.textBoxH);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.textBoxToBottom);
            this.Controls.Add(this.labelToBottom);
            this.Controls.Add(this.comboBoxAntenna);
            this.Controls.Add(this.labelAntenna);
            this.Controls.Add(this.comboBoxFormat);
            this.Controls.Add(this.labelFormat);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.textBoxMount);
            this.Controls.Add(this.labelMount);
            this.Controls.Add(this.textBoxLocalPort);
            this.Controls.Add(this.labelLocalPort);
            this.Controls.Add(this.textBoxRemotePort);
            this.Controls.Add(this.labelRemotePort);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.comboBoxBaud);
            this.Controls.Add(this.labelBaud);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxCommType);
            this.Controls.Add(this.labelCommType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGPSSetting";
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

        private System.Windows.Forms.Label labelCommType;
        private System.Windows.Forms.ComboBox comboBoxCommType;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.Label labelRemotePort;
        private System.Windows.Forms.TextBox textBoxRemotePort;
        private System.Windows.Forms.Label labelLocalPort;
        private System.Windows.Forms.TextBox textBoxLocalPort;
        private System.Windows.Forms.Label labelMount;
        private System.Windows.Forms.TextBox textBoxMount;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelFormat;
        private System.Windows.Forms.ComboBox comboBoxFormat;
        private System.Windows.Forms.Label labelAntenna;
        private System.Windows.Forms.ComboBox comboBoxAntenna;
        private System.Windows.Forms.Label labelToBottom;
        private System.Windows.Forms.TextBox textBoxToBottom;
        private System.Windows.Forms.Label labelOffset;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.TextBox textBoxY;
        private System.Windows.Forms.TextBox textBoxH;
        private System.Windows.Forms.CheckBox checkBoxConnect;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
