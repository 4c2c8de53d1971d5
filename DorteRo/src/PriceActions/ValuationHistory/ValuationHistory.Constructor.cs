/*
 * Sets up the valuation history chart control. It runs the designer setup, attaches a drawing
 * helper to the top chart and the toolbar manager, and starts the chart on the standard monthly
 * base date with the time increment taken from the current frequency. It then places the toolbar,
 * fixes its captions, and wires every frequency, history-period, scale and zoom menu item to its
 * click handler. Themes and colors are applied last.
 */
using System;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.PriceActions.ValuationHistory
{
    public partial class ValuationHistory : BaseHolderControl
    {
        /// <summary>
        /// Builds the controls of the valuation chart and connects the frequency, history, zoom
        /// and scale menu items, as the fundamental history holder does.
        /// </summary>
        public ValuationHistory()
        {
            // Runs first because every control used below, such as topChart, ToolbarsManager and
            // the menu items, is touched only after this call.
            InitializeComponent();
            // The drawing helper is bound to this control, its top chart and its toolbar manager,
            // so it needs all three to exist already.
            lansaroDrawings = new commonGUI.ZrsDrawings(topChart, this, ToolbarsManager);

            baseDate = ConstantsHolder.standardMonthlyBaseDate;
            // Sets the chart's time increment from the current frequency value, right after the
            // base date is fixed.
            CommonFunctions.SetTimeIncrement(topChart, frequency);

            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();

            // Each frequency item gets its own handler. The period items below share one.
            this.dailyToolStripMenuItem.Click += new EventHandler(this.dailyToolStripMenuItem_Clicked);
            this.weellyToolStripMenuItem.Click += new EventHandler(this.weellyToolStripMenuItem_Clicked);
            this.monthlyToolStripMenuItem.Click += new EventHandler(this.monthlyToolStripMenuItem_Clicked);
            // All history-period items, including Custom and Default, go to the same handler, so
            // which period was picked reaches it only through the sender argument.
            this.month1ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.months3ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.months6ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.year1ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years2ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years3ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years5ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years10ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years15ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            // Visibility comes from application-scoped settings, which default to True. The
            // handlers are still attached below, so a hidden item is wired and ready if it is
            // shown.
            this.years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            this.years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            this.years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;
            this.years20ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years25ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years30ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.maxToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.customToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.defaultToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.scaleToolStripMenuItem.Click += new EventHandler(this.scaleToolStripMenuItem_Click);
            this.zoomInToolStripMenuItem.Click += new EventHandler(this.zoomInToolStripMenuItem_Click);
            this.zoomOutToolStripMenuItem.Click += new EventHandler(this.zoomOutToolStripMenuItem_Click);
            this.zoomDefaultToolStripMenuItem.Click += new EventHandler(this.zoomDefaultToolStripMenuItem_Click);
            this.Resize += new EventHandler(this.TechnicalLevelHolder_Resize);

            // Runs last, once all controls exist and the toolbar is in place.
            this.SetThemesAndColorPalette();
        }
    }
}
