/*
 * Builds and edits custom views made of four screen parts, each bound to one navigation item or to
 * none, plus a name and a horizontal or vertical layout. Init fills the four choice lists from the
 * element table of the stock ticker navigation. For an existing file, Init also reads it into
 * customViewDescription and selects the stored items. Save fills one customView row and four
 * element rows in a data set shaped by the embedded CustomViewDescription.xsd, then writes it as
 * XML under the user's root folder. Init must run before Save, because Save reads the choices and
 * reuses the mainGUID kept in customViewDescription.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DorteRo.Constants;
using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// The custom view designer: a name and up to four views (top left, top right, bottom left,
	/// bottom right) chosen from the navigation items that may be used in custom views. Save
	/// writes the view as a *.vws file (CustomViewDescription.xsd) into the user's CustomViews
	/// folder.
	/// </summary>
	public class CustomViewsDesign : System.Windows.Forms.Form
	{
		public enum OpenAsChart
		{
			None,
			FourPanelChart,
			FourPanelChartEconomic,
			InteractiveChart,
			InteractiveEconomicChart
		};

		public MainForm mainForm = null;
		public OpenAsChart openAs = OpenAsChart.None;
		/// <summary>
		/// Holds the description read by Init or written by Save; the next Save reuses its
		/// mainGUID.
		/// </summary>
		public DataSet customViewDescription = null;
		/// <summary>
		/// The file written by Save, or null.
		/// </summary>
		public string savedPath = null;

		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.CheckBox checkBoxVertical;
		private System.Windows.Forms.Label[] labelsPart = new System.Windows.Forms.Label[4];
		private System.Windows.Forms.ComboBox[] comboBoxesPart = new System.Windows.Forms.ComboBox[4];
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// These prefixes build column names: "topLeft" gives topLeftGUID, topLeftVisible and
		/// topLeftContent. The index order matches comboBoxesPart and partCaptions.
		/// </summary>
		private static readonly string[] partNames = { "topLeft", "topRight", "bottomLeft", "bottomRight" };
		private static readonly string[] partCaptions = { "Top left", "Top right", "Bottom left", "Bottom right" };

		/// <summary>
		/// One entry in a choice list: guid is the item's mainGUID, and it is empty for "(none)".
		/// </summary>
		private class PartItem
		{
			public string guid;
			public string title;
			public override string ToString() { return title; }
		}

		public CustomViewsDesign()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A file-name friendly form of a name: characters that a file name cannot hold become
		/// '_'.
		/// </summary>
		public static string CleanUpName(string name)
		{
			if (name == null)
			{
				return string.Empty;
			}
			// The name is trimmed first and every invalid character becomes '_'. For example, "
			// a:b? " becomes "a_b_".
			StringBuilder sb = new StringBuilder(name.Trim());
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				sb.Replace(c, '_');
			}
			sb.Replace('\\', '_').Replace('/', '_').Replace(':', '_').Replace('*', '_').Replace('?', '_')
				.Replace('"', '_').Replace('<', '_').Replace('>', '_').Replace('|', '_');
			return sb.ToString();
		}

		/// <summary>
		/// The name shown in menus for a title typed by the user (trimmed, inner runs of blanks
		/// made single).
		/// </summary>
		public static string ConvertTitleToDispName(string title)
		{
			if (title == null)
			{
				return string.Empty;
			}
			// For example, "  Q1   Review " becomes "Q1 Review".
			return System.Text.RegularExpressions.Regex.Replace(title.Trim(), @"\s+", " ");
		}

		/// <summary>
		/// The file name (with .vws) for a title.
		/// </summary>
		public static string ConvertTitleToFileName(string title)
		{
			// For example, "A/B  plan" first becomes "A/B plan" and then "A_B plan.vws".
			return CleanUpName(ConvertTitleToDispName(title)) + ".vws";
		}

		/// <summary>
		/// Fills the choice of views; an existing view file (path) is loaded for editing.
		/// </summary>
		public void Init(string path)
		{
			if (mainForm == null)
			{
				mainForm = CommonFunctions.main;
			}
			ArrayList parts = new ArrayList();
			// "(none)" sits at index 0, is the default for every part and saves as an empty GUID.
			PartItem none = new PartItem();
			none.guid = string.Empty;
			none.title = "(none)";
			parts.Add(none);
			DataTable elements = mainForm.navigationManagerForStockTickers.navigationDoc.Tables["element"];
			foreach (DataRow row in elements.Rows)
			{
				string execute = row["executeElementInd"] as string;
				string keyOfHolder = row["keyOfHolder"] as string;
				// A row is skipped when its executeElementInd is missing or "000", its holder is
				// empty or "MainWindow", it is flagged "0" for custom views, or it is hidden. A
				// DBNull flag reads as null through 'as', so a row with no useInCustomView or
				// hiddenElement value is kept.
				if (execute == null || execute == "000" || keyOfHolder == null || keyOfHolder.Length == 0 || keyOfHolder == "MainWindow"
					|| (row["useInCustomView"] as string) == "0" || (row["hiddenElement"] as string) == "1")
				{
					continue;
				}
				PartItem item = new PartItem();
				item.guid = (string)row["mainGUID"];
				// Each item is shown as "group - display name".
				item.title = string.Format("{0} - {1}", row["groupName"], row["displayName"]);
				parts.Add(item);
			}
			foreach (ComboBox combo in comboBoxesPart)
			{
				combo.Items.Clear();
				// All four lists get the same item objects in the same order, so index j means the
				// same item in every list.
				combo.Items.AddRange(parts.ToArray());
				combo.SelectedIndex = 0;
			}

			// The description is reset so that a new view has no rows and Save creates a fresh
			// mainGUID.
			customViewDescription = NewDescription();
			if (path != null && File.Exists(path))
			{
				// IgnoreSchema keeps the schema loaded by NewDescription, and data that does not
				// fit it is dropped.
				customViewDescription.ReadXml(path, XmlReadMode.IgnoreSchema);
				DataRow row = customViewDescription.Tables["customView"].Rows[0];
				textBoxName.Text = row["displayName"] as string;
				checkBoxVertical.Checked = (row["orientation"] as string) == "V";
				for (int i = 0; i < 4; i++)
				{
					// Selects the entry whose guid matches the stored one. An empty stored GUID
					// selects "(none)", and a GUID that is no longer listed leaves "(none)"
					// selected.
					string guid = row[partNames[i] + "GUID"] as string;
					for (int j = 0; j < comboBoxesPart[i].Items.Count; j++)
					{
						if (((PartItem)comboBoxesPart[i].Items[j]).guid == guid)
						{
							comboBoxesPart[i].SelectedIndex = j;
						}
					}
				}
			}
		}

		private static DataSet NewDescription()
		{
			DataSet description = new DataSet();
			System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			// Each call returns a new, empty data set with the tables of the embedded schema.
			using (Stream stream = thisExe.GetManifestResourceStream("DorteRo.commonManagement.CustomViewDescription.xsd"))
			{
				description.ReadXmlSchema(stream);
			}
			return description;
		}

		/// <summary>
		/// Builds the description of the view from the choices and writes it to the user's
		/// CustomViews folder. Returns the file, or null when nothing was chosen.
		/// </summary>
		public string Save()
		{
			string title = ConvertTitleToDispName(textBoxName.Text);
			if (title.Length == 0)
			{
				MessageBox.Show("Please enter a name for the custom view.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return null;
			}
			DataSet description = NewDescription();
			DataTable customView = description.Tables["customView"];
			DataRow row = customView.NewRow();
			foreach (DataColumn column in customView.Columns)
			{
				// Every column starts as an empty string so that no column is written as null.
				row[column] = string.Empty;
			}
			// A new view gets "Name" followed by the 32 hex digits of a new Guid; an edited view
			// keeps its stored mainGUID.
			string mainGuid = "Name" + Guid.NewGuid().ToString("N");
			if (customViewDescription != null && customViewDescription.Tables["customView"].Rows.Count > 0)
			{
				string oldGuid = customViewDescription.Tables["customView"].Rows[0]["mainGUID"] as string;
				if (oldGuid != null && oldGuid.Length > 0)
				{
					mainGuid = oldGuid;
				}
			}
			// These fixed values make the row an item of the "Custom Views" group shown by
			// CustomViewHolder. Because useInCustomView is "0", the view is not offered as a part
			// of another view.
			row["ind"] = "000";
			row["executeElementInd"] = "000";
			row["parentInd"] = "000";
			row["level"] = "2";
			row["kind"] = CommonFunctions.TYPE_ITEM;
			row["displayName"] = title;
			row["groupName"] = "Custom Views";
			row["mainGUID"] = mainGuid;
			row["active"] = "1";
			row["hiddenElement"] = "0";
			row["displayInSideNavigation"] = "1";
			row["keyOfHolder"] = "CustomViewHolder";
			row["initStateKey"] = "CustomView";
			row["keyOfContextPresentation"] = "KeyStats";
			row["exportToExcel"] = "1";
			row["useInReport"] = "1";
			row["useInChartBook"] = "1";
			row["useInCustomView"] = "0";
			row["mainChartScale"] = CommonFunctions.MAIN_CHART_SCALE_LINEAR;
			row["mainChartMin"] = "0";
			row["mainChartMax"] = "0";
			row["activeForETF"] = "0";
			row["activeForMF"] = "0";
			row["activeForComposite"] = "0";
			row["activeForCompany"] = "1";
			row["median"] = "0";
			row["mean"] = "0";
			row["regression"] = "0";
			row["entitlement"] = "All";
			row["localDefaultPage"] = "0";
			// "V" when the vertical box is checked and "H" otherwise, which is the letter Init
			// reads back.
			row["orientation"] = checkBoxVertical.Checked ? "V" : "H";
			bool any = false;
			for (int i = 0; i < 4; i++)
			{
				PartItem item = comboBoxesPart[i].SelectedItem as PartItem;
				string guid = (item == null) ? string.Empty : item.guid;
				row[partNames[i] + "GUID"] = guid;
				// Example: with top left chosen and the other three set to "(none)", topLeft gets
				// the GUID, Visible "1" and Content "Chart". The other three get an empty GUID,
				// "0" and "NONE".
				row[partNames[i] + "Visible"] = guid.Length > 0 ? "1" : "0";
				row[partNames[i] + "Content"] = guid.Length > 0 ? "Chart" : "NONE";
				any = any || guid.Length > 0;
			}
			// Nothing is written when all four parts are "(none)".
			if (!any)
			{
				MessageBox.Show("Please choose at least one view.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return null;
			}
			customView.Rows.Add(row);
			// One element row is added per place, each with only topLeftVisible set to "1".
			foreach (string place in new string[] { "TopLeft", "TopRight", "BottomLeft", "BottomRight" })
			{
				DataRow part = description.Tables["element"].NewRow();
				part["place"] = place;
				part["topLeftVisible"] = "1";
				part["topRightVisible"] = "0";
				part["bottomLeftVisible"] = "0";
				part["bottomRightVisible"] = "0";
				description.Tables["element"].Rows.Add(part);
			}
			// CreateDirectory creates the folder when it is missing and does nothing when it
			// already exists.
			string folder = string.Format("{0}\\CustomViews", ConstantsHolder.userRootDir);
			Directory.CreateDirectory(folder);
			// The file name comes from the view name alone. A view saved under the same name
			// overwrites that file, while a renamed view goes to a new file and the file read by
			// Init stays in place.
			string path = string.Format("{0}\\{1}", folder, ConvertTitleToFileName(title));
			description.WriteXml(path);
			// The written data is kept so that a later Save reuses the same mainGUID.
			customViewDescription = description;
			return path;
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			savedPath = Save();
			// A null result means Save has already shown a message, so the dialog stays open.
			if (savedPath != null)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// The four parts are laid out in a loop 30 pixels apart, with the lists at y 44, 74, 104
		/// and 134 and tab order 1 to 4 after the name.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.checkBoxVertical = new System.Windows.Forms.CheckBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(90, 20);
			this.labelName.Text = "Name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(108, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(360, 20);
			this.textBoxName.TabIndex = 0;
			// 
			// labelsPart / comboBoxesPart
			// 
			for (int i = 0; i < 4; i++)
			{
				this.labelsPart[i] = new System.Windows.Forms.Label();
				this.labelsPart[i].Location = new System.Drawing.Point(12, 47 + i * 30);
				this.labelsPart[i].Name = "label" + partNames[i];
				this.labelsPart[i].Size = new System.Drawing.Size(90, 20);
				this.labelsPart[i].Text = partCaptions[i] + ":";
				this.comboBoxesPart[i] = new System.Windows.Forms.ComboBox();
				this.comboBoxesPart[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBoxesPart[i].Location = new System.Drawing.Point(108, 44 + i * 30);
				this.comboBoxesPart[i].Name = "comboBox" + partNames[i];
				this.comboBoxesPart[i].Size = new System.Drawing.Size(360, 21);
				this.comboBoxesPart[i].TabIndex = 1 + i;
				this.Controls.Add(this.labelsPart[i]);
				this.Controls.Add(this.comboBoxesPart[i]);
			}
			// 
			// checkBoxVertical
			// 
			this.checkBoxVertical.Location = new System.Drawing.Point(108, 164);
			this.checkBoxVertical.Name = "checkBoxVertical";
			this.checkBoxVertical.Size = new System.Drawing.Size(200, 20);
			this.checkBoxVertical.TabIndex = 5;
			this.checkBoxVertical.Text = "Vertical layout";
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(312, 196);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 6;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(393, 196);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// CustomViewsDesign
			// 
			this.AcceptButton = this.buttonSave;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 230);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.checkBoxVertical);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomViewsDesign";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Design Custom View";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
