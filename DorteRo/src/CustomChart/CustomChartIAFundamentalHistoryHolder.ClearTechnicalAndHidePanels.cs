/*
 * Drives the technical-analysis controls of this chart holder. Choosing a second indicator sets
 * secondIndState and configures its three numeric parameter boxes, and ClearTechnical returns the
 * overlays and indicators to index 0. CreateTechOvrAndIndDescription writes the selections, the
 * limits and values of the parameter boxes, and the current technical title into an XML string.
 * SetRestoringTechOvrAndIndSettings reads the same element and attribute names back, so the two
 * must change together. Mouse moves over topChart drive the cursor lines and data readout, and the
 * drag handlers keep the two interval lines ordered before refilling the change table.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {
        /// <summary>
        /// Every selection first hides the three parameter boxes and puts them back into a
        /// whole-number 0 to 365 range with step 1, so limits left by a previous indicator, such as
        /// a 10000 maximum, do not carry over. The chosen case then sets its own defaults and shows
        /// only the boxes it uses. ClearTechnical and the restore code both set
        /// secondIndCB.SelectedIndex, so this handler also runs from there whenever the index
        /// actually changes.
        /// </summary>
        private void secondIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            secondIndPrm1.Visible = false;
            secondIndPrm2.Visible = false;
            secondIndPrm3.Visible = false;

            secondIndPrm1.DecimalPlaces = 0;
            secondIndPrm1.Maximum = 365;
            secondIndPrm1.Minimum = 0;
            secondIndPrm1.Increment = 1;

            secondIndPrm2.DecimalPlaces = 0;
            secondIndPrm2.Maximum = 365;
            secondIndPrm2.Minimum = 0;
            secondIndPrm2.Increment = 1;

            secondIndPrm3.DecimalPlaces = 0;
            secondIndPrm3.Maximum = 365;
            secondIndPrm3.Minimum = 0;
            secondIndPrm3.Increment = 1;

            // NumericUpDown rejects a Value outside Minimum..Maximum, so each case's values fit
            // the range in force when they are set. Case 7 raises Minimum to 2 before setting
            // Value to 30. The values 12, 26 and 9 in case 2 already fit 0..365 before the limits
            // widen to 1..10000.
            switch (secondIndCB.SelectedIndex)
            {

                // Index 0 stores indNone and zeroes all three boxes, leaving them hidden.
                case 0:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    secondIndPrm1.Value = 0;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    break;
                // Single-parameter indicators like this one keep the reset 0 to 365 range and show
                // only the first box, here defaulting to 14.
                case 1:
                    secondIndState = ContextBase.IndicatorType.indRSI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Three-parameter case with defaults 12, 26 and 9. Each box is allowed 1 to 10000
                // and all three are shown; setting secondIndPrm2.DecimalPlaces to 0 repeats the
                // reset value.
                case 2:
                    secondIndState = ContextBase.IndicatorType.indMACD;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 9;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                // The first two boxes match case 2. The third box is limited to 0..1 with value 0,
                // so it can only switch between two states.
                case 3:
                    secondIndState = ContextBase.IndicatorType.indPPO;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 4:
                    secondIndState = ContextBase.IndicatorType.indCCI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 5:
                    secondIndState = ContextBase.IndicatorType.indROC;
                    secondIndPrm1.Value = 10;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Defaults 7, 14 and 28 in ascending order, each allowed 1 to 10000.
                case 6:
                    secondIndState = ContextBase.IndicatorType.indULTOSC;
                    secondIndPrm1.Value = 7;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 14;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 28;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                // Minimum becomes 2 before Value is set to 30; the other two boxes stay hidden at
                // 0.
                case 7:
                    secondIndState = ContextBase.IndicatorType.indTRIX;
                    secondIndPrm1.Minimum = 2;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm1.Value = 30;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Two visible period boxes default to 14 and 3, plus the same 0..1 third box used
                // by case 3.
                case 8:
                    secondIndState = ContextBase.IndicatorType.indSTOCHF;
                    secondIndPrm1.Value = 14;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 3;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 9:
                    secondIndState = ContextBase.IndicatorType.indAROON;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 10:
                    secondIndState = ContextBase.IndicatorType.indAROONOSC;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 11:
                    secondIndState = ContextBase.IndicatorType.indWilliamsR;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Only the state changes here. The boxes stay hidden and keep their current
                // values, since no defaults are assigned.
                case 12:
                    secondIndState = ContextBase.IndicatorType.indPMI;
                    break;
                // Any other index, including -1 when nothing is selected, falls back to indNone
                // without touching the box values.
                default:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    break;
            }

            // Runs after every branch, once the visibility and values of the boxes are final.
            CorrectIndicatorsToolTips();
        }

        /// <summary>
        /// Passes true to ClearAll, whereas the delete-selected button passes false to
        /// ClearSelected.
        /// </summary>
        void buttonClear_Click(object sender, EventArgs e)
        {
            ClearAll(true);
        }

        /// <summary>
        /// Forgets the current technical key and title, then returns the UI to its empty form.
        /// line15 is emptied and deactivated, and the four selector combos go to index 0. For
        /// secondIndCB this runs the handler above when the index was not already 0, setting
        /// indNone. The update button reads "Add" again and the clear-all button is disabled.
        /// </summary>
        protected override void ClearTechnical()
        {
            this.currentTechnicalMainKey = null;
            this.currentTechnicalTitle = null;

            InitAllTechAndInd();
            line15.Clear();
            line15.Active = false;
            firstOverlayCB.SelectedIndex = 0;
            secondOverlayCB.SelectedIndex = 0;
            firstIndCB.SelectedIndex = 0;
            secondIndCB.SelectedIndex = 0;
            volumeCheckBox.Checked = false;
            updateButton.Text = "Add";
            ClearAllButtonFromTech.Enabled = false;
        }

        /// <summary>
        /// Builds the saved description by concatenating text. It produces one root holding a
        /// holderVersion element and five self-closing elements. These record the title, each
        /// selector index, and DecimalPlaces, Maximum, Minimum, Increment and Value for each of the
        /// twelve parameter boxes. Any attribute written here that the restore reads must keep its
        /// exact name; if one is missing there, the restore stops at that point.
        /// </summary>
        protected override StringBuilder CreateTechOvrAndIndDescription()
        {
            StringBuilder wr = new StringBuilder();
            // holderVersion comes right after the root, so the restore can reject a description
            // from a different holder version before applying anything.
            wr.AppendFormat("<rootOvrAndInd>", 1);

            // <holderVersion>
            wr.AppendFormat("<holderVersion>{0}</holderVersion>", holderVersion);

            //<display
            wr.AppendFormat("<display ");
            // The title is stored with the current ticker swapped for the placeholder MainTicker,
            // so the restore can substitute whichever ticker is active then. For example, with
            // ticker XYZ the title "XYZ Daily" is saved as "MainTicker Daily". Only the replaced
            // form is trimmed.
            if (currentTechnicalTitle != null)
            {
                if (currentTechnicalTitle.IndexOf(context.ticker) != -1)
                {
                    wr.AppendFormat("currentTechnicalTitle=\"{0}\" ", currentTechnicalTitle.Replace(context.ticker, "MainTicker").Trim());
                }
                else
                {
                    wr.AppendFormat("currentTechnicalTitle=\"{0}\" ", currentTechnicalTitle);
                }
            }
            else
            {
                // A null title is written as a single space, which the restore trims to empty and
                // turns back into null.
                wr.AppendFormat("currentTechnicalTitle=\"{0}\" ", " ");
            }
            
            wr.Append("/> ");

            // <overlayfirst
            wr.Append("<overlayFirst ");
            // The four overlay and indicator elements share one pattern: the selector index, then
            // five properties for each of three boxes, with each parameter attribute prefixed by
            // its box name.
            wr.AppendFormat("SelectedIndex=\"{0}\" ", firstOverlayCB.SelectedIndex);
            wr.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", firstOvrPrm1.DecimalPlaces);
            wr.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", firstOvrPrm1.Maximum);
            wr.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", firstOvrPrm1.Minimum);
            wr.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", firstOvrPrm1.Increment);
            wr.AppendFormat("firstOvrPrm1Value=\"{0}\" ", firstOvrPrm1.Value);

            wr.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", firstOvrPrm2.DecimalPlaces);
            wr.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", firstOvrPrm2.Maximum);
            wr.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", firstOvrPrm2.Minimum);
            wr.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", firstOvrPrm2.Increment);
            wr.AppendFormat("firstOvrPrm2Value=\"{0}\" ", firstOvrPrm2.Value);

            wr.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", firstOvrPrm3.DecimalPlaces);
            wr.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", firstOvrPrm3.Maximum);
            wr.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", firstOvrPrm3.Minimum);
            wr.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", firstOvrPrm3.Increment);
            wr.AppendFormat("firstOvrPrm3Value=\"{0}\" ", firstOvrPrm3.Value);
            wr.Append("/> ");

            // <overlaySecond
            wr.Append("<overlaySecond ");
            wr.AppendFormat("SelectedIndex=\"{0}\" ", secondOverlayCB.SelectedIndex);
            wr.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", secondOvrPrm1.DecimalPlaces);
            wr.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", secondOvrPrm1.Maximum);
            wr.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", secondOvrPrm1.Minimum);
            wr.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", secondOvrPrm1.Increment);
            wr.AppendFormat("secondOvrPrm1Value=\"{0}\" ", secondOvrPrm1.Value);

            wr.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", secondOvrPrm2.DecimalPlaces);
            wr.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", secondOvrPrm2.Maximum);
            wr.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", secondOvrPrm2.Minimum);
            wr.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", secondOvrPrm2.Increment);
            wr.AppendFormat("secondOvrPrm2Value=\"{0}\" ", secondOvrPrm2.Value);

            wr.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", secondOvrPrm3.DecimalPlaces);
            wr.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", secondOvrPrm3.Maximum);
            wr.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", secondOvrPrm3.Minimum);
            wr.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", secondOvrPrm3.Increment);
            wr.AppendFormat("secondOvrPrm3Value=\"{0}\" ", secondOvrPrm3.Value);
            wr.Append("/> ");

            // <indicatorfirst
            wr.Append("<indicatorFirst ");
            wr.AppendFormat("SelectedIndex=\"{0}\" ", firstIndCB.SelectedIndex);
            wr.AppendFormat("firstIndPrm1DecimalPlaces=\"{0}\" ", firstIndPrm1.DecimalPlaces);
            wr.AppendFormat("firstIndPrm1Maximum=\"{0}\" ", firstIndPrm1.Maximum);
            wr.AppendFormat("firstIndPrm1Minimum=\"{0}\" ", firstIndPrm1.Minimum);
            wr.AppendFormat("firstIndPrm1Increment=\"{0}\" ", firstIndPrm1.Increment);
            wr.AppendFormat("firstIndPrm1Value=\"{0}\" ", firstIndPrm1.Value);

            wr.AppendFormat("firstIndPrm2DecimalPlaces=\"{0}\" ", firstIndPrm2.DecimalPlaces);
            wr.AppendFormat("firstIndPrm2Maximum=\"{0}\" ", firstIndPrm2.Maximum);
            wr.AppendFormat("firstIndPrm2Minimum=\"{0}\" ", firstIndPrm2.Minimum);
            wr.AppendFormat("firstIndPrm2Increment=\"{0}\" ", firstIndPrm2.Increment);
            wr.AppendFormat("firstIndPrm2Value=\"{0}\" ", firstIndPrm2.Value);

            wr.AppendFormat("firstIndPrm3DecimalPlaces=\"{0}\" ", firstIndPrm3.DecimalPlaces);
            wr.AppendFormat("firstIndPrm3Maximum=\"{0}\" ", firstIndPrm3.Maximum);
            wr.AppendFormat("firstIndPrm3Minimum=\"{0}\" ", firstIndPrm3.Minimum);
            wr.AppendFormat("firstIndPrm3Increment=\"{0}\" ", firstIndPrm3.Increment);
            wr.AppendFormat("firstIndPrm3Value=\"{0}\" ", firstIndPrm3.Value);
            wr.Append("/> ");

            // <indicatorSecond
            wr.Append("<indicatorSecond ");
            wr.AppendFormat("SelectedIndex=\"{0}\" ", secondIndCB.SelectedIndex);
            wr.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ", secondIndPrm1.DecimalPlaces);
            wr.AppendFormat("secondIndPrm1Maximum=\"{0}\" ", secondIndPrm1.Maximum);
            wr.AppendFormat("secondIndPrm1Minimum=\"{0}\" ", secondIndPrm1.Minimum);
            wr.AppendFormat("secondIndPrm1Increment=\"{0}\" ", secondIndPrm1.Increment);
            wr.AppendFormat("secondIndPrm1Value=\"{0}\" ", secondIndPrm1.Value);

            wr.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ", secondIndPrm2.DecimalPlaces);
            wr.AppendFormat("secondIndPrm2Maximum=\"{0}\" ", secondIndPrm2.Maximum);
            wr.AppendFormat("secondIndPrm2Minimum=\"{0}\" ", secondIndPrm2.Minimum);
            wr.AppendFormat("secondIndPrm2Increment=\"{0}\" ", secondIndPrm2.Increment);
            wr.AppendFormat("secondIndPrm2Value=\"{0}\" ", secondIndPrm2.Value);

            wr.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ", secondIndPrm3.DecimalPlaces);
            wr.AppendFormat("secondIndPrm3Maximum=\"{0}\" ", secondIndPrm3.Maximum);
            wr.AppendFormat("secondIndPrm3Minimum=\"{0}\" ", secondIndPrm3.Minimum);
            wr.AppendFormat("secondIndPrm3Increment=\"{0}\" ", secondIndPrm3.Increment);
            wr.AppendFormat("secondIndPrm3Value=\"{0}\" ", secondIndPrm3.Value);
            wr.Append("/> ");
            wr.Append("</rootOvrAndInd> ");

            return wr;
        }


        /// <summary>
        /// Restores the state written by CreateTechOvrAndIndDescription. The XmlResolver is cleared
        /// so loading the string resolves no external resources. The empty catch swallows any
        /// exception, such as a missing element or attribute, text that Convert cannot parse, or a
        /// Value outside a box's range. The restore then stops silently, and everything applied so
        /// far stays in place.
        /// </summary>
        void SetRestoringTechOvrAndIndSettings(string description)
        {
            try
            {
                XmlNode node = null;
                XmlAttributeCollection att = null;


                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(description);

                // <holderVersion>
                node = xDoc.SelectSingleNode("rootOvrAndInd/holderVersion");
                // A description from a different holderVersion is ignored as a whole, leaving all
                // controls unchanged. A missing holderVersion element makes node null and throws
                // here, ending in the catch the same way.
                if (node.InnerText != holderVersion)
                {
                    return; // when we modify all holder it is better to die here
                }


                // <display
                node = xDoc.SelectSingleNode("rootOvrAndInd/display");
                // A missing display element leaves currentTechnicalTitle as it was before the
                // call.
                if (node != null)
                {
                    att = node.Attributes;

                    // The attribute is required: if it is absent, the indexer returns null and the
                    // access throws. A blank or space-only value clears the title to null.
                    if (att["currentTechnicalTitle"].Value.Trim().Length > 0)
                    {
                        currentTechnicalTitle = att["currentTechnicalTitle"].Value.Trim();

                        // The placeholder becomes mainETFTicker in ETF navigation mode and the
                        // ticker otherwise. So "MainTicker Daily" restored with ticker XYZ becomes
                        // "XYZ Daily".
                        if (currentTechnicalTitle.IndexOf("MainTicker") != -1)
                        {
                            if (mainForm.navigationMode == commonGUI.MainForm.NavigationMode.ETFTickers)
                            {
                                currentTechnicalTitle = currentTechnicalTitle.Replace("MainTicker", context.mainETFTicker);
                            }
                            else
                            {
                                currentTechnicalTitle = currentTechnicalTitle.Replace("MainTicker", context.ticker);
                            }
                        }

                    }
                    else
                    {
                        currentTechnicalTitle = null;
                    }
                }


                // <overlayfirst
                node = xDoc.SelectSingleNode("rootOvrAndInd/overlayFirst");
                // Each of the four selector elements is optional; when one is absent, its combo
                // and boxes keep their current settings.
                if (node != null)
                {
                    att = node.Attributes;
                    if (att != null)
                    {
                        // SelectedIndex is set first, so any change handler on the combo runs
                        // before the stored box settings, which then overwrite its defaults.
                        // Maximum and Minimum are applied before Value, so the stored value is
                        // checked against the stored range.
                        firstOverlayCB.SelectedIndex = Convert.ToInt32(att["SelectedIndex"].Value);
                        firstOvrPrm1.DecimalPlaces = Convert.ToInt32(att["firstOvrPrm1DecimalPlaces"].Value);


                        // For overlay indices 1 and 2, the stored maximum is ignored and 730 is
                        // used, so a description saved with a 365 limit opens with the wider one.
                        // Other indices take the stored maximum.
                        switch (firstOverlayCB.SelectedIndex)
                        {
                            case 1:
                            case 2:
                                firstOvrPrm1.Maximum = 730;
                                break;
                            default:
                                firstOvrPrm1.Maximum = Convert.ToDecimal(att["firstOvrPrm1Maximum"].Value);
                                break;
                        }

                        firstOvrPrm1.Minimum = Convert.ToDecimal(att["firstOvrPrm1Minimum"].Value);
                        firstOvrPrm1.Increment = Convert.ToDecimal(att["firstOvrPrm1Increment"].Value);
                        firstOvrPrm1.Value = Convert.ToDecimal(att["firstOvrPrm1Value"].Value);

                        firstOvrPrm2.DecimalPlaces = Convert.ToInt32(att["firstOvrPrm2DecimalPlaces"].Value);
                        firstOvrPrm2.Maximum = Convert.ToDecimal(att["firstOvrPrm2Maximum"].Value);
                        firstOvrPrm2.Minimum = Convert.ToDecimal(att["firstOvrPrm2Minimum"].Value);
                        firstOvrPrm2.Increment = Convert.ToDecimal(att["firstOvrPrm2Increment"].Value);
                        firstOvrPrm2.Value = Convert.ToDecimal(att["firstOvrPrm2Value"].Value);

                        firstOvrPrm3.DecimalPlaces = Convert.ToInt32(att["firstOvrPrm3DecimalPlaces"].Value);
                        firstOvrPrm3.Maximum = Convert.ToDecimal(att["firstOvrPrm3Maximum"].Value);
                        firstOvrPrm3.Minimum = Convert.ToDecimal(att["firstOvrPrm3Minimum"].Value);
                        firstOvrPrm3.Increment = Convert.ToDecimal(att["firstOvrPrm3Increment"].Value);
                        firstOvrPrm3.Value = Convert.ToDecimal(att["firstOvrPrm3Value"].Value);
                    }
                }

                // <overlaysecond
                node = xDoc.SelectSingleNode("rootOvrAndInd/overlaySecond");
                if (node != null)
                {
                    att = node.Attributes;
                    if (att != null)
                    {
                        // Same sequence as the first overlay, including the fixed 730 maximum for
                        // indices 1 and 2.
                        secondOverlayCB.SelectedIndex = Convert.ToInt32(att["SelectedIndex"].Value);
                        secondOvrPrm1.DecimalPlaces = Convert.ToInt32(att["secondOvrPrm1DecimalPlaces"].Value);

                        switch (secondOverlayCB.SelectedIndex)
                        {
                            case 1:
                            case 2:
                                secondOvrPrm1.Maximum = 730;
                                break;
                            default:
                                secondOvrPrm1.Maximum = Convert.ToDecimal(att["secondOvrPrm1Maximum"].Value);
                                break;
                        }
                        
                        secondOvrPrm1.Minimum = Convert.ToDecimal(att["secondOvrPrm1Minimum"].Value);
                        secondOvrPrm1.Increment = Convert.ToDecimal(att["secondOvrPrm1Increment"].Value);
                        secondOvrPrm1.Value = Convert.ToDecimal(att["secondOvrPrm1Value"].Value);

                        secondOvrPrm2.DecimalPlaces = Convert.ToInt32(att["secondOvrPrm2DecimalPlaces"].Value);
                        secondOvrPrm2.Maximum = Convert.ToDecimal(att["secondOvrPrm2Maximum"].Value);
                        secondOvrPrm2.Minimum = Convert.ToDecimal(att["secondOvrPrm2Minimum"].Value);
                        secondOvrPrm2.Increment = Convert.ToDecimal(att["secondOvrPrm2Increment"].Value);
                        secondOvrPrm2.Value = Convert.ToDecimal(att["secondOvrPrm2Value"].Value);

                        secondOvrPrm3.DecimalPlaces = Convert.ToInt32(att["secondOvrPrm3DecimalPlaces"].Value);
                        secondOvrPrm3.Maximum = Convert.ToDecimal(att["secondOvrPrm3Maximum"].Value);
                        secondOvrPrm3.Minimum = Convert.ToDecimal(att["secondOvrPrm3Minimum"].Value);
                        secondOvrPrm3.Increment = Convert.ToDecimal(att["secondOvrPrm3Increment"].Value);
                        secondOvrPrm3.Value = Convert.ToDecimal(att["secondOvrPrm3Value"].Value);
                    }
                }

                // first Ind
                node = xDoc.SelectSingleNode("rootOvrAndInd/indicatorFirst");
                if (node != null)
                {
                    att = node.Attributes;
                    if (att != null)
                    {
                        // In ETF navigation mode a stored index 12 is replaced by 0, but the
                        // stored parameter settings below are still applied to the boxes.
                        firstIndCB.SelectedIndex = Convert.ToInt32(att["SelectedIndex"].Value);

                        if (mainForm.navigationMode == commonGUI.MainForm.NavigationMode.ETFTickers
                            && firstIndCB.SelectedIndex == 12)
                        {
                             // PMI doesn't work in ETF
                            firstIndCB.SelectedIndex = 0;
                        }

                         
                        firstIndPrm1.DecimalPlaces = Convert.ToInt32(att["firstIndPrm1DecimalPlaces"].Value);
                        firstIndPrm1.Maximum = Convert.ToDecimal(att["firstIndPrm1Maximum"].Value);
                        firstIndPrm1.Minimum = Convert.ToDecimal(att["firstIndPrm1Minimum"].Value);
                        firstIndPrm1.Increment = Convert.ToDecimal(att["firstIndPrm1Increment"].Value);
                        firstIndPrm1.Value = Convert.ToDecimal(att["firstIndPrm1Value"].Value);

                        firstIndPrm2.DecimalPlaces = Convert.ToInt32(att["firstIndPrm2DecimalPlaces"].Value);
                        firstIndPrm2.Maximum = Convert.ToDecimal(att["firstIndPrm2Maximum"].Value);
                        firstIndPrm2.Minimum = Convert.ToDecimal(att["firstIndPrm2Minimum"].Value);
                        firstIndPrm2.Increment = Convert.ToDecimal(att["firstIndPrm2Increment"].Value);
                        firstIndPrm2.Value = Convert.ToDecimal(att["firstIndPrm2Value"].Value);

                        firstIndPrm3.DecimalPlaces = Convert.ToInt32(att["firstIndPrm3DecimalPlaces"].Value);
                        firstIndPrm3.Maximum = Convert.ToDecimal(att["firstIndPrm3Maximum"].Value);
                        firstIndPrm3.Minimum = Convert.ToDecimal(att["firstIndPrm3Minimum"].Value);
                        firstIndPrm3.Increment = Convert.ToDecimal(att["firstIndPrm3Increment"].Value);
                        firstIndPrm3.Value = Convert.ToDecimal(att["firstIndPrm3Value"].Value);
                    }
                }

                // second Ind
                node = xDoc.SelectSingleNode("rootOvrAndInd/indicatorSecond");
                if (node != null)
                {
                    att = node.Attributes;
                    if (att != null)
                    {
                        // Setting the index runs secondIndCB_SelectedIndexChanged, which sets
                        // secondIndState and resets the boxes; in ETF mode, index 12 then goes to
                        // 0, running it again. The stored DecimalPlaces, limits and values that
                        // follow replace the handler's defaults, so a saved custom period survives
                        // the restore.
                        secondIndCB.SelectedIndex = Convert.ToInt32(att["SelectedIndex"].Value);
                        if (mainForm.navigationMode == commonGUI.MainForm.NavigationMode.ETFTickers
                            && secondIndCB.SelectedIndex == 12)
                        {
                            // PMI doesn't work in ETF
                            secondIndCB.SelectedIndex = 0;
                        }
                        
                        secondIndPrm1.DecimalPlaces = Convert.ToInt32(att["secondIndPrm1DecimalPlaces"].Value);
                        secondIndPrm1.Maximum = Convert.ToDecimal(att["secondIndPrm1Maximum"].Value);
                        secondIndPrm1.Minimum = Convert.ToDecimal(att["secondIndPrm1Minimum"].Value);
                        secondIndPrm1.Increment = Convert.ToDecimal(att["secondIndPrm1Increment"].Value);
                        secondIndPrm1.Value = Convert.ToDecimal(att["secondIndPrm1Value"].Value);

                        secondIndPrm2.DecimalPlaces = Convert.ToInt32(att["secondIndPrm2DecimalPlaces"].Value);
                        secondIndPrm2.Maximum = Convert.ToDecimal(att["secondIndPrm2Maximum"].Value);
                        secondIndPrm2.Minimum = Convert.ToDecimal(att["secondIndPrm2Minimum"].Value);
                        secondIndPrm2.Increment = Convert.ToDecimal(att["secondIndPrm2Increment"].Value);
                        secondIndPrm2.Value = Convert.ToDecimal(att["secondIndPrm2Value"].Value);

                        secondIndPrm3.DecimalPlaces = Convert.ToInt32(att["secondIndPrm3DecimalPlaces"].Value);
                        secondIndPrm3.Maximum = Convert.ToDecimal(att["secondIndPrm3Maximum"].Value);
                        secondIndPrm3.Minimum = Convert.ToDecimal(att["secondIndPrm3Minimum"].Value);
                        secondIndPrm3.Increment = Convert.ToDecimal(att["secondIndPrm3Increment"].Value);
                        secondIndPrm3.Value = Convert.ToDecimal(att["secondIndPrm3Value"].Value);
                    }
                }

                // Matches the restored title against the interval menu. With an empty menu,
                // ClearTechnical clears the whole technical setup, sets the title to null and
                // returns the restored selectors to index 0.
                // autoSaveChartDefinitiondAfterCorrectProblem is then set before returning.
                if (currentTechnicalTitle != null)
                {
                    if (displayIntervalChangeToolStripMenuItem.DropDownItems.Count == 0)
                    {
                        ClearTechnical();

                        autoSaveChartDefinitiondAfterCorrectProblem = true;
                        return;
                    }


               
                    // The list is known to be non-empty here. Titles are compared with
                    // CompareOrdinal, so case and culture matter. A title not in the menu is
                    // replaced by the first item's text, and
                    // autoSaveChartDefinitiondAfterCorrectProblem is set.
                    if (displayIntervalChangeToolStripMenuItem.DropDownItems.Count > 0)
                    {
                        bool contained = false;

                        for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                        {
                            if (string.CompareOrdinal(displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text, currentTechnicalTitle) == 0)
                            {
                                contained = true;
                                break;
                            }
                        }

                        if (!contained)
                        {
                            // correcting incorrect currentTechnicalTitle
                            currentTechnicalTitle = displayIntervalChangeToolStripMenuItem.DropDownItems[0].Text;
                            autoSaveChartDefinitiondAfterCorrectProblem = true;
                        }
                    }


                    // After the correction above, this loop always finds a match at the first item
                    // whose text equals the title. That position becomes the price series
                    // selection, and the item's Tag, cast to string, becomes
                    // currentIntervalMainKey. A Tag of another type throws and ends in the catch.
                    for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                    {
                        if (string.CompareOrdinal(displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text, currentTechnicalTitle) == 0)
                        {
                            comboBoxPriceSeries.SelectedIndex = i;
                            this.currentIntervalMainKey = (string)displayIntervalChangeToolStripMenuItem.DropDownItems[i].Tag;
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes false to ClearSelected, unlike the clear button, which passes true to ClearAll.
        /// </summary>
        void buttonDeleteSelectedFromTech_Click(object sender, EventArgs e)
        {
            ClearSelected(false);
        }

        /// <summary>
        /// Tracks the pointer over topChart. The location is stored on every move. Axis values are
        /// computed only while X lies strictly between the left and right axis positions; outside
        /// that band both become NaN.
        /// </summary>
        void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            locationOfMouseInChart = e.Location;

            int leftPos = topChart.Axes.Left.IEndPos - topChart.Axes.Left.IAxisSize;
            int bottomPos = topChart.Axes.Bottom.Position;

            if ((e.X > topChart.Axes.Left.Position) && e.X < topChart.Axes.Right.Position)
            {
                currentXvalue = topChart.Axes.Bottom.CalcPosPoint(e.X);

                // A left axis with both limits at 0 is treated as unused. The horizontal cursor
                // line is then attached to the right axis and its value read from there; otherwise
                // the left axis is used.
                if (topChart.Axes.Left.Maximum == 0 && topChart.Axes.Left.Minimum == 0)
                {
                    colorLineHoriz.Axis = topChart.Axes.Right;
                    currentVvalue = topChart.Axes.Right.CalcPosPoint(e.Y);
                }
                else
                {
                    colorLineHoriz.Axis = topChart.Axes.Left;
                    currentVvalue = topChart.Axes.Left.CalcPosPoint(e.Y);
                }



                // currentXvalue and currentVvalue update even when no data is shown; the cursor
                // lines and DisplayData follow them only while dataIsDisplayed is true.
                if (dataIsDisplayed)
                {
                    colorLineCursor.Value = currentXvalue;
                    colorLineHoriz.Value = currentVvalue;
                    DisplayData(currentXvalue);
                }
            }
            else
            {
                currentXvalue = Double.NaN;
                currentVvalue = Double.NaN;
            }
        }

        /// <summary>
        /// Keeps colorLineLeft below colorLineRight while the interval change view is shown. With
        /// bottom axis minimum 0, increment 1 and colorLineLeft at 5, dragging colorLineRight to 4
        /// moves colorLineLeft to 3, and dragging colorLineRight to 0.5 snaps it back to 1. At
        /// exactly minimum plus increment neither branch runs. The table is refilled after every
        /// drag.
        /// </summary>
        void colorLineRight_DragLine(object sender, EventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                if (colorLineRight.Value > (topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment) && (colorLineRight.Value <= colorLineLeft.Value))
                {
                    colorLineLeft.Value = colorLineRight.Value - topChart.Axes.Bottom.Increment;
                }
                else if (colorLineRight.Value < (topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment))
                {
                    colorLineRight.Value = topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment;
                }

                FillIntervalChangeTable();
            }
        }

        /// <summary>
        /// Mirrors the right-line handler against the axis maximum. With maximum 100, increment 1
        /// and colorLineRight at 50, dragging colorLineLeft to 60 pushes colorLineRight to 61, and
        /// dragging it to 99.5 snaps it back to 99. A left value exactly at maximum minus increment
        /// triggers neither branch.
        /// </summary>
        void colorLineLeft_DragLine(object sender, EventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                if (colorLineLeft.Value < (topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment) && (colorLineLeft.Value >= colorLineRight.Value))
                {
                    colorLineRight.Value = colorLineLeft.Value + topChart.Axes.Bottom.Increment;
                }
                else if (colorLineLeft.Value > (topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment))
                {
                    colorLineLeft.Value = topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment;
                }

                FillIntervalChangeTable();
            }
        }

        void panelManageSetIndicatorsAndOverlays_Resize(object sender, EventArgs e)
        {
            // Centres the button horizontally using integer division: a 200-pixel panel and an
            // 80-pixel button give Left 60. A button wider than the panel gets a negative Left.
            buttonSetIndicatorsAndOverlays.Left = (panelManageSetIndicatorsAndOverlays.Width - buttonSetIndicatorsAndOverlays.Width) / 2;
        }

        /// <summary>
        /// panelAddLine is brought in front of its siblings before both panels are shown, so
        /// sibling controls do not cover it.
        /// </summary>
        void buttonSetIndicatorsAndOverlays_Click(object sender, EventArgs e)
        {
            panelAddLine.BringToFront();
            panelAddLine.Visible = true;
            panelTechical.Visible = true;
        }

        /// <summary>
        /// Routes through the HidePanels override, so this button sets the same hide flag as other
        /// callers.
        /// </summary>
        void buttonHideOptionsFromAddPanel_Click(object sender, EventArgs e)
        {
            HidePanels();
        }
        /// <summary>
        /// itIsTimeForPanelsHide is true only while the two panels are being hidden. Code reached
        /// synchronously from those Visible changes sees it set, and it is false again afterward.
        /// </summary>
        protected override void HidePanels()
        {
            this.itIsTimeForPanelsHide = true;
            panelTechical.Visible = false;
            panelAddLine.Visible = false;
            this.itIsTimeForPanelsHide = false;
        }
    }
}
