using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using EPRLibrary;

// The library keeps one result queue and one DB connection per process, as the programs run one
// job at a time: so do the tests.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EPR.Tests
{
    /// <summary>Profiles and report runs the tests share, built the way the GUI builds them.</summary>
    public static class TestProfiles
    {
        public static string NewFolder(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "epr-test-" + name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(path);
            return path;
        }

        public static ClsXmlSchedule Schedule(string enabled)
        {
            ClsXmlSchedule schedule = new ClsXmlSchedule();
            schedule.Version = "3.0";
            schedule.ScheduleEnabled = enabled;
            schedule.ScheduleType = ReportType.REPORT.ToString();
            schedule.DailyEnabled = "True";
            string[] days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            for (int i = 0; i < 7; i++)
            {
                schedule.DailyDay[i] = days[i];
                schedule.DailyTime[i] = "9:5";
                schedule.DailyExecute[i] = (i == 2).ToString();
            }
            schedule.WeeklyEnabled = "False";
            schedule.WeeklyDay = "Monday";
            schedule.WeeklyTime = "0:0";
            schedule.MonthlyEnabled = "True";
            schedule.MonthlyType = ClsXmlSchedule.MonthType.OnDay.ToString();
            schedule.MonthlyFirst = "True";
            schedule.MonthlyLast = "False";
            schedule.MonthlyDay = "Friday";
            schedule.MonthlyTime = "22:30";
            return schedule;
        }

        /// <summary>Mails to the SMTP stand-in on 127.0.0.1 at the given port: both the report and the summary.</summary>
        public static ClsXmlEmailNotification Notification(string port, bool externalSmtp)
        {
            ClsXmlEmailNotification n = new ClsXmlEmailNotification();
            n.SendNotification = "True";
            n.SmtpServer = "127.0.0.1";
            n.Port = port;
            n.ExternalSMTP = externalSmtp.ToString();
            n.Username = "user";
            n.Password = "secret";
            n.From = "epr@example.org";
            n.SendReport = "True";
            n.SendReportTo = "report@example.org";
            n.SendSummary = "True";
            n.SendSummaryTo = "summary@example.org";
            n.MaxFileSize = "5";
            return n;
        }

        /// <summary>A file-store profile on one folder and its subfolders, two levels deep.</summary>
        public static ClsXmlConfig Config(string name, string folder)
        {
            ClsXmlConfig config = new ClsXmlConfig();
            config.version = "3.0";
            config.profileName = name;
            config.profileType = ProfileType.FileSystem.ToString();
            config.resultPath = EPRConst.Results + "\\" + name;
            // Each test starts without the reports of an earlier run.
            foreach (string old in new[] { EPRConst.Results + "/" + name, EPRConst.ResultsDelta + "/" + name })
                if (Directory.Exists(old))
                    Directory.Delete(old, true);
            config.locked = "False";
            config.description = "test profile";
            config.storeSystem = new ClsXmlStoreSystem();
            config.storeSystem.configType = "File";
            config.storeSystem.configName = name;
            config.storeSystem.folders = new List<ClsXmlFolderResources>();
            ClsXmlFolderResources res = new ClsXmlFolderResources();
            res.folderPath = folder;
            res.subFolders = true;
            res.subFolderLevel = 2;
            config.storeSystem.folders.Add(res);
            config.notification = new ClsXmlEmailNotification();
            config.notification.SendNotification = "False";
            config.schedule = Schedule("True");
            config.deltaReports = new List<ClsXmlDeltaReport>();
            return config;
        }

        /// <summary>
        /// One report run as the run dialog does it: list, then analyse while the writer stores
        /// the queue. Returns the report name.
        /// </summary>
        public static string RunReport(ClsXmlConfig config)
        {
            ObjectList lister = new ObjectList(config);
            lister.run();
            Assert(lister.isResult(), lister.getLastException());

            ObjectAnalyser analyser = new ObjectAnalyser(lister.getList());
            Thread thAnalyze = new Thread(analyser.run);
            thAnalyze.Start();
            StoreType storeType = XMLHandler.getStoreType(config);
            string reportName = EPRHelper.generateReportName(EPRConst.EXEC_FLAG_MAN, storeType);
            ObjectWriter writer = new ObjectWriter(ReportType.REPORT, config, config.resultPath, reportName);
            Thread thStore = new Thread(writer.queueWriter);
            thStore.Start();
            thAnalyze.Join();
            thStore.Join();
            Assert(writer.getRunResult(), writer.getLastError());
            return reportName;
        }

        /// <summary>A file report of one page and one row more, rows /p1, /p2, … Returns the report name.</summary>
        public static string WritePageAndOneRow(ClsXmlConfig config)
        {
            string reportName = "2026-12-14_101010-100_M_FS";
            Directory.CreateDirectory(config.resultPath + "\\" + reportName);
            int rows = new ReportData().getPageSize() + 1;
            File.WriteAllText(config.resultPath + "\\" + reportName + "\\" + config.profileName + ".csv", string.Join("\r\n", Enumerable.Range(1, rows)
                .Select(i => i + ";/p" + i + ";u;Read;False;id;Direct Permission;Allow;Local").Concat(new[] { ">>>" + rows + ":0" })));
            return reportName;
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new Exception(message);
        }
    }
}
