/*
 * Event handlers for a chart holder control that set up its two indicator pickers, its chart
 * context menu and the layout of its panels. Each picker change resets its three numeric parameter
 * boxes to neutral limits, applies the chosen indicator's defaults and visible boxes, stores the
 * indicator state and then refreshes the indicator tooltips. UpdateLine writes test point times,
 * values and a count into static fields on CommonFunctions, between two calls to
 * updateButton_Click. The context menu is shown in full on mouse down, then trimmed on opening
 * according to the control's role in whoI. Panel visibility changes set how tall topChart is.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Functions;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.PriceActions.Technical
{
  public partial class DorveraRanksTechnicalAnalisisHolder : DorteRo.BaseControls.BaseHolderControl
  {

    /// <summary>
    /// The first refresh runs while existNewPoint is false, and the flag is set back to true
    /// afterwards. line1 then supplies the last two X values, from which the next point times are
    /// derived. The values and count come from the numeric boxes, and the final refresh runs with
    /// all of them in place.
    /// </summary>
    void UpdateLine(object sender, EventArgs e)
    {
      CommonFunctions.existNewPoint = false;
      updateButton_Click(sender, e);
      CommonFunctions.existNewPoint = true;


      // line1 needs at least two points here, otherwise the index is out of range; Count - 1 is
      // the newest X value and Count - 2 the one before it.
      DateTime d1 = Utils.DateTime(line1.XValues[line1.XValues.Count - 1]);
      DateTime d2 = Utils.DateTime(line1.XValues[line1.XValues.Count - 2]);

      // The gap is compared exactly with 4 whole days, so a gap of 4 days plus some hours goes to
      // the else branch. Example: a gap of 4 days gives first = d1 + 3 and second = d1 + 7; a gap
      // of 1 or 3 days gives first = d1 + 4 and second = d1 + 7.
      if ((d1 - d2).TotalDays == 4)
      {
        CommonFunctions.pointTimeNextFirst = d1.AddDays(3);
        CommonFunctions.pointTimeNextSecond = d1.AddDays(7);
      }
      else
      {
        CommonFunctions.pointTimeNextFirst = d1.AddDays(4);
        CommonFunctions.pointTimeNextSecond = d1.AddDays(7);
      }

      // The NumericUpDown values are decimals and are cast to double for the point values and to
      // int for the count, which drops any fraction.
      CommonFunctions.pointValueFirst = (double)numericUpDownTest1.Value;
      CommonFunctions.pointValueSecond = (double)numericUpDownTest2.Value;
      CommonFunctions.countOfNewPoints = (int)numericUpDownCount.Value;

      // The pointer size is set before the second refresh, so that refresh draws with it.
      line1.Pointer.VertSize = 2;
      line1.Pointer.HorizSize = 2;

      updateButton_Click(sender, e);
    }
    /// <summary>
    /// Changing the second test value runs the full UpdateLine path with both refreshes.
    /// </summary>
    private void numericUpDownTest2_ValueChanged(object sender, EventArgs e)
    {
      UpdateLine(sender, e);
    }

    /// <summary>
    /// Only the count is stored here, with no redraw; the new count is used by the next refresh.
    /// </summary>
    private void numericUpDownCount_ValueChanged(object sender, EventArgs e)
    {
      CommonFunctions.countOfNewPoints = (int)numericUpDownCount.Value;
    }

    /// <summary>
    /// Every menu item is made visible again on mouse down. contextMenuStripChart_Opening then
    /// hides items by role, so items hidden for an earlier menu don't stay hidden.
    /// </summary>
    private void topChart_MouseDown(object sender, MouseEventArgs e)
    {
      contextMenuStripChart.Opacity = 100;
      contextMenuStripChart.DropShadowEnabled = false;

      for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
      {
        contextMenuStripChart.Items[i].Visible = true;
      }
    }


    /// <summary>
    /// Positioning and showing the menu are left entirely to CommonFunctions; this holder passes
    /// itself as the owner.
    /// </summary>
    private void displayShortContMenu(ShortMenu shortMenu, Steema.TeeChart.TChart chart, ToolBase tool)
    {
      CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
    }
    /// <summary>
    /// All three boxes are first hidden and given neutral limits (0 to 365, and 0 to 2 for the
    /// third). Each case then sets the state, its default values and wider limits, and shows only
    /// the boxes that indicator uses.
    /// </summary>
    private void firstIndCB_SelectedIndexChanged(object sender, EventArgs e)
    {
      firstIndPrm1.Visible = false;
      firstIndPrm2.Visible = false;
      firstIndPrm3.Visible = false;

      // Lowering Maximum or raising Minimum clamps a NumericUpDown's current Value into the new
      // range. A large value left over from an earlier indicator therefore can't make the reset
      // throw.
      firstIndPrm1.DecimalPlaces = 0;
      firstIndPrm1.Maximum = 365;
      firstIndPrm1.Minimum = 0;
      firstIndPrm1.Increment = 1;
      firstIndPrm2.DecimalPlaces = 0;
      firstIndPrm2.Maximum = 365;
      firstIndPrm2.Minimum = 0;
      firstIndPrm2.Increment = 1;
      firstIndPrm3.DecimalPlaces = 0;
      firstIndPrm3.Maximum = 2;
      firstIndPrm3.Minimum = 0;
      firstIndPrm3.Increment = 1;

      // Case numbers follow the order of the items in firstIndCB. A SelectedIndex outside 0 to 12,
      // such as -1 with nothing selected, falls to default, where the state becomes indNone and
      // every box stays hidden.
      switch (firstIndCB.SelectedIndex)
      {
        case 0:
          firstIndState = ContextBase.IndicatorType.indNone;
          firstIndPrm1.Value = 0;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          break;
        case 1:
          firstIndState = ContextBase.IndicatorType.indRSI;
          firstIndPrm1.Value = 14;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          firstIndPrm1.Visible = true;
          break;
        case 2:
          firstIndState = ContextBase.IndicatorType.indMACD;
          firstIndPrm1.Value = 12;
          firstIndPrm1.Minimum = 1;
          firstIndPrm1.Maximum = 10000;
          firstIndPrm2.Value = 26;
          firstIndPrm2.DecimalPlaces = 0;
          firstIndPrm2.Minimum = 1;
          firstIndPrm2.Maximum = 10000;
          // The third box's neutral maximum is 2, so its limits are raised before the value of 9
          // is assigned.
          firstIndPrm3.Minimum = 1;
          firstIndPrm3.Maximum = 10000;
          firstIndPrm3.Value = 9;
          firstIndPrm1.Visible = true;
          firstIndPrm2.Visible = true;
          firstIndPrm3.Visible = true;
          break;
        case 3:
          // PPO uses the third box as a 0 or 1 setting; its value is assigned while the neutral
          // range is still 0 to 2, and the range is then narrowed to 0 to 1.
          firstIndState = ContextBase.IndicatorType.indPPO;
          firstIndPrm1.Value = 14;
          firstIndPrm1.Minimum = 1;
          firstIndPrm1.Maximum = 10000;
          firstIndPrm2.Value = 26;
          firstIndPrm2.DecimalPlaces = 0;
          firstIndPrm2.Minimum = 1;
          firstIndPrm2.Maximum = 10000;
          firstIndPrm3.Value = 0;
          firstIndPrm3.Minimum = 0;
          firstIndPrm3.Maximum = 1;
          firstIndPrm1.Visible = true;
          firstIndPrm2.Visible = true;
          firstIndPrm3.Visible = true;
          break;
        case 4:
          firstIndState = ContextBase.IndicatorType.indCCI;
          firstIndPrm1.Value = 14;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          firstIndPrm1.Visible = true;
          break;
        case 5:
          firstIndState = ContextBase.IndicatorType.indROC;
          firstIndPrm1.Value = 10;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          firstIndPrm1.Visible = true;
          break;
        case 6:
          firstIndState = ContextBase.IndicatorType.indULTOSC;
          firstIndPrm1.Value = 7;
          firstIndPrm1.Minimum = 1;
          firstIndPrm1.Maximum = 10000;
          firstIndPrm2.Value = 14;
          firstIndPrm2.DecimalPlaces = 0;
          firstIndPrm2.Minimum = 1;
          firstIndPrm2.Maximum = 10000;
          firstIndPrm3.Minimum = 1;
          firstIndPrm3.Maximum = 10000;
          firstIndPrm3.Value = 28;
          firstIndPrm1.Visible = true;
          firstIndPrm2.Visible = true;
          firstIndPrm3.Visible = true;
          break;
        case 7:
          firstIndState = ContextBase.IndicatorType.indTRIX;
          // Minimum is raised to 2 before the value 30 is assigned; the neutral Maximum of 365
          // already admits 30.
          firstIndPrm1.Minimum = 2;
          firstIndPrm1.Maximum = 10000;
          firstIndPrm1.Value = 30;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          firstIndPrm1.Visible = true;
          break;
        case 8:
          firstIndState = ContextBase.IndicatorType.indSTOCHF;
          firstIndPrm1.Value = 14;
          firstIndPrm1.Minimum = 1;
          firstIndPrm1.Maximum = 10000;
          firstIndPrm2.Value = 3;
          firstIndPrm2.DecimalPlaces = 0;
          firstIndPrm2.Minimum = 1;
          firstIndPrm2.Maximum = 10000;
          firstIndPrm3.Value = 0;
          firstIndPrm3.Minimum = 0;
          firstIndPrm3.Maximum = 1;
          firstIndPrm1.Visible = true;
          firstIndPrm2.Visible = true;
          firstIndPrm3.Visible = true;
          break;
        case 9:
          firstIndState = ContextBase.IndicatorType.indAROON;
          firstIndPrm1.Value = 14;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          firstIndPrm1.Visible = true;
          break;
        case 10:
          firstIndState = ContextBase.IndicatorType.indAROONOSC;
          firstIndPrm1.Value = 14;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          firstIndPrm1.Visible = true;
          break;
        case 11:
          firstIndState = ContextBase.IndicatorType.indWilliamsR;
          firstIndPrm1.Value = 14;
          firstIndPrm2.Value = 0;
          firstIndPrm3.Value = 0;
          firstIndPrm1.Visible = true;
          break;
        case 12:
          // For PMI only the third box is shown, with range 0 to 2 and default 1; the first box
          // gets 11 and a 1 to 200 range but stays hidden.
          firstIndState = ContextBase.IndicatorType.indPMI;
          firstIndPrm1.Value = 11;
          firstIndPrm1.Minimum = 1;
          firstIndPrm1.Maximum = 200;
          firstIndPrm3.Minimum = 0;
          firstIndPrm3.Maximum = 2;
          firstIndPrm3.Value = 1;
          firstIndPrm3.Visible = true;
          break;
        default:
          firstIndState = ContextBase.IndicatorType.indNone;
          break;
      }
      // Tooltips are refreshed after firstIndState has been set, so they match the new selection.
      CorrectIndicatorsToolTips();
    }
    /// <summary>
    /// Mirrors firstIndCB_SelectedIndexChanged for the second slot. The third box's neutral maximum
    /// here is 365, not 2, and the PPO default for the first box is 12 instead of 14.
    /// </summary>
    private void secondIndCB_SelectedIndexChanged(object sender, EventArgs e)
    {
      secondIndPrm1.Visible = false;
      secondIndPrm2.Visible = false;
      secondIndPrm3.Visible = false;

      secondIndPrm1.DecimalPlaces = 0;
      secondIndPrm1.Maximum = 365;
      secondIndPrm1.Minimum = 0;
      secondIndPrm1.Increment = 1;
      secondIndPrm2.DecimalPlaces = 0;
      secondIndPrm2.Maximum = 365;
      secondIndPrm2.Minimum = 0;
      secondIndPrm2.Increment = 1;
      secondIndPrm3.DecimalPlaces = 0;
      secondIndPrm3.Maximum = 365;
      secondIndPrm3.Minimum = 0;
      secondIndPrm3.Increment = 1;

      switch (secondIndCB.SelectedIndex)
      {
        case 0:
          secondIndState = ContextBase.IndicatorType.indNone;
          secondIndPrm1.Value = 0;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          break;
        case 1:
          secondIndState = ContextBase.IndicatorType.indRSI;
          secondIndPrm1.Value = 14;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          secondIndPrm1.Visible = true;
          break;
        case 2:
          secondIndState = ContextBase.IndicatorType.indMACD;
          secondIndPrm1.Value = 12;
          secondIndPrm1.Minimum = 1;
          secondIndPrm1.Maximum = 10000;
          secondIndPrm2.Value = 26;
          secondIndPrm2.DecimalPlaces = 0;
          secondIndPrm2.Minimum = 1;
          secondIndPrm2.Maximum = 10000;
          // With a neutral maximum of 365, the value 9 fits before the 1 to 10000 limits are
          // applied, so this order works only in this picker.
          secondIndPrm3.Value = 9;
          secondIndPrm3.Minimum = 1;
          secondIndPrm3.Maximum = 10000;
          secondIndPrm1.Visible = true;
          secondIndPrm2.Visible = true;
          secondIndPrm3.Visible = true;
          break;
        case 3:
          secondIndState = ContextBase.IndicatorType.indPPO;
          secondIndPrm1.Value = 12;
          secondIndPrm1.Minimum = 1;
          secondIndPrm1.Maximum = 10000;
          secondIndPrm2.Value = 26;
          secondIndPrm2.DecimalPlaces = 0;
          secondIndPrm2.Minimum = 1;
          secondIndPrm2.Maximum = 10000;
          secondIndPrm3.Value = 0;
          secondIndPrm3.Minimum = 0;
          secondIndPrm3.Maximum = 1;
          secondIndPrm1.Visible = true;
          secondIndPrm2.Visible = true;
          secondIndPrm3.Visible = true;
          break;
        case 4:
          secondIndState = ContextBase.IndicatorType.indCCI;
          secondIndPrm1.Value = 14;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          secondIndPrm1.Visible = true;
          break;
        case 5:
          secondIndState = ContextBase.IndicatorType.indROC;
          secondIndPrm1.Value = 10;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          secondIndPrm1.Visible = true;
          break;
        case 6:
          secondIndState = ContextBase.IndicatorType.indULTOSC;
          secondIndPrm1.Value = 7;
          secondIndPrm1.Minimum = 1;
          secondIndPrm1.Maximum = 10000;
          secondIndPrm2.Value = 14;
          secondIndPrm2.DecimalPlaces = 0;
          secondIndPrm2.Minimum = 1;
          secondIndPrm2.Maximum = 10000;
          secondIndPrm3.Value = 28;
          secondIndPrm3.Minimum = 1;
          secondIndPrm3.Maximum = 10000;
          secondIndPrm1.Visible = true;
          secondIndPrm2.Visible = true;
          secondIndPrm3.Visible = true;
          break;
        case 7:
          secondIndState = ContextBase.IndicatorType.indTRIX;
          secondIndPrm1.Minimum = 2;
          secondIndPrm1.Maximum = 10000;
          secondIndPrm1.Value = 30;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          secondIndPrm1.Visible = true;
          break;
        case 8:
          secondIndState = ContextBase.IndicatorType.indSTOCHF;
          secondIndPrm1.Value = 14;
          secondIndPrm1.Minimum = 1;
          secondIndPrm1.Maximum = 10000;
          secondIndPrm2.Value = 3;
          secondIndPrm2.DecimalPlaces = 0;
          secondIndPrm2.Minimum = 1;
          secondIndPrm2.Maximum = 10000;
          secondIndPrm3.Value = 0;
          secondIndPrm3.Minimum = 0;
          secondIndPrm3.Maximum = 1;
          secondIndPrm1.Visible = true;
          secondIndPrm2.Visible = true;
          secondIndPrm3.Visible = true;
          break;
        case 9:
          secondIndState = ContextBase.IndicatorType.indAROON;
          secondIndPrm1.Value = 14;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          secondIndPrm1.Visible = true;
          break;
        case 10:
          secondIndState = ContextBase.IndicatorType.indAROONOSC;
          secondIndPrm1.Value = 14;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          secondIndPrm1.Visible = true;
          break;
        case 11:
          secondIndState = ContextBase.IndicatorType.indWilliamsR;
          secondIndPrm1.Value = 14;
          secondIndPrm2.Value = 0;
          secondIndPrm3.Value = 0;
          secondIndPrm1.Visible = true;
          break;
        case 12:
          secondIndState = ContextBase.IndicatorType.indPMI;
          secondIndPrm1.Value = 11;
          secondIndPrm1.Minimum = 1;
          secondIndPrm1.Maximum = 200;
          secondIndPrm3.Minimum = 0;
          secondIndPrm3.Maximum = 2;
          secondIndPrm3.Value = 1;
          secondIndPrm3.Visible = true;
          break;
        default:
          secondIndState = ContextBase.IndicatorType.indNone;
          break;
      }
      CorrectIndicatorsToolTips();
    }
    /// <summary>
    /// Owner-draw handler with no body: the event is handled and nothing is painted here.
    /// </summary>
    private void firstIndCB_DrawItem(object sender, DrawItemEventArgs e) { }

    private void moreToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowMore(sender, e);
    }

    /// <summary>
    /// In either custom view role the panel is not opened and a message is shown instead. Toolbar
    /// captions are corrected only when customHolder is set and viewState is Stoped. Both paths end
    /// by correcting the display and overlay options.
    /// </summary>
    private void buttonSetIndicatorsAndOverlays_Click(object sender, EventArgs e)
    {
      if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
      {
        MessageBox.Show("This option disabled in design time.", "Custom Veiws Designer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        if (this.customHolder != null && this.viewState == CustomViewHolderControl.ViewState.Stoped)
        {
          CorrectButtonsCaptionsOnToolBar();
        }
      }
      else
      {
        // Showing panelControls raises panelControls_VisibleChanged, which shrinks topChart to
        // make room.
        panelControls.Visible = true;
      }
      CorrectDisplayAndOverlaysOptions();
    }

    private void panelManageSetIndicatorsAndOverlays_Resize(object sender, EventArgs e)
    {
      // Centres the button in its panel, for example a width of 300 and a button of 100 give Left
      // = 100. There is no clamp, so a panel narrower than the button gives a negative Left.
      buttonSetIndicatorsAndOverlays.Left = (panelManageSetIndicatorsAndOverlays.Width - buttonSetIndicatorsAndOverlays.Width) / 2;
    }

    /// <summary>
    /// topChart fills topPanel minus whichever bottom strip is showing: the full controls panel or
    /// the strip with the set button. Example: topPanel 500 and panelControls 120 give a chart
    /// height of 380.
    /// </summary>
    private void panelControls_VisibleChanged(object sender, EventArgs e)
    {
      if (panelControls.Visible)
      {
        topChart.Height = topPanel.Height - panelControls.Height;
      }
      else
      {
        topChart.Height = topPanel.Height - panelManageSetIndicatorsAndOverlays.Height;
      }
    }

    /// <summary>
    /// Tooltip painting is left entirely to CommonFunctions.DrawToolTip.
    /// </summary>
    private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
    {
      CommonFunctions.DrawToolTip(e);
    }

    private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
      // This item's check state is also written by contextMenuStripChart_Opening from
      // Header.Visible, so the two stay in step.
      topChart.Header.Visible = headerToolStripMenuItem.Checked;
    }

    private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
      topChart.Legend.Visible = legendToolStripMenuItem.Checked;
    }

    private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
      // Only 90 or 0 degrees is set here; the Opening handler checks this item only when Angle is
      // exactly 90.
      topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
    }

    private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
    {
      //запрет вызова контекстного меню в случае, если платформа закрыта
      //определение закрытия платформы - свойство  Visible панели звадач
      if (ToolbarsManager.Visible == false)
      {
        // Cancelling the event keeps the menu from appearing at all, and the early return skips
        // the role-based trimming below.
        e.Cancel = true;
        return;
      }
      // sender is cast with as, so a sender that isn't a ContextMenuStrip skips the drop-down
      // direction fix instead of throwing.
      ContextMenuStrip senderMenuStrip = sender as ContextMenuStrip;
      if (senderMenuStrip != null)
      {
        CommonFunctions.CorrectDropDownDirection(senderMenuStrip);
      }
      // Items are matched by their Text caption. Renaming "View", "More...", "Display Data" or
      // "Zoom" in the designer stops this loop from changing that item's visibility.
      for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
      {
        if (contextMenuStripChart.Items[i].Text == "View")
        {
          // The hard casts below assume the View submenu's first three drop-down items are menu
          // items in the order header, legend, bottom labels at 90; other items or another order
          // throw or set the wrong checks.
          contextMenuStripChart.Items[i].Visible = (whoI == whoIam.partOfReport ? true : false);
          // обновление состояния элементов подменю View
          if (whoI == whoIam.partOfReport)
          {
            ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
            ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
            ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = (topChart.Axes.Bottom.Labels.Angle == 90 ? true : false);
            // The separators are looked up by name, so a missing name returns null and throws.
            // Once hidden they come back only through topChart_MouseDown, which shows every item.
            contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
            contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
          }
        }
        else if (contextMenuStripChart.Items[i].Text == "More...")
        {
          ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime ? false : true);
        }
        else if (contextMenuStripChart.Items[i].Text == "Display Data")
        {
          ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime ? false : true);
        }
        else if (contextMenuStripChart.Items[i].Text == "Zoom")
        {
          ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = (whoI == whoIam.partOfReport ? false : true);
        }
      }
    }


    /// <summary>
    /// Invalidating with children repaints topChart and any child controls after the pointer leaves
    /// a toolbar element.
    /// </summary>
    private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
    {
      topChart.Invalidate(true);
    }

    /// <summary>
    /// The chart is repainted after the menu closes, so the area the menu covered is drawn again.
    /// </summary>
    private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      topChart.Invalidate(true);
    }

    /// <summary>
    /// Empty handler; visibility changes of the holder do nothing here.
    /// </summary>
    private void DorveraRanksTechnicalAnalisisHolder_VisibleChanged(object sender, EventArgs e)
    {
    }

    private void groupBox1_Resize(object sender, EventArgs e)
    {
      // Centres panelAct in groupBox1, for example 400 and 300 give Left = 50. When the panel is
      // wider the result is negative and is clamped to 0, so the panel stays aligned with the left
      // edge.
      int leftPosition = (groupBox1.Width - panelAct.Width) / 2;
      if (leftPosition < 0)
      {
        leftPosition = 0;
      }

      panelAct.Left = leftPosition;
    }

    private void DorveraRanksTechnicalAnalisisHolder_SizeChanged(object sender, EventArgs e)
    {
      // Any size change of the holder moves the sub header through CorrectSubHeaderPos.
      this.CorrectSubHeaderPos();
    }

    private void buttonHide_Click(object sender, EventArgs e)
    {
      // Hiding the panel raises panelControls_VisibleChanged, which gives topChart the freed
      // height again.
      this.panelControls.Visible = false;
    }

    /// <summary>
    /// Empty click handler; chart clicks do nothing here.
    /// </summary>
    private void topChart_Click_1(object sender, EventArgs e)
    {

    }
  }
}
