/*
 * Holds the holder-level overrides of the detailed standardized financials view: saving and
 * restoring the display options, describing them as XML, printing, exporting to CSV, copying to
 * the clipboard, and redisplaying for a new context. UpdatePresentation copies the radio buttons
 * and history combo into static fields on BaseHolderControl and a saved layout.
 * RestorePresentation reads the layout back, lets those statics override it, then reconciles
 * dependent buttons. Print drives a PrintDocument whose PrintPage handler fixes spread placement
 * on the first page and calls PrintTo for every page. The printAll, pageNumber, countOfPages,
 * restore and placement fields carry state across those calls.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.IO;
using System.Data;
using System.Xml;
using System.Drawing;
using ZBaseWrapper;

namespace DorteRo.Financials.DatailedStandardized
{
    using DorteRo.KeyStats.KeyStatsCommon;
    using DorteRo.commonManagement;
    using DorteRo.BaseControls;
    using DorteRo.commonGUI;
	using System.Diagnostics.Tracing;
    using System.Drawing.Printing;

    public partial class FinancialsDatailedStandardized : BaseHolderControl
    {
        /// <summary>
        /// Copies the current control states into the static shared settings on BaseHolderControl
        /// and raises financialStatementsHaveCommonSettings. While that flag is set,
        /// RestorePresentation on any holder takes these statics over its own saved layout. The
        /// ticker and drawings strings are always empty here.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            bool financialShowEstimate = this.checkBoxEst.Checked;
            bool financialAnnual = rbAnnual.Checked;
            bool financialChange = rbChange.Checked;
            bool financialDescending = rbDescendingDate.Checked;
            // The index is kept as a double; -1 (no selection) is what RestorePresentation later
            // maps to a mode default.
            double financialIndexForHistory = this.comboBoxHistory.SelectedIndex;
            bool financialCommmaSize = this.rbCommonSize.Checked;
            bool financialChange4 = this.rbChangeQ4.Checked;
            bool financialNoChange = this.rbNoneChange.Checked;
            bool financialThousands = this.rbThousands.Checked;
            bool financialChartValue = this.rbChartValue.Checked;
            string financialTiackerStr = String.Empty;
            string drawingsString = String.Empty;
            bool financialPerShare = this.rbPerShare.Checked;

            BaseHolderControl.financialStatementsHaveCommonSettings = true;
            BaseHolderControl.financiAlannual = financialAnnual;
            BaseHolderControl.financialChange = financialChange;
            BaseHolderControl.financialDescending = financialDescending;
            BaseHolderControl.financialindexHistory = financialIndexForHistory;
            BaseHolderControl.financialCommon = financialCommmaSize;
            BaseHolderControl.financialChange4 = financialChange4;
            BaseHolderControl.financialHide = financialNoChange;
            BaseHolderControl.financialTausands = financialThousands;
            BaseHolderControl.financialChartVal = financialChartValue;
            BaseHolderControl.financialTicker = financialTiackerStr;
            BaseHolderControl.financialDrawings = drawingsString;
            BaseHolderControl.financialPerShare = financialPerShare;
            BaseHolderControl.financialShowEstimate = financialShowEstimate;

            // Hands the same values to the shared layout routine, with fixed literal arguments for
            // the options this view passes as constants.
            UpdateCurrentPresentationLayout(parentGUID, financialAnnual, financialChange, financialDescending, financialChange4, financialNoChange,
                financialThousands, financialChartValue, financialCommmaSize, financialPerShare, financialTiackerStr, financialIndexForHistory,
                this.panel1_mainChartMax, 1, false, false, false, false,false, drawingsString,false);


            // A main container saves its whole layout; any other holder saves only its limits for
            // the current action.
            if (holderIsMainContainer)
            {
                this.SaveCurrentPresentationLayout();
            }
            else
            {
                SaveCurrentLimits(action);
            }

        }

        /// <summary>
        /// notChangePiriods stays true while the controls are being set and is lowered before the
        /// estimate checkbox is assigned, so only that last change runs with it false. Restore
        /// order: saved layout first, then the shared statics, then fixes between dependent
        /// buttons.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            notChangePiriods = true;
            if (holderIsMainContainer)
            {
                LoadSavedPresentationLayout();
            }
            else
            {
                LoadSavedLimits(action);
            }

            // Defaults for any value the layout does not supply: annual, percent change,
            // descending dates, chart values, aggregate amounts in millions.
            bool financialAnnual = true;
            bool financialChange = true;
            bool financialDescending = true;
            bool financialChange4 = false;
            bool financialNone = false;
            bool financialCommon = false;
            bool financialNochange = false;
            bool financialThousands = false;
            bool financialChartValue = true;
            bool financialPerShare=false;
            double financialIndexForHistory = this.comboBoxHistory.SelectedIndex;
            bool CB_color = false;
            bool CB_legend = false;
            string financialTiackerStr = string.Empty;
            string financialIndexStr = string.Empty;
            string financialExchangeStr = string.Empty;
            bool gridLines = false;
            bool markerPoints = false;
            bool markerLabels = false;
       
            // Fills the ref locals from the saved layout. The ticker goes in by value, so it stays
            // empty unless the shared statics supply one.
            RestoreCurrentPresentationLayout(parentGUID,
                ref financialAnnual, ref financialChange, ref financialDescending, ref financialChange4, ref financialNone,
                ref financialThousands, ref financialChartValue, ref financialCommon, ref financialPerShare, financialTiackerStr,
                ref financialIndexForHistory, ref panel1_mainChartMax, 1,
                true, ref CB_color, ref CB_legend, ref gridLines, ref markerPoints, ref markerLabels, ref financialIndexStr);

            // Shared statics win over the saved layout. The drawings string lands in
            // financialIndexStr, and the show-estimate flag lands in financialNochange, which
            // later drives checkBoxEst.
            if (DorteRo.BaseControls.BaseHolderControl.financialStatementsHaveCommonSettings)
            {
                financialAnnual = DorteRo.BaseControls.BaseHolderControl.financiAlannual;
                financialChange = DorteRo.BaseControls.BaseHolderControl.financialChange;
                financialDescending = DorteRo.BaseControls.BaseHolderControl.financialDescending;
                financialIndexForHistory = DorteRo.BaseControls.BaseHolderControl.financialindexHistory;

                financialCommon = DorteRo.BaseControls.BaseHolderControl.financialCommon;

                financialChange4 = DorteRo.BaseControls.BaseHolderControl.financialChange4;
                financialNone = DorteRo.BaseControls.BaseHolderControl.financialHide;
                financialThousands = DorteRo.BaseControls.BaseHolderControl.financialTausands;
                financialChartValue = DorteRo.BaseControls.BaseHolderControl.financialChartVal;
                financialTiackerStr = DorteRo.BaseControls.BaseHolderControl.financialTicker;
                financialIndexStr = DorteRo.BaseControls.BaseHolderControl.financialDrawings;
                financialPerShare = DorteRo.BaseControls.BaseHolderControl.financialPerShare;
                financialNochange = DorteRo.BaseControls.BaseHolderControl.financialShowEstimate;
            }

            // Each pair of radio buttons is set as complements, so exactly one of each pair ends
            // checked.
            this.rbAnnual.Checked = financialAnnual;
            this.rbQuarterly.Checked = !financialAnnual;
            this.rbDescendingDate.Checked = financialDescending;
            this.rbAscendingDates.Checked = !financialDescending;

            // The cast truncates toward zero; any negative index falls back to 5 for annual or 3
            // for quarterly. For example, -1 with annual checked selects index 5.
            this.comboBoxHistory.SelectedIndex = ((int)financialIndexForHistory >= 0) ? (int)financialIndexForHistory :
                (rbAnnual.Checked ? 5 : 3);

            rbChange.Checked = financialChange;
            rbChangeQ4.Checked = financialChange4;
            
            rbNoneChange.Checked = financialNone;

            // When common size is asked for but its button is hidden, the closest change option is
            // checked instead: rbChangeQ4 for annual, rbChange for quarterly. In annual mode the
            // later block hides rbChangeQ4 and moves that check to rbChange.
            if (financialCommon && !this.rbCommonSize.Visible)
            {
                if (rbAnnual.Checked)
                {
                    rbChangeQ4.Checked = true;
                }
                else
                {
                    rbChange.Checked = true;
                }
            }
            else
            {
                this.rbCommonSize.Checked = financialCommon;
            }

            // Guarantees that one of the four change options is checked, falling back to rbChange.
            if (!rbNoneChange.Checked && !rbChange.Checked && !rbChangeQ4.Checked && !rbCommonSize.Checked)
            {
                rbChange.Checked = true;
            }

            rbThousands.Checked = financialThousands;
            rbMillions.Checked = !financialThousands;

            rbChartValue.Checked = financialChartValue;
            rbChartDiff.Checked = !financialChartValue;

            rbPerShare.Checked = financialPerShare;
            rbAggregate.Checked = !financialPerShare;

            // Per-share values disable the thousands and millions choice. The matching rbFake
            // buttons are raised above a disabled button and lowered behind an enabled one.
            rbThousands.Enabled = !rbPerShare.Checked;
            rbMillions.Enabled = !rbPerShare.Checked;
            if (!rbThousands.Enabled)
            {
                rbFakeThousands.BringToFront();
            }
            else
            {
                rbFakeThousands.SendToBack();
            }
            if (!rbMillions.Enabled)
            {
                rbFakeMillions.BringToFront();
            }
            else
            {
                rbFakeMillions.SendToBack();
            }

            // Annual mode relabels rbChange and hides rbChangeQ4, moving its check to rbChange.
            // Quarterly mode shows rbChangeQ4 again.
            if (rbAnnual.Checked)
            {
                rbChange.Text = "% Y/Y [Y-1]";
                this.rbChangeQ4.Visible = false;
                if (this.rbChangeQ4.Checked)
                {
                    rbChange.Checked = true;
                }
            }
            else
            {
                rbChange.Text = "% Q/Q [Q-1]";
                this.rbChangeQ4.Visible = true;
            }

            // With no change column selected, only chart values remain: the difference option is
            // forced off and disabled.
            if (rbNoneChange.Checked)
            {
                rbChartValue.Checked = true;
                rbChartDiff.Enabled = false;
            }
            else
            {
                rbChartDiff.Enabled = true;
            }

            notChangePiriods = false;

            this.checkBoxEst.Checked = financialNochange;
        }

        /// <summary>
        /// Builds an XML string with root OutRequest. It holds the visible text of the selected
        /// history item, plus the annual, change and descending flags as "True"/"False" from
        /// bool.ToString. An item must be selected, because Items[-1] throws.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            bool financialAnnual = rbAnnual.Checked;
            bool financialChange = rbChange.Checked;
            bool financialDescending = rbDescendingDate.Checked;
            string financialHistory = (string)this.comboBoxHistory.Items[this.comboBoxHistory.SelectedIndex];

            StringBuilder answer = new StringBuilder();

            answer.Append("<OutRequest>");
            answer.AppendFormat("<history>{0}</history>", financialHistory);
            answer.AppendFormat("<annual>{0}</annual>", financialAnnual.ToString());
            answer.AppendFormat("<change>{0}</change>", financialChange.ToString());
            answer.AppendFormat("<descending>{0}</descending>", financialDescending.ToString());
            answer.Append("</OutRequest>");
            return answer.ToString();
        }

        /// <summary>
        /// Reads back the four elements written by CreateDescriptionOfCurrentViewState. A missing
        /// or blank element leaves its controls unchanged. Convert.ToBoolean accepts "True"/"False"
        /// in any case and throws FormatException on other text. Annual is read before history
        /// because SetFiscalHistoryByHistoryInterval picks its default index from rbAnnual.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
            {
                return;
            }

            notChangePiriods = true;

            bool financialAnnual = rbAnnual.Checked;
            bool financialChange = rbChange.Checked;
            bool financialDescending = rbDescendingDate.Checked;
            // The currently selected item's text is the fallback history value, so an item must
            // already be selected.
            string financialHistory = (string)this.comboBoxHistory.Items[this.comboBoxHistory.SelectedIndex];

            XmlNode selector = null;

            selector = description.SelectSingleNode("OutRequest/annual");
            if ((selector != null) && (selector.InnerText.Trim() != String.Empty))
            {
                financialAnnual = Convert.ToBoolean(selector.InnerText);
                rbAnnual.Checked = financialAnnual;
                rbQuarterly.Checked = !financialAnnual;
            }

            // The text is matched against the interval keys in SetFiscalHistoryByHistoryInterval.
            // Text matching none of them leaves the annual or quarterly default index.
            selector = description.SelectSingleNode("OutRequest/history");
            if ((selector != null) && (selector.InnerText.Trim() != String.Empty))
            {
                financialHistory = selector.InnerText.Trim();
                // This resets the history to the default for the annual mode read above.
                SetFiscalHistoryByHistoryInterval(financialHistory);
            }
            else
            {
                // With no history element, the current item's text goes through the same mapping,
                // so the index can still change.
                SetFiscalHistoryByHistoryInterval(financialHistory);
            }
            selector = description.SelectSingleNode("OutRequest/change");
            if ((selector != null) && (selector.InnerText.Trim() != String.Empty))
            {
                // true checks rbChange and false checks rbCommonSize. The other change options are
                // left as they were.
                financialChange = Convert.ToBoolean(selector.InnerText);
                rbChange.Checked = financialChange;
                rbCommonSize.Checked = !financialChange;
            }
            selector = description.SelectSingleNode("OutRequest/descending");
            if ((selector != null) && (selector.InnerText.Trim() != String.Empty))
            {
                financialDescending = Convert.ToBoolean(selector.InnerText);
                rbDescendingDate.Checked = financialDescending;
                rbAscendingDates.Checked = !financialDescending;
            }

            notChangePiriods = false;
        }

        /// <summary>
        /// Pumping messages makes the management group box paint before the caller goes on.
        /// </summary>
        public override void StartEdit()
        {
            groupBoxManage.Visible = true;
            Application.DoEvents();
        }

        public override void EndEdit()
        {
            groupBoxManage.Visible = false;
        }

        /// <summary>
        /// Only empties the spread; no data request is built here.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            string initStateKey = ad.initStateKey;
            ClearSpread();
        }

        /// <summary>
        /// Replaces the request manager and data container with new instances, using value
        /// aggregation and the main form reference. It collects a raw request only when
        /// FormatLocalRawTSRequest returns a non-empty string; null or empty leaves the new manager
        /// without requests.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            requestManager = null;
            dataContainer = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = this.mainForm;
            requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;
            dataContainer = new DatailedStandardizedStatmentDocumentDataContainer();

            string requestString = null;
            requestString = FormatLocalRawTSRequest(initStateKey);

            if ((requestString != null) && (requestString.Length > 0))
            {
                #region RAW_REQUEST
                requestManager.CollectRawTSRequestFromXML(requestString);
                #endregion
            }
        }

        /// <summary>
        /// Binds the selection to this holder and initialises a single table view: only the first
        /// InitView flag is true, with the "Table" caption.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;

            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// Only the top-left quadrant is reported. PrintTo and CopyToClipBoard likewise act on
        /// topLeft alone.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        /// <summary>
        /// Captures the control into imagePanel and brings that panel to the front, so the screen
        /// shows a still picture while PrintPage resizes the spreads for paper. printAll makes
        /// PrintTo use the page-wide placement from PrintPage. Empty placements force that
        /// placement to be measured on the first page. countOfPages starts at 1 until it is
        /// measured. Errors are reported and shown, and the finally block always restores bounds,
        /// sizes and the panel.
        /// </summary>
        public override void Print(bool in_addCompanyInfo)
        {
            Rectangle origBodyPlace = fpSpread1.Bounds;
            Rectangle origTitlePlace = fpSpreadTitle.Bounds;

            Bitmap imgGraph = null;
            // pi is the field that PrintPage applies to both spreads on the first page.
            pi = null;

            try
            {
                IntPtr hwnd = this.Handle;
                SIZE objSize;
                objSize.cx = this.Width;
                objSize.cy = this.Height;
                imgGraph = CommonFunctions.GetImageFromHandle(hwnd, objSize);
                imagePanel.BackgroundImage = imgGraph;
                imagePanel.BringToFront();

                placeTitle = Rectangle.Empty;
                placeBody = Rectangle.Empty;
                try
                {

                    printAll = true;
                    pageNumber = 1;
                    countOfPages = 1;
                    restore = false;

                    PrintDocument docToPrint = new PrintDocument();
                    docToPrint.PrintPage += new PrintPageEventHandler(this.PrintPage);

                    pi = new PrintInfo();

                    // A copy of the main form's printer settings is used when there is one;
                    // otherwise the default page is switched to landscape.
                    if (mainForm.printerSettings != null)
                    {
                        docToPrint.PrinterSettings = (PrinterSettings)mainForm.printerSettings.Clone();
                    }
                    else
                    {
                        docToPrint.DefaultPageSettings.Landscape = true;
                    }

                    // Orientation follows the resulting page settings; headers and borders are
                    // left off the printout.
                    pi.Orientation = docToPrint.DefaultPageSettings.Landscape ? PrintOrientation.Landscape : PrintOrientation.Portrait;
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;

                    // When output is combined into one PDF, every document shares a generic name;
                    // otherwise the action title is used.
                    docToPrint.DocumentName = !mainForm.combineToOnePdf ? action.title : "document";
                    docToPrint.Print();

                    // Detaching the handler keeps the control from being kept alive by this
                    // document after disposal.
                    docToPrint.PrintPage -= new PrintPageEventHandler(this.PrintPage);
                    docToPrint.Dispose();
                    docToPrint = null;

                }
                catch (Exception exc)
                {
                    CommonFunctions.ExceptionReport(exc, "Try Print Financial Detailed Standardized");
                    MessageBox.Show(exc.Message);
                }
            }
            finally
            {
                // The finally block runs even after a failed print, so the on-screen sizes and the
                // captured image are always undone.
                printAll = false;
                this.Cursor = Cursors.Default;
                fpSpread1.Bounds = origBodyPlace;
                fpSpreadTitle.Bounds = origTitlePlace;

                // Row and column sizes are recomputed for the restored on-screen bounds.
                this.SetRowsAndColsSize(true);
                this.fpSpreadTitle_Resize(null, null);

                placeTitle = Rectangle.Empty;
                placeBody = Rectangle.Empty;

                imagePanel.SendToBack();
                imagePanel.BackgroundImage = null;
                imgGraph = null;
            }
        }

        /// <summary>
        /// Draws one page: the date at the top right, the spreads via PrintTo, the footer text, the
        /// page number and a frame. Placement is computed only on the first page, while placeTitle
        /// is still Empty. Content starts two header gaps below the top, and its height leaves
        /// seven gaps of room. For margins with Top 100 and Height 800: top is 101, content starts
        /// at 117 and is 800-3-56 = 741 high.
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs ev)
		{
			float linePosition = 0;
			float leftMargin = ev.MarginBounds.Left + 1;
			float top = ev.MarginBounds.Top + 1;
			float headerGap = 8;
			StringFormat centerFormat = new StringFormat();
			centerFormat.Alignment = StringAlignment.Far;
            Font BKfont = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ev.Graphics.DrawString(System.DateTime.Now.ToString("MMM dd, yyyy"), BKfont, Brushes.Black, leftMargin + ev.MarginBounds.Width, top, centerFormat);

            Rectangle placeCont = new Rectangle();
			linePosition = top + headerGap * 2;
            placeCont = new Rectangle((int)leftMargin, (int)linePosition, (int)+ev.MarginBounds.Width - 2, (int)+ev.MarginBounds.Height - 3 - (int)headerGap * 7);

            // Centres both spreads horizontally when the body is narrower than the area; otherwise
            // they fill the width. Vertically, the title-plus-body stack is centred when it fits;
            // otherwise the title sits at the top and the body gets the rest, one pixel below. For
            // example, area width 1000 and body width 800 gives an offset of 100 on each side.
            if (placeTitle == Rectangle.Empty)
            {
                this.placeTitle = placeCont;
                this.placeBody = placeCont;
                int fullHeigh = fpSpreadTitle.Height + fpSpread1.Height;
                int add = 0;
                if (fpSpread1.Width < placeCont.Width)
                {
                    add = (placeCont.Width - fpSpread1.Width) / 2;
                    this.placeBody.X = placeCont.Left + add;
                    this.placeBody.Width = fpSpread1.Width;
                    this.placeTitle.X = placeCont.Left + add;
                    this.placeTitle.Width = fpSpreadTitle.Width;
                }
                else
                {
                    this.placeBody.X = placeCont.Left;
                    this.placeBody.Width = placeCont.Width;
                    this.placeTitle.X = placeCont.Left;
                    this.placeTitle.Width = placeCont.Width;
                }
                if (fullHeigh < placeCont.Height)
                {
                    add = (placeCont.Height - fullHeigh) / 2;
                    this.placeTitle.Y = placeCont.Top + add;
                    this.placeTitle.Height = this.fpSpreadTitle.Height;
                    this.placeBody.Y = this.placeTitle.Y + this.placeTitle.Height;
                    this.placeBody.Height = this.fpSpread1.Height;
                }
                else
                {
                    this.placeTitle.Height = this.fpSpreadTitle.Height;
                    this.placeBody.Height = placeCont.Height - this.fpSpreadTitle.Height;
                    this.placeTitle.Y = placeCont.Top;
                    this.placeBody.Y = this.placeTitle.Y + this.placeTitle.Height + 1;
                }
                // The spreads themselves are resized to the paper placement so row and column
                // sizing and paging follow it; Print restores the screen bounds afterwards.
                fpSpreadTitle.Width = this.placeTitle.Width;
                fpSpreadTitle.Height = this.placeTitle.Height;
                fpSpread1.Bounds = this.placeBody;
                fpSpreadTitle_Resize(null, null);
                SetRowsAndColsSize(true);
                fpSpreadTitle.SetPrintInfo(pi, 0);
                fpSpread1.SetPrintInfo(pi, 0);
                // The page count comes from the body spread only, measured in the body area.
                countOfPages = fpSpread1.GetOwnerPrintPageCount(ev.Graphics, this.placeBody, 0);
			}
            PrintTo(ev.Graphics, placeCont, true, false, false, false);

            // The footer comes from the FooterTitle setting unless the standard header and footer
            // setting is on, in which case a fixed notice is printed.
            string BKcenterString = !DorteRo.Properties.Settings.Default.StandardHeaderAndFooter ? DorteRo.Properties.Settings.Default.FooterTitle : "Copyright © 2007-2025 DorteRo, Inc. All Rights reserved.";
			centerFormat.Alignment = StringAlignment.Near;
            ev.Graphics.DrawString(BKcenterString, BKfont, Brushes.Black, leftMargin, top + ev.MarginBounds.Height - headerGap - 2, centerFormat);

            string pageNumberBK = String.Format("Page {0}", pageNumber);
			centerFormat.Alignment = StringAlignment.Far;
            ev.Graphics.DrawString(pageNumberBK, BKfont, Brushes.Black, leftMargin + ev.MarginBounds.Width - 2, top + ev.MarginBounds.Height - headerGap - 2, centerFormat);

            Pen p = new Pen(Color.Black);
            // The frame extends 10 units past each margin only when that margin exceeds 10. Width
            // grows with the left-margin test, height with the top-margin test. For example, Left
            // 50 gives x 40 and width +20.
            Rectangle recW = new Rectangle(ev.MarginBounds.Left > 10 ? ev.MarginBounds.Left - 10 : ev.MarginBounds.Left,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Top - 10 : ev.MarginBounds.Top,
                ev.MarginBounds.Left > 10 ? ev.MarginBounds.Width + 20 : ev.MarginBounds.Width,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Height + 20 : ev.MarginBounds.Height);
            ev.Graphics.DrawRectangle(p, recW);
            p.Dispose();

			// pageNumber advances after drawing. With three pages counted, the handler stops once
			// pageNumber reaches 4.
			pageNumber++;
			if (pageNumber > countOfPages)
			{
				ev.HasMorePages = false;
			}
			else
			{
				ev.HasMorePages = true;
			}
		}

        /// <summary>
        /// Draws the title and body spreads into place. The first three rows and columns of title
        /// cells are whited for printing and reset to the light grey in finally. Outside printAll
        /// it computes its own placement within place and always draws body page 1. Inside printAll
        /// it uses the placement and page number that PrintPage set.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            Color oldColor = Color.FromArgb(235, 235, 241);

            int c = 0;
            int r = 0;

            for (c = 0; c < 3; c++)
            {
                for (r = 0; r < 3; r++)
                {
                    fpSpreadTitle.Sheets[0].Cells[c, (int)r].BackColor = Color.White;
                }
            }

            if (!printAll)
            {
                Rectangle placeHolder = Rectangle.Empty;
                Rectangle placeForPrint = Rectangle.Empty;
                // Clearing restore means that only a hide done by this call is undone in finally.
                restore = false;
            }

            try
            {
                StringFormat centerFormat = new StringFormat();
                centerFormat.Alignment = StringAlignment.Center;
                centerFormat.FormatFlags = StringFormatFlags.LineLimit;

                if (!printAll) //print select image only
                {
                    // The management box is hidden and the panel relaid out before measuring.
                    // restore records this so the box reappears afterwards.
                    if (this.groupBoxManage.Visible)
                    {
                        this.groupBoxManage.Visible = false;
                        this.panelManagement_Resize(null, null);
                        Application.DoEvents();
                        restore = true;
                    }

                    this.placeTitle = place;
                    this.placeBody = place;
                    int fullHeigh = fpSpreadTitle.Height + fpSpread1.Height;
                    double titleHeigh = (double)fpSpreadTitle.Height / (double)fullHeigh;
                    double bodyHeigh = (double)fpSpread1.Height / (double)fullHeigh;
                    int add = 0;
                    // Same centring rules as in PrintPage, applied to the given rectangle instead
                    // of the page.
                    if (fpSpread1.Width < place.Width)
                    {
                        add = (place.Width - fpSpread1.Width) / 2;
                        this.placeBody.X = place.Left + add;
                        this.placeBody.Width = fpSpread1.Width;
                        this.placeTitle.X = place.Left + add;
                        this.placeTitle.Width = fpSpreadTitle.Width;
                    }
                    else
                    {
                        this.placeBody.X = place.Left;
                        this.placeBody.Width = place.Width;
                        this.placeTitle.X = place.Left;
                        this.placeTitle.Width = place.Width;
                    }
                    if (fullHeigh < place.Height)
                    {
                        add = (place.Height - fullHeigh) / 2;
                        this.placeTitle.Y = place.Top + add;
                        this.placeTitle.Height = this.fpSpreadTitle.Height;
                        this.placeBody.Y = this.placeTitle.Y + placeTitle.Height;
                        this.placeBody.Height = this.fpSpread1.Height;
                    }
                    else
                    {
                        this.placeTitle.Height = this.fpSpreadTitle.Height;
                        this.placeBody.Height = place.Height - this.fpSpreadTitle.Height;
                        this.placeTitle.Y = place.Top;
                        this.placeBody.Y = this.placeTitle.Y + this.placeTitle.Height + 1;
                    }
                    pageNumber = 1;

					// This local PrintInfo hides the pi field and is used only for this single
					// drawing.
					PrintInfo pi = new PrintInfo();
					pi.ShowColumnHeaders = false;
					pi.ShowRowHeaders = false;
					pi.ShowBorder = false;

					fpSpreadTitle.SetPrintInfo(pi, 0);
					fpSpread1.SetPrintInfo(pi, 0);
                }

                if (topLeft)
                {
                    // The title always draws its page 1, so it repeats above every printed body
                    // page.
                    fpSpreadTitle.OwnerPrintDraw(graphics, this.placeTitle, 0, 1);
                    fpSpread1.OwnerPrintDraw(graphics, this.placeBody, 0, pageNumber);
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // During a multi-page print, the white title cells are kept until the last page
                // and only then restored, along with any hidden management box.
                if (!printAll || pageNumber == countOfPages)
                {
                    for (c = 0; c < 3; c++)
                    {
                        for (r = 0; r < 3; r++)
                        {
                            fpSpreadTitle.Sheets[0].Cells[c, (int)r].BackColor = oldColor;
                        }
                    }
                    if (restore)
                    {
                        restore = false;
                        this.groupBoxManage.Visible = true;
                        this.panelManagement_Resize(null, null);
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// With no writer given, writes to a new CSV under the user's Temp folder and opens it
        /// through CallExcelWithExportData. With a writer, appends this view's data to the caller's
        /// export. Exceptions from either path are caught here.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                if (exportWriterCollector == null)
                {
                    // Ticks in the file name keep repeated exports apart, and the spaces are then
                    // removed from the file name.
                    string path = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", Constants.ConstantsHolder.userRootDir,
                        action.initStateKey,context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());

                    // ASCIIEncoding writes any non-ASCII character as '?'.
                    Encoding objEncoding = new ASCIIEncoding();
                    StringBuilder str = new StringBuilder();
                    // Spaces are removed from the file name only; the directory part is kept as it
                    // is.
                    path = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(path).Replace(" ", ""));
                    // The using block closes the file before it is handed to Excel.
                    using (StreamWriter exportWriter = new StreamWriter(path, true, objEncoding))
                    {
                        CollectDataToExcel(exportWriter);
                    }
                    CallExcelWithExportData(path);
                }
                else
                {
                    CollectDataToExcel(exportWriterCollector);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Title rows are written first, then body rows, to the same writer.
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, fpSpreadTitle, true, false);
            ExportTableDataToExcel(exportWriter, null, fpSpread1, true, false);
        }

        /// <summary>
        /// Shows the clipboard dialog modally without a header and disposes it once it closes.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard form = new ClipBoard(action);
            InitClipboardSelection(form.clipboardSelection);
            form.WithHeader = false;
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Copies an image of rightPanel for the top-left quadrant only. The management box and the
        /// body's scroll bars are hidden during capture. The box returns to its previous visibility
        /// and the scroll bars return to AsNeeded.
        /// </summary>
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (topLeft)
            {
                bool manageWasVisible = groupBoxManage.Visible;
                groupBoxManage.Visible = false;
                this.panelManagement_Resize(null, null);

                IntPtr hwnd = this.rightPanel.Handle;
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.Refresh();
                Application.DoEvents();

                CommonFunctions.CopyToClipboard(hwnd, rightPanel.Width, rightPanel.Height, true);

                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();

                groupBoxManage.Visible = manageWasVisible;
                this.panelManagement_Resize(null, null);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The key "FinancialRatiosTable" marks bar flow as default: both chart series are
        /// deactivated and the menu offers "As Line" before DoDisplay runs.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;

            defaultFlowIsBar = ad.initStateKey == "FinancialRatiosTable";
            if (defaultFlowIsBar)
            {
                bar1.Active = false;
                line1.Active = false;
                this.barToolStripMenuItem.Text = "As Line";
            }
            DoDisplay();
        }

        /// <summary>
        /// First sets the mode default, 5 for annual or 3 for quarterly, so that null or unknown
        /// text keeps it. Matching ignores case: "YEAR10" selects 4. "def" selects 4 in either
        /// mode.
        /// </summary>
        private void SetFiscalHistoryByHistoryInterval(string histInterval)
        {
            if (rbAnnual.Checked)
            {
                comboBoxHistory.SelectedIndex = 5;
            }
            else
            {
                comboBoxHistory.SelectedIndex = 3;
            }
            if (histInterval == null)
            {
                return;
            }

            string interval = histInterval.ToLower();
            switch (interval)
            {
                case "year1":
                    {
                        comboBoxHistory.SelectedIndex = 0;
                    }
                    break;
                case "year2":
                    {
                        comboBoxHistory.SelectedIndex = 1;
                    }
                    break;
                case "year3":
                    {
                        comboBoxHistory.SelectedIndex = 2;
                    }
                    break;
                case "year5":
                    {
                        comboBoxHistory.SelectedIndex = 3;
                    }
                    break;
                case "year10":
                    {
                        comboBoxHistory.SelectedIndex = 4;
                    }
                    break;
                case "year15":
                    {
                        comboBoxHistory.SelectedIndex = 5;
                    }
                    break;
                case "year20":
                    {
                        comboBoxHistory.SelectedIndex = 6;
                    }
                    break;
                case "year25":
                    {
                        comboBoxHistory.SelectedIndex = 7;
                    }
                    break;
                case "max":
                    {
                        comboBoxHistory.SelectedIndex = 8;
                    }
                    break;
                case "def":
                    {
                        comboBoxHistory.SelectedIndex = 4;
                    }
                    break;
            }
        }

        /// <summary>
        /// When the context control's companyType is not 1, three specific main GUIDs are sent to
        /// another context by GUID. Then it returns without redrawing, even for other GUIDs.
        /// Otherwise it redraws, adding history and timing when asked. Here bar flow is keyed on
        /// "FinancialRatiosTableDetailed".
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            BaseContextControl bcc = mainForm.executeManager.GetContextControl();

            if (bcc.companyType != 1)
            {
                switch (action.mainGUID)
                {
                    case "Name58eaa5511d6c4776b99af4a281d49f45":
                        mainForm.DisplayContextByGuid("Namea9e464de19504fd4840dd7becb9a961c");
                        break;
                    case "Namebf86f0de134d4ae9b8a71f575036bd8b":
                        mainForm.DisplayContextByGuid("Namecf5bf309c5824db7b1fca5af93a5847f");
                        break;
                    case "Name236cc9e9f86a4880bbc196aa1303a2bc":
                        mainForm.DisplayContextByGuid("Name2138d19c65c84034ad023774a9033202");
                        break;
                    default:
                        break;
                }
                return;
            }

            // step is created only when putToHistory is true, and both finish calls are guarded by
            // the same flag.
            StepPerformance step = null;
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            defaultFlowIsBar = action.initStateKey == "FinancialRatiosTableDetailed";
            if (defaultFlowIsBar)
            {
                bar1.Active = false;
                line1.Active = false;
                this.barToolStripMenuItem.Text = "As Line";
            }
            DoDisplay();
            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }
    }
}
