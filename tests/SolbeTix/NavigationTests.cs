/*
 * Tests the navigation code: the XML form of a navigation element, the side navigation built from
 * a navigation DataSet, the index map built from the library's index rows, and a full program run
 * that syncs users into the shared admin database. The UI tests build WinForms controls on their
 * own STA thread. Each stores any exception from that thread and asserts it is null after Join, so
 * a failure inside the thread still fails the test. The sync test builds a scratch install tree
 * and points the program's config at a data server and an HTTP user list on free loopback ports.
 * It runs the program under mono, then reads the SQLite file the program wrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using SolbeTix.Navigation;
using Xunit;

namespace Tests.SolbeTix
{
    // The navigation element's saved form, the side navigation built from it, and the shared library's
    // user sync against the data server stand-in.
    public class NavigationTests
    {
        /// <summary>
        /// Sets only the four fields the tests need. The element's ToString is its XML form, used
        /// both for the round trip and to build a navigation document by concatenation.
        /// </summary>
        static NavigationElement Element(string ind, string path, string name, bool hidden)
        {
            NavigationElement element = new NavigationElement();
            element.Index = ind;
            element.SynchronizationPath = path;
            element.DisplayName = name;
            element.HideForNavigation = hidden;
            return element;
        }

        [Fact]
        public void SavedElementWithQuoteAndBracketInItsNamesReadsBack()
        {
            // The names mix a double quote, angle brackets and an ampersand, all of which XML must
            // escape. Written raw, LoadXml would throw or the names read back would differ.
            NavigationElement element = Element("001", "000#001", "Growth \"Core\" <US> & Co", false);
            element.GroupName = "Style <A> \"B\"";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(element.ToString());
            // Reads the element back from the parsed root node, the reverse of ToString.
            NavigationElement read = new NavigationElement(doc.DocumentElement, null);
            Assert.Equal("Growth \"Core\" <US> & Co", read.DisplayName);
            Assert.Equal("Style <A> \"B\"", read.GroupName);
        }

        [Fact]
        public void ChildrenOfAHiddenSiblingAreLeftOutOfTheSideNavigation()
        {
            // An exception on the worker thread would not fail the test by itself, so it is kept
            // here and checked after Join.
            Exception failure = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try
                {
                    // Group, a shown entry, a hidden entry with a child, and another shown entry.
                    string xml = "<navigation>" + Element("000", "000", "Group", false) + Element("001", "000#001", "Shown", false)
                        + Element("002", "000#002", "Hidden", true) + Element("003", "000#002#003", "Child of hidden", false)
                        + Element("004", "000#004", "Shown too", false) + "</navigation>";
                    // Sets navigationDoc directly instead of loading a file, so the side
                    // navigation is built from just these five rows. ReadXml infers the table and
                    // its columns from the elements' XML.
                    NavigationManagement navigation = new NavigationManagement();
                    navigation.navigationDoc = new DataSet();
                    navigation.navigationDoc.ReadXml(new StringReader(xml));
                    using (UltraExplorerBar bar = new UltraExplorerBar())
                    {
                        navigation.CreateSideNavigation(bar, null, false, false, false, false);
                        // The first group's tree has the "Group" node at its root and the
                        // level-one entries as its children. The cast assumes the tree is the
                        // group container's first control.
                        UltraTreeNode group = ((UltraTree)bar.Groups[0].Container.Controls[0]).Nodes[0];
                        List<string> names = new List<string>();
                        foreach (UltraTreeNode node in group.Nodes)
                        {
                            // Records each entry as name/child count, so "Shown/0" means the entry
                            // is present and has no children.
                            names.Add(node.Text + "/" + node.Nodes.Count);
                        }
                        // Entry 002 is hidden and must be gone. Its child, with path 000#002#003,
                        // must neither move up into the group nor attach to a neighbour.
                        Assert.Equal(new[] { "Shown/0", "Shown too/0" }, names.ToArray());
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            // WinForms controls such as the explorer bar and tree need a single-threaded
            // apartment.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            Assert.Null(failure);
        }

        // The index map (CreateIndexesSideNavigation): each level-0 index of the library's IndexesDescription
        // is a group, left and right in turn, holding the indexes under it.
        [Fact]
        public void IndexesSideNavigationShowsTheIndexesOfTheLibrary()
        {
            Exception failure = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try
                {
                    // The navigation call receives only the two bars, so the index rows reach it
                    // through the library form created here, which owns IndexesDescription.
                    using (global::SolbeTix.GUI.PortfoliosLibrary library = new global::SolbeTix.GUI.PortfoliosLibrary())
                    using (UltraExplorerBar left = new UltraExplorerBar())
                    using (UltraExplorerBar right = new UltraExplorerBar())
                    {
                        // Each triple is ID, Level and Name. There are two level-0 indexes, each
                        // followed by one level-1 index, so Broad with S&P 500 goes left and
                        // Sectors with Energy goes right.
                        foreach (string[] index in new[] { new[] { "1", "0", "Broad" }, new[] { "2", "1", "S&P 500" }, new[] { "3", "0", "Sectors" }, new[] { "4", "1", "Energy" } })
                        {
                            DataRow row = library.IndexesDescription.NewRow();
                            row["ID"] = int.Parse(index[0]);
                            row["Level"] = index[1];
                            row["Name"] = index[2];
                            library.IndexesDescription.Rows.Add(row);
                        }
                        // Must run after the rows are added, since the groups are built from
                        // whatever IndexesDescription holds at this point.
                        new NavigationManagement().CreateIndexesSideNavigation(left, right);
                        Assert.Equal("Broad", left.Groups[0].Text);
                        Assert.Equal("S&P 500", ((UltraTree)left.Groups[0].Container.Controls[0]).Nodes[0].Text);
                        Assert.Equal("Sectors", right.Groups[0].Text);
                        Assert.Equal("Energy", ((UltraTree)right.Groups[0].Container.Controls[0]).Nodes[0].Text);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            Assert.Null(failure);
        }

        /// <summary>
        /// Binding port 0 lets the OS choose a free loopback port. The port is read and released
        /// for the caller to bind.
        /// </summary>
        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // The shared library's user list (users/ListOfUsers.asp): the user code followed by the name.
        static void Answer(IAsyncResult result)
        {
            // The listener travels as the async state, so this callback can both finish this
            // request and queue the next one.
            HttpListener users = (HttpListener)result.AsyncState;
            try
            {
                HttpListenerContext context = users.EndGetContext(result);
                // Re-arms before answering, so every request from the program gets an answer. Once
                // the listener is closed, EndGetContext throws and the empty catch ends the chain.
                users.BeginGetContext(Answer, users);
                // Every request gets the same one-user list: the text "demo (demo)", marked
                // admin="Y".
                byte[] body = System.Text.Encoding.UTF8.GetBytes("<Users><Password admin=\"Y\">demo (demo)</Password></Users>");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }

        [Fact]
        public void SharedLibrarySyncKeepsTheUsersTheServerLists()
        {
            // The user list answers the user as "demo (demo)"; the library stores the bare "demo".
            string root = Path.Combine(Path.GetTempPath(), "solbetix_nav_" + Guid.NewGuid().ToString("N"));
            // Creates the scratch install tree: the program folder, its working folders, a home
            // folder, and a shared library with data, import and ports folders.
            foreach (string name in new[] { "SolbeTix", "Temp", "BELRIVEX_UserData", "BELRIVEX_DorveraData", "DorveraPitchBooks", "LocalPitchBooks", "PSImport", "Inputs", "home",
                "shared/SharedPortfolioMonitorData", "shared/PSImport", "shared/Ports" })
            {
                Directory.CreateDirectory(Path.Combine(root, name));
            }
            // Copies the test output folder, which holds the built program and its config, so the
            // run uses scratch copies.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(root, "SolbeTix", Path.GetFileName(file)), true);
            }
            // One port is for the data server and one is for the user-list listener.
            int port = FreePort(), usersPort = FreePort();
            HttpListener list = new HttpListener();
            list.Prefixes.Add("http://127.0.0.1:" + usersPort + "/");
            list.Start();
            list.BeginGetContext(Answer, list);
            string config = Path.Combine(root, "SolbeTix", "SolbeTix.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1:8089/users/ListOfUsers.asp", "127.0.0.1:" + usersPort + "/users/ListOfUsers.asp")
                .Replace("127.0.0.1:8089", "127.0.0.1:" + port));
            // The data server accepts demo/demo, the credentials the program is started with, and
            // keeps its state under root/state.
            global::DataServer.Server server = new global::DataServer.Server(Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "state"), "demo", "demo", null, null);
            server.Start(port);
            try
            {
                string csv = Path.Combine(root, "shared", "PSImport", "acc.csv");
                // A one-account CSV in the shared import folder: a header and one holding of
                // account ACC1.
                File.WriteAllText(csv, "DateOfSnapShot,GroupName,SubGroupName,PortfolioCode,Ticker,SecurityName,Shares,Price\n" +
                    "2026-11-30,HOUSE,SMITH,ACC1,ALPH,ALPHA INSTRUMENTS,100,40\n");
                // The task argument "import;shared;<csv>" has the program import that file into
                // the shared library whose path is passed before it. WaitForExit depends on the
                // program exiting once the task is done.
                ProcessStartInfo psi = new ProcessStartInfo("mono", "SolbeTix.exe 12345 demo demo \"" + Path.Combine(root, "shared") + "\" false single false \"import;shared;" + csv + "\" 2026-01-01");
                psi.WorkingDirectory = Path.Combine(root, "SolbeTix");
                psi.UseShellExecute = false;
                // MONO_IOMAP=all makes Mono ignore case in paths and accept backslashes. HOME is
                // moved into the scratch tree so the run writes no settings into the real home.
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                psi.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
                using (Process process = Process.Start(psi))
                {
                    Assert.True(process.WaitForExit(90000));
                }
            }
            finally
            {
                // Both servers stop even if the run fails or times out, freeing their ports.
                server.Stop();
                list.Close();
            }
            List<string> users = new List<string>();
            // Opens the admin database the program wrote into the shared library's data folder.
            using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + Path.Combine(root, "shared", "SharedPortfolioMonitorData", "PortfoliosAdminDB.s3db")))
            {
                cn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT LansaroPassword FROM UsersRoles", cn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        users.Add(reader.GetString(0));
                    }
                }
            }
            // The listed "demo (demo)" must be stored as the bare code "demo", and only once.
            Assert.Equal(new[] { "demo" }, users.ToArray());
        }
    }
}
