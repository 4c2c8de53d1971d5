/*
 * A user control whose only child is a flow layout panel docked to fill the whole 600 by 39
 * control, so the panel wraps its items within that area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeTix.Controls
{
    /// <summary>
    /// The strip of company reports under the account editor (TickerListManager). It lists the
    /// report names it is given; nothing in the editor fills it.
    /// </summary>
    public partial class ListOfCompanyReports : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public, so code outside the control can add the items laid out in the strip.
        /// </summary>
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanelReports;

        public ListOfCompanyReports()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ResumeLayout(false) resumes layout without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanelReports = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanelReports
            // 
            this.flowLayoutPanelReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelReports.Name = "flowLayoutPanelReports";
            this.flowLayoutPanelReports.TabIndex = 0;
            // 
            // ListOfCompanyReports
            // 
            this.Controls.Add(this.flowLayoutPanelReports);
            this.Name = "ListOfCompanyReports";
            this.Size = new System.Drawing.Size(600, 39);
            this.ResumeLayout(false);
        }
    }
}
