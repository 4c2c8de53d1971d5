/*
 * Builds and maintains the FoundVsFound chart's series, data requests and axis layout.
 * InitStateByAction looks up a named group in the seriesDescription data set. Under one key (state
 * key plus group ID) it registers a request manager, a cloned context and hidden main and
 * consensus series, then turns the group's element rows into request XML for that manager. Once
 * data has arrived, FillDataByKeys reads the date range, trims the stored data to baseDate/endDate
 * and redraws, joining the consensus line to the last actual point. CorrectChartPresentation reads
 * every registered context's display mode and puts each series on the left, right or both axes.
 * ClearChart empties all these dictionaries, removes the series and restores the default axis
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Data;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.MFKeyCenter;
using DorteRo.commonManagement;
using System.IO;
using System.Xml.XPath;

using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;
using Infragistics.Win.UltraWinEditors;
using Series = Steema.TeeChart.Styles.Series;

namespace DorteRo.CustomChart
{
    public partial class FoundVsFound : BaseCustomChartHolderControl
    {
        /// <summary>
        /// По результатам анализа наборов запрошенных наборов данных определяет 
        /// способ отображения формы
        /// </summary>
        private void CorrectChartPresentation()
        {
            // context ends up holding the last context the loop visited; it is passed to
            // SetValueLinesOnDiferentAxes, which reassigns it before use anyway.
            ContextBase context = null;

            // Despite their names, these flags mean "at least one value-type context" and "at
            // least one percent-type context", and both can be true at once.
            bool onlyValue = false;
            bool onlyPerformance = false;

            // Every request-manager key must also exist in dictOfMainContextBase or the indexer
            // throws KeyNotFoundException; InitSeriesAndRequestManagers adds both under the same
            // key.
            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {
                context = dictOfMainContextBase[pair.Key];

                switch (context.displayAs)
                {
                    // Performance and the two percent-change modes count as percent-type; value
                    // and the two absolute-change modes count as value-type.
                    case ContextBase.DisplayAs.performance:
                        onlyPerformance = true;
                        break;

                    case ContextBase.DisplayAs.value:
                        onlyValue = true;
                        break;

                    case ContextBase.DisplayAs.prcChangeP2P:
                        onlyPerformance = true;
                        break;
                    case ContextBase.DisplayAs.prcChangeP2PminYear:
                        onlyPerformance = true;
                        break;
                    case ContextBase.DisplayAs.changeP2P:
                        onlyValue = true;
                        break;
                    case ContextBase.DisplayAs.changeP2PminYear:
                        onlyValue = true;
                        break;
                }
            }

            // Example: one performance context and one value context set both flags, giving the
            // mixed layout. With no registered requests neither flag is set, and chartPresentation
            // keeps the value it had before.
            if (onlyPerformance && onlyValue != false)
            {
                this.chartPresentation = ChartPresentation.mixPerformanceAndValue;
            }
            else if (onlyPerformance && !onlyValue)
            {
                this.chartPresentation = ChartPresentation.onlyPerformance;
            }
            else if (!onlyPerformance)
            {
                if (onlyValue)
                {
                    this.chartPresentation = ChartPresentation.onlyValue;
                }
            }
            // The axes are reset to the percent defaults (right grid on, empty titles, left offset
            // 3) before the presentation-specific settings below override some of them.
            this.topChart.Axes.Right.Grid.Visible = true;
            this.topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
            this.topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
            this.topChart.Axes.Left.Title.Caption = "";
            this.topChart.Axes.Right.Title.Caption = "";
            this.topChart.Axes.Left.MinimumOffset = 3;
            // White axis text is used only for the dark palette and only when externalInputPath is
            // null; every other case gets black.
            if (externalInputPath == null &&
                CommonFunctions.commonPalete.paletteName == "darkDefault")
            {
                this.topChart.Axes.Right.Title.Font.Color = Color.White;
                this.topChart.Axes.Right.Labels.Font.Color = Color.White;
                this.topChart.Axes.Left.Title.Font.Color = Color.White;
                this.topChart.Axes.Left.Labels.Font.Color = Color.White;
            }
            else
            {
                this.topChart.Axes.Right.Title.Font.Color = Color.Black;
                this.topChart.Axes.Right.Labels.Font.Color = Color.Black;
                this.topChart.Axes.Left.Title.Font.Color = Color.Black;
                this.topChart.Axes.Left.Labels.Font.Color = Color.Black;
            }

            switch (chartPresentation)
            {
                case ChartPresentation.onlyValue:
                    // Exactly two value-type requests get one axis each. Any other count puts all
                    // lines on both axes with two-decimal number labels.
                    if (dictOfRequestManagers.Count != 2)
                    {
                        this.topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                        this.topChart.Axes.Right.Labels.ValueFormat = "#0.00";
                        SetLinesOnBothAxes();
                    }
                    else
                        SetValueLinesOnDiferentAxes(context);
                    break;

                // Mixed layout: value-type series go to the left axis with number labels and
                // percent-type series to the right axis with percent labels; only the left grid
                // stays visible.
                case ChartPresentation.mixPerformanceAndValue:
                    this.topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                    this.topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                    this.topChart.Axes.Left.Title.Caption = "Value";
                    this.topChart.Axes.Right.Title.Caption = "Performance";
                    this.topChart.Axes.Left.MinimumOffset = 5;
                    this.topChart.Axes.Right.Grid.Visible = false;
                    Series valueConsLine = null;
                    Series valueMainSeries = null;
                    // Each request's series are found by "Main"/"MainConsensus" plus that
                    // context's group ID; a series that is not registered stays null and the Set
                    // helpers skip it.
                    foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
                    {
                        valueConsLine = null;
                        valueMainSeries = null;
                        context = dictOfMainContextBase[pair.Key];

                        string mainKey = "Main" + context.currentGroupID;
                        if (dictOfMainSeries.ContainsKey(mainKey))
                            valueMainSeries = dictOfMainSeries[mainKey];

                        string consKey = "MainConsensus" + context.currentGroupID;
                        if (dictOfMainConsensusSeries.ContainsKey(consKey))
                            valueConsLine = dictOfMainConsensusSeries[consKey];
                        
                        // The display modes are grouped the same way as in the first loop, so this
                        // decides each series' side.
                        switch (context.displayAs)
                        {
                            case ContextBase.DisplayAs.performance:
                                SetAxesAsPercent(valueConsLine, valueMainSeries);
                                break;
                            case ContextBase.DisplayAs.value:
                                SetAxesAsValue(valueConsLine, valueMainSeries);
                                break;
                            case ContextBase.DisplayAs.prcChangeP2P:
                                SetAxesAsPercent(valueConsLine, valueMainSeries);
                                break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                SetAxesAsPercent(valueConsLine, valueMainSeries);
                                break;
                            case ContextBase.DisplayAs.changeP2P:
                                SetAxesAsValue(valueConsLine, valueMainSeries);
                                break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                SetAxesAsValue(valueConsLine, valueMainSeries);
                                break;
                        }
                    }
                    break;

                // With only percent-type data there is one shared scale, so every line is bound to
                // both axes.
                case ChartPresentation.onlyPerformance:
                    SetLinesOnBothAxes();
                    break;
            }
        }
        /// <summary>
        /// Gives each of the two value-type requests its own vertical axis, colouring and
        /// captioning that axis after its main line.
        /// </summary>
        private void SetValueLinesOnDiferentAxes(ContextBase tempContext)
        {
            // The first entry the enumeration yields goes to the left axis and every later one to
            // the right; with the two entries this is called for, that is one per side.
            bool isFirstAxis = true;

            this.topChart.Axes.Left.Labels.ValueFormat = "#0.00";
            this.topChart.Axes.Right.Labels.ValueFormat = "#0.00";
            this.topChart.Axes.Right.Grid.Visible = false;
            Series valueConsLine = null;
            Series valueMainSeries = null;

            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {
                valueConsLine = null;
                valueMainSeries = null;
                tempContext = dictOfMainContextBase[pair.Key];

                string mainKey = "Main" + tempContext.currentGroupID;
                if (dictOfMainSeries.ContainsKey(mainKey))
                    valueMainSeries = dictOfMainSeries[mainKey];

                string consKey = "MainConsensus" + tempContext.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(consKey))
                    valueConsLine = dictOfMainConsensusSeries[consKey];

                // The axis caption is the series title up to its first colon, e.g. "Fund A: NAV"
                // gives "Fund A". A title with no colon is used whole, and a missing series gives
                // an empty caption.
                int firstMixIndex = valueMainSeries == null ? -1 : valueMainSeries.Title.IndexOf(":");
                string seriesTitle = valueMainSeries == null ? string.Empty : (firstMixIndex == -1 ? valueMainSeries.Title : valueMainSeries.Title.Substring(0, firstMixIndex));

                if (isFirstAxis)
                {
                    isFirstAxis = false;

                    if (valueMainSeries != null)
                        valueMainSeries.VertAxis = VerticalAxis.Left;
                    if (valueConsLine != null)
                        valueConsLine.VertAxis = VerticalAxis.Left;
                    // Only a Line series supplies a brush colour here; the axis title and labels
                    // take that colour so each axis visibly matches its line.
                    if (valueMainSeries is Line)
                    {
                        this.topChart.Axes.Left.Title.Font.Color = ((Line)valueMainSeries).Brush.Color;
                        this.topChart.Axes.Left.Labels.Font.Color = ((Line)valueMainSeries).Brush.Color;
                    }

                    this.topChart.Axes.Left.Title.Caption = seriesTitle;
                }
                else
                {
                    if (valueMainSeries != null)
                        valueMainSeries.VertAxis = VerticalAxis.Right;
                    if (valueConsLine != null)
                        valueConsLine.VertAxis = VerticalAxis.Right;
                    if (valueMainSeries is Line)
                    {
                        this.topChart.Axes.Right.Title.Font.Color = ((Line)valueMainSeries).Brush.Color;
                        this.topChart.Axes.Right.Labels.Font.Color = ((Line)valueMainSeries).Brush.Color;
                    }
                    this.topChart.Axes.Right.Title.Caption = seriesTitle;
                }
            }
        }
        /// <summary>
        /// Puts both lines of one value-type request on the left axis, skipping null series; only
        /// the left axis title takes the main line's colour, its labels keep theirs.
        /// </summary>
        private void SetAxesAsValue(Steema.TeeChart.Styles.Series concensusLine, 
            Steema.TeeChart.Styles.Series lineMain)
        {
            if (lineMain != null)
                lineMain.VertAxis = VerticalAxis.Left;
            if (concensusLine != null)
                concensusLine.VertAxis = VerticalAxis.Left;
            if (lineMain is Line)
            {
                topChart.Axes.Left.Title.Font.Color = ((Line)lineMain).Brush.Color;
            }
        }

        /// <summary>
        /// Mirror of SetAxesAsValue for the right, percent axis: both lines go right and the right
        /// title takes the main line's colour.
        /// </summary>
        private void SetAxesAsPercent(Steema.TeeChart.Styles.Series concensusLine, 
            Steema.TeeChart.Styles.Series lineMain)
        {
            if (lineMain != null)
                lineMain.VertAxis = VerticalAxis.Right;
            if (concensusLine != null)
                concensusLine.VertAxis = VerticalAxis.Right;
            if (lineMain is Line)
            {
                topChart.Axes.Right.Title.Font.Color = ((Line)lineMain).Brush.Color;
            }
        }


        /// <summary>
        /// Binds every registered main and consensus series to both vertical axes so they share one
        /// scale; series missing from the dictionaries are skipped.
        /// </summary>
        private void SetLinesOnBothAxes()
        {
            ContextBase context = null;

            Series valueConsLine = null;
            Series valueMainSeries = null;

            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {
                valueConsLine = null;
                valueMainSeries = null;
                context = dictOfMainContextBase[pair.Key];

                string mainKey = "Main" + context.currentGroupID;
                if (dictOfMainSeries.ContainsKey(mainKey))
                    valueMainSeries = dictOfMainSeries[mainKey];

                string consKey = "MainConsensus" + context.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(consKey))
                    valueConsLine = dictOfMainConsensusSeries[consKey];

                if (valueMainSeries != null)
                    valueMainSeries.VertAxis = VerticalAxis.Both;
                if (valueConsLine != null)
                    valueConsLine.VertAxis = VerticalAxis.Both;
            }
        }

        /// <summary>
        /// Entry point from the context controller: registers series and a request manager for the
        /// action's state key and builds its request. Returns false when the group is unknown or
        /// produced no series.
        /// </summary>
        public override bool InitStateByAction(ActionDescription ad) // for context controler
        {
            bool settingsCorrect = false;

            string initStateKey = string.Empty;
            if (ad != null)
            {
                // keyFirstPart is the prefix that InitBaseDate, InitDataByBaseDate and
                // FillEstimateDataAndConnectToActual later join with the group ID to find this
                // request manager. A null action description leaves it unchanged.
                initStateKey = ad.initStateKey;
                keyFirstPart = initStateKey;
            }
            // For the combined daily/monthly key the series are built from the
            // "MFPricePerformanceDaily" group. InitSeriesAndRequestManagers maps that name back to
            // the combined key when registering, and InitRequestsXML gets the combined key, so
            // both refer to the same entry.
            string initFileKey = initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly" ?
                "MFPricePerformanceDaily" : initStateKey;
            

            // The request XML is built only if the group was found and yielded series.
            if (InitSeriesAndRequestManagers(initFileKey))
            {
                InitRequestsXML(initStateKey);
                settingsCorrect = true;
            }
           
            return settingsCorrect;
        }
        /// <summary>
        /// Clears all 
        /// </summary>
        protected override void ClearChart(bool clearLastSettingPath)
        {
            // The remembered settings path is stored separately for the TEnvironment setting and
            // for the default one; only the active one is blanked.
            if (clearLastSettingPath)
            {
                if (!Properties.Settings.Default.TEnvironment)
                {
                    Properties.Settings.Default.LastMFMainChartSettingsPath = "";
                }
                else
                {
                    Properties.Settings.Default.LastMFMainChartSettingsPathTE = "";
                }
            }
            // All per-request state is dropped together, since every dictionary is keyed by the
            // same state-key-plus-group-ID strings.
            dictOfRequestManagers.Clear();
            dictOfRequestManagersDPforTchIndAndOvr.Clear();
            dictOfMainActionDescription.Clear();
            dictOfMainContextBase.Clear();
            dictOfMainSeriesSelected.Clear();
            dictOfPriceInfoForMore.Clear();
            // Series are also removed from topChart, not only from the dictionaries, so they stop
            // being drawn.
            ClearSeriesFromDictionary(this.dictOfMainSeries);
            ClearSeriesFromDictionary(this.dictOfMainConsensusSeries);

            // These are the same axis defaults CorrectChartPresentation starts from.
            this.topChart.Axes.Right.Grid.Visible = true;
            this.topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
            this.topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
            this.topChart.Axes.Left.Title.Caption = "";
            this.topChart.Axes.Right.Title.Caption = "";
            this.topChart.Axes.Left.MinimumOffset = 3;
            if (externalInputPath == null &&
                CommonFunctions.commonPalete.paletteName == "darkDefault")
            {
                this.topChart.Axes.Right.Title.Font.Color = Color.White;
                this.topChart.Axes.Right.Labels.Font.Color = Color.White;
                this.topChart.Axes.Left.Title.Font.Color = Color.White;
                this.topChart.Axes.Left.Labels.Font.Color = Color.White;
            }
            else
            {
                this.topChart.Axes.Right.Title.Font.Color = Color.Black;
                this.topChart.Axes.Right.Labels.Font.Color = Color.Black;
                this.topChart.Axes.Left.Title.Font.Color = Color.Black;
                this.topChart.Axes.Left.Labels.Font.Color = Color.Black;
            }

            // InitTitles runs after the dictionaries are emptied, so with no series the header
            // shows at most the file name.
            InitAxises();
            clearAllButton.Enabled = false;
            ClearSelectedButton.Enabled = false;
            InitTitles();

            // The saved .fvf file in the user root's Inputs folder is deleted only when the
            // settings path is being cleared and mfStatus is 0; the if statement governs the whole
            // try block, and any file error is ignored.
            string fileNameFVF = string.Format(@"{0}\Inputs\MFvrsMF.fvf", ConstantsHolder.userRootDir);
            if (clearLastSettingPath && mfStatus == 0)
            try
            {
                if (File.Exists(fileNameFVF))
                    File.Delete(fileNameFVF);
            }
            catch (Exception)
            {
            }   
        }

        /// <summary>
        /// Detaches every series in the given dictionary from topChart and empties the dictionary.
        /// </summary>
        private void ClearSeriesFromDictionary(Dictionary<string, Series> dictionary)
        {
            // Each series' points are cleared and it is removed from the chart. The dictionary is
            // cleared only after the loop, because changing it during enumeration would throw.
            foreach (KeyValuePair<string, Series> pair in dictionary)
            {
                pair.Value.Clear();
                topChart.Series.Remove(pair.Value);
            }
            dictionary.Clear();
        }

        /// <summary>
        ///  Созданет серию по указаному контексту 
        /// </summary>
        /// <param name="initStateKey">название контекста</param>
        /// <returns>правильные ли данные в контексте</returns>
        private bool InitSeriesAndRequestManagers(string initStateKey)
        {
            // по ключу initStateKey отыскать соответствующий контекст описания графики
            string selectFilterExpresion = null;
            
            // correctState is overwritten for each element row, so it ends up reflecting the last
            // row; a group with no element rows returns false.
            bool correctState = false;

            DataTable seriesDescriptionContext = seriesDescription.Tables["group"];
            // Single quotes are doubled for DataTable.Select's expression syntax, e.g. ab'c
            // becomes name='ab''c'. A null key is treated as an empty name.
            selectFilterExpresion = string.Format("name='{0}'", (initStateKey ?? string.Empty).Replace("'", "''"));
            DataRow[] initStateGroupContext = seriesDescriptionContext.Select(selectFilterExpresion);
            // For an unknown group nothing is registered and false is returned.
            if (initStateGroupContext.Length == 0)
            {
                return correctState;
            }
            // The daily group is registered under the combined daily/monthly key, the key
            // InitStateByAction later passes to InitRequestsXML.
            string tempKey =
                initStateKey == "MFPricePerformanceDaily" ? "MFPricePerformanceDailyMFPricePerformanceMonthly" : initStateKey;
            // init requset manager - after have group description
            string fullKeyOfRequestManager = tempKey + configContext.currentGroupID;
            // An existing entry for the same key and group is replaced with a fresh request
            // manager, so adding a group again discards its earlier requests and responses.
            if (dictOfRequestManagers.ContainsKey(fullKeyOfRequestManager))
            {
                dictOfRequestManagers[fullKeyOfRequestManager] = null;
                dictOfRequestManagers[fullKeyOfRequestManager] = new KeyStatsCommonRequest();
            }
            else
                dictOfRequestManagers.Add(fullKeyOfRequestManager, new KeyStatsCommonRequest());

            dictOfRequestManagers[fullKeyOfRequestManager].mainForm = this.mainForm;

            // A second, parallel manager is kept only when needDPforTchIndAndOvr is set;
            // InitRequestsXML gives it the same request XML.
            if (needDPforTchIndAndOvr)
            {
                if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(fullKeyOfRequestManager))
                {
                    dictOfRequestManagersDPforTchIndAndOvr[fullKeyOfRequestManager] = null;
                    dictOfRequestManagersDPforTchIndAndOvr[fullKeyOfRequestManager] = new KeyStatsCommonRequest();
                }
                else
                    dictOfRequestManagersDPforTchIndAndOvr.Add(fullKeyOfRequestManager, new KeyStatsCommonRequest());

                dictOfRequestManagersDPforTchIndAndOvr[fullKeyOfRequestManager].mainForm = this.mainForm;
            }

            // When the new context shows volume, volume is switched off on every context already
            // registered, so the new one is the only context left with it on.
            if (configContext.viewVolume)
            {
                foreach (KeyValuePair<string, ContextBase> pair in dictOfMainContextBase)
                {
                    pair.Value.viewVolume = false;

                }
            }
            // create context and add it for store in window environment
            ContextBase tempContext = configContext.Clone();
            
            if (dictOfMainContextBase.ContainsKey(fullKeyOfRequestManager))
            {
                dictOfMainContextBase[fullKeyOfRequestManager] = null;
                dictOfMainContextBase[fullKeyOfRequestManager] = tempContext;
            }
            else
                dictOfMainContextBase.Add(fullKeyOfRequestManager, tempContext);


            // Green is the consensus line's fallback colour if no Line-type tsMain row comes
            // before it in the child rows.
            Color mainForeColor = Color.Green;

            foreach (DataRow seriesElementsRow in initStateGroupContext[0].GetChildRows("group_element"))
            {
                Series temporatySeries = null;
                switch ((string)seriesElementsRow["type"])
                {
                    case "tsMain":
                        // The tsMain line's brush colour is remembered so a following consensus
                        // line is drawn in the same colour. Both series start inactive, i.e.
                        // hidden.
                        temporatySeries = AddSeries(topChart, seriesElementsRow, TypeOfSeries.tsMain, tempContext);
                        if (temporatySeries is Line)
                            mainForeColor = ((Line)temporatySeries).Brush.Color;
                        temporatySeries.Active = false;
                        break;

                    case "tsMainConsensus":
                        temporatySeries = AddSeries(topChart, seriesElementsRow, TypeOfSeries.tsMainConsensus, tempContext);
                        if (temporatySeries is Line)
                            ((Line)temporatySeries).Brush.Color = mainForeColor;
                        temporatySeries.Active = false;
                        break; 
                }

                correctState = temporatySeries != null;

                // The group row's axcisLeft/axcisRight flags (byte 1 or 0) choose the axis, and
                // both 0 leaves whatever axis AddSeries set. The columns must hold bytes, because
                // unboxing any other type throws InvalidCastException.
                if ((byte)initStateGroupContext[0]["axcisLeft"] == (byte)1 &&
                    (byte)initStateGroupContext[0]["axcisRight"] == (byte)1)
                {
                    temporatySeries.VertAxis = VerticalAxis.Both;
                }
                else if ((byte)initStateGroupContext[0]["axcisLeft"] == (byte)1 &&
                    (byte)initStateGroupContext[0]["axcisRight"] == (byte)0)
                {
                    temporatySeries.VertAxis = VerticalAxis.Left;
                }
                else if ((byte)initStateGroupContext[0]["axcisLeft"] == (byte)0 &&
                    (byte)initStateGroupContext[0]["axcisRight"] == (byte)1)
                {
                    temporatySeries.VertAxis = VerticalAxis.Right;
                }

                // The axis label formats come from the group row and are applied again for each
                // element row, with the same values each time.
                if ((byte)initStateGroupContext[0]["axcisLeft"] == (byte)1)
                    topChart.Axes.Left.Labels.ValueFormat = (string)initStateGroupContext[0]["leftValueFormat"];
                if ((byte)initStateGroupContext[0]["axcisRight"] == (byte)1)
                    topChart.Axes.Right.Labels.ValueFormat = (string)initStateGroupContext[0]["rightValueFormat"];
            }

            return correctState;
        }

        /// <summary>
        /// Builds the request XML for a registered group and loads it into its request manager(s).
        /// </summary>
        private void InitRequestsXML(string initStateKey)
        {
            // No daily-to-combined mapping is done here; the key is used exactly as passed.
            string fullKeyOfRequestManager = initStateKey + configContext.currentGroupID;

            if (dictOfRequestManagers.ContainsKey(fullKeyOfRequestManager))
            {
                // The shared requestManager field is pointed at this group's manager as a side
                // effect.
                requestManager = dictOfRequestManagers[fullKeyOfRequestManager];

                string requestXML = null;
                // The combined key's request is built from the daily group's description.
                if (initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly")
                    requestXML = FormatLocalRawTSRequest("MFPricePerformanceDaily", configContext);
                else
                    requestXML = FormatLocalRawTSRequest(initStateKey, configContext);
                // A null or empty request (unknown group) leaves both managers without a request.
                // Otherwise the parallel manager, if one is registered, gets the identical XML.
                if ((requestXML != null) && (requestXML.Length != 0))
                {
                    requestManager.CollectRawTSRequestFromXML(requestXML);
                    if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(fullKeyOfRequestManager))
                    {
                        dictOfRequestManagersDPforTchIndAndOvr[fullKeyOfRequestManager].CollectRawTSRequestFromXML(requestXML);
                    }
                }
            }
        }

        /// <summary>
        ///  Создает запрос по описанию контекста
        /// </summary>
        /// <param name="initStateKey">контекст запроса</param>
        /// <returns>строка запроса</returns>
        private string FormatLocalRawTSRequest(string initStateKey, ContextBase in_context)
        {
            string[] tickers = null;
            string[] identityKeys = null;
            string[] dbTypes = null;

            string rawTStsRequestString = null;
            // The overlays wrapper is reset first so each call builds its XML from scratch; an
            // unknown group still leaves the wrapper reset.
            overlaysWrapper.Init();

            string selectFilterExpresion = null;

            DataTable seriesDescriptionContext = seriesDescription.Tables["group"];
            selectFilterExpresion = string.Format("name='{0}'", (initStateKey ?? string.Empty).Replace("'", "''"));
            DataRow[] initStateGroupContext = seriesDescriptionContext.Select(selectFilterExpresion);
            if (initStateGroupContext.Length == 0)
            {
                return rawTStsRequestString;
            }

            foreach (DataRow seriesElementsRow in initStateGroupContext[0].GetChildRows("group_element"))
            {
                // Rows with an empty id add no request.
                if ((string)seriesElementsRow["id"] != string.Empty)
                {
                    // For the PricePerformance and EtfPricePerformance groups, unless the context
                    // is in indices state, the row's id is requested together with PriceOpen,
                    // PriceHigh, PriceLow and Volume from the same database. Those extra columns
                    // keep plain identity keys with no group suffix, which is how
                    // InitDataByBaseDate looks them up.
                    if (
                        (string.CompareOrdinal(initStateKey, "PricePerformance") == 0) 
                        || (string.CompareOrdinal(initStateKey, "EtfPricePerformance") == 0))
                    {
                        // Only the main identity key gets the group ID appended, e.g. an
                        // identityKey of "Main" in group 3 gives "Main3", the form the series
                        // lookups use.
                        string currentIndentityKey = (string)seriesElementsRow["identityKey"] + in_context.currentGroupID;
                        string currentDB = (string)seriesElementsRow["db"];

                        if (in_context.internalState != ContextBase.InternalState.indices)
                        {
                            tickers = new string[] 
                            { 
                                (string)seriesElementsRow["id"] , 
                                "PriceOpen", 
                                "PriceHigh" , 
                                "PriceLow" ,
                                "Volume"
                            };
                            identityKeys = new string[] 
                            { 
                                currentIndentityKey, 
                                "PriceOpen", 
                                "PriceHigh" , 
                                "PriceLow" ,
                                "Volume"
                            };
                            dbTypes = new string[] 
                            {
                                currentDB, 
                                currentDB,
                                currentDB, 
                                currentDB,
                                currentDB
                            };
                        }
                        else
                        {
                            tickers = new string[] 
                            { 
                                (string)seriesElementsRow["id"] 
                            };
                            identityKeys = new string[] 
                            { 
                                currentIndentityKey
                            };
                            dbTypes = new string[] 
                            { 
                                currentDB
                            };
                        }
                    }
                    else
                    {
                        // Other groups request just the single id under its group-suffixed
                        // identity key.
                        tickers = new string[] { (string)seriesElementsRow["id"] };

                        identityKeys = new string[] { (string )seriesElementsRow["identityKey"] + in_context.currentGroupID };

                        dbTypes = new string[] { (string)seriesElementsRow["db"] };
                    }


                    // Rows of any other type build the arrays but add no request.
                    switch ((string)seriesElementsRow["type"])
                    {
                        case "tsMain":
                            overlaysWrapper.AddRawMainTSRequest(tickers, identityKeys, dbTypes);
                            // A compare request is added only for the two price-performance
                            // groups, and only when the context's pricePresentAs is non-zero.
                            if ((in_context.pricePresentAs != 0) &&
                                ((string.CompareOrdinal(initStateKey, "PricePerformance") == 0) ||
                                 (string.CompareOrdinal(initStateKey, "EtfPricePerformance") == 0)
                                ))
                            {
                                overlaysWrapper.AddRawCompareTSRequest(tickers, identityKeys);
                            }
                            break;

                        case "tsMainConsensus":
                            overlaysWrapper.AddRawMainTSRequest(tickers, identityKeys, dbTypes);
                            break;
                    }
                }
            }
            // All requests collected in the wrapper are serialized into one XML string.
            rawTStsRequestString = overlaysWrapper.ExtractRequestAsXml();

            return rawTStsRequestString;
        }
        /// <summary>
        /// Order matters: the date range is read from the raw response, the stored data is trimmed
        /// to baseDate/endDate, and only then are the series redrawn.
        /// </summary>
        private void FillDataByKeys()
        {
            InitBaseDate();
            InitDataByBaseDate();
            CorrectView();
        }
        /// <summary>
        /// Redrawing here means refilling the top chart's actual and consensus lines.
        /// </summary>
        protected override void CorrectView()
        {
            correctTopView();
        }

        /// <summary>
        /// Reads the main series' date column ("D") for the current local context; a missing
        /// request key throws KeyNotFoundException.
        /// </summary>
        private void InitBaseDate()
        {
            string requestKey = null;
            string mainKey = null;
            DataRow[] dRows = null;

            requestKey = keyFirstPart + localContext.currentGroupID;
            mainKey = "Main" + localContext.currentGroupID;
            dRows = dictOfRequestManagers[requestKey].GetResponseByKey(
                mainKey, mainKey, null, "tkrFakeCell", "D");

            // The first row is taken as the latest date and the last row as the earliest, so rows
            // are expected newest first. An empty response or an invalid date leaves the earlier
            // maxDate/minDate in place.
            if (dRows.Length != 0)
            {
                if (CommonFunctions.ValidateDate((string)dRows[0]["value"]))
                    maxDate = Convert.ToDateTime(dRows[0]["value"]);
                if (CommonFunctions.ValidateDate((string)dRows[dRows.Length - 1]["value"]))
                    minDate = Convert.ToDateTime(dRows[dRows.Length - 1]["value"]);
            }
        }
        /// <summary>
        /// Cuts the stored responses to the selected date window before the series are drawn.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                string requestKey = null;
                string mainKey = null;
                string mainConsKey = null;

                // The keys are built the same way as in InitBaseDate. The main series and the
                // PriceOpen, PriceHigh and PriceLow columns are cut to the baseDate..endDate
                // window.
                requestKey = keyFirstPart + localContext.currentGroupID;
                mainKey = "Main" + localContext.currentGroupID;
                mainConsKey = "MainConsensus" + localContext.currentGroupID;
                //baseDate - started date, endDate - ending date
                dictOfRequestManagers[requestKey].ClearDataByMinMaxDate(
                    baseDate, endDate, mainKey, mainKey, "tkrFakeCell");
                dictOfRequestManagers[requestKey].ClearDataByMinMaxDate(
                    baseDate, endDate, "PriceOpen", "PriceOpen", "tkrFakeCell");
                dictOfRequestManagers[requestKey].ClearDataByMinMaxDate(
                    baseDate, endDate, "PriceHigh", "PriceHigh", "tkrFakeCell");
                dictOfRequestManagers[requestKey].ClearDataByMinMaxDate(
                    baseDate, endDate, "PriceLow", "PriceLow", "tkrFakeCell");

                // The consensus data is trimmed by baseDate only, with no end bound.
                dictOfRequestManagers[requestKey].ClearDataByBaseDate(
                    baseDate, mainConsKey, mainConsKey, "tkrFakeCell");
            }
            catch (Exception ex)
            {
                // Any failure, including a missing request key, is shown to the user as the full
                // exception text and does not propagate.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Возвращаем название контекста состояния
        /// </summary>
        /// <param name="mainKey"></param>
        /// <returns>The title of context of state</returns>
        protected override string GetBaseName(string mainKey)
        {
            // An unknown key gives an empty title rather than an exception.
            if (dictOfMainActionDescription.ContainsKey(mainKey))
            {
                return dictOfMainActionDescription[mainKey].title;
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the chart header from the last saved settings file name and, when series exist, the
        /// start date.
        /// </summary>
        protected override void InitTitles()
        {

            string fileName=null;

            // The chart's name is the file name, without extension, of the last settings path for
            // the active environment.
            if (!Properties.Settings.Default.TEnvironment)
            {
                fileName = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastMFMainChartSettingsPath);
            }
            else
            {
                fileName = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastMFMainChartSettingsPathTE);
            }
            DateTime fromDate = baseDate;

            // With series present the header adds baseDate in MM/dd/yy form, as "name ( since date
            // )" or "Data since date". An empty name, "MFT__T" or "DefaultMFChart" counts as no
            // name, which without series leaves the header empty.
            if (dictOfMainSeries.Count > 0)
            {
                if ((fileName != null) && (fileName.Length != 0) &&
           (string.CompareOrdinal(fileName, "MFT__T") != 0) &&
           (string.CompareOrdinal(fileName, "DefaultMFChart") != 0))
                {
                    topChart.Header.Lines[0] = fileName + " ( since " + fromDate.ToString("MM/dd/yy") + " )";
                }
                else
                {
                    topChart.Header.Lines[0] = "Data since " + fromDate.ToString("MM/dd/yy");
                }
            }
            else
            {
                if ((fileName != null) && (fileName.Length != 0) && 
                    (string.CompareOrdinal( fileName , "MFT__T") != 0)&&
                     (string.CompareOrdinal(fileName, "DefaultMFChart") != 0))
                {
                    topChart.Header.Lines[0] = fileName;
                }
                else
                {
                    topChart.Header.Lines[0] = "";
                }
            }
        }

        /// <summary>
        /// Refreshes the top chart from the current local context's responses.
        /// </summary>
        private void correctTopView()
        {
            // get the actual values
            FillActualData("tkrFakeCell", this.dictOfMainSeries);
            // Actual values are filled first because the consensus step trims against, and
            // connects to, the last point of the main series.
            FillEstimateDataAndConnectToActual("tkrFakeCell",
                this.dictOfMainConsensusSeries, this.dictOfMainSeries);
        }

        /// <summary>
        /// Fills the consensus line for the current local context using its display mode, then
        /// joins it to the end of the actual line.
        /// </summary>
        private void FillEstimateDataAndConnectToActual(
            string cellName,
            Dictionary<string, Series> consencusDictionary,
            Dictionary<string, Series> mainDictionary)
        {
            DataRow[] dateArrayRows = null;
            DataRow[] valueArrayRows = null;

            string requestKey = keyFirstPart + localContext.currentGroupID;
            string consKey = "MainConsensus" + localContext.currentGroupID;
            string mainKey = "Main" + localContext.currentGroupID;

            StringBuilder errorRequestIdentityKeyList = new StringBuilder();
            int dpDataErrorRequestIdCount = 0;
            int dpDataErrorRequestColumnCount = 0;

            // Nothing is drawn unless a consensus series is registered for the current group.
            if (consencusDictionary.ContainsKey(consKey))
            {
                // Dates ("D") and values ("V") are fetched as compound arrays built from both the
                // main and consensus keys.
                dictOfRequestManagers[requestKey].GetCompaundDateArrayForInteractiveChart(
                    mainKey, mainKey, consKey, consKey,
                    cellName, "D",
                    ref errorRequestIdentityKeyList, null,
                    ref dpDataErrorRequestIdCount, ref dpDataErrorRequestColumnCount,
                    ref dateArrayRows);

                dictOfRequestManagers[requestKey].GetCompaundValueArrayForInteractiveChart(
                    mainKey, mainKey, consKey, consKey,
                    cellName, "V",
                    ref errorRequestIdentityKeyList, null,
                    ref dpDataErrorRequestIdCount, ref dpDataErrorRequestColumnCount,
                    ref valueArrayRows);

                // The consensus series must be a Line; any other series type throws
                // InvalidCastException at this cast.
                Line valueConsLine = (Line)consencusDictionary[consKey];
                valueConsLine.Clear();

                // The line stays empty when either array is empty or customEndDate is set.
                if ((dateArrayRows.Length != 0) && (valueArrayRows.Length != 0) && !customEndDate)
                {
                    valueConsLine.Clear();

                    // The display mode chooses the transformation: a growth line for performance,
                    // raw data for value, and percent change or absolute change over the cp or py
                    // period for the four period modes.
                    switch (localContext.displayAs)
                    {
                        case ContextBase.DisplayAs.performance:
                            CommonFunctions.DisplayGrowthLine(valueConsLine,
                                dateArrayRows, valueArrayRows, false); break;

                        case ContextBase.DisplayAs.value:
                            CommonFunctions.DisplayCompanyData(valueConsLine,
                               dateArrayRows, valueArrayRows, false); break;

                        case ContextBase.DisplayAs.prcChangeP2P:
                            CommonFunctions.DisplayCompanyDataPrcPeriod2Period((int)
                                KeyStatsCommonRequest.Periods.cp,
                                valueConsLine, dateArrayRows, valueArrayRows, false); break;
                        case ContextBase.DisplayAs.prcChangeP2PminYear:
                            CommonFunctions.DisplayCompanyDataPrcPeriod2Period((int)
                                KeyStatsCommonRequest.Periods.py,
                                valueConsLine, dateArrayRows, valueArrayRows, false); break;
                        case ContextBase.DisplayAs.changeP2P:
                            CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period((int)
                                KeyStatsCommonRequest.Periods.cp,
                                valueConsLine, dateArrayRows, valueArrayRows, false); break;
                        case ContextBase.DisplayAs.changeP2PminYear:
                            CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period((int)
                                KeyStatsCommonRequest.Periods.py,
                                valueConsLine, dateArrayRows, valueArrayRows, false); break;
                    }
                    string mainKeyLocal = "Main" + localContext.currentGroupID;
                    // consensus correction - connection of the first point to the last actual point
                    Line valueMainSeries = (Line)mainDictionary[mainKeyLocal];
                    int mainIndex = 0;
                    int cindex = 0;
                    // Joins the forecast to history. Walking the consensus points backwards, so
                    // RemoveAt never shifts an unvisited index, every point at or before the last
                    // actual X is dropped, then the last actual point is added. Example: last
                    // actual X 10 and consensus X 8, 10, 12, 14: 8 and 10 are removed, 12 and 14
                    // stay, and (10, last actual Y) is added. An empty main series skips this
                    // step.
                    if (valueMainSeries.YValues.Count > 0)
                    {
                        mainIndex = valueMainSeries.YValues.Count - 1;
                        cindex = valueConsLine.XValues.Count - 1;
                        for (; cindex >= 0; cindex--)
                        {
                            if (valueMainSeries.XValues[mainIndex] >= valueConsLine.XValues[cindex])
                            {
                                valueConsLine.XValues.RemoveAt(cindex);
                                valueConsLine.YValues.RemoveAt(cindex);
                            }
                        }
                        valueConsLine.Add(
                            valueMainSeries.XValues[mainIndex],
                            valueMainSeries.YValues[mainIndex]);
                    }
                }
            }
        }
    }
}
