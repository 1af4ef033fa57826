namespace GARVIVEX.HydroNav.UI
{
    partial class FormLine
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLine));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.labelType = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelColor = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.comboBoxWidth = new System.Windows.Forms.ComboBox();
            this.comboBoxColor = new System.Windows.Forms.ComboBox();
            this.buttonReturn = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonLibDraw = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.buttonShow = new System.Windows.Forms.Button();
            this.buttonHide = new System.Windows.Forms.Button();
            this.dataGridViewCoor = new System.Windows.Forms.DataGridView();
            this.dataGridViewLine = new System.Windows.Forms.DataGridView();
            this.panel_lineBottom = new System.Windows.Forms.Panel();
            this.panel_point = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_coorBottom = new System.Windows.Forms.Panel();
            this.panel_line = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLine)).BeginInit();
            this.panel_lineBottom.SuspendLayout();
            this.panel_point.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_coorBottom.SuspendLayout();
            this.panel_line.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox
            // 
            resources.ApplyResources(this.checkBox, "checkBox");
            this.checkBox.Name = "checkBox";
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // comboBoxType
            // 
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Items.AddRange(new object[] {
            resources.GetString("comboBoxType.Items"),
            resources.GetString("comboBoxType.Items1"),
            resources.GetString("comboBoxType.Items2")});
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // comboBoxWidth
            // 
            resources.ApplyResources(this.comboBoxWidth, "comboBoxWidth");
            this.comboBoxWidth.Items.AddRange(new object[] {
            resources.GetString("comboBoxWidth.Items"),
            resources.GetString("comboBoxWidth.Items1"),
            resources.GetString("comboBoxWidth.Items2"),
            resources.GetString("comboBoxWidth.Items3")});
            this.comboBoxWidth.Name = "comboBoxWidth";
            // 
            // comboBoxColor
            // 
            resources.ApplyResources(this.comboBoxColor, "comboBoxColor");
            this.comboBoxColor.BackColor = System.Drawing.Color.Black;
            this.comboBoxColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxColor_DrawItem);
            this.comboBoxColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxColor_SelectedIndexChanged);
            this.comboBoxColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // buttonReturn
            // 
            resources.ApplyResources(this.buttonReturn, "buttonReturn");
            this.buttonReturn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonReturn.FlatAppearance.BorderSize = 0;
            this.buttonReturn.ForeColor = System.Drawing.Color.Black;
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.UseVisualStyleBackColor = false;
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonConfirm
            // 
            resources.ApplyResources(this.buttonConfirm, "buttonConfirm");
            this.buttonConfirm.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonConfirm.FlatAppearance.BorderSize = 0;
            this.buttonConfirm.ForeColor = System.Drawing.Color.Black;
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.UseVisualStyleBackColor = false;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.ForeColor = System.Drawing.Color.Black;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonLibDraw
            // 
            resources.ApplyResources(this.buttonLibDraw, "buttonLibDraw");
            this.buttonLibDraw.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonLibDraw.FlatAppearance.BorderSize = 0;
            this.buttonLibDraw.ForeColor = System.Drawing.Color.Black;
            this.buttonLibDraw.Name = "buttonLibDraw";
            this.buttonLibDraw.UseVisualStyleBackColor = false;
            this.buttonLibDraw.Click += new System.EventHandler(this.buttonLibDraw_Click);
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.List;
            // 
            // buttonShow
            // 
            resources.ApplyResources(this.buttonShow, "buttonShow");
            this.buttonShow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonShow.FlatAppearance.BorderSize = 0;
            this.buttonShow.ForeColor = System.Drawing.Color.Black;
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.UseVisualStyleBackColor = false;
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // buttonHide
            // 
            resources.ApplyResources(this.buttonHide, "buttonHide");
            this.buttonHide.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonHide.FlatAppearance.BorderSize = 0;
            this.buttonHide.ForeColor = System.Drawing.Color.Black;
            this.buttonHide.Name = "buttonHide";
            this.buttonHide.UseVisualStyleBackColor = false;
            this.buttonHide.Click += new System.EventHandler(this.buttonHide_Click);
            // 
            // dataGridViewCoor
            // 
            resources.ApplyResources(this.dataGridViewCoor, "dataGridViewCoor");
            this.dataGridViewCoor.AllowUserToAddRows = false;
            this.dataGridViewCoor.AllowUserToDeleteRows = false;
            this.dataGridViewCoor.AllowUserToResizeColumns = false;
            this.dataGridViewCoor.AllowUserToResizeRows = false;
            this.dataGridViewCoor.BackgroundColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.dataGridViewCoor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewCoor.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCoor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCoor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCoor.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCoor.MultiSelect = false;
            this.dataGridViewCoor.Name = "dataGridViewCoor";
            this.dataGridViewCoor.ReadOnly = true;
            this.dataGridViewCoor.RowHeadersVisible = false;
            this.dataGridViewCoor.RowTemplate.Height = 23;
            this.dataGridViewCoor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCoor.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCoor_CellClick);
            // 
            // dataGridViewLine
            // 
            resources.ApplyResources(this.dataGridViewLine, "dataGridViewLine");
            this.dataGridViewLine.AllowUserToAddRows = false;
            this.dataGridViewLine.AllowUserToDeleteRows = false;
            this.dataGridViewLine.AllowUserToResizeColumns = false;
            this.dataGridViewLine.AllowUserToResizeRows = false;
            this.dataGridViewLine.BackgroundColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.dataGridViewLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewLine.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLine.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewLine.Name = "dataGridViewLine";
            this.dataGridViewLine.ReadOnly = true;
            this.dataGridViewLine.RowHeadersVisible = false;
            this.dataGridViewLine.RowTemplate.Height = 23;
            this.dataGridViewLine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // panel_lineBottom
            // 
            resources.ApplyResources(this.panel_lineBottom, "panel_lineBottom");
            this.panel_lineBottom.Controls.Add(this.checkBox);
            this.panel_lineBottom.Controls.Add(this.buttonHide);
            this.panel_lineBottom.Controls.Add(this.buttonLibDraw);
            this.panel_lineBottom.Controls.Add(this.buttonShow);
            this.panel_lineBottom.Controls.Add(this.buttonDelete);
            this.panel_lineBottom.Name = "panel_lineBottom";
            // 
            // panel_point
            // 
            resources.ApplyResources(this.panel_point, "panel_point");
            this.panel_point.Controls.Add(this.dataGridViewCoor);
            this.panel_point.Controls.Add(this.listView);
            this.panel_point.Controls.Add(this.panel1);
            this.panel_point.Controls.Add(this.panel_coorBottom);
            this.panel_point.Name = "panel_point";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.labelColor);
            this.panel1.Controls.Add(this.labelWidth);
            this.panel1.Controls.Add(this.labelType);
            this.panel1.Controls.Add(this.comboBoxColor);
            this.panel1.Controls.Add(this.comboBoxWidth);
            this.panel1.Controls.Add(this.comboBoxType);
            this.panel1.Name = "panel1";
            // 
            // panel_coorBottom
            // 
            resources.ApplyResources(this.panel_coorBottom, "panel_coorBottom");
            this.panel_coorBottom.Controls.Add(this.buttonConfirm);
            this.panel_coorBottom.Controls.Add(this.buttonCancel);
            this.panel_coorBottom.Controls.Add(this.buttonReturn);
            this.panel_coorBottom.Name = "panel_coorBottom";
            // 
            // panel_line
            // 
            resources.ApplyResources(this.panel_line, "panel_line");
            this.panel_line.Controls.Add(this.dataGridViewLine);
            this.panel_line.Controls.Add(this.panel_lineBottom);
            this.panel_line.Name = "panel_line";
            // 
            // FormLine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.panel_point);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLine";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.Load += new System.EventHandler(this.formLine_load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLine)).EndInit();
            this.panel_lineBottom.ResumeLayout(false);
            this.panel_lineBottom.PerformLayout();
            this.panel_point.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_coorBottom.ResumeLayout(false);
            this.panel_line.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.ComboBox comboBoxWidth;
        private System.Windows.Forms.ComboBox comboBoxColor;
        private System.Windows.Forms.Button buttonReturn;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonLibDraw;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button buttonShow;
        private System.Windows.Forms.Button buttonHide;
        private System.Windows.Forms.DataGridView dataGridViewCoor;
        private System.Windows.Forms.DataGridView dataGridViewLine;
        private System.Windows.Forms.Panel panel_lineBottom;
        private System.Windows.Forms.Panel panel_point;
        private System.Windows.Forms.Panel panel_line;
        private System.Windows.Forms.Panel panel_coorBottom;
        private System.Windows.Forms.Panel panel1;
    }
}
