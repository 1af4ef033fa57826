/*
 * Lets the user pick a boat outline for one node, either a built-in shape (the DefaultBoat names,
 * with data from SystemConfig.GetBoat) or a custom shape stored as name.shp, name.ccl and name.txt
 * files in the boat folder. Two panels share the form and are swapped with BringToFront: panelShow
 * lists and previews shapes in boatControlShow, and panelPaint edits one in boatControlEdit. New
 * or Edit binds the editor's point and circle lists to the two grids, and Save writes them to
 * disk, rebuilds the list and returns to the preview. Apply stores the chosen list position for
 * the node in Constant.BoatMappingGraph, writes the preview to a per-node .ship file and clears
 * the node's cached BoatShape. The point and circle handlers work on the lists set by New or Edit,
 * so one of those must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.BoatControl;
using GARVIVEX.Common;

namespace FormMain
{
    /// <summary>
    /// 船形
    /// </summary>
    public partial class FormBoatSetting : Telerik.WinControls.UI.RadForm
    {
        #region  字段
        /// <summary>
        /// Ends with a backslash so that shape names and extensions can be appended directly, as in
        /// dir + name + ".shp".
        /// </summary>
        readonly string dir = AppDomain.CurrentDomain.BaseDirectory + "boat\\";
        /// <summary>
        /// Set by New and cleared by Edit; Save uses it to choose its duplicate-name check and
        /// whether to delete the files of the shape being edited.
        /// </summary>
        bool isNewBoat = false;
        /// <summary>
        /// Names of the built-in shapes; these are loaded from resources rather than files, cannot
        /// be deleted or edited here, and Save refuses them as names.
        /// </summary>
        List<string> defaultShip = new List<string>();//默认添船形
        /// <summary>
        /// Node index used as the key into Constant.BoatMappingGraph and DrawLine.BoatShape, and in
        /// the .ship file name.
        /// </summary>
        int boatIndex = 0;     //船的索引
        /// <summary>
        /// The editor's own point list, bound to dataGridView_Point, so adding, inserting or
        /// removing here changes the drawing.
        /// </summary>
        BindingList<System.Drawing.PointF> bindings;
        /// <summary>
        /// The editor's circle list, bound to dataGridView_arc; circles are added and removed
        /// through boatControlEdit rather than on this list.
        /// </summary>
        BindingList<GARVIVEX.HydroNav.BoatControl.Circle> bindingsC;
        #endregion

        #region  构造函数
        /// <summary>
        /// 构造函数，实例化FormBoatSetting类
        /// </summary>
        public FormBoatSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 参数构造函数，实例化FormBoatSetting类
        /// </summary>
        public FormBoatSetting(Point point, INode boat)
            : this()
        {
            // The preview panel is brought to the front so the form opens on the shape list, not
            // the editor.
            this.Location = point;
            this.boatIndex = boat.Index;
            this.panelShow.BringToFront();

            // Gives the node a mapping entry of 0 so the lookup in Load cannot miss; 0 selects the
            // first list entry, the first built-in shape.
            if (Constant.BoatMappingGraph.Keys.Contains(this.boatIndex) == false)
            {
                Constant.BoatMappingGraph.Add(this.boatIndex, 0);
            }
        }
        #endregion

        private void FormBoatSetting_Load(object sender, EventArgs e)
        {
            // If the folder cannot be created, Load stops after the message, leaving the list
            // empty and the check boxes unset.
            if (Directory.Exists(dir) == false)
            {
                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                    return;
                }
            }

            // The built-in shapes come first, in DefaultBoat order.
            defaultShip.AddRange(Enum.GetNames(typeof(DefaultBoat)));
            // Built-in names go first in enum order; listBox_SelectedIndexChanged relies on this
            // by casting the list index to DefaultBoat.
            listBox.Items.AddRange(defaultShip.ToArray());
            string[] strArr = Directory.GetFiles(dir, "*.shp");
            foreach (string item in strArr)
            {
                // A custom file with a built-in name is skipped, so each name appears once.
                if (listBox.Items.Contains(Path.GetFileNameWithoutExtension(item)) == false)
                {
                    listBox.Items.Add(Path.GetFileNameWithoutExtension(item));
                }
            }
            if (listBox.Items.Count != 0)
            {
                // Selecting index 0 fires listBox_SelectedIndexChanged, which loads the first
                // preview.
                listBox.SelectedIndex = 0;
            }

            boatControlEdit.Recover();
            // Setting these check boxes fires their handlers, which write the same values back to
            // ShapeConfig.
            checkBox_Fixed.Checked = ProjectManager.HydroNavProject.ShapeConfig.BoatFixedSize;
            checkBox_onscreen.Checked = ProjectManager.HydroNavProject.ShapeConfig.BoatOnScreen;
            int mappedIndex = Constant.BoatMappingGraph[this.boatIndex];
            // A stored index beyond the list, e.g. 7 with only 5 entries after custom files were
            // removed, is ignored and the first entry stays selected.
            if (mappedIndex < this.listBox.Items.Count)
            {
                this.listBox.SelectedIndex = mappedIndex;
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 arrives when the list is cleared in Save or when Delete removes the first
            // entry; there is nothing to show then.
            if (listBox.SelectedIndex < 0)
            {
                return;
            }

            labelTitle.Text = (string)listBox.SelectedItem;
            checkBox_Fixed.Checked = ProjectManager.HydroNavProject.ShapeConfig.BoatFixedSize;
            if (defaultShip.Contains((string)listBox.SelectedItem))
            {
                Stream stream = null;
                try
                {
                    // The list index is the DefaultBoat value, valid only while built-ins occupy
                    // the first positions.
                    stream = new MemoryStream(SystemConfig.GetBoat((DefaultBoat)this.listBox.SelectedIndex));
                    boatControlShow.LoadCustomFile(stream);

                    // Built-in shapes have no files, so Delete and Edit are disabled for them.
                    this.buttonDelete.Enabled = false;
                    this.buttonEdit.Enabled = false;
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                    return;
                }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
            else
            {
                string fileName = dir + (string)listBox.SelectedItem + ".txt";
                if (File.Exists(fileName))
                {
                    using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF8))
                    {
                        // The description is stored as one line and shown with a leading indent;
                        // Edit trims the indent when copying it back.
                        labelDescription.Text = "      " + sr.ReadToEnd();
                    }
                }
                else
                {
                    labelDescription.Text = String.Empty;
                }

                fileName = dir + (string)listBox.SelectedItem + ".shp";
                string fileName2 = dir + (string)listBox.SelectedItem + ".ccl";
                try
                {
                    // Circles are loaded before the outline; on failure the message is shown and
                    // the Delete and Edit buttons keep their earlier state.
                    boatControlShow.LoadCircle(fileName2);
                    boatControlShow.LoadShp(fileName);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                    return;
                }

                this.buttonDelete.Enabled = true;
                this.buttonEdit.Enabled = true;
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // The circle grid's radius header is taken from the localized resources each time the
            // editor opens.
            this.R.HeaderText = GARVIVEX.HydroNav.Common.Properties.Resources.Radius;
            boatControlEdit.WorkMode = WorkMode.Draw;
            textBox_BoatName.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Unnamed;
            richTextBox.Clear();
            // Binding to the editor's own lists makes grid changes and drawing changes the same
            // data.
            bindings = this.boatControlEdit.Bindings;
            this.dataGridView_Point.DataSource = bindings;
            this.bindingsC = this.boatControlEdit.Circles;
            this.dataGridView_arc.DataSource = bindingsC;
            isNewBoat = true;
            this.panelPaint.BringToFront();
            // Checking Draw runs checkBoxDraw_CheckedChanged, which unchecks Edit, sets Draw mode
            // and updates the status label.
            checkBoxDraw.Checked = true;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex == -1)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgNoBoat);
                return;
            }

            // The mapping keeps a list position, not a name, so it points to another shape if the
            // list order changes, for example after a deletion.
            Constant.BoatMappingGraph[this.boatIndex] = this.listBox.SelectedIndex;

            // Node 3, for example, gets the file Boat3.ship, holding whatever boatControlShow
            // currently shows.
            this.boatControlShow.SaveAsCustomFile(dir + "Boat" + boatIndex + ".ship");

            // 重置为null，用于动态重新生成
            ProjectManager.DXF.DrawLine.BoatShape[this.boatIndex] = null;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only reachable for custom shapes, since the button is disabled while a built-in is
        /// selected.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int selectedIndex = this.listBox.SelectedIndex;
            if (selectedIndex == -1)
            {
                return;
            }

            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                FileInfo[] files = dirInfo.GetFiles();
                foreach (FileInfo file in files)
                {
                    // Every file whose name without extension matches is deleted, so .shp, .ccl,
                    // .txt and any other extension go together.
                    if (Path.GetFileNameWithoutExtension(file.Name) == (string)this.listBox.SelectedItem)
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return;
            }
            listBox.Items.RemoveAt(selectedIndex);
            // Moves the selection to the previous entry; removing entry 0 gives -1, which the
            // selection handler ignores.
            listBox.SelectedIndex = selectedIndex - 1;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex == -1)
            {
                return;
            }
            // The same .shp and .ccl pair the preview loads, now loaded into the editor.
            string fileName = dir + (string)listBox.SelectedItem + ".shp";
            string fileName2 = dir + (string)listBox.SelectedItem + ".ccl";
            try
            {
                boatControlEdit.LoadCircle(fileName2);
                boatControlEdit.LoadShp(fileName);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return;
            }
            boatControlEdit.WorkMode = WorkMode.Edit;
            bindings = this.boatControlEdit.Bindings;
            this.dataGridView_Point.DataSource = bindings;
            this.bindingsC = this.boatControlEdit.Circles;
            this.dataGridView_arc.DataSource = bindingsC;
            // Name and description come from the preview labels, so Edit expects the preview to
            // show the selected shape.
            textBox_BoatName.Text = labelTitle.Text.Trim();
            richTextBox.Text = labelDescription.Text.Trim();
            // Marks an existing shape, so Save may delete its old files when it is renamed or
            // overwritten.
            isNewBoat = false;
            this.panelPaint.BringToFront();
            checkBoxEdit.Checked = true;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = textBox_BoatName.Text.Trim();
            // Checks run in order: empty name, characters not allowed in file names, then a
            // built-in name; any failure aborts before files are touched.
            if (name == string.Empty)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgNoBoatName);
                return;
            }
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgBoatNameInvalid);
                return;
            }
            if (defaultShip.Contains(name))
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgCannotCover);
                return;
            }
            if (isNewBoat)
            {
                // A new shape whose name matches any existing entry asks for confirmation; Yes
                // continues and the files are overwritten, No aborts.
                foreach (object item in listBox.Items)
                {
                    string nameXAML = (string)item;
                    if (nameXAML == name)
                    {
                        if (MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgSameBoat, GARVIVEX.HydroNav.Common.Properties.Resources.StrWarn, MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }

            }
            else
            {
                foreach (string item in listBox.Items)
                {
                    string nameXAML = item;
                    // The shape being edited is excluded, so keeping its own name raises no
                    // question.
                    if (nameXAML != (string)listBox.SelectedItem && nameXAML == name)
                    {
                        if (MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgSameBoat, GARVIVEX.HydroNav.Common.Properties.Resources.StrWarn, MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                // The old files of the edited shape are deleted before the new files are written,
                // so a rename leaves nothing under the old name; if a later write fails, the old
                // files are already gone.
                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(dir);
                    FileInfo[] files = dirInfo.GetFiles();
                    foreach (FileInfo file in files)
                    {
                        if (Path.GetFileNameWithoutExtension(file.Name) == (string)listBox.SelectedItem)
                        {
                            file.Delete();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                    return;
                }
            }

            string fileName = dir + name + ".txt";
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.UTF8))
                {
                    // Line breaks are removed so the description is stored as a single line.
                    sw.Write(richTextBox.Text.Trim().Replace("\r\n", string.Empty));
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return;
            }

            fileName = dir + name + ".shp";
            string fileName2 = dir + name + ".ccl";
            try
            {
                // The outline and the circles are written as two files, both named after the
                // shape.
                boatControlEdit.SaveShp(fileName);
                boatControlEdit.SaveCircle(fileName2);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return;
            }

            // The list is rebuilt from the built-in shapes and the disk, then the saved name is
            // selected, which reloads the preview.
            this.boatControlEdit.Recover();
            listBox.Items.Clear();
            listBox.Items.AddRange(defaultShip.ToArray());
            string[] strArr = Directory.GetFiles(dir, "*.shp");
            foreach (string item in strArr)
            {
                listBox.Items.Add(Path.GetFileNameWithoutExtension(item));
            }
            // Selecting by name fires listBox_SelectedIndexChanged, which reloads the preview from
            // the files just written.
            listBox.SelectedItem = name;
            panelShow.BringToFront();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to disk; the editor is reset and the list shown again.
            boatControlEdit.Recover();
            panelShow.BringToFront();
        }

        /// <summary>
        /// Shared by the five coordinate and radius boxes; a key is rejected by setting Handled.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // A second decimal point is rejected: with "12.5" in the box, typing '.' does nothing.
            if (e.KeyChar == '.' && textBox.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            // A second minus sign is rejected unless the caret is at the start of the text.
            if (e.KeyChar == '-' && textBox.Text.IndexOf('-') != -1 && textBox.SelectionStart != 0)
            {
                e.Handled = true;
            }
            // Keys other than digits, '.', backspace (8), '-' (45) and Enter are rejected.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 45 && e.KeyChar != '\r'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The two mode boxes toggle each other: unchecking Draw checks Edit, whose handler sets
        /// Draw to false, already the case, so no further event follows and exactly one stays
        /// checked.
        /// </summary>
        private void checkBoxDraw_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDraw.Checked)
            {
                checkBoxEdit.Checked = false;
                boatControlEdit.WorkMode = WorkMode.Draw;
                toolStripStatusLabelMode.Text = GARVIVEX.HydroNav.Common.Properties.Resources.PaintMode;
            }
            else
            {
                checkBoxEdit.Checked = true;
                boatControlEdit.WorkMode = WorkMode.Edit;
                toolStripStatusLabelMode.Text = GARVIVEX.HydroNav.Common.Properties.Resources.EditMode;
            }
        }

        private void checkBoxEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEdit.Checked)
            {
                checkBoxDraw.Checked = false;
                boatControlEdit.WorkMode = WorkMode.Edit;
                toolStripStatusLabelMode.Text = GARVIVEX.HydroNav.Common.Properties.Resources.EditMode;
            }
            else
            {
                checkBoxDraw.Checked = true;
                boatControlEdit.WorkMode = WorkMode.Draw;
                toolStripStatusLabelMode.Text = GARVIVEX.HydroNav.Common.Properties.Resources.PaintMode;
            }
        }

        private void boatControlEdit_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseLocation is in the control's drawing coordinates, shown to three decimals.
            toolStripStatusLabelX.Text = "X:    " + boatControlEdit.MouseLocation.X.ToString("0.000") + "   ";
            toolStripStatusLabelY.Text = "Y:    " + boatControlEdit.MouseLocation.Y.ToString("0.000") + "   ";
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            float x, y;
            string xText = textBoxpX.Text;
            string yText = textBoxpY.Text;

            // Both coordinates are required; an empty box shows a message instead of defaulting to
            // zero.
            if (string.IsNullOrEmpty(xText) || string.IsNullOrEmpty(yText))
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInputData);
                return;
            }

            if (float.TryParse(xText, out x) && float.TryParse(yText, out y))
            {
                // Each coordinate must lie within plus or minus 10000.
                if (Math.Abs(x) > 10000 || Math.Abs(y) > 10000)
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInvalidValue);
                    return;
                }

                // Appends to the editor's point list, which updates the grid and the drawing; the
                // boxes are then cleared for the next point.
                bindings.Add(new System.Drawing.PointF((float)x, (float)y));
                textBoxpX.Clear();
                textBoxpY.Clear();
                textBoxpX.Focus();
            }
            else
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInvalidValue);
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView_Point.SelectedRows != null)
            {
                // The grid has MultiSelect off, so at most one row is removed.
                for (int i = 0; i < dataGridView_Point.SelectedRows.Count; i++)
                {
                    DataGridViewRow row = dataGridView_Point.SelectedRows[i];
                    bindings.RemoveAt(row.Index);
                }
            }
        }

        private void btn_insert_Click(object sender, EventArgs e)
        {
            if (dataGridView_Point.SelectedRows != null && dataGridView_Point.SelectedRows.Count > 0)
            {
                // Unlike Add, an empty box counts as 0.
                string xText = textBoxpX.Text == string.Empty ? "0" : textBoxpX.Text;
                string yText = textBoxpY.Text == string.Empty ? "0" : textBoxpY.Text;
                double x, y;
                if (double.TryParse(xText, out x) && double.TryParse(yText, out y))
                {
                    // The new point is placed before the selected row, which shifts it down one
                    // position.
                    int index = dataGridView_Point.SelectedRows[dataGridView_Point.SelectedRows.Count - 1].Index;
                    bindings.Insert(index, new System.Drawing.PointF((float)x, (float)y));
                    // The selection moves to the new point and is cleared from the shifted row at
                    // index + 1.
                    this.dataGridView_Point.Rows[index].Selected = true;
                    this.dataGridView_Point.Rows[index + 1].Selected = false;
                }
            }
        }

        private void button_Addc_Click(object sender, EventArgs e)
        {
            float x, y, r;
            String xText = this.textBoxcX.Text;
            String yText = this.textBoxcY.Text;
            String rText = this.textBoxcR.Text;
            // Centre and radius are all required.
            if (string.IsNullOrEmpty(xText) || string.IsNullOrEmpty(yText) || string.IsNullOrEmpty(rText))
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInputData);
                return;
            }

            if (float.TryParse(xText, out x) && float.TryParse(yText, out y) && float.TryParse(rText, out r))
            {
                // Values are rounded to three decimals through a string round trip, e.g. 1.23456
                // becomes 1.235.
                x = float.Parse(x.ToString("0.000"));
                y = float.Parse(y.ToString("0.000"));
                r = float.Parse(r.ToString("0.000"));
                // The check follows rounding, so a radius of 0.0004 rounds to 0 and is rejected.
                if (r <= 0)
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgNotNegative);
                    return;
                }

                if (Math.Abs(x) > 10000 || Math.Abs(y) > 10000 || Math.Abs(r) > 10000)
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInvalidValue);
                    return;
                }

                // Added through the editor rather than bindingsC, so the control handles the
                // circle list and the grid reflects it.
                this.boatControlEdit.AddCircle(x, y, r);

                textBoxcX.Clear();
                textBoxcY.Clear();
                textBoxcR.Clear();
                textBoxcX.Focus();
            }
            else
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInvalidValue);
            }
        }

        private void button_Deletec_Click(object sender, EventArgs e)
        {
            if (dataGridView_arc.SelectedRows != null)
            {
                for (int i = 0; i < dataGridView_arc.SelectedRows.Count; i++)
                {
                    // Removes by grid row index, which matches the circle list position since the
                    // grid is bound to it.
                    this.boatControlEdit.RemoveCircleAt(dataGridView_arc.SelectedRows[i].Index);
                }
            }
        }

        private void boatControlEdit_MouseClick(object sender, MouseEventArgs e)
        {
            // Makes the point grid re-read the whole list so it shows the points as they stand
            // after the drawing handled the click.
            this.bindings.ResetBindings();
        }

        private void boatControlEdit_KeyUp(object sender, KeyEventArgs e)
        {
            this.bindings.ResetBindings();
        }

        private void radCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            // Written to ShapeConfig at once; it is saved with the project when the form closes.
            ProjectManager.HydroNavProject.ShapeConfig.BoatFixedSize = checkBox_Fixed.Checked;
        }

        private void checkBox_onscreen_CheckedChanged(object sender, EventArgs e)
        {
            ProjectManager.HydroNavProject.ShapeConfig.BoatOnScreen = this.checkBox_onscreen.Checked;
        }

        private void dataGridView_Point_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Cells in this grid hold the X and Y of PointF values, so the value is a float, shown
            // with three decimals.
            if (e.Value != null)
            {
                e.Value = ((float)e.Value).ToString("0.000");
            }
        }

        private void FormBoatSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether by Apply or otherwise, so the ShapeConfig check box
            // settings go out with SavePro.
            ProjectManager.HydroNavProject.SavePro();
        }
    }
}
