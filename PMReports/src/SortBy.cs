/*
 * Holds the display, statistics and sort settings of a report table, and saves and restores them
 * as XML. SortBy pairs an item with a direction and a level, and TableProperties keeps its SortBy
 * entries in a SortedList keyed by level, so each level holds at most one entry. WriteXmlReport
 * writes a TableProperties element that carries attributes only for non-default flags, then a
 * Statistics child and one Sort child per level. CreateFromXml reverses this starting from the
 * element that contains TableProperties. It restores omitted flags from the field defaults and
 * drops sorts whose item cannot be resolved in the current account system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace PMReports
{
    /// <summary>
    /// One sort key; Level decides its slot in TableProperties, and Asc is written and read back
    /// with it.
    /// </summary>
    public class SortBy
    {
        public ItemInDb SortItem; // holds sort item
        public bool Asc = true; // initialize the sort in ascending order, L->R , U->D

        public int Level = 1; // the level to sort by

        /// <summary>
        /// Sets direction explicitly; the other constructor leaves Asc at its default of true.
        /// </summary>
        public SortBy(ItemInDb sortItem, bool asc, int level)
        {
            SortItem = sortItem;
            Asc = asc;
            Level = level;
        }
        /// <summary>
        /// Asc stays true, which is also what CreateFromXml relies on when a Sort element has no
        /// Asc attribute.
        /// </summary>
        public SortBy(ItemInDb sortItem, int level)
        {
            SortItem = sortItem;
            Level = level;
        }
    }

    /// <summary>
    /// Table settings that round-trip through WriteXmlReport and CreateFromXml; both sides use the
    /// field defaults as the meaning of an absent attribute.
    /// </summary>
    public class TableProperties
    {
        public bool ExpCompanies; // expanded portfolio accounts in benchmark & primary
        public bool BenchSectorAvg; // display bench avergae RETS over sectors
        public bool DisplayEmptySectors; // display sectors wtihout values
        public bool SectorRowSeparation; // sets report table with line separation between sectors
        public bool LedgerHighlights;   // sets the table to report column highlights as on or off
        public bool TableGridlines;     // turn off table gridlines
         
        // statistics
        public bool ExpStatistics = true;
        /// <summary>
        /// Statistic flags start false and are stored as attributes of the Statistics child
        /// element, not of TableProperties.
        /// </summary>
        public bool Mean;
        public bool High;
        public bool Low;
        public bool Median;
        public bool NObserv;
        public bool StdDev;

        // sort items keyed by sort level
        private SortedList SortItems = new SortedList();
        /// <summary>
        /// Defaults to true, unlike the other statistic flags, so the XML stores it only when it
        /// has been turned off.
        /// </summary>
        public bool PortfolioAvgTotal = true;

        /// <summary>
        /// Used by CreateFromXml so that every field starts at its declared default before any
        /// attributes are applied.
        /// </summary>
        private TableProperties()
        {
        }

        /// <summary>
        /// Statistics and sorts are left at their defaults; set them afterwards with SetStat and
        /// SetSort.
        /// </summary>
        public TableProperties(bool expCompanies, bool benchSectorAvg, bool displayEmptySectors,
                            bool sectorRowSeparation, bool ledgerHighlights, bool tableGridlines)
        {
            ExpCompanies = expCompanies;
            BenchSectorAvg = benchSectorAvg;
            DisplayEmptySectors = displayEmptySectors;
            SectorRowSeparation = sectorRowSeparation;
            LedgerHighlights = ledgerHighlights;
            TableGridlines = tableGridlines;
        }

        // returns true if the item was not already in the sorting structure
        public bool SetSort(SortBy sb)
        {
            // Uniqueness is checked by level only: calling SetSort twice with level 1 keeps the
            // first entry and returns false, while the same item at levels 1 and 2 is accepted
            // twice.
            if(SortItems.ContainsKey(sb.Level) == false)
            {
                // SortedList keeps keys in ascending order, so later enumeration visits levels 1,
                // 2, 3 in that order whatever order they were added.
                SortItems.Add(sb.Level, sb);
                return true;
            }
            return false;
        }
        // get a sortItem at a given level
        // return null if no item set at that level
        public SortBy GetSort(int nLevel)
        {
            // Returns null for a level that was never set, so callers can probe levels in sequence
            // until null.
            if (SortItems.ContainsKey(nLevel) == true)
            {
                return (SortBy)SortItems[nLevel];
            }
            return null;
        }

        //
        // void SetStat(bool portfolioAvg, bool mean, bool high, bool low, bool median, bool numbObserv, bool stdDev)
        //
        //  Set the list of statistics that will be outputted within the table output.
        //
        public void SetStat(bool portfolioAvg, bool mean, bool high, bool low, bool median, bool numbObserv, bool stdDev)
        {
            // Leaves ExpStatistics untouched; only the seven listed flags change.
            PortfolioAvgTotal = portfolioAvg;
            Mean = mean;
            High = high;
            Low = low;
            Median = median;
            NObserv = numbObserv;
            StdDev = stdDev;
        }

        //
        // bool WriteXmlReport(XmlWriter writer)
        //
        //  Write the table properties, statistics and sorts to the xml writer.
        //
        public bool WriteXmlReport(XmlWriter writer)
        {
            // Any writer exception makes the method return false, possibly after part of the
            // element has already been written.
            try
            {
                // This element stays open until the final WriteEndElement, so the Statistics and
                // Sort children nest inside it.
                writer.WriteStartElement("TableProperties");

                // Only true values are written; an absent attribute reads back as false because
                // the private constructor leaves these fields false.
                if (ExpCompanies == true)
                {
                    writer.WriteAttributeString("ExpCompanies", ExpCompanies.ToString());
                }
                if (BenchSectorAvg == true)
                {
                    writer.WriteAttributeString("BenchSectorAvg", BenchSectorAvg.ToString());
                }
                if (DisplayEmptySectors == true)
                {
                    writer.WriteAttributeString("DisplayEmptySectors", DisplayEmptySectors.ToString());
                }
                if (SectorRowSeparation == true)
                {
                    writer.WriteAttributeString("SectorRowSeparation", SectorRowSeparation.ToString());
                }
                if (LedgerHighlights == true)
                {
                    writer.WriteAttributeString("LedgerHighlights", LedgerHighlights.ToString());
                }
                if (TableGridlines == true)
                {
                    writer.WriteAttributeString("TableGridlines", TableGridlines.ToString());
                }

                // Statistics attribute values
                // ExpStatistics defaults to true, so it is written only when false.
                if (ExpStatistics == false)
                {
                    // Must come before the Statistics child: XmlWriter only accepts attributes
                    // while the start tag is still open, and writing a child element closes it.
                    writer.WriteAttributeString("ExpStatistics", ExpStatistics.ToString());
                }


                // The Statistics element is always written, even when it has no attributes.
                writer.WriteStartElement("Statistics");
                // PortfolioAvgTotal defaults to true, so it is written only when false.
                if (PortfolioAvgTotal == false)
                {
                    // The attribute name is PortfolioAvg, not the field name; CreateFromXml reads
                    // the same name.
                    writer.WriteAttributeString("PortfolioAvg", PortfolioAvgTotal.ToString());
                }
                if (High == true)
                {
                    writer.WriteAttributeString("High", High.ToString());
                }
                if (Low == true)
                {
                    writer.WriteAttributeString("Low", Low.ToString());
                }
                if (Median == true)
                {
                    writer.WriteAttributeString("Median", Median.ToString());
                }
                if (Mean == true)
                {
                    writer.WriteAttributeString("Mean", Mean.ToString());
                }
                if (NObserv == true)
                {
                    writer.WriteAttributeString("NObserv", NObserv.ToString());
                }
                if (StdDev == true)
                {
                    writer.WriteAttributeString("StdDev", StdDev.ToString());
                }
                writer.WriteEndElement();

                // Sorts
                SortBy sb;

                // Enumerates in ascending level order, so the Sort elements come out sorted by
                // Level.
                foreach (DictionaryEntry de in SortItems)
                {
                    sb = (SortBy)de.Value;
                    writer.WriteStartElement("Sort");
                    // Level and Asc go on the Sort start tag before the item writes its own
                    // content inside it.
                    writer.WriteAttributeString("Level", sb.Level.ToString());
                    writer.WriteAttributeString("Asc", sb.Asc.ToString());

                    // The item's own XML nests in this Sort element, which is the node
                    // CreateFromXml passes to ItemInDb.CreateFromXmlReport.
                    sb.SortItem.WriteXmlReport(writer);

                    writer.WriteEndElement();
                }

                // Closes TableProperties; the Statistics and Sort elements were each closed
                // earlier.
                writer.WriteEndElement();
                return true;

            }
            catch (System.Exception )
            {
                return false;
            }
        }

        //
        // static TableProperties CreateFromXml(XmlNode node)
        //
        //  node = TableProperties.  Create a table propperty, otherwise return null if unsuccessful
        //
        public static TableProperties CreateFromXml(XmlNode node)
        {
            // Any failure, such as a non-boolean attribute value, a non-numeric Level or a
            // duplicate level, makes the whole result null rather than a partial object.
            try
            {
                XmlAttribute xa;
                // The argument is the parent node: the TableProperties element is looked up as its
                // child, so passing that element itself returns null.
                XmlNode tp = node.SelectSingleNode("TableProperties");
                if (tp == null)
                {
                    return null;
                }
                // Starts with ExpStatistics and PortfolioAvgTotal true and every other flag false,
                // which matches what WriteXmlReport leaves out.
                TableProperties t = new TableProperties(); 
                
                xa = (XmlAttribute)tp.Attributes.GetNamedItem("ExpCompanies");
                if (xa != null)
                {
                    // Boolean.Parse accepts the "True" and "False" text that bool.ToString wrote,
                    // ignoring case; other text throws and the method returns null.
                    t.ExpCompanies = Boolean.Parse(xa.Value);
                }
                xa = (XmlAttribute)tp.Attributes.GetNamedItem("BenchSectorAvg");
                if (xa != null)
                {
                    t.BenchSectorAvg = Boolean.Parse(xa.Value);
                }
                xa = (XmlAttribute)tp.Attributes.GetNamedItem("DisplayEmptySectors");
                if (xa != null)
                {
                    t.DisplayEmptySectors = Boolean.Parse(xa.Value);
                }
                xa = (XmlAttribute)tp.Attributes.GetNamedItem("SectorRowSeparation");
                if (xa != null)
                {
                    t.SectorRowSeparation = Boolean.Parse(xa.Value);
                }
                xa = (XmlAttribute)tp.Attributes.GetNamedItem("LedgerHighlights");
                if (xa != null)
                {
                    t.LedgerHighlights = Boolean.Parse(xa.Value);
                }
                xa = (XmlAttribute)tp.Attributes.GetNamedItem("TableGridlines");
                if (xa != null)
                {
                    t.TableGridlines = Boolean.Parse(xa.Value);
                }

                // Statistics attribute values
                xa = (XmlAttribute)tp.Attributes.GetNamedItem("ExpStatistics");
                // ExpStatistics is read from the TableProperties element itself, matching where
                // the writer puts it.
                if (xa != null)
                {
                    t.ExpStatistics = Boolean.Parse(xa.Value);
                }

                XmlNode stat = tp.SelectSingleNode("Statistics");
                // Without a Statistics child, all statistic flags keep their defaults.
                if (stat != null)
                {
                    xa = (XmlAttribute)stat.Attributes.GetNamedItem("PortfolioAvg");
                    if (xa != null)
                    {
                        t.PortfolioAvgTotal = Boolean.Parse(xa.Value);
                    }
                    xa = (XmlAttribute)stat.Attributes.GetNamedItem("High");
                    if (xa != null)
                    {
                        t.High = Boolean.Parse(xa.Value);
                    }
                    xa = (XmlAttribute)stat.Attributes.GetNamedItem("Low");
                    if (xa != null)
                    {
                        t.Low = Boolean.Parse(xa.Value);
                    }
                    xa = (XmlAttribute)stat.Attributes.GetNamedItem("Median");
                    if (xa != null)
                    {
                        t.Median = Boolean.Parse(xa.Value);
                    }
                    xa = (XmlAttribute)stat.Attributes.GetNamedItem("Mean");
                    if (xa != null)
                    {
                        t.Mean = Boolean.Parse(xa.Value);
                    }
                    xa = (XmlAttribute)stat.Attributes.GetNamedItem("NObserv");
                    if (xa != null)
                    {
                        t.NObserv = Boolean.Parse(xa.Value);
                    }
                    xa = (XmlAttribute)stat.Attributes.GetNamedItem("StdDev");
                    if (xa != null)
                    {
                        t.StdDev = Boolean.Parse(xa.Value);
                    }
                }
                // Sorts
                XmlNodeList sorts = tp.SelectNodes("Sort");
                if (sorts != null)
                {
                    SortBy s;
                    int nLevel;
                    ItemInDb id;
                    foreach (XmlNode sort in sorts)
                    {
                        // The item is first rebuilt from the Sort node and then looked up in the
                        // current account system; a null from the lookup skips this sort silently.
                        id = ItemInDb.CreateFromXmlReport(sort);
                        id = SnapShotColumn.SearchItemCurrentAccountSystem(id);
                        if (id != null)
                        {
                            xa = (XmlAttribute)sort.Attributes.GetNamedItem("Level");
                            // A Sort element without a Level attribute is skipped.
                            if (xa != null)
                            {
                                nLevel = int.Parse(xa.Value);
                                // Asc stays true unless the attribute is present.
                                s = new SortBy(id, nLevel);
                                xa = (XmlAttribute)sort.Attributes.GetNamedItem("Asc");
                                if (xa != null)
                                {
                                    s.Asc = Boolean.Parse(xa.Value);
                                }
                                // Adds directly rather than through SetSort, so a second Sort with
                                // the same Level throws ArgumentException and the catch below
                                // returns null.
                                t.SortItems.Add(s.Level, s);
                            }
                        }
                    }
                }
                return t;
            }
            catch
            {
                // Callers get null both when the element is missing and when parsing fails, with
                // no way to tell the two apart.
                return null;
            }
        }
    }
}
