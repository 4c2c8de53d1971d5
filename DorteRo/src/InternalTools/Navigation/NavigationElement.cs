/*
 * Holds the settings of one navigation entry, mostly as string and bool fields. It reads them from
 * the attributes of an XML node and writes them back as one `<element ... />` text through
 * ToString. The public properties carry ComponentModel attributes so a property grid can show and
 * edit them. Several setters keep related fields in step: Type sets level and executeElementInd,
 * SynchronizationPath derives level, and the quadrant content and visibility setters rerun
 * ValidateContentGUIDs. Active and the three chart-statistic setters push their new value to the
 * children of hostNode, whose Tag is expected to hold a NavigationElement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinTree;

namespace DorteRo.InternalTools.Navigation
{
	/// <summary>
	/// Fields are public and also wrapped by properties. Code that writes a field directly skips
	/// the side effects of the matching setter, such as the child cascade of Active or the GUID
	/// check of the quadrant setters.
	/// </summary>
	public class NavigationElement
	{
		/// <summary>
		/// Element index, written back as the ind attribute; "000" until the XML constructor or the
		/// Index setter assigns it.
		/// </summary>
		public string ind = "000";
		public string parentInd = "000";
		/// <summary>
		/// Tree depth kept as a digit string. The Type setter writes "0", "1" or "2", and the
		/// SynchronizationPath setter recomputes it from the number of '#' separators.
		/// </summary>
		public string level = "2";
		/// <summary>
		/// Element type, compared in the Type setter against the TYPE_ constants of
		/// CommonFunctions; any other value is kept but changes nothing else.
		/// </summary>
		public string kind = CommonFunctions.TYPE_ITEM;
		/// <summary>
		/// Path of '#'-separated parts; ToString turns any '/' into '#' before writing it.
		/// </summary>
		public string synchronizationPath = "000";
		/// <summary>
		/// Stored as "1" or "0"; the matching property reads true only for exactly "1".
		/// </summary>
		public string displayInSideNavigation = "1";
		public string hiddenElement = "0";
		/// <summary>
		/// Index of the element to execute. "000" and "999" both mean nothing to execute, so the
		/// XML constructor leaves executable false for them; the Type setter writes "999" for tabs.
		/// </summary>
		public string executeElementInd = "000";
		public string displayName = "Title";
		public string keyOfHolder = "NONE";
		public string initStateKey = string.Empty;
		public string keyOfContextPresentation = "Ticker";
		public string internalParameter = string.Empty;
		public string keyOfFormat = string.Empty;

		public XmlNode nodeOridginal;
		/// <summary>
		/// Tree node that shows this element. The cascade helpers walk its Nodes and do nothing
		/// when it is null. Only the XML constructor sets it, and Clone leaves it null.
		/// </summary>
		public UltraTreeNode hostNode;
		/// <summary>
		/// Set true by the XML constructor only when executeElementInd is neither "000" nor "999";
		/// the Type setter does not update it.
		/// </summary>
		public bool executable = false;
		public bool active = true;
		public bool localDefaultPage = false;
		public bool exportToExcel = true;
        /// <summary>
        /// Entitlement text, "All" by default and also when the XML lacks the attribute; ToString
        /// writes it without escaping.
        /// </summary>
        public string entitlement = "All";
		
		/// <summary>
		/// Destination flags: ETF, MF and Composite start false and Company starts true, the same
		/// defaults the XML constructor uses for a missing attribute.
		/// </summary>
		public bool activeForETF = false;
		public bool activeForMF = false;
		public bool activeForComposite = false;
        public bool activeForCompany = true;
		public string groupName = "NONE";

		public bool useInCustomView = true;
		public bool useInReport = true;
		public bool useInChartBook = false;
		public bool median = false;
		public bool mean = false;
		public bool regression = false;
		/// <summary>
		/// Main chart scale and bounds. ToString writes min and max with two decimals, so a value
		/// with more digits does not survive a write and read unchanged.
		/// </summary>
		public string mainChartScale = CommonFunctions.MAIN_CHART_SCALE_LINEAR;
		public double mainChartMin = 0.0;
		public double mainChartMax = 0.0;

		/// <summary>
		/// Each new element starts with five fresh names from GetGuidName. ValidateContentGUIDs
		/// later replaces any that contain '-' and clears or refills the quadrant names according
		/// to their visibility.
		/// </summary>
		public string mainGUID = CommonFunctions.GetGuidName();
		public string topLeftGUID = CommonFunctions.GetGuidName();
		public string topRightGUID = CommonFunctions.GetGuidName();
		public string bottomLeftGUID = CommonFunctions.GetGuidName();
		public string bottomRightGUID = CommonFunctions.GetGuidName();
		/// <summary>
		/// Quadrant visibility kept as "1" or "0". ValidateContentGUIDs treats only "1" as visible
		/// when filling an empty GUID and only "0" as hidden when clearing one, so any other text
		/// leaves the GUID as it is.
		/// </summary>
		public string topLeftVisible = "1";
		public string topRightVisible = "1";
		public string bottomLeftVisible = "1";
		public string bottomRightVisible = "1";
		/// <summary>
		/// Quadrant contents; "NONE" marks an empty quadrant and is forced by ValidateContentGUIDs
		/// when a hidden quadrant still holds a GUID.
		/// </summary>
		public string topLeftContent = "NONE";
		public string topRightContent = "NONE";
		public string bottomLeftContent = "NONE";
		public string bottomRightContent = "NONE";
		public string layoutDescription = String.Empty;
		/// <summary>
		/// Toolbar image id; -1 is the default and also the value used when the XML lacks imageId.
		/// </summary>
		public int imageId = -1;
		/// <summary>
		/// Search keys, filled from the ';'-separated searchKeys attribute; ToString sorts this
		/// list in place when it writes it.
		/// </summary>
		public List<string> searchDictionary = new List<string>();

		/// <summary>
		/// Leaves every field at its initializer value, including five newly generated GUID names;
		/// Clone starts from this.
		/// </summary>
		public NavigationElement()
		{
			
		}

		//for founded element in file XML
		public NavigationElement(XmlNode node, UltraTreeNode in_hostNode)
		{
			// hostNode is stored as given and not checked; a null here only disables the child
			// cascades.
			hostNode = in_hostNode;

			// Required attributes are read through the indexer and .Value directly.
			// XmlAttributeCollection returns null for a missing name, so a node lacking groupName,
			// ind, parentInd, level, kind or any other attribute read this way throws
			// NullReferenceException.
			XmlAttributeCollection attributes = node.Attributes;
			
			// string.Copy gives groupName its own string instance with the same text; the other
			// attributes are kept as returned.
			groupName = string.Copy(attributes["groupName"].Value);
			ind = attributes["ind"].Value;
			parentInd = attributes["parentInd"].Value;
			level = attributes["level"].Value;
			kind = attributes["kind"].Value;

			synchronizationPath = attributes["synchronizationPath"].Value;
			displayInSideNavigation = attributes["displayInSideNavigation"].Value;
			hiddenElement = attributes["hiddenElement"].Value;
			executeElementInd = attributes["executeElementInd"].Value;
			// The comparison is ordinal and exact. "012" makes the element executable, "000" or
			// "999" leave executable false, and text such as "0" or " 000" also counts as
			// executable.
			if (string.CompareOrdinal(executeElementInd, "000") != 0 &&
				string.CompareOrdinal(executeElementInd, "999") != 0)
			{
				executable = true;
			}
			displayName = attributes["displayName"].Value;
			keyOfHolder = attributes["keyOfHolder"].Value;
			initStateKey = attributes["initStateKey"].Value;
			keyOfContextPresentation = attributes["keyOfContextPresentation"].Value;
			internalParameter = attributes["internalParameter"].Value;
			keyOfFormat = attributes["keyOfFormat"].Value;
			
			// The optional attributes below follow one pattern. A missing attribute takes a fixed
			// default text, then only an exact ordinal "1" yields true, so "true" or "yes" read as
			// false.
			string attrValue = null;

			if (attributes["localDefaultPage"] != null)
			{
				attrValue = attributes["localDefaultPage"].Value;
			}
			else
			{
				attrValue = "0";
			}

			if (string.CompareOrdinal(attrValue, "1") == 0)
			{
				localDefaultPage = true;
			}

			if (attributes["active"] != null)
			{
				attrValue = attributes["active"].Value;
			}
			else
			{
				attrValue = "1";
			}
			// active is assigned to the field, not through the Active property, so loading does
			// not cascade the value to child nodes.
			active = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["useInCustomView"] != null)
			{
				attrValue = attributes["useInCustomView"].Value;
			}
			else
			{
				attrValue = "1";
			}
			useInCustomView = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["useInReport"] != null)
			{
				attrValue = attributes["useInReport"].Value;
			}
			else
			{
				attrValue = "1";
			}
			useInReport = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["useInChartBook"] != null)
			{
				attrValue = attributes["useInChartBook"].Value;
			}
			else
			{
				attrValue = "0";
			}
			useInChartBook = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["median"] != null)
			{
				attrValue = attributes["median"].Value;
			}
			else
			{
				attrValue = "0";
			}
			median = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["mean"] != null)
			{
				attrValue = attributes["mean"].Value;
			}
			else
			{
				attrValue = "0";
			}
			mean = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["regression"] != null)
			{
				attrValue = attributes["regression"].Value;
			}
			else
			{
				attrValue = "0";
			}
			regression = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			// The scale text is taken as written, without a check against the scale constants.
			if (attributes["mainChartScale"] != null)
			{
				mainChartScale = attributes["mainChartScale"].Value;
			}
			else
			{
				mainChartScale = CommonFunctions.MAIN_CHART_SCALE_LINEAR;
			}

			if (attributes["mainChartMin"] != null)
			{
				mainChartMin = Convert.ToDouble(attributes["mainChartMin"].Value);
			}
			else
			{
				mainChartMin = 0.0;
			}

			if (attributes["mainChartMax"] != null)
			{
				mainChartMax = Convert.ToDouble(attributes["mainChartMax"].Value);
			}
			else
			{
				mainChartMax = 0.0;
			}

			if (attributes["imageId"] != null)
			{
				attrValue = attributes["imageId"].Value;
			}
			else
			{
				attrValue = "-1";
			}
			// Convert.ToInt32 throws FormatException when imageId is not an integer; a missing
			// attribute gives -1.
			imageId = Convert.ToInt32(attrValue);

			if (attributes["exportToExcel"] != null)
			{
				attrValue = attributes["exportToExcel"].Value;
			}
			else
			{
				attrValue = "1";
			}
			exportToExcel = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["entitlement"] != null)
			{
				entitlement = attributes["entitlement"].Value;
			}
			else
			{
				entitlement = "All";
			}

			// An empty mainGUID is replaced by a new name. The quadrant GUIDs are taken as read
			// and left to ValidateContentGUIDs at the end.
			mainGUID = attributes["mainGUID"].Value;
			if (mainGUID.Length == 0)
			{
				mainGUID = CommonFunctions.GetGuidName();
			}
			topLeftGUID = attributes["topLeftGUID"].Value;
			topLeftVisible = attributes["topLeftVisible"].Value;
			topRightGUID = attributes["topRightGUID"].Value;
			topRightVisible = attributes["topRightVisible"].Value;
			bottomLeftGUID = attributes["bottomLeftGUID"].Value;
			bottomLeftVisible = attributes["bottomLeftVisible"].Value;
			bottomRightGUID = attributes["bottomRightGUID"].Value;
			bottomRightVisible = attributes["bottomRightVisible"].Value;
			topLeftContent = attributes["topLeftContent"].Value;
			topRightContent = attributes["topRightContent"].Value;
			bottomLeftContent = attributes["bottomLeftContent"].Value;
			bottomRightContent = attributes["bottomRightContent"].Value;

			layoutDescription = attributes["layoutDescription"].Value;

			if (attributes["activeForETF"] != null)
			{
				attrValue = attributes["activeForETF"].Value;
			}
			else
			{
				attrValue = "0";
			}
			activeForETF = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["activeForMF"] != null)
			{
				attrValue = attributes["activeForMF"].Value;
			}
			else
			{
				attrValue = "0";
			}
			activeForMF = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			if (attributes["activeForComposite"] != null)
			{
				attrValue = attributes["activeForComposite"].Value;
			}
			else
			{
				attrValue = "0";
			}
			activeForComposite = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

            if (attributes["activeForCompany"] != null)
            {
                attrValue = attributes["activeForCompany"].Value;
            }
            else
            {
                attrValue = "1";
            }
            activeForCompany = (string.CompareOrdinal(attrValue, "1") == 0) ? true : false;

			// Empty pieces are dropped but order and spaces are kept: "alpha;;beta;" gives the two
			// keys alpha and beta, while " " would give one key made of a space.
			if (attributes["searchKeys"] != null)
			{
				char[] delimiterChars = { ';' };
				string[] keys = attributes["searchKeys"].Value.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
				searchDictionary = new List<string>(keys);
			}
			else
			{
				// Without searchKeys the list stays empty.
				searchDictionary.Clear();
			}

			// Run last, after all GUID, visibility and content fields are loaded, because it
			// decides each quadrant's GUID and content from its visibility. For example,
			// topLeftVisible "0" with a nonempty topLeftGUID ends with an empty GUID and
			// topLeftContent "NONE".
			ValidateContentGUIDs();
		}// end of constructor

		/// <summary>
		/// Builds a fresh element and copies values field by field. The four quadrant GUIDs are the
		/// same strings as the source, while mainGUID gets a new name. Fields not assigned here,
		/// such as hostNode, localDefaultPage, imageId, entitlement and searchDictionary, keep the
		/// defaults of the parameterless constructor.
		/// </summary>
		public NavigationElement Clone()
		{
			NavigationElement clone = new NavigationElement();

			// string.Copy gives each text field of the clone a separate string object with the
			// same value.
			clone.ind = string.Copy(ind);
			clone.parentInd = string.Copy(parentInd);
			clone.level = string.Copy(level);
			clone.kind = string.Copy(kind);
			clone.synchronizationPath = string.Copy(synchronizationPath);
			clone.displayInSideNavigation = string.Copy(displayInSideNavigation);
			clone.hiddenElement = string.Copy(hiddenElement);
			clone.executeElementInd = string.Copy(executeElementInd);
			clone.displayName = string.Copy(displayName);
			clone.groupName = string.Copy(groupName);
			clone.keyOfHolder = string.Copy(keyOfHolder);
			clone.initStateKey = string.Copy(initStateKey);
			clone.keyOfContextPresentation = string.Copy(keyOfContextPresentation);
			clone.internalParameter = string.Copy(internalParameter);
			clone.keyOfFormat = string.Copy(keyOfFormat);

			clone.executable = executable;
			clone.active = active;

			clone.activeForETF = activeForETF;
			clone.activeForMF = activeForMF;
			clone.activeForComposite = activeForComposite;
            clone.activeForCompany = activeForCompany;
			clone.useInCustomView = useInCustomView;
			clone.useInReport = useInReport;
			clone.useInChartBook = useInChartBook;
			clone.median = median;
			clone.mean = mean;
			clone.regression = regression;
			clone.mainChartScale = string.Copy(mainChartScale);
			clone.mainChartMin = mainChartMin;
			clone.mainChartMax = mainChartMax;
			clone.exportToExcel = exportToExcel;
			// The clone gets a freshly generated main name instead of the source's, so the two do
			// not share mainGUID.
			clone.mainGUID = CommonFunctions.GetGuidName();
			clone.topLeftGUID = topLeftGUID;
			clone.topRightGUID = topRightGUID;
			clone.bottomLeftGUID = bottomLeftGUID;
			clone.bottomRightGUID = bottomRightGUID;
			clone.topLeftVisible = string.Copy(topLeftVisible);
			clone.topRightVisible = string.Copy(topRightVisible);
			clone.bottomLeftVisible = string.Copy(bottomLeftVisible);
			clone.bottomRightVisible = string.Copy(bottomRightVisible);
			clone.topLeftContent = string.Copy(topLeftContent);
			clone.topRightContent = string.Copy(topRightContent);
			clone.bottomLeftContent = string.Copy(bottomLeftContent);
			clone.bottomRightContent = string.Copy(bottomRightContent);
			clone.layoutDescription = string.Copy(layoutDescription);

			return clone;
		}// end of method Clone


		#region property ind index in navigation
		/// <summary>
		/// ReadOnly only limits editing in the property grid; code can still assign through the
		/// setter.
		/// </summary>
		[ReadOnly(true)]
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Unique index in navigation")]
		public string Index
		{
			get { return ind; }
			set { ind = value; }
		}
		#endregion

		#region property parentInd
		[ReadOnly(true)]
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Index of parent in navigation")]
		public string ParentInd
		{
			get { return parentInd; }
			set { parentInd = value; }
		}
		#endregion

		#region property level
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("For tree presentation in navigation")]
		[ReadOnly(true)]
		public string Level
		{
			get { return level; }
			set { level = value; }
		}
		#endregion

		#region property kind or type for element in the Navigation
		[TypeConverter(typeof(TypeNameConverter))]
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Element's type")]
		[DefaultValue(CommonFunctions.TYPE_ITEM)]
		public string Type
		{
			get { return kind; }
			set
			{
				kind = value;

				// Changing the type rewrites level and possibly executeElementInd. Item gives
				// level "2", root and root item give "1", and tab gives "0" and forces
				// executeElementInd to "999". For the three non-tab types a leftover "999" is
				// reset to "000", so switching a tab back drops its marker; any other
				// executeElementInd stays. An unknown value changes kind only.
				switch (kind)
				{
					case CommonFunctions.TYPE_ITEM:
						{
							if (string.CompareOrdinal(executeElementInd, "999") == 0)
							{
								executeElementInd = "000";
							}
							level = "2";
						}
						break;
					case CommonFunctions.TYPE_ROOT:
						{
							if (string.CompareOrdinal(executeElementInd, "999") == 0)
							{
								executeElementInd = "000";
							}
							level = "1";
						}
						break;
					case CommonFunctions.TYPE_ROOT_ITEM:
						{
							if (string.CompareOrdinal(executeElementInd, "999") == 0)
							{
								executeElementInd = "000";
							}
							level = "1";
						}
						break;
					case CommonFunctions.TYPE_TAB:
						{
							executeElementInd = "999";
							level = "0";
						}
						break;
				}
			}
		}
		#endregion

		#region property TopLeftElement
		[TypeConverter(typeof(TypeContanerConverter))]
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Top Left Element")]
		[DefaultValue("Chart")]
		public string TopLeftElement
		{
			get { return topLeftContent; }
			set
			{
				// ValidateContentGUIDs runs after the assignment. It resets content to "NONE" only
				// when the quadrant is hidden and still holds a GUID, so on a hidden quadrant
				// whose GUID is already empty the new content stays.
				topLeftContent = value;
				ValidateContentGUIDs();
			}
		}
		#endregion

		#region property TopRightElement
		[TypeConverter(typeof(TypeContanerConverter))]
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Top Rigth Element")]
		[DefaultValue("Chart")]
		public string TopRightElement
		{
			get { return topRightContent; }
			set
			{
				// Same check as TopLeftElement, for the top right quadrant.
				topRightContent = value;
				ValidateContentGUIDs();
			}
		}
		#endregion

		#region property BottomLeftElement
		[TypeConverter(typeof(TypeContanerConverter))]
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Bottom Left Element")]
		[DefaultValue("Table")]
		public string BottomLeftElement
		{
			get { return bottomLeftContent; }
			set
			{
				// Same check as TopLeftElement, for the bottom left quadrant.
				bottomLeftContent = value;
				ValidateContentGUIDs();
			}
		}
		#endregion

		#region property BottomRightElement
		[TypeConverter(typeof(TypeContanerConverter))]
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Bottom Right Element")]
		[DefaultValue("Table")]
		public string BottomRightElement
		{
			get { return bottomRightContent; }
			set
			{
				// Same check as TopLeftElement, for the bottom right quadrant.
				bottomRightContent = value;
				ValidateContentGUIDs();
			}
		}
		#endregion

		#region property of synchronizationPath
		[CategoryAttribute("Internal")]
		[ReadOnly(true)]
		[DescriptionAttribute("Path for synchronization with side navigation")]
		public string SynchronizationPath
		{
			get { return synchronizationPath; }
			set
			{
				// Level is the number of '#' separators: "root#group#page" splits into 3 parts and
				// gives level "2", and a path with no '#' gives "0". A '/'-separated path yields
				// "0" here even though ToString later writes it with '#'. A null value throws on
				// Split.
				synchronizationPath = value;
				string[] strSynchronized = synchronizationPath.Split(new char[] { '#' });
				level = (strSynchronized.Length - 1).ToString();
			}
		}
		#endregion

		#region property DisplayInSideNavigation
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Appearence element in side navigation")]
		[DefaultValue("true")]
		public bool DisplayInSideNavigation
		{
			// Stored text other than "1", such as "true", reads as false; setting always writes
			// "1" or "0".
			get { return (displayInSideNavigation == "1") ? true : false; }
			set { displayInSideNavigation = (value == true) ? "1" : "0"; }
		}
		#endregion

		#region property ImageId
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Image Id on ToolBar")]
		[DefaultValue("-1")]
		public int ImageId
		{
			get { return imageId; }
			set { imageId = value; }
		}
		#endregion

		#region property hideForNavigation
		[CategoryAttribute("Appearance")]
		[DescriptionAttribute("Element hidden for navigation")]
		[DefaultValue("false")]
		public bool HideForNavigation
		{
			// Same "1"/"0" mapping as DisplayInSideNavigation, applied to hiddenElement.
			get { return (hiddenElement == "1") ? true : false; }
			set { hiddenElement = (value == true) ? "1" : "0"; }
		}
		#endregion

		#region property of executeElementInd
		[CategoryAttribute("Internal")]
		public string ExecuteElementInd
		{
			get { return executeElementInd; }
			set { executeElementInd = value; }
		}
		#endregion

		#region property displayName
		[CategoryAttribute("Appearance")]
		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}
		#endregion

		#region property GroupName
		[CategoryAttribute("Helpers")]
		[DefaultValue("")]
		public string GroupName
		{
			get { return groupName; }
			set { groupName = value; }
		}
		#endregion

		#region property defaultPage
		[CategoryAttribute("Helpers")]
		[DefaultValue("false")]
		public bool LocalDefaultPage
		{
			get { return localDefaultPage; }
			set { localDefaultPage = value; }
		}
		#endregion

		#region property keyOfHolder
		[CategoryAttribute("Internal")]
		public string KeyOfHolder
		{
			get { return keyOfHolder; }
			set { keyOfHolder = value; }
		}
		#endregion

		#region property initStateKey
		[CategoryAttribute("Internal")]
		public string InitStateKey
		{
			get { return initStateKey; }
			set { initStateKey = value; }
		}
		#endregion

		#region property keyOfContextPresentation
		[CategoryAttribute("Internal")]
		public string KeyOfContextPresentation
		{
			get { return keyOfContextPresentation; }
			set { keyOfContextPresentation = value; }
		}
		#endregion

		#region property internalParameter
		[CategoryAttribute("Internal")]
		[EditorAttribute("MetafileEditor", "UITypeEditor")]
		public string InternalParameter
		{
			get { return internalParameter; }
			set { internalParameter = value; }
		}
		#endregion

		#region property keyOfFormat
		[CategoryAttribute("Internal")]
		public string KeyOfFormat
		{
			get { return keyOfFormat; }
			set { keyOfFormat = value; }
		}
		#endregion

		#region property LayoutDescription
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Full path to file, that contained xml description of page's layout")]
		public string LayoutDescription
		{
			get { return layoutDescription; }
			set { layoutDescription = value; }
		}
		#endregion

		#region property executable
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to init element with index for execute")]
		[DefaultValue("false")]
		public bool Executable
		{
			get { return executable; }
			set { executable = value; }
		}
		#endregion

		#region property active
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to activate item in navigation ")]
		[DefaultValue("true")]
		public bool Active
		{
			get { return active; }
			set
			{
				// The field changes first, then the value goes down to hostNode's children; this
				// runs even when the new value equals the old one.
				active = value;
				DeactiveteActivateChilds(hostNode, active);
			}
		}
		/// <summary>
		/// Sets the check state and Active of every direct child, and each child's own Active
		/// setter carries this further down its subtree. Deactivating always proceeds. Activating
		/// proceeds only if no child or every child is unchecked. With 3 children of which 1 is
		/// unchecked, it returns without touching any, so a mixed selection is left as it is; with
		/// all 3 unchecked, it checks all of them.
		/// </summary>
		private void DeactiveteActivateChilds(UltraTreeNode host, bool value)
		{
			if (host == null || host.HasNodes == false)
			{
				return;
			}
			//perform batch for children
			bool doWork = true;
			int uncheckedItems = 0;

			if (value == true)
			{
				for (int i = 0; i < host.Nodes.Count; i++)
				{
					UltraTreeNode node = host.Nodes[i];
					if (node.CheckedState == CheckState.Unchecked)
					{
						// This counts the children that are unchecked.
						uncheckedItems++;
					}
				}
			}

			// uncheckedItems is counted only when activating, so when deactivating it stays 0 and
			// doWork stays true.
			if (uncheckedItems > 0)
			{
				doWork = (uncheckedItems == host.Nodes.Count) ? true : false;
			}

			if (doWork == false)
			{
				return;
			}

			for (int i = 0; i < host.Nodes.Count; i++)
			{
				UltraTreeNode node = host.Nodes[i];
				// Children whose Tag is not a NavigationElement still get their check state
				// changed; only the Active cascade is skipped for them.
				node.CheckedState = (value == true) ? CheckState.Checked : CheckState.Unchecked;

				NavigationElement element = node.Tag as NavigationElement;
				if (element != null)
				{
					// Going through the property rather than the field is what makes the change
					// recursive.
					element.Active = value;
				}
			}
		}
		#endregion

		#region property useInCustomView
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to view item in Custom View Design navigation ")]
		[DefaultValue("true")]
		public bool UseInCustomView
		{
			get { return useInCustomView; }
			set { useInCustomView = value; }
		}
		#endregion

		#region property useInReport
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to view item in Report Design navigation ")]
		[DefaultValue("true")]
		public bool UseInReport
		{
			get { return useInReport; }
			set { useInReport = value; }
		}
		#endregion

		#region property useInChartBook
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to view item in Pitch Book navigation ")]
		[DefaultValue("true")]
		public bool UseInChartBook
		{
			get { return useInChartBook; }
			set { useInChartBook = value; }
		}
		#endregion

		#region property ViewMedianOnChart
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Anable  to view median in print Pitch Book ")]
		[DefaultValue("true")]
		public bool ViewMedianOnChart
		{
			get { return median; }
			set
			{
				// Sets this element's flag, then offers the same value to the direct children of
				// hostNode.
				median = value;
				DeactiveteActivateMedianInTheChilds(hostNode, median);
			}
		}
		#endregion

		#region property ViewMeanOnChart
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Anable  to view mean in print Pitch Book ")]
		[DefaultValue("true")]
		public bool ViewMeanOnChart
		{
			get { return mean; }
			set
			{
				// Sets this element's flag, then offers the same value to the direct children of
				// hostNode.
				mean = value;
				DeactiveteActivateMeanInTheChilds(hostNode, mean);
			}
		}
		#endregion

		#region property ViewRegressionOnChart
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Anable  to view regression in print Pitch Book ")]
		[DefaultValue("true")]
		public bool ViewRegressionOnChart
		{
			get { return regression; }
			set
			{
				// Sets this element's flag, then offers the same value to the direct children of
				// hostNode.
				regression = value;
				DeactiveteActivateRegressionInTheChilds(hostNode, regression);
			}
		}
		#endregion

		#region DeactiveteActivateRegressionInTheChilds
		/// <summary>
		/// Same rule as DeactiveteActivateChilds, applied to the regression flag. It writes each
		/// child's field directly, so only direct children change and no check states are touched.
		/// When turning on, the counting loop reads element.regression without a null test, so each
		/// child's Tag must then hold a NavigationElement.
		/// </summary>
		private void DeactiveteActivateRegressionInTheChilds(UltraTreeNode host, bool valueRegression)
		{
			if (host == null || host.HasNodes == false)
			{
				return;
			}
			//perform batch for children
			bool doWork = true;
			int checkedItems = 0;

			if (valueRegression == true)
			{
				for (int i = 0; i < host.Nodes.Count; i++)
				{
					UltraTreeNode node = host.Nodes[i];

					NavigationElement element = node.Tag as NavigationElement;
					if (element.regression == false)
					{
						checkedItems++;
					}
				}
			}

			if (checkedItems > 0)
			{
				// Despite its name, checkedItems counts children with the flag off. Turning on
				// goes ahead only if that count is 0 or equals the number of children.
				doWork = (checkedItems == host.Nodes.Count) ? true : false;
			}

			if (doWork == false)
			{
				return;
			}

			for (int i = 0; i < host.Nodes.Count; i++)
			{
				UltraTreeNode node = host.Nodes[i];

				NavigationElement element = node.Tag as NavigationElement;
				if (element != null)
				{
					element.regression = valueRegression;
				}
			}
		}
		#endregion

		#region DeactiveteActivateMedianInTheChilds
		/// <summary>
		/// Median counterpart of the regression helper. Turning on applies only when every child or
		/// no child has median off; for example, two children with one median on leaves both as
		/// they are. Turning off clears median on all direct children.
		/// </summary>
		private void DeactiveteActivateMedianInTheChilds(UltraTreeNode host, bool valueMedian)
		{
			if (host == null || host.HasNodes == false)
			{
				return;
			}
			//perform batch for children
			bool doWork = true;
			int checkedItems = 0;

			if (valueMedian == true)
			{
				for (int i = 0; i < host.Nodes.Count; i++)
				{
					UltraTreeNode node = host.Nodes[i];

					NavigationElement element = node.Tag as NavigationElement;
					if (element.median == false)
					{
						checkedItems++;
					}
				}
			}

			if (checkedItems > 0)
			{
				doWork = (checkedItems == host.Nodes.Count) ? true : false;
			}

			if (doWork == false)
			{
				return;
			}

			for (int i = 0; i < host.Nodes.Count; i++)
			{
				UltraTreeNode node = host.Nodes[i];

				NavigationElement element = node.Tag as NavigationElement;
				if (element != null)
				{
					element.median = valueMedian;
				}
			}
		}
		#endregion

		#region DeactiveteActivateMeanInTheChilds
		/// <summary>
		/// Same pattern for mean. It does not recurse below the direct children, because it sets
		/// the field rather than ViewMeanOnChart.
		/// </summary>
		private void DeactiveteActivateMeanInTheChilds(UltraTreeNode host, bool valueMean)
		{
			if (host == null || host.HasNodes == false)
			{
				return;
			}
			//perform batch for children
			bool doWork = true;
			int checkedItems = 0;

			if (valueMean == true)
			{
				for (int i = 0; i < host.Nodes.Count; i++)
				{
					UltraTreeNode node = host.Nodes[i];

					NavigationElement element = node.Tag as NavigationElement;
					if (element.mean == false)
					{
						checkedItems++;
					}
				}
			}

			if (checkedItems > 0)
			{
				doWork = (checkedItems == host.Nodes.Count) ? true : false;
			}

			if (doWork == false)
			{
				return;
			}

			for (int i = 0; i < host.Nodes.Count; i++)
			{
				UltraTreeNode node = host.Nodes[i];

				NavigationElement element = node.Tag as NavigationElement;
				if (element != null)
				{
					element.mean = valueMean;
				}
			}
		}
		#endregion

		#region property MainChartScale
		/// <summary>
		/// No check is made here against the scale constants; the text reaches ToString unchanged.
		/// </summary>
		[TypeConverter(typeof(TypeScaleConverter))]
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to view main chart in specific scale")]
		[DefaultValue(CommonFunctions.MAIN_CHART_SCALE_LINEAR)]
		public string MainChartScale
		{
			get { return mainChartScale; }
			set { mainChartScale = value; }
		}
		#endregion

		#region property MainChartMin
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to view main chart in specific Min/Max")]
		[DefaultValue("0.0")]
		public double MainChartMin
		{
			get { return mainChartMin; }
			set { mainChartMin = value; }
		}
		#endregion

		#region property MainChartMax
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Forses to view main chart in specific Min/Max")]
		[DefaultValue("0.0")]
		public double MainChartMax
		{
			get { return mainChartMax; }
			set { mainChartMax = value; }
		}
		#endregion

		#region property ExportToExcel
		[CategoryAttribute("Internal")]
		[DescriptionAttribute("Set abillity of item to be export to Excel ")]
		[DefaultValue("true")]
		public bool ExportToExcel
		{
			get { return exportToExcel; }
			set { exportToExcel = value; }
		}
		#endregion
		//===================================================
		#region property MainGUID
		[CategoryAttribute("Internal")]
		public string MainGUID
		{
			// No setter. Inside this class it is changed by the XML constructor,
			// ValidateContentGUIDs and ToString, though the public field stays writable.
			get { return mainGUID; }
		}
		#endregion

		#region property TopLeftGUID
		[CategoryAttribute("Internal")]
		public string TopLeftGUID
		{
			get { return topLeftGUID; }
		}
		#endregion

		#region property TopLeftVisible
		[CategoryAttribute("Internal")]
		[DefaultValue("true")]
		public bool TopLeftVisible
		{
			get { return (topLeftVisible == "1") ? true : false; }
			set
			{
				// Hiding a quadrant that has a GUID clears the GUID and sets content to "NONE"
				// through ValidateContentGUIDs. Showing one with an empty GUID gives it a fresh
				// name, while its content stays as it was until set again.
				topLeftVisible = (value == true) ? "1" : "0";
				ValidateContentGUIDs();
			}
		}
		#endregion

		#region property of TopRightGUID
		[CategoryAttribute("Internal")]
		public string TopRightGUID
		{
			get { return topRightGUID; }
		}
		#endregion

		#region property TopRightVisible
		[CategoryAttribute("Internal")]
		[DefaultValue("true")]
		public bool TopRightVisible
		{
			get { return (topRightVisible == "1") ? true : false; }
			set
			{
				// Same effect as TopLeftVisible, for the top right quadrant.
				topRightVisible = (value == true) ? "1" : "0";
				ValidateContentGUIDs();
			}
		}
		#endregion

		#region property BottomLeftGUID
		[CategoryAttribute("Internal")]
		public string BottomLeftGUID
		{
			get { return bottomLeftGUID; }
		}
		#endregion

		#region property BottomLeftVisible
		[CategoryAttribute("Internal")]
		[DefaultValue("true")]
		public bool BottomLeftVisible
		{
			get { return (bottomLeftVisible == "1") ? true : false; }
			set
			{
				// Same effect as TopLeftVisible, for the bottom left quadrant.
				bottomLeftVisible = (value == true) ? "1" : "0";
				ValidateContentGUIDs();
			}
		}
		#endregion

		#region property entitlement
		[TypeConverter(typeof(TypeEntitlementConverter))]
		[CategoryAttribute("Internal")]
		public string Entitlement
		{
			get { return entitlement; }
			set { entitlement = value; }
		}
		#endregion

		#region property BottomRightGUID
		[CategoryAttribute("Internal")]
		public string BottomRightGUID
		{
			get { return bottomRightGUID; }
		}
		#endregion

		#region property BottomRightVisible
		[CategoryAttribute("Internal")]
		[DefaultValue("true")]
		public bool BottomRightVisible
		{
			get { return (bottomRightVisible == "1") ? true : false; }
			set
			{
				// Same effect as TopLeftVisible, for the bottom right quadrant.
				bottomRightVisible = (value == true) ? "1" : "0";
				ValidateContentGUIDs();
			}
		}
		#endregion
		//===================================================

		#region property activeForETF
		[CategoryAttribute("Destination")]
		[DefaultValue("false")]
		public bool ActiveForETF
		{
			get { return activeForETF; }
			set { activeForETF = value; }
		}
		#endregion

		#region property activeForMF
		[CategoryAttribute("Destination")]
		[DefaultValue("false")]
		public bool ActiveForMF
		{
			get { return activeForMF; }
			set { activeForMF = value; }
		}
		#endregion

		#region property activeForComposite
		[CategoryAttribute("Destination")]
		[DefaultValue("false")]
		public bool ActiveForComposite
		{
			get { return activeForComposite; }
			set { activeForComposite = value; }
		}
		#endregion

        #region property activeForCompany
        [CategoryAttribute("Destination")]
        [DefaultValue("true")]
        public bool ActiveForCompany
        {
            get { return activeForCompany; }
            set { activeForCompany = value; }
        }
        #endregion

		#region property Search
		[CategoryAttribute("Search")]
		public string[] Search
		{
			// Returns a new array each time, so changing it does not change searchDictionary. The
			// setter copies the given array, and a null array throws ArgumentNullException from
			// the List constructor.
			get { return searchDictionary.ToArray(); }
			set { searchDictionary = new List<string>(value); }
		}
		#endregion

		#region method ToString
		/// <summary>
		/// Builds the attribute text in a fixed order, ending with searchKeys and "/&gt;", in the
		/// form the XML constructor reads back. Writing it also changes the element: an empty
		/// mainGUID is regenerated, ValidateContentGUIDs may rewrite GUIDs and quadrant contents,
		/// and searchDictionary is sorted in place.
		/// </summary>
		public override string ToString()
		{
			string nodeInOutData = null;

			StringBuilder result = new StringBuilder();
			result.AppendFormat("<element ind=\"{0}\" ", ind);
			result.AppendFormat("parentInd=\"{0}\" ", parentInd);
			result.AppendFormat("level=\"{0}\" ", level);
			result.AppendFormat("kind=\"{0}\" ", kind);
			// '/' separators are turned into '#' in the written text only; the field keeps its
			// '/'.
			nodeInOutData = synchronizationPath.Replace('/', '#');
			result.AppendFormat("synchronizationPath=\"{0}\" ", nodeInOutData);
			result.AppendFormat("displayInSideNavigation=\"{0}\" ", displayInSideNavigation);
			result.AppendFormat("hiddenElement=\"{0}\" ", hiddenElement);
			result.AppendFormat("executeElementInd=\"{0}\" ", executeElementInd);
			// '&', '"' and '<' are escaped, here, in groupName and in internalParameter. Every other value goes
			// into the attribute as it is.
			nodeInOutData = displayName.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;");
			result.AppendFormat("displayName=\"{0}\" ", nodeInOutData);
			result.AppendFormat("groupName=\"{0}\" ", groupName.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;"));
			// Key fields, GUIDs, visibility, content, layoutDescription, entitlement and
			// mainChartScale are written without escaping.
			result.AppendFormat("keyOfHolder=\"{0}\" ", keyOfHolder);
			result.AppendFormat("initStateKey=\"{0}\" ", initStateKey);
			result.AppendFormat("keyOfContextPresentation=\"{0}\" ", keyOfContextPresentation);
			nodeInOutData = internalParameter.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;");
			result.AppendFormat("internalParameter=\"{0}\" ", nodeInOutData);
			result.AppendFormat("keyOfFormat=\"{0}\" ", keyOfFormat);

			if (mainGUID.Length == 0)
			{
				mainGUID = CommonFunctions.GetGuidName();
			}

			// Run before the GUID attributes are appended, so the text carries the checked values;
			// for example, a quadrant with visibility "0" is always written with an empty GUID.
			ValidateContentGUIDs();

			result.AppendFormat("mainGUID=\"{0}\" ", mainGUID);
			result.AppendFormat("topLeftGUID=\"{0}\" ", topLeftGUID);
			result.AppendFormat("topLeftVisible=\"{0}\" ", topLeftVisible);
			result.AppendFormat("topLeftContent=\"{0}\" ", topLeftContent);
			result.AppendFormat("topRightGUID=\"{0}\" ", topRightGUID);
			result.AppendFormat("topRightVisible=\"{0}\" ", topRightVisible);
			result.AppendFormat("topRightContent=\"{0}\" ", topRightContent);
			result.AppendFormat("bottomLeftGUID=\"{0}\" ", bottomLeftGUID);
			result.AppendFormat("bottomLeftVisible=\"{0}\" ", bottomLeftVisible);
			result.AppendFormat("bottomLeftContent=\"{0}\" ", bottomLeftContent);
			result.AppendFormat("bottomRightGUID=\"{0}\" ", bottomRightGUID);
			result.AppendFormat("bottomRightVisible=\"{0}\" ", bottomRightVisible);
			result.AppendFormat("bottomRightContent=\"{0}\" ", bottomRightContent);
			result.AppendFormat("layoutDescription=\"{0}\" ", layoutDescription);

            // Flags are written as "1" or "0", matching the constructor's exact "1" test.
            if (localDefaultPage)
            {
                result.Append("localDefaultPage=\"1\" ");
            }
            else
            {
                result.Append("localDefaultPage=\"0\" ");
            }

			result.AppendFormat("entitlement=\"{0}\" ", entitlement);
			
			if (exportToExcel)
			{
				result.Append("exportToExcel=\"1\" ");
			}
			else
			{
				result.Append("exportToExcel=\"0\" ");
			}

			if (active)
			{
				result.Append("active=\"1\" ");
			}
			else
			{
				result.Append("active=\"0\" ");
			}

			result.AppendFormat("imageId=\"{0}\" ", imageId);

			if (useInCustomView)
			{
				result.Append("useInCustomView=\"1\" ");
			}
			else
			{
				result.Append("useInCustomView=\"0\" ");
			}

			if (useInReport)
			{
				result.Append("useInReport=\"1\" ");
			}
			else
			{
				result.Append("useInReport=\"0\" ");
			}

			result.AppendFormat("mainChartScale=\"{0}\" ", mainChartScale);
			// "F2" keeps two decimals in the current culture; for example, 100 is written as
			// "100.00" where '.' is the decimal separator.
			result.AppendFormat("mainChartMin=\"{0}\" ", mainChartMin.ToString("F2"));
			result.AppendFormat("mainChartMax=\"{0}\" ", mainChartMax.ToString("F2"));

			if (activeForETF)
			{
				result.Append("activeForETF=\"1\" ");
			}
			else
			{
				result.Append("activeForETF=\"0\" ");
			}

			if (activeForMF)
			{
				result.Append("activeForMF=\"1\" ");
			}
			else
			{
				result.Append("activeForMF=\"0\" ");
			}

			if (activeForComposite)
			{
				result.Append("activeForComposite=\"1\" ");
			}
			else
			{
				result.Append("activeForComposite=\"0\" ");
			}

            if (activeForCompany)
            {
                result.Append("activeForCompany=\"1\" ");
            }
            else
            {
                result.Append("activeForCompany=\"0\" ");
            }

			if (useInChartBook)
			{
				result.Append("useInChartBook=\"1\" ");
			}
			else
			{
				result.Append("useInChartBook=\"0\" ");
			}

			if (median)
			{
				result.Append("median=\"1\" ");
			}
			else
			{
				result.Append("median=\"0\" ");
			}

			if (mean)
			{
				result.Append("mean=\"1\" ");
			}
			else
			{
				result.Append("mean=\"0\" ");
			}

			if (regression)
			{
				result.Append("regression=\"1\" ");
			}
			else
			{
				result.Append("regression=\"0\" ");
			}

			if (searchDictionary.Count > 0)
			{
				result.Append("searchKeys=\"");
				// Keys are sorted with the default string comparer and each is followed by ';', so
				// beta and alpha give searchKeys="alpha;beta;". Keys are not escaped.
				searchDictionary.Sort();
				string[] strArray = searchDictionary.ToArray();
				for (int i = 0; i < strArray.Length; i++)
				{
					result.Append(strArray[i] + ";");
				}
				result.Append("\" />");
			}
			else
			{
				// With no keys a single space is written between the quotes.
				result.Append("searchKeys=\" \" />");
			}

			return result.ToString();
		}// end of method ToString
		#endregion

		#region ToStringPart
		/// <summary>
		/// Writes only displayName, escaped as in ToString, and the two chart bounds with two
		/// decimals; unlike ToString it changes nothing on the element.
		/// </summary>
		public string ToStringPart()
		{
			string nodeInOutData = null;
			
			StringBuilder result = new StringBuilder();
			result.Append("<element ");
			nodeInOutData = displayName.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;");
			result.AppendFormat("displayName=\"{0}\" ", nodeInOutData);
			result.AppendFormat("mainChartMin=\"{0}\" ", mainChartMin.ToString("F2"));
			result.AppendFormat("mainChartMax=\"{0}\" ", mainChartMax.ToString("F2"));
			result.Append(" />");
		
			return result.ToString();
		}
		#endregion

		#region ValidateContentGUIDs
		/// <summary>
		/// First, any of the five GUIDs that contains '-' is replaced by a new name from
		/// GetGuidName. Then each quadrant is matched to its visibility: visible "1" with an empty
		/// GUID gets a new name, and hidden "0" with a GUID loses it and its content becomes
		/// "NONE". Other combinations are left alone. Called from the XML constructor, every
		/// quadrant content and visibility setter, and ToString.
		/// </summary>
		private void ValidateContentGUIDs()
		{
			if (mainGUID.IndexOf('-') != -1)
			{
				mainGUID = CommonFunctions.GetGuidName();
			}
			if (topLeftGUID.IndexOf('-') != -1)
			{
				topLeftGUID = CommonFunctions.GetGuidName();
			}
			if (topRightGUID.IndexOf('-') != -1)
			{
				topRightGUID = CommonFunctions.GetGuidName();
			}
			if (bottomLeftGUID.IndexOf('-') != -1)
			{
				bottomLeftGUID = CommonFunctions.GetGuidName();
			}
			if (bottomRightGUID.IndexOf('-') != -1)
			{
				bottomRightGUID = CommonFunctions.GetGuidName();
			}

			// For example, topLeftVisible "0" with topLeftGUID "abc" ends with topLeftGUID "" and
			// topLeftContent "NONE". Setting topLeftVisible back to "1" gives a fresh GUID on the
			// next call.
			if (topLeftGUID.Length == 0 && topLeftVisible == "1")
			{
				topLeftGUID = CommonFunctions.GetGuidName();
			}
			else if (topLeftGUID.Length > 0 && topLeftVisible == "0")
			{
				topLeftGUID = "";
				topLeftContent = "NONE";
			}

			if (topRightGUID.Length == 0 && topRightVisible == "1")
			{
				topRightGUID = CommonFunctions.GetGuidName();
			}
			else if (topRightGUID.Length > 0 && topRightVisible == "0")
			{
				topRightGUID = "";
				topRightContent = "NONE";
			}

			if (bottomLeftGUID.Length == 0 && bottomLeftVisible == "1")
			{
				bottomLeftGUID = CommonFunctions.GetGuidName();
			}
			else if (bottomLeftGUID.Length > 0 && bottomLeftVisible == "0")
			{
				bottomLeftGUID = "";
				bottomLeftContent = "NONE";
			}

			if (bottomRightGUID.Length == 0 && bottomRightVisible == "1")
			{
				bottomRightGUID = CommonFunctions.GetGuidName();
			}
			else if (bottomRightGUID.Length > 0 && bottomRightVisible == "0")
			{
				bottomRightGUID = "";
				bottomRightContent = "NONE";
			}
		}
		#endregion
	}
}
