/*
 * Nests the InternalState enum inside the partial TickerListManager form class.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace SolbeTix.GUI
{
	public partial class TickerListManager : Form
	{
		/// <summary>
		/// Underlying int values follow declaration order: editOld is 0 and viewOld is 3.
		/// </summary>
		public enum InternalState { editOld, createNew, viewEditConsolidate, viewOld};
	}
}
