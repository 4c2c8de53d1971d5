/*
 * Declares the fields of a hosted price-and-earnings view and its constructor, which builds the
 * designer controls, sets up state and then applies theme colors; disposal releases the designer
 * container before the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Resources;
using FarPoint.Win.Spread;


namespace DorteRo.CustomViewParts.PriceAndEarnings
{
    public partial class PriceAndEarnings : BaseHolderControl
    {
        #region "Data members"
        private System.ComponentModel.IContainer components;
        private KeyStatsCommonRequest requestManagerMain;
        private System.Windows.Forms.Panel panelPad;
        public const char degree = '\x0394';
        private ImageList imageListHelper;
        private System.Windows.Forms.Panel panelLeft;
        private FarPoint.Win.Spread.FpSpread fpSpreadPriceEPS;
        private FarPoint.Win.Spread.SheetView fpSpreadPriceEPS_Sheet1;
        /// <summary>
        /// Vertical scroll bar width and horizontal scroll bar height in pixels, read once per
        /// instance from Win32 system metrics as the field initializers run.
        /// </summary>
        int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL);
        int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL);
        /// <summary>
        /// All three start at midnight of the day the instance is created, since DateTime.Today has
        /// a zero time part.
        /// </summary>
        DateTime minTimeMTD = DateTime.Today;
        DateTime minTimeQTD = DateTime.Today;
        DateTime minTimeYTD = DateTime.Today;
        #endregion
        public PriceAndEarnings()
        {
            // This call is required by the designer.
            InitializeComponent();
            // Runs after InitializeComponent so the designer-created controls already exist when
            // state is set up.
            InitState(null);
            this.SetThemesAndColorPalette();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not from a finalizer, and
            // only if the container was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
