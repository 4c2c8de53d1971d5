/*
 * A dialog that edits five user settings. The constructor copies Settings.Default into the
 * controls, clamping each number to its control's range. OK writes the values back and saves them.
 * Cancel writes nothing, since only the OK handler touches the settings. Zoom is stored as a
 * factor but shown as a percent. Browse only fills the report path box.
 */
using System;
using System.Windows.Forms;
using PrisaDex.Constants;
using PrisaDex.Properties;

namespace PrisaDex.GUI
{
    /// <summary>
    /// Tools > Options: the update period of the monitor, the age at which the custom report is
    /// run again, the custom report file, the zoom of the grids and whether funds may be analysed.
    /// OK keeps the values in the user settings.
    /// </summary>
    public class Options : Form
    {
        private Label labelUpdate;
        public NumericUpDown numericUpDownUpdateEverySecond;
        private Label labelCustomReportHours;
        public NumericUpDown numericUpDownUpdateCustomReportEveryHour;
        private Label labelCustomReport;
        public TextBox textBoxLastCustomReport;
        private Button buttonBrowse;
        private Label labelZoom;
        public NumericUpDown numericUpDownZoom;
        public CheckBox checkBoxAllowMF;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog;

        public Options()
        {
            InitializeComponent();
            // NumericUpDown throws when Value falls outside Minimum and Maximum, so the stored
            // setting is clamped first: 0 becomes 1 and 5000 becomes 3600.
            numericUpDownUpdateEverySecond.Value = Math.Max(numericUpDownUpdateEverySecond.Minimum, Math.Min(numericUpDownUpdateEverySecond.Maximum, Settings.Default.ActiveMMUpdateEverySecond));
            numericUpDownUpdateCustomReportEveryHour.Value = Math.Max(numericUpDownUpdateCustomReportEveryHour.Minimum, Math.Min(numericUpDownUpdateCustomReportEveryHour.Maximum, Settings.Default.UpdateCustomReportEveryHour));
            textBoxLastCustomReport.Text = Settings.Default.LastCustomReport;
            // Converts the stored factor to a percent: 1.25 becomes 125, and 0.3 becomes 30, which
            // the clamp then raises to 50.
            numericUpDownZoom.Value = Math.Max(numericUpDownZoom.Minimum, Math.Min(numericUpDownZoom.Maximum, (decimal)(Settings.Default.Zoom * 100)));
            checkBoxAllowMF.Checked = Settings.Default.AllowMF;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Settings.Default.ActiveMMUpdateEverySecond = (int)numericUpDownUpdateEverySecond.Value;
            Settings.Default.UpdateCustomReportEveryHour = (int)numericUpDownUpdateCustomReportEveryHour.Value;
            // Surrounding spaces are removed before saving, so an empty box saves an empty path.
            Settings.Default.LastCustomReport = textBoxLastCustomReport.Text.Trim();
            // Dividing by 100 turns the percent back into a factor: 150 becomes 1.5.
            Settings.Default.Zoom = (float)numericUpDownZoom.Value / 100f;
            Settings.Default.AllowMF = checkBoxAllowMF.Checked;
            Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Load Custom Report...";
            openFileDialog.Filter = "Custom Reports|*.RPD";
            // Starts in the Inputs folder of sharedAreaDir when that is not empty, otherwise in
            // the Inputs folder of userRootDir.
            openFileDialog.InitialDirectory = String.Format(@"{0}\Inputs", ConstantsHolder.sharedAreaDir.Length > 0 ? ConstantsHolder.sharedAreaDir : ConstantsHolder.userRootDir);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxLastCustomReport.Text = openFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.labelUpdate = new System.Windows.Forms.Label();
            this.numericUpDownUpdateEverySecond = new System.Windows.Forms.NumericUpDown();
            this.labelCustomReportHours = new System.Windows.Forms.Label();
            this.numericUpDownUpdateCustomReportEveryHour = new System.Windows.Forms.NumericUpDown();
            this.labelCustomReport = new System.Windows.Forms.Label();
            this.textBoxLastCustomReport = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelZoom = new System.Windows.Forms.Label();
            this.numericUpDownZoom = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAllowMF = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateEverySecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateCustomReportEveryHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUpdate
            // 
            this.labelUpdate.Location = new System.Drawing.Point(12, 15);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(220, 18);
            this.labelUpdate.Text = "Active MM update every (seconds):";
            // 
            // numericUpDownUpdateEverySecond
            // 
            this.numericUpDownUpdateEverySecond.Location = new System.Drawing.Point(240, 13);
            this.numericUpDownUpdateEverySecond.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numericUpDownUpdateEverySecond.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownUpdateEverySecond.Name = "numericUpDownUpdateEverySecond";
            this.numericUpDownUpdateEverySecond.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownUpdateEverySecond.TabIndex = 0;
            this.numericUpDownUpdateEverySecond.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // labelCustomReportHours
            // 
            this.labelCustomReportHours.Location = new System.Drawing.Point(12, 43);
            this.labelCustomReportHours.Name = "labelCustomReportHours";
            this.labelCustomReportHours.Size = new System.Drawing.Size(220, 18);
            this.labelCustomReportHours.Text = "Update custom report every (hours):";
            // 
            // numericUpDownUpdateCustomReportEveryHour
            // 
            this.numericUpDownUpdateCustomReportEveryHour.Location = new System.Drawing.Point(240, 41);
            this.numericUpDownUpdateCustomReportEveryHour.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownUpdateCustomReportEveryHour.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownUpdateCustomReportEveryHour.Name = "numericUpDownUpdateCustomReportEveryHour";
            this.numericUpDownUpdateCustomReportEveryHour.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownUpdateCustomReportEveryHour.TabIndex = 1;
            this.numericUpDownUpdateCustomReportEveryHour.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelCustomReport
            // 
            this.labelCustomReport.Location = new System.Drawing.Point(12, 71);
            this.labelCustomReport.Name = "labelCustomReport";
            this.labelCustomReport.Size = new System.Drawing.Size(220, 18);
            this.labelCustomReport.Text = "Custom report:";
            // 
            // textBoxLastCustomReport
            // 
            this.textBoxLastCustomReport.Location = new System.Drawing.Point(12, 91);
            this.textBoxLastCustomReport.Name = "textBoxLastCustomReport";
            this.textBoxLastCustomReport.Size = new System.Drawing.Size(270, 20);
            this.textBoxLastCustomReport.TabIndex = 2;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(286, 89);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(26, 23);
            this.buttonBrowse.TabIndex = 3;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelZoom
            // 
            this.labelZoom.Location = new System.Drawing.Point(12, 123);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(220, 18);
            this.labelZoom.Text = "Zoom of the grids (%):";
            // 
            // numericUpDownZoom
            // 
            this.numericUpDownZoom.Location = new System.Drawing.Point(240, 121);
            this.numericUpDownZoom.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownZoom.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownZoom.Name = "numericUpDownZoom";
            this.numericUpDownZoom.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownZoom.TabIndex = 4;
            this.numericUpDownZoom.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // checkBoxAllowMF
            // 
            this.checkBoxAllowMF.Location = new System.Drawing.Point(12, 149);
            this.checkBoxAllowMF.Name = "checkBoxAllowMF";
            this.checkBoxAllowMF.Size = new System.Drawing.Size(298, 20);
            this.checkBoxAllowMF.TabIndex = 5;
            this.checkBoxAllowMF.Text = "Allow analysis of mutual funds";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(154, 182);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(235, 182);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            // 
            // Options
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 217);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.numericUpDownUpdateEverySecond);
            this.Controls.Add(this.labelCustomReportHours);
            this.Controls.Add(this.numericUpDownUpdateCustomReportEveryHour);
            this.Controls.Add(this.labelCustomReport);
            this.Controls.Add(this.textBoxLastCustomReport);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.labelZoom);
            this.Controls.Add(this.numericUpDownZoom);
            this.Controls.Add(this.checkBoxAllowMF);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateEverySecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateCustomReportEveryHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
