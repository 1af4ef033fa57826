/*
 * Lets the user pair survey (GNSS) points with known local points, fit horizontal and vertical
 * adjustment models to the pairs, view the residuals, and write the chosen parameters into the
 * project's coordinate settings. The constructor splits the shared point library into two lists of
 * points still free for pairing. Three stacked panels act as views, and BringToFront switches
 * between them: mainPanel holds the pair table, selectPanel builds one pair, and dataPanel picks a
 * point from a list. Confirming or removing a pair keeps pointPairSet, the pair table and both
 * lists in step. calButton fits parameters into the a1…y2 fields, and applyButton saves them, so a
 * fit must succeed before apply is shown; any change to pairs or models hides apply again.
 */
using GARVIVEX.HydroNav.Common;
using BellaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Data;
using branoVio;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    public partial class FormConvertParam : RadForm
    {
        /// <summary>
        /// Values are cast straight from horizontalAdjParamComboBox.SelectedIndex, so their order
        /// must match the items the constructor adds.
        /// </summary>
        private enum HorizontalModel
        {
            None,
            FourParam,
            TGO
        }
        /// <summary>
        /// Cast from verticalAdjParamComboBox.SelectedIndex; the order must match the four items
        /// added in the constructor.
        /// </summary>
        private enum VerticalModel
        {
            None,
            Fixed,
            CurveSurface,
            TGO
        }
        /// <summary>
        /// One pairing: a known point with its local x, y, h, and a survey point with its latitude,
        /// longitude and height. Because this is a struct, assigning or adding currentPair stores a
        /// copy.
        /// </summary>
        private struct Point2DPair
        {
            public GeoPoint knownPoint;
            public string knownID;
            public double x;
            public double y;
            public double h;
            public GeoPoint surveyPoint;
            public string surveyID;
            public double latitude;
            public double longitude;
            public double height;
        }
        /// <summary>
        /// Survey and known points not yet used in a pair; confirming a pair removes its points and
        /// removing a pair adds them back.
        /// </summary>
        BindingList<GeoPoint> listSurvey = new BindingList<GeoPoint>();
        BindingList<GeoPoint> listKnown = new BindingList<GeoPoint>();
        /// <summary>
        /// Entry i always matches row i of dataGridViewShow, because confirm and remove change both
        /// at the same index.
        /// </summary>
        List<Point2DPair> pointPairSet = new List<Point2DPair>();
        /// <summary>
        /// Reset by addButton_Click and filled one side at a time by buttonYes_Click.
        /// </summary>
        Point2DPair currentPair;
        HorizontalModel horiModel;
        VerticalModel vertModel;
        /// <summary>
        /// Horizontal parameters from the last fit. FourParam fills a1–d1, saved as dx, dy, dr,
        /// scale; TGO fills a1–f1, saved as x0, y0, dx, dy, dr, scale.
        /// </summary>
        double a1;
        double b1;
        double c1;
        double d1;
        double e1;
        double f1;
        /// <summary>
        /// Vertical parameters. Fixed uses a2; CurveSurface uses a2–f2 plus origin x2, y2; TGO uses
        /// a2–e2, saved as OrgX, OrgY, DeltH, SlopeX, SlopeY.
        /// </summary>
        double a2;
        double b2;
        double c2;
        double d2;
        double e2;
        double f2;
        double x2;
        double y2;

        /// <summary>
        /// 构造
        /// </summary>
        public FormConvertParam()
        {
            // Setting SelectedIndex below raises comboBox_SelectedIndexChanged, which is wired in
            // InitializeComponent, so horiModel and vertModel are assigned from these defaults.
            InitializeComponent();
            //combo box initializaing
            horizontalAdjParamComboBox.Items.AddRange(new object[] { Properties.Resources.StrNoTransformation, Properties.Resources.StrFourParams, Properties.Resources.StrTGOH });
            // 程序默认使用 TGO 水平校正模型，对应下拉框中的 StrTGOH 索引位置
            horizontalAdjParamComboBox.SelectedIndex = horizontalAdjParamComboBox.Items.Count - 1;
            // Item order None, Fixed, CurveSurface, TGO mirrors VerticalModel.
            verticalAdjParamComboBox.Items.AddRange(new object[] { Properties.Resources.StrNoTransformation, Properties.Resources.StrFixedError, Properties.Resources.StrCurvedSurfaceFitting, Properties.Resources.StrTGOV });
            // 程序默认使用 TGO 高程拟合模型，对应下拉框中的 StrTGOV 索引位置
            verticalAdjParamComboBox.SelectedIndex = verticalAdjParamComboBox.Items.Count - 1;
            //point data read
            foreach (var p in ShapeDataManager.Instance.PointLib)
            {
                // IsLocal decides the list: local points are known coordinates, all others are
                // survey points.
                if (p.IsLocal == true) listKnown.Add(p);
                else listSurvey.Add(p);
            }
            DataGridViewTextBoxColumn column;
            // Each of the four columns gets a quarter of the grid width less 18; for a width of
            // 418 that is (400 × 0.25) = 100. Columns are GNSS id, known id, horizontal residual
            // and vertical residual, and calButton_Click writes cells 2 and 3.
            int width = (int)((dataGridViewShow.Width - 18) * 0.25);
            column = new DataGridViewTextBoxColumn();
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.HeaderText = Properties.Resources.StrGNSSPoint;
            column.Width = width;
            dataGridViewShow.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.HeaderText = Properties.Resources.StrKnownPoint;
            column.Width = width;
            dataGridViewShow.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.HeaderText = Properties.Resources.StrHResidual;
            column.Width = width;
            dataGridViewShow.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.HeaderText = Properties.Resources.StrVResidual;
            column.Width = width;
            dataGridViewShow.Columns.Add(column);
        }

        /// <summary>
        /// Starts a new pair and shows the selection view.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            // A fresh struct so values from an earlier selection are not carried into this pair.
            currentPair = new Point2DPair();
            selectPanel.BringToFront();
            // The pair set is about to change, so the last fitted parameters no longer apply.
            applyButton.Hide();
            calButton.Show();
        }

        /// <summary>
        /// Removes the selected pair and returns both of its points to the available lists.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            if (dataGridViewShow.SelectedRows.Count == 0)
            {
                // 没有可删点
            }
            else
            {
                // The same index addresses the grid row and pointPairSet, since the two stay
                // aligned.
                int index = dataGridViewShow.SelectedRows[0].Index;
                listKnown.Add(pointPairSet[index].knownPoint);
                listSurvey.Add(pointPairSet[index].surveyPoint);
                dataGridViewShow.Rows.RemoveAt(index);
                pointPairSet.RemoveAt(index);
                // Rechecks the minimum pair counts for the current models after the removal.
                comboBox_SelectedIndexChanged(null, null);
            }
            applyButton.Hide();
            calButton.Show();
        }

        /// <summary>
        /// Fits the selected models to all pairs and fills the residual columns; it leaves early on
        /// unmet counts, no model, or a failed solve.
        /// </summary>
        private void calButton_Click(object sender, EventArgs e)
        {
            // A non-empty warning label means comboBox_SelectedIndexChanged found too few pairs
            // for a model.
            if (label1.Text != string.Empty || label2.Text != string.Empty)
            {
                MessageBoxEx.Show(Properties.Resources.MsgPairRequire);
                return;
            }
            if (horiModel == HorizontalModel.None && vertModel == VerticalModel.None)
            {
                //无验算
                MessageBoxEx.Show(Properties.Resources.MsgNoModel);
                return;
            }
            int count = pointPairSet.Count;
            // Only the vertical branch fills this array, and only the CurveSurface fit reads it.
            BellaVia.PointStruct_CLR[] points = new PointStruct_CLR[count];

            #region 水平转换验算
            if (horiModel != HorizontalModel.None)
            {
                // Arrays are interleaved per pair as [N0, E0, N1, E1, …]; knownPoints holds the
                // projected survey coordinates and targetPoints the local x, y.
                double[] knownPoints = new double[count * 2];
                double[] targetPoints = new double[count * 2];
                double[] error = new double[count * 2];
                double N = 0;
                double E = 0;
                double H = 0;
                //计算带底图投影坐标
                for (int i = 0; i < count; i++)
                {
                    // ConvertToNEH returns the projected N, E, H through the ref arguments.
                    CoordinatesConverter.ConvertToNEH(pointPairSet[i].latitude, pointPairSet[i].longitude, pointPairSet[i].height, ref N, ref E, ref H);
                    knownPoints[2 * i] = N;
                    knownPoints[2 * i + 1] = E;
                    targetPoints[2 * i] = pointPairSet[i].x;
                    targetPoints[2 * i + 1] = pointPairSet[i].y;
                }
                if (horiModel == HorizontalModel.FourParam)
                {
                    // A false return means the solve failed and nothing is shown; on success error
                    // holds per-coordinate residuals in the same interleaved layout.
                    if (EquationSolverCLR.CalFourParams(knownPoints, targetPoints, ref a1, ref b1, ref c1, ref d1, ref error) == false)
                    {
                        MessageBoxEx.Show(Properties.Resources.strHPointsMatch);
                        return;
                    }
                }
                else if (horiModel == HorizontalModel.TGO)
                {
                    if (EquationSolverCLR.CalTGOHorizAdjParams(knownPoints, targetPoints, ref a1, ref b1, ref c1, ref d1, ref e1, ref f1, ref error) == false)
                    {
                        MessageBoxEx.Show(Properties.Resources.strHPointsMatch);
                        return;
                    }
                }
                //残差计算
                for (int i = 0; i < count; i++)
                {
                    // Planimetric residual per pair: with errors 0.003 and 0.004 the cell shows
                    // sqrt(0.000009 + 0.000016) = "0.005".
                    dataGridViewShow.Rows[i].Cells[2].Value = Math.Sqrt(error[2 * i] * error[2 * i] + error[2 * i + 1] * error[2 * i + 1]).ToString("0.000");
                }
            }
            #endregion

            #region 垂直转换验算
            if (vertModel != VerticalModel.None)
            {
                double[] targetPoints = new double[count * 2];
                double[] planePoints = new double[count];
                double[] error = new double[count];
                double N = 0;
                double E = 0;
                double H = 0;
                //求解投影平面坐标/源计算高程
                for (int i = 0; i < count; i++)
                {
                    CoordinatesConverter.ConvertToNEH(pointPairSet[i].latitude, pointPairSet[i].longitude, pointPairSet[i].height, ref N, ref E, ref H);
                    // The value to fit is local height minus projected height; for h = 12.500 and
                    // H = 10.250 it is 2.250.
                    planePoints[i] = pointPairSet[i].h - H;
                    // TGO is given the local x, y as positions; Fixed and CurveSurface get the
                    // projected N, E.
                    if (vertModel == VerticalModel.TGO)
                    {
                        targetPoints[2 * i] = pointPairSet[i].x;
                        targetPoints[2 * i + 1] = pointPairSet[i].y;
                    }
                    else if (vertModel != VerticalModel.None)
                    {
                        targetPoints[2 * i] = N;
                        targetPoints[2 * i + 1] = E;
                    }

                    // Each record carries source latitude, longitude, height and local x, y, h for
                    // the CurveSurface call.
                    points[i] = new PointStruct_CLR();
                    points[i].srcStyle = 1;
                    points[i].src_B_X_N = pointPairSet[i].latitude;
                    points[i].src_L_Y_E = pointPairSet[i].longitude;
                    points[i].src_H_Z_h = pointPairSet[i].height;
                    points[i].loc_n = pointPairSet[i].x;
                    points[i].loc_e = pointPairSet[i].y;
                    points[i].loc_h = pointPairSet[i].h;
                }

                if (vertModel == VerticalModel.Fixed)
                {
                    // Fixed fills only a2, and error gets one residual per pair.
                    if (EquationSolverCLR.CalFixedVerticalAdjParams(planePoints, ref a2, ref error) == false)
                    {
                        MessageBoxEx.Show(Properties.Resources.strVPointsMatch);
                        return;
                    }
                }
                else if (vertModel == VerticalModel.CurveSurface)
                {
                    HoriAdjBRANOVIO horiAdjBRANOVIO = new HoriAdjBRANOVIO();
                    double[] horiError = new double[points.Length * 2];
                    VertlAdjBRANOVIO vertAdjBRANOVIO = new VertlAdjBRANOVIO();
                    // A return of -1 means failure; only the vertical coefficients and error are
                    // read back afterwards.
                    if (CoordinatesConverter.CalPlaneVerticalAdjParams(points, points, 2, ref horiAdjBRANOVIO, ref horiError, 3, ref vertAdjBRANOVIO, ref error) == -1)
                    {
                        MessageBoxEx.Show(Properties.Resources.strVPointsMatch);
                        return;
                    }
                    // Copies the fitted surface coefficients and origin into fields so
                    // applyButton_Click can save them later.
                    a2 = vertAdjBRANOVIO.coeffA;
                    b2 = vertAdjBRANOVIO.coeffB;
                    c2 = vertAdjBRANOVIO.coeffC;
                    d2 = vertAdjBRANOVIO.coeffD;
                    e2 = vertAdjBRANOVIO.coeffE;
                    f2 = vertAdjBRANOVIO.coeffF;
                    x2 = vertAdjBRANOVIO.x0;
                    y2 = vertAdjBRANOVIO.y0;
                }
                else if (vertModel == VerticalModel.TGO)
                {
                    // TGO gets the local x, y positions and the height differences, and fills
                    // a2–e2.
                    if (EquationSolverCLR.CalTGOVerticalAdjParams(targetPoints, planePoints, ref a2, ref b2, ref c2, ref d2, ref e2, ref error) == false)
                    {
                        MessageBoxEx.Show(Properties.Resources.strVPointsMatch);
                        return;
                    }
                }
                //残差计算
                for (int i = 0; i < count; i++)
                {
                    // One vertical residual per pair, formatted to three decimals.
                    dataGridViewShow.Rows[i].Cells[3].Value = error[i].ToString("0.000");
                }
            }
            #endregion
            // Reached only when every chosen fit succeeded, so apply becomes available just for a
            // complete result.
            if (horiModel != HorizontalModel.None || vertModel != VerticalModel.None)
            {
                applyButton.Visible = true;
            }
        }

        /// <summary>
        /// After a Yes confirmation, writes the fields of the last fit into the project settings,
        /// saves, and closes the form.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // 弹窗
            if (MessageBoxEx.Show(Properties.Resources.strApplyToPro, Properties.Resources.StrMessage, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            #region 保存修正参数
            // A None model leaves the matching project settings unchanged.
            if (horiModel == HorizontalModel.FourParam)
            {
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.HorizAdjModel = CRSCLR.HorizontalAdjModelCLR.HorizAdjFourParas;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_dx = a1;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_dy = b1;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_dr = c1;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_scale = d1;
            }
            else if (horiModel == HorizontalModel.TGO)
            {
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.HorizAdjModel = CRSCLR.HorizontalAdjModelCLR.HorizAdjTGO;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_x0 = a1;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_y0 = b1;

                // In TGO the first two values are the origin, so dx and dy come from c1 and d1,
                // not from a1 and b1 as in FourParam.
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_dx = c1;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_dy = d1;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_dr = e1;
                ProjectManager.HydroNavProject.CrsProperty.HorizAdjInfo.Ha_scale = f1;
            }

            if (vertModel == VerticalModel.Fixed)
            {
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.FittingAlgorithm = CRSCLR.VerticalAdjModelCLR.VertAdjFixed;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.CoeffA = a2;
            }
            else if (vertModel == VerticalModel.CurveSurface)
            {
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.FittingAlgorithm = CRSCLR.VerticalAdjModelCLR.VertAdjCurve;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.CoeffA = a2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.CoeffB = b2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.CoeffC = c2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.CoeffD = d2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.CoeffE = e2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.CoeffF = f2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.OrgX0 = x2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.OrgY0 = y2;
            }
            else if (vertModel == VerticalModel.TGO)
            {
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.FittingAlgorithm = CRSCLR.VerticalAdjModelCLR.VertAdjTGO;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.OrgX = a2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.OrgY = b2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.DeltH = c2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.SlopeX = d2;
                ProjectManager.HydroNavProject.CrsProperty.VertAdjInfo.SlopeY = e2;
            }

            // Passes the updated settings to the converter before saving the project file.
            CoordinatesConverter.UpdateCRSProperty(ProjectManager.HydroNavProject.CrsProperty);

            ProjectManager.HydroNavProject.SaveCRD();
            #endregion
            this.Close();
        }

        /// <summary>
        /// Also called with null arguments after pairs are added or removed; it reads only the
        /// combo boxes and pointPairSet.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enum values follow the item order, so an index maps straight to a model.
            horiModel = (HorizontalModel)horizontalAdjParamComboBox.SelectedIndex;
            vertModel = (VerticalModel)verticalAdjParamComboBox.SelectedIndex;
            // label1 holds the horizontal warning, which needs at least one pair.
            if (horiModel == HorizontalModel.None)
            {
                label1.Text = string.Empty;
            }
            else if (pointPairSet.Count < 1)
            {
                label1.Text = string.Format(Properties.Resources.StrAtLeastPointsH, 1);
            }
            else
            {
                label1.Text = string.Empty;
            }
            // label2 holds the vertical warning: Fixed and TGO need one pair, CurveSurface needs
            // six.
            if (vertModel == VerticalModel.None)
            {
                label2.Text = string.Empty;
            }
            else if (vertModel == VerticalModel.Fixed)
            {
                if (pointPairSet.Count < 1)
                {
                    label2.Text = string.Format(Properties.Resources.StrAtLeastPointsV, 1);
                }
                else
                {
                    label2.Text = string.Empty;
                }
            }
            else if (vertModel == VerticalModel.CurveSurface)
            {
                if (pointPairSet.Count < 6)
                {
                    label2.Text = string.Format(Properties.Resources.StrAtLeastPointsV, 6);
                }
                else
                {
                    label2.Text = string.Empty;
                }
            }
            else if (vertModel == VerticalModel.TGO)
            {
                if (pointPairSet.Count < 1)
                {
                    label2.Text = string.Format(Properties.Resources.StrAtLeastPointsV, 1);
                }
                else
                {
                    label2.Text = string.Empty;
                }
            }
            // label2 moves between y = 310 and y = 327: up when label1 is empty, down below it
            // when label1 shows text. It only moves when it sits at the other spot.
            if (label1.Text == string.Empty)
            {
                if (label2.Location.Y == 327)
                    label2.Location = new Point(33, 310);
            }
            if (label1.Text != string.Empty)
            {
                if (label2.Location.Y == 310)
                    label2.Location = new Point(33, 327);
            }
            // Any model or pair change makes the last fit stale, so apply has to wait for a new
            // fit.
            applyButton.Hide();
            calButton.Show();
        }

        /// <summary>
        /// Adds currentPair once both sides are chosen, then returns to the main view.
        /// </summary>
        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // The GNSS point is checked first, so label13 names only the first missing side.
            if (textBox_GNSSName.TextLength == 0)
            {
                label13.Text = Properties.Resources.StrSelectGNSS;
                return;
            }
            else if (textBox_KnownName.TextLength == 0)
            {
                label13.Text = Properties.Resources.StrSelectKnown;
                return;
            }
            label13.Text = string.Empty;
            textBox_GNSSName.Clear();
            textBox_B.Clear();
            textBox_L.Clear();
            textBoxH.Clear();
            textBox_KnownName.Clear();
            textBox_x.Clear();
            textBox_y.Clear();
            textBox_h.Clear();
            // CreateCells gives the row the table's four cells; the residual cells stay blank
            // until the next fit.
            DataGridViewRow r = new DataGridViewRow();
            r.CreateCells(dataGridViewShow);
            r.Cells[0].Value = currentPair.surveyID;
            r.Cells[1].Value = currentPair.knownID;
            dataGridViewShow.Rows.Add(r);
            // A copy of the struct is stored, so later edits to currentPair do not change this
            // entry.
            pointPairSet.Add(currentPair);
            comboBox_SelectedIndexChanged(null, null);
            // Taking the points out of the lists means neither can be picked for a second pair.
            listSurvey.Remove(currentPair.surveyPoint);
            listKnown.Remove(currentPair.knownPoint);
            mainPanel.BringToFront();
        }

        /// <summary>
        /// Clears the display fields and goes back; currentPair keeps its values until
        /// addButton_Click resets it.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {

            label13.Text = string.Empty;
            textBox_GNSSName.Clear();
            textBox_B.Clear();
            textBox_L.Clear();
            textBoxH.Clear();
            textBox_KnownName.Clear();
            textBox_x.Clear();
            textBox_y.Clear();
            textBox_h.Clear();
            mainPanel.BringToFront();
        }
        /// <summary>
        /// Shows survey points for picking. The grid builds columns from GeoPoint's properties, and
        /// those not in the set are removed.
        /// </summary>
        private void buttonGNSSSearch_Click(object sender, EventArgs e)
        {
            dataGridView.DataSource = listSurvey;
            HashSet<string> shownColumn = new HashSet<string>() { "ID", "Bdms", "Ldms", "Hstr" };
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (!shownColumn.Contains(dataGridView.Columns[i].Name))
                {
                    // i-- offsets the loop increment so the column that slides into slot i after
                    // removal is still checked.
                    dataGridView.Columns.RemoveAt(i--);
                }
            }
            // Headers are set by position, so they rely on the remaining columns coming in the
            // order ID, Bdms, Ldms, Hstr.
            dataGridView.Columns[0].HeaderText = Properties.Resources.PointName;
            // Widths split the grid width less 18 as 20%, 30%, 30%, 20%.
            dataGridView.Columns[0].Width = (int)((dataGridView.Width - 18) * 0.2);
            dataGridView.Columns[1].HeaderText = "B";
            dataGridView.Columns[1].Width = (int)((dataGridView.Width - 18) * 0.3);
            dataGridView.Columns[2].HeaderText = "L";
            dataGridView.Columns[2].Width = (int)((dataGridView.Width - 18) * 0.3);
            dataGridView.Columns[3].HeaderText = "H";
            dataGridView.Columns[3].Width = (int)((dataGridView.Width - 18) * 0.2);
            dataPanel.BringToFront();
        }
        /// <summary>
        /// Same as the GNSS search but bound to known points, keeping ID, Xstr, Ystr, Zstr.
        /// </summary>
        private void buttonKnowSearch_Click(object sender, EventArgs e)
        {
            dataGridView.DataSource = listKnown;
            HashSet<string> shownColumn = new HashSet<string>() { "ID", "Xstr", "Ystr", "Zstr" };
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (!shownColumn.Contains(dataGridView.Columns[i].Name))
                {
                    dataGridView.Columns.RemoveAt(i--);
                }
            }
            dataGridView.Columns[0].HeaderText = Properties.Resources.PointName;
            dataGridView.Columns[0].Width = (int)((dataGridView.Width - 18) * 0.2);
            dataGridView.Columns[1].HeaderText = "x";
            dataGridView.Columns[1].Width = (int)((dataGridView.Width - 18) * 0.3);
            dataGridView.Columns[2].HeaderText = "y";
            dataGridView.Columns[2].Width = (int)((dataGridView.Width - 18) * 0.3);
            dataGridView.Columns[3].HeaderText = "h";
            dataGridView.Columns[3].Width = (int)((dataGridView.Width - 18) * 0.2);
            dataPanel.BringToFront();
        }
        /// <summary>
        /// Copies the picked row into the matching half of currentPair and shows it in the
        /// selection view.
        /// </summary>
        private void buttonYes_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count == 0)
                return;
            // The bound list shows which search opened the grid and so which side of the pair to
            // fill.
            if (dataGridView.DataSource == this.listSurvey)
            {
                // The row index is used as the list index, since the grid is bound directly to
                // listSurvey.
                currentPair.surveyPoint = listSurvey[dataGridView.SelectedRows[0].Index];
                currentPair.surveyID = listSurvey[dataGridView.SelectedRows[0].Index].ID;
                currentPair.latitude = listSurvey[dataGridView.SelectedRows[0].Index].B;
                currentPair.longitude = listSurvey[dataGridView.SelectedRows[0].Index].L;
                currentPair.height = listSurvey[dataGridView.SelectedRows[0].Index].H;
                textBox_GNSSName.Text = currentPair.surveyID;
                // B and L are shown through TranRadianToDMS with format "00.000000"; H is shown as
                // plain text.
                textBox_B.Text = CoordinatesConverter.TranRadianToDMS(currentPair.latitude, "00.000000");
                textBox_L.Text = CoordinatesConverter.TranRadianToDMS(currentPair.longitude, "00.000000");
                textBoxH.Text = currentPair.height.ToString();
            }
            else if (dataGridView.DataSource == this.listKnown)
            {
                currentPair.knownPoint = listKnown[dataGridView.SelectedRows[0].Index];
                currentPair.knownID = listKnown[dataGridView.SelectedRows[0].Index].ID;
                currentPair.x = listKnown[dataGridView.SelectedRows[0].Index].X;
                currentPair.y = listKnown[dataGridView.SelectedRows[0].Index].Y;
                currentPair.h = listKnown[dataGridView.SelectedRows[0].Index].Z;
                textBox_KnownName.Text = currentPair.knownID;
                textBox_x.Text = currentPair.x.ToString();
                textBox_y.Text = currentPair.y.ToString();
                textBox_h.Text = currentPair.h.ToString();
            }
            selectPanel.BringToFront();
        }

        /// <summary>
        /// Leaves without a selection, keeping whatever currentPair already holds.
        /// </summary>
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            selectPanel.BringToFront();
        }
    }
}
