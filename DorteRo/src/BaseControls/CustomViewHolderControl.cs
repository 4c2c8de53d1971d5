/*
 * Hosts up to four child holder controls in a two-level SplitContainer grid and passes nearly
 * every BaseHolderControl operation on to them. InitByDescription copies in a DataSet view
 * description with the tables customView and element. It then empties the grid, picks the
 * orientation, creates one holder per visible GUID through mainForm.executeManager, and collapses
 * unused cells with InitView. In vertical orientation the logical top-right and bottom-left places
 * live in panelBL and panelTR, so every per-place switch maps place plus generalOrientation to a
 * physical panel in that same way. Splitter positions are kept as ratios that the SplitterMoved
 * handlers update and the Resize handlers reapply. Layout, presentation, drawings, cursor,
 * display, zoom and print requests are forwarded to each panel's holder, mostly read as
 * Controls[0].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Drawing;
using System.IO;
using DorteRo.commonGUI;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCenter;
using DorteRo.CustomChart;
using DorteRo.PriceActions.Technical;
using DorteRo.CustomViewParts.FourLineChartEx;
using DorteRo.commonManagement;
using Steema.TeeChart.Tools;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// CustomViewHolderControl is main control that used for operate with 4 small controls (included visualisation manipulation.
    /// 
	/// Description of View State.
	/// Custom view have 4 part - 4 small controls. These parts can be located the different way inside CustomViewHolderControl.
    /// On time of init the custom view all parts are set and inited.
    /// At running time, the some parts can be collapsed of they content can be changed
    /// (zooming of the part in such a way save part view place, save content but hide all other parts).
    /// 
    /// Definition of current state for CustomViewHolderControl.
    /// 1) Check instance of each part. If it isn't empty content instance then parts is initialized corectly. Else if part's instance is empty then it mean that something wrong.
    /// 2) In second step we defined arrangementv of parts - horizontal or vertical.
    /// 3) Set current state by DataSet instance that describe view state on time of intialization.
    /// 
    /// After zooming some part we need restore state
	/// </summary>
    public partial class CustomViewHolderControl : BaseHolderControl
    {
        #region Global Variable
        
        /// <summary>
        /// Is panels identificator.
        /// </summary>
        public enum panel { topL, topR, bottomL, bottomR };

        /// <summary>
        /// main view that hold all parts.
        /// </summary>
        public DataSet viewDescription = null;


        /// <summary>
        /// Client size captured by PrintPage just before the control is shrunk to the printable
        /// area. PrintTo restores it only when it is not Size.Empty. PrintInternal sets it back to
        /// Empty before the job, after the job and on error, so a PrintTo outside a print job finds
        /// Empty and leaves the size alone.
        /// </summary>
        Size saveSize = Size.Empty;

        /// <summary>
        /// Dock value captured together with saveSize in PrintPage. The control is undocked while
        /// printing so that ClientSize can be set freely, and PrintTo puts this value back.
        /// </summary>
        private DockStyle saveDockStyle;

        /// <summary>
        /// panel that has been to init at time of every activation custom view.
        /// </summary>
        public Panel activePanelOnLoadTime = null;

        public CustomViewsDesign disigner = null;

        #endregion Global Variable



        #region Construct and Init
		/// <summary>
		/// CustomViewHolderControl consructor.
		/// all other work do Init method or another method as a init methods.
		/// </summary>
		public CustomViewHolderControl()
		{
            // InitializeComponent must run first, because CorrectColorByPalette writes into the
            // split containers and panels it creates; those fields are null before it runs.
            InitializeComponent();
            // Marks this holder as a runtime custom view. InitContent compares whoI against the
            // two design-time states to decide which state each created child receives.
            whoI = whoIam.customView;
            CorrectColorByPalette();
		}

        /// <summary>
        /// CustomViewHolderControl consructor. Create new instanse of CustomViewHolderControle by mainForm and custom view description.
        /// In other words it is a summa of execution Init() method and InitByDesription method. 
        /// </summary>
        /// <param name="in_mainForm"> Main form In mainForm are all information about current controls.Used for location parts of CustomViewHolderControl. </param>
        /// <param name="in_viewDescription"> This is a discription of a view that tel how parts of custom view are arranged</param>
        public CustomViewHolderControl(MainForm in_mainForm, DataSet in_viewDescription)
        {
            // Same steps as the parameterless constructor, followed by applying the description at
            // once. With a null description InitByDescription returns early and the grid stays
            // empty.
            InitializeComponent();
            whoI = whoIam.customView;
            CorrectColorByPalette();

            InitByDescription(in_mainForm, in_viewDescription);
        }

        /// <summary>
        /// Sets splitters and panels colors by the current palette.
        /// </summary>
        private void CorrectColorByPalette()
        {
            // Only the palette named lightDefault gets LightSteelBlue splitter strips; any other
            // palette name falls back to WhiteSmoke. The container BackColor is what shows in the
            // splitter gap, while the panels and inner halves take the palette backColor below.
            if (CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                splitContainerBottom.BackColor = Color.LightSteelBlue;
                splitContainerTop.BackColor = Color.LightSteelBlue;
                splitContainerPad.BackColor = Color.LightSteelBlue;
            }
            else
            {
                splitContainerBottom.BackColor = Color.WhiteSmoke;
                splitContainerTop.BackColor = Color.WhiteSmoke;
                splitContainerPad.BackColor = Color.WhiteSmoke;
            }

            // The four host panels, the inner SplitContainer halves and screenPanel all share the
            // palette backColor. That leaves the splitter strip colour set above as the only
            // contrast between cells.
            panelTL.BackColor = CommonFunctions.commonPalete.backColor;
            panelTR.BackColor = CommonFunctions.commonPalete.backColor;
            panelBL.BackColor = CommonFunctions.commonPalete.backColor;
            panelBR.BackColor = CommonFunctions.commonPalete.backColor;
            splitContainerTop.Panel1.BackColor = CommonFunctions.commonPalete.backColor;
            splitContainerTop.Panel2.BackColor = CommonFunctions.commonPalete.backColor;
            splitContainerBottom.Panel1.BackColor = CommonFunctions.commonPalete.backColor;
            splitContainerBottom.Panel2.BackColor = CommonFunctions.commonPalete.backColor;
            screenPanel.BackColor = CommonFunctions.commonPalete.backColor;
        } // end of CorrectColorByPalette

        /// <summary>
        /// CustomViewHolderControl init by main form and custom view discription.
        /// This is a main initialization method, so that before call this method use conctructor.
        /// </summary>
        /// <param name="in_mainForm"> Main form In mainForm are all information about current controls.Used for location parts of CustomViewHolderControl. </param>
        /// <param name="in_viewDescription"> This is a discription of a view that tel how parts of custom view are arranged</param>
        public void InitByDescription(MainForm in_mainForm, DataSet in_viewDescription)
        {
            // The old description is dropped first. A null argument therefore leaves the control
            // with no description, and the early return skips the panel clearing below.
            viewDescription = null;

            if (in_viewDescription == null) { return; } // end of InitByDescription

            // An empty DataSet has no customView table, so the ClearPanel calls below skip their
            // GUID edits and only dispose the holders currently in the panels.
            viewDescription = new DataSet();

            // The four calls together reach panelTL, panelTR, panelBL and panelBR in either
            // orientation, so every panel is emptied before new holders are created.
            ClearPanel(panel.topL);
            ClearPanel(panel.bottomL);
            ClearPanel(panel.topR);
            ClearPanel(panel.bottomR);

            // mainForm must be assigned before SetInitLayout, because InitContent reaches
            // executeManager and the context control through it.
            mainForm = in_mainForm;
            // DataSet.Copy copies structure and data, so the DBNull defaults written in
            // SetInitLayout and the GUID blanking in ClearPanel change this control's copy, not
            // the caller's DataSet.
            viewDescription = in_viewDescription.Copy();
            SetInitLayout();
        }

        /// <summary>
        /// SetInitLayout() method give information about parts placing and parts visible status.
        /// 
        /// This lwthod correct splitter contecs, visible attribute for parts.
        /// Also this method init parts.
        /// </summary>
        private void SetInitLayout()
        {
            // Both tables must exist and customView must have at least one row, since only Rows[0]
            // is read. A description without them throws on the first access below.
            DataTable customView = viewDescription.Tables["customView"];
            DataTable element = viewDescription.Tables["element"];

            // A DBNull localDefaultPage is replaced by "0" in the copied description; this method
            // does not read that value afterwards.
            if (customView.Rows[0]["localDefaultPage"] is DBNull)
            {
                customView.Rows[0]["localDefaultPage"] = "0";
            }

            #region Initialization Objects
            // A DBNull orientation becomes "H", so a description without an orientation lays out
            // horizontally.
            if (customView.Rows[0]["orientation"] is DBNull)
            {
                customView.Rows[0]["orientation"] = "H";
            }

            string orientation = (string)customView.Rows[0]["orientation"];
            // Null, empty or "H" selects Horizontal; any other string, for example "V", selects
            // Vertical.
            Orientation = ((orientation == null || orientation.Length == 0 || orientation == "H") ? Orientation.Horizontal : Orientation.Vertical);
            // The branch reads generalOrientation, and InitContent below uses the same field to
            // choose between panelTR and panelBL. The orientation therefore has to be settled
            // before any holder is created.
            if (generalOrientation == Orientation.Horizontal)
            {
                // Horizontal: splitContainerPad divides rows by height and the two inner
                // containers divide columns by width.
                InitSplitersHorizontal();
            }
            else
            {
                InitSplitersVertical();
            }

            // Only the exact string "1" counts as visible; "0", "true" or any other text means
            // hidden. A DBNull in these columns makes the string cast throw.
            topLeftVisible = (("1" == (string)customView.Rows[0]["topLeftVisible"]) ? true : false);
            topRightVisible = (("1" == (string)customView.Rows[0]["topRightVisible"]) ? true : false);
            bottomLeftVisible = (("1" == (string)customView.Rows[0]["bottomLeftVisible"]) ? true : false);
            bottomRightVisible = (("1" == (string)customView.Rows[0]["bottomRightVisible"]) ? true : false);
            // Holders are created only for visible places, so a hidden place keeps an empty panel.
            // Every forwarding method below then skips that panel through its Controls.Count
            // check.
            InitContent(panel.topL, topLeftVisible, (string)customView.Rows[0]["topLeftGUID"]);
            InitContent(panel.topR, topRightVisible, (string)customView.Rows[0]["topRightGUID"]);
            InitContent(panel.bottomL, bottomLeftVisible, (string)customView.Rows[0]["bottomLeftGUID"]);
            InitContent(panel.bottomR, bottomRightVisible, (string)customView.Rows[0]["bottomRightGUID"]);
            #endregion Initialization Objects

            #region Update Layut
            // Once every holder exists, each one's own inner layout is set from its row in the
            // element table. Rows are matched by the place column.
            UpdateLyout(panel.topL, element, "TopLeft", (string)customView.Rows[0]["topLeftGUID"]);
            UpdateLyout(panel.topR, element, "TopRight", (string)customView.Rows[0]["topRightGUID"]);
            UpdateLyout(panel.bottomL, element, "BottomLeft", (string)customView.Rows[0]["bottomLeftGUID"]);
            UpdateLyout(panel.bottomR, element, "BottomRight", (string)customView.Rows[0]["bottomRightGUID"]);
            #endregion Update Layut

            // Collapses the cells of this grid last, using the same four flags that decided which
            // holders were created.
            InitView(topLeftVisible, topRightVisible, bottomLeftVisible, bottomRightVisible);
        } // end of SetInitLayout

        #region SplitterInit
        /// <summary>
        /// Init spliters if custom view is layout like a horizontal rectangle.
        /// </summary>
        private void InitSplitersHorizontal()
        {
            // Every init resets all three ratios to one half, which discards any ratio learned
            // from SplitterMoved. The pixel distance comes from the current size: a 799-pixel-high
            // pad gives (int)(799 * 0.5) = 399.
            spliter1RelativePosition = 0.5;
            spliter2RelativePosition = 0.5;
            spliter3RelativePosition = 0.5;
            splitContainerPad.SplitterDistance = (int)(splitContainerPad.Height * spliter1RelativePosition);
            splitContainerTop.SplitterDistance = (int)(splitContainerTop.Width * spliter2RelativePosition);
            splitContainerBottom.SplitterDistance = (int)(splitContainerBottom.Width * spliter3RelativePosition);
        } // end of InitSplitersHorizontal

        /// <summary>
        /// Init spliters if custom view is layout like a vertical rectangle.
        /// </summary>
        private void InitSplitersVertical()
        {
            // Mirror of InitSplitersHorizontal. The pad divides columns by width and the inner
            // containers divide rows by height, so a 903-pixel-wide pad gives (int)(903 * 0.5) =
            // 451.
            spliter1RelativePosition = 0.5;
            spliter2RelativePosition = 0.5;
            spliter3RelativePosition = 0.5;
            splitContainerPad.SplitterDistance = (int)(splitContainerPad.Width * spliter1RelativePosition);
            splitContainerTop.SplitterDistance = (int)(splitContainerTop.Height * spliter2RelativePosition);
            splitContainerBottom.SplitterDistance = (int)(splitContainerBottom.Height * spliter3RelativePosition);
        } // end of InitSplitersVertical
        #endregion SplitterInit

        /// <summary>
        /// Rearrangement screens depend on on current orientation - horizontal blocks or vertical blocks.
        /// </summary>
        protected override void CorrectView()
        {
            // The outer and inner containers always get opposite orientations. The grid is thus
            // two rows of two cells (Horizontal) or two columns of two cells (Vertical), and the
            // splitters are then reset to halves along the new directions.
            switch (generalOrientation)
            {
                case Orientation.Horizontal:
                    {
                        // Pad Horizontal stacks splitContainerTop above splitContainerBottom, and
                        // each of those splits its row into a left and a right cell.
                        splitContainerPad.Orientation = Orientation.Horizontal;
                        splitContainerTop.Orientation = Orientation.Vertical;
                        splitContainerBottom.Orientation = Orientation.Vertical;
                        InitSplitersHorizontal();
                        break;
                    }
                case Orientation.Vertical:
                    {
                        // Pad Vertical puts splitContainerTop on the left and splitContainerBottom
                        // on the right, each split into an upper and a lower cell. panelTR becomes
                        // the lower-left cell and panelBL the upper-right cell, which is why the
                        // logical top-right and bottom-left places swap panels in this
                        // orientation.
                        splitContainerPad.Orientation = Orientation.Vertical;
                        splitContainerTop.Orientation = Orientation.Horizontal;
                        splitContainerBottom.Orientation = Orientation.Horizontal;
                        InitSplitersVertical();
                        break;
                    }
            }
        } // end of CorrectView

        #endregion Construct



        #region Handler

        /// <summary>
        /// Only the top-left panel is consulted, and only when its first control is a
        /// KeyStatsCenterHolderControl; other panels and holder types are ignored.
        /// </summary>
        public void CheckComment()
        {
            if (panelTL.Controls.Count > 0 && panelTL.Controls[0] as KeyStatsCenterHolderControl != null)
            {
                (panelTL.Controls[0] as KeyStatsCenterHolderControl).CheckComment();
            }
        }

        #region Export Data To Excel
        /// <summary>
        /// Placeholders, in order: the user root directory, the action initStateKey, the context
        /// ticker, compareCode, compareTicker and the current DateTime ticks. The ticks give each
        /// export its own file name; the backslash separators make it a Windows path.
        /// </summary>
        const string fileNameTemplate = "{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv";

        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            string path;
            Encoding encoding;
            path = string.Format(fileNameTemplate, Constants.ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, System.DateTime.Now.Ticks.ToString());
            // Encoding.ASCII writes any character outside 7-bit ASCII as a question mark, so
            // non-ASCII text in exported values is not kept.
            encoding = System.Text.Encoding.ASCII;
            // Spaces are stripped from the file name. For example, a ticker "AB C" appears as
            // "ABC" in the file name.
            path = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(path).Replace(" ", ""));
            // All non-empty parts write into this one CSV in panel order TL, TR, BL, BR (panel
            // names, not logical places). The using block closes the writer, so the file is
            // flushed before it is handed on.
            using (StreamWriter exportWriter = new StreamWriter(path, true, encoding)) // true mean - append
            {
                if (panelTL.Controls.Count > 0)
                {
                    ExportDataToExcelPanel(panelTL, exportWriter);
                }

                if (panelTR.Controls.Count > 0)
                {
                    ExportDataToExcelPanel(panelTR, exportWriter);
                }

                if (panelBL.Controls.Count > 0)
                {
                    ExportDataToExcelPanel(panelBL, exportWriter);
                }

                if (panelBR.Controls.Count > 0)
                {
                    ExportDataToExcelPanel(panelBR, exportWriter);
                }
            } // using (StreamWriter exportWriter = new StreamWriter(path, true, encoding)) // true mean - append

            // Called after the using block, so the file passed on is complete and no longer held
            // open by this writer.
            CallExcelWithExportData(path);

        } // end of ExportDataToExcel


        private void ExportDataToExcelPanel(Panel panel, StreamWriter exportWriter)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
              // The cast assumes every control in a host panel is a BaseHolderControl. Only the
              // first control exports, even if DoLocalRequest has left more than one holder in the
              // panel.
              holder = (BaseHolderControl)panel.Controls[0];
              holder.ExportDataToExcel(exportWriter);
            }
        } // end of ExportDataToExcelPanel

        #endregion Export Data To Excel

        /// <summary>
        /// Used for checking only one holder in place !!! 
        /// </summary>
        /// <returns> true - only one holder was found. Else false</returns>
        public bool ViewHasOnlyOnePanel()
        {
            // Counts panels that hold anything, not controls, so a panel holding both a hidden
            // previous holder and its replacement counts once. Example: with TL and BR filled the
            // count is 2 and the result is false.
            int check = 0;
            if (panelTL.Controls.Count > 0)
            {
                check++;
            }

            if (panelTR.Controls.Count > 0)
            {
                check++;
            }

            if (panelBL.Controls.Count > 0)
            {
                check++;
            }

            if (panelBR.Controls.Count > 0)
            {
                check++;
            }

            bool returned = check == 1 ? true : false;

            return returned;
        } // end of ViewHasOnlyOnePanel



        #region Splitters Layout
        /// <summary>
        /// Update information about splitters for custom view and parts views
        /// </summary>
        /// <param name="parentGUID"> Main Form action GUID. We need for use unique File Name for whole document parts</param>
        /// <param name="holderIsMainContainer">If it is true then we save the splitters layout into a file</param>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
            // The grid's own three splitters are recorded first under the plain parentGUID; the
            // parts then record theirs under the compound key built next.
            UpdateCurrentSplitersLayout(parentGUID, splitContainerPad, splitContainerTop, splitContainerBottom, null);

            // Key for the children: the parent GUID and this view's action GUID joined by a
            // semicolon. Parent "A" and mainGUID "B" give "A;B", and a part nested inside a child
            // would get "A;B;C", so the same action keeps separate records in different views.
            string compoundParentGuid = string.Format("{0};{1}", parentGUID, action.mainGUID);
            if (panelTL.Controls.Count > 0)
            {
                UpdateSplitersLayoutPanel(panelTL, compoundParentGuid);
            }

            if (panelTR.Controls.Count > 0)
            {
                UpdateSplitersLayoutPanel(panelTR, compoundParentGuid);
            }

            if (panelBL.Controls.Count > 0)
            {
                UpdateSplitersLayoutPanel(panelBL, compoundParentGuid);
            }

            if (panelBR.Controls.Count > 0)
            {
                UpdateSplitersLayoutPanel(panelBR, compoundParentGuid);
            }

            // Only the top-level call writes to file, after every part has uploaded its rows into
            // SplitersPosition. Nested calls pass false and write nothing themselves.
            if (holderIsMainContainer)
            {
                SaveCurrentSplitersLayout();
            }
        } // end of UpdateSplitersLayout

        private void UpdateSplitersLayoutPanel(Panel panel, string compoundParentGuid)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                // The child first gathers its own nested layout with holderIsMainContainer false,
                // so it saves nothing. It then uploads its rows into this control's
                // SplitersPosition table, which the top-level call saves.
                holder.UpdateSplitersLayout(compoundParentGuid, false);
                holder.UpLoadCurrentSplitersLayout(SplitersPosition);
            }
        } // end of UpdateSplitersLayoutPanel



        /// <summary>
        /// Restore information about contecnt placing from a file for custom view and parts thereof.
        /// </summary>
        /// <param name="parentGUID"> Main Form action GUID. We need for use unique File Name for whole document parts</param>
        /// <param name="holderIsMainContainer"> If it false then résoré from a commonCollector. If true then from a file and restore current </param>
        /// <param name="commonCollector"> DataTable instead file system. We save setting in collector and them restore.</param>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            // The top-level container loads the saved table from file before anything reads it.
            // Nested calls skip this and work from the tables handed down to them.
            if (holderIsMainContainer)
            {
                LoadSavedSplitersLayout();
            }

            string compoundParentGuid = string.Format("{0};{1}", parentGUID, action.mainGUID);
            // The grid's own splitters are restored under the plain parentGUID and the parts under
            // the compound key, matching how UpdateSplitersLayout stored them.
            RestoreCurrentSplitersLayout(parentGUID, splitContainerPad, splitContainerTop, splitContainerBottom, null);
            if (panelTL.Controls.Count > 0)
            {
                RestoreSplitersLayoutPanel(panelTL, commonCollector, compoundParentGuid);
            }

            if (panelTR.Controls.Count > 0)
            {
                RestoreSplitersLayoutPanel(panelTR, commonCollector, compoundParentGuid);
            }

            if (panelBL.Controls.Count > 0)
            {
                RestoreSplitersLayoutPanel(panelBL, commonCollector, compoundParentGuid);
            }

            if (panelBR.Controls.Count > 0)
            {
                RestoreSplitersLayoutPanel(panelBR, commonCollector, compoundParentGuid);
            }
        } // end of RestoreSplitersLayout


        private void RestoreSplitersLayoutPanel(Panel panel, DataTable commonCollector, string compoundParentGuid)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                RestoreNestedView(commonCollector, compoundParentGuid, holder);
            }
        } // end of RestoreSplitersLayoutPanel

        private void RestoreNestedView(DataTable commonCollector, string compoundParentGuid, BaseHolderControl holder)
        {
            // Without a collector, parts read from this control's SplitersPosition table, which
            // the file load above fills; otherwise they read from the supplied table. Each part
            // loads its own rows first, then recurses into its nested parts with
            // holderIsMainContainer false.
            if (commonCollector == null)
            {
                holder.LoadCurrentSplitersLayout(compoundParentGuid, SplitersPosition);
                holder.RestoreSplitersLayout(compoundParentGuid, false, SplitersPosition);
            }
            else // holderIsMainContainer false and commonCollector isn't null
            {
                holder.LoadCurrentSplitersLayout(compoundParentGuid, commonCollector);
                holder.RestoreSplitersLayout(compoundParentGuid, false, commonCollector);
            }
        } // end of RestoreNestedView
        #endregion Splitters Layout



        #region Presentation Layout
        /// <summary>
        /// Update information about presentation for custom view and parts views
        /// </summary>
        /// <param name="parentGUID"> Main Form action GUID. We need for use unique File Name for whole document parts</param>
        /// <param name="holderIsMainContainer">If it is true then we save the Presentation Layout into a file</param>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            #region Down load chart info
            // The grid records fixed default flags for itself and reads no chart state here. The
            // parts record their actual presentation state in the loop below.
            bool bullsespowerDT = false;
            bool bullsespower = true;
            bool smoothPoint = false;
            bool interpolations = true;
            bool middleOfTheDay = false;
            bool backgroundRectangle = false;
            bool gridOnChart = false;
            bool backOfCharts = false;
            bool mModelIndicators = false;
            string downloadedState = string.Empty;
            string customBackgroundPath = null;
            #endregion Dowload chart info

            UpdateCurrentPresentationLayout(parentGUID, bullsespowerDT,
                                              bullsespower, smoothPoint,
                                              interpolations, middleOfTheDay,
                                              backgroundRectangle, gridOnChart, backOfCharts,
                                              mModelIndicators,
                                              customBackgroundPath, 0d, 0d,
                                              1, false,
                                              false, false, false, false,
                                              downloadedState, false);

            string compoundParentGuid = string.Format("{0};{1}", parentGUID, action.mainGUID);
            if (panelTL.Controls.Count > 0)
            {
                UpdatePresentationPanel(panelTL, compoundParentGuid);
            }

            if (panelTR.Controls.Count > 0)
            {
                UpdatePresentationPanel(panelTR, compoundParentGuid);
            }

            if (panelBL.Controls.Count > 0)
            {
                UpdatePresentationPanel(panelBL, compoundParentGuid);
            }

            if (panelBR.Controls.Count > 0)
            {
                UpdatePresentationPanel(panelBR, compoundParentGuid);
            }

            // Only the top-level call saves, after every part has uploaded its presentation rows
            // and its drawings.
            if (holderIsMainContainer)
            {
                SaveCurrentPresentationLayout();
            }
        } // end of UpdatePresentation


        private void UpdatePresentationPanel(Panel panel, string compoundParentGuid)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                // The child gathers its nested presentation without saving. It then uploads
                // presentation rows into dataTablePresentation and drawings into
                // dataTableDrawings, the tables the top-level SaveCurrentPresentationLayout
                // writes.
                holder.UpdatePresentation(compoundParentGuid, false);
                holder.UpLoadCurrentPresentationLayout(dataTablePresentation);
                holder.UpLoadCurrentDrawings(dataTableDrawings);
            }
        } // end of UpdatePresentationPanel

        /// <summary>
        /// Clears the drawing selection handles of each part that has a zrsDrawings object; parts
        /// without one are skipped in ClearSelectedHandlesOnPanel.
        /// </summary>
        public void ClearSelectedHandles()
        {
            if (panelTL.Controls.Count > 0)
            {
                ClearSelectedHandlesOnPanel(panelTL);
            }

            if (panelTR.Controls.Count > 0)
            {
                ClearSelectedHandlesOnPanel(panelTR);
            }

            if (panelBL.Controls.Count > 0)
            {
                ClearSelectedHandlesOnPanel(panelBL);
            }

            if (panelBR.Controls.Count > 0)
            {
                ClearSelectedHandlesOnPanel(panelBR);
            }
        } // end of ClearSelectedHandles

        private void ClearSelectedHandlesOnPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                if (holder.zrsDrawings != null)
                {
                    holder.zrsDrawings.ClearHandles();
                }
            }
        } // end of ClearSelectedHandlesOnPanel



        /// <summary>
        /// Restore information about contecnt presentation from a file for custom view and parts thereof.
        /// </summary>
        /// <param name="parentGUID"> Main Form action GUID. We need for use unique File Name for whole document parts</param>
        /// <param name="holderIsMainContainer"> If it false then résoré from a commonCollector. If true then from a file and restore current </param>
        /// <param name="commonCollector"> DataTable instead file system. We save setting in collector and them restore.</param>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer,
                                                 DataTable commonCollector, bool onlyDrawings)
        {
            // Only the top-level call loads the saved presentation and drawings tables from file;
            // nested calls use the tables passed down.
            if (holderIsMainContainer)
            {
                LoadSavedPresentationLayout();
            }

            #region Down load chart info
            // These locals are passed by ref into RestoreCurrentPresentationLayout. This method
            // reads none of them afterwards, so only that call's effects on this control matter.
            bool bullsespowerDT = false;
            bool bullsespower = true;
            bool smoothPoint = false;
            bool interpolations = true;
            bool middleOfTheDay = false;
            bool backgroundRectangle = false;
            bool gridOnChart = false;
            bool backOfCharts = false;
            bool mModelIndicators = false;
            bool dowloadHightLevelGraphicsService = false;
            bool dowloadMiddleLevelGraphicsService = false;
            bool dowloadRawGraphicsService = false;
            bool dowloadGameChangerGraphicsService = false;
            bool downLoadPatternRecognitionVisualBorder = false;
            string customBackgroundPath = null;
            // The action's current main chart range seeds the min and max passed into the restore.
            double currentMin = action.mainChartMin;
            double currentMax = action.mainChartMax;
            string downLoadOscillator = string.Empty;
            int backOfChartsAlpha = 1;
            bool itIsFirstTimeCall = false;
            #endregion Dowload chart info

            // Built with the same pattern as in UpdatePresentation, so parts find the rows stored
            // under their compound key.
            string compoundParentGuid = string.Format("{0};{1}", parentGUID, action.mainGUID);
            RestoreCurrentPresentationLayout(parentGUID, ref bullsespowerDT, ref bullsespower,
                                               ref smoothPoint, ref interpolations, ref middleOfTheDay,
                                               ref backgroundRectangle, ref gridOnChart, ref backOfCharts,
                                               ref mModelIndicators,
                                               customBackgroundPath, ref currentMin, ref currentMax,
                                               backOfChartsAlpha, itIsFirstTimeCall,
                                               ref dowloadHightLevelGraphicsService,
                                               ref dowloadMiddleLevelGraphicsService,
                                               ref dowloadRawGraphicsService,
                                               ref dowloadGameChangerGraphicsService,
                                               ref downLoadPatternRecognitionVisualBorder,
                                               ref downLoadOscillator);

            if (panelTL.Controls.Count > 0)
            {
                RestorePresentationPanel(panelTL, commonCollector, compoundParentGuid);
            }

            if (panelTR.Controls.Count > 0)
            {
                RestorePresentationPanel(panelTR, commonCollector, compoundParentGuid);
            }

            if (panelBL.Controls.Count > 0)
            {
                RestorePresentationPanel(panelBL, commonCollector, compoundParentGuid);
            }

            if (panelBR.Controls.Count > 0)
            {
                RestorePresentationPanel(panelBR, commonCollector, compoundParentGuid);
            }
        } // end of RestorePresentation


        private void RestorePresentationPanel(Panel panel, DataTable commonCollector, string compoundParentGuid)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                RestoreNestedPresentation(commonCollector, compoundParentGuid, holder);
            }
        } // end of RestorePresentationPanel

        private void RestoreNestedPresentation(DataTable commonCollector, string compoundParentGuid, BaseHolderControl holder)
        {
            // false is passed to every part as its onlyDrawings argument. Drawings are always
            // loaded from dataTableDrawings before each part's restore runs.
            bool updateDrawings = false; // zrs drawings restore directly from a file. 
            if (commonCollector == null)
            {
                // Without a collector, presentation comes from this control's
                // dataTablePresentation, which the top-level load fills. With a collector only the
                // presentation source changes; drawings still come from dataTableDrawings.
                holder.LoadCurrentPresentationLayout(compoundParentGuid, dataTablePresentation);
                holder.LoadCurrentDrawings(compoundParentGuid, dataTableDrawings);
                holder.RestorePresentation(compoundParentGuid, false, dataTablePresentation, updateDrawings);
            }
            else // holderIsMainContainer false and commonCollector isn't null
            {
                holder.LoadCurrentPresentationLayout(compoundParentGuid, commonCollector);
                holder.LoadCurrentDrawings(compoundParentGuid, dataTableDrawings);
                holder.RestorePresentation(compoundParentGuid, false, commonCollector, updateDrawings);
            }
        } // end of RestoreNestedPresentation
        #endregion Presentation Layout



        /// <summary>
        /// Update each part of a custom view
        /// </summary>
        /// <param name="place"> identification currentof a part</param>
        /// <param name="element">Information from custom view discription data set</param>
        /// <param name="filterParam">filtering string for custom view discription data set</param>
        /// <param name="guid">Action GUID that fill the current part of a custom view.</param>
        private void UpdateLyout(panel place, DataTable element, string filterParam, string guid)
        {
            // Matches element rows by the place column: filterParam "TopLeft" gives the filter
            // place='TopLeft'. Only the first match is used, and no match leaves the part's inner
            // view unchanged.
            string expresion = string.Format("place='{0}'", filterParam);
            DataRow[] rows = element.Select(expresion);
            if (rows != null && rows.Length > 0)
            {
                // These flags describe the part's own inner four-cell layout, not this grid's
                // cells.
                bool TopLeft = ("1" == (string)rows[0]["topLeftVisible"]);
                bool TopRight = ("1" == (string)rows[0]["topRightVisible"]);
                bool BottomLeft = ("1" == (string)rows[0]["bottomLeftVisible"]);
                bool BottomRight = ("1" == (string)rows[0]["bottomRightVisible"]);

                UpdatePartView(place, TopLeft, TopRight, BottomLeft, BottomRight, guid);
            }
        }

        /// <summary>
        /// Update each part of a custom view
        /// </summary>
        /// <param name="place"> identification currentof a part</param>
        /// <param name="TopLeft"> need or not need TopLeft square content </param>
        /// <param name="TopRight"> need or not need TopRigthy square content</param>
        /// <param name="BottomLeft"> need or not need BottomLeft square content</param>
        /// <param name="BottomRight"> need or not need BottomRight square content</param>
        /// <param name="in_guid">Action GUID that fill the current part of a custom view.</param>
        public void UpdatePartView(panel place, bool TopLeft, bool TopRight, bool BottomLeft, bool BottomRight, string in_guid)
        {
            // A null guid falls back to the GUID stored for this place in description row 0. An
            // empty string is kept as it is.
            string guid = in_guid;
            if (viewDescription != null && guid == null)
            {
                DataTable customView = viewDescription.Tables["customView"];
                if (customView != null && customView.Rows.Count > 0)
                {
                    switch (place)
                    {
                        case panel.topL:
                            { guid = (string)customView.Rows[0]["topLeftGUID"]; break; }
                        case panel.topR:
                            { guid = (string)customView.Rows[0]["topRightGUID"]; break; }
                        case panel.bottomL:
                            { guid = (string)customView.Rows[0]["bottomLeftGUID"]; break; }
                        case panel.bottomR:
                            { guid = (string)customView.Rows[0]["bottomRightGUID"]; break; }
                    } // end of switch
                }
            }

            // Routes the logical place to its physical panel: when vertical, topR goes to panelBL
            // and bottomL to panelTR, matching InitContent.
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            UpdateViewPanel(panelTL, TopLeft, TopRight, BottomLeft, BottomRight, guid);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        UpdateViewPanel(panelTR, TopLeft, TopRight, BottomLeft, BottomRight, guid);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        UpdateViewPanel(panelBL, TopLeft, TopRight, BottomLeft, BottomRight, guid);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        UpdateViewPanel(panelBL, TopLeft, TopRight, BottomLeft, BottomRight, guid);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        UpdateViewPanel(panelTR, TopLeft, TopRight, BottomLeft, BottomRight, guid);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            this.UpdateViewPanel(panelBR, TopLeft, TopRight, BottomLeft, BottomRight, guid);
                        }
                        break;
                    }
            } // end of switch
        } // end of UpdatePartView

        /// <summary>
        /// Update each part of a custom view per panel
        /// </summary>
        private void UpdateViewPanel(Panel panel, bool TopLeft, bool TopRight, bool BottomLeft, bool BottomRight, string guid)
        {
            BaseHolderControl holder;
            // Prefers the holder whose control Name equals guid, since InitContent and
            // DoLocalRequest name holders by action GUID. If no control has that name, the panel's
            // first control is updated instead.
            if (panel.Controls.ContainsKey(guid))
            {
                holder = (BaseHolderControl)panel.Controls[guid];
                holder.InitView(TopLeft, TopRight, BottomLeft, BottomRight);
            }
            else
            {
                holder = (BaseHolderControl)panel.Controls[0];
                holder.InitView(TopLeft, TopRight, BottomLeft, BottomRight);
            }
        } // end of UpdateViewPanel


        /// <summary>
        /// Init each part of a custom view
        /// </summary>
        /// <param name="place"> identification currentof a part</param>
        /// <param name="visible"> is part should be visible or not</param>
        /// <param name="guid"> Action GUID that fill the current part of a custom view.</param>
        public void InitContent(panel place, bool visible, string guid)
        {
            // The context control is fetched once. Each created holder is given
            // innerContext.context.Clone() rather than the shared context object.
            BaseContextControl innerContext = mainForm.executeManager.GetContextControl();
            ActionDescription ad = null;
            BaseHolderControl holder = null;
            // CreateHolder receives holder and this flag by ref; the flag's value after the call
            // is not read here.
            bool IsCreatedNewInstance = true;
            switch (place)
            {

                case panel.topL:
                    {
                        // A hidden place or an empty GUID creates nothing. guid must not be null,
                        // since its Length is read first.
                        if (visible && guid.Length > 0)
                        {
                            // An unknown GUID yields null, and the place stays empty.
                            ad = mainForm.executeManager.GetActionByGUID(guid);
                            if (ad != null)
                            {
                                mainForm.executeManager.CreateHolder(ad, ref holder, ref IsCreatedNewInstance);
                                if (holder != null)
                                {
                                    // Name is set to the action GUID so that lookups by
                                    // Controls.ContainsKey in UpdateViewPanel, DisplayPanel and
                                    // DoLocalRequest can find this holder.
                                    holder.Name = ad.mainGUID;
                                    holder.action = ad;
                                    holder.context = innerContext.context.Clone();
                                    holder.mainForm = mainForm;
                                    panelTL.Controls.Add(holder);
                                    holder.Dock = DockStyle.Fill;

                                    // A design-time grid, or a grid that is itself a design-time
                                    // part, marks its children as design-time parts.
                                    // DoLocalRequest, DoZoom, DoZoomIn and DoZoomOut refuse to act
                                    // on such children and show a message instead.
                                    if (whoI == whoIam.customViewOnDesignTime || whoI == whoIam.partOfCustomViewOnDesignTime)
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomViewOnDesignTime);
                                    }
                                    else
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomView);
                                    }

                                    // customHolder points back to this grid; DoLocalRequest copies
                                    // it onto replacement holders. whereI records the physical
                                    // panel, which DoZoomIn uses to decide what to collapse.
                                    holder.customHolder = this;
                                    holder.whereI = whereIam.topLeft;
                                }
                            }
                        }

                        break;
                    }
                case panel.topR:
                    {
                        if (visible && guid.Length > 0)
                        {
                            ad = mainForm.executeManager.GetActionByGUID(guid);
                            if (ad != null)
                            {
                                mainForm.executeManager.CreateHolder(ad, ref holder, ref IsCreatedNewInstance);
                                if (holder != null)
                                {
                                    holder.context = innerContext.context.Clone();
                                    holder.Name = ad.mainGUID;
                                    holder.action = ad;
                                    holder.mainForm = mainForm;
                                    // In vertical layout the logical top-right part goes into
                                    // panelBL, the upper cell of the right column, and is tagged
                                    // bottomLeft. Because whereI names the physical panel,
                                    // DoZoomIn's bottomLeft case shows exactly that cell.
                                    switch (generalOrientation)
                                    {
                                        case Orientation.Horizontal:
                                            {
                                                panelTR.Controls.Add(holder);
                                                holder.whereI = whereIam.topRight;
                                                break;
                                            }
                                        case Orientation.Vertical:
                                            {
                                                panelBL.Controls.Add(holder);
                                                holder.whereI = whereIam.bottomLeft;
                                                break;
                                            }
                                    }
                                    holder.Dock = DockStyle.Fill;

                                    if (whoI == whoIam.customViewOnDesignTime || whoI == whoIam.partOfCustomViewOnDesignTime)
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomViewOnDesignTime);
                                    }
                                    else
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomView);
                                    }

                                    holder.customHolder = this;
                                }
                            }
                        }

                        break;
                    }
                case panel.bottomL:
                    {
                        if (visible && guid.Length > 0)
                        {
                            ad = mainForm.executeManager.GetActionByGUID(guid);
                            if (ad != null)
                            {
                                mainForm.executeManager.CreateHolder(ad, ref holder, ref IsCreatedNewInstance);
                                if (holder != null)
                                {
                                    holder.context = innerContext.context.Clone();
                                    holder.Name = ad.mainGUID;
                                    holder.action = ad;
                                    holder.mainForm = mainForm;
                                    // Mirror of the topR case: in vertical layout the logical
                                    // bottom-left part goes into panelTR, the lower cell of the
                                    // left column, tagged topRight.
                                    switch (generalOrientation)
                                    {
                                        case Orientation.Horizontal:
                                            {
                                                panelBL.Controls.Add(holder);
                                                holder.whereI = whereIam.bottomLeft;
                                                break;
                                            }
                                        case Orientation.Vertical:
                                            {
                                                panelTR.Controls.Add(holder);
                                                holder.whereI = whereIam.topRight;
                                                break;
                                            }
                                    }
                                    holder.Dock = DockStyle.Fill;

                                    if (whoI == whoIam.customViewOnDesignTime || whoI == whoIam.partOfCustomViewOnDesignTime)
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomViewOnDesignTime);
                                    }
                                    else
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomView);
                                    }

                                    holder.customHolder = this;
                                }
                            }
                        }

                        break;
                    }
                case panel.bottomR:
                    {
                        if (visible && guid.Length > 0)
                        {
                            ad = mainForm.executeManager.GetActionByGUID(guid);
                            if (ad != null)
                            {
                                mainForm.executeManager.CreateHolder(ad, ref holder, ref IsCreatedNewInstance);
                                if (holder != null)
                                {
                                    // Same setup as the other places; bottomR maps to panelBR in
                                    // both orientations.
                                    holder.context = innerContext.context.Clone();
                                    holder.Name = ad.mainGUID;
                                    holder.action = ad;
                                    holder.mainForm = mainForm;
                                    panelBR.Controls.Add(holder);
                                    holder.Dock = DockStyle.Fill;

                                    if (whoI == whoIam.customViewOnDesignTime || whoI == whoIam.partOfCustomViewOnDesignTime)
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomViewOnDesignTime);
                                    }
                                    else
                                    {
                                        holder.SetWhoIState(whoIam.partOfCustomView);
                                    }

                                    holder.customHolder = this;
                                    holder.whereI = whereIam.bottomRight;
                                }
                            }
                        }

                        break;
                    }

            } // end of switch

        } // end of InitContent

        /// <summary>
        ///  The method show only that parts of a panel  that have key inside description (discription given by a parameter)
        /// </summary>
        /// <param name="description">xml description for panels in a whole panel</param>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            bool topLeftHave = false;
            bool topRightHave = false;
            bool bottomLeftHave = false;
            bool bottomRightHave = false;

            // Presence is judged only by whether each panel has any control.
            topLeftHave = (panelTL.Controls.Count > 0);
            topRightHave = (panelTR.Controls.Count > 0);
            bottomLeftHave = (panelBL.Controls.Count > 0);
            bottomRightHave = (panelBR.Controls.Count > 0);

            XmlNode nodeDescription = null;
            // Only the first non-empty panel, in the order TL, TR, BL, BR, is restored; later
            // panels are skipped even if their nodes exist. If that first panel's node is missing,
            // nothing is restored.
            if (topLeftHave)
            {
                // The XPath is relative to description, so the passed node must contain an
                // OutRequest child, the shape CreateDescriptionOfCurrentViewState writes.
                nodeDescription = description.SelectSingleNode("OutRequest/TopLeft");
                if (nodeDescription != null)
                {
                    (((BaseHolderControl)panelTL.Controls[0])).RestoreCurrentViewStateFromDescription(nodeDescription);
                }
            }
            else
                if (topRightHave)
                {
                    nodeDescription = description.SelectSingleNode("OutRequest/TopRight");
                    if (nodeDescription != null)
                    {
                        (((BaseHolderControl)panelTR.Controls[0])).RestoreCurrentViewStateFromDescription(nodeDescription);
                    }
                }
                else
                    if (bottomLeftHave)
                    {
                        nodeDescription = description.SelectSingleNode("OutRequest/BottomLeft");
                        if (nodeDescription != null)
                        {
                            (((BaseHolderControl)panelBL.Controls[0])).RestoreCurrentViewStateFromDescription(nodeDescription);
                        }
                    }
                    else
                        if (bottomRightHave)
                        {
                            nodeDescription = description.SelectSingleNode("OutRequest/BottomRight");
                            if (nodeDescription != null)
                            {
                                (((BaseHolderControl)panelBR.Controls[0])).RestoreCurrentViewStateFromDescription(nodeDescription);
                            }
                        }
        } // end of RestoreCurrentViewStateFromDescription

        /// <summary>
        /// Method that discribe current state of a grud panel.
        /// Method create XML presentation of a current state of displaing of a grid.
        /// XML presentation used for full restoring previos grides state.
        /// </summary>
        /// <returns> current state of a grid.</returns>
        public override string CreateDescriptionOfCurrentViewState()
        {
            bool topLeftHave = false;
            bool topRightHave = false;
            bool bottomLeftHave = false;
            bool bottomRightHave = false;

            topLeftHave = (panelTL.Controls.Count > 0);
            topRightHave = (panelTR.Controls.Count > 0);
            bottomLeftHave = (panelBL.Controls.Count > 0);
            bottomRightHave = (panelBR.Controls.Count > 0);

            // Writes one OutRequest element with TopLeft, TopRight, BottomLeft and BottomRight
            // children named after the panels, not the logical places. An empty panel formats null
            // as an empty string, giving for example <TopRight></TopRight>. A part's description
            // is inserted as returned, so it nests as XML inside its element.
            StringBuilder returned = new StringBuilder();
            returned.Append("<OutRequest>");
            returned.AppendFormat("<TopLeft>{0}</TopLeft>", topLeftHave ? ((BaseHolderControl)panelTL.Controls[0]).CreateDescriptionOfCurrentViewState() : null);
            returned.AppendFormat("<TopRight>{0}</TopRight>", topRightHave ? ((BaseHolderControl)panelTR.Controls[0]).CreateDescriptionOfCurrentViewState() : null);
            returned.AppendFormat("<BottomLeft>{0}</BottomLeft>", bottomLeftHave ? ((BaseHolderControl)panelBL.Controls[0]).CreateDescriptionOfCurrentViewState() : null);
            returned.AppendFormat("<BottomRight>{0}</BottomRight>", bottomRightHave ? ((BaseHolderControl)panelBR.Controls[0]).CreateDescriptionOfCurrentViewState() : null);
            returned.Append("</OutRequest>");
            return returned.ToString();
        } // end of CreateDescriptionOfCurrentViewState
        #endregion Handler



        #region Zooms
        /// <summary>
        /// Init all split contetns of all split controls. It show like a 4 blocks.
        /// </summary>
        public void Init()
        {
            // Uncollapses all six halves; InitView calls this first so every layout starts from
            // the full four-cell grid.
            splitContainerPad.Panel1Collapsed = false;
            splitContainerPad.Panel2Collapsed = false;
            splitContainerTop.Panel1Collapsed = false;
            splitContainerTop.Panel2Collapsed = false;
            splitContainerBottom.Panel1Collapsed = false;
            splitContainerBottom.Panel2Collapsed = false;
        }

        /// <summary>
        /// Collaps spliter containets and show only those parts that marked like true in parameters
        /// </summary>
        /// <param name="topLeft">If true then this block will be showen</param>
        /// <param name="topRight">If true then this block will be showen</param>
        /// <param name="bottomLeft">If true then this block will be showen</param>
        /// <param name="bottomRight">If true then this block will be showen</param>
        public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            Init();
            // With every flag false the grid stays fully expanded instead of hiding every cell.
            if (topLeft || topRight || bottomLeft || bottomRight)
            {
                // A SplitContainer keeps at least one of its halves shown, so a row or column with
                // no visible cell is hidden by collapsing the matching half of splitContainerPad
                // rather than both inner halves.
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            // top line
                            if (!topLeft && !topRight)
                            {
                                // Example, Horizontal with only topLeft true: topRight false
                                // collapses splitContainerTop.Panel2, and with both bottom flags
                                // false splitContainerPad.Panel2 hides the whole bottom row,
                                // leaving panelTL to fill the control.
                                splitContainerPad.Panel1Collapsed = true;
                            }
                            else
                            {
                                if (!topLeft)
                                {
                                    splitContainerTop.Panel1Collapsed = true;
                                }

                                if (!topRight)
                                {
                                    splitContainerTop.Panel2Collapsed = true;
                                }
                            }

                            // bottom line
                            if (!bottomLeft && !bottomRight)
                            {
                                splitContainerPad.Panel2Collapsed = true;
                            }
                            else
                            {
                                if (!bottomLeft)
                                {
                                    splitContainerBottom.Panel1Collapsed = true;
                                }

                                if (!bottomRight)
                                {
                                    splitContainerBottom.Panel2Collapsed = true;
                                }
                            }
                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            // left column
                            if (!topLeft && !bottomLeft)
                            {
                                // Vertical reads the flags by column. The left column holds
                                // topLeft (panelTL) over bottomLeft (panelTR), and the right
                                // column holds topRight (panelBL) over bottomRight (panelBR).
                                splitContainerPad.Panel1Collapsed = true;
                            }
                            else
                            {
                                if (!topLeft)
                                {
                                    splitContainerTop.Panel1Collapsed = true;
                                }

                                if (!bottomLeft)
                                {
                                    splitContainerTop.Panel2Collapsed = true;
                                }
                            }

                            // right column
                            if (!topRight && !bottomRight)
                            {
                                splitContainerPad.Panel2Collapsed = true;
                            }
                            else
                            {
                                if (!topRight)
                                {
                                    splitContainerBottom.Panel1Collapsed = true;
                                }

                                if (!bottomRight)
                                {
                                    splitContainerBottom.Panel2Collapsed = true;
                                }
                            }
                            break;
                        } // end of vertical

                } // end of switch
            } // end of if
        } // end of InitView

        /// <summary>
        /// Method call copy of parts to clip board
        /// </summary>
        public override void CopyToClipBoard()
        {
            // Counts controls, not panels, so a panel that also holds a hidden replaced holder
            // adds two. With 0 nothing happens; with exactly 1 the only part copies itself.
            int count = panelTL.Controls.Count + panelTR.Controls.Count + panelBL.Controls.Count + panelBR.Controls.Count;

            if (count > 1)
            {
                ClipBoardForCustomView clipBoardForCustomView = new ClipBoardForCustomView();

                bool tl = false;
                bool tr = false;
                bool bl = false;
                bool br = false;

                tl = panelTL.Controls.Count > 0 ? true : false;
                tr = panelTR.Controls.Count > 0 ? true : false;
                bl = panelBL.Controls.Count > 0 ? true : false;
                br = panelBR.Controls.Count > 0 ? true : false;

                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            // Horizontal passes the flags and the holders in panel order TL, TR,
                            // BL, BR, with false as the last argument.
                            clipBoardForCustomView.InitView(tl, tr, bl, br,
                                                            tl ? (BaseHolderControl)panelTL.Controls[0] : null,
                                                            tr ? (BaseHolderControl)panelTR.Controls[0] : null,
                                                            bl ? (BaseHolderControl)panelBL.Controls[0] : null,
                                                            br ? (BaseHolderControl)panelBR.Controls[0] : null, false);

                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            // Vertical passes the flags in the order TL, BL, TR, BR, which is
                            // logical order since panelBL holds the logical top-right part. The
                            // holders stay in panel order, and the last argument is true.
                            clipBoardForCustomView.InitView(tl, bl, tr, br,
                                                            tl ? (BaseHolderControl)panelTL.Controls[0] : null,
                                                            tr ? (BaseHolderControl)panelTR.Controls[0] : null,
                                                            bl ? (BaseHolderControl)panelBL.Controls[0] : null,
                                                            br ? (BaseHolderControl)panelBR.Controls[0] : null, true);

                            break;
                        } // end of vertical
                }

                // ShowDialog blocks until the dialog closes. A form shown modally is not disposed
                // when it closes, so it is disposed explicitly here.
                clipBoardForCustomView.ShowDialog();
                clipBoardForCustomView.Dispose();
            }
            else
            {

                // Single-part case: the first non-empty panel, in order TL, TR, BL, BR, copies
                // itself and the method returns.
                if (panelTL.Controls.Count > 0)
                {
                    ((BaseHolderControl)panelTL.Controls[0]).CopyToClipBoard();
                    return;
                }

                if (panelTR.Controls.Count > 0)
                {
                    ((BaseHolderControl)panelTR.Controls[0]).CopyToClipBoard();
                    return;
                }

                if (panelBL.Controls.Count > 0)
                {
                    ((BaseHolderControl)panelBL.Controls[0]).CopyToClipBoard();
                    return;
                }

                if (panelBR.Controls.Count > 0)
                {
                    ((BaseHolderControl)panelBR.Controls[0]).CopyToClipBoard();
                    return;
                }
            }
        } // end of CopyToClipBoard

        public override void SetThemesAndColorPalette()
        {
            // The grid recolours its own splitters and panels first, then each part's first holder
            // recolours itself.
            CorrectColorByPalette();

            bool tl = false;
            bool tr = false;
            bool bl = false;
            bool br = false;
            tl = panelTL.Controls.Count > 0;
            tr = panelTR.Controls.Count > 0;
            bl = panelBL.Controls.Count > 0;
            br = panelBR.Controls.Count > 0;

            if (tl)
            {
                ((BaseHolderControl)panelTL.Controls[0]).SetThemesAndColorPalette();
            }

            if (tr)
            {
                ((BaseHolderControl)panelTR.Controls[0]).SetThemesAndColorPalette();
            }

            if (bl)
            {
                ((BaseHolderControl)panelBL.Controls[0]).SetThemesAndColorPalette();
            }

            if (br)
            {
                ((BaseHolderControl)panelBR.Controls[0]).SetThemesAndColorPalette();
            }

        } // end of SetThemesAndColorPalette
        #endregion Zooms



        #region Format
        public override void Display(ActionDescription ad)
        {
            // action must be assigned before DoDisplay, which reads action.mainGUID for the
            // splitter special case.
            action = ad;
            DoDisplay();
            // Passing this grid as the initiator makes DoDisplayData forward the global flag to
            // every part, because no part equals the grid itself.
            SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
        }

        /// <summary>
        /// refresh of a custom view ara as a summa of refreshs of its parts.
        /// </summary>
        /// <param name="putToHistory">flag that mean need or not need to save request as a navigation step.</param>
        public override void RefreshByContext(bool putToHistory)
        {
            CorrectColorByPalette();

            #region statistcis
            // step is assigned only when putToHistory is true, and it is finished only under the
            // same condition.
            StepPerformance step = null;
            if (putToHistory)
            {
                // History, the performance title and a step are recorded only for user-level
                // refreshes. Parts are refreshed with putToHistory false in
                // DoRefreshByContextPanel, so one grid refresh adds one history entry.
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            #endregion statistcis

            // Order matters: drawings are cleared, parts reload their data, then presentation and
            // drawings are reloaded from file. The reload uses holderIsMainContainer true and no
            // collector, so saved drawings reappear over the new data.
            this.ClearDrawings();
            DoRefreshByContext();
            this.RestorePresentation(string.Empty, true, null, true);

            #region statistcis
            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
            #endregion statistcis

            // The status bar is reset only when the main form exists and is visible. The panel
            // keys Progress and Desc must exist in that status bar.
            if (mainForm != null && mainForm.Visible)
            {
                mainForm.mainUltraStatusBar.Panels["Progress"].Visible = false;
                mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = 0;
                mainForm.mainUltraStatusBar.Panels["Desc"].Text = string.Empty;
            }
        } // end of RefreshByContext

        /// <summary>
        /// This method execute cursor change on the all parts of this custom view. 
        /// </summary>
        /// <param name="sender"> This parameter used for compare with the all parts</param>
        /// <param name="e">CursorChangeEventArgs e We must send this event into a DoCursorChange method. This method change "it is a initiatode of cursor" flag </param>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            // We give the same information for every part.
            DoCursorChange(panel.topL, e);
            // Each call routes through DoCursorChange, where the part that started the change is
            // skipped.
            DoCursorChange(panel.topR, e);
            DoCursorChange(panel.bottomL, e);
            DoCursorChange(panel.bottomR, e);

        } // end of CursorChange

        /// <summary>
        /// Executes cursor change. Method can controled to a wich part sends information.
        /// </summary>
        /// <param name="place">Controlable part identificator</param>
        /// <param name="e">CursorChangeEventArgs e We must send this event into a DoCursorChange method. This method change "it is a initiatode of cursor" flag</param>
        public void DoCursorChange(CustomViewHolderControl.panel place, CursorChangeEventArgs e)
        {
            // Uses the same place-to-panel mapping as InitContent, so in vertical layout topR
            // reaches panelBL and bottomL reaches panelTR.
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            DoCursor(panelTL, e);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoCursor(panelTR, e);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoCursor(panelBL, e);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoCursor(panelBL, e);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoCursor(panelTR, e);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            DoCursor(panelBR, e);
                        }
                        break;
                    }
            } // end of switch
        } // end of DoCursorChange

        private void DoCursor(Panel panel, CursorChangeEventArgs e)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                // The part that raised the cursor change has itIsInitiatorOfUpdateCursor set and
                // is skipped, so the change is not fed back into it. The other parts get a null
                // sender.
                if (! holder.itIsInitiatorOfUpdateCursor)
                {
                    holder.CursorChange(null, e);
                }
            }
        } // end of DoCursor

        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            // Each call routes through DoSetDisplayData with the same place mapping; the initiator
            // check is made in DoDisplayData.
            DoSetDisplayData(panel.topL, value, holder);
            DoSetDisplayData(panel.topR, value, holder);
            DoSetDisplayData(panel.bottomL, value, holder);
            DoSetDisplayData(panel.bottomR, value, holder);

        }



        /// <summary>
        /// Execute SetDisplayData on one of the part.
        /// </summary>
        /// <param name="place">Part identification</param>
        /// <param name="value">Displaydata flag for next call refresh</param>
        /// <param name="holder"> we need initator for correct set displaydata with going to cicle.</param>
        public void DoSetDisplayData(CustomViewHolderControl.panel place, bool value, BaseHolderControl holder)
        {
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            DoDisplayData(panelTL, value, holder);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoDisplayData(panelTR, value, holder);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoDisplayData(panelBL, value, holder);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoDisplayData(panelBL, value, holder);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoDisplayData(panelTR, value, holder);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            DoDisplayData(panelBR, value, holder);
                        }
                        break;
                    }
            } // end of switch
        } // end of DoSetDisplayData

        private void DoDisplayData(Panel panel, bool value, BaseHolderControl holderInit)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                // Forwards only when an initiator is given and this part is not that initiator;
                // the part is called with a null initiator. With holderInit null, no part receives
                // the flag.
                if (holderInit != null && ! holder.Equals(holderInit))
                {
                    holder.SetDisplayData(value, null);
                }
            }
        } // end of DoDisplayData
        #endregion Format



        #region Drawings

        public override void StartEdit()
        {
        }

        /// <summary>
        /// EndEdit is forwarded to the first holder of each non-empty panel.
        /// </summary>
        public override void EndEdit()
        {
            if (panelTL.Controls.Count > 0)
            {
                EndEditPanel(panelTL);
            }

            if (panelTR.Controls.Count > 0)
            {
                EndEditPanel(panelTR);
            }

            if (panelBL.Controls.Count > 0)
            {
                EndEditPanel(panelBL);
            }

            if (panelBR.Controls.Count > 0)
            {
                EndEditPanel(panelBR);
            }
        }

        private void EndEditPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                holder.EndEdit();
            }
        }

        #endregion Drawings



        #region Display and Refresh By Content
        /// <summary>
        /// Method refreshes all parts of the custom view.
        /// </summary>
        public override void DoDisplay()
        {
            // Parts are displayed in logical order TL, TR, BL, BR. After any part whose action key
            // is RelativePricePanel, Application.DoEvents lets pending window messages run before
            // the next part starts.
            DoDisplayPart(panel.topL);
            if (ItIsIca32Chart(panel.topL))
            {
                Application.DoEvents();
            }

            DoDisplayPart(panel.topR);
            if (ItIsIca32Chart(panel.topR))
            {
                Application.DoEvents();
            }

            DoDisplayPart(panel.bottomL);
            if (ItIsIca32Chart(panel.bottomL))
            {
                Application.DoEvents();
            }

            DoDisplayPart(panel.bottomR);
            if (ItIsIca32Chart(panel.bottomR))
            {
                Application.DoEvents();
            }

            if (action != null)
            {
                try
                {
                    string mainGuid = action.mainGUID;
                    // For one specific action GUID the row splitter is moved to 60% of the pad's
                    // height, for example 799 * 0.6 = 479 pixels. Any exception raised while
                    // reading the GUID or setting the distance is swallowed.
                    if (mainGuid == "Name5a207103b37043f5a92ef1699df7f230")
                    {
                        splitContainerPad.SplitterDistance = (int)(splitContainerPad.Height * 0.6);
                    }
                }
                catch (Exception)
                { }
            }

            // Shows the grid and brings it in front of screenPanel, which is docked to fill the
            // same area.
            splitContainerPad.Visible = true;
            splitContainerPad.BringToFront();
        } // end of DoDisplay

        /// <summary>
        /// Method show on screen content that defined in the current ActionDescription
        /// </summary>
        public void DisplayParts()
        {
            // Unlike the other loops, DoEvents also runs unconditionally after the first part.
            DisplayPart(panel.topL, action);
            Application.DoEvents();
            if (ItIsIca32Chart(panel.topL))
            {
                Application.DoEvents();
            }

            DisplayPart(panel.topR, action);
            if (ItIsIca32Chart(panel.topR))
            {
                Application.DoEvents();
            }

            DisplayPart(panel.bottomL, action);
            if (ItIsIca32Chart(panel.bottomL))
            {
                Application.DoEvents();
            }

            DisplayPart(panel.bottomR, action);
            if (ItIsIca32Chart(panel.bottomR))
            {
                Application.DoEvents();
            }

            splitContainerPad.Visible = true;
            splitContainerPad.BringToFront();
        } // end of DisplayParts

        public void ClearDrawings()
        {
            // Each call clears the drawings of one place's part through DoClearDrawingsPanel;
            // parts without a drawing layer are skipped.
            DoClearDrawingsPart(panel.topL);
            DoClearDrawingsPart(panel.topR);
            DoClearDrawingsPart(panel.bottomL);
            DoClearDrawingsPart(panel.bottomR);
        } // end of ClearDrawings

        /// <summary>
        /// Method execute refreshing of itself parts as sum of refreshing of all   holders that defined in ActionDescription
        /// </summary>
        public void DoRefreshByContext()
        {
            // Same pacing as DoDisplay, but each part is refreshed through RefreshByContext
            // instead of DoDisplay.
            DoRefreshByContextPart(panel.topL);
            if (ItIsIca32Chart(panel.topL))
            {
                Application.DoEvents();
            }

            DoRefreshByContextPart(panel.topR);
            if (ItIsIca32Chart(panel.topR))
            {
                Application.DoEvents();
            }

            DoRefreshByContextPart(panel.bottomL);
            if (ItIsIca32Chart(panel.bottomL))
            {
                Application.DoEvents();
            }

            DoRefreshByContextPart(panel.bottomR);
            if (ItIsIca32Chart(panel.bottomR))
            {
                Application.DoEvents();
            }

            splitContainerPad.Visible = true;
            splitContainerPad.BringToFront();
        } // end of DoRefreshByContext

        private bool ItIsIca32Chart(panel place)
        {
            bool returned = false;
            switch (place)
            {
                // Uses the same place-to-panel mapping as the other switches; an empty panel
                // yields false.
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            returned = ItIsIca32ChartPanel(panelTL);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        returned = ItIsIca32ChartPanel(panelTR);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        returned = ItIsIca32ChartPanel(panelBL);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        returned = ItIsIca32ChartPanel(panelBL);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        returned = ItIsIca32ChartPanel(panelTR);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            returned = ItIsIca32ChartPanel(panelBR);
                        }
                        break;
                    }
            } // end of switch

            return returned;
        } // end of ItIsIca32Chart

        private bool ItIsIca32ChartPanel(Panel panel)
        {
            bool returned = false;
            BaseHolderControl holder = null;
            // Reads Controls[0] without a count check; every caller checks Controls.Count first.
            holder = (BaseHolderControl)panel.Controls[0];
            string key = holder.action.keyOfHolder;
            // True only when the holder's action key is exactly RelativePricePanel. Display loops
            // then pump messages after that part, and PrintTo leaves it out.
            if (key == "RelativePricePanel")
            {
                returned = true;
            }

            return returned;
        } // end of ItIsIca32ChartPanel

        /// <summary>
        /// Method init all information in parts of the control.
        /// </summary>
        /// <param name="ad"></param>
        public override void InitState(ActionDescription ad)
        {
            // The ad argument is passed down, but InitPanelState initializes each part from its
            // own holder.action.
            InitPartState(panel.topL, ad);
            InitPartState(panel.topR, ad);
            InitPartState(panel.bottomL, ad);
            InitPartState(panel.bottomR, ad);
        } // end of InitState

        public override void Clear()
        {
            // The description is dropped first, so ClearPanel disposes the holders without editing
            // description rows; base.Clear runs last.
            viewDescription = null;
            ClearPanel(panel.topL);
            ClearPanel(panel.bottomL);
            ClearPanel(panel.topR);
            ClearPanel(panel.bottomR);
            base.Clear();
        }

        /// <summary>
        /// Method init won part of a custom view
        /// </summary>
        /// <param name="place">identification of a current control</param>
        /// <param name="ad">description of a custom view</param>
        public void InitPartState(CustomViewHolderControl.panel place, ActionDescription ad)
        {
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            InitPanelState(panelTL, ad);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        InitPanelState(panelTR, ad);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        InitPanelState(panelBL, ad);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        InitPanelState(panelBL, ad);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        InitPanelState(panelTR, ad);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            InitPanelState(panelBR, ad);
                        }
                        break;
                    }
            } // end of switch
        } // end of InitPartState

        private void InitPanelState(Panel panel, ActionDescription ad)
        {
            BaseHolderControl holder = null;

            // After InitState, activePanelOnLoadTime holds the last non-empty panel initialized,
            // in logical order.
            this.activePanelOnLoadTime = panel;

            holder = (BaseHolderControl)panel.Controls[0];

            // The part receives the grid's own context object rather than a Clone as in the
            // display paths.
            holder.context = this.context;

            holder.InitState(holder.action);
        } // end of InitPanelState

        /// <summary>
        /// Method show content of a part. This method used after Increase/Decrease Scale or after refresh
        /// of a custom view content in a different request.
        /// </summary>
        /// <param name="place">Place of  a partof a custom view</param>
        /// <param name="ad">Action description</param>
        public void DisplayPart(panel place, ActionDescription ad)
        {
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            DisplayPanel(panelTL, ad);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DisplayPanel(panelTR, ad);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DisplayPanel(panelBL, ad);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DisplayPanel(panelBL, ad);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DisplayPanel(panelTR, ad);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            DisplayPanel(panelBR, ad);
                        }
                        break;
                    }
            } // end of switch
        } // end of DisplayPart

        private void DisplayPanel(Panel panel, ActionDescription ad)
        {
            BaseHolderControl holder = null;
            // Only a control named exactly ad.mainGUID is displayed. A panel whose holder has
            // another name is left unchanged.
            if (panel.Controls.ContainsKey(ad.mainGUID))
            {
                holder = (BaseHolderControl)panel.Controls[ad.mainGUID];
                // The part gets a Clone of the grid's context and the current palette before
                // Display runs.
                holder.context = this.context.Clone();
                holder.SetThemesAndColorPalette();
                holder.Display(ad);
            }
        } // end of DisplayPanel

        /// <summary>
        /// Executes refresh on current part.
        /// </summary>
        /// <param name="panel"> part fpr action </param>
        private void DoDisplayPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                // Records this panel as the active one while its part loads.
                activePanelOnLoadTime = panel;
                holder = (BaseHolderControl)panel.Controls[0];

                // The part's chart range is overwritten from its action before redisplay.
                holder.panel1_mainChartMin = holder.action.mainChartMin;
                holder.panel1_mainChartMax = holder.action.mainChartMax;

                // The palette is applied before display so the part redraws with the current
                // colours.
                holder.SetThemesAndColorPalette();

                holder.context = this.context.Clone();

                // Any holder other than CustomChartIAFundamentalHistoryHolder recomputes its
                // history interval from the new context and redraws. That type instead gets
                // Display with an action looked up by a fixed GUID.
                if (holder as CustomChartIAFundamentalHistoryHolder == null)
                {
                    holder.SetHistoryInterval(true);
                    holder.DoDisplay(); // refresh 
                }
                else
                {
                    holder.Display(mainForm.executeManager.GetActionByGUID("Namec333cd9a822946a08b72379cdc60d842"));
                }
            }
        } // end of DoDisplayPanel

        private void DoRefreshByContextPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                holder.SetThemesAndColorPalette();
                holder.context = context.Clone();
                // false keeps the part from adding its own history entry; the grid records one in
                // RefreshByContext.
                holder.RefreshByContext(false);
            }
        } // end of DoRefreshByContextPanel

        private void DoClearDrawingsPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                // Parts without a drawing layer are skipped.
                if (holder.zrsDrawings != null)
                {
                    holder.zrsDrawings.ClearDrawings();
                }
            }
        } // end of DoClearDrawingsPanel

        public void DoRefreshByContextPart(panel place)
        {
            // Same place-to-panel mapping as InitContent; an empty target panel does nothing.
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            DoRefreshByContextPanel(panelTL);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoRefreshByContextPanel(panelTR);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoRefreshByContextPanel(panelBL);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoRefreshByContextPanel(panelBL);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoRefreshByContextPanel(panelTR);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            DoRefreshByContextPanel(panelBR);
                        }
                        break;
                    }
            } // end of switch
        } // end of DoRefreshByContextPart

        public void DoClearDrawingsPart(panel place)
        {
            // Same place-to-panel mapping as InitContent; an empty target panel does nothing.
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            DoClearDrawingsPanel(panelTL);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoClearDrawingsPanel(panelTR);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoClearDrawingsPanel(panelBL);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoClearDrawingsPanel(panelBL);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoClearDrawingsPanel(panelTR);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            DoClearDrawingsPanel(panelBR);
                        }
                        break;
                    }
            } // end of switch
        } // end of DoClearDrawingsPart

        /// <summary>
        /// Refresh of data after change scale or something else. Used in the case if actionDescription == null.
        /// </summary>
        /// <param name="place">Part identification</param>
        public void DoDisplayPart(panel place)
        {
            // Same place-to-panel mapping as InitContent; each non-empty target panel goes through
            // DoDisplayPanel.
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            DoDisplayPanel(panelTL);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoDisplayPanel(panelTR);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoDisplayPanel(panelBL);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoDisplayPanel(panelBL);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoDisplayPanel(panelTR);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            DoDisplayPanel(panelBR);
                        }
                        break;
                    }
            } // end of switch
        } // end of DoDisplayPart

        #endregion Display and Refresh By Content



        #region Helper Methods
        /// <summary>
        /// Execute ClearMethod
        /// </summary>
        /// <param name="where">place where need execute clear</param>
        public void ClearPanel(CustomViewHolderControl.panel where)
        {
            // Blanks the stored GUID for the logical place in description row 0, which must exist.
            // UpdatePartView's null-guid lookup then no longer finds the removed holder's GUID.
            if (viewDescription != null)
            {
                DataTable customView = viewDescription.Tables["customView"];
                if (customView != null)
                {
                    switch (where)
                    {
                        case panel.topL:
                            {
                                customView.Rows[0]["topLeftGUID"] = string.Empty;
                                break;
                            }
                        case panel.topR:
                            {
                                customView.Rows[0]["topRightGUID"] = string.Empty;
                                break;
                            }
                        case panel.bottomL:
                            {
                                customView.Rows[0]["bottomLeftGUID"] = string.Empty;
                                break;
                            }
                        case panel.bottomR:
                            {
                                customView.Rows[0]["bottomRightGUID"] = string.Empty;
                                break;
                            }
                    }
                }
            }

            // The physical panel is chosen with the same orientation mapping as InitContent.
            if (where == panel.topL)
            {
                if (panelTL.Controls.Count > 0)
                {
                    ClearPartPanel(panelTL);
                }
            }

            if (where == panel.topR)
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            if (panelTR.Controls.Count > 0)
                            {
                                ClearPartPanel(panelTR);
                            }
                            break;
                        } // end Horizontal
                    case Orientation.Vertical:
                        {
                            if (panelBL.Controls.Count > 0)
                            {
                                ClearPartPanel(panelBL);
                            }
                            break;
                        } // end Vertical
                }
            }

            if (where == panel.bottomL)
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            if (panelBL.Controls.Count > 0)
                            {
                                ClearPartPanel(panelBL);
                            }
                            break;
                        } // end Horizontal
                    case Orientation.Vertical:
                        {
                            if (panelTR.Controls.Count > 0)
                            {
                                ClearPartPanel(panelTR);
                            }
                            break;
                        } // end Vertical
                }
            }

            if (where == panel.bottomR)
            {
                if (panelBR.Controls.Count > 0)
                {
                    ClearPartPanel(panelBR);
                }
            }
        } // end of ClearPanel

        private void ClearPartPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            // Iterates backwards because each Remove shifts later controls down; a forward loop
            // would skip every other holder when a panel holds several. Each holder is cleared,
            // detached, then disposed.
            for (int i = panel.Controls.Count - 1; i >= 0; i--)
            {
                holder = (BaseHolderControl)panel.Controls[i];
                holder.Clear();
                panel.Controls.Remove(holder);
                holder.Dispose();
                holder = null;
            }
        } // end of ClearPartPanel
        #endregion Helper Methods



        #region Resize and Move Splitters
        /// <summary>
        /// These methods are very simple. We only save splitters position. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitContainerPad_Resize(object sender, EventArgs e) // correct splitter position after resizing spit container
        {
            // Reapplies the stored ratio after a size change: ratio 0.5 on a 600-pixel-high pad
            // gives 300. A pad of 40 pixels or less, or one with a collapsed half, is left alone,
            // and any exception from setting SplitterDistance is swallowed.
            try
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            if (splitContainerPad.Height > 40 && !splitContainerPad.Panel1Collapsed && !splitContainerPad.Panel2Collapsed)
                            {
                                splitContainerPad.SplitterDistance = (int)(splitContainerPad.Height * spliter1RelativePosition);
                            }
                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            if (splitContainerPad.Width > 40 && !splitContainerPad.Panel1Collapsed && !splitContainerPad.Panel2Collapsed)
                            {
                                splitContainerPad.SplitterDistance = (int)(splitContainerPad.Width * spliter1RelativePosition);
                            }
                            break;
                        } // end of Vertical
                } // end of switch
            }
            catch (Exception)
            { }  // end of Resize
        } // end of splitContainerPad_Resize



        private void splitContainerTop_SplitterMoved(object sender, SplitterEventArgs e) // correct splitter position after move. We have to save information about position.
        {
            try
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            // Stores the new position as a fraction of the container's width
                            // (Horizontal) or height (Vertical), e.g. 300 / 903 ≈ 0.332. The
                            // Resize handler later multiplies it back, so the split keeps its
                            // proportion.
                            spliter2RelativePosition = Convert.ToDouble(splitContainerTop.SplitterDistance) / splitContainerTop.Width;
                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            spliter2RelativePosition = Convert.ToDouble(splitContainerTop.SplitterDistance) / splitContainerTop.Height;
                            break;
                        } // end of Vertical
                } // end of switch
            }
            catch (Exception) { } // end of try catch

        } // end of splitContainerTop_SplitterMoved

        /// <summary>
        /// Same as the top handler, for splitContainerBottom, feeding spliter3RelativePosition.
        /// </summary>
        private void splitContainerBottom_SplitterMoved(object sender, SplitterEventArgs e) // correct splitter position after move. We have to save information about position.
        {
            try
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            spliter3RelativePosition = Convert.ToDouble(splitContainerBottom.SplitterDistance) / splitContainerBottom.Width;
                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            spliter3RelativePosition = Convert.ToDouble(splitContainerBottom.SplitterDistance) / splitContainerBottom.Height;
                            break;
                        } // end of vertical
                } // end of switch
            }
            catch (Exception) { } // end of try catch
        } // end of splitContainerBottom_SplitterMoved

        /// <summary>
        /// The pad divides by height in Horizontal and by width in Vertical, the opposite axis from
        /// the inner containers, because its orientation is the opposite one.
        /// </summary>
        private void splitContainerPad_SplitterMoved(object sender, SplitterEventArgs e) // correct splitter position after move. We have to save information about position.
        {
            try
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            spliter1RelativePosition = Convert.ToDouble(splitContainerPad.SplitterDistance) / splitContainerPad.Height;
                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            spliter1RelativePosition = Convert.ToDouble(splitContainerPad.SplitterDistance) / splitContainerPad.Width;
                            break;
                        } // end of vertical
                } // end of switch
            }
            catch (Exception) { } // end of try catch

        } // end of splitContainerPad_SplitterMoved

        /// <summary>
        /// Unlike the pad handler, both width and height must exceed 40 pixels before the ratio is
        /// reapplied.
        /// </summary>
        private void splitContainerBottom_Resize(object sender, EventArgs e)  // correct splitter position after resizing spit container
        {
            try
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            if (splitContainerBottom.Width > 40 && splitContainerBottom.Height > 40 && !splitContainerBottom.Panel1Collapsed && !splitContainerBottom.Panel2Collapsed)
                            {
                                splitContainerBottom.SplitterDistance = (int)(splitContainerBottom.Width * spliter3RelativePosition);
                            }
                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            if (splitContainerBottom.Width > 40 && splitContainerBottom.Height > 40 && !splitContainerBottom.Panel1Collapsed && !splitContainerBottom.Panel2Collapsed)
                            {
                                splitContainerBottom.SplitterDistance = (int)(splitContainerBottom.Height * spliter3RelativePosition);
                            }
                            break;
                        } // end of Vertical
                } // end of switch
            }
            catch (Exception)
            { }  // end of Resize
        } // end of splitContainerBottom_Resize

        /// <summary>
        /// Same rule as the bottom handler, for splitContainerTop and spliter2RelativePosition.
        /// </summary>
        private void splitContainerTop_Resize(object sender, EventArgs e) // correct splitter position after resizing spit container
        {
            try
            {
                switch (generalOrientation)
                {
                    case Orientation.Horizontal:
                        {
                            if (splitContainerTop.Width > 40 && splitContainerTop.Height > 40 && !splitContainerTop.Panel1Collapsed && !splitContainerTop.Panel2Collapsed)
                            {
                                splitContainerTop.SplitterDistance = (int)(splitContainerTop.Width * spliter2RelativePosition);
                            }
                            break;
                        } // end of Horizontal
                    case Orientation.Vertical:
                        {
                            if (splitContainerTop.Width > 40 && splitContainerTop.Height > 40 && !splitContainerTop.Panel1Collapsed && !splitContainerTop.Panel2Collapsed)
                            {
                                splitContainerTop.SplitterDistance = (int)(splitContainerTop.Height * spliter2RelativePosition);
                            }
                            break;
                        } // end of Vertical
                }// end of switch

            }
            catch (Exception)
            { }  // end of Resize

        } // end of splitContainerTop_Resize
        #endregion Resize and Move Splitters



        #region Local events
        /// <summary>
        /// DoLocalRequest creat a localRequest. It is initiate from a pan that must done a refres.
        /// In other words we change panel content.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="key">initiator key</param>
        /// <param name="topLeft">If need visible left square then true else false (as usual we have default view)</param>
        /// <param name="topRight">If need visible right square then true else false (as usual we have default view)</param>
        /// <param name="bottomLeft">If need visible left under square then true else false (as usual we have default view)</param>
        /// <param name="bottomRight">If need visible right square then true else false (as usual we have default view)</param>
        public void DoLocalRequest(BaseHolderControl sender, string key, bool topLeft = true, bool topRight = false, bool bottomLeft = false, bool bottomRight = false)
        {
            // Does nothing without a sender or a main form; the cursor is still reset at the end
            // in that case.
            if (sender != null && mainForm != null)
            {
                // Design-time parts show a message and return before the wait cursor is set.
                if (sender.whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    MessageBox.Show("This option disabled in design time.", "Custom Veiws Designer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor = Cursors.WaitCursor;
                bool createNew = true;
                BaseHolderControl holderNew = null;
                BaseHolderControl holderOld = null;
                // The host panel is the sender's parent, so a replacement holder takes the
                // sender's cell.
                Panel panel = (Panel)sender.Parent;
                if (sender.action != null)
                {
                    ActionDescription ad = null;
                    // A key longer than ten characters is looked up as an action GUID, a shorter
                    // one as an action key; a five-character key, for instance, goes to
                    // GetActionByKey.
                    if (key.Length > 10)
                    {
                        ad = mainForm.executeManager.GetActionByGUID(key);
                    }
                    else
                    {
                        ad = mainForm.executeManager.GetActionByKey(key);
                    }

                    if (ad != null)
                    {
                        // A different action replaces the sender; the same action only
                        // reinitializes the sender in place, in the else branch.
                        if (ad.mainGUID != sender.action.mainGUID)
                        {
                            // A holder for this action already left in the panel by an earlier
                            // request is reused instead of creating another. holderOld then stays
                            // null and nothing is removed.
                            if (panel.Controls.ContainsKey(ad.mainGUID))
                            {
                                holderNew = (BaseHolderControl)panel.Controls[ad.mainGUID];
                            }
                            else
                            {
                                mainForm.executeManager.CreateHolder(ad, ref holderNew, ref createNew);
                                if (holderNew != null)
                                {
                                    holderNew.Name = ad.mainGUID;
                                    holderNew.mainForm = mainForm;
                                    // holderOld is read before Add, so it is the panel's current
                                    // front holder and not the new one.
                                    holderOld = (BaseHolderControl) panel.Controls[0];
                                    panel.Controls.Add(holderNew);

                                    // The new holder copies the sender's customHolder, whereI and
                                    // viewState, so later zoom and local requests treat it as
                                    // occupying the sender's cell.
                                    holderNew.InitView(topLeft, topRight, bottomLeft, bottomRight);
                                    holderNew.Dock = DockStyle.Fill;
                                    holderNew.customHolder = sender.customHolder;
                                    holderNew.SetWhoIState(whoIam.partOfCustomView);
                                    holderNew.whereI = sender.whereI;
                                    holderNew.viewState = sender.viewState;
                                }
                            }

                            if (holderNew != null)
                            {
                                // The sender is hidden and cleared both before and after the new
                                // holder's InitState; afterwards only holderNew is visible in the
                                // cell.
                                sender.Visible = false;
                                sender.Clear();

                                holderNew.Visible = true;
                                // The new holder gets a Clone of the grid's context, not of the
                                // sender's.
                                holderNew.context = context.Clone();

                                holderNew.InitState(ad);
                                // BringToFront also moves holderNew to index 0 of panel.Controls,
                                // the slot most forwarding methods read as the part's holder.
                                holderNew.BringToFront();
                                sender.Visible = false;
                                sender.Clear();
                                holderNew.Display(ad);

                            }

                            // Only creating a new holder leads to removing the previous front
                            // holder; Remove detaches it from the panel.
                            if (holderOld != null)
                            {
                                panel.Controls.Remove(holderOld);
                            }
                        }
                        else
                        {
                            // Same action: reinitialize, show only the sender's top-left inner
                            // cell and redisplay. The visibility arguments are not used in this
                            // branch.
                            sender.InitState(ad);
                            sender.InitView(true, false, false, false);
                            sender.Display(ad);
                        }
                    } // end of if (ad != null)
                } // end of if (sender.action != null)
            } // end of if (sender != null && mainForm != null)
            
            Cursor = Cursors.Default;

        } // end of DoLocalRequest

        /// <summary>
        /// Check on the empty content
        /// </summary>
        /// <returns>true if cuntent is empty</returns>
        public bool ItIsEmpty()
        {
            // True only when all four panels hold no controls.
            bool returned = (panelTL.Controls.Count == 0) && (panelTR.Controls.Count == 0) &&
                            (panelBL.Controls.Count == 0) && (panelBR.Controls.Count == 0);
            return returned;
        } // end of ItIsEmpty


        /// <summary>
        /// DoZoom change a view. A little bit easy DoZoom is switcher that call DoZoomIn or DoZoomOut.
        /// </summary>
        /// <param name="sender"></param>
        public void DoZoom(BaseHolderControl sender)
        {
            if (sender != null && mainForm != null)
            {
                if (sender.whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    MessageBox.Show("This option disabled in design time.", "Custom Veiws Designer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Toggles between the two states; any other viewState value does nothing. The new
                // state is set after the zoom call.
                switch (sender.viewState)
                {
                    case BaseHolderControl.ViewState.isNormal:
                        {
                            DoZoomIn(sender);
                            sender.viewState = BaseHolderControl.ViewState.isFullScreen;
                            break;
                        } // end of isNormal
                    case BaseHolderControl.ViewState.isFullScreen:
                        {
                            DoZoomOut(sender);
                            sender.viewState = BaseHolderControl.ViewState.isNormal;
                            break;
                        } // end of isFullScreen
                } // end of switch
            }
        } // end of DoZoom

        /// <summary>
        /// DoZoomIn method maximize one part on a view.
        /// </summary>
        /// <param name="sender"></param>
        public void DoZoomIn(BaseHolderControl sender)
        {
            if (sender != null && mainForm != null)
            {
                if (sender.whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    MessageBox.Show("This option disabled in design time.", "Custom Veiws Designer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Collapses the other row or column in splitContainerPad and the neighbouring half
                // of the same inner container, so only the sender's panel remains. whereI names
                // the physical panel, so this holds in both orientations: bottomLeft hides
                // splitContainerPad.Panel1 and splitContainerBottom.Panel2, leaving panelBL.
                switch (sender.whereI)
                {
                    case BaseHolderControl.whereIam.topLeft:
                        {
                            splitContainerPad.Panel2Collapsed = true;
                            splitContainerTop.Panel2Collapsed = true;
                            break;
                        } // end of topLeft
                    case BaseHolderControl.whereIam.topRight:
                        {
                            splitContainerPad.Panel2Collapsed = true;
                            splitContainerTop.Panel1Collapsed = true;
                            break;
                        } // end of topRight
                    case BaseHolderControl.whereIam.bottomLeft:
                        {
                            splitContainerPad.Panel1Collapsed = true;
                            splitContainerBottom.Panel2Collapsed = true;
                            break;
                        } // end of bottomLeft
                    case BaseHolderControl.whereIam.bottomRight:
                        {
                            splitContainerPad.Panel1Collapsed = true;
                            splitContainerBottom.Panel1Collapsed = true;
                            break;
                        } // end of bottomRight
                } // end of switch
            }
        } // end of DoZoomIn

        /// <summary>
        /// DoZoomOut restore previos panel collapse layaout
        /// </summary>
        /// <param name="sender"></param>
        public void DoZoomOut(BaseHolderControl sender)
        {
            if (sender != null && mainForm != null)
            {
                if (sender.whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    MessageBox.Show("This option disabled in design time.", "Custom Veiws Designer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Rebuilds the collapse state from the visibility flags stored in the description,
                // which InitView applies after re-expanding every half. viewDescription must be
                // set.
                DataTable customView = viewDescription.Tables["customView"];
                DataTable element = viewDescription.Tables["element"];
                topLeftVisible = (("1" == (string)customView.Rows[0]["topLeftVisible"]) ? true : false);
                topRightVisible = (("1" == (string)customView.Rows[0]["topRightVisible"]) ? true : false);
                bottomLeftVisible = (("1" == (string)customView.Rows[0]["bottomLeftVisible"]) ? true : false);
                bottomRightVisible = (("1" == (string)customView.Rows[0]["bottomRightVisible"]) ? true : false);
                this.InitView(topLeftVisible, topRightVisible, bottomLeftVisible, bottomRightVisible);
            }
        } // end of DoZoomOut

        /// <summary>
        /// RestoreNormalZoom restore a normal view size for all views 
        /// </summary>
        public void RestoreNormalZoom()
        {
            // Each call zooms out the full-screen holder, if any, in one place's panel.
            DoRestoreNormalZoom(panel.topL);
            DoRestoreNormalZoom(panel.topR);
            DoRestoreNormalZoom(panel.bottomL);
            DoRestoreNormalZoom(panel.bottomR);
        } // end of RestoreNormalZoom

        /// <summary>
        /// RestoreNormalZoom restore a normal view size for one panel of a part.
        /// </summary>
        /// <param name="place">identificator of a panel</param>
        public void DoRestoreNormalZoom(panel place)
        {
            switch (place)
            {
                case panel.topL:
                    {
                        if (panelTL.Controls.Count > 0)
                        {
                            DoRestorePanelZoom(panelTL);
                        }
                        break;
                    }
                case panel.topR:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoRestorePanelZoom(panelTR);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoRestorePanelZoom(panelBL);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomL:
                    {
                        switch (generalOrientation)
                        {
                            case Orientation.Horizontal:
                                {
                                    if (panelBL.Controls.Count > 0)
                                    {
                                        DoRestorePanelZoom(panelBL);
                                    }
                                    break;
                                } // end Horizontal
                            case Orientation.Vertical:
                                {
                                    if (panelTR.Controls.Count > 0)
                                    {
                                        DoRestorePanelZoom(panelTR);
                                    }
                                    break;
                                } // end Vertical
                        }
                        break;
                    }
                case panel.bottomR:
                    {
                        if (panelBR.Controls.Count > 0)
                        {
                            DoRestorePanelZoom(panelBR);
                        }
                        break;
                    }
            } // end of switch

        } // end of DoRestoreNormalZoom

        /// <summary>
        /// DoRestorePanelZoom call all parts of one panel and restore normal zoom for panel that has a zoome in state
        /// </summary>
        /// <param name="panel"></param>
        private void DoRestorePanelZoom(Panel panel)
        {
            BaseHolderControl holder = null;
            // Stops at the first full-screen holder in the panel; DoZoom then zooms it out and
            // marks it normal.
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                holder = (BaseHolderControl)panel.Controls[i];
                if (holder.viewState == BaseHolderControl.ViewState.isFullScreen)
                {
                    DoZoom(holder);
                    break;
                }
            }
        } // end of DoRestorePanelZoom

        public void SavePartsState(string pathToDescription)
        {
            // Each non-empty panel is asked to save chart settings through SavePanelState.
            if (panelTL.Controls.Count > 0)
            {
                SavePanelState(panelTL, pathToDescription);
            }

            if (panelTR.Controls.Count > 0)
            {
                SavePanelState(panelTR, pathToDescription);
            }

            if (panelBL.Controls.Count > 0)
            {
                SavePanelState(panelBL, pathToDescription);
            }

            if (panelBR.Controls.Count > 0)
            {
                SavePanelState(panelBR, pathToDescription);
            }
        }

        private void SavePanelState(Panel panel, string pathToDescription)
        {
            BaseHolderControl holder = null;
            // Walks the panel's holders in index order and returns at the first hidden holder or
            // at the first holder of one of the three chart types, so at most one holder per panel
            // saves. Holders of other types are passed over.
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                holder = (BaseHolderControl)panel.Controls[i];
                if (holder.Visible == false)
                {
                    return;
                }
                if (holder as FourLineChartEx != null)
                {
                    (holder as FourLineChartEx).SaveCurrentChartsSetings(pathToDescription, panel);
                    return;
                }

                if (holder as CustomChartIAFundamentalHistoryHolder != null)
                {
                    (holder as CustomChartIAFundamentalHistoryHolder).SaveCurrentChartsSetings(null, panel);
                    return;
                }

                if (holder as TechnicalAnalisisHolder != null)
                {
                    (holder as TechnicalAnalisisHolder).SaveCurrentChartsSetings(pathToDescription, panel);
                    return;
                }
            }
        }

        public void UpdateHistoryInterval(ContextBase newContext)
        {
            // Returns when the panels hold exactly one control in total; with several parts every
            // holder is redisplayed for the new context.
            if (panelTL.Controls.Count + panelTR.Controls.Count + panelBL.Controls.Count + panelBR.Controls.Count == 1)
            {
                return;
            }

            if (panelTL.Controls.Count > 0)
            {
                UpdatePanelHistory(panelTL, newContext);
            }

            if (panelTR.Controls.Count > 0)
            {
                UpdatePanelHistory(panelTR, newContext);
            }

            if (panelBL.Controls.Count > 0)
            {
                UpdatePanelHistory(panelBL, newContext);
            }

            if (panelBR.Controls.Count > 0)
            {
                UpdatePanelHistory(panelBR, newContext);
            }
        }

        private void UpdatePanelHistory(Panel panel, ContextBase newContext)
        {
            BaseHolderControl holder = null;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                // Drawings are serialized and cleared before redisplay and restored from that text
                // afterwards, so they come back after the data reload.
                string savedZrsDrawings = string.Empty;
                holder = (BaseHolderControl)panel.Controls[i];

                if (holder.zrsDrawings != null)
                {
                    savedZrsDrawings = holder.zrsDrawings.GetDescription();
                    holder.zrsDrawings.ClearDrawings();
                }

                // The part that started the interval change keeps its context and only redraws.
                // Every other part receives a Clone of newContext and recomputes its interval
                // first.
                if (! holder.itIsInitiatorOfUpdateHistoryInterval)
                {
                    holder.context = newContext.Clone();
                    holder.SetHistoryInterval(true);
                    holder.DoDisplay();
                }
                else
                {
                    holder.DoDisplay();
                }

                if (holder.zrsDrawings != null)
                {
                    holder.zrsDrawings.RestoreFromDescription(savedZrsDrawings);
                }
            }
        } // end of UpdatePanelHistory

        public void InternalRefresh()
        {
            // Repaints the grid, then redisplays the first FourLineChartEx in each panel; holders
            // of other types are not redisplayed.
            this.Refresh();

            if (panelTL.Controls.Count > 0)
            {
                RefreshPanel(panelTL);
            }

            if (panelTR.Controls.Count > 0)
            {
                RefreshPanel(panelTR);
            }

            if (panelBL.Controls.Count > 0)
            {
                RefreshPanel(panelBL);
            }

            if (panelBR.Controls.Count > 0)
            {
                RefreshPanel(panelBR);
            }
        }

        private void RefreshPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                holder = (BaseHolderControl)panel.Controls[i];
                if (holder is FourLineChartEx)
                {
                    (holder as FourLineChartEx).DoDisplay();
                    return;
                }
            }
        } // end of RefreshPanel

        #endregion Local events



        #region CheckIfItWasChang
        public override void CheckIfItWasChanged()
        {
            // Forwards the check to the first holder of each non-empty panel.
            if (panelTL.Controls.Count > 0)
            {
                CheckIfItWasChangedPanel(panelTL);
            }

            if (panelTR.Controls.Count > 0)
            {
                CheckIfItWasChangedPanel(panelTR);
            }

            if (panelBL.Controls.Count > 0)
            {
                CheckIfItWasChangedPanel(panelBL);
            }

            if (panelBR.Controls.Count > 0)
            {
                CheckIfItWasChangedPanel(panelBR);
            }
        } // end of CheckIfItWasChanged

        private void CheckIfItWasChangedPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                holder.CheckIfItWasChanged();
            }
        } // end of CheckIfItWasChangedPanel
        #endregion CheckIfItWasChanged



        #region Print
        /// <summary>
        /// Prints the custom view.
        /// </summary>
        public override void Print(bool addCompanyInfo)
        {
            // Delegates to PrintInternal with false.
            PrintInternal(false);
        } // end of Print

        /// <summary>
        /// Prints the whole custom view on one page.
        /// </summary>
        public void PrintInternal(bool in_addCompanyInfo)
        {
            // saveSize is emptied at the start and again after the job or on error, so PrintTo
            // restores size and dock only while this job's PrintPage is running.
            saveSize = Size.Empty;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Builds the header and footer entries that PrintPage reads at indices 0 and 1.
                PreperePrintContext();

                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);

                // A clone of the main form's printer settings is used when present; otherwise the
                // default page settings are switched to landscape.
                if (mainForm.printerSettings != null)
                {
                    pd.PrinterSettings = (System.Drawing.Printing.PrinterSettings)mainForm.printerSettings.Clone();
                }
                else
                {
                    pd.DefaultPageSettings.Landscape = true;
                }

                #region Check Print To File

                // When pages are combined into one PDF, every job is named document; otherwise it
                // takes the action title.
                pd.DocumentName = (!mainForm.combineToOnePdf) ? action.title : "document";

                #endregion Check Print To File

                // Print runs the whole job and raises PrintPage before it returns; the handler is
                // then detached and the document disposed.
                pd.Print();
                pd.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
                pd.Dispose();
                pd = null;
                saveSize = Size.Empty;
                saveDockStyle = DockStyle.None;

            }
            catch (Exception error)
            {
                saveSize = Size.Empty;
                saveDockStyle = DockStyle.None;
                // Errors are reported and not rethrown; the cursor is reset afterwards on both
                // paths.
                CommonFunctions.ExceptionReport(error, "Try  Print Internal");
            }

            this.Cursor = Cursors.Default;

        } // end of PrintInternal

        /// <summary>
        /// Prepare print context for a better document desing.
        /// </summary>
        public override void PreperePrintContext()
        {
            // Rebuilds printContext from scratch and reloads user settings, so font and footer
            // changes saved elsewhere are picked up.
            printContext.Clear();
            DorteRo.Properties.Settings.Default.Reload();

            BaseContextControl innerContext = mainForm.executeManager.GetContextControl();
            string content1 = string.Empty;
            PrintContextElement cell = null;
            // Entry 0 is the header, with empty text in the header font. PrintPage still draws it
            // and uses its font height for all spacing.
            cell = new PrintContextElement(content1);
            cell.elementFont = DorteRo.Properties.Settings.Default.HeaderFont;
            printContext.Add(cell);

            // Entry 1 is the footer: the user's FooterTitle when StandardHeaderAndFooter is false,
            // otherwise a fixed standard text.
            string content5 = !DorteRo.Properties.Settings.Default.StandardHeaderAndFooter ? DorteRo.Properties.Settings.Default.FooterTitle : "Copyright © 2007-2025 DorteRo, Inc. All Rights reserved.";
            cell = new PrintContextElement(content5);
            cell.elementFont = DorteRo.Properties.Settings.Default.FooterFont;
            printContext.Add(cell);
        } // end of PreperePrintContext

        /// <summary>
        /// Main print fanction
        /// </summary>
        /// <param name="ev">Print envirenment</param>
        public override void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Layout in page units with 22-unit margins. The examples below assume a landscape
            // page 1100 by 850 and a header font height of 16.
            float yPos = 0f;
            float leftMargin = 22f;
            float topMargin = 22f;
            float lineHeight = 8f;
            yPos = topMargin;


            PrintContextElement header = null;

            // Draws only when printContext has an entry at currentPrintContextIndex; HasMorePages
            // is set false at the end in every case, so the job is one page.
            if (currentPrintContextIndex < printContext.Count && printContext.Count > 0)
            {
                int i = 0;
                // print header
                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;

                header = (PrintContextElement)printContext[i];
                // The header font's height sets the vertical spacing used below.
                lineHeight = header.elementFont.GetHeight(ev.Graphics);

                // Header x is half the inner width, moved left by a quarter of the font height per
                // character as an approximate centring. With the empty header it is (1100 - 44) /
                // 2 = 528.
                ev.Graphics.DrawString((string)header.value,
                                       header.elementFont,
                                       System.Drawing.Brushes.Black,
                                       (ev.PageBounds.Width - 2 * leftMargin) / 2 - lineHeight * ((string)header.value).Length / 4,
                                       topMargin + 2,
                                       format);

                format.Alignment = System.Drawing.StringAlignment.Far;
                System.Drawing.Font today = new System.Drawing.Font(header.elementFont.FontFamily, header.elementFont.Size);
                // The date is drawn at the right as short month, two-digit day and four-digit
                // year, at x = 1100 - 44 - 16 * 4 = 992.
                ev.Graphics.DrawString(DateTime.Now.ToString("MMM dd, yyyy"), today,
                                      System.Drawing.Brushes.Black,
                                      ev.PageBounds.Width - 2 * leftMargin - lineHeight * 4,
                                      topMargin + 2, format);
                // print content
                yPos = topMargin + lineHeight * 2;

                // Content box: x = 27, y = 22 + 2 * 16 = 54, width = 1100 - 44 - 25 = 1031, height
                // = 850 - 44 - 16 * 7 = 694.
                Rectangle place = new Rectangle((int)leftMargin + 5,
                                                (int)yPos,
                                                (int)(ev.PageBounds.Width - 2 * leftMargin - 25),
                                                (int)(ev.PageBounds.Height - 2 * topMargin - lineHeight * 7));

                // The current size and dock are saved, then the control is undocked and resized to
                // the content box, so the splitters and parts lay out at print size. PrintTo puts
                // both back afterwards.
                saveSize = new Size(ClientSize.Width, ClientSize.Height);
                saveDockStyle = this.Dock;

                this.Dock = DockStyle.None;
                this.ClientSize = new Size(place.Width, place.Height);

                // PrintTo does not read these four flags; it takes each part's own layout flags.
                PrintTo(ev.Graphics, place, true, false, false, false);
                Application.DoEvents();

                // print footer

                i++;
                // Footer y from the example: 54 + 850 - 44 - 16 * 5 + 2 = 782.
                yPos = yPos + ev.PageBounds.Height - 2 * topMargin - lineHeight * 5 + 2;

                header = (PrintContextElement)printContext[i];
                format.Alignment = System.Drawing.StringAlignment.Near;
                ev.Graphics.DrawString((string)header.value, header.elementFont,
                                          System.Drawing.Brushes.Black, leftMargin + 2, yPos, format);

                format.Alignment = System.Drawing.StringAlignment.Far;
                // The page label is fixed text, since only one page is produced.
                ev.Graphics.DrawString("Page 1", header.elementFont, System.Drawing.Brushes.Black, leftMargin + ev.PageBounds.Width - 2 * leftMargin - 50, yPos, format);

                // draw frame
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
                // Frame at 22,22 with size 1100 - 44 - 20 = 1036 by 850 - 44 - 20 = 786.
                Rectangle frame = new Rectangle((int)leftMargin,
                                                (int)topMargin,
                                                (int)(ev.PageBounds.Width - 2 * leftMargin - 20),
                                                (int)(ev.PageBounds.Height - 2 * topMargin - 20));

                ev.Graphics.DrawRectangle(pen, frame);
                pen.Dispose();
            }

            ev.HasMorePages = false;
        } // end of PrintPage

        /// <summary>
        /// Prints into a graphic a whole custom view area using a graphics class that sent into a parameters of a method with corrdinats for render.
        /// </summary>
        /// <param name="graphics">graphic class instance</param>
        /// <param name="place"> area where to print </param>
        /// <param name="topLeft">Key that responsible for printing on string situation in whole area</param>
        /// <param name="topRight">Key that responsible for printing on topRight situation in whole area</param>
        /// <param name="bottomLeft">Key that responsible for printing on bottomLeft situation in whole area</param>
        /// <param name="bottomRight">Key that responsible for printing on bottomRight situation in whole area</param>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                // These flags are overwritten for each part by its GetCurrentViewLayout and then
                // passed to that part's PrintTo.
                bool tL = true;
                bool tR = false;
                bool bL = false;
                bool bR = false;

                Rectangle subPlace = Rectangle.Empty;
                BaseHolderControl holder = null;
                // Each part is drawn at the offset its panel has on screen. With panelTL 515 by
                // 347, panelTR starts at place.X + 515 and the bottom row at place.Y + 347.
                if (generalOrientation == Orientation.Horizontal)
                {
                    // Empty panels and parts whose action key is RelativePricePanel are not
                    // printed.
                    if (panelTL.Controls.Count > 0 && ! ItIsIca32Chart(panel.topL)) // ordinery situation
                    {
                        subPlace = new Rectangle(place.X, place.Y, panelTL.Width, panelTL.Height);
                        holder = (BaseHolderControl)panelTL.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }

                    subPlace = Rectangle.Empty;
                    if (panelTR.Controls.Count > 0 && !ItIsIca32Chart(panel.topR)) // ordinery situation
                    {
                        subPlace = new Rectangle(place.X + panelTL.Width, place.Y, panelTR.Width, panelTR.Height);
                        holder = (BaseHolderControl)panelTR.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }

                    subPlace = Rectangle.Empty;
                    if (panelBL.Controls.Count > 0 && !ItIsIca32Chart(panel.bottomL))
                    {
                        // The bottom row starts below panelTL's height, and panelBR is moved right
                        // by panelBL's width.
                        subPlace = new Rectangle(place.X, place.Y + panelTL.Height, panelBL.Width, panelBL.Height);
                        holder = (BaseHolderControl)panelBL.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }

                    subPlace = Rectangle.Empty;
                    if (panelBR.Controls.Count > 0 && !ItIsIca32Chart(panel.bottomR))
                    {
                        subPlace = new Rectangle(place.X + panelBL.Width, place.Y + panelTL.Height, panelBR.Width, panelBR.Height);
                        holder = (BaseHolderControl)panelBR.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }
                } // end of Horizontal
                else // end Horizontal 
                {
                    // Vertical order follows the columns. panelBL (top of the right column) is
                    // offset by panelTL's width, panelTR (bottom of the left column) by panelTL's
                    // height, and panelBR by panelTL's width and panelBL's height.
                    if (panelTL.Controls.Count > 0 && !ItIsIca32Chart(panel.topL))
                    {
                        subPlace = new Rectangle(place.X, place.Y, panelTL.Width, panelTL.Height);
                        holder = (BaseHolderControl)panelTL.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }

                    subPlace = Rectangle.Empty;
                    if (panelBL.Controls.Count > 0 && !ItIsIca32Chart(panel.bottomL))
                    {
                        subPlace = new Rectangle(place.X + panelTL.Width, place.Y, panelBL.Width, panelBL.Height);
                        holder = (BaseHolderControl)panelBL.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }

                    subPlace = Rectangle.Empty;
                    if (panelTR.Controls.Count > 0 && ! ItIsIca32Chart(panel.topR))
                    {
                        subPlace = new Rectangle(place.X, place.Y + panelTL.Height, panelTR.Width, panelTR.Height);
                        holder = (BaseHolderControl)panelTR.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }

                    subPlace = Rectangle.Empty;
                    if (panelBR.Controls.Count > 0 && ! ItIsIca32Chart(panel.bottomR))
                    {
                        subPlace = new Rectangle(place.X + panelTL.Width, place.Y + panelBL.Height, panelBR.Width, panelBR.Height);
                        holder = (BaseHolderControl)panelBR.Controls[0];
                        PrintHolderTo(graphics, ref tL, ref tR, ref bL, ref bR, ref subPlace, holder);
                    }
                } // end of Vertical

                // Puts back the dock and size saved in PrintPage; outside a print job saveSize is
                // Empty and nothing changes.
                if (saveSize != Size.Empty)
                {
                    this.Dock = saveDockStyle;
                    this.ClientSize = saveSize;
                }
            }
            catch (Exception)
            { }
        } // end of PrintTo

        private static void PrintHolderTo(Graphics graphics, ref bool tL, ref bool tR, ref bool bL, ref bool bR, ref Rectangle subPlace, BaseHolderControl holder)
        {
            // BrowserHolder parts are skipped. For the others, the layout flags are read from the
            // part before it prints into subPlace.
            if (holder as BrowserHolder == null)
            {
                holder.GetCurrentViewLayout(ref tL, ref tR, ref bL, ref bR);
                PrintPart(graphics, tL, tR, bL, bR, subPlace, holder);
            }
        } // end of PrintHolderTo

        private static void PrintPart(Graphics graphics, bool tL, bool tR, bool bL, bool bR, Rectangle subPlace, BaseHolderControl holder)
        {
            if (holder as BrowserHolder == null)
            {
                holder.PrintTo(graphics, subPlace, tL, tR, bL, bR);
            }
        } // end of PrintPart

        private void PrintToPanel(Panel panel)
        {
            BaseHolderControl holder = null;
            if (panel.Controls.Count > 0)
            {
                holder = (BaseHolderControl)panel.Controls[0];
                holder.EndEdit();
            }
        } // end of PrintToPanel
        #endregion Print
    } // end of class
}
