/*
 * Drives startup once the splash screen closes: it signs the user in from saved credentials or
 * through a login dialog, reads monitor parameters from the command line, then either opens the
 * interactive main window or runs a headless monitor pass and exits. The outcome is held in an
 * entrance mode of -1 (not signed in), 0 (signed in) or 1 (signed in with updates available).
 * ConstantsHolder.immediatelyShutDown is shared state: each step checks it, and paths that end the
 * session set it. Directory and ini setup can end the process outright. The file also launches or
 * refocuses a tracked Pa40 satellite process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using ZBaseWrapper;
using FarPoint.Win.Spread.Chart;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using DorteRo.Constants;
using DorteRo.Properties;
using System.Runtime.InteropServices.ComTypes;

namespace DorteRo.commonGUI
{
  public partial class MainForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Runs as the splash form's close handler, so sender must be the Splash, which is later passed
    /// to CompliteInitilisation and has its TopMost cleared before the login dialog.
    /// </summary>
    public void SplashForm_FormClosed(
     object sender,
     FormClosedEventArgs e)
    {
      // A shutdown already requested elsewhere skips all sign-in and setup.
      if (ConstantsHolder.immediatelyShutDown == true)
      {
        return;
      }
      String[] args = Environment.GetCommandLineArgs();
      Splash splash = sender as Splash;
      ExecuteManager executeManager = new ExecuteManager();
      int entranceMode = -1;
      if (!AdditionalServices.Default.ItIsPublicComputer)
      {
        // Stored credentials are restored only when either the name or the password is blank after
        // trimming.
        if (Settings.Default.Password.Trim().Length == 0
                      || Settings.Default.UserName.Trim().Length == 0)
        {
          CommonFunctions.RestoreUserData();
        }
        // Auth and update checks run silently only when both values are present after the restore;
        // otherwise the mode stays -1 and the login dialog decides.
        if (Settings.Default.Password.Trim().Length != 0
                    && Settings.Default.UserName.Trim().Length != 0)
        {
          entranceMode = executeManager.CheckAuthAndUpdates(true);
        }
      }
      else
      {//Remote desktop with public computer
        // On a public computer the credentials are cleared and never restored, so the login dialog
        // is always shown unless monitor parameters are present.
        Settings.Default.Password = string.Empty;
        Settings.Default.UserName = string.Empty;
      }

      if (args.Length > 1)
      {
        // IndexOf of 0 means the argument starts with the prefix. The whole argument is lowercased
        // and then every "monitor;" is removed, so "Monitor;ABC" becomes "abc".
        if (args[1].ToLower().IndexOf("monitor;", StringComparison.OrdinalIgnoreCase) == 0)
        {
          ConstantsHolder.paramsToPortfolioMonitor = args[1].ToLower().Replace("monitor;", "");
        }
        else if (args[1].ToLower().IndexOf("autoimport.ini", StringComparison.OrdinalIgnoreCase) != -1)
        {
          // An argument that contains autoimport.ini anywhere is kept whole, but lowercased.
          ConstantsHolder.paramsToPortfolioMonitor = args[1].ToLower();
        }
      }


      // The login dialog appears only for interactive starts. When monitor or station parameters
      // exist and silent auth failed, the mode stays -1 and the application shuts down.
      if (entranceMode == -1 && ConstantsHolder.paramsToPortfolioStation == null
                 && ConstantsHolder.paramsToPortfolioMonitor == null)
      {
        splash.TopMost = false;
        LoginEx login = new LoginEx(executeManager);
        if (!ConstantsHolder.immediatelyShutDown &&
          login.ShowDialog() == System.Windows.Forms.DialogResult.OK && login.loginSuccess)
        {
          // A successful login picks mode 1 when updates exist and 0 otherwise, matching the
          // silent check.
          entranceMode = login.existUpdates ? 1 : 0;
        }
      }

      if (!ConstantsHolder.immediatelyShutDown)
      {
        switch (entranceMode)
        {
          case 0:
            {
              String password1 = Settings.Default.Password;
              String userName1 = Settings.Default.UserName;
              StatisticsManager.ClearOldStatistic();
              StatisticsManager.SetUserNameAndPassword(Settings.Default.UserName, Settings.Default.Password);
              PrepareDirectoriesAndIniFiles();
              password1 = Settings.Default.Password;
              userName1 = Settings.Default.UserName;
              break;
            }
          case 1:
            {
              StatisticsManager.SetUserNameAndPassword(Settings.Default.UserName, Settings.Default.Password);
              PrepareDirectoriesAndIniFiles();
              // The upgrade prompt is skipped for remote desktop and headless runs; those continue
              // with the current version.
              if (!AdditionalServices.Default.ItIsRemoteDesktop && ConstantsHolder.paramsToPortfolioStation == null
                && ConstantsHolder.paramsToPortfolioMonitor == null && System.Windows.Forms.MessageBox.Show("Detected new version of the system.\n Would you like to upgrade now?",
                                  "Dorvera Research System",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
              {
                // After launching the upgrader, the shutdown flag is set and the rest of startup
                // is skipped.
                StartUpgradeUtility();
                ConstantsHolder.immediatelyShutDown = true;
                return;
              }

              break;
            }
        }
        if (entranceMode >= 0)
        {
          String password1 = Settings.Default.Password;
          String userName1 = Settings.Default.UserName;
          DorteRo.commonGUI.Options.CorrectConsistencyOfCommonDirectories(false);
          // With no parameters, the full UI is built and shown. Otherwise a single data refresh
          // runs, and the statistics are saved and sent before the shutdown flag is set.
          if (ConstantsHolder.paramsToPortfolioStation == null && ConstantsHolder.paramsToPortfolioMonitor == null)
          {
            password1 = Settings.Default.Password;
            userName1 = Settings.Default.UserName;
            CompliteInitilisation(splash);
            CommonFunctions.SetRightEnvironment(this.mainUltraToolbarsManager, this);
            if (showOnSplashClose)
            {
              Show();
              password1 = Settings.Default.Password;
              userName1 = Settings.Default.UserName;
            }
          }
          else
          {
            RefreshUniverseData();
            if (ConstantsHolder.paramsToPortfolioMonitor != null)
            {
              StartSolbeTix(true);
            }
            this.notifyIconZRS.Visible = false;
            StatisticsManager.Save();
            this.executeManager.SendStatisticInformationToWebServer();
            StatisticsManager.SavePerformance();
            CommonFunctions.SendDataOnLogOut();
            ConstantsHolder.immediatelyShutDown = true;
          }
        }
        else
        {
          // Login failed or was cancelled, so WelvaNia instances are stopped and the
          // application shuts down.
          CommonFunctions.KillAllImageOfApplication("WelvaNia");
          ConstantsHolder.immediatelyShutDown = true;
        }
      }
    }
    /// <summary>
    /// For remote desktop sessions, shared directories that fail the access test end the process
    /// immediately after the message, so UpdateInitFiles never runs.
    /// </summary>
    private void PrepareDirectoriesAndIniFiles()
    {
      CommonFunctions.InitCommonDirectories();
      if (AdditionalServices.Default.AllowRemoteDesktop && AdditionalServices.Default.ItIsRemoteDesktop
        && !CommonFunctions.TestCommonDirectories())
      {
        MessageBox.Show("User does not have right access privileges for all <Shared Directories>.", "Dorvera Research System",
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        Process proc = Process.GetCurrentProcess();
        proc.Kill();
      }

      UpdateInitFiles();
    }

    /// <summary>
    /// WelvaNia instances are stopped, with a 100 ms pause, and temp files are cleared before the
    /// upgrader starts. It gets the current environment setting as its only argument.
    /// </summary>
    private static void StartUpgradeUtility()
    {
      CommonFunctions.KillAllImageOfApplication("WelvaNia");
      Thread.Sleep(100);
      CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.All);
      String exeNm = ConstantsHolder.commandDir + "//" + "UpgUtility.exe";
      ProcessStartInfo exercise = new ProcessStartInfo(exeNm);
      Process process = new Process();
      exercise.Arguments = Settings.Default.TEnvironment.ToString();
      exercise.Verb = "open";
      process.StartInfo = exercise;
      process.Start();
    }

    /// <summary>
    /// One Pa40 process is tracked in SatelitePrograms. An entry whose process has exited is
    /// removed so a new one is started. A live one is restored if minimized and brought to the
    /// front instead of launching a second copy.
    /// </summary>
    private void StartPortfolioAnalitics()
    {
      StatisticsManager.SetActionStatistics("Portfolio Analytics", "MRK");
      Process currentProccses = null;
      if (CommonFunctions.SatelitePrograms.ContainsKey("Pa40"))
      {
        currentProccses = (Process)CommonFunctions.SatelitePrograms["Pa40"];
        if (currentProccses != null && currentProccses.HasExited == true)
        {
          currentProccses = null;
          CommonFunctions.SatelitePrograms.Remove("Pa40");
        }
      }
      if (currentProccses == null)
      {
        try
        {
          String exeNm = ConstantsHolder.commandDir + "//" + "Pa40.exe";
          ProcessStartInfo exercise = new ProcessStartInfo(exeNm);
          exercise.UseShellExecute = true;
          Process process = new Process();
          // The watch list of the first control in the management panel is passed as the argument.
          // If that control is not a BaseContextControl, the cast throws and the general handler
          // shows the message.
          BaseControls.BaseContextControl currentControl = (BaseControls.BaseContextControl)this.managementPanel.Controls[0];
          exercise.Arguments = currentControl.context.watchList;
          exercise.Verb = "open";
          process.StartInfo = exercise;

          process.Start();
          CommonFunctions.SatelitePrograms.Add("Pa40", process);
        }
        catch (Win32Exception win32Ex)
        {
          MessageBox.Show(win32Ex.Message + " ErrorCode: " + win32Ex.NativeErrorCode.ToString() + ".");
        }
        catch (Exception error)
        {
          MessageBox.Show(error.Message + "./n/r " + error.ToString() + ".");
        }
      }
      else
      {
        if (PlatformInvokeUSER32.IsIconic(currentProccses.MainWindowHandle))
        {
          PlatformInvokeUSER32.WINDOWPLACEMENT place = new PlatformInvokeUSER32.WINDOWPLACEMENT();
          // WINDOWPLACEMENT.length must hold the struct size before SetWindowPlacement uses it.
          place.length = Marshal.SizeOf(typeof(
                   PlatformInvokeUSER32.WINDOWPLACEMENT));
          place.showCmd = 3;
          PlatformInvokeUSER32.SetWindowPlacement(currentProccses.MainWindowHandle, ref place);
        }
        PlatformInvokeUSER32.SetForegroundWindow(currentProccses.MainWindowHandle);
      }

    }
    /// <summary>
    /// When the ini update reports failure, the process is killed at once rather than continuing
    /// with stale files.
    /// </summary>
    public void UpdateInitFiles()
    {
      if (!CommonFunctions.UpdateIniFiles(Settings.Default.UserName, Settings.Default.Password, null))
      {
        Process proc = Process.GetCurrentProcess();
        proc.Kill();
      }
    }

    /// <summary>
    /// Frees designer-created components only on explicit disposal, then lets the base form release
    /// its handle.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
