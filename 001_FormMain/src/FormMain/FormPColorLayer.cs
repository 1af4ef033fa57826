/*
 * Dialog for importing a color-depth point file, building a grid from it and exporting the grid
 * points. The shared PColorDataManager instance holds the imported points, the grid spacing and
 * the command flags, and the work itself is done elsewhere after the flags are set. The order is
 * open a file, which fills DcList, then create the grid, which requires points in DcList, then
 * export, which writes PcolorGridPointList in one of two text formats. The grid-size choice is
 * saved in Constant so the next opening of the dialog starts with it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using Telerik.WinControls.UI;
using GARVIVEX.Common;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    /// <summary>
    /// 功能描述:    色深数据导入窗口
    /// </summary>
    public partial class FormPColorLayer : RadForm
    {
        public FormPColorLayer()
        {
            InitializeComponent();
            // Restores the last saved grid choice; setting SelectedIndex fires
            // cmbGridSize_SelectedIndexChanged, which sets the matching GridPadding.
            cmbGridSize.SelectedIndex = Constant.GridSelectedIndexPcolor;
            // Both completion flags are reset each time the dialog opens.
            PColorDataManager.CreateDrawOverFlag = false;
            PColorDataManager.CreateTriangOverFlag = false;
            cmbExportFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// 禁止键盘输入
        /// </summary>
        /// <param name="sender">String对象</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void noInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press as handled, so the path box and both combo boxes change only
            // through the dialogs and drop-downs.
            e.Handled = true;
        }

        /// <summary>
        /// 功能描述:    打开色深数据单击事件
        /// </summary>
        private void btOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog pColorDialog = new OpenFileDialog();
            pColorDialog.Title = Properties.Resources.ImportPcolor;
            pColorDialog.DefaultExt = ".dat";
            pColorDialog.Filter = Properties.Resources.PcolorFormat;
            pColorDialog.InitialDirectory = ProjectManager.HydroNavProject.ProjectPath;

            // The project folder is created if missing so the dialog can open in it.
            if (!Directory.Exists(pColorDialog.InitialDirectory))
            {
                Directory.CreateDirectory(pColorDialog.InitialDirectory);
            }
            if (pColorDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader read = null;
                // The grid command and the data-complete flag are cleared and the old points
                // dropped before reading, so a failed read leaves DcList empty.
                PColorDataManager.Instance.CreateGridCommond = false;//导入数据命令设置为false;
                PColorDataManager.CreateDataOverFlag = false;

                //清空点链表
                PColorDataManager.Instance.DcList.Clear();
                try
                {
                    txtFilePath.Text = pColorDialog.FileName;
                    txtFilePath.SelectionStart = txtFilePath.Text.Length;
                    read = new StreamReader(pColorDialog.FileName, false);

                    List<DColorPoint> list = new List<DColorPoint>();

                    // ReadInfo fills a local list, and DcList is replaced only when it reports
                    // success.
                    if (PColorDataManager.Instance.ReadInfo(read, ref list))
                    {
                        PColorDataManager.Instance.DcList = list;
                    }
                    else
                    {
                        MessageBoxEx.Show(Properties.Resources.MsgUnsupportedFile);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                    return;
                }
                // Shown only after a successful read; the failure paths return before it.
                MessageBoxEx.ShowTriangulate();
            }
        }

        /// <summary>
        /// 功能描述:    创建网格按钮单击事件
        /// </summary>
        private void btCreateGrid_Click(object sender, EventArgs e)
        {
            // Grid creation requires imported points.
            if (PColorDataManager.Instance.DcList.Count == 0)
            {
                MessageBoxEx.Show(Properties.Resources.Tip_ImportPcolorData);
                return;
            }
            PColorDataManager.Instance.CreateGridCommond = true;
            PColorDataManager.Instance.CalDistanceFlag = true;
            PColorDataManager.CreateDataOverFlag = false;
            // Saves the current grid choice for the next time the dialog opens.
            Constant.GridSelectedIndexPcolor = cmbGridSize.SelectedIndex;
            MessageBoxEx.ShowSpecials();
        }

        /// <summary>
        /// 功能描述:    导出数据按钮单击事件
        /// </summary>
        private void btExport_Click(object sender, EventArgs e)
        {
            string savePath;
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = ".pcd";
            saveDialog.Filter = Properties.Resources.PcdFilter;
            saveDialog.FileName = Path.GetFileNameWithoutExtension(txtFilePath.Text);
            saveDialog.InitialDirectory = ProjectManager.HydroNavProject.ProjectPath;
            // Overwrite prompting is off and the writer does not append, so an existing file of
            // the chosen name is replaced without asking.
            saveDialog.OverwritePrompt = false;

            if (!Directory.Exists(saveDialog.InitialDirectory))
            {
                Directory.CreateDirectory(saveDialog.InitialDirectory);
            }

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                savePath = saveDialog.FileName;
                StreamWriter sw = null;
                try
                {
                    sw = new StreamWriter(savePath, false, Encoding.UTF8);

                    // Format 0 writes each grid point as "No X Y Depth", space separated.
                    if (cmbExportFormat.SelectedIndex == 0)
                    {
                        foreach (DColorPoint tempPoint in PColorDataManager.Instance.PcolorGridPointList)
                        {
                            sw.WriteLine(string.Format("{0} {1} {2} {3}", tempPoint.No, tempPoint.X, tempPoint.Y, tempPoint.Depth));
                        }
                    }
                    else if (1 == cmbExportFormat.SelectedIndex)
                    {
                        foreach (DColorPoint tempPoint in PColorDataManager.Instance.PcolorGridPointList)
                        {
                            double lat = 0;
                            double lon = 0;
                            double ele = 0;
                            // Format 1 converts each point's X, Y and depth to latitude, longitude
                            // and elevation, then writes the angles in degree-minute-second form
                            // using the "00.0000" pattern.
                            CoordinatesConverter.ConvertToGeodetic(tempPoint.X, tempPoint.Y, tempPoint.Depth, ref lat, ref lon, ref ele);
                            sw.WriteLine(string.Format("{0} {1} {2} {3}", tempPoint.No, CoordinatesConverter.TranRadianToDMS(lat, "00.0000"), CoordinatesConverter.TranRadianToDMS(lon, "00.0000"), ele));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                    return;
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                // The dialog closes and reports success only when writing finished; a write error
                // shows its message and leaves the dialog open.
                this.Close();
                MessageBoxEx.Show(Properties.Resources.MsgExportSuccess);
            }
        }

        /// <summary>
        /// 功能描述:    网格大小下拉框选中项变化事件
        /// </summary>
        private void cmbGridSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the list position to the grid spacing, e.g. index 3 gives 2.0; any other index
            // leaves GridPadding unchanged.
            switch (cmbGridSize.SelectedIndex)
            {
                case 0:
                    PColorDataManager.Instance.GridPadding = (float)0.1;
                    break;
                case 1:
                    PColorDataManager.Instance.GridPadding = (float)0.5;
                    break;
                case 2:
                    PColorDataManager.Instance.GridPadding = (float)1.0;
                    break;
                case 3:
                    PColorDataManager.Instance.GridPadding = (float)2.0;
                    break;
                case 4:
                    PColorDataManager.Instance.GridPadding = (float)5.0;
                    break;
                case 5:
                    PColorDataManager.Instance.GridPadding = (float)10.0;
                    break;
                case 6:
                    PColorDataManager.Instance.GridPadding = (float)20.0;
                    break;
                default:
                    break;
            }
        }
    }
}
