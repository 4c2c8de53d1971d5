/*
 * Loads and saves the weight, return, clipping and performance-file settings of a report as a
 * small XML fragment, with a firmwide administrator set and a per-user set in the same dialog.
 * OpenXMLReader parses the fragment with the static readers IsDorveraWeight, IsClip, WeightCalc,
 * ReturnCalc and PerfColumns, then puts each result into either the admin controls or the user
 * controls. WriteXmlReport walks the same controls to write the elements those readers look for.
 * The static readers fall back to defaults when a node is null, an attribute is missing or its
 * text does not parse, so other code can call them on any report-data node. SetVis decides which
 * of the two control sets is shown on each tab.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace PMReports
{
    public partial class WeightPriceCashReturnsDlg : SettingsBase
    {
        /// <summary>
        /// Defaults to user-only rights, so the admin weight and clip groups below start disabled.
        /// </summary>
        public WeightPriceCashReturnsDlg()
            : this(Constants.SETTING_RIGHTS.CAN_CHANGE_USER_SETTINGS)
        {
        }

        public WeightPriceCashReturnsDlg(Constants.SETTING_RIGHTS chr)
            : base(chr)
        {
            // Must run before the rights checks, which touch the group boxes it creates.
            InitializeComponent();

            // The rights value is a flag set, and a zero AND result means the flag is absent. Only
            // the weight-source and clipping group boxes are disabled here. The weight/return and
            // performance groups stay editable.
            if((m_ChangeRights & Constants.SETTING_RIGHTS.CAN_CHANGE_ADMIN_SETTINGS) == 0)
            {
                gbAdmWeightData.Enabled = false;
                gbAdmClip.Enabled = false;
            }

            if ((m_ChangeRights & Constants.SETTING_RIGHTS.CAN_CHANGE_USER_SETTINGS) == 0)
            {
                gbUserWeightData.Enabled = false;
                gbUserClip.Enabled = false;
            }

            // Time-weighted return is offered only on APX. ReturnCalc makes the same test, so a
            // stored TWR reads back as CALCIRR when not on APX.
            rbAdmTimeWR.Visible = BaseReport.IsAPX();
            rbUserTimeWR.Visible = BaseReport.IsAPX();
        }

        internal static bool IsDorveraWeight(XmlNode nodeReportData)
        {
            if (nodeReportData == null)
                return false;

            XmlNode nodeWeight = nodeReportData.SelectSingleNode("WeightData");
            if (nodeWeight == null)
                return false;
            // Only the Weight attribute of the WeightData child is read. WriteXmlReport writes
            // either Dorvera or Account there.
            XmlAttribute xmln = (XmlAttribute)nodeWeight.Attributes.GetNamedItem("Weight");
            if (xmln != null)
            {
                // The comparison ignores case. Any value other than Dorvera, or a missing one,
                // means account weights.
                if (xmln.Value.ToString().ToUpper() == "DORVERA")
                    return true;
                else
                    return false;
            }
            return false;
        }

        internal static bool IsClip(XmlNode nodeReportData)
        {
            // Clipping is on by default. A null node, a missing Clip element or a missing
            // RemoveExtrim attribute all yield true.
            bool bClip = true;
            if (nodeReportData == null)
                return true;

            XmlNode nodeClip = nodeReportData.SelectSingleNode("Clip");
            if (nodeClip == null)
                return true;
            XmlAttribute xmln = (XmlAttribute)nodeClip.Attributes.GetNamedItem("RemoveExtrim");
            if (xmln != null)
            {
                // Only NO, in any case, turns clipping off. This matches WriteXmlReport, which
                // writes the attribute only when the box is unchecked.
                if (xmln.Value.ToString().ToUpper() == "NO")
                    bClip = false;
            }

            return bClip;
        }

        /// <summary>
        /// Reads the Weight attribute of WeightReturn. It holds the enum name that WriteXmlReport
        /// takes from the checked radio button's Tag.
        /// </summary>
        internal static WEIGHT_CALC WeightCalc(XmlNode nodeReportData)
        {
            try
            {
                if (nodeReportData == null)
                    return WEIGHT_CALC.CALCWEIGHT;

                XmlNode nodeWeightData = nodeReportData.SelectSingleNode("WeightReturn");

                if (nodeWeightData == null)
                    return WEIGHT_CALC.CALCWEIGHT;

                XmlAttribute xmln = (XmlAttribute)nodeWeightData.Attributes.GetNamedItem("Weight");


                WEIGHT_CALC weightCalc;
                // Enum.TryParse without the ignore-case flag is case sensitive, and it also
                // accepts a numeric string. Anything it rejects falls through to CALCWEIGHT.
                if (xmln != null && Enum.TryParse(xmln.Value.ToString(), out weightCalc))
                {
                    return weightCalc;
                }

                return WEIGHT_CALC.CALCWEIGHT;
            }
            catch (Exception)
            {
                // Any error maps to the same default as a missing value.
                return WEIGHT_CALC.CALCWEIGHT;
            }
        }

        internal static RETURN_CALC ReturnCalc(XmlNode nodeReportData)
        {
            // CALCIRR is the default for every path that finds no usable Return attribute.
            RETURN_CALC returnCalc = RETURN_CALC.CALCIRR;
            try
            {
                if (nodeReportData == null)
                    return RETURN_CALC.CALCIRR;

                XmlNode nodeWeightData = nodeReportData.SelectSingleNode("WeightReturn");

                if (nodeWeightData == null)
                    return RETURN_CALC.CALCIRR;

                XmlAttribute xmln = (XmlAttribute)nodeWeightData.Attributes.GetNamedItem("Return");
                
                if (xmln != null && Enum.TryParse(xmln.Value.ToString(), out returnCalc))
                {
                    // TWR is downgraded when not on APX because its radio buttons are hidden
                    // there. For example, Return="TWR" on a non-APX install yields CALCIRR.
                    if (returnCalc == RETURN_CALC.TWR && !BaseReport.IsAPX())
                        return RETURN_CALC.CALCIRR;

                    return returnCalc;
                }
                
                return RETURN_CALC.CALCIRR;
            }
            catch (Exception)
            {
                return RETURN_CALC.CALCIRR;
            }
        }

        /// <summary>
        /// bAdmSettings chooses which mode radio button is checked and which view is shown. bAdmin
        /// chooses whether the admin or the user controls receive the values. The two are
        /// independent.
        /// </summary>
        protected override bool OpenXMLReader(XmlReader reader, bool bAdmin, bool bAdmSettings)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // Load throws on malformed XML; the catch below reports it and returns false.
                xDoc.Load(reader);

                XmlElement top = xDoc.DocumentElement;

                if (bAdmSettings)
                    rbEnableAdmSettings.Checked = true;
                else
                    rbEnableUserSettings.Checked = true;

                SetVis(bAdmSettings);

                XmlNode xmlNode = top;
                if (xmlNode == null)
                    return false;

                bool bWeight = IsDorveraWeight(xmlNode);
                bool bClip = IsClip(xmlNode);
                
                if (bAdmin)
                {
                    rbAdmDorveraWeight.Checked = bWeight;
                    rbAdmAccountWeight.Checked = !bWeight;

                    chkAdmClip.Checked = bClip;
                }
                else
                {
                    rbUserDorveraWeight.Checked = bWeight;
                    rbUserAccountWeight.Checked = !bWeight;

                    chkUserClip.Checked = bClip;
                }

                RETURN_CALC returnCalc = ReturnCalc(xmlNode);
                WEIGHT_CALC weightCalc = WeightCalc(xmlNode);

                if (bAdmin)
                {
                    // Each panel holds one label besides its radio buttons. The type test must
                    // come first because the label's Tag is null, and unboxing null to the enum
                    // would throw. Checking a button unchecks its siblings in the same panel,
                    // which is why weights and returns sit in separate panels. If no button's Tag
                    // equals the value, the previous selection stays.
                    foreach(Control c in pnlAdmWeight.Controls)
                    {
                        if(c is RadioButton && (WEIGHT_CALC)c.Tag == weightCalc)
                        {
                            ((RadioButton)c).Checked = true;
                            break;
                        }
                    }

                    foreach(Control c in pnlAdmReturn.Controls)
                    {
                        if(c is RadioButton && (RETURN_CALC)c.Tag == returnCalc)
                        {
                            ((RadioButton)c).Checked = true;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (Control c in pnlUserWeight.Controls)
                    {
                        if (c is RadioButton && (WEIGHT_CALC)c.Tag == weightCalc)
                        {
                            ((RadioButton)c).Checked = true;
                            break;
                        }
                    }

                    foreach (Control c in pnlUserReturn.Controls)
                    {
                        if (c is RadioButton && (RETURN_CALC)c.Tag == returnCalc)
                        {
                            ((RadioButton)c).Checked = true;
                            break;
                        }
                    }
                }

                int nManager, nClientName, nPortfolioName, nPortfolioCode, nDate, nPerformance, nFirstRow;
                char sDelim;
                // top is the ReportData element that WriteXmlReport writes. A missing
                // PerformanceData child gives all defaults.
                PerfColumns(top.SelectSingleNode("PerformanceData"), out nManager, out nClientName, out nPortfolioName, out nPortfolioCode, out nDate, out nPerformance,
                        out nFirstRow, out sDelim);

                if (bAdmin)
                {
                    // PerfColumns returns 1-based columns of at least 1, matching the 16 entries
                    // 1(A) to 16(P) at indexes 0 to 15. For example, Date 8 selects index 7, which
                    // is 8(H). A stored value above 16 throws ArgumentOutOfRangeException and ends
                    // in the catch below.
                    cmbAdmManagerName.SelectedIndex = nManager - 1;
                    cmbAdmClientName.SelectedIndex = nClientName - 1;
                    cmbAdmPortfolioName.SelectedIndex = nPortfolioName - 1;
                    cmbAdmPortfolioCode.SelectedIndex = nPortfolioCode - 1;
                    cmbAdmDate.SelectedIndex = nDate - 1;
                    cmbAdmPerformance.SelectedIndex = nPerformance - 1;
                    txtAdmFirstRow.Text = nFirstRow.ToString();
                    // All five are cleared first so that only the switch decides the choice.
                    rbAdmTab.Checked = rbAdmComma.Checked = rbAdmSpace.Checked = rbAdmSemicolon.Checked = rbAdmOther.Checked = false;
                    switch (sDelim)
                    {
                        case '\t':
                            rbAdmTab.Checked = true;
                            break;
                        case ',':
                            rbAdmComma.Checked = true;
                            break;
                        case ' ':
                            rbAdmSpace.Checked = true;
                            break;
                        case ';':
                            rbAdmSemicolon.Checked = true;
                            break;
                        default:
                            rbAdmOther.Checked = true;
                            // Setting the text also raises txtAdmDelimiter_TextChanged, which
                            // checks Other again. For the four named delimiters, the text box
                            // keeps its previous content.
                            txtAdmDelimiter.Text = sDelim.ToString();
                            break;
                    }
                }
                else
                {
                    // Same mapping as the admin branch, applied to the user controls.
                    cmbUserManagerName.SelectedIndex = nManager - 1;
                    cmbUserClientName.SelectedIndex = nClientName - 1;
                    cmbUserPortfolioName.SelectedIndex = nPortfolioName - 1;
                    cmbUserPortfolioCode.SelectedIndex = nPortfolioCode - 1;
                    cmbUserDate.SelectedIndex = nDate - 1;
                    cmbUserPerformance.SelectedIndex = nPerformance - 1;
                    txtUserFirstRow.Text = nFirstRow.ToString();
                    rbUserTab.Checked = rbUserComma.Checked = rbUserSpace.Checked = rbUserSemicolon.Checked = rbUserOther.Checked = false;
                    switch (sDelim)
                    {
                        case '\t':
                            rbUserTab.Checked = true;
                            break;
                        case ',':
                            rbUserComma.Checked = true;
                            break;
                        case ' ':
                            rbUserSpace.Checked = true;
                            break;
                        case ';':
                            rbUserSemicolon.Checked = true;
                            break;
                        default:
                            rbUserOther.Checked = true;
                            txtUserDelimiter.Text = sDelim.ToString();
                            break;
                    }
                }
                
                // Repaints the dialog after the bulk changes.
                Refresh();
                
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and reported as false rather than rethrown.
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                return false;
            }
        }

        /// <summary>
        /// Returns the 1-based column numbers, the first data row and the delimiter of the
        /// performance file described by nodePerformanceMeas.
        /// </summary>
        public static void PerfColumns(XmlNode nodePerformanceMeas, out int nManager, out int nClientName, out int nPortfolioName, out int nPortfolioCode, out int nDate, out int nPerformance,
            out int nFirstRow, out char sDelim)
        {
            // Defaults are set first, so every out parameter has a value even when the node or an
            // attribute is absent.
            nManager = 6;
            nClientName = 2;
            nPortfolioName = 3;
            nPortfolioCode = 4;
            nDate = 8;
            nPerformance = 10;
            nFirstRow = 3;
            sDelim = '|';
            if (nodePerformanceMeas == null)
                return;

            XmlAttribute xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("ManagerName");
            // int.TryParse sets its out value to 0 on failure, so an attribute that does not parse
            // yields 0, which the checks at the end replace. For example, Date="abc" gives 0 and
            // then 8.
            if (xmln != null)
                int.TryParse(xmln.Value, out nManager);

            xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("ClientName");
            if (xmln != null)
                int.TryParse(xmln.Value, out nClientName);

            xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("PortfolioName");
            if (xmln != null)
                int.TryParse(xmln.Value, out nPortfolioName);

            xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("PortfolioCode");
            if (xmln != null)
                int.TryParse(xmln.Value, out nPortfolioCode);

            xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("Date");
            if (xmln != null)
                int.TryParse(xmln.Value, out nDate);

            xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("Performance");
            if (xmln != null)
                int.TryParse(xmln.Value, out nPerformance);

            xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("FirstRow");
            if (xmln != null)
                int.TryParse(xmln.Value, out nFirstRow);

            xmln = (XmlAttribute)nodePerformanceMeas.Attributes.GetNamedItem("Delimiter");
            // char.TryParse succeeds only on exactly one character. Otherwise it sets sDelim to
            // '\0', and no fallback follows for the delimiter.
            if (xmln != null)
                char.TryParse(xmln.Value, out sDelim);

            // Zero or negative values, whether stored or left by a failed parse, revert to the
            // defaults above.
            if (nManager <= 0)
                nManager = 6;
            if (nClientName <= 0)
                nClientName = 2;
            if (nPortfolioName <= 0)
                nPortfolioName = 3;
            if (nPortfolioCode <= 0)
                nPortfolioCode = 4;
            if (nDate <= 0)
                nDate = 8;
            if (nPerformance <= 0)
                nPerformance = 10;
            if (nFirstRow <= 0)
                nFirstRow = 3;
        }

        /// <summary>
        /// Writes a ReportData element whose children mirror what the static readers consume.
        /// Values come from the admin controls when bAdmin is set and from the user controls
        /// otherwise.
        /// </summary>
        protected override bool WriteXmlReport(XmlWriter writer, bool bAdmin, out bool bUseAdminSettingsSelected)
        {
            bUseAdminSettingsSelected = true;
            try
            {
                // This output reflects the mode radio button, not bAdmin. It stays true unless the
                // user option is checked.
                if (rbEnableUserSettings.Checked)
                    bUseAdminSettingsSelected = false;

                writer.WriteStartElement("ReportData");

                writer.WriteStartElement("WeightData");
                if (bAdmin)
                {
                    // Account is written in the non-Dorvera case, though IsDorveraWeight treats
                    // any value other than Dorvera the same way.
                    if (rbAdmDorveraWeight.Checked)
                        writer.WriteAttributeString("Weight", "Dorvera");
                    else
                        writer.WriteAttributeString("Weight", "Account");
                }
                else
                {
                    if (rbUserDorveraWeight.Checked)
                        writer.WriteAttributeString("Weight", "Dorvera");
                    else
                        writer.WriteAttributeString("Weight", "Account");
                }
                writer.WriteEndElement();

                writer.WriteStartElement("Clip");
                if (bAdmin)
                {
                    // The attribute is written only to turn clipping off. Its absence reads back
                    // as true in IsClip.
                    if (!chkAdmClip.Checked)
                        writer.WriteAttributeString("RemoveExtrim", "NO");
                }
                else
                {
                    if (!chkUserClip.Checked)
                        writer.WriteAttributeString("RemoveExtrim", "NO");
                }
                writer.WriteEndElement();

                writer.WriteStartElement("WeightReturn");

                if (bAdmin)
                {
                    foreach (Control c in pnlAdmWeight.Controls)
                    {
                        // The first checked button's Tag is written as its enum name, which
                        // WeightCalc and ReturnCalc parse back with Enum.TryParse. The panel's
                        // label fails the type test and is skipped.
                        if (c is RadioButton && ((RadioButton)c).Checked)
                        {
                            writer.WriteAttributeString("Weight", c.Tag.ToString());
                            break;
                        }
                    }
                    foreach (Control c in pnlAdmReturn.Controls)
                    {
                        if (c is RadioButton && ((RadioButton)c).Checked)
                        {
                            writer.WriteAttributeString("Return", c.Tag.ToString());
                            break;
                        }
                    }
                }
                else
                {
                    foreach (Control c in pnlUserWeight.Controls)
                    {
                        if (c is RadioButton && ((RadioButton)c).Checked)
                        {
                            writer.WriteAttributeString("Weight", c.Tag.ToString());
                            break;
                        }
                    }
                    foreach (Control c in pnlUserReturn.Controls)
                    {
                        if (c is RadioButton && ((RadioButton)c).Checked)
                        {
                            writer.WriteAttributeString("Return", c.Tag.ToString());
                            break;
                        }
                    }
                }
                writer.WriteEndElement();

                writer.WriteStartElement("PerformanceData");
                if (bAdmin)
                {
                    foreach (Control c in gbAdmPerfMeas.Controls)
                    {
                        if (c is ComboBox)
                        {
                            ComboBox cmb = (ComboBox)c;
                            // The attribute name is the control name minus its six-letter prefix
                            // cmbAdm, so cmbAdmPortfolioCode becomes PortfolioCode, the name
                            // PerfColumns looks up; renaming a combo box changes the stored
                            // attribute. A SelectedIndex of -1, meaning no selection, writes 0,
                            // which PerfColumns turns back into its default.
                            writer.WriteAttributeString(cmb.Name.Substring(6), (cmb.SelectedIndex + 1).ToString());
                        }
                    }
                    // The text is stored as typed. A non-numeric or non-positive value reads back
                    // as 3 through PerfColumns.
                    writer.WriteAttributeString("FirstRow", txtAdmFirstRow.Text);
                    // These radio buttons share the group box, so only one can be checked and at
                    // most one Delimiter attribute is written. An empty Other box is stored as the
                    // pipe.
                    if (rbAdmTab.Checked)
                        writer.WriteAttributeString("Delimiter", "\t");
                    if (rbAdmComma.Checked)
                        writer.WriteAttributeString("Delimiter", ",");
                    if (rbAdmSpace.Checked)
                        writer.WriteAttributeString("Delimiter", " ");
                    if (rbAdmSemicolon.Checked)
                        writer.WriteAttributeString("Delimiter", ";");
                    if (rbAdmOther.Checked)
                        writer.WriteAttributeString("Delimiter", txtAdmDelimiter.Text == "" ? "|" : txtAdmDelimiter.Text);
                }
                else
                {
                    foreach (Control c in gbUserPerfMeas.Controls)
                    {
                        if (c is ComboBox)
                        {
                            ComboBox cmb = (ComboBox)c;
                            // Strips the seven-letter cmbUser prefix here; for example,
                            // cmbUserDate becomes Date.
                            writer.WriteAttributeString(cmb.Name.Substring(7), (cmb.SelectedIndex + 1).ToString());
                        }
                    }
                    writer.WriteAttributeString("FirstRow", txtUserFirstRow.Text);
                    if (rbUserTab.Checked)
                        writer.WriteAttributeString("Delimiter", "\t");
                    if (rbUserComma.Checked)
                        writer.WriteAttributeString("Delimiter", ",");
                    if (rbUserSpace.Checked)
                        writer.WriteAttributeString("Delimiter", " ");
                    if (rbUserSemicolon.Checked)
                        writer.WriteAttributeString("Delimiter", ";");
                    if (rbUserOther.Checked)
                        writer.WriteAttributeString("Delimiter", txtUserDelimiter.Text == "" ? "|" : txtUserDelimiter.Text);
                }
                writer.WriteEndElement();

                writer.WriteEndElement();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                return false;
            }
        }

        /// <summary>
        /// Shows only the admin group or only the user group on each tab.
        /// </summary>
        protected override void SetVis(bool bAdmSettings)
        {
            gbAdmWeightData.Visible = bAdmSettings;
            gbUserWeightData.Visible = !bAdmSettings;

            gbAdmClip.Visible = bAdmSettings;
            gbUserClip.Visible = !bAdmSettings;

            gbAdmWeightReturnData.Visible = bAdmSettings;
            gbUserWeightReturnData.Visible = !bAdmSettings;

            gbAdmPerfMeas.Visible = bAdmSettings;
            gbUserPerfMeas.Visible = !bAdmSettings;

            if (bAdmSettings)
            {
                // In admin view, the hidden user groups are placed 5 pixels below the admin ones.
                // For example, gbAdmWeightData at Top 6 with Height 214 puts gbUserWeightData at
                // 225.
                gbUserWeightData.Top = gbAdmWeightData.Top + gbAdmWeightData.Height + 5;
                gbUserClip.Top = gbAdmClip.Top + gbAdmClip.Height + 5;
                gbUserWeightReturnData.Top = gbAdmWeightReturnData.Top + gbAdmWeightReturnData.Height + 5;
                gbUserPerfMeas.Top = gbAdmPerfMeas.Top + gbAdmPerfMeas.Height + 5;
            }
            else
            {
                // In user view, each user group takes the admin group's position, so it appears at
                // the top of its tab.
                gbUserWeightData.Top = gbAdmWeightData.Top;
                gbUserClip.Top = gbAdmClip.Top;
                gbUserWeightReturnData.Top = gbAdmWeightReturnData.Top;
                gbUserPerfMeas.Top = gbAdmPerfMeas.Top;
            }
        }

        private void txtUserDelimiter_TextChanged(object sender, EventArgs e)
        {
            // Typing a delimiter selects Other. Clearing the box leaves the current choice, and
            // WriteXmlReport turns an empty Other into the pipe.
            if (txtUserDelimiter.Text != "")
                rbUserOther.Checked = true;
        }

        private void txtAdmDelimiter_TextChanged(object sender, EventArgs e)
        {
            // Applies the same rule to the admin delimiter box.
            if (txtAdmDelimiter.Text != "")
                rbAdmOther.Checked = true;
        }
    }
}
