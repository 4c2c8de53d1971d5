/*
 * Shows a resizable tool-window dialog holding an Infragistics grid, which is kept public for code
 * outside the form to fill, and closes on its button or the Escape key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace DorteRo.KeyStats.KeyStatsCenter
{
    public class RequestPresentation : Form
    {
        private UltraButton ultraButton1;
        private Container components;

        /// <summary>
        /// Public, so code outside the form binds or fills it; nothing in this form sets its data.
        /// </summary>
        public UltraGrid ultraGrid1;

        public RequestPresentation()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ultraGrid1 = new UltraGrid();
            ultraButton1 = new UltraButton();
            ((ISupportInitialize)ultraGrid1).BeginInit();
            SuspendLayout();
            ((Control)ultraGrid1).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ((Control)ultraGrid1).Location = new System.Drawing.Point(16, 16);
            ((Control)ultraGrid1).Name = "ultraGrid1";
            ((Control)ultraGrid1).Size = new System.Drawing.Size(768, 336);
            ((Control)ultraGrid1).TabIndex = 0;
            ((Control)ultraGrid1).DoubleClick += ultraGrid1_DoubleClick;
            ((Control)ultraButton1).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ((Control)ultraButton1).Location = new System.Drawing.Point(712, 360);
            ((Control)ultraButton1).Name = "ultraButton1";
            ((Control)ultraButton1).Size = new System.Drawing.Size(75, 23);
            ((Control)ultraButton1).TabIndex = 1;
            ((Control)ultraButton1).Text = "Close";
            ((Control)ultraButton1).Click += ultraButton1_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(800, 390);
            Controls.Add((Control)ultraButton1);
            Controls.Add((Control)ultraGrid1);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            KeyPreview = true;
            Name = "RequestPresentation";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "KeyStatsCenter Request Description";
            KeyDown += RequestPresentation_KeyDown;
            ((ISupportInitialize)ultraGrid1).EndInit();
            ResumeLayout(false);
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ultraGrid1_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Because KeyPreview is set in InitializeComponent, the form sees Escape before the
        /// focused grid or button handles it.
        /// </summary>
        private void RequestPresentation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
