/*
 * Builds a tabbed Windows Forms control on top of BaseHolderControl, laying out spreadsheet grids,
 * TeeChart pie charts, split containers, panels and buttons. The constructor first creates the
 * designer layout through InitializeComponent. It then reads the top grid's normal cursor, leaves
 * that grid's first sheet read-only and calls InitState with null. After that it gives three of
 * the charts a shared palette and attaches hover texts to several grids. Dispose releases the
 * designer component container before passing control to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Steema.TeeChart;
using Steema.TeeChart.Styles;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Calculate;

using DorteRo.CustomChart;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.MFKeyCenter {
	public partial class MFKeyCenterHolderControl : BaseHolderControl {
		/// <summary>
		/// Holds the cursor that the top grid reports for CursorType.Normal. The constructor reads
		/// it once, immediately after the layout is built.
		/// </summary>
		System.Windows.Forms.Cursor defaultCursor;
		private System.ComponentModel.IContainer components;
		private KeyStatsCommonRequest requestManagerMain;
		public MFCenterStatus mfCenterStatus;
		private System.Windows.Forms.Panel panelPad;

		public const char c = 'Δ';

		#region designerGenerated
		private System.Windows.Forms.ImageList imageListHelper;
		private System.Windows.Forms.SplitContainer splitContainerVert;
		private System.Windows.Forms.SplitContainer splitContainerHoriz;
		private MFMainChartHolder mfMainChart;
		private FarPoint.Win.Spread.FpSpread MFFpSpreadTop;
		private FarPoint.Win.Spread.SheetView MFFpSpreadTop_Sheet1;
		private System.Windows.Forms.Panel panelBottom;
		private FarPoint.Win.Spread.FpSpread MFFpSpreadBottom;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelHoldingsPad;
		private System.Windows.Forms.SplitContainer splitContainerHoldersV;
		private System.Windows.Forms.Panel panelPadLeftV;
		private System.Windows.Forms.SplitContainer splitContainerHoldH;
		private System.Windows.Forms.Panel panelHTop;
		private Steema.TeeChart.TChart tChartComposition;
		private FarPoint.Win.Spread.FpSpread fpSpreadComposition;
		private FarPoint.Win.Spread.SheetView fpSpreadComposition_Sheet1;
		private System.Windows.Forms.Panel panelHBottom;
		private System.Windows.Forms.Panel panelHoldingTablePad;
		private FarPoint.Win.Spread.FpSpread fpSpreadHoldings;
		private FarPoint.Win.Spread.SheetView fpSpreadHoldings_Sheet1;
		private Steema.TeeChart.Styles.Pie pie1;
		private System.Windows.Forms.Panel panelTopFiller;
		private System.Windows.Forms.Panel panelBottomFiller;
		private System.Windows.Forms.Label labelHoldingsTitle;
		private MFDorveraRankControl mfDorveraRankControl;
		public System.Windows.Forms.TabControl tabControlPad;
		private System.Windows.Forms.TabPage tabPageMain;
		private System.Windows.Forms.TabPage tabPageHoldings;
		private System.Windows.Forms.TabPage tabPageAnalytics;
		private FarPoint.Win.Spread.SheetView MFFpSpreadBottom_Sheet1;
		private FarPoint.Win.Spread.FpSpread MFFpSpreadRightRecent;
		private FarPoint.Win.Spread.SheetView MFFpSpreadRightRecent_Sheet1;
		private System.Windows.Forms.Panel panelPadForRecantAndOper;
		private System.Windows.Forms.Panel panelSeparator;
		private System.Windows.Forms.SplitContainer splitContainerFundVrFund;
		private FoundVsFound fundVsFund;
		private System.Windows.Forms.Panel panelFvFTablePad;
		private System.Windows.Forms.Panel panelSpreadFFPad;
		private FpSpread fpSpreadFundVsFundReturns;
		private SheetView fpSpreadFundVsFundReturns_Sheet1;
		private FpSpread fpSpreadFundVsFundRecentReturns;
		private SheetView fpSpreadFundVsFundRecentReturns_Sheet1;
		private System.Windows.Forms.Label labelRecent;
		private ToolTip toolTip1;
		private ToolTip toolTip2;
		private ToolTip toolTip3;
		private ToolTip toolTip4;
		public System.Windows.Forms.TabControl tabControlOverview;
		private FarPoint.Win.Spread.FpSpread fpSpreadFundObjectives;
		private SheetView sheetViewFundObjectives;
		private FpSpread fpSpreadHoldingsOverview;
		private SheetView sheetViewHoldingsOverview;
		private System.Windows.Forms.TabPage tabPageStyleAnalysis;
		private System.Windows.Forms.Panel panelButtons;
		private Button buttonRiskAnalysis;
		private Button buttonStyleAnalysis;
		private Button buttonHoldings;
		private Button buttonFundObjectives;
		private ToolTip toolTip5;
		private ToolTip toolTip6;
		private ToolTip toolTip7;
		private ToolTip toolTip8;
		private System.Windows.Forms.Panel panel1;
		private Button buttonFiller;
		private FpSpread fpSpreadStyleAnalysisOverview;
		private SheetView fpSpreadStyleAnalysisOverview_Sheet1;
		private FpSpread fpSpreadRiskAnalysisOverview;
		private SheetView fpSpreadRiskAnalysisOverview_Sheet1;
		private System.Windows.Forms.Label labelOverview;
		private System.Windows.Forms.TabPage tabPageSnapShotsAndRatings;
		private FarPoint.Win.Spread.FpSpread fpSpreadSnapShotAndRatings;
		private FarPoint.Win.Spread.SheetView fpSpreadSnapShotAndRatings_Sheet1;
		private System.Windows.Forms.Button buttonSnapShotAndRatings;
		private ToolTip toolTip9;
		private System.Windows.Forms.Panel panelAnalyticsTabTables;
		private FarPoint.Win.Spread.FpSpread fpSpreadSector;
		private FarPoint.Win.Spread.SheetView fpSpreadSector_Sheet1;
		private Steema.TeeChart.TChart tChartBondRatings;
		private FarPoint.Win.Spread.FpSpread fpSpreadBondRatings;
		private FarPoint.Win.Spread.SheetView fpSpreadBondRatings_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpSpreadBondSnapshot;
		private FarPoint.Win.Spread.SheetView fpSpreadBondSnapshot_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpSpreadStockSnapshot;
		private FarPoint.Win.Spread.SheetView fpSpreadStockSnapshot_Sheet1;
		private FpSpread fpSpreadRisk;
		private SheetView fpSpreadRisk_Sheet1;
		private Steema.TeeChart.TChart tChartStyle;
		private Steema.TeeChart.Styles.Pie pie2;
		private FarPoint.Win.Spread.FpSpread fpSpreadStyle;
		private FarPoint.Win.Spread.SheetView fpSpreadStyle_Sheet1;
		private Steema.TeeChart.TChart tChartSector;
		private Pie pie3;
		private Pie pie4;
		public System.Windows.Forms.TabPage tabPageFundVsFund;
		private System.Windows.Forms.TabPage tabPageFundObjectives;
		private System.Windows.Forms.TabPage tabPageHoldingsOverview;
		private System.Windows.Forms.TabPage tabPageRiskAnalysis;
		private System.Windows.Forms.TabPage tabPageOperations;
		private FarPoint.Win.Spread.FpSpread fpSpreadClassFemilyInfo;
		private FarPoint.Win.Spread.SheetView fpSpreadClassFemilyInfo_Sheet1;
		private ToolTip toolTip10;
		private System.Windows.Forms.Label labelReturns;

		/// <summary>
		/// Stays null until it is assigned, because reference fields default to null and this one
		/// has no initializer.
		/// </summary>
		DataRow[]		rowsAll;
		/// <summary>
		/// Field initializers like these run for each instance before the constructor body, so the
		/// values are already set when InitializeComponent runs.
		/// </summary>
		int					minWidth = 400;
		int					minHeight = 320;
		/// <summary>
		/// Width in pixels of a standard vertical scroll bar, as returned by the Win32
		/// GetSystemMetrics call with SM_CXVSCROLL. It is read once per control instance, when the
		/// object is created.
		/// </summary>
		int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL);
		/// <summary>
		/// Height in pixels of a standard horizontal scroll bar, as returned by GetSystemMetrics
		/// with SM_CYHSCROLL. Like the width above, it is captured once per instance.
		/// </summary>
		int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL);
		/// <summary>
		/// A SortedList keeps its entries ordered by key, so enumeration follows string order
		/// rather than insertion order. Calling Add with a key that is already present throws,
		/// whereas assigning through the indexer replaces the stored value.
		/// </summary>
		SortedList<string, double>	styleList = new SortedList<string, double>();
		/// <summary>
		/// FromArgb with three components sets alpha to 255, so this colour is fully opaque.
		/// </summary>
		Color				pushColor = Color.FromArgb(168, 206, 208);
		#endregion designerGenerated

		public MFKeyCenterHolderControl() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Queries the grid for the cursor it uses in the Normal cursor type and stores it in
			// defaultCursor.
			defaultCursor = MFFpSpreadTop.GetCursor(FarPoint.Win.Spread.CursorType.Normal);
			// The first sheet keeps whichever operation mode is assigned last. Here that is
			// ReadOnly, set on the next line.
			MFFpSpreadTop.Sheets[0].OperationMode = OperationMode.Normal;
			MFFpSpreadTop.Sheets[0].OperationMode = OperationMode.ReadOnly;

			// Runs only after every designer control exists, and before the palettes and tooltips
			// are applied.
			InitState(null);
			// Composition, sector and style charts receive ModernPalette here, but
			// tChartBondRatings does not. Its colours come from whatever the designer set.
			Steema.TeeChart.Themes.ColorPalettes.ApplyPalette(tChartComposition.Chart, Steema.TeeChart.Themes.Theme.ModernPalette); //default palette
			Steema.TeeChart.Themes.ColorPalettes.ApplyPalette(tChartSector.Chart, Steema.TeeChart.Themes.Theme.ModernPalette);
			Steema.TeeChart.Themes.ColorPalettes.ApplyPalette(tChartStyle.Chart, Steema.TeeChart.Themes.Theme.ModernPalette);
			// A single ToolTip component keeps only one text per control. That is why three
			// separate ToolTip instances are used to register three different texts on the
			// fund-versus-fund returns grid.
			toolTip1.SetToolTip(fpSpreadFundVsFundReturns, "View/Hide");
			toolTip2.SetToolTip(fpSpreadFundVsFundReturns, "Delete");
			toolTip3.SetToolTip(fpSpreadFundVsFundReturns, "View Details...");
			// Each remaining grid gets the same "View Details..." text through its own ToolTip
			// instance.
			toolTip4.SetToolTip(fpSpreadFundVsFundRecentReturns, "View Details...");
			toolTip5.SetToolTip(fpSpreadFundObjectives, "View Details...");
			toolTip6.SetToolTip(fpSpreadHoldingsOverview, "View Details...");
			toolTip7.SetToolTip(fpSpreadStyleAnalysisOverview, "View Details...");
			toolTip8.SetToolTip(fpSpreadRiskAnalysisOverview, "View Details...");
			toolTip9.SetToolTip(fpSpreadSnapShotAndRatings, "View Details...");
			toolTip10.SetToolTip(fpSpreadClassFemilyInfo, "View Details...");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// When disposing is false, the call comes from finalization, and managed objects such
			// as the component container are left alone. The null check covers a control whose
			// component container was never assigned.
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			// The base class still runs its own cleanup in both the disposing and the
			// non-disposing paths.
			base.Dispose( disposing );
		}

	}
}
