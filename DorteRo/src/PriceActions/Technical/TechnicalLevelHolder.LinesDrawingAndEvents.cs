/*
 * Builds the statistics rows for two price series, paints event markers and end-of-series ticker
 * labels over the chart, and switches which event overlay is shown. AddLine6, AddLine7 and
 * GetPriceAndDividends fetch D and V responses from requestManager. They try the
 * "PriceAndDividend" key first when that option is on, and fall back to the holder's own key when
 * that gives nothing. FillStatistics runs the AddLine calls between StartEdit and EndEdit on
 * seriesStatistics. topChart_AfterDraw and FillPointsMSG read the show* flags and the line fields
 * to pick a price series and an event series. The menu handlers keep those flags mutually
 * exclusive and then call DoDisplay to rebuild.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalLevelHolder : BaseHolderControl
    {
        /// <summary>
        /// Adds line6's statistics row using the compare classification indices and the
        /// "cmpFakeCell" responses.
        /// </summary>
        private void AddLine6()
        {
            // An inactive line6 adds nothing to the statistics spread.
            if (!this.line6.Active) return;

            // The result is passed as the third argument of FillStatisticsInfoToSpread.
            bool itIsAg = CommonFunctions.ItIsAgrCompare(this.context, this.requestManager);

            // All four indices start as null and are passed by ref, so any that
            // GetDorveraCalsification leaves unset reach the spread as null.
            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;
            
            CommonFunctions.GetDorveraCalsification(
                this,
                ref dorveraSectorIndex,
                ref dorveraMindIndex,
                ref dorveraXIndIndex,
                ref gSectorIndex);
            
            DataRow[] cmpDataD = null;
            DataRow[] cmpDataV = null;
            DataRow[] priceAndDivD = null;
            DataRow[] price22D = null;

            // These two are always fetched with the plain key, whatever the dividend option says.
            priceAndDivD = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "cmpFakeCell", "D");
            price22D = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "cmpFakeCell", "V");

            // The "PriceAndDividend" variant is requested only when the option is on and this
            // holder is not partOfView.
            if (this.showPricePlusDividends && this.whoI != whoIam.partOfView)
            {
                cmpDataD = requestManager.GetResponseByKey(this.keyFirstPart, "PriceAndDividend", null, "cmpFakeCell", "D");
                cmpDataV = requestManager.GetResponseByKey(this.keyFirstPart, "PriceAndDividend", null, "cmpFakeCell", "V");
            }
            // The fallback runs on a null or an empty D array and replaces both arrays, so D and V
            // then come from the same key. When the PriceAndDividend D is non-empty, cmpDataV
            // keeps whatever the V request returned.
            if (cmpDataD == null || cmpDataD.Length == 0)
            {
                cmpDataD = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "cmpFakeCell", "D");
                cmpDataV = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "cmpFakeCell", "V");
            }

            // The fourth argument is true whenever the plain-key D response is non-null, even if
            // it is an empty array.
            this.seriesStatistics.FillStatisticsInfoToSpread(
                this.topChart,
                this.line6,
                itIsAg,
                priceAndDivD != null,
                this.context,
                this.locationOfMouseInChart,
                this.context.compareCode,
                dorveraSectorIndex,
                dorveraMindIndex,
                dorveraXIndIndex,
                gSectorIndex,
                this.frequency,
                cmpDataD,
                cmpDataV,
                priceAndDivD,
                price22D,
                this.itIsReturnsPerformance, null, context.compareTicker);
        }
        /// <summary>
        /// Adds line7's statistics row from the "tkrFakeCell" responses and labels it with
        /// context.ticker instead of the compare ticker.
        /// </summary>
        private void AddLine7()
        {
            // An inactive line7 adds nothing to the statistics spread.
            if (!this.line7.Active) return;
            DataRow[] tkrData = null;
            DataRow[] tkrDataV = null;
            DataRow[] priceAndDivD = null;
            DataRow[] price22D = null;

            // As in AddLine6, these are always the plain-key responses.
            priceAndDivD = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "tkrFakeCell", "D");
            price22D = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "tkrFakeCell", "V");

            // Same rule as AddLine6: the dividend variant is tried only with the option on and
            // outside partOfView.
            if (this.showPricePlusDividends && this.whoI != whoIam.partOfView)
            {
                tkrData = requestManager.GetResponseByKey(this.keyFirstPart, "PriceAndDividend", null, "tkrFakeCell", "D");
                tkrDataV = requestManager.GetResponseByKey(this.keyFirstPart, "PriceAndDividend", null, "tkrFakeCell", "V");
            }
            // Falls back to the plain key when the dividend request gave null or no rows,
            // replacing both D and V together.
            if (tkrData == null || tkrData.Length == 0)
            {
                tkrData = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "tkrFakeCell", "D");
                tkrDataV = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "tkrFakeCell", "V");
            }

            // Unlike AddLine6, this passes false, a constant true, null for the compare code and
            // all four classification indices, and false for the returns-performance flag.
            this.seriesStatistics.FillStatisticsInfoToSpread(
                this.topChart,
                this.line7,
                false,
                true,
                this.context,
                this.locationOfMouseInChart,
                null,
                null,
                null,
                null,
                null,
                this.frequency,
                tkrData,
                tkrDataV,
                priceAndDivD,
                price22D,
                false, null, context.ticker);
        }

        /// <summary>
        /// Rebuilds the statistics spread. The AddLine calls run in this fixed order inside a
        /// single StartEdit/EndEdit pair, and AddLine6 and AddLine7 return at once when their
        /// series is inactive.
        /// </summary>
        public void FillStatistics()
        {
            // In a report, statistics are skipped entirely unless the PrintStatistic setting is
            // on.
            if (this.whoI == whoIam.partOfReport && !Settings.Default.PrintStatistic) { return; }
            this.seriesStatistics.StartEdit();

            this.AddLine1();
            this.AddLine7();
            this.AddLine2();
            this.AddLine6();
            this.AddLine3();
            this.AddLine5();

            // Additional lines are added last, still inside the edit bracket.
            this.AddAdditionalLines();
            this.seriesStatistics.EndEdit();
            // This runs after EndEdit. Column 5 is shown only while toolbar tool "3" is disabled.
            this.seriesStatistics.fpSpreadStatistics.Sheets[0].Columns[5].Visible = 
                !ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Enabled;
        }

        /// <summary>
        /// Invalidate(true) repaints the chart and its children, so topChart_AfterDraw draws its
        /// overlays again when the pointer leaves a toolbar element.
        /// </summary>
        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            this.topChart.Invalidate(true);
        }

        /// <summary>
        /// Repaints the chart after the context menu closes, so the AfterDraw overlays are redrawn.
        /// </summary>
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.topChart.Invalidate(true);
        }

        /// <summary>
        /// Runs after TeeChart has drawn the chart. It paints bar-and-triangle markers for the
        /// chosen event series at the nearest price points, plus a legend image for the surprise or
        /// insider overlay, refreshes the drawing handles, and draws ticker value labels at the
        /// last point of each visible series.
        /// </summary>
        private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // These are the default marker colours. Reports and the "lightDefault" palette switch
            // to the darker green and brown set below.
            Color colorOfUpTriangle = Color.FromArgb(0, 234, 0);
            Color colorOfDownTriangle = Color.Tomato;
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                colorOfUpTriangle = Color.Green;
                colorOfDownTriangle = Color.FromArgb(164, 73, 0);
            }
            // The price series is picked by priority: line1, then line7, then line3. With none of
            // them active, no markers or legend image are drawn.
            Line srs = null;
            if (this.line1.Active) srs = this.line1;
            else if (this.line7.Active) srs = this.line7;
            else if (this.line3.Active) srs = this.line3;

            // Splits, dividends and insider all read their events from line11, sales from line10,
            // and EPS from line8. This priority order differs from the one in FillPointsMSG.
            Line srcDot = null;
            if (this.showSplits) srcDot = this.line11;
            else if (this.showDividends) srcDot = this.line11;
            else if (this.showInsider) srcDot = this.line11;
            else if (this.showSalesSurp) srcDot = this.line10;
            else if (this.showEpsSurp) srcDot = this.line8;

            // Markers need a price series, an event series and at least one event point.
            if (srs != null && srcDot != null && srcDot.XValues.Count > 0)
            {
                int nrPrice;
                bool isUp;
                bool isDown;
                int touples;
                int height;
                // HEIGHT1 is both the triangle height and the bar height. HEIGHT2 adds a one-pixel
                // gap, so stacked bars step down 8 pixels each.
                const int HEIGHT1 = 7;
                const int HEIGHT2 = HEIGHT1 + 1;
                bool showMaxValueOnly;
                Size size;
                Rectangle rectangle;

                // At most one of these is set, and splits wins over dividends. They decide whether
                // an "S" or "D" letter follows the bars.
                bool splits0 = false;
                bool dividends0 = false;

                if (showSplits) splits0 = true;
                else if (showDividends) dividends0 = true;

                const string S0 = "S";
                const string D0 = "D";

                // Each event point is mapped to the nearest price point by screen position. A
                // result of -1 means none was found, and the event is skipped.
                for (var i = 0; i < srcDot.XValues.Count; i++)
                {
                    int x = srcDot.CalcXPos(i);
                    int y = srcDot.CalcYPos(i);
                    nrPrice = CommonFunctions.NearestPoint(srs, x, y);
                    if (nrPrice != -1)
                    {
                        double value = srcDot.YValues[i];
                        touples = 0;
                        isUp = false;
                        isDown = false;
                        showMaxValueOnly = false;

                        // showMaxValueOnly means to display only 5 touples triangle and wait for next ones

                        if (Math.Abs(value) < 0.01)
                        {
                            // Values within 0.01 of zero get both an up and a down triangle with
                            // no bars.
                            touples = 0;
                            isUp = true;
                            isDown = true;
                        }
                        else
                        {
                            // The sign picks the direction: negative draws the down marker,
                            // anything else the up marker.
                            if (value < 0.0) isDown = true;
                            else isUp = true;

                            // Each started block of 10 adds one bar, up to 4. For example, -23.4
                            // gives a ceiling of 24, so 3 bars on the down side. Anything above 40
                            // sets 5 and turns on showMaxValueOnly.
                            var ceiling = (int)Math.Ceiling(Math.Abs(value));

                            if (ceiling <= 10) touples = 1;
                            else if (ceiling <= 20) touples = 2;
                            else if (ceiling <= 30) touples = 3;
                            else if (ceiling <= 40) touples = 4;
                            else if (ceiling >  40)
                            {
                                touples = 5;
                                showMaxValueOnly = true;
                            }
                        }
                        // Markers are anchored at the pixel of the matched price point, not at the
                        // event point's own position.
                        int vertX = srs.CalcXPos(nrPrice);
                        int vertY = srs.CalcYPos(nrPrice);

                        // Normal bars are 3 pixels wide and 7 high.
                        height = HEIGHT1;
                        size = new Size(3, height);
                        // Values above 40 collapse to one tall bar, 3 by 20, in place of five
                        // normal ones.
                        if (showMaxValueOnly)
                        {
                            touples = 1;
                            size = new Size(3, 20);
                        }

                        // The up triangle has its apex at the anchor and its base 7 pixels lower,
                        // with the bars stacked further down. With vertY at 102 after the shift,
                        // the base is at 109, the first bar top at 111 and the second at 119.
                        if (isUp)
                        {
                            vertY += +2;
                            g.Pen.Color = colorOfUpTriangle;
                            g.Brush.Color = colorOfUpTriangle;
                            for (int kIter = 0; kIter < touples; kIter++)
                            {
                                rectangle = new Rectangle(new Point(vertX - 1, vertY + height + kIter * HEIGHT2 + 2), size);
                                g.Rectangle(rectangle);

                                // For splits and dividends, a letter goes after the last bar, 5
                                // pixels to its left. It is drawn through the GDI+ Graphics, so
                                // the cast requires g to be a Graphics3DGdiPlus.
                                if (splits0 || dividends0)
                                {
                                    if (kIter == touples - 1)
                                    {
                                        string s = splits0 ? S0 : D0;

                                        // A new brush and font are made for each letter and
                                        // disposed right after DrawString.
                                        var brush = new SolidBrush(colorOfUpTriangle);
                                        rectangle = new Rectangle(new Point(vertX - 6, vertY + height + (kIter + 1) * HEIGHT2 + 2), new Size(3, 20));
                                        var font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                                        ((Graphics3DGdiPlus)g).Graphics.DrawString(s, font, brush, rectangle.Left, rectangle.Top);
                                        brush.Dispose();
                                        font.Dispose();
                                    }
                                }
                            }
                            // The triangle is drawn after the bars, using the pen and brush
                            // colours set above.
                            g.Triangle(new Point(vertX - 4, vertY + height), new Point(vertX, vertY), new Point(vertX + 4, vertY + height), 0);

                            // Undoes the 2-pixel shift, so the down branch starts from the same
                            // anchor when both flags are set in the near-zero case.
                            vertY -= +2;
                        }
                        // The down marker mirrors the up one. Its apex is 2 pixels above the
                        // anchor, its base is 7 pixels higher, and its bars stack upward.
                        if (isDown)
                        {
                            vertY -= 2;
                            g.Pen.Color = colorOfDownTriangle;
                            g.Brush.Color = colorOfDownTriangle;
                            for (int kIter = 0; kIter < touples; kIter++)
                            {
                                if (!showMaxValueOnly)
                                {
                                    // Bar k starts at vertY - 7 - (k+1)*8. With vertY at 98, the
                                    // first bar's top is at 83 and the second's at 75.
                                    rectangle = new Rectangle(new Point(vertX - 1, vertY - height - (kIter + 1) * HEIGHT2), size);
                                }
                                else
                                {
                                    // The single tall bar spans from vertY-27 to vertY-7, just
                                    // above the triangle base. The loop runs once because touples
                                    // was reset to 1.
                                    rectangle = new Rectangle(new Point(vertX - 1, vertY - 20 - height), size);
                                }
                                g.Rectangle(rectangle);
                            }

                            g.Triangle(new Point(vertX - 4, vertY - height), new Point(vertX, vertY), new Point(vertX + 4, vertY - height), 0);

                            // Undoes the 2-pixel upward shift made at the start of the down
                            // branch.
                            vertY -= -2;
                        }
                    }
                }

                // Places the surprise legend image to the right of the legend items. Each item
                // counts its measured text width, plus its symbol width, plus 20, and 100 is added
                // to the total. xLegend is the first non-zero symbol X.
                if (this.showEpsSurp || this.showSalesSurp)
                {
                    int xLegend = 0;
                    int legendItemsLength = 0;
                    for (int iter1 = 0; iter1 < g.Chart.Legend.Items.Count; iter1++)
                    {
                        legendItemsLength += (int)g.MeasureString(g.Chart.Legend.Font, g.Chart.Legend.Items[iter1].Text).Width + g.Chart.Legend.Items[iter1].SymbolRectangle.Width + 20;
                        if (xLegend == 0)
                        {
                            xLegend = g.Chart.Legend.Items[iter1].SymbolRectangle.X;
                        }
                    }
                    legendItemsLength += 100;

                    Rectangle rectangleDest;
                    Rectangle rectangleResourceSource;
                    int width;

                    rectangleResourceSource = new Rectangle(0, 0, Resources.SurpLagentLong.Size.Width, Resources.SurpLagentLong.Size.Height);
                    // The width is the space left in the chart after xLegend, the items and 40
                    // pixels, capped at the image width. For example, a 1000-pixel chart with
                    // xLegend 10 and items totalling 300 leaves 650.
                    width = g.Chart.ChartBounds.Width - (xLegend + legendItemsLength + 40) >= Resources.SurpLagentLong.Size.Width ? Resources.SurpLagentLong.Size.Width : g.Chart.ChartBounds.Width - (xLegend + legendItemsLength + 40);
                    // The width is also capped at 600 pixels, so the 650 in that example becomes
                    // 600.
                    if (width > 600) width = 600;
                    rectangleDest = new Rectangle(xLegend + legendItemsLength + 30, g.Chart.Legend.Top + 3, width, 17);
                    g.Draw(rectangleDest, rectangleResourceSource, Resources.SurpLagentLong, false);
                }
                else if (this.showInsider)
                {
                    // Same layout as the surprise case, using the insider legend image.
                    int xLegend = 0;
                    int legendItemsLength = 0;
                    for (int iter1 = 0; iter1 < g.Chart.Legend.Items.Count; iter1++)
                    {
                        legendItemsLength += (int)g.MeasureString(g.Chart.Legend.Font, g.Chart.Legend.Items[iter1].Text).Width + g.Chart.Legend.Items[iter1].SymbolRectangle.Width + 20;
                        if (xLegend == 0)
                        {
                            xLegend = g.Chart.Legend.Items[iter1].SymbolRectangle.X;
                        }
                    }
                    legendItemsLength += 100;

                    Rectangle rectangleDest;
                    Rectangle rectangleResourceSource;
                    int width;

                    rectangleResourceSource = new Rectangle(0, 0, Resources.InsiderLagentLong.Size.Width, Resources.InsiderLagentLong.Size.Height);
                    width = g.Chart.ChartBounds.Width - (xLegend + legendItemsLength + 40) >= Resources.InsiderLagentLong.Size.Width ? Resources.InsiderLagentLong.Size.Width : g.Chart.ChartBounds.Width - (xLegend + legendItemsLength + 40);
                    if (width > 600) width = 600;
                    rectangleDest = new Rectangle(xLegend + legendItemsLength + 30, g.Chart.Legend.Top + 3, width, 17);
                    g.Draw(rectangleDest, rectangleResourceSource, Resources.InsiderLagentLong, false);
                }
            }
            // Drawing handles are refreshed on every repaint, whether or not any markers were
            // drawn.
            this.lansaroDrawings.RefreshHandles();
            // Ticker labels are drawn only when at least one of line1, line7, line2 or line6 is
            // active.
            if (this.line1.Active || this.line7.Active || this.line2.Active || this.line6.Active)
            {
                string tickerAndParam = string.Empty;
                string tickerAndParam1 = string.Empty;
                Color serColor = Color.Empty;
                Color serColor1 = Color.Empty;
                int pointX = -1;
                int pointY = -1;
                int pointX1 = -1;
                int pointY1 = -1;
                // Both maps are keyed by the pixel Y of a series' last point. Sorting the keys
                // later orders the labels from top to bottom on screen.
                Dictionary<double, Line> seriesToSort;
                Dictionary<double, ContextBase> contextsToSort;

                seriesToSort = new Dictionary<double, Line>();
                contextsToSort = new Dictionary<double, ContextBase>();

                Line srcLine = null;
                Line srcLine1 = null;

                // line7 takes priority over line1 as the primary labelled series, provided it has
                // points.
                if (this.line7.Active && this.line7.Count > 0)
                {
                    pointX = line7.CalcXPos(line7.YValues.Count - 1);
                    pointY = line7.CalcYPos(line7.YValues.Count - 1);
                    serColor = this.line7.Brush.Color;
                    tickerAndParam = ": " + this.FormatValueByState(line7.ValueMarkText(line7.YValues.Count - 1));
                    srcLine = this.line7;
                }
                else if (this.line1.Active && this.line1.Count > 0)
                {
                    pointX = line1.CalcXPos(line1.YValues.Count - 1);
                    pointY = line1.CalcYPos(line1.YValues.Count - 1);
                    serColor = this.line1.Brush.Color;
                    tickerAndParam = ": " + this.FormatValueByState(line1.ValueMarkText(line1.YValues.Count - 1));
                    srcLine = this.line1;
                }

                // line6 takes priority over line2 as the secondary labelled series.
                if (this.line6.Active && this.line6.Count > 0)
                {
                    pointX1 = line6.CalcXPos(line6.YValues.Count - 1);
                    pointY1 = line6.CalcYPos(line6.YValues.Count - 1);
                    serColor1 = this.line6.Brush.Color;
                    tickerAndParam1 = ": " + this.FormatValueByState(line6.ValueMarkText(line6.YValues.Count - 1));
                    srcLine1 = this.line6;
                }
                else if (this.line2.Active && this.line2.Count > 0)
                {
                    pointX1 = line2.CalcXPos(line2.YValues.Count - 1);
                    pointY1 = line2.CalcYPos(line2.YValues.Count - 1);
                    serColor1 = this.line2.Brush.Color;
                    tickerAndParam1 = ": " + this.FormatValueByState(line2.ValueMarkText(line2.YValues.Count - 1));
                    srcLine1 = this.line2;
                }

                // The secondary label uses the ticker field that matches compareCode. Any other
                // code is shown as the label text itself.
                string tickerAdditional = this.context.ticker;
                string tickerAdditional1 = string.Empty;
                if (this.context.compareCode == "TKR") tickerAdditional1 = this.context.compareTicker;
                else if (this.context.compareCode == "ECONTKR") tickerAdditional1 = this.context.economicCompareTicker;
                else if (this.context.compareCode == "MFTKR") tickerAdditional1 = this.context.compareMFTicker;
                else if (this.context.compareCode == "ETFTKR") tickerAdditional1 = this.context.compareETFTicker;
                else tickerAdditional1 = context.compareCode;

                // When another series already holds this Y, the key is offset by Count/100. For
                // example, a second entry at Y 150 becomes 150.01, which keeps both entries and
                // their order next to each other.
                if (srcLine != null && srcLine.Active && srcLine.Count > 0)
                {
                    var yPos = srcLine.CalcYPos(srcLine.YValues.Count - 1);
                    // Each map entry gets its own Clone() result, and the primary one keeps the
                    // holder's ticker.
                    var context = this.context.Clone();
                    if (!seriesToSort.ContainsKey(yPos))
                    {
                        contextsToSort.Add(yPos, context);
                        seriesToSort.Add(yPos, srcLine);
                    }
                    else
                    {
                        contextsToSort.Add(yPos + seriesToSort.Count / 100.0, context);
                        seriesToSort.Add(yPos + seriesToSort.Count / 100.0, srcLine);
                    }
                }
                // The secondary series' cloned context carries the compare ticker chosen above.
                if (srcLine1 != null && srcLine1.Active && srcLine1.Count > 0)
                {
                    var yPos = srcLine1.CalcYPos(srcLine1.YValues.Count - 1);
                    var context = this.context.Clone();
                    context.ticker = tickerAdditional1;
                    if (!seriesToSort.ContainsKey(yPos))
                    {
                        contextsToSort.Add(yPos, context);
                        seriesToSort.Add(yPos, srcLine1);
                    }
                    else
                    {
                        contextsToSort.Add(yPos + seriesToSort.Count / 100.0, context);
                        seriesToSort.Add(yPos + seriesToSort.Count / 100.0, srcLine1);
                    }
                }
                // Reset so that the first label in sorted order is never pushed down.
                pointX = -1;
                pointY = -1;
                pointX1 = -1;
                pointY1 = -1;

                // Additional ticker index n uses line pair 12+2n and 13+2n. Only indexes 0 to 7
                // have a pair. The first line of a pair is preferred when it is active and has
                // points.
                for (var attrI = 0; attrI < setOfAdditionalTickers.Count; attrI++)
                {
                    var tickerAttr = setOfAdditionalTickers[attrI];

                    Line lineSrc = null;
                    Line lineSrc1 = null;

                    switch (attrI)
                    {
                        case 0:
                            lineSrc = this.line12;
                            lineSrc1 = this.line13;
                            break;
                        case 1:
                            lineSrc = this.line14;
                            lineSrc1 = this.line15;
                            break;
                        case 2:
                            lineSrc = this.line16;
                            lineSrc1 = this.line17;
                            break;
                        case 3:
                            lineSrc = this.line18;
                            lineSrc1 = this.line19;
                            break;
                        case 4:
                            lineSrc = this.line20;
                            lineSrc1 = this.line21;
                            break;
                        case 5:
                            lineSrc = this.line22;
                            lineSrc1 = this.line23;
                            break;
                        case 6:
                            lineSrc = this.line24;
                            lineSrc1 = this.line25;
                            break;
                        case 7:
                            lineSrc = this.line26;
                            lineSrc1 = this.line27;
                            break;
                    }
                    if (lineSrc.Active && lineSrc.Count > 0)
                    {
                        var yPos = lineSrc.CalcYPos(lineSrc.YValues.Count - 1);
                        var context = this.context.Clone();
                        context.ticker = tickerAttr;
                        if (!seriesToSort.ContainsKey(yPos))
                        {
                            contextsToSort.Add(yPos, context);
                            seriesToSort.Add(yPos, lineSrc);
                        }
                        else
                        {
                            contextsToSort.Add(yPos + seriesToSort.Count / 100.0, context);
                            seriesToSort.Add(yPos + seriesToSort.Count / 100.0, lineSrc);
                        }
                    }
                    else if (lineSrc1.Active && lineSrc1.Count > 0)
                    {
                        var yPos = lineSrc1.CalcYPos(lineSrc1.YValues.Count - 1);
                        var context = this.context.Clone();
                        context.ticker = tickerAttr;
                        if (!seriesToSort.ContainsKey(yPos))
                        {
                            contextsToSort.Add(yPos, context);
                            seriesToSort.Add(yPos, lineSrc1);
                        }
                        else
                        {
                            contextsToSort.Add(yPos + seriesToSort.Count / 100.0, context);
                            seriesToSort.Add(yPos + seriesToSort.Count / 100.0, lineSrc1);
                        }
                    }
                }

                // Ascending pixel Y means the topmost series end comes first.
                var originalOrderOfSeries = new List<double>();

                foreach (var pair in seriesToSort)
                {
                    originalOrderOfSeries.Add(pair.Key);
                }

                originalOrderOfSeries.Sort();
                var keysArray = originalOrderOfSeries.ToArray();

                tickerAdditional = null;

                // Labels are drawn top to bottom, each pushed below the previous label when they
                // would overlap.
                for (var keyIter = 0; keyIter < keysArray.Length; keyIter++)
                {
                    var context = contextsToSort[keysArray[keyIter]];
                    var series = seriesToSort[keysArray[keyIter]];
                    serColor = series.Brush.Color;
                    tickerAdditional = context.ticker;
                    tickerAndParam = ": " + this.FormatValueByState(series.ValueMarkText(series.YValues.Count - 1));
                    pointX1 = series.CalcXPos(series.YValues.Count - 1);
                    pointY1 = series.CalcYPos(series.YValues.Count - 1);

                    if (pointY != -1 && pointY1 != -1)
                    {
                        // Labels less than 17 pixels apart are moved to 18 below the previous one.
                        // For example, previous 200 and next 210 gives 218; a following end at 240
                        // is 22 below 218 and stays.
                        if (pointY1 >= pointY && (pointY1 - pointY < 17))
                        {
                            pointY1 = pointY + 18;
                        }
                        else if (pointY1 < pointY)
                        {
                            pointY1 = pointY + 18;
                        }
                    }
                    pointY = pointY1;
                    pointX = pointX1;

                    // The label text is the ticker, followed by ": " and the formatted last value.
                    CommonFunctions.DrawTickers(g, this.topChart.Chart, this.ToolbarsManager, tickerAdditional + tickerAndParam, string.Empty, serColor, Color.Empty, pointX, pointY, pointX1, pointY1);

                }
            }
        }

        /// <summary>
        /// Adds a point to points2 for each event that lies within the price series' X range. The
        /// point takes the event's X and the Y of the nearest price point by X value. The price
        /// series is picked as in topChart_AfterDraw, but the event series order is sales, EPS,
        /// splits, dividends, and insider is not considered.
        /// </summary>
        public void FillPointsMSG()
        {
            Line srs = null;
            if (this.line1.Active) srs = this.line1;
            else if (this.line7.Active) srs = this.line7;
            else if (line3.Active) srs = line3;
            Line srcDot = null;
            if (this.showSalesSurp) srcDot = this.line10;
            else if (this.showEpsSurp) srcDot = this.line8;
            else if (this.showSplits) srcDot = this.line11;
            else if (this.showDividends) srcDot = this.line11;
            if (srs != null && srcDot != null && srcDot.XValues.Count > 0)
            {
                int nrPrice = -1;
                for (var i = 0; i < srcDot.XValues.Count; i++)
                {
                    // Only events between the price series' first and last X values are matched.
                    if (srcDot.XValues[i] >= srs.XValues[0] && srcDot.XValues[i] <= srs.XValues[srs.XValues.Count - 1])
                    {
                        // A result of -1 means no nearest point was found, and nothing is added.
                        nrPrice = CommonFunctions.NearestPointDouble(srs, srcDot.XValues[i]);
                        if (nrPrice != -1)
                        {
                            this.points2.Add(srcDot.XValues[i], srs.YValues[nrPrice]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the EPS overlay. Turning it off clears every overlay flag and checkmark. Turning
        /// it on sets EPS only, keeping the overlays mutually exclusive.
        /// </summary>
        private void ePSSurpriseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.showEpsSurp)
            {
                this.ePSSurpriseToolStripMenuItem.Checked = false;
                this.salesSurpriseToolStripMenuItem.Checked = false;
                this.insiderTradersMenuItem.Checked = false;
                this.splitsToolStripMenuItem.Checked = false;
                this.dividendsToolStripMenuItem.Checked = false;
                this.showEpsSurp = false;
                this.showSalesSurp = false;
                this.showInsider = false;
                this.line8.ShowInLegend = false;
                this.showSplits = false;
                this.showDividends = false;
                DoDisplay();
            }
            else
            {
                this.ePSSurpriseToolStripMenuItem.Checked = true;
                this.salesSurpriseToolStripMenuItem.Checked = false;
                this.insiderTradersMenuItem.Checked = false;
                this.splitsToolStripMenuItem.Checked = false;
                this.dividendsToolStripMenuItem.Checked = false;
                this.showEpsSurp = true;
                this.showSalesSurp = false;
                this.showInsider = false;
                this.showSplits = false;
                this.showDividends = false;
                this.DoDisplay();
                if (this.dataIsDisplayed)
                {
                    // Runs after DoDisplay, so line8 appears in the legend only when data is
                    // displayed and it has points.
                    this.line8.ShowInLegend = (this.line8.XValues.Count > 0 && showEpsSurp ? true : false);
                }
            }
        }

        /// <summary>
        /// Toggles the sales overlay with the same exclusive-flag rule as the EPS handler, using
        /// line10 for the legend.
        /// </summary>
        private void salesSurpriseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.showSalesSurp)
            {
                this.salesSurpriseToolStripMenuItem.Checked = false;
                this.ePSSurpriseToolStripMenuItem.Checked = false;
                this.insiderTradersMenuItem.Checked = false;
                this.splitsToolStripMenuItem.Checked = false;
                this.dividendsToolStripMenuItem.Checked = false;
                this.showEpsSurp = false;
                this.showSalesSurp = false;
                this.showInsider = false;
                this.showSplits = false;
                this.showDividends = false;
                this.line10.ShowInLegend = false;
                DoDisplay();
            }
            else
            {
                this.ePSSurpriseToolStripMenuItem.Checked = false;
                this.salesSurpriseToolStripMenuItem.Checked = true;
                this.insiderTradersMenuItem.Checked = false;
                this.splitsToolStripMenuItem.Checked = false;
                this.dividendsToolStripMenuItem.Checked = false;
                this.showEpsSurp = false;
                this.showSalesSurp = true;
                this.showInsider = false;
                this.showSplits = false;
                this.showDividends = false;
                this.DoDisplay();
                if (this.dataIsDisplayed)
                {
                    // After DoDisplay, line10 appears in the legend only when data is displayed
                    // and it has points.
                    this.line10.ShowInLegend = (this.line10.XValues.Count > 0 && showSalesSurp ? true : false);
                }
            }
        }

        /// <summary>
        /// Returns the plain-key price responses, plus a price-and-dividend pair that falls back to
        /// the plain key in the same way as AddLine6.
        /// </summary>
        public override void GetPriceAndDividends(
            out DataRow[] priceD,
            out DataRow[] priceV,
            out DataRow[] priceAndDivD,
            out DataRow[] priceAndV,
            string cellName)
        {
            // The out parameters start as null so the fallback test below can read them.
            priceAndDivD = null;
            priceAndV = null;
            if (this.showPricePlusDividends && this.whoI != whoIam.partOfView)
            {
                priceAndDivD = requestManager.GetResponseByKey(this.keyFirstPart, "PriceAndDividend", null, cellName, "D");
                priceAndV = requestManager.GetResponseByKey(this.keyFirstPart, "PriceAndDividend", null, cellName, "V");
            }
            // A null or empty dividend D switches both outputs to the plain key. A non-empty D
            // keeps the V returned with it.
            if (priceAndDivD == null || priceAndDivD.Length == 0)
            {
                priceAndDivD = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, cellName, "D");
                priceAndV = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, cellName, "V");
            }

            // priceD and priceV always come from the plain key, even when the pair above used
            // "PriceAndDividend".
            priceD = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, cellName, "D");
            priceV = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, cellName, "V");
        }

        /// <summary>
        /// Toggles the insider overlay with the same exclusive-flag rule as the other handlers.
        /// </summary>
        private void insiderTradersMenuItem_Click(object sender, EventArgs e)
        {
            // line10 is hidden from the legend first, on both turning on and turning off, since
            // the insider overlay sets no series legend of its own.
            this.line10.ShowInLegend = false;
            if (this.showInsider)
            {
                salesSurpriseToolStripMenuItem.Checked = false;
                ePSSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;
                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;
                DoDisplay();
            }
            else
            {
                ePSSurpriseToolStripMenuItem.Checked = false;
                salesSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = true;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;
                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = true;
                showSplits = false;
                showDividends = false;
                this.DoDisplay();
            }
        }
    }
}
