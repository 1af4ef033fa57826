/*
 * Edits the settings of one sounder node in a dialog. Init copies the node's values and its link,
 * forward and piling options into the controls, and most control handlers then write each change
 * straight back to the node. Handlers for sounder parameters also build a $HC… sentence and send
 * it over the node's running link through SendSounderCommand, which stays silent while
 * openingFormFlag is set. The flag is true while controls are being filled, so filling them
 * neither sends commands nor starts links twice. A boat outline with the transducer position is
 * painted through a matrix built once in initBoat, and OK saves the project.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Communication;
using Telerik.WinControls.UI;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    /// <summary>
    /// 测深仪设置: the link, the sounder parameters, data forwarding, the transducer offsets and
    /// piling output of one sounder node.
    /// </summary>
    public partial class FormDepthSounder
    {
        /// <summary>
        /// The node whose settings the dialog shows and changes; every handler reads and writes it
        /// directly.
        /// </summary>
        private ISounder node;
        private DepthFormat depthFormat;
        private CommOption connectOption;
        private CommOption transmitOption;
        private CommOption pilingOption;
        /// <summary>
        /// True while controls are filled from the node. Handlers that test it skip sending
        /// sentences, starting links and the min/max depth check.
        /// </summary>
        private bool openingFormFlag;
        private bool pilingFlag;
        private bool sounderSettingIsChange;
        /// <summary>
        /// Thread-pool timers, so their ticks run off the UI thread; each tick disposes its own
        /// timer once its work is done.
        /// </summary>
        private System.Threading.Timer timerStatus;
        private System.Threading.Timer timerMonitorTemp;
        /// <summary>
        /// Transducer position used for drawing only; the text boxes change it on losing focus, and
        /// OK copies the offsets into the node.
        /// </summary>
        private PointF antennaLocation;
        /// <summary>
        /// Maps boat coordinates to picture pixels. It is built once by initBoat, owned by this
        /// form and disposed in Dispose.
        /// </summary>
        private Matrix transform = new Matrix();
        private float scale;

        /// <summary>
        /// Shown from the device tree; the link already runs as the node says, so it is not restarted.
        /// </summary>
        public FormDepthSounder(Point location, ISounder node)
        {
            // Set before Init so the handlers fired while filling controls do not restart the link
            // or piling that already run. Load clears it again.
            openingFormFlag = true;
            Init(node);
            this.Location = location;
        }

        /// <summary>
        /// Built hidden when a project opens: applies the node's settings and opens its link.
        /// </summary>
        public FormDepthSounder(ISounder node)
        {
            // The flag is left false here, so the piling checkbox handler fired by Init starts the
            // piling link when the node asks for it.
            Init(node);
        }

        private void Init(ISounder node)
        {
            InitializeComponent();
            // Lays the tabs out as a strip on the left showing all strip buttons.
            RadPageViewStripElement strip = this.radPageView1.ViewElement as RadPageViewStripElement;
            strip.StripButtons = StripViewButtons.All;
            strip.StripAlignment = StripViewAlignment.Left;
            this.node = node;
            // Later handlers read and fill these option objects when the forward or piling links
            // are switched on.
            connectOption = node.CommunicateOption;
            transmitOption = node.TransmitOption;
            pilingOption = node.PilingOption;
            antennaLocation = new PointF((float)node.Antenna_x, (float)node.Antenna_y);
            // Each port list gets the serial ports present on the machine now.
            addSerialPort(comboBox_CommPort);
            addSerialPort(comboBox_CommPort1);
            addSerialPort(cmbPilingPort);

            foreach (DepthFormat format in ProjectManager.HydroNavProject.DepthFormatList)
            {
                comboBox_DataStyle.Items.Add(format.name);
            }
            // The customize entry is always last, after the project's formats.
            comboBox_DataStyle.Items.Add(Properties.Resources.strCustomize);
            // A node format that is unnamed or not in the list selects the first item, index 0.
            int formatIndex = node.DepthFormat.name == null ? -1 : comboBox_DataStyle.Items.IndexOf(node.DepthFormat.name);
            comboBox_DataStyle.SelectedIndex = formatIndex >= 0 ? formatIndex : 0;

            CommType type = connectOption.CommunicationType;
            // Link types 0 to 5 select the item of the same index, the unmanned-boat type selects
            // item 6, and any other value falls back to item 2.
            comboBox_CommType.SelectedIndex = type == CommType.UnmannedBoat ? 6 : ((int)type <= 5 ? (int)type : 2);
            // The forward and piling lists hold only types 0 to 4; any other stored type selects
            // item 0.
            comboBox_CommType1.SelectedIndex = (int)transmitOption.CommunicationType <= 4 ? (int)transmitOption.CommunicationType : 0;
            // The stored frequency is clamped into the list, e.g. 9 with five items selects index
            // 4.
            cmbTransmitFreq.SelectedIndex = Math.Max(0, Math.Min(cmbTransmitFreq.Items.Count - 1, node.TransmitFrequency));
            if (cmbTransmitFormat.Items.Count > 0) cmbTransmitFormat.SelectedIndex = 0;
            cmbPilingType.SelectedIndex = (int)pilingOption.CommunicationType <= 4 ? (int)pilingOption.CommunicationType : 0;
            txtBoxPilingIP.Text = pilingOption.NetIP;
            txtBoxPilingRemotPort.Text = pilingOption.RemotePort.ToString();
            txtBoxPilingLocport.Text = pilingOption.LocalPort.ToString();
            cmbPilingPort.SelectedItem = pilingOption.SerialPort;
            // Selects the item whose text is the enum's number, so the enum value must equal the
            // rate itself, e.g. 9600 becomes "9600".
            cmbPilingBaud.SelectedItem = ((int)pilingOption.ComBaud).ToString();
            cmbPilingLength.SelectedItem = ((int)pilingOption.CommDataBits).ToString();
            // A parity beyond the list selects its last item.
            cmbPilingCheck.SelectedIndex = Math.Min((int)pilingOption.CommParity, cmbPilingCheck.Items.Count - 1);
            // Stop-bit lists start at one bit, so a stored value of 1 selects index 0; chkPiling
            // adds the 1 back when it stores the choice.
            cmbPilingStopbit.SelectedIndex = Math.Min((int)pilingOption.CommStopBits - 1, cmbPilingStopbit.Items.Count - 1);

            checkBoxAdDataOut.Checked = node.ChkAdDataOutputFlag;
            chkRawDataSave.Checked = node.ChkRawDataSaveFlag;
            chkSmoothDepth.Checked = node.ChkRawDepthFlag;
            // This fills the sounder tab under its own opening guard, so it sends nothing.
            ShowSounderParams();
            textBox_XCoordinate.Text = node.Antenna_x.ToString();
            textBox_YCoordinate.Text = node.Antenna_y.ToString();
            textBox_EatWater.Text = node.Eatwater.ToString();
            // Must run after the controls are sized, since it scales the boat to the picture box
            // size.
            initBoat();
            // Forces the guard on just for the forward checkbox so its handler returns before
            // opening a forward link, then restores the caller's state.
            bool opening = openingFormFlag;
            openingFormFlag = true;
            checkBox_DataForward.Checked = node.IsTransmit;
            openingFormFlag = opening;
            // Locks or unlocks the forward fields to match node.IsTransmit, because the guarded
            // handler did not do it.
            UpdateTransmitStatus();
            // Starting the link (checkbox_Start) also opens the forward link when IsTransmit is set.
            checkbox_Start.Checked = node.IsCommunicate;
            // The piling handler starts the link only when openingFormFlag is false, which holds
            // for the hidden constructor alone; unchecked with no piling running, it does nothing.
            chkPiling.Checked = node.IsPilingTransmit;
        }

        /// <summary>
        /// Shows the sounder parameters of the node (those the sounder reports change on the node).
        /// </summary>
        private void ShowSounderParams()
        {
            // Saves and restores the caller's flag instead of clearing it, so a call made from
            // Init leaves the guard on. Change handlers still run and write the same values back
            // to the node, but they send nothing.
            bool opening = openingFormFlag;
            openingFormFlag = true;
            // A range outside the track bar is clamped for the slider, while label8 still shows
            // the node's own value.
            trackBarRange.Value = Math.Max(trackBarRange.Minimum, Math.Min(trackBarRange.Maximum, node.Range));
            label8.Text = node.Range.ToString();
            // A type of 0 means automatic; any other value selects manual. The shoal alarm is open
            // only when ShoalState is exactly 1.
            rbRangeAuto.Checked = node.RangeType == 0;
            rbRangeManual.Checked = node.RangeType != 0;
            rbUsual.Checked = node.RangeUsualType == 0;
            rbShift1.Checked = node.RangeUsualType == 1;
            rbShift2.Checked = node.RangeUsualType == 2;
            rbAntiNormal.Checked = node.AntiType == 0;
            rbAntiTrace.Checked = node.AntiType != 0;
            rbShoalOpen.Checked = node.ShoalState == 1;
            rbShoalClose.Checked = node.ShoalState != 1;
            numericUpDownShoalDepth.Value = Clamp(numericUpDownShoalDepth, node.ShoalDepth);
            rbIncrementAuto.Checked = node.IncrementType == 0;
            rbIncrementManual.Checked = node.IncrementType != 0;
            numberIncrement.Value = Clamp(numberIncrement, node.Increment);
            cbGetTemp.Checked = node.TempChecked;
            cbCalculSaltTemp.Checked = node.CalculationFlag;
            numericTemper.Value = Clamp(numericTemper, node.Temperature);
            numericSalt.Value = Clamp(numericSalt, node.Salt);
            numberSoundVelocity.Value = Clamp(numberSoundVelocity, node.SoundVelocity);
            numericUpDownMax.Value = Clamp(numericUpDownMax, node.MaxDepth);
            numericUpDownMin.Value = Clamp(numericUpDownMin, node.MinDepth);
            numberEatWater.Value = Clamp(numberEatWater, (decimal)node.Eatwater);
            comboBoxSpeed.SelectedIndex = Math.Max(0, Math.Min(comboBoxSpeed.Items.Count - 1, node.Speed));
            comboBoxWork.SelectedIndex = Math.Max(0, Math.Min(comboBoxWork.Items.Count - 1, node.WorkModel));
            // Enable states are set here as well, since a radio or checkbox that already had the
            // value raises no change event.
            trackBarRange.Enabled = rbRangeManual.Checked;
            numericUpDownShoalDepth.Enabled = rbShoalOpen.Checked;
            numberIncrement.Enabled = rbIncrementManual.Checked;
            numericTemper.Enabled = !cbGetTemp.Checked;
            numberSoundVelocity.Enabled = !cbCalculSaltTemp.Checked;
            openingFormFlag = opening;
        }

        /// <summary>
        /// Keeps a value inside the box's Minimum..Maximum, because setting NumericUpDown.Value
        /// outside that range throws. With a range of 0 to 100, a value of 150 gives 100.
        /// </summary>
        private static decimal Clamp(NumericUpDown box, decimal value)
        {
            return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        /// <summary>
        /// Disposes the two timers, the designer components and the drawing matrix, which belong to
        /// this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (timerStatus != null) timerStatus.Dispose();
                if (timerMonitorTemp != null) timerMonitorTemp.Dispose();
                if (components != null) components.Dispose();
                transform.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ports already in the list are not added twice, so items placed in the list earlier are
        /// kept.
        /// </summary>
        private void addSerialPort(ComboBox combobox)
        {
            foreach (string port in SerialPort.GetPortNames())
            {
                if (!combobox.Items.Contains(port)) combobox.Items.Add(port);
            }
        }

        /// <summary>
        /// Maps the link-type list to the link: its first six items follow CommType, the seventh
        /// is the sounder of an unmanned boat.
        /// </summary>
        private CommType CommunicationType(ComboBox comboBox)
        {
            // SelectedIndex is cast straight to the enum for items 0 to 5, e.g. index 3 becomes
            // (CommType)3.
            return comboBox.SelectedIndex == 6 ? CommType.UnmannedBoat : (CommType)comboBox.SelectedIndex;
        }

        /// <summary>
        /// The sounder's sentence family: "CHCAUTO" for the AUTO formats, "STANDARD" otherwise.
        /// </summary>
        private string GetAgreement()
        {
            // An unnamed format gives "STANDARD".
            return depthFormat.name != null && depthFormat.name.EndsWith("-AUTO") ? "CHCAUTO" : "STANDARD";
        }

        /// <summary>Sends one $-sentence (with its XOR checksum) to the running sounder.</summary>
        private void SendSounderCommand(string body)
        {
            // Nothing is sent without a node, a running link and its server, or while the form is
            // being filled.
            if (node == null || !node.IsCommunicate || node.CommunicateServer == null || openingFormFlag)
            {
                return;
            }
            // The checksum is the XOR of every character of the body, written as two upper-case
            // hex digits. For body "AB", 0x41 ^ 0x42 = 0x03 gives "$AB*03\r\n".
            byte sum = 0;
            foreach (char c in body) sum ^= (byte)c;
            byte[] buffer = Encoding.ASCII.GetBytes("$" + body + "*" + sum.ToString("X2") + "\r\n");
            node.CommunicateServer.SendData(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Starts the sounder: work mode, self-check request, sentence family and output speed.
        /// </summary>
        private void sendStartCommand(int work, bool selfCheck, string agreement, string speed)
        {
            // E.g. work 0, self-check on, "STANDARD" and speed "1" give "HCSTART,0,1,STANDARD,1".
            SendSounderCommand("HCSTART," + work + "," + (selfCheck ? 1 : 0) + "," + agreement + "," + speed);
        }

        /// <summary>Tells the sounder the sentence family after the data format changed.</summary>
        private void DiffAgreeData(int selfCheck)
        {
            // Any non-zero selfCheck requests the self-check. The speed index is sent one higher,
            // because list index 0 is speed 1 on the wire.
            sendStartCommand(node.WorkModel, selfCheck != 0, GetAgreement(), (node.Speed + 1).ToString());
        }

        /// <summary>The draft is set on the sounder only over a running link.</summary>
        private void EatWaterEnabled()
        {
            numberEatWater.Enabled = node.IsCommunicate;
        }

        private void UpdateTransmitStatus()
        {
            // While forwarding is on, its settings are locked so they cannot drift from the
            // running forward link.
            bool enabled = !node.IsTransmit;
            comboBox_CommType1.Enabled = enabled;
            textBox_ClientIP1.Enabled = enabled;
            textBox_ClientPort1.Enabled = enabled;
            textBox_ServerPort1.Enabled = enabled;
            comboBox_CommPort1.Enabled = enabled;
            comboBox_BaudRate1.Enabled = enabled;
            comboBox_ByteLength1.Enabled = enabled;
            comboBox_Check1.Enabled = enabled;
            comboBox_StopBits1.Enabled = enabled;
            cmbTransmitFreq.Enabled = enabled;
            cmbTransmitFormat.Enabled = enabled;
        }

        /// <summary>Sends the time (UTC) and the sound velocity so the sounder's records line up.</summary>
        private void SendAndUpdataSyncInfo()
        {
            // Time is formatted as hours, minutes, seconds and hundredths in UTC, e.g. 08:05:03.25
            // gives "080503.25". The velocity uses invariant culture with two decimals, e.g. 1500
            // gives "1500.00".
            SendSounderCommand("HCSYNC," + DateTime.UtcNow.ToString("HHmmss.ff") + "," + node.SoundVelocity.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            node.IsSyncAnd270 = true;
        }

        private void timerStatus_tick(object state)
        {
            // Stops for good once a firmware version has been recorded (a non-empty string) or the
            // link is down; until then every tick sends a query.
            if (Constant.FirmwareVersion != "" || node == null || !node.IsCommunicate)
            {
                if (timerStatus != null) timerStatus.Dispose();
                timerStatus = null;
                return;
            }
            SendSounderCommand("HCQRY");
        }

        private void timerMonitorTemp_tick(object state)
        {
            // Polls until temperature information has arrived, then disposes itself so the sync is
            // sent only once.
            if (!Constant.IsReciveTempInfo)
            {
                return;
            }
            if (timerMonitorTemp != null) timerMonitorTemp.Dispose();
            timerMonitorTemp = null;
            Constant.ApGpsCommunicateFlag = 2;
            SendAndUpdataSyncInfo();
        }

        #region link and forwarding
        private void textBoxServerPort_LostFocus(object sender, EventArgs e)
        {
            int port;
            // Valid ports are 1025 to 65535: "1024" is rejected and "8080" is accepted. An empty
            // label means the field is valid, and chkPiling refuses to start while this label or
            // label_ErrorByte holds text.
            label_Error.Text = int.TryParse(textBox_ServerPort.Text.Trim(), out port) && port > 1024 && port < 65536 ? "" : Properties.Resources.Tip_portValid;
        }

        private void textBoxClientIP_LostFocus(object sender, EventArgs e)
        {
            // Four dot-separated parts, each 0 to 255 with no leading zero, so a part "256" or
            // "01" fails. This check and the server port check write the same label, so the field
            // left last decides its text.
            string ipformat = "^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            label_Error.Text = Regex.IsMatch(textBox_ClientIP.Text.Trim(), ipformat) ? "" : Properties.Resources.Tip_ipFormat;
        }

        private void textBoxClientPort_LostFocus(object sender, EventArgs e)
        {
            int port;
            label_ErrorByte.Text = int.TryParse(textBox_ClientPort.Text.Trim(), out port) && port > 1024 && port < 65536 ? "" : Properties.Resources.Tip_portValid;
        }

        private void comboBoxCommType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_Error3.Text = "";
            label_Error4.Text = "";
            int index = comboBox_CommType1.SelectedIndex;
            // Item 0 shows the serial fields, items 1 and 3 the local port, and items 2 and 4 the
            // remote address and port.
            setSerialPortVisible1(index == 0);
            setServerVisible1(index == 1 || index == 3);
            setClientVisible1(index == 2 || index == 4);
            // Stored values are reloaded only when the user changes this list. A call with another
            // sender keeps what is typed.
            if (sender == comboBox_CommType1)
            {
                textBox_ServerPort1.Text = transmitOption.LocalPort.ToString();
                textBox_ClientIP1.Text = transmitOption.NetIP;
                textBox_ClientPort1.Text = transmitOption.RemotePort.ToString();
                comboBox_CommPort1.SelectedItem = transmitOption.SerialPort;
                comboBox_BaudRate1.SelectedItem = ((int)transmitOption.ComBaud).ToString();
                comboBox_ByteLength1.SelectedItem = ((int)transmitOption.CommDataBits).ToString();
                comboBox_Check1.SelectedIndex = Math.Min((int)transmitOption.CommParity, comboBox_Check1.Items.Count - 1);
                comboBox_StopBits1.SelectedIndex = Math.Min((int)transmitOption.CommStopBits - 1, comboBox_StopBits1.Items.Count - 1);
            }
            // The frequency is stored here because its list has no handler of its own among these
            // methods.
            if (cmbTransmitFreq.SelectedIndex >= 0)
            {
                node.TransmitFrequency = cmbTransmitFreq.SelectedIndex;
            }
        }

        private void checkBox_DataForward_CheckedChanged_1(object sender, EventArgs e)
        {
            // Skipped while filling the form, so ticking the box from the node does not start a
            // second forward link.
            if (openingFormFlag)
            {
                return;
            }
            try
            {
                if (!checkBox_DataForward.Checked)
                {
                    node.IsTransmit = false;
                    node.StopTransmitSensor();
                }
                else
                {
                    // Unchecking the box here raises CheckedChanged again. That call takes the
                    // unchecked branch and stops forwarding.
                    if (comboBox_CommType1.SelectedIndex == -1 || label_Error3.Text != "" || label_Error4.Text != "")
                    {
                        MessageBoxEx.Show(Properties.Resources.strCheckForwardSetParam);
                        checkBox_DataForward.Checked = false;
                        return;
                    }
                    // Only the fields of the chosen link type are copied. int.Parse throws on text
                    // that is not a number, and the catch below undoes the switch-on.
                    transmitOption.CommunicationType = (CommType)comboBox_CommType1.SelectedIndex;
                    if (transmitOption.CommunicationType == CommType.Net || transmitOption.CommunicationType == CommType.Udp)
                    {
                        transmitOption.NetIP = textBox_ClientIP1.Text.Trim();
                        transmitOption.RemotePort = int.Parse(textBox_ClientPort1.Text.Trim());
                    }
                    else if (transmitOption.CommunicationType == CommType.NetListen || transmitOption.CommunicationType == CommType.UdpListen)
                    {
                        transmitOption.LocalPort = int.Parse(textBox_ServerPort1.Text.Trim());
                    }
                    else if (transmitOption.CommunicationType == CommType.Serial)
                    {
                        transmitOption.SerialPort = (comboBox_CommPort1.SelectedItem ?? "").ToString();
                        transmitOption.ComBaud = (SeriBaud)int.Parse((string)(comboBox_BaudRate1.SelectedItem ?? comboBox_BaudRate1.Items[0]));
                        transmitOption.CommDataBits = (SeriDataBits)int.Parse((string)(comboBox_ByteLength1.SelectedItem ?? comboBox_ByteLength1.Items[0]));
                        // With no item selected, the stored parity and stop bits are kept. Stop
                        // bits are stored as index + 1.
                        transmitOption.CommParity = (SeriParity)(comboBox_Check1.SelectedIndex == -1 ? (int)transmitOption.CommParity : comboBox_Check1.SelectedIndex);
                        transmitOption.CommStopBits = (SeriStopBits)(comboBox_StopBits1.SelectedIndex == -1 ? (int)transmitOption.CommStopBits : comboBox_StopBits1.SelectedIndex + 1);
                    }
                    node.IsTransmit = true;
                    // Without a running link the flag alone is set, and starting the link later
                    // opens forwarding.
                    if (node.IsCommunicate)
                    {
                        node.StartTransmitSensor();
                    }
                }
            }
            catch (Exception ex)
            {
                node.IsTransmit = false;
                checkBox_DataForward.Checked = false;
                Log.WriteLog(LogType.Error, "checkBox_DataForward_CheckedChanged", ex.Message);
                MessageBoxEx.Show(ex.Message);
            }
            // Runs after success, refusal or failure, so the lock on the forward fields always
            // matches node.IsTransmit.
            UpdateTransmitStatus();
        }

        private void CallbackWatch(object sender, CommDataReceivedEventArgs e)
        {
            // Data events may arrive off the UI thread, so the text is appended through
            // BeginInvoke. IsDisposed is checked because the form can close before the queued call
            // runs.
            this.BeginInvoke(new Action(() =>
            {
                if (this.IsDisposed) return;
                // The monitor is cleared once it passes 200 lines, which keeps the box from
                // growing without limit.
                if (this.richTextBox_OutPut.Lines.Length > 200) this.richTextBox_OutPut.Text = "";
                this.richTextBox_OutPut.AppendText(Encoding.ASCII.GetString(e.Buffer));
            }));
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (node != null && node.CommunicateServer != null)
            {
                // The typed text goes out as is, with CRLF but no $ or checksum, and without the
                // opening guard.
                byte[] buffer = Encoding.ASCII.GetBytes(this.richText_BoxOrderIn.Text + "\r\n");
                node.CommunicateServer.SendData(buffer, 0, buffer.Length);
                this.richText_BoxOrderIn.Clear();
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            this.richTextBox_OutPut.Clear();
            if (node != null && node.CommunicateServer != null)
            {
                // Subscribes the monitor; the buttons swap so it cannot be added twice from here.
                node.CommunicateServer.DataReceived += new CommDataReceivedEventHandler(CallbackWatch);
            }
            button_Start.Enabled = false;
            button_Stop.Enabled = true;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (node != null && node.CommunicateServer != null)
            {
                // A new delegate for the same method and target equals the one added, so this
                // removes it. FormClosing calls this to detach the monitor.
                node.CommunicateServer.DataReceived -= new CommDataReceivedEventHandler(CallbackWatch);
            }
            button_Start.Enabled = true;
            button_Stop.Enabled = false;
        }
        #endregion

        #region sounder parameters
        private void radPageView1_SelectedPageChanged(object sender, EventArgs e)
        {
            // Refreshes the sounder tab each time it is shown, so values the sounder reported
            // since then appear.
            if (radPageView1.SelectedPage == radPageViewPage4)
            {
                ShowSounderParams();
            }
        }

        private void checkBoxAdDataOut_CheckedChanged(object sender, EventArgs e)
        {
            node.ChkAdDataOutputFlag = checkBoxAdDataOut.Checked;
            SendSounderCommand("HCADOUT," + (checkBoxAdDataOut.Checked ? 1 : 0));
        }

        private void chkRawDepth_CheckedChanged(object sender, EventArgs e)
        {
            node.ChkRawDepthFlag = chkSmoothDepth.Checked;
        }

        private void chkRawDataSave_CheckedChanged(object sender, EventArgs e)
        {
            node.ChkRawDataSaveFlag = chkRawDataSave.Checked;
        }

        private void trackBarRange_Scroll(object sender, EventArgs e)
        {
            node.Range = trackBarRange.Value;
            label8.Text = trackBarRange.Value.ToString();
            // The range is sent together with the current range type as "HCRANGE,type,range".
            SendSounderCommand("HCRANGE," + node.RangeType + "," + node.Range);
        }

        private void rbRangeAuto_CheckedChanged_1(object sender, EventArgs e)
        {
            // Runs when this radio is checked or unchecked. Unchecked means manual, type 1, and
            // enables the slider.
            node.RangeType = rbRangeAuto.Checked ? 0 : 1;
            trackBarRange.Enabled = !rbRangeAuto.Checked;
            SendSounderCommand("HCRANGE," + node.RangeType + "," + node.Range);
        }

        private void rbAntiNormal_CheckedChanged(object sender, EventArgs e)
        {
            node.AntiType = rbAntiNormal.Checked ? 0 : 1;
            SendSounderCommand("HCANTI," + node.AntiType);
        }

        private void rbShoalOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Open is state 1 and closed is 0. The current shoal depth is sent along with the
            // state.
            node.ShoalState = rbShoalOpen.Checked ? 1 : 0;
            numericUpDownShoalDepth.Enabled = rbShoalOpen.Checked;
            SendSounderCommand("HCSHOAL," + node.ShoalState + "," + node.ShoalDepth);
        }

        private void numericUpDownShoalDepth_ValueChanged(object sender, EventArgs e)
        {
            node.ShoalDepth = numericUpDownShoalDepth.Value;
            SendSounderCommand("HCSHOAL," + node.ShoalState + "," + node.ShoalDepth);
        }

        private void rbIncrementAuto_CheckedChanged(object sender, EventArgs e)
        {
            node.IncrementType = rbIncrementAuto.Checked ? 0 : 1;
            numberIncrement.Enabled = !rbIncrementAuto.Checked;
            SendSounderCommand("HCINC," + node.IncrementType + "," + node.Increment);
        }

        private void numberIncrement_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fraction of the box value.
            node.Increment = (int)numberIncrement.Value;
            SendSounderCommand("HCINC," + node.IncrementType + "," + node.Increment);
        }

        private void cbGetTemp_CheckedChanged(object sender, EventArgs e)
        {
            node.TempChecked = cbGetTemp.Checked;
            numericTemper.Enabled = !cbGetTemp.Checked;
            // When the sounder supplies temperature and node.TempState is 1, the node's
            // temperature is shown.
            if (cbGetTemp.Checked && node.TempState == 1)
            {
                numericTemper.Value = Clamp(numericTemper, node.Temperature);
            }
        }

        private void cbCalculSaltTemp_CheckedChanged(object sender, EventArgs e)
        {
            node.CalculationFlag = cbCalculSaltTemp.Checked;
            numberSoundVelocity.Enabled = !cbCalculSaltTemp.Checked;
            // Turning the calculation on replaces the velocity at once; turning it off leaves the
            // last velocity in place.
            CalculateSoundVelocity();
        }

        private void numericTemper_ValueChanged(object sender, EventArgs e)
        {
            node.Temperature = numericTemper.Value;
            CalculateSoundVelocity();
        }

        private void numericSalt_ValueChanged(object sender, EventArgs e)
        {
            node.Salt = numericSalt.Value;
            CalculateSoundVelocity();
        }

        /// <summary>
        /// With the calculation on, the sound velocity near the surface follows temperature T (°C)
        /// and salinity S (‰) by Medwin's formula.
        /// </summary>
        private void CalculateSoundVelocity()
        {
            if (!cbCalculSaltTemp.Checked)
            {
                return;
            }
            // Example with 15 °C and salinity 0: 1449.2 + 69 − 12.375 + 0.97875 − 1.19 × 35 =
            // 1465.15375, which rounds to 1465.15. Setting the box fires its change handler, which
            // stores and sends the velocity.
            double t = (double)numericTemper.Value, s = (double)numericSalt.Value;
            double v = 1449.2 + 4.6 * t - 0.055 * t * t + 0.00029 * t * t * t + (1.34 - 0.01 * t) * (s - 35);
            numberSoundVelocity.Value = Clamp(numberSoundVelocity, (decimal)Math.Round(v, 2));
        }

        private void numberSoundVelocity_ValueChanged(object sender, EventArgs e)
        {
            node.SoundVelocity = numberSoundVelocity.Value;
            // Invariant culture keeps a dot as the decimal mark, e.g. "HCVEL,1465.15".
            SendSounderCommand("HCVEL," + node.SoundVelocity.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
        }

        private void numericUpDownMax_ValueChanged(object sender, EventArgs e)
        {
            // Maximum must stay above minimum. With a minimum of 2, a maximum of 1 shows the tip
            // and restores the node's value. The check is skipped while filling, so the order the
            // two boxes are set in does not matter.
            if (!openingFormFlag && numericUpDownMax.Value <= numericUpDownMin.Value)
            {
                MessageBoxEx.Show(Properties.Resources.MinMaxDepthTip);
                numericUpDownMax.Value = Clamp(numericUpDownMax, node.MaxDepth);
                return;
            }
            node.MaxDepth = numericUpDownMax.Value;
        }

        private void numericUpDownMin_ValueChanged(object sender, EventArgs e)
        {
            // The same rule seen from the minimum: a minimum at or above the maximum is refused
            // and reset.
            if (!openingFormFlag && numericUpDownMin.Value >= numericUpDownMax.Value)
            {
                MessageBoxEx.Show(Properties.Resources.MinMaxDepthTip);
                numericUpDownMin.Value = Clamp(numericUpDownMin, node.MinDepth);
                return;
            }
            node.MinDepth = numericUpDownMin.Value;
        }

        private void numberEatWater_ValueChanged(object sender, EventArgs e)
        {
            node.Eatwater = (double)numberEatWater.Value;
            // Mirrors the draft into the text box that OK reads. It is sent with three decimals in
            // invariant culture.
            textBox_EatWater.Text = node.Eatwater.ToString();
            SendSounderCommand("HCDRAFT," + node.Eatwater.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture));
        }

        private void btCheckSelf_Click(object sender, EventArgs e)
        {
            sendStartCommand(node.WorkModel, true, GetAgreement(), (node.Speed + 1).ToString());
        }

        /// <summary>Back to the factory settings: automatic range and increment, 1500 m/s, 15 °C, fresh water.</summary>
        private void btSounderDefault_Click(object sender, EventArgs e)
        {
            // Each setting fires its handler, which stores and sends the value. The calculation is
            // switched off before temperature and velocity are set, so 1500 is not replaced by a
            // computed value.
            rbRangeAuto.Checked = true;
            rbUsual.Checked = true;
            rbAntiNormal.Checked = true;
            rbShoalClose.Checked = true;
            rbIncrementAuto.Checked = true;
            cbGetTemp.Checked = false;
            cbCalculSaltTemp.Checked = false;
            numericTemper.Value = Clamp(numericTemper, 15);
            numericSalt.Value = Clamp(numericSalt, 0);
            numberSoundVelocity.Value = Clamp(numberSoundVelocity, 1500);
            comboBoxSpeed.SelectedIndex = 0;
            comboBoxWork.SelectedIndex = 0;
        }

        private void comboBoxSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            node.Speed = comboBoxSpeed.SelectedIndex;
            SendSounderCommand("HCSPEED," + (node.Speed + 1));
        }

        private void comboBoxWork_SelectedIndexChanged(object sender, EventArgs e)
        {
            node.WorkModel = comboBoxWork.SelectedIndex;
            SendSounderCommand("HCWORK," + node.WorkModel);
        }
        #endregion

        #region transducer offsets
        private void initBoat()
        {
            // BoatBounds holds the right, top, left and bottom limits, judging by the width and
            // height computed from it. The array is changed in place below.
            int index = node.Ship.Index;
            ProjectManager.DXF.DrawLine.BuildBoats(index);
            double[] rect = ProjectManager.DXF.DrawLine.BoatBounds[index];
            // Makes the bounds symmetric about the boat's origin by taking the larger extent, so
            // the origin lands at the picture centre. Right 3 and left −5 become 5 and −5, a width
            // of 10.
            if (rect[0] > -rect[2]) rect[2] = -rect[0]; else rect[0] = -rect[2];
            if (rect[1] > -rect[3]) rect[3] = -rect[1]; else rect[1] = -rect[3];
            double bwidth = rect[0] - rect[2];
            double bheight = rect[1] - rect[3];
            // With no extent, the matrix stays identity and scale stays 0. With one extent zero,
            // its scale is infinite and Min picks the other.
            if (bwidth == 0 && bheight == 0)
            {
                return;
            }
            // Fills 93% of the box and uses the smaller scale to keep the aspect ratio. A 200×100
            // box with width 10 and height 4 gives 18.6 and 23.25, so 18.6.
            float scaleX = (float)(pictureBox.Width * 0.93 / bwidth);
            float scaleY = (float)(pictureBox.Height * 0.93 / bheight);
            scale = Math.Min(scaleX, scaleY);
            // After the symmetry step this first shift is zero. The negative Y scale makes boat Y
            // point up, and the last shift moves the origin to the picture centre.
            transform.Translate((float)(-rect[2] - bwidth / 2), (float)(-rect[1] + bheight / 2), MatrixOrder.Append);
            transform.Scale(scale, -scale, MatrixOrder.Append);
            transform.Translate(pictureBox.Width / 2f, pictureBox.Height / 2f, MatrixOrder.Append);
        }

        private void textBoxXCoordinate_LostFocus(object sender, EventArgs e)
        {
            double x;
            // Text that does not parse leaves the mark where it was; the node is updated only by
            // OK.
            if (double.TryParse(textBox_XCoordinate.Text.Trim(), out x))
            {
                antennaLocation.X = (float)x;
                pictureBox.Invalidate();
            }
        }

        private void textBoxYCoordinate_LostFocus(object sender, EventArgs e)
        {
            double y;
            if (double.TryParse(textBox_YCoordinate.Text.Trim(), out y))
            {
                antennaLocation.Y = (float)y;
                pictureBox.Invalidate();
            }
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float w = pictureBox.Width, h = pictureBox.Height;
            using (Pen pen = new Pen(Color.White, 2))
            using (Pen axis = new Pen(Color.Gray, 2))
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                // The axes cross at the picture centre, where initBoat puts the boat's origin.
                e.Graphics.DrawLine(axis, w / 2, 0, w / 2, h);
                e.Graphics.DrawLine(axis, 0, h / 2, w, h / 2);
                e.Graphics.DrawString("X", this.Font, brush, w / 2 + 8, 0);
                e.Graphics.DrawString("Y", this.Font, brush, w - 12, h / 2 - 20);
                List<WW.Math.Point2D[]> shapes = ProjectManager.DXF.DrawLine.BoatShape[node.Ship.Index];
                foreach (WW.Math.Point2D[] shape in shapes)
                {
                    // DrawLines needs at least two points, so shorter shapes are skipped.
                    if (shape.Length < 2) continue;
                    PointF[] p = new PointF[shape.Length];
                    for (int j = 0; j < shape.Length; j++) p[j] = new PointF((float)shape[j].X, (float)shape[j].Y);
                    transform.TransformPoints(p);
                    e.Graphics.DrawLines(pen, p);
                }
                foreach (BoatLayer.Circle circle in ProjectManager.DXF.DrawLine.Circles[node.Ship.Index])
                {
                    PointF[] c = { new PointF((float)circle.X, (float)circle.Y) };
                    transform.TransformPoints(c);
                    // Radii use the same scale as the matrix, so circles keep their size against
                    // the outline.
                    float r = (float)(circle.R * scale);
                    e.Graphics.DrawEllipse(pen, c[0].X - r, c[0].Y - r, r * 2, r * 2);
                }
                // Y runs along the horizontal axis and X along the vertical one, as the axis labels say.
                PointF[] sounder = { new PointF(antennaLocation.Y, antennaLocation.X) };
                transform.TransformPoints(sounder);
                e.Graphics.FillEllipse(brush, sounder[0].X - 5, sounder[0].Y - 5, 10, 10);
            }
        }
        #endregion

        #region piling
        private void cmbTransmitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cmbPilingType.SelectedIndex;
            // The piling list uses the same item layout as the forward list: 0 serial, 1 and 3
            // local port, 2 and 4 remote address.
            bool serial = index == 0, server = index == 1 || index == 3, client = index == 2 || index == 4;
            labelPilingPort.Visible = cmbPilingPort.Visible = serial;
            labelPilingBaud.Visible = cmbPilingBaud.Visible = serial;
            labelPilingLength.Visible = cmbPilingLength.Visible = serial;
            labelPilingCheck.Visible = cmbPilingCheck.Visible = serial;
            labelPilingStopbit.Visible = cmbPilingStopbit.Visible = serial;
            labelPilingLocport.Visible = txtBoxPilingLocport.Visible = server;
            labelPilingIP.Visible = txtBoxPilingIP.Visible = client;
            labelPilingRemotPort.Visible = txtBoxPilingRemotPort.Visible = client;
        }

        private void chkPiling_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkPiling.Checked)
                {
                    // Refuses to start while either shared error label holds text, showing the
                    // first of them.
                    if (label_Error.Text != "" || label_ErrorByte.Text != "")
                    {
                        MessageBoxEx.Show(label_Error.Text != "" ? label_Error.Text : label_ErrorByte.Text);
                        chkPiling.Checked = false;
                        return;
                    }
                    pilingOption.CommunicationType = (CommType)cmbPilingType.SelectedIndex;
                    if (pilingOption.CommunicationType == CommType.Serial)
                    {
                        pilingOption.SerialPort = (cmbPilingPort.SelectedItem ?? "").ToString();
                        pilingOption.ComBaud = (SeriBaud)int.Parse((string)(cmbPilingBaud.SelectedItem ?? cmbPilingBaud.Items[0]));
                        pilingOption.CommDataBits = (SeriDataBits)int.Parse((string)(cmbPilingLength.SelectedItem ?? cmbPilingLength.Items[0]));
                        // With no item selected, the first parity and one stop bit are used.
                        pilingOption.CommParity = (SeriParity)Math.Max(0, cmbPilingCheck.SelectedIndex);
                        pilingOption.CommStopBits = (SeriStopBits)(Math.Max(0, cmbPilingStopbit.SelectedIndex) + 1);
                    }
                    node.IsPilingTransmit = true;
                    // While the form is filled from the tree, the piling link already runs, so it
                    // is only flagged.
                    if (!openingFormFlag)
                    {
                        node.StartPilingSensor();
                    }
                    pilingFlag = true;
                }
                else if (node.IsPilingTransmit)
                {
                    node.IsPilingTransmit = false;
                    node.StopPilingSensor();
                }
            }
            catch (Exception ex)
            {
                node.IsPilingTransmit = false;
                chkPiling.Checked = false;
                MessageBoxEx.Show(ex.Message);
            }
        }
        #endregion

        #region dialog
        private void FormDepthSounder_Load(object sender, EventArgs e)
        {
            // From here on, handlers send sentences and start links.
            this.openingFormFlag = false;
            this.sounderSettingIsChange = false;
            label8.Text = node.Range.ToString();
        }

        /// <summary>
        /// Stores the transducer offsets and draft and the forwarding settings in the node, then
        /// saves the project. Text that is not a number is refused.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            double x, y, eatWater;
            // All three numbers must parse in the current culture, and the draft may not be
            // negative.
            if (!double.TryParse(textBox_XCoordinate.Text.Trim(), out x) || !double.TryParse(textBox_YCoordinate.Text.Trim(), out y)
                || !double.TryParse(textBox_EatWater.Text.Trim(), out eatWater) || eatWater < 0)
            {
                MessageBoxEx.Show(Properties.Resources.strAntennaSet);
                return;
            }
            if (comboBox_CommType1.SelectedIndex == -1 || label_Error3.Text != "" || label_Error4.Text != "")
            {
                MessageBoxEx.Show(Properties.Resources.strCheckForwardSetParam);
                return;
            }
            node.Antenna_x = x;
            node.Antenna_y = y;
            node.Eatwater = eatWater;
            // The usual/shift choice has no handler of its own and is stored only here.
            node.RangeUsualType = rbShift2.Checked ? 2 : (rbShift1.Checked ? 1 : 0);
            node.DepthFormat = depthFormat;
            transmitOption.CommunicationType = (CommType)comboBox_CommType1.SelectedIndex;
            // The link flags are taken from the checkboxes so the saved project records what the
            // dialog shows.
            node.IsTransmit = checkBox_DataForward.Checked;
            node.IsCommunicate = checkbox_Start.Checked;
            ProjectManager.HydroNavProject.SavePro();
            MessageBoxEx.Show(Properties.Resources.MsgSaveSuccess);
            this.Close();
        }

        private void FormGPSSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the data monitor and stops the status query before the form goes away.
            buttonStop_Click(null, null);
            if (timerStatus != null) timerStatus.Dispose();
            timerStatus = null;
        }
        #endregion
    }
}
