using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Prints the sounding report while a line is recorded. The sounder queues each echo line
    /// (time, range, sound speed, draft, depth, echo values) in Constant.queueConstant while
    /// Constant.isPrintThreadFlag is set; the print thread writes the chosen part of each line to
    /// the report file, the listen thread marks starts and pauses of the recording. The main
    /// window ends both through the flags (and PrintType = -1). The report file is what goes to
    /// the printer; Print preview shows its pages.
    /// </summary>
    public partial class FormPrintSetting : RadForm
    {
        private readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPrintSetting));
        private readonly Queue<string> marks = new Queue<string>();
        private string reportFile;
        private string[] previewLines;
        private int previewLine;

        /// <summary>The print thread runs while this is true.</summary>
        public bool PrintThreadFlag { get; set; }

        /// <summary>The listen thread runs while this is true.</summary>
        public bool ListenThreadFlag { get; set; }

        /// <summary>Set by the main window: 1 when recording starts, 2 when it pauses.</summary>
        public int RecordOperation { get; set; }

        /// <summary>
        /// What each report line holds: 0 time and depth, 1 with range and sound speed, 2 the
        /// whole echo line; -1 ends the print.
        /// </summary>
        public int PrintType { get; set; }

        public FormPrintSetting()
        {
            InitializeComponent();
            comboBoxContent.SelectedIndex = 0;
            string folder = ProjectManager.HydroNavProject == null ? AppDomain.CurrentDomain.BaseDirectory : ProjectManager.HydroNavProject.ProjectPath;
            textBoxFile.Text = Path.Combine(folder, "Print", "Report_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = resources.GetString("FileFilter");
            dialog.FileName = textBoxFile.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Starts printing: the report file is opened and both threads run until the main window
        /// stops them.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string path = textBoxFile.Text.Trim();
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.AppendAllText(path, "");
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, Resources.Tip_strError);
                return;
            }
            reportFile = path;
            PrintType = comboBoxContent.SelectedIndex;
            RecordOperation = ProjectManager.MeasureUnit != null && ProjectManager.MeasureUnit.Recording ? 1 : 0;
            PrintThreadFlag = true;
            ListenThreadFlag = true;
            Constant.queueConstant.Clear();
            Constant.isPrintThreadFlag = true;
            Constant.threadPrint = new Thread(PrintLoop) { IsBackground = true, Name = "Print" };
            Constant.threadListen = new Thread(ListenLoop) { IsBackground = true, Name = "PrintListen" };
            Constant.threadPrint.Start();
            Constant.threadListen.Start();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void PrintLoop()
        {
            using (StreamWriter w = new StreamWriter(reportFile, true))
            {
                w.AutoFlush = true;
                while (PrintThreadFlag && PrintType >= 0)
                {
                    string line = null;
                    lock (marks)
                    {
                        if (marks.Count > 0)
                        {
                            line = marks.Dequeue();
                        }
                    }
                    if (line == null)
                    {
                        try
                        {
                            Queue<string> queue = Constant.queueConstant;
                            if (queue.Count > 0)
                            {
                                line = ReportLine(queue.Dequeue(), PrintType);
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            // the sounder replaced or emptied the queue meanwhile
                        }
                    }
                    if (line == null)
                    {
                        Thread.Sleep(50);
                        continue;
                    }
                    w.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// Marks each start and pause of the recording in the report, and ends the print when
        /// the main window sets PrintType to -1.
        /// </summary>
        private void ListenLoop()
        {
            int last = RecordOperation;
            while (ListenThreadFlag)
            {
                int operation = RecordOperation;
                if (operation != last && (operation == 1 || operation == 2))
                {
                    string mark = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + resources.GetString(operation == 1 ? "MarkStart" : "MarkPause");
                    lock (marks)
                    {
                        marks.Enqueue(mark);
                    }
                }
                last = operation;
                if (PrintType < 0)
                {
                    PrintThreadFlag = false;
                    ListenThreadFlag = false;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The part of an echo line ("time,range,sound speed,draft,depth,echo values...") the
        /// report holds for the given content type.
        /// </summary>
        private static string ReportLine(string echoLine, int type)
        {
            string[] f = echoLine.TrimEnd('\r', '\n').Split(',');
            if (f.Length < 5 || type == 2)
            {
                return echoLine.TrimEnd('\r', '\n');
            }
            return type == 1 ? string.Join("\t", f[0], f[4], f[1], f[2]) : f[0] + "\t" + f[4];
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            string path = textBoxFile.Text.Trim();
            previewLines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            PrintDocument document = new PrintDocument();
            document.DocumentName = Path.GetFileName(path);
            // Each run (the preview, then Print from it) starts at the first line.
            document.BeginPrint += (s, a) => previewLine = 0;
            document.PrintPage += document_PrintPage;
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.Document = document;
            preview.ShowDialog(this);
        }

        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericMonospace, 9f))
            {
                float y = e.MarginBounds.Top;
                float height = font.GetHeight(e.Graphics);
                while (previewLine < previewLines.Length && y + height <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(previewLines[previewLine++], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += height;
                }
            }
            e.HasMorePages = previewLine < previewLines.Length;
        }
    }
}
