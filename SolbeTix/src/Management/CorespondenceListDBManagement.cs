/*
 * Keeps a ticker correspondence table, mapping custom tickers to a Lansaro ticker, company name
 * and type, in an SQLite file named by dbName inside the shared portfolio library folder, or the
 * user's library folder when the shared one is blank. Load fills the main form's
 * dataSetCorespondenceList through DoLoad and falls back to restoring a backup or building an
 * empty database. Save backs up the file, then rewrites every table row through DoSave. Both share
 * one data adapter. The two lookup methods classify a ticker by reading the loaded DataSet only,
 * so Load must run before them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SolbeTix.Management;
using System.Data.SQLite;

namespace SolbeTix.Management
{
	public sealed class CorespondenceListDBManagement
	{
		/// <summary>
		/// Shared by DoLoad and DoSave; each call gives it a new SELECT command and rebuilds its
		/// insert, update and delete commands, so nothing set by one call is relied on by the next.
		/// </summary>
		private SQLiteDataAdapter TickerCorespondenceListAdapter;

		/// <summary>
		/// The cast throws if the form passed to the constructor is not a PortfoliosLibrary; its
		/// dataSetCorespondenceList is the DataSet that Load, Save and Defragment work on.
		/// </summary>
		private SolbeTix.GUI.PortfoliosLibrary mainForm;

		public bool dataBaseIsChanged;

		/// <summary>
		/// DoLoad clears this on entry and sets it in its catch block; Load reads it after each
		/// DoLoad to decide whether to restore from backup.
		/// </summary>
		private bool needBeRestore;//if db should be restored

		/// <summary>
		/// Load resets this, and sets it only after a backup restore fails or does not help; DoLoad
		/// then deletes and recreates the file.
		/// </summary>
		private bool forceNewDB;//if new db should be created
		
		/// <summary>
		/// Appended directly to the folder path with no separator, so the library path must already
		/// end with one, e.g. "C:\Lib\" gives "C:\Lib\CorespondenceListDB.s3db".
		/// </summary>
		private string dbName = "CorespondenceListDB.s3db";

		// Constructor
		public CorespondenceListDBManagement(Form main)
		{
			mainForm = (SolbeTix.GUI.PortfoliosLibrary)main;
			TickerCorespondenceListAdapter = new SQLiteDataAdapter();
		}

		#region Backup copies of CorespondenceList DB management

		public bool Restore()
		{
			// Stays false when neither library path is set, so callers can't tell "no path" apart
			// from a failed restore.
			bool ret = false;
			string Path = null;
			if (Constants.ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
			{
				Path = Constants.ConstantsHolder.SharedPortfolioLibrary;
			}
			else
			{
				Path = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
			}
			if (Path.Length > 0)
			{
				//restore CorespondenceList database from backup
				ret = CommonFunctions.TryRestoreDataBaseFromBackup(Path, dbName);
			}
			return ret;
		}

		// Defragment CorespondenceList DB
		public bool Defragment(bool withBackup)
		{
			// Starts true, so an empty library path reports success without running VACUUM.
			bool ret = true;
			string type = "S";
			string Path = null;
			if (Constants.ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
			{
				Path = Constants.ConstantsHolder.SharedPortfolioLibrary;
				type = "S";
			}
			else
			{
				type = "U";
				Path = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
			}
			if (Path.Length > 0)
			{
				//do defragment request
				ret = this.DoDefragment(Path, mainForm.dataSetCorespondenceList, withBackup);
			}
			return ret;
		}

		public bool DoDefragment(string path, DataSet dataSet, bool withBackup)
		{
			// True only if VACUUM itself ran; a failed optional backup, or a failed open, is
			// caught by the outer handler and leaves it false.
			bool succeed = false;
			string name = " Ticker Corespondence List database";

			SQLiteConnectionStringBuilder cs = null;
			try
			{

				// Defragment db
				DateTime t1 = System.DateTime.Now;
				if(withBackup) CommonFunctions.MakeDataBaseBackup(path, dbName);

				cs = new SQLiteConnectionStringBuilder();
				cs.DataSource = path + dbName;
				using (SQLiteConnection SQLiteCon = new SQLiteConnection(cs.ToString()))
				{
					SQLiteCon.Open();
					try
					{
						using (SQLiteCommand SQLiteCmd = new SQLiteCommand(SQLiteCon))
						{
							SQLiteCmd.CommandText = "VACUUM;";
							SQLiteCmd.ExecuteNonQuery();
						}
						succeed = true;
					}
					catch (Exception ex)
					{
						CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + name);
					}
				}

				DateTime t2 = System.DateTime.Now;
				TimeSpan delta = t2 - t1;
				// Elapsed time is logged in seconds with two decimals, e.g. 1250 ms becomes
				// "1.25".
				CommonFunctions.TraceReport(false, false, false, (delta.TotalMilliseconds / 1000).ToString("0.00"), "VACUUM " + name);
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + name);
			}
			return succeed;
		}

		#endregion Backup copies of CorespondenceList DB management

		#region CorespondenceList DB READ/WRITE management

		#region READ from CoresondenceList DB
		// load CorespondenceList
		public bool Load()
		{
			// Always returned as true; the outcome of the load and recovery steps shows only in
			// the DataSet contents and the reports logged by DoLoad.
			bool ret = true;
			string type = "S";
			string Path = null;
			if (Constants.ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
			{
				Path = Constants.ConstantsHolder.SharedPortfolioLibrary;
				type = "S";
			}
			else
			{
				type = "U";
				Path = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
			}
			if (Path.Length > 0)
			{
				//do load from base
				needBeRestore = false;
				forceNewDB = false;
				// First attempt. A false result means CreateEmptyDB failed, and needBeRestore
				// means an exception was caught, so either one starts recovery.
				bool ok = this.DoLoad(Path, mainForm.dataSetCorespondenceList, type);
				//check if base is corupted
				if ((!ok) || needBeRestore)

				{
					needBeRestore = false;

					if (CommonFunctions.TryRestoreDataBaseFromBackup(Path, dbName))
					{
						ok = this.DoLoad(Path, mainForm.dataSetCorespondenceList, type);
						if ((!ok) || needBeRestore)
						{
							// Setting this makes the next DoLoad delete the file and create an
							// empty table, so the DataSet ends up empty rather than half-filled.
							forceNewDB = true;
							//here restore did not help, too - create the mew empty base and load the datasets again
							ok = this.DoLoad(Path, mainForm.dataSetCorespondenceList, type);
						}
					}
					else
					{
						forceNewDB = true;
						//here the base is corupted and the backup could not be restored - so create new base and load the datasets again
						ok = this.DoLoad(Path, mainForm.dataSetCorespondenceList, type);
					}
				}

			}
			return ret;
		}

		// save CorespondenceList
		public bool Save()
		{
			// Returned as true whatever DoSave reports.
			bool ret = true;
			string Path = null;
			if (Constants.ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
			{
				Path = Constants.ConstantsHolder.SharedPortfolioLibrary;
			}
			else
			{
				Path = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
			}
			if (Path.Length > 0)
			{
				this.DoSave(Path, mainForm.dataSetCorespondenceList);
			}
			return ret;
		}

		public bool DoLoad(string path, DataSet dataSet, string type)
		{
			// Reset here so that a flag left by an earlier attempt does not trigger another
			// recovery in Load.
			needBeRestore = false;

			bool ret = true;
			DateTime t1 = System.DateTime.Now;

			TimeSpan delta = new TimeSpan(0);

			SQLiteConnectionStringBuilder cs = new SQLiteConnectionStringBuilder();
			cs.DataSource = path + dbName;

			try
			{
				using (SQLiteConnection SQLiteCon = new SQLiteConnection(cs.ToString()))
				{
					// The DataSet is emptied before anything is read, so a failed load leaves it
					// empty rather than holding old rows.
					dataSet.Clear();
					dataSet.AcceptChanges();

					//if file with the base does not exist - create the new one
					if ((!System.IO.File.Exists(path + dbName)) || forceNewDB || CommonFunctions.forceGlobalDBRecet)
					{
						ret = this.CreateEmptyDB(SQLiteCon);
					}

					if (ret == true)
					{
						SQLiteCon.Open();
						using (SQLiteCommand SQLiteCmd = new SQLiteCommand(SQLiteCon))
						{
							SQLiteCommandBuilder cb = null;

							SQLiteCmd.CommandText = "SELECT CustomTicker,LansaroTicker,LANSAROCompanyName,LANSAROTickerType FROM TickerCorespondenceList";
							TickerCorespondenceListAdapter.SelectCommand = SQLiteCmd;

							// The command builder derives the insert, update and delete commands
							// from the SELECT; FillSchema brings in the key and column constraints
							// before Fill adds the rows.
							cb = new SQLiteCommandBuilder(TickerCorespondenceListAdapter);
							TickerCorespondenceListAdapter.UpdateCommand = cb.GetUpdateCommand();
							TickerCorespondenceListAdapter.InsertCommand = cb.GetInsertCommand();
							TickerCorespondenceListAdapter.DeleteCommand = cb.GetDeleteCommand();

							TickerCorespondenceListAdapter.FillSchema(dataSet, SchemaType.Source, "TickerCorespondenceList");
							TickerCorespondenceListAdapter.Fill(dataSet, "TickerCorespondenceList");
						}

						DataTable portfoliosAdminTable = dataSet.Tables["TickerCorespondenceList"];
						DataRow[] rows = portfoliosAdminTable.Select();
						for (int i = 0; i < rows.Length; i++)
						{
							// NULL text columns become empty strings, so code that casts these
							// cells to string, like the lookups below, does not meet DBNull.
							if (rows[i]["LansaroTicker"] is System.DBNull)
							{
								rows[i]["LansaroTicker"] = string.Empty;
							}
							if (rows[i]["LANSAROCompanyName"] is System.DBNull)
							{
								rows[i]["LANSAROCompanyName"] = string.Empty;
							}
							if (rows[i]["LansaroTickerType"] is System.DBNull)
							{
								rows[i]["LansaroTickerType"] = string.Empty;
							}
						}

						// Accepting here marks the NULL-to-empty edits as unchanged, so they do
						// not count as user edits.
						portfoliosAdminTable.AcceptChanges();
						dataSet.AcceptChanges();
					}

				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, " Do Load CorespondenceList dataset: " + dataSet.DataSetName);
				needBeRestore = true;
			}
			DateTime t2 = System.DateTime.Now;
			delta = t2 - t1;
			CommonFunctions.TraceReport(false, false, false, (delta.TotalMilliseconds / 1000).ToString("0.00"), "Do Load CorespondenceList Database: " + dataSet.DataSetName);

			return ret;
		}
		#endregion READ from CoresondenceList DB

		#region WRITE to CoresondenceList DB

		/// <summary>
		/// Deletes the database file named in the connection string, then creates the single table
		/// inside a transaction. Returns false if either step fails, and leaves the connection
		/// closed in all cases.
		/// </summary>
		public bool CreateEmptyDB(SQLiteConnection sqLiteCon)
		{
			bool ret = true;
			DateTime t1 = System.DateTime.Now;
			try
			{
				SQLiteConnectionStringBuilder cs = new SQLiteConnectionStringBuilder(sqLiteCon.ConnectionString);
				try
				{
					{
						string connectionString = sqLiteCon.ConnectionString;
						// Takes the first ';'-separated part of the connection string; when it has
						// the form key=value, the text after '=' with quotes removed is used as
						// the file path.
						string[] sArray = connectionString.Split(';');
						if (sArray.Length > 0)
						{
							sArray = sArray[0].Split('=');
							string fileName = sArray[1].Replace(@"""", "");
							if (System.IO.File.Exists(fileName))
							{
								System.IO.File.Delete(fileName);
							}
						}
					}
				}
				catch (Exception ex)
				{
					CommonFunctions.ExceptionReport(false, false, ex, "Create Empty CorespondenceList DB, step: Erase old file: " + sqLiteCon.DataSource);
					ret = false;
					return ret;
				}

				sqLiteCon.Open();
				using (SQLiteTransaction tr = sqLiteCon.BeginTransaction())
				{
					int i = 0;
					try
					{
						using (SQLiteCommand SQLiteCmd = new SQLiteCommand(sqLiteCon))
						{
							//create corespondence list table
							SQLiteCmd.CommandText = "CREATE TABLE [TickerCorespondenceList] ([CustomTicker] TEXT  UNIQUE ON CONFLICT REPLACE NOT NULL,[LansaroTicker] TEXT DEFAULT 'Unknown' NULL,[LANSAROCompanyName] TEXT DEFAULT 'Unknown' NULL,[LANSAROTickerType] TEXT DEFAULT 'Unknown' NULL)";
							i = SQLiteCmd.ExecuteNonQuery();
						}
						tr.Commit();
					}
					catch (Exception ex)
					{
						CommonFunctions.ExceptionReport(false, false, ex, " Create Empty CorespondenceList DB: " + sqLiteCon.DataSource);
						tr.Rollback();
						ret = false;
					}
				}
			}
			finally
			{
				sqLiteCon.Close();
			}

			DateTime t2 = System.DateTime.Now;
			TimeSpan delta = t2 - t1;
			CommonFunctions.TraceReport(false, false, false, (delta.TotalMilliseconds / 1000).ToString("0.00"), "Create Empty CorespondenceList DB");

			return ret;
		}

		//save corespondence list
		public bool DoSave(string path, DataSet dataSet)
		{
			// Becomes true only after the transaction commits. The later VACUUM and timing steps
			// do not change it.
			bool ret = false;

			SQLiteConnectionStringBuilder cs = null;
			try
			{

				// Save corespondence list data set
				DateTime t1 = System.DateTime.Now;
				// A backup is taken before anything is written, so Restore can bring back the
				// state from before this save.
				CommonFunctions.MakeDataBaseBackup(path, dbName);

				cs = new SQLiteConnectionStringBuilder();
				cs.DataSource = path + dbName;
				using (SQLiteConnection SQLiteCon = new SQLiteConnection(cs.ToString()))
				{
					SQLiteCon.Open();
					SQLiteCommandBuilder cb = null;
					using (SQLiteTransaction tr = SQLiteCon.BeginTransaction())
					{
						int i = 0;
						try
						{
							using (SQLiteCommand SQLiteCmd = new SQLiteCommand(SQLiteCon))
							{
								// Deleted rows go with the DELETE below, and edited rows are
								// written again with the kept ones.
								foreach (DataRow row in dataSet.Tables["TickerCorespondenceList"].Select("", "", DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent))
								{
									// Accepting a deleted row removes it from the table, and
									// accepting a modified row makes it Unchanged, so the loop
									// below can mark it for insert.
									row.AcceptChanges();
								}
								//dirty hack - set all rows added to force accept updates
								for (int t = 0; t < dataSet.Tables["TickerCorespondenceList"].Rows.Count; t++)
								{
									// After this loop every remaining row is Added. Rows added by
									// the user are already in that state, so the adapter issues
									// only INSERTs.
									if (dataSet.Tables["TickerCorespondenceList"].Rows[t].RowState == DataRowState.Unchanged)
									{
										dataSet.Tables["TickerCorespondenceList"].Rows[t].SetAdded();
									}
								}

								// Clearing the table first means the INSERTs rebuild it from the
								// DataSet in full, inside the same transaction as the delete.
								SQLiteCmd.CommandText = "DELETE FROM TickerCorespondenceList ";
								i = SQLiteCmd.ExecuteNonQuery();

								SQLiteCmd.CommandText = "SELECT CustomTicker,LansaroTicker,LANSAROCompanyName,LANSAROTickerType FROM TickerCorespondenceList";
								TickerCorespondenceListAdapter.SelectCommand = SQLiteCmd;

								cb = new SQLiteCommandBuilder(TickerCorespondenceListAdapter);
								TickerCorespondenceListAdapter.UpdateCommand = cb.GetUpdateCommand();
								TickerCorespondenceListAdapter.InsertCommand = cb.GetInsertCommand();
								TickerCorespondenceListAdapter.DeleteCommand = cb.GetDeleteCommand();

								i = TickerCorespondenceListAdapter.Update(dataSet, "TickerCorespondenceList");
								// The DataSet is accepted only after the commit; if anything
								// throws, the rollback keeps the old rows in the file, and the
								// rows stay marked Added.
								tr.Commit();
								dataSet.AcceptChanges();
								ret = true;
							}
						}
						catch (Exception ex)
						{
							CommonFunctions.ExceptionReport(false, false, ex, "Update CorespondenceList database");
							tr.Rollback();
						}
					}
					//defragment CorespondenceList
					try
					{
						// VACUUM runs after the transaction ends, whether the save committed or
						// rolled back; a failure here is logged without changing the result.
						using (SQLiteCommand SQLiteCmd = new SQLiteCommand(SQLiteCon))
						{
							SQLiteCmd.CommandText = "VACUUM;";
							SQLiteCmd.ExecuteNonQuery();
						}
					}
					catch (Exception ex)
					{
						CommonFunctions.ExceptionReport(false, false, ex, " VACUUM CorespondenceList database");
					}
				}
				DateTime t2 = System.DateTime.Now;
				TimeSpan delta = t2 - t1;
				CommonFunctions.TraceReport(false, false, false, (delta.TotalMilliseconds / 1000).ToString("0.00"), "Save CorespondenceList database");
			}

			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, " Update CorespondenceList database");
			}

			return ret;
		}
		#endregion WRITE to CoresondenceList DB

		#endregion CorespondenceList DB READ/WRITE management

		#region get custom

		public CommonFunctions.TypeOfPortfoliosTicker GetCustomTickerType(string ticker, DataSet dataSet, out DataRow rowDesc)
		{
			//default 
			rowDesc = null;
			// Returns custom with a null row when the table has not been loaded.
			DataTable tickerCorespondenceTable = dataSet.Tables["TickerCorespondenceList"];
			if (tickerCorespondenceTable != null)
			{
				CommonFunctions.TypeOfPortfoliosTicker ret = CommonFunctions.TypeOfPortfoliosTicker.custom;
				//find the corespondence record by custom ticker
				DataRow[] rows = tickerCorespondenceTable.Select(" CustomTicker = '" + (ticker ?? string.Empty).Replace("'", "''") + "'");
				if (rows.Length > 0)
				{
					//found record in corespondence list
					if (rows[0]["LansaroTickerType"] is System.DBNull)
					{
						ret = CommonFunctions.TypeOfPortfoliosTicker.custom;
					}
					else
					{
						switch ((string)rows[0]["LansaroTickerType"])
						{
							case "Stock":
								ret = CommonFunctions.TypeOfPortfoliosTicker.individualCompanies;
								break;
							case "ETF":
								ret = CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds;
								break;
							case "MF":
								ret = CommonFunctions.TypeOfPortfoliosTicker.mutualFunds;
								break;
							case "Cash":
								ret = CommonFunctions.TypeOfPortfoliosTicker.cash;
								break;
							// Any other type text, such as "Unknown" or an empty string, leaves
							// the result as custom.
							default:
								break;
						}
					}
					// Only the first match is used; CustomTicker is unique in the table created by
					// CreateEmptyDB.
					rowDesc = rows[0];
				}
				return ret;
			}
			return CommonFunctions.TypeOfPortfoliosTicker.custom;
		}

		/// <summary>
		/// Same lookup as GetCustomTickerType, but matched on LansaroTicker instead of
		/// CustomTicker.
		/// </summary>
		public CommonFunctions.TypeOfPortfoliosTicker GetCustomTickerByDisplayTicker(string DisplayTicker, DataSet dataSet, out DataRow rowDesc)
		{
			//default 
			rowDesc = null;
			DataTable tickerCorespondenceTable = dataSet.Tables["TickerCorespondenceList"];
			if (tickerCorespondenceTable != null)
			{
				CommonFunctions.TypeOfPortfoliosTicker ret = CommonFunctions.TypeOfPortfoliosTicker.custom;
				//find the corespondence record by lansaro display ticker ticker
				DataRow[] rows = tickerCorespondenceTable.Select(" LansaroTicker = '" + (DisplayTicker ?? string.Empty).Replace("'", "''") + "'");
				if (rows.Length > 0)
				{
					//found record in corespondence list
					if (rows[0]["LansaroTickerType"] is System.DBNull)
					{
						ret = CommonFunctions.TypeOfPortfoliosTicker.custom;
					}
					else
					{
						switch ((string)rows[0]["LansaroTickerType"])
						{
							case "Stock":
								ret = CommonFunctions.TypeOfPortfoliosTicker.individualCompanies;
								break;
							case "ETF":
								ret = CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds;
								break;
							case "MF":
								ret = CommonFunctions.TypeOfPortfoliosTicker.mutualFunds;
								break;
							case "Cash":
								ret = CommonFunctions.TypeOfPortfoliosTicker.cash;
								break;
							default:
								break;
						}
					}
					// The row is returned whenever one matches, even when its type maps to custom.
					rowDesc = rows[0];
				}
				return ret;
			}
			return CommonFunctions.TypeOfPortfoliosTicker.custom;
		}

		#endregion get custom
	}
}
