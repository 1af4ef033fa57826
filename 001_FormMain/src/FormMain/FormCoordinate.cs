/*
 * Manages the point library in a dialog: it lists, adds, edits, deletes, imports, shows or hides
 * points, and marks one point as the navigation target. pointList wraps
 * ShapeDataManager.Instance.PointLib, so changes made through it reach the shared library. The
 * grid is bound to pointFtUnitList instead, a copy that BindDisplayView rebuilds with lengths in
 * the current display unit. Grid row indexes are used directly as pointList indexes, so each add,
 * edit, delete, import or visibility change is followed by a rebuild or a matching change to the
 * copy. A disabled grid marks edit mode, in which the Edit and Delete buttons act as Save and
 * Cancel.
 */
using GARVIVEX.Common;
using GARVIVEX.HydroNav.BoatControl;
using GARVIVEX.HydroNav.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FormMain
{
    /// <summary>
    /// 坐标管理
    /// </summary>
    public partial class FormCoordinate : Telerik.WinControls.UI.RadForm
    {
        #region 字段、构造函数
        //绑定测点数据，数据源
        private BindingList<GeoPoint> pointList;
        /// <summary>
        /// Display copy of pointList bound to the grid, one new GeoPoint per point in the same
        /// order, so row i shows pointList[i].
        /// </summary>
        private BindingList<GeoPoint> pointFtUnitList;
        //经纬度文本框Key输入事件参数
        private ArcInputConverter arcConverter = new ArcInputConverter();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormCoordinate()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件响应代码
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FormCoordinate_Load(object sender, EventArgs e)
        {
            // Sets label4 to the current length-unit suffix, which is shown next to the tolerance
            // box.
            InitUnit();
            this.status.HeaderText = GARVIVEX.HydroNav.Common.Properties.Resources.Status;
            Color.HeaderText = GARVIVEX.HydroNav.Common.Properties.Resources.Color;
            Radius.HeaderText = GARVIVEX.HydroNav.Common.Properties.Resources.Radius;
            ID.HeaderText = GARVIVEX.HydroNav.Common.Properties.Resources.PointId;
            label1.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Radius;
            label2.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Color;
            this.cmbXhalf.Visible = false;
            this.cmbYhalf.Visible = false;
            // Records the designer columns before binding, because setting DataSource with
            // AutoGenerateColumns still on can add a column for each public GeoPoint property; the
            // loop below removes any such extra columns.
            List<string> columnList = new List<string>();
            try
            {
                this.pointFtUnitList = new BindingList<GeoPoint>();
                //复制测线列名集合
                foreach (DataGridViewColumn column in this.dataGridView.Columns)
                {
                    columnList.Add(column.DataPropertyName);
                }

                // The BindingList constructor wraps the existing library list instead of copying
                // it, so Add, RemoveAt and indexer writes on pointList change PointLib itself.
                this.pointList = new BindingList<GeoPoint>(ShapeDataManager.Instance.PointLib); //获取本地数据库已有测点信息
                BindDisplayView();
                // Bound only after BindDisplayView has filled the copy, so the first binding
                // already shows every point.
                this.dataGridView.DataSource = pointFtUnitList;
                //删除未使用的数据列
                for (int i = 0; i < this.dataGridView.Columns.Count; i++)
                {
                    if (!columnList.Contains(dataGridView.Columns[i].DataPropertyName))
                    {
                        // After RemoveAt the next column slides into index i, so i is stepped back
                        // to check it as well; for example, removing column 7 of 10 moves the old
                        // column 8 into slot 7.
                        this.dataGridView.Columns.RemoveAt(i--);
                    }
                }
                checkBox.Checked = false;//增加测点时，所有测点不隐藏
                int count = this.pointList.Count;
                if (0 == count)
                {
                    // An empty library starts numbering at P00001; otherwise the next name comes
                    // from IdAutoIncrement of the last point's ID, padded to five digits, so a
                    // result of 13 gives "P00013".
                    this.textBox_PointName.Text = "P00001";
                }
                else
                {
                    string lastID = pointList[count - 1].ID;
                    textBox_PointName.Text = "P" + PlanLineDrawLayer.IdAutoIncrement(lastID).ToString("00000");
                }
                // Restores the row saved in FormClosing in place of the first row the binding
                // selected. The bound check covers points removed since the form was last open.
                if (dataGridView.RowCount > 0 && GARVIVEX.Common.Constant.pointSelectIndex < dataGridView.RowCount)
                {
                    dataGridView.ClearSelection();
                    dataGridView.Rows[GARVIVEX.Common.Constant.pointSelectIndex].Selected = true;
                }
                // The stored metres are shown in the current unit. Setting the text raises
                // TextChanged, which parses it and writes the tolerance back to the configuration.
                textBox1.Text = UnitConvert.UnitLengthConvert(double.Parse(SystemConfig.Config.PilingValue), Unit.UnitFormat.FEETDECIMAL_UNIT, 3, false);
                // Index 0 is the unsigned hemisphere; the save code negates a value only when
                // index 1 is chosen.
                cmbXhalf.SelectedIndex = 0;
                cmbYhalf.SelectedIndex = 0;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 编辑测点联动操作
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            // The lock is checked first, so while the layer is locked neither entering edit mode
            // nor saving is possible.
            if (ProjectManager.HydroNavProject.ShapeConfig.PointLock)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strPointLayerLock, GARVIVEX.HydroNav.Common.Properties.Resources.StrMessage);
                return;
            }

            //![1] 空对象检测
            if (null == this.pointList) return;
            if (0 == this.dataGridView.SelectedRows.Count) return;
            // An enabled grid means this click starts editing; a disabled grid means the form is
            // already in edit mode and this click saves the text boxes.
            if (this.dataGridView.Enabled)
            {
                int count = this.pointList.Count;
                if (0 == count) return;
                // Only the first selected row is edited. The other rows are deselected so that
                // SelectedRows[0] at save time is still this point.
                GeoPoint geoPoint0 = pointList[dataGridView.SelectedRows[0].Index];
                for (int i = 1; i < this.dataGridView.SelectedRows.Count; i++)
                {
                    this.dataGridView.Rows[dataGridView.SelectedRows[i].Index].Selected = false;
                }

                //![2] 按钮开关量赋值
                this.Button_Edit.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrSave;
                this.Button_Delete.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrCancel;
                this.dataGridView.Enabled = false;
                this.panelRadio.Enabled = false;
                this.checkBox.Enabled = false;
                this.button_Hide.Enabled = false;
                this.button_Show.Enabled = false;
                this.button_Export.Enabled = false;
                this.button_Add.Enabled = false;
                // Disables every control that could change the selection or the list while
                // editing. This keeps the row index used on save valid.
                this.panel.Cursor = Cursors.No;

                //![3] 刷新测点信息至编辑框
                if (geoPoint0.IsLocal)
                {
                    // The radio button is set before the boxes are filled, because its
                    // CheckedChanged handler clears B, L and H and would wipe the values written
                    // below.
                    this.radioButton_XYH.Checked = true;
                }
                else
                {
                    this.radioButton_BLH.Checked = true;
                }
                this.textBox_PointName.Text = geoPoint0.ID;
                this.ComboBox_color.SelectedColor = geoPoint0.Color;
                this.textBox_radius.Text = UnitConvert.UnitLengthConvert(geoPoint0.Radius, Unit.UnitFormat.CurrentFormat, 2, false);
                // Local points show X and Y converted from stored metres to the current unit with
                // five decimals; H shows Zstr without conversion.
                if (this.radioButton_XYH.Checked)
                {
                    this.cmbXhalf.SelectedIndex = 0;
                    this.cmbXhalf.Visible = false;
                    double x = double.Parse(geoPoint0.Xstr);
                    this.textBox_B.Text = UnitConvert.UnitLengthConvert(x, Unit.UnitFormat.CurrentFormat, 5, false);

                    this.cmbYhalf.SelectedIndex = 0;
                    this.cmbYhalf.Visible = false;
                    double y = double.Parse(geoPoint0.Ystr);
                    this.textBox_L.Text = UnitConvert.UnitLengthConvert(y, Unit.UnitFormat.CurrentFormat, 5, false);

                    this.textBox_H.Text = geoPoint0.Zstr;
                }
                else
                {
                    //经纬度转换判断N、S、E、W时，只保留了N\W（DataModel）
                    if (geoPoint0.Bdms.Substring(geoPoint0.Bdms.Length - 1, 1) == "S")
                    {
                        this.cmbXhalf.SelectedIndex = 1;
                        this.textBox_B.Text = geoPoint0.Bdms.Replace("S", "");
                    }
                    else
                    {
                        this.cmbXhalf.SelectedIndex = 0;
                        this.textBox_B.Text = geoPoint0.Bdms.Replace("N", "");
                    }

                    if (geoPoint0.Ldms.Substring(geoPoint0.Ldms.Length - 1, 1) == "W")
                    {
                        this.cmbYhalf.SelectedIndex = 1;
                        this.textBox_L.Text = geoPoint0.Ldms.Replace("W", "");
                    }
                    else
                    {
                        this.cmbYhalf.SelectedIndex = 0;
                        this.textBox_L.Text = geoPoint0.Ldms.Replace("E", "");
                    }
                    this.cmbXhalf.Visible = true;
                    this.cmbYhalf.Visible = true;
                    this.textBox_H.Text = geoPoint0.Hstr;
                }
                // Returns here so the first click never saves; the user edits the boxes and clicks
                // again.
                this.textBox_B.Focus();
                this.textBox_B.SelectAll();
                return;
            }

            //![2] 修改测点围线类成员值
            string name = this.textBox_PointName.Text.Trim();
            string arcB = this.textBox_B.Text.Trim();
            string arcL = this.textBox_L.Text.Trim();
            string arcH = this.textBox_H.Text.Trim();
            string arcRadius = this.textBox_radius.Text.Trim();
            GeoPoint geoPoint;
            if (this.radioButton_XYH.Checked)
            {
                double x, y, z;
                float radius;
                // The `!(radius > 0)` test rejects zero, negative numbers and NaN, since any
                // comparison with NaN is false.
                if (!double.TryParse(arcB, out x)
                    || !double.TryParse(arcL, out y)
                    || !double.TryParse(arcH, out z)
                    || !float.TryParse(arcRadius, out radius)
                    || !(radius > 0))
                {
                    MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgCheckFormat);
                    return;
                }
                //单位转换为米（Unit）
                try
                {
                    // Only SEHException is caught here and reported as an invalid number; any
                    // other exception from the conversion or the constructor leaves the method.
                    radius = float.Parse(UnitConvert.ConvertFeetToMetre((double)radius, 5));
                    geoPoint = new GeoPoint(name, x, y, z, true, this.ComboBox_color.SelectedColor, radius, false);
                }
                catch (System.Runtime.InteropServices.SEHException)
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInvalidNumeral);
                    return;
                }

            }
            else
            {
                double dB, dL, z;
                float radius;
                // The seconds mark is appended so the typed text forms a complete DMS value for
                // TranDMSToRadian.
                if (!CoordinatesConverter.TranDMSToRadian(arcB + "″", out dB)
                    || !CoordinatesConverter.TranDMSToRadian(arcL + "″", out dL)
                    || !double.TryParse(arcH, out z)
                    || !float.TryParse(arcRadius, out radius)
                    || !(radius > 0))
                {
                    MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgCheckFormat);
                    return;
                }
                // Ranges are checked in radians: ±π/2 is ±90° of latitude and ±π is ±180° of
                // longitude. The check is made before the hemisphere sign is applied.
                if ((dB < -Math.PI / 2) || (dB > Math.PI / 2))
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgLatitudeOut);
                    return;
                }
                if ((dL < -Math.PI) || (dL > Math.PI))
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgLongitudeOut);
                    return;
                }
                // Index 1 negates the angle; for example, 0.5 rad with the second hemisphere item
                // chosen is stored as -0.5 rad.
                if (1 == this.cmbXhalf.SelectedIndex) dB *= -1;
                if (1 == this.cmbYhalf.SelectedIndex) dL *= -1;
                radius = float.Parse(UnitConvert.ConvertFeetToMetre((double)radius, 5));
                geoPoint = new GeoPoint(name, dB, dL, z, false, this.ComboBox_color.SelectedColor, radius, false);
            }

            // The grid is disabled, so the selection is still the row chosen on entering edit
            // mode.
            int index = this.dataGridView.SelectedRows[0].Index;
            // The new object replaces the old one, so visibility is copied over to keep a hidden
            // point hidden.
            geoPoint.IsShown = pointList[index].IsShown;
            // X and Y pass through ConvertFeetToMetre with five decimals before being stored;
            // BindDisplayView converts them back to the display unit.
            geoPoint.X = double.Parse(UnitConvert.ConvertFeetToMetre(geoPoint.X, 5));
            geoPoint.Y = double.Parse(UnitConvert.ConvertFeetToMetre(geoPoint.Y, 5));
            // Writing through the BindingList indexer replaces the element in PointLib as well.
            this.pointList[index] = geoPoint; //修改测点信息
            BindDisplayView();
            ProjectManager.DXF.Invalidate();

            //![3] 恢复按钮引用
            this.Button_Edit.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrEdit;
            this.Button_Delete.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrRemove;
            this.dataGridView.Enabled = true;
            this.panelRadio.Enabled = true;
            this.checkBox.Enabled = true;
            this.button_Hide.Enabled = true;
            this.button_Show.Enabled = true;
            this.button_Add.Enabled = true;
            this.button_Export.Enabled = true;
            this.panel.Cursor = Cursors.Default;

            //![4] 恢复测点自动命名 
            string lastID = pointList[pointList.Count - 1].ID;
            textBox_PointName.Text = "P" + PlanLineDrawLayer.IdAutoIncrement(lastID).ToString("00000");
            textBox_B.Focus();
            textBox_B.ResetText();
            textBox_L.ResetText();
            textBox_H.ResetText();
        }

        /// <summary>
        /// 删除测点联动操作
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (ProjectManager.HydroNavProject.ShapeConfig.PointLock)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strPointLayerLock, GARVIVEX.HydroNav.Common.Properties.Resources.StrMessage);
                return;
            }

            //![1] 空对象检测
            if (null == this.pointList) return;

            //![2] 取消编辑
            if (!this.dataGridView.Enabled)
            {
                this.Button_Edit.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrEdit;
                this.Button_Delete.Text = GARVIVEX.HydroNav.Common.Properties.Resources.StrRemove;
                this.dataGridView.Enabled = true;
                this.panelRadio.Enabled = true;
                this.checkBox.Enabled = true;
                this.button_Hide.Enabled = true;
                this.button_Show.Enabled = true;
                this.button_Export.Enabled = true;
                this.button_Add.Enabled = true;
                this.panel.Cursor = Cursors.Default;
                // Edit mode can only be entered with at least one point, so Count - 1 is a valid
                // index here.
                string lastID = pointList[pointList.Count - 1].ID;
                textBox_PointName.Text = "P" + PlanLineDrawLayer.IdAutoIncrement(lastID).ToString("00000");
                this.textBox_B.Focus();
                this.textBox_B.ResetText();
                this.textBox_L.ResetText();
                this.textBox_H.ResetText();
                return;
            }

            //![3] 删除对象操作，并同步更新绑定
            foreach (DataGridViewRow row in this.dataGridView.SelectedRows)
            {
                this.pointList.RemoveAt(row.Index);
                this.pointFtUnitList.RemoveAt(row.Index);
            }
            ProjectManager.DXF.Invalidate();
        }

        /// <summary>
        /// 新增测点联动操作
        /// </summary>
        private void add_button_Click(object sender, EventArgs e)
        {
            if (ProjectManager.HydroNavProject.ShapeConfig.PointLock)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strPointLayerLock, GARVIVEX.HydroNav.Common.Properties.Resources.StrMessage);
                return;
            }
            //![1] 空对象检测
            if (null == this.pointList) return;
            // Adding is refused during edit mode, although the button is already disabled then.
            if (!this.dataGridView.Enabled) return;

            //![2] 输出类成员值
            string name = this.textBox_PointName.Text.Trim();
            if (name == string.Empty)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgNoPointName);
                return;
            }
            // The name must be unique in the library and at most 20 characters long; these checks
            // run in that order after the empty check.
            if (ShapeDataManager.Instance.HasPoint(name))
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgHasSamePointName);
                return;
            }
            if (name.Length > 20)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgNameLonger20);
                return;
            }
            string arcB = this.textBox_B.Text.Trim();
            string arcL = this.textBox_L.Text.Trim();
            string arcH = this.textBox_H.Text.Trim();
            string arcRadius = this.textBox_radius.Text.Trim();
            GeoPoint geoPoint;
            if (this.radioButton_XYH.Checked)
            {
                double x, y, z;
                float radius;
                if (!double.TryParse(arcB, out x)
                    || !double.TryParse(arcL, out y)
                    || !double.TryParse(arcH, out z)
                    || !float.TryParse(arcRadius, out radius)
                    || !(radius > 0))
                {
                    MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgCheckFormat);
                    return;
                }
                radius = float.Parse(UnitConvert.ConvertFeetToMetre((double)radius, 5));
                try
                {
                    geoPoint = new GeoPoint(name, x, y, z, true, this.ComboBox_color.SelectedColor, radius, false);
                }
                catch
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgInvalidNumeral);
                    return;
                }
            }
            else
            {
                double dB, dL, z;
                float radius;
                if (!CoordinatesConverter.TranDMSToRadian(arcB + "″", out dB)
                    || !CoordinatesConverter.TranDMSToRadian(arcL + "″", out dL)
                    || !double.TryParse(arcH, out z)
                    || !float.TryParse(arcRadius, out radius)
                    || !(radius > 0))
                {
                    MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgCheckFormat);
                    return;
                }
                if ((dB < -Math.PI / 2) || (dB > Math.PI / 2))
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgLatitudeOut);
                    return;
                }
                if ((dL < -Math.PI) || (dL > Math.PI))
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgLongitudeOut);
                    return;
                }
                if (1 == cmbXhalf.SelectedIndex) dB *= -1;
                if (1 == cmbYhalf.SelectedIndex) dL *= -1;
                radius = float.Parse(UnitConvert.ConvertFeetToMetre((double)radius, 5));
                geoPoint = new GeoPoint(name, dB, dL, z, false, this.ComboBox_color.SelectedColor, radius, false);
            }
            // A second check, separate from the name check, through IsExisted against pointList; a
            // match is reported with the entered name.
            if (geoPoint.IsExisted(this.pointList))
            {
                MessageBoxEx.Show(this, string.Format(GARVIVEX.HydroNav.Common.Properties.Resources.MsgCurrentPointIsRepetitive, name));
                return;
            }

            //![3] 增加类成员，同步更新绑定
            geoPoint.IsShown = true; //同步、测线同步
            geoPoint.X = double.Parse(UnitConvert.ConvertFeetToMetre(geoPoint.X, 5));
            geoPoint.Y = double.Parse(UnitConvert.ConvertFeetToMetre(geoPoint.Y, 5));
            this.pointList.Add(geoPoint);
            BindDisplayView();

            //![4] 测点自动命名并输出属性
            textBox_PointName.Text = "P" + PlanLineDrawLayer.IdAutoIncrement(name).ToString("00000");
            this.textBox_B.Focus();
            this.textBox_B.ResetText();
            this.textBox_L.ResetText();
            this.textBox_H.ResetText();
            ProjectManager.DXF.Invalidate();
        }

        /// <summary>
        /// 坐标导入联动操作
        /// </summary>
        private void load_button_Click(object sender, EventArgs e)
        {
            if (ProjectManager.HydroNavProject.ShapeConfig.PointLock)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strPointLayerLock, GARVIVEX.HydroNav.Common.Properties.Resources.StrMessage);
                return;
            }

            //![1] 空对象检测
            if (null == this.pointList) return;
            if (!this.dataGridView.Enabled) return;

            //![2] 从txt/csv文件中读取测点
            BindingList<GeoPoint> geoPointList = new BindingList<GeoPoint>();
            OpenFileDialog m_OpenFile = new OpenFileDialog();
            m_OpenFile.Title = GARVIVEX.HydroNav.Common.Properties.Resources.ImportCoorLib;
            m_OpenFile.Filter = GARVIVEX.HydroNav.Common.Properties.Resources.CoorFile;
            m_OpenFile.InitialDirectory = ProjectManager.HydroNavProject.MainPathProject;
            if (DialogResult.OK == m_OpenFile.ShowDialog()) //弹出路径选择框
            {
                try
                {
                    string sFileName = m_OpenFile.FileName;
                    // The file encoding is chosen by OperateHelper.GetEncoding before reading.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(sFileName, OperateHelper.GetEncoding(sFileName)))
                    {
                        string aLine;
                        char[] dim = new char[] { ',' };
                        while ((aLine = sr.ReadLine()) != null) //以逗号为分割符，读取文件测点坐标
                        {
                            string[] data = aLine.Split(dim);
                            float radiusMetre;
                            string name;
                            GeoPoint geoPoint;
                            Color mColor;
                            // Eight fields mean a geographic point: name, B in DMS, N/S, L in DMS,
                            // E/W, height, radius, colour letter. The radius must parse and be
                            // greater than zero.
                            if (8 == data.Length
                                && float.TryParse(data[6], out radiusMetre)
                                && 0 < radiusMetre)
                            {
                                name = data[0].Trim();
                                // The colour letter is compared without trimming: exactly "G"
                                // gives green, exactly "B" gives blue, and anything else,
                                // including " G", gives red.
                                if ("G" == data[7])
                                {
                                    mColor = System.Drawing.Color.Green;
                                }
                                else if ("B" == data[7])
                                {
                                    mColor = System.Drawing.Color.Blue;
                                }
                                else
                                {
                                    mColor = System.Drawing.Color.Red;
                                }
                                try
                                {
                                    double dB, dL, height;
                                    if (CoordinatesConverter.TranDMSToRadian(data[1].Trim(), out dB)
                                        && CoordinatesConverter.TranDMSToRadian(data[3].Trim(), out dL)
                                        && double.TryParse(data[5].Trim(), out height))
                                    {
                                        // Only an exact "S" or "W" negates the angle; any other
                                        // letter keeps it positive.
                                        if ("S" == data[2]) dB *= -1;
                                        if ("W" == data[4]) dL *= -1;
                                        radiusMetre = float.Parse(UnitConvert.ConvertFeetToMetre((double)radiusMetre, 5));
                                        geoPoint = new GeoPoint(name, dB, dL, height, false, mColor, radiusMetre, true);
                                        // Each line sets the coordinate format. The line read last
                                        // decides which format the grid shows, and the change
                                        // raises the radio button handler.
                                        radioButton_BLH.Checked = true;
                                    }
                                    else
                                    {
                                        MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgUnsupportedFile);
                                        return;
                                    }
                                }
                                catch
                                {
                                    MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgUnsupportedFile);
                                    return;
                                }
                                // Each line is checked against the points already in pointList,
                                // not against earlier lines of the same file.
                                if (geoPoint.IsExisted(this.pointList))
                                {
                                    MessageBoxEx.Show(this, string.Format(GARVIVEX.HydroNav.Common.Properties.Resources.MsgImportPointIsRepetitive, name));
                                    return;
                                }
                                geoPointList.Add(geoPoint);
                            }
                            else if (6 == data.Length
                                && float.TryParse(data[4], out radiusMetre)
                                && 0 < radiusMetre)
                            {
                                name = data[0].Trim();
                                if ("G" == data[5])
                                {
                                    mColor = System.Drawing.Color.Green;
                                }
                                else if ("B" == data[5])
                                {
                                    mColor = System.Drawing.Color.Blue;
                                }
                                else
                                {
                                    mColor = System.Drawing.Color.Red;
                                }
                                try
                                {
                                    double x, y, height;
                                    if (double.TryParse(data[1].Trim(), out x)
                                        && double.TryParse(data[2].Trim(), out y)
                                        && double.TryParse(data[3].Trim(), out height))
                                    {
                                        radiusMetre = float.Parse(UnitConvert.ConvertFeetToMetre((double)radiusMetre, 5));
                                        geoPoint = new GeoPoint(name, x, y, height, true, mColor, radiusMetre, true);
                                        radioButton_XYH.Checked = true;
                                    }
                                    else
                                    {
                                        MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgUnsupportedFile);
                                        return;
                                    }
                                }
                                catch
                                {
                                    MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgUnsupportedFile);
                                    return;
                                }
                                if (geoPoint.IsExisted(this.pointList))
                                {
                                    MessageBoxEx.Show(this, string.Format(GARVIVEX.HydroNav.Common.Properties.Resources.MsgImportPointIsRepetitive, name));
                                    return;
                                }
                                geoPointList.Add(geoPoint);
                            }
                            else
                            {
                                // Any other field count ends the import. A blank line splits into
                                // one empty field, so it also aborts the import.
                                MessageBoxEx.Show(this, GARVIVEX.HydroNav.Common.Properties.Resources.MsgUnsupportedFile);
                                return;
                            }
                        }

                        //![3] 导入测点并更新绑定；同步、测线同步
                        foreach (GeoPoint geoPoint in geoPointList)
                        {
                            // The same X/Y conversion as for a single added point is applied
                            // before the points join the library.
                            geoPoint.X = double.Parse(UnitConvert.ConvertFeetToMetre(geoPoint.X, 5));
                            geoPoint.Y = double.Parse(UnitConvert.ConvertFeetToMetre(geoPoint.Y, 5));
                            this.pointList.Add(geoPoint);
                        }
                        BindDisplayView();
                        MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgImportSuccess);
                    }
                }
                catch (SystemException se)
                {
                    MessageBoxEx.Show(se.Message);
                    Log.WriteLog(LogType.Error, se.Message); //本地日志只记录测点文件导入过程中，抛出的异常。
                }
            }
        }

        /// <summary>
        /// dataGridView单元格鼠标点按事件
        /// </summary>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only clicks on the status column toggle visibility. Header clicks have RowIndex -1
            // and are ignored.
            if (this.status.Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                int index = e.RowIndex;
                this.pointList[index].IsShown = !this.pointList[index].IsShown;
                // The display copy is a separate object, so the flag is mirrored by hand, and
                // ResetItem redraws just that row.
                this.pointFtUnitList[index].IsShown = this.pointList[index].IsShown;
                this.pointFtUnitList.ResetItem(index);
                ProjectManager.DXF.Invalidate();
            }
        }

        /// <summary>
        ///坐标格式选择
        /// </summary>
        private void radioButton_XYH_CheckedChanged(object sender, EventArgs e)
        {
            // The designer may set the radio button before Load creates pointList; nothing is
            // switched until then.
            if (null == this.pointList) return;
            // Values typed in one format are meaningless in the other, so the boxes are cleared on
            // every switch.
            this.textBox_B.ResetText();
            this.textBox_L.ResetText();
            this.textBox_H.ResetText();

            try
            {
                if (this.radioButton_XYH.Checked)
                {
                    this.cmbXhalf.Visible = false;
                    this.cmbYhalf.Visible = false;
                    this.label_B.Text = "X";
                    this.label_L.Text = "Y";
                    this.label_H.Text = "H";
                    // Columns 1 to 3 are X, Y and H in designer order after ID, and they are
                    // rebound to the string properties of the chosen format.
                    this.dataGridView.Columns[1].HeaderText = "X";
                    this.dataGridView.Columns[2].HeaderText = "Y";
                    this.dataGridView.Columns[3].HeaderText = "H";
                    this.dataGridView.Columns[1].DataPropertyName = "Xstr";
                    this.dataGridView.Columns[2].DataPropertyName = "Ystr";
                    this.dataGridView.Columns[3].DataPropertyName = "Zstr";
                    // Swaps the key filters: numeric input for X/Y, and latitude or longitude DMS
                    // input for B/L. The handler runs on both check and uncheck, so additions and
                    // removals alternate.
                    this.textBox_B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CoorInputNumeral_KeyPress);
                    this.textBox_L.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CoorInputNumeral_KeyPress);
                    this.textBox_B.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(latitude_KeyPress);
                    this.textBox_L.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(longitude_KeyPress);

                }
                else
                {
                    this.cmbXhalf.Visible = true;
                    this.cmbYhalf.Visible = true;
                    this.label_B.Text = "B";
                    this.label_L.Text = "L";
                    this.label_H.Text = "H";
                    this.dataGridView.Columns[1].HeaderText = "B";
                    this.dataGridView.Columns[2].HeaderText = "L";
                    this.dataGridView.Columns[3].HeaderText = "H";
                    this.dataGridView.Columns[1].DataPropertyName = "Bdms";
                    this.dataGridView.Columns[2].DataPropertyName = "Ldms";
                    this.dataGridView.Columns[3].DataPropertyName = "Hstr";
                    this.textBox_B.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(CoorInputNumeral_KeyPress);
                    this.textBox_L.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(CoorInputNumeral_KeyPress);
                    this.textBox_B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(latitude_KeyPress);
                    this.textBox_L.KeyPress += new System.Windows.Forms.KeyPressEventHandler(longitude_KeyPress);

                }
                // Mono reads a column's property only when the grid is bound, so the grid is bound
                // again; its selection (in point navigation, the target) is kept through it.
                List<int> selected = new List<int>();
                foreach (DataGridViewRow row in this.dataGridView.SelectedRows) selected.Add(row.Index);
                // SelectionChanged is detached while the grid is rebound and the selection
                // restored, so the checkbox sync and navigation marking do not run on the cleared
                // selection.
                this.dataGridView.SelectionChanged -= new System.EventHandler(dataGridView_SelectionChanged);
                // Keeps the rebinding from adding GeoPoint property columns again.
                this.dataGridView.AutoGenerateColumns = false;
                this.dataGridView.DataSource = null;
                this.dataGridView.DataSource = pointFtUnitList;
                this.dataGridView.ClearSelection();
                selected.ForEach(i => this.dataGridView.Rows[i].Selected = true);
                this.dataGridView.SelectionChanged += new System.EventHandler(dataGridView_SelectionChanged);

            }
            catch
            {

            }
        }

        /// <summary>
        /// 数值输入筛选
        /// </summary>
        private void CoorInputNumeral_KeyPress(object sender, KeyPressEventArgs e)
        {
            //输入键值判断
            if ((e.KeyChar > '9') || (e.KeyChar < '0'))
            {
                // Outside '0' to '9', only '-' (45), '.' (46) and Backspace (8) get through; for
                // example, typing 'a' is swallowed.
                if ((e.KeyChar != 45) && (e.KeyChar != 46) && (e.KeyChar != 8))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as the one above but without '-'. It is used for the radius and tolerance
        /// boxes, which take only non-negative values.
        /// </summary>
        private void CoorInputNumeral1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //输入键值判断
            if ((e.KeyChar > '9') || (e.KeyChar < '0'))
            {
                if ((e.KeyChar != 46) && (e.KeyChar != 8))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 纬度输入筛选
        /// </summary>
        private void latitude_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Minus is blocked because the hemisphere combo supplies the sign; the rest of the key
            // handling is passed to arcConverter.
            if (e.KeyChar == (char)45)
            {
                e.Handled = true;
            }
            arcConverter.LatitudeKeyPress((TextBox)sender, e);
        }

        /// <summary>
        /// 经度输入筛选
        /// </summary>
        private void longitude_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)45)
            {
                e.Handled = true;
            }
            arcConverter.LongitudeKeyPress((TextBox)sender, e);
        }
        #endregion

        #region 自编代码
        /// <summary>
        /// 测点全选与取消响应
        /// </summary>
        private void checkBox_CheckedChanged(object sender/*事件发起方对象*/, EventArgs e/*参数值信息*/)
        {

            if (this.checkBox.Checked)
            {
                // SelectAll raises SelectionChanged, which then updates the buttons and any
                // navigation marks.
                this.dataGridView.SelectAll();
            }
            else
            {
                for (int i = 0; i < this.dataGridView.Rows.Count; i++)
                {
                    this.dataGridView.Rows[i].Selected = false;
                }
            }
        }

        /// <summary>
        /// 显示选择测点
        /// </summary>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            if (null == this.pointList) return;
            // Nothing is done for an empty library.
            if (0 == this.pointList.Count) return;
            foreach (DataGridViewRow row in this.dataGridView.SelectedRows)
            {
                // The flag is set on the library object, and the display copy is rebuilt below
                // because it holds separate objects.
                this.pointList[row.Index].IsShown = true;
                this.pointList.ResetItem(row.Index);
            }
            BindDisplayView();
            ProjectManager.DXF.Invalidate();
        }

        /// <summary>
        /// 隐藏选择测点
        /// </summary>
        private void buttonHide_Click(object sender, EventArgs e)
        {
            if (null == this.pointList) return;
            if (0 == this.pointList.Count) return;
            foreach (DataGridViewRow row in this.dataGridView.SelectedRows)
            {
                this.pointList[row.Index].IsShown = false;
                this.pointList.ResetItem(row.Index);
            }
            BindDisplayView();
            ProjectManager.DXF.Invalidate();
        }



        /// <summary>
        /// 测点选择变换
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox handler is detached while the box is set, so ticking or unticking
                // it here only reflects the selection and does not select or clear every row. For
                // example, deselecting one of five selected rows unticks the box and leaves the
                // other four selected.
                checkBox.CheckedChanged -= new System.EventHandler(checkBox_CheckedChanged);
                if (checkBox.Checked)
                {
                    if (dataGridView.SelectedRows.Count != dataGridView.Rows.Count)
                    {
                        checkBox.Checked = false;
                    }
                }
                else
                {
                    if (dataGridView.SelectedRows.Count == dataGridView.Rows.Count)
                    {
                        checkBox.Checked = true;
                    }
                }

                checkBox.CheckedChanged += new System.EventHandler(checkBox_CheckedChanged);
                // Selecting several rows disables Export, Add and Edit; Delete, Show and Hide
                // still work on the whole selection.
                if (dataGridView.SelectedRows.Count > 1)
                {
                    button_Export.Enabled = false;
                    button_Add.Enabled = false;
                    Button_Edit.Enabled = false;
                    return;
                }
                else
                {
                    button_Export.Enabled = true;
                    button_Add.Enabled = true;
                    Button_Edit.Enabled = true;
                }
                // In point-navigation mode the target follows the grid selection: every point is
                // unmarked, then the selected rows are marked current and chosen.
                if (WorkModeManager.NavMode == EmNavMode.PointNavMode)
                {
                    foreach (GeoPoint geoPoint in pointList)
                    {
                        geoPoint.IsChosen = false;
                        geoPoint.IsCurr = false;
                    }

                    foreach (DataGridViewRow row in dataGridView.SelectedRows)
                    {
                        pointList[row.Index].IsCurr = true;
                        pointList[row.Index].IsChosen = true;
                    }

                    ProjectManager.DXF.Invalidate();
                }
            }
            catch { }
        }
        /// <summary>
        /// 桩位间距参数修改
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            float value;
            float pilingDiff;
            // A parsable entry is converted with ConvertFeetToMetre to three decimals before it is
            // stored.
            if (float.TryParse(textBox1.Text.Trim(), out value))
            {
                pilingDiff = float.Parse(UnitConvert.ConvertFeetToMetre((double)value, 3));
            }
            else
            {
                // Unparsable or empty text falls back to 0.02. Writing the text raises this
                // handler again, which stores the converted value of "0.02"; this outer call then
                // overwrites both settings with 0.02.
                pilingDiff = 0.02f;
                textBox1.Text = pilingDiff.ToString();
            }

            // The tolerance is kept both in the shared constant and in the saved configuration as
            // text.
            GARVIVEX.Common.Constant.pilingDiff = pilingDiff;
            SystemConfig.Config.PilingValue = pilingDiff.ToString();
        }

        /// <summary>
        /// 测点导航按钮
        /// </summary>
        private void btPointNav_Click(object sender, EventArgs e)
        {
            // Navigation needs exactly one selected point; zero or several selected points are
            // refused with separate messages.
            if (dataGridView.SelectedRows.Count == 0)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.Tip_SelectPoint);
                return;
            }
            if (dataGridView.SelectedRows.Count > 1)
            {
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.Tip_SelectPointOnlyOne);
                return;
            }
            foreach (GeoPoint geoPoint in pointList)
            {
                geoPoint.IsChosen = false;
                geoPoint.IsCurr = false;
            }

            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                pointList[row.Index].IsCurr = true;
                pointList[row.Index].IsChosen = true;
            }
            // Hides the line-navigation window and shows the point-navigation window before the
            // mode itself is switched.
            SystemConfig.Config.WindowsConfig.TableLayoutPanelLineNavWindowVisible = false;
            SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible = true;
            WorkModeManager.NavMode = EmNavMode.PointNavMode;

            ProjectManager.DXF.Invalidate();
        }

        //窗体关闭前
        private void FormCoordinate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the index of the last row enumerated; Load reselects it the next time if it
            // is still within the row count.
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                GARVIVEX.Common.Constant.pointSelectIndex = row.Index;
            }
            // The closing grid clears its selection, which must not un-choose the navigation target.
            this.dataGridView.SelectionChanged -= new System.EventHandler(this.dataGridView_SelectionChanged);

        }

        /// <summary>
        /// 初始化单位
        /// </summary>
        private void InitUnit()
        {
            // Only this unit label is set here; other unit handling is done during conversion.
            string unit = UnitConvert.GetUnitLengthSuffix();
            this.label4.Text = unit;
        }

        #endregion

        #region 绑定datagridView

        /// <summary>
        /// Rebuilds the whole display list from pointList, with new objects and converted values,
        /// so nothing written to the copy reaches the library.
        /// </summary>
        private void BindDisplayView()
        {
            double bL = 0.0;
            double lL = 0.0;
            float radiusU = 0f;

            this.pointFtUnitList.Clear();
            foreach (GeoPoint geoPoint in pointList)
            {
                if (geoPoint.IsLocal)
                {
                    // Local points have their stored X and Y converted to the current unit with
                    // five decimals.
                    bL = double.Parse(UnitConvert.UnitLengthConvert(geoPoint.X, Unit.UnitFormat.CurrentFormat, 5, false));
                    lL = double.Parse(UnitConvert.UnitLengthConvert(geoPoint.Y, Unit.UnitFormat.CurrentFormat, 5, false));
                }
                else
                {
                    // Geographic points copy B and L unchanged.
                    bL = geoPoint.B;
                    lL = geoPoint.L;
                }
                // The radius is shown with two decimals in the current unit; Z is passed through
                // unchanged, and IsShown is passed as the final constructor argument.
                radiusU = float.Parse(UnitConvert.UnitLengthConvert(geoPoint.Radius, Unit.UnitFormat.CurrentFormat, 2, false));
                GeoPoint geoPointU = new GeoPoint(geoPoint.ID, bL, lL, geoPoint.Z, geoPoint.IsLocal, geoPoint.Color, radiusU, geoPoint.IsShown);
                pointFtUnitList.Add(geoPointU);
            }

        }
        #endregion
    }
}
