/*
 * Loads an XML resource embedded in the executing assembly and returns it as text, re-serialized
 * by XmlDocument.
 */
using System.Xml;

namespace SolbeTix.Navigation
{
	/// <summary>
	/// Reads the embedded report-class navigation description.
	/// </summary>
	public sealed class NavigationConfigReader
	{
		public NavigationConfigReader()
		{}

		public string GetNavigationDescription()
		{
			XmlDocument xmldoc = new XmlDocument();
			System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Returns null when no embedded resource has exactly this name.
			System.IO.Stream configstream = _assembly.GetManifestResourceStream("SolbeTix.Navigation.ReportClassNavigation.xml");
			xmldoc.Load(configstream);
			return xmldoc.OuterXml;
		}
	}
}
