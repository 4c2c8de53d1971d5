/*
 * Fills a read-only FarPoint grid that compares a main and a compare data series between two chart
 * cursor positions, and unchecks the interval-change menu entries. FillIntervalChangeTable turns
 * the X values of the left and right TeeChart cursor tools into array indices for each series. It
 * then reads the date and value strings at those indices and writes them into fixed cells. Row 1
 * holds tickers, row 3 the left point, row 2 the right point, row 4 the percentage change and row
 * 5 the main-minus-compare difference; column 1 is main and column 2 is compare. Private enums for
 * view and button states are declared alongside.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using FarPoint.Win.Spread;

using DorteRo.commonManagement;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.FundamentalHistory
{
  public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
  {
    /// <summary>
    /// Casts each drop-down item to ToolStripMenuItem before clearing its check, so the list under
    /// this menu item has to hold menu items only.
    /// </summary>
    private void ClearCheckedMarks()
    {
      for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
        ((ToolStripMenuItem)this.displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;

    }
    private void FillIntervalChangeTable()
    {
      // Returning before SuspendLayout keeps the suspend/resume pair balanced, and a hidden panel
      // keeps whatever values it showed last.
      if (!this.panelIntervalChange.Visible)
        return;
      // The same two chart X positions are mapped into both series, which can have different dates
      // at those positions.
      double valueRight = this.cursorToolIntervalRight.XValue;
      double valueLeft = this.cursorToolIntervalLeft.XValue;
      string dateLeftMain = null;
      string dateRightMain = null;
      string dateLeftCompare = null;
      string dateRightCompare = null;
      // The -1 stays in place for a series whose date array is null, because no lookup is made for
      // it.
      int leftIndMain = -1;
      int rightIndMain = -1;
      int leftIndCompare = -1;
      int rightIndCompare = -1;
      this.fpSpreadDelta.SuspendLayout();
      if (this.reqDateMain != null)
      {
        // The last argument is true for the left cursor and false for the right one; both lookups
        // read the same date and value arrays of the series.
        leftIndMain = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(valueLeft, this.reqDateMain, this.reqValueMain, true);
        rightIndMain = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(valueRight, this.reqDateMain, this.reqValueMain, false);
        if (this.reqDateMain.Length != 0)
        {
          // Indices at or past the array end leave the date null, so the branches below decide
          // what the date cell shows.
          if (this.reqDateMain.Length > leftIndMain)
            dateLeftMain = (string)this.reqDateMain[leftIndMain]["value"];
          if (this.reqDateMain.Length > rightIndMain)
            dateRightMain = (string)this.reqDateMain[rightIndMain]["value"];
        }
      }
      if (this.reqDateCompare != null)
      {
        leftIndCompare = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(valueLeft, this.reqDateCompare, this.reqValueCompare, true);
        rightIndCompare = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(valueRight, this.reqDateCompare, this.reqValueCompare, false);
        if (this.reqDateCompare.Length != 0)
        {
          if (this.reqDateCompare.Length > leftIndCompare)
            dateLeftCompare = (string)this.reqDateCompare[leftIndCompare]["value"];
          if (this.reqDateCompare.Length > rightIndCompare)
            dateRightCompare = (string)this.reqDateCompare[rightIndCompare]["value"];
        }
        if (dateLeftMain != null && dateLeftCompare != null)
        {
          // With both series present, the earlier of the two left dates is shown; when they are
          // equal, Compare returns 0 and the main date is used.
          if (DateTime.Compare(Convert.ToDateTime(dateLeftMain), Convert.ToDateTime(dateLeftCompare)) <= 0)
            this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(dateLeftMain).ToString("MMM dd,yyyy");
          else
            this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(dateLeftCompare).ToString("MMM dd,yyyy");
        }
        if (dateRightMain != null && dateRightCompare != null)
        {
          // The right date row uses the same rule, taking the earlier of the two right dates and
          // preferring main on a tie.
          if (DateTime.Compare(Convert.ToDateTime(dateRightMain), Convert.ToDateTime(dateRightCompare)) <= 0)
            this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateRightMain).ToString("MMM dd,yyyy");
          else
            this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateRightCompare).ToString("MMM dd,yyyy");
        }
      }
      else
      {
        // Without a compare series, each date cell is blanked when its index fell outside the
        // array, so no value from an earlier call remains.
        if (dateLeftMain != null)
          this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(dateLeftMain).ToString("MMM dd,yyyy");
        else
          this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = "";
        if (dateRightMain != null)
          this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateRightMain).ToString("MMM dd,yyyy");
        else
          this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = "";
      }
      if (this.reqValueMain != null)
      {
        // The format "#.00" drops a leading zero, so 0.5 shows as ".50" and 12.5 shows as "12.50";
        // a value that fails ValidateValue blanks the cell.
        if (this.reqValueMain.Length != 0 && this.reqValueMain.Length > leftIndMain && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[leftIndMain]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[3, 1].Value = Convert.ToDouble((string)this.reqValueMain[leftIndMain]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[3, 1].Value = "";
        if (this.reqValueMain.Length != 0 && this.reqValueMain.Length > rightIndMain && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[rightIndMain]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[2, 1].Value = Convert.ToDouble((string)this.reqValueMain[rightIndMain]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[2, 1].Value = "";
        // The main ticker header is written only when a main value array exists; the compare
        // header at row 1, column 2 follows the same rule.
        this.fpSpreadDelta.Sheets[0].Cells[1, 1].Value = this.context.ticker;
      }
      if (this.reqValueCompare != null)
      {
        if (this.reqValueCompare.Length != 0 && this.reqValueCompare.Length > leftIndCompare && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[leftIndCompare]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[3, 2].Value = Convert.ToDouble((string)this.reqValueCompare[leftIndCompare]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[3, 2].Value = "";
        if (this.reqValueCompare.Length != 0 && this.reqValueCompare.Length > rightIndCompare && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[rightIndCompare]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)this.reqValueCompare[rightIndCompare]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[2, 2].Value = "";
        this.fpSpreadDelta.Sheets[0].Cells[1, 2].Value = this.context.compareTicker;
      }
      // The -1.0 starting values are overwritten before they are read; the NaN in each percentage
      // is what the difference row tests.
      double leftMain = -1.0;
      double leftCompare = -1.0;
      double rightMain = -1.0;
      double rightCompare = -1.0;
      double percentageMain = double.NaN;
      double percentageCompare = double.NaN;
      // The percentage change needs both the start and the end value to pass ValidateValue;
      // otherwise the cell is blanked and percentageMain stays NaN.
      if (this.reqValueMain != null && this.reqValueMain.Length != 0 && leftIndMain >= 0 && rightIndMain >= 0 && leftIndMain < this.reqValueMain.Length && rightIndMain < this.reqValueMain.Length && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[leftIndMain]["value"]) && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[rightIndMain]["value"]))
      {
        leftMain = Convert.ToDouble((string)this.reqValueMain[leftIndMain]["value"]);
        rightMain = Convert.ToDouble((string)this.reqValueMain[rightIndMain]["value"]);
        percentageMain = DorteRo.commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(rightMain, leftMain);
        // "#0.00" keeps the leading zero, so 0.5 shows as "0.50". The colour follows the sign:
        // dark green above zero, red below and black at exactly zero.
        this.fpSpreadDelta.Sheets[0].Cells[4, 1].Value = percentageMain.ToString("#0.00");
        if (percentageMain > 0.0)
          this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.DarkGreen;
        else if (percentageMain < 0.0)
          this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Red;
        else
          this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Black;
      }
      else
        this.fpSpreadDelta.Sheets[0].Cells[4, 1].Value = "";
      // Any exception while reading the compare series is swallowed, leaving percentageCompare as NaN so the
      // difference row is blanked below.
      try
      {
        // leftIndCompare >= 0 rules out the -1 left when no index was found before the arrays are indexed.
        if (this.reqValueCompare.Length != 0 && leftIndCompare >= 0 && rightIndCompare < this.reqValueCompare.Length && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[leftIndCompare]["value"]) && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[rightIndCompare]["value"]))
        {
          leftCompare = Convert.ToDouble((string)this.reqValueCompare[leftIndCompare]["value"]);
          rightCompare = Convert.ToDouble((string)this.reqValueCompare[rightIndCompare]["value"]);
          // The arguments are passed in the same order as for the main series, with the right
          // (end) value first and the left (start) value second.
          percentageCompare = DorteRo.commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(rightCompare, leftCompare);
          this.fpSpreadDelta.Sheets[0].Cells[4, 2].Value = percentageCompare.ToString("#0.00");
          if (percentageCompare > 0.0)
            this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.DarkGreen;
          else if (percentageCompare < 0.0)
            this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Red;
          else
            this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Black;
        }
        else
          this.fpSpreadDelta.Sheets[0].Cells[4, 2].Value = "";
      }
      catch (Exception)
      {
      }
      if (!double.IsNaN(percentageMain) && !double.IsNaN(percentageCompare))
      {
        // The difference is in percentage points: a main change of 12.00 and a compare change of
        // 5.00 give 7.00, shown in dark green. Only column 1 of row 5 is written.
        double diffRelative = percentageMain - percentageCompare;
        this.fpSpreadDelta.Sheets[0].Cells[5, 1].Value = diffRelative.ToString("#0.00");
        if (diffRelative > 0.0)
        {
          this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.DarkGreen;
        }
        else
        {
          if (diffRelative < 0.0)
            this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Red;
          else
            this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Black;
        }
      }
      else
        this.fpSpreadDelta.Sheets[0].Cells[5, 1].Value = "";
      // Layout resumes only after every cell has been written, so the deferred layout runs once on
      // the finished grid.
      this.fpSpreadDelta.ResumeLayout(true);
      // Every refresh sets single-row selection and read-only mode, so the computed cells cannot
      // be edited from the grid.
      this.fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
      this.fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
      this.fpSpreadDelta.Sheets[0].OperationMode = OperationMode.ReadOnly;
    }
    /// <summary>
    /// Members carry explicit consecutive values 0 to 5, so an int in that range casts directly to
    /// a member.
    /// </summary>
    private enum HolderTopState
    {
      hsGrowthAbsolute = 0,
      hsGrowthRelative = 1,
      hsLineAbsolute = 2,
      hsLineRelative = 3,
      hsBarAbsolute = 4,
      hsBarRelative = 5,
    }
    /// <summary>
    /// Values run 0 to 2, so an int in that range casts directly to a member.
    /// </summary>
    private enum HolderBottomState
    {
      hsAbsolute = 0,
      hsRelative = 1,
      hsAnnual = 2,
    }
    /// <summary>
    /// Values run 0 to 5 with hv_default last, so an int in that range casts directly to a member.
    /// </summary>
    private enum ViewButtonState
    {
      hvGrowthLine = 0,
      hvLineAbsolute = 1,
      hvBar = 2,
      hvAbsolute = 3,
      hvLineGrowth = 4,
      hv_default = 5,
    }
    /// <summary>
    /// Values run 0 to 2 with hr_default last, so an int in that range casts directly to a member.
    /// </summary>
    private enum RelativeTopButtonState
    {
      hrvAbsolute = 0,
      hrvRelative = 1,
      hr_default = 2,
    }

  }
}
