/*
 * Holds the description of one import field, built from an XML element that gives its id,
 * per-source column indexes, import label and target database table, column and type. The
 * constructor also sets boolean flags by searching the import label for fixed phrases, marking the
 * field as a group, subgroup or account name part, a cost basis value or the portfolio code.
 */
using System.Xml;

namespace SolbeTix.Wizard
{
    public class FieldDescription
    {
        public int id = -1;
        public string import;
        public string databaseTable;
        public string column;
        public string type;
        public int indexInBase = -1;
        public int indexInAdvent = -1;
        public int indexInAPX = -1;
        public int indexInOther = -1;
        /// <summary>
        /// Not read by the constructor, so it stays -1 until code outside this class sets it.
        /// </summary>
        public int indexInImportFile = -1;

        public bool itIsGroupPart1;
        public bool itIsGroupPart2;
        public bool itIsGroupPart3;
        public bool itIsSubGroupPart1;
        public bool itIsSubGroupPart2;
        public bool itIsSubGroupPart3;
        public bool itIsAccountPart1;
        public bool itIsAccountPart2;
        public bool itIsAccountPart3;

        public bool itIscostBasisPerShare;
        public bool itIsCostBasisTotal;

        public bool itIsPortfolioCode;

        /// <summary>
        /// Every child element read here must be present: a missing one leaves node null and throws
        /// NullReferenceException, and non-numeric index text makes Convert.ToInt32 throw.
        /// </summary>
        public FieldDescription(System.Xml.XmlNode xmlDesc)
        {
            XmlNode node = null;

            node = xmlDesc.SelectSingleNode("id");
            this.id = System.Convert.ToInt32(node.InnerText);

            node = xmlDesc.SelectSingleNode("indexInBase");
            this.indexInBase = System.Convert.ToInt32(node.InnerText);

            node = xmlDesc.SelectSingleNode("indexInAdvent");
            this.indexInAdvent = System.Convert.ToInt32(node.InnerText);

            node = xmlDesc.SelectSingleNode("indexInAPX");
            this.indexInAPX = System.Convert.ToInt32(node.InnerText);

            node = xmlDesc.SelectSingleNode("indexInOther");
            this.indexInOther = System.Convert.ToInt32(node.InnerText);

            node = xmlDesc.SelectSingleNode("import");
            this.import = node.InnerText;

            // Each flag is a case-sensitive substring test on the import label, so one label can
            // set several flags, e.g. a label containing both "Cost Basis Total" and "Client
            // Portfolio Code".
            itIscostBasisPerShare = (import.IndexOf("Cost Basis Per Share") == -1) ? false : true;
            itIsCostBasisTotal = (import.IndexOf("Cost Basis Total") == -1) ? false : true;

            itIsGroupPart1 = (import.IndexOf("Group name, part 1") == -1) ? false : true;
            itIsGroupPart2 = (import.IndexOf("Group name, part 2") == -1) ? false : true;
            itIsGroupPart3 = (import.IndexOf("Group name, part 3") == -1) ? false : true;

            itIsSubGroupPart1 = (import.IndexOf("SubGroups Name, part 1") == -1) ? false : true;
            itIsSubGroupPart2 = (import.IndexOf("SubGroups Name, part 2") == -1) ? false : true;
            itIsSubGroupPart3 = (import.IndexOf("SubGroups Name, part 3") == -1) ? false : true;

            itIsAccountPart1 = (import.IndexOf("Account Name, part 1") == -1) ? false : true;
            itIsAccountPart2 = (import.IndexOf("Account Name, part 2") == -1) ? false : true;
            itIsAccountPart3 = (import.IndexOf("Account Name, part 3") == -1) ? false : true;

            itIsPortfolioCode = (import.IndexOf("Client Portfolio Code") == -1) ? false : true;

            // The table, column and type are nested under a "database" child element.
            node = xmlDesc.SelectSingleNode("database/table");
            this.databaseTable = node.InnerText;

            node = xmlDesc.SelectSingleNode("database/column");
            this.column = node.InnerText;

            node = xmlDesc.SelectSingleNode("database/type");
            this.type = node.InnerText;


        }
    }
}
