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
                configContext.compareCode = compositesMap.key;
                configContext.compareCompositeID = (string)compositesMap.element["CompositesID"];
                configContext.compareCompositeName = (string)compositesMap.element["CompositesName"];
                SetLabelType(this.forLabel, "Composite");
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, (string)compositesMap.element["CompositesName"]);
                this.localAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();// Действие с ComparativeByComposites
            }
            compositesMap.Dispose();
            compositesMap = null;


        }
        private void AddIndicesTS()
        {
            IndexesMap indMap = new IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indMap.leftUltraExplorerBar, indMap.rightUltraExplorerBar);
            indMap.Init();
            if (indMap.ShowDialog() == DialogResult.OK)
            {
                this.localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();// Действие с ComparativeStock
                configContext.typeOfMainIndustry = indMap.key;
                configContext.mainIndustryAnalysisCode = indMap.key;
                SetLabelType(this.forLabel, configContext.typeOfMainIndustry);
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, requestManager.GetIndexName(indMap.key));
            }
            indMap.Dispose();
            indMap = null;

        }

        private void topChart_ClickSeries(object sender, Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            // Проверка на правую кнопку мыши
            if (e.Button == MouseButtons.Right)
            {
                // Если щелчок правой кнопкой мыши, прекратите выбирать эту серию
                return;
            }

            // Добавить/удалить серию в качестве выбранной
            AddRemoveSeriesAsSelected(s, null);

            // Exactly one selected series switches the panel into edit mode for it; zero or
            // several selected series fall back to adding a new series.
            if (dictOfMainSeriesSelected.Count == 1)
            {
                // Если выбранная серия одна, в качестве основной серии, подготовить и отобразить ее настройки
                baseLineExist = true;
                // Only a placeholder; the loop below never assigns it, so it stays unused.
                Line lineOfselectedMainLine = new Line();
                // Custom stays in place if the dictionary yields no item, and then no axis radio
                // button is checked in RestoreSelectedSettings.
                VerticalAxis selectedMainVerticalAxys = VerticalAxis.Custom;

                // The dictionary holds one entry here, so the loop runs once and sets
                // selectedMainKey, which RestoreSelectedSettings reads as its lookup key.
                foreach (KeyValuePair<string, Series> item in dictOfMainSeriesSelected)
                {
                    selectedMainKey = item.Key;
                    baseLineMainKey = item.Key;
                    selectedMainVerticalAxys = item.Value.VertAxis;

                    if (item.Value is Line)
                    {
                        lastSelectedColor = (item.Value as Line).Brush.Color;
                    }
                    else
                    {
                        // Series that are not Line, such as Candle, carry no single brush colour,
                        // so a fixed yellow stands in as the remembered colour.
                        lastSelectedColor = Color.FromArgb(236, 236, 0);
                    }


                }

                // The axis is passed in because the radio buttons are set from the series itself,
                // not from the saved context.
                this.RestoreSelectedSettings(selectedMainVerticalAxys);
            }
            else
            {
                // В противном случае сбросить подготовку к исполнению
                baseLineExist = false;
                // Clearing the key keeps a later update from writing into a series that is no
                // longer the only one selected.
                baseLineMainKey = null;
                this.addButton.Text = "Add";

                chartState = ChartState.tsNormal;
                if (checkBoxAutoScale.Checked)
                {
                    // With auto scale on, the interactive choices are rebuilt so the panel does
                    // not keep the values of the series that was deselected.
                    InitInteractiveChoises();
                }
            }

            // Redraw in both branches so the width changes made by AddRemoveSeriesAsSelected show
            // at once.
            DoDisplay();
        }

        /// <summary>
        /// Toggles a series in or out of the selection, using width as the marker: width 5 means
        /// selected. Lines go between 2 and 5, candles between 3 and 5. Selecting a series drops
        /// every earlier one, so at most one series is selected after this runs.
        /// </summary>
        private void AddRemoveSeriesAsSelected(Series s, string selectedKey)
        {
            // Добавить/удалить серию в качестве выбранной
            // !Если внутрь серии - добавить/удалить через key
            if (s != null)
            {
                // FindSeries and FindSeriesByKey set selectedMainLine, selectedMainKey and
                // selectedMainConsensusLine, which everything below reads.
                FindSeries(s);
            }
            else if (selectedKey != null)
            {
                FindSeriesByKey(selectedKey);
            }
            else
            {
                // With neither a series nor a key, nothing changes, and the button states below
                // are not refreshed either.
                return;
            }

            // These defaults hold only if selectedMainLine is neither Line nor Candle; then
            // seriesNewWidth stays 2 and the series counts as deselected.
            int seriesNewWidth = 2;
            int pointerNewWidth = 1;

            // Если определен вложенный ряд
            if (selectedMainLine != null)
            {
                if (selectedMainLine is Line)
                {
                    // Width 5 is read as "currently selected", so clicking it again switches it
                    // back to the normal width of 2.
                    if ((selectedMainLine as Line).LinePen.Width == 5)
                    {
                        seriesNewWidth = 2;
                    }
                    else
                    {
                        seriesNewWidth = 5;
                    }
                    (selectedMainLine as Line).LinePen.Width = seriesNewWidth;
                }
                else if (selectedMainLine is Candle)
                {
                    if ((selectedMainLine as Candle).CandleWidth == 5)
                    {
                        // A candle at rest is 3 wide, not 2, and its bar pointer pen goes back to
                        // 1.
                        seriesNewWidth = 3;
                        pointerNewWidth = 1;
                    }
                    else
                    {
                        seriesNewWidth = 5;
                        pointerNewWidth = 2;
                    }
                    (selectedMainLine as Candle).CandleWidth = seriesNewWidth;
                    // The pointer pen is changed only for the CandleBar style; other candle styles
                    // keep their pen width.
                    if ((selectedMainLine as Candle).Style == CandleStyles.CandleBar)
                    {
                        (selectedMainLine as Candle).Pointer.Pen.Width = pointerNewWidth;
                    }
                }

                // A width of 5 means this click selected the series.
                if (seriesNewWidth == 5)
                {
                    // Если теперь (уже после изменения) толщина прекрасно выделяемой линии равна 5 (максимально), то убрать выделение (уменьшить толщину до 2) сразу со всех остальных линий, которые были выделены до этого
                    foreach (KeyValuePair<string, Series> item in dictOfMainSeriesSelected)
                    {
                        // The earlier selected series are reset to their rest widths, and the one
                        // just selected is reset too; its width-5 highlight holds only if it was
                        // not already in the dictionary.
                        if (item.Value is Line)
                        {
                            (item.Value as Line).LinePen.Width = 2;
                        }
                        else if (item.Value is Candle)
                        {
                            (item.Value as Candle).CandleWidth = 3;
                        }
                    }
                    // Clear before Add, so the dictionary ends with the one new series and Add
                    // never throws on a key that already exists.
                    dictOfMainSeriesSelected.Clear();
                    // после чего очистить список редактируемых линий, после чего добавить в этот список выбранную основную линию
                    dictOfMainSeriesSelected.Add(selectedMainKey, selectedMainLine);
                }
                else
                {
                    // В противном случае удаление выбранной линии из списка выделенных
                    dictOfMainSeriesSelected.Remove(selectedMainKey);

                    // Nulling both fields after removal keeps a later update from acting on a
                    // series that has been deselected.
                    selectedMainLine = null;
                    selectedMainKey = null;
                }
            }

            // Проверить, нужно ли подсветить вложенную консенсусную строку
            if (selectedMainConsensusLine != null &&
                selectedMainConsensusLine is Line &&
                selectedMainConsensusLine is Line)
            {
                // The consensus line is toggled on its own width, so it can end up out of step
                // with its main line if the two started at different widths.
                if ((selectedMainConsensusLine as Line).LinePen.Width == 5)
                {
                    seriesNewWidth = 2;
                }
                else
                {
                    seriesNewWidth = 5;
                }
                (selectedMainConsensusLine as Line).LinePen.Width = seriesNewWidth;
            }

            // В любом случае включить или отключить кнопки контроля сериалов !OnOff
            ClearSelectedButton.Enabled = (dictOfMainSeriesSelected.Count > 0) ? true : false;
            // The delete and clear buttons are only enabled while something is selected.
            this.buttonDeleteSelectedFromTech.Enabled = (dictOfMainSeriesSelected.Count > 0) ? true : false;
            // The grey text is set by hand along with Enabled so the disabled button reads the
            // same as other disabled controls.
            ClearSelectedButton.ForeColor = (ClearSelectedButton.Enabled == false) ? Color.Gray : Color.Black;
        }



        /// <summary>
        /// Fills the panel from the saved action and context of the selected main series, and from
        /// its relative series if there is one. restoreTime is true for the whole run so
        /// control-change handlers can tell a restore from a user edit; finally resets it even if
        /// an exception is thrown.
        /// </summary>
        private void RestoreSelectedSettings(VerticalAxis vertAxis)
        {
            // Восстановить для интерфейса параметры сохраненного в kit-файле действия ActionDescription и его контекста ContextBase
            try
            {
                this.restoreTime = true;
                string actKey = null;

                // selectedMainKey must be set before this is called; a null key makes ContainsKey
                // throw ArgumentNullException, and finally still clears restoreTime.
                actKey = selectedMainKey;

                // Если есть отображаемое действие
                if (dictOfMainActionDescription.ContainsKey(actKey))
                {
                    // Клонировать его описание
                    ActionDescription actDescr = dictOfMainActionDescription[actKey].Clone();
                    // и клонировать исполняемое описание внутри исполняющего менеджера, которое соответствует  (из контекста)
                    ActionDescription actExecutable = mainForm.executeManager.GetActionByKey(actDescr.executeElementInd);
                    // The title comes from the live executable action, not the saved copy, so the
                    // name shown follows the current action list.
                    actDescr.title = String.Copy(actExecutable.title);

                    // Определить ключ контекста - также, как и при сохранении в TS_Workshop.AddTimeSeries
                    string ctxKey = actKey.Replace("Main", actDescr.initStateKey);
                    // И получить его как контекст для основной линии
                    if (dictOfMainContextBase.ContainsKey(ctxKey))
                    {
                        // The context key is the series key with "Main" replaced by the action's
                        // initStateKey, for example "Main3" with "EPS10" gives "EPS103".
                        ContextBase ctxBase = dictOfMainContextBase[ctxKey];
                        // Разбор состояния

                        switch (ctxBase.internalState)
                        {
                            case ContextBase.InternalState.stockTicker:
                                // Действие с stockTicker might be either EPS or Dividends
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                tickerRadioButton.Checked = true;
                                break;

                            case ContextBase.InternalState.tickerETF:
                                // Действие с tickerETF
                                EtfTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;

                            case ContextBase.InternalState.tickerMF:
                                // Действие с tickerMF
                                MFTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;

                            case ContextBase.InternalState.indices:
                                // Действие с Indexes
                                indicesRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;


                            case ContextBase.InternalState.industry:
                                // Действие с Industry
                                aggregateRadioButton.Checked = true;
                                // Industry leaves the name box alone here; the name is looked up
                                // from the industry code further down.
                                break;

                            case ContextBase.InternalState.economic:
                                // Действие с economic
                                economicsOvrRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.economicMainTicker;
                                break;

                        }



                        // The saved price format is used only for stock and ETF tickers, and only
                        // when one was saved.
                        if ((tickerRadioButton.Checked || EtfTickerRadioButton.Checked) && ctxBase.pricePresentAs != ContextBase.PricePresentAs.prcUnknown)
                        {
                            //Цена тикера в виде графика или свечей или бара
                            comboBoxDisplay.SelectedIndex = 1;
                            switch (ctxBase.pricePresentAs)
                            {
                                case ContextBase.PricePresentAs.prcCandlesticks:
                                    comboBoxPriceAs.SelectedIndex = 0;
                                    break;
                                case ContextBase.PricePresentAs.prcOHLCBars:
                                    comboBoxPriceAs.SelectedIndex = 1;
                                    break;
                                case ContextBase.PricePresentAs.prcLine:
                                    comboBoxPriceAs.SelectedIndex = 2;
                                    break;
                            }

                            ovrPriceRadioButton.Checked = !ctxBase.itIsPricePlusDividend;
                            pricePlusDivRadioButton.Checked = ctxBase.itIsPricePlusDividend;
                            // Volume can only go with the plain price view; price plus dividend
                            // always clears it.
                            ovrPriceRadioButtonAndVolume.Checked = !ctxBase.itIsPricePlusDividend ? ctxBase.viewVolume : false;

                            groupBoxPriceAs.Enabled = ctxBase.itIsPricePlusDividend ? false : true;
                            if (groupBoxPriceAs.Enabled == false)
                            {
                                // Price plus dividend can only be drawn as a line, which is index
                                // 2, so the format box is locked there.
                                comboBoxPriceAs.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            //Цена тикера в виде графика или изменение года на год
                            groupBoxPriceAs.Enabled = false;
                            // A context key containing "Performance" means price performance; any
                            // other key is treated as a valuation or fundamental series.
                            ovrPriceRadioButton.Checked = actDescr.initStateKey.Contains("Performance");
                            if (!ovrPriceRadioButton.Checked)
                            {
                                // The holder key decides which of the two radio buttons applies;
                                // anything without "Valuation" falls to fundamental.
                                if (actExecutable.keyOfHolder.Contains("Valuation"))
                                {
                                    valuationRadioButton.Checked = true;
                                }
                                else
                                {
                                    fundamentalRadioButton.Checked = true;
                                }
                                // Это предсказание
                                TimeSeriesNameTextBox.Text = actExecutable.title;
                            }
                            else if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                            {
                                // Включить цену и том
                                ovrPriceRadioButtonAndVolume.Checked = ctxBase.viewVolume;
                            }

                            // Mutual funds are always shown as price plus dividend, whatever the
                            // saved flag says.
                            if (MFTickerRadioButton.Checked)
                            {
                                pricePlusDivRadioButton.Checked = true;
                                ovrPriceRadioButton.Checked = false;
                            }

                            if (aggregateRadioButton.Checked)
                            {
                                // Восстановить имя индустрии в текстбоксе
                                string selectedName = null;
                                switch (ctxBase.typeOfMainIndustry)
                                {
                                    case "SECT":
                                        selectedName = CommonFunctions.GetXSectorName(ctxBase.mainIndustryAnalysisCode);
                                        break;

                                    case "XIND":
                                        selectedName = CommonFunctions.GetXIndustryName(ctxBase.mainIndustryAnalysisCode);
                                        break;

                                    case "MIND":
                                        selectedName = CommonFunctions.GetMIndustryName(ctxBase.mainIndustryAnalysisCode);
                                        break;
                                }
                                // Unknown industry types leave the name box unchanged rather than
                                // blank.
                                if (selectedName != null)
                                {
                                    nameOfDisplayTextBox.Text = selectedName;
                                }
                            }

                            if (indicesRadioButton.Checked)
                            {
                                // Похоже, что тип и ключ будут установлены с начальным контекстом, однако имя не устанавливается
                                this.nameOfDisplayTextBox.Text = this.requestManager.GetIndexName(ctxBase.mainIndustryAnalysisCode);
                            }

                            if (economicsOvrRadioButton.Checked)
                            {
                                // Восстановить имя экономического индикатора
                                DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (ctxBase.economicMainTicker ?? "").Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                if (rows.Length != 0)
                                {
                                    this.nameOfDisplayTextBox.Text = (string)rows[0]["DisplayName"];
                                }
                            }
                        }

                        if (dictOfMainRelativeActionDescription.ContainsKey(actKey))
                        {
                            // The display list is swapped between the absolute and relative tables
                            // before an index is chosen, because the same index means different
                            // items in each.
                            AssighntTableToPresentation(comboBoxDisplay, true, dataTransfAbsoluteTable, dataTransfRelativeTable);
                        }
                        else
                        {
                            AssighntTableToPresentation(comboBoxDisplay, false, dataTransfAbsoluteTable, dataTransfRelativeTable);
                        }


                        // Absolute and relative values share index numbers; each is correct only
                        // for the table loaded just above.
                        switch (ctxBase.displayAs)
                        {
                            // Абсолютные
                            case ContextBase.DisplayAs.performance:
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                            case ContextBase.DisplayAs.value:
                                comboBoxDisplay.SelectedIndex = 1;
                                break;
                            case ContextBase.DisplayAs.changeP2P:
                                comboBoxDisplay.SelectedIndex = 2;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2P:
                                comboBoxDisplay.SelectedIndex = 3;
                                break;
                            case ContextBase.DisplayAs.absExcess3MoPrc:
                                comboBoxDisplay.SelectedIndex = 4;
                                break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                comboBoxDisplay.SelectedIndex = 5;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                comboBoxDisplay.SelectedIndex = 6;
                                break;
                            case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 7;
                                break;


                            // Относительные
                            case ContextBase.DisplayAs.relativeRatio:
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                            case ContextBase.DisplayAs.relativeDifference:
                                comboBoxDisplay.SelectedIndex = 1;
                                break;
                            case ContextBase.DisplayAs.relativePerformance:
                                comboBoxDisplay.SelectedIndex = 2;
                                break;
                            case ContextBase.DisplayAs.relative3MoPrcChange:
                                comboBoxDisplay.SelectedIndex = 3;
                                break;
                            case ContextBase.DisplayAs.relative3MoDiff:
                                comboBoxDisplay.SelectedIndex = 4;
                                break;
                            case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                comboBoxDisplay.SelectedIndex = 5;
                                break;
                            case ContextBase.DisplayAs.relative1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 6;
                                break;
                            case ContextBase.DisplayAs.relative1YrDiff:
                                comboBoxDisplay.SelectedIndex = 7;
                                break;
                            case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 8;
                                break;
                            default:
                                // Any value not listed falls back to the first item so the combo
                                // never keeps an index from the previous series.
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                        }



                        // Отобразить вертикальную ось для выделенной линии
                        if(!checkBoxAutoScale.Checked)
                        {
                            // Axis radio buttons are only shown for manual scaling; with auto
                            // scale the axis choice is left as it is.
                            switch (vertAxis)
                            {
                                case VerticalAxis.Both:
                                    radioButtonBothAxis.Checked = true;
                                    break;

                                case VerticalAxis.Left:
                                    radioButtonLeftAxis.Checked = true;
                                    break;

                                case VerticalAxis.Right:
                                    radioButtonRightAxis.Checked = true;
                                    break;
                            }
                        }
                        

                      // Copies are kept so edits in the panel do not change the saved descriptions
                      // until Update is applied.
                      localAction = actDescr.Clone();
                        configContext = ctxBase.Clone();


                        // Попытки восстановить для интерфейса параметры действия контекста ActionDescription и его ContextBase для второго relative...
                        actKey = selectedMainKey;
                        if (dictOfMainRelativeActionDescription.ContainsKey(actKey))
                        {
                            // Если есть отображаемое действие

                            ActionDescription actRelativeDescr = dictOfMainRelativeActionDescription[actKey];

                            ActionDescription actRelativeExecutable = mainForm.executeManager.GetActionByKey(actRelativeDescr.executeElementInd);
                            // This writes the live title into the stored relative description
                            // itself, since it is not cloned first.
                            actRelativeDescr.title = String.Copy(actRelativeExecutable.title);

                            // Определить ключ контекста - также, как и при сохранении в TS_Workshop.AddTimeSeries
                            string ctxRelativeKey = actKey.Replace("Main", actRelativeDescr.initStateKey);

                            // И получить его как контекст для второй линии
                            if (dictOfMainRelativeContextBase.ContainsKey(ctxRelativeKey))
                            {
                                ContextBase ctxRelativeBase = dictOfMainRelativeContextBase[ctxRelativeKey];

                                this.localRelativeAction = actRelativeDescr.Clone();
                                this.configRelativeContext = ctxRelativeBase.Clone();
                                // restoreRelative is set only while the comparison combo is
                                // filled, so its change handler can skip resetting the context.
                                this.restoreRelative = true;

                                //Тип отноительного сопоставления
                                switch (this.configRelativeContext.internalState)
                                {
                                    case ContextBase.InternalState.stockTicker:

                                        // Действие с stockTicker
                                        this.comboBoxRelativeTo.SelectedIndex = 1;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;

                                        break;

                                    case ContextBase.InternalState.tickerMF:
                                        // Действие с tickerMF
                                        this.comboBoxRelativeTo.SelectedIndex = 2;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;

                                    case ContextBase.InternalState.tickerETF:
                                        // Действие с tickerETF
                                        this.comboBoxRelativeTo.SelectedIndex = 3;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;

                                    case ContextBase.InternalState.industry:
                                        // Действие с Industry
                                        this.comboBoxRelativeTo.SelectedIndex = 4;

                                        string selectedName = null;
                                        switch (configRelativeContext.typeOfMainIndustry)
                                        {
                                            case "SECT":
                                                selectedName = CommonFunctions.GetXSectorName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;

                                            case "XIND":
                                                selectedName = CommonFunctions.GetXIndustryName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;

                                            case "MIND":
                                                selectedName = CommonFunctions.GetMIndustryName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;
                                        }
                                        if (selectedName != null)
                                        {
                                            this.relativeToNameTextBox.Text = selectedName;
                                        }

                                        break;

                                    case ContextBase.InternalState.indices:
                                        // Действие с Index
                                        this.comboBoxRelativeTo.SelectedIndex = 5;
                                        this.relativeToNameTextBox.Text = this.requestManager.GetIndexName(configRelativeContext.mainIndustryAnalysisCode);

                                        break;

                                    case ContextBase.InternalState.economic:
                                        // Действие с economic
                                        this.comboBoxRelativeTo.SelectedIndex = 6;
                                        DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (configRelativeContext.economicMainTicker ?? "").Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                        if (rows.Length != 0)
                                        {
                                            this.relativeToNameTextBox.Text = (string)rows[0]["DisplayName"];
                                        }

                                        break;
                                }
                                // Cleared at once so later user changes in the comparison combo
                                // are handled as normal edits.
                                this.restoreRelative = false;
                            }
                        }

                        else
                        {
                            // Если нет относительного, то вернуться в комбо-ящик и установить пустой элемент (первый)
                            this.comboBoxRelativeTo.SelectedIndex = 0;
                            // И установить в понимание выбранного в комбо-ящике, что выбран первый элемент (откат)
                            this.localRelativeAction = null;
                        }
                    }


                    // Изменить режим кнопки и установить его состояние в понимание выбранного контекста, что идет восстановление выбранных параметров, что идет обновление графика
                    this.addButton.Text = "Update";
                    // Update mode is set only when a saved description exists for the key;
                    // otherwise the button keeps its current text.
                    this.chartState = ChartState.tsUpdate;

                }
            }
            finally
            {
                this.restoreTime = false;
            }
        }


        private void choiseTimeSeriesButton_Click(object sender, System.EventArgs e)
        {
            #region Choise Time Series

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
                // Only the fundamental path gets the extra EPS node in the selection tree.
                addEPS10 = true;
            }
            else if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
            {
                // Performance or Price and/or Volume
            }


            // Отображение окна выбора показателя
            if (act != null && !ovrPriceRadioButton.Checked && !ovrPriceRadioButtonAndVolume.Checked && !pricePlusDivRadioButton.Checked)
            {
                // The dialog opens only for valuation or fundamental; the price views need no
                // series picked here.
                ShowMore(mainForm, act, addEPS10, ref localAction, comboBoxDisplay, TimeSeriesNameTextBox);
                this.choiseCategoryButton.Enabled = true;
            }

            #endregion



        }

        /// <summary>
        /// Opens the series selection dialog built from the action's navigation path. The tree is
        /// changed before Init so the added nodes show up in the dialog.
        /// </summary>
        internal static void ShowMore(MainForm mainForm, ActionDescription act, bool addEPS10, ref ActionDescription localAction, ComboBox comboBoxDisplay, TextBox TimeSeriesNameTextBox)
        {
            LansaroLocalMap locMap = null;
            locMap = new LansaroLocalMap();

            // включать здесь чудо-вставку консенсус-break
            //заменить act на self в соотв. со значением консенсус-break
            ActionDescription self = null;
            // Only the first 7 characters of the path are used to pick the navigation branch, so
            // the path must be at least 7 long or Substring throws.
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(locMap.leftUltraExplorerBar, act.path.Substring(0, 7), true, false, true); // Содержимое навигационного леера 3-го уровня в левый леер без тегов, также с очисткой леера
            if (addEPS10)
            {
                UltraTreeNode uNode = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Named29560f908ea4de9e9cfce2e6a7fa48");
                if (uNode != null)
                {
                    UltraTreeNode addToNode = null;
                    // The tree is taken as the first control of the first left group; if it is not
                    // an UltraTree, the added nodes are silently skipped.
                    UltraTree uTree = (locMap.leftUltraExplorerBar.Groups[0].Container.Controls[0]) as UltraTree;

                    if (uTree != null)
                    {
                        // The EPS node goes first under the last root node; with no root nodes the
                        // index is -1 and this throws.
                        addToNode = uTree.Nodes[uTree.Nodes.Count - 1];
                        addToNode.Nodes.Insert(0, uNode);
                    }
                }
            }
            else
            {
                self = mainForm.executeManager.GetActionByGUID("Name82bdd8c7eca14a4f9dbd75dc76116947").Clone();
                ActionDescription consensusBreak = mainForm.executeManager.GetActionByGUID("Namec02c13a80e9940339609a60f33be76a2").Clone();

                UltraTreeNode uNodeCB = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Name82bdd8c7eca14a4f9dbd75dc76116947");
                UltraTreeNode uNodeConsB = mainForm.navigationManagerForStockTickers.CreateNodeByGuid("Namec02c13a80e9940339609a60f33be76a2");

                if (uNodeCB != null && uNodeConsB != null)
                {
                    UltraTree uTree = (locMap.leftUltraExplorerBar.Groups[0].Container.Controls[0]) as UltraTree;
                    if (uTree != null)
                    {
                        // Inserting the consensus node and then the other node at 0 leaves the
                        // other node first and consensus second.
                        uTree.Nodes.Insert(0, uNodeConsB);
                        uTree.Nodes.Insert(0, uNodeCB);
                    }

                }
            }

            locMap.Init();
            // "000" is the starting key used when no preset action is chosen, which is the EPS
            // path.
            locMap.currentKey = (self != null) ? self.executeElementInd : "000";
            if (locMap.ShowDialog() == DialogResult.OK)
            {
                localAction = mainForm.executeManager.GetActionByKey(locMap.key).Clone();
                // An EPS pick forces display index 1 so it opens in the view that goes with EPS.
                if (localAction.initStateKey == "EPS10") comboBoxDisplay.SelectedIndex = 1; // при выборе EPS выбирается такой вид отображения Displayed As как Change P/E  - 10/08/2014
                TimeSeriesNameTextBox.Text = localAction.title;
                
            }
            // The dialog is disposed whether or not OK was pressed.
            locMap.Dispose();
            locMap = null;
            


        }

        /// <summary>
        /// Sends the category click to the picker for the checked source type. Add is enabled even
        /// if the dialog is cancelled.
        /// </summary>
        private void choiseCategoryButton_Click(object sender, EventArgs e)
        {
            if (economicsOvrRadioButton.Checked)
            {
                AddEconomicTS();
            }
            else if (indicesRadioButton.Checked)
            {
                AddIndicesTS();
            }
            else if (aggregateRadioButton.Checked)
            {
                AddAgregateTS();
            }
            else if (tickerRadioButton.Checked)
            {
                ChoiseTicker();
            }
            else if (EtfTickerRadioButton.Checked)
            {
                ChoiseETF();
            }
            else if (MFTickerRadioButton.Checked)
            {
                ChoiseMF();
            }

            this.addButton.Enabled = true;
        }

        private void ChoiseMF()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            TickerListLookUpMF chMap = new TickerListLookUpMF();
            chMap.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
            chMap.parent = (MainForm)CommonFunctions.main;

            // The wait cursor covers loading the full fund list, which can be slow; an exception
            // there leaves the wait cursor showing.
            this.Cursor = Cursors.WaitCursor;
            chMap.InitSearchByFullUniverseList();
            this.Cursor = Cursors.Default;

            if (chMap.ShowDialog() == DialogResult.OK)
            {
                this.nameOfDisplayTextBox.Text = chMap.tickerToSet;
            }
        }

        private void ChoiseETF()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            ETFExplorer etfMap = new ETFExplorer();
            CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(etfMap.leftUltraExplorerBar, etfMap.rightUltraExplorerBar);
            etfMap.Init();
            if (etfMap.ShowDialog() == DialogResult.OK)
            {
                nameOfDisplayTextBox.Text = etfMap.key;
            }
        }

        private void ChoiseTicker()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            TickerListLookUp chMap = new TickerListLookUp();
            chMap.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
            chMap.parent = (CommonFunctions.main as MainForm);

            this.Cursor = Cursors.WaitCursor;
            chMap.InitSearchByFullUniverseList();
            this.Cursor = Cursors.Default;

            if (chMap.ShowDialog() == DialogResult.OK)
            {
                // The ticker dialog can hand off to the industry explorer, and then the name comes
                // from the aggregate it picks instead.
                if (chMap.startAggExplorer == true)
                {
                    IndustryExplorer indExp = new IndustryExplorer();
                    indExp.mainForm = (CommonFunctions.main as MainForm);
                    if (indExp.ShowDialog() == DialogResult.OK)
                    {
                        this.nameOfDisplayTextBox.Text = indExp.selectedAggTicker;
                    }

                }
                else
                {
                    this.nameOfDisplayTextBox.Text = chMap.tickerToSet;
                }
            }
        }
    }
}
