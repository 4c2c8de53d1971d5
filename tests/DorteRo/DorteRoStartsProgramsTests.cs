using System;
using System.IO;
using DorteRo.Constants;
using DorteRo.commonManagement;
using Xunit;

namespace Tests.DorteRo
{
    // What DorteRo prepares for the programs it starts.
    public class DorteRoStartsProgramsTests
    {
        [Fact]
        public void SharingAreaInitialisedAtStartHoldsTheFoldersSolbeTixOpensThere()
        {
            // DorteRo's start (Program) initialises the sharing area of the options from the user's
            // installed folders; SolbeTix, started with that area, opens its databases, imports,
            // custom variables, lists and pitch books in these folders of it.
            string root = Path.Combine(Path.GetTempPath(), "dortero_starts_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            foreach (string folder in new string[] { "BELRIVEX_UserData", "PSImport", "DorveraPitchBooks", "ZRSReport", "Ports", "Inputs", "PAReport" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
            }
            File.WriteAllText(Path.Combine(root, "Ports", "list.txt"), "ALPH\n");
            string shared = Path.Combine(root, "Shared");
            Directory.CreateDirectory(shared);

            CommonFunctions.InitSharedDirectory(shared);

            foreach (string folder in new string[] { "SharedPortfolioMonitorData", "SharedLansaroPitchBooks", "PSImport", "Inputs", "Ports" })
            {
                Assert.True(Directory.Exists(Path.Combine(shared, folder)), folder);
            }
            Assert.True(File.Exists(Path.Combine(shared, "Ports", "list.txt")));
        }
    }
}
