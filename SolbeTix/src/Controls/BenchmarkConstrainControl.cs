/*
 * Fills a benchmark drop-down from XML lists embedded in the assembly, picked by two licence
 * flags, and ends it with an "Accounts as BENCHMARKS" entry that opens a dialog for choosing
 * portfolios as benchmarks. Three hashtables keyed by display name give each entry its code,
 * history length and list position, and the selection handler copies these into bcode, bname and
 * bhistoryInYears. A standard pick resets the account-benchmark state and saves it to settings.
 * The accounts pick builds compound and additional benchmark XML from the dialog's choices and
 * keeps them in five session slots. Set itIsRestore around code-driven selection changes so the
 * handler neither opens the dialog nor writes settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Management;
using SolbeTix.Properties;

namespace SolbeTix.Controls
{
	/// <summary>
	/// Summary description for BenchmarkConstrainControl.
	/// </summary>
	public partial class BenchmarkConstrainControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Maps each display name in comboBoxBenchmark to its benchmark code, with CUSTOM for the
		/// accounts entry. Names must be unique across all loaded lists, because Hashtable.Add
		/// throws on a duplicate key.
		/// </summary>
		public Hashtable benchMarksNameToCode = new Hashtable();
		/// <summary>
		/// Maps display name to a history length in years, stored as a string; "-1" for entries
		/// loaded without history.
		/// </summary>
		public Hashtable benchMarksNameToHistory = new Hashtable();
		/// <summary>
		/// Maps display name to its combo box index, stored as the string of the value Items.Add
		/// returned.
		/// </summary>
		public Hashtable benchMarksNameToIndex = new Hashtable();

		/// <summary>
		/// Owning pad; both period handlers do their date lookup only when this is set.
		/// </summary>
		public ReportPadForm parentPad = null;
		/// <summary>
		/// Name, code and history of the current selection, read again from the maps on every
		/// selection change.
		/// </summary>
		public string bcode;
		public string bname;
		public string bhistoryInYears;
		/// <summary>
		/// Snapshot value chosen in comboBoxHistory, or "Current". Account picks take this date in
		/// place of their own unless theirs is a manual model snapshot date.
		/// </summary>
		public string selectedHistoryTime = "Current";
		public string selectedModelHistoryTime = "Current";
		/// <summary>
		/// XML for the main account benchmark. It is reset to this empty element when a standard
		/// index, or an index pick from the dialog, is chosen.
		/// </summary>
		public string compaundBenchmarkData = "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>";
		/// <summary>
		/// XML wrapping the extra account benchmarks beyond the first. SetViewToStandardBenchmark
		/// sets it to an empty string, not to this element.
		/// </summary>
		public string additionalBenchmarkData = "<AdditionalPortfolioBenchmarks></AdditionalPortfolioBenchmarks>";

		/// <summary>
		/// Set by FillByList when it meets the one code it checks for; stays null if no loaded list
		/// holds that code.
		/// </summary>
		public string bcodeDefault;	
		public string bnameDefault;
		public string bhistoryInYearsDefault;	

		/// <summary>
		/// Last confirmed benchmark, written by SetViewToStandardBenchmark and by the dialog path.
		/// </summary>
		public string lastbcode;	
		public string lastbname;
		public string lastbhistoryInYears;

		/// <summary>
		/// Index of the last standard selection, recorded in SetViewToStandardBenchmark.
		/// </summary>
		public int lastNotAccountIndex;

		/// <summary>
		/// While true, comboBoxBenchmark_SelectedIndexChanged only refreshes bname, bcode and
		/// bhistoryInYears and skips the dialog and the settings writes.
		/// </summary>
		public bool itIsRestore = false;
		public bool doNotTryRefresh = false;
		public bool itIsAggregate = false;

		/// <summary>
		/// Snapshot lists last passed to InitTimePeriod for each mode. Their keys are the labels
		/// shown in the period boxes, and their values are what the period handlers read back.
		/// </summary>
		public SortedList<string, string> currentListOfDateOfSnapShot;
		public SortedList<string, string> modelListOfDateOfSnapShot;
		/// <summary>
		/// Group, subgroup and portfolio code parsed from the last dialog pick handled, or null
		/// after a standard pick.
		/// </summary>
		public string benchmarkSelectedGrName;
		public string benchmarkSelectedSubGrName;
		public string benchmarkSelectedPortfolioCode;
		/// <summary>
		/// Report-family flags set by CheckAndInitByReportType; GetTimeInformation and the accounts
		/// dialog read them.
		/// </summary>
		public bool currentReportIsAttribution = false;
		public bool currentReportIsDiversification = false;
		public bool currentReportIsStyleAnalisys = false;

		/// <summary>
		/// Builds the list, then selects the first benchmark and the "Current" period with
		/// itIsRestore set, so construction opens no dialog and writes no settings. The finally
		/// clears the flag even if a selection throws.
		/// </summary>
		public BenchmarkConstrainControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Init();
			try
			{
				itIsRestore = true;
				comboBoxBenchmark.SelectedIndex = 0;
				comboBoxHistory.SelectedIndex = 0;
			}
			finally
			{
				itIsRestore = false;
			}
		}

		/// <summary>
		/// Clears the three maps and the items, then appends the lists in a fixed order, with the
		/// accounts entry last. Indexes come from Items.Add, so the map indexes match the box only
		/// because Init starts from an emptied box.
		/// </summary>
		public void Init()
		{
			benchMarksNameToCode.Clear();
			benchMarksNameToHistory.Clear();
			benchMarksNameToIndex.Clear();

			comboBoxBenchmark.BeginUpdate();
			comboBoxBenchmark.Items.Clear();

			string strListOfBenchmarks = null;
			// With neither flag set, both default lists load. Otherwise each flag picks its full
			// list or its default, and only the second full list is loaded with a history length.
			if ((!ConstantsHolder.spLicense) && (!ConstantsHolder.russellLicense))
			{
				strListOfBenchmarks = "SolbeTix.Controls.SPListOfBenchmarkDefault.xml";
				FillByList(strListOfBenchmarks,false);
				strListOfBenchmarks = "SolbeTix.Controls.RussellListOfBenchmarkDefault.xml";
				FillByList(strListOfBenchmarks,false);
			}
			else
			{
				if (ConstantsHolder.spLicense)
				{
					strListOfBenchmarks = "SolbeTix.Controls.SPListOfBenchmark.xml";
					FillByList(strListOfBenchmarks,false);
				}
				else
				{
					strListOfBenchmarks = "SolbeTix.Controls.SPListOfBenchmarkDefault.xml";
					FillByList(strListOfBenchmarks,false);
				}
				if (ConstantsHolder.russellLicense)
				{
					strListOfBenchmarks = "SolbeTix.Controls.RussellListOfBenchmark.xml";
					FillByList(strListOfBenchmarks,true);
				}
				else
				{
					strListOfBenchmarks = "SolbeTix.Controls.RussellListOfBenchmarkDefault.xml";
					FillByList(strListOfBenchmarks,false);
				}
			}

			// The trailing list variant depends on the second licence flag alone.
			if (ConstantsHolder.russellLicense)
				strListOfBenchmarks = "SolbeTix.Controls.OtherListNoRussellOfBenchmarkDefault.xml";
			else
				strListOfBenchmarks = "SolbeTix.Controls.OtherListOfBenchmarkDefault.xml";
			FillByList(strListOfBenchmarks,false);

			// The accounts entry always comes last. The selection handler reads its code CUSTOM
			// and history -1 from the maps.
			int indPosition = this.comboBoxBenchmark.Items.Add("Accounts as BENCHMARKS");
			benchMarksNameToIndex.Add("Accounts as BENCHMARKS", indPosition.ToString());
			benchMarksNameToCode.Add("Accounts as BENCHMARKS", "CUSTOM");
			benchMarksNameToHistory.Add("Accounts as BENCHMARKS", "-1");
			comboBoxBenchmark.EndUpdate();

			// Keeps the attribution panel hidden and behind the other controls.
			panelAtributionTimePad.Visible = false;
			panelAtributionTimePad.SendToBack();
		}

		/// <summary>
		/// Rebuilds one of the two overlapping period boxes. When model is true it fills
		/// comboBoxModelHistory, otherwise comboBoxHistory, and the other box is disabled and sent
		/// behind. The earlier label is read first from whichever box was enabled, so it can be
		/// selected again if it appears in the new list.
		/// </summary>
		public void InitTimePeriod(SortedList<string, string> ListOfDateOfSnapShot, bool model)
		{
			string selectedTime = "Current";
			if ((this.comboBoxHistory.Enabled) && (this.comboBoxHistory.SelectedIndex != -1))
				selectedTime = (string)this.comboBoxHistory.SelectedItem;
			else
			{
				if ((this.comboBoxModelHistory.Enabled) && (this.comboBoxModelHistory.SelectedIndex != -1))
					selectedTime = (string)this.comboBoxModelHistory.SelectedItem;
			}

			System.Windows.Forms.ComboBox selectedPeriodComboBoxHistory = null;

			if (model)
			{
				this.comboBoxHistory.Enabled = false;
				this.comboBoxHistory.SendToBack();
				selectedPeriodComboBoxHistory = this.comboBoxModelHistory;
				modelListOfDateOfSnapShot = ListOfDateOfSnapShot;
			}
			else
			{
				this.comboBoxModelHistory.Enabled = false;
				this.comboBoxModelHistory.SendToBack();
				selectedPeriodComboBoxHistory = this.comboBoxHistory;
				currentListOfDateOfSnapShot = ListOfDateOfSnapShot;
			}

			selectedPeriodComboBoxHistory.BeginUpdate();
			selectedPeriodComboBoxHistory.Items.Clear();
			selectedPeriodComboBoxHistory.Items.Add("Current");
			// Keys are parsed as dates and re-keyed as yyyyMMdd so the SortedList orders them by
			// date; for example 2020-03-15 becomes 20200315. Two keys on the same day collide and
			// Add throws, and a key that does not parse throws FormatException.
			SortedList<string, string> sortedByYYYYMMDDList = new SortedList<string, string>();
			foreach (KeyValuePair<string, string> vl in ListOfDateOfSnapShot)
			{
				sortedByYYYYMMDDList.Add(Convert.ToDateTime(vl.Key).ToString("yyyyMMdd"), vl.Key);
			}
			var arr = new string[sortedByYYYYMMDDList.Count];
			sortedByYYYYMMDDList.Values.CopyTo(arr, 0);
			// Walking the sorted array backwards lists the newest date first, right after
			// "Current"; sorted [2020, 2021] shows Current, 2021, 2020.
			for (int i = arr.Length - 1; i >= 0; i--)
			{
				selectedPeriodComboBoxHistory.Items.Add(arr[i]);
			}

			selectedPeriodComboBoxHistory.EndUpdate();

			// Selects the earlier label again if it is still present, otherwise falls back to
			// Current at index 0.
			int position = selectedPeriodComboBoxHistory.Items.IndexOf(selectedTime);
			if (position != -1)
				selectedPeriodComboBoxHistory.SelectedIndex = position;
			else
				selectedPeriodComboBoxHistory.SelectedIndex = 0;

			// A box holding only Current stays disabled, since there is nothing to choose.
			selectedPeriodComboBoxHistory.Enabled = (selectedPeriodComboBoxHistory.Items.Count > 1);
			selectedPeriodComboBoxHistory.BringToFront();
		}

		/// <summary>
		/// Records the report family and sets the global account-content and presentation modes.
		/// Attribution and diversification use all-history presentation; every other report uses
		/// snapshots. Diversification removes the accounts entry, first moving the selection to
		/// index 0 if that entry was selected. Other reports add the entry back at the end if it is
		/// missing; the name maps still hold it from Init.
		/// </summary>
		public void CheckAndInitByReportType(BELRIVEXReportDescription reportDescription)
		{
			currentReportIsAttribution = ItIsAttributionReport(reportDescription);
			currentReportIsDiversification = ItIsDiversificationReport(reportDescription);
			currentReportIsStyleAnalisys = ItIsStyleAnalysisReport(reportDescription);
			if (currentReportIsAttribution)
			{
				ConstantsHolder.selectedAccountsContent = ConstantsHolder.SelectedAccountsContent.sacAttribution;
				ConstantsHolder.accountsPresentation = ConstantsHolder.AccountsPresentation.apByAllHistory;
				if (CommonFunctions.mainWind.fromOpenNewReportContext)
					ConstantsHolder.ultimateRunReport = false;
			}
			else
			{
				if (currentReportIsDiversification)
				{
					ConstantsHolder.selectedAccountsContent = ConstantsHolder.SelectedAccountsContent.sacDiversification;
					ConstantsHolder.accountsPresentation = ConstantsHolder.AccountsPresentation.apByAllHistory;
					// Both the attribution and diversification branches clear the ultimate-run
					// flag when opened from a new-report context.
					if (comboBoxBenchmark.Items.Contains("Accounts as BENCHMARKS"))
					{
						if (comboBoxBenchmark.Items.IndexOf("Accounts as BENCHMARKS") == comboBoxBenchmark.SelectedIndex)
							comboBoxBenchmark.SelectedIndex = 0;
						comboBoxBenchmark.Items.Remove("Accounts as BENCHMARKS");
					}

					if (CommonFunctions.mainWind.fromOpenNewReportContext)
						ConstantsHolder.ultimateRunReport = false;
				}
				else
				{
					ConstantsHolder.selectedAccountsContent = ConstantsHolder.SelectedAccountsContent.sacAll;
					ConstantsHolder.accountsPresentation = ConstantsHolder.AccountsPresentation.apBySnapShot;
					if (!comboBoxBenchmark.Items.Contains("Accounts as BENCHMARKS"))
					{
						int indPosition = this.comboBoxBenchmark.Items.Add("Accounts as BENCHMARKS");
					}
				}
			}
		}

		/// <summary>
		/// Each of the three checks asks the navigation library for the report's class group and
		/// compares it, ignoring case, with a fixed group name. A null group compares unequal and
		/// gives false.
		/// </summary>
		public bool ItIsAttributionReport(BELRIVEXReportDescription reportDescription)
		{
			string reportCategory = CommonFunctions.mainRepLib.mainNavigation.GetReportClassGroup(reportDescription.reportClassGuid);
			return (String.Compare(reportCategory, "AttributionReports", true) == 0);
		}

		public bool ItIsDiversificationReport(BELRIVEXReportDescription reportDescription)
		{
			string reportCategory = CommonFunctions.mainRepLib.mainNavigation.GetReportClassGroup(reportDescription.reportClassGuid);
			return (String.Compare(reportCategory, "DiversificationReports", true) == 0);
		}

		public bool ItIsStyleAnalysisReport(BELRIVEXReportDescription reportDescription)
		{
			string reportCategory = CommonFunctions.mainRepLib.mainNavigation.GetReportClassGroup(reportDescription.reportClassGuid);
			return (String.Compare(reportCategory, "StyleAnalysisReports", true) == 0);
		}

		/// <summary>
		/// Builds a TimeInformation XML fragment. For attribution or diversification it takes
		/// frequency and dates from settings and writes D, M, Q or Y. Any other frequency text
		/// writes no Frequency element. Other reports get empty Frequency, ReportDate and
		/// ReportStart, and both snapshot-date elements are always empty.
		/// </summary>
		public string GetTimeInformation()
		{
			StringBuilder strBuilder = new StringBuilder();
			strBuilder.Append("<TimeInformation>\r\n");
			if (this.currentReportIsAttribution || this.currentReportIsDiversification)
			{
				string Frequency = Settings.Default.AttributionFrequency;
				string ReportDate = Settings.Default.AttributionReportDate;
				string ReportStart = Settings.Default.AttributionStartDate;
				switch (Frequency)
				{
					case "DAILY":
						strBuilder.AppendFormat("<Frequency>D</Frequency>\r\n");
						break;
					case "MONTHLY":
						strBuilder.AppendFormat("<Frequency>M</Frequency>\r\n");
						break;
					case "QUARTERLY":
						strBuilder.AppendFormat("<Frequency>Q</Frequency>\r\n");
						break;
					case "YEARLY":
						strBuilder.AppendFormat("<Frequency>Y</Frequency>\r\n");
						break;
				}
				// Dates from settings go in without XML escaping.
				strBuilder.AppendFormat("<ReportDate>{0}</ReportDate>\r\n", ReportDate);
				strBuilder.AppendFormat("<ReportStart>{0}</ReportStart>\r\n", ReportStart);
			}
			else
			{
				strBuilder.Append("<Frequency></Frequency>\r\n");
				strBuilder.Append("<ReportDate></ReportDate>\r\n");
				strBuilder.Append("<ReportStart></ReportStart>\r\n");
			}

			strBuilder.Append("<DateFirstSnapShot></DateFirstSnapShot>\r\n");
			strBuilder.Append("<DateLastSnapShot></DateLastSnapShot>\r\n");
			strBuilder.Append("</TimeInformation>\r\n");

			return strBuilder.ToString();
		}

		/// <summary>
		/// Writes every benchmark except the accounts entry, in combo box order, to
		/// benchmarksInfo.xml under the user Temp folder. Each call overwrites the file, and
		/// WriteAllText throws if the Temp folder does not exist.
		/// </summary>
		public void ExtractListOfBenchMarks()
		{
			StringBuilder sbBenchmarks = new StringBuilder();
			sbBenchmarks.Append("<ListOfBenchmarks>\r\n");
			for (int i = 0; i < comboBoxBenchmark.Items.Count; i++)
			{
				string strEl = (string)comboBoxBenchmark.Items[i];
				if (String.Compare("Accounts as BENCHMARKS", strEl, true) != 0)
				{
					sbBenchmarks.Append("<Benchmark>\r\n");
					// Only ampersands in names are escaped. Code and history are looked up by name
					// and come out empty if the name has no map entry.
					sbBenchmarks.AppendFormat("<Name>{0}</Name>\r\n", strEl.Replace("&", "&amp;"));
					sbBenchmarks.AppendFormat("<Code>{0}</Code>\r\n", benchMarksNameToCode[strEl]);
					sbBenchmarks.AppendFormat("<HistoryInYears>{0}</HistoryInYears>\r\n", benchMarksNameToHistory[strEl]);
					sbBenchmarks.Append("</Benchmark>\r\n");
				}
			}
			sbBenchmarks.Append("</ListOfBenchmarks>");
			File.WriteAllText(ConstantsHolder.userRootDir + "\\Temp\\benchmarksInfo.xml", sbBenchmarks.ToString());
		}

		/// <summary>
		/// Loads an embedded XML resource and adds one combo item per child of the document's first
		/// node, reading that child's name and code attributes. The resource name must match
		/// exactly; a missing resource gives a null stream and Load fails.
		/// </summary>
		private void FillByList(string nameOfList, bool itIsLisenceRussell)
		{
			Stream stream = null;
			System.Reflection.Assembly asmbSelfRef = System.Reflection.Assembly.GetExecutingAssembly();
			stream = asmbSelfRef.GetManifestResourceStream(nameOfList);

			var data = new System.Xml.XmlDocument();
			data.Load(stream);
			int maxWidth = comboBoxBenchmark.DropDownWidth;
			for (int i = 0; i < data.FirstChild.ChildNodes.Count; i++)
			{
				XmlNode curentGroup = data.FirstChild.ChildNodes[i];
				XmlAttributeCollection coll = curentGroup.Attributes;
				string name = coll["name"].Value;
				// Stored names carry the word "ampersand" in place of &, which is restored here
				// and escaped again by ExtractListOfBenchMarks.
				name = name.Replace("ampersand", "&");
				string code = coll["code"].Value;
				if (code == "SP5ETF")
				{
					bcodeDefault = code;
					bnameDefault = name;
				}

				// bhistoryInYears doubles as scratch here, so after Init it holds the history of
				// the last loaded item until a selection changes it.
				if (itIsLisenceRussell)
					bhistoryInYears = ConstantsHolder.russellHistoryInYears;
				else
					bhistoryInYears = "-1";

				this.benchMarksNameToCode.Add(name, code);
				this.benchMarksNameToHistory.Add(name, bhistoryInYears);
				int indPosition = this.comboBoxBenchmark.Items.Add(name);
				benchMarksNameToIndex.Add(name, indPosition.ToString());

				
				// Widens the drop-down to about six pixels per character of the longest name and
				// never narrows it; a 30-character name asks for 180.
				maxWidth = Math.Max(maxWidth, name.Length * 6);
			}
			comboBoxBenchmark.DropDownWidth = maxWidth;
		}

		/// <summary>
		/// Shows the accounts dialog and turns its picks into benchmark XML. Each pick is a
		/// semicolon string group;subgroup;code;snapshot date. On cancel or an empty result, the
		/// five saved session slots are replayed instead. The first pick becomes the main
		/// benchmark, and the later picks become additional benchmarks.
		/// </summary>
		private bool InitMainAndAdditionalBenchmarksEx()
		{
			bool result = false;
			string stringBenchmarkPortfolioLastSession = Settings.Default.BenchmarkNameLastSession;
			string spb1 = Settings.Default.BenchmarkPortfolioLastSession;
			string spb2 = Settings.Default.BenchmarkPortfolioLastSession1;
			string spb3 = Settings.Default.BenchmarkPortfolioLastSession2;
			string spb4 = Settings.Default.BenchmarkPortfolioLastSession3;
			string spb5 = Settings.Default.BenchmarkPortfolioLastSession4;

			AccountsAsBenchmarks dlgAccountsAsBenchmarks = new AccountsAsBenchmarks(this.currentReportIsAttribution, this.currentReportIsStyleAnalisys);
			dlgAccountsAsBenchmarks.ShowDialog();

			// Check 'spb1' first
			string[] parszb1;
			int indPosition;
			if ((dlgAccountsAsBenchmarks.DialogResult != DialogResult.OK) ||
				(dlgAccountsAsBenchmarks.benchMarksList.Count == 0))
			{
				// If there is no new info for benchmarks
				// Restore last benchmarks
				dlgAccountsAsBenchmarks.benchMarksList.Clear();
				dlgAccountsAsBenchmarks.benchMarksList.Add(spb1);
				dlgAccountsAsBenchmarks.benchMarksList.Add(spb2);
				dlgAccountsAsBenchmarks.benchMarksList.Add(spb3);
				dlgAccountsAsBenchmarks.benchMarksList.Add(spb4);
				dlgAccountsAsBenchmarks.benchMarksList.Add(spb5);
				// Only a single saved pick whose group holds the index marker is turned back into
				// a combo selection, by looking up its second field. A name not found gives -1,
				// which clears the selection. itIsRestore stops this from re-entering the dialog.
				if ((spb1.IndexOf("INDEXES  ") != -1) && (spb2.Length == 0) && (spb3.Length == 0) && (spb4.Length == 0) && (spb5.Length == 0))
				{
					parszb1 = spb1.Split(new char[] { ';' });
					indPosition = this.comboBoxBenchmark.Items.IndexOf(parszb1[1]);
					try
					{
						itIsRestore = true;
						this.comboBoxBenchmark.SelectedIndex = indPosition;
					}
					finally
					{
						itIsRestore = false;
					}
				}
			}
			// All slots are wiped before rebuilding, so only picks that parse and return context
			// below are stored again.
			Settings.Default.BenchmarkPortfolioLastSession = string.Empty;
			Settings.Default.BenchmarkPortfolioLastSession1 = string.Empty;
			Settings.Default.BenchmarkPortfolioLastSession2 = string.Empty;
			Settings.Default.BenchmarkPortfolioLastSession3 = string.Empty;
			Settings.Default.BenchmarkPortfolioLastSession4 = string.Empty;

			string selectedSnapShotDate = null;
			benchmarkSelectedGrName = null;
			benchmarkSelectedSubGrName = null;
			benchmarkSelectedPortfolioCode = null;
			// Then other elements
			System.Collections.Specialized.StringCollection SelectedValue = dlgAccountsAsBenchmarks.benchMarksList;
			string strEl = SelectedValue[0];
			parszb1 = strEl.Split(new char[] { ';' });
			// A first pick with fewer than four fields returns false here. An empty saved slot
			// splits into one field, so it ends here too.
			if (parszb1.Length < 4) return result;
			benchmarkSelectedGrName = parszb1[0];
			benchmarkSelectedSubGrName = parszb1[1];
			benchmarkSelectedPortfolioCode = parszb1[2];
			selectedSnapShotDate = parszb1[3];
			Settings.Default.BenchmarkTypeOfPortfolioLastSession = (dlgAccountsAsBenchmarks.dataType == "S") ? "Shared" : "User";
			Settings.Default.BenchmarkPortfolioLastSession = strEl;
			Settings.Default.BenchmarkNameLastSession = this.comboBoxBenchmark.Text;

			// The chosen history date replaces the pick's snapshot date unless that date is a
			// manual model snapshot date.
			if ((selectedHistoryTime != "Current") && !CommonFunctions.ThisIsManualModelSnapShotDate(selectedSnapShotDate))
				selectedSnapShotDate = selectedHistoryTime;

			// Account picks get context XML from the dialog and show the portfolio code. Picks
			// marked as indexes clear the compound data and show the subgroup name, which becomes
			// lastbname.
			if (benchmarkSelectedGrName.IndexOf("INDEXES  ") == -1)
			{
				compaundBenchmarkData = dlgAccountsAsBenchmarks.GetAccountContextAndInformation(CommonFunctions.mainPortLib.activeDatabaseType,
					CommonFunctions.mainPortLib.activeDataSet, selectedSnapShotDate,
					benchmarkSelectedGrName, benchmarkSelectedSubGrName, benchmarkSelectedPortfolioCode);
				this.labelAccountAsBenchmark.Text = (strEl != null) ? benchmarkSelectedPortfolioCode : bname;
				lastbname = bname;
				lastbcode = bcode;
			}
			else
			{
				compaundBenchmarkData = "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>";
				this.labelAccountAsBenchmark.Text = (strEl != null) ? benchmarkSelectedSubGrName : bname;
				lastbname = benchmarkSelectedSubGrName;
				lastbcode = benchmarkSelectedPortfolioCode;
			}
			lastbhistoryInYears = bhistoryInYears;

			additionalBenchmarkData = "<AdditionalPortfolioBenchmarks></AdditionalPortfolioBenchmarks>";
			string localBenchmarksInformation = string.Empty;

			// Later picks are appended as Benchmark elements named by portfolio code, with code
			// CUSTOM. A pick with fewer than four fields stops the loop.
			for (int iel = 1; iel < SelectedValue.Count; iel++)
			{
				strEl = SelectedValue[iel];
				parszb1 = strEl.Split(new char[] { ';' });
				if (parszb1.Length < 4) break;
				benchmarkSelectedGrName = parszb1[0];
				benchmarkSelectedSubGrName = parszb1[1];
				benchmarkSelectedPortfolioCode = parszb1[2];
				selectedSnapShotDate = parszb1[3];
				if ((selectedHistoryTime != "Current") && !CommonFunctions.ThisIsManualModelSnapShotDate(selectedSnapShotDate))
					selectedSnapShotDate = selectedHistoryTime;

				string currentBenchmarkContext = null;
				currentBenchmarkContext = dlgAccountsAsBenchmarks.GetAccountContextAndInformation(CommonFunctions.mainPortLib.activeDatabaseType,
					CommonFunctions.mainPortLib.activeDataSet, selectedSnapShotDate,
					benchmarkSelectedGrName, benchmarkSelectedSubGrName, benchmarkSelectedPortfolioCode);
				// Context of ten characters or fewer counts as empty and clears that slot instead.
				// Pick positions above 4 match no case, so at most four extra picks are
				// remembered.
				if ((currentBenchmarkContext != null) && (currentBenchmarkContext.Length > 10))
				{
					localBenchmarksInformation = localBenchmarksInformation +
						"\r\n<Benchmark>\r\n<Name>" +
						benchmarkSelectedPortfolioCode +
						"</Name>\r\n" +
						"<Code>CUSTOM</Code>\r\n" +
						currentBenchmarkContext +
						"</Benchmark>";
					switch (iel)
					{
						case 1:
							Settings.Default.BenchmarkPortfolioLastSession1 = strEl;
							break;
						case 2:
							Settings.Default.BenchmarkPortfolioLastSession2 = strEl;
							break;
						case 3:
							Settings.Default.BenchmarkPortfolioLastSession3 = strEl;
							break;
						case 4:
							Settings.Default.BenchmarkPortfolioLastSession4 = strEl;
							break;
					}
				}
				else
				{
					switch (iel)
					{
						case 1:
							Settings.Default.BenchmarkPortfolioLastSession1 = "";
							break;
						case 2:
							Settings.Default.BenchmarkPortfolioLastSession2 = "";
							break;
						case 3:
							Settings.Default.BenchmarkPortfolioLastSession3 = "";
							break;
						case 4:
							Settings.Default.BenchmarkPortfolioLastSession4 = "";
							break;
					}
				}
			}

			// Moves non-empty slots to the front and rewrites only the first Count slots; slots
			// empty, B, empty, D give slot 1 = B and slot 2 = D.
			System.Collections.Specialized.StringCollection alternativeBenchmarks = new StringCollection();
			if (Settings.Default.BenchmarkPortfolioLastSession1.Length > 0)
				alternativeBenchmarks.Add(Settings.Default.BenchmarkPortfolioLastSession1);
			if (Settings.Default.BenchmarkPortfolioLastSession2.Length > 0)
				alternativeBenchmarks.Add(Settings.Default.BenchmarkPortfolioLastSession2);
			if (Settings.Default.BenchmarkPortfolioLastSession3.Length > 0)
				alternativeBenchmarks.Add(Settings.Default.BenchmarkPortfolioLastSession3);
			if (Settings.Default.BenchmarkPortfolioLastSession4.Length > 0)
				alternativeBenchmarks.Add(Settings.Default.BenchmarkPortfolioLastSession4);
			for (int iel = 0; iel < alternativeBenchmarks.Count; iel++)
			{
				switch (iel + 1)
				{
					case 1:
						Settings.Default.BenchmarkPortfolioLastSession1 = alternativeBenchmarks[iel];
						break;
					case 2:
						Settings.Default.BenchmarkPortfolioLastSession2 = alternativeBenchmarks[iel];
						break;
					case 3:
						Settings.Default.BenchmarkPortfolioLastSession3 = alternativeBenchmarks[iel];
						break;
					case 4:
						Settings.Default.BenchmarkPortfolioLastSession4 = alternativeBenchmarks[iel];
						break;
				}
			}
			Settings.Default.Save();
			additionalBenchmarkData = "<AdditionalPortfolioBenchmarks>" + localBenchmarksInformation + "</AdditionalPortfolioBenchmarks>";
			labelAccountAsBenchmark.BringToFront();
			if ((parentPad != null) && !this.currentReportIsAttribution)
			{
				try
				{
					doNotTryRefresh = true;
				}
				finally
				{
					doNotTryRefresh = false;
				}
			}
			// Returns true once the main pick has parsed, whatever the context lookups returned.
			result = true;
			return result;
		}

		/// <summary>
		/// Refreshes bname, bcode and bhistoryInYears from the maps using the displayed text, so a
		/// name missing from the maps gives null code and history. Unless restoring, it opens the
		/// accounts dialog for the accounts entry or switches to a standard benchmark.
		/// </summary>
		private void comboBoxBenchmark_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			itIsAggregate = false;
			this.bname = this.comboBoxBenchmark.Text;
			this.bcode = (string)benchMarksNameToCode[bname];
			this.bhistoryInYears = (string)benchMarksNameToHistory[bname];
			if (!this.itIsRestore)
			{
				if (string.Compare(bname, "Accounts as BENCHMARKS", true) == 0)
				{
					InitMainAndAdditionalBenchmarksEx();
				}
				else
				{
					if (!this.itIsRestore)
					{
						benchmarkSelectedGrName = null;
						benchmarkSelectedSubGrName = null;
						benchmarkSelectedPortfolioCode = null;
						SetViewToStandardBenchmark();
						itIsRestore = false;
					}
				}
			}
		}

		/// <summary>
		/// Clears the account-benchmark data, sends the account label behind the combo box, and
		/// records the current index and the last-benchmark fields. It saves the pick as "INDEXES
		/// ;name;code;Model", the same four-field form the dialog path parses. The group text has
		/// two trailing spaces, which the IndexOf checks in InitMainAndAdditionalBenchmarksEx
		/// depend on.
		/// </summary>
		public void SetViewToStandardBenchmark()
		{
			compaundBenchmarkData = "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>";
			additionalBenchmarkData = "";
			Settings.Default.BenchmarkPortfolioLastSession1 = string.Empty;
			Settings.Default.BenchmarkPortfolioLastSession2 = string.Empty;
			Settings.Default.BenchmarkPortfolioLastSession3 = string.Empty;
			Settings.Default.BenchmarkPortfolioLastSession4 = string.Empty;

			this.labelAccountAsBenchmark.Text = string.Empty;
			this.labelAccountAsBenchmark.SendToBack();
			lastNotAccountIndex = comboBoxBenchmark.SelectedIndex;
			toolTip1.SetToolTip(comboBoxBenchmark, comboBoxBenchmark.Text);
			lastbname = bname;
			lastbcode = bcode;
			lastbhistoryInYears = bhistoryInYears;
			Settings.Default.BenchmarkPortfolioLastSession = "INDEXES  ;" + bname + ";"  + bcode + ";Model";
			Settings.Default.BenchmarkNameLastSession = "INDEXES  ;" + bname + ";" + bcode + ";Model";
			Settings.Default.Save();
		}

		/// <summary>
		/// The tooltip is owner-drawn, so drawing is handed to the shared helper.
		/// </summary>
		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Shows the full selected name, which can be wider than the box; the tooltip is cleared on
		/// leave.
		/// </summary>
		private void comboBoxBenchmark_MouseEnter(object sender, System.EventArgs e)
		{
			this.toolTip1.SetToolTip(this.comboBoxBenchmark, this.comboBoxBenchmark.Text);
		}

		private void comboBoxBenchmark_MouseLeave(object sender, System.EventArgs e)
		{
			this.toolTip1.SetToolTip(this.comboBoxBenchmark, "");
		}

		/// <summary>
		/// The label sits over the combo box while an account benchmark is shown, so clicking it
		/// opens the list.
		/// </summary>
		private void labelAccountAsBenchmark_Click(object sender, System.EventArgs e)
		{
			this.comboBoxBenchmark.DroppedDown = true;
		}

		/// <summary>
		/// Ignores changes before the main window exists, or while the active pad's navigation
		/// control reports fromChoice. Otherwise it resets selectedHistoryTime and, when parentPad
		/// is set, maps the shown label back to its value and sets the start picker to it, or to
		/// today for Current. A label missing from the list makes the SortedList indexer throw
		/// KeyNotFoundException.
		/// </summary>
		private void comboBoxHistory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CommonFunctions.mainWind == null)
				return;
			ReportPadForm curReport = CommonFunctions.mainWind.GetActiveReportPad();
			if ((curReport != null) && (curReport.portfoliosNavigationControl.fromChoice))
				return;

			selectedHistoryTime = "Current";
			if (parentPad != null)
			{
				try
				{
					if ((currentListOfDateOfSnapShot != null) && ((string)this.comboBoxHistory.SelectedItem != "Current"))
					{
						selectedHistoryTime = currentListOfDateOfSnapShot[(string)this.comboBoxHistory.SelectedItem];
						dateTimePickerStart.Value = Convert.ToDateTime(selectedHistoryTime);
					}
					else
						dateTimePickerStart.Value = DateTime.Today;
					doNotTryRefresh = (string.Compare(bname, "Accounts as BENCHMARKS", true) == 0);
				}
				finally
				{
					doNotTryRefresh = false;
				}
			}
		}
		
		/// <summary>
		/// Mirrors the history handler for the model box. It writes selectedModelHistoryTime but
		/// sets the same start picker.
		/// </summary>
		private void comboBoxModelHistory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CommonFunctions.mainWind == null)
				return;
			ReportPadForm curReport = CommonFunctions.mainWind.GetActiveReportPad();
			if ((curReport != null) && (curReport.portfoliosNavigationControl.fromChoice))
				return;

			selectedModelHistoryTime = "Current";
			if (parentPad != null)
			{
				try
				{
					if ((modelListOfDateOfSnapShot != null) && ((string)this.comboBoxModelHistory.SelectedItem != "Current"))
					{
						selectedModelHistoryTime = modelListOfDateOfSnapShot[(string)this.comboBoxModelHistory.SelectedItem];
						dateTimePickerStart.Value = Convert.ToDateTime(selectedModelHistoryTime);
					}
					else
						dateTimePickerStart.Value = DateTime.Today;
					doNotTryRefresh = (string.Compare(bname, "Accounts as BENCHMARKS", true) == 0);
				}
				finally
				{
					doNotTryRefresh = false;
				}
			}
		}

		private void comboBoxBenchmark_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
		}

		private void comboBoxHistory_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
		}

		private void comboBoxHistory_DropDown(object sender, System.EventArgs e)
		{
		}

		private void panelAttTitle_MouseHover(object sender, System.EventArgs e)
		{
		}
	}
}
