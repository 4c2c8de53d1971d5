/*
 * Modal picker of one kind of sector or industry name. It returns the chosen entry's code in code.
 * Call FillList before ShowDialog. FillList loads the table through CommonFunctions and builds
 * codes and the list box items in the same order. buttonOK_Click relies on that shared order to
 * turn the selected row into a code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PrisaDex.Management;

namespace PrisaDex.GUI
{
    /// <summary>
    /// Look-up of a sector or industry code: the names of one kind (from ZRSAPP.HPT) to choose
    /// from; OK gives the code of the chosen name.
    /// </summary>
    public class CompareSubList : Form
    {
        /// <summary>
        /// mindustry, and any other value, is handled by the default branch.
        /// </summary>
        public enum SubType { gsector, sector, subindustry, mindustry };

        /// <summary>
        /// Stays null after Cancel, or when OK is never accepted.
        /// </summary>
        public string code = null;
        private ListBox listBoxNames;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Index i here matches row i of listBoxNames.
        /// </summary>
        private List<string> codes = new List<string>();

        public CompareSubList()
        {
            InitializeComponent();
        }

        public void FillList(SubType type)
        {
            Hashtable names = null;
            switch (type)
            {
                case SubType.gsector:
                    CommonFunctions.FillGSector();
                    names = CommonFunctions.GSector;
                    break;
                case SubType.sector:
                    CommonFunctions.FillXSector();
                    names = CommonFunctions.XSector;
                    break;
                case SubType.subindustry:
                    CommonFunctions.FillXIndustry();
                    names = CommonFunctions.XIndustry;
                    break;
                default:
                    CommonFunctions.FillMIndustry();
                    names = CommonFunctions.MIndustry;
                    break;
            }

            // Clearing both lists keeps them aligned when FillList runs again.
            codes.Clear();
            listBoxNames.Items.Clear();
            foreach (DictionaryEntry entry in names)
            {
                codes.Add((string)entry.Key);
            }
            // The sort is ordinal by code, not by name, so "10" comes before "2" and the names may
            // not appear alphabetically.
            codes.Sort(StringComparer.Ordinal);
            foreach (string entryCode in codes)
            {
                listBoxNames.Items.Add(CommonFunctions.CorrectUpperLow((string)names[entryCode]));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK or a double-click does nothing and the dialog stays open.
            if (listBoxNames.SelectedIndex == -1)
            {
                return;
            }
            code = codes[listBoxNames.SelectedIndex];
            // Setting DialogResult is what makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listBoxNames = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxNames
            // 
            this.listBoxNames.Location = new System.Drawing.Point(12, 12);
            this.listBoxNames.Name = "listBoxNames";
            this.listBoxNames.Size = new System.Drawing.Size(300, 264);
            this.listBoxNames.TabIndex = 0;
            this.listBoxNames.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(156, 286);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 286);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // CompareSubList
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 321);
            this.Controls.Add(this.listBoxNames);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompareSubList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Look Up";
            this.ResumeLayout(false);
        }
    }
}
