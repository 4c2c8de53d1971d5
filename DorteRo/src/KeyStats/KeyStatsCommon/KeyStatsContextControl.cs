/*
 * Builds the ticker and company bar at the top of the main window and keeps it in step with the
 * shared context. RefreshByContext and SetTicker copy the context into the ticker box and the
 * Compare vs. box with enableEvent turned off, so filling the boxes never starts a display. GO,
 * the Go button, Enter in the compare box and a pick from the ticker list all go the other way:
 * they write the boxes into the context, refresh the bar and hand over to the base GO, or to the
 * fund home page when the ticker is a mutual fund. For companyType 1 a refresh also loads the
 * fiscal dates from the web server, and GoForward replays a step of the execute manager's history.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;

namespace DorteRo.KeyStats.KeyStatsCommon
{
    /// <summary>
    /// The ticker/company context bar of the main window: ticker box with the active ticker list,
    /// Go button, company header line and the pitch book navigator. A new ticker is applied to
    /// the view on Go, Enter or a pick from the list.
    /// </summary>
    public class KeyStatsContextControl : BaseContextControl
    {
        private System.ComponentModel.IContainer components = null;
        public TickerComboBoxListControl tickerCBListControl;
        public System.Windows.Forms.Button goUltraButton;
        public KeyStatsCommonHeader HeaderCtl;
        public ChartBookNavigationControl chartBookNavigationControl;
        private System.Windows.Forms.Label labelTicker;
        private System.Windows.Forms.Label labelCompare;
        /// <summary>
        /// The "Compare vs." ticker (a stock or a composite) the views compare the ticker with.
        /// </summary>
        public System.Windows.Forms.TextBox compareTextBox;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// While false, a change of the ticker box does not display anything.
        /// </summary>
        public bool enableEvent = true;

        /// <summary>
        /// The header data of the current mutual fund; MFKeyCenter picks the benchmark index by its
        /// objective code. Empty while the fund's objective is not known.
        /// </summary>
        public MutualFundHeader mfHeader = new MutualFundHeader();

        public KeyStatsContextControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The company line (the same control as HeaderCtl).
        /// </summary>
        public KeyStatsCommonHeader HeaderControl
        {
            get { return HeaderCtl; }
        }

        public override void SetState(ContextState newState, bool refresh)
        {
            base.SetState(newState, refresh);
            // The company line shows in every state except none, the two no-header key stats
            // states, ticker without header and pitch book only.
            bool withHeader = newState != ContextState.csNone
                && newState != ContextState.csTickerNoHeader
                && newState != ContextState.csKeyStatsNoHeader
                && newState != ContextState.csKeyStatsCompositesNoHeader
                && newState != ContextState.csPitchBookOnly;
            HeaderCtl.Visible = withHeader;
            // Only the pitch book state locks the ticker box, and the Go button always follows the
            // ticker box.
            tickerCBListControl.Enabled = newState != ContextState.csPitchBookOnly;
            goUltraButton.Enabled = tickerCBListControl.Enabled;
        }

        public override void RefreshByContext()
        {
            base.RefreshByContext();
            if (context == null)
            {
                return;
            }
            // The old flag is restored rather than set to true, so a caller that has already
            // turned events off keeps them off when this returns.
            bool oldEnable = enableEvent;
            enableEvent = false;
            try
            {
                tickerCBListControl.SetList(context.tickersList, false);
                tickerCBListControl.Ticker = context.ticker;
                // The box shows a compare ticker only when the compare code is "TKR"; industry,
                // sector or index comparisons leave it empty.
                compareTextBox.Text = context.compareCode == "TKR" ? context.compareTicker : string.Empty;
            }
            finally
            {
                enableEvent = oldEnable;
            }
            // Only companyType 1 loads fiscal dates, so for other types the fiscal fields keep
            // their earlier values.
            if (companyType == 1)
            {
                RefreshFiscalDates();
            }
        }

        /// <summary>
        /// Reads the fiscal year end month and the last reported fiscal quarter of the ticker and
        /// sets the fiscal dates the estimate and summary views start their periods from.
        /// </summary>
        private void RefreshFiscalDates()
        {
            KeyStatsCommonRequest request = new KeyStatsCommonRequest();
            request.mainForm = CommonFunctions.main;
            request.AddRequest("DorteRo.KeyStats.KeyStatsCommon.FiscalDatesRequestDescription.xml");
            // Stays MinValue when the server sends no parsable LastReportedQuarter, and then the
            // last completed quarter is used in its place.
            DateTime reportedQuoter = DateTime.MinValue;
            if (request.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, "FiscalDates", null))
            {
                foreach (DataRow row in request.GetResponseByKey("FiscalDates"))
                {
                    // Each row is a name and value pair; a null value becomes empty and the switch
                    // skips names it does not know.
                    string value = (row["value"] as string ?? string.Empty).Trim();
                    int month;
                    DateTime date;
                    switch (row["name"] as string)
                    {
                        case "FiscalMonthEnd":
                            // A month outside 1 to 12 or a value that does not parse leaves
                            // FiscalMonthEnd as it was.
                            if (int.TryParse(value, out month) && month >= 1 && month <= 12)
                                FiscalMonthEnd = month.ToString();
                            break;
                        case "LastReportedQuarter":
                            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                                reportedQuoter = date;
                            break;
                        case "LastReportDate":
                            LastReportDate = value;
                            break;
                        case "NextReportDate":
                            NextReportDate = value;
                            break;
                        case "PriceDBCM":
                            // The price is parsed only to check it; the trimmed text is what gets
                            // stored.
                            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double price))
                                PriceDBCM = value;
                            break;
                    }
                }
            }
            // With a month from 1 to 12, the dates below come from today, while the reported
            // quarter comes from the server.
            int fiscalMonth = int.Parse(FiscalMonthEnd);
            LastComplitedFiscalQuoterDate = LastPeriodEnd(DateTime.Today, fiscalMonth, 3);
            LastComplitedFiscalYearDate = LastPeriodEnd(DateTime.Today, fiscalMonth, 12);
            LastReportedFiscalQuoterDate = reportedQuoter == DateTime.MinValue ? LastComplitedFiscalQuoterDate : reportedQuoter.Date;
            // The day after the reported quarter falls in the next month, so a quarter that ends
            // the fiscal year is its own year end: for fiscal month 9 and a quarter ending 30
            // September, the search starts at 1 October and stops at 30 September.
            LastReportedFiscalYearDate = LastPeriodEnd(LastReportedFiscalQuoterDate.AddDays(1), fiscalMonth, 12);
            // Both flags are true when nothing newer than the latest completed period has been
            // reported yet.
            LastComplitedQuoterEqualToLastReported = LastComplitedFiscalQuoterDate == LastReportedFiscalQuoterDate;
            LastComplitedYearEqualToLastReported = LastComplitedFiscalYearDate == LastReportedFiscalYearDate;
        }

        /// <summary>
        /// The last day of the latest month before the given day that ends a fiscal period of the
        /// given length in months (3 a quarter, 12 a year) for the fiscal year end month.
        /// </summary>
        private static DateTime LastPeriodEnd(DateTime before, int fiscalMonth, int months)
        {
            // The search starts at the last day of the month before the given day, so the given
            // month itself never counts.
            DateTime monthStart = new DateTime(before.Year, before.Month, 1);
            DateTime end = monthStart.AddDays(-1);
            // The second modulo is needed because C# % keeps the sign of a negative dividend. For
            // fiscal month 9, a quarter and a day in May: April gives (4-9)%3 = -2, then (-2+3)%3
            // = 1, so the loop steps back; March gives (3-9)%3 = 0, so the result is 31 March.
            while (((end.Month - fiscalMonth) % months + months) % months != 0)
            {
                // The first of the month minus one day is the last day of the month before, so
                // each pass moves back exactly one month.
                end = new DateTime(end.Year, end.Month, 1).AddDays(-1);
            }
            return end;
        }

        public override void RefreshHeader()
        {
            if (context == null)
            {
                HeaderCtl.SetText(string.Empty);
                return;
            }
            // The name sources are tried in order (company, ETF, composite, fund), and the first
            // one that is not empty wins.
            string name = CommonFunctions.GetCompanyName(context.ticker, true);
            if (name.Length == 0)
                name = CommonFunctions.GetEtfName(context.ticker);
            if (name.Length == 0)
                name = CommonFunctions.GetCompositeNameByTicker(context.ticker);
            if (name.Length == 0)
                name = CommonFunctions.GetMFName(context.ticker);
            string text = name;
            // Sector and industry are added when either one is known, so one of them may show
            // empty.
            if (Sector.Length > 0 || MIndustry.Length > 0)
            {
                text = string.Format("{0}   Sector: {1}   Industry: {2}", name, Sector, MIndustry);
            }
            HeaderCtl.SetText(text);
        }

        public override void SetTicker(string ticker)
        {
            base.SetTicker(ticker);
            // A null ticker still reaches the base class but leaves the ticker box unchanged.
            if (ticker != null)
            {
                bool oldEnable = enableEvent;
                // Events are off while the box changes, so this does not fire TickerSelected and
                // call GO again.
                enableEvent = false;
                try
                {
                    tickerCBListControl.Ticker = ticker;
                }
                finally
                {
                    enableEvent = oldEnable;
                }
            }
        }

        public override void InitChartBook()
        {
            chartBookNavigationControl.Init();
        }

        public override void SetNavigationsButton(bool backEnabled, string backHint, bool forwardEnabled, string forwardHint)
        {
            MainForm main = CommonFunctions.main;
            // Without the main form or its toolbar manager there are no buttons to update.
            if (main == null || main.mainUltraToolbarsManager == null)
            {
                return;
            }
            // Each tool is looked up by its key ("Back", "Forvard"), and a key that is missing is
            // skipped.
            if (main.mainUltraToolbarsManager.Tools.Exists("Back"))
            {
                main.mainUltraToolbarsManager.Tools["Back"].SharedProps.Enabled = backEnabled;
                main.mainUltraToolbarsManager.Tools["Back"].SharedProps.ToolTipText = backHint;
            }
            if (main.mainUltraToolbarsManager.Tools.Exists("Forvard"))
            {
                main.mainUltraToolbarsManager.Tools["Forvard"].SharedProps.Enabled = forwardEnabled;
                main.mainUltraToolbarsManager.Tools["Forvard"].SharedProps.ToolTipText = forwardHint;
            }
        }

        /// <summary>
        /// Back and forward step through the history of ExecuteManager; home shows the home page.
        /// </summary>
        public void PressNavigationButton(ButtonControl.PressButton button)
        {
            // Values other than previous, forward and home do nothing.
            switch (button)
            {
                case ButtonControl.PressButton.pbPrev:
                    CommonFunctions.GoBack();
                    break;
                case ButtonControl.PressButton.pbFprward:
                    GoForward();
                    break;
                case ButtonControl.PressButton.pbHome:
                    GoHome();
                    break;
            }
        }

        /// <summary>
        /// The mirror of CommonFunctions.GoBack: one history step forward, shown in this context.
        /// </summary>
        private bool GoForward()
        {
            MainForm main = CommonFunctions.main;
            // False when there is no later step in the history, and then nothing changes.
            if (main == null || !main.executeManager.IncrementHistoryIndex())
            {
                return false;
            }
            HistoryStep currentStep = main.executeManager.GetCurrentStep();
            ActionDescription action = main.executeManager.GetActionByKey(currentStep.actionKey);
            if (action == null)
            {
                return false;
            }
            // The step's context goes into this bar first so the boxes show it, and then into the
            // holder's context, before the step is displayed.
            currentStep.context.CopyTo(context);
            RefreshByContext();
            currentStep.context.CopyTo(holder.context);
            try
            {
                // The flag is on only for this one display, and finally turns it off even when the
                // display throws.
                main.executeManager.ForceRefreshByHistory = true;
                main.executeManager.DisplayContextByKey(currentStep.actionKey, false);
            }
            finally
            {
                main.executeManager.ForceRefreshByHistory = false;
            }
            return true;
        }

        /// <summary>
        /// Takes the ticker of the ticker box into the context and shows the current view for it.
        /// </summary>
        public override void GO()
        {
            if (context != null)
            {
                string ticker = tickerCBListControl.Ticker;
                // An empty ticker box keeps the current ticker; a new ticker is also added to the
                // list once, so it is offered next time.
                if (ticker.Length > 0 && ticker != context.ticker)
                {
                    context.ticker = ticker;
                    if (!context.tickersList.Contains(ticker))
                    {
                        context.tickersList.Add(ticker);
                    }
                }
                string compare = compareTextBox.Text.Trim().ToUpper();
                // An empty box means no comparison. An entry is taken only when it names a company
                // or a composite; any other entry leaves the compare fields as they were.
                if (compare.Length == 0 || CommonFunctions.GetCompanyName(compare, false).Length > 0 || CommonFunctions.GetCompositeNameByTicker(compare).Length > 0)
                {
                    context.compareCode = compare.Length == 0 ? "NONE" : "TKR";
                    context.compareTicker = compare;
                }
                else if (compare != context.compareTicker)
                {
                    // The warning shows only when the entry differs from the current compare
                    // ticker. RefreshByContext below then puts the old compare ticker back in the
                    // box, so an unknown entry is dropped.
                    MessageBox.Show(Constants.ConstantsHolder.wrongCompareTicker, "Compare vs.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                RefreshByContext();
                // A mutual fund switches the program to funds and opens their home page, as a
                // fund picked from a list does (SurpriseActivity.DoLocalRequest).
                MainForm main = CommonFunctions.main;
                // This needs all three: a main form, a ticker that has a fund name and funds
                // allowed in the settings.
                if (main != null && CommonFunctions.GetMFName(context.ticker) != string.Empty && Properties.Settings.Default.AllowMF)
                {
                    context.mainMFTicker = context.ticker;
                    // The fund ticker goes into the global context before navigation is rebuilt,
                    // so the fund home page opens with it.
                    context.CopyTo(main.executeManager.globalContext);
                    main.navigationMode = MainForm.NavigationMode.MFTickers;
                    Properties.Settings.Default.MainFormNavigationMode = MainForm.NavigationMode.MFTickers.ToString();
                    main.InitNavigation(null);
                    main.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
                    // The fund home page replaces the normal display, so base.GO is skipped.
                    return;
                }
            }
            // Reached with no context, or when the ticker is not a fund.
            base.GO();
        }

        public void goUltraButton_Click(object sender, EventArgs e)
        {
            GO();
        }

        private void compareTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GO();
            }
        }

        private void tickerCBListControl_TickerSelected(object sender, EventArgs e)
        {
            // TickerSelected also fires when code sets the ticker box; enableEvent keeps those
            // changes from starting a display.
            if (enableEvent)
            {
                GO();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Lays out the ticker row (label, ticker box, Go, Compare vs. box, and the pitch book
        /// navigator anchored right) and the company line below it, which stretches with the width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTicker = new System.Windows.Forms.Label();
            this.tickerCBListControl = new DorteRo.BaseControls.TickerComboBoxListControl();
            this.goUltraButton = new System.Windows.Forms.Button();
            this.labelCompare = new System.Windows.Forms.Label();
            this.compareTextBox = new System.Windows.Forms.TextBox();
            this.HeaderCtl = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeader();
            this.chartBookNavigationControl = new DorteRo.BaseControls.ChartBookNavigationControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labelTicker
            // 
            this.labelTicker.AutoSize = true;
            this.labelTicker.Location = new System.Drawing.Point(4, 8);
            this.labelTicker.Name = "labelTicker";
            this.labelTicker.Size = new System.Drawing.Size(40, 13);
            this.labelTicker.TabIndex = 0;
            this.labelTicker.Text = "Ticker:";
            // 
            // tickerCBListControl
            // 
            this.tickerCBListControl.Location = new System.Drawing.Point(48, 4);
            this.tickerCBListControl.Name = "tickerCBListControl";
            this.tickerCBListControl.parent = this;
            this.tickerCBListControl.Size = new System.Drawing.Size(120, 23);
            this.tickerCBListControl.TabIndex = 1;
            this.tickerCBListControl.TickerSelected += new System.EventHandler(this.tickerCBListControl_TickerSelected);
            // 
            // goUltraButton
            // 
            this.goUltraButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.goUltraButton.Location = new System.Drawing.Point(172, 4);
            this.goUltraButton.Name = "goUltraButton";
            this.goUltraButton.Size = new System.Drawing.Size(40, 22);
            this.goUltraButton.TabIndex = 2;
            this.goUltraButton.Text = "Go";
            this.toolTip1.SetToolTip(this.goUltraButton, "Show the current view for the ticker");
            this.goUltraButton.Click += new System.EventHandler(this.goUltraButton_Click);
            // 
            // labelCompare
            // 
            this.labelCompare.AutoSize = true;
            this.labelCompare.Location = new System.Drawing.Point(220, 8);
            this.labelCompare.Name = "labelCompare";
            this.labelCompare.Text = "Compare vs.:";
            // 
            // compareTextBox
            // 
            this.compareTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.compareTextBox.Location = new System.Drawing.Point(296, 4);
            this.compareTextBox.Name = "compareTextBox";
            this.compareTextBox.Size = new System.Drawing.Size(80, 22);
            this.compareTextBox.TabIndex = 5;
            this.toolTip1.SetToolTip(this.compareTextBox, "A stock or composite ticker to compare with (Enter or Go)");
            this.compareTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.compareTextBox_KeyDown);
            // 
            // HeaderCtl
            // 
            this.HeaderCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaderCtl.Location = new System.Drawing.Point(4, 32);
            this.HeaderCtl.Name = "HeaderCtl";
            this.HeaderCtl.Size = new System.Drawing.Size(780, 44);
            this.HeaderCtl.TabIndex = 3;
            // 
            // chartBookNavigationControl
            // 
            this.chartBookNavigationControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chartBookNavigationControl.Location = new System.Drawing.Point(420, 2);
            this.chartBookNavigationControl.Name = "chartBookNavigationControl";
            this.chartBookNavigationControl.Size = new System.Drawing.Size(376, 28);
            this.chartBookNavigationControl.TabIndex = 4;
            // 
            // KeyStatsContextControl
            // 
            this.Controls.Add(this.labelTicker);
            this.Controls.Add(this.tickerCBListControl);
            this.Controls.Add(this.goUltraButton);
            this.Controls.Add(this.labelCompare);
            this.Controls.Add(this.compareTextBox);
            this.Controls.Add(this.HeaderCtl);
            this.Controls.Add(this.chartBookNavigationControl);
            this.Name = "KeyStatsContextControl";
            this.Size = new System.Drawing.Size(800, 82);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// The data of the mutual fund shown in the context bar.
    /// </summary>
    public class MutualFundHeader
    {
        /// <summary>
        /// Two-letter objective code of the fund (for example "GR" growth, "IB" international bond).
        /// </summary>
        public string objectiveCode = string.Empty;
    }

    /// <summary>
    /// The company line of the context bar.
    /// </summary>
    public class KeyStatsCommonHeader : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One label fills the whole control and holds the company text.
        /// </summary>
        private System.Windows.Forms.Label labelCompany;

        public KeyStatsCommonHeader()
        {
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.labelCompany);
            this.Name = "KeyStatsCommonHeader";
        }

        public string CompanyText
        {
            get { return labelCompany.Text; }
        }

        public void SetText(string text)
        {
            labelCompany.Text = text;
        }

        /// <summary>
        /// Takes the colours of the current palette (after the palette or the print colours
        /// changed).
        /// </summary>
        public void SetColorHeader()
        {
            this.BackColor = CommonFunctions.commonPalete.backColor;
            // Only the "lightDefault" palette gets black text; every other palette gets white text
            // on its back colour.
            labelCompany.ForeColor = (CommonFunctions.commonPalete.paletteName == "lightDefault") ? System.Drawing.Color.Black : System.Drawing.Color.White;
        }

        public void KeyStatsCommonHeaderFpSpreadResize(object sender, EventArgs e)
        {
            Control owner = sender as Control;
            // The width changes only when the sender is this control's parent, so one handler can
            // be attached to any control.
            if (owner != null && Parent == owner)
            {
                // The right edge stays 4 pixels inside the owner, and the width never goes below
                // zero: for an owner 800 wide and Left 4, the width becomes 792.
                this.Width = Math.Max(0, owner.Width - this.Left - 4);
            }
        }
    }
}
