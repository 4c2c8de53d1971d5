/*
 * Reads the embedded Navigation.xml resource from the running assembly and returns the whole
 * document as an XML string.
 */
using System.Xml;

namespace DorteRo
{
	public sealed class NavigationConfigReader
	{
		public NavigationConfigReader()
		{}


		public string GetNavigationDescription()
		{
			XmlDocument xmldoc = new XmlDocument();
			System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream configstream = _assembly.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xml");
			xmldoc.Load(configstream);			
			return xmldoc.OuterXml;
		}
	}
}
