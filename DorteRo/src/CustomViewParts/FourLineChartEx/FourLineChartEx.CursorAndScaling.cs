using System;
using System.Configuration;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.XPath;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


using Infragistics.Documents;
using Infragistics.Documents.Report;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Report.Section;
using Infragistics.Shared;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;




using Steema.TeeChart;
using Steema.TeeChart.Export;
using Steema.TeeChart.Printing;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.CustomViewParts.FourLineChartEx;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx : BaseHolderControl
    {
        #region Displaying custom data
        #region CursorTool Events
        /// <summary>
        /// Labels are refreshed only once dataIsDisplayed is set, so cursor motion before series
        /// data are shown leaves them alone.
        /// </summary>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
                DisplayData(e.XValue);
        }
        /// <summary>
        /// Returns the index of the point in XValues nearest to xvalue, assuming XValues ascend. It
        /// stops at the first point not below xvalue and compares against the midpoint of that gap;
        /// a tie at the midpoint goes to the earlier point. Example with XValues 10, 20, 30: xvalue
        /// 14 stops at 20 with midpoint 15, so index 0; 16 gives 1; 5 gives 0; 35 finds nothing and
        /// falls back to the last index, 2. An empty list returns -1.
        /// </summary>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            // -1 means no point at or above xvalue has been found; it survives the loop only when
            // xvalue lies past every point or the list is empty.
            int index = -1;
            int i = 0;
            for (i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i])
                {
                    // An xvalue at or before the first point has no earlier neighbour to compare
                    // with, so the first point is taken.
                    if (i == 0)
                    {
                        index = i;
                        break;
                    }
                    else
                    {
                        // Half the gap between the two neighbours is the switch point between
                        // them.
                        double deltaDate = XValues[i] - XValues[i - 1];
                        if (xvalue <= XValues[i - 1] + deltaDate / 2)
                        {
                            index = i - 1;
                            break;
                        }
                        else
                        {
                            index = i;
                            break;
                        }
                    }
                }
            }

            // Past the last point the result snaps to the last index; the Count check keeps an
            // empty series at -1 so callers can skip it.
            if (index == -1 && XValues.Count > 0)
            {
                index = XValues.Count - 1;
            }

            return index;
        }
        /// <summary>
        /// For each active main series of the four panels, looks up the point nearest XValue via
        /// GetIndex and passes the panel label, the action title and a "  value  date" suffix to
        /// correctTitle, along with the relative check box state and the panel context. The two
        /// series of a panel share one label, so when both are active the second call writes last.
        /// Value text comes from FormatValueByState with the panel number.
        /// </summary>
        private void DisplayData(double XValue)
        {
            int index = -1;
            if (line1.Active)
            {
                index = GetIndex(line1.XValues, XValue);
                // The X value, a TeeChart date double, is turned into a string by TeeChart and
                // parsed back by Convert.ToDateTime under the current culture; the '/' in
                // "MM/dd/yy" prints as that culture's date separator.
                if (index > -1)
                    correctTitle(labelLine1, actLine1.title, "  " + FormatValueByState(line1.YValues[index], 1) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative1.Checked, contextLine1);
            }
            if (line2.Active)
            {
                index = GetIndex(line2.XValues, XValue);
                if (index > 0)
                    correctTitle(labelLine1, actLine1.title, "  " + FormatValueByState(line2.YValues[index], 1) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line2.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative1.Checked, contextLine1);
            }
            if (line4.Active)
            {
                index = GetIndex(line4.XValues, XValue);
                if (index > -1)
                    correctTitle(labelLine4, actLine2.title, "  " + FormatValueByState(line4.YValues[index], 2) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line4.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative2.Checked, contextLine2);
            }
            if (line5.Active)
            {
                index = GetIndex(line5.XValues, XValue);
                if (index > 0)
                    correctTitle(labelLine4, actLine2.title, "  " + FormatValueByState(line5.YValues[index], 2) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line5.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative2.Checked, contextLine2);
            }
            if (line7.Active)
            {
                index = GetIndex(line7.XValues, XValue);
                if (index > -1)
                    correctTitle(labelLine7, actLine3.title, "  " + FormatValueByState(line7.YValues[index], 3) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line7.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative3.Checked, contextLine3);
            }
            if (line8.Active)
            {
                index = GetIndex(line8.XValues, XValue);
                if (index > 0)
                    correctTitle(labelLine7, actLine3.title, "  " + FormatValueByState(line8.YValues[index], 3) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line8.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative3.Checked, contextLine3);
            }
            if (line10.Active)
            {
                index = GetIndex(line10.XValues, XValue);
                if (index > -1)
                    correctTitle(labelLine10, actLine4.title, "  " + FormatValueByState(line10.YValues[index], 4) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line10.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative4.Checked, contextLine4);
            }
            if (line11.Active)
            {
                index = GetIndex(line11.XValues, XValue);
                if (index > 0)
                    correctTitle(labelLine10, actLine4.title, "  " + FormatValueByState(line11.YValues[index], 4) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line11.XValues[index])).ToString("MM/dd/yy"), checkBoxRelative4.Checked, contextLine4);
            }
        }
        /// <summary>
        /// Turns a raw series Y value into label text for panel 1 to 4. For a non-linear panel,
        /// CalculateCommonDeltaAndShiftAllUp passed commonDelta and standardDelta to
        /// UpdateLineByDelta for that panel's series, and the same sum is subtracted here. For
        /// example, a common delta of 3 and a standardDelta of 1 make a plotted 10 read as 6. The
        /// panel context's displayAs picks the number format. Any panelNumber outside 1 to 4 leaves
        /// deltaAll NaN and displayAs value, giving the raw number in plain format.
        /// </summary>
        private string FormatValueByState(double value, int panelNumber)
        {
            // NaN means there is nothing to subtract; it stays NaN for linear panels and unknown
            // panel numbers.
            double deltaAll = double.NaN;
            ContextBase.DisplayAs displayAs = ContextBase.DisplayAs.value;
            switch (panelNumber)
            {
                case 1:
                    // Panel 1 reads typeOfScale, while panels 2 to 4 each read their own
                    // panelN_TypeOfScale field.
                    if (typeOfScale != TypeOfScale.isLinear)
                    {
                        deltaAll = commonDeltaPanelOne + standardDelta;
                    }
                    displayAs = contextLine1.displayAs;
                    break;
                case 2:
                    if (panel2_TypeOfScale != TypeOfScale.isLinear)
                    {
                        deltaAll = commonDeltaPanelTwo + standardDelta;
                    }
                    displayAs = contextLine2.displayAs;
                    break;
                case 3:
                    if (panel3_TypeOfScale != TypeOfScale.isLinear)
                    {
                        deltaAll = commonDeltaPanelThree + standardDelta;
                    }
                    displayAs = contextLine3.displayAs;
                    break;
                case 4:
                    if (panel4_TypeOfScale != TypeOfScale.isLinear)
                    {
                        deltaAll = commonDeltaPanelFour + standardDelta;
                    }
                    displayAs = contextLine4.displayAs;
                    break;
            }

            double currentValue = value;
            // Skips the subtraction for NaN, which would turn the result into NaN, and for a zero
            // sum, which would change nothing. A NaN common delta also makes the sum NaN, so
            // nothing is subtracted.
            if (!double.IsNaN(deltaAll) && deltaAll != 0.0d)
            {
                currentValue = currentValue - deltaAll;
            }

            // Plain values are rounded to two decimal places. The percent formats below multiply
            // by 100 before printing, so a stored 0.1234 reads as "12.34%"; any displayAs not
            // listed keeps the plain format.
            string format = "#0.#0";
            switch (displayAs)
            {
                case ContextBase.DisplayAs.performance:
                    format = "0.#0%";
                    break;
                case ContextBase.DisplayAs.prcChangeP2P:
                    format = "0.#0%";
                    break;
                case ContextBase.DisplayAs.prcChangeP2PminYear:
                    format = "0.#0%";
                    break;
                case ContextBase.DisplayAs.relativePerformance:
                    format = "0.#0%";
                    break;
                case ContextBase.DisplayAs.relative3MoPrcChange:
                    format = "0.#0%";
                    break;
                case ContextBase.DisplayAs.relativeExcess3MoPrc:
                    format = "0.#0%";
                    break;
                case ContextBase.DisplayAs.relative1YrPrcChange:
                    format = "0.#0%";
                    break;
                case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                    format = "0.#0%";
                    break;
            }
            return currentValue.ToString(format);
        }
        #endregion
        #endregion
        #region Scaling
        //Subtracts the common delta from all series of the clicked panel.
        public override void ShiftAllDownByCommonDelta()
        {
            // Panel 1's block runs only on a non-linear scale and resets its delta to 0. Panels 2
            // to 4 run whenever their delta is not NaN and reset it to NaN, so a second call does
            // nothing for them. Each block passes the negated delta and negated standardDelta for
            // all five series of the panel, the mirror of what CalculateCommonDeltaAndShiftAllUp
            // passes. Both calls act on numberOfClickedPanel, so they pair up only if it is
            // unchanged between them.
            if (typeOfScale != TypeOfScale.isLinear && numberOfClickedPanel == 1)
            {
                UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
                UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
                UpdateLineByDelta(line14, -commonDeltaPanelOne, -standardDelta);
                UpdateLineByDelta(line15, -commonDeltaPanelOne, -standardDelta);
                UpdateLineByDelta(line16, -commonDeltaPanelOne, -standardDelta);
                commonDeltaPanelOne = 0.0d;
            }

            if (!double.IsNaN(commonDeltaPanelTwo) && numberOfClickedPanel == 2)
            {
                UpdateLineByDelta(line4, -commonDeltaPanelTwo, -standardDelta);
                UpdateLineByDelta(line5, -commonDeltaPanelTwo, -standardDelta);
                UpdateLineByDelta(line17, -commonDeltaPanelTwo, -standardDelta);
                UpdateLineByDelta(line18, -commonDeltaPanelTwo, -standardDelta);
                UpdateLineByDelta(line19, -commonDeltaPanelTwo, -standardDelta);
                // Setting NaN here both disarms this block for later calls and makes
                // FormatValueByState's sum NaN for this panel.
                commonDeltaPanelTwo = double.NaN;
            }

            if (!double.IsNaN(commonDeltaPanelThree) && numberOfClickedPanel == 3)
            {
                UpdateLineByDelta(line7, -commonDeltaPanelThree, -standardDelta);
                UpdateLineByDelta(line8, -commonDeltaPanelThree, -standardDelta);
                UpdateLineByDelta(line20, -commonDeltaPanelThree, -standardDelta);
                UpdateLineByDelta(line21, -commonDeltaPanelThree, -standardDelta);
                UpdateLineByDelta(line22, -commonDeltaPanelThree, -standardDelta);
                commonDeltaPanelThree = double.NaN;
            }

            if (!double.IsNaN(commonDeltaPanelFour) && numberOfClickedPanel == 4)
            {
                UpdateLineByDelta(line10, -commonDeltaPanelFour, -standardDelta);
                UpdateLineByDelta(line11, -commonDeltaPanelFour, -standardDelta);
                UpdateLineByDelta(line23, -commonDeltaPanelFour, -standardDelta);
                UpdateLineByDelta(line24, -commonDeltaPanelFour, -standardDelta);
                UpdateLineByDelta(line25, -commonDeltaPanelFour, -standardDelta);
                commonDeltaPanelFour = double.NaN;
            }
        }
        /// <summary>
        /// Works only on the clicked panel. It takes the largest value CalculateDeltaFromLine
        /// returns for the two main series and one band series and stores it as that panel's common
        /// delta. It then passes that delta and standardDelta to UpdateLineByDelta for all five of
        /// the panel's series. Example: values 0.5, 2 and 1.2 give a common delta of 2. The scale
        /// type is not checked here. With numberOfClickedPanel 0 or above 4, nothing changes.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double deltaCurrent = 0.0d;
            double deltaMinPl1 = 0.0d, deltaMaxPl1 = 0.0d;  //panel1
            double deltaMinPl2 = 0.0d, deltaMaxPl2 = 0.0d;  //panel2
            double deltaMinPl3 = 0.0d, deltaMaxPl3 = 0.0d;  //panel3
            double deltaMinPl4 = 0.0d, deltaMaxPl4 = 0.0d;  //panel4

            #region Calculating common delta if there is logarithm scale.
            if (numberOfClickedPanel == 1)
            {
                #region Panel1
                deltaMinPl1 = CalculateDeltaFromLine(line1);
                deltaMaxPl1 = CalculateDeltaFromLine(line2);
                commonDeltaPanelOne = Math.Max(deltaMinPl1, deltaMaxPl1);
                #region Custom Bands for panel 1
                // Only one band series per panel (line16, line19, line22, line25) is measured; the
                // other two band series are shifted but do not affect the delta.
                deltaCurrent = CalculateDeltaFromLine(line16);
                commonDeltaPanelOne = Math.Max(commonDeltaPanelOne, deltaCurrent);
                #endregion
                #endregion
            }
            if (numberOfClickedPanel == 2)
            {
                #region Panel2
                deltaMinPl2 = CalculateDeltaFromLine(line4);
                deltaMaxPl2 = CalculateDeltaFromLine(line5);
                commonDeltaPanelTwo = Math.Max(deltaMinPl2, deltaMaxPl2);
                #region Custom Bands for panel 2
                deltaCurrent = CalculateDeltaFromLine(line19);
                commonDeltaPanelTwo = Math.Max(commonDeltaPanelTwo, deltaCurrent);
                #endregion
                #endregion
            }
            if (numberOfClickedPanel == 3)
            {
                #region Panel3
                deltaMinPl3 = CalculateDeltaFromLine(line7);
                deltaMaxPl3 = CalculateDeltaFromLine(line8);
                commonDeltaPanelThree = Math.Max(deltaMinPl3, deltaMaxPl3);
                #region Custom Bands for panel 3
                deltaCurrent = CalculateDeltaFromLine(line22);
                commonDeltaPanelThree = Math.Max(commonDeltaPanelThree, deltaCurrent);
                #endregion
                #endregion
            }
            if (numberOfClickedPanel == 4)
            {
                #region Panel4
                deltaMinPl4 = CalculateDeltaFromLine(line10);
                deltaMaxPl4 = CalculateDeltaFromLine(line11);
                commonDeltaPanelFour = Math.Max(deltaMinPl4, deltaMaxPl4);
                #region Custom Bands for panel 4
                deltaCurrent = CalculateDeltaFromLine(line25);
                commonDeltaPanelFour = Math.Max(commonDeltaPanelFour, deltaCurrent);
                #endregion
                #endregion
            }
            #endregion
            #region Shifting all series up
            // All measuring is finished before any series is passed to UpdateLineByDelta, so the
            // three measurements see the series as they were when this call began. The stored
            // delta replaces any earlier value rather than adding to it.
            if (numberOfClickedPanel == 1)
            {
                UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
                UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
                UpdateLineByDelta(line14, commonDeltaPanelOne, standardDelta);
                UpdateLineByDelta(line15, commonDeltaPanelOne, standardDelta);
                UpdateLineByDelta(line16, commonDeltaPanelOne, standardDelta);
            }
            if (numberOfClickedPanel == 2)
            {
                UpdateLineByDelta(line4, commonDeltaPanelTwo, standardDelta);
                UpdateLineByDelta(line5, commonDeltaPanelTwo, standardDelta);
                UpdateLineByDelta(line17, commonDeltaPanelTwo, standardDelta);
                UpdateLineByDelta(line18, commonDeltaPanelTwo, standardDelta);
                UpdateLineByDelta(line19, commonDeltaPanelTwo, standardDelta);
            }
            if (numberOfClickedPanel == 3)
            {
                UpdateLineByDelta(line7, commonDeltaPanelThree, standardDelta);
                UpdateLineByDelta(line8, commonDeltaPanelThree, standardDelta);
                UpdateLineByDelta(line20, commonDeltaPanelThree, standardDelta);
                UpdateLineByDelta(line21, commonDeltaPanelThree, standardDelta);
                UpdateLineByDelta(line22, commonDeltaPanelThree, standardDelta);
            }
            if (numberOfClickedPanel == 4)
            {
                UpdateLineByDelta(line10, commonDeltaPanelFour, standardDelta);
                UpdateLineByDelta(line11, commonDeltaPanelFour, standardDelta);
                UpdateLineByDelta(line23, commonDeltaPanelFour, standardDelta);
                UpdateLineByDelta(line24, commonDeltaPanelFour, standardDelta);
                UpdateLineByDelta(line25, commonDeltaPanelFour, standardDelta);
            }
            #endregion
        }
        /// <summary>
        /// Flips the clicked panel between isLinear and isLogarithmicE. The new type goes into the
        /// panel's delayed scale field rather than the live one. DoDisplay runs while only that
        /// panel's afterScaleClick flag is true, and the flag is cleared afterwards. The menu text
        /// is set to the scale the next click would switch to. Outside panels 1 to 4 it returns
        /// before touching any flag.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Captured before DoDisplay so the flag cleared at the end is the one set here, even
            // if numberOfClickedPanel changes during the redraw.
            int panelNumber= numberOfClickedPanel;
            if (numberOfClickedPanel > 4 || numberOfClickedPanel < 1) return;
            // All four flags are cleared first, so at most one panel is marked while DoDisplay
            // runs.
            panel1_afterScaleClick = panel2_afterScaleClick = panel3_afterScaleClick = panel4_afterScaleClick = false;
            TypeOfScale currentType = TypeOfScale.isLinear;
            switch (numberOfClickedPanel)
            {
                case 1:
                    currentType = typeOfScale;
                    panel1_afterScaleClick = true;
                    break;
                case 2:
                    currentType = panel2_TypeOfScale;
                    panel2_afterScaleClick = true;
                    break;
                case 3:
                    currentType = panel3_TypeOfScale;
                    panel3_afterScaleClick = true;
                    break;
                case 4:
                    currentType = panel4_TypeOfScale;
                    panel4_afterScaleClick = true;
                    break;
            }
            // Any non-linear type, not only isLogarithmicE, flips back to isLinear. Example: a
            // linear panel becomes isLogarithmicE, and the item then reads "Linear Scale".
            if (currentType == TypeOfScale.isLinear){
                scaleToolStripMenuItem.Text = "Linear Scale";
                currentType = TypeOfScale.isLogarithmicE;
            } else {
                scaleToolStripMenuItem.Text = "Log Scale";
                currentType = TypeOfScale.isLinear;
            }
            switch (numberOfClickedPanel)
            {
                case 1:
                    panel1_typeOfScaleDelayed = currentType;
                    break;
                case 2:
                    panel2_typeOfScaleDelayed = currentType;
                    break;
                case 3:
                    panel3_typeOfScaleDelayed = currentType;
                    break;
                case 4:
                    panel4_typeOfScaleDelayed = currentType;
                    break;
            }
            DoDisplay();
            switch (panelNumber)
            {
                case 1:
                    panel1_afterScaleClick = false;
                    break;
                case 2:
                    panel2_afterScaleClick = false;
                    break;
                case 3:
                    panel3_afterScaleClick = false;
                    break;
                case 4:
                    panel4_afterScaleClick = false;
                    break;
            }
            // Only when this control is part of a custom view is the change recorded in
            // chartWasChanged.
            if (whoI == BaseHolderControl.whoIam.partOfCustomView)
            {
                chartWasChanged = true;
            }
        }
        #endregion
        #region Right menu event
        /// <summary>
        /// Stores the click position and maps its Y pixel to a panel using each visible axis's
        /// start and end pixel positions, bounds included. Custom axes 2, 1 and 0 are tested before
        /// the left axis, so where two ranges share a pixel the higher-numbered panel wins. A click
        /// outside all of them gives panel 0. Every menu item is then made visible, and for panels
        /// 1 to 4 the scale item's text names the scale a toggle would switch to.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            mousePos = e.Location;
            if (topChart.Axes.Custom[2].Visible && topChart.Axes.Custom[2].IStartPos <= e.Y && topChart.Axes.Custom[2].IEndPos >= e.Y)
            {
                numberOfClickedPanel = 4;
            }
            else if (topChart.Axes.Custom[1].Visible && topChart.Axes.Custom[1].IStartPos <= e.Y && topChart.Axes.Custom[1].IEndPos >= e.Y)
            {
                numberOfClickedPanel = 3;
            }
            else if (topChart.Axes.Custom[0].Visible && topChart.Axes.Custom[0].IStartPos <= e.Y && topChart.Axes.Custom[0].IEndPos >= e.Y)
            {
                numberOfClickedPanel = 2;
            }
            else if (topChart.Axes.Left.Visible && topChart.Axes.Left.IStartPos <= e.Y && topChart.Axes.Left.IEndPos >= e.Y)
            {
                numberOfClickedPanel = 1;
            }
            else
            {
                // Panel 0 makes the scale handler return early and the shift methods skip every
                // panel.
                numberOfClickedPanel = 0;
            }
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }

            TypeOfScale type = TypeOfScale.isLinear;
            switch (numberOfClickedPanel)
            {
                case 1:
                    type = typeOfScale;
                    break;
                case 2:
                    type = panel2_TypeOfScale;
                    break;
                case 3:
                    type = panel3_TypeOfScale;
                    break;
                case 4:
                    type = panel4_TypeOfScale;
                    break;
                // For panel 0 the items stay visible but the scale item keeps its previous text.
                default:
                    return;
            }
            if (type != TypeOfScale.isLinear) 
            {
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                scaleToolStripMenuItem.Text = "Log Scale";
            }
        }
        /// <summary>
        /// Placement and display of the short menu are handled by CommonFunctions, which is also
        /// given this control.
        /// </summary>
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }
        #endregion
        #region Setting lines on charts
        #region Process of complitation choices
        /// <summary>
        /// Each line button calls the matching CompliteChoice method with true.
        /// </summary>
        private void buttonLine1_Click(object sender, EventArgs e)
        {
            CompliteChoiceLine1(true);    
        }

        private void buttonLine2_Click(object sender, EventArgs e)
        {
            CompliteChoiceLine2(true);
        }

        private void buttonLine3_Click(object sender, EventArgs e)
        {
            CompliteChoiceLine3(true);
        }

        private void buttonLine4_Click(object sender, EventArgs e)
        {
            CompliteChoiceLine4(true);
        }

        /// <summary>
        /// SelectedValue must hold a boxed ContextBase.DisplayAs; null or any other type throws on
        /// the cast. A null context is left untouched.
        /// </summary>
        private void SetContextDisplayAsByComboBoxDisplay(ComboBox comboBoxDisplay, ContextBase contextLine, bool relative)
        {
            if(contextLine != null)
            {
                contextLine.displayAs = ((ContextBase.DisplayAs)comboBoxDisplay.SelectedValue);
            }
        }

        #region Set line1 right way
        /// <summary>
        /// Applies each checked category radio button of panel 1. On success a branch sets
        /// actLine1, the contextLine1 state and label type, enables or disables the time-series
        /// controls, and redraws. Branches are tested independently rather than as else-if, so the
        /// result is true if any checked branch's chooser succeeded and false if none did. The
        /// panel's main chart min and max are zeroed first, whether or not a choice is made.
        /// </summary>
        private bool SetLine1Category()
        {
            bool retValue = false;
            panel1_mainChartMin = panel1_mainChartMax = 0;
            #region Companies
            if (companyRB_1.Checked == true)
            {
                string nodePath = ShowMore(ts_valuation_RB_1, ts_fundamentals_RB_1, ts_price_RB_1, ts_broker_recomen_RB_1, tsNameTB_1, buttonLine1);
                if (nodePath != null)
                {
                    EnableTSByCategory(false, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);
                    actLine1 = mainForm.executeManager.GetActionByKey(nodePath).Clone();
                    // The EPS10 action key passes false to HideViewCheckBoxRelative, and every
                    // other key passes true.
                    if (actLine1.initStateKey == "EPS10")
                    {
                        HideViewCheckBoxRelative(checkBoxRelative1, false);
                    }
                    else
                    {
                        HideViewCheckBoxRelative(checkBoxRelative1, true);
                    }

                    // The stock ticker branch starts from a new clone of the shared context, while
                    // the MF, ETF and later branches keep the existing contextLine1 and change it
                    // in place. displayAs is copied from the combo before internalState is set and
                    // before the redraw.
                    contextLine1 = context.Clone();
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_1, contextLine1, this.facadeCheckBoxRelative1.Checked);
                    contextLine1.internalState = ContextBase.InternalState.stockTicker;

                    SetLabelType(label_1, "TKR");

                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region MF
            if (this.mfRB_1.Checked == true)
            {
                if (ChoiseMF(this.nameOfCategoryTB_1))
                {
                    SetLabelType(label_1, "MFTKR");
                    contextLine1.internalState = ContextBase.InternalState.tickerMF;
                    // The ticker is read from the text box only after ChoiseMF has returned true.
                    contextLine1.ticker = this.nameOfCategoryTB_1.Text;
                    EnableTSByCategory(true, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);

                    // The MF and ETF branches fetch a fixed action by ID rather than by the key
                    // path the company branch uses.
                    ActionDescription ad = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                    actLine1 = ad.Clone();

                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region ETF
            if (this.etfRB_1.Checked == true)
            {
                if (ChoiseETF(this.nameOfCategoryTB_1, contextLine1))
                {
                    SetLabelType(label_1, "ETFTKR");
                    contextLine1.internalState = ContextBase.InternalState.tickerETF;
                    EnableTSByCategory(true, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);

                    ActionDescription ad = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
                    actLine1 = ad.Clone();

                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region Aggregate
            if (this.aggregateRB_1.Checked == true)
            {
                if (ChoiseAgregate(ref this.actLine1, this.contextLine1, this.nameOfCategoryTB_1, this.label_1))
                {
                    // Aggregate choices force the price series and disable the time-series
                    // controls. The redraw goes through ts_price_RB_1_Click with null arguments
                    // rather than DoDisplay, after min and max are zeroed again.
                    this.ts_price_RB_1.Checked = true;
                    EnableTSByCategory(false, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);
                    panel1_mainChartMin = panel1_mainChartMax = 0;
                    ts_price_RB_1_Click(null, null);
                    retValue = true;
                }
            }
            #endregion
            #region Indices
            if (indicesRB_1.Checked == true)
            {
                if (ChoiseIndices(ref this.actLine1, this.contextLine1, this.nameOfCategoryTB_1, this.label_1, this.requestManager_1))
                {
                    EnableTSByCategory(true, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);

                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    // loadTime is held true only while the display combo is set to index 1 and the
                    // transformation and tooltip are updated; the finally block resets it even if
                    // either step throws.
                    try
                    {
                        this.loadTime = true;
                        this.comboBoxDisplay_1.SelectedIndex = 1;
                        CorrectTransformationAndToolTip(comboBoxDisplay_1, contextLine1);
                    }
                    finally
                    {
                        this.loadTime = false;
                    }

                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region Economy
            if (this.economicsRB_1.Checked == true)
            {
                // Economic choices enable the time-series controls and redraw without changing the
                // display combo.
                if (ChoiseEconomic(ref this.actLine1, this.contextLine1, this.nameOfCategoryTB_1, this.label_1))
                {
                    EnableTSByCategory(true, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);

                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
          
            #region Composites
            if (this.compositeRB_1.Checked == true)
            {
                // Composite choices take the same path as Aggregate: force price, disable the
                // time-series controls, zero min and max, and redraw through the price handler.
                if (ChoiseComposites(ref this.actLine1, this.contextLine1, this.nameOfCategoryTB_1, this.label_1))
                {
                    this.ts_price_RB_1.Checked = true;
                    EnableTSByCategory(false, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);
                    panel1_mainChartMin = panel1_mainChartMax = 0;
                    ts_price_RB_1_Click(null, null);
                    retValue = true;
                }
            }
            #endregion
            return retValue;
        }
        #endregion
        #region Set line2 right way
        private bool SetLine2Category()
        {
            bool retValue = false;
            #region Companies
            if (this.companyRB_2.Checked == true)
            {
                string nodePath = ShowMore(ts_valuation_RB_2, ts_fundamentals_RB_2, ts_price_RB_2, ts_broker_recomen_RB_2, tsNameTB_2,  buttonLine2);
                if (nodePath != null)
                {
                    this.contextLine2 = context.Clone(); 
                    EnableTSByCategory(false, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);
                    
                    actLine2 = mainForm.executeManager.GetActionByKey(nodePath).Clone();
                    if (actLine2.initStateKey == "EPS10")
                    {
                        HideViewCheckBoxRelative(checkBoxRelative2, false);
                    }
                    else
                    {
                        HideViewCheckBoxRelative(checkBoxRelative2, true);
                    }

                    SetLabelType(label_2, "TKR");
                    SetContextDisplayAsByComboBoxDisplay(comboBoxDisplay_2, contextLine2, this.facadeCheckBoxRelative2.Checked);
                    contextLine2.internalState = ContextBase.InternalState.stockTicker;
                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }

                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region MF
            if (mfRB_2.Checked == true)
            {
                if (ChoiseMF(nameOfCategoryTB_2))
                {
                    SetLabelType(label_2, "MFTKR");
                    contextLine2.internalState = ContextBase.InternalState.tickerMF;
                    // The ticker comes from nameOfCategoryTB_2, read after ChoiseMF has accepted
                    // the choice.
                    contextLine2.ticker = this.nameOfCategoryTB_2.Text;
                    EnableTSByCategory(true, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);

                    ActionDescription ad = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                    actLine2 = ad.Clone();

                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region ETF
            if (etfRB_2.Checked == true)
            {
                if (ChoiseETF(nameOfCategoryTB_2, contextLine2))
                {
                    SetLabelType(label_2, "ETFTKR");
                    contextLine2.internalState = ContextBase.InternalState.tickerETF;
                    EnableTSByCategory(true, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);

                    ActionDescription ad = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
                    actLine2 = ad.Clone();
                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region Aggregate
            if (aggregateRB_2.Checked == true)
            {
                if (ChoiseAgregate(ref this.actLine2, this.contextLine2, this.nameOfCategoryTB_2, this.label_2))
                {
                    this.ts_price_RB_2.Checked = true;
                    EnableTSByCategory(false, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);
                    panel2_mainChartMin = panel2_mainChartMax = 0;
                    ts_price_RB_2_Click(null, null);
                    retValue = true;
                }
            }
            #endregion
            #region Indices
            if (indicesRB_2.Checked == true)
            {
                if (ChoiseIndices(ref this.actLine2, this.contextLine2, this.nameOfCategoryTB_2, this.label_2, this.requestManager_2))
                {
                    EnableTSByCategory(true, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);
                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }
                    try
                    {
                        this.loadTime = true;
                        this.comboBoxDisplay_2.SelectedIndex = 1;
                        CorrectTransformationAndToolTip(comboBoxDisplay_2, contextLine2);
                    }
                    finally
                    {
                        this.loadTime = false;
                    }

                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
            #region Economy
            if (this.economicsRB_2.Checked == true)
            {
                if (ChoiseEconomic(ref this.actLine2, this.contextLine2, this.nameOfCategoryTB_2, this.label_2))
                {
                    EnableTSByCategory(true, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);
                    if (whoI == BaseHolderControl.whoIam.partOfCustomView) 
                    {
                        chartWasChanged = true;
                    }

                    DoDisplay();
                    retValue = true;
                }
            }
            #endregion
          
            #region Composites
            if (this.compositeRB_2.Checked == true)
            {
                // The Composite branch zeroes panel 2's min and max and redraws through
                // ts_price_RB_2_Click, like the Aggregate branch.
                if (ChoiseComposites(ref this.actLine2, this.contextLine2, this.nameOfCategoryTB_2, this.label_2))
                {
                    this.ts_price_RB_2.Checked = true;
                    EnableTSByCategory(false, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);
                    panel2_mainChartMin = panel2_mainChartMax = 0;
                    ts_price_RB_2_Click(null, null);
                    retValue = true;
                }
            }
            #endregion
            // True if any checked branch's chooser accepted a choice, false otherwise.
            return retValue;
        }
        #endregion
        #endregion
        #endregion
    }
}
