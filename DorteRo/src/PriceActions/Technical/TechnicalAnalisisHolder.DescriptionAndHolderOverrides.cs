/*
 * Serializes the chart holder's on-screen settings into a flat OutRequest XML string, and uses
 * such descriptions to drive an export to file. UpdatePresentation and RestorePresentation pass
 * the ticker, drawings and five marker flags through the base class layout methods, and
 * RestorePresentation mirrors the flags into their menu items. The rest covers edit mode,
 * printing, clipboard copy, redisplay and refresh by context, and which panels show in each
 * placement state. Edit mode comes in pairs: StartEdit attaches a chart click handler that EndEdit
 * removes. The fields showEpsSurp through showDividends are shared by the serializer and the
 * presentation methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorteRo;
using DorteRo.commonManagement;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using DorteRo.commonGUI;
using DorteRo.BaseControls;


namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
	{
        /// <summary>
        /// Each combo box index is mapped to a fixed key name, and anything outside the known cases
        /// goes to the default, including -1 when nothing is selected. For example, priceTypeCB at
        /// index 0 produces &lt;viewId&gt;Candlesticks&lt;/viewId&gt;. Tags are written in a fixed
        /// order with no whitespace between them.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder request = new StringBuilder();

            request.Append("<OutRequest>");

            // Both logarithmic scales collapse to LOG and any other scale gives LINEAR, so the
            // description does not record which logarithm base was in use.
            string scale = "LINEAR";
            if (GetScale() == TypeOfScale.isLogarithmicE || GetScale() == TypeOfScale.isLogarithmic10)
                scale = "LOG";
            request.AppendFormat("<scale>{0}</scale>", scale);

            request.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            // keyName is reused for every switch below, so each switch must assign it on every
            // path, including default.
            string keyName = null;
            // Index 1 and the default branch both give OHLC, so an unselected price type is
            // described as OHLC.
            switch (priceTypeCB.SelectedIndex)
            {
                case 0:
                    keyName = "Candlesticks";
                    break;
                case 1:
                    keyName = "OHLC";
                    break;
                case 2:
                    keyName = "Line";
                    break;
                default:
                    keyName = "OHLC";
                    break;
            }
            request.AppendFormat("<viewId>{0}</viewId>", keyName);

            // Boolean.ToString writes True or False, capitalised, rather than XML-style lowercase.
            request.AppendFormat("<volumeView>{0}</volumeView>", volumeCheckBox.Checked.ToString());
            
            // These cases must follow the order of the items in the combo box, because only the
            // index is read. The same seven-name table repeats for firstOverlayCB2,
            // secondOverlayCB and secondOverlayCB2.
            switch (firstOverlayCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "SimpleMovAvg";
                    break;
                case 2:
                    keyName = "ExpMovAvg";
                    break;
                case 3:
                    keyName = "BollingerBand";
                    break;
                case 4:
                    keyName = "LinearRegression";
                    break;
                case 5:
                    keyName = "HilbertTrendline";
                    break;
                case 6:
                    keyName = "ParabolicSAR";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            request.AppendFormat("<overlayOne>{0}</overlayOne>", keyName);

            // NumericUpDown.Value is a decimal, and AppendFormat without a provider formats it
            // with the current culture, so 2.5 may be written as 2,5 under some cultures.
            request.AppendFormat("<overlayOneParam1>{0}</overlayOneParam1>", firstOvrPrm1.Value);
            request.AppendFormat("<overlayOneParam2>{0}</overlayOneParam2>", firstOvrPrm2.Value);
            request.AppendFormat("<overlayOneParam3>{0}</overlayOneParam3>", firstOvrPrm3.Value);
            ///////////////FIRST OVER 2/////////////////////
            switch (firstOverlayCB2.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "SimpleMovAvg";
                    break;
                case 2:
                    keyName = "ExpMovAvg";
                    break;
                case 3:
                    keyName = "BollingerBand";
                    break;
                case 4:
                    keyName = "LinearRegression";
                    break;
                case 5:
                    keyName = "HilbertTrendline";
                    break;
                case 6:
                    keyName = "ParabolicSAR";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            request.AppendFormat("<overlayOne2>{0}</overlayOne2>", keyName);

            // The tags ending in 2 hold the parameters of the second overlay slot in the first
            // group (firstOverlayCB2), not a second copy of the first slot.
            request.AppendFormat("<overlayOneParam12>{0}</overlayOneParam12>", firstOvrPrm12.Value);
            request.AppendFormat("<overlayOneParam22>{0}</overlayOneParam22>", firstOvrPrm22.Value);
            request.AppendFormat("<overlayOneParam32>{0}</overlayOneParam32>", firstOvrPrm32.Value);
            switch (secondOverlayCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "SimpleMovAvg";
                    break;
                case 2:
                    keyName = "ExpMovAvg";
                    break;
                case 3:
                    keyName = "BollingerBand";
                    break;
                case 4:
                    keyName = "LinearRegression";
                    break;
                case 5:
                    keyName = "HilbertTrendline";
                    break;
                case 6:
                    keyName = "ParabolicSAR";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            request.AppendFormat("<overlayTwo>{0}</overlayTwo>", keyName);

            request.AppendFormat("<overlayTwoParam1>{0}</overlayTwoParam1>", secondOvrPrm1.Value);
            request.AppendFormat("<overlayTwoParam2>{0}</overlayTwoParam2>", secondOvrPrm2.Value);
            request.AppendFormat("<overlayTwoParam3>{0}</overlayTwoParam3>", secondOvrPrm3.Value);
            //////////////////////SECOND 2////////////////////////
            switch (secondOverlayCB2.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "SimpleMovAvg";
                    break;
                case 2:
                    keyName = "ExpMovAvg";
                    break;
                case 3:
                    keyName = "BollingerBand";
                    break;
                case 4:
                    keyName = "LinearRegression";
                    break;
                case 5:
                    keyName = "HilbertTrendline";
                    break;
                case 6:
                    keyName = "ParabolicSAR";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            request.AppendFormat("<overlayTwo2>{0}</overlayTwo2>", keyName);

            request.AppendFormat("<overlayTwoParam12>{0}</overlayTwoParam12>", secondOvrPrm12.Value);
            request.AppendFormat("<overlayTwoParam22>{0}</overlayTwoParam22>", secondOvrPrm22.Value);
            request.AppendFormat("<overlayTwoParam32>{0}</overlayTwoParam32>", secondOvrPrm32.Value);
            // Indicator indexes 0 to 12 map to NONE through PMI, and any other index, including
            // -1, also gives NONE. secondIndCB uses the same table.
            switch (firstIndCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;

                case 1:
                    keyName = "RSI";
                    break;

                case 2:
                    keyName = "MACD";
                    break;

                case 3:
                    keyName = "PPO";
                    break;

                case 4:
                    keyName = "CCI";
                    break;

                case 5:
                    keyName = "ROC";
                    break;

                case 6:
                    keyName = "ULTOSC";
                    break;

                case 7:
                    keyName = "TRIX";
                    break;

                case 8:
                    keyName = "STOCHF";
                    break;

                case 9:
                    keyName = "AROON";
                    break;

                case 10:
                    keyName = "AROONOSC";
                    break;

                case 11:
                    keyName = "WilliamsR";
                    break;

                case 12:
                    keyName = "PMI";
                    break;

                default:
                    keyName = "NONE";
                    break;
            }
            request.AppendFormat("<indicatorOne>{0}</indicatorOne>", keyName);

            request.AppendFormat("<indicatorOneParam1>{0}</indicatorOneParam1>", firstIndPrm1.Value);
            request.AppendFormat("<indicatorOneParam2>{0}</indicatorOneParam2>", firstIndPrm2.Value);
            request.AppendFormat("<indicatorOneParam3>{0}</indicatorOneParam3>", firstIndPrm3.Value);
            switch (secondIndCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;

                case 1:
                    keyName = "RSI";
                    break;

                case 2:
                    keyName = "MACD";
                    break;

                case 3:
                    keyName = "PPO";
                    break;

                case 4:
                    keyName = "CCI";
                    break;

                case 5:
                    keyName = "ROC";
                    break;

                case 6:
                    keyName = "ULTOSC";
                    break;

                case 7:
                    keyName = "TRIX";
                    break;

                case 8:
                    keyName = "STOCHF";
                    break;

                case 9:
                    keyName = "AROON";
                    break;

                case 10:
                    keyName = "AROONOSC";
                    break;

                case 11:
                    keyName = "WilliamsR";
                    break;

                case 12:
                    keyName = "PMI";
                    break;

                default:
                    keyName = "NONE";
                    break;
            }
            request.AppendFormat("<indicatorTwo>{0}</indicatorTwo>", keyName);

            request.AppendFormat("<indicatorTwoParam1>{0}</indicatorTwoParam1>", secondIndPrm1.Value);
            request.AppendFormat("<indicatorTwoParam2>{0}</indicatorTwoParam2>", secondIndPrm2.Value);
            request.AppendFormat("<indicatorTwoParam3>{0}</indicatorTwoParam3>", secondIndPrm3.Value);

            // Only one marker value survives: each later flag overwrites the previous one, so with
            // several flags set the last true one in this order (dividends) wins. If none is set,
            // keyName still holds the second indicator name from the switch above.
            if (showEpsSurp) keyName = "SHOWEPSSURP";
            // For example, with showInsider and showSplits both true and showDividends false, the
            // tag holds SHOWSPLITS.
            if (showSalesSurp) keyName = "SHOWSALESSURP";
            if (showInsider) keyName = "SHOWINSIDER";
            if (showSplits) keyName = "SHOWSPLITS";
            if (showDividends) keyName = "SHOWDIVIDENDS";

            request.AppendFormat("<showSurprise>{0}</showSurprise>", keyName);

            // Header, legend and label angle are all read from topChart, so the description
            // reflects only that chart.
            request.AppendFormat("<headerVisible>{0}</headerVisible>",
                topChart.Header.Visible.ToString());
            request.AppendFormat("<legendVisible>{0}</legendVisible>",
                topChart.Legend.Visible.ToString());

            request.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>",
            topChart.Axes.Bottom.Labels.Angle.ToString());

            request.Append("</OutRequest>");

            return request.ToString();
        }
        /// <summary>
        /// Returns silently on a null description. The view state is restored before the outFile
        /// check, so a description without an outFile tag still changes the controls but displays
        /// and exports nothing.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, System.Xml.XmlDocument description)
        {
            if (description == null)
                return;

            System.Xml.XmlNode node = null;

            // The parent of the document element is the XmlDocument itself, so the whole document
            // is passed on. This requires a root element, because DocumentElement is null on an
            // empty document.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            node = description.SelectSingleNode("OutRequest/outFile");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string outFile = node.InnerText.Trim();

                // Steps run in a fixed order: display the action, rerun the update handler with
                // null sender and arguments, deactivate points8, then export. After the export,
                // paletteForExternalRequest is cleared.
                Display(ad);
                updateButton_Click(null, null);
                points8.Active = false;

                DoExportChartToFile(ad, outFile, topChart, description);
                paletteForExternalRequest = null;
            }
        }

        /// <summary>
        /// Reuses the update button handler, passing null sender and arguments, so every display is
        /// followed by the same refresh as a button click.
        /// </summary>
        public override void AfterDoDisplayAction()
        {
            updateButton_Click(null, null);
        }

        /// <summary>
        /// Text that does not parse as a decimal in the current culture, or that falls outside the
        /// control's range, is ignored and the control keeps its value. For example, with Minimum 1
        /// and Maximum 100, "150" changes nothing and "20" sets 20.
        /// </summary>
        private void SetParameterValue(NumericUpDown param, string value)
        {
            decimal newValue = 0;
            if (Decimal.TryParse(value, out newValue))
                if (newValue >= param.Minimum &&
                    newValue <= param.Maximum)
                    param.Value = newValue;
        }

        /// <summary>
        /// Sets the external frequency.
        /// frequency is one of the "MONTHLY", "WEEKLY", "DAILY"
        /// </summary>
        /// <param name="freq">The freq.</param>
        private void SetExternalFrequency (string freq)
        {
            // Uppercasing makes the match case-insensitive, so "weekly" selects the weekly
            // settings. Unrecognised text falls through without changing anything, and a null freq
            // throws at ToUpper.
            string frequency = freq.ToUpper();
            switch (frequency)
            {
                case "MONTHLY":
                    SetMonthlySetings();
                    break;
                case "WEEKLY":
                    SetWeeklySetings();
                    break;
                case "DAILY":
                    SetDailySetings();
                    break;
            }
        }

        #region common part

        #region UpdatePresentation/RestorePresentation
        /// <summary>
        /// Captures the drawings description, the ticker (null when there is no context) and the
        /// five marker flags, then passes them with fixed false, 0 and 1 layout arguments. Only a
        /// holder that is the main container writes the layout out through
        /// SaveCurrentPresentationLayout.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            string drawingDesc = zrsDrawingsTechny.GetDescription();
            string _ticker = this.context != null ? this.context.ticker : null;

            bool _showEpsSurp = this.showEpsSurp;
            bool _showSalesSurp = this.showSalesSurp;
            bool _showInsider = this.showInsider;
            bool _showSplits = this.showSplits;
            bool _showDividends = this.showDividends;

            UpdateCurrentPresentationLayout(parentGUID, false, 
                false, false, false, false, false, false, false, 
                false, _ticker, 0, 0, 1,
                _showEpsSurp, _showSalesSurp, _showInsider, _showSplits, _showDividends, drawingDesc, false);

            if (holderIsMainContainer)
                SaveCurrentPresentationLayout();
        }
        /// <summary>
        /// The saved layout is loaded before the restore call when this holder is the main
        /// container. The locals are defaults passed by ref, so any value the restore call does not
        /// assign keeps the default shown here.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            if (holderIsMainContainer)
                LoadSavedPresentationLayout();

            bool ld = false;
            bool tp = true;
            bool ll = false;
            bool lr = true;
            bool lb = false;
            bool lt = true;
            bool ta = false;
            bool lL = false;
            bool lR = false;
            bool _showEpsSurp = false;
            bool _showSalesSurp = false;
            bool _showInsider = false;
            bool _showSplits = false;
            bool _showDividends = false;

            // The chart min and max start from the current action and may be overwritten through
            // ref by the restore call.
            panel1_mainChartMin = action.mainChartMin;
            panel1_mainChartMax = action.mainChartMax;

            string ct = this.context != null ? this.context.ticker : null;
            string drawingDesc = String.Empty;
            RestoreCurrentPresentationLayout(parentGUID, ref ld, ref tp, ref ll, ref lr, ref lb, ref lt, ref ta, ref lL, ref lR, ct,
                ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false,
                ref _showEpsSurp, ref _showSalesSurp, ref _showInsider, ref _showSplits, ref _showDividends, ref drawingDesc);

            // drawingDesc starts as String.Empty and is passed on unchanged if the restore call
            // does not assign it.
            zrsDrawingsTechny.RestoreFromDescription(drawingDesc);

            // Each restored flag is written both to its field and to its menu item's Checked
            // state, so the menu matches the values CreateDescriptionOfCurrentViewState later
            // reads.
            showEpsSurp = _showEpsSurp;
            ePSSurpriseToolStripMenuItem.Checked = showEpsSurp;

            showSalesSurp = _showSalesSurp;
            salesSurpriseToolStripMenuItem.Checked = showSalesSurp;

            showInsider = _showInsider;
            insiderTradersMenuItem.Checked = showInsider;

            showSplits = _showSplits;
            splitsToolStripMenuItem.Checked = showSplits;

            showDividends = _showDividends;
            dividendsToolStripMenuItem.Checked = showDividends;
        }
        #endregion

        #region Options
        /// <summary>
        /// The holder is assigned before Init. InitView is then given true only for its first flag,
        /// with the label "Chart".
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;

            clipboardSelection.Init();

            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
        }
        #endregion

        #region SaveAs(.xls .txt .png .jpg .bmp .pdf), Print, CopyToClipBoard
        /// <summary>
        /// Only topChart is drawn into the rectangle, whatever corner flags are passed. Any
        /// exception during drawing is swallowed, so a failed draw does not reach the print caller.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                topChart.Chart.Draw(graphics, place);
            }
            catch (System.Exception) { }
        }
        /// <summary>
        /// Requests only the top-left part, which is the only flag DoCopyToClipBoard acts on.
        /// </summary>
        public override void CopyToClipBoard()
        {
            CopyToClipBoard(true, false, false, false);
        }
        /// <summary>
        /// Copies topChart at its current width and height when topLeft is set. The other three
        /// flags cause no copy.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr hDesk = IntPtr.Zero;
            if (topLeft)
            {
                hDesk = topChart.Handle;
                CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
            }
        }
        /// <summary>
        /// Each call adds one topChart_Click subscription and EndEdit removes one. Calling
        /// StartEdit twice without EndEdit in between would leave the handler attached twice.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;
            panelControls.Visible = false;
            panelManageSetIndicatorsAndOverlays.Visible = true;

            topChart.Click += new EventHandler(topChart_Click);
        }

        /// <summary>
        /// Hides the toolbar, both panels and both separators. Removing a new delegate for the same
        /// method on the same instance unsubscribes the handler StartEdit added.
        /// </summary>
        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            panelControls.Visible = false;
            toolStripSeparator1.Visible = false;
            toolStripSeparator2.Visible = false;
            panelManageSetIndicatorsAndOverlays.Visible = false;

            topChart.Click -= new EventHandler(topChart_Click);
        }
        /// <summary>
        /// Stores ad as the current action before DoDisplay runs, so the display works from the new
        /// action.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            this.action = ad;
            this.DoDisplay();
        }
        /// <summary>
        /// When putToHistory is set, the action and context are added to history, and a performance
        /// step is opened before the redraw and closed after it, so the step times ClearDrawings
        /// and DoDisplay. stepPerformance is non-null only under that flag, and the same flag
        /// guards its use.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance stepPerformance = null;

            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(
                    this.action,
                    this.context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));
                stepPerformance = StatisticsManager.currentAction.AddStep(@"Refresh By Context");
            }

            // User drawings are cleared before every redraw here, so refreshing by context drops
            // them.
            zrsDrawingsTechny.ClearDrawings();
            this.DoDisplay();

            if (putToHistory)
            {
                stepPerformance.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }

            // Runs after the display in both branches, whether or not history was recorded.
            this.CorrectAxesLebels();
        }
        #endregion
        /// <summary>
        /// Set state of control depending on place
        /// whoI = {self, presentationLayout, partOfReport, partOfCustomView, partOfCustomViewOnDesignTime}
        /// </summary>
        public override void SetWhoIState(whoIam value)
        {
            // The controls panel is hidden in the report and custom view states, but it is not
            // shown again for other states and keeps whatever visibility it had. The view menu
            // item is visible only in partOfReport.
            whoI = value;

            if (whoI == whoIam.partOfReport ||
                whoI == whoIam.partOfCustomView ||
                whoI == whoIam.partOfCustomViewOnDesignTime)
                this.panelControls.Visible = false;

            this.viewToolStripMenuItem.Visible = (whoI == whoIam.partOfReport);
        }
        #endregion               
		
    }
}
