/*
 * Lets the user edit one report column, meaning its two header lines, alignment and format, and
 * hands the choices back through read-only properties. The constructors load the incoming values
 * into the controls, and UpdateOptions then enables only the options that fit the selected format,
 * again on every format change. The caller reads Line1, Line2, Aligment and Format. Format comes
 * from MakeFormat, built once when OK is clicked and kept in m_Format, or rebuilt on every read if
 * OK never ran.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace PMReports
{
	/// <summary>
	/// Edits one report column: the two header lines, the alignment and the format (one of
	/// FormatTypeItem.FormatsArray) with its red-negative, word-wrap, relative and company-name options.
	/// Format returns a copy, never the shared list entry.
	/// </summary>
	public class ColumnFormat : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.TextBox txtLine1;
		private System.Windows.Forms.Label lblLine2;
		private System.Windows.Forms.TextBox txtLine2;
		private System.Windows.Forms.Label lblFormat;
		private System.Windows.Forms.ComboBox cmbFormat;
		private System.Windows.Forms.Label lblAlignment;
		private System.Windows.Forms.ComboBox cmbAlignment;
		private System.Windows.Forms.CheckBox chkRedNegative;
		private System.Windows.Forms.CheckBox chkWordWrap;
		private System.Windows.Forms.CheckBox chkRelative;
		private System.Windows.Forms.CheckBox chkFromPortfolio;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		private int m_ItemNumber;
		/// <summary>
		/// Set only by the OK click; while it is null, Format builds a new result from the current
		/// controls on each read.
		/// </summary>
		private FormatTypeItem m_Format;

		/// <summary>
		/// The order fixes the combo indexes: index 0 is General, the fallback when the given
		/// alignment is not in this list.
		/// </summary>
		private static readonly CellHorizontalAlignment[] Alignments = new CellHorizontalAlignment[] {
			CellHorizontalAlignment.General, CellHorizontalAlignment.Left, CellHorizontalAlignment.Center, CellHorizontalAlignment.Right };

		public ColumnFormat(string sLine1, string sLine2, CellHorizontalAlignment alignment, FormatTypeItem format,
			bool bCompanyName, int nItemNumber, bool bAllowRelative, bool bRelativeEnabled)
		{
			InitializeComponent();
			m_ItemNumber = nItemNumber;
			txtLine1.Text = sLine1;
			txtLine2.Text = sLine2;

			foreach (object o in FormatTypeItem.FormatsArray)
				cmbFormat.Items.Add(o);
			// A null format selects Text; otherwise the entry is looked up through FindFormat by
			// the format's string form.
			string sFormat = format != null ? format.ToString() : "Text";
			cmbFormat.SelectedItem = FormatTypeItem.FindFormat(sFormat);

			foreach (CellHorizontalAlignment a in Alignments)
				cmbAlignment.Items.Add(a);
			// A value outside Alignments matches no item, so the index stays at -1 and the next
			// check picks General.
			cmbAlignment.SelectedItem = alignment;
			if (cmbAlignment.SelectedIndex < 0)
				cmbAlignment.SelectedIndex = 0;

			// With no format every option starts cleared, except the company-name box, which
			// starts checked.
			chkRedNegative.Checked = format != null && format.RRedNegative;
			chkWordWrap.Checked = format != null && format.WWrap;
			// Shown only when the caller allows relative values and enabled only when
			// bRelativeEnabled is also true.
			chkRelative.Visible = bAllowRelative;
			chkRelative.Enabled = bAllowRelative && bRelativeEnabled;
			chkRelative.Checked = format != null && format.Relative;
			chkFromPortfolio.Visible = bCompanyName;
			chkFromPortfolio.Checked = format == null || format.FromPortfolio;
			// Sets the enabled state for the initial format even if setting SelectedItem raised no
			// SelectedIndexChanged.
			UpdateOptions();
		}

		/// <summary>
		/// The format given by its pattern (an item's catalogue format); an unknown pattern is Text.
		/// </summary>
		public ColumnFormat(string sLine1, string sLine2, CellHorizontalAlignment alignment, string sFormat,
			bool bCompanyName, int nItemNumber, bool bAllowRelative, bool bRelativeEnabled)
			: this(sLine1, sLine2, alignment, FormatTypeItem.FindFormat(sFormat), bCompanyName, nItemNumber, bAllowRelative, bRelativeEnabled)
		{
		}

		public string Line1
		{
			get { return txtLine1.Text; }
		}

		public string Line2
		{
			get { return txtLine2.Text; }
		}

		public CellHorizontalAlignment Aligment
		{
			// Falls back to General when nothing is selected, so the cast never meets a null item.
			get { return cmbAlignment.SelectedIndex >= 0 ? (CellHorizontalAlignment)cmbAlignment.SelectedItem : CellHorizontalAlignment.General; }
		}

		public FormatTypeItem Format
		{
			// After OK this returns the object built at that moment; without OK, each read
			// reflects the controls as they are now.
			get { return m_Format ?? MakeFormat(); }
		}

		private FormatTypeItem MakeFormat()
		{
			// A null selection, or one that is not a FormatTypeItem, falls back to the Text entry.
			FormatTypeItem selected = cmbFormat.SelectedItem as FormatTypeItem ?? FormatTypeItem.FindFormat("Text");
			FormatTypeItem fmt = new FormatTypeItem(selected);
			fmt.SetRedWrap(chkRedNegative.Checked, chkWordWrap.Checked);
			// Only visibility is tested, not Enabled: a hidden relative box gives false and a
			// hidden company-name box gives true, whatever their Checked state.
			fmt.Relative = chkRelative.Visible && chkRelative.Checked;
			fmt.FromPortfolio = !chkFromPortfolio.Visible || chkFromPortfolio.Checked;
			return fmt;
		}

		/// <summary>
		/// Red negatives apply to number, currency and percent formats, word wrap to text formats.
		/// </summary>
		private void UpdateOptions()
		{
			FormatTypeItem selected = cmbFormat.SelectedItem as FormatTypeItem;
			chkRedNegative.Enabled = selected != null && selected.RedNegativeMakesSence;
			chkWordWrap.Enabled = selected != null && selected.IsText();
		}

		private void cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateOptions();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// cmdOK also carries DialogResult.OK, so this snapshot is what Format returns from
			// then on.
			m_Format = MakeFormat();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires cmbFormat's SelectedIndexChanged to UpdateOptions and makes OK and Cancel the
		/// Enter and Esc buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLine1 = new System.Windows.Forms.Label();
			this.txtLine1 = new System.Windows.Forms.TextBox();
			this.lblLine2 = new System.Windows.Forms.Label();
			this.txtLine2 = new System.Windows.Forms.TextBox();
			this.lblFormat = new System.Windows.Forms.Label();
			this.cmbFormat = new System.Windows.Forms.ComboBox();
			this.lblAlignment = new System.Windows.Forms.Label();
			this.cmbAlignment = new System.Windows.Forms.ComboBox();
			this.chkRedNegative = new System.Windows.Forms.CheckBox();
			this.chkWordWrap = new System.Windows.Forms.CheckBox();
			this.chkRelative = new System.Windows.Forms.CheckBox();
			this.chkFromPortfolio = new System.Windows.Forms.CheckBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLine1
			// 
			this.lblLine1.Location = new System.Drawing.Point(12, 15);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(90, 17);
			this.lblLine1.Text = "Header Line 1:";
			// 
			// txtLine1
			// 
			this.txtLine1.Location = new System.Drawing.Point(108, 12);
			this.txtLine1.Name = "txtLine1";
			this.txtLine1.Size = new System.Drawing.Size(200, 20);
			this.txtLine1.TabIndex = 0;
			// 
			// lblLine2
			// 
			this.lblLine2.Location = new System.Drawing.Point(12, 41);
			this.lblLine2.Name = "lblLine2";
			this.lblLine2.Size = new System.Drawing.Size(90, 17);
			this.lblLine2.Text = "Header Line 2:";
			// 
			// txtLine2
			// 
			this.txtLine2.Location = new System.Drawing.Point(108, 38);
			this.txtLine2.Name = "txtLine2";
			this.txtLine2.Size = new System.Drawing.Size(200, 20);
			this.txtLine2.TabIndex = 1;
			// 
			// lblFormat
			// 
			this.lblFormat.Location = new System.Drawing.Point(12, 68);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(90, 17);
			this.lblFormat.Text = "Format:";
			// 
			// cmbFormat
			// 
			this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFormat.Location = new System.Drawing.Point(108, 65);
			this.cmbFormat.Name = "cmbFormat";
			this.cmbFormat.Size = new System.Drawing.Size(200, 21);
			this.cmbFormat.TabIndex = 2;
			this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_SelectedIndexChanged);
			// 
			// lblAlignment
			// 
			this.lblAlignment.Location = new System.Drawing.Point(12, 95);
			this.lblAlignment.Name = "lblAlignment";
			this.lblAlignment.Size = new System.Drawing.Size(90, 17);
			this.lblAlignment.Text = "Alignment:";
			// 
			// cmbAlignment
			// 
			this.cmbAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlignment.Location = new System.Drawing.Point(108, 92);
			this.cmbAlignment.Name = "cmbAlignment";
			this.cmbAlignment.Size = new System.Drawing.Size(200, 21);
			this.cmbAlignment.TabIndex = 3;
			// 
			// chkRedNegative
			// 
			this.chkRedNegative.Location = new System.Drawing.Point(108, 120);
			this.chkRedNegative.Name = "chkRedNegative";
			this.chkRedNegative.Size = new System.Drawing.Size(200, 20);
			this.chkRedNegative.TabIndex = 4;
			this.chkRedNegative.Text = "Negative values in red";
			// 
			// chkWordWrap
			// 
			this.chkWordWrap.Location = new System.Drawing.Point(108, 143);
			this.chkWordWrap.Name = "chkWordWrap";
			this.chkWordWrap.Size = new System.Drawing.Size(200, 20);
			this.chkWordWrap.TabIndex = 5;
			this.chkWordWrap.Text = "Word wrap";
			// 
			// chkRelative
			// 
			this.chkRelative.Location = new System.Drawing.Point(108, 166);
			this.chkRelative.Name = "chkRelative";
			this.chkRelative.Size = new System.Drawing.Size(200, 20);
			this.chkRelative.TabIndex = 6;
			this.chkRelative.Text = "Relative to benchmark";
			// 
			// chkFromPortfolio
			// 
			this.chkFromPortfolio.Location = new System.Drawing.Point(108, 189);
			this.chkFromPortfolio.Name = "chkFromPortfolio";
			this.chkFromPortfolio.Size = new System.Drawing.Size(200, 20);
			this.chkFromPortfolio.TabIndex = 7;
			this.chkFromPortfolio.Text = "Name from portfolio";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(152, 220);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 8;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(233, 220);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 9;
			this.cmdCancel.Text = "Cancel";
			// 
			// ColumnFormat
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(322, 256);
			this.Controls.Add(this.lblLine1);
			this.Controls.Add(this.txtLine1);
			this.Controls.Add(this.lblLine2);
			this.Controls.Add(this.txtLine2);
			this.Controls.Add(this.lblFormat);
			this.Controls.Add(this.cmbFormat);
			this.Controls.Add(this.lblAlignment);
			this.Controls.Add(this.cmbAlignment);
			this.Controls.Add(this.chkRedNegative);
			this.Controls.Add(this.chkWordWrap);
			this.Controls.Add(this.chkRelative);
			this.Controls.Add(this.chkFromPortfolio);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColumnFormat";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Column Format";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
