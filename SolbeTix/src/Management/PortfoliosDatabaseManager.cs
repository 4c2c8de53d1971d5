/*
 * Keeps portfolio records in step between the main form's DataSet tables and an SQLite file chosen
 * by the active database type, and groups imported holding lines by account. The constructor loads
 * an embedded XML field map into fieldsList. UpdatePortfolioDescription edits the in-memory
 * PortfoliosInformation row and can then write it to the file under the shared lock helpers. It
 * then calls CorrectPortfolioDescription, which copies descriptions forward onto later snapshots
 * that have none. BeginFillData binds the tables and builds lowercase lookup hashtables,
 * PrepareSortedImportList fills CommonFunctions.sortedAccountsImportList from
 * CommonFunctions.importList, and EndFillData clears the import list and sets the hashtables to
 * null until BeginFillData runs again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Data.SQLite;
using System.Collections.Specialized;
using SolbeTix.GUI;
using SolbeTix.Properties;
using SolbeTix.Wizard;
using SolbeTix.Constants;

namespace SolbeTix.Management {
  public sealed partial class PortfoliosDatabaseManager {
    /// <summary>
    /// Supplies activeDataSet, dataSetCorespondenceList and activeDatabaseType; the constructor
    /// casts the passed Form to PortfoliosLibrary, so any other form type throws
    /// InvalidCastException there.
    /// </summary>
    private PortfoliosLibrary mainForm;
    /// <summary>
    /// Appended directly to the library folder string to form the SQLite DataSource, so the folder
    /// setting must already end with a path separator for the file to land inside that folder.
    /// </summary>
    private string dbName = "PortfoliosDataBase.s3db";
    public bool dataBaseIsChanged = false;
    /// <summary>
    /// Import field definitions keyed by FieldDescription.id, filled once by the constructor from
    /// the embedded XML and ordered by id.
    /// </summary>
    public SortedList<int, FieldDescription> fieldsList;
    public bool ItIsVeryBigImportList = false;
    /// <summary>
    /// Set to each line in turn by PrepareSortedImportList; after that call it still refers to the
    /// last line visited.
    /// </summary>
    public PortfolioLineWraper lineWraper;
    /// <summary>
    /// These are references to tables inside mainForm's DataSets, assigned by BeginFillData, so
    /// edits made through them change the form's data directly.
    /// </summary>
    public DataTable listOfSnapShotsDates;
    public DataTable portfolioSnapShot;
    public DataTable portfoliosInformation;
    public DataTable membershipOfPotfolio;
    public DataTable navigation;
    public DataTable subGroups;
    public DataTable groups;
    public DataTable tickerCorespondenceList;
    /// <summary>
    /// Rebuilt by BeginFillData with lowercased composite keys and set to null by EndFillData;
    /// hashPortfolioSnapShot is created empty there and gets no rows from BeginFillData.
    /// </summary>
    public Hashtable hashListOfSnapShotsDates; 
    public Hashtable hashPortfolioSnapShot; 
    public Hashtable hashPortfoliosInformation;
    public Hashtable hashMembershipOfPotfolio;
    public Hashtable hashSubGroups;
    public Hashtable hashGroups;
    public bool manualPortfolioManagement = false;
    private bool dbWasUpgradeToNewState = false;
    private bool needUpgrade = false;
    /// <summary>
    /// Emptied by BeginFillData at the start of each pass.
    /// </summary>
    private List<string> listOfUpdatedPortfolios = new List<string>();
    public DataRow[] dbRowsGroupUser;
    public DataRow[] dbRowsSubGroupUser;
    public DataRow[] dbRowsAccountsUser;
    public DataRow[] dbRowsGroupShared;
    public DataRow[] dbRowsSubGroupShared;
    public DataRow[] dbRowsAccountsShared;
    public string dbGroupNameUser;
    public string dbSubGroupNameUser;
    public string dbAccountNameUser;
    public string dbGroupNameShared;
    public string dbSubGroupNameShared;
    public string dbAccountNameShared;
    public string dbDateOfSnapShotUser;
    public string dbDateOfSnapShotShared;

    /// <summary>
    /// Each root/field node becomes one FieldDescription keyed by its id; two nodes with the same
    /// id make SortedList.Add throw, so construction fails rather than keeping either one.
    /// </summary>
    public PortfoliosDatabaseManager( Form main ) {
      mainForm = (PortfoliosLibrary)main;
      System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
      // The name must match the embedded resource's full manifest name exactly; when it does not,
      // no stream is returned and the XML load fails.
      Stream xmlStream = assembly.GetManifestResourceStream("SolbeTix.Wizard.ImportFieldMapping.xml");
      XmlDocument xd = new XmlDocument();
      xd.Load( xmlStream );
      XmlNode node = null;
      XmlNodeList nodeList = null;
      fieldsList = new SortedList<int, FieldDescription>();

      nodeList = xd.SelectNodes( "root/field" );
      for( int i = 0; i < nodeList.Count; i++ ) {
        node = nodeList[ i ];
        FieldDescription fd = new FieldDescription( node );
        fieldsList.Add( fd.id, fd );
      }
    }
    /// <summary>
    /// Sets one portfolio's description at one snapshot, first in memory and, when doSave is true,
    /// also in the active SQLite file. With doSave false the row is changed and left pending in the
    /// DataTable. With doSave true pending changes are accepted before and after the edit. oldData
    /// records whether a matching in-memory row existed, and that alone decides between UPDATE and
    /// INSERT OR REPLACE for the file, whatever the file itself holds.
    /// </summary>
    public void UpdatePortfolioDescription( string mainDateOfSnapShot, string portfolioCode, string description, bool doSave ) {
      bool oldData = false;

      DataTable oldPortfolioData = mainForm.activeDataSet.Tables[ "PortfoliosInformation" ];
      // AcceptChanges commits every pending change in the table, so edits left pending by earlier
      // doSave=false calls become original values together with this one.
      if( doSave == true ) oldPortfolioData.AcceptChanges();
      // This is a DataTable filter expression, not SQL with parameters, so single quotes are
      // doubled to keep a code such as AB'C inside the literal; null inputs become empty strings.
      // The date goes through the same old-format conversion used for the new row and the SQL
      // below.
      DataRow[] rows = oldPortfolioData.Select( string.Format( "DateOfSnapShot = '{0}' AND PortfolioCode='{1}' ", ( CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld( mainDateOfSnapShot ) ?? string.Empty ).Replace( "'", "''" ), ( portfolioCode ?? string.Empty ).Replace( "'", "''" ) ) );
      if( rows.Length == 0 ) {
        try {
          // Any exception while building or adding the row is swallowed and oldData stays false,
          // so with doSave true the file still receives an INSERT OR REPLACE.
          DataRow newRow = oldPortfolioData.NewRow();
          newRow[ "DateOfSnapShot" ] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld( mainDateOfSnapShot );
          newRow[ "PortfolioCode" ] = portfolioCode;
          newRow[ "PortfolioDescription" ] = CommonFunctions.ClearAccountDescription( description );
          oldPortfolioData.Rows.Add( newRow );
          oldData = false;
        } catch( Exception ) {
        }
      } else {
        // Only the first match is updated; any further rows with the same date and code keep their
        // old description.
        rows[ 0 ]["PortfolioDescription"] = CommonFunctions.ClearAccountDescription( description ); 
        oldData = true;
      }

      // With doSave false the method ends here, after the in-memory edit only.
      if( doSave == true ) oldPortfolioData.AcceptChanges(); else return;
      
      string currentDataBase = null;

      SQLiteConnectionStringBuilder db = new SQLiteConnectionStringBuilder ();
      System.Data.DataTable dtb = new DataTable();
      
      // Only "U" and "S" pick a library folder; any other type leaves currentDataBase null and the
      // DataSource unset.
      switch( mainForm.activeDatabaseType ) {
        case "U": {
          currentDataBase = Settings.Default.UserPortfolioLibrary;
          db.DataSource = currentDataBase + this.dbName;
          break;
        }
        case "S": {
          currentDataBase = ConstantsHolder.SharedPortfolioLibrary;
          db.DataSource = currentDataBase + this.dbName;
          break;
        }
      }

      string strSQL = null;
      try {
        // When the database reports locked, nothing is written and CorrectPortfolioDescription is
        // not called, although the in-memory change has already been accepted.
        if( CommonFunctions.DatabaseIsLocked( currentDataBase ) ) return;
        try {
          CommonFunctions.LockDatabase( currentDataBase );
          using( var conn = new SQLiteConnection( db.ToString() ) ) {
            conn.Open();
            using( var cmd = new SQLiteCommand( conn ) ) {

              // UPDATE changes only an existing row, so it is chosen when the in-memory table had
              // one; the insert fills the remaining text columns with empty strings.
              if( oldData == true ) {
                strSQL = @"UPDATE PortfoliosInformation SET PortfolioDescription = @desc " +
                  @"  WHERE DateOfSnapShot = @dt AND PortfolioCode = @code ";
              } else {
                strSQL = "INSERT OR REPLACE INTO " +
                  "PortfoliosInformation ( DateOfSnapShot, PortfolioCode, PortfolioLongName, " +
                  " PortfolioAlias, OwnerName, OwnerShortName, OwnerLongName, " +
                  " PortfolioDescription, PortfolioType ) " +
                  " VALUES ( @dt, @code, '','','','','', @desc, '') ";
              }

              cmd.CommandText = strSQL;
              // Values are bound as parameters, so no quote doubling is needed here; the
              // description and date pass through the same cleaning and conversion as the
              // in-memory row, keeping memory and file equal.
              cmd.Parameters.AddWithValue( "@desc", CommonFunctions.ClearAccountDescription( description ) ?? string.Empty );
              cmd.Parameters.AddWithValue( "@dt", CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld( mainDateOfSnapShot ) ?? string.Empty );
              cmd.Parameters.AddWithValue( "@code", portfolioCode ?? string.Empty );
              int i = cmd.ExecuteNonQuery();
            }
          }
        } finally {
          // Unlocking comes first because CorrectPortfolioDescription makes its own
          // DatabaseIsLocked check and returns early when it reports true; being in finally, the
          // correction runs even when the write above threw.
          CommonFunctions.UnLockDatabase( currentDataBase );
          CorrectPortfolioDescription( mainForm.activeDatabaseType, portfolioCode );
        }
      } catch( Exception p_ex ) {
        // Failures from locking, opening or executing are reported together with the SQL text and
        // are not rethrown to the caller.
        CommonFunctions.ExceptionReport( false, false, p_ex, "Update Portfolio Description. SQL: " + strSQL );
      }
    }
    /// <summary>
    /// Copies each stored description of portfolioCode forward onto later snapshots of that code
    /// whose description is NULL, inside one transaction. Described rows are read newest first and
    /// each fills the still-NULL rows dated after it, so a NULL row gets the description of the
    /// nearest earlier described row. Example: D1 "a", D2 NULL, D3 "b", D4 NULL; D3 sets D4 to "b",
    /// then D1 sets D2 to "a" and leaves D4 alone because it is no longer NULL.
    /// </summary>
    public void CorrectPortfolioDescription( string databaseType, string portfolioCode ) {
      DateTime st = DateTime.Now;
      TimeSpan ts = TimeSpan.Zero;

      string strSQL = null;
      System.Data.DataTable dt = new DataTable();
      // Built by string concatenation, so quotes in the code are doubled by hand; NOTNULL keeps
      // only rows with a description to copy, and the DESC order is what lets the nearest earlier
      // description win.
      strSQL = "Select DateOfSnapShot as dt, PortfolioCode as code, PortfolioDescription as desc from PortfoliosInformation where PortfolioCode ='" + ( portfolioCode ?? string.Empty ).Replace( "'", "''" ) + "' AND PortfolioDescription NOTNULL Order by DateOfSnapShot DESC";
      GetElements( databaseType, strSQL, dt );
      // When GetElements yields no columns or no rows there is nothing to copy and only the timing
      // trace below runs.
      if( dt.Columns.Count > 0 ) {
        DataRow[] dataRows = dt.Select();
        if( dataRows != null && dataRows.Length > 0 ) {
          SQLiteConnectionStringBuilder db = new SQLiteConnectionStringBuilder();
          string currentDataBase = null;
          switch( databaseType ) {
            case "U": {
              currentDataBase = Settings.Default.UserPortfolioLibrary;
              db.DataSource = currentDataBase + dbName;
              break;
            }
            case "S": {
              currentDataBase = ConstantsHolder.SharedPortfolioLibrary;
              db.DataSource = currentDataBase + dbName;
              break;
            }
          }
          try {
            StringCollection portfolioCodeList = new StringCollection();
            if( CommonFunctions.DatabaseIsLocked( currentDataBase ) ) return;
            try {
              CommonFunctions.LockDatabase( currentDataBase );
              using( var conn = new SQLiteConnection( db.ToString() ) ) {
                conn.Open();
                // All updates share one transaction, so a failure rolls back every copy made in
                // this call and the file never keeps only part of the forward fill.
                using( var tn = conn.BeginTransaction() ) {
                  try {
                    // The date parameter is bound as a string, so the > test, like the DESC
                    // ordering, compares stored date text; the nearest-earlier result holds only
                    // while that text sorts in date order.
                    string sqlCommandCorrection = @"UPDATE PortfoliosInformation SET PortfolioDescription = @desc " +
                      @"  WHERE DateOfSnapShot > @dt AND PortfolioCode = @code AND PortfolioDescription ISNULL ";
                    using( var cmd = new SQLiteCommand( conn ) ) {
                      cmd.CommandText = sqlCommandCorrection;

                      // The three parameters are created once and only their values change per
                      // row, so one command serves every described snapshot.
                      var descr = new SQLiteParameter( "@desc", System.Data.DbType.AnsiString );
                      var dtP = new SQLiteParameter( "@dt", System.Data.DbType.AnsiString );
                      var code = new SQLiteParameter( "@code", System.Data.DbType.AnsiString );
                      
                      cmd.Parameters.Add( descr ); cmd.Parameters.Add( dtP ); cmd.Parameters.Add( code );
                      for( int i = 0; i < dataRows.Length; i++ ) {
                        if( !portfolioCodeList.Contains( (string)dataRows[ i ][ "code" ] ) ) 
                          portfolioCodeList.Add( (string)dataRows[ i ][ "code" ] );

                        descr.Value = (string)dataRows[ i ][ "desc" ];
                        dtP.Value = (string)dataRows[ i ][ "dt" ];
                        code.Value = (string)dataRows[ i ][ "code" ];

                        int n = cmd.ExecuteNonQuery();
                      }
                      tn.Commit();
                    }
                  } catch( Exception p_ex ) {
                    CommonFunctions.ExceptionReport( false, false, p_ex, "Correct Portfolio Description SQL: " + strSQL );
                    tn.Rollback();
                  }
                }
              }
            } finally {
              CommonFunctions.UnLockDatabase( currentDataBase );
              portfolioCodeList.Clear(); portfolioCodeList = null;
            }
          } catch( Exception p_ex ) {
            CommonFunctions.ExceptionReport( false, false, p_ex, "Correct Portfolio Description. SQL: " +  strSQL );
          }
        }
      }
      // Elapsed time is logged in seconds with two decimals, for example 1234 ms becomes "1.23".
      DateTime en = DateTime.Now;
      ts = en - st;
      CommonFunctions.TraceReport( false, false, false, ( ts.TotalMilliseconds / 1000 ).ToString( "0.00" ), "Do Correct Portfolio Descriptions in " + databaseType );
    }
    /// <summary>
    /// Binds the table fields to the form's current DataSets and indexes their rows in fresh
    /// hashtables, so it must run before code that uses those fields and again after EndFillData.
    /// Keys are joined with ";" and lowercased, e.g. date "D1" and group "Equity" give "d1;equity";
    /// when two rows share a key the first is kept. Each key column is cast to string, so a DBNull
    /// in a key column throws InvalidCastException and stops the rebuild.
    /// </summary>
    public void BeginFillData() {
      hashListOfSnapShotsDates = new Hashtable( 1000 ); 
      hashPortfolioSnapShot = new Hashtable( 1000 ); 
      hashPortfoliosInformation = new Hashtable( 1000 );
      hashMembershipOfPotfolio = new Hashtable( 1000 );
      hashSubGroups = new Hashtable( 1000 );
      hashGroups = new Hashtable( 1000 );
      int i = 0;
      DataRow[] rows = null;
      listOfSnapShotsDates = mainForm.activeDataSet.Tables["ListOfSnapShotsDates"];
      groups = mainForm.activeDataSet.Tables["Groups"];
      subGroups = mainForm.activeDataSet.Tables["SubGroups"];
      membershipOfPotfolio = mainForm.activeDataSet.Tables["MembershipOfPotfolio"];
      navigation = mainForm.activeDataSet.Tables["navigation"];
      portfoliosInformation = mainForm.activeDataSet.Tables["PortfoliosInformation"];
      portfolioSnapShot = mainForm.activeDataSet.Tables["PortfolioDailySnapShot"];
      // Ticker correspondence comes from the form's separate dataSetCorespondenceList, not from
      // activeDataSet.
      tickerCorespondenceList = mainForm.dataSetCorespondenceList.Tables["TickerCorespondenceList"];
      rows = listOfSnapShotsDates.Select();
      for( i = 0; i < rows.Length; i++ ) {
        // Snapshot dates are keyed by the raw date text, without the lowercasing used for the
        // other tables.
        if( !hashListOfSnapShotsDates.ContainsKey( ( string ) rows[ i ][ "DateOfSnapShot" ] ) ) {
          hashListOfSnapShotsDates.Add( ( string ) rows[ i ][ "DateOfSnapShot" ], rows[ i ] );
        }
      }
      rows = groups.Select();
      for( i = 0; i < rows.Length; i++ ) {
        if( !hashGroups.ContainsKey( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "GroupName" ] ).ToLower() ) ) {
          hashGroups.Add( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "GroupName" ] ).ToLower(), rows[ i ] );
        }
      }
      rows = subGroups.Select();
      for( i = 0; i < rows.Length; i++ ) {
        if( !hashSubGroups.ContainsKey( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "GroupName" ] + ";" + ( string ) rows[ i ][ "SubGroupName" ] ).ToLower() ) ) {
          hashSubGroups.Add( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "GroupName" ] + ";" + ( string ) rows[ i ][ "SubGroupName" ] ).ToLower(), rows[ i ] );
        }
      }
      rows = portfoliosInformation.Select();
      for( i = 0; i < rows.Length; i++ ) {
        if( !hashPortfoliosInformation.ContainsKey( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "PortfolioCode" ] ).ToLower() ) ) {
          hashPortfoliosInformation.Add( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "PortfolioCode" ] ).ToLower(), rows[ i ] );
        }
      }
      rows = membershipOfPotfolio.Select();
      for( i = 0; i < rows.Length; i++ ) {
        // Only the date is followed by ";"; code, group and subgroup are joined directly, so "D1",
        // "A1", "G", "S" give "d1;a1gs", and lookups must build the key the same way.
        if( !hashMembershipOfPotfolio.ContainsKey( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "PortfolioCode" ] + ( string ) rows[ i ][ "GroupName" ] + ( string ) rows[ i ][ "SubGroupName" ] ).ToLower() ) ) {
          hashMembershipOfPotfolio.Add( ( ( string ) rows[ i ][ "DateOfSnapShot" ] + ";" + ( string ) rows[ i ][ "PortfolioCode" ] + ( string ) rows[ i ][ "GroupName" ] + ( string ) rows[ i ][ "SubGroupName" ] ).ToLower(), rows[ i ] );
        }
      }
      this.listOfUpdatedPortfolios.Clear();
    }
    /// <summary>
    /// Releases the import list and lookup hashtables after a fill. The hashtables are cleared and
    /// then set to null, so using them before the next BeginFillData throws NullReferenceException,
    /// and calling this when BeginFillData has not run fails on the first hashtable Clear. The
    /// DataTable fields stay bound.
    /// </summary>
    public void EndFillData() {
      CommonFunctions.importList.Clear(); 
      hashListOfSnapShotsDates.Clear();
      hashPortfolioSnapShot.Clear();
      hashPortfoliosInformation.Clear();
      hashMembershipOfPotfolio.Clear();
      hashSubGroups.Clear();
      hashGroups.Clear();
      hashListOfSnapShotsDates = null; 
      hashPortfolioSnapShot = null; 
      hashPortfoliosInformation = null; 
      hashMembershipOfPotfolio = null; 
      hashSubGroups = null;
      hashGroups = null;
      CommonFunctions.ClearMemory();
    }
    /// <summary>
    /// Groups the lines of CommonFunctions.importList into per-account lists in a new
    /// CommonFunctions.sortedAccountsImportList, replacing any previous one. The key is the
    /// converted date, group, subgroup and code joined with ";", the last three lowercased, so
    /// lines differing only in their case share a list; SortedList orders keys, so the result runs
    /// by date first. Each line has its own try, so a failing line is reported and skipped while
    /// the rest continue.
    /// </summary>
    public void PrepareSortedImportList( FormProgress progressForm ) {
      Hashtable priceList = new Hashtable();
      DateTime st = DateTime.Now;
      int mlt = CommonFunctions.importList.Count;
      int totalLines = 0;
      if( progressForm != null ) {
        // Sized as three steps per line plus a margin of ten lines, e.g. 500 lines give a maximum
        // of 1530.
        progressForm.progressBar.Maximum = ( mlt + 10 ) * 3;
        progressForm.progressBar.Value = 0;
        progressForm.label2.Text = "Organize Data By Accouts....";
        progressForm.IncriseProgress();
      }

      string prevDateOfSnapShot = string.Empty;
      string strPrevDateOfSnapShot = string.Empty;
      string prevGroupName = string.Empty;
      string prevSubGroupName = string.Empty;
      string prevAccountCode = string.Empty;
      string strAccountCode = string.Empty;
      string strDateOfSnapShot = string.Empty;
      string strGroupName = string.Empty;
      string strSubGroupName = string.Empty;
      CommonFunctions.sortedAccountsImportList = new SortedList<string, SortedList<int, PortfolioLineWraper>>( 100 );
      SortedList<int, PortfolioLineWraper> lst = null;
      // Lines are ordered by PortfolioCode before grouping; OrderBy is stable, so lines with equal
      // codes keep their importList order and hence their order inside each account list.
      var grp = CommonFunctions.importList.OrderBy( pair => pair.Value.PortfolioCode );
      var lstGrp = grp.ToArray();
      for(int j = 0; j < lstGrp.Length; j++ ) { 
        try {
          lineWraper = lstGrp[ j ].Value;
          // The label and bar are refreshed once every progressBar.Step lines instead of on every
          // line.
          if( progressForm != null && j % progressForm.progressBar.Step == 0 ) {
            progressForm.label2.Text = "Organize Data By Accouts... ( So Far:" + j.ToString( "##,###,###" ) + " From " + lstGrp.Length.ToString( "##,###,###" ) + " Lines ).";
            progressForm.IncriseProgress();
          }
          // Group and subgroup names are trimmed and stripped of apostrophes before use in the
          // key; a null name throws here and that line is dropped.
          strGroupName = lineWraper.GroupName.Trim().Replace( "'", "" );
          strSubGroupName = lineWraper.SubGroupName.Trim().Replace( "'", "" );
          strAccountCode = lineWraper.PortfolioCode.Trim();
          // The date gets the same old-format conversion that UpdatePortfolioDescription applies,
          // so keys use the same date form as the description code.
          strDateOfSnapShot = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld( lineWraper.DateOfSnapShot.Trim() );
          // A line is grouped only when its trimmed code or converted date differs, ignoring case,
          // from the previous values; a line equal to both is added to no list.
          if( string.Compare( strAccountCode, prevAccountCode, true ) != 0 || string.Compare( strDateOfSnapShot, prevDateOfSnapShot, true ) != 0 ) {
            // Example: date "D1", group "Equity", subgroup "US", code "AB1" give
            // "D1;equity;us;ab1"; the date part keeps its case.
            string key = ( strDateOfSnapShot + ";" + strGroupName.ToLower() + ";" + strSubGroupName.ToLower() + ";" + strAccountCode.ToLower() );
            if( CommonFunctions.sortedAccountsImportList.ContainsKey( key ) ) {
              lst = CommonFunctions.sortedAccountsImportList[ key ];
            } else {
              priceList = new Hashtable (); 
              lst = new SortedList<int, PortfolioLineWraper>( 20 );
              CommonFunctions.sortedAccountsImportList.Add( key, lst );
            }
            prevDateOfSnapShot = strDateOfSnapShot;
            if( priceList.ContainsKey( lineWraper.Ticker ) == false ) {
              // New lines are keyed by the list's current count, so keys run 0, 1, 2 in arrival
              // order.
              lst.Add( lst.Count, lineWraper );
            } else {
              PortfolioLineWraper plw = ( PortfolioLineWraper ) priceList[ lineWraper.Ticker ];
              if( !double.IsNaN( plw.Shares ) && !double.IsNaN( lineWraper.Shares ) ) {
                plw.Shares = plw.Shares + lineWraper.Shares;
              } else if( double.IsNaN( plw.Shares ) && !double.IsNaN( lineWraper.Shares ) ) {
                plw.Shares = lineWraper.Shares;
              }
              if( !double.IsNaN( plw.CostBasisTotal ) && !double.IsNaN( lineWraper.CostBasisTotal ) ) {
                plw.CostBasisTotal = plw.CostBasisTotal + lineWraper.CostBasisTotal;
              } else if( double.IsNaN( plw.CostBasisTotal ) && !double.IsNaN( lineWraper.CostBasisTotal ) ) {
                plw.CostBasisTotal = lineWraper.CostBasisTotal;
              }
              if( !double.IsNaN( plw.CostBasisPerShare ) && !double.IsNaN( lineWraper.CostBasisPerShare ) ) {
                plw.CostBasisPerShare = lineWraper.CostBasisPerShare;
              } else if( double.IsNaN( plw.CostBasisPerShare ) && !double.IsNaN( lineWraper.CostBasisPerShare ) ) {
                plw.CostBasisPerShare = lineWraper.CostBasisPerShare;
              }
              if( lineWraper.LastPurchaseDate != null ) { plw.LastPurchaseDate = lineWraper.LastPurchaseDate; }
              if( !double.IsNaN( lineWraper.Price ) ) { plw.Price = lineWraper.Price; }
              if( !double.IsNaN( lineWraper.IRR ) ) { plw.IRR = lineWraper.IRR; }
              if( !double.IsNaN( plw.QuarterlyTimeWeightedReturn ) && !double.IsNaN( lineWraper.QuarterlyTimeWeightedReturn ) ) {
                plw.QuarterlyTimeWeightedReturn = plw.QuarterlyTimeWeightedReturn + lineWraper.QuarterlyTimeWeightedReturn;
              } else if( double.IsNaN( plw.QuarterlyTimeWeightedReturn ) && !double.IsNaN( lineWraper.QuarterlyTimeWeightedReturn ) ) {
                plw.QuarterlyTimeWeightedReturn = lineWraper.QuarterlyTimeWeightedReturn;
              }
              if( !double.IsNaN( plw.QuarterlyWeights ) && !double.IsNaN( lineWraper.QuarterlyWeights ) ) {
                plw.QuarterlyWeights = plw.QuarterlyWeights + lineWraper.QuarterlyWeights;
              } else if( double.IsNaN( plw.QuarterlyWeights ) && !double.IsNaN( lineWraper.QuarterlyWeights ) ) {
                plw.QuarterlyWeights = lineWraper.QuarterlyWeights;
              }
              if( !double.IsNaN( plw.MonthlyTimeWeightedReturn ) && !double.IsNaN( lineWraper.MonthlyTimeWeightedReturn ) ) {
                plw.MonthlyTimeWeightedReturn = plw.MonthlyTimeWeightedReturn + lineWraper.MonthlyTimeWeightedReturn;
              } else if( double.IsNaN( plw.MonthlyTimeWeightedReturn ) && !double.IsNaN( lineWraper.MonthlyTimeWeightedReturn ) ) {
                plw.MonthlyTimeWeightedReturn = lineWraper.MonthlyTimeWeightedReturn;
              }
              if( !double.IsNaN( plw.MonthlyWeights ) && !double.IsNaN( lineWraper.MonthlyWeights ) ) {
                plw.MonthlyWeights = plw.MonthlyWeights + lineWraper.MonthlyWeights;
              } else if( double.IsNaN( plw.MonthlyWeights ) && !double.IsNaN( lineWraper.MonthlyWeights ) ) {
                plw.MonthlyWeights = lineWraper.MonthlyWeights;
              }
              if( !double.IsNaN( plw.DailyTimeWeightedReturn ) && !double.IsNaN( lineWraper.DailyTimeWeightedReturn ) ) {
                plw.DailyTimeWeightedReturn = plw.DailyTimeWeightedReturn + lineWraper.DailyTimeWeightedReturn;
              } else if( double.IsNaN( plw.DailyTimeWeightedReturn ) && !double.IsNaN( lineWraper.DailyTimeWeightedReturn ) ) {
                plw.DailyTimeWeightedReturn = lineWraper.DailyTimeWeightedReturn;
              }
              if( !double.IsNaN( plw.DailyWeightsPercentAsset ) && !double.IsNaN( lineWraper.DailyWeightsPercentAsset ) ) {
                plw.DailyWeightsPercentAsset = plw.DailyWeightsPercentAsset + lineWraper.DailyWeightsPercentAsset;
              } else if( double.IsNaN( plw.DailyWeightsPercentAsset ) && !double.IsNaN( lineWraper.DailyWeightsPercentAsset ) ) {
                plw.DailyWeightsPercentAsset = lineWraper.DailyWeightsPercentAsset;
              }
              if( !double.IsNaN( plw.YTDTimeWeightedReturns ) && !double.IsNaN( lineWraper.YTDTimeWeightedReturns ) ) {
                plw.YTDTimeWeightedReturns = plw.YTDTimeWeightedReturns + lineWraper.YTDTimeWeightedReturns;
              } else if( double.IsNaN( plw.YTDTimeWeightedReturns ) && !double.IsNaN( lineWraper.YTDTimeWeightedReturns ) ) {
                plw.YTDTimeWeightedReturns = lineWraper.YTDTimeWeightedReturns;
              }
              if( !double.IsNaN( plw.YTDWeights ) && !double.IsNaN( lineWraper.YTDWeights ) ) {
                plw.YTDWeights = plw.YTDWeights + lineWraper.YTDWeights;
              } else if( double.IsNaN( plw.YTDWeights ) && !double.IsNaN( lineWraper.YTDWeights ) ) {
                plw.YTDWeights = lineWraper.YTDWeights;
              }
              if( !double.IsNaN( plw.QTDTimeWeightedReturns ) && !double.IsNaN( lineWraper.QTDTimeWeightedReturns ) ) {
                plw.QTDTimeWeightedReturns = plw.QTDTimeWeightedReturns + lineWraper.QTDTimeWeightedReturns;
              } else if( double.IsNaN( plw.QTDTimeWeightedReturns ) && !double.IsNaN( lineWraper.QTDTimeWeightedReturns ) ) {
                plw.QTDTimeWeightedReturns = lineWraper.QTDTimeWeightedReturns;
              }
              if( !double.IsNaN( plw.QTDWeights ) && !double.IsNaN( lineWraper.QTDWeights ) ) {
                plw.QTDWeights = plw.QTDWeights + lineWraper.QTDWeights;
              } else if( double.IsNaN( plw.QTDWeights ) && !double.IsNaN( lineWraper.QTDWeights ) ) {
                plw.QTDWeights = lineWraper.QTDWeights;
              }
              if( !double.IsNaN( plw.MTDTimeWeightedReturns ) && !double.IsNaN( lineWraper.MTDTimeWeightedReturns ) ) {
                plw.MTDTimeWeightedReturns = plw.MTDTimeWeightedReturns + lineWraper.MTDTimeWeightedReturns;
              } else if( double.IsNaN( plw.MTDTimeWeightedReturns ) && !double.IsNaN( lineWraper.MTDTimeWeightedReturns ) ) {
                plw.MTDTimeWeightedReturns = lineWraper.MTDTimeWeightedReturns;
              }
              if( !double.IsNaN( plw.MTDWeights ) && !double.IsNaN( lineWraper.MTDWeights ) ) {
                plw.MTDWeights = plw.MTDWeights + lineWraper.MTDWeights;
              } else if( double.IsNaN( plw.MTDWeights ) && !double.IsNaN( lineWraper.MTDWeights ) ) {
                plw.MTDWeights = lineWraper.MTDWeights;
              }
              if( !double.IsNaN( plw.AverageCapitalBase ) && !double.IsNaN( lineWraper.AverageCapitalBase ) ) {
                plw.AverageCapitalBase = plw.AverageCapitalBase + lineWraper.AverageCapitalBase;
              } else if( double.IsNaN( plw.AverageCapitalBase ) && !double.IsNaN( lineWraper.AverageCapitalBase ) ) {
                plw.AverageCapitalBase = lineWraper.AverageCapitalBase;
              }
              if( !double.IsNaN( plw.RealizedGainorLoss ) && !double.IsNaN( lineWraper.RealizedGainorLoss ) ) {
                plw.RealizedGainorLoss = plw.RealizedGainorLoss + lineWraper.RealizedGainorLoss;
              } else if( double.IsNaN( plw.RealizedGainorLoss ) && !double.IsNaN( lineWraper.RealizedGainorLoss ) ) {
                plw.RealizedGainorLoss = lineWraper.RealizedGainorLoss;
              }
              if( !double.IsNaN( plw.UnrealizedGainorLoss ) && !double.IsNaN( lineWraper.UnrealizedGainorLoss ) ) {
                plw.UnrealizedGainorLoss = plw.UnrealizedGainorLoss + lineWraper.UnrealizedGainorLoss;
              } else if( double.IsNaN( plw.UnrealizedGainorLoss ) && !double.IsNaN( lineWraper.UnrealizedGainorLoss ) ) {
                plw.UnrealizedGainorLoss = lineWraper.UnrealizedGainorLoss;
              }
              if( !double.IsNaN( plw.InterestPlusDividends ) && !double.IsNaN( lineWraper.InterestPlusDividends ) ) {
                plw.InterestPlusDividends = plw.InterestPlusDividends + lineWraper.InterestPlusDividends;
              } else if( double.IsNaN( plw.InterestPlusDividends ) && !double.IsNaN( lineWraper.InterestPlusDividends ) ) {
                plw.InterestPlusDividends = lineWraper.InterestPlusDividends;
              }
              if( double.IsNaN( plw.BeginningMarketValue ) && !double.IsNaN( lineWraper.BeginningMarketValue ) ) {
                plw.BeginningMarketValue = lineWraper.BeginningMarketValue;
              }
              if( double.IsNaN( plw.EndingMarketValue ) && !double.IsNaN( lineWraper.EndingMarketValue ) ) {
                plw.EndingMarketValue = lineWraper.EndingMarketValue;
              }
            }
          }
        } catch( Exception p_ex ) {
          CommonFunctions.ExceptionReport( false, false, p_ex, "Prepare Organized Account Import List " );
        }
      }
      // Elapsed time in seconds is logged once every line has been visited, including lines that
      // failed.
      DateTime en = DateTime.Now;
      TimeSpan ts = en - st;
      CommonFunctions.TraceReport( false, false, false, ( ts.TotalMilliseconds / 1000 ).ToString( "0.00" ), "Prepare Organized Account Import List" );
    }
  }
}
