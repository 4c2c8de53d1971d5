/*
 * Turns the settings dialog's controls into XML through an XmlWriter, and handles the buttons that
 * choose fonts and logo files. Each write method reads color and size from a FontDescription kept
 * in a control's Tag, falls back to DEFAULT_FONT_COLOR and a default size when the Tag is null,
 * and always takes style and name from the control's own Font. WriteFont and WriteLabels write
 * attributes, so the caller must have an element open that has no child content yet. The click
 * handlers pass controls to SetFont or SetLabelsFont, or put a chosen file path into a logo text
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace PMReports
{
    public partial class SettingsDlg : SettingsBase
    {
        /// <summary>
        /// Used as the fallback color when a control's Tag holds no FontDescription; opaque black
        /// is written by ToArgb as -16777216.
        /// </summary>
        internal static Color DEFAULT_FONT_COLOR = System.Drawing.Color.Black;

        //save settings code
        private void WriteHearder(XmlWriter writer, string sHeaderName, ComboBox cb1, ComboBox cb2, ComboBox cb3)
        {
            // Opens an element named sHeaderName with a Part1 attribute from cb1, plus Part2 and
            // Part3 only when cb2 and cb3 are non-null, then a nested Font element; only cb1
            // supplies the font, so cb2 and cb3 contribute text alone.
            writer.WriteStartElement(sHeaderName);
            writer.WriteAttributeString("Part1", cb1.Text.Trim());
            if (cb2 != null)
                writer.WriteAttributeString("Part2", cb2.Text.Trim());
            if (cb3 != null)
                writer.WriteAttributeString("Part3", cb3.Text.Trim());
            writer.WriteStartElement("Font");

            FontDescription fd = null;
            // A Tag that holds any type other than FontDescription makes this cast throw
            // InvalidCastException.
            if (cb1.Tag != null)
                fd = (FontDescription)cb1.Tag;
            if (fd != null)
            {
                writer.WriteStartAttribute("Color");
                // ToArgb packs alpha, red, green and blue into one signed int, so colors
                // round-trip as a single number.
                writer.WriteValue(fd.FontColor.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("Size");
                writer.WriteValue(fd.FontSize);
                writer.WriteEndAttribute();
            }
            else
            {
                writer.WriteStartAttribute("Color");
                writer.WriteValue(DEFAULT_FONT_COLOR.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("Size");
                // Unlike WriteFont and WriteLabels, which fall back to the literal 8, this branch
                // writes DEFAULT_FONT_SIZE.
                writer.WriteValue(DEFAULT_FONT_SIZE);
                writer.WriteEndAttribute();
            }

            writer.WriteStartAttribute("Style");
            // FontStyle is a flags enum, so combined styles are stored as one number, e.g. Bold
            // (1) plus Italic (2) is written as 3.
            writer.WriteValue((int)cb1.Font.Style);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Name");
            writer.WriteValue(cb1.Font.Name);
            writer.WriteEndAttribute();
            // The first end call closes Font and the second closes the header element; the Font
            // element must be closed first because it is the inner one.
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        private void WriteTable(XmlWriter writer, Label lbT, Label lbH)
        {
            // Writes two sibling elements, each holding one Font child: lbT gives the plain table
            // font and lbH the header font.
            writer.WriteStartElement("TablePlainFont");
            writer.WriteStartElement("Font");
            WriteFont(writer, lbT);
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("TableHeadersFont");
            writer.WriteStartElement("Font");
            WriteFont(writer, lbH);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        private void WriteFont(XmlWriter writer, Label lb1)
        {
            // Writes only attributes and never opens or closes an element, so the caller owns the
            // surrounding Font element.
            FontDescription fd = null;
            if (lb1.Tag != null)
                fd = (FontDescription)lb1.Tag;
            if (fd != null)
            {
                writer.WriteStartAttribute("Color");
                writer.WriteValue(fd.FontColor.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("Size");
                writer.WriteValue(fd.FontSize);
                writer.WriteEndAttribute();
            }
            else
            {
                writer.WriteStartAttribute("Color");
                writer.WriteValue(DEFAULT_FONT_COLOR.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("Size");
                // The fallback size here is the literal 8, not DEFAULT_FONT_SIZE.
                writer.WriteValue(8f);
                writer.WriteEndAttribute();
            }
            writer.WriteStartAttribute("Style");
            writer.WriteValue((int)lb1.Font.Style);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Name");
            writer.WriteValue(lb1.Font.Name);
            writer.WriteEndAttribute();
        }

        private void WriteLabels(XmlWriter writer, Label lb1, ComboBox cb1)
        {
            // Puts the label's font and the combo box's font on one Font element; the combo box
            // values use Title-prefixed names, because an element cannot repeat an attribute name
            // such as Color.
            writer.WriteStartElement("Font");
            // WriteFont must run before the Title attributes, while the element is still open, and
            // attributes have to be written before any child content.
            WriteFont(writer, lb1);
            FontDescription fd = null;
            if (cb1.Tag != null)
                fd = (FontDescription)cb1.Tag;
            if (fd != null)
            {
                writer.WriteStartAttribute("TitleColor");
                writer.WriteValue(fd.FontColor.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("TitleFontSize");
                writer.WriteValue(fd.FontSize);
                writer.WriteEndAttribute();
            }
            else
            {
                writer.WriteStartAttribute("TitleColor");
                writer.WriteValue(DEFAULT_FONT_COLOR.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("TitleFontSize");
                writer.WriteValue(8f);
                writer.WriteEndAttribute();
            }
            writer.WriteStartAttribute("TitleFontStyle");
            writer.WriteValue((int)cb1.Font.Style);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("TitleFontName");
            writer.WriteValue(cb1.Font.Name);
            writer.WriteEndAttribute();

            writer.WriteEndElement();
        }


        private void WriteCustomHearder(XmlWriter writer, string sCustHeaderName, TextBox tb1, TextBox tb2)
        {
            // Both attributes are always written; a blank text box yields an empty attribute
            // value, not a missing one.
            writer.WriteStartElement(sCustHeaderName);
            writer.WriteAttributeString("CustomHeader1", tb1.Text.Trim());
            writer.WriteAttributeString("CustomHeader2", tb2.Text.Trim());
            writer.WriteEndElement();
        }

        private void WriteFooter(XmlWriter writer, string sFooterName, TextBox tb,
          CheckBox chkDiclamer, CheckBox chkKey, CheckBox chkDate, CheckBox chkTime)
        {
            // Each check box adds its attribute as "Yes" only when checked, so a missing attribute
            // means unchecked.
            writer.WriteStartElement(sFooterName);
            if (chkDiclamer.Checked)
                writer.WriteAttributeString("Diclamer", "Yes");
            if (chkKey.Checked)
                writer.WriteAttributeString("IncludeSecTypeCodes", "Yes");
            if (chkDate.Checked)
                writer.WriteAttributeString("Date", "Yes");
            if (chkTime.Checked)
                writer.WriteAttributeString("Time", "Yes");
            // When the footer text is blank, the element is closed at once with no Font child, so
            // the footer font is saved only alongside footer text.
            if (tb.Text.Trim() != "")
                writer.WriteAttributeString("Text", tb.Text.Trim());
            else
            {
                // The element is closed before the early return so the writer's open elements stay
                // balanced for the caller.
                writer.WriteEndElement();
                return;
            }
            writer.WriteStartElement("Font");
            FontDescription fd = null;
            if (tb.Tag != null)
                fd = (FontDescription)tb.Tag;
            if (fd != null)
            {
                writer.WriteStartAttribute("Color");
                writer.WriteValue(fd.FontColor.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("Size");
                writer.WriteValue(fd.FontSize);
                writer.WriteEndAttribute();
            }
            else
            {
                writer.WriteStartAttribute("Color");
                writer.WriteValue(DEFAULT_FONT_COLOR.ToArgb());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("Size");
                writer.WriteValue(DEFAULT_FONT_SIZE);
                writer.WriteEndAttribute();
            }

            writer.WriteStartAttribute("Style");
            writer.WriteValue((int)tb.Font.Style);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Name");
            writer.WriteValue(tb.Font.Name);
            writer.WriteEndAttribute();
            writer.WriteEndElement();

            // Closes the footer element, after the inner Font element was closed above.
            writer.WriteEndElement();
        }

        private void WriteLogo(XmlWriter writer, string sLogoName, TextBox tb,
          RadioButton rbNone, RadioButton rbTL, RadioButton rbTC, RadioButton rbTR,
          RadioButton rbBL, RadioButton rbBC, RadioButton rbBR)
        {
            // A blank path writes nothing at all, not even an empty element, so the logo's
            // position is dropped too.
            if (tb.Text.Trim() != "")
            {
                writer.WriteStartElement(sLogoName);
                writer.WriteAttributeString("File", tb.Text.Trim());
            }
            else
                return;
            // The finally block closes the logo element even if writing the Position attribute
            // throws, keeping start and end calls paired.
            try
            {
                // The first checked button in this order wins; if none is checked, no Position
                // attribute is written.
                if (rbNone.Checked)
                    writer.WriteAttributeString("Position", "None");
                else if (rbTL.Checked)
                    writer.WriteAttributeString("Position", "TL");
                else if (rbTC.Checked)
                    writer.WriteAttributeString("Position", "TC");
                else if (rbTR.Checked)
                    writer.WriteAttributeString("Position", "TR");
                else if (rbBL.Checked)
                    writer.WriteAttributeString("Position", "BL");
                else if (rbBC.Checked)
                    writer.WriteAttributeString("Position", "BC");
                else if (rbBR.Checked)
                    writer.WriteAttributeString("Position", "BR");
            }
            finally
            {
                writer.WriteEndElement();
            }
        }

        private void cmdAdmReportFooterFont_Click(object sender, EventArgs e)
        {
            // The footer text box itself is passed, the same kind of control whose Tag and Font
            // WriteFooter reads.
            this.SetFont(this.txtAdmReportFooter, null, null);
        }

        private void cmdUserReportFooter_Click(object sender, EventArgs e)
        {
            this.SetFont(this.txtUserReportFooter, null, null);
        }

        private void cmdAdmCompanyLogo1_Click(object sender, EventArgs e)
        {
            if (this.dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // The dialog's file path is stored unchanged; WriteLogo trims it later when
                // saving.
                this.txtAdmCompanyLogo1.Text = this.dlgOpenFile.FileName;
                // Choosing a first logo while its position is None moves it to top-left, so the
                // new logo does not start out hidden.
                if (rbAdmLogo1None.Checked)
                    rbAdmLogo1TL.Checked = true;
            }
        }

        private void cmdAdmCompanyLogo2_Click(object sender, EventArgs e)
        {
            if (this.dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // The second logo's position radio buttons are left as they are, unlike the first
                // logo's handler.
                this.txtAdmCompanyLogo2.Text = this.dlgOpenFile.FileName;
            }
        }

        private void cmdUserCompanyLogo1_Click(object sender, EventArgs e)
        {
            if (this.dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // Mirrors the admin first-logo handler: the path is stored and a None position
                // becomes top-left.
                this.txtUserCompanyLogo1.Text = this.dlgOpenFile.FileName;
                if (rbUserLogo1None.Checked)
                    rbUserLogo1TL.Checked = true;
            }
        }

        private void cmdUserCompanyLogo2_Click(object sender, EventArgs e)
        {
            if (this.dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // As with the admin second logo, only the path is set and the position is left
                // alone.
                this.txtUserCompanyLogo2.Text = this.dlgOpenFile.FileName;
            }
        }

        private void cmdAdmLabelsFont_Click(object sender, EventArgs e)
        {
            // The labels font goes through SetLabelsFont with a Label, the same control type
            // WriteLabels and WriteFont read.
            this.SetLabelsFont(lblLabelsFontAdm, false);
        }

        private void cmdUserLabelsFont_Click(object sender, EventArgs e)
        {
            this.SetLabelsFont(lblLabelsFontUser, false);
        }

        private void cmdAdmChartTitleFont_Click(object sender, EventArgs e)
        {
            // Chart titles use SetFont on a ComboBox, like header fonts, rather than the
            // label-based SetLabelsFont.
            this.SetFont(cmbChartTitleAdm, null, null);
        }

        private void cmdUserChartTitleFont_Click(object sender, EventArgs e)
        {
            this.SetFont(cmbChartTitleUser, null, null);
        }

        private void cmdAdmTableFont_Click(object sender, EventArgs e)
        {
            // The table font buttons pass the Label controls whose Tag and Font WriteTable
            // serializes, one for plain text and one for headers.
            this.SetLabelsFont(lblTableFontTextAdm, false);
        }

        private void cmdUserTableFont_Click(object sender, EventArgs e)
        {
            this.SetLabelsFont(lblTableFontTextUser, false);
        }

        private void cmdAdmTableHeaderFont_Click(object sender, EventArgs e)
        {
            // The header labels are a separate control from the plain-text labels, so the two
            // table fonts can differ.
            this.SetLabelsFont(lblTableFontHeaderAdm, false);
        }

        private void cmdUserTableHeaderFont_Click(object sender, EventArgs e)
        {
            this.SetLabelsFont(lblTableFontHeaderUser, false);
        }
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization, where disposing is false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base call must still run in both cases so SettingsBase can release its own
            // resources.
            base.Dispose(disposing);
        }
    }
}
