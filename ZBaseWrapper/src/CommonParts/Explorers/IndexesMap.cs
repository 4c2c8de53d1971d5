/*
 * Lets the user pick one index from the shared indexes table. Init fills a single-select, sorted
 * list; selecting a row enables OK; after the dialog closes, the caller reads Ticker and IndexName
 * from the selection still in the list. Nothing fills the list in the constructor, so Init must
 * run before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZBaseWrapper.CommonParts.Explorers
{
	/// <summary>
	/// Index picker: lists the indexes of CommonFunctions.indexesTable (Ticker, Name); OK gives the
	/// chosen one in Ticker and IndexName.
	/// </summary>
	public class IndexesMap : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewIndexes;
		private System.Windows.Forms.ColumnHeader columnHeaderTicker;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public IndexesMap()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Ticker of the chosen index, null while none is chosen.
		/// </summary>
		public string Ticker
		{
			get { return this.listViewIndexes.SelectedItems.Count == 0 ? null : this.listViewIndexes.SelectedItems[0].Text; }
		}

		/// <summary>
		/// Name of the chosen index, null while none is chosen.
		/// </summary>
		public string IndexName
		{
			// SubItems[1] always exists because Init gives every item two texts, using an empty
			// name when none is available.
			get { return this.listViewIndexes.SelectedItems.Count == 0 ? null : this.listViewIndexes.SelectedItems[0].SubItems[1].Text; }
		}

		/// <summary>
		/// Fills the list from CommonFunctions.indexesTable; without that table the list stays empty.
		/// </summary>
		public void Init()
		{
			this.listViewIndexes.Items.Clear();
			DataTable table = CommonFunctions.indexesTable;
			if(table == null || !table.Columns.Contains("Ticker"))
			{
				return;
			}
			// The empty filter keeps every row, and the sort puts items in ticker order.
			foreach(DataRow row in table.Select("", "Ticker ASC"))
			{
				// A missing Name column and a DBNull value both become an empty string, so no item
				// lacks its second column.
				string name = table.Columns.Contains("Name") && !(row["Name"] is DBNull) ? row["Name"].ToString() : string.Empty;
				this.listViewIndexes.Items.Add(new ListViewItem(new string[] { row["Ticker"].ToString(), name }));
			}
		}

		private void InitializeComponent()
		{
			this.listViewIndexes = new System.Windows.Forms.ListView();
			this.columnHeaderTicker = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewIndexes
			// 
			this.listViewIndexes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderTicker,
				this.columnHeaderName});
			this.listViewIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewIndexes.FullRowSelect = true;
			this.listViewIndexes.HideSelection = false;
			this.listViewIndexes.MultiSelect = false;
			this.listViewIndexes.Name = "listViewIndexes";
			this.listViewIndexes.TabIndex = 0;
			this.listViewIndexes.View = System.Windows.Forms.View.Details;
			this.listViewIndexes.SelectedIndexChanged += new System.EventHandler(this.listViewIndexes_SelectedIndexChanged);
			this.listViewIndexes.DoubleClick += new System.EventHandler(this.listViewIndexes_DoubleClick);
			// 
			// columnHeaderTicker
			// 
			this.columnHeaderTicker.Text = "Ticker";
			this.columnHeaderTicker.Width = 100;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Index";
			this.columnHeaderName.Width = 300;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Height = 36;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(254, 6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 24);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(335, 6);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 24);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			// 
			// IndexesMap
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(420, 360);
			this.Controls.Add(this.listViewIndexes);
			this.Controls.Add(this.panelButtons);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "IndexesMap";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Indexes";
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void listViewIndexes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// OK starts disabled and stays enabled only while a row is selected.
			this.buttonOK.Enabled = this.listViewIndexes.SelectedItems.Count != 0;
		}

		private void listViewIndexes_DoubleClick(object sender, EventArgs e)
		{
			if(this.listViewIndexes.SelectedItems.Count != 0)
			{
				// On a modal form, setting DialogResult closes it, so double-clicking a row acts
				// like OK; the check ignores double-clicks that leave nothing selected.
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
