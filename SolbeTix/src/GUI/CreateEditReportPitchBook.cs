/*
 * Edits one pitch book: its name, description, library, group and an ordered list of reports taken
 * from the User, Shared and Dorvera libraries of CommonFunctions.mainRepLib. The caller sets
 * mainForm and Mode, and for editing also groupName, GroupGuid, ReportBookGuid and
 * ReportPitchBookDescription, then calls Init; the Load handler then fills the fields from the
 * stored XML. Save builds the XML with GetDescription, checks new books for a name clash, stores
 * the book through mainForm.reportPitchBookDBManager in the chosen library's data set, then saves
 * that library.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SolbeTix.Constants;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.GUI
{
    /// <summary>
    /// Pitch book dialog: name, description, library and group, and the ordered list of reports
    /// picked from the report libraries. Saves into the pitch-book database of ReportPitchBooksManagement.
    /// Dorvera books are shown read-only.
    /// </summary>
    public partial class CreateEditReportPitchBook : Form
    {
        /// <summary>
        /// modeNew gets a fresh GUID and a name check on save; modeEdit locks the library and loads
        /// the stored fields on Load.
        /// </summary>
        public enum PitchBookDialogMode { modeNew, modeEdit };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelShareLevel;
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.Label labelAvailable;
        private System.Windows.Forms.Label labelSelected;
        public System.Windows.Forms.TextBox textBoxPitchBookName;
        public System.Windows.Forms.TextBox textBoxDescription;
        public System.Windows.Forms.ComboBox comboBoxShareLevel;
        public System.Windows.Forms.ComboBox comboBoxGroup;
        public System.Windows.Forms.ListBox listBoxAvailableReports;
        public System.Windows.Forms.ListBox listBoxSelectedReports;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;

        public ReportPitchBooksManagement mainForm = null;
        public PitchBookDialogMode Mode = PitchBookDialogMode.modeNew;
        /// <summary>
        /// The stored description (ReportPitchBook XML) of the book in edit mode.
        /// </summary>
        public string ReportPitchBookDescription = null;
        /// <summary>
        /// The library of the book in edit mode ("User", "Shared" or "Dorvera").
        /// </summary>
        public string groupName = string.Empty;
        /// <summary>
        /// In edit mode, Load looks up this GUID in the Groups table to show the group's name.
        /// </summary>
        public string GroupGuid = null;
        /// <summary>
        /// A new GUID replaces this value on save whenever the mode is modeNew or the value is
        /// null.
        /// </summary>
        public string ReportBookGuid = null;
        public bool needRefreshList = false;

        /// <summary>
        /// A report of a library as shown in the lists.
        /// </summary>
        public class ReportItem
        {
            public string ReportName;
            public string ReportGuid;
            public string ReportShareLevel;

            /// <summary>
            /// The library is shown after the name so that same-named reports from different
            /// libraries can be told apart, for example "Risk (Shared)".
            /// </summary>
            public override string ToString()
            {
                return ReportName + " (" + ReportShareLevel + ")";
            }
        }

        public CreateEditReportPitchBook()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the libraries and the available reports. In edit mode the fields are filled from
        /// ReportPitchBookDescription when the dialog is shown.
        /// </summary>
        public void Init()
        {
            comboBoxShareLevel.Items.Clear();
            comboBoxShareLevel.Items.Add("User");
            // Shared is offered only when a shared pitch-book directory is configured.
            if (ConstantsHolder.SharedReportPitchBookDir.Trim().Length > 0)
            {
                comboBoxShareLevel.Items.Add("Shared");
            }
            // Setting the index raises SelectedIndexChanged, which fills the group combo. If
            // mainForm is still null, that handler finds no groups and falls back to General, so
            // mainForm must be set before Init is called.
            comboBoxShareLevel.SelectedIndex = 0;

            listBoxAvailableReports.Items.Clear();
            if (CommonFunctions.mainRepLib != null)
            {
                AddReports(CommonFunctions.mainRepLib.dataSetUserPortfolioReportLibrary, "User");
                AddReports(CommonFunctions.mainRepLib.dataSetSharedPortfolioReportLibrary, "Shared");
                AddReports(CommonFunctions.mainRepLib.dataSetDorveraPortfolioReportLibrary, "Dorvera");
            }
        }

        private void AddReports(DataSet set, string shareLevel)
        {
            if (set == null || !set.Tables.Contains("ListOfReportsView"))
            {
                return;
            }
            // Reports are listed by name within each library, and the libraries appear in the
            // order Init calls them: User, Shared, Dorvera. The casts require ReportName and
            // ReportGuid to hold strings, because casting a DBNull value to string throws.
            foreach (DataRow row in set.Tables["ListOfReportsView"].Select("", "ReportName ASC"))
            {
                ReportItem item = new ReportItem();
                item.ReportName = (string)row["ReportName"];
                item.ReportGuid = (string)row["ReportGuid"];
                item.ReportShareLevel = shareLevel;
                listBoxAvailableReports.Items.Add(item);
            }
        }

        private DataSet GetDataSet(string shareLevel)
        {
            // Any level other than Shared or Dorvera, including User and null, maps to the local
            // pitch-book data set.
            switch (shareLevel)
            {
                case "Shared":
                    return mainForm.dataSetSharedReportsPitchBooks;
                case "Dorvera":
                    return mainForm.dataSetDorveraReportsPitchBooks;
                default:
                    return mainForm.dataSetLocalReportsPitchBooks;
            }
        }

        private void CreateEditReportPitchBook_Load(object sender, EventArgs e)
        {
            if (Mode == PitchBookDialogMode.modeEdit)
            {
                // A library that is not in the combo, such as Dorvera, or Shared when no shared
                // directory is configured, is added so that it can be selected and shown.
                if (comboBoxShareLevel.Items.Contains(groupName) == false)
                {
                    comboBoxShareLevel.Items.Add(groupName);
                }
                // Selecting the library first refills the group list, and only then is the book's
                // own group set below.
                comboBoxShareLevel.SelectedItem = groupName;
                comboBoxShareLevel.Enabled = false;
                DataSet set = GetDataSet(groupName);
                if (set != null && GroupGuid != null)
                {
                    // Single quotes are doubled so the GUID stays a valid DataTable filter
                    // literal. If no row matches, the group stays on the first entry chosen by the
                    // library change.
                    DataRow[] rows = set.Tables["Groups"].Select(string.Format("GroupGuid = '{0}'", GroupGuid.Replace("'", "''")));
                    if (rows.Length > 0)
                    {
                        comboBoxGroup.Text = (string)rows[0]["GroupName"];
                    }
                }
                if (ReportPitchBookDescription != null)
                {
                    XmlDocument doc = new XmlDocument();
                    // The stored XML holds & as the word ampersand, so it is turned back into &
                    // for display; GetDescription does the reverse.
                    doc.LoadXml(ReportPitchBookDescription);
                    XmlNode node = doc.SelectSingleNode("ReportPitchBook/Name");
                    textBoxPitchBookName.Text = node == null ? string.Empty : node.InnerText.Replace("ampersand", "&");
                    node = doc.SelectSingleNode("ReportPitchBook/Description");
                    textBoxDescription.Text = node == null ? string.Empty : node.InnerText.Replace("ampersand", "&");
                    foreach (XmlNode itemNode in doc.SelectNodes("ReportPitchBook/Items/Item"))
                    {
                        ReportItem item = new ReportItem();
                        // Each Item must have ReportName, ReportGuid and ReportShareLevel child
                        // nodes, because a missing node makes SelectSingleNode return null and the
                        // InnerText access throws.
                        item.ReportName = itemNode.SelectSingleNode("ReportName").InnerText.Replace("ampersand", "&");
                        item.ReportGuid = itemNode.SelectSingleNode("ReportGuid").InnerText;
                        item.ReportShareLevel = itemNode.SelectSingleNode("ReportShareLevel").InnerText;
                        listBoxSelectedReports.Items.Add(item);
                    }
                }
                // Dorvera books can be viewed but not saved.
                buttonSave.Enabled = groupName != "Dorvera";
            }
        }

        private void comboBoxShareLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxGroup.Items.Clear();
            DataSet set = mainForm == null ? null : GetDataSet((string)comboBoxShareLevel.SelectedItem);
            if (set != null && set.Tables.Contains("Groups"))
            {
                foreach (DataRow row in set.Tables["Groups"].Select("", "GroupName ASC"))
                {
                    comboBoxGroup.Items.Add((string)row["GroupName"]);
                }
            }
            if (comboBoxGroup.Items.Count > 0)
            {
                comboBoxGroup.SelectedIndex = 0;
            }
            else
            {
                // A library with no groups proposes General; the combo is editable, so any other
                // group name can also be typed.
                comboBoxGroup.Text = "General";
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Added items are not removed from the source list, so the same report can be added
            // more than once.
            foreach (object item in listBoxAvailableReports.SelectedItems)
            {
                listBoxSelectedReports.Items.Add(item);
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // This always removes the first selected item until none are left, because removing
            // items inside a foreach over SelectedItems would change the collection during the
            // loop.
            while (listBoxSelectedReports.SelectedItems.Count > 0)
            {
                listBoxSelectedReports.Items.Remove(listBoxSelectedReports.SelectedItems[0]);
            }
        }

        private void MoveSelected(int step)
        {
            // Only the item at SelectedIndex moves, and nothing happens at either end. For
            // example, with 3 items and step +1 on index 2, the target is 3, which is out of
            // range, so nothing moves.
            int index = listBoxSelectedReports.SelectedIndex;
            int target = index + step;
            if (index < 0 || target < 0 || target >= listBoxSelectedReports.Items.Count)
            {
                return;
            }
            object item = listBoxSelectedReports.Items[index];
            listBoxSelectedReports.Items.RemoveAt(index);
            listBoxSelectedReports.Items.Insert(target, item);
            // The moved item is reselected so that repeated clicks keep moving it.
            listBoxSelectedReports.SelectedIndex = target;
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        /// <summary>
        /// The ReportPitchBook XML of the dialog's fields, in the form ReportPitchBookDBManager reads.
        /// </summary>
        public string GetDescription()
        {
            // & becomes the word ampersand and the text is then XML-escaped; the name is also
            // trimmed and cleaned. GUID and share level are written as they are, and each item
            // gets the fixed short description EMPTY. For example, the description "A & B" is
            // stored as <Description>A ampersand B</Description>.
            StringBuilder sb = new StringBuilder();
            sb.Append("<ReportPitchBook>");
            sb.AppendFormat("<Name>{0}</Name>", System.Security.SecurityElement.Escape(CommonFunctions.ClearInputNameForReportsAndPitchBooks(textBoxPitchBookName.Text.Trim()).Replace("&", "ampersand")));
            sb.AppendFormat("<Description>{0}</Description>", System.Security.SecurityElement.Escape(textBoxDescription.Text.Replace("&", "ampersand")));
            sb.Append("<Items>");
            sb.AppendFormat("<ItemsCount>{0}</ItemsCount>", listBoxSelectedReports.Items.Count);
            foreach (ReportItem item in listBoxSelectedReports.Items)
            {
                sb.Append("<Item>");
                sb.AppendFormat("<ReportName>{0}</ReportName>", System.Security.SecurityElement.Escape(item.ReportName.Replace("&", "ampersand")));
                sb.AppendFormat("<ReportGuid>{0}</ReportGuid>", item.ReportGuid);
                sb.AppendFormat("<ReportShareLevel>{0}</ReportShareLevel>", item.ReportShareLevel);
                sb.Append("<ShortDescription>EMPTY</ShortDescription>");
                sb.Append("</Item>");
            }
            sb.Append("</Items>");
            sb.Append("</ReportPitchBook>");
            return sb.ToString();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Name, group and at least one report are required, but the description may be empty.
            if (textBoxPitchBookName.Text.Trim().Length == 0 || comboBoxGroup.Text.Trim().Length == 0 || listBoxSelectedReports.Items.Count == 0)
            {
                MessageBox.Show("Please enter the name and group and add at least one report.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string shareLevel = (string)comboBoxShareLevel.SelectedItem;
            DataSet set = GetDataSet(shareLevel);
            if (Mode == PitchBookDialogMode.modeNew || ReportBookGuid == null)
            {
                ReportBookGuid = CommonFunctions.GetGuidName();
            }
            string description = GetDescription();
            // Only new books are checked for an existing name, in the data set of the chosen
            // library.
            if (Mode == PitchBookDialogMode.modeNew && mainForm.reportPitchBookDBManager.CheckExistReportPitchBookByName(ReportBookGuid, description, set))
            {
                MessageBox.Show("Pitch book with name: <" + textBoxPitchBookName.Text.Trim() + "> already exists.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Single quotes are stripped from the group name. On success, only the chosen library
            // is saved, selected by the User and Shared flags; on failure a warning is shown and
            // the dialog stays open.
            if (mainForm.reportPitchBookDBManager.AddUpdateReportPitchBook(comboBoxGroup.Text.Trim().Replace("'", ""), ReportBookGuid, description, set))
            {
                mainForm.reportPitchBookDBManager.Save(shareLevel == "User", shareLevel == "Shared");
                // The saved XML becomes ReportPitchBookDescription, so the field matches what was
                // stored.
                ReportPitchBookDescription = description;
                needRefreshList = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ReportPitchBooksManagement.WarningSaveFailed();
            }
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelShareLevel = new System.Windows.Forms.Label();
            this.labelGroup = new System.Windows.Forms.Label();
            this.labelAvailable = new System.Windows.Forms.Label();
            this.labelSelected = new System.Windows.Forms.Label();
            this.textBoxPitchBookName = new System.Windows.Forms.TextBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.comboBoxShareLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.listBoxAvailableReports = new System.Windows.Forms.ListBox();
            this.listBoxSelectedReports = new System.Windows.Forms.ListBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Size = new System.Drawing.Size(80, 20);
            this.labelName.Text = "Name:";
            this.labelDescription.Location = new System.Drawing.Point(12, 43);
            this.labelDescription.Size = new System.Drawing.Size(80, 20);
            this.labelDescription.Text = "Description:";
            this.labelShareLevel.Location = new System.Drawing.Point(12, 71);
            this.labelShareLevel.Size = new System.Drawing.Size(80, 20);
            this.labelShareLevel.Text = "Library:";
            this.labelGroup.Location = new System.Drawing.Point(300, 71);
            this.labelGroup.Size = new System.Drawing.Size(50, 20);
            this.labelGroup.Text = "Group:";
            this.labelAvailable.Location = new System.Drawing.Point(12, 100);
            this.labelAvailable.Size = new System.Drawing.Size(200, 18);
            this.labelAvailable.Text = "Reports:";
            this.labelSelected.Location = new System.Drawing.Point(340, 100);
            this.labelSelected.Size = new System.Drawing.Size(200, 18);
            this.labelSelected.Text = "Pitch book reports:";
            // 
            // textBoxPitchBookName
            // 
            this.textBoxPitchBookName.Location = new System.Drawing.Point(95, 12);
            this.textBoxPitchBookName.Name = "textBoxPitchBookName";
            this.textBoxPitchBookName.Size = new System.Drawing.Size(530, 20);
            this.textBoxPitchBookName.TabIndex = 0;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(95, 40);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(530, 20);
            this.textBoxDescription.TabIndex = 1;
            // 
            // comboBoxShareLevel
            // 
            this.comboBoxShareLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShareLevel.Location = new System.Drawing.Point(95, 68);
            this.comboBoxShareLevel.Name = "comboBoxShareLevel";
            this.comboBoxShareLevel.Size = new System.Drawing.Size(190, 21);
            this.comboBoxShareLevel.TabIndex = 2;
            this.comboBoxShareLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxShareLevel_SelectedIndexChanged);
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.Location = new System.Drawing.Point(355, 68);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(270, 21);
            this.comboBoxGroup.TabIndex = 3;
            // 
            // listBoxAvailableReports
            // 
            this.listBoxAvailableReports.Location = new System.Drawing.Point(12, 120);
            this.listBoxAvailableReports.Name = "listBoxAvailableReports";
            this.listBoxAvailableReports.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxAvailableReports.Size = new System.Drawing.Size(285, 260);
            this.listBoxAvailableReports.TabIndex = 4;
            // 
            // listBoxSelectedReports
            // 
            this.listBoxSelectedReports.Location = new System.Drawing.Point(340, 120);
            this.listBoxSelectedReports.Name = "listBoxSelectedReports";
            this.listBoxSelectedReports.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxSelectedReports.Size = new System.Drawing.Size(285, 260);
            this.listBoxSelectedReports.TabIndex = 5;
            // 
            // buttons
            // 
            this.buttonAdd.Location = new System.Drawing.Point(302, 170);
            this.buttonAdd.Size = new System.Drawing.Size(33, 25);
            this.buttonAdd.Text = ">";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonRemove.Location = new System.Drawing.Point(302, 200);
            this.buttonRemove.Size = new System.Drawing.Size(33, 25);
            this.buttonRemove.Text = "<";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            this.buttonUp.Location = new System.Drawing.Point(630, 170);
            this.buttonUp.Size = new System.Drawing.Size(45, 25);
            this.buttonUp.Text = "Up";
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            this.buttonDown.Location = new System.Drawing.Point(630, 200);
            this.buttonDown.Size = new System.Drawing.Size(45, 25);
            this.buttonDown.Text = "Down";
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonSave.Location = new System.Drawing.Point(460, 392);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 25);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(546, 392);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.Text = "Close";
            // 
            // CreateEditReportPitchBook
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(684, 430);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelName, this.labelDescription, this.labelShareLevel, this.labelGroup, this.labelAvailable, this.labelSelected,
                this.textBoxPitchBookName, this.textBoxDescription, this.comboBoxShareLevel, this.comboBoxGroup,
                this.listBoxAvailableReports, this.listBoxSelectedReports,
                this.buttonAdd, this.buttonRemove, this.buttonUp, this.buttonDown, this.buttonSave, this.buttonClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateEditReportPitchBook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Pitch Book";
            this.Load += new System.EventHandler(this.CreateEditReportPitchBook_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
