/*
 * Event handlers and helpers for the options form. They mirror chosen colors in label ForeColors
 * and panel BackColors, copy them into the shared palette, reset settings and caches, and keep a
 * three-band interval chart in step with two cursors. The color labels hold the working values.
 * The pick handlers and SetColorsByPalette write them, and CorrectCommonPalette reads them into
 * CommonFunctions.commonPalete. The chart handlers share the cursor1Start, cursor2Start and
 * mouseIsPressed flags, and the itIsLoadTime flag keeps the theme handlers from replacing colors
 * while the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using Steema.TeeChart.WinForms;
using Steema.TeeChart.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Microsoft.VisualBasic.FileIO;

using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.BaseControls;



namespace DorteRo.commonGUI
{
    public partial class Options : Form
    {
        /// <summary>
        /// Copies the colors shown on the form into the shared palette, with panelTVC's back color
        /// as the common background. The main-ticker actual and estimate colors both come from
        /// tvMetriclabel, and both compare colors come from tvMetricComparelabel, so each pair
        /// always ends up equal. Those labels must already hold the wanted colors, either picked by
        /// the user or set by SetColorsByPalette.
        /// </summary>
        private void CorrectCommonPalette()
        {
            CommonFunctions.commonPalete.backColor = panelTVC.BackColor;
            CommonFunctions.commonPalete.perfPriceCompareColor = perfPriceCompareColorlabel.ForeColor;
            CommonFunctions.commonPalete.perfPriceColor = perfPriceColorlabel.ForeColor;
            CommonFunctions.commonPalete.fundMetricAbsColor = fundMetricAbsColorlabel.ForeColor;
            CommonFunctions.commonPalete.fundMetricGrColor = fundMetricGrColorlabel.ForeColor;
            CommonFunctions.commonPalete.fundCompareGrColor = fundCompareGrColorlabel.ForeColor;
            CommonFunctions.commonPalete.relPriceColor = relPriceColorlabel.ForeColor;
            CommonFunctions.commonPalete.relMericColor = relMericColorlabel.ForeColor;
            CommonFunctions.commonPalete.valMetricColor = valMetricColorlabel.ForeColor;
            CommonFunctions.commonPalete.valCompareColor = valCompareColorlabel.ForeColor;
            CommonFunctions.commonPalete.MainTickerActualColor = tvMetriclabel.ForeColor;
            CommonFunctions.commonPalete.MainTickerEstimateColor = tvMetriclabel.ForeColor;
            CommonFunctions.commonPalete.CompareActualColor = tvMetricComparelabel.ForeColor;
            CommonFunctions.commonPalete.CompareEstimateColor = tvMetricComparelabel.ForeColor;
            CommonFunctions.commonPalete.RelativeColor = tvRelativelabel.ForeColor;
            CommonFunctions.commonPalete.taPriceColor = taPricelabel.ForeColor;
            CommonFunctions.commonPalete.taOverlayIColor = taOverlayIlabel.ForeColor;
            CommonFunctions.commonPalete.taOverlayIIColor = taOverlayIIlabel.ForeColor;
        }
        private void okUltraButton_Click(object sender, EventArgs e)
        {
            // Passes true to SaveOptions; what that flag selects is decided inside SaveOptions.
            SaveOptions(true);
        }
        private void clearTempDirButton_Click(object sender, EventArgs e)
        {
            ClearCash();
        }
        /// <summary>
        /// Does nothing when the FromHistory setting is on. Otherwise it clears every kind of temp
        /// data, reloads the parent's universe and composites tables so they don't show removed
        /// data, and disables the button until something turns it on again.
        /// </summary>
        private void ClearCash()
        {
            if (!Properties.Settings.Default.FromHistory)
            {
                CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.All);
                parent.RefreshUniverseData();
                parent.RefreshCompositesTable();
                clearTempDirButton.Enabled = false;
            }
        }
        private void historyButton_Click_1(object sender, EventArgs e)
        {

            // Clears the execution history kept by the parent's manager. The button is then
            // disabled, so a second click can't run the clear again.
            parent.executeManager.ClearHistory();
            historyButton.Enabled = false;
        }
        /// <summary>
        /// Restores the app to its starting state. It resets two exception counters, validates the
        /// config, writes fixed default tickers and page, and empties the saved ticker lists. Then
        /// it rebuilds the first management control's context, clears the cache and history, and
        /// deletes the saved view layouts.
        /// </summary>
        private void AllButton_Click(object sender, EventArgs e)
        {
            CommonFunctions.countOfExcNT3 = 0;
            CommonFunctions.countOfExcNT4 = 0;
            Program.ValidateConfigSystem(true);
            Properties.Settings.Default.HomePage = "026";
            Properties.Settings.Default.Ticker = "MRK";
            Properties.Settings.Default.MFMainTicker = "CAPEX";
            Properties.Settings.Default.CompareTicker = "";
            Properties.Settings.Default.LastCompareType = "PeerGroup";
            if (Properties.Settings.Default.TickersList != null)
            {
                Properties.Settings.Default.TickersList.Clear();
            }
            if (parent.executeManager.globalContext.tickersList != null)
            {
                parent.executeManager.globalContext.tickersList.Clear();
            }
            // The defaults are saved before the control refreshes, so anything it reads from
            // Settings sees the reset values.
            Properties.Settings.Default.Save();
            BaseContextControl control = null;
            // Precondition: the first child of managementPanel must be a BaseContextControl. The
            // cast throws if it is a different type, and indexing throws if the panel has no
            // controls.
            control = (BaseContextControl)parent.managementPanel.Controls[0];

            CommonFunctions.AppendPeerGroup(control.context);

            control.RefreshByContext();

            // The existing button handlers are reused for the cache and history steps; they ignore
            // their arguments, so null is passed. The cache step still skips its work when
            // FromHistory is on.
            clearTempDirButton_Click(null, null);
            historyButton_Click_1(null, null);
            // Saved layouts live in a fixed subfolder of the user root directory, and the whole
            // folder's contents are cleared.
            string viewsSavedLayout = ConstantsHolder.userRootDir + "\\ViewsSavedLayout";
            CommonFunctions.ClearDir(viewsSavedLayout);
        }
        /// <summary>
        /// Maps the placement radio buttons to a setting value. rbTop gives 0, and every other
        /// state gives 1, including when neither rbTop nor rbTopRight is checked.
        /// </summary>
        private void SetActionsButtonsPlace()
        {
            if (rbTop.Checked)
            {
                Properties.Settings.Default.ActionbuttonsOnPage = 0;
            }
            else if (rbTopRight.Checked)
            {
                Properties.Settings.Default.ActionbuttonsOnPage = 1;
            }
            else
            {
                Properties.Settings.Default.ActionbuttonsOnPage = 1;
            }
            
        }

        private void rbStandart_Click(object sender, EventArgs e)
        {
            CorrectView();
        }
        private void rbCustom_Click(object sender, EventArgs e)
        {
            CorrectView();
        }
        /// <summary>
        /// Standard mode fills the home page box from the action stored under StandardHomePageGUID.
        /// It also copies that action's element index and main GUID into the fields used when
        /// saving, and disables the picker button. This relies on GetActionByGUID returning an
        /// action, because reading title from a null result would throw. Custom mode only
        /// re-enables the picker, so the last home page stays until a new one is chosen.
        /// </summary>
        private void CorrectView()
        {
            if (rbStandart.Checked)
            {
                ActionDescription action = parent.executeManager.GetActionByGUID(Properties.Settings.Default.StandartHomePageGUID);
                homePageTextBox.Text = action.title;
                executeElementInd = action.executeElementInd;
                executeMainGUID = action.mainGUID;
                homeButton.Enabled = false;
            }
            else if (rbCustom.Checked)
            {
                homeButton.Enabled = true;
            }
        }
        private void perfPriceCompareColorButton_Click(object sender, EventArgs e)
        {
            // Every color handler below follows the same pattern. The dialog starts at the label's
            // current color, and only OK writes back, so Cancel leaves the stored color as it was.
            // The label's ForeColor is the value CorrectCommonPalette later reads.
            colorDialog.Color = perfPriceCompareColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                perfPriceCompareColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void fundMetricAbsColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = fundMetricAbsColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                fundMetricAbsColorlabel.ForeColor = colorDialog.Color;
            }
        }

        private void perfPriceColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = perfPriceColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                perfPriceColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void fundMetricGrColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = fundMetricGrColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                fundMetricGrColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void fundMetricAbsColorButton_Click_1(object sender, EventArgs e)
        {
            colorDialog.Color = fundMetricAbsColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                fundMetricAbsColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void fundCompareGrColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = fundCompareGrColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                fundCompareGrColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void relPriceColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = relPriceColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                relPriceColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void relMericColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = relMericColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                relMericColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void valMetricColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = valMetricColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                valMetricColorlabel.ForeColor = colorDialog.Color;
            }
        }
        private void valCompareColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = valCompareColorlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                valCompareColorlabel.ForeColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Clicking a color label does the same as clicking its button; each label handler just
        /// forwards to the button handler.
        /// </summary>
        private void perfPriceColorlabel_Click(object sender, EventArgs e)
        {
            perfPriceColorButton_Click(sender, e);
        }
        private void perfPriceCompareColorlabel_Click(object sender, EventArgs e)
        {
            perfPriceCompareColorButton_Click(sender, e);
        }
        private void fundMetricGrColorlabel_Click(object sender, EventArgs e)
        {
            fundMetricGrColorButton_Click(sender, e);
        }
        private void fundMetricAbsColorlabel_Click(object sender, EventArgs e)
        {
            fundMetricAbsColorButton_Click(sender, e);
        }
        private void fundCompareGrColorlabel_Click(object sender, EventArgs e)
        {
            fundCompareGrColorButton_Click(sender, e);
        }
        private void valMetricColorlabel_Click(object sender, EventArgs e)
        {
            valMetricColorButton_Click(sender, e);
        }
        private void valCompareColorlabel_Click(object sender, EventArgs e)
        {
            valCompareColorButton_Click(sender, e);
        }
        private void relPriceColorlabel_Click(object sender, EventArgs e)
        {
            relPriceColorButton_Click(sender, e);
        }
        private void relMericColorlabel_Click(object sender, EventArgs e)
        {
            relMericColorButton_Click(sender, e);
        }

        /// <summary>
        /// Reloads the default palette for the selected theme, dark or light. Unlike the dark radio
        /// handler, this path does not force a black background and does not touch the gradient
        /// chart.
        /// </summary>
        private void resetCollorsbutton_Click(object sender, EventArgs e)
        {
            Palette palette = new Palette();
            if (radioButtonDark.Checked)
            {
                palette.InitPalette("darkDefault", false);
            }
            else
            {
                palette.InitPalette("lightDefault", false);
            }
            SetColorsByPalette(palette);
        }
        /// <summary>
        /// Empties the ticker list in three places: the saved Settings, the manager's global
        /// context and the active control's context. It then saves and refreshes the control. The
        /// first two are checked for null; the control's list is cleared without a check. The same
        /// precondition on managementPanel.Controls[0] applies as in AllButton_Click.
        /// </summary>
        private void listButton_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TickersList != null)
            {
                Properties.Settings.Default.TickersList.Clear();
            }
            if (parent.executeManager.globalContext.tickersList != null)
            {
                parent.executeManager.globalContext.tickersList.Clear();
            }
            Properties.Settings.Default.Save();
            BaseContextControl control = null;
            control = (BaseContextControl)parent.managementPanel.Controls[0];
            control.context.tickersList.Clear();
            control.RefreshByContext();
        }

        private void tvMetricButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = tvMetriclabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                tvMetriclabel.ForeColor = colorDialog.Color;
            }
        }
        private void tvMetricCompareButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = tvMetricComparelabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                tvMetricComparelabel.ForeColor = colorDialog.Color;
            }
        }
        private void tvRelativeButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = tvRelativelabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                tvRelativelabel.ForeColor = colorDialog.Color;
            }
        }
        private void tvMetriclabel_Click(object sender, EventArgs e)
        {
            tvMetricButton_Click(sender, e);
        }
        private void tvMetricComparelabel_Click(object sender, EventArgs e)
        {
            tvMetricCompareButton_Click(sender, e);
        }
        private void tvRelativelabel_Click(object sender, EventArgs e)
        {
            tvRelativeButton_Click(sender, e);
        }

        /// <summary>
        /// On OK the font is taken from fontDialog.Font.
        /// </summary>
        private void headerFontbutton_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current header font, so Cancel keeps it. The text box
            // shows the font's ToString form, not a file path or a name alone.
            fontDialog.Font = HeaderFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                HeaderFont = fontDialog.Font;
                fontHeadertextBox.Text = HeaderFont.ToString();
            }
        }
        /// <summary>
        /// On OK the footer font is taken from fontDialog.Font in the same way.
        /// </summary>
        private void footerFontbutton_Click(object sender, EventArgs e)
        {
            // Same flow as the header font, but for FooterFont and its own text box.
            fontDialog.Font = FooterFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                FooterFont = fontDialog.Font;
                fontFootertextBox.Text = FooterFont.ToString();
            }
        }

        /// <summary>
        /// Technical-analysis overlay and price colors use the same dialog pattern as the other
        /// chart colors.
        /// </summary>
        private void taOverlayIIColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = taOverlayIIlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                taOverlayIIlabel.ForeColor = colorDialog.Color;
            }
        }
        private void taOverlayIColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = taOverlayIlabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                taOverlayIlabel.ForeColor = colorDialog.Color;
            }
        }
        private void taPriceColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = taPricelabel.ForeColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                taPricelabel.ForeColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// These label clicks forward to their matching TA color button handlers.
        /// </summary>
        private void taPricelabel_Click(object sender, EventArgs e)
        {
            taPriceColorButton_Click(sender, e);
        }
        private void taOverlayIlabel_Click(object sender, EventArgs e)
        {
            taOverlayIColorButton_Click(sender, e);
        }
        private void taOverlayIIlabel_Click(object sender, EventArgs e)
        {
            taOverlayIIColorButton_Click(sender, e);
        }

        /// <summary>
        /// The Standard option is wired to Click while Custom is wired to CheckedChanged. Both end
        /// in the same refresh of the header and footer controls.
        /// </summary>
        private void HFStandardradioButton_Click(object sender, EventArgs e)
        {
            CorrectViewHeaderFooter();
        }
        private void HFCustomradioButton_CheckedChanged(object sender, EventArgs e)
        {
            CorrectViewHeaderFooter();
        }

        /// <summary>
        /// Standard mode empties and locks both text boxes and sets standardHeaderAndFooter to
        /// true. Custom only unlocks them and clears the flag, so text typed earlier is kept. If
        /// neither option is checked, nothing changes.
        /// </summary>
        private void CorrectViewHeaderFooter()
        {
            if (HFStandardradioButton.Checked)
            {
                headertextBox.Text = string.Empty;
                footertextBox.Text = string.Empty;
                headertextBox.Enabled = false;
                footertextBox.Enabled = false;
                standardHeaderAndFooter = true;
            }
            else if (HFCustomradioButton.Checked)
            {
                headertextBox.Enabled = true;
                footertextBox.Enabled = true;
                standardHeaderAndFooter = false;
            }
        }

        /// <summary>
        /// Only a right-button double-click opens the dialog. The sender is cast to Panel, so this
        /// handler can serve any panel; attaching it to a non-Panel control would make the cast
        /// throw. Only that panel's BackColor changes. CorrectCommonPalette reads only panelTVC.
        /// </summary>
        private void panel5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                colorDialog.Color = ((Panel)sender).BackColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    ((Panel)sender).BackColor = colorDialog.Color;
                }
            }
        }

        private void buttonDirSearch_Click(object sender, EventArgs e)
        {
        }
        private void buttonInputDirSearch_Click(object sender, EventArgs e)
        {
        }
        private void buttonOutputDirSearch_Click(object sender, EventArgs e)
        {
        }
        private void buttonReportsDirSearch_Click(object sender, EventArgs e)
        {
        }
        private void radioButtonOnlyMainTicker_Click(object sender, EventArgs e)
        {
        }
        private void radioButtonAllList_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Escape closes the form without calling SaveOptions, so changes not yet saved are
        /// dropped.
        /// </summary>
        private void Options_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

        }

        /// <summary>
        /// CheckedChanged also fires when the option is unchecked, so the Checked test limits this
        /// to becoming selected. The itIsLoadTime test stops setup code that checks the option from
        /// overwriting the loaded colors. With the gradient off, the dark background is forced to
        /// black, the RGB value 0,0,0.
        /// </summary>
        private void radioButtonDark_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDark.Checked && !itIsLoadTime)
            {
                Palette palette = new Palette();
                palette.InitPalette("darkDefault", false);
                if (!checkBoxGradient.Checked)
                {
                    palette.backColor = Color.FromArgb(0, 0, 0);
                }
                // ShowHideGradient(false) then redraws or hides the gradient chart to match the
                // new theme.
                SetColorsByPalette(palette);
                ShowHideGradient(false);
            }
        }
        /// <summary>
        /// Pushes one palette onto the form. All seven chart-group panels get the same background,
        /// and each label gets its palette color. The third and fourth TA labels take
        /// taOverlayI2Color and taOverlayII2Color. The mean/median label is set here, but
        /// CorrectCommonPalette does not read the TA III and IV labels or this one.
        /// </summary>
        private void SetColorsByPalette(Palette palette)
        {
            panelFC.BackColor = palette.backColor;     
            panelPC.BackColor = palette.backColor;
            panelRC.BackColor = palette.backColor;
            panelTA.BackColor = palette.backColor;           
            panelTVC.BackColor = palette.backColor;
            panelVC.BackColor = palette.backColor;
            panelMeanMedian.BackColor = palette.backColor;
           
            perfPriceCompareColorlabel.ForeColor = palette.perfPriceCompareColor;
            perfPriceColorlabel.ForeColor = palette.perfPriceColor;
            fundMetricAbsColorlabel.ForeColor = palette.fundMetricAbsColor;
            fundMetricGrColorlabel.ForeColor = palette.fundMetricGrColor;
            fundCompareGrColorlabel.ForeColor = palette.fundCompareGrColor;
            relPriceColorlabel.ForeColor = palette.relPriceColor;
            relMericColorlabel.ForeColor = palette.relMericColor;
            valMetricColorlabel.ForeColor = palette.valMetricColor;
            valCompareColorlabel.ForeColor = palette.valCompareColor;
            

            tvMetriclabel.ForeColor = palette.tvMetricColor;
            tvMetricComparelabel.ForeColor = palette.tvMetricCompareColor;
            tvRelativelabel.ForeColor = palette.tvRelativeColor;

            taPricelabel.ForeColor = palette.taPriceColor;
            taOverlayIlabel.ForeColor = palette.taOverlayIColor;
            taOverlayIIlabel.ForeColor = palette.taOverlayIIColor;
            taOverlayIIIlabel.ForeColor = palette.taOverlayI2Color;
            taOverlayIVlabel.ForeColor = palette.taOverlayII2Color;
            ovMeanMedianRegTrendLabel.ForeColor = palette.ovMeanMedianRegTrendColor;            
           
        }

        /// <summary>
        /// Same as the dark handler but with the light default palette. It never overrides the
        /// background, whether the gradient is on or off.
        /// </summary>
        private void radioButtonLight_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLight.Checked && !itIsLoadTime)
            {
                Palette palette = new Palette();
                palette.InitPalette("lightDefault", false);
                SetColorsByPalette(palette);
                ShowHideGradient(false);
            }
        }

        private void buttonLANSAROReportsDirSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moving the first cursor drags the band edges. Band 1 ends at the cursor's X value and
        /// band 2 starts there. If band 2 would then be empty or reversed, its end moves to X+1,
        /// and band 3 starts at band 2's end. Example: X=10 with band 2 ending at 8 gives band 2 =
        /// 10..11, band 3 starting at 11, and cursor 2 moved to 11. The annotations are pinned to a
        /// fixed top offset first.
        /// </summary>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            annotation1.Top = 68;
            annotation2.Top = 68;
            annotation3.Top = 68;
            // This handler counts as the driver only when the change comes on the
            // "pointsSnapDaily" series and cursor 2 is not driving. If setting cursorTool2.XValue
            // below raises the other cursor's Change, that handler sees cursor1Start set and moves
            // nothing.
            if (e.Series.Title == "pointsSnapDaily" && !cursor2Start)
            {
                cursor1Start = true;
                cursor2Start = false;
            }
            if (cursor1Start)
            {
                colorBand1.Active = true;
                colorBand2.Active = true;
                colorBand3.Active = true;

                colorBand1.End = e.XValue;
                colorBand2.Start = e.XValue;
                if (colorBand2.End <= e.XValue)
                {
                    colorBand2.End = e.XValue + 1;
                }
                colorBand3.Start = colorBand2.End;


                cursorTool2.XValue = colorBand2.End;

                colorBand3.Active = true;
                SetTitlesOnThePlace();
            }

            // Both flags are cleared on every exit, so each drag has to prove itself the driver
            // again.
            cursor1Start = false;
            cursor2Start = false;
        }

        /// <summary>
        /// Mirror of the first cursor, but for the right edge. Band 2 ends at X and band 3 starts
        /// there. If band 2's start is at or past X, it moves to X-1, and band 1 ends at band 2's
        /// start. Example: X=5 with band 2 starting at 7 gives band 2 = 4..5, band 1 ending at 4,
        /// and cursor 1 moved to 4. The driver test uses the "pointsSnapWeekly" series.
        /// </summary>
        private void cursorTool2_Change(object sender, CursorChangeEventArgs e)
        {
            if (e.Series.Title == "pointsSnapWeekly" && !cursor1Start)
            {
                cursor1Start = false;
                cursor2Start = true;
            }
            if (cursor2Start)
            {
                colorBand1.Active = true;
                colorBand2.Active = true;
                colorBand3.Active = true;

                colorBand2.End = e.XValue;
                colorBand3.Start = colorBand2.End;
                if (colorBand2.Start >= e.XValue)
                {
                    colorBand2.Start = e.XValue - 1;
                }
                colorBand1.End = colorBand2.Start;

                cursorTool1.XValue = colorBand1.End;
                SetTitlesOnThePlace();
            }
            annotation1.Top = 68;
            annotation2.Top = 68;
            annotation3.Top = 68;
            cursor1Start = false;
            cursor2Start = false;
        }

        /// <summary>
        /// Centres each annotation over its band in pixels: left = bandStartPx + (bandEndPx -
        /// bandStartPx - width) / 2. Band 1 is measured from X value 0. Example: start 50 px, end
        /// 250 px, width 40 gives 50 + (200 - 40) / 2 = 130. Math.Abs turns a negative result into
        /// a positive one. The first Refresh lets CalcXPosValue use the current layout, and the
        /// second draws the moved annotations.
        /// </summary>
        private void SetTitlesOnThePlace()
        {
            tChartFI.Refresh();
            annotation1.Left = Math.Abs(tChartFI.Axes.Bottom.CalcXPosValue(0)
                + (tChartFI.Axes.Bottom.CalcXPosValue(colorBand1.End) - tChartFI.Axes.Bottom.CalcXPosValue(0) - annotation1.Width) / 2);
            annotation2.Left = Math.Abs(tChartFI.Axes.Bottom.CalcXPosValue(colorBand1.End)
                + (tChartFI.Axes.Bottom.CalcXPosValue(colorBand2.End) - tChartFI.Axes.Bottom.CalcXPosValue(colorBand1.End) - annotation2.Width) / 2);
            annotation3.Left = Math.Abs(tChartFI.Axes.Bottom.CalcXPosValue(colorBand2.End)
                + (tChartFI.Axes.Bottom.CalcXPosValue(colorBand3.End) - tChartFI.Axes.Bottom.CalcXPosValue(colorBand2.End) - annotation3.Width) / 2);
            tChartFI.Refresh();

        }

        /// <summary>
        /// mouseIsPressed links the chart's mouse-down, mouse-up and mouse-move handlers; the move
        /// handler uses it to pick the cursor shape.
        /// </summary>
        private void tChartFrequencyInterval_MouseDown(object sender, MouseEventArgs e)
        {
            mouseIsPressed = true;
        }

        private void tChartFrequencyInterval_MouseUp(object sender, MouseEventArgs e)
        {
            tChartFI.Cursor = Cursors.Hand;
            mouseIsPressed = false;
        }

        private void tChartFrequencyInterval_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a split cursor while the button is held and a hand otherwise. It assigns only when
        /// the shape actually differs, not on every mouse move.
        /// </summary>
        private void tChartFrequencyInterval_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseIsPressed && tChartFI.Cursor != Cursors.VSplit)
            {
                tChartFI.Cursor = Cursors.VSplit;
            }
            else if (!mouseIsPressed && tChartFI.Cursor != Cursors.Hand)
            {

                tChartFI.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// The options are loaded on Shown, not in the constructor, and the annotation shadows are
        /// turned off once after that.
        /// </summary>
        private void Options_Shown(object sender, EventArgs e)
        {
            InitOptions();
            annotation1.Shape.Shadow.Visible = false;
            annotation2.Shape.Shadow.Visible = false;
            annotation3.Shape.Shadow.Visible = false;
        }

        private void optionsTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Changing the width by one and back leaves the size as it was but makes the form
            // resize, which lays out the controls on this tab.
            if (e.TabPage == tabPage6)
            {
                this.Width += 1;
                this.Width -= 1;
            }
            // The frequency tab is built each time it is selected, by calling InitFrequensy.
            if (e.TabPageIndex == 4)
            {
            
                InitFrequensy();
            }
            if (e.TabPageIndex == 6)
            {
                // The snapshot tab is set up only when a sharing-area directory is configured; an
                // empty string hides the label and the panel.
                string strPathToDatabase = Properties.Settings.Default.DirectotyOfSharingArea;
                if (strPathToDatabase.Length > 0)
                {
                    // The first and last snapshot dates are cached in CommonFunctions statics. The
                    // database is asked only while the last date is still null, so a successful
                    // lookup runs once per session.
                    if (CommonFunctions.lastShapShotDateInSharedZPMDB == null)
                    {
                        CommonFunctions.lastShapShotDateInSharedZPMDB = parent.belrivexPortfoliosDatabaseManager.GetLastShapShotDate();
                        CommonFunctions.firstShapShotDateInSharedZPMDB = parent.belrivexPortfoliosDatabaseManager.GetFirstShapShotDate();
                    }
                    if (CommonFunctions.lastShapShotDateInSharedZPMDB != null)
                    {
                        labelUse1.Text =
                               String.Format("" +
                                             "Shared Portfolio Library has snapshots from {0} " +
                                             " to " +
                                             " {1}.",

                                             CommonFunctions.firstShapShotDateInSharedZPMDB,

                                             CommonFunctions.lastShapShotDateInSharedZPMDB
                                             );
                        // Maps the saved history limit to a radio option. Values 1, 2 and 3 pick
                        // that many years; any other value, such as 0 or 5, picks Max.
                        switch (AdditionalServices.Default.MaximumHistoryFromZPMDB)
                        {
                            case 1:
                                radioButton1year.Checked = true;
                                break;
                            case 2:
                                radioButton2Years.Checked = true;
                                break;
                            case 3:
                                radioButton3Year.Checked = true;
                                break;
                            default:
                                radioButtonMax.Checked = true;
                                break;
                        }
                        labelUse1.Visible = true;
                    }
                    else
                    {
                        labelUse1.Visible = false;
                        panelUse.Visible = false;
                    }


                }
                else
                {
                    labelUse1.Visible = false;
                    panelUse.Visible = false;
                }
            }
        }

        /// <summary>
        /// Pixel positions change with the chart's size, so the band titles are centred again.
        /// </summary>
        private void tChartFI_Resize(object sender, EventArgs e)
        {
            SetTitlesOnThePlace();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed web address with the system's default handler.
            Process.Start("http://www.nber.org/cycles/cyclesmain.html");
        }
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Custom drawing for tooltips goes to the shared helper, so all forms draw tooltips
            // the same way.
            CommonFunctions.DrawToolTip(e);
        }

        private void buttonPortfolioStationSearchDir_Click(object sender, EventArgs e)
        {
        }

        private void buttonPSImportDiSearch_Click(object sender, EventArgs e)
        {
        }
        private void buttonChartBookDirSearch_Click(object sender, EventArgs e)
        {
        }

        private void buttonAxysPath_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the path in the text box, and only OK replaces it.
            folderBrowserDialog1.Description = "\n\rAxys Path...";
            folderBrowserDialog1.SelectedPath = textBoxAxysDir.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxAxysDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Passing true tells ShowHideGradient that the checkbox itself triggered the call.
        /// </summary>
        private void checkBoxGradient_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideGradient(true);
        }
        /// <summary>
        /// With the gradient on, the dark theme always gets a black background and the gradient
        /// chart, while the light theme does this only outside load time and without a middle
        /// gradient color. Either way the gradient chart is then made visible. With the gradient
        /// off, the chart is hidden. The dark-theme palette built in that branch is not applied to
        /// the form.
        /// </summary>
        private void ShowHideGradient(bool fromCheckBox)
        {
            if (checkBoxGradient.Checked)
            {
                if (radioButtonDark.Checked)
                {
                    Palette palette = new Palette();
                    palette.InitPalette("darkDefault", false);
                    palette.backColor = Color.FromArgb(0, 0, 0);
                    SetColorsByPalette(palette);
                    ShowHideGradient(tChartGradient, palette);
                }
                if (radioButtonLight.Checked && !itIsLoadTime)
                {
                    Palette palette = new Palette();
                    palette.InitPalette("lightDefault", false);
                    SetColorsByPalette(palette);
                    ShowHideGradient(tChartGradient, palette);
                    // UseMiddle is turned off after the gradient chart is set up, so the light
                    // theme's gradient uses just its start and end colors.
                    tChartGradient.Panel.Brush.Gradient.UseMiddle = false;
                }
                tChartGradient.Visible = true;
            }
            else
            {
                tChartGradient.Visible = false;
                if (fromCheckBox && radioButtonDark.Checked)
                {
                    Palette palette = new Palette();
                    palette.InitPalette("darkDefault", false);
                    palette.backColor = Color.FromArgb(0, 0, 0);
                }

            }
        }
    }
}
