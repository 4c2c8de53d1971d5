/*
 * Fills and sizes a FarPoint spreadsheet of quarterly figures. FillActualQuoter writes up to four
 * figures for one quarter into one column, four rows from a given starting row, and
 * GetStartQuoterRow maps quarter numbers to starting rows four apart. FormatLocalRawTSRequest
 * builds a raw time-series request whose item list depends on the context control. The resize
 * handler scales the grid's zoom to the panel and centres it. The mouse handlers suspend layout
 * while a button is held.
 */
using System;
using System.Windows.Forms;
using System.Data;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Infragistics.Win;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.PriceActions;
using ZBaseWrapper;
using Infragistics.Win.UltraWinExplorerBar;
using System.Drawing;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace DorteRo.KeyStats.EstimateRevisions
{
    public partial class QuarterlySummaryAndEstimates : BaseHolderControl
    {
        /// <summary>
        /// Rows firstRowForQuoter to firstRowForQuoter+3 receive revenue, net, EPS and dividend in
        /// that order. Revenue and net get no decimals, EPS and dividend get two, and each value is
        /// padded with three spaces, so "1234.567" in the first row becomes "1,235   ". Because
        /// svalue and format are ref, the caller gets the last series read, even when its value
        /// failed validation. A cell whose value fails validation is left unchanged.
        /// </summary>
        private void FillActualQuoter(int ind, ref string svalue, ref string format, int columnForFiling, int firstRowForQuoter, 
        DataRow[] QDateRev, DataRow[] QValueRev, DataRow[] QDateNet, DataRow[] QValueNet, DataRow[] QDateEPS, DataRow[] QValueEPS, DataRow[] QDateDiv, DataRow[] QValueDiv)
        {
            // Only the date array's length is checked, so the value array is indexed at ind on the
            // assumption that it is at least as long.
            if (QDateRev.Length > ind)
            {
                svalue = (string)QValueRev[ind]["value"];
                format = (string)QValueRev[ind]["frm"];
                if (CommonFunctions.ValidateValue(svalue))
                {
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter, columnForFiling].Value = Convert.ToDouble(svalue).ToString("#,##0") + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter, columnForFiling].ForeColor = Color.Black;
                }
            }
            if (QDateNet.Length > ind)
            {
                svalue = (string)QValueNet[ind]["value"];
                format = (string)QValueNet[ind]["frm"];
                if (CommonFunctions.ValidateValue(svalue))
                {
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 1, columnForFiling].Value = Convert.ToDouble(svalue).ToString("#,##0") + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 1, columnForFiling].ForeColor = Color.Black;
                }
            }
            if (QDateEPS.Length > ind)
            {
                svalue = (string)QValueEPS[ind]["value"];
                format = (string)QValueEPS[ind]["frm"];
                if (CommonFunctions.ValidateValue(svalue))
                {
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 2, columnForFiling].Value = Convert.ToDouble(svalue).ToString("#,##0.00") + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 2, columnForFiling].ForeColor = Color.Black;
                }
            }
            if (QDateDiv.Length > ind)
            {
                svalue = (string)QValueDiv[ind]["value"];
                format = (string)QValueDiv[ind]["frm"];
                if (CommonFunctions.ValidateValue(svalue))
                {
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 3, columnForFiling].Value = Convert.ToDouble(svalue).ToString("#,##0.00") + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 3, columnForFiling].ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Quarters 1 to 4 start at rows 4, 8, 12 and 16, four rows apart to match the four rows
        /// FillActualQuoter writes. Any other number, such as 0 or 5, falls back to 16.
        /// </summary>
        private int GetStartQuoterRow(int quoterNumber)
        {
            int row = 0;
            switch (quoterNumber)
            {
                case 1:
                    row = 4;
                    break;
                case 2:
                    row = 8;
                    break;
                case 3:
                    row = 12;
                    break;
                case 4:
                    row = 16;
                    break;
                default:
                    row = 16;
                    break;
            }
            return row;
        }

        string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] ClientItemList = null;
            string[] ItemList = null;
            string sRequest = null;
            ContextBase tmpContext;

            // Only this key fills the item lists. For any other key both lists stay null and are
            // passed on as null.
            if (initStateKey == "QuarterlySummaryEstimates")
            {
                BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
                // Client codes pair with item names by position: "732" with QEPS and "10" with
                // QSales. When needUseItem217 is set, only the EPS pair is requested.
                if (!contextControl.needUseItem217)
                {
                    ClientItemList = new string[] { "732", "10" };
                    ItemList = new string[] { "QEPS", "QSales" };
                }
                else
                {
                    ClientItemList = new string[] { "732" };
                    ItemList = new string[] { "QEPS" };
                }
            }

            // compareCode is set on the result of Clone, not on the context field itself.
            tmpContext = context.Clone();
            tmpContext.compareCode = "NONE";

            sRequest = overlaysWrapper.PrepareRawTSRequest(ClientItemList, ItemList, initStateKey, tmpContext, null);

            return sRequest;
        }
        private void rightPanel_Resize(object sender, EventArgs e)
        {
            int w = 0;
            int h = 0;
            int k;
            double mult = 1;

            // Sums the widths of columns 0 through 13 (fourteen columns) and adds one.
            for (k = 0; k <= 13; k++)
                w += (int)fpSpread1.Sheets[0].Columns[k].Width;
            w++;

            for (k = 0; k < fpSpread1.Sheets[0].RowCount; k++)
                h += (int)fpSpread1.Sheets[0].Rows[k].Height;
            // The 45 added to the summed row heights is only used for the height cap below.
            h += 45;

            Rectangle r = fpSpread1.Bounds;
            Rectangle r1 = this.rightPanel.ClientRectangle;


            double hM = 0;
            double wM = 0;
            // Height growth is measured against startH and width growth against w; for example, a
            // 1500-wide panel with w at 1000 gives wM 0.5.
            hM = (r1.Height - startH) / startH;
            wM = (r1.Width - w) / (double)(w);
            
            // If both ratios grow, the smaller growth wins. If both shrink, the larger shrink
            // wins. With mixed signs, the shrinking one is applied. If either is exactly zero, no
            // branch matches and mult stays 1.
            if (hM > 0 && wM > 0)
            {
                mult = mult + Math.Min(hM, wM);
            }
            else if (hM > 0 && wM < 0)
            {
                mult = mult + wM;
            }
            else if (hM < 0 && wM > 0)
            {
                mult = mult + hM;
            }
            else if (hM < 0 && wM < 0)
            {
                mult = mult - Math.Max(Math.Abs(hM), Math.Abs(wM));
            }

            // Clamps the zoom to between 0.1 and 3.99.
            if (mult > 4)
            {
                mult = 3.99;
            }
            else if (mult < 0.1)
            {
                mult = 0.1;
            }
            

            w = (int)(w * mult);
            h = (int)(h * mult);


            // Width is capped at the panel width minus leftRightMinMargin, and height at the full
            // panel height.
            if (r1.Width - leftRightMinMargin < w)
                r.Width = r1.Width - leftRightMinMargin;
            else
                r.Width = w;
            if (r1.Height < h)
                r.Height = r1.Height;
            else
                r.Height = h;

            fpSpread1.Bounds = r;
            // User zoom is enabled only around setting ZoomFactor and turned off again afterwards.
            fpSpread1.AllowUserZoom = true;
            fpSpread1.ZoomFactor = (float)mult;
            fpSpread1.AllowUserZoom = false;
            fpSpread1.Left = (r1.Width - fpSpread1.Width) / 2;
            // Centres vertically within the height less 5 pixels, then shifts down 5. This keeps
            // at least a 5-pixel top gap when the grid fits.
            fpSpread1.Top = (r1.Height - fpSpread1.Height - 5) / 2 + 5;
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
        }


        /// <summary>
        /// Layout stays suspended until MouseUp resumes it and forces a layout pass.
        /// </summary>
        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            fpSpread1.SuspendLayout();
        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            fpSpread1.ResumeLayout(true);
        }
    }
}
