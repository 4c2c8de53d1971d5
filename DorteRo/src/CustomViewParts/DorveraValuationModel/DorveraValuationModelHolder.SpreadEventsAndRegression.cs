/*
 * Handles clicks, edits and key presses on the valuation spreadsheet. It turns edited cells into
 * the holder's rate, risk and estimate arrays, recomputes the model, and stores or reloads the
 * user's customisations per user and per ticker. Row 12 acts as a button row: column 3 collects
 * the edit cells and recalculates, column 2 saves the definition and then reloads and redisplays
 * it, and column 4 switches between the user model and the default model. Shared fields carry
 * state between the handlers, among them userModel, modelHasBeenModified, currentTypeOfEst,
 * startEdit and the two recalculate flags; a click or combo selection sets the flags, and
 * CollectDataFromEditCells consumes and clears them. The file also clips the line12 series drawing
 * to its axes and fits a least-squares regression of log values over the positive points of a line
 * series.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using DorteRo.commonManagement;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
	/// <summary>
	/// Summary description for DorveraValuationModelHolder.
	/// </summary>
	public partial class DorveraValuationModelHolder : BaseHolderControl
	{
		/// <summary>
		/// Dispatches a click by cell position. The editable cells are column 3 rows 2 to 4, cell
		/// (9,7), and columns 8 to 10 of row 9 in House Estimate mode only. A click on one of them
		/// switches the sheet to Normal mode and sets startEdit, which is the gate that lets
		/// fpSpread1_Sheet1_CellChanged accept the edit.
		/// </summary>
		private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
            // Cleared on entry, so it is false after every click except while the row 12, column 3
            // branch is running.
            calculationTime = false;
            // Read before any branch runs, so it holds the estimate mode as it was before this
            // click. The cast requires the cell to hold a string or null.
            string currentEstMode = (string)fpSpread1.Sheets[0].Cells[9, 7].Value;
            // A right click, or a click while Month12Plus is false, only moves focus to the model
            // control; no editing or recalculation happens.
            if (e.Button == MouseButtons.Right || !Month12Plus)
            {
                modelManageUserControl1.Select();
                return;
            }

            // These are the three cells that CollectDataFromEditCells reads into RFRate, EQRisk
            // and CSRisk.
            if (e.Column == 3 && e.Row >= 2 && e.Row <= 4)
            {
                // fpSpread1_LeaveCell puts the sheet back to ReadOnly, so Normal mode lasts only
                // for this edit.
                this.fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
                startEdit = true;
                fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, true);
            }

            // Cell (9,7) holds the estimate-mode combo, which fpSpread1_ComboSelChange handles.
            if (e.Column == 7 && e.Row == 9)
            {
                this.fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
                startEdit = true;
                fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, true);
            }

            // The in-house estimate cells can be edited only in House Estimate mode; in Mean
            // Estimate mode InitValuesOfCurrentEstimates fills them with copies of row 2.
            if (e.Column == 8 || e.Column == 9 || e.Column == 10)
            {
                if (e.Row == 9 && currentEstMode == "House Estimate")
                {
                    this.fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
                    startEdit = true;
                    fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, true);
                }
            }

            // Row 12 holds the action cells; each branch below returns or ends the handler.
            if (e.Column == 3 && e.Row == 12)
            {
                // Update by current estimate
                try
                {
                    // The house flag only takes effect in the tesInHouse case of
                    // CollectDataFromEditCells. The mean flag is left as fpSpread1_ComboSelChange
                    // set it.
                    this.recalculateMonth12ForwardEstimateByHouseEstimate = currentEstMode == "House Estimate";
                    // calculationTime stays true for the length of the recalculation. The finally
                    // block resets it even if the update throws.
                    calculationTime = true;
                    // The recalculation runs first, and SetUserModel then marks the result as a
                    // user model and relabels the switch cell.
                    UpdateByCurrentValues();
                    SetUserModel();
                }
                finally
                {
                    calculationTime = false;
                }
                return;
            }

            // Both flags are cleared so that saving never recomputes the forward estimate. The
            // order matters. SetUserModel marks the model as a user model and labels the switch.
            // UpdateByCurrentValues pulls the cells into the arrays. SaveValuationModelDefinition
            // writes them to the store. RestoreValuationModelDefinition(false) reloads them
            // without rebuilding the button. DoDisplay then redraws.
            if (e.Column == 2 && e.Row == 12)
            {
                this.recalculateMonth12ForwardEstimateByHouseEstimate = false;
                this.recalculateMonth12ForwardEstimateByMeanEstimate = false;
                // Save Model
                SetUserModel();
                UpdateByCurrentValues();
                SaveValuationModelDefinition();
                RestoreValuationModelDefinition(false);
                modelHasBeenModified = false;
                DoDisplay();
                return;
            }

            // SwitchModels is called with refresh set to true, so it redisplays the model itself.
            if (e.Column == 4 && e.Row == 12)
            {
                this.recalculateMonth12ForwardEstimateByHouseEstimate = false;
                this.recalculateMonth12ForwardEstimateByMeanEstimate = false;
                SwitchModels(false, true);
            }
		}
        /// <summary>
        /// SwitchModels
        /// </summary>
        /// <param name="fromDoDisplay"></param>
        /// <param name="refresh"></param>
        private void SwitchModels(bool fromDoDisplay, bool refresh)
        {
            // The switch works only when cell (12,4) is a button. RestoreValuationModelDefinition
            // leaves it as a plain text cell when no custom values were found, and in that case
            // userModel is simply forced false. From a user model it goes back to the
            // mean-estimate defaults; otherwise it reloads the stored definition.
            descriptionOfGrowthRate = string.Empty;
            if (fpSpread1.Sheets[0].Cells[12, 4].CellType is ButtonCellType)
            {
                firstDisplay = true;
                modelHasBeenModified = false;
                // Going back to defaults relabels the button "User Model", so a second click in
                // the same cell takes the else branch and reloads the stored values.
                if (userModel)
                {
                    existsCustomValues = false;
                    userModel = false;
                    ((ButtonCellType)fpSpread1.Sheets[0].Cells[12, 4].CellType).Text = "User Model";
                    currentTypeOfEst = TypeOfEstimate.tesConcencus;
                    fpSpread1.Sheets[0].Cells[9, 7].Value = "Mean Estimate";
                    // This sets currentTypeOfEst again from the "Mean Estimate" text and copies
                    // the row 2 values into row 9.
                    InitValuesOfCurrentEstimates(9, 7);
                }
                else
                {
                    // Passing true rebuilds the "Default Model" button when stored custom values
                    // exist. The call also resets currentTypeOfEst from the stored
                    // TypeOfCalculationF12M entry.
                    RestoreValuationModelDefinition(true);
                    // userModel becomes true only if a stored rate, risk, EPS or growth value was
                    // loaded. In-house estimates alone set existsInHouseEstimates, not
                    // existsCustomValues, so they don't count.
                    userModel = existsCustomValues;
                }

                // With refresh false, the state is switched but neither DoDisplay nor
                // UpdatePresentation runs.
                if (refresh)
                {
                    DoDisplay();
                    this.UpdatePresentation(string.Empty, true);
                }
            }
            else
            {
                userModel = false;
            }
        }
        /// <summary>
        /// SetUserModel
        /// </summary>
        private void SetUserModel()
        {
            // Labels cell (12,4) "Default Model" so that the next click there goes through
            // SwitchModels and back to the defaults.
            userModel = true;
            modelHasBeenModified = true;
            if (this.fpSpread1.Sheets[0].Cells[12, 4].CellType is ButtonCellType)
            {
                // The text is written only when it differs from the current label.
                if (((ButtonCellType)fpSpread1.Sheets[0].Cells[12, 4].CellType).Text != "Default Model")
                {
                    ((ButtonCellType)fpSpread1.Sheets[0].Cells[12, 4].CellType).Text = "Default Model";
                }
            }
            else
            {
                // The cell was plain text, which happens when no custom values existed, so a
                // button is created with the same style that RestoreValuationModelDefinition uses.
                var item = new FarPoint.Win.Spread.CellType.ButtonCellType();
                item.ButtonColor = System.Drawing.Color.FromArgb(228, 228, 240);
                item.DarkColor = System.Drawing.Color.FromArgb(228, 228, 240);
                item.LightColor = System.Drawing.Color.FromArgb(228, 228, 240);
                item.ShadowSize = 0;
                item.Text = "Default Model";
                item.TextColor = System.Drawing.Color.Maroon;
                fpSpread1_Sheet1.Cells.Get(12, 4).CellType = item;
            }
        }

		/// <summary>
		/// UpdateByCurrentValues
		/// </summary>
		void UpdateByCurrentValues()
		{
			// The edit cells must be copied into the arrays before
			// UpdateModelByNewDefinitions(false) uses them. The chart refresh comes last so it
			// shows the new model.
			CollectDataFromEditCells();
			UpdateModelByNewDefinitions(false);
			topChart.Refresh();
		}
		/// <summary>
		/// CollectDataFromEditCells
		/// </summary>
		void CollectDataFromEditCells()
		{
			// The cells hold fractions, which are stored as percentages: for example, 0.045
			// becomes 4.5. The cast requires each cell to hold a double.
			double newValue = (double)fpSpread1.Sheets[0].Cells[2, 3].Value;
			// Only index 1 of RFRate and EQRisk is written, while all three CSRisk entries receive
			// the same value.
			RFRate[1] = newValue * 100.0;
            newValue = (double)fpSpread1.Sheets[0].Cells[3, 3].Value;
			EQRisk[1] = newValue * 100.0;
            newValue = (double)fpSpread1.Sheets[0].Cells[4, 3].Value;
			CSRisk[0] = newValue * 100.0;
            CSRisk[1] = newValue * 100.0;
            CSRisk[2] = newValue * 100.0;
            // Any estimate type not listed below leaves Month12_Forward_Estimate unchanged.
            switch(currentTypeOfEst)
            {
                case TypeOfEstimate.tesConcencus:
                    {
                        // This blends the first two fiscal-year estimates into a 12-month figure,
                        // weighted by days. For example, with FiscalDays = 100, MeanEstimate[0] =
                        // 2.0 and MeanEstimate[1] = 3.0, the result is (265×2 + 100×3)/365 =
                        // 830/365 ≈ 2.274.
                        if (recalculateMonth12ForwardEstimateByMeanEstimate)
                        {
                            double forwardEstimate = 0;
                            // If the first estimate is NaN, Month12_Forward_Estimate keeps its
                            // previous value.
                            if (!double.IsNaN(MeanEstimate[0]))
                            {
                                double toBalanceDays = (365 - FiscalDays) * MeanEstimate[0];
                                double calendarDays = 0;
                                // If the second estimate is NaN, the first one fills both weights,
                                // so the result equals MeanEstimate[0].
                                if (!double.IsNaN(MeanEstimate[1]))
                                {
                                    calendarDays = FiscalDays * MeanEstimate[1];
                                }
                                else
                                {
                                    calendarDays = FiscalDays * MeanEstimate[0];
                                }
                                forwardEstimate = (toBalanceDays + calendarDays) / 365.0;

                                // A zero or negative blend is stored as −0.01 rather than as the
                                // computed value.
                                Month12_Forward_Estimate = forwardEstimate > 0 ? forwardEstimate : -0.01;
                            }
                        }
                        break;
                    }
                case TypeOfEstimate.tesInHouse:
                    {
                        // A null cell leaves the stored house estimate as it was. A non-null cell
                        // must hold a double.
                        if (fpSpread1.Sheets[0].Cells[9, 8].Value != null)
                        {
                            MeanEstimateHouse[0] = (double)fpSpread1.Sheets[0].Cells[9, 8].Value;
                        }
                        if (fpSpread1.Sheets[0].Cells[9, 9].Value != null)
                        {
                            MeanEstimateHouse[1] = (double)fpSpread1.Sheets[0].Cells[9, 9].Value;
                        }
                        if (fpSpread1.Sheets[0].Cells[9, 10].Value != null)
                        {
                            MeanEstimateHouse[2] = (double)fpSpread1.Sheets[0].Cells[9, 10].Value;
                        }
                        // Uses the same day-weighted formula as the consensus case, but over the
                        // in-house estimates.
                        if (recalculateMonth12ForwardEstimateByHouseEstimate)
                        {
                            double forwardEstimate = 0;
                            if (!double.IsNaN(MeanEstimateHouse[0]))
                            {
                                double toBalanceDays = (365 - FiscalDays) * MeanEstimateHouse[0];
                                double calendarDays = 0;
                                if (!double.IsNaN(MeanEstimateHouse[1]))
                                {
                                    calendarDays = FiscalDays * MeanEstimateHouse[1];
                                }
                                else
                                {
                                    calendarDays = FiscalDays * MeanEstimateHouse[0];
                                }
                                forwardEstimate = (toBalanceDays + calendarDays) / 365.0;

                                Month12_Forward_Estimate = forwardEstimate > 0 ? forwardEstimate : -0.01;
                            }
                        }
                        break;
                    }
             
            }
            // Both flags are cleared whatever the estimate type, so each recalculation request is
            // used only once.
            recalculateMonth12ForwardEstimateByHouseEstimate = false;
            recalculateMonth12ForwardEstimateByMeanEstimate = false;
		}

		private void fpSpread1_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
		{
            // Ends an edit. startEdit is cleared so later CellChanged events are ignored, the
            // sheet goes back to ReadOnly, and the selection is cleared. Focus is then moved to
            // the chart and finally to the model control, which keeps it.
            this.startEdit = false;
            fpSpread1.ResumeLayout(true);
            this.fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpread1.Sheets[0].ClearSelection();
            topChart.Select();
            modelManageUserControl1.Select();
		}

        /// <summary>
        /// Copies an edited cell into the model arrays as soon as it changes, but only while
        /// startEdit is set by a click. It applies the same conversions as
        /// CollectDataFromEditCells, but doesn't recompute the forward estimate.
        /// </summary>
        private void fpSpread1_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            double newValue = 0;
            // An emptied cell is rewritten as 0.0 before the cast, so clearing a rate stores 0
            // percent.
            if (e.Column == 3 && e.Row >= 2 && e.Row <= 4 && startEdit)
            {
                if (fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value == null)
                {
                    fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value = 0.0;
                }
                newValue = (double)fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value;
                // Row 2 goes to RFRate[1], row 3 to EQRisk[1], and row 4 to all three CSRisk
                // entries, each multiplied by 100.
                switch (e.Row)
                {
                    case 2:
                        RFRate[1] = newValue * 100.0;
                        modelHasBeenModified = true;
                        break;
                    case 3:
                        EQRisk[1] = newValue * 100.0;
                        modelHasBeenModified = true;
                        break;
                    case 4:
                        CSRisk[0] = newValue * 100.0;
                        CSRisk[1] = newValue * 100.0;
                        CSRisk[2] = newValue * 100.0;
                        modelHasBeenModified = true;
                        break;
                }
            }
            // The in-house cells are accepted only in tesInHouse mode. Columns 8, 9 and 10 map to
            // MeanEstimateHouse indices 0, 1 and 2, stored as typed, with no scaling.
            if (e.Row == 9 && e.Column >= 8 && e.Column <= 10 && startEdit)
            {
                if (currentTypeOfEst == TypeOfEstimate.tesInHouse)
                {
                    if (fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value == null)
                    {
                        fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value = 0.0;
                    }
                    newValue = (double)fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value;
                    switch (e.Column)
                    {
                        case 8:
                            MeanEstimateHouse[0] = newValue;
                            modelHasBeenModified = true;
                            break;
                        case 9:
                            MeanEstimateHouse[1] = newValue;
                            modelHasBeenModified = true;
                            break;
                        case 10:
                            MeanEstimateHouse[2] = newValue;
                            modelHasBeenModified = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ProcessKeyPreview
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Key previews are intercepted only while the sheet is not in Normal mode, so arrow
            // keys inside an active edit still reach the spreadsheet.
            if (fpSpread1.Sheets[0].OperationMode != OperationMode.Normal)
            {
                try
                {
                    if (m.Msg == 0x100) // WM_KEYDOWN
                    {
                        // Each arrow key sets mouseIn to a point offset from (20,20) in the
                        // arrow's direction before MoveModel is called. Up gives (20,5) and Right
                        // gives (35,20).
                        if (m.WParam == (IntPtr)Keys.Up || m.WParam == (IntPtr)Keys.Down || m.WParam == (IntPtr)Keys.Left || m.WParam == (IntPtr)Keys.Right)
                        {
                            if (m.WParam == (IntPtr)Keys.Up)
                            {
                                this.mouseIn = new Point(20, 5);
                            }
                            if (m.WParam == (IntPtr)Keys.Down)
                            {
                                this.mouseIn = new Point(20, 35);
                            }
                            if (m.WParam == (IntPtr)Keys.Left)
                            {
                                this.mouseIn = new Point(5, 20);
                            }
                            if (m.WParam == (IntPtr)Keys.Right)
                            {
                                this.mouseIn = new Point(35, 20);
                            }
                            MoveModel();
                            // A result of 1 and a return of true mark the key as handled, so the
                            // control does no further processing of it.
                            m.Result = new System.IntPtr(1);
                            return true;
                        }
                    }
                    // The key-up of any key, not just an arrow, is swallowed, and focus is moved
                    // to the model control.
                    if (m.Msg == 0x101) // WM_KEYUP
                    {
                        modelManageUserControl1.Select();
                        m.Result = new System.IntPtr(1);                 
                        return true;
                    }

                    // Other messages, and any exception thrown while handling one, return false,
                    // so the message continues through normal processing.
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            int iXPosition = 0;
            int iYPosition = 0;

            // Row and column come back as −1 when the pointer is over no cell. In that case the
            // cursor is left as it is.
            FarPoint.Win.Spread.Model.CellRange r = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            iXPosition = r.Column;
            iYPosition = r.Row;

            if (iYPosition != -1 && iXPosition != -1)
            {
                // Columns 2 and 3 of row 12 always show a hand cursor. Column 4 shows one only
                // while that cell is a button.
                if (iXPosition == 3 || iXPosition == 2)
                {
                    if (iYPosition == 12)
                    {
                        fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
                        return;
                    }
                }
                if (iXPosition == 4 && iYPosition == 12)
                {
                    if (this.fpSpread1.Sheets[0].Cells[12, 4].CellType is ButtonCellType)
                    {
                        fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
                        return;
                    }
                }
                // Every other cell gets the holder's defaultCursor.
                fpSpread1.SetCursor(CursorType.Normal, this.defaultCursor);
            }
        }

        /// <summary>
        /// ToolbarsManager_MouseLeaveElement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Invalidate(true) also invalidates the chart's child controls, so the whole chart is
            // repainted on the next paint cycle.
            topChart.Invalidate(true);
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }

        private void modelManageUserControl1_MouseLeave(object sender, EventArgs e)
        {
            topChart.Invalidate(true);
        }

        private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            // Only the editor of the estimate-mode cell (9,7) is handled, and only when that
            // editor is an FpCombo.
            if (e.Column == 7 && e.Row == 9 && e.EditingControl.GetType().Equals(typeof(FarPoint.Win.FpCombo)))
            {
                // The selection is written to the cell at once, so that
                // InitValuesOfCurrentEstimates reads the new mode rather than the old one.
                fpSpread1.Sheets[0].Cells[9, 7].Value = (string)((FarPoint.Win.FpCombo)e.EditingControl).SelectedItem;
                InitValuesOfCurrentEstimates(9, 7);
                string currentEstMode = (string)fpSpread1.Sheets[0].Cells[9, 7].Value;
                // Choosing "Mean Estimate" requests a forward-estimate recalculation on the next
                // collect. Choosing anything else cancels that request.
                recalculateMonth12ForwardEstimateByMeanEstimate = currentEstMode == "Mean Estimate";
            }
        }

        /// <summary>
        /// InitValuesOfCurrentEstimates
        /// </summary>
        private void InitValuesOfCurrentEstimates(int Row, int Column)
        {
            // Row and Column give the mode cell, and the three cells to its right must be
            // NumberCellType or the casts throw. Spin buttons are turned off first. An
            // unrecognised mode string therefore leaves them off and leaves currentTypeOfEst
            // unchanged.
            string currentEstimateMode = (string)fpSpread1.Sheets[0].Cells[Row, Column].Value;
            ((FarPoint.Win.Spread.CellType.NumberCellType)fpSpread1.Sheets[0].Cells[Row, Column + 1].CellType).SpinButton = false;
            ((FarPoint.Win.Spread.CellType.NumberCellType)fpSpread1.Sheets[0].Cells[Row, Column + 2].CellType).SpinButton = false;
            ((FarPoint.Win.Spread.CellType.NumberCellType)fpSpread1.Sheets[0].Cells[Row, Column + 3].CellType).SpinButton = false;
            if (currentEstimateMode == "Mean Estimate")
            {
                currentTypeOfEst = TypeOfEstimate.tesConcencus;
                // In Mean Estimate mode, the texts of the same columns in row 2 are copied.
                fpSpread1.Sheets[0].Cells[Row, Column + 1].Text = fpSpread1.Sheets[0].Cells[2, Column + 1].Text;
                fpSpread1.Sheets[0].Cells[Row, Column + 2].Text = fpSpread1.Sheets[0].Cells[2, Column + 2].Text;
                fpSpread1.Sheets[0].Cells[Row, Column + 3].Text = fpSpread1.Sheets[0].Cells[2, Column + 3].Text;
            }
            if (currentEstimateMode == "House Estimate")
            {
                currentTypeOfEst = TypeOfEstimate.tesInHouse;  
                // Each house estimate is shown if it is set; a NaN estimate falls back to the row
                // 2 text for that column.
                fpSpread1.Sheets[0].Cells[Row, Column + 1].Text = (!double.IsNaN(MeanEstimateHouse[0])) ? MeanEstimateHouse[0].ToString() : fpSpread1.Sheets[0].Cells[2, Column + 1].Text;
                fpSpread1.Sheets[0].Cells[Row, Column + 2].Text = (!double.IsNaN(MeanEstimateHouse[1])) ? MeanEstimateHouse[1].ToString() : fpSpread1.Sheets[0].Cells[2, Column + 2].Text;
                fpSpread1.Sheets[0].Cells[Row, Column + 3].Text = (!double.IsNaN(MeanEstimateHouse[2])) ? MeanEstimateHouse[2].ToString() : fpSpread1.Sheets[0].Cells[2, Column + 3].Text;
                ((FarPoint.Win.Spread.CellType.NumberCellType)fpSpread1.Sheets[0].Cells[Row, Column + 1].CellType).SpinButton = true;
                ((FarPoint.Win.Spread.CellType.NumberCellType)fpSpread1.Sheets[0].Cells[Row, Column + 2].CellType).SpinButton = true;
                ((FarPoint.Win.Spread.CellType.NumberCellType)fpSpread1.Sheets[0].Cells[Row, Column + 3].CellType).SpinButton = true;
                // Forces a repaint so the newly enabled spin buttons are drawn.
                fpSpread1.Invalidate(true);
            }
        }

        private void line12_AfterDrawValues(object sender, Graphics3D g)
        {
            Series fs = sender as Series;
            // The clip is cleared only under the same condition that set it in
            // line12_BeforeDrawValues, which is more than one Y value.
            if (fs.YValues.Count > 1)
            {
                this.topChart.Graphics3D.ClearClipRegions();
            }
        }

        private void line12_BeforeDrawValues(object sender, Graphics3D g)
        {
            Series fs = sender as Series;
            if (fs.YValues.Count > 1)
            {
                // The drawing is clipped to the pixel span between the start and end of the
                // series' horizontal and vertical axes, so line segments outside the axis area are
                // not painted.
                int minXValue = fs.GetHorizAxis.IStartPos;
                int maxXValue = fs.GetHorizAxis.IEndPos;
                int minYValue = fs.GetVertAxis.IStartPos;
                int maxYValue = fs.GetVertAxis.IEndPos;
                this.topChart.Graphics3D.ClipRectangle(minXValue, minYValue, maxXValue, maxYValue);
            }
        }

        /// <summary>
        /// SaveValuationModelDefinition
        /// </summary>
        void SaveValuationModelDefinition()
        {
            // The step opened here is closed by FinishStep at the end of the method.
            StepPerformance itemActionPerformance = StatisticsManager.currentAction.AddStep("Save Valuation Model Definition");

            // MacroEconomic item settings - current user customization level
            CommonFunctions.StoreMacroCustomValueForUser(Properties.Settings.Default.UserName, "CustomRFRate",
                "RF Rate - AAA", RFRate[1].ToString("#.0000"), Properties.Settings.Default.Password);
            // Macro values are stored per user only. Ticker values below are stored per user and
            // per context.ticker. With the "#.0000" format, 4.5 is written as "4.5000" and 0.5 as
            // ".5000"; both are accepted by double.TryParse in RestoreValuationModelDefinition.
            CommonFunctions.StoreMacroCustomValueForUser(Properties.Settings.Default.UserName, "CustomEQRisk",
                "EQ Risk", EQRisk[1].ToString("#.0000"), Properties.Settings.Default.Password);

            // Ticker item settings - current user customization level
            CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                "CustomCSRisk", "Company Specific Risk Factor", CSRisk[1].ToString("#.0000"), Properties.Settings.Default.Password);
            // Real EPS and growth values are written only when GrowthRateLessOrEqualThen75 holds.
            // Otherwise 999999 and 74.99 are written. RestoreValuationModelDefinition skips an EPS
            // equal to 999999, and it accepts 74.99 as a growth rate because that is ≤ 75.
            if (GrowthRateLessOrEqualThen75)
            {
                CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                                                              "CustomModelEPSF12M", "Model EPS F12M", ModelEPSF12M[0].ToString("#.0000"), Properties.Settings.Default.Password);
                CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                    "CustomGrowthRate", "Growth Rate", GrowthRate.ToString("#.0000"), Properties.Settings.Default.Password);
            }
            else
            {
                CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                                                              "CustomModelEPSF12M", "Model EPS F12M", 999999.0.ToString("#.0000"), Properties.Settings.Default.Password);
                CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                    "CustomGrowthRate", "Growth Rate", 74.99.ToString("#.0000"), Properties.Settings.Default.Password);
            }
            // In House Estimates
            CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                "InHouseEstimateF1", "In House Estimate F1", MeanEstimateHouse[0].ToString("#.00"), Properties.Settings.Default.Password);
            CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                "InHouseEstimateF2", "In House Estimate F2", MeanEstimateHouse[1].ToString("#.00"), Properties.Settings.Default.Password);
            CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                "InHouseEstimateF3", "In House Estimate F3", MeanEstimateHouse[2].ToString("#.00"), Properties.Settings.Default.Password);

            // These codes match the switch in RestoreValuationModelDefinition. Any estimate type
            // not matched here keeps "0", which reloads as consensus.
            string sCurrentTypeOfEst = "0";
            switch(currentTypeOfEst)
            {
                case TypeOfEstimate.tesConcencus:
                    {
                        sCurrentTypeOfEst = "0";
                        break;
                    }
                case TypeOfEstimate.tesInHouse:
                    {
                        sCurrentTypeOfEst = "2";
                        break;
                    }
            }
            // Type of calculation F12M
            CommonFunctions.StoreTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker,
                "TypeOfCalculationF12M", "Type Of Calculation F12M", sCurrentTypeOfEst, Properties.Settings.Default.Password);

            itemActionPerformance.FinishStep();
            // modelHasBeenModified is cleared only after every store call has returned.
            modelHasBeenModified = false;
        }
        /// <summary>
        /// RestoreValuationModelDefinition
        /// </summary>
        void RestoreValuationModelDefinition(bool updateButtons)
        {
            // Every custom value is reset to NaN and every exists flag to false before reading, so
            // an entry that is missing or can't be parsed leaves the value NaN. Each stored entry
            // is a semicolon-separated string. Macro entries take their value from field 2. Ticker
            // entries take their value from field 3 and their date from field 5.
            currentTypeOfEst = TypeOfEstimate.tesConcencus;

            StepPerformance itemActionPerformance = StatisticsManager.currentAction.AddStep("Load Valuation Model Definition");

            existsCustomValues = false;
            existsCustomMacroDate = false;
            existsCustomTickerDate = false;
            existsInHouseEstimates = false;

            modelHasBeenModified = false;
            firstDisplay = true;
            CustomRFRate = double.NaN;
            CustomEQRisk = double.NaN;
            CustomCSRisk = double.NaN;
            CustomModelEPSF12M = double.NaN;
            CustomGrowthRate = double.NaN;
            // A new array replaces the old one, so no earlier house estimate survives a reload.
            MeanEstimateHouse = new double[3] { double.NaN, double.NaN, double.NaN };
            
            string strValue = null;
            double dValue = 0;
            strValue = CommonFunctions.RetrieveMacroCustomValueForUser(Properties.Settings.Default.UserName, "CustomRFRate");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                // Split must yield at least three fields, or indexing strings[2] throws.
                if (double.TryParse(strings[2].Trim(), out dValue))
                {
                    this.CustomRFRate = dValue;
                    existsCustomValues = true;
                    existsCustomMacroDate = true;
                }
            }

            strValue = CommonFunctions.RetrieveMacroCustomValueForUser(Properties.Settings.Default.UserName, "CustomEQRisk");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                if (double.TryParse(strings[2].Trim(), out dValue))
                {
                    this.CustomEQRisk = dValue;
                    existsCustomValues = true;
                    existsCustomMacroDate = true;
                }
            }

            strValue = CommonFunctions.RetrieveTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker, "CustomCSRisk");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                if (double.TryParse(strings[3].Trim(), out dValue))
                {
                    this.CustomCSRisk = dValue;
                    existsCustomValues = true;
                    // lastTickerUpdate is overwritten by each ticker entry that parses, so it ends
                    // up holding the date of the last one read. Convert.ToDateTime throws if field
                    // 5 is not a date.
                    lastTickerUpdate = Convert.ToDateTime(strings[5]);
                    existsCustomTickerDate = true;
                }
            }

            strValue = CommonFunctions.RetrieveTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker, "CustomModelEPSF12M");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                if (double.TryParse(strings[3].Trim(), out dValue))
                {
                    // The stored "999999.0000" parses to exactly 999999, so this equality test is
                    // enough to skip that placeholder.
                    if (dValue != 999999L)
                    {
                        this.CustomModelEPSF12M = dValue;
                        existsCustomValues = true;
                        lastTickerUpdate = Convert.ToDateTime(strings[5]);
                        existsCustomTickerDate = true;
                    }
                }
            }

            strValue = CommonFunctions.RetrieveTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker, "CustomGrowthRate");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                if (double.TryParse(strings[3].Trim(), out dValue))
                {
                    // A growth rate above 75 is rejected, and it also clears the EPS loaded just
                    // before. existsCustomValues stays as the EPS entry set it.
                    if (dValue <= 75.0)
                    {
                        this.CustomGrowthRate = dValue;
                        existsCustomValues = true;
                        lastTickerUpdate = Convert.ToDateTime(strings[5]);
                        existsCustomTickerDate = true;
                    }
                    else
                    {
                        this.CustomModelEPSF12M = Double.NaN;
                    }
                }
            }

            // In House Estimates
            strValue = CommonFunctions.RetrieveTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker, "InHouseEstimateF1");
            // The in-house entries set existsInHouseEstimates, not existsCustomValues, so they
            // alone never produce the "Default Model" button.
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                if (double.TryParse(strings[3].Trim(), out dValue))
                {
                    this.MeanEstimateHouse[0] = dValue;
                    existsInHouseEstimates = true;
                    lastTickerUpdate = Convert.ToDateTime(strings[5]);
                    existsCustomTickerDate = true;
                }
            }
            strValue = CommonFunctions.RetrieveTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker, "InHouseEstimateF2");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                if (double.TryParse(strings[3].Trim(), out dValue))
                {
                    this.MeanEstimateHouse[1] = dValue;
                    existsInHouseEstimates = true;
                    lastTickerUpdate = Convert.ToDateTime(strings[5]);
                    existsCustomTickerDate = true;
                }
            }
            strValue = CommonFunctions.RetrieveTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker, "InHouseEstimateF3");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                if (double.TryParse(strings[3].Trim(), out dValue))
                {
                    this.MeanEstimateHouse[2] = dValue;
                    existsInHouseEstimates = true;
                    lastTickerUpdate = Convert.ToDateTime(strings[5]);
                    existsCustomTickerDate = true;
                }
            }
            // The estimate type falls back to consensus when the entry is missing or holds any
            // code other than "0" or "2".
            currentTypeOfEst = TypeOfEstimate.tesConcencus; 
            strValue = CommonFunctions.RetrieveTickerCustomValueForUser(Properties.Settings.Default.UserName, context.ticker, "TypeOfCalculationF12M");
            if (strValue != null)
            {
                string[] strings = strValue.Split(';');
                switch(strings[3].Trim())
                {
                    case "0":
                        {
                            currentTypeOfEst = TypeOfEstimate.tesConcencus;
                            break;
                        }
                    case "2":
                        {
                            currentTypeOfEst = TypeOfEstimate.tesInHouse;
                            break;
                        }
                    default:
                        {
                            currentTypeOfEst = TypeOfEstimate.tesConcencus; 
                            break;
                        }

                }
            }

                // If custom values exist and updateButtons is set, cell (12,4) becomes a "Default
                // Model" button. If updateButtons is false, the cell keeps its current type.
                // Without custom values, the cell becomes plain text, which disables both the hand
                // cursor and SwitchModels.
                if (existsCustomValues)
                {
                    if (updateButtons)
                    {
                        var item = new FarPoint.Win.Spread.CellType.ButtonCellType();
                        item.ButtonColor = System.Drawing.Color.FromArgb(228, 228, 240);
                        item.DarkColor = System.Drawing.Color.FromArgb(228, 228, 240);
                        item.LightColor = System.Drawing.Color.FromArgb(228, 228, 240);
                        item.ShadowSize = 0;
                        item.Text = "Default Model";
                        item.TextColor = System.Drawing.Color.Maroon;
                        fpSpread1_Sheet1.Cells.Get(12, 4).CellType = item;
                    }

                }
                else
                {
                    fpSpread1_Sheet1.Cells.Get(12, 4).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                }
            itemActionPerformance.FinishStep();
        }

        /// <summary>
        /// InitModel
        /// </summary>
        void InitModel()
        {
            // Resets the coefficients and empties lineSource, so each fit starts with no points.
            B = 0;
            A = 0;
            growthB = 0;
            slope = -999999;
            lineSource.Clear();
        }

       /// <summary>
        /// CalculateAndDisplayLinearRegression
       /// </summary>
       /// <param name="lineSourceActual"></param>
        private void CalculateAndDisplayLinearRegression(Line lineSourceActual)
        {
            // Fits ln(y) = A + B·i by least squares, where i is the point's index. Only points
            // with y above 0.00001 are kept, because the logarithm needs positive values. The
            // per-step growth is then e^B − 1.
            InitModel();

            for (int i = 0; i < lineSourceActual.XValues.Count; i++)
            {
                if (lineSourceActual.YValues[i] > .00001)
                {
                  lineSource.Add(lineSourceActual.XValues[i], Math.Log(lineSourceActual.YValues[i]));
                }
            }
            // nX is the minimum number of points required: the span in days, divided by 30, 3 and
            // 2 with integer division. For example, a 730-day span gives 730/30 = 24, then 8, then
            // 4, so at least 4 positive points are needed.
            int nX = 0;
            int nY = lineSource.XValues.Count;
            if (nY > 0)
            {
                // The chart's X values are dates, converted to DateTime through their string form.
                DateTime beginDayYea = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(lineSource.XValues[0]));
                DateTime endDayYear = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(lineSource.XValues[nY - 1]));
                nX = ((endDayYear - beginDayYea).Days / 30 / 3 / 2);
            }
            // When too few points remain, a warning is shown and the method returns with A, B and
            // growthB still zero.
            if (nY < nX)
            {
                MessageBox.Show("No Least-squares growth rates are calculated if more than half the observations in a period are missing.", "LANSARO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            double SUMxy, SUMx, SUMy, SUMxsqr, SUMysqr;
            SUMxy = 0;
            SUMx = 0;
            SUMy = 0;
            SUMxsqr = 0;
            SUMysqr = 0;
            int j_index = 0;
            double xi = 0;
            double yi = 0;
            // The fit needs at least four points. With fewer, it returns silently, and A and B
            // stay zero.
            if (nY >= 4)
            {
                for (j_index = 0; j_index < lineSource.XValues.Count; j_index++)
                {
                    yi = lineSource.YValues[j_index];
                    SUMy += yi;
                    SUMysqr += yi * yi;
                    // x is the point's position in lineSource, not its date, so the points are
                    // treated as evenly spaced.
                    xi = j_index;
                    SUMx += xi;
                    SUMxsqr += xi * xi;
                    yi = lineSource.YValues[j_index];
                    xi = j_index;
                    SUMxy += xi * yi;
                }
                // These are the usual least-squares slope and intercept. For example, points with
                // logs 0, 1, 2, 3 at indices 0 to 3 give SUMx = 6, SUMy = 6, SUMxy = 14 and
                // SUMxsqr = 14, so B = (14−9)/(14−9) = 1 and A = (84−84)/(56−36) = 0.
                B = (SUMxy - SUMx * SUMy / nY) / (SUMxsqr - SUMx * SUMx / nY);
                A = (SUMxsqr * SUMy - SUMx * SUMxy) / (nY * SUMxsqr - SUMx * SUMx);

                // If both coefficients are zero, growthB is left at zero and ConvertSlopeToPersent
                // is not called. In the example above, growthB = e¹ − 1 ≈ 1.718.
                if ((B != 0) || (A != 0))
                {
                    growthB = Math.Exp(B) - 1;
                    ConvertSlopeToPersent(lineSource);
                }
            }  
        }
    }
}
