/*
 * Holds a report name with the creation time EPRHelper derives from that name; the parameterless
 * constructor leaves the name empty and the time at DateTime's default.
 */
using System;

namespace EPRLibrary
{
    public class DeltaCompareObject
    {
        private DateTime created;

        private string name = "";

        public DeltaCompareObject()
        {        
        }

        public DeltaCompareObject(string name)
        {
            this.name = name;
            created = EPRHelper.generateDatetimeFromReportName(name);
        }

        public string getName()
        {
            return name;
        }

        public DateTime getCreated()
        {
            return created;
        }
    }
}
