/*
 * Drives the depth sounder settings form: it checks port and address boxes when they lose focus,
 * switches which connection controls are shown, loads, adds and removes sounder data formats, and
 * starts or stops sensor communication. The validators leave messages in label_Error,
 * label_ErrorByte, label_Error3 and label_Error4, and the Start handler will not start while any
 * of these holds text. The combo box handlers fill controls from connectOption and from
 * ProjectManager's format list. The Start handler reads the controls back into connectOption and
 * transmitOption, sets static Constant flags, then locks the controls and starts node. Some
 * selections made in code raise other handlers, so the format and start logic can also run
 * indirectly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Communication;
using System.Threading;
using GARVIVEX.Common;
using System.Text.RegularExpressions;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    public partial class FormDepthSounder : Telerik.WinControls.UI.RadForm
    {
        #region <form controls captured events></form>

        /// <summary>
        /// Checks the forwarding server port on focus loss and only reports the result in
        /// label_Error3; the number itself is read again from the box when communication starts.
        /// The forwarding client address check writes to the same label, so whichever box lost
        /// focus last decides the message.
        /// </summary>
        private void textBoxServerPort1_LostFocus(object sender, EventArgs e)
        {
            int port = 0;
            // Text that is empty or not an integer after trimming fails TryParse and gets the same
            // tip as a number out of range.
            if (int.TryParse(textBox_ServerPort1.Text.Trim(), out port))
            {
                // Accepts 1025 through 65535: "1024" and "65536" both show the tip, and "8080"
                // clears the label.
                if ((port > 1024) && (port < 65536))
                {
                    this.label_Error3.Text = "";
                }
                else
                {
                    this.label_Error3.Text = Properties.Resources.Tip_portValid;
                }
            }
            else
            {
                this.label_Error3.Text = Properties.Resources.Tip_portValid;
            }
        }

        private void textBoxClientIP1_LostFocus(object sender, EventArgs e)
        {
            // Each of the four dot-separated parts must be 0 to 255 with no leading zero, and the
            // anchors reject any text before or after: a part of "255" passes, while "256" or "07"
            // fails the whole match.
            string ipformat = "^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            if (Regex.IsMatch(this.textBox_ClientIP1.Text.Trim(), ipformat))
            {
                // Clearing the label matters because the Start handler refuses to begin while
                // label_Error3 or label_Error4 holds any text.
                this.label_Error3.Text = "";
            }
            else
            {
                this.label_Error3.Text = Properties.Resources.Tip_ipFormat;
            }
        }

        /// <summary>
        /// Same range rule as the forwarding server port, but reported in label_Error4, which the
        /// Start handler checks together with label_Error3 before it applies the forwarding
        /// settings.
        /// </summary>
        private void textBoxClientPort1_LostFocus(object sender, EventArgs e)
        {
            int port = 0;
            if (int.TryParse(textBox_ClientPort1.Text.Trim(), out port))
            {
                if ((port > 1024) && (port < 65536))
                {
                    this.label_Error4.Text = "";
                }
                else
                {
                    this.label_Error4.Text = Properties.Resources.Tip_portValid;
                }
            }
            else
            {
                this.label_Error4.Text = Properties.Resources.Tip_portValid;
            }
        }
        /// <summary>
        /// Unlike the forwarding checks, this piling validator writes a valid port straight into
        /// pilingOption. An invalid entry leaves the previously stored port untouched, and the
        /// message in label_Error blocks Start.
        /// </summary>
        private void textBoxPilingServerPort_LostFocus(object sender, EventArgs e)
        {
            int port = 0;
            if (int.TryParse(this.txtBoxPilingLocport.Text.Trim(), out port))
            {
                if ((port > 1024) && (port < 65536))
                {
                    this.pilingOption.LocalPort = port;
                    this.label_Error.Text = "";
                }
                else
                {
                    this.label_Error.Text = Properties.Resources.Tip_portValid;
                }
            }
            else
            {
                this.label_Error.Text = Properties.Resources.Tip_portValid;
            }
        }
        /// <summary>
        /// Stores a well-formed address in pilingOption.NetIP at once; a malformed one only sets
        /// label_Error, so pilingOption keeps its last accepted address.
        /// </summary>
        private void textBoxPilingClientIP_LostFocus(object sender, EventArgs e)
        {
            string ipformat = "^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            string ipAddress = this.txtBoxPilingIP.Text.Trim();
            if (Regex.IsMatch(ipAddress, ipformat))
            {
                this.pilingOption.NetIP = ipAddress;
                this.label_Error.Text = "";
            }
            else
            {
                this.label_Error.Text = Properties.Resources.Tip_ipFormat;
            }
        }
        /// <summary>
        /// Reports into label_ErrorByte rather than label_Error, so the local and remote piling
        /// ports each have their own message, and the Start handler checks both.
        /// </summary>
        private void textBoxPilingClientPort_LostFocus(object sender, EventArgs e)
        {
            int port = 0;
            if (int.TryParse(this.txtBoxPilingRemotPort.Text.Trim(), out port))
            {
                if ((port > 1024) && (port < 65536))
                {
                    this.label_ErrorByte.Text = "";
                    this.pilingOption.RemotePort = port;
                }
                else
                {
                    this.label_ErrorByte.Text = Properties.Resources.Tip_portValid;
                }
            }
            else
            {
                this.label_ErrorByte.Text = Properties.Resources.Tip_portValid;
            }
        }

        /// <summary>
        /// Toggles Enabled, including on the comm type combo. The Start handler passes false to
        /// lock the connection settings while communicating and true to unlock them when it stops.
        /// </summary>
        private void setSerialPortEnabled(bool visible)
        {
            comboBox_CommType.Enabled = visible;
            comboBox_CommPort.Enabled = visible;
            comboBox_BaudRate.Enabled = visible;
            comboBox_ByteLength.Enabled = visible;
            comboBox_Check.Enabled = visible;
            comboBox_StopBits.Enabled = visible;
        }

        private void setServerEnabled(bool visible)
        {
            textBox_ServerPort.Enabled = visible;
        }

        private void setClientEnabled(bool visible)
        {
            textBox_ClientIP.Enabled = visible;
            textBox_ClientPort.Enabled = visible;
        }

        /// <summary>
        /// Shows or hides the primary connection's serial group. The comm type handler shows
        /// exactly one of the serial, listen-port and remote-endpoint groups, or none of them for
        /// index 5 and above.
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

        /// <summary>
        /// Counterparts for the forwarding controls, whose values fill transmitOption when
        /// communication starts.
        /// </summary>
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
        ///Displays the AD value checkbox.
        /// </summary>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        private void setRawDataVisible(bool visible)
        {
            chkRawDataSave.Visible = visible;
            checkBoxAdDataOut.Visible = visible;
        }

        /// <summary>
        /// Fields are made read-only by a KeyPress handler that swallows every typed character; the
        /// fault character combo is disabled instead. Each call adds or removes one subscription
        /// per box, so calls must alternate between true and false. The format handler calls this
        /// only when button_Add's Enabled state is about to flip, which keeps subscriptions from
        /// stacking.
        /// </summary>
        private void setReadOnly(bool flag)
        {
            if (flag)
            {
                this.textBox_FormatName.KeyPress += new KeyPressEventHandler(noInput);
                this.textBox_RecognitionHead.KeyPress += new KeyPressEventHandler(noInput);
                this.textBox_RecognitionTail.KeyPress += new KeyPressEventHandler(noInput);
                this.textBox_StartPosition.KeyPress += new KeyPressEventHandler(noInput);
                this.textBox_DepthDigits.KeyPress += new KeyPressEventHandler(noInput);
                this.textBox_DepthMultiplier.KeyPress += new KeyPressEventHandler(noInput);
                this.comboBox_FaultCharacter.Enabled = false;
                this.text_BoxFaultPosition.KeyPress += new KeyPressEventHandler(noInput);
                this.textBox_FaultCode.KeyPress += new KeyPressEventHandler(noInput);
                this.textBox_NumberCorrect.KeyPress += new KeyPressEventHandler(noInput);
            }
            else
            {
                // Using -= with a fresh delegate still detaches the earlier one, because delegates
                // for the same instance and method compare equal; removing when none is attached
                // does nothing.
                this.textBox_FormatName.KeyPress -= new KeyPressEventHandler(noInput);
                this.textBox_RecognitionHead.KeyPress -= new KeyPressEventHandler(noInput);
                this.textBox_RecognitionTail.KeyPress -= new KeyPressEventHandler(noInput);
                this.textBox_StartPosition.KeyPress -= new KeyPressEventHandler(noInput);
                this.textBox_DepthDigits.KeyPress -= new KeyPressEventHandler(noInput);
                this.textBox_DepthMultiplier.KeyPress -= new KeyPressEventHandler(noInput);
                this.comboBox_FaultCharacter.Enabled = true;
                this.text_BoxFaultPosition.KeyPress -= new KeyPressEventHandler(noInput);
                this.textBox_FaultCode.KeyPress -= new KeyPressEventHandler(noInput);
                this.textBox_NumberCorrect.KeyPress -= new KeyPressEventHandler(noInput);

            }
        }

        private void noInput(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled stops the character from being entered into the box.
            e.Handled = true;
        }

        #region "serial port control"
        /// <summary>
        /// Changing the comm type first clears both primary error labels and unchecks Start. If
        /// communication was running, unchecking raises the Start handler's stop branch before the
        /// new type's controls are filled from connectOption.
        /// </summary>
        private void comboBoxCommType_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_Error.Text = "";
            label_ErrorByte.Text = "";
            checkbox_Start.Checked = false;
            comboBox_DataStyle.Enabled = true;
            // Indexes 2 and 4 show the remote address and port, 1 and 3 the local listen port, 0
            // the serial settings and 5 nothing. Any other index also hides everything and
            // preselects speed index 5 and the SDDPT format.
            if (2 == this.comboBox_CommType.SelectedIndex)
            {
                this.textBox_ClientIP.Text = this.connectOption.NetIP;
                this.textBox_ClientPort.Text = this.connectOption.RemotePort.ToString();
                this.setSerialPortVisible(false);
                this.setClientVisible(true);
                this.setServerVisible(false);
            }
            else if (4 == this.comboBox_CommType.SelectedIndex)
            {
                this.textBox_ClientIP.Text = this.connectOption.NetIP;
                this.textBox_ClientPort.Text = this.connectOption.RemotePort.ToString();
                this.setSerialPortVisible(false);
                this.setClientVisible(true);
                this.setServerVisible(false);
            }
            else if (1 == this.comboBox_CommType.SelectedIndex)
            {
                // ApGpsCommunicateFlag is set per type here: 5 for the listen types, 0 for serial,
                // 3 and 4 for the last two branches. The client branches leave it to the Start
                // handler, which chooses a value from the address.
                Constant.ApGpsCommunicateFlag = 5;
                this.textBox_ServerPort.Text = this.connectOption.LocalPort.ToString();
                this.setSerialPortVisible(false);
                this.setClientVisible(false);
                this.setServerVisible(true);
            }
            else if (3 == this.comboBox_CommType.SelectedIndex)
            {
                Constant.ApGpsCommunicateFlag = 5;
                this.textBox_ServerPort.Text = this.connectOption.LocalPort.ToString();
                this.setSerialPortVisible(false);
                this.setClientVisible(false);
                this.setServerVisible(true);
            }
            else if (0 == this.comboBox_CommType.SelectedIndex)
            {
                Constant.ApGpsCommunicateFlag = 0;
                this.comboBox_CommPort.SelectedItem = this.connectOption.SerialPort;
                this.comboBox_BaudRate.SelectedItem = ((int)this.connectOption.ComBaud).ToString();
                this.comboBox_ByteLength.SelectedItem = ((int)this.connectOption.CommDataBits).ToString();
                // Parity maps straight from the enum's integer to the list index. Stop bits are
                // shifted down by one, so a stored stop-bits value of 1 selects index 0, and the
                // Start handler adds the one back.
                this.comboBox_Check.SelectedIndex = (int)this.connectOption.CommParity;
                this.comboBox_StopBits.SelectedIndex = (int)this.connectOption.CommStopBits - 1;
                this.setSerialPortVisible(true);
                this.setClientVisible(false);
                this.setServerVisible(false);
            }
            else if (5 == this.comboBox_CommType.SelectedIndex)
            {
                Constant.ApGpsCommunicateFlag = 3;
                this.setSerialPortVisible(false);
                this.setServerVisible(false);
                this.setClientVisible(false);
            }
            else
            {
                Constant.ApGpsCommunicateFlag = 4;
                this.comboBoxSpeed.SelectedIndex = 5;
                // Setting this item raises the data style handler, which loads the SDDPT format
                // and its display settings.
                this.comboBox_DataStyle.SelectedItem = "SDDPT";
                this.setSerialPortVisible(false);
                this.setServerVisible(false);
                this.setClientVisible(false);
            }
        }
        #endregion

        /// <summary>
        /// The data style combo holds every format of DepthFormatList in list order, plus one final
        /// customize entry at index Count. Choosing a format loads it into node and the boxes and
        /// makes them read-only; choosing the final entry starts a blank DepthFormat for Add.
        /// </summary>
        private void comboBoxDataStyle_SelectedIndexChanged(object sender, EventArgs e)
        {

            #region "users choose sounder format"
            // Example: with three formats in the list, indexes 0 to 2 load formats and index 3 is
            // the customize entry.
            if (this.comboBox_DataStyle.SelectedIndex == (ProjectManager.HydroNavProject.DepthFormatList.Count))
            {
                this.checkbox_Start.Enabled = false;
                this.checkbox_Start.Visible = false;
                this.depthFormat = new DepthFormat();
                // setReadOnly runs only when button_Add's state is about to change, so the
                // KeyPress handlers are attached or detached once per switch rather than on every
                // selection.
                if (!this.button_Add.Enabled)
                {
                    this.setReadOnly(false);
                }
                this.button_Add.Enabled = true;
                this.button_Remove.Enabled = false;
            }
            else
            {
                this.checkbox_Start.Enabled = true;
                this.checkbox_Start.Visible = true;
                //To select the sounder data format, the parameters of this format are displayed in the text boxes below.
                this.depthFormat = ProjectManager.HydroNavProject.DepthFormatList[this.comboBox_DataStyle.SelectedIndex];
                if (this.button_Add.Enabled)
                {
                    this.setReadOnly(true);
                }
                this.button_Add.Enabled = false;
                // Built-in formats cannot be removed; only formats added by the user enable
                // Remove.
                if (this.depthFormat.build_in)
                {
                    this.button_Remove.Enabled = false;
                }
                else
                {
                    this.button_Remove.Enabled = true;
                }
            }
            //The firmware style is the current sounder data format
            node.DepthFormat = depthFormat;
            // node receives the chosen format before GetAgreement is evaluated and stored as
            // Constant.FirewareStyle.
            Constant.FirewareStyle = GetAgreement();
            this.textBox_FormatName.Text = this.depthFormat.name;
            this.textBox_RecognitionHead.Text = this.depthFormat.head;
            this.textBox_RecognitionTail.Text = this.depthFormat.tail.ToString();
            this.textBox_StartPosition.Text = this.depthFormat.begin.ToString();
            this.textBox_DepthDigits.Text = this.depthFormat.len.ToString();
            this.textBox_DepthMultiplier.Text = this.depthFormat.multi.ToString();
            // Fault character "1" maps to index 0 and "E" to index 1; any other value clears the
            // selection with -1. This is the reverse of the mapping buttonAdd uses when it saves.
            this.comboBox_FaultCharacter.SelectedIndex = this.depthFormat.error == "1" ? 0 : (this.depthFormat.error == "E" ? 1 : -1);
            this.text_BoxFaultPosition.Text = this.depthFormat.errpos.ToString();
            this.textBox_FaultCode.Text = this.depthFormat.errand.ToString();
            this.textBox_NumberCorrect.Text = this.depthFormat.offset.ToString();
            #endregion

            #region "display setting"

            // These five named formats hide all the parsing fields and leave only the name. The
            // two AUTO formats also fix work and speed at index 0 and disable both combos.
            if ("SDDBT" == this.depthFormat.name || "SDDPT" == this.depthFormat.name || "CHCSDDPT-AUTO" == this.depthFormat.name || "CHCSDDBT-AUTO" == this.depthFormat.name || "CHCGD" == this.depthFormat.name)
            {
                this.label_RecognitionHead.Visible = false;
                this.label_RecognitionTail.Visible = false;
                this.label_StartPosition.Visible = false;
                this.label_DepthDigits.Visible = false;
                this.label_DepthMultiplier.Visible = false;
                this.label_FaultCharacter.Visible = false;
                this.label_FaultPosition.Visible = false;
                this.label_FaultCode.Visible = false;
                this.label_NumberCorrect.Visible = false;

                this.textBox_RecognitionHead.Visible = false;
                this.textBox_RecognitionTail.Visible = false;
                this.textBox_StartPosition.Visible = false;
                this.textBox_DepthDigits.Visible = false;
                this.textBox_DepthMultiplier.Visible = false;
                this.comboBox_FaultCharacter.Visible = false;
                this.text_BoxFaultPosition.Visible = false;
                this.textBox_FaultCode.Visible = false;
                this.textBox_NumberCorrect.Visible = false;

                this.label_Statement.Visible = false;
                if (("CHCSDDPT-AUTO" == depthFormat.name) || ("CHCSDDBT-AUTO" == depthFormat.name))
                {
                    this.comboBoxWork.SelectedIndex = 0;
                    this.comboBoxWork.Enabled = false;
                    this.comboBoxSpeed.SelectedIndex = 0;
                    this.comboBoxSpeed.Enabled = false;
                }
                else
                {
                    this.comboBoxWork.Enabled = true;
                    this.comboBoxSpeed.Enabled = true;
                }
            }
            else
            {
                this.label_RecognitionHead.Visible = true;
                this.label_RecognitionTail.Visible = true;
                this.label_StartPosition.Visible = true;
                this.label_DepthDigits.Visible = true;
                this.label_DepthMultiplier.Visible = true;
                this.label_FaultCharacter.Visible = true;
                this.label_FaultPosition.Visible = true;
                this.label_FaultCode.Visible = true;
                this.label_NumberCorrect.Visible = true;

                this.textBox_RecognitionHead.Visible = true;
                this.textBox_RecognitionTail.Visible = true;
                this.textBox_StartPosition.Visible = true;
                this.textBox_DepthDigits.Visible = true;
                this.textBox_DepthMultiplier.Visible = true;
                this.comboBox_FaultCharacter.Visible = true;
                this.text_BoxFaultPosition.Visible = true;
                this.textBox_FaultCode.Visible = true;
                this.textBox_NumberCorrect.Visible = true;

                this.label_Statement.Visible = true;
            }
            #endregion

            //to raw depth window
            if ("SDDPT" == depthFormat.name || "SDDBT" == depthFormat.name || "CHCSDDPT-AUTO" == depthFormat.name || "CHCSDDBT-AUTO" == depthFormat.name || "CHCGD" == depthFormat.name)
            {
                // The same five formats enable the raw depth page and the AD output and raw save
                // options, and hide the setEatWater group. SDDPT, SDDBT and CHCGD set
                // SounderFormat to STANDARD; the AUTO formats set it to CHCAUTO.
                SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = true;
                SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = true;
                radPageViewPage4.Enabled = true;
                checkBoxAdDataOut.Visible = true;
                chkRawDataSave.Visible = true;

                setEatWater(false);
                this.setRawDataVisible(true);
                // DiffAgreeData(0) runs only while openingFormFlag is false.
                if (!openingFormFlag)
                {
                    DiffAgreeData(0);
                }
                if ("SDDPT" == depthFormat.name || "SDDBT" == depthFormat.name || "CHCGD" == depthFormat.name)
                {
                    chkSmoothDepth.Visible = true;
                    ProjectManager.MeasureUnit.SounderFormat = "STANDARD";
                }
                else
                {
                    chkSmoothDepth.Visible = false;
                    ProjectManager.MeasureUnit.SounderFormat = "CHCAUTO";
                }
            }
            else
            {
                // Any other format turns the raw depth features off and also unchecks AD output.
                radPageViewPage4.Enabled = false;
                this.checkBoxAdDataOut.Visible = false;
                checkBoxAdDataOut.Checked = false;
                this.chkRawDataSave.Visible = false;
                chkSmoothDepth.Visible = false;
                setEatWater(true);
                this.setRawDataVisible(false);
                SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
                SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
            }
        }
        /// <summary>
        /// Shows or hides the antenna height label, coordinate label, textBox_EatWater and label3
        /// as one group; the data style handler hides the group for the five named formats.
        /// </summary>
        private void setEatWater(bool flag)
        {
            this.label_AntennaHeight.Visible = flag;
            this.label_HCoordinate.Visible = flag;
            this.textBox_EatWater.Visible = flag;
            this.label3.Visible = flag;
        }
        /// <summary>
        /// Adds the custom format typed into the boxes. The numeric boxes are parsed straight into
        /// the depthFormat fields in order, and evaluation stops at the first failure, so fields
        /// before the failing one already hold new values when the message appears.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            #region "Add custom format declaration sonar data format"

            // A blank or whitespace-only name is rejected before any parsing.
            if (string.IsNullOrEmpty(this.textBox_FormatName.Text.Trim()))
            {
                MessageBoxEx.Show(Properties.Resources.strAutoFileName);

                return;
            }
            else if (int.TryParse(this.textBox_RecognitionTail.Text, out this.depthFormat.tail) &&
                    int.TryParse(this.textBox_StartPosition.Text, out this.depthFormat.begin) &&
                    int.TryParse(this.textBox_DepthDigits.Text, out this.depthFormat.len) &&
                    double.TryParse(this.textBox_DepthMultiplier.Text, out this.depthFormat.multi) &&
                    int.TryParse(this.text_BoxFaultPosition.Text, out this.depthFormat.errpos) &&
                    int.TryParse(this.textBox_FaultCode.Text, out this.depthFormat.errand) &&
                    double.TryParse(this.textBox_NumberCorrect.Text, out this.depthFormat.offset))
            {
                // Name, head and fault character are copied only after every number has parsed;
                // the head is kept untrimmed.
                this.depthFormat.name = this.textBox_FormatName.Text.Trim();
                this.depthFormat.head = this.textBox_RecognitionHead.Text;
                this.depthFormat.error = this.comboBox_FaultCharacter.SelectedIndex == 0 ? "1" : (this.comboBox_FaultCharacter.SelectedIndex == 1 ? "E" : "");
            }
            else
            {
                MessageBoxEx.Show(Properties.Resources.strCheckSounderFormat);

                return;
            }
            // Names must be unique across the whole list, built-in formats included, and are
            // compared case-sensitively.
            foreach (DepthFormat format in ProjectManager.HydroNavProject.DepthFormatList)
            {
                if (format.name == this.depthFormat.name)
                {
                    MessageBoxEx.Show(Properties.Resources.strSameNameFileFormat);

                    return;
                }
            }
            ProjectManager.HydroNavProject.DepthFormatList.Add(this.depthFormat);
            // The current index is the customize entry at Count, so inserting there puts the new
            // name just ahead of it and combo indexes keep matching list indexes. Example: with
            // three formats the customize entry sits at 3; afterwards the new name is at 3 and
            // customize moves to 4, the new Count.
            this.comboBox_DataStyle.Items.Insert(this.comboBox_DataStyle.SelectedIndex, this.depthFormat.name);
            // Selecting the new name raises the data style handler, which loads the format and
            // makes the fields read-only because button_Add is still enabled.
            this.comboBox_DataStyle.SelectedItem = this.depthFormat.name;
            #endregion
        }

        /// <summary>
        /// Removes the first list format whose name matches the current one and returns at once, so
        /// the loop never continues over the modified list. The matching combo item is removed by
        /// name, and the selection returns to the customize entry, which resets the fields for a
        /// new format.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            #region "delete custom sounder data format"
            foreach (DepthFormat format in ProjectManager.HydroNavProject.DepthFormatList)
            {
                if (format.name == this.depthFormat.name)
                {
                    ProjectManager.HydroNavProject.DepthFormatList.Remove(format);
                    this.comboBox_DataStyle.Items.Remove(format.name);
                    this.comboBox_DataStyle.SelectedItem = Properties.Resources.strCustomize;
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// Checking starts communication with the settings in the form, and unchecking stops it.
        /// Unchecking also comes from the comm type handler and from the catch below, so the stop
        /// branch runs whatever state the start had reached.
        /// </summary>
        private void checkbox_Start_CheckedChanged(object sender, EventArgs e)
        {
            #region "stopped communication"
            // Starting again while pilingFlag is set resets the piling count and clears the flag.
            if (this.pilingFlag == true && checkbox_Start.Checked)
            {
                Constant.PilingNum = 0;
                this.pilingFlag = false;
            }
            if (!this.checkbox_Start.Checked)
            {
                // Stop order: mark node as not communicating and stop the sensor, clear the
                // antenna name and replay flag, unlock every connection setting, turn forwarding
                // off, then clear the raw depth display and data.
                node.IsCommunicate = false;
                node.StopSensor();
                Constant.antennaName = "";
                Constant.ReplaySounderFlag = false;
                comboBox_CommPort.Focus();
                radPageViewPage1.Focus();
                setSerialPortEnabled(true);
                setServerEnabled(true);
                setClientEnabled(true);
                this.EatWaterEnabled();
                comboBox_DataStyle.Enabled = true;
                // One assignment clears both node.IsTransmit and the forward checkbox before
                // UpdateTransmitStatus shows the change.
                checkBox_DataForward.Checked = node.IsTransmit = false;
                this.UpdateTransmitStatus();
                FormMainHelper.ClearFormMain.ClearRawDepthControl();
                Constant.rawDataList.Clear();
            }
            else if (depthFormat.name == null)
            {
                // With no format name the box stays checked and nothing is started.
                MessageBoxEx.Show(Properties.Resources.strChoseSounderFormat);
            }
            #endregion
            else
            {
                #region <Params Checked></Params>
                // From here the steps run in order: node takes the format and check-box flags, any
                // open error label aborts, connectOption and transmitOption are filled, and only
                // then are the controls locked and the sensor started.
                node.DepthFormat = this.depthFormat;
                if (!this.openingFormFlag)
                {
                    // A settings change is flagged only while openingFormFlag is false.
                    this.sounderSettingIsChange = true;
                }
                this.node.ChkAdDataOutputFlag = this.checkBoxAdDataOut.Checked;
                this.node.ChkRawDataSaveFlag = this.chkRawDataSave.Checked;
                this.node.ChkRawDepthFlag = this.chkSmoothDepth.Checked;
                // A message left by the piling validators stops the start here, but node already
                // holds the new format and flags.
                if (this.label_Error.Text != "")
                {
                    MessageBoxEx.Show(this.label_Error.Text);
                    return;
                }
                if (this.label_ErrorByte.Text != "")
                {
                    MessageBoxEx.Show(this.label_ErrorByte.Text);
                    return;
                }

                // The primary type comes from the CommunicationType helper, while the forwarding
                // type below is cast straight from its combo index.
                this.connectOption.CommunicationType = this.CommunicationType(this.comboBox_CommType);
                if (this.connectOption.CommunicationType == CommType.Net ||
                    this.connectOption.CommunicationType == CommType.Udp)
                {
                    this.connectOption.NetIP = this.textBox_ClientIP.Text.Trim();
                    this.connectOption.RemotePort = int.Parse(this.textBox_ClientPort.Text.Trim());
                    // Two fixed remote endpoints on one fixed port clear isRegisterFlag; every
                    // other Net or Udp target sets it.
                    if (("192.168.53.254" == connectOption.NetIP || "192.168.0.254" == connectOption.NetIP) && connectOption.RemotePort == 30001)
                    {
                        Constant.isRegisterFlag = false;
                    }
                    else
                    {
                        Constant.isRegisterFlag = true;
                    }
                    // One fixed address sets ApGpsCommunicateFlag to 2, which makes the sync step
                    // below send sync info at once; any other address sets 1.
                    if (connectOption.NetIP == "192.168.53.27")
                    {
                        Constant.ApGpsCommunicateFlag = 2;
                    }
                    else
                    {
                        Constant.ApGpsCommunicateFlag = 1;
                    }
                }
                else if (this.connectOption.CommunicationType == CommType.NetListen ||
                    this.connectOption.CommunicationType == CommType.UdpListen)
                {
                    // Listen types only need the local port and always set isRegisterFlag.
                    this.connectOption.LocalPort = int.Parse(this.textBox_ServerPort.Text.Trim());
                    Constant.isRegisterFlag = true;
                }
                else if (this.connectOption.CommunicationType == CommType.Serial)
                {
                    Constant.isRegisterFlag = true;
                    // No port selection becomes an empty port name, and no baud or data-bits
                    // selection falls back to the first list item.
                    this.connectOption.SerialPort = (this.comboBox_CommPort.SelectedItem == null ? "" : this.comboBox_CommPort.SelectedItem.ToString());
                    this.connectOption.ComBaud = (SeriBaud)int.Parse((string)(this.comboBox_BaudRate.SelectedItem ?? this.comboBox_BaudRate.Items[0]));//comboBox_baudRate
                    this.connectOption.CommDataBits = (SeriDataBits)int.Parse((string)(this.comboBox_ByteLength.SelectedItem ?? this.comboBox_ByteLength.Items[0]));//comboBox_byteLength
                    // A parity index of -1 keeps the stored value. Stop bits add one to the index,
                    // so index 0 gives 1, and only the no-selection case (-1 + 1 = 0) keeps the
                    // stored value.
                    this.connectOption.CommParity = (SeriParity)(this.comboBox_Check.SelectedIndex == -1 ? (int)this.connectOption.CommParity : this.comboBox_Check.SelectedIndex);
                    this.connectOption.CommStopBits = (SeriStopBits)(this.comboBox_StopBits.SelectedIndex + 1 == 0 ? (int)this.connectOption.CommStopBits : (this.comboBox_StopBits.SelectedIndex + 1));
                }
                else if (this.connectOption.CommunicationType == CommType.Combine)
                {
                    Constant.isRegisterFlag = false;
                }
                else
                {
                    Constant.isRegisterFlag = true;
                }
                //param
                if (this.comboBox_CommType1.SelectedIndex == -1 || this.label_Error3.Text != "" || this.label_Error4.Text != "")
                {
                    // The forwarding type must be chosen and both forwarding labels must be empty
                    // even when forwarding is off; the connectOption changes made above stay in
                    // place when this returns.
                    MessageBoxEx.Show(Properties.Resources.strCheckForwardSetParam);
                    return;
                }
                // Direct cast, so the forwarding combo's order must match the CommType enum
                // values.
                this.transmitOption.CommunicationType = (CommType)this.comboBox_CommType1.SelectedIndex;
                if (this.transmitOption.CommunicationType == CommType.Net ||
                    this.transmitOption.CommunicationType == CommType.Udp)
                {
                    this.transmitOption.NetIP = this.textBox_ClientIP1.Text.Trim();
                    this.transmitOption.RemotePort = int.Parse(this.textBox_ClientPort1.Text.Trim());
                }
                else if (this.transmitOption.CommunicationType == CommType.NetListen ||
                    this.transmitOption.CommunicationType == CommType.UdpListen)
                {
                    this.transmitOption.LocalPort = int.Parse(this.textBox_ServerPort1.Text.Trim());
                }
                else if (this.transmitOption.CommunicationType == CommType.Serial)
                {
                    this.transmitOption.SerialPort = (this.comboBox_CommPort1.SelectedItem == null ? "" : this.comboBox_CommPort1.SelectedItem.ToString());
                    this.transmitOption.ComBaud = (SeriBaud)int.Parse((string)(this.comboBox_BaudRate1.SelectedItem ?? this.comboBox_BaudRate1.Items[0]));//comboBox_baudRate
                    this.transmitOption.CommDataBits = (SeriDataBits)int.Parse((string)(this.comboBox_ByteLength1.SelectedItem ?? this.comboBox_ByteLength1.Items[0]));//comboBox_byteLength
                    // With no parity or stop-bit selection, the forwarding settings fall back to
                    // the primary connection's values, not to earlier forwarding ones.
                    this.transmitOption.CommParity = (SeriParity)(this.comboBox_Check1.SelectedIndex == -1 ? (int)this.connectOption.CommParity : this.comboBox_Check1.SelectedIndex);
                    this.transmitOption.CommStopBits = (SeriStopBits)(this.comboBox_StopBits1.SelectedIndex + 1 == 0 ? (int)this.connectOption.CommStopBits : (this.comboBox_StopBits1.SelectedIndex + 1));
                }
                node.IsTransmit = this.checkBox_DataForward.Checked;
                this.UpdateTransmitStatus();
                // Cleared here, so the later check sees true only if something sets the flag after
                // this line.
                Constant.IsReciveTempInfo = false;
                this.node.IsCommunicate = true;

                // The controls are locked only after every check above has passed, so an early
                // return leaves them editable.
                this.comboBox_DataStyle.Enabled = false;
                this.setSerialPortEnabled(false);
                this.setServerEnabled(false);
                this.setClientEnabled(false);//正在通讯时参数区域无法设置，防止操作不当
                #endregion
                try
                {
                    #region "Stated communication"

                    #region node start

                    // While openingFormFlag is set, the sensor is not started and no start command
                    // is sent; the 50 ms pauses separate the start, the command and the sync step.
                    if (!openingFormFlag)
                    {
                        this.node.StartSensor();
                        Thread.Sleep(50);
                        this.sendStartCommand(0, false, "STANDARD", "5");
                        Thread.Sleep(50);

                    }

                    #endregion

                    #region "sync info"
                    this.EatWaterEnabled();
                    // Flag 2 syncs at once. Flag 0 syncs only if IsReciveTempInfo is already true,
                    // switching the flag to 2; otherwise timerMonitorTemp polls every second after
                    // a half-second delay.
                    if (Constant.ApGpsCommunicateFlag == 2)
                    {
                        this.SendAndUpdataSyncInfo();
                    }
                    else if (Constant.ApGpsCommunicateFlag == 0)
                    {
                        if (Constant.IsReciveTempInfo)
                        {
                            //sync
                            Constant.ApGpsCommunicateFlag = 2;
                            this.SendAndUpdataSyncInfo();
                        }
                        else
                        {
                            this.timerMonitorTemp = new System.Threading.Timer(new TimerCallback(this.timerMonitorTemp_tick), null, 500, 1000);
                        }
                    }

                    //Read the sounder settings while the firmware version is still unknown.
                    if ("SDDPT" == depthFormat.name || "SDDBT" == depthFormat.name || "CHCGD" == depthFormat.name)
                    {
                        // For the three standard formats, an empty FirmwareVersion starts
                        // timerStatus immediately with a 1.5 second period.
                        if (Constant.FirmwareVersion == "")
                        {
                            timerStatus = new System.Threading.Timer(new TimerCallback(timerStatus_tick), null, 0, 1500);
                        }
                    }
                    #endregion

                    #endregion
                }
                catch (Exception ex)
                {
                    // Unchecking here re-enters this handler's stop branch, which stops the sensor
                    // and unlocks the controls before the message is shown.
                    node.IsCommunicate = false;
                    this.checkbox_Start.Checked = false;
                    MessageBoxEx.Show(ex.Message);
                }
            }
        }
        #endregion

    }
}
