/*
 * Fixed dialog with a title and a support line; its constructor fills in the running assembly's
 * version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using PrisaDex.Constants;

namespace PrisaDex.GUI
{
    /// <summary>
    /// Help > About: the program, its version and the support line.
    /// </summary>
    public class About : Form
    {
        private Label labelTitle;
        private Label labelVersion;
        private Label labelSupport;
        private Button buttonOK;

        public About()
        {
            InitializeComponent();
            // Version.ToString gives all four parts: major, minor, build and revision.
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelSupport = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(320, 24);
            this.labelTitle.Text = "Dorvera Market Monitor";
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 44);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(320, 18);
            // 
            // labelSupport
            // 
            this.labelSupport.Location = new System.Drawing.Point(12, 66);
            this.labelSupport.Name = "labelSupport";
            this.labelSupport.Size = new System.Drawing.Size(320, 18);
            this.labelSupport.Text = "Dorvera Support (800-555-0199)";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(257, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(344, 131);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelSupport);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Market Monitor";
            this.ResumeLayout(false);
        }
    }
}
