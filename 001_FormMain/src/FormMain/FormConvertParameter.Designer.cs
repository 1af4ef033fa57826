namespace FormMain
{
    partial class FormConvertParam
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConvertParam));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewShow = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.removeButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.horizontalAdjParamComboBox = new System.Windows.Forms.ComboBox();
            this.verticalAdjParamComboBox = new System.Windows.Forms.ComboBox();
            this.label_HorizontalTransformationModel = new System.Windows.Forms.Label();
            this.label_ElevationFittingModel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.calButton = new System.Windows.Forms.Button();
            this.selectPanel = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox_know = new System.Windows.Forms.GroupBox();
            this.labelxyh = new System.Windows.Forms.Label();
            this.labely = new System.Windows.Forms.Label();
            this.labelx = new System.Windows.Forms.Label();
            this.textBox_h = new System.Windows.Forms.TextBox();
            this.textBox_y = new System.Windows.Forms.TextBox();
            this.textBox_x = new System.Windows.Forms.TextBox();
            this.buttonKnowSearch = new System.Windows.Forms.Button();
            this.textBox_KnownName = new System.Windows.Forms.TextBox();
            this.label_CoorNameXYH = new System.Windows.Forms.Label();
            this.groupBox_gnss = new System.Windows.Forms.GroupBox();
            this.labelH = new System.Windows.Forms.Label();
            this.labelL = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.textBoxH = new System.Windows.Forms.TextBox();
            this.textBox_L = new System.Windows.Forms.TextBox();
            this.textBox_B = new System.Windows.Forms.TextBox();
            this.buttonGNSSSearch = new System.Windows.Forms.Button();
            this.textBox_GNSSName = new System.Windows.Forms.TextBox();
            this.label_CoorNameBLH = new System.Windows.Forms.Label();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.buttonYes = new System.Windows.Forms.Button();
            this.buttonReturn = new System.Windows.Forms.Button();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShow)).BeginInit();
            this.selectPanel.SuspendLayout();
            this.groupBox_know.SuspendLayout();
            this.groupBox_gnss.SuspendLayout();
            this.dataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.dataGridViewShow);
            this.mainPanel.Controls.Add(this.label1);
            this.mainPanel.Controls.Add(this.removeButton);
            this.mainPanel.Controls.Add(this.addButton);
            this.mainPanel.Controls.Add(this.horizontalAdjParamComboBox);
            this.mainPanel.Controls.Add(this.verticalAdjParamComboBox);
            this.mainPanel.Controls.Add(this.label_HorizontalTransformationModel);
            this.mainPanel.Controls.Add(this.label_ElevationFittingModel);
            this.mainPanel.Controls.Add(this.applyButton);
            this.mainPanel.Controls.Add(this.calButton);
            this.mainPanel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.mainPanel.Name = "mainPanel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Name = "label2";
            // 
            // dataGridViewShow
            // 
            resources.ApplyResources(this.dataGridViewShow, "dataGridViewShow");
            this.dataGridViewShow.AllowUserToAddRows = false;
            this.dataGridViewShow.AllowUserToDeleteRows = false;
            this.dataGridViewShow.AllowUserToResizeColumns = false;
            this.dataGridViewShow.AllowUserToResizeRows = false;
            this.dataGridViewShow.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.dataGridViewShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewShow.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewShow.MultiSelect = false;
            this.dataGridViewShow.Name = "dataGridViewShow";
            this.dataGridViewShow.ReadOnly = true;
            this.dataGridViewShow.RowHeadersVisible = false;
            this.dataGridViewShow.RowTemplate.Height = 23;
            this.dataGridViewShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // removeButton
            // 
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.removeButton.ForeColor = System.Drawing.Color.Black;
            this.removeButton.Name = "removeButton";
            this.removeButton.UseVisualStyleBackColor = false;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.addButton.ForeColor = System.Drawing.Color.Black;
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // horizontalAdjParamComboBox
            // 
            resources.ApplyResources(this.horizontalAdjParamComboBox, "horizontalAdjParamComboBox");
            this.horizontalAdjParamComboBox.FormattingEnabled = true;
            this.horizontalAdjParamComboBox.Name = "horizontalAdjParamComboBox";
            this.horizontalAdjParamComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // verticalAdjParamComboBox
            // 
            resources.ApplyResources(this.verticalAdjParamComboBox, "verticalAdjParamComboBox");
            this.verticalAdjParamComboBox.FormattingEnabled = true;
            this.verticalAdjParamComboBox.Name = "verticalAdjParamComboBox";
            this.verticalAdjParamComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_HorizontalTransformationModel
            // 
            resources.ApplyResources(this.label_HorizontalTransformationModel, "label_HorizontalTransformationModel");
            this.label_HorizontalTransformationModel.Name = "label_HorizontalTransformationModel";
            // 
            // label_ElevationFittingModel
            // 
            resources.ApplyResources(this.label_ElevationFittingModel, "label_ElevationFittingModel");
            this.label_ElevationFittingModel.Name = "label_ElevationFittingModel";
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.applyButton.ForeColor = System.Drawing.Color.Black;
            this.applyButton.Name = "applyButton";
            this.applyButton.UseVisualStyleBackColor = false;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // calButton
            // 
            resources.ApplyResources(this.calButton, "calButton");
            this.calButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.calButton.ForeColor = System.Drawing.Color.Black;
            this.calButton.Name = "calButton";
            this.calButton.UseVisualStyleBackColor = false;
            this.calButton.Click += new System.EventHandler(this.calButton_Click);
            // 
            // selectPanel
            // 
            resources.ApplyResources(this.selectPanel, "selectPanel");
            this.selectPanel.BackColor = System.Drawing.Color.Transparent;
            this.selectPanel.Controls.Add(this.label13);
            this.selectPanel.Controls.Add(this.buttonConfirm);
            this.selectPanel.Controls.Add(this.buttonCancel);
            this.selectPanel.Controls.Add(this.groupBox_know);
            this.selectPanel.Controls.Add(this.groupBox_gnss);
            this.selectPanel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.selectPanel.Name = "selectPanel";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Name = "label13";
            // 
            // buttonConfirm
            // 
            resources.ApplyResources(this.buttonConfirm, "buttonConfirm");
            this.buttonConfirm.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonConfirm.ForeColor = System.Drawing.Color.Black;
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.UseVisualStyleBackColor = false;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox_know
            // 
            resources.ApplyResources(this.groupBox_know, "groupBox_know");
            this.groupBox_know.Controls.Add(this.labelxyh);
            this.groupBox_know.Controls.Add(this.labely);
            this.groupBox_know.Controls.Add(this.labelx);
            this.groupBox_know.Controls.Add(this.textBox_h);
            this.groupBox_know.Controls.Add(this.textBox_y);
            this.groupBox_know.Controls.Add(this.textBox_x);
            this.groupBox_know.Controls.Add(this.buttonKnowSearch);
            this.groupBox_know.Controls.Add(this.textBox_KnownName);
            this.groupBox_know.Controls.Add(this.label_CoorNameXYH);
            this.groupBox_know.ForeColor = System.Drawing.Color.White;
            this.groupBox_know.Name = "groupBox_know";
            this.groupBox_know.TabStop = false;
            // 
            // labelxyh
            // 
            resources.ApplyResources(this.labelxyh, "labelxyh");
            this.labelxyh.Name = "labelxyh";
            // 
            // labely
            // 
            resources.ApplyResources(this.labely, "labely");
            this.labely.Name = "labely";
            // 
            // labelx
            // 
            resources.ApplyResources(this.labelx, "labelx");
            this.labelx.Name = "labelx";
            // 
            // textBox_h
            // 
            resources.ApplyResources(this.textBox_h, "textBox_h");
            this.textBox_h.BackColor = System.Drawing.Color.White;
            this.textBox_h.ForeColor = System.Drawing.Color.Black;
            this.textBox_h.Name = "textBox_h";
            this.textBox_h.ReadOnly = true;
            // 
            // textBox_y
            // 
            resources.ApplyResources(this.textBox_y, "textBox_y");
            this.textBox_y.BackColor = System.Drawing.Color.White;
            this.textBox_y.ForeColor = System.Drawing.Color.Black;
            this.textBox_y.Name = "textBox_y";
            this.textBox_y.ReadOnly = true;
            // 
            // textBox_x
            // 
            resources.ApplyResources(this.textBox_x, "textBox_x");
            this.textBox_x.BackColor = System.Drawing.Color.White;
            this.textBox_x.ForeColor = System.Drawing.Color.Black;
            this.textBox_x.Name = "textBox_x";
            this.textBox_x.ReadOnly = true;
            // 
            // buttonKnowSearch
            // 
            resources.ApplyResources(this.buttonKnowSearch, "buttonKnowSearch");
            this.buttonKnowSearch.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.buttonKnowSearch.Name = "buttonKnowSearch";
            this.buttonKnowSearch.UseVisualStyleBackColor = true;
            this.buttonKnowSearch.Click += new System.EventHandler(this.buttonKnowSearch_Click);
            // 
            // textBox_KnownName
            // 
            resources.ApplyResources(this.textBox_KnownName, "textBox_KnownName");
            this.textBox_KnownName.BackColor = System.Drawing.Color.White;
            this.textBox_KnownName.ForeColor = System.Drawing.Color.Black;
            this.textBox_KnownName.Name = "textBox_KnownName";
            this.textBox_KnownName.ReadOnly = true;
            // 
            // label_CoorNameXYH
            // 
            resources.ApplyResources(this.label_CoorNameXYH, "label_CoorNameXYH");
            this.label_CoorNameXYH.Name = "label_CoorNameXYH";
            // 
            // groupBox_gnss
            // 
            resources.ApplyResources(this.groupBox_gnss, "groupBox_gnss");
            this.groupBox_gnss.Controls.Add(this.labelH);
            this.groupBox_gnss.Controls.Add(this.labelL);
            this.groupBox_gnss.Controls.Add(this.labelB);
            this.groupBox_gnss.Controls.Add(this.textBoxH);
            this.groupBox_gnss.Controls.Add(this.textBox_L);
            this.groupBox_gnss.Controls.Add(this.textBox_B);
            this.groupBox_gnss.Controls.Add(this.buttonGNSSSearch);
            this.groupBox_gnss.Controls.Add(this.textBox_GNSSName);
            this.groupBox_gnss.Controls.Add(this.label_CoorNameBLH);
            this.groupBox_gnss.ForeColor = System.Drawing.Color.White;
            this.groupBox_gnss.Name = "groupBox_gnss";
            this.groupBox_gnss.TabStop = false;
            // 
            // labelH
            // 
            resources.ApplyResources(this.labelH, "labelH");
            this.labelH.Name = "labelH";
            // 
            // labelL
            // 
            resources.ApplyResources(this.labelL, "labelL");
            this.labelL.Name = "labelL";
            // 
            // labelB
            // 
            resources.ApplyResources(this.labelB, "labelB");
            this.labelB.Name = "labelB";
            // 
            // textBoxH
            // 
            resources.ApplyResources(this.textBoxH, "textBoxH");
            this.textBoxH.BackColor = System.Drawing.Color.White;
            this.textBoxH.ForeColor = System.Drawing.Color.Black;
            this.textBoxH.Name = "textBoxH";
            this.textBoxH.ReadOnly = true;
            // 
            // textBox_L
            // 
            resources.ApplyResources(this.textBox_L, "textBox_L");
            this.textBox_L.BackColor = System.Drawing.Color.White;
            this.textBox_L.ForeColor = System.Drawing.Color.Black;
            this.textBox_L.Name = "textBox_L";
            this.textBox_L.ReadOnly = true;
            // 
            // textBox_B
            // 
            resources.ApplyResources(this.textBox_B, "textBox_B");
            this.textBox_B.BackColor = System.Drawing.Color.White;
            this.textBox_B.ForeColor = System.Drawing.Color.Black;
            this.textBox_B.Name = "textBox_B";
            this.textBox_B.ReadOnly = true;
            // 
            // buttonGNSSSearch
            // 
            resources.ApplyResources(this.buttonGNSSSearch, "buttonGNSSSearch");
            this.buttonGNSSSearch.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.buttonGNSSSearch.Name = "buttonGNSSSearch";
            this.buttonGNSSSearch.UseVisualStyleBackColor = true;
            this.buttonGNSSSearch.Click += new System.EventHandler(this.buttonGNSSSearch_Click);
            // 
            // textBox_GNSSName
            // 
            resources.ApplyResources(this.textBox_GNSSName, "textBox_GNSSName");
            this.textBox_GNSSName.BackColor = System.Drawing.Color.White;
            this.textBox_GNSSName.ForeColor = System.Drawing.Color.Black;
            this.textBox_GNSSName.Name = "textBox_GNSSName";
            this.textBox_GNSSName.ReadOnly = true;
            // 
            // label_CoorNameBLH
            // 
            resources.ApplyResources(this.label_CoorNameBLH, "label_CoorNameBLH");
            this.label_CoorNameBLH.Name = "label_CoorNameBLH";
            // 
            // dataPanel
            // 
            resources.ApplyResources(this.dataPanel, "dataPanel");
            this.dataPanel.BackColor = System.Drawing.Color.Transparent;
            this.dataPanel.Controls.Add(this.dataGridView);
            this.dataPanel.Controls.Add(this.buttonYes);
            this.dataPanel.Controls.Add(this.buttonReturn);
            this.dataPanel.Name = "dataPanel";
            // 
            // dataGridView
            // 
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // buttonYes
            // 
            resources.ApplyResources(this.buttonYes, "buttonYes");
            this.buttonYes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonYes.ForeColor = System.Drawing.Color.Black;
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.UseVisualStyleBackColor = false;
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // buttonReturn
            // 
            resources.ApplyResources(this.buttonReturn, "buttonReturn");
            this.buttonReturn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonReturn.ForeColor = System.Drawing.Color.Black;
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.UseVisualStyleBackColor = false;
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // FormConvertParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.selectPanel);
            this.Controls.Add(this.dataPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConvertParam";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "VisualStudio2012Dark";
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewShow)).EndInit();
            this.selectPanel.ResumeLayout(false);
            this.selectPanel.PerformLayout();
            this.groupBox_know.ResumeLayout(false);
            this.groupBox_know.PerformLayout();
            this.groupBox_gnss.ResumeLayout(false);
            this.groupBox_gnss.PerformLayout();
            this.dataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.ComboBox horizontalAdjParamComboBox;
        private System.Windows.Forms.ComboBox verticalAdjParamComboBox;
        private System.Windows.Forms.Label label_HorizontalTransformationModel;
        private System.Windows.Forms.Label label_ElevationFittingModel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button calButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Panel selectPanel;
        private System.Windows.Forms.GroupBox groupBox_gnss;
        private System.Windows.Forms.TextBox textBox_GNSSName;
        private System.Windows.Forms.GroupBox groupBox_know;
        private System.Windows.Forms.Label labelxyh;
        private System.Windows.Forms.Label labely;
        private System.Windows.Forms.Label labelx;
        private System.Windows.Forms.TextBox textBox_h;
        private System.Windows.Forms.TextBox textBox_y;
        private System.Windows.Forms.TextBox textBox_x;
        private System.Windows.Forms.Label label_CoorNameXYH;
        private System.Windows.Forms.Button buttonKnowSearch;
        private System.Windows.Forms.TextBox textBox_KnownName;
        private System.Windows.Forms.Label labelH;
        private System.Windows.Forms.Label labelL;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.TextBox textBoxH;
        private System.Windows.Forms.TextBox textBox_L;
        private System.Windows.Forms.Label label_CoorNameBLH;
        private System.Windows.Forms.Button buttonGNSSSearch;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.Button buttonYes;
        private System.Windows.Forms.Button buttonReturn;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridView dataGridViewShow;
        private System.Windows.Forms.TextBox textBox_B;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
    }
}
