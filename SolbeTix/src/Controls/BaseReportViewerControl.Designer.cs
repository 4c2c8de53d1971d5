namespace SolbeTix.Controls
{
    partial class BaseReportViewerControl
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
            // BaseReportViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
            this.Name = "BaseReportViewerControl";
            this.Size = new System.Drawing.Size(763, 594);
            this.ResumeLayout(false);
        }
    }
}
