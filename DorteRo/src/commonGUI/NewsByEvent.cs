/*
 * Shows the rows passed to Init as a date and message list, with each row's ID kept in the item's
 * Tag. A double click turns the selected ID into a URL through the AdditionalServices template and
 * opens it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// All news of one chart marker (rows of the holder's CompanyNews table: Date, Message, ID),
	/// oldest first; a double click opens the news item like MessageNotification does.
	/// </summary>
	public class NewsByEvent : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewNews;
		private System.Windows.Forms.ColumnHeader columnDate;
		private System.Windows.Forms.ColumnHeader columnMessage;
		private System.Windows.Forms.Button buttonClose;

		public NewsByEvent()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clears and refills the list on every call, keeping the order of the given rows; null
		/// leaves the list empty.
		/// </summary>
		public void Init(DataRow[] news)
		{
			listViewNews.Items.Clear();
			if (news == null)
			{
				return;
			}
			foreach (DataRow row in news)
			{
				// Only DateTime values get the fixed month/day/year format; any other value type
				// shows its plain ToString text.
				string date = row["Date"] is DateTime ? ((DateTime)row["Date"]).ToString("MM/dd/yyyy") : row["Date"].ToString();
				ListViewItem item = new ListViewItem(new string[] { date, row["Message"].ToString() });
				// A DBNull ID leaves Tag null, so the double-click handler ignores that item.
				item.Tag = row["ID"] == DBNull.Value ? null : row["ID"].ToString();
				listViewNews.Items.Add(item);
			}
		}

		private void listViewNews_DoubleClick(object sender, EventArgs e)
		{
			if (listViewNews.SelectedItems.Count == 0)
			{
				return;
			}
			string id = listViewNews.SelectedItems[0].Tag as string;
			if (id == null || id.Trim().Length == 0)
			{
				return;
			}
			// Settings are reloaded before the template is read.
			AdditionalServices.Default.Reload();
			string url = string.Format(AdditionalServices.Default.UrlCompanyNews, id);
			try
			{
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex)
			{
				// A launch failure is reported together with the URL instead of propagating out of
				// the event handler.
				commonManagement.CommonFunctions.ExceptionReport(ex, "Open news: " + url);
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.listViewNews = new System.Windows.Forms.ListView();
			this.columnDate = new System.Windows.Forms.ColumnHeader();
			this.columnMessage = new System.Windows.Forms.ColumnHeader();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.columnDate.Text = "Date";
			this.columnDate.Width = 80;
			this.columnMessage.Text = "News";
			this.columnMessage.Width = 400;
			this.listViewNews.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.listViewNews.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnDate, this.columnMessage });
			this.listViewNews.FullRowSelect = true;
			this.listViewNews.Location = new System.Drawing.Point(8, 8);
			this.listViewNews.MultiSelect = false;
			this.listViewNews.Name = "listViewNews";
			this.listViewNews.Size = new System.Drawing.Size(500, 260);
			this.listViewNews.View = System.Windows.Forms.View.Details;
			this.listViewNews.DoubleClick += new System.EventHandler(this.listViewNews_DoubleClick);
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(433, 276);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(516, 307);
			this.Controls.Add(this.listViewNews);
			this.Controls.Add(this.buttonClose);
			this.Name = "NewsByEvent";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "News";
			this.ResumeLayout(false);
		}
	}
}
