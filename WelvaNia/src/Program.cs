/*
 * Runs as a tray utility that first makes a dated daily copy of a shared and a per-user portfolio
 * database, each guarded by a marker file, and then deletes copies older than a configured number
 * of days. A background thread then loads a tab-separated list of cached file names and request
 * URLs. It trims that list or rebuilds it from embedded resources, and queues one thread-pool item
 * per entry to download cached files again when they are stale. The static fields are state shared
 * between Main, the refresh thread and the pool items: countStart counts pending items under
 * synch, and tray changes from other threads are posted through uiContext. The message loop ends
 * when the refresh thread posts Application.Exit, whose handler kills the process.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;

namespace WelvaNia
{
	class Program
	{
		private static NotifyIcon notifyIcon;

		private static ContextMenu contextMenu;
		private static MenuItem menuItem;

		private static string rootDir = null;
		private static string userRootDir = null;

		/// <summary>
		/// Number of queued RefreshData items not yet finished; it is raised before each item is
		/// queued and lowered at the end of each item, both under synch, and the refresh thread
		/// polls it to learn when all are done.
		/// </summary>
		private static int countStart = 0;
		private static object synch = new object();
		private static object synchSleep = new object();
		private static object synchExitApp = new object();
		private static SynchronizationContext uiContext = null;
		/// <summary>
		/// RefreshData lowers this under synchSleep to the fewest whole minutes left on any fresh
		/// page file, and never below 1.
		/// </summary>
		private static int sleepTime = 15;

		private static Icon waitIcon = null;
		private static Icon processIcon = null;
		private static Icon processIconNext = null;

		private static bool itIsStaging = false;
		private static string dataUrl = null;
		private static string lansaroProcID = null;

		private static string UserName = null;
		private static string Password = null;

		/// <summary>
		/// Seconds the refresh thread waits before queuing downloads; it comes from the third
		/// argument, and any backup attempt sets it back to 0.
		/// </summary>
		private static int timeOut = 0;

		private static string sharedAreaDir = string.Empty;
		private static string userAreaDir = string.Empty;
		private static string pathDbShare = string.Empty;
		private static string pathDbUser = string.Empty;

		/// <summary>
		/// {0} is filled with the current working directory, so the log goes where the process was
		/// started, not next to the executable.
		/// </summary>
		private static string exceptionsHHistoryPattern = "{0}\\ExceptionsHistory.hist";

		private const string dbName = @"PortfoliosDataBase.s3db";

		static void Main(string[] args)
		{

			// Fixes the thread culture, which the date formatting and DateTime.TryParse below rely
			// on.
			Application.CurrentCulture = new CultureInfo("en-US", false);
			Assembly currAss = null;

			// Argument order: user, password, wait seconds, user area folder, shared area folder,
			// process ID; each group needs every earlier argument to be present.
			if (args.Length >= 2)
			{
				UserName = args[0];
				// An empty password argument: the research program writes it to the standard input.
				Password = args[1].Length > 0 ? args[1] : Console.In.ReadLine() ?? string.Empty;
			}

			if (args.Length >= 3)
			{
				// A non-numeric value leaves timeOut at 0, so the refresh thread does not wait.
				int.TryParse(args[2], out timeOut);
			}

			if (args.Length >= 5)
			{
				// Quotes are removed because these folders are later joined to file names by plain
				// string concatenation.
				userAreaDir = args[3].Replace("\"", "");
				sharedAreaDir = args[4].Replace("\"", "");
			}

			if (args.Length >= 6)
			{
				lansaroProcID = args[5];
			}
			
			// Win32Windows is the old 9x family; on any other platform the process runs below
			// normal priority, so the copy and the downloads give way to foreground work.
			if (Environment.OSVersion.Platform != PlatformID.Win32Windows)
			{
				System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
			}
			
			
			// The exit handler hides the icon and kills the process, which also stops any pool
			// items that are still downloading.
			Application.ApplicationExit += new EventHandler(OnApplicationExit);

			// Create the menu.
			contextMenu = new ContextMenu();
			menuItem = new MenuItem();
			contextMenu.MenuItems.AddRange(new MenuItem[] { menuItem });

			menuItem.Index = 0;
			menuItem.Text = "E&xit Data Manager Utility";
			menuItem.Click += new System.EventHandler(menuItem_Click);

			Stream myIcon = null;
			Stream myIcon1 = null;
			Stream myIcon1next = null;

			currAss = Assembly.GetExecutingAssembly();
			 
			 // This setting selects the staging icons, the staging data URL and the " ( Staging )"
			 // suffixes added below.
			 itIsStaging = Properties.Settings.Default.TEnvironment;
			if (itIsStaging)
			{
				myIcon = currAss.GetManifestResourceStream("WelvaNia.Cache-staging.ico");
				myIcon1 = currAss.GetManifestResourceStream("WelvaNia.Reset1-red1.ico");
				myIcon1next = currAss.GetManifestResourceStream("WelvaNia.Reset1-red1-2.ico");

				dataUrl = SettingsURLs.Default.URL_DataTE;
			}
			else
			{
				myIcon = currAss.GetManifestResourceStream("WelvaNia.Cache.ico");
				myIcon1 = currAss.GetManifestResourceStream("WelvaNia.Connect - Blue.ico");
				myIcon1next = currAss.GetManifestResourceStream("WelvaNia.Connect - Blue1-2.ico");

				dataUrl = SettingsURLs.Default.URL_Data;
			}

			processIconNext = new Icon(myIcon1next);
			waitIcon = new Icon(myIcon);
			processIcon = new Icon(myIcon1);

			// Create a tray icon.
			notifyIcon = new NotifyIcon();
			notifyIcon.ContextMenu = contextMenu;
			notifyIcon.Icon = waitIcon;

			
			notifyIcon.Visible = true;

			try
			{
				notifyIcon.Text = "Data Manager Utility, Start Daily Backup....";

				// More than three characters is required, so an empty value or a bare root such as
				// "C:\" skips the shared backup.
				if (sharedAreaDir.Length > 3)
				{
					// This check also sets pathDbShare, so it must run before LockDatabase,
					// CheckAndCopy and ClearOldBackups use that path.
					if (CheckIfSharedDatabaseIsLocked() == false)
					{
						// Once a backup is attempted, the refresh thread starts its downloads
						// without the command-line wait.
						timeOut = 0;

						try
						{
							// The marker file is written before the copy; the finally block
							// removes it even when writing it or copying fails.
							LockDatabase(pathDbShare);
							CheckAndCopy(pathDbShare);
						}
						finally
						{
							UnLockDatabase(pathDbShare);
						}

						// Pruning runs after the marker is removed, so it is not guarded by the
						// marker.
						ClearOldBackups(pathDbShare);
					}
				}

				if (CheckIfUserDatabaseIsLocked() == false)
				{
					timeOut = 0;

					try
					{
						LockDatabase(pathDbUser);
						CheckAndCopy(pathDbUser);
					}
					finally
					{
						UnLockDatabase(pathDbUser);
					}

					ClearOldBackups(pathDbUser);
				}
			}
			catch(Exception exBack)
			{
				// Any exception ends the rest of the backup steps; a failure on the shared
				// database also skips the user database.
				ExceptionReport(exBack, "Daily Portfolios Backup");
			}

			notifyIcon.Text = "Data Manager Utility, Dorvera Research System";
			if (itIsStaging)
			{
				notifyIcon.Text += " ( Staging )";
				menuItem.Text += " ( Staging )";
			}


			// Created on the main thread before Application.Run, so delegates posted by the
			// refresh thread run on this thread once the loop pumps messages.
			uiContext = new WindowsFormsSynchronizationContext();
			Thread thrForRefresh = new Thread(new ThreadStart(RefreshLocalCache));
			thrForRefresh.Start();

			// The message loop serves the tray menu until the refresh ends.
			Application.Run();
		}

		public static bool CheckIfSharedDatabaseIsLocked()
		{
			bool result = false;
			pathDbShare = string.Empty;

			// With a trailing backslash only the folder name is appended; otherwise a separator is
			// added first, so "D:\Share" and "D:\Share\" both give
			// "D:\Share\SharedPortfolioMonitorData".
			if(sharedAreaDir.LastIndexOf("\\") == sharedAreaDir.Length - 1)
			{
				pathDbShare = sharedAreaDir + "SharedPortfolioMonitorData";
			}
			else
			{
				pathDbShare = sharedAreaDir + "\\" + "SharedPortfolioMonitorData";
			}

			// The folder counts as locked whenever the marker file exists; its content is never
			// read.
			if(DatabaseIsLocked(pathDbShare + "\\DatabaseInUse.txt"))
			{
				result= true;
			}

			return result;
		}

		public static bool CheckIfUserDatabaseIsLocked()
		{
			bool result = false;
			pathDbUser = null;

			// An empty userAreaDir also matches (-1 == -1), which gives a relative BELRIVEX_UserData
			// path under the current directory.
			if(userAreaDir.LastIndexOf("\\") == userAreaDir.Length - 1)
			{
				pathDbUser = userAreaDir + "BELRIVEX_UserData";
			}
			else
			{
				pathDbUser = userAreaDir + "\\" + "BELRIVEX_UserData";
			}
			
			if(DatabaseIsLocked(pathDbUser + "\\DatabaseInUse.txt"))
			{
				result = true;
			}

			return result;
		}

		public static bool DatabaseIsLocked(string path)
		{
			string filename = path;

			if(File.Exists(filename))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static void LockDatabase(string path)
		{
			string filename = path;

			// Accepts either the marker path or its folder: a path that already contains the
			// marker name, in any letter case, is used as it is, and otherwise the name is
			// appended with one separator.
			if(filename.ToLower().IndexOf("databaseinuse.txt") == -1)
			{
				if(filename.LastIndexOf("\\") == filename.Length - 1)
				{
					filename += "DatabaseInUse.txt";
				}
				else
				{
					filename += "\\DatabaseInUse.txt";
				}
			}

			// An existing marker is left unchanged; Main calls this only after it finds no marker.
			if(!File.Exists(filename))
			{
				File.WriteAllText(filename, "Lock Start Time: " + DateTime.Now.ToString("MMMM dd, yyyy h:mm:ss tt") + ". User: " + UserName + ". LANSARO Process ID: " + lansaroProcID + " " + "Daily Backup. ");
			}
		}

		public static void UnLockDatabase(string path)
		{
			string filename = path;

			if(filename.ToLower().IndexOf("databaseinuse.txt") == -1)
			{
				if(filename.LastIndexOf("\\") == filename.Length - 1)
				{
					filename += "DatabaseInUse.txt";
				}
				else
				{
					filename += "\\DatabaseInUse.txt";
				}
			}

			// A failed delete is logged and not rethrown, so Main's finally block gets no
			// exception from here.
			if(File.Exists(filename))
			{
				try
				{
					File.Delete(filename);
				}
				catch(Exception exUnLock)
				{
					ExceptionReport(exUnLock, "Try Unlock Database");
				}
			}
		}

		public static void CheckAndCopy(string pathToDbDir)
		{
			string subDirBackup = pathToDbDir + "\\" + "BackUp";

			try
			{
				if (!Directory.Exists(subDirBackup))
				{
					Directory.CreateDirectory(subDirBackup);
				}

				string subDailyDirBackup = subDirBackup + "\\" + "DailyBackUp";
				if (!Directory.Exists(subDailyDirBackup))
				{
					Directory.CreateDirectory(subDailyDirBackup);
				}

				// One copy per calendar day, named with year-month-day, which is the format
				// ClearOldBackups parses back.
				string dateString = DateTime.Today.ToString("yyyy-MM-dd");
				string filenameBackup = subDailyDirBackup + "\\" + "PortfoliosDataBase_" + dateString + ".s3db";

				// Skips the copy when the database is missing or today's copy already exists, so
				// several starts on one day copy only once.
				if (File.Exists(pathToDbDir + "\\" + dbName) && !File.Exists(filenameBackup))
				{
					DateTime copyStart = DateTime.Now;
					File.Copy(pathToDbDir + "\\" + dbName, filenameBackup);
					TimeSpan ts = DateTime.Now - copyStart;
				}
			}
			catch (Exception exCheckAndCopy)
			{
				ExceptionReport(exCheckAndCopy, "Check And Copys From " + pathToDbDir);
			}
		}

		public static void ClearOldBackups(string pathToDbDir)
		{
			string subDirBackup = pathToDbDir + "\\" + "BackUp";

			try
			{
				if (!Directory.Exists(subDirBackup))
				{
					return;
				}

				string subDailyDirBackup = subDirBackup + "\\" + "DailyBackUp";
				if (!Directory.Exists(subDailyDirBackup))
				{
					return;
				}

				string filenameBackup = null;
				string dateStringCut = null;

				string[] filesNames = Directory.GetFiles(subDailyDirBackup);

				for (int i = 0; i < filesNames.Length; i++)
				{
					filenameBackup = Path.GetFileNameWithoutExtension(filesNames[i]);
					// Only names with the prefix are considered; if the rest of the name does not
					// parse as a date, the file is kept.
					if (filenameBackup.IndexOf("PortfoliosDataBase_") != -1)
					{
						dateStringCut = filenameBackup.Replace("PortfoliosDataBase_", "");

						DateTime dtmFile = DateTime.Today;

						if (DateTime.TryParse(dateStringCut, out dtmFile))
						{
							// Days counts whole days from the file date to today; with the default
							// 15, a copy 15 days old stays and one 16 days old is deleted.
							if ((DateTime.Today - dtmFile).Days > Properties.Settings.Default.MaxDayForKeepingDBBackup)
							{
								try
								{
									File.Delete(filesNames[i]);
								}
								catch (Exception exBackupFile)
								{
									// A file that cannot be deleted is logged, and the loop goes
									// on to the next file.
									ExceptionReport(exBackupFile, "Try Delete Old Database");
								}
							}
						}
					}
				}
			}
			catch (Exception exBack)
			{
				ExceptionReport(exBack, "Clear Old Backups in " + pathToDbDir);
			}
		}		

		/// <summary>
		/// Appends the version with a p or s suffix, a timestamp, the comment with CRLF turned into
		/// spaces, and the message; any logging error is swallowed, so callers inside catch blocks
		/// get no new exception.
		/// </summary>
		public static void ExceptionReport(Exception e, string comment)
		{
			try
			{
				StreamWriter logWriter = null;

				string exceptionPath = string.Format(exceptionsHHistoryPattern, Environment.CurrentDirectory);

				using (logWriter = new StreamWriter(exceptionPath, true))
				{
					string environmentSuffix = (Properties.Settings.Default.TEnvironment == false) ? "p" : "s";
					logWriter.WriteLine("Exception Line=WelvaNia " + System.Windows.Forms.Application.ProductVersion + environmentSuffix);
					logWriter.WriteLine("Exception Line=" + DateTime.Now.ToString("MM/dd/yyyy h:mm:ss"));
					logWriter.WriteLine("Exception Line=" + comment.Replace("\r\n", " "));
					if (e != null)
					{
						string msg = e.Message;

						logWriter.WriteLine("Exception Line=" + msg);
					}
				}
			}
			catch (Exception) { }
		}

		private static void RefreshLocalCache()
		{

			string userPartOfDosPath = string.Empty;

			string[] args = Environment.GetCommandLineArgs();

			// args[0] is the executable path; rootDir is the parent of its folder, so
			// "C:\App\bin\WelvaNia.exe" gives "C:\App\bin" and then "C:\App".
			string valueOfArg = Path.GetDirectoryName(args[0]);
			rootDir = valueOfArg.Substring(0, valueOfArg.LastIndexOf(Path.DirectorySeparatorChar));

			WindowsIdentity currentUser = WindowsIdentity.GetCurrent();
			// "DOMAIN\name" gives the name; any other form falls back to Environment.UserName.
			string[] domenAndName = currentUser.Name.Split('\\');

			if(domenAndName.Length == 2)
			{
				userPartOfDosPath = domenAndName[1];
			}
			else
			{
				userPartOfDosPath = Environment.UserName;
			}

			// On a remote desktop each user gets Users\<name> under rootDir; the cache list and
			// the downloaded files live in that folder's Temp subfolder.
			if (Properties.Settings.Default.ItIsRemoteDesktop)
			{
				userRootDir = rootDir + @"\Users\" + userPartOfDosPath;
			}
			else
			{
				userRootDir = rootDir;
			}

			string pathToCache = @"{0}\Temp\RequestsRecordCache.cch";
			string realPathToCache = string.Format(pathToCache, userRootDir);
			
			string line;

			int size = 20 * 1024;
			byte[] buffer = new byte[size + 100];
		
			Assembly currAss = Assembly.GetExecutingAssembly();

			DateTime dtmLocalKey = DateTime.Now;

			bool cbRun = true;
			DateTime dtmNowUTC = DateTime.UtcNow;
			DateTime timeRef = Properties.Settings.Default.AggregateCashBreakUTCTime;
			// The quiet window runs on today's UTC date from six hours before the configured break
			// to the break itself, using only its hour and minute; a 12:00 break gives 06:00 to
			// 12:00 UTC with no refresh.
			DateTime quietStart = new DateTime(dtmNowUTC.Year, dtmNowUTC.Month, dtmNowUTC.Day, timeRef.Hour - 6, timeRef.Minute, 0);
			DateTime quietEnd = new DateTime(dtmNowUTC.Year, dtmNowUTC.Month, dtmNowUTC.Day, timeRef.Hour, timeRef.Minute, 0);

			if (DateTime.Compare(dtmNowUTC, quietStart) >= 0 && DateTime.Compare(dtmNowUTC, quietEnd) <= 0)
			{
				cbRun = false;
			}

			if (cbRun)
			{
				uiContext.Post(delegate
				{
					notifyIcon.Text = "WelvaNia Utility is synchronizing  data...";
					notifyIcon.Icon = processIcon;
				}, null);

				MemoryStream cachMem = new MemoryStream();

				Dictionary<string, string> cache = new Dictionary<string, string>();

				// The file is read fully into memory and closed before it may be rewritten below.
				if (File.Exists(realPathToCache))
				{

					using (StreamReader sr = new StreamReader(realPathToCache))
					{
						Stream fs = sr.BaseStream;
					
						int bytesRead = 0;
					
						while ((bytesRead = fs.Read(buffer, 0, size)) != 0)
						{
							cachMem.Write(buffer, 0, bytesRead);
						}
					}		
					
					if (cachMem.Length > 0)
					{
						bool needToReWrite = false;
						bool hasCredentials = (UserName != null && Password != null);

						StringBuilder leftLines = new StringBuilder();

						StringCollection allLines = new StringCollection();
						cachMem.Seek(0, SeekOrigin.Begin);
						using (StreamReader sr = new StreamReader(cachMem))
						{
							while ((line = sr.ReadLine()) != null)
							{
								// With credentials, each line gets its placeholders replaced, and
								// the file is rewritten, so the stored list keeps the replaced
								// lines.
								if (hasCredentials)
								{
									needToReWrite = true;
									line = ClearPrebuildedInfo(line);
								}
								allLines.Add(line);
							}
						}

						if (!needToReWrite)
						{	
							// Without credentials, a rewrite happens only when the file has 150 or
							// more lines.
							needToReWrite = (allLines.Count >= 150);
						}

						// The walk runs from the last line back, so the newest line for a key wins
						// and earlier duplicates are dropped; 49 distinct keys are kept for the
						// rewrite, because Count is checked after Add, and they are written in
						// reverse file order.
						for(int i = allLines.Count - 1; i >= 0; i--)
						{
								string[] fields = allLines[i].Split('\t');

								if (!cache.ContainsKey(fields[0]))
								{
									cache.Add(fields[0], fields[1]);
									if (needToReWrite && cache.Count < 50)
									{
										leftLines.AppendLine(allLines[i]);
									}
								}
						}

						if (leftLines.Length > 0)
						{
							needToReWrite = true;
						}

						// A failed write is tried once more and then dropped silently; the
						// in-memory cache is used either way.
						if (needToReWrite)
						{
							try
							{
								using (StreamWriter cacheTxtWriter = new StreamWriter(realPathToCache))
								{
                                    cacheTxtWriter.Write(leftLines.ToString());
								}
							}
							catch (Exception)
							{
								try
								{
									using (StreamWriter cacheTxtWriter = new StreamWriter(realPathToCache))
									{
                                        cacheTxtWriter.Write(leftLines.ToString());
									}
								}
								catch (Exception) { }
							}
						}
					}
					else
					{
						// An empty file is rebuilt from the embedded defaults, the same as a
						// missing one.
						CreateStandardCache(realPathToCache, currAss, cache);
					}
				}
				else
				{
					CreateStandardCache(realPathToCache, currAss, cache);
				}

				if (timeOut > 0)
				{
					Thread.Sleep(timeOut * 1000);
				}

				uiContext.Post(delegate { notifyIcon.Visible = true; }, null);

				// countStart is raised before each item is queued, so the wait loop below cannot
				// see zero while items remain to be counted.
				foreach (KeyValuePair<string, string> ks in cache)
				{
					lock (synch)
					{
						countStart++;
					}

					ThreadPool.QueueUserWorkItem(RefreshData, ks);
				}

				// Polls every 200 ms and swaps the two process icons as an animation until every
				// item has counted down.
				while (countStart > 0)
				{
					uiContext.Post(delegate
					{
						if (notifyIcon.Icon == processIcon)
						{
							notifyIcon.Icon = processIconNext;
						}
						else
						{
							notifyIcon.Icon = processIcon;
						}
					}, null);
					Thread.Sleep(200);
				}

				DateTime now = DateTime.Now;
				TimeSpan ts = now - dtmLocalKey;

				uiContext.Post(delegate
				{
					notifyIcon.Text = "Data Manager Utility, Dorvera Research System";
					if (itIsStaging)
					{
						notifyIcon.Text += " ( Staging )";
					}

					notifyIcon.Icon = waitIcon;
				}, null);
			}

			// Hidden whether or not the refresh ran; like every change of the icon, on the thread that
			// shows it (under Mono a tray icon changed from this thread races its painting or waits
			// forever); then the message loop ends.
			uiContext.Post(delegate { notifyIcon.Visible = false; Application.Exit(); }, null);
		}

		/// <summary>
		/// The home-page resource is read first, so its entries win when keys collide, because
		/// FillPrebuildedCache never replaces a key; then every entry is written as a key, a tab
		/// and a value, and write errors are ignored.
		/// </summary>
		private static void CreateStandardCache(string path, Assembly currAss, Dictionary<string, string> cache)
		{
			FillPrebuildedCache(cache, currAss, "WelvaNia.DefaultHomePageRequestsCache.cch");
			FillPrebuildedCache(cache, currAss, "WelvaNia.DefaultRequestsCache.cch");

			try
			{
				using (StreamWriter cacheTxtWriter = new StreamWriter(path))
				{
					foreach (KeyValuePair<string, string> kp in cache)
					{
						cacheTxtWriter.WriteLine(string.Format("{0}\t{1}", kp.Key, kp.Value));
					}
					cacheTxtWriter.Flush();
				}
			}
			catch (Exception) { }
		}

		private static void FillPrebuildedCache(Dictionary<string, string> cache, Assembly currAss, string resourseName)
		{
			string line;
			bool hasCredentials = (UserName != null && Password != null);

			Stream fo = currAss.GetManifestResourceStream(resourseName);
			using (StreamReader sr = new StreamReader(fo))
			{
				while ((line = sr.ReadLine()) != null)
				{
					// Lines with {0} get the data URL of the current environment.
					if (line.IndexOf("{0}") != -1)
					{
						line = string.Format(line, dataUrl);
					}

					if (hasCredentials)
					{
						line = ClearPrebuildedInfo(line);
					}

					string[] fields = line.Split('\t');

					if (!cache.ContainsKey(fields[0]))
					{
						cache.Add(fields[0], fields[1]);
					}
				}
			}	
		}

		private static string ClearPrebuildedInfo(string line)
		{
			// Only lines that contain both placeholders are changed; a line with just one
			// placeholder is returned unchanged.
			if (line.IndexOf("sampleuser") != -1 && line.IndexOf("demologin") != -1)
			{
				line = line.Replace("sampleuser", Password);
				line = line.Replace("demologin", UserName);
			}

			return line;
		}

		/// <summary>
		/// Each input is a boxed pair of a file name under Temp and the URL to fetch; a missing
		/// file, or one with any other extension, is always downloaded again.
		/// </summary>
		private static void RefreshData(Object input)
		{
			bool tryRefresh = true;
			HttpWebRequest webRequest = null;
			HttpWebResponse webResponse = null;

			try
			{

				KeyValuePair<string, string> kp = (KeyValuePair<string, string>)input;

				string pathToTemp = @"{0}\Temp\{1}";

				string path = string.Format(pathToTemp, userRootDir, kp.Key);

				FileInfo fiTempFile = null;
				if (File.Exists(path))
				{
					fiTempFile = new FileInfo(path);

					bool itIsASAbstact = (fiTempFile.Extension == ".rsp_a" || fiTempFile.Extension == ".rsp_aComp");
					bool itIsAPageAbstact = (fiTempFile.Extension == ".rsp" || fiTempFile.Extension == ".rspComp");

					DateTime dtmLast = fiTempFile.LastWriteTime;

					DateTime dtmNow = DateTime.Now;

					TimeSpan ts = dtmNow.Subtract(dtmLast);

					if (itIsASAbstact)
					{
						DateTime dtmLastUTC = dtmLast.ToUniversalTime();
						DateTime dtmNowUTC = DateTime.UtcNow;
						DateTime timeRef = Properties.Settings.Default.AggregateCashBreakUTCTime;
						DateTime breakToday = new DateTime(dtmNowUTC.Year, dtmNowUTC.Month, dtmNowUTC.Day, timeRef.Hour, timeRef.Minute, 0);

						// An aggregate file is skipped if it was written after today's UTC break
						// time, or if it is shorter than 2 bytes.
						if (DateTime.Compare(dtmLastUTC, breakToday) > 0 || fiTempFile.Length < 2)
						{
							tryRefresh = false;
						}
					}
					else if (itIsAPageAbstact && fiTempFile.Length > 1)
					{
						// Page files of 0 or 1 bytes are always downloaded again; larger ones stay
						// while younger than the limit, which defaults to 10 minutes for names
						// containing "Header" and 30 for others.
						if ((fiTempFile.Name.IndexOf("Header") != -1 && ts.TotalMinutes < Properties.Settings.Default.CacheHeaderTimeMinutes)
							|| (fiTempFile.Name.IndexOf("Header") == -1 && ts.TotalMinutes < Properties.Settings.Default.CacheTimeMinutes))
						{
							tryRefresh = false;

							int minutesLeft = 0;
							if (fiTempFile.Name.IndexOf("Header") == -1)
							{
								// For example, a 30-minute limit and a file 22.5 minutes old give
								// (int)7.5, which is 7.
								minutesLeft = (int)(Properties.Settings.Default.CacheTimeMinutes - ts.TotalMinutes);
							}
							else
							{
								minutesLeft = (int)(Properties.Settings.Default.CacheHeaderTimeMinutes - ts.TotalMinutes);
							}
							
							lock (synchSleep)
							{
								// sleepTime only ever decreases, and never below 1.
								if (minutesLeft >= 1 && sleepTime > minutesLeft)
								{
									sleepTime = minutesLeft;
								}
							}
						}
					}
				}

				if (tryRefresh)
				{
					int size = 100 * 1024;
					byte[] buffer = new byte[size + 100];

					Encoding AsciiEncoding = System.Text.Encoding.ASCII;

					// Sends the default Windows credentials to the server and the proxy, with a
					// 30-second timeout.
					webRequest = (HttpWebRequest)HttpWebRequest.Create(kp.Value);
					webRequest.UseDefaultCredentials = true;
					webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
					webRequest.Timeout = 30000;
					webResponse = (HttpWebResponse)webRequest.GetResponse();

					StringBuilder newHtml = new StringBuilder();

					Stream newAsciiStream = webResponse.GetResponseStream();

					int bytesRead = 0;

					while ((bytesRead = newAsciiStream.Read(buffer, 0, size)) != 0)
					{
						// Each chunk is decoded as ASCII, so any byte above 127 becomes '?'.
						newHtml.Append(AsciiEncoding.GetString(buffer, 0, bytesRead));
					}

					webResponse.Close();

                    // The file is overwritten only after the whole body has been read, so a failed
                    // download leaves the old file in place.
                    using (StreamWriter newHtmlWriter = new StreamWriter(path))
                    {
                        newHtmlWriter.Write(newHtml.ToString());
                    }
				}

			}
			catch(Exception)
			{
				// Any failure, such as an HTTP error or a timeout, is dropped; the response is
				// closed only if one was obtained.
				if (webResponse != null)
				{
					webResponse.Close();
				}
			}

			// This runs outside the try block, so every item counts down even after a failure;
			// without it the wait loop would never end.
			lock (synch)
			{
				countStart--;
			}
		}

		static void OnApplicationExit(object sender, EventArgs e)
		{
			notifyIcon.Visible = false;
			System.Diagnostics.Process.GetCurrentProcess().Kill();
		}

		private static void menuItem_Click(Object Sender, EventArgs e)
		{
			// Kills the process directly from the menu, without the exit handler that hides the
			// icon.
			System.Diagnostics.Process.GetCurrentProcess().Kill();
		}
	}
}
