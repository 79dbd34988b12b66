using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using EPRLibrary;

namespace EPRScheduleService
{
    /// <summary>
    /// Runs the enabled schedules of every profile and of its delta reports on its own thread, one job at a
    /// time. The profiles are read again on every tick, so schedules the GUI saves are picked up.
    /// </summary>
    public class EPRScheduleService : ServiceBase
    {
        private static readonly DateTime EPOCH = new DateTime(2000, 1, 1);
        private const int TICK_MS = 10000;
        private const int GUI_PORT = 9050;

        private ManualResetEvent stopEvent = new ManualResetEvent(false);
        private Thread worker = null;
        private ObjectList lister = null;
        private ObjectAnalyser analyser = null;
        private ObjectWriter writer = null;
        private DeltaReportHandler deltaHandler = null;

        public EPRScheduleService()
        {
            ServiceName = "EprScheduleService";
            // Under mono-service Application.StartupPath is mono-service.exe's folder; the profiles lie beside
            // this exe, in the same folder as EPR.exe.
            EPRConst.Profiles = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profiles");
        }

        protected override void OnStart(string[] args)
        {
            CLogger.Log("EprScheduleService started");
            stopEvent.Reset();
            worker = new Thread(work);
            worker.Name = "Thread_Schedule";
            worker.Start();
        }

        /// <summary>
        /// Cancels the running job and waits for it; the job unlocks its profile and sends no mail.
        /// </summary>
        protected override void OnStop()
        {
            stopEvent.Set();
            if (lister != null) lister.cancel();
            if (analyser != null) analyser.cancel();
            if (writer != null) writer.cancel();
            if (deltaHandler != null) deltaHandler.setInterrupted();
            worker.Join();
            CLogger.Log("EprScheduleService stopped");
        }

        /// <summary>
        /// Every tick: queue the next run after the last handled minute of each schedule, then run every job
        /// due by now, queueing its next run after it.
        /// </summary>
        private void work()
        {
            ScheduleQueue queue = ScheduleQueue.getInstance();
            DateTime done = minute(DateTime.Now);
            do
            {
                load(done);
                DateTime now = minute(DateTime.Now);
                while (queue.count() > 0 && queue.getNextKey() <= key(now) && !stopEvent.WaitOne(0))
                {
                    int k = queue.getNextKey();
                    ScheduleObject job = queue.getNextValue();
                    if (queue.countOnKey(k) == 0)
                        queue.remove(k);
                    execute(job);
                    add(job.getReportType(), job.getProfile(), job.getDeltaProfile(), job.getScheduling(), EPOCH.AddMinutes(k));
                }
                done = now;
            } while (!stopEvent.WaitOne(TICK_MS));
        }

        private void load(DateTime after)
        {
            ScheduleQueue.getInstance().clear();
            foreach (ClsXmlConfig cfg in EPRHelper.getProfileList(EPRConst.Profiles))
            {
                if (cfg == null)
                    continue;
                add(ReportType.REPORT, cfg, null, cfg.schedule, after);
                foreach (ClsXmlDeltaReport delta in cfg.deltaReports)
                    add(ReportType.DELTA, cfg, delta, delta.schedule, after);
            }
        }

        private void add(ReportType type, ClsXmlConfig cfg, ClsXmlDeltaReport delta, ClsXmlSchedule schedule, DateTime after)
        {
            try
            {
                DateTime? next = nextRun(schedule, after);
                if (next != null)
                    ScheduleQueue.getInstance().add(key(next.Value), new ScheduleObject(type, cfg, delta, schedule, next.Value.ToString("yyyy-MM-dd HH:mm")));
            }
            catch (Exception e)
            {
                CLogger.Log("Schedule of " + cfg.profileName + (delta != null ? "/" + delta.deltaReportName : "") + " not readable: " + e.Message);
            }
        }

        private static DateTime minute(DateTime t)
        {
            return t.Date.AddHours(t.Hour).AddMinutes(t.Minute);
        }

        private static int key(DateTime t)
        {
            return (int)(t - EPOCH).TotalMinutes;
        }

        /// <summary>
        /// The earliest run of the schedule after the given time, or null when it is disabled or has none:
        /// daily on each ticked weekday, weekly on one weekday, monthly on the first or last weekday (or "day")
        /// of the month, or on a date (the month's last day when it is shorter). Several frequencies may be
        /// enabled together. Times are "H:M".
        /// </summary>
        public static DateTime? nextRun(ClsXmlSchedule s, DateTime after)
        {
            if (!"True".Equals(s.ScheduleEnabled))
                return null;
            List<DateTime> runs = new List<DateTime>();
            if ("True".Equals(s.DailyEnabled))
                for (int i = 0; i < 7; i++)
                    if ("True".Equals(s.DailyExecute[i]))
                        runs.Add(nextOnWeekday(s.DailyDay[i], s.DailyTime[i], after));
            if ("True".Equals(s.WeeklyEnabled))
                runs.Add(nextOnWeekday(s.WeeklyDay, s.WeeklyTime, after));
            if ("True".Equals(s.MonthlyEnabled))
            {
                // This month's run may be past, next month's is not.
                for (int m = 0; m < 2; m++)
                {
                    DateTime first = new DateTime(after.Year, after.Month, 1).AddMonths(m);
                    runs.Add(at(first.AddDays(monthDay(s, first) - 1), s.MonthlyTime));
                }
            }
            runs.RemoveAll(r => r <= after);
            if (runs.Count == 0)
                return null;
            runs.Sort();
            return runs[0];
        }

        private static DateTime nextOnWeekday(string day, string time, DateTime after)
        {
            DayOfWeek dow = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), day);
            DateTime run = at(after.Date.AddDays(((int)dow - (int)after.DayOfWeek + 7) % 7), time);
            return run > after ? run : run.AddDays(7);
        }

        private static DateTime at(DateTime day, string time)
        {
            string[] hm = time.Split(':');
            return day.AddHours(int.Parse(hm[0])).AddMinutes(int.Parse(hm[1]));
        }

        /// <summary>
        /// The day of the month (from 1) of the monthly run in the month that starts on first. The GUI reads
        /// only MonthlyFirst back (its "last" box is the opposite), and so does this.
        /// </summary>
        private static int monthDay(ClsXmlSchedule s, DateTime first)
        {
            int days = DateTime.DaysInMonth(first.Year, first.Month);
            if (ClsXmlSchedule.MonthType.OnDate.ToString().Equals(s.MonthlyType))
                return Math.Min(int.Parse(s.MonthlyDay), days);
            bool bFirst = "True".Equals(s.MonthlyFirst);
            if (s.MonthlyDay == "day")
                return bFirst ? 1 : days;
            int dow = (int)Enum.Parse(typeof(DayOfWeek), s.MonthlyDay);
            if (bFirst)
                return 1 + (dow - (int)first.DayOfWeek + 7) % 7;
            return days - ((int)first.AddDays(days - 1).DayOfWeek - dow + 7) % 7;
        }

        /// <summary>
        /// Runs one job as the GUI's run dialogs do, with the scheduled flag, while its profile is locked.
        /// </summary>
        public void execute(ScheduleObject job)
        {
            ClsXmlConfig cfg = job.getProfile();
            setLocked(cfg, true);
            try
            {
                if (job.getReportType() == ReportType.DELTA)
                    runDelta(cfg, job.getDeltaProfile());
                else
                    runReport(cfg);
            }
            catch (Exception e)
            {
                CLogger.Log("Scheduled run of " + job.getProfileName() + " " + job.getDeltaName() + " failed: " + e.Message);
            }
            finally
            {
                lister = null;
                analyser = null;
                writer = null;
                deltaHandler = null;
                setLocked(cfg, false);
            }
        }

        /// <summary>
        /// Headless frmCreateReport.analyze: list, analyse while the writer stores, then mail unless stopped.
        /// </summary>
        private void runReport(ClsXmlConfig cfg)
        {
            DateTime start = DateTime.Now;
            string exMsg = null;
            bool bResult = false;
            string resultFolder = null;
            List<string> list = new List<string>();
            try
            {
                lister = new ObjectList(cfg);
                lister.run();
                list = lister.getList();
                if (lister.isException())
                    throw new Exception("Find objects aborted.\r\n" + lister.getLastException());

                analyser = new ObjectAnalyser(list);
                Thread thAnalyze = new Thread(analyser.run);
                thAnalyze.Name = "Thread_ObjectAnalyser";
                thAnalyze.Start();

                resultFolder = EPRHelper.generateReportName(EPRConst.EXEC_FLAG_SCH, XMLHandler.getStoreType(cfg));
                writer = new ObjectWriter(ReportType.REPORT, cfg, cfg.resultPath, resultFolder);
                // Started before the analysis ends, so it drains the analyser's queue.
                Thread thStore = new Thread(writer.queueWriter);
                thStore.Name = "Thread_ObjectWriter";
                thStore.Start();

                thAnalyze.Join();
                // queueWriter clears the cancel flag when it starts, so a failed analysis cancels it on every poll.
                while (!thStore.Join(50))
                    if (analyser.isException())
                        writer.cancel();
                if (analyser.isException())
                    throw new Exception(analyser.getMessage());

                bResult = writer.getRunResult();
                string sTmp = writer.getLastError();
                if (!string.IsNullOrEmpty(sTmp))
                    throw new Exception(sTmp);
            }
            catch (Exception ex)
            {
                exMsg = "An exception has been occured\r\n" + ex.Message;
            }
            if (stopEvent.WaitOne(0))
                return;

            long wrns = analyser != null ? analyser.getAnalyseError() : 0;
            if (wrns > 0)
                exMsg += "\r\nCompliance Warning: There were " + wrns + " objects whose permissions could not be analyzed.";
            logMail(EmailComponent.SendMail(cfg, null, ExecType.Profile, resultFolder, list.Count,
                analyser != null ? analyser.getResultCount() : 0, bResult, exMsg, start, DateTime.Now));
        }

        /// <summary>
        /// Headless frmCreateDeltaReport: compare, write the result when the compare completed, then mail
        /// unless stopped.
        /// </summary>
        private void runDelta(ClsXmlConfig cfg, ClsXmlDeltaReport delta)
        {
            DateTime start = DateTime.Now;
            bool bResult = false;
            string result;

            deltaHandler = new DeltaReportHandler(cfg, delta);
            deltaHandler.runDelta(EPRConst.EXEC_FLAG_SCH);
            int compare = deltaHandler.getComapreResult();
            if (stopEvent.WaitOne(0))
                return;
            if (deltaHandler.isException())
                result = "Delta report generation aborted:  \r\n" + deltaHandler.getExceptionMessage();
            else if (compare == DeltaReportHandler.RESULT_DIFFERENT || compare == DeltaReportHandler.RESULT_NODIFFERENCE)
            {
                deltaHandler.writeDeltaResult(EPRConst.EXEC_FLAG_SCH);
                bResult = deltaHandler.isDeltaWriteResult() && string.IsNullOrEmpty(deltaHandler.getExceptionMessage());
                result = bResult ? "Delta report generation finished:  Successfully \r\n" +
                    (compare == DeltaReportHandler.RESULT_DIFFERENT ? "Differences between reports has been detected." : "No differences between reports detected.")
                    : "Delta report generation finished:  Failed \r\nDelta report could not be stored " + deltaHandler.getExceptionMessage();
            }
            else
                result = "Delta report generation finished:  Failed \r\nProbably an error occurred during comparison. ";

            logMail(EmailComponent.SendMail(cfg, delta, ExecType.Delta, deltaHandler.getResultFolder(), deltaHandler.getAmountRowsObject(),
                deltaHandler.getAmountRowsResult(), bResult, result, start, DateTime.Now));
        }

        private static void logMail(string error)
        {
            if (error != null)
                CLogger.Log("Scheduled run: mail not sent: " + error);
        }

        /// <summary>
        /// Saves the lock in the profile XML and tells a running GUI with one message per connection,
        /// "True|profile" or "False|profile" (EPRServer).
        /// </summary>
        private static void setLocked(ClsXmlConfig cfg, bool locked)
        {
            cfg.locked = locked.ToString();
            // The GUI may have saved the profile since the last tick: the lock goes into the file as it is now.
            ClsXmlConfig current = XMLHandler.loadProfileXML(EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(cfg.profileName) + ".xml");
            if (current.profileName != null)
            {
                current.locked = cfg.locked;
                XMLHandler.updateProfileXML(current);
            }
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", GUI_PORT))
                {
                    byte[] msg = Encoding.ASCII.GetBytes(cfg.locked + "|" + cfg.profileName);
                    client.GetStream().Write(msg, 0, msg.Length);
                }
            }
            catch (Exception)
            {
                // no GUI is listening, or it went away
            }
        }
    }
}
