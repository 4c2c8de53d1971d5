/*
 * Lets the user drag the interval panel around topPanel by grabbing either fpSpread1 or
 * labelTitle, keeps it centred at the bottom of topChart when the control is resized, and closes
 * the interval from buttonClose. The drag handlers share four fields: MouseDown sets dragingPanel
 * and records the grab point and panel origin, MouseMove records the current point, and MouseUp
 * clears the flag. Every point is converted to topPanel client coordinates, so both grab controls
 * measure moves in one space.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using static DorteRo.ContextBase;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Centres the panel horizontally over topChart and puts its bottom edge on the chart's
        /// bottom. For example, an 800x400 chart and a 200x60 panel give Left 300 and Top 340.
        /// </summary>
        private void CustomChartIAFundamentalHistoryHolder_Resize(object sender, EventArgs e)
        {
            this.panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
            this.panelIntervalChange.Top = topChart.Height - this.panelIntervalChange.Height;
        }

        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            cursorPositionStart = topPanel.PointToClient(fpSpread1.PointToScreen(new Point(e.X, e.Y)));
            // Moves are applied as offsets from this origin taken at grab time, not added up event
            // by event, so repeated MouseMove events cannot drift.
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
        }

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            cursorPositionStart = topPanel.PointToClient(labelTitle.PointToScreen(new Point(e.X, e.Y)));
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = topPanel.PointToClient(labelTitle.PointToScreen(new Point(e.X, e.Y)));
                SetPanelIntervalOnPosition();
            }
        }

        /// <summary>
        /// Moves the panel by the cursor's shift since MouseDown. For example, origin (100,50) with
        /// the cursor going from (10,10) to (5,40) gives Left 95 and Top 80.
        /// </summary>
        private void SetPanelIntervalOnPosition()
        {
            this.panelIntervalChange.SuspendLayout();
            int newLeftPosition = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
            // Left is only kept at zero or more; no right-hand limit is applied.
            if (newLeftPosition > 0)
            {
                panelIntervalChange.Left = newLeftPosition;
            }
            else
            {
                panelIntervalChange.Left = 0;
            }

            int newTopPosition = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
            // Top is held between 0 and the value that puts the panel's bottom on topPanel's
            // bottom.
            if (newTopPosition < topPanel.Height - panelIntervalChange.Height)
            {
                if (newTopPosition > 0)
                {
                    panelIntervalChange.Top = newTopPosition;
                }
                else
                {
                    panelIntervalChange.Top = 0;
                }
            }
            else
            {
                panelIntervalChange.Top = topPanel.Height - panelIntervalChange.Height;
            }
            this.panelIntervalChange.ResumeLayout(true);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearInterval();
        }

        private void ClearInterval()
        {
            // Checked marks are cleared and the key is nulled before ClearIntervalChange runs.
            ClearCheckedMarks();
            currentIntervalMainKey = null;
            ClearIntervalChange();
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            // dragingPanel is shared with the labelTitle handlers, so a MouseDown or MouseUp on
            // either control starts or ends the drag.
            if (dragingPanel)
            {
                cursorPositionEnd = topPanel.PointToClient(fpSpread1.PointToScreen(new Point(e.X, e.Y)));
                SetPanelIntervalOnPosition();
            }
        }

    }
}
