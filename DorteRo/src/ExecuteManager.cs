/*
 * Builds and queries the navigation table for the main form, logs the user in to the web server,
 * checks for updates and loads ticker lists into a shared context. InitByParentMode reads the
 * navigation XML into navigationDataDocForStockTickers, then creates
 * navigationElementsForStockTickers from the embedded schema and copies those rows into it.
 * ItIsActiveElement and GetKey read only that table, so it must be built first.
 * LoginRequestToWebServer uploads saved statistics and exception history, reads the response file
 * and rights, and sets CommonFunctions.userType, which picks the per-user menu file
 * InitNavigationDocument tries first. CheckAuthAndUpdates wraps the login and compares the
 * server's version line with the running assembly.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinTree;

using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Properties;

namespace DorteRo
{
	public sealed partial class ExecuteManager
	{


		#region var_defs
		public string currentExecuteElementInd = null;
		public MainForm parent = null;
		public Hashtable clickActionsContaner = new Hashtable(200);
		public Hashtable ActionsContanerByGuid = new Hashtable(200);

		/// <summary>
		/// Shared ticker context; the two ticker loaders replace its tickersList and ticker and
		/// then call Save on it.
		/// </summary>
		public ContextBase globalContext = new ContextBase();

		/// <summary>
		/// перечень пройденых экранов - для кнопок Back и Forward
		/// </summary>
		private ArrayList history = new ArrayList();
		/// <summary>
		/// Индекс последнего отображенного окна
		/// </summary>
		private int currentHistoryIndex = -1;
		/// <summary>
		/// Остановить запрос отчёта.
		/// </summary>
		public bool stopGuide = false;

		private string lastHolderKey = null;

		public string lastMainGUID = null;

		/// <summary>
		/// Dataset filled by InitNavigationDocument; its "element" table is the source that
		/// CompliteNavigationInfoTableWithStaticData copies row by row.
		/// </summary>
		public DataSet navigationDataDocForStockTickers = null;
		/// <summary>
		/// Navigation table searched by ItIsActiveElement and scanned in row order by GetKey;
		/// InitStructureOfNavigationInfoTable replaces it with an empty clone each time the table
		/// info is rebuilt.
		/// </summary>
		public DataTable navigationElementsForStockTickers = null;		

		public BaseHolderControl lastHolder = null;


		/// <summary>
		/// This DataSet contains information about any user customized views.
		/// </summary>
		public DataSet temporallyCustomViewDescription = null; 

		public bool ForceRefreshCach = false;
		public bool forceClearHolder = false;
		public bool ItIsLastRequest = false;
		public bool ForceRefreshByHistory = false;

		public bool ApplicationIsFinish = false;
	
		public bool needReturnBack = false;

		public bool runAll = false;
		#endregion




		#region Init_Method_For_Execute_Manager
		public ExecuteManager()
		{
		}

		/// <summary>
		/// Requires parent to be set, because AddCustomNavigationInfoToTable dereferences
		/// parent.navigationManagerForStockTickers; the document must be loaded before the table
		/// step, which copies rows out of it.
		/// </summary>
		public void InitByParentMode()
		{
			navigationDataDocForStockTickers = ExecuteManager.InitNavigationDocument("DorteRo.commonManagement.Navigation.xml");  // дерево навигации из ресурсов приложения

			InitNavigationDataTableInfo();
		}

		/// <summary>
		/// Order matters: the structure step replaces the table with an empty clone, so any rows
		/// added before it would be lost; static rows are appended last, after the custom-view
		/// step.
		/// </summary>
		public void InitNavigationDataTableInfo()
		{
			InitStructureOfNavigationInfoTable();
			AddCustomNavigationInfoToTable();
			CompliteNavigationInfoTableWithStaticData();
		}

		private void InitStructureOfNavigationInfoTable()
		{
			DataSet result = new DataSet();
			NavigationConfigReader navigationReader = new NavigationConfigReader();

			System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream stream = thisExe.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xsd");
			result.ReadXmlSchema(stream);

			// Clone copies columns and constraints but no rows, so the table starts empty with the
			// same column order as the dataset read from the same schema.
			navigationElementsForStockTickers = result.Tables["element"].Clone();
		}

		private void AddCustomNavigationInfoToTable()
		{
			// The tree is local and dropped on return, so only the side effects of the two
			// navigation manager calls remain.
			UltraTree tree = new UltraTree();

			parent.navigationManagerForStockTickers.InitLocalDictionaryOfCustomViews();
			parent.navigationManagerForStockTickers.FillCustomViewsTree(tree.Nodes, true);
		}

		private void CompliteNavigationInfoTableWithStaticData()
		{
			DataRow row = null;
			DataTable dt = navigationDataDocForStockTickers.Tables["element"];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				row = navigationElementsForStockTickers.NewRow();
				// ItemArray copies values by position, which works because both tables come from
				// the same embedded schema and so have the same column order.
				row.ItemArray = dt.Rows[i].ItemArray;
				navigationElementsForStockTickers.Rows.Add(row);
			}
		}

		/// <summary>
		/// Reads the embedded schema first so that the later ReadXml calls with IgnoreSchema keep
		/// only the tables and columns the schema defines and drop anything else in the XML.
		/// </summary>
		private static DataSet InitNavigationDocument(string nameOfNavigationDescription)
		{
			DataSet result = new DataSet();
			NavigationConfigReader navigationReader = new NavigationConfigReader();
			System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream streams = thisExe.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xsd");
			result.ReadXmlSchema(streams);
			System.IO.Stream file = thisExe.GetManifestResourceStream(nameOfNavigationDescription);
			try
			{
				// Per-user menu file, e.g. user type "Common" gives
				// userCommandDir\CommonUserMenu_{versionPart}.xml; LoginRequestToWebServer
				// downloads to this same path.
				string filePath = ConstantsHolder.userCommandDir + "\\" + CommonFunctions.userType + "UserMenu_" + CommonFunctions.versionPart + ".xml";
				if (File.Exists(filePath))
				{
					try
					{
						DataSet resultTest = new DataSet();
						// Parsing into a throwaway dataset first makes a malformed file fail
						// before result is touched, so the catch can fall back to the embedded
						// resource with result still empty.
						resultTest.ReadXml(filePath, XmlReadMode.IgnoreSchema);
						result.ReadXml(filePath, XmlReadMode.IgnoreSchema);
					}
					catch (Exception ex)
					{
						CommonFunctions.ExceptionReport(ex, "Try Load Menu By User Type: " + filePath);
						result.ReadXml(file, XmlReadMode.IgnoreSchema);
					}
				}
				else
				{
					result.ReadXml(file, XmlReadMode.IgnoreSchema);
				}
				// Rights and user-name corrections apply to whichever source was loaded; if
				// anything in the try throws, the error is reported and the dataset is still
				// returned, possibly with no rows.
				CommonFunctions.CorrectNavigationByListOfRights(result);
				CommonFunctions.CorrectNavigationByUserName(result);
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Init Navigation Document");
			}

			return result;
		}
		#endregion

		#region InitCustomViewDescription_Method
		/// <summary>
		/// Открыть в режиме просмотра методанных определённый XML файл. 
		/// Функция возвращает true если "ок", иначе false.
		/// </summary>
		/// <param name="path">Полный путь к файлу.</param> 
		/// <returns>bool</returns>
		public bool InitCustomViewDescription(string path)
		{
			// Returns false after a message box if the file is missing or cannot be read as a
			// custom view; on success the first customView row's layoutDescription holds the file
			// path.
			bool result = true;
			if (!File.Exists(path))
			{
				MessageBox.Show(String.Format("Custom view description do not exist.\r\nPath: {0}.", path), "ZRS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				result = false;
				return result;
			}
			try
			{
				temporallyCustomViewDescription = null;
				if (path == null)
				{
					return false;
				}
				temporallyCustomViewDescription = new DataSet();

				System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
				System.IO.Stream streams = thisExe.GetManifestResourceStream("DorteRo.commonManagement.CustomViewDescription.xsd");
				// Schema is loaded before the data so that IgnoreSchema reading keeps only the
				// columns the schema declares.
				temporallyCustomViewDescription.ReadXmlSchema(streams);

				temporallyCustomViewDescription.ReadXml(path, XmlReadMode.IgnoreSchema);
				DataTable customViewsTable = temporallyCustomViewDescription.Tables["customView"];
				// A file with no customView rows makes this indexing throw, and the catch then
				// reports the description as corrupted and returns false.
				customViewsTable.Rows[0]["layoutDescription"] = path;
			}
			catch (Exception ex)
			{
				result = false;
				MessageBox.Show("Custom view description is corrupted.\n" + ex.Message, "Open custom view", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return result;
		}
		#endregion

		#region ItIsActiveElement_Method
		/// <summary>
		/// Проверяет, является ли данный пункт навигации активным
		/// </summary>
		/// <param name="internalParameter">Внутреннее имя элемента навигации</param>
		/// <returns>true / false</returns>
		public bool ItIsActiveElement(string internalParameter)
		{
			string finder = null;
			if (internalParameter == "Estimates")
			{
				// "Estimates" is always reported inactive for the two broker user types, whatever
				// the table says.
				if ((CommonFunctions.userType != "IndependentBroker") && (CommonFunctions.userType != "Independent2Broker"))
				{
					finder = String.Format("internalParameter='{0}' ", internalParameter);
					DataRow[] result = navigationElementsForStockTickers.Select(finder);
					return ((result.Length != 0) && ((result[0]["active"] is System.DBNull) || ((string)result[0]["active"] == "1")));
				}
				return false;
			}
			else
			{
				finder = String.Format("internalParameter='{0}' ", internalParameter);
				DataRow[] result = navigationElementsForStockTickers.Select(finder);
				return ((result.Length != 0) && ((result[0]["active"] is System.DBNull) || ((string)result[0]["active"] == "1")));
			}
		}
		#endregion

		/// <summary>
		/// Returns -1 when login fails, 0 when logged in and no update is needed, and 1 when the
		/// server's version line differs in the ways checked below. If login succeeds but the
		/// response has no version line, fileResponse is empty, splits into one field and the
		/// result stays 0.
		/// </summary>
		public int CheckAuthAndUpdates(bool onStart)
		{
			int result = -1;
			string fileResponse = null;
			bool loginOk = LoginRequestToWebServer(out fileResponse);
			if (loginOk)
			{
				result = 0;
				string[] assemblyInfo = null;
				string[] versionInfo = null;
				System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
				string fullAssemblyInfo = thisExe.FullName;
				string fileVerFromServer = null;
				string lastBuildDate = null;
				GetBuildInfo(out fileVerFromServer, out lastBuildDate);
				assemblyInfo = fullAssemblyInfo.Split(',');
				versionInfo = fileResponse.Split(',');
				if ((assemblyInfo != null) && (versionInfo != null))
				{
					if ((assemblyInfo.Length == 4) && (versionInfo.Length >= 4) && (versionInfo.Length <= 5))
					{
						if ((versionInfo.Length == 5) && (fileVerFromServer != null))
						{
							// "Version File for Last Build" field in the response file
							if ((String.CompareOrdinal(assemblyInfo[0].Trim(), versionInfo[0].Trim()) == 0) &&
								((ExecuteManager.IsNewVersion(fileVerFromServer, versionInfo[4])) || // "Version File for Last Build" field in the response file
								(string.CompareOrdinal(assemblyInfo[2].Trim(), versionInfo[2].Trim()) != 0) ||
								(string.CompareOrdinal(assemblyInfo[3].Trim(), versionInfo[3].Trim()) != 0) ||
								(ExecuteManager.IsNewVersion(assemblyInfo[1].Trim().Split('=')[1], versionInfo[1].Trim().Split('=')[1])))) // check version of build (version of executing assembly)
							{
								result = 1;
							}
							else if (String.CompareOrdinal(assemblyInfo[0].Trim(), versionInfo[0].Trim()) < 0)
							{
								result = 1;
							}
						}
						else if (String.CompareOrdinal(assemblyInfo[0].Trim(), versionInfo[0].Trim()) == 0)
						{
							if ((String.CompareOrdinal(assemblyInfo[2].Trim(), versionInfo[2].Trim()) != 0) ||
								(String.CompareOrdinal(assemblyInfo[3].Trim(), versionInfo[3].Trim()) != 0) ||
								(ExecuteManager.IsNewVersion(assemblyInfo[1].Trim().Split('=')[1], versionInfo[1].Trim().Split('=')[1])))
							{
								result = 1;
							}
						}
					}
				}
			}
			return result;
		}



		/// <summary>
		/// Compares dot-separated integer parts from the left. It returns true at the first part
		/// where newInfo is larger and stops at the first part where it is smaller. E.g. "5.1.9" vs
		/// "5.2.0" gives true at the second part, and equal strings give false. Strings with a
		/// different number of parts always give true, and a non-numeric part makes Convert.ToInt32
		/// throw.
		/// </summary>
		public static bool IsNewVersion(string oldInfo, string newInfo)
		{
			string[] newInfoArray = newInfo.Split('.');
			string[] oldInfoArray = oldInfo.Split('.');

			if (newInfoArray.Length != oldInfoArray.Length)
			{
				return true;
			}

			for (int i = 0; i < oldInfoArray.Length; i++)
			{
				int newVer = Convert.ToInt32(newInfoArray[i]);
				int oldVer = Convert.ToInt32(oldInfoArray[i]);

				if (oldVer < newVer)
				{
					return true;
				}
				else if (oldVer > newVer)
				{
					break;
				}
			}

			return false;
		}

		/// <summary>
		/// Both outputs stay null if commandDir/BuildInfo.xml is absent. A Load failure propagates
		/// to the caller.
		/// </summary>
		public static void GetBuildInfo(out string version, out string date)
		{
			version = null;
			date = null;
			string webInfoPath = ConstantsHolder.commandDir + "/BuildInfo.xml";
			if (File.Exists(webInfoPath))
			{
				XmlDocument buildInfo = new XmlDocument();
				buildInfo.Load(webInfoPath);
				// Taking FirstChild then NextSibling skips the first top-level node, such as an
				// XML declaration, and lands on the root element.
				XmlNode xnl = buildInfo.FirstChild;
				if (xnl != null)
					xnl = xnl.NextSibling;
				if (xnl != null)
				{
					if (xnl.HasChildNodes)
					{
						// The root's first child holds the version text, and the element right
						// after it must hold the date text.
						xnl = xnl.FirstChild;
						version = xnl.FirstChild.Value;
						xnl = xnl.NextSibling;
						System.Globalization.DateTimeFormatInfo dtformat = CommonFunctions.GetDateTimeFormatInfo();
						try
						{
							// A date the format info cannot parse gives an empty string rather
							// than null, so callers can tell "file present, bad date" from "no
							// file".
							DateTime d = Convert.ToDateTime(xnl.FirstChild.Value.Trim(), dtformat);
							date = d.ToString("MM/dd/yyyy");
						}
						catch (FormatException)
						{
							date = "";
						}
					}
				}
			}
		}

		#region LoadTickersFromSpecifiedSources_Method
		/// <summary>
		/// Each entry may be tab-separated; only the trimmed first field is used. E.g. "ABC\tSome
		/// name" yields "ABC". An entry is kept when the lookup in the parent's MF, ETF and full
		/// tables gives a type other than none. Duplicates are kept, and entries are not
		/// upper-cased. With no kept entries the context is left unchanged and false is returned.
		/// </summary>
		public bool LoadTickersListFromList(System.Collections.Specialized.StringCollection list)
		{
			bool result = false;
			System.Collections.Specialized.StringCollection tickersSC = new System.Collections.Specialized.StringCollection();
			for (int i = 0; i < list.Count; i++)
			{
				string[] lineData = list[i].Split('\t');

				DataRow row;
				CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerTypeAndDescription(lineData[0].Trim(), parent.dataTableMF, parent.dataTableETF, parent.dataTableFull, out row);

				if (tickerType != CommonFunctions.TypeOfUniverseList.none)
				{
					tickersSC.Add(lineData[0].Trim());
				}
			}
			// The first kept ticker becomes the current ticker before the context is saved.
			if (tickersSC.Count > 0)
			{
				globalContext.tickersList = tickersSC;
				globalContext.ticker = tickersSC[0];
				globalContext.Save();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Same filtering as LoadTickersListFromList, but every line is upper-cased and blank lines
		/// are skipped first; a missing file returns false without touching the context.
		/// </summary>
		public bool LoadTickersListFromFile(string fileName)
		{
			bool result = false;
			System.Collections.Specialized.StringCollection tickersSC = new System.Collections.Specialized.StringCollection();
			if (File.Exists(fileName))
			{
				using (StreamReader sr = new StreamReader(fileName))
				{
					string line;

					while ((line = sr.ReadLine()) != null)
					{
						line = line.ToUpper();
						if (line.Trim().Length != 0)
						{
							string[] lineData = null;
							lineData = line.Split('\t');

							DataRow row;
							CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerTypeAndDescription(lineData[0].Trim(),
														parent.dataTableMF,
														parent.dataTableETF,
														parent.dataTableFull,
														out row);

							if (tickerType != CommonFunctions.TypeOfUniverseList.none)
							{
								tickersSC.Add(lineData[0].Trim());
							}
						}
					}
					if (tickersSC.Count > 0)
					{
						globalContext.tickersList = tickersSC;
						globalContext.ticker = tickersSC[0];
						globalContext.Save();
						result = true;
					}
				}
			}
			return result;
		}
		#endregion

		#region LoginRequestToWebServer_Method


		/// <summary>
		/// Returns true only when the response file starts with a line containing DONE and
		/// SUCCEEDED and the rights file either lacks an Authorized element or has one whose text
		/// is not "0". fileVersion receives the first non-empty line after that header, or stays
		/// empty.
		/// </summary>
		bool LoginRequestToWebServer(out string fileVersion)
		{
			TimeSpan dur = DateTime.Now - ConstantsHolder.beginProgram;
			StatisticsManager.SetActionPrformance("Time from start to Login(second): " + (dur.TotalMilliseconds / 1000).ToString("0.00"));
			StatisticsManager.currentAction.FinishAction();

			fileVersion = string.Empty;
			bool ok = false;
			string statisticResult = string.Empty;
			string workFlowResult = string.Empty;
			string containersResult = string.Empty;
			string fileName = String.Format(@"{0}\StatMetrics.mtr", ConstantsHolder.userCommandDir);
			// Pending metrics are read and then deleted so they are sent once; if the delete fails
			// the file stays and is read again on the next call.
			if (File.Exists(fileName))
			{
				using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
				{
					containersResult = sr.ReadToEnd();
				}
				try
				{
					File.Delete(fileName);
				}
				catch (Exception) { }
			}
			if (AdditionalServices.Default.SendExceptionInfo)
			{
				fileName = String.Format(@"{0}\ExceptionsHistory.hist", ConstantsHolder.userCommandDir);
				string exceptionResult = null;
				if (File.Exists(fileName))
				{
					using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
					{
						exceptionResult = sr.ReadToEnd();
					}
					try
					{
						File.Delete(fileName);
					}
					catch (Exception) { }
					// Exception history of 100 characters or less is dropped, and since the file
					// was already deleted it is not sent later.
					if ((exceptionResult != null) && (exceptionResult.Length > 100))
					{
						exceptionResult = "\r\nExceptions Info\r\n------------\r\n" + exceptionResult;
					}
				}
				if ((exceptionResult != null) && (exceptionResult.Length > 100))
				{
					containersResult += exceptionResult;
				}
			}

			long status = -1;
			string filePathResponse = String.Format(@"{0}\Temp\loginResponse_{1}.rsp", ConstantsHolder.userRootDir, Settings.Default.UserName);

			// With FromHistory set no request is made and status is forced to 0, so the response
			// file saved for this user name by an earlier login is read instead.
			if (!Settings.Default.FromHistory)
			{
				bool fileResponseExist = File.Exists(filePathResponse);
				string logPass = String.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
				try
				{
					SettingsURLs.Default.Reload();
					statisticResult = containersResult;
					// The data and login URLs are chosen from settings here and stored in
					// CommonFunctions for later requests; StreetConsensus overrides the data URL
					// in both environments.
					if (!Settings.Default.TEnvironment)
					{
						CommonFunctions.URLDATA = Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_Data;
						CommonFunctions.URLLOGIN = SettingsURLs.Default.URL_Login;
					}
					else
					{
						CommonFunctions.URLDATA = Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_DataTE;
						CommonFunctions.URLLOGIN = SettingsURLs.Default.URL_LoginTE;
					}

					StatisticsManager.SetActionPrformance("Login Request To Web Server");
					StepPerformance step = StatisticsManager.currentAction.AddStep("Send Login Request");
					// The status form is shared through CommonFunctions.fstat and is recreated
					// when disposed, because Init and StartRequest cannot run on a disposed form.
					if (CommonFunctions.fstat.IsDisposed)
					{
						CommonFunctions.fstat = new FormStatus(parent);
					}
					CommonFunctions.fstat.Init(CommonFunctions.URLLOGIN, logPass, "zrs5_sys", "login_zrs51", statisticResult, workFlowResult, filePathResponse, false, false, true);
					CommonFunctions.fstat.StartRequest();
					step.FinishStep();
					status = CommonFunctions.fstat.status;
				}
				catch (Exception ex)
				{
					CommonFunctions.ExceptionReport(ex, "Try To Do Login");
					// One retry with the same arguments follows any exception in the first
					// attempt; if it also throws, status stays -1 and the method returns false.
					try
					{
						SettingsURLs.Default.Reload();
						if (CommonFunctions.fstat.IsDisposed)
						{
							CommonFunctions.fstat = new FormStatus(parent);
						}
						CommonFunctions.fstat.Init(CommonFunctions.URLLOGIN, logPass, "zrs5_sys", "login_zrs51", statisticResult, workFlowResult, filePathResponse, false, false, true);
						CommonFunctions.fstat.StartRequest();
						status = CommonFunctions.fstat.status;
					}
					catch (Exception ex2)
					{
						CommonFunctions.ExceptionReport(ex2, "Last Try To Login");
					}
				}
			}
			else
			{
				status = 0;
			}

			if (status == 0)
			{
				string line = null;
				if (File.Exists(filePathResponse))
				{
					StepPerformance stepFull = StatisticsManager.currentAction.AddStep("Check response and load user rights if ok");
					using (System.IO.StreamReader sr = new System.IO.StreamReader(filePathResponse))
					{
						line = sr.ReadLine();
						// The header check is case-insensitive and needs both words somewhere in
						// the first line.
						if ((line != null) &&
							(line.ToUpper().IndexOf("DONE") != -1) &&
							(line.ToUpper().IndexOf("SUCCEEDED") != -1))
						{
							while ((line = sr.ReadLine()) != null)
							{
								if (line.Trim().Length != 0)
								{
									fileVersion = line.Trim();
									break;
								}
							}

							string filePathRights = null;
							StepPerformance step = StatisticsManager.currentAction.AddStep("load user rights");
							bool loadListOfRights = CommonFunctions.LoadListOfRightsOnLogin();
							step.FinishStep();
							// When rights cannot be loaded from the server, the embedded
							// UserRights.xml is written to the temp path read below, so the rest
							// of the login continues with those rights.
							if (!loadListOfRights)
							{
								System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
								System.IO.Stream section = thisExe.GetManifestResourceStream("DorteRo.commonManagement.UserRights.xml");
								filePathRights = String.Format("{0}\\Temp\\List_Of_User_Rights_To_ZRS51_And_Elements.rsp", ConstantsHolder.userRootDir);
								using (System.IO.StreamReader reader = new System.IO.StreamReader(section))
								{
									using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filePathRights))
									{
										writer.Write(reader.ReadToEnd());
									}
									loadListOfRights = true;
								}

							}
							if (loadListOfRights)
							{
								filePathRights = String.Format("{0}\\Temp\\List_Of_User_Rights_To_ZRS51_And_Elements.rsp", ConstantsHolder.userRootDir);
								XmlDocument ZRSRightsSource = new XmlDocument();
								try
								{
									ZRSRightsSource.Load(filePathRights);
									XmlNode rootElement = ZRSRightsSource.SelectSingleNode("ZRSServices/Authorized");
									// A missing Authorized element counts as authorized; only the
									// exact text "0" denies access.
									if ((rootElement != null) && (rootElement.InnerText == "0"))
									{
										ok = false;
									}
									else
									{
										ok = true;
									}
									if (ok)
									{
										rootElement = ZRSRightsSource.SelectSingleNode("ZRSServices/SecureLogin");
										if (rootElement != null)
										{
											CommonFunctions.userNeedSecureLogin = rootElement.InnerText.Trim() == "1" ? true : false;
										}
										rootElement = ZRSRightsSource.SelectSingleNode("ZRSServices/UserType");
										if (rootElement != null)
										{
											CommonFunctions.userType = rootElement.InnerText.Trim();


											// "UserMenu_5.1.9.211.xml"
											string resultFileSource = CommonFunctions.userType + "UserMenu_" + CommonFunctions.versionPart + ".xml";

											string resultFileTarget = ConstantsHolder.userCommandDir + "\\" + resultFileSource;
											string urlForDownload = SettingsURLs.Default.Downloads + @"/downloads";
											// The download target is the same path
											// InitNavigationDocument checks, so later navigation
											// loads use this user type's menu when the download
											// succeeds.
											CommonFunctions.DownloadFile(urlForDownload, resultFileSource, resultFileTarget, 10000, "User Menu", false);
										}
										else
										{
											// Without a UserType element the user is treated as
											// "Common", which also selects the "Common" menu file
											// name.
											CommonFunctions.userType = "Common";
										}
									}
								}
								catch (Exception ex)
								{
									CommonFunctions.ExceptionReport(ex, "Get information about  Rights for current user: "
																			+ Settings.Default.UserName);
									ok = false;
								}
							}
						}
					}
					stepFull.FinishStep();
				}
			}

			return ok;
		}

		#endregion

		#region Method_For_Navigation_Context_By_Key



		/// <summary>
		/// Sends statistics through the same login request as LoginRequestToWebServer but ignores
		/// the status and does not read the response. When no metrics file exists, generated
		/// statistics for the current user are sent instead.
		/// </summary>
		public void SendStatisticInformationToWebServer()
		{
			string statisticResult = string.Empty;
			string workFlowResult = string.Empty;
			string containersResult = string.Empty;

			string fileName = String.Format(@"{0}\StatMetrics.mtr", ConstantsHolder.userCommandDir);
			if (!File.Exists(fileName))
			{
				containersResult = StatisticsManager.GetFakeActionStatistics(Settings.Default.UserName, Settings.Default.Password);
			}
			else
			{
				using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
				{
					containersResult = sr.ReadToEnd();
				}
				try
				{
					File.Delete(fileName);
				}
				catch (Exception) { }
			}
			if (AdditionalServices.Default.SendExceptionInfo)
			{
				fileName = String.Format(@"{0}\ExceptionsHistory.hist", ConstantsHolder.userCommandDir);
				string exceptionResult0 = null;
				if (File.Exists(fileName))
				{
					using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
					{
						exceptionResult0 = sr.ReadToEnd();
					}
					try
					{
						File.Delete(fileName);
					}
					catch (Exception) { }

					if ((exceptionResult0 != null) && (exceptionResult0.Length > 100))
					{
						// Histories longer than 4096 characters are cut. Each pass searches from
						// ten characters past the previous hit, and when the sixth pass finds a
						// marker the text is cut just before it; if that pass finds none, the text
						// is kept whole.
						if (exceptionResult0.Length > 1024 * 4)
						{
							int pos = 0;
							for (int i = 0; i < 6; i++)
							{
								// E.g. a 5000-character history with markers at 0, 700, 1400,
								// 2100, 2800, 3500 and 4200: the passes find 700 through 4200, and
								// the text is cut at 4200, keeping six entries.
								pos = exceptionResult0.IndexOf("Exception Line=", pos + 10);
							}
							if (pos != -1)
							{
								exceptionResult0 = exceptionResult0.Substring(0, pos);
							}
						}
						exceptionResult0 = "\r\nExceptions Info\r\n------------\r\n" + exceptionResult0;
					}
				}
				if ((exceptionResult0 != null) && (exceptionResult0.Length > 100))
				{
					containersResult += exceptionResult0;
				}
			}

			string filePathResponse = String.Format(@"{0}\Temp\loginResponse_{1}.rsp", ConstantsHolder.userRootDir, Settings.Default.UserName);
			if (!Settings.Default.FromHistory)
			{
				string logPass = String.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
				try
				{
					SettingsURLs.Default.Reload();
					statisticResult = containersResult;

					if (!Settings.Default.TEnvironment)
					{
						CommonFunctions.URLDATA = Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_Data;
						CommonFunctions.URLLOGIN = SettingsURLs.Default.URL_Login;
					}
					else
					{
						CommonFunctions.URLDATA = Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_DataTE;
						CommonFunctions.URLLOGIN = SettingsURLs.Default.URL_LoginTE;
					}
					StatisticsManager.SetActionPrformance("Send statistic's information to server");
					StepPerformance step = StatisticsManager.currentAction.AddStep("Send Request");
					if (CommonFunctions.fstat.IsDisposed)
					{
						CommonFunctions.fstat = new FormStatus(parent);
					}
					CommonFunctions.fstat.Init(CommonFunctions.URLLOGIN, logPass, "zrs5_sys", "login_zrs51", statisticResult, workFlowResult, filePathResponse, false, false, true);
					CommonFunctions.fstat.StartRequest();
					step.FinishStep();
				}
				catch (Exception ex)
				{
					CommonFunctions.ExceptionReport(ex, "Try send statistic's information to server.");
				}
			}
		}

		/// <summary>
		/// Does nothing when GetKey finds no element in the requested direction; otherwise it shows
		/// the found element by its key.
		/// </summary>
		public void NavigateContextByKey(string currentKey, ExecuteManager.Navigate navigateTo)
		{
			string[] localKey = GetKey(currentKey, navigateTo);
			if (localKey != null)
			{
				DisplayContextByKey(localKey[0], true);
			}
		}



		/// <summary>
		/// Scans the table backward for nvPrev and forward for nvNext and returns the first row
		/// that passes the checks. A row passes when its key is neither "999" nor "000", its kind
		/// contains ITEM, it is active and not hidden, its numeric key is below or above
		/// currentKey, and it is enabled for the parent's navigation mode. E.g. with rows keyed
		/// 010, 020, 030 and currentKey "020", next gives 030 and prev gives 010. Returns null when
		/// nothing passes or the direction is neither.
		/// </summary>
		public string[] GetKey(string currentKey, ExecuteManager.Navigate navigateTo)
		{
			stopGuide = false;
			string[] resultKey = null;
			// These starting values are overwritten for every row by ExtractCompareParams before
			// they are compared.
			string activeForETF = "0";
			string activeForMF = "0";
			string activeForCompany = "1";
			string activeForComposite = "0";
			string active = "0";
			string key = "000";
			string groupName = string.Empty;
			string kind = string.Empty;
			string hidenForNavigation = "0";
			if (navigateTo == Navigate.nvPrev)
			{
				// Scanning backward returns the last qualifying row in table order, which is the
				// nearest smaller key only when rows are sorted by key.
				for (int i = navigationElementsForStockTickers.Rows.Count - 1; i >= 0; i--)
				{
					ExtractCompareParams(ref activeForETF, ref activeForMF, ref activeForCompany, ref activeForComposite, i, ref active, ref key, ref groupName, ref kind, ref hidenForNavigation);
					if ((string.CompareOrdinal(key, "999") != 0) &&
						(string.CompareOrdinal(key, "000") != 0) &&
						(kind.IndexOf("ITEM", StringComparison.OrdinalIgnoreCase) != -1) &&
						(string.CompareOrdinal(active, "1") == 0) &&
						(string.CompareOrdinal(hidenForNavigation, "0") == 0) &&
						(Convert.ToInt32(key) < Convert.ToInt32(currentKey)))
					{
						bool ok = false;
						// Navigation modes not listed leave ok false, so no element is returned in
						// those modes.
						switch (parent.navigationMode)
						{
							case MainForm.NavigationMode.StockTickers:
								ok = activeForCompany == "1";
								break;
							case MainForm.NavigationMode.MFTickers:
								ok = activeForMF == "1";
								break;
							case MainForm.NavigationMode.ETFTickers:
								ok = activeForETF == "1";
								break;
							case MainForm.NavigationMode.Composites:
								ok = activeForComposite == "1";
								break;
						}
						if (ok)
						{
							resultKey = FillInfo(resultKey, i, key, groupName);
							break;
						}
					}
				}
			}
			else if (navigateTo == Navigate.nvNext)
			{
				for (int i = 0; i < navigationElementsForStockTickers.Rows.Count; i++)
				{
					ExtractCompareParams(ref activeForETF, ref activeForMF, ref activeForCompany, ref activeForComposite, i, ref active, ref key, ref groupName, ref kind, ref hidenForNavigation);
					if ((string.CompareOrdinal(key, "999") != 0) &&
						(string.CompareOrdinal(key, "000") != 0) &&
						(kind.IndexOf("ITEM", StringComparison.OrdinalIgnoreCase) != -1) &&
						(string.CompareOrdinal(active, "1") == 0) &&
						(string.CompareOrdinal(hidenForNavigation, "0") == 0) &&
						(Convert.ToInt32(key) > Convert.ToInt32(currentKey)))
					{
						bool ok = false;
						switch (parent.navigationMode)
						{
							case MainForm.NavigationMode.StockTickers:
								ok = activeForCompany == "1";
								break;
							case MainForm.NavigationMode.MFTickers:
								ok = activeForMF == "1";
								break;
							case MainForm.NavigationMode.ETFTickers:
								ok = activeForETF == "1";
								break;
							case MainForm.NavigationMode.Composites:
								ok = activeForComposite == "1";
								break;
						}
						if (ok)
						{
							resultKey = FillInfo(resultKey, i, key, groupName);
							break;

						}
					}
				}
			}
			return resultKey;
		}

		/// <summary>
		/// Null columns get these defaults: active and activeForCompany "1", and activeForMF,
		/// activeForETF and activeForComposite "0". Any active value other than "0" is normalized
		/// to "1". The key, groupName, kind and hiddenElement columns are cast directly, so a null
		/// in them throws InvalidCastException.
		/// </summary>
		private void ExtractCompareParams(ref string activeForETF, ref string activeForMF, ref string activeForCompany, ref string activeForComposite, int i, ref string active, ref string key, ref string groupName, ref string kind, ref string hidenForNavigation)
		{
			string actvtStr = (navigationElementsForStockTickers.Rows[i]["active"] is System.DBNull) ? "1" : (string)navigationElementsForStockTickers.Rows[i]["active"];
			active = ((actvtStr == "0") ? actvtStr : "1");
			activeForCompany = (navigationElementsForStockTickers.Rows[i]["activeForCompany"] is System.DBNull) ? "1" : (string)navigationElementsForStockTickers.Rows[i]["activeForCompany"];
			activeForMF = (navigationElementsForStockTickers.Rows[i]["activeForMF"] is System.DBNull) ? "0" : (string)navigationElementsForStockTickers.Rows[i]["activeForMF"];
			activeForETF = (navigationElementsForStockTickers.Rows[i]["activeForETF"] is System.DBNull) ? "0" : (string)navigationElementsForStockTickers.Rows[i]["activeForETF"];
			activeForComposite = (navigationElementsForStockTickers.Rows[i]["activeForComposite"] is System.DBNull) ? "0" : (string)navigationElementsForStockTickers.Rows[i]["activeForComposite"];
			key = (string)navigationElementsForStockTickers.Rows[i]["executeElementInd"];
			groupName = (string)navigationElementsForStockTickers.Rows[i]["groupName"];
			kind = (string)navigationElementsForStockTickers.Rows[i]["kind"];
			hidenForNavigation = (string)navigationElementsForStockTickers.Rows[i]["hiddenElement"];
		}

		/// <summary>
		/// Builds a new two-element array holding the element key and its displayName wrapped in
		/// single quotes, e.g. "030" and "'Summary'".
		/// </summary>
		private string[] FillInfo(string[] resultKey, int i, string key, string groupName)
		{
			resultKey = new string[2];
			resultKey[0] = key;
			resultKey[1] = "'" + (string)navigationElementsForStockTickers.Rows[i]["displayName"] + "'";
			return resultKey;
		}
		#endregion

		#region standardViews
		public Hashtable etfStandardViewsPool = new Hashtable(10);
		public Hashtable mfStandardViewsPool = new Hashtable();
		public Hashtable CompositesStandardViewsPool = new Hashtable(100);
		#endregion
	}
}
