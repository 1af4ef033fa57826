namespace FormMain
{
    using System;
    using Telerik.WinControls.UI;

    public partial class FormDepthSounder : RadForm
    {
        /// <summary>
        /// 设计器所需方法 - 不要修改
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDepthSounder));
            this.button_Remove = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.textBox_FormatName = new System.Windows.Forms.TextBox();
            this.checkbox_Start = new System.Windows.Forms.CheckBox();
            this.label_FormatName = new System.Windows.Forms.Label();
            this.comboBox_DataStyle = new System.Windows.Forms.ComboBox();
            this.label_DataStyle = new System.Windows.Forms.Label();
            this.text_BoxFaultPosition = new System.Windows.Forms.TextBox();
            this.textBox_FaultCode = new System.Windows.Forms.TextBox();
            this.textBox_NumberCorrect = new System.Windows.Forms.TextBox();
            this.textBox_RecognitionHead = new System.Windows.Forms.TextBox();
            this.textBox_RecognitionTail = new System.Windows.Forms.TextBox();
            this.textBox_StartPosition = new System.Windows.Forms.TextBox();
            this.textBox_DepthDigits = new System.Windows.Forms.TextBox();
            this.textBox_DepthMultiplier = new System.Windows.Forms.TextBox();
            this.label_FaultCharacter = new System.Windows.Forms.Label();
            this.label_FaultPosition = new System.Windows.Forms.Label();
            this.label_RecognitionHead = new System.Windows.Forms.Label();
            this.label_RecognitionTail = new System.Windows.Forms.Label();
            this.label_StartPosition = new System.Windows.Forms.Label();
            this.label_FaultCode = new System.Windows.Forms.Label();
            this.label_DepthDigits = new System.Windows.Forms.Label();
            this.label_NumberCorrect = new System.Windows.Forms.Label();
            this.label_DepthMultiplier = new System.Windows.Forms.Label();
            this.label_Statement = new System.Windows.Forms.Label();
            this.label_ErrorByte = new System.Windows.Forms.Label();
            this.label_Error = new System.Windows.Forms.Label();
            this.label_ServerPort = new System.Windows.Forms.Label();
            this.label_ClientIP = new System.Windows.Forms.Label();
            this.label_ClientPort = new System.Windows.Forms.Label();
            this.comboBox_StopBits = new System.Windows.Forms.ComboBox();
            this.comboBox_Check = new System.Windows.Forms.ComboBox();
            this.comboBox_ByteLength = new System.Windows.Forms.ComboBox();
            this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.comboBox_CommPort = new System.Windows.Forms.ComboBox();
            this.comboBox_CommType = new System.Windows.Forms.ComboBox();
            this.label_StopBits = new System.Windows.Forms.Label();
            this.label_Check = new System.Windows.Forms.Label();
            this.label_ByteLength = new System.Windows.Forms.Label();
            this.label_BaudRate = new System.Windows.Forms.Label();
            this.label_CommPort = new System.Windows.Forms.Label();
            this.label_CommType = new System.Windows.Forms.Label();
            this.textBox_ServerPort = new System.Windows.Forms.TextBox();
            this.textBox_ClientIP = new System.Windows.Forms.TextBox();
            this.textBox_ClientPort = new System.Windows.Forms.TextBox();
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
            this.richText_BoxOrderIn = new System.Windows.Forms.RichTextBox();
            this.label_OrderIn = new System.Windows.Forms.Label();
            this.textBox_ServerPort1 = new System.Windows.Forms.TextBox();
            this.textBox_ClientIP1 = new System.Windows.Forms.TextBox();
            this.textBox_ClientPort1 = new System.Windows.Forms.TextBox();
            this.textBox_EatWater = new System.Windows.Forms.TextBox();
            this.label_AntennaHeight = new System.Windows.Forms.Label();
            this.textBox_YCoordinate = new System.Windows.Forms.TextBox();
            this.textBox_XCoordinate = new System.Windows.Forms.TextBox();
            this.label_YCoordinate = new System.Windows.Forms.Label();
            this.label_XCoordinate = new System.Windows.Forms.Label();
            this.label_DepthSounderCoordinate = new System.Windows.Forms.Label();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.comboBox_FaultCharacter = new System.Windows.Forms.ComboBox();
            this.checkBoxAdDataOut = new System.Windows.Forms.CheckBox();
            this.chkSmoothDepth = new System.Windows.Forms.CheckBox();
            this.chkRawDataSave = new System.Windows.Forms.CheckBox();
            this.radPageViewPage4 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gpBoxRange = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbShift2 = new System.Windows.Forms.RadioButton();
            this.rbShift1 = new System.Windows.Forms.RadioButton();
            this.rbUsual = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBarRange = new System.Windows.Forms.TrackBar();
            this.rbRangeManual = new System.Windows.Forms.RadioButton();
            this.rbRangeAuto = new System.Windows.Forms.RadioButton();
            this.gpBoxAntiJamming = new System.Windows.Forms.GroupBox();
            this.rbAntiTrace = new System.Windows.Forms.RadioButton();
            this.rbAntiNormal = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.rbShoalClose = new System.Windows.Forms.RadioButton();
            this.rbShoalOpen = new System.Windows.Forms.RadioButton();
            this.numericUpDownShoalDepth = new System.Windows.Forms.NumericUpDown();
            this.gpBoxIncrement = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbIncrementManual = new System.Windows.Forms.RadioButton();
            this.rbIncrementAuto = new System.Windows.Forms.RadioButton();
            this.numberIncrement = new System.Windows.Forms.NumericUpDown();
            this.gpBoxSoundVelocity = new System.Windows.Forms.GroupBox();
            this.cbGetTemp = new System.Windows.Forms.CheckBox();
            this.cbCalculSaltTemp = new System.Windows.Forms.CheckBox();
            this.numericTemper = new System.Windows.Forms.NumericUpDown();
            this.numericSalt = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numberSoundVelocity = new System.Windows.Forms.NumericUpDown();
            this.groupBoxDeepFilter = new System.Windows.Forms.GroupBox();
            this.numericUpDownMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMin = new System.Windows.Forms.NumericUpDown();
            this.labelMaxDeep = new System.Windows.Forms.Label();
            this.labelMinDeep = new System.Windows.Forms.Label();
            this.gpBoxWaterLine = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numberEatWater = new System.Windows.Forms.NumericUpDown();
            this.btCheckSelf = new System.Windows.Forms.Button();
            this.btDefaultParams = new System.Windows.Forms.Button();
            this.groupBoxSpeed = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxSpeed = new System.Windows.Forms.ComboBox();
            this.groupBoxWorkModel = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxWork = new System.Windows.Forms.ComboBox();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.cmbTransmitFreq = new System.Windows.Forms.ComboBox();
            this.cmbTransmitFormat = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label_HCoordinate = new System.Windows.Forms.Label();
            this.radPageViewPage5 = new Telerik.WinControls.UI.RadPageViewPage();
            this.labelPilingStopbit = new System.Windows.Forms.Label();
            this.labelPilingCheck = new System.Windows.Forms.Label();
            this.labelPilingLength = new System.Windows.Forms.Label();
            this.labelPilingLocport = new System.Windows.Forms.Label();
            this.labelPilingBaud = new System.Windows.Forms.Label();
            this.labelPilingIP = new System.Windows.Forms.Label();
            this.labelPilingType = new System.Windows.Forms.Label();
            this.labelPilingRemotPort = new System.Windows.Forms.Label();
            this.labelPilingPort = new System.Windows.Forms.Label();
            this.txtBoxPilingLocport = new System.Windows.Forms.TextBox();
            this.txtBoxPilingRemotPort = new System.Windows.Forms.TextBox();
            this.txtBoxPilingIP = new System.Windows.Forms.TextBox();
            this.cmbPilingStopbit = new System.Windows.Forms.ComboBox();
            this.cmbPilingCheck = new System.Windows.Forms.ComboBox();
            this.cmbPilingLength = new System.Windows.Forms.ComboBox();
            this.cmbPilingBaud = new System.Windows.Forms.ComboBox();
            this.cmbPilingPort = new System.Windows.Forms.ComboBox();
            this.cmbPilingType = new System.Windows.Forms.ComboBox();
            this.chkPiling = new System.Windows.Forms.CheckBox();
            this.panelCommSet = new System.Windows.Forms.Panel();
            this.button_OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            this.radPageViewPage4.SuspendLayout();
            this.gpBoxRange.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRange)).BeginInit();
            this.gpBoxAntiJamming.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShoalDepth)).BeginInit();
            this.gpBoxIncrement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberIncrement)).BeginInit();
            this.gpBoxSoundVelocity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTemper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSalt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberSoundVelocity)).BeginInit();
            this.groupBoxDeepFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).BeginInit();
            this.gpBoxWaterLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberEatWater)).BeginInit();
            this.groupBoxSpeed.SuspendLayout();
            this.groupBoxWorkModel.SuspendLayout();
            this.radPageViewPage2.SuspendLayout();
            this.radPageViewPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.radPageViewPage5.SuspendLayout();
            this.panelCommSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Remove
            // 
            this.button_Remove.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Remove.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Remove, "button_Remove");
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.UseVisualStyleBackColor = false;
            this.button_Remove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // button_Add
            // 
            this.button_Add.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Add.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Add, "button_Add");
            this.button_Add.Name = "button_Add";
            this.button_Add.UseVisualStyleBackColor = false;
            this.button_Add.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // textBox_FormatName
            // 
            resources.ApplyResources(this.textBox_FormatName, "textBox_FormatName");
            this.textBox_FormatName.Name = "textBox_FormatName";
            this.textBox_FormatName.ShortcutsEnabled = false;
            // 
            // checkbox_Start
            // 
            resources.ApplyResources(this.checkbox_Start, "checkbox_Start");
            this.checkbox_Start.ForeColor = System.Drawing.Color.White;
            this.checkbox_Start.Name = "checkbox_Start";
            this.checkbox_Start.CheckedChanged += new System.EventHandler(this.checkbox_Start_CheckedChanged);
            // 
            // label_FormatName
            // 
            resources.ApplyResources(this.label_FormatName, "label_FormatName");
            this.label_FormatName.ForeColor = System.Drawing.Color.White;
            this.label_FormatName.Name = "label_FormatName";
            // 
            // comboBox_DataStyle
            // 
            resources.ApplyResources(this.comboBox_DataStyle, "comboBox_DataStyle");
            this.comboBox_DataStyle.FormattingEnabled = true;
            this.comboBox_DataStyle.Name = "comboBox_DataStyle";
            this.comboBox_DataStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataStyle_SelectedIndexChanged);
            this.comboBox_DataStyle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // label_DataStyle
            // 
            resources.ApplyResources(this.label_DataStyle, "label_DataStyle");
            this.label_DataStyle.ForeColor = System.Drawing.Color.White;
            this.label_DataStyle.Name = "label_DataStyle";
            // 
            // text_BoxFaultPosition
            // 
            resources.ApplyResources(this.text_BoxFaultPosition, "text_BoxFaultPosition");
            this.text_BoxFaultPosition.Name = "text_BoxFaultPosition";
            this.text_BoxFaultPosition.ShortcutsEnabled = false;
            // 
            // textBox_FaultCode
            // 
            resources.ApplyResources(this.textBox_FaultCode, "textBox_FaultCode");
            this.textBox_FaultCode.Name = "textBox_FaultCode";
            this.textBox_FaultCode.ShortcutsEnabled = false;
            // 
            // textBox_NumberCorrect
            // 
            resources.ApplyResources(this.textBox_NumberCorrect, "textBox_NumberCorrect");
            this.textBox_NumberCorrect.Name = "textBox_NumberCorrect";
            this.textBox_NumberCorrect.ShortcutsEnabled = false;
            // 
            // textBox_RecognitionHead
            // 
            resources.ApplyResources(this.textBox_RecognitionHead, "textBox_RecognitionHead");
            this.textBox_RecognitionHead.Name = "textBox_RecognitionHead";
            this.textBox_RecognitionHead.ShortcutsEnabled = false;
            // 
            // textBox_RecognitionTail
            // 
            resources.ApplyResources(this.textBox_RecognitionTail, "textBox_RecognitionTail");
            this.textBox_RecognitionTail.Name = "textBox_RecognitionTail";
            this.textBox_RecognitionTail.ShortcutsEnabled = false;
            // 
            // textBox_StartPosition
            // 
            resources.ApplyResources(this.textBox_StartPosition, "textBox_StartPosition");
            this.textBox_StartPosition.Name = "textBox_StartPosition";
            this.textBox_StartPosition.ShortcutsEnabled = false;
            // 
            // textBox_DepthDigits
            // 
            resources.ApplyResources(this.textBox_DepthDigits, "textBox_DepthDigits");
            this.textBox_DepthDigits.Name = "textBox_DepthDigits";
            this.textBox_DepthDigits.ShortcutsEnabled = false;
            // 
            // textBox_DepthMultiplier
            // 
            resources.ApplyResources(this.textBox_DepthMultiplier, "textBox_DepthMultiplier");
            this.textBox_DepthMultiplier.Name = "textBox_DepthMultiplier";
            this.textBox_DepthMultiplier.ShortcutsEnabled = false;
            // 
            // label_FaultCharacter
            // 
            resources.ApplyResources(this.label_FaultCharacter, "label_FaultCharacter");
            this.label_FaultCharacter.ForeColor = System.Drawing.Color.White;
            this.label_FaultCharacter.Name = "label_FaultCharacter";
            // 
            // label_FaultPosition
            // 
            resources.ApplyResources(this.label_FaultPosition, "label_FaultPosition");
            this.label_FaultPosition.ForeColor = System.Drawing.Color.White;
            this.label_FaultPosition.Name = "label_FaultPosition";
            // 
            // label_RecognitionHead
            // 
            resources.ApplyResources(this.label_RecognitionHead, "label_RecognitionHead");
            this.label_RecognitionHead.ForeColor = System.Drawing.Color.White;
            this.label_RecognitionHead.Name = "label_RecognitionHead";
            // 
            // label_RecognitionTail
            // 
            resources.ApplyResources(this.label_RecognitionTail, "label_RecognitionTail");
            this.label_RecognitionTail.ForeColor = System.Drawing.Color.White;
            this.label_RecognitionTail.Name = "label_RecognitionTail";
            // 
            // label_StartPosition
            // 
            resources.ApplyResources(this.label_StartPosition, "label_StartPosition");
            this.label_StartPosition.ForeColor = System.Drawing.Color.White;
            this.label_StartPosition.Name = "label_StartPosition";
            // 
            // label_FaultCode
            // 
            resources.ApplyResources(this.label_FaultCode, "label_FaultCode");
            this.label_FaultCode.ForeColor = System.Drawing.Color.White;
            this.label_FaultCode.Name = "label_FaultCode";
            // 
            // label_DepthDigits
            // 
            resources.ApplyResources(this.label_DepthDigits, "label_DepthDigits");
            this.label_DepthDigits.ForeColor = System.Drawing.Color.White;
            this.label_DepthDigits.Name = "label_DepthDigits";
            // 
            // label_NumberCorrect
            // 
            resources.ApplyResources(this.label_NumberCorrect, "label_NumberCorrect");
            this.label_NumberCorrect.ForeColor = System.Drawing.Color.White;
            this.label_NumberCorrect.Name = "label_NumberCorrect";
            // 
            // label_DepthMultiplier
            // 
            resources.ApplyResources(this.label_DepthMultiplier, "label_DepthMultiplier");
            this.label_DepthMultiplier.ForeColor = System.Drawing.Color.White;
            this.label_DepthMultiplier.Name = "label_DepthMultiplier";
            // 
            // label_Statement
            // 
            resources.ApplyResources(this.label_Statement, "label_Statement");
            this.label_Statement.ForeColor = System.Drawing.Color.White;
            this.label_Statement.Name = "label_Statement";
            // 
            // label_ErrorByte
            // 
            resources.ApplyResources(this.label_ErrorByte, "label_ErrorByte");
            this.label_ErrorByte.ForeColor = System.Drawing.Color.Red;
            this.label_ErrorByte.Name = "label_ErrorByte";
            // 
            // label_Error
            // 
            resources.ApplyResources(this.label_Error, "label_Error");
            this.label_Error.ForeColor = System.Drawing.Color.Red;
            this.label_Error.Name = "label_Error";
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
            // comboBox_StopBits
            // 
            resources.ApplyResources(this.comboBox_StopBits, "comboBox_StopBits");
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
            this.comboBox_Check.FormattingEnabled = true;
            this.comboBox_Check.Items.AddRange(new object[] {
            resources.GetString("comboBox_Check.Items"),
            resources.GetString("comboBox_Check.Items1"),
            resources.GetString("comboBox_Check.Items2")});
            this.comboBox_Check.Name = "comboBox_Check";
            this.comboBox_Check.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Check.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_ByteLength
            // 
            resources.ApplyResources(this.comboBox_ByteLength, "comboBox_ByteLength");
            this.comboBox_ByteLength.FormattingEnabled = true;
            this.comboBox_ByteLength.Items.AddRange(new object[] {
            resources.GetString("comboBox_ByteLength.Items"),
            resources.GetString("comboBox_ByteLength.Items1"),
            resources.GetString("comboBox_ByteLength.Items2"),
            resources.GetString("comboBox_ByteLength.Items3")});
            this.comboBox_ByteLength.Name = "comboBox_ByteLength";
            this.comboBox_ByteLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ByteLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_BaudRate
            // 
            resources.ApplyResources(this.comboBox_BaudRate, "comboBox_BaudRate");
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
            this.comboBox_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_CommPort
            // 
            resources.ApplyResources(this.comboBox_CommPort, "comboBox_CommPort");
            this.comboBox_CommPort.FormattingEnabled = true;
            this.comboBox_CommPort.Items.AddRange(new object[] {
            resources.GetString("comboBox_CommPort.Items"),
            resources.GetString("comboBox_CommPort.Items1"),
            resources.GetString("comboBox_CommPort.Items2"),
            resources.GetString("comboBox_CommPort.Items3"),
            resources.GetString("comboBox_CommPort.Items4"),
            resources.GetString("comboBox_CommPort.Items5"),
            resources.GetString("comboBox_CommPort.Items6"),
            resources.GetString("comboBox_CommPort.Items7"),
            resources.GetString("comboBox_CommPort.Items8"),
            resources.GetString("comboBox_CommPort.Items9")});
            this.comboBox_CommPort.Name = "comboBox_CommPort";
            this.comboBox_CommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CommPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_CommType
            // 
            resources.ApplyResources(this.comboBox_CommType, "comboBox_CommType");
            this.comboBox_CommType.FormattingEnabled = true;
            this.comboBox_CommType.Items.AddRange(new object[] {
            resources.GetString("comboBox_CommType.Items"),
            resources.GetString("comboBox_CommType.Items1"),
            resources.GetString("comboBox_CommType.Items2"),
            resources.GetString("comboBox_CommType.Items3"),
            resources.GetString("comboBox_CommType.Items4"),
            resources.GetString("comboBox_CommType.Items5"),
            resources.GetString("comboBox_CommType.Items6")});
            this.comboBox_CommType.Name = "comboBox_CommType";
            this.comboBox_CommType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CommType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType_SelectedIndexChanged);
            this.comboBox_CommType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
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
            // textBox_ServerPort
            // 
            resources.ApplyResources(this.textBox_ServerPort, "textBox_ServerPort");
            this.textBox_ServerPort.Name = "textBox_ServerPort";
            this.textBox_ServerPort.LostFocus += new System.EventHandler(this.textBoxServerPort_LostFocus);
            // 
            // textBox_ClientIP
            // 
            resources.ApplyResources(this.textBox_ClientIP, "textBox_ClientIP");
            this.textBox_ClientIP.Name = "textBox_ClientIP";
            this.textBox_ClientIP.LostFocus += new System.EventHandler(this.textBoxClientIP_LostFocus);
            // 
            // textBox_ClientPort
            // 
            resources.ApplyResources(this.textBox_ClientPort, "textBox_ClientPort");
            this.textBox_ClientPort.Name = "textBox_ClientPort";
            this.textBox_ClientPort.LostFocus += new System.EventHandler(this.textBoxClientPort_LostFocus);
            // 
            // button_Stop
            // 
            this.button_Stop.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Stop.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Stop, "button_Stop");
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.UseVisualStyleBackColor = false;
            this.button_Stop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // button_Send
            // 
            this.button_Send.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Send.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Send, "button_Send");
            this.button_Send.Name = "button_Send";
            this.button_Send.UseVisualStyleBackColor = false;
            this.button_Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // button_Start
            // 
            this.button_Start.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Start.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Start, "button_Start");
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
            this.comboBox_StopBits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.comboBox_Check1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.comboBox_ByteLength1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.comboBox_CommType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CommType1.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType1_SelectedIndexChanged);
            this.comboBox_CommType1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // comboBox_CommPort1
            // 
            resources.ApplyResources(this.comboBox_CommPort1, "comboBox_CommPort1");
            this.comboBox_CommPort1.FormattingEnabled = true;
            this.comboBox_CommPort1.Name = "comboBox_CommPort1";
            this.comboBox_CommPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.comboBox_BaudRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BaudRate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // checkBox_DataForward
            // 
            resources.ApplyResources(this.checkBox_DataForward, "checkBox_DataForward");
            this.checkBox_DataForward.ForeColor = System.Drawing.Color.White;
            this.checkBox_DataForward.Name = "checkBox_DataForward";
            this.checkBox_DataForward.CheckedChanged += new System.EventHandler(this.checkBox_DataForward_CheckedChanged_1);
            // 
            // richTextBox_OutPut
            // 
            this.richTextBox_OutPut.BackColor = System.Drawing.Color.White;
            this.richTextBox_OutPut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.richTextBox_OutPut, "richTextBox_OutPut");
            this.richTextBox_OutPut.ForeColor = System.Drawing.Color.Black;
            this.richTextBox_OutPut.Name = "richTextBox_OutPut";
            // 
            // richText_BoxOrderIn
            // 
            this.richText_BoxOrderIn.BackColor = System.Drawing.Color.White;
            this.richText_BoxOrderIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.richText_BoxOrderIn, "richText_BoxOrderIn");
            this.richText_BoxOrderIn.ForeColor = System.Drawing.Color.Black;
            this.richText_BoxOrderIn.Name = "richText_BoxOrderIn";
            // 
            // label_OrderIn
            // 
            resources.ApplyResources(this.label_OrderIn, "label_OrderIn");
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
            // textBox_EatWater
            // 
            resources.ApplyResources(this.textBox_EatWater, "textBox_EatWater");
            this.textBox_EatWater.Name = "textBox_EatWater";
            this.textBox_EatWater.ShortcutsEnabled = false;
            // 
            // label_AntennaHeight
            // 
            resources.ApplyResources(this.label_AntennaHeight, "label_AntennaHeight");
            this.label_AntennaHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.label_AntennaHeight.ForeColor = System.Drawing.Color.White;
            this.label_AntennaHeight.Name = "label_AntennaHeight";
            // 
            // textBox_YCoordinate
            // 
            resources.ApplyResources(this.textBox_YCoordinate, "textBox_YCoordinate");
            this.textBox_YCoordinate.Name = "textBox_YCoordinate";
            this.textBox_YCoordinate.ShortcutsEnabled = false;
            this.textBox_YCoordinate.TextChanged += new System.EventHandler(this.textBoxYCoordinate_LostFocus);
            this.textBox_YCoordinate.LostFocus += new System.EventHandler(this.textBoxYCoordinate_LostFocus);
            // 
            // textBox_XCoordinate
            // 
            resources.ApplyResources(this.textBox_XCoordinate, "textBox_XCoordinate");
            this.textBox_XCoordinate.Name = "textBox_XCoordinate";
            this.textBox_XCoordinate.ShortcutsEnabled = false;
            this.textBox_XCoordinate.TextChanged += new System.EventHandler(this.textBoxXCoordinate_LostFocus);
            this.textBox_XCoordinate.LostFocus += new System.EventHandler(this.textBoxXCoordinate_LostFocus);
            // 
            // label_YCoordinate
            // 
            resources.ApplyResources(this.label_YCoordinate, "label_YCoordinate");
            this.label_YCoordinate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.label_YCoordinate.ForeColor = System.Drawing.Color.White;
            this.label_YCoordinate.Name = "label_YCoordinate";
            // 
            // label_XCoordinate
            // 
            resources.ApplyResources(this.label_XCoordinate, "label_XCoordinate");
            this.label_XCoordinate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.label_XCoordinate.ForeColor = System.Drawing.Color.White;
            this.label_XCoordinate.Name = "label_XCoordinate";
            // 
            // label_DepthSounderCoordinate
            // 
            resources.ApplyResources(this.label_DepthSounderCoordinate, "label_DepthSounderCoordinate");
            this.label_DepthSounderCoordinate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.label_DepthSounderCoordinate.ForeColor = System.Drawing.Color.White;
            this.label_DepthSounderCoordinate.Name = "label_DepthSounderCoordinate";
            // 
            // radPageView1
            // 
            this.radPageView1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Controls.Add(this.radPageViewPage4);
            this.radPageView1.Controls.Add(this.radPageViewPage2);
            this.radPageView1.Controls.Add(this.radPageViewPage3);
            this.radPageView1.Controls.Add(this.radPageViewPage5);
            resources.ApplyResources(this.radPageView1, "radPageView1");
            this.radPageView1.Name = "radPageView1";
            // 
            // 
            // 
            this.radPageView1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 542, 489);
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.ThemeName = "VisualStudio2012Dark";
            this.radPageView1.SelectedPageChanged += new System.EventHandler(this.radPageView1_SelectedPageChanged);
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.radPageViewPage1.Controls.Add(this.comboBox_FaultCharacter);
            this.radPageViewPage1.Controls.Add(this.button_Remove);
            this.radPageViewPage1.Controls.Add(this.label_CommType);
            this.radPageViewPage1.Controls.Add(this.button_Add);
            this.radPageViewPage1.Controls.Add(this.textBox_FormatName);
            this.radPageViewPage1.Controls.Add(this.label_FormatName);
            this.radPageViewPage1.Controls.Add(this.label_ByteLength);
            this.radPageViewPage1.Controls.Add(this.label_DataStyle);
            this.radPageViewPage1.Controls.Add(this.label_Check);
            this.radPageViewPage1.Controls.Add(this.label_StopBits);
            this.radPageViewPage1.Controls.Add(this.text_BoxFaultPosition);
            this.radPageViewPage1.Controls.Add(this.comboBox_CommType);
            this.radPageViewPage1.Controls.Add(this.textBox_FaultCode);
            this.radPageViewPage1.Controls.Add(this.comboBox_CommPort);
            this.radPageViewPage1.Controls.Add(this.textBox_NumberCorrect);
            this.radPageViewPage1.Controls.Add(this.textBox_RecognitionHead);
            this.radPageViewPage1.Controls.Add(this.comboBox_ByteLength);
            this.radPageViewPage1.Controls.Add(this.textBox_RecognitionTail);
            this.radPageViewPage1.Controls.Add(this.comboBox_Check);
            this.radPageViewPage1.Controls.Add(this.textBox_StartPosition);
            this.radPageViewPage1.Controls.Add(this.comboBox_StopBits);
            this.radPageViewPage1.Controls.Add(this.textBox_DepthDigits);
            this.radPageViewPage1.Controls.Add(this.textBox_DepthMultiplier);
            this.radPageViewPage1.Controls.Add(this.label_FaultCharacter);
            this.radPageViewPage1.Controls.Add(this.label_FaultPosition);
            this.radPageViewPage1.Controls.Add(this.label_Error);
            this.radPageViewPage1.Controls.Add(this.label_RecognitionHead);
            this.radPageViewPage1.Controls.Add(this.label_ErrorByte);
            this.radPageViewPage1.Controls.Add(this.label_RecognitionTail);
            this.radPageViewPage1.Controls.Add(this.label_Statement);
            this.radPageViewPage1.Controls.Add(this.label_StartPosition);
            this.radPageViewPage1.Controls.Add(this.label_DepthMultiplier);
            this.radPageViewPage1.Controls.Add(this.label_FaultCode);
            this.radPageViewPage1.Controls.Add(this.label_NumberCorrect);
            this.radPageViewPage1.Controls.Add(this.label_DepthDigits);
            this.radPageViewPage1.Controls.Add(this.textBox_ClientPort);
            this.radPageViewPage1.Controls.Add(this.comboBox_BaudRate);
            this.radPageViewPage1.Controls.Add(this.textBox_ClientIP);
            this.radPageViewPage1.Controls.Add(this.textBox_ServerPort);
            this.radPageViewPage1.Controls.Add(this.label_CommPort);
            this.radPageViewPage1.Controls.Add(this.label_ClientIP);
            this.radPageViewPage1.Controls.Add(this.label_BaudRate);
            this.radPageViewPage1.Controls.Add(this.label_ClientPort);
            this.radPageViewPage1.Controls.Add(this.label_ServerPort);
            this.radPageViewPage1.Controls.Add(this.comboBox_DataStyle);
            this.radPageViewPage1.Controls.Add(this.checkBoxAdDataOut);
            this.radPageViewPage1.Controls.Add(this.chkSmoothDepth);
            this.radPageViewPage1.Controls.Add(this.chkRawDataSave);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(64F, 28F);
            resources.ApplyResources(this.radPageViewPage1, "radPageViewPage1");
            this.radPageViewPage1.Name = "radPageViewPage1";
            // 
            // comboBox_FaultCharacter
            // 
            resources.ApplyResources(this.comboBox_FaultCharacter, "comboBox_FaultCharacter");
            this.comboBox_FaultCharacter.FormattingEnabled = true;
            this.comboBox_FaultCharacter.Items.AddRange(new object[] {
            resources.GetString("comboBox_FaultCharacter.Items"),
            resources.GetString("comboBox_FaultCharacter.Items1")});
            this.comboBox_FaultCharacter.Name = "comboBox_FaultCharacter";
            this.comboBox_FaultCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBoxAdDataOut
            // 
            resources.ApplyResources(this.checkBoxAdDataOut, "checkBoxAdDataOut");
            this.checkBoxAdDataOut.ForeColor = System.Drawing.Color.White;
            this.checkBoxAdDataOut.Name = "checkBoxAdDataOut";
            this.checkBoxAdDataOut.UseVisualStyleBackColor = true;
            this.checkBoxAdDataOut.CheckedChanged += new System.EventHandler(this.checkBoxAdDataOut_CheckedChanged);
            // 
            // chkSmoothDepth
            // 
            resources.ApplyResources(this.chkSmoothDepth, "chkSmoothDepth");
            this.chkSmoothDepth.ForeColor = System.Drawing.Color.White;
            this.chkSmoothDepth.Name = "chkSmoothDepth";
            this.chkSmoothDepth.UseVisualStyleBackColor = true;
            this.chkSmoothDepth.CheckedChanged += new System.EventHandler(this.chkRawDepth_CheckedChanged);
            // 
            // chkRawDataSave
            // 
            resources.ApplyResources(this.chkRawDataSave, "chkRawDataSave");
            this.chkRawDataSave.ForeColor = System.Drawing.Color.White;
            this.chkRawDataSave.Name = "chkRawDataSave";
            this.chkRawDataSave.UseVisualStyleBackColor = true;
            this.chkRawDataSave.CheckedChanged += new System.EventHandler(this.chkRawDataSave_CheckedChanged);
            // 
            // radPageViewPage4
            // 
            this.radPageViewPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.radPageViewPage4.Controls.Add(this.gpBoxRange);
            this.radPageViewPage4.Controls.Add(this.gpBoxAntiJamming);
            this.radPageViewPage4.Controls.Add(this.groupBox1);
            this.radPageViewPage4.Controls.Add(this.gpBoxIncrement);
            this.radPageViewPage4.Controls.Add(this.gpBoxSoundVelocity);
            this.radPageViewPage4.Controls.Add(this.groupBoxDeepFilter);
            this.radPageViewPage4.Controls.Add(this.gpBoxWaterLine);
            this.radPageViewPage4.Controls.Add(this.btCheckSelf);
            this.radPageViewPage4.Controls.Add(this.btDefaultParams);
            this.radPageViewPage4.Controls.Add(this.groupBoxSpeed);
            this.radPageViewPage4.Controls.Add(this.groupBoxWorkModel);
            this.radPageViewPage4.ItemSize = new System.Drawing.SizeF(64F, 28F);
            resources.ApplyResources(this.radPageViewPage4, "radPageViewPage4");
            this.radPageViewPage4.Name = "radPageViewPage4";
            // 
            // gpBoxRange
            // 
            this.gpBoxRange.Controls.Add(this.panel1);
            this.gpBoxRange.Controls.Add(this.label8);
            this.gpBoxRange.Controls.Add(this.trackBarRange);
            this.gpBoxRange.Controls.Add(this.rbRangeManual);
            this.gpBoxRange.Controls.Add(this.rbRangeAuto);
            resources.ApplyResources(this.gpBoxRange, "gpBoxRange");
            this.gpBoxRange.ForeColor = System.Drawing.Color.White;
            this.gpBoxRange.Name = "gpBoxRange";
            this.gpBoxRange.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbShift2);
            this.panel1.Controls.Add(this.rbShift1);
            this.panel1.Controls.Add(this.rbUsual);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbShift2
            // 
            resources.ApplyResources(this.rbShift2, "rbShift2");
            this.rbShift2.Name = "rbShift2";
            this.rbShift2.TabStop = true;
            this.rbShift2.UseVisualStyleBackColor = true;
            // 
            // rbShift1
            // 
            resources.ApplyResources(this.rbShift1, "rbShift1");
            this.rbShift1.Name = "rbShift1";
            this.rbShift1.TabStop = true;
            this.rbShift1.UseVisualStyleBackColor = true;
            // 
            // rbUsual
            // 
            resources.ApplyResources(this.rbUsual, "rbUsual");
            this.rbUsual.Name = "rbUsual";
            this.rbUsual.TabStop = true;
            this.rbUsual.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // trackBarRange
            // 
            resources.ApplyResources(this.trackBarRange, "trackBarRange");
            this.trackBarRange.LargeChange = 20;
            this.trackBarRange.Maximum = 100;
            this.trackBarRange.Name = "trackBarRange";
            this.trackBarRange.SmallChange = 20;
            this.trackBarRange.TickFrequency = 20;
            this.trackBarRange.Scroll += new System.EventHandler(this.trackBarRange_Scroll);
            // 
            // rbRangeManual
            // 
            resources.ApplyResources(this.rbRangeManual, "rbRangeManual");
            this.rbRangeManual.Name = "rbRangeManual";
            this.rbRangeManual.TabStop = true;
            this.rbRangeManual.UseVisualStyleBackColor = true;
            // 
            // rbRangeAuto
            // 
            resources.ApplyResources(this.rbRangeAuto, "rbRangeAuto");
            this.rbRangeAuto.Name = "rbRangeAuto";
            this.rbRangeAuto.TabStop = true;
            this.rbRangeAuto.UseVisualStyleBackColor = true;
            this.rbRangeAuto.CheckedChanged += new System.EventHandler(this.rbRangeAuto_CheckedChanged_1);
            // 
            // gpBoxAntiJamming
            // 
            this.gpBoxAntiJamming.Controls.Add(this.rbAntiTrace);
            this.gpBoxAntiJamming.Controls.Add(this.rbAntiNormal);
            resources.ApplyResources(this.gpBoxAntiJamming, "gpBoxAntiJamming");
            this.gpBoxAntiJamming.ForeColor = System.Drawing.Color.White;
            this.gpBoxAntiJamming.Name = "gpBoxAntiJamming";
            this.gpBoxAntiJamming.TabStop = false;
            // 
            // rbAntiTrace
            // 
            resources.ApplyResources(this.rbAntiTrace, "rbAntiTrace");
            this.rbAntiTrace.Name = "rbAntiTrace";
            this.rbAntiTrace.TabStop = true;
            this.rbAntiTrace.UseVisualStyleBackColor = true;
            // 
            // rbAntiNormal
            // 
            resources.ApplyResources(this.rbAntiNormal, "rbAntiNormal");
            this.rbAntiNormal.Name = "rbAntiNormal";
            this.rbAntiNormal.TabStop = true;
            this.rbAntiNormal.UseVisualStyleBackColor = true;
            this.rbAntiNormal.CheckedChanged += new System.EventHandler(this.rbAntiNormal_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.rbShoalClose);
            this.groupBox1.Controls.Add(this.rbShoalOpen);
            this.groupBox1.Controls.Add(this.numericUpDownShoalDepth);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // rbShoalClose
            // 
            resources.ApplyResources(this.rbShoalClose, "rbShoalClose");
            this.rbShoalClose.Name = "rbShoalClose";
            this.rbShoalClose.TabStop = true;
            this.rbShoalClose.UseVisualStyleBackColor = true;
            // 
            // rbShoalOpen
            // 
            resources.ApplyResources(this.rbShoalOpen, "rbShoalOpen");
            this.rbShoalOpen.Name = "rbShoalOpen";
            this.rbShoalOpen.TabStop = true;
            this.rbShoalOpen.UseVisualStyleBackColor = true;
            this.rbShoalOpen.CheckedChanged += new System.EventHandler(this.rbShoalOpen_CheckedChanged);
            // 
            // numericUpDownShoalDepth
            // 
            this.numericUpDownShoalDepth.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownShoalDepth, "numericUpDownShoalDepth");
            this.numericUpDownShoalDepth.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownShoalDepth.Name = "numericUpDownShoalDepth";
            this.numericUpDownShoalDepth.ValueChanged += new System.EventHandler(this.numericUpDownShoalDepth_ValueChanged);
            // 
            // gpBoxIncrement
            // 
            this.gpBoxIncrement.Controls.Add(this.label5);
            this.gpBoxIncrement.Controls.Add(this.rbIncrementManual);
            this.gpBoxIncrement.Controls.Add(this.rbIncrementAuto);
            this.gpBoxIncrement.Controls.Add(this.numberIncrement);
            resources.ApplyResources(this.gpBoxIncrement, "gpBoxIncrement");
            this.gpBoxIncrement.ForeColor = System.Drawing.Color.White;
            this.gpBoxIncrement.Name = "gpBoxIncrement";
            this.gpBoxIncrement.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rbIncrementManual
            // 
            resources.ApplyResources(this.rbIncrementManual, "rbIncrementManual");
            this.rbIncrementManual.Name = "rbIncrementManual";
            this.rbIncrementManual.TabStop = true;
            this.rbIncrementManual.UseVisualStyleBackColor = true;
            // 
            // rbIncrementAuto
            // 
            resources.ApplyResources(this.rbIncrementAuto, "rbIncrementAuto");
            this.rbIncrementAuto.Name = "rbIncrementAuto";
            this.rbIncrementAuto.TabStop = true;
            this.rbIncrementAuto.UseVisualStyleBackColor = true;
            this.rbIncrementAuto.CheckedChanged += new System.EventHandler(this.rbIncrementAuto_CheckedChanged);
            // 
            // numberIncrement
            // 
            resources.ApplyResources(this.numberIncrement, "numberIncrement");
            this.numberIncrement.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numberIncrement.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numberIncrement.Name = "numberIncrement";
            this.numberIncrement.ValueChanged += new System.EventHandler(this.numberIncrement_ValueChanged);
            // 
            // gpBoxSoundVelocity
            // 
            this.gpBoxSoundVelocity.Controls.Add(this.cbGetTemp);
            this.gpBoxSoundVelocity.Controls.Add(this.cbCalculSaltTemp);
            this.gpBoxSoundVelocity.Controls.Add(this.numericTemper);
            this.gpBoxSoundVelocity.Controls.Add(this.numericSalt);
            this.gpBoxSoundVelocity.Controls.Add(this.label22);
            this.gpBoxSoundVelocity.Controls.Add(this.label23);
            this.gpBoxSoundVelocity.Controls.Add(this.label24);
            this.gpBoxSoundVelocity.Controls.Add(this.label11);
            this.gpBoxSoundVelocity.Controls.Add(this.label10);
            this.gpBoxSoundVelocity.Controls.Add(this.label6);
            this.gpBoxSoundVelocity.Controls.Add(this.numberSoundVelocity);
            resources.ApplyResources(this.gpBoxSoundVelocity, "gpBoxSoundVelocity");
            this.gpBoxSoundVelocity.ForeColor = System.Drawing.Color.White;
            this.gpBoxSoundVelocity.Name = "gpBoxSoundVelocity";
            this.gpBoxSoundVelocity.TabStop = false;
            // 
            // cbGetTemp
            // 
            resources.ApplyResources(this.cbGetTemp, "cbGetTemp");
            this.cbGetTemp.Name = "cbGetTemp";
            this.cbGetTemp.UseVisualStyleBackColor = true;
            this.cbGetTemp.CheckedChanged += new System.EventHandler(this.cbGetTemp_CheckedChanged);
            // 
            // cbCalculSaltTemp
            // 
            resources.ApplyResources(this.cbCalculSaltTemp, "cbCalculSaltTemp");
            this.cbCalculSaltTemp.Name = "cbCalculSaltTemp";
            this.cbCalculSaltTemp.UseVisualStyleBackColor = true;
            this.cbCalculSaltTemp.CheckedChanged += new System.EventHandler(this.cbCalculSaltTemp_CheckedChanged);
            // 
            // numericTemper
            // 
            this.numericTemper.DecimalPlaces = 1;
            resources.ApplyResources(this.numericTemper, "numericTemper");
            this.numericTemper.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericTemper.Name = "numericTemper";
            this.numericTemper.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericTemper.ValueChanged += new System.EventHandler(this.numericTemper_ValueChanged);
            // 
            // numericSalt
            // 
            this.numericSalt.DecimalPlaces = 1;
            resources.ApplyResources(this.numericSalt, "numericSalt");
            this.numericSalt.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericSalt.Name = "numericSalt";
            this.numericSalt.ValueChanged += new System.EventHandler(this.numericSalt_ValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // numberSoundVelocity
            // 
            this.numberSoundVelocity.DecimalPlaces = 2;
            resources.ApplyResources(this.numberSoundVelocity, "numberSoundVelocity");
            this.numberSoundVelocity.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numberSoundVelocity.Name = "numberSoundVelocity";
            this.numberSoundVelocity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberSoundVelocity.ValueChanged += new System.EventHandler(this.numberSoundVelocity_ValueChanged);
            // 
            // groupBoxDeepFilter
            // 
            this.groupBoxDeepFilter.Controls.Add(this.numericUpDownMax);
            this.groupBoxDeepFilter.Controls.Add(this.numericUpDownMin);
            this.groupBoxDeepFilter.Controls.Add(this.labelMaxDeep);
            this.groupBoxDeepFilter.Controls.Add(this.labelMinDeep);
            this.groupBoxDeepFilter.Controls.Add(this.label25);
            this.groupBoxDeepFilter.Controls.Add(this.label26);
            resources.ApplyResources(this.groupBoxDeepFilter, "groupBoxDeepFilter");
            this.groupBoxDeepFilter.ForeColor = System.Drawing.Color.White;
            this.groupBoxDeepFilter.Name = "groupBoxDeepFilter";
            this.groupBoxDeepFilter.TabStop = false;
            // 
            // numericUpDownMax
            // 
            this.numericUpDownMax.DecimalPlaces = 2;
            this.numericUpDownMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDownMax, "numericUpDownMax");
            this.numericUpDownMax.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMax.Name = "numericUpDownMax";
            this.numericUpDownMax.ValueChanged += new System.EventHandler(this.numericUpDownMax_ValueChanged);
            // 
            // numericUpDownMin
            // 
            this.numericUpDownMin.DecimalPlaces = 2;
            this.numericUpDownMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDownMin, "numericUpDownMin");
            this.numericUpDownMin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMin.Name = "numericUpDownMin";
            this.numericUpDownMin.ValueChanged += new System.EventHandler(this.numericUpDownMin_ValueChanged);
            // 
            // labelMaxDeep
            // 
            resources.ApplyResources(this.labelMaxDeep, "labelMaxDeep");
            this.labelMaxDeep.Name = "labelMaxDeep";
            // 
            // labelMinDeep
            // 
            resources.ApplyResources(this.labelMinDeep, "labelMinDeep");
            this.labelMinDeep.Name = "labelMinDeep";
            // 
            // gpBoxWaterLine
            // 
            this.gpBoxWaterLine.Controls.Add(this.label21);
            this.gpBoxWaterLine.Controls.Add(this.label4);
            this.gpBoxWaterLine.Controls.Add(this.numberEatWater);
            resources.ApplyResources(this.gpBoxWaterLine, "gpBoxWaterLine");
            this.gpBoxWaterLine.ForeColor = System.Drawing.Color.White;
            this.gpBoxWaterLine.Name = "gpBoxWaterLine";
            this.gpBoxWaterLine.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numberEatWater
            // 
            this.numberEatWater.DecimalPlaces = 3;
            resources.ApplyResources(this.numberEatWater, "numberEatWater");
            this.numberEatWater.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numberEatWater.Name = "numberEatWater";
            this.numberEatWater.ValueChanged += new System.EventHandler(this.numberEatWater_ValueChanged);
            // 
            // btCheckSelf
            // 
            this.btCheckSelf.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btCheckSelf, "btCheckSelf");
            this.btCheckSelf.ForeColor = System.Drawing.Color.Black;
            this.btCheckSelf.Name = "btCheckSelf";
            this.btCheckSelf.UseVisualStyleBackColor = false;
            this.btCheckSelf.Click += new System.EventHandler(this.btCheckSelf_Click);
            // 
            // btDefaultParams
            // 
            this.btDefaultParams.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btDefaultParams, "btDefaultParams");
            this.btDefaultParams.ForeColor = System.Drawing.Color.Black;
            this.btDefaultParams.Name = "btDefaultParams";
            this.btDefaultParams.UseVisualStyleBackColor = false;
            this.btDefaultParams.Click += new System.EventHandler(this.btSounderDefault_Click);
            // 
            // groupBoxSpeed
            // 
            this.groupBoxSpeed.Controls.Add(this.label9);
            this.groupBoxSpeed.Controls.Add(this.comboBoxSpeed);
            resources.ApplyResources(this.groupBoxSpeed, "groupBoxSpeed");
            this.groupBoxSpeed.ForeColor = System.Drawing.Color.White;
            this.groupBoxSpeed.Name = "groupBoxSpeed";
            this.groupBoxSpeed.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // comboBoxSpeed
            // 
            this.comboBoxSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpeed.FormattingEnabled = true;
            this.comboBoxSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxSpeed.Items"),
            resources.GetString("comboBoxSpeed.Items1"),
            resources.GetString("comboBoxSpeed.Items2"),
            resources.GetString("comboBoxSpeed.Items3"),
            resources.GetString("comboBoxSpeed.Items4"),
            resources.GetString("comboBoxSpeed.Items5"),
            resources.GetString("comboBoxSpeed.Items6")});
            resources.ApplyResources(this.comboBoxSpeed, "comboBoxSpeed");
            this.comboBoxSpeed.Name = "comboBoxSpeed";
            this.comboBoxSpeed.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpeed_SelectedIndexChanged);
            // 
            // groupBoxWorkModel
            // 
            this.groupBoxWorkModel.Controls.Add(this.label7);
            this.groupBoxWorkModel.Controls.Add(this.comboBoxWork);
            resources.ApplyResources(this.groupBoxWorkModel, "groupBoxWorkModel");
            this.groupBoxWorkModel.ForeColor = System.Drawing.Color.White;
            this.groupBoxWorkModel.Name = "groupBoxWorkModel";
            this.groupBoxWorkModel.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboBoxWork
            // 
            this.comboBoxWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWork.FormattingEnabled = true;
            this.comboBoxWork.Items.AddRange(new object[] {
            resources.GetString("comboBoxWork.Items"),
            resources.GetString("comboBoxWork.Items1"),
            resources.GetString("comboBoxWork.Items2"),
            resources.GetString("comboBoxWork.Items3")});
            resources.ApplyResources(this.comboBoxWork, "comboBoxWork");
            this.comboBoxWork.Name = "comboBoxWork";
            this.comboBoxWork.SelectedIndexChanged += new System.EventHandler(this.comboBoxWork_SelectedIndexChanged);
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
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
            this.radPageViewPage2.Controls.Add(this.richText_BoxOrderIn);
            this.radPageViewPage2.Controls.Add(this.comboBox_Check1);
            this.radPageViewPage2.Controls.Add(this.checkBox_DataForward);
            this.radPageViewPage2.Controls.Add(this.comboBox_ByteLength1);
            this.radPageViewPage2.Controls.Add(this.comboBox_BaudRate1);
            this.radPageViewPage2.Controls.Add(this.label_StopBits1);
            this.radPageViewPage2.Controls.Add(this.comboBox_CommPort1);
            this.radPageViewPage2.Controls.Add(this.label_Check1);
            this.radPageViewPage2.Controls.Add(this.cmbTransmitFreq);
            this.radPageViewPage2.Controls.Add(this.cmbTransmitFormat);
            this.radPageViewPage2.Controls.Add(this.comboBox_CommType1);
            this.radPageViewPage2.Controls.Add(this.label_ByteLength1);
            this.radPageViewPage2.Controls.Add(this.label_ClientPort1);
            this.radPageViewPage2.Controls.Add(this.label15);
            this.radPageViewPage2.Controls.Add(this.label_BaudRate1);
            this.radPageViewPage2.Controls.Add(this.label14);
            this.radPageViewPage2.Controls.Add(this.label_ClientIP1);
            this.radPageViewPage2.Controls.Add(this.label_CommType1);
            this.radPageViewPage2.Controls.Add(this.label_ServerPort1);
            this.radPageViewPage2.Controls.Add(this.label_CommPort1);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(64F, 28F);
            resources.ApplyResources(this.radPageViewPage2, "radPageViewPage2");
            this.radPageViewPage2.Name = "radPageViewPage2";
            // 
            // cmbTransmitFreq
            // 
            resources.ApplyResources(this.cmbTransmitFreq, "cmbTransmitFreq");
            this.cmbTransmitFreq.FormattingEnabled = true;
            this.cmbTransmitFreq.Items.AddRange(new object[] {
            resources.GetString("cmbTransmitFreq.Items"),
            resources.GetString("cmbTransmitFreq.Items1"),
            resources.GetString("cmbTransmitFreq.Items2"),
            resources.GetString("cmbTransmitFreq.Items3")});
            this.cmbTransmitFreq.Name = "cmbTransmitFreq";
            this.cmbTransmitFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransmitFreq.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType1_SelectedIndexChanged);
            this.cmbTransmitFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // cmbTransmitFormat
            // 
            resources.ApplyResources(this.cmbTransmitFormat, "cmbTransmitFormat");
            this.cmbTransmitFormat.FormattingEnabled = true;
            this.cmbTransmitFormat.Items.AddRange(new object[] {
            resources.GetString("cmbTransmitFormat.Items"),
            resources.GetString("cmbTransmitFormat.Items1")});
            this.cmbTransmitFormat.Name = "cmbTransmitFormat";
            this.cmbTransmitFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransmitFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommType1_SelectedIndexChanged);
            this.cmbTransmitFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // radPageViewPage3
            // 
            this.radPageViewPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.radPageViewPage3.Controls.Add(this.label3);
            this.radPageViewPage3.Controls.Add(this.label2);
            this.radPageViewPage3.Controls.Add(this.label1);
            this.radPageViewPage3.Controls.Add(this.textBox_EatWater);
            this.radPageViewPage3.Controls.Add(this.pictureBox);
            this.radPageViewPage3.Controls.Add(this.label_HCoordinate);
            this.radPageViewPage3.Controls.Add(this.label_DepthSounderCoordinate);
            this.radPageViewPage3.Controls.Add(this.label_AntennaHeight);
            this.radPageViewPage3.Controls.Add(this.label_XCoordinate);
            this.radPageViewPage3.Controls.Add(this.textBox_YCoordinate);
            this.radPageViewPage3.Controls.Add(this.label_YCoordinate);
            this.radPageViewPage3.Controls.Add(this.textBox_XCoordinate);
            this.radPageViewPage3.ItemSize = new System.Drawing.SizeF(64F, 28F);
            resources.ApplyResources(this.radPageViewPage3, "radPageViewPage3");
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
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            // 
            // label_HCoordinate
            // 
            resources.ApplyResources(this.label_HCoordinate, "label_HCoordinate");
            this.label_HCoordinate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.label_HCoordinate.ForeColor = System.Drawing.Color.White;
            this.label_HCoordinate.Name = "label_HCoordinate";
            // 
            // radPageViewPage5
            // 
            this.radPageViewPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.radPageViewPage5.Controls.Add(this.labelPilingStopbit);
            this.radPageViewPage5.Controls.Add(this.labelPilingCheck);
            this.radPageViewPage5.Controls.Add(this.labelPilingLength);
            this.radPageViewPage5.Controls.Add(this.labelPilingLocport);
            this.radPageViewPage5.Controls.Add(this.labelPilingBaud);
            this.radPageViewPage5.Controls.Add(this.labelPilingIP);
            this.radPageViewPage5.Controls.Add(this.labelPilingType);
            this.radPageViewPage5.Controls.Add(this.labelPilingRemotPort);
            this.radPageViewPage5.Controls.Add(this.labelPilingPort);
            this.radPageViewPage5.Controls.Add(this.txtBoxPilingLocport);
            this.radPageViewPage5.Controls.Add(this.txtBoxPilingRemotPort);
            this.radPageViewPage5.Controls.Add(this.txtBoxPilingIP);
            this.radPageViewPage5.Controls.Add(this.cmbPilingStopbit);
            this.radPageViewPage5.Controls.Add(this.cmbPilingCheck);
            this.radPageViewPage5.Controls.Add(this.cmbPilingLength);
            this.radPageViewPage5.Controls.Add(this.cmbPilingBaud);
            this.radPageViewPage5.Controls.Add(this.cmbPilingPort);
            this.radPageViewPage5.Controls.Add(this.cmbPilingType);
            this.radPageViewPage5.Controls.Add(this.chkPiling);
            this.radPageViewPage5.ItemSize = new System.Drawing.SizeF(64F, 28F);
            resources.ApplyResources(this.radPageViewPage5, "radPageViewPage5");
            this.radPageViewPage5.Name = "radPageViewPage5";
            // 
            // labelPilingStopbit
            // 
            resources.ApplyResources(this.labelPilingStopbit, "labelPilingStopbit");
            this.labelPilingStopbit.ForeColor = System.Drawing.Color.White;
            this.labelPilingStopbit.Name = "labelPilingStopbit";
            // 
            // labelPilingCheck
            // 
            resources.ApplyResources(this.labelPilingCheck, "labelPilingCheck");
            this.labelPilingCheck.ForeColor = System.Drawing.Color.White;
            this.labelPilingCheck.Name = "labelPilingCheck";
            // 
            // labelPilingLength
            // 
            resources.ApplyResources(this.labelPilingLength, "labelPilingLength");
            this.labelPilingLength.ForeColor = System.Drawing.Color.White;
            this.labelPilingLength.Name = "labelPilingLength";
            // 
            // labelPilingLocport
            // 
            resources.ApplyResources(this.labelPilingLocport, "labelPilingLocport");
            this.labelPilingLocport.ForeColor = System.Drawing.Color.White;
            this.labelPilingLocport.Name = "labelPilingLocport";
            // 
            // labelPilingBaud
            // 
            resources.ApplyResources(this.labelPilingBaud, "labelPilingBaud");
            this.labelPilingBaud.ForeColor = System.Drawing.Color.White;
            this.labelPilingBaud.Name = "labelPilingBaud";
            // 
            // labelPilingIP
            // 
            resources.ApplyResources(this.labelPilingIP, "labelPilingIP");
            this.labelPilingIP.ForeColor = System.Drawing.Color.White;
            this.labelPilingIP.Name = "labelPilingIP";
            // 
            // labelPilingType
            // 
            resources.ApplyResources(this.labelPilingType, "labelPilingType");
            this.labelPilingType.ForeColor = System.Drawing.Color.White;
            this.labelPilingType.Name = "labelPilingType";
            // 
            // labelPilingRemotPort
            // 
            resources.ApplyResources(this.labelPilingRemotPort, "labelPilingRemotPort");
            this.labelPilingRemotPort.ForeColor = System.Drawing.Color.White;
            this.labelPilingRemotPort.Name = "labelPilingRemotPort";
            // 
            // labelPilingPort
            // 
            resources.ApplyResources(this.labelPilingPort, "labelPilingPort");
            this.labelPilingPort.ForeColor = System.Drawing.Color.White;
            this.labelPilingPort.Name = "labelPilingPort";
            // 
            // txtBoxPilingLocport
            // 
            resources.ApplyResources(this.txtBoxPilingLocport, "txtBoxPilingLocport");
            this.txtBoxPilingLocport.Name = "txtBoxPilingLocport";
            this.txtBoxPilingLocport.LostFocus += new System.EventHandler(this.textBoxPilingServerPort_LostFocus);
            // 
            // txtBoxPilingRemotPort
            // 
            resources.ApplyResources(this.txtBoxPilingRemotPort, "txtBoxPilingRemotPort");
            this.txtBoxPilingRemotPort.Name = "txtBoxPilingRemotPort";
            this.txtBoxPilingRemotPort.LostFocus += new System.EventHandler(this.textBoxPilingClientPort_LostFocus);
            // 
            // txtBoxPilingIP
            // 
            resources.ApplyResources(this.txtBoxPilingIP, "txtBoxPilingIP");
            this.txtBoxPilingIP.Name = "txtBoxPilingIP";
            this.txtBoxPilingIP.LostFocus += new System.EventHandler(this.textBoxPilingClientIP_LostFocus);
            // 
            // cmbPilingStopbit
            // 
            resources.ApplyResources(this.cmbPilingStopbit, "cmbPilingStopbit");
            this.cmbPilingStopbit.FormattingEnabled = true;
            this.cmbPilingStopbit.Items.AddRange(new object[] {
            resources.GetString("cmbPilingStopbit.Items"),
            resources.GetString("cmbPilingStopbit.Items1")});
            this.cmbPilingStopbit.Name = "cmbPilingStopbit";
            this.cmbPilingStopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbPilingCheck
            // 
            resources.ApplyResources(this.cmbPilingCheck, "cmbPilingCheck");
            this.cmbPilingCheck.FormattingEnabled = true;
            this.cmbPilingCheck.Items.AddRange(new object[] {
            resources.GetString("cmbPilingCheck.Items"),
            resources.GetString("cmbPilingCheck.Items1"),
            resources.GetString("cmbPilingCheck.Items2")});
            this.cmbPilingCheck.Name = "cmbPilingCheck";
            this.cmbPilingCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbPilingLength
            // 
            resources.ApplyResources(this.cmbPilingLength, "cmbPilingLength");
            this.cmbPilingLength.FormattingEnabled = true;
            this.cmbPilingLength.Items.AddRange(new object[] {
            resources.GetString("cmbPilingLength.Items"),
            resources.GetString("cmbPilingLength.Items1"),
            resources.GetString("cmbPilingLength.Items2"),
            resources.GetString("cmbPilingLength.Items3")});
            this.cmbPilingLength.Name = "cmbPilingLength";
            this.cmbPilingLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbPilingBaud
            // 
            resources.ApplyResources(this.cmbPilingBaud, "cmbPilingBaud");
            this.cmbPilingBaud.FormattingEnabled = true;
            this.cmbPilingBaud.Items.AddRange(new object[] {
            resources.GetString("cmbPilingBaud.Items"),
            resources.GetString("cmbPilingBaud.Items1"),
            resources.GetString("cmbPilingBaud.Items2"),
            resources.GetString("cmbPilingBaud.Items3"),
            resources.GetString("cmbPilingBaud.Items4"),
            resources.GetString("cmbPilingBaud.Items5"),
            resources.GetString("cmbPilingBaud.Items6"),
            resources.GetString("cmbPilingBaud.Items7")});
            this.cmbPilingBaud.Name = "cmbPilingBaud";
            this.cmbPilingBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbPilingPort
            // 
            resources.ApplyResources(this.cmbPilingPort, "cmbPilingPort");
            this.cmbPilingPort.FormattingEnabled = true;
            this.cmbPilingPort.Name = "cmbPilingPort";
            this.cmbPilingPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbPilingType
            // 
            resources.ApplyResources(this.cmbPilingType, "cmbPilingType");
            this.cmbPilingType.FormattingEnabled = true;
            this.cmbPilingType.Items.AddRange(new object[] {
            resources.GetString("cmbPilingType.Items"),
            resources.GetString("cmbPilingType.Items1"),
            resources.GetString("cmbPilingType.Items2"),
            resources.GetString("cmbPilingType.Items3"),
            resources.GetString("cmbPilingType.Items4")});
            this.cmbPilingType.Name = "cmbPilingType";
            this.cmbPilingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPilingType.SelectedIndexChanged += new System.EventHandler(this.cmbTransmitType_SelectedIndexChanged);
            // 
            // chkPiling
            // 
            resources.ApplyResources(this.chkPiling, "chkPiling");
            this.chkPiling.ForeColor = System.Drawing.SystemColors.Control;
            this.chkPiling.Name = "chkPiling";
            this.chkPiling.UseVisualStyleBackColor = true;
            this.chkPiling.CheckedChanged += new System.EventHandler(this.chkPiling_CheckedChanged);
            // 
            // panelCommSet
            // 
            this.panelCommSet.Controls.Add(this.radPageView1);
            resources.ApplyResources(this.panelCommSet, "panelCommSet");
            this.panelCommSet.Name = "panelCommSet";
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.ForeColor = System.Drawing.Color.Black;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormDepthSounder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(87)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.checkbox_Start);
            this.Controls.Add(this.panelCommSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDepthSounder";
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGPSSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormDepthSounder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            this.radPageViewPage1.PerformLayout();
            this.radPageViewPage4.ResumeLayout(false);
            this.gpBoxRange.ResumeLayout(false);
            this.gpBoxRange.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRange)).EndInit();
            this.gpBoxAntiJamming.ResumeLayout(false);
            this.gpBoxAntiJamming.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShoalDepth)).EndInit();
            this.gpBoxIncrement.ResumeLayout(false);
            this.gpBoxIncrement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberIncrement)).EndInit();
            this.gpBoxSoundVelocity.ResumeLayout(false);
            this.gpBoxSoundVelocity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTemper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSalt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberSoundVelocity)).EndInit();
            this.groupBoxDeepFilter.ResumeLayout(false);
            this.groupBoxDeepFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).EndInit();
            this.gpBoxWaterLine.ResumeLayout(false);
            this.gpBoxWaterLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberEatWater)).EndInit();
            this.groupBoxSpeed.ResumeLayout(false);
            this.groupBoxSpeed.PerformLayout();
            this.groupBoxWorkModel.ResumeLayout(false);
            this.groupBoxWorkModel.PerformLayout();
            this.radPageViewPage2.ResumeLayout(false);
            this.radPageViewPage2.PerformLayout();
            this.radPageViewPage3.ResumeLayout(false);
            this.radPageViewPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.radPageViewPage5.ResumeLayout(false);
            this.radPageViewPage5.PerformLayout();
            this.panelCommSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
