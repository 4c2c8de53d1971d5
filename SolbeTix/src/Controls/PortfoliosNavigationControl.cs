/*
 * A Windows Forms bar for picking an account through three cascading drop-downs (group, subgroup,
 * portfolio), built from a navigation tree that the library's data manager returns. A hidden combo
 * switches between the shared and the user library. Init fetches the tree and resolves a path from
 * a passed entry, the stored selection or the tree's first branch. It fills the combos with their
 * handlers detached, then synchronizes the library tree. Later group or subgroup changes refetch
 * the tree for that branch and cascade down to the portfolio handler, which maps the shown name to
 * a portfolio code, checks that account in the library and may run a report. SetSelectedPortfolio
 * and DoSetPortfolio apply a selection from code, while the selected* fields, portNavigation and
 * the preparing and fromChoice flags are shared state; parent is dereferenced without a null check
 * in Init and TryRun, and parentPad in TryRun and SetSelectedFromComboboxPortfolio.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using SolbeTix.GUI;
using SolbeTix.Management;
using SolbeTix.Constants;

using System.Linq;
#endregion

namespace SolbeTix.Controls
{
    /// <summary>
    /// Summary description for PortfoliosNavigationControl.
    /// </summary>
    public class PortfoliosNavigationControl : System.Windows.Forms.UserControl
    {
        #region Public Member Variables

        /// <summary>
        /// The host platform form. The control reaches the portfolio library, the data manager, the
        /// library menu items and the platform's action-enabling methods through it, so it must be
        /// assigned before Init runs.
        /// </summary>
        public SolbeTix.GUI.FormPlatform parent = null;
        /// <summary>
        /// The report pad this bar drives. Its run button, benchmark history combos and title label
        /// are updated from here. The group handler checks it for null, but TryRun, DoSetPortfolio
        /// and SetSelectedFromComboboxPortfolio do not.
        /// </summary>
        public ReportPadForm parentPad = null;
        public bool timeNewParentPad = false;
        /// <summary>
        /// The navigation tree last returned by the data manager, as groups holding subgroups
        /// holding portfolios. Init, DoSetPortfolio and the group and subgroup handlers each
        /// replace it, and combo indices are read against whichever tree is current.
        /// </summary>
        public SolbeTix.Management.PortfoliosNavigation portNavigation = null;
        /// <summary>
        /// These four fields hold the current path, and an empty string means "not selected".
        /// selectedPortfolioCode holds the shown name while the combos are read, and
        /// SetSelectedFromComboboxPortfolio replaces it with the portfolio's code once a match is
        /// found.
        /// </summary>
        public string selectedGrName = String.Empty;
        public string selectedSubGrName = String.Empty;
        public string selectedPortfolioCode = String.Empty;
        public string selectedDateOfSnapShot = String.Empty;
        /// <summary>
        /// True while setup code changes the type combo, so its handler and the width relayout skip
        /// their work.
        /// </summary>
        public bool preparing = false;
        /// <summary>
        /// True while a selection is applied from code. It stops the combo handlers from clearing
        /// library checks and limits report runs to attribution or diversification.
        /// </summary>
        public bool fromChoice = false;

        #endregion

        #region Private Member Variables

        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Owner-drawn, so toolTip1_Draw paints every tip. The combos and the aggregate text box
        /// set their current text as the tip on mouse enter and clear it on leave.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        
        /// <summary>
        /// Control widths with and without the composite button: 465/437 for the control and
        /// 456/422 for the inner panel.
        /// </summary>
        private int widthFull = 465;
        private int widthShort = 437;

        private int widthFullInt = 456;
        private int widthShortInt = 422;
        
        #endregion

        #region ControlDesing variables
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panelPadFullPath;
        public Label labelPortfolio;
        private Label labelSubGroup;
        private Label labelGroup;
        private Button buttonPortDown;
        public ComboBox comboBoxPortfolio;
        private Button buttonPortUp;
        private Button buttonSubDown;
        private Button buttonGrDown;
        private Button buttonGrUp;
        private Button buttonShowCurrentPortfolio;
        private System.Windows.Forms.Panel panelOnePortfolio;
        public ComboBox comboBoxGroupList;
        public ComboBox comboBoxSubGroupList;
        private Button buttonSubUp;
        /// <summary>
        /// A read-only box placed over the portfolio combo. DoSetPortfolio brings it forward to
        /// show an aggregate's name, and the portfolio handler keeps its text equal to the combo's
        /// text.
        /// </summary>
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxPortAggName;
        private System.Windows.Forms.Panel panelSubGrBland;
        private System.Windows.Forms.Panel panelGrBland;
        private System.Windows.Forms.Label labelType;
        /// <summary>
        /// Hidden in the designer. Index 0 is the shared library and index 1 the user library. The
        /// first letter of the entry text, "S" or "U", is passed to the data manager as the library
        /// kind.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBoxType;
        /// <summary>
        /// Its visibility and the resulting control width are set by ReflectUponUpload. The
        /// portfolio handler enables it only when the group is not BENCHMARKS.
        /// </summary>
        private System.Windows.Forms.Button buttonAsLansaroComposite;
        private Label label1;

        #endregion
        /// <summary>
        /// The constructor's index change fires before the main library exists, so the group
        /// handler returns early.
        /// </summary>
        public PortfoliosNavigationControl()
        {
            // InitializeComponent attaches the designer's SelectedIndexChanged handlers, so each
            // index assignment below raises a handler at once.
            InitializeComponent();

            // Selects the designer's "None" placeholder in the group list, which Init later clears
            // together with the other items.
            comboBoxGroupList.SelectedIndex = 0;
            
            // The finally block clears preparing even if an index assignment throws, so
            // ReflectUponUpload and the type handler are not left suppressed.
            try
            {
                preparing = true;

                // Single mode uses the shared library when a shared path is configured, otherwise
                // the user library, and locks the choice. preparing stops the type handler from
                // running Init before a parent is assigned.
                if (ConstantsHolder.portfolioDatabaseModeIsSingle)
                {
                    if (ConstantsHolder.SharedPortfolioLibrary.Length > 0)
                    {
                        comboBoxType.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBoxType.SelectedIndex = 1;
                    }
                    // A disabled combo keeps the user from switching libraries in single mode.
                    // SetSelectedPortfolio also skips its tab-following step in this mode.
                    comboBoxType.Enabled = false;
                }
                else
                {
                    // In multi mode the bar starts on the shared library. preparing is still true,
                    // so the type handler skips the switch to the user library that an empty
                    // shared area directory would force, and it only refreshes the tooltip.
                    comboBoxType.SelectedIndex = 0;
                }
            }
            finally
            {
                preparing = false;
            }
        }

        #region Public Methods
        /// <summary>
        /// Rebuilds the whole bar from the data manager. A null list either restores the stored
        /// path, when tryRestore is true, or queries with empty names. A single
        /// "G;S;P[;snap];;rest" entry selects that path, and the resolved path is written back into
        /// it. When nothing in the tree matches, the first group, subgroup and portfolio are
        /// chosen. The combos are filled and selected with their handlers detached, then the
        /// library tree is synchronized and the composite button layout is refreshed.
        /// </summary>
        public void Init(StringCollection list, bool tryRestore)
        {
            // Start time for the duration that is traced at the end of the method.
            DateTime tamIni      = DateTime.Now;

            // Handlers are detached while the combos are refilled and reselected, so the refill
            // does not reload the tree, clear the library selection or run a report. They are
            // reattached near the end of the method. An exception before that point leaves them
            // detached.
            AnableEvents(false);

            // Runs with preparing raised while it relabels the type combo and sets the menu
            // checks. Its finally block also refreshes the platform's library actions before the
            // tree is loaded.
            CorrectLibTypeInfo();
            
            // Index 1 is the user library and index 0 the shared one. An invalid snapshot date,
            // such as "None", falls back to today in yyyy-MM-dd form.
            string date = comboBoxType.SelectedIndex == 1 ? parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot : parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot;
            if (!CommonFunctions.ValidateDate(date))
            {
                date = DateTime.Now.ToString("yyyy-MM-dd");
            }
            // The active pad is switched to match the combo, so SinchronizeWithNavigation near the
            // end acts on the library that the tree was loaded from.
            parent.portfoliosLibrary.activePortfolioHierarchyPad = comboBoxType.SelectedIndex == 1 ? parent.portfoliosLibrary.portfolioHierarchyPadUser : parent.portfoliosLibrary.portfolioHierarchyPadShared;
            
            #region Gettimg structure of Portfolios
			if (list == null)
            {
                // With tryRestore the stored group, subgroup and portfolio are sent as the path to
                // resolve. Otherwise empty names are sent. In both cases the library kind is the
                // first letter of the type entry.
                if (tryRestore)
                    portNavigation = parent.portfoliosLibrary.dataManager.GetPortfoliosNavigationNEW(selectedGrName, selectedSubGrName, selectedPortfolioCode, date, ((string)comboBoxType.SelectedItem).Substring(0, 1));
                else
                    portNavigation = parent.portfoliosLibrary.dataManager.GetPortfoliosNavigationNEW(string.Empty, string.Empty, string.Empty, date, ((string)comboBoxType.SelectedItem).Substring(0, 1));
            }
            else
            {
                // The entry format is "Group;SubGroup;Portfolio[;Snapshot];;rest". Splitting on
                // ";;" must give exactly two parts, so "Mgr;Client;Acct;;x" qualifies, while a
                // lone path with no ";;" or several entries do not.
                string GroupSubGroupPortfolio = list[0];
                // The separator is the two-character string ";;", not two single semicolons. The
                // Split overload that takes string separators treats it as one unit.
                string[] separator = new string[] { ";;" };
                string[] gspsnap = GroupSubGroupPortfolio.Split(separator, System.StringSplitOptions.None);
                // When this test fails, or list has more than one entry, portNavigation is not
                // reloaded here and keeps whatever it held before.
                if (list.Count == 1 && gspsnap.Length == 2)
                {
                    // The part before ";;" is split on single semicolons. "Mgr;Client;Acct" gives
                    // three fields, and "Mgr;Client;Acct;Model" gives four.
                    string[] gsp = gspsnap[0].Split(new Char[] { ';' });
                    // An entry with fewer than three fields cannot name an account, so the else
                    // branch queries with empty names.
                    if (gsp.Length >= 3)
                    {
                        selectedGrName = gsp[0];
                        selectedSubGrName = gsp[1];
                        selectedPortfolioCode = gsp[2];

                        if (gsp.Length >= 4)
                        {
                            // The optional fourth field is used only when it reads "Model" or
                            // "Manual" (case-insensitive) or passes date validation. For
                            // "Mgr;Client;Acct;Model;;x" both the snapshot and the lookup date
                            // become "Model". Anything else is ignored and the library date stays
                            // in use.
                            if (string.Compare(gsp[3], "Model", true) == 0 || string.Compare(gsp[3], "Manual", true) == 0 || 
                                CommonFunctions.ValidateDate(gsp[3]))
                            {
                                selectedDateOfSnapShot = gsp[3];
                                date = gsp[3];
                            }
                        }
                        
                        portNavigation = parent.portfoliosLibrary.dataManager.GetPortfoliosNavigationNEW(selectedGrName, selectedSubGrName, selectedPortfolioCode, date, ((string)comboBoxType.SelectedItem).Substring(0, 1));
                        tryRestore = true;
                    }
                    else
                    {
                        // For example "Mgr;Client;;x" splits on ";;" into "Mgr;Client" and "x".
                        // The first part has two fields, so nothing from the entry is kept.
                        portNavigation = parent.portfoliosLibrary.dataManager.GetPortfoliosNavigationNEW(string.Empty, string.Empty, string.Empty, date, ((string)comboBoxType.SelectedItem).Substring(0, 1));
                    }
                }
                    
            }
            // The names resolved by the data manager replace whatever the list or the earlier
            // fields held. The data manager keeps separate resolved names for the shared library
            // and the user library.
            if (list == null || (list != null && list.Count == 1))
            {
                // The first letter of the type entry selects the library: "S" for shared, "U" for
                // user. CorrectLibTypeInfo keeps those prefixes when it renames the entries.
                if (((string)comboBoxType.SelectedItem).Substring(0, 1) == "S")
                {
                    // These names come from the data manager's last query, so they reflect what it
                    // resolved for the requested path.
                    selectedGrName = parent.portfoliosLibrary.dataManager.dbGroupNameShared;
                    selectedSubGrName = parent.portfoliosLibrary.dataManager.dbSubGroupNameShared;
                    selectedPortfolioCode = parent.portfoliosLibrary.dataManager.dbAccountNameShared;
                    selectedDateOfSnapShot = parent.portfoliosLibrary.dataManager.dbDateOfSnapShotShared;   
                }
                else
                {
                    selectedGrName = parent.portfoliosLibrary.dataManager.dbGroupNameUser;
                    selectedSubGrName = parent.portfoliosLibrary.dataManager.dbSubGroupNameUser;
                    selectedPortfolioCode = parent.portfoliosLibrary.dataManager.dbAccountNameUser;
                    selectedDateOfSnapShot = parent.portfoliosLibrary.dataManager.dbDateOfSnapShotUser;   
                }

            }
            #endregion

            // Lets Fill Navigation Bar with Current Structure
            #region Initializing Local Variables
            GroupNavigationItem             gr = null;
            SubGroupNavigationItem          subGr = null;
            PortfolioNavigationItem         port = null;
            #endregion

            #region Preparing Combo Box
            // BeginUpdate stops repainting while the lists are cleared and refilled. Each call is
            // matched by an EndUpdate after the fill loop.
            comboBoxGroupList.BeginUpdate();
            comboBoxSubGroupList.BeginUpdate();
            comboBoxPortfolio.BeginUpdate();
            
            // Clearing also removes the designer's "None" placeholders.
            comboBoxGroupList.Items.Clear();
            comboBoxSubGroupList.Items.Clear();
            comboBoxPortfolio.Items.Clear();
            
            // The blank first entry stands for "no selection". Every group index in this control
            // is shifted by one because of it.
            comboBoxGroupList.Items.Add("");
            
            // The lower combos stay disabled while they are filled. They are re-enabled after the
            // handlers are reattached.
            comboBoxSubGroupList.Enabled    = false;
            comboBoxPortfolio.Enabled       = false;
            #endregion

            // A level that is not found keeps index 0, so the fill loop below loads the first
            // branch at that level.
            int grIndex = 0; int subGrIndex = 0; int portIndex = 0;

            // 160 px is the smallest drop-down width. Measured names can only widen it.
            int widthGr = 160; int widthSubGr = 160; int widthPort = 160;
            
            // The lookup needs all three names. If any is empty, gr stays null and the fallback
            // below takes the first path in the tree.
            if (selectedGrName != String.Empty && selectedSubGrName != String.Empty && selectedPortfolioCode != String.Empty)
            {
                // Groups are matched on their display Name, ignoring case. Only the first match is
                // used if several names compare equal.
                var grList = from pair in portNavigation.Items
                             where String.Compare(pair.Value.Name, selectedGrName, true) == 0
                             select pair.Value;
                var grItems = grList.ToArray();

                if (grItems.Length != 0)
                {
                    gr = grItems[0];

                    var subGrList = from pair in gr.Items
                                    where String.Compare(pair.Value.Name, selectedSubGrName, true) == 0
                                    select pair.Value;
                    var subGrItems = subGrList.ToArray();
                    
                    if (subGrItems.Length != 0)
                    {
                        subGr = subGrItems[0];

                        var portList = from pair in subGr.Items
                                        where String.Compare(pair.Value.Name, selectedPortfolioCode, true) == 0
                                        select pair.Value;
                        var portItems = portList.ToArray();
                        
                        if (portItems.Length != 0)
                        {
                            port = portItems[0];
                            // The tree's snapshot date for the found portfolio replaces the date
                            // the data manager reported.
                            selectedDateOfSnapShot = port.DateOfSnapShot;
                        }
                    }
                }
            }
            
            // This block and the next one compute the same three indices. Only the next one also
            // falls back to first children when part of the path is missing.
            if (gr != null && subGr != null && port != null)
            {
                // IndexOfValue gives each item's position in its parent collection, which is the
                // same order the fill loop adds entries in.
                grIndex    = portNavigation.Items.IndexOfValue(gr);
                subGrIndex = gr.Items.IndexOfValue(subGr);
                portIndex  = subGr.Items.IndexOfValue(port);
            }
            
            if(gr != null)
            {
                grIndex = portNavigation.Items.IndexOfValue(gr);
                
                // With the group found, the missing lower levels fall back to first children.
                // portIndex or subGrIndex stays 0, so the combos select the same entries.
                if(subGr != null)
                {
                    subGrIndex = gr.Items.IndexOfValue(subGr);
                    if(port != null)
                    {
                        portIndex = subGr.Items.IndexOfValue(port);
                    }
                    else
                    {
                        // Takes the first portfolio of the matched subgroup. A subgroup with no
                        // portfolios throws here.
                        selectedPortfolioCode    = subGr.Items[0].Name;
                        selectedDateOfSnapShot   = subGr.Items[0].DateOfSnapShot;
                    }
                }
                else
                {
                    // The subgroup was not found, so the first subgroup and its first portfolio
                    // are used. This assumes that subgroup holds at least one portfolio; an empty
                    // one throws here.
                    selectedSubGrName        = gr.Items[0].Name;
                    selectedPortfolioCode    = gr.Items[0].Items[0].Name;
                    selectedDateOfSnapShot   = gr.Items[0].Items[0].DateOfSnapShot;
                }
            }
            else
            {
                // Nothing matched, so the first path in the tree is used. This needs at least one
                // group, with a subgroup, with a portfolio; an empty tree throws here.
                selectedGrName           = portNavigation.Items[0].Name;
                selectedSubGrName        = portNavigation.Items[0].Items[0].Name;
                selectedPortfolioCode    = portNavigation.Items[0].Items[0].Items[0].Name;
                selectedDateOfSnapShot   = portNavigation.Items[0].Items[0].Items[0].DateOfSnapShot;
            }

            if(list != null && list.Count == 1)
            {
                // The resolved path is written back into the caller's list. The trailing ";; "
                // keeps the ";;" split at two parts, so a later parse reads the same entry.
                list[0] = selectedGrName + ";" + selectedSubGrName + ";" + selectedPortfolioCode + ";; ";
            }

            #region Filling Up ComboBoxes
            // Only the selected group's subgroups and the selected subgroup's portfolios are
            // loaded. The other branches are fetched when the user changes group or subgroup.
            using (Graphics graph = CreateGraphics())
            {
                for (int i = 0; i < portNavigation.Items.Count; i++)
                {
                    gr = portNavigation.Items[i];
                    comboBoxGroupList.Items.Add(gr.Name);
                    // Each drop-down is at least 160 px wide and grows to the widest measured name
                    // in the combo's font.
                    widthGr    = (int)Math.Max((float)widthGr,  graph.MeasureString(gr.Name,  comboBoxGroupList.Font).Width);
                    // Subgroups are added only for the group at grIndex, and portfolios only for
                    // the subgroup at subGrIndex. The other combos' lists are rebuilt by the
                    // handlers when the selection moves.
                    if (i == grIndex)
                    {
                        for (int j = 0; j < gr.Items.Count; j++)
                        {
                            subGr = gr.Items[j];
                            comboBoxSubGroupList.Items.Add(subGr.Name);
                            widthSubGr    = (int)Math.Max((float)widthSubGr,  graph.MeasureString(subGr.Name,  comboBoxSubGroupList.Font).Width);
                            if (j == subGrIndex)
                            {
                                for (int k = 0; k < subGr.Items.Count; k++)
                                {
                                    port = subGr.Items[k];
                                    comboBoxPortfolio.Items.Add(port.Name);
                                    widthPort    = (int)Math.Max((float)widthPort,  graph.MeasureString(port.Name,  comboBoxPortfolio.Font).Width);
                                }
                            }
                        }
                    }
                }
            }

            // The measured widths apply to the drop-down lists only. The closed combos keep their
            // designer width of 120 px.
            comboBoxGroupList.DropDownWidth    = widthGr;
            comboBoxSubGroupList.DropDownWidth = widthSubGr;
            comboBoxPortfolio.DropDownWidth    = widthPort;

            // Repainting resumes once the drop-down widths are set.
            comboBoxGroupList.EndUpdate();
            comboBoxSubGroupList.EndUpdate();
            comboBoxPortfolio.EndUpdate();
            
            // Brings the combos above the blank panels and the aggregate text box, which
            // DoSetPortfolio may have raised for an aggregate.
            comboBoxGroupList.BringToFront();
            comboBoxSubGroupList.BringToFront();
            comboBoxPortfolio.BringToFront();
            #endregion

            // The group list is reset to blank first, then set to the full path only when all
            // three levels have entries. An incomplete tree leaves the bar on the blank entry.
            comboBoxGroupList.SelectedIndex = 0;

            // Count > 1 is required because the blank entry alone makes a count of 1.
            if (comboBoxGroupList.Items.Count > 1 && comboBoxSubGroupList.Items.Count > 0 && comboBoxPortfolio.Items.Count > 0)
            {
                // The group list holds a blank entry at index 0, so tree index i is shown at combo
                // index i + 1; tree group 2 is combo entry 3.
                comboBoxGroupList.SelectedIndex     = grIndex + 1; 
                // The handlers are still detached, so these assignments move the selection without
                // reloading the tree, clearing library checks or running a report.
                comboBoxSubGroupList.SelectedIndex  = subGrIndex;
                comboBoxPortfolio.SelectedIndex     = portIndex;

                // The names are read back from the combos, so they hold the display text just
                // selected rather than the data manager's spelling.
                selectedGrName           = (string)comboBoxGroupList.SelectedItem;
                selectedSubGrName        = (string)comboBoxSubGroupList.SelectedItem;
                selectedPortfolioCode    = (string)comboBoxPortfolio.SelectedItem;
            }

            // Reattached only now, so the index changes above did not cascade through the
            // handlers.
            AnableEvents(true);

            // Both lower combos are enabled even when the group list stays on its blank entry.
            comboBoxSubGroupList.Enabled    = true;
            comboBoxPortfolio.Enabled       = true;

            // The library tree is synchronized only for a single path. A multi-entry list is an
            // aggregate and leaves the tree as it is.
            if (list == null || (list != null && list.Count <= 1))
            {
                // The false argument is passed the same way in TryRun.
                parent.portfoliosLibrary.activePortfolioHierarchyPad.SinchronizeWithNavigation(selectedGrName, selectedSubGrName, selectedPortfolioCode, selectedDateOfSnapShot, false);
            }

            // Called after the type combo and label have settled, because the composite button
            // depends on both.
            ReflectUponUpload();
                
            DateTime tamFin      = DateTime.Now;

            TimeSpan duracao     = tamFin - tamIni;
            // Elapsed time is traced in seconds with two decimals; 1234 ms is traced as "1.23".
            double   sduracao    = duracao.TotalMilliseconds / 1000.0;

            // ToString formats with the current culture, so with a comma decimal separator the
            // trace reads "1,23".
            string fDur = sduracao.ToString("0.00");

            CommonFunctions.TraceReport(false, false, false, fDur, "Fill Navigation Presentation");

        }

        /// <summary>
        /// Removal with -= matches by target and method, so it also removes the handlers the
        /// designer attached. Calling this with false and then true leaves each handler attached
        /// once, however often Init runs. Two calls with true in a row would attach them twice.
        /// </summary>
        private void AnableEvents(bool anable)
        {
            if(anable)
            {
                // The designer attaches a Click handler only to buttonPortDown. The other five
                // arrow buttons receive theirs here, so they do nothing until the first Init
                // finishes.
                this.buttonPortDown.Click       += new System.EventHandler(this.buttonPortDown_Click);
                this.buttonPortUp.Click         += new System.EventHandler(this.buttonPortUp_Click);
                this.buttonSubDown.Click        += new System.EventHandler(this.buttonSubDown_Click);
                this.buttonSubUp.Click          += new System.EventHandler(this.buttonSubUp_Click);
                this.buttonGrDown.Click         += new System.EventHandler(this.buttonGrDown_Click);
                this.buttonGrUp.Click           += new System.EventHandler(this.buttonGrUp_Click);
	            // Reattaching SelectedIndexChanged after the fill means only later changes, by the
	            // user or from DoSetPortfolio and the handlers, cascade.
	            this.comboBoxGroupList.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupList_SelectedIndexChanged);
	            this.comboBoxSubGroupList.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubGroupList_SelectedIndexChanged);
	            this.comboBoxPortfolio.SelectedIndexChanged += new System.EventHandler(this.comboBoxPortfolio_SelectedIndexChanged);
            }
            else
            {
                this.buttonPortDown.Click       -= new System.EventHandler(this.buttonPortDown_Click);
                this.buttonPortUp.Click         -= new System.EventHandler(this.buttonPortUp_Click);
                this.buttonSubDown.Click        -= new System.EventHandler(this.buttonSubDown_Click);
                this.buttonSubUp.Click          -= new System.EventHandler(this.buttonSubUp_Click);
                this.buttonGrDown.Click         -= new System.EventHandler(this.buttonGrDown_Click);
                this.buttonGrUp.Click           -= new System.EventHandler(this.buttonGrUp_Click);
	            this.comboBoxGroupList.SelectedIndexChanged -= new System.EventHandler(this.comboBoxGroupList_SelectedIndexChanged);
	            this.comboBoxSubGroupList.SelectedIndexChanged -= new System.EventHandler(this.comboBoxSubGroupList_SelectedIndexChanged);
	            this.comboBoxPortfolio.SelectedIndexChanged -= new System.EventHandler(this.comboBoxPortfolio_SelectedIndexChanged);
            }
        }

		/// <summary>
		/// The composite button is shown only when the last upload date is known, the shared
		/// library is active and a single account is selected. The control shrinks by 28 px and the
		/// inner panel by 34 px when the button is hidden.
		/// </summary>
		public void ReflectUponUpload()
        {
            // Setup code sets preparing to suppress this relayout until its combo changes are
            // done.
            if(preparing)
                return;

            // Without a portfolio library the control keeps its current width and button state.
            if(parent.portfoliosLibrary != null)
            {
                // "Unknown", compared case-insensitively, marks that no upload date is known.
                bool upOk = String.Compare(parent.portfoliosLibrary.dateOfLastUpload, "Unknown", true) != 0;

                if (!upOk || comboBoxType.SelectedIndex == 1 || labelPortfolio.Text != "Account:")
                {
                    buttonAsLansaroComposite.Visible        = false;
                    // Hiding the 25 px composite button shrinks the control from 465 to 437 px and
                    // the inner panel from 456 to 422 px.
                    this.Width                          = widthShort;
                    panelOnePortfolio.Width             = widthShortInt;
                }
                else
                {
                    buttonAsLansaroComposite.Visible        = true;
                    this.Width                          = widthFull;
                    panelOnePortfolio.Width             = widthFullInt;
                }
            }
        }
        
        /// <summary>
        /// Renames the two library entries to carry their snapshot dates, widens the drop-down to
        /// fit them and refreshes the menu check marks. The finally block refreshes the platform
        /// actions and clears preparing even when a step throws.
        /// </summary>
        private void CorrectLibTypeInfo()
        {
            try
            {
                preparing               = true;
                
                // The drop-down starts from its current width, so earlier widening is kept across
                // calls.
                int widthDropDown       = comboBoxType.DropDownWidth;
                // A null snapshot, "None" or a manual/model snapshot keeps the bare name, because
                // such values are not dates worth showing.
                if (parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot != null &&
                    parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot != "None" &&
                    !CommonFunctions.ThisIsManualModelSnapShotDate(parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot))
                {
                    comboBoxType.Items[0] = ("Shared as of " + parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot);
                    // The width estimate is 6 px per character; "Shared as of " followed by an
                    // 11-character date is 24 characters, which gives 144 px. The width is raised
                    // to fit but never shrunk.
                    if (widthDropDown < ((string)comboBoxType.Items[0]).Length * 6)
                        widthDropDown = ((string)comboBoxType.Items[0]).Length * 6;
                }
                else
                {
                    comboBoxType.Items[0] = ("Shared");
                }
                if (parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot != null &&
                    parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot != "None" &&
                    !CommonFunctions.ThisIsManualModelSnapShotDate(parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot))
                {
                    comboBoxType.Items[1] = ("User as of " + parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot);
                    // "User as of " is 11 characters, so with a 10-character date the entry has 21
                    // characters and needs 126 px.
                    if (widthDropDown < ((string)comboBoxType.Items[1]).Length*6)
                        widthDropDown = ((string)comboBoxType.Items[1]).Length*6;
                }
                else
                {
                    comboBoxType.Items[1] = ("User");
                }
                // Applied once, after both entries have been considered, so the wider of the two
                // labels wins.
                comboBoxType.DropDownWidth = widthDropDown;

                // Refreshed here because the entry text has just changed, and the tooltip expands
                // that text.
                InitToolTip();
            
                CorrectPlatformActiveLibType();
            }
            finally
            {
                parent.EnableActionsForCurrentPortfolioLibrary();
                preparing               = false;
            }   
        }

        private void CorrectPlatformActiveLibType()
        {
            // Exactly one menu item is checked for index 0 or 1. With no selection, index -1,
            // neither is checked.
            parent.sharedPortfoliosToolStripMenuItem.Checked = comboBoxType.SelectedIndex == 0;
            parent.userPortfoliosToolStripMenuItem.Checked   = comboBoxType.SelectedIndex == 1;
        }

        /// <summary>
        /// Acts only when the library has setSelected raised. Outside single mode, the type combo
        /// follows the library tab. A change there raises comboBoxType_SelectedIndexChanged, which
        /// runs a full Init before the selection below is applied.
        /// </summary>
        public void SetSelectedPortfolio(StringCollection in_list, bool tryRunReport)
        {
            try
            {
                // This value covers the type combo change below. DoSetPortfolio then replaces
                // fromChoice with tryRunReport and clears it in its own finally, so it is already
                // false when that call returns.
                fromChoice = true;
                
                if(parent.portfoliosLibrary.setSelected)
                {
                    if(!ConstantsHolder.portfolioDatabaseModeIsSingle)
                    {
                        // The tab index is copied directly, so tab 0 must be the shared library
                        // and tab 1 the user library.
                        comboBoxType.SelectedIndex = parent.portfoliosLibrary.tabControlLib.SelectedIndex;
                    }
    
                    selectedGrName = string.Empty;
                    selectedSubGrName = string.Empty;
                
                    StringCollection list;
                    if (in_list == null)
                    {
                        // A null list means "use the consolidated selection from the library".
                        list = CommonFunctions.GetListOfConcolidated();
                    }
                    else
                    {
                        list = in_list;
                    }

                    // A single path keeps this label. DoSetPortfolio switches it to "Aggregate
                    // Portfolio:" for any other shape.
                    labelPortfolio.Text = "Account:";
                    // The returned entry is not used here.
                    DoSetPortfolio(list, tryRunReport);
                }
            }
            finally
            {
                fromChoice = false;    
            }
        }

        /// <summary>
        /// Returns the first list entry, or null when the list is empty. A single "G;S;P;;..."
        /// entry selects that account; any other shape is shown as an aggregate portfolio with the
        /// group and subgroup combos covered.
        /// </summary>
        public string DoSetPortfolio(StringCollection list, bool tryRunReport)
        {
            // Puts the portfolio combo back on top. The aggregate branch below raises the text box
            // again when needed.
            textBoxPortAggName.SendToBack();
            string groupSubGroupPortfolio = null;
            try
            {
                // fromChoice is true only when the caller wants a report. While it is true, the
                // combo handlers skip clearing the library selection, and
                // SetSelectedFromComboboxPortfolio runs reports only for attribution or
                // diversification. The finally block resets it even on early return.
                fromChoice = tryRunReport;
                // All four fields start empty, so an empty list or an aggregate leaves the bar
                // with no single account recorded.
                selectedGrName = string.Empty;
                selectedSubGrName = string.Empty;
                selectedPortfolioCode = string.Empty;
                selectedDateOfSnapShot = string.Empty;
                            
                // An empty list selects nothing, runs no report and returns null.
                if (list.Count > 0)
                {
                    groupSubGroupPortfolio = list[0];
                    string[] gspsSeparator  = new string[] { ";;" };
                    string[] gsps           = groupSubGroupPortfolio.Split(gspsSeparator, System.StringSplitOptions.None);
                    if(list.Count == 1 && gsps.Length == 2)
                    {
                        // find Name Group

                        GroupNavigationItem gr = null;
                        // find Name SubGroup
                        SubGroupNavigationItem subGr = null;
                        // find Port
                        PortfolioNavigationItem port = null;

                        string[] gsp    = gsps[0].Split(new Char[] {';'});
                        // Fewer than three fields means no account can be located; the entry is
                        // returned unchanged and nothing is selected.
                        if (gsp.Length < 3)
                            return groupSubGroupPortfolio;

                        selectedGrName          = gsp[0];
                        selectedSubGrName       = gsp[1];
                        selectedPortfolioCode   = gsp[2];


                        // Uses the same library choice and date fallback as Init and the handlers.
                        string date = comboBoxType.SelectedIndex == 1 ? parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot : parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot;
                        if (!CommonFunctions.ValidateDate(date))
                        {
                            date = DateTime.Now.ToString("yyyy-MM-dd");
                        }

                        // The tree is refetched for the requested path, but the combos are not
                        // refilled here. The index assignments below rely on the handlers to
                        // refill each next level.
                        portNavigation = parent.portfoliosLibrary.dataManager.GetPortfoliosNavigationNEW(selectedGrName, selectedSubGrName, selectedPortfolioCode, date, ((string)comboBoxType.SelectedItem).Substring(0, 1));

                        for (int i = 0; i < portNavigation.Items.Count; i++)
                        {
                            gr = portNavigation.Items[i];
                            // Matching here uses nameOfGroup, nameOfSubGroup and portfolioCode
                            // rather than the display Name used elsewhere in this control.
                            if (String.Compare(gr.nameOfGroup, selectedGrName, true) == 0)
                            {
                                for (int j = 0; j < gr.Items.Count; j++)
                                {
                                    subGr = gr.Items[j];

                                    if (String.Compare(subGr.nameOfSubGroup, selectedSubGrName, true) == 0)
                                    {
                                        for (int k = 0; k < subGr.Items.Count; k++)
                                        {
                                            port = subGr.Items[k];

                                            if (String.Compare(port.portfolioCode, selectedPortfolioCode, true) == 0)
                                            {
                                                // The group combo is offset by one for its blank
                                                // entry; the subgroup and portfolio combos are not.
                                                comboBoxGroupList.SelectedIndex     = i + 1;
                                                // When an index actually changes, the assignment
                                                // raises that combo's handler, which refills the
                                                // next combo before it is set on the following line.
                                                // The group handler, for example, refills the
                                                // subgroups and selects the first one, and then j
                                                // moves to the requested subgroup. fromChoice, when
                                                // raised, keeps these handlers from clearing the
                                                // library checks.
                                                comboBoxSubGroupList.SelectedIndex  = j;
                                                comboBoxPortfolio.SelectedIndex     = k;

                                                // The snapshot from the refetched tree decides which
                                                // history list is offered below.
                                                selectedDateOfSnapShot = port.DateOfSnapShot;
                                                
                                                // Manual and model snapshots use the model history
                                                // list; dated snapshots use the ordinary history
                                                // list. Either list is enabled only when it offers
                                                // more than one entry.
                                                if (CommonFunctions.ThisIsManualModelSnapShotDate(selectedDateOfSnapShot))
                                                {
                                                    parentPad.benchmarkConstrainControl.comboBoxModelHistory.BringToFront();
                                                    parentPad.benchmarkConstrainControl.comboBoxModelHistory.Enabled    = parentPad.benchmarkConstrainControl.comboBoxModelHistory.Items.Count   > 1;
                                                    parentPad.benchmarkConstrainControl.comboBoxHistory.Enabled         = false;
                                                }
                                                else
                                                {
                                                    parentPad.benchmarkConstrainControl.comboBoxHistory.BringToFront();
                                                    parentPad.benchmarkConstrainControl.comboBoxHistory.Enabled         = parentPad.benchmarkConstrainControl.comboBoxHistory.Items.Count        > 1;
                                                    parentPad.benchmarkConstrainControl.comboBoxModelHistory.Enabled    = false;
                                                }

                                                // "  Portfolio Library: " is 21 characters long. The
                                                // title keeps everything up to the end of that
                                                // marker and replaces the rest with
                                                // GetLastPartOfTitle, and it is left unchanged when
                                                // the marker is missing.
                                                int indxTitle = parentPad.labelTitle.Text.IndexOf("  Portfolio Library: ");
                                                
                                                if (indxTitle != -1)
                                                    parentPad.labelTitle.Text = parentPad.labelTitle.Text.Substring(0, indxTitle + 21) + GetLastPartOfTitle();

                                                // The breaks leave all three loops after the first
                                                // case-insensitive match at each level.
                                                break;
                                            }
                                        }
                                        // Leaves the subgroup loop after the matching subgroup,
                                        // whether or not its account was found.
                                        break;
                                    }
                                }
                                // Once a group name matches, the outer loop ends even if no
                                // subgroup or account under it matched. In that case the combos
                                // and the title are not changed.
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The blank panels cover the group and subgroup combos, and the text box
                        // covers the portfolio combo, so an aggregate shows only its name.
                        panelGrBland.BringToFront();
                        panelSubGrBland.BringToFront();
                        
                        // The aggregate's name is taken from the active library pad's aggregate
                        // name box, not from the list.
                        textBoxPortAggName.Enabled  = true;
                        textBoxPortAggName.Text     = parent.portfoliosLibrary.activePortfolioHierarchyPad.textBoxNameOfAggPortfolio.Text;

                        textBoxPortAggName.BringToFront();

                        labelPortfolio.Text         = "Aggregate Portfolio:";

                        // The model history combo is pushed behind the other history list for an
                        // aggregate.
                        parentPad.benchmarkConstrainControl.comboBoxModelHistory.SendToBack();
                    }

                    // The report runs for both a single account and an aggregate, and also when no
                    // account in the tree matched.
                    if (tryRunReport)
                    {
                        parentPad.RunCurrentReport();
                    }
                } 
            }
            finally
            {
                fromChoice = false;
            }
            
            // Returns the first list entry unchanged, or null for an empty list.
            return groupSubGroupPortfolio;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Opens the selected account through the library. When that call returns true, the library
        /// flags are raised, the selection is reapplied from the consolidated list, and the active
        /// report pad is rerun if the portfolio was modified. Without a full selection it shows the
        /// consolidated portfolio instead.
        /// </summary>
        private void buttonShowCurrentPortfolio_Click(object sender, System.EventArgs e)
        {
                // A dated history pick overrides the account's own snapshot. "Current" and
                // manual/model snapshots use the account's snapshot instead.
                string dateofSnap = null;
                if (selectedGrName != String.Empty && selectedSubGrName != String.Empty && 
                    selectedPortfolioCode != String.Empty && selectedDateOfSnapShot != String.Empty)
                {

                    if (parentPad.benchmarkConstrainControl.selectedHistoryTime        != "Current" && 
                        !CommonFunctions.ThisIsManualModelSnapShotDate(selectedDateOfSnapShot))
                        dateofSnap                                                         = parentPad.benchmarkConstrainControl.selectedHistoryTime;
                    else
                        dateofSnap = selectedDateOfSnapShot;

                    bool modified                                               = false;
                    // A false return skips the reselection and the rerun altogether.
                    if(parent.portfoliosLibrary.EditViewPortfolio(parent.portfoliosLibrary.activeDatabaseType,
                                                                dateofSnap, 
                                                                selectedGrName, 
                                                                selectedSubGrName, 
                                                                selectedPortfolioCode,
                                                                out modified))
                    {
                        // SetSelectedPortfolio below does its work only when the library's
                        // setSelected flag is raised.
                        parent.portfoliosLibrary.SetFlagsToON();

                        // Reselects from the consolidated list, with a report run requested.
                        parent.portfoliosLibrary.navigationControl.SetSelectedPortfolio(null, true);

                        // zdvayem raport v aktivnoj masterpad-form
                        try
                        {
                            // The active pad is looked up again and may be a different pad from
                            // parentPad.
                            ReportPadForm _parentPad = parent.GetActiveReportPad();
                            if (_parentPad != null)
                            {
                                // The active report pad is rerun only when the edit changed the
                                // portfolio. ultimateRunReport is raised for non-attribution
                                // reports during that run and always cleared afterwards.
                                if (modified)
                                {
                                    ConstantsHolder.ultimateRunReport = !_parentPad.benchmarkConstrainControl.currentReportIsAttribution;
                                    _parentPad.RunCurrentReport();
                                }
                            }
                        }
                        finally
                        {
                            ConstantsHolder.ultimateRunReport = false;
                        }
                    }
                }
                else
                {
                    // With no complete selection the consolidated portfolio is shown instead.
                    // "Current" is passed as null.
                    dateofSnap = parentPad.benchmarkConstrainControl.selectedHistoryTime == "Current" ? null : parentPad.benchmarkConstrainControl.selectedHistoryTime;
                    parent.portfoliosLibrary.ViewConsolidatedPortfolio(dateofSnap);    
                }
        }

        private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// The group arrows are hidden in the designer. Unlike the subgroup arrow, Up here can step
        /// from entry 1 onto the blank entry 0, which clears the selection.
        /// </summary>
        private void buttonGrUp_Click(object sender, System.EventArgs e)
        {
            Up(comboBoxGroupList);
        }

        private void buttonGrDown_Click(object sender, System.EventArgs e)
        {
            Down(comboBoxGroupList);
        }

        /// <summary>
        /// At the first subgroup, this moves to the previous group instead. The group index must be
        /// above 1 so the blank entry is never reached.
        /// </summary>
        private void buttonSubUp_Click(object sender, System.EventArgs e)
        {
            if(comboBoxSubGroupList.SelectedIndex > 0)
            {
                comboBoxSubGroupList.Focus();
                Up(comboBoxSubGroupList);
            }
            else
            {
                // Index 1 is the first real group, so stepping back from it would land on the
                // blank entry.
                if(comboBoxGroupList.SelectedIndex > 1)
                {
                    comboBoxGroupList.Focus();
                    Up(comboBoxGroupList);
                }
            }
        }

        /// <summary>
        /// At the last subgroup, this moves to the next group instead. Changing group resets the
        /// subgroup to the first one.
        /// </summary>
        private void buttonSubDown_Click(object sender, System.EventArgs e)
        {
            if(comboBoxSubGroupList.SelectedIndex >= 0 && comboBoxSubGroupList.SelectedIndex < comboBoxSubGroupList.Items.Count - 1)
            {
                comboBoxSubGroupList.Focus();
                Down(comboBoxSubGroupList);
            }
            else
            {
                // From the blank entry, Down moves to the first real group.
                if(comboBoxGroupList.SelectedIndex >= 0 && comboBoxGroupList.SelectedIndex < comboBoxGroupList.Items.Count - 1)
                {
                    comboBoxGroupList.Focus();
                    Down(comboBoxGroupList);
                }
            }
        }

        /// <summary>
        /// Wraps from the first portfolio to the last. With an empty list the index becomes -1.
        /// </summary>
        private void buttonPortUp_Click(object sender, System.EventArgs e)
        {
            if(comboBoxPortfolio.SelectedIndex > 0)
                Up(comboBoxPortfolio);
            else
                comboBoxPortfolio.SelectedIndex     = comboBoxPortfolio.Items.Count - 1;	
        }

        /// <summary>
        /// Wraps from the last portfolio to the first. Does nothing when no portfolio is selected.
        /// </summary>
        private void buttonPortDown_Click(object sender, System.EventArgs e)
        {
            if(comboBoxPortfolio.SelectedIndex >= 0)
            {
                if(comboBoxPortfolio.SelectedIndex < comboBoxPortfolio.Items.Count - 1)
				    Down(comboBoxPortfolio);
			    else
				    comboBoxPortfolio.SelectedIndex = 0;	
            }
        }

        /// <summary>
        /// Stops at the first entry without wrapping, and does nothing while the index is -1.
        /// </summary>
        private void Up(ComboBox cb)
        {
            if(cb.SelectedIndex > 0)
                cb.SelectedIndex--;
        }

        /// <summary>
        /// Stops at the last entry without wrapping, and does nothing while nothing is selected.
        /// </summary>
        private void Down(ComboBox cb)
        {
            if(cb.SelectedIndex >= 0 && cb.SelectedIndex < cb.Items.Count - 1)
                cb.SelectedIndex++;
        }

        /// <summary>
        /// One item greys both arrows. Otherwise the ends grey only the arrow that points past
        /// them.
        /// </summary>
        private void SetImages(ComboBox cb, Button up, Button down)
        {
            int count = cb.Items.Count;
            // With an empty list, SelectedIndex -1 equals indx -1, so the down arrow greys and the
            // up arrow stays active.
            if(count == 1)
            {
                down.BackgroundImage        = SolbeTix.Properties.Resources.next_notActive;
                up.BackgroundImage          = SolbeTix.Properties.Resources.prev_notactive;
            }
            else
            {
                int indx                = cb.Items.Count - 1;
                if (cb.SelectedIndex == 0)
                {
                    down.BackgroundImage    = SolbeTix.Properties.Resources.next;
                    up.BackgroundImage      = SolbeTix.Properties.Resources.prev_notactive;
                }
                else
                {
                    if (cb.SelectedIndex == indx)
                    {
                        down.BackgroundImage    = SolbeTix.Properties.Resources.next_notActive;
                        up.BackgroundImage      = SolbeTix.Properties.Resources.prev;
                    }
                    else
                    {
                        down.BackgroundImage    = SolbeTix.Properties.Resources.next;
                        up.BackgroundImage      = SolbeTix.Properties.Resources.prev;
                    }
                }
            }
        }
        
        /// <summary>
        /// cbGr count 1 means only the blank entry, so every arrow is greyed. The subgroup and
        /// portfolio arrows reflect the overall position: at the very last account only "up" is
        /// active, at the very first (group 1, subgroup 0, portfolio 0) only "down" is active.
        /// </summary>
        private void SetAllImages(ComboBox cbGr, Button upGr, Button downGr, ComboBox cbSubGr, Button upSubGr, Button downSubGr, ComboBox cbPort, Button upPort, Button downPort)
        {
            // Each "indx" value is the last valid index of its combo. For the group list that
            // counts the blank entry, so three groups give 4 entries and an indx of 3.
            int count               = cbGr.Items.Count;
            int indx                = cbGr.Items.Count - 1;
            
            int countSub            = cbSubGr.Items.Count;
            int indxSub             = cbSubGr.Items.Count - 1;

            int countPort           = cbPort.Items.Count;
            int indxPort            = cbPort.Items.Count - 1;

            // Group arrows: the blank entry greys "up", the last group greys "down", and any entry
            // between them leaves both active.
            if(count == 1)
            {
                downGr.BackgroundImage          = SolbeTix.Properties.Resources.next_notActive;
                upGr.BackgroundImage            = SolbeTix.Properties.Resources.prev_notactive;
                downSubGr.BackgroundImage       = SolbeTix.Properties.Resources.next_notActive;
                upSubGr.BackgroundImage         = SolbeTix.Properties.Resources.prev_notactive;
                downPort.BackgroundImage        = SolbeTix.Properties.Resources.next_notActive;
                upPort.BackgroundImage          = SolbeTix.Properties.Resources.prev_notactive;
            }
            else
            {
                if(cbGr.SelectedIndex == 0)
                {
                    downGr.BackgroundImage      = SolbeTix.Properties.Resources.next;
                    upGr.BackgroundImage        = SolbeTix.Properties.Resources.prev_notactive;
                }
                else
                {
                    if(cbGr.SelectedIndex == indx)
                    {
                        downGr.BackgroundImage  = SolbeTix.Properties.Resources.next_notActive;
                        upGr.BackgroundImage    = SolbeTix.Properties.Resources.prev;
                    }
                    else
                    {
                        downGr.BackgroundImage  = SolbeTix.Properties.Resources.next;
                        upGr.BackgroundImage    = SolbeTix.Properties.Resources.prev;
                    }
                }
            }
                
            // With the blank group selected there is no account, so all four lower arrows grey.
            if(cbGr.SelectedIndex == 0)
            {
                downSubGr.BackgroundImage       = SolbeTix.Properties.Resources.next_notActive;
                upSubGr.BackgroundImage         = SolbeTix.Properties.Resources.prev_notactive;
                downPort.BackgroundImage        = SolbeTix.Properties.Resources.next_notActive;
                upPort.BackgroundImage          = SolbeTix.Properties.Resources.prev_notactive;
            }
            else
            {
                // With three groups, combo index 3 together with the last subgroup and the last
                // portfolio is the final account, so only the "up" arrows stay active.
                if(cbGr.SelectedIndex == indx && cbSubGr.SelectedIndex == indxSub && cbPort.SelectedIndex == indxPort)
                {
                    downSubGr.BackgroundImage   = SolbeTix.Properties.Resources.next_notActive;
                    upSubGr.BackgroundImage     = SolbeTix.Properties.Resources.prev;
                    downPort.BackgroundImage    = SolbeTix.Properties.Resources.next_notActive;
                    upPort.BackgroundImage      = SolbeTix.Properties.Resources.prev;
                }
                else
                {
                    // Combo index 1, subgroup 0 and portfolio 0 is the first account in the bar.
                    if(cbGr.SelectedIndex == 1 && cbSubGr.SelectedIndex == 0 && cbPort.SelectedIndex == 0)
                    {
                        downSubGr.BackgroundImage       = SolbeTix.Properties.Resources.next;
                        upSubGr.BackgroundImage         = SolbeTix.Properties.Resources.prev_notactive;
                        downPort.BackgroundImage        = SolbeTix.Properties.Resources.next;
                        upPort.BackgroundImage          = SolbeTix.Properties.Resources.prev_notactive;
                    }
                    else
                    {
                        downSubGr.BackgroundImage       = SolbeTix.Properties.Resources.next;
                        upSubGr.BackgroundImage         = SolbeTix.Properties.Resources.prev;
                        downPort.BackgroundImage        = SolbeTix.Properties.Resources.next;
                        upPort.BackgroundImage          = SolbeTix.Properties.Resources.prev;
                    }
                }
            }
                
            // A subgroup with one portfolio greys the portfolio arrows whatever the overall
            // position.
            if(cbGr.SelectedIndex != 0 && countPort == 1)
            {
                downPort.BackgroundImage       = SolbeTix.Properties.Resources.next_notActive;
                upPort.BackgroundImage         = SolbeTix.Properties.Resources.prev_notactive;
            }
        }
        
        /// <summary>
        /// Reacts to a new group. The blank entry clears the path and disables the lower combos,
        /// the arrows and the run actions. Any other entry refetches the tree for that group by
        /// name, refills the subgroup list and the first subgroup's portfolios, selects the first
        /// of each and enables running.
        /// </summary>
        private void comboBoxGroupList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Returns early until the main library is available, for example when the constructor
            // sets the first index.
            if (CommonFunctions.mainPortLib == null)
                return;

            // Picking a group always means a single account, so the label leaves its aggregate
            // text.
            labelPortfolio.Text = "Account:";

            // The blank panels are pushed back to uncover the group and subgroup combos that an
            // aggregate display had hidden.
            panelGrBland.SendToBack();
            panelSubGrBland.SendToBack();
            
            // Selection changes the user makes clear the library's checked boxes.
            // fromSinchronizeWithNavigation is raised during that clear.
            if(!fromChoice)
            {
                CommonFunctions.mainPortLib.activePortfolioHierarchyPad.fromSinchronizeWithNavigation = true;
                CommonFunctions.mainPortLib.ClearAllSelectedBoxs();
                CommonFunctions.mainPortLib.activePortfolioHierarchyPad.fromSinchronizeWithNavigation = false;
            }

            // The blank entry clears the selection and disables the lower combos, the arrows and
            // the run actions.
            if(comboBoxGroupList.SelectedIndex == 0)
            {
                selectedGrName          = String.Empty;
                selectedSubGrName       = String.Empty;
                selectedPortfolioCode   = String.Empty;
                selectedDateOfSnapShot  = String.Empty;
                
                comboBoxSubGroupList.BeginUpdate();
                
                comboBoxSubGroupList.Items.Clear();
                
                comboBoxSubGroupList.EndUpdate();
                
                comboBoxSubGroupList.Enabled        = false;
                comboBoxPortfolio.Enabled           = false;
                textBoxPortAggName.Enabled          = false;
                
                // The aggregate text box is emptied so it shows no stale account name.
                textBoxPortAggName.Text             = String.Empty;
                
                buttonSubUp.Enabled                 = false;
                buttonSubDown.Enabled               = false;
                buttonPortUp.Enabled                = false;
                buttonPortDown.Enabled              = false;

                if(parentPad != null)
                {
                    parentPad.buttonRunCurrentReport.Enabled        = false;
                    // The ExcludeTickerAndRun setting chooses between the two disabled run-button
                    // images.
                    if(!SolbeTix.Properties.Settings.Default.ExcludeTickerAndRun)
                    {
                        parentPad.buttonRunCurrentReport.BackgroundImage        = SolbeTix.Properties.Resources.NewRunRepDisabled;
                    }
                    else
                    {
                        parentPad.buttonRunCurrentReport.BackgroundImage        = SolbeTix.Properties.Resources.NewExcudeRunRepDisabled;
                    }
                }
                if(parent != null)
                {
                    // The platform's report and pitch-book actions are disabled along with the run
                    // button.
                    parent.EnableActionsForCurrentReport(false, true);
                    parent.EnableActionsForCurrentPitchBook(false, true);
                }
            }
            else
            {
                GroupNavigationItem             gr = null;
                SubGroupNavigationItem          subGr = null;
                PortfolioNavigationItem         port = null;

                comboBoxSubGroupList.BeginUpdate();
                comboBoxPortfolio.BeginUpdate();
                
                comboBoxSubGroupList.Items.Clear();
                comboBoxPortfolio.Items.Clear();

                // Subtract 1 for the blank entry at index 0; this branch runs only when the index
                // is at least 1, so indx is never negative.
                int indx                = comboBoxGroupList.SelectedIndex - 1;
                int indxSub             = 0;
                
                int widthSub            = 160;
                int widthPort           = 160;
                
                //Preterpevaet izmenenie: v navigacii za osnovu berutsia tol'ko group iz BD, posemu poisk v spiske navigacii
                //otnositsia tol'ko k group
                gr                      = portNavigation.Items[indx];
                // The name is taken from the current tree before it is replaced, because the combo
                // index refers to that tree.
                string grName           = gr.Name;
                gr                      = null;

                string date             = comboBoxType.SelectedIndex == 1 ? parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot : parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot;
                if (!CommonFunctions.ValidateDate(date))
                {
                    date = DateTime.Now.ToString("yyyy-MM-dd");
                }

                // Only the group name is sent, so subgroup and portfolio are left for the data
                // manager to resolve.
                portNavigation          = parent.portfoliosLibrary.dataManager.GetPortfoliosNavigationNEW(grName, String.Empty, String.Empty, date, ((string)comboBoxType.SelectedItem).Substring(0, 1));

                for(int i = 0; i < portNavigation.Items.Count; i++)
                {
                    // The group is searched by name, ignoring case, rather than by the old index,
                    // because it is the refetched tree that gets filled from.
                    if(String.Compare(portNavigation.Items[i].Name, grName, true) == 0)
                    {
                        gr              = portNavigation.Items[i];
                        break;
                    }
                }

                // If the reloaded tree lacks the name, its first group is used; an empty tree
                // leaves the lists empty.
                if(gr == null && portNavigation.Items.Count > 0)
                {
                    gr                  = portNavigation.Items[0];
                }

                // An empty tree returns here, before the lists end their update, the combos are
                // enabled, the run actions change or the arrows are refreshed.
                if(gr == null)
                    return;

                for(int i = 0; i < gr.Items.Count; i++)
                {
                    subGr               = gr.Items[i];
                    comboBoxSubGroupList.Items.Add(subGr.Name);
                    // The width estimate is 9 px per character, never below 160; a 20-character
                    // name gives 180 px.
                    if(widthSub < subGr.Name.Length*9)
                        widthSub        = subGr.Name.Length*9;
                    // indxSub is fixed at 0, so only the first subgroup's portfolios are loaded.
                    // Any later subgroup pick refills the list through its own handler.
                    if(i == indxSub)
                    {
                        for(int j = 0; j < subGr.Items.Count; j++)
                        {
                            port        = subGr.Items[j];
                            comboBoxPortfolio.Items.Add(port.Name);
                            if(widthPort < port.Name.Length*9)
                                widthPort   = port.Name.Length*9;
                        }
                    }
                }
                comboBoxSubGroupList.DropDownWidth  = widthSub;
                comboBoxPortfolio.DropDownWidth     = widthPort;
                
                comboBoxSubGroupList.EndUpdate();
                comboBoxPortfolio.EndUpdate();
                
                // The lower combos, the aggregate box and all four lower arrows are re-enabled
                // only on this path.
                comboBoxSubGroupList.Enabled        = true;
                comboBoxPortfolio.Enabled           = true;
                textBoxPortAggName.Enabled          = true;
                                               
                buttonSubUp.Enabled                 = true;
                buttonSubDown.Enabled               = true;
                buttonPortUp.Enabled                = true;
                buttonPortDown.Enabled              = true;

                // Setting the subgroup index raises the subgroup handler, which refills the
                // portfolio list and selects its first entry.
                if(comboBoxSubGroupList.Items.Count > 0)
                    comboBoxSubGroupList.SelectedIndex  = 0;
                if(comboBoxPortfolio.Items.Count > 0)
                    comboBoxPortfolio.SelectedIndex     = 0;
                
                if(parentPad != null)
                {
                    parentPad.buttonRunCurrentReport.Enabled = true;
                    if(!SolbeTix.Properties.Settings.Default.ExcludeTickerAndRun)
                    {
                        // The same setting chooses the enabled run-button images.
                        parentPad.buttonRunCurrentReport.BackgroundImage = SolbeTix.Properties.Resources.NewRunRep;
                    }
                    else
                    {
                        parentPad.buttonRunCurrentReport.BackgroundImage = SolbeTix.Properties.Resources.NewExcludeRunRep;
                    }
                }
                if(parent != null)
                {
                    // The report and pitch-book actions are enabled again.
                    parent.EnableActionsForCurrentReport(true, false);
                    parent.EnableActionsForCurrentPitchBook(true, false);
                }
            }

            // The arrows are refreshed on both paths. The tooltip shows the new group text, which
            // is empty for the blank entry.
            SetAllImages(comboBoxGroupList, buttonGrUp, buttonGrDown, comboBoxSubGroupList, buttonSubUp, buttonSubDown, comboBoxPortfolio, buttonPortUp, buttonPortDown);
            // "&" is doubled so an ampersand in a name is shown literally rather than as a
            // mnemonic marker.
            toolTip1.SetToolTip(this.comboBoxGroupList, comboBoxGroupList.Text.Replace("&", "&&"));
        }

        /// <summary>
        /// Reacts to a new subgroup. It clears the library checks unless fromChoice is raised,
        /// refetches the tree for the group and subgroup names, rebuilds the portfolio list and
        /// selects its first entry, which raises the portfolio handler.
        /// </summary>
        private void comboBoxSubGroupList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CommonFunctions.mainPortLib == null)
                return;
            
            // Picking a subgroup means a single account, so the combos are uncovered again.
            panelGrBland.SendToBack();
            panelSubGrBland.SendToBack();
            
            if(!fromChoice)
            {
                CommonFunctions.mainPortLib.activePortfolioHierarchyPad.fromSinchronizeWithNavigation = true;
                CommonFunctions.mainPortLib.ClearAllSelectedBoxs();
                CommonFunctions.mainPortLib.activePortfolioHierarchyPad.fromSinchronizeWithNavigation = false;
            }

            GroupNavigationItem             gr = null;
            SubGroupNavigationItem          subGr = null;
            PortfolioNavigationItem         port = null;
           
            // The portfolio list is suspended and cleared before the names are read and the tree
            // is refetched.
            comboBoxPortfolio.BeginUpdate();
            comboBoxPortfolio.Items.Clear();

            // Same offset as the group handler: combo entry 1 is tree group 0.
            int indxGr              = comboBoxGroupList.SelectedIndex - 1;
            int indxSubGr           = comboBoxSubGroupList.SelectedIndex;

            // peritacivanie bazi analogichnoe tierenawnoy v Init()
            gr                      = portNavigation.Items[indxGr];
            subGr                   = gr.Items[indxSubGr];

            // Both names are taken from the current tree before it is replaced.
            string grName           = gr.Name;
            string subGrName        = subGr.Name;
            gr                      = null;
            subGr                   = null;

            string date = comboBoxType.SelectedIndex == 1 ? parent.portfoliosLibrary.portfolioHierarchyPadUser.mainDateOfSnapShot : parent.portfoliosLibrary.portfolioHierarchyPadShared.mainDateOfSnapShot;
            if (!CommonFunctions.ValidateDate(date))
            {
                date = DateTime.Now.ToString("yyyy-MM-dd");
            }

            // Sends the group and subgroup names, so the refetched tree centres on that branch.
            portNavigation          = parent.portfoliosLibrary.dataManager.GetPortfoliosNavigationNEW(grName, subGrName, String.Empty, date, ((string)comboBoxType.SelectedItem).Substring(0, 1));
            
            for(int i = 0; i < portNavigation.Items.Count; i++)
            {
                if(String.Compare(portNavigation.Items[i].Name, grName, true) == 0)
                {
                    gr              = portNavigation.Items[i];
                    break;
                }
            }
            
            if(gr == null && portNavigation.Items.Count > 0)
            {
                gr                  = portNavigation.Items[0];
            }

            if(gr == null)
                return;

            // Subgroup names are also matched ignoring case, and a missing name falls back to the
            // group's first subgroup.
            for(int i = 0; i < gr.Items.Count; i++)
            {
                if(String.Compare(gr.Items[i].Name, subGrName, true) == 0)
                {
                    subGr           = gr.Items[i];
                    break;
                }
            }

            if(subGr == null && gr.Items.Count > 0)
            {
                subGr                  = gr.Items[0];
            }

            // With no subgroup at all the method returns here, leaving the portfolio list empty
            // and its update unfinished.
            if(subGr == null)
                return;

            // The portfolio names are added in tree order, so combo index k is portfolio k of the
            // subgroup.
            for(int i = 0; i < subGr.Items.Count; i++)
            {
                port        = subGr.Items[i];
                comboBoxPortfolio.Items.Add(port.Name);
            }
            comboBoxPortfolio.EndUpdate();

            if(comboBoxPortfolio.Items.Count > 0)
            {
                // The automatic pick of the first portfolio is marked as a choice. It then runs a
                // report only for attribution or diversification.
                bool prevFromChoice = fromChoice;
                try
                {
                    fromChoice = true;
                    comboBoxPortfolio.SelectedIndex = 0;
                }
                finally
                {
                    fromChoice = prevFromChoice;
                }
                // Arrows and tooltip are refreshed only when the subgroup holds portfolios.
                SetAllImages(comboBoxGroupList, buttonGrUp, buttonGrDown, comboBoxSubGroupList, buttonSubUp, buttonSubDown, comboBoxPortfolio, buttonPortUp, buttonPortDown);
                toolTip1.SetToolTip(this.comboBoxSubGroupList, comboBoxSubGroupList.Text.Replace("&", "&&"));
            }
        }

        /// <summary>
        /// Reacts to a portfolio pick. It shows or hides the view and composite buttons, refreshes
        /// the arrows, mirrors the name into the aggregate box, and hands over to
        /// SetSelectedFromComboboxPortfolio to resolve the code and perhaps run.
        /// </summary>
        private void comboBoxPortfolio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CommonFunctions.mainPortLib == null)
                return;

			// Benchmark entries cannot be viewed or loaded as a composite.
			bool show			    = String.Compare((string)comboBoxGroupList.SelectedItem, "BENCHMARKS", true) != 0;
			
			buttonShowCurrentPortfolio.Visible		= show;
			buttonAsLansaroComposite.Enabled			= show;

			
			panelGrBland.SendToBack();
            panelSubGrBland.SendToBack(); 

            SetAllImages(comboBoxGroupList, buttonGrUp, buttonGrDown, comboBoxSubGroupList, buttonSubUp, buttonSubDown, comboBoxPortfolio, buttonPortUp, buttonPortDown);
            
            // The aggregate box follows the combo, so it holds the current account name when it is
            // later brought forward.
            textBoxPortAggName.Text         = comboBoxPortfolio.Text;
            
            // Runs after the arrows are set, so a report triggered from there sees the final arrow
            // state.
            SetSelectedFromComboboxPortfolio();
        
            toolTip1.SetToolTip(this.comboBoxPortfolio, comboBoxPortfolio.Text.Replace("&", "&&"));
        }

        /// <summary>
        /// The combo shows display names. After a match, selectedPortfolioCode holds the
        /// portfolio's code rather than its display name, and the library tree checks only this
        /// account.
        /// </summary>
        public void SetSelectedFromComboboxPortfolio()
        {
            if (comboBoxPortfolio.SelectedIndex >= 0)
            {
                // The group and subgroup names are the shown text. The portfolio code temporarily
                // holds the shown name until the match below replaces it.
                selectedGrName          = comboBoxGroupList.Text;
                selectedSubGrName       = comboBoxSubGroupList.Text;
                selectedPortfolioCode   = comboBoxPortfolio.Text;
                // find Name Group
                GroupNavigationItem             gr = null;
                // find Name SubGroup
                SubGroupNavigationItem          subGr = null;
                // find Port
                PortfolioNavigationItem         port = null;

                for (int i = 0; i < portNavigation.Items.Count; i++)
                {
                    gr = portNavigation.Items[i];
                    if (String.Compare(gr.Name, selectedGrName, true) == 0)
                    {
                        for (int j = 0; j < gr.Items.Count; j++)
                        {
                            subGr = gr.Items[j];

                            if (String.Compare(subGr.Name, selectedSubGrName, true) == 0)
                            {
                                for (int k = 0; k < subGr.Items.Count; k++)
                                {
                                    port = subGr.Items[k];

                                    if (String.Compare(port.Name, selectedPortfolioCode, true) == 0)
                                    {
                                        // For example, a shown name that differs from its code
                                        // leaves the code here, which is what CheckOnlyThisAccount
                                        // and the later report run receive.
                                        selectedPortfolioCode = port.portfolioCode;
                                        selectedDateOfSnapShot = port.DateOfSnapShot;
                                        
                                        labelPortfolio.Text = "Account:";
                                        
                                        if (CommonFunctions.ThisIsManualModelSnapShotDate(selectedDateOfSnapShot))
                                        {
                                            parentPad.benchmarkConstrainControl.comboBoxModelHistory.BringToFront();
                                            parentPad.benchmarkConstrainControl.comboBoxModelHistory.Enabled    = parentPad.benchmarkConstrainControl.comboBoxModelHistory.Items.Count   > 1;
                                            parentPad.benchmarkConstrainControl.comboBoxHistory.Enabled         = false;
                                        }
                                        else
                                        {
                                            parentPad.benchmarkConstrainControl.comboBoxHistory.BringToFront();
                                            parentPad.benchmarkConstrainControl.comboBoxHistory.Enabled         = parentPad.benchmarkConstrainControl.comboBoxHistory.Items.Count        > 1;
                                            parentPad.benchmarkConstrainControl.comboBoxModelHistory.Enabled    = false;
                                        }

                                        // Checks only this account in the active library tree.
                                        // Before that, the user path through the group or subgroup
                                        // handler has cleared the other checks.
                                        parent.portfoliosLibrary.activePortfolioHierarchyPad.CheckOnlyThisAccount(selectedGrName, selectedSubGrName, selectedPortfolioCode);
                                        
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        // The loops stop at the first matching group. When no account matches, the
                        // fields keep the shown names and the tree is not checked.
                        break;
                    }
                }
                // No report runs while any of the three lists is dropped down, so moving through
                // an open list does not run every entry. A user change runs a report. A
                // programmatic choice runs one only for attribution or diversification reports.
                if (!comboBoxGroupList.DroppedDown && !comboBoxSubGroupList.DroppedDown && !comboBoxPortfolio.DroppedDown)
                {
                    if (!fromChoice || parentPad.benchmarkConstrainControl.currentReportIsAttribution ||
                        CommonFunctions.activeReportClassGroup == CommonFunctions.ActiveReportClassGroup.AttributionReports ||
                        parentPad.benchmarkConstrainControl.currentReportIsDiversification ||
                        CommonFunctions.activeReportClassGroup == CommonFunctions.ActiveReportClassGroup.DiversificationReports)
                        TryRun();
                }
            }
        }

        /// <summary>
        /// Reacts to a library switch when preparing is false. It points the library tab at the
        /// chosen library, rebuilds the library view, then runs a full Init that queries with empty
        /// names and refreshes the platform's library actions.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(!preparing)
            {
                // Outside single mode, an empty shared area directory forces the user library.
                // preparing keeps that forced change from re-entering this handler.
                if(ConstantsHolder.sharedAreaDir.Length == 0 && !ConstantsHolder.portfolioDatabaseModeIsSingle && comboBoxType.SelectedIndex == 0)
                {
                    preparing = true;

                    // Forces the user library. preparing stops the nested SelectedIndexChanged
                    // from running this block a second time.
                    comboBoxType.SelectedIndex = 1;
                    
                    preparing = false;
                }
                // The library tab follows the combo, the library view is rebuilt, and then the bar
                // is refilled from the data manager's current selection.
                parent.portfoliosLibrary.tabControlLib.SelectedIndex = comboBoxType.SelectedIndex;
                // The library view is rebuilt before Init, so Init reads the snapshot dates of the
                // newly chosen library.
                parent.portfoliosLibrary.InitInternalStatesAndView();
                // A null list with tryRestore false sends empty names, so the previous path is not
                // carried over into the other library.
                Init(null, false);     
                parent.EnableActionsForCurrentPortfolioLibrary();
            }
            // The tooltip is refreshed even while preparing suppresses the rest of the handler.
            InitToolTip();
        }

        public void InitToolTip()
        {
            // Expands the library name in the tooltip; "Shared as of X" becomes "Shared Library as
            // of X".
            if(comboBoxType.Text.IndexOf("Shared") != -1)
            {
                toolTip1.SetToolTip(comboBoxType, comboBoxType.Text.Replace("Shared", "Shared Library"));
            }
            else
            {
                // "User as of X" becomes "User Library as of X". A bare "User" becomes "User
                // Library".
                toolTip1.SetToolTip(comboBoxType, comboBoxType.Text.Replace("User", "User Library"));
            }
        }

        /// <summary>
        /// The aggregate box and the three path combos all work the same way: the tip is set from
        /// the current text on mouse enter and cleared to empty on mouse leave.
        /// </summary>
        private void textBoxPortAggName_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.textBoxPortAggName, textBoxPortAggName.Text.Replace("&", "&&"));
        }

        private void textBoxPortAggName_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.textBoxPortAggName, "");
        }

        private void comboBoxPortfolio_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.comboBoxPortfolio, comboBoxPortfolio.Text.Replace("&", "&&"));
        }

        private void comboBoxPortfolio_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.comboBoxPortfolio, "");
        }

        private void comboBoxGroupList_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.comboBoxGroupList, comboBoxGroupList.Text.Replace("&", "&&"));
        }

        private void comboBoxGroupList_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.comboBoxGroupList, "");
        }

        private void comboBoxSubGroupList_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.comboBoxSubGroupList, comboBoxSubGroupList.Text.Replace("&", "&&"));
        }

        private void comboBoxSubGroupList_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.comboBoxSubGroupList, "");
        }

        /// <summary>
        /// The type combo rebuilds its expanded library tooltip on each mouse enter.
        /// </summary>
        private void comboBoxType_MouseEnter(object sender, System.EventArgs e)
        {
            InitToolTip();
        }

        private void comboBoxType_MouseLeave(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(this.comboBoxType, "");
        }

        private void buttonAsLansaroComposite_Click(object sender, System.EventArgs e)
        {
            // Only a single account can be loaded as a composite; aggregates are ignored.
            if (labelPortfolio.Text == "Account:")
            {
                // The selected code is passed for both of the first two arguments, with the
                // account's snapshot date as the third.
                CommonFunctions.mainPortLib.AccountAsLansaroComposite(selectedPortfolioCode, selectedPortfolioCode, selectedDateOfSnapShot);
            }

        }

		/// <summary>
		/// All three path combos use one drawing routine with the same colours and a light blue
		/// highlight.
		/// </summary>
		private void comboBoxPortfolio_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonFunctions.DrawItem((ComboBox)sender, e, ConstantsHolder.colorCol0, ConstantsHolder.colorCol2, Color.LightBlue, false);
		}

		private void comboBoxGroupList_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonFunctions.DrawItem((ComboBox)sender, e, ConstantsHolder.colorCol0, ConstantsHolder.colorCol2, Color.LightBlue, false);
		}

		private void comboBoxSubGroupList_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonFunctions.DrawItem((ComboBox)sender, e, ConstantsHolder.colorCol0, ConstantsHolder.colorCol2, Color.LightBlue, false);
		}

        /// <summary>
        /// Return closes an open list and runs through TryRun. Other keys keep the combo's default
        /// behaviour.
        /// </summary>
        private void comboBoxGroupList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
           
            if(e.KeyCode == Keys.Return)
            {
                if(comboBoxGroupList.DroppedDown)
                    comboBoxGroupList.DroppedDown = false;   
                TryRun();
            }
        }

        /// <summary>
        /// Same as the group list: Return closes the list and runs.
        /// </summary>
        private void comboBoxSubGroupList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                if(comboBoxSubGroupList.DroppedDown)
                    comboBoxSubGroupList.DroppedDown = false;   
                TryRun();
            }
        }
        
        private void comboBoxPortfolio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                if(comboBoxPortfolio.DroppedDown)
                    comboBoxPortfolio.DroppedDown = false;   
                TryRun();
            }
            else
            {
                // Any key other than Return opens the list, so arrow keys browse without running a
                // report. Return closes the list and runs.
                comboBoxPortfolio.DroppedDown = true;
            }
        }

        /// <summary>
        /// The library tree is synchronized before running. Attribution and diversification reports
        /// rebuild their date list instead of running.
        /// </summary>
        public void TryRun()
        {
            // The library tree is synchronized with the current path first, so the report reads a
            // matching library state.
            parent.portfoliosLibrary.activePortfolioHierarchyPad.SinchronizeWithNavigation(selectedGrName, selectedSubGrName, selectedPortfolioCode, selectedDateOfSnapShot, false);

            // The blank group entry means there is nothing to run.
            parentPad.buttonRunCurrentReport.Enabled    = comboBoxGroupList.SelectedIndex != 0;

            if (parentPad.benchmarkConstrainControl.currentReportIsAttribution ||
                CommonFunctions.activeReportClassGroup == CommonFunctions.ActiveReportClassGroup.AttributionReports ||
                parentPad.benchmarkConstrainControl.currentReportIsDiversification ||
                CommonFunctions.activeReportClassGroup == CommonFunctions.ActiveReportClassGroup.DiversificationReports)
                parentPad.InitAttributionListOfDatesDatesByDifferentAccount(true);
            else
                parentPad.RunCurrentReport();
        }

        
        /// <summary>
        /// For a model or manual snapshot this gives, for example, "Shared;  Selected Account is
        /// Model;".
        /// </summary>
        public string GetLastPartOfTitle()
        {
            if (CommonFunctions.ThisIsManualModelSnapShotDate(selectedDateOfSnapShot))
                return (string)comboBoxType.SelectedItem + ";  Selected Account is Model;";
            else
                return (string)comboBoxType.SelectedItem + ";  Selected Account as of " + selectedDateOfSnapShot + ";";
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list and the tooltip, so they are disposed here. The base
            // call disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, so the base class releases its own resources even when disposing is
            // false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortfoliosNavigationControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonShowCurrentPortfolio = new System.Windows.Forms.Button();
            this.buttonAsLansaroComposite = new System.Windows.Forms.Button();
            this.panelPadFullPath = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelOnePortfolio = new System.Windows.Forms.Panel();
            this.buttonSubDown = new System.Windows.Forms.Button();
            this.buttonSubUp = new System.Windows.Forms.Button();
            this.panelGrBland = new System.Windows.Forms.Panel();
            this.textBoxPortAggName = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.labelPortfolio = new System.Windows.Forms.Label();
            this.labelSubGroup = new System.Windows.Forms.Label();
            this.labelGroup = new System.Windows.Forms.Label();
            this.buttonPortDown = new System.Windows.Forms.Button();
            this.comboBoxPortfolio = new System.Windows.Forms.ComboBox();
            this.buttonPortUp = new System.Windows.Forms.Button();
            this.buttonGrDown = new System.Windows.Forms.Button();
            this.buttonGrUp = new System.Windows.Forms.Button();
            this.panelSubGrBland = new System.Windows.Forms.Panel();
            this.comboBoxGroupList = new System.Windows.Forms.ComboBox();
            this.comboBoxSubGroupList = new System.Windows.Forms.ComboBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelType = new System.Windows.Forms.Label();
            panelPadFullPath.SuspendLayout();
            panelOnePortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer) resources.GetObject("imageList1.ImageStream"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Expand1.bmp");
            this.imageList1.Images.SetKeyName(1, "Colaps1.bmp");
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // buttonShowCurrentPortfolio
            // 
            this.buttonShowCurrentPortfolio.BackgroundImage = ((System.Drawing.Image) resources.GetObject("buttonShowCurrentPortfolio.BackgroundImage"));
            this.buttonShowCurrentPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonShowCurrentPortfolio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.buttonShowCurrentPortfolio.FlatAppearance.BorderSize = 0;
            this.buttonShowCurrentPortfolio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.buttonShowCurrentPortfolio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.buttonShowCurrentPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShowCurrentPortfolio.Location = new System.Drawing.Point(401, 18);
            this.buttonShowCurrentPortfolio.Name = "buttonShowCurrentPortfolio";
            this.buttonShowCurrentPortfolio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonShowCurrentPortfolio.Size = new System.Drawing.Size(28, 29);
            this.buttonShowCurrentPortfolio.TabIndex = 54;
            this.toolTip1.SetToolTip(this.buttonShowCurrentPortfolio, "View Portfolio");
            this.buttonShowCurrentPortfolio.UseVisualStyleBackColor = true;
            this.buttonShowCurrentPortfolio.Click += new System.EventHandler(this.buttonShowCurrentPortfolio_Click);
            // 
            // buttonAsLansaroComposite
            // 
            this.buttonAsLansaroComposite.BackgroundImage = ((System.Drawing.Image) resources.GetObject("buttonAsLansaroComposite.BackgroundImage"));
            this.buttonAsLansaroComposite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAsLansaroComposite.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.buttonAsLansaroComposite.FlatAppearance.BorderSize = 0;
            this.buttonAsLansaroComposite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.buttonAsLansaroComposite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.buttonAsLansaroComposite.Location = new System.Drawing.Point(426, 16);
            this.buttonAsLansaroComposite.Name = "buttonAsLansaroComposite";
            this.buttonAsLansaroComposite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonAsLansaroComposite.Size = new System.Drawing.Size(25, 24);
            this.buttonAsLansaroComposite.TabIndex = 65;
            this.toolTip1.SetToolTip(this.buttonAsLansaroComposite, "Load as LANSARO Composite...");
            this.buttonAsLansaroComposite.UseVisualStyleBackColor = true;
            this.buttonAsLansaroComposite.Click += new System.EventHandler(this.buttonAsLansaroComposite_Click);
            // 
            // panelPadFullPath
            // 
            this.panelPadFullPath.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.panelPadFullPath.Controls.Add((System.Windows.Forms.Control) this.label1);
            this.panelPadFullPath.Controls.Add((System.Windows.Forms.Control) this.panelOnePortfolio);
            this.panelPadFullPath.Controls.Add((System.Windows.Forms.Control) this.comboBoxType);
            this.panelPadFullPath.Controls.Add((System.Windows.Forms.Control) this.labelType);
            this.panelPadFullPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPadFullPath.Location = new System.Drawing.Point(0, 0);
            this.panelPadFullPath.Name = "panelPadFullPath";
            this.panelPadFullPath.Size = new System.Drawing.Size(465, 42);
            this.panelPadFullPath.TabIndex = 42;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label1.Location = new System.Drawing.Point(461, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(4, 42);
            this.label1.TabIndex = 63;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelOnePortfolio
            // 
            this.panelOnePortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonSubDown);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonSubUp);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonAsLansaroComposite);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.panelGrBland);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.textBoxPortAggName);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonShowCurrentPortfolio);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.labelPortfolio);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.labelSubGroup);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.labelGroup);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonPortDown);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.comboBoxPortfolio);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonPortUp);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonGrDown);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.buttonGrUp);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.panelSubGrBland);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.comboBoxGroupList);
            this.panelOnePortfolio.Controls.Add((System.Windows.Forms.Control) this.comboBoxSubGroupList);
            this.panelOnePortfolio.Location = new System.Drawing.Point(3, 0);
            this.panelOnePortfolio.Name = "panelOnePortfolio";
            this.panelOnePortfolio.Size = new System.Drawing.Size(455, 42);
            this.panelOnePortfolio.TabIndex = 58;
            // 
            // buttonSubDown
            // 
            this.buttonSubDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSubDown.BackgroundImage = global::SolbeTix.Properties.Resources.next_notActive;
            this.buttonSubDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSubDown.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonSubDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonSubDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSubDown.ImageIndex = 1;
            this.buttonSubDown.Location = new System.Drawing.Point(248, 28);
            this.buttonSubDown.Name = "buttonSubDown";
            this.buttonSubDown.Size = new System.Drawing.Size(15, 10);
            this.buttonSubDown.TabIndex = 47;
            this.buttonSubDown.UseVisualStyleBackColor = true;
            // 
            // buttonSubUp
            // 
            this.buttonSubUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSubUp.BackgroundImage = ((System.Drawing.Image) resources.GetObject("buttonSubUp.BackgroundImage"));
            this.buttonSubUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSubUp.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonSubUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonSubUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSubUp.ImageIndex = 0;
            this.buttonSubUp.Location = new System.Drawing.Point(248, 18);
            this.buttonSubUp.Name = "buttonSubUp";
            this.buttonSubUp.Size = new System.Drawing.Size(15, 10);
            this.buttonSubUp.TabIndex = 46;
            this.buttonSubUp.UseVisualStyleBackColor = true;
            // 
            // panelGrBland
            // 
            this.panelGrBland.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelGrBland.Location = new System.Drawing.Point(-1, 17);
            this.panelGrBland.Name = "panelGrBland";
            this.panelGrBland.Size = new System.Drawing.Size(101, 21);
            this.panelGrBland.TabIndex = 63;
            // 
            // textBoxPortAggName
            // 
            this.textBoxPortAggName.BackColor = System.Drawing.Color.White;
            this.textBoxPortAggName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPortAggName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.textBoxPortAggName.HideSelection = false;
            this.textBoxPortAggName.Location = new System.Drawing.Point(267, 21);
            this.textBoxPortAggName.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxPortAggName.Name = "textBoxPortAggName";
            this.textBoxPortAggName.ReadOnly = true;
            this.textBoxPortAggName.Size = new System.Drawing.Size(102, 13);
            this.textBoxPortAggName.TabIndex = 61;
            this.textBoxPortAggName.MouseEnter += new System.EventHandler(this.textBoxPortAggName_MouseEnter);
            this.textBoxPortAggName.MouseLeave += new System.EventHandler(this.textBoxPortAggName_MouseLeave);
            // 
            // labelPortfolio
            // 
            this.labelPortfolio.Location = new System.Drawing.Point(261, -3);
            this.labelPortfolio.Name = "labelPortfolio";
            this.labelPortfolio.Size = new System.Drawing.Size(159, 19);
            this.labelPortfolio.TabIndex = 53;
            this.labelPortfolio.Text = "Account:";
            this.labelPortfolio.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelSubGroup
            // 
            this.labelSubGroup.Location = new System.Drawing.Point(126, -3);
            this.labelSubGroup.Name = "labelSubGroup";
            this.labelSubGroup.Size = new System.Drawing.Size(107, 19);
            this.labelSubGroup.TabIndex = 52;
            this.labelSubGroup.Text = "Client Name:";
            this.labelSubGroup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(-4, -3);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(80, 19);
            this.labelGroup.TabIndex = 51;
            this.labelGroup.Text = "Manager:";
            this.labelGroup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // buttonPortDown
            // 
            this.buttonPortDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonPortDown.BackgroundImage = global::SolbeTix.Properties.Resources.next_notActive;
            this.buttonPortDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPortDown.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonPortDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonPortDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPortDown.ImageIndex = 1;
            this.buttonPortDown.Location = new System.Drawing.Point(387, 28);
            this.buttonPortDown.Name = "buttonPortDown";
            this.buttonPortDown.Size = new System.Drawing.Size(15, 10);
            this.buttonPortDown.TabIndex = 50;
            this.buttonPortDown.UseVisualStyleBackColor = true;
            this.buttonPortDown.Click += new System.EventHandler(this.buttonPortDown_Click);
            // 
            // comboBoxPortfolio
            // 
            this.comboBoxPortfolio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPortfolio.Items.AddRange(new object[] {
            "None"});
            this.comboBoxPortfolio.Location = new System.Drawing.Point(266, 17);
            this.comboBoxPortfolio.MaxDropDownItems = 15;
            this.comboBoxPortfolio.Name = "comboBoxPortfolio";
            this.comboBoxPortfolio.Size = new System.Drawing.Size(120, 21);
            this.comboBoxPortfolio.TabIndex = 48;
            this.comboBoxPortfolio.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxPortfolio_DrawItem);
            this.comboBoxPortfolio.SelectedIndexChanged += new System.EventHandler(this.comboBoxPortfolio_SelectedIndexChanged);
            this.comboBoxPortfolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxPortfolio_KeyDown);
            this.comboBoxPortfolio.MouseEnter += new System.EventHandler(this.comboBoxPortfolio_MouseEnter);
            this.comboBoxPortfolio.MouseLeave += new System.EventHandler(this.comboBoxPortfolio_MouseLeave);
            // 
            // buttonPortUp
            // 
            this.buttonPortUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonPortUp.BackgroundImage = ((System.Drawing.Image) resources.GetObject("buttonPortUp.BackgroundImage"));
            this.buttonPortUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPortUp.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonPortUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonPortUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPortUp.ImageIndex = 0;
            this.buttonPortUp.Location = new System.Drawing.Point(387, 18);
            this.buttonPortUp.Name = "buttonPortUp";
            this.buttonPortUp.Size = new System.Drawing.Size(15, 10);
            this.buttonPortUp.TabIndex = 49;
            this.buttonPortUp.UseVisualStyleBackColor = true;
            // 
            // buttonGrDown
            // 
            this.buttonGrDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonGrDown.BackgroundImage = global::SolbeTix.Properties.Resources.next_notActive;
            this.buttonGrDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGrDown.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonGrDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonGrDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGrDown.ImageIndex = 1;
            this.buttonGrDown.Location = new System.Drawing.Point(125, 28);
            this.buttonGrDown.Name = "buttonGrDown";
            this.buttonGrDown.Size = new System.Drawing.Size(15, 10);
            this.buttonGrDown.TabIndex = 44;
            this.buttonGrDown.UseVisualStyleBackColor = true;
            this.buttonGrDown.Visible = false;
            // 
            // buttonGrUp
            // 
            this.buttonGrUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonGrUp.BackgroundImage = ((System.Drawing.Image) resources.GetObject("buttonGrUp.BackgroundImage"));
            this.buttonGrUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGrUp.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonGrUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonGrUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGrUp.ImageIndex = 0;
            this.buttonGrUp.Location = new System.Drawing.Point(125, 18);
            this.buttonGrUp.Name = "buttonGrUp";
            this.buttonGrUp.Size = new System.Drawing.Size(15, 10);
            this.buttonGrUp.TabIndex = 43;
            this.buttonGrUp.UseVisualStyleBackColor = true;
            this.buttonGrUp.Visible = false;
            // 
            // panelSubGrBland
            // 
            this.panelSubGrBland.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelSubGrBland.Location = new System.Drawing.Point(129, 17);
            this.panelSubGrBland.Name = "panelSubGrBland";
            this.panelSubGrBland.Size = new System.Drawing.Size(101, 21);
            this.panelSubGrBland.TabIndex = 64;
            // 
            // comboBoxGroupList
            // 
            this.comboBoxGroupList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxGroupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxGroupList.Items.AddRange(new object[] {
            "None"});
            this.comboBoxGroupList.Location = new System.Drawing.Point(-1, 17);
            this.comboBoxGroupList.MaxDropDownItems = 15;
            this.comboBoxGroupList.Name = "comboBoxGroupList";
            this.comboBoxGroupList.Size = new System.Drawing.Size(120, 21);
            this.comboBoxGroupList.TabIndex = 42;
            this.comboBoxGroupList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxGroupList_DrawItem);
            this.comboBoxGroupList.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupList_SelectedIndexChanged);
            this.comboBoxGroupList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxGroupList_KeyDown);
            this.comboBoxGroupList.MouseEnter += new System.EventHandler(this.comboBoxGroupList_MouseEnter);
            this.comboBoxGroupList.MouseLeave += new System.EventHandler(this.comboBoxGroupList_MouseLeave);
            // 
            // comboBoxSubGroupList
            // 
            this.comboBoxSubGroupList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSubGroupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubGroupList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSubGroupList.Items.AddRange(new object[] {
            "None"});
            this.comboBoxSubGroupList.Location = new System.Drawing.Point(128, 17);
            this.comboBoxSubGroupList.MaxDropDownItems = 15;
            this.comboBoxSubGroupList.Name = "comboBoxSubGroupList";
            this.comboBoxSubGroupList.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSubGroupList.TabIndex = 45;
            this.comboBoxSubGroupList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSubGroupList_DrawItem);
            this.comboBoxSubGroupList.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubGroupList_SelectedIndexChanged);
            this.comboBoxSubGroupList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxSubGroupList_KeyDown);
            this.comboBoxSubGroupList.MouseEnter += new System.EventHandler(this.comboBoxSubGroupList_MouseEnter);
            this.comboBoxSubGroupList.MouseLeave += new System.EventHandler(this.comboBoxSubGroupList_MouseLeave);
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "Shared",
            "User"});
            this.comboBoxType.Location = new System.Drawing.Point(32, 17);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(122, 21);
            this.comboBoxType.TabIndex = 59;
            this.comboBoxType.Visible = false;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            this.comboBoxType.MouseEnter += new System.EventHandler(this.comboBoxType_MouseEnter);
            this.comboBoxType.MouseLeave += new System.EventHandler(this.comboBoxType_MouseLeave);
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(30, 3);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(82, 13);
            this.labelType.TabIndex = 60;
            this.labelType.Text = "Portfolio Library:";
            this.labelType.Visible = false;
            // 
            // PortfoliosNavigationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (223)))), ((int) (((byte) (232)))), ((int) (((byte) (242)))));
            this.Controls.Add((System.Windows.Forms.Control) this.panelPadFullPath);
            this.Name = "PortfoliosNavigationControl";
            this.Size = new System.Drawing.Size(465, 42);
            panelPadFullPath.ResumeLayout(false);
            panelPadFullPath.PerformLayout();
            panelOnePortfolio.ResumeLayout(false);
            panelOnePortfolio.PerformLayout();
            this.ResumeLayout(false);

        }
        
        #endregion
    }
}
