/*
 * A report-builder header: a report-class drop-down plus name, title and description boxes, with
 * the save buttons public for the host to use. InitByActiveReportClass fills the drop-down from a
 * class table fetched through CommonFunctions and picks an entry from the active report class
 * group. ReportClass maps the selected index back to that table, so it returns an empty entry
 * until Init or InitByActiveReportClass has run. ItIsPreRunDisplay hides the class picker and
 * slides the other fields left, and editing the name pushes it to the active report pad's title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolbeTix.Management;
using System.Collections;

namespace SolbeTix.Controls
{
    public partial class BaseReportBuilderNavigationControl : UserControl
    {
        /// <summary>
        /// Records whether the left shift is applied, so the setter moves controls only when the
        /// state really changes.
        /// </summary>
        private bool IsPreRunDisplay = false;
        /// <summary>
        /// 162 is the gap from the class column to the name column, for example name box x 169 -
        /// 162 = 7 and name label 166 - 162 = 4. Changing it while the shift is applied makes the
        /// move back differ from the move out.
        /// </summary>
        public Int32 delta = 162;
        /// <summary>
        /// Looked up by drop-down index in ReportClass; null until InitByActiveReportClass runs.
        /// </summary>
        private Dictionary<int, DictionaryEntry> classTable;
        public BaseReportBuilderNavigationControl()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Write-only. Setting true twice does nothing the second time, and false only undoes an
        /// earlier true, so the fields never drift.
        /// </summary>
        public bool ItIsPreRunDisplay
        {
            set
            {
                if (value && !IsPreRunDisplay)
                {
                    comboBoxReportClass.Visible = false;
                    labelRepClass.Visible = false;
                    labelRepName.Left = labelRepName.Left - delta;
                    labelDescription.Left = labelDescription.Left - delta;
                    labelReportTitle.Left = labelReportTitle.Left - delta;
                    textBoxReportName.Left = textBoxReportName.Left - delta;
                    textBoxReportTitle.Left = textBoxReportTitle.Left - delta;
                    textBoxReportDescription.Left = textBoxReportDescription.Left - delta;
                    IsPreRunDisplay = true;
                }
                else
                {
                    if (!value && IsPreRunDisplay)
                    {
                        labelRepName.Left = labelRepName.Left + delta;
                        labelReportTitle.Left = labelReportTitle.Left + delta;
                        labelDescription.Left = labelDescription.Left + delta;
                        textBoxReportName.Left = textBoxReportName.Left + delta;
                        textBoxReportTitle.Left = textBoxReportTitle.Left + delta;
                        textBoxReportDescription.Left = textBoxReportDescription.Left + delta;
                        comboBoxReportClass.Visible = true;
                        labelRepClass.Visible = true;
                        IsPreRunDisplay = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the name box fires textBoxReportName_TextChanged, which puts "New Report" back
        /// into the box.
        /// </summary>
        public void Init()
        {
            InitByActiveReportClass();
            textBoxReportName.Text = String.Empty;
            textBoxReportTitle.Text = String.Empty;
            textBoxReportDescription.Text = String.Empty;
        }

        public void InitByActiveReportClass()
        {
            // The table and the items are both replaced on each call, so repeated calls do not
            // stack up entries.
            classTable = CommonFunctions.mainRepLib.mainNavigation.GetClassTable();
            comboBoxReportClass.Items.Clear();

            foreach (var kp in classTable)
            {
                comboBoxReportClass.Items.Add(kp.Value.Key);   
            }
            // With an empty table, "None" is the only item and has no table entry, so ReportClass
            // then returns an empty entry.
            if (comboBoxReportClass.Items.Count == 0)
            {
                comboBoxReportClass.Items.Add("None");
            }

            // Each case needs that index to exist in the list, or setting SelectedIndex throws
            // ArgumentOutOfRangeException. CustomSnapshotReports leaves the just-cleared list with
            // no selection.
            switch (CommonFunctions.activeReportClassGroup)
            {
                case CommonFunctions.ActiveReportClassGroup.SnapshotReports:
                    comboBoxReportClass.SelectedIndex = 0;
                    break;
                case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
                    comboBoxReportClass.SelectedIndex = 1;
                    break;
                case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
                    comboBoxReportClass.SelectedIndex = 2;
                    break;
                case CommonFunctions.ActiveReportClassGroup.AttributionReports:
                    comboBoxReportClass.SelectedIndex = 3;
                    break;
                case CommonFunctions.ActiveReportClassGroup.DiversificationReports:
                    comboBoxReportClass.SelectedIndex = 4;
                    break;
                case CommonFunctions.ActiveReportClassGroup.CustomSnapshotReports:
                    break;
                default:
                    comboBoxReportClass.SelectedIndex = 0;
                    break;
            }
        }


        public DictionaryEntry ReportClass
        {
            get
            {
                // A default DictionaryEntry has a null key and a null value, and that is what
                // callers get when no entry matches.
                DictionaryEntry res = new DictionaryEntry();
                if (classTable != null && classTable.ContainsKey(comboBoxReportClass.SelectedIndex))
                {
                    res.Key = classTable[comboBoxReportClass.SelectedIndex].Key;
                    res.Value = classTable[comboBoxReportClass.SelectedIndex].Value;
                }
                return res;
            }
            set
            {
                // The entry is selected only when both strings match and the key is a valid item
                // index. With several matches the last one wins, and with none the selection stays
                // as it was.
                if (classTable != null)
                {
                    DictionaryEntry de = (DictionaryEntry)value;
                    foreach (var kp in classTable)
                    {
                        if ((string)kp.Value.Key ==
                            (string)de.Key)
                        {
                            if ((string)kp.Value.Value ==
                                (string)de.Value &&
                                kp.Key < this.comboBoxReportClass.Items.Count &&
                                kp.Key >= 0)
                            {
                                comboBoxReportClass.SelectedIndex = kp.Key;

                            }
                        }
                    }

                }
            }        
        }

        public string ReportName
        {
            get { return textBoxReportName.Text; }
            set { this.textBoxReportName.Text = value; }
        }

        public string ReportTitle
        {
            get { return textBoxReportTitle.Text; }
            set { this.textBoxReportTitle.Text = value; }
        }

        public string ReportDescription
        {
            get { return textBoxReportDescription.Text; }
            set { this.textBoxReportDescription.Text = value; }
        }

        /// <summary>
        /// OwnerDraw is on, so without this handler the tooltips would not be painted.
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }


        /// <summary>
        /// SelectAll lets typing replace the whole name at once.
        /// </summary>
        public void SetFocusOnReportName()
        {
            textBoxReportName.Focus();
            textBoxReportName.SelectAll();
        }


        private void textBoxReportName_TextChanged(object sender, EventArgs e)
        {
            // An empty or blank name becomes "New Report". Setting Text runs this handler again,
            // and that second pass finds a non-empty name and goes on.
            if (textBoxReportName.Text.Trim().Length == 0)
            {
                textBoxReportName.Text = "New Report";
                textBoxReportName.SelectAll();
            }
            // With no active pad, the name change is not shown anywhere else.
            var reportPad = CommonFunctions.mainWind.GetActiveReportPad();
            if(reportPad != null)
            {
                reportPad.CorrectCurrentReportDisplayTitle(textBoxReportName.Text);
            }
        }





    }

}
