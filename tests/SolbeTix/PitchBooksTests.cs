/*
 * Exercises the pitch book, report and chart book managers on hand-built DataSets and XML, each
 * test first pointing ConstantsHolder.userRootDir at a fresh scratch folder. Most cases use names
 * containing &, < or quotes, which must survive being written into XML and read back. Another case
 * is a book that lists one report twice: AddUpdateReportPitchBook must refuse it and leave the
 * stored book unchanged. The chart book test writes pitchBookDataBase.xml with its schema and has
 * ZRSChartBookDBInformation load it through the local pitch book path, with the other two paths
 * emptied.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Management;
using Xunit;

namespace Tests.SolbeTix
{
    // Pitch books, report descriptions and chart books as the report and pitch book libraries
    // keep them: data sets and files in a scratch folder.
    public class PitchBooksTests
    {
        /// <summary>
        /// Makes a unique folder with a Temp subfolder and sets it as the user root; it is returned
        /// with a trailing separator, which the chart book test trims off again before using it as
        /// a pitch book path.
        /// </summary>
        static string Scratch()
        {
            string dir = Path.Combine(Path.GetTempPath(), "solbetix_pb_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Temp"));
            // The managers log their errors to userRootDir\Temp.
            ConstantsHolder.userRootDir = dir;
            return dir + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Builds the ReportPitchBook XML that AddUpdateReportPitchBook takes, one Item per guid in
        /// the given order and ItemsCount set to the number of guids: Book("Growth", "R1", "R2")
        /// gives ItemsCount 2 and items "R R1" and "R R2". Names are inserted unescaped, so callers
        /// pass names without markup characters.
        /// </summary>
        static string Book(string name, params string[] reportGuids)
        {
            string items = string.Empty;
            foreach (string guid in reportGuids)
            {
                items += "<Item><ReportName>R " + guid + "</ReportName><ReportGuid>" + guid + "</ReportGuid><ReportShareLevel>User</ReportShareLevel><ShortDescription>EMPTY</ShortDescription></Item>";
            }
            return "<ReportPitchBook><Name>" + name + "</Name><Description>D</Description><Items><ItemsCount>" + reportGuids.Length + "</ItemsCount>" + items + "</Items></ReportPitchBook>";
        }

        [Fact]
        public void CopyingABookWhoseNameHasAnAmpersandGetsAWellFormedDescription()
        {
            Scratch();
            DataSet set = new DataSet();
            DataTable books = set.Tables.Add("ListReportBooks");
            foreach (string column in new[] { "ReportBookGuid", "Name", "Description", "GroupGuid" })
            {
                books.Columns.Add(column);
            }
            // Book B1 in group G1 has an ampersand in both its name and its description;
            // CreateDescription looks it up by these two guids.
            books.Rows.Add("B1", "P&L", "Income & costs", "G1");
            DataTable items = set.Tables.Add("ReportBookContext");
            items.Columns.Add("ReportBookGuid");
            items.Columns.Add("ReportOrder", typeof(long));
            foreach (string column in new[] { "ReportName", "ReportGuid", "ReportShareLevel", "ShortReportDescription" })
            {
                items.Columns.Add(column);
            }
            // The short description column holds an XML fragment rather than plain text.
            items.Rows.Add("B1", 1L, "R1", "R1", "User", "<ShortDescription>EMPTY</ShortDescription>");

            string title = null, description = null;
            bool userLevel = false;
            DataRow[] rows;
            // title and description start null and are filled by reference; LoadXml below only
            // succeeds if the ampersands were escaped.
            ReportPitchBooksManagement.CreateDescription(ref title, ref description, "G1", "B1", set, ref userLevel, out rows);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(description);
            // InnerText unescapes, so "P&L" comes back only if it was written as an entity.
            Assert.Equal("P&L", doc.SelectSingleNode("ReportPitchBook/Name").InnerText);
            Assert.Equal("Income & costs", doc.SelectSingleNode("ReportPitchBook/Description").InnerText);
        }

        [Fact]
        public void ABookListingAReportTwiceIsRefusedAndKeepsItsReports()
        {
            string dir = Scratch();
            DataSet set = new DataSet();
            // The manager is built with null; the Find on ListReportBooks below relies on the
            // table and its key that this load leaves in the set.
            ReportPitchBookDBManager manager = new ReportPitchBookDBManager(null);
            manager.DoLoad(dir, set, "U");
            Assert.True(manager.AddUpdateReportPitchBook("General", "B1", Book("Growth", "R1", "R2"), set));
            Assert.True(manager.DoSave(dir, set, "U"));

            // R3 appears twice, so the update is refused; the asserts below check that neither
            // B1's name nor its item list changed.
            Assert.False(manager.AddUpdateReportPitchBook("General", "B1", Book("Renamed", "R3", "R3"), set));
            Assert.Equal("Growth", set.Tables["ListReportBooks"].Rows.Find("B1")["Name"]);
            DataRow[] rows = set.Tables["ReportBookContext"].Select("ReportBookGuid = 'B1'", "ReportOrder ASC");
            // Items are read in ReportOrder, so the R1, R2 order from the first save is checked as
            // well.
            Assert.Equal(new[] { "R1", "R2" }, Array.ConvertAll(rows, r => (string)r["ReportGuid"]));

            // The next book saved in the library reaches the file.
            Assert.True(manager.AddUpdateReportPitchBook("General", "B2", Book("Value", "R4"), set));
            Assert.True(manager.DoSave(dir, set, "U"));
            manager.DoLoad(dir, set, "U");
            // Assert.Single also fails if B2's one item was stored twice.
            Assert.Single(set.Tables["ReportBookContext"].Select("ReportBookGuid = 'B2'"));
        }

        [Fact]
        public void AReportWithoutDescriptionIsReadWithItsClassAndSettings()
        {
            Scratch();
            DataSet set = new DataSet();
            DataTable reports = set.Tables.Add("ListOfReportsView");
            foreach (string column in new[] { "ReportGuid", "ReportName", "ReportDescription", "ReportClassGuid", "ReportClassName", "ReportSettings", "ReportTitle" })
            {
                reports.Columns.Add(column);
            }
            // ReportDescription and ReportTitle are DBNull, the case under test; the class and
            // settings columns come after the description.
            reports.Rows.Add("R1", "Growth", DBNull.Value, "C1", "Characteristic Snapshot", "<S/>", DBNull.Value);
            PortfolioReportDBManager manager = new PortfolioReportDBManager(null);

            // The class and settings come after the description; a copy of the report needs them.
            Assert.Equal("<S/>", manager.GetReportDescriptionByName("Growth", set).reportSettings);
            // The same row is looked up by guid as well as by name; both lookups must read past
            // the null description.
            Assert.Equal("Characteristic Snapshot", manager.GetReportDescriptionByGuid("R1", set).reportClassName);
            // The static library lookup takes a share level, here "User", and must also yield the
            // class guid.
            Assert.Equal("C1", ReportLibrary.GetReportDataDescription("R1", set, "User").reportClassGuid);
        }

        [Fact]
        public void CloneKeepsAReportNameWithALessThanSign()
        {
            Scratch();
            // Only guid, name and description are set; the name has a bare < and the description
            // an &.
            BELRIVEXReportDescription report = new BELRIVEXReportDescription();
            report.reportGuid = "R1";
            report.reportName = "Small < Large";
            report.reportDescription = "Q1 & Q2";

            // Clone reports through wasSuccessfulyRecreated whether the copy was rebuilt; the
            // asserts require true and all three fields unchanged.
            BELRIVEXReportDescription copy = report.Clone();
            Assert.True(copy.wasSuccessfulyRecreated);
            Assert.Equal("Small < Large", copy.reportName);
            Assert.Equal("Q1 & Q2", copy.reportDescription);
            Assert.Equal("R1", copy.reportGuid);
        }

        [Fact]
        public void AChartBookWhoseNameHasAnAmpersandIsFoundForPrinting()
        {
            string dir = Scratch();
            DataSet set = new DataSet();
            DataTable books = set.Tables.Add("ListOfChartBooks");
            books.Columns.Add("Title");
            books.Columns.Add("Orientation");
            books.Columns.Add("ChartPerPage", typeof(int));
            books.Columns.Add("SubIndex", typeof(long));
            books.Columns.Add("IndexCB", typeof(long));
            books.Columns.Add("Description");
            // One book: title P&L, two charts per page, SubIndex 3 and IndexCB 7.
            books.Rows.Add("P&L", "Portrait", 2, 3L, 7L, "D");
            // A table named after the book's SubIndex and IndexCB, 3_7, holding one chart index.
            set.Tables.Add("3_7").Columns.Add("Index", typeof(int));
            set.Tables["3_7"].Rows.Add(1);
            // WriteSchema keeps the column types, such as the long indexes, when the file is read
            // back.
            set.WriteXml(Path.Combine(dir, "pitchBookDataBase.xml"), XmlWriteMode.WriteSchema);
            // Only the local path is set; the other two are empty, so the single book can only
            // come from this file.
            ConstantsHolder.pathToLocalZrsPitchBooks = dir.TrimEnd(Path.DirectorySeparatorChar);
            ConstantsHolder.pathToDorveraZrsPitchBooks = string.Empty;
            ConstantsHolder.pathToSharedZrsPitchBooks = string.Empty;
            ZRSChartBookDBInformation information = new ZRSChartBookDBInformation();
            information.Load(true);

            // The report's print menu lists the book as "P&L (U)" and hands back "PitchBook_P&L (U)".
            Assert.Equal("P&L (U)", information.ExtractOnlyListOfPitchBooksNames()[0]);
            // From "PitchBook_P&L (U)" the expected result is "PITCHBOOK_P&L", then U from the
            // parentheses, then SubIndex 3 and IndexCB 7, joined with semicolons.
            Assert.Equal("PITCHBOOK_P&L;U;3;7", information.ConvertNameToPitchBookFullInfo("PitchBook_P&L (U)"));
        }
    }
}
