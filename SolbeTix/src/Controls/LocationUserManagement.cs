/*
 * Presents and edits the location's user administration data in three tabs: a grid of user codes
 * and roles, a supervisor list with check boxes for the users each supervisor controls, and a user
 * list with check boxes for the groups each user controls. Init must run first. It reads the
 * UsersRoles rows for the current location from the shared admin data set and fetches user names
 * as XML into usersList. It then fills the grid and the lists, appending "  (LastName, FirstName)"
 * to each code. Before calls to the admin database, GetOnlyLansaroPassword strips that suffix from
 * codes read out of the grid or lists, and list items are keyed by the bare code. The changeUser
 * flag makes the check-box handlers ignore checks set while a list is being refilled.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabs;
using PMReports;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win;
using SolbeTix.Management;
using SolbeTix.Constants;
using System.Xml;
using SolbeTix.Properties;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.Controls
{
	/// <summary>
	/// Access to the location's administration database
	/// This database stores:
	/// 1) User Name + User Password and User roles ( administrator, supervisor, user )
	/// 2) For each supervisor, ID of his controled user(s)
	/// 3) For each user, the controled portfolio group ID
	/// </summary>
	public class LocationUserManagement : UserControl
	{
		#region Data Members
		/// <summary>
		/// Sort direction for header clicks on the grid. It is null until the first click and is
		/// then flipped on every click. Both columns share it, so clicking a different column
		/// continues from the previous direction.
		/// </summary>
		private System.Nullable<bool> sortIsascending;
		/// <summary>
		/// Set while listViewUsers or listViewSupervisor refills its companion check-box list. The
		/// ItemChecked handlers skip their database writes while it is true, so checks set by the
		/// filling are not saved as user edits.
		/// </summary>
		private bool	changeUser 			= false;
		private IContainer components;
		private TabControl			tabControlOptions;
		private Panel				panelUsersManagement;
		private Button				buttonAddUser;
		/// <summary>
		/// Column 0 holds the user code, usually followed by "  (LastName, FirstName)". Column 1
		/// holds the role text, which is compared exactly against "User", "Administrator" and
		/// "Supervisor".
		/// </summary>
		public FpSpread				fpSpreadUsersRoles;
		public SheetView			fpSpreadUsersRoles_Sheet1;
		private Button				buttonClear;
		private Button				buttonDeleteUser;
		private Panel				panelImage;
		private Panel				panel1;
		private ListView			listViewControledUsers;
		private ColumnHeader		columnControledUsers;
		private ListView			listViewSupervisor;
		private ColumnHeader		columnSupervisor;
		private Panel				panel4;
		private Panel				panel3;
		private Panel				panel2;
		private ListView			listViewControledGroups;
		private ColumnHeader		columnGroups;
		private ListView			listViewUsers;
		private ColumnHeader		columnUser;
		private Panel				panel5;
		private TabPage				tabPageUsersRoles;
		private TabPage				tabPageSupervisor;
		private TabPage				tabPageUserRights;
		private FolderBrowserDialog folderBrowserDialog1;
		private Button buttonEditUser;

        /// <summary>
        /// Maps each user code (the inner text of a Users/Password XML node) to its node, whose
        /// LastName and FirstName attributes supply the display suffix. Init fills it and
        /// GetFirstAndLastNameByPassword reads it. Keys use the default case-sensitive comparison.
        /// </summary>
        private Dictionary<string, XmlNode> usersList = new Dictionary<string, XmlNode>();
		#endregion
				
		/// <summary>
		/// Builds the child controls only; the grid and lists stay empty until Init is called.
		/// </summary>
		public LocationUserManagement()
		{
			InitializeComponent();
            usersList.Clear();
		}

        /// <summary>
        /// Initialize the admin DB
        /// </summary>
        public bool Init()
        {
            // Init returns false only when the outer block throws, for example on the data set
            // lookup, the XML parse or a repeated code in usersList. Failures while filling rows
            // are reported but still return true.
            bool returnValue = true;
            // Index of the row whose code matches the logged-in password. It stays -1 when there
            // is none, and the first row is then selected instead.
            int controlRow = -1;
            
            try
            {
                // Layout and list painting are suspended here and resumed after the try blocks,
                // outside them, so the controls are released even when an exception was caught.
                fpSpreadUsersRoles.SuspendLayout();
                this.listViewSupervisor.BeginUpdate();
                this.listViewUsers.BeginUpdate();
                this.listViewControledUsers.BeginUpdate();
                
                DataTable usersRolesTable = CommonFunctions.mainPortLib.dataSetPortfoliosAdmin.Tables["UsersRoles"];
                int row = 0;
                string locationName = Settings.Default.CurrentLocationName;
                if (locationName != null)
                {
                    // Doubling each apostrophe keeps the value inside the quoted literal of the
                    // Select filter expression; a location name with one apostrophe is written
                    // with two.
                    locationName = locationName.Replace("'", "''");
                }
                DataRow[] rows = usersRolesTable.Select(" LocationName = '" + locationName + "' ");

                // Sizing the sheet to the filtered row count up front lets the loop below write
                // cells by row index.
                this.fpSpreadUsersRoles.Sheets[0].RowCount = rows.Length;
                ListViewItem lviaux = null;

                //Get users names--------------------------
                string usersData = CommonFunctions.LoadListOfUsersInfo(ConstantsHolder.userName, ConstantsHolder.password);
                // A null result triggers exactly one more call with the same credentials. If that
                // is null too, no names are loaded and every code is shown without a suffix.
                if (usersData == null)
                {
                    usersData = CommonFunctions.LoadListOfUsersInfo(ConstantsHolder.userName, ConstantsHolder.password);
                }

                if (usersData != null)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(usersData);
                    // Each Password node's text is a user code and its attributes carry the names.
                    // Add throws on a repeated code, which ends Init through the outer catch with
                    // false.
                    XmlNodeList unitNodeList = xmlDoc.SelectNodes("Users/Password");
                    for (int j = 0; j < unitNodeList.Count; j++)
                    {
                        XmlNode unitNode = (XmlNode)unitNodeList[j];
                        XmlAttributeCollection unitAttr = unitNode.Attributes;
                        string password = unitNode.InnerText;
                        usersList.Add(password, unitNode);
                    }
                }
                
                try
                {
                    // Each filtered row fills one grid row and one listViewUsers item keyed by its
                    // bare code, and supervisors also get a listViewSupervisor item. An exception
                    // in any row stops the loop, which leaves the remaining sheet rows blank and
                    // their list items missing.
                    for (row = 0; row < rows.Length; row++)
                    {
                        // Yields an empty string when the code has no entry in usersList, so the
                        // cell then shows the bare code.
                        string nameFisrtLastValue = GetFirstAndLastNameByPassword((string)rows[row]["LansaroPassword"]);

                        // The comparison ignores case, and if several rows match, the last one
                        // wins.
                        if (string.Compare(ConstantsHolder.password, (string)rows[row]["LansaroPassword"], true) == 0) controlRow = row;

                        // Column 0 holds the code with the name suffix appended, e.g. code + "
                        // (LastName, FirstName)". Use GetOnlyLansaroPassword to get the code back
                        // before any database call.
                        fpSpreadUsersRoles.Sheets[0].Cells[row, 0].Value = rows[row]["LansaroPassword"] + nameFisrtLastValue;
                        fpSpreadUsersRoles.Sheets[0].Cells[row, 1].Value = rows[row]["Roles"];
                        fpSpreadUsersRoles.Sheets[0].Rows[row].Font = new Font("Arial", 8.25F, FontStyle.Bold);
                        // The role is read back from the cell just written, so the switch sees the
                        // raw Roles value. Any other role text leaves the default row colour and
                        // adds no supervisor item.
                        string role = (string)fpSpreadUsersRoles.Sheets[0].Cells[row, 1].Value;
                        lviaux = this.listViewUsers.Items.Add((string)rows[row]["LansaroPassword"], (string)rows[row]["LansaroPassword"] + nameFisrtLastValue, -1);
                        lviaux.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                        switch (role)
                        {
                            case "User":
                                fpSpreadUsersRoles.Sheets[0].Rows[row].ForeColor = Color.Black;
                                break;
                            case "Administrator":
                                fpSpreadUsersRoles.Sheets[0].Rows[row].ForeColor = Color.Maroon;
                                break;
                            case "Supervisor":
                                fpSpreadUsersRoles.Sheets[0].Rows[row].ForeColor = Color.DarkGreen;
                                lviaux = this.listViewSupervisor.Items.Add((string)rows[row]["LansaroPassword"], (string)rows[row]["LansaroPassword"] + nameFisrtLastValue, -1);
                                lviaux.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                lviaux.ForeColor = Color.DarkGreen;
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonFunctions.ExceptionReport(false, false, ex, "Load List Of Users");
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                CommonFunctions.ExceptionReport(false, false, ex, " Init From Admin DB");
            }
            
            fpSpreadUsersRoles.ResumeLayout(true);
            this.listViewSupervisor.EndUpdate();
            this.listViewUsers.EndUpdate();
            this.listViewControledUsers.EndUpdate();

            // Single row selection is set again after filling, as Add and Edit also do after
            // changing the sheet.
            fpSpreadUsersRoles.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            fpSpreadUsersRoles.Sheets[0].OperationMode = OperationMode.SingleSelect;

            // Preselects the first supervisor so the supervisor tab opens with one already chosen.
            if (this.listViewSupervisor.Items.Count > 0)
            {
                this.listViewSupervisor.Items[0].Selected = true;
            }
            
            // Keeps the selected user highlighted when the list loses focus, so the user whose
            // groups are shown stays visible.
            this.listViewUsers.HideSelection = false;

            if (this.listViewUsers.Items.Count > 0)
            {
                if (controlRow != -1)
                {
                    // The grid cell holds the code plus the name, so it is stripped back to the
                    // bare code that keyed the item when it was added above. The logged-in user's
                    // own entry is then selected, focused and coloured green.
                    ListViewItem controlItem = this.listViewUsers.Items[GetOnlyLansaroPassword((string)fpSpreadUsersRoles.Sheets[0].Cells[controlRow, 0].Value)];
                    controlItem.Selected = true;
                    controlItem.Focused = true;
                    controlItem.ForeColor = Color.DarkGreen;
                }
                else
                {
                    this.listViewUsers.Items[0].Selected = true;
                }
            }

            // The grid follows the same choice: the logged-in user's row when found, otherwise row
            // 0. An empty sheet gets no active row.
            if (fpSpreadUsersRoles.Sheets[0].RowCount > 0)
            {
                if (controlRow != -1)
                {
                    this.fpSpreadUsersRoles.Sheets[0].ActiveRowIndex = controlRow;
                    this.fpSpreadUsersRoles.Sheets[0].AddSelection(controlRow, 0, 1, 1);
                }
                else
                {
                    this.fpSpreadUsersRoles.Sheets[0].ActiveRowIndex = 0;
                    this.fpSpreadUsersRoles.Sheets[0].AddSelection(0, 0, 1, 1);
                }

                this.fpSpreadUsersRoles.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the display suffix "  (LastName, FirstName)", including its two leading spaces,
        /// from the XML node stored for the code; an unknown code gives an empty string. Example:
        /// code "X7" with LastName "L" and FirstName "F" yields "  (L, F)", which is shown as "X7
        /// (L, F)". If the node lacks either attribute, the indexer returns null and reading Value
        /// throws.
        /// </summary>
        private string GetFirstAndLastNameByPassword(string password)
        {
            string value = String.Empty;
            if (usersList.ContainsKey(password))
            {
                XmlNode node = null;
                if (usersList.TryGetValue(password, out node))
                {
                    XmlAttributeCollection attrCol = node.Attributes;
                    string LastName = attrCol["LastName"].Value;
                    string FirstName = attrCol["FirstName"].Value;                    
                    value = "  (" + LastName + ", " + FirstName + ")";
                }
            }

            return value;
        }

		/// <summary>
		/// Add a user and role to admin DB
		/// </summary>
        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            SolbeTix.GUI.UserRole userRole = new SolbeTix.GUI.UserRole();
            
            if (userRole.ShowDialog() == DialogResult.OK)
            {
                // A code already in the grid is not added a second time; the user is offered the
                // edit dialog for the existing row instead.
                bool wasFound = false;
                int foundRow = -1;

                //Look in the columnsfor the current password
                for (int i = 0; i < this.fpSpreadUsersRoles.Sheets[0].RowCount; i++)
                {
                    // The match is exact and case-sensitive on the code, without the appended name.
                    if (userRole.lansaroPasswordTextBox.Text == GetOnlyLansaroPassword((string)fpSpreadUsersRoles.Sheets[0].Cells[i, 0].Value))
                    {
                        wasFound = true;
                        foundRow = i;
                        break;
                    }
                }

                //If the user does not exist in the columns
                if (wasFound == false)
                {
                    //Get the row in the spreadsheet
                    fpSpreadUsersRoles.Sheets[0].RowCount++;
                    //Add the new user&password to the row
                    fpSpreadUsersRoles.Sheets[0].Cells[fpSpreadUsersRoles.Sheets[0].RowCount - 1, 0].Value = userRole.lansaroPasswordTextBox.Text;
                    //Add the new user role to the row
                    fpSpreadUsersRoles.Sheets[0].Cells[fpSpreadUsersRoles.Sheets[0].RowCount - 1, 1].Value = userRole.comboBoxRole.Items[userRole.comboBoxRole.SelectedIndex];
                    //Set the font of the new line
                    fpSpreadUsersRoles.Sheets[0].Rows[fpSpreadUsersRoles.Sheets[0].RowCount - 1].Font = new Font("Arial", 8.25F, FontStyle.Bold);
                    // New rows hold only the typed code, with no name suffix, because usersList is
                    // not consulted here.
                    ListViewItem lviControledUsers = null;
                    ListViewItem lviUsers = null;
                    ListViewItem lviSupervisors = null;

                    //Get the user role in the new added row
                    string role = (string)fpSpreadUsersRoles.Sheets[0].Cells[fpSpreadUsersRoles.Sheets[0].RowCount - 1, 1].Value;
                    // "User" is added to the controlled-users and users lists, and "Supervisor" to
                    // the supervisor and users lists. "Administrator" only colours the row, so an
                    // administrator added here does not appear in listViewUsers.
                    switch (role)
                    {
                        case "User":

                            //Add the new user to the controled users
                            lviControledUsers = this.listViewControledUsers.Items.Add(userRole.lansaroPasswordTextBox.Text, userRole.lansaroPasswordTextBox.Text, -1);
                            //Give him the correct font
                            lviControledUsers.Font = new Font("Arial", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                            //Add the new user to the users list
                            lviUsers = this.listViewUsers.Items.Add(userRole.lansaroPasswordTextBox.Text, userRole.lansaroPasswordTextBox.Text, -1);
                            //Give him the correct font
                            lviUsers.Font = new Font("Arial", 8.25F, FontStyle.Bold, 
                                System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                            break;

                        case "Administrator":
                            fpSpreadUsersRoles.Sheets[0].Rows[fpSpreadUsersRoles.Sheets[0].RowCount - 1].ForeColor = System.Drawing.Color.Maroon;
                            break;
                        case "Supervisor":

                            fpSpreadUsersRoles.Sheets[0].Rows[fpSpreadUsersRoles.Sheets[0].RowCount - 1].ForeColor = Color.DarkGreen;

                            //Add the new supervisor to the supervisors list
                            lviSupervisors = this.listViewSupervisor.Items.Add(userRole.lansaroPasswordTextBox.Text, userRole.lansaroPasswordTextBox.Text, -1);
                            //Give him the correct font
                            lviSupervisors.Font = new Font("Arial", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            lviSupervisors.ForeColor = Color.DarkGreen;

                            //Add the new supervisor in the user list box
                            lviUsers = this.listViewUsers.Items.Add(userRole.lansaroPasswordTextBox.Text, userRole.lansaroPasswordTextBox.Text, -1);
                            lviUsers.Font = new Font("Arial", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                            break;

                        default:
                            break;
                    }

                    //Set the new user role active cell on the new row
                    fpSpreadUsersRoles.Sheets[0].SetActiveCell(fpSpreadUsersRoles.Sheets[0].RowCount - 1, 0);

                    //Show the active cell
                    fpSpreadUsersRoles.ShowActiveCell(VerticalPosition.Bottom, HorizontalPosition.Left);
                    fpSpreadUsersRoles.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;

                    fpSpreadUsersRoles.Sheets[0].OperationMode = OperationMode.SingleSelect;
                    
                    // The database write comes last, after the grid and lists are updated, and
                    // passes the typed code with the role text.
                    CommonFunctions.mainPortLib.adminDBManagement.AddUpdateUser(userRole.lansaroPasswordTextBox.Text, role);
                }
                else
                {
                    // The existing row is made active before the question is asked, so the user
                    // can see which row the message refers to.
                    fpSpreadUsersRoles.Sheets[0].SetActiveCell(foundRow, 0);
                    fpSpreadUsersRoles.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                    fpSpreadUsersRoles.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                    fpSpreadUsersRoles.Sheets[0].OperationMode = OperationMode.SingleSelect;

                    if (MessageBox.Show("User: " + userRole.lansaroPasswordTextBox.Text + ", already exists." +
                         "\n\rWould you like to edit user role?", "Portfolio Monitor", 
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //Edit the user role
                        EditUser(foundRow);
                    }
                }
            }
        }
        /// <summary>
        /// Delete a row ( user )
        /// </summary>
        private void buttonDeleteUser_Click(object sender, EventArgs e)
        {
            // Only the first selection range is processed; with the sheet's single-selection
            // policy, that range is the one selected row.
            if (this.fpSpreadUsersRoles.Sheets[0].SelectionCount > 0)
            {
                FarPoint.Win.Spread.Model.CellRange[] selRanges = fpSpreadUsersRoles.Sheets[0].GetSelections();
                if (selRanges.Length > 0)
                {
                    if (MessageBox.Show("Are you sure you want to delete this user(s)?", "BELRIVEX", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        // Each row's bare code is removed from all three lists and deleted in the
                        // database before any sheet row is removed, so the row indices read in
                        // this loop stay valid.
                        for (int row = selRanges[0].Row; row < selRanges[0].Row + selRanges[0].RowCount; row++)
                        {
                            string cellValue = GetOnlyLansaroPassword((string)fpSpreadUsersRoles.Sheets[0].Cells[row, 0].Value);

                            if (this.listViewUsers.Items.ContainsKey(cellValue))
                            {
                                this.listViewUsers.Items.RemoveByKey(cellValue);
                            }

                            if (this.listViewControledUsers.Items.ContainsKey(cellValue))
                            {
                                this.listViewControledUsers.Items.RemoveByKey(cellValue);
                            }

                            if (this.listViewSupervisor.Items.ContainsKey(cellValue))
                            {
                                this.listViewSupervisor.Items.RemoveByKey(cellValue);
                            }

                            CommonFunctions.mainPortLib.adminDBManagement.DeleteUser(cellValue);
                        }

                        // All processed rows are removed together in one call once the loop has
                        // finished.
                        fpSpreadUsersRoles.Sheets[0].Rows.Remove(selRanges[0].Row, selRanges[0].RowCount);
                    }
                }
            }
        }
        /// <summary>
        /// Clear all users
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Empties the grid and the three user lists before calling ClearAllUsers;
            // listViewControledGroups is left as it is.
            if (MessageBox.Show("Are you sure you want to delete all users?", "Portfolio Monitor", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.fpSpreadUsersRoles.Sheets[0].RowCount = 0;
                this.listViewControledUsers.Items.Clear();
                this.listViewSupervisor.Items.Clear();
                this.listViewUsers.Items.Clear();

                CommonFunctions.mainPortLib.adminDBManagement.ClearAllUsers();
            }
        }

        private void buttonEditUser_Click(object sender, EventArgs e)
        {
         	// Same path as a double-click on the grid, but without the administrator check.
         	EditSelectedUser();
        }

        /// <summary>
        /// Edits the first row of the first selection range, and does nothing when no row is
        /// selected.
        /// </summary>
        private void EditSelectedUser()
        {
            if (this.fpSpreadUsersRoles.Sheets[0].SelectionCount > 0)
            {
                //Get the selections from the in the users table
                FarPoint.Win.Spread.Model.CellRange[] selRanges = fpSpreadUsersRoles.Sheets[0].GetSelections();
                if (selRanges.Length > 0)
                {
                    //Edit the user role
                    EditUser(selRanges[0].Row);
                }
            }
        }

        /// <summary>
        /// Opens UserRole prefilled with the row's column 0 text, name suffix included, and with
        /// its role; a role not found in the combo items gives index -1. On OK, the dialog text
        /// replaces column 0, and the bare code from GetOnlyLansaroPassword keys the list changes
        /// and the database call. A role change adjusts only listViewSupervisor, leaving
        /// listViewUsers and listViewControledUsers untouched.
        /// </summary>
        private void EditUser(int Row)
        {
            //Create the user management win
            SolbeTix.GUI.UserRole userRole = new SolbeTix.GUI.UserRole();
            //Set the user and role
            userRole.lansaroPasswordTextBox.Text = (string)fpSpreadUsersRoles.Sheets[0].Cells[Row, 0].Value;
            userRole.comboBoxRole.SelectedIndex = userRole.comboBoxRole.Items.IndexOf((string)fpSpreadUsersRoles.Sheets[0].Cells[Row, 1].Value);

            //Show the win
        	if(userRole.ShowDialog() == DialogResult.OK)
			{
            //Change the user into the columns tables
				fpSpreadUsersRoles.Sheets[0].Cells[Row, 0].Value = userRole.lansaroPasswordTextBox.Text;
                //Change the user role
				fpSpreadUsersRoles.Sheets[0].Cells[Row, 1].Value = userRole.comboBoxRole.Items[userRole.comboBoxRole.SelectedIndex];

            //Get the row cell values
				string password = GetOnlyLansaroPassword((string)fpSpreadUsersRoles.Sheets[0].Cells[Row, 0].Value);
				// The role is read back from the cell just written, so the colour and
				// supervisor-list changes follow the role chosen in the dialog.
				string role = (string)fpSpreadUsersRoles.Sheets[0].Cells[Row, 1].Value;
				switch (role)
				{
            //If the user is only normal user
            		case "User":
                    //Set the row font color
                    	fpSpreadUsersRoles.Sheets[0].Rows[Row].ForeColor = Color.Black;
                    //If the user was a supervisor until now, remove it from the supervisors list
                    	if (this.listViewSupervisor.Items.ContainsKey(password))
                    	{
                        	this.listViewSupervisor.Items.RemoveByKey(password);
                    	}

                	break;

            //The user is an administrator
            		case "Administrator":
                    //Set the row font color
                    	fpSpreadUsersRoles.Sheets[0].Rows[Row].ForeColor = Color.Maroon;
                    //If the user was a supervisor until now, remove it from the supervisors list
                    	if (this.listViewSupervisor.Items.ContainsKey(password))
                    	{
                        	this.listViewSupervisor.Items.RemoveByKey(password);
                    	}
                	break;

            //If the user is supervisor
            		case "Supervisor":
                    //Set the user color in the row
                    	fpSpreadUsersRoles.Sheets[0].Rows[Row].ForeColor = Color.DarkGreen;

                    //If the user was not a supervisor until now, add it to the supervisors list
                    	if (!this.listViewSupervisor.Items.ContainsKey(password))
                    	{
                        	// The supervisor item is keyed by the bare code, matching the key
                        	// later used by ContainsKey on this list.
                        	ListViewItem lviItem = this.listViewSupervisor.Items.Add(
                            	password, userRole.lansaroPasswordTextBox.Text, -1);
                        	lviItem.Font = new Font("Arial", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        	lviItem.ForeColor = Color.DarkGreen;
                    	}

                	break;

				}

			//Set the last modified row cell as the active cell
				fpSpreadUsersRoles.Sheets[0].SetActiveCell(Row, 0);

			//Show the active cell
				fpSpreadUsersRoles.ShowActiveCell(VerticalPosition.Bottom, HorizontalPosition.Left);
				// Single row selection is set again after the edit, so a later Delete or Edit
				// again works on exactly one row.
				fpSpreadUsersRoles.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSpreadUsersRoles.Sheets[0].OperationMode = OperationMode.SingleSelect;

            //Update the user in the administration database
				CommonFunctions.mainPortLib.adminDBManagement.AddUpdateUser(
					GetOnlyLansaroPassword(userRole.lansaroPasswordTextBox.Text), role);
			}
        }
        /// <summary>
        /// Sorting on the users table
        /// </summary>
        private void fpSpreadUsersRoles_CellClick(object sender, CellClickEventArgs e)
        {
            // Only header clicks sort; clicks on ordinary cells do nothing here. Both columns'
            // indicators are reset before sorting, so an indicator from an earlier sort is not
            // left on the other column.
            if (e.ColumnHeader)
            {
                //toggle the sorting order
                if (!sortIsascending.HasValue)
                    sortIsascending = true;
                else sortIsascending = !sortIsascending;
                //Clear the already existing sort arrow from the columns
                fpSpreadUsersRoles.Sheets[0].Columns[0].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                fpSpreadUsersRoles.Sheets[0].Columns[1].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                //sort the table
                fpSpreadUsersRoles.Sheets[0].SortRows(e.Column, sortIsascending.Value, true);
            }
        }

        /// <summary>
        /// Security
        /// </summary>
        private void listViewControledGroups_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Nothing is written while changeUser is set, while no user is selected, or when the
            // logged-in password does not belong to an administrator. Otherwise, the check state
            // of every item in listViewControledGroups is sent for the selected user, not just the
            // item that changed.
            if(!changeUser)
            {
                //Changement par l'utilisateur
                string user = null;
                string group = null;			
                group = e.Item.Text;
                bool isChecked = e.Item.Checked;
                if(listViewUsers.SelectedItems.Count>0)
                {
                    user = GetOnlyLansaroPassword(listViewUsers.SelectedItems[0].Text);
                    if(CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
                    {
                        for(int i=0;i<listViewControledGroups.Items.Count;i++)
                        {
                            isChecked =listViewControledGroups.Items[i].Checked;
                            group = listViewControledGroups.Items[i].Text;
                            CommonFunctions.mainPortLib.adminDBManagement.AddClearControledGroup(user,group,isChecked);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selecting a user reloads that user's groups. changeUser suppresses the group ItemChecked
        /// handler during FillListControledGroups, and the finally block resets it even if the fill
        /// throws. The group list is enabled once a user is selected and is not disabled here when
        /// the selection is cleared.
        /// </summary>
        private void listViewUsers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                changeUser = true;
                string user = null;
                if(listViewUsers.SelectedItems.Count>0)
                {
                    user =  GetOnlyLansaroPassword(listViewUsers.SelectedItems[0].Text);
                    CommonFunctions.mainPortLib.adminDBManagement.FillListControledGroups(user,listViewControledGroups);
                    listViewControledGroups.Enabled = true;
                }
            }
            finally
            {
                changeUser = false;
            }
        }
        /// <summary>
        /// Saves a single check change for the selected supervisor. It is skipped while changeUser
        /// is set, when no supervisor is selected, or for a logged-in user who is not an
        /// administrator.
        /// </summary>
        private void listViewControledUsers_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if(!changeUser)
            {
                //User changes people checkboxes
                string supervisor = null;
                string user = null;
                user = GetOnlyLansaroPassword(e.Item.Text);
                bool  isChecked = e.Item.Checked;
                if(listViewSupervisor.SelectedItems.Count>0)
                {
                    supervisor = listViewSupervisor.SelectedItems[0].Text;
                    if(CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
                    {
                        CommonFunctions.mainPortLib.adminDBManagement.AddClearControledUser(supervisor,user,isChecked);
                    }
                }
            }
        }

        /// <summary>
        /// Recovers the bare code from grid or list text by cutting at the first '(' and trimming.
        /// Example: "X7  (L, F)" has '(' at index 4, so Substring gives "X7  " and Trim gives "X7".
        /// Text without '(' is only trimmed, and null or empty input gives an empty string. A code
        /// that itself contains '(' is cut at that character.
        /// </summary>
        public static string GetOnlyLansaroPassword(string pwAndName)
        {
            if (pwAndName == null || pwAndName.Length == 0)
            {
                return string.Empty;
            }

            int openParen = pwAndName.IndexOf('(');

            if (openParen != -1)
            {
                pwAndName = pwAndName.Substring(0, openParen);
            }

            return pwAndName.Trim();
        }


        /// <summary>
        /// Refills listViewControledUsers for the selected supervisor and then appends names to its
        /// items. The changeUser guard covers both steps, so check states set during filling are
        /// not saved.
        /// </summary>
        private void listViewSupervisor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                changeUser = true;
                string supervisor = null;

                if (listViewSupervisor.SelectedItems.Count > 0)
                {
                    supervisor = GetOnlyLansaroPassword(listViewSupervisor.SelectedItems[0].Text);
                    CommonFunctions.mainPortLib.adminDBManagement.FillListControledUsers(
                        supervisor, listViewControledUsers);
                    CompleteWithNames(listViewControledUsers);
                }
            }
            finally
            {
                changeUser = false;
            }
        }

        /// <summary>
        /// Appends the name suffix to each item's Text, leaving items whose text is not a key in
        /// usersList unchanged. The lookup finds a name only when the item text is the bare code.
        /// </summary>
        private void CompleteWithNames(ListView listViewControledUsers)
        {
            for (int i = 0; i < listViewControledUsers.Items.Count; i++)
            {
                ListViewItem tmpitm = listViewControledUsers.Items[i];
                string rigthValue = GetFirstAndLastNameByPassword(tmpitm.Text);

                tmpitm.Text = tmpitm.Text + rigthValue;
            }
        }

        private void tabControlOptions_TabIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Moves focus to each tab's main control: the grid for index 0, the supervisor list for 1
        /// and the user list for 2; any other index does nothing.
        /// </summary>
        private void tabControlOptions_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0:
                    fpSpreadUsersRoles.Focus();
                    break;
                case 1:
                    listViewSupervisor.Select();
                    break;
                case 2:
                    listViewUsers.Select();
                    break;
            }
        }

        /// <summary>
        /// Each header click flips Sorting between ascending and descending, starting from the
        /// ascending order set when the controls are built, and installs a new comparer for the
        /// clicked column.
        /// </summary>
        private void listViewSupervisor_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.listViewSupervisor.Sorting = (this.listViewSupervisor.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            this.listViewSupervisor.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }

        /// <summary>
        /// Same toggle as for the supervisor list, applied to the users list on the groups tab.
        /// </summary>
        private void listViewUsers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.listViewUsers.Sorting = (this.listViewUsers.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            this.listViewUsers.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }

        /// <summary>
        /// Editing by double-click is limited to administrators, unlike the Edit button, which
        /// calls EditSelectedUser directly.
        /// </summary>
        private void fpSpreadUsersRoles_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
            {
                EditSelectedUser();
            }
        }

        /// <summary>
        /// Shows or hides only the Edit button; Add, Delete and Clear All keep whatever visibility
        /// they already have.
        /// </summary>
        public void SetControlsVisible(bool value)
        {
            buttonEditUser.Visible = value;
        }

 		#region Auto-generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose; the base call then
			// disposes the control and its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationUserManagement));
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageUsersRoles = new System.Windows.Forms.TabPage();
            this.panelUsersManagement = new System.Windows.Forms.Panel();
            this.buttonEditUser = new System.Windows.Forms.Button();
            this.buttonAddUser = new System.Windows.Forms.Button();
            this.fpSpreadUsersRoles = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadUsersRoles_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonDeleteUser = new System.Windows.Forms.Button();
            this.panelImage = new System.Windows.Forms.Panel();
            this.tabPageSupervisor = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.listViewControledUsers = new System.Windows.Forms.ListView();
            this.columnControledUsers = new System.Windows.Forms.ColumnHeader();
            this.listViewSupervisor = new System.Windows.Forms.ListView();
            this.columnSupervisor = new System.Windows.Forms.ColumnHeader();
            this.tabPageUserRights = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.listViewControledGroups = new System.Windows.Forms.ListView();
            this.columnGroups = new System.Windows.Forms.ColumnHeader();
            this.listViewUsers = new System.Windows.Forms.ListView();
            this.columnUser = new System.Windows.Forms.ColumnHeader();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControlOptions.SuspendLayout();
            this.tabPageUsersRoles.SuspendLayout();
            this.panelUsersManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadUsersRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadUsersRoles_Sheet1)).BeginInit();
            this.tabPageSupervisor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageUserRights.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.tabPageUsersRoles);
            this.tabControlOptions.Controls.Add(this.tabPageSupervisor);
            this.tabControlOptions.Controls.Add(this.tabPageUserRights);
            this.tabControlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlOptions.ItemSize = new System.Drawing.Size(64, 18);
            this.tabControlOptions.Location = new System.Drawing.Point(0, 0);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(645, 296);
            this.tabControlOptions.TabIndex = 22;
            this.tabControlOptions.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlOptions_Selected);
            this.tabControlOptions.TabIndexChanged += new System.EventHandler(this.tabControlOptions_TabIndexChanged);
            // 
            // tabPageUsersRoles
            // 
            this.tabPageUsersRoles.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPageUsersRoles.Controls.Add(this.panelUsersManagement);
            this.tabPageUsersRoles.Location = new System.Drawing.Point(4, 22);
            this.tabPageUsersRoles.Name = "tabPageUsersRoles";
            this.tabPageUsersRoles.Size = new System.Drawing.Size(637, 270);
            this.tabPageUsersRoles.TabIndex = 1;
            this.tabPageUsersRoles.Text = "Users & Roles";
            this.tabPageUsersRoles.UseVisualStyleBackColor = true;
            // 
            // panelUsersManagement
            // 
            this.panelUsersManagement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panelUsersManagement.Controls.Add(this.buttonEditUser);
            this.panelUsersManagement.Controls.Add(this.buttonAddUser);
            this.panelUsersManagement.Controls.Add(this.fpSpreadUsersRoles);
            this.panelUsersManagement.Controls.Add(this.buttonClear);
            this.panelUsersManagement.Controls.Add(this.buttonDeleteUser);
            this.panelUsersManagement.Controls.Add(this.panelImage);
            this.panelUsersManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUsersManagement.Location = new System.Drawing.Point(0, 0);
            this.panelUsersManagement.Name = "panelUsersManagement";
            this.panelUsersManagement.Size = new System.Drawing.Size(637, 270);
            this.panelUsersManagement.TabIndex = 0;
            // 
            // buttonEditUser
            // 
            this.buttonEditUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEditUser.Location = new System.Drawing.Point(562, 21);
            this.buttonEditUser.Name = "buttonEditUser";
            this.buttonEditUser.Size = new System.Drawing.Size(66, 23);
            this.buttonEditUser.TabIndex = 29;
            this.buttonEditUser.Text = "Edit";
            this.buttonEditUser.UseVisualStyleBackColor = true;
            this.buttonEditUser.Click += new System.EventHandler(this.buttonEditUser_Click);
            // 
            // buttonAddUser
            // 
            this.buttonAddUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddUser.BackColor = System.Drawing.Color.GhostWhite;
            this.buttonAddUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddUser.Location = new System.Drawing.Point(562, 21);
            this.buttonAddUser.Name = "buttonAddUser";
            this.buttonAddUser.Size = new System.Drawing.Size(66, 23);
            this.buttonAddUser.TabIndex = 28;
            this.buttonAddUser.Text = "Add";
            this.buttonAddUser.UseVisualStyleBackColor = false;
            this.buttonAddUser.Visible = false;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // fpSpreadUsersRoles
            // 
            this.fpSpreadUsersRoles.AccessibleDescription = "fpSpreadUsersRoles, Sheet1, Row 0, Column 0, ";
            this.fpSpreadUsersRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.fpSpreadUsersRoles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpSpreadUsersRoles.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadUsersRoles.Location = new System.Drawing.Point(46, 20);
            this.fpSpreadUsersRoles.Name = "fpSpreadUsersRoles";
            this.fpSpreadUsersRoles.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadUsersRoles_Sheet1});
            this.fpSpreadUsersRoles.Size = new System.Drawing.Size(508, 231);
            this.fpSpreadUsersRoles.TabIndex = 27;
            this.fpSpreadUsersRoles.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadUsersRoles.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadUsersRoles_CellClick);
            this.fpSpreadUsersRoles.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadUsersRoles_CellDoubleClick);
            // 
            // fpSpreadUsersRoles_Sheet1
            // 
            this.fpSpreadUsersRoles_Sheet1.Reset();
            this.fpSpreadUsersRoles_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadUsersRoles_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadUsersRoles_Sheet1.ColumnCount = 2;
            this.fpSpreadUsersRoles_Sheet1.RowCount = 0;
            this.fpSpreadUsersRoles_Sheet1.ActiveColumnIndex = -1;
            this.fpSpreadUsersRoles_Sheet1.ActiveRowIndex = -1;
            this.fpSpreadUsersRoles_Sheet1.ColumnFooter.Columns.Default.Resizable = false;
            this.fpSpreadUsersRoles_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "LANSARO Password ( User )";
            this.fpSpreadUsersRoles_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Role";
            this.fpSpreadUsersRoles_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpSpreadUsersRoles_Sheet1.Columns.Default.Resizable = false;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(0).Label = "LANSARO Password ( User )";
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(0).Width = 250F;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(1).Label = "Role";
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadUsersRoles_Sheet1.Columns.Get(1).Width = 168F;
            this.fpSpreadUsersRoles_Sheet1.DataAllowAddNew = true;
            this.fpSpreadUsersRoles_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.fpSpreadUsersRoles_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadUsersRoles_Sheet1.RowHeader.Visible = false;
            this.fpSpreadUsersRoles_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadUsersRoles_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpreadUsersRoles_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClear.Location = new System.Drawing.Point(562, 73);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(66, 23);
            this.buttonClear.TabIndex = 26;
            this.buttonClear.Text = "Clear All";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Visible = false;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonDeleteUser
            // 
            this.buttonDeleteUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteUser.Location = new System.Drawing.Point(562, 47);
            this.buttonDeleteUser.Name = "buttonDeleteUser";
            this.buttonDeleteUser.Size = new System.Drawing.Size(66, 23);
            this.buttonDeleteUser.TabIndex = 25;
            this.buttonDeleteUser.Text = "Delete";
            this.buttonDeleteUser.UseVisualStyleBackColor = true;
            this.buttonDeleteUser.Visible = false;
            this.buttonDeleteUser.Click += new System.EventHandler(this.buttonDeleteUser_Click);
            // 
            // panelImage
            // 
            this.panelImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelImage.BackgroundImage")));
            this.panelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelImage.Location = new System.Drawing.Point(11, 20);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(29, 29);
            this.panelImage.TabIndex = 26;
            // 
            // tabPageSupervisor
            // 
            this.tabPageSupervisor.Controls.Add(this.panel1);
            this.tabPageSupervisor.Location = new System.Drawing.Point(4, 22);
            this.tabPageSupervisor.Name = "tabPageSupervisor";
            this.tabPageSupervisor.Size = new System.Drawing.Size(637, 270);
            this.tabPageSupervisor.TabIndex = 2;
            this.tabPageSupervisor.Text = "Supervisor & Controlled Users";
            this.tabPageSupervisor.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.listViewControledUsers);
            this.panel1.Controls.Add(this.listViewSupervisor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(637, 270);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(11, 20);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(29, 29);
            this.panel4.TabIndex = 27;
            // 
            // listViewControledUsers
            // 
            this.listViewControledUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewControledUsers.CheckBoxes = true;
            this.listViewControledUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnControledUsers});
            this.listViewControledUsers.FullRowSelect = true;
            this.listViewControledUsers.GridLines = true;
            this.listViewControledUsers.HideSelection = false;
            this.listViewControledUsers.Location = new System.Drawing.Point(334, 20);
            this.listViewControledUsers.MultiSelect = false;
            this.listViewControledUsers.Name = "listViewControledUsers";
            this.listViewControledUsers.ShowGroups = false;
            this.listViewControledUsers.Size = new System.Drawing.Size(280, 233);
            this.listViewControledUsers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewControledUsers.TabIndex = 1;
            this.listViewControledUsers.UseCompatibleStateImageBehavior = false;
            this.listViewControledUsers.View = System.Windows.Forms.View.Details;
            this.listViewControledUsers.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewControledUsers_ItemChecked);
            // 
            // columnControledUsers
            // 
            this.columnControledUsers.Text = "Controlled Users";
            this.columnControledUsers.Width = 253;
            // 
            // listViewSupervisor
            // 
            this.listViewSupervisor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewSupervisor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSupervisor});
            this.listViewSupervisor.FullRowSelect = true;
            this.listViewSupervisor.GridLines = true;
            this.listViewSupervisor.HideSelection = false;
            this.listViewSupervisor.Location = new System.Drawing.Point(46, 20);
            this.listViewSupervisor.MultiSelect = false;
            this.listViewSupervisor.Name = "listViewSupervisor";
            this.listViewSupervisor.ShowGroups = false;
            this.listViewSupervisor.Size = new System.Drawing.Size(280, 234);
            this.listViewSupervisor.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewSupervisor.TabIndex = 0;
            this.listViewSupervisor.UseCompatibleStateImageBehavior = false;
            this.listViewSupervisor.View = System.Windows.Forms.View.Details;
            this.listViewSupervisor.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewSupervisor_ColumnClick);
            this.listViewSupervisor.SelectedIndexChanged += new System.EventHandler(this.listViewSupervisor_SelectedIndexChanged);
            // 
            // columnSupervisor
            // 
            this.columnSupervisor.Text = "Supervisor";
            this.columnSupervisor.Width = 254;
            // 
            // tabPageUserRights
            // 
            this.tabPageUserRights.Controls.Add(this.panel3);
            this.tabPageUserRights.Location = new System.Drawing.Point(4, 22);
            this.tabPageUserRights.Name = "tabPageUserRights";
            this.tabPageUserRights.Size = new System.Drawing.Size(637, 270);
            this.tabPageUserRights.TabIndex = 3;
            this.tabPageUserRights.Text = "Users & Controlled Groups";
            this.tabPageUserRights.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(637, 270);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.listViewControledGroups);
            this.panel2.Controls.Add(this.listViewUsers);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(637, 270);
            this.panel2.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(11, 20);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(29, 29);
            this.panel5.TabIndex = 28;
            // 
            // listViewControledGroups
            // 
            this.listViewControledGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewControledGroups.CheckBoxes = true;
            this.listViewControledGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnGroups});
            this.listViewControledGroups.FullRowSelect = true;
            this.listViewControledGroups.GridLines = true;
            this.listViewControledGroups.HideSelection = false;
            this.listViewControledGroups.Location = new System.Drawing.Point(334, 20);
            this.listViewControledGroups.MultiSelect = false;
            this.listViewControledGroups.Name = "listViewControledGroups";
            this.listViewControledGroups.ShowGroups = false;
            this.listViewControledGroups.Size = new System.Drawing.Size(280, 233);
            this.listViewControledGroups.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewControledGroups.TabIndex = 1;
            this.listViewControledGroups.UseCompatibleStateImageBehavior = false;
            this.listViewControledGroups.View = System.Windows.Forms.View.Details;
            this.listViewControledGroups.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewControledGroups_ItemChecked);
            // 
            // columnGroups
            // 
            this.columnGroups.Text = "Controlled Groups";
            this.columnGroups.Width = 249;
            // 
            // listViewUsers
            // 
            this.listViewUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnUser});
            this.listViewUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUsers.ForeColor = System.Drawing.Color.Black;
            this.listViewUsers.FullRowSelect = true;
            this.listViewUsers.GridLines = true;
            this.listViewUsers.HideSelection = false;
            this.listViewUsers.Location = new System.Drawing.Point(46, 20);
            this.listViewUsers.MultiSelect = false;
            this.listViewUsers.Name = "listViewUsers";
            this.listViewUsers.ShowGroups = false;
            this.listViewUsers.Size = new System.Drawing.Size(280, 234);
            this.listViewUsers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewUsers.TabIndex = 0;
            this.listViewUsers.UseCompatibleStateImageBehavior = false;
            this.listViewUsers.View = System.Windows.Forms.View.Details;
            this.listViewUsers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewUsers_ColumnClick);
            this.listViewUsers.SelectedIndexChanged += new System.EventHandler(this.listViewUsers_SelectedIndexChanged);
            // 
            // columnUser
            // 
            this.columnUser.Text = "User ( LANSARO Password )";
            this.columnUser.Width = 252;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // LocationUserManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.tabControlOptions);
            this.Name = "LocationUserManagement";
            this.Size = new System.Drawing.Size(645, 296);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageUsersRoles.ResumeLayout(false);
            this.panelUsersManagement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadUsersRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadUsersRoles_Sheet1)).EndInit();
            this.tabPageSupervisor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPageUserRights.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
 		#endregion
	}
}
