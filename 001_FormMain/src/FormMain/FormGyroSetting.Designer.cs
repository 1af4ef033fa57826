namespace FormMain
{
    partial class FormGyroSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGyroSetting));
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_Send = new System.Windows.Forms.Button();
            this.button_Start = new System.Windows.Forms.Button();
            this.label_Error3 = new System.Windows.Forms.Label();
            this.label_Error4 = new System.Windows.Forms.Label();
            this.comboBox_StopBits1 = new System.Windows.Forms.ComboBox();
            this.comboBox_Check1 = new System.Windows.Forms.ComboBox();
            this.comboBox_ByteLength1 = new System.Windows.Forms.ComboBox();
            this.label_StopBits1 = new System.Windows.Forms.Label();
            this.label_Check1 = new System.Windows.Forms.Label();
            this.label_ByteLength1 = new System.Windows.Forms.Label();
            this.label_BaudRate1 = new System.Windows.Forms.Label();
            this.label_CommPort1 = new System.Windows.Forms.Label();
            this.label_CommType1 = new System.Windows.Forms.Label();
            this.label_ServerPort1 = new System.Windows.Forms.Label();
            this.label_ClientIP1 = new System.Windows.Forms.Label();
            this.label_ClientPort1 = new System.Windows.Forms.Label();
            this.comboBox_CommType1 = new System.Windows.Forms.ComboBox();
            this.comboBox_CommPort1 = new System.Windows.Forms.ComboBox();
            this.comboBox_BaudRate1 = new System.Windows.Forms.ComboBox();
            this.checkBox_DataForward = new System.Windows.Forms.CheckBox();
            this.richTextBox_OutPut = new System.Windows.Forms.RichTextBox();
            this.richTextBox_OrderIn = new System.Windows.Forms.RichTextBox();
            this.label_OrderIn = new System.Windows.Forms.Label();
            this.textBox_ServerPort1 = new System.Windows.Forms.TextBox();
            this.textBox_ClientIP1 = new System.Windows.Forms.TextBox();
            this.textBox_ClientPort1 = new System.Windows.Forms.TextBox();
            this.checkbox_start = new System.Windows.Forms.CheckBox();
            this.comboBox_StopBits = new System.Windows.Forms.ComboBox();
            this.comboBox_Check = new System.Windows.Forms.ComboBox();
            this.comboBox_ByteLength = new System.Windows.Forms.ComboBox();
            this.comboBox_DataFormat = new System.Windows.Forms.ComboBox();
            this.label_StopBits = new System.Windows.Forms.Label();
            this.label_Check = new System.Windows.Forms.Label();
            this.label_ByteLength = new System.Windows.Forms.Label();
            this.label_BaudRate = new System.Windows.Forms.Label();
            this.label_CommPort = new System.Windows.Forms.Label();
            this.label_CommType = new System.Windows.Forms.Label();
            this.label_ServerPort = new System.Windows.Forms.Label();
            this.label_ClientIP = new System.Windows.Forms.Label();
            this.label_ClientPort = new System.Windows.Forms.Label();
            this.label_DataFormat = new System.Windows.Forms.Label();
            this.comboBox_CommType = new System.Windows.Forms.ComboBox();
            this.comboBox_CommPort = new System.Windows.Forms.ComboBox();
            this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.textBox_ServerPort = new System.Windows.Forms.TextBox();
            this.textBox_ClientIP = new System.Windows.Forms.TextBox();
            this.textBox_ClientPort = new System.Windows.Forms.TextBox();
            this.textBox_ArmLength = new System.Windows.Forms.TextBox();
            this.label_HCoordinate = new System.Windows.Forms.Label();
            this.label_AntennaHeight = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.label_Error1 = new System.Windows.Forms.Label();
            this.label_Error2 = new System.Windows.Forms.Label();
            this.cmbDirectSource = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbArmAngle = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMecArmType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoxArm2Y = new System.Windows.Forms.TextBox();
            this.txtBoxArm2X = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelGPSSet = new System.Windows.Forms.Panel();
            this.visualStudio2012DarkTheme1 = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            this.radPageViewPage2.SuspendLayout();
            this.radPageViewPage3.SuspendLayout();
            this.panelGPSSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Stop
            // 
            resources.ApplyResources(this.button_Stop, "button_Stop");
            this.button_Stop.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Stop.ForeColor = System.Drawing.Color.Black;
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.UseVisualStyleBackColor = false;
            this.button_Stop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // button_Send
            // 
            resources.ApplyResources(this.button_Send, "button_Send");
            this.button_Send.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Send.ForeColor = System.Drawing.Color.Black;
            this.button_Send.Name = "button_Send";
            this.button_Send.UseVisualStyleBackColor = false;
            this.button_Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // button_Start
            // 
            resources.ApplyResources(this.button_Start, "button_Start");
            this.button_Start.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Start.ForeColor = System.Drawing.Color.Black;
            this.button_Start.Name = "button_Start";
            this.button_Start.UseVisualStyleBackColor = false;
            this.button_Start.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // label_Error3
            // 
            resources.ApplyResources(this.label_Error3, "label_Error3");
            this.label_Error3.ForeColor = System.Drawing.Color.Red;
            this.label_Error3.Name = "label_Error3";
            // 
            // label_Error4
            // 
            resources.ApplyResources(this.label_Error4, "label_Error4");
            this.label_Error4.ForeColor = System.Drawing.Color.Red;
            this.label_Error4.Name = "label_Error4";
            // 
            // comboBox_StopBits1
            // 
            resources.ApplyResources(this.comboBox_StopBits1, "comboBox_StopBits1");
            this.comboBox_StopBits1.FormattingEnabled = true;
            this.comboBox_StopBits1.Items.AddRange(new object[] {
            resources.GetString("comboBox_StopBits1.Items"),
            resources.GetString("comboBox_StopBits1.Items1")});
            this.comboBox_StopBits1.Name = "comboBox_StopBits1";
            this.comboBox_StopBits1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_Check1
            // 
            resources.ApplyResources(this.comboBox_Check1, "comboBox_Check1");
            this.comboBox_Check1.FormattingEnabled = true;
            this.comboBox_Check1.Items.AddRange(new object[] {
            resources.GetString("comboBox_Check1.Items"),
            resources.GetString("comboBox_Check1.Items1"),
            resources.GetString("comboBox_Check1.Items2")});
            this.comboBox_Check1.Name = "comboBox_Check1";
            this.comboBox_Check1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_ByteLength1
            // 
            resources.ApplyResources(this.comboBox_ByteLength1, "comboBox_ByteLength1");
            this.comboBox_ByteLength1.FormattingEnabled = true;
            this.comboBox_ByteLength1.Items.AddRange(new object[] {
            resources.GetString("comboBox_ByteLength1.Items"),
            resources.GetString("comboBox_ByteLength1.Items1"),
            resources.GetString("comboBox_ByteLength1.Items2"),
            resources.GetString("comboBox_ByteLength1.Items3")});
            this.comboBox_ByteLength1.Name = "comboBox_ByteLength1";
            this.comboBox_ByteLength1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // label_StopBits1
            // 
            resources.ApplyResources(this.label_StopBits1, "label_StopBits1");
            this.label_StopBits1.ForeColor = System.Drawing.Color.White;
            this.label_StopBits1.Name = "label_StopBits1";
            // 
            // label_Check1
            // 
            resources.ApplyResources(this.label_Check1, "label_Check1");
            this.label_Check1.ForeColor = System.Drawing.Color.White;
            this.label_Check1.Name = "label_Check1";
            // 
            // label_ByteLength1
            // 
            resources.ApplyResources(this.label_ByteLength1, "label_ByteLength1");
            this.label_ByteLength1.ForeColor = System.Drawing.Color.White;
            this.label_ByteLength1.Name = "label_ByteLength1";
            // 
            // label_BaudRate1
            // 
            resources.ApplyResources(this.label_BaudRate1, "label_BaudRate1");
            this.label_BaudRate1.ForeColor = System.Drawing.Color.White;
            this.label_BaudRate1.Name = "label_BaudRate1";
            // 
            // label_CommPort1
            // 
            resources.ApplyResources(this.label_CommPort1, "label_CommPort1");
            this.label_CommPort1.ForeColor = System.Drawing.Color.White;
            this.label_CommPort1.Name = "label_CommPort1";
            // 
            // label_CommType1
            // 
            resources.ApplyResources(this.label_CommType1, "label_CommType1");
            this.label_CommType1.ForeColor = System.Drawing.Color.White;
            this.label_CommType1.Name = "label_CommType1";
            // 
            // label_ServerPort1
            // 
            resources.ApplyResources(this.label_ServerPort1, "label_ServerPort1");
            this.label_ServerPort1.ForeColor = System.Drawing.Color.White;
            this.label_ServerPort1.Name = "label_ServerPort1";
            // 
            // label_ClientIP1
            // 
            resources.ApplyResources(this.label_ClientIP1, "label_ClientIP1");
            this.label_ClientIP1.ForeColor = System.Drawing.Color.White;
            this.label_ClientIP1.Name = "label_ClientIP1";
            // 
            // label_ClientPort1
            // 
            resources.ApplyResources(this.label_ClientPort1, "label_ClientPort1");
            this.label_ClientPort1.ForeColor = System.Drawing.Color.White;
            this.label_ClientPort1.Name = "label_ClientPort1";
            // 
            // comboBox_CommType1
            // 
            resources.ApplyResources(this.comboBox_CommType1, "comboBox_CommType1");
            this.comboBox_CommType1.FormattingEnabled = true;
            this.comboBox_CommType1.Items.AddRange(new object[] {
            resources.GetString("comboBox_CommType1.Items"),
            resources.GetString("comboBox_CommType1.Items1"),
            resources.GetString("comboBox_CommType1.Items2"),
            resources.GetString("comboBox_CommType1.Items3"),
            resources.GetString("comboBox_CommType1.Items4")});
            this.comboBox_CommType1.Name = "comboBox_CommType1";
            this.comboBox_CommType1.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType1_SelectedIndexChanged);
            this.comboBox_CommType1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_CommPort1
            // 
            resources.ApplyResources(this.comboBox_CommPort1, "comboBox_CommPort1");
            this.comboBox_CommPort1.FormattingEnabled = true;
            this.comboBox_CommPort1.Name = "comboBox_CommPort1";
            this.comboBox_CommPort1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_BaudRate1
            // 
            resources.ApplyResources(this.comboBox_BaudRate1, "comboBox_BaudRate1");
            this.comboBox_BaudRate1.FormattingEnabled = true;
            this.comboBox_BaudRate1.Items.AddRange(new object[] {
            resources.GetString("comboBox_BaudRate1.Items"),
            resources.GetString("comboBox_BaudRate1.Items1"),
            resources.GetString("comboBox_BaudRate1.Items2"),
            resources.GetString("comboBox_BaudRate1.Items3"),
            resources.GetString("comboBox_BaudRate1.Items4"),
            resources.GetString("comboBox_BaudRate1.Items5"),
            resources.GetString("comboBox_BaudRate1.Items6"),
            resources.GetString("comboBox_BaudRate1.Items7")});
            this.comboBox_BaudRate1.Name = "comboBox_BaudRate1";
            this.comboBox_BaudRate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // checkBox_DataForward
            // 
            resources.ApplyResources(this.checkBox_DataForward, "checkBox_DataForward");
            this.checkBox_DataForward.ForeColor = System.Drawing.Color.White;
            this.checkBox_DataForward.Name = "checkBox_DataForward";
            // 
            // richTextBox_OutPut
            // 
            resources.ApplyResources(this.richTextBox_OutPut, "richTextBox_OutPut");
            this.richTextBox_OutPut.BackColor = System.Drawing.Color.White;
            this.richTextBox_OutPut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_OutPut.ForeColor = System.Drawing.Color.Black;
            this.richTextBox_OutPut.Name = "richTextBox_OutPut";
            // 
            // richTextBox_OrderIn
            // 
            resources.ApplyResources(this.richTextBox_OrderIn, "richTextBox_OrderIn");
            this.richTextBox_OrderIn.BackColor = System.Drawing.Color.White;
            this.richTextBox_OrderIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_OrderIn.ForeColor = System.Drawing.Color.Black;
            this.richTextBox_OrderIn.Name = "richTextBox_OrderIn";
            // 
            // label_OrderIn
            // 
            resources.ApplyResources(this.label_OrderIn, "label_OrderIn");
            this.label_OrderIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.label_OrderIn.ForeColor = System.Drawing.Color.White;
            this.label_OrderIn.Name = "label_OrderIn";
            // 
            // textBox_ServerPort1
            // 
            resources.ApplyResources(this.textBox_ServerPort1, "textBox_ServerPort1");
            this.textBox_ServerPort1.Name = "textBox_ServerPort1";
            this.textBox_ServerPort1.LostFocus += new System.EventHandler(this.textBoxServerPort1_LostFocus);
            // 
            // textBox_ClientIP1
            // 
            resources.ApplyResources(this.textBox_ClientIP1, "textBox_ClientIP1");
            this.textBox_ClientIP1.Name = "textBox_ClientIP1";
            this.textBox_ClientIP1.LostFocus += new System.EventHandler(this.textBoxClientIP1_LostFocus);
            // 
            // textBox_ClientPort1
            // 
            resources.ApplyResources(this.textBox_ClientPort1, "textBox_ClientPort1");
            this.textBox_ClientPort1.Name = "textBox_ClientPort1";
            this.textBox_ClientPort1.LostFocus += new System.EventHandler(this.textBoxClientPort1_LostFocus);
            // 
            // checkbox_start
            // 
            resources.ApplyResources(this.checkbox_start, "checkbox_start");
            this.checkbox_start.ForeColor = System.Drawing.Color.White;
            this.checkbox_start.Name = "checkbox_start";
            // 
            // comboBox_StopBits
            // 
            resources.ApplyResources(this.comboBox_StopBits, "comboBox_StopBits");
            this.comboBox_StopBits.ForeColor = System.Drawing.Color.Black;
            this.comboBox_StopBits.FormattingEnabled = true;
            this.comboBox_StopBits.Items.AddRange(new object[] {
            resources.GetString("comboBox_StopBits.Items"),
            resources.GetString("comboBox_StopBits.Items1")});
            this.comboBox_StopBits.Name = "comboBox_StopBits";
            this.comboBox_StopBits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_Check
            // 
            resources.ApplyResources(this.comboBox_Check, "comboBox_Check");
            this.comboBox_Check.ForeColor = System.Drawing.Color.Black;
            this.comboBox_Check.FormattingEnabled = true;
            this.comboBox_Check.Items.AddRange(new object[] {
            resources.GetString("comboBox_Check.Items"),
            resources.GetString("comboBox_Check.Items1"),
            resources.GetString("comboBox_Check.Items2")});
            this.comboBox_Check.Name = "comboBox_Check";
            this.comboBox_Check.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_ByteLength
            // 
            resources.ApplyResources(this.comboBox_ByteLength, "comboBox_ByteLength");
            this.comboBox_ByteLength.ForeColor = System.Drawing.Color.Black;
            this.comboBox_ByteLength.FormattingEnabled = true;
            this.comboBox_ByteLength.Items.AddRange(new object[] {
            resources.GetString("comboBox_ByteLength.Items"),
            resources.GetString("comboBox_ByteLength.Items1"),
            resources.GetString("comboBox_ByteLength.Items2"),
            resources.GetString("comboBox_ByteLength.Items3")});
            this.comboBox_ByteLength.Name = "comboBox_ByteLength";
            this.comboBox_ByteLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_DataFormat
            // 
            resources.ApplyResources(this.comboBox_DataFormat, "comboBox_DataFormat");
            this.comboBox_DataFormat.ForeColor = System.Drawing.Color.Black;
            this.comboBox_DataFormat.FormattingEnabled = true;
            this.comboBox_DataFormat.Items.AddRange(new object[] {
            resources.GetString("comboBox_DataFormat.Items"),
            resources.GetString("comboBox_DataFormat.Items1"),
            resources.GetString("comboBox_DataFormat.Items2")});
            this.comboBox_DataFormat.Name = "comboBox_DataFormat";
            this.comboBox_DataFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // label_StopBits
            // 
            resources.ApplyResources(this.label_StopBits, "label_StopBits");
            this.label_StopBits.ForeColor = System.Drawing.Color.White;
            this.label_StopBits.Name = "label_StopBits";
            // 
            // label_Check
            // 
            resources.ApplyResources(this.label_Check, "label_Check");
            this.label_Check.ForeColor = System.Drawing.Color.White;
            this.label_Check.Name = "label_Check";
            // 
            // label_ByteLength
            // 
            resources.ApplyResources(this.label_ByteLength, "label_ByteLength");
            this.label_ByteLength.ForeColor = System.Drawing.Color.White;
            this.label_ByteLength.Name = "label_ByteLength";
            // 
            // label_BaudRate
            // 
            resources.ApplyResources(this.label_BaudRate, "label_BaudRate");
            this.label_BaudRate.ForeColor = System.Drawing.Color.White;
            this.label_BaudRate.Name = "label_BaudRate";
            // 
            // label_CommPort
            // 
            resources.ApplyResources(this.label_CommPort, "label_CommPort");
            this.label_CommPort.ForeColor = System.Drawing.Color.White;
            this.label_CommPort.Name = "label_CommPort";
            // 
            // label_CommType
            // 
            resources.ApplyResources(this.label_CommType, "label_CommType");
            this.label_CommType.ForeColor = System.Drawing.Color.White;
            this.label_CommType.Name = "label_CommType";
            // 
            // label_ServerPort
            // 
            resources.ApplyResources(this.label_ServerPort, "label_ServerPort");
            this.label_ServerPort.ForeColor = System.Drawing.Color.White;
            this.label_ServerPort.Name = "label_ServerPort";
            // 
            // label_ClientIP
            // 
            resources.ApplyResources(this.label_ClientIP, "label_ClientIP");
            this.label_ClientIP.ForeColor = System.Drawing.Color.White;
            this.label_ClientIP.Name = "label_ClientIP";
            // 
            // label_ClientPort
            // 
            resources.ApplyResources(this.label_ClientPort, "label_ClientPort");
            this.label_ClientPort.ForeColor = System.Drawing.Color.White;
            this.label_ClientPort.Name = "label_ClientPort";
            // 
            // label_DataFormat
            // 
            resources.ApplyResources(this.label_DataFormat, "label_DataFormat");
            this.label_DataFormat.ForeColor = System.Drawing.Color.White;
            this.label_DataFormat.Name = "label_DataFormat";
            // 
            // comboBox_CommType
            // 
            resources.ApplyResources(this.comboBox_CommType, "comboBox_CommType");
            this.comboBox_CommType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_CommType.ForeColor = System.Drawing.Color.Black;
            this.comboBox_CommType.FormattingEnabled = true;
            this.comboBox_CommType.Items.AddRange(new object[] {
            resources.GetString("comboBox_CommType.Items"),
            resources.GetString("comboBox_CommType.Items1"),
            resources.GetString("comboBox_CommType.Items2"),
            resources.GetString("comboBox_CommType.Items3"),
            resources.GetString("comboBox_CommType.Items4")});
            this.comboBox_CommType.Name = "comboBox_CommType";
            this.comboBox_CommType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType_SelectedIndexChanged);
            this.comboBox_CommType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_CommPort
            // 
            resources.ApplyResources(this.comboBox_CommPort, "comboBox_CommPort");
            this.comboBox_CommPort.ForeColor = System.Drawing.Color.Black;
            this.comboBox_CommPort.FormattingEnabled = true;
            this.comboBox_CommPort.Items.AddRange(new object[] {
            resources.GetString("comboBox_CommPort.Items")});
            this.comboBox_CommPort.Name = "comboBox_CommPort";
            this.comboBox_CommPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_BaudRate
            // 
            resources.ApplyResources(this.comboBox_BaudRate, "comboBox_BaudRate");
            this.comboBox_BaudRate.ForeColor = System.Drawing.Color.Black;
            this.comboBox_BaudRate.FormattingEnabled = true;
            this.comboBox_BaudRate.Items.AddRange(new object[] {
            resources.GetString("comboBox_BaudRate.Items"),
            resources.GetString("comboBox_BaudRate.Items1"),
            resources.GetString("comboBox_BaudRate.Items2"),
            resources.GetString("comboBox_BaudRate.Items3"),
            resources.GetString("comboBox_BaudRate.Items4"),
            resources.GetString("comboBox_BaudRate.Items5"),
            resources.GetString("comboBox_BaudRate.Items6"),
            resources.GetString("comboBox_BaudRate.Items7")});
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            this.comboBox_BaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // textBox_ServerPort
            // 
            resources.ApplyResources(this.textBox_ServerPort, "textBox_ServerPort");
            this.textBox_ServerPort.ForeColor = System.Drawing.Color.Black;
            this.textBox_ServerPort.Name = "textBox_ServerPort";
            this.textBox_ServerPort.LostFocus += new System.EventHandler(this.textBoxServerPort_LostFocus);
            // 
            // textBox_ClientIP
            // 
            resources.ApplyResources(this.textBox_ClientIP, "textBox_ClientIP");
            this.textBox_ClientIP.ForeColor = System.Drawing.Color.Black;
            this.textBox_ClientIP.Name = "textBox_ClientIP";
            this.textBox_ClientIP.LostFocus += new System.EventHandler(this.textBoxClientIP_LostFocus);
            // 
            // textBox_ClientPort
            // 
            resources.ApplyResources(this.textBox_ClientPort, "textBox_ClientPort");
            this.textBox_ClientPort.ForeColor = System.Drawing.Color.Black;
            this.textBox_ClientPort.Name = "textBox_ClientPort";
            this.textBox_ClientPort.LostFocus += new System.EventHandler(this.textBoxClientPort_LostFocus);
            // 
            // textBox_ArmLength
            // 
            resources.ApplyResources(this.textBox_ArmLength, "textBox_ArmLength");
            this.textBox_ArmLength.Name = "textBox_ArmLength";
            // 增加屏蔽粘贴功能
            this.textBox_ArmLength.ShortcutsEnabled = false;
            // 
            // label_HCoordinate
            // 
            resources.ApplyResources(this.label_HCoordinate, "label_HCoordinate");
            this.label_HCoordinate.ForeColor = System.Drawing.Color.White;
            this.label_HCoordinate.Name = "label_HCoordinate";
            // 
            // label_AntennaHeight
            // 
            resources.ApplyResources(this.label_AntennaHeight, "label_AntennaHeight");
            this.label_AntennaHeight.ForeColor = System.Drawing.Color.White;
            this.label_AntennaHeight.Name = "label_AntennaHeight";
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
            this.radPageView1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Controls.Add(this.radPageViewPage2);
            this.radPageView1.Controls.Add(this.radPageViewPage3);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.PageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            // 
            // 
            // 
            this.radPageView1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 513, 413);
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.ThemeName = "VisualStudio2012Dark";
            // 
            // radPageViewPage1
            // 
            resources.ApplyResources(this.radPageViewPage1, "radPageViewPage1");
            this.radPageViewPage1.Controls.Add(this.label_Error1);
            this.radPageViewPage1.Controls.Add(this.label_Error2);
            this.radPageViewPage1.Controls.Add(this.textBox_ClientPort);
            this.radPageViewPage1.Controls.Add(this.textBox_ClientIP);
            this.radPageViewPage1.Controls.Add(this.textBox_ServerPort);
            this.radPageViewPage1.Controls.Add(this.comboBox_BaudRate);
            this.radPageViewPage1.Controls.Add(this.comboBox_StopBits);
            this.radPageViewPage1.Controls.Add(this.comboBox_CommPort);
            this.radPageViewPage1.Controls.Add(this.comboBox_Check);
            this.radPageViewPage1.Controls.Add(this.comboBox_CommType);
            this.radPageViewPage1.Controls.Add(this.comboBox_ByteLength);
            this.radPageViewPage1.Controls.Add(this.label_DataFormat);
            this.radPageViewPage1.Controls.Add(this.comboBox_DataFormat);
            this.radPageViewPage1.Controls.Add(this.label_ClientIP);
            this.radPageViewPage1.Controls.Add(this.label_StopBits);
            this.radPageViewPage1.Controls.Add(this.label_Check);
            this.radPageViewPage1.Controls.Add(this.label_CommType);
            this.radPageViewPage1.Controls.Add(this.label_ByteLength);
            this.radPageViewPage1.Controls.Add(this.label_ServerPort);
            this.radPageViewPage1.Controls.Add(this.label_CommPort);
            this.radPageViewPage1.Controls.Add(this.label_BaudRate);
            this.radPageViewPage1.Controls.Add(this.label_ClientPort);
            this.radPageViewPage1.Controls.Add(this.cmbDirectSource);
            this.radPageViewPage1.Controls.Add(this.label5);
            this.radPageViewPage1.Controls.Add(this.cmbArmAngle);
            this.radPageViewPage1.Controls.Add(this.label10);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(42F, 24F);
            this.radPageViewPage1.Name = "radPageViewPage1";
            // 
            // label_Error1
            // 
            resources.ApplyResources(this.label_Error1, "label_Error1");
            this.label_Error1.ForeColor = System.Drawing.Color.Red;
            this.label_Error1.Name = "label_Error1";
            // 
            // label_Error2
            // 
            resources.ApplyResources(this.label_Error2, "label_Error2");
            this.label_Error2.ForeColor = System.Drawing.Color.Red;
            this.label_Error2.Name = "label_Error2";
            // 
            // cmbDirectSource
            // 
            resources.ApplyResources(this.cmbDirectSource, "cmbDirectSource");
            this.cmbDirectSource.ForeColor = System.Drawing.Color.Black;
            this.cmbDirectSource.FormattingEnabled = true;
            this.cmbDirectSource.Name = "cmbDirectSource";
            this.cmbDirectSource.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // cmbArmAngle
            // 
            resources.ApplyResources(this.cmbArmAngle, "cmbArmAngle");
            this.cmbArmAngle.FormattingEnabled = true;
            this.cmbArmAngle.Name = "cmbArmAngle";
            this.cmbArmAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // radPageViewPage2
            // 
            resources.ApplyResources(this.radPageViewPage2, "radPageViewPage2");
            this.radPageViewPage2.Controls.Add(this.button_Stop);
            this.radPageViewPage2.Controls.Add(this.richTextBox_OutPut);
            this.radPageViewPage2.Controls.Add(this.button_Send);
            this.radPageViewPage2.Controls.Add(this.textBox_ClientPort1);
            this.radPageViewPage2.Controls.Add(this.button_Start);
            this.radPageViewPage2.Controls.Add(this.textBox_ClientIP1);
            this.radPageViewPage2.Controls.Add(this.label_Error3);
            this.radPageViewPage2.Controls.Add(this.textBox_ServerPort1);
            this.radPageViewPage2.Controls.Add(this.label_Error4);
            this.radPageViewPage2.Controls.Add(this.label_OrderIn);
            this.radPageViewPage2.Controls.Add(this.comboBox_StopBits1);
            this.radPageViewPage2.Controls.Add(this.richTextBox_OrderIn);
            this.radPageViewPage2.Controls.Add(this.comboBox_Check1);
            this.radPageViewPage2.Controls.Add(this.checkBox_DataForward);
            this.radPageViewPage2.Controls.Add(this.comboBox_ByteLength1);
            this.radPageViewPage2.Controls.Add(this.comboBox_BaudRate1);
            this.radPageViewPage2.Controls.Add(this.label_StopBits1);
            this.radPageViewPage2.Controls.Add(this.comboBox_CommPort1);
            this.radPageViewPage2.Controls.Add(this.label_Check1);
            this.radPageViewPage2.Controls.Add(this.comboBox_CommType1);
            this.radPageViewPage2.Controls.Add(this.label_ByteLength1);
            this.radPageViewPage2.Controls.Add(this.label_ServerPort1);
            this.radPageViewPage2.Controls.Add(this.label_CommType1);
            this.radPageViewPage2.Controls.Add(this.label_ClientIP1);
            this.radPageViewPage2.Controls.Add(this.label_CommPort1);
            this.radPageViewPage2.Controls.Add(this.label_ClientPort1);
            this.radPageViewPage2.Controls.Add(this.label_BaudRate1);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(103F, 24F);
            this.radPageViewPage2.Name = "radPageViewPage2";
            // 
            // radPageViewPage3
            // 
            resources.ApplyResources(this.radPageViewPage3, "radPageViewPage3");
            this.radPageViewPage3.Controls.Add(this.label3);
            this.radPageViewPage3.Controls.Add(this.label2);
            this.radPageViewPage3.Controls.Add(this.label1);
            this.radPageViewPage3.Controls.Add(this.cmbMecArmType);
            this.radPageViewPage3.Controls.Add(this.label7);
            this.radPageViewPage3.Controls.Add(this.label6);
            this.radPageViewPage3.Controls.Add(this.textBox_ArmLength);
            this.radPageViewPage3.Controls.Add(this.pictureBox);
            this.radPageViewPage3.Controls.Add(this.label_HCoordinate);
            this.radPageViewPage3.Controls.Add(this.label_AntennaHeight);
            this.radPageViewPage3.Controls.Add(this.txtBoxArm2Y);
            this.radPageViewPage3.Controls.Add(this.txtBoxArm2X);
            this.radPageViewPage3.Controls.Add(this.label11);
            this.radPageViewPage3.Controls.Add(this.label9);
            this.radPageViewPage3.Controls.Add(this.label8);
            this.radPageViewPage3.ItemSize = new System.Drawing.SizeF(104F, 24F);
            this.radPageViewPage3.Name = "radPageViewPage3";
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
            // cmbMecArmType
            // 
            resources.ApplyResources(this.cmbMecArmType, "cmbMecArmType");
            this.cmbMecArmType.FormattingEnabled = true;
            this.cmbMecArmType.Items.AddRange(new object[] {
            resources.GetString("cmbMecArmType.Items"),
            resources.GetString("cmbMecArmType.Items1")});
            this.cmbMecArmType.Name = "cmbMecArmType";
            this.cmbMecArmType.SelectedIndexChanged += new System.EventHandler(this.cmbMecArmType_SelectedIndexChanged);
            this.cmbMecArmType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // txtBoxArm2Y
            // 
            resources.ApplyResources(this.txtBoxArm2Y, "txtBoxArm2Y");
            this.txtBoxArm2Y.Name = "txtBoxArm2Y";
            // 
            // txtBoxArm2X
            // 
            resources.ApplyResources(this.txtBoxArm2X, "txtBoxArm2X");
            this.txtBoxArm2X.Name = "txtBoxArm2X";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // panelGPSSet
            // 
            resources.ApplyResources(this.panelGPSSet, "panelGPSSet");
            this.panelGPSSet.Controls.Add(this.radPageView1);
            this.panelGPSSet.Name = "panelGPSSet";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // FormGyroSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkbox_start);
            this.Controls.Add(this.panelGPSSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGyroSetting";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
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
            this.panelGPSSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.RichTextBox richTextBox_OutPut;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.TextBox textBox_ClientPort1;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.TextBox textBox_ClientIP1;
        private System.Windows.Forms.Label label_Error3;
        private System.Windows.Forms.TextBox textBox_ServerPort1;
        private System.Windows.Forms.Label label_Error4;
        private System.Windows.Forms.Label label_OrderIn;
        private System.Windows.Forms.ComboBox comboBox_StopBits1;
        private System.Windows.Forms.RichTextBox richTextBox_OrderIn;
        private System.Windows.Forms.ComboBox comboBox_Check1;
        private System.Windows.Forms.CheckBox checkBox_DataForward;
        private System.Windows.Forms.ComboBox comboBox_ByteLength1;
        private System.Windows.Forms.ComboBox comboBox_BaudRate1;
        private System.Windows.Forms.Label label_StopBits1;
        private System.Windows.Forms.ComboBox comboBox_CommPort1;
        private System.Windows.Forms.Label label_Check1;
        private System.Windows.Forms.ComboBox comboBox_CommType1;
        private System.Windows.Forms.Label label_ByteLength1;
        private System.Windows.Forms.Label label_ServerPort1;
        private System.Windows.Forms.Label label_CommType1;
        private System.Windows.Forms.Label label_ClientIP1;
        private System.Windows.Forms.Label label_CommPort1;
        private System.Windows.Forms.Label label_ClientPort1;
        private System.Windows.Forms.Label label_BaudRate1;
        private System.Windows.Forms.CheckBox checkbox_start;
        private System.Windows.Forms.ComboBox comboBox_StopBits;
        private System.Windows.Forms.ComboBox comboBox_Check;
        private System.Windows.Forms.TextBox textBox_ServerPort;
        private System.Windows.Forms.Label label_StopBits;
        private System.Windows.Forms.ComboBox comboBox_ByteLength;
        private System.Windows.Forms.Label label_Check;
        private System.Windows.Forms.ComboBox comboBox_DataFormat;
        private System.Windows.Forms.TextBox textBox_ClientIP;
        private System.Windows.Forms.Label label_ByteLength;
        private System.Windows.Forms.Label label_BaudRate;
        private System.Windows.Forms.Label label_CommPort;
        private System.Windows.Forms.Label label_CommType;
        private System.Windows.Forms.Label label_ServerPort;
        private System.Windows.Forms.TextBox textBox_ClientPort;
        private System.Windows.Forms.Label label_ClientIP;
        private System.Windows.Forms.Label label_ClientPort;
        private System.Windows.Forms.Label label_DataFormat;
        private System.Windows.Forms.ComboBox comboBox_CommType;
        private System.Windows.Forms.ComboBox comboBox_CommPort;
        private System.Windows.Forms.ComboBox comboBox_BaudRate;
        private System.Windows.Forms.TextBox textBox_ArmLength;
        private System.Windows.Forms.Label label_HCoordinate;
        private System.Windows.Forms.Label label_AntennaHeight;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button buttonOK;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
        private System.Windows.Forms.Label label_Error1;
        private System.Windows.Forms.Label label_Error2;
        private System.Windows.Forms.Panel panelGPSSet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbMecArmType;
        private System.Windows.Forms.ComboBox cmbDirectSource;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbArmAngle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtBoxArm2Y;
        private System.Windows.Forms.TextBox txtBoxArm2X;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
    }
}
