/*
 * Hosts one FormNew control that fills the window, and forwards the window's events to it. Load
 * and Shown are always passed on. Activated and Deactivate are passed on only once
 * itIsFirstShowTime is false. Closing stops the update timer before FormNew's own closing work.
 */
using System;
using System.Windows.Forms;
using PrisaDex.Controls;

namespace PrisaDex.GUI
{
    /// <summary>
    /// The window of the market monitor: it holds the monitor surface (FormNew) and hands it its
    /// load, show, activate, deactivate and closing.
    /// </summary>
    public class MarketMonitorForm : Form
    {
        public FormNew formNew;

        public MarketMonitorForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because formNew is still null until that method
            // creates it.
            formNew.mainOwner = this;
        }

        private void MarketMonitorForm_Load(object sender, EventArgs e)
        {
            formNew.FormNewLoad();
        }

        /// <summary>
        /// The monitor is filled when the window is first shown, then it works as the active
        /// window (the update period of the settings).
        /// </summary>
        private void MarketMonitorForm_Shown(object sender, EventArgs e)
        {
            formNew.FormNewShow();
            formNew.FormNewActivated();
        }

        private void MarketMonitorForm_Activated(object sender, EventArgs e)
        {
            // While itIsFirstShowTime is true, activation is left to the Shown handler, which
            // calls FormNewActivated itself.
            if (!formNew.itIsFirstShowTime)
            {
                formNew.FormNewActivated();
            }
        }

        private void MarketMonitorForm_Deactivate(object sender, EventArgs e)
        {
            if (!formNew.itIsFirstShowTime)
            {
                formNew.FormNewDeactivate();
            }
        }

        private void MarketMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            formNew.UpdateTimerEnable(false);
            formNew.FormNewFormClosing();
        }

        private void InitializeComponent()
        {
            this.formNew = new PrisaDex.Controls.FormNew();
            this.SuspendLayout();
            // 
            // formNew
            // 
            this.formNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formNew.Location = new System.Drawing.Point(0, 0);
            this.formNew.Name = "formNew";
            this.formNew.Size = new System.Drawing.Size(1000, 700);
            this.formNew.TabIndex = 0;
            // 
            // MarketMonitorForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.formNew);
            this.Name = "MarketMonitorForm";
            this.Text = "Dorvera Market Monitor";
            this.Load += new System.EventHandler(this.MarketMonitorForm_Load);
            this.Shown += new System.EventHandler(this.MarketMonitorForm_Shown);
            this.Activated += new System.EventHandler(this.MarketMonitorForm_Activated);
            this.Deactivate += new System.EventHandler(this.MarketMonitorForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketMonitorForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
