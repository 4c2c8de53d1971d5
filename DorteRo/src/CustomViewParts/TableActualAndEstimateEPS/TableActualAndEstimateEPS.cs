/*
 * Shows a seven-row table of quarterly and yearly EPS values for the ticker in the shared context,
 * with one column per fiscal year and estimated cells recoloured. InitState sizes the sheet from
 * settings, clears it and builds a fresh request manager. Display or RefreshByContext then runs
 * DoDisplay, which sends two web requests and, only when both succeed, reads the quarterly date
 * range, trims every series to baseDate and asks calcManager for the compound quarterly and
 * 12-month series that FillSpread_ActualAndEstimated writes. The fill trims the sheet to the used
 * columns and calls rightPanel_Resize, which fits the table to the panel by zooming. The History
 * menu items set baseDate and the context's history period, save and share the context, and
 * redraw; that period also round-trips through the view-state description methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Steema.TeeChart;
using DorteRo;
using System.Text;
using DorteRo.Constants;
using DorteRo.BaseControls;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using System.Resources;

namespace DorteRo.CustomViewParts.TableActualAndEstimateEPS
{
    /// <summary>
    /// A holder control whose spread lays out one fiscal year per column from column 2 on. Rows are
    /// the year header (0), the yearly total (1), the year-on-year growth (2) and fiscal quarters
    /// one to four (3 to 6).
    /// </summary>
    public class TableActualAndEstimateEPS : BaseHolderControl
    {
        /// <summary>
        /// Owns the toolbar manager, image list and context menu created with it, and is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds a single toolbar, reached everywhere as Toolbars[0]: its dock side is set in
        /// SetToolbarOnPlace and its width feeds GetMinimumDimention and
        /// CorrectButtonsCaptionsOnToolBar.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// The appearance Image numbers set on the toolbar tools are indexes into this list.
        /// </summary>
        private System.Windows.Forms.ImageList imageListTools;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Label rightLabel;
        /// <summary>
        /// Its sheet 0 is the only sheet read or written. Columns 0 and 1 carry the row labels and
        /// are frozen, so the year columns scroll past them.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
        /// <summary>
        /// Serves as both the spread's right-click menu and the menu shown next to the History
        /// toolbar button.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;

        /// <summary>
        /// Label given to one of the raw series in FormatLocalRawTSRequest; the other labels there
        /// are inline strings.
        /// </summary>
        private const String consensusName = "Consensus";
        /// <summary>
        /// Pixels kept free across the panel width when rightPanel_Resize caps the spread width.
        /// </summary>
        int leftRightMinMargin = 10;
        /// <summary>
        /// Turns the key and label lists of FormatLocalRawTSRequest into the raw time-series
        /// request text.
        /// </summary>
        PriceActions.OverlaysWrapper overlaysWrapper = new PriceActions.OverlaysWrapper();

        /// <summary>
        /// Replaced by InitRequests on every InitState and RefreshByContext. DoDisplay uses it
        /// directly, so one of those must run before the first display.
        /// </summary>
        private KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;

        /// <summary>
        /// Created once in the constructor and asked by correctTopView for the compound quarterly
        /// and 12-month series.
        /// </summary>
        KeyStats.EarningsPerShare.EPSCalculatorManager calcManager;

        /// <summary>
        /// Copied into context.HistoryFrequency when a History item is picked.
        /// RestoreCurrentViewStateFromDescription may replace it for dated or unknown periods.
        /// </summary>
        KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;

        /// <summary>
        /// Cutoff passed to ClearDataByBaseDate; points before it are removed from the loaded
        /// series before the table is built.
        /// </summary>
        DateTime baseDate = DateTime.Now;
        /// <summary>
        /// Both are replaced by InitBaseDate with the newest and oldest quarterly dates and bound
        /// the date picker in setBaseDateToolStripMenuItem_Clicked.
        /// </summary>
        DateTime minDate = DateTime.Now;
        DateTime maxDate = DateTime.Now;

        /// <summary>
        /// The last filled column. A value of 1 means no year column yet, since columns 0 and 1
        /// hold labels.
        /// </summary>
        int lastUsedColumn = 1;

        /// <summary>
        /// Reference height for the zoom in rightPanel_Resize.
        /// </summary>
        double startH = 140;
        /// <summary>
        /// These two match the designer's default column width and row height; changing the sheet
        /// defaults needs these changed too.
        /// </summary>
        double startColW = 50;
        double startRowH = 15;

        /// <summary>
        /// The frequency starts as monthly, so both switch branches set the same standard monthly
        /// base date.
        /// </summary>
        public TableActualAndEstimateEPS()
        {
            // Must run first, because every later step reads controls that it creates.
            InitializeComponent();

            switch (frequency)
            {
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
                    {
                        baseDate = ConstantsHolder.standardMonthlyBaseDate;
                        break;
                    }
                default:
                    {
                        baseDate = ConstantsHolder.standardMonthlyBaseDate;
                        break;
                    }
            };

            // The manager lives as long as the control; only requestManager is recreated per load.
            calcManager = new KeyStats.EarningsPerShare.EPSCalculatorManager();

            // SetThemesAndColorPalette at the end of the constructor overwrites this colour with
            // the palette back colour.
            rightPanel.BackColor = Properties.Settings.Default.GeneralBackColor;

            // Needs whoI, so the dock side reflects the holder role known at construction time.
            SetToolbarOnPlace();
            // Records the toolbar width once, after the toolbar has been docked.
            CorrectButtonsCaptionsOnToolBar();

            // History items are wired here, not in the designer code, and all go to
            // setHistoryBaseDateToolStripMenuItem_Clicked.
            year1ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            // Settings override the designer visibility of the 20, 25 and 30 year items.
            years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;

            years20ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            // Custom and Default share the same handler; the handler tells them apart by the menu
            // item Tag.
            customToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            // Runs last so the palette wins over the designer and settings colours set above.
            SetThemesAndColorPalette();
        }

        /// <summary>
        /// Reports always dock the toolbar on top. Otherwise the setting decides, and an unknown
        /// value docks it right. This needs the toolbar created by InitializeComponent.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            // A report holder ignores the ActionbuttonsOnPage setting.
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            }
            else
            {
                // The setting is stored as an integer and cast to the enum, so a value outside the
                // enum takes the default branch.
                switch ((BaseControls.BaseHolderControl.ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case BaseHolderControl.ActionbuttonsOnPage.onTop:
                        {
                            ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                            break;
                        }
                    case DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage.onRight:
                        {
                            ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                            break;
                        }
                    default:
                        {
                            ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Disposes the component container before the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        ///Required method for Designer support - do not modify 
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBarActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("In");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Out");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Def");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartZoom");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableActualAndEstimateEPS));
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType26 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType27 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType28 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType29 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType30 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType31 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType32 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType33 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType34 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType35 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType36 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType37 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType38 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType39 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType40 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType41 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType42 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType43 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType44 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType45 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType46 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType47 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType48 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType49 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType50 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType51 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType52 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType53 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType54 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType55 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType56 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType57 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType58 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType59 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType60 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType61 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType62 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType63 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType64 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType65 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType66 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType67 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType68 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType69 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType70 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType71 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType72 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType73 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType74 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType75 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType76 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType77 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType78 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType79 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType80 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType81 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType82 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType83 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType84 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType85 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType86 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType87 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType88 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType89 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType90 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType91 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType92 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType93 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType94 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType95 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType96 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType97 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType98 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType99 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType100 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType101 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListTools = new System.Windows.Forms.ImageList(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.rightLabel = new System.Windows.Forms.Label();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.year1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            this.rightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.contextMenuStripChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // frequencyToolStripMenuItem
            // 
            this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monthlyToolStripMenuItem});
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.frequencyToolStripMenuItem.Text = "Frequency";
            this.frequencyToolStripMenuItem.Visible = false;
            // 
            // monthlyToolStripMenuItem
            // 
            this.monthlyToolStripMenuItem.Checked = true;
            this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            // 
            // ToolbarsManager
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.ToolbarsManager.Appearance = appearance1;
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this;
            this.ToolbarsManager.ImageListSmall = this.imageListTools;
            this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ToolbarsManager.ShowFullMenusDelay = 5;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            appearance2.ForeColor = System.Drawing.Color.MidnightBlue;
            ultraToolbar1.Settings.ToolAppearance = appearance2;
            ultraToolbar1.Text = "toolBarActions";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance3.Image = 1;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance4.Image = 2;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance5.Image = 0;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool4.SharedPropsInternal.Caption = "Local Explorer...";
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool4.SharedPropsInternal.ToolTipText = "Local Explorer...";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance6.Image = 4;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance7.Image = 5;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool6.SharedPropsInternal.Caption = "Frequency";
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance8.Image = 6;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool7.SharedPropsInternal.Caption = "History";
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance9.Image = 7;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool8.SharedPropsInternal.Caption = "Data";
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.Image = 8;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool9.SharedPropsInternal.Caption = "Scale";
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance11.Image = 9;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool10.SharedPropsInternal.Caption = "Zoom In";
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance12.Image = 10;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool11.SharedPropsInternal.Caption = "Zoom Out";
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance13.Image = 11;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool12.SharedPropsInternal.Caption = "Zoom Default";
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance14.Image = 12;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool13.SharedPropsInternal.ToolTipText = "Zoom In/Out";
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            // 
            // imageListTools
            // 
            this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "lookup-blue3b.bmp");
            this.imageListTools.Images.SetKeyName(1, "Qtr%-blue2.bmp");
            this.imageListTools.Images.SetKeyName(2, "TTM$-blue2.bmp");
            this.imageListTools.Images.SetKeyName(3, "Scale IN-2.bmp");
            this.imageListTools.Images.SetKeyName(4, "Scale out-2.bmp");
            this.imageListTools.Images.SetKeyName(5, "line-wt.bmp");
            this.imageListTools.Images.SetKeyName(6, "History1.bmp");
            this.imageListTools.Images.SetKeyName(7, "Data3.bmp");
            this.imageListTools.Images.SetKeyName(8, "Scale.bmp");
            this.imageListTools.Images.SetKeyName(9, "Zoom-In.bmp");
            this.imageListTools.Images.SetKeyName(10, "Zoom-Out.bmp");
            this.imageListTools.Images.SetKeyName(11, "Zoom-ReSet1.bmp");
            this.imageListTools.Images.SetKeyName(12, "lookup-blue3.bmp");
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Left
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 131);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Right
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(783, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 131);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Top
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(810, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Bottom
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 131);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(810, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            // 
            // rightPanel
            // 
            this.rightPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.rightPanel.Controls.Add(this.rightLabel);
            this.rightPanel.Controls.Add(this.fpSpread1);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPanel.Location = new System.Drawing.Point(0, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(783, 131);
            this.rightPanel.TabIndex = 25;
            this.rightPanel.Resize += new System.EventHandler(this.rightPanel_Resize);
            // 
            // rightLabel
            // 
            this.rightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightLabel.ForeColor = System.Drawing.Color.Yellow;
            this.rightLabel.Location = new System.Drawing.Point(41, 5);
            this.rightLabel.Name = "rightLabel";
            this.rightLabel.Size = new System.Drawing.Size(700, 14);
            this.rightLabel.TabIndex = 26;
            this.rightLabel.Text = "Actual && Estimated EPS";
            this.rightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Fiscal Year";
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fpSpread1.BackColor = System.Drawing.Color.Navy;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Single;
            this.fpSpread1.ContextMenuStrip = this.contextMenuStripChart;
            this.fpSpread1.HorizontalScrollBarHeight = 13;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(1, 20);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Single;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpread1.Size = new System.Drawing.Size(782, 107);
            this.fpSpread1.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Arial", 8.25F);
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread1.TextTipAppearance = tipAppearance1;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.VerticalScrollBarWidth = 13;
            this.fpSpread1.SetViewportLeftColumn(0, 0, 2);
            this.fpSpread1.SetActiveViewport(0, 0, -1);
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.DropShadowEnabled = false;
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(113, 48);
            this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.year1ToolStripMenuItem,
            this.years2ToolStripMenuItem,
            this.years3ToolStripMenuItem,
            this.years5ToolStripMenuItem,
            this.years10ToolStripMenuItem,
            this.years15ToolStripMenuItem,
            this.years20ToolStripMenuItem,
            this.years25ToolStripMenuItem,
            this.years30ToolStripMenuItem,
            this.customToolStripMenuItem});
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.historyToolStripMenuItem.Text = "History";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Checked = true;
            this.defaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.defaultToolStripMenuItem.Tag = "def";
            this.defaultToolStripMenuItem.Text = "Default";
            // 
            // year1ToolStripMenuItem
            // 
            this.year1ToolStripMenuItem.Name = "year1ToolStripMenuItem";
            this.year1ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.year1ToolStripMenuItem.Tag = "year1";
            this.year1ToolStripMenuItem.Text = "1 year";
            // 
            // years2ToolStripMenuItem
            // 
            this.years2ToolStripMenuItem.Name = "years2ToolStripMenuItem";
            this.years2ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years2ToolStripMenuItem.Tag = "year2";
            this.years2ToolStripMenuItem.Text = "2 years";
            // 
            // years3ToolStripMenuItem
            // 
            this.years3ToolStripMenuItem.Name = "years3ToolStripMenuItem";
            this.years3ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years3ToolStripMenuItem.Tag = "year3";
            this.years3ToolStripMenuItem.Text = "3 years";
            // 
            // years5ToolStripMenuItem
            // 
            this.years5ToolStripMenuItem.Name = "years5ToolStripMenuItem";
            this.years5ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years5ToolStripMenuItem.Tag = "year5";
            this.years5ToolStripMenuItem.Text = "5 years";
            // 
            // years10ToolStripMenuItem
            // 
            this.years10ToolStripMenuItem.Name = "years10ToolStripMenuItem";
            this.years10ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years10ToolStripMenuItem.Tag = "year10";
            this.years10ToolStripMenuItem.Text = "10 years";
            // 
            // years15ToolStripMenuItem
            // 
            this.years15ToolStripMenuItem.Name = "years15ToolStripMenuItem";
            this.years15ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years15ToolStripMenuItem.Tag = "year15";
            this.years15ToolStripMenuItem.Text = "15 years";
            // 
            // years20ToolStripMenuItem
            // 
            this.years20ToolStripMenuItem.Name = "years20ToolStripMenuItem";
            this.years20ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years20ToolStripMenuItem.Tag = "year20";
            this.years20ToolStripMenuItem.Text = "20 years";
            // 
            // years25ToolStripMenuItem
            // 
            this.years25ToolStripMenuItem.Name = "years25ToolStripMenuItem";
            this.years25ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years25ToolStripMenuItem.Tag = "year25";
            this.years25ToolStripMenuItem.Text = "25 years";
            // 
            // years30ToolStripMenuItem
            // 
            this.years30ToolStripMenuItem.Name = "years30ToolStripMenuItem";
            this.years30ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years30ToolStripMenuItem.Tag = "year30";
            this.years30ToolStripMenuItem.Text = "30 years";
            this.years30ToolStripMenuItem.Visible = false;
            // 
            // customToolStripMenuItem
            // 
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.customToolStripMenuItem.Tag = "custom";
            this.customToolStripMenuItem.Text = "Custom...";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Visible = false;
            // 
            // headerToolStripMenuItem
            // 
            this.headerToolStripMenuItem.Checked = true;
            this.headerToolStripMenuItem.CheckOnClick = true;
            this.headerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
            this.headerToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.headerToolStripMenuItem.Text = "Header";
            this.headerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.headerToolStripMenuItem_CheckedChanged);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 15;
            this.fpSpread1_Sheet1.RowCount = 7;
            this.fpSpread1_Sheet1.AutoCalculation = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = generalCellType1;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "Fiscal Year";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 1).CellType = generalCellType2;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType = generalCellType3;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 3).CellType = generalCellType4;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 4).CellType = generalCellType5;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 5).CellType = generalCellType6;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 6).CellType = generalCellType7;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 7).CellType = generalCellType8;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 7).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 8).CellType = generalCellType9;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 8).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 9).CellType = generalCellType10;
            this.fpSpread1_Sheet1.Cells.Get(0, 9).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 10).CellType = generalCellType11;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 11).CellType = generalCellType12;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 12).CellType = generalCellType13;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 12).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 13).CellType = generalCellType14;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 14).CellType = generalCellType15;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread1_Sheet1.Cells.Get(0, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 0).CellType = generalCellType16;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "Year";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType = generalCellType17;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType = generalCellType18;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = generalCellType19;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 4).CellType = generalCellType20;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 5).CellType = generalCellType21;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 6).CellType = generalCellType22;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 7).CellType = generalCellType23;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 7).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 8).CellType = generalCellType24;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 8).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 9).CellType = generalCellType25;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 10).CellType = generalCellType26;
            this.fpSpread1_Sheet1.Cells.Get(1, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 11).CellType = generalCellType27;
            this.fpSpread1_Sheet1.Cells.Get(1, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 12).CellType = generalCellType28;
            this.fpSpread1_Sheet1.Cells.Get(1, 12).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 12).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 13).CellType = generalCellType29;
            this.fpSpread1_Sheet1.Cells.Get(1, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 14).CellType = generalCellType30;
            this.fpSpread1_Sheet1.Cells.Get(1, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(1, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 0).CellType = generalCellType31;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Value = "Y( n ) / Y( n-1 ) % ";
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 1).CellType = generalCellType32;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 2).CellType = generalCellType33;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType = generalCellType34;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 4).CellType = generalCellType35;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 5).CellType = generalCellType36;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 6).CellType = generalCellType37;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 7).CellType = generalCellType38;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 7).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 8).CellType = generalCellType39;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 8).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 9).CellType = generalCellType40;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 10).CellType = generalCellType41;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 11).CellType = generalCellType42;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 12).CellType = generalCellType43;
            this.fpSpread1_Sheet1.Cells.Get(2, 12).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 12).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 13).CellType = generalCellType44;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 14).CellType = generalCellType45;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 0).CellType = textCellType1;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Value = "Fiscal Q1 ( Mar )";
            this.fpSpread1_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 1).CellType = generalCellType46;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 2).CellType = generalCellType47;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 3).CellType = generalCellType48;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 4).CellType = generalCellType49;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 5).CellType = generalCellType50;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 6).CellType = generalCellType51;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 7).CellType = generalCellType52;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 7).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 8).CellType = generalCellType53;
            this.fpSpread1_Sheet1.Cells.Get(3, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 8).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 9).CellType = generalCellType54;
            this.fpSpread1_Sheet1.Cells.Get(3, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 10).CellType = generalCellType55;
            this.fpSpread1_Sheet1.Cells.Get(3, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 11).CellType = generalCellType56;
            this.fpSpread1_Sheet1.Cells.Get(3, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 12).CellType = generalCellType57;
            this.fpSpread1_Sheet1.Cells.Get(3, 12).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 12).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 13).CellType = generalCellType58;
            this.fpSpread1_Sheet1.Cells.Get(3, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 14).CellType = generalCellType59;
            this.fpSpread1_Sheet1.Cells.Get(3, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(3, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(3, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 0).CellType = textCellType2;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Value = "Fiscal Q2 ( Jun )";
            this.fpSpread1_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 1).CellType = generalCellType60;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 2).CellType = generalCellType61;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 3).CellType = generalCellType62;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 4).CellType = generalCellType63;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 5).CellType = generalCellType64;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 6).CellType = generalCellType65;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 7).CellType = generalCellType66;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 7).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 8).CellType = generalCellType67;
            this.fpSpread1_Sheet1.Cells.Get(4, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 8).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 9).CellType = generalCellType68;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 10).CellType = generalCellType69;
            this.fpSpread1_Sheet1.Cells.Get(4, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 11).CellType = generalCellType70;
            this.fpSpread1_Sheet1.Cells.Get(4, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 12).CellType = generalCellType71;
            this.fpSpread1_Sheet1.Cells.Get(4, 12).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 12).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 13).CellType = generalCellType72;
            this.fpSpread1_Sheet1.Cells.Get(4, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 14).CellType = generalCellType73;
            this.fpSpread1_Sheet1.Cells.Get(4, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(4, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(4, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 0).CellType = textCellType3;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(5, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Value = "Fiscal Q3 ( Sep )";
            this.fpSpread1_Sheet1.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 1).CellType = generalCellType74;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 2).CellType = generalCellType75;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 3).CellType = generalCellType76;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 4).CellType = generalCellType77;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 5).CellType = generalCellType78;
            this.fpSpread1_Sheet1.Cells.Get(5, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 6).CellType = generalCellType79;
            this.fpSpread1_Sheet1.Cells.Get(5, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 7).CellType = generalCellType80;
            this.fpSpread1_Sheet1.Cells.Get(5, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 7).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 8).CellType = generalCellType81;
            this.fpSpread1_Sheet1.Cells.Get(5, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 8).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 9).CellType = generalCellType82;
            this.fpSpread1_Sheet1.Cells.Get(5, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 10).CellType = generalCellType83;
            this.fpSpread1_Sheet1.Cells.Get(5, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 11).CellType = generalCellType84;
            this.fpSpread1_Sheet1.Cells.Get(5, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 12).CellType = generalCellType85;
            this.fpSpread1_Sheet1.Cells.Get(5, 12).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 12).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 13).CellType = generalCellType86;
            this.fpSpread1_Sheet1.Cells.Get(5, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 14).CellType = generalCellType87;
            this.fpSpread1_Sheet1.Cells.Get(5, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(5, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(5, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 0).CellType = textCellType4;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Value = "Fiscal Q4 ( Dec )";
            this.fpSpread1_Sheet1.Cells.Get(6, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 1).CellType = generalCellType88;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 2).CellType = generalCellType89;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 3).CellType = generalCellType90;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 4).CellType = generalCellType91;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 5).CellType = generalCellType92;
            this.fpSpread1_Sheet1.Cells.Get(6, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 6).CellType = generalCellType93;
            this.fpSpread1_Sheet1.Cells.Get(6, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 7).CellType = generalCellType94;
            this.fpSpread1_Sheet1.Cells.Get(6, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 7).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 8).CellType = generalCellType95;
            this.fpSpread1_Sheet1.Cells.Get(6, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 8).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 9).CellType = generalCellType96;
            this.fpSpread1_Sheet1.Cells.Get(6, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 10).CellType = generalCellType97;
            this.fpSpread1_Sheet1.Cells.Get(6, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 11).CellType = generalCellType98;
            this.fpSpread1_Sheet1.Cells.Get(6, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 12).CellType = generalCellType99;
            this.fpSpread1_Sheet1.Cells.Get(6, 12).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 12).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 13).CellType = generalCellType100;
            this.fpSpread1_Sheet1.Cells.Get(6, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 14).CellType = generalCellType101;
            this.fpSpread1_Sheet1.Cells.Get(6, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 50F;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 50F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread1_Sheet1.FrozenColumnCount = 2;
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))));
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Navy;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))));
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // TableActualAndEstimateEPS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "TableActualAndEstimateEPS";
            this.Size = new System.Drawing.Size(810, 131);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.rightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.contextMenuStripChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Row 0 and column 0 take the label colour. Every other cell, including column 1, takes
        /// the body colour. Report holders use the report palette.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            // Starts from the screen palette; report holders replace all three colours below.
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0;
            int j = 0;
            int k = 0;

            // Grid lines are switched off here, replacing the flat grid lines the designer set,
            // and use the back colour.
            fpSpread1.Sheets[0].GrayAreaBackColor = backColor;
            fpSpread1.Sheets[0].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, backColor);
            fpSpread1.Sheets[0].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, backColor);

            // Covers every row and column currently on the sheet, so it depends on ColumnCount at
            // call time; columns added later keep their own colours until
            // ClearSpread_ActualAndEstimated recolours them.
            for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Row 0 holds the year headers and column 0 the row labels; column 1 is
                    // coloured as body text.
                    if (i == 0 || j == 0) fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    else fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColor;
                }
            }

            // Every tool gets the back colour both enabled and disabled, so disabled buttons do
            // not change background.
            for (k = 0; k < ToolbarsManager.Tools.Count; k++)
            {
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;

                // Instance properties exist only for tool instances on a toolbar, so the null
                // check skips those that have none.
                if (ToolbarsManager.Tools[k].InstanceProps != null)
                {
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }
            }

            ToolbarsManager.Appearance.BackColor = backColor;

            // Panel and caption colours follow the same palette as the cells.
            rightPanel.BackColor = backColor;
            rightLabel.ForeColor = spreadLabelsColor;
        }

        public override int GetMinimumDimention()
        {
            // Uses the same width plus 10 px formula as CorrectButtonsCaptionsOnToolBar.
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// history holds context.HistoryPeriod. This is a menu tag such as "year5", "YEAR10",
        /// "max", or an MM/dd/yyyy date from Custom.
        /// </summary>
        public override String CreateDescriptionOfCurrentViewState()
        {
            // The element names here must match the XPath queries in
            // RestoreCurrentViewStateFromDescription.
            StringBuilder requestedContext = new StringBuilder();

            requestedContext.Append("<OutRequest>");
            requestedContext.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
            // bool.ToString gives "True" or "False"; the reader lower-cases the text, so "False"
            // hides the caption.
            requestedContext.AppendFormat("<headerVisible>{0}</headerVisible>", rightLabel.Visible.ToString());
            requestedContext.Append("</OutRequest>");

            return requestedContext.ToString();
        }

        /// <summary>
        /// Reads what CreateDescriptionOfCurrentViewState writes. History values are matched
        /// case-insensitively. A date string becomes the base date itself; any other value falls
        /// back to ten years.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            // A null description leaves the base date, frequency and caption unchanged.
            if (description == null) return;

            String reqRecord = String.Empty;
            String reqPeriodicity = String.Empty;
            String reqData = String.Empty;
            String reqFundamentalData = String.Empty;

            XmlNode xml = null;

            // Without a history node, the base date becomes standardMinimumDate.
            DateTime dateFrom = ConstantsHolder.standardMinimumDate;

            // The history node holds whatever context.HistoryPeriod held when the description was
            // written.
            xml = description.SelectSingleNode("OutRequest/history");

            if (xml != null && xml.InnerText.Trim() != String.Empty)
            {
                // Read once, so every relative period is measured from the same instant.
                DateTime nowTime = DateTime.Now;
                reqPeriodicity = xml.InnerText.Trim();

                // Upper-casing lets the lower-case menu tags such as "year5" match the YEAR cases.
                switch (reqPeriodicity.ToUpper())
                {
                    case "YEAR1":
                        {
                            dateFrom = nowTime.AddYears(-1);
                            break;
                        }
                    case "YEAR2":
                        {
                            dateFrom = nowTime.AddYears(-2);
                            break;
                        }
                    case "YEAR3":
                        {
                            dateFrom = nowTime.AddYears(-3);
                            break;
                        }
                    case "YEAR5":
                        {
                            dateFrom = nowTime.AddYears(-5);
                            break;
                        }
                    case "YEAR10":
                        {
                            dateFrom = nowTime.AddYears(-10);
                            break;
                        }
                    case "YEAR15":
                        {
                            dateFrom = nowTime.AddYears(-15);
                            break;
                        }
                    case "YEAR20":
                        {
                            dateFrom = nowTime.AddYears(-20);
                            break;
                        }
                    case "YEAR25":
                        {
                            dateFrom = nowTime.AddYears(-25);
                            break;
                        }
                    case "YEAR30":
                        {
                            dateFrom = nowTime.AddYears(-30);
                            break;
                        }
                    case "MAX":
                        {
                            // Only MAX rewrites the context, storing it in lower case.
                            context.HistoryPeriod = reqPeriodicity.ToLower();
                            dateFrom = ConstantsHolder.standardCustomMinimumDate;
                            break;
                        }
                    default:
                        {
                            // A Custom date saved as MM/dd/yyyy lands here. Anything that does not
                            // parse, including an unknown tag, falls back to ten years.
                            if (CommonFunctions.TryParseHistoryDate(reqPeriodicity, out DateTime savedFrom))
                            {
                                frequency = CommonFunctions.GetFrequencyByInterval(reqPeriodicity);
                                dateFrom = savedFrom;
                            }
                            else
                            {
                                frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
                                dateFrom = nowTime.AddYears(-10);
                            }
                            break;
                        }
                }
            }

            // Written in every case, so a description without history resets the base date to
            // standardMinimumDate.
            baseDate = dateFrom;

            // The caption is read after the history, independently of it.
            xml = description.SelectSingleNode("OutRequest/headerVisible");

            if (xml != null && xml.InnerText.Trim() != String.Empty)
            {
                // Only an exact "false" hides the caption. An absent node leaves the caption as it
                // is.
                if (xml.InnerText.Trim().ToLower() == "false")
                {
                    rightLabel.Visible = false;
                }
            }
        }

        /// <summary>
        /// The column count comes from settings and is set before clearing, so every column gets
        /// reset.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            // The key selects the raw series in FormatLocalRawTSRequest; only
            // "TableActualAndEstimateEPS" yields a non-empty list.
            String initStateKey = ad.initStateKey;
            int
            newColumnCount = Properties.Settings.Default.CountColumnByHist;

            // Sets the column count from settings so the clear below reaches every column.
            fpSpread1.Sheets[0].ColumnCount = newColumnCount;

            // Leaves the year columns empty; nothing is fetched until Display runs DoDisplay.
            ClearSpread_ActualAndEstimated();

            // Builds the requests now, so a later DoDisplay has a request manager to send.
            InitRequests(initStateKey);
        }
        /// <summary>
        /// A new request manager per call drops earlier responses. The raw series request is added
        /// only when one was built.
        /// </summary>
        private void InitRequests(String initStateKey)
        {
            // Dropping the old manager discards any earlier responses along with it.
            requestManager = null;
            requestManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();

            // The new manager needs the main form reference before requests are added.
            requestManager.mainForm = mainForm;

            // This named request is added on every call, whatever the key.
            requestManager.AddRequest("DorteRo.KeyStats.EarningsPerShare.EstimateEPS.xml");

            String rawTSReqXML = null;

            rawTSReqXML = FormatLocalRawTSRequest(initStateKey);

            // A null or empty result skips the raw series; DoDisplay still sends its requests.
            if (rawTSReqXML != null && rawTSReqXML.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(rawTSReqXML);
            }
        }

        public override void InitClipboardSelection(BaseControls.ClipboardSelection clipboardSelection)
        {
            // The holder is set before Init so the selection can refer back to this control.
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// Only the top-left quadrant draws this table; the other quadrants print nothing.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Any exception during printing is caught and ignored, so a failed print leaves the
            // page as drawn so far.
            try
            {
                System.Drawing.StringFormat topLabelStringFormat = new StringFormat();
                topLabelStringFormat.Alignment = StringAlignment.Center;
                topLabelStringFormat.FormatFlags = StringFormatFlags.LineLimit;

                // Headers and border are left out so the printed sheet matches the on-screen look.
                PrintInfo pi = new PrintInfo();
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                // Prints at 95% of the screen zoom.
                pi.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
                // Applies the print settings to sheet 0, the only sheet used.
                fpSpread1.SetPrintInfo(pi, 0);

                if (topLeft)
                {
                    // The caption is drawn in black whatever its screen colour, at its panel
                    // position shifted by the page rectangle.
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + rightLabel.Left, place.Y + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), topLabelStringFormat);

                    // Starts from the spread's own size and position inside the panel, moved by
                    // the page origin.
                    Rectangle clipBounds = new Rectangle(new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));

                    int increment = 0;
                    if (fpSpread1.Width < clipBounds.Width)
                    {
                        increment = (clipBounds.Width - fpSpread1.Width) / 2;
                        clipBounds.X = clipBounds.Left + increment;
                        clipBounds.Width = fpSpread1.Width;
                    }

                    if (fpSpread1.Height < clipBounds.Height)
                    {
                        increment = (clipBounds.Height - fpSpread1.Height) / 2;
                        clipBounds.Y = clipBounds.Top + increment;
                        clipBounds.Height = clipBounds.Height - increment;
                    }

                    // Shifts right by half of that 5% shrink plus 5 px. Example: a width of 782
                    // gives 5 + 19.55, rounded up to 25.
                    double newX = 5 + clipBounds.Width * 0.05 / 2;
                    clipBounds.X = clipBounds.X + (int)Math.Ceiling(newX);

                    // Draws sheet 0, page 1, into the computed rectangle.
                    fpSpread1.OwnerPrintDraw(graphics, clipBounds, 0, 1);
                }
            }
            catch (Exception)
            {
            }
        }
        #region ToolStrip-like & ContextMenuStrip-like actions
        public override void CopyToClipBoard()
        {
            // The dialog is modal; the clipboard object is disposed once it closes.
            DorteRo.commonGUI.ClipBoard clipboard = new DorteRo.commonGUI.ClipBoard(action);
            InitClipboardSelection(clipboard.clipboardSelection);
            clipboard.ShowDialog();
            clipboard.Dispose();
        }

        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Only the top-left quadrant carries this table; other quadrants copy nothing.
            if (topLeft)
            {
                // The scroll bars are hidden while the panel is captured so they do not appear in
                // the image. They are switched back on afterwards.
                IntPtr handle = rightPanel.Handle;
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                // Refreshing makes the hidden scroll bars take effect before the screen capture.
                fpSpread1.Refresh();
                CommonFunctions.CopyToClipboard(handle, rightPanel.Width, rightPanel.Height, true);
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }
        }

        public override void StartEdit()
        {
            // The visible toolbar also lets the context menu open, through
            // contextMenuStripChart_Opening.
            ToolbarsManager.Visible = true;

            // The menu is re-attached to the spread in case it was detached elsewhere.
            contextMenuStripChart.Enabled = true;
            fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            fpSpread1.ContextMenuStrip = contextMenuStripChart;
        }

        public override void EndEdit()
        {
            // Hiding the toolbar also makes contextMenuStripChart_Opening cancel every right-click
            // menu.
            ToolbarsManager.Visible = false;

            contextMenuStripChart.Enabled = false;
            // No horizontal scroll bar outside edit mode.
            fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
        }

        public override void Clear()
        {
            base.Clear();
        }

        public override void Display(ActionDescription ad)
        {
            // Stored first because DoDisplay and the data lookups read action.initStateKey.
            action = ad;

            // Display reuses the request manager built by InitState and does not rebuild it.
            SetHistoryInterval(true);
            DoDisplay();
        }

        /// <summary>
        /// Independent holders keep their own base date.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (whoI == whoIam.independetHolder) return;

            // The base date comes from the checked History item and the context; the setBaseDate
            // argument is not read.
            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
        }

        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance step = null;

            // The performance step exists only when putToHistory is true, and it is finished under
            // the same condition.
            if (putToHistory)
            {
                // Records the current action and context in the navigation history before
                // reloading.
                mainForm.executeManager.AddHistory(action, context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // A new request manager makes the redraw fetch data for the updated context.
            InitRequests(action.initStateKey);
            DoDisplay();

            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// The table is filled only when both web requests succeed; otherwise it stays cleared.
        /// </summary>
        public override void DoDisplay()
        {
            // Clearing first means a failed request leaves an empty table rather than stale
            // values.
            ClearSpread_ActualAndEstimated();
            CorrectButtonsCaptionsOnToolBar();
            // Brought to the front before the wait cursor shows.
            this.BringToFront();

            this.Cursor = Cursors.WaitCursor;

            // The first request uses the mixed request type with no equity type or identifier.
            KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType zlr =
                KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix;

            String equityType = "NONE";
            String identifier = String.Empty;

            if (requestManager.RequestToWebServer(zlr, context.ticker, equityType,
                identifier, "TableActualAndEstimateEPS", null))
            {
                // The second request fetches the raw time series with default frequencies for all
                // three frequency arguments.
                if (requestManager.TS_RequestToWebServer(context.ticker, "TKR",
                    equityType, identifier, "TableActualAndEstimateEPS",
                    KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.byDef, KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.byDef, KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.byDef))
                {
                    // Runs only after both requests return true.
                    FillDataByKeys();
                }
            }
            // Restored after both success and failure of the requests.
            this.Cursor = Cursors.Default;
        }
        private void FillDataByKeys()
        {
            // The date range must be read before InitDataByBaseDate trims the series to the base
            // date.
            InitBaseDate();
            InitDataByBaseDate();

            // Fills the table from the ticker cell; the comparison cell is trimmed but not shown.
            correctTopView("tkrFakeCell");
        }
        private void InitBaseDate()
        {
            // Rows run newest first: row 0 gives maxDate and the last row gives minDate. With no
            // rows, both keep their earlier values.
            DataRow[] seriaEPSBeforeNRIQtrLocal = requestManager.GetResponseByKey(action.initStateKey,
                                "EPSBeforeNRIQtr",
                                null,
                                "tkrFakeCell",
                                "D");

            // An empty series leaves minDate and maxDate as they were.
            if (seriaEPSBeforeNRIQtrLocal.Length > 0)
            {
                // Each end date is validated separately, so a bad newest date still lets the
                // oldest one update minDate.
                if (CommonFunctions.ValidateDate((String)seriaEPSBeforeNRIQtrLocal[0]["value"]))
                {
                    maxDate = Convert.ToDateTime(seriaEPSBeforeNRIQtrLocal[0]["value"]);
                }

                if (CommonFunctions.ValidateDate((String)seriaEPSBeforeNRIQtrLocal[seriaEPSBeforeNRIQtrLocal.Length - 1]["value"]))
                {
                    minDate = Convert.ToDateTime(seriaEPSBeforeNRIQtrLocal[seriaEPSBeforeNRIQtrLocal.Length - 1]["value"]);
                }
            }
        }
        private void InitDataByBaseDate()
        {
            // The six trims run in order; if one throws, the rest are skipped and the exception
            // text is shown in a message box.
            try
            {
                // Drops points before baseDate from each series, for both the ticker cell and the
                // comparison cell.
                requestManager.ClearDataByBaseDate(baseDate, action.initStateKey, "EPSBeforeNRIQtr", "tkrFakeCell");
                requestManager.ClearDataByBaseDate(baseDate, action.initStateKey, "EPSBeforeNRIQtr", "cmpFakeCell");

                // The 12-month and quarterly growth series are trimmed by the same base date as
                // the quarterly series.
                requestManager.ClearDataByBaseDate(baseDate, action.initStateKey, "12monthActualEPS", "tkrFakeCell");
                requestManager.ClearDataByBaseDate(baseDate, action.initStateKey, "12monthActualEPS", "cmpFakeCell");

                requestManager.ClearDataByBaseDate(baseDate, action.initStateKey, "EPSQtrGr", "tkrFakeCell");
                requestManager.ClearDataByBaseDate(baseDate, action.initStateKey, "EPSQtrGr", "cmpFakeCell");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }
        private void correctTopView(String cellName)
        {
            DataRow[] compaundEpsQDate = null;
            DataRow[] compaundEpsQValue = null;

            DataRow[] compaundEps12MonthDate = null;
            DataRow[] compaundEps12MonthValue = null;

            // Both are passed by reference; the generator sets them to the last estimate index of
            // each series.
            int indexOfEndEstimateQuoters = -1;
            int indexOfEndEstimate12Month = -1;

            StringBuilder sb = new StringBuilder();

            // Only the ticker cell fills the table.
            if (cellName == "tkrFakeCell")
            {
                // When the generator returns false, the table stays as DoDisplay cleared it.
                if (!calcManager.GenerateCompaundTimeSerias(out compaundEpsQDate, out compaundEpsQValue,
                    ref indexOfEndEstimateQuoters, out compaundEps12MonthDate, out compaundEps12MonthValue,
                    ref indexOfEndEstimate12Month, cellName, requestManager, context, action.initStateKey))
                {
                    return;
                }

                // Both the quarterly and the 12-month series must have data; otherwise the table
                // is left empty.
                if (compaundEpsQDate.Length > 0 && compaundEps12MonthDate.Length > 0)
                {
                    FillSpread_ActualAndEstimated(compaundEpsQDate, compaundEpsQValue, compaundEps12MonthDate,
                        compaundEps12MonthValue, indexOfEndEstimateQuoters, indexOfEndEstimate12Month);
                }
                else
                {
                    // Clears again so no values from an earlier fill remain.
                    ClearSpread_ActualAndEstimated();
                }
            }
        }

        private void ClearSpread_ActualAndEstimated()
        {
            // Layout is suspended while every cell is rewritten and resumed once at the end.
            fpSpread1.SuspendLayout();

            // Uses the same palette choice as SetThemesAndColorPalette, so cleared cells match the
            // theme.
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            // The scroll bar stays off after the fill; StartEdit turns it back on.
            fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

            // Re-expands the sheet after a fill has trimmed it to the used columns.
            int newColumnCount = Properties.Settings.Default.CountColumnByHist;
            fpSpread1.Sheets[0].ColumnCount = newColumnCount;

            // Every year cell is emptied to an empty string, not to a number.
            String zeroValue = String.Empty;

            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                // Starts at column 2 so the label columns keep their text. Row 0 gets the
                // underlined year style.
                for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    if (i == 0)
                    {
                        // Year headers get a plain underline; the designer set bold and underline,
                        // and this font replaces it.
                        fpSpread1.Sheets[0].Cells[i, j].Font = new Font("Arial", 8.25f, System.Drawing.FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    }

                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColor;
                    // Resets the value, so estimate colours from SetEstimateColor are also
                    // replaced by the palette colours above.
                    fpSpread1.Sheets[0].Cells[i, j].Value = zeroValue;
                }
            }

            fpSpread1.ResumeLayout(true);
        }

        private void FillSpread_ActualAndEstimated(DataRow[] compaundEpsQDate, DataRow[] compaundEpsQValue, DataRow[] compaundEps12MonthDate, DataRow[] compaundEps12MonthValue, int indexOfEndEstimateQuoters, int indexOfEndEstimate12Month)
        {
            // Clearing first restores the full column count from settings, because the previous
            // fill trimmed it.
            ClearSpread_ActualAndEstimated();
            fpSpread1.SuspendLayout();

            // One slot per year column starting at column 2; a slot stays 0 when its year has no
            // parsed total.
            double[] bufCompaund = new double[100];

            String fq1Name = null;
            String fq2Name = null;
            String fq3Name = null;
            String fq4Name = null;

            // These default quarter-end months are passed by reference and may be changed by
            // CalculateFiscalQuoters.
            int fqMarch = 3;
            int fqJune = 6;
            int fqSept = 9;
            int fqDec = 12;

            // Also passed by reference; the fiscal-year end month used by GetEndOfFiscalYear
            // below.
            int defFiscalMonth = 12;

            DateTime startDay = DateTime.Now;

            CommonFunctions.CalculateFiscalQuoters(this, ref defFiscalMonth,
                out fq1Name, out fq2Name, out fq3Name, out fq4Name,
                ref fqMarch, ref fqJune, ref fqSept, ref fqDec);

            // The sheet stays in Normal mode while values are written; it is set to ReadOnly at
            // the end.
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            // The quarter row labels are replaced with the names from CalculateFiscalQuoters.
            fpSpread1.Sheets[0].Cells[3, 0].Value = fq1Name;
            fpSpread1.Sheets[0].Cells[4, 0].Value = fq2Name;
            fpSpread1.Sheets[0].Cells[5, 0].Value = fq3Name;
            fpSpread1.Sheets[0].Cells[6, 0].Value = fq4Name;

            int index12monthEPS = 0;
            int currentColumnIndex = 0;
            // A date older than any series date, so the first valid quarter always counts as a new
            // year.
            DateTime prevYear = new DateTime(1975, 1, 1);
            DateTime currentYear = DateTime.Now;

            // The series runs newest first (InitBaseDate reads row 0 as the latest date), so
            // walking from the end visits the years oldest first. This pass only counts distinct
            // fiscal years, to know how many must be skipped.
            for (int i = compaundEpsQDate.Length - 1; i >= 0; i--)
            {
                // Rows with invalid dates are not counted as years.
                String epsDate = (String)compaundEpsQDate[i]["value"];

                if (CommonFunctions.ValidateDate(epsDate))
                {
                    startDay = Convert.ToDateTime(epsDate);
                    currentYear = CommonFunctions.GetEndOfFiscalYear(startDay, defFiscalMonth);
                    if (currentYear > prevYear)
                    {
                        // Counts each fiscal year once, when its first quarter is met.
                        currentColumnIndex++;
                        prevYear = currentYear;
                    }
                }
            }

            // Only the newest years that fit are kept. Columns 0 and 1 hold labels. The year that
            // brings this count to zero is still shown, so the extra -1 leaves exactly ColumnCount
            // - 2 years. Example: ColumnCount 15 and 14 fiscal years give 2 here; the oldest year
            // is dropped and 13 years fill columns 2 to 14.
            int unnecessaryQuoters = currentColumnIndex - (fpSpread1.Sheets[0].ColumnCount - 2 - 1);
            // Starts at 1 so the first shown year lands in column 2; lastUsedColumn moves in step
            // with it.
            int realColumnNum = 1;
            lastUsedColumn = 1;

            String mixFootWithNote = null;

            // Reset so the second pass detects year changes exactly like the counting pass.
            prevYear = new DateTime(1975, 1, 1);
            currentYear = DateTime.Now;

            bool isEstimate = false;
            int quoterIndex = -1;

            for (int i = compaundEpsQDate.Length - 1; i >= 0; i--)
            {
                // Estimates sit at indices 0 to indexOfEndEstimateQuoters, the newest end of the
                // series; -1 means every quarter is actual.
                isEstimate = i <= indexOfEndEstimateQuoters ? true : false;

                String epsDate = (String)compaundEpsQDate[i]["value"];
                String epsvalue = (String)compaundEpsQValue[i]["value"];

                // Quarters with invalid dates are skipped entirely, so they neither open a column
                // nor fill a cell.
                if (CommonFunctions.ValidateDate(epsDate))
                {
                    startDay = Convert.ToDateTime(epsDate);

                    currentYear = CommonFunctions.GetEndOfFiscalYear(startDay, defFiscalMonth);
                    if (currentYear > prevYear)
                    {
                        // A skipped year still advances prevYear, so its other quarters take the
                        // else branch below and are skipped as well. When the count reaches zero,
                        // the current year is shown.
                        if (unnecessaryQuoters > 0)
                        {
                            unnecessaryQuoters--;
                            prevYear = currentYear;
                            if (unnecessaryQuoters > 0)
                            {
                                continue;
                            }
                        }

                        // A new column is opened for each shown fiscal year; the next quarters of
                        // that year reuse it.
                        realColumnNum++;
                        lastUsedColumn++;

                        // The header is the calendar year of the fiscal-year end, for example
                        // "2023".
                        fpSpread1.Sheets[0].Cells[0, realColumnNum].Value = currentYear.ToString("yyyy");
                        prevYear = currentYear;
                    }
                    else if (unnecessaryQuoters > 0)
                    {
                        continue;
                    }

                    // The fiscal quarter-end months come from CalculateFiscalQuoters and map to
                    // rows 3 to 6.
                    if (startDay.Month == fqMarch) quoterIndex = 3;
                    if (startDay.Month == fqJune) quoterIndex = 4;
                    if (startDay.Month == fqSept) quoterIndex = 5;
                    if (startDay.Month == fqDec) quoterIndex = 6;

                    // An invalid value becomes "N/A"; the second check below then fails and "N/A"
                    // is written as text.
                    if (!CommonFunctions.ValidateValue(epsvalue))
                    {
                        epsvalue = "N/A";
                    }

                    if (quoterIndex != -1)
                    {
                        // Marks the quarter cell and, through SetEstimateColor, the total and
                        // growth cells of that column.
                        if (isEstimate) SetEstimateColor(quoterIndex, realColumnNum);

                        if (CommonFunctions.ValidateValue(epsvalue))
                        {
                            // Formats to two decimals, for example "1.234" becomes "1.23" and
                            // "-0.5" becomes "-0.50".
                            fpSpread1.Sheets[0].Cells[quoterIndex, realColumnNum].Value = Convert.ToDouble(epsvalue).ToString("#0.00");
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[quoterIndex, realColumnNum].Value = epsvalue;
                        }

                        // The yearly total is looked up only when the Q4 row is reached. A year
                        // without a Q4 row therefore shows no total and feeds no growth figure.
                        if (quoterIndex == 6) //dec
                        {
                            // Stays "N/A" when no 12-month entry carries the same date as this
                            // quarter.
                            String epsvalue12M = "N/A";
                            Get12MonthValueAndIndex(epsDate, compaundEps12MonthDate, compaundEps12MonthValue, ref epsvalue12M, ref index12monthEPS);

                            // index12monthEPS is the position of the matched 12-month entry;
                            // positions up to the last estimate index are estimates.
                            if (index12monthEPS <= indexOfEndEstimate12Month) SetEstimateColor(1, realColumnNum);

                            if (CommonFunctions.ValidateValue(epsvalue12M))
                            {
                                // Slot 0 belongs to column 2. Slots stay 0 where no yearly total
                                // was parsed.
                                bufCompaund[realColumnNum - 2] = Convert.ToDouble(epsvalue12M);
                                fpSpread1.Sheets[0].Cells[1, realColumnNum].Value = Convert.ToDouble(epsvalue12M).ToString("#0.00");
                            }
                            else
                            {
                                fpSpread1.Sheets[0].Cells[1, realColumnNum].Value = epsvalue12M;
                            }
                        }
                    }
                }
            }

            // percent and realColumnNum are reused for the growth row.
            double percent = 0;
            realColumnNum = 3;

            // The growth row compares each year's total with the year before and writes the result
            // into the newer year's column. Example: totals 2.00 then 2.50 give 2.50 / 2.00 * 100
            // - 100 = 25.00%.
            for (int i = bufCompaund.Length - 3; i > 0; i--)
            {
                // If either year's total is 0, that growth cell is left empty. This also avoids
                // dividing by zero.
                if ((bufCompaund[i] != 0) && (bufCompaund[i - 1] != 0))
                {
                    // Slot i belongs to column i + 2 and slot i - 1 to the column before it. Slot
                    // 0 is never the newer year, because the loop stops at i = 1, so column 2 gets
                    // no growth figure.
                    percent = (bufCompaund[i] / bufCompaund[i - 1]) * 100 - 100;
                    mixFootWithNote = String.Format("{0}%", Convert.ToDouble(percent).ToString("#0.00"));
                    // The value is stored as text with a percent sign, for example "25.00%".
                    fpSpread1.Sheets[0].Cells[2, i + 2].Value = mixFootWithNote;
                    realColumnNum++;
                }
            }

            // Unused columns are trimmed so that rightPanel_Resize sizes the table for the filled
            // years only.
            fpSpread1.Sheets[0].ColumnCount = lastUsedColumn + 1;

            // Makes the newest year the active cell and scrolls it into view at the right edge.
            fpSpread1.Sheets[0].SetActiveCell(0, lastUsedColumn, true);
            fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);
            // ReadOnly after the writes stops the user editing values.
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

            fpSpread1.ResumeLayout(true);

            // Refits the zoom to the new column count; the handler does not read its arguments.
            rightPanel_Resize(null, null);
        }

        /// <summary>
        /// One estimated quarter also marks its column's yearly total (row 1) and growth (row 2) as
        /// estimates.
        /// </summary>
        private void SetEstimateColor(int row, int col)
        {
            // The estimate colour comes from settings, so changing it needs no code change here.
            fpSpread1.Sheets[0].Cells[row, col].ForeColor = Properties.Settings.Default.TableEstimateColor;

            // Row 1 of the same column is set to the estimate colour whenever it differs.
            if (fpSpread1.Sheets[0].Cells[1, col].ForeColor != fpSpread1.Sheets[0].Cells[row, col].ForeColor)
                fpSpread1.Sheets[0].Cells[1, col].ForeColor = Properties.Settings.Default.TableEstimateColor;

            // Row 2 is handled the same way, so the growth figure shares the estimate marking.
            if (fpSpread1.Sheets[0].Cells[2, col].ForeColor != fpSpread1.Sheets[0].Cells[row, col].ForeColor)
                fpSpread1.Sheets[0].Cells[2, col].ForeColor = Properties.Settings.Default.TableEstimateColor;

        }

        /// <summary>
        /// Only an exact date match counts. The scan starts from the oldest end. With no match,
        /// val12M stays "N/A" and start12M ends at -1. 12-month entries with invalid dates are
        /// skipped.
        /// </summary>
        private void Get12MonthValueAndIndex(String date, DataRow[] compaundEPS12MonthDate, DataRow[] compaundEPS12MonthValue,
            ref String val12M, ref int start12M)
        {
            String dateFor12M = null;

            int info = -1;

            val12M = "N/A";
            // Starts at the last row, the oldest end of the newest-first series.
            start12M = compaundEPS12MonthDate.Length - 1;

            while (start12M >= 0)
            {
                dateFor12M = (String)compaundEPS12MonthDate[start12M]["value"];
                // Invalid dates are stepped over without comparing.
                if (!CommonFunctions.ValidateDate(dateFor12M))
                {
                    start12M--;
                    continue;
                }

                // Both strings are parsed and compared as full DateTime values; 0 means equal.
                info = DateTime.Compare(Convert.ToDateTime(date), Convert.ToDateTime(dateFor12M));

                if (info == 0)
                {
                    // On a match start12M is left at the matching index for the caller's estimate
                    // check.
                    val12M = (String)compaundEPS12MonthValue[start12M]["value"];
                    return;
                }

                start12M--;
            }
        }

        #endregion

        #region event handlers

        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            bool logScale = GetScale() == TypeOfScale.isLogarithmicE;
            // The tool key decides the action.
            String key = ((Infragistics.Win.UltraWinToolbars.ToolEventArgs)(e)).Tool.Key;

            // Only the History button is handled; it opens the context menu next to the tool.
            if (key == "History")
            {
                // The chart argument is not used; the menu is placed next to the clicked tool.
                displayShortContMenu(ShortMenu.History, null, ((Infragistics.Win.UltraWinToolbars.ToolEventArgs)(e)).Tool);
            }

        }

        private void CorrectButtonsCaptionsOnToolBar()
        {
            // -1 means not yet measured. The width is recorded once, plus 10 px.
            if (minimumToolBarSize == -1)
            {
                // minimumToolBarSize is kept by the base class; once set, later calls leave it
                // alone.
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Keys and labels pair by position. The labels are the names later used by
        /// GetResponseByKey and ClearDataByBaseDate. Any other initStateKey passes null lists.
        /// </summary>
        private String FormatLocalRawTSRequest(String initStateKey)
        {
            String[] keysList = null;
            String[] lablesList = null;
            String output = null;

            if (initStateKey == "TableActualAndEstimateEPS")
            {
                // The numeric keys and the labels below must keep the same order, since the
                // wrapper pairs them by index.
                keysList = new String[] {
                    "732", //EPS BeforeNRI Q
                    "740",//12 month actual EPS
                    "8",//Consensus
                    "746",//EPS qtr % gr. ( year ago )
                    "747",//EPS qtr est. % gr. ( year ago )
                     "736",// EPS Est. Qtr
                };

                lablesList = new String[] { 
                    "EPSBeforeNRIQtr",
                    "12monthActualEPS",
                    consensusName,
                    "EPSQtrGr",
                    "EPSQtrEstGr",
                    "EPSQtrEst",
                };
            }

            // Any other key passes null lists, and the wrapper decides what text, if any, comes
            // back.
            output = overlaysWrapper.PrepareRawTSRequest(keysList, lablesList, initStateKey, context, null);

            return output;
        }
        #region Base Date Menu Item
        /// <summary>
        /// The picker is limited to the dates of the loaded quarterly series, as found by
        /// InitBaseDate.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            DorteRo.commonGUI.SetBaseDate setBaseDateForm = new DorteRo.commonGUI.SetBaseDate();
            // The picker starts at the current base date.
            setBaseDateForm.dateTimePickerFrom.Value = baseDate;
            setBaseDateForm.dateTimePickerFrom.MinDate = minDate;
            setBaseDateForm.dateTimePickerFrom.MaxDate = maxDate;

            if (setBaseDateForm.ShowDialog() == DialogResult.OK)
            {
                // .Date drops the time of day from the chosen value.
                baseDate = setBaseDateForm.dateTimePickerFrom.Value.Date;
                // Redraws with the new cutoff; unlike the History handler, this does not save the
                // context.
                DoDisplay();
            }
        }
        /// <summary>
        /// Shared by every History menu item; the item's Tag selects the range.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            DateTime dateFrom;
            DateTime now = DateTime.Now;

            // Non-menu senders are ignored and nothing changes.
            ToolStripMenuItem historyMenuItem = sender as ToolStripMenuItem;
            if (historyMenuItem != null)
            {
                // Every item in the owning menu must be a ToolStripMenuItem, because the cast
                // throws on anything else.
                for (int i = 0; i < historyMenuItem.Owner.Items.Count; i++)
                {
                    // Unchecks every sibling so only the clicked item stays checked.
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)historyMenuItem.Owner.Items[i];
                    menuItem.Checked = false;
                }
                historyMenuItem.Checked = true;

                // Set before the switch. Custom replaces it with the chosen date, and the default
                // branch replaces it with YEAR10.
                String previousHistoryPeriod = context.HistoryPeriod;
                // The Tag string becomes the saved history period, for example "year5".
                context.HistoryPeriod = (String)historyMenuItem.Tag;

                // The starting value for the switch; every case shown replaces it or returns.
                dateFrom = ConstantsHolder.standardMinimumDate;

                switch ((String)historyMenuItem.Tag)
                {
                    case "month1":
                        {
                            dateFrom = now.AddMonths(-1);
                            break;
                        }
                    case "month3":
                        {
                            dateFrom = now.AddMonths(-3);
                            break;
                        }
                    case "month6":
                        {
                            dateFrom = now.AddMonths(-6);
                            break;
                        }
                    case "year1":
                        {
                            dateFrom = now.AddYears(-1);
                            break;
                        }
                    case "year2":
                        {
                            dateFrom = now.AddYears(-2);
                            break;
                        }
                    case "year3":
                        {
                            dateFrom = now.AddYears(-3);
                            break;
                        }
                    case "year5":
                        {
                            dateFrom = now.AddYears(-5);
                            break;
                        }
                    case "year10":
                        {
                            dateFrom = now.AddYears(-10);
                            break;
                        }
                    case "year15":
                        {
                            dateFrom = now.AddYears(-15);
                            break;
                        }
                    case "year20":
                        {
                            dateFrom = now.AddYears(-20);
                            break;
                        }
                    case "year25":
                        {
                            dateFrom = now.AddYears(-25);
                            break;
                        }
                    case "year30":
                        {
                            dateFrom = now.AddYears(-30);
                            break;
                        }
                    case "max":
                        {
                            dateFrom = ConstantsHolder.standardCustomMinimumDate;
                            break;
                        }
                    case "custom":
                        {
                            // The custom picker ranges from standardCustomMinimumDate to now, not
                            // from the loaded data dates.
                            DorteRo.commonGUI.SetBaseDate setBaseDateForm = new DorteRo.commonGUI.SetBaseDate();
                            setBaseDateForm.dateTimePickerFrom.Value = baseDate;
                            setBaseDateForm.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                            setBaseDateForm.dateTimePickerFrom.MaxDate = DateTime.Now;

                            if (setBaseDateForm.ShowDialog() == DialogResult.OK)
                            {
                                dateFrom = setBaseDateForm.dateTimePickerFrom.Value.Date;
                                // Invariant culture keeps the saved text in MM/dd/yyyy whatever
                                // the user's locale, so the restore path can parse it.
                                context.HistoryPeriod = dateFrom.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                // Cancelling Custom restores the previous period and returns
                                // before the context is saved or the table is redrawn.
                                context.HistoryPeriod = previousHistoryPeriod;
                                return;
                            }

                            break;
                        }
                    default:
                        {
                            // Reached by the Default item (tag "def"). The day is clamped to the
                            // length of the month ten years back. Example: 29 Feb 2024 gives 28
                            // Feb 2014.
                            context.HistoryPeriod = "YEAR10";
                            dateFrom = new DateTime(System.DateTime.Now.Year - 10, System.DateTime.Now.Month,
                                System.DateTime.Now.Day <= DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month) ?
                                                            System.DateTime.Now.Day :
                                                            DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month)
                                          );
                            break;
                        }
                }

                // Saves the context and pushes it to the other views before the redraw uses the
                // new base date.
                context.HistoryFrequency = frequency;
                // Persists the context so the chosen period survives and is written by
                // CreateDescriptionOfCurrentViewState.
                context.Save();

                // Pushes the new period to the other views sharing the context.
                mainForm.executeManager.UpdateAllContextByCurrent(context);

                // Set after the context is saved; DoDisplay then trims the series by this date.
                baseDate = dateFrom;
                DoDisplay();
            }
        }
        #endregion
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The chart argument is not passed on; null goes in its place.
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart,
                shortMenu, null, tool, this);
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the caption and unchecked hides it;
            // CreateDescriptionOfCurrentViewState then saves that state.
            rightLabel.Visible = headerToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The menu opens only while the toolbar is visible. StartEdit shows the toolbar and
        /// EndEdit hides it.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            if (!ToolbarsManager.Visible)
            {
                // Cancelling keeps the menu closed outside edit mode.
                e.Cancel = true;
                return;
            }

            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (menu != null)
            {
                // Adjusts the direction the sub-menus open.
                CommonFunctions.CorrectDropDownDirection(menu);
            }

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                // The View item is found by its text, so renaming it breaks this lookup. It is
                // shown only in reports, where its Header check mirrors the caption's visibility.
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // For other holders the View item is hidden, so the Header toggle is
                    // unavailable there.
                    contextMenuStripChart.Items[i].Visible = (whoI == whoIam.partOfReport) ? true : false;
                    if (whoI == whoIam.partOfReport) ((ToolStripMenuItem)(((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0])).Checked = rightLabel.Visible;
                }
            }
        }

        /// <summary>
        /// Fits the table to the panel by zooming instead of by changing column widths. The natural
        /// size is 50 px per column plus 5, and 15 px per row. Height change is measured against
        /// startH.
        /// </summary>
        private void rightPanel_Resize(object sender, EventArgs e)
        {
            // Width and height are summed from the fixed reference sizes, not the sheet's actual
            // column widths or row heights.
            int cumulateW = 0;
            int cumulateH = 0;
            int ind = 0;

            // After a fill this counts lastUsedColumn + 1 columns, for example 7 columns and 355
            // px for five years.
            for (ind = 0; ind < fpSpread1.Sheets[0].ColumnCount; ind++)
            {
                cumulateW += (int)startColW;
            }

            // A fixed 5 px is added to the summed width.
            cumulateW += 5;

            // Seven rows give 105 px.
            for (ind = 0; ind < fpSpread1.Sheets[0].RowCount; ind++)
            {
                cumulateH += (int)startRowH;
            }

            // The caption height from the previous resize is used, before this call rescales it.
            int topLabelHeight = rightLabel.Height;
            // Starts from the current bounds; only width and height are set here, and the position
            // is set further down.
            Rectangle shouldBeSpreadInRect = fpSpread1.Bounds;
            Rectangle containerRect = rightPanel.ClientRectangle;

            double scaler = 1.0;
            double hChange = 0;
            double wChange = 0;

            // Example: a panel 810 x 280 with 15 columns gives width 755, wChange about 0.073 and
            // hChange 1.0. The scaler becomes 1.073, so the narrower side decides how far the
            // table grows.
            hChange = ((double)containerRect.Height - startH) / startH;
            wChange = ((double)containerRect.Width - cumulateW) / cumulateW;


            // Growing uses the smaller gain and shrinking uses the larger loss. If either change
            // is exactly 0, no branch matches and the scaler stays 1.
            if ((hChange > 0) && (wChange > 0))
            {
                // Example: the 810 x 280 panel with 15 columns gives 1 + 0.073, about 1.073.
                scaler = scaler + Math.Min(hChange, wChange);
            }
            else if ((hChange > 0) && (wChange < 0))
            {
                // The panel is taller but narrower than the table, so the width loss sets the
                // zoom.
                scaler = scaler + wChange;
            }
            else if ((hChange < 0) && (wChange > 0))
            {
                // The panel is wider but shorter, so the height loss sets the zoom.
                scaler = scaler + hChange;
            }
            else if ((hChange < 0) && (wChange < 0))
            {
                // Example: a 400 x 100 panel with 15 columns gives wChange about -0.470 and
                // hChange about -0.286, so the scaler becomes about 0.530.
                scaler = scaler - Math.Max(Math.Abs(hChange), Math.Abs(wChange));
            }

            // Keeps the zoom between 0.1 and 3.99.
            if (scaler > 4)
            {
                // A scaler above 4 is set to 3.99; a value from 3.99 to 4 is kept as it is.
                scaler = 3.99;
            }
            else if (scaler < 0.1)
            {
                scaler = 0.1;
            }

            // Example: 755 x 1.073 gives about 810 px, and 105 rows' height gives about 112 px.
            cumulateW = (int)(cumulateW * (scaler));
            cumulateH = (int)(cumulateH * (scaler));

            // The size is still capped by the panel width minus the margin, and by the height left
            // under the caption.
            if ((containerRect.Width - leftRightMinMargin) < cumulateW)
            {
                // Example: 810 - 10 = 800, which is less than 810, so the width becomes 800.
                shouldBeSpreadInRect.Width = containerRect.Width - leftRightMinMargin;
            }
            else
            {
                shouldBeSpreadInRect.Width = cumulateW;
            }

            if ((containerRect.Height - topLabelHeight) < cumulateH)
            {
                // The height available under the caption is the cap; with 280 and a 14 px caption,
                // 112 fits and is kept.
                shouldBeSpreadInRect.Height = containerRect.Height - topLabelHeight;
            }
            else
            {
                shouldBeSpreadInRect.Height = cumulateH;
            }

            // Applies the new size; Left and Top are set again below.
            fpSpread1.Bounds = shouldBeSpreadInRect;

            // User zoom is switched on only around this assignment and stays off otherwise.
            fpSpread1.AllowUserZoom = true;
            // The zoom matches the scaler used for the bounds, so the content scales with the
            // control.
            fpSpread1.ZoomFactor = (float)scaler;
            fpSpread1.AllowUserZoom = false;

            // The caption font follows the zoom. Its height scales from 14, the designer height of
            // the label.
            float sizeN = fpSpread1.Sheets[0].Cells[0, 0].Font.Size * (float)scaler;

            rightLabel.Font = new Font("Arial", sizeN, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // Example: 14 x 1.073 gives 15 px.
            rightLabel.Height = (int)(14 * scaler);

            // Centred horizontally; with 810 and 800 this gives 5.
            fpSpread1.Left = (containerRect.Width - fpSpread1.Width) / 2;
            // Centres the spread in the space below the caption plus a 5 px gap. The caption is
            // then placed just above it, never above the panel top.
            fpSpread1.Top = (containerRect.Height - fpSpread1.Height - rightLabel.Height - 5) / 2 + rightLabel.Height + 5;

            // Example: with panel height 280, spread height 112 and caption height 15, the spread
            // top is 94 and the caption top is 94 - 15 - 5 = 74.
            int topForLabel = fpSpread1.Top - rightLabel.Height - 5;
            if (topForLabel <= 0)
            {
                topForLabel = 0;
            }

            rightLabel.Top = topForLabel;

            // The caption is centred horizontally at its own width, which the designer anchors to
            // the panel sides.
            rightLabel.Left = (containerRect.Width - rightLabel.Width) / 2;
        }

        #endregion
        private enum stateOfTopChart
        {
            topPercent = 0,
            topDollar = 1,
        };
    }
}
