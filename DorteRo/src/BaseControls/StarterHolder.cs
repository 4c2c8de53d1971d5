using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

using DorteRo.Constants;
using DorteRo.commonManagement;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// The view of the "Starter" items: tools that run outside the main window (Excel add-ins,
	/// ZLINK, model express...). It names the tool and starts the program given by the item's
	/// internalParameter from the program folder.
	/// </summary>
	public class StarterHolder : BaseHolderControl
	{
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Label labelDescription;
		protected System.Windows.Forms.Button buttonStart;

		public StarterHolder()
		{
			InitializeStarter();
		}

		public override void Display(ActionDescription ad)
		{
			base.Display(ad);
			labelTitle.Text = ad.title;
			string program = ProgramPath(ad);
			buttonStart.Enabled = program != null && File.Exists(program);
			labelDescription.Text = buttonStart.Enabled
				? string.Format("Starts {0}.", Path.GetFileName(program))
				: "This tool is not installed on this computer.";
		}

		/// <summary>
		/// The program of the item in the program folder, or null when the item names none.
		/// </summary>
		public static string ProgramPath(ActionDescription ad)
		{
			if (ad == null || ad.internalParameter == null || ad.internalParameter.Trim().Length == 0)
			{
				return null;
			}
			return Path.Combine(ConstantsHolder.commandDir, ad.internalParameter.Trim());
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			string program = ProgramPath(action);
			if (program == null)
			{
				return;
			}
			try
			{
				Process.Start(program);
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Start " + program);
				MessageBox.Show("The tool could not be started:\n" + ex.Message, action.title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Loads a zipped list from the server downloads folder and unpacks it into the user
		/// folder. A failed download is reported and leaves the old files.
		/// </summary>
		public static void DownloadAndUnZip(string fileName)
		{
			string zipPath = string.Format("{0}\\Temp\\{1}", ConstantsHolder.userRootDir, fileName);
			CommonFunctions.DownloadFile(fileName, zipPath);
			try
			{
				if (!File.Exists(zipPath) || new FileInfo(zipPath).Length == 0)
				{
					return;
				}
				using (ZipArchive archive = ZipFile.OpenRead(zipPath))
				{
					foreach (ZipArchiveEntry entry in archive.Entries)
					{
						if (entry.Name.Length == 0)
						{
							continue;
						}
						entry.ExtractToFile(string.Format("{0}\\{1}", ConstantsHolder.userRootDir, entry.Name), true);
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Unzip " + fileName);
			}
		}

		private void InitializeStarter()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.buttonStart = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(20, 20);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(600, 28);
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(20, 56);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(600, 40);
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(20, 104);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(100, 26);
			this.buttonStart.Text = "Start";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// StarterHolder
			// 
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.buttonStart);
			this.Name = "StarterHolder";
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// The screening starter (key StarterScreening): the same as the other starters.
	/// </summary>
	public class ScreeningHolder : StarterHolder
	{
		public ScreeningHolder()
		{
			this.Name = "ScreeningHolder";
		}
	}

	/// <summary>
	/// The peer panel (key PeerPanel): lists the saved peer group of the current ticker (else the
	/// context's ticker list); a double
	/// click on a peer makes it the ticker of the context.
	/// </summary>
	public class PeerPanelHolder : BaseHolderControl
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.ListBox listBoxPeers;

		public PeerPanelHolder()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.listBoxPeers = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(600, 28);
			this.listBoxPeers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxPeers.Name = "listBoxPeers";
			this.listBoxPeers.DoubleClick += new System.EventHandler(this.listBoxPeers_DoubleClick);
			this.Controls.Add(this.listBoxPeers);
			this.Controls.Add(this.labelTitle);
			this.Name = "PeerPanelHolder";
			this.ResumeLayout(false);
		}

		public override void Display(ActionDescription ad)
		{
			base.Display(ad);
			labelTitle.Text = ad.title;
			listBoxPeers.Items.Clear();
			if (context != null)
			{
				System.Collections.Specialized.StringCollection peerGroup = new System.Collections.Specialized.StringCollection();
				CommonFunctions.GetPeerGroupsForTicker(context.ticker, peerGroup);
				string[] peers = new string[context.tickersList.Count];
				context.tickersList.CopyTo(peers, 0);
				foreach (string ticker in peerGroup.Count > 0 ? peerGroup[0].Split('_') : peers)
				{
					listBoxPeers.Items.Add(ticker + "  " + CommonFunctions.GetCompanyName(ticker, false));
				}
			}
		}

		private void listBoxPeers_DoubleClick(object sender, EventArgs e)
		{
			if (listBoxPeers.SelectedItem == null || mainForm == null)
			{
				return;
			}
			string ticker = ((string)listBoxPeers.SelectedItem).Split(' ')[0];
			BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
			if (contextControl != null)
			{
				contextControl.SetTicker(ticker);
				contextControl.GO();
			}
		}
	}
}
