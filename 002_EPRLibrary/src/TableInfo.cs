/*
 * Holds one report list entry and, in the full constructor, flattens its attributes into a string
 * array for display. The array layout depends on the store type: database-stored reports get
 * eleven entries including the profile, delta and report IDs, and other store types get eight
 * without them. getData exposes that array.
 */
using System;
using System.Linq;

namespace EPRLibrary
{
    //
    // this class is storing all fields from the report list tables
    //
    public class TableInfo
    {
        //
        // the table data array
        //
        private String name = "";
        private ReportType reportType = ReportType.UNDEFINED;
        private StoreType storeType = StoreType.FILE;
        private int profileID = 0;
        private int deltaID = 0;
        private int reportID = 0;
        private long allResults = 0;
        private long results = 0;
        private long errors = 0;
        private int viewSize = 0;
        private String filter = "";

        /// <summary>
        /// Stays empty when the parameterless constructor is used.
        /// </summary>
        private String[] arData = new String[] { };

        public TableInfo()
        {
        }

        //
        // initialize the table info instance by a complete list of report attributes
        //
        public TableInfo(String name,ReportType reportType,StoreType storeType, int profileID, int deltaID, int reportID, long allResults, long results, long errors, int viewSize, String filter)
        {
            this.name = name;
            this.reportType = reportType;
            this.storeType = storeType;
            this.profileID = profileID;
            this.deltaID = deltaID;
            this.reportID = reportID;
            this.allResults = allResults;
            this.results = results;
            this.errors = errors;
            this.viewSize = viewSize;
            this.filter = filter;

            // DATABASE gives name, report type, store type, three IDs, all results, results,
            // errors, view size, filter (11); other store types omit the IDs (8), so index 3 holds
            // the profile ID in one layout and the all-results count in the other.
            int length = (storeType == StoreType.DATABASE) ? 11 : 8;
            arData = new String[length];

            int i = 0;
            arData[i++] = this.name;
            // Enum ToString puts the member name, such as DATABASE, into the array.
            arData[i++] = this.reportType.ToString();
            arData[i++] = this.storeType.ToString();

            if (storeType == StoreType.DATABASE)
            {
                arData[i++] = profileID.ToString();
                arData[i++] = deltaID.ToString();
                arData[i++] = reportID.ToString();
            }
            
            arData[i++] = this.allResults.ToString();
            arData[i++] = this.results.ToString();
            arData[i++] = this.errors.ToString();
            arData[i++] = this.viewSize.ToString();
            arData[i++] = this.filter;
        }

        //
        // get table data array
        //
        public String[] getData()
        {
            // Returns the stored array itself, so changes made by a caller show in later calls.
            return arData;
        }
    }
}
