/*
 * Holds the settings for one action element as public fields with defaults and converts them to
 * and from a flat XML string. The full constructor copies every argument and may move the
 * layoutDescription path under ConstantsHolder.userRootDir. AsString writes one child element per
 * field under an ActionDescription root, and FromString reads them back by name onto a default
 * instance. Clone chains the two, so a copy keeps only what survives that round trip. Three fields
 * (title, internalParameter, layoutDescription) swap "&" for the word "ampersand" on write and
 * back on read, so writer and reader must stay paired.
 */
using System;
using System.Text;
using DorteRo.Constants;
using System.Xml;
using DorteRo.Properties;

namespace DorteRo
{
	[System.Serializable]
	public class ActionDescription
	{public	enum	ExternalParametersPanelType {Ticker,TickerList};
		public	enum	TypeOfView {Grid, WebBrowser, Panel};
		public	string	elementInd				=	"000";	
		public	string	executeElementInd		=	"000";	
		public	string	title					=	"";
		public	string	internalParameter		=	"";
		public	string	keyOfHolder				=	"Panel";
		public	string	keyOfContextPresentation=	"Ticker";
		public	string	initStateKey			=	"";
		public	string	keyOfFormat				=	"";
		public	string	path					=	"";		
		public	string	parentInd				=	"000";	
		public	string	groupName				=	"";	
		public	string	hiddenElement			=	"0";
		public	string	mainGUID				=	"";
		public	string	layoutDescription		=	"";
		public	string	kind					=	"ITEM";
		public	string	exportToExcel			=	"1";
		public	string	useInReport				=	"0";
		public	string	mainChartScale			=	"LINEAR";

		public	bool	activeForCompany		=	true;
		public	double	mainChartMin			=	0;
		public	double	mainChartMax			=	0;

		public	bool	activeForETF			=	false;
		public	bool	activeForMF				=	false;
		public	string	useInChartBook			=	"0";
		public  bool    activeForComposite      =   false;
		public	bool	median					=	false;
		public	bool	mean					=	false;
		public	bool	regression				=	false;
		

		/// <summary>
		/// Starting point for FromString: any element missing from the XML keeps the field
		/// initializer value declared above.
		/// </summary>
		public ActionDescription()
		{
		}//public ActionDescription()

		/// <summary>
		/// Every string argument goes through string.Copy, which throws ArgumentNullException on
		/// null, so callers must pass non-null strings; booleans and doubles are assigned directly.
		/// </summary>
		public ActionDescription(	string in_elementInd
									, string in_executeElementInd
									, string in_title
									, string in_keyOfHolder
									, string in_initStateKey
									, string in_keyOfContextPresentation
									, string in_internalParameter
									, string in_keyOfFormat
									, string in_path
									, string in_parentInd
									, string in_groupName
									, string in_hiddenElement
									, string in_mainGUID
									, string in_layoutDescription
									, string in_kind
									, string in_exportToExcel
									, string in_useInReport
									, string in_mainChartScale
									, double in_mainChartMin
									, double in_mainChartMax
									, bool in_activeForETF
									, bool in_activeForMF
                                    , bool in_activeForComposite
									, bool in_activeForCompany
									, string in_useInChartBook
                                    , bool in_median
                                    , bool in_mean
                                    , bool in_regression
									)
		{ 
			elementInd				=	string.Copy(in_elementInd);
			title					=	string.Copy(in_title);
			executeElementInd		=	string.Copy(in_executeElementInd);
			internalParameter		=	string.Copy(in_internalParameter);
			keyOfContextPresentation=	string.Copy(in_keyOfContextPresentation);
			keyOfHolder				=	string.Copy(in_keyOfHolder);
			initStateKey			=	string.Copy(in_initStateKey);
			keyOfFormat				=	string.Copy(in_keyOfFormat);
			path					=	string.Copy(in_path);
			parentInd				=	string.Copy(in_parentInd);
			groupName				=	string.Copy(in_groupName);
			hiddenElement			=	string.Copy(in_hiddenElement);
			mainGUID				=	string.Copy(in_mainGUID);
			layoutDescription		=	string.Copy(in_layoutDescription);
			kind					=	string.Copy(in_kind);
			exportToExcel			=	string.Copy(in_exportToExcel);
			useInReport				=	string.Copy(in_useInReport);
			useInChartBook			=	string.Copy(in_useInChartBook);

            median                  =   in_median;
            mean                    =   in_mean;
            regression              =   in_regression;
			mainChartScale			=	string.Copy(in_mainChartScale);
			mainChartMin			=	in_mainChartMin;
			mainChartMax			=	in_mainChartMax;

			// Paths of six characters or fewer are left as given; the search for a backslash
			// starts at index 6.
			if(layoutDescription.Length	>	6)
			{	int	i						=	layoutDescription.IndexOf('\\', 6);
				// The prefix is replaced only when a backslash is found at or after index 6, the
				// path does not begin with the sharing area's SharedCustomViews folder, and
				// userRootDir does not already appear anywhere in it (case-insensitive). Example:
				// "D:\OldRoot\Views\a.xml" finds i = 10, so the result is userRootDir +
				// "\Views\a.xml".
				if(i !=	-1	&&	layoutDescription.IndexOf(Settings.Default.DirectotyOfSharingArea + "\\SharedCustomViews") != 0	&&	layoutDescription.IndexOf(ConstantsHolder.userRootDir, System.StringComparison.OrdinalIgnoreCase)	<	0)
				{	layoutDescription	=	ConstantsHolder.userRootDir + layoutDescription.Substring(i);
				}
			}//if(layoutDescription.Length > 6)

			activeForETF			=	in_activeForETF;
			activeForMF				=	in_activeForMF;
			activeForComposite		=	in_activeForComposite;
			activeForCompany		=	in_activeForCompany;

		}//ctor
		/// <summary>
		/// Copies through AsString and FromString, so the copy gets the serializer's rules:
		/// mainChartMin and mainChartMax are rounded to two decimals, and the constructor's layout
		/// path rewrite is not applied again. If parsing fails, the copy is a default instance.
		/// </summary>
		public ActionDescription Clone()
		{
				return					FromString(this.AsString());
		}//Clone(...)
		
		
		// Only '&' and '<' are escaped: other text is written as before, so stored descriptions keep their form.
		private static string Escape(string value)
		{
			return (value == null) ? null : value.Replace("&", "&amp;").Replace("<", "&lt;");
		}

		/// <summary>
		/// Builds the XML by string concatenation rather than an XmlWriter, and writes the fields
		/// in a fixed order. FromString looks each element up by name, so the order itself does not
		/// matter when reading. A null string field passes through Escape as null, and AppendFormat
		/// writes it as empty text.
		/// </summary>
		public string AsString()
		{
			StringBuilder retVal = new StringBuilder();
			retVal.Append("<ActionDescription>");
			retVal.AppendFormat("<elementInd>{0}</elementInd>", Escape(elementInd));
			retVal.AppendFormat("<executeElementInd>{0}</executeElementInd>", Escape(executeElementInd));
			// "&" is turned into the word "ampersand" before Escape runs, so these three fields
			// never contain "&amp;". FromString reverses the substitution after reading the text.
			// The same applies to internalParameter and layoutDescription below.
			retVal.AppendFormat("<title>{0}</title>", Escape(title.Replace("&", "ampersand")));
			retVal.AppendFormat("<keyOfHolder>{0}</keyOfHolder>", Escape(keyOfHolder));
			retVal.AppendFormat("<initStateKey>{0}</initStateKey>", Escape(initStateKey));
			retVal.AppendFormat("<keyOfContextPresentation>{0}</keyOfContextPresentation>", Escape(keyOfContextPresentation));
			retVal.AppendFormat("<internalParameter>{0}</internalParameter>", Escape(internalParameter.Replace("&", "ampersand")));
			retVal.AppendFormat("<keyOfFormat>{0}</keyOfFormat>", Escape(keyOfFormat));
			retVal.AppendFormat("<path>{0}</path>", Escape(path));
			retVal.AppendFormat("<parentInd>{0}</parentInd>", Escape(parentInd));
			retVal.AppendFormat("<groupName>{0}</groupName>", Escape(groupName));
			retVal.AppendFormat("<hiddenElement>{0}</hiddenElement>", Escape(hiddenElement));
			retVal.AppendFormat("<mainGUID>{0}</mainGUID>", Escape(mainGUID));
			retVal.AppendFormat("<layoutDescription>{0}</layoutDescription>", Escape(layoutDescription.Replace("&", "ampersand")));
			retVal.AppendFormat("<kind>{0}</kind>", Escape(kind));
			retVal.AppendFormat("<exportToExcel>{0}</exportToExcel>", Escape(exportToExcel));
			retVal.AppendFormat("<useInReport>{0}</useInReport>", Escape(useInReport));
			retVal.AppendFormat("<mainChartScale>{0}</mainChartScale>", Escape(mainChartScale));
			// "F2" with the invariant culture always writes a dot as the decimal separator and
			// exactly two decimals, for example 12.345 becomes "12.35" (banker's rounding does not
			// apply to this format). This matches the invariant-culture parse in FromString.
			retVal.AppendFormat("<mainChartMin>{0}</mainChartMin>", mainChartMin.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
			retVal.AppendFormat("<mainChartMax>{0}</mainChartMax>", mainChartMax.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
			// Boolean.ToString writes "True" or "False". Convert.ToBoolean accepts either in any
			// letter case when reading.
			retVal.AppendFormat("<activeForETF>{0}</activeForETF>", activeForETF.ToString());
			retVal.AppendFormat("<activeForMF>{0}</activeForMF>", activeForMF.ToString());
			retVal.AppendFormat("<activeForComposite>{0}</activeForComposite>", activeForComposite.ToString());

            retVal.AppendFormat("<activeForCompany>{0}</activeForCompany>", activeForCompany.ToString());
			retVal.AppendFormat("<useInChartBook>{0}</useInChartBook>", Escape(useInChartBook));
			retVal.AppendFormat("<median>{0}</median>", median.ToString());
			retVal.AppendFormat("<mean>{0}</mean>", mean.ToString());
			retVal.AppendFormat("<regression>{0}</regression>", regression.ToString());
			retVal.Append("</ActionDescription>");
			return retVal.ToString();
		}
		/// <summary>
		/// Never throws. Any failure (malformed XML, an unparsable number or boolean) yields a
		/// fresh default instance. Elements that are absent leave the default field value, so older
		/// strings without newer fields still load.
		/// </summary>
		public static ActionDescription FromString(string description)
		{
			ActionDescription	retVal = new ActionDescription();
			try
			{
				XmlDocument  doc = new XmlDocument();
				// LoadXml throws XmlException on an empty or malformed string; the catch below
				// turns that into a default instance.
				doc.LoadXml(description);
				
				// The path is resolved from the document node, so the root element must be named
				// ActionDescription or every lookup returns null. InnerText decodes the "&amp;"
				// and "&lt;" that Escape wrote.
				XmlNode		node = doc.SelectSingleNode("ActionDescription" + "/elementInd");
				if (node != null)
					retVal.elementInd = node.InnerText;
                
				node = doc.SelectSingleNode("ActionDescription" + "/executeElementInd");
				if (node != null)
					retVal.executeElementInd = node.InnerText;
                
				node = doc.SelectSingleNode("ActionDescription" + "/title");
				if (node != null)
					retVal.title = node.InnerText.Replace("ampersand", "&");
				
				node = doc.SelectSingleNode("ActionDescription" + "/keyOfHolder");
				if (node != null)
					retVal.keyOfHolder = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/initStateKey");
				if (node != null)
					retVal.initStateKey = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/keyOfContextPresentation");
				if (node != null)
					retVal.keyOfContextPresentation = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/internalParameter");
				if (node != null)
					retVal.internalParameter = node.InnerText.Replace("ampersand", "&");
				
				node = doc.SelectSingleNode("ActionDescription" + "/keyOfFormat");
				if (node != null)
					retVal.keyOfFormat = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/path");
				if (node != null)
					retVal.path = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/parentInd");
				if (node != null)
					retVal.parentInd = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/groupName");
				if (node != null)
					retVal.groupName = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/hiddenElement");
				if (node != null)
					retVal.hiddenElement = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/mainGUID");
				if (node != null)
					retVal.mainGUID	= node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/layoutDescription");
				if (node != null)
					retVal.layoutDescription = node.InnerText.Replace("ampersand", "&");
				
				node = doc.SelectSingleNode("ActionDescription" + "/kind");
				if (node != null)
					retVal.kind = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/exportToExcel");
				if (node != null)
					retVal.exportToExcel = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/useInReport");
				if (node != null)
					retVal.useInReport = node.InnerText;

				node = doc.SelectSingleNode("ActionDescription" + "/useInChartBook");
				if (node != null)
					retVal.useInChartBook = node.InnerText;
				
				node = doc.SelectSingleNode("ActionDescription" + "/mainChartScale");
				if (node != null)
					retVal.mainChartScale = node.InnerText;

				// The invariant culture matches the "F2" output, so a value such as "12.35" parses
				// correctly on machines whose locale uses a comma separator.
				node = doc.SelectSingleNode("ActionDescription" + "/mainChartMin");
				if (node != null)
					retVal.mainChartMin = Convert.ToDouble(node.InnerText, System.Globalization.CultureInfo.InvariantCulture);

				node = doc.SelectSingleNode("ActionDescription" + "/mainChartMax");
				if (node != null)
					retVal.mainChartMax = Convert.ToDouble(node.InnerText, System.Globalization.CultureInfo.InvariantCulture);

				node = doc.SelectSingleNode("ActionDescription" + "/activeForETF");
				// Throws FormatException for text other than "True" or "False" (case-insensitive);
				// that exception is caught below.
				if (node != null)
					retVal.activeForETF = Convert.ToBoolean(node.InnerText);

				node = doc.SelectSingleNode("ActionDescription" + "/activeForMF");
				if (node != null)
					retVal.activeForMF = Convert.ToBoolean(node.InnerText);

				node = doc.SelectSingleNode("ActionDescription" + "/activeForComposite");
				if (node != null)
					retVal.activeForComposite = Convert.ToBoolean(node.InnerText);

				node = doc.SelectSingleNode("ActionDescription" + "/activeForCompany");
				if (node != null)
					retVal.activeForCompany = Convert.ToBoolean(node.InnerText);
			
				node = doc.SelectSingleNode("ActionDescription" + "/median");
				if (node != null)
					retVal.median = Convert.ToBoolean(node.InnerText);

				node = doc.SelectSingleNode("ActionDescription" + "/mean");
				if (node != null)
					retVal.mean = Convert.ToBoolean(node.InnerText);

				node = doc.SelectSingleNode("ActionDescription" + "/regression");
				if (node != null)
					retVal.regression = Convert.ToBoolean(node.InnerText);

			}
			catch(Exception)
			{
				// Returns a new instance rather than retVal, so fields that were parsed
				// successfully before the failing element are discarded too.
				return new ActionDescription();
			}
			return retVal;
		}//public static ActionDescription FromString(string description)

		
	}//public class ActionDescription
}
