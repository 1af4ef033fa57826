namespace FormMain
{
    partial class FormBoatSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBoatSetting));
            this.panelPaint = new System.Windows.Forms.Panel();
            this.boatControlEdit = new GARVIVEX.HydroNav.BoatControl.BoatControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dataGridView_arc = new System.Windows.Forms.DataGridView();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxDraw = new System.Windows.Forms.CheckBox();
            this.btn_Addp = new System.Windows.Forms.Button();
            this.btn_Deletep = new System.Windows.Forms.Button();
            this.dataGridView_Point = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Deletec = new System.Windows.Forms.Button();
            this.textBoxpX = new System.Windows.Forms.TextBox();
            this.checkBoxEdit = new System.Windows.Forms.CheckBox();
            this.btn_insert = new System.Windows.Forms.Button();
            this.button_Addc = new System.Windows.Forms.Button();
            this.textBoxpY = new System.Windows.Forms.TextBox();
            this.richTextBox = new System.Windows.Forms.TextBox();
            this.labelcR = new System.Windows.Forms.Label();
            this.labelpX = new System.Windows.Forms.Label();
            this.labelFive = new System.Windows.Forms.Label();
            this.textBoxcR = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelpY = new System.Windows.Forms.Label();
            this.textBoxcX = new System.Windows.Forms.TextBox();
            this.labelcY = new System.Windows.Forms.Label();
            this.textBox_BoatName = new System.Windows.Forms.TextBox();
            this.labelcX = new System.Windows.Forms.Label();
            this.textBoxcY = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.statusStripOne = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelX = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelShow = new System.Windows.Forms.Panel();
            this.boatControlShow = new GARVIVEX.HydroNav.BoatControl.BoatControl();
            this.listBox = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_onscreen = new System.Windows.Forms.CheckBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.label_BoatList = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.checkBox_Fixed = new System.Windows.Forms.CheckBox();
            this.panelPaint.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_arc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Point)).BeginInit();
            this.panel4.SuspendLayout();
            this.statusStripOne.SuspendLayout();
            this.panelShow.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPaint
            // 
            resources.ApplyResources(this.panelPaint, "panelPaint");
            this.panelPaint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.panelPaint.Controls.Add(this.boatControlEdit);
            this.panelPaint.Controls.Add(this.panel3);
            this.panelPaint.Controls.Add(this.statusStripOne);
            this.panelPaint.Name = "panelPaint";
            // 
            // boatControlEdit
            // 
            resources.ApplyResources(this.boatControlEdit, "boatControlEdit");
            this.boatControlEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boatControlEdit.Cursor = System.Windows.Forms.Cursors.Cross;
            this.boatControlEdit.Name = "boatControlEdit";
            this.boatControlEdit.ShowGrid = true;
            this.boatControlEdit.WorkMode = GARVIVEX.HydroNav.BoatControl.WorkMode.Normal;
            this.boatControlEdit.ZoomMode = GARVIVEX.HydroNav.BoatControl.ZoomMode.Center;
            this.boatControlEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.boatControlEdit_KeyUp);
            this.boatControlEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.boatControlEdit_MouseClick);
            this.boatControlEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.boatControlEdit_MouseMove);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Name = "panel3";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.dataGridView_arc);
            this.panel6.Controls.Add(this.checkBoxDraw);
            this.panel6.Controls.Add(this.btn_Addp);
            this.panel6.Controls.Add(this.btn_Deletep);
            this.panel6.Controls.Add(this.dataGridView_Point);
            this.panel6.Controls.Add(this.button_Deletec);
            this.panel6.Controls.Add(this.textBoxpX);
            this.panel6.Controls.Add(this.checkBoxEdit);
            this.panel6.Controls.Add(this.btn_insert);
            this.panel6.Controls.Add(this.button_Addc);
            this.panel6.Controls.Add(this.textBoxpY);
            this.panel6.Controls.Add(this.richTextBox);
            this.panel6.Controls.Add(this.labelcR);
            this.panel6.Controls.Add(this.labelpX);
            this.panel6.Controls.Add(this.labelFive);
            this.panel6.Controls.Add(this.textBoxcR);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.labelpY);
            this.panel6.Controls.Add(this.textBoxcX);
            this.panel6.Controls.Add(this.labelcY);
            this.panel6.Controls.Add(this.textBox_BoatName);
            this.panel6.Controls.Add(this.labelcX);
            this.panel6.Controls.Add(this.textBoxcY);
            this.panel6.Name = "panel6";
            // 
            // dataGridView_arc
            // 
            this.dataGridView_arc.AllowUserToAddRows = false;
            this.dataGridView_arc.AllowUserToDeleteRows = false;
            this.dataGridView_arc.AllowUserToResizeColumns = false;
            this.dataGridView_arc.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_arc, "dataGridView_arc");
            this.dataGridView_arc.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_arc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.X,
            this.Y,
            this.R});
            this.dataGridView_arc.MultiSelect = false;
            this.dataGridView_arc.Name = "dataGridView_arc";
            this.dataGridView_arc.ReadOnly = true;
            this.dataGridView_arc.RowHeadersVisible = false;
            this.dataGridView_arc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // X
            // 
            this.X.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.X.DataPropertyName = "X";
            resources.ApplyResources(this.X, "X");
            this.X.Name = "X";
            this.X.ReadOnly = true;
            // 
            // Y
            // 
            this.Y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Y.DataPropertyName = "Y";
            resources.ApplyResources(this.Y, "Y");
            this.Y.Name = "Y";
            this.Y.ReadOnly = true;
            // 
            // R
            // 
            this.R.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.R.DataPropertyName = "Radius";
            resources.ApplyResources(this.R, "R");
            this.R.Name = "R";
            this.R.ReadOnly = true;
            // 
            // checkBoxDraw
            // 
            resources.ApplyResources(this.checkBoxDraw, "checkBoxDraw");
            this.checkBoxDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.checkBoxDraw.ForeColor = System.Drawing.Color.White;
            this.checkBoxDraw.Name = "checkBoxDraw";
            this.checkBoxDraw.UseVisualStyleBackColor = false;
            this.checkBoxDraw.CheckedChanged += new System.EventHandler(this.checkBoxDraw_CheckedChanged);
            // 
            // btn_Addp
            // 
            resources.ApplyResources(this.btn_Addp, "btn_Addp");
            this.btn_Addp.BackColor = System.Drawing.Color.White;
            this.btn_Addp.ForeColor = System.Drawing.Color.Black;
            this.btn_Addp.Name = "btn_Addp";
            this.btn_Addp.UseVisualStyleBackColor = false;
            this.btn_Addp.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Deletep
            // 
            resources.ApplyResources(this.btn_Deletep, "btn_Deletep");
            this.btn_Deletep.BackColor = System.Drawing.Color.White;
            this.btn_Deletep.ForeColor = System.Drawing.Color.Black;
            this.btn_Deletep.Name = "btn_Deletep";
            this.btn_Deletep.UseVisualStyleBackColor = false;
            this.btn_Deletep.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // dataGridView_Point
            // 
            this.dataGridView_Point.AllowUserToAddRows = false;
            this.dataGridView_Point.AllowUserToDeleteRows = false;
            this.dataGridView_Point.AllowUserToResizeColumns = false;
            this.dataGridView_Point.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Point, "dataGridView_Point");
            this.dataGridView_Point.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Point.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridView_Point.MultiSelect = false;
            this.dataGridView_Point.Name = "dataGridView_Point";
            this.dataGridView_Point.ReadOnly = true;
            this.dataGridView_Point.RowHeadersVisible = false;
            this.dataGridView_Point.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Point.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_Point_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "X";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Y";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // button_Deletec
            // 
            resources.ApplyResources(this.button_Deletec, "button_Deletec");
            this.button_Deletec.BackColor = System.Drawing.Color.White;
            this.button_Deletec.ForeColor = System.Drawing.Color.Black;
            this.button_Deletec.Name = "button_Deletec";
            this.button_Deletec.UseVisualStyleBackColor = false;
            this.button_Deletec.Click += new System.EventHandler(this.button_Deletec_Click);
            // 
            // textBoxpX
            // 
            resources.ApplyResources(this.textBoxpX, "textBoxpX");
            this.textBoxpX.BackColor = System.Drawing.Color.White;
            this.textBoxpX.ForeColor = System.Drawing.Color.Black;
            this.textBoxpX.Name = "textBoxpX";
            this.textBoxpX.ShortcutsEnabled = false;
            this.textBoxpX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // checkBoxEdit
            // 
            resources.ApplyResources(this.checkBoxEdit, "checkBoxEdit");
            this.checkBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.checkBoxEdit.ForeColor = System.Drawing.Color.White;
            this.checkBoxEdit.Name = "checkBoxEdit";
            this.checkBoxEdit.UseVisualStyleBackColor = false;
            this.checkBoxEdit.CheckedChanged += new System.EventHandler(this.checkBoxEdit_CheckedChanged);
            // 
            // btn_insert
            // 
            resources.ApplyResources(this.btn_insert, "btn_insert");
            this.btn_insert.BackColor = System.Drawing.Color.White;
            this.btn_insert.ForeColor = System.Drawing.Color.Black;
            this.btn_insert.Name = "btn_insert";
            this.btn_insert.UseVisualStyleBackColor = false;
            this.btn_insert.Click += new System.EventHandler(this.btn_insert_Click);
            // 
            // button_Addc
            // 
            resources.ApplyResources(this.button_Addc, "button_Addc");
            this.button_Addc.BackColor = System.Drawing.Color.White;
            this.button_Addc.ForeColor = System.Drawing.Color.Black;
            this.button_Addc.Name = "button_Addc";
            this.button_Addc.UseVisualStyleBackColor = false;
            this.button_Addc.Click += new System.EventHandler(this.button_Addc_Click);
            // 
            // textBoxpY
            // 
            resources.ApplyResources(this.textBoxpY, "textBoxpY");
            this.textBoxpY.BackColor = System.Drawing.Color.White;
            this.textBoxpY.ForeColor = System.Drawing.Color.Black;
            this.textBoxpY.Name = "textBoxpY";
            this.textBoxpY.ShortcutsEnabled = false;
            this.textBoxpY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // richTextBox
            // 
            resources.ApplyResources(this.richTextBox, "richTextBox");
            this.richTextBox.BackColor = System.Drawing.Color.White;
            this.richTextBox.ForeColor = System.Drawing.Color.Black;
            this.richTextBox.Name = "richTextBox";
            // 
            // labelcR
            // 
            resources.ApplyResources(this.labelcR, "labelcR");
            this.labelcR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.labelcR.ForeColor = System.Drawing.Color.White;
            this.labelcR.Name = "labelcR";
            // 
            // labelpX
            // 
            resources.ApplyResources(this.labelpX, "labelpX");
            this.labelpX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.labelpX.ForeColor = System.Drawing.Color.White;
            this.labelpX.Name = "labelpX";
            // 
            // labelFive
            // 
            resources.ApplyResources(this.labelFive, "labelFive");
            this.labelFive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.labelFive.ForeColor = System.Drawing.Color.White;
            this.labelFive.Name = "labelFive";
            // 
            // textBoxcR
            // 
            resources.ApplyResources(this.textBoxcR, "textBoxcR");
            this.textBoxcR.BackColor = System.Drawing.Color.White;
            this.textBoxcR.ForeColor = System.Drawing.Color.Black;
            this.textBoxcR.Name = "textBoxcR";
            this.textBoxcR.ShortcutsEnabled = false;
            this.textBoxcR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // labelpY
            // 
            resources.ApplyResources(this.labelpY, "labelpY");
            this.labelpY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.labelpY.ForeColor = System.Drawing.Color.White;
            this.labelpY.Name = "labelpY";
            // 
            // textBoxcX
            // 
            resources.ApplyResources(this.textBoxcX, "textBoxcX");
            this.textBoxcX.BackColor = System.Drawing.Color.White;
            this.textBoxcX.ForeColor = System.Drawing.Color.Black;
            this.textBoxcX.Name = "textBoxcX";
            this.textBoxcX.ShortcutsEnabled = false;
            this.textBoxcX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelcY
            // 
            resources.ApplyResources(this.labelcY, "labelcY");
            this.labelcY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.labelcY.ForeColor = System.Drawing.Color.White;
            this.labelcY.Name = "labelcY";
            // 
            // textBox_BoatName
            // 
            resources.ApplyResources(this.textBox_BoatName, "textBox_BoatName");
            this.textBox_BoatName.BackColor = System.Drawing.Color.White;
            this.textBox_BoatName.ForeColor = System.Drawing.Color.Black;
            this.textBox_BoatName.Name = "textBox_BoatName";
            // 
            // labelcX
            // 
            resources.ApplyResources(this.labelcX, "labelcX");
            this.labelcX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.labelcX.ForeColor = System.Drawing.Color.White;
            this.labelcX.Name = "labelcX";
            // 
            // textBoxcY
            // 
            resources.ApplyResources(this.textBoxcY, "textBoxcY");
            this.textBoxcY.BackColor = System.Drawing.Color.White;
            this.textBoxcY.ForeColor = System.Drawing.Color.Black;
            this.textBoxcY.Name = "textBoxcY";
            this.textBoxcY.ShortcutsEnabled = false;
            this.textBoxcY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.buttonSave);
            this.panel4.Controls.Add(this.buttonCancel);
            this.panel4.Name = "panel4";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.Color.White;
            this.buttonSave.ForeColor = System.Drawing.Color.Black;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // statusStripOne
            // 
            resources.ApplyResources(this.statusStripOne, "statusStripOne");
            this.statusStripOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.statusStripOne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelX,
            this.toolStripStatusLabelY,
            this.toolStripStatusLabelMode});
            this.statusStripOne.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripOne.Name = "statusStripOne";
            // 
            // toolStripStatusLabelX
            // 
            resources.ApplyResources(this.toolStripStatusLabelX, "toolStripStatusLabelX");
            this.toolStripStatusLabelX.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelX.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabelX.Name = "toolStripStatusLabelX";
            // 
            // toolStripStatusLabelY
            // 
            resources.ApplyResources(this.toolStripStatusLabelY, "toolStripStatusLabelY");
            this.toolStripStatusLabelY.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelY.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabelY.Name = "toolStripStatusLabelY";
            // 
            // toolStripStatusLabelMode
            // 
            resources.ApplyResources(this.toolStripStatusLabelMode, "toolStripStatusLabelMode");
            this.toolStripStatusLabelMode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripStatusLabelMode.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelMode.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabelMode.Name = "toolStripStatusLabelMode";
            this.toolStripStatusLabelMode.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            // 
            // panelShow
            // 
            resources.ApplyResources(this.panelShow, "panelShow");
            this.panelShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.panelShow.Controls.Add(this.boatControlShow);
            this.panelShow.Controls.Add(this.listBox);
            this.panelShow.Controls.Add(this.panel2);
            this.panelShow.Controls.Add(this.panel1);
            this.panelShow.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelShow.Name = "panelShow";
            // 
            // boatControlShow
            // 
            resources.ApplyResources(this.boatControlShow, "boatControlShow");
            this.boatControlShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.boatControlShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boatControlShow.Cursor = System.Windows.Forms.Cursors.Cross;
            this.boatControlShow.Name = "boatControlShow";
            this.boatControlShow.ShowGrid = false;
            this.boatControlShow.WorkMode = GARVIVEX.HydroNav.BoatControl.WorkMode.Normal;
            this.boatControlShow.ZoomMode = GARVIVEX.HydroNav.BoatControl.ZoomMode.Center;
            // 
            // listBox
            // 
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox.ForeColor = System.Drawing.Color.White;
            this.listBox.FormattingEnabled = true;
            this.listBox.Name = "listBox";
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Name = "panel2";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.buttonEdit);
            this.panel5.Controls.Add(this.buttonApply);
            this.panel5.Controls.Add(this.buttonDelete);
            this.panel5.Controls.Add(this.buttonNew);
            this.panel5.Name = "panel5";
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonEdit.ForeColor = System.Drawing.Color.Black;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = false;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonApply.ForeColor = System.Drawing.Color.Black;
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonDelete.ForeColor = System.Drawing.Color.Black;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonNew.ForeColor = System.Drawing.Color.Black;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.UseVisualStyleBackColor = false;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.checkBox_onscreen);
            this.panel1.Controls.Add(this.labelDescription);
            this.panel1.Controls.Add(this.label_BoatList);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.checkBox_Fixed);
            this.panel1.Name = "panel1";
            // 
            // checkBox_onscreen
            // 
            resources.ApplyResources(this.checkBox_onscreen, "checkBox_onscreen");
            this.checkBox_onscreen.Name = "checkBox_onscreen";
            this.checkBox_onscreen.CheckedChanged += new System.EventHandler(this.checkBox_onscreen_CheckedChanged);
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // label_BoatList
            // 
            resources.ApplyResources(this.label_BoatList, "label_BoatList");
            this.label_BoatList.Name = "label_BoatList";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // checkBox_Fixed
            // 
            resources.ApplyResources(this.checkBox_Fixed, "checkBox_Fixed");
            this.checkBox_Fixed.Name = "checkBox_Fixed";
            this.checkBox_Fixed.CheckStateChanged += new System.EventHandler(this.radCheckBox_CheckStateChanged);
            // 
            // FormBoatSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.panelPaint);
            this.Controls.Add(this.panelShow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBoatSetting";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBoatSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormBoatSetting_Load);
            this.panelPaint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_arc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Point)).EndInit();
            this.panel4.ResumeLayout(false);
            this.statusStripOne.ResumeLayout(false);
            this.statusStripOne.PerformLayout();
            this.panelShow.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelPaint;
        private System.Windows.Forms.StatusStrip statusStripOne;
        private System.Windows.Forms.Panel panelShow;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelpY;
        private System.Windows.Forms.Label labelpX;
        private System.Windows.Forms.TextBox textBoxpY;
        private System.Windows.Forms.TextBox textBoxpX;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelX;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelY;
        private System.Windows.Forms.TextBox richTextBox;
        private System.Windows.Forms.Label labelFive;
        private System.Windows.Forms.TextBox textBox_BoatName;
        private System.Windows.Forms.CheckBox checkBoxEdit;
        private System.Windows.Forms.CheckBox checkBoxDraw;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMode;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private GARVIVEX.HydroNav.BoatControl.BoatControl boatControlShow;
        private GARVIVEX.HydroNav.BoatControl.BoatControl boatControlEdit;
        private System.Windows.Forms.Button btn_Addp;
        private System.Windows.Forms.Button btn_Deletep;
        private System.Windows.Forms.Label labelcR;
        private System.Windows.Forms.TextBox textBoxcR;
        private System.Windows.Forms.Label labelcY;
        private System.Windows.Forms.Label labelcX;
        private System.Windows.Forms.TextBox textBoxcY;
        private System.Windows.Forms.TextBox textBoxcX;
        private System.Windows.Forms.Button button_Addc;
        private System.Windows.Forms.Button button_Deletec;
        private System.Windows.Forms.Button btn_insert;
        private System.Windows.Forms.Label label_BoatList;
        private System.Windows.Forms.DataGridView dataGridView_Point;
        private System.Windows.Forms.CheckBox checkBox_Fixed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dataGridView_arc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.CheckBox checkBox_onscreen;
        private System.Windows.Forms.DataGridViewTextBoxColumn R;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;


    }
}
