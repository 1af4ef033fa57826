/*
 * Dialog for editing the current project's point color and point radius in its shape settings. On
 * load it puts the stored color in the color picker and shows the stored radius as text through
 * the unit converter, using two decimals. OK checks the typed radius, converts it, writes both
 * values to the shape settings and saves the system configuration. Cancel closes the dialog
 * without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using GARVIVEX.HydroNav.Control;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace GARVIVEX.HydroNav.UI
{
    public class FormPointSettings : RadForm
    {
        private IContainer components;
        private VisualStudio2012DarkTheme visualStudio2012DarkTheme1;
        private Panel panel1;
        private Panel panel2;
        private Button button_OK;
        private Button button_cancel;
        private ColorComboBox colorComboBox;
        private Label label1;
        private TextBox textBox1;
        private Label label3;

        public FormPointSettings()
        {
            InitializeComponent();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            float radius;
            // If the text is not a valid number, a format message is shown and the dialog stays
            // open with nothing changed.
            if (!float.TryParse(textBox1.Text, out radius))
            {
                MessageBoxEx.Show(this, Resources.MsgCheckFormat);
                return;
            }
            // The typed value goes through the feet-to-metre conversion with 5 as its second
            // argument. The string it returns is parsed back into a float.
            radius = float.Parse(UnitConvert.ConvertFeetToMetre(radius, 5));
            ProjectManager.HydroNavProject.ShapeConfig.CurrentPointColor = colorComboBox.SelectedColor;
            ProjectManager.HydroNavProject.ShapeConfig.CurrentPointRadius = radius;
            // Saving runs only after both the color and the radius have been set.
            SystemConfig.SaveConfig();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FormPointSettings_Load(object sender, EventArgs e)
        {
            colorComboBox.SelectedColor = ProjectManager.HydroNavProject.ShapeConfig.CurrentPointColor;
            float lineWidth = ProjectManager.HydroNavProject.ShapeConfig.CurrentPointRadius;
            textBox1.Text = UnitConvert.UnitLengthConvert(lineWidth, default(Unit.UnitFormat), 2, false);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPointSettings));
            visualStudio2012DarkTheme1 = new VisualStudio2012DarkTheme();
            panel1 = new Panel();
            colorComboBox = new ColorComboBox();
            label1 = new Label();
            textBox1 = new TextBox();
            label3 = new Label();
            panel2 = new Panel();
            button_cancel = new Button();
            button_OK = new Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(colorComboBox);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(textBox1);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(panel2);
            panel1.Name = "panel1";
            // 
            // colorComboBox
            // 
            resources.ApplyResources(colorComboBox, "colorComboBox");
            colorComboBox.BackColor = Color.Black;
            colorComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            colorComboBox.FormattingEnabled = true;
            colorComboBox.Name = "colorComboBox";
            colorComboBox.SelectedColor = Color.Black;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = Color.White;
            label1.Name = "label1";
            // 
            // textBox1
            // 
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.Name = "textBox1";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = Color.White;
            label3.Name = "label3";
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.Controls.Add(button_cancel);
            panel2.Controls.Add(button_OK);
            panel2.Name = "panel2";
            // 
            // button_cancel
            // 
            resources.ApplyResources(button_cancel, "button_cancel");
            button_cancel.BackColor = SystemColors.ButtonFace;
            button_cancel.ForeColor = Color.Black;
            button_cancel.Name = "button_cancel";
            button_cancel.UseVisualStyleBackColor = false;
            button_cancel.Click += new EventHandler(button_cancel_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.BackColor = SystemColors.ButtonFace;
            button_OK.ForeColor = Color.Black;
            button_OK.Name = "button_OK";
            button_OK.UseVisualStyleBackColor = false;
            button_OK.Click += new EventHandler(button_OK_Click);
            // 
            // FormPointSettings
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(67, 74, 89);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FormPointSettings";
            RootElement.ApplyShapeToControl = true;
            ShowInTaskbar = false;
            ThemeName = "VisualStudio2012Dark";
            Load += new EventHandler(FormPointSettings_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
