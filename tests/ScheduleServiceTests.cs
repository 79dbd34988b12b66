/*
 * Checks the schedule calculation and one scheduled run. Each test starts from the base that
 * schedule() returns, with every part off. It switches on daily, weekly or monthly parts and
 * compares Service.nextRun against the expected moment for a Monday 10:00 start. nextRun takes the
 * schedule and a reference time and returns the next run time, or null. The last test points the
 * process-wide EPRConst.Profiles at a fresh folder, writes and executes a profile, and restores
 * the setting in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EPRLibrary;
using Xunit;
using Service = EPRScheduleService.EPRScheduleService;
using EPRScheduleService;

namespace EPR.Tests
{
    public class ScheduleServiceTests
    {
        // 2024-01-01 is a Monday.
        private static readonly DateTime MONDAY = new DateTime(2024, 1, 1, 10, 0, 0);

        /// <summary>
        /// Base schedule: enabled overall but with no part switched on, and all seven daily slots
        /// off at midnight, indexed Monday 0 to Sunday 6 so tests can tick single weekdays by
        /// index.
        /// </summary>
        private static ClsXmlSchedule schedule()
        {
            ClsXmlSchedule s = new ClsXmlSchedule();
            s.ScheduleEnabled = "True";
            string[] days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            for (int i = 0; i < 7; i++)
            {
                s.DailyDay[i] = days[i];
                s.DailyTime[i] = "0:0";
                s.DailyExecute[i] = "False";
            }
            return s;
        }

        /// <summary>
        /// MonthlyFirst and MonthlyLast are always set as opposites, so first=false selects the
        /// last matching day of the month; the time is fixed at 22:30.
        /// </summary>
        private static ClsXmlSchedule monthly(string type, bool first, string day)
        {
            ClsXmlSchedule s = schedule();
            s.MonthlyEnabled = "True";
            s.MonthlyType = type;
            s.MonthlyFirst = first.ToString();
            s.MonthlyLast = (!first).ToString();
            s.MonthlyDay = day;
            s.MonthlyTime = "22:30";
            return s;
        }

        [Fact]
        public void DailyRunsOnEachTickedWeekday()
        {
            ClsXmlSchedule s = schedule();
            s.DailyEnabled = "True";
            s.DailyExecute[0] = "True";
            s.DailyTime[0] = "9:5";
            s.DailyExecute[2] = "True";
            s.DailyTime[2] = "9:5";
            // The Monday 10:00 start is after the 9:05 slot, so Monday is skipped and the
            // Wednesday slot (index 2) comes next; starting exactly at Wednesday 9:05 yields the
            // following Monday, so a run time equal to the start is not returned again.
            Assert.Equal(new DateTime(2024, 1, 3, 9, 5, 0), Service.nextRun(s, MONDAY));
            Assert.Equal(new DateTime(2024, 1, 8, 9, 5, 0), Service.nextRun(s, new DateTime(2024, 1, 3, 9, 5, 0)));
        }

        [Fact]
        public void WeeklyRunsLaterTheSameDayOrNextWeek()
        {
            ClsXmlSchedule s = schedule();
            s.WeeklyEnabled = "True";
            s.WeeklyDay = "Monday";
            s.WeeklyTime = "11:0";
            // Same weekday: 11:00 lies after the 10:00 start, so it runs the same day; at 9:00 the
            // slot has passed and the result moves seven days on.
            Assert.Equal(new DateTime(2024, 1, 1, 11, 0, 0), Service.nextRun(s, MONDAY));
            s.WeeklyTime = "9:0";
            Assert.Equal(new DateTime(2024, 1, 8, 9, 0, 0), Service.nextRun(s, MONDAY));
        }

        [Fact]
        public void MonthlyOnDayFirstOrLast()
        {
            Assert.Equal(new DateTime(2024, 1, 5, 22, 30, 0), Service.nextRun(monthly("OnDay", true, "Friday"), MONDAY));
            Assert.Equal(new DateTime(2024, 1, 26, 22, 30, 0), Service.nextRun(monthly("OnDay", false, "Friday"), MONDAY));
            // "day" in place of a weekday name matches any calendar day, so last gives the month's
            // final day, the 31st.
            Assert.Equal(new DateTime(2024, 1, 31, 22, 30, 0), Service.nextRun(monthly("OnDay", false, "day"), MONDAY));
            // The first calendar day of January is past at 22:31, so February's comes next.
            Assert.Equal(new DateTime(2024, 2, 1, 22, 30, 0), Service.nextRun(monthly("OnDay", true, "day"), new DateTime(2024, 1, 1, 22, 31, 0)));
        }

        [Fact]
        public void MonthlyOnDateUsesTheMonthsLastDayWhenShorter()
        {
            Assert.Equal(new DateTime(2024, 1, 15, 22, 30, 0), Service.nextRun(monthly("OnDate", true, "15"), MONDAY));
            // Day 31 does not exist in a 29-day February, so the run falls on the month's last day
            // instead.
            Assert.Equal(new DateTime(2024, 2, 29, 22, 30, 0), Service.nextRun(monthly("OnDate", true, "31"), new DateTime(2024, 2, 1)));
        }

        [Fact]
        public void EarliestOfSeveralAndNoneWhenDisabled()
        {
            ClsXmlSchedule s = monthly("OnDate", true, "2");
            s.WeeklyEnabled = "True";
            s.WeeklyDay = "Monday";
            s.WeeklyTime = "12:0";
            // The monthly part would run on day 2 and the weekly part on the Monday at 12:00;
            // nextRun returns the earlier of the two.
            Assert.Equal(new DateTime(2024, 1, 1, 12, 0, 0), Service.nextRun(s, MONDAY));
            // Turning the whole schedule off makes nextRun return null even while its parts stay
            // enabled.
            s.ScheduleEnabled = "False";
            Assert.Null(Service.nextRun(s, MONDAY));
        }

        [Fact]
        public void DueScheduleRunsIntoTheFileStore()
        {
            Service service = new Service();
            // EPRConst.Profiles is shared by the process, so it is saved and restored in finally;
            // otherwise later tests would read profiles from this temporary folder.
            string saved = EPRConst.Profiles;
            EPRConst.Profiles = TestProfiles.NewFolder("svc-profiles");
            try
            {
                string folder = TestProfiles.NewFolder("svc-scan");
                Directory.CreateDirectory(Path.Combine(folder, "sub"));
                ClsXmlConfig cfg = TestProfiles.Config("Svc-Scheduled", folder);
                Assert.True(XMLHandler.createProfileXML(cfg));

                // The assertions right after this call expect the report already on disk, so
                // execute finishes the run before returning.
                service.execute(new ScheduleObject(ReportType.REPORT, cfg, null, cfg.schedule, ""));

                // resultPath is built with backslashes, which are turned into forward slashes
                // before listing; exactly one report folder ending in _X_FS must hold a CSV, and
                // the profile must be unlocked again afterwards.
                string[] reports = Directory.GetDirectories(cfg.resultPath.Replace('\\', '/'), "*_X_FS");
                Assert.Single(reports);
                Assert.NotEmpty(Directory.GetFiles(reports[0], "*.csv"));
                Assert.Equal("False", EPRHelper.getProfileList(EPRConst.Profiles)[0].locked);
            }
            finally
            {
                EPRConst.Profiles = saved;
            }
        }
    }
}
