// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.CalcEngine, FarPoint.Excel and the namespaces the code only names in using directives.
namespace FarPoint.CalcEngine
{
	/// <summary>An error value a cell can hold, shown as its Excel text.</summary>
	[System.Serializable]
	public sealed class CalcError
	{
		public static readonly CalcError Name = new CalcError("#NAME?");
		public static readonly CalcError NotAvailable = new CalcError("#N/A");

		private readonly string text;
		private CalcError(string text) { this.text = text; }
		public override string ToString() { return text; }
	}
}

namespace FarPoint.Excel
{
	[System.Flags]
	public enum ExcelSaveFlags { NoFlagsSet = 0, SaveCustomColumnHeaders = 2, DataOnly = 4 }
}

namespace FarPoint.Win.Spread.UndoRedo { internal sealed class NamespaceMarker { } }
namespace FarPoint.Win.Spread.RichText { internal sealed class NamespaceMarker { } }
namespace FarPoint.Win.Spread.DrawingSpace { internal sealed class NamespaceMarker { } }
namespace FarPoint.Win.Spread.Design { internal sealed class NamespaceMarker { } }
namespace FarPoint.Win.Spread.Chart { internal sealed class NamespaceMarker { } }
namespace FarPoint.Util.Function { internal sealed class NamespaceMarker { } }
namespace FarPoint.Calculator { internal sealed class NamespaceMarker { } }
namespace FarPoint.Calculate { internal sealed class NamespaceMarker { } }
