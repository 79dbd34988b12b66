/*
 * Bundles one scheduled run: a report type, the profile, delta-report and schedule settings, and
 * an execution time string, all set once by the full constructor and read back through getters.
 * The profile and delta-report names are copied out at construction, so callers can read them
 * without touching the settings objects.
 */
using System;
using EPRLibrary;

namespace EPRScheduleService
{
    public class ScheduleObject
    {
        private ReportType type = ReportType.REPORT;
        private ClsXmlConfig profile = null;
        private ClsXmlDeltaReport delta = null;
        private ClsXmlSchedule schedule = null;
        private string profileName = "";
        private string deltaName = "";
        private string execTime = "";

        /// <summary>
        /// Leaves type REPORT, settings null and both names empty.
        /// </summary>
        public ScheduleObject()
        {
        }

        public ScheduleObject(ReportType type, ClsXmlConfig profile, 
            ClsXmlDeltaReport delta, ClsXmlSchedule schedule, string time)
        {
            this.type = type;
            this.profile = profile;
            this.delta = delta;
            this.schedule = schedule;
            this.execTime = time;

            // Runs after the fields are assigned because it reads them; a null profile or delta
            // leaves its name empty.
            extract();
        }
        private void extract()
        {
            if (profile != null)
                profileName = profile.profileName;
            if (delta != null)
                deltaName = delta.deltaReportName;
            
        }

        public ReportType getReportType()
        {
            return type;
        }

        public ClsXmlConfig getProfile()
        {
            return profile;
        }
        public ClsXmlDeltaReport getDeltaProfile()
        {
            return delta;
        }
        public ClsXmlSchedule getScheduling()
        {
            return schedule;
        }
        /// <summary>
        /// Returned exactly as passed to the constructor, with no parsing or check.
        /// </summary>
        public String getExecTime()
        {
            return execTime;
        }
        public string getProfileName()
        {
            return profileName;
        }
        public string getDeltaName()
        {
            return  deltaName;
        }
    }
}
