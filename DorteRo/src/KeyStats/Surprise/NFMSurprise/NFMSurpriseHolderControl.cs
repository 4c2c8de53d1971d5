/*
 * Builds a panel of split panes, a spread sheet, charts and an embedded technical level holder,
 * and sets them up once in the constructor. Each split is placed at half its container, each pane
 * gets a 10-pixel minimum, and the holder is set to act as part of a view with its own toolbar
 * hidden. The toolbar, caption and theme helpers run last, after the holder is set up. Dispose
 * releases the component container before handing off to the base class.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics;


using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;


using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart.Styles;
using static DorteRo.PriceActions.Technical.TechnicalLevelHolder;
using DorteRo.PriceActions.Technical;

namespace DorteRo.KeyStats.Surprise.NFMSurprise
{
    public partial class NFMSurpriseHolderControl : BaseHolderControl
    {
        private IContainer components;
        private KeyStatsCommonRequest requestManager;
        /// <summary>
        /// Paging limits: 4 pages of 7 periods give the 28 periods held in maxPeriods.
        /// </summary>
        private const int maxPages = 4;
        private const int periodsPerPage = 7;
        private const int maxPeriods = 28;
        /// <summary>
        /// Page numbers start at 1, not 0.
        /// </summary>
        private int currentPageNumber = 1;
        private bool resizeSpreadByHeight = true;
        private bool resizeSpreadByWidth = true;
        private string viewId = string.Empty;
        private string outMode = "View chart on full screen";
        private string inMode = "Switch to compact mode";

        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private System.Windows.Forms.Panel leftTopPanel;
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
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private Steema.TeeChart.TChart earningsSurpriseDollartChart;
        private Steema.TeeChart.TChart earningsSurprisePersenttChart;
        private Bar bar1;
        private Bar bar2;
        private TechnicalLevelHolder technicalLevelHolder1;
        private Line line2;
        private Line line1;
        private Button buttonTLZoom;
        private ToolTip toolTipDisplay;
        private ComboBox comboBoxNFM;
        private DataSet dataSet1;
        private DataTable dataTableNFM;
        public string pathToNFMrawdata;
        private DataColumn dataColumnCode;
        private DataColumn dataColumnName;

        public NFMSurpriseHolderControl()
        {

            // Must come first, so that the split containers and holder used below exist when they
            // are read.
            InitializeComponent();           
            
            // Uses Height, while the other two use Width; the int cast truncates, so a height of
            // 401 gives 200.
            splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.5);
            splitContainer2.SplitterDistance = (int)(splitContainer2.Width * 0.5);
            splitContainer3.SplitterDistance = (int)(splitContainer3.Width * 0.5);

            // Set after the splitter distances; each pane keeps at least 10 pixels when the
            // splitter is dragged.
            splitContainer1.Panel1MinSize = 10;
            splitContainer1.Panel2MinSize = 10;
            splitContainer2.Panel1MinSize = 10;
            splitContainer2.Panel2MinSize = 10;
            splitContainer3.Panel1MinSize = 10;
            splitContainer3.Panel2MinSize = 10;

            //GUI
            technicalLevelHolder1.whoI = BaseHolderControl.whoIam.partOfView;
            SetToolbarOnPlace();
            // The holder's own toolbar is hidden.
            technicalLevelHolder1.ToolbarsManager.Visible = false;
            // A position of zero collapses the holder's statistics splitter.
            technicalLevelHolder1.splitterStatistic.SplitPosition = 0;
            technicalLevelHolder1.topChart.Header.Visible = false;
            // Starts the holder's top chart in its dollar state.
            technicalLevelHolder1.topState = TechnicalLevelHolder.stateOfTopChart.topDollar;
            // Runs after the holder and toolbar are in place, since it comes later in the setup.
            CorrectButtonsCaptionsOnToolBar();
            SetThemesAndColorPalette();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer, and
            // only if the container was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called, so the base class releases its own resources even when components is
            // null.
            base.Dispose(disposing);
        }
    }
}
