/*
 * A settings dialog for the mouse-click colour, the DXF background colour and the depth and height
 * ranges used when drawing tracks. On Load, it fills the colour list from the KnownColor names and
 * reselects the saved ChosenIndex. It also sets white_label from the DXF background flag and
 * selects rounded strings of the stored depth and height values, read through UnitLengthConvert.
 * Setting_button_Click checks that each maximum exceeds its minimum and writes the choices back
 * into ShapeConfig, converting feet to metres. It then redraws every recorded track and
 * water-depth point and closes. DefaultSetting_button_Click puts the controls back to fixed
 * defaults and then runs that same save path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using GARVIVEX.HydroNav.Common;
using static GARVIVEX.HydroNav.Common.Unit;

namespace FormMain
{
    public partial class FormColorConfig : RadForm
    {
        /// <summary>
        /// The dialog settings must follow InitializeComponent, because colorDialog is created
        /// there. With owner drawing, cmbMouseColor_DrawItem paints every entry. DropDownList stops
        /// free typing, so only the listed colour names can be chosen.
        /// </summary>
        public FormColorConfig()
        {
            InitializeComponent();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.FullOpen = true;
            colorDialog.SolidColorOnly = true;

            cmbMouseColor.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMouseColor.DrawMode = DrawMode.OwnerDrawFixed;
        }

        private void black_label_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the label's current colour, so the dialog opens on it; the
            // label changes only on OK.
            colorDialog.Color = black_label.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                black_label.BackColor = colorDialog.Color;
            }
        }

        private void green_label_Click(object sender, EventArgs e)
        {
            colorDialog.Color = green_label.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                green_label.BackColor = colorDialog.Color;
            }
        }

        private void red_label_Click(object sender, EventArgs e)
        {
            colorDialog.Color = red_label.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                red_label.BackColor = colorDialog.Color;
            }
        }

        private void blue_label_Click(object sender, EventArgs e)
        {
        }

        private void white_label_Click(object sender, EventArgs e)
        {
            // white_label holds only two states. Black switches to White and White switches to
            // Black, while any other colour is left as it is.
            if (white_label.BackColor == Color.Black)
            {
                white_label.BackColor = Color.White;
            }
            else if (white_label.BackColor == Color.White)
            {
                white_label.BackColor = Color.Black;
            }
        }

        private void Setting_button_Click(object sender, EventArgs e)
        {
            int mindepth = 0;
            int maxdepth = 0;
            int minheight = 0;
            int maxheight = 0;
            // int.Parse throws if the text is not an integer. If max is not above min (for example
            // min 10 and max 10), a tip is shown and nothing at all is saved.
            mindepth = int.Parse(cbMinDepth.Text);
            maxdepth = int.Parse(cbMaxDepth.Text);
            if (maxdepth <= mindepth)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MinMaxDepthTip);
                return;
            }
            minheight = int.Parse(comboBox_minheight.Text);
            maxheight = int.Parse(comboBox_maxheight.Text);
            if (maxheight <= minheight)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MinMaxHeightTip);
                return;
            }

            // White maps to true and Black to false; any other colour keeps the previous flag. The
            // result is then copied to the DXF drawing.
            if (white_label.BackColor == Color.White)
            {
                ProjectManager.HydroNavProject.ShapeConfig.BackColorReserve = true;
            }
            else if (white_label.BackColor == Color.Black)
            {
                ProjectManager.HydroNavProject.ShapeConfig.BackColorReserve = false;
            }
            ProjectManager.DXF.BackColorReserve = ProjectManager.HydroNavProject.ShapeConfig.BackColorReserve;

            // The colour is rebuilt from its name string. The index is stored too, so Load can
            // reselect the same position in the list.
            ProjectManager.HydroNavProject.ShapeConfig.ChosenColor = Color.FromName(cmbMouseColor.SelectedItem.ToString());
            ProjectManager.HydroNavProject.ShapeConfig.ChosenIndex = cmbMouseColor.SelectedIndex;

            if (ProjectManager.HydroNavProject != null)
            {
                // Each combo text is parsed as a double and passed to ConvertFeetToMetre with the
                // argument 5. The string it returns is parsed back into the stored value.
                ProjectManager.HydroNavProject.ShapeConfig.MinDepth = double.Parse(UnitConvert.ConvertFeetToMetre(double.Parse(cbMinDepth.Text), 5));  //将英尺配置转成米配置至文件
                ProjectManager.HydroNavProject.ShapeConfig.MaxDepth = double.Parse(UnitConvert.ConvertFeetToMetre(double.Parse(cbMaxDepth.Text), 5));
                ProjectManager.HydroNavProject.ShapeConfig.MinHeight = double.Parse(UnitConvert.ConvertFeetToMetre(double.Parse(comboBox_minheight.Text), 5));
                ProjectManager.HydroNavProject.ShapeConfig.MaxHeight = double.Parse(UnitConvert.ConvertFeetToMetre(double.Parse(comboBox_maxheight.Text), 5));

                // Each record track and each water-depth point is refreshed so it redraws with the
                // new settings.
                foreach (KeyValuePair<string, TrackPoint<DColorPoint>> pair in RecordDataManager.Instance.RecordLib)
                {
                    pair.Value.Refresh();//主要是画DXF文件时，重新画一次，使其显示当前颜色
                }
                foreach (var pair in WaterDepDataManager.Instance.WaterDepPointLib)
                {
                    pair.Value.Refresh();
                }
            }
            this.Close();
        }

        private void FormColorConfig_Load(object sender, EventArgs e)
        {
            // The list is cleared first so that reopening the form adds no duplicates. Items
            // follow the KnownColor enum order, so ChosenIndex is a position in this list.
            cmbMouseColor.Items.Clear();
            foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
            {
                cmbMouseColor.Items.Add(knownColor.ToString());
            }
            cmbMouseColor.DrawItem += cmbMouseColor_DrawItem;
            cmbMouseColor.SelectedIndex = ProjectManager.HydroNavProject.ShapeConfig.ChosenIndex;

            // This mirrors the DXF flag: true shows White and false shows Black, matching the
            // mapping used when saving.
            white_label.BackColor = ProjectManager.DXF.BackColorReserve ? Color.White : Color.Black;
           
            if (ProjectManager.HydroNavProject != null)
            {
                var minDepth = double.Parse(UnitConvert.UnitLengthConvert(ProjectManager.HydroNavProject.ShapeConfig.MinDepth, UnitFormat.FEETDECIMAL_UNIT, 4,false));
                var maxDepth = double.Parse(UnitConvert.UnitLengthConvert(ProjectManager.HydroNavProject.ShapeConfig.MaxDepth, UnitFormat.FEETDECIMAL_UNIT, 4,false));

                var minHeight = double.Parse(UnitConvert.UnitLengthConvert(ProjectManager.HydroNavProject.ShapeConfig.MinHeight, UnitFormat.FEETDECIMAL_UNIT, 4,false));
                var maxHeight = double.Parse(UnitConvert.UnitLengthConvert(ProjectManager.HydroNavProject.ShapeConfig.MaxHeight, UnitFormat.FEETDECIMAL_UNIT, 4,false));

                #region 水深设置显示
                // Items are strings, so values are rounded to whole numbers and turned into text
                // to match an entry exactly; for example, 99.6 becomes "100".
                string remindrmsvalue = Math.Round(minDepth, 0).ToString();
                cbMinDepth.SelectedItem = remindrmsvalue;
                string maxrmsvalue = Math.Round(maxDepth, 0).ToString();
                cbMaxDepth.SelectedItem = maxrmsvalue;
               
                #endregion

                #region 航高设置显示
                string remindminheight = Math.Round(minHeight, 0).ToString();
                comboBox_minheight.SelectedItem = remindminheight;
                string remindmaxheight = Math.Round(maxHeight, 0).ToString();
                comboBox_maxheight.SelectedItem = remindmaxheight;
                #endregion
                // The depth and height combos become pick-only after the stored values are
                // selected, so the int.Parse calls on save see list entries.
                this.cbMinDepth.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cbMaxDepth.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBox_minheight.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBox_maxheight.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            
        }

        private void DefaultSetting_button_Click(object sender, EventArgs e)
        {
            // The default colour is chosen by a fixed position in the KnownColor list built on
            // Load.
            cmbMouseColor.SelectedIndex = 66;
            black_label.BackColor = Color.Black;
            green_label.BackColor = Color.LimeGreen;
            red_label.BackColor = Color.Red;
            white_label.BackColor = Color.White;
            
            if (ProjectManager.HydroNavProject != null)
            {
                // These fields are overwritten again by Setting_button_Click, which re-reads the
                // combos set just below. The combos must therefore carry the same defaults.
                ProjectManager.HydroNavProject.ShapeConfig.MinDepth = 0;
                ProjectManager.HydroNavProject.ShapeConfig.MaxDepth = 100;
                ProjectManager.HydroNavProject.ShapeConfig.MinHeight = -100;
                ProjectManager.HydroNavProject.ShapeConfig.MaxHeight = 0;

                cbMinDepth.SelectedItem = "0";
                cbMaxDepth.SelectedItem = "100";
                comboBox_minheight.SelectedItem = "-100";
                comboBox_maxheight.SelectedItem = "0";
            }
            // Null sender and args are passed because the handler reads neither. This call
            // validates, saves, redraws and closes the form.
            Setting_button_Click(null, null);           
        }

        private void cmbMouseColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to paint, so nothing is drawn.
            if (e.Index >= 0)
            {
                string str = cmbMouseColor.Items[e.Index].ToString();
                SolidBrush sbr = new SolidBrush(Color.FromName(str));
                Font font = new Font("宋体", 9);
                Brush strColr = Brushes.Black;

                // The bounds shrink by 2 pixels on each side, a 20-pixel colour swatch sits at the
                // left, and the name starts 22 pixels in. For example, bounds (0,0,100,16) give a
                // swatch at (2,2,20,12) and text at x=24.
                Rectangle rec = e.Bounds;
                rec.Inflate(-2, -2);
                Rectangle forCorlorRec = new Rectangle(rec.Location, new Size(20, rec.Height));
                e.Graphics.FillRectangle(sbr, forCorlorRec);
                e.Graphics.DrawRectangle(Pens.Black, forCorlorRec);
                e.Graphics.DrawString(str, font, strColr, rec.X + 22, rec.Y);
            }
        }
    }
}
