/*
 * Partial user control built on a base holder that hosts a spread grid and keeps state for two
 * requests, a peer-group comparison builder, and two metric data sets. The constructor builds the
 * designer parts, records the grid's normal cursor, calls InitState with null and then applies
 * themes and colors.
 */
using System.Data;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

using ZBaseWrapper;

using FarPoint.Win.Spread;

namespace DorteRo.CustomViewParts.ShortKeyStatsCenter
{
    public partial class ShortKeyStatsCenterHolderControl : BaseHolderControl
    {
        Cursor defaultCursor;

        #region Class Variables

        private System.ComponentModel.IContainer components;

        KeyStatsCommonRequest requestManagerMain;
        KeyStatsCommonRequest requestManagerCompare;

        private PeerGroupCompareRequestBuilder peerGroupCompareRequestBuilder;

        DataSet customMetricsDoc = new DataSet();
        DataSet defaultCustomMetricsDoc = new DataSet();

        /// <summary>
        /// Width of the system vertical scroll bar and height of the horizontal one, read once when
        /// the control is created.
        /// </summary>
        int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
        int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);
        #endregion

        public ShortKeyStatsCenterHolderControl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the grid is created there.
            defaultCursor = KeyStatsCentralFpSpreadBottom.GetCursor(CursorType.Normal);

            InitState(null);

            SetThemesAndColorPalette();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added no components, so it is checked before
            // disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private FarPoint.Win.Spread.FpSpread KeyStatsCentralFpSpreadBottom;
        private FarPoint.Win.Spread.SheetView KeyStatsCentralFpSpreadBottom_Sheet1;
        private Panel panelPad;
        private ImageList imageListHelper;
        #endregion

    }
}
