/*
 * Shows and edits the layer settings of the current project's ShapeConfig. The constructor copies
 * seven visibility flags and two lock flags into the controls. The change handlers write each edit
 * straight back into that shared object and repaint the chart control passed in. The loading flag
 * keeps the handlers from writing while the constructor fills the controls. Import reads a chosen
 * DXF file into the chart's DXF layer, then ticks the first list item so the normal handler turns
 * that layer on.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using GARVIVEX.HydroNav.Control;
using Telerik.WinControls.UI;
using WW.Cad.IO;
using WW.Cad.Model;

namespace FormMain
{
    /// <summary>
    /// The layers of the main chart: which are shown, which are locked against editing, the
    /// DXF map drawn as the background, and the colour-depth layer's window.
    /// </summary>
    public partial class FormLayerManage : RadForm
    {
        /// <summary>
        /// The chart whose DxfLayer receives imported models and which is repainted after every
        /// visibility change.
        /// </summary>
        private DXFControl2D dxf;
        /// <summary>
        /// True only while the constructor sets the controls. SetItemChecked and Checked raise
        /// ItemCheck and CheckedChanged, and the handlers return early instead of writing the
        /// values just read back into the config.
        /// </summary>
        private bool loading;

        public FormLayerManage(DXFControl2D dxf)
        {
            InitializeComponent();
            this.dxf = dxf;
            ShapeConfig config = ProjectManager.HydroNavProject.ShapeConfig;
            // The array order is the list's item order and the order of the switch in
            // checkedListBoxLayers_ItemCheck; reordering one without the others ties a box to the
            // wrong flag.
            bool[] shown = { config.DxfSee, config.GridSee, config.PointSee, config.LineSee, config.RecordSee, config.WaterDepSee, config.YawSee };
            loading = true;
            for (int i = 0; i < shown.Length; i++)
            {
                checkedListBoxLayers.SetItemChecked(i, shown[i]);
            }
            checkBoxPointLock.Checked = config.PointLock;
            checkBoxLineLock.Checked = config.LineLock;
            loading = false;
        }

        /// <summary>
        /// Item order: DXF map, grid, points, lines, records, water depths, heading line.
        /// </summary>
        private void checkedListBoxLayers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (loading)
            {
                return;
            }
            ShapeConfig config = ProjectManager.HydroNavProject.ShapeConfig;
            // ItemCheck is raised before the item changes, so the new state comes from e.NewValue;
            // reading the list here would give the old one.
            bool see = e.NewValue == CheckState.Checked;
            switch (e.Index)
            {
                case 0: config.DxfSee = see; break;
                case 1: config.GridSee = see; break;
                case 2: config.PointSee = see; break;
                case 3: config.LineSee = see; break;
                case 4: config.RecordSee = see; break;
                case 5: config.WaterDepSee = see; break;
                case 6: config.YawSee = see; break;
            }
            dxf.Invalidate();
        }

        private void checkBoxLock_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            // Both boxes share this handler, so both flags are copied from the current box states
            // whichever one changed.
            ProjectManager.HydroNavProject.ShapeConfig.PointLock = checkBoxPointLock.Checked;
            ProjectManager.HydroNavProject.ShapeConfig.LineLock = checkBoxLineLock.Checked;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = new ComponentResourceManager(typeof(FormLayerManage)).GetString("FileFilter");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxDxf.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Reads the DXF file into the map layer, shows that layer and fits the chart to it.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            string path = textBoxDxf.Text.Trim();
            // An empty or missing path fails File.Exists, and the extension test ignores case, so
            // "MAP.DXF" passes.
            if (!File.Exists(path) || !string.Equals(Path.GetExtension(path), ".dxf", StringComparison.OrdinalIgnoreCase))
            {
                MessageBoxEx.Show(Resources.strDxfFileFormat);
                return;
            }
            DxfModel model;
            try
            {
                model = DxfReader.Read(path);
            }
            catch (Exception ex)
            {
                // On a read error the DXF layer keeps its previous model.
                MessageBoxEx.Show(ex.Message, Resources.Tip_strError);
                return;
            }
            dxf.DxfLayer.SetCADModel(false, model);
            // loading is false here, so this raises checkedListBoxLayers_ItemCheck, which sets
            // DxfSee and repaints the chart.
            checkedListBoxLayers.SetItemChecked(0, true);
            dxf.DxfLayer.FillToScreen();
        }

        /// <summary>
        /// The colour-depth layer has its own window (import, grid and export).
        /// </summary>
        private void buttonPColor_Click(object sender, EventArgs e)
        {
            // The dialog is modal; the chart is repainted after it closes so its changes show.
            new FormPColorLayer().ShowDialog(this);
            dxf.Invalidate();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
