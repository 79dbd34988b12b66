/*
 * Reads the product license file from a "lic" folder beside the application and turns it into text
 * for the user and a numeric object limit. getLicPath builds the path and creates the folder,
 * getLic loads the license from that path, and the other methods check it against the productname
 * and published settings. Every method catches all exceptions and returns the value it held at
 * that point, so callers get no error signal beyond the returned value.
 */
namespace EPRLibrary
{
    using System;
    using System.Windows.Forms;
    using System.IO;

    /// CLASS:       EPRLicenseHelper
    ///
    /// PURPOSE:     Access to License

    public static class EPRLicenseHelper
    {
        /// <summary>
        /// Object limit reported when the license does not validate, both by getLimitNumber and in
        /// the trial header text.
        /// </summary>
        const int TrialLimitNumber = 100;

        /// <summary>
        /// Returns the License Object
        /// </summary>
        public static nsLicense.nsLicense getLic()
        {
            // Stays null when building the license from the path throws, so callers must handle a
            // null result.
            nsLicense.nsLicense l = null;
            try
            { l = new nsLicense.nsLicense(getLicPath()); }
            catch (Exception) { }
            return l;
        }

        /// <summary>
        /// Returns textual License explanation
        /// </summary>
        public static string getLicString()
        {
            string sError = "";


            try
            {
                // Only existence is checked here. For an existing file the message written by
                // isValid is returned, while a missing file yields the trial text, whose number
                // comes from getLimitNumber.
                if (File.Exists(getLicPath()))
                {
                    nsLicense.nsLicense nslic = getLic();
                    nslic.isValid(EPRLibrary.Properties.Settings.Default.productname
                          , EPRLibrary.Properties.Settings.Default.published
                         , ref sError);
                }
                else
                { sError = "Trialmode: Limited to " + getLimitNumber() + " objects. Please contact sales@vendor.example"; }
            }
            catch (Exception) { }

            // Still an empty string when an exception occurs before sError is set.
            return sError;
        }

        /// <summary>
        /// Gets the License File Path
        /// </summary>
        public static string getLicPath()
        {
            string sLic = null;
            try
            {
                // BaseDirectory ends with a separator on Windows but not always under Mono, so
                // the separator is added where it is missing: "<base>\lic\eprlicense.lic".
                string path = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
                if (!path.EndsWith("\\") && !path.EndsWith("/"))
                    path += "\\";
                try
                {
                    // Runs on every call, so the folder exists before a license file is placed
                    // there. A failure here is ignored and the path is still returned.
                    Directory.CreateDirectory(path + "lic");
                }
                catch (Exception) { }
                sLic = path + @"lic\eprlicense.lic";
            }
            catch (Exception) { }
            return sLic;
        }

        /// <summary>
        /// Returns the Limit Number
        /// if 0 then it is licensed without a limit
        /// if >0 then its limited for this amount
        /// </summary>
        public static int getLimitNumber()
        {
            // Stays 1 if anything throws, for example when getLic returned null and isValid cannot
            // be called on it.
            int iRetVal = 1;

            try
            {
                nsLicense.nsLicense nslic = getLic();

                string sError = "";
                // A valid license with a number limit returns LimitNumber, for example 500. A
                // valid license without one returns 0, meaning unlimited. A license that fails
                // validation returns 100.
                if (nslic.isValid(EPRLibrary.Properties.Settings.Default.productname
                                     , EPRLibrary.Properties.Settings.Default.published, ref sError))
                {
                    //licensed
                    if (nslic.IsLimitedNumber)
                    {
                        iRetVal = nslic.LimitNumber;
                    }
                    else
                    {
                        iRetVal = 0;
                    }
                }
                else
                {
                    iRetVal = TrialLimitNumber;
                }
            }
            catch (Exception)
            { }
            return iRetVal;
        }

        /// <summary>
        /// Returns String for Applicationheader
        /// </summary>
        public static string getApplicationHeader()
        {
            // The version prefix is built before the try block, so it survives any exception,
            // leaving just "EPR <version> " when loading fails.
            string sRetVal = "EPR " + Application.ProductVersion.ToString() + " ";

            try
            {
                nsLicense.nsLicense nslic = getLic();
                string sError = "";
                if (nslic.isValid(EPRLibrary.Properties.Settings.Default.productname
                                     , EPRLibrary.Properties.Settings.Default.published
                                     , ref sError))
                {
                    //licensed
                    sRetVal = sRetVal + "Licensed to " + nslic.CompanyName;
                    // Date and number limits are appended independently, so a license with both
                    // gives "Licensed to X limited until d limited to n objects".
                    if (nslic.IsLimitedDate)
                    {
                        sRetVal = sRetVal + " limited until " + nslic.LimitDate.ToShortDateString();
                    }
                    if (nslic.IsLimitedNumber)
                    {
                        sRetVal = sRetVal + " limited to " + nslic.LimitNumber.ToString() + " objects";
                    }
                }
                else
                {
                    sRetVal = sRetVal + "Trial (limited to " + TrialLimitNumber + " objects)";
                    return sRetVal;
                }

            }
            catch (Exception)
            { }
            return sRetVal;
        }
    }
}
