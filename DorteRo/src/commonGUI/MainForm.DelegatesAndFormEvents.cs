/*
 * Drives the main window's transient UI feedback, window restore behaviour and tray icon actions.
 * Activating a common-toolbar tool shows labelMagnify and starts timerMagnif, whose first tick
 * hides it again. Activating a tool whose key contains "ReportName " shows panelReportsPreview and
 * starts timerReportPreview; ClearPreview removes it on that timer's tick or when any tool is
 * deactivated. MainForm_Resize records lastStateBeforeMinimize whenever the window is not
 * minimized, and ShowZRS and MainForm_Activated use that field to bring back the earlier state.
 * The doStress flag carries a minimize seen in one Activated event over to the next.
 */
namespace DorteRo.commonGUI
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        // Specifies the delegate for external build answer request
        public delegate void BuildAnswerForExternalRequest();

        public delegate void ExternalEditReportRequest(System.IO.FileSystemEventArgs e);
        public delegate void ExternalPrintRequest(System.IO.FileSystemEventArgs e);
        public delegate void ExternalBELRIVEXReportRequest(System.IO.FileSystemEventArgs e);
        public delegate void GoToHomePage(System.IO.FileSystemEventArgs e);
        // specifies the delegate for the external script request
        public delegate void RunScript(System.IO.FileSystemEventArgs e);
        public delegate void SetVisible(bool value);
        public delegate void UploadDB(System.IO.FileSystemEventArgs e);

        /// <summary>
        /// The branches are tested in order, so a tool on the common toolbar never reaches the
        /// report-preview key check or the tooltip-text check.
        /// </summary>
        private void mainUltraToolbarsManager_AfterToolActivate(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            if (e.Tool != null)
            {
                if (e.Tool.OwningToolbar != null && e.Tool.OwningToolbar.Key == "CommonToolbar")
                {
                    // An open popup menu hides the magnify label and returns before the timer is
                    // started, so the label stays hidden while the menu is open.
                    if (e.Tool is Infragistics.Win.UltraWinToolbars.PopupMenuTool && ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).IsOpen)
                    {
                        // Visible is only changed once the label's window handle exists.
                        if (labelMagnify.IsHandleCreated)
                        {
                            labelMagnify.Visible = false;
                        }
                        return;
                    }

                    try
                    {
                        labelMagnify.Visible = true;
                        // timerMagnif_Tick turns the label off and disables the timer, so the
                        // label stays up for exactly one timer interval.
                        timerMagnif.Enabled = true;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    // This is a substring match that includes the trailing space: "ReportName
                    // Sales" matches, but "ReportNameX" does not.
                    if (e.Tool.Key.IndexOf("ReportName ") != -1)
                    {
                        panelReportsPreview.Visible = true;
                        timerReportPreview.Enabled = true;
                        // Returning here skips the tooltip-text check for report tools.
                        return;
                    }
                    else
                    {
                        // The comparison is exact, including the trailing space in "Rank Analysis
                        // ", so "Rank Analysis" without the space does not show the label.
                        if (e.Tool.ToolTipTextResolved == "Rank Analysis " || e.Tool.ToolTipTextResolved == "TSE")
                        {
                            try
                            {
                                labelMagnify.Visible = true;
                                timerMagnif.Enabled = true;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }
                }
            }

        }

        private void timerMagnif_Tick(object sender, System.EventArgs e)
        {
            labelMagnify.Visible = false;
            timerMagnif.Enabled = false;
        }

        /// <summary>
        /// Both the magnify hint and the report preview are cleared here, whichever branch of
        /// AfterToolActivate showed them.
        /// </summary>
        private void mainUltraToolbarsManager_AfterToolDeactivate(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            labelMagnify.Visible = false;
            timerMagnif.Enabled = false;
            this.ClearPreview();
        }

        private void MainForm_Resize(object sender, System.EventArgs e)
        {
            if (mainUltraToolbarsManager.Toolbars["CommonToolbar"].Visible)
            {
                // Every tool except "Key Metrics" is first forced visible, then hidden again if it
                // still does not resolve as visible. Its shared Visible ends up true only where
                // the toolbar can actually show it. The "Key Metrics" tool is left as it is.
                for (int i = 0; i < mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools.Count; i++)
                {
                    if (mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools[i].SharedProps.ToolTipText != "Key Metrics")
                    {
                        mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools[i].SharedProps.Visible = true;
                        if (!mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools[i].VisibleResolved)
                        {
                            mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools[i].SharedProps.Visible = false;
                        }
                    }
                }
            }

            // While minimized, lastStateBeforeMinimize is not overwritten, so it keeps the Normal
            // or Maximized state from before the minimize.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                if (Properties.Settings.Default.HideWhenMinimized)
                {
                    this.Visible = false;
                }
            }
            else
            {
                this.lastStateBeforeMinimize = this.WindowState;
            }
        }

        private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }

        private void timerReportPreview_Tick(object sender, System.EventArgs e)
        {
            this.ClearPreview();
        }

        /// <summary>
        /// Used by both timerReportPreview_Tick and AfterToolDeactivate, so both paths leave the
        /// panel hidden, its timer stopped, and DisplayReportPreview called with an empty report
        /// name for the panel.
        /// </summary>
        private void ClearPreview()
        {
            this.panelReportsPreview.Visible = false;
            this.timerReportPreview.Enabled = false;
            ReportPackageManager.DisplayReportPreview("", this.panelReportsPreview, true, false, false, null, null);
        }

        /// <summary>
        /// Used by the tray menu item and by a double click on the tray icon.
        /// </summary>
        private void ShowZRS()
        {
            this.Visible = true;

                ZBaseWrapper.PlatformInvokeUSER32.SetForegroundWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
                // For example, a window maximized before minimizing comes back maximized.
                this.WindowState = this.lastStateBeforeMinimize;
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    // Growing and then shrinking the width by one pixel raises two size changes
                    // and leaves the net width unchanged. This makes MainForm_Resize run again.
                    this.Width = this.Width + 1;
                    this.Width = this.Width - 1;
                }
        }

        private void hideWhenMinimizedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.HideWhenMinimized=this.hideWhenMinimizedToolStripMenuItem.Checked;
            if (this.hideWhenMinimizedToolStripMenuItem.Checked)
            {
                // The balloon is shown only when the option is switched on, with a 3000 ms
                // timeout.
                this.notifyIconZRS.ShowBalloonTip(3000, "Dorvera Research System", "When the Dorvera Research System window is minimized, you can restore it by double clicking on this icon", System.Windows.Forms.ToolTipIcon.Info);
            }
        }

        private void openDorveraResearchSystemToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.ShowZRS();
        }

        private void notifyIconZRS_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.ShowZRS();
        }

        private void notifyIconZRS_Click(object sender, System.EventArgs e)
        {
        }

        private void MainForm_Activated(object sender, System.EventArgs e)
        {
            commonManagement.CommonFunctions.TraceReport("MainForm_Activated", "Current state: "+this.WindowState.ToString()+", Last State: "+this.lastStateBeforeMinimize.ToString());
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                // Remembers that the window was activated while minimized, so the next activation
                // in the Normal state restores it.
                this.doStress = true;
            }

            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                if (this.doStress)
                {
                    this.Visible = true;
                    this.Width = this.Width + 1;
                    this.Width = this.Width - 1;
                }
                // A window that was maximized before minimizing is restored as Normal by the
                // system and then set back to Maximized here; doStress is cleared so the width
                // nudge happens once per minimize.
                this.WindowState = this.lastStateBeforeMinimize;
                this.doStress = false;
            }
        }

        private void holdersPadPanel_SizeChanged(object sender, System.EventArgs e)
        {
            // Centers labelWait horizontally and places it a third of the way down. For example, a
            // 500×400 panel with a 200×40 label gives Left = 150 and Top = 120. If the label is
            // larger than the panel, the negative offset is clamped to 0.
            int width = (this.holdersPadPanel.Width - this.labelWait.Width) / 2;
            if (width < 0)
            {
                width = 0;
            }
            this.labelWait.Left = width;

            int height = (this.holdersPadPanel.Height - this.labelWait.Height) / 3;
            if (height < 0)
            {
                height = 0;
            }
            this.labelWait.Top = height;

        }

        private void labelSupport_Click(object sender, System.EventArgs e)
        {
           
        }

        private void linkLabelEmailAddress_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string sendMail = @"mailto:support@vendor.example";
            // Process.Start passes the mailto URI to the system's registered mail handler.
            System.Diagnostics.Process.Start(sendMail);
        }

        private void mainUltraStatusBar_Click(object sender, System.EventArgs e)
        {
         
        }

    

        private void mainUltraToolbarsManager_GalleryToolActiveItemChange(object sender, Infragistics.Win.UltraWinToolbars.GalleryToolItemEventArgs e)
        {

        }

        private void labelSupport_Click_1(object sender, System.EventArgs e)
        {
            ContactInformation infoForm = new ContactInformation();   
            // ShowDialog is modal and blocks this handler until the contact window is closed.
            infoForm.ShowDialog();

        }


    }
}
