/*
 * A dialog that collects an angle, a spacing, a name prefix, start number and suffix, a naming
 * step and a change mode for plan lines, previews those lines on the shared drawing layer, and
 * saves angle and distance to the config on OK. Editing the angle or distance box clears the
 * previous preview and recomputes it at once. OK recomputes only when no such edit happened.
 * CalPlanLinesCount reads every box into the fields, validates them, asks the layer how many lines
 * would be drawn, and draws only when that count is 1000 or less.
 */
using System;
using GARVIVEX.HydroNav.Common;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using static GARVIVEX.HydroNav.Common.Unit;
using GARVIVEX.HydroNav.Common.Properties;

namespace GARVIVEX.HydroNav.UI
{
    public class FormDrawPlanLine : RadForm
    {
        /// <summary>
        /// Angle in degrees. It becomes 30 when the box does not parse, and values outside 0..180
        /// stop the preview.
        /// </summary>
        private int _strCoor = 30;  //角度
        /// <summary>
        /// After CalPlanLinesCount this holds the entered value passed through ConvertFeetToMetre
        /// with 3 decimals, not the raw text. Unparsable input uses 50 before conversion.
        /// </summary>
        private double _strDis = 10;  //距离
        private int _nID = 1;
        private int _nFrequent = 1;
        private int _nChangeType = 0;
        private string _strPre = "";  //前缀
        private string _strLast = "";    //后缀
        /// <summary>
        /// Set by the first angle or distance edit. It stays true afterwards, so OK stops
        /// recomputing for the rest of the dialog's life.
        /// </summary>
        private bool isCalFlag;

        private UnitLengthType _lengthUnitType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_LineCoor;
        private System.Windows.Forms.Label label_LineDis;
        private System.Windows.Forms.TextBox textBox_LineCoor;
        private System.Windows.Forms.TextBox textBox_LineDis;
        private System.Windows.Forms.Label label_LineCoorDW;
        private System.Windows.Forms.Label label_LineDisDW;
        private System.Windows.Forms.Label label_LineNamePre;
        private System.Windows.Forms.Label label_LineNameNum;
        private System.Windows.Forms.Label label_LineNameLast;
        private System.Windows.Forms.TextBox textBox_LineNamePre;
        private System.Windows.Forms.TextBox textBox_LineNameNum;
        private System.Windows.Forms.TextBox textBox_LineNameLast;
        private System.Windows.Forms.ComboBox comboBox_ChangeType;
        private System.Windows.Forms.TextBox textBox_LineNameFrequent;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label1;

        public int Coor
        {
            get { return _strCoor; }
            set { _strCoor = value; }
        }

        public double Dis
        {
            get { return _strDis; }
            set { _strDis = value; }
        }

        public int ID
        {
            get { return _nID; }
            set { _nID = value; }
        }

        public string Pre
        {
            get { return _strPre; }
            set { _strPre = value; }
        }

        public string Last
        {
            get { return _strLast; }
            set { _strLast = value; }
        }

        public int ChangeType
        {
            get { return _nChangeType; }
            set { _nChangeType = value; }
        }

        public int Frequent
        {
            get { return _nFrequent; }
            set { _nFrequent = value; }
        }

        public FormDrawPlanLine()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the designer's ShowInTaskbar =
            // false.
            this.ShowInTaskbar = true;

            InitUnit();

            //生成默认测线名称
            _nID = 1;
            comboBox_ChangeType.SelectedIndex = 0;

            textBox_LineNameNum.Text = _nID.ToString();
            textBox_LineNamePre.Text = "PL";

            textBox_LineCoor.Text = SystemConfig.Config.PlanlineAngle.ToString();
            textBox_LineDis.Text = SystemConfig.Config.PlanlineDistance.ToString();

            // Hooked only after the default texts are assigned, so filling in the defaults does
            // not trigger a preview.
            this.textBox_LineCoor.TextChanged += new System.EventHandler(this.Settings_TextChanged);
            this.textBox_LineDis.TextChanged += new System.EventHandler(this.Settings_TextChanged);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no edit, no preview exists yet, so OK clears and draws it here before saving.
            if (!isCalFlag)
            {
                ClearPlanLines();
                CalPlanLinesCount();
            }

            int angle = 0;
            int distance = 0;
            // The raw box text is saved, not the converted _strDis. Text that fails int parsing
            // leaves the stored value unchanged.
            if (int.TryParse(this.textBox_LineCoor.Text, out angle))
            {
                SystemConfig.Config.PlanlineAngle = angle;
            }

            if (int.TryParse(this.textBox_LineDis.Text, out distance))
            {
                SystemConfig.Config.PlanlineDistance = distance;
            }

            SystemConfig.SaveConfig();
            Close();
        }

        private void buttonCancle_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 计算出有效测线数量
        /// </summary>
        private void CalPlanLinesCount()
        {
            // TryParse writes 0 into the field on failure, so the fallback must be assigned
            // afterwards.
            if (!int.TryParse(this.textBox_LineCoor.Text.Trim(), out _strCoor))
            {
                _strCoor = 30;
            }

            // Returning here leaves the label showing the previous count, while the caller has
            // already cleared the old preview.
            if (_strCoor > 180 || _strCoor < 0)
            {
                MessageBoxEx.Show(Resources.MsgRange0_180);
                return;
            }

            if (!double.TryParse(this.textBox_LineDis.Text.Trim(), out _strDis))
            {
                _strDis = double.Parse(UnitConvert.ConvertFeetToMetre(50,3));
            }
            else
            {
                _strDis = double.Parse(UnitConvert.ConvertFeetToMetre(_strDis,3));
            }
            
            // Catches 0 and negative values, since numeralInput lets a leading '-' through.
            if (_strDis <= 0)
            {
                MessageBoxEx.Show(Resources.strDisNotBeZero);
                return;
            }

            // An empty or unparsable number box continues numbering from the layer's last id.
            if (!int.TryParse(this.textBox_LineNameNum.Text.Trim(), out _nID))
            {
                string strlastID = PlanLineDrawLayer.GetLastId();
                _nID = PlanLineDrawLayer.IdAutoIncrement(strlastID);
            }

            _strPre = this.textBox_LineNamePre.Text.Trim();
            _strLast = this.textBox_LineNameLast.Text.Trim();
            if (!int.TryParse(this.textBox_LineNameFrequent.Text.Trim(), out _nFrequent))
            {
                _nFrequent = 1;
            }
            _nChangeType = this.comboBox_ChangeType.SelectedIndex;

            #region 计算测线数量

            // The properties return the fields assigned just above, so these locals hold the
            // validated values.
            int nID = this.ID;
            string strPre = this.Pre;
            string strLast = this.Last;
            int nFrequent = this.Frequent;
            int nChangeType = this.ChangeType;
            double nCoor = this.Coor;
            double nDis = this.Dis;

            //实际绘制的测线段数
            int nIndex = BaseDrawLayer.Instance.PlanLineDrawLayer.GetPlanLineCountEffective(nCoor, nDis);

            // Above 1000 lines only a red warning is shown and nothing is drawn.
            if (nIndex > 1000)
            {
                label1.Text = Resources.MsgPlanLineOnce1000;
                label1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                label1.Text = Resources.PlanlineCount + nIndex.ToString();
                label1.ForeColor = System.Drawing.Color.White;

                BaseDrawLayer.Instance.PlanLineDrawLayer.PlanLine(nCoor, nDis, nID, strPre, strLast, nFrequent, nChangeType, true);
                // Repaints the canvas so the new preview becomes visible.
                BaseDrawLayer.Instance.Canvas.Invalidate();
            }

            #endregion
        }

        /// <summary>
        /// 如果已经做过计算，编辑参数之后，清除线段重新绘制
        /// </summary>
        private void ClearPlanLines()
        {
            //抓取当前鼠标最近的上一个计划线
            Line line = BaseDrawLayer.Instance.PlanLineDrawLayer.SelectCloseLine;

            // The chosen line is the boundary being planned: its earlier preview is cleared before
            // it is planned again.
            if (line != null && line.Type == LineType.Plan)
            {
                BaseDrawLayer.Instance.PlanLineDrawLayer.ClearPlanLines(line);
            }
        }

        //数字输入
        private void numeralInput(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;
            // Allows digits, backspace (char 8), and a single '-' only at caret position 0 when
            // none is present. Everything else is discarded, including '.', so decimals can't be
            // typed. Pasting is also blocked because ShortcutsEnabled is false.
            if (!((e.KeyChar >= '0') && (e.KeyChar <= '9') || e.KeyChar == (char)8 || (e.KeyChar == '-' && t.SelectionStart == 0 && t.Text.IndexOf("-") == -1)))
            {
                e.Handled = true;
            }
        }
        //combobox 不判断
        private void comboBoxChangeType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards every key, so the mode can only be picked from the list.
            e.Handled = true;
        }

        private void comboBoxChangeType_TextChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // If the text no longer matches an item, the first mode is selected again.
            if (cb.SelectedIndex == -1)
            {
                cb.SelectedIndex = 0;
            }
        }
        //新增，修改编辑框值 计算测线条数label变化
        private void Settings_TextChanged(object sender, EventArgs e)
        {
            // Marks that a preview has been computed, so OK will not draw it a second time.
            isCalFlag = true;
            ClearPlanLines();
            CalPlanLinesCount();
        }

        private void InitUnit()
        {
            // Shows the current length unit's suffix next to the distance box.
            string strLengthSuffix = UnitConvert.GetUnitLengthSuffix();
            this.label_LineDisDW.Text = strLengthSuffix;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each numeric box is wired to numeralInput, and the combo box gets three
        /// resource-loaded items, matching change types 0 to 2.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDrawPlanLine));
            this.label_LineCoor = new System.Windows.Forms.Label();
            this.label_LineDis = new System.Windows.Forms.Label();
            this.textBox_LineCoor = new System.Windows.Forms.TextBox();
            this.textBox_LineDis = new System.Windows.Forms.TextBox();
            this.label_LineCoorDW = new System.Windows.Forms.Label();
            this.label_LineDisDW = new System.Windows.Forms.Label();
            this.label_LineNamePre = new System.Windows.Forms.Label();
            this.label_LineNameNum = new System.Windows.Forms.Label();
            this.label_LineNameLast = new System.Windows.Forms.Label();
            this.textBox_LineNamePre = new System.Windows.Forms.TextBox();
            this.textBox_LineNameNum = new System.Windows.Forms.TextBox();
            this.textBox_LineNameLast = new System.Windows.Forms.TextBox();
            this.comboBox_ChangeType = new System.Windows.Forms.ComboBox();
            this.textBox_LineNameFrequent = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label_LineCoor
            // 
            resources.ApplyResources(this.label_LineCoor, "label_LineCoor");
            this.label_LineCoor.Name = "label_LineCoor";
            // 
            // label_LineDis
            // 
            resources.ApplyResources(this.label_LineDis, "label_LineDis");
            this.label_LineDis.Name = "label_LineDis";
            // 
            // textBox_LineCoor
            // 
            resources.ApplyResources(this.textBox_LineCoor, "textBox_LineCoor");
            this.textBox_LineCoor.Name = "textBox_LineCoor";
            this.textBox_LineCoor.ShortcutsEnabled = false;
            this.textBox_LineCoor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeralInput);
            // 
            // textBox_LineDis
            // 
            resources.ApplyResources(this.textBox_LineDis, "textBox_LineDis");
            this.textBox_LineDis.Name = "textBox_LineDis";
            this.textBox_LineDis.ShortcutsEnabled = false;
            this.textBox_LineDis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeralInput);
            // 
            // label_LineCoorDW
            // 
            resources.ApplyResources(this.label_LineCoorDW, "label_LineCoorDW");
            this.label_LineCoorDW.Name = "label_LineCoorDW";
            // 
            // label_LineDisDW
            // 
            resources.ApplyResources(this.label_LineDisDW, "label_LineDisDW");
            this.label_LineDisDW.Name = "label_LineDisDW";
            // 
            // label_LineNamePre
            // 
            resources.ApplyResources(this.label_LineNamePre, "label_LineNamePre");
            this.label_LineNamePre.Name = "label_LineNamePre";
            // 
            // label_LineNameNum
            // 
            resources.ApplyResources(this.label_LineNameNum, "label_LineNameNum");
            this.label_LineNameNum.Name = "label_LineNameNum";
            // 
            // label_LineNameLast
            // 
            resources.ApplyResources(this.label_LineNameLast, "label_LineNameLast");
            this.label_LineNameLast.Name = "label_LineNameLast";
            // 
            // textBox_LineNamePre
            // 
            resources.ApplyResources(this.textBox_LineNamePre, "textBox_LineNamePre");
            this.textBox_LineNamePre.Name = "textBox_LineNamePre";
            this.textBox_LineNamePre.ShortcutsEnabled = false;
            // 
            // textBox_LineNameNum
            // 
            resources.ApplyResources(this.textBox_LineNameNum, "textBox_LineNameNum");
            this.textBox_LineNameNum.Name = "textBox_LineNameNum";
            this.textBox_LineNameNum.ShortcutsEnabled = false;
            this.textBox_LineNameNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeralInput);
            // 
            // textBox_LineNameLast
            // 
            resources.ApplyResources(this.textBox_LineNameLast, "textBox_LineNameLast");
            this.textBox_LineNameLast.Name = "textBox_LineNameLast";
            this.textBox_LineNameLast.ShortcutsEnabled = false;
            // 
            // comboBox_ChangeType
            // 
            resources.ApplyResources(this.comboBox_ChangeType, "comboBox_ChangeType");
            this.comboBox_ChangeType.FormattingEnabled = true;
            this.comboBox_ChangeType.Items.AddRange(new object[] {
            resources.GetString("comboBox_ChangeType.Items"),
            resources.GetString("comboBox_ChangeType.Items1"),
            resources.GetString("comboBox_ChangeType.Items2")});
            this.comboBox_ChangeType.Name = "comboBox_ChangeType";
            this.comboBox_ChangeType.TextChanged += new System.EventHandler(this.comboBoxChangeType_TextChanged);
            this.comboBox_ChangeType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxChangeType_KeyPress);
            // 
            // textBox_LineNameFrequent
            // 
            resources.ApplyResources(this.textBox_LineNameFrequent, "textBox_LineNameFrequent");
            this.textBox_LineNameFrequent.Name = "textBox_LineNameFrequent";
            this.textBox_LineNameFrequent.ShortcutsEnabled = false;
            this.textBox_LineNameFrequent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeralInput);
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.ForeColor = System.Drawing.Color.Black;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.ForeColor = System.Drawing.Color.Black;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FormDrawPlanLine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_LineNameFrequent);
            this.Controls.Add(this.comboBox_ChangeType);
            this.Controls.Add(this.textBox_LineNameLast);
            this.Controls.Add(this.textBox_LineNameNum);
            this.Controls.Add(this.textBox_LineNamePre);
            this.Controls.Add(this.label_LineNameLast);
            this.Controls.Add(this.label_LineNameNum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_LineNamePre);
            this.Controls.Add(this.label_LineDisDW);
            this.Controls.Add(this.label_LineCoorDW);
            this.Controls.Add(this.textBox_LineDis);
            this.Controls.Add(this.textBox_LineCoor);
            this.Controls.Add(this.label_LineDis);
            this.Controls.Add(this.label_LineCoor);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDrawPlanLine";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
