/*
 * Installer custom action: creating it ends every running process named WelvaNia, and after commit
 * it starts CommonRules.exe with the argument Install. Install only defers to the base class, and
 * the Committed handler it wires up is empty. Errors from both actions are swallowed, so setup
 * continues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Security.Permissions;

namespace LaunchZRS
{
    [RunInstaller(true)]
    public class LaunchZRS : System.Configuration.Install.Installer
    {
        private IContainer components;

        public LaunchZRS()
        {
            InitializeComponent();
            // Runs whenever the installer object is created, before Install or Commit are called.
            KillAllImageOfApplication();
        }

        [SecurityPermissionAttribute(SecurityAction.Demand)]
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
        }


        /// <summary>
        /// 根据进程名杀死所有进程
        /// </summary>
        public static void KillAllImageOfApplication()
        {
            string processNameImage = "WelvaNia";

            try
            {
                // The catch sits outside the loop, so one failed Kill leaves the remaining
                // processes running.
                foreach (Process process in Process.GetProcessesByName(processNameImage))
                {
                    process.Kill();
                }
            }
            catch (Win32Exception) { }
        }
        [SecurityPermissionAttribute(SecurityAction.Demand)]
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
            string ZRS_ROOT = null;
            string commonRulesPath = null;
            StringDictionary parameters = Context.Parameters;
            // Without TARGETDIR, nothing is launched.
            if (parameters.ContainsKey("TARGETDIR"))
            {
                ZRS_ROOT = parameters["TARGETDIR"];

                try
                {
                    // GetDirectoryName drops the last path segment: C:\Apps\ZRS\ gives
                    // C:\Apps\ZRS\ZRS51\CommonRules.exe, while C:\Apps\ZRS gives
                    // C:\Apps\ZRS51\CommonRules.exe.
                    commonRulesPath = Path.GetDirectoryName(ZRS_ROOT) + @"\ZRS51\CommonRules.exe";
                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.FileName = commonRulesPath;
                    processStartInfo.Arguments = @"Install";
                    Process myprocess = new Process();
                    myprocess.StartInfo = processStartInfo;
                    // Returns without waiting for the process to exit; any start failure is
                    // ignored.
                    myprocess.Start();
                }
                catch (Exception)
                {

                }
            }
        }
        [SecurityPermissionAttribute(SecurityAction.Demand)]
        private void LaunchZRS_Committed(object sender, InstallEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Committed += new InstallEventHandler(this.LaunchZRS_Committed);
        }
    }
}
