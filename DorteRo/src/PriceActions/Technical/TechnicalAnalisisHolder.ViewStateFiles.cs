/*
 * Saves and restores the settings of the technical analysis chart as a small XML document. The
 * document holds the price display options and, for four overlay slots and two indicator slots,
 * the selected entry plus the DecimalPlaces, Maximum, Minimum, Increment and Value of each of
 * three parameter controls. internalStateXml is the shared state: save paths fill it and write it
 * to disk, and load paths read a file into it. The save and load methods choose the same path for
 * the holder's role, either the per-user state file or a .part file next to a custom view layout.
 * DoRestoreFromInternalState then copies the values back into the controls and runs the update
 * handler. The rest of the file switches the chart to intraday frequency.
 */
#region Usings

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinTree;
using DorteRo.BaseControls;
using DorteRo.Constants;

using Steema.TeeChart;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

#endregion

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// Builds the settings XML into internalStateXml: one root with a holderVersion element and
        /// seven attribute-only elements. The element and attribute names must match the exact
        /// strings DoRestoreFromInternalState looks up. Values are formatted with the current
        /// culture, and Convert.ToDecimal reads them back with it.
        /// </summary>
        private void CreateDescription()
        {

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("<root>", 1);

            // The restore compares this text with holderVersion and applies nothing when they
            // differ.
            sb.AppendFormat("<holderVersion>{0}</holderVersion>", holderVersion);

            // priceAs stores the combo index and volume stores True or False, which
            // Convert.ToBoolean reads back.
            sb.AppendFormat("<display ");
            sb.AppendFormat("priceAs=\"{0}\" ", this.priceTypeCB.SelectedIndex);
            sb.AppendFormat("volume=\"{0}\" ", this.volumeCheckBox.Checked);
            sb.Append("/> ");

            // Every slot element follows the same layout: SelectedIndex, then five properties for
            // each of the three parameter controls, in control order 1, 2, 3.
            sb.Append("<overlayFirst ");
            sb.AppendFormat("SelectedIndex=\"{0}\" ", this.firstOverlayCB.SelectedIndex);
            sb.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", this.firstOvrPrm1.DecimalPlaces);
            sb.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", this.firstOvrPrm1.Maximum);
            sb.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", this.firstOvrPrm1.Minimum);
            sb.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", this.firstOvrPrm1.Increment);
            sb.AppendFormat("firstOvrPrm1Value=\"{0}\" ", this.firstOvrPrm1.Value);
            sb.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", this.firstOvrPrm2.DecimalPlaces);
            sb.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", this.firstOvrPrm2.Maximum);
            sb.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", this.firstOvrPrm2.Minimum);
            sb.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", this.firstOvrPrm2.Increment);
            sb.AppendFormat("firstOvrPrm2Value=\"{0}\" ", this.firstOvrPrm2.Value);
            sb.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", this.firstOvrPrm3.DecimalPlaces);
            sb.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", this.firstOvrPrm3.Maximum);
            sb.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", this.firstOvrPrm3.Minimum);
            sb.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", this.firstOvrPrm3.Increment);
            sb.AppendFormat("firstOvrPrm3Value=\"{0}\" ", this.firstOvrPrm3.Value);
            sb.Append("/> ");

            // This element reuses the firstOvrPrm attribute names for the 12, 22 and 32 controls.
            // The restore reads them from this element by those same names, so only the element
            // name keeps the two slots apart.
            sb.Append("<overlayFirst2 ");
            sb.AppendFormat("SelectedIndex=\"{0}\" ", this.firstOverlayCB2.SelectedIndex);
            sb.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", this.firstOvrPrm12.DecimalPlaces);
            sb.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", this.firstOvrPrm12.Maximum);
            sb.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", this.firstOvrPrm12.Minimum);
            sb.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", this.firstOvrPrm12.Increment);
            sb.AppendFormat("firstOvrPrm1Value=\"{0}\" ", this.firstOvrPrm12.Value);
            sb.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", this.firstOvrPrm22.DecimalPlaces);
            sb.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", this.firstOvrPrm22.Maximum);
            sb.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", this.firstOvrPrm22.Minimum);
            sb.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", this.firstOvrPrm22.Increment);
            sb.AppendFormat("firstOvrPrm2Value=\"{0}\" ", this.firstOvrPrm22.Value);
            sb.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", this.firstOvrPrm32.DecimalPlaces);
            sb.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", this.firstOvrPrm32.Maximum);
            sb.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", this.firstOvrPrm32.Minimum);
            sb.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", this.firstOvrPrm32.Increment);
            sb.AppendFormat("firstOvrPrm3Value=\"{0}\" ", this.firstOvrPrm32.Value);
            sb.Append("/> ");

            // Same layout for the second overlay slot, with secondOvrPrm attribute names.
            sb.Append("<overlaySecond ");
            sb.AppendFormat("SelectedIndex=\"{0}\" ", this.secondOverlayCB.SelectedIndex );
            sb.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", this.secondOvrPrm1.DecimalPlaces);
            sb.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", this.secondOvrPrm1.Maximum);
            sb.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", this.secondOvrPrm1.Minimum);
            sb.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", this.secondOvrPrm1.Increment);
            sb.AppendFormat("secondOvrPrm1Value=\"{0}\" ", this.secondOvrPrm1.Value);
            sb.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", this.secondOvrPrm2.DecimalPlaces);
            sb.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", this.secondOvrPrm2.Maximum);
            sb.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", this.secondOvrPrm2.Minimum);
            sb.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", this.secondOvrPrm2.Increment);
            sb.AppendFormat("secondOvrPrm2Value=\"{0}\" ", this.secondOvrPrm2.Value);
            sb.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", this.secondOvrPrm3.DecimalPlaces);
            sb.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", this.secondOvrPrm3.Maximum);
            sb.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", this.secondOvrPrm3.Minimum);
            sb.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", this.secondOvrPrm3.Increment);
            sb.AppendFormat("secondOvrPrm3Value=\"{0}\" ", this.secondOvrPrm3.Value);
            sb.Append("/> ");

            // Like overlayFirst2, this reuses the secondOvrPrm names for the 12, 22 and 32
            // controls.
            sb.Append("<overlaySecond2 ");
            sb.AppendFormat("SelectedIndex=\"{0}\" ", this.secondOverlayCB2.SelectedIndex);
            sb.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", this.secondOvrPrm12.DecimalPlaces);
            sb.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", this.secondOvrPrm12.Maximum);
            sb.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", this.secondOvrPrm12.Minimum);
            sb.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", this.secondOvrPrm12.Increment);
            sb.AppendFormat("secondOvrPrm1Value=\"{0}\" ", this.secondOvrPrm12.Value);
            sb.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", this.secondOvrPrm22.DecimalPlaces);
            sb.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", this.secondOvrPrm22.Maximum);
            sb.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", this.secondOvrPrm22.Minimum);
            sb.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", this.secondOvrPrm22.Increment);
            sb.AppendFormat("secondOvrPrm2Value=\"{0}\" ", this.secondOvrPrm22.Value);
            sb.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", this.secondOvrPrm32.DecimalPlaces);
            sb.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", this.secondOvrPrm32.Maximum);
            sb.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", this.secondOvrPrm32.Minimum);
            sb.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", this.secondOvrPrm32.Increment);
            sb.AppendFormat("secondOvrPrm3Value=\"{0}\" ", this.secondOvrPrm32.Value);
            sb.Append("/> ");

            // Indicator slots use the same layout. On restore they get no fixed maximum, unlike
            // the overlays.
            sb.Append("<indicatorFirst ");
            sb.AppendFormat("SelectedIndex=\"{0}\" ", this.firstIndCB.SelectedIndex);
            sb.AppendFormat("firstIndPrm1DecimalPlaces=\"{0}\" ", this.firstIndPrm1.DecimalPlaces);
            sb.AppendFormat("firstIndPrm1Maximum=\"{0}\" ", this.firstIndPrm1.Maximum);
            sb.AppendFormat("firstIndPrm1Minimum=\"{0}\" ", this.firstIndPrm1.Minimum);
            sb.AppendFormat("firstIndPrm1Increment=\"{0}\" ", this.firstIndPrm1.Increment);
            sb.AppendFormat("firstIndPrm1Value=\"{0}\" ", this.firstIndPrm1.Value);
            sb.AppendFormat("firstIndPrm2DecimalPlaces=\"{0}\" ", this.firstIndPrm2.DecimalPlaces);
            sb.AppendFormat("firstIndPrm2Maximum=\"{0}\" ", this.firstIndPrm2.Maximum);
            sb.AppendFormat("firstIndPrm2Minimum=\"{0}\" ", this.firstIndPrm2.Minimum);
            sb.AppendFormat("firstIndPrm2Increment=\"{0}\" ", this.firstIndPrm2.Increment);
            sb.AppendFormat("firstIndPrm2Value=\"{0}\" ", this.firstIndPrm2.Value);
            sb.AppendFormat("firstIndPrm3DecimalPlaces=\"{0}\" ", this.firstIndPrm3.DecimalPlaces);
            sb.AppendFormat("firstIndPrm3Maximum=\"{0}\" ", this.firstIndPrm3.Maximum);
            sb.AppendFormat("firstIndPrm3Minimum=\"{0}\" ", this.firstIndPrm3.Minimum);
            sb.AppendFormat("firstIndPrm3Increment=\"{0}\" ", this.firstIndPrm3.Increment);
            sb.AppendFormat("firstIndPrm3Value=\"{0}\" ", this.firstIndPrm3.Value);
            sb.Append("/> ");

            sb.Append("<indicatorSecond ");
            sb.AppendFormat("SelectedIndex=\"{0}\" ", this.secondIndCB.SelectedIndex);
            sb.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ", this.secondIndPrm1.DecimalPlaces);
            sb.AppendFormat("secondIndPrm1Maximum=\"{0}\" ", this.secondIndPrm1.Maximum);
            sb.AppendFormat("secondIndPrm1Minimum=\"{0}\" ", this.secondIndPrm1.Minimum);
            sb.AppendFormat("secondIndPrm1Increment=\"{0}\" ", this.secondIndPrm1.Increment);
            sb.AppendFormat("secondIndPrm1Value=\"{0}\" ", this.secondIndPrm1.Value);
            sb.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ", this.secondIndPrm2.DecimalPlaces);
            sb.AppendFormat("secondIndPrm2Maximum=\"{0}\" ", this.secondIndPrm2.Maximum);
            sb.AppendFormat("secondIndPrm2Minimum=\"{0}\" ", this.secondIndPrm2.Minimum);
            sb.AppendFormat("secondIndPrm2Increment=\"{0}\" ", this.secondIndPrm2.Increment);
            sb.AppendFormat("secondIndPrm2Value=\"{0}\" ", this.secondIndPrm2.Value);
            sb.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ", this.secondIndPrm3.DecimalPlaces);
            sb.AppendFormat("secondIndPrm3Maximum=\"{0}\" ", this.secondIndPrm3.Maximum);
            sb.AppendFormat("secondIndPrm3Minimum=\"{0}\" ", this.secondIndPrm3.Minimum);
            sb.AppendFormat("secondIndPrm3Increment=\"{0}\" ", this.secondIndPrm3.Increment);
            sb.AppendFormat("secondIndPrm3Value=\"{0}\" ", this.secondIndPrm3.Value);
            sb.Append("/> ");

            // The spaces between elements are only whitespace between nodes, so LoadXml accepts
            // the text.
            sb.Append("</root> ");

            // Nothing is written to disk here. The string is only kept for the save and restore
            // paths.
            this.internalStateXml = sb.ToString();
        }

        /// <summary>
        /// Writes the current settings to the per-user state file, the same path the loader reads
        /// when the holder is not part of a custom view.
        /// </summary>
        public override void SaveCurrentViewStateToFile()
        {
            // Without an action nothing is saved.
            if (action == null)
            {
                return;
            }

            // Although the text is rebuilt below, internalStateXml must already be non-null from
            // an earlier build or load. On a holder where it was never set, no file is written.
            if (this.internalStateXml == null)
            {
                return;
            }

            // The saved text comes from CreateDescriptionOfCurrentViewState, not from
            // CreateDescription in this file.
            this.internalStateXml = this.CreateDescriptionOfCurrentViewState();

            // userRootDir is followed by Inputs and the fixed file name. SaveCurrentChartsSetings
            // and the loader build the same string for their default case.
            string filePath = string.Format("{0}\\Inputs\\technicalIndicatorsAndOverlaysChart.state",
                                            ConstantsHolder.userRootDir);
            if (System.IO.File.Exists(filePath))
            {
                // An existing file is emptied first. The document saved below then provides its
                // whole content.
                System.IO.File.WriteAllText(filePath, "");
            }

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException if the text is not well-formed. There is no catch here,
            // so a bad description stops the save and reaches the caller.
            doc.LoadXml(this.internalStateXml);
            doc.Save(filePath);
        }

        /// <summary>
        /// Writes the current settings to the part file that LoadSavedViewStateFromFile reads for
        /// a custom view part: "TechnicalIndicators" plus the layout name, in the layout's folder.
        /// Without a layout path the per-user state file is written. The panel is not needed.
        /// </summary>
        public void SaveCurrentChartsSetings(string pathToDescription, System.Windows.Forms.Panel panel)
        {
            // Default target when no layout path is given.
            string partPath = string.Format("{0}\\Inputs\\technicalIndicatorsAndOverlaysChart.state",
                                            ConstantsHolder.userRootDir);
            // A path that is null, empty or only whitespace keeps the per-user file.
            if (pathToDescription != null && pathToDescription.Trim().Length > 0)
            {
                // For example, a description at Views\Main.lay gives
                // Views\TechnicalIndicatorsMain.part. This is the name LoadSavedViewStateFromFile
                // rebuilds from the layoutDescription column.
                partPath = string.Format("{0}\\TechnicalIndicators{1}.part",
                                         Path.GetDirectoryName(pathToDescription),
                                         Path.GetFileNameWithoutExtension(pathToDescription));
            }

            // Unlike SaveCurrentViewStateToFile, there is no check of action or of an earlier
            // internalStateXml, so each call writes a file.
            this.internalStateXml = this.CreateDescriptionOfCurrentViewState();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(this.internalStateXml);
            doc.Save(partPath);
        }

        /// <summary>
        /// Restores the saved settings. Custom view parts read the .part file named after their
        /// layout, or the per-user file if there is no layout. Standalone holders read the per-user
        /// file or defer to the base class.
        /// </summary>
        public override void LoadSavedViewStateFromFile()
        {
            // Both custom view roles, design time and run time, share the part-file lookup. Only
            // the source of the description table differs.
            if (whoI == whoIam.partOfCustomViewOnDesignTime ||
               whoI == whoIam.partOfCustomView)
            {
                DataTable storageTable = null;
                string layout = null;
                string partPath = null;
                
                if (whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    // At design time the table comes from the designer's description, otherwise
                    // from the holder's view description.
                    storageTable = customHolder.disigner.customViewDescription.Tables["customView"];
                }
                else
                {
                    if (whoI == whoIam.partOfCustomView)
                    {
                        storageTable = customHolder.viewDescription.Tables["customView"];
                    }
                }

                // Only the first row of the customView table is read.
                if ((storageTable != null) && (storageTable.Rows.Count > 0))
                {
                    // A DBNull or blank layoutDescription leaves layout null, which selects the
                    // per-user state file below.
                    if (!(storageTable.Rows[0]["layoutDescription"] is System.DBNull) &&
                        ((string)storageTable.Rows[0]["layoutDescription"]).Trim().Length > 0)
                    {
                        // Only the bare name is kept. For example, Views\Main.lay gives Main, and
                        // the folder is taken again from the same column when the part path is
                        // built.
                        layout = Path.GetFileNameWithoutExtension((string)storageTable.Rows[0]["layoutDescription"]);
                        
                        
                        // The first header line of topChart is replaced with displayName only when
                        // a layout is present and keyOfContextPresentation has a value.
                        if (!(storageTable.Rows[0]["keyOfContextPresentation"] is System.DBNull))
                        {
                            this.topChart.Header.Lines[0] = (string)storageTable.Rows[0]["displayName"];
                        }
                    }
                    
                    
                }

                // Without a layout the custom view part falls back to the per-user state file.
                if ((layout == null) || (layout.Trim().Length == 0))
                {
                    partPath = string.Format("{0}\\Inputs\\technicalIndicatorsAndOverlaysChart.state",
                                             ConstantsHolder.userRootDir);
                }

                // This is reached only when layout is non-empty, and that needs storageTable with
                // a first row. So the indexing here uses a row already known to exist.
                if (partPath == null)
                {
                    string pathToStoredPartOFQChart = Path.GetDirectoryName((string)storageTable.Rows[0]["layoutDescription"]);
                    // Same naming as SaveCurrentChartsSetings: the layout folder,
                    // TechnicalIndicators, then the layout name and .part.
                    partPath = string.Format( "{0}\\TechnicalIndicators{1}.part",
                                             
                                             pathToStoredPartOFQChart,
                                             layout);
                }

                // If the file is missing, nothing is restored and the controls keep their current
                // values. There is no further fallback in this branch.
                if (File.Exists(partPath))
                {
                    XmlDocument partDoc = new XmlDocument();
                    partDoc.Load(partPath);

                    // The loaded text replaces internalStateXml, so the restore below works only
                    // on what came from the file.
                    this.internalStateXml = partDoc.OuterXml;
                    this.DoRestoreFromInternalState();
                    return;

                }
            }
            else
            {

                // Standalone holders always use the per-user state file.
                string filePath = string.Format("{0}\\Inputs\\technicalIndicatorsAndOverlaysChart.state",
                                                ConstantsHolder.userRootDir);

                if (!File.Exists(filePath))
                {
                    // With no saved file, the base class loader runs first. The restore then uses
                    // whatever internalStateXml holds and does nothing if it is null.
                    base.LoadSavedViewStateFromFile();
                    this.DoRestoreFromInternalState();
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);

                this.internalStateXml = doc.OuterXml;
                // The parent of DocumentElement is the XmlDocument itself, so the whole document
                // goes to RestoreCurrentViewStateFromDescription. This is a different restore
                // route from the custom view branch.
                this.RestoreCurrentViewStateFromDescription(doc.DocumentElement.ParentNode);
            }
        }
        /// <summary>
        /// Parses internalStateXml and writes each saved section back into its controls, then runs
        /// the update handler.
        /// </summary>
        private void DoRestoreFromInternalState()
        {
            if (this.internalStateXml != null)
            {
                // Any exception stops the restore at that point, for example a missing attribute
                // whose indexer returns null before .Value is read. Controls set so far keep their
                // new values, later ones keep their old values, the update handler is not called,
                // and the empty catch reports nothing.
                try
                {
                    #region var's initialization
                    // Local variables initialization
                    XmlNode xnode = null;
                    XmlAttributeCollection xnodes = null;

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(this.internalStateXml);

                    // A missing holderVersion element lets the restore go on. A differing one
                    // returns before any control changes, so no update runs.
                    xnode = doc.SelectSingleNode("root/holderVersion");
                    if (xnode != null)
                    {
                        if (xnode.InnerText != holderVersion)
                        {
                            return;
                        }
                    }

                    // Each section is applied only if its element exists. An absent section leaves
                    // those controls unchanged.
                    xnode = doc.SelectSingleNode("root/display");
                    if (xnode != null)
                    {
                        xnodes = xnode.Attributes;

                        this.volumeCheckBox.Checked = Convert.ToBoolean(xnodes["volume"].Value);
                        this.priceTypeCB.SelectedIndex = Convert.ToInt32(xnodes["priceAs"].Value);
                    }

                    xnode = doc.SelectSingleNode("root/overlayFirst");
                    if (xnode != null)
                    {
                        xnodes = xnode.Attributes;

                        // The selection is set before its parameters. If selecting an entry
                        // changes the parameter controls' limits, the stored values applied
                        // afterwards take precedence.
                        this.firstOverlayCB.SelectedIndex = Convert.ToInt32(
                            xnodes["SelectedIndex"].Value);
                        this.firstOvrPrm1.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstOvrPrm1DecimalPlaces"].Value);

                        // For overlay entries 1 and 2, the first parameter's maximum is fixed at
                        // 730 and the stored maximum is ignored. For example, a saved maximum of
                        // 200 comes back as 730 with entry 1 but stays 200 with entry 0.
                        switch (this.firstOverlayCB.SelectedIndex)
                        {
                            case 1:
                            case 2:
                                this.firstOvrPrm1.Maximum = 730m;
                                break;

                            default:
                                this.firstOvrPrm1.Maximum = Convert.ToDecimal(
                                    xnodes["firstOvrPrm1Maximum"].Value);
                                break;
                        }

                        
                        // Every control gets Maximum, then Minimum, then Increment, then Value.
                        // Value comes last, so it is set once both limits are restored.
                        this.firstOvrPrm1.Minimum = Convert.ToDecimal(
                            xnodes["firstOvrPrm1Minimum"].Value);
                        this.firstOvrPrm1.Increment = Convert.ToDecimal(
                            xnodes["firstOvrPrm1Increment"].Value);
                        this.firstOvrPrm1.Value = Convert.ToDecimal(
                            xnodes["firstOvrPrm1Value"].Value);
                        this.firstOvrPrm2.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstOvrPrm2DecimalPlaces"].Value);
                        this.firstOvrPrm2.Maximum = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Maximum"].Value);
                        this.firstOvrPrm2.Minimum = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Minimum"].Value);
                        this.firstOvrPrm2.Increment = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Increment"].Value);
                        this.firstOvrPrm2.Value = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Value"].Value);
                        this.firstOvrPrm3.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstOvrPrm3DecimalPlaces"].Value);
                        this.firstOvrPrm3.Maximum = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Maximum"].Value);
                        this.firstOvrPrm3.Minimum = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Minimum"].Value);
                        this.firstOvrPrm3.Increment = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Increment"].Value);
                        this.firstOvrPrm3.Value = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Value"].Value);
                    }

                    // The second first-overlay slot reads the firstOvrPrm names from its own
                    // element and writes them to the 12, 22 and 32 controls, mirroring
                    // CreateDescription.
                    xnode = doc.SelectSingleNode("root/overlayFirst2");
                    if (xnode != null)
                    {
                        xnodes = xnode.Attributes;

                        this.firstOverlayCB2.SelectedIndex = Convert.ToInt32(
                            xnodes["SelectedIndex"].Value);
                        this.firstOvrPrm12.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstOvrPrm1DecimalPlaces"].Value);
                        
                        // Same fixed maximum of 730 for entries 1 and 2 as in the first overlay
                        // slot.
                        switch (this.firstOverlayCB2.SelectedIndex)
                        {
                            case 1:
                            case 2:
                                this.firstOvrPrm12.Maximum = 730m;
                                break;

                            default:
                                this.firstOvrPrm12.Maximum = Convert.ToDecimal(
                                    xnodes["firstOvrPrm1Maximum"].Value);
                                break;
                        }
                        this.firstOvrPrm12.Minimum = Convert.ToDecimal(
                            xnodes["firstOvrPrm1Minimum"].Value);
                        this.firstOvrPrm12.Increment = Convert.ToDecimal(
                            xnodes["firstOvrPrm1Increment"].Value);
                        this.firstOvrPrm12.Value = Convert.ToDecimal(
                            xnodes["firstOvrPrm1Value"].Value);
                        this.firstOvrPrm22.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstOvrPrm2DecimalPlaces"].Value);
                        this.firstOvrPrm22.Maximum = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Maximum"].Value);
                        this.firstOvrPrm22.Minimum = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Minimum"].Value);
                        this.firstOvrPrm22.Increment = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Increment"].Value);
                        this.firstOvrPrm22.Value = Convert.ToDecimal(
                            xnodes["firstOvrPrm2Value"].Value);
                        this.firstOvrPrm32.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstOvrPrm3DecimalPlaces"].Value);
                        this.firstOvrPrm32.Maximum = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Maximum"].Value);
                        this.firstOvrPrm32.Minimum = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Minimum"].Value);
                        this.firstOvrPrm32.Increment = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Increment"].Value);
                        this.firstOvrPrm32.Value = Convert.ToDecimal(
                            xnodes["firstOvrPrm3Value"].Value);
                    }
                    
                    // The second overlay slot uses secondOvrPrm names and the same rules as the
                    // first overlay slot.
                    xnode = doc.SelectSingleNode("root/overlaySecond");
                    if (xnode != null)
                    {
                        xnodes = xnode.Attributes;

                        this.secondOverlayCB.SelectedIndex = Convert.ToInt32(
                            xnodes["SelectedIndex"].Value);
                        this.secondOvrPrm1.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondOvrPrm1DecimalPlaces"].Value);
                        
                        // Entries 1 and 2 again force the first parameter's maximum to 730.
                        switch (this.secondOverlayCB.SelectedIndex)
                        {
                            case 1:
                            case 2:
                                this.secondOvrPrm1.Maximum = 730m;
                                break;

                            default:
                                this.secondOvrPrm1.Maximum = Convert.ToDecimal(
                                    xnodes["secondOvrPrm1Maximum"].Value);
                                break;
                        }

                        this.secondOvrPrm1.Minimum = Convert.ToDecimal(
                            xnodes["secondOvrPrm1Minimum"].Value);
                        this.secondOvrPrm1.Increment = Convert.ToDecimal(
                            xnodes["secondOvrPrm1Increment"].Value);
                        this.secondOvrPrm1.Value = Convert.ToDecimal(
                            xnodes["secondOvrPrm1Value"].Value);
                        this.secondOvrPrm2.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondOvrPrm2DecimalPlaces"].Value);
                        this.secondOvrPrm2.Maximum = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Maximum"].Value);
                        this.secondOvrPrm2.Minimum = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Minimum"].Value);
                        this.secondOvrPrm2.Increment = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Increment"].Value);
                        this.secondOvrPrm2.Value = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Value"].Value);
                        this.secondOvrPrm3.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondOvrPrm3DecimalPlaces"].Value);
                        this.secondOvrPrm3.Maximum = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Maximum"].Value);
                        this.secondOvrPrm3.Minimum = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Minimum"].Value);
                        this.secondOvrPrm3.Increment = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Increment"].Value);
                        this.secondOvrPrm3.Value = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Value"].Value);
                    }

                    // The 12, 22 and 32 controls of the second overlay pair are read from
                    // overlaySecond2 under the secondOvrPrm names.
                    xnode = doc.SelectSingleNode("root/overlaySecond2");
                    if (xnode != null)
                    {
                        xnodes = xnode.Attributes;

                        this.secondOverlayCB2.SelectedIndex = Convert.ToInt32(
                            xnodes["SelectedIndex"].Value);
                        this.secondOvrPrm12.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondOvrPrm1DecimalPlaces"].Value);
                        
                        // Entries 1 and 2 again force the first parameter's maximum to 730.
                        switch (this.secondOverlayCB2.SelectedIndex)
                        {
                            case 1:
                            case 2:
                                this.secondOvrPrm12.Maximum = 730m;
                                break;

                            default:
                                this.secondOvrPrm12.Maximum = Convert.ToDecimal(
                                    xnodes["secondOvrPrm1Maximum"].Value);
                                break;
                        }
                        this.secondOvrPrm12.Minimum = Convert.ToDecimal(
                            xnodes["secondOvrPrm1Minimum"].Value);
                        this.secondOvrPrm12.Increment = Convert.ToDecimal(
                            xnodes["secondOvrPrm1Increment"].Value);
                        this.secondOvrPrm12.Value = Convert.ToDecimal(
                            xnodes["secondOvrPrm1Value"].Value);
                        this.secondOvrPrm22.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondOvrPrm2DecimalPlaces"].Value);
                        this.secondOvrPrm22.Maximum = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Maximum"].Value);
                        this.secondOvrPrm22.Minimum = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Minimum"].Value);
                        this.secondOvrPrm22.Increment = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Increment"].Value);
                        this.secondOvrPrm22.Value = Convert.ToDecimal(
                            xnodes["secondOvrPrm2Value"].Value);
                        this.secondOvrPrm32.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondOvrPrm3DecimalPlaces"].Value);
                        this.secondOvrPrm32.Maximum = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Maximum"].Value);
                        this.secondOvrPrm32.Minimum = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Minimum"].Value);
                        this.secondOvrPrm32.Increment = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Increment"].Value);
                        this.secondOvrPrm32.Value = Convert.ToDecimal(
                            xnodes["secondOvrPrm3Value"].Value);
                    }
                    

                    // Indicator slots restore every stored limit as saved, with no fixed maximum
                    // for any entry.
                    xnode = doc.SelectSingleNode("root/indicatorFirst");
                    if (xnode != null)
                    {
                        xnodes = xnode.Attributes;

                        this.firstIndCB.SelectedIndex = Convert.ToInt32(
                            xnodes["SelectedIndex"].Value);
                        this.firstIndPrm1.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstIndPrm1DecimalPlaces"].Value);
                        this.firstIndPrm1.Maximum = Convert.ToDecimal(
                            xnodes["firstIndPrm1Maximum"].Value);
                        this.firstIndPrm1.Minimum = Convert.ToDecimal(
                            xnodes["firstIndPrm1Minimum"].Value);
                        this.firstIndPrm1.Increment = Convert.ToDecimal(
                            xnodes["firstIndPrm1Increment"].Value);
                        this.firstIndPrm1.Value = Convert.ToDecimal(
                            xnodes["firstIndPrm1Value"].Value);
                        this.firstIndPrm2.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstIndPrm2DecimalPlaces"].Value);
                        this.firstIndPrm2.Maximum = Convert.ToDecimal(
                            xnodes["firstIndPrm2Maximum"].Value);
                        this.firstIndPrm2.Minimum = Convert.ToDecimal(
                            xnodes["firstIndPrm2Minimum"].Value);
                        this.firstIndPrm2.Increment = Convert.ToDecimal(
                            xnodes["firstIndPrm2Increment"].Value);
                        this.firstIndPrm2.Value = Convert.ToDecimal(
                            xnodes["firstIndPrm2Value"].Value);
                        this.firstIndPrm3.DecimalPlaces = Convert.ToInt32(
                            xnodes["firstIndPrm3DecimalPlaces"].Value);
                        this.firstIndPrm3.Maximum = Convert.ToDecimal(
                            xnodes["firstIndPrm3Maximum"].Value);
                        this.firstIndPrm3.Minimum = Convert.ToDecimal(
                            xnodes["firstIndPrm3Minimum"].Value);
                        this.firstIndPrm3.Increment = Convert.ToDecimal(
                            xnodes["firstIndPrm3Increment"].Value);
                        this.firstIndPrm3.Value = Convert.ToDecimal(
                            xnodes["firstIndPrm3Value"].Value);
                    }

                    // The second indicator slot uses secondIndPrm names and the same order as the
                    // first indicator slot.
                    xnode = doc.SelectSingleNode("root/indicatorSecond");
                    if (xnode != null)
                    {
                        xnodes = xnode.Attributes;

                        this.secondIndCB.SelectedIndex = Convert.ToInt32(
                            xnodes["SelectedIndex"].Value);
                        this.secondIndPrm1.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondIndPrm1DecimalPlaces"].Value);
                        this.secondIndPrm1.Maximum = Convert.ToDecimal(
                            xnodes["secondIndPrm1Maximum"].Value);
                        this.secondIndPrm1.Minimum = Convert.ToDecimal(
                            xnodes["secondIndPrm1Minimum"].Value);
                        this.secondIndPrm1.Increment = Convert.ToDecimal(
                            xnodes["secondIndPrm1Increment"].Value);
                        this.secondIndPrm1.Value = Convert.ToDecimal(
                            xnodes["secondIndPrm1Value"].Value);
                        this.secondIndPrm2.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondIndPrm2DecimalPlaces"].Value);
                        this.secondIndPrm2.Maximum = Convert.ToDecimal(
                            xnodes["secondIndPrm2Maximum"].Value);
                        this.secondIndPrm2.Minimum = Convert.ToDecimal(
                            xnodes["secondIndPrm2Minimum"].Value);
                        this.secondIndPrm2.Increment = Convert.ToDecimal(
                            xnodes["secondIndPrm2Increment"].Value);
                        this.secondIndPrm2.Value = Convert.ToDecimal(
                            xnodes["secondIndPrm2Value"].Value);
                        this.secondIndPrm3.DecimalPlaces = Convert.ToInt32(
                            xnodes["secondIndPrm3DecimalPlaces"].Value);
                        this.secondIndPrm3.Maximum = Convert.ToDecimal(
                            xnodes["secondIndPrm3Maximum"].Value);
                        this.secondIndPrm3.Minimum = Convert.ToDecimal(
                            xnodes["secondIndPrm3Minimum"].Value);
                        this.secondIndPrm3.Increment = Convert.ToDecimal(
                            xnodes["secondIndPrm3Increment"].Value);
                        this.secondIndPrm3.Value = Convert.ToDecimal(
                            xnodes["secondIndPrm3Value"].Value);
                    }

                    #endregion

                    // Runs the update button's handler with the restored settings. It is reached
                    // only when every present section restored without an exception.
                    this.updateButton_Click(null,null);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Gives outside callers the same switch to intraday frequency as choosing the one-day menu
        /// item.
        /// </summary>
        public void refreshIntraday()
        {
            oneDayToolStripMenuItem_Click(null, null);
        }
        /// <summary>
        /// Switches the chart to intraday frequency. It sets the menu checks, axis time increment
        /// and drawings, then redraws.
        /// </summary>
        private void oneDayToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // History stays available from intraday, so its menu item is enabled again here.
            this.historyToolStripMenuItem.Enabled = true;
            CheckItem(this.oneDayToolStripMenuItem);
            // The frequency is set before SetTimeIncrement and DoDisplay, which both work from
            // this intraday value.
            this.frequency = KeyStatsCommonRequest.Frequency.intraDay;
            // The other frequency items are unchecked one by one, so only one day is left checked.
            this.monthlyToolStripMenuItem.Checked = false;
            this.weellyToolStripMenuItem.Checked = false;
            this.dailyToolStripMenuItem.Checked = false;
            this.oneDayToolStripMenuItem.Checked = true;

            this.InitZoomButtons(false);
            // The top chart's time increment is set from the new frequency before the display
            // runs.
            CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
            this.topChart.Axes.Left.Visible = true;
            // Line regression is switched off before the display is rebuilt. The regression and
            // statistics are refreshed only after DoDisplay has run.
            this.lansaroDrawingsTechny.lineRegression.Active = false;
            this.DoDisplay();
            this.lansaroDrawingsTechny.RefreshRegressionAndStatictic();
        }
    }
}
