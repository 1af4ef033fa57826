/*
 * Edits the link, sentence format and antenna of one GNSS node in a dialog. Fill copies the node's
 * CommunicateOption and antenna values into the controls. Choosing a link kind enables only the
 * fields that kind uses. OK checks the input, writes it back into the node, starts or stops the
 * sensor, and then saves the project. The commTypes and formats arrays turn combo indexes into
 * enum values, so the resource item order of both combos must match them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using GARVIVEX.HydroNav.Communication;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// A GNSS receiver node: its link (serial, TCP, UDP or NTRIP), the sentence format it sends,
    /// its antenna, and whether it is connected.
    /// </summary>
    public partial class FormGPSSetting : RadForm
    {
        /// <summary>The link kinds of comboBoxCommType, in item order.</summary>
        private static readonly CommType[] commTypes = { CommType.Serial, CommType.NetListen, CommType.Net, CommType.UdpListen, CommType.Udp, CommType.Ntrip };

        /// <summary>The formats of comboBoxFormat, in item order.</summary>
        private static readonly GNSSFormat[] formats = { GNSSFormat.GPGGA, GNSSFormat.GNGGA, GNSSFormat.BDGGA, GNSSFormat.GPHCD, GNSSFormat.GPGGAHDT, GNSSFormat.CHCGD, GNSSFormat.CHCAP, GNSSFormat.HemisphereSPCH };

        /// <summary>
        /// Fill reads this node and buttonOK_Click writes into it; Cancel never touches it.
        /// </summary>
        private IGNSS node;

        /// <summary>
        /// Built for the node and, when the node is set to communicate, opens its link (the
        /// settings window builds one per receiver when the devices connect).
        /// </summary>
        public FormGPSSetting(IGNSS node)
        {
            // Must run before Fill, because Fill writes into the controls it creates.
            InitializeComponent();
            this.node = node;
            Fill();
            // Nothing here catches a failure of StartSensor, so it reaches whoever builds the
            // form.
            if (node.IsCommunicate)
            {
                node.StartSensor();
            }
        }

        /// <summary>
        /// The settings of the node, placed at point.
        /// </summary>
        public FormGPSSetting(Point point, IGNSS node)
        {
            InitializeComponent();
            this.node = node;
            this.Location = point;
            // Unlike the other constructor, this one does not start the sensor; the link changes
            // only through OK.
            Fill();
        }

        private void Fill()
        {
            CommOption option = node.CommunicateOption;
            // The port combo is not a DropDownList, so Text can still show a saved port that is
            // not currently present.
            foreach (string port in SerialPort.GetPortNames())
            {
                comboBoxPort.Items.Add(port);
            }
            comboBoxPort.Text = option.SerialPort;
            // Baud is matched as a string. If no item equals it, nothing is selected and
            // buttonOK_Click falls back to the second item.
            comboBoxBaud.SelectedItem = ((int)option.ComBaud).ToString();
            textBoxIP.Text = option.NetIP;
            textBoxRemotePort.Text = option.RemotePort.ToString();
            textBoxLocalPort.Text = option.LocalPort.ToString();
            textBoxMount.Text = option.BaseID;
            textBoxUser.Text = option.UserName;
            textBoxPassword.Text = option.Password;
            // Maps the enum to its combo index, for example Ntrip to 5. An unknown type falls back
            // to 0 (Serial). Setting the index also fires comboBoxCommType_SelectedIndexChanged,
            // which sets the enabled fields.
            int type = Array.IndexOf(commTypes, option.CommunicationType);
            comboBoxCommType.SelectedIndex = type < 0 ? 0 : type;
            // An unknown format falls back to index 0, GPGGA.
            int format = Array.IndexOf(formats, node.Format);
            comboBoxFormat.SelectedIndex = format < 0 ? 0 : format;
            // The antenna combo accepts free text, so any saved type shows even though only CUSTOM
            // is listed.
            comboBoxAntenna.Items.Add("CUSTOM");
            comboBoxAntenna.Text = node.AntennaType;
            textBoxToBottom.Text = node.AntennaToBottom.ToString(CultureInfo.CurrentCulture);
            textBoxX.Text = node.Antenna_x.ToString(CultureInfo.CurrentCulture);
            textBoxY.Text = node.Antenna_y.ToString(CultureInfo.CurrentCulture);
            textBoxH.Text = node.Antenna_h.ToString(CultureInfo.CurrentCulture);
            checkBoxConnect.Checked = node.IsCommunicate;
        }

        /// <summary>
        /// Enables the fields the chosen link uses.
        /// </summary>
        private void comboBoxCommType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fill has already set a valid index, and the DropDownList style keeps it in 0–5.
            CommType type = commTypes[comboBoxCommType.SelectedIndex];
            bool serial = type == CommType.Serial;
            // Client links need a remote address; listeners only need a local port.
            bool client = type == CommType.Net || type == CommType.Udp || type == CommType.Ntrip;
            comboBoxPort.Enabled = comboBoxBaud.Enabled = serial;
            textBoxIP.Enabled = textBoxRemotePort.Enabled = client;
            textBoxLocalPort.Enabled = type == CommType.NetListen || type == CommType.UdpListen;
            textBoxMount.Enabled = textBoxUser.Enabled = textBoxPassword.Enabled = type == CommType.Ntrip;
        }

        /// <summary>
        /// Takes the settings into the node, saves the project and opens or closes the link.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            CommType type = commTypes[comboBoxCommType.SelectedIndex];
            int remotePort, localPort;
            // Both ports are checked whatever the link kind, so a disabled field still needs a
            // value from 1 to 65535; "0" or "70000" is refused.
            if (!int.TryParse(textBoxRemotePort.Text.Trim(), out remotePort) || remotePort <= 0 || remotePort > 65535
                || !int.TryParse(textBoxLocalPort.Text.Trim(), out localPort) || localPort <= 0 || localPort > 65535)
            {
                MessageBoxEx.Show(Resources.Tip_CheckPortFormat);
                return;
            }
            System.Net.IPAddress ip;
            // Only Net and Udp need a literal IP; the Ntrip host is not parsed here.
            if ((type == CommType.Net || type == CommType.Udp) && !System.Net.IPAddress.TryParse(textBoxIP.Text.Trim(), out ip))
            {
                MessageBoxEx.Show(Resources.Tip_CheckIPFormat);
                return;
            }
            double toBottom, x, y, h;
            // Parsing uses the current culture, as Fill's ToString does, so the decimal separator
            // round-trips.
            if (!double.TryParse(textBoxToBottom.Text.Trim(), out toBottom) || !double.TryParse(textBoxX.Text.Trim(), out x)
                || !double.TryParse(textBoxY.Text.Trim(), out y) || !double.TryParse(textBoxH.Text.Trim(), out h))
            {
                MessageBoxEx.Show(Resources.strAntennaSet);
                return;
            }
            CommOption option = node.CommunicateOption;
            option.CommunicationType = type;
            option.SerialPort = comboBoxPort.Text.Trim();
            // Turns the selected item text, such as "9600", into the SeriBaud value with that
            // number.
            option.ComBaud = (SeriBaud)int.Parse((string)(comboBoxBaud.SelectedItem ?? comboBoxBaud.Items[1]));
            option.NetIP = textBoxIP.Text.Trim();
            option.RemotePort = remotePort;
            option.LocalPort = localPort;
            option.BaseID = textBoxMount.Text.Trim();
            option.UserName = textBoxUser.Text.Trim();
            // Unlike the other fields, the password is kept untrimmed.
            option.Password = textBoxPassword.Text;
            node.Format = formats[comboBoxFormat.SelectedIndex];
            node.AntennaType = comboBoxAntenna.Text.Trim();
            node.AntennaToBottom = toBottom;
            node.Antenna_x = x;
            node.Antenna_y = y;
            node.Antenna_h = h;
            // If the start or stop below fails, the node keeps these new values, the project is
            // not saved, and the dialog stays open.
            node.IsCommunicate = checkBoxConnect.Checked;
            try
            {
                if (node.IsCommunicate)
                {
                    node.StartSensor();
                }
                else
                {
                    node.StopSensor();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, Resources.Tip_strError);
                return;
            }
            // The project is saved only after the link has opened or closed without error.
            ProjectManager.HydroNavProject.SavePro();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
