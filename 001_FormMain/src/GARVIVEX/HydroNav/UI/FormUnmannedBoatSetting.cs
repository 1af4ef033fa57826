/*
 * A settings dialog for one IUnmanned node, spread over three tab pages: the antenna type with
 * connection fields, a forwarding channel (serial, server or client) with a live data monitor, and
 * the antenna's position drawn over a ship outline. The second constructor runs LoadHpcFiles to
 * read antenna definitions from .hpc files in the Ant folder under the application base directory.
 * It then fills every control from the node and from the option objects held in connectOption and
 * transmitOption. The lost-focus handlers put messages into labelError1 to labelError4, and
 * buttonOK_Click refuses to save while any of them is non-empty; otherwise it writes the values
 * back and starts or stops the node's sensor. initBoat builds the world-to-pixel transform once,
 * and pictureBox_Paint reuses it together with scale on every repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

using GARVIVEX.HydroNav.Common;
using static GARVIVEX.HydroNav.Common.ProjectManager;
using GARVIVEX.HydroNav.Common.Properties;
using GARVIVEX.HydroNav.Communication;
using WW.Math;
using RadForm = Telerik.WinControls.UI.RadForm;

namespace GARVIVEX.HydroNav.UI
{
    /// <summary>
    /// Telerik's RadForm is reached through the alias declared above, so the base type resolves
    /// without importing the whole Telerik namespace.
    /// </summary>
    public class FormUnmannedBoatSetting : RadForm
    {
        #region 字段

        /// <summary>
        /// Only the second constructor sets this. The Send, Start and Stop handlers check it for
        /// null before use.
        /// </summary>
        private IUnmanned node;
        /// <summary>
        /// Gets one entry for each [TYPE] tag read inside an open block, in file order, even if
        /// that block never reaches its end tag. It feeds comboBoxInstrumentType, and the same type
        /// read from two files appears twice.
        /// </summary>
        private List<string> antennaTypeList = new List<string>();
        /// <summary>
        /// Holds only the blocks closed by an end tag. buttonOK_Click scans it for ToBottom by
        /// Type, and the last matching entry wins.
        /// </summary>
        private List<AntannaParameter> antennaList = new List<AntannaParameter>();

        /// <summary>
        /// ReadHpcFile compares each file line to these markers with ==, so a marker line with
        /// extra spaces or different case is not recognised.
        /// </summary>
        private string HCPCV_STRAT_ANTENNA = "[START OF ANTENNA]";
        private string HCPCV_END_ANTENNA = "[END OF ANTENNA]";
        private string HCPCV_TYPE_ANTENNA = "[TYPE]";
        private string HCPCV_MANUFACTURER_ANTENNA = "[MANUFACTURER]";         //天线生产厂家
        /// <summary>
        /// The line after this tag holds comma-separated radius, offset and centre-to-bottom
        /// values, parsed into Radius, ToPhase and ToBottom.
        /// </summary>
        private string HCPCV_R0_H0_DH_ANTENNA = "[R0 / H0 / DH]";             //半径，第一条偏移，天线中心到底部

        /// <summary>
        /// ReadHpcFile compares against G01 and G02, scales the values on the following line by
        /// 0.001 and appends them to OffGPS.
        /// </summary>
        private string HCPCV_FREQ_G01_ANTENNA = "[G01]";
        private string HCPCV_FREQ_G02_ANTENNA = "[G02]";
        private string HCPCV_FREQ_G03_ANTENNA = "[G03]";

        /// <summary>
        /// R01 and R02 value lines go to OffGLO with the same 0.001 scaling.
        /// </summary>
        private string HCPCV_FREQ_R01_ANTENNA = "[R01]";
        private string HCPCV_FREQ_R02_ANTENNA = "[R02]";
        private string HCPCV_FREQ_R03_ANTENNA = "[R03]";

        /// <summary>
        /// C01 and C02 value lines go to OffBDS with the same 0.001 scaling.
        /// </summary>
        private string HCPCV_FREQ_C01_ANTENNA = "[C01]";
        private string HCPCV_FREQ_C02_ANTENNA = "[C02]";
        private string HCPCV_FREQ_C03_ANTENNA = "[C03]";

        /// <summary>
        /// Taken from node.CommunicateOption in the constructor. buttonOK_Click writes into this
        /// object and never assigns it back to the node.
        /// </summary>
        private CommOption connectOption;

        /// <summary>
        /// Taken from node.TransmitOption. Both the constructor and
        /// comboBoxCommType1_SelectedIndexChanged refill the forwarding controls from it, so
        /// switching type shows the stored values, not unsaved edits.
        /// </summary>
        private CommOption transmitOption;
        /// <summary>
        /// Antenna X and Y in ship coordinates. The coordinate text boxes update it, and
        /// pictureBox_Paint draws it with X and Y swapped.
        /// </summary>
        private PointF antennaLocation;
        /// <summary>
        /// Starts as identity, and initBoat appends three steps to it. Calling initBoat a second
        /// time on the same form would compound those steps, so it runs once, from the constructor.
        /// </summary>
        private Matrix transform = new Matrix();
        private Telerik.WinControls.UI.RadPageViewStripElement strip;
        /// <summary>
        /// Pixels per ship unit, the smaller of the two axis fits. pictureBox_Paint multiplies
        /// circle radii by it.
        /// </summary>
        private float scale;
        #endregion

        #region 控件

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its state becomes node.IsCommunicate on save and decides whether StartSensor or
        /// StopSensor is called.
        /// </summary>
        private System.Windows.Forms.CheckBox checkbox_start;
        private System.Windows.Forms.ComboBox comboBoxDataFormat;
        private System.Windows.Forms.ComboBox comboBoxInstrumentType;
        private System.Windows.Forms.Label labelBaseID;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelCommType;
        private System.Windows.Forms.Label labelClientIP;
        private System.Windows.Forms.Label labelClientPort;
        private System.Windows.Forms.Label labelDataFormat;
        private System.Windows.Forms.Label labelInstrumentType;
        private System.Windows.Forms.ComboBox comboBoxCommType;
        private System.Windows.Forms.TextBox textBoxServerPort1;
        private System.Windows.Forms.TextBox textBoxClientIP1;
        private System.Windows.Forms.TextBox textBoxClientPort1;
        private System.Windows.Forms.ComboBox comboBoxStopBits1;
        private System.Windows.Forms.ComboBox comboBoxCheck1;
        private System.Windows.Forms.ComboBox comboBoxByteLength1;
        private System.Windows.Forms.Label labelStopBits1;
        private System.Windows.Forms.Label labelCheck1;
        private System.Windows.Forms.Label labelByteLength1;
        private System.Windows.Forms.Label labelBaudRate1;
        private System.Windows.Forms.Label labelCommPort1;
        private System.Windows.Forms.Label labelCommType1;
        private System.Windows.Forms.Label labelServerPort1;
        private System.Windows.Forms.Label labelClientIP1;
        private System.Windows.Forms.Label labelClientPort1;
        private System.Windows.Forms.ComboBox comboBoxCommType1;
        private System.Windows.Forms.ComboBox comboBoxCommPort1;
        private System.Windows.Forms.ComboBox comboBoxBaudRate1;
        /// <summary>
        /// Copied to node.IsTransmit when the dialog is saved.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDataForward;
        /// <summary>
        /// Monitor of received bytes. CallbackWatch wipes it once it exceeds 200 lines.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBoxOutPut;
        private System.Windows.Forms.RichTextBox richTextBoxOrderIn;
        private System.Windows.Forms.Label labelOrderIn;
        private System.Windows.Forms.TextBox textBoxAntennaHeight;
        private System.Windows.Forms.TextBox textBoxYCoordinate;
        private System.Windows.Forms.TextBox textBoxXCoordinate;
        private System.Windows.Forms.Label labelHCoordinate;
        private System.Windows.Forms.Label labelAntennaHeight;
        private System.Windows.Forms.Label labelYCoordinate;
        private System.Windows.Forms.Label labelXCoordinate;
        private System.Windows.Forms.Label labelAntennaCoordinate;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonStart;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
        private System.Windows.Forms.Panel panelUnmannedBOatSet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme1;
        private System.Windows.Forms.TextBox textBoxBaseID;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxClientIP;
        private System.Windows.Forms.TextBox textBoxClientPort;
        /// <summary>
        /// The four error labels act as validation flags: buttonOK_Click treats any non-empty text
        /// as a blocking error and shows that text.
        /// </summary>
        private System.Windows.Forms.Label labelError1;
        private System.Windows.Forms.Label labelError2;
        private System.Windows.Forms.Label labelError3;
        private System.Windows.Forms.Label labelError4;
        private System.Windows.Forms.Label label_AntennaHeight;
        private System.Windows.Forms.Label label_HCoordinate;
        /// <summary>
        /// Parsed as a double and stored in node.Eatwater on save.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Eatwater;
        private System.Windows.Forms.Label label4;
        #endregion

        #region 构造函数

        /// <summary>
        /// Only configures the tab strip. node, the option objects and the drawing transform stay
        /// unset.
        /// </summary>
        public FormUnmannedBoatSetting()
        {
            InitializeComponent();
            // ViewElement is cast with as, so a view element of another type would leave strip
            // null and the next line would throw.
            strip = this.radPageView1.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement;
            // Inverting None sets every StripViewButtons flag, so all strip buttons are shown.
            strip.StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            strip.StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
        }

        /// <summary>
        /// The order of steps matters here. The .hpc lists are loaded before the type combo is
        /// filled, serial ports are listed before a port is selected, and initBoat runs before any
        /// paint needs the transform.
        /// </summary>
        public FormUnmannedBoatSetting(Point point, IUnmanned node)
        {
            InitializeComponent();
            strip = this.radPageView1.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement;
            strip.StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            strip.StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
            this.Location = point;
            this.node = node;

            this.connectOption = node.CommunicateOption;
            this.antennaLocation = new PointF((float)node.Antenna_x, (float)node.Antenna_y);
            // Fills antennaTypeList and antennaList. If the Ant folder is missing, both stay empty
            // and the type combo gets no items.
            this.LoadHpcFiles();
            foreach (string str in this.antennaTypeList)
            {
                this.comboBoxInstrumentType.Items.Add(str);
            }
            if(!string.IsNullOrEmpty(node.AntennaType))
            {
                this.comboBoxInstrumentType.SelectedItem = node.AntennaType;
            }
            else if (this.comboBoxInstrumentType.Items.Count > 0)
            {
                // Index 0 needs at least one antenna type; with an empty list nothing is
                // selected.
                this.comboBoxInstrumentType.SelectedIndex = 0;
            }
            // Both combos get exactly one designer item, so index 0 is always valid.
            this.comboBoxDataFormat.SelectedIndex = 0;
            this.comboBoxCommType.SelectedIndex = 0;
            this.textBoxClientIP.Text = this.connectOption.NetIP;
            this.textBoxClientPort.Text = this.connectOption.RemotePort.ToString();
            this.textBoxUserName.Text = this.connectOption.UserName;
            this.textBoxPassword.Text = this.connectOption.Password;
            this.textBoxBaseID.Text = this.connectOption.BaseID.ToString();
            this.transmitOption = node.TransmitOption;

            setSerialPortVisible1(false);
            setClientVisible1(false);
            setServerVisible1(false);
            // The forwarding combo's item positions are treated as CommType values: 0 is serial, 1
            // and 3 are server, 2 and 4 are client. A stored type above 4 makes the next line
            // throw ArgumentOutOfRangeException, because the combo has five items.
            int num = (int)transmitOption.CommunicationType;
            // Changing the index from -1 raises comboBoxCommType1_SelectedIndexChanged. For the
            // serial case it runs before any port is listed, which is why the block below repeats
            // the serial selection after addSerialPort.
            this.comboBoxCommType1.SelectedIndex = num;
            this.addSerialPort(this.comboBoxCommPort1);
            if (num == 0)
            {
                // A null stored port falls back to the first listed port, or to no selection when
                // the machine lists none.
                this.comboBoxCommPort1.SelectedItem =
                    this.transmitOption.SerialPort ?? (this.comboBoxCommPort1.Items.Count > 0 ? this.comboBoxCommPort1.Items[0] : null);
                // The baud enum's numeric value is turned into text, so a selection happens only
                // if some item's text equals that number exactly.
                this.comboBoxBaudRate1.SelectedItem = ((int)this.transmitOption.ComBaud).ToString();
                this.comboBoxByteLength1.SelectedItem = ((int)transmitOption.CommDataBits).ToString();
                // Parity's numeric value is used directly as an index into the three parity items.
                this.comboBoxCheck1.SelectedIndex = (int)transmitOption.CommParity;
                // Stop bits are shifted down by one, so a value of 1 selects index 0 and 2 selects
                // index 1. A value of 0 gives index -1, which clears the selection.
                this.comboBoxStopBits1.SelectedIndex = (int)transmitOption.CommStopBits  - 1;
                setSerialPortVisible1(true);
            }
            else if (num == 1 || num == 3)
            {
                this.textBoxServerPort1.Text = this.transmitOption.LocalPort.ToString();
                setServerVisible1(true);
            }
            else if (num == 2 || num == 4)
            {
                this.textBoxClientIP1.Text = this.transmitOption.NetIP;
                this.textBoxClientPort1.Text = this.transmitOption.RemotePort.ToString();
                setClientVisible1(true);
            }
            this.checkBoxDataForward.Checked = node.IsTransmit;
            this.textBoxXCoordinate.Text = node.Antenna_x.ToString();
            this.textBoxYCoordinate.Text = node.Antenna_y.ToString();
            this.textBoxAntennaHeight.Text = node.Antenna_h.ToString();
            textBox_Eatwater.Text = node.Eatwater.ToString();
            // Must run after InitializeComponent, because it reads pictureBox's size to fit the
            // outline.
            initBoat();

            checkbox_start.Checked = node.IsCommunicate;
        }

        #endregion

        #region 文本框失去焦点事件

        private void textBoxServerPort_LostFocus(object sender, EventArgs e)
        {
            int num;
            if (int.TryParse(this.textBoxClientIP.Text.Trim(), out num) && num > 1024)
            {
            }
        }

        private void textBoxClientIP_LostFocus(object sender, EventArgs e)
        {
            string pattern = @"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            if (System.Text.RegularExpressions.Regex.IsMatch(this.textBoxClientIP.Text.Trim(), pattern))
            {
                this.labelError1.Text = string.Empty;
            }
            else
            {
                this.labelError1.Text = "请检查IP地址格式";
            }
        }

        private void textBoxClientPort_LostFocus(object sender, EventArgs e)
        {
            int num;
            //端口号有效
            if (int.TryParse(this.textBoxClientPort.Text.Trim(), out num) && (num > 1024 && num < 65536))
            {
                this.labelError2.Text = string.Empty;
            }
            else
            {
                this.labelError2.Text = "请确保端口号有效";
            }
        }

        /// <summary>
        /// Uses the same 1025 to 65535 range as the client port check, but writes to labelError3.
        /// </summary>
        private void textBoxServerPort1_LostFocus(object sender, EventArgs e)
        {
            int num;
            //端口号有效
            if (int.TryParse(this.textBoxServerPort1.Text.Trim(), out num) && (num > 1024 && num < 65536))
            {
                this.labelError3.Text = string.Empty;
            }
            else
            {
                this.labelError3.Text = "请确保端口号有效";
            }
        }

        /// <summary>
        /// Shares labelError3 with the server-port check, so whichever of the two ran last decides
        /// that label's text.
        /// </summary>
        private void textBoxClientIP1_LostFocus(object sender, EventArgs e)
        {
            string pattern = @"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            if (System.Text.RegularExpressions.Regex.IsMatch(this.textBoxClientIP1.Text.Trim(), pattern))
            {
                this.labelError3.Text = string.Empty;
            }
            else
            {
                this.labelError3.Text = "请检查IP地址格式";
            }
        }

        /// <summary>
        /// Validates the forwarding client port into labelError4, which buttonOK_Click checks
        /// before saving the forwarding settings.
        /// </summary>
        private void textBoxClientPort1_LostFocus(object sender, EventArgs e)
        {
            int num;
            //端口号有效
            if (int.TryParse(this.textBoxClientPort1.Text.Trim(), out num) && (num > 1024 && num < 65536))
            {
                this.labelError4.Text = string.Empty;
            }
            else
            {
                this.labelError4.Text = "请确保端口号有效";
            }
        }
        #endregion

        #region 内部功能函数

        //设置客户端输入可见性
        private void setClientVisible(bool visible)
        {
            this.labelClientIP.Visible = visible;
            this.textBoxClientIP.Visible = visible;
            this.labelClientPort.Visible = visible;
            this.textBoxClientPort.Visible = visible;
        }

        //设置串口输入可见性
        private void setSerialPortVisible1(bool visible)
        {
            this.labelCommPort1.Visible = visible;
            this.comboBoxCommPort1.Visible = visible;
            this.labelBaudRate1.Visible = visible;
            this.comboBoxBaudRate1.Visible = visible;
            this.labelByteLength1.Visible = visible;
            this.comboBoxByteLength1.Visible = visible;
            this.labelCheck1.Visible = visible;
            this.comboBoxCheck1.Visible = visible;
            this.labelStopBits1.Visible = visible;
            this.comboBoxStopBits1.Visible = visible;
        }

        //设置服务器输入可见性
        private void setServerVisible1(bool visible)
        {
            this.labelServerPort1.Visible = visible;
            this.textBoxServerPort1.Visible = visible;
        }

        private void setClientVisible1(bool visible)
        {
            // One of three control groups on the forwarding page. Callers hide all three groups
            // and then show one.
            this.labelClientIP1.Visible = visible;
            this.textBoxClientIP1.Visible = visible;
            this.labelClientPort1.Visible = visible;
            this.textBoxClientPort1.Visible = visible;
        }
        //禁止输入
        private void noInput(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled blocks typing, so the combos that use this
            // handler can only change by selection.
            e.Handled = true;
        }
        #endregion

        #region 按钮点击事件

        /// <summary>
        /// Saving runs in a fixed order: error labels 1 and 2, antenna type, connection type,
        /// forwarding checks and fields, antenna numbers, then sensor start or stop. Each early
        /// return leaves the earlier steps applied, with no rollback. Any exception not caught by
        /// an inner handler is shown as full text, and the dialog stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //天线设置
            try
            {
                if (labelError1.Text != "")
                {
                    MessageBoxEx.Show(labelError1.Text);
                    return;
                }
                if (labelError2.Text != "")
                {
                    MessageBoxEx.Show(labelError2.Text);
                    return;
                }
                node.AntennaType = this.comboBoxInstrumentType.Text.Trim();
                // ToBottom is reset before the search, so a type that matches no loaded antenna
                // gives 0.
                node.AntennaToBottom = 0;
                foreach (AntannaParameter ant in antennaList)
                {
                    if (ant.Type == node.AntennaType)
                    {
                        node.AntennaToBottom = ant.ToBottom;
                    }
                }

                // The connection type is set to UnmannedBoat on every save, whatever the first
                // page shows.
                this.connectOption.CommunicationType = CommType.UnmannedBoat;

                if (this.connectOption.CommunicationType == CommType.Ntrip)
                {
                    this.connectOption.NetIP = this.textBoxClientIP.Text.Trim();
                    this.connectOption.RemotePort = int.Parse(this.textBoxClientPort.Text.Trim());
                    this.connectOption.UserName = this.textBoxUserName.Text.Trim();
                    this.connectOption.Password = this.textBoxPassword.Text.Trim();
                    this.connectOption.BaseID = this.textBoxBaseID.Text.Trim();
                }
                //Nmea转发设置
                if (this.comboBoxCommType1.SelectedIndex == -1 || this.labelError3.Text != "" || this.labelError4.Text != "")
                {
                    MessageBoxEx.Show(Resources.strCheckForwardSetParam);
                    return;
                }
                // The reverse of the mapping in the constructor: the item position becomes the
                // CommType value.
                this.transmitOption.CommunicationType = (CommType)this.comboBoxCommType1.SelectedIndex;
                if (this.transmitOption.CommunicationType == CommType.ClientCOM || this.transmitOption.CommunicationType == CommType.ClientNet)
                {
                    this.transmitOption.NetIP = this.textBoxClientIP1.Text.Trim();
                    // int.Parse throws FormatException on text that is not a number, and the outer
                    // catch reports it.
                    this.transmitOption.RemotePort = int.Parse(this.textBoxClientPort1.Text.Trim());
                }
                else if (this.transmitOption.CommunicationType == CommType.ServerCOM || this.transmitOption.CommunicationType == CommType.ServerNet)
                {
                    this.transmitOption.LocalPort = int.Parse(this.textBoxServerPort1.Text.Trim());
                }
                else if (this.transmitOption.CommunicationType == CommType.Serial)
                {
                    // With no port selected, an empty string is stored.
                    this.transmitOption.SerialPort = this.comboBoxCommPort1.SelectedItem ==null?"":this.comboBoxCommPort1.SelectedItem.ToString();
                    // Falls back to the first baud item when nothing is selected, then casts the
                    // parsed number to the enum.
                    this.transmitOption.ComBaud = (SeriBaud)int.Parse((string)(this.comboBoxBaudRate1.SelectedItem ?? this.comboBoxBaudRate1.Items[0]));
                    this.transmitOption.CommDataBits = (SeriDataBits)int.Parse((string)(this.comboBoxByteLength1.SelectedItem ?? this.comboBoxByteLength1.Items[0]));
                    // An index of -1 keeps the stored parity; otherwise the index itself becomes
                    // the parity value.
                    this.transmitOption.CommParity = (SeriParity)
                        (this.comboBoxCheck1.SelectedIndex == -1
                        ? (int)this.transmitOption.CommParity
                        : this.comboBoxCheck1.SelectedIndex);
                    // The +1 undoes the constructor's -1 shift. An index of -1 gives 0 and keeps
                    // the stored value, while index 0 stores a stop-bits value of 1.
                    this.transmitOption.CommStopBits = (SeriStopBits)
                        (this.comboBoxStopBits1.SelectedIndex + 1 == 0 ? (int)this.transmitOption.CommStopBits : this.comboBoxStopBits1.SelectedIndex + 1);
                }
                node.IsTransmit = this.checkBoxDataForward.Checked;
                double Antenna_x;
                double Antenna_y;
                double Antenna_h;
                double Eatwater;
                // All four fields must parse, or none of them is written. Parsing uses the current
                // culture.
                if (double.TryParse(this.textBoxXCoordinate.Text.Trim(), out Antenna_x) &&
                    double.TryParse(this.textBoxYCoordinate.Text.Trim(), out Antenna_y) &&
                    double.TryParse(this.textBoxAntennaHeight.Text.Trim(), out Antenna_h) &&
                    double.TryParse(this.textBox_Eatwater.Text, out Eatwater))
                {
                    node.Antenna_x = Antenna_x;
                    node.Antenna_y = Antenna_y;
                    node.Antenna_h = Antenna_h;
                    node.Eatwater = Eatwater;
                }
                else
                {
                    MessageBoxEx.Show(Resources.strAntennaSet);
                    return;
                }

                // IsCommunicate is stored before StartSensor runs. If StartSensor throws, the flag
                // stays true, its message is shown and the dialog stays open.
                node.IsCommunicate = checkbox_start.Checked;
                if (checkbox_start.Checked)
                {
                    try
                    {
                        node.StartSensor();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message); return;
                    }
                }
                else
                {
                    node.StopSensor();
                }
                MessageBoxEx.Show(Resources.MsgSaveSuccess);                
                this.Close(); 
            }
            catch (System.Exception ex)
            { MessageBoxEx.Show(ex.ToString()); }
        }
        /// <summary>
        /// An index of -1 matches no branch, so the visible group does not change. Each branch
        /// refills its fields from transmitOption, not from what is currently typed.
        /// </summary>
        private void comboBoxCommType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int num;
            // num is assigned inside this first test and then reused by the two later ifs.
            if ((num = this.comboBoxCommType1.SelectedIndex) == 1 || num == 3)
            {
                this.textBoxServerPort1.Text = this.transmitOption.LocalPort.ToString();
                this.setSerialPortVisible1(false);
                this.setClientVisible1(false);
                this.setServerVisible1(true);
            }
            if (num == 2 || num == 4)
            {
                this.textBoxClientIP1.Text = this.transmitOption.NetIP;
                this.textBoxClientPort1.Text = this.transmitOption.RemotePort.ToString();
                this.setSerialPortVisible1(false);
                this.setClientVisible1(true);
                this.setServerVisible1(false);
            }
            if (num == 0)
            {
                this.comboBoxCommPort1.SelectedItem = this.transmitOption.SerialPort;
                this.comboBoxBaudRate1.SelectedItem = ((int)this.transmitOption.ComBaud).ToString();
                this.comboBoxByteLength1.SelectedItem = ((int)transmitOption.CommDataBits).ToString();
                this.comboBoxCheck1.SelectedIndex = (int)transmitOption.CommParity;
                this.comboBoxStopBits1.SelectedIndex = (int)transmitOption.CommStopBits  - 1;
                this.setSerialPortVisible1(true);
                this.setClientVisible1(false);
                this.setServerVisible1(false);
            }
        }

        private void SetupUI(bool started)
        {
            this.buttonStart.Enabled = !started;
            this.buttonStop.Enabled = started;
        }
        #endregion
        #region 串口收发

        //串口数据接收事件
        private void CallbackWatch(object sender, CommDataReceivedEventArgs e)
        {
            // Switches the culture of the thread that raises the event, not the UI thread.
            System.Globalization.CultureInfo MyInvariantCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
            System.Threading.Thread.CurrentThread.CurrentCulture = MyInvariantCulture;
            // Invoke runs the update on the UI thread and blocks the raising thread until it
            // finishes.
            this.Invoke(
                new Action(() =>
                    {
                        try
                        {
                        //若界面已经释放，则退出委托动作
                        if (this.IsDisposed)
                            return;

                        {
                            // Once the box holds more than 200 lines, all of its text is dropped
                            // before the new chunk is added. The monitor therefore holds about 200
                            // lines plus one buffer.
                            if (richTextBoxOutPut.Lines.Length > 200)
                            {
                                richTextBoxOutPut.Text = "";
                            }
                            // ASCII decoding turns every byte above 127 into '?'.
                            richTextBoxOutPut.Text += Encoding.ASCII.GetString(e.Buffer);
                            // Moving the caret to the end and scrolling keeps the newest data in
                            // view.
                            richTextBoxOutPut.SelectionStart = richTextBoxOutPut.Text.Length;
                            richTextBoxOutPut.ScrollToCaret();
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }));
        }

        private void FormGPSSetting_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Detaches the monitor handler so no callback reaches the form after it closes. The
            // null sender and arguments are unused.
            this.buttonStop_Click(null, null);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (this.node != null && node.CommunicateServer != null)
            {
                // A CR LF pair is appended to the command, which is then encoded as UTF-8. Nothing
                // is sent, and the box is not cleared, when there is no node or server.
                string SenfData = this.richTextBoxOrderIn.Text + "\r\n";
                byte[] ch = System.Text.Encoding.UTF8.GetBytes(SenfData.ToCharArray());
                node.CommunicateServer.SendData(ch, 0, ch.Length);
                this.richTextBoxOrderIn.Clear();
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            this.richTextBoxOutPut.Clear();
            if (this.node != null && node.CommunicateServer != null)
            {
                // Each call adds one more subscription. Disabling Start right after keeps it to
                // one until Stop removes it.
                node.CommunicateServer.DataReceived += CallbackWatch;
            }
            this.buttonStart.Enabled = false;
            this.buttonStop.Enabled = true;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (this.node != null && node.CommunicateServer != null)
            {
                node.CommunicateServer.DataReceived -= CallbackWatch;
            }
            this.buttonStart.Enabled = true;
            this.buttonStop.Enabled = false;
        }
        /// <summary>
        /// Rebuilds the list from SerialPort.GetPortNames and skips names already listed. For
        /// example, a name reported twice appears once.
        /// </summary>
        private void addSerialPort(ComboBox combobox)
        {
            combobox.Items.Clear();
            string[] portNames = SerialPort.GetPortNames();
            foreach (string name in portNames)
            {
                SerialPort port = new SerialPort(name);
                try
                {
                    // Starts true and becomes false when the name is already present, which skips
                    // the Add.
                    bool alreadydo = true;
                    
                    foreach (var item in combobox.Items)
                    {
                        if (item.ToString() == name)
                        {
                            alreadydo = false;
                            break;
                        }
                    }
                    if (alreadydo)
                        combobox.Items.Add(name);
                }
                catch (Exception er)
                {
                    var tem = er.Message;
                }
            }
        }

        #endregion
        #region 示意图

        /// <summary>
        /// Builds the transform that maps ship coordinates to pictureBox pixels, leaving a 7%
        /// margin. Bound holds x max, y max, x min and y min, and ShipWidth and ShipHeight below
        /// assume that order.
        /// </summary>
        private void initBoat()
        {
            double rate = 0.07;
            int index = node.Ship.Index;
            // BuildBoats runs for this ship index before that index is read from BoatBounds here,
            // and from BoatShape and Circles in pictureBox_Paint.
            ProjectManager.DXF.DrawLine.BuildBoats(index);
            double[] Bound = ProjectManager.DXF.DrawLine.BoatBounds[index];
            // Makes the bounds symmetric about zero by mirroring the larger extent. For example, x
            // max 5 and x min -3 become 5 and -5, giving a width of 10, so the ship origin lands
            // at the picture centre.
            if (Bound[0] > -Bound[2])
            {
                Bound[2] = -Bound[0];
            }
            else
            {
                Bound[0] = -Bound[2];
            }
            if (Bound[1] > -Bound[3])
            {
                Bound[3] = -Bound[1];
            }
            else
            {
                Bound[1] = -Bound[3];
            }


            double ShipWidth = Bound[0] - Bound[2];
            double ShipHeight = Bound[1] - Bound[3];
            // With both extents zero the method returns, leaving an identity transform and a scale
            // of 0. If only one extent is zero, that axis's scale becomes infinity, and the other
            // axis's value is chosen.
            if (ShipWidth == 0 && ShipHeight == 0)
            { return; }
            // For example, a 200 by 160 box with a 10 by 8 ship gives 186/10 = 18.6 and 148.8/8 =
            // 18.6, and the smaller value is used.
            float scaleX = (float)((pictureBox.Width - rate * pictureBox.Width) / ShipWidth);
            float scaleY = (float)((pictureBox.Height - rate * pictureBox.Height) / ShipHeight);
            scale = (scaleX < scaleY) ? scaleX : scaleY;
            // Moves the bounds' centre to the origin. After the symmetry step this is (0,0); for
            // instance (5-5, -4+4).
            transform.Translate((float)(-Bound[2] - (ShipWidth / 2)), (float)(-Bound[1] + (ShipHeight / 2)), MatrixOrder.Append);
            // The negative Y scale flips the axis so that ship Y grows upward on screen.
            transform.Scale(this.scale, -this.scale, MatrixOrder.Append);
            // Puts the ship origin at the picture centre, for example (100,80) in a 200 by 160
            // box.
            transform.Translate(pictureBox.Width / 2f, pictureBox.Height / 2f, MatrixOrder.Append);
        }

        /// <summary>
        /// Wired to both TextChanged and LostFocus. Text that does not parse, such as a lone "-",
        /// sets X to 0 and the dot jumps to the axis until the text becomes a number.
        /// </summary>
        private void textBoxXCoordinate_LostFocus(object sender, EventArgs e)
        {
            float x = 0;
            float.TryParse(textBoxXCoordinate.Text, out x);
            antennaLocation.X = x;
            pictureBox.Invalidate();
        }
        /// <summary>
        /// Same as the X handler, for Y, on both events.
        /// </summary>
        private void textBoxYCoordinate_LostFocus(object sender, EventArgs e)
        {
            float y = 0;
            float.TryParse(textBoxYCoordinate.Text, out y);
            antennaLocation.Y = y;
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Draws the axes, the ship outline, the circles and the antenna dot. The vertical axis is
        /// labelled X with an arrow at the top, and the horizontal axis is labelled Y with an arrow
        /// at the right.
        /// </summary>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            List<Point2D[]> BoatShape = ProjectManager.DXF.DrawLine.BoatShape[node.Ship.Index];
            List<BoatLayer.Circle> Circles = ProjectManager.DXF.DrawLine.Circles[node.Ship.Index];
            Pen cadPen = new Pen(Color.White, 2);
            Pen graypen = new Pen(Color.Gray, 2);
            SolidBrush redBrush = new SolidBrush(Color.Red);
            e.Graphics.DrawLine(graypen, new PointF(pictureBox.Width / 2f, 0), new PointF(pictureBox.Width / 2f, pictureBox.Height));
            e.Graphics.DrawString("X", new Font("微软雅黑", 10.5f), redBrush, new PointF(pictureBox.Width / 2f + 8, 0));
            e.Graphics.DrawLine(graypen, new PointF(pictureBox.Width / 2f, 1), new PointF(pictureBox.Width / 2f - 8, 10));
            e.Graphics.DrawLine(graypen, new PointF(pictureBox.Width / 2f, 1), new PointF(pictureBox.Width / 2f + 8, 10));
            e.Graphics.DrawLine(graypen, new PointF(0, pictureBox.Height / 2f), new PointF(pictureBox.Width, pictureBox.Height / 2f));
            e.Graphics.DrawString("Y", new Font("微软雅黑", 10.5f), redBrush, new PointF(pictureBox.Width - 11, pictureBox.Height / 2f - 25));
            e.Graphics.DrawLine(graypen, new PointF(pictureBox.Width - 10, pictureBox.Height / 2f - 8), new PointF(pictureBox.Width - 1, pictureBox.Height / 2f));
            e.Graphics.DrawLine(graypen, new PointF(pictureBox.Width - 10, pictureBox.Height / 2f + 8), new PointF(pictureBox.Width - 1, pictureBox.Height / 2f));

            for (int i = 0; i < BoatShape.Count; i++)
            {
                PointF[] ShapePoints = new PointF[BoatShape[i].Length];

                for (int k = 0; k < BoatShape[i].Length; k++)
                {
                    // Applies the affine matrix by hand. Elements are m11, m12, m21, m22, dx, dy,
                    // so x' = m11·x + m21·y + dx and y' = m12·x + m22·y + dy.
                    ShapePoints[k].X = transform.Elements[0] * (float)BoatShape[i][k].X +
                                       transform.Elements[2] * (float)BoatShape[i][k].Y +
                                       transform.Elements[4];
                    ShapePoints[k].Y = transform.Elements[1] * (float)BoatShape[i][k].X +
                                       transform.Elements[3] * (float)BoatShape[i][k].Y +
                                       transform.Elements[5];
                }
                // DrawLines needs at least two points, so a part with fewer points is skipped.
                if (ShapePoints.Length >= 2)
                {
                    e.Graphics.DrawLines(cadPen, ShapePoints);
                }
            }
            for (int i = 0; i < Circles.Count; i++)
            {
                double x = transform.Elements[0] * Circles[i].X +
                           transform.Elements[2] * Circles[i].Y +
                           transform.Elements[4];
                double y = transform.Elements[1] * Circles[i].X +
                           transform.Elements[3] * Circles[i].Y +
                           transform.Elements[5];
                // The scale has the same size on both axes, so a circle stays a circle with its
                // radius scaled.
                double r = Circles[i].R * scale;
                e.Graphics.DrawEllipse(cadPen, (float)(x - r), (float)(y - r), (float)r * 2, (float)r * 2);
            }

            // X and Y are swapped so that antenna X runs along the vertical X axis. With the
            // example transform, X=2 and Y=1 maps to (118.6, 42.8), above and right of centre.
            PointF[] Antenna = { new PointF(antennaLocation.Y, antennaLocation.X) };

            transform.TransformPoints(Antenna);
            for (int i = 0; i < Antenna.Length; i++)
            {
                // A 10-pixel dot centred on the transformed point.
                e.Graphics.FillEllipse(redBrush, Antenna[i].X - 5, Antenna[i].Y - 5, 10, 10);
            }
        }
        #endregion
        #region HPC文件导入
        /// <summary>
        /// Returns false and leaves the lists unchanged when the Ant folder is missing. Otherwise
        /// it clears both lists and reads every file whose extension is .hpc in any case.
        /// </summary>
        private bool LoadHpcFiles()
        {
            //获取程序启动路径
            string localPath = AppDomain.CurrentDomain.BaseDirectory + "Ant";

            if (!System.IO.Directory.Exists(localPath))
                return false;


            DirectoryInfo di = new DirectoryInfo(localPath);
            List<AntannaParameter> list = new List<AntannaParameter>();

            antennaList.Clear();
            antennaTypeList.Clear();

            foreach (FileInfo nextFile in di.GetFiles())
            {
                if (Path.GetExtension(nextFile.Name).ToLower() == ".hpc")
                {
                    // The one temporary list is reused for every file. AddRange copies its items
                    // into antennaList before the next Clear.
                    list.Clear();
                    ReadHpcFile(nextFile.DirectoryName + "\\" + nextFile.Name, ref list);               
                    antennaList.AddRange(list);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the file line by line as a state machine. A start tag opens a new item (discarding
        /// one left open), an end tag stores it, and a value tag reads the next line. A parse error
        /// returns false, but items already added to antList stay there.
        /// </summary>
        private bool ReadHpcFile(string hpcfile, ref List<AntannaParameter> antList)
        {
            if (antList == null)
                return false;

            string strTemp = "";
            string[] stringTemp = null;
            char[] splitChar = ",".ToCharArray();
            StreamReader hpcFile = null;
            AntannaParameter antItem = null;

            try
            {
                hpcFile = new StreamReader(hpcfile, Encoding.Default);

                while (!hpcFile.EndOfStream)
                {
                    strTemp = hpcFile.ReadLine();
                    if (strTemp.Length == 0)
                        continue;

                    //一个天线参数起始
                    if (strTemp == HCPCV_STRAT_ANTENNA)
                    {
                        antItem = new AntannaParameter();
                    }

                    //一个天线参数结束
                    else if (strTemp == HCPCV_END_ANTENNA)
                    {
                        if (antItem != null)
                        {
                            antList.Add(antItem);
                            antItem = null;
                        }
                    }

                    //天线类型
                    else if (strTemp == HCPCV_TYPE_ANTENNA)
                    {
                        // A tag on the last line makes ReadLine return null. Here that null
                        // becomes the stored type; for the R0 tag, Split on null throws and the
                        // read ends with false.
                        strTemp = hpcFile.ReadLine();
                        if (antItem != null)
                        {
                            antItem.Type = strTemp;
                            antennaTypeList.Add(strTemp);
                        }
                            
                    }

                    //生产厂家
                    else if (strTemp == HCPCV_MANUFACTURER_ANTENNA)
                    {
                        strTemp = hpcFile.ReadLine();
                        if (antItem != null)
                        {
                            antItem.Manufacturer = strTemp;
                        }
                    }

                    //半径，第一条偏移，天线中心到底部
                    else if (strTemp == HCPCV_R0_H0_DH_ANTENNA)
                    {
                        strTemp = hpcFile.ReadLine();
                        stringTemp = strTemp.Split(splitChar);

                        if (antItem != null)
                        {
                            if (stringTemp.Length >= 1)
                                antItem.Radius = System.Convert.ToDouble(stringTemp[0]);
                            if (stringTemp.Length >= 2)
                                antItem.ToPhase = System.Convert.ToDouble(stringTemp[1]); 
                            if (stringTemp.Length >= 3)
                                antItem.ToBottom = System.Convert.ToDouble(stringTemp[2]);
                        }
                    }

                    //GPS偏移
                    else if (strTemp == HCPCV_FREQ_G01_ANTENNA)
                    {
                        // The value line is read only inside an open block. Outside a block, the
                        // next loop pass treats that value line as a tag, and it matches nothing.
                        if (antItem != null)
                        {
                            strTemp = hpcFile.ReadLine();
                            stringTemp = strTemp.Split(splitChar);
                            for (int i = 0; i < stringTemp.Length; i++)
                                antItem.OffGPS.Add(System.Convert.ToDouble(stringTemp[i]) * 0.001);
                        }
                    }

                    //GPS偏移
                    else if (strTemp == HCPCV_FREQ_G02_ANTENNA)
                    {
                        if (antItem != null)
                        {
                            strTemp = hpcFile.ReadLine();
                            stringTemp = strTemp.Split(splitChar);
                            for (int i = 0; i < stringTemp.Length; i++)
                                antItem.OffGPS.Add(System.Convert.ToDouble(stringTemp[i]) * 0.001);
                        }
                    }

                    //GLO偏移
                    else if (strTemp == HCPCV_FREQ_R01_ANTENNA)
                    {
                        if (antItem != null)
                        {
                            strTemp = hpcFile.ReadLine();
                            stringTemp = strTemp.Split(splitChar);
                            for (int i = 0; i < stringTemp.Length; i++)
                                antItem.OffGLO.Add(System.Convert.ToDouble(stringTemp[i]) * 0.001);
                        }
                    }

                    //GLO偏移
                    else if (strTemp == HCPCV_FREQ_R02_ANTENNA)
                    {
                        if (antItem != null)
                        {
                            strTemp = hpcFile.ReadLine();
                            stringTemp = strTemp.Split(splitChar);
                            for (int i = 0; i < stringTemp.Length; i++)
                                antItem.OffGLO.Add(System.Convert.ToDouble(stringTemp[i]) * 0.001);
                        }
                    }

                    //BDS偏移
                    else if (strTemp == HCPCV_FREQ_C01_ANTENNA)
                    {
                        if (antItem != null)
                        {
                            strTemp = hpcFile.ReadLine();
                            stringTemp = strTemp.Split(splitChar);
                            for (int i = 0; i < stringTemp.Length; i++)
                                antItem.OffBDS.Add(System.Convert.ToDouble(stringTemp[i]) * 0.001);
                        }
                    }

                    //BDS偏移
                    else if (strTemp == HCPCV_FREQ_C02_ANTENNA)
                    {
                        if (antItem != null)
                        {
                            strTemp = hpcFile.ReadLine();
                            stringTemp = strTemp.Split(splitChar);
                            for (int i = 0; i < stringTemp.Length; i++)
                                antItem.OffBDS.Add(System.Convert.ToDouble(stringTemp[i]) * 0.001);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
            finally
            {
                // Closes the reader on success, on the early false return, and when an exception
                // is caught.
                if (hpcFile != null)
                {
                    hpcFile.Close();
                }
            }

            return true;
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Releases the designer container when disposing is true, then the base form resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Event wiring lives here. The X and Y coordinate boxes redraw on both TextChanged and
        /// LostFocus, every combo uses noInput, the Paint event drives the diagram, and FormClosing
        /// detaches the monitor. Renaming a handler also needs the matching line here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUnmannedBoatSetting));
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.comboBoxStopBits1 = new System.Windows.Forms.ComboBox();
            this.comboBoxCheck1 = new System.Windows.Forms.ComboBox();
            this.comboBoxByteLength1 = new System.Windows.Forms.ComboBox();
            this.labelStopBits1 = new System.Windows.Forms.Label();
            this.labelCheck1 = new System.Windows.Forms.Label();
            this.labelByteLength1 = new System.Windows.Forms.Label();
            this.labelBaudRate1 = new System.Windows.Forms.Label();
            this.labelCommPort1 = new System.Windows.Forms.Label();
            this.labelCommType1 = new System.Windows.Forms.Label();
            this.labelServerPort1 = new System.Windows.Forms.Label();
            this.labelClientIP1 = new System.Windows.Forms.Label();
            this.labelClientPort1 = new System.Windows.Forms.Label();
            this.comboBoxCommType1 = new System.Windows.Forms.ComboBox();
            this.comboBoxCommPort1 = new System.Windows.Forms.ComboBox();
            this.comboBoxBaudRate1 = new System.Windows.Forms.ComboBox();
            this.checkBoxDataForward = new System.Windows.Forms.CheckBox();
            this.richTextBoxOutPut = new System.Windows.Forms.RichTextBox();
            this.richTextBoxOrderIn = new System.Windows.Forms.RichTextBox();
            this.labelOrderIn = new System.Windows.Forms.Label();
            this.textBoxServerPort1 = new System.Windows.Forms.TextBox();
            this.textBoxClientIP1 = new System.Windows.Forms.TextBox();
            this.textBoxClientPort1 = new System.Windows.Forms.TextBox();
            this.checkbox_start = new System.Windows.Forms.CheckBox();
            this.comboBoxDataFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxInstrumentType = new System.Windows.Forms.ComboBox();
            this.labelBaseID = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelCommType = new System.Windows.Forms.Label();
            this.labelClientIP = new System.Windows.Forms.Label();
            this.labelClientPort = new System.Windows.Forms.Label();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.labelInstrumentType = new System.Windows.Forms.Label();
            this.comboBoxCommType = new System.Windows.Forms.ComboBox();
            this.textBoxAntennaHeight = new System.Windows.Forms.TextBox();
            this.textBoxYCoordinate = new System.Windows.Forms.TextBox();
            this.textBoxXCoordinate = new System.Windows.Forms.TextBox();
            this.labelHCoordinate = new System.Windows.Forms.Label();
            this.labelAntennaHeight = new System.Windows.Forms.Label();
            this.labelYCoordinate = new System.Windows.Forms.Label();
            this.labelXCoordinate = new System.Windows.Forms.Label();
            this.labelAntennaCoordinate = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.labelError3 = new System.Windows.Forms.Label();
            this.labelError4 = new System.Windows.Forms.Label();
            this.labelError1 = new System.Windows.Forms.Label();
            this.labelError2 = new System.Windows.Forms.Label();
            this.textBoxBaseID = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxClientIP = new System.Windows.Forms.TextBox();
            this.textBoxClientPort = new System.Windows.Forms.TextBox();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Eatwater = new System.Windows.Forms.TextBox();
            this.label_HCoordinate = new System.Windows.Forms.Label();
            this.label_AntennaHeight = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelUnmannedBOatSet = new System.Windows.Forms.Panel();
            this.visualStudio2012DarkTheme1 = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            this.radPageViewPage2.SuspendLayout();
            this.radPageViewPage3.SuspendLayout();
            this.panelUnmannedBOatSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonStop
            // 
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonStop.ForeColor = System.Drawing.Color.Black;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonSend.ForeColor = System.Drawing.Color.Black;
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = false;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonStart.ForeColor = System.Drawing.Color.Black;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // comboBoxStopBits1
            // 
            resources.ApplyResources(this.comboBoxStopBits1, "comboBoxStopBits1");
            this.comboBoxStopBits1.FormattingEnabled = true;
            this.comboBoxStopBits1.Items.AddRange(new object[] {
            resources.GetString("comboBoxStopBits1.Items"),
            resources.GetString("comboBoxStopBits1.Items1")});
            this.comboBoxStopBits1.Name = "comboBoxStopBits1";
            this.comboBoxStopBits1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBoxCheck1
            // 
            resources.ApplyResources(this.comboBoxCheck1, "comboBoxCheck1");
            this.comboBoxCheck1.FormattingEnabled = true;
            this.comboBoxCheck1.Items.AddRange(new object[] {
            resources.GetString("comboBoxCheck1.Items"),
            resources.GetString("comboBoxCheck1.Items1"),
            resources.GetString("comboBoxCheck1.Items2")});
            this.comboBoxCheck1.Name = "comboBoxCheck1";
            this.comboBoxCheck1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBoxByteLength1
            // 
            resources.ApplyResources(this.comboBoxByteLength1, "comboBoxByteLength1");
            this.comboBoxByteLength1.FormattingEnabled = true;
            this.comboBoxByteLength1.Items.AddRange(new object[] {
            resources.GetString("comboBoxByteLength1.Items"),
            resources.GetString("comboBoxByteLength1.Items1"),
            resources.GetString("comboBoxByteLength1.Items2"),
            resources.GetString("comboBoxByteLength1.Items3")});
            this.comboBoxByteLength1.Name = "comboBoxByteLength1";
            this.comboBoxByteLength1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // labelStopBits1
            // 
            resources.ApplyResources(this.labelStopBits1, "labelStopBits1");
            this.labelStopBits1.ForeColor = System.Drawing.Color.White;
            this.labelStopBits1.Name = "labelStopBits1";
            // 
            // labelCheck1
            // 
            resources.ApplyResources(this.labelCheck1, "labelCheck1");
            this.labelCheck1.ForeColor = System.Drawing.Color.White;
            this.labelCheck1.Name = "labelCheck1";
            // 
            // labelByteLength1
            // 
            resources.ApplyResources(this.labelByteLength1, "labelByteLength1");
            this.labelByteLength1.ForeColor = System.Drawing.Color.White;
            this.labelByteLength1.Name = "labelByteLength1";
            // 
            // labelBaudRate1
            // 
            resources.ApplyResources(this.labelBaudRate1, "labelBaudRate1");
            this.labelBaudRate1.ForeColor = System.Drawing.Color.White;
            this.labelBaudRate1.Name = "labelBaudRate1";
            // 
            // labelCommPort1
            // 
            resources.ApplyResources(this.labelCommPort1, "labelCommPort1");
            this.labelCommPort1.ForeColor = System.Drawing.Color.White;
            this.labelCommPort1.Name = "labelCommPort1";
            // 
            // labelCommType1
            // 
            resources.ApplyResources(this.labelCommType1, "labelCommType1");
            this.labelCommType1.ForeColor = System.Drawing.Color.White;
            this.labelCommType1.Name = "labelCommType1";
            // 
            // labelServerPort1
            // 
            resources.ApplyResources(this.labelServerPort1, "labelServerPort1");
            this.labelServerPort1.ForeColor = System.Drawing.Color.White;
            this.labelServerPort1.Name = "labelServerPort1";
            // 
            // labelClientIP1
            // 
            resources.ApplyResources(this.labelClientIP1, "labelClientIP1");
            this.labelClientIP1.ForeColor = System.Drawing.Color.White;
            this.labelClientIP1.Name = "labelClientIP1";
            // 
            // labelClientPort1
            // 
            resources.ApplyResources(this.labelClientPort1, "labelClientPort1");
            this.labelClientPort1.ForeColor = System.Drawing.Color.White;
            this.labelClientPort1.Name = "labelClientPort1";
            // 
            // comboBoxCommType1
            // 
            resources.ApplyResources(this.comboBoxCommType1, "comboBoxCommType1");
            this.comboBoxCommType1.FormattingEnabled = true;
            this.comboBoxCommType1.Items.AddRange(new object[] {
            resources.GetString("comboBoxCommType1.Items"),
            resources.GetString("comboBoxCommType1.Items1"),
            resources.GetString("comboBoxCommType1.Items2"),
            resources.GetString("comboBoxCommType1.Items3"),
            resources.GetString("comboBoxCommType1.Items4")});
            this.comboBoxCommType1.Name = "comboBoxCommType1";
            this.comboBoxCommType1.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType1_SelectedIndexChanged);
            this.comboBoxCommType1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBoxCommPort1
            // 
            resources.ApplyResources(this.comboBoxCommPort1, "comboBoxCommPort1");
            this.comboBoxCommPort1.FormattingEnabled = true;
            this.comboBoxCommPort1.Name = "comboBoxCommPort1";
            this.comboBoxCommPort1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBoxBaudRate1
            // 
            resources.ApplyResources(this.comboBoxBaudRate1, "comboBoxBaudRate1");
            this.comboBoxBaudRate1.FormattingEnabled = true;
            this.comboBoxBaudRate1.Items.AddRange(new object[] {
            resources.GetString("comboBoxBaudRate1.Items"),
            resources.GetString("comboBoxBaudRate1.Items1"),
            resources.GetString("comboBoxBaudRate1.Items2"),
            resources.GetString("comboBoxBaudRate1.Items3"),
            resources.GetString("comboBoxBaudRate1.Items4"),
            resources.GetString("comboBoxBaudRate1.Items5"),
            resources.GetString("comboBoxBaudRate1.Items6"),
            resources.GetString("comboBoxBaudRate1.Items7")});
            this.comboBoxBaudRate1.Name = "comboBoxBaudRate1";
            this.comboBoxBaudRate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // checkBoxDataForward
            // 
            resources.ApplyResources(this.checkBoxDataForward, "checkBoxDataForward");
            this.checkBoxDataForward.ForeColor = System.Drawing.Color.White;
            this.checkBoxDataForward.Name = "checkBoxDataForward";
            // 
            // richTextBoxOutPut
            // 
            resources.ApplyResources(this.richTextBoxOutPut, "richTextBoxOutPut");
            this.richTextBoxOutPut.BackColor = System.Drawing.Color.White;
            this.richTextBoxOutPut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxOutPut.ForeColor = System.Drawing.Color.Black;
            this.richTextBoxOutPut.Name = "richTextBoxOutPut";
            // 
            // richTextBoxOrderIn
            // 
            resources.ApplyResources(this.richTextBoxOrderIn, "richTextBoxOrderIn");
            this.richTextBoxOrderIn.BackColor = System.Drawing.Color.White;
            this.richTextBoxOrderIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxOrderIn.ForeColor = System.Drawing.Color.Black;
            this.richTextBoxOrderIn.Name = "richTextBoxOrderIn";
            // 
            // labelOrderIn
            // 
            resources.ApplyResources(this.labelOrderIn, "labelOrderIn");
            this.labelOrderIn.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.labelOrderIn.ForeColor = System.Drawing.Color.White;
            this.labelOrderIn.Name = "labelOrderIn";
            // 
            // textBoxServerPort1
            // 
            resources.ApplyResources(this.textBoxServerPort1, "textBoxServerPort1");
            this.textBoxServerPort1.Name = "textBoxServerPort1";
            this.textBoxServerPort1.LostFocus += new System.EventHandler(this.textBoxServerPort1_LostFocus);
            // 
            // textBoxClientIP1
            // 
            resources.ApplyResources(this.textBoxClientIP1, "textBoxClientIP1");
            this.textBoxClientIP1.Name = "textBoxClientIP1";
            this.textBoxClientIP1.LostFocus += new System.EventHandler(this.textBoxClientIP1_LostFocus);
            // 
            // textBoxClientPort1
            // 
            resources.ApplyResources(this.textBoxClientPort1, "textBoxClientPort1");
            this.textBoxClientPort1.Name = "textBoxClientPort1";
            this.textBoxClientPort1.LostFocus += new System.EventHandler(this.textBoxClientPort1_LostFocus);
            // 
            // checkbox_start
            // 
            resources.ApplyResources(this.checkbox_start, "checkbox_start");
            this.checkbox_start.ForeColor = System.Drawing.Color.White;
            this.checkbox_start.Name = "checkbox_start";
            // 
            // comboBoxDataFormat
            // 
            resources.ApplyResources(this.comboBoxDataFormat, "comboBoxDataFormat");
            this.comboBoxDataFormat.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDataFormat.FormattingEnabled = true;
            this.comboBoxDataFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxDataFormat.Items")});
            this.comboBoxDataFormat.Name = "comboBoxDataFormat";
            this.comboBoxDataFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBoxInstrumentType
            // 
            resources.ApplyResources(this.comboBoxInstrumentType, "comboBoxInstrumentType");
            this.comboBoxInstrumentType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxInstrumentType.FormattingEnabled = true;
            this.comboBoxInstrumentType.Name = "comboBoxInstrumentType";
            this.comboBoxInstrumentType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // labelBaseID
            // 
            resources.ApplyResources(this.labelBaseID, "labelBaseID");
            this.labelBaseID.ForeColor = System.Drawing.Color.White;
            this.labelBaseID.Name = "labelBaseID";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Name = "labelPassword";
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.ForeColor = System.Drawing.Color.White;
            this.labelUserName.Name = "labelUserName";
            // 
            // labelCommType
            // 
            resources.ApplyResources(this.labelCommType, "labelCommType");
            this.labelCommType.ForeColor = System.Drawing.Color.White;
            this.labelCommType.Name = "labelCommType";
            // 
            // labelClientIP
            // 
            resources.ApplyResources(this.labelClientIP, "labelClientIP");
            this.labelClientIP.ForeColor = System.Drawing.Color.White;
            this.labelClientIP.Name = "labelClientIP";
            // 
            // labelClientPort
            // 
            resources.ApplyResources(this.labelClientPort, "labelClientPort");
            this.labelClientPort.ForeColor = System.Drawing.Color.White;
            this.labelClientPort.Name = "labelClientPort";
            // 
            // labelDataFormat
            // 
            resources.ApplyResources(this.labelDataFormat, "labelDataFormat");
            this.labelDataFormat.ForeColor = System.Drawing.Color.White;
            this.labelDataFormat.Name = "labelDataFormat";
            // 
            // labelInstrumentType
            // 
            resources.ApplyResources(this.labelInstrumentType, "labelInstrumentType");
            this.labelInstrumentType.ForeColor = System.Drawing.Color.White;
            this.labelInstrumentType.Name = "labelInstrumentType";
            // 
            // comboBoxCommType
            // 
            resources.ApplyResources(this.comboBoxCommType, "comboBoxCommType");
            this.comboBoxCommType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxCommType.FormattingEnabled = true;
            this.comboBoxCommType.Items.AddRange(new object[] {
            resources.GetString("comboBoxCommType.Items")});
            this.comboBoxCommType.Name = "comboBoxCommType";
            this.comboBoxCommType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // textBoxAntennaHeight
            // 
            resources.ApplyResources(this.textBoxAntennaHeight, "textBoxAntennaHeight");
            this.textBoxAntennaHeight.Name = "textBoxAntennaHeight";
            this.textBoxAntennaHeight.ShortcutsEnabled = false;
            // 
            // textBoxYCoordinate
            // 
            resources.ApplyResources(this.textBoxYCoordinate, "textBoxYCoordinate");
            this.textBoxYCoordinate.Name = "textBoxYCoordinate";
            this.textBoxYCoordinate.ShortcutsEnabled = false;
            this.textBoxYCoordinate.TextChanged += new System.EventHandler(this.textBoxYCoordinate_LostFocus);
            this.textBoxYCoordinate.LostFocus += new System.EventHandler(this.textBoxYCoordinate_LostFocus);
            // 
            // textBoxXCoordinate
            // 
            resources.ApplyResources(this.textBoxXCoordinate, "textBoxXCoordinate");
            this.textBoxXCoordinate.Name = "textBoxXCoordinate";
            this.textBoxXCoordinate.ShortcutsEnabled = false;
            this.textBoxXCoordinate.TextChanged += new System.EventHandler(this.textBoxXCoordinate_LostFocus);
            this.textBoxXCoordinate.LostFocus += new System.EventHandler(this.textBoxXCoordinate_LostFocus);
            // 
            // labelHCoordinate
            // 
            resources.ApplyResources(this.labelHCoordinate, "labelHCoordinate");
            this.labelHCoordinate.ForeColor = System.Drawing.Color.White;
            this.labelHCoordinate.Name = "labelHCoordinate";
            // 
            // labelAntennaHeight
            // 
            resources.ApplyResources(this.labelAntennaHeight, "labelAntennaHeight");
            this.labelAntennaHeight.ForeColor = System.Drawing.Color.White;
            this.labelAntennaHeight.Name = "labelAntennaHeight";
            // 
            // labelYCoordinate
            // 
            resources.ApplyResources(this.labelYCoordinate, "labelYCoordinate");
            this.labelYCoordinate.ForeColor = System.Drawing.Color.White;
            this.labelYCoordinate.Name = "labelYCoordinate";
            // 
            // labelXCoordinate
            // 
            resources.ApplyResources(this.labelXCoordinate, "labelXCoordinate");
            this.labelXCoordinate.ForeColor = System.Drawing.Color.White;
            this.labelXCoordinate.Name = "labelXCoordinate";
            // 
            // labelAntennaCoordinate
            // 
            resources.ApplyResources(this.labelAntennaCoordinate, "labelAntennaCoordinate");
            this.labelAntennaCoordinate.ForeColor = System.Drawing.Color.White;
            this.labelAntennaCoordinate.Name = "labelAntennaCoordinate";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // radPageView1
            // 
            resources.ApplyResources(this.radPageView1, "radPageView1");
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Controls.Add(this.radPageViewPage2);
            this.radPageView1.Controls.Add(this.radPageViewPage3);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.PageBackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.ThemeName = "VisualStudio2012Dark";
            // 
            // radPageViewPage1
            // 
            resources.ApplyResources(this.radPageViewPage1, "radPageViewPage1");
            this.radPageViewPage1.Controls.Add(this.labelError3);
            this.radPageViewPage1.Controls.Add(this.labelError4);
            this.radPageViewPage1.Controls.Add(this.labelError1);
            this.radPageViewPage1.Controls.Add(this.labelError2);
            this.radPageViewPage1.Controls.Add(this.textBoxBaseID);
            this.radPageViewPage1.Controls.Add(this.textBoxPassword);
            this.radPageViewPage1.Controls.Add(this.textBoxUserName);
            this.radPageViewPage1.Controls.Add(this.labelInstrumentType);
            this.radPageViewPage1.Controls.Add(this.checkbox_start);
            this.radPageViewPage1.Controls.Add(this.comboBoxCommType);
            this.radPageViewPage1.Controls.Add(this.labelDataFormat);
            this.radPageViewPage1.Controls.Add(this.comboBoxDataFormat);
            this.radPageViewPage1.Controls.Add(this.comboBoxInstrumentType);
            this.radPageViewPage1.Controls.Add(this.labelBaseID);
            this.radPageViewPage1.Controls.Add(this.labelPassword);
            this.radPageViewPage1.Controls.Add(this.labelCommType);
            this.radPageViewPage1.Controls.Add(this.labelUserName);
            this.radPageViewPage1.Controls.Add(this.labelClientIP);
            this.radPageViewPage1.Controls.Add(this.textBoxClientIP);
            this.radPageViewPage1.Controls.Add(this.labelClientPort);
            this.radPageViewPage1.Controls.Add(this.textBoxClientPort);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(42F, 24F);
            this.radPageViewPage1.Name = "radPageViewPage1";
            // 
            // labelError3
            // 
            resources.ApplyResources(this.labelError3, "labelError3");
            this.labelError3.ForeColor = System.Drawing.Color.Red;
            this.labelError3.Name = "labelError3";
            // 
            // labelError4
            // 
            resources.ApplyResources(this.labelError4, "labelError4");
            this.labelError4.ForeColor = System.Drawing.Color.Red;
            this.labelError4.Name = "labelError4";
            // 
            // labelError1
            // 
            resources.ApplyResources(this.labelError1, "labelError1");
            this.labelError1.ForeColor = System.Drawing.Color.Red;
            this.labelError1.Name = "labelError1";
            // 
            // labelError2
            // 
            resources.ApplyResources(this.labelError2, "labelError2");
            this.labelError2.ForeColor = System.Drawing.Color.Red;
            this.labelError2.Name = "labelError2";
            // 
            // textBoxBaseID
            // 
            resources.ApplyResources(this.textBoxBaseID, "textBoxBaseID");
            this.textBoxBaseID.ForeColor = System.Drawing.Color.Black;
            this.textBoxBaseID.Name = "textBoxBaseID";
            this.textBoxBaseID.ShortcutsEnabled = false;
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.ForeColor = System.Drawing.Color.Black;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.ShortcutsEnabled = false;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // textBoxUserName
            // 
            resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
            this.textBoxUserName.ForeColor = System.Drawing.Color.Black;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.ShortcutsEnabled = false;
            // 
            // textBoxClientIP
            // 
            resources.ApplyResources(this.textBoxClientIP, "textBoxClientIP");
            this.textBoxClientIP.ForeColor = System.Drawing.Color.Black;
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.ShortcutsEnabled = false;
            this.textBoxClientIP.LostFocus += new System.EventHandler(this.textBoxServerPort_LostFocus);
            // 
            // textBoxClientPort
            // 
            resources.ApplyResources(this.textBoxClientPort, "textBoxClientPort");
            this.textBoxClientPort.ForeColor = System.Drawing.Color.Black;
            this.textBoxClientPort.Name = "textBoxClientPort";
            this.textBoxClientPort.ShortcutsEnabled = false;
            this.textBoxClientPort.LostFocus += new System.EventHandler(this.textBoxClientPort_LostFocus);
            // 
            // radPageViewPage2
            // 
            resources.ApplyResources(this.radPageViewPage2, "radPageViewPage2");
            this.radPageViewPage2.Controls.Add(this.buttonStop);
            this.radPageViewPage2.Controls.Add(this.richTextBoxOutPut);
            this.radPageViewPage2.Controls.Add(this.buttonSend);
            this.radPageViewPage2.Controls.Add(this.textBoxClientPort1);
            this.radPageViewPage2.Controls.Add(this.buttonStart);
            this.radPageViewPage2.Controls.Add(this.textBoxClientIP1);
            this.radPageViewPage2.Controls.Add(this.textBoxServerPort1);
            this.radPageViewPage2.Controls.Add(this.labelOrderIn);
            this.radPageViewPage2.Controls.Add(this.comboBoxStopBits1);
            this.radPageViewPage2.Controls.Add(this.richTextBoxOrderIn);
            this.radPageViewPage2.Controls.Add(this.comboBoxCheck1);
            this.radPageViewPage2.Controls.Add(this.checkBoxDataForward);
            this.radPageViewPage2.Controls.Add(this.comboBoxByteLength1);
            this.radPageViewPage2.Controls.Add(this.comboBoxBaudRate1);
            this.radPageViewPage2.Controls.Add(this.labelStopBits1);
            this.radPageViewPage2.Controls.Add(this.comboBoxCommPort1);
            this.radPageViewPage2.Controls.Add(this.labelCheck1);
            this.radPageViewPage2.Controls.Add(this.comboBoxCommType1);
            this.radPageViewPage2.Controls.Add(this.labelByteLength1);
            this.radPageViewPage2.Controls.Add(this.labelClientPort1);
            this.radPageViewPage2.Controls.Add(this.labelBaudRate1);
            this.radPageViewPage2.Controls.Add(this.labelClientIP1);
            this.radPageViewPage2.Controls.Add(this.labelCommPort1);
            this.radPageViewPage2.Controls.Add(this.labelServerPort1);
            this.radPageViewPage2.Controls.Add(this.labelCommType1);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(103F, 24F);
            this.radPageViewPage2.Name = "radPageViewPage2";
            // 
            // radPageViewPage3
            // 
            resources.ApplyResources(this.radPageViewPage3, "radPageViewPage3");
            this.radPageViewPage3.Controls.Add(this.label4);
            this.radPageViewPage3.Controls.Add(this.textBox_Eatwater);
            this.radPageViewPage3.Controls.Add(this.label_HCoordinate);
            this.radPageViewPage3.Controls.Add(this.label_AntennaHeight);
            this.radPageViewPage3.Controls.Add(this.label3);
            this.radPageViewPage3.Controls.Add(this.label2);
            this.radPageViewPage3.Controls.Add(this.label1);
            this.radPageViewPage3.Controls.Add(this.textBoxAntennaHeight);
            this.radPageViewPage3.Controls.Add(this.pictureBox);
            this.radPageViewPage3.Controls.Add(this.textBoxYCoordinate);
            this.radPageViewPage3.Controls.Add(this.labelAntennaCoordinate);
            this.radPageViewPage3.Controls.Add(this.textBoxXCoordinate);
            this.radPageViewPage3.Controls.Add(this.labelXCoordinate);
            this.radPageViewPage3.Controls.Add(this.labelHCoordinate);
            this.radPageViewPage3.Controls.Add(this.labelYCoordinate);
            this.radPageViewPage3.Controls.Add(this.labelAntennaHeight);
            this.radPageViewPage3.ItemSize = new System.Drawing.SizeF(104F, 24F);
            this.radPageViewPage3.Name = "radPageViewPage3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // textBox_Eatwater
            // 
            resources.ApplyResources(this.textBox_Eatwater, "textBox_Eatwater");
            this.textBox_Eatwater.Name = "textBox_Eatwater";
            this.textBox_Eatwater.ShortcutsEnabled = false;
            // 
            // label_HCoordinate
            // 
            resources.ApplyResources(this.label_HCoordinate, "label_HCoordinate");
            this.label_HCoordinate.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.label_HCoordinate.ForeColor = System.Drawing.Color.White;
            this.label_HCoordinate.Name = "label_HCoordinate";
            // 
            // label_AntennaHeight
            // 
            resources.ApplyResources(this.label_AntennaHeight, "label_AntennaHeight");
            this.label_AntennaHeight.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.label_AntennaHeight.ForeColor = System.Drawing.Color.White;
            this.label_AntennaHeight.Name = "label_AntennaHeight";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // panelUnmannedBOatSet
            // 
            resources.ApplyResources(this.panelUnmannedBOatSet, "panelUnmannedBOatSet");
            this.panelUnmannedBOatSet.Controls.Add(this.radPageView1);
            this.panelUnmannedBOatSet.Name = "panelUnmannedBOatSet";
            // 
            // FormUnmannedBoatSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelUnmannedBOatSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUnmannedBoatSetting";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGPSSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            this.radPageViewPage1.PerformLayout();
            this.radPageViewPage2.ResumeLayout(false);
            this.radPageViewPage2.PerformLayout();
            this.radPageViewPage3.ResumeLayout(false);
            this.radPageViewPage3.PerformLayout();
            this.panelUnmannedBOatSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
