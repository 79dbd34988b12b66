/*
 * Exercises EPRLibrary without the GUI: the profile XML round trip, a file-store report run and
 * its CSV read-back, paging in DataHandler.loadData, the trial object limit, and ObjectList's
 * listing order and error state. Profiles come from TestProfiles.Config, which covers one folder
 * two subfolder levels deep and has a schedule with only Wednesday's daily run enabled. Reports
 * are either produced by TestProfiles.RunReport or written directly by WritePageAndOneRow. They
 * are read back through a ReportData whose report name, and for paging its required record, are
 * set before loadData returns the filled object.
 */
using System;
using System.IO;
using System.Linq;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ProfileXmlKeepsEveryValueThroughCreateLoadAndUpdate()
        {
            // A name that replaceUmlaut changes: every path must find the same file.
            ClsXmlConfig config = TestProfiles.Config("Lib-Profile", TestProfiles.NewFolder("xml"));
            config.notification.SmtpServer = "127.0.0.1";
            config.notification.Port = "2525";
            Assert.True(XMLHandler.createProfileXML(config));

            // The file is looked up under the replaceUmlaut form of the name, yet
            // loaded.profileName must still equal the unchanged "Lib-Profile".
            string file = EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(config.profileName) + ".xml";
            ClsXmlConfig loaded = XMLHandler.loadProfileXML(file);
            Assert.Equal("Lib-Profile", loaded.profileName);
            Assert.Equal(config.resultPath, loaded.resultPath);
            Assert.Equal("File", loaded.storeSystem.configType);
            Assert.Equal(config.storeSystem.folders[0].folderPath, loaded.storeSystem.folders[0].folderPath);
            // These values trace back to TestProfiles.Config and Schedule: level 2, only
            // DailyExecute[2] true, and times kept unpadded as "9:5" and "22:30".
            Assert.Equal(2, loaded.storeSystem.folders[0].subFolderLevel);
            Assert.Equal("2525", loaded.notification.Port);
            Assert.Equal("True", loaded.schedule.ScheduleEnabled);
            Assert.Equal("REPORT", loaded.schedule.ScheduleType);
            Assert.Equal(new[] { "False", "False", "True", "False", "False", "False", "False" }, loaded.schedule.DailyExecute);
            Assert.Equal("Wednesday", loaded.schedule.DailyDay[2]);
            Assert.Equal("9:5", loaded.schedule.DailyTime[2]);
            Assert.Equal("OnDay", loaded.schedule.MonthlyType);
            Assert.Equal("Friday", loaded.schedule.MonthlyDay);
            Assert.Equal("22:30", loaded.schedule.MonthlyTime);

            loaded.description = "changed";
            loaded.schedule.WeeklyEnabled = "True";
            loaded.schedule.WeeklyTime = "7:45";
            // The update is written to the same file and read back fresh, so the changed values
            // must come from disk.
            Assert.True(XMLHandler.updateProfileXML(loaded));
            ClsXmlConfig updated = XMLHandler.loadProfileXML(file);
            Assert.Equal("changed", updated.description);
            Assert.Equal("True", updated.schedule.WeeklyEnabled);
            Assert.Equal("7:45", updated.schedule.WeeklyTime);
            // getProfileList scans the profiles folder and must include the new profile.
            Assert.Contains(EPRHelper.getProfileList(EPRConst.Profiles), c => c.profileName == "Lib-Profile");
        }

        [Fact]
        public void FileStoreRunWritesOneWarningRowPerFolderAndReadsBack()
        {
            string root = TestProfiles.NewFolder("run");
            Directory.CreateDirectory(Path.Combine(root, "a"));
            Directory.CreateDirectory(Path.Combine(root, "b", "c"));
            // With subFolderLevel 2 the listing takes root (level 0), a and b (1) and b/c (2),
            // giving four rows; too-deep sits at level 3 and is left out.
            Directory.CreateDirectory(Path.Combine(root, "b", "c", "too-deep"));
            ClsXmlConfig config = TestProfiles.Config("LibRun", root);

            string reportName = TestProfiles.RunReport(config);

            // RunReport names the report with EPRConst.EXEC_FLAG_MAN and the profile's store type,
            // and the test expects that name to end in _M_FS.
            Assert.EndsWith("_M_FS", reportName);
            string csv = config.resultPath + "\\" + reportName + "\\LibRun.csv";
            // Lines are split on \n and stripped of \r, so either line ending works, and blank
            // lines are dropped.
            string[] lines = File.ReadAllText(csv).Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray();
            // The trailer ">>>4:4" follows the four data rows, and the later load reports the same
            // 4 rows and 4 errors.
            Assert.Equal(">>>4:4", lines.Last());
            Assert.Equal(4, lines.Length - 1);
            // Column 8 is the ninth field; every listed folder produced a warning row.
            Assert.All(lines.Take(4), l => Assert.Equal("Warning", l.Split(';')[8]));
            // Column 1 holds the path, and b/c at level 2 must be among the rows.
            Assert.Contains(lines, l => l.Split(';')[1] == Path.Combine(root, "b", "c"));

            ReportData data = new ReportData();
            data.setReportName(reportName);
            string message;
            // loadData returns the ReportData to use from here on, and leaves message null on
            // success.
            data = DataHandler.loadData(data, config, config.resultPath, null, out message);
            Assert.Null(message);
            Assert.Equal(4, data.getTable().Rows.Count);
            Assert.Equal(4, data.getTableSize());
            Assert.Equal(4, data.getAmountErrors());
            Assert.StartsWith("Unable to read permissions", (string)data.getTable().Rows[0][DataHandler.TABLE_COL_USER]);
        }

        [Fact]
        public void FileReportPagesFollowOnWithoutRepeatingOrLosingALine()
        {
            ClsXmlConfig config = TestProfiles.Config("LibPages", TestProfiles.NewFolder("pages"));
            string reportName = TestProfiles.WritePageAndOneRow(config);
            // One row more than a page, so the second page holds exactly one row.
            int rows = new ReportData().getPageSize() + 1;

            ReportData data = new ReportData();
            data.setReportName(reportName);
            string message;
            // With page size P there are P+1 rows: start 0 loads P rows, and start P loads min(1,
            // P) = 1, which is the last row.
            foreach (int start in new[] { 0, rows - 1 })
            {
                // the report view asks for each page from the row index it shows first
                data.setRequiredRecord(start);
                data = DataHandler.loadData(data, config, config.resultPath, null, out message);
                Assert.Null(message);
                Assert.Equal(rows, data.getTableSize());
                Assert.Equal(Math.Min(rows - start, data.getPageSize()), data.getTable().Rows.Count);
                // Row index i must hold "/p" + (i+1), so nothing is repeated or skipped at the
                // page boundary.
                Assert.Equal("/p" + (start + 1), data.getRow(start)[0]);
            }
        }

        [Fact]
        public void TrialModeStopsTheListAtTheTrialLimit()
        {
            // With no license file the library is in trial mode, with a limit of 100.
            Assert.False(File.Exists(EPRLicenseHelper.getLicPath()));
            Assert.Equal(100, EPRLicenseHelper.getLimitNumber());
            Assert.StartsWith("Trialmode: Limited to 100 objects", EPRLicenseHelper.getLicString());

            string root = TestProfiles.NewFolder("limit");
            // 120 subfolders plus the root give 121 candidates, and the list must stop at 100.
            for (int i = 0; i < 120; i++)
                Directory.CreateDirectory(Path.Combine(root, "f" + i));
            ObjectList lister = new ObjectList(TestProfiles.Config("LibLimit", root));
            lister.run();
            Assert.True(lister.isResult());
            Assert.Equal(100, lister.getList().Count);
        }

        [Fact]
        public void AnalyseFilesTooListsEachFolderFilesAfterIt()
        {
            string root = TestProfiles.NewFolder("files");
            Directory.CreateDirectory(Path.Combine(root, "a"));
            File.WriteAllText(Path.Combine(root, "x.txt"), "x");
            File.WriteAllText(Path.Combine(root, "a", "y.txt"), "y");
            File.WriteAllText(Path.Combine(root, "a", "z.txt"), "z");
            ClsXmlConfig config = TestProfiles.Config("LibFiles", root);
            ObjectList folders = new ObjectList(config);
            folders.run();
            Assert.Equal(new[] { root, Path.Combine(root, "a") }, folders.getList());

            config.storeSystem.analyseFiles = true;
            ObjectList files = new ObjectList(config);
            files.run();
            // With analyseFiles each folder is followed by its own files before the next folder:
            // root, x.txt, a, y.txt, z.txt.
            Assert.Equal(new[] { root, Path.Combine(root, "x.txt"), Path.Combine(root, "a"), Path.Combine(root, "a", "y.txt"), Path.Combine(root, "a", "z.txt") }, files.getList());
        }

        [Fact]
        public void ListOfAMissingFolderFailsWithItsName()
        {
            // The folder does not exist; run records the failure in the exception state instead of
            // throwing, and the message names the folder.
            ObjectList lister = new ObjectList(TestProfiles.Config("LibMissing", "/tmp/epr-no-such-folder"));
            lister.run();
            Assert.True(lister.isException());
            Assert.Contains("epr-no-such-folder", lister.getLastException());
        }
    }
}
