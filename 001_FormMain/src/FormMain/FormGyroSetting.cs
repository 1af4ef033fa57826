/*
 * Edits the settings of one motion sensor node in a tabbed dialog: the input link (serial port or
 * network), an optional data forwarding link, the GPS sources, and the antenna arm geometry drawn
 * over the boat outline. The constructor copies node, its CommunicateOption and its TransmitOption
 * into the controls, and relies on the SelectedIndexChanged handlers to show the fields for each
 * link type. LostFocus checks leave messages in hidden error labels, and buttonOK reads those
 * labels before it writes anything back. buttonOK then copies the controls into the node, starts
 * or stops the sensor, and saves the project. A monitor tab attaches to the node's
 * CommunicateServer to echo received bytes and send typed commands, while initBoat builds the
 * matrix that pictureBox_Paint uses to fit the boat into the picture box.
 */
using GARVIVEX.HydroNav.Common;
using static GARVIVEX.HydroNav.Common.BoatLayer;
using static GARVIVEX.HydroNav.Common.ProjectManager;
using static GARVIVEX.HydroNav.Common.ProjectManager;
using GARVIVEX.HydroNav.Communication;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace FormMain
{
    public partial class FormGyroSetting : RadForm
    {
        /// <summary>
        /// Sensor node being edited; it is null only when the parameterless constructor is used,
        /// and the Send/Start/Stop handlers allow for that by checking for null.
        /// </summary>
        private IMotion node;
        /// <summary>
        /// Input link settings read from node.CommunicateOption; the comm type handler reloads
        /// fields from it and buttonOK writes the edited values into it.
        /// </summary>
        private CommOption connectOption;
        /// <summary>
        /// Forwarding link settings from node.TransmitOption, handled like connectOption but
        /// through the controls whose names end in 1.
        /// </summary>
        private CommOption transmitOption;
        /// <summary>
        /// Antenna offset captured once from node.Antenna_x and node.Antenna_y in the constructor;
        /// pictureBox_Paint draws it with X and Y swapped.
        /// </summary>
        private PointF antennaLocation;
        /// <summary>
        /// Model-to-picture-box matrix, filled only by initBoat with appended operations; it stays
        /// the identity if initBoat returns early.
        /// </summary>
        private Matrix transform = new Matrix();
        private RadPageViewStripElement strip;
        /// <summary>
        /// Uniform pixels per model unit chosen in initBoat; pictureBox_Paint also multiplies
        /// circle radii by it, because its manual point mapping does not scale radii.
        /// </summary>
        private float scale;

        /// <summary>
        /// Builds only the controls and the tab strip; no node is bound, so the settings fields
        /// stay empty.
        /// </summary>
        public FormGyroSetting()
        {
            InitializeComponent();
            // Shows the page view's tabs as a strip aligned to the left edge, with all strip
            // buttons.
            strip = this.radPageView1.ViewElement as RadPageViewStripElement;
            strip.StripButtons = StripViewButtons.All;
            strip.StripAlignment = StripViewAlignment.Left;
        }

        /// <summary>
        /// Opens the dialog at point for node and uses gpsList as the choices for both GPS combo
        /// boxes.
        /// </summary>
        public FormGyroSetting(Point point, IMotion node, List<string> gpsList)
        {
            InitializeComponent();
            strip = this.radPageView1.ViewElement as RadPageViewStripElement;
            strip.StripButtons = StripViewButtons.All;
            strip.StripAlignment = StripViewAlignment.Left;
            this.Location = point;
            this.node = node;
            connectOption = node.CommunicateOption;
            antennaLocation = new PointF((float)node.Antenna_x, (float)node.Antenna_y);
            // Hides every group of link fields first; the branch below and the comm type handler
            // then show only the group for the saved type.
            setSerialPortVisible(false);
            setClientVisible(false);
            setServerVisible(false);
            comboBox_DataFormat.SelectedIndex = node.DataFormatIndex;

            foreach (var option in gpsList)
            {
                cmbDirectSource.Items.Add(option);
                cmbArmAngle.Items.Add(option);
            }
            
            // Setting Text shows the saved name even if it is not in the list; when it is missing,
            // the first list entry is selected and written back to node at once, before OK is
            // pressed.
            cmbDirectSource.Text = node.GpsSource;
            cmbArmAngle.Text = node.GpsArmAngle;
            if (!gpsList.Contains(node.GpsSource))
            {
                cmbDirectSource.SelectedIndex = 0;
                node.GpsSource = cmbDirectSource.SelectedItem.ToString();
            }
            if (!gpsList.Contains(node.GpsArmAngle))
            {
                cmbArmAngle.SelectedIndex = 0;
                node.GpsArmAngle = cmbArmAngle.SelectedItem.ToString();
            }

            // Setting SelectedIndex here raises comboBoxCommType_SelectedIndexChanged, because the
            // box starts with no selection; that handler clears the error labels and shows the
            // right group. The serial branch below is still needed, because addSerialPort runs
            // afterwards and replaces the port list the handler selected from.
            int type = (int)connectOption.CommunicationType;
            comboBox_CommType.SelectedIndex = type;
            addSerialPort(comboBox_CommPort);
            // Index 0 is serial, 1 and 3 use only a local port, and 2 and 4 use an IP and a remote
            // port; buttonOK maps the same indices through CommType.
            if (type == 0)
            {
                // Falls back to the first detected port when no port was saved; if no ports exist
                // the selection is null.
                comboBox_CommPort.SelectedItem = connectOption.SerialPort ??
                    (comboBox_CommPort.Items.Count > 0 ? comboBox_CommPort.Items[0] : null);
                comboBox_BaudRate.SelectedItem = ((int)connectOption.ComBaud).ToString();
                comboBox_ByteLength.SelectedItem = ((int)connectOption.CommDataBits).ToString();
                comboBox_Check.SelectedIndex = (int)connectOption.CommParity;
                // Stop bits enum values start at 1 and the list starts at 0, so a stored value of
                // 2 selects index 1.
                comboBox_StopBits.SelectedIndex = (int)connectOption.CommStopBits - 1;
                setSerialPortVisible(true);
            }
            else if (type == 1 || type == 3)
            {
                textBox_ServerPort.Text = connectOption.LocalPort.ToString();
                setServerVisible(true);
            }
            else if (type == 2 || type == 4)
            {
                textBox_ClientIP.Text = connectOption.NetIP;
                textBox_ClientPort.Text = connectOption.RemotePort.ToString();
                setClientVisible(true);
            }

            transmitOption = node.TransmitOption;
            setSerialPortVisible1(false);
            setClientVisible1(false);
            setServerVisible1(false);
            
            // The forwarding port list reuses the ports just detected for the input list, so this
            // must run after addSerialPort.
            foreach (object item in comboBox_CommPort.Items)
            {
                comboBox_CommPort1.Items.Add((string)item);
            }
            
            int type1 = (int)transmitOption.CommunicationType;
            // Like the input type, this raises comboBoxCommType1_SelectedIndexChanged, which now
            // finds the copied port list.
            comboBox_CommType1.SelectedIndex = type1;
            if (type1 == 0)
            {
                comboBox_CommPort1.SelectedItem = transmitOption.SerialPort ??
                    (comboBox_CommPort1.Items.Count > 0 ? comboBox_CommPort1.Items[0] : null);
                comboBox_BaudRate1.SelectedItem = ((int)transmitOption.ComBaud).ToString();
                comboBox_ByteLength1.SelectedItem = ((int)transmitOption.CommDataBits).ToString();
                comboBox_Check1.SelectedIndex = (int)transmitOption.CommParity;
                comboBox_StopBits1.SelectedIndex = (int)transmitOption.CommStopBits - 1;
                setSerialPortVisible1(true);
            }
            else if (type1 == 1 || type1 == 3)
            {
                textBox_ServerPort1.Text = transmitOption.LocalPort.ToString();
                setServerVisible1(true);
            }
            else if (type1 == 2 || type1 == 4)
            {
                textBox_ClientIP1.Text = transmitOption.NetIP;
                textBox_ClientPort1.Text = transmitOption.RemotePort.ToString();
                setClientVisible1(true);
            }
            
            checkBox_DataForward.Checked = node.IsTransmit;
           
            textBox_ArmLength.Text = node.ArmL.ToString();
            // Setting the arm type runs cmbMecArmType_SelectedIndexChanged, whose
            // armTwoInfoVisible resets both arm offset boxes to "0"; the two lines below must come
            // after it or the saved offsets would be overwritten.
            cmbMecArmType.SelectedIndex = node.ShipMecArmType;
            txtBoxArm2X.Text = node.Antenna_x.ToString();
            txtBoxArm2Y.Text = node.Antenna_y.ToString();

            // The error labels stay hidden; their text only serves as a flag that buttonOK tests
            // and then shows in a message box.
            label_Error1.Visible = false;
            label_Error2.Visible = false;
            label_Error3.Visible = false;
            label_Error4.Visible = false;
            // initBoat reads pictureBox's size as set by InitializeComponent, so resizing later
            // would not refit the boat.
            initBoat();
            // checkbox_start only records whether to start the sensor; nothing is started until
            // OK.
            this.checkbox_start.Checked = node.IsCommunicate;
        }

        #region 输入合法性检查
        /// <summary>
        /// Accepts a whole number from 1025 to 65535 after trimming: "8080" passes, while "1024",
        /// "65536" and "abc" set the tip. label_Error1 is shared with the client IP check, so
        /// whichever check runs last decides its text.
        /// </summary>
        private void textBoxServerPort_LostFocus(object sender, EventArgs e)
        {
            int port;
            if (int.TryParse(textBox_ServerPort.Text.Trim(), out port) && port > 1024 && port < 65536)
            {
                label_Error1.Text = string.Empty;
            }
            else
            {
                label_Error1.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_CheckPortFormat;
            }
        }

        private void textBoxClientIP_LostFocus(object sender, EventArgs e)
        {
            string strPattern = "^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            if (Regex.IsMatch(textBox_ClientIP.Text.Trim(), strPattern))
            {
                label_Error1.Text = string.Empty;
            }
            else
            {
                label_Error1.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_CheckIPFormat;
            }
        }

        /// <summary>
        /// Same 1025–65535 rule as the server port, reported in label_Error2.
        /// </summary>
        private void textBoxClientPort_LostFocus(object sender, EventArgs e)
        {
            int port;
            if (int.TryParse(textBox_ClientPort.Text.Trim(), out port) && port > 1024 && port < 65536)
            {
                label_Error2.Text = string.Empty;
            }
            else
            {
                label_Error2.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_CheckPortFormat;
            }
        }

        /// <summary>
        /// Forwarding-tab versions of the three checks; server port and client IP share
        /// label_Error3, and client port uses label_Error4.
        /// </summary>
        private void textBoxServerPort1_LostFocus(object sender, EventArgs e)
        {
            int port;
            if (int.TryParse(textBox_ServerPort1.Text.Trim(), out port) && port > 1024 && port < 65536)
            {
                label_Error3.Text = string.Empty;
            }
            else
            {
                label_Error3.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_CheckPortFormat;
            }
        }

        private void textBoxClientIP1_LostFocus(object sender, EventArgs e)
        {
            string strPattern = "^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            if (Regex.IsMatch(textBox_ClientIP1.Text.Trim(), strPattern))
            {
                label_Error3.Text = string.Empty;
            }
            else
            {
                label_Error3.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_CheckIPFormat;
            }
        }

        private void textBoxClientPort1_LostFocus(object sender, EventArgs e)
        {
            int port;
            if (int.TryParse(textBox_ClientPort1.Text.Trim(), out port) && port > 1024 && port < 65536)
            {
                label_Error4.Text = string.Empty;
            }
            else
            {
                label_Error4.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_CheckPortFormat;
            }
        }
        #endregion

        /// <summary>
        /// Shows or hides the five label and combo box pairs of the serial settings on the input
        /// tab.
        /// </summary>
        private void setSerialPortVisible(bool visible)
        {
            label_CommPort.Visible = visible;
            comboBox_CommPort.Visible = visible;
            label_BaudRate.Visible = visible;
            comboBox_BaudRate.Visible = visible;
            label_ByteLength.Visible = visible;
            comboBox_ByteLength.Visible = visible;
            label_Check.Visible = visible;
            comboBox_Check.Visible = visible;
            label_StopBits.Visible = visible;
            comboBox_StopBits.Visible = visible;
        }

        private void setServerVisible(bool visible)
        {
            label_ServerPort.Visible = visible;
            textBox_ServerPort.Visible = visible;
        }

        private void setClientVisible(bool visible)
        {
            label_ClientIP.Visible = visible;
            textBox_ClientIP.Visible = visible;
            label_ClientPort.Visible = visible;
            textBox_ClientPort.Visible = visible;
        }

        private void setSerialPortVisible1(bool visible)
        {
            label_CommPort1.Visible = visible;
            comboBox_CommPort1.Visible = visible;
            label_BaudRate1.Visible = visible;
            comboBox_BaudRate1.Visible = visible;
            label_ByteLength1.Visible = visible;
            comboBox_ByteLength1.Visible = visible;
            label_Check1.Visible = visible;
            comboBox_Check1.Visible = visible;
            label_StopBits1.Visible = visible;
            comboBox_StopBits1.Visible = visible;
        }

        private void setServerVisible1(bool visible)
        {
            label_ServerPort1.Visible = visible;
            textBox_ServerPort1.Visible = visible;
        }

        private void setClientVisible1(bool visible)
        {
            label_ClientIP1.Visible = visible;
            textBox_ClientIP1.Visible = visible;
            label_ClientPort1.Visible = visible;
            textBox_ClientPort1.Visible = visible;
        }

        /// <summary>
        /// Switching type discards any pending error text and refills the newly shown fields from
        /// connectOption, so values typed for the previous type are not carried over. Each branch
        /// returns, so only one group ends up visible.
        /// </summary>
        private void comboBoxCommType_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_Error1.Text = string.Empty;
            label_Error2.Text = string.Empty;
            if ((comboBox_CommType.SelectedIndex == 1) || (comboBox_CommType.SelectedIndex == 3))
            {
                textBox_ServerPort.Text = connectOption.LocalPort.ToString();
                setSerialPortVisible(false);
                setClientVisible(false);
                setServerVisible(true);
                return;
            }

            if ((comboBox_CommType.SelectedIndex == 2) || (comboBox_CommType.SelectedIndex == 4))
            {
                textBox_ClientIP.Text = connectOption.NetIP;
                textBox_ClientPort.Text = connectOption.RemotePort.ToString();
                setSerialPortVisible(false);
                setClientVisible(true);
                setServerVisible(false);
                return;
            }

            if (comboBox_CommType.SelectedIndex == 0)
            {
                comboBox_CommPort.SelectedItem = connectOption.SerialPort;
                comboBox_BaudRate.SelectedItem = ((int)connectOption.ComBaud).ToString();
                comboBox_ByteLength.SelectedItem = ((int)connectOption.CommDataBits).ToString();
                comboBox_Check.SelectedIndex = (int)connectOption.CommParity;
                comboBox_StopBits.SelectedIndex = (int)connectOption.CommStopBits - 1;
                setSerialPortVisible(true);
                setClientVisible(false);
                setServerVisible(false);
            }
        }

        /// <summary>
        /// Attached to every drop-down's KeyPress in InitializeComponent, so typed characters are
        /// swallowed and values can only be picked from the list.
        /// </summary>
        private void noInput(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Writes the form back to node in stages and returns at the first problem. Each stage
        /// assigns its values before later checks run, so a later early return leaves the earlier
        /// stages applied to node and the options, while the project is not saved. Any int.Parse
        /// failure drops to the outer catch.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the input tab's errors are checked here; the forwarding tab's errors are
                // checked further down, after the input settings are stored.
                if (label_Error1.Text != "")
                {
                    MessageBoxEx.Show(label_Error1.Text);
                    return;
                }
                if (label_Error2.Text != "")
                {
                    MessageBoxEx.Show(label_Error2.Text);
                    return;
                }
                // The three data format indices map one-to-one to MotionsFormat values, and the
                // index is also kept so the constructor can restore the selection; with no
                // selection, neither changes.
                if (comboBox_DataFormat.SelectedIndex == 0)
                {
                    node.MotionFormat = MotionsFormat.Gyro;
                    node.DataFormatIndex = 0;
                }
                else if (comboBox_DataFormat.SelectedIndex == 1)
                {
                    node.MotionFormat = MotionsFormat.GyroCarAn;
                    node.DataFormatIndex = 1;
                }
                else if (comboBox_DataFormat.SelectedIndex == 2)
                {
                    node.MotionFormat = MotionsFormat.GyroCarYPR;
                    node.DataFormatIndex = 2;
                }

                // Only the fields of the chosen type are read; the fields of other types keep
                // their old values in connectOption.
                connectOption.CommunicationType = (CommType)comboBox_CommType.SelectedIndex;
                if (connectOption.CommunicationType == CommType.NetTcpClient ||
                    connectOption.CommunicationType == CommType.NetUdpClient)
                {
                    connectOption.NetIP = textBox_ClientIP.Text.Trim();
                    // Throws FormatException on an empty or non-numeric port, and the outer catch
                    // shows the full exception text.
                    connectOption.RemotePort = int.Parse(textBox_ClientPort.Text.Trim());
                }
                else if (connectOption.CommunicationType == CommType.NetTcpServer ||
                    connectOption.CommunicationType == CommType.NetUdpServer)
                {
                    connectOption.LocalPort = int.Parse(textBox_ServerPort.Text.Trim());
                }
                else if (connectOption.CommunicationType == CommType.SerialPort)
                {
                    // A missing port selection is saved as an empty name, baud and data bits fall
                    // back to the first list entry, and parity and stop bits keep their previous
                    // values. For example, stop bits index 1 saves the value 2, while index -1
                    // leaves the value unchanged.
                    connectOption.SerialPort = (comboBox_CommPort.SelectedItem ?? "").ToString();
                    connectOption.ComBaud = (SeriBaud)int.Parse((string)
                        (comboBox_BaudRate.SelectedItem ?? comboBox_BaudRate.Items[0]));
                    connectOption.CommDataBits = (SeriDataBits)int.Parse((string)
                        (comboBox_ByteLength.SelectedItem ?? comboBox_ByteLength.Items[0]));
                    connectOption.CommParity = (SeriParity)((comboBox_Check.SelectedIndex == -1) ?
                        (int)(connectOption.CommParity) : comboBox_Check.SelectedIndex);
                    connectOption.CommStopBits = (SeriStopBits)((comboBox_StopBits.SelectedIndex + 1 == 0) ?
                        (int)connectOption.CommStopBits : (comboBox_StopBits.SelectedIndex + 1));
                }

                // Forwarding must have a type selected and both forwarding error labels must be
                // empty, even when forwarding is off.
                if ((comboBox_CommType1.SelectedIndex == -1) || (label_Error3.Text != "" || label_Error4.Text != ""))
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strCheckForwardSetParam);
                    return;
                }

                transmitOption.CommunicationType = (CommType)comboBox_CommType1.SelectedIndex;
                if (transmitOption.CommunicationType == CommType.NetTcpClient ||
                    transmitOption.CommunicationType == CommType.NetUdpClient)
                {
                    transmitOption.NetIP = textBox_ClientIP1.Text.Trim();
                    transmitOption.RemotePort = int.Parse(textBox_ClientPort1.Text.Trim());
                }
                else if (transmitOption.CommunicationType == CommType.NetTcpServer ||
                    transmitOption.CommunicationType == CommType.NetUdpServer)
                {
                    transmitOption.LocalPort = int.Parse(textBox_ServerPort1.Text.Trim());
                }
                else if (transmitOption.CommunicationType == CommType.SerialPort)
                {
                    transmitOption.SerialPort = (comboBox_CommPort1.SelectedItem ?? "").ToString();
                    transmitOption.ComBaud = (SeriBaud)int.Parse((string)
                        (comboBox_BaudRate1.SelectedItem ?? comboBox_BaudRate1.Items[0]));
                    transmitOption.CommDataBits = (SeriDataBits)int.Parse((string)
                        (comboBox_ByteLength1.SelectedItem ?? comboBox_ByteLength1.Items[0]));
                    transmitOption.CommParity = (SeriParity)((comboBox_Check1.SelectedIndex == -1) ?
                        (int)(transmitOption.CommParity) : comboBox_Check1.SelectedIndex);
                    transmitOption.CommStopBits = (SeriStopBits)((comboBox_StopBits1.SelectedIndex + 1 == 0) ?
                        (int)transmitOption.CommStopBits : (comboBox_StopBits1.SelectedIndex + 1));
                }

                node.IsTransmit = checkBox_DataForward.Checked;
                node.GpsSource = cmbDirectSource.SelectedItem.ToString();
                node.GpsArmAngle = cmbArmAngle.SelectedItem.ToString();
                // The arm type is saved as the list index, which the constructor reads back into
                // cmbMecArmType.
                node.ShipMecArmType = cmbMecArmType.SelectedIndex;

                double x, y, z;
                // Uses & instead of && so all three parses run and x, y and z are all definitely
                // assigned. The node gets the three values only if every one parses; otherwise
                // nothing changes and a tip is shown.
                if (double.TryParse(textBox_ArmLength.Text.Trim(), out z) &
                    double.TryParse(txtBoxArm2X.Text.Trim(), out x) &
                    double.TryParse(txtBoxArm2Y.Text.Trim(), out y))
                {
                    node.ArmL = z;
                    node.Antenna_x = x;
                    node.Antenna_y = y;
                }
                else
                {
                    MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strAntennaSet);
                    return;
                }

                // The flag is stored first. Starting the sensor also makes the remote motion panel
                // visible, and a start failure shows the message and keeps the dialog open without
                // saving.
                node.IsCommunicate = this.checkbox_start.Checked;
                if (this.checkbox_start.Checked)
                {
                    try
                    {
                        node.StartSensor();
                        SystemConfig.Config.WindowsConfig.TableLayoutPanelRemotionWindowVisible = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message);
                        return;
                    }
                }
                else
                {
                    // When unchecked, the work mode is set to 未添加设备, that panel is hidden and the
                    // sensor is stopped.
                    WorkModeManager.MotionMode = MotionShipWorkMode.未添加设备;
                    SystemConfig.Config.WindowsConfig.TableLayoutPanelRemotionWindowVisible = false;
                    node.StopSensor();
                }
                // The project is saved only after every step above has succeeded, and then the
                // dialog closes.
                ProjectManager.HydroNavProject.SavePro();
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.MsgSaveSuccess);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Forwarding-tab counterpart of comboBoxCommType_SelectedIndexChanged. The branches do not
        /// return, but the indices exclude each other, so at most one group is shown; index -1
        /// leaves visibility as it was.
        /// </summary>
        private void comboBoxCommType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_Error3.Text = string.Empty;
            label_Error4.Text = string.Empty;
            if ((comboBox_CommType1.SelectedIndex == 1) || (comboBox_CommType1.SelectedIndex == 3))
            {
                textBox_ServerPort1.Text = transmitOption.LocalPort.ToString();
                setSerialPortVisible1(false);
                setClientVisible1(false);
                setServerVisible1(true);
            }
            if ((comboBox_CommType1.SelectedIndex == 2) || (comboBox_CommType1.SelectedIndex == 4))
            {
                textBox_ClientIP1.Text = transmitOption.NetIP;
                textBox_ClientPort1.Text = transmitOption.RemotePort.ToString();
                setSerialPortVisible1(false);
                setClientVisible1(true);
                setServerVisible1(false);
            }
            if (comboBox_CommType1.SelectedIndex == 0)
            {
                comboBox_CommPort1.SelectedItem = transmitOption.SerialPort;
                comboBox_BaudRate1.SelectedItem = ((int)transmitOption.ComBaud).ToString();
                comboBox_ByteLength1.SelectedItem = ((int)transmitOption.CommDataBits).ToString();
                comboBox_Check1.SelectedIndex = (int)transmitOption.CommParity;
                comboBox_StopBits1.SelectedIndex = (int)transmitOption.CommStopBits - 1;
                setSerialPortVisible1(true);
                setClientVisible1(false);
                setServerVisible1(false);
            }
        }
        
        #region 设备数据转发
        /// <summary>
        /// Allows Start only while not watching and Stop only while watching, so the buttons cannot
        /// attach CallbackWatch twice.
        /// </summary>
        private void SetupUI(bool started)
        {
            this.button_Start.Enabled = !started;
            this.button_Stop.Enabled = started;
        }

        /// <summary>
        /// Runs for each DataReceived event of node.CommunicateServer while watching. Invoke moves
        /// the work to the UI thread that owns richTextBox_OutPut, and the IsDisposed check drops
        /// data that arrives after the form is gone.
        /// </summary>
        private void CallbackWatch(object sender, CommDataReceivedEventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                try
                {
                    if (this.IsDisposed)
                        return;
                    //只保留200行数据
                    if (this.richTextBox_OutPut.Lines.Length > 200)
                    {
                        // Clears rather than trims: once the log has more than 200 lines, it
                        // restarts from the new chunk.
                        this.richTextBox_OutPut.Text = "";
                    }
                    // Bytes are decoded as ASCII, so any byte above 127 shows as '?'; the caret is
                    // then moved to the end so the newest text stays in view.
                    this.richTextBox_OutPut.Text += Encoding.ASCII.GetString(e.Buffer);
                    this.richTextBox_OutPut.SelectionStart = this.richTextBox_OutPut.Text.Length;
                    this.richTextBox_OutPut.ScrollToCaret();
                }
                catch (Exception ex)
                {
                    // Errors while updating the log are swallowed, so a bad chunk does not break
                    // the data handler.
                    ex.ToString();
                }
            }));
        }

        /// <summary>
        /// Detaches CallbackWatch on close so the communication object keeps no handler pointing at
        /// the closed form; buttonStop_Click ignores its null arguments.
        /// </summary>
        private void FormGPSSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                buttonStop_Click(null, null);
            }
            catch
            {
                this.Close();
            }
        }

        /// <summary>
        /// Sends the command text plus CRLF as UTF-8 bytes through the node's input link, then
        /// empties the box; nothing is sent when there is no node or no link.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (node != null && node.CommunicateServer != null)
            {
                string text = this.richTextBox_OrderIn.Text + "\r\n";
                byte[] buffer = Encoding.UTF8.GetBytes(text.ToCharArray());
                node.CommunicateServer.SendData(buffer, 0, buffer.Length);
                this.richTextBox_OrderIn.Clear();
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Each watch session starts with an empty output box.
            this.richTextBox_OutPut.Clear();
            if (this.node != null && node.CommunicateServer != null)
            {
                // SetupUI disables Start, which prevents subscribing again. buttonStop_Click
                // removes the handler with a new delegate for the same method and instance, which
                // the language treats as equal.
                node.CommunicateServer.DataReceived += new CommDataReceivedEventHandler(CallbackWatch);
            }
            SetupUI(true);
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (node != null && node.CommunicateServer != null)
            {
                node.CommunicateServer.DataReceived -= new CommDataReceivedEventHandler(CallbackWatch);
            }
            SetupUI(false);
        }

        /// <summary>
        /// Replaces the list with the port names the system reports, which drops any items set in
        /// the designer; with no ports the list ends up empty.
        /// </summary>
        private void addSerialPort(ComboBox combobox)
        {
            combobox.Items.Clear();
            //查询可用串口
            string[] portNames = SerialPort.GetPortNames();
            foreach (string str in portNames)
            {
                combobox.Items.Add(str);
            }
        }

        //初始化船体信息
        private void initBoat()
        {
            // Fits the selected boat into pictureBox with a 7% margin, leaving 0.07 of each
            // dimension free. BuildBoats must run first so that BoatBounds, BoatShape and Circles
            // have entries for this ship index.
            double autoscaleCoefficient = 0.07;
            int selectedIndex = node.Ship.Index;
            ProjectManager.DXF.DrawLine.BuildBoats(selectedIndex);
            // rect holds max X, max Y, min X and min Y, since width is rect[0]-rect[2] and height
            // is rect[1]-rect[3]. It is the array stored in BoatBounds, so the symmetrizing below
            // changes it there too.
            double[] rect = ProjectManager.DXF.DrawLine.BoatBounds[selectedIndex];
            //求出船的宽高
            if (rect[0] > -rect[2]) rect[2] = -rect[0]; else rect[0] = -rect[2];
            // Together with the line above, this makes the bounds symmetric about the origin,
            // using the larger side. For X bounds 5 and -2, min becomes -5 and width 10; for Y
            // bounds 3 and -4, max becomes 4 and height 8. The model origin therefore ends up at
            // the picture centre.
            if (rect[1] > -rect[3]) rect[3] = -rect[1]; else rect[1] = -rect[3];
            double bwidth = rect[0] - rect[2];
            double bheight = rect[1] - rect[3];
            // An empty boat leaves scale at 0 and the transform at the identity. If only one side
            // is zero, its division gives infinity and the other scale wins.
            if (bwidth == 0 && bheight == 0)
            {
                return;
            }
            // Example with a 300×200 box and the 10×8 boat: scaleX = 279/10 = 27.9 and scaleY =
            // 186/8 = 23.25, so scale is 23.25 and the boat fills 232.5×186 pixels.
            float scaleX = (float)((pictureBox.Width - autoscaleCoefficient * pictureBox.Width) / bwidth);
            float scaleY = (float)((pictureBox.Height - autoscaleCoefficient * pictureBox.Height) / bheight);
            //求出自动缩放需要的缩放比
            scale = scaleX < scaleY ? scaleX : scaleY;
            // Because the bounds are now symmetric, this first shift works out to (0, 0). The
            // negative Y scale flips the model Y axis to point up, and the last shift moves the
            // origin to the centre, which is (150, 100) in the example.
            transform.Translate((float)(-rect[2] - bwidth / 2), (float)(-rect[1] + bheight / 2), MatrixOrder.Append);
            transform.Scale((float)(scale), (float)(-scale), MatrixOrder.Append);
            transform.Translate(pictureBox.Width / 2f, pictureBox.Height / 2f, MatrixOrder.Append);
        }


        private void textBoxXCoordinate_LostFocus(object sender, EventArgs e)
        {

        }

        private void textBoxYCoordinate_LostFocus(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Draws the screen axes, the boat outline, the circles and the antenna on each repaint,
        /// using the matrix from initBoat.
        /// </summary>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // The shapes come from the same ship index initBoat built, so both must refer to
            // node.Ship.Index.
            List<WW.Math.Point2D[]> boatsShape = ProjectManager.DXF.DrawLine.BoatShape[node.Ship.Index];
            List<Circle> circles = ProjectManager.DXF.DrawLine.Circles[node.Ship.Index];

            //创建画笔
            Pen pen = new Pen(Color.White, 2);
            Pen pen2 = new Pen(Color.Gray, 2);
            SolidBrush brush = new SolidBrush(Color.Red);
            //基本坐标系
            e.Graphics.DrawLine(pen2, new PointF(pictureBox.Width / 2f, 0), new PointF(pictureBox.Width / 2f, pictureBox.Height));
            // The vertical centre line is labelled X with an arrowhead at the top, and the
            // horizontal one is labelled Y with an arrowhead at the right, so on screen X points
            // up and Y points right.
            e.Graphics.DrawString("X", new Font("微软雅黑", 10.5F), brush, new PointF(pictureBox.Width / 2f + 8, 0));
            e.Graphics.DrawLine(pen2, new PointF(pictureBox.Width / 2f, 1), new PointF(pictureBox.Width / 2f - 8, 10));
            e.Graphics.DrawLine(pen2, new PointF(pictureBox.Width / 2f, 1), new PointF(pictureBox.Width / 2f + 8, 10));
            e.Graphics.DrawLine(pen2, new PointF(0, pictureBox.Height / 2f), new PointF(pictureBox.Width, pictureBox.Height / 2f));
            e.Graphics.DrawString("Y", new Font("微软雅黑", 10.5F), brush, new PointF(pictureBox.Width - 11, pictureBox.Height / 2f - 25));
            e.Graphics.DrawLine(pen2, new PointF(pictureBox.Width - 10, pictureBox.Height / 2f - 8), new PointF(pictureBox.Width - 1, pictureBox.Height / 2f));
            e.Graphics.DrawLine(pen2, new PointF(pictureBox.Width - 10, pictureBox.Height / 2f + 8), new PointF(pictureBox.Width - 1, pictureBox.Height / 2f));
            for (int i = 0; i < boatsShape.Count; ++i)
            {
                PointF[] p = new PointF[boatsShape[i].Length];
                for (int j = 0; j < boatsShape[i].Length; ++j)
                {
                    // Applies the matrix by hand: Elements are m11, m12, m21, m22, dx and dy, so
                    // x' = m11·x + m21·y + dx and y' = m12·x + m22·y + dy. With scale 23.25 and
                    // centre (150, 100), model point (2, 1) maps to (196.5, 76.75).
                    p[j].X = transform.Elements[0] * (float)boatsShape[i][j].X + transform.Elements[2] * (float)boatsShape[i][j].Y + transform.Elements[4];
                    p[j].Y = transform.Elements[1] * (float)boatsShape[i][j].X + transform.Elements[3] * (float)boatsShape[i][j].Y + transform.Elements[5];
                }
                // Polylines with fewer than two points are skipped, because DrawLines needs at
                // least two.
                if (p.Length >= 2)
                {
                    e.Graphics.DrawLines(pen, p);
                }
            }
            for (int i = 0; i < circles.Count; ++i)
            {
                double cx, cy, r;
                cx = transform.Elements[0] * circles[i].X + transform.Elements[2] * circles[i].Y + transform.Elements[4];
                cy = transform.Elements[1] * circles[i].X + transform.Elements[3] * circles[i].Y + transform.Elements[5];
                // The radius is multiplied by scale alone; the matrix's Y flip does not change a
                // length.
                r = circles[i].R * scale;
                e.Graphics.DrawEllipse(pen, (float)(cx - r), (float)(cy - r), (float)r * 2, (float)r * 2);
            }
            // X and Y are swapped so Antenna_x runs along the vertical axis labelled X and
            // Antenna_y along the horizontal one. Example: Antenna_x 2 and Antenna_y 1 become (1,
            // 2), which lands at (173.25, 53.5) and is drawn as a red dot 10 pixels across.
            PointF[] bower = new PointF[] { new PointF(antennaLocation.Y, antennaLocation.X) };
            transform.TransformPoints(bower);
            e.Graphics.FillEllipse(brush, bower[0].X - 5, bower[0].Y - 5, 10, 10);
        }

        /// <summary>
        /// Index 0 hides both the second-arm offsets and the arm angle source, 1 shows the offsets,
        /// and 2 shows the arm angle source.
        /// </summary>
        private void cmbMecArmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == cmbMecArmType.SelectedIndex)
            {
                armTwoInfoVisible(false);
                mecDirectSourceVisible(false);
            }
            else if (1 == cmbMecArmType.SelectedIndex)
            {
                armTwoInfoVisible(true);
                mecDirectSourceVisible(false);
            }
            else if (2 == cmbMecArmType.SelectedIndex)
            {
                armTwoInfoVisible(false);
                mecDirectSourceVisible(true);
            }
        }

        private void mecDirectSourceVisible(bool flag)
        {
            label10.Visible = flag;
            cmbArmAngle.Visible = flag;
        }

        /// <summary>
        /// Besides toggling visibility, this always resets both offset boxes to "0", so changing
        /// the arm type discards typed offsets.
        /// </summary>
        private void armTwoInfoVisible(bool flag)
        {
            label8.Visible = flag;
            label9.Visible = flag;
            label11.Visible = flag;
            txtBoxArm2X.Visible = flag;
            txtBoxArm2Y.Visible = flag;
            label1.Visible = flag;
            label2.Visible = flag;

            txtBoxArm2X.Text = "0";
            txtBoxArm2Y.Text = "0";
        }
        /// <summary>
        /// Turning forwarding off stops it at once. Turning it on first copies the forwarding tab
        /// into transmitOption, the same way buttonOK does, and then starts forwarding;
        /// UpdateTransmitStatus then locks or unlocks the forwarding fields.
        /// </summary>
        private void CheckBox_DataForward_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBox_DataForward.Checked == false)  //数据转发功能未开启
                {
                    node.IsTransmit = false;
                    node.StopTransmitSensor();
                    UpdateTransmitStatus();
                }
                else  //打开数据转发功能
                {
                    transmitOption.CommunicationType = (CommType)comboBox_CommType1.SelectedIndex;
                    if (transmitOption.CommunicationType == CommType.NetTcpClient ||
                        transmitOption.CommunicationType == CommType.NetUdpClient)
                    {
                        transmitOption.NetIP = textBox_ClientIP1.Text.Trim();
                        // An empty or non-numeric port throws here and lands in the catch below.
                        transmitOption.RemotePort = int.Parse(textBox_ClientPort1.Text.Trim());
                    }
                    else if (transmitOption.CommunicationType == CommType.NetTcpServer ||
                        transmitOption.CommunicationType == CommType.NetUdpServer)
                    {
                        transmitOption.LocalPort = int.Parse(textBox_ServerPort1.Text.Trim());
                    }
                    else if (transmitOption.CommunicationType == CommType.SerialPort)
                    {
                        transmitOption.SerialPort = (comboBox_CommPort1.SelectedItem ?? "").ToString();
                        transmitOption.ComBaud = (SeriBaud)int.Parse((string)
                            (comboBox_BaudRate1.SelectedItem ?? comboBox_BaudRate1.Items[0]));
                        transmitOption.CommDataBits = (SeriDataBits)int.Parse((string)
                            (comboBox_ByteLength1.SelectedItem ?? comboBox_ByteLength1.Items[0]));
                        transmitOption.CommParity = (SeriParity)((comboBox_Check1.SelectedIndex == -1) ?
                            (int)(transmitOption.CommParity) : comboBox_Check1.SelectedIndex);
                        transmitOption.CommStopBits = (SeriStopBits)((comboBox_StopBits1.SelectedIndex + 1 == 0) ?
                            (int)transmitOption.CommStopBits : (comboBox_StopBits1.SelectedIndex + 1));
                    }
                    node.IsTransmit = checkBox_DataForward.Checked;
                    node.StartTransmitSensor();
                    UpdateTransmitStatus();
                }
            }
            catch (Exception ex)
            {
                // On any failure, the box is flipped back to its previous state, the error is
                // logged and the message is shown.
                checkBox_DataForward.Checked = !checkBox_DataForward.Checked;
                Log.WriteLog(LogType.Error, "CheckBox_DataForward_CheckedChanged", ex.Message);
                MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// 数据转发设置控件使能状态更新
        /// </summary>
        private void UpdateTransmitStatus()
        {
            // While node.IsTransmit is true, the forwarding link fields are disabled;
            // checkBox_DataForward and the monitor controls on that tab stay enabled.
            if (node.IsTransmit == true)  //开启数据转发功能之后禁用数据转发设置界面相关选项
            {
                comboBox_CommType1.Enabled = false;
                textBox_ClientIP1.Enabled = false;
                textBox_ClientPort1.Enabled = false;
                textBox_ServerPort1.Enabled = false;
                comboBox_CommPort1.Enabled = false;
                comboBox_BaudRate1.Enabled = false;
                comboBox_ByteLength1.Enabled = false;
                comboBox_Check1.Enabled = false;
                comboBox_StopBits1.Enabled = false;
            }
            else  //关闭数据转发功能之后可以修改数据转发设置界面相关选项
            {
                comboBox_CommType1.Enabled = true;
                textBox_ClientIP1.Enabled = true;
                textBox_ClientPort1.Enabled = true;
                textBox_ServerPort1.Enabled = true;
                comboBox_CommPort1.Enabled = true;
                comboBox_BaudRate1.Enabled = true;
                comboBox_ByteLength1.Enabled = true;
                comboBox_Check1.Enabled = true;
                comboBox_StopBits1.Enabled = true;
            }
        }
    }
}
