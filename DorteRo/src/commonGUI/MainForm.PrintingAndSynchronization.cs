/*
 * Starts and tracks helper executables, restarts the application after a login change, prints the
 * active view, and keeps the side navigation in step with the management panel.
 * PrintViewForTickerList loops over tickers and calls PrintCurrentView for each one. When a PDF
 * printer is in use, it renames each printed document.pdf and merges the files into one report.
 * PrintCurrentView sets the ticker and then prints either through the holder control's own Print
 * or through a report definition built from an embedded template. Both print paths switch colors
 * through an Options instance and restore them in finally blocks. Started helpers are kept by key
 * in CommonFunctions.SatelitePrograms, which StartMarketMonitor reuses and ClearSatelitePrograms
 * empties.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using ZBaseWrapper;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Financials;
using DorteRo.IndustryAnalysis;
using DorteRo.IndustryAnalysis.TreasuryYieldCurve;
using DorteRo.KeyStats;
using DorteRo.KeyStats.EstimateRevisions;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.CustomViewParts;
using DorteRo.CustomViewParts.DorveraValuationModel;
using DorteRo.CustomViewParts.FourLineChartEx;
using DorteRo.KeyStats.Surprise.SurpriseActivity;
using DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity;
using DorteRo.Financials.Statements.FinancialStatements;

namespace DorteRo.commonGUI {
  public partial class MainForm : Form {

    #region Methods 

    /// <summary>
    /// Starts the market monitor executable, or brings a running instance to the front. A tracked
    /// process that has already exited is removed from SatelitePrograms first, so a new one gets
    /// started in its place.
    /// </summary>
    public void StartMarketMonitor() {
      StatisticsManager.SetActionStatistics("Market Monitor", "MRK");
      Process satelitePrg = null;
      if (CommonFunctions.SatelitePrograms.ContainsKey("LANSARO51MarketMonitor")) {
        satelitePrg = (Process) CommonFunctions.SatelitePrograms["LANSARO51MarketMonitor"];
        if ((satelitePrg != null) && satelitePrg.HasExited) {
          satelitePrg = null;
          CommonFunctions.SatelitePrograms.Remove("LANSARO51MarketMonitor");
        }
      }
      if (satelitePrg == null) {
        try {
          // AcceptChanges marks every row unchanged before the data set is written with its schema
          // to the user's Temp folder.
          dataSetMainDB.AcceptChanges();
          string fileName = string.Format("{0}\\Temp\\LANSARO51UniversesMM.xml", ConstantsHolder.userRootDir);

          dataSetMainDB.WriteXml(fileName, XmlWriteMode.WriteSchema);

          string strPath = ConstantsHolder.commandDir + @"//LANSARO51MarketMonitor.exe";
          var cpInfo = new ProcessStartInfo(strPath);

          // Shell execute must be off for standard input to be redirected, and the password is
          // written to that stream after the process starts.
          cpInfo.UseShellExecute = false;
          cpInfo.RedirectStandardInput = true;

          var cProc = new Process();

          // A trailing backslash is trimmed and saved back to settings because the path is later
          // wrapped in quotes, and a backslash just before a closing quote would escape it on a
          // Windows command line.
          string sharingDir = Properties.Settings.Default.DirectotyOfSharingArea;
          if (sharingDir.EndsWith("\\")) {
            sharingDir = sharingDir.Substring(0, sharingDir.Length - 1);
            Properties.Settings.Default.DirectotyOfSharingArea = sharingDir;
            Properties.Settings.Default.Save();
          }

          // The first control of the management panel must be a BaseContextControl. A wrong type
          // or an empty panel throws here, and the general catch below reports it.
          var bc = (BaseContextControl)managementPanel.Controls[0];
          string curTicker = bc.context.ticker;

          string adventPath = Properties.Settings.Default.AdventPath;
          if (adventPath.EndsWith("\\")) {
            adventPath = adventPath.Substring(0, adventPath.Length - 1);
            Properties.Settings.Default.AdventPath = adventPath;
            Properties.Settings.Default.Save();
          }

          // Argument order is: user name, an empty quoted string, the upgrade flag, this process
          // id, the quoted advent path, the quoted sharing directory, and finally the ticker
          // without quotes.
          cpInfo.Arguments = Properties.Settings.Default.UserName + " \"\" " + CommonFunctions.optionsNeedUpgrade + " " +
                             Process.GetCurrentProcess().Id + " \"" + adventPath + "\" \"" + sharingDir + "\" " + curTicker;
          cpInfo.Verb = "open";
          cProc.StartInfo = cpInfo;
          cProc.Start();
          // The process is registered before the password is written, so it stays tracked even if
          // writing to its input fails.
          CommonFunctions.SatelitePrograms.Add("LANSARO51MarketMonitor", cProc);
          // The password goes to the monitor's standard input, not to its command line.
          cProc.StandardInput.WriteLine(Properties.Settings.Default.Password);
          cProc.StandardInput.Close();
        }
        catch (Win32Exception exc) {
          // A Win32Exception comes from Start, for example when the executable cannot be found,
          // and its native error code is shown.
          MessageBox.Show(exc.Message + " ErrorCode: " + exc.NativeErrorCode.ToString() + ".");
        }
        catch (Exception exc) {
          MessageBox.Show(exc.Message + "./n/r " + exc + ".");
        }
      }
      else {
        // Restore it if it is minimized.
        if (PlatformInvokeUSER32.IsIconic(satelitePrg.MainWindowHandle)) {
          PlatformInvokeUSER32.WINDOWPLACEMENT placement;
          placement = new PlatformInvokeUSER32.WINDOWPLACEMENT();
          // SetWindowPlacement requires the length field to be set to the struct size.
          placement.length = Marshal.SizeOf(typeof (PlatformInvokeUSER32.WINDOWPLACEMENT));
          placement.showCmd = 3;
          PlatformInvokeUSER32.SetWindowPlacement(satelitePrg.MainWindowHandle, ref placement);
        }
        // This runs whether or not the window was minimized.
        PlatformInvokeUSER32.SetForegroundWindow(satelitePrg.MainWindowHandle);
      }
    }

    /// <summary>
    /// Shows the login dialog. On cancel, the earlier credentials are written back and saved. When
    /// the user name or password changed, settings are saved, session state is reset, a new
    /// ZRS51.exe is started and this instance finishes.
    /// </summary>
    private void Login() {
      // The credentials are captured before the dialog, so the comparison after it can detect
      // whether LoginEx changed the settings.
      string password = Properties.Settings.Default.Password;
      string userName = Properties.Settings.Default.UserName;

      if (Properties.Settings.Default.UserName != userName || Properties.Settings.Default.Password != password) {
        CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.All);
        CommonFunctions.ClearStatistic();
      }

      var loginDialog = new LoginEx(executeManager);
      // Any result other than OK restores the captured values, undoing whatever the dialog stored
      // in settings.
      if (loginDialog.ShowDialog() != DialogResult.OK) {
        Properties.Settings.Default.Password = password;
        Properties.Settings.Default.UserName = userName;
        Properties.Settings.Default.Save();
        UpdateInitFiles();
        return;
      }

      if (Properties.Settings.Default.UserName != userName || Properties.Settings.Default.Password != password) {

        Properties.Settings.Default.Save();
        UpdateInitFiles();
        MessageBox.Show("The Login has been changed." + "\n" + "Application will be restarted.",
                        "Dorvera Research System",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

        try {
          if (CommonFunctions.userNeedSecureLogin) {
            // Users who need secure login are logged off before the restart.
            LogOff();
          }

          CommonFunctions.restartForNewUser = true;

          // The saved sessions are reset, so the restarted application opens the standard home
          // page instead of the previous user's last views.
          Properties.Settings.Default.PitchBookLastSession = string.Empty;
          Properties.Settings.Default.PitchViewLastSession = string.Empty;
          Properties.Settings.Default.CommonViewLastSession = Properties.Settings.Default.StandartHomePageGUID;

          SaveSizeAndPosition();
          SaveSettings();
          // Order matters here: settings and window layout are saved, statistics are sent and
          // saved, and temp data is cleared, all before the new process starts and FinishApp
          // closes this one.
          executeManager.SendStatisticInformationToWebServer();
          StatisticsManager.SavePerformance();
          CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.All);

          // The new instance is started before FinishApp so that the application comes back under
          // the new login.
          string strPath = Path.Combine(ConstantsHolder.commandDir, "ZRS51.exe");
          var cpInfo = new ProcessStartInfo(strPath);

          var cProc = new Process();
          cpInfo.Verb = "open";
          cProc.StartInfo = cpInfo;
          cProc.Start();
          FinishApp();
        }
        catch (Win32Exception exc) {
          // Only Win32Exception is caught, so other failures during the restart sequence propagate
          // to the caller.
          MessageBox.Show(exc.Message + " ErrorCode: " + exc.NativeErrorCode.ToString() + ".");
        }
      }
    }

    /// <summary>
    /// Prints the current view once per ticker. When a PDF printer is chosen, each print is
    /// expected to leave PDFOutput\document.pdf. That file is copied to a timestamped name, and all
    /// the copies are later merged with their tickers into one report.
    /// </summary>
    public void PrintViewForTickerList(StringCollection tickerList, string title) {
      StringCollection pdfFileNames = null;
      StringCollection tickers = null;

      // combineToOnePdf is form-wide state. It is set here and cleared in the finally block, so a
      // failure cannot leave it switched on for later prints.
      this.combineToOnePdf = false;

      string viewNameWithoutExt = CustomViewsDesign.ConvertTitleToFileName(title).Replace(".vws", "");
      // An empty list throws here, before anything is printed.
      string defaultTicker = tickerList[0];

      try {
        string defaultPrinter = CommonFunctions.GetDefaultPrinter();

        // The match is case-insensitive, so a printer named "My PDF Writer" selects merged output.
        // Either the chosen printer or the system default can trigger it.
        if ((this.printerSettings != null && this.printerSettings.PrinterName.ToLower().Contains("pdf"))
          || (defaultPrinter.ToLower().Contains("pdf"))) {
          
          this.combineToOnePdf = true;

          pdfFileNames = new StringCollection();
          tickers = new StringCollection();
        }

        string pdfOutFolder = string.Format("{0}\\PDFOutput", ConstantsHolder.userRootDir);
        if (!System.IO.Directory.Exists(pdfOutFolder))
          System.IO.Directory.CreateDirectory(string.Format("{0}\\PDFOutput", ConstantsHolder.userRootDir));

        for (int i = 0; i < tickerList.Count; i++) {

          // Any stale document.pdf is deleted before each print, so the existence check below sees
          // only this ticker's output. Delete failures are ignored.
          if (this.combineToOnePdf) {
            try {
              File.Delete(pdfOutFolder + "\\" + "document.pdf");
            }
            catch {}
          }

          // PrintCurrentView returns false when the view is inactive for this ticker's kind of
          // instrument. Such tickers add nothing to the merge.
          if (this.PrintCurrentView(tickerList[i])) {
            if (this.combineToOnePdf) {
              string oldFileName = pdfOutFolder + "\\" + "document.pdf";

              // A missing output file means this ticker produced no PDF. It is skipped, so nothing
              // is added to either list.
              if (!System.IO.File.Exists(oldFileName))
                continue;

              // If the copy fails, the error is reported but the new name is still added below.
              // This keeps pdfFileNames and tickers the same length.
              string newFileName = pdfOutFolder + "\\" + "document" + DateTime.Now.ToString("yyyymmddhhmmss") + ".pdf";
              try {
                File.Copy(oldFileName, newFileName);
                try {
                  File.Delete(oldFileName);
                } catch{}
              }
              catch (Exception ex) {
                CommonFunctions.ExceptionReport(ex, "Try Copy : " + pdfOutFolder + "\\" + "document.pdf" + " to " + newFileName);
              }

              // pdfFileNames and tickers are appended in pairs, and MergeDocuments receives both
              // lists together.
              pdfFileNames.Add(newFileName);

              tickers.Add(tickerList[i]);
            }
          }
        }

        //combine pdf
        if (this.combineToOnePdf) {
          // The merge is skipped when no ticker produced a file.
          if (pdfFileNames.Count > 0 && tickers.Count > 0) {
            string reportName = string.Empty;

            // With one ticker the report is named view_ticker_timestamp.pdf; with several it is
            // LANSAROReport_view_timestamp.pdf. The leading backslash joins the name onto
            // pdfOutFolder.
            if (tickerList.Count == 1) {
              reportName = "\\" + viewNameWithoutExt + "_" + defaultTicker + "_" + DateTime.Now.ToString("yyyymmddhhmmss") + ".pdf";
            }
            else {
              reportName = "\\LANSAROReport_" + viewNameWithoutExt + "_" + DateTime.Now.ToString("yyyymmddhhmmss") + ".pdf";
            }

            string exceptionString = null;

            // Merge errors come back through exceptionString instead of being thrown, and any
            // non-empty value is reported.
            CommonFunctions.MergeDocuments(pdfFileNames, tickers, pdfOutFolder + reportName, true, true, out exceptionString);

            if (exceptionString != null && exceptionString.Length > 0) {
              CommonFunctions.ExceptionReport(
              new Exception(exceptionString),
              "Try Merge Documents");
            }
          }
        }
      } finally {
        this.combineToOnePdf = false;
      }
    }

    /// <summary>
    /// Switches the context to the given ticker when one is passed, then prints. It returns false
    /// only when the ticker is a company, mutual fund, ETF or composite and the current action is
    /// inactive for that kind; otherwise it returns true.
    /// </summary>
    public bool PrintCurrentView(string ticker) {
      const bool retVal = true;

      string saveLastExeId = null;

      KeyStats.KeyStatsCommon.KeyStatsContextControl bc = null;

      BaseHolderControl baseHolder = null;

      bool itIsCustomOneElement = false;
      bool restoreColor = false;
      Options options = null;

      bc = (KeyStatsContextControl)managementPanel.Controls[0];

      if (ticker != null) {
        bool activeForCompany = bc.holder.action.activeForCompany;
        bool activeForETF = bc.holder.action.activeForETF;
        bool activeForComposite = bc.holder.action.activeForComposite;
        bool activeForMF = bc.holder.action.activeForMF;

        // Each name lookup returns empty when the ticker is not of that kind. The checks run in
        // the order company, fund, ETF, composite, and the first matching kind that is inactive
        // stops printing. A ticker that matches none of them passes.
        string tc = CommonFunctions.GetCompanyName(ticker, false);
        if (tc.Length != 0 && !activeForCompany) {
          return false;
        }
        tc = CommonFunctions.GetMFName(ticker);
        if (tc.Length != 0 && !activeForMF) {
          return false;
        }
        tc = CommonFunctions.GetEtfName(ticker);
        if (tc.Length != 0 && !activeForETF) {
          return false;
        }
        tc = CommonFunctions.GetCompositeNameByTicker(ticker);
        if (tc.Length != 0 && !activeForComposite) {
          return false;
        }

        bc.SetTicker(ticker);
      }

      // isVPC is true only for one fixed main GUID value.
      bool isVPC = bc.holder.action.mainGUID == "Namec333cd9a822946a08b72379cdc60d842";

      // A context presentation key of "NONE" marks an interactive chart.
      bool itIsInteractiveChart = bc.holder.action.keyOfContextPresentation == "NONE";

      // A custom view with only its top-left pane visible is treated as a single element, and the
      // inner holder in that pane is used.
      itIsCustomOneElement = bc.holder.action.keyOfHolder == "CustomViewHolder" &&
                             (bc.holder.topLeftVisible && !bc.holder.topRightVisible && !bc.holder.bottomLeftVisible &&
                              !bc.holder.bottomRightVisible);

      // If the top-left panel is empty, baseHolder stays null.
      if (itIsCustomOneElement) {
        if (((CustomViewHolderControl) bc.holder).panelTL.Controls.Count > 0) {
          baseHolder = ((CustomViewHolderControl) bc.holder).panelTL.Controls[0] as BaseHolderControl;
          baseHolder.UpdatePresentation(string.Empty, true);
        }
      }

      // TreasuryYieldCurve always uses the template path. Holder printing is used when useInReport
      // is "0" for a non-custom holder or for a custom holder whose header is hidden. It is also
      // used when useInReport is "1" and the view is the fixed-GUID view, FinancialStatements, a
      // custom holder with a hidden header, or one of the listed holder keys. All other cases,
      // including other useInReport values, use the template path.
      if (!(bc.holder is TreasuryYieldCurve) &&
          ((bc.holder.action.useInReport == "0" && bc.holder is CustomViewHolderControl &&
            !bc.HeaderCtl.Visible) || (bc.holder.action.useInReport == "0" && !(bc.holder is CustomViewHolderControl)) ||
           (bc.holder.action.useInReport == "1" &&
            (isVPC || (bc.holder is DorteRo.Financials.Statements.FinancialStatements.FinancialStatements) ||
             (bc.holder is CustomViewHolderControl && !bc.HeaderCtl.Visible) || (bc.holder.action.keyOfHolder ==
                                                                                 "DorveraValuationModelHolder" ||
                                                                                 bc.holder.action.keyOfHolder ==
                                                                                 "PriceMomentumIndexHolder" ||
                                                                                 bc.holder.action.keyOfHolder ==
                                                                                 "ReturnOnCapital" ||
                                                                                 bc.holder.action.keyOfHolder ==
                                                                                 "EarningsPerShare" ||
                                                                                 bc.holder.action.keyOfHolder ==
                                                                                 "MacroTable" ||
                                                                                 bc.holder.action.keyOfHolder ==
                                                                                 "EPSSurpriseActivity"))))) {
        bc.holder.UpdatePresentation(string.Empty, true);

        PrintCurrentViewByHolder(bc, baseHolder, itIsCustomOneElement, ref restoreColor, ref options, isVPC,
                           itIsInteractiveChart);
      }
      else {
        PrintCurrentViewByTemplate(ref saveLastExeId, bc, ref baseHolder, ref itIsCustomOneElement, ref restoreColor, ref options, isVPC,
                                 itIsInteractiveChart);
      }

      return retVal;
    }
    /// <summary>
    /// Builds a report definition from an embedded template and fills its placeholders from the
    /// holder, or from the single inner holder. It writes the result to Temp\Current View.repdef
    /// and prints it through a PrintProgress dialog. executeManager.currentExecuteElementInd is
    /// captured just before printing and written back in the outer finally block.
    /// </summary>
    private void PrintCurrentViewByTemplate(ref string saveLastExeId, BaseContextControl bc, ref BaseHolderControl baseHolder, ref bool itIsCustomOneElement, ref bool restoreColor, ref Options options,
      bool itIsInteractiveChart, bool itIsCurveChart) {
      try {
        if (itIsCustomOneElement) {
          if (((CustomViewHolderControl)bc.holder).panelTL.Controls.Count > 0) {
            baseHolder = ((CustomViewHolderControl)bc.holder).panelTL.Controls[0] as BaseHolderControl;
            baseHolder.UpdatePresentation(string.Empty, true);

            // Only DorveraValuationModelHolder keeps single-element handling. For any other inner
            // holder, the description falls back to the outer holder, while baseHolder stays set
            // and still supplies the document name.
            if (!(baseHolder is DorveraValuationModelHolder)) {
              itIsCustomOneElement = false;
            }
          }
        }

        var cpViewState = new StringBuilder();
        string templateString = null;

        Assembly _assembly = Assembly.GetExecutingAssembly();
        Stream xmlStream = null;

        // The NoCompany templates are chosen for NoHeader or PitchBookOnly presentations, for
        // interactive or curve charts, and in ETF or mutual-fund navigation mode.
        bool noCompany =
          (
           bc.holder.action.keyOfContextPresentation.IndexOf("NoHeader", StringComparison.OrdinalIgnoreCase) != -1 ||
           bc.holder.action.keyOfContextPresentation.IndexOf("PitchBookOnly", StringComparison.OrdinalIgnoreCase) != -1 ||
           itIsInteractiveChart ||
           itIsCurveChart ||
           (navigationMode == NavigationMode.ETFTickers) ||
           (navigationMode == NavigationMode.MFTickers)
          );

        // With printer settings, a landscape page, a DorveraAlphaScores holder or a PitchBookOnly
        // presentation selects a landscape template; otherwise the portrait templates are used.
        // Without printer settings, landscape is always used.
        if (printerSettings != null) {
          if (
            printerSettings.DefaultPageSettings.Landscape ||
            bc.holder.action.keyOfHolder == "DorveraAlphaScores" ||
            bc.holder.action.keyOfContextPresentation.IndexOf("PitchBookOnly", StringComparison.OrdinalIgnoreCase) != -1) {
            if (noCompany) {
              xmlStream =
                _assembly.GetManifestResourceStream(
                  "DorteRo.commonManagement.CurrentViewTemplateLandscapeNoCompany.repdef");
            }
            else {
              xmlStream =
                _assembly.GetManifestResourceStream(
                  "DorteRo.commonManagement.CurrentViewTemplateLandscape.repdef");
            }
          }
          else {
            if (noCompany) {
              xmlStream =
                _assembly.GetManifestResourceStream(
                  "DorteRo.commonManagement.CurrentViewTemplateNoCompany.repdef");
            }
            else {
              xmlStream = _assembly.GetManifestResourceStream("DorteRo.commonManagement.CurrentViewTemplate.repdef");
            }
          }
        }
        else {
          if (noCompany) {
            xmlStream =
              _assembly.GetManifestResourceStream("DorteRo.commonManagement.CurrentViewTemplateLandscapeNoCompany.repdef");
          }
          else {
            xmlStream = _assembly.GetManifestResourceStream("DorteRo.commonManagement.CurrentViewTemplateLandscape.repdef");
          }
        }

        // GetManifestResourceStream returns null for an unknown resource name. The StreamReader
        // constructor then throws ArgumentNullException, which leaves through the outer finally
        // block.
        using (TextReader tr = new StreamReader(xmlStream)) {
          templateString = tr.ReadToEnd();
        }


        if (templateString != null && templateString.Length > 0) {
          // The layout defaults to the top-left pane only. These defaults are used unchanged when
          // baseHolder is null in the single-element branch.
          bool topLeft = true;
          bool topRight = false;
          bool bottomLeft = false;
          bool bottomRight = false;
          string lblHeaderText = null;

          if (!itIsCustomOneElement) {
            bc.holder.UpdatePresentation(string.Empty, true);

            var isTabularContext = bc.holder is QuarterlySummaryAndEstimates;

            // The header is "EMPTY" for QuarterlySummaryAndEstimates or when executeElementInd
            // contains a hyphen; otherwise it is the action title.
            lblHeaderText = (isTabularContext || bc.holder.action.executeElementInd.IndexOf('-') != -1) ? "EMPTY" : bc.holder.action.title;

            // Every "&" in the descriptions becomes the word "ampersand", keeping them from being
            // read as XML entity starts.
            templateString = templateString.Replace("{ContextDescription}", bc.holder.context.AsString().Replace("&", "ampersand"));
            templateString = templateString.Replace("{ActionDescription}", bc.holder.action.AsString().Replace("&", "ampersand"));
            // Curve charts always get an "EMPTY" header.
            templateString = templateString.Replace("{Header}", !itIsCurveChart ? lblHeaderText : "EMPTY");

            templateString = templateString.Replace("{OutRequest}", bc.holder.CreateDescriptionOfCurrentViewState());

            // The holder fills in which of its four panes are visible.
            bc.holder.GetCurrentViewLayout(ref topLeft, ref topRight, ref bottomLeft, ref bottomRight);
          }
          else {
            if (baseHolder != null) {
              baseHolder.UpdatePresentation(string.Empty, true);
              lblHeaderText = baseHolder.action.executeElementInd.IndexOf('-') != -1 ? "EMPTY" : baseHolder.action.title;
              templateString = templateString.Replace("{ContextDescription}", baseHolder.context.AsString().Replace("&", "ampersand"));
              templateString = templateString.Replace("{ActionDescription}", baseHolder.action.AsString().Replace("&", "ampersand"));
              templateString = templateString.Replace("{Header}", !itIsCurveChart ? lblHeaderText : "EMPTY");

              templateString = templateString.Replace("{OutRequest}", baseHolder.CreateDescriptionOfCurrentViewState());

              baseHolder.GetCurrentViewLayout(ref topLeft, ref topRight, ref bottomLeft, ref bottomRight);
            }
          }

          // With only the top-left pane visible this produces
          // <View><TopLeft>True</TopLeft><TopRight>False</TopRight><BottomLeft>False</BottomLeft><BottomRight>False</BottomRight></View>,
          // since bool formats as True or False.
          cpViewState.Append("<View>");
          cpViewState.AppendFormat("<TopLeft>{0}</TopLeft>", topLeft);
          cpViewState.AppendFormat("<TopRight>{0}</TopRight>", topRight);
          cpViewState.AppendFormat("<BottomLeft>{0}</BottomLeft>", bottomLeft);
          cpViewState.AppendFormat("<BottomRight>{0}</BottomRight>", bottomRight);
          cpViewState.Append("</View>");

          templateString = templateString.Replace("{View}", cpViewState.ToString());

          // The value is captured before the report runs, because the outer finally block writes
          // it back afterward.
          saveLastExeId = executeManager.currentExecuteElementInd;

          try {
            ReportDesigner rd = new ReportDesigner();
            rd.mainForm = this;

            string cpString = templateString;

            string repDefPath = string.Format("{0}\\Temp\\{1}.repdef", ConstantsHolder.userRootDir, "Current View");

            using (StreamWriter sw = new StreamWriter(repDefPath)) {
              // Only an ampersand with a space on each side is escaped, so "A & B" becomes "A
              // &amp; B" while "A&B" is written unchanged.
              sw.Write(cpString.Replace(" & ", " &amp; "));
            }

            // The ticker is read from executeManager's context control at the time of printing.
            string curTicker = string.Copy(executeManager.GetContextControl().context.ticker);

            options = new Options();
            options.parent = this;
            options.InitOptions();

            // The argument true selects template-mode color saving. The matching
            // RestoreColorsAfterPrint(true) runs in the finally block below.
            options.SaveColorsBeforePrint(true);

            PrintProgress pp = new PrintProgress(repDefPath, curTicker, true, false, false, false, true);

            pp.mainForm = this;

            pp.printCurrentView = true;

            // The document is named after the inner holder's action title when there is one, or
            // LANSAROReport_ plus a timestamp otherwise.
            pp.documentName = baseHolder != null && baseHolder.action != null ?
              baseHolder.action.title : "LANSAROReport_" + DateTime.Now.ToString("yyyymmddhhmmss");
            // The modal dialog runs the print of the definition file written above.
            pp.ShowDialog();
          }
          finally {
            // Colors are restored, options disposed and memory cleared even if the dialog throws.
            options.RestoreColorsAfterPrint(true);

            options.Dispose();
            options = null;

            CommonFunctions.ClearMemory();
          }
        }
      }
      finally {
        executeManager.currentExecuteElementInd = saveLastExeId;
        saveLastExeId = null;
      }
    }
    /// <summary>
    /// Prints by calling the holder's own Print. For every holder except PricePanel and PeerPanel,
    /// print colors are saved through Options before printing and restored afterward. When the
    /// static restoreColor or restoreGradient flag is set, the holder is redrawn both times, first
    /// with print colors and then with screen colors.
    /// </summary>
    private void PrintCurrentViewByHolder(BaseContextControl bc, BaseHolderControl baseHolder, bool itIsCustomOneElement, ref bool restoreColor, ref Options options, bool itIsInteractiveChart,
      bool itIsCurveChart) {
      try {
        restoreColor = false;

        if (bc.holder.action.keyOfHolder != "PricePanel" && bc.holder.action.keyOfHolder !=
          "PeerPanel") {
          options = new Options();
          options.parent = this;
          options.InitOptions();

          options.SaveColorsBeforePrint(false);

          // The redraw depends on the holder type: DorveraValuationModelHolder corrects its chart
          // colors and invalidates, while other holders reapply themes and redisplay.
          if (DorteRo.commonGUI.Options.restoreColor || DorteRo.commonGUI.Options.restoreGradient) {
            if (!itIsCustomOneElement) {

              bc.holder.UpdatePresentation(string.Empty, true);

              // DorveraValuationModelHolder is refreshed but not redisplayed.
              if (bc.holder.action.keyOfHolder != "DorveraValuationModelHolder") {
                bc.holder.DoDisplay();
              }
            }
            else {
              baseHolder.UpdatePresentation(string.Empty, true);
              if (baseHolder is FourLineChartEx) {
                baseHolder.SetThemesAndColorPalette();
                baseHolder.DoDisplay();
              }
              else if (baseHolder is DorveraValuationModelHolder) {
                (baseHolder as DorveraValuationModelHolder).CorrectChartCollors();
                baseHolder.Invalidate();
              }
              else {
                baseHolder.SetThemesAndColorPalette();
                baseHolder.DoDisplay();
              }
            }

            // DoEvents lets pending paint messages run, so the recolored holder is drawn before
            // Print is called.
            Application.DoEvents();
          }
        }

        if (!itIsCustomOneElement) {

          // isTabularContext is false for interactive charts, curve charts and SurpriseActivity,
          // and true for every other holder.
          bool isTabularContext = (itIsInteractiveChart || itIsCurveChart ||
            bc.holder is DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity) ? false : true;
          
          bc.holder.Print(isTabularContext);
        }
        else {
          // A CustomViewHolderControl prints itself even in single-element mode. Other outer
          // holders delegate to the inner holder.
          if (bc.holder is CustomViewHolderControl) {
            bc.holder.Print(false);
          }
          else {
            baseHolder.Print(false);
          }
        }
      }
      finally {

        // options is null for PricePanel and PeerPanel, so those holders skip the restore and
        // cleanup steps.
        if (options != null) {
          if (DorteRo.commonGUI.Options.restoreColor || DorteRo.commonGUI.Options.restoreGradient) {
            options.RestoreColorsAfterPrint(false);


            if (!itIsCustomOneElement) {

              if (bc.holder.action.keyOfHolder != "DorveraValuationModelHolder") {
                bc.holder.DoDisplay();
              }

              bc.holder.Refresh();
            }
            else if (baseHolder is FourLineChartEx) {
              ((FourLineChartEx)baseHolder).CorrectPositionOfInfo();
              // Only after printing is the info of FourLineChartEx repositioned, before its themes
              // are reapplied.
              baseHolder.SetThemesAndColorPalette();
              baseHolder.DoDisplay();
            }
            else if (baseHolder is DorveraValuationModelHolder) {
              (baseHolder as DorveraValuationModelHolder).CorrectChartCollors();
              baseHolder.Invalidate();
            }
            else {
              baseHolder.SetThemesAndColorPalette();
              baseHolder.DoDisplay();
            }

            Application.DoEvents();
          }

          // Options is disposed and the ref argument is set to null, so the caller does not keep a
          // disposed instance.
          options.Dispose();
          options = null;

          CommonFunctions.ClearMemory();
        }
      }
    }

    /// <summary>
    /// Checks the comment only when the standard home page holder is loaded in holdersPadPanel.
    /// </summary>
    public void CheckComments() {
      if ((holdersPadPanel.Controls.ContainsKey(ConstantsHolder.standardHomePageGUID))) {
        var tmpCustomViewHolderControl = (CustomViewHolderControl) holdersPadPanel.Controls[ConstantsHolder.standardHomePageGUID];
        tmpCustomViewHolderControl.CheckComment();
      }
    }

    /// <summary>
    /// Reloads and reruns the context only when the last main GUID equals one of two fixed values.
    /// </summary>
    public void RefreshPeerTablesCharts() {
      BaseContextControl bc = executeManager.GetContextControl();
      //peer chart
      if (string.CompareOrdinal(executeManager.lastMainGUID, "Name83424e7444e649369b51720918af464c") == 0 ||
          string.CompareOrdinal(executeManager.lastMainGUID, "Name0e47daa828714827a265a645c41d4ced") == 0) {
        // The context is refreshed before GO runs, so the rerun uses the current context.
        bc.RefreshByContext();
        bc.GO();
      }
    }

    /// <summary>
    /// This passes straight through to the stock-ticker navigation manager.
    /// </summary>
    public string SynchronizationByDefinitionName(string name, out ActionDescription actionDesc) {
      return navigationManagerForStockTickers.SynchronizationByDefinitionName(name, out actionDesc);
    }

    public void CollapseAllLeftTabs() {
      // Groups[1] is the second group. It is selected before the SideNavigation pane is unpinned.
      leftNavigatorUltraExplorerBar.Groups[1].Selected = true;

      mainUltraDockManager.ControlPanes["SideNavigation"].Unpin();
    }

    /// <summary>
    /// tag is a '#'-separated path: the first part is a group key and the rest are node keys in
    /// that group's tree. For example, "G#A#B" activates group G, then selects A and then B.
    /// Nothing happens unless the SideNavigation pane is open and visible and the dock manager is
    /// visible.
    /// </summary>
    public void DoSynchronizationWithSideNavigation(object tag) {
      if (!mainUltraDockManager.ControlPanes["SideNavigation"].Closed && mainUltraDockManager.ControlPanes["SideNavigation"].IsVisible &&
          mainUltraDockManager.Visible) {
        Cursor = Cursors.WaitCursor;

        Infragistics.Win.UltraWinTree.UltraTree curTree = null;
        Infragistics.Win.UltraWinTree.UltraTreeNode curNode = null;

        string tagStr = tag as string;
        string curVal = null;

        if (tagStr != null && tagStr.Length > 0) {
          string[] tmpNavigation = tagStr.Split('#');
          for (int i = 0; i < tmpNavigation.Length; i++) {
            curVal = tmpNavigation[i];
            if (i == 0) {
              // An unknown group key returns at once, so no nodes are selected.
              if (leftNavigatorUltraExplorerBar.Groups.Exists(curVal)) {
                leftNavigatorUltraExplorerBar.Focus();
                try {
                  // Selection failures are ignored, and the group is still made active.
                  leftNavigatorUltraExplorerBar.Groups[curVal].Selected = true;
                }
                catch (Exception) { }

                leftNavigatorUltraExplorerBar.ActiveGroup = leftNavigatorUltraExplorerBar.Groups[curVal];

                if (leftNavigatorUltraExplorerBar.Groups[curVal].Container.Controls.Count > 0) {
                  curTree = leftNavigatorUltraExplorerBar.Groups[curVal].Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
                }

                if (curTree != null) {
                  curTree.Focus();
                }
              }
              else {
                return;
              }
            }
            else {
              // Each node is looked up by key. A missing key ends the walk early.
              curNode = curTree.GetNodeByKey(curVal);
              if (curNode != null) {
                if (curNode.Parent != null) {
                  // The parent is expanded so the selected node can be brought into view.
                  curNode.Parent.Expanded = true;
                }
                curNode.Selected = true;
                curNode.BringIntoView();
              }
              else {
                return;
              }
            }
          }
        }

        // Focus goes back to the management panel once the tree is in sync.
        managementPanel.Select();

        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Shuts down helper programs and stops both file watchers before clearing the holders, so no
    /// change events arrive during teardown. The watcher handlers are detached afterward.
    /// </summary>
    public void Clear() {

      ClearSatelitePrograms();

      customViewsWatcher.watcher.EnableRaisingEvents = false;
      rwAlertForCompanyAnalysisWatcher.watcher.EnableRaisingEvents = false;

      foreach (Control ctrl in holdersPadPanel.Controls) {
        if (ctrl is BaseHolderControl) {
          ((BaseHolderControl) ctrl).Clear();
        }
      }
      
      customViewsWatcher.watcher.Created -= OnCustomViewsChanged;
      customViewsWatcher.watcher.Deleted -= OnCustomViewsDeleted;
      customViewsWatcher.watcher.Renamed -= OnCustomViewsRenamed;

      rwAlertForCompanyAnalysisWatcher.watcher.Created -= OnRWAlertChanged;
      rwAlertForCompanyAnalysisWatcher.watcher.Changed -= OnRWAlertChanged;

    }

    /// <summary>
    /// The market monitor and SolbeTix get WM_CLOSE posted to their main windows; other live
    /// helpers are killed. An error on one entry is swallowed so the loop continues, and the table
    /// is emptied at the end.
    /// </summary>
    public void ClearSatelitePrograms() {
      foreach (string key in CommonFunctions.SatelitePrograms.Keys) {
        try {
          Process pr = (Process)CommonFunctions.SatelitePrograms[key];
          if (pr != null && !pr.HasExited) {
            if (key == "LANSARO51MarketMonitor" || key == "SolbeTix") {
              try {
 
                HandleRef handle = new HandleRef(pr, pr.MainWindowHandle);
                // PostMessage does not wait for the window to close. Kill is used only when this
                // throws a Win32Exception.
                PlatformInvokeUSER32.PostMessage(handle, PlatformInvokeUSER32.WM_CLOSE,
                  IntPtr.Zero, IntPtr.Zero);
              } catch (Win32Exception ex) {
                pr.Kill();
                CommonFunctions.ExceptionReport(ex, "Try Close Satelite Program: " + key);
              }
            } else {
              pr.Kill();
            }
          }
          pr = null;
        } catch(Exception ex) {
          ex = null;
        }
      }
      CommonFunctions.SatelitePrograms.Clear();
    }

    /// <summary>
    /// A missing ExportDataToExcel tool is ignored.
    /// </summary>
    public void SetAbillityOfExportToExcel(bool value) {
      int index = mainUltraToolbarsManager.Tools.IndexOf("ExportDataToExcel");
      if (index != -1) {
        ((Infragistics.Win.UltraWinToolbars.ButtonTool)mainUltraToolbarsManager.Tools.GetItem(index)).SharedProps.Enabled = value;
      }
    }

    #endregion Methods 
  }
}
