// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Utils (OLE-date conversion, date steps) and the namespaces the suite imports.
using System;

namespace Steema.TeeChart
{
	public static class Utils
	{
		public static double DateTime(System.DateTime value) { return value.ToOADate(); }
		public static System.DateTime DateTime(double value) { return System.DateTime.FromOADate(value); }
		public static string DateTimeToStr(double value) { return System.DateTime.FromOADate(value).ToString(); }
		public static int Round(float value) { return (int)Math.Round(value); }

		/// <summary>Length of a date step in days.</summary>
		public static double GetDateTimeStep(DateTimeSteps step)
		{
			switch (step)
			{
				case DateTimeSteps.OneMillisecond: return 1.0 / 86400000;
				case DateTimeSteps.OneSecond: return 1.0 / 86400;
				case DateTimeSteps.FiveSeconds: return 5.0 / 86400;
				case DateTimeSteps.TenSeconds: return 10.0 / 86400;
				case DateTimeSteps.FifteenSeconds: return 15.0 / 86400;
				case DateTimeSteps.ThirtySeconds: return 30.0 / 86400;
				case DateTimeSteps.OneMinute: return 1.0 / 1440;
				case DateTimeSteps.FiveMinutes: return 5.0 / 1440;
				case DateTimeSteps.TenMinutes: return 10.0 / 1440;
				case DateTimeSteps.FifteenMinutes: return 15.0 / 1440;
				case DateTimeSteps.ThirtyMinutes: return 30.0 / 1440;
				case DateTimeSteps.OneHour: return 1.0 / 24;
				case DateTimeSteps.TwoHours: return 2.0 / 24;
				case DateTimeSteps.SixHours: return 6.0 / 24;
				case DateTimeSteps.TwelveHours: return 0.5;
				case DateTimeSteps.OneDay: return 1;
				case DateTimeSteps.TwoDays: return 2;
				case DateTimeSteps.ThreeDays: return 3;
				case DateTimeSteps.OneWeek: return 7;
				case DateTimeSteps.HalfMonth: return 15;
				case DateTimeSteps.OneMonth: return 30;
				case DateTimeSteps.TwoMonths: return 61;
				case DateTimeSteps.ThreeMonths: return 91;
				case DateTimeSteps.FourMonths: return 122;
				case DateTimeSteps.SixMonths: return 182;
				case DateTimeSteps.OneYear: return 365;
				default: return 0;
			}
		}
	}
}

// Namespaces the suite imports with a using directive; each needs one type to exist.
namespace Steema.TeeChart.WinForms { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Editors { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Editors.ChartControls { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Printing { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Palettes { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Layout { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Animation { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Edit { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.Common { internal static class NamespaceMarker { } }
namespace Steema.TeeChart.VectorColor { internal static class NamespaceMarker { } }

namespace Steema.TeeChart
{
	/// <summary>Named by a using alias in the suite.</summary>
	public static class Constants { }

	/// <summary>Named by a using alias in the suite.</summary>
	public class TeeFont : Drawing.ChartFont { }

	/// <summary>Named by a using alias in the suite.</summary>
	public class AngularAxis : Axis { }
}
