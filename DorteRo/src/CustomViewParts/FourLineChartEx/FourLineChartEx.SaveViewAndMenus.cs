/*
 * Saves the four-line chart as a custom view, lets the user pick a time series for a line through
 * a navigation dialog, builds raw time-series requests for the four lines, and handles the
 * history-period, frequency, data-display and cursor menus. Most methods read and write shared
 * control state: the main context and contextLine1..contextLine4,
 * frequencyMain/frequencyOriginal/frequencyCompare, baseDate/endDate, dataIsDisplayed and
 * chartWasChanged. When a change must reach the sibling parts of a custom view, it goes through
 * customHolder. An itIsInitiatorOf... flag is raised around that call, so the broadcast coming
 * back to this control is ignored. Saving runs from the dialog to the first row of the customView
 * table, then to an XML file on disk, then to customHolder's part state, and finally to a
 * main-form refresh.
 */
namespace DorteRo.CustomViewParts.FourLineChartEx
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using DorteRo.commonGUI;
    using DorteRo.BaseControls;
    using DorteRo.commonManagement;
    using DorteRo.Constants;
    using Steema.TeeChart.Styles;
    using Steema.TeeChart.Tools;
    using Steema.TeeChart;
    using System.Collections;
    using DorteRo.PriceActions;
    using DorteRo.KeyStats;
    using DorteRo.KeyStats.KeyStatsCommon;
    using System.Data;
    using Infragistics.Win.UltraWinToolbars;
    using System.Drawing;

    public partial class FourLineChartEx: BaseHolderControl
    {
        /// <summary>
        /// The itIsStandard argument is used only outside a custom view; inside one, it is
        /// recomputed from the stored display name. After a save target is chosen, the file is
        /// written only when this control is part of a custom view and the Save As button is shown.
        /// With the button hidden, the dialog is skipped and only chartWasChanged is reset.
        /// </summary>
        private void SaveViewAs(bool itIsStandard)
        {
            // Stays null unless the control belongs to a custom view, so later code reads the
            // table only under that same check.
            DataTable dtCustomView = null;

            SaveFourPanelAsCustomView saveFourPanelAsCustomView = new SaveFourPanelAsCustomView();

            if (whoI == BaseHolderControl.whoIam.partOfCustomView)
            {
                dtCustomView = customHolder.viewDescription.Tables["customView"];

                // Reads the first row only, so the customView table must hold at least one row.
                string initName = (string)dtCustomView.Rows[0]["displayName"];

                // IndexOf(...) == 0 means the name starts with one of the two standard prefixes; a
                // prefix found later in the name does not count.
                itIsStandard = initName.IndexOf("SP5M Sector ") == 0 || initName.IndexOf("Dorvera - ") == 0;

                if (itIsStandard)
                {
                    // Both prefixes are stripped so the dialog offers only the bare name. For
                    // example, "Dorvera - Tech" is shown as "Tech".
                    initName = initName.Replace("SP5M Sector ", "").Replace("Dorvera - ", "");
                }

                // The dialog opens with the stored name, stripped of a standard prefix when one
                // was found.
                saveFourPanelAsCustomView.initName = initName;
            }

            saveFourPanelAsCustomView.itIsStandard = itIsStandard;

            bool fileWasChosen = false;
            string fileName = null;

            // When the Save As button is hidden, no dialog is shown and the save counts as chosen,
            // but fileName stays null.
            if (!hideSaveAsButton)
            {
                // Only DialogResult.Yes counts as a choice; any other result leaves fileWasChosen
                // false and nothing is saved.
                if (saveFourPanelAsCustomView.ShowDialog() == DialogResult.Yes)
                {
                    fileWasChosen = true;
                    fileName = saveFourPanelAsCustomView.fullPath;
                }
            }
            else
            {
                fileWasChosen = true; 
            }

            if (fileWasChosen)
            {
                // The table is fetched again here because the branch above runs only for
                // custom-view parts, and this block needs it under the same condition.
                dtCustomView = null;

                if (whoI == BaseHolderControl.whoIam.partOfCustomView)
                {
                    dtCustomView = customHolder.viewDescription.Tables["customView"];

                    if (!hideSaveAsButton)
                    {
                        // The path comparison ignores case. Saving to the stored path keeps the
                        // view's GUID and name, so the view is overwritten. A different path gives
                        // a new GUID and display name, so the file becomes a separate view.
                        if (String.Compare((string)dtCustomView.Rows[0]["layoutDescription"], fileName, true) != 0)
                        {
                            dtCustomView.Rows[0]["layoutDescription"] = fileName;
                            dtCustomView.Rows[0]["mainGUID"] = CommonFunctions.GetGuidName();

                            // The name typed in the dialog is turned into a display name by
                            // ConvertTitleToDispName before it is stored in the row.
                            string displayName = CustomViewsDesign.ConvertTitleToDispName(saveFourPanelAsCustomView.textBoxCustomViewName.Text);

                            dtCustomView.Rows[0]["displayName"] = displayName;

                            // When the view sits in the default-templates navigation group, its
                            // group settings are cleared through ClearGroupsSettings before the
                            // table is serialised.
                            if (String.Compare((string)dtCustomView.Rows[0]["NavGroup1"], "Dorvera Default Templates", true) == 0)
                            {
                                CustomViewsManagerExp.ClearGroupsSettings(dtCustomView);
                            }
                        }

                        // The GUID is read after any reassignment above. It is used to find and
                        // display the saved view once the main form has refreshed its list.
                        string key_Loaded_Cached = (string)dtCustomView.Rows[0]["mainGUID"];

                        // Serialises the whole view-description DataSet, including the row just
                        // updated, so the file matches the in-memory description.
                        string viewDescription_Loaded_Cached = customHolder.viewDescription.GetXml();

                        try
                        {
                            // The XML is written in full to a side file (path plus "__") and only
                            // then copied over the target with overwrite on. If the write throws,
                            // the existing target file is left as it was. Example: "views\a.xml"
                            // is staged as "views\a.xml__".
                            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName + "__"))
                            {
                                sw.WriteLine(viewDescription_Loaded_Cached);
                            }

                            System.IO.File.Copy((fileName + "__"), fileName, true);
                            System.IO.File.Delete(fileName + "__");

                            // Part state is saved under the same path, after the layout file
                            // exists.
                            customHolder.SavePartsState(fileName);

                            // Reached only when every write above succeeded; on an exception the
                            // flag keeps its value.
                            chartWasChanged = false;

                            ActionDescription processedAction = null;

                            // The refresh runs only when the main form has been flagged, and the
                            // flag is cleared right after. The view is then shown only if an
                            // action with the cached GUID exists in the refreshed list.
                            if (mainForm.customViewsWillBeRefreshed)
                            {
                                mainForm.RefreshCustomViews();
                                mainForm.customViewsWillBeRefreshed = false;
                                processedAction = mainForm.executeManager.GetActionByGUID(key_Loaded_Cached);

                                if (processedAction != null)
                                {
                                    mainForm.DisplayContextByGuid(key_Loaded_Cached);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in writing, copying, saving part state or refreshing
                            // ends up here. It is reported in a message box and not rethrown.
                            MessageBox.Show("The custom view could not be saved: " + ex.Message, "Save View", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // With the Save As button hidden, no file is written here; the chart is
                        // only marked unchanged.
                        chartWasChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redraws through DoDisplay only when asked; a false argument does nothing.
        /// </summary>
        private void RestoreLogScale(bool returnToLogScale)
        {
            // restore Log ScaleSetting by redraw
            if (returnToLogScale)
            {
                DoDisplay();
            }
        }

        /// <summary>
        /// Shows a navigation dialog listing the chart data sources and returns the key of the
        /// chosen action, or null when the dialog is not closed with OK. The navigation is built
        /// from action descriptions looked up by fixed identifiers. Each lookup must find its
        /// action, because Clone is called on the result directly. Each action's path must also be
        /// at least as long as the prefix cut from it.
        /// </summary>
        public string ShowMore(RadioButton valuationRB, RadioButton fundamentalRB, RadioButton priceRB, RadioButton brokerRB, TextBox currentTimeSeriesName, Button currentButtonLine)
        {
            string keyOfNewAction = null;

            // Clones are taken so that reading their paths never touches the actions held by
            // executeManager.
            ActionDescription priceBrokerAcDef29560f908ea4de9e9cfce2e6a7fa48 = mainForm.executeManager.GetActionByGUID("Named29560f908ea4de9e9cfce2e6a7fa48").Clone();
            ActionDescription treeActionDef295603908ea4de9b9cfce26e6a7fa45 = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
            ActionDescription headLineActionDef82bdd8c7eca14a4f9dbd75dc76116947 = mainForm.executeManager.GetActionByGUID("Name82bdd8c7eca14a4f9dbd75dc76116947").Clone();
            ActionDescription headLineActionDefc02c13a80e9940339609a60f33be76a2 = mainForm.executeManager.GetActionByGUID("Namec02c13a80e9940339609a60f33be76a2").Clone();
            ActionDescription headLineActionDef49506eb2e92341df8b81e9fa7aece9a1 = mainForm.executeManager.GetActionByGUID("Name49506eb2e92341df8b81e9fa7aece9a1").Clone();
            ActionDescription headLineActionDefdca4bd6ca39746e4b97e2d16c67ccd92 = mainForm.executeManager.GetActionByGUID("Namedca4bd6ca39746e4b97e2d16c67ccd92").Clone();
            ActionDescription headLineActionDef318d135eecaf4fcca1d768d880f2752f = mainForm.executeManager.GetActionByGUID("Name318d135eecaf4fcca1d768d880f2752f").Clone();
            ActionDescription headLineActionDef1dd9bd0a1e114df89b6fe38f9192be21 = mainForm.executeManager.GetActionByGUID("Name1dd9bd0a1e114df89b6fe38f9192be21").Clone();
            ActionDescription headLineActionDef21807e0a3c8e49d39f984d7d58055894 = mainForm.executeManager.GetActionByGUID("Name21807e0a3c8e49d39f984d7d58055894").Clone();
            ActionDescription treeActionDef68be2c24adbf461e81e513f69d93a16a = mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a").Clone();
            ActionDescription headLineActionDefea964ca67d4c43bea845f3d4c9008fb9 = mainForm.executeManager.GetActionByGUID("Nameea964ca67d4c43bea845f3d4c9008fb9").Clone();

            ZrsLocalMap lansaroLocalMap = null;
            lansaroLocalMap = new ZrsLocalMap();

            // Each call builds navigation into the dialog's explorer bar from a prefix of an
            // action's path, cut to its first 3, 7 or 11 characters. The custom-view flag is
            // passed on to every call.
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, treeActionDef295603908ea4de9b9cfce26e6a7fa45.path.Substring(0, 3), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, true);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDef82bdd8c7eca14a4f9dbd75dc76116947.path.Substring(0, 7), false, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDefc02c13a80e9940339609a60f33be76a2.path.Substring(0, 7), false, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            Infragistics.Win.UltraWinTree.UltraTreeNode uTreeNode;
            // The node for this action is added at the root of the tree in the first group, but
            // only when the node could be created.
            uTreeNode = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Named295603908ea4de9b9cfce26e6a7fa45");
            if (uTreeNode != null)
            {
                ((lansaroLocalMap.leftUltraExplorerBar.Groups[0].Container.Controls[0]) as Infragistics.Win.UltraWinTree.UltraTree).Nodes.Add(uTreeNode);
            }
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, treeActionDef68be2c24adbf461e81e513f69d93a16a.path.Substring(0, 7), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDef49506eb2e92341df8b81e9fa7aece9a1.path.Substring(0, 11), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDefdca4bd6ca39746e4b97e2d16c67ccd92.path.Substring(0, 11), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDef318d135eecaf4fcca1d768d880f2752f.path.Substring(0, 11), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDef1dd9bd0a1e114df89b6fe38f9192be21.path.Substring(0, 11), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDef21807e0a3c8e49d39f984d7d58055894.path.Substring(0, 11), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap.leftUltraExplorerBar, headLineActionDefea964ca67d4c43bea845f3d4c9008fb9.path.Substring(0, 11), true, this.whoI == BaseHolderControl.whoIam.partOfCustomView, false);
            // This node is inserted first among the children of whichever root node is last at
            // this point. It therefore depends on the navigation calls above having already run.
            uTreeNode = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Named29560f908ea4de9e9cfce2e6a7fa48");
            if (uTreeNode != null)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode parentTreeNode = null;
                Infragistics.Win.UltraWinTree.UltraTree sourceUltraTree = (lansaroLocalMap.leftUltraExplorerBar.Groups[0].Container.Controls[0]) as Infragistics.Win.UltraWinTree.UltraTree;
                if (sourceUltraTree != null)
                {
                    parentTreeNode = sourceUltraTree.Nodes[sourceUltraTree.Nodes.Count - 1];
                    parentTreeNode.Nodes.Insert(0, uTreeNode);
                }
            }

            // The group caption is set after all navigation is built, so it is not replaced by the
            // calls above.
            lansaroLocalMap.leftUltraExplorerBar.Groups[0].Text = "Charting";

            // Init runs before currentKey is set, so the dialog is prepared first and the current
            // action's key is assigned after.
            lansaroLocalMap.Init();

            lansaroLocalMap.currentKey = action.executeElementInd;

            if (lansaroLocalMap.ShowDialog() == DialogResult.OK)
            {
                // The radio button is chosen in this order: broker identifier, price identifier,
                // "Fund" in KeyOfHolder, then "Valuation" in KeyOfHolder, and the first match
                // wins. If none match, no button changes and currentButtonLine keeps its state,
                // but the series name is still updated.
                keyOfNewAction = lansaroLocalMap.key;
                // synchronize -Types of Summary Data- radioButtons with the currently choosen Action
                if (lansaroLocalMap.element.MainGUID == "Name82bdd8c7eca14a4f9dbd75dc76116947")
                {
                    brokerRB.Checked = true;
                    currentButtonLine.Enabled = true;
                }
                else if (lansaroLocalMap.element.MainGUID == "Named295603908ea4de9b9cfce26e6a7fa45")
                {
                    priceRB.Checked = true;
                    currentButtonLine.Enabled = true;
                }
                else if (lansaroLocalMap.element.KeyOfHolder.IndexOf("Fund") != -1)
                {
                    fundamentalRB.Checked = true;
                    currentButtonLine.Enabled = true;
                }
                else if (lansaroLocalMap.element.KeyOfHolder.IndexOf("Valuation") != -1)
                {
                    valuationRB.Checked = true;
                    currentButtonLine.Enabled = true;
                }
                // synchronize -Types of Summary Data- radioButtons with the currently choosen Action

                currentTimeSeriesName.Text = lansaroLocalMap.element.DisplayName;
            }

            // The dialog is disposed whether or not it returned OK.
            lansaroLocalMap.Dispose();
            lansaroLocalMap = null;

            return keyOfNewAction;
        }

        /// <summary>
        /// Applies the same order as ShowMore: broker identifier, price identifier, then
        /// case-sensitive "Fund" and "Valuation" searches in keyOfHolder. Example: a keyOfHolder of
        /// "FundValuation" checks the fundamental button. If nothing matches, no button is touched.
        /// </summary>
        public void MarkCorrespondentTS(RadioButton valuationRB, RadioButton fundamentalRB, RadioButton priceRB, RadioButton brokerRB, ActionDescription currentAction)
        {
            if (currentAction.mainGUID == "Name82bdd8c7eca14a4f9dbd75dc76116947")
            {
                brokerRB.Checked = true;
                return;
            }
            if (currentAction.mainGUID == "Named295603908ea4de9b9cfce26e6a7fa45")
            {
                priceRB.Checked = true;
                return;
            }
            if (currentAction.keyOfHolder.IndexOf("Fund") != -1)
            {
                fundamentalRB.Checked = true;
                return;
            }
            if (currentAction.keyOfHolder.IndexOf("Valuation") != -1)
            {
                valuationRB.Checked = true;
                return;
            }
        }

        private void CorrectButtonsCaptionsOnToolBar()
        {
            ToolbarsManager.Toolbars[0].Tools["SaveAs"].SharedProps.Visible = (this.whoI != BaseHolderControl.whoIam.partOfCustomViewOnDesignTime &&
                                                                               this.whoI != BaseHolderControl.whoIam.partOfReport &&
                                                                               this.whoI != BaseHolderControl.whoIam.partOfReportOnEditTime);
            ToolbarsManager.Toolbars[0].Tools["SaveAs"].SharedProps.Visible = !hideSaveAsButton;
            // The image index and the tooltip use the same test: index 2 with "View full screen"
            // when viewState is full, otherwise index 1 with "Switch to compact mode".
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == ViewState.full ? 2 : 1;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == ViewState.full ? "View full screen" : "Switch to compact mode";

            // Enabled is set only while the Relationships tool is visible; a hidden tool keeps its
            // previous enabled state.
            if (ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible == true)
            {
                ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Enabled = this.ChartHasMoreThanOnePanelActive();
            }

            // Zoom is hidden only for a custom-view part (at run or design time) whose holder
            // shows just the top-left panel. Example: top-left visible and the other three hidden
            // gives false; any other panel visible gives true.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (((this.whoI == BaseHolderControl.whoIam.partOfCustomView ||
                                                                               this.whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime) &&
                                                                              (customHolder.topLeftVisible == true &&
                                                                               customHolder.topRightVisible == false &&
                                                                               customHolder.bottomLeftVisible == false &&
                                                                               customHolder.bottomRightVisible == false)) ? false : true);

            // -1 marks the size as not yet measured, so it is computed on the first call only.
            // Example: a toolbar 200 wide gives 210, and later width changes are not picked up.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// The stored setting is cast to ActionbuttonsOnPage. onTop docks the toolbar at the top;
        /// onRight and any other stored value dock it at the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            switch ((ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case ActionbuttonsOnPage.onTop:
                    {
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                        break;
                    }
                case ActionbuttonsOnPage.onRight:
                    {
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                        break;
                    }
                default:
                    {
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                        break;
                    }
            }

        }

        /// <summary>
        /// Builds the raw time-series requests for the four lines in turn: Line1, Line2, Line3,
        /// Line4. For each line, PrepereInfoForBuildRequest fills the line's key and name arrays,
        /// overlaysWrapper collects a request from them, and the text it returns goes to that
        /// line's requestManager_N. The returned string is always empty, so results are passed on
        /// only through the request managers and requestSalesAEManager.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {

            string[] Keys = null;
            string[] Names = null;
            string keys = null;
            
            string[] customConst1 = null;
            string[] customConst2 = null;
            string[] customConst3 = null;
            string[] customConst4 = null;
            
            ArrayList KeysList = new ArrayList();
            ArrayList NamesList = new ArrayList();

            /// Line1
            int i = 0;

            // Stairs is turned off on these four series before any request is built.
            line1.Stairs = false;
            line4.Stairs = false;
            line7.Stairs = false;
            line10.Stairs = false;

            OverlaysWrapper.PrepareState iterationsLine1 = OverlaysWrapper.PrepareState.startPrepare;

            // The key, name, consensus and index fields are passed by ref, so this call can
            // replace the Line1 fields that the block below reads.
            PrepereInfoForBuildRequest(actLine1, ref keysLine1, ref namesLine1, ref needConsensusLineLine1, ref aggIsIndex1, "Line1", contextLine1, out customConst1);

            // A line without an action, keys or names is skipped entirely. The loop reads
            // namesLine1 at each index of keysLine1, so the names array must be at least as long
            // as the keys array.
            if (actLine1 != null && keysLine1 != null && namesLine1 != null)
            {
                for (i = 0; i < keysLine1.Length; i++)
                {
                    KeysList.Add(keysLine1[i]);
                    NamesList.Add(namesLine1[i]);
                }
                // An empty keys array skips CollectRawTSRequest, but GetCollectRawTSRequest below
                // is still called, and only a non-empty result is passed to the manager.
                if (KeysList.Count > 0 && NamesList.Count > 0)
                {
                        Keys = (string[])KeysList.ToArray(typeof(string));
                        Names = (string[])NamesList.ToArray(typeof(string));
                        iterationsLine1 = overlaysWrapper.CollectRawTSRequest(Keys, Names, initStateKey, contextLine1, iterationsLine1, customConst1);
                   
                }

                    keys = overlaysWrapper.GetCollectRawTSRequest();
                    if (keys != null && keys.Length > 0)
                    {
                        this.requestManager_1.CollectRawTSRequestFromXML(keys);
                    }
                
                // requestSalesAEManager is created at most once across all four lines. The first
                // line whose initStateKey is one of these two keys creates it and adds the XML
                // resource request. Example: if Line2 and Line4 both match, only the Line2 block
                // creates it.
                if (this.requestSalesAEManager == null && ((actLine1.initStateKey == "PricetoRevenueperShareTTM") || (actLine1.initStateKey == "EnterpriseValuetoSales")))
                {
                    requestSalesAEManager = new KeyStatsCommonRequest();
                    requestSalesAEManager.mainForm = mainForm;
                    requestSalesAEManager.AddRequest("DorteRo.KeyStats.Valuation.PriceToBook.ValHelpersData.xml");
                }
            }

            /// Line2
            OverlaysWrapper.PrepareState iterationsLine2 = OverlaysWrapper.PrepareState.startPrepare;

            PrepereInfoForBuildRequest(actLine2, ref keysLine2, ref namesLine2, ref needConsensusLineLine2, ref aggIsIndex2, "Line2", contextLine2, out customConst2);

            // The lists and arrays are cleared between lines, so Line1's keys and names never
            // enter Line2's request.
            KeysList.Clear();
            NamesList.Clear();

            Keys = null;
            Names = null;

            if (actLine2 != null && keysLine2 != null && namesLine2 != null)
            {
                for (i = 0; i < keysLine2.Length; i++)
                {
                    KeysList.Add(keysLine2[i]);
                    NamesList.Add(namesLine2[i]);
                }
                if (KeysList.Count > 0 && NamesList.Count > 0)
                {
                        Keys = (string[])KeysList.ToArray(typeof(string));
                        Names = (string[])NamesList.ToArray(typeof(string));
                        iterationsLine2 = overlaysWrapper.CollectRawTSRequest(Keys, Names, initStateKey, contextLine2, iterationsLine2, customConst2);
                   
                }

                    keys = overlaysWrapper.GetCollectRawTSRequest();

                    if (keys != null && keys.Length > 0)
                    {
                        this.requestManager_2.CollectRawTSRequestFromXML(keys);
                    }
                

                // Same one-time creation as in the Line1 block, skipped once any earlier line has
                // created the manager.
                if (this.requestSalesAEManager == null && ((actLine2.initStateKey == "PricetoRevenueperShareTTM") || (actLine2.initStateKey == "EnterpriseValuetoSales")))
                {
                    requestSalesAEManager = new KeyStatsCommonRequest();
                    requestSalesAEManager.mainForm = mainForm;
                    requestSalesAEManager.AddRequest("DorteRo.KeyStats.Valuation.PriceToBook.ValHelpersData.xml");
                }
            }

            /// Line3
            OverlaysWrapper.PrepareState iterationsLine3 = OverlaysWrapper.PrepareState.startPrepare;

            // Line3 follows the same steps as Line1 and Line2, with its own fields, context and
            // requestManager_3.
            PrepereInfoForBuildRequest(actLine3, ref keysLine3, ref namesLine3, ref needConsensusLineLine3, ref aggIsIndex3, "Line3", contextLine3, out customConst3);

            KeysList.Clear();
            NamesList.Clear();

            Keys = null;
            Names = null;

            if (actLine3 != null && keysLine3 != null && namesLine3 != null)
            {
                for (i = 0; i < keysLine3.Length; i++)
                {
                    KeysList.Add(keysLine3[i]);
                    NamesList.Add(namesLine3[i]);
                }
                if (KeysList.Count > 0 && NamesList.Count > 0)
                {
                        Keys = (string[])KeysList.ToArray(typeof(string));
                        Names = (string[])NamesList.ToArray(typeof(string));
                        iterationsLine3 = overlaysWrapper.CollectRawTSRequest(Keys, Names, initStateKey, contextLine3, iterationsLine3, customConst3);
                    }
                    keys = overlaysWrapper.GetCollectRawTSRequest();

                    if (keys != null && keys.Length > 0)
                    {
                        this.requestManager_3.CollectRawTSRequestFromXML(keys);
                    }
                

                if (this.requestSalesAEManager == null && ((actLine3.initStateKey == "PricetoRevenueperShareTTM") || (actLine3.initStateKey == "EnterpriseValuetoSales")))
                {
                    requestSalesAEManager = new KeyStatsCommonRequest();
                    requestSalesAEManager.mainForm = mainForm;
                    requestSalesAEManager.AddRequest("DorteRo.KeyStats.Valuation.PriceToBook.ValHelpersData.xml");
                }
            }

            /// Line4
            OverlaysWrapper.PrepareState iterationsLine4 = OverlaysWrapper.PrepareState.startPrepare;

            // Line4 follows the same steps and hands its request to requestManager_4.
            PrepereInfoForBuildRequest(actLine4, ref keysLine4, ref namesLine4, ref needConsensusLineLine4, ref aggIsIndex4, "Line4", contextLine4, out customConst4);

            KeysList.Clear();
            NamesList.Clear();

            Keys = null;
            Names = null;

            if (actLine4 != null && keysLine4 != null && namesLine4 != null)
            {
                for (i = 0; i < keysLine4.Length; i++)
                {
                    KeysList.Add(keysLine4[i]);
                    NamesList.Add(namesLine4[i]);
                }
                if (KeysList.Count > 0 && NamesList.Count > 0)
                {
                        Keys = (string[])KeysList.ToArray(typeof(string));
                        Names = (string[])NamesList.ToArray(typeof(string));
                        iterationsLine4 = overlaysWrapper.CollectRawTSRequest(Keys, Names, initStateKey, contextLine4, iterationsLine4, customConst4);
                }

                    keys = overlaysWrapper.GetCollectRawTSRequest();
                    if (keys != null && keys.Length > 0)
                    {
                        this.requestManager_4.CollectRawTSRequestFromXML(keys);
                    }

                if (this.requestSalesAEManager == null && ((actLine4.initStateKey == "PricetoRevenueperShareTTM") || (actLine4.initStateKey == "EnterpriseValuetoSales")))
                {
                    requestSalesAEManager = new KeyStatsCommonRequest();
                    requestSalesAEManager.mainForm = mainForm;
                    requestSalesAEManager.AddRequest("DorteRo.KeyStats.Valuation.PriceToBook.ValHelpersData.xml");
                }
            }

            return (string.Empty);
        }

        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            // frequencyMain is derived from the current context.HistoryPeriod string through
            // GetFrequencyByInterval.
            frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }

        #region menuevents
        /// <summary>
        /// Handles the history-period menu: the clicked item's Tag selects the start date. The
        /// resulting period and frequency are copied into the main context and into each non-null
        /// line context, then the chart is redrawn. Finally the change is sent to customHolder so
        /// sibling parts can follow.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem callerMenu = sender as ToolStripMenuItem;

                // Now is read once, so every offset below is measured from the same instant.
                // AddMonths and AddYears clamp the day when the target month is shorter, for
                // example the 31st minus one month lands on the last day of the previous month.
                DateTime now = DateTime.Now;
                DateTime newBaseDate = ConstantsHolder.standardMinimumDate;

                if (callerMenu != null)
                {
                    // The clicked item becomes the only checked item among its owner's items.
                    foreach (ToolStripMenuItem iterMenu in callerMenu.Owner.Items)
                    {
                        iterMenu.Checked = false;
                    }

                    callerMenu.Checked = true;

                    switch ((string)callerMenu.Tag)
                    {
                        case "month1":
                            {
                                newBaseDate = now.AddMonths(-1);
                                break;
                            }
                        case "month3":
                            {
                                newBaseDate = now.AddMonths(-3);
                                break;
                            }
                        case "month6":
                            {
                                newBaseDate = now.AddMonths(-6);
                                break;
                            }
                        case "year1":
                            {
                                newBaseDate = now.AddYears(-1);
                                break;
                            }
                        case "year2":
                            {
                                newBaseDate = now.AddYears(-2);
                                break;
                            }
                        case "year3":
                            {
                                newBaseDate = now.AddYears(-3);
                                break;
                            }
                        case "year5":
                            {
                                newBaseDate = now.AddYears(-5);
                                break;
                            }
                        case "year10":
                            {
                                newBaseDate = now.AddYears(-10);
                                break;
                            }
                        case "year15":
                            {
                                newBaseDate = now.AddYears(-15);
                                break;
                            }
                        case "year20":
                            {
                                newBaseDate = now.AddYears(-20);
                                break;
                            }
                        case "year25":
                            {
                                newBaseDate = now.AddYears(-25);
                                break;
                            }
                        case "year30":
                            {
                                newBaseDate = now.AddYears(-30);
                                break;
                            }
                        case "max":
                            {
                                newBaseDate = ConstantsHolder.standardCustomMinimumDate;
                                break;
                            }
                        case "custom":
                            {
                                SetBaseDate setBaseDate = new SetBaseDate();

                                // The From picker starts at the date of the chart's current
                                // bottom-axis minimum. The To picker may not go past today or
                                // below one month after the custom minimum date.
                                // RestoreCustomHistoryInterval then applies the interval stored in
                                // the context.
                                setBaseDate.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                                setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
                                setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                                setBaseDate.dateTimePickerTo.Value = endDate;
                                setBaseDate.dateTimePickerTo.MaxDate = DateTime.Today;
                                setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                                CommonFunctions.RestoreCustomHistoryInterval(setBaseDate, context);

                                if (setBaseDate.ShowDialog() == DialogResult.OK)
                                {
                                    // .Date drops the time of day from both picker values.
                                    endDate = setBaseDate.dateTimePickerTo.Value.Date;

                                    newBaseDate = setBaseDate.dateTimePickerFrom.Value.Date;

                                    TimeSpan dateDiff = DateTime.Now - newBaseDate;

                                    // The period becomes "from;to" in month/day/four-digit-year
                                    // form with the invariant culture. When the end date is today
                                    // or later, the literal "endDate" is stored instead of a date,
                                    // and later code tests for it.
                                    context.HistoryPeriod = newBaseDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (endDate < DateTime.Today ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
                                    // A separate copy of the custom range is kept in
                                    // SaveCustomHistoryInterval.
                                    context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);
                                    SetSetingsByDaysIntervalFrequency((int)dateDiff.TotalDays);
                                    // True only when a fixed end date was stored, that is, when
                                    // the end date is before today.
                                    customEndDate = !context.HistoryPeriod.Contains("endDate");
                                }
                                else
                                {
                                    // Cancelling leaves the context, frequency, dates and chart
                                    // untouched.
                                    return;
                                }

                                break;
                            }
                        default:
                            {
                                context.HistoryPeriod = "YEAR10";
                                // Ten years back, with the day clamped to the target month's
                                // length. Example: a 29 February with a non-leap target year gives
                                // the 28th.
                                newBaseDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month,
                                                           ((DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month)) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month)));
                                break;
                            }
                    }

                    // For every tag except "custom", the period becomes the tag itself, for
                    // example "year3"; "custom" keeps the date range built above.
                    context.HistoryPeriod = (string)callerMenu.Tag == "custom" ? context.HistoryPeriod : (string)callerMenu.Tag; ;
                    frequencyMain = CommonFunctions.GetFrequencyByInterval((string)callerMenu.Tag);

                    // Line contexts that are null are skipped; each of the others gets the same
                    // period and frequency as the main context.
                    if (contextLine1 != null)
                    {
                        contextLine1.HistoryPeriod = (string)callerMenu.Tag == "custom" ? context.HistoryPeriod : (string)callerMenu.Tag;
                        contextLine1.HistoryFrequency = frequencyMain;
                    }

                    if (contextLine2 != null)
                    {
                        contextLine2.HistoryPeriod = (string)callerMenu.Tag == "custom" ? context.HistoryPeriod : (string)callerMenu.Tag;
                        contextLine2.HistoryFrequency = frequencyMain;
                    }

                    if (contextLine3 != null)
                    {
                        contextLine3.HistoryPeriod = (string)callerMenu.Tag == "custom" ? context.HistoryPeriod : (string)callerMenu.Tag;
                        contextLine3.HistoryFrequency = frequencyMain;
                    }

                    if (contextLine4 != null)
                    {
                        contextLine4.HistoryPeriod = (string)callerMenu.Tag == "custom" ? context.HistoryPeriod : (string)callerMenu.Tag;
                        contextLine4.HistoryFrequency = frequencyMain;
                    }
                    // The compare and original frequencies are reset to the new main frequency.
                    frequencyCompare = frequencyMain;
                    frequencyOriginal = frequencyMain;

                    baseDate = newBaseDate;

                    // The end date goes back to today unless the period holds a range with a fixed
                    // end. Example: "year5" has no ";" and is reset; "a;endDate" is reset; "a;b"
                    // is kept.
                    if (context.HistoryPeriod.Contains(";") == false || context.HistoryPeriod.Contains(";endDate") == true)
                    {
                        endDate = DateTime.Today;
                        customEndDate = false;
                    }

                    // Only a part of a custom view is marked changed, which enables saving it
                    // again.
                    if (whoI == BaseHolderControl.whoIam.partOfCustomView)
                    {
                        chartWasChanged = true;
                    }

                    // The interval is restored and the chart redrawn before the axes are rescaled
                    // and the resize and paint events are set for the new frequency.
                    RestoreHistoryInterval();
                    DoDisplay();
                    CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequencyMain);

                    if (customHolder != null)
                    {
                        try
                        {
                            // The flag is true only during the holder call and is cleared even if
                            // it throws, so this control can recognise the update it started
                            // itself.
                            this.itIsInitiatorOfUpdateHistoryInterval = true;
                            customHolder.UpdateHistoryInterval(context);
                        }
                        finally
                        {
                            this.itIsInitiatorOfUpdateHistoryInterval = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the main and original frequency; this handler does not redraw or change
        /// frequencyCompare.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            frequencyMain = KeyStatsCommonRequest.Frequency.daily;
            frequencyOriginal = frequencyMain;
        }

        public void weellyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            frequencyMain = KeyStatsCommonRequest.Frequency.weekly;
            frequencyOriginal = frequencyMain;
        }

        public void monthlyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
            frequencyOriginal = frequencyMain;
        }
        #endregion menuevents

        /// <summary>
        /// Moves this chart's cursor to the X value broadcast by another part. An update this
        /// control started is ignored. The Change handler is unhooked while the cursor is moved and
        /// hooked again afterwards, so it runs only through the explicit call with the computed
        /// pixel position.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }

            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);

            cursorTool1.XValue = e.XValue;

            double middleValue = double.NaN;

            if (topChart.Axes.Left.Visible)
            {
                // Y is placed at the middle of the left axis, or of the right axis when the left
                // one is hidden. Example: minimum 10 and maximum 50 give 30. With neither axis
                // visible, YValue is left unchanged.
                middleValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2d;
            }
            else if (topChart.Axes.Right.Visible)
            {
                middleValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2d;
            }

            if (!double.IsNaN(middleValue))
            {
                cursorTool1.YValue = middleValue;
            }

            // The pixel X for the shared value is computed on this chart's bottom axis, so the
            // handler gets a position that fits this chart.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            cursorTool1.Invalidate();

            cursorTool1_Change(sender, e);

            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }

        /// <summary>
        /// dataIsDisplayed is set to the opposite of value before the toggle, so it ends up equal
        /// to value. Example: true becomes false and is toggled back to true. The null sender keeps
        /// the toggle from broadcasting back to the holder.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed)
            {
                return;
            }

            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }

        /// <summary>
        /// Toggles data display and stores the result in the global setting. Titles are reset
        /// through InitTitles when data is hidden. The holder is updated only when the sender is a
        /// menu item, that is, on a real click, and not when SetDisplayData calls in with a null
        /// sender.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                InitTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
            }

            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            if (customHolder != null && sender is ToolStripMenuItem)
            {
                try
                {
                    this.itIsInitiatorOfUpdateDataIsDisplayed = true;
                    customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                }
                finally
                {
                    this.itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }

            // When data is now shown, the cursor moves to the right end of the bottom axis. The
            // change handler is called directly with that value and a fixed pixel x, so the data
            // readout is filled at once.
            if (cursorTool1.Active)
            {
                cursorTool1.XValue = topChart.Axes.Bottom.MaxXValue;

                CursorChangeEventArgs cursorArgs = new CursorChangeEventArgs();
                cursorArgs.XValue = cursorTool1.XValue;
                cursorArgs.x = 23;

                cursorTool1_Change(null, cursorArgs);
            }
        }
    }
}
