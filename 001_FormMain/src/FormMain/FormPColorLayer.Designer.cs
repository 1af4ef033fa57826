namespace FormMain
{
    partial class FormPColorLayer
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPColorLayer));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btOpenFile = new System.Windows.Forms.Button();
            this.cmbExportFormat = new System.Windows.Forms.ComboBox();
            this.cmbGridSize = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btCreateGrid = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput_KeyPress);
            // 
            // btOpenFile
            // 
            resources.ApplyResources(this.btOpenFile, "btOpenFile");
            this.btOpenFile.ForeColor = System.Drawing.Color.Black;
            this.btOpenFile.Name = "btOpenFile";
            this.btOpenFile.UseVisualStyleBackColor = true;
            this.btOpenFile.Click += new System.EventHandler(this.btOpenFile_Click);
            // 
            // cmbExportFormat
            // 
            resources.ApplyResources(this.cmbExportFormat, "cmbExportFormat");
            this.cmbExportFormat.FormattingEnabled = true;
            this.cmbExportFormat.Items.AddRange(new object[] {
            resources.GetString("cmbExportFormat.Items"),
            resources.GetString("cmbExportFormat.Items1")});
            this.cmbExportFormat.Name = "cmbExportFormat";
            this.cmbExportFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput_KeyPress);
            // 
            // cmbGridSize
            // 
            resources.ApplyResources(this.cmbGridSize, "cmbGridSize");
            this.cmbGridSize.FormattingEnabled = true;
            this.cmbGridSize.Items.AddRange(new object[] {
            resources.GetString("cmbGridSize.Items"),
            resources.GetString("cmbGridSize.Items1"),
            resources.GetString("cmbGridSize.Items2"),
            resources.GetString("cmbGridSize.Items3"),
            resources.GetString("cmbGridSize.Items4"),
            resources.GetString("cmbGridSize.Items5"),
            resources.GetString("cmbGridSize.Items6")});
            this.cmbGridSize.Name = "cmbGridSize";
            this.cmbGridSize.SelectedIndexChanged += new System.EventHandler(this.cmbGridSize_SelectedIndexChanged);
            this.cmbGridSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btCreateGrid
            // 
            resources.ApplyResources(this.btCreateGrid, "btCreateGrid");
            this.btCreateGrid.ForeColor = System.Drawing.Color.Black;
            this.btCreateGrid.Name = "btCreateGrid";
            this.btCreateGrid.UseVisualStyleBackColor = true;
            this.btCreateGrid.Click += new System.EventHandler(this.btCreateGrid_Click);
            // 
            // btExport
            // 
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.ForeColor = System.Drawing.Color.Black;
            this.btExport.Name = "btExport";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FormPColorLayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btCreateGrid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbGridSize);
            this.Controls.Add(this.cmbExportFormat);
            this.Controls.Add(this.btOpenFile);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPColorLayer";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btOpenFile;
        private System.Windows.Forms.ComboBox cmbExportFormat;
        private System.Windows.Forms.ComboBox cmbGridSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btCreateGrid;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
    }
}
