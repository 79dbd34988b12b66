/*
 * Tests delta reports, which compare reports of one profile. When a folder's subfolder changes
 * between two runs, the delta has one Added and one Removed row, and both load back from the
 * written delta. Two identical runs give no difference and a written delta with zero entries, and
 * a single run gives the error result. Each test builds its definition with Delta and calls
 * runDelta before writeDeltaResult.
 */
using System.Data;
using System.IO;
using System.Linq;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    public class DeltaTests
    {
        /// <summary>
        /// Builds a definition that compares by DeltaType.RECENT. Its path joins the delta results
        /// folder, the profile name and the delta name with backslashes, so profile DeltaDiff and
        /// name Changes give ResultsDelta\DeltaDiff\Changes.
        /// </summary>
        private static ClsXmlDeltaReport Delta(ClsXmlConfig config, string name)
        {
            ClsXmlDeltaReport delta = new ClsXmlDeltaReport();
            delta.deltaReportName = name;
            delta.deltaReportPath = EPRConst.ResultsDelta + "\\" + config.profileName + "\\" + name;
            delta.compare = new ClsXmlCompare();
            delta.compare.compareType = DeltaType.RECENT.ToString();
            return delta;
        }

        [Fact]
        public void ReportsThatDifferGiveAddedAndRemovedRowsThatReadBack()
        {
            // The first run sees only the subfolder old. Then old is deleted and new is created,
            // so the two runs differ in exactly these two folders.
            string root = TestProfiles.NewFolder("delta");
            Directory.CreateDirectory(Path.Combine(root, "old"));
            ClsXmlConfig config = TestProfiles.Config("DeltaDiff", root);
            TestProfiles.RunReport(config);
            Directory.Delete(Path.Combine(root, "old"));
            Directory.CreateDirectory(Path.Combine(root, "new"));
            System.Threading.Thread.Sleep(20);
            TestProfiles.RunReport(config);

            // The comparison result is checked after runDelta, and only then does writeDeltaResult
            // write the delta that is read back below.
            ClsXmlDeltaReport delta = Delta(config, "Changes");
            DeltaReportHandler handler = new DeltaReportHandler(config, delta);
            handler.runDelta(EPRConst.EXEC_FLAG_MAN);
            Assert.False(handler.isException(), handler.getExceptionMessage());
            Assert.Equal(DeltaReportHandler.RESULT_DIFFERENT, handler.getComapreResult());
            handler.writeDeltaResult(EPRConst.EXEC_FLAG_MAN);
            Assert.True(handler.isDeltaWriteResult(), handler.getExceptionMessage());

            ReportData data = new ReportData();
            data.setReportName(handler.getResultFolder());
            string message;
            data = DataHandler.loadData(data, config, delta.deltaReportPath, delta.deltaReportName, out message);
            Assert.Null(message);
            DataRow[] rows = data.getTable().Rows.Cast<DataRow>().ToArray();
            // Exactly two rows: new exists only in the second run and is marked Added, and old
            // exists only in the first and is marked Removed.
            Assert.Equal(2, rows.Length);
            Assert.Contains(rows, r => (string)r["Path"] == Path.Combine(root, "new") && (string)r["Change"] == "Added");
            Assert.Contains(rows, r => (string)r["Path"] == Path.Combine(root, "old") && (string)r["Change"] == "Removed");
        }

        [Fact]
        public void EqualReportsGiveNoDifference()
        {
            // Two runs over one unchanged folder, because the comparison fails with a single run,
            // as the last test shows.
            ClsXmlConfig config = TestProfiles.Config("DeltaSame", TestProfiles.NewFolder("same"));
            TestProfiles.RunReport(config);
            System.Threading.Thread.Sleep(20);
            TestProfiles.RunReport(config);

            DeltaReportHandler handler = new DeltaReportHandler(config, Delta(config, "Same"));
            handler.runDelta(EPRConst.EXEC_FLAG_MAN);
            Assert.False(handler.isException(), handler.getExceptionMessage());
            Assert.Equal(DeltaReportHandler.RESULT_NODIFFERENCE, handler.getComapreResult());
            Assert.Equal(0, handler.getAmountRowsResult());

            // the empty delta report is written and its counts read back, as the report list does
            handler.writeDeltaResult(EPRConst.EXEC_FLAG_MAN);
            // The written delta lies at ResultsDelta/DeltaSame/Same/<result folder>/DeltaSame.csv,
            // and its file is named after the profile.
            DataReport counts = DataHandler.getEntryCountFromFile(new FileInfo(EPRConst.ResultsDelta + "/DeltaSame/Same/" + handler.getResultFolder() + "/DeltaSame.csv"));
            Assert.Equal(0, counts.getAmount());
        }

        [Fact]
        public void AProfileWithOneReportHasNothingToCompare()
        {
            // With one run there is no earlier report to compare against: runDelta does not throw
            // but records an exception, and the result is RESULT_ERROR.
            ClsXmlConfig config = TestProfiles.Config("DeltaOne", TestProfiles.NewFolder("one"));
            TestProfiles.RunReport(config);

            DeltaReportHandler handler = new DeltaReportHandler(config, Delta(config, "One"));
            handler.runDelta(EPRConst.EXEC_FLAG_MAN);
            Assert.True(handler.isException());
            Assert.Equal(DeltaReportHandler.RESULT_ERROR, handler.getComapreResult());
        }
    }
}
