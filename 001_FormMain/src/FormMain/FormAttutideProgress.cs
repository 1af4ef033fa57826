/*
 * Runs attitude compensation for one sounding file on a worker thread while this dialog, which has
 * no control box, shows progress. Loading the form starts sleepT, which first fits one slope per
 * attitude-file record from that record and its neighbours, then passes the sounding file to
 * AttitudeCorrect. AttitudeCorrect feeds each sounding record, with the slope at the same
 * position, into DeepCorrectCore.CompensateTerrain and collects the corrected records in DepData.
 * Because slopes are matched by index, the attitude file needs at least one record fewer than the
 * sounding file. A failure or the button clears WriteFlag, and the form closes itself when the
 * work ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using Telerik.WinControls.UI;
using GARVIVEX.Common;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    /// <summary>
    /// 功能描述:    姿态补偿进度条
    /// </summary>
    public partial class FormAttutideProgress : RadForm
    {
        /// <summary>
        /// Input and output of the last CompensateTerrain call; both are replaced for every record,
        /// so after a run they hold the values of the final processed record.
        /// </summary>
        public inputinfo_t inputInfo;
        public outputinfo_t outputInfo; 
        /// <summary>
        /// Attitude records used only to compute the slopes in list; raw holds the sounding records
        /// that are actually corrected.
        /// </summary>
        private DepFile df = null;
        private DepFile raw;
        private string rawPath;
        /// <summary>
        /// Both angles are in degrees and are turned into radians with Math.PI / 180 before use.
        /// </summary>
        private double angle;
        private double installDiff;
        /// <summary>
        /// Worker thread running sleepT; the button aborts it to cancel.
        /// </summary>
        public Thread td;
        /// <summary>
        /// Delegate shape used by SetTextMessage to re-enter itself on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void SetPos(int pos);
        private DepFile depData;
        /// <summary>
        /// Set from the sounding record count in AttitudeCorrect and shown as the total and the
        /// upper bound in the progress text.
        /// </summary>
        private int cnt;//表示数据深度条数

        /// <summary>
        /// 斜率集合
        /// </summary>
        public List<double> list = new List<double>();

        /// <summary>
        /// 是否写入姿态补偿文件
        /// </summary>
        private bool writeFlag = true;

        /// <summary>
        /// Starts true and is set to false by the read-failure path, the compensation-failure paths
        /// and the cancel button.
        /// </summary>
        public bool WriteFlag
        {
            get { return writeFlag; }
            set { writeFlag = value; }
        }

        /// <summary>
        /// 带姿态数据
        /// </summary>
        public DepFile DepData
        {
            // Result of AttitudeCorrect; an empty DepFile after a caught failure.
            get { return depData; }
            set { depData = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="df">姿态文件对象</param>
        /// <param name="raw">音深数据对象</param>
        /// <param name="rawPath">音深数据路径</param>
        /// <param name="angle">MBES安装角度</param>
        /// <param name="installDiff">安装角偏差</param>
        public FormAttutideProgress(DepFile df, DepFile raw, string rawPath, double angle, double installDiff)
        {
            InitializeComponent();
            this.df = df;
            this.raw = raw;
            this.rawPath = rawPath;
            this.angle = angle;
            this.installDiff = installDiff;
            this.ControlBox = false;
            //取消线程间对控件的检查
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // Shows the sounding file name with every "EA" and "EU" removed, e.g. "EA0012.dep"
            // becomes "0012.dep".
            this.label2.Text = Path.GetFileName(rawPath).Replace("EA", "").Replace("EU", "");
        }


        /// <summary>
        /// 更新进度条值
        /// </summary>
        /// <param name="pos">进度条当前值</param>
        private void SetTextMessage(int pos)
        {
            // Calls from the worker thread are marshalled to the UI thread; the re-entered call
            // then takes the else branch.
            if (this.InvokeRequired)
            {
                SetPos method = SetTextMessage;
                this.Invoke(method, pos);
            }
            else
            {
                // Clamps the shown position so the text never exceeds the total, e.g. 120 with cnt
                // 100 shows 100 / 100.
                if (pos > cnt)
                {
                    pos = cnt;
                }

                Application.DoEvents();
                label1.Text = Properties.Resources.Tip_AttitudeCompening + pos.ToString() + " / " + cnt.ToString();
            }
        }

        /// <summary>
        /// 开始姿态补偿计算
        /// </summary>
        private void FormProgress_Load(object sender, EventArgs e)
        {
            // The computation runs off the UI thread so the label can keep updating; the thread is
            // started only once the form has loaded.
            td = new Thread(sleepT);
            td.Start();
        }

        /// <summary>
        /// 姿态补偿计算
        /// </summary>
        private void sleepT()
        {
            //点集合
            List<PointFC> points = new List<PointFC>();
            //读取文件中的深度
            try
            {
                double B = 0;
                double L = 0;
                double h = 0;
                double p = 0;

                // Produces exactly one slope per attitude record, so list[i] lines up with record
                // i.
                for (int i = 0; i < df.Deps.Count; i++)
                {
                    double slope;
                    // The last record has no successor, so its slope comes from the previous and
                    // current points only; the previous record's coordinates are signed with the
                    // current record's hemisphere letters.
                    if (i == df.Deps.Count - 1)
                    {
                        // Southern latitudes and western longitudes become negative so all
                        // coordinates are signed values.
                        B = df.Deps[i].LatHem == "S" ? df.Deps[i].Latitude * -1 : df.Deps[i].Latitude;
                        L = df.Deps[i].LonHem == "W" ? df.Deps[i].Longitude * -1 : df.Deps[i].Longitude;
                        h = df.Deps[i].LatHem == "S" ? df.Deps[i - 1].Latitude * -1 : df.Deps[i - 1].Latitude;
                        p = df.Deps[i].LonHem == "W" ? df.Deps[i - 1].Longitude * -1 : df.Deps[i - 1].Longitude;
                        points.Add(new PointFC(h, p, df.Deps[i - 1].Depth));
                        points.Add(new PointFC(B, L, df.Deps[i].Depth));
                    }
                    else
                    {
                        // Window of one record on each side: for i = 5 it takes records 4, 5 and
                        // 6; for i = 0 index -1 is skipped, leaving records 0 and 1.
                        int offset = 1;
                        for (int m = i - offset; m <= i + offset; m++)
                        {
                            if (m >= 0 && m < df.Deps.Count)
                            {
                                DepFile.Dep d = df.Deps[m];
                                B = d.LatHem == "S" ? d.Latitude * -1 : d.Latitude;
                                L = d.LonHem == "W" ? d.Longitude * -1 : d.Longitude;
                                points.Add(new PointFC(B, L, d.Depth));
                            }
                        }
                    }
                    // Fits a line through the window's 3D points (latitude, longitude, depth) and
                    // keeps its slope; the point list is cleared for reuse by the next record.
                    slope = Line3DFitting.GetSlope(points);
                    points.Clear();
                    list.Add(slope);
                }
            }
            catch
            {
                // A read failure stops the run before any compensation, so DepData stays unset.
                writeFlag = false;
                if (SystemConfig.Config.Lang.Contains("en"))
                {
                    MessageBoxEx.Show("Attitude compensation processing : file read failure.", "Information");
                }
                else
                {
                    MessageBoxEx.Show("姿态补偿处理：文件读取失败", "提示");
                }
                return;
            }
            try
            {
                // Forces a repaint from the UI thread; if that fails the worker exits without
                // computing or closing.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();
                })); ;
            }
            catch
            {
                return;
            }
            //执行姿态补偿计算
            try
            {
                // Any exception escaping AttitudeCorrect is reported as a write failure; the
                // finally closes the form in every case.
                depData = AttitudeCorrect(raw);
            }
            catch
            {
                writeFlag = false;
                if (SystemConfig.Config.Lang.Contains("en"))
                {
                    MessageBoxEx.Show("Attitude compensation processing : file write failure.", "Information");
                }
                else
                {
                    MessageBoxEx.Show("姿态补偿处理：文件写入失败", "提示");
                }
            }
            finally
            {
                this.Close();
            }
        }
        /// <summary>
        /// 执行姿态补偿
        /// </summary>
        /// <param name="dps">音深数据对象</param>
        /// <returns></returns>
        public DepFile AttitudeCorrect(DepFile dps)
        {
            DepFile file = new DepFile();
            try
            {
                //逐条读取姿态补偿深度
                file.Project = dps.Project;
                // The output file's time is taken from the first sounding record, so an empty
                // sounding file throws here and ends in the generic catch below.
                file.Datetime = dps.Deps[0].DateTime;
                file.AntennaType = dps.AntennaType;
                file.AntennaToBottom = dps.AntennaToBottom;
                file.Antenna_x = dps.Antenna_x;
                file.Antenna_y = dps.Antenna_y;
                file.Antenna_h = dps.Antenna_h;
                file.FixedError_x = dps.FixedError_x;
                file.FixedError_y = dps.FixedError_y;
                file.FixedError_h = dps.FixedError_h;
                file.Eatwater = dps.Eatwater;
                // cnt is set before the loop so the progress text has its total from the first
                // update.
                cnt = dps.Deps.Count;
                for (int i = 0; i < dps.Deps.Count; i++)
                {
                    // The loop stops before the last sounding record, so the output holds one
                    // record fewer than the input.
                    if (i == dps.Deps.Count - 1)
                    {
                        break;
                    }
                    DepFile.Dep d = dps.Deps[i];
                    DepFile.Dep dd = new DepFile.Dep();
                    this.inputInfo = new inputinfo_t();
                    this.outputInfo = new outputinfo_t();
                    inputInfo.s = d.Depth;
                    inputInfo.azi = d.Azimuth;
                    // Installation offset is added to the pitch in radians, e.g. installDiff 2
                    // adds about 0.0349.
                    inputInfo.pitch = d.Pitch + installDiff * Math.PI / 180.0;
                    inputInfo.roll = 0;
                    inputInfo.kangle = angle * Math.PI / 180.0;
                    inputInfo.B = d.LatHem == "S" ? d.Latitude * -1 : d.Latitude;
                    inputInfo.L = d.LonHem == "W" ? d.Longitude * -1 : d.Longitude;
                    inputInfo.H = inputInfo.h0 = d.Height;
                    inputInfo.h1 = dps.Eatwater;
                    // Total vertical offset, e.g. Antenna_h -1.5, AntennaToBottom 3.0 and Eatwater
                    // 0.5 give 5.0.
                    inputInfo.h4 = Math.Abs(dps.Antenna_h) + dps.AntennaToBottom + dps.Eatwater;

                    // Index i picks the slope fitted for the attitude record at the same position.
                    DeepCorrectCore.CompensateTerrain(i, ref inputInfo, ref outputInfo, list[i], 0);

                    // Dual-frequency records run a second compensation on Depth1 with the same
                    // settings; the stored position then comes from that second result while Depth
                    // still comes from the first.
                    if (dps.DoubleFrequency)
                    {
                        inputinfo_t input2 = new inputinfo_t();
                        outputinfo_t output2 = new outputinfo_t();
                        input2.s = d.Depth1;
                        input2.azi = inputInfo.azi;
                        input2.pitch = d.Pitch + this.installDiff * Math.PI / 180.0;
                        input2.roll = 0;
                        input2.kangle = angle * Math.PI / 180.0;
                        input2.h0 = d.Height;
                        input2.B = d.LatHem == "S" ? d.Latitude * -1 : d.Latitude;
                        input2.L = d.LonHem == "W" ? d.Longitude * -1 : d.Longitude;
                        input2.H = d.Height;
                        input2.h1 = dps.Eatwater;
                        input2.h4 = Math.Abs(dps.Antenna_h) + dps.AntennaToBottom + dps.Eatwater;
                        DeepCorrectCore.CompensateTerrain(i, ref input2, ref output2, list[i], 0);
                        dd.Id = d.Id;
                        dd.DateTime = d.DateTime;
                        dd.State = d.State;
                        // The corrected coordinates are stored as magnitudes while the original
                        // hemisphere letters are kept.
                        dd.Latitude = Math.Abs(output2.B);
                        dd.LatHem = d.LatHem;
                        dd.Longitude = Math.Abs(output2.L);
                        dd.LonHem = d.LonHem;
                        dd.Height = d.Height;
                        dd.Azimuth = inputInfo.azi;
                        // The stored pitch includes the installation offset; roll is copied
                        // unchanged from the input record.
                        dd.Pitch = inputInfo.pitch;
                        dd.Roll = d.Roll;
                        dd.Depth = outputInfo.Z;
                        dd.Depth1 = output2.Z;
                        dd.A = d.A;
                        dd.B = d.B;
                        dd.C = d.C;
                        dd.D = d.D;
                        dd.Speed = d.Speed;
                        dd.FlowSpeed = d.FlowSpeed;
                        dd.FlowAzi = d.FlowAzi;
                        dd.StrDis = d.StrDis;
                        dd.TraceAzi = d.TraceAzi;
                        dd.TraceDis = d.TraceDis;
                    }
                    else
                    {
                        dd.Id = d.Id;
                        dd.DateTime = d.DateTime;
                        dd.State = d.State;
                        dd.Latitude = Math.Abs(outputInfo.B);
                        dd.LatHem = d.LatHem;
                        dd.Longitude = Math.Abs(outputInfo.L);
                        dd.LonHem = d.LonHem;
                        dd.Height = d.Height;
                        dd.Azimuth = inputInfo.azi;
                        dd.Pitch = inputInfo.pitch;
                        dd.Roll = d.Roll;
                        dd.Depth = outputInfo.Z;
                        dd.A = d.A;
                        dd.B = d.B;
                        dd.C = d.C;
                        dd.D = d.D;
                        dd.Speed = d.Speed;
                        dd.FlowSpeed = d.FlowSpeed;
                        dd.FlowAzi = d.FlowAzi;
                        dd.StrDis = d.StrDis;
                        dd.TraceAzi = d.TraceAzi;
                        dd.TraceDis = d.TraceDis;
                    }
                    file.Deps.Add(dd);
                    // Reports the index of the record just added as the progress position.
                    this.SetTextMessage(i);
                    System.Windows.Forms.Application.DoEvents();
                }
                return file;
            }
            catch (ThreadAbortException)
            {
                // An abort from the cancel button lands here and yields an empty file.
                return new DepFile();
            }
            catch (Exception ex)
            {
                // Other failures clear WriteFlag, show the message and return an empty file
                // instead of throwing to sleepT.
                writeFlag = false;
                MessageBoxEx.Show(ex.Message);
                return new DepFile();
            }
        }

        /// <summary>
        /// 取消计算
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                // WriteFlag is cleared before the abort so it reads false once the dialog is
                // closed by cancelling.
                writeFlag = false;
                td.Abort();
            }
            catch (ThreadAbortException)
            {
                return;
            }
            finally
            {
                this.Close();
            }

        }
    }
}
