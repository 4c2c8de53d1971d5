/*
 * Defines the grouping choices a report can use, and loads the security-type tables those
 * groupings rely on. Each GroupBy turns a short code or a display name into an index into two
 * parallel static arrays. GetSectors and GetSectorName switch on that index to pick a sector table
 * and a naming function. Init picks the custom or default config, and OpenFile passes its root to
 * CreateFromXMLTypes, which refills the static type arrays, the SectorDescr tables and the two
 * mapping lists. GetSectorDescr then searches those tables in a fixed order to describe one group.
 */
using System;

#region Namespaces

using System.Collections;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;

#endregion

namespace PMReports
{
	/// <summary>
	/// GroupBy type to use in report.
	/// </summary>
	public class GroupBy
	{
		#region Private Members

		/// <summary>
		/// Position in GroupCodes and GroupNames. The switch cases in GetSectors and GetSectorName
		/// depend on it, so the arrays' order cannot change without updating them.
		/// </summary>
		private int Id;
		/// <summary>
		/// Set only by the two-argument constructor. It affects ToString only; equality ignores it.
		/// </summary>
		private bool RA;
		private const string XSECT_CODE = "XSECT";
		private const string XIND_CODE = "XIND";
		private const string MIND_CODE = "MIND";
		private const string GSECT_CODE = "GSECT";
		private const string RSECT_CODE = "RSECT";
		private const string ALLH_CODE = "ALLH";
		private const string ALLS_CODE = "ALLS";
		private const string SB_VERLESS3_CODE = "SB";
		private const string SB_RUSS_CODE = "SBR";
		private const string SB_X_CODE = "SBX";
		private const string STC_CODE = "STC"; 
		private const string AC_CODE = "AC"; 
		private const string ACGS_CODE = "ACGS";
		private const string ACRS_CODE = "ACRS";
		private const string ACXS_CODE = "ACXS";

		#endregion

		#region Static Members

		/// <summary>
		/// Set to true by Init when the custom config file exists and is loaded in place of the
		/// default.
		/// </summary>
		public static bool CustomTypes = false;
		
        /// <summary>
        /// Parallel to GroupNames: entry i of each describes the same grouping, and both hold 17
        /// entries. These arrays must stay above the static instances below. Static initializers
        /// run in text order, so moving them lower would make the constructor's FindIndex read a
        /// null array while the type initializes.
        /// </summary>
        private static string[] GroupCodes = new string[] { "None", "XSECT", "XIND", "MIND", "RSECT", "GSECT", "", "SB", "STC", "AC", "ALLH", "ALLS", "ACGS", "ACRS", "ACXS", "SBR", "SBX" };
        private static string[] GroupNames = new string[] { "None", "Economic Sectors (16) - 100% Equity", "Zacks Sub-Industries (200+)", "Zacks Industries (60)", "Russell Global Sectors (9) - 100% Equity", "Global Sectors (11) - 100% Equity", "I-Shares Sectors", "Security Blend", "Security Type Codes", "Asset Classes", "All Holdings", "All Equities", "Asset Classes with Global Sectors", "Asset Classes with Russell Sectors", "Asset Classes with Economic Sectors", "Security Blend (Russell)", "Security Blend (XSECT)" };

		/// <summary>
		/// Shared instances for comparison. Because == compares Code, a GroupBy built anywhere from
		/// "GSECT" or its display name also equals GSECT.
		/// </summary>
		public static readonly GroupBy GSECT = new GroupBy("GSECT");
		public static readonly GroupBy XSECT = new GroupBy("XSECT");

		public static readonly GroupBy GSECT_RA = new GroupBy("GSECT", true);
		public static readonly GroupBy XSECT_RA = new GroupBy("XSECT", true);
		public static readonly GroupBy RSECT_RA = new GroupBy("RSECT", true);

		public static readonly GroupBy ALLH = new GroupBy("ALLH");
		public static readonly GroupBy ALLS = new GroupBy("ALLS");

		public static readonly GroupBy SB_VERLESS3 = new GroupBy("SB");
		public static readonly GroupBy SBR = new GroupBy("SBR");
		public static readonly GroupBy SBX = new GroupBy("SBX");

		public static readonly GroupBy STC = new GroupBy("STC");
		public static readonly GroupBy AC = new GroupBy("AC");

		public static readonly GroupBy ACGS = new GroupBy("ACGS");
		public static readonly GroupBy ACRS = new GroupBy("ACRS");
		public static readonly GroupBy ACXS = new GroupBy("ACXS");

		public static readonly GroupBy RSECT = new GroupBy("RSECT");

		public bool DorveraSectors { get { return this == GSECT || this == XSECT || this == RSECT; } }
		public bool IsACGRXS() { return this == ACGS || this == ACRS || this == ACXS; }
		public bool IsSecBlend() { return this == SB_VERLESS3 || this == SBR || this == SBX; }

		/// <summary>
		/// Keys are matched case-insensitively, so "STOCKS" and "stocks" are the same entry.
		/// CreateFromXMLTypes checks ContainsKey before Add because a second Add of an equal key
		/// would throw.
		/// </summary>
		public static readonly SortedList DORVERA_TO_ADVENT_CONVERSION = new SortedList(new CaseInsensitiveComparer());

		/// <summary>
		/// Maps a security type code to its asset-class text. GetSectorName reads it for Id 9 (AC).
		/// </summary>
		public static readonly SortedList SEC_TYPE_ASSETS = new SortedList(new CaseInsensitiveComparer());

		/// <summary>
		/// False for STC, AC and the three AC* groupings. True for every other code, including
		/// None.
		/// </summary>
		public bool IncludeJustDorveraType { get { return this != STC && this != AC && this != ACGS && this != ACRS && this != ACXS; } }

		/// <summary>
		/// Type codes in the order they appear in the config. WriteXmlTypes uses this order to
		/// write codes back out.
		/// </summary>
		public static readonly ArrayList ADV_ORDER = new ArrayList();

		#endregion

		#region Advent Types Ordering

		internal static readonly TypeDescr DORVERA_STOCK = new TypeDescr("STOCKS", "STOCKS", "COMMON STOCK", "Equities");
		internal static readonly TypeDescr DORVERA_ETF = new TypeDescr("ETF", "ETF", "Exchange-Traded Fund", "ETF");
		internal static readonly TypeDescr DORVERA_MF = new TypeDescr("MF", "MF", "Mutual Fund", "MF");
		/// <summary>
		/// The Name here is "Custom" while the second value is "UNCLASSIFIED". The mapping loop
		/// compares codes against Name.
		/// </summary>
		internal static readonly TypeDescr DORVERA_UNCLASSIFIED = new TypeDescr("Custom", "UNCLASSIFIED", "UNCLASSIFIED", "Unclass");
		internal static readonly TypeDescr DORVERA_CASH = new TypeDescr("Cash", "Cash", "CASH & EQUIVALENTS", "Cash");
		internal static readonly TypeDescr DORVERA_ALL_HOLDINGS = new TypeDescr("PORTFOLIO", "PORTFOLIO", "ALL HOLDINGS", "Holdings");
		/// <summary>
		/// Not readonly, unlike the entries above. A mapping can replace EQUITIES and OTHER, which
		/// changes the names GetSectorDescr tests.
		/// </summary>
		internal static TypeDescr EQUITIES = new TypeDescr("Equities", "", "EQUITIES", "Equities");
		internal static TypeDescr FIXED_INCOME = new TypeDescr("Fixed Income", "", "Fixed Income", "FI");
		internal static TypeDescr OTHER = new TypeDescr("Other", "", "Other", "Other");

		/// <summary>
		/// Defaults used until CreateFromXMLTypes replaces the array with the types listed in the
		/// config.
		/// </summary>
		internal static TypeDescr[] DORVERA_TYPES = new TypeDescr[] { DORVERA_STOCK, DORVERA_ETF, DORVERA_MF, DORVERA_UNCLASSIFIED, DORVERA_CASH };
		
		/// <summary>
		/// Both stay null until a config loads successfully. Init uses ADV7_TYPES being non-null as
		/// its "already loaded" flag.
		/// </summary>
		internal static TypeDescr[] ADV27_TYPES = null;
		internal static TypeDescr[] ADV7_TYPES = null;

		#endregion

		#region Private Methods


		/// <summary>
		/// Maps derived groupings to the sector code that is actually requested. SB, STC, AC, ALLH,
		/// ALLS and ACGS give "GSECT"; ACRS gives "RSECT"; ACXS gives "XSECT". All others,
		/// including SBR and SBX, return their own code.
		/// </summary>
		public string CodeForRequest
		{
			get
			{
				if (Code == SB_VERLESS3_CODE || Code == STC_CODE || Code == AC_CODE || Code == ALLH_CODE || Code == ALLS_CODE || Code == ACGS_CODE)
                    return GSECT_CODE;
				if (Code == ACRS_CODE) return (RSECT_CODE);
				if (Code == ACXS_CODE) return (XSECT_CODE);

				return Code;
			}
		}

		#endregion

		#region Static Methods

		public static void Init()
		{
			// Runs once per successful load. If the file is missing or parsing throws, ADV7_TYPES
			// stays null and the next call tries again.
			if (ADV7_TYPES != null) return;

			CommonFunctions.GetCommandDir();

			SectorDescr.Init();
			string sTypesConfig = CommonFunctions.commandDir + "\\SecurityTypes.config";
			string customTypes = CommonFunctions.commandDir + "\\SecurityTypesCustom.config";

			// The custom file wins whenever it exists. The default file is then not read at all.
			if (System.IO.File.Exists(customTypes))
			{
				sTypesConfig = customTypes;

				CustomTypes = true;
			}
			OpenFile(sTypesConfig);
		}

		public SectorDescr GetSectorDescr(TypeDescr tdesc, int nIndex)
		{
			return GetSectorDescr(tdesc.Name, nIndex);
		}

		public SectorDescr GetSectorDescr(string sGroup, int nIndex)
		{
			return GetSectorDescr(sGroup, "", nIndex);
		}

		public SectorDescr GetSectorDescr(TypeDescr tdesc, string sAddition, int nIndex)
		{
			return GetSectorDescr(tdesc.Name, sAddition, nIndex);
		}

		/// <summary>
		/// Picks the sector table by Id. For example, XSECT (1) and ACXS (14) share ZES_SD, and
		/// RSECT (4) and ACRS (13) share RGS_SD. XIND, MIND and None give null. GSECT, SB, ALLH,
		/// ALLS, ACGS, SBR and SBX fall to ZGS_SD.
		/// </summary>
		public SortedList GetSectors()
		{
			switch (Id)
			{
				case 0: return null;
				case 1:
				case 14: return SectorDescr.ZES_SD;
				case 2: return null;
				case 3: return null;
				case 4:
				case 13: return SectorDescr.RGS_SD;
				case 8: return SectorDescr.ADV_SD;
				case 9: return SectorDescr.ADVENT_TYPES_SD;
				default: return SectorDescr.ZGS_SD;
			}
		}

		/// <summary>
		/// Uses the same Id grouping as GetSectors. For STC (8) and AC (9), an unknown code comes
		/// back unchanged rather than as an empty string.
		/// </summary>
		public string GetSectorName(string sGroup)
		{
			if (sGroup == "") return "";
			switch (Id)
			{
				case 0: return "";
				case 1:
				case 14: return CommonFunctions.GetXSectorName(sGroup);
				case 2: Name = "Zacks Industry Codes (1-200+)"; return CommonFunctions.GetXIndustryName(sGroup);
				case 3: return CommonFunctions.GetMIndustryName(sGroup);
				case 4:
				case 13: return CommonFunctions.GetRSectorName(sGroup);
				case 8:
					SectorDescr sd = SectorDescr.GetSectorDescrBySecTypeCode(sGroup);
					if (sd != null) return sd.SectorName;
					else return sGroup;
				case 9:
					if (SEC_TYPE_ASSETS.ContainsKey(sGroup))
						return SEC_TYPE_ASSETS[sGroup].ToString();
					else
						return sGroup;
				default: return CommonFunctions.GetGSectorName(sGroup);
			}
		}

		/// <summary>
		/// Tries the sources in order: codes ending in "us" go to ADV_SD, type names go to
		/// DORVERA_TYPES_SD, and the three class names go to ADVENT_TYPES_SD. After that it uses
		/// the grouping's own table, then its "Others" entry, and finally a lookup by type code.
		/// Any exception gives null.
		/// </summary>
		public SectorDescr GetSectorDescr(string sGroup, string sAddition, int nIndex)
		{
      SectorDescr sdescr = null;
			sGroup.ToUpper();

			try
			{
				// EndsWith here is case-sensitive and ordinal under the current culture, so only a
				// lowercase "us" suffix takes this path.
				if (sGroup.EndsWith("us"))
				{
					sdescr = new SectorDescr((SectorDescr)SectorDescr.ADV_SD[sGroup]);

					return sdescr;
				}

				for (int i = 0; i < DORVERA_TYPES.Length; i++)
				{
					if (sGroup == DORVERA_TYPES[i].Name)
					{
						sdescr = new SectorDescr((SectorDescr)SectorDescr.DORVERA_TYPES_SD[sGroup]);
						return sdescr;
					}
				}

				// Also requires the key in ADVENT_TYPES_SD, so a config lacking the class falls
				// through to the grouping's table.
				if ((sGroup == FIXED_INCOME.Name || sGroup == EQUITIES.Name || sGroup == OTHER.Name) &&
                                SectorDescr.ADVENT_TYPES_SD.ContainsKey(sGroup))
				{
					sdescr = new SectorDescr((SectorDescr)SectorDescr.ADVENT_TYPES_SD[sGroup]);
					return sdescr;
				}

				SortedList list = GetSectors();

				// XIND, MIND and None have no table, so they return null here.
				if (list == null)
                return sdescr;

				// Lets an unknown group share the table's catch-all "Others" description when the
				// table has one.
				if (list.Contains(sGroup))
					sdescr = new SectorDescr((SectorDescr)list[sGroup]);
				else if(list.Contains("Others"))
					sdescr = new SectorDescr((SectorDescr)list["Others"]);

				if(sdescr == null)
					sdescr = new SectorDescr(SectorDescr.GetSectorDescrBySecTypeCode(sGroup));

        return sdescr;
			}
			catch { return null; }
			finally
			{
				// This runs after the return value is chosen. The returned object is the same
				// instance, so the caller still receives the appended Abbr. Example: Abbr "Tech"
				// with sAddition " 2 " gives "Tech\n2", while "#Tech" gives "#Tech 2".
				if (sdescr != null && sAddition != "")
				{
					if (sdescr.Abbr.StartsWith("#"))
						sdescr.Abbr = sdescr.Abbr + " " + sAddition.Trim();
					else
						sdescr.Abbr = sdescr.Abbr + "\n" + sAddition.Trim();
				}
			}
		}

		/// <summary>
		/// Chains to the code/name constructor first, then marks the instance so ToString drops the
		/// equity suffix.
		/// </summary>
		public GroupBy(string sGroup, bool bRA):this(sGroup)
		{
			RA = bRA;
		}

		/// <summary>
		/// Field initializers run before the constructor body, so an unmatched input still leaves
		/// Name and Code as "None".
		/// </summary>
		private string Name = "None";
		public readonly string Code = "None";

		/// <summary>
		/// A string without a space is treated as a code, and one with a space as a display name.
		/// For example, "GSECT" gives Id 5 with Name "Global Sectors (11) - 100% Equity", and
		/// "Asset Classes" gives Id 9 with Code "AC". Anything unmatched becomes None with Id 0.
		/// </summary>
		public GroupBy(string sGroup)
		{
			if (sGroup == "None")
			{
				Id = 0;
				Name = "None";
				Code = "None";
			}

			// "None" also reaches this branch and matches index 0, so the block above does not
			// change the outcome.
			if (!sGroup.Contains(' '))
			{
				Code = sGroup;
				Id = FindIndex(GroupCodes, sGroup);
				if (Id != -1)
					Name = GroupNames[Id];
				else
				{
					Id = 0;
					Name = "None";
					Code = "None";
				}
			}
			else
			{
				Name = sGroup;
				Id = FindIndex(GroupNames, sGroup);
				if (Id != -1)
					Code = GroupCodes[Id];
				else
				{
					Id = 0;
					Name = "None";
					Code = "None";
				}
			}
		}

		/// <summary>
		/// Ordinal, case-sensitive match that returns the first hit or -1. "gsect" is therefore not
		/// found and becomes None.
		/// </summary>
		private int FindIndex(string[] arr, string s)
		{
			for (int i = 0; i < arr.Length; i++)
			{
				if (arr[i] == s)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// With RA set, "Global Sectors (11) - 100% Equity" displays as "Global Sectors (11)".
		/// Names without the suffix are unchanged.
		/// </summary>
		public override string ToString()
		{
			if (!RA)
				return Name;
			return Name.Replace(" - 100% Equity", "");
		}

		/// <summary>
		/// GetType must match exactly, so an instance of a derived type never equals a GroupBy
		/// here, even though == would compare only Code.
		/// </summary>
		public override bool Equals(object obj)
		{
			// If parameter is not a GroupBy return false:
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			// Return true if the fields match:
			return Code == ((GroupBy)obj).Code;
		}

		/// <summary>
		/// Equality compares Code only, so a grouping built with bRA true equals the plain one with
		/// the same code (GSECT_RA == GSECT). DorveraSectors and the other checks therefore hold for
		/// both.
		/// </summary>
		public static bool operator ==(GroupBy a, GroupBy b)
		{
			if (System.Object.ReferenceEquals(a, b))
			{
				return true;
			}

			if (((object)a == null) || ((object)b == null))
			{
				return false;
			}

			return a.Code == b.Code;
		}

		public static bool operator !=(GroupBy a, GroupBy b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Hashes Code alone, matching Equals, so GSECT and GSECT_RA fall into the same hash
		/// bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return Code.GetHashCode();
		}

		/// <summary>
		/// Writes the loaded tables back in the element and attribute layout that
		/// CreateFromXMLTypes reads: three SecurityType sections, then two Mapping sections. A type
		/// section only writes entries whose key is present in its SectorDescr table.
		/// </summary>
		private static bool WriteXmlTypes(string sTypesConfig)
		{
			XmlWriterSettings xws = new XmlWriterSettings();
			xws.Indent = true;
			XmlWriter writer = XmlWriter.Create(sTypesConfig, xws);
			// Open document 
			writer.WriteStartDocument();
			// Start a new node 
			writer.WriteStartElement("SecurityTypes");
			writer.WriteStartElement("SecurityType");
			writer.WriteAttributeString("Type", "Security Type Codes");
			SectorDescr nodesd;

			// Follows ADV_ORDER, so codes keep their config order. The "unclass" code is passed
			// true as the last argument.
			foreach (string sSecType in ADV_ORDER)
			{
				if (SectorDescr.ADV_SD.ContainsKey(sSecType))
				{
					nodesd = (SectorDescr)SectorDescr.ADV_SD[sSecType];
					nodesd.WriteXmlSectorDescr(writer, sSecType, sSecType == "unclass");
				}
			}

			writer.WriteEndElement();

			writer.WriteStartElement("SecurityType");
			writer.WriteAttributeString("Type", "Asset Classes");

			// Requires ADV7_TYPES to be loaded. If it is null, this foreach throws.
			foreach (TypeDescr td in ADV7_TYPES)
			{
				if (SectorDescr.ADVENT_TYPES_SD.ContainsKey(td.Name))
				{
					nodesd = (SectorDescr)SectorDescr.ADVENT_TYPES_SD[td.Name];
					nodesd.WriteXmlSectorDescr(writer, nodesd.Abbr, td.Unclass);
				}
			}

			writer.WriteEndElement();

			writer.WriteStartElement("SecurityType");
			writer.WriteAttributeString("Type", "Zacks Types");

			foreach (TypeDescr td in DORVERA_TYPES)
			{
				if (SectorDescr.DORVERA_TYPES_SD.ContainsKey(td.Name))
				{
					nodesd = (SectorDescr)SectorDescr.DORVERA_TYPES_SD[td.Name];
					nodesd.WriteXmlSectorDescr(writer, nodesd.Abbr, td.Unclass);
				}
			}

			writer.WriteEndElement();

			writer.WriteStartElement("Mapping");
			writer.WriteAttributeString("Type", "Security Type Codes to Asset Classes");
			foreach (string sSecType in ADV_ORDER)
			{
				if (SEC_TYPE_ASSETS.ContainsKey(sSecType))
				{
					writer.WriteStartElement("Map");
					writer.WriteAttributeString("Code", sSecType);
					writer.WriteAttributeString("Class", SEC_TYPE_ASSETS[sSecType].ToString());
					writer.WriteEndElement();
				}
			}
			writer.WriteEndElement();

			writer.WriteStartElement("Mapping");
			writer.WriteAttributeString("Type", "Zacks Types to Security Type Codes");
			foreach (DictionaryEntry de in DORVERA_TO_ADVENT_CONVERSION)
			{
				writer.WriteStartElement("Map");
				writer.WriteAttributeString("Code", de.Key.ToString());
				writer.WriteAttributeString("Class", de.Value.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteEndDocument();
			writer.Flush();
			writer.Close();
			writer = null;

			return true;
		}

		/// <summary>
		/// Shows an error box and returns false when the file is missing. Once the file is found,
		/// it returns true even if CreateFromXMLTypes reported failure.
		/// </summary>
		public static bool OpenFile(string sPath)
		{
			if (!System.IO.File.Exists(sPath))
			{
				System.Windows.Forms.MessageBox.Show("Cannot find file: " + sPath, "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			XmlReaderSettings xrs = new XmlReaderSettings();
			xrs.IgnoreWhitespace = true;
			xrs.IgnoreComments = true;

			XmlReader reader = XmlReader.Create(sPath, xrs);
			if (reader == null)
				return false;

			XmlDocument docTypes = new XmlDocument();
			docTypes.Load(reader);
			// Only the root element is passed on. CreateFromXMLTypes selects its SecurityType and
			// Mapping children.
			CreateFromXMLTypes(docTypes.DocumentElement);
			reader.Close();
			return true;
		}

		/// <summary>
		/// Rebuilds all type state from the config root. Each SecurityType section's Type attribute
		/// routes its Security entries into one table. Mapping sections then fill the two
		/// conversion lists. The three type arrays are replaced only when the whole parse succeeds.
		/// </summary>
		public static bool CreateFromXMLTypes(XmlNode nodeSecTypes)
		{
			if (nodeSecTypes == null) return true;

			XmlNodeList secTypes = nodeSecTypes.SelectNodes("SecurityType");
			SectorDescr sd = null;
			XmlAttribute attr;
			string sType;
			string sSecType = "";
			string sTo = "";
			string sCaption = "";
			bool fUnclassed = false;

			// These clears run before the try block. A failure partway through leaves these tables
			// empty or partly filled, while the old type arrays remain in place.
			ADV_ORDER.Clear();
			ArrayList adv27Types = new ArrayList();
			ArrayList adv7Types = new ArrayList();
			ArrayList dorveraTypes = new ArrayList();

			SectorDescr.DORVERA_TYPES_SD.Clear();
			SectorDescr.ADVENT_TYPES_SD.Clear();
			SectorDescr.ADV_SD.Clear();
			try
			{
				if (secTypes == null) return true;

				if (secTypes != null && secTypes.Count > 0)
				{
					foreach (XmlNode node in secTypes)
					{
						sType = "";
						attr = (XmlAttribute)node.Attributes.GetNamedItem("Type");
						if (attr != null)
							sType = attr.Value;

						XmlNodeList nodes = node.SelectNodes("Security");
						XmlNode xNode;

						for(int i = 0; i < nodes.Count; i++)
						{
							xNode = nodes[i];
							// Reads one Security element and returns, through the out values, its
							// code, target name, caption and unclassified flag. The section type
							// decides which of these values are used.
							sd = SectorDescr.CreateFromXML(xNode, out sSecType, out sTo, out sCaption, out fUnclassed);
							if (sType == "Security Type Codes")
							{
								// Only the codes section feeds ADV_ORDER. This is the order
								// WriteXmlTypes later writes back.
								ADV_ORDER.Add(sSecType);
								SectorDescr.AddSecTypeCode(sd, sSecType);
								adv27Types.Add(new TypeDescr(sSecType, sd.SectorName, sSecType,fUnclassed));
							}
							if (sType == "Asset Classes")
							{
								SectorDescr.AddAssetClasss(sd, sTo);
								adv7Types.Add(new TypeDescr(sTo, "", sd.SectorName, sSecType, fUnclassed));
							}
							if (sType == "Zacks Types")
							{
								SectorDescr.AddDorveraType(sd, sTo);
								dorveraTypes.Add(new TypeDescr(sTo, sCaption, sd.SectorName, sSecType, fUnclassed));
							}
						}
					}
				}

				// Cleared after the type sections are read. An exception in those sections
				// therefore leaves the previous mappings untouched.
				SEC_TYPE_ASSETS.Clear();
				DORVERA_TO_ADVENT_CONVERSION.Clear();
				// Start Conversion tables

				XmlNodeList mappings = nodeSecTypes.SelectNodes("Mapping");
				string sCode = "";
				string sClass = "";

				if (mappings != null && mappings.Count > 0)
				{
					foreach (XmlNode node in mappings)
					{
						sType = "";
						attr = (XmlAttribute)node.Attributes.GetNamedItem("Type");
						if (attr != null)
							sType = attr.Value;
						foreach (XmlNode xNode in node.SelectNodes("Map"))
						{
							attr = (XmlAttribute)xNode.Attributes.GetNamedItem("Code");
							if (attr != null)
								sCode = attr.Value;
							attr = (XmlAttribute)xNode.Attributes.GetNamedItem("Class");
							if (attr != null)
								sClass = attr.Value;

							if (sType == "Security Type Codes to Asset Classes")
							{
								// The first Map for a code wins. Later duplicates, including ones
								// that differ only in case, are ignored rather than throwing.
								if (!SEC_TYPE_ASSETS.ContainsKey(sCode))
									SEC_TYPE_ASSETS.Add(sCode, sClass);
							}
							else if (sType == "Zacks Types to Security Type Codes")
							{
								if (!DORVERA_TO_ADVENT_CONVERSION.ContainsKey(sCode))
									DORVERA_TO_ADVENT_CONVERSION.Add(sCode, sClass);
							}
							else if (sType == "Zacks Types to Asset Classes")
							{

								// Replaces EQUITIES when the code matches the stock type's Name.
								// For example, Class "Equity" makes EQUITIES.Name "Equity", and
								// GetSectorDescr then tests that value.
								if (sCode == DORVERA_STOCK.Name) EQUITIES = new TypeDescr(sClass, "", sClass.ToUpper(), sClass);
								if (sCode == DORVERA_UNCLASSIFIED.Name) OTHER = new TypeDescr(sClass, "", sClass, sClass);
							}
						}
					}
				}

				// End Conversion Tables

				ADV27_TYPES = new TypeDescr[adv27Types.Count];
				// Copies each list into a fixed array in the order the entries were read, so
				// config order carries through to the arrays.
				int nIndex = 0;
				foreach (TypeDescr td in adv27Types)
				{
					ADV27_TYPES[nIndex++] = td;
				}

				ADV7_TYPES = new TypeDescr[adv7Types.Count];
				nIndex = 0;
				foreach (TypeDescr td in adv7Types)
				{
					ADV7_TYPES[nIndex++] = td;
				}

				DORVERA_TYPES = new TypeDescr[dorveraTypes.Count];
				nIndex = 0;
				foreach (TypeDescr td in dorveraTypes)
				{
					DORVERA_TYPES[nIndex++] = td;
				}

				adv27Types.Clear();
				adv7Types.Clear();
				dorveraTypes.Clear();

				return true;

			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion

	}
}
