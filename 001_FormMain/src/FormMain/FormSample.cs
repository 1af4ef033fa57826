using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using GARVIVEX.HydroNav.Control;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Depth sampling of a recorded line: the line's soundings, echo rows and water levels in the
    /// sampling view, its track on the small chart, attitude compensation, the soundings edited in
    /// the view (dragged, deleted, inserted) written back to its .dep, and the soundings kept at
    /// the sampling distance or picked by hand written to the line's .htt file (Depths\HTT), which
    /// the data export reads.
    /// </summary>
    public partial class FormSample : RadForm, IFormSample
    {
        private DXFControl2D mainDxf;
        private string lineName;
        private DepFile depData;

        public FormSample(DXFControl2D dxf)
        {
            InitializeComponent();
            mainDxf = dxf;
            comboBoxType.SelectedIndex = 0;
            ProjectManager.DXFX = dxfControl2DX;
            if (Directory.Exists(SounderMapper.DepthsPath))
            {
                foreach (string file in Directory.GetFiles(SounderMapper.DepthsPath, "*.dep"))
                {
                    if (!file.EndsWith("_Space.dep", StringComparison.OrdinalIgnoreCase))
                    {
                        listBoxLines.Items.Add(Path.GetFileNameWithoutExtension(file));
                    }
                }
            }
        }

        private void listBoxLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxLines.SelectedItem != null)
            {
                LoadLine((string)listBoxLines.SelectedItem);
            }
        }

        /// <summary>
        /// Reads the line's .dep and .sd behind the wait box, then its water levels (TID\Name.tid,
        /// as the water-level editor saves them) when there are any.
        /// </summary>
        private void LoadLine(string name)
        {
            string path = Path.Combine(SounderMapper.DepthsPath, name + ".dep");
            FormSampleProgress progress = new FormSampleProgress(new List<string> { path }, path, path, Path.ChangeExtension(path, ".sd"), 0, (int)STDState.None, 0, 0);
            progress.Show(this);
            while (progress.td.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            progress.Close();
            if (!progress.ReadFlag || progress.DepData == null)
            {
                MessageBoxEx.Show(Resources.MsgUnsupportedFile);
                return;
            }
            lineName = name;
            depData = progress.DepData;
            deepSampleControl.TidUtil.Reset();
            deepSampleControl.DoubleFrequency = depData.DoubleFrequency;
            deepSampleControl.Dep = depData;
            deepSampleControl.Sd = progress.SdData;
            string tidPath = Path.Combine(SounderMapper.DepthsPath, "TID", name + ".tid");
            if (File.Exists(tidPath))
            {
                TidFile tid = new TidFile();
                using (StreamReader sr = new StreamReader(tidPath))
                {
                    tid.ReadTid(sr);
                }
                if (tid.Tids.Count >= 2)
                {
                    deepSampleControl.Tid = tid;
                }
            }
            // The depth axis over the line's range class (0: up to 3 m ... 5: over 80 m), a grid step
            // of 1, 2, 5, 10, 20 or 50 m (tick table entries 6 to 11); the time axis over the line's
            // span across the plot (the control's width less its 20 px margin and 30 px depth scale)
            // less room for a sounding's dot at each end, the view starting that room before the
            // first sounding; labelled about every tenth of it.
            const int dotRoom = 10;
            double seconds = (deepSampleControl.DepUtil.EndTime - deepSampleControl.DepUtil.StartTime).TotalSeconds;
            deepSampleControl.DeepInterval = progress.Height2 + 6;
            deepSampleControl.TimeScale = Math.Max(1, (int)(seconds / 10));
            deepSampleControl.TimePerPixel = seconds / (deepSampleControl.Width - 50 - 2 * dotRoom);
            deepSampleControl.resetScrollBar();
            deepSampleControl.ScrollBar.Minimum = -dotRoom;
            deepSampleControl.ScrollBar.Value = -dotRoom;
            dxfControl2DX.DxfLayer.FillToScreenForSample(name);
            labelResult.Text = "";
        }

        /// <summary>
        /// Writes the points edited in the view back to the line's .dep, samples the line at the
        /// distance given, adds the points picked by hand, and writes the kept soundings to
        /// Depths\HTT\Name.htt.
        /// </summary>
        private void buttonSample_Click(object sender, EventArgs e)
        {
            if (depData == null)
            {
                MessageBoxEx.Show(Resources.StrNoData);
                return;
            }
            double distance;
            if (!double.TryParse(textBoxDistance.Text.Trim(), out distance) || distance <= 0)
            {
                MessageBoxEx.Show(Resources.MsgInvalidValue);
                return;
            }
            bool high = depData.DoubleFrequency;
            // The control's Save takes true when the edited depths are the first frequency's.
            DepFile dp = deepSampleControl.DeepSample(depData, !high);
            if (dp != null)
            {
                dp.Datetime = depData.Datetime;
                dp.DoubleFrequency = high;
                WriteDep(dp, lineName);
            }
            dp = dp ?? depData;
            deepSampleControl.Htt = new List<List<Htt>>();
            deepSampleControl.DeepSample(dp, deepSampleControl.Tid, distance, comboBoxType.SelectedIndex, high);
            deepSampleControl.DeepManualSample(dp);
            List<Htt> kept = deepSampleControl.Htt[deepSampleControl.Htt.Count - 1];
            string folder = Path.Combine(SounderMapper.DepthsPath, "HTT");
            Directory.CreateDirectory(folder);
            using (StreamWriter w = new StreamWriter(Path.Combine(folder, lineName + ".htt")))
            {
                Htt.WriteHTT(w, kept, high);
            }
            labelResult.Text = string.Format(new ComponentResourceManager(typeof(FormSample)).GetString("StrSampled"), kept.Count, dp.Deps.Count);
            mainDxf.Invalidate();
        }

        private void checkBoxDelete_CheckedChanged(object sender, EventArgs e)
        {
            deepSampleControl.IsDelete = checkBoxDelete.Checked;
        }

        private void checkBoxManualSample_CheckedChanged(object sender, EventArgs e)
        {
            deepSampleControl.IsManualSample = checkBoxManualSample.Checked;
        }

        private void checkBoxManualInsert_CheckedChanged(object sender, EventArgs e)
        {
            deepSampleControl.IsManualInsert = checkBoxManualInsert.Checked;
        }

        private void checkBoxIntervalSample_CheckedChanged(object sender, EventArgs e)
        {
            deepSampleControl.IsIntervalSample = checkBoxIntervalSample.Checked;
        }

        /// <summary>
        /// Corrects the line's depths for the slope of the bottom and the transducer's angles
        /// behind the progress box, writes the result as Name_EA.dep and opens it.
        /// </summary>
        private void buttonAttitude_Click(object sender, EventArgs e)
        {
            if (depData == null)
            {
                MessageBoxEx.Show(Resources.StrNoData);
                return;
            }
            double angle, install;
            if (!double.TryParse(textBoxAngle.Text.Trim(), out angle) || !double.TryParse(textBoxInstall.Text.Trim(), out install))
            {
                MessageBoxEx.Show(Resources.MsgInvalidNumeral);
                return;
            }
            string path = Path.Combine(SounderMapper.DepthsPath, lineName + ".dep");
            FormAttutideProgress progress = new FormAttutideProgress(depData, depData, path, angle, install);
            progress.ShowDialog(this);
            if (!progress.WriteFlag || progress.DepData == null || progress.DepData.Deps.Count == 0)
            {
                return;
            }
            string name = lineName.EndsWith("_EA") ? lineName : lineName + "_EA";
            progress.DepData.DoubleFrequency = depData.DoubleFrequency;
            WriteDep(progress.DepData, name);
            if (!listBoxLines.Items.Contains(name))
            {
                listBoxLines.Items.Add(name);
            }
            listBoxLines.SelectedItem = name;
        }

        /// <summary>Writes a line's soundings as Depths\Name.dep.</summary>
        private static void WriteDep(DepFile dep, string name)
        {
            using (StreamWriter w = new StreamWriter(Path.Combine(SounderMapper.DepthsPath, name + ".dep")))
            {
                dep.WriteHeader(w);
                foreach (DepFile.Dep d in dep.Deps)
                {
                    w.WriteLine(d.ToLine());
                }
            }
        }
    }
}
