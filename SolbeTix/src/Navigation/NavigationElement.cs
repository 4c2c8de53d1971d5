/*
 * Holds one entry of a navigation tree: its identity, its place in the tree, display flags, chart
 * defaults and a four-quadrant page layout. These values are read from XML attributes and written
 * back as XML attributes. The XmlNode constructor copies the attributes into private fields, and
 * the properties expose them to a property grid through category and converter attributes.
 * ToString emits a single self-closing element tag with the same attribute names. Several setters
 * keep related fields consistent: Type and SynchronizationPath rewrite the level, the quadrant
 * setters run ValidateContentGUIDs, and Active cascades through the attached tree node; ToString
 * also normalises the GUIDs before writing them, so serialising changes state.
 */
using System;
using System.Xml;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using System.Text;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win.UltraWinTree;
using SolbeTix.Management;
using SolbeTix.Utils;


namespace SolbeTix.Navigation
{
	/// <summary>
	/// Element of the navigation tree.
	/// </summary>
	public class NavigationElement
	{
		// XmlNode of original element,
		private System.Xml.XmlNode nodeOridginal;

		// Element ind
		string ind = "000";
		// element parent ind
		string parentInd = "000";
		// element level
		string level = "2";
		// Element type
		string kind = "ITEM";
		// Element path for synchronization
		string synchronizationPath = "000";
		// flag of appearance in side navigation
		string displayInSideNavigation = "1";
		// hidden element for navigation
		string hiddenElement = "0";
		// element index for execute
		string executeElementInd = "000";
		// display name
		string displayName = "Title";
		// group name
		string groupName = "NONE";
		// inner identifier of page body
		string keyOfHolder = "NONE";
		// initial key of presentation
		string initStateKey = string.Empty;
		// key of presentation context
		string keyOfContextPresentation = "Ticker";
		// internal parameter
		string internalParameter = string.Empty;
		// keyOfFormat
		string keyOfFormat = string.Empty;
		// full path to file with layout description
		string layoutDescription = string.Empty;
		// if true - element is initialized with index for execute
		bool execute = false;
		// if true - element in active state
		bool active = true;
		// if true - element is only page for the file and no navogation will be perform
		bool localDefaultPage = false;
		// if true - this element should to be used with custom view
		bool useInCustomView = false;
		// if true - this element should to be used in report
		bool useInReport = false;
		// image id - to show in toolbar
		int imageId = -1;
		// default chart scale
		string mainChartScale = "LINEAR";
		// default chart min
		double mainChartMin = 0.0;
		// default chart max
		double mainChartMax = 0.0;
		// if true - this element should to be used in chartbook
		bool useInChartBook = false;
		// if true - this element should be export to Excel
		bool exportToExcel = true;
		// entitlement
		string entitlement = "All";

		// presentation GUIDs
		string mainGUID = CommonFunctions.GetGuidName();
		/// <summary>
		/// Each quadrant GUID starts with its own GetGuidName result, so a default-constructed
		/// element has all four quadrants identified; ValidateContentGUIDs later clears the ones
		/// whose quadrant is hidden.
		/// </summary>
		string topLeftGUID = CommonFunctions.GetGuidName();
		string topRightGUID = CommonFunctions.GetGuidName();
		string bottomLeftGUID = CommonFunctions.GetGuidName();
		string bottomRightGUID = CommonFunctions.GetGuidName();

		/// <summary>
		/// Visibility is stored as the strings "1" or "0", as in the XML; the bool properties read
		/// true only for exactly "1", and ValidateContentGUIDs acts only on these two values, so
		/// any other text leaves the quadrant GUID untouched.
		/// </summary>
		string topLeftVisible = "1";
		string topRightVisible = "1";
		string bottomLeftVisible = "1";
		string bottomRightVisible = "1";

		// Target destinations
		public bool activeForETF = false;
		/// <summary>
		/// These destination flags are public fields and are also wrapped by the ActiveFor
		/// properties below, so code can change them either way with the same effect.
		/// </summary>
		public bool activeForMF = false;
		public bool activeForComposite = false;
		public bool activeForCompany = true;

		// containers
		string topLeftContent = "NONE";
		/// <summary>
		/// Content kinds for the four quadrants; "NONE" is also what ValidateContentGUIDs writes
		/// back when a quadrant is hidden.
		/// </summary>
		string topRightContent = "NONE";
		string bottomLeftContent = "NONE";
		string bottomRightContent = "NONE";

		/// <summary>
		/// Tree node that shows this element; the Active setter walks its child nodes to cascade
		/// activation, and nothing cascades when it is null, as it is after the default constructor
		/// or Clone.
		/// </summary>
		public UltraTreeNode hostNode;

		/// <summary>
		/// Leaves every field at its initial value, with no host node and no source XML; Clone
		/// builds its copy on this constructor.
		/// </summary>
		public NavigationElement()
		{
			this.hostNode = null;
			this.nodeOridginal = null;
		}

		/// <summary>
		/// Reads every attribute of the given element node. The attributes accessed without a null
		/// check must exist, otherwise reading Value throws NullReferenceException; the optional
		/// ones fall back to defaults. It finishes with ValidateContentGUIDs so the quadrant GUIDs
		/// agree with the visibility flags as read.
		/// </summary>
		public NavigationElement(XmlNode node ,UltraTreeNode in_hostNode)
		{
			this.hostNode = in_hostNode;

			// Keeps the source node; it is null for elements made by the default constructor or by
			// Clone.
			nodeOridginal = node;

			XmlAttributeCollection attrs;
			attrs = node.Attributes;
	
			this.ind						= (string)attrs["ind"].Value;
			this.parentInd					= (string)attrs["parentInd"].Value;
			this.level						= (string)attrs["level"].Value;
			this.kind						= (string)attrs["kind"].Value;
			this.synchronizationPath		= (string)attrs["synchronizationPath"].Value;
			this.displayInSideNavigation	= (string)attrs["displayInSideNavigation"].Value;
			this.hiddenElement				= (string)attrs["hiddenElement"].Value;
			this.executeElementInd			= (string)attrs["executeElementInd"].Value;
			
			// Any execute index other than the two sentinels "000" and "999" marks the element as
			// executable; for example "015" sets execute, while "999", which the Type setter
			// assigns to tabs, does not.
			if(string.CompareOrdinal(this.executeElementInd, "000")!=0 && string.CompareOrdinal(this.executeElementInd, "999")!=0)
				this.execute = true;
			this.displayName				= (string)attrs["displayName"].Value;
			this.groupName					= (string)attrs["groupName"].Value;
			this.keyOfHolder				= (string)attrs["keyOfHolder"].Value;
			this.initStateKey				= (string)attrs["initStateKey"].Value;
			this.keyOfContextPresentation	= (string)attrs["keyOfContextPresentation"].Value;	
			this.internalParameter			= (string)attrs["internalParameter"].Value;
			this.keyOfFormat				= (string)attrs["keyOfFormat"].Value;
			
			// flag is reused for every optional attribute: it receives the attribute text or the
			// default, and only an exact ordinal match with "1" yields true, so "true" or " 1"
			// read as false.
			string flag = null;

			if(attrs["localDefaultPage"]!=null)
				flag = (string)attrs["localDefaultPage"].Value;
			else
				flag = "0";
			
			if(string.CompareOrdinal(flag,"1")==0)
				this.localDefaultPage = true;

			// Unlike localDefaultPage, a missing active, useInCustomView or useInReport attribute
			// means enabled.
			if(attrs["active"]!=null)
				flag = (string)attrs["active"].Value;
			else
				flag = "1";
			
			this.active= string.CompareOrdinal(flag, "1")==0;
			
			if(attrs["useInCustomView"]!=null)
				flag = (string)attrs["useInCustomView"].Value;
			else
				flag = "1";
			
			this.useInCustomView= string.CompareOrdinal(flag, "1")==0;
			
			if(attrs["useInReport"]!=null)
				flag = (string)attrs["useInReport"].Value;
			else
				flag = "1";
			
			this.useInReport= string.CompareOrdinal(flag, "1")==0;

			// useInChartBook defaults to disabled when the attribute is absent.
			if(attrs["useInChartBook"]!=null)
				flag = (string)attrs["useInChartBook"].Value;
			else
				flag = "0";
			
			this.useInChartBook= string.CompareOrdinal(flag, "1")==0;

			// set main chart scale
			if(attrs["mainChartScale"]!=null)
				this.mainChartScale	= (string)attrs["mainChartScale"].Value;
			else
				this.mainChartScale = "LINEAR";

			// set main chart min
			if(attrs["mainChartMin"]!=null)
				this.mainChartMin	= double.Parse((string)attrs["mainChartMin"].Value);
			else
				this.mainChartMin = 0.0;

			// set main chart max
			if(attrs["mainChartMax"]!=null)
				this.mainChartMax	= double.Parse((string)attrs["mainChartMax"].Value);
			else
				this.mainChartMax = 0.0;

			// imageId goes through Convert.ToInt32, so a non-numeric attribute throws
			// FormatException, while a missing one gives -1.
			if(attrs["imageId"]!=null)
				flag = (string)attrs["imageId"].Value;
			else
				flag = "-1";
			
			this.imageId= System.Convert.ToInt32(flag);

			if(attrs["exportToExcel"]!=null)
				flag = (string)attrs["exportToExcel"].Value;
			else
				flag = "1";
			
			this.exportToExcel= string.CompareOrdinal(flag, "1")==0;
			
			// entitlement is taken verbatim when present, otherwise "All".
			if(attrs["entitlement"]!=null)
				this.entitlement= (string)attrs["entitlement"].Value;
			else
				this.entitlement = "All";

			// mainGUID is a required attribute but may be empty, in which case a fresh name
			// replaces it; the quadrant GUIDs may also be empty and are filled or cleared by
			// ValidateContentGUIDs at the end.
			this.mainGUID			= (string)attrs["mainGUID"].Value;
			if(this.mainGUID.Length==0)
				this.mainGUID = CommonFunctions.GetGuidName();

			this.topLeftGUID		= (string)attrs["topLeftGUID"].Value;
			this.topLeftVisible		= (string)attrs["topLeftVisible"].Value;
				
			this.topRightGUID		= (string)attrs["topRightGUID"].Value;
			this.topRightVisible	= (string)attrs["topRightVisible"].Value;

			this.bottomLeftGUID		= (string)attrs["bottomLeftGUID"].Value;
			this.bottomLeftVisible	= (string)attrs["bottomLeftVisible"].Value;

			this.bottomRightGUID	= (string)attrs["bottomRightGUID"].Value;
			this.bottomRightVisible	= (string)attrs["bottomRightVisible"].Value;

			this.topLeftContent		= (string)attrs["topLeftContent"].Value;
			this.topRightContent	= (string)attrs["topRightContent"].Value;
			this.bottomLeftContent	= (string)attrs["bottomLeftContent"].Value;
			this.bottomRightContent	= (string)attrs["bottomRightContent"].Value;

			// layoutDescription is required as an attribute too, though its value may be an empty
			// string.
			this.layoutDescription	= (string)attrs["layoutDescription"].Value;

			// The four destination flags default to false when absent, except activeForCompany,
			// which defaults to true, matching the field initial values.
			if(attrs["activeForETF"]!=null)
				flag = (string)attrs["activeForETF"].Value;
			else
				flag = "0";
			
			this.activeForETF= string.CompareOrdinal(flag, "1")==0;

			if(attrs["activeForMF"]!=null)
				flag = (string)attrs["activeForMF"].Value;
			else
				flag = "0";
			
			this.activeForMF= string.CompareOrdinal(flag, "1")==0;

			if(attrs["activeForComposite"]!=null)
				flag = (string)attrs["activeForComposite"].Value;
			else
				flag = "0";
			
			this.activeForComposite= string.CompareOrdinal(flag, "1")==0;

			if(attrs["activeForCompany"]!=null)
				flag = (string)attrs["activeForCompany"].Value;
			else
				flag = "1";
			
			this.activeForCompany= string.CompareOrdinal(flag, "1")==0;

			// Must run after all GUID and visibility fields are loaded, because it compares each
			// quadrant's GUID with its visibility string.
			ValidateContentGUIDs();
		}
		
		/// <summary>
		/// Builds a copy through the default constructor, so hostNode and the source node stay null
		/// and the copy is attached to no tree. The copy gets a newly generated mainGUID, while the
		/// four quadrant GUIDs are the same strings as the original's. No validation runs here; the
		/// copied visibility strings and GUIDs are kept as they are.
		/// </summary>
		public NavigationElement Clone()
		{
			NavigationElement el = new NavigationElement();
			// String.Copy creates a distinct string instance with the same text; since strings are
			// immutable, this affects only reference identity.
			el.ind						= String.Copy(this.ind);
			el.parentInd				= String.Copy(this.parentInd);
			el.level					= String.Copy(this.level);
			el.kind						= String.Copy(this.kind);
			el.synchronizationPath		= String.Copy(this.synchronizationPath);
			el.displayInSideNavigation	= String.Copy(this.displayInSideNavigation);
			el.hiddenElement			= String.Copy(this.hiddenElement);
			el.executeElementInd		= String.Copy(this.executeElementInd);
			el.displayName				= String.Copy(this.displayName);
			el.groupName				= String.Copy(this.groupName);
			el.keyOfHolder				= String.Copy(this.keyOfHolder);
			el.initStateKey				= String.Copy(this.initStateKey);
			el.keyOfContextPresentation	= String.Copy(this.keyOfContextPresentation);
			el.internalParameter		= String.Copy(this.internalParameter);
			el.keyOfFormat				= String.Copy(this.keyOfFormat);
			// The execute flag is copied as is rather than recomputed from executeElementInd, so a
			// flag set through Executable survives cloning.
			el.execute					= this.execute;
			el.active					= this.active;
			el.activeForETF				= this.activeForETF;
			el.activeForMF				= this.activeForMF;
			el.activeForComposite		= this.activeForComposite;
			el.activeForCompany			= this.activeForCompany;
			el.useInCustomView			= this.useInCustomView;
			el.useInReport				= this.useInReport;
			el.useInChartBook			= this.useInChartBook;
			el.mainChartScale			= String.Copy(this.mainChartScale);
			el.mainChartMin				= this.mainChartMin;
			el.mainChartMax				= this.mainChartMax;
			el.exportToExcel			= this.exportToExcel;
			el.mainGUID					= CommonFunctions.GetGuidName();
			el.topLeftGUID				= this.topLeftGUID;
			el.topRightGUID				= this.topRightGUID;
			el.bottomLeftGUID			= this.bottomLeftGUID;
			el.bottomRightGUID			= this.bottomRightGUID;
			el.topLeftVisible			= String.Copy(this.topLeftVisible);
			el.topRightVisible			= String.Copy(this.topRightVisible);
			el.bottomLeftVisible		= String.Copy(this.bottomLeftVisible);
			el.bottomRightVisible		= String.Copy(this.bottomRightVisible);
			el.topLeftContent			= String.Copy(this.topLeftContent);
			el.topRightContent			= String.Copy(this.topRightContent);
			el.bottomLeftContent		= String.Copy(this.bottomLeftContent);
			el.bottomRightContent		= String.Copy(this.bottomRightContent);
			el.layoutDescription		= String.Copy(this.layoutDescription);
			
			return el;
		}

		/// <summary>
		/// ReadOnly applies to the property grid only; code can still assign the value through the
		/// setter, as with ParentInd and Level.
		/// </summary>
		[ReadOnly(true),
		Category("Appearance"),
		Description("Unique index in navigation")]
		public string Index
		{
			get
			{
				return this.ind;
			}
			set
			{
				this.ind = value;
			}
		}
		
		[ReadOnly(true),
		Category("Appearance"),
		Description("Index of parent in navigation")]
		public string ParentInd
		{
			get
			{
				return this.parentInd;
			}
			set
			{
				this.parentInd = value;
			}
		}

		[ReadOnly(true),
		Category("Appearance"),
		Description("For tree presentation in navigation")]
		public string Level
		{
			get
			{
				return this.level;
			}
			set
			{
				this.level = value;
			}
		}

		/// <summary>
		/// The setter keeps level and execute index consistent with the kind: ITEM sets level "2",
		/// ROOT and ROOT_ITEM set "1", and TAB sets "0" and the execute index "999". Changing from
		/// TAB to any of the other three kinds turns a "999" index back into "000"; an unknown kind
		/// changes only kind itself. The execute flag is not recomputed here.
		/// </summary>
		[DefaultValue("ITEM"),
		TypeConverter(typeof(TypeNameConverter)),
		Category("Appearance"),
		Description("Element's type")]
		public string Type
		{
			get
			{
				return this.kind;
			}
			set
			{
				this.kind = value;
				switch(this.kind)
				{
					case "ITEM":
					  if(string.CompareOrdinal(this.executeElementInd, "999")==0)
						  this.executeElementInd = "000";
					
					this.level = "2";
						break;
					
				    case "ROOT":
					  if(string.CompareOrdinal(this.executeElementInd, "999")==0)
						  this.executeElementInd = "000";
					
					this.level = "1";
						break;
					
					case "ROOT_ITEM":
					 if(string.CompareOrdinal(this.executeElementInd, "999")==0)
						  this.executeElementInd = "000";
					
					this.level = "1";
						break;
					
					// Tabs get the "999" sentinel, which the XML constructor reads as not
					// executable.
					case "TAB":
					     this.executeElementInd = "999";
					
					this.level = "0";
						break;
				}
			}
		}

		/// <summary>
		/// Each quadrant content setter reruns ValidateContentGUIDs. If the quadrant is hidden and
		/// its GUID is already empty, neither branch there applies, so the new content is kept even
		/// though the quadrant is hidden.
		/// </summary>
		[DefaultValue("Chart"),
		TypeConverter(typeof(TypeContanerConverter)),
		Category("Appearance"),
		Description("Top Left Element")]
		public string TopLeftElement
		{
			get
			{
				return this.topLeftContent;
			}
			set
			{
				this.topLeftContent = value;
				ValidateContentGUIDs();
			}
		}

		[DefaultValue("Chart"),
		TypeConverter(typeof(TypeContanerConverter)),
		Category("Appearance"),
		Description("Top Rigth Element")]
		public string TopRightElement
		{
			get
			{
				return this.topRightContent;
			}
			set
			{
				this.topRightContent = value;
				ValidateContentGUIDs();
			}
		}

		[DefaultValue("Table"),
		TypeConverter(typeof(TypeContanerConverter)),
		Category("Appearance"),
		Description("Bottom Left Element")]
		public string BottomLeftElement
		{
			get
			{
				return this.bottomLeftContent;
			}
			set
			{
				this.bottomLeftContent = value;
				ValidateContentGUIDs();
			}
		}

		[DefaultValue("Table"),
		TypeConverter(typeof(TypeContanerConverter)),
		Category("Appearance"),
		Description("Bottom Right Element")]
		public string BottomRightElement
		{
			get
			{
				return this.bottomRightContent;
			}
			set
			{
				this.bottomRightContent = value;
				ValidateContentGUIDs();
			}
		}


		/// <summary>
		/// Setting the path derives level from the number of '#' separators: "000#010#020" splits
		/// into three parts, giving level "2", and a path without '#' gives level "0". '/' is not a
		/// separator here; ToString turns it into '#' only in the written text.
		/// </summary>
		[Category("Internal"),
		Description("Path for synchronization with side navigation"),
		ReadOnly(true)]
		public string SynchronizationPath
		{
			get
			{
				return this.synchronizationPath;
			}
			set
			{
				this.synchronizationPath = value;
				string [] path_parts = this.synchronizationPath.Split(new char[]{'#'});
				this.level = (path_parts.Length-1).ToString();
			}
		}

		/// <summary>
		/// True only when the stored string is exactly "1"; the setter writes "1" or "0", so a
		/// value read from XML such as "true" shows as false.
		/// </summary>
		[Category("Appearance"),
		Description("Appearence element in side navigation"),
		DefaultValue("true")]
		public bool DisplayInSideNavigation
		{
			get
			{
				return !(string.CompareOrdinal(this.displayInSideNavigation,"1")!=0);
			}
			set
			{
				this.displayInSideNavigation = value?"1":"0";
			}
		}
	
		[Category("Appearance"),
		Description("Image Id on ToolBar"),
		DefaultValue("-1")]
		public int ImageId
		{
			get
			{
				return this.imageId;
			}
			set
			{
				this.imageId = value;
			}
		}

		/// <summary>
		/// Uses the same "1"/"0" encoding as DisplayInSideNavigation, stored in hiddenElement.
		/// </summary>
		[Category("Appearance"),
		Description("Element hidden for navigation"),
		DefaultValue("false")]
		public bool HideForNavigation
		{
			get
			{
				return !(string.CompareOrdinal(this.hiddenElement,"1")!=0);
			}
			set
			{
				this.hiddenElement = value?"1":"0";
			}
		}

		/// <summary>
		/// Assigning the index does not update Executable; the two stay independent until the
		/// element is rebuilt from XML, where the flag is derived from the index.
		/// </summary>
		[Category("Internal")]
		public string ExecuteElementInd
		{
			get
			{
				return this.executeElementInd;
			}
			set
			{
				this.executeElementInd = value;
			}
		}

		[Category("Appearance")]
		public string DisplayName
		{
			get
			{
				return this.displayName;
			}
			set
			{
				this.displayName = value;
			}
		}

		[Category("Helpers")]
		public string GroupName
		{
			get
			{
				return this.groupName;
			}
			set
			{
				this.groupName = value;
			}
		}

		[Category("Helpers"),
		DefaultValue("false")]
		public bool LocalDefaultPage
		{
			get
			{
				return this.localDefaultPage;
			}
			set
			{
				this.localDefaultPage = value;
			}
		}


		[Category("Internal")]
		public string KeyOfHolder
		{
			get
			{
				return this.keyOfHolder;
			}
			set
			{
				this.keyOfHolder = value;
			}
		}
		
		[Category("Internal")]
		public string InitStateKey
		{
			get
			{
				return this.initStateKey;
			}
			set
			{
				this.initStateKey = value;
			}
		}

		[Category("Internal")]
		public string KeyOfContextPresentation
		{
			get
			{
				return this.keyOfContextPresentation;
			}
			set
			{
				this.keyOfContextPresentation = value;
			}
		}

		[Category("Internal"),
		Editor("MetafileEditor", "UITypeEditor")]
		public string InternalParameter
		{
			get
			{
				return this.internalParameter;
			}
			set
			{
				this.internalParameter = value;
			}
		}

		[Category("Internal")]
		public string KeyOfFormat
		{
			get
			{
				return this.keyOfFormat;
			}
			set
			{
				this.keyOfFormat = value;
			}
		}

		[Category("Internal"),
		Description("Full path to file, that contained xml description of page's layout")]
		public string LayoutDescription
		{
			get
			{
				return this.layoutDescription;
			}
			set
			{
				this.layoutDescription = value;
			}
		}

		/// <summary>
		/// ToString does not write this flag, so an element read back from its own output takes the
		/// flag from the execute index again.
		/// </summary>
		[Category("Internal"),
		Description("Forses to init element with index for execute"),
		DefaultValue("false")]
		public bool Executable
		{
			get
			{
				return this.execute;
			}
			set
			{
				this.execute = value;
			}
		}

	
		/// <summary>
		/// Setting the flag also cascades it to the child nodes of hostNode, as
		/// DeactiveteActivateChilds decides.
		/// </summary>
		[Category("Internal"),
		Description("Forses to activate item in navigation "),
		DefaultValue("true")]
		public bool Active
		{
			get
			{
				return this.active;
			}
			set
			{
				this.active = value;
				DeactiveteActivateChilds(this.hostNode, this.active);
			}
		}

		/// <summary>
		/// Deactivation always pushes the state down: each child node is unchecked and its
		/// NavigationElement, taken from the node's Tag, is set inactive, which recurses through
		/// that element's own hostNode. Activation pushes down only when no child or every child is
		/// unchecked, so a mixed set of checks is left alone. For example, with three children of
		/// which one is unchecked, childCheck is 1, not 3, so nothing changes.
		/// </summary>
		private void DeactiveteActivateChilds(UltraTreeNode host, bool value)
		{
			if (host != null && host.HasNodes )
			{
				bool parentState = true;
				int childCheck = 0;
				// childCheck counts unchecked children and stays zero when deactivating, which
				// leaves parentState true.
				if(value)
				{
					// not all childs are checked
					for(int i = 0; i < host.Nodes.Count; i++)
					{
						UltraTreeNode node = host.Nodes[i];

						if(node.CheckedState == CheckState.Unchecked)
							childCheck++;
					}
				}

				// parentState becomes false only for a partial set, where some but not all
				// children are unchecked.
				if(childCheck > 0)
					parentState = childCheck == host.Nodes.Count;
			
				if( parentState )
				{
					for(int i = 0; i < host.Nodes.Count; i++)
					{
						UltraTreeNode node = host.Nodes[i];
						node.CheckedState = value?CheckState.Checked:CheckState.Unchecked;

						// Children whose Tag is not a NavigationElement only get their check state
						// changed and are not recursed into.
						NavigationElement navigatHost = node.Tag as NavigationElement;
						if(navigatHost!=null)
							navigatHost.Active = value;
					}
				}
			}
		}
		
		[Category("Internal"),
		Description("Forses to view item in Custom View Design navigation "),
		DefaultValue("true")]
		public bool UseInCustomView
		{
			get
			{
				return this.useInCustomView;
			}
			set
			{
				this.useInCustomView = value;
			}
		}
	
		[Category("Internal"),
		Description("Forses to view item in Report Design navigation "),
		DefaultValue("true")]
		public bool UseInReport
		{
			get
			{
				return this.useInReport;
			}
			set
			{
				this.useInReport = value;
			}
		}
		
		[Category("Internal"),
		Description("Forses to view item in Pitch Book navigation "),
		DefaultValue("true")]
		public bool UseInChartBook
		{
			get
			{
				return this.useInChartBook;
			}
			set
			{
				this.useInChartBook = value;
			}
		}

		[DefaultValue("LINEAR"),
		TypeConverter(typeof(TypeScaleConverter)),
		Category("Internal"),
		Description("Forses to view main chart in specific scale")]
		public string MainChartScale
		{
			get
			{
				return this.mainChartScale;
			}
			set
			{
				this.mainChartScale = value;
			}
		}

		/// <summary>
		/// Both limits default to 0.0; ToString writes them with two decimals ("F2"), so 3.14159 is
		/// saved as "3.14" and reads back as the rounded value.
		/// </summary>
		[Category("Internal"),
		Description("Forses to view main chart in specific Min/Max"),
		DefaultValue("0.0")]
		public double MainChartMin
		{
			get
			{
				return this.mainChartMin;
			}
			set
			{
				this.mainChartMin = value;
			}
		}

		[Category("Internal"),
		Description("Forses to view main chart in specific Min/Max"),
		DefaultValue("0.0")]
		public double MainChartMax
		{
			get
			{
				return this.mainChartMax;
			}
			set
			{
				this.mainChartMax = value;
			}
		}

		[Category("Internal"),
		Description("Set abillity of item to be export to Excel "),
		DefaultValue("true")]
		public bool ExportToExcel
		{
			get
			{
				return this.exportToExcel;
			}
			set
			{
				this.exportToExcel = value;
			}
		}

		/// <summary>
		/// The GUID properties have no setters; the identifiers change only through the
		/// constructors, Clone, ToString and ValidateContentGUIDs.
		/// </summary>
		[Category("Internal")]
		public string MainGUID
		{
			get
			{
				return this.mainGUID;
			}
		}

		[Category("Internal")]
		public string TopLeftGUID
		{
			get
			{
				return this.topLeftGUID;

			}
		}
		
		/// <summary>
		/// Hiding a quadrant through this setter runs ValidateContentGUIDs, which clears its GUID
		/// and resets its content to "NONE". Showing it again creates a new GUID but leaves the
		/// content at "NONE", so the previous content is not restored.
		/// </summary>
		[Category("Internal"),
		DefaultValue("true")]
		public bool TopLeftVisible
		{
			get
			{
				return this.topLeftVisible == "1";
			}
			set
			{
				this.topLeftVisible = value?"1":"0";
				ValidateContentGUIDs();
			}
		}

		[Category("Internal")]
		public string TopRightGUID
		{
			get
			{
				return this.topRightGUID;
			}
		}

		[Category("Internal"),
		DefaultValue("true")]
		public bool TopRightVisible
		{
			get
			{
				return this.topRightVisible == "1";
			}
			set
			{
				this.topRightVisible = value?"1":"0";
				ValidateContentGUIDs();
			}
		}

		[Category("Internal")]
		public string BottomLeftGUID
		{
			get
			{
				return this.bottomLeftGUID;
			}
		}
		
		[Category("Internal"),
		DefaultValue("true")]
		public bool BottomLeftVisible
		{
			get
			{
				return this.bottomLeftVisible == "1";
			}
			set
			{
				this.bottomLeftVisible = value?"1":"0";
				ValidateContentGUIDs();
			}
		}

		/// <summary>
		/// The entitlement string is kept verbatim from XML or the grid, and ToString writes it
		/// without escaping.
		/// </summary>
		[TypeConverter(typeof(TypeEntitlementConverter)),
		Category("Internal")]
		public string Entitlement
		{
			get
			{
				return this.entitlement;
			}
			set
			{
				this.entitlement = value;
			}
		}

		[Category("Internal")]
		public string BottomRightGUID
		{
			get
			{
				return this.bottomRightGUID;

			}
		}
		
		[Category("Internal"),
		DefaultValue("true")]
		public bool BottomRightVisible
		{
			get
			{
				return this.bottomRightVisible == "1";
			}
			set
			{
				this.bottomRightVisible = value?"1":"0";
				ValidateContentGUIDs();
			}
		}

		[Category("Destination"),
		DefaultValue("false")]
		public bool ActiveForETF
		{
			get
			{
				return this.activeForETF;
			}
			set
			{
				this.activeForETF = value;
			}
		}

		
		[Category("Destination"),
		DefaultValue("false")]
		public bool ActiveForMF
		{
			get
			{
				return this.activeForMF;
			}
			set
			{
				this.activeForMF = value;
			}
		}

		[Category("Destination"),
		DefaultValue("false")]
		public bool ActiveForComposite
		{
			get
			{
				return this.activeForComposite;
			}
			set
			{
				this.activeForComposite = value;
			}
		}

		[Category("Destination"),
		DefaultValue("true")]
		public bool ActiveForCompany
		{
			get
			{
				return this.activeForCompany;
			}
			set
			{
				this.activeForCompany = value;
			}
		}
		
		/// <summary>
		/// Produces one self-closing element tag with the attributes in a fixed order, using the
		/// attribute names the XML constructor reads, so the output can be read back by that
		/// constructor. It also changes the element first: an empty mainGUID is replaced and
		/// ValidateContentGUIDs runs, which may clear the GUIDs and content of hidden quadrants.
		/// </summary>
		public override string ToString()
		{
			string tempStr = null;
			StringBuilder element = new StringBuilder();
			
			element.AppendFormat("<element ind=\"{0}\" ", this.ind);
			element.AppendFormat("parentInd=\"{0}\" ", this.parentInd);
			element.AppendFormat("level=\"{0}\" ", this.level);
			element.AppendFormat("kind=\"{0}\" ", this.kind);
			// Any '/' in the path is written as '#', the separator the SynchronizationPath setter
			// splits on.
			tempStr = this.synchronizationPath.Replace('/', '#');
			
			element.AppendFormat("synchronizationPath=\"{0}\" ", tempStr);
			element.AppendFormat("displayInSideNavigation=\"{0}\" ", this.displayInSideNavigation);
			element.AppendFormat("hiddenElement=\"{0}\" ", this.hiddenElement);
			element.AppendFormat("executeElementInd=\"{0}\" ", this.executeElementInd);
			
			// XML special characters are escaped, so that the attribute stays well formed.
			tempStr = System.Security.SecurityElement.Escape(this.displayName);
			
			element.AppendFormat("displayName=\"{0}\" ", tempStr);
			// groupName gets the same escaping as displayName; SecurityElement.Escape replaces <,
			// >, &, " and ' with entities.
			element.AppendFormat("groupName=\"{0}\" ", System.Security.SecurityElement.Escape(this.groupName));
			// The remaining keys and values are inserted as they are, so for the tag to stay well
			// formed they must contain no double quote, '<' or '&'.
			element.AppendFormat("keyOfHolder=\"{0}\" ", this.keyOfHolder);
			element.AppendFormat("initStateKey=\"{0}\" ", this.initStateKey);
			element.AppendFormat("keyOfContextPresentation=\"{0}\" ", this.keyOfContextPresentation);
			
			// internalParameter escapes only '&', so it may hold ampersands but must still contain
			// no double quote or '<'.
			tempStr = this.internalParameter.Replace("&", "&amp;");
			element.AppendFormat("internalParameter=\"{0}\" ", tempStr);
			
			element.AppendFormat("keyOfFormat=\"{0}\" ", this.keyOfFormat);
			
			// An empty mainGUID is regenerated and the quadrant GUIDs are validated before any
			// GUID is appended, so the written identifiers reflect the current visibility flags.
			if(this.mainGUID.Length==0)
				this.mainGUID = CommonFunctions.GetGuidName();

			this.ValidateContentGUIDs();

			element.AppendFormat("mainGUID=\"{0}\" ", this.mainGUID);
			element.AppendFormat("topLeftGUID=\"{0}\" ", this.topLeftGUID);
			element.AppendFormat("topLeftVisible=\"{0}\" ", this.topLeftVisible);
			element.AppendFormat("topLeftContent=\"{0}\" ", this.topLeftContent);
			
			element.AppendFormat("topRightGUID=\"{0}\" ", this.topRightGUID);
			element.AppendFormat("topRightVisible=\"{0}\" ", this.topRightVisible);
			element.AppendFormat("topRightContent=\"{0}\" ", this.topRightContent);
			
			element.AppendFormat("bottomLeftGUID=\"{0}\" ", this.bottomLeftGUID);
			element.AppendFormat("bottomLeftVisible=\"{0}\" ", this.bottomLeftVisible);
			element.AppendFormat("bottomLeftContent=\"{0}\" ", this.bottomLeftContent);
			
			element.AppendFormat("bottomRightGUID=\"{0}\" ", this.bottomRightGUID);
			element.AppendFormat("bottomRightVisible=\"{0}\" ", this.bottomRightVisible);
			element.AppendFormat("bottomRightContent=\"{0}\" ", this.bottomRightContent);
			
			element.AppendFormat("layoutDescription=\"{0}\" ", this.layoutDescription);
			
			// Booleans are written as "1" or "0", matching the constructor, which counts only "1"
			// as true.
			if(this.localDefaultPage)
				element.AppendFormat("localDefaultPage=\"1\" ");
			
			else
				element.AppendFormat("localDefaultPage=\"0\" ");
			
			element.AppendFormat("entitlement=\"{0}\" ", this.entitlement);
			
			if(this.exportToExcel)
				element.AppendFormat("exportToExcel=\"1\" ");
			
			else
				element.AppendFormat("exportToExcel=\"0\" ");
			
			if(this.active)
				element.AppendFormat("active=\"1\" ");
			else
				element.AppendFormat("active=\"0\" ");
			
			element.AppendFormat("imageId=\"{0}\" ", this.imageId);
			
			if(this.useInCustomView == true)
				element.AppendFormat("useInCustomView=\"1\" ");
			
			else
				element.AppendFormat("useInCustomView=\"0\" ");
			
			if(this.useInReport == true)
				element.AppendFormat("useInReport=\"1\" ");
			
			else
				element.AppendFormat("useInReport=\"0\" ");
			
			element.AppendFormat("mainChartScale=\"{0}\" ", this.mainChartScale);
			element.AppendFormat("mainChartMin=\"{0}\" ", this.mainChartMin.ToString("F2"));
			element.AppendFormat("mainChartMax=\"{0}\" ", this.mainChartMax.ToString("F2"));

			if(this.activeForETF == true)
				element.AppendFormat("activeForETF=\"1\" ");
			else
				element.AppendFormat("activeForETF=\"0\" ");

			if(this.activeForMF == true)
				element.AppendFormat("activeForMF=\"1\" ");
			else
				element.AppendFormat("activeForMF=\"0\" ");

			if(this.activeForComposite == true)
				element.AppendFormat("activeForComposite=\"1\" ");
			else
				element.AppendFormat("activeForComposite=\"0\" ");

			if(this.activeForCompany == true)
				element.AppendFormat("activeForCompany=\"1\" ");
			else
				element.AppendFormat("activeForCompany=\"0\" ");

			// This last attribute also closes the tag with "/>", so any attribute added later must
			// be appended before it.
			if(this.useInChartBook== true)
				element.AppendFormat("useInChartBook=\"1\" />");
			
			else
				element.AppendFormat("useInChartBook=\"0\" />");
			
			return element.ToString();
		}

		/// <summary>
		/// Normalises the five GUIDs and the quadrant content. Any GUID containing '-' is first
		/// replaced with a fresh GetGuidName result. Then, for each quadrant, an empty GUID with
		/// visibility "1" gets a new one, while a non-empty GUID with visibility "0" is emptied and
		/// its content set to "NONE". For example, topLeftVisible "0" with topLeftGUID "a1" ends as
		/// "" and "NONE". An empty mainGUID is not handled here; the constructor and ToString fill
		/// it beforehand.
		/// </summary>
		private void ValidateContentGUIDs()
		{
			if(this.mainGUID.IndexOf('-')!=-1)
				this.mainGUID = CommonFunctions.GetGuidName();

			if(this.topLeftGUID.IndexOf('-')!=-1)
				this.topLeftGUID = CommonFunctions.GetGuidName();

			if(this.topRightGUID.IndexOf('-')!=-1)
				this.topRightGUID = CommonFunctions.GetGuidName();

			if(this.bottomLeftGUID.IndexOf('-')!=-1)
				this.bottomLeftGUID = CommonFunctions.GetGuidName();

			if(this.bottomRightGUID.IndexOf('-')!=-1)
				this.bottomRightGUID = CommonFunctions.GetGuidName();

			if(this.topLeftGUID.Length==0 && this.topLeftVisible =="1")
			{
				this.topLeftGUID = CommonFunctions.GetGuidName();
			}
			else if(this.topLeftGUID.Length>0 && this.topLeftVisible =="0")
			{
				this.topLeftGUID = "";
				this.topLeftContent = "NONE";
			}

			if(this.topRightGUID.Length==0 && this.topRightVisible =="1")
			{
				this.topRightGUID = CommonFunctions.GetGuidName();
			}
			else if(this.topRightGUID.Length>0 && this.topRightVisible =="0")
			{
				this.topRightGUID = "";
				this.topRightContent = "NONE";
			}

			if(this.bottomLeftGUID.Length==0 && this.bottomLeftVisible =="1")
			{
				this.bottomLeftGUID = CommonFunctions.GetGuidName();
			}
			else if(this.bottomLeftGUID.Length>0 && this.bottomLeftVisible =="0")
			{
				this.bottomLeftGUID = "";
				this.bottomLeftContent = "NONE";
			}

			if(this.bottomRightGUID.Length==0 && this.bottomRightVisible =="1")
			{
				this.bottomRightGUID = CommonFunctions.GetGuidName();
			}
			else if(this.bottomRightGUID.Length>0 && this.bottomRightVisible =="0")
			{
				this.bottomRightGUID = "";
				this.bottomRightContent = "NONE";
			}
		}

	}
}
