/*
 * Shows a fixed-size dialog that lists code and name pairs from one of four lookup tables in
 * CommonFunctions so the user can pick one. FillList chooses the table by SubType, sets the window
 * title, orders the entries by key in a SortedList and adds one row per entry, leaving out names
 * equal to "UNCLASSIFIED" or "INDICES". Selecting a row copies its code and name into the public
 * fields and enables OK, so a caller reads them once the dialog returns OK. Rows only appear after
 * FillList runs, and each call replaces the previous contents.
 */
namespace DorteRo.commonGUI
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DorteRo.commonManagement;

	/// <summary>
	/// Summary description for CompareSubList.
	/// </summary>
	public class CompareSubList : System.Windows.Forms.Form
	{
		public enum SubType
		{
			sector,
			subindustry,
			mindustry,
			gsector
		};

		/// <summary>
		/// Name column of the selected row; null until a row is first selected.
		/// </summary>
		public string name;
		/// <summary>
		/// Code column of the selected row; null until a row is first selected.
		/// </summary>
		public string code;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView subList;
		private System.Windows.Forms.ColumnHeader Title;
		private System.Windows.Forms.ColumnHeader Code;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		public CompareSubList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void FillList(SubType type)
		{
			SortedList	sl = new SortedList();

			subList.Items.Clear();

			switch (type)
			{
				case SubType.gsector:
					this.Text = "G Sector Groups";
					foreach (System.Collections.DictionaryEntry pair in CommonFunctions.GSector)
					{
						// Keys are right-aligned to three characters, so a key 7 becomes "  7" and
						// keys of up to three digits order by value in the SortedList. Add throws
						// if two keys format to the same string, and the cast throws if a value is
						// not a string.
						sl.Add(string.Format("{0,3}", pair.Key), (string)pair.Value);
					}
					break;
				case SubType.sector:
					this.Text = "Dorvera Expanded Sector Groups";
					foreach (System.Collections.DictionaryEntry pair in CommonFunctions.XSector)
					{
						sl.Add(string.Format("{0,3}", pair.Key), (string)pair.Value);
					}
					break;
				case SubType.subindustry:
					this.Text = "Dorvera Expanded Industry Groups";
					foreach (System.Collections.DictionaryEntry pair in CommonFunctions.XIndustry)
					{
						sl.Add(string.Format("{0,3}", pair.Key), (string)pair.Value);
					}
					break;
				case SubType.mindustry:
					this.Text = "Dorvera Medium Aggregate Industry Groups";
					foreach (System.Collections.DictionaryEntry pair in CommonFunctions.MIndustry)
					{
						sl.Add(string.Format("{0,3}", pair.Key), (string)pair.Value);
					}
					break;
			}

			foreach (System.Collections.DictionaryEntry pair in sl)
			{
				// Trim drops the padding added for sorting. Code and name are joined with a tab
				// for AddListItem to split again, so a name that itself contains a tab gives more
				// than two parts and its row is dropped.
				this.AddListItem(((string)pair.Key).Trim() + "\t" + (string)pair.Value);
			}
		}

		private void AddListItem(string line)
		{
			ListViewItem	item	= null;
			string[]		parts	= line.Split('\t');

			// Only well-formed lines are shown, and the two filtered names are compared
			// case-insensitively after trimming.
			if
			(
				(parts.Length == 2) &&
				(string.CompareOrdinal(parts[1].Trim().ToUpper(), "UNCLASSIFIED") != 0) &&
				(string.CompareOrdinal(parts[1].Trim().ToUpper(), "INDICES") != 0)
			)
			{
				item = new ListViewItem(parts[0].Trim());
				item.SubItems.Add(parts[1].Trim());
				subList.Items.Add(item);
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// With the form shown by ShowDialog, setting DialogResult is enough to close it.
			DialogResult	= DialogResult.OK;
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			DialogResult	= DialogResult.Cancel;
			this.Close();
		}

		private void subList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Deselecting fires this event with no selection, and then the fields and the OK
			// button keep their previous state.
			if (subList.SelectedItems.Count > 0)
			{
				name			= subList.SelectedItems[0].SubItems[1].Text;
				code			= subList.SelectedItems[0].Text;
				button1.Enabled	= true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareSubList));
			this.subList = new System.Windows.Forms.ListView();
			this.Code = new System.Windows.Forms.ColumnHeader();
			this.Title = new System.Windows.Forms.ColumnHeader();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// subList
			// 
			this.subList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.Code,
																					  this.Title});
			this.subList.FullRowSelect = true;
			this.subList.GridLines = true;
			this.subList.LabelWrap = false;
			this.subList.Location = new System.Drawing.Point(12, 12);
			this.subList.MultiSelect = false;
			this.subList.Name = "subList";
			this.subList.Size = new System.Drawing.Size(365, 262);
			this.subList.TabIndex = 1;
			this.subList.UseCompatibleStateImageBehavior = false;
			this.subList.View = System.Windows.Forms.View.Details;
			this.subList.SelectedIndexChanged += new System.EventHandler(this.subList_SelectedIndexChanged);
			// 
			// Code
			// 
			this.Code.Text = "Code";
			this.Code.Width = 83;
			// 
			// Title
			// 
			this.Title.Text = "Name";
			this.Title.Width = 230;
			// 
			// button1
			// 
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(226, 283);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(303, 283);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// CompareSubList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(389, 315);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.subList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CompareSubList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
        #endregion
    }
}
