namespace FormMain
{
    partial class FormCoordinate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCoordinate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_Export = new System.Windows.Forms.Button();
            this.label_CoorName = new System.Windows.Forms.Label();
            this.label_B = new System.Windows.Forms.Label();
            this.label_L = new System.Windows.Forms.Label();
            this.label_H = new System.Windows.Forms.Label();
            this.button_Add = new System.Windows.Forms.Button();
            this.textBox_PointName = new System.Windows.Forms.TextBox();
            this.textBox_B = new System.Windows.Forms.TextBox();
            this.textBox_L = new System.Windows.Forms.TextBox();
            this.textBox_H = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.radioButton_XYH = new System.Windows.Forms.RadioButton();
            this.radioButton_BLH = new System.Windows.Forms.RadioButton();
            this.panelRadio = new System.Windows.Forms.Panel();
            this.Button_Edit = new System.Windows.Forms.Button();
            this.Button_Delete = new System.Windows.Forms.Button();
            this.button_Show = new System.Windows.Forms.Button();
            this.button_Hide = new System.Windows.Forms.Button();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.visualStudio2012DarkTheme1 = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxZhuang = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBoxCoorType = new System.Windows.Forms.GroupBox();
            this.cmbYhalf = new System.Windows.Forms.ComboBox();
            this.cmbXhalf = new System.Windows.Forms.ComboBox();
            this.ComboBox_color = new GARVIVEX.HydroNav.Control.ColorComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_radius = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btPointNav = new System.Windows.Forms.Button();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Radius = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelRadio.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxZhuang.SuspendLayout();
            this.groupBoxCoorType.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Export
            // 
            resources.ApplyResources(this.button_Export, "button_Export");
            this.button_Export.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Export.FlatAppearance.BorderSize = 0;
            this.button_Export.ForeColor = System.Drawing.Color.Black;
            this.button_Export.Name = "button_Export";
            this.button_Export.UseVisualStyleBackColor = false;
            this.button_Export.Click += new System.EventHandler(this.load_button_Click);
            // 
            // label_CoorName
            // 
            resources.ApplyResources(this.label_CoorName, "label_CoorName");
            this.label_CoorName.Name = "label_CoorName";
            // 
            // label_B
            // 
            resources.ApplyResources(this.label_B, "label_B");
            this.label_B.Name = "label_B";
            // 
            // label_L
            // 
            resources.ApplyResources(this.label_L, "label_L");
            this.label_L.Name = "label_L";
            // 
            // label_H
            // 
            resources.ApplyResources(this.label_H, "label_H");
            this.label_H.Name = "label_H";
            // 
            // button_Add
            // 
            resources.ApplyResources(this.button_Add, "button_Add");
            this.button_Add.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Add.FlatAppearance.BorderSize = 0;
            this.button_Add.ForeColor = System.Drawing.Color.Black;
            this.button_Add.Name = "button_Add";
            this.button_Add.UseVisualStyleBackColor = false;
            this.button_Add.Click += new System.EventHandler(this.add_button_Click);
            // 
            // textBox_PointName
            // 
            resources.ApplyResources(this.textBox_PointName, "textBox_PointName");
            this.textBox_PointName.Name = "textBox_PointName";
            // 
            // textBox_B
            // 
            resources.ApplyResources(this.textBox_B, "textBox_B");
            this.textBox_B.Name = "textBox_B";
            this.textBox_B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CoorInputNumeral_KeyPress);
            // 
            // textBox_L
            // 
            resources.ApplyResources(this.textBox_L, "textBox_L");
            this.textBox_L.Name = "textBox_L";
            this.textBox_L.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CoorInputNumeral_KeyPress);
            // 
            // textBox_H
            // 
            resources.ApplyResources(this.textBox_H, "textBox_H");
            this.textBox_H.Name = "textBox_H";
            this.textBox_H.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CoorInputNumeral_KeyPress);
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.panel.Controls.Add(this.dataGridView);
            this.panel.Name = "panel";
            // 
            // dataGridView
            // 
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.X,
            this.Y,
            this.H,
            this.Radius,
            this.Color,
            this.status});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.GridColor = System.Drawing.Color.DarkGray;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            // 
            // radioButton_XYH
            // 
            resources.ApplyResources(this.radioButton_XYH, "radioButton_XYH");
            this.radioButton_XYH.Checked = true;
            this.radioButton_XYH.Name = "radioButton_XYH";
            this.radioButton_XYH.TabStop = true;
            this.radioButton_XYH.UseVisualStyleBackColor = true;
            this.radioButton_XYH.CheckedChanged += new System.EventHandler(this.radioButton_XYH_CheckedChanged);
            // 
            // radioButton_BLH
            // 
            resources.ApplyResources(this.radioButton_BLH, "radioButton_BLH");
            this.radioButton_BLH.Name = "radioButton_BLH";
            this.radioButton_BLH.TabStop = true;
            this.radioButton_BLH.UseVisualStyleBackColor = true;
            // 
            // panelRadio
            // 
            resources.ApplyResources(this.panelRadio, "panelRadio");
            this.panelRadio.Controls.Add(this.radioButton_BLH);
            this.panelRadio.Controls.Add(this.radioButton_XYH);
            this.panelRadio.Name = "panelRadio";
            // 
            // Button_Edit
            // 
            resources.ApplyResources(this.Button_Edit, "Button_Edit");
            this.Button_Edit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Button_Edit.FlatAppearance.BorderSize = 0;
            this.Button_Edit.ForeColor = System.Drawing.Color.Black;
            this.Button_Edit.Name = "Button_Edit";
            this.Button_Edit.UseVisualStyleBackColor = false;
            this.Button_Edit.Click += new System.EventHandler(this.editButton_Click);
            // 
            // Button_Delete
            // 
            resources.ApplyResources(this.Button_Delete, "Button_Delete");
            this.Button_Delete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Button_Delete.FlatAppearance.BorderSize = 0;
            this.Button_Delete.ForeColor = System.Drawing.Color.Black;
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.UseVisualStyleBackColor = false;
            this.Button_Delete.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // button_Show
            // 
            resources.ApplyResources(this.button_Show, "button_Show");
            this.button_Show.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Show.FlatAppearance.BorderSize = 0;
            this.button_Show.ForeColor = System.Drawing.Color.Black;
            this.button_Show.Name = "button_Show";
            this.button_Show.UseVisualStyleBackColor = false;
            this.button_Show.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // button_Hide
            // 
            resources.ApplyResources(this.button_Hide, "button_Hide");
            this.button_Hide.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Hide.FlatAppearance.BorderSize = 0;
            this.button_Hide.ForeColor = System.Drawing.Color.Black;
            this.button_Hide.Name = "button_Hide";
            this.button_Hide.UseVisualStyleBackColor = false;
            this.button_Hide.Click += new System.EventHandler(this.buttonHide_Click);
            // 
            // checkBox
            // 
            resources.ApplyResources(this.checkBox, "checkBox");
            this.checkBox.Name = "checkBox";
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBoxZhuang);
            this.panel1.Controls.Add(this.groupBoxCoorType);
            this.panel1.Name = "panel1";
            // 
            // groupBoxZhuang
            // 
            resources.ApplyResources(this.groupBoxZhuang, "groupBoxZhuang");
            this.groupBoxZhuang.Controls.Add(this.label4);
            this.groupBoxZhuang.Controls.Add(this.label3);
            this.groupBoxZhuang.Controls.Add(this.textBox1);
            this.groupBoxZhuang.ForeColor = System.Drawing.SystemColors.Control;
            this.groupBoxZhuang.Name = "groupBoxZhuang";
            this.groupBoxZhuang.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CoorInputNumeral1_KeyPress);
            // 
            // groupBoxCoorType
            // 
            resources.ApplyResources(this.groupBoxCoorType, "groupBoxCoorType");
            this.groupBoxCoorType.Controls.Add(this.panelRadio);
            this.groupBoxCoorType.Controls.Add(this.cmbYhalf);
            this.groupBoxCoorType.Controls.Add(this.textBox_PointName);
            this.groupBoxCoorType.Controls.Add(this.cmbXhalf);
            this.groupBoxCoorType.Controls.Add(this.textBox_H);
            this.groupBoxCoorType.Controls.Add(this.ComboBox_color);
            this.groupBoxCoorType.Controls.Add(this.textBox_L);
            this.groupBoxCoorType.Controls.Add(this.label2);
            this.groupBoxCoorType.Controls.Add(this.textBox_B);
            this.groupBoxCoorType.Controls.Add(this.label1);
            this.groupBoxCoorType.Controls.Add(this.label_H);
            this.groupBoxCoorType.Controls.Add(this.textBox_radius);
            this.groupBoxCoorType.Controls.Add(this.label_L);
            this.groupBoxCoorType.Controls.Add(this.label_B);
            this.groupBoxCoorType.Controls.Add(this.label_CoorName);
            this.groupBoxCoorType.ForeColor = System.Drawing.SystemColors.Control;
            this.groupBoxCoorType.Name = "groupBoxCoorType";
            this.groupBoxCoorType.TabStop = false;
            // 
            // cmbYhalf
            // 
            resources.ApplyResources(this.cmbYhalf, "cmbYhalf");
            this.cmbYhalf.FormattingEnabled = true;
            this.cmbYhalf.Items.AddRange(new object[] {
            resources.GetString("cmbYhalf.Items"),
            resources.GetString("cmbYhalf.Items1")});
            this.cmbYhalf.Name = "cmbYhalf";
            // 
            // cmbXhalf
            // 
            resources.ApplyResources(this.cmbXhalf, "cmbXhalf");
            this.cmbXhalf.FormattingEnabled = true;
            this.cmbXhalf.Items.AddRange(new object[] {
            resources.GetString("cmbXhalf.Items"),
            resources.GetString("cmbXhalf.Items1")});
            this.cmbXhalf.Name = "cmbXhalf";
            // 
            // ComboBox_color
            // 
            resources.ApplyResources(this.ComboBox_color, "ComboBox_color");
            this.ComboBox_color.BackColor = System.Drawing.Color.Black;
            this.ComboBox_color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_color.FormattingEnabled = true;
            this.ComboBox_color.Name = "ComboBox_color";
            this.ComboBox_color.SelectedColor = System.Drawing.Color.Black;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_radius
            // 
            resources.ApplyResources(this.textBox_radius, "textBox_radius");
            this.textBox_radius.Name = "textBox_radius";
            this.textBox_radius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CoorInputNumeral1_KeyPress);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.button_Hide);
            this.panel2.Controls.Add(this.checkBox);
            this.panel2.Controls.Add(this.button_Show);
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.button_Export);
            this.panel3.Controls.Add(this.Button_Delete);
            this.panel3.Controls.Add(this.btPointNav);
            this.panel3.Controls.Add(this.Button_Edit);
            this.panel3.Controls.Add(this.button_Add);
            this.panel3.Name = "panel3";
            // 
            // btPointNav
            // 
            resources.ApplyResources(this.btPointNav, "btPointNav");
            this.btPointNav.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btPointNav.FlatAppearance.BorderSize = 0;
            this.btPointNav.ForeColor = System.Drawing.Color.Black;
            this.btPointNav.Name = "btPointNav";
            this.btPointNav.UseVisualStyleBackColor = false;
            this.btPointNav.Click += new System.EventHandler(this.btPointNav_Click);
            // 
            // ID
            // 
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // X
            // 
            this.X.DataPropertyName = "Xstr";
            resources.ApplyResources(this.X, "X");
            this.X.Name = "X";
            this.X.ReadOnly = true;
            // 
            // Y
            // 
            this.Y.DataPropertyName = "Ystr";
            resources.ApplyResources(this.Y, "Y");
            this.Y.Name = "Y";
            this.Y.ReadOnly = true;
            // 
            // H
            // 
            this.H.DataPropertyName = "Zstr";
            resources.ApplyResources(this.H, "H");
            this.H.Name = "H";
            this.H.ReadOnly = true;
            // 
            // Radius
            // 
            this.Radius.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Radius.DataPropertyName = "Radius";
            resources.ApplyResources(this.Radius, "Radius");
            this.Radius.Name = "Radius";
            this.Radius.ReadOnly = true;
            // 
            // Color
            // 
            this.Color.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Color.DataPropertyName = "Color";
            resources.ApplyResources(this.Color, "Color");
            this.Color.Name = "Color";
            this.Color.ReadOnly = true;
            // 
            // status
            // 
            this.status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.status.DataPropertyName = "IsShownText";
            resources.ApplyResources(this.status, "status");
            this.status.Name = "status";
            this.status.ReadOnly = true;
            // 
            // FormCoordinate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCoordinate";
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCoordinate_FormClosing);
            this.Load += new System.EventHandler(this.FormCoordinate_Load);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelRadio.ResumeLayout(false);
            this.panelRadio.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBoxZhuang.ResumeLayout(false);
            this.groupBoxZhuang.PerformLayout();
            this.groupBoxCoorType.ResumeLayout(false);
            this.groupBoxCoorType.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Label label_CoorName;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.TextBox textBox_PointName;
        private System.Windows.Forms.Label label_L;
        private System.Windows.Forms.TextBox textBox_B;
        private System.Windows.Forms.TextBox textBox_L;
        private System.Windows.Forms.TextBox textBox_H;
        private System.Windows.Forms.Label label_H;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.RadioButton radioButton_XYH;
        private System.Windows.Forms.RadioButton radioButton_BLH;
        private System.Windows.Forms.Panel panelRadio;
        private System.Windows.Forms.Button Button_Edit;
        private System.Windows.Forms.Button Button_Delete;
        private System.Windows.Forms.Button button_Show;
        private System.Windows.Forms.Button button_Hide;
        private System.Windows.Forms.CheckBox checkBox;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_radius;
        private System.Windows.Forms.Label label2;
        private GARVIVEX.HydroNav.Control.ColorComboBox ComboBox_color;
        private System.Windows.Forms.ComboBox cmbYhalf;
        private System.Windows.Forms.ComboBox cmbXhalf;
        private System.Windows.Forms.GroupBox groupBoxCoorType;
        private System.Windows.Forms.GroupBox groupBoxZhuang;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btPointNav;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn H;
        private System.Windows.Forms.DataGridViewTextBoxColumn Radius;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
    }
}
