/*
 * Runs the SQL Server store end to end. Settings are written through EPRSettings and loaded by
 * EPRGeneralControl into the profile's store system. Then the database and profile are created and
 * one report is run, loaded back and deleted, leaving an empty report list. A second test expects
 * a wrong password to fail the connection test with the server's login error.
 */
using System.Data;
using System.IO;
using System.Linq;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>The SQL Server store, against the stand-in that tests/run.sh starts.</summary>
    public class SqlStoreTests
    {
        // as started by tests/run.sh
        const string Server = "127.0.0.1,14330", User = "epr", Password = "epr-test";

        [Fact]
        public void SqlStoreRunIsStoredReadBackAndDeleted()
        {
            // The storage settings go through the GUI's storage control, as the profile wizard takes them.
            EPRSettings settings = EPRSettings.getInstance();
            settings.Storage = StoreType.DATABASE;
            settings.StoreServer = Server;
            settings.StoreDatabase = "EPR";
            settings.WindowsAuthentication = false;
            settings.StoreUsername = User;
            settings.StorePassword = Password;
            string message;
            // The settings are written first so that loadEPRSettings below reads these values; the
            // message explains a failure.
            Assert.True(settings.write(out message), message);
            string root = TestProfiles.NewFolder("sql");
            Directory.CreateDirectory(Path.Combine(root, "a"));
            ClsXmlConfig config = TestProfiles.Config("SqlRun", root);
            using (EPRGeneralControl store = new EPRGeneralControl())
            {
                Assert.True(store.loadEPRSettings());
                // The profile takes its store type and connection data from the loaded settings,
                // and the control is disposed once these are copied.
                config.storeSystem.configType = store.getProfileConfigType();
                config.storeSystem.sqlData = store.getProfileStoreInfo();
            }

            // creates the database from EPRScripts.sql, then the profile's row
            Assert.True(DBExec.createProfile(config, ReportType.REPORT, Server, "EPR", config.profileName, EPRConst.Profiles, null, null, out message), message);
            string reportName = TestProfiles.RunReport(config);
            // The name comes from generateReportName with the manual flag and the store type, so a
            // manual database run ends in _M_DB.
            Assert.EndsWith("_M_DB", reportName);

            ReportData data = new ReportData();
            data.setReportName(reportName);
            data = DataHandler.loadData(data, config, config.resultPath, null, out message);
            Assert.Null(message);
            // The loaded report must have two rows, both counted as errors and each typed Warning.
            Assert.Equal(2, data.getTableSize());
            Assert.Equal(2, data.getAmountErrors());
            Assert.All(data.getTable().Rows.Cast<DataRow>(), r => Assert.Equal("Warning", r["Typ"]));

            Assert.Equal(DBResult.RET_OK, DBExec.deleteReport(config, reportName, ReportType.REPORT, null, false).Error);
            // With the only report deleted, the profile's report list must come back empty from
            // the database.
            Assert.Empty(DBExec.getReportList(config, ReportType.REPORT, null, out message));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            string message;
            Assert.False(DBMethods.testConnection(false, Server, "", true, User, "wrong", true, out message));
            Assert.Contains("Login failed for user 'epr'.", message);
        }
    }
}
