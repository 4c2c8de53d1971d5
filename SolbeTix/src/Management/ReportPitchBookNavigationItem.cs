/*
 * Describes one report entry by name, guid and share level, with its print and export options kept
 * as XML text in ActionShortDescription under a ShortDescription root. Printable and Exportable
 * parse that XML again on every read and fall back to true when the text is null or lacks the
 * element. GetPrintAction reads the same XML and ORs the matching INCLUDE_ACTIONS flags into one
 * value, also updating the printable and exportable fields. No call order is needed because each
 * member parses the text afresh. Two comparison methods match entries by reference or by
 * case-insensitive ReportGuid.
 */
namespace SolbeTix.Management
{
    public sealed class ReportPitchBookNavigationItem
    {
        #region variables

        /// <summary>
        /// Set to zero at the start of each GetPrintAction call and built up there, so it holds
        /// only that call's result.
        /// </summary>
        private PMReports.Constants.INCLUDE_ACTIONS actions;
        /// <summary>
        /// Starts true and is overwritten by the Printable getter and by GetPrintAction.
        /// </summary>
        private bool printable = true;
        private bool exportable = true;
        public string ReportName;
        public string ReportGuid;
        /// <summary>
        /// Expected XML with child elements Print, Export, Headers, Footers, Logo and Orientation;
        /// null leaves every option at its default.
        /// </summary>
        public string ActionShortDescription;
        public string ReportShareLevel;

        #endregion

        #region constructors

        public ReportPitchBookNavigationItem()
        {
        }

        #endregion

        #region properties

        public bool Printable
        {

            get
            {
                // Reset first so a false from an earlier read does not carry over when the XML is
                // null or has no Print element.
                printable = true;

                if (ActionShortDescription != null)
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // LoadXml throws XmlException on malformed text, and that exception reaches
                    // the caller of the getter.
                    doc.LoadXml(ActionShortDescription);


                    // PRINT.
                    System.Xml.XmlNode node = doc.SelectSingleNode("ShortDescription/Print");

                    if (node != null)
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any letter case once
                        // trimmed, so " False " gives false; any other text throws
                        // FormatException.
                        if (System.Convert.ToBoolean(node.InnerText.Trim()))
                        {
                            printable = true;
                        }
                        else
                        {
                            printable = false;
                        }
                    }
                }

                return printable;
            }
        }

        public bool Exportable
        {

            get
            {
                // Reset for the same reason as Printable, so each read starts from the default
                // true.
                exportable = true;

                if (ActionShortDescription != null)
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml(ActionShortDescription);


                    // EXPORT.
                    System.Xml.XmlNode node = doc.SelectSingleNode("ShortDescription/Export");

                    if (node != null)
                    {
                        if (System.Convert.ToBoolean(node.InnerText.Trim()))
                        {
                            exportable = true;
                        }
                        else
                        {
                            exportable = false;
                        }
                    }
                }

                return exportable;
            }
        }
        #endregion

        #region public methods

        public PMReports.Constants.INCLUDE_ACTIONS GetPrintAction()
        {
            // Cleared so that flags from a previous call are not combined with this one.
            actions = 0;


            if (ActionShortDescription != null)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(ActionShortDescription);


                // PRINT.
                System.Xml.XmlNode node = doc.SelectSingleNode("ShortDescription/Print");

                // Print only updates the printable field and adds no bit to the returned flags.
                if (node != null)
                {
                    if (System.Convert.ToBoolean(node.InnerText.Trim()))
                    {
                        printable = true;
                    }
                    else
                    {
                        printable = false;
                    }
                }


                // EXPORT.
                node = doc.SelectSingleNode("ShortDescription/Export");

                if (node != null)
                {
                    if (System.Convert.ToBoolean(node.InnerText.Trim()))
                    {
                        // A true Export both adds FLAG_EXPORT and records exportable as true.
                        actions |= PMReports.Constants.INCLUDE_ACTIONS.FLAG_EXPORT;
                        exportable = true;
                    }
                    else
                    {
                        exportable = false;
                    }
                }


                // HEADERS.
                node = doc.SelectSingleNode("ShortDescription/Headers");

                if (node != null)
                {
                    if (System.Convert.ToBoolean(node.InnerText.Trim()))
                    {
                        actions |= PMReports.Constants.INCLUDE_ACTIONS.INCLUDE_HEADERS;
                    }
                }


                // FOOTERS.
                node = doc.SelectSingleNode("ShortDescription/Footers");

                if (node != null)
                {
                    if (System.Convert.ToBoolean(node.InnerText.Trim()))
                    {
                        actions |= PMReports.Constants.INCLUDE_ACTIONS.INCLUDE_FOOTERS;
                    }
                }


                // LOGO.
                node = doc.SelectSingleNode("ShortDescription/Logo");

                if (node != null)
                {
                    if (System.Convert.ToBoolean(node.InnerText.Trim()))
                    {
                        actions |= PMReports.Constants.INCLUDE_ACTIONS.INCLUDE_LOGO;
                    }
                }


                // ORIENTATION.
                node = doc.SelectSingleNode("ShortDescription/Orientation");

                if (node != null)
                {
                    // The value must parse as an integer: 0 selects landscape and any other
                    // number, such as 1, selects portrait. Text that is not a number throws, and a
                    // missing element adds neither flag.
                    if (System.Convert.ToInt32(node.InnerText.Trim()) == 0)
                    {
                        actions |= PMReports.Constants.INCLUDE_ACTIONS.FLAG_LANDSCAPE;
                    }
                    else
                    {
                        actions |= PMReports.Constants.INCLUDE_ACTIONS.FLAG_PORTRAIT;
                    }
                }
            }

            // Example: Export true, Headers true and Orientation 0, with the rest absent, returns
            // FLAG_EXPORT | INCLUDE_HEADERS | FLAG_LANDSCAPE.
            return actions;
        }

        /// <summary>
        /// True for the same reference or for guids equal when case is ignored, so "AB12" matches
        /// "ab12"; two null guids also compare as equal.
        /// </summary>
        public bool EqualFull(ReportPitchBookNavigationItem compare)
        {
            if (this == compare) // Same object?
            {
                return true;
            }

            if (System.String.Compare(ReportGuid, compare.ReportGuid, true) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the same reference-then-ReportGuid test as EqualFull.
        /// </summary>
        public bool EqualByMainGuid(ReportPitchBookNavigationItem compare)
        {
            if (this == compare) // Same object?
            {
                return true;
            }

            if (System.String.Compare(ReportGuid, compare.ReportGuid, true) == 0)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
