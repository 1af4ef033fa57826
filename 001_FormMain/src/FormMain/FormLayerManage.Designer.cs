namespace FormMain
{
    partial class FormLayerManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLayerManage));
            this.labelLayers = new System.Windows.Forms.Label();
            this.checkedListBoxLayers = new System.Windows.Forms.CheckedListBox();
            this.checkBoxPointLock = new System.Windows.Forms.CheckBox();
            this.checkBoxLineLock = new System.Windows.Forms.CheckBox();
            this.buttonPColor = new System.Windows.Forms.Button();
            this.labelDxf = new System.Windows.Forms.Label();
            this.textBoxDxf = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLayers
            // 
            resources.ApplyResources(this.labelLayers, "labelLayers");
            this.labelLayers.ForeColor = System.Drawing.Color.White;
            this.labelLayers.Name = "labelLayers";
            // 
            // checkedListBoxLayers
            // 
            resources.ApplyResources(this.checkedListBoxLayers, "checkedListBoxLayers");
            this.checkedListBoxLayers.Items.AddRange(new object[] {
            resources.GetString("checkedListBoxLayers.Items"),
            resources.GetString("checkedListBoxLayers.Items1"),
            resources.GetString("checkedListBoxLayers.Items2"),
            resources.GetString("checkedListBoxLayers.Items3"),
            resources.GetString("checkedListBoxLayers.Items4"),
            resources.GetString("checkedListBoxLayers.Items5"),
            resources.GetString("checkedListBoxLayers.Items6")});
            this.checkedListBoxLayers.CheckOnClick = true;
            this.checkedListBoxLayers.Name = "checkedListBoxLayers";
            this.checkedListBoxLayers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxLayers_ItemCheck);
            // 
            // checkBoxPointLock
            // 
            resources.ApplyResources(this.checkBoxPointLock, "checkBoxPointLock");
            this.checkBoxPointLock.ForeColor = System.Drawing.Color.White;
            this.checkBoxPointLock.Name = "checkBoxPointLock";
            this.checkBoxPointLock.CheckedChanged += new System.EventHandler(this.checkBoxLock_CheckedChanged);
            // 
            // checkBoxLineLock
            // 
            resources.ApplyResources(this.checkBoxLineLock, "checkBoxLineLock");
            this.checkBoxLineLock.ForeColor = System.Drawing.Color.White;
            this.checkBoxLineLock.Name = "checkBoxLineLock";
            this.checkBoxLineLock.CheckedChanged += new System.EventHandler(this.checkBoxLock_CheckedChanged);
            // 
            // buttonPColor
            // 
            resources.ApplyResources(this.buttonPColor, "buttonPColor");
            this.buttonPColor.UseVisualStyleBackColor = true;
            this.buttonPColor.Name = "buttonPColor";
            this.buttonPColor.Click += new System.EventHandler(this.buttonPColor_Click);
            // 
            // labelDxf
            // 
            resources.ApplyResources(this.labelDxf, "labelDxf");
            this.labelDxf.ForeColor = System.Drawing.Color.White;
            this.labelDxf.Name = "labelDxf";
            // 
            // textBoxDxf
            // 
            resources.ApplyResources(this.textBoxDxf, "textBoxDxf");
            this.textBoxDxf.Name = "textBoxDxf";
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormLayerManage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxDxf);
            this.Controls.Add(this.labelDxf);
            this.Controls.Add(this.buttonPColor);
            this.Controls.Add(this.checkBoxLineLock);
            this.Controls.Add(this.checkBoxPointLock);
            this.Controls.Add(this.checkedListBoxLayers);
            this.Controls.Add(this.labelLayers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLayerManage";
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

        private System.Windows.Forms.Label labelLayers;
        private System.Windows.Forms.CheckedListBox checkedListBoxLayers;
        private System.Windows.Forms.CheckBox checkBoxPointLock;
        private System.Windows.Forms.CheckBox checkBoxLineLock;
        private System.Windows.Forms.Button buttonPColor;
        private System.Windows.Forms.Label labelDxf;
        private System.Windows.Forms.TextBox textBoxDxf;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonClose;
    }
}
