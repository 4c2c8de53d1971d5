/*
 * A Windows Forms holder control that declares the fields for a spread grid, frequency menu items,
 * a request object and date state, and releases its component container when disposed.
 */
using System;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.DorveraConsensusSummary
{
    public partial class DorveraConsensusSummary : BaseHolderControl
    {
        private System.ComponentModel.IContainer components;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        private const string consensusName = "Consensus";
        private System.Windows.Forms.Panel rightPanel;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;

        private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();
        /// <summary>
        /// These date fields and START all read the clock once when the control is constructed, so
        /// they hold that moment until reassigned; START is formatted as two-digit month/day/year.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        private DateTime startDate = DateTime.Now;
        private string START = DateTime.Now.ToString("MM/dd/yy");

        private double startH = 772;
        private double startW = 1140;

        public DorveraConsensusSummary()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call and only if one was
            // created; the base class's cleanup then runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
