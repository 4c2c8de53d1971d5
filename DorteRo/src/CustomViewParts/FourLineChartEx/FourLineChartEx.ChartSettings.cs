/*
 * Saves and restores the settings of a four-line chart control as a small XML file with a ".part"
 * extension. SaveCurrentChartsSetings and LoadCurrentChartsSetings each work out a file path from
 * the custom view's description table, or fall back to a fixed temp name under the user root
 * directory. They then pass that path to BuildDescriptionAndSave or DoLoadCurrentChartSetings. The
 * file has one section per setting kind (action, context, relative flag, axis inversion,
 * mean/median plot flags, log scale), with entries only for line slots 1–4 that hold an action.
 * Loading first resets all four lines to their defaults and then applies the sections in that
 * order. Both save and load catch exceptions and return quietly, leaving whatever state had been
 * reached.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;
using Steema.TeeChart.Drawing;
using Steema.TeeChart;

using DorteRo;
using DorteRo.CustomViewParts;
using DorteRo.Constants;
using DorteRo.BaseControls;


using System.Xml;
using System.IO;


namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx : DorteRo.BaseControls.BaseHolderControl
    {

        /// <summary>
        /// Works out the target file and writes the current settings there. A non-null
        /// pathToDescription supplies both the directory and the base name. Otherwise both come
        /// from the layoutDescription column of the first row of the "customView" table. Example:
        /// pathToDescription "C:\v\My.xml" with a panel named "panelTR" gives
        /// "C:\v\FourLinesMypanelTR.part". A panel named "panelTL" (any case) or a null panel gives
        /// "C:\v\FourLinesMy.part". Any exception, including one from the file write, is caught and
        /// the method returns without reporting it.
        /// </summary>
        public void SaveCurrentChartsSetings(
            string pathToDescription,
            Panel panel)
        {
            // t stays null when whoI is neither the design-time nor the runtime custom-view case,
            // so fileNameOnly stays null and the temp path below is used.
            DataTable t = null;
            string fileNameOnly = null;
            string fullNameToSave = null;

            try
            {
                // A supplied path wins even when it yields an empty base name. For example,
                // "C:\dir\.xml" gives "", which then falls through to the temp name.
                if (pathToDescription != null)
                {
                    fileNameOnly = Path.GetFileNameWithoutExtension(pathToDescription);
                }
                else
                {
                    // The description table comes from the designer in design time and from the
                    // holder's view when part of a custom view.
                    if (whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
                    {
                        t = customHolder.disigner.customViewDescription.Tables["customView"];
                    }

                    else if (whoI == BaseHolderControl.whoIam.partOfCustomView)
                    {
                        t = customHolder.viewDescription.Tables["customView"];
                    }

                    // Only the first row is consulted. A DBNull or whitespace-only
                    // layoutDescription leaves fileNameOnly null.
                    if (t != null && t.Rows.Count > 0)
                    {
                        if (!(t.Rows[0]["layoutDescription"] is DBNull) &&
                            ((string)t.Rows[0]["layoutDescription"]).Trim().Length > 0)
                        {
                            fileNameOnly = Path.GetFileNameWithoutExtension((string)t.Rows[0]["layoutDescription"]);
                        }
                    }
                }

                // Fallback target is userRootDir\LANSARO51\FourLinesFourLineTemp.part. Setting
                // fullNameToSave here also skips the branch below, so the temp file never gets a
                // panel suffix.
                if (fileNameOnly == null || fileNameOnly.Trim().Length == 0)
                {
                    fileNameOnly = "FourLineTemp";
                    fullNameToSave = ConstantsHolder.userRootDir + "\\LANSARO51" + "\\" + "FourLines" + fileNameOnly + ".part";
                }

                if (fullNameToSave == null)
                {
                    string pathToDir = null;
                    // With no pathToDescription, reaching this point means fileNameOnly came from
                    // t, so t is non-null and row 0 has a non-empty layoutDescription.
                    if (pathToDescription == null)
                    {
                        pathToDir = Path.GetDirectoryName((string)t.Rows[0]["layoutDescription"]);
                    }
                    else
                    {
                        pathToDir = Path.GetDirectoryName(pathToDescription);
                    }

                    string panelPart = "";
                    // The name comparison is case-insensitive through ToLower. A null panel and
                    // the top-left panel both produce the unsuffixed name, which matches what
                    // LoadCurrentChartsSetings builds when activePanelOnLoadTime is null or
                    // top-left.
                    if (panel != null && panel.Name.ToLower() != "paneltl")
                    {
                        panelPart = panel.Name;
                    }

                    fullNameToSave = pathToDir + "\\" + "FourLines" + fileNameOnly + panelPart + ".part";
                }

                BuildDescriptionAndSave(fullNameToSave);

            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Builds the XML as text by concatenation: a root element with six sections (rootAction,
        /// rootContext, rootRelative, rootInverted, rootPlot, rootScale). Every section writes an
        /// entry for line N only when actLineN is non-null, so a line without an action leaves no
        /// trace anywhere and keeps its reset defaults on load. Context entries use the key
        /// "contextLineN"; all other sections use "actLineN". DoLoadCurrentChartSetings matches on
        /// exactly these keys.
        /// </summary>
        private void BuildDescriptionAndSave(string path)
        {
            StringBuilder stBuilder = new StringBuilder();
            stBuilder.Append("<root>");
            stBuilder.Append("<rootAction>");
            if (actLine1 != null)
            {
                // The action's AsString text is embedded as raw markup inside Value. The loader
                // reads it back through InnerXml and ActionDescription.FromString.
                stBuilder.AppendFormat("<Action><Key>{0}</Key><Value>{1}</Value></Action>", "actLine1", actLine1.AsString());
            }
            if (actLine2 != null)
            {
                stBuilder.AppendFormat("<Action><Key>{0}</Key><Value>{1}</Value></Action>", "actLine2", actLine2.AsString());
            }
            if (actLine3 != null)
            {
                stBuilder.AppendFormat("<Action><Key>{0}</Key><Value>{1}</Value></Action>", "actLine3", actLine3.AsString());
            }
            if (actLine4 != null)
            {
                stBuilder.AppendFormat("<Action><Key>{0}</Key><Value>{1}</Value></Action>", "actLine4", actLine4.AsString());
            }

            stBuilder.Append("</rootAction>");
            // tickerChangedBack must be cleared before each context block, because each block only
            // ever sets it to true.
            bool tickerChangedBack = false;
            stBuilder.Append("<rootContext>");
            if (actLine1 != null)
            {
                // When a line follows the same ticker as the main context, the literal
                // "MainTicker" is written instead. On load the line then takes whatever ticker the
                // main context has at that time. The live contextLine1 is changed only for the
                // AsString call and is put back right after it.
                if (contextLine1.ticker == context.ticker)
                {
                    contextLine1.ticker = "MainTicker";
                    tickerChangedBack = true;
                }
                stBuilder.AppendFormat("<Context><Key>{0}</Key><Value>{1}</Value></Context>", "contextLine1", contextLine1.AsString());
                if (tickerChangedBack)
                {
                    contextLine1.ticker = context.ticker;
                }
            }
            tickerChangedBack = false;

            if (actLine2 != null)
            {
                if (contextLine2.ticker == context.ticker)
                {
                    contextLine2.ticker = "MainTicker";
                    tickerChangedBack = true;
                }
                stBuilder.AppendFormat("<Context><Key>{0}</Key><Value>{1}</Value></Context>", "contextLine2", contextLine2.AsString());
                if (tickerChangedBack)
                {
                    contextLine2.ticker = context.ticker;
                }
            }
            tickerChangedBack = false;

            if (actLine3 != null)
            {
                if (contextLine3.ticker == context.ticker)
                {
                    contextLine3.ticker = "MainTicker";
                    tickerChangedBack = true;
                }
                stBuilder.AppendFormat("<Context><Key>{0}</Key><Value>{1}</Value></Context>", "contextLine3", contextLine3.AsString());
                if (tickerChangedBack)
                {
                    contextLine3.ticker = context.ticker;
                }
            }
            tickerChangedBack = false;

            if (actLine4 != null)
            {
                if (contextLine4.ticker == context.ticker)
                {
                    contextLine4.ticker = "MainTicker";
                    tickerChangedBack = true;
                }
                stBuilder.AppendFormat("<Context><Key>{0}</Key><Value>{1}</Value></Context>", "contextLine4", contextLine4.AsString());
                if (tickerChangedBack)
                {
                    contextLine4.ticker = context.ticker;
                }
            }
            stBuilder.Append("</rootContext>");

            stBuilder.Append("<rootRelative>");
            if (actLine1 != null)
            {
                // The relative flag is read from the checkBoxRelativeN controls, not from the
                // facade check boxes. The loader writes both from this one value.
                stBuilder.AppendFormat("<Relative><Key>{0}</Key><Value>{1}</Value></Relative>",
                                       "actLine1", checkBoxRelative1.Checked.ToString());
            }
            if (actLine2 != null)
            {
                stBuilder.AppendFormat("<Relative><Key>{0}</Key><Value>{1}</Value></Relative>",
                                       "actLine2", checkBoxRelative2.Checked.ToString());
            }
            if (actLine3 != null)
            {
                stBuilder.AppendFormat("<Relative><Key>{0}</Key><Value>{1}</Value></Relative>",
                                       "actLine3", checkBoxRelative3.Checked.ToString());
            }
            if (actLine4 != null)
            {
                stBuilder.AppendFormat("<Relative><Key>{0}</Key><Value>{1}</Value></Relative>",
                                       "actLine4", checkBoxRelative4.Checked.ToString());
            }
            stBuilder.Append("</rootRelative>");

            stBuilder.Append("<rootInverted>");

            if (actLine1 != null)
            {
                stBuilder.AppendFormat("<Inverted><Key>{0}</Key><Value>{1}</Value></Inverted>",
                                        "actLine1", topChart.Axes.Left.Inverted.ToString());
            }
            if (actLine2 != null)
            {
                stBuilder.AppendFormat("<Inverted><Key>{0}</Key><Value>{1}</Value></Inverted>",
                                        "actLine2", axis1.Inverted.ToString());
            }
            if (actLine3 != null)
            {
                stBuilder.AppendFormat("<Inverted><Key>{0}</Key><Value>{1}</Value></Inverted>",
                                        "actLine3", axis2.Inverted.ToString());
            }
            if (actLine4 != null)
            {
                stBuilder.AppendFormat("<Inverted><Key>{0}</Key><Value>{1}</Value></Inverted>",
                                        "actLine4", axis3.Inverted.ToString());
            }

            stBuilder.Append("</rootInverted>");

            stBuilder.Append("<rootPlot>");
            if (actLine1 != null)
            {
                // bool.ToString gives "True" or "False", which Boolean.Parse accepts on load. Each
                // Plot entry always carries both Mean and Median nodes.
                stBuilder.AppendFormat("<Plot><Key>{0}</Key><Mean>{1}</Mean><Median>{2}</Median></Plot>",
                                        "actLine1", showMean_1.ToString(), showMedian_1.ToString());
            }
            if (actLine2 != null)
            {
                stBuilder.AppendFormat("<Plot><Key>{0}</Key><Mean>{1}</Mean><Median>{2}</Median></Plot>",
                                        "actLine2", showMean_2.ToString(), showMedian_2.ToString());
            }
            if (actLine3 != null)
            {
                stBuilder.AppendFormat("<Plot><Key>{0}</Key><Mean>{1}</Mean><Median>{2}</Median></Plot>",
                                        "actLine3", showMean_3.ToString(), showMedian_3.ToString());
            }
            if (actLine4 != null)
            {
                stBuilder.AppendFormat("<Plot><Key>{0}</Key><Mean>{1}</Mean><Median>{2}</Median></Plot>",
                                        "actLine4", showMean_4.ToString(), showMedian_4.ToString());
            }

            stBuilder.Append("</rootPlot>");

            stBuilder.Append("<rootScale>");

            // Масштаб
            if (actLine1 != null)
            {
                stBuilder.AppendFormat("<Scale><Key>{0}</Key><Log>{1}</Log></Scale>",
                    "actLine1", (typeOfScale != TypeOfScale.isLinear));
            }
            if (actLine2 != null)
            {
                stBuilder.AppendFormat("<Scale><Key>{0}</Key><Log>{1}</Log></Scale>",
                    "actLine2", (panel2_TypeOfScale != TypeOfScale.isLinear));
            }
            if (actLine3 != null)
            {
                stBuilder.AppendFormat("<Scale><Key>{0}</Key><Log>{1}</Log></Scale>",
                    "actLine3", (panel3_TypeOfScale != TypeOfScale.isLinear));
            }
            if (actLine4 != null)
            {
                stBuilder.AppendFormat("<Scale><Key>{0}</Key><Log>{1}</Log></Scale>",
                    "actLine4", (panel4_TypeOfScale != TypeOfScale.isLinear));
            }

            stBuilder.Append("</rootScale>");

            stBuilder.Append("</root>");

            XmlDocument xDoc = new XmlDocument();
            // Every "&" in the whole text becomes the word "ampersand" before parsing, so a title
            // "R&D" is stored as "RampersandD". The loader turns the word back into "&" only in
            // action titles. If the text is still not well-formed, LoadXml throws before any file
            // is opened, and SaveCurrentChartsSetings swallows the exception.
            xDoc.LoadXml(stBuilder.ToString().Replace("&", "ampersand"));

            Stream destination = null;

            // FileMode.Create replaces any existing file at path. The using block closes the
            // stream once Save returns.
            using (destination = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
            {
                xDoc.Save(destination);
            }
        }

        /// <summary>
        /// Грузит при старте
        /// </summary>
        public void LoadCurrentChartsSetings()
        {
            // Resolves which file to load by the same rules SaveCurrentChartsSetings uses with a
            // null pathToDescription. The panel suffix comes from
            // customHolder.activePanelOnLoadTime instead of a parameter. A copy in the user Temp
            // directory takes precedence when one exists.
            DataTable t = null;
            string fileNameOnly = null;
            string pathToFileUp = null;
            string pathToFile = null;

            // loadTime stays true for the whole load and is cleared in the finally block, which
            // also calls RestoreHistoryInterval. There is no catch here, so an exception while
            // building the path still runs the finally block and then reaches the caller.
            // Exceptions inside DoLoadCurrentChartSetings are handled there.
            loadTime = true;
            try
            {
                if (whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
                {
                    t = customHolder.disigner.customViewDescription.Tables["customView"];
                }
                else if (whoI == BaseHolderControl.whoIam.partOfCustomView)
                {
                    t = customHolder.viewDescription.Tables["customView"];
                }

                if (t != null)
                {
                    if (t.Rows.Count > 0)
                    {
                        if (!(t.Rows[0]["layoutDescription"] is DBNull) &&
                            ((string)t.Rows[0]["layoutDescription"]).Trim().Length > 0)
                        {
                            fileNameOnly = Path.GetFileNameWithoutExtension((string)t.Rows[0]["layoutDescription"]); 

                            // The chart header is set to displayName only when
                            // keyOfContextPresentation holds a value. A panel suffix further down
                            // clears it again.
                            if (!(t.Rows[0]["keyOfContextPresentation"] is DBNull))
                            {
                                topChart.Header.Lines[0] = (string)t.Rows[0]["displayName"];
                            }
                        }
                    }
                }

                // Same temp fallback as the save path:
                // userRootDir\LANSARO51\FourLinesFourLineTemp.part, with no panel suffix.
                if (fileNameOnly == null || fileNameOnly.Trim().Length == 0)
                {
                    fileNameOnly = "FourLineTemp";
                    pathToFileUp = ConstantsHolder.userRootDir + "\\LANSARO51" + "\\" + "FourLines" + fileNameOnly + ".part";
                }

                // Here t is non-null with a non-empty layoutDescription, because fileNameOnly came
                // from it.
                if (pathToFileUp == null)
                {
                    string pathToDir = Path.GetDirectoryName((string)t.Rows[0]["layoutDescription"]);

                    string panelPart = "";
                    // For any active panel other than the top-left one, the file name gets the
                    // panel's name, the header text is emptied, and hideSaveAsButton is set. The
                    // name must match what the save path built for the same panel.
                    if (customHolder.activePanelOnLoadTime != null && customHolder.activePanelOnLoadTime.Name.ToLower() != "paneltl")
                    {
                        panelPart = customHolder.activePanelOnLoadTime.Name;
                        topChart.Header.Lines[0] = "";
                        hideSaveAsButton = true;
                    }
                    pathToFileUp = pathToDir + "\\" + "FourLines" + fileNameOnly + panelPart + ".part";
                }

                // Recomputed on every load whether or not the file exists. Example:
                // FourLinesMypanelTR.part gives userRootDir\Temp\FourLinesMypanelTR.part. When
                // that file exists, it is loaded instead of the one next to the layout
                // description.
                pathToTempSavingState = ConstantsHolder.userRootDir + "\\Temp" + "\\" +
                                        Path.GetFileName(pathToFileUp);

                if (File.Exists(pathToTempSavingState))
                {
                    pathToFileUp = pathToTempSavingState;
                }

                // In design time, when the designer opens as either four-panel chart kind, the
                // path is emptied. File.Exists("") is false, so DoLoadCurrentChartSetings only
                // applies the defaults and clears lastLoadPath.
                if (whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime && customHolder != null)
                {
                    if (customHolder.disigner.openAs == commonGUI.CustomViewsDesign.OpenAsChart.FourPanelChart ||
                        customHolder.disigner.openAs == commonGUI.CustomViewsDesign.OpenAsChart.FourPanelChartEconomic)
                    {
                        pathToFileUp = "";
                    }
                }

                DoLoadCurrentChartSetings(pathToFileUp);
            }
            finally
            {
                RestoreHistoryInterval();
                loadTime = false;
            }
        }


        /// <summary>
        /// Грузит из файла заданного потом, запускает все что нужно
        /// </summary>
        private void DoLoadCurrentChartSetings(string path)
        {
            // Стираем путем присвоения того что и было при инициализации компонента.

            actLine1 = null;
            // All four lines lose their action before anything is read, so a line missing from the
            // file ends up empty rather than keeping its previous action.
            actLine2 = null;
            actLine3 = null;
            actLine4 = null;
            // Each line's context restarts as a clone of the main context. Context entries in the
            // file replace these later.
            contextLine1 = context.Clone();
            contextLine2 = context.Clone();
            contextLine3 = context.Clone();
            contextLine4 = context.Clone();

            // Index 0 marks a line as having no action. Later, comboBoxDisplay is enabled only
            // when the facade combo's index is not 0, and the action loop raises both combos to 1
            // for each line it finds.
            comboBoxLine1.SelectedIndex = 0;
            comboBoxLine2.SelectedIndex = 0;
            comboBoxLine3.SelectedIndex = 0;
            comboBoxLine4.SelectedIndex = 0;

            facadeComboBoxLine1.SelectedIndex = 0;
            facadeComboBoxLine2.SelectedIndex = 0;
            facadeComboBoxLine3.SelectedIndex = 0;
            facadeComboBoxLine4.SelectedIndex = 0;


            comboBoxDisplay_1.SelectedIndex = 0;
            comboBoxDisplay_2.SelectedIndex = 0;
            comboBoxDisplay_3.SelectedIndex = 0;
            comboBoxDisplay_4.SelectedIndex = 0;

            // Display modes are reset from the display combos at index 0. This uses the facade
            // relative check boxes as they stand before the file is read.
            SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_1, contextLine1, facadeCheckBoxRelative1.Checked);
            SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_2, contextLine2, facadeCheckBoxRelative2.Checked);
            SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_3, contextLine3, facadeCheckBoxRelative3.Checked);
            SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_4, contextLine4, facadeCheckBoxRelative4.Checked);

            try
            {
                Stream destination = null;

                XmlDocument xDoc = new XmlDocument();
                // When the file does not exist, the reset state above is final and lastLoadPath
                // becomes null.
                if (File.Exists(path))
                {
                    lastLoadPath = String.Copy(path);
                    // The stream is closed once the document is parsed, before any node is
                    // applied.
                    using (destination = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                    {
                        xDoc.Load(destination);
                    }

                    ActionDescription ad = null;

                    // Загружаем то, что написано в файле
                    XmlNodeList xActionNodeList = xDoc.SelectNodes("root/rootAction/Action");

                    if(xActionNodeList.Count > 0)
                    {
                        foreach (XmlNode el in xActionNodeList)
                        {
                            // Value's raw markup is handed to ActionDescription.FromString. An
                            // entry with an unknown key is parsed and then ignored. If parsing
                            // throws, the catch at the end stops the whole load, and later
                            // sections are not applied.
                            ad = ActionDescription.FromString(el.SelectSingleNode("Value").InnerXml);
                            switch (el.SelectSingleNode("Key").InnerText)
                            {
                                case "actLine1":
                                    {
                                        actLine1 = ad.Clone();
                                        // Only the title has the "ampersand" replacement undone;
                                        // other text fields of the action keep the word.
                                        actLine1.title = actLine1.title.Replace("ampersand", "&");

                                        // Если у характеристики, управляющей видом графика, имелся
                                        // свой шаблон, надо его загрузить
                                        if(Properties.Settings.Default.ClipChartsRegionByMinMax)
                                        {
                                            // With ClipChartsRegionByMinMax on, the action from
                                            // the file is swapped for a clone of the live action
                                            // with the same mainGUID whenever that action has a
                                            // non-zero mainChartMin or mainChartMax. Example: live
                                            // min 0 and max 100 means the live action is used and
                                            // the file's copy, with its restored title, is
                                            // dropped. Min and max both 0 keeps the file's copy.
                                            ActionDescription adLocal = mainForm.executeManager.GetActionByGUID(actLine1.mainGUID);
                                            if (adLocal.mainChartMax != 0 || adLocal.mainChartMin != 0)
                                            {
                                                actLine1 = adLocal.Clone();
                                            }
                                        }

                                        // Index 1 on both combos marks the line as having an
                                        // action. The context section may then raise the facade
                                        // combo to a category-specific index.
                                        comboBoxLine1.SelectedIndex = 1;
                                        facadeComboBoxLine1.SelectedIndex = 1;

                                        break;
                                    }
                                case "actLine2":
                                    {
                                        actLine2 = ad.Clone();
                                        actLine2.title = actLine2.title.Replace("ampersand", "&");
                                        if (Properties.Settings.Default.ClipChartsRegionByMinMax)
                                        {
                                            ActionDescription adLocal = mainForm.executeManager.GetActionByGUID(actLine2.mainGUID);
                                            if (adLocal.mainChartMax != 0 || adLocal.mainChartMin != 0)
                                            {
                                                actLine2 = adLocal.Clone();
                                            }
                                        }

                                        comboBoxLine2.SelectedIndex = 1;
                                        facadeComboBoxLine2.SelectedIndex = 1;

                                        break;
                                    }
                                case "actLine3":
                                    {
                                        actLine3 = ad.Clone();
                                        actLine3.title = actLine3.title.Replace("ampersand", "&");
                                        if (Properties.Settings.Default.ClipChartsRegionByMinMax)
                                        {
                                            ActionDescription adLocal = mainForm.executeManager.GetActionByGUID(actLine3.mainGUID);
                                            if (adLocal.mainChartMax != 0 || adLocal.mainChartMin != 0)
                                            {
                                                actLine3 = adLocal.Clone();
                                            }
                                        }

                                        comboBoxLine3.SelectedIndex = 1;
                                        facadeComboBoxLine3.SelectedIndex = 1;

                                        break;
                                    }
                                case "actLine4":
                                    {
                                        actLine4 = ad.Clone();
                                        actLine4.title = actLine4.title.Replace("ampersand", "&");
                                        if (Properties.Settings.Default.ClipChartsRegionByMinMax)
                                        {
                                            ActionDescription adLocal = mainForm.executeManager.GetActionByGUID(actLine4.mainGUID);
                                            if (adLocal.mainChartMax != 0 || adLocal.mainChartMin != 0)
                                            {
                                                actLine4 = adLocal.Clone();
                                            }
                                        }

                                        comboBoxLine4.SelectedIndex = 1;
                                        facadeComboBoxLine4.SelectedIndex = 1;

                                        break;
                                    }
                            }
                        }
                    }

                    ContextBase cd = null;

                    XmlNodeList xContextNodeList = xDoc.SelectNodes("root/rootContext/Context");

                    if(xContextNodeList.Count > 0)
                    {
                        foreach (XmlNode el in xContextNodeList)
                        {
                            // Contexts are applied after actions, so the category check below can
                            // overwrite the facade index of 1 set by the action loop.
                            cd = ContextBase.FromString(el.SelectSingleNode("Value").InnerXml);
                            switch (el.SelectSingleNode("Key").InnerText)
                            {
                                case "contextLine1":
                                    {
                                        contextLine1 = cd.Clone();
                                        // Reverses the save-time substitution: a stored
                                        // "MainTicker" becomes the current main context's ticker.
                                        if (contextLine1.ticker == "MainTicker")
                                        {
                                            contextLine1.ticker = context.ticker;
                                        }
                                        // After the line's radio buttons and series controls are
                                        // restored from the context, the checked category picks
                                        // the facade index: economics 2, indices 3, ETF 4, mutual
                                        // fund 5. Any other category leaves the index at 1 from
                                        // the action loop, or 0 if the file had no action for this
                                        // line.
                                        RestoreCategoryAndTSByContext(contextLine1,
                                            companyRB_1, mfRB_1, etfRB_1, compositeRB_1, aggregateRB_1, indicesRB_1, economicsRB_1,
                                            tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1
                                        );

                                        if (economicsRB_1.Checked)
                                        {
                                            facadeComboBoxLine1.SelectedIndex = 2;
                                        }
                                        else if (indicesRB_1.Checked)
                                        {
                                            facadeComboBoxLine1.SelectedIndex = 3;
                                        }
                                        else if (etfRB_1.Checked)
                                        {
                                            facadeComboBoxLine1.SelectedIndex = 4;
                                        }
                                        else if (mfRB_1.Checked)
                                        {
                                            facadeComboBoxLine1.SelectedIndex = 5;
                                        }

                                        // Enabled unconditionally here. The relative section below
                                        // recomputes it from the facade index.
                                        comboBoxDisplay_1.Enabled = true;

                                        break;
                                    }
                                case "contextLine2":
                                    {
                                        contextLine2 = cd.Clone();
                                        if (contextLine2.ticker == "MainTicker")
                                        {
                                            contextLine2.ticker = context.ticker;
                                        }
                                        RestoreCategoryAndTSByContext(contextLine2,
                                            companyRB_2, mfRB_2, etfRB_2, compositeRB_2, aggregateRB_2, indicesRB_2, economicsRB_2,
                                            tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2
                                        );

                                        if (economicsRB_2.Checked)
                                        {
                                            facadeComboBoxLine2.SelectedIndex = 2;
                                        }
                                        else if (indicesRB_2.Checked)
                                        {
                                            facadeComboBoxLine2.SelectedIndex = 3;
                                        }
                                        else if (etfRB_2.Checked)
                                        {
                                            facadeComboBoxLine2.SelectedIndex = 4;
                                        }
                                        else if (mfRB_2.Checked)
                                        {
                                            facadeComboBoxLine2.SelectedIndex = 5;
                                        }

                                        comboBoxDisplay_2.Enabled = true;

                                        break;
                                    }
                                case "contextLine3":
                                    {
                                        contextLine3 = cd.Clone();
                                        if (contextLine3.ticker == "MainTicker")
                                        {
                                            contextLine3.ticker = context.ticker;
                                        }
                                        RestoreCategoryAndTSByContext(contextLine3,
                                            companyRB_3, mfRB_3, etfRB_3, compositeRB_3, aggregateRB_3, indicesRB_3, economicsRB_3,
                                            tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3
                                        );

                                        if (economicsRB_3.Checked)
                                        {
                                            facadeComboBoxLine3.SelectedIndex = 2;
                                        }
                                        else if (indicesRB_3.Checked)
                                        {
                                            facadeComboBoxLine3.SelectedIndex = 3;
                                        }
                                        else if (etfRB_3.Checked)
                                        {
                                            facadeComboBoxLine3.SelectedIndex = 4;
                                        }
                                        else if (mfRB_3.Checked)
                                        {
                                            facadeComboBoxLine3.SelectedIndex = 5;
                                        }

                                        comboBoxDisplay_3.Enabled = true;

                                        break;
                                    }
                                case "contextLine4":
                                    {
                                        contextLine4 = cd.Clone();
                                        if (contextLine4.ticker == "MainTicker")
                                        {
                                            contextLine4.ticker = context.ticker;
                                        }
                                        RestoreCategoryAndTSByContext(contextLine4,
                                            companyRB_4, mfRB_4, etfRB_4, compositeRB_4, aggregateRB_4, indicesRB_4,
                                            economicsRB_4, tsGB_4, ts_price_RB_4, tsNameTB_4, relativeGB_4,
                                            checkBoxRelative4, facadeCheckBoxRelative4
                                        );

                                        if (economicsRB_4.Checked)
                                        {
                                            facadeComboBoxLine4.SelectedIndex = 2;
                                        }
                                        else if (indicesRB_4.Checked)
                                        {
                                            facadeComboBoxLine4.SelectedIndex = 3;
                                        }
                                        else if (etfRB_4.Checked)
                                        {
                                            facadeComboBoxLine4.SelectedIndex = 4;
                                        }
                                        else if (mfRB_4.Checked)
                                        {
                                            facadeComboBoxLine4.SelectedIndex = 5;
                                        }

                                        comboBoxDisplay_4.Enabled = true;

                                        break;
                                    }
                            }
                        }
                    }

                    xContextNodeList = xDoc.SelectNodes("root/rootRelative/Relative");
                    if (xContextNodeList.Count > 0)
                    {
                        foreach (XmlNode el in xContextNodeList)
                        {
                            // Boolean.Parse accepts only "True" or "False", ignoring case and
                            // surrounding spaces. Any other value throws and ends the load.
                            bool isRelative = Boolean.Parse(el.SelectSingleNode("Value").InnerXml);

                            // 11.09.2015
                            // Хэндл случая когда нет идекса например
                            bool hideRelative = context.compareCode == "NONE" && context.compareTicker.Length == 0;

                            // hideRelative depends only on the main context (compareCode "NONE"
                            // and an empty compareTicker), not on the entry's line. When it holds,
                            // every entry is forced to non-relative and all eight relative check
                            // boxes are disabled, whichever line the entry belongs to.
                            if (hideRelative)
                            {
                                // Нет контекста для вычислений - не надо раскрывать альтернативные режимы
                                isRelative = false;

                                facadeCheckBoxRelative1.Enabled = isRelative;
                                checkBoxRelative1.Enabled = facadeCheckBoxRelative1.Enabled;
                                
                                facadeCheckBoxRelative2.Enabled = isRelative;
                                checkBoxRelative2.Enabled = facadeCheckBoxRelative2.Enabled;

                                facadeCheckBoxRelative3.Enabled = isRelative;
                                checkBoxRelative3.Enabled = facadeCheckBoxRelative3.Enabled;

                                facadeCheckBoxRelative4.Enabled = isRelative;
                                checkBoxRelative4.Enabled = facadeCheckBoxRelative4.Enabled;
                            }
                            switch (el.SelectSingleNode("Key").InnerText)
                            {
                                case "actLine1":
                                    {
                                        // Order matters here. The facade check box is set first,
                                        // so AssighntTableToPresentation picks the absolute or
                                        // relative table from its new state. The inner check box
                                        // is then made to match. The display combo is enabled only
                                        // when the line has an action (facade index not 0).
                                        // SetDisplayCombobox then selects the entry for
                                        // contextLine1's displayAs, and the tooltip shows the
                                        // selected text.
                                        facadeCheckBoxRelative1.Checked = isRelative;
                                        AssighntTableToPresentation(comboBoxDisplay_1, facadeCheckBoxRelative1.Checked, dataTransfAbsoluteTable1, dataTransfRelativeTable1);
                                        checkBoxRelative1.Checked = isRelative;
                                    

                                        // Example: a line with no action keeps facade index 0, so
                                        // this disables the combo and SetDisplayCombobox forces it
                                        // to index 0.
                                        comboBoxDisplay_1.Enabled = (facadeComboBoxLine1.SelectedIndex != 0);

                                        SetDisplayCombobox(contextLine1, comboBoxDisplay_1);
                                        toolTipDisplay.SetToolTip(comboBoxDisplay_1, comboBoxDisplay_1.Text);

                                        break;
                                    }
                                case "actLine2":
                                    {
                                        facadeCheckBoxRelative2.Checked = isRelative;
                                        AssighntTableToPresentation(comboBoxDisplay_2, facadeCheckBoxRelative2.Checked, dataTransfAbsoluteTable2, dataTransfRelativeTable2);
                                        checkBoxRelative2.Checked = isRelative;

                                        comboBoxDisplay_2.Enabled = (facadeComboBoxLine2.SelectedIndex != 0);

                                        SetDisplayCombobox(contextLine2, comboBoxDisplay_2);
                                        toolTipDisplay.SetToolTip(comboBoxDisplay_2, comboBoxDisplay_2.Text);

                                        break;
                                    }
                                case "actLine3":
                                    {
                                        facadeCheckBoxRelative3.Checked = isRelative;
                                        AssighntTableToPresentation(comboBoxDisplay_3, facadeCheckBoxRelative3.Checked, dataTransfAbsoluteTable3, dataTransfRelativeTable3);
                                        checkBoxRelative3.Checked = isRelative;

                                        comboBoxDisplay_3.Enabled = (facadeComboBoxLine3.SelectedIndex != 0);

                                        SetDisplayCombobox(contextLine3, comboBoxDisplay_3);
                                        toolTipDisplay.SetToolTip(comboBoxDisplay_3, comboBoxDisplay_3.Text);

                                        break;
                                    }
                                case "actLine4":
                                    {
                                        facadeCheckBoxRelative4.Checked = isRelative;
                                        AssighntTableToPresentation(comboBoxDisplay_4, facadeCheckBoxRelative4.Checked, dataTransfAbsoluteTable4, dataTransfRelativeTable4);
                                        checkBoxRelative4.Checked = isRelative;

                                        comboBoxDisplay_4.Enabled = (facadeComboBoxLine4.SelectedIndex != 0);

                                        SetDisplayCombobox(contextLine4, comboBoxDisplay_4);
                                        toolTipDisplay.SetToolTip(comboBoxDisplay_4, comboBoxDisplay_4.Text);

                                        break;
                                    }
                            }
                        }
                    }

                    xContextNodeList = xDoc.SelectNodes("root/rootInverted/Inverted");
                    if (xContextNodeList.Count > 0)
                    {
                        foreach (XmlNode el in xContextNodeList)
                        {
                            bool inverted = Boolean.Parse(el.SelectSingleNode("Value").InnerXml);
                            switch (el.SelectSingleNode("Key").InnerText)
                            {
                                case "actLine1":
                                    {
                                        topChart.Axes.Left.Inverted = inverted;
                                        break;
                                    }
                                case "actLine2":
                                    {
                                        axis1.Inverted = inverted;
                                        break;
                                    }
                                case "actLine3":
                                    {
                                        axis2.Inverted = inverted;
                                        break;
                                    }
                                case "actLine4":
                                    {
                                        axis3.Inverted = inverted;
                                        break;
                                    }

                            }
                        }
                    }

                    xContextNodeList = xDoc.SelectNodes("root/rootPlot/Plot");
                    if (xContextNodeList.Count > 0)
                    {
                        foreach (XmlNode el in xContextNodeList)
                        {
                            // Each Plot entry must have both Mean and Median nodes. A missing node
                            // makes SelectSingleNode return null, and the dereference ends the
                            // load through the catch below.
                            bool mean = Boolean.Parse(el.SelectSingleNode("Mean").InnerXml);
                            bool median = Boolean.Parse(el.SelectSingleNode("Median").InnerXml);
                            switch (el.SelectSingleNode("Key").InnerText)
                            {
                                case "actLine1":
                                    {
                                        showMean_1 = mean;
                                        showMedian_1 = median;
                                        break;
                                    }
                                case "actLine2":
                                    {
                                        showMean_2 = mean;
                                        showMedian_2 = median;
                                        break;
                                    }
                                case "actLine3":
                                    {
                                        showMean_3 = mean;
                                        showMedian_3 = median;
                                        break;
                                    }
                                case "actLine4":
                                    {
                                        showMean_4 = mean;
                                        showMedian_4 = median;
                                        break;
                                    }

                            }
                        }
                    }

                    // All after-click flags are cleared before the scale section, so a panel with
                    // no Scale entry does not keep a flag raised by an earlier load.
                    panel1_afterScaleClick = false;
                    panel2_afterScaleClick = false;
                    panel3_afterScaleClick = false;
                    panel4_afterScaleClick = false;

                    // Масштаб

                    xContextNodeList = xDoc.SelectNodes("root/rootScale/Scale");
                    // Axes are not rescaled here. Each entry only records the wanted type in
                    // panelN_typeOfScaleDelayed and raises panelN_afterScaleClick.
                    if (xContextNodeList.Count > 0)
                    {
                        foreach (XmlNode el in xContextNodeList)
                        {
                            bool log = Boolean.Parse(el.SelectSingleNode("Log").InnerXml);
                            switch (el.SelectSingleNode("Key").InnerText)
                            {
                                case "actLine1":
                                    {
                                        // true gives isLogarithmic10 and false gives isLinear; no
                                        // other scale type can come out of a file.
                                        panel1_typeOfScaleDelayed = (log ? TypeOfScale.isLogarithmic10 : TypeOfScale.isLinear);
                                        panel1_afterScaleClick = true;
                                        break;
                                    }
                                case "actLine2":
                                    {
                                        panel2_afterScaleClick = true;
                                        panel2_typeOfScaleDelayed = (log ? TypeOfScale.isLogarithmic10 : TypeOfScale.isLinear);
                                        break;
                                    }
                                case "actLine3":
                                    {
                                        panel3_afterScaleClick = true;
                                        panel3_typeOfScaleDelayed = (log ? TypeOfScale.isLogarithmic10 : TypeOfScale.isLinear);
                                        break;
                                    }
                                case "actLine4":
                                    {
                                        panel4_afterScaleClick = true;
                                        panel4_typeOfScaleDelayed = (log ? TypeOfScale.isLogarithmic10 : TypeOfScale.isLinear);
                                        break;
                                    }
                            }
                        }
                    }
                }
                else
                {
                    // A null lastLoadPath records that the last load found no file at the given
                    // path.
                    lastLoadPath = null;
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed. Sections and entries applied before the failure stay
                // in effect, and the rest keep their reset defaults.
                return;
            }
        }

        /// <summary>
        /// Selects the display combo entry matching a line's displayAs. A disabled combo is always
        /// set to 0. Absolute modes map to indexes 0–7 and relative modes to 0–8, so an index only
        /// makes sense against the list the combo holds at the time; in the load path,
        /// AssighntTableToPresentation has just been called on it. Example:
        /// relativeExcess1YrPrcChange gives 8, absExcess3MoPrc gives 4.
        /// </summary>
        private void SetDisplayCombobox(ContextBase lineContext,
            ComboBox comboBoxDisplay)
        {
            if (!comboBoxDisplay.Enabled)
            {
                comboBoxDisplay.SelectedIndex = 0;
                return;
            }
            switch (lineContext.displayAs)
	        {
                case ContextBase.DisplayAs.value:
                    comboBoxDisplay.SelectedIndex = 0;
                    break;
                case ContextBase.DisplayAs.performance:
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

                // Relative modes start again at index 0, matching the relative list rather than
                // the absolute one.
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

                // Any displayAs value not listed above falls back to the first entry.
                default:
                    comboBoxDisplay.SelectedIndex = 0;
                    break;
	        }
        }

    }
}
