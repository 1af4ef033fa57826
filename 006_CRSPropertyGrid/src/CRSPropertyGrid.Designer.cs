namespace CRSPropertyGrid
{
    partial class CRSPropertyGrid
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRSPropertyGrid));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewCRSParameter = new System.Windows.Forms.TreeView();
            this.propertyGridCRSProperty = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.treeViewCRSParameter);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.propertyGridCRSProperty);
            // 
            // treeViewCRSParameter
            // 
            resources.ApplyResources(this.treeViewCRSParameter, "treeViewCRSParameter");
            this.treeViewCRSParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.treeViewCRSParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewCRSParameter.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeViewCRSParameter.FullRowSelect = true;
            this.treeViewCRSParameter.ItemHeight = 25;
            this.treeViewCRSParameter.Name = "treeViewCRSParameter";
            this.treeViewCRSParameter.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes5"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes6"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes7"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewCRSParameter.Nodes8")))});
            this.treeViewCRSParameter.ShowLines = false;
            this.treeViewCRSParameter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCRSParameter_AfterSelect);
            // 
            // propertyGridCRSProperty
            // 
            resources.ApplyResources(this.propertyGridCRSProperty, "propertyGridCRSProperty");
            this.propertyGridCRSProperty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(170)))), ((int)(((byte)(180)))));
            this.propertyGridCRSProperty.CategoryForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.propertyGridCRSProperty.CommandsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.propertyGridCRSProperty.CommandsForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.propertyGridCRSProperty.HelpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.propertyGridCRSProperty.HelpForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.propertyGridCRSProperty.LineColor = System.Drawing.SystemColors.Highlight;
            this.propertyGridCRSProperty.Name = "propertyGridCRSProperty";
            this.propertyGridCRSProperty.ToolbarVisible = false;
            this.propertyGridCRSProperty.ViewBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(74)))), ((int)(((byte)(89)))));
            this.propertyGridCRSProperty.ViewForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.propertyGridCRSProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridCRSProperty_PropertyValueChanged);
            this.propertyGridCRSProperty.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridCRSProperty_SelectedGridItemChanged);
            // 
            // CRSPropertyGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CRSPropertyGrid";
            this.Load += new System.EventHandler(this.CRSPropertyGrid_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewCRSParameter;
        private System.Windows.Forms.PropertyGrid propertyGridCRSProperty;
    }
}
