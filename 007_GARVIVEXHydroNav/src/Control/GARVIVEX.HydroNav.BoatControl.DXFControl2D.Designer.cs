namespace GARVIVEX.HydroNav.Control
{
    partial class DXFControl2D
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DXFControl2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "DXFControl2D";
            this.Size = new System.Drawing.Size(364, 207);
            this.Load += new System.EventHandler(this.DXFControl2D_Load);
            this.ResumeLayout(false);
        }
    }
}
