/*
 * Declares a price-and-earnings holder control built on a base holder control, with a spreadsheet
 * grid, panels and an image list as child parts. The constructor builds the designer parts, calls
 * InitState with null, and then applies themes and colors. Dispose releases the component
 * container before handing off to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorteRo.CustomViewParts.PriceEarningsAndStatistic {
    public partial class PriceEarningsAndStatistic : DorteRo.BaseControls.BaseHolderControl {
        private System.ComponentModel.IContainer components;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;
        private System.Windows.Forms.Panel panelPad;
        public const char c = '\u0394';
        private System.Windows.Forms.ImageList imageListHelper;
        private System.Windows.Forms.Panel panelLeft;
        private FarPoint.Win.Spread.FpSpread fpSpreadPriceEPS;
        private FarPoint.Win.Spread.SheetView fpSpreadPriceEPS_Sheet1;
        private bool itIsComposite;
        /// <summary>
        /// Both scroll bar sizes are read from system metrics once per instance, during field
        /// initialization, before the constructor body runs.
        /// </summary>
        private int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL);
        private int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL);

        /// <summary>
        /// All three minimum times start at today's date with a midnight time part.
        /// </summary>
        private System.DateTime minTimeMTD = System.DateTime.Today;
        private System.DateTime minTimeQTD = System.DateTime.Today;
        private System.DateTime minTimeYTD = System.DateTime.Today;

        public PriceEarningsAndStatistic() {
            InitializeComponent();
            // InitState gets null here, after the designer parts already exist.
            InitState(null);
            SetThemesAndColorPalette();
        }

        protected override void Dispose(bool disposing) {
            // The components container is released only when disposing is true and it is not null,
            // while base.Dispose always runs.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
