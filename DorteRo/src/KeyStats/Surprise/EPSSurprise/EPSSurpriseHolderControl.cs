/*
 * Builds the Earnings Surprise tab: the constructor splits the control into four panes, configures
 * an embedded technical level holder, places the toolbar, adjusts its button captions and applies
 * themes. Dispose releases the designer components before handing off to the base control.
 */
#region Using directives

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions.Technical;
using FarPoint.Calculator;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.OleDb;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

#endregion

namespace DorteRo.KeyStats.Surprise.EPSSurprise
{
	/// <summary>
	/// Contains Code for the Earnings Surprise tab.
	/// </summary>
	public partial class EPSSurpriseHolderControl :BaseHolderControl
	{
		private IContainer components;
        private KeyStatsCommonRequest requestManager;

        #region Paging Declarations

        /// <summary>
        /// With 4 pages of 7 periods each, at most 28 periods can be paged through.
        /// </summary>
        const int maxPages = 4;
        const int periodsPerPage = 7;
        const int maxPeriods = maxPages * periodsPerPage;

        #endregion

        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Panel leftTopPanel;
        private Panel pricePanel;
        private Label priceChartLabel;
        private Panel rightTopPanel;
        private HScrollBar hScrollBarPageManagement;
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private Label tableLabel;
        private SplitContainer splitContainer3;
        private Panel leftBottomPanel;
        private Panel rightBottomPanel;
        private UltraToolbarsManager ToolbarsManager;
        private Panel BaseHolderControl_Fill_Panel;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
        /// <summary>
        /// Page numbering starts at 1, not 0.
        /// </summary>
        private int currentPageNumber = 1;
		private bool resizeSpreadByHeight = true;
		private bool resizeSpreadByWidth = true;
		private string viewId = String.Empty;
        private string outMode = "View chart on full screen";
        private string inMode = "Switch to compact mode";
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private Steema.TeeChart.TChart earningsSurpriseDollartChart;
        private Steema.TeeChart.TChart earningsSurprisePersenttChart;
        private Steema.TeeChart.Styles.Bar bar1;
        private Steema.TeeChart.Styles.Bar bar2;
        private TechnicalLevelHolder technicalLevelHolder1;
        private Steema.TeeChart.Styles.Line line2;
        private Steema.TeeChart.Styles.Line line1;
        private Button buttonTLZoom;
        private ToolTip toolTipDisplay;

		/// <summary>
		/// Create Earnings Surprise Tab
		/// </summary>
		public EPSSurpriseHolderControl()
		{
			// The split containers and the technical level holder are used right after this call,
			// so it must run first.
			InitializeComponent();
            
            // Each splitter starts at half the container's size; the int cast truncates, so a
            // height of 401 gives a distance of 200.
            splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.5);
            splitContainer2.SplitterDistance = (int)(splitContainer2.Width * 0.5);
            splitContainer3.SplitterDistance = (int)(splitContainer3.Width * 0.5);

            // A 10-pixel minimum on both sides of every splitter keeps any pane from being dragged
            // shut completely.
            this.splitContainer1.Panel1MinSize = 10;
            this.splitContainer1.Panel2MinSize = 10;
            this.splitContainer2.Panel1MinSize = 10;
            this.splitContainer2.Panel2MinSize = 10;
            this.splitContainer3.Panel1MinSize = 10;
            this.splitContainer3.Panel2MinSize = 10;

            // Marks the embedded holder as part of this view rather than a standalone holder.
            this.technicalLevelHolder1.whoI = BaseHolderControl.whoIam.partOfView;

            this.SetToolbarOnPlace();

            // The embedded holder hides its own toolbar, collapses its statistics splitter to 0,
            // hides its top chart header and shows its top chart in the dollar state.
            this.technicalLevelHolder1.ToolbarsManager.Visible = false;
            this.technicalLevelHolder1.splitterStatistic.SplitPosition = 0;
            this.technicalLevelHolder1.topChart.Header.Visible = false;
            this.technicalLevelHolder1.topState = DorteRo.PriceActions.Technical.TechnicalLevelHolder.stateOfTopChart.topDollar;

            // Caption correction and theming come last, after the toolbar has been placed and the
            // holder configured.
            this.CorrectButtonsCaptionsOnToolBar();
			this.SetThemesAndColorPalette();
		}

		/// <summary>
		/// Component Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true and the container exists, so a
			// null container is skipped.
			if (disposing && components != null)
				components.Dispose();

			// The base control is disposed in every case, whether disposing is true or false.
			base.Dispose( disposing );
		}
	}    
}
