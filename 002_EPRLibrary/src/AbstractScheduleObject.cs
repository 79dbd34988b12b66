/*
 * Holds the settings of one scheduled report as plain mutable state: report type, enabled flag,
 * description, profile name, day, hour, minute and schedule type. Each field has a setter that
 * stores the given value unchanged and a getter that returns it, with no validation or
 * cross-checks between fields.
 */
using System;

namespace EPRLibrary
{
    /// <summary>
    /// Abstraction layer of Delta and Basis report. 
    /// </summary>
    public class AbstractScheduleObject
    {
        /// <summary>
        /// Until set, an instance reads as UNDEFINED, disabled, with empty strings, time 00:00 and
        /// ScheduleType.NONE.
        /// </summary>
        private ReportType   reportType   = ReportType.UNDEFINED;
        private Boolean      bEnabled     = false;
        private String       description  = "";
        private String       profile      = "";
        private String       day          = "";
        private int          hour         = 0;
        private int          minute       = 0;
        private ScheduleType scheduleType = ScheduleType.NONE;

        public AbstractScheduleObject() {
        }

        public void setReportType(ReportType type)
        {
            reportType = type;
        }

        public ReportType getReportType()
        {
            return reportType;
        }

        public void setEnabled(Boolean b)
        {
            bEnabled = b;
        }

        public Boolean getEnabled()
        {
            return bEnabled;
        }

        public void setDescription(String text)
        {
            description = text;
        }

        public String getDescription()
        {
            return description;
        }

        public void setProfilename(String name)
        {
            profile = name;
        }

        public String getProfilename()
        {
            return profile;
        }

        /// <summary>
        /// The day is kept as free text; nothing here checks it against a weekday or date format.
        /// </summary>
        public void setDay(String day)
        {
            this.day = day;
        }

        public String getDay()
        {
            return day;
        }

        /// <summary>
        /// Hour and minute are not range-checked, so 25 or -1 is stored and returned as given.
        /// </summary>
        public void setHour(int hour)
        {
            this.hour = hour;
        }

        public int getHour()
        {
            return hour;
        }

        public void setMinute(int minute)
        {
            this.minute = minute;
        }

        public int getMinute()
        {
            return minute;
        }

        public void setScheduleType(ScheduleType type)
        {
            scheduleType = type;
        }

        public ScheduleType getScheduleType()
        {
            return scheduleType;
        }

    }
}
