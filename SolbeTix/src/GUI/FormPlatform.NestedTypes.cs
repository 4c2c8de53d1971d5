/*
 * Declares nested types for FormPlatform: a delegate that takes FileSystemEventArgs, and an enum
 * of three modes numbered explicitly from 0 to 2.
 */
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using FarPoint.Win.Spread.CellType;



namespace SolbeTix.GUI
{
	public partial class FormPlatform : Form
	{
		public delegate void ExecuteZLinkRequest(FileSystemEventArgs e);

		public enum BELRIVEXMode
		{
			belrivexExe = 0,
			belrivexEditReport = 1,
			belrivexNewReport = 2,
		}
	}
}
