/*
 * Builds a split-screen WinForms holder that lays out two embedded technical-level chart holders
 * beside two spreadsheet grids, each pair with its own label, scroll bar and zoom button, inside
 * three nested split containers. The constructor must run InitializeComponent first, because every
 * later step reads controls that it creates. It then halves each splitter, switches both chart
 * holders into an embedded mode, and applies toolbar captions and themes. Page constants and the
 * page counter describe period data shown a page at a time.
 */
#region Namespaces

using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System.Diagnostics;
using DorteRo.BaseControls;
using Infragistics.Win;
using DorteRo.PriceActions.Technical;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Shared;

#endregion

namespace DorteRo.KeyStats.Surprise.ConsolidatedSurprise
{
    public partial class ConsolidatedSurpriseHolderControl : BaseHolderControl
    {
        private System.ComponentModel.IContainer components;

        #region Private Constant
        /// <summary>
        /// Starts null and is not assigned in the constructor, so it holds no request object until
        /// other code sets it.
        /// </summary>
        private KeyStatsCommonRequest requestManager = null;
        private const int maxPages = 4;
        private const int periodsPerPage = 7;
        /// <summary>
        /// Upper bound on periods across all pages: 4 pages of 7 periods gives 28.
        /// </summary>
        private const int maxPeriods = maxPages * periodsPerPage;
        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel leftTopPanel;
        private System.Windows.Forms.Panel pricePanel;
        private System.Windows.Forms.Label priceChartLabel;
        private System.Windows.Forms.Panel rightTopPanel;
        private System.Windows.Forms.HScrollBar hScrollBarPageManagement;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Label tableLabel;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListTools;
        private TechnicalLevelHolder technicalLevelHolder1;
        private System.Windows.Forms.Panel leftBottomPanel;
        private System.Windows.Forms.Panel pricePanel2;
        private TechnicalLevelHolder technicalLevelHolder2;
        private System.Windows.Forms.Label priceChartLabel2;
        private System.Windows.Forms.Panel rightBottomPanel;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
        private System.Windows.Forms.Label tableLabel2;
        private System.Windows.Forms.Button buttonTLZoom;
        private System.Windows.Forms.Button buttonBLZoom;
        private System.Windows.Forms.ToolTip toolTipDisplay;
        private System.Windows.Forms.ToolTip toolTipImage;

        /// <summary>
        /// One-based page index, so the first page is 1 rather than 0.
        /// </summary>
        private int currentPageNumber = 1;
        /// <summary>
        /// Both resize flags start true, so resizing by height and by width are enabled by default.
        /// </summary>
        private bool resizeSpreadByHeight = true;
        private bool resizeSpreadByWidth = true;
        private string viewId = string.Empty;
        /// <summary>
        /// Stored caption texts for the two display modes; they are only held here and not applied
        /// in the constructor.
        /// </summary>
        private string outMode = "View chart on full screen";
        private string inMode = "Switch to compact mode";

        #region Constructor Destructor

        public ConsolidatedSurpriseHolderControl()
        {
            InitializeComponent();
            // Sizes are read after InitializeComponent, so the split follows the designer size;
            // the cast truncates, e.g. a height of 401 gives a distance of 200.
            this.splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.5);
            this.splitContainer2.SplitterDistance = (int)(splitContainer2.Width * 0.5);
            this.splitContainer3.SplitterDistance = (int)(splitContainer3.Width * 0.5);
            // Lets each pane of all three splitters be dragged down to 10 pixels before the
            // splitter stops.
            this.splitContainer1.Panel1MinSize = 10;
            this.splitContainer1.Panel2MinSize = 10;
            this.splitContainer2.Panel1MinSize = 10;
            this.splitContainer2.Panel2MinSize = 10;
            this.splitContainer3.Panel1MinSize = 10;
            this.splitContainer3.Panel2MinSize = 10;
            SetToolbarOnPlace();
            // Marks the holder as part of a larger view, hides its own toolbar, collapses its
            // statistics splitter to 0 and hides the chart header, so only the chart appears
            // inside this control.
            this.technicalLevelHolder1.whoI = BaseHolderControl.whoIam.partOfView;
            this.technicalLevelHolder1.ToolbarsManager.Visible = false;
            this.technicalLevelHolder1.splitterStatistic.SplitPosition = 0;
            this.technicalLevelHolder1.topChart.Header.Visible = false;
            this.technicalLevelHolder1.topState = TechnicalLevelHolder.stateOfTopChart.topDollar;
            // Repeats the first holder's setup so both embedded charts look and behave the same.
            this.technicalLevelHolder2.whoI = BaseHolderControl.whoIam.partOfView;
            this.technicalLevelHolder2.ToolbarsManager.Visible = false;
            this.technicalLevelHolder2.splitterStatistic.SplitPosition = 0;
            this.technicalLevelHolder2.topChart.Header.Visible = false;
            this.technicalLevelHolder2.topState = TechnicalLevelHolder.stateOfTopChart.topDollar;
            // Runs only after both holders are configured, so captions and themes are applied to
            // the finished layout.
            CorrectButtonsCaptionsOnToolBar();
            SetThemesAndColorPalette();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is only created when the designer adds components, so it
            // can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
