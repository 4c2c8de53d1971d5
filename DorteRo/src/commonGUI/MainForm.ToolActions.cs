/*
 * Implements the main form's tool actions for ticker lists, the external SolbeTix monitor, report
 * design and printing, chart books, clipboard copy and the options dialog. Several actions treat
 * the first child of managementPanel as the active context control. After changing its context,
 * they copy it into or out of executeManager.globalContext so the two stay in step. The report
 * design and pitch book print paths, and the ReportName branch of DefaultAction, wrap their work
 * with an Options instance that saves colours beforehand. A finally block restores those colours,
 * disposes the instance and calls CommonFunctions.ClearMemory. StartSolbeTix writes data and
 * settings to the user Temp folder and builds a command line for the process. It keeps the started
 * process in CommonFunctions.SatelitePrograms so a later call can bring that process forward
 * instead of starting another.
 */
using System;

using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Remoting.Channels;
using System.Resources;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using System.Threading;
using System.Xml.XPath;
using System.Xml.Xsl;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.Devices;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.ScrollBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using FarPoint.Win.Spread;

using Steema.TeeChart;


using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.CustomViewParts;

using Newtonsoft.Json.Linq;
using Microsoft.Web.WebView2.Core;
using DorteRo.commonManagement;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace DorteRo.commonGUI
{
  public partial class MainForm : Form
  {
    #region TickerList

    #region CreateTickerList
    /// <summary>
    /// Shows a modal dialog that searches over the full universe list. The incoming argument is
    /// replaced by a new manager, and the method always returns null because the dialog is disposed
    /// and the reference cleared before the return.
    /// </summary>
    public TickerListManager CreateTickerList(TickerListManager tlm)
    {
      // The wait cursor covers only the universe search setup and is reset before the dialog
      // opens, so the user sees a normal cursor while the dialog is up.
      Cursor = Cursors.WaitCursor;

      tlm = new TickerListManager();
      tlm.parent = this;
      tlm.InitSearchByFullUniverseList();
      Cursor = Cursors.Default;
      tlm.Text = " Create/Edit Ticker List";
      tlm.ShowDialog();
      tlm.Dispose();
      tlm = null;

      return tlm;
    }
    #endregion // CreateTickerList

    #region SaveTickerList
    /// <summary>
    /// Writes the active control's tickers to a file the user picks, one ticker per line. If the
    /// dialog is cancelled, the argument is returned unchanged.
    /// </summary>
    public BaseContextControl SaveTickerList(BaseContextControl bc)
    {
      // The dialog starts in a Ports folder, under the sharing area when one is configured and
      // otherwise under the user root directory.
      if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
      {
        saveFileDialog.InitialDirectory = String.Format("{0}\\Ports", Properties.Settings.Default.DirectotyOfSharingArea);
      }
      else
      {
        saveFileDialog.InitialDirectory = String.Format("{0}\\Ports", ConstantsHolder.userRootDir);
      }

      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        StreamWriter fs = null;
        try 
        {
          // The bc argument is replaced by the active context control, and the caller receives
          // that control through the return value.
          bc = (BaseContextControl)this.managementPanel.Controls[0];

          fs = new StreamWriter(saveFileDialog.FileName);

          for(int i = 0; i < bc.context.tickersList.Count; i++)
          {
            fs.WriteLine(bc.context.tickersList[i]);
          }

          // After writing, the context points its watch list at the saved file and records its
          // length. The context is then copied to the global context so both report the same list.
          bc.context.watchList = saveFileDialog.FileName;
          bc.context.lengthOfWatchList = bc.context.tickersList.Count;


          bc.context.CopyTo(executeManager.globalContext);
        }        
        finally
        {
          // Flush and Close run even if a WriteLine throws, so the file handle is released and any
          // lines already written reach disk.
          if(fs != null)
          {
            fs.Flush();
            fs.Close();
          }
        }
      }

      return bc;
    }
    #endregion // SaveTickerList

    #region clearTickersList
    /// <summary>
    /// Clears the ticker list in three places: the persisted settings, the global context and the
    /// active control's context. It then refreshes the view and records the emptied context in the
    /// history.
    /// </summary>
    public void clearTickersList()
    {
      if(Properties.Settings.Default.TickersList != null)
      {
        Properties.Settings.Default.TickersList.Clear();               
      }

      if(CommonFunctions.main.executeManager.globalContext.tickersList != null)
      {
        CommonFunctions.main.executeManager.globalContext.tickersList.Clear();
      }

      // Saving here persists the emptied settings list before the panel is touched. This save
      // takes place even if the later cast of the panel's first control fails.
      Properties.Settings.Default.Save();

      BaseContextControl     bc          = null;

      bc = (BaseContextControl)CommonFunctions.main.managementPanel.Controls[0];
      bc.context.tickersList.Clear();
      bc.RefreshByContext();

      // The history entry pairs the holder's action with the now-empty context.
      executeManager.AddHistory(bc.holder.action, bc.context);

    }
    #endregion // clearTickersList

    #region SortTickerList
    /// <summary>
    /// Sorts the active control's tickers, pushes the result to the global context and reloads the
    /// combo list while keeping the same ticker selected. Controls[0] must be a
    /// KeyStatsContextControl, or the casts below throw InvalidCastException.
    /// </summary>
    public void SortTickerList(TickerComboBoxListControl.TypeOfSortTickerList sortAs)
    {
      BaseContextControl        bc                = (BaseContextControl)managementPanel.Controls[0];

      bc.context.SortTickerList(sortAs);
      bc.context.CopyTo(executeManager.globalContext);
      // The active ticker is read before the list is reset so it can be selected again afterwards.
      string active = bc.context.ticker;
      bc.activeMInd.Clear();

      ((KeyStatsContextControl)bc).tickerCBListControl.SetList(bc.context.tickersList, true);

      // Events are switched off while the ticker is set again, so reselecting the ticker does not
      // fire the control's change handling. The finally block turns them back on even if SetTicker
      // throws.
      try
      {
        ((KeyStatsContextControl)bc).enableEvent = false;
        bc.SetTicker(active);
      }
      finally
      {
        ((KeyStatsContextControl)bc).enableEvent = true;
      }
    }
    #endregion // SortTickerList

    #region EditActiveTickerList
    /// <summary>
    /// Opens the ticker list manager on the active list, with the current ticker passed in. Unlike
    /// CreateTickerList, it starts the search with InitSearch rather than over the full universe.
    /// Both ref arguments are updated: bc becomes the active control and tlm ends as null.
    /// </summary>
    public void EditActiveTickerList(ref BaseContextControl bc, ref TickerListManager tlm)
    {
      Cursor = Cursors.WaitCursor;

      tlm = new TickerListManager();
      tlm.parent = this;

      bc = (BaseContextControl)managementPanel.Controls[0];

      tlm.FillActiveTickerList(bc.context.tickersList, bc.context.ticker);

      tlm.InitSearch();


      tlm.Text    = " View/Edit Active Ticker List";
      Cursor      = Cursors.Default;
      tlm.ShowDialog();
      tlm.Dispose();
      tlm         = null;
    }
    #endregion // EditActiveTickerList

    #endregion // TickerList

    #region StartSolbeTix
    /// <summary>
    /// Starts the SolbeTix process or, if it is already running, brings its window to the front.
    /// When the Portfolio Monitor is not enabled, it shows an entitlement message instead.
    /// </summary>
    public void StartSolbeTix(bool asExternalCall)
    {
      // HD caps how many years of history are passed on. A value of zero keeps the fixed default
      // date.
      int                 HD            = AdditionalServices.Default.MaximumHistoryFromZPMDB;
      DateTime            lastDate      = new DateTime(2000, 1, 1);

      // With a valid snapshot date and an HD of 5, lastDate becomes five years before that
      // snapshot. A null or invalid snapshot date keeps the default.
      if(CommonFunctions.lastShapShotDateInSharedZPMDB != null && CommonFunctions.ValidateDate(CommonFunctions.lastShapShotDateInSharedZPMDB) && HD != 0)
      {
        lastDate = Convert.ToDateTime(CommonFunctions.lastShapShotDateInSharedZPMDB).AddYears(-HD);
      }

      
      // Loads the history universe and fills TableHistory only when the load reports success.
      if(CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.history) == true)
      {
        CommonFunctions.FillTickerCompanyData(TableHistory, CommonFunctions.TypeOfUniverseList.history, null);
      }
      

      // The statistics entry uses a different label for automatic (external) starts and for user
      // starts.
      if(asExternalCall == false)
      {
        StatisticsManager.SetActionStatistics("Portfolio Monitor", "MRK");
      }
      else
      {
        StatisticsManager.SetActionStatistics("Portfolio Monitor Automatic Updates", "MRK");
      }

      #region Save PrintSettings for startUp Porfolio Monitor
      // serialization of PrintersSettings
      if(printerSettings != null)
      {
#pragma warning disable format
        // FileMode.Create overwrites any earlier printerSettings.xml, so the file always holds the
        // latest settings in SOAP form.
        using(Stream stream = File.Open(ConstantsHolder.userRootDir + @"\Temp\printerSettings.xml", FileMode.Create))
        {
          SoapFormatter formatter = new SoapFormatter();
          formatter.Serialize(stream, printerSettings);
        }
#pragma warning restore format
      }
      #endregion

      if(ConstantsHolder.PortfolioMonitorIsOn == true)
      {
        Process pr = null;
        // An entry whose process has exited is removed and treated as absent, so a new process is
        // started. A live entry is brought to the front in the else branch.
        if(CommonFunctions.SatelitePrograms.ContainsKey("SolbeTix") == true)
        {
          pr = (Process)(CommonFunctions.SatelitePrograms["SolbeTix"]);

          if(pr != null)
          {
            if(pr.HasExited == true)
            {
              pr = null;
              CommonFunctions.SatelitePrograms.Remove("SolbeTix");
            }
          }
        }
        if(pr == null)
        {
          try
          {
            // The universe table is refreshed if it is empty, so the XML written below is not
            // empty.
            if(dataTableFull.Rows.Count == 0)
            {
              RefreshUniverseData();
            }

            // AcceptChanges marks every row as unchanged before the data set is written with its
            // schema to ZRS51UniversesPS.xml.
            dataSetMainDB.AcceptChanges();

            string      fileName      = String.Format(@"{0}\Temp\ZRS51UniversesPS.xml", ConstantsHolder.userRootDir);

            dataSetMainDB.WriteXml(fileName, System.Data.XmlWriteMode.WriteSchema);

            int mainPid = Process.GetCurrentProcess().Id;

            string        localPath = Path.Combine(ConstantsHolder.commandDir, "SolbeTix.exe");
            ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(localPath);
            string shared;
            string automaticAutoUpdates;
            string mainDirectory;

            // The mode is single when the single-database option is set or no sharing area is
            // configured. Otherwise it is double.
            if( AdditionalServices.Default.PortfolioDatabaseBELRIVEXSingle == true ||
                Properties.Settings.Default.DirectotyOfSharingArea.Length == 0)
            {
              shared = "single";
            }
            else
            {
              shared = "double";
            }

            if(AdditionalServices.Default.CustomVariables)
            {
              automaticAutoUpdates = "true";
            }
            else
            {
              automaticAutoUpdates = "false";
            }

            mainDirectory = Properties.Settings.Default.DirectotyOfSharingArea;

            CommonFunctions.TraceReport("Portfolio Monitor Automatic Updates", ">" + Properties.Settings.Default.DirectotyOfSharingArea + "<");
            // Only one trailing backslash is removed, and the trimmed value is saved back to
            // settings. The directory is passed inside quotes, and under standard Windows argument
            // parsing a backslash right before a closing quote escapes that quote.
            if(mainDirectory.EndsWith(@"\"))
            {
              mainDirectory = mainDirectory.Substring(0, mainDirectory.Length - 1);

              Properties.Settings.Default.DirectotyOfSharingArea = mainDirectory;
              Properties.Settings.Default.Save();
            }

            string        dorveraAC       = AdditionalServices.Default.ZRSAccountComposites.ToString();

            // Three command lines are possible: one from an import file named in the parameters,
            // one that passes the parameters through as a task string, and one with no task string
            // when there are no parameters.
            if(ConstantsHolder.paramsToPortfolioMonitor != null) // when PM starting from AutoImporter
            {
              try
              {
                // The match is case-insensitive and looks anywhere in the parameter string, not
                // only at its end.
                if(ConstantsHolder.paramsToPortfolioMonitor.ToUpperInvariant().IndexOf("AUTOIMPORT.INI") != -1)
                {
                  #region parse import information
                  string    whatToDo          = null;
                  string    typeOfDestDB      = null;
                  string    fullPathOfShared  = null;
                  string    fullPathsOfImports= null;

                  String[] arguments = Environment.GetCommandLineArgs();
                  // The import file is looked up in the directory of the running executable (the
                  // first command-line argument).
                  string fullPath = Path.GetDirectoryName(arguments[0]) + @"\" + ConstantsHolder.paramsToPortfolioMonitor;
                  if(File.Exists(fullPath))
                  {
                    string[] lines = File.ReadAllLines(fullPath);

                    foreach(string line in lines)
                    {
                      // Each line is split at its first '='. Lines without '=' are skipped. Only
                      // the value is trimmed, so a name with spaces around it matches none of the
                      // cases.
                      int index = line.IndexOf('=');
                      if(index != -1)
                      {
                        string name = line.Substring(0, index);
                        // Names containing "rem " are treated as comments. Unknown names are
                        // ignored, and a missing key leaves its variable null, which becomes an
                        // empty part of the task string.
                        if(name.ToLower().IndexOf("rem ") == -1)
                        {
                          switch (name.ToLower())
                          {
                            case "whattodo": whatToDo = line.Substring(index + 1).Trim();
                              break;
                            case "typeofdestinationdatabase": typeOfDestDB = line.Substring(index + 1).Trim();
                              break;
                            case "fullpathofshareddirectory": fullPathOfShared = line.Substring(index + 1).Trim();
                              break;
                            case "fullpathofimportfile(s)": fullPathsOfImports = line.Substring(index + 1).Trim();
                              break;
                          }
                        }
                      }
                    }
                    // Argument order read by the monitor: main process id, user name, an empty
                    // password slot (the password goes to its standard input), quoted directory,
                    // the Excel 97-2003 flag, database mode, auto-update flag,
                    // quoted task string, then the earliest history date. In this branch the mode
                    // is always "single" and the directory comes from the import file, not from
                    // the sharing area.
                    psi.Arguments   = mainPid.ToString() + "  " +
                                            Properties.Settings.Default.UserName + " " +
                                            "\"\" " +
                                            "\"" + fullPathOfShared + "\"" + " " +
                                            AdditionalServices.Default.Exel97_2003.ToString() + " single " +
                                            automaticAutoUpdates +
                                            " \"" + whatToDo + ";" + typeOfDestDB + ";" + fullPathsOfImports + "\"" +
                                            " " + lastDate.ToString("yyyy-MM-dd");
                  }
                  else
                  {
                    CommonFunctions.TraceReport("Portfolio Monitor Automatic Updates", " File with import information do not exist: " + fullPath);
                    // Without the import file, the method returns before any process is started.
                    return;
                  }
                  #endregion
                }
                else // when PM starting from PM GI
                {

                  // Uses the same argument order as the import branch, but with the sharing-area
                  // directory and the computed mode. The raw parameter string is the quoted task.
                  psi.Arguments   = mainPid.ToString() + "  " +
                                          Properties.Settings.Default.UserName + " " +
                                          "\"\" " +
                                          "\"" + mainDirectory + "\"" + " " +
                                          AdditionalServices.Default.Exel97_2003.ToString() + " " +
                                          shared + " " +
                                          automaticAutoUpdates +
                                          " \"" + ConstantsHolder.paramsToPortfolioMonitor + "\"" + 
                                          " " + lastDate.ToString("yyyy-MM-dd");

                }

                // The trace gets a masked copy of the argument line.
                CommonFunctions.TraceReport("Portfolio Monitor Automatic Updates", MaskPassword(psi.Arguments));
              }
              catch(Exception e)
              {
                CommonFunctions.ExceptionReport(e, "Start Portfolio Monitor");
              }
            }
            else
            {
              // With no parameters, the line is the same as above minus the quoted task string, so
              // the date follows the auto-update flag directly.
              psi.Arguments   = mainPid.ToString() + "  " +
                                          Properties.Settings.Default.UserName + " " +
                                          "\"\" " +
                                          "\"" + mainDirectory + "\"" + " " +
                                          AdditionalServices.Default.Exel97_2003.ToString() + " " +
                                          shared + " " +
                                          automaticAutoUpdates +
                                          " " + lastDate.ToString("yyyy-MM-dd");

              CommonFunctions.TraceReport("Start Portfolio Monitor: ", MaskPassword(psi.Arguments));
            }

            // Запускает SolbeTix
            pr                = new Process();
            // UseShellExecute must be false for standard input to be redirected.
            psi.Verb          = "open";
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            pr.StartInfo      = psi;
            // The process is registered only once Start succeeded, so a failed start leaves no
            // entry and the next call starts it again. The password goes to its standard input,
            // not to its command line.
            pr.Start();
            CommonFunctions.SatelitePrograms.Add("SolbeTix", pr);
            // Closing standard input after the one line signals end of input to the child.
            pr.StandardInput.WriteLine(Properties.Settings.Default.Password);
            pr.StandardInput.Close();
          }
          catch(System.ComponentModel.Win32Exception e)
          {
            // A Win32Exception from Start, for example when SolbeTix.exe is not found, is shown
            // with its native error code. No entry is added in that case.
            MessageBox.Show(e.Message + " ErrorCode: " + e.NativeErrorCode.ToString() + ".");
          }
        }
        else
        {
          // A minimised monitor window is restored as maximised before it is brought to the
          // foreground. A visible window is only brought forward.
          if(ZBaseWrapper.PlatformInvokeUSER32.IsIconic(pr.MainWindowHandle))
          {
            // the window is iconic - show it maximized
            ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT wp;
            wp = new ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT();
            wp.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT));
            wp.showCmd = 3; // SW_SHOWMAXIMIZED
            ZBaseWrapper.PlatformInvokeUSER32.SetWindowPlacement(pr.MainWindowHandle, ref wp);
          }
          ZBaseWrapper.PlatformInvokeUSER32.SetForegroundWindow(pr.MainWindowHandle);
        }
      }
      else
      {
        EntitlementMessage em = new EntitlementMessage();
        em.Init("BELRIVEX");
        em.ShowDialog();
      }
    }

    /// <summary>
    /// Replaces every occurrence of the stored password in the argument line with "*****". If
    /// either string is null or empty, the line is returned as it is, which also avoids
    /// String.Replace throwing on an empty search value.
    /// </summary>
    private static string MaskPassword(string arguments)
    {
      string password = Properties.Settings.Default.Password;

      if(string.IsNullOrEmpty(arguments) || string.IsNullOrEmpty(password))
      {
        return arguments;
      }

      return arguments.Replace(password, "*****");
    }
    #endregion // StartSolbeTix

    #region ReportDesign
    /// <summary>
    /// Opens the report designer modally between saving and restoring print colours. The ref
    /// options argument ends as null.
    /// </summary>
    private void ReportDesign(ref bool restoreColor, ref Options options)
    {
      StatisticsManager.SetActionStatistics("Report Design", "MRK");
      // GetTotalMemory(true) forces a garbage collection before it measures.
      var memoryBefore = GC.GetTotalMemory(true);

      try
      {
        options  = new Options();
        options.parent  = this;
        options.InitOptions();
        options.SaveColorsBeforePrint(true);


        commonReportDesigner  = new ReportDesigner();
        commonReportDesigner.mainForm = this;
        commonReportDesigner.ShowDialog(this);
        commonReportDesigner.Dispose();
        commonReportDesigner  = null;
      }
      finally
      {
        // Restoring colours, disposing and clearing memory run even if the designer throws.
        options.RestoreColorsAfterPrint(true);
        options.Dispose();
        options = null;
        CommonFunctions.ClearMemory();
      }

      var memoryAfter = GC.GetTotalMemory(true);
    }
    #endregion // ReportDesign

    #region PrintCurrentPitchBook
    /// <summary>
    /// Prints the current chart book navigation as a report for the active ticker. When the printer
    /// looks like a PDF printer, the output is then merged into one timestamped PDF.
    /// </summary>
    private void PrintCurrentPitchBook()
    {
      KeyStatsContextControl      bc    = (KeyStatsContextControl)executeManager.GetContextControl();
      bc.holder.UpdatePresentation(string.Empty, true);


      StringCollection            importFiles   = null;
      StringCollection            tickersList   = null;
      Options                     options       = null;

      try
      {
        #region prepare merge files
        bool                    mergeDocuments    = false;
        string                  pdfDir            = null;

        importFiles     = new StringCollection();
        tickersList     = new StringCollection();

        string currentPrinter = CommonFunctions.GetDefaultPrinter();
        // A printer counts as PDF when "pdf" appears, in any case, in either the chosen printer's
        // name or the default printer's name.
        if( (printerSettings != null &&
            printerSettings.PrinterName.ToLower().IndexOf("pdf") >= 0) ||
            currentPrinter.ToLower().IndexOf("pdf") >= 0)
        {
          mergeDocuments = true;
          pdfDir = string.Format(@"{0}\PDFOutput", ConstantsHolder.userRootDir);
          if(Directory.Exists(pdfDir) == false)
          {
            Directory.CreateDirectory(string.Format(@"{0}\PDFOutput", ConstantsHolder.userRootDir));
          }
        }
        #endregion

        options  = new Options();
        options.parent  = this;
        options.InitOptions();
        options.SaveColorsBeforePrint(true);


        // transform ChartBookDescription to ReportDescription
        string                  chartBookDesc = null;
        string                  pitchBookName = null;
        string                  reportDesc    = null;
        string                  fullName      = null;

        // A null description means there is nothing to print. The method then only runs the
        // finally block.
        chartBookDesc  = bc.chartBookNavigationControl.CreateDescriptionFromCurrentNavigation(out pitchBookName, /* all reports*/ true);

        if(chartBookDesc != null)
        {
          long memoryBefore = GC.GetTotalMemory(true);

          ReportDesigner          rd = new ReportDesigner();
          rd.mainForm  = this;
          reportDesc = rd.ConvertChartBookDescToReportDesc(chartBookDesc);

          // The converted report definition goes to a temp file named after the pitch book. A file
          // of the same name from an earlier run is overwritten.
          fullName = String.Format(@"{0}\Temp\Pitch Book {1}.repdef", ConstantsHolder.userRootDir, pitchBookName);

          rd.Dispose();
          rd = null;

          long memoryAfter = GC.GetTotalMemory(true);


          using(StreamWriter sw = new StreamWriter(fullName))
          {
            sw.Write(reportDesc);
          }
          
          // String.Copy gives the printer its own string instance of the ticker.
          string ticker = String.Copy(executeManager.GetContextControl().context.ticker);

          PrintProgress printProgress = new PrintProgress(fullName, ticker, true, false, false, false, true);
          printProgress.mainForm  = this;
          printProgress.ShowDialog();

          if(mergeDocuments == true)
          {
            // The printed PDF is expected as PDFOutput\document.pdf and is renamed with a
            // second-resolution timestamp. Two prints in the same second would produce the same
            // name.
            string name = pdfDir + @"\document" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";

            try
            {
              // RenameFile takes only the new file name, not a path, which is why GetFileName is
              // applied. Any rename failure is swallowed, and the name is still added to the merge
              // list.
              Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(pdfDir + @"\document.pdf", Path.GetFileName(name));
            }
            catch(System.Exception)
            {
            }

            importFiles.Add(name);
            tickersList.Add(ticker);

            // Merge documents
            string mergeError = null;
            string fileInOut = pdfDir + @"\ZRSReport_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
            // A non-empty merge error is reported as an exception but does not stop the method.
            CommonFunctions.MergeDocuments(importFiles, tickersList, fileInOut, true, true, out mergeError);
            if(mergeError != null && mergeError.Length > 0)
            {
              CommonFunctions.ExceptionReport(new Exception(mergeError), "Try Merge Documents");
            }
          }
        }
      }
      finally
      {
        options.RestoreColorsAfterPrint(true);
        options.Dispose();
        options = null;
        CommonFunctions.ClearMemory();
      }
    }
    #endregion

    #region PrintCurrentPitchBookForTickersListEx
    /// <summary>
    /// Prints the current pitch book once for each ticker in the given list through a report
    /// package. In PDF mode it merges the per-ticker files into one PDF named after the pitch book.
    /// </summary>
    private void PrintCurrentPitchBookForTickersListEx(StringCollection tickersList)
    {
      string                      pdfDir        = null;
      StringCollection            importFiles   = null;
      StringCollection            tickers       = null;

      bool                        mergeDocuments = false;
      string currentPrinter = CommonFunctions.GetDefaultPrinter();
      // Uses the same PDF printer test as PrintCurrentPitchBook, but the collections and the
      // output folder are created only in PDF mode.
      if((printerSettings != null &&
          printerSettings.PrinterName.ToLower().IndexOf("pdf") >= 0) ||
          currentPrinter.ToLower().IndexOf("pdf") >= 0)
      {

        mergeDocuments = true;
        importFiles     = new StringCollection();
        tickers = new StringCollection();
        pdfDir = string.Format(@"{0}\PDFOutput", ConstantsHolder.userRootDir);
        if(Directory.Exists(pdfDir) == false)
        {
          Directory.CreateDirectory(string.Format(@"{0}\PDFOutput", ConstantsHolder.userRootDir));
        }
      }


      KeyStatsContextControl      bc            = (KeyStatsContextControl)executeManager.GetContextControl();
      bc.holder.UpdatePresentation(string.Empty, true);


      Options                     options       = null;

      try
      {
        options  = new Options();
        options.parent  = this;
        options.InitOptions();
        options.SaveColorsBeforePrint(true);


        // transform ChartBookDescription to ReportDescription
        ReportDesigner              rd            = null;
        string                      pitchBookName = null;
        string                      chartBookDesc = null;
        string                      reportDesc    = null;
        string                      fullName      = null;

        chartBookDesc  = bc.chartBookNavigationControl.CreateDescriptionFromCurrentNavigation(out pitchBookName, /* all reports*/ true);

        if(chartBookDesc != null)
        {
          long memoryBefore = GC.GetTotalMemory(true);
          // Memory use is traced before and after printing, and the difference is traced in whole
          // kilobytes. For example, a 3,145,728-byte difference is traced as 3072.
          CommonFunctions.TraceReport(memoryBefore.ToString(), "");

          rd = new ReportDesigner();
          rd.mainForm  = this;
          reportDesc = rd.ConvertChartBookDescToReportDesc(chartBookDesc);

          fullName = String.Format(@"{0}\Temp\Pitch Book {1}.repdef", ConstantsHolder.userRootDir, pitchBookName);

          rd.Dispose();
          rd = null;

          using(StreamWriter sw = new StreamWriter(fullName))
          {
            sw.Write(reportDesc);
          }
          reportDesc = null;

#pragma warning disable format
          // With empty path and ticker, the dialog takes its work from the report package manager
          // set up below: the external ticker list and a single report definition file.
          PrintProgress printProgress = new PrintProgress(string.Empty, string.Empty, false, true, false, true, true);
#pragma warning restore format
          printProgress.Text = "Print: " + pitchBookName;
          printProgress.mainForm  = ConstantsHolder.mainForm;
          printProgress.reportPackageManager = new ReportPackageManager();
          printProgress.reportPackageManager.textBoxReportPackageName.Text = "Print: " + pitchBookName;
          printProgress.reportPackageManager.externalTickersList = tickersList;
          printProgress.reportPackageManager.externalReportList = new StringCollection();
          printProgress.reportPackageManager.externalReportList.Add(fullName);
          if(mergeDocuments == true)
          {
            printProgress.combainFileNames = tickers;
            printProgress.combainTickers = importFiles;
            printProgress.combineToOnePdf = mergeDocuments;
          }

          printProgress.ShowDialog();

          if(mergeDocuments == true)
          {
            // Merge documents
            string mergeError = null;
            string fileInOut = pdfDir + @"\ZRSReport_" + pitchBookName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
            CommonFunctions.MergeDocuments(tickers, importFiles, fileInOut, true, true, out mergeError);
            if(mergeError != null && mergeError.Length > 0)
            {
              CommonFunctions.ExceptionReport(new Exception(mergeError), "Try Merge Documents");
            }
          }
          CommonFunctions.ClearMemory();

          long memoryAfter = GC.GetTotalMemory(true);
          CommonFunctions.TraceReport(memoryAfter.ToString(), "");
          CommonFunctions.TraceReport(((memoryAfter - memoryBefore) / 1024).ToString(), "");
        }
      }
      finally
      {
        // A leftover document.pdf is deleted even on failure, and a failed delete is ignored.
        // Colours are then restored.
        try
        {
          File.Delete(String.Format(@"{0}\PDFOutput\document.pdf", ConstantsHolder.userRootDir));
        }
        catch
        {
        }
        options.RestoreColorsAfterPrint(true);
        options.Dispose();
        options = null;
        CommonFunctions.ClearMemory();
      }
    }
    #endregion // PrintCurrentPichBookForTickersListEx

    #region PrintBook
    /// <summary>
    /// Prints a report file for one ticker through the print progress dialog.
    /// </summary>
    private void PrintBook(string path, string ticker)
    {
#pragma warning disable format
      PrintProgress printProgress = new PrintProgress(path, ticker, true, false, false, false, true);
#pragma warning restore format
      printProgress.mainForm  = this;
      printProgress.ShowDialog();
      printProgress = null;
    }
    #endregion

    #region ChartBook
    /// <summary>
    /// Shows the chart book manager. The active control's chart book is reloaded only when the
    /// dialog reports a change, but navigation is always re-initialised.
    /// </summary>
    private void ChartBook()
    {
      ChartBooksManagement    chartBooksManagement    = new ChartBooksManagement();
      chartBooksManagement.parent = this;
      chartBooksManagement.ShowDialog();

      if(chartBooksManagement.needRefresh == true)
      {
        BaseContextControl       bd              = executeManager.GetContextControl();

        bd.InitChartBook();
      }
      InitNavigation(null);

      chartBooksManagement = null;
    }
    #endregion

    #region DefaultAction
    /// <summary>
    /// Dispatches a toolbar click by its key, matched case-insensitively. "ReportName " prints the
    /// report whose path is in the tool's Tag. "ReportPackageName " opens the package named by the
    /// caption. Any other key displays the context for that key once the navigation manager allows
    /// it.
    /// </summary>
    private void DefaultAction(ToolClickEventArgs e)
    {
      Options                   options           = null; 

      if(e.Tool.Key.IndexOf("ReportName ", StringComparison.OrdinalIgnoreCase) != -1)
      {
        string ticker = String.Copy(executeManager.GetContextControl().context.ticker);
#pragma warning disable format
        PrintProgress             printProgress = new PrintProgress((string)e.Tool.SharedProps.Tag, ticker, true, false, false, false, false);
#pragma warning restore format
        printProgress.mainForm  = this;

        try
        {
          options  = new Options();
          options.parent  = this;
          options.InitOptions();
          options.SaveColorsBeforePrint(true);
          printProgress.ShowDialog();
        }
        finally
        {
          // Colours are restored only when one of the static Options flags shows they were
          // changed. The options object is disposed in either case.
          if(DorteRo.commonGUI.Options.restoreColor == true || DorteRo.commonGUI.Options.restoreGradient == true)
          {
            options.RestoreColorsAfterPrint(true);
          }
          
          options.Dispose();
          options = null;
          CommonFunctions.ClearMemory();
        }
      }
      else if(e.Tool.Key.IndexOf("ReportPackageName ", StringComparison.OrdinalIgnoreCase) != -1)
      {
        string reportPackageName = e.Tool.SharedProps.Caption;
        string fileName = string.Format(@"{0}\Inputs\{1}.pckg", ConstantsHolder.userRootDir, reportPackageName);
        // If no package file exists under Inputs, the click does nothing.
        if(System.IO.File.Exists(fileName) == true)
        {
          ReportPackageManager        reportPackageManager      = new ReportPackageManager();
          reportPackageManager.LoadReportPackageByPath(reportPackageName, fileName);
          reportPackageManager.reportPackageName = reportPackageName;
          reportPackageManager.ShowDialog();
          return;
        }
      }
      else if( navigationManagerForStockTickers.ShowEntitledMessageOnProhibitedActions(e.Tool.Key, true) == true)
      {
        // A tool drawn in gray is treated as disabled, and the click is ignored.
        if(e.Tool.SharedProps.AppearancesSmall.Appearance.ForeColor == Color.Gray)
        {
          return;
        }

        DisplayContext(e.Tool.Key);
      }
    }
    #endregion

    #region CopyToClipboard
    /// <summary>
    /// Copies the current view to the clipboard. A custom view with only its top-left pane visible,
    /// holding a DorveraValuationModelHolder, copies from that inner holder. Every other case
    /// copies from the view's holder.
    /// </summary>
    private void CopyToClipboard(ref BaseContextControl bc, ref BaseHolderControl baseHolder, ref bool itIsCustomOneElement)
    {
      bc = (BaseContextControl)managementPanel.Controls[0];

      itIsCustomOneElement  = (bc.holder.action.keyOfHolder == "CustomViewHolder" &&
                              (bc.holder.topLeftVisible == true &&
                              bc.holder.topRightVisible == false && 
                              bc.holder.bottomLeftVisible == false &&
                              bc.holder.bottomRightVisible == false));

      if(itIsCustomOneElement == true && ((CustomViewHolderControl)bc.holder).panelTL.Controls.Count > 0)
      {
        baseHolder = (BaseHolderControl)((CustomViewHolderControl)bc.holder).panelTL.Controls[0];
        if((baseHolder is DorteRo.CustomViewParts.DorveraValuationModel.DorveraValuationModelHolder) == false)
        {
          itIsCustomOneElement = false;
        }
      }

      if(itIsCustomOneElement == false)
      {
        bc.holder.CopyToClipBoard();
      }
      else
      {
        baseHolder.CopyToClipBoard();
      }
    }
    #endregion

    #region Options
    /// <summary>
    /// Shows the options dialog and, on OK, rebuilds both custom variable watchers and refreshes.
    /// Returns the active control on OK and null on cancel.
    /// </summary>
    public BaseContextControl Options()
    {
      BaseContextControl        bc        = null;

      Options                   options   = new Options();
      options.parent  = this;

      if(options.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // Old watchers stop raising events and are disposed before new ones are created, so no
        // stale watcher keeps reacting to file changes.
        if(customVariablesWatcher != null)
        {
          customVariablesWatcher.watcher.EnableRaisingEvents = false;
          customVariablesWatcher.watcher.Dispose();
          customVariablesWatcher = null;
        }

        if(customVariablesDBWatcher != null)
        {
          customVariablesDBWatcher.watcher.EnableRaisingEvents = false;
          customVariablesDBWatcher.watcher.Dispose();
          customVariablesDBWatcher = null;
        }


        customVariablesWatcher = new CustomVariablesWatcher();
        customVariablesDBWatcher = new CustomVariablesDBWatcher();

#pragma warning disable format
        CompliteInitCustomVars();
#pragma warning restore format

        bc        = (BaseContextControl)managementPanel.Controls[0];

        refreshButton_Click(null, null);
      }

      return bc;
    }
    #endregion

    #region OpenTickersList
    /// <summary>
    /// Loads a ticker list file into the global and active contexts. A file that is not in the
    /// plain list format goes through the import wizard first.
    /// </summary>
    public BaseContextControl OpenTickersList(BaseContextControl bc)
    {
      if(Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
      {
        openFileDialogTL.InitialDirectory = String.Format("{0}\\Ports", Properties.Settings.Default.DirectotyOfSharingArea);
      }
      else
      {
        openFileDialogTL.InitialDirectory = String.Format("{0}\\Ports", ConstantsHolder.userRootDir);
      }

      if(openFileDialogTL.ShowDialog() == DialogResult.OK)
      {
        bool          listIsLoaded      = false;

        if(ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(openFileDialogTL.FileName) == false)
        {
          try
          {
            // Opening and at once closing a reader checks that the file can be read. If it cannot,
            // the exception skips the wizard and the list stays unloaded.
            using(StreamReader sw = new StreamReader(openFileDialogTL.FileName))
            {
            }

            ZBaseWrapper.CommonParts.TickerListWizard.TickersListImportWizard wizard = new ZBaseWrapper.CommonParts.TickerListWizard.TickersListImportWizard();
            wizard.filePath = openFileDialogTL.FileName;
            if(wizard.ShowDialog() == DialogResult.OK)
            {
              listIsLoaded = executeManager.LoadTickersListFromList(wizard.preparedList);
            }
          }
          catch(System.Exception)
          {
            // do nothing
          }
        }
        else
        {
          listIsLoaded = executeManager.LoadTickersListFromFile(openFileDialogTL.FileName);
        }


        if(listIsLoaded == true)
        {
          bc = (BaseContextControl)managementPanel.Controls[0];

          // The global context, now holding the loaded list, is copied into the active control.
          // The active ticker is therefore read from that copied context before the control runs
          // again.
          executeManager.globalContext.watchList = openFileDialogTL.FileName;
          executeManager.globalContext.CopyTo(bc.context);
          string active = bc.context.ticker;
          bc.activeMInd.Clear();

          ((KeyStatsContextControl)bc).tickerCBListControl.SetList(bc.context.tickersList, false);
          bc.SetTicker(active);
          bc.GO();
        }
      }

      return bc;
    }
    #endregion // OpenTickersList
  }
}
