/*
 * Holds statement lines for display: each line keeps its title, date and value response rows, and
 * formatting flags. A document groups lines into quarterly and annual sets keyed by line index.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DorteRo.Financials.Statements {
    public class StatmentLineDataContainer {
        public int index;
        public string title = string.Empty;
        public DataRow[] responseDate = null;
        public DataRow[] responseValue = null;
        public string dataName = string.Empty;
        public string type = string.Empty;
        public string format = string.Empty;
        public bool baseForCommonSize = false;
        public bool DoTTMAverage = false;
        public bool PerShareCalculate = false;
        public bool ItIsMillions = false;
        public bool typeOfFontIsBold = false;
    }

    public class StatmentDocumentDataContainer {
        public string name = string.Empty;
        public string subTitleChangeA = string.Empty;
        public string subTitleCommonSizeA = string.Empty;
        public string subTitleChangeQ = string.Empty;
        public string subTitleCommonSizeQ = string.Empty;
        
        /// <summary>
        /// A SortedDictionary keyed by line index, so lines enumerate in ascending index order.
        /// Adding a line whose index is already present throws ArgumentException.
        /// </summary>
        public SortedDictionary<int, StatmentLineDataContainer> dataQ = new SortedDictionary<int, StatmentLineDataContainer>();
        public SortedDictionary<int, StatmentLineDataContainer> dataA = new SortedDictionary<int, StatmentLineDataContainer>();

        /// <summary>
        /// Clears both sets so the document can be refilled without duplicate-key failures.
        /// </summary>
        public void Init() {
            dataA.Clear();
            dataQ.Clear();
        }

        public void AddQInfo(StatmentLineDataContainer lineData) {
            dataQ.Add(lineData.index, lineData);
        }

        public void AddAInfo(StatmentLineDataContainer lineData) {
            dataA.Add(lineData.index, lineData);
        }
    }
}
