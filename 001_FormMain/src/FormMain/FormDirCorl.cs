/*
 * Edits the heading-sensor settings held on the project's device tree: the control mode, a fixed
 * angle, whether a heading correction is applied, and the correction angle. The constructor copies
 * those values into the controls, showing the two radian angles as degree-minute-second text.
 * While the dialog is open, the radio and checkbox handlers record the chosen mode and correction
 * flag in private fields. On OK the text is parsed back to radians and range-checked, the fields
 * are written to the tree, and the configuration is saved; Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;

namespace FormMain
{
    public class FormDirCorl : RadForm
    {
        #region Private variables
        /// <summary>
        /// Shared project device tree: read once in the constructor and written only when OK passes
        /// validation.
        /// </summary>
        SensorTree tree;
        /// <summary>
        /// Filters keystrokes for both angle text boxes through arcTextBox_KeyPress.
        /// </summary>
        private ArcInputConverter arcConverter = new ArcInputConverter();
        private double _constAngle;//舷角
        private double _correctAngle;//航向改正
        private bool _isCorrectEnable;//航向改正是否激活
        /// <summary>
        /// Set only by DirCtrl_CheckedChanged, and copied to the tree on OK.
        /// </summary>
        private HeadCtrlMode _headCtrlMode;//航向结果
        #endregion

        #region Constructor
        /// <summary>
        /// 航向传感器设置
        /// </summary>
        public FormDirCorl()
        {
            InitializeComponent();

            tree = ProjectManager.HydroNavProject.DeviceTree;            
            HeadCtrlMode headCtrlMode = tree.HeadCtrlMode;
            bool isCorrectEnable = tree.IsCorrectEnable;
            double constAngle = tree.ConstAngel;
            double correctAngle = tree.CorrectAngel;           

            // Checking a radio that was not already checked raises CheckedChanged, which sets
            // _headCtrlMode and the manual box's Enabled state.
            switch (headCtrlMode)
            {
                case HeadCtrlMode.Intelligence:
                    radioButton_intelligence.Checked = true;
                    break;
                case HeadCtrlMode.BaseStation:
                    radioButton_track.Checked = true;
                    break;
                case HeadCtrlMode.DoubleGPS:
                    radioButton_doubleGPS.Checked = true;
                    break;
                case HeadCtrlMode.DoubleAntenna:
                    radioButton_doubleAntenna.Checked = true;
                    break;
                case HeadCtrlMode.Compass:
                    radioButton_compass.Checked = true;
                    break;
                case HeadCtrlMode.GyroCompass:
                    radioButton_gyro.Checked = true;
                    break;
                case HeadCtrlMode.Manual:
                    radioButton_manual.Checked = true;
                    break;
            }

            checkBox_correct.Checked = isCorrectEnable;

            _constAngle = constAngle;
            _correctAngle = correctAngle;
            // Angles are kept in radians and shown as DMS text; OK parses this text back, so the
            // display and parse formats must match.
            textBox_manual.Text = CoordinatesConverter.TranRadianToDMS(_constAngle, "00.000000");
            tb_CoorChange.Text = CoordinatesConverter.TranRadianToDMS(_correctAngle, "00.000000");
        }

        private void FormDirCorl_OK_button_Click(object sender, EventArgs e)
        {
            if (radioButton_manual.Checked == true)
            {
                // The ″ seconds mark is appended to the trimmed text before it is parsed into
                // radians. A parse failure shows a message and returns, so nothing is saved.
                if (!CoordinatesConverter.TranDMSToRadian(textBox_manual.Text.Trim() + "″", out _constAngle))
                {
                    MessageBoxEx.Show(Resources.MsgCheckHeading);
                    return;
                }
            }
            // Applies to the loaded angle too, even when manual mode is off. The accepted range is
            // [0, 2π), so 6.3 rad is rejected because 2π ≈ 6.2832.
            if ((_constAngle >= 2 * Math.PI) || (_constAngle < 0))
            {
                MessageBoxEx.Show(Resources.MsgHeadingRange);
                return;
            }
            if (checkBox_correct.Checked == true)
            {
                if (!CoordinatesConverter.TranDMSToRadian(tb_CoorChange.Text.Trim() + "″", out _correctAngle))
                {
                    MessageBoxEx.Show(Resources.MsgCheckHeadingCorrection);
                    return;
                }
            }
            // The correction must lie in [-π, π]: 3.2 rad is rejected because it is greater than π
            // ≈ 3.1416.
            if ((_correctAngle > Math.PI) || (_correctAngle < -Math.PI))
            {
                MessageBoxEx.Show(Resources.MsgHeadingCorrectionRange);
                return;
            }

            // Written only after every check has passed, so a rejected entry leaves the tree and
            // the saved configuration unchanged.
            tree.HeadCtrlMode = _headCtrlMode;
            tree.ConstAngel = _constAngle;
            tree.IsCorrectEnable = _isCorrectEnable;
            tree.CorrectAngel = _correctAngle;

            SystemConfig.SaveConfig();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region 事件处理方法
        /// <summary>
        /// All seven mode radios share this handler. Toggling a group raises it for both the
        /// cleared button and the newly checked one, and each call reads whichever radio is now
        /// checked, so both calls set the same mode.
        /// </summary>
        private void DirCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_intelligence.Checked == true)
            {
                textBox_manual.Enabled = false;
                _headCtrlMode = HeadCtrlMode.Intelligence;
            }
            else if (radioButton_track.Checked == true)
            {
                textBox_manual.Enabled = false;
                _headCtrlMode = HeadCtrlMode.BaseStation;
            }
            else if (radioButton_doubleGPS.Checked == true)
            {
                textBox_manual.Enabled = false;
                _headCtrlMode = HeadCtrlMode.DoubleGPS;
            }
            else if (radioButton_doubleAntenna.Checked == true)
            {
                textBox_manual.Enabled = false;
                _headCtrlMode = HeadCtrlMode.DoubleAntenna;
            }
            else if (radioButton_gyro.Checked == true)
            {
                textBox_manual.Enabled = false;
                _headCtrlMode = HeadCtrlMode.GyroCompass;
            }
            else if (radioButton_compass.Checked == true)
            {
                textBox_manual.Enabled = false;
                _headCtrlMode = HeadCtrlMode.Compass;
            }
            else if (radioButton_manual.Checked == true)
            {
                textBox_manual.Enabled = true;
                _headCtrlMode = HeadCtrlMode.Manual;
            }
        }


        /// <summary>
        /// Keeps _isCorrectEnable and the correction box's Enabled state in step with the checkbox;
        /// OK reads the field rather than the control.
        /// </summary>
        private void HeadCtrl_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_correct.Checked)
            {
                _isCorrectEnable = true;
                tb_CoorChange.Enabled = true;
            }
            else
            {
                _isCorrectEnable = false;
                tb_CoorChange.Enabled = false;
            }
        }

        private void arcTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The cast assumes the handler is attached only to TextBox controls, which are
            // textBox_manual and tb_CoorChange here.
            TextBox textBox = (TextBox)sender;
            arcConverter.GeneralKeyPress(textBox, e);
        }

        /// <summary>
        /// Closes without touching the tree or the saved configuration.
        /// </summary>
        private void buttonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 释放被占用的资源
        /// </summary>
        /// <param name="disposing">为true释放托管和非托管资源；为false仅释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// radioButton_intelligence is set to checked before its CheckedChanged handler is
        /// attached, so that initial state raises no event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDirCorl));
            this.label_HeadCtrl = new System.Windows.Forms.Label();
            this.radioButton_intelligence = new System.Windows.Forms.RadioButton();
            this.radioButton_track = new System.Windows.Forms.RadioButton();
            this.radioButton_gyro = new System.Windows.Forms.RadioButton();
            this.radioButton_manual = new System.Windows.Forms.RadioButton();
            this.textBox_manual = new System.Windows.Forms.TextBox();
            this.checkBox_correct = new System.Windows.Forms.CheckBox();
            this.tb_CoorChange = new System.Windows.Forms.TextBox();
            this.button_FormDirCorl_OK = new System.Windows.Forms.Button();
            this.radioButton_doubleAntenna = new System.Windows.Forms.RadioButton();
            this.visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.radioButton_doubleGPS = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_compass = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label_HeadCtrl
            // 
            resources.ApplyResources(this.label_HeadCtrl, "label_HeadCtrl");
            this.label_HeadCtrl.Name = "label_HeadCtrl";
            // 
            // radioButton_intelligence
            // 
            resources.ApplyResources(this.radioButton_intelligence, "radioButton_intelligence");
            this.radioButton_intelligence.Checked = true;
            this.radioButton_intelligence.Name = "radioButton_intelligence";
            this.radioButton_intelligence.TabStop = true;
            this.radioButton_intelligence.UseVisualStyleBackColor = true;
            this.radioButton_intelligence.CheckedChanged += new System.EventHandler(this.DirCtrl_CheckedChanged);
            // 
            // radioButton_track
            // 
            resources.ApplyResources(this.radioButton_track, "radioButton_track");
            this.radioButton_track.Name = "radioButton_track";
            this.radioButton_track.UseVisualStyleBackColor = true;
            this.radioButton_track.CheckedChanged += new System.EventHandler(this.DirCtrl_CheckedChanged);
            // 
            // radioButton_gyro
            // 
            resources.ApplyResources(this.radioButton_gyro, "radioButton_gyro");
            this.radioButton_gyro.Name = "radioButton_gyro";
            this.radioButton_gyro.UseVisualStyleBackColor = true;
            this.radioButton_gyro.CheckedChanged += new System.EventHandler(this.DirCtrl_CheckedChanged);
            // 
            // radioButton_manual
            // 
            resources.ApplyResources(this.radioButton_manual, "radioButton_manual");
            this.radioButton_manual.Name = "radioButton_manual";
            this.radioButton_manual.UseVisualStyleBackColor = true;
            this.radioButton_manual.CheckedChanged += new System.EventHandler(this.DirCtrl_CheckedChanged);
            // 
            // textBox_manual
            // 
            resources.ApplyResources(this.textBox_manual, "textBox_manual");
            this.textBox_manual.Name = "textBox_manual";
            this.textBox_manual.ShortcutsEnabled = false;
            this.textBox_manual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.arcTextBox_KeyPress);
            // 
            // checkBox_correct
            // 
            resources.ApplyResources(this.checkBox_correct, "checkBox_correct");
            this.checkBox_correct.Name = "checkBox_correct";
            this.checkBox_correct.UseVisualStyleBackColor = true;
            this.checkBox_correct.CheckedChanged += new System.EventHandler(this.HeadCtrl_checkBox_CheckedChanged);
            // 
            // tb_CoorChange
            // 
            resources.ApplyResources(this.tb_CoorChange, "tb_CoorChange");
            this.tb_CoorChange.Name = "tb_CoorChange";
            this.tb_CoorChange.ShortcutsEnabled = false;
            this.tb_CoorChange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.arcTextBox_KeyPress);
            // 
            // button_FormDirCorl_OK
            // 
            resources.ApplyResources(this.button_FormDirCorl_OK, "button_FormDirCorl_OK");
            this.button_FormDirCorl_OK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_FormDirCorl_OK.ForeColor = System.Drawing.Color.Black;
            this.button_FormDirCorl_OK.Name = "button_FormDirCorl_OK";
            this.button_FormDirCorl_OK.UseVisualStyleBackColor = false;
            this.button_FormDirCorl_OK.Click += new System.EventHandler(this.FormDirCorl_OK_button_Click);
            // 
            // radioButton_doubleAntenna
            // 
            resources.ApplyResources(this.radioButton_doubleAntenna, "radioButton_doubleAntenna");
            this.radioButton_doubleAntenna.Name = "radioButton_doubleAntenna";
            this.radioButton_doubleAntenna.UseVisualStyleBackColor = true;
            this.radioButton_doubleAntenna.CheckedChanged += new System.EventHandler(this.DirCtrl_CheckedChanged);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Cancel.ForeColor = System.Drawing.Color.Black;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // radioButton_doubleGPS
            // 
            resources.ApplyResources(this.radioButton_doubleGPS, "radioButton_doubleGPS");
            this.radioButton_doubleGPS.Name = "radioButton_doubleGPS";
            this.radioButton_doubleGPS.UseVisualStyleBackColor = true;
            this.radioButton_doubleGPS.CheckedChanged += new System.EventHandler(this.DirCtrl_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button_FormDirCorl_OK);
            this.panel1.Controls.Add(this.button_Cancel);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.radioButton_compass);
            this.panel2.Controls.Add(this.label_HeadCtrl);
            this.panel2.Controls.Add(this.radioButton_doubleGPS);
            this.panel2.Controls.Add(this.radioButton_manual);
            this.panel2.Controls.Add(this.radioButton_doubleAntenna);
            this.panel2.Controls.Add(this.radioButton_intelligence);
            this.panel2.Controls.Add(this.tb_CoorChange);
            this.panel2.Controls.Add(this.radioButton_track);
            this.panel2.Controls.Add(this.checkBox_correct);
            this.panel2.Controls.Add(this.radioButton_gyro);
            this.panel2.Controls.Add(this.textBox_manual);
            this.panel2.Name = "panel2";
            // 
            // radioButton_compass
            // 
            resources.ApplyResources(this.radioButton_compass, "radioButton_compass");
            this.radioButton_compass.Name = "radioButton_compass";
            this.radioButton_compass.TabStop = true;
            this.radioButton_compass.UseVisualStyleBackColor = true;
            this.radioButton_compass.CheckedChanged += new System.EventHandler(this.DirCtrl_CheckedChanged);
            // 
            // FormDirCorl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDirCorl";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #region Windows 窗体设计器生成的代码
        private IContainer components;
        private System.Windows.Forms.Label label_HeadCtrl;
        private System.Windows.Forms.RadioButton radioButton_intelligence;
        private System.Windows.Forms.RadioButton radioButton_track;
        private System.Windows.Forms.RadioButton radioButton_gyro;
        private System.Windows.Forms.RadioButton radioButton_manual;
        private System.Windows.Forms.TextBox textBox_manual;
        private System.Windows.Forms.CheckBox checkBox_correct;
        private System.Windows.Forms.TextBox tb_CoorChange;
        private System.Windows.Forms.Button button_FormDirCorl_OK;
        private System.Windows.Forms.RadioButton radioButton_doubleAntenna;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.RadioButton radioButton_doubleGPS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton_compass;
        #endregion
        #endregion
    }
}
