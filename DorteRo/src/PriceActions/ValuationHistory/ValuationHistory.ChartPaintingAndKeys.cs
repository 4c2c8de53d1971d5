/*
 * Paints the valuation chart's overlays and handles the input that moves a model ratio. After each
 * chart draw, the model ratio is mapped to a pixel height between the candle high and low, and a
 * marker, the ratio text and a "Model Price" header are drawn, coloured by whether the model price
 * is below the current price. The draw also labels the last point of the base and compare ticker
 * lines. Clicks on the up-down control and Up/Down key presses both go through the shared
 * `mouseIn` point into `MoveModel`. `MoveModel` recomputes `modelPrice` and `titleChange` and
 * invalidates the chart, so the next draw shows the new values.
 */
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Steema.TeeChart.Styles;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Properties;

namespace DorteRo.PriceActions.ValuationHistory
{
    public partial class ValuationHistory : BaseHolderControl
    {
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Repaints the chart and its child controls once the context menu closes, so the
            // overlays drawn in AfterDraw are restored.
            topChart.Invalidate(true);
        }
        
        private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            lansaroDrawings.RefreshHandles();

            // The overlay needs both current values; if either is NaN, nothing model-related is
            // drawn.
            if (candle1.Active && !double.IsNaN(currentRatio) && !double.IsNaN(currentPrice))
            {
                if (ConstantsHolder.printInProgressFromReportDesigner||nowIsPrintTime)
                {
                    // When printing, the interactive marker is replaced by a " Current: " suffix
                    // on the title. Any earlier suffix is cut off first, so repeated prints don't
                    // stack suffixes.
                    int pos = candle1.Title.IndexOf(" Current: ");
                    if (pos != -1)
                    {
                        candle1.Title = candle1.Title.Substring(0, pos);
                    }
                    candle1.Title = candle1.Title + " Current: " + currentRatio.ToString(candle1.ValueFormat);
                }
                else
                {
                    double Hy = 0, Ly = 0;

                    yL0 = 0;
                    yH0 = 0;

                    int indexH = 0;
                    int indexL = 0;
                    if (candle1.Active)
                    {
                        // The high comes from the maximum of one candle series and the low from
                        // the minimum of its paired series. Their pixel rows give the scale that
                        // maps values onto screen height.
                        indexH = ((Steema.TeeChart.Styles.Candle)candle1).HighValues.IndexOf(((Steema.TeeChart.Styles.Candle)candle1).HighValues.Maximum);
                        indexL = ((Steema.TeeChart.Styles.Candle)candle2).LowValues.IndexOf(((Steema.TeeChart.Styles.Candle)candle2).LowValues.Minimum);
                        yH0 = ((Steema.TeeChart.Styles.Candle)candle1).CalcYPos(indexH);
                        yL0 = ((Steema.TeeChart.Styles.Candle)candle2).CalcYPos(indexL);
                        Hy = ((Steema.TeeChart.Styles.Candle)candle1).HighValues[indexH];
                        Ly = ((Steema.TeeChart.Styles.Candle)candle2).LowValues[indexL];
                    }
                    else if (candle3.Active)
                    {
                        indexH = ((Steema.TeeChart.Styles.Candle)candle3).HighValues.IndexOf(((Steema.TeeChart.Styles.Candle)candle3).HighValues.Maximum);
                        indexL = ((Steema.TeeChart.Styles.Candle)candle4).LowValues.IndexOf(((Steema.TeeChart.Styles.Candle)candle4).LowValues.Minimum);
                        yH0 = ((Steema.TeeChart.Styles.Candle)candle3).CalcYPos(indexH);
                        yL0 = ((Steema.TeeChart.Styles.Candle)candle4).CalcYPos(indexL);
                        Hy = ((Steema.TeeChart.Styles.Candle)candle3).HighValues[indexH];
                        Ly = ((Steema.TeeChart.Styles.Candle)candle4).LowValues[indexL];
                    }


                    int modelHeg = yH0 - 5;

                    int valueRangePixel = Math.Abs(yH0 - yL0);
                    // A zero pixel or value span is forced to 1 so the divisions below cannot
                    // divide by zero.
                    if (valueRangePixel == 0)
                    {
                        valueRangePixel = 1;
                    }

                    double valueRange = Hy - Ly;
                    if (valueRange == 0)
                    {
                        valueRange = 1;
                    }

                    double diff = Math.Abs(Hy - modelRatio);

                    // This is value units per pixel. For example, Hy=20, Ly=10, yH0=50 and yL0=250
                    // give 10/200=0.05.
                    double oneValuePixel = valueRange / valueRangePixel;

                    double ans = Math.Ceiling(diff / oneValuePixel);

                    // Screen y grows downward, so a model ratio above the high moves the marker
                    // up. Continuing the example, modelRatio=15 gives diff 5, ans=ceil(5/0.05)=100
                    // and modelHeg=50-5+100=145.
                    modelHeg = yH0 - 5 + (Hy < modelRatio ? (int)ans * -1 : (int)ans);


                    Font myFont = new Font("Arial", 10, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);

                    SizeF sz = ((Steema.TeeChart.Drawing.Graphics3DGdiPlus)g).Graphics.MeasureString(modelRatio.ToString(candle1.ValueFormat), myFont);
                    Rectangle modelRct = new Rectangle(0, 0, Resources.leftRatio.Size.Width, Resources.leftRatio.Size.Height);

                    // This is the right end of the bottom axis at the axis's height. It is the
                    // anchor for both the marker and the header text.
                    Point topR = new Point(topChart.Axes.Left.Position + topChart.Axes.Bottom.AxisRect().Width, topChart.Axes.Bottom.Position);


                    Rectangle modelRSR = Rectangle.Empty;

                    // If the marker plus the ratio text would run past the visible drawing width,
                    // the marker is shifted left by the text width so the label stays on screen.
                    if (topR.X - 10 + modelRct.Width / 2 + (int)sz.Width < ((Steema.TeeChart.Drawing.Graphics3DGdiPlus)g).Graphics.VisibleClipBounds.Width)
                    {
                        modelRSR = new Rectangle(topR.X - 10, modelHeg, modelRct.Width / 2, modelRct.Height / 3);
                    }
                    else
                    {
                        modelRSR = new Rectangle(topR.X - (int)sz.Width, modelHeg, modelRct.Width / 2, modelRct.Height / 3);
                    }

                    // The marker is drawn at half the image's width and a third of its height. The
                    // red image is used when the model price is below the current price, matching
                    // the red/green text brush.
                    g.Draw(modelRSR, modelRct, modelPrice < currentPrice ? Resources.leftRatioRed : Resources.leftRatio, true);

                    //Draw text
                    SolidBrush myBrush = new SolidBrush(modelPrice < currentPrice ? Color.FromArgb(224, 0, 5) : Color.FromArgb(34, 145, 34));

                    Steema.TeeChart.Drawing.ChartFont myCF = new Steema.TeeChart.Drawing.ChartFont(topChart.Chart, myFont);

                    ((Steema.TeeChart.Drawing.Graphics3DGdiPlus)g).Graphics.DrawString(modelRatio.ToString(candle1.ValueFormat), myFont, myBrush, modelRSR.Right, modelRSR.Top - 2);

                    // The header text is measured with the chart's own font wrapper, so its right
                    // edge lines up with the axis end at topR.X.
                    SizeF SZ1 = g.MeasureString(myCF, "Model Price: " + titleChange);
                    ((Steema.TeeChart.Drawing.Graphics3DGdiPlus)g).Graphics.DrawString("Model Price: " + titleChange, myFont, myBrush, topR.X - (int)SZ1.Width, topChart.Header.Top);

                    myBrush.Dispose();
                }
            }


            if (line1.Active || line4.Active || line2.Active || line5.Active)
            {
                String tickerbase = String.Empty;
                String tickerother = String.Empty;

                Color baseTickerColor = Color.Empty;
                Color otherTickerColor = Color.Empty;
                int x1 = -1;
                int x2 = -1;
                int y1 = -1;
                int y2 = -1;

                // Line4 takes precedence over line1 as the base ticker, and line5 over line2 as
                // the compare ticker. Each uses its last point's position, colour and formatted
                // value; -1 means no point was found.
                if (line4.Active && line4.Count > 0)
                {
                    x1 = line4.CalcXPos(line4.YValues.Count - 1);
                    y1 = line4.CalcYPos(line4.YValues.Count - 1);
                    baseTickerColor = ((Steema.TeeChart.Styles.Line)(line4)).Brush.Color;
                    tickerbase = ": " + this.FormatValueByState(line4.ValueMarkText(line4.YValues.Count - 1));
                }
                else if (line1.Active && line1.Count > 0)
                {
                    x1 = line1.CalcXPos(line1.YValues.Count - 1);
                    y1 = line1.CalcYPos(line1.YValues.Count - 1);
                    baseTickerColor = ((Steema.TeeChart.Styles.Line)(line1)).Brush.Color;
                    tickerbase = ": " + this.FormatValueByState(line1.ValueMarkText(line1.YValues.Count - 1));
                }

                if (line5.Active && line5.Count > 0)
                {
                    x2 = line5.CalcXPos(line5.YValues.Count - 1);
                    y2 = line5.CalcYPos(line5.YValues.Count - 1);
                    otherTickerColor = ((Steema.TeeChart.Styles.Line)(line5)).Brush.Color;
                    tickerother = ": " + this.FormatValueByState(line5.ValueMarkText(line5.YValues.Count - 1));
                }
                else if (line2.Active && line2.Count > 0)
                {
                    x2 = line2.CalcXPos(line2.YValues.Count - 1);
                    y2 = line2.CalcYPos(line2.YValues.Count - 1);
                    otherTickerColor = ((Steema.TeeChart.Styles.Line)(line2)).Brush.Color;
                    tickerother = ": " + this.FormatValueByState(line2.ValueMarkText(line2.YValues.Count - 1));
                }

                if (y1 != -1 && y2 != -1)
                {
                    // Labels closer than 17 pixels vertically would overlap, so the lower one is
                    // pushed 18 pixels below the other. For example, y1=100 and y2=110 become
                    // y2=118.
                    if (y2 >= y1 && y2 - y1 < 17)
                    {
                        y2 = y1 + 18;
                    }
                    else if (y2 < y1 && y1 - y2 < 17)
                    {
                        y1 = y2 + 18;
                    }
                }
                String Symbol = context.ticker + tickerbase;
                String Comparewith = String.Empty;
                // A compare code of "TKR" means the comparison is another ticker, so its symbol is
                // shown; otherwise the code itself is the label.
                if (context.compareCode == "TKR")
                {
                    Comparewith=context.compareTicker+ tickerother;
                }
                else
                {
                    Comparewith=context.compareCode + tickerother;
                }
                CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, Symbol, Comparewith, baseTickerColor, otherTickerColor, x1, y1, x2, y2);
            }

            // Called after every draw and on every Paint, so the model control follows the chart.
            SetModelManageOnThePlace();
        }

        /// <summary>
        /// Returns the bitwise complement of each RGB channel at full opacity; the input's alpha is
        /// not kept. For example, (10,200,255) becomes (245,55,0). If construction throws, the
        /// input colour is returned.
        /// </summary>
        private Color InvertColor(Color color)
        {
            Color col = Color.Empty;
            try
            {
                col = Color.FromArgb((byte)~color.R, (byte)~color.G, (byte)~color.B);
            }
            catch (Exception ex)
            {
                col = color;
            }
            return col;

        }
        private void topChart_MouseLeave(object sender, EventArgs e)
        {
            // Hides the hover annotation when the pointer leaves the chart.
            annotation1.Active = false;
        }
        private void topChart_Paint(object sender, PaintEventArgs e)
        {
            SetModelManageOnThePlace();
        }
        /// <summary>
        /// Only the centre square from 12 to 30 on both axes opens the display. Any other click is
        /// handed to MoveModel, which acts only on the top and bottom bands.
        /// </summary>
        private void upDownModelManageUserControl1_MouseClick(object sender, MouseEventArgs e)
        {
            mouseIn = new Point(e.X, e.Y);

            if (mouseIn.X >= 12 && mouseIn.X <= 30 && mouseIn.Y >= 12 && mouseIn.Y <= 30)
            {
                DoDisplay();
                return;
            }

            MoveModel();
        }
        protected override bool ProcessKeyPreview(ref Message m)
        {
            try
            {
                // Runs for key messages of focused child controls, which includes the up-down
                // control. Only Up and Down pass the check, so only they pick a point.
                if (m.Msg == 0x100) // WM_KEYDOWN
                {
                    if (m.WParam == (IntPtr)Keys.Up || m.WParam == (IntPtr)Keys.Down)
                    {
                        if (m.WParam.ToInt32() == 38)//up
                        {
                            // Up maps to (20,5), inside MoveModel's increment band. Down maps to
                            // (20,35), inside its decrement band.
                            mouseIn = new Point(20, 5);
                        }
                        if (m.WParam.ToInt32() == 40)//down
                        {
                            mouseIn = new Point(20, 35);
                        }
                        if (m.WParam.ToInt32() == 37)//left
                        {
                            mouseIn = new Point(5, 20);
                        }
                        if (m.WParam.ToInt32() == 39)//right
                        {
                            mouseIn = new Point(35, 20);
                        }
                        MoveModel();
                        return true;
                    }
                }
                // Key-up messages are reported as handled for every key.
                if (m.Msg == 0x101)
                {
                    //key up message
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private void MoveModel()
        {
            // The top band (y 0–11) raises the ratio and the bottom band (y 30–41) lowers it. A
            // point outside both bands leaves the ratio unchanged but still recomputes the price.
            if (!double.IsNaN(currentRatio) && !double.IsNaN(currentPrice))
            {
                if (mouseIn.X >= 12 && mouseIn.X <= 30 && mouseIn.Y >= 0 && mouseIn.Y <= 11)
                {
                    modelRatio = modelRatio + 0.1;
                    // Rounding to three decimals stops repeated 0.1 steps from building up binary
                    // floating-point drift.
                    modelRatio = Math.Round(modelRatio, 3);
                }
                else if (mouseIn.X >= 14 && mouseIn.X <= 30 && mouseIn.Y >= 30 && mouseIn.Y <= 41)
                {
                    modelRatio = modelRatio - 0.1;
                    modelRatio = Math.Round(modelRatio, 3);
                }
                double chnage = 0;
                if (itIsMemberOfYieldGroup)
                {
                    // The relative change of the ratio is applied to the current price, with the
                    // sign inverted for the yield group. For example, ratio 20→22 at price 50
                    // gives 55 (+10%), or 45 (−10%) for the yield group.
                    modelPrice = currentPrice + ((modelRatio - currentRatio) / Math.Abs(currentRatio)) * currentPrice * -1;
                    chnage = ((modelPrice - currentPrice) / Math.Abs(currentPrice)) * 100;
                }
                else
                {
                    modelPrice = currentPrice + ((modelRatio - currentRatio) / Math.Abs(currentRatio)) * currentPrice;
                    chnage = ((modelPrice - currentPrice) / Math.Abs(currentPrice)) * 100;
                }

                // This string becomes the "Model Price: " header that AfterDraw draws on the
                // repaint triggered by the next line.
                titleChange = modelPrice.ToString("0.00") + "  (" + chnage.ToString("0.00") + "%)";
                topChart.Invalidate();
                // Puts focus back on the up-down control, so further arrow keys keep arriving
                // through ProcessKeyPreview.
                upDownModelManageUserControl1.Select();
            }
        }
        private void toolStripMenuItemMedian_Click(object sender, EventArgs e)
        {
            if (candle1.Active)
            {
                // The median line is toggled only if it has data. showMedianLine then records the
                // line's resulting state; if both candle sets are active, line7's state is the one
                // kept.
                if (((Steema.TeeChart.Styles.Line)line6).YValues.Count > 0)
                    ((Steema.TeeChart.Styles.Line)line6).Active = !((Steema.TeeChart.Styles.Line)line6).Active;

                showMedianLine = ((Steema.TeeChart.Styles.Line)line6).Active;
            }
            if (candle3.Active)
            {
                if (((Steema.TeeChart.Styles.Line)line7).YValues.Count > 0)
                    ((Steema.TeeChart.Styles.Line)line7).Active = !((Steema.TeeChart.Styles.Line)line7).Active;

                showMedianLine = ((Steema.TeeChart.Styles.Line)line7).Active;
            }
        }

        private void seriesStatistics_Load(object sender, EventArgs e)
        {
        }
    }
}
