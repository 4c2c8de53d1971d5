/*
 * Part of a Windows Forms holder control derived from BaseHolderControl. Construction builds its
 * controls through InitializeComponent, and disposal releases the component container before
 * handing off to the base class. Its fields hold a request manager, an overlay wrapper, a spread
 * sheet, menu items and several dates, all stamped at creation.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Win.UltraWinTree;
using DorteRo.BaseControls;
using DorteRo.PriceActions;
using System.Diagnostics.Eventing.Reader;
using Infragistics.Win.UltraWinGrid;

namespace DorteRo.KeyStats.DorveraConsensusSummary
    {
    /// <summary>
    /// Summary description for DorveraConsensusSummaryTwo.
    /// </summary>
    public partial class DorveraConsensusSummaryTwo : BaseHolderControl
        {
        #region Class Variables
        private const string consensusName = "Consensus";
        /// <summary>
        /// Stays null unless designer setup assigns a container, which is why Dispose checks it
        /// first.
        /// </summary>
        private IContainer components = null;
        private KeyStatsCommonRequest requestManager = null;



        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;

        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        /// <summary>
        /// Each DateTime field reads DateTime.Now on its own, so the four values can differ by a
        /// few ticks.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        private DateTime startDate = DateTime.Now;
        /// <summary>
        /// In this custom format "/" is the current culture's date separator, so the text depends
        /// on locale.
        /// </summary>
        private String START = DateTime.Now.ToString("MM/dd/yy");
        private double startH = 772;
        private double startW = 1140;
        private Panel rightPanel;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        #endregion

        #region Constructors
        public DorveraConsensusSummaryTwo()
            {
            InitializeComponent();
            }




        #endregion Constructors

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // Managed components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // Runs in both paths so the base control always frees its own resources.
            base.Dispose(disposing);
            }
        #endregion Component Designer generated code
        }
    }
