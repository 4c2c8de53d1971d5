/*
 * Shows a modal dialog for picking one code of one industry kind. Picking a kind in the combo box
 * refills the list from the matching table, sorted by name. OK, or a double-click on the list,
 * copies the chosen entry into the public result fields and closes the dialog with OK. The three
 * static arrays run in parallel by combo position, so their order must stay the same.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Chooses an industry aggregate: the kind (G sector, sector, industry, sub-industry) and one
	/// of its codes from the lists loaded at start (CommonFunctions.GSector, XSector, MIndustry,
	/// XIndustry). The result: selectedType (GSECT, SECT, MIND, XIND), selectedCode,
	/// selectedName and selectedAggTicker (GS..M, ZS..M, ZI..M, ZSI..M).
	/// </summary>
	public class IndustryExplorer : System.Windows.Forms.Form
	{
		public MainForm mainForm = null;
		public bool asCompare = false;
		/// <summary>
		/// The result fields are written only on OK. After Cancel they keep these defaults, and
		/// "MIND" matches the combo default of index 2.
		/// </summary>
		public string selectedType = "MIND";
		public string selectedCode = string.Empty;
		public string selectedName = string.Empty;
		public string selectedAggTicker = string.Empty;

		private class Entry
		{
			public string code;
			public string name;
			public override string ToString() { return string.Format("{0} ({1})", name, code); }
		}

		private static readonly string[] types = { "GSECT", "SECT", "MIND", "XIND" };
		private static readonly string[] typeCaptions = { "G Sector", "Sector", "Industry", "SubIndustry" };
		private static readonly string[] prefixes = { "GS", "ZS", "ZI", "ZSI" };

		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.ListBox listBoxCodes;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public IndustryExplorer()
		{
			InitializeComponent();
			comboBoxType.Items.AddRange(typeCaptions);
			// The handler is wired in InitializeComponent, so setting the index here already fills
			// the list with the industry table.
			comboBoxType.SelectedIndex = 2;
		}

		/// <summary>
		/// Index 2 and any other unmatched index fall back to MIndustry.
		/// </summary>
		private static Hashtable ListOf(int typeIndex)
		{
			switch (typeIndex)
			{
				case 0: return CommonFunctions.GSector;
				case 1: return CommonFunctions.XSector;
				case 3: return CommonFunctions.XIndustry;
				default: return CommonFunctions.MIndustry;
			}
		}

		/// <summary>
		/// The aggregate ticker of a code of the given kind.
		/// </summary>
		public static string AggregateTicker(string type, string code)
		{
			int index = Array.IndexOf(types, type);
			// Example: type "SECT" is index 1, so code "45" gives "ZS" + "45" + "M" = "ZS45M". An
			// unknown type uses "ZI".
			return (index < 0 ? "ZI" : prefixes[index]) + code + "M";
		}

		private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			listBoxCodes.Items.Clear();
			List<Entry> entries = new List<Entry>();
			foreach (DictionaryEntry item in ListOf(comboBoxType.SelectedIndex))
			{
				Entry entry = new Entry();
				entry.code = item.Key.ToString();
				// A null value makes the code serve as the name, which shows as "45 (45)".
				entry.name = item.Value == null ? entry.code : item.Value.ToString();
				entries.Add(entry);
			}
			entries.Sort(delegate(Entry a, Entry b) { return string.Compare(a.name, b.name, StringComparison.OrdinalIgnoreCase); });
			listBoxCodes.Items.AddRange(entries.ToArray());
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Entry entry = listBoxCodes.SelectedItem as Entry;
			// A double-click or OK with nothing selected leaves the dialog open.
			if (entry == null)
			{
				return;
			}
			selectedType = types[comboBoxType.SelectedIndex];
			selectedCode = entry.code;
			selectedName = entry.name;
			selectedAggTicker = AggregateTicker(selectedType, entry.code);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.listBoxCodes = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(12, 12);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(360, 21);
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
			this.listBoxCodes.Location = new System.Drawing.Point(12, 40);
			this.listBoxCodes.Name = "listBoxCodes";
			this.listBoxCodes.Size = new System.Drawing.Size(360, 290);
			this.listBoxCodes.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.Location = new System.Drawing.Point(216, 340);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(297, 340);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 374);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.comboBoxType, this.listBoxCodes, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IndustryExplorer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Industry Explorer";
			this.ResumeLayout(false);
		}
	}
}
