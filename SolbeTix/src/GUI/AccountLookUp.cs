/*
 * Lets the user pick accounts from two portfolio libraries, shared and user, each shown in its own
 * PortfolioHierarchyPad tab. The constructor, the Load handler (InitHierarchyPads) and the Shown
 * handler (InitOnShowTime) run in that order: they fill each pad's snapshot date list and choose
 * the active pad. InitInternalStatesAndView keeps activePortfolioHierarchyPad, activeDataSet and
 * activeDatabaseType ("S" or "U") pointing at one library whenever the tab changes. The public
 * view, edit and context methods read that state, either to open TickerListManager dialogs or to
 * build an XML block of one account's holdings. That block is filtered by the four exclude flags
 * in Settings, which the hidden checkboxes mirror.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.Properties;
using SolbeTix.Management;
using SolbeTix.Controls;

namespace SolbeTix.GUI
{
	public class AccountLookUp : System.Windows.Forms.Form
	{
		public enum ConcolidationMode { none = 0, simple, advanced };

		#region Data Members
		/// <summary>
		/// The four managers are copied from CommonFunctions.mainPortLib in the constructor, so
		/// this form works on the same data objects as the rest of the program.
		/// </summary>
		public PortfoliosDatabaseManager dataManager;
		public AdminDBManagement adminDBManagement;
		public CorespondenceListDBManagement corespondenceListDBManagement;
		public PortfolioPriceReturnsDBManager portfolioPriceReturnsDBManager;
		/// <summary>
		/// Set to true by SetFlagsToON and ActiveSet(true). Reset to false by the constructor and
		/// by InitOnShowTime.
		/// </summary>
		public bool setSelected;
		/// <summary>
		/// True only after the Set button closed the window; the Close button leaves it false, so a
		/// caller can tell the two apart after the window is gone.
		/// </summary>
		public bool setIsPressed;
		/// <summary>
		/// activePortfolioHierarchyPad, activeDatabaseType and activeDataSet always change
		/// together, in the constructor and in InitAsUser or InitAsShared. "S" pairs with the
		/// shared pad and data set, and "U" with the user ones.
		/// </summary>
		public PortfolioHierarchyPad activePortfolioHierarchyPad;
		public string activeDatabaseType = "S";
		public DataSet activeDataSet;
		bool correct;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel AccountLookUp_Fill_Panel;
		private System.Windows.Forms.Panel panelMainPad;
		private System.Windows.Forms.Panel panelTopFiller;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonSet;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.Panel panelIncludeExclude;
		private System.Windows.Forms.CheckBox checkBoxExcludeCash_PA;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxExcludeCustom_PA;
		private System.Windows.Forms.CheckBox checkBoxExcludeETF_PA;
		private System.Windows.Forms.CheckBox checkBoxExcludeMF_PA;
		public System.Windows.Forms.TabControl tabControlLib;
		public System.Windows.Forms.TabPage tabPageShared;
		private System.Windows.Forms.Panel panelPadShare;
		public System.Windows.Forms.TabPage tabPageUser;
		private System.Windows.Forms.Panel panelPadUser;
		public PortfolioHierarchyPad portfolioHierarchyPadShared;
		public PortfolioHierarchyPad portfolioHierarchyPadUser;
		private System.Windows.Forms.Label labelSave;
		private System.Windows.Forms.ToolStripButton toolStripButtonSelectAll;
		private System.Windows.Forms.ImageList imageList1;
		#endregion

		#region MainMethod

		public AccountLookUp()
		{
			#region initial Info
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			dataManager = CommonFunctions.mainPortLib.dataManager;
			adminDBManagement = CommonFunctions.mainPortLib.adminDBManagement;
			corespondenceListDBManagement = CommonFunctions.mainPortLib.corespondenceListDBManagement;
			portfolioPriceReturnsDBManager = CommonFunctions.mainPortLib.portfolioPriceReturnsDBManager;

			setSelected = false;
			// The shared tab is index 0 by default, so the starting state below is the shared
			// library.
			tabControlLib.SelectedIndex = 0;
			// Set Internal State
			activePortfolioHierarchyPad = this.portfolioHierarchyPadShared;
			activeDataSet = CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary;
			activeDatabaseType = "S";
			//
			this.portfolioHierarchyPadShared.SetParent(this, true);
			this.portfolioHierarchyPadUser.SetParent(this, true);
			//-------------------------------------------
			this.toolStrip1.ImageList = this.imageList1;
			// The image index doubles as the state of the select toggle: 1 pairs with the " Clear
			// All " text, and toolStripButtonSelectAll_Click flips between 0 and 1.
			this.toolStripButtonSelectAll.ImageIndex = 1;
			this.toolStripButtonSelectAll.Text = " Clear All ";
			//----------------------------------------------
			if (ConstantsHolder.portfolioDatabaseModeIsSingle)
			{
				// In single-database mode only one tab is kept: the user tab is dropped when a
				// shared library is configured, otherwise the shared tab is dropped and the state
				// is switched to the user library. After that removal the user tab sits at index
				// 0, which InitInternalStatesAndView accounts for.
				if (ConstantsHolder.SharedPortfolioLibrary.Length > 0)
				{
					this.tabControlLib.TabPages.Remove(tabPageUser);
				}
				else
				{
					this.tabControlLib.TabPages.Remove(tabPageShared);
					activePortfolioHierarchyPad = this.portfolioHierarchyPadUser;
					this.activeDataSet = CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary;
					activeDatabaseType = "U";
				}
			}
			// groupBox2 is hidden on both pads, and each pad's groupBox1 is moved to the Left
			// position of the user pad's groupBox2.
			portfolioHierarchyPadUser.groupBox2.Visible = false;
			portfolioHierarchyPadUser.groupBox1.Left = portfolioHierarchyPadUser.groupBox2.Left;
			portfolioHierarchyPadShared.groupBox2.Visible = false;
			portfolioHierarchyPadShared.groupBox1.Left = portfolioHierarchyPadUser.groupBox2.Left;
			#endregion
		}
		#endregion
		#region Dlg Methods
		#region View Whole Portfolio
		/// <summary>
		/// Collects the selected portfolios from the active pad and shows them as one aggregated
		/// portfolio. The snapshot date and consolidation mode returned through out are not used
		/// here.
		/// </summary>
		public void ViewConsolidatedPortfolio()
		{
			StringCollection list = null;
			string mainDateOfSnapShotIn;
			string consolidationModeIn;

			list = this.activePortfolioHierarchyPad.CollectSelectedPortfolios(false, out mainDateOfSnapShotIn, out consolidationModeIn);
			this.DoViewPortfolio(list);
		}
		/// <summary>
		/// Builds the library label for dialog titles from the selected tab. Example: with the
		/// shared tab selected and a snapshot date D that is not "None", not null and not a manual
		/// model date, the result is "Shared as of D"; otherwise it is just "Shared". If neither
		/// tab is selected, the result is empty.
		/// </summary>
		private string GetSubTitle()
		{
			string subTitle = string.Empty;
			if (this.tabControlLib.SelectedTab == this.tabPageShared)
			{
				if (this.portfolioHierarchyPadShared.mainDateOfSnapShot != null &&
						this.portfolioHierarchyPadShared.mainDateOfSnapShot != "None" &&
						!CommonFunctions.ThisIsManualModelSnapShotDate(this.portfolioHierarchyPadShared.mainDateOfSnapShot))
					subTitle = "Shared as of " + this.portfolioHierarchyPadShared.mainDateOfSnapShot;
				else
					subTitle = "Shared";
			}
			else if (this.tabControlLib.SelectedTab == this.tabPageUser)
			{
				if (this.portfolioHierarchyPadUser.mainDateOfSnapShot != null &&
						this.portfolioHierarchyPadUser.mainDateOfSnapShot != "None" &&
						!CommonFunctions.ThisIsManualModelSnapShotDate(this.portfolioHierarchyPadUser.mainDateOfSnapShot))
					subTitle = "User as of " + this.portfolioHierarchyPadUser.mainDateOfSnapShot;
				else
					subTitle = "User";
			}
			return subTitle;
		}
		/// <summary>
		/// list must not be null. With an empty list nothing happens, and no dialog opens unless
		/// GetContextOfListOfPortfolios returns at least one row.
		/// </summary>
		private void DoViewPortfolio(StringCollection list)
		{
			#region Init
			string aggNameOld = null;
			#endregion

			if (list.Count > 0)
			{
				CommonFunctions.ClearMemory();
				DataTable dataTable = null;
				TickerListManager tickerListMngr = null;
				try
				{
					// Each try/finally restores the default cursor even when a data call throws.
					this.Cursor = Cursors.WaitCursor;

					tickerListMngr = new TickerListManager(CommonFunctions.mainPortLib);
					tickerListMngr.dataType = this.activeDatabaseType;
					tickerListMngr.Text = " View Aggregated Portfolio From Portfolio Library: <<  " + GetSubTitle() + "  >> ";
					tickerListMngr.currentDateOfSnapShot = this.activePortfolioHierarchyPad.mainDateOfSnapShot;
					tickerListMngr.State = TickerListManager.InternalState.viewEditConsolidate;
					tickerListMngr.InitSearchByFullPortfolioList();
					// The final true argument is passed as it stands to the data manager, together
					// with the active library, its type and the active pad's snapshot date.
					dataTable = this.dataManager.GetContextOfListOfPortfolios(this.activeDataSet, this.activeDatabaseType,
																							this.activePortfolioHierarchyPad.mainDateOfSnapShot,
																							list, true);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;

						// The aggregated name comes from the active pad's text box, with
						// ClearInvalidChars applied, and becomes the portfolio name in
						// FillActiveTickerList.
						aggNameOld = CommonFunctions.ClearInvalidChars(this.activePortfolioHierarchyPad.textBoxNameOfAggPortfolio.Text);
						string group = "HOUSE"; // HOUSE is the most appropriate choice
						tickerListMngr.group = group;
						//set to default radio button 
						tickerListMngr.rbTickersShares.Checked = true;
						tickerListMngr.FillActiveTickerList(aggNameOld, dataTable);
						// The rows are cleared once FillActiveTickerList has used them, before the
						// dialog opens.
						dataTable.Rows.Clear();
						dataTable = null;
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
					// The dialog is modal, so memory is cleared only after the user closes it.
					tickerListMngr.ShowDialog();
					tickerListMngr = null;
					CommonFunctions.ClearMemory();
				}
			}
			return;
		}


		#endregion
		#region View Context of Portfolio in the Tree View Mode
		/// <summary>
		/// Returns an XML string with the account's membership row, its information row and its
		/// holdings, or null when either the information row or the membership row is missing. The
		/// holdings are corrected and filtered by the four exclude flags in Settings.
		/// </summary>
		public string GetAccountContextAndInformation(string dataType,
																		DataSet activeDataSetIn,
																		string mainDateOfSnapShot,
																		string currentGroupName,
																		string currentSubGroupName,
																		string currentAccountCode)
		{
			string xmlContext = null;

			DataSet ds = null;
			// For "U" and "S" the data set passed in is used; any other dataType leaves ds null
			// for GetPortfolioContext.
			switch (dataType)
			{
				case "U":
					{
						ds = activeDataSetIn;
					}
					break;
				case "S":
					{
						ds = activeDataSetIn;
					}
					break;
			}
			#region Init
			string dateOfSnapShot = mainDateOfSnapShot;
			// Manual model snapshot dates are used as given. "Current" (any case) is resolved to
			// the account's most recent date, and any other value to the closest stored date. When
			// a lookup returns null, the requested value is kept.
			if (!CommonFunctions.ThisIsManualModelSnapShotDate(dateOfSnapShot))
			{
				if (string.Compare(dateOfSnapShot, "Current", true) == 0)
				{
					string dateOld = this.dataManager.GetPortfolioMostRecentDate(dataType, currentAccountCode);
					if (dateOld != null)
						dateOfSnapShot = dateOld;
				}
				else
				{
					string dateOld = this.dataManager.GetPortfolioMostCloseDate(dataType, dateOfSnapShot, currentAccountCode);
					if (dateOld != null)
						dateOfSnapShot = dateOld;
				}
			}
			DataTable dataTable = this.dataManager.GetPortfolioContext(ds, dataType, dateOfSnapShot, currentAccountCode);
			// The flags are read once, so a change to Settings while the loop runs has no effect
			// on this call.
			bool excludeETF_CEF = Settings.Default.ExcludeETF_CEF;
			bool excludeMF = Settings.Default.ExcludeMF;
			bool excludeCash = Settings.Default.ExcludeCashTickers;
			bool excludeCustom = Settings.Default.ExcludeCustomTickers;

			DataRow[] rows = dataTable.Select();
			// Rows are walked from the end of a snapshot array taken by Select(), so deleting a
			// row does not disturb which rows are still to be visited. Type checks further down
			// use the TickerType read here, read again after a correction, so a row re-typed below
			// from "Custom" is excluded by its new type.
			for (int i = rows.Length - 1; i >= 0; i--)
			{
				// A DBNull TickerType becomes an empty string, which sends the row through the
				// correction below just as "Custom" does.
				string tickerType = (rows[i]["TickerType"] is DBNull) ? string.Empty : (string)rows[i]["TickerType"];
				if (rows[i].RowState != DataRowState.Deleted && rows[i].RowState != DataRowState.Detached)
				{
					// Rows typed "Custom" or untyped, and any row whose Ticker is "CASH" (any
					// case), are re-typed by TryCorrectOldCustomTicker. That call receives the
					// whole row array and the index. When the new type is "Cash", the Ticker read
					// before the call is written back into the row.
					if (tickerType == "Custom" || tickerType == string.Empty || string.Compare((string)rows[i]["Ticker"], "CASH", true) == 0)
					{
						string ticker = (string)rows[i]["Ticker"];
						string tickerTypeOld = tickerType;
						rows[i]["TickerType"] = PortfoliosDatabaseManager.TryCorrectOldCustomTicker(rows, i, tickerTypeOld, CommonFunctions.mainPortLib.dataTableMF,
																	CommonFunctions.mainPortLib.dataTableETF, CommonFunctions.mainPortLib.dataTableFull, CommonFunctions.mainPortLib.dataTableCash,
																	null);
						tickerType = (string)rows[i]["TickerType"];
						if ((string)rows[i]["TickerType"] == "Cash")
							rows[i]["Ticker"] = ticker;
					}
				}
				// fix cash ticker accounts
				if (tickerType == "Cash")
				{
					// DBNull cost and share values count as 0 here, so such a row fails the checks
					// below and is left alone.
					double costBasisPerShare = (rows[i]["CostBasisPerShare"] is DBNull) ? 0 : (double)rows[i]["CostBasisPerShare"];
					double costBasisTotal = (rows[i]["CostBasisTotal"] is DBNull) ? 0 : (double)rows[i]["CostBasisTotal"];
					double shares = (rows[i]["Shares"] is DBNull) ? 0 : (double)rows[i]["Shares"];
					// A cash holding stored as one share at a large price is turned into N shares
					// at 1.0. Example: Shares 1, CostBasisPerShare 2500 gives Shares 2500,
					// CostBasisPerShare 1, CostBasisTotal 2500. With CostBasisPerShare 0.5 and
					// CostBasisTotal 3000, the total is used instead and Shares becomes 3000.
					if (shares == 1.0)
					{
						if (costBasisPerShare > 1.0 || costBasisTotal > 1.0)
						{
							if (Math.Abs(costBasisPerShare) > 1.0)
								shares = costBasisPerShare;
							else
								shares = costBasisTotal;
							costBasisPerShare = 1.0;

							rows[i]["Shares"] = shares;
							rows[i]["CostBasisPerShare"] = costBasisPerShare;
							rows[i]["CostBasisTotal"] = shares;
						}
					}
				}
				// A missing or empty SecurityName is filled with the description that
				// GetTickerInformation finds for the ticker. Only tickerDescription is used; the
				// returned type is ignored.
				if (rows[i]["SecurityName"] is DBNull || ((string)rows[i]["SecurityName"]).Length == 0)
				{
					DataRow tickerRow = null;
					string tickerDescription = string.Empty;
					string tickerOld = (string)rows[i]["Ticker"];
					string ticker = (string)rows[i]["Ticker"];
					CommonFunctions.TypeOfPortfoliosTicker ticketType = CommonFunctions.GetTickerInformation(ref tickerOld, ref tickerRow, ticker, ref tickerDescription,
							CommonFunctions.mainPortLib.dataTableMF, CommonFunctions.mainPortLib.dataTableETF, CommonFunctions.mainPortLib.dataTableFull, CommonFunctions.mainPortLib.dataTableCash);
					rows[i]["SecurityName"] = tickerDescription;
				}
				// A ticker on the global exclude list is deleted when ExcludeTickerAndRun is on.
				// The continue skips the type checks, since the row is already deleted.
				if (Settings.Default.ExcludeTickerAndRun)
				{
					if (CommonFunctions.excludeTickerList.Count > 0)
					{
						string ticker = (string)rows[i]["Ticker"];
						if (CommonFunctions.excludeTickerList.Contains(ticker))
						{
							rows[i].Delete();
							continue;
						}
					}
				}
				// At most one branch applies to a row: MF, ETF, Custom and Cash each map to their
				// own exclude flag. Because tickerType is read again after a correction, a row
				// re-typed to "Cash" falls under the Cash flag.
				if (excludeMF && tickerType == "MF")
				{
					rows[i].Delete();
				}
				else if (excludeETF_CEF && tickerType == "ETF")
				{
					rows[i].Delete();
				}
				else if (excludeCustom && tickerType == "Custom")
				{
					rows[i].Delete();
				}
				else if (excludeCash && tickerType == "Cash")
				{
					rows[i].Delete();
				}
			}
			// Commits the deletions, so the table written to XML below holds only the kept rows.
			dataTable.AcceptChanges();
			//
			DataRow rowPortfoliosInformation = this.dataManager.GetPortfolioInfo(dataType, dateOfSnapShot, currentAccountCode);
			DataRow rowMembershipOfPotfolio = this.dataManager.GetPortfolioMemberShip(dataType, dateOfSnapShot, currentAccountCode);
			//---------------------------------
			if (rowPortfoliosInformation != null && rowMembershipOfPotfolio != null)
			{
				MemoryStream stream = new MemoryStream();
				// The holdings are written first and kept as text; StreamReader closes the stream
				// once it has read it.
				dataTable.WriteXml(stream);
				stream.Position = 0;
				string sPortfoliosInformation = null;
				#region XML PortfoliosInformation  
				using (StreamReader sr = new StreamReader(stream))
				{
					sPortfoliosInformation = sr.ReadToEnd();
				}
				#endregion

				#region Strip Unnecessary Info and Om-organize data
				// The rename is made on the table that owns the fetched row, not only on the copy.
				// The clone copies the name, so the XML elements for this row are named
				// PortfoliosInformation.
				rowPortfoliosInformation.Table.TableName = "PortfoliosInformation";
				DataTable dt = rowPortfoliosInformation.Table.Clone();
				DataRow row = dt.NewRow();
				// The values are copied into a new row of the cloned table, so blanking
				// PortfolioType affects only the XML and leaves the fetched row untouched.
				row.ItemArray = (object[])rowPortfoliosInformation.ItemArray.Clone();
				row["PortfolioType"] = string.Empty;
				dt.Rows.Add(row);

				MemoryStream streamPortfoliosInformation = new MemoryStream();
				dt.WriteXml(streamPortfoliosInformation);
				string xmlPortfoliosInformation = null;
				#region XML PortfoliosInformation  
				streamPortfoliosInformation.Position = 0;
				using (StreamReader sr = new StreamReader(streamPortfoliosInformation))
				{
					xmlPortfoliosInformation = sr.ReadToEnd();
				}
				#endregion

				// Same copy-and-write pattern as the information row, with the elements named
				// MembershipOfPotfolio and no column changed.
				rowMembershipOfPotfolio.Table.TableName = "MembershipOfPotfolio";
				DataTable table = rowMembershipOfPotfolio.Table.Clone();
				DataRow rowItem = table.NewRow();
				rowItem.ItemArray = (object[])rowMembershipOfPotfolio.ItemArray.Clone();
				table.Rows.Add(rowItem);
				MemoryStream streamMembershipOfPotfolio = new MemoryStream();
				table.WriteXml(streamMembershipOfPotfolio);
				string xmlMembershipOfPotfolio = null;
				#region XML MembershipOfPotfolio  
				streamMembershipOfPotfolio.Position = 0;
				using (StreamReader sr = new StreamReader(streamMembershipOfPotfolio))
				{
					xmlMembershipOfPotfolio = sr.ReadToEnd();
				}
				#endregion
				#endregion

				#region Make Injection Into XML
				// Any <DocumentElement> wrapper tags are removed from each fragment, so the pieces
				// nest directly under one CompaundBenchmarkInformation root, in this order:
				// membership, information, then the holdings inside AccountContext.
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("<CompaundBenchmarkInformation>");
				stringBuilder.Append(xmlMembershipOfPotfolio.Replace("<DocumentElement>", "").Replace("</DocumentElement>", ""));
				// Only the information fragment has escaped ampersands turned into the word "and".
				// For example, "A &amp; B" becomes "A and B".
				stringBuilder.Append(xmlPortfoliosInformation.Replace("<DocumentElement>", "").Replace("</DocumentElement>", "")
																			.Replace("&amp;", "and"));
				stringBuilder.Append("<AccountContext>");
				stringBuilder.Append(sPortfoliosInformation.Replace("<DocumentElement>", "").Replace("</DocumentElement>", ""));
				stringBuilder.Append("</AccountContext>\r");
				stringBuilder.Append("</CompaundBenchmarkInformation>");
				#endregion
				xmlContext = stringBuilder.ToString();
			}
			#endregion
			return xmlContext;
		}
		#endregion

		#region Edit Portfolio 
		/// <summary>
		/// Opens the account in a view-only TickerListManager dialog, and only when both its
		/// information row and its membership row exist. The data queries use the dataType
		/// parameter and this.activeDataSet. The dialog's dataType first holds the parameter, for
		/// InitSearchByFullPortfolioList, and is then set to activeDatabaseType.
		/// </summary>
		public void EditViewPortfolio(string dataType, string mainDateOfSnapShot,
																		string currentGroupName,
																		string currentSubGroupName,
																		string currentAccountCode)
		{
			TickerListManager tickerListMngr = new TickerListManager(CommonFunctions.mainPortLib);
			tickerListMngr.dataType = dataType;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				tickerListMngr.InitSearchByFullPortfolioList();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			tickerListMngr.currentDateOfSnapShot = mainDateOfSnapShot;
			DataSet dataSet = null;
			tickerListMngr.Text = " View Account From Portfolio Library: <<  " + GetSubTitle() + "  >> ";
			tickerListMngr.dataType = this.activeDatabaseType;
			tickerListMngr.State = TickerListManager.InternalState.viewOld;
			dataSet = this.activeDataSet;

			DataTable dataTable = this.dataManager.GetPortfolioContext(dataSet, dataType, mainDateOfSnapShot, currentAccountCode);
			DataRow portfoliosInformation = this.dataManager.GetPortfolioInfo(dataType, mainDateOfSnapShot, currentAccountCode);
			DataRow membershipOfPotfolio = this.dataManager.GetPortfolioMemberShip(dataType, mainDateOfSnapShot, currentAccountCode);
			if (portfoliosInformation != null && membershipOfPotfolio != null)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// GroupName and SubGroupName are cast straight to string.
					tickerListMngr.group = (string)membershipOfPotfolio["GroupName"];
					tickerListMngr.subGroup = (string)membershipOfPotfolio["SubGroupName"];
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
				tickerListMngr.FillActiveTickerList((string)portfoliosInformation["PortfolioCode"], dataTable);
				tickerListMngr.textBoxDescription.Text = (portfoliosInformation["PortfolioDescription"] is DBNull) ? "" : (string)portfoliosInformation["PortfolioDescription"];
				tickerListMngr.portfolioCode = (string)portfoliosInformation["PortfolioCode"];
				// The caller's group and subgroup are selected after the list is filled, so the
				// dialog opens on the account's place in the hierarchy.
				tickerListMngr.SelectCurrentGroupSubgroup(currentGroupName, currentSubGroupName);
				tickerListMngr.ShowDialog();
				tickerListMngr = null;
			}
		}
		#endregion
		#endregion
		#region GUI
		#region Buttons
		/// <summary>
		/// Every report group sets the button text to "Set" except Diversification and the custom
		/// snapshot reports, which keep the text set in InitializeComponent. After that the common
		/// show-time setup runs.
		/// </summary>
		private void AccountLookUp_Shown(object sender, EventArgs e)
		{
			#region Set Text
			switch (CommonFunctions.activeReportClassGroup)
			{
				case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
					// Portfolio Grouper
					this.toolStripButtonSet.Text = "Set";
					break;
				case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
					// Style Analysis
					this.toolStripButtonSet.Text = "Set";
					break;
				case CommonFunctions.ActiveReportClassGroup.SnapshotReports:
					// Customized Reports Rm Detailed, Rm Summary
					this.toolStripButtonSet.Text = "Set";
					break;
				case CommonFunctions.ActiveReportClassGroup.AttributionReports:
					// Attributions
					this.toolStripButtonSet.Text = "Set";
					break;
				case CommonFunctions.ActiveReportClassGroup.DiversificationReports:
					// Diversification
					break;
				case CommonFunctions.ActiveReportClassGroup.CustomSnapshotReports:
					// Customized Reports	Income	
					break;
				default:
					this.toolStripButtonSet.Text = "Set";
					break;
			}
			#endregion

			InitOnShowTime();
		}

		/// <summary>
		/// Resets the Set flags and the select toggle each time the window is shown, and loads the
		/// checkboxes from Settings. DoEvents lets pending window messages run before the active
		/// library is chosen from the selected tab.
		/// </summary>
		public void InitOnShowTime()
		{
			this.setIsPressed = false;
			this.toolStripButtonSelectAll.ImageIndex = 1;
			this.toolStripButtonSelectAll.Text = " Clear All ";
			setSelected = false;
			SetExcludeOptions();
			System.Windows.Forms.Application.DoEvents();
			InitInternalStatesAndView();
		}

		#region Click Buttons
		/// <summary>
		/// The custom checkbox is assigned last. Its CheckedChanged handler saves all four boxes to
		/// Settings, so the other three must already hold their stored values when it fires.
		/// </summary>
		private void SetExcludeOptions()
		{
			bool etf_cef = Settings.Default.ExcludeETF_CEF;
			bool mf = Settings.Default.ExcludeMF;
			bool cash = Settings.Default.ExcludeCashTickers;
			bool custom = Settings.Default.ExcludeCustomTickers;
			//
			this.checkBoxExcludeETF_PA.Checked = etf_cef;
			this.checkBoxExcludeMF_PA.Checked = mf;
			this.checkBoxExcludeCash_PA.Checked = cash;
			this.checkBoxExcludeCustom_PA.Checked = custom;
		}
		/// <summary>
		/// Writes all four checkboxes and saves Settings at once, whichever box was clicked.
		/// GetAccountContextAndInformation reads these values on its next call.
		/// </summary>
		private void SaveExcludeOptions()
		{
			Settings.Default.ExcludeETF_CEF = checkBoxExcludeETF_PA.Checked;
			Settings.Default.ExcludeMF = checkBoxExcludeMF_PA.Checked;
			Settings.Default.ExcludeCashTickers = checkBoxExcludeCash_PA.Checked;
			Settings.Default.ExcludeCustomTickers = checkBoxExcludeCustom_PA.Checked;
			Settings.Default.Save();
		}

		private void AccountLookUp_Load(object sender, EventArgs e)
		{
			InitHierarchyPads();
		}

		/// <summary>
		/// Fills the snapshot date combo of each pad, newest first, and selects the first entry.
		/// The shared pad is filled only when a shared area directory is configured.
		/// </summary>
		public void InitHierarchyPads()
		{
			bool sharedDatesFound = false;
			DataRow[] snapshotRows = CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary.Tables["ListOfSnapShotsDates"].Select("", " DateOfSnapShot DESC ");
			if (snapshotRows.Length != 0)
			{
				this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.BeginUpdate();
				this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items.Clear();
				for (int i = 0; i < snapshotRows.Length; i++)
				{
					string snapShotDate = (string)snapshotRows[i]["DateOfSnapShot"];
					// manual model dates are listed only when no other snapshot date exists
					if (snapshotRows.Length <= 1 || !CommonFunctions.ThisIsManualModelSnapShotDate(snapShotDate) || !HasRegularSnapShotDate(snapshotRows))
						this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew(snapShotDate));
				}
				this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.EndUpdate();

				string selectedDate = "None";
				// The list was just cleared, so SelectedIndex is -1 and selectedDate stays "None".
				// Unless "None" is itself an item, IndexOf returns -1 and position 0, the newest
				// date, is chosen.
				if (this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.SelectedIndex != -1)
					selectedDate = (string)this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items[this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.SelectedIndex];
				int selectedPosition = this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items.IndexOf(selectedDate);
				if (selectedPosition == -1)
					selectedPosition = 0;
				this.portfolioHierarchyPadUser.mainDateOfSnapShot = (string)this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items[selectedPosition];
				this.portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.SelectedIndex = selectedPosition;
			}
			this.portfolioHierarchyPadUser.InitNavigation("U", CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary, null);

			if (ConstantsHolder.sharedAreaDir.Length > 0)
			{
				snapshotRows = CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary.Tables["ListOfSnapShotsDates"].Select("", " DateOfSnapShot DESC ");
				if (snapshotRows.Length != 0)
				{
					this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.BeginUpdate();
					this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items.Clear();
					for (int i = 0; i < snapshotRows.Length; i++)
					{
						string snapShotDate = (string)snapshotRows[i]["DateOfSnapShot"];
						if (snapshotRows.Length <= 1 || !CommonFunctions.ThisIsManualModelSnapShotDate(snapShotDate) || !HasRegularSnapShotDate(snapshotRows))
							this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew(snapShotDate));
					}
					this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.EndUpdate();

					string selectedDate = "None";
					if (this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.SelectedIndex != -1)
						selectedDate = (string)this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items[this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.SelectedIndex];
					int selectedPosition = this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items.IndexOf(selectedDate);
					if (selectedPosition == -1)
						selectedPosition = 0;
					this.portfolioHierarchyPadShared.mainDateOfSnapShot = (string)this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items[selectedPosition];
					this.portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.SelectedIndex = selectedPosition;
					sharedDatesFound = true;
				}
				this.portfolioHierarchyPadShared.InitNavigation("S", CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary, null);
			}

			// Without shared snapshot dates the user tab is selected and the internal state is
			// switched to the user library.
			if (!sharedDatesFound)
			{
				this.tabControlLib.SelectedIndex = 1;
				InitInternalStatesAndView();
			}
		}

		/// <summary>
		/// Returns true as soon as one row holds a date that is not a manual model date, and false
		/// for an empty array.
		/// </summary>
		private static bool HasRegularSnapShotDate(DataRow[] rows)
		{
			foreach (DataRow row in rows)
			{
				if (!CommonFunctions.ThisIsManualModelSnapShotDate((string)row["DateOfSnapShot"]))
					return true;
			}
			return false;
		}

		private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		private void checkBoxExcludeMF_PA_Click(object sender, EventArgs e)
		{
			SaveExcludeOptions();
		}

		private void checkBoxExcludeETF_PA_Click(object sender, EventArgs e)
		{
			SaveExcludeOptions();
		}

		private void checkBoxExcludeCustom_PA_Click(object sender, EventArgs e)
		{
			SaveExcludeOptions();
		}

		private void checkBoxExcludeCash_PA_Click(object sender, EventArgs e)
		{
			SaveExcludeOptions();
		}

		private void checkBoxExcludeCash_LANSARO_Click(object sender, EventArgs e)
		{
			SaveExcludeOptions();
		}
		/// <summary>
		/// The flags are set before Close, so they are already true when the caller reads them
		/// after the window closes.
		/// </summary>
		private void toolStripButtonSet_Click(object sender, EventArgs e)
		{
			SetFlagsToON();
			this.Close();
		}
		public void SetFlagsToON()
		{
			setSelected = true;
			this.setIsPressed = true;
		}
		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			// The active pad is asked to check its selection state before closing; no Set flags
			// are raised on this path.
			this.activePortfolioHierarchyPad.CheckSelectedStatus();
			this.Close();
		}
		#endregion

		#region Internal State Transitions
		private void AccountLookUp_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		private void tabControlLib_SelectedIndexChanged(object sender, EventArgs e)
		{
			InitInternalStatesAndView();
		}

		/// <summary>
		/// Index 0 means the shared tab only while both tabs exist. In single-database mode without
		/// a shared library, the user tab sits at index 0, so the same configuration test picks
		/// InitAsUser. The upload group is hidden on both pads after every switch.
		/// </summary>
		public void InitInternalStatesAndView()
		{
			switch (this.tabControlLib.SelectedIndex)
			{
				case 0:// Shared Portfolio selected
					{
						if (ConstantsHolder.portfolioDatabaseModeIsSingle)
						{
							if (ConstantsHolder.SharedPortfolioLibrary.Length > 0)
							{
								this.InitAsShared();
							}
							else
							{
								this.InitAsUser();
							}
						}
						else
						{
							this.InitAsShared();
						}
					}
					break;
				case 1: // User Portfolio selected
					{
						this.InitAsUser();
					}
					break;
			}
			this.portfolioHierarchyPadUser.groupBoxUpload.Visible = false;
			this.portfolioHierarchyPadShared.groupBoxUpload.Visible = false;
		}

		/// <summary>
		/// Only the pad being left has its context menu removed. The pad that becomes active keeps
		/// its own.
		/// </summary>
		private void InitAsUser()
		{
			// Switch Tabs
			this.activePortfolioHierarchyPad = this.portfolioHierarchyPadUser;
			// Clean Possible Context Menues From Non Used Trees
			this.portfolioHierarchyPadShared.listOfPortfolios.ContextMenuStrip = null;
			// Set Internal State
			this.activeDataSet = CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary;
			this.activeDatabaseType = "U";
		}
		private void InitAsShared()
		{
			// Switch Tabs
			this.activePortfolioHierarchyPad = this.portfolioHierarchyPadShared;
			// Clean Possible Context Menues From Non Used Trees
			this.portfolioHierarchyPadUser.listOfPortfolios.ContextMenuStrip = null;
			// Set Internal State
			this.activeDataSet = CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary;
			this.activeDatabaseType = "S";
		}

		/// <summary>
		/// Sets setSelected and enables the Set button together, so the button can be pressed only
		/// after a selection has been reported.
		/// </summary>
		public void ActiveSet(bool enable)
		{
			setSelected = enable;
			this.toolStripButtonSet.Enabled = enable;
		}
		#endregion
		#endregion

		/// <summary>
		/// Centres labelSave across the panel. Example: panel width 955 and label width 381 give
		/// Left = (955 - 381) / 2 = 287.
		/// </summary>
		private void panelTopFiller_Resize(object sender, EventArgs e)
		{
			int labelWidth = this.labelSave.Width;
			int left = (this.panelTopFiller.Width - labelWidth) / 2;
			this.labelSave.Left = left;
		}

		/// <summary>
		/// ImageIndex 0 means the next click selects every portfolio and switches to the clear
		/// state; any other index clears every selection and switches back.
		/// </summary>
		private void toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			if (this.toolStripButtonSelectAll.ImageIndex == 0)
			{
				this.activePortfolioHierarchyPad.SelectAll(true);
				this.toolStripButtonSelectAll.ImageIndex = 1;
				this.toolStripButtonSelectAll.Text = " Clear All ";
			}
			else
			{
				this.activePortfolioHierarchyPad.SelectAll(false);
				this.toolStripButtonSelectAll.ImageIndex = 0;
				this.toolStripButtonSelectAll.Text = "Select All";
			}
		}

		private void toolStripButtonClearAll_Click(object sender, EventArgs e)
		{
			this.activePortfolioHierarchyPad.SelectAll(false);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer container, which owns the tooltip and the image list, before the
		/// base form releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountLookUp));
			this.AccountLookUp_Fill_Panel = new System.Windows.Forms.Panel();
			this.panelMainPad = new System.Windows.Forms.Panel();
			this.panelTopFiller = new System.Windows.Forms.Panel();
			this.tabControlLib = new System.Windows.Forms.TabControl();
			this.tabPageShared = new System.Windows.Forms.TabPage();
			this.panelPadShare = new System.Windows.Forms.Panel();
			this.portfolioHierarchyPadShared = new SolbeTix.Controls.PortfolioHierarchyPad();
			this.tabPageUser = new System.Windows.Forms.TabPage();
			this.panelPadUser = new System.Windows.Forms.Panel();
			this.portfolioHierarchyPadUser = new SolbeTix.Controls.PortfolioHierarchyPad();
			this.panelIncludeExclude = new System.Windows.Forms.Panel();
			this.checkBoxExcludeCash_PA = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxExcludeCustom_PA = new System.Windows.Forms.CheckBox();
			this.checkBoxExcludeETF_PA = new System.Windows.Forms.CheckBox();
			this.checkBoxExcludeMF_PA = new System.Windows.Forms.CheckBox();
			this.labelSave = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonSet = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.AccountLookUp_Fill_Panel.SuspendLayout();
			this.panelMainPad.SuspendLayout();
			this.panelTopFiller.SuspendLayout();
			this.tabControlLib.SuspendLayout();
			this.tabPageShared.SuspendLayout();
			this.panelPadShare.SuspendLayout();
			this.tabPageUser.SuspendLayout();
			this.panelPadUser.SuspendLayout();
			this.panelIncludeExclude.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// AccountLookUp_Fill_Panel
			// 
			this.AccountLookUp_Fill_Panel.Controls.Add(this.panelMainPad);
			this.AccountLookUp_Fill_Panel.Controls.Add(this.toolStrip1);
			this.AccountLookUp_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.AccountLookUp_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AccountLookUp_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.AccountLookUp_Fill_Panel.Name = "AccountLookUp_Fill_Panel";
			this.AccountLookUp_Fill_Panel.Size = new System.Drawing.Size(955, 647);
			this.AccountLookUp_Fill_Panel.TabIndex = 0;
			// 
			// panelMainPad
			// 
			this.panelMainPad.Controls.Add(this.panelTopFiller);
			this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMainPad.Location = new System.Drawing.Point(0, 54);
			this.panelMainPad.Name = "panelMainPad";
			this.panelMainPad.Size = new System.Drawing.Size(955, 593);
			this.panelMainPad.TabIndex = 0;
			// 
			// panelTopFiller
			// 
			this.panelTopFiller.Controls.Add(this.tabControlLib);
			this.panelTopFiller.Controls.Add(this.panelIncludeExclude);
			this.panelTopFiller.Controls.Add(this.labelSave);
			this.panelTopFiller.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTopFiller.Location = new System.Drawing.Point(0, 0);
			this.panelTopFiller.Name = "panelTopFiller";
			this.panelTopFiller.Size = new System.Drawing.Size(955, 593);
			this.panelTopFiller.TabIndex = 0;
			this.panelTopFiller.Resize += new System.EventHandler(this.panelTopFiller_Resize);
			// 
			// tabControlLib
			// 
			this.tabControlLib.Controls.Add(this.tabPageShared);
			this.tabControlLib.Controls.Add(this.tabPageUser);
			this.tabControlLib.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlLib.Location = new System.Drawing.Point(0, 0);
			this.tabControlLib.Name = "tabControlLib";
			this.tabControlLib.SelectedIndex = 0;
			this.tabControlLib.Size = new System.Drawing.Size(955, 562);
			this.tabControlLib.TabIndex = 5;
			this.tabControlLib.SelectedIndexChanged += new System.EventHandler(this.tabControlLib_SelectedIndexChanged);
			// 
			// tabPageShared
			// 
			this.tabPageShared.Controls.Add(this.panelPadShare);
			this.tabPageShared.Location = new System.Drawing.Point(4, 22);
			this.tabPageShared.Margin = new System.Windows.Forms.Padding(0);
			this.tabPageShared.Name = "tabPageShared";
			this.tabPageShared.Size = new System.Drawing.Size(947, 536);
			this.tabPageShared.TabIndex = 0;
			this.tabPageShared.Text = "Shared";
			this.tabPageShared.UseVisualStyleBackColor = true;
			// 
			// panelPadShare
			// 
			this.panelPadShare.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.panelPadShare.Controls.Add(this.portfolioHierarchyPadShared);
			this.panelPadShare.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPadShare.Location = new System.Drawing.Point(0, 0);
			this.panelPadShare.Name = "panelPadShare";
			this.panelPadShare.Size = new System.Drawing.Size(947, 536);
			this.panelPadShare.TabIndex = 0;
			// 
			// portfolioHierarchyPadShared
			// 
			this.portfolioHierarchyPadShared.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.portfolioHierarchyPadShared.Dock = System.Windows.Forms.DockStyle.Fill;
			this.portfolioHierarchyPadShared.Location = new System.Drawing.Point(0, 0);
			this.portfolioHierarchyPadShared.Name = "portfolioHierarchyPadShared";
			this.portfolioHierarchyPadShared.Size = new System.Drawing.Size(947, 536);
			this.portfolioHierarchyPadShared.TabIndex = 0;
			// 
			// tabPageUser
			// 
			this.tabPageUser.Controls.Add(this.panelPadUser);
			this.tabPageUser.Location = new System.Drawing.Point(4, 22);
			this.tabPageUser.Margin = new System.Windows.Forms.Padding(0);
			this.tabPageUser.Name = "tabPageUser";
			this.tabPageUser.Size = new System.Drawing.Size(947, 536);
			this.tabPageUser.TabIndex = 1;
			this.tabPageUser.Text = "User";
			this.tabPageUser.UseVisualStyleBackColor = true;
			// 
			// panelPadUser
			// 
			this.panelPadUser.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.panelPadUser.Controls.Add(this.portfolioHierarchyPadUser);
			this.panelPadUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPadUser.Location = new System.Drawing.Point(0, 0);
			this.panelPadUser.Name = "panelPadUser";
			this.panelPadUser.Size = new System.Drawing.Size(947, 536);
			this.panelPadUser.TabIndex = 1;
			// 
			// portfolioHierarchyPadUser
			// 
			this.portfolioHierarchyPadUser.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.portfolioHierarchyPadUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.portfolioHierarchyPadUser.Location = new System.Drawing.Point(0, 0);
			this.portfolioHierarchyPadUser.Name = "portfolioHierarchyPadUser";
			this.portfolioHierarchyPadUser.Size = new System.Drawing.Size(947, 536);
			this.portfolioHierarchyPadUser.TabIndex = 0;
			// 
			// panelIncludeExclude
			// 
			this.panelIncludeExclude.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.panelIncludeExclude.Controls.Add(this.checkBoxExcludeCash_PA);
			this.panelIncludeExclude.Controls.Add(this.label1);
			this.panelIncludeExclude.Controls.Add(this.checkBoxExcludeCustom_PA);
			this.panelIncludeExclude.Controls.Add(this.checkBoxExcludeETF_PA);
			this.panelIncludeExclude.Controls.Add(this.checkBoxExcludeMF_PA);
			this.panelIncludeExclude.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelIncludeExclude.Location = new System.Drawing.Point(0, 562);
			this.panelIncludeExclude.Name = "panelIncludeExclude";
			this.panelIncludeExclude.Size = new System.Drawing.Size(955, 31);
			this.panelIncludeExclude.TabIndex = 4;
			// 
			// checkBoxExcludeCash_PA
			// 
			this.checkBoxExcludeCash_PA.AutoSize = true;
			this.checkBoxExcludeCash_PA.Location = new System.Drawing.Point(206, 9);
			this.checkBoxExcludeCash_PA.Name = "checkBoxExcludeCash_PA";
			this.checkBoxExcludeCash_PA.Size = new System.Drawing.Size(50, 17);
			this.checkBoxExcludeCash_PA.TabIndex = 58;
			this.checkBoxExcludeCash_PA.Text = "Cash";
			this.checkBoxExcludeCash_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeCash_PA.Visible = false;
			this.checkBoxExcludeCash_PA.Click += new System.EventHandler(this.checkBoxExcludeCash_PA_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(5, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 13);
			this.label1.TabIndex = 57;
			this.label1.Text = "Exclude Tickers:";
			this.label1.Visible = false;
			// 
			// checkBoxExcludeCustom_PA
			// 
			this.checkBoxExcludeCustom_PA.AutoSize = true;
			this.checkBoxExcludeCustom_PA.Checked = true;
			this.checkBoxExcludeCustom_PA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxExcludeCustom_PA.Location = new System.Drawing.Point(262, 9);
			this.checkBoxExcludeCustom_PA.Name = "checkBoxExcludeCustom_PA";
			this.checkBoxExcludeCustom_PA.Size = new System.Drawing.Size(83, 17);
			this.checkBoxExcludeCustom_PA.TabIndex = 55;
			this.checkBoxExcludeCustom_PA.Text = "Unclassified";
			this.checkBoxExcludeCustom_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeCustom_PA.Visible = false;
			this.checkBoxExcludeCustom_PA.CheckedChanged += new System.EventHandler(this.checkBoxExcludeCustom_PA_Click);
			// 
			// checkBoxExcludeETF_PA
			// 
			this.checkBoxExcludeETF_PA.AutoSize = true;
			this.checkBoxExcludeETF_PA.Location = new System.Drawing.Point(135, 9);
			this.checkBoxExcludeETF_PA.Name = "checkBoxExcludeETF_PA";
			this.checkBoxExcludeETF_PA.Size = new System.Drawing.Size(71, 17);
			this.checkBoxExcludeETF_PA.TabIndex = 54;
			this.checkBoxExcludeETF_PA.Text = "ETF/CEF";
			this.checkBoxExcludeETF_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeETF_PA.Visible = false;
			this.checkBoxExcludeETF_PA.Click += new System.EventHandler(this.checkBoxExcludeETF_PA_Click);
			// 
			// checkBoxExcludeMF_PA
			// 
			this.checkBoxExcludeMF_PA.AutoSize = true;
			this.checkBoxExcludeMF_PA.Location = new System.Drawing.Point(92, 9);
			this.checkBoxExcludeMF_PA.Name = "checkBoxExcludeMF_PA";
			this.checkBoxExcludeMF_PA.Size = new System.Drawing.Size(41, 17);
			this.checkBoxExcludeMF_PA.TabIndex = 53;
			this.checkBoxExcludeMF_PA.Text = "MF";
			this.checkBoxExcludeMF_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeMF_PA.Visible = false;
			this.checkBoxExcludeMF_PA.Click += new System.EventHandler(this.checkBoxExcludeMF_PA_Click);
			// 
			// labelSave
			// 
			this.labelSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSave.ForeColor = System.Drawing.Color.Maroon;
			this.labelSave.Location = new System.Drawing.Point(236, 126);
			this.labelSave.Name = "labelSave";
			this.labelSave.Size = new System.Drawing.Size(381, 59);
			this.labelSave.TabIndex = 59;
			this.labelSave.Text = "Please wait while the data is being saved.";
			this.labelSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelSave.UseWaitCursor = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButtonSet,
				this.toolStripButtonSelectAll,
				this.toolStripButtonClose});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(955, 54);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonSet
			// 
			this.toolStripButtonSet.Enabled = false;
			this.toolStripButtonSet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSet.Image")));
			this.toolStripButtonSet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSet.Name = "toolStripButtonSet";
			this.toolStripButtonSet.Size = new System.Drawing.Size(51, 51);
			this.toolStripButtonSet.Text = "    Set    ";
			this.toolStripButtonSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSet.ToolTipText = "Set Account As Banchmark";
			this.toolStripButtonSet.Click += new System.EventHandler(this.toolStripButtonSet_Click);
			// 
			// toolStripButtonSelectAll
			// 
			this.toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelectAll.Image")));
			this.toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
			this.toolStripButtonSelectAll.Size = new System.Drawing.Size(61, 51);
			this.toolStripButtonSelectAll.Text = "Check All";
			this.toolStripButtonSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSelectAll.ToolTipText = "Select All Portfolios In Current Snapshot";
			this.toolStripButtonSelectAll.Visible = false;
			this.toolStripButtonSelectAll.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
			// 
			// toolStripButtonClose
			// 
			this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(40, 51);
			this.toolStripButtonClose.Text = "Close";
			this.toolStripButtonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// toolTip
			// 
			this.toolTip.AutomaticDelay = 5;
			this.toolTip.AutoPopDelay = 1000;
			this.toolTip.InitialDelay = 5;
			this.toolTip.OwnerDraw = true;
			this.toolTip.ReshowDelay = 1;
			this.toolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip_Draw);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Select_All.png");
			this.imageList1.Images.SetKeyName(1, "Clear_All.png");
			// 
			// AccountLookUp
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(955, 647);
			this.Controls.Add(this.AccountLookUp_Fill_Panel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(971, 685);
			this.Name = "AccountLookUp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Account LookUp...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccountLookUp_FormClosing);
			this.Load += new System.EventHandler(this.AccountLookUp_Load);
			this.Shown += new System.EventHandler(this.AccountLookUp_Shown);
			this.AccountLookUp_Fill_Panel.ResumeLayout(false);
			this.AccountLookUp_Fill_Panel.PerformLayout();
			this.panelMainPad.ResumeLayout(false);
			this.panelTopFiller.ResumeLayout(false);
			this.tabControlLib.ResumeLayout(false);
			this.tabPageShared.ResumeLayout(false);
			this.panelPadShare.ResumeLayout(false);
			this.tabPageUser.ResumeLayout(false);
			this.panelPadUser.ResumeLayout(false);
			this.panelIncludeExclude.ResumeLayout(false);
			this.panelIncludeExclude.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
