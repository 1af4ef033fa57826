/*
 * Edits the line library using points from the point library. On load, the line and point
 * libraries from ShapeDataManager are wrapped in binding lists, and display copies of each are
 * built and bound to the two grids. On the line panel the user can show, hide or delete selected
 * lines; changes go to lineList by grid row index, and then ProjectManager.DXF.Invalidate is
 * called. The draw button switches to the point panel, where clicked points are appended to a new
 * Line. Confirm checks the point count for the chosen type, sets the ID, width and color, adds the
 * line and switches back.
 */
using GARVIVEX.HydroNav.Common;
using Telerik.WinControls.UI;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GARVIVEX.HydroNav.Common.Properties;

namespace GARVIVEX.HydroNav.UI
{
    /// <summary>
    /// Line library editor.
    /// </summary>
    public partial class FormLine : RadForm
    {
        #region Class Members

        /// <summary>
        /// Source for point picking: grid row i of dataGridViewCoor maps to coorList[i] and
        /// PointLib[i].
        /// </summary>
        BindingList<GeoPoint> coorList;
        /// <summary>
        /// Display copies of the points with converted coordinates; this is the list the point grid
        /// is bound to.
        /// </summary>
        BindingList<GeoPoint> pointFtUnitList;

        /// <summary>
        /// Line library; grid row indices of dataGridViewLine are used directly as indices into
        /// this list.
        /// </summary>
        BindingList<Line> lineList;
        /// <summary>
        /// Display copies of lineList with converted lengths, rebuilt in the same order so row i
        /// matches lineList[i].
        /// </summary>
        BindingList<Line> lineFtUnitList;

        /// <summary>
        /// Line being built on the point panel; it stays null until buttonLibDraw_Click creates it.
        /// </summary>
        Line line ;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HydroNav.UI.FormLine"/> class.
        /// </summary>
        public FormLine()
        {
            InitializeComponent();

            // Index 1 is the polyline case in buttonConfirm_Click's switch (0 straight, 1
            // polyline, 2 polygon).
            comboBoxType.SelectedIndex = 1;
            comboBoxWidth.SelectedIndex = 0;

            // MyColor.ToString returns an empty string, so the combo shows only the swatches
            // painted in comboBoxColor_DrawItem; Black at index 0 is also Confirm's fallback.
            comboBoxColor.Items.AddRange(new object[] { new MyColor(Color.Black), new MyColor(Color.Red), new MyColor(Color.Orange), new MyColor(Color.Yellow), new MyColor(Color.Green), new MyColor(Color.Blue), new MyColor(Color.Purple) });
        }

        /// <summary>
        /// Occurs when forms load.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void formLine_load(object sender, EventArgs e)
        {
            // These lists must exist before the bind methods run, because both methods clear them
            // first.
            lineFtUnitList = new BindingList<Line>();
            pointFtUnitList = new BindingList<GeoPoint>();
            lineList = new BindingList<Line>(ShapeDataManager.Instance.LineLib);
            bindLineDisplayView();
            dataGridViewLine.DataSource = lineFtUnitList;

            HashSet<string> showColumn = new HashSet<string> {
                "ID",
                "TypeText",
                "Origin",
                "Destination",
                "Length",
                "ShownText"
            };

            for (int i = 0; i < dataGridViewLine.Columns.Count; i++)
            {
                if (!showColumn.Contains(dataGridViewLine.Columns[i].Name))
                {
                    dataGridViewLine.Columns.RemoveAt(i--);
                }
            }

            // Widths and headers are set by position, so they assume the six kept columns are in
            // this order.
            dataGridViewLine.Columns[0].Width = 80;
            dataGridViewLine.Columns[1].Width = 90;
            dataGridViewLine.Columns[2].Width = 86;
            dataGridViewLine.Columns[3].Width = 86;
            dataGridViewLine.Columns[4].Width = 80;
            dataGridViewLine.Columns[5].Width = 79;

            dataGridViewLine.Columns[0].HeaderText = Resources.LineName;
            dataGridViewLine.Columns[1].HeaderText = Resources.LineType;
            dataGridViewLine.Columns[2].HeaderText = Resources.StartPoint;
            dataGridViewLine.Columns[3].HeaderText = Resources.EndPoint;
            dataGridViewLine.Columns[4].HeaderText = Resources.LineLength;
            dataGridViewLine.Columns[5].HeaderText = Resources.LineStatus;

            coorList = new BindingList<GeoPoint>(ShapeDataManager.Instance.PointLib);
            bindPointDisplayView();
            dataGridViewCoor.DataSource = pointFtUnitList;

            HashSet<string> displayColumn = new HashSet<string> {
                "ID",
                "Xstr",
                "Ystr",
                "Zstr"
            };

            for (int i = 0; i < dataGridViewCoor.Columns.Count; i++)
            {
                if (!displayColumn.Contains(dataGridViewCoor.Columns[i].Name))
                {
                    dataGridViewCoor.Columns.RemoveAt(i--);
                }
            }

            dataGridViewCoor.Columns[0].Width = 74;
            dataGridViewCoor.Columns[1].Width = 106;
            dataGridViewCoor.Columns[2].Width = 106;
            dataGridViewCoor.Columns[3].Width = 106;

            dataGridViewCoor.Columns[0].HeaderText = Resources.PointName;
            dataGridViewCoor.Columns[1].HeaderText = "X";
            dataGridViewCoor.Columns[2].HeaderText = "Y";
            dataGridViewCoor.Columns[3].HeaderText = "H";

            // Called once here, after the point grid has its rows.
            resizeDataGrid(dataGridViewCoor);
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when check box checked changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Selects or deselects every line row, so the Show, Hide and Delete buttons act on all
            // lines.
            if (checkBox.Checked)
            {
                for (int i = 0; i < dataGridViewLine.Rows.Count; ++i)
                {
                    dataGridViewLine.Rows[i].Selected = true;
                }
            }
            else
            {
                for (int i = 0; i < dataGridViewLine.Rows.Count; ++i)
                {
                    dataGridViewLine.Rows[i].Selected = false;
                }
            }
        }

        /// <summary>
        /// Occurs when button show clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            // Both guards stop the loop from indexing into a missing or empty library.
            if (lineList == null) return;
            if (lineList.Count == 0) return;

            foreach (DataGridViewRow row in dataGridViewLine.SelectedRows)
            {
                // row.Index is valid for lineList only because bindLineDisplayView builds the
                // display list in lineList order.
                lineList[row.Index].IsShown = true;
                // ResetItem raises a ListChanged event for that item so anything bound to lineList
                // refreshes it.
                lineList.ResetItem(row.Index);
            }

            // The grid shows copies, so they are rebuilt to show the new visibility; the drawing
            // view is then invalidated to repaint.
            bindLineDisplayView();
            ProjectManager.DXF.Invalidate();
        }

        /// <summary>
        /// Occurs when button hide clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void buttonHide_Click(object sender, EventArgs e)
        {
            if (lineList == null) return;
            if (lineList.Count == 0) return;

            foreach (DataGridViewRow row in dataGridViewLine.SelectedRows)
            {
                lineList[row.Index].IsShown = false;
                lineList.ResetItem(row.Index);
            }

            bindLineDisplayView();
            ProjectManager.DXF.Invalidate();
        }

        /// <summary>
        /// Occurs when button delete clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (lineList == null) return;
            if (lineList.Count == 0) return;

            foreach (DataGridViewRow row in dataGridViewLine.SelectedRows)
            {
                // The lock is checked for each row; if it is on, a message is shown and the loop
                // stops, and rows already removed stay removed.
                if (ProjectManager.HydroNavProject.ShapeConfig.LineLock == false)
                {
                    // Removing at the same index from both lists keeps row i matched to
                    // lineList[i].
                    lineList.RemoveAt(row.Index);
                    lineFtUnitList.RemoveAt(row.Index);
                }
                else
                {
                    MessageBoxEx.Show(Resources.strLayerUnlock, Resources.StrMessage);
                    break;
                }
            }

            ProjectManager.DXF.Invalidate();
        }

        /// <summary>
        /// Occurs when button line draw clicked.
        /// </summary> 
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void buttonLibDraw_Click(object sender, EventArgs e)
        {
            // Clear also removes the columns, so the single column is added again below; a fresh
            // Line starts each drawing.
            listView.Clear();
            panel_line.Visible = false;

            panel_point.Visible = true;
            this.line = new Line();
            listView.Columns.Add("name");

        }

        /// <summary>
        /// Occurs when data grid view coor cell click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void dataGridViewCoor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1, which selects no point.
            int i = e.RowIndex;
            if (i < 0)
            {
                return;
            }

            // A point already in the line is ignored; otherwise listView and PointList grow
            // together, so their positions match, which buttonCancel_Click relies on.
            if (!ShapeDataManager.Instance.PointLib[i].IsExisted(line.PointList))
            {
                listView.Items.Add(coorList[i].ID);
                line.PointList.Add(ShapeDataManager.Instance.PointLib[i]);
            }
        }

        /// <summary>
        /// Occurs when button return clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            // Only swaps panels; the line in progress and listView keep their contents until the
            // next draw click clears them.
            panel_line.Visible = true;
            panel_point.Visible = false;
        }

        /// <summary>
        /// Occurs when button cancel click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Undoes the last picked point, removing the same position from the list view and from
            // the line.
            int i = listView.Items.Count;
            if (i == 0)
            {
                return;
            }

            listView.Items.RemoveAt(i - 1);
            line.PointList.RemoveAt(i - 1);
        }

        /// <summary>
        /// Occurs when button confirm click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            if (lineList == null) return;

            string prefix;
            int index;
            LineType type;
            // Straight lines need exactly 2 points, and polylines and polygons need at least 3;
            // each type sets its ID prefix.
            switch (comboBoxType.SelectedIndex)
            {
                case 0:
                    if (listView.Items.Count != 2)
                    {
                        MessageBoxEx.Show(Resources.MsgLineBe2);
                        return;
                    }

                    prefix = "L";
                    type = LineType.Straight;
                    break;
                case 1:
                    if (listView.Items.Count <= 2)
                    {
                        MessageBoxEx.Show(Resources.MsgPolylineLeast3);
                        return;
                    }

                    prefix = "D";
                    type = LineType.Polyline;
                    break;
                case 2:
                    if (listView.Items.Count <= 2)
                    {
                        MessageBoxEx.Show(Resources.MsgClosedlineLeast3);
                        return;
                    }

                    prefix = "B";
                    type = LineType.Polygon;
                    break;
                default:
                    return;
            }

            // An empty library starts numbering at 1; otherwise the next number comes from the
            // last ID through PlanLineDrawLayer.
            if (lineList.Count == 0)
            {
                index = 1;
            }
            else
            {
                index = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());
            }

            int width;
            // If the width text does not parse, TryParse leaves width at 0.
            int.TryParse(comboBoxWidth.Text, out width);

            // With no color selected, the first item (Black) is used.
            Color color = ((MyColor)(comboBoxColor.SelectedItem ?? comboBoxColor.Items[0])).Color;

            if (type == LineType.Polygon)
            {
                // A polygon is closed by repeating its first point, so 3 picked points are stored
                // as 4.
                line.PointList.Add(line.PointList[0]);
            }

            line.IsShown = true;
            // The number is zero-padded to six digits: a straight line with index 12 gets
            // "L000012".
            line.ID = prefix + index.ToString("000000");
            line.Type = type;
            line.Width = width;
            line.Color = color;

            // The Line object itself is added; the next draw click replaces the field with a new
            // Line, so later picks do not change this one.
            lineList.Add(line);

            bindLineDisplayView();
            ProjectManager.DXF.Invalidate();

            // Passing nulls is fine because buttonReturn_Click ignores its arguments.
            buttonReturn_Click(null, null);
        }

        private void comboBoxColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the closed combo with the chosen color, since the items have no text to show.
            comboBoxColor.BackColor = ((MyColor)(comboBoxColor.SelectedItem)).Color;
        }

        private void comboBoxColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index;
            if (index < 0)
            {
                return;
            }

            Graphics graphics = e.Graphics;
            Rectangle rectangle = e.Bounds;

            // Each item is drawn as a solid block of its color across its bounds, with no text.
            Color color = ((MyColor)(comboBoxColor.Items[index])).Color;

            graphics.FillRectangle(new SolidBrush(color), rectangle);
        }

        private void resizeDataGrid(DataGridView dataGridView)
        {

            // When the rows plus the header fill the client height, the last column is narrowed by
            // 18 pixels; e.g. 10 rows × 23 + 23 header = 253 ≥ 250 triggers it.
            if (dataGridView.Rows.Count * dataGridView.RowTemplate.Height + dataGridView.ColumnHeadersHeight >= dataGridView.ClientSize.Height)
            {
                dataGridView.Columns[dataGridView.Columns.Count - 1].Width -= 18;
            }
        }

        /// <summary>
        /// Occurs when key press.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event parameters.</param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled stops the type and color combos from taking typed
            // text.
            e.Handled = true;
        }

        /// <summary>
        /// Binds content.
        /// </summary>
        private void bindLineDisplayView()
        {
            // Rebuilds the line display list from lineList in order, copying only the fields set
            // below and changing just Length.
            double ft = 0;
            lineFtUnitList.Clear();
            foreach (Line item in this.lineList)
            {
                // Length is converted through a string with 3 decimal places and parsed back to a
                // double.
                ft = double.Parse(UnitConvert.UnitLengthConvert(item.Length, Unit.UnitFormat.Meter, 3, false));
                Line newLine = new Line();
                newLine.ID = item.ID;
                newLine.Type = item.Type;
                newLine.IsShown = item.IsShown;
                newLine.IsChosen = item.IsChosen;
                newLine.IsCurr = item.IsCurr;
                newLine.Length = ft;
                newLine.Color = item.Color;
                newLine.Origin = item.Origin;
                newLine.Destination = item.Destination;
                this.lineFtUnitList.Add(newLine);
            }
        }
        /// <summary>
        /// Binds content.
        /// </summary>
        private void bindPointDisplayView()
        {
            double ft = 0;
            double yd = 0;
            pointFtUnitList.Clear();
            foreach (GeoPoint item in this.coorList)
            {
                // Local points have X and Y converted with 5 decimal places; other points show B
                // and L directly in the X and Y slots.
                if (item.IsLocal == true)
                {
                    ft = double.Parse(UnitConvert.UnitLengthConvert(item.X, Unit.UnitFormat.Meter, 5, false));
                    yd = double.Parse(UnitConvert.UnitLengthConvert(item.Y, Unit.UnitFormat.Meter, 5, false));
                }
                else  //BL
                {
                    ft = item.B;
                    yd = item.L;
                }
                GeoPoint newPoint = new GeoPoint(item.ID, ft, yd, item.Z, item.IsLocal, item.Color, item.Radius, true);
                this.pointFtUnitList.Add(newPoint);
            }
        }
        #endregion

        #region Function

        /// <summary>
        /// Holds one combo color; its empty ToString keeps the combo from drawing any item text.
        /// </summary>
        private class MyColor
        {
            private Color _color;
            public MyColor(Color color)
            {
                _color = color;
            }

            public Color Color
            {
                get { return _color; }
            }


            public override string ToString()
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
