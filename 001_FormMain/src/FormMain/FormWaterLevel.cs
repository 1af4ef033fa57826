/*
 * Lets the user pick a tide file, loads its readings into a two-column text grid, and writes the
 * edited grid back. Loading goes through TidFile.ReadTid and formats each reading with a fixed
 * invariant-culture pattern. Saving parses every row back, sorts the rows by time and writes them
 * through TidFile.WriteTid. It then reloads the file so the grid shows what was written. Choosing
 * a file with Browse chains into the load when the file exists; otherwise it empties the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Edits a water-level (tide) file: one reading per row, time and level, as TidFile reads
    /// and writes it and the sampling view (TidFileUtil) draws it.
    /// </summary>
    public partial class FormWaterLevel : RadForm
    {
        /// <summary>
        /// Load and save share this pattern, so a displayed time parses back. Finer fractions of a
        /// second in a file are dropped once the grid is saved.
        /// </summary>
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss.ff";
        private readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(FormWaterLevel));

        public FormWaterLevel()
        {
            InitializeComponent();
            // The time column is index 0 and the level column is index 1; the save handler reads
            // the cells by these positions.
            dataGridViewLevel.Columns.Add("ColumnTime", resources.GetString("ColumnTime"));
            dataGridViewLevel.Columns.Add("ColumnLevel", resources.GetString("ColumnLevel"));
            dataGridViewLevel.Columns[0].Width = 240;
            dataGridViewLevel.Columns[1].Width = 160;
        }

        /// <summary>
        /// Picks the tide file (the TID folder beside the soundings holds one per line); a new
        /// name starts an empty table.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = resources.GetString("FileFilter");
            // Turned off so a name that does not exist yet can be chosen, which is how a new file
            // is started.
            dialog.CheckFileExists = false;
            // The TID subfolder is used as the start folder only when it already exists; otherwise
            // the dialog picks its own.
            string folder = Path.Combine(SounderMapper.DepthsPath, "TID");
            if (Directory.Exists(folder))
            {
                dialog.InitialDirectory = folder;
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = dialog.FileName;
                if (File.Exists(dialog.FileName))
                {
                    buttonLoad_Click(sender, e);
                }
                else
                {
                    dataGridViewLevel.Rows.Clear();
                }
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            string path = textBoxFile.Text.Trim();
            // A blank or missing path stops here, so the grid keeps its current rows.
            if (!File.Exists(path))
            {
                MessageBoxEx.Show(Resources.MsgUnsupportedFile);
                return;
            }
            TidFile tid = new TidFile();
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    tid.ReadTid(sr);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, Resources.Tip_strError);
                return;
            }
            // The grid is cleared only after a successful read, so a file that fails to read
            // leaves the earlier rows in place.
            dataGridViewLevel.Rows.Clear();
            foreach (TidFile.Tid t in tid.Tids)
            {
                // Invariant culture keeps '.' as the decimal point, which matches how the save
                // handler parses the level.
                dataGridViewLevel.Rows.Add(t.DateTime.ToString(TimeFormat, CultureInfo.InvariantCulture), t.WaveHeight.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Writes the rows, in time order, to the file named; a row that does not parse stops the
        /// save and is reported.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            string path = textBoxFile.Text.Trim();
            if (path.Length == 0)
            {
                MessageBoxEx.Show(Resources.MsgInputData);
                return;
            }
            List<TidFile.Tid> tids = new List<TidFile.Tid>();
            foreach (DataGridViewRow row in dataGridViewLevel.Rows)
            {
                // AllowUserToAddRows is on, so the grid's trailing blank entry row has to be
                // skipped.
                if (row.IsNewRow)
                {
                    continue;
                }
                // Convert.ToString turns a null cell into an empty string, so an empty cell fails
                // the parse below instead of throwing.
                string time = Convert.ToString(row.Cells[0].Value).Trim();
                string level = Convert.ToString(row.Cells[1].Value).Trim();
                TidFile.Tid t = new TidFile.Tid();
                double value;
                // && binds tighter than ||, so a row is rejected when both time parses fail or
                // when the level fails. For example, a level of "1,5" fails under invariant
                // culture. Row index 0 is reported as row 1.
                if (!DateTime.TryParseExact(time, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out t.DateTime)
                    && !DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out t.DateTime)
                    || !double.TryParse(level, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    MessageBoxEx.Show(string.Format(resources.GetString("MsgRow"), row.Index + 1));
                    return;
                }
                t.WaveHeight = value;
                tids.Add(t);
            }
            // Rows can be typed in any order; the file is always written in ascending time.
            tids.Sort((a, b) => a.DateTime.CompareTo(b.DateTime));
            // GetFullPath resolves a bare name against the working folder, so a new file's folder
            // can be created before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (StreamWriter w = new StreamWriter(path))
            {
                TidFile.WriteTid(w, tids);
            }
            // Reloading shows the saved rows in their sorted, reformatted form.
            buttonLoad_Click(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
