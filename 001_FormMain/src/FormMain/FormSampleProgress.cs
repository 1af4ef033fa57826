/*
 * Shows a waiting form while a background thread loads a raw depth file, a depth file and,
 * optionally, an SD file, and publishes the parsed data and status flags through public
 * properties. The constructor copies its arguments into fields before it starts the thread, so the
 * worker reads complete inputs. ReadFlag reports whether the depth file parsed. ResultFlag reports
 * whether the SD stage was reached. Height2 and MaxRange carry values from the SD file, or a class
 * derived from the depth data. Pressing OK aborts the worker and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using System.Threading;
using System.IO;
using System.Text;
using System.Globalization;
using Telerik.WinControls.UI;

namespace FormMain
{
    public class FormSampleProgress : RadForm
    {
        /// <summary>
        /// Worker thread running sleepT; it is started by the constructor and aborted by
        /// btOk_Click.
        /// </summary>
        public Thread td;
        public bool ReadFlag
        {
            get
            {
                return readFlag;
            }
            set
            {
                readFlag = value;
            }
        }
        /// <summary>
        /// Starts true and becomes false when the depth file fails to parse, when any exception
        /// reaches sleepT's catch, or when OK is pressed.
        /// </summary>
        private bool readFlag = true;

        public bool CheckFlag
        {
            get
            {
                return checkFlag;
            }
            set
            {
                checkFlag = value;
            }
        }
        private bool checkFlag = true;

        /// <summary>
        /// 结果标志
        /// </summary>
        private bool resultFlag;
        /// <summary>
        /// True once the SD stage finishes: the SD path is empty, the SD file is missing, or the SD
        /// file has been read (whether or not it parsed). It stays false if an exception occurs
        /// before then.
        /// </summary>
        public bool ResultFlag
        {
            get
            {
                return resultFlag;
            }
            set
            {
                resultFlag = value;
            }
        }

        /// <summary>
        /// Assigned only when the raw depth file parses; otherwise it keeps its previous value,
        /// null by default.
        /// </summary>
        private DepFile rawDepData;
        public DepFile RawDepData
        {
            get
            {
                return rawDepData;
            }
            set
            {
                rawDepData = value;
            }
        }

        private DepFile depData;
        public DepFile DepData
        {
            get
            {
                return depData;
            }
            set
            {
                depData = value;
            }
        }

        private SdFile sdData;
        public SdFile SdData
        {
            get
            {
                return sdData;
            }
            set
            {
                sdData = value;
            }
        }

        /// <summary>
        /// Defaults to 2. It is overwritten by AutoSd's class (0–5) when the SD file is missing, or
        /// by the height from a successful ReadSd.
        /// </summary>
        private int height2 = 2;
        public int Height2
        {
            get
            {
                return height2;
            }
            set
            {
                height2 = value;
            }
        }

        /// <summary>
        /// Assigned only from a successful ReadSd; otherwise it stays 0.
        /// </summary>
        private int maxRange;
        public int MaxRange
        {
            get
            {
                return maxRange;
            }
            set
            {
                maxRange = value;
            }
        }

        public FormSampleProgress(List<string> list, string rawDepPath, string depPath, string sdPath, int modeType, int stdType, double stdp, double stdh)
        {
            InitializeComponent();
            this.list = list;
            this.rawDepPath = rawDepPath;
            this.depPath = depPath;
            this.sdPath = sdPath;
            this.modeType = modeType;
            this.stdType = stdType;
            this.stdp = stdp;
            this.stdh = stdh;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // This static setting turns off cross-thread checks for every control in the process,
            // not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            label2.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_SampleWait;
            // Started only after every input field is assigned, because sleepT reads them.
            td = new Thread(new ThreadStart(sleepT));
            td.Start();
        }

        /// <summary>
        /// Kept as fields because AutoSd reads df after sleepT assigns it.
        /// </summary>
        DepFile df;
        SdFile sd;
        List<string> list;
        string rawDepPath;
        string depPath;
        string sdPath;
        int modeType;
        int stdType;
        double stdp;
        double stdh;


        private void sleepT()
        {
            // Passed by ref to ReadSd, so 2 is the value if the reader leaves it untouched.
            int height = 2;
            int m_maxRange = 0;
            try
            {
                // Gives this worker thread English number formatting, so parsing does not follow
                // the system culture.
                CultureInfo ci = CultureInfo.CreateSpecificCulture("en");
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                // The encoding detected from depPath is used for both the raw reader and the depth
                // reader.
                Encoding rawDepEncode = OperateHelper.GetEncoding(depPath);
                using (StreamReader rawDepsr = new StreamReader(rawDepPath, rawDepEncode))
                {
                    DepFile rawDep = new DepFile();
                    if (rawDep.ReadDEP(rawDepsr, modeType, stdType, stdp, stdh))
                    {
                        this.rawDepData = rawDep;
                    }
                }

                // Replace changes every "EU" in the path, e.g. "a_EU.dep" becomes "a_EA.dep". The
                // changed path is used only if the list contains it; otherwise the original path
                // is kept.
                string temp = depPath.Replace("EU", "EA");
                if (list.Contains(temp))
                {
                    depPath = temp;
                }

                using (StreamReader depsr = new StreamReader(depPath, rawDepEncode))
                {
                    // df is assigned even when ReadDEP fails, so AutoSd can still run on a partly
                    // read file.
                    df = new DepFile();
                    if (df.ReadDEP(depsr, modeType, stdType, stdp, stdh))
                    {
                        this.depData = df;
                        this.readFlag = true;
                    }
                    else
                    {
                        this.readFlag = false;
                    }
                }
                // With an empty path no SD data is read, and Height2 and MaxRange keep their
                // current values.
                if ("" == sdPath)
                {
                    this.resultFlag = true;
                }
                else
                {
                    if (File.Exists(sdPath) == false)
                    {
                        this.resultFlag = true;
                        // Without an SD file, the height class comes from the depth data plus the
                        // water value.
                        this.Height2 = AutoSd(df.Eatwater);
                        Thread.Sleep(200);
                    }
                    else
                    {
                        Thread.Sleep(200);
                        Encoding sdEncode = OperateHelper.GetEncoding(sdPath);
                        using (StreamReader sdsr = new StreamReader(sdPath, sdEncode))
                        {
                            sd = new SdFile();
                            // On failure, SdData, Height2 and MaxRange keep their earlier values,
                            // but ResultFlag is still set below.
                            if (sd.ReadSd(sdsr, ref height, ref m_maxRange))
                            {
                                this.sdData = sd;
                                this.Height2 = height;
                                this.MaxRange = m_maxRange;
                            }
                        }
                        this.resultFlag = true;
                    }
                }
            }
            catch
            {
                // Every exception ends up here, including one from the abort in btOk_Click;
                // ResultFlag is left as it was.
                readFlag = false;
            }
        }

        /// <summary>
        /// Despite its name, the loop keeps the largest depth. It adds water to that depth and maps
        /// the sum to a class: up to 3 gives 0, up to 7 gives 1, up to 20 gives 2, up to 40 gives
        /// 3, up to 80 gives 4, and anything larger gives 5. For example, a maximum depth of 12.5
        /// plus water 0.5 gives 13, which is class 2. An empty list returns 0.
        /// </summary>
        private int AutoSd(double water)
        {
            if (df.Deps.Count == 0)
            {
                return 0;
            }
            double tempMax = 0;
            int colorType = 0;
            double tempMin = df.Deps[0].Depth;
            foreach (DepFile.Dep dep in df.Deps)
            {
                if (dep.Depth >= tempMin)
                    tempMin = dep.Depth;
            }
            tempMin = tempMin + water;
            tempMax = tempMin;
            if (tempMax <= 3)
            {
                colorType = 0;
            }
            else if (tempMax <= 7)
            {
                colorType = 1;
            }
            else if (tempMax > 7 && tempMax <= 20)
            {
                colorType = 2;
            }
            else if (tempMax > 20 && tempMax <= 40)
            {
                colorType = 3;
            }
            else if (tempMax > 40 && tempMax <= 80)
            {
                colorType = 4;
            }
            else
            {
                colorType = 5;
            }
            return colorType;

        }
        /// <summary>
        /// Clears ReadFlag before aborting the worker, so callers treat the load as cancelled. The
        /// finally block closes the form whatever happens.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                readFlag = false;
                td.Abort();
            }
            catch (ThreadAbortException)
            { return; }
            finally
            {
                this.Close();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Disposes designer components, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSampleProgress));
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // FormSampleProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSampleProgress";
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #region 等待窗口定位

        delegate void SetPos(int pos);

        #endregion
    }
}
