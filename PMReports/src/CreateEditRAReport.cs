/*
 * A settings panel for one kind of report. The user picks a database item in dbItems1 and division
 * settings in divByType, a date period in accountHistory, and which report tabs to include and in
 * what order in a one-column check grid. The panel also holds a color palette, an allocation
 * threshold and the output formats. WriteXmlReport saves all of this into an RAReport element, and
 * OpenXMLReader rebuilds the controls from one. The static helpers GetReportType, GetReportOutput
 * and GetReportTabs read the same XML without needing a control instance. Each tab row pairs a
 * label from aTabs with a tag from aTabTags by index, and only the tag is saved and matched.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;

using System.Collections.Specialized;
using System.Xml;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Shared;
using Infragistics.Win;

using System.Collections;

using ZBaseWrapper.CommonParts.HistoryTime;
using System.Drawing;

#endregion Using directives

namespace PMReports
{
    public class CreateEditRAReport : CreateEditBaseReport
	{
        /// <summary>
        /// Written as the Ver attribute of every saved RAReport element.
        /// </summary>
        public static int CurrentReportVersion = 2;
        static readonly GroupBy defaultGroupByNone = GroupBy.GSECT;
        
        private const int LOW_COL_NEW = 0;
        private const int HIGH_COL_NEW = 4;
        private const int NAME_COL_NEW = 2;
        private const int COMPARE_LEFT = 1;
        private const int COMPARE_RIGHT = 3;

        private const int NAME_COL_CLASSIF = 0;
        
        /// <summary>
        /// Static cache shared by all instances, filled lazily by SearchItem. It is keyed by config
        /// file name and holds the ArrayList of items loaded from that file. A failed load is not
        /// cached, so the next lookup tries the file again.
        /// </summary>
        private static SortedList m_Items = new SortedList();
        /// <summary>
        /// Hold the frequency and sub-frequency read from accountHistory during the last save or
        /// load, not live values. Both are empty until one of those runs.
        /// </summary>
        private string m_Freq = "";
        private string m_SubFreq = "";

        FarPoint.Win.Spread.CellType.ComboBoxCellType cmbocellLeft = new ComboBoxCellType();
        FarPoint.Win.Spread.CellType.ComboBoxCellType cmbocellRight = new ComboBoxCellType();
        FarPoint.Win.Spread.CellType.ComboBoxCellType cmbocellValueLeft = new ComboBoxCellType();
        FarPoint.Win.Spread.CellType.ComboBoxCellType cmbocellValueRight = new ComboBoxCellType();

        /// <summary>
        /// The palette item the user last chose, kept so uePalette_GroupCollapsing can put it back.
        /// </summary>
        UltraExplorerBarItem m_CurrentActiveItem;

        // Required designer variable.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DbItems dbItems1;
        private System.Windows.Forms.ImageList imageButtons;
        private System.Windows.Forms.Panel pnlPlusExt;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.Button cmdExpandHideGroup;
        private System.Windows.Forms.Panel pnlDates;
        private ZBaseWrapper.CommonParts.HistoryTime.AccountHistory accountHistory;
        private System.Windows.Forms.Panel pnlIntervals;
        private DivBy divByType;
        private System.Windows.Forms.Panel pnlReportOptions;
        private System.Windows.Forms.Panel pnlTabs;
        private System.Windows.Forms.Label lblTabs;
        private FarPoint.Win.Spread.FpSpread sprTabs1;
        private FarPoint.Win.Spread.SheetView svTabs1;
        private System.Windows.Forms.Label lblThresholds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAllocDecThres;
        private System.Windows.Forms.Label lblAllocDec;
        private System.Windows.Forms.Label lblChartOptions;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uePalette;
        private System.Windows.Forms.CheckBox chkWord;
        private System.Windows.Forms.CheckBox chkExcel;
        private System.Windows.Forms.Label lblOutputOptions;

        /// <summary>
        /// Row labels for the tab grid. FillTabs indexes this array and aTabTags by row, so both
        /// must keep the same order and have at least svTabs1.RowCount (11) entries.
        /// </summary>
        private static string[] aTabs = { "Report Contents",
                                          "Executive Attribution Summary",
                                          "Attribution Summary",
                                          "Attribution Analysis",
                                          "Top & Bottom Performers",
                                          "Top & Bottom Contributors",
                                          "Largest & Smallest Holdings",
                                          "Relative Sector Allocation",
                                          "Historical Performance & Risk Analysis",
                                          "Cumulative Total Effect Analysis" ,
                                          "Total Stock Effects"
                                        };
        /// <summary>
        /// Tags stored on each row header and saved as the Tab Name attribute. HasContents tests
        /// the first entry, and GetReportTabs returns all of them when a report has no Tabs
        /// element.
        /// </summary>
        private static string[] aTabTags = { "Contents",
                                          "Executive Summary",
                                          "Attribution Summary",
                                          "Attribution Analysis",
                                          "Top_Bottom Perf",
                                          "Top_Bottom Contrib",
                                          "Large_Small Holdings",
                                          "Relative Sector Allocation",
                                          "Performance & Risk Analysis",
                                          "Rel Return & Effects Analysis",
                                          "Total Stock Effects"
                                        };

        /// <summary>
        /// Wires the item list events, builds the palette list, then styles the tab grid and fills
        /// it with every tab checked.
        /// </summary>
        public CreateEditRAReport()
        {
            InitializeComponent();

            dbItems1.DbItems_ActiveItem += new DbItems.ActiveItemEventHandler(ActiveItemChanged);
            dbItems1.DbItems_DblClickItem += new DbItems.ActiveItemEventHandler(DblClickItem);

            String[] aPaletteNames = { "Contrast",
                                       "Warm",
                                       "Cool",
                                       "Grayscale"};

            UltraExplorerBarGroup group = new UltraExplorerBarGroup();
            group.Text = "Color Palette";
            uePalette.Groups.Add(group);
            UltraExplorerBarItem uiItem;
            for (int i = 0; i < aPaletteNames.Length; i++)
            {
                uiItem = new UltraExplorerBarItem();
                // ColorPalette casts this index back to SectorDescr.PALETTE, and
                // SetActive(PALETTE) matches by comparing it to the enum's integer value. The
                // order of aPaletteNames must therefore follow the enum's numbering.
                uiItem.Tag = i;
                uiItem.Key = aPaletteNames[i];
                uiItem.Text = aPaletteNames[i];
                uiItem.Settings.Style = ItemStyle.TextOnly;
                group.Items.Add(uiItem);
            }
            // Selects the item whose Tag equals the integer value of NONE. If no item matches,
            // nothing is selected.
            SetActive(SectorDescr.PALETTE.NONE);

            ((System.ComponentModel.ISupportInitialize)(this.sprTabs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svTabs1)).BeginInit();
            this.SuspendLayout();

            // Enable or disable tabs
            // Check list cell behavior

            CheckBoxCellType checkCell = new CheckBoxCellType();
            svTabs1.Columns[0].Width = 40f;
            // The row header takes the rest of the spread's width after the 40-pixel check column.
            // For example, a width of 246 gives a header 206 wide.
            svTabs1.RowHeader.Columns[0].Width = (float)(sprTabs1).Width - svTabs1.Columns[0].Width;
            svTabs1.RowHeader.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Left;
            svTabs1.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                        
            // Every row of the single column becomes a checkbox. RowCount is 11, set in
            // InitializeComponent.
            for (int i = 0; i < svTabs1.RowCount; i++)
            {
                svTabs1.Cells[i, 0].CellType = checkCell;
            }

            FillTabs(true);

            sprTabs1.FocusRenderer = DivBy.focusRender;

            // Both the cells and the row header get the same two-color stripe, so a stripe runs
            // across the label and its checkbox.
            svTabs1.AlternatingRows.Count = 2;
            svTabs1.AlternatingRows[0].BackColor = DivBy.AltColor;
            svTabs1.AlternatingRows[1].BackColor = Color.White;
            svTabs1.RowHeader.AlternatingRows.Count = 2;
            svTabs1.RowHeader.AlternatingRows[0].BackColor = DivBy.AltColor;
            svTabs1.RowHeader.AlternatingRows[1].BackColor = Color.White;

            GridLine gl = new GridLine(GridLineType.None);
            svTabs1.RowHeader.HorizontalGridLine = gl;
            svTabs1.RowHeader.VerticalGridLine = gl;

            //add for highlighting but disable active row highlighting
            EnhancedRowHeaderRenderer ehr = new EnhancedRowHeaderRenderer();
            ehr.SelectedBackgroundColor = Color.LightSteelBlue;
            ehr.SelectedGridLineColor = Color.LightSteelBlue;
            ehr.SelectedActiveBackgroundColor = Color.LightSteelBlue;
            svTabs1.RowHeader.DefaultStyle.Renderer = ehr;

            // Opens the grid on the first tab with no row highlighted.
            sprTabs1.SetViewportTopRow(0, 0);
            svTabs1.ClearSelection();

            ((System.ComponentModel.ISupportInitialize)(this.sprTabs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svTabs1)).EndInit();
            this.ResumeLayout(false);
        }

        #region Work with color palette

        /// <summary>
        /// True when the tag list, such as one returned by GetReportTabs, contains the first tag,
        /// "Contents". StringCollection.Contains matches exactly and is case-sensitive.
        /// </summary>
        public static bool HasContents(StringCollection sc)
        {
            return sc.Contains(aTabTags[0]);
        }
        /// <summary>
        /// Cancels every collapse so the palette list stays open, and re-applies the remembered
        /// selection.
        /// </summary>
        private void uePalette_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            SetActive(m_CurrentActiveItem);
            e.Cancel = true;
        }

        private void uePalette_ActiveItemChanged(object sender, ItemEventArgs e)
        {
            m_CurrentActiveItem = uePalette.ActiveItem;
            SetActive(m_CurrentActiveItem);
        }

        /// <summary>
        /// ActiveItem is what ColorPalette reads. CheckedItem shows the mark, and the
        /// ExclusiveWithinGroup style lets only one item be checked.
        /// </summary>
        private void SetActive(UltraExplorerBarItem ui)
        {
            uePalette.ActiveItem = ui;
            uePalette.CheckedItem = ui;
        }

        /// <summary>
        /// Searches the items of the first group in order. If no Tag matches, the current selection
        /// is left as it is.
        /// </summary>
        private void SetActive(SectorDescr.PALETTE sp)
        {
            foreach (UltraExplorerBarItem ui in uePalette.Groups[0].Items)
            {
                if ((int)ui.Tag == (int)sp)
                {
                    SetActive(ui); return;
                }
            }
        }

        /// <summary>
        /// Returns NONE when no item is active. Otherwise it casts the item's index Tag back to the
        /// enum.
        /// </summary>
        public SectorDescr.PALETTE ColorPalette
        {
            get
            {
                if (uePalette.ActiveItem == null) return SectorDescr.PALETTE.NONE;
                return (SectorDescr.PALETTE)uePalette.ActiveItem.Tag;
            }
        }

        #endregion Work with color palette        

        #region Get Group Begin, End date and Feqs

        /// <summary>
        /// Both this and SubFreq return the values cached by the last WriteXmlReport or
        /// OpenXMLReader call, not what accountHistory shows now.
        /// </summary>
        public string Freq
        {
            get { return m_Freq; }
        }
        public string SubFreq
        {
            get { return m_SubFreq; }
        }
        public AccountHistory AccountHistory
        {
            get { return accountHistory; }
        }


        #endregion Get Group Begin, End date and Feqs

        /// <summary>
        /// The m_Init guard makes dbItems1 load its intervals only on the first call. Every call
        /// re-initializes divByType and resets the tabs to default order with all checked. Layout
        /// is suspended while the controls refill.
        /// </summary>
        protected override void Init()
        {
            
            SuspendLayout();
            
            // Fill Intervals
            if (!m_Init) dbItems1.FillDivHist();
            
            divByType.Init();
            
            FillTabs(true);
            
            ResumeLayout(false);
            PerformLayout();
            Refresh();

            m_Init = true;
        }

        /// <summary>
        /// Resets the controls for a blank report. It always returns true.
        /// </summary>
        public override bool NewReport()
        {
            Init();
            return true;
        }


        /// <summary>
        /// Columns 0 and 1 hold dbItems1 and the add-button panel. For a classification division
        /// both are collapsed to zero width. Otherwise they get their designer widths, 190 and 28.
        /// ColumnStyle is a reference type, so setting Width changes the live layout.
        /// </summary>
        private void ShowHideDbItems()
        {
            ColumnStyle table1_columnStyle1 = this.tableLayoutPanel.ColumnStyles[0];
            ColumnStyle table1_columnStyle2 = this.tableLayoutPanel.ColumnStyles[1];

            if (!divByType.IsClassification())
            {
                table1_columnStyle1.Width = 190;
                table1_columnStyle2.Width = 28;
            }
            else
            {
                table1_columnStyle1.Width = 0;
                table1_columnStyle2.Width = 0;
            }
        }
        #region Works with database
        /// <summary>
        /// Only reacts to database or portfolio items. The add button is enabled whenever an item
        /// is selected.
        /// </summary>
        private void ActiveItemChanged(object sender, ActiveItemArgs e)
        {
            if (e.IsDatabaseOrPortfItem())
            {
                if (e != null)
                {
                    ActiveItem = e.ActiveItem;
                    ActiveItemInDb = e.ActiveItemInDb;
                }
                cmdPlus.Enabled = (ActiveItem != "");
            }
        }

        /// <summary>
        /// Ignores double-clicks raised by any DbItems other than dbItems1. A double-click selects
        /// the item and adds it in one step.
        /// </summary>
        private void DblClickItem(object sender, ActiveItemArgs e)
        {
            DbItems ctrout = sender as DbItems;

            if (ctrout != dbItems1) return;

            ActiveItem = e.ActiveItem;

            ActiveItemInDb = e.ActiveItemInDb;

            cmdPlus.Enabled = (ActiveItem != "");
            AddChangeItem();
        }

        /// <summary>
        /// An empty ActiveItem means nothing is selected, so nothing is passed to divByType.
        /// </summary>
        private void AddChangeItem()
        {
            if (ActiveItem == "") return;

            divByType.AddChangeItem(ActiveItemInDb);
        }
        #endregion Works with database


        private void cmdPlus_Click(object sender, EventArgs e)
        {

            if (ActiveItem == "") return;

            AddChangeItem();

        }

        /// <summary>
        /// Writes nothing and returns false when divByType.CheckDiv fails. Otherwise it writes, in
        /// order: the report attributes, the division settings, DatesPeriod, then Tabs. Any
        /// exception is shown to the user and the method returns false.
        /// </summary>
        protected override bool WriteXmlReport(XmlWriter writer)
        {
            try
            {
                if (!divByType.CheckDiv()) return false;

                writer.WriteStartElement("RAReport");
                writer.WriteAttributeString("Ver", CurrentReportVersion.ToString());
                writer.WriteAttributeString("ColorPalette", ColorPalette.ToString());
                // Saved as the raw text box text. GetReportType parses it with float.TryParse,
                // which yields 0 for text such as "abc", replacing the default of 5.
                writer.WriteAttributeString("AllocDecThreshold", this.txtAllocDecThres.Text);

                // Report output options --------
                if(chkExcel.Checked == false)
                    writer.WriteAttributeString("ExcelOutput", "No");
                // Output attributes are written only when they differ from GetReportOutput's
                // defaults (Excel on, Word off). So ExcelOutput="No" appears only when Excel is
                // unchecked, and WordOutput="Yes" only when Word is checked.
                if (chkWord.Checked == true)
                    writer.WriteAttributeString("WordOutput", "Yes");

                divByType.WriteXmlReport(writer);

                //Periods
                StringCollection sc = new StringCollection();
                string dateBegin = "";
                string dateEnd = "";
                // Refreshes m_Freq and m_SubFreq from accountHistory. The collection and dates are
                // filled too, but only Freq and Defined are saved.
                accountHistory.GetSettings(ref sc, ref m_Freq, ref m_SubFreq, ref dateBegin, ref dateEnd, false);

                writer.WriteStartElement("DatesPeriod");
                writer.WriteAttributeString("Freq", m_Freq);
                writer.WriteAttributeString("Defined", m_SubFreq);
                writer.WriteEndElement();	// DatesPeriod

                //Tabs
                writer.WriteStartElement("Tabs");
                // Tabs are written in the grid's current order. Number is the row position, Name
                // is the row header tag, and Checked is the cell value's text, such as True or
                // False, which the loader reads back with bool.Parse.
                for (int i = 0; i < svTabs1.RowCount; i++)
                {
                    writer.WriteStartElement("Tab");
                    writer.WriteAttributeString("Name", svTabs1.RowHeader.Cells[i, 0].Tag.ToString());
                    writer.WriteAttributeString("Number", i.ToString());
                    writer.WriteAttributeString("Checked", svTabs1.Cells[i, 0].Value.ToString());
                    writer.WriteEndElement();	// Tab
                }
                writer.WriteEndElement();	// Tabs

                writer.WriteEndElement();	// RAReport

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                return false;
            }
        }

        /// <summary>
        /// Loads the whole document, then restores, in order: palette, threshold, output formats,
        /// selected item, division settings, period and tabs. A division the control rejects stops
        /// the load after the earlier settings have already been applied.
        /// </summary>
        protected override bool OpenXMLReader(XmlReader reader)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(reader);
                XmlElement root = document.DocumentElement;

                GroupBy GroupType; ItemInDb Item; SectorDescr.PALETTE PaletteType; float thresh;
                // Besides the palette and threshold, this resolves the stored item against its
                // config through SearchItem, so dbItems1 can select the loaded instance.
                GetReportType(root, out GroupType, out Item, out PaletteType, out thresh);

                SetActive(PaletteType);
                this.txtAllocDecThres.Text = thresh.ToString();

                // Get report output type
                bool bExcel, bWord;
                GetReportOutput(root, out bExcel, out bWord);
                chkExcel.Checked = bExcel;
                chkWord.Checked = bWord;

                if (Item != null)
                {
                    dbItems1.SelectItem(Item);
                }

                if (!divByType.OpenXMLReader(root))
                {
                    MessageBox.Show("Corrupted Report", "BELRIVEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                //Periods
                StringCollection sc = new StringCollection();
                string dateBegin = "";
                string dateEnd = "";
                // Reads accountHistory's current collection and dates first, so the Init call
                // below keeps them and takes only Freq and Defined from the XML.
                accountHistory.GetSettings(ref sc, ref m_Freq, ref m_SubFreq, ref dateBegin, ref dateEnd, false);

                XmlElement elemDate = (XmlElement)root.SelectSingleNode("DatesPeriod");
                XmlAttribute attribute;

                if (elemDate != null)
                {
                    attribute = (XmlAttribute)elemDate.Attributes.GetNamedItem("Freq");
                    if (attribute != null) m_Freq = attribute.Value;
                    attribute = (XmlAttribute)elemDate.Attributes.GetNamedItem("Defined");
                    if (attribute != null) m_SubFreq = attribute.Value;
                }

                // Both values must be non-empty. Otherwise accountHistory keeps its current
                // settings.
                if (m_Freq != "" && m_SubFreq != "")
                    accountHistory.Init(sc, m_Freq, m_SubFreq, dateBegin, dateEnd);

                // Reads back what accountHistory accepted, so m_Freq and m_SubFreq match the
                // control.
                accountHistory.GetSettings(ref sc, ref m_Freq, ref m_SubFreq, ref dateBegin, ref dateEnd, false);

                XmlElement elemTabs = (XmlElement)root.SelectSingleNode("Tabs");
                // Reports with no Tabs element get every tab, checked, in default order.
                if (elemTabs == null)
                {
                    FillTabs(true);
                }
                else
                {

                    // Resets to default order with every box unchecked, so tabs that are not
                    // listed in the XML stay unchecked.
                    FillTabs(false);

                    XmlNodeList lsttabs = elemTabs.SelectNodes("Tab");
                    if (lsttabs != null)
                    {
                        XmlAttribute attr1, attr2;
                        int i, pos;
                        foreach (XmlElement elem in lsttabs)
                        {
                            attribute = (XmlAttribute)elem.Attributes.GetNamedItem("Number");
                            attr1 = (XmlAttribute)elem.Attributes.GetNamedItem("Name");
                            attr2 = (XmlAttribute)elem.Attributes.GetNamedItem("Checked");

                            // Tab elements missing Number or Name are skipped.
                            if (attribute != null && attr1 != null)
                            {
                                if (int.TryParse(attribute.Value.ToString(), out pos))
                                {
                                    // When the row at pos does not already carry the named tag,
                                    // the row with that tag is found and moved to pos. For
                                    // example, if Number 4 names "Top_Bottom Contrib", which sits
                                    // in row 5 by default, MoveRow(5, 4) lifts it above
                                    // "Top_Bottom Perf". Processing the elements in saved order
                                    // rebuilds the saved sequence.
                                    if (svTabs1.RowHeader.Cells[pos, 0].Tag.ToString() != attr1.Value.ToString())
                                        for (i = 0; i < svTabs1.RowCount; i++)
                                            if (svTabs1.RowHeader.Cells[i, 0].Tag.ToString() == attr1.Value.ToString())
                                            {
                                                svTabs1.MoveRow(i, pos, true);
                                                break;
                                            }
                                    // The check state is applied at pos after the move. A missing
                                    // Checked attribute means checked. bool.Parse accepts True or
                                    // False in any case and throws otherwise, and the catch below
                                    // handles that.
                                    if (attr2 != null)
                                        svTabs1.Cells[pos, 0].Value = bool.Parse(attr2.Value);
                                    else
                                        svTabs1.Cells[pos, 0].Value = true;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(exp));
                return false;
            }
        }
        
        /// <summary>
        /// Returns a null group, a null item, the NONE palette and a threshold of 5 when root is
        /// null. The Ver attribute is parsed but nothing here depends on it.
        /// </summary>
        public static void GetReportType(XmlNode root, out GroupBy group, out ItemInDb itmDiv, out SectorDescr.PALETTE pl,
                                         out float fAllocThreshold)
        {
            group = null; itmDiv = null; pl = SectorDescr.PALETTE.NONE; fAllocThreshold = 5;

            if (root == null) return;

            int nVer;
            XmlAttribute attribute = (XmlAttribute)root.Attributes.GetNamedItem("Ver");
            if (attribute != null) int.TryParse(attribute.Value, out nVer);

            ItemInDb itmtemp;
            DivBy.GetReportType(root, out group, out itmtemp);
            // SearchItem swaps the stored item for the matching one loaded from its config file,
            // or hands back the stored item if none is found.
            if (itmtemp != null) itmDiv = SearchItem(itmtemp);

            attribute = (XmlAttribute)root.Attributes.GetNamedItem("ColorPalette");
            if (attribute != null)
            {
                pl = SectorDescr.StringToPalette(attribute.Value.ToString());
            }
            else
            {
                pl = SectorDescr.PALETTE.NONE;
            }

            // get threshold value for financial decisions
            attribute = (XmlAttribute)root.Attributes.GetNamedItem("AllocDecThreshold");
            if (attribute != null)
            {
                float.TryParse(attribute.Value.ToString(), out fAllocThreshold);
            }
        }

        /// <summary>
        /// Starts from Excel on and Word off. Only the exact, case-sensitive values "No" and "Yes"
        /// change them. Callers must pass a non-null root.
        /// </summary>
        public static void GetReportOutput(XmlNode root, out bool bExcel, out bool bWord)
        {
            bExcel = true;
            bWord = false;
            XmlAttribute attribute = (XmlAttribute)root.Attributes.GetNamedItem("ExcelOutput");
            if (attribute != null)
            {
                if (attribute.Value.ToString() == "No")
                    bExcel = false;
            }

            attribute = (XmlAttribute)root.Attributes.GetNamedItem("WordOutput");
            if (attribute != null)
            {
                if (attribute.Value.ToString() == "Yes")
                    bWord = true;
            }
        }
        
        /// <summary>
        /// Returns the tags of the checked tabs in saved order. A null root gives null, and no Tabs
        /// element gives every tag. A Tab without Checked counts as checked. For example, Contents
        /// True, Executive Summary False and Attribution Summary with no flag gives {"Contents",
        /// "Attribution Summary"}.
        /// </summary>
        public static StringCollection GetReportTabs(XmlNode root)
        {
            if (root == null) return null;           
           
            XmlElement elemType = (XmlElement)root.SelectSingleNode("Tabs");
            StringCollection sc = new StringCollection();

            if (elemType == null)
            {
                sc.AddRange(aTabTags);
                return sc;
            }

            XmlNodeList lsttemp = elemType.SelectNodes("Tab");
            if (lsttemp == null) return null;

            XmlAttribute attr1, attr2;
            foreach (XmlElement elem in lsttemp)
            {
                attr1 = (XmlAttribute)elem.Attributes.GetNamedItem("Name");
                attr2 = (XmlAttribute)elem.Attributes.GetNamedItem("Checked");
                if (attr2 == null || bool.Parse(attr2.Value)) sc.Add(attr1.Value.ToString());
            }

            return sc;
        }

        /// <summary>
        /// Looks up the cache by itm.Config. On a miss it opens that file under commandDir and
        /// caches the loaded list only if the open succeeds. It returns the matching loaded item,
        /// or the original itm when the file fails to open or holds no match.
        /// </summary>
        public static ItemInDb SearchItem(ItemInDb itm)
        {
            if (itm == null) return null;

            ArrayList Items;
            if (!m_Items.ContainsKey(itm.Config))
            {
                Items = new ArrayList();
                if (!DbItems.OpenCfg(CommonFunctions.commandDir + @"\" + itm.Config, itm.ItemSource, Items, true, false, false))
                {
                    return itm;
                }
                else m_Items.Add(itm.Config, Items);
            }
            else
                Items = (ArrayList)m_Items[itm.Config];

            ItemInDb fitm = DbItems.SearchItem(Items, itm);

            if (fitm != null) return fitm;

            return itm;
        }

        /// <summary>
        /// Lets the division table follow the control's size.
        /// </summary>
        private void CreateEditRAReport_Resize(object sender, EventArgs e)
        {
            divByType.ResizeTable();
        }

        /// <summary>
        /// Shows or hides the database item columns whenever the division type changes.
        /// </summary>
        private void divByType_DivTypeChanged(object sender, EventArgs arg)
        {
            ShowHideDbItems();
        }

        /// <summary>
        /// Scroll bars are hidden, and any vertical scroll, such as during a drag-and-drop reorder,
        /// is undone so the grid stays pinned at row 0.
        /// </summary>
        private void sprTabs1_TopChange(object sender, FarPoint.Win.Spread.TopChangeEventArgs e)
        {
            sprTabs1.SetViewportTopRow(0, 0);
        }        

        #region Tabs Work

        /// <summary>
        /// Row i gets aTabs[i] plus a colon as its label, aTabTags[i] as its tag, and bCheck as its
        /// box. Rewriting every row this way undoes any earlier reordering.
        /// </summary>
        private void FillTabs(bool bCheck)
        {
            for (int i = 0; i < svTabs1.RowCount; i++)
            {
                svTabs1.RowHeader.Cells[i, 0].Value = aTabs[i] + ":";
                svTabs1.RowHeader.Cells[i, 0].Tag = aTabTags[i];
                svTabs1.Cells[i, 0].Value = bCheck;
            }
        }        
        #endregion Tabs Work

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's components container, which owns imageButtons, before base
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out five columns: item list, add button, division settings, report options and
        /// dates. svTabs1 gets 11 rows to match the tab arrays, and sprTabs1 allows drag-and-drop
        /// row moves. txtAllocDecThres starts at "5", the same default GetReportType uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateEditRAReport));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.imageButtons = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlIntervals = new System.Windows.Forms.Panel();
            this.divByType = new DivBy();
            this.pnlPlusExt = new System.Windows.Forms.Panel();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.cmdExpandHideGroup = new System.Windows.Forms.Button();
            this.dbItems1 = new DbItems();
            this.pnlDates = new System.Windows.Forms.Panel();
            this.accountHistory = new ZBaseWrapper.CommonParts.HistoryTime.AccountHistory();
            this.pnlReportOptions = new System.Windows.Forms.Panel();
            this.pnlTabs = new System.Windows.Forms.Panel();
            this.lblTabs = new System.Windows.Forms.Label();
            this.sprTabs1 = new FarPoint.Win.Spread.FpSpread();
            this.svTabs1 = new FarPoint.Win.Spread.SheetView();
            this.txtAllocDecThres = new System.Windows.Forms.TextBox();
            this.lblThresholds = new System.Windows.Forms.Label();
            this.lblAllocDec = new System.Windows.Forms.Label();
            this.lblChartOptions = new System.Windows.Forms.Label();
            this.uePalette = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOutputOptions = new System.Windows.Forms.Label();
            this.chkExcel = new System.Windows.Forms.CheckBox();
            this.chkWord = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel.SuspendLayout();
            this.pnlIntervals.SuspendLayout();
            this.pnlPlusExt.SuspendLayout();
            this.pnlDates.SuspendLayout();
            this.pnlReportOptions.SuspendLayout();
            this.pnlTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprTabs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svTabs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uePalette)).BeginInit();
            this.SuspendLayout();
            // 
            // imageButtons
            // 
            this.imageButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageButtons.ImageStream")));
            this.imageButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageButtons.Images.SetKeyName(0, "Plus");
            this.imageButtons.Images.SetKeyName(1, "Minus.ico");
            this.imageButtons.Images.SetKeyName(2, "Up1.ico");
            this.imageButtons.Images.SetKeyName(3, "Down.ico");
            this.imageButtons.Images.SetKeyName(4, "Insert.ico");
            this.imageButtons.Images.SetKeyName(5, "Format.ico");
            this.imageButtons.Images.SetKeyName(6, "Left.ico");
            this.imageButtons.Images.SetKeyName(7, "Right.ico");
            this.imageButtons.Images.SetKeyName(8, "Find.ico");
            this.imageButtons.Images.SetKeyName(9, "Edit.ico");
            this.imageButtons.Images.SetKeyName(10, "Format1.ico");
            this.imageButtons.Images.SetKeyName(11, "Global Navigation ZRS5-1a-inactive-forward.bmp");
            this.imageButtons.Images.SetKeyName(12, "Apply2.ico");
            this.imageButtons.Images.SetKeyName(13, "Clear1.ico");
            this.imageButtons.Images.SetKeyName(14, "Edit1.ico");
            this.imageButtons.Images.SetKeyName(15, "EDIT2.ico");
            this.imageButtons.Images.SetKeyName(16, "lookup-blue2.bmp");
            this.imageButtons.Images.SetKeyName(17, "Global Navigation ZRS5-1a-inactive-hide1.bmp");
            this.imageButtons.Images.SetKeyName(18, "Global Navigation ZRS5-1a-inactive-expand.bmp");
            this.imageButtons.Images.SetKeyName(19, "Global Navigation ZRS5-1a-active-hide1.bmp");
            this.imageButtons.Images.SetKeyName(20, "Global Navigation ZRS5-1a-active-expand.bmp");
            this.imageButtons.Images.SetKeyName(21, "Global Navigation ZRS5-1a-active-forward.bmp");
            this.imageButtons.Images.SetKeyName(22, "Global Navigation ZRS5-1a-inactive-forward.bmp");
            this.imageButtons.Images.SetKeyName(23, "Global Navigation ZRS5-1a-inactive-back.bmp");
            this.imageButtons.Images.SetKeyName(24, "Global Navigation ZRS5-1a-active-back.bmp");
            this.imageButtons.Images.SetKeyName(25, "Global Navigation ZRS5-1a-active-replace.bmp");
            this.imageButtons.Images.SetKeyName(26, "Global Navigation ZRS5-1a-inactive-replace.bmp");
            this.imageButtons.Images.SetKeyName(27, "Favorite+.ico");
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 472F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.pnlIntervals, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.pnlPlusExt, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dbItems1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.pnlDates, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.pnlReportOptions, 3, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 254F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1517, 620);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // pnlIntervals
            // 
            this.pnlIntervals.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlIntervals.Controls.Add(this.divByType);
            this.pnlIntervals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIntervals.Location = new System.Drawing.Point(221, 3);
            this.pnlIntervals.Name = "pnlIntervals";
            this.tableLayoutPanel.SetRowSpan(this.pnlIntervals, 4);
            this.pnlIntervals.Size = new System.Drawing.Size(466, 654);
            this.pnlIntervals.TabIndex = 52;
            // 
            // divByType
            // 
            this.divByType.AutoSize = true;
            this.divByType.Dock = System.Windows.Forms.DockStyle.Top;
            this.divByType.Location = new System.Drawing.Point(0, 0);
            this.divByType.Name = "divByType";
            this.divByType.Size = new System.Drawing.Size(462, 429);
            this.divByType.TabIndex = 56;
            this.divByType.DivTypeChanged += new DivBy.DivChangedHandler(this.divByType_DivTypeChanged);
            // 
            // pnlPlusExt
            // 
            this.pnlPlusExt.Controls.Add(this.cmdPlus);
            this.pnlPlusExt.Controls.Add(this.cmdExpandHideGroup);
            this.pnlPlusExt.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlusExt.Location = new System.Drawing.Point(193, 3);
            this.pnlPlusExt.Name = "pnlPlusExt";
            this.pnlPlusExt.Size = new System.Drawing.Size(22, 125);
            this.pnlPlusExt.TabIndex = 50;
            // 
            // cmdPlus
            // 
            this.cmdPlus.AutoSize = true;
            this.cmdPlus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdPlus.Enabled = false;
            this.cmdPlus.FlatAppearance.BorderSize = 0;
            this.cmdPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPlus.ImageKey = "Apply2.ico";
            this.cmdPlus.ImageList = this.imageButtons;
            this.cmdPlus.Location = new System.Drawing.Point(-2, 43);
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Size = new System.Drawing.Size(24, 24);
            this.cmdPlus.TabIndex = 3;
            this.cmdPlus.UseVisualStyleBackColor = true;
            this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
            // 
            // cmdExpandHideGroup
            // 
            this.cmdExpandHideGroup.AutoSize = true;
            this.cmdExpandHideGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cmdExpandHideGroup.FlatAppearance.BorderSize = 0;
            this.cmdExpandHideGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdExpandHideGroup.ImageKey = "Global Navigation ZRS5-1a-active-expand.bmp";
            this.cmdExpandHideGroup.ImageList = this.imageButtons;
            this.cmdExpandHideGroup.Location = new System.Drawing.Point(0, 101);
            this.cmdExpandHideGroup.Name = "cmdExpandHideGroup";
            this.cmdExpandHideGroup.Size = new System.Drawing.Size(22, 24);
            this.cmdExpandHideGroup.TabIndex = 32;
            this.cmdExpandHideGroup.UseVisualStyleBackColor = true;
            this.cmdExpandHideGroup.Visible = false;
            // 
            // dbItems1
            // 
            this.dbItems1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbItems1.Location = new System.Drawing.Point(3, 3);
            this.dbItems1.Name = "dbItems1";
            this.tableLayoutPanel.SetRowSpan(this.dbItems1, 2);
            this.dbItems1.SearchVisible = true;
            this.dbItems1.Size = new System.Drawing.Size(184, 626);
            this.dbItems1.TabIndex = 0;
            // 
            // pnlDates
            // 
            this.pnlDates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDates.Controls.Add(this.accountHistory);
            this.pnlDates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDates.Location = new System.Drawing.Point(953, 3);
            this.pnlDates.Name = "pnlDates";
            this.tableLayoutPanel.SetRowSpan(this.pnlDates, 4);
            this.pnlDates.Size = new System.Drawing.Size(561, 654);
            this.pnlDates.TabIndex = 55;
            // 
            // accountHistory
            // 
            this.accountHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.accountHistory.IncludeDailyFrequency = true;
            this.accountHistory.Location = new System.Drawing.Point(0, 0);
            this.accountHistory.MinimumSize = new System.Drawing.Size(316, 305);
            this.accountHistory.Name = "accountHistory";
            this.accountHistory.OnlyPresentedHistory = false;
            this.accountHistory.Size = new System.Drawing.Size(557, 429);
            this.accountHistory.TabIndex = 0;
            // 
            // pnlReportOptions
            // 
            this.pnlReportOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlReportOptions.Controls.Add(this.pnlTabs);
            this.pnlReportOptions.Controls.Add(this.label1);
            this.pnlReportOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReportOptions.Location = new System.Drawing.Point(693, 3);
            this.pnlReportOptions.Name = "pnlReportOptions";
            this.tableLayoutPanel.SetRowSpan(this.pnlReportOptions, 2);
            this.pnlReportOptions.Size = new System.Drawing.Size(254, 431);
            this.pnlReportOptions.TabIndex = 48;
            // 
            // pnlTabs
            // 
            this.pnlTabs.Controls.Add(this.chkWord);
            this.pnlTabs.Controls.Add(this.chkExcel);
            this.pnlTabs.Controls.Add(this.lblOutputOptions);
            this.pnlTabs.Controls.Add(this.lblTabs);
            this.pnlTabs.Controls.Add(this.sprTabs1);
            this.pnlTabs.Controls.Add(this.txtAllocDecThres);
            this.pnlTabs.Controls.Add(this.lblThresholds);
            this.pnlTabs.Controls.Add(this.lblAllocDec);
            this.pnlTabs.Controls.Add(this.lblChartOptions);
            this.pnlTabs.Controls.Add(this.uePalette);
            this.pnlTabs.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTabs.Location = new System.Drawing.Point(0, 0);
            this.pnlTabs.Name = "pnlTabs";
            this.pnlTabs.Size = new System.Drawing.Size(246, 427);
            this.pnlTabs.TabIndex = 53;
            // 
            // lblTabs
            // 
            this.lblTabs.AutoSize = true;
            this.lblTabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTabs.Location = new System.Drawing.Point(4, 2);
            this.lblTabs.Name = "lblTabs";
            this.lblTabs.Size = new System.Drawing.Size(220, 13);
            this.lblTabs.TabIndex = 50;
            this.lblTabs.Text = "Tabs (drag and drop to change order)";
            // 
            // sprTabs1
            // 
            this.sprTabs1.AccessibleDescription = "sprTabs1, Sheet1, Row 0, Column 0, ";
            this.sprTabs1.AllowDragDrop = true;
            this.sprTabs1.AllowRowMove = true;
            this.sprTabs1.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.sprTabs1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sprTabs1.Location = new System.Drawing.Point(2, 24);
            this.sprTabs1.MoveActiveOnFocus = false;
            this.sprTabs1.Name = "sprTabs1";
            this.sprTabs1.ScrollBarMaxAlign = false;
            this.sprTabs1.ScrollBarShowMax = false;
            this.sprTabs1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.sprTabs1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.svTabs1});
            this.sprTabs1.Size = new System.Drawing.Size(246, 223);
            this.sprTabs1.TabIndex = 2;
            this.sprTabs1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sprTabs1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.sprTabs1.TopChange += new FarPoint.Win.Spread.TopChangeEventHandler(this.sprTabs1_TopChange);
            // 
            // svTabs1
            // 
            this.svTabs1.Reset();
            this.svTabs1.SheetName = "Sheet1";
            this.svTabs1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.svTabs1.ColumnCount = 1;
            this.svTabs1.RowCount = 11;
            this.svTabs1.ColumnHeader.Visible = false;
            this.svTabs1.Columns.Get(0).Width = 210F;
            this.svTabs1.GrayAreaBackColor = System.Drawing.Color.LightGray;
            this.svTabs1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.svTabs1.RowHeader.Rows.Default.Resizable = false;
            this.svTabs1.Rows.Default.Resizable = false;
            this.svTabs1.Rows.Get(5).VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.svTabs1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.svTabs1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.Both;
            this.svTabs1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.svTabs1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.svTabs1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.svTabs1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // txtAllocDecThres
            // 
            this.txtAllocDecThres.Location = new System.Drawing.Point(188, 271);
            this.txtAllocDecThres.Name = "txtAllocDecThres";
            this.txtAllocDecThres.Size = new System.Drawing.Size(27, 20);
            this.txtAllocDecThres.TabIndex = 51;
            this.txtAllocDecThres.Text = "5";
            // 
            // lblThresholds
            // 
            this.lblThresholds.AutoSize = true;
            this.lblThresholds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThresholds.Location = new System.Drawing.Point(18, 93);
            this.lblThresholds.Name = "lblThresholds";
            this.lblThresholds.Size = new System.Drawing.Size(155, 13);
            this.lblThresholds.TabIndex = 49;
            this.lblThresholds.Text = "Executive Attribution Tab:";
            // 
            // lblAllocDec
            // 
            this.lblAllocDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllocDec.Location = new System.Drawing.Point(114, 258);
            this.lblAllocDec.Name = "lblAllocDec";
            this.lblAllocDec.Size = new System.Drawing.Size(130, 33);
            this.lblAllocDec.TabIndex = 50;
            this.lblAllocDec.Text = "Allocation Decisions Threshold:";
            // 
            // lblChartOptions
            // 
            this.lblChartOptions.AutoSize = true;
            this.lblChartOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartOptions.Location = new System.Drawing.Point(4, 258);
            this.lblChartOptions.Name = "lblChartOptions";
            this.lblChartOptions.Size = new System.Drawing.Size(83, 13);
            this.lblChartOptions.TabIndex = 48;
            this.lblChartOptions.Text = "Color Options";
            // 
            // uePalette
            // 
            this.uePalette.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Fast;
            appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uePalette.Appearance = appearance1;
            this.uePalette.ColumnSpacing = 0;
            appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.uePalette.GroupSettings.AppearancesLarge.Appearance = appearance2;
            this.uePalette.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.None;
            this.uePalette.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Left = 4;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Right = 4;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.uePalette.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.GroupSpacing = 0;
            this.uePalette.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uePalette.ItemSettings.AppearancesLarge.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uePalette.ItemSettings.AppearancesSmall.ActiveAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.White;
            this.uePalette.ItemSettings.AppearancesSmall.Appearance = appearance5;
            this.uePalette.ItemSettings.AppearancesSmall.CheckedAppearance = appearance5;
            this.uePalette.ItemSettings.Height = 15;
            this.uePalette.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uePalette.ItemSettings.Indent = 0;
            this.uePalette.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.TextOnly;
            this.uePalette.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.Location = new System.Drawing.Point(2, 276);
            this.uePalette.Margin = new System.Windows.Forms.Padding(0);
            this.uePalette.Margins.Bottom = 0;
            this.uePalette.Margins.Left = 0;
            this.uePalette.Margins.Right = 0;
            this.uePalette.Margins.Top = 0;
            this.uePalette.Name = "uePalette";
            this.uePalette.NavigationAllowGroupReorder = false;
            this.uePalette.SettingsKey = "";
            this.uePalette.ShowDefaultContextMenu = false;
            this.uePalette.Size = new System.Drawing.Size(100, 90);
            this.uePalette.StateButtonCheckStyle = Infragistics.Win.UltraWinExplorerBar.StateButtonCheckStyle.ExclusiveWithinGroup;
            this.uePalette.TabIndex = 47;
            this.uePalette.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.XP;
            this.uePalette.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.uePalette_ActiveItemChanged);
            this.uePalette.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.uePalette_GroupCollapsing);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(422, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "%";
            // 
            // lblOutputOptions
            // 
            this.lblOutputOptions.AutoSize = true;
            this.lblOutputOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputOptions.Location = new System.Drawing.Point(117, 308);
            this.lblOutputOptions.Name = "lblOutputOptions";
            this.lblOutputOptions.Size = new System.Drawing.Size(96, 13);
            this.lblOutputOptions.TabIndex = 52;
            this.lblOutputOptions.Text = "Output Options:";
            // 
            // chkExcel
            // 
            this.chkExcel.AutoSize = true;
            this.chkExcel.Checked = true;
            this.chkExcel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExcel.Location = new System.Drawing.Point(120, 325);
            this.chkExcel.Name = "chkExcel";
            this.chkExcel.Size = new System.Drawing.Size(52, 17);
            this.chkExcel.TabIndex = 53;
            this.chkExcel.Text = "Excel";
            this.chkExcel.UseVisualStyleBackColor = true;
            // 
            // chkWord
            // 
            this.chkWord.AutoSize = true;
            this.chkWord.Checked = true;
            this.chkWord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWord.Location = new System.Drawing.Point(120, 348);
            this.chkWord.Name = "chkWord";
            this.chkWord.Size = new System.Drawing.Size(52, 17);
            this.chkWord.TabIndex = 54;
            this.chkWord.Text = "Word";
            this.chkWord.UseVisualStyleBackColor = true;
            // 
            // CreateEditRAReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CreateEditRAReport";
            this.Size = new System.Drawing.Size(1517, 620);
            this.Resize += new System.EventHandler(this.CreateEditRAReport_Resize);
            this.tableLayoutPanel.ResumeLayout(false);
            this.pnlIntervals.ResumeLayout(false);
            this.pnlIntervals.PerformLayout();
            this.pnlPlusExt.ResumeLayout(false);
            this.pnlPlusExt.PerformLayout();
            this.pnlDates.ResumeLayout(false);
            this.pnlReportOptions.ResumeLayout(false);
            this.pnlReportOptions.PerformLayout();
            this.pnlTabs.ResumeLayout(false);
            this.pnlTabs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprTabs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svTabs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uePalette)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
