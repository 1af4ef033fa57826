/*
 * A dialog for setting the trace ID and the auto-switch number before a measurement starts. The
 * constructor asks the measure unit for the next auto-incremented trace ID. It splits that ID into
 * its leading non-digit prefix and the first run of digits after it, and shows each part in its
 * own text box. When OK is clicked, the two boxes are joined back into TraceID, and the combo box
 * index is mapped to AutoSwitchNum. The key-press handlers limit the prefix box to ASCII letters
 * and the number box to digits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ProjectManager = GARVIVEX.HydroNav.Common.ProjectManager;


namespace FormMain
{
    public class FormMesrStrt : RadForm
    {
        /// <summary>
        /// 構造
        /// </summary>
        public FormMesrStrt()
        {
            this.InitializeComponent();
            string traceIDNew = ProjectManager.MeasureUnit.TraceIdAutoIncrease();
            char[] traceArray = traceIDNew.ToCharArray();
            int i;
            // This finds i, the index of the first ASCII digit ('0'..'9'). If the ID has no digit,
            // i ends equal to the length, so the prefix is the whole ID and the number box is
            // empty.
            for (i = 0; i < traceIDNew.Length; i++)
            {
                if ((byte)traceArray[i] <= 57 && (byte)traceArray[i] >= 48)
                {
                    break;
                }
            }
            int j;
            // This finds j, the end of the digit run that starts at i.
            for (j = i; j < traceIDNew.Length; j++)
            {
                if ((byte)traceArray[j] > 57 || (byte)traceArray[j] < 48)
                {
                    break;
                }
            }
            // For example, "LINE012A" gives i=4 and j=7, so the number is "012" and the prefix is
            // "LINE". The trailing "A" is shown in neither box, so OK leaves it out of TraceID.
            string AddNumberNew = traceIDNew.Substring(i, j - i);
            // Index 4 is the entry that button_OK_Click maps to 3500.
            comboBoxAutoChange.SelectedIndex = 4;
            tracePre_textBox.Text=traceIDNew.Substring(0, i);
            traceNum_textBox.Text = AddNumberNew;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Calcel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The parts are joined as text, so any leading zeros in the number box are kept.
            ProjectManager.MeasureUnit.TraceID = this.tracePre_textBox.Text + this.traceNum_textBox.Text;
            // If the index is outside 0..7, for example -1 when nothing is selected, AutoSwitchNum
            // is left as it was.
            if (this.comboBoxAutoChange.SelectedIndex == 0)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 0;
            }
            else if (this.comboBoxAutoChange.SelectedIndex == 1)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 1000;
            }
            else if (this.comboBoxAutoChange.SelectedIndex == 2)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 2000;
            }
            else if (this.comboBoxAutoChange.SelectedIndex == 3)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 3000;
            }
            else if (this.comboBoxAutoChange.SelectedIndex == 4)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 3500;
            }
            else if (this.comboBoxAutoChange.SelectedIndex == 5)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 4000;
            }
            else if (this.comboBoxAutoChange.SelectedIndex == 6)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 5000;
            }
            else if (this.comboBoxAutoChange.SelectedIndex == 7)
            {
                ProjectManager.MeasureUnit.AutoSwitchNum = 6000;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void traceNum_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace. Setting Handled suppresses every other non-digit.
            if (e.KeyChar > '9' || (e.KeyChar < '0' && e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        private void tracePre_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII letters and backspace get through.
            if (e.KeyChar < 'A' || (e.KeyChar > 'Z' && e.KeyChar < 'a') || e.KeyChar > 'z')
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }
        #region 代碼

        /// <summary>
        /// The designer container is disposed only when disposing is called explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMesrStrt));
            this.label_LineName = new System.Windows.Forms.Label();
            this.label_LineID = new System.Windows.Forms.Label();
            this.label_ChangeLineAuto = new System.Windows.Forms.Label();
            this.tracePre_textBox = new System.Windows.Forms.TextBox();
            this.comboBoxAutoChange = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Calcel = new System.Windows.Forms.Button();
            this.traceNum_textBox = new System.Windows.Forms.TextBox();
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            //
            // label_LineName
            // 
            resources.ApplyResources(this.label_LineName, "label_LineName");
            this.label_LineName.Name = "label_LineName";
            // 
            // label_LineID
            // 
            resources.ApplyResources(this.label_LineID, "label_LineID");
            this.label_LineID.Name = "label_LineID";
            // 
            // label_ChangeLineAuto 
            // 
            resources.ApplyResources(this.label_ChangeLineAuto, "label_ChangeLineAuto");
            this.label_ChangeLineAuto.Name = "label_ChangeLineAuto";
            // 
            // tracePre_textBox 
            // 
            resources.ApplyResources(this.tracePre_textBox, "tracePre_textBox");
            this.tracePre_textBox.Name = "tracePre_textBox";
            this.tracePre_textBox.ShortcutsEnabled = false;
            this.tracePre_textBox.KeyPress += tracePre_textBox_KeyPress;
            // 
            // comboBoxAutoChange 
            // 
            resources.ApplyResources(this.comboBoxAutoChange, "comboBoxAutoChange");
            this.comboBoxAutoChange.FormattingEnabled = true;
            this.comboBoxAutoChange.Items.AddRange(new object[] 
            {
                resources.GetString("comboBoxAutoChange.Items"),
                resources.GetString("comboBoxAutoChange.Items1"),
                resources.GetString("comboBoxAutoChange.Items2"),
                resources.GetString("comboBoxAutoChange.Items3"),
                resources.GetString("comboBoxAutoChange.Items4"),
                resources.GetString("comboBoxAutoChange.Items5"),
                resources.GetString("comboBoxAutoChange.Items6"),
                resources.GetString("comboBoxAutoChange.Items7")
            });
            this.comboBoxAutoChange.Name = "comboBoxAutoChange";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackColor = SystemColors.ButtonFace;
            this.button_OK.ForeColor = Color.Black;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Calcel 
            // 
            resources.ApplyResources(this.button_Calcel, "button_Calcel");
            this.button_Calcel.BackColor = SystemColors.ButtonFace;
            this.button_Calcel.ForeColor = Color.Black;
            this.button_Calcel.Name = "button_Calcel";
            this.button_Calcel.UseVisualStyleBackColor = false;
            this.button_Calcel.Click += new EventHandler(this.button_Calcel_Click);
            // 
            // traceNum_textBox 
            // 
            resources.ApplyResources(this.traceNum_textBox, "traceNum_textBox");
            this.traceNum_textBox.Name = "traceNum_textBox";
            this.traceNum_textBox.ShortcutsEnabled = false;
            this.traceNum_textBox.KeyPress += traceNum_textBox_KeyPress;
            // 
            // FormMesrStrt 
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(67, 74, 89);
            this.Controls.Add(this.traceNum_textBox);
            this.Controls.Add(this.button_Calcel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBoxAutoChange);
            this.Controls.Add(this.tracePre_textBox);
            this.Controls.Add(this.label_ChangeLineAuto);
            this.Controls.Add(this.label_LineID);
            this.Controls.Add(this.label_LineName);
            this.ForeColor = SystemColors.ControlLightLight;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMesrStrt";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private IContainer components;    
        private Label label_LineName;
        private Label label_LineID;
        private Label label_ChangeLineAuto;
        private TextBox tracePre_textBox;
        private ComboBox comboBoxAutoChange;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Calcel;
        private TextBox traceNum_textBox;
    }
    #endregion
}
