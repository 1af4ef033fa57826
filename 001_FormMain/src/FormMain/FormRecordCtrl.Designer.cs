namespace FormMain
{
    partial class FormRecordCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecordCtrl));
            this.labelWay = new System.Windows.Forms.Label();
            this.comboBoxWay = new System.Windows.Forms.ComboBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.labelDistance = new System.Windows.Forms.Label();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.labelFix = new System.Windows.Forms.Label();
            this.comboBoxFix = new System.Windows.Forms.ComboBox();
            this.labelStd = new System.Windows.Forms.Label();
            this.comboBoxStd = new System.Windows.Forms.ComboBox();
            this.labelStdp = new System.Windows.Forms.Label();
            this.textBoxStdp = new System.Windows.Forms.TextBox();
            this.labelStdh = new System.Windows.Forms.Label();
            this.textBoxStdh = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWay
            // 
            resources.ApplyResources(this.labelWay, "labelWay");
            this.labelWay.ForeColor = System.Drawing.Color.White;
            this.labelWay.Name = "labelWay";
            // 
            // comboBoxWay
            // 
            resources.ApplyResources(this.comboBoxWay, "comboBoxWay");
            this.comboBoxWay.Items.AddRange(new object[] {
            resources.GetString("comboBoxWay.Items"),
            resources.GetString("comboBoxWay.Items1"),
            resources.GetString("comboBoxWay.Items2")});
            this.comboBoxWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWay.Name = "comboBoxWay";
            // 
            // labelTime
            // 
            resources.ApplyResources(this.labelTime, "labelTime");
            this.labelTime.ForeColor = System.Drawing.Color.White;
            this.labelTime.Name = "labelTime";
            // 
            // textBoxTime
            // 
            resources.ApplyResources(this.textBoxTime, "textBoxTime");
            this.textBoxTime.Name = "textBoxTime";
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
            // labelFix
            // 
            resources.ApplyResources(this.labelFix, "labelFix");
            this.labelFix.ForeColor = System.Drawing.Color.White;
            this.labelFix.Name = "labelFix";
            // 
            // comboBoxFix
            // 
            resources.ApplyResources(this.comboBoxFix, "comboBoxFix");
            this.comboBoxFix.Items.AddRange(new object[] {
            resources.GetString("comboBoxFix.Items"),
            resources.GetString("comboBoxFix.Items1"),
            resources.GetString("comboBoxFix.Items2"),
            resources.GetString("comboBoxFix.Items3"),
            resources.GetString("comboBoxFix.Items4")});
            this.comboBoxFix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFix.Name = "comboBoxFix";
            // 
            // labelStd
            // 
            resources.ApplyResources(this.labelStd, "labelStd");
            this.labelStd.ForeColor = System.Drawing.Color.White;
            this.labelStd.Name = "labelStd";
            // 
            // comboBoxStd
            // 
            resources.ApplyResources(this.comboBoxStd, "comboBoxStd");
            this.comboBoxStd.Items.AddRange(new object[] {
            resources.GetString("comboBoxStd.Items"),
            resources.GetString("comboBoxStd.Items1"),
            resources.GetString("comboBoxStd.Items2"),
            resources.GetString("comboBoxStd.Items3")});
            this.comboBoxStd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStd.Name = "comboBoxStd";
            // 
            // labelStdp
            // 
            resources.ApplyResources(this.labelStdp, "labelStdp");
            this.labelStdp.ForeColor = System.Drawing.Color.White;
            this.labelStdp.Name = "labelStdp";
            // 
            // textBoxStdp
            // 
            resources.ApplyResources(this.textBoxStdp, "textBoxStdp");
            this.textBoxStdp.Name = "textBoxStdp";
            // 
            // labelStdh
            // 
            resources.ApplyResources(this.labelStdh, "labelStdh");
            this.labelStdh.ForeColor = System.Drawing.Color.White;
            this.labelStdh.Name = "labelStdh";
            // 
            // textBoxStdh
            // 
            resources.ApplyResources(this.textBoxStdh, "textBoxStdh");
            this.textBoxStdh.Name = "textBoxStdh";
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
            // FormRecordCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxStdh);
            this.Controls.Add(this.labelStdh);
            this.Controls.Add(this.textBoxStdp);
            this.Controls.Add(this.labelStdp);
            this.Controls.Add(this.comboBoxStd);
            this.Controls.Add(this.labelStd);
            this.Controls.Add(this.comboBoxFix);
            this.Controls.Add(this.labelFix);
            this.Controls.Add(this.textBoxDistance);
            this.Controls.Add(this.labelDistance);
            this.Controls.Add(this.textBoxTime);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.comboBoxWay);
            this.Controls.Add(this.labelWay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecordCtrl";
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

        private System.Windows.Forms.Label labelWay;
        private System.Windows.Forms.ComboBox comboBoxWay;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.TextBox textBoxTime;
        private System.Windows.Forms.Label labelDistance;
        private System.Windows.Forms.TextBox textBoxDistance;
        private System.Windows.Forms.Label labelFix;
        private System.Windows.Forms.ComboBox comboBoxFix;
        private System.Windows.Forms.Label labelStd;
        private System.Windows.Forms.ComboBox comboBoxStd;
        private System.Windows.Forms.Label labelStdp;
        private System.Windows.Forms.TextBox textBoxStdp;
        private System.Windows.Forms.Label labelStdh;
        private System.Windows.Forms.TextBox textBoxStdh;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
