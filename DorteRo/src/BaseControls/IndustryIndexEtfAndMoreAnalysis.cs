/*
 * Provides a strip where the user picks a "main" subject (industry aggregate, index, ETF ticker or
 * stock ticker) and a "compare" subject (the same kinds plus an economic series) and records the
 * choices in a shared ContextBase. Init seeds both sides from the context's ticker, then InitMain
 * and InitCompare turn the stored type and code into a label and a display name. Each side's type
 * combo sets a per-side InternalState and may open a picker at once; the "..." button later
 * reopens the picker that matches that state. Resizing moves the compare group onto a second row
 * when the control is narrower than 617 pixels.
 */
namespace DorteRo.BaseControls
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DorteRo.commonGUI;
    using DorteRo.KeyStats.KeyStatsCommon;
    using DorteRo.commonManagement;

    public class IndustryIndexEtfAndMoreAnalysis : UserControl
    {
        /// <summary>
        /// Host form; its dataTableFull feeds the default industry and sector lookups, and its
        /// navigation manager builds the side bars of the index and economic pickers.
        /// </summary>
        public DorteRo.commonGUI.MainForm mainForm;
        /// <summary>
        /// Shared selection state: the pickers write the chosen type, code, economic ticker and
        /// frequency here, and Init reads the ticker and the ETF and compare tickers from it.
        /// </summary>
        public ContextBase context;
        /// <summary>
        /// Supplies index and economic names and tells index codes apart; Init points its mainForm
        /// at the same host form.
        /// </summary>
        public DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        /// <summary>
        /// Chooses which picker the main "..." button opens; the main combo handler sets it, and
        /// InitMain sets it to indices when the stored main code is an index code.
        /// </summary>
        public ContextBase.InternalState leftInternalState;
        /// <summary>
        /// Same role as leftInternalState for the compare side; only this side can reach the
        /// economic state, because only the compare combo has an Economics entry.
        /// </summary>
        public ContextBase.InternalState rightInternalState;

        /// <summary>
        /// Owns imageList1, so Dispose(true) releases it along with the container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelIndustryAnalysisPad;
        /// <summary>
        /// Public and with no Click handler wired in this control, so the hosting code decides what
        /// "Go&gt;&gt;" does.
        /// </summary>
        public System.Windows.Forms.Button goUltraButton;
        private System.Windows.Forms.Button buttonChoiseCompare;
        private System.Windows.Forms.Button buttonChoiseMain;
        private System.Windows.Forms.Label labelCompareIndustryType;
        private System.Windows.Forms.Label labelMainIndustryType;
        /// <summary>
        /// The "vs." separator; SizeChanged also uses its Left value (25 or 278) to tell which
        /// layout is in place.
        /// </summary>
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Shows the compare subject's name; in ETF and ticker modes it becomes editable and
        /// upper-case, but this control never copies typed text back into the context.
        /// </summary>
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox compareTextBox;
        public System.Windows.Forms.ComboBox compareTypeComboBox;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox mainTextBox;
        public System.Windows.Forms.ComboBox mainTypeComboBox;
        /// <summary>
        /// Both "..." buttons use image index 0 from this list.
        /// </summary>
        private ImageList imageList1;

        public IndustryIndexEtfAndMoreAnalysis()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be called after construction and before the user interacts, since every handler
        /// reads context, mainForm and requestManager, which start out null.
        /// </summary>
        public void Init(MainForm mf, ContextBase cnt, KeyStatsCommonRequest requestMngr)
        {
            this.mainForm = mf;
            this.context = cnt;

            this.requestManager = requestMngr;
            this.requestManager.mainForm = mf;

            leftInternalState = ContextBase.InternalState.industry;
            rightInternalState = ContextBase.InternalState.industry;

            // Both states start as industry, so until InitMain or InitCompare detects an index
            // code, the "..." buttons open the industry picker.
            buttonChoiseMain.Enabled = true;
            buttonChoiseCompare.Enabled = true;

            // The designer makes both boxes upper-case; here they are reset to normal casing and
            // read-only, because names from pickers are shown as given.
            mainTextBox.ReadOnly = true;
            mainTextBox.CharacterCasing = CharacterCasing.Normal;
            mainTextBox.BackColor = Color.LemonChiffon;

            compareTextBox.ReadOnly = true;
            compareTextBox.BackColor = Color.LemonChiffon;

            this.mainTextBox.CharacterCasing = CharacterCasing.Normal;
            this.compareTextBox.CharacterCasing = CharacterCasing.Normal;
            IndustryExplorer industryExplorer = new IndustryExplorer();
            string fullCompanyName = CommonFunctions.GetCompanyName(this.context.ticker, false);
            // Defaults are built only when the ticker resolves to a company name; otherwise
            // whatever type and code the context already holds are kept and displayed.
            if (fullCompanyName.Length != 0)
            {
                string mainIndustryCode1 = CommonFunctions.GetMIndByTicker(this.context.ticker, this.mainForm.dataTableFull);
                // Wraps the industry code, so a lookup result of "12" gives "ZI12M" with type
                // MIND; the sector below becomes "ZS…M" with type SECT.
                this.context.mainIndustryAnalysisCode = "ZI" + mainIndustryCode1 + "M";
                this.context.typeOfMainIndustry = "MIND";

                string sectorCode = CommonFunctions.GetSectorByTicker(this.context.ticker, this.mainForm.dataTableFull);
                this.context.compareIndustryAnalysisCode = "ZS" + sectorCode + "M";
                this.context.typeOfCompareIndustry = "SECT";
            }

            InitMain(industryExplorer);
            InitCompare(industryExplorer);
        }

        /// <summary>
        /// For the four aggregate types it shows the composite name and returns, leaving the state
        /// as industry. Otherwise it checks whether the stored code is an index code; if so, it
        /// shows the index name and switches the state so "..." opens the index map. A code that
        /// matches neither leaves the box text untouched.
        /// </summary>
        private void InitCompare(IndustryExplorer explr)
        {
            // The label is set before the switch; for an index code stored as the type (see
            // SetCompareIndices), no label case matches and the label keeps its text.
            this.SetLabelType(labelCompareIndustryType, this.context.typeOfCompareIndustry);
            switch (this.context.typeOfCompareIndustry)
            {
                case "GSECT": compareTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.compareIndustryAnalysisCode); return;
                case "SECT": compareTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.compareIndustryAnalysisCode); return;
                case "MIND": compareTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.compareIndustryAnalysisCode); return;
                case "XIND": compareTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.compareIndustryAnalysisCode); return;
            }
            if (this.requestManager.ItIsIndexesCode(this.context.compareIndustryAnalysisCode))
            {
                compareTextBox.Text = this.requestManager.GetIndexName(this.context.compareIndustryAnalysisCode);
                this.rightInternalState = ContextBase.InternalState.indices;
            }
        }

        /// <summary>
        /// Mirrors InitCompare for the main side, writing mainTextBox and leftInternalState.
        /// </summary>
        private void InitMain(IndustryExplorer explr)
        {
            this.SetLabelType(labelMainIndustryType, this.context.typeOfMainIndustry);
            switch (this.context.typeOfMainIndustry)
            {
                case "GSECT": this.mainTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.mainIndustryAnalysisCode); return;
                case "SECT": this.mainTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.mainIndustryAnalysisCode); return;
                case "MIND": this.mainTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.mainIndustryAnalysisCode); return;
                case "XIND": this.mainTextBox.Text = CommonFunctions.GetAggCompositeNameByTicker(this.context.mainIndustryAnalysisCode); return;
            }
            if (this.requestManager.ItIsIndexesCode(this.context.mainIndustryAnalysisCode))
            {
                this.mainTextBox.Text = this.requestManager.GetIndexName(this.context.mainIndustryAnalysisCode);
                this.leftInternalState = ContextBase.InternalState.indices;
            }
        }

        /// <summary>
        /// Reopens the picker for the main side's current mode. Industry and indices go through the
        /// shared helpers, which also update the context. The ETF and ticker pickers only replace
        /// the box text. tickerMF does nothing, and the economic state has no case here.
        /// </summary>
        private void buttonChoiseMain_Click(object sender, EventArgs e)
        {
            switch (this.leftInternalState)
            {
                case ContextBase.InternalState.industry: this.OpenZrsIndustryExplorer(true); break;
                case ContextBase.InternalState.indices: this.OpenZrs5IndexesExplorer(true); break;
                case ContextBase.InternalState.tickerETF:
                    ETFExplorer form3 = new ETFExplorer();
                    CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(form3.leftUltraExplorerBar, form3.rightUltraExplorerBar);
                    form3.Init();
                    // The break on the next line sits outside the if, so the case ends whether or
                    // not the dialog returned OK; on Cancel the text stays as it was.
                    if (form3.ShowDialog() == DialogResult.OK)
                        this.mainTextBox.Text = form3.key; break;
                case ContextBase.InternalState.stockTicker:
                    TickerListLookUp tlookup = new TickerListLookUp();
                    tlookup.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
                    tlookup.parent = CommonFunctions.main;
                    // The wait cursor covers only the universe load, which runs before the dialog
                    // opens; it is reset before ShowDialog.
                    this.Cursor = Cursors.WaitCursor;
                    tlookup.InitSearchByFullUniverseList();
                    this.Cursor = Cursors.Default;
                    if (tlookup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The lookup can hand off to the aggregate explorer instead of returning a
                        // ticker; in that case the box shows the aggregate ticker, not a name.
                        if (tlookup.startAggExplorer)
                        {
                            IndustryExplorer industryExplorer = new IndustryExplorer();
                            industryExplorer.mainForm = CommonFunctions.main;
                            if (industryExplorer.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                this.mainTextBox.Text = industryExplorer.selectedAggTicker;
                        }
                        else
                            this.mainTextBox.Text = tlookup.tickerToSet;
                    }
                    break;
                case ContextBase.InternalState.tickerMF: break;
            }
        }

        /// <summary>
        /// Shared by both sides, with mainChoise choosing which context fields, label and box
        /// receive the result. asCompare stays false even for the compare side. On Cancel nothing
        /// in the context changes. The dialog is disposed in every case.
        /// </summary>
        private void OpenZrsIndustryExplorer(bool mainChoise)
        {
            IndustryExplorer explorerZRS5 = new IndustryExplorer();
            explorerZRS5.asCompare = false;
            explorerZRS5.mainForm = this.mainForm;
            if (explorerZRS5.ShowDialog() == DialogResult.OK)
            {
                if (mainChoise)
                {
                    this.context.typeOfMainIndustry = explorerZRS5.selectedType;
                    this.context.mainIndustryAnalysisCode = explorerZRS5.selectedAggTicker;
                    this.SetLabelType(labelMainIndustryType, explorerZRS5.selectedType);
                    this.SetMainCompareNameAndCode(mainTextBox, explorerZRS5.selectedName);
                }
                else
                {
                    this.context.typeOfCompareIndustry = explorerZRS5.selectedType;
                    this.context.compareIndustryAnalysisCode = explorerZRS5.selectedAggTicker;
                    this.SetLabelType(labelCompareIndustryType, explorerZRS5.selectedType);
                    this.SetMainCompareNameAndCode(compareTextBox, explorerZRS5.selectedName);
                }
            }
            explorerZRS5.Dispose();
            explorerZRS5 = null;
        }

        /// <summary>
        /// The side navigation must be built before Init so that the map's explorer bars are filled
        /// when it initialises. On OK the index name is looked up through requestManager and passed
        /// to SetMainIndices or SetCompareIndices.
        /// </summary>
        private void OpenZrs5IndexesExplorer(bool mainChoise)
        {
            IndexesMap indexesMap = new IndexesMap();
            this.mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indexesMap.leftUltraExplorerBar, indexesMap.rightUltraExplorerBar);
            indexesMap.Init();
            if (indexesMap.ShowDialog() == DialogResult.OK)
            {
                if (mainChoise)
                    this.SetMainIndices(indexesMap.key, this.requestManager.GetIndexName(indexesMap.key));
                else
                    this.SetCompareIndices(indexesMap.key, this.requestManager.GetIndexName(indexesMap.key));
            }
            indexesMap.Dispose();
            indexesMap = null;
        }

        /// <summary>
        /// Besides the name, it stores the series key and its first listed frequency on the chosen
        /// side. Only the compare branch sets compareCode to "ECONTKR". No combo entry in this
        /// control opens the economic picker for the main side.
        /// </summary>
        private void OpenZrs5EconomicExplorer(bool mainChoise)
        {
            EconomicOvlMap frm = new EconomicOvlMap();
            this.mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(frm.leftUltraExplorerBar, frm.rightUltraExplorerBar);
            frm.Init();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (mainChoise)
                {
                    this.mainTextBox.Text = this.requestManager.GetEconomicName(frm.key);
                    this.context.economicMainTicker = frm.key;
                    // The selected node's Tag is expected to be the series' DataRow, whose
                    // Frequency column holds a comma list.
                    DataRow rw = frm.nodeKey.Tag as DataRow;
                    // Quotes are stripped before the split, so a stored value "\"A, B\"" becomes
                    // "A, B", then ["A", " B"], and the trimmed first item "A" is kept.
                    string freqStr = ((string)rw["Frequency"]).Replace("\"", "");
                    string[] frequencies = freqStr.Split(',');
                    this.context.economicMainTickerFrequency = frequencies[0].Trim();
                    this.SetLabelType(this.labelMainIndustryType, "Economics");
                }
                else
                {
                    this.compareTextBox.Text = this.requestManager.GetEconomicName(frm.key);
                    this.context.compareCode = "ECONTKR";
                    this.context.economicCompareTicker = frm.key;
                    DataRow rw = frm.nodeKey.Tag as DataRow;
                    string freqStr = ((string)rw["Frequency"]).Replace("\"", "");
                    string[] frequencies = freqStr.Split(',');
                    this.context.economicCompareTickerFrequency = frequencies[0].Trim();
                    this.SetLabelType(this.labelCompareIndustryType, "Economics");
                }
            }
            frm.Dispose();
            frm = null;
        }

        /// <summary>
        /// Compare-side counterpart of buttonChoiseMain_Click, with an extra economic case; the ETF
        /// case's break also runs whatever the dialog returns.
        /// </summary>
        private void buttonChoiseCompare_Click(object sender, EventArgs e)
        {
            switch (this.rightInternalState)
            {
                case ContextBase.InternalState.industry: this.OpenZrsIndustryExplorer(false); break;
                case ContextBase.InternalState.indices: this.OpenZrs5IndexesExplorer(false); break;
                case ContextBase.InternalState.economic: this.OpenZrs5EconomicExplorer(false); break;
                case ContextBase.InternalState.tickerETF:
                    ETFExplorer form3 = new ETFExplorer();
                    CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(form3.leftUltraExplorerBar, form3.rightUltraExplorerBar);
                    form3.Init();
                    if (form3.ShowDialog() == DialogResult.OK)
                        this.compareTextBox.Text = form3.key; break;
                case ContextBase.InternalState.stockTicker:
                    TickerListLookUp tlookup = new TickerListLookUp();
                    tlookup.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
                    tlookup.parent = CommonFunctions.main;
                    this.Cursor = Cursors.WaitCursor;
                    tlookup.InitSearchByFullUniverseList();
                    this.Cursor = Cursors.Default;
                    if (tlookup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (tlookup.startAggExplorer)
                        {
                            IndustryExplorer industryExplorer = new IndustryExplorer();
                            industryExplorer.mainForm = CommonFunctions.main;
                            if (industryExplorer.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                this.compareTextBox.Text = industryExplorer.selectedAggTicker;
                        }
                        else
                            this.compareTextBox.Text = tlookup.tickerToSet;
                    }
                    break;

            }
        }

        /// <summary>
        /// Stores the index code as both the type and the code, so a later InitCompare finds no
        /// aggregate type and takes the index-code branch. Because SetLabelType gets a code rather
        /// than a type key, the label normally keeps its current text, which the combo handler sets
        /// to "Indices" beforehand.
        /// </summary>
        public void SetCompareIndices(string tickerCode, string name)
        {
            context.typeOfCompareIndustry = tickerCode;
            context.compareIndustryAnalysisCode = tickerCode;
            SetLabelType(labelCompareIndustryType, tickerCode);
            SetMainCompareNameAndCode(compareTextBox, name);
        }

        public void SetMainIndices(string tickerCode, string name)
        {
            context.typeOfMainIndustry = tickerCode;
            context.mainIndustryAnalysisCode = tickerCode;
            SetLabelType(labelMainIndustryType, tickerCode);
            SetMainCompareNameAndCode(mainTextBox, name);
        }

        /// <summary>
        /// Maps a type key to its caption; any unlisted value, such as an index code, leaves the
        /// label as it is.
        /// </summary>
        private void SetLabelType(System.Windows.Forms.Label labelType, string selectedType)
        {
            switch (selectedType)
            {
                case "GSECT": labelType.Text = "G Sector.......:"; break;
                case "SECT": labelType.Text = "Sector..........:"; break;
                case "MIND": labelType.Text = "Industry.......:"; break;
                case "XIND": labelType.Text = "SubIndustry:"; break;
                case "ETFTKR": labelType.Text = "ETF Ticker..:"; break;
                case "TKR": labelType.Text = "Ticker..........:"; break;
                case "Economics": labelType.Text = "Economics.:"; break;
                case "Indices": labelType.Text = "Indices.......:"; break;
            }
        }

        private void SetMainCompareNameAndCode(System.Windows.Forms.TextBox industryName, string selectedName)
        {
            industryName.Text = selectedName;
        }

        /// <summary>
        /// 617 is the designer width of the control. Below it, the compare group moves to a second
        /// row; at or above it, it returns to a single row. The label4.Left checks make the move
        /// happen only once each time the width crosses 617, not on every resize. Only the
        /// compare-side controls and goUltraButton move; the main group stays put.
        /// </summary>
        private void IndustryAnalysisPerformanceChoise_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width < 617 && label4.Left != 25)
            {
                label4.Location = new Point(25, 36);
                labelCompareIndustryType.Location = new Point(5, 53);
                compareTypeComboBox.Location = new Point(91, 50);
                compareTextBox.Location = new Point(95, 54);
                buttonChoiseCompare.Location = new Point(245, 51);
                goUltraButton.Location = new Point(286, 33);
            }
            else
            {
                if (this.Width >= 617 && label4.Left != 278)
                {
                    label4.Location = new Point(278, 16);
                    labelCompareIndustryType.Location = new Point(299, 16);
                    compareTypeComboBox.Location = new Point(384, 13);
                    compareTextBox.Location = new Point(388, 17);
                    buttonChoiseCompare.Location = new Point(538, 14);
                    goUltraButton.Location = new Point(568, 13);
                }
            }
        }

        /// <summary>
        /// Indices follow the combo's item order: 0 Industry, 1 Indices, 2 Enter ETF Ticker, 3
        /// Enter Ticker. Index -1 matches no case. Picker modes make the box read-only and open the
        /// picker at once. Typing modes make it editable and upper-case and prefill it from the
        /// context, with no dialog.
        /// </summary>
        private void mainTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IndustryExplorer industryExplorer = new IndustryExplorer();
            switch (this.mainTypeComboBox.SelectedIndex)
            {
                case 0:
                    this.buttonChoiseMain.Enabled = true;
                    this.SetLabelType(this.labelMainIndustryType, "MIND");
                    this.mainTextBox.ReadOnly = true;
                    this.mainTextBox.BackColor = Color.LemonChiffon;
                    this.mainTextBox.CharacterCasing = CharacterCasing.Normal;
                    leftInternalState = ContextBase.InternalState.industry;
                    this.OpenZrsIndustryExplorer(true);
                    break;
                case 1:
                    this.buttonChoiseMain.Enabled = true;
                    this.mainTextBox.ReadOnly = true;
                    this.mainTextBox.CharacterCasing = CharacterCasing.Normal;
                    this.mainTextBox.BackColor = Color.LemonChiffon;
                    this.SetLabelType(labelMainIndustryType, "Indices");
                    leftInternalState = ContextBase.InternalState.indices;
                    this.OpenZrs5IndexesExplorer(true);
                    break;
                case 2:
                    leftInternalState = ContextBase.InternalState.tickerETF;
                    this.mainTextBox.ReadOnly = false;
                    this.mainTextBox.CharacterCasing = CharacterCasing.Upper;
                    this.mainTextBox.BackColor = Color.White;
                    // Prefills with context.mainETFTicker, while case 3 uses the analysed ticker
                    // itself rather than a separate main field.
                    this.mainTextBox.Text = context.mainETFTicker;
                    this.buttonChoiseMain.Enabled = true;
                    this.SetLabelType(labelMainIndustryType, "ETFTKR");
                    break;
                case 3:
                    leftInternalState = ContextBase.InternalState.stockTicker;
                    this.mainTextBox.ReadOnly = false;
                    this.mainTextBox.CharacterCasing = CharacterCasing.Upper;
                    this.mainTextBox.BackColor = Color.White;
                    this.mainTextBox.Text = context.ticker;
                    this.buttonChoiseMain.Enabled = true;
                    this.SetLabelType(labelMainIndustryType, "TKR");
                    break;
            }
        }

        /// <summary>
        /// Same scheme as the main combo, plus index 4 for Economics, which opens the economic
        /// picker straight away. Reordering the designer items would break this mapping.
        /// </summary>
        private void compareTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IndustryExplorer industryExplorer = new IndustryExplorer();
            switch (this.compareTypeComboBox.SelectedIndex)
            {
                case 0:
                    this.buttonChoiseCompare.Enabled = true;
                    this.SetLabelType(this.labelCompareIndustryType, "MIND");
                    this.compareTextBox.ReadOnly = true;
                    this.compareTextBox.CharacterCasing = CharacterCasing.Normal;
                    this.compareTextBox.BackColor = Color.LemonChiffon;
                    rightInternalState = ContextBase.InternalState.industry;
                    this.OpenZrsIndustryExplorer(false);
                    break;
                case 1:
                    this.buttonChoiseCompare.Enabled = true;
                    this.SetLabelType(labelCompareIndustryType, "Indices");
                    this.compareTextBox.ReadOnly = true;
                    this.compareTextBox.CharacterCasing = CharacterCasing.Normal;
                    this.compareTextBox.BackColor = Color.LemonChiffon;
                    this.rightInternalState = ContextBase.InternalState.indices;
                    this.OpenZrs5IndexesExplorer(false);
                    break;
                case 2:
                    rightInternalState = ContextBase.InternalState.tickerETF;
                    this.compareTextBox.BackColor = Color.White;
                    this.compareTextBox.ReadOnly = false;
                    this.compareTextBox.CharacterCasing = CharacterCasing.Upper;
                    this.compareTextBox.Text = this.context.compareETFTicker;
                    this.buttonChoiseCompare.Enabled = true;
                    this.SetLabelType(labelCompareIndustryType, "ETFTKR");
                    break;
                case 3:
                    rightInternalState = ContextBase.InternalState.stockTicker;
                    this.compareTextBox.BackColor = Color.White;
                    this.compareTextBox.ReadOnly = false;
                    this.compareTextBox.CharacterCasing = CharacterCasing.Upper;
                    this.compareTextBox.Text = this.context.compareTicker;
                    this.buttonChoiseCompare.Enabled = true;
                    this.SetLabelType(labelCompareIndustryType, "TKR");
                    break;
                case 4:
                    this.buttonChoiseCompare.Enabled = true;
                    this.SetLabelType(this.labelCompareIndustryType, "Economics");
                    this.compareTextBox.ReadOnly = true;
                    this.compareTextBox.CharacterCasing = CharacterCasing.Normal;
                    this.compareTextBox.BackColor = Color.LemonChiffon;
                    rightInternalState = ContextBase.InternalState.economic;
                    this.OpenZrs5EconomicExplorer(false);
                    break;
            }
        }

        /// <summary>
        /// Releases the designer container, which holds imageList1, and then the base control's
        /// handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out both groups on one 617x30 row. The combos' item lists fix the index meanings
        /// used by the SelectedIndexChanged handlers. The designer's Upper casing on both text
        /// boxes is overridden by Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndustryIndexEtfAndMoreAnalysis));
            this.panelIndustryAnalysisPad = new System.Windows.Forms.Panel();
            this.compareTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.compareTypeComboBox = new System.Windows.Forms.ComboBox();
            this.mainTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.mainTypeComboBox = new System.Windows.Forms.ComboBox();
            this.goUltraButton = new System.Windows.Forms.Button();
            this.buttonChoiseCompare = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonChoiseMain = new System.Windows.Forms.Button();
            this.labelCompareIndustryType = new System.Windows.Forms.Label();
            this.labelMainIndustryType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelIndustryAnalysisPad.SuspendLayout();
            this.SuspendLayout();
            // panelIndustryAnalysisPad
            this.panelIndustryAnalysisPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panelIndustryAnalysisPad.Controls.Add(this.compareTextBox);
            this.panelIndustryAnalysisPad.Controls.Add(this.compareTypeComboBox);
            this.panelIndustryAnalysisPad.Controls.Add(this.mainTextBox);
            this.panelIndustryAnalysisPad.Controls.Add(this.mainTypeComboBox);
            this.panelIndustryAnalysisPad.Controls.Add(this.goUltraButton);
            this.panelIndustryAnalysisPad.Controls.Add(this.buttonChoiseCompare);
            this.panelIndustryAnalysisPad.Controls.Add(this.buttonChoiseMain);
            this.panelIndustryAnalysisPad.Controls.Add(this.labelCompareIndustryType);
            this.panelIndustryAnalysisPad.Controls.Add(this.labelMainIndustryType);
            this.panelIndustryAnalysisPad.Controls.Add(this.label4);
            this.panelIndustryAnalysisPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIndustryAnalysisPad.Location = new System.Drawing.Point(0, 0);
            this.panelIndustryAnalysisPad.Name = "panelIndustryAnalysisPad";
            this.panelIndustryAnalysisPad.Size = new System.Drawing.Size(617, 30);
            this.panelIndustryAnalysisPad.TabIndex = 38;
            // compareTextBox
            this.compareTextBox.BackColor = System.Drawing.Color.LemonChiffon;
            this.compareTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.compareTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.compareTextBox.Location = new System.Drawing.Point(388, 8);
            this.compareTextBox.Name = "compareTextBox";
            this.compareTextBox.ReadOnly = true;
            this.compareTextBox.Size = new System.Drawing.Size(133, 13);
            this.compareTextBox.TabIndex = 40;
            // compareTypeComboBox
            this.compareTypeComboBox.DisplayMember = "DisplayName";
            this.compareTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.compareTypeComboBox.DropDownWidth = 150;
            this.compareTypeComboBox.Items.AddRange(new object[] {
            "Industry",
            "Indices",
            "Enter ETF Ticker",
            "Enter Ticker",
            "Economics"});
            this.compareTypeComboBox.Location = new System.Drawing.Point(384, 5);
            this.compareTypeComboBox.MaxLength = 23;
            this.compareTypeComboBox.Name = "compareTypeComboBox";
            this.compareTypeComboBox.Size = new System.Drawing.Size(153, 21);
            this.compareTypeComboBox.TabIndex = 39;
            this.compareTypeComboBox.ValueMember = "Code";
            this.compareTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.compareTypeComboBox_SelectedIndexChanged);
            // mainTextBox
            this.mainTextBox.BackColor = System.Drawing.Color.LemonChiffon;
            this.mainTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mainTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mainTextBox.Location = new System.Drawing.Point(95, 9);
            this.mainTextBox.Name = "mainTextBox";
            this.mainTextBox.ReadOnly = true;
            this.mainTextBox.Size = new System.Drawing.Size(133, 13);
            this.mainTextBox.TabIndex = 38;
            // mainTypeComboBox
            this.mainTypeComboBox.DisplayMember = "DisplayName";
            this.mainTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mainTypeComboBox.DropDownWidth = 150;
            this.mainTypeComboBox.Items.AddRange(new object[] {
            "Industry",
            "Indices",
            "Enter ETF Ticker",
            "Enter Ticker"});
            this.mainTypeComboBox.Location = new System.Drawing.Point(91, 5);
            this.mainTypeComboBox.MaxLength = 23;
            this.mainTypeComboBox.Name = "mainTypeComboBox";
            this.mainTypeComboBox.Size = new System.Drawing.Size(153, 21);
            this.mainTypeComboBox.TabIndex = 37;
            this.mainTypeComboBox.ValueMember = "Code";
            this.mainTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.mainTypeComboBox_SelectedIndexChanged);
            // goUltraButton
            this.goUltraButton.BackColor = System.Drawing.SystemColors.Control;
            this.goUltraButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.goUltraButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.goUltraButton.Location = new System.Drawing.Point(568, 5);
            this.goUltraButton.Name = "goUltraButton";
            this.goUltraButton.Size = new System.Drawing.Size(38, 20);
            this.goUltraButton.TabIndex = 36;
            this.goUltraButton.Text = "Go>>";
            this.goUltraButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.goUltraButton.UseVisualStyleBackColor = false;
            // buttonChoiseCompare
            this.buttonChoiseCompare.BackColor = System.Drawing.SystemColors.Control;
            this.buttonChoiseCompare.ImageIndex = 0;
            this.buttonChoiseCompare.ImageList = this.imageList1;
            this.buttonChoiseCompare.Location = new System.Drawing.Point(538, 5);
            this.buttonChoiseCompare.Name = "buttonChoiseCompare";
            this.buttonChoiseCompare.Size = new System.Drawing.Size(25, 21);
            this.buttonChoiseCompare.TabIndex = 35;
            this.buttonChoiseCompare.Text = "...";
            this.buttonChoiseCompare.UseVisualStyleBackColor = false;
            this.buttonChoiseCompare.Click += new System.EventHandler(this.buttonChoiseCompare_Click);
            // imageList1
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Search.ico");
            this.imageList1.Images.SetKeyName(1, "lookup-blue3b.bmp");
            // buttonChoiseMain
            this.buttonChoiseMain.BackColor = System.Drawing.SystemColors.Control;
            this.buttonChoiseMain.ImageIndex = 0;
            this.buttonChoiseMain.ImageList = this.imageList1;
            this.buttonChoiseMain.Location = new System.Drawing.Point(245, 5);
            this.buttonChoiseMain.Name = "buttonChoiseMain";
            this.buttonChoiseMain.Size = new System.Drawing.Size(25, 21);
            this.buttonChoiseMain.TabIndex = 34;
            this.buttonChoiseMain.Text = "...";
            this.buttonChoiseMain.UseVisualStyleBackColor = false;
            this.buttonChoiseMain.Click += new System.EventHandler(this.buttonChoiseMain_Click);
            // labelCompareIndustryType
            this.labelCompareIndustryType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompareIndustryType.ForeColor = System.Drawing.Color.Black;
            this.labelCompareIndustryType.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCompareIndustryType.Location = new System.Drawing.Point(299, 7);
            this.labelCompareIndustryType.Name = "labelCompareIndustryType";
            this.labelCompareIndustryType.Size = new System.Drawing.Size(87, 15);
            this.labelCompareIndustryType.TabIndex = 33;
            this.labelCompareIndustryType.Text = "SubIndustry";
            this.labelCompareIndustryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelMainIndustryType
            this.labelMainIndustryType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainIndustryType.ForeColor = System.Drawing.Color.Black;
            this.labelMainIndustryType.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelMainIndustryType.Location = new System.Drawing.Point(5, 6);
            this.labelMainIndustryType.Name = "labelMainIndustryType";
            this.labelMainIndustryType.Size = new System.Drawing.Size(88, 15);
            this.labelMainIndustryType.TabIndex = 32;
            this.labelMainIndustryType.Text = "Industry";
            this.labelMainIndustryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label4
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(278, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "vs.";
            // IndustryIndexEtfAndMoreAnalysis
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelIndustryAnalysisPad);
            this.Name = "IndustryIndexEtfAndMoreAnalysis";
            this.Size = new System.Drawing.Size(617, 30);
            this.SizeChanged += new System.EventHandler(this.IndustryAnalysisPerformanceChoise_SizeChanged);
            this.panelIndustryAnalysisPad.ResumeLayout(false);
            this.panelIndustryAnalysisPad.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
