/*
 * Holds one view's selection state and moves it between the application settings, other instances
 * and an XML string. That state covers the main and compare tickers, a list of tickers, history
 * period and frequency, economic and industry codes, and chart display modes. The constructor
 * reads Properties.Settings.Default and validates the tickers, and Save writes the persisted
 * values back, so a context built after Save sees what was saved. Clone and CopyTo copy every
 * field except lengthOfWatchList, which they recompute. AsString and FromString write and read one
 * element per field, and FromString starts from a settings-loaded instance. SortTickerList
 * reorders the ticker list by name or by a group looked up through CommonFunctions.main.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Drawing;
using System.Windows.Forms;

using DorteRo.commonManagement;
using Steema.TeeChart.Styles;
using System.Xml;
using System.Collections.Specialized;
using TickerComboBoxListControl = DorteRo.BaseControls.TickerComboBoxListControl;
using KeyStatsCommonRequest = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;

namespace DorteRo
{
    /// <summary>
    /// Serializable lets the runtime's serializers copy every instance field, so a field added here
    /// needs a serializable type; StringCollection and Color both are.
    /// </summary>
    [Serializable()]
    public class ContextBase
    {
        /// <summary>
        /// The first seven members take 0 to 6 in order, stockTickerIncludedOverlap is 7 and
        /// stockComposite is 8. Every alias below shares the number of the member it names, so
        /// comparisons and switches cannot tell an alias from its target.
        /// </summary>
        public enum InternalState
        { 
            industry,
            indices,
            tickerETF,
            tickerMF,
            stockTicker,
            economic,
            composites,
            // Names that no code shows to be one of the states above; nothing sets them.
            stockTickerIncludedOverlap,
            stockComposite,
            /// <summary>
            /// all and EMPTY are both 8, the value of stockComposite. Enum.ToString on a value with
            /// several names returns one of them with no defined choice; FromString parses any of
            /// those names back to the same number.
            /// </summary>
            all = stockComposite,
            EMPTY = stockComposite,
            // Other names the views use for the industry/sector context: the state that goes with
            // indices to the industry request (sectors, none, unknown in the chart holders) and the
            // one keyed by typeOfMainIndustry + mainIndustryAnalysisCode (personified).
            sectors = industry,
            personified = industry,
            none = industry,
            unknown = industry
        }

        /// <summary>
        /// Indicators with fixed numbers 0 to 12, so a stored or cast integer keeps its meaning
        /// even if members are reordered; indNone, 0, is also the value of an unset field of this
        /// type.
        /// </summary>
        public enum IndicatorType
        {
            indNone = 0,
            indRSI = 1,
            indMACD = 2,
            indPPO = 3,
            indCCI = 4,
            indROC = 5,
            indULTOSC = 6,
            indTRIX = 7,
            indSTOCHF = 8,
            indAROON = 9,
            indAROONOSC = 10,
            indWilliamsR = 11,
            indPMI = 12,
            // Other names the views use for "no indicator".
            none = indNone,
            NoIndicator = indNone,
            IT_NONE = indNone,
            tchNone = indNone,
        }

        /// <summary>
        /// The indicator of the first and the second indicator panel; both use the IndicatorType values.
        /// </summary>
        public static class FirstIndState
        {
            /// <summary>
            /// A compile-time constant of enum type, so a comparison with FirstIndState.none is a
            /// comparison with 0.
            /// </summary>
            public const IndicatorType none = IndicatorType.indNone;
        }

        public static class SecondIndState
        {
            public const IndicatorType none = IndicatorType.indNone;
        }

        /// <summary>
        /// Overlay kinds numbered 0 to 6; none is another name for ovNone, 0.
        /// </summary>
        public enum OverlayType
        {
            ovNone = 0,
            ovSMA = 1,
            ovEMA = 2,
            ovBollingerBand = 3,
            ovSAR = 4,
            ovLinRegr = 5,
            ovHTTrendLine = 6,
            none = ovNone,
        }

        /// <summary>
        /// The initializers are the fallback values: they run before the constructor body, and when
        /// the constructor's try block throws, every field it has not yet assigned keeps its
        /// initializer.
        /// </summary>
        public string ticker = "MRK";
        public string compareCode = "TKR";
        public string compareCompositeID = "";
        public string compareCompositeName = "";
        public string compareTicker = "ZI15M";
        public string compareMFTicker = "";
        public string compareETFTicker = "";
        public string mainMFTicker = "CAPEX";
        public string mainETFTicker = "";

        /// <summary>
        /// The constructor, Save, Clone and CopyTo copy strings through an array instead of sharing
        /// collection instances, so editing this list changes neither the settings' list nor
        /// another context's list until Save runs.
        /// </summary>
        public StringCollection tickersList = new StringCollection();
        /// <summary>
        /// Not read from or written to the settings and not written by AsString; only Clone and
        /// CopyTo carry it over, by plain assignment.
        /// </summary>
        public string watchList;
        /// <summary>
        /// Clone and CopyTo set this to the copied list's Count rather than copying the source's
        /// value; nothing else in the class assigns it.
        /// </summary>
        public int lengthOfWatchList = 0;
        /// <summary>
        /// Read from and saved to the HistoryPeriod setting as text; this class does not interpret
        /// it.
        /// </summary>
        public string HistoryPeriod = "def";
        public string SaveCustomHistoryInterval = "";
        /// <summary>
        /// Stored in the settings as the text monthly, weekly or daily; the constructor maps only
        /// those three strings and leaves monthly for anything else.
        /// </summary>
        public KeyStatsCommonRequest.Frequency HistoryFrequency = KeyStatsCommonRequest.Frequency.monthly;

        public string economicMainTicker = "";
        public string economicMainTickerFrequency = "";
        public string economicCompareTicker = "";
        public string economicCompareTickerFrequency = "";

        /// <summary>
        /// The industry codes and types are plain strings passed through the settings, Clone,
        /// CopyTo and the XML form without checks.
        /// </summary>
        public string mainIndustryAnalysisCode = "";
        public string typeOfMainIndustry = "MIND";
        public string compareIndustryAnalysisCode = "4";
        public string typeOfCompareIndustry = "SECT";
        public string compareForFVR = "SP500MW";

        /// <summary>
        /// No initializer, so until the constructor parses the SortTickerListAs setting it holds
        /// the enum's zero value, and it stays there if an earlier step throws.
        /// </summary>
        public TickerComboBoxListControl.TypeOfSortTickerList sortListAs;

        /// <summary>
        /// Reads every persisted field from Properties.Settings.Default in a fixed order inside one
        /// try block. The first exception stops loading, is reported through
        /// CommonFunctions.ExceptionReport and is not rethrown. The instance is still created, with
        /// the fields loaded so far and initializer values for the rest.
        /// </summary>
        public ContextBase()
        {
            try
            {
                 ticker = Properties.Settings.Default.Ticker;
                if (ticker.IndexOf(".CC", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    Properties.Settings.Default.Ticker = "MRK";
                }
                // compareCode is reset to TKR here and replaced below only when LastCompareType is
                // not PeerGroup.
                compareCode = "TKR";
                // Compare and fund tickers are taken as stored; only the main ticker and the
                // ticker list are validated below.
                compareTicker = Properties.Settings.Default.CompareTicker;
                compareMFTicker = Properties.Settings.Default.MFCompareTicker;
                compareETFTicker = Properties.Settings.Default.ETFCompareTicker;
                mainMFTicker = Properties.Settings.Default.MFMainTicker;
                mainETFTicker = Properties.Settings.Default.ETFMainTicker;

                HistoryPeriod = Properties.Settings.Default.HistoryPeriod;
                SaveCustomHistoryInterval = Properties.Settings.Default.SaveCustomHistoryInterval;

                economicMainTicker = Properties.Settings.Default.EconomicMainTicker;
                economicMainTickerFrequency = Properties.Settings.Default.EconomicMainTickerFrequency;
                economicCompareTicker = Properties.Settings.Default.EconomicCompareTicker;
                economicCompareTickerFrequency = Properties.Settings.Default.EconomicCompareTickerFrequency;

                mainIndustryAnalysisCode = Properties.Settings.Default.mainIndustryAnalysisCode;
                typeOfMainIndustry = Properties.Settings.Default.typeOfMainIndustry;
                compareIndustryAnalysisCode = Properties.Settings.Default.compareIndustryAnalysisCode;
                typeOfCompareIndustry = Properties.Settings.Default.typeOfCompareIndustry;
                compareForFVR = Properties.Settings.Default.compareForFVR;

                // Text other than the three cases falls to default and leaves HistoryFrequency at
                // its initializer, monthly.
                switch (Properties.Settings.Default.HistoryFrequency)
                {
                    case "monthly": HistoryFrequency = KeyStatsCommonRequest.Frequency.monthly;
                        break;
                    case "weekly": HistoryFrequency = KeyStatsCommonRequest.Frequency.weekly;
                        break;
                    case "daily": HistoryFrequency = KeyStatsCommonRequest.Frequency.daily;
                        break;
                    default: break;
                }

                // This Enum.Parse overload is case-sensitive and throws on a name that is not a
                // member. Ending in the catch below, it skips the compare type, ticker validation,
                // ticker list and composite fields.
                sortListAs = (TickerComboBoxListControl.TypeOfSortTickerList)
                    Enum.Parse(typeof(TickerComboBoxListControl.TypeOfSortTickerList), Properties.Settings.Default.SortTickerListAs);

                // CompareOrdinal returns 0 only for an exact match, so a stored PeerGroup keeps
                // compareCode at TKR, while any other stored value, an empty one included, becomes
                // the compare code.
                if (string.CompareOrdinal("PeerGroup", Properties.Settings.Default.LastCompareType) != 0)
                {
                    compareCode = Properties.Settings.Default.LastCompareType;
                }
                // When the main ticker fails validation, it is reset to MRK in both the field and
                // the setting and the stored list is emptied. The list handling below then
                // rebuilds tickersList as just MRK.
                bool loc_bool = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);
                if (!loc_bool)
                {
                    ticker = "MRK";
                    Properties.Settings.Default.Ticker = ticker;
                    Properties.Settings.Default.TickersList.Clear();
                }
                else
                {
                    // Walks backwards so RemoveAt does not shift entries still to be checked. With
                    // A, B, C where B is invalid, indices 2, 1 and 0 are visited, index 1 is
                    // removed and the list becomes A, C.
                    for (int ix = (Properties.Settings.Default.TickersList.Count-1); ix >= 0; ix--)
                    {
                        loc_bool = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(Properties.Settings.Default.TickersList[ix]);
                        if (!loc_bool)
                        {
                            Properties.Settings.Default.TickersList.RemoveAt(ix);
                        }   
                    }
                }
                // An empty or missing stored list gives a one-entry list holding the current
                // ticker; otherwise the stored entries are copied in order, duplicates included.
                if (Properties.Settings.Default.TickersList == null || Properties.Settings.Default.TickersList.Count == 0)
                {
                    tickersList.Add(ticker);
                }
                else
                {
                    // Copied through an array into the field's own collection, so the settings
                    // object and this context do not share one StringCollection.
                    string[] array_string = new string[Properties.Settings.Default.TickersList.Count];
                    tickersList.Clear();
                    Properties.Settings.Default.TickersList.CopyTo(array_string, 0);
                    tickersList.AddRange(array_string);
                }

                // Composite ID and name are taken as stored, without validation.
                compareCompositeID = Properties.Settings.Default.compareCompositeID;
                compareCompositeName = Properties.Settings.Default.compareCompositeName;

            }
            catch (Exception e)
            {
                // The exception is reported and swallowed, so the caller gets an instance either
                // way.
                CommonFunctions.ExceptionReport(e, "Try Cleate Context Base");
            }

        }

        /// <summary>
        /// Writes every persisted field back into Properties.Settings.Default, then persists the
        /// settings. It is the only method here that calls the settings' Save, so in-memory setting
        /// changes, including those the constructor makes, reach storage only through it.
        /// </summary>
        public void Save()
        {
            Properties.Settings.Default.Ticker = ticker;
            Properties.Settings.Default.LastCompareType = compareCode;
            Properties.Settings.Default.compareCompositeID = compareCompositeID; 
            Properties.Settings.Default.compareCompositeName = compareCompositeName;
            Properties.Settings.Default.CompareTicker = compareTicker;
            Properties.Settings.Default.MFCompareTicker = compareMFTicker;
            Properties.Settings.Default.ETFCompareTicker = compareETFTicker;
            Properties.Settings.Default.MFMainTicker = mainMFTicker;
            Properties.Settings.Default.ETFMainTicker = mainETFTicker;
            // This null check clears an existing collection and creates one when it is missing,
            // as on first run, so the Clear and AddRange below always have a collection.
            if ( Properties.Settings.Default.TickersList != null) 
            {
                Properties.Settings.Default.TickersList.Clear();
            }
            else
            {
                Properties.Settings.Default.TickersList = new StringCollection();
            }
            // The current list is copied through an array into the settings' collection, so later
            // edits to tickersList do not change the saved list. An empty tickersList saves an
            // empty collection, which the constructor turns into a list holding only the ticker on
            // the next load.
            string[] array_string = new string[tickersList.Count];
            tickersList.CopyTo(array_string, 0);
            Properties.Settings.Default.TickersList.Clear();
            Properties.Settings.Default.TickersList.AddRange(array_string);

            Properties.Settings.Default.HistoryPeriod = HistoryPeriod;
            Properties.Settings.Default.SaveCustomHistoryInterval = SaveCustomHistoryInterval;
            // Writes the frequency as the same three strings the constructor recognises; any other
            // Frequency value is saved as monthly, the constructor's own fallback.
            switch ( HistoryFrequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly: 
                    Properties.Settings.Default.HistoryFrequency = "monthly";
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    Properties.Settings.Default.HistoryFrequency = "weekly";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    Properties.Settings.Default.HistoryFrequency = "daily";
                    break;
                default:
                    Properties.Settings.Default.HistoryFrequency = "monthly";
                    break;
            }

            // Saved as the enum name, which the constructor reads back with Enum.Parse.
            Properties.Settings.Default.SortTickerListAs = sortListAs.ToString();

            Properties.Settings.Default.EconomicMainTicker = economicMainTicker;
            Properties.Settings.Default.EconomicMainTickerFrequency = economicMainTickerFrequency;
            Properties.Settings.Default.EconomicCompareTicker = economicCompareTicker;
            Properties.Settings.Default.EconomicCompareTickerFrequency = economicCompareTickerFrequency;

            Properties.Settings.Default.mainIndustryAnalysisCode = mainIndustryAnalysisCode;
            Properties.Settings.Default.typeOfMainIndustry = typeOfMainIndustry;
            Properties.Settings.Default.compareIndustryAnalysisCode = compareIndustryAnalysisCode;
            Properties.Settings.Default.typeOfCompareIndustry = typeOfCompareIndustry;
            Properties.Settings.Default.compareForFVR = compareForFVR;


          

            try
            {
                // Only this final persist is guarded; a failure is reported and not rethrown, and
                // the values assigned above stay in the in-memory settings object.
                Properties.Settings.Default.Save();
            }
            catch (System.ComponentModel.Win32Exception ew)
            {
                CommonFunctions.ExceptionReport(ew, "Try Save ContextBase");
            }
            catch (Exception e)
            {
                CommonFunctions.ExceptionReport(e, "Try Save ContextBase");
            }
        }

        /// <summary>
        /// Builds the copy through the public constructor, so every clone first reads the settings
        /// and calls ValidateTicker on each stored ticker, then has each field overwritten.
        /// String.Copy throws ArgumentNullException on null, so every string field copied with it
        /// must be non-null; watchList is assigned directly and may be null.
        /// </summary>
        public ContextBase Clone()
        {
            ContextBase loc_Context = new ContextBase();
            loc_Context.ticker = String.Copy(ticker);
            loc_Context.compareCode = String.Copy(compareCode);
            loc_Context.compareCompositeID = String.Copy(compareCompositeID);
            loc_Context.compareCompositeName = String.Copy(compareCompositeName);
            loc_Context.compareTicker = String.Copy(compareTicker);
            loc_Context.compareMFTicker = String.Copy(compareMFTicker);
            loc_Context.compareETFTicker = String.Copy(compareETFTicker);
            loc_Context.mainMFTicker = String.Copy(mainMFTicker);
            loc_Context.mainETFTicker = String.Copy(mainETFTicker);
            // The ticker list is copied element by element into the clone's own collection,
            // replacing the one the constructor loaded from settings.
            string[] loc_tList = new string[tickersList.Count];
            loc_Context.tickersList.Clear();
            tickersList.CopyTo(loc_tList, 0);
            loc_Context.tickersList.AddRange(loc_tList);
            loc_Context.watchList = watchList;
            // Example: copying a context with three tickers and lengthOfWatchList 0 gives a clone
            // whose lengthOfWatchList is 3.
            loc_Context.lengthOfWatchList = loc_Context.tickersList.Count;
            loc_Context.HistoryPeriod = String.Copy(HistoryPeriod);
            loc_Context.SaveCustomHistoryInterval = String.Copy(SaveCustomHistoryInterval);
            loc_Context.HistoryFrequency = HistoryFrequency;
            loc_Context.sortListAs = sortListAs;

            loc_Context.mainIndustryAnalysisCode = String.Copy(mainIndustryAnalysisCode);
            loc_Context.typeOfMainIndustry = String.Copy(typeOfMainIndustry);
            loc_Context.compareIndustryAnalysisCode = String.Copy(compareIndustryAnalysisCode);
            loc_Context.typeOfCompareIndustry = String.Copy(typeOfCompareIndustry);
            loc_Context.compareForFVR = String.Copy(compareForFVR);

            // internalState and currentGroupID do not come from the settings, so the clone's
            // values come only from this copy.
            loc_Context.internalState = internalState;
            loc_Context.currentGroupID = String.Copy(currentGroupID);

            loc_Context.verticalAxis = verticalAxis;

            // displayAs, pricePresentAs, the bool flags and seriesColor are value types, so plain
            // assignment already gives the clone its own copy.
            loc_Context.displayAs = displayAs;
            loc_Context.pricePresentAs = pricePresentAs;
            loc_Context.viewVolume = viewVolume;
            loc_Context.itIsPricePlusDividend = itIsPricePlusDividend;
            loc_Context.seriesColor = seriesColor;
            loc_Context.mfTimeSeriesCode = String.Copy(mfTimeSeriesCode);

            loc_Context.itIsReturnsPerformance = itIsReturnsPerformance;

            loc_Context.economicMainTicker = String.Copy(economicMainTicker);
            loc_Context.economicMainTickerFrequency = String.Copy(economicMainTickerFrequency);
            loc_Context.economicCompareTicker = String.Copy(economicCompareTicker);
            loc_Context.economicCompareTickerFrequency = String.Copy(economicCompareTickerFrequency);

            loc_Context.Active = Active;

            return loc_Context;
        }

        /// <summary>
        /// Copies the same fields as Clone into an existing instance, so no settings are read. A
        /// null target is ignored. An exception part-way, such as from String.Copy on a null source
        /// string, leaves the target holding only the fields copied before it.
        /// </summary>
        public void CopyTo(ContextBase contextTo)
        {
            if (contextTo == null) return;

            contextTo.ticker = String.Copy(ticker);
            contextTo.compareCode = String.Copy(compareCode);
            contextTo.compareCompositeID = String.Copy(compareCompositeID);
            contextTo.compareCompositeName = String.Copy(compareCompositeName);
            contextTo.compareTicker = String.Copy(compareTicker);
            contextTo.compareMFTicker = String.Copy(compareMFTicker);
            contextTo.compareETFTicker = String.Copy(compareETFTicker);
            contextTo.mainMFTicker = String.Copy(mainMFTicker);
            contextTo.mainETFTicker = String.Copy(mainETFTicker);
            // The source is copied to an array before the target list is cleared, which keeps the
            // result correct even when contextTo is this same instance.
            string[] loc_tList = new string[tickersList.Count];
            tickersList.CopyTo(loc_tList, 0);
            contextTo.tickersList.Clear();
            contextTo.tickersList.AddRange(loc_tList);
            contextTo.watchList = watchList;
            // Like Clone, sets the count from the copied list instead of copying
            // lengthOfWatchList.
            contextTo.lengthOfWatchList = contextTo.tickersList.Count;
            contextTo.HistoryPeriod = String.Copy(HistoryPeriod);
            contextTo.SaveCustomHistoryInterval = String.Copy(SaveCustomHistoryInterval);
            contextTo.HistoryFrequency = HistoryFrequency;
            contextTo.sortListAs = sortListAs;

            contextTo.mainIndustryAnalysisCode = String.Copy(mainIndustryAnalysisCode);
            contextTo.typeOfMainIndustry = String.Copy(typeOfMainIndustry);
            contextTo.compareIndustryAnalysisCode = String.Copy(compareIndustryAnalysisCode);
            contextTo.typeOfCompareIndustry = String.Copy(typeOfCompareIndustry);
            contextTo.compareForFVR = String.Copy(compareForFVR);

            contextTo.internalState = internalState;
            contextTo.currentGroupID = String.Copy(currentGroupID);

            contextTo.displayAs = displayAs;
            contextTo.verticalAxis = verticalAxis;
            contextTo.pricePresentAs = pricePresentAs;
            contextTo.viewVolume = viewVolume;
            contextTo.itIsPricePlusDividend = itIsPricePlusDividend;
            contextTo.seriesColor = seriesColor;
            contextTo.mfTimeSeriesCode = String.Copy(mfTimeSeriesCode);

            contextTo.itIsReturnsPerformance = itIsReturnsPerformance;

            contextTo.economicMainTicker = String.Copy(economicMainTicker);
            contextTo.economicMainTickerFrequency = String.Copy(economicMainTickerFrequency);
            contextTo.economicCompareTicker = String.Copy(economicCompareTicker);
            contextTo.economicCompareTickerFrequency = String.Copy(economicCompareTickerFrequency);

            contextTo.Active = Active;
        }

        /// <summary>
        /// Escapes ampersands before less-than signs, since the other order would turn the inserted
        /// &amp;lt; into &amp;amp;lt;. Example: A&amp;B&lt;C becomes A&amp;amp;B&amp;lt;C. Null
        /// stays null, which AppendFormat writes as an empty element.
        /// </summary>
        private static string Escape(string value)
        {
            return (value == null) ? null : value.Replace("&", "&amp;").Replace("<", "&lt;");
        }

        /// <summary>
        /// Writes one element per field under a ContextDescription root; FromString reads the same
        /// element names back. In the ticker, compare code and composite values ampersands and
        /// less-than signs are XML escaped; the other values are inserted as they are.
        /// </summary>
        public string AsString()
        {
            StringBuilder t_stringBuilder = new StringBuilder();
            t_stringBuilder.Append("<ContextDescription>");
            // An empty element reads back as an empty string in FromString, so a null ticker
            // written here comes back empty.
            t_stringBuilder.AppendFormat(@"<ticker>{0}</ticker>", Escape(ticker) );
            t_stringBuilder.AppendFormat(@"<compareCode>{0}</compareCode>", Escape(compareCode));
            t_stringBuilder.AppendFormat(@"<compareCompositeID>{0}</compareCompositeID>", Escape(compareCompositeID));
            t_stringBuilder.AppendFormat(@"<compareCompositeName>{0}</compareCompositeName>", Escape(compareCompositeName));
            t_stringBuilder.AppendFormat(@"<compareTicker>{0}</compareTicker>", compareTicker);
            t_stringBuilder.AppendFormat(@"<compareMFTicker>{0}</compareMFTicker>", compareMFTicker);
            t_stringBuilder.AppendFormat(@"<compareETFTicker>{0}</compareETFTicker>", compareETFTicker);
            t_stringBuilder.AppendFormat(@"<mainMFTicker>{0}</mainMFTicker>", mainMFTicker);
            t_stringBuilder.AppendFormat(@"<mainETFTicker>{0}</mainETFTicker>", mainETFTicker);
            t_stringBuilder.AppendFormat(@"<HistoryPeriod>{0}</HistoryPeriod>", HistoryPeriod);
            t_stringBuilder.AppendFormat(@"<SaveCustomHistoryInterval>{0}</SaveCustomHistoryInterval>", SaveCustomHistoryInterval);
            // Enum fields are written by name with ToString, the form Enum.Parse in FromString
            // expects.
            t_stringBuilder.AppendFormat(@"<HistoryFrequency>{0}</HistoryFrequency>", HistoryFrequency.ToString());
            t_stringBuilder.AppendFormat(@"<sortListAs>{0}</sortListAs>", sortListAs.ToString());
            t_stringBuilder.AppendFormat(@"<mainIndustryAnalysisCode>{0}</mainIndustryAnalysisCode>", mainIndustryAnalysisCode);
            t_stringBuilder.AppendFormat(@"<typeOfMainIndustry>{0}</typeOfMainIndustry>", typeOfMainIndustry);
            t_stringBuilder.AppendFormat(@"<compareIndustryAnalysisCode>{0}</compareIndustryAnalysisCode>", compareIndustryAnalysisCode);
            t_stringBuilder.AppendFormat(@"<typeOfCompareIndustry>{0}</typeOfCompareIndustry>", typeOfCompareIndustry);
            t_stringBuilder.AppendFormat(@"<compareForFVR>{0}</compareForFVR>", compareForFVR);
            // For a value with aliases, ToString may write any of its names, for example sectors
            // for industry; FromString parses every alias to the same number, so the state
            // survives the round trip.
            t_stringBuilder.AppendFormat(@"<internalState>{0}</internalState>", internalState.ToString());
            t_stringBuilder.AppendFormat(@"<currentGroupID>{0}</currentGroupID>", currentGroupID);

            t_stringBuilder.AppendFormat(@"<displayAs>{0}</displayAs>", displayAs.ToString());
            t_stringBuilder.AppendFormat(@"<verticalAxis>{0}</verticalAxis>", verticalAxis.ToString());
            t_stringBuilder.AppendFormat(@"<pricePresentAs>{0}</pricePresentAs>", pricePresentAs.ToString());
            t_stringBuilder.AppendFormat(@"<viewVolume>{0}</viewVolume>", viewVolume.ToString());
            t_stringBuilder.AppendFormat(@"<itIsPricePlusDividend>{0}</itIsPricePlusDividend>", itIsPricePlusDividend.ToString());
            // Written as the signed 32-bit ARGB integer: opaque red is -65536 and Color.Empty is
            // 0. FromString turns 0 back into Color.Empty, so a fully transparent black, also 0,
            // comes back as Color.Empty too.
            t_stringBuilder.AppendFormat(@"<seriesColor>{0}</seriesColor>", seriesColor.ToArgb().ToString());
            t_stringBuilder.AppendFormat(@"<mfTimeSeriesCode>{0}</mfTimeSeriesCode>", mfTimeSeriesCode);

            t_stringBuilder.AppendFormat(@"<itIsReturnsPerformance>{0}</itIsReturnsPerformance>", itIsReturnsPerformance.ToString());

            t_stringBuilder.AppendFormat(@"<economicMainTicker>{0}</economicMainTicker>", economicMainTicker);
            t_stringBuilder.AppendFormat(@"<economicMainTickerFrequency>{0}</economicMainTickerFrequency>", economicMainTickerFrequency);
            t_stringBuilder.AppendFormat(@"<economicCompareTicker>{0}</economicCompareTicker>", economicCompareTicker);
            t_stringBuilder.AppendFormat(@"<economicCompareTickerFrequency>{0}</economicCompareTickerFrequency>", economicCompareTickerFrequency);

            // Booleans are written as True or False, which Convert.ToBoolean reads back regardless
            // of case.
            t_stringBuilder.AppendFormat(@"<Active>{0}</Active>", Active.ToString());
            t_stringBuilder.Append("</ContextDescription>");
            return t_stringBuilder.ToString();
        }

        /// <summary>
        /// Builds a context from text written by AsString, starting from a constructor-loaded
        /// instance. A missing element keeps the value read from settings, and the ticker list,
        /// watchList and lengthOfWatchList always come from the constructor. Any exception, such as
        /// malformed XML, an unknown enum name or a non-Boolean flag, discards everything parsed so
        /// far and returns a fresh settings-loaded context instead of throwing.
        /// </summary>
        public static ContextBase FromString(string description)
        {
            ContextBase t_contextBase = new ContextBase();
            


            try
            {
                 XmlDocument t_xmlDocument = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                t_xmlDocument.XmlResolver = null;
                // LoadXml throws on malformed text, which lands in the catch below.
                t_xmlDocument.LoadXml(description);

                // Each path starts at the document root, so the root element must be named
                // ContextDescription; InnerText has the entities decoded, which undoes Escape.
                XmlNode t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/ticker");
                if (t_xmlNode != null)
                {
                    t_contextBase.ticker = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareCode");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareCode = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareCompositeID");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareCompositeID = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareCompositeName");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareCompositeName = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareTicker");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareTicker = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareMFTicker");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareMFTicker = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareETFTicker");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareETFTicker = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/mainMFTicker");
                if (t_xmlNode != null)
                {
                    t_contextBase.mainMFTicker = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/mainETFTicker");
                if (t_xmlNode != null)
                {
                    t_contextBase.mainETFTicker = t_xmlNode.InnerText;
                }

                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/HistoryPeriod");
                if (t_xmlNode != null)
                {
                    t_contextBase.HistoryPeriod = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/SaveCustomHistoryInterval");
                if (t_xmlNode != null)
                {
                    t_contextBase.SaveCustomHistoryInterval = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/HistoryFrequency");
                if (t_xmlNode != null)
                {
                    // Enum.Parse also accepts a numeric string, so 2 parses as well as a name
                    // does; an unknown name throws and abandons the whole parse.
                    t_contextBase.HistoryFrequency = (KeyStatsCommonRequest.Frequency)Enum.Parse(typeof(KeyStatsCommonRequest.Frequency), t_xmlNode.InnerText);
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/sortListAs");
                if (t_xmlNode != null)
                {
                    t_contextBase.sortListAs = (TickerComboBoxListControl.TypeOfSortTickerList)Enum.Parse(typeof(TickerComboBoxListControl.TypeOfSortTickerList), t_xmlNode.InnerText);
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/mainIndustryAnalysisCode");
                if (t_xmlNode != null)
                {
                    t_contextBase.mainIndustryAnalysisCode = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/typeOfMainIndustry");
                if (t_xmlNode != null)
                {
                    t_contextBase.typeOfMainIndustry = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareIndustryAnalysisCode");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareIndustryAnalysisCode = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/typeOfCompareIndustry");
                if (t_xmlNode != null)
                {
                    t_contextBase.typeOfCompareIndustry = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/compareForFVR");
                if (t_xmlNode != null)
                {
                    t_contextBase.compareForFVR = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/internalState");
                if (t_xmlNode != null)
                {
                    t_contextBase.internalState = (InternalState)Enum.Parse(typeof(InternalState), t_xmlNode.InnerText);
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/currentGroupID");
                if (t_xmlNode != null)
                {
                    t_contextBase.currentGroupID = t_xmlNode.InnerText;
                }

                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/displayAs");
                if (t_xmlNode != null)
                {
                    // ratio and value name the same DisplayAs number, so either text gives
                    // DisplayAs.value.
                    t_contextBase.displayAs = (DisplayAs)Enum.Parse(typeof(DisplayAs), t_xmlNode.InnerText);
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/verticalAxis");
                if (t_xmlNode != null)
                {
                    t_contextBase.verticalAxis = (VerticalAxis)Enum.Parse(typeof(VerticalAxis), t_xmlNode.InnerText);
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/pricePresentAs");
                if (t_xmlNode != null)
                {
                    t_contextBase.pricePresentAs = (PricePresentAs)Enum.Parse(typeof(PricePresentAs), t_xmlNode.InnerText);
                }

                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/itIsReturnsPerformance");
                if (t_xmlNode != null)
                {
                    // Convert.ToBoolean on a string accepts only True or False, in any case;
                    // anything else throws FormatException and the whole description is dropped.
                    t_contextBase.itIsReturnsPerformance = Convert.ToBoolean(t_xmlNode.InnerText);
                }

                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/viewVolume");
                if (t_xmlNode != null)
                {
                    t_contextBase.viewVolume = Convert.ToBoolean(t_xmlNode.InnerText);
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/itIsPricePlusDividend");
                if (t_xmlNode != null)
                {
                    t_contextBase.itIsPricePlusDividend = Convert.ToBoolean(t_xmlNode.InnerText);
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/seriesColor");
                if (t_xmlNode != null)
                {
                    // TryParse sets loc_argb to 0 on failure, so the -1 start value is never used;
                    // both a parse failure and a stored 0 give Color.Empty.
                    int loc_argb = -1;
                    if (int.TryParse(t_xmlNode.InnerText, out loc_argb))
                    {
                        if (loc_argb != 0)
                        {
                            t_contextBase.seriesColor = Color.FromArgb(loc_argb);
                        }
                        else
                        {
                            t_contextBase.seriesColor = Color.Empty;
                        }
                    }
                    else
                    {
                        t_contextBase.seriesColor = Color.Empty;
                    }

                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/mfTimeSeriesCode");
                if (t_xmlNode != null)
                {
                    t_contextBase.mfTimeSeriesCode = t_xmlNode.InnerText;
                }


                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/economicMainTicker");
                if (t_xmlNode != null)
                {
                    // The word ampersand in the element text is replaced by &, so XampersandY
                    // becomes X&Y; only the two economic tickers get this replacement.
                    t_contextBase.economicMainTicker = t_xmlNode.InnerText.Replace("ampersand", "&");
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/economicMainTickerFrequency");
                if (t_xmlNode != null)
                {
                    t_contextBase.economicMainTickerFrequency = t_xmlNode.InnerText;
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/economicCompareTicker");
                if (t_xmlNode != null)
                {
                    t_contextBase.economicCompareTicker = t_xmlNode.InnerText.Replace("ampersand", "&");
                }
                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/economicCompareTickerFrequency");
                if (t_xmlNode != null)
                {
                    t_contextBase.economicCompareTickerFrequency = t_xmlNode.InnerText;
                }

                t_xmlNode = t_xmlDocument.SelectSingleNode("ContextDescription/Active");
                if (t_xmlNode != null)
                {
                    t_contextBase.Active = Convert.ToBoolean(t_xmlNode.InnerText);
                }


            }
            catch (Exception)
            {
                // Returns a new context rather than the partly filled t_contextBase, so a failed
                // parse never mixes description values with settings values.
                return new ContextBase();
            }

            return t_contextBase;
        }

        /// <summary>
        /// Reorders tickersList in place by the chosen mode and records the mode in sortListAs.
        /// Alphabetic sorts the whole list. The grouping modes key tickers by a name looked up in
        /// CommonFunctions.main.dataTableFull, order the groups by that name and sort the tickers
        /// within each group. Duplicates stay, and an unhandled mode leaves the order unchanged but
        /// is still recorded.
        /// </summary>
        public void SortTickerList(TickerComboBoxListControl.TypeOfSortTickerList sortAs)
        {
            // Without CommonFunctions.main nothing changes, sortListAs included, even for
            // Alphabetic, which needs no lookup.
            if (CommonFunctions.main == null) return;
            SortedDictionary<string, List<string>> t_dictionary = null;
            List<string> t_lst = null;
            string t_key = null;
            // sortAs is fixed for the call, so at most one of t_lst and t_dictionary is created;
            // an empty list leaves both null and the list untouched.
            for (int ij = 0; ij < tickersList.Count; ij++)
            {
                switch (sortAs)
                {
                    // Alphabetic only gathers the tickers here; List.Sort after the loop uses the
                    // default string comparer, which compares by current culture rather than
                    // ordinally.
                    case TickerComboBoxListControl.TypeOfSortTickerList.Alphabetic:
                        {
                            if (t_lst == null)
                            {
                                t_lst = new List<string>();
                            }
                            t_lst.Add(tickersList[ij]);
                            break;
                        }
                    case TickerComboBoxListControl.TypeOfSortTickerList.GlobalSector:
                        {
                            if (t_dictionary == null)
                            {
                                t_dictionary = new SortedDictionary<string, List<string>>();
                            }
                            t_key = CommonFunctions.GetGSectorByTicker(tickersList[ij],
                                    CommonFunctions.main.dataTableFull);
                            // Tickers whose group is not found are collected under ZZZZZZZZ, which
                            // the sorted dictionary places after names that compare lower, such as
                            // ordinary names beginning with A to Y.
                            if (t_key == null)
                            {
                                t_key = "ZZZZZZZZ";
                            }
                            else
                            {
                                t_key = CommonFunctions.GetGSectorName(t_key);
                            }
                            // The first ticker of a group creates its list and later ones are
                            // appended, keeping their original relative order until the group is
                            // sorted after the loop.
                            if (!t_dictionary.ContainsKey(t_key))
                            {
                                t_dictionary.Add(t_key, new List<string>());
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            else
                            {
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            break;
                        }
                    case TickerComboBoxListControl.TypeOfSortTickerList.DorveraEconSector:
                        {
                            if (t_dictionary == null)
                            {
                                t_dictionary = new SortedDictionary<string, List<string>>();
                            }
                            // Grouped as in the GlobalSector case, but by the key
                            // GetSectorByTicker returns, turned into a group name by
                            // GetXSectorName.
                            t_key = CommonFunctions.GetSectorByTicker(tickersList[ij],
                                    CommonFunctions.main.dataTableFull);
                            if (t_key == null)
                            {
                                t_key = "ZZZZZZZZ";
                            }
                            else
                            {
                                t_key = CommonFunctions.GetXSectorName(t_key);
                            }
                            if (!t_dictionary.ContainsKey(t_key))
                            {
                                t_dictionary.Add(t_key, new List<string>());
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            else
                            {
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            break;
                        }
                    case TickerComboBoxListControl.TypeOfSortTickerList.DorveraIndustry:
                        {
                            if (t_dictionary == null)
                            {
                                t_dictionary = new SortedDictionary<string, List<string>>();
                            }
                            // Same grouping again, with GetMIndByTicker for the key and
                            // GetMIndustryName for the group name.
                            t_key = CommonFunctions.GetMIndByTicker(tickersList[ij],
                                    CommonFunctions.main.dataTableFull);
                            if (t_key == null)
                            {
                                t_key = "ZZZZZZZZ";
                            }
                            else
                            {
                                t_key = CommonFunctions.GetMIndustryName(t_key);
                            }
                            if (!t_dictionary.ContainsKey(t_key))
                            {
                                t_dictionary.Add(t_key, new List<string>());
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            else
                            {
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            break;
                        }
                    case TickerComboBoxListControl.TypeOfSortTickerList.DorveraSubIndustry:
                        {
                            if (t_dictionary == null)
                            {
                                t_dictionary = new SortedDictionary<string, List<string>>();
                            }
                            // Same grouping again, with GetSubIndByTicker for the key and
                            // GetXIndustryName for the group name.
                            t_key = CommonFunctions.GetSubIndByTicker(tickersList[ij],
                                    CommonFunctions.main.dataTableFull);
                            if (t_key == null)
                            {
                                t_key = "ZZZZZZZZ";
                            }
                            else
                            {
                                t_key = CommonFunctions.GetXIndustryName(t_key);
                            }
                            if (!t_dictionary.ContainsKey(t_key))
                            {
                                t_dictionary.Add(t_key, new List<string>());
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            else
                            {
                                t_dictionary[t_key].Add(tickersList[ij]);
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            // The whole list is replaced by its sorted copy; for example MSFT, AAPL, IBM becomes
            // AAPL, IBM, MSFT.
            if (t_lst != null)
            {
                t_lst.Sort();
                tickersList.Clear();
                tickersList.AddRange(t_lst.ToArray());
            }
            else if (t_dictionary != null)
            {
                // Groups come out in the dictionary's key order and each group's tickers are
                // sorted before being appended. Example: if MSFT and AAPL map to a group named
                // Tech and XOM to one named Energy, the list becomes XOM, AAPL, MSFT.
                tickersList.Clear();
                foreach (var pair in t_dictionary)
                {
                    pair.Value.Sort();
                    tickersList.AddRange(pair.Value.ToArray());
                }
            }
            // Set after sorting, so a later Save or AsString stores the mode that was applied.
            sortListAs = sortAs;
        }
        /// <summary>
        /// Display modes numbered 0 to 20 in declaration order; ratio is another name for value, 1.
        /// Inserting a member shifts the numbers of all later ones, and AbsoluteDisplayAs and
        /// RelativeDisplayAs follow because they take their values from these members.
        /// </summary>
        public enum DisplayAs
        {
            performance,
            value,
            prcChangeP2P,
            prcChangeP2PminYear,
            changeP2P,
            changeP2PminYear,
            movingAverage,
            relativeRatio,
            relativeDifference,
            relativePerformance,
            relative3MoPrcChange,
            relative3MoDiff,
            relativeExcess3MoPrc,
            relative1YrPrcChange,
            relative1YrDiff,
            relativeExcess1YrPrcChange,
            absExcess3MoPrc,
            absExcess1YrPrcChange,
            pricePlusDividend,
            relativePescentDifference,
            totalReturnPerformance,
            ratio = value
        }

        /// <summary>
        /// The modes of the absolute display list. The values are the DisplayAs values, because the
        /// "ID" column of the display tables holds DisplayAs values and is cast back to DisplayAs.
        /// </summary>
        public enum AbsoluteDisplayAs
        {
            /// <summary>
            /// Example: movingAverage is 6 in both enums and totalReturnPerformance is 20, so a
            /// cast between them keeps the mode.
            /// </summary>
            performance = DisplayAs.performance,
            value = DisplayAs.value,
            prcChangeP2P = DisplayAs.prcChangeP2P,
            prcChangeP2PminYear = DisplayAs.prcChangeP2PminYear,
            changeP2P = DisplayAs.changeP2P,
            changeP2PminYear = DisplayAs.changeP2PminYear,
            movingAverage = DisplayAs.movingAverage,
            absExcess3MoPrc = DisplayAs.absExcess3MoPrc,
            absExcess1YrPrcChange = DisplayAs.absExcess1YrPrcChange,
            pricePlusDividend = DisplayAs.pricePlusDividend,
            totalReturnPerformance = DisplayAs.totalReturnPerformance
        }

        /// <summary>
        /// The modes of the relative display list, with the DisplayAs values (see AbsoluteDisplayAs).
        /// </summary>
        public enum RelativeDisplayAs
        {
            /// <summary>
            /// The relative modes take 7 to 15 and 19 of the DisplayAs numbering; relativeRatio,
            /// for example, is 7.
            /// </summary>
            relativeRatio = DisplayAs.relativeRatio,
            relativeDifference = DisplayAs.relativeDifference,
            relativePerformance = DisplayAs.relativePerformance,
            relative3MoPrcChange = DisplayAs.relative3MoPrcChange,
            relative3MoDiff = DisplayAs.relative3MoDiff,
            relativeExcess3MoPrc = DisplayAs.relativeExcess3MoPrc,
            relative1YrPrcChange = DisplayAs.relative1YrPrcChange,
            relative1YrDiff = DisplayAs.relative1YrDiff,
            relativeExcess1YrPrcChange = DisplayAs.relativeExcess1YrPrcChange,
            relativePescentDifference = DisplayAs.relativePescentDifference
        }

        /// <summary>
        /// No initializers: displayAs starts as performance and pricePresentAs as prcOther, both 0,
        /// and the flags as false. The constructor does not read these display fields from settings
        /// and Save does not store them; only FromString, Clone and CopyTo set them here.
        /// </summary>
        public DisplayAs displayAs;
        public PricePresentAs pricePresentAs;
        public bool viewVolume;
        public bool itIsPricePlusDividend;
        /// <summary>
        /// Starts as stockTicker and, like the other display fields, travels only through the XML
        /// form, Clone and CopyTo.
        /// </summary>
        public InternalState internalState = InternalState.stockTicker;
        /// <summary>
        /// String.Empty rather than null, which the String.Copy calls in Clone and CopyTo need.
        /// </summary>
        public string currentGroupID = String.Empty;
        public bool itIsReturnsPerformance;
        /// <summary>
        /// prcOther through prcLine are 0 to 3 and simple is 4; closingPrices and every name in the
        /// last group are aliases, so a switch over this enum can have only five distinct case
        /// values.
        /// </summary>
        public enum PricePresentAs
        {
            prcOther,
            prcCandlesticks,
            prcOHLCBars,
            prcLine,
            // The presentation whose interval data the chart holders keep (FillDataByKeys); no code
            // shows it to be one of the styles above and nothing sets it.
            simple,
            closingPrices = simple,
            // Other names the views test where the same view sets prcOther (the price is not drawn
            // as candles, bars or a line).
            prcNone = prcOther,
            notSet = prcOther,
            prcUnknown = prcOther,
            prcNotPresent = prcOther,
            prcPoints = prcOther
        }

        /// <summary>
        /// Price styles under the names some views use, as PricePresentAs values.
        /// </summary>
        public static class PriceStyle
        {
            /// <summary>
            /// A constant equal to PricePresentAs.simple, 4.
            /// </summary>
            public const PricePresentAs One_point = PricePresentAs.simple;
        }

        /// <summary>
        /// Scales under the names some views use, as BaseHolderControl.TypeOfScale values; the
        /// compare-to-date view is drawn on the linear scale.
        /// </summary>
        public static class Scale
        {
            public const DorteRo.BaseControls.BaseHolderControl.TypeOfScale scCompareToDate = DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLinear;
        }

        public static class DisplayLocalAs
        {
            /// <summary>
            /// Another constant for PricePresentAs.simple, so tests against movingAvgPrice,
            /// One_point and closingPrices all match the same value.
            /// </summary>
            public const PricePresentAs movingAvgPrice = PricePresentAs.simple;
        }

        /// <summary>
        /// Starts at Custom; it is written by AsString and read by FromString, but not saved to the
        /// settings.
        /// </summary>
        public VerticalAxis verticalAxis = VerticalAxis.Custom;
        /// <summary>
        /// Starts as MF5; Clone and CopyTo copy it with String.Copy, so it must not be set to null.
        /// </summary>
        public string mfTimeSeriesCode = "MF5";
        /// <summary>
        /// Color.Empty marks no chosen color; AsString stores it as 0 and FromString maps 0 back to
        /// Empty.
        /// </summary>
        public Color seriesColor = Color.Empty;
        /// <summary>
        /// Starts true and, like the other flags, is written as True or False and read back with
        /// Convert.ToBoolean.
        /// </summary>
        public bool Active = true;
    }
}
