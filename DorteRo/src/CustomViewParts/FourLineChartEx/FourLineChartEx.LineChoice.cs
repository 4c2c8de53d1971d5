/*
 * Manages the per-line data choices of a four-line chart control. Each of four combo boxes
 * switches its line on or off, and switching a line off resets its chart series, context, display
 * combo, category and time-series controls and panel range to defaults. SetLine3Category and
 * SetLine4Category look at which category radio button is checked, clone a matching action from
 * mainForm.executeManager, set the line's context state and label, and redraw. The time-series
 * helpers open a ZrsLocalMap dialog so the user can pick an action by key. The loadTime flag is
 * raised around code-driven combo changes, and chartWasChanged is set only when whoI is
 * partOfCustomView.
 */
using System;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo;
using DorteRo.BaseControls;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using ZBaseWrapper.CommonParts.ZRSTextBox;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
    /// <summary>
    /// Класс контрола, предназначенного для построения 4-х линий
    /// </summary>
    public partial class FourLineChartEx
    {
        /// <summary>
        /// Выбор считываемого Context'а.
        /// </summary>
        private void comboBoxLine1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enable = comboBoxLine1.SelectedIndex != 0;
            if (!enable)
            {
                showMean_1 = false;
                showMedian_1 = false;
                this.line14.Active = false;
                this.line15.Active = false;
                this.line16.Active = false;
                this.line14.Clear();
                this.line15.Clear();
                this.line16.Clear();
                // The dirty mark is set only when the control sits inside a custom view;
                // standalone use leaves chartWasChanged untouched.
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;

                // A null actLine1 means no action is bound; the check near the end of this handler
                // uses it to detect a failed selection.
                actLine1 = null;
                if (this.context != null)
                {
                    // The line's own context is rebuilt from Clone of the shared context, so
                    // settings left from the previous source do not carry over.
                    contextLine1 = this.context.Clone();
                    // The old loadTime value is saved, forced to true while the display combo is
                    // reset, then put back to false only if it was false before, so an enclosing
                    // load keeps its flag.
                    bool was = this.loadTime;
                    this.loadTime = true;
                    this.comboBoxDisplay_1.SelectedIndex = 0;
                    if (!was)
                        this.loadTime = false;
                    // Display options are applied from the reset combo and the facade relative
                    // checkbox before the state is fixed to stockTicker, the default company
                    // ticker source.
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_1, contextLine1, facadeCheckBoxRelative1.Checked);
                    contextLine1.internalState = ContextBase.InternalState.stockTicker;
                }
                // The category falls back to company and the series to price, so the text box
                // shows "Price Close" and the label type becomes "TKR".
                companyRB_1.Checked = true;
                ts_price_RB_1.Checked = true;
                EnableTSByCategory(false, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);
                tsNameTB_1.Text = "Price Close";
                SetLabelType(label_1, "TKR");
                // Zeroing both bounds of panel 1 clears its stored range before titles and plot
                // visibility are rebuilt.
                panel1_mainChartMin = 0; panel1_mainChartMax = 0;
                InitTitles();
                CorrectVisibleForPlots();
            }
            // These assignments run on both branches, so switching off greys out the groups and
            // switching on enables them.
            categoryGB_1.Enabled = enable;
            tsGB_1.Enabled = enable;
            relativeGB_1.Enabled = enable;
            // Relative comparison is offered only for an enabled line whose shared context has a
            // compareCode other than "NONE" and a non-empty compareTicker; for example compareCode
            // "NONE" leaves both checkboxes disabled.
            facadeCheckBoxRelative1.Enabled = enable && context.compareCode != "NONE" && context.compareTicker.Length != 0;
            // The real checkbox follows the facade; when it is disabled it is also unchecked so a
            // hidden relative mode cannot stay active.
            checkBoxRelative1.Enabled = facadeCheckBoxRelative1.Enabled;
            if (!checkBoxRelative1.Enabled)
                checkBoxRelative1.Checked = false;

            // Only a user-driven selection runs this: the price click handler chooses the line's
            // series, and if actLine1 is still null the combo goes back to 0, which raises this
            // handler again and runs the switch-off branch.
            if (enable && !loadTime)
            {
                ts_price_RB_1_Click(sender, e);
                if (actLine1 == null)
                    comboBoxLine1.SelectedIndex = 0;
            }
            CorrectDisplay();
        }
        /// <summary>
        /// Выбор считываемого Context'а.
        /// </summary>
        private void comboBoxLine2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enable = comboBoxLine2.SelectedIndex != 0;
            if (!enable)
            {
                showMean_2 = false;
                showMedian_2 = false;
                this.line17.Active = false;
                this.line18.Active = false;
                this.line19.Active = false;
                this.line17.Clear();
                this.line18.Clear();
                this.line19.Clear();
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;

                // Clearing actLine2 lets the final check tell whether the price click produced an
                // action.
                actLine2 = null;
                if (this.context != null)
                {
                    contextLine2 = this.context.Clone();
                    bool was = this.loadTime;
                    this.loadTime = true;
                    this.comboBoxDisplay_2.SelectedIndex = 0;
                    if (!was)
                        this.loadTime = false;
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_2, contextLine2, facadeCheckBoxRelative2.Checked);
                    contextLine2.internalState = ContextBase.InternalState.stockTicker;
                }
                companyRB_2.Checked = true;
                ts_price_RB_2.Checked = true;
                EnableTSByCategory(false, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);
                tsNameTB_2.Text = "Price Close";
                SetLabelType(label_2, "TKR");
                panel2_mainChartMin = 0; panel2_mainChartMax = 0;
                InitTitles();
                CorrectVisibleForPlots();
            }
            categoryGB_2.Enabled = enable;
            tsGB_2.Enabled = enable;
            relativeGB_2.Enabled = enable;
            facadeCheckBoxRelative2.Enabled = enable && context.compareCode != "NONE" && context.compareTicker.Length != 0;
            checkBoxRelative2.Enabled = facadeCheckBoxRelative2.Enabled;
            if (!checkBoxRelative2.Enabled)
                checkBoxRelative2.Checked = false;

            // A user selection picks the price series; a null actLine2 afterwards reverts the
            // combo to 0 and so switches the line off.
            if (enable && !loadTime)
            {
                ts_price_RB_2_Click(sender, e);
                if (actLine2 == null)
                    comboBoxLine2.SelectedIndex = 0;
            }
            DisplayCorrectPresentation(true, true);
        }
        /// <summary>
        /// Выбор считываемого Context'а.
        /// </summary>
        private void comboBoxLine3_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enable = comboBoxLine3.SelectedIndex != 0;
            if (!enable)
            {
                showMean_3 = false;
                showMedian_3 = false;
                this.line20.Active = false;
                this.line21.Active = false;
                this.line22.Active = false;
                this.line20.Clear();
                this.line21.Clear();
                this.line22.Clear();
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;

                actLine3 = null;
                if (this.context != null)
                {
                    contextLine3 = this.context.Clone();
                    // loadTime is raised only for the reset of comboBoxDisplay_3 and restored to
                    // its earlier value.
                    bool was = this.loadTime;
                    this.loadTime = true;
                    this.comboBoxDisplay_3.SelectedIndex = 0;
                    if (!was)
                        this.loadTime = false;
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_3, contextLine3, facadeCheckBoxRelative3.Checked);
                    contextLine3.internalState = ContextBase.InternalState.stockTicker;
                }
                companyRB_3.Checked = true;
                ts_price_RB_3.Checked = true;
                EnableTSByCategory(false, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                tsNameTB_3.Text = "Price Close";
                SetLabelType(label_3, "TKR");
                panel3_mainChartMin = 0; panel3_mainChartMax = 0;
                InitTitles();
                CorrectVisibleForPlots();
            }
            categoryGB_3.Enabled = enable;
            tsGB_3.Enabled = enable;
            relativeGB_3.Enabled = enable;
            facadeCheckBoxRelative3.Enabled = enable && context.compareCode != "NONE" && context.compareTicker.Length != 0;
            checkBoxRelative3.Enabled = facadeCheckBoxRelative3.Enabled;
            if (!checkBoxRelative3.Enabled)
                checkBoxRelative3.Checked = false;

            // If the price click leaves actLine3 null, resetting the combo to 0 re-enters this
            // handler and clears the line.
            if (enable && !loadTime)
            {
                ts_price_RB_3_Click(sender, e);
                if (actLine3 == null)
                    comboBoxLine3.SelectedIndex = 0;
            }
            DisplayCorrectPresentation(true, true);
        }
        /// <summary>
        /// Выбор считываемого Context'а.
        /// </summary>
        private void comboBoxLine4_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enable = comboBoxLine4.SelectedIndex != 0;
            if (!enable)
            {
                showMean_4 = false;
                showMedian_4 = false;
                this.line23.Active = false;
                this.line24.Active = false;
                this.line25.Active = false;
                this.line23.Clear();
                this.line24.Clear();
                this.line25.Clear();
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;

                actLine4 = null;
                if (this.context != null)
                {
                    contextLine4 = this.context.Clone();
                    // loadTime is raised only for the reset of comboBoxDisplay_4 and restored to
                    // its earlier value.
                    bool was = this.loadTime;
                    this.loadTime = true;
                    this.comboBoxDisplay_4.SelectedIndex = 0;
                    if (!was)
                        this.loadTime = false;
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_4, contextLine4, facadeCheckBoxRelative4.Checked);
                    contextLine4.internalState = ContextBase.InternalState.stockTicker;
                }
                companyRB_4.Checked = true;
                ts_price_RB_4.Checked = true;
                EnableTSByCategory(false, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                tsNameTB_4.Text = "Price Close";
                SetLabelType(label_4, "TKR");
                panel4_mainChartMin = 0; panel4_mainChartMax = 0;
                InitTitles();
                CorrectVisibleForPlots();
            }
            categoryGB_4.Enabled = enable;
            tsGB_4.Enabled = enable;
            relativeGB_4.Enabled = enable;
            facadeCheckBoxRelative4.Enabled = enable && context.compareCode != "NONE" && context.compareTicker.Length != 0;
            checkBoxRelative4.Enabled = facadeCheckBoxRelative4.Enabled;
            if (!checkBoxRelative4.Enabled)
                checkBoxRelative4.Checked = false;

            // If the price click leaves actLine4 null, resetting the combo to 0 re-enters this
            // handler and clears the line.
            if (enable && !loadTime)
            {
                ts_price_RB_4_Click(sender, e);
                if (actLine4 == null)
                    comboBoxLine4.SelectedIndex = 0;
            }
            DisplayCorrectPresentation(true, true);
        }
        /// <summary>
        /// Установка значений для 3-й линии, в зависимости от категории.
        /// </summary>
        private bool SetLine3Category()
        {
            bool was = false;
            
            if (companyRB_3.Checked)
            {
                string actionName = ShowMore(ts_valuation_RB_3, ts_fundamentals_RB_3, ts_price_RB_3, ts_broker_recomen_RB_3, tsNameTB_3, buttonLine3);
                if (actionName != null)
                {
                    // The company path takes a fresh clone of the shared context and disables the
                    // series controls, because the series comes from the chosen action.
                    contextLine3 = context.Clone();
                    EnableTSByCategory(false, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);

                    ActionDescription act = mainForm.executeManager.GetActionByKey(actionName);
                    actLine3 = act.Clone();
                    // An action whose initStateKey is "EPS10" hides, disables and unchecks the
                    // relative checkbox; any other key shows and enables it again.
                    if (actLine3.initStateKey == "EPS10")
                        HideViewCheckBoxRelative(checkBoxRelative3, false);
                    else
                        HideViewCheckBoxRelative(checkBoxRelative3, true);

                    SetLabelType(label_3, "TKR");
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_3, contextLine3, facadeCheckBoxRelative3.Checked);
                    contextLine3.internalState = ContextBase.InternalState.stockTicker;
                    if (whoI == whoIam.partOfCustomView)
                        this.chartWasChanged = true;

                    DoDisplay();
                    was = true;
                }
            }
            
            // For mutual funds the ticker is read from the category text box into the context, the
            // state becomes tickerMF, and a fixed action found by GUID supplies the series.
            if(mfRB_3.Checked && ChoiseMF(nameOfCategoryTB_3))
            {
                SetLabelType(label_3, "MFTKR");
                contextLine3.internalState = ContextBase.InternalState.tickerMF;
                contextLine3.ticker = nameOfCategoryTB_3.Text;
                EnableTSByCategory(true, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                ActionDescription act = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                actLine3 = act.Clone();
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                DoDisplay();
                was = true;
            }
            // For ETFs, ChoiseETF is given contextLine3 directly; the state becomes tickerETF and
            // a fixed action found by GUID is used.
            if (etfRB_3.Checked && ChoiseETF(nameOfCategoryTB_3, contextLine3))
            {
                SetLabelType(label_3, "ETFTKR");
                contextLine3.internalState = ContextBase.InternalState.tickerETF;
                EnableTSByCategory(true, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                ActionDescription act = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
                actLine3 = act.Clone();
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                DoDisplay();
                was = true;
            }
            // For aggregates, ChoiseAgregate sets actLine3 through ref; the series is forced to
            // price, the panel 3 range is zeroed, and the price click handler, called directly
            // with null arguments, does the redraw in place of DoDisplay.
            if (aggregateRB_3.Checked && ChoiseAgregate(ref actLine3, contextLine3, nameOfCategoryTB_3, label_3))
            {
                ts_price_RB_3.Checked = true;
                EnableTSByCategory(false, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                this.panel3_mainChartMin = 0; this.panel3_mainChartMax = 0;
                ts_price_RB_3_Click(null, null);
                was = true;
            }
            // For indices, the display combo is switched to index 1 under loadTime, and the
            // transformation and tool tip are corrected from it before the redraw.
            if (indicesRB_3.Checked && ChoiseIndices(ref actLine3, contextLine3, nameOfCategoryTB_3, label_3, requestManager_3))
            {
                EnableTSByCategory(true, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                try
                {
                    this.loadTime = true;
                    comboBoxDisplay_3.SelectedIndex = 1;
                    CorrectTransformationAndToolTip(comboBoxDisplay_3, contextLine3);
                }
                finally
                {
                    // The finally block clears loadTime even if updating the display combo throws.
                    this.loadTime = false;
                }
                DoDisplay();
                was = true;
            }
            // Economic series keep the series controls enabled and redraw once ChoiseEconomic has
            // set actLine3.
            if (economicsRB_3.Checked && ChoiseEconomic(ref actLine3, contextLine3, nameOfCategoryTB_3, label_3))
            {
                EnableTSByCategory(true, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                DoDisplay();
                was = true;
            }
            // Composites follow the aggregate path: price series, zeroed panel 3 range and a
            // direct call to the price click handler.
            if (compositeRB_3.Checked && ChoiseComposites(ref actLine3, contextLine3, nameOfCategoryTB_3, label_3))
            {
                ts_price_RB_3.Checked = true;
                EnableTSByCategory(false, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                this.panel3_mainChartMin = 0; this.panel3_mainChartMax = 0;
                ts_price_RB_3_Click(null, null);
                was = true;
            }
            return was;
        }
        /// <summary>
        /// Установка значений для 4-й линии, в зависимости от категории.
        /// </summary>
        private bool SetLine4Category()
        {
            bool was = false;
            
            if (companyRB_4.Checked)
            {
                // A null key from ShowMore means nothing was chosen, so the company branch does
                // nothing.
                string actionName = ShowMore(ts_valuation_RB_4, ts_fundamentals_RB_4, ts_price_RB_4,ts_broker_recomen_RB_4, tsNameTB_4, buttonLine4);
                if (actionName != null)
                {
                    contextLine4 = context.Clone();
                    EnableTSByCategory(false, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                    
                    ActionDescription act = mainForm.executeManager.GetActionByKey(actionName);
                    actLine4 = act.Clone();
                    if (actLine4.initStateKey == "EPS10")
                        HideViewCheckBoxRelative(checkBoxRelative4, false);
                    else
                        HideViewCheckBoxRelative(checkBoxRelative4, true);

                    SetLabelType(label_4, "TKR");
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_4, contextLine4, facadeCheckBoxRelative4.Checked);
                    contextLine4.internalState = ContextBase.InternalState.stockTicker;
                    if (whoI == whoIam.partOfCustomView)
                        this.chartWasChanged = true;
                    DoDisplay();
                    was = true;
                }
            }
            // The mutual fund ticker is copied from nameOfCategoryTB_4 into contextLine4 before
            // the fixed action is bound.
            if (mfRB_4.Checked && ChoiseMF(nameOfCategoryTB_4))
            {
                SetLabelType(label_4, "MFTKR");
                contextLine4.internalState = ContextBase.InternalState.tickerMF;
                contextLine4.ticker = nameOfCategoryTB_4.Text;
                EnableTSByCategory(true, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                ActionDescription act = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                actLine4 = act.Clone();
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                DoDisplay();
                was = true;
            }
            if (etfRB_4.Checked && ChoiseETF(nameOfCategoryTB_4, contextLine4))
            {
                SetLabelType(label_4, "ETFTKR");
                contextLine4.internalState = ContextBase.InternalState.tickerETF;
                EnableTSByCategory(true, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                ActionDescription act = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
                actLine4 = act.Clone();
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                DoDisplay();
                was = true;
            }
            // The aggregate branch redraws through ts_price_RB_4_Click after zeroing the panel 4
            // range, not through DoDisplay.
            if (aggregateRB_4.Checked && ChoiseAgregate(ref actLine4, contextLine4, nameOfCategoryTB_4, label_4))
            {
                ts_price_RB_4.Checked = true;
                EnableTSByCategory(false, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                this.panel4_mainChartMin = 0; this.panel4_mainChartMax = 0;
                ts_price_RB_4_Click(null, null);
                was = true;
            }
            if (indicesRB_4.Checked && ChoiseIndices(ref actLine4, contextLine4, nameOfCategoryTB_4, label_4, requestManager_4))
            {
                EnableTSByCategory(true, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                try
                {
                    this.loadTime = true;
                    comboBoxDisplay_4.SelectedIndex = 1;
                    CorrectTransformationAndToolTip(comboBoxDisplay_4, contextLine4);
                }
                finally
                {
                    this.loadTime = false;
                }
                DoDisplay();
                was = true;
            }
            if (economicsRB_4.Checked && ChoiseEconomic(ref actLine4, contextLine4, nameOfCategoryTB_4, label_4))
            {
                EnableTSByCategory(true, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;
                DoDisplay();
                was = true;
            }
            if (compositeRB_4.Checked && ChoiseComposites(ref actLine4, contextLine4, nameOfCategoryTB_4, label_4))
            {
                ts_price_RB_4.Checked = true;
                EnableTSByCategory(false, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);
                this.panel4_mainChartMin = 0; this.panel4_mainChartMax = 0;
                ts_price_RB_4_Click(null, null);
                was = true;
            }
            return was;
        }
        /// <summary>
        /// Lets the user pick a time series for the current category through ShowMore; on a choice
        /// the action is fetched by key and cloned, and the title of the clone gets the category
        /// name as a suffix, so a category "Energy" gives a title ending in "  (Energy)". An
        /// "EPS10" key hides the relative checkbox, but unlike SetLine3Category no branch here
        /// shows it again. The chart is then redrawn.
        /// </summary>
        private void ChoiseTimeSeriesEx(RadioButton valuationRB, RadioButton fundamentalRB, RadioButton priceRB, RadioButton brokerRB, ref ActionDescription currentAction, TextBox currentTimeSeriesName, Button currentButtonLine, TextBox categoryName,GroupBox tsBox, GroupBox relativeBox, CheckBox relativeCheck, CheckBox facadeCheckBoxRelative)
        {
            string actionName = ShowMore(valuationRB, fundamentalRB, priceRB, brokerRB, currentTimeSeriesName, currentButtonLine);
            if (actionName != null)
            {
                EnableTSByCategory(false, tsBox, priceRB, currentTimeSeriesName, relativeBox, relativeCheck, facadeCheckBoxRelative);
                currentAction = mainForm.executeManager.GetActionByKey(actionName);

                currentAction = currentAction.Clone();
                CorrectActionTitle(currentAction, "  (" + categoryName.Text + ")");
                if (currentAction.initStateKey == "EPS10")
                    HideViewCheckBoxRelative(relativeCheck, false);
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;

                DoDisplay();
            }
        }
        /// <summary>
        /// Picks a root action by GUID from the checked radio button: valuation gives one action
        /// and fundamentals another, plus the extra EPS10 node. When price or broker is checked, or
        /// neither valuation nor fundamentals is, no dialog opens; otherwise ShowMoreEx runs and
        /// the category button is enabled whether or not the user confirmed.
        /// </summary>
        private void ChoiseTimeSeries(RadioButton valuationRB, RadioButton fundamentalRB, RadioButton priceRB, RadioButton brokerRB, Button choiseCategoryButton, ref ActionDescription currentAction, TextBox currentTimeSeriesName, Button currentButtonLine, RadioButton aggregateRB, RadioButton compositeRB, TextBox categoryName)
        {
            bool addEPS10 = false;
            ActionDescription act = null;

            if (valuationRB.Checked)
            {
                act = mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a").Clone();
            }
            else if (fundamentalRB.Checked)
            {
                act = mainForm.executeManager.GetActionByGUID("Name49506eb2e92341df8b81e9fa7aece9a1").Clone();
                addEPS10 = true;
            }

            if (act != null && !priceRB.Checked && !brokerRB.Checked)    
            {
                ShowMoreEx(act, addEPS10, ref currentAction, currentTimeSeriesName, currentButtonLine, aggregateRB, compositeRB, categoryName);   
                choiseCategoryButton.Enabled = true;
            }
        }
        /// <summary>
        /// Builds a ZrsLocalMap navigation tree from the first seven characters of act.path, so a
        /// path shorter than seven characters makes Substring throw. When addEPS10 is set, a node
        /// looked up by GUID is inserted as the first child of the last top-level node in the first
        /// explorer group's tree. If the dialog returns OK, the chosen key becomes the current
        /// action, its title goes to the text box and the chart is redrawn; the form is disposed
        /// after either result.
        /// </summary>
        private void ShowMoreEx(ActionDescription act, bool addEPS10, ref ActionDescription currentAction, TextBox currentTimeSeriesName, Button currentButtonLine, RadioButton aggregateRB, RadioButton compositeRB, TextBox categoryName)
        {
            ZrsLocalMap form = null;
            form = new ZrsLocalMap();
            
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(form.leftUltraExplorerBar, act.path.Substring(0, 7), true, false, true);
            if (addEPS10)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode node = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Named29560f908ea4de9e9cfce2e6a7fa48");
                if (node != null)
                {
                    Infragistics.Win.UltraWinTree.UltraTreeNode addTo = null;
                    Infragistics.Win.UltraWinTree.UltraTree tree = (form.leftUltraExplorerBar.Groups[0].Container.Controls[0]) as Infragistics.Win.UltraWinTree.UltraTree;
                    if (tree != null)
                    {
                        // Relies on the tree having at least one top-level node, since an empty
                        // tree gives index -1.
                        addTo = tree.Nodes[tree.Nodes.Count - 1];
                        addTo.Nodes.Insert(0, node);
                    }
                }
            }
            form.Init();

            // The starting key "000" is set on the form before it is shown.
            form.currentKey = "000";
            if (form.ShowDialog() == DialogResult.OK)
            {
                currentAction = mainForm.executeManager.GetActionByKey(form.key);
                CorrectActionTitle(ref currentAction, aggregateRB, compositeRB, categoryName);
                currentTimeSeriesName.Text = currentAction.title;
                currentButtonLine.Enabled = true;
                if (whoI == whoIam.partOfCustomView)
                    this.chartWasChanged = true;

                DoDisplay();
            }
            form.Dispose();
            form = null;
        }
        /// <summary>
        /// Only aggregate or composite categories get the category name added, and that change is
        /// made on a clone that replaces the ref argument; other categories keep the action as
        /// fetched.
        /// </summary>
        private void CorrectActionTitle(ref ActionDescription currentAction, RadioButton aggregateRB, RadioButton compositeRB, TextBox categoryName)
        {
            if (aggregateRB.Checked || compositeRB.Checked)
            {
                currentAction = currentAction.Clone();
                CorrectActionTitle(currentAction, "  (" + categoryName.Text + ")");
            }
        }
        /// <summary>
        /// view false disables, hides and unchecks the box; view true enables and shows it but
        /// leaves its checked state unchanged.
        /// </summary>
        private void HideViewCheckBoxRelative(CheckBox box, bool view)
        {
            box.Enabled = view;
            box.Visible = view;
            if (!view)
                box.Checked = false;
        }
    }
    
   
}
