/*
 * Measures wall-clock time from construction until stop is called and formats it as hours, minutes
 * and seconds.
 */
using System;
using System.Text;

namespace EPRLibrary
{
    public class TestTimer
    {
        DateTime start;
        DateTime end;

         public TestTimer()
        {
            start = DateTime.Now;
        }

        /// <summary>
        /// Returns zero-padded HH:MM:SS; for example, 1 h 5 min 9 s gives 01:05:09. Only the Hours
        /// component is used, so whole days drop out: 26 hours shows as 02.
        /// </summary>
        public string stop()
        {
            end = DateTime.Now;
            TimeSpan timeDiff  = DateTime.Now.Subtract(start);

            StringBuilder sb = new StringBuilder();
            
            sb.Append((timeDiff.Hours<10)  ? "0" + timeDiff.Hours    : "" + timeDiff.Hours);
            sb.Append(":");
            sb.Append((timeDiff.Minutes<10)  ? "0" + timeDiff.Minutes : "" + timeDiff.Minutes);
            sb.Append(":");
            sb.Append((timeDiff.Seconds<10)  ? "0" + timeDiff.Seconds : "" + timeDiff.Seconds);

            return sb.ToString();
        }
    }
}
