/*
 * Reads a delimited holdings file, previews it and turns each data row into a PortfolioLineWraper
 * stored in CommonFunctions.importList. The form's Load event calls LoadImportFile, which splits
 * the file into rows of cells, detects a header through GetHeaderMapping and fills the preview
 * grid. The header check box only changes how lines[0] is treated. Import hands the wizard, the
 * account text and the picked date to a FormProgress dialog, and ShowTime calls PrepareData
 * directly with no dialog. Both paths need lines and firstLineIsHeader to be loaded first.
 * PrepareData also records the fileContainFild* flags and the internal* values of the first kept
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.Wizard
{
    /// <summary>
    /// Account import wizard: reads a comma, semicolon or tab separated holdings file, maps its
    /// columns to the import fields (ImportFieldMapping.xml: by header text when the first line is a
    /// header, else by the base layout) and fills CommonFunctions.importList. Values the file does not
    /// hold (manager, client, account, snapshot date) come from the wizard's fields.
    /// </summary>
    public partial class ImportWizardNew : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelLibrary;
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.Label labelGroupL2;
        private System.Windows.Forms.Label labelAccount;
        private System.Windows.Forms.Label labelDate;
        public System.Windows.Forms.ComboBox comboBoxImportToLibrary;
        public System.Windows.Forms.ComboBox comboBoxImportToGroup;
        public System.Windows.Forms.ComboBox comboBoxImportToGroupL2;
        public System.Windows.Forms.TextBox textBoxPortfolioName;
        public System.Windows.Forms.DateTimePicker dateTimePickerSnapShot;
        public System.Windows.Forms.CheckBox checkBoxHeader;
        public System.Windows.Forms.DataGridView dataGridViewPreview;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// Path of the file to import; when it is null or the file does not exist, LoadImportFile
        /// leaves lines empty and PrepareData then reports no result.
        /// </summary>
        public string filePath = null;
        /// <summary>
        /// File-name pattern of an external (auto-import) call, for the log.
        /// </summary>
        public string definitionPattern = null;
        public bool itIsExternalCall = false;
        /// <summary>
        /// True while the caller presets the fields.
        /// </summary>
        public bool startInit = false;
        public bool callFromNewAccount = false;
        public string outerAccountCode = null;
        public string outerGroupName = null;
        public string outerSubGroupName = null;

        /// <summary>
        /// Written by PrepareData from the mapped columns: each flag turns true when a mapped field
        /// is the portfolio code, a group part, a subgroup part or the DateOfSnapShot column; all
        /// four are reset at the start of every PrepareData call.
        /// </summary>
        public bool fileContainFildAccountCode = false;
        public bool fileContainFildGroupName = false;
        public bool fileContainFildSubGroupName = false;
        public bool fileContainFildDateOfSnapShot = false;
        /// <summary>
        /// Copied from the first row PrepareData keeps; when no row is kept they hold whatever they
        /// held before.
        /// </summary>
        public string internalAccountCode = null;
        public string internalGroupName = null;
        public string internalSubGroupName = null;
        public string internalDateOfSnapShot = null;

        /// <summary>
        /// Non-blank file lines split into cleaned cells, header row included at index 0; rows may
        /// have different lengths.
        /// </summary>
        private List<string[]> lines = new List<string[]>();
        /// <summary>
        /// Decides whether lines[0] feeds the column mapping and is skipped as data; set by
        /// LoadImportFile and then by the check box.
        /// </summary>
        private bool firstLineIsHeader = false;

        public ImportWizardNew()
        {
            InitializeComponent();
            comboBoxImportToLibrary.Items.AddRange(new object[] { "Shared", "User" });
            // Defaults to Shared (index 0) when a shared library path is configured, otherwise
            // User.
            comboBoxImportToLibrary.SelectedIndex = ConstantsHolder.SharedPortfolioLibrary.Length > 0 ? 0 : 1;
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
        /// Reads the import file into lines of cells. The separator is the first of tab, semicolon
        /// and comma found in the first line; a first line holding a known field name is a header.
        /// </summary>
        public void LoadImportFile()
        {
            lines.Clear();
            if (filePath == null || !File.Exists(filePath))
            {
                return;
            }
            string[] text = File.ReadAllLines(filePath);
            char separator = ',';
            // Only the first line picks the separator: a tab beats a semicolon, which beats a
            // comma. For example, "Ticker;Price,USD" selects ';', so "Price,USD" stays one cell.
            // Split ignores quotes, so a separator inside a quoted value still splits it.
            if (text.Length > 0)
            {
                if (text[0].IndexOf('\t') != -1) separator = '\t';
                else if (text[0].IndexOf(';') != -1) separator = ';';
            }
            foreach (string line in text)
            {
                // Blank and whitespace-only lines are dropped, so indexes in lines do not match
                // file line numbers.
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string[] cells = line.Split(separator);
                for (int i = 0; i < cells.Length; i++)
                {
                    // Trim, strip double quotes, trim again: ' "AAPL " ' becomes 'AAPL'.
                    cells[i] = cells[i].Trim().Trim('"').Trim();
                }
                lines.Add(cells);
            }
            // The first line counts as a header when at least one cell names a known field; with
            // no field list loaded the mapping is empty, so the line is read as data.
            firstLineIsHeader = lines.Count > 0 && GetHeaderMapping(lines[0]).Count > 0;
            checkBoxHeader.Checked = firstLineIsHeader;
            FillPreview();
        }

        private void FillPreview()
        {
            dataGridViewPreview.Rows.Clear();
            dataGridViewPreview.Columns.Clear();
            // The grid gets as many columns as the widest row; header text labels columns only up
            // to the header's length, and the rest are numbered from 1.
            int columns = 0;
            foreach (string[] cells in lines)
            {
                columns = Math.Max(columns, cells.Length);
            }
            for (int i = 0; i < columns; i++)
            {
                dataGridViewPreview.Columns.Add("c" + i, firstLineIsHeader && i < lines[0].Length ? lines[0][i] : (i + 1).ToString());
            }
            // Rows run up to index 49 of lines, so the preview shows 50 data rows without a header
            // and 49 with one.
            for (int i = firstLineIsHeader ? 1 : 0; i < lines.Count && i < 50; i++)
            {
                dataGridViewPreview.Rows.Add(lines[i]);
            }
        }

        private static SortedList<int, FieldDescription> GetFields()
        {
            // Null when the main library or its data manager is not set; callers treat null as
            // having no fields.
            if (CommonFunctions.mainPortLib != null && CommonFunctions.mainPortLib.dataManager != null)
            {
                return CommonFunctions.mainPortLib.dataManager.fieldsList;
            }
            return null;
        }

        /// <summary>
        /// Field id for each header cell that names a field (its import label or column name).
        /// </summary>
        private static Dictionary<int, int> GetHeaderMapping(string[] header)
        {
            Dictionary<int, int> mapping = new Dictionary<int, int>();
            SortedList<int, FieldDescription> fields = GetFields();
            if (fields == null)
            {
                return mapping;
            }
            // Each cell takes the first field, in the field list's key order, whose import label
            // or column name equals it ignoring case; a cell that matches nothing stays unmapped.
            for (int cell = 0; cell < header.Length; cell++)
            {
                foreach (FieldDescription fd in fields.Values)
                {
                    if (String.Compare(header[cell], fd.import, true) == 0 || String.Compare(header[cell], fd.column, true) == 0)
                    {
                        mapping[cell] = fd.id;
                        break;
                    }
                }
            }
            return mapping;
        }

        /// <summary>
        /// Without a dialog (auto-import): prepares the data and sets DialogResult.
        /// </summary>
        public void ShowTime()
        {
            // The progress form is never shown here; it only receives progress ticks. An empty
            // date makes PrepareData use the date picker.
            FormProgress progress = new FormProgress();
            bool result = true;
            int skip = 0;
            PrepareData(ref result, textBoxPortfolioName.Text, string.Empty, ref skip, progress);
            this.DialogResult = result ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Fills CommonFunctions.importList from the file. Lines without a ticker are skipped and
        /// counted in skip; result is false when nothing could be imported.
        /// </summary>
        public void PrepareData(ref bool result, string newAccountCode, string newDateOfSnapShot, ref int skip, FormProgress progress)
        {
            CommonFunctions.importList.Clear();
            SortedList<int, FieldDescription> fields = GetFields();
            if (lines.Count == 0 || fields == null)
            {
                result = false;
                return;
            }
            // Without a header, columns are mapped by each field's indexInBase; a negative index
            // means the field has no fixed position, and a later field with the same index
            // overwrites an earlier one.
            Dictionary<int, int> mapping = new Dictionary<int, int>();
            if (firstLineIsHeader)
            {
                mapping = GetHeaderMapping(lines[0]);
            }
            else
            {
                foreach (FieldDescription fd in fields.Values)
                {
                    if (fd.indexInBase >= 0)
                    {
                        mapping[fd.indexInBase] = fd.id;
                    }
                }
            }
            fileContainFildAccountCode = fileContainFildGroupName = fileContainFildSubGroupName = fileContainFildDateOfSnapShot = false;
            foreach (int id in mapping.Values)
            {
                FieldDescription fd = fields[id];
                if (fd.itIsPortfolioCode) fileContainFildAccountCode = true;
                if (fd.itIsGroupPart1 || fd.itIsGroupPart2 || fd.itIsGroupPart3) fileContainFildGroupName = true;
                if (fd.itIsSubGroupPart1 || fd.itIsSubGroupPart2 || fd.itIsSubGroupPart3) fileContainFildSubGroupName = true;
                if (fd.column == "DateOfSnapShot") fileContainFildDateOfSnapShot = true;
            }

            // The snapshot date is the argument when it is non-empty, otherwise the picker value
            // as yyyy-MM-dd.
            string dateOfSnapShot = newDateOfSnapShot != null && newDateOfSnapShot.Length > 0 ?
                newDateOfSnapShot : dateTimePickerSnapShot.Value.ToString("yyyy-MM-dd");
            string accountCode = newAccountCode != null && newAccountCode.Trim().Length > 0 ? newAccountCode.Trim() : textBoxPortfolioName.Text.Trim();
            int key = 0;
            for (int i = firstLineIsHeader ? 1 : 0; i < lines.Count; i++)
            {
                PortfolioLineWraper wraper = new PortfolioLineWraper();
                string group = string.Empty, subGroup = string.Empty, longName = string.Empty;
                // Group, subgroup and account-name parts are joined with single spaces in the
                // mapping's enumeration order, so "North" and "East" give "North East"; empty
                // cells and columns past the row's end are skipped.
                foreach (KeyValuePair<int, int> pair in mapping)
                {
                    if (pair.Key >= lines[i].Length || lines[i][pair.Key].Length == 0)
                    {
                        continue;
                    }
                    FieldDescription fd = fields[pair.Value];
                    string value = lines[i][pair.Key];
                    if (fd.itIsGroupPart1 || fd.itIsGroupPart2 || fd.itIsGroupPart3)
                        group = (group + " " + value).Trim();
                    else if (fd.itIsSubGroupPart1 || fd.itIsSubGroupPart2 || fd.itIsSubGroupPart3)
                        subGroup = (subGroup + " " + value).Trim();
                    else if (fd.itIsAccountPart1 || fd.itIsAccountPart2 || fd.itIsAccountPart3)
                        longName = (longName + " " + value).Trim();
                    else
                        SetField(wraper, fd, value);
                }
                // File values win over the wizard fields. For example, a row with no group cell
                // takes the Manager combo text.
                wraper.GroupName = group.Length > 0 ? group : comboBoxImportToGroup.Text.Trim();
                wraper.SubGroupName = subGroup.Length > 0 ? subGroup : comboBoxImportToGroupL2.Text.Trim();
                if (longName.Length > 0) wraper.PortfolioLongName = longName;
                if (wraper.PortfolioCode == null || wraper.PortfolioCode.Length == 0) wraper.PortfolioCode = accountCode;
                if (!fileContainFildDateOfSnapShot) wraper.DateOfSnapShot = dateOfSnapShot;
                // ClientName falls back to the subgroup name only when no mapped cell set it.
                if (wraper.ClientName == null) wraper.ClientName = wraper.SubGroupName;
                // Text the file does not hold is stored as empty text.
                foreach (FieldInfo field in typeof(PortfolioLineWraper).GetFields())
                {
                    if (field.FieldType == typeof(string) && field.GetValue(wraper) == null)
                    {
                        field.SetValue(wraper, string.Empty);
                    }
                }
                // A row needs a ticker, account, manager and client name; failing rows are counted
                // in skip and get no key.
                if (wraper.Ticker == null || wraper.Ticker.Length == 0 || wraper.PortfolioCode.Length == 0 ||
                    wraper.GroupName.Length == 0 || wraper.SubGroupName.Length == 0)
                {
                    skip++;
                    continue;
                }
                // Key 0 marks the first kept row, whose identifiers become the internal* values.
                if (key == 0)
                {
                    internalAccountCode = wraper.PortfolioCode;
                    internalGroupName = wraper.GroupName;
                    internalSubGroupName = wraper.SubGroupName;
                    internalDateOfSnapShot = wraper.DateOfSnapShot;
                }
                CommonFunctions.importList.Add(key++, wraper);
                // One progress tick per 100 kept rows, e.g. two ticks for 250 rows.
                if (progress != null && key % 100 == 0)
                {
                    progress.IncriseProgress();
                }
            }
            result = CommonFunctions.importList.Count > 0;
        }

        /// <summary>
        /// Sets the PortfolioLineWraper field named by the mapping's column; numbers and dates are
        /// read in en-US form, dates stored as yyyy-MM-dd. A value that does not parse is left out.
        /// </summary>
        private static void SetField(PortfolioLineWraper wraper, FieldDescription fd, string value)
        {
            // The field's column must exactly match a public field of PortfolioLineWraper;
            // otherwise the value is dropped.
            FieldInfo field = typeof(PortfolioLineWraper).GetField(fd.column);
            if (field == null)
            {
                return;
            }
            if (field.FieldType == typeof(double))
            {
                double number;
                // '$' and '%' are removed and the text is read with invariant culture and
                // NumberStyles.Any: "$1,234.50" gives 1234.5, "(12)" gives -12, and "5%" gives 5,
                // not 0.05.
                if (Double.TryParse(value.Replace("$", "").Replace("%", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                {
                    field.SetValue(wraper, number);
                }
            }
            else if (fd.type == "date")
            {
                DateTime date;
                // Dates are read month first: "03/04/2021" is stored as 2021-03-04. An unparseable
                // date leaves the field null, and PrepareData later turns it into empty text.
                if (DateTime.TryParse(value, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out date))
                {
                    field.SetValue(wraper, date.ToString("yyyy-MM-dd"));
                }
            }
            else
            {
                // Any other field receives the cell text unchanged.
                field.SetValue(wraper, value);
            }
        }

        private void ImportWizardNew_Load(object sender, EventArgs e)
        {
            labelFile.Text = "File: " + filePath;
            LoadImportFile();
        }

        private void checkBoxHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes how lines[0] is read; the file is not re-read, and the mapping is built
            // when PrepareData runs.
            firstLineIsHeader = checkBoxHeader.Checked;
            FillPreview();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Passes the trimmed account text and the picked date as yyyy-MM-dd. The wizard closes
            // with OK only when the progress dialog reports success, otherwise it stays open for
            // corrections.
            FormProgress progress = new FormProgress();
            progress.mode = FormProgress.Mode.prepareData;
            progress.wizard = this;
            progress.newAccountCode = textBoxPortfolioName.Text.Trim();
            progress.newDateOfSnapShot = dateTimePickerSnapShot.Value.ToString("yyyy-MM-dd");
            progress.ShowDialog(this);
            if (progress.result)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("No holdings could be read from the file. Each line needs a ticker, and the manager, client name and account must be given.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The library combo is disabled, so only the constructor's default choice applies. Cancel
        /// closes the form through CancelButton with DialogResult.Cancel, while Import sets its
        /// result in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFile = new System.Windows.Forms.Label();
            this.labelLibrary = new System.Windows.Forms.Label();
            this.labelGroup = new System.Windows.Forms.Label();
            this.labelGroupL2 = new System.Windows.Forms.Label();
            this.labelAccount = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.comboBoxImportToLibrary = new System.Windows.Forms.ComboBox();
            this.comboBoxImportToGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxImportToGroupL2 = new System.Windows.Forms.ComboBox();
            this.textBoxPortfolioName = new System.Windows.Forms.TextBox();
            this.dateTimePickerSnapShot = new System.Windows.Forms.DateTimePicker();
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.dataGridViewPreview = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(12, 9);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(660, 18);
            // 
            // labelLibrary / comboBoxImportToLibrary
            // 
            this.labelLibrary.Location = new System.Drawing.Point(12, 36);
            this.labelLibrary.Size = new System.Drawing.Size(90, 18);
            this.labelLibrary.Text = "Library:";
            this.comboBoxImportToLibrary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImportToLibrary.Enabled = false;
            this.comboBoxImportToLibrary.Location = new System.Drawing.Point(105, 33);
            this.comboBoxImportToLibrary.Name = "comboBoxImportToLibrary";
            this.comboBoxImportToLibrary.Size = new System.Drawing.Size(200, 21);
            this.comboBoxImportToLibrary.TabIndex = 0;
            // 
            // labelGroup / comboBoxImportToGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(12, 63);
            this.labelGroup.Size = new System.Drawing.Size(90, 18);
            this.labelGroup.Text = "Manager:";
            this.comboBoxImportToGroup.Location = new System.Drawing.Point(105, 60);
            this.comboBoxImportToGroup.Name = "comboBoxImportToGroup";
            this.comboBoxImportToGroup.Size = new System.Drawing.Size(200, 21);
            this.comboBoxImportToGroup.TabIndex = 1;
            // 
            // labelGroupL2 / comboBoxImportToGroupL2
            // 
            this.labelGroupL2.Location = new System.Drawing.Point(330, 63);
            this.labelGroupL2.Size = new System.Drawing.Size(80, 18);
            this.labelGroupL2.Text = "Client Name:";
            this.comboBoxImportToGroupL2.Location = new System.Drawing.Point(412, 60);
            this.comboBoxImportToGroupL2.Name = "comboBoxImportToGroupL2";
            this.comboBoxImportToGroupL2.Size = new System.Drawing.Size(200, 21);
            this.comboBoxImportToGroupL2.TabIndex = 2;
            // 
            // labelAccount / textBoxPortfolioName
            // 
            this.labelAccount.Location = new System.Drawing.Point(12, 90);
            this.labelAccount.Size = new System.Drawing.Size(90, 18);
            this.labelAccount.Text = "Account:";
            this.textBoxPortfolioName.Location = new System.Drawing.Point(105, 87);
            this.textBoxPortfolioName.Name = "textBoxPortfolioName";
            this.textBoxPortfolioName.Size = new System.Drawing.Size(200, 20);
            this.textBoxPortfolioName.TabIndex = 3;
            // 
            // labelDate / dateTimePickerSnapShot
            // 
            this.labelDate.Location = new System.Drawing.Point(330, 90);
            this.labelDate.Size = new System.Drawing.Size(80, 18);
            this.labelDate.Text = "Snapshot:";
            this.dateTimePickerSnapShot.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerSnapShot.Location = new System.Drawing.Point(412, 87);
            this.dateTimePickerSnapShot.Name = "dateTimePickerSnapShot";
            this.dateTimePickerSnapShot.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerSnapShot.TabIndex = 4;
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.Location = new System.Drawing.Point(12, 115);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(300, 20);
            this.checkBoxHeader.TabIndex = 5;
            this.checkBoxHeader.Text = "First line holds the column names";
            this.checkBoxHeader.CheckedChanged += new System.EventHandler(this.checkBoxHeader_CheckedChanged);
            // 
            // dataGridViewPreview
            // 
            this.dataGridViewPreview.AllowUserToAddRows = false;
            this.dataGridViewPreview.Location = new System.Drawing.Point(12, 140);
            this.dataGridViewPreview.Name = "dataGridViewPreview";
            this.dataGridViewPreview.ReadOnly = true;
            this.dataGridViewPreview.Size = new System.Drawing.Size(660, 260);
            this.dataGridViewPreview.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(506, 410);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "Import";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(592, 410);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            // 
            // ImportWizardNew
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(684, 447);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelFile, this.labelLibrary, this.comboBoxImportToLibrary, this.labelGroup, this.comboBoxImportToGroup,
                this.labelGroupL2, this.comboBoxImportToGroupL2, this.labelAccount, this.textBoxPortfolioName,
                this.labelDate, this.dateTimePickerSnapShot, this.checkBoxHeader, this.dataGridViewPreview,
                this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportWizardNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Accounts";
            this.Load += new System.EventHandler(this.ImportWizardNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
