/*
 * Holds one report's descriptive fields as strings and converts them to and from a flat XML
 * fragment rooted at ReportDescription. The string constructor parses that fragment, ToString
 * writes it, and Clone chains the two, so the tag names and the "ampersand" substitution must stay
 * the same on both sides. Equals compares every field without regard to case.
 */
namespace SolbeTix.Management
{
    using System;
    using System.Security;
    using System.Text;
    using System.Xml;
    

    public class BELRIVEXReportDescription
    {
        /// <summary>
        /// All fields start as empty strings rather than null, so ToString, Equals and the Replace
        /// calls work on a fresh instance. Assigning null to a field can make ToString or Equals
        /// throw.
        /// </summary>
        public String reportShareLevel = String.Empty;
        public String reportClassGuid = String.Empty;
        public String reportClassName = String.Empty;
        public String reportGuid = String.Empty;
        public String reportName = String.Empty;
        public String reportTitle = String.Empty;
        public String reportDescription = String.Empty;
        public String reportSettings = String.Empty;

        /// <summary>
        /// Stays true unless parsing in the string constructor throws. Null or short input also
        /// leaves it true, with every field empty.
        /// </summary>
        public Boolean wasSuccessfulyRecreated = true;

        public BELRIVEXReportDescription()
        {
        }

        /// <summary>
        /// Parses text in the form ToString writes. Input that is null or 34 characters or shorter
        /// is skipped entirely. Each element is looked up by an exact, case-sensitive path. A
        /// missing element leaves its field empty, a value that is only whitespace becomes empty,
        /// and any other value is kept untrimmed (" a " stays " a ").
        /// </summary>
        public BELRIVEXReportDescription(string description)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the text are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            if ((description != null) && (description.Length > 34))
            {
                // Only this exact UTF-16 declaration text is removed. Any other declaration is
                // left for LoadXml to handle.
                description = description.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                try
                {
                    xmlDoc.LoadXml(description);
                    // The share level tag starts with a capital R while the other tags start
                    // lowercase. These paths must match the tag names written by ToString.
                    XmlNode node = xmlDoc.SelectSingleNode("ReportDescription/ReportShareLevel");
                    if (node != null)
                    {
                        reportShareLevel = (node.InnerText.Trim().Length > 0) ? node.InnerText : String.Empty;
                    }
                    node = xmlDoc.SelectSingleNode("ReportDescription/reportClassGuid");
                    if (node != null)
                    {
                        reportClassGuid = (node.InnerText.Trim().Length > 0) ? node.InnerText : String.Empty;
                    }
                    node = xmlDoc.SelectSingleNode("ReportDescription/reportClassName");
                    if (node != null)
                    {
                        reportClassName = (node.InnerText.Trim().Length > 0) ? node.InnerText : String.Empty;
                    }
                    node = xmlDoc.SelectSingleNode("ReportDescription/reportGuid");
                    if (node != null)
                    {
                        reportGuid = (node.InnerText.Trim().Length > 0) ? node.InnerText : String.Empty;
                    }
                    node = xmlDoc.SelectSingleNode("ReportDescription/reportName");
                    if (node != null)
                    {
                        // Turns the "ampersand" placeholder written by ToString back into '&'. For
                        // example, stored text "R ampersand D" becomes "R & D".
                        reportName = (node.InnerText.Trim().Length > 0) ? (node.InnerText.Replace("ampersand", "&")) : String.Empty;
                    }
                    node = xmlDoc.SelectSingleNode("ReportDescription/reportTitle");
                    if (node != null)
                    {
                        reportTitle = (node.InnerText.Trim().Length > 0) ? (node.InnerText.Replace("ampersand", "&")) : String.Empty;
                    }

                    node = xmlDoc.SelectSingleNode("ReportDescription/reportDescription");
                    if (node != null)
                    {
                        reportDescription = (node.InnerText.Trim().Length > 0) ? (node.InnerText.Replace("ampersand", "&")) : String.Empty;
                    }

                    node = xmlDoc.SelectSingleNode("ReportDescription/reportSettings");
                    if (node != null)
                    {
                        // Settings are read as InnerXml, not InnerText, so nested elements come
                        // back as markup text. This matches ToString, which writes them unescaped.
                        reportSettings = (node.InnerXml.Trim().Length > 0) ? (node.InnerXml) : String.Empty;
                    }

                    

                }
                catch (Exception e)
                {
                    // Fields assigned before the failing step keep their parsed values, and the
                    // rest stay empty.
                    wasSuccessfulyRecreated = false;
                    CommonFunctions.ExceptionReport(false, false, e, "Try Recreate ReportDescription");
                }
            }
        }

        /// <summary>
        /// "&amp;" is written as "ampersand" and other markup characters in the name, title and
        /// description are XML-escaped; reportSettings is inserted as raw XML.
        /// </summary>
        public override string ToString()
        {
            StringBuilder outS = new StringBuilder();
            outS.Append("<ReportDescription>");
            outS.AppendFormat("<ReportShareLevel>{0}</ReportShareLevel>", this.reportShareLevel);
            outS.AppendFormat("<reportClassGuid>{0}</reportClassGuid>", this.reportClassGuid);
            outS.AppendFormat("<reportClassName>{0}</reportClassName>", this.reportClassName);
            outS.AppendFormat("<reportGuid>{0}</reportGuid>", this.reportGuid);
            outS.AppendFormat("<reportName>{0}</reportName>", SecurityElement.Escape(this.reportName.Replace("&", "ampersand")));
            outS.AppendFormat("<reportTitle>{0}</reportTitle>", SecurityElement.Escape(this.reportTitle.Replace("&", "ampersand")));
            outS.AppendFormat("<reportDescription>{0}</reportDescription>", SecurityElement.Escape(this.reportDescription.Replace("&", "ampersand")));
            // Settings text must itself be well-formed XML content, or the string constructor
            // fails when it reads this output back.
            outS.AppendFormat("<reportSettings>{0}</reportSettings>", this.reportSettings);
            outS.Append("</ReportDescription>");
            return outS.ToString();
        }

        /// <summary>
        /// All fields are compared ignoring case. GetHashCode uses the report GUID ignoring case,
        /// so two instances that are Equal hash the same in dictionaries.
        /// </summary>
        public override bool Equals(object obj)
        {

            // A null argument or an object of any other type fails this cast and yields false.
            BELRIVEXReportDescription itemCompare = obj as BELRIVEXReportDescription;

            if (itemCompare != null)
            {
                // Is this instance the same instance passed into the method.
                if (base.Equals(obj))
                {
                    return true;
                }
                else
                {
                    // Are all the comparable fields identical

                    if ((this.reportShareLevel.Equals(itemCompare.reportShareLevel, StringComparison.OrdinalIgnoreCase)) &&
                        (this.reportClassGuid.Equals(itemCompare.reportClassGuid, StringComparison.OrdinalIgnoreCase)) &&
                        (this.reportClassName.Equals(itemCompare.reportClassName, StringComparison.OrdinalIgnoreCase)) &&
                        (this.reportGuid.Equals(itemCompare.reportGuid, StringComparison.OrdinalIgnoreCase)) &&
                        (this.reportName.Equals(itemCompare.reportName, StringComparison.OrdinalIgnoreCase)) &&
                        (this.reportTitle.Equals(itemCompare.reportTitle, StringComparison.OrdinalIgnoreCase)) &&
                        (this.reportDescription.Equals(itemCompare.reportDescription, StringComparison.OrdinalIgnoreCase)) &&
                        (this.reportSettings.Equals(itemCompare.reportSettings, StringComparison.OrdinalIgnoreCase)))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // The null fallback keeps hashing from throwing if the GUID was set to null. With
            // OrdinalIgnoreCase, "ABC" and "abc" hash alike.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.reportGuid ?? String.Empty);
        }

        /// <summary>
        /// Copies by writing the ToString output and parsing it back through the string
        /// constructor. The copy's wasSuccessfulyRecreated therefore reflects whether that parse
        /// succeeded, and settings that are not well-formed XML make it fail.
        /// </summary>
        public BELRIVEXReportDescription Clone()
        {
            return new BELRIVEXReportDescription(this.ToString());

        }
    }
}
