/*
 * Turns the user's picks for the second indicator into an indicator type and its parameter
 * spinners. It also resets every overlay and indicator choice, and rebuilds them from a saved XML
 * description. The selection handler writes secondIndState and sets the visibility, range and
 * default value of each second-indicator spinner. The restore method sets each picker's
 * SelectedIndex before that picker's spinners. Any handler that reacts to the index change
 * therefore runs first, and the saved spinner settings overwrite its defaults. ClearTechnical is
 * the common reset: buttons, restore and overrides elsewhere reach it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Drawing.Drawing2D;
using System.Text;
using DorteRo.CustomChart;
using DorteRo.BaseControls;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using DorteRo.commonGUI;
using DorteRo.Constants;
using FarPoint.Win;
using FarPoint.Win.Spread;
using System.Drawing;
using System.Drawing.Printing;


namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        #region Events for techIndicators
        /// <summary>
        /// Maps the second indicator box's position to an indicator type in secondIndState, then
        /// sets up up to three parameter spinners with that indicator's defaults. Positions 0 to 12
        /// each have a case. Any other index, such as -1 when nothing is selected, falls to the
        /// default case.
        /// </summary>
        private void secondIndCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every spinner starts hidden, and each case shows only the ones its indicator uses. A
            // spinner left over from a three-parameter indicator therefore disappears when a
            // one-parameter indicator is picked.
            secondIndPrm1.Visible = false;
            secondIndPrm2.Visible = false;
            secondIndPrm3.Visible = false;

            // Each spinner is reset to whole numbers in 0 to 365 before the switch. Every default
            // value below fits in that range, so a value set before its case's own limits still
            // lands inside the current range. For example, MACD sets 12, 26 and 9 first and then
            // widens each range to 1..10000.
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

            // The case numbers must match the order of entries in secondIndCB. Position 12 is also
            // tested by number in the restore method below.
            switch (secondIndCB.SelectedIndex)
            {
                // Position 0 means no indicator. Unlike the default case, it zeroes all three
                // values.
                case 0:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    secondIndPrm1.Value = 0;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    break;
                case 1:
                    secondIndState = ContextBase.IndicatorType.indRSI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // MACD uses three periods (12, 26, 9), each limited to 1..10000, and all three
                // spinners are shown.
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
                // PPO shows three spinners. Its third is limited to 0..1 and starts at 0, so it
                // only holds two states.
                case 3:
                    secondIndState = ContextBase.IndicatorType.indPPO;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;

                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;

                    // The value 0 is assigned while the range is still 0..365 and then narrowed to
                    // 0..1, so the value stays inside the new range.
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
                // The ultimate oscillator takes three periods, 7, 14 and 28, each limited to
                // 1..10000.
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
                // TRIX raises the minimum to 2 and the maximum to 10000 before assigning 30. The
                // period therefore starts at 30 and cannot be lowered below 2.
                case 7:
                    secondIndState = ContextBase.IndicatorType.indTRIX;
                    secondIndPrm1.Minimum = 2;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm1.Value = 30;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // The fast stochastic uses 14 and 3 for its first two spinners. Its third spinner
                // is limited to 0..1 and starts at 0, as for PPO.
                case 8:
                    secondIndState = ContextBase.IndicatorType.indSTOCHF;

                    secondIndPrm1.Value = 14;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;

                    secondIndPrm2.Value = 3;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;

                    // Set while the range is still 0..365, this 0 stays valid once the range
                    // narrows to 0..1.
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
                // PMI sets only the state. All spinners stay hidden, keep their previous values
                // and keep the 0..365 range set above.
                case 12:
                    secondIndState = ContextBase.IndicatorType.indPMI;
                    break;
                // Unknown positions clear the state but leave the spinner values untouched.
                default:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    break;
            }

            // Runs after every branch, so the tooltips follow the newly chosen indicator and its
            // visible spinners.
            CorrectIndicatorsToolTips();
        }
        #endregion events for techIndicators

        #region Data saving
        /// <summary>
        /// Passes true to ClearAll, which decides what the flag controls.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearAll(true);
        }

        /// <summary>
        /// Puts every technical overlay and indicator setting back to its empty state. The restore
        /// method below also calls this when a saved title was found.
        /// </summary>
        protected override void ClearTechnical()
        {
            // Dropping the key and title detaches the panel from any saved technical definition.
            currentTechnicalMainKey = null;
            currentTechnicalTitle = null;

            // InitAllTechAndInd runs before the boxes are reset. The index changes below then
            // apply last.
            InitAllTechAndInd();

            // line15 is emptied and also deactivated, so it is both without data and inactive
            // after a reset.
            line15.Clear();
            line15.Active = false;

            // Index 0 is the no-selection entry. For secondIndCB, the handler above maps it to
            // indNone with all values at 0.
            firstOverlayCB.SelectedIndex = 0;
            secondOverlayCB.SelectedIndex = 0;
            firstIndCB.SelectedIndex = 0;
            secondIndCB.SelectedIndex = 0;
            volumeCheckBox.Checked = false;

            // The update button goes back to "Add" and the clear button is disabled, because no
            // definition is loaded now.
            updateButton.Text = "Add";
            ClearAllButtonFromTech.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the overlay and indicator pickers and their spinners from an XML string whose
        /// root is rootOvrAndInd. Each section is applied in turn. The first exception ends the
        /// method silently and keeps the sections already applied, so a bad attribute in a later
        /// section leaves a partial restore.
        /// </summary>
        private void SetRestoringTechOvrAndIndSettings(string description)
        {
            try
            {
                XmlNode xenNode = null;
                XmlAttributeCollection xenODAtCol = null;
                // LoadXml throws on malformed text, and the catch at the end turns that into a
                // silent no-op.
                XmlDocument xdDescript = new XmlDocument();

                xdDescript.LoadXml(description);

                // A description saved under a different holderVersion is ignored entirely, so its
                // settings cannot be applied to controls laid out another way. If the node is
                // absent, reading InnerText throws and the catch ends the restore.
                xenNode = xdDescript.SelectSingleNode("rootOvrAndInd/holderVersion");
                if (xenNode.InnerText != holderVersion)
                    return;

                #region restore display
                // The display section is optional. Without it, currentTechnicalTitle keeps its
                // current value.
                xenNode = xdDescript.SelectSingleNode("rootOvrAndInd/display");
                if (xenNode != null)
                {
                    xenODAtCol = xenNode.Attributes;

                    // A blank or whitespace-only title is stored as null, not as an empty string.
                    if (xenODAtCol["currentTechnicalTitle"].Value.Trim().Length > 0)
                    {
                        // check if saved tecnical preferense  to main tecker, then  to be changed for new main ticker, 
                        currentTechnicalTitle = xenODAtCol["currentTechnicalTitle"].Value.Trim();
                        // A title containing the placeholder MainTicker is rebound to the current
                        // main ticker. For example, "MainTicker Tech" becomes "XYZ Tech" when the
                        // current ticker is XYZ.
                        if (currentTechnicalTitle.IndexOf("MainTicker") != -1)
                        {
                            // In ETF navigation the ETF main ticker replaces the placeholder. In
                            // every other mode the context ticker does.
                            if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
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
                        currentTechnicalTitle = null;
                }
                #endregion

                #region restore overlay first
                // Each picker section repeats one pattern: the box index first, then each
                // spinner's decimal places, maximum, minimum, increment and value. Any missing
                // attribute makes the indexer return null, so reading .Value throws and ends the
                // restore.
                xenNode = xdDescript.SelectSingleNode("rootOvrAndInd/overlayFirst");
                if (xenNode != null)
                {
                    xenODAtCol = xenNode.Attributes;
                    if (xenODAtCol != null)
                    {

                        // The index is set before the spinners. Defaults that a selection handler
                        // writes are then overwritten by the saved values, not the other way
                        // round.
                        firstOverlayCB.SelectedIndex = Convert.ToInt32(xenODAtCol["SelectedIndex"].Value);

                        // For each spinner the value is assigned after its limits, so it is
                        // checked against the restored range rather than the range the selection
                        // left behind.
                        firstOvrPrm1.DecimalPlaces = Convert.ToInt32(xenODAtCol["firstOvrPrm1DecimalPlaces"].Value);
                        firstOvrPrm1.Maximum = Convert.ToDecimal(xenODAtCol["firstOvrPrm1Maximum"].Value);
                        firstOvrPrm1.Minimum = Convert.ToDecimal(xenODAtCol["firstOvrPrm1Minimum"].Value);
                        firstOvrPrm1.Increment = Convert.ToDecimal(xenODAtCol["firstOvrPrm1Increment"].Value);
                        firstOvrPrm1.Value = Convert.ToDecimal(xenODAtCol["firstOvrPrm1Value"].Value);

                        firstOvrPrm2.DecimalPlaces = Convert.ToInt32(xenODAtCol["firstOvrPrm2DecimalPlaces"].Value);
                        firstOvrPrm2.Maximum = Convert.ToDecimal(xenODAtCol["firstOvrPrm2Maximum"].Value);
                        firstOvrPrm2.Minimum = Convert.ToDecimal(xenODAtCol["firstOvrPrm2Minimum"].Value);
                        firstOvrPrm2.Increment = Convert.ToDecimal(xenODAtCol["firstOvrPrm2Increment"].Value);
                        firstOvrPrm2.Value = Convert.ToDecimal(xenODAtCol["firstOvrPrm2Value"].Value);

                        firstOvrPrm3.DecimalPlaces = Convert.ToInt32(xenODAtCol["firstOvrPrm3DecimalPlaces"].Value);
                        firstOvrPrm3.Maximum = Convert.ToDecimal(xenODAtCol["firstOvrPrm3Maximum"].Value);
                        firstOvrPrm3.Minimum = Convert.ToDecimal(xenODAtCol["firstOvrPrm3Minimum"].Value);
                        firstOvrPrm3.Increment = Convert.ToDecimal(xenODAtCol["firstOvrPrm3Increment"].Value);
                        firstOvrPrm3.Value = Convert.ToDecimal(xenODAtCol["firstOvrPrm3Value"].Value);
                    }
                }
                #endregion

                #region restore overlay second
                // Same layout as the first overlay, with attribute names prefixed by secondOvr.
                xenNode = xdDescript.SelectSingleNode("rootOvrAndInd/overlaySecond");
                if (xenNode != null)
                {
                    xenODAtCol = xenNode.Attributes;
                    if (xenODAtCol != null)
                    {
                        secondOverlayCB.SelectedIndex = Convert.ToInt32(xenODAtCol["SelectedIndex"].Value);

                        secondOvrPrm1.DecimalPlaces = Convert.ToInt32(xenODAtCol["secondOvrPrm1DecimalPlaces"].Value);
                        secondOvrPrm1.Maximum = Convert.ToDecimal(xenODAtCol["secondOvrPrm1Maximum"].Value);
                        secondOvrPrm1.Minimum = Convert.ToDecimal(xenODAtCol["secondOvrPrm1Minimum"].Value);
                        secondOvrPrm1.Increment = Convert.ToDecimal(xenODAtCol["secondOvrPrm1Increment"].Value);
                        secondOvrPrm1.Value = Convert.ToDecimal(xenODAtCol["secondOvrPrm1Value"].Value);

                        secondOvrPrm2.DecimalPlaces = Convert.ToInt32(xenODAtCol["secondOvrPrm2DecimalPlaces"].Value);
                        secondOvrPrm2.Maximum = Convert.ToDecimal(xenODAtCol["secondOvrPrm2Maximum"].Value);
                        secondOvrPrm2.Minimum = Convert.ToDecimal(xenODAtCol["secondOvrPrm2Minimum"].Value);
                        secondOvrPrm2.Increment = Convert.ToDecimal(xenODAtCol["secondOvrPrm2Increment"].Value);
                        secondOvrPrm2.Value = Convert.ToDecimal(xenODAtCol["secondOvrPrm2Value"].Value);

                        secondOvrPrm3.DecimalPlaces = Convert.ToInt32(xenODAtCol["secondOvrPrm3DecimalPlaces"].Value);
                        secondOvrPrm3.Maximum = Convert.ToDecimal(xenODAtCol["secondOvrPrm3Maximum"].Value);
                        secondOvrPrm3.Minimum = Convert.ToDecimal(xenODAtCol["secondOvrPrm3Minimum"].Value);
                        secondOvrPrm3.Increment = Convert.ToDecimal(xenODAtCol["secondOvrPrm3Increment"].Value);
                        secondOvrPrm3.Value = Convert.ToDecimal(xenODAtCol["secondOvrPrm3Value"].Value);
                    }
                }
                #endregion

                #region restore indicator first
                // The indicator sections add a navigation-mode check after the index is restored.
                xenNode = xdDescript.SelectSingleNode("rootOvrAndInd/indicatorFirst");
                if (xenNode != null)
                {
                    xenODAtCol = xenNode.Attributes;
                    if (xenODAtCol != null)
                    {
                        firstIndCB.SelectedIndex = Convert.ToInt32(xenODAtCol["SelectedIndex"].Value);
                        // In ETF navigation, position 12 (PMI in the second box's mapping) is
                        // turned back to 0. A saved PMI choice is dropped there, and the spinner
                        // values below are still applied.
                        if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers &&
                            firstIndCB.SelectedIndex == 12)
                        {
                            firstIndCB.SelectedIndex = 0;
                        }

                        // These spinner settings are applied even when the index was just changed
                        // to 0. They overwrite whatever the selection at 0 set up.
                        firstIndPrm1.DecimalPlaces = Convert.ToInt32(xenODAtCol["firstIndPrm1DecimalPlaces"].Value);
                        firstIndPrm1.Maximum = Convert.ToDecimal(xenODAtCol["firstIndPrm1Maximum"].Value);
                        firstIndPrm1.Minimum = Convert.ToDecimal(xenODAtCol["firstIndPrm1Minimum"].Value);
                        firstIndPrm1.Increment = Convert.ToDecimal(xenODAtCol["firstIndPrm1Increment"].Value);
                        firstIndPrm1.Value = Convert.ToDecimal(xenODAtCol["firstIndPrm1Value"].Value);

                        firstIndPrm2.DecimalPlaces = Convert.ToInt32(xenODAtCol["firstIndPrm2DecimalPlaces"].Value);
                        firstIndPrm2.Maximum = Convert.ToDecimal(xenODAtCol["firstIndPrm2Maximum"].Value);
                        firstIndPrm2.Minimum = Convert.ToDecimal(xenODAtCol["firstIndPrm2Minimum"].Value);
                        firstIndPrm2.Increment = Convert.ToDecimal(xenODAtCol["firstIndPrm2Increment"].Value);
                        firstIndPrm2.Value = Convert.ToDecimal(xenODAtCol["firstIndPrm2Value"].Value);

                        firstIndPrm3.DecimalPlaces = Convert.ToInt32(xenODAtCol["firstIndPrm3DecimalPlaces"].Value);
                        firstIndPrm3.Maximum = Convert.ToDecimal(xenODAtCol["firstIndPrm3Maximum"].Value);
                        firstIndPrm3.Minimum = Convert.ToDecimal(xenODAtCol["firstIndPrm3Minimum"].Value);
                        firstIndPrm3.Increment = Convert.ToDecimal(xenODAtCol["firstIndPrm3Increment"].Value);
                        firstIndPrm3.Value = Convert.ToDecimal(xenODAtCol["firstIndPrm3Value"].Value);
                    }
                }
                #endregion

                #region restore indicator second
                // Mirrors the first indicator section for secondIndCB. Setting its index goes
                // through secondIndCB_SelectedIndexChanged, so secondIndState follows the restored
                // choice before the saved spinner settings replace that handler's defaults.
                xenNode = xdDescript.SelectSingleNode("rootOvrAndInd/indicatorSecond");
                if (xenNode != null)
                {
                    xenODAtCol = xenNode.Attributes;
                    if (xenODAtCol != null)
                    {
                        // If the saved index is 12 in ETF mode, the handler runs twice, first for
                        // PMI and then for 0, leaving secondIndState at indNone.
                        secondIndCB.SelectedIndex = Convert.ToInt32(xenODAtCol["SelectedIndex"].Value);
                        if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers &&
                            secondIndCB.SelectedIndex == 12)
                        {
                            secondIndCB.SelectedIndex = 0;
                        }

                        secondIndPrm1.DecimalPlaces = Convert.ToInt32(xenODAtCol["secondIndPrm1DecimalPlaces"].Value);
                        secondIndPrm1.Maximum = Convert.ToDecimal(xenODAtCol["secondIndPrm1Maximum"].Value);
                        secondIndPrm1.Minimum = Convert.ToDecimal(xenODAtCol["secondIndPrm1Minimum"].Value);
                        secondIndPrm1.Increment = Convert.ToDecimal(xenODAtCol["secondIndPrm1Increment"].Value);
                        secondIndPrm1.Value = Convert.ToDecimal(xenODAtCol["secondIndPrm1Value"].Value);


                        secondIndPrm2.DecimalPlaces = Convert.ToInt32(xenODAtCol["secondIndPrm2DecimalPlaces"].Value);
                        secondIndPrm2.Maximum = Convert.ToDecimal(xenODAtCol["secondIndPrm2Maximum"].Value);
                        secondIndPrm2.Minimum = Convert.ToDecimal(xenODAtCol["secondIndPrm2Minimum"].Value);
                        secondIndPrm2.Increment = Convert.ToDecimal(xenODAtCol["secondIndPrm2Increment"].Value);
                        secondIndPrm2.Value = Convert.ToDecimal(xenODAtCol["secondIndPrm2Value"].Value);

                        secondIndPrm3.DecimalPlaces = Convert.ToInt32(xenODAtCol["secondIndPrm3DecimalPlaces"].Value);
                        secondIndPrm3.Maximum = Convert.ToDecimal(xenODAtCol["secondIndPrm3Maximum"].Value);
                        secondIndPrm3.Minimum = Convert.ToDecimal(xenODAtCol["secondIndPrm3Minimum"].Value);
                        secondIndPrm3.Increment = Convert.ToDecimal(xenODAtCol["secondIndPrm3Increment"].Value);
                        secondIndPrm3.Value = Convert.ToDecimal(xenODAtCol["secondIndPrm3Value"].Value);
                    }
                }
                #endregion

                // A non-null title here means the display section supplied one. This branch then
                // resets everything through ClearTechnical, which also nulls the title and sends
                // all four boxes back to index 0.
                if (currentTechnicalTitle != null)
                {
                    ClearTechnical();
                    // The flag is raised only on this path. When the description carried no title,
                    // the restored selections stay in place and no automatic save is requested.
                    autoSaveChartDefinitiondAfterCorrectProblem = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion data saving

        #region Main menu Button events
        #endregion Main menu Button events

        #region Mouse events
        #endregion Mouse events

        #region Drag events
        #endregion Drag events

        #region Resize events
        #endregion Resize events

        #region Tech. Overlays and Indicators
        #endregion Tech. Overlays and Indicators

        #region Panels control events

        #endregion Panels control events

        #region Add/Or change studies
        #endregion Add/Or change studies
    }
}
