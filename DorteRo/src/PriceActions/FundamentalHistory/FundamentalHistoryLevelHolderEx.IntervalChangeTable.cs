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
    private void ClearCheckedMarks()
    {
      for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
        ((ToolStripMenuItem)this.displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;

    }
    /// <summary>
    /// Fills the interval-change grid from the two chart cursors: row 1 holds tickers, row 2 the
    /// end date and values, row 3 the start date and values, row 4 each ticker's percentage change,
    /// row 5 main minus compare. Column 1 is the main ticker, column 2 the compared one.
    /// </summary>
    private void FillIntervalChangeTable()
    {
      // Nothing is computed while the panel is hidden, so the grid keeps its previous contents
      // until the panel is shown and this runs again.
      if (!this.panelIntervalChange.Visible)
        return;
      // The right cursor marks the end of the interval and the left cursor its start.
      double num1 = this.cursorToolIntervalRight.XValue;
      double num2 = this.cursorToolIntervalLeft.XValue;
      string str1 = (string)null;
      string str2 = (string)null;
      string str3 = (string)null;
      string str4 = (string)null;
      // Indexes stay -1 when a series is missing, so every later lookup must check the array
      // before indexing with them.
      int num3 = -1;
      int num4 = -1;
      int num5 = -1;
      int num6 = -1;
      this.fpSpreadDelta.SuspendLayout();
      if (this.reqDateMain != null)
      {
        // The start index is looked up with true and the end index with false, so the two cursors
        // are matched against the series differently.
        num3 = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(num2, this.reqDateMain, this.reqValueMain, true);
        num4 = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(num1, this.reqDateMain, this.reqValueMain, false);
        if (this.reqDateMain.Length != 0)
        {
          if (this.reqDateMain.Length > num3)
            str1 = (string)this.reqDateMain[num3]["value"];
          if (this.reqDateMain.Length > num4)
            str2 = (string)this.reqDateMain[num4]["value"];
        }
      }
      if (this.reqDateCompare != null)
      {
        num5 = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(num2, this.reqDateCompare, this.reqValueCompare, true);
        num6 = DorteRo.commonManagement.CommonFunctions.GetIndexForChangeInterval(num1, this.reqDateCompare, this.reqValueCompare, false);
        if (this.reqDateCompare.Length != 0)
        {
          if (this.reqDateCompare.Length > num5)
            str3 = (string)this.reqDateCompare[num5]["value"];
          if (this.reqDateCompare.Length > num6)
            str4 = (string)this.reqDateCompare[num6]["value"];
        }
        // With both tickers present, the start date shown is the earlier of the two series' start
        // dates.
        if (str1 != null && str3 != null)
        {
          if (DateTime.Compare(Convert.ToDateTime(str1), Convert.ToDateTime(str3)) <= 0)
            this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = (object)Convert.ToDateTime(str1).ToString("MMM dd,yyyy");
          else
            this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = (object)Convert.ToDateTime(str3).ToString("MMM dd,yyyy");
        }
        // Likewise the end date shown is the earlier of the two series' end dates.
        if (str2 != null && str4 != null)
        {
          if (DateTime.Compare(Convert.ToDateTime(str2), Convert.ToDateTime(str4)) <= 0)
            this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = (object)Convert.ToDateTime(str2).ToString("MMM dd,yyyy");
          else
            this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = (object)Convert.ToDateTime(str4).ToString("MMM dd,yyyy");
        }
      }
      else
      {
        // Without a compare series, the main series' dates are shown alone and a missing date
        // leaves the cell blank.
        if (str1 != null)
          this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = (object)Convert.ToDateTime(str1).ToString("MMM dd,yyyy");
        else
          this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = (object)"";
        if (str2 != null)
          this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = (object)Convert.ToDateTime(str2).ToString("MMM dd,yyyy");
        else
          this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = (object)"";
      }
      if (this.reqValueMain != null)
      {
        if (this.reqValueMain.Length != 0 && this.reqValueMain.Length > num3 && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[num3]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[3, 1].Value = (object)Convert.ToDouble((string)this.reqValueMain[num3]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[3, 1].Value = (object)"";
        if (this.reqValueMain.Length != 0 && this.reqValueMain.Length > num4 && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[num4]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[2, 1].Value = (object)Convert.ToDouble((string)this.reqValueMain[num4]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[2, 1].Value = (object)"";
        // The ticker heading is written only when the main series exists.
        this.fpSpreadDelta.Sheets[0].Cells[1, 1].Value = (object)this.context.ticker;
      }
      if (this.reqValueCompare != null)
      {
        if (this.reqValueCompare.Length != 0 && this.reqValueCompare.Length > num5 && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[num5]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[3, 2].Value = (object)Convert.ToDouble((string)this.reqValueCompare[num5]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[3, 2].Value = (object)"";
        if (this.reqValueCompare.Length != 0 && this.reqValueCompare.Length > num6 && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[num6]["value"]))
          this.fpSpreadDelta.Sheets[0].Cells[2, 2].Value = (object)Convert.ToDouble((string)this.reqValueCompare[num6]["value"]).ToString("#.00");
        else
          this.fpSpreadDelta.Sheets[0].Cells[2, 2].Value = (object)"";
        this.fpSpreadDelta.Sheets[0].Cells[1, 2].Value = (object)this.context.compareTicker;
      }
      double num7 = -1.0;
      double num8 = -1.0;
      double num9 = -1.0;
      double num10 = -1.0;
      double Number1 = double.NaN;
      double Number2 = double.NaN;
      // The percentage change needs both the start and the end value to pass ValidateValue;
      // otherwise the cell is blanked and Number1 stays NaN.
      if (this.reqValueMain != null && this.reqValueMain.Length != 0 && num3 >= 0 && num4 >= 0 && num3 < this.reqValueMain.Length && num4 < this.reqValueMain.Length && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[num3]["value"]) && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueMain[num4]["value"]))
      {
        num7 = Convert.ToDouble((string)this.reqValueMain[num3]["value"]);
        num9 = Convert.ToDouble((string)this.reqValueMain[num4]["value"]);
        // The end value is passed first and the start value second.
        Number1 = DorteRo.commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(num9, num7);
        this.fpSpreadDelta.Sheets[0].Cells[4, 1].Value = (object)Number1.ToString("#0.00");
        // Cell colour follows the sign: green above zero, red below, black at exactly zero.
        if (Number1 > 0.0)
          this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.DarkGreen;
        else if (Number1 < 0.0)
          this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Red;
        else
          this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Black;
      }
      else
        this.fpSpreadDelta.Sheets[0].Cells[4, 1].Value = (object)"";
      // Any exception while reading the compare series is swallowed, leaving Number2 as NaN so the
      // difference row is blanked below.
      try
      {
        // num5 >= 0 rules out the -1 left when no index was found before the arrays are indexed.
        if (this.reqValueCompare.Length != 0 && num5 >= 0 && num6 < this.reqValueCompare.Length && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[num5]["value"]) && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)this.reqValueCompare[num6]["value"]))
        {
          num8 = Convert.ToDouble((string)this.reqValueCompare[num5]["value"]);
          num10 = Convert.ToDouble((string)this.reqValueCompare[num6]["value"]);
          Number2 = DorteRo.commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(num10, num8);
          this.fpSpreadDelta.Sheets[0].Cells[4, 2].Value = (object)Number2.ToString("#0.00");
          if (Number2 > 0.0)
            this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.DarkGreen;
          else if (Number2 < 0.0)
            this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Red;
          else
            this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Black;
        }
        else
          this.fpSpreadDelta.Sheets[0].Cells[4, 2].Value = (object)"";
      }
      catch (Exception)
      {
      }
      // The difference is shown only when both percentages were computed; NaN on either side
      // blanks the cell. For example, 12.50 minus 4.25 gives 8.25, shown in green.
      if (!double.IsNaN(Number1) && !double.IsNaN(Number2))
      {
        // A positive result means the main ticker grew more than the compared one over the
        // interval.
        double num11 = Number1 - Number2;
        this.fpSpreadDelta.Sheets[0].Cells[5, 1].Value = (object)num11.ToString("#0.00");
        if (num11 > 0.0)
        {
          this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.DarkGreen;
        }
        else
        {
          if (num11 < 0.0)
            this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Red;
          else
            this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Black;
        }
      }
      else
        this.fpSpreadDelta.Sheets[0].Cells[5, 1].Value = (object)"";
      // Layout is resumed only after every cell has been written, so the grid redraws once.
      this.fpSpreadDelta.ResumeLayout(true);
      // Selection and read-only mode are set again on each fill, keeping the grid to single
      // whole-row selection without editing.
      this.fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
      this.fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
      this.fpSpreadDelta.Sheets[0].OperationMode = OperationMode.ReadOnly;
    }
    /// <summary>
    /// Chart modes for the upper chart, combining growth, line or bar drawing with absolute or
    /// relative values.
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
    /// Whether the lower chart shows absolute or relative values.
    /// </summary>
    private enum HolderBottomState
    {
      hsAbsolute = 0,
      hsRelative = 1,
      hsAnnual = 2,
    }
    /// <summary>
    /// Which view button is active: growth line, absolute line, or bar.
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
    private enum RelativeTopButtonState
    {
      hrvAbsolute = 0,
      hrvRelative = 1,
      hr_default = 2,
    }

  }
}
