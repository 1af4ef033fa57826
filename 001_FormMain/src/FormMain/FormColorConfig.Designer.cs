namespace FormMain
{
    partial class FormColorConfig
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormColorConfig));
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.panelOne = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_minheight = new System.Windows.Forms.ComboBox();
            this.cbMaxDepth = new System.Windows.Forms.ComboBox();
            this.comboBox_maxheight = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox_ColorBar = new System.Windows.Forms.PictureBox();
            this.cbMinDepth = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbMouseColor = new System.Windows.Forms.ComboBox();
            this.blue_label = new System.Windows.Forms.Label();
            this.white_label = new System.Windows.Forms.Label();
            this.red_label = new System.Windows.Forms.Label();
            this.green_label = new System.Windows.Forms.Label();
            this.black_label = new System.Windows.Forms.Label();
            this.DefaultSetting_button = new System.Windows.Forms.Button();
            this.Setting_button = new System.Windows.Forms.Button();
            this.MouseClickLine_label = new System.Windows.Forms.Label();
            this.BackColor_label = new System.Windows.Forms.Label();
            this.ColorOfCurMeasureLine_label = new System.Windows.Forms.Label();
            this.ColorOfMeasuredLine_label = new System.Windows.Forms.Label();
            this.ColorOfUnmeasureLine_label = new System.Windows.Forms.Label();
            this.panelOne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ColorBar)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panelOne
            // 
            resources.ApplyResources(this.panelOne, "panelOne");
            this.panelOne.Controls.Add(this.label2);
            this.panelOne.Controls.Add(this.comboBox_minheight);
            this.panelOne.Controls.Add(this.cbMaxDepth);
            this.panelOne.Controls.Add(this.comboBox_maxheight);
            this.panelOne.Controls.Add(this.label1);
            this.panelOne.Controls.Add(this.pictureBox_ColorBar);
            this.panelOne.Controls.Add(this.cbMinDepth);
            this.panelOne.Name = "panelOne";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox_minheight
            // 
            resources.ApplyResources(this.comboBox_minheight, "comboBox_minheight");
            this.comboBox_minheight.FormattingEnabled = true;
            this.comboBox_minheight.Items.AddRange(new object[] {
            resources.GetString("comboBox_minheight.Items"),
            resources.GetString("comboBox_minheight.Items1"),
            resources.GetString("comboBox_minheight.Items2"),
            resources.GetString("comboBox_minheight.Items3"),
            resources.GetString("comboBox_minheight.Items4"),
            resources.GetString("comboBox_minheight.Items5"),
            resources.GetString("comboBox_minheight.Items6"),
            resources.GetString("comboBox_minheight.Items7"),
            resources.GetString("comboBox_minheight.Items8"),
            resources.GetString("comboBox_minheight.Items9"),
            resources.GetString("comboBox_minheight.Items10"),
            resources.GetString("comboBox_minheight.Items11"),
            resources.GetString("comboBox_minheight.Items12")});
            this.comboBox_minheight.Name = "comboBox_minheight";
            // 
            // cbMaxDepth
            // 
            resources.ApplyResources(this.cbMaxDepth, "cbMaxDepth");
            this.cbMaxDepth.FormattingEnabled = true;
            this.cbMaxDepth.Items.AddRange(new object[] {
            resources.GetString("cbMaxDepth.Items"),
            resources.GetString("cbMaxDepth.Items1"),
            resources.GetString("cbMaxDepth.Items2"),
            resources.GetString("cbMaxDepth.Items3"),
            resources.GetString("cbMaxDepth.Items4"),
            resources.GetString("cbMaxDepth.Items5"),
            resources.GetString("cbMaxDepth.Items6"),
            resources.GetString("cbMaxDepth.Items7"),
            resources.GetString("cbMaxDepth.Items8"),
            resources.GetString("cbMaxDepth.Items9")});
            this.cbMaxDepth.Name = "cbMaxDepth";
            // 
            // comboBox_maxheight
            // 
            resources.ApplyResources(this.comboBox_maxheight, "comboBox_maxheight");
            this.comboBox_maxheight.FormattingEnabled = true;
            this.comboBox_maxheight.Items.AddRange(new object[] {
            resources.GetString("comboBox_maxheight.Items"),
            resources.GetString("comboBox_maxheight.Items1"),
            resources.GetString("comboBox_maxheight.Items2"),
            resources.GetString("comboBox_maxheight.Items3"),
            resources.GetString("comboBox_maxheight.Items4"),
            resources.GetString("comboBox_maxheight.Items5"),
            resources.GetString("comboBox_maxheight.Items6"),
            resources.GetString("comboBox_maxheight.Items7"),
            resources.GetString("comboBox_maxheight.Items8"),
            resources.GetString("comboBox_maxheight.Items9"),
            resources.GetString("comboBox_maxheight.Items10"),
            resources.GetString("comboBox_maxheight.Items11"),
            resources.GetString("comboBox_maxheight.Items12")});
            this.comboBox_maxheight.Name = "comboBox_maxheight";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox_ColorBar
            // 
            resources.ApplyResources(this.pictureBox_ColorBar, "pictureBox_ColorBar");
            this.pictureBox_ColorBar.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.Color_Bar;
            this.pictureBox_ColorBar.InitialImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.Color_Bar;
            this.pictureBox_ColorBar.Name = "pictureBox_ColorBar";
            this.pictureBox_ColorBar.TabStop = false;
            // 
            // cbMinDepth
            // 
            resources.ApplyResources(this.cbMinDepth, "cbMinDepth");
            this.cbMinDepth.FormattingEnabled = true;
            this.cbMinDepth.Items.AddRange(new object[] {
            resources.GetString("cbMinDepth.Items"),
            resources.GetString("cbMinDepth.Items1"),
            resources.GetString("cbMinDepth.Items2"),
            resources.GetString("cbMinDepth.Items3"),
            resources.GetString("cbMinDepth.Items4"),
            resources.GetString("cbMinDepth.Items5"),
            resources.GetString("cbMinDepth.Items6"),
            resources.GetString("cbMinDepth.Items7"),
            resources.GetString("cbMinDepth.Items8"),
            resources.GetString("cbMinDepth.Items9")});
            this.cbMinDepth.Name = "cbMinDepth";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.cmbMouseColor);
            this.panel2.Controls.Add(this.blue_label);
            this.panel2.Controls.Add(this.white_label);
            this.panel2.Controls.Add(this.red_label);
            this.panel2.Controls.Add(this.green_label);
            this.panel2.Controls.Add(this.black_label);
            this.panel2.Controls.Add(this.DefaultSetting_button);
            this.panel2.Controls.Add(this.Setting_button);
            this.panel2.Controls.Add(this.MouseClickLine_label);
            this.panel2.Controls.Add(this.BackColor_label);
            this.panel2.Controls.Add(this.ColorOfCurMeasureLine_label);
            this.panel2.Controls.Add(this.ColorOfMeasuredLine_label);
            this.panel2.Controls.Add(this.ColorOfUnmeasureLine_label);
            this.panel2.Name = "panel2";
            // 
            // cmbMouseColor
            // 
            resources.ApplyResources(this.cmbMouseColor, "cmbMouseColor");
            this.cmbMouseColor.FormattingEnabled = true;
            this.cmbMouseColor.Name = "cmbMouseColor";
            this.cmbMouseColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMouseColor_DrawItem);
            // 
            // blue_label
            // 
            resources.ApplyResources(this.blue_label, "blue_label");
            this.blue_label.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.blue_label.Name = "blue_label";
            this.blue_label.Click += new System.EventHandler(this.blue_label_Click);
            // 
            // white_label
            // 
            resources.ApplyResources(this.white_label, "white_label");
            this.white_label.BackColor = System.Drawing.Color.White;
            this.white_label.Name = "white_label";
            this.white_label.Click += new System.EventHandler(this.white_label_Click);
            // 
            // red_label
            // 
            resources.ApplyResources(this.red_label, "red_label");
            this.red_label.BackColor = System.Drawing.Color.Red;
            this.red_label.Name = "red_label";
            this.red_label.Click += new System.EventHandler(this.red_label_Click);
            // 
            // green_label
            // 
            resources.ApplyResources(this.green_label, "green_label");
            this.green_label.BackColor = System.Drawing.Color.LimeGreen;
            this.green_label.Name = "green_label";
            this.green_label.Click += new System.EventHandler(this.green_label_Click);
            // 
            // black_label
            // 
            resources.ApplyResources(this.black_label, "black_label");
            this.black_label.BackColor = System.Drawing.Color.Black;
            this.black_label.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.black_label.Name = "black_label";
            this.black_label.Click += new System.EventHandler(this.black_label_Click);
            // 
            // DefaultSetting_button
            // 
            resources.ApplyResources(this.DefaultSetting_button, "DefaultSetting_button");
            this.DefaultSetting_button.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.DefaultSetting_button.ForeColor = System.Drawing.Color.Black;
            this.DefaultSetting_button.Name = "DefaultSetting_button";
            this.DefaultSetting_button.UseVisualStyleBackColor = false;
            this.DefaultSetting_button.Click += new System.EventHandler(this.DefaultSetting_button_Click);
            // 
            // Setting_button
            // 
            resources.ApplyResources(this.Setting_button, "Setting_button");
            this.Setting_button.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Setting_button.ForeColor = System.Drawing.Color.Black;
            this.Setting_button.Name = "Setting_button";
            this.Setting_button.UseVisualStyleBackColor = false;
            this.Setting_button.Click += new System.EventHandler(this.Setting_button_Click);
            // 
            // MouseClickLine_label
            // 
            resources.ApplyResources(this.MouseClickLine_label, "MouseClickLine_label");
            this.MouseClickLine_label.Name = "MouseClickLine_label";
            // 
            // BackColor_label
            // 
            resources.ApplyResources(this.BackColor_label, "BackColor_label");
            this.BackColor_label.Name = "BackColor_label";
            // 
            // ColorOfCurMeasureLine_label
            // 
            resources.ApplyResources(this.ColorOfCurMeasureLine_label, "ColorOfCurMeasureLine_label");
            this.ColorOfCurMeasureLine_label.Name = "ColorOfCurMeasureLine_label";
            // 
            // ColorOfMeasuredLine_label
            // 
            resources.ApplyResources(this.ColorOfMeasuredLine_label, "ColorOfMeasuredLine_label");
            this.ColorOfMeasuredLine_label.Name = "ColorOfMeasuredLine_label";
            // 
            // ColorOfUnmeasureLine_label
            // 
            resources.ApplyResources(this.ColorOfUnmeasureLine_label, "ColorOfUnmeasureLine_label");
            this.ColorOfUnmeasureLine_label.Name = "ColorOfUnmeasureLine_label";
            // 
            // FormColorConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelOne);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColorConfig";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.Load += new System.EventHandler(this.FormColorConfig_Load);
            this.panelOne.ResumeLayout(false);
            this.panelOne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ColorBar)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Panel panelOne;
        private System.Windows.Forms.ComboBox cbMaxDepth;
        private System.Windows.Forms.ComboBox cbMinDepth;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label ColorOfCurMeasureLine_label;
        private System.Windows.Forms.Label ColorOfMeasuredLine_label;
        private System.Windows.Forms.Label ColorOfUnmeasureLine_label;
        private System.Windows.Forms.Button DefaultSetting_button;
        private System.Windows.Forms.Button Setting_button;
        private System.Windows.Forms.Label MouseClickLine_label;
        private System.Windows.Forms.Label BackColor_label;
        private System.Windows.Forms.Label red_label;
        private System.Windows.Forms.Label green_label;
        private System.Windows.Forms.Label black_label;
        private System.Windows.Forms.Label blue_label;
        private System.Windows.Forms.Label white_label;
        private System.Windows.Forms.PictureBox pictureBox_ColorBar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_minheight;
        private System.Windows.Forms.ComboBox comboBox_maxheight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbMouseColor;
    }
}
