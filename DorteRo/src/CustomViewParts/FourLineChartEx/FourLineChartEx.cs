/*
 * Lays out four information list boxes and four separator labels over a TeeChart chart inside a
 * WinForms control. CorrectPositionOfInfo puts the boxes in a shared right-hand column and sets
 * each label at the end position of one of four vertical axes. Each visible box sits just above
 * its label, dropping trailing items when it would rise into the band above; the saved item arrays
 * put trimmed items back on a later call. The chart is then drawn to a bitmap, so each box shows
 * the chart pixels behind it, and the labels are colored by palette.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabs;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

#endregion

namespace DorteRo.CustomViewParts.FourLineChartEx
{
  public partial class FourLineChartEx : BaseHolderControl
  {
    /// <summary>
    /// Call again whenever the chart size or axis layout changes: it derives every position from
    /// the chart's current rectangle and axes, and rebuilds trimmed lists from their saved arrays.
    /// </summary>
    public void CorrectPositionOfInfo()
    {
      int maxSizeOfInfo = 0;
      // Widest of the four boxes, so all of them share one column flush with the chart's right
      // edge.
      maxSizeOfInfo = Math.Max(listBoxInfo1.Width, listBoxInfo2.Width);
      maxSizeOfInfo = Math.Max(listBoxInfo3.Width, maxSizeOfInfo);
      maxSizeOfInfo = Math.Max(listBoxInfo4.Width, maxSizeOfInfo);

      Rectangle holderPanelBounds = this.topChart.Bounds;
      // Inflating by zero returns an unchanged Rectangle value, so the edits below never touch the
      // chart's own ChartRect.
      Rectangle panelBounds = Rectangle.Inflate(this.topChart.Chart.ChartRect, 0, 0);

      // An all-zero rectangle means the chart has not laid out its plot area yet, so fixed
      // fractions of the holder size stand in for it.
      if (panelBounds.Width == 0 && panelBounds.Height == 0)
      {
        // Example: a 1000 x 500 chart gives X = 80, Y = 70, Width = 880 and Height = 385.
        panelBounds.X = (int)(holderPanelBounds.Width * 0.08);
        panelBounds.Y = (int)(holderPanelBounds.Height * 0.14);

        panelBounds.Width = (int)(holderPanelBounds.Width * 0.88);
        panelBounds.Height = (int)(holderPanelBounds.Height * 0.77);

        // Keeps the estimated plot area clear of the info column: with a chart 1000 wide and boxes
        // 150 wide, the width is capped at 1000 - 150 - 80 = 770.
        if (panelBounds.Width > this.topChart.Width - maxSizeOfInfo - panelBounds.X)
          panelBounds.Width = this.topChart.Width - maxSizeOfInfo - panelBounds.X;
      }

      listBoxInfo1.Left = this.topChart.Width - maxSizeOfInfo;
      listBoxInfo2.Left = this.topChart.Width - maxSizeOfInfo;
      listBoxInfo3.Left = this.topChart.Width - maxSizeOfInfo;
      listBoxInfo4.Left = this.topChart.Width - maxSizeOfInfo;

      // Integer arithmetic offsets the left edge by MinimumOffset percent of X; with X = 80 and an
      // offset of 5 this gives 80 + 4 = 84.
      labelLine1.Left = panelBounds.X + (panelBounds.X * this.topChart.Axes.Bottom.MinimumOffset / 100);
      labelLine4.Left = labelLine1.Left;
      labelLine7.Left = labelLine1.Left;
      labelLine10.Left = labelLine1.Left;

      // All four labels span the plot width and share one left edge, so they read as horizontal
      // lines across the chart.
      labelLine1.Width = panelBounds.Width;
      labelLine4.Width = labelLine1.Width;
      labelLine7.Width = labelLine1.Width;
      labelLine10.Width = labelLine1.Width;

      // EndPosition is a percentage down the plot, so each label marks the lower end of one axis;
      // with Y = 70, Height = 385 and EndPosition 25, Top = 70 + 96 = 166.
      labelLine1.Top = panelBounds.Y + (int)(panelBounds.Height * this.topChart.Axes.Left.EndPosition / 100);
      labelLine4.Top = panelBounds.Y + (int)(panelBounds.Height * axis1.EndPosition / 100);
      labelLine7.Top = panelBounds.Y + (int)(panelBounds.Height * axis2.EndPosition / 100);
      labelLine10.Top = panelBounds.Y + (int)(panelBounds.Height * axis3.EndPosition / 100);

      // Bottom-aligned position of the first box; it is recomputed inside each visible branch
      // below.
      Int32 predictedTop = labelLine1.Top - (listBoxInfo1.Items.Count * listBoxInfo1.ItemHeight);

      if (listBoxInfo1.Visible)
      {
        activePanelNumber = 1;
        // Restores the full list when an earlier call trimmed it, so a taller chart gets its items
        // back before trimming is redone.
        if (saveListItems_1 != null && listBoxInfo1.Items.Count != saveListItems_1.Length)
        {
          listBoxInfo1.BeginUpdate();
          listBoxInfo1.Items.Clear();
          listBoxInfo1.Items.AddRange(saveListItems_1);
          listBoxInfo1.EndUpdate();
        }

        predictedTop = labelLine1.Top - (listBoxInfo1.Items.Count * listBoxInfo1.ItemHeight);
        // The first box may reach up to 16 pixels above the top of the left axis; items are
        // dropped from the end until it fits.
        if (predictedTop < this.topChart.Axes.Left.IStartPos - 16)
        {
          while (predictedTop < this.topChart.Axes.Left.IStartPos - 16)
          {
            listBoxInfo1.Items.RemoveAt(listBoxInfo1.Items.Count - 1);
            predictedTop = labelLine1.Top - (listBoxInfo1.Items.Count * listBoxInfo1.ItemHeight);
          }
        }
        // The box's bottom now meets its label's top.
        listBoxInfo1.Top = predictedTop;
      }

      if (listBoxInfo2.Visible)
      {
        activePanelNumber = 2;
        if (saveListItems_2 != null && listBoxInfo2.Items.Count != saveListItems_2.Length)
        {
          listBoxInfo2.BeginUpdate();
          listBoxInfo2.Items.Clear();
          listBoxInfo2.Items.AddRange(saveListItems_2);
          listBoxInfo2.EndUpdate();
        }

        predictedTop = labelLine4.Top - (listBoxInfo2.Items.Count * listBoxInfo2.ItemHeight);
        // Each later box is bounded by the previous label, leaving a 2-pixel gap; with labelLine4
        // at 300, labelLine1 at 200 and items 15 high, ten items (top 150) are trimmed to six (top
        // 210 ≥ 198).
        if (predictedTop < labelLine1.Top - 2)
        {
          while (predictedTop < labelLine1.Top - 2)
          {
            listBoxInfo2.Items.RemoveAt(listBoxInfo2.Items.Count - 1);
            predictedTop = labelLine4.Top - (listBoxInfo2.Items.Count * listBoxInfo2.ItemHeight);
          }
        }
        listBoxInfo2.Top = predictedTop;
      }

      if (listBoxInfo3.Visible)
      {
        activePanelNumber = 4;
        if (saveListItems_3 != null && listBoxInfo3.Items.Count != saveListItems_3.Length)
        {
          listBoxInfo3.BeginUpdate();
          listBoxInfo3.Items.Clear();
          listBoxInfo3.Items.AddRange(saveListItems_3);
          listBoxInfo3.EndUpdate();
        }

        // Same stacking as the second box, bounded by labelLine4 above and labelLine7 below.
        predictedTop = labelLine7.Top - (listBoxInfo3.Items.Count * listBoxInfo3.ItemHeight);
        if (predictedTop < labelLine4.Top - 2)
        {
          while (predictedTop < labelLine4.Top - 2)
          {
            listBoxInfo3.Items.RemoveAt(listBoxInfo3.Items.Count - 1);
            predictedTop = labelLine7.Top - (listBoxInfo3.Items.Count * listBoxInfo3.ItemHeight);
          }
        }
        listBoxInfo3.Top = predictedTop;
      }

      if (listBoxInfo4.Visible)
      {
        activePanelNumber = 4;
        if (saveListItems_4 != null && listBoxInfo4.Items.Count != saveListItems_4.Length)
        {
          listBoxInfo4.BeginUpdate();
          listBoxInfo4.Items.Clear();
          listBoxInfo4.Items.AddRange(saveListItems_4);
          listBoxInfo4.EndUpdate();
        }

        // Same stacking again, between labelLine7 and labelLine10.
        predictedTop = labelLine10.Top - (listBoxInfo4.Items.Count * listBoxInfo4.ItemHeight);
        if (predictedTop < labelLine7.Top - 2)
        {
          while (predictedTop < labelLine7.Top - 2)
          {
            listBoxInfo4.Items.RemoveAt(listBoxInfo4.Items.Count - 1);
            predictedTop = labelLine10.Top - (listBoxInfo4.Items.Count * listBoxInfo4.ItemHeight);
          }
        }
        listBoxInfo4.Top = predictedTop;
      }

      // Heights are set for all four boxes, visible or not, so a box is exactly as tall as its
      // remaining items.
      listBoxInfo1.Height = listBoxInfo1.Items.Count * listBoxInfo1.ItemHeight;
      listBoxInfo2.Height = listBoxInfo2.Items.Count * listBoxInfo2.ItemHeight;
      listBoxInfo3.Height = listBoxInfo3.Items.Count * listBoxInfo3.ItemHeight;
      listBoxInfo4.Height = listBoxInfo4.Items.Count * listBoxInfo4.ItemHeight;

      Color pixelColor = Color.Empty;
      int yPoint = 1;
      Rectangle bmpRect = holderPanelBounds;
      // One snapshot of the chart at its current size serves every pixel sample and crop below; it
      // is disposed at the end.
      Bitmap bitmap = this.topChart.Chart.Bitmap(this.topChart.Width, this.topChart.Height);
      if (listBoxInfo1.Visible)
      {
        if (listBoxInfo1.Height > 0 && listBoxInfo1.Width > 0)
        {
          // Samples at x = 5, level with the middle of the box; a midpoint outside the chart's
          // height falls back to row 1 so GetPixel stays in range.
          yPoint = (listBoxInfo1.Top + (listBoxInfo1.Height) / 2);
          yPoint = (yPoint > 0 && yPoint < this.topChart.Height) ? yPoint : 1;
          pixelColor = bitmap.GetPixel(5, yPoint);
          // Rebuilding from R, G and B makes the color fully opaque.
          pixelColor = Color.FromArgb(pixelColor.R, pixelColor.G, pixelColor.B);
          listBoxInfo1.BackColor = pixelColor;

          //Apply Background image
          Rectangle cropRect = listBoxInfo1.Bounds;
          // Crops the chart image at the box's bounds so the box shows the chart behind it.
          System.Drawing.Imaging.PixelFormat pixelFormat = bitmap.PixelFormat;
          try
          {
            Bitmap target = bitmap.Clone(cropRect, pixelFormat);
            // The previous background image is disposed before it is replaced, so repeated calls
            // do not hold old bitmaps.
            if (listBoxInfo1.BackgroundImage != null)
              listBoxInfo1.BackgroundImage.Dispose();
            listBoxInfo1.BackgroundImage = target;
          }
          catch (Exception exception)
          {
            CommonFunctions.ExceptionReport(exception, "Try Set Backgrount Image Info 1");
          }

          // With the light palette the label takes the chart color 5 pixels below its top, or 5
          // pixels above the bitmap's bottom, with red lowered by 20 and clamped at 0; other
          // palettes use AliceBlue.
          if (DorteRo.Properties.Settings.Default.CurrentBasePalette == "lightDefault")
          {
            pixelColor = bitmap.GetPixel(5, bitmap.Height > labelLine1.Top + 5 ? labelLine1.Top + 5 : bitmap.Height - 5);
            pixelColor = Color.FromArgb(pixelColor.R - 20 >= 0 ? pixelColor.R - 20 : 0, pixelColor.G, pixelColor.B);
            labelLine1.BackColor = pixelColor;
          }
          else
            labelLine1.BackColor = Color.AliceBlue;
        }
      }
      // The second box repeats the first box's coloring, sampling around labelLine4.
      if (listBoxInfo2.Visible)
      {
        if (listBoxInfo2.Height > 0 && listBoxInfo2.Width > 0)
        {
          yPoint = (listBoxInfo2.Top + (listBoxInfo2.Height) / 2);
          yPoint = (yPoint > 0 && yPoint < this.topChart.Height) ? yPoint : 1;
          pixelColor = bitmap.GetPixel(5, yPoint);
          pixelColor = Color.FromArgb(pixelColor.R, pixelColor.G, pixelColor.B);
          listBoxInfo2.BackColor = pixelColor;

          //Apply Background image
          Rectangle cropRect = listBoxInfo2.Bounds;
          System.Drawing.Imaging.PixelFormat pixelFormat = bitmap.PixelFormat;
          try
          {
            Bitmap target = bitmap.Clone(cropRect, pixelFormat);
            if (listBoxInfo2.BackgroundImage != null)
              listBoxInfo2.BackgroundImage.Dispose();
            listBoxInfo2.BackgroundImage = target;
          }
          catch (Exception exception)
          {
            CommonFunctions.ExceptionReport(exception, "Try Set Backgrount Image Info 2");
          }

          if (DorteRo.Properties.Settings.Default.CurrentBasePalette == "lightDefault")
          {
            pixelColor = bitmap.GetPixel(5, bitmap.Height > labelLine4.Top + 5 ? labelLine4.Top + 5 : bitmap.Height - 5);
            pixelColor = Color.FromArgb(pixelColor.R - 20 >= 0 ? pixelColor.R - 20 : 0, pixelColor.G, pixelColor.B);
            labelLine4.BackColor = pixelColor;
          }
          else
            labelLine4.BackColor = Color.AliceBlue;
        }
      }
      // The third box repeats the same coloring around labelLine7.
      if (listBoxInfo3.Visible)
      {
        if (listBoxInfo3.Height > 0 && listBoxInfo3.Width > 0)
        {
          yPoint = (listBoxInfo3.Top + (listBoxInfo3.Height) / 2);
          yPoint = (yPoint > 0 && yPoint < this.topChart.Height) ? yPoint : 1;
          pixelColor = bitmap.GetPixel(5, yPoint);
          pixelColor = Color.FromArgb(pixelColor.R, pixelColor.G, pixelColor.B);
          listBoxInfo3.BackColor = pixelColor;

          //Apply Background image
          Rectangle cropRect = listBoxInfo3.Bounds;
          System.Drawing.Imaging.PixelFormat pixelFormat = bitmap.PixelFormat;
          try
          {
            Bitmap target = bitmap.Clone(cropRect, pixelFormat);
            if (listBoxInfo3.BackgroundImage != null)
              listBoxInfo3.BackgroundImage.Dispose();
            listBoxInfo3.BackgroundImage = target;
          }
          catch (Exception exception)
          {
            CommonFunctions.ExceptionReport(exception, "Try Set Backgrount Image Info 3");
          }

          if (DorteRo.Properties.Settings.Default.CurrentBasePalette == "lightDefault")
          {
            pixelColor = bitmap.GetPixel(5, bitmap.Height > labelLine7.Top + 5 ? labelLine7.Top + 5 : bitmap.Height - 5);
            pixelColor = Color.FromArgb(pixelColor.R - 20 >= 0 ? pixelColor.R - 20 : 0, pixelColor.G, pixelColor.B);
            labelLine7.BackColor = pixelColor;
          }
          else
            labelLine7.BackColor = Color.AliceBlue;
        }
      }
      // The fourth box repeats the same coloring around labelLine10.
      if (listBoxInfo4.Visible)
      {
        if (listBoxInfo4.Height > 0 && listBoxInfo4.Width > 0)
        {
          yPoint = (listBoxInfo4.Top + (listBoxInfo4.Height) / 2);
          yPoint = (yPoint > 0 && yPoint < this.topChart.Height) ? yPoint : 1;
          pixelColor = bitmap.GetPixel(5, yPoint);
          pixelColor = Color.FromArgb(pixelColor.R, pixelColor.G, pixelColor.B);
          listBoxInfo4.BackColor = pixelColor;

          //Apply Background image
          Rectangle cropRect = listBoxInfo4.Bounds;
          System.Drawing.Imaging.PixelFormat pixelFormat = bitmap.PixelFormat;
          try
          {
            Bitmap target = bitmap.Clone(cropRect, pixelFormat);
            if (listBoxInfo4.BackgroundImage != null)
              listBoxInfo4.BackgroundImage.Dispose();
            listBoxInfo4.BackgroundImage = target;
          }
          catch (Exception exception)
          {
            CommonFunctions.ExceptionReport(exception, "Try Set Backgrount Image Info 4");
          }

          if (DorteRo.Properties.Settings.Default.CurrentBasePalette == "lightDefault")
          {
            pixelColor = bitmap.GetPixel(5, bitmap.Height > labelLine10.Top + 5 ? labelLine10.Top + 5 : bitmap.Height - 5);
            pixelColor = Color.FromArgb(pixelColor.R - 20 >= 0 ? pixelColor.R - 20 : 0, pixelColor.G, pixelColor.B);
            labelLine10.BackColor = pixelColor;
          }
          else
            labelLine10.BackColor = Color.AliceBlue;
        }
      }
      // Background images are independent clones, so the shared snapshot can be released here.
      bitmap.Dispose();
    }

    /// <summary>
    /// Releases the designer's component container when called from Dispose, then lets the base
    /// control release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }
  }
}
