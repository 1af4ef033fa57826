namespace FormMain
{
    partial class FormSmallForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSmallForm));
            this.SmallForm_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSwitch = new System.Windows.Forms.Panel();
            this.chkSwitch = new System.Windows.Forms.CheckBox();
            this.panelSystem = new System.Windows.Forms.Panel();
            this.checkBoxSystem = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxCoordinate = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.checkBoxSateliteQuality = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxWaterDepth = new System.Windows.Forms.CheckBox();
            this.labelWaterDepth = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBoxCompassWindow = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.checkBoxlLineNavWindow = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBoxPointNavWindow = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxlRemotionWindow = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkBoxRawDeep = new System.Windows.Forms.CheckBox();
            this.panelPHSee = new System.Windows.Forms.Panel();
            this.chb_PHSee = new System.Windows.Forms.CheckBox();
            this.panelHydrology = new System.Windows.Forms.Panel();
            this.chkHydrology = new System.Windows.Forms.CheckBox();
            this.SmallForm_flowLayoutPanel.SuspendLayout();
            this.panelSwitch.SuspendLayout();
            this.panelSystem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelPHSee.SuspendLayout();
            this.panelHydrology.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // SmallForm_flowLayoutPanel
            // 
            resources.ApplyResources(this.SmallForm_flowLayoutPanel, "SmallForm_flowLayoutPanel");
            this.SmallForm_flowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panelSwitch);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panelSystem);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel1);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel7);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel2);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel5);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel8);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel6);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel3);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panel4);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panelPHSee);
            this.SmallForm_flowLayoutPanel.Controls.Add(this.panelHydrology);
            this.SmallForm_flowLayoutPanel.Name = "SmallForm_flowLayoutPanel";
            // 
            // panelSwitch
            // 
            resources.ApplyResources(this.panelSwitch, "panelSwitch");
            this.panelSwitch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSwitch.Controls.Add(this.chkSwitch);
            this.panelSwitch.Name = "panelSwitch";
            // 
            // chkSwitch
            // 
            resources.ApplyResources(this.chkSwitch, "chkSwitch");
            this.chkSwitch.Name = "chkSwitch";
            this.chkSwitch.UseVisualStyleBackColor = true;
            this.chkSwitch.CheckedChanged += new System.EventHandler(this.chkSwitch_CheckedChanged);
            // 
            // panelSystem
            // 
            resources.ApplyResources(this.panelSystem, "panelSystem");
            this.panelSystem.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallFrom_System;
            this.panelSystem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSystem.Controls.Add(this.checkBoxSystem);
            this.panelSystem.Name = "panelSystem";
            // 
            // checkBoxSystem
            // 
            resources.ApplyResources(this.checkBoxSystem, "checkBoxSystem");
            this.checkBoxSystem.Checked = true;
            this.checkBoxSystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSystem.Name = "checkBoxSystem";
            this.checkBoxSystem.UseVisualStyleBackColor = true;
            this.checkBoxSystem.CheckedChanged += new System.EventHandler(this.checkBoxSystem_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallForm_Coordinate_En;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.checkBoxCoordinate);
            this.panel1.Name = "panel1";
            // 
            // checkBoxCoordinate
            // 
            resources.ApplyResources(this.checkBoxCoordinate, "checkBoxCoordinate");
            this.checkBoxCoordinate.Checked = true;
            this.checkBoxCoordinate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCoordinate.Name = "checkBoxCoordinate";
            this.checkBoxCoordinate.UseVisualStyleBackColor = true;
            this.checkBoxCoordinate.CheckedChanged += new System.EventHandler(this.checkBoxCoordinate_CheckedChanged);
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallForm_SatelliteQuality;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.checkBoxSateliteQuality);
            this.panel7.Name = "panel7";
            // 
            // checkBoxSateliteQuality
            // 
            resources.ApplyResources(this.checkBoxSateliteQuality, "checkBoxSateliteQuality");
            this.checkBoxSateliteQuality.Checked = true;
            this.checkBoxSateliteQuality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSateliteQuality.Name = "checkBoxSateliteQuality";
            this.checkBoxSateliteQuality.UseVisualStyleBackColor = true;
            this.checkBoxSateliteQuality.CheckedChanged += new System.EventHandler(this.checkBoxSateliteQuality_CheckedChanged);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.checkBoxWaterDepth);
            this.panel2.Controls.Add(this.labelWaterDepth);
            this.panel2.Name = "panel2";
            // 
            // checkBoxWaterDepth
            // 
            resources.ApplyResources(this.checkBoxWaterDepth, "checkBoxWaterDepth");
            this.checkBoxWaterDepth.Checked = true;
            this.checkBoxWaterDepth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWaterDepth.Name = "checkBoxWaterDepth";
            this.checkBoxWaterDepth.UseVisualStyleBackColor = true;
            this.checkBoxWaterDepth.CheckedChanged += new System.EventHandler(this.checkBoxWaterDepth_CheckedChanged);
            // 
            // labelWaterDepth
            // 
            resources.ApplyResources(this.labelWaterDepth, "labelWaterDepth");
            this.labelWaterDepth.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelWaterDepth.ForeColor = System.Drawing.Color.Red;
            this.labelWaterDepth.Name = "labelWaterDepth";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.checkBoxCompassWindow);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Name = "panel5";
            // 
            // checkBoxCompassWindow
            // 
            resources.ApplyResources(this.checkBoxCompassWindow, "checkBoxCompassWindow");
            this.checkBoxCompassWindow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxCompassWindow.Checked = true;
            this.checkBoxCompassWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCompassWindow.Name = "checkBoxCompassWindow";
            this.checkBoxCompassWindow.UseVisualStyleBackColor = false;
            this.checkBoxCompassWindow.CheckedChanged += new System.EventHandler(this.checkBoxCompassWindow_CheckedChanged);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.Compass;
            this.pictureBox1.Image = global::GARVIVEX.HydroNav.UI.Properties.Resources.Needle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallForm_Line_Nav;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.checkBoxlLineNavWindow);
            this.panel8.Name = "panel8";
            // 
            // checkBoxlLineNavWindow
            // 
            resources.ApplyResources(this.checkBoxlLineNavWindow, "checkBoxlLineNavWindow");
            this.checkBoxlLineNavWindow.Name = "checkBoxlLineNavWindow";
            this.checkBoxlLineNavWindow.UseVisualStyleBackColor = true;
            this.checkBoxlLineNavWindow.CheckedChanged += new System.EventHandler(this.checkBoxlLineNavWindow_CheckedChanged);
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallForm_Point_Nav;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.checkBoxPointNavWindow);
            this.panel6.Name = "panel6";
            // 
            // checkBoxPointNavWindow
            // 
            resources.ApplyResources(this.checkBoxPointNavWindow, "checkBoxPointNavWindow");
            this.checkBoxPointNavWindow.Name = "checkBoxPointNavWindow";
            this.checkBoxPointNavWindow.UseVisualStyleBackColor = true;
            this.checkBoxPointNavWindow.CheckedChanged += new System.EventHandler(this.checkBoxPointNavWindow_CheckedChanged);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallForm_Motion_En;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.checkBoxlRemotionWindow);
            this.panel3.Name = "panel3";
            // 
            // checkBoxlRemotionWindow
            // 
            resources.ApplyResources(this.checkBoxlRemotionWindow, "checkBoxlRemotionWindow");
            this.checkBoxlRemotionWindow.Name = "checkBoxlRemotionWindow";
            this.checkBoxlRemotionWindow.UseVisualStyleBackColor = true;
            this.checkBoxlRemotionWindow.CheckedChanged += new System.EventHandler(this.checkBoxlRemotionWindow_CheckedChanged);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallForm_RawDeep;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.chkBoxRawDeep);
            this.panel4.Name = "panel4";
            // 
            // chkBoxRawDeep
            // 
            resources.ApplyResources(this.chkBoxRawDeep, "chkBoxRawDeep");
            this.chkBoxRawDeep.Name = "chkBoxRawDeep";
            this.chkBoxRawDeep.UseVisualStyleBackColor = true;
            this.chkBoxRawDeep.CheckedChanged += new System.EventHandler(this.chkBoxRawDeep_CheckedChanged);
            // 
            // panelPHSee
            // 
            resources.ApplyResources(this.panelPHSee, "panelPHSee");
            this.panelPHSee.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.SmallForm_Yaw_View;
            this.panelPHSee.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPHSee.Controls.Add(this.chb_PHSee);
            this.panelPHSee.Name = "panelPHSee";
            // 
            // chb_PHSee
            // 
            resources.ApplyResources(this.chb_PHSee, "chb_PHSee");
            this.chb_PHSee.Name = "chb_PHSee";
            this.chb_PHSee.UseVisualStyleBackColor = true;
            this.chb_PHSee.CheckedChanged += new System.EventHandler(this.chb_PHSee_CheckedChanged);
            // 
            // panelHydrology
            // 
            resources.ApplyResources(this.panelHydrology, "panelHydrology");
            this.panelHydrology.BackgroundImage = global::GARVIVEX.HydroNav.UI.Properties.Resources.hydrology_chs;
            this.panelHydrology.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHydrology.Controls.Add(this.chkHydrology);
            this.panelHydrology.Name = "panelHydrology";
            // 
            // chkHydrology
            // 
            resources.ApplyResources(this.chkHydrology, "chkHydrology");
            this.chkHydrology.Name = "chkHydrology";
            this.chkHydrology.UseVisualStyleBackColor = true;
            this.chkHydrology.CheckedChanged += new System.EventHandler(this.chkHydrology_CheckedChanged);
            // 
            // FormSmallForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.SmallForm_flowLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSmallForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSmallForm_FormClosing);
            this.Load += new System.EventHandler(this.FormSmallForm_Load);
            this.SmallForm_flowLayoutPanel.ResumeLayout(false);
            this.panelSwitch.ResumeLayout(false);
            this.panelSwitch.PerformLayout();
            this.panelSystem.ResumeLayout(false);
            this.panelSystem.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelPHSee.ResumeLayout(false);
            this.panelPHSee.PerformLayout();
            this.panelHydrology.ResumeLayout(false);
            this.panelHydrology.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel SmallForm_flowLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelSystem;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox checkBoxWaterDepth;
        private System.Windows.Forms.Label labelWaterDepth;
        private System.Windows.Forms.CheckBox checkBoxCompassWindow;
        private System.Windows.Forms.CheckBox checkBoxPointNavWindow;
        private System.Windows.Forms.CheckBox checkBoxlLineNavWindow;
        private System.Windows.Forms.CheckBox checkBoxSystem;
        private System.Windows.Forms.CheckBox checkBoxCoordinate;
        private System.Windows.Forms.CheckBox checkBoxSateliteQuality;
        private System.Windows.Forms.Panel panelPHSee;
        private System.Windows.Forms.CheckBox chb_PHSee;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxlRemotionWindow;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkBoxRawDeep;
        private System.Windows.Forms.Panel panelSwitch;
        private System.Windows.Forms.CheckBox chkSwitch;
        private System.Windows.Forms.Panel panelHydrology;
        private System.Windows.Forms.CheckBox chkHydrology;
    }
}
