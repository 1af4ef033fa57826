namespace FormMain
{
    partial class FormSample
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSample));
            this.listBoxLines = new System.Windows.Forms.ListBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelDistance = new System.Windows.Forms.Label();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.buttonSample = new System.Windows.Forms.Button();
            this.labelAngle = new System.Windows.Forms.Label();
            this.textBoxAngle = new System.Windows.Forms.TextBox();
            this.labelInstall = new System.Windows.Forms.Label();
            this.textBoxInstall = new System.Windows.Forms.TextBox();
            this.buttonAttitude = new System.Windows.Forms.Button();
            this.labelResult = new System.Windows.Forms.Label();
            this.checkBoxDelete = new System.Windows.Forms.CheckBox();
            this.checkBoxManualSample = new System.Windows.Forms.CheckBox();
            this.checkBoxManualInsert = new System.Windows.Forms.CheckBox();
            this.checkBoxIntervalSample = new System.Windows.Forms.CheckBox();
            this.dxfControl2DX = new GARVIVEX.HydroNav.Control.DXFControl2DX();
            this.deepSampleControl = new GARVIVEX.HydroNav.Control.DeepSampleControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxLines
            // 
            resources.ApplyResources(this.listBoxLines, "listBoxLines");
            this.listBoxLines.Name = "listBoxLines";
            this.listBoxLines.SelectedIndexChanged += new System.EventHandler(this.listBoxLines_SelectedIndexChanged);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Controls.Add(this.labelDistance);
            this.panelTop.Controls.Add(this.textBoxDistance);
            this.panelTop.Controls.Add(this.comboBoxType);
            this.panelTop.Controls.Add(this.buttonSample);
            this.panelTop.Controls.Add(this.labelAngle);
            this.panelTop.Controls.Add(this.textBoxAngle);
            this.panelTop.Controls.Add(this.labelInstall);
            this.panelTop.Controls.Add(this.textBoxInstall);
            this.panelTop.Controls.Add(this.buttonAttitude);
            this.panelTop.Controls.Add(this.labelResult);
            this.panelTop.Controls.Add(this.checkBoxDelete);
            this.panelTop.Controls.Add(this.checkBoxManualSample);
            this.panelTop.Controls.Add(this.checkBoxManualInsert);
            this.panelTop.Controls.Add(this.checkBoxIntervalSample);
            this.panelTop.Name = "panelTop";
            // 
            // labelDistance
            // 
            resources.ApplyResources(this.labelDistance, "labelDistance");
            this.labelDistance.ForeColor = System.Drawing.Color.White;
            this.labelDistance.Name = "labelDistance";
            // 
            // textBoxDistance
            // 
            resources.ApplyResources(this.textBoxDistance, "textBoxDistance");
            this.textBoxDistance.Name = "textBoxDistance";
            // 
            // comboBoxType
            // 
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Items.AddRange(new object[] {
            resources.GetString("comboBoxType.Items"),
            resources.GetString("comboBoxType.Items1")});
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Name = "comboBoxType";
            // 
            // buttonSample
            // 
            resources.ApplyResources(this.buttonSample, "buttonSample");
            this.buttonSample.UseVisualStyleBackColor = true;
            this.buttonSample.Name = "buttonSample";
            this.buttonSample.Click += new System.EventHandler(this.buttonSample_Click);
            // 
            // labelAngle
            // 
            resources.ApplyResources(this.labelAngle, "labelAngle");
            this.labelAngle.ForeColor = System.Drawing.Color.White;
            this.labelAngle.Name = "labelAngle";
            // 
            // textBoxAngle
            // 
            resources.ApplyResources(this.textBoxAngle, "textBoxAngle");
            this.textBoxAngle.Name = "textBoxAngle";
            // 
            // labelInstall
            // 
            resources.ApplyResources(this.labelInstall, "labelInstall");
            this.labelInstall.ForeColor = System.Drawing.Color.White;
            this.labelInstall.Name = "labelInstall";
            // 
            // textBoxInstall
            // 
            resources.ApplyResources(this.textBoxInstall, "textBoxInstall");
            this.textBoxInstall.Name = "textBoxInstall";
            // 
            // buttonAttitude
            // 
            resources.ApplyResources(this.buttonAttitude, "buttonAttitude");
            this.buttonAttitude.UseVisualStyleBackColor = true;
            this.buttonAttitude.Name = "buttonAttitude";
            this.buttonAttitude.Click += new System.EventHandler(this.buttonAttitude_Click);
            // 
            // labelResult
            // 
            resources.ApplyResources(this.labelResult, "labelResult");
            this.labelResult.ForeColor = System.Drawing.Color.White;
            this.labelResult.Name = "labelResult";
            // 
            // checkBoxDelete
            // 
            resources.ApplyResources(this.checkBoxDelete, "checkBoxDelete");
            this.checkBoxDelete.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelete.Name = "checkBoxDelete";
            this.checkBoxDelete.CheckedChanged += new System.EventHandler(this.checkBoxDelete_CheckedChanged);
            // 
            // checkBoxManualSample
            // 
            resources.ApplyResources(this.checkBoxManualSample, "checkBoxManualSample");
            this.checkBoxManualSample.ForeColor = System.Drawing.Color.White;
            this.checkBoxManualSample.Name = "checkBoxManualSample";
            this.checkBoxManualSample.CheckedChanged += new System.EventHandler(this.checkBoxManualSample_CheckedChanged);
            // 
            // checkBoxManualInsert
            // 
            resources.ApplyResources(this.checkBoxManualInsert, "checkBoxManualInsert");
            this.checkBoxManualInsert.ForeColor = System.Drawing.Color.White;
            this.checkBoxManualInsert.Name = "checkBoxManualInsert";
            this.checkBoxManualInsert.CheckedChanged += new System.EventHandler(this.checkBoxManualInsert_CheckedChanged);
            // 
            // checkBoxIntervalSample
            // 
            resources.ApplyResources(this.checkBoxIntervalSample, "checkBoxIntervalSample");
            this.checkBoxIntervalSample.ForeColor = System.Drawing.Color.White;
            this.checkBoxIntervalSample.Name = "checkBoxIntervalSample";
            this.checkBoxIntervalSample.CheckedChanged += new System.EventHandler(this.checkBoxIntervalSample_CheckedChanged);
            // 
            // dxfControl2DX
            // 
            resources.ApplyResources(this.dxfControl2DX, "dxfControl2DX");
            this.dxfControl2DX.Name = "dxfControl2DX";
            // 
            // deepSampleControl
            // 
            resources.ApplyResources(this.deepSampleControl, "deepSampleControl");
            this.deepSampleControl.Name = "deepSampleControl";
            // 
            // FormSample
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.deepSampleControl);
            this.Controls.Add(this.dxfControl2DX);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.listBoxLines);
            this.Name = "FormSample";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxLines;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelDistance;
        private System.Windows.Forms.TextBox textBoxDistance;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Button buttonSample;
        private System.Windows.Forms.Label labelAngle;
        private System.Windows.Forms.TextBox textBoxAngle;
        private System.Windows.Forms.Label labelInstall;
        private System.Windows.Forms.TextBox textBoxInstall;
        private System.Windows.Forms.Button buttonAttitude;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.CheckBox checkBoxDelete;
        private System.Windows.Forms.CheckBox checkBoxManualSample;
        private System.Windows.Forms.CheckBox checkBoxManualInsert;
        private System.Windows.Forms.CheckBox checkBoxIntervalSample;
        private GARVIVEX.HydroNav.Control.DXFControl2DX dxfControl2DX;
        private GARVIVEX.HydroNav.Control.DeepSampleControl deepSampleControl;
    }
}
