/*
 * Runs monitor jobs end to end. Some tests start the program under mono in a scratch install tree
 * against a local data server and check the files it leaves. Others build its forms and controls
 * on STA threads and drive them with WinForms timers, because ShowDialog blocks its thread until
 * the dialog closes. Each UI test keeps any exception from its thread, asserts it is null after a
 * bounded Join, and marks the thread background so a stuck dialog cannot hold the process. Private
 * members are reached through reflection where the forms expose no other way in.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SolbeTix.GUI;
using Xunit;

namespace Tests.SolbeTix
{
    // Jobs of the portfolio monitor run as its users run them: the program started as DorteRo starts it
    // in a scratch install tree, or its dialogs shown as its main window shows them.
    public class SolbeTixJobsTests
    {
        // As in the program, the test's thread uses WinForms first: under Mono it keeps the synchronization
        // context of later forms (the dialogs' own threads below end).
        public SolbeTixJobsTests()
        {
            // Only the creation matters; the object is not kept.
            new WindowsFormsSynchronizationContext();
        }

        /// <summary>
        /// Builds the same folder layout and program copy as the navigation sync test and returns
        /// its root.
        /// </summary>
        static string MakeInstallTree()
        {
            string root = Path.Combine(Path.GetTempPath(), "solbetix_jobs_" + Guid.NewGuid().ToString("N"));
            foreach (string name in new[] { "SolbeTix", "Temp", "BELRIVEX_UserData", "BELRIVEX_DorveraData", "DorveraPitchBooks", "LocalPitchBooks", "PSImport", "Inputs", "home",
                "shared/SharedPortfolioMonitorData", "shared/PSImport", "shared/Ports" })
            {
                Directory.CreateDirectory(Path.Combine(root, name));
            }
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(root, "SolbeTix", Path.GetFileName(file)), true);
            }
            return root;
        }

        // The program's settings and FileSend.ini point at the data server stand-in on 127.0.0.1:8089;
        // the scratch copies point at one started on a free port.
        static global::DataServer.Server StartDataServer(string root)
        {
            // Binding port 0 lets the OS choose a free loopback port, which is released for the
            // data server to take.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Both files are rewritten, so the program and FileSend reach the same server.
            foreach (string name in new[] { "SolbeTix.exe.config", "FileSend.ini" })
            {
                string path = Path.Combine(root, "SolbeTix", name);
                File.WriteAllText(path, File.ReadAllText(path).Replace("127.0.0.1:8089", "127.0.0.1:" + port));
            }
            // The server accepts demo/demo, the credentials Run passes to the program.
            global::DataServer.Server server = new global::DataServer.Server(Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "state"), "demo", "demo", null, null);
            server.Start(port);
            return server;
        }

        static void Run(string root, string task)
        {
            // Only the task argument changes between runs. The fourth argument is the scratch
            // shared library.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "SolbeTix.exe 12345 demo demo \"" + Path.Combine(root, "shared") + "\" false single false \"" + task + "\" 2026-01-01");
            psi.WorkingDirectory = Path.Combine(root, "SolbeTix");
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
            using (Process process = Process.Start(psi))
            {
                // Fails the test if the program runs longer than 90 seconds.
                Assert.True(process.WaitForExit(90000));
            }
        }

        [Fact]
        public void UploadOfTheSharedAccountsHandsTheirZipToFileSend()
        {
            string root = MakeInstallTree();
            string file = Path.Combine(root, "shared", "PSImport", "acc.csv");
            File.WriteAllText(file, "DateOfSnapShot,GroupName,SubGroupName,PortfolioCode,Ticker,SecurityName,Shares,Price\n" +
                "2026-11-30,HOUSE,SMITH,ACC1,ALPH,ALPHA INSTRUMENTS,100,40\n");
            // Only stocks of the universe DorteRo writes before it starts the monitor are uploaded.
            System.Data.DataSet universes = new System.Data.DataSet("MainDataSet");
            // A one-ticker FullTickerList in a data set named MainDataSet. WriteSchema puts the
            // schema in the file, so reading it back gives the same table and columns.
            System.Data.DataTable full = universes.Tables.Add("FullTickerList");
            full.Columns.Add("Ticker");
            full.Columns.Add("Company");
            full.Rows.Add("ALPH", "ALPHA INSTRUMENTS");
            universes.WriteXml(Path.Combine(root, "Temp", "ZRS51UniversesPS.xml"), System.Data.XmlWriteMode.WriteSchema);
            // The sign-in rights of the data server make demo an administrator of the shared library.
            global::DataServer.Server server = StartDataServer(root);
            try
            {
                // The import must run first: it puts ACC1 into the shared library that the upload
                // then sends.
                Run(root, "import;shared;" + file);
                Run(root, "upload;shared;x");

                // FileSend is started without waiting; it logs the zip it sent and the server's answer.
                string log = Path.Combine(root, "SolbeTix", "FileSend.log");
                // FileSend runs on its own, so the test polls for its log every half second for up
                // to 30 seconds.
                DateTime until = DateTime.Now.AddSeconds(30);
                while (DateTime.Now < until && !File.Exists(log))
                {
                    Thread.Sleep(500);
                }
                Assert.True(File.Exists(log), "FileSend was not started");
                // The port differs on each run, so only the part of the line before it is matched.
                Assert.Contains(".PS -> http://127.0.0.1:", File.ReadAllText(log));
                Assert.Contains("answer: OK", File.ReadAllText(log));
                // The upload's account list in the shared Ports folder must name ACC1.
                Assert.Contains("ACC1", File.ReadAllText(Path.Combine(root, "shared", "Ports", "BELRIVEX_Upload_Accounts.txt")));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ReportsLibraryClosedAfterItWasShownLeavesTheMainWindowEnabled()
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (ReportLibrary library = new ReportLibrary())
                    using (Form host = new Form())
                    {
                        host.Show();
                        // The timer runs on this thread's message loop, which ShowDialog pumps, so
                        // it fires while the modal dialog is open.
                        System.Windows.Forms.Timer close = new System.Windows.Forms.Timer();
                        close.Interval = 500;
                        close.Tick += (sender, e) => { close.Stop(); library.Close(); };
                        close.Start();
                        library.ShowDialog(host);
                        // Lets pending messages run, so the host's re-enabling after the modal
                        // dialog ends has happened before the check.
                        Application.DoEvents();
                        Assert.True(host.Enabled);
                        // Close on a form shown with ShowDialog hides it without disposing it, so
                        // the library can be shown again.
                        Assert.False(library.IsDisposed);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the library did not close (a MessageBox is probably open)");
            Assert.Null(failure);
        }

        // The Reports Library and the Portfolios Library only hide when their user closes them; an application
        // exit or a Windows shutdown closes them, as the framework raises FormClosing for those.
        [Fact]
        public void LibrariesLetApplicationExitAndShutdownCloseThem()
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (ReportLibrary reports = new ReportLibrary())
                    using (PortfoliosLibrary portfolios = new PortfoliosLibrary())
                    {
                        foreach (Form library in new Form[] { reports, portfolios })
                        {
                            foreach (CloseReason reason in new[] { CloseReason.UserClosing, CloseReason.ApplicationExitCall, CloseReason.WindowsShutDown })
                            {
                                FormClosingEventArgs args = new FormClosingEventArgs(reason, false);
                                // OnFormClosing is protected, so reflection invokes it and the
                                // library's own override decides args.Cancel.
                                typeof(Form).GetMethod("OnFormClosing", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(library, new object[] { args });
                                // Cancel must be true for UserClosing only, so the form hides, and
                                // false for the other two reasons, so it closes.
                                Assert.True(args.Cancel == (reason == CloseReason.UserClosing), library.GetType().Name + " " + reason);
                            }
                        }
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the libraries did not come up");
            Assert.Null(failure);
        }

        // The Reports Library's list: groups (Local, Shared) hold report classes (subgroups) that hold reports.
        static void RunOnReportList(Action<global::SolbeTix.Controls.ListOfPortfolioReports> job)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (Form host = new Form())
                    {
                        global::SolbeTix.Controls.ListOfPortfolioReports list = new global::SolbeTix.Controls.ListOfPortfolioReports();
                        host.Controls.Add(list);
                        host.Show();
                        // Empties the sheet so the rows added below are numbered from 0.
                        list.fpSpread1_Sheet1.RowCount = 0;
                        foreach (string group in new[] { "Local", "Shared" })
                        {
                            // Each group row is followed by two pairs of a class row and a report
                            // row, so each group takes 1 + 2 × 2 = 5 rows: Local is rows 0 to 4
                            // and Shared is rows 5 to 9.
                            list.PrepareSpreadRowForGroup(System.Drawing.Color.LightSteelBlue, group);
                            foreach (string reportClass in new[] { "Characteristic Snapshot", "Style Analysis Report" })
                            {
                                // Each class row gets a new Guid string.
                                list.PrepareSpreadRowForSubGroup(System.Drawing.Color.Lavender, reportClass, group, Guid.NewGuid().ToString(), false);
                                list.PrepareSpreadRowForReport(System.Drawing.Color.Lavender, false);
                            }
                        }
                        job(list);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the report list did not come up");
            Assert.Null(failure);
        }

        [Fact]
        public void CollapsingTheLastReportClassOfAGroupLeavesTheNextGroupShown()
        {
            // Rows: 0 Local, 1-2 snapshot class and report, 3-4 style class and report, 5 Shared, 6-9 its classes.
            RunOnReportList(list =>
            {
                // Clicks row 3, Local's last class, in the subgroup expand column. This collapses
                // the class and hides its report row, row 4.
                list.fpSpread1_CellClick(list.fpSpread1, new FarPoint.Win.Spread.CellClickEventArgs(null, 3, list.colSubGroupExpand, 0, 0, MouseButtons.Left, false, false));
                Assert.False(list.fpSpread1_Sheet1.Rows[4].Visible);
                // Rows 5 to 9 must stay visible: the collapse must stop at the next group's row.
                for (int row = 5; row < 10; row++)
                    Assert.True(list.fpSpread1_Sheet1.Rows[row].Visible, "row " + row);
            });
        }

        [Fact]
        public void ExpandAllAfterEveryGroupWasCollapsedExpandsThem()
        {
            RunOnReportList(list =>
            {
                // Clicks column 0 of both group rows, with the last argument true, collapsing both
                // groups.
                foreach (int groupRow in new[] { 0, 5 })
                    list.fpSpread1_CellClick(list.fpSpread1, new FarPoint.Win.Spread.CellClickEventArgs(null, groupRow, 0, 0, 0, MouseButtons.Left, false, true));
                // Row 1, a class inside Local, confirms the collapse took effect.
                Assert.False(list.fpSpread1_Sheet1.Rows[1].Visible);
                // The corner "±" label.
                list.ExpandCollapseAllGroups();
                // After the expand-all call, all ten rows, groups, classes and reports, must be
                // visible again.
                for (int row = 0; row < 10; row++)
                    Assert.True(list.fpSpread1_Sheet1.Rows[row].Visible, "row " + row);
            });
        }

        // The upload's progress dialog waits for FileSend; an upload that ended before the dialog came up
        // must still close it.
        [Fact]
        public void UploadProgressClosesWhenFileSendHasAlreadyEnded()
        {
            Exception failure = null;
            bool closedByItself = false;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Starts "true", which exits at once, and waits for it, so the watched process
                    // has already ended before the dialog is shown.
                    using (Process done = Process.Start(new ProcessStartInfo("true") { UseShellExecute = false }))
                    using (FormProgressUpload progress = new FormProgressUpload())
                    {
                        done.WaitForExit();
                        progress.watch = done;
                        // The test assumes the dialog closes by itself. The 10-second timer sets
                        // this back to false if the timer has to close the dialog instead.
                        closedByItself = true;
                        System.Windows.Forms.Timer giveUp = new System.Windows.Forms.Timer();
                        giveUp.Interval = 10000;
                        giveUp.Tick += (sender, e) => { giveUp.Stop(); closedByItself = false; progress.Close(); };
                        giveUp.Start();
                        progress.ShowDialog();
                        giveUp.Stop();
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the progress dialog did not close");
            Assert.Null(failure);
            Assert.True(closedByItself);
        }

        // Import Account and New Account show the one reused library, whose Shown handler starts the job
        // and closes it (PortfoliosLibrary_Shown); the job must start on every showing, so New Account
        // right after an import opens its editor. Here: two imports, each offering its file dialog.
        [Fact]
        public void ReusedLibraryStartsItsJobOnEveryShowing()
        {
            Exception failure = null;
            int dialogs = 0;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (PortfoliosLibrary library = new PortfoliosLibrary())
                    {
                        // Makes the library's Shown handler start an import, which opens a file
                        // dialog.
                        library.startImportOnShowTime = true;
                        System.Windows.Forms.Timer close = new System.Windows.Forms.Timer();
                        close.Interval = 1000;
                        // Fires once a second. If another form is visible, it counts and closes
                        // that form; otherwise it closes the library, which ends the current
                        // ShowDialog.
                        close.Tick += (sender, e) =>
                        {
                            foreach (Form form in Application.OpenForms)
                                if (form != library && form.Visible) { dialogs++; form.Close(); return; }
                            if (library.Visible) library.Close();
                        };
                        close.Start();
                        // The same instance is shown twice. Each showing must open one file
                        // dialog, two in all.
                        library.ShowDialog();
                        library.ShowDialog();
                        close.Stop();
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the library did not close");
            Assert.Null(failure);
            Assert.Equal(2, dialogs);
        }

        // Library > View Portfolio Holdings of checked accounts (PortfoliosLibrary.DoViewPortfolio) shows the
        // aggregate without Save and Save As: saving it would store an account with no client, which the
        // navigation can not show.
        [Fact]
        public void HoldingsViewOfCheckedAccountsOffersNoSave()
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (PortfoliosLibrary library = new PortfoliosLibrary())
                    using (TickerListManager view = new TickerListManager(library))
                    {
                        // Sets the date and the consolidated state before Show, so the form comes
                        // up already in that state.
                        view.currentDateOfSnapShot = "2026-11-30";
                        view.State = TickerListManager.InternalState.viewEditConsolidate;
                        view.Show();
                        // Lets the form's load and show handlers run before the buttons are
                        // checked.
                        Application.DoEvents();
                        // Both buttons are private fields, read through reflection and checked for
                        // visibility.
                        foreach (string name in new[] { "saveButton", "buttonSaveAs" })
                            Assert.False(((Control)typeof(TickerListManager).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view)).Visible, name);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the holdings view did not come up");
            Assert.Null(failure);
        }

        // Management > Users: deleting a user whose row shows the code with the name the user list gives
        // ("U1  (Smith, Ann)") takes the user out of the users list and the admin data.
        [Fact]
        public void DeletedUserShownWithItsNameLeavesTheListsAndTheAdminData()
        {
            // A local HTTP listener stands in for the user list and answers one request with user
            // U1 and its last and first names.
            HttpListener users = new HttpListener();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            users.Prefixes.Add("http://127.0.0.1:" + port + "/");
            users.Start();
            // Not re-armed, so only the first request is answered.
            users.BeginGetContext(result =>
            {
                HttpListenerContext context = users.EndGetContext(result);
                byte[] body = System.Text.Encoding.UTF8.GetBytes("<Users><Password LastName=\"Smith\" FirstName=\"Ann\">U1</Password></Users>");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            // Gets the program's Settings.Default through reflection and points ListOfUsers at the
            // local listener, with {0} as the user placeholder. The old value is put back in the
            // finally block.
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(PortfoliosLibrary).Assembly
                .GetType("SolbeTix.Properties.Settings").GetProperty("Default").GetValue(null, null);
            object oldUrl = settings["ListOfUsers"];
            settings["ListOfUsers"] = "http://127.0.0.1:" + port + "/ListOfUsers.asp?user={0}";
            // Static credentials the user-list request is made with.
            global::SolbeTix.Constants.ConstantsHolder.userName = "demo";
            global::SolbeTix.Constants.ConstantsHolder.password = "demo";
            Exception failure = null;
            bool listed = true;
            System.Data.DataRowState state = System.Data.DataRowState.Detached;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (PortfoliosLibrary library = new PortfoliosLibrary())
                    using (global::SolbeTix.Controls.LocationUserManagement management = new global::SolbeTix.Controls.LocationUserManagement())
                    {
                        // Three admin tables, each with the same three text columns.
                        foreach (string table in new[] { "UsersRoles", "UserRights", "SupervisorRights" })
                        {
                            System.Data.DataTable t = library.dataSetPortfoliosAdmin.Tables.Add(table);
                            foreach (string column in new[] { "LansaroPassword", "Roles", "LocationName" })
                                t.Columns.Add(column);
                        }
                        // One user, U1, in the current location read from settings, so the
                        // management view lists that user.
                        System.Data.DataRow user = library.dataSetPortfoliosAdmin.Tables["UsersRoles"].Rows.Add("U1", "User", (string)settings["CurrentLocationName"]);
                        // Makes the row Unchanged. Delete then marks it Deleted, whereas deleting
                        // an Added row would detach it and the state check would fail.
                        library.dataSetPortfoliosAdmin.AcceptChanges();
                        Assert.True(management.Init());
                        // The row shows the code, two spaces, then "Last, First" in parentheses,
                        // built from the listener's answer.
                        Assert.Equal("U1  (Smith, Ann)", management.fpSpreadUsersRoles_Sheet1.Cells[0, 0].Value);
                        System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer();
                        yes.Interval = 500;
                        // Answers the first other visible form, the delete confirmation, with Yes.
                        // Setting DialogResult on a modal form closes it.
                        yes.Tick += (sender, e) =>
                        {
                            foreach (Form form in Application.OpenForms)
                                if (form != library && form.Visible) { yes.Stop(); form.DialogResult = DialogResult.Yes; return; }
                        };
                        yes.Start();
                        // Invokes the private delete handler directly through reflection, with a
                        // null sender.
                        typeof(global::SolbeTix.Controls.LocationUserManagement).GetMethod("buttonDeleteUser_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(management, new object[] { null, EventArgs.Empty });
                        ListView list = (ListView)typeof(global::SolbeTix.Controls.LocationUserManagement).GetField("listViewUsers", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(management);
                        listed = list.Items.Count != 0;
                        // The state is read before the forms are disposed.
                        state = user.RowState;
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            try
            {
                Assert.True(thread.Join(60000), "the delete did not end");
            }
            finally
            {
                // Runs even if the thread hung, so the settings and the listener do not leak into
                // later tests.
                settings["ListOfUsers"] = oldUrl;
                users.Close();
            }
            Assert.Null(failure);
            Assert.False(listed);
            Assert.Equal(System.Data.DataRowState.Deleted, state);
        }
    }
}
