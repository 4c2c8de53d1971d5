/*
 * Lets the user pick what a price-action chart compares against or shows, using modal selection
 * dialogs. AddCompositesTS opens a composites dialog and, on OK, writes the chosen key, ID and
 * name into configContext, updates the labels and sets localAction to a cloned fixed action.
 * choiseTimeSeriesButton_Click picks a starting action from the checked radio button and, for
 * valuation or fundamental data only, hands it to ShowMore. ShowMore builds a navigation dialog
 * from that action's path, inserts extra tree nodes and, on OK, replaces the caller's localAction
 * through its ref parameter and updates the given combo box and text box.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;

using Microsoft.Win32;
using System.Xml.Serialization;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Steema.TeeChart.Functions;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Drawing;

using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;


using Infragistics.Win.UltraWinTree;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinExplorerBar;

using System.Data.Common;
using Newtonsoft.Json;


using Schema = Newtonsoft.Json.Schema;

using ZBaseWrapper.CommonParts.LANSAROTextBox;

using Infragistics.Win;
using System.Diagnostics.Eventing.Reader;

#endregion
namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {

        private void AddCompositesTS()
        {
            LansaroCompositesMap compositesMap = new LansaroCompositesMap();
            compositesMap.Init();
            if (compositesMap.ShowDialog() == DialogResult.OK)
            {
                // These fields and localAction change only on OK, so cancelling keeps the previous
                // comparison.
                configContext.compareCode = compositesMap.key;
                configContext.compareCompositeID = (string)compositesMap.element["CompositesID"];
                configContext.compareCompositeName = (string)compositesMap.element["CompositesName"];
                SetLabelType(this.forLabel, "Composite");
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, (string)compositesMap.element["CompositesName"]);
                this.localAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();// Действие с ComparativeByComposites
            }
            // Runs whether the dialog was accepted or cancelled.
            compositesMap.Dispose();
            compositesMap = null;


        }



        private void choiseTimeSeriesButton_Click(object sender, System.EventArgs e)
        {
            #region Choise Time Series

            // Set only in the fundamental branch; it makes ShowMore add one node under the last
            // tree node instead of inserting the two top-level nodes.
            bool addEPS10 = false;
            ActionDescription act = null;

            // Выбор показателя времени: Оценка и прогноз ?Остальное - ItemPrice
            if (valuationRadioButton.Checked)
            {
                act = mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a").Clone();
            }
            else if (fundamentalRadioButton.Checked)
            {
                act = mainForm.executeManager.GetActionByGUID("Name49506eb2e92341df8b81e9fa7aece9a1").Clone();
                addEPS10 = true;
            }
            else if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
            {
                // Performance or Price and/or Volume
            }


            // Отображение окна выбора показателя
            if (act != null && !ovrPriceRadioButton.Checked && !ovrPriceRadioButtonAndVolume.Checked && !pricePlusDivRadioButton.Checked)
            {
                // Reached only for valuation or fundamental, because the price, volume and
                // dividend choices leave act null.
                ShowMore(mainForm, act, addEPS10, ref localAction, comboBoxDisplay, TimeSeriesNameTextBox);
                // Enabled once ShowMore returns, including when its dialog was cancelled.
                this.choiseCategoryButton.Enabled = true;
            }

            #endregion



        }

        /// <summary>
        /// Static, so every input comes in as a parameter; the result comes back through
        /// localAction, which stays unchanged if the dialog is cancelled.
        /// </summary>
        internal static void ShowMore(MainForm mainForm, ActionDescription act, bool addEPS10, ref ActionDescription localAction, ComboBox comboBoxDisplay, TextBox TimeSeriesNameTextBox)
        {
            LansaroLocalMap locMap = null;
            locMap = new LansaroLocalMap();

            // включать здесь чудо-вставку консенсус-break
            //заменить act на self в соотв. со значением консенсус-break
            ActionDescription self = null;
            // Substring(0, 7) throws ArgumentOutOfRangeException when act.path is shorter than
            // seven characters.
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(locMap.leftUltraExplorerBar, act.path.Substring(0, 7), true, false, true); // Содержимое навигационного леера 3-го уровня в левый леер без тегов, также с очисткой леера
            if (addEPS10)
            {
                UltraTreeNode uNode = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Named29560f908ea4de9e9cfce2e6a7fa48");
                if (uNode != null)
                {
                    UltraTreeNode addToNode = null;
                    // The tree is the first control in the first group's container; if that
                    // control is not an UltraTree, the cast yields null and no node is added.
                    UltraTree uTree = (locMap.leftUltraExplorerBar.Groups[0].Container.Controls[0]) as UltraTree;

                    if (uTree != null)
                    {
                        // Takes the last top-level node, so a tree with no nodes would give index
                        // -1 and throw.
                        addToNode = uTree.Nodes[uTree.Nodes.Count - 1];
                        addToNode.Nodes.Insert(0, uNode);
                    }
                }
            }
            else
            {
                // self is assigned only here; its executeElementInd later chooses which item the
                // dialog preselects.
                self = mainForm.executeManager.GetActionByGUID("Name82bdd8c7eca14a4f9dbd75dc76116947").Clone();
                ActionDescription consensusBreak = mainForm.executeManager.GetActionByGUID("Namec02c13a80e9940339609a60f33be76a2").Clone();

                UltraTreeNode uNodeCB = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Name82bdd8c7eca14a4f9dbd75dc76116947");
                UltraTreeNode uNodeConsB = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Namec02c13a80e9940339609a60f33be76a2");

                if (uNodeCB != null && uNodeConsB != null)
                {
                    UltraTree uTree = (locMap.leftUltraExplorerBar.Groups[0].Container.Controls[0]) as UltraTree;
                    if (uTree != null)
                    {
                        // Both nodes go in at index 0, so uNodeCB ends up first and uNodeConsB
                        // second.
                        uTree.Nodes.Insert(0, uNodeConsB);
                        uTree.Nodes.Insert(0, uNodeCB);
                    }

                }
            }

            locMap.Init();
            // With addEPS10 set, self stays null and the key falls back to "000".
            locMap.currentKey = (self != null) ? self.executeElementInd : "000";
            if (locMap.ShowDialog() == DialogResult.OK)
            {
                // The dialog's chosen key is turned back into an action through the execute
                // manager and cloned.
                localAction = mainForm.executeManager.GetActionByKey(locMap.key).Clone();
                // Only an initStateKey of "EPS10" changes the display combo box, to index 1; any
                // other key leaves its selection as it was.
                if (localAction.initStateKey == "EPS10") comboBoxDisplay.SelectedIndex = 1; // при выборе EPS выбирается такой вид отображения Displayed As как Change P/E  - 10/08/2014
                TimeSeriesNameTextBox.Text = localAction.title;
                
            }
            // The dialog is disposed after OK or cancel alike.
            locMap.Dispose();
            locMap = null;
            


        }

    }
}
