/*
 * Loads report-appearance settings from XML into the settings dialog and exposes static readers
 * that return the same values without touching any control. OpenXMLReader parses the document and
 * uses bAdmin to choose between the admin and user control sets. It then fills header combos and
 * fill colors, footer and logo fields, chart options and table fonts, each step delegating to
 * shared static helpers. The static entry points (HearderParts, TableFonts, ChartTitle,
 * ChartLabelsTitleFont, GetFooter, GetReportLogo) start one level higher, from the parent of
 * ReportAppearance. Every font starts from a default and is overridden only by attributes of a
 * Font child, and colors are stored as packed ARGB integers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace PMReports
{
    public partial class SettingsDlg : SettingsBase
    {

        /// <summary>
        /// Fills one control set from the XML and returns true on success; bAdmin picks the admin
        /// or user controls, while bAdmSettings only picks which enable radio button is checked and
        /// what SetVis shows.
        /// </summary>
        protected override bool OpenXMLReader(System.Xml.XmlReader reader, bool bAdmin, bool bAdmSettings)
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                // A malformed document throws here and is reported by the catch block below.
                xdoc.Load(reader);
                XmlElement root = xdoc.DocumentElement;
                XmlNode nodeReportAppearance = root.SelectSingleNode("ReportAppearance");
                // The lookups below use the document element itself as the ReportAppearance node,
                // so Headers, FootersLogos, ChartsSettings and TableSettings are read as its
                // direct children.
                nodeReportAppearance = root;
                if (nodeReportAppearance == null)
                    return false;

                XmlNode nodeHeaders = nodeReportAppearance.SelectSingleNode("Headers");

                if (bAdmSettings)
                    rbEnableAdmSettings.Checked = true;
                else
                    rbEnableUserSettings.Checked = true;

                SetVis(bAdmSettings);

                if (nodeHeaders != null)
                {
                    Color colorFillColor1, colorFillColor2;

                    // Absent Color1 or Color2 attributes come back as Color.Empty, so the checks
                    // below keep whatever color the dialog already held.
                    FillColor(nodeHeaders, out colorFillColor1, out colorFillColor2);

                    if (bAdmin)
                    {
                        if (colorFillColor1 != Color.Empty)
                            ColorAdm1 = colorFillColor1;
                        if (colorFillColor2 != Color.Empty)
                            ColorAdm2 = colorFillColor2;
                        // The header fill radios are set before the header combos so that the fill
                        // mode is on screen along with the part selections.
                        HearderAttr(nodeHeaders, rbAdmNone, rbAdmSolid, rbAdmGradient);

                        ReadHearder(nodeHeaders, "ReportHeader", cmbAdmReportHeader1, cmbAdmReportHeader2, cmbAdmReportHeader3);
                        ReadHearder(nodeHeaders, "ReportSubHeader1", cmbAdmReportSubHeader11, cmbAdmReportSubHeader12, cmbAdmReportSubHeader13);
                        // ReportSubHeader2 has a single part, so the second and third combos are
                        // passed as null and ReadHearder skips them.
                        ReadHearder(nodeHeaders, "ReportSubHeader2", cmbAdmReportSubHeader21, null, null);
                        ReadCustomHearders(nodeHeaders, "ReportCustomHeaders", txtAdmReportCustHeader1, txtAdmReportCustHeader2);
                    }
                    else
                    {
                        if (colorFillColor1 != Color.Empty)
                            ColorUser1 = colorFillColor1;
                        if (colorFillColor2 != Color.Empty)
                            ColorUser2 = colorFillColor2;
                        HearderAttr(nodeHeaders, rbUserNone, rbUserSolid, rbUserGradient);

                        ReadHearder(nodeHeaders, "ReportHeader", cmbUserReportHeader1, cmbUserReportHeader2, cmbUserReportHeader3);
                        ReadHearder(nodeHeaders, "ReportSubHeader1", cmbUserReportSubHeader11, cmbUserReportSubHeader12, cmbUserReportSubHeader13);
                        ReadHearder(nodeHeaders, "ReportSubHeader2", cmbUserReportSubHeader21, null, null);
                        ReadCustomHearders(nodeHeaders, "ReportCustomHeaders", txtUserReportCustHeader1, txtUserReportCustHeader2);
                    }
                    
                }

                XmlNode nodeFooterLogo = nodeReportAppearance.SelectSingleNode("FootersLogos");
                if (nodeFooterLogo != null)
                {
                    if (bAdmin)
                    {
                        ReadFooter(nodeFooterLogo, txtAdmReportFooter, chkAdmIncludeDiclamer, chkAdmIncludeSecTypeKey, chkAdmDate, chkAdmTime);
                        ReadLogo(nodeFooterLogo, "Logo1", txtAdmCompanyLogo1, rbAdmLogo1None, rbAdmLogo1TL, rbAdmLogo1TC, rbAdmLogo1TR, rbAdmLogo1BL, rbAdmLogo1BC, rbAdmLogo1BR);
                        ReadLogo(nodeFooterLogo, "Logo2", txtAdmCompanyLogo2, rbAdmLogo2None, rbAdmLogo2TL, rbAdmLogo2TC, rbAdmLogo2TR, rbAdmLogo2BL, rbAdmLogo2BC, rbAdmLogo2BR);
                    }
                    else
                    {
                        ReadFooter(nodeFooterLogo, txtUserReportFooter, chkUserIncludeDiclamer, chkUserIncludeSecTypeKey, chkUserDate, chkUserTime);
                        ReadLogo(nodeFooterLogo, "Logo1", txtUserCompanyLogo1, rbUserLogo1None, rbUserLogo1TL, rbUserLogo1TC, rbUserLogo1TR, rbUserLogo1BL, rbUserLogo1BC, rbUserLogo1BR);
                        ReadLogo(nodeFooterLogo, "Logo2", txtUserCompanyLogo2, rbUserLogo2None, rbUserLogo2TL, rbUserLogo2TC, rbUserLogo2TR, rbUserLogo2BL, rbUserLogo2BC, rbUserLogo2BR);
                    }
                }

                string sChartTitle;
                // cbCharts is null when ChartsSettings is absent, which skips the whole chart
                // block; the title then stays "Account(s)" and the fonts below are still computed
                // from their defaults.
                ChartsBase cbCharts = SettingChartOptions(nodeReportAppearance, out sChartTitle);
                Font fLabels, fTitle;
                Color labelColor, titleColor;
                // ChartFont accepts a null node and then returns the 8pt chart defaults for both
                // labels and title.
                ChartFont(nodeReportAppearance.SelectSingleNode("ChartsSettings"), out fLabels, out labelColor, out fTitle, out titleColor);
                if (cbCharts != null)
                {
                    if (bAdmin)
                    {
                        chartAdmOptions.ChartsProperties = cbCharts;

                        // FindStringExact matches the whole item text, ignoring case; an unknown
                        // title falls back to the first list entry.
                        int idx = cmbChartTitleAdm.FindStringExact(sChartTitle);
                        if (idx != -1)
                            cmbChartTitleAdm.SelectedIndex = idx;
                        else
                            cmbChartTitleAdm.SelectedIndex = 0;
                        // The combo shows the title's face and style at DEFAULT_FONT_SIZE so it
                        // fits the control, while the stored size and color travel in Tag as a
                        // FontDescription; the labels label, by contrast, shows its real size.
                        cmbChartTitleAdm.Font = new Font(fTitle.Name, DEFAULT_FONT_SIZE, fTitle.Style, cmbChartTitleAdm.Font.Unit);
                        cmbChartTitleAdm.Tag = new FontDescription(fTitle.Size, titleColor);
                        lblLabelsFontAdm.Font = new Font(fLabels.Name, fLabels.Size, fLabels.Style, lblLabelsFontAdm.Font.Unit);
                        lblLabelsFontAdm.Tag = new FontDescription(fLabels.Size, labelColor);
                                            
                    }
                    else
                    {
                        // The user branch mirrors the admin branch, with the parsed chart options
                        // assigned to the user chart control.
                        chartUserOptions.ChartsProperties = cbCharts;

                        int idx = cmbChartTitleUser.FindStringExact(sChartTitle);
                        if (idx != -1)
                            cmbChartTitleUser.SelectedIndex = idx;
                        else
                            cmbChartTitleUser.SelectedIndex = 0;
                        cmbChartTitleUser.Font = new Font(fTitle.Name, DEFAULT_FONT_SIZE, fTitle.Style, cmbChartTitleAdm.Font.Unit);
                        cmbChartTitleUser.Tag = new FontDescription(fTitle.Size, titleColor);
                        lblLabelsFontUser.Font = new Font(fLabels.Name, fLabels.Size, fLabels.Style, lblLabelsFontUser.Font.Unit);
                        lblLabelsFontUser.Tag = new FontDescription(fLabels.Size, labelColor);
                    }

                }

                XmlNode nodeTableSettings = nodeReportAppearance.SelectSingleNode("TableSettings");
                if (nodeTableSettings != null)
                {
                    // Each table font node is optional; a missing one leaves its label's Font and
                    // Tag as they were.
                    XmlNode nodeTablePlainFont =nodeTableSettings.SelectSingleNode("TablePlainFont");
                    XmlNode nodeTableHeadersFont = nodeTableSettings.SelectSingleNode("TableHeadersFont");
                    if (nodeTablePlainFont != null)
                    {
                        Color clrPlain;
                        Font fPlainFont;

                        TableSettingsFont(nodeTablePlainFont, out fPlainFont, out clrPlain);
                        if (bAdmin)
                        {
                            lblTableFontTextAdm.Font = new Font(fPlainFont.Name, fPlainFont.Size, fPlainFont.Style, lblTableFontTextAdm.Font.Unit);
                            // The sample text is always drawn in black; the configured color is
                            // kept only in Tag.
                            lblTableFontTextAdm.ForeColor = Color.Black;
                            lblTableFontTextAdm.Tag = new FontDescription(fPlainFont.Size, clrPlain);
                        }
                        else
                        {
                            lblTableFontTextUser.Font = new Font(fPlainFont.Name, fPlainFont.Size, fPlainFont.Style, lblTableFontTextUser.Font.Unit);
                            lblTableFontTextUser.ForeColor = Color.Black;
                            lblTableFontTextUser.Tag = new FontDescription(fPlainFont.Size, clrPlain);
                        }
                    }
                    if (nodeTableHeadersFont != null)
                    {
                        Color clrBold;
                        Font fBoldFont;

                        TableSettingsFont(nodeTableHeadersFont, out fBoldFont, out clrBold);
                        if (bAdmin)
                        {
                            lblTableFontHeaderAdm.Font = new Font(fBoldFont.Name, fBoldFont.Size, fBoldFont.Style, lblTableFontHeaderAdm.Font.Unit);
                            lblTableFontHeaderAdm.ForeColor = Color.Black;
                            lblTableFontHeaderAdm.Tag = new FontDescription(fBoldFont.Size, clrBold);
                        }
                        else
                        {
                            lblTableFontHeaderUser.Font = new Font(fBoldFont.Name, fBoldFont.Size, fBoldFont.Style, lblTableFontHeaderUser.Font.Unit);
                            lblTableFontHeaderUser.ForeColor = Color.Black;
                            lblTableFontHeaderUser.Tag = new FontDescription(fBoldFont.Size, clrBold);
                        }
                    }
                }

                // Repaints the dialog so the new fonts and selections show at once.
                Refresh();
            }
            catch (Exception exc)
            {
                // Any exception above, such as bad XML or an int.Parse or float.Parse failure on
                // an attribute, is shown to the user and reported as false; controls filled before
                // the failure keep their new values.
                MessageBox.Show(CommonFunctions.ErrorDescription(exc));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the ChartsSettings child of the given node, returning the chart options plus the
        /// title text, or null when either node is missing.
        /// </summary>
        internal static ChartsBase SettingChartOptions(XmlNode root, out string sChartTitle)
        {
            sChartTitle = "Account(s)";
            if (root == null)
                return null;
            XmlNode nodeRA = root.SelectSingleNode("ChartsSettings");
            if (nodeRA == null)
                return null;
            XmlAttribute att = (XmlAttribute)nodeRA.Attributes.GetNamedItem("Version");
            // With no Version attribute the version stays -1; an attribute that does not parse
            // makes int.TryParse set it to 0 instead.
            int version = -1;
            if (att != null)
                int.TryParse(att.Value, out version);
            att = (XmlAttribute)nodeRA.Attributes.GetNamedItem("ChartTitle");
            if (att != null)
                sChartTitle = att.Value.ToString();

            // The version value, possibly -1 or 0 as traced above, is passed through unchanged to
            // ChartsBase.CreateFromXml.
            return ChartsBase.CreateFromXml(nodeRA, version);
        }

        //*********************************************************************
        //                         Setting
        //*********************************************************************

        /// <summary>
        /// Header solid | gradient
        /// </summary>
        private void HearderAttr(XmlNode node, RadioButton rbNone, RadioButton rbSolid, RadioButton rbGradient)
        {
            bool bNone, bSolid, bGradient;

            // HeaderFill sets exactly one of the three flags, so exactly one radio button ends up
            // checked.
            HeaderFill(node, out bNone, out bSolid, out bGradient);
            rbSolid.Checked = bSolid;
            rbGradient.Checked = bGradient;
            rbNone.Checked = bNone;
        }

        /// <summary>
        /// Only the presence of the attribute counts, not its value, and Solid wins over Gradient:
        /// a node with both attributes yields bSolid only, and a node with neither yields bNone.
        /// </summary>
        internal static void HeaderFill(XmlNode node, out bool bNone, out bool bSolid, out bool bGradient)
        {
            bNone = bSolid = bGradient = false;
            if ((XmlAttribute)node.Attributes.GetNamedItem("Solid") != null)
                bSolid = true;
            else
                if ((XmlAttribute)node.Attributes.GetNamedItem("Gradient") != null)
                    bGradient = true;
                else
                    bNone = true;
        }

        /// <summary>
        /// Starts one level above ReportAppearance and returns the ChartTitle attribute, or
        /// "Account(s)" when any node on the path or the attribute itself is missing.
        /// </summary>
        internal static string ChartTitle(XmlNode root)
        {
            string sChartTitle = "Account(s)";
            if (root == null)
                return sChartTitle;
            XmlNode nodeReportAppearance = root.SelectSingleNode("ReportAppearance");
            if (nodeReportAppearance == null)
                return sChartTitle;
            XmlNode nodeRA = nodeReportAppearance.SelectSingleNode("ChartsSettings");
            if (nodeRA == null)
                return sChartTitle;
            XmlAttribute att = (XmlAttribute)nodeRA.Attributes.GetNamedItem("ChartTitle");
            if (att != null)
                return att.Value.ToString();

            return sChartTitle;
        }

        internal static void ChartLabelsTitleFont(XmlNode root, out Font fnt, out Color clr, out Font fntTitle, out Color clrTitle)
        {
            FontStyle fs;

            // The defaults are set before the null checks, so every out parameter has a usable
            // font and color even when the document has no chart settings.
            DefaultFonts(out fnt, out clr, out fs, false, true);
            DefaultFonts(out fntTitle, out clrTitle, out fs, true, true);
            if (root == null)
                return;
            XmlNode nodeReportAppearance = root.SelectSingleNode("ReportAppearance");
            if (nodeReportAppearance == null)
                return;
            XmlNode nodeRA = nodeReportAppearance.SelectSingleNode("ChartsSettings");
            if (nodeRA == null)
                return;
            // ChartFont sets up the same defaults again itself, then overrides them from the Font
            // child if one exists.
            ChartFont(nodeRA, out fnt, out clr, out fntTitle, out clrTitle);
        }

        /// <summary>
        /// This method is used to retrieve data
        /// </summary>
        internal static bool HearderParts(XmlNode root,
            ref string sReportHeaderPart1, ref string sReportHeaderPart2, ref string sReportHeaderPart3,
            ref Font fReportHeaderFont, ref Color cReportHeaderColor,
            ref string sReportSubHeader1Part1, ref string sReportSubHeader1Part2, ref string sReportSubHeader1Part3,
            ref Font fReportSubHeader1Font, ref Color cReportSubHeader1Color,
            ref string sReportSubHeader2Part1, 
            ref string sReportCustomHeader1, ref string sReportCustomHeader2,
            ref Font fReportSubHeader2Font, ref Color cReportSubHeader2Color,
            ref Color cFillColor1, ref Color cFillColor2, ref bool bNone, ref bool bSolid, ref bool bGradient)
        {
            // Returns false only when ReportAppearance is missing; every ref argument is
            // overwritten by the out calls below, so callers get defaults wherever the XML lacks
            // data.
            XmlNode node = root.SelectSingleNode("ReportAppearance");
            if (node == null)
                return false;
            
            // Headers is not null-checked, so the lookups that follow require it to exist under
            // ReportAppearance.
            XmlNode nodeHeaders = node.SelectSingleNode("Headers");

            XmlNode nodeReportHeader = nodeHeaders.SelectSingleNode("ReportHeader");
            // The two-argument HeaderFonts uses a bold default, which applies whenever the header
            // has no Font child.
            HeaderFonts(nodeReportHeader, out fReportHeaderFont, out cReportHeaderColor);
            GetPartItems(nodeReportHeader, out sReportHeaderPart1, out sReportHeaderPart2, out sReportHeaderPart3);

            XmlNode nodeReportSubHeader1 = nodeHeaders.SelectSingleNode("ReportSubHeader1");
            HeaderFonts(nodeReportSubHeader1, out fReportSubHeader1Font, out cReportSubHeader1Color);
            GetPartItems(nodeReportSubHeader1, out sReportSubHeader1Part1, out sReportSubHeader1Part2, out sReportSubHeader1Part3);

            XmlNode nodeReportSubHeader2 = nodeHeaders.SelectSingleNode("ReportSubHeader2");
            HeaderFonts(nodeReportSubHeader2, out fReportSubHeader2Font, out cReportSubHeader2Color);
            // The single-part overload discards Part2 and Part3, matching the single combo used
            // for this header in the dialog.
            GetPartItems(nodeReportSubHeader2, out sReportSubHeader2Part1);

            GetCustomHearders(nodeHeaders.SelectSingleNode("ReportCustomHeaders"), out sReportCustomHeader1, out sReportCustomHeader2);


            // Fill colors come back as Color.Empty when absent, and the fill mode follows the
            // Solid-over-Gradient precedence of HeaderFill.
            FillColor(nodeHeaders, out cFillColor1, out cFillColor2);
            HeaderFill(nodeHeaders, out bNone, out bSolid, out bGradient);
            return true;
        }

        /// <summary>
        /// Overwrites each font and color pair only when its node exists, so callers keep their own
        /// values for a missing node; returns true as soon as TableSettings is present, even if
        /// both font nodes are absent.
        /// </summary>
        internal static bool TableFonts(XmlNode root,
            ref Font fPlainFont, ref Color clrPlain, ref Font fBoldFont, ref Color clrBold)
        {
            if (root == null)
                return false;
            XmlNode node = root.SelectSingleNode("ReportAppearance");
            if (node == null)
                return false;
            XmlNode nodeTableSettings = node.SelectSingleNode("TableSettings");
            if (nodeTableSettings == null)
                return false;
            XmlNode nodeTablePlainFont = nodeTableSettings.SelectSingleNode("TablePlainFont");
            if (nodeTablePlainFont != null)
                TableSettingsFont(nodeTablePlainFont, out fPlainFont, out clrPlain);
            XmlNode nodeTableHeadersFont = nodeTableSettings.SelectSingleNode("TableHeadersFont");
            if (nodeTableHeadersFont != null)
                TableSettingsFont(nodeTableHeadersFont, out fBoldFont, out clrBold);
            return true;
        }

        /// <summary>
        /// Selects each combo's item from the Part attributes of the named header and applies the
        /// header font to all three combos.
        /// </summary>
        private void ReadHearder(XmlNode nodeHeader, string sHeaderName, ComboBox cb1, ComboBox cb2, ComboBox cb3)
        {
            XmlNode node = nodeHeader.SelectSingleNode(sHeaderName);
            Color clr;
            Font fnt;

            HeaderFonts(node, out fnt, out clr);
            string sHeaderText1;
            string sHeaderText2;
            string sHeaderText3;
            GetPartItems(node, out sHeaderText1, out sHeaderText2, out sHeaderText3);
            // FindString matches the start of an item, ignoring case, and returns -1 when nothing
            // matches, which clears the selection just as an empty part does.
            if (sHeaderText1 != "")
                cb1.SelectedIndex = cb1.FindString(sHeaderText1);
            else
                cb1.SelectedIndex = -1;
            // Shown at DEFAULT_FONT_SIZE; the real size and color go into Tag for whoever saves
            // the settings.
            cb1.Font = new Font(fnt.Name, DEFAULT_FONT_SIZE, fnt.Style, cb1.Font.Unit);
            cb1.Tag = new FontDescription(fnt.Size, clr);
            if (cb2 != null)
            {
                if (sHeaderText2 != "")
                    cb2.SelectedIndex = cb2.FindString(sHeaderText2);
                else
                    cb2.SelectedIndex = -1;
                // The second and third combos share the first combo's Font object, so all parts of
                // one header look the same.
                if (cb1.Font != null)
                    cb2.Font = cb1.Font;
            }
            if (cb3 != null)
            {
                if (sHeaderText3 != "")
                    cb3.SelectedIndex = cb3.FindString(sHeaderText3);
                else
                    cb3.SelectedIndex = -1;
                if (cb1.Font != null)
                    cb3.Font = cb1.Font;
            }        
        }

        /// <summary>
        /// Copies the two custom header strings into the text boxes; a missing node clears both
        /// boxes.
        /// </summary>
        private void ReadCustomHearders(XmlNode nodeHeader, string sHeaderName, TextBox tb1, TextBox tb2)
        {
            XmlNode node = nodeHeader.SelectSingleNode(sHeaderName);
            string sH1, sH2;
            GetCustomHearders(node, out sH1, out sH2);

            tb1.Text = sH1;
            tb2.Text = sH2;
        }

        /// <summary>
        /// Both outputs start as empty strings, so a missing node or attribute yields "" rather
        /// than null.
        /// </summary>
        internal static void GetCustomHearders(XmlNode node, out string sH1, out string sH2)
        {
            sH1 = "";
            sH2 = "";
            if (node == null)
                return;
            XmlAttribute att = (XmlAttribute)node.Attributes.GetNamedItem("CustomHeader1");
            if (att != null)
                sH1 = att.Value;
            att = (XmlAttribute)node.Attributes.GetNamedItem("CustomHeader2");
            if (att != null)
                sH2 = att.Value;
        }
        
        /// <summary>
        /// The node must not be null. Each attribute is a signed ARGB integer, for example
        /// "-16777216" is 0xFF000000, opaque black; a non-numeric value makes int.Parse throw.
        /// </summary>
        private static void FillColor(XmlNode node, out Color clr1, out Color clr2)
        {
            XmlAttribute att = (XmlAttribute)node.Attributes.GetNamedItem("Color1");
            clr1 = clr2 = Color.Empty;
            int col;
            if (att != null)
            {
                col = int.Parse(att.Value);
                clr1 = Color.FromArgb(col);
            }
            att = (XmlAttribute)node.Attributes.GetNamedItem("Color2");
            if (att != null)
            {
                col = int.Parse(att.Value);
                clr2 = Color.FromArgb(col);
            }
        }

        /// <summary>
        /// Convenience overload for single-part headers that drops the second and third parts.
        /// </summary>
        internal static void GetPartItems(XmlNode node, out string sPart1)
        {
            string sPart2, sPart3;

            GetPartItems(node, out sPart1, out sPart2, out sPart3);
        }
        

        internal static void GetPartItems(XmlNode node, out string sPart1, out string sPart2, out string sPart3)
        {
            // Every part starts as "", so ReplaceOldPartOnNew never receives null and a missing
            // node gives three empty parts.
            sPart1 = sPart2 = sPart3 = "";
            if (node == null)
                return;
            XmlAttribute att = (XmlAttribute)node.Attributes.GetNamedItem("Part1");
            if (att != null)
                sPart1 = att.Value;
            att = (XmlAttribute)node.Attributes.GetNamedItem("Part2");
            if (att != null)
                sPart2 = att.Value;
            att = (XmlAttribute)node.Attributes.GetNamedItem("Part3");
            if (att != null)
                sPart3 = att.Value;

            // The mapping is applied after reading so that stored names match the current combo
            // item texts.
            sPart1 = ReplaceOldPartOnNew(sPart1);
            sPart2 = ReplaceOldPartOnNew(sPart2);
            sPart3 = ReplaceOldPartOnNew(sPart3);
        }

        /// <summary>
        /// Removes the " (L1 Group)" and " (L2 Group)" suffixes and maps both "Date" and "Date of
        /// Holdings File" to "Date of Holdings"; for example "Account (L2 Group)" becomes
        /// "Account", and any other name passes through unchanged.
        /// </summary>
        internal static string ReplaceOldPartOnNew(string sPartName)
        {
            sPartName = sPartName.Replace(" (L1 Group)", "");
            sPartName = sPartName.Replace(" (L2 Group)", "");
            if (sPartName == "Date")
                sPartName = "Date of Holdings";
            if (sPartName == "Date of Holdings File")
                sPartName = "Date of Holdings";
            return sPartName;
        }
        /// <summary>
        /// Header overload that defaults to a bold font when the node carries no Font child.
        /// </summary>
        private static void HeaderFonts(XmlNode node, out Font fnt, out Color clr)
        {
            HeaderFonts(node, out fnt, out clr, true);
        }

        /// <summary>
        /// bLabels picks the chart font at 8pt, otherwise the dialog font at DEFAULT_FONT_SIZE;
        /// bBold picks Bold or Regular. For example (true, true) gives a bold 8pt chart font, which
        /// is the chart title default.
        /// </summary>
        private static void DefaultFonts(out Font fnt, out Color clr, out FontStyle fs, bool bBold, bool bLabels)
        {
            clr = DEFAULT_FONT_COLOR;
            float fSize = bLabels ? 8f : DEFAULT_FONT_SIZE;
            fs = bBold ? FontStyle.Bold : FontStyle.Regular;
            fnt = new Font(bLabels ? DEFAULT_FONT_CHART.Name : DEFAULT_FONT.Name, fSize, fs, GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Table fonts default to the plain table font and color defined on BordersTable, not to
        /// the dialog defaults.
        /// </summary>
        private static void DefaultTableFonts(out Font fnt, out Color clr)
        {
            clr = BordersTable.fontPlainColorDefault;
            fnt = new Font(BordersTable.fontPlainDefault, BordersTable.fontPlainDefault.Style);
        }

        private static void ChartFont(XmlNode node, out Font fnt, out Color clr, out Font fntTitle, out Color clrTitle)
        {
            FontStyle fs;

            DefaultFonts(out fnt, out clr, out fs, false, true);
            
            FontStyle fsTitle;
            DefaultFonts(out fntTitle, out clrTitle, out fsTitle, true, true);
            
            // A missing node or Font child leaves both chart fonts at the 8pt defaults.
            if (node == null)
                return;
            XmlNode nodeFont = node.SelectSingleNode("Font");
            if (nodeFont == null)
                return;
            // Reads both the label attributes (Name, Size, Style, Color) and the Title-prefixed
            // attributes from the same Font element.
            ReadFont(nodeFont, ref fs, ref fnt, ref clr, ref fsTitle, ref fntTitle, ref clrTitle);               
        }

        /// <summary>
        /// bHeader chooses a bold or regular default; footers pass false so they default to
        /// regular.
        /// </summary>
        private static void HeaderFonts(XmlNode node, out Font fnt, out Color clr, bool bHeader)
        {
            FontStyle fs;
            DefaultFonts(out fnt, out clr, out fs, bHeader, false);

            if (node == null)
                return;
            XmlNode nodeFont = node.SelectSingleNode("Font");
            if (nodeFont == null)
                return;

            ReadFont(nodeFont, ref fs, ref fnt, ref clr);       
        }

        /// <summary>
        /// The node must not be null, since both callers check it first; only the Font child is
        /// optional.
        /// </summary>
        private static void TableSettingsFont(XmlNode node, out Font fnt, out Color clr)
        {
            FontStyle fs = FontStyle.Regular;
            DefaultTableFonts(out fnt, out clr);
            XmlNode nodeFont = node.SelectSingleNode("Font");
            if (nodeFont == null)
                return;
            ReadFont(nodeFont, ref fs, ref fnt, ref clr);
        }
        
        /// <summary>
        /// Applies the Color, Name, Style and Size attributes of a Font element on top of the
        /// values passed in.
        /// </summary>
        private static void ReadFont(XmlNode nodeFont, ref FontStyle fs, ref Font fnt, ref Color clr)
        {
            float fSize = DEFAULT_FONT_SIZE;
            XmlAttribute att;
            string sFontName = "";
            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("Color");
            if (att != null)
            {
                // A non-numeric Color value makes int.Parse throw, so callers either catch the
                // exception or let it propagate.
                int col = int.Parse(att.Value);
                clr = Color.FromArgb(col);
            }
            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("Name");
            if (att != null)
                sFontName = att.Value;
            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("Style");
            int i;
            // Style is the numeric FontStyle flag value, e.g. "3" is Bold | Italic; an unparsable
            // value keeps the incoming style.
            if (att != null && int.TryParse(att.Value, out i))
                fs = (FontStyle)i;

            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("Size");
            // Without a Size attribute the size is DEFAULT_FONT_SIZE rather than the incoming
            // font's size.
            if (att != null)
                fSize = float.Parse(att.Value);

            // A new Font is built only when a Name is present and the size is positive. Otherwise
            // fnt stays as passed, though clr and fs may already have been changed above.
            if (sFontName != "" && fSize > 0)
                fnt = new Font(sFontName, fSize, fs);
        }

        /// <summary>
        /// Reads the label font first, then the title font from the TitleColor, TitleFontName,
        /// TitleFontStyle and TitleFontSize attributes of the same element, using the same rules.
        /// </summary>
        private static void ReadFont(XmlNode nodeFont, ref FontStyle fs, ref Font fnt, ref Color clr,
            ref FontStyle fsTitle, ref Font fntTitle, ref Color clrTitle)
        {
            ReadFont(nodeFont, ref fs, ref fnt, ref clr);

            float fSize = DEFAULT_FONT_SIZE;
            XmlAttribute att;
            string sFontName = "";
            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("TitleColor");
            if (att != null)
            {
                int col = int.Parse(att.Value);
                clrTitle = Color.FromArgb(col);
            }
            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("TitleFontName");
            if (att != null)
                sFontName = att.Value;
            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("TitleFontStyle");
            int i;
            if (att != null && int.TryParse(att.Value, out i))
                fsTitle = (FontStyle)i;

            att = (XmlAttribute)nodeFont.Attributes.GetNamedItem("TitleFontSize");
            if (att != null)
                fSize = float.Parse(att.Value);

            if (sFontName != "" && fSize > 0)
                fntTitle = new Font(sFontName, fSize, fsTitle);
        }

        /// <summary>
        /// Every missing footer attribute resets its control, to an empty text or an unchecked box,
        /// so stale values are not left in the dialog; only the exact value "Yes" checks a box.
        /// </summary>
        private void ReadFooter(XmlNode nodeFooterLogo, TextBox tb, CheckBox chkDiclamer, CheckBox chkKey, CheckBox chkDate, CheckBox chkTime)
        {
            if (nodeFooterLogo == null)
                return;

            XmlNode node = nodeFooterLogo.SelectSingleNode("Footer");
            if (node == null)
                return;
            XmlAttribute att = (XmlAttribute)node.Attributes.GetNamedItem("Text");
            if (att != null)
                tb.Text = att.Value;
            else
                tb.Text = "";

            att = (XmlAttribute)node.Attributes.GetNamedItem("Diclamer");
            if (att != null)
                chkDiclamer.Checked = att.Value == "Yes";
            else
                chkDiclamer.Checked = false;
            att = (XmlAttribute)node.Attributes.GetNamedItem("IncludeSecTypeCodes");
            if (att != null)
                chkKey.Checked = att.Value == "Yes";
            else
                chkKey.Checked = false;
            att = (XmlAttribute)node.Attributes.GetNamedItem("Date");
            if (att != null)
                chkDate.Checked = att.Value == "Yes";
            else
                chkDate.Checked = false;
            att = (XmlAttribute)node.Attributes.GetNamedItem("Time");
            if (att != null)
                chkTime.Checked = att.Value == "Yes";
            else
                chkTime.Checked = false;

            // With no footer text the font is not read, and the text box keeps its previous Font
            // and Tag.
            if (tb.Text == "")
                return;

            Color clr;
            Font fnt;
            // Passing false gives a regular default, which is used when the footer has no Font
            // child.
            HeaderFonts(node, out fnt, out clr, false);

            // As with the headers, the box shows the face and style at DEFAULT_FONT_SIZE and keeps
            // the real size and color in Tag.
            tb.Font = new Font(fnt.Name, DEFAULT_FONT_SIZE, fnt.Style, tb.Font.Unit);
            tb.Tag = new FontDescription(fnt.Size, clr);
        }

        private void ReadLogo(XmlNode nodeFooterLogo, string sLogoName, TextBox tb,
                                    RadioButton rbNone, RadioButton rbTL, RadioButton rbTC, RadioButton rbTR,
                                    RadioButton rbBL, RadioButton rbBC, RadioButton rbBR)
        {
            string sLogoFile;
            bool bNone, bTL, bTC, bTR, bBL, bBC, bBR;
            // The text box changes only when a File attribute exists, but the position radios are
            // always reset, so a missing logo checks None and keeps the old file name.
            if (GetLogo(nodeFooterLogo, sLogoName, out sLogoFile, out bNone, out bTL, out bTC, out bTR, out bBL, out bBC, out bBR))
                tb.Text = sLogoFile;
            rbTL.Checked = bTL;
            rbTC.Checked = bTC;
            rbTR.Checked = bTR;
            rbBL.Checked = bBL;
            rbBC.Checked = bBC;
            rbBR.Checked = bBR;
            rbNone.Checked = bNone;
        }

        /// <summary>
        /// Reports whether ReportAppearance, found under the given node, has a FootersLogos child.
        /// </summary>
        internal static bool IsFooterLogoDescribed(XmlNode root)
        {
            XmlNode node = root.SelectSingleNode("ReportAppearance");
            if (node == null)
                return false;
            return node.SelectSingleNode("FootersLogos") != null;
        }

        /// <summary>
        /// Outputs start as no file with position None; false means ReportAppearance, FootersLogos,
        /// the named logo or its File attribute is missing.
        /// </summary>
        internal static bool GetReportLogo(XmlNode root, string sLogoName, out string sLogoFile, out bool bNone, out bool bTL, out bool bTC, out bool bTR, out bool bBL, out bool bBC, out bool bBR)
        {
            sLogoFile = "";
            bNone = true;
            bTL = bTC = bTR = bBL = bBC = bBR = false;

            XmlNode node = root.SelectSingleNode("ReportAppearance");
            if (node == null)
                return false;
            XmlNode nodeFooterLogo = node.SelectSingleNode("FootersLogos");
            if (nodeFooterLogo == null)
                return false;
            return GetLogo(nodeFooterLogo, sLogoName, out sLogoFile, out bNone, out bTL, out bTC, out bTR, out bBL, out bBC, out bBR);
        }

        /// <summary>
        /// Returns false only when ReportAppearance or FootersLogos is missing. A missing Footer
        /// child still returns true, with the flags false, empty text and DEFAULT_FONT_FOOTER.
        /// </summary>
        internal static bool GetFooter(XmlNode root, out bool bIncludeDeclamer, out bool bIncludeSecTypeCodes, out bool bIncludeDate, out bool bIncludeTime, 
                                out string sReportFooter, out Font fReportFooterFont, out Color cReportFooterColor)
        {
            cReportFooterColor = DEFAULT_FONT_COLOR;
            fReportFooterFont = DEFAULT_FONT_FOOTER;
            sReportFooter = "";
            bIncludeDeclamer = bIncludeSecTypeCodes = bIncludeDate = bIncludeTime = false;
            XmlNode node = root.SelectSingleNode("ReportAppearance");
            if (node == null)
                return false;
            XmlNode nodeFooterLogo = node.SelectSingleNode("FootersLogos");
            if (nodeFooterLogo == null)
                return false;
            
            XmlNode nodeFooter = nodeFooterLogo.SelectSingleNode("Footer");
            if (nodeFooter != null)
            {
                XmlAttribute att = (XmlAttribute)nodeFooter.Attributes.GetNamedItem("Diclamer");
                if (att != null)
                    bIncludeDeclamer = att.Value == "Yes";
                att = (XmlAttribute)nodeFooter.Attributes.GetNamedItem("IncludeSecTypeCodes");
                if (att != null)
                    bIncludeSecTypeCodes = att.Value == "Yes";
                att = (XmlAttribute)nodeFooter.Attributes.GetNamedItem("Date");
                if (att != null)
                    bIncludeDate = att.Value == "Yes";
                att = (XmlAttribute)nodeFooter.Attributes.GetNamedItem("Time");
                if (att != null)
                    bIncludeTime = att.Value == "Yes";

                att = (XmlAttribute)nodeFooter.Attributes.GetNamedItem("Text");
                if (att != null)
                    sReportFooter = att.Value;
                // The font is read only when there is footer text or the disclaimer is included.
                // In that case a footer without a Font child gets the regular DefaultFonts result
                // instead of DEFAULT_FONT_FOOTER.
                if ((sReportFooter != null && sReportFooter != "") | bIncludeDeclamer)
                {
                    HeaderFonts(nodeFooter, out fReportFooterFont, out cReportFooterColor, false);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true once a File attribute is found, and sets at most one position flag from the
        /// Position attribute.
        /// </summary>
        private static bool GetLogo(XmlNode nodeFooterLogo, string sLogoName, out string sLogoFile, out bool bNone, out bool bTL, out bool bTC, out bool bTR, out bool bBL, out bool bBC, out bool bBR)
        {
            sLogoFile = "";
            bNone = true;
            bTL = bTC = bTR = bBL = bBC = bBR = false;
            if (nodeFooterLogo == null)
                return false;
            XmlNode node = nodeFooterLogo.SelectSingleNode(sLogoName);
            if (node == null)
                return false;
            XmlAttribute att = (XmlAttribute)node.Attributes.GetNamedItem("File");
            if (att == null)
                return false;
            sLogoFile = att.Value;
            att = (XmlAttribute)node.Attributes.GetNamedItem("Position");
            // Without a Position attribute the logo keeps its file name and is placed at None.
            if (att == null)
            {
                bNone = true;
                return true;
            }
            // Position must be one of TL, TC, TR, BL, BC, BR or None, matched exactly; any other
            // value leaves all seven flags false, so no radio button ends up checked.
            bTL = att.Value == "TL";
            bTC = att.Value == "TC";
            bTR = att.Value == "TR";
            bBL = att.Value == "BL";
            bBC = att.Value == "BC";
            bBR = att.Value == "BR";
            bNone = att.Value == "None";
            return true;
        }
    }
}
