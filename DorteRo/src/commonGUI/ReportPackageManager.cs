/*
 * Runs a modal dialog that builds, opens, saves and deletes report packages, which are XML files
 * (*.pckg) holding the two tables of ReportPackageDataSet: WatchLists for ticker list files and
 * ReportsList for report definition files. Each row carries a name, a checked flag, a full path
 * and an order number. The dialog keeps both checked list boxes in step with those rows, so Order
 * and OrderInList match box positions, and position-based lookups such as GetTickersList depend on
 * that. Saving writes the data set with its schema under ConstantsHolder.userRootDir\Inputs, while
 * the Open popup is rebuilt from the Inputs folder of the sharing area when one is configured.
 * Callers outside the dialog use GetTickersAndReportsFromPackage and the GetCompaund methods to
 * collect checked tickers and report paths, and a .cli entry is turned into tickers by running
 * rep32.exe and parsing its CSV output. DisplayReportPreview is static and lays page bitmaps out
 * in any panel passed to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;


namespace DorteRo.commonGUI
{
	/// <summary>
	/// Summary description for ReportPackageManager.
	/// </summary>
	public class ReportPackageManager : Form
	{
		private KeyStatsCommonRequest requestManager = new KeyStatsCommonRequest();
		/// <summary>
		/// Read from HKEY_CURRENT_USER only.
		/// </summary>
		private String AdventKey = "Software\\Advent\\Axys\\3";

		/// <summary>
		/// Drives the save prompt on Close. Loading or saving clears it.
		/// </summary>
		private bool listHasBeenModified;
		public MainForm parent;
		/// <summary>
		/// Name of the saved package that is open. SinchronizeByName sets it and NewReportPackage
		/// clears it. buttonDelete_Click builds the file path from it, saveButton_Click asks for a
		/// name only while it is empty, and ReportPackageManager_Shown keeps a package loaded
		/// before showing only when it is non-null.
		/// </summary>
		public String reportPackageName;

		/// <summary>
		/// When non-empty, this and externalReportList replace the package content in the
		/// GetCompaund methods.
		/// </summary>
		public StringCollection externalTickersList;
		public StringCollection externalReportList;

		/// <summary>
		/// Filled by IsAdventInstalled from the registry value and cached. While it is null, each
		/// call goes back to the registry. Once set, both the cli start folder and rep32.exe are
		/// taken relative to it.
		/// </summary>
		private string aventAxysRootDir;
		/// <summary>
		/// Each registry value name is uppercased before it is compared with this constant, so the
		/// constant must stay in upper case.
		/// </summary>
		private const string ADVENT_EXEPATH_VALUE_NAME = "EXEPATH";

		/// <summary>
		/// Set in ItemCheck and consumed on MouseUp, because the new check state is only visible
		/// after ItemCheck.
		/// </summary>
		private bool statusOfWatchListItemChanged = false;
        /// <summary>
        /// Same ItemCheck-to-MouseUp handoff as the watch list flag, used by
        /// reportsCheckedListBox_ItemCheck and reportsCheckedListBox_MouseUp for the ReportStatus
        /// column.
        /// </summary>
        private bool statusOfReportItemChanged = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button cancelButton;
		private System.Data.DataColumn dataColumn4;
		private System.Windows.Forms.OpenFileDialog openListsDialog;
		private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.Button newButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.ToolTip toolTip1;

		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxReportPackageName;


		/// <summary>
		/// Its two tables are built in InitializeComponent, with a unique primary key on (Order,
		/// WatchListName) and on (OrderInList, ReportName). It is read and written whole, with
		/// schema, as a .pckg file.
		/// </summary>
		public System.Data.DataSet ReportPackageDataSet;
		/// <summary>
		/// SetNewOrderOfTickersLists reassigns this field when it swaps in a reordered clone. That
		/// keeps it the same object as Tables["WatchLists"], so NewReportPackage clears the live
		/// table.
		/// </summary>
		private System.Data.DataTable WatchLists;
		private System.Data.DataColumn WatchListName;
		private System.Data.DataColumn Status;
		private System.Data.DataColumn collumnFullPath;

		private System.Data.DataColumn dataColumnTypeOfList;
		/// <summary>
		/// Reassigned by SetNewOrderOfReports for the same reason as WatchLists.
		/// </summary>
		private System.Data.DataTable ReportsList;
		private System.Data.DataColumn dataColumnReportName;
		private System.Data.DataColumn dataColumnReportStatus;
		private System.Data.DataColumn dataColumnReportFullPath;

		private System.Windows.Forms.GroupBox groupBoxTickersLists;
		private System.Windows.Forms.Button buttonAddAxysList;
		private System.Windows.Forms.Button buttonAddList;
		private System.Windows.Forms.Button listDownButton;
		private System.Windows.Forms.Button listUpButton;
		private System.Windows.Forms.Button deleteAllListsButton;
		private System.Windows.Forms.Button deleteListButton;
		/// <summary>
		/// Item i shows the WatchLists row whose Order is i, and its check mark mirrors that row's
		/// Status.
		/// </summary>
		public System.Windows.Forms.CheckedListBox watchListsCheckedListBox;
		private System.Windows.Forms.GroupBox groupBoxReports;
		private System.Windows.Forms.Button buttonAddReport;
		private System.Windows.Forms.Button reportDownButton;
		private System.Windows.Forms.Button reportUpButton;
		private System.Windows.Forms.Button buttonDeleteAllReports;
		private System.Windows.Forms.Button buttonDeleteReport;
		/// <summary>
		/// Item i shows the ReportsList row whose OrderInList is i, and its check mark mirrors
		/// ReportStatus.
		/// </summary>
		public System.Windows.Forms.CheckedListBox reportsCheckedListBox;
		private System.Windows.Forms.ImageList imageListMain;
		private System.Windows.Forms.OpenFileDialog openReportsDialog;
		private System.Data.DataColumn dataColumnOrder;
		private System.Data.DataColumn dataColumnOrderInList;

		/// <summary>
		/// This list is static, so it is shared by every call and every instance of
		/// DisplayReportPreview.
		/// </summary>
		private static List<Bitmap> previewList = new List<Bitmap>();
		private SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelPreviewPad;
		/// <summary>
		/// Multi-column list that DisplayTickerListPreview fills with the tickers of the selected
		/// list.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxTickersListPreView;
		/// <summary>
		/// Holds the page thumbnails that DisplayReportPreview adds as child panels. Its designer
		/// size of 413 by 282 is what the centring examples below use.
		/// </summary>
		private System.Windows.Forms.Panel panelReportsPreview;
		private System.Windows.Forms.Button buttonEditReport;
		private System.Windows.Forms.Button buttonEDitList;
		
		
		/// <summary>
		/// Runs the designer setup and then sets the initial button states.
		/// </summary>
		public ReportPackageManager()
		{
			InitializeComponent();
			// Must follow InitializeComponent because it reads the name text box and both list
			// boxes. On an empty dialog it leaves Save and Print disabled.
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Filter values go inside single quotes in DataTable.Select expressions, so an embedded
		/// quote is doubled. For example, O'Neil becomes O''Neil. A null stays null.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Save, Print and Delete need a non-blank name plus at least one ticker list and one
		/// report. New is always enabled.
		/// </summary>
		private void SetEnabledToActionButtons()
		{
			// The result is stored on buttonDelete and copied to the others, so Save, Print and
			// Delete switch together. For example, a name with one list but no reports disables
			// all three.
			buttonDelete.Enabled = textBoxReportPackageName.Text.Trim().Length != 0 &&
					               watchListsCheckedListBox.Items.Count > 0 &&
					               reportsCheckedListBox.Items.Count > 0;
			
			newButton.Enabled = true;
			saveButton.Enabled = buttonDelete.Enabled;
			buttonPrint.Enabled = buttonDelete.Enabled;
		}

		/// <summary>
		/// Resets the dialog to an empty, unsaved package: both boxes, both tables, the stored
		/// name, the name box, the two previews and the modified flag. LoadReportPackageByPath
		/// relies on it before ReadXml, and Delete relies on it afterwards.
		/// </summary>
		private void NewReportPackage()
		{
			// Box and table are cleared together, so positions and the row count both restart at 0
			// and the next added list gets Order 0.
			watchListsCheckedListBox.Items.Clear();
			WatchLists.Clear();			
			
			reportsCheckedListBox.Items.Clear();
			ReportsList.Clear();

			// With no stored name, Save falls back to checking the text box for a name.
			reportPackageName = null;
			textBoxReportPackageName.Text = String.Empty;
			listHasBeenModified = false;
			SetEnabledToActionButtons();
			textBoxReportPackageName.Focus();

            // Layout is suspended while the thumbnails are removed, so the panel lays out once
            // when it resumes.
            panelReportsPreview.SuspendLayout();
            panelReportsPreview.Controls.Clear();
            panelReportsPreview.ResumeLayout(true);

            listBoxTickersListPreView.Items.Clear();
		}
		/// <summary>
		/// Copies the caption of a saved package whose name equals the trimmed text box. With no
		/// match, reportPackageName is left unchanged, not cleared.
		/// </summary>
		private void SinchronizeByName()
		{
			ToolBase tool;
			// The popup keyed "Edit" holds one tool per .pckg file, each captioned with its file
			// name by CompliteByReportPackages.
			PopupMenuTool popupTools = ((PopupMenuTool)this.ultraToolbarsManager1.Tools["Edit"]);
			for (int j = popupTools.Tools.Count - 1; j >= 0; j--)
			{
				tool = popupTools.Tools[j];
				// The comparison is exact and case-sensitive against the trimmed text. For
				// example, "Growth " matches a tool captioned Growth, but "growth" does not.
				if (tool.SharedProps.Caption == textBoxReportPackageName.Text.Trim())
				{
					reportPackageName = tool.SharedProps.Caption;
				}
			}
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{
			// The button's DialogResult is Cancel, so the form closes after this handler whether
			// or not the save succeeds.
			if (listHasBeenModified && MessageBox.Show("Do you want to save the changes to Report Package?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
			{
				// Null arguments are passed because saveButton_Click reads neither. That handler
				// can still return after a warning, in which case nothing is written before the
				// form closes.
				saveButton_Click(null, null);
			}
		}

		/// <summary>
		/// Rebuilds the Open menu from the *.pckg files. Old tools are removed from the manager
		/// first because tool keys must be unique in Tools.Add. Each key is "ReportPackageName "
		/// plus the file name, and the click handler recognises that prefix. An unreadable
		/// directory ends in the catch, which disables the menu.
		/// </summary>
		private void CompliteByReportPackages()
		{			
			// Declared outside the try so that the catch can disable the menu if the failure comes
			// after the popup was fetched.
			PopupMenuTool popupTools = null;

			try
			{
				ToolBase tool = null;
				
				popupTools = ((PopupMenuTool)this.ultraToolbarsManager1.Tools["Edit"]);
				// Going from the last tool down keeps the indexes still to be visited valid while
				// tools are removed.
				for (int j = popupTools.Tools.Count - 1; j >= 0; j--)
				{
					tool = popupTools.Tools[j];
                    this.ultraToolbarsManager1.Tools.Remove(tool);
					tool = null;
				}

				int i = 0;
				string name = null;
				string caption = null;				
				ButtonTool buttonTool = null;
				
				string dir = null;
				// A configured sharing area is used in place of the per-user root. For example, a
				// setting of D:\Share lists D:\Share\Inputs.
				if ( DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 )
				    dir = DorteRo.Properties.Settings.Default.DirectotyOfSharingArea + @"\Inputs";
				else
				    dir = ConstantsHolder.userRootDir + @"\Inputs";
				
				// A missing directory throws here and ends in the catch below.
				string[] files = Directory.GetFiles(dir, "*.pckg");

				if (files.Length != 0)
				{
					for (; i < files.Length; i++)
					{
						name = Path.GetFileNameWithoutExtension(files[i]);
						// The fixed prefix in the key lets ultraToolbarsManager1_ToolClick tell
						// package tools from the designer tools. For example, Growth.pckg gets the
						// key "ReportPackageName Growth" and the caption Growth.
						caption = "ReportPackageName " + name;
						buttonTool = new ButtonTool(caption);
						// The full path is kept in Tag, and FillByExistingReportPackage passes it
						// on to LoadReportPackageByPath.
						buttonTool.SharedProps.Tag = String.Copy(files[i]);
                        this.ultraToolbarsManager1.Tools.Add(buttonTool);
						// The caption is set through the manager's root tool, so the popup
						// instance added below shows the bare file name.
						this.ultraToolbarsManager1.Tools[caption].SharedProps.Caption = name;
						buttonTool.SharedProps.ToolTipText = name;

						buttonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;

						this.ultraToolbarsManager1.Tools[caption].SharedProps.ToolTipText = name;

						// Adds an instance of the root tool with this key to the popup, which is
						// what ShowPopup displays.
						popupTools.Tools.AddTool(caption);
					}
				}
				// When no files are found the menu is disabled, and editButton_Click then shows no
				// popup.
				popupTools.SharedProps.Enabled = popupTools.Tools.Count > 0;
			}
			catch (Exception eX)
			{
				CommonFunctions.ExceptionReport(eX, "Complite By Report Packages");
				if (popupTools != null)
				    popupTools.SharedProps.Enabled = false;
			}
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Only the per-package tools carry this prefix in their key, so other tool clicks are
			// ignored.
			if (e.Tool.Key.IndexOf("ReportPackageName") != -1)
				FillByExistingReportPackage(e);
			}


		private void FillByExistingReportPackage(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// The file is opened through the path kept in the tool's Tag, which points into the
			// directory the menu was built from.
			string name = e.Tool.SharedProps.Caption;
			string path = e.Tool.SharedProps.Tag as string;
			LoadReportPackageByPath(name, path);

		}

		/// <summary>
		/// Loads a .pckg file into the dialog under the given display name. If the path does not
		/// exist, the current content is kept. A read error is swallowed and leaves the dialog as
		/// far as it got. Either way the modified flag is cleared and the cursor restored.
		/// </summary>
		public void LoadReportPackageByPath(string name, string path)
		{
			Cursor = Cursors.WaitCursor;
			if (File.Exists(path))
			{
				try
				{
					// The tables are emptied first because ReadXml merges into existing rows
					// rather than replacing them.
					NewReportPackage();
					ReportPackageDataSet.ReadXml(path, XmlReadMode.ReadSchema);
					// Renumbering runs before the boxes are filled, because the boxes are built in
					// stored order and later lookups go by box position.
					CorrectIndexes();
					// Setting the text raises TextChanged, which already refreshes the action
					// buttons before the boxes are filled.
					textBoxReportPackageName.Text = name;

					// Both boxes are rebuilt from the freshly read tables, taking their check
					// marks from Status and ReportStatus.
					GetListOfSaveTikersLists(watchListsCheckedListBox);
					GetListOfSaveReports(reportsCheckedListBox);

					if (watchListsCheckedListBox.Items.Count > 0)
					{
						// GetListOfSaveTikersLists left the selection at -1, so this raises
						// SelectedIndexChanged. With two or more lists that handler draws the
						// preview as well, and the explicit call covers the single-list case.
						watchListsCheckedListBox.SelectedIndex = 0;
						DisplayTickerListPreview(0);
					}

					if (reportsCheckedListBox.Items.Count > 0)
					{
						// The first report is previewed by name, so its thumbnails come from the
						// reports folder.
						reportsCheckedListBox.SelectedIndex = 0;
						DisplayReportPreview(reportsCheckedListBox.Items[0] as string,
								                          panelReportsPreview, false, false, false, null, null);
					}

					// Sets reportPackageName only when a saved package with this caption exists,
					// which is what Delete later uses.
					SinchronizeByName();
				}
				catch (Exception)
				{
				}
			}

			// Reached whether or not the file existed or loaded, so the dialog does not ask to
			// save straight after a load.
			listHasBeenModified = false;
			SetEnabledToActionButtons();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Checks a name, at least one ticker list and at least one report before calling
		/// SaveReportPackage. Each failed check shows a warning and focuses the control that is
		/// missing input.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			// The name prompt appears only when no saved package is open, but saving below still
			// requires a non-blank name.
			if (reportPackageName == null || reportPackageName.Length == 0)
			{
				if (textBoxReportPackageName.Text.Trim().Length == 0)
				{
					MessageBox.Show("Please write name of Report Package.", "",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					textBoxReportPackageName.Focus();
					return;
				}
			}
			
			if (watchListsCheckedListBox.Items.Count == 0)
			{
				MessageBox.Show("Please add Tickers List.", "",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				watchListsCheckedListBox.Focus();
				return;
			}
			if (reportsCheckedListBox.Items.Count == 0)
			{
				MessageBox.Show("Please add Report.", "",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				reportsCheckedListBox.Focus();
				return;
			}

			// Repeats the conditions SetEnabledToActionButtons uses. The only way to reach this
			// point with them false is a blank text box while reportPackageName is set, and then
			// nothing is saved and no message appears.
			if (textBoxReportPackageName.Text.Trim().Length != 0 &&
					watchListsCheckedListBox.Items.Count > 0 &&
					reportsCheckedListBox.Items.Count > 0)
			{
				SaveReportPackage();
			}
		}
		
		/// <summary>
		/// The file name comes from the text box, so editing the name of an opened package writes a
		/// new file and leaves the old one. The result message is shown and the modified flag is
		/// cleared whether or not the write succeeded.
		/// </summary>
		private void SaveReportPackage()
		{
			string message = null;
			
			try
			{
				// Commits pending row edits, so the data set holds no pending changes once it has
				// been written.
				ReportPackageDataSet.AcceptChanges();
				// For example, the name Growth is written to <userRootDir>\Inputs\Growth.pckg, and
				// an existing file of that name is overwritten.
				string path = string.Format(@"{0}\Inputs\{1}.pckg",
													ConstantsHolder.userRootDir, textBoxReportPackageName.Text.Trim());
				// WriteSchema stores the table definitions, so LoadReportPackageByPath can read
				// them back with XmlReadMode.ReadSchema.
				this.ReportPackageDataSet.WriteXml(path, XmlWriteMode.WriteSchema);
				message = string.Format(@"Report Package: '{0}' has been successfully saved.",
													textBoxReportPackageName.Text.Trim());
				
				// The menu is rebuilt so a newly saved package appears, then the name is matched
				// to it so Delete targets this file.
				CompliteByReportPackages();
				SinchronizeByName();
			}
			catch (Exception)
			{
				// The error itself is not reported. Only this message is shown.
				message = @"Operation SAVE Report Package failed.";
			}
			
			MessageBox.Show(message, "Save Report Package",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
			listHasBeenModified = false;
			SetEnabledToActionButtons();
		}

		private void newButton_Click(object sender, EventArgs e)
		{
			NewReportPackage();
		}

		/// <summary>
		/// The menu is rebuilt on every click so packages saved elsewhere appear. It pops up just
		/// below the button.
		/// </summary>
		private void editButton_Click(object sender, EventArgs e)
		{
			CompliteByReportPackages();
			PopupMenuTool popupTools = ((PopupMenuTool)this.ultraToolbarsManager1.Tools["Edit"]);
			if (popupTools.Tools.Count != 0)
			{
				// PointToScreen converts the button's lower-left corner from form client
				// coordinates, so the menu opens directly under it.
				Point p = this.PointToScreen(new Point(editButton.Left, editButton.Top + editButton.Height));
				popupTools.ShowPopup(p);
			}
		}

		/// <summary>
		/// A package loaded before the form was shown has set reportPackageName and is kept.
		/// Otherwise the dialog starts empty.
		/// </summary>
		private void ReportPackageManager_Shown(object sender, EventArgs e)
		{
			// Places the Open button at (8, 0) and brings it to the front of the form's controls.
			editButton.Top = 0;
			editButton.Left = 8;
			editButton.BringToFront();
			
			if (reportPackageName == null)
			    NewReportPackage();
			
			// Fills the Open menu at first show, so it is ready before the user clicks Open.
			CompliteByReportPackages();
		}

		/// <summary>
		/// Empties the box, the table and the ticker preview together. The next added list then
		/// gets Order 0, because AddTickersListToTable uses the row count.
		/// </summary>
		private void deleteAllListsButton_Click(object sender, EventArgs e)
		{
			watchListsCheckedListBox.Items.Clear();
			WatchLists.Clear();
			listHasBeenModified = true;
			SetEnabledToActionButtons();
			listBoxTickersListPreView.Items.Clear();
		}

		/// <summary>
		/// Same clearing for reports. The thumbnail panel is emptied with layout suspended, as in
		/// NewReportPackage.
		/// </summary>
		private void buttonDeleteAllReports_Click(object sender, EventArgs e)
		{
			reportsCheckedListBox.Items.Clear();
			ReportsList.Clear();
            panelReportsPreview.SuspendLayout();
            panelReportsPreview.Controls.Clear();
            panelReportsPreview.ResumeLayout(true);
			listHasBeenModified = true;
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Renumbers the loaded rows to 0..n-1 in their stored order. GetTickersList and the list
		/// editor find a row with "ORDER = position in the box", so gaps or duplicates in a file
		/// would otherwise pick the wrong row or none. For example, stored orders 2, 5, 9 become 0,
		/// 1, 2.
		/// </summary>
		private void CorrectIndexes()
		{
			DataTable table = ReportPackageDataSet.Tables["WatchLists"];
			// An empty filter returns all rows, here sorted by the stored order, so the relative
			// order survives the renumbering.
			DataRow[] colRow = table.Select("", "ORDER ASC");
			for (int i = 0; i < colRow.Length; i++)
				colRow[i]["ORDER"] = i;
			// Commits the renumbered rows, so the data set holds no pending changes before the
			// boxes are rebuilt from it.
			table.AcceptChanges();

			table = ReportPackageDataSet.Tables["ReportsList"];
			colRow = table.Select("", "OrderInList ASC");
			for (int i = 0; i < colRow.Length; i++)
				colRow[i]["OrderInList"] = i;
			table.AcceptChanges();
		}

		/// <summary>
		/// Removes the selected list from the box, then deletes the first WatchLists row with the
		/// same name and closes the gap in Order. If no item is selected, only the buttons are
		/// refreshed.
		/// </summary>
		private void deleteListButton_Click(object sender, EventArgs e)
		{
			if (watchListsCheckedListBox.SelectedIndex != -1)
			{
				string name = watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex] as string;

				watchListsCheckedListBox.Items.RemoveAt(watchListsCheckedListBox.SelectedIndex);
				
				DataTable table = ReportPackageDataSet.Tables["WatchLists"];
				// The name is escaped for the filter. For example, O'Neil gives
				// WatchListName='O''Neil'.
				DataRow[] colRow = table.Select(String.Format(" WatchListName='{0}' ", EscapeFilterValue(name)));
				if (colRow.Length != 0)
				{
					// Delete followed by AcceptChanges removes the row from the table at once, so
					// the renumbering that follows does not see it.
					colRow[0].Delete();
					table.AcceptChanges();
					
					// Closes the gap left by the removed row so Order keeps matching the box
					// position. For example, 0, 1, 2 with 1 removed becomes 0, 1.
					colRow = table.Select("", "ORDER ASC");
					for (int i = 0; i < colRow.Length; i++)
					{
						colRow[i]["ORDER"] = i;
					}
					table.AcceptChanges();
					listHasBeenModified = true;
				}
			}
			// Runs even when nothing was selected. After the last list is removed it disables Save
			// and Print.
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Same steps as deleteListButton_Click, on ReportsList with ReportName and OrderInList.
		/// </summary>
		private void buttonDeleteReport_Click(object sender, EventArgs e)
		{
			if (reportsCheckedListBox.SelectedIndex != -1)
			{
				string name = reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex] as string;

				reportsCheckedListBox.Items.RemoveAt(reportsCheckedListBox.SelectedIndex);

				DataTable table = ReportPackageDataSet.Tables["ReportsList"];
				DataRow[] colRow = table.Select(String.Format(" ReportName='{0}' ", EscapeFilterValue(name)));
				if (colRow.Length != 0)
				{
					colRow[0].Delete();
					table.AcceptChanges();
					// Same renumbering for reports, e.g. OrderInList 0, 1, 2 with 0 removed
					// becomes 0, 1.
					colRow = table.Select("", "OrderInList ASC");
					for (int i = 0; i < colRow.Length; i++)
					{
						colRow[i]["OrderInList"] = i;
					}
					table.AcceptChanges();
					listHasBeenModified = true;
				}
			}
			// Removing the last report disables Save and Print.
			SetEnabledToActionButtons();
		}

		private void buttonAddAxysList_Click(object sender, EventArgs e)
		{
			AddAxysPortfolio();
		}

		/// <summary>
		/// Lets the user pick a .cli portfolio, then appends or updates its WatchLists row, refills
		/// the box, and selects and previews the last item. It does nothing if IsAdventInstalled
		/// finds no directory.
		/// </summary>
		private void AddAxysPortfolio()
		{
			try
			{
				if (!IsAdventInstalled())
					return;

				openListsDialog.Title = "Add Axys Portfolio...";

				// No separator is inserted, so a stored directory of C:\App\ gives C:\App\cli.
				openListsDialog.InitialDirectory = String.Format(@"{0}cli", aventAxysRootDir);
				openListsDialog.DefaultExt = "cli";
				openListsDialog.Filter = "Axys Portfolio files|*.cli";
				openListsDialog.FileName = String.Empty;

				if (openListsDialog.ShowDialog() == DialogResult.OK)
				{
					string selectedFileExt = Path.GetExtension(openListsDialog.FileName);

					// The extension test is case-sensitive, so a ".CLI" file is ignored.
					if (selectedFileExt != ".cli")
						return;

					// The row stores the .cli path itself. Its tickers are produced only when the
					// list is read, through CreateSnapshotFromAxysPortfolio.
					AddTickersListToTable(openListsDialog.FileName);
					GetListOfSaveTikersLists(watchListsCheckedListBox);
					// The box is refilled in Order sequence, so a newly added list is the last
					// item.
					watchListsCheckedListBox.SelectedIndex = watchListsCheckedListBox.Items.Count - 1;
					DisplayTickerListPreview(watchListsCheckedListBox.Items.Count - 1);
				}
			}
			finally
			{
				// Restores the cursor when the method returns early or throws, as well as on
				// success.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The directory is cached after the first hit, so the registry is read only until it is
		/// found. The value name is matched case-insensitively, and any registry error counts as
		/// not installed.
		/// </summary>
		public bool IsAdventInstalled()
		{
			if (aventAxysRootDir != null)
				return true;

			try
			{
				// Opened read-only, so the lookup never writes to the registry.
				Microsoft.Win32.RegistryKey adventKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AdventKey, false);
				if (adventKey == null)
					return false;

				string[] valueNames = adventKey.GetValueNames();
				// The names are scanned instead of reading the value directly, which makes the
				// match ignore case. For example, a value named ExePath also matches.
				foreach (string s in valueNames)
				{
					if (s.ToUpper() == ADVENT_EXEPATH_VALUE_NAME)
					{
						// The value is stored as text and used as a directory prefix, with no
						// check that the folder exists.
						aventAxysRootDir = adventKey.GetValue(s).ToString();
						adventKey.Close();						
						return true;
					}
				}
				// Reached when the key exists but holds no matching value name. The field stays
				// null, so the next call looks again.
				adventKey.Close();
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Runs rep32.exe with the macro against the portfolio and waits for it to exit, then reads
		/// Temp\zirh.csv. If that file is absent the method returns without adding anything. The
		/// Axys directory is joined to "rep32.exe" with no separator, so the stored directory is
		/// expected to end with one.
		/// </summary>
		public void CreateSnapshotFromAxysPortfolio(String sPortfolioPath, StringCollection list, bool simple)
		{
			if (!IsAdventInstalled())
				return;

			// The cached directory is both the working directory and the prefix of the executable
			// path.
			string sPath = aventAxysRootDir;			
			
			// if file not exit --> cancel!
			if (File.Exists(sPortfolioPath))
			{
				//get current date
				DateTime dt = DateTime.Now;
				string sDate = dt.ToString("MMddyy");

				// Fixed output file under the user Temp folder, shared by each run.
				string sTmpReportFile = string.Format(@"{0}\Temp\{1}", ConstantsHolder.userRootDir, "zirh.csv");

				try
				{
					ProcessStartInfo p = new ProcessStartInfo(sPath + @"rep32.exe");

					p.WorkingDirectory = sPath;

					Process pReport = new Process();

					// The arguments carry the macro from commandDir, the portfolio path and the
					// user Temp folder, in that order.
					string arguments = string.Format(@"-m{0}\zirhA.mac -u  -q -p{1} -t{2}\Temp",
									ConstantsHolder.commandDir, sPortfolioPath, ConstantsHolder.userRootDir);
					
					p.Arguments = arguments;
					p.Verb = "open";
					pReport.StartInfo = p;
					// The old output is removed first, so the existence check after the run only
					// finds a file written by this run.
					if (File.Exists(sTmpReportFile))
						File.Delete(sTmpReportFile);
					pReport.Start();
					// Blocks the UI thread until rep32.exe exits.
					pReport.WaitForExit();

					// check if op was completed by looking for file
					if (!File.Exists(sTmpReportFile))
						return;
					
					string line = null;

					// The simple form gives unique uppercase tickers for GetCompaundTickersList
					// and GetTickersList. The complex form gives tab-separated entries for the
					// list editor.
					if (simple)
						LoadToSimpleTickerList(list, sTmpReportFile, line);
					else
						LoadToComplexTickerList(list, sTmpReportFile, line);
				}
				catch (Exception e)
				{
					// Entries added before the failure stay in the list.
					CommonFunctions.ExceptionReport(e, "Create Snapshot From Axys Portfolio");
					return;
				}
			}
			else
			{
				// report to log
				CommonFunctions.ExceptionReport(new Exception("Not exist file: " + sPortfolioPath), "Create Snapshot From Axys Portfolio");
			}
		}

        /// <summary>
        /// Keeps only lines with exactly 7 comma-separated fields whose fields 3 and 4 are
        /// non-blank and whose field 2 passes ValidateTicker. Each kept line becomes
        /// "TICKER\tNONE\tQTY\t0". For example, "a,b,ibm,150,x,y,z" gives "IBM\tNONE\t150\t0".
        /// Field 3 that is not a whole number, such as "150.5", yields 0. Duplicates are kept.
        /// </summary>
        private static void LoadToComplexTickerList(StringCollection list, string sTmpReportFile, string line)
        {
            using (StreamReader tmpReport = new StreamReader(sTmpReportFile))
            {
                while ((line = tmpReport.ReadLine()) != null)
                {
                    int value = 0;
                    line = line.ToUpper();
                    // Split keeps empty fields, so "a,,ibm,150,x,y,z" still has 7 parts and
                    // passes, because only fields 0, 3 and 4 are tested for blanks.
                    string[] sEntitys = line.Split(',');
                    if (sEntitys.Length != 0 && sEntitys[0].Trim().Length != 0)
                    {
                        int size = sEntitys.Length;
                        if (size == 7)
                        {
                            if (sEntitys[3].Trim().Length != 0 && sEntitys[4].Trim().Length != 0)
                            {
                                bool valid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(sEntitys[2]);
                                if (valid)
                                {
                                    string format = "NONE";
                                    int.TryParse(sEntitys[3], out value);
                                    // The ticker goes in as uppercased by ToUpper above. The
                                    // trailing field is written as 0 for every kept line.
                                    string entry = string.Format("{0}\t{1}\t{2}\t{3}", sEntitys[2], format, value, 0);
                                    list.Add(entry);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same line filter as the complex form, but only the uppercased ticker is kept, each at
        /// most once, and ValidateTicker is not applied.
        /// </summary>
        private static void LoadToSimpleTickerList(StringCollection list, string sTmpReportFile, string line)
        {
            using (StreamReader tmpReport = new StreamReader(sTmpReportFile))
            {
                while ((line = tmpReport.ReadLine()) != null)
                {
                    line = line.ToUpper();
                    string[] sEntitys = line.Split(',');
                    if (sEntitys.Length != 0 &&
                        sEntitys[0].Trim().Length != 0)
                    {
                        int size = sEntitys.Length;
                        if (size == 7)
                        {
                            if (sEntitys[3].Trim().Length != 0 &&
                                sEntitys[4].Trim().Length != 0)
                            {
                                // StringCollection.Contains is case-sensitive, but every field is
                                // already uppercased, so ibm and IBM count as one ticker.
                                if (!(list.Contains(sEntitys[2])))
                                    list.Add(sEntitys[2]);
                            }
                        }
                    }

                }
            }
        }
		
        private void buttonAddList_Click(object sender, EventArgs e)
		{
			AddTickersList();
		}

		/// <summary>
		/// Lets the user pick a .txt, .txs or .txw ticker file and checks its type and content. A
		/// file that passes is appended or updated as a WatchLists row and previewed as the last
		/// item.
		/// </summary>
		private void AddTickersList()
		{
			try
			{
				string initialDirInPortSettings = null;
				openListsDialog.Title = "Add Ticker List...";				
				// A configured sharing area takes precedence. Otherwise the start folder depends
				// on the TEnvironment setting.
				if ( DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 )
				    initialDirInPortSettings = DorteRo.Properties.Settings.Default.DirectotyOfSharingArea + @"\Ports";
				else
                    if (!Settings.Default.TEnvironment)
				    initialDirInPortSettings = Settings.Default.TextPortfoliosDir;
                else
                    initialDirInPortSettings = Settings.Default.TextPortfoliosDirTE;
				openListsDialog.InitialDirectory = initialDirInPortSettings;

				// This filter replaces the one set in the designer each time the shared dialog is
				// reused for ticker files.
				openListsDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
				openListsDialog.FileName = String.Empty;

				if (openListsDialog.ShowDialog() == DialogResult.OK)
				{
					string selectedFileExt = Path.GetExtension(openListsDialog.FileName);

					// The extension is compared in lower case, so LIST.TXT is accepted.
					if (!(selectedFileExt.ToLower() == ".txt" || selectedFileExt.ToLower() == ".txs" || selectedFileExt.ToLower() == ".txw"))
						return;
					Cursor = Cursors.WaitCursor;
					ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(openListsDialog.FileName);
					// A list is added only when its type is recognised and the content check
					// passes. Otherwise the dialog does nothing more.
					if (typeOfList != ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Undefined)
						if (!ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(openListsDialog.FileName))
							typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Undefined;
					if (typeOfList != ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Undefined)
					{
						// Same add path as AddAxysPortfolio: update or append the row, then
						// rebuild the box from the table.
						AddTickersListToTable(openListsDialog.FileName);
						GetListOfSaveTikersLists(watchListsCheckedListBox);
						watchListsCheckedListBox.SelectedIndex = watchListsCheckedListBox.Items.Count - 1;
						DisplayTickerListPreview(watchListsCheckedListBox.Items.Count - 1);
					}
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			// Reached after the finally on a normal finish or a cancelled dialog. The early return
			// on a bad extension skips it.
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Rebuilds a box from WatchLists in Order sequence, checking each item whose Status is
		/// true.
		/// </summary>
		public void GetListOfSaveTikersLists(CheckedListBox list)
		{
			list.Items.Clear();
			// Leaving the selection at -1 means a caller's later selection of the first or last
			// item raises SelectedIndexChanged.
			list.SelectedIndex = -1;
			bool statusOfList = false;

			DataTable table = ReportPackageDataSet.Tables["WatchLists"];
			DataRow[] colRow = table.Select("", "ORDER ASC");
			
			for (int i = 0; i < colRow.Length; i++)
			{
				statusOfList = (bool)colRow[i]["Status"];
				list.Items.Add((string)colRow[i]["WatchListName"], statusOfList);
			}
		}

		/// <summary>
		/// ReadXml merges into rows already in the data set, so any earlier content is combined
		/// with the file's. Errors are reported and leave the collections partly filled.
		/// </summary>
		public void GetTickersAndReportsFromPackage(String path, StringCollection tickersList, StringCollection reportsList)
		{
			try
			{
				// ReadSchema makes the file's table definitions apply while the rows are read.
				ReportPackageDataSet.ReadXml(path, XmlReadMode.ReadSchema);
				GetCompaundTickersList(tickersList);
				GetCompaundReportsList(reportsList);
			}
			catch (Exception eX)
			{
				CommonFunctions.ExceptionReport(eX, "Get Tickers And Reports From Package");
			}
		}

		/// <summary>
		/// A non-empty external list is returned instead of the package reports. Otherwise the full
		/// paths of checked reports are added in OrderInList order.
		/// </summary>
		public void GetCompaundReportsList(StringCollection list)
		{
			// Entries are copied in the external list's order, and neither the package nor the
			// check marks are consulted.
			if (externalReportList != null && externalReportList.Count > 0)
			{
				for (int i = 0; i < externalReportList.Count; i++)
				{
					list.Add(String.Copy(externalReportList[i]));
				}
			}
			else
			{
				DataTable table = ReportPackageDataSet.Tables["ReportsList"];
				// Unchecked reports are left out, so the output can be shorter than the box.
				DataRow[] rowData = table.Select("", "OrderInList ASC");
				for (int i = 0; i < rowData.Length; i++)
				{
					bool needExport = (bool)rowData[i]["ReportStatus"];
					if (needExport)
					{
						list.Add((string)rowData[i]["ReportFullPath"]);
					}
				}
			}
		}

		/// <summary>
		/// A non-empty external list replaces the package content completely. Otherwise only
		/// checked lists are read, in Order, and a ticker already collected from an earlier list is
		/// skipped.
		/// </summary>
		public void GetCompaundTickersList(StringCollection list)
		{
			// Copied as given, with no de-duplication or uppercasing.
			if (externalTickersList != null && externalTickersList.Count > 0)
			{
				for (int i = 0; i < externalTickersList.Count; i++)
				{
					list.Add(String.Copy(externalTickersList[i]));
				}
				return;
			}
			else
			{
				DataTable table = ReportPackageDataSet.Tables["WatchLists"];
				// Lists are visited in Order, so a ticker in two lists is attributed to the
				// earlier one.
				DataRow[] colRow = table.Select("", "ORDER ASC");

				for (int i = 0; i < colRow.Length; i++)
				{
					bool statusOfList = (bool)colRow[i]["Status"];
					if (statusOfList)
					{
						string path = (string)colRow[i]["FullPath"];
						// A checked list whose file no longer exists is skipped, and later lists
						// are still read.
						if (File.Exists(path))
						{
							string selectedFileExt = Path.GetExtension(path);
							// The ".cli" test is case-sensitive, while the text extensions are
							// compared in lower case.
							if (selectedFileExt == ".cli")
							{
								// The simple snapshot adds uppercase tickers that the collection
								// does not already hold, the same rule as the text-file branch.
								CreateSnapshotFromAxysPortfolio(path, list, true);
							}
							else
							{
								// Any other extension returns from the whole method, so no list
								// after it is read.
								if (!(selectedFileExt.ToLower() == ".txt" || selectedFileExt.ToLower() == ".txs" || selectedFileExt.ToLower() == ".txw"))
									return;
								using (StreamReader sReader = new StreamReader(path))
								{
									string line = null;
									while ((line = sReader.ReadLine()) != null)
									{
										line = line.ToUpper();
										// Only the first tab-separated field is used, uppercased.
										// For example, "ibm\t100" contributes "IBM".
										string[] sEntitys = line.Split('\t');
										if (sEntitys.Length != 0 &&
											 sEntitys[0].Trim().Length != 0 && !(list.Contains(sEntitys[0])))
											list.Add(sEntitys[0]);
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The index is a box position and is matched against Order, which holds because Order is
		/// kept equal to the position.
		/// </summary>
		public void GetTickersList(StringCollection list, int index)
		{
			DataTable table = ReportPackageDataSet.Tables["WatchLists"];

			// For example, index 2 gives the filter "ORDER = 2". With no such row, the collection
			// is left unchanged.
			DataRow[] colRow = table.Select("ORDER = " + index.ToString() + "  ");

			if (colRow.Length != 0)
			{
				string path = (string)colRow[0]["FullPath"];
				
					if (File.Exists(path))
					{
						string selectedFileExt = Path.GetExtension(path);
				if (selectedFileExt == ".cli")
				{
					// A .cli list is read through a fresh rep32.exe run each time it is fetched.
					CreateSnapshotFromAxysPortfolio(path, list, true);
					return;
				}

						// Any other extension adds nothing.
						if (!(selectedFileExt.ToLower() == ".txt" || selectedFileExt.ToLower() == ".txs" || selectedFileExt.ToLower() == ".txw"))
							return;
						using (StreamReader sReader = new StreamReader(path))
						{
							string line = null;
							while ((line = sReader.ReadLine()) != null)
							{
								line = line.ToUpper();
								// Only the first tab-separated field is kept, uppercased and
								// de-duplicated. For example, "msft\t50" adds MSFT.
								string[] sEntitys = line.Split('\t');
								if (sEntitys.Length != 0 &&
									 sEntitys[0].Trim().Length != 0 && !(list.Contains(sEntitys[0])))
									list.Add(sEntitys[0]);
							}
						}
					}

				}
			}
			
		

		/// <summary>
		/// Writes a check state into the first WatchLists row with that name and commits it. An
		/// unknown name changes nothing, and listHasBeenModified is left as it is.
		/// </summary>
		public void SetStatusOnList(string listName, bool status)
		{
			DataTable table = ReportPackageDataSet.Tables["WatchLists"];
			DataRow[] colRow = table.Select(String.Format(" WatchListName='{0}' ", EscapeFilterValue(listName)));
			if (colRow.Length != 0)
			{
				colRow[0]["Status"] = status;
				table.AcceptChanges();
			}
		}

		/// <summary>
		/// A list is identified by its file name without extension. A second file with the same
		/// name from another folder updates the existing row's path and keeps its Status and Order
		/// instead of adding a row.
		/// </summary>
		public void AddTickersListToTable(String pathOnTickersList)
		{
			bool status = true; //new list is always new
			// The name drops folder and extension. For example, C:\Lists\Tech.txt gives Tech.
			bool existFile = File.Exists(pathOnTickersList);
			string nameOfList = Path.GetFileNameWithoutExtension(pathOnTickersList);

			DataTable table = ReportPackageDataSet.Tables["WatchLists"];
			DataRow[] colRow = table.Select(String.Format(" WatchListName='{0}' ", EscapeFilterValue(nameOfList)));
			if (colRow.Length != 0)
			{
				// Kept so that updating an existing entry does not reset its check mark.
				status = (bool)colRow[0]["Status"];
			}

			// A missing or zero-length file adds nothing and leaves the modified flag unchanged.
			if (!existFile)
				return;
			
			// A reader is opened only to read the stream length, and it is closed before the table
			// is touched.
			using (StreamReader sReader = new StreamReader(pathOnTickersList))
			{
				long length = sReader.BaseStream.Length;
				if (length == 0)
					return;
			}
			// A new row goes to the end: with three rows present it gets Order 3.
			int orderValue = table.Rows.Count;

			if (colRow.Length == 0)
			{
				DataRow row1 = table.NewRow();
				row1["WatchListName"] = nameOfList;
				// A new row starts checked, whatever status was looked up above.
				row1["Status"] = true;
				row1["FullPath"] = pathOnTickersList;
				row1["Order"] = orderValue;
				table.Rows.Add(row1);
			}
			else
			{
				colRow[0]["WatchListName"] = nameOfList;
				colRow[0]["Status"] = status;
				// Only the path moves to the new file. Order is left alone, so the box position
				// stays the same.
				colRow[0]["FullPath"] = pathOnTickersList;
			}
			// Commits the change, and the caller then rebuilds the box from the table.
			table.AcceptChanges();
			listHasBeenModified = true;
		}

		/// <summary>
		/// Rebuilds a box from ReportsList in OrderInList sequence, checking each item whose
		/// ReportStatus is true.
		/// </summary>
		public void GetListOfSaveReports(CheckedListBox list)
		{
			list.Items.Clear();
			list.SelectedIndex = -1;
			bool statusOfList = false;

			DataTable table = ReportPackageDataSet.Tables["ReportsList"];
			DataRow[] colRow = table.Select("", "OrderInList ASC");
			
			for (int i = 0; i < colRow.Length; i++)
			{
				statusOfList = (bool)colRow[i]["ReportStatus"];
				list.Items.Add((string)colRow[i]["ReportName"], statusOfList);
			}
		}

		/// <summary>
		/// Writes a check state into the first ReportsList row with that name and commits it. An
		/// unknown name changes nothing.
		/// </summary>
		public void SetStatusOnReport(string reportName, bool status)
		{
			DataTable table = ReportPackageDataSet.Tables["ReportsList"];
			DataRow[] colRow = table.Select(String.Format(" ReportName='{0}' ", EscapeFilterValue(reportName)));
			if (colRow.Length != 0)
			{
				colRow[0]["ReportStatus"] = status;
				table.AcceptChanges();
			}
		}

		/// <summary>
		/// Same rules as AddTickersListToTable: keyed by file name without extension, skipped when
		/// the file is missing or empty, appended with OrderInList equal to the row count.
		/// </summary>
		public void AddReportToTable(String pathOnReport)
		{
			bool status = true; //new list is always new
			bool existFile = File.Exists(pathOnReport);
			string nameOfReport = Path.GetFileNameWithoutExtension(pathOnReport);

			DataTable table = ReportPackageDataSet.Tables["ReportsList"];
			DataRow[] colRow = table.Select(String.Format(" ReportName='{0}' ", EscapeFilterValue(nameOfReport)));
			if (colRow.Length != 0)
			{
				// Kept so that re-adding a report does not reset its check mark.
				status = (bool)colRow[0]["ReportStatus"];
			}

			if (!existFile)
				return;
			
			using (StreamReader sReader = new StreamReader(pathOnReport))
			{
				long length = sReader.BaseStream.Length;
				if (length == 0)
					return;
			}
			// For example, with two reports present, a new one gets OrderInList 2 and appears
			// last.
			int orderValue = table.Rows.Count;

			if (colRow.Length == 0)
			{
				DataRow row1 = table.NewRow();
				row1["ReportName"] = nameOfReport;
				row1["ReportStatus"] = true;
				row1["ReportFullPath"] = pathOnReport;
				row1["OrderInList"] = orderValue;
				table.Rows.Add(row1);
			}
			else
			{
				colRow[0]["ReportName"] = nameOfReport;
				colRow[0]["ReportStatus"] = status;
				colRow[0]["ReportFullPath"] = pathOnReport;
			}
			table.AcceptChanges();
			listHasBeenModified = true;
		}
		
		private void buttonAddReport_Click(object sender, EventArgs e)
		{
			AddReport();
		}
		/// <summary>
		/// Lets the user pick a .repdef file from the reports folder for the current environment,
		/// appends or updates its ReportsList row, refills the box, selects the last item and
		/// previews it.
		/// </summary>
		private void AddReport()
		{
			try
			{
				string initialDirInPortSettings  = null;
				openReportsDialog.Title = "Add Report...";
                // TEnvironment picks between the two configured report folders, the same choice
                // DisplayReportPreview and buttonEditReport_Click make.
                if (!Settings.Default.TEnvironment)
				initialDirInPortSettings = Settings.Default.ZRSReportsDir;
                else
                    initialDirInPortSettings = Settings.Default.ZRSReportsDirTE;

                openReportsDialog.InitialDirectory = initialDirInPortSettings;

				// This filter replaces the one set in the designer each time the shared dialog
				// opens for reports.
				openReportsDialog.Filter = "Report files|*.repdef";
				openReportsDialog.FileName = String.Empty;

				if (openReportsDialog.ShowDialog() == DialogResult.OK)
				{
					string selectedFileExt = Path.GetExtension(openReportsDialog.FileName);

					// The extension is compared in lower case, so REPORT.REPDEF is accepted.
					if (!(selectedFileExt.ToLower() == ".repdef" ))
						return;
					Cursor = Cursors.WaitCursor;
					AddReportToTable(openReportsDialog.FileName);
					GetListOfSaveReports(reportsCheckedListBox);
					reportsCheckedListBox.SelectedIndex = reportsCheckedListBox.Items.Count - 1;
					
					// The preview is looked up by name in the reports folder, so a report picked
					// elsewhere shows thumbnails only if a file with that name also exists there.
					DisplayReportPreview(Path.GetFileNameWithoutExtension(openReportsDialog.FileName), 
												panelReportsPreview, false,false,false, null, null);
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Keeps Save, Print and Delete in step with the typed name on each change of text.
		/// </summary>
		private void textBoxReportPackageName_TextChanged(object sender, EventArgs e)
		{
			SetEnabledToActionButtons();
		}
		
		/// <summary>
		/// The file removed is the one named by reportPackageName, the opened package, not the text
		/// box. A failed delete is ignored, and the dialog is reset either way.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// For example, a stored name of Growth targets <userRootDir>\Inputs\Growth.pckg,
			// whatever the text box shows.
			string path = string.Format(@"{0}\Inputs\{1}.pckg",
								 					ConstantsHolder.userRootDir, reportPackageName);		
			if (File.Exists(path))
			{
				try
				{
					File.Delete(path);
				}
				catch (Exception )
				{
				}
			}
			NewReportPackage();
			
			// Rebuilt so that the deleted package drops out of the Open menu.
			CompliteByReportPackages();
		}

		private void watchListsCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With a single item only the arrows are reset, so the preview is not refreshed here.
			// Callers that select the only item also call the preview themselves.
			if (watchListsCheckedListBox.Items.Count == 1)
			{
				listUpButton.ImageIndex = 0;
				listDownButton.ImageIndex = 1;
				return;
			}

			if (watchListsCheckedListBox.SelectedIndex != -1)
			{
				DisplayTickerListPreview(watchListsCheckedListBox.SelectedIndex);

				string SelectedName = (string)watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex];
					
				// Arrow images encode what moves are possible: 0 and 1 are inactive up and down, 2
				// and 3 are active up and down. The click handlers test these indexes, so these
				// images are what enables moving.
				if (watchListsCheckedListBox.SelectedIndex == 0)
				{
					listUpButton.ImageIndex = 0;
					if (watchListsCheckedListBox.SelectedIndex < watchListsCheckedListBox.Items.Count - 1)
						listDownButton.ImageIndex = 3;
					else
						listDownButton.ImageIndex = 1;
				}
				else if (watchListsCheckedListBox.SelectedIndex >= 1 && watchListsCheckedListBox.SelectedIndex < watchListsCheckedListBox.Items.Count - 1)
				{
					listUpButton.ImageIndex = 2;
					listDownButton.ImageIndex = 3;
				}
				else if (watchListsCheckedListBox.SelectedIndex == watchListsCheckedListBox.Items.Count - 1)
				{
					listUpButton.ImageIndex = 2;
					listDownButton.ImageIndex = 1;
				}
				else
				{
					listUpButton.ImageIndex = 0;
					listDownButton.ImageIndex = 1;
				}
			}
		}
		/// <summary>
		/// Same arrow logic as the watch list handler. The report preview is drawn by name before
		/// the arrows are set.
		/// </summary>
		private void reportsCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (reportsCheckedListBox.Items.Count == 1)
			{
				reportUpButton.ImageIndex = 0;
				reportDownButton.ImageIndex = 1;
				return;
			}

			if (reportsCheckedListBox.SelectedIndex != -1)
			{
				string selectedName = (string)reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex];
				// Redraws the thumbnails of the newly selected report from the reports folder.
				DisplayReportPreview(selectedName, panelReportsPreview, false, false, false, null, null);

				if (reportsCheckedListBox.SelectedIndex == 0)
				{
					reportUpButton.ImageIndex = 0;
					if (reportsCheckedListBox.SelectedIndex < reportsCheckedListBox.Items.Count - 1)
						reportDownButton.ImageIndex = 3;
					else
						reportDownButton.ImageIndex = 1;
				}
				else if (reportsCheckedListBox.SelectedIndex >= 1 && reportsCheckedListBox.SelectedIndex < reportsCheckedListBox.Items.Count - 1)
				{
					reportUpButton.ImageIndex = 2;
					reportDownButton.ImageIndex = 3;
				}
				else if (reportsCheckedListBox.SelectedIndex == reportsCheckedListBox.Items.Count - 1)
				{
					reportUpButton.ImageIndex = 2;
					reportDownButton.ImageIndex = 1;
				}
				else
				{
					reportUpButton.ImageIndex = 0;
					reportDownButton.ImageIndex = 1;
				}
			}
		}

		private void listDownButton_Click(object sender, EventArgs e)
		{
			// ImageIndex doubles as the enabled flag. Image 3 is the active down arrow, so a move
			// is only done when a next item exists.
			if (watchListsCheckedListBox.SelectedItem != null && listDownButton.ImageIndex == 3)
			{
				// Check states are read before the swap and reapplied crosswise afterwards, so
				// each check mark stays with its name rather than its slot.
				object nextValue = watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex + 1];
				CheckState nextValueCheckState = watchListsCheckedListBox.GetItemCheckState(watchListsCheckedListBox.SelectedIndex + 1);
				CheckState selectedCheckState = watchListsCheckedListBox.GetItemCheckState(watchListsCheckedListBox.SelectedIndex);
				watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex + 1] = watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex];
				watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex] = nextValue;
				
				// The table is rebuilt after the two items swap and before the check states are
				// restored, so Order follows the new box order.
				SetNewOrderOfTickersLists(watchListsCheckedListBox.Items);
				
				watchListsCheckedListBox.SetItemCheckState(watchListsCheckedListBox.SelectedIndex + 1, selectedCheckState);
				watchListsCheckedListBox.SetItemCheckState(watchListsCheckedListBox.SelectedIndex, nextValueCheckState);
				// Moving the selection raises SelectedIndexChanged, which sets the arrows and
				// preview for the new position.
				watchListsCheckedListBox.SelectedIndex = watchListsCheckedListBox.SelectedIndex + 1;
				
			}
		}

		private void listUpButton_Click(object sender, EventArgs e)
		{
			// Image 2 is the active up arrow, set only when the selection is not the first item.
			if (watchListsCheckedListBox.SelectedItem != null && listUpButton.ImageIndex == 2)
			{
				object nextValue = watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex - 1];
				CheckState nextValueCheckState = watchListsCheckedListBox.GetItemCheckState(watchListsCheckedListBox.SelectedIndex - 1);
			    CheckState selectedCheckState = watchListsCheckedListBox.GetItemCheckState(watchListsCheckedListBox.SelectedIndex);
				
			    watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex - 1] = watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex];
				watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex] = nextValue;

				// Same rebuild as the move down, so the saved order matches the box after the
				// swap.
				SetNewOrderOfTickersLists(watchListsCheckedListBox.Items);

				watchListsCheckedListBox.SetItemCheckState(watchListsCheckedListBox.SelectedIndex - 1, selectedCheckState);
				watchListsCheckedListBox.SetItemCheckState(watchListsCheckedListBox.SelectedIndex, nextValueCheckState);
				// The selection follows the moved item up one place.
				watchListsCheckedListBox.SelectedIndex = watchListsCheckedListBox.SelectedIndex - 1;
			}
		}

		/// <summary>
		/// Rebuilds the table in box order: each row gets its position as Order and is imported
		/// into a clone, which then replaces the old table in the data set. The new table's
		/// physical row order and its Order values both match the box, e.g. a box of B, A, C gives
		/// B=0, A=1, C=2.
		/// </summary>
		public void SetNewOrderOfTickersLists(CheckedListBox.ObjectCollection items)
		{
			DataTable table = ReportPackageDataSet.Tables["WatchLists"];
			// Clone copies the columns and constraints but no rows, so the new table starts empty
			// with the same key.
			DataTable tempTable = table.Clone();
			
			DataRow[] cRow = null;
			for (int i = 0; i < items.Count; i++)
			{
				// Items with no matching row are left out of the new table.
				cRow = table.Select(String.Format(" WatchListName='{0}' ", EscapeFilterValue((string)items[i])));
				if (cRow.Length != 0)
				{
					// Order is set on the old row before ImportRow, so the copy carries the new
					// value. The old table is discarded right after.
					cRow[0]["Order"] = i;
					tempTable.ImportRow(cRow[0]);
				}
			}
			// Remove then Add keeps the table under the name WatchLists, which the
			// Tables["WatchLists"] lookups rely on.
			ReportPackageDataSet.Tables.Remove(table);
			ReportPackageDataSet.Tables.Add(tempTable);
			WatchLists = tempTable;
			
			listHasBeenModified = true;
		}

		/// <summary>
		/// Same rebuild as for ticker lists, keyed on ReportName and OrderInList, so the saved
		/// order follows the box.
		/// </summary>
		public void SetNewOrderOfReports(CheckedListBox.ObjectCollection items)
		{
			// The same rebuild is applied to ReportsList.
			DataTable table = ReportPackageDataSet.Tables["ReportsList"];
			DataTable tempTable = table.Clone();
			
			DataRow[] cRow = null;
			for (int i = 0; i < items.Count; i++)
			{
				cRow = table.Select(String.Format(" ReportName='{0}' ", EscapeFilterValue((string)items[i])));
				if (cRow.Length != 0)
				{
					cRow[0]["OrderInList"] = i;
					tempTable.ImportRow(cRow[0]);
				}
			}
			ReportPackageDataSet.Tables.Remove(table);
			ReportPackageDataSet.Tables.Add(tempTable);
			ReportsList = tempTable;
			
			listHasBeenModified = true;
		}

		/// <summary>
		/// Moves the selected report up one place and keeps each check mark with its report. It
		/// acts only while the up arrow shows image 2.
		/// </summary>
		private void reportUpButton_Click(object sender, EventArgs e)
		{
			if (reportsCheckedListBox.SelectedItem != null && reportUpButton.ImageIndex == 2)
			{
				object nextValue = reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex - 1];
				CheckState nextValueCheckState = reportsCheckedListBox.GetItemCheckState(reportsCheckedListBox.SelectedIndex - 1);
				CheckState selectedCheckState = reportsCheckedListBox.GetItemCheckState(reportsCheckedListBox.SelectedIndex);
				
				reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex - 1] = reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex];
				reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex] = nextValue;

				// Rebuilt between the swap and the restore of the check states, as in the list
				// moves.
				SetNewOrderOfReports(reportsCheckedListBox.Items);

				reportsCheckedListBox.SetItemCheckState(reportsCheckedListBox.SelectedIndex - 1, selectedCheckState);
				reportsCheckedListBox.SetItemCheckState(reportsCheckedListBox.SelectedIndex, nextValueCheckState);
				reportsCheckedListBox.SelectedIndex = reportsCheckedListBox.SelectedIndex - 1;
			}
		}

		/// <summary>
		/// Moves the selected report down one place. It acts only while the down arrow shows image
		/// 3, meaning a next item exists.
		/// </summary>
		private void reportDownButton_Click(object sender, EventArgs e)
		{
			if (reportsCheckedListBox.SelectedItem != null && reportDownButton.ImageIndex == 3)
			{
				object nextValue = reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex + 1];
				CheckState nextValueCheckState = reportsCheckedListBox.GetItemCheckState(reportsCheckedListBox.SelectedIndex + 1);
				CheckState selectedCheckState = reportsCheckedListBox.GetItemCheckState(reportsCheckedListBox.SelectedIndex);

				reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex + 1] = reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex];
				reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex] = nextValue;
				
				SetNewOrderOfReports(reportsCheckedListBox.Items);

				reportsCheckedListBox.SetItemCheckState(reportsCheckedListBox.SelectedIndex + 1, selectedCheckState);
				reportsCheckedListBox.SetItemCheckState(reportsCheckedListBox.SelectedIndex, nextValueCheckState);
				reportsCheckedListBox.SelectedIndex = reportsCheckedListBox.SelectedIndex + 1;
				
			}
		}
		/// <summary>
		/// The tooltip is owner-drawn (OwnerDraw is set in the designer), so painting is handed to
		/// the shared helper.
		/// </summary>
		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// ItemCheck is raised before the check state changes, so CheckedItems does not yet show
		/// the new value. The change is only flagged here and written to the table on MouseUp.
		/// </summary>
		private void watchListsCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue != e.CurrentValue)
				statusOfWatchListItemChanged = true;
		}

		private void watchListsCheckedListBox_MouseUp(object sender, MouseEventArgs e)
		{
			// By mouse-up CheckedItems holds the new state, so the stored Status can be taken from
			// it. The flag is cleared so a plain click without a toggle writes nothing.
			if (statusOfWatchListItemChanged)
			{
				// With no selection the flag stays set until a later mouse-up that has one.
				if (watchListsCheckedListBox.SelectedIndex != -1)
				{
					statusOfWatchListItemChanged = false;

					// The selected item's current check state is written. For example, unticking
					// Tech stores Status false in its row.
					string selectedName = (string)watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex];
					if (watchListsCheckedListBox.CheckedItems.Contains(selectedName))
					{
						SetStatusOnList(selectedName, true);
					}
					else
					{
						SetStatusOnList(selectedName, false);
					}
				}
			}
		}

		/// <summary>
		/// Same handoff as the watch list MouseUp, writing ReportStatus through SetStatusOnReport.
		/// </summary>
		private void reportsCheckedListBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (statusOfReportItemChanged)
			{
				if (reportsCheckedListBox.SelectedIndex != -1)
				{
					statusOfReportItemChanged = false;

					string selectedName = (string)reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex];
					if (reportsCheckedListBox.CheckedItems.Contains(selectedName))
					{
						SetStatusOnReport(selectedName, true);
					}
					else
					{
						SetStatusOnReport(selectedName, false);
					}
				}
			}
		}

		/// <summary>
		/// Only flags the change, for the same reason as the watch list ItemCheck.
		/// </summary>
		private void reportsCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue != e.CurrentValue)
				statusOfReportItemChanged = true;
		}

		/// <summary>
		/// Shows PrintProgress modally with this manager attached. Screen colors are saved before
		/// and restored after, and any exception from the whole sequence is swallowed.
		/// </summary>
		private void buttonPrint_Click(object sender, EventArgs e)
		{
			try
			{
				// Colors are saved before printing and restored in the finally block, even when
				// the print dialog fails.
				Options options = null;
				try
				{
					options = new Options();
					options.parent = CommonFunctions.main;
					options.InitOptions();
					options.SaveColorsBeforePrint(true);

					PrintProgress progressForm = new PrintProgress(String.Empty, String.Empty, false, true, false, true, false);
					progressForm.mainForm = ConstantsHolder.mainForm;
					// Hands this manager to the progress form.
					progressForm.reportPackageManager = this;

					progressForm.ShowDialog();
				}
				finally
				{
					options.RestoreColorsAfterPrint(true);
					options.Dispose();
					options = null;
					// Runs after the colors are restored, once the print dialog has closed or
					// failed.
					CommonFunctions.ClearMemory();
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Bitmaps already shown are disposed before the controls are cleared, because
		/// Controls.Clear does not dispose them. A prepared list passed in becomes owned here and
		/// is disposed on the next call.
		/// </summary>
		public static void DisplayReportPreview(String name, Panel reportsPreview, bool onlyClear, bool byTemplate,
                                                            bool resizePanel, List<Bitmap> preperedPreviewList = null, string pathFull = null)
		{
			// Thumbnail width, height and gap in pixels, which the layout arithmetic below uses.
			const int picWidth = 133;
			const int picHeight = 175;
			const int indent = 5;

			// Clearing only empties the shared list. The bitmaps still on screen are disposed
			// through the old panels below.
			previewList.Clear();
			Panel panel = null;
			reportsPreview.SuspendLayout();

			for (int i = 0; i < reportsPreview.Controls.Count; i++)
			{
				panel = reportsPreview.Controls[i] as Panel;
				if (panel != null && panel.BackgroundImage != null)
				{
					panel.BackgroundImage.Dispose();
					panel.BackgroundImage = null;
				}
			}


			reportsPreview.Controls.Clear();

			// With onlyClear set, the panel is just emptied and laid out again.
			if (!onlyClear)
			{	
				string initialDirInPortSettings = null;
                if (!Settings.Default.TEnvironment)
				initialDirInPortSettings = Settings.Default.ZRSReportsDir;
                else
                    initialDirInPortSettings = Settings.Default.ZRSReportsDirTE;

                if (preperedPreviewList == null)
				{
					// Pages are looked up first in the reports directory by name, then through
					// pathFull when that gives none.
					if (File.Exists(initialDirInPortSettings + "\\" +
										name + ".repdef"))
					{
						// The returned list replaces the shared field, so the next call's Clear
						// empties that list.
						previewList = ReportDesigner.GetPreviewFormDescription(
							initialDirInPortSettings + "\\" + name + ".repdef", byTemplate);
					}
					if (previewList.Count == 0 && pathFull != null)
					{
						if (File.Exists(pathFull))
						{
							previewList = ReportDesigner.GetPreviewFormDescription(pathFull, byTemplate);
						}
					}
				}
				else
				{
						previewList = preperedPreviewList;
				}

				if (previewList.Count > 0)
				{
					int xPointBegin = 0;

					if (previewList.Count == 2 && !resizePanel)
					{
						// Two pages are centred as a pair. For a 413-pixel panel this is (413 -
						// (2*133 + 5)) / 2 = 71.
						xPointBegin = (reportsPreview.Width - (picWidth * 2 + indent)) / 2;
					}

					int sumWidth = 0;
					for (int i = 0; i < previewList.Count; i++)
					{
						panel = new Panel();
						int xPoint = xPointBegin;
						// Pages are centred vertically. For a 282-pixel panel this is (282 - 175)
						// / 2 = 53.
						int yPoint = (reportsPreview.Height - (picHeight)) / 2;


						if (!resizePanel)
						{
							if (previewList.Count > 1)
							{
								// Pages run left to right 138 pixels apart. For example, three
								// pages sit at 0, 138 and 276, and two centred pages at 71 and
								// 209.
								xPoint = i == 0 ? xPointBegin : xPointBegin + (picWidth + indent) * i;
							}
							else
							{
								// A single page is centred. For a 413-pixel panel this is (413 -
								// 133) / 2 = 140.
								xPoint = (reportsPreview.Width - picWidth) / 2;
							}
						}
						else
						{
							// In resize mode pages sit side by side at 138*i from the left.
							xPoint = i == 0 ? xPointBegin : picWidth*i + indent*i;
							sumWidth += picWidth;
						}

						panel.Location = new Point(xPoint, yPoint);
						// Names run picture0, picture1 and so on, in page order.
						panel.Name = "picture" + i.ToString();
						panel.Size = new Size(picWidth, picHeight);
						panel.BackgroundImageLayout = ImageLayout.Zoom;
						panel.BackgroundImage = previewList[i];
						panel.BackgroundImageLayout = ImageLayout.Zoom;
						panel.TabIndex = 0;
						panel.TabStop = false;
						reportsPreview.Controls.Add(panel);
					}

					// sumWidth is added to only in resize mode, so other modes never change the
					// panel width.
					if (sumWidth > 0)
					{
						if (resizePanel)
						{
							// The panel width becomes all pages plus the gaps plus 5. For three
							// pages this is 3*133 + 2*5 + 5 = 414.
							sumWidth += (indent * (previewList.Count - 1)) + 5;
							reportsPreview.Width = sumWidth;
						}
					}
				}
			}
			reportsPreview.ResumeLayout(true);
		}

		/// <summary>
		/// Shows the tickers of the list at a box position, going through GetTickersList. A .cli
		/// entry therefore runs rep32.exe each time it is previewed.
		/// </summary>
		void DisplayTickerListPreview(int index)
		{
			// BeginUpdate holds redrawing until EndUpdate, so a long list is drawn once.
			listBoxTickersListPreView.BeginUpdate();
            listBoxTickersListPreView.Items.Clear();
			StringCollection tickersList = new StringCollection();
			GetTickersList(tickersList, index);
			for (int i = 0; i < tickersList.Count; i++)
			{
                listBoxTickersListPreView.Items.Add(tickersList[i]);
			}
            // Fixed column width for the multi-column preview list.
            listBoxTickersListPreView.ColumnWidth = 50;
            listBoxTickersListPreView.EndUpdate();
		}

		/// <summary>
		/// Opens the ReportDesigner modally on the selected report's file in the reports folder,
		/// found by name, then redraws the thumbnails so edits show.
		/// </summary>
		private void buttonEditReport_Click(object sender, EventArgs e)
		{
			if (reportsCheckedListBox.SelectedIndex != -1)
			{
				string selectedName = (string)reportsCheckedListBox.Items[reportsCheckedListBox.SelectedIndex];
				string initialDirInPortSettings = null;
					if (!Settings.Default.TEnvironment)
					initialDirInPortSettings = Settings.Default.ZRSReportsDir;
					else
						initialDirInPortSettings = Settings.Default.ZRSReportsDirTE;
				// For example, a selected report named Daily opens <reports folder>\Daily.repdef.
				string pathToReport = initialDirInPortSettings + @"\" + selectedName + ".repdef";

				ReportDesigner rdField = new ReportDesigner();
				rdField.mainForm = CommonFunctions.main;
				rdField.reportDescriptionPath = pathToReport;
				rdField.ShowDialog();
				DisplayReportPreview(selectedName, panelReportsPreview, false,false,false, null, null);
			}
		}

		/// <summary>
		/// Opens TickerListManager on the selected list with its Apply tool hidden, choosing the
		/// radio button from the list's type. After the dialog closes, the preview is rebuilt.
		/// </summary>
		private void buttonEDitList_Click(object sender, EventArgs e)
		{
			if (watchListsCheckedListBox.SelectedIndex != -1)
			{
				ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Undefined;
				TickerListManager tlmForm = null;

				Cursor = Cursors.WaitCursor;
				tlmForm = new TickerListManager();
				tlmForm.Text = " View/Edit Ticker List";
				tlmForm.parent = CommonFunctions.main;
				// The search over the full universe is set up before any list is loaded into the
				// form.
				tlmForm.InitSearchByFullUniverseList();
				tlmForm.ultraToolbarsManager1.Toolbars[0].Tools["Apply"].SharedProps.Visible = false;

				DataTable table = ReportPackageDataSet.Tables["WatchLists"];
				// The row is found by Order equal to the selected position, which relies on Order
				// matching the box position.
				DataRow[] colRow = table.Select("ORDER = " + watchListsCheckedListBox.SelectedIndex.ToString() + "  ");

				if (colRow.Length != 0)
				{
					string path = (string)colRow[0]["FullPath"];
					if (File.Exists(path))
					{
						typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(path);
						switch (typeOfList)
						{
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Tickers:
								tlmForm.rbTickersOnly.Checked = true;
								break;
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndShares:
								tlmForm.rbTickersShares.Checked = true;
								break;
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndWeight:
								tlmForm.rbTickersWeight.Checked = true;
								break;
							// Axys portfolios open read-only, and the preview is not refreshed
							// afterwards since they cannot be edited here.
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Axys:
								tlmForm.SetAllReadOnly(true);
								tlmForm.rbTickersShares.Checked = true;
								tlmForm.Text = " View Axys Portfolio";
								break;
						}

						// The branch goes by extension, compared case-sensitively, rather than by
						// the type found above.
						string selectedFileExt = Path.GetExtension(path);
						if (selectedFileExt == ".cli")
						{
							StringCollection tempList = new StringCollection();
							// The complex snapshot supplies "TICKER\tNONE\tQTY\t0" entries for the
							// grid.
							CreateSnapshotFromAxysPortfolio(path, tempList, false);
							tlmForm.FillGridByWizard(tempList);
							tlmForm.listNameTextBox.Text = Path.GetFileNameWithoutExtension(path);
							if (tlmForm.dataTableNew.Rows.Count > 0)
							{
								tlmForm.MainTicker = (string)tlmForm.dataTableNew.Rows[0][0];
								tlmForm.ultraGridNew.Text = String.Format("Ticker List ( {0} companies )", tlmForm.dataTableNew.Rows.Count);
							}
						}
						else
							tlmForm.LoadFromPath(true, path);

						// Runs only when the file was found and loaded.
						tlmForm.InitSearch();

					}
				}
				// The cursor is reset before ShowDialog, since the modal dialog blocks until it is
				// closed.
				Cursor = Cursors.Default;
				// If the row or its file is missing, the editor still opens, with nothing loaded.
				tlmForm.ShowDialog();
				if (typeOfList != ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Axys)
					DisplayTickerListPreview(watchListsCheckedListBox.SelectedIndex);
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportPackageManager));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Print");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveChartSettingsAs");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Delete");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveChartSettingsAs");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool11 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Delete");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool12 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Print");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.dataColumn4 = new System.Data.DataColumn();
            this.openListsDialog = new System.Windows.Forms.OpenFileDialog();
            this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPreviewPad = new System.Windows.Forms.Panel();
            this.listBoxTickersListPreView = new System.Windows.Forms.ListBox();
            this.panelReportsPreview = new System.Windows.Forms.Panel();
            this.groupBoxReports = new System.Windows.Forms.GroupBox();
            this.buttonEditReport = new System.Windows.Forms.Button();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.buttonAddReport = new System.Windows.Forms.Button();
            this.reportDownButton = new System.Windows.Forms.Button();
            this.reportUpButton = new System.Windows.Forms.Button();
            this.buttonDeleteAllReports = new System.Windows.Forms.Button();
            this.buttonDeleteReport = new System.Windows.Forms.Button();
            this.reportsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBoxTickersLists = new System.Windows.Forms.GroupBox();
            this.buttonEDitList = new System.Windows.Forms.Button();
            this.buttonAddAxysList = new System.Windows.Forms.Button();
            this.buttonAddList = new System.Windows.Forms.Button();
            this.listDownButton = new System.Windows.Forms.Button();
            this.listUpButton = new System.Windows.Forms.Button();
            this.deleteAllListsButton = new System.Windows.Forms.Button();
            this.deleteListButton = new System.Windows.Forms.Button();
            this.watchListsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxReportPackageName = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ReportPackageDataSet = new System.Data.DataSet();
            this.WatchLists = new System.Data.DataTable();
            this.WatchListName = new System.Data.DataColumn();
            this.Status = new System.Data.DataColumn();
            this.collumnFullPath = new System.Data.DataColumn();
            this.dataColumnTypeOfList = new System.Data.DataColumn();
            this.dataColumnOrder = new System.Data.DataColumn();
            this.ReportsList = new System.Data.DataTable();
            this.dataColumnReportName = new System.Data.DataColumn();
            this.dataColumnReportStatus = new System.Data.DataColumn();
            this.dataColumnReportFullPath = new System.Data.DataColumn();
            this.dataColumnOrderInList = new System.Data.DataColumn();
            this.openReportsDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.TickerListManager_Fill_Panel.SuspendLayout();
            this.panelPreviewPad.SuspendLayout();
            this.groupBoxReports.SuspendLayout();
            this.groupBoxTickersLists.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportPackageDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WatchLists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportsList)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPrint.ImageIndex = 5;
            this.buttonPrint.ImageList = this.imageListToolBar;
            this.buttonPrint.Location = new System.Drawing.Point(94, 0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(78, 32);
            this.buttonPrint.TabIndex = 24;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonPrint, "Print Report Package");
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.saveButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.saveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.ImageIndex = 1;
            this.saveButton.ImageList = this.imageListToolBar;
            this.saveButton.Location = new System.Drawing.Point(149, 1);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(78, 32);
            this.saveButton.TabIndex = 19;
            this.saveButton.Text = "Save";
            this.saveButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.saveButton, "Save Report Package");
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // newButton
            // 
            this.newButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.newButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.newButton.FlatAppearance.BorderSize = 0;
            this.newButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.newButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.newButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.newButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.newButton.ImageIndex = 2;
            this.newButton.ImageList = this.imageListToolBar;
            this.newButton.Location = new System.Drawing.Point(449, 12);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(78, 32);
            this.newButton.TabIndex = 17;
            this.newButton.Text = "New";
            this.newButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.newButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.newButton, "New Report Package");
            this.newButton.UseVisualStyleBackColor = false;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.ImageIndex = 3;
            this.buttonDelete.ImageList = this.imageListToolBar;
            this.buttonDelete.Location = new System.Drawing.Point(267, 2);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(84, 32);
            this.buttonDelete.TabIndex = 12;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonDelete, "Delete Report Package");
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Visible = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
            this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
            this.imageListToolBar.Images.SetKeyName(2, "edit1.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Trash-Green.png");
            this.imageListToolBar.Images.SetKeyName(4, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(5, "Print.ico");
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.ImageIndex = 4;
            this.cancelButton.ImageList = this.imageListToolBar;
            this.cancelButton.Location = new System.Drawing.Point(372, 2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 28);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Close";
            this.cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cancelButton, "Close Editor");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // editButton
            // 
            this.editButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.editButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.editButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.editButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.editButton.ImageIndex = 0;
            this.editButton.ImageList = this.imageListToolBar;
            this.editButton.Location = new System.Drawing.Point(10, 0);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(78, 32);
            this.editButton.TabIndex = 16;
            this.editButton.Text = "Open";
            this.editButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.editButton, "Open Report Package");
            this.editButton.UseVisualStyleBackColor = false;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Company";
            // 
            // openListsDialog
            // 
            this.openListsDialog.Filter = "Tickers files|*.txt;*.txs;*txw";
            this.openListsDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openListsDialog.Title = "Add Ticker List...";
            // 
            // TickerListManager_Fill_Panel
            // 
            this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.TickerListManager_Fill_Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TickerListManager_Fill_Panel.Controls.Add(this.newButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.label1);
            this.TickerListManager_Fill_Panel.Controls.Add(this.panelPreviewPad);
            this.TickerListManager_Fill_Panel.Controls.Add(this.groupBoxReports);
            this.TickerListManager_Fill_Panel.Controls.Add(this.groupBoxTickersLists);
            this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox3);
            this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 33);
            this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
            this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(806, 576);
            this.TickerListManager_Fill_Panel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
            this.label1.Location = new System.Drawing.Point(356, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(438, 23);
            this.label1.TabIndex = 39;
            this.label1.Text = "Previews";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPreviewPad
            // 
            this.panelPreviewPad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPreviewPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelPreviewPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPreviewPad.Controls.Add(this.listBoxTickersListPreView);
            this.panelPreviewPad.Controls.Add(this.panelReportsPreview);
            this.panelPreviewPad.Location = new System.Drawing.Point(357, 40);
            this.panelPreviewPad.Name = "panelPreviewPad";
            this.panelPreviewPad.Size = new System.Drawing.Size(438, 524);
            this.panelPreviewPad.TabIndex = 38;
            // 
            // listBoxTickersListPreView
            // 
            this.listBoxTickersListPreView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxTickersListPreView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.listBoxTickersListPreView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTickersListPreView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTickersListPreView.FormattingEnabled = true;
            this.listBoxTickersListPreView.ItemHeight = 14;
            this.listBoxTickersListPreView.Location = new System.Drawing.Point(14, 312);
            this.listBoxTickersListPreView.MultiColumn = true;
            this.listBoxTickersListPreView.Name = "listBoxTickersListPreView";
            this.listBoxTickersListPreView.Size = new System.Drawing.Size(410, 198);
            this.listBoxTickersListPreView.TabIndex = 0;
            // 
            // panelReportsPreview
            // 
            this.panelReportsPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelReportsPreview.AutoScroll = true;
            this.panelReportsPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelReportsPreview.Location = new System.Drawing.Point(12, 12);
            this.panelReportsPreview.Name = "panelReportsPreview";
            this.panelReportsPreview.Size = new System.Drawing.Size(413, 282);
            this.panelReportsPreview.TabIndex = 1;
            // 
            // groupBoxReports
            // 
            this.groupBoxReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.groupBoxReports.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBoxReports.Controls.Add(this.buttonEditReport);
            this.groupBoxReports.Controls.Add(this.buttonAddReport);
            this.groupBoxReports.Controls.Add(this.reportDownButton);
            this.groupBoxReports.Controls.Add(this.reportUpButton);
            this.groupBoxReports.Controls.Add(this.buttonDeleteAllReports);
            this.groupBoxReports.Controls.Add(this.buttonDeleteReport);
            this.groupBoxReports.Controls.Add(this.reportsCheckedListBox);
            this.groupBoxReports.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxReports.ForeColor = System.Drawing.Color.Maroon;
            this.groupBoxReports.Location = new System.Drawing.Point(13, 60);
            this.groupBoxReports.Name = "groupBoxReports";
            this.groupBoxReports.Size = new System.Drawing.Size(338, 279);
            this.groupBoxReports.TabIndex = 37;
            this.groupBoxReports.TabStop = false;
            this.groupBoxReports.Text = "Reports Lists";
            // 
            // buttonEditReport
            // 
            this.buttonEditReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.buttonEditReport.ForeColor = System.Drawing.SystemColors.Info;
            this.buttonEditReport.ImageIndex = 4;
            this.buttonEditReport.ImageList = this.imageListMain;
            this.buttonEditReport.Location = new System.Drawing.Point(305, 149);
            this.buttonEditReport.Name = "buttonEditReport";
            this.buttonEditReport.Size = new System.Drawing.Size(28, 28);
            this.buttonEditReport.TabIndex = 26;
            this.toolTip1.SetToolTip(this.buttonEditReport, "Edit Report");
            this.buttonEditReport.UseVisualStyleBackColor = false;
            this.buttonEditReport.Click += new System.EventHandler(this.buttonEditReport_Click);
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "Global Navigation ZRS5-1a-inactive-up.bmp");
            this.imageListMain.Images.SetKeyName(1, "Global Navigation ZRS5-1a-inactive-down.bmp");
            this.imageListMain.Images.SetKeyName(2, "Global Navigation ZRS5-1a-active-up.bmp");
            this.imageListMain.Images.SetKeyName(3, "Global Navigation ZRS5-1a-active-down.bmp");
            this.imageListMain.Images.SetKeyName(4, "edit ticker list.bmp");
            this.imageListMain.Images.SetKeyName(5, "Clear2.bmp");
            this.imageListMain.Images.SetKeyName(6, "Delete4.bmp");
            this.imageListMain.Images.SetKeyName(7, "Open1.bmp");
            this.imageListMain.Images.SetKeyName(8, "Axyx-Open.bmp");
            this.imageListMain.Images.SetKeyName(9, "History.jpg");
            // 
            // buttonAddReport
            // 
            this.buttonAddReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.buttonAddReport.ForeColor = System.Drawing.SystemColors.Info;
            this.buttonAddReport.ImageIndex = 7;
            this.buttonAddReport.ImageList = this.imageListMain;
            this.buttonAddReport.Location = new System.Drawing.Point(305, 68);
            this.buttonAddReport.Name = "buttonAddReport";
            this.buttonAddReport.Size = new System.Drawing.Size(28, 28);
            this.buttonAddReport.TabIndex = 25;
            this.toolTip1.SetToolTip(this.buttonAddReport, "Add Report");
            this.buttonAddReport.UseVisualStyleBackColor = false;
            this.buttonAddReport.Click += new System.EventHandler(this.buttonAddReport_Click);
            // 
            // reportDownButton
            // 
            this.reportDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reportDownButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.reportDownButton.ImageIndex = 1;
            this.reportDownButton.ImageList = this.imageListMain;
            this.reportDownButton.Location = new System.Drawing.Point(305, 42);
            this.reportDownButton.Name = "reportDownButton";
            this.reportDownButton.Size = new System.Drawing.Size(28, 23);
            this.reportDownButton.TabIndex = 21;
            this.toolTip1.SetToolTip(this.reportDownButton, "Move Report Back");
            this.reportDownButton.UseVisualStyleBackColor = false;
            this.reportDownButton.Click += new System.EventHandler(this.reportDownButton_Click);
            // 
            // reportUpButton
            // 
            this.reportUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reportUpButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.reportUpButton.ImageIndex = 0;
            this.reportUpButton.ImageList = this.imageListMain;
            this.reportUpButton.Location = new System.Drawing.Point(305, 20);
            this.reportUpButton.Name = "reportUpButton";
            this.reportUpButton.Size = new System.Drawing.Size(28, 23);
            this.reportUpButton.TabIndex = 20;
            this.toolTip1.SetToolTip(this.reportUpButton, "Move Report Forward");
            this.reportUpButton.UseVisualStyleBackColor = false;
            this.reportUpButton.Click += new System.EventHandler(this.reportUpButton_Click);
            // 
            // buttonDeleteAllReports
            // 
            this.buttonDeleteAllReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteAllReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.buttonDeleteAllReports.ForeColor = System.Drawing.SystemColors.Info;
            this.buttonDeleteAllReports.ImageIndex = 6;
            this.buttonDeleteAllReports.ImageList = this.imageListMain;
            this.buttonDeleteAllReports.Location = new System.Drawing.Point(305, 122);
            this.buttonDeleteAllReports.Name = "buttonDeleteAllReports";
            this.buttonDeleteAllReports.Size = new System.Drawing.Size(28, 28);
            this.buttonDeleteAllReports.TabIndex = 19;
            this.toolTip1.SetToolTip(this.buttonDeleteAllReports, "Delete All Reports");
            this.buttonDeleteAllReports.UseVisualStyleBackColor = false;
            this.buttonDeleteAllReports.Click += new System.EventHandler(this.buttonDeleteAllReports_Click);
            // 
            // buttonDeleteReport
            // 
            this.buttonDeleteReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.buttonDeleteReport.ForeColor = System.Drawing.SystemColors.Info;
            this.buttonDeleteReport.ImageIndex = 5;
            this.buttonDeleteReport.ImageList = this.imageListMain;
            this.buttonDeleteReport.Location = new System.Drawing.Point(305, 95);
            this.buttonDeleteReport.Name = "buttonDeleteReport";
            this.buttonDeleteReport.Size = new System.Drawing.Size(28, 28);
            this.buttonDeleteReport.TabIndex = 18;
            this.toolTip1.SetToolTip(this.buttonDeleteReport, "Delete Selected Report");
            this.buttonDeleteReport.UseVisualStyleBackColor = false;
            this.buttonDeleteReport.Click += new System.EventHandler(this.buttonDeleteReport_Click);
            // 
            // reportsCheckedListBox
            // 
            this.reportsCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportsCheckedListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.reportsCheckedListBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reportsCheckedListBox.FormattingEnabled = true;
            this.reportsCheckedListBox.Location = new System.Drawing.Point(9, 20);
            this.reportsCheckedListBox.Name = "reportsCheckedListBox";
            this.reportsCheckedListBox.Size = new System.Drawing.Size(293, 244);
            this.reportsCheckedListBox.TabIndex = 16;
            this.reportsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.reportsCheckedListBox_ItemCheck);
            this.reportsCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.reportsCheckedListBox_SelectedIndexChanged);
            this.reportsCheckedListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.reportsCheckedListBox_MouseUp);
            // 
            // groupBoxTickersLists
            // 
            this.groupBoxTickersLists.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.groupBoxTickersLists.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBoxTickersLists.Controls.Add(this.buttonEDitList);
            this.groupBoxTickersLists.Controls.Add(this.buttonAddAxysList);
            this.groupBoxTickersLists.Controls.Add(this.buttonAddList);
            this.groupBoxTickersLists.Controls.Add(this.listDownButton);
            this.groupBoxTickersLists.Controls.Add(this.listUpButton);
            this.groupBoxTickersLists.Controls.Add(this.deleteAllListsButton);
            this.groupBoxTickersLists.Controls.Add(this.deleteListButton);
            this.groupBoxTickersLists.Controls.Add(this.watchListsCheckedListBox);
            this.groupBoxTickersLists.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTickersLists.ForeColor = System.Drawing.Color.Maroon;
            this.groupBoxTickersLists.Location = new System.Drawing.Point(12, 345);
            this.groupBoxTickersLists.Name = "groupBoxTickersLists";
            this.groupBoxTickersLists.Size = new System.Drawing.Size(338, 223);
            this.groupBoxTickersLists.TabIndex = 36;
            this.groupBoxTickersLists.TabStop = false;
            this.groupBoxTickersLists.Text = "Tickers Lists";
            // 
            // buttonEDitList
            // 
            this.buttonEDitList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEDitList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.buttonEDitList.ForeColor = System.Drawing.SystemColors.Info;
            this.buttonEDitList.ImageIndex = 4;
            this.buttonEDitList.ImageList = this.imageListMain;
            this.buttonEDitList.Location = new System.Drawing.Point(305, 175);
            this.buttonEDitList.Name = "buttonEDitList";
            this.buttonEDitList.Size = new System.Drawing.Size(28, 28);
            this.buttonEDitList.TabIndex = 27;
            this.toolTip1.SetToolTip(this.buttonEDitList, "Edit Tickers List");
            this.buttonEDitList.UseVisualStyleBackColor = false;
            this.buttonEDitList.Click += new System.EventHandler(this.buttonEDitList_Click);
            // 
            // buttonAddAxysList
            // 
            this.buttonAddAxysList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddAxysList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.buttonAddAxysList.ForeColor = System.Drawing.SystemColors.Info;
            this.buttonAddAxysList.ImageIndex = 8;
            this.buttonAddAxysList.ImageList = this.imageListMain;
            this.buttonAddAxysList.Location = new System.Drawing.Point(305, 94);
            this.buttonAddAxysList.Name = "buttonAddAxysList";
            this.buttonAddAxysList.Size = new System.Drawing.Size(28, 28);
            this.buttonAddAxysList.TabIndex = 26;
            this.toolTip1.SetToolTip(this.buttonAddAxysList, "Add Axys Portfolio");
            this.buttonAddAxysList.UseVisualStyleBackColor = false;
            this.buttonAddAxysList.Click += new System.EventHandler(this.buttonAddAxysList_Click);
            // 
            // buttonAddList
            // 
            this.buttonAddList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.buttonAddList.ForeColor = System.Drawing.SystemColors.Info;
            this.buttonAddList.ImageIndex = 7;
            this.buttonAddList.ImageList = this.imageListMain;
            this.buttonAddList.Location = new System.Drawing.Point(305, 67);
            this.buttonAddList.Name = "buttonAddList";
            this.buttonAddList.Size = new System.Drawing.Size(28, 28);
            this.buttonAddList.TabIndex = 25;
            this.toolTip1.SetToolTip(this.buttonAddList, "Add Ticker List");
            this.buttonAddList.UseVisualStyleBackColor = false;
            this.buttonAddList.Click += new System.EventHandler(this.buttonAddList_Click);
            // 
            // listDownButton
            // 
            this.listDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listDownButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.listDownButton.ImageIndex = 1;
            this.listDownButton.ImageList = this.imageListMain;
            this.listDownButton.Location = new System.Drawing.Point(305, 42);
            this.listDownButton.Name = "listDownButton";
            this.listDownButton.Size = new System.Drawing.Size(28, 23);
            this.listDownButton.TabIndex = 21;
            this.toolTip1.SetToolTip(this.listDownButton, "Move Ticker List Back");
            this.listDownButton.UseVisualStyleBackColor = false;
            this.listDownButton.Click += new System.EventHandler(this.listDownButton_Click);
            // 
            // listUpButton
            // 
            this.listUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listUpButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.listUpButton.ImageIndex = 0;
            this.listUpButton.ImageList = this.imageListMain;
            this.listUpButton.Location = new System.Drawing.Point(305, 20);
            this.listUpButton.Name = "listUpButton";
            this.listUpButton.Size = new System.Drawing.Size(28, 23);
            this.listUpButton.TabIndex = 20;
            this.toolTip1.SetToolTip(this.listUpButton, "Move Ticker List Forward");
            this.listUpButton.UseVisualStyleBackColor = false;
            this.listUpButton.Click += new System.EventHandler(this.listUpButton_Click);
            // 
            // deleteAllListsButton
            // 
            this.deleteAllListsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteAllListsButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.deleteAllListsButton.ForeColor = System.Drawing.SystemColors.Info;
            this.deleteAllListsButton.ImageIndex = 6;
            this.deleteAllListsButton.ImageList = this.imageListMain;
            this.deleteAllListsButton.Location = new System.Drawing.Point(305, 148);
            this.deleteAllListsButton.Name = "deleteAllListsButton";
            this.deleteAllListsButton.Size = new System.Drawing.Size(28, 28);
            this.deleteAllListsButton.TabIndex = 19;
            this.toolTip1.SetToolTip(this.deleteAllListsButton, "Delete All Lists");
            this.deleteAllListsButton.UseVisualStyleBackColor = false;
            this.deleteAllListsButton.Click += new System.EventHandler(this.deleteAllListsButton_Click);
            // 
            // deleteListButton
            // 
            this.deleteListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.deleteListButton.ForeColor = System.Drawing.SystemColors.Info;
            this.deleteListButton.ImageIndex = 5;
            this.deleteListButton.ImageList = this.imageListMain;
            this.deleteListButton.Location = new System.Drawing.Point(305, 121);
            this.deleteListButton.Name = "deleteListButton";
            this.deleteListButton.Size = new System.Drawing.Size(28, 28);
            this.deleteListButton.TabIndex = 18;
            this.toolTip1.SetToolTip(this.deleteListButton, "Delete Selected List");
            this.deleteListButton.UseVisualStyleBackColor = false;
            this.deleteListButton.Click += new System.EventHandler(this.deleteListButton_Click);
            // 
            // watchListsCheckedListBox
            // 
            this.watchListsCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.watchListsCheckedListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.watchListsCheckedListBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.watchListsCheckedListBox.FormattingEnabled = true;
            this.watchListsCheckedListBox.Location = new System.Drawing.Point(9, 22);
            this.watchListsCheckedListBox.Name = "watchListsCheckedListBox";
            this.watchListsCheckedListBox.Size = new System.Drawing.Size(293, 184);
            this.watchListsCheckedListBox.TabIndex = 16;
            this.watchListsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.watchListsCheckedListBox_ItemCheck);
            this.watchListsCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.watchListsCheckedListBox_SelectedIndexChanged);
            this.watchListsCheckedListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.watchListsCheckedListBox_MouseUp);
            // 
            // groupBox3
            // 
            this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBoxReportPackageName);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(12, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(338, 47);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Name:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReportPackageName
            // 
            this.textBoxReportPackageName.Location = new System.Drawing.Point(47, 16);
            this.textBoxReportPackageName.Name = "textBoxReportPackageName";
            this.textBoxReportPackageName.Size = new System.Drawing.Size(245, 20);
            this.textBoxReportPackageName.TabIndex = 44;
            this.textBoxReportPackageName.TextChanged += new System.EventHandler(this.textBoxReportPackageName_TextChanged);
            // 
            // ultraToolbarsManager1
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraToolbarsManager1.Appearance = appearance1;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            controlContainerTool1.CanSetWidth = true;
            controlContainerTool1.ControlName = "buttonPrint";
            controlContainerTool1.InstanceProps.Width = 78;
            controlContainerTool2.CanSetWidth = true;
            controlContainerTool2.ControlName = "saveButton";
            controlContainerTool2.InstanceProps.Width = 78;
            controlContainerTool3.CanSetWidth = true;
            controlContainerTool3.ControlName = "newButton";
            controlContainerTool3.InstanceProps.Width = 78;
            controlContainerTool4.CanSetWidth = true;
            controlContainerTool4.ControlName = "buttonDelete";
            controlContainerTool4.InstanceProps.Width = 84;
            controlContainerTool5.CanSetWidth = true;
            controlContainerTool5.ControlName = "cancelButton";
            controlContainerTool5.InstanceProps.Width = 78;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            controlContainerTool1,
            controlContainerTool2,
            controlContainerTool3,
            controlContainerTool4,
            controlContainerTool5});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "ManageToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            controlContainerTool6.CanSetWidth = true;
            controlContainerTool6.ControlName = "saveButton";
            appearance2.Image = 1;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            appearance3.Image = 1;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance3;
            controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool6.SharedPropsInternal.Width = 78;
            controlContainerTool7.CanSetWidth = true;
            controlContainerTool7.ControlName = "newButton";
            appearance4.Image = 2;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool7.SharedPropsInternal.Width = 78;
            appearance5.Image = 3;
            controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = 4;
            controlContainerTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            controlContainerTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool10.CanSetWidth = true;
            controlContainerTool10.ControlName = "cancelButton";
            appearance7.Image = 5;
            controlContainerTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            controlContainerTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool10.SharedPropsInternal.Width = 78;
            popupMenuTool2.SharedPropsInternal.AllowMultipleInstances = false;
            appearance8.Image = 0;
            popupMenuTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            popupMenuTool2.SharedPropsInternal.Caption = "open--";
            popupMenuTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool11.CanSetWidth = true;
            controlContainerTool11.ControlName = "buttonDelete";
            controlContainerTool11.SharedPropsInternal.Width = 84;
            controlContainerTool12.CanSetWidth = true;
            controlContainerTool12.ControlName = "buttonPrint";
            appearance9.Image = 5;
            controlContainerTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            controlContainerTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool12.SharedPropsInternal.Width = 78;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool6,
            controlContainerTool7,
            controlContainerTool8,
            controlContainerTool9,
            controlContainerTool10,
            popupMenuTool2,
            controlContainerTool11,
            controlContainerTool12});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _TickerListManager_Toolbars_Dock_Area_Left
            // 
            this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 33);
            this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
            this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 576);
            this._TickerListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Right
            // 
            this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(806, 33);
            this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
            this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 576);
            this._TickerListManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Top
            // 
            this._TickerListManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TickerListManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TickerListManager_Toolbars_Dock_Area_Top.Name = "_TickerListManager_Toolbars_Dock_Area_Top";
            this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(806, 33);
            this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Bottom
            // 
            this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 609);
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(806, 0);
            this._TickerListManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // ReportPackageDataSet
            // 
            this.ReportPackageDataSet.DataSetName = "ReportPackageData";
            this.ReportPackageDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.WatchLists,
            this.ReportsList});
            // 
            // WatchLists
            // 
            this.WatchLists.Columns.AddRange(new System.Data.DataColumn[] {
            this.WatchListName,
            this.Status,
            this.collumnFullPath,
            this.dataColumnTypeOfList,
            this.dataColumnOrder});
            this.WatchLists.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Order",
                        "WatchListName"}, true)});
            this.WatchLists.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumnOrder,
        this.WatchListName};
            this.WatchLists.TableName = "WatchLists";
            // 
            // WatchListName
            // 
            this.WatchListName.AllowDBNull = false;
            this.WatchListName.ColumnName = "WatchListName";
            // 
            // Status
            // 
            this.Status.ColumnName = "Status";
            this.Status.DataType = typeof(bool);
            this.Status.DefaultValue = false;
            // 
            // collumnFullPath
            // 
            this.collumnFullPath.ColumnName = "FullPath";
            this.collumnFullPath.DefaultValue = "";
            // 
            // dataColumnTypeOfList
            // 
            this.dataColumnTypeOfList.ColumnName = "TypeOfList";
            this.dataColumnTypeOfList.DataType = typeof(int);
            this.dataColumnTypeOfList.DefaultValue = 0;
            // 
            // dataColumnOrder
            // 
            this.dataColumnOrder.AllowDBNull = false;
            this.dataColumnOrder.ColumnName = "Order";
            this.dataColumnOrder.DataType = typeof(int);
            this.dataColumnOrder.DefaultValue = 0;
            // 
            // ReportsList
            // 
            this.ReportsList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnReportName,
            this.dataColumnReportStatus,
            this.dataColumnReportFullPath,
            this.dataColumnOrderInList});
            this.ReportsList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "OrderInList",
                        "ReportName"}, true)});
            this.ReportsList.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumnOrderInList,
        this.dataColumnReportName};
            this.ReportsList.TableName = "ReportsList";
            // 
            // dataColumnReportName
            // 
            this.dataColumnReportName.AllowDBNull = false;
            this.dataColumnReportName.ColumnName = "ReportName";
            // 
            // dataColumnReportStatus
            // 
            this.dataColumnReportStatus.Caption = "ReportStatus";
            this.dataColumnReportStatus.ColumnName = "ReportStatus";
            this.dataColumnReportStatus.DataType = typeof(bool);
            this.dataColumnReportStatus.DefaultValue = false;
            // 
            // dataColumnReportFullPath
            // 
            this.dataColumnReportFullPath.ColumnName = "ReportFullPath";
            // 
            // dataColumnOrderInList
            // 
            this.dataColumnOrderInList.AllowDBNull = false;
            this.dataColumnOrderInList.ColumnName = "OrderInList";
            this.dataColumnOrderInList.DataType = typeof(int);
            this.dataColumnOrderInList.DefaultValue = 0;
            // 
            // openReportsDialog
            // 
            this.openReportsDialog.Filter = "Report files|*.rpdf";
            this.openReportsDialog.InitialDirectory = "C:\\Dorvera\\ZRSReports";
            this.openReportsDialog.Title = "Add Report...";
            // 
            // ReportPackageManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(806, 609);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.TickerListManager_Fill_Panel);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportPackageManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Package";
            this.Shown += new System.EventHandler(this.ReportPackageManager_Shown);
            this.TickerListManager_Fill_Panel.ResumeLayout(false);
            this.panelPreviewPad.ResumeLayout(false);
            this.groupBoxReports.ResumeLayout(false);
            this.groupBoxTickersLists.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportPackageDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WatchLists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportsList)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
