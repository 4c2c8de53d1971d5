/*
 * Edits a pitch book as a list of Page entries, each holding the action and context XML of one
 * view. Load parses an existing description into the title, description, orientation and list, and
 * "Add current view" appends the view the main window's execute manager shows now.
 * GetChartBookDescription writes the fields and pages back into one ChartBook XML string. OK hands
 * that string and the folder name to the chart book manager for the chosen data set and then
 * saves. The caller sets the public fields before showing the form and reads chartBookId,
 * subGroupId and needRefreshList after it closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Creates or edits a pitch book (a named list of views with a context): title, description,
	/// orientation, views per page, and the views. "Add current view" takes the view shown in
	/// the main window. OK stores the book in the user's (or the shared) pitch book data set
	/// and saves it; needRefreshList then tells the caller to read the list again.
	/// chartBookDescription has the form written by ChartBooksManagement.CreateDescriptionFromNavigation.
	/// </summary>
	public class CreateEditChartBook : System.Windows.Forms.Form
	{
		/// <summary>
		/// When the caller leaves this null, Load falls back to CommonFunctions.main.
		/// </summary>
		public MainForm mainForm = null;
		public string chartBookDescription = null;
		/// <summary>
		/// Only the value "Shared" makes OK store into the shared data set; any other value stores
		/// into the user's own set.
		/// </summary>
		public string groupName = "User";
		/// <summary>
		/// Both ids start at -1 and are passed by ref to AddUpdateChartBookByNameAndIndex; the
		/// values it hands back are copied here only when the store succeeds.
		/// </summary>
		public long subGroupId = -1;
		public long chartBookId = -1;
		public bool openOnRunTime = false;
		public string runTimeMainGuid = null;
		/// <summary>
		/// Set only after the book has been both stored and saved.
		/// </summary>
		public bool needRefreshList = false;

		/// <summary>
		/// Holds one view of the book, and ToString returns title so the list box can display it.
		/// The action and context markup are stored with every '&amp;' written as the word
		/// "ampersand", both when added here and when read back in Load.
		/// </summary>
		private class Page
		{
			public string actionXml;
			public string contextXml;
			public string title;
			public override string ToString() { return title; }
		}

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelSubGroup;
		private System.Windows.Forms.TextBox textBoxSubGroup;
		private System.Windows.Forms.CheckBox checkBoxLandscape;
		private System.Windows.Forms.ListBox listBoxPages;
		private System.Windows.Forms.Button buttonAddCurrent;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public CreateEditChartBook()
		{
			InitializeComponent();
		}

		private static string InnerXmlOf(XmlNode node, string name)
		{
			// A missing child yields an empty string. For example, a description with no
			// Orientation element reads as "", so the Landscape box stays unchecked.
			XmlNode child = node.SelectSingleNode(name);
			return child == null ? string.Empty : child.InnerXml;
		}

		private void CreateEditChartBook_Load(object sender, EventArgs e)
		{
			if (mainForm == null)
			{
				mainForm = CommonFunctions.main;
			}
			// The folder box gets this name on every load, including when an existing book is
			// opened for editing.
			textBoxSubGroup.Text = "My Pitch Books";
			// With no description, the form opens as a new, empty book.
			if (chartBookDescription == null || chartBookDescription.Length == 0)
			{
				return;
			}
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(chartBookDescription);
			XmlNode book = doc.SelectSingleNode("ChartBook");
			textBoxTitle.Text = InnerXmlOf(book, "Title");
			textBoxDescription.Text = InnerXmlOf(book, "Description");
			checkBoxLandscape.Checked = InnerXmlOf(book, "Orientation") == "Landscape";
			foreach (XmlNode item in book.SelectNodes("Items/Item"))
			{
				Page page = new Page();
				// InnerXml keeps the stored markup unchanged, including the "ampersand" words, so
				// GetChartBookDescription writes it back exactly as it was read.
				page.actionXml = InnerXmlOf(item, "Action");
				page.contextXml = InnerXmlOf(item, "Context");
				XmlNode title = item.SelectSingleNode("Action/ActionDescription/title");
				// Only the displayed title has the word turned back into '&'. For example, a
				// stored "RampersandD" shows as "R&D", and an item with no title shows "View".
				page.title = title == null ? "View" : title.InnerText.Replace("ampersand", "&");
				listBoxPages.Items.Add(page);
			}
		}

		/// <summary>
		/// The description of the book as edited.
		/// </summary>
		public string GetChartBookDescription(bool forPrint)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<ChartBook>");
			// Title and description are typed text and get escaped, whereas action and context are
			// inserted as markup.
			sb.AppendFormat("<Title>{0}</Title>", System.Security.SecurityElement.Escape(textBoxTitle.Text.Trim()));
			sb.AppendFormat("<Description>{0}</Description>", System.Security.SecurityElement.Escape(textBoxDescription.Text.Trim()));
			sb.AppendFormat("<Orientation>{0}</Orientation>", checkBoxLandscape.Checked ? "Landscape" : "Portrait");
			// These values are fixed. There is one view per page, and every item is printed with
			// median, mean and regression off, with empty View and OutRequest.
			sb.Append("<CountPerPage>1</CountPerPage>");
			sb.Append("<Items>");
			foreach (Page page in listBoxPages.Items)
			{
				sb.Append("<Item>");
				sb.AppendFormat("<Action>{0}</Action>", page.actionXml);
				sb.AppendFormat("<Context>{0}</Context>", page.contextXml);
				sb.Append("<View></View>");
				sb.Append("<OutRequest></OutRequest>");
				sb.Append("<Print>1</Print><Median>0</Median><Mean>0</Mean><Regression>0</Regression>");
				sb.Append("</Item>");
			}
			// ItemsCount is written after the items and equals the number of entries in the list.
			sb.AppendFormat("<ItemsCount>{0}</ItemsCount>", listBoxPages.Items.Count);
			sb.Append("</Items>");
			sb.Append("</ChartBook>");
			return sb.ToString();
		}

		private void buttonAddCurrent_Click(object sender, EventArgs e)
		{
			BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
			// Nothing is added unless a view with a holder and an action is shown.
			if (contextControl == null || contextControl.holder == null || contextControl.holder.action == null)
			{
				return;
			}
			Page page = new Page();
			// Every '&' is replaced by the word "ampersand" before the markup is kept.
			page.actionXml = contextControl.holder.action.AsString().Replace("&", "ampersand");
			page.contextXml = contextControl.context.AsString().Replace("&", "ampersand");
			page.title = contextControl.holder.action.title;
			listBoxPages.Items.Add(page);
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so the click then does nothing.
			if (listBoxPages.SelectedIndex >= 0)
			{
				listBoxPages.Items.RemoveAt(listBoxPages.SelectedIndex);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The title must be non-blank after trimming and at least one view must be listed;
			// otherwise the dialog stays open.
			if (textBoxTitle.Text.Trim().Length == 0 || listBoxPages.Items.Count == 0)
			{
				MessageBox.Show("A pitch book needs a title and at least one view.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DataSet dataSet = (groupName == "Shared") ? mainForm.dataSetSharedChartBooks : mainForm.dataSetLocalChartBooks;
			// Local copies are passed so the fields change only when the store succeeds. If it
			// returns false, the dialog stays open and the fields are unchanged.
			long subGroup = subGroupId;
			long book = chartBookId;
			if (mainForm.chartBookDBManager.AddUpdateChartBookByNameAndIndex(textBoxSubGroup.Text.Trim(), ref subGroup, ref book, GetChartBookDescription(false), dataSet))
			{
				subGroupId = subGroup;
				chartBookId = book;
				mainForm.chartBookDBManager.Save();
				needRefreshList = true;
				// Setting DialogResult makes ShowDialog return OK to the caller.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelSubGroup = new System.Windows.Forms.Label();
			this.textBoxSubGroup = new System.Windows.Forms.TextBox();
			this.checkBoxLandscape = new System.Windows.Forms.CheckBox();
			this.listBoxPages = new System.Windows.Forms.ListBox();
			this.buttonAddCurrent = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelTitle.Location = new System.Drawing.Point(12, 15);
			this.labelTitle.Size = new System.Drawing.Size(90, 20);
			this.labelTitle.Text = "Title:";
			this.textBoxTitle.Location = new System.Drawing.Point(108, 12);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(360, 20);
			this.labelDescription.Location = new System.Drawing.Point(12, 41);
			this.labelDescription.Size = new System.Drawing.Size(90, 20);
			this.labelDescription.Text = "Description:";
			this.textBoxDescription.Location = new System.Drawing.Point(108, 38);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(360, 20);
			this.labelSubGroup.Location = new System.Drawing.Point(12, 67);
			this.labelSubGroup.Size = new System.Drawing.Size(90, 20);
			this.labelSubGroup.Text = "Folder:";
			this.textBoxSubGroup.Location = new System.Drawing.Point(108, 64);
			this.textBoxSubGroup.Name = "textBoxSubGroup";
			this.textBoxSubGroup.Size = new System.Drawing.Size(360, 20);
			this.checkBoxLandscape.Location = new System.Drawing.Point(108, 90);
			this.checkBoxLandscape.Name = "checkBoxLandscape";
			this.checkBoxLandscape.Size = new System.Drawing.Size(200, 20);
			this.checkBoxLandscape.Text = "Landscape";
			this.listBoxPages.Location = new System.Drawing.Point(12, 116);
			this.listBoxPages.Name = "listBoxPages";
			this.listBoxPages.Size = new System.Drawing.Size(456, 160);
			this.buttonAddCurrent.Location = new System.Drawing.Point(12, 284);
			this.buttonAddCurrent.Name = "buttonAddCurrent";
			this.buttonAddCurrent.Size = new System.Drawing.Size(120, 23);
			this.buttonAddCurrent.Text = "Add current view";
			this.buttonAddCurrent.Click += new System.EventHandler(this.buttonAddCurrent_Click);
			this.buttonRemove.Location = new System.Drawing.Point(138, 284);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			this.buttonOK.Location = new System.Drawing.Point(312, 284);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.Location = new System.Drawing.Point(393, 284);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 318);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelTitle, this.textBoxTitle, this.labelDescription, this.textBoxDescription,
				this.labelSubGroup, this.textBoxSubGroup, this.checkBoxLandscape, this.listBoxPages, this.buttonAddCurrent, this.buttonRemove, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateEditChartBook";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create Pitch Book";
			this.Load += new System.EventHandler(this.CreateEditChartBook_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
