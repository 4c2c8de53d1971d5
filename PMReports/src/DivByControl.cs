/*
 * Lets the user choose how a report is diversified: by a classification group picked from a
 * drop-down, or by a database item whose values are split into intervals edited in a spreadsheet
 * grid. Init fills the group list once and calls InitBoundsNew, which reshapes the grid for the
 * checked radio button; switching the radio re-runs InitBoundsNew and raises DivTypeChanged. In
 * item mode, CheckRow parses one row and stores its numeric bounds in the low and high cell Tags.
 * CheckIntervals chains those checks across rows and stores an Interval in each row Tag.
 * WriteXmlReport validates through CheckDiv and then writes those Intervals, or the group code,
 * while OpenXMLReader, SetItem and SetGroup rebuild the control from saved data.
 */
#region Using Directives

using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

#endregion

namespace PMReports
{
	/// <summary>
	/// Control for choosing how a report is diversified.
	/// </summary>
	public partial class DivBy : UserControl
	{
		#region Constants

		/// <summary>
		/// Item-mode grid layout, read left to right: low value (0), left comparison (1), interval
		/// name (2), right comparison (3), high value (4). A row therefore reads like "0 &lt;= name
		/// &lt; 10".
		/// </summary>
		private const int LOW_COL_NEW = 0;
		private const int HIGH_COL_NEW = 4;
		private const int NAME_COL_NEW = 2;

		private const int COMPARE_LEFT = 1;
		private const int COMPARE_RIGHT = 3;

		/// <summary>
		/// In classification mode the grid has a single column, at index 0.
		/// </summary>
		private const int NAME_COL_CLASSIF = 0;

		#endregion

		/// <summary>
		/// Tint for the first of the two alternating row styles that Init sets; the second is
		/// white.
		/// </summary>
		public static readonly Color AltColor =
			Color.FromArgb(223, 232, 242);

		/// <summary>
		/// Focus outline used only in item mode; classification mode sets the FocusRenderer to
		/// null.
		/// </summary>
		public static readonly IFocusIndicatorRenderer focusRender =
			new SolidFocusIndicatorRenderer(SystemColors.Highlight, 1);

		#region Event Handler

		/// <summary>
		/// Raised through ShowHideDbItems at the start of every InitBoundsNew and at the end of
		/// OpenXMLReader.
		/// </summary>
		public event DivChangedHandler DivTypeChanged;

		public delegate void DivChangedHandler(object sender, EventArgs e);

		#endregion

		#region Class lifecycle

		/// <summary>
		/// Set after the first Init has filled the cell types and group list, so later Init calls
		/// do not add the group items a second time.
		/// </summary>
		private bool m_Init;

		/// <summary>
		/// The comparison columns use non-editable lists; the bound columns use editable lists
		/// whose only entry is an infinity marker.
		/// </summary>
		private ComboBoxCellType cmbocellLeft = new ComboBoxCellType();
		private ComboBoxCellType cmbocellRight = new ComboBoxCellType();
		private ComboBoxCellType cmbocellValueLeft = new ComboBoxCellType();
		private ComboBoxCellType cmbocellValueRight = new ComboBoxCellType();

		/// <summary>
		/// Initializes static members of the <see cref="DivBy"/> class.
		/// </summary>
		static DivBy()
		{
			// Runs GroupBy.Init once, before the first DivBy is created or any static member of
			// DivBy is used.
			GroupBy.Init();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DivBy"/> class.
		/// </summary>
		public DivBy()
		{
			this.InitializeComponent();
		}

		#endregion Class lifecycle

		#region Set Variables

		/// <summary>
		/// Sets the group.
		/// </summary>
		public void SetGroup(GroupBy group)
		{
			// A null group leaves the control unchanged.
			if (group != null)
			{
				this.txtFractiles.Text = "";

				// If rbItem was checked, this fires rbItem_CheckedChanged, and InitBoundsNew
				// resets the group to index 0. The exact-match lookup that follows then picks the
				// saved group, or gives -1 (no selection) if its text is not in the list.
				this.rbClassification.Checked = true;

				this.cmbGroupBy.SelectedIndex = this.cmbGroupBy.FindStringExact(group.ToString());
			}
		}

		/// <summary>
		/// Sets the item.
		/// </summary>
		public void SetItem(ItemInDb itmDiv, DivRules rules)
		{
			// A null item leaves the control unchanged.
			if (itmDiv != null)
			{
				this.cmbGroupBy.SelectedIndex = -1;
				// If rbItem was not yet checked, checking it below runs InitBoundsNew, which
				// disables the combo again and clears txtItem. That is why the item text and Tag
				// are set only after that line.
				this.cmbGroupBy.Enabled = true;

				int index = 0;

				this.rbItem.Checked = true;

				this.shtIntervals.RowCount = 0;
				this.txtItem.Text = itmDiv.LongName;
				this.txtItem.Tag = itmDiv;
				this.cmdSet.Enabled = true;

				Interval ri;

				// Each DictionaryEntry value from the rules is an Interval; rows are appended in
				// enumeration order.
				foreach (DictionaryEntry entry in rules)
				{
					ri = (Interval) entry.Value;

					this.AddInterval(index++, ri);
				}

				// The fractile box shows how many intervals were loaded.
				this.txtFractiles.Text = rules.Count.ToString();
			}
		}

		/// <summary>
		/// True when classification mode is selected.
		/// </summary>
		public bool IsClassification()
		{
			return this.rbClassification.Checked;
		}

		#endregion Set Variables

		#region Init / Set Variables

		/// <summary>
		/// Inits the specified report.
		/// </summary>
		public void Init()
		{
			// One-time setup of the combo cell types and the group list.
			if (!this.m_Init)
			{
				#region Init Compare Cell Types
				
				cmbocellLeft.Editable = false;
				cmbocellRight.Editable = false;
				cmbocellValueLeft.Editable = true;
				cmbocellValueRight.Editable = true;
				// The first entry of each list is the default pair that CompareType returns for
				// decimal items: "<=" on the left and "<" on the right.
				cmbocellLeft.Items = new string[] { "<=", "=", "<" };
				cmbocellRight.Items = new string[] { "<", "=", "<=" };
				// Because these cells are editable, the user can type a number instead of the
				// marker. CheckRow treats the exact text "-∞" or "+∞" as unbounded.
				cmbocellValueLeft.Items = new string[] { "-∞" };
				cmbocellValueRight.Items = new string[] { "+∞" };

				#endregion

				// Three groups are always offered; five more are added only when
				// BaseReport.IsAnyAxys returns true.
				this.cmbGroupBy.Items.AddRange(new object[]
											   {
												   GroupBy.GSECT_RA, GroupBy.XSECT_RA,
												   GroupBy.RSECT_RA
											   });

				if (BaseReport.IsAnyAxys())
				{
					this.cmbGroupBy.Items.AddRange(new object[]
												   {
													   GroupBy.AC, GroupBy.ACGS,
													   GroupBy.ACXS, GroupBy.ACRS,
													   GroupBy.STC
												   });
				}

				this.m_Init = true;
			}

			// Runs on every Init. Selecting index 0 fires cmbGroupBy_SelectedIndexChanged, which
			// fills the grid with the first group's sector names.
			this.cmbGroupBy.SelectedIndex = 0;

			CreateEditBaseReport.InitTableStyle(this, this.shtIntervals);

			this.pnlTableButtons.Visible = false;

			// Two alternating row styles, applied after the shared table style: tinted, then
			// white.
			this.shtIntervals.AlternatingRows.Count = 2;
			this.shtIntervals.AlternatingRows[0].BackColor = AltColor;
			this.shtIntervals.AlternatingRows[1].BackColor = Color.White;

			this.tblIntervals.FocusRenderer = null;

			// Shapes the grid and the visible controls for whichever radio button is checked.
			this.InitBoundsNew();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Switches to item mode for a newly chosen item and empties the grid and fractile count;
		/// the user then builds rows with Set or the plus button. A null item is ignored.
		/// </summary>
		public void AddChangeItem(ItemInDb idb)
		{
			if (idb == null)
			{
				return;
			}

			// Checking rbItem may run InitBoundsNew, which clears txtItem and its Tag, so the item
			// is assigned after this line.
			this.rbItem.Checked = true;

			String strLongName = idb.LongName;

			this.txtItem.Text = strLongName;
			this.txtItem.Tag = idb;
			this.cmdSet.Enabled = true;

			this.shtIntervals.RowCount = 0;
			this.txtFractiles.Text = "";

			this.pnlTableButtons.Visible = true;
		}

		#region DivBy Item

		/// <summary>
		/// Returns the item's long name in item mode, and an empty string otherwise.
		/// </summary>
		public string GetItemHeader()
		{
			if (this.rbItem.Checked)
			{
				return this.txtItem.Text;
			}
			return "";
		}

		#endregion

		/// <summary>
		/// Inits the bounds new.
		/// </summary>
		private void InitBoundsNew()
		{
			// The event fires before the grid is rebuilt, after the radio state has already
			// changed.
			this.ShowHideDbItems();

			// The fractile label, box and Set button are shown only in item mode.
			this.lblFractiles.Visible = !this.rbClassification.Checked;
			this.txtFractiles.Visible = !this.rbClassification.Checked;
			this.cmdSet.Visible = !this.rbClassification.Checked;

			#region Clear

			// Every mode switch drops the chosen item; Set stays disabled until SetItem,
			// AddChangeItem or OpenXMLReader supplies a new item.
			this.txtItem.Tag = null;
			this.cmdSet.Enabled = false;

			this.txtItem.Text = "";
			this.txtFractiles.Text = "";

			#endregion Clear

			if (this.rbItem.Checked)
			{
				this.tblIntervals.FocusRenderer = focusRender;

				this.pnlTableButtons.Visible = true;

				// Setting -1 fires cmbGroupBy_SelectedIndexChanged with no group. The one-column
				// grid it builds is then replaced by the five-column layout below.
				this.cmbGroupBy.SelectedIndex = -1;
				this.cmbGroupBy.Enabled = false;

				this.shtIntervals.RowCount = 0;

				this.shtIntervals.ColumnCount = 5;
				this.shtIntervals.ColumnHeader.Cells[0, NAME_COL_NEW].Value =
					"Interval Name";
				this.shtIntervals.ColumnHeader.Cells[0, LOW_COL_NEW].Value = "Low Value";
				this.shtIntervals.ColumnHeader.Cells[0, HIGH_COL_NEW].Value =
					"High Value";
				this.shtIntervals.Columns[COMPARE_LEFT].CellType = this.cmbocellLeft;
				this.shtIntervals.Columns[COMPARE_RIGHT].CellType = this.cmbocellRight;
				this.shtIntervals.Columns[LOW_COL_NEW].CellType = this.cmbocellValueLeft;
				this.shtIntervals.Columns[HIGH_COL_NEW].CellType = this.cmbocellValueRight;
				this.shtIntervals.Columns[COMPARE_LEFT].Width = 40;
				this.shtIntervals.Columns[COMPARE_RIGHT].Width = 40;
				this.shtIntervals.Columns[LOW_COL_NEW].Width =
					this.shtIntervals.Columns[LOW_COL_NEW].GetPreferredWidth();
				this.shtIntervals.Columns[HIGH_COL_NEW].Width =
					this.shtIntervals.Columns[HIGH_COL_NEW].GetPreferredWidth();
				// The name column takes the remaining width. Example: table 458 wide, low and high
				// preferred widths 60 each, and two comparison columns of 40 gives 458 - 60 - 60 -
				// 80 - 5 = 253.
				this.shtIntervals.Columns[NAME_COL_NEW].Width =
					this.tblIntervals.Width - this.shtIntervals.Columns[LOW_COL_NEW].Width -
					this.shtIntervals.Columns[HIGH_COL_NEW].Width -
					(2*this.shtIntervals.Columns[COMPARE_RIGHT].Width) - 5;
				this.shtIntervals.Columns[NAME_COL_NEW].HorizontalAlignment =
					CellHorizontalAlignment.Center;
				this.shtIntervals.Columns[LOW_COL_NEW].HorizontalAlignment =
					CellHorizontalAlignment.Right;
				this.shtIntervals.Columns[LOW_COL_NEW].Font =
					new Font(this.txtItem.Font.Name, 11, FontStyle.Bold);
				this.shtIntervals.Columns[HIGH_COL_NEW].HorizontalAlignment =
					CellHorizontalAlignment.Left;
				this.shtIntervals.Columns[HIGH_COL_NEW].Font =
					new Font(this.txtItem.Font.Name, 11, FontStyle.Bold);
				this.shtIntervals.Columns[NAME_COL_NEW].Font =
					new Font(this.txtItem.Font.Name, 11, FontStyle.Bold);

				// Enables the row buttons only if a row is selected.
				this.EnableDisMinusEdit();
			}
			else
			{
				this.tblIntervals.FocusRenderer = null;

				this.pnlTableButtons.Visible = false;

				// Selecting index 0 fires SelectedIndexChanged, which rebuilds a one-column grid
				// of the first group's sectors; the lines below then restyle that column.
				this.cmbGroupBy.SelectedIndex = 0;
				this.cmbGroupBy.Enabled = true;

				this.shtIntervals.Columns[NAME_COL_CLASSIF].Width = this.tblIntervals.Width - 5;
				this.shtIntervals.Columns[NAME_COL_CLASSIF].CellType = new TextCellType();
				this.shtIntervals.Columns[NAME_COL_CLASSIF].HorizontalAlignment =
					CellHorizontalAlignment.Left;
				this.shtIntervals.Columns[NAME_COL_CLASSIF].Font =
					new Font(this.txtItem.Font.Name, 9, FontStyle.Bold);
			}
		}

		/// <summary>
		/// Tbls the intervals_ leave cell.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="FarPoint.Win.Spread.LeaveCellEventArgs"/> instance containing the event data.</param>
		private void tblIntervals_LeaveCell(object sender, LeaveCellEventArgs e)
		{
			// Interval editing logic applies only in item mode.
			if (!this.rbItem.Checked)
			{
				return;
			}

			int nRow = e.Row;
			int nCol = e.Column;

			// The user is moving within the same row. Leaving a comparison cell does nothing.
			if (nRow == e.NewRow)
			{
				if (nCol == COMPARE_LEFT || nCol == COMPARE_RIGHT)
				{
					return;
				}

				// Makes a single-value row: for low 5, left "=" and empty right comparison and
				// high cells, the high value also becomes 5.
				if (
					(nCol == LOW_COL_NEW) && (this.shtIntervals.Cells[nRow, COMPARE_LEFT].Text == "=") &&
					(this.shtIntervals.Cells[nRow, COMPARE_RIGHT].Text == "") &&
					(this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Text == "")
				)
				{
					this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Value =
						this.shtIntervals.Cells[nRow, LOW_COL_NEW].Value;
				}

				// Leaving a value or name cell refreshes the generated name, e.g. "(5 - 5)".
				switch (nCol)
				{
					case LOW_COL_NEW:
					case HIGH_COL_NEW:
					case NAME_COL_NEW:
						this.IntervalName(nRow);
						break;
				}
			}
			else
			{
				// On leaving the row, the row is validated silently and its high bound may be
				// carried into the next row's empty low cell.
				this.CheckRow(nRow, true, false);
			}
		}

		/// <summary>
		/// Checks the row.
		/// </summary>
		/// <param name="nRow">The n row.</param>
		/// <param name="bChange">if set to <c>true</c> [b change].</param>
		/// <param name="bMessage">if set to <c>true</c> [b message].</param>
		/// <returns></returns>
		private bool CheckRow(int nRow, bool bChange, bool bMessage)
		{
			// With five or fewer columns the grid is not in the five-column item layout, so there
			// is no interval to check.
			if (this.shtIntervals.ColumnCount <= HIGH_COL_NEW)
			{
				return false;
			}

			// The Tags are cleared first so a failed check leaves no stale bounds. Callers read
			// these Tags only after a true result.
			this.shtIntervals.Cells[nRow, LOW_COL_NEW].Tag = null;
			this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Tag = null;

			// Tries to generate a name; if the name is still empty, the check fails.
			if (this.shtIntervals.Cells[nRow, NAME_COL_NEW].Text.Trim() == "")
			{
				this.IntervalName(nRow);
			}

			if (this.shtIntervals.Cells[nRow, 2].Text.Trim() == "")
			{
				if (bMessage)
				{
					MessageBox.Show("Please Enter Interval Name", CommonLib.strOCX,
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				return false;
			}

			// These defaults survive for the infinity markers, because the && skips TryParse when
			// the text is "-∞" or "+∞".
			double compareLeft = double.NegativeInfinity;
			double compareRight = double.PositiveInfinity;

			if ((this.shtIntervals.Cells[nRow, LOW_COL_NEW].Text != "-∞") &&
				(!double.TryParse(this.shtIntervals.Cells[nRow, LOW_COL_NEW].Text, out compareLeft)))
			{
				if (bMessage)
				{
					MessageBox.Show("Wrong Low Value", CommonLib.strOCX,
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				return false;
			}

			if ((this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Text != "+∞") &&
				(!double.TryParse(this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Text, out compareRight)))
			{
				if (bMessage)
				{
					MessageBox.Show("Wrong High Value", CommonLib.strOCX,
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				return false;
			}

			// Equal bounds pass, so single-value "=" rows such as 5 to 5 are valid.
			if (compareRight < compareLeft)
			{
				if (bMessage)
				{
					MessageBox.Show("High Value < Low Value", CommonLib.strOCX,
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				return false;
			}

			// Parsed bounds are kept as doubles in the cell Tags, where CheckIntervals reads them.
			this.shtIntervals.Cells[nRow, LOW_COL_NEW].Tag = compareLeft;
			this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Tag = compareRight;

			// Fills the next row's low bound only when this row's high bound is finite and the
			// next row's low cell is empty. With "<" or "<=" on the left, the next low copies this
			// high (0–10 gives next low 10). With "=" on either side, the next low becomes high +
			// 1 (high 3 gives "4"), and an empty next high is set to match. If both tests hold,
			// the second assignment wins.
			if ((bChange) && (this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Text != "+∞"))
			{
				if (nRow + 1 < this.shtIntervals.RowCount)
				{
					// lower bound of the next interval follows the upper bound of this one
					if (this.shtIntervals.Cells[nRow + 1, LOW_COL_NEW].Text == "")
					{
						if (this.shtIntervals.Cells[nRow, COMPARE_LEFT].Text == "<" ||
						    this.shtIntervals.Cells[nRow, COMPARE_LEFT].Text == "<=")
						{
							this.shtIntervals.Cells[nRow + 1, LOW_COL_NEW].Value =
								this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Value;
						}
						if (this.shtIntervals.Cells[nRow, COMPARE_LEFT].Text == "=" ||
						    this.shtIntervals.Cells[nRow, COMPARE_RIGHT].Text == "=")
						{
							this.shtIntervals.Cells[nRow + 1, LOW_COL_NEW].Value =
								(compareRight + 1).ToString();

							if (this.shtIntervals.Cells[nRow + 1, HIGH_COL_NEW].Text == "")
							{
								this.shtIntervals.Cells[nRow + 1, HIGH_COL_NEW].Value =
									this.shtIntervals.Cells[nRow + 1, LOW_COL_NEW].Value;
							}
						}
					}
				}
			}

			return true;
		}

		#endregion

		#region Table routines

		/// <summary>
		/// Gets the selected row.
		/// </summary>
		/// <returns></returns>
		private int GetSelectedRow()
		{
			// Returns the top row of the first selection range, or -1 when nothing is selected.
			if (this.shtIntervals.SelectionCount == 0)
			{
				return -1;
			}

			CellRange crTmp = this.shtIntervals.GetSelection(0);

			return crTmp.Row;
		}

		/// <summary>
		/// Enables the dis minus edit.
		/// </summary>
		private void EnableDisMinusEdit()
		{
			// The plus, minus and edit buttons all follow whether a row is selected.
			int nRow = this.GetSelectedRow();

			this.cmdPlusInterval.Enabled = (nRow != -1);
			this.cmdMinusInterval.Enabled = (nRow != -1);
			this.cmdEditInterval.Enabled = (nRow != -1);
		}

		/// <summary>
		/// Intervals the name.
		/// </summary>
		/// <param name="nRow">The n row.</param>
		private void IntervalName(int nRow)
		{
			// A non-empty name without '(' counts as typed by the user and is kept. Empty names,
			// or names containing '(', are treated as generated and rebuilt.
			if ((this.shtIntervals.Cells[nRow, NAME_COL_NEW].Text != "") &&
				(this.shtIntervals.Cells[nRow, NAME_COL_NEW].Text.Contains('(') == false))
			{
				return;
			}

			// Rebuilds the name only when both bounds have text: low "-∞" and high "10" give "(-∞
			// - 10)". Otherwise the name is left unchanged.
			if ((this.shtIntervals.Cells[nRow, LOW_COL_NEW].Text != "") &&
				(this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Text != "")
				)
			{
				this.shtIntervals.Cells[nRow, NAME_COL_NEW].Value = "(" +
					this.shtIntervals.Cells[nRow, LOW_COL_NEW].Text + " - " +
					this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Text + ")";
			}
		}

		#endregion Table routines

		#region Event Handlers

		/// <summary>
		/// Notifies subscribers, if any, that the diversification type or content changed.
		/// </summary>
		private void ShowHideDbItems()
		{
			if (this.DivTypeChanged != null)
			{
				this.DivTypeChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// CheckedChanged fires when rbItem is checked and when it is unchecked, so every mode
		/// switch rebuilds the layout.
		/// </summary>
		private void rbItem_CheckedChanged(object sender, EventArgs e)
		{
			this.InitBoundsNew();
		}

		#endregion

		#region DivBy

		/// <summary>
		/// Shows the sector names of the selected group, one per row, in a single column; with no
		/// selection, null is passed on.
		/// </summary>
		private void cmbGroupBy_SelectedIndexChanged(object sender, EventArgs e)
		{
			GroupBy gb = null;

			if (this.cmbGroupBy.SelectedIndex != -1)
			{
				gb = (GroupBy)this.cmbGroupBy.SelectedItem;
			}

			//2006-10-30 do not show unclus
			SortedList sl = BaseReport.GetSectorsByName(gb);

			// The "unclus" entry is never listed.
			if (sl.ContainsKey("unclus"))
			{
				sl.Remove("unclus");
			}

			this.shtIntervals.ColumnCount = 1;
			this.shtIntervals.ColumnHeader.Cells[0, 0].Value = "Interval Name";
			this.shtIntervals.Columns[0].Width = this.tblIntervals.Width - 5;

			this.shtIntervals.ColumnHeader.Rows[0].Height =
				this.shtIntervals.ColumnHeader.Rows[0].GetPreferredHeight();

			this.shtIntervals.RowCount = sl.Count;

			int i = 0;

			// SortedList enumerates in key order; each key is passed through
			// CommonFunctions.ReplaceGroup before display.
			foreach (DictionaryEntry entry in sl)
			{
				String s = entry.Key.ToString();

				s = CommonFunctions.ReplaceGroup(s);

				entry.Value.ToString();

				this.shtIntervals.Cells[i, 0].Value = s;

				this.shtIntervals.Rows[i].Height = this.shtIntervals.Rows[i].GetPreferredHeight();

				i++;
			}
		}

		/// <summary>
		/// Text that is not an integer shows a message and refocuses the box. Zero or negative
		/// counts parse, but SetFractiles ignores them.
		/// </summary>
		private void cmdSet_Click(object sender, EventArgs e)
		{
			int nCount;

			if (!int.TryParse(this.txtFractiles.Text, out nCount))
			{
				MessageBox.Show("Please Enter Correct Number of Fractiles", CommonLib.strOCX,
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.txtFractiles.Focus();

				return;
			}

			this.SetFractiles(nCount);
		}

		/// <summary>
		/// Sets the fractiles.
		/// </summary>
		/// <param name="nFr">The n fr.</param>
		private void SetFractiles(int nFr)
		{
			// Needs a positive count and a chosen item; otherwise the grid is left as it is.
			if (nFr <= 0)
			{
				return;
			}

			if ((ItemInDb)this.txtItem.Tag == null)
			{
				return;
			}

			// Discards existing rows and creates nFr empty ones.
			this.shtIntervals.RowCount = 0;

			this.shtIntervals.AddRows(0, nFr);

			String sCompLeft = "<=";
			String sCompRight = "<";
			bool bInf = true;

			// The initial values above are replaced by CompareType's result.
			this.CompareType(out sCompLeft, out sCompRight, out bInf);

			// For decimal-format items the ends are open, so all values are covered. With nFr = 3,
			// row 0 gets low "-∞", row 2 gets high "+∞", and every row gets "<=" and "<".
			if (bInf)
			{
				this.shtIntervals.Cells[0, LOW_COL_NEW].Value = "-∞";
				this.shtIntervals.Cells[this.shtIntervals.RowCount - 1, HIGH_COL_NEW].Value =
					"+∞";
			}

			for (int i = 0; i < nFr; i++)
			{
				this.shtIntervals.Cells[i, COMPARE_LEFT].Value = sCompLeft;
				this.shtIntervals.Cells[i, COMPARE_RIGHT].Value = sCompRight;
			}

			// Selecting the first row enables the row buttons.
			this.SelectRow(0);
		}

		/// <summary>
		/// Compare types, used to signify whether we need &gt; or &gt;= | &lt; or &lt;=
		/// </summary>
		/// <param name="sCompLeft">The s comp left.</param>
		/// <param name="sCompRight">The s comp right.</param>
		/// <param name="bInf">if set to <c>true</c> [b inf].</param>
		private void CompareType(out String sCompLeft, out String sCompRight, out bool bInf)
		{
			// These defaults hold when no item is set or when the item's Format contains '.'.
			sCompLeft = "<=";
			sCompRight = "<";
			bInf = true;

			ItemInDb itmDiv = (ItemInDb)this.txtItem.Tag;

			if (itmDiv == null)
			{
				return;
			}

			// A Format without '.' switches to "=" on both sides with no infinite ends.
			if (!itmDiv.Format.Contains('.'))
			{
				sCompLeft = "=";
				sCompRight = "=";
				bInf = false;
			}
		}

		/// <summary>
		/// Checks the intervals to make sure they are not overlapping.
		/// i.e. 2.5-3.5 and 3-4
		/// </summary>
		/// <returns></returns>
		private bool CheckIntervals()
		{
			// Used only as a set of low bounds already seen, to reject duplicates.
			SortedList sl = new SortedList();

			int nCount = this.shtIntervals.RowCount;

			// An empty grid fails without a message.
			if (nCount == 0)
			{
				return false;
			}

			double dFrom, dTo, dPrev;

			Interval ri;

			// Checks each adjacent pair (i, i+1) with messages but without carrying bounds
			// forward; middle rows are therefore validated twice.
			for (int i = 0; i < nCount - 1; i++)
			{
				if (!this.CheckRow(i, false, true))
				{
					this.SelectRow(i);

					return false;
				}

				if (!this.CheckRow(i + 1, false, true))
				{
					this.SelectRow(i + 1);

					return false;
				}

				dFrom = (double) this.shtIntervals.Cells[i, LOW_COL_NEW].Tag;

				if (sl.ContainsKey(dFrom))
				{
					this.SelectRow(i);
					MessageBox.Show("Lower boundaries should have different values",
									CommonLib.strOCX, MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk);

					return false;
				}

				sl.Add(dFrom, dFrom);

				dPrev = (double) this.shtIntervals.Cells[i, HIGH_COL_NEW].Tag;
				dTo = (double) this.shtIntervals.Cells[i + 1, LOW_COL_NEW].Tag;

				// Overlap test: 2.5–3.5 followed by 3–4 fails because 3.5 > 3, while touching
				// bounds such as 0–10 then 10–20 pass.
				if (dPrev > dTo)
				{
					MessageBox.Show(
						"Wrong intervals " +
							this.shtIntervals.Cells[i, LOW_COL_NEW].Tag + " - " +
							this.shtIntervals.Cells[i, HIGH_COL_NEW].Tag + " and " +
							this.shtIntervals.Cells[i + 1, LOW_COL_NEW].Tag + " - " +
							this.shtIntervals.Cells[i + 1, HIGH_COL_NEW].Tag,
						CommonLib.strOCX, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					return false;
				}

				// The row Tag gets an Interval built from the name, both bounds and both
				// comparison texts; WriteXmlReport reads these Tags.
				ri = new Interval(this.shtIntervals.Cells[i, NAME_COL_NEW].Text, dFrom, dPrev,
								  this.shtIntervals.Cells[i, COMPARE_LEFT].Text,
								  this.shtIntervals.Cells[i, COMPARE_RIGHT].Text);

				this.shtIntervals.Rows[i].Tag = ri;
			}

			// The last row is handled after the loop, because the loop covers only pairs; a
			// one-row grid comes straight here.
			if (!this.CheckRow(nCount - 1, false, true))
			{
				this.SelectRow(nCount - 1);

				return false;
			}

			dFrom = (double) this.shtIntervals.Cells[nCount - 1, LOW_COL_NEW].Tag;
			dPrev = (double) this.shtIntervals.Cells[nCount - 1, HIGH_COL_NEW].Tag;
			ri = new Interval(this.shtIntervals.Cells[nCount - 1, NAME_COL_NEW].Text, dFrom,
							  dPrev,
							  this.shtIntervals.Cells[nCount - 1, COMPARE_LEFT].Text,
							  this.shtIntervals.Cells[nCount - 1, COMPARE_RIGHT].Text);

			this.shtIntervals.Rows[nCount - 1].Tag = ri;

			return true;
		}

		/// <summary>
		/// Selects the row.
		/// </summary>
		/// <param name="nRow">The n row.</param>
		private void SelectRow(int nRow)
		{
			// Selects every column of the row, then refreshes the button states.
			this.shtIntervals.AddSelection(nRow, 0, 1, this.shtIntervals.ColumnCount);

			this.EnableDisMinusEdit();
		}

		/// <summary>
		/// Removes the selected row and lowers the fractile count when the box holds an integer.
		/// </summary>
		private void cmdMinusInterval_Click(object sender, EventArgs e)
		{
			int nRow = this.GetSelectedRow();

			if (nRow == -1)
			{
				return;
			}

			this.shtIntervals.Rows[nRow].Remove();

			int nCount;

			if (int.TryParse(this.txtFractiles.Text, out nCount))
			{
				this.txtFractiles.Text = (nCount - 1).ToString();
			}

			// Then selects the previous row when its index is above 0; otherwise it selects the
			// row now at the removed index, if one exists. Removing row 3 selects row 2; removing
			// row 1 selects the former row 2.
			if (nRow - 1 > 0)
			{
				this.SelectRow(nRow - 1);
			}
			else if (nRow < this.shtIntervals.RowCount)
			{
				this.SelectRow(nRow);
			}

			this.EnableDisMinusEdit();
		}

		/// <summary>
		/// Right clicks are ignored. A header click clears the selection, and any other click
		/// selects the whole row.
		/// </summary>
		private void tblIntervals_CellClick(object sender, CellClickEventArgs e)
		{
			int nRow = e.Row;

			if (e.Button == MouseButtons.Right)
			{
				return;
			}

			if (e.ColumnHeader)
			{
				this.shtIntervals.ClearSelection();

				return;
			}

			this.SelectRow(nRow);
		}

		#endregion

		#region Save Routines

		/// <summary>
		/// Runs the full validation and discards the item and group it finds.
		/// </summary>
		public bool CheckDiv()
		{
			GroupBy gb = null;
			ItemInDb itmDiv = null;

			return this.CheckDiv(out itmDiv, out gb);
		}

		/// <summary>
		/// Validates diversification.
		/// </summary>
		/// <param name="itmDiv">The itm div.</param>
		/// <param name="gb">The gb.</param>
		/// <returns></returns>
		private bool CheckDiv(out ItemInDb itmDiv, out GroupBy gb)
		{
			// Item mode needs a chosen item and passing interval checks, which show messages and
			// refresh the row Tags. Classification mode needs a selected group.
			gb = null;
			itmDiv = null;

			if (this.rbItem.Checked)
			{
				itmDiv = (ItemInDb)this.txtItem.Tag;

				if (itmDiv == null)
				{
					return false;
				}

				if (!this.CheckIntervals())
				{
					return false;
				}
			}
			else
			{
				if (this.cmbGroupBy.SelectedIndex == -1)
				{
					return false;
				}

				gb = (GroupBy)this.cmbGroupBy.SelectedItem;
			}

			return true;
		}

		/// <summary>
		/// Writes the XML report.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <returns></returns>
		public bool WriteXmlReport(XmlWriter writer)
		{
			// Writes only attributes and child content, so the caller must have the writer
			// positioned inside an open element.
			GroupBy gb = null;
			ItemInDb itmDiv = null;

			try
			{
				if (!this.CheckDiv(out itmDiv, out gb))
				{
					return false;
				}

				if (this.rbItem.Checked)
				{
					writer.WriteAttributeString("Type", "Item");

					if (itmDiv != null)
					{
						// The item writes its own XML, then the rules are built from the row Tags
						// in grid order.
						itmDiv.WriteXmlReport(writer);

						DivRules rules = new DivRules(itmDiv.LongName);

						if (rules != null)
						{
							for (int i = 0; i < this.shtIntervals.RowCount; i++)
							{
								rules.AddInterval((Interval) this.shtIntervals.Rows[i].Tag);
							}

							rules.WriteXmlReport(writer);
						}
					}
				}
				else
				{
					writer.WriteAttributeString("Type", "Sector");
					// GetReportType reads this Type and Group pair back.
					writer.WriteAttributeString("Group", gb.Code);
				}

                return true;
			}
			catch (Exception exc)
			{
				MessageBox.Show(CommonFunctions.ErrorDescription(exc));

				return false;
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Inserts an empty row at the selected index, which pushes the selected row down. Only the
		/// comparisons are filled; the bounds are left empty.
		/// </summary>
		private void cmdPlusInterval_Click(object sender, EventArgs e)
		{
			int nRow = this.GetSelectedRow();

			if (nRow == -1)
			{
				return;
			}

			this.shtIntervals.Rows.Add(nRow, 1);

			String sCompLeft = "<=";
			String sCompRight = "<";
			bool bInf = true;

			this.CompareType(out sCompLeft, out sCompRight, out bInf);

			int nCount;

			// The fractile count goes up only when the box already holds an integer.
			if (int.TryParse(this.txtFractiles.Text, out nCount))
			{
				this.txtFractiles.Text = (nCount + 1).ToString();
			}

			this.shtIntervals.Cells[nRow, COMPARE_LEFT].Value = sCompLeft;
			this.shtIntervals.Cells[nRow, COMPARE_RIGHT].Value = sCompRight;
		}

		/// <summary>
		/// Adds the interval.
		/// </summary>
		/// <param name="nRow">The n row.</param>
		/// <param name="ri">The ri.</param>
		private void AddInterval(int nRow, Interval ri)
		{
			// Inserts a row and fills it from a saved Interval; like CheckIntervals, it keeps the
			// Interval in the row Tag.
			this.shtIntervals.Rows.Add(nRow, 1);

			this.shtIntervals.Cells[nRow, COMPARE_LEFT].Value = ri.LeftCompare;
			this.shtIntervals.Cells[nRow, COMPARE_RIGHT].Value = ri.RightCompare;
			this.shtIntervals.Cells[nRow, LOW_COL_NEW].Value = ri.LowText;
			this.shtIntervals.Cells[nRow, HIGH_COL_NEW].Value = ri.HighText;
			this.shtIntervals.Cells[nRow, 2].Value = ri.Name;

			this.shtIntervals.Rows[nRow].Tag = ri;
		}

		/// <summary>
		/// Any selection change refreshes the row buttons.
		/// </summary>
		private void tblIntervals_SelectionChanged(object sender,
			SelectionChangedEventArgs e)
		{
			this.EnableDisMinusEdit();
		}

		#endregion

		#region DivBy Item

		/// <summary>
		/// Checks to see what analytics to run for the report
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="group">The group.</param>
		/// <param name="itm">The itm.</param>
		public static void GetReportType(XmlNode root, out GroupBy group, out ItemInDb itm)
		{
			// "Sector" with a Group other than "None" yields a GroupBy. "Item" yields an item read
			// from the same node. A missing or other Type leaves both outputs null.
			group = null;
			itm = null;

			XmlAttribute attr = (XmlAttribute) root.Attributes.GetNamedItem("Type");

			if (attr != null)
			{
				if (attr.Value == "Sector")
				{
					attr = (XmlAttribute) root.Attributes.GetNamedItem("Group");

					if ((attr != null) && (attr.Value != "None"))
					{
						group = new GroupBy(attr.Value, true);
					}
				}
				else if (attr.Value == "Item")
				{
					group = null;
					itm = ItemInDb.CreateFromXmlReport(root);
				}
			}
		}

		/// <summary>
		/// Restores the control from a node written by WriteXmlReport. It returns false when the
		/// node describes neither a group nor an item.
		/// </summary>
		public bool OpenXMLReader(XmlNode root)
		{
			GroupBy gbPort;

			ItemInDb itmDiv;

			GetReportType(root, out gbPort, out itmDiv);

			//портфелей нет вообще
			if ((gbPort == null) && (itmDiv == null))
			{
				return false;
			}

			// Same steps as SetGroup.
			if (gbPort != null)
			{
				this.txtFractiles.Text = "";

				this.rbClassification.Checked = true;

				this.cmbGroupBy.SelectedIndex = this.cmbGroupBy.FindStringExact(gbPort.ToString());
			}
			else
			{
				// Same steps as SetItem, except the combo stays disabled; the rules are read from
				// the same node.
				this.cmbGroupBy.SelectedIndex = -1;
				this.cmbGroupBy.Enabled = false;

				DivRules rules = GetIntervals(root);

				int index = 0;

				this.rbItem.Checked = true;

				this.shtIntervals.RowCount = 0;
				this.txtItem.Text = itmDiv.LongName;
				this.txtItem.Tag = itmDiv;
				this.cmdSet.Enabled = true;

				Interval ri;

				foreach (DictionaryEntry entry in rules)
				{
					ri = (Interval) entry.Value;

					this.AddInterval(index++, ri);
				}

				this.txtFractiles.Text = rules.Count.ToString();
			}

			// Notifies listeners once loading is finished.
			this.ShowHideDbItems();

			return true;
		}

		/// <summary>
		/// Gets the intervals.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <returns></returns>
		internal static DivRules GetIntervals(XmlNode root)
		{
			// Reads the interval rules from the node through DivRules.
			return DivRules.CreateFromXmlReport(root);
		}

		#endregion

		#region ResizeTable

		/// <summary>
		/// Recomputes the name column width after the table is resized, using the same formula as
		/// InitBoundsNew. The width is not changed when the result would not be positive.
		/// </summary>
		public void ResizeTable()
		{
			if (this.rbItem.Checked)
			{
				if (this.shtIntervals.Columns.Count > 2)
				{
					float newWidth = this.tblIntervals.Width - this.shtIntervals.Columns[LOW_COL_NEW].Width -
						this.shtIntervals.Columns[HIGH_COL_NEW].Width -
						(2*this.shtIntervals.Columns[COMPARE_RIGHT].Width) - 5;

					if (newWidth > 0)
					{
						this.shtIntervals.Columns[NAME_COL_NEW].Width = newWidth;
					}
				}
			}
			else
			{
				if ((this.shtIntervals.Columns.Count > 0) && (this.tblIntervals.Width - 5 > 0))
				{
					this.shtIntervals.Columns[NAME_COL_CLASSIF].Width = this.tblIntervals.Width - 5;
				}
			}
		}

		#endregion
	}
}
