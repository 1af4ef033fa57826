/*
 * An empty themed dialog whose layout and text come from the form's resources. It is shown
 * topmost, with its maximize and minimize boxes turned off, and has no controls or handlers of its
 * own.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace FormMain
{
    public class FormMessagePcolor : RadForm
    {
        /// <summary>
        /// 构造
        /// </summary>
        public FormMessagePcolor()
        {
            this.InitializeComponent();   
        }

        #region

        /// <summary>
        /// This follows the same designer dispose pattern as the other forms.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMessagePcolor));
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();

            // 
            // FormMessagePcolor 
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(67, 74, 89);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessagePcolor";
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            this.TopMost = true;
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private IContainer components;    
        #endregion
    }
}
