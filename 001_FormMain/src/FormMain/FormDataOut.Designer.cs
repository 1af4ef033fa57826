namespace FormMain
{
    partial class FormDataOut
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataOut));
            this.label_HttList = new System.Windows.Forms.Label();
            this.button_Open = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            this.label_FromatSelect = new System.Windows.Forms.Label();
            this.comboBox_Format = new System.Windows.Forms.ComboBox();
            this.label_FileType = new System.Windows.Forms.Label();
            this.comboBoxFileType = new System.Windows.Forms.ComboBox();
            this.listBox = new System.Windows.Forms.ListBox();
            this.listBox_Input = new System.Windows.Forms.ListBox();
            this.comboBox_DegreeFormat = new System.Windows.Forms.ComboBox();
            this.comboBox_Separator = new System.Windows.Forms.ComboBox();
            this.label_SpaceChar = new System.Windows.Forms.Label();
            this.label_CoorFormat = new System.Windows.Forms.Label();
            this.listBox_Output = new System.Windows.Forms.ListBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Back = new System.Windows.Forms.Button();
            this.panelAutoFormat = new System.Windows.Forms.Panel();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.panelDataOut = new System.Windows.Forms.Panel();
            this.chkHeadInfo = new System.Windows.Forms.CheckBox();
            this.chkTogether = new System.Windows.Forms.CheckBox();
            this.btDelete = new System.Windows.Forms.Button();
            this.panelAutoFormat.SuspendLayout();
            this.panelDataOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label_HttList
            // 
            resources.ApplyResources(this.label_HttList, "label_HttList");
            this.label_HttList.Name = "label_HttList";
            // 
            // button_Open
            // 
            resources.ApplyResources(this.button_Open, "button_Open");
            this.button_Open.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Open.ForeColor = System.Drawing.Color.Black;
            this.button_Open.Name = "button_Open";
            this.button_Open.UseVisualStyleBackColor = false;
            this.button_Open.Click += new System.EventHandler(this.open_button_Click);
            // 
            // button_Save
            // 
            resources.ApplyResources(this.button_Save, "button_Save");
            this.button_Save.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Save.ForeColor = System.Drawing.Color.Black;
            this.button_Save.Name = "button_Save";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new System.EventHandler(this.save_button_Click);
            // 
            // label_FromatSelect
            // 
            resources.ApplyResources(this.label_FromatSelect, "label_FromatSelect");
            this.label_FromatSelect.Name = "label_FromatSelect";
            // 
            // comboBox_Format
            // 
            resources.ApplyResources(this.comboBox_Format, "comboBox_Format");
            this.comboBox_Format.FormattingEnabled = true;
            this.comboBox_Format.Items.AddRange(new object[] {
            resources.GetString("comboBox_Format.Items"),
            resources.GetString("comboBox_Format.Items1"),
            resources.GetString("comboBox_Format.Items2"),
            resources.GetString("comboBox_Format.Items3"),
            resources.GetString("comboBox_Format.Items4"),
            resources.GetString("comboBox_Format.Items5"),
            resources.GetString("comboBox_Format.Items6")});
            this.comboBox_Format.Name = "comboBox_Format";
            this.comboBox_Format.SelectedIndexChanged += new System.EventHandler(this.format_comboBox_SelectedIndexChanged);
            this.comboBox_Format.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput_KeyPress);
            // 
            // label_FileType
            // 
            resources.ApplyResources(this.label_FileType, "label_FileType");
            this.label_FileType.Name = "label_FileType";
            // 
            // comboBoxFileType
            // 
            resources.ApplyResources(this.comboBoxFileType, "comboBoxFileType");
            this.comboBoxFileType.FormattingEnabled = true;
            this.comboBoxFileType.Items.AddRange(new object[] {
            resources.GetString("comboBoxFileType.Items"),
            resources.GetString("comboBoxFileType.Items1"),
            resources.GetString("comboBoxFileType.Items2"),
            resources.GetString("comboBoxFileType.Items3")});
            this.comboBoxFileType.Name = "comboBoxFileType";
            this.comboBoxFileType.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileType_SelectedIndexChanged);
            this.comboBoxFileType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput_KeyPress);
            // 
            // listBox
            // 
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.listBox.ForeColor = System.Drawing.Color.White;
            this.listBox.FormattingEnabled = true;
            this.listBox.Name = "listBox";
            // 
            // listBox_Input
            // 
            resources.ApplyResources(this.listBox_Input, "listBox_Input");
            this.listBox_Input.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.listBox_Input.ForeColor = System.Drawing.Color.White;
            this.listBox_Input.FormattingEnabled = true;
            this.listBox_Input.Items.AddRange(new object[] {
            resources.GetString("listBox_Input.Items"),
            resources.GetString("listBox_Input.Items1"),
            resources.GetString("listBox_Input.Items2"),
            resources.GetString("listBox_Input.Items3"),
            resources.GetString("listBox_Input.Items4"),
            resources.GetString("listBox_Input.Items5"),
            resources.GetString("listBox_Input.Items6"),
            resources.GetString("listBox_Input.Items7"),
            resources.GetString("listBox_Input.Items8"),
            resources.GetString("listBox_Input.Items9")});
            this.listBox_Input.Name = "listBox_Input";
            // 
            // comboBox_DegreeFormat
            // 
            resources.ApplyResources(this.comboBox_DegreeFormat, "comboBox_DegreeFormat");
            this.comboBox_DegreeFormat.FormattingEnabled = true;
            this.comboBox_DegreeFormat.Items.AddRange(new object[] {
            resources.GetString("comboBox_DegreeFormat.Items"),
            resources.GetString("comboBox_DegreeFormat.Items1"),
            resources.GetString("comboBox_DegreeFormat.Items2"),
            resources.GetString("comboBox_DegreeFormat.Items3"),
            resources.GetString("comboBox_DegreeFormat.Items4")});
            this.comboBox_DegreeFormat.Name = "comboBox_DegreeFormat";
            this.comboBox_DegreeFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput_KeyPress);
            // 
            // comboBox_Separator
            // 
            resources.ApplyResources(this.comboBox_Separator, "comboBox_Separator");
            this.comboBox_Separator.FormattingEnabled = true;
            this.comboBox_Separator.Items.AddRange(new object[] {
            resources.GetString("comboBox_Separator.Items"),
            resources.GetString("comboBox_Separator.Items1"),
            resources.GetString("comboBox_Separator.Items2")});
            this.comboBox_Separator.Name = "comboBox_Separator";
            this.comboBox_Separator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noInput_KeyPress);
            // 
            // label_SpaceChar
            // 
            resources.ApplyResources(this.label_SpaceChar, "label_SpaceChar");
            this.label_SpaceChar.Name = "label_SpaceChar";
            // 
            // label_CoorFormat
            // 
            resources.ApplyResources(this.label_CoorFormat, "label_CoorFormat");
            this.label_CoorFormat.Name = "label_CoorFormat";
            // 
            // listBox_Output
            // 
            resources.ApplyResources(this.listBox_Output, "listBox_Output");
            this.listBox_Output.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.listBox_Output.ForeColor = System.Drawing.Color.White;
            this.listBox_Output.FormattingEnabled = true;
            this.listBox_Output.Name = "listBox_Output";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_OK.ForeColor = System.Drawing.Color.Black;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button_Back
            // 
            resources.ApplyResources(this.button_Back, "button_Back");
            this.button_Back.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Back.ForeColor = System.Drawing.Color.Black;
            this.button_Back.Name = "button_Back";
            this.button_Back.UseVisualStyleBackColor = false;
            this.button_Back.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // panelAutoFormat
            // 
            resources.ApplyResources(this.panelAutoFormat, "panelAutoFormat");
            this.panelAutoFormat.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.panelAutoFormat.Controls.Add(this.btn_Delete);
            this.panelAutoFormat.Controls.Add(this.btn_Add);
            this.panelAutoFormat.Controls.Add(this.button_OK);
            this.panelAutoFormat.Controls.Add(this.listBox_Output);
            this.panelAutoFormat.Controls.Add(this.label_CoorFormat);
            this.panelAutoFormat.Controls.Add(this.label_SpaceChar);
            this.panelAutoFormat.Controls.Add(this.comboBox_Separator);
            this.panelAutoFormat.Controls.Add(this.comboBox_DegreeFormat);
            this.panelAutoFormat.Controls.Add(this.listBox_Input);
            this.panelAutoFormat.Controls.Add(this.button_Back);
            this.panelAutoFormat.Name = "panelAutoFormat";
            // 
            // btn_Delete
            // 
            resources.ApplyResources(this.btn_Delete, "btn_Delete");
            this.btn_Delete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_Delete.ForeColor = System.Drawing.Color.Black;
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.UseVisualStyleBackColor = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_Add.ForeColor = System.Drawing.Color.Black;
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // panelDataOut
            // 
            resources.ApplyResources(this.panelDataOut, "panelDataOut");
            this.panelDataOut.Controls.Add(this.chkHeadInfo);
            this.panelDataOut.Controls.Add(this.chkTogether);
            this.panelDataOut.Controls.Add(this.comboBoxFileType);
            this.panelDataOut.Controls.Add(this.button_Open);
            this.panelDataOut.Controls.Add(this.btDelete);
            this.panelDataOut.Controls.Add(this.button_Save);
            this.panelDataOut.Controls.Add(this.comboBox_Format);
            this.panelDataOut.Controls.Add(this.label_FromatSelect);
            this.panelDataOut.Controls.Add(this.label_FileType);
            this.panelDataOut.Controls.Add(this.listBox);
            this.panelDataOut.Controls.Add(this.label_HttList);
            this.panelDataOut.Name = "panelDataOut";
            // 
            // chkHeadInfo
            // 
            resources.ApplyResources(this.chkHeadInfo, "chkHeadInfo");
            this.chkHeadInfo.Name = "chkHeadInfo";
            this.chkHeadInfo.UseVisualStyleBackColor = true;
            // 
            // chkTogether
            // 
            resources.ApplyResources(this.chkTogether, "chkTogether");
            this.chkTogether.Name = "chkTogether";
            this.chkTogether.UseVisualStyleBackColor = true;
            // 
            // btDelete
            // 
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btDelete.ForeColor = System.Drawing.Color.Black;
            this.btDelete.Name = "btDelete";
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // FormDataOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            this.Controls.Add(this.panelDataOut);
            this.Controls.Add(this.panelAutoFormat);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataOut";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.Load += new System.EventHandler(this.FormDataOut_Load);
            this.panelAutoFormat.ResumeLayout(false);
            this.panelAutoFormat.PerformLayout();
            this.panelDataOut.ResumeLayout(false);
            this.panelDataOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_HttList;
        private System.Windows.Forms.Button button_Open;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Label label_FromatSelect;
        private System.Windows.Forms.ComboBox comboBox_Format;
        private System.Windows.Forms.Label label_FileType;
        private System.Windows.Forms.ComboBox comboBoxFileType;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.ListBox listBox_Input;
        private System.Windows.Forms.ComboBox comboBox_DegreeFormat;
        private System.Windows.Forms.ComboBox comboBox_Separator;
        private System.Windows.Forms.Label label_SpaceChar;
        private System.Windows.Forms.Label label_CoorFormat;
        private System.Windows.Forms.ListBox listBox_Output;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Back;
        private System.Windows.Forms.Panel panelAutoFormat;
        private System.Windows.Forms.Panel panelDataOut;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.CheckBox chkTogether;
        private System.Windows.Forms.CheckBox chkHeadInfo;
    }
}
