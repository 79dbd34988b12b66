/*
 * Creates and updates report profiles and their delta profiles from the values held in a set of
 * user controls. It writes them to an XML profile file and, when the store system's config type is
 * "Database", to the database as well. updateProfile picks the report or delta path from the node
 * tag, validates the controls, copies their values onto the config object and then calls
 * saveUpdate, which handles the database before rewriting the XML. createProfile and
 * createProfileDelta instead build fresh data objects directly from individual controls. The
 * public methods report failure as a false result plus a message rather than throwing: inside them
 * each failed step throws, and the exception text becomes that message.
 */
using System;
using System.Collections.Generic;
using EPRLibrary;

namespace EPR
{
    public static class EPRProfile
    {        
        /// <summary>
        /// Updates a given profile with regard to the given report type. Specially handles delta reports.
        /// </summary>
        /// <param name="config"> Specifies the profile to be updated. </param>
        /// <param name="ctrl"> The user controls needed for updating. </param>
        /// <param name="tag"> Specifies the profile update behaviour. </param>
        /// <param name="message"> Return the message that explains the result. </param>
        public static bool updateProfile(ClsXmlConfig config, System.Windows.Forms.UserControl[] ctrl, 
            EPRNodeTag tag, out string message)
        {
            bool bResult = false;
            string errorMessage = null;
            try
            {
                // The tag's ReportType selects which validator and setter run. There is no default
                // branch, so any other value skips both and goes straight to saveUpdate.
                switch(tag.ReportType)
                {
                    case ReportType.REPORT:
                        {
							// Validation runs before any control value is copied, so a rejected
							// input throws before setProfileReport touches config. The validator's
							// own message becomes the exception text.
							if(!validateProfileReport(ctrl, out errorMessage)) throw new Exception(errorMessage);
                            if(!setProfileReport(config, ctrl)) throw new Exception("The profile '" + config.profileName + "' could not be updated!");
                            break;
                        }
                    case ReportType.DELTA:
                        {
                            if(!validateProfileDeltaReport(ctrl, out errorMessage)) throw new Exception(errorMessage);
                            // For delta reports, the parent profile name and delta name come from
                            // the tag rather than from config. They are used to look up the
                            // existing delta entry.
                            if(!setProfileDeltaReport(config, tag.ProfileName, tag.DeltaProfileName, ctrl)) throw new Exception("The delta profile '" + tag.DeltaProfileName + "' could not be updated!");
                            break;
                        }
                }

                // saveUpdate runs for both report types. Delta entries live in config.deltaReports
                // and are written out together with the whole config.
                if(!saveUpdate(config, out errorMessage)) throw new Exception("The profile '" + config.profileName + "' could not be saved!");
                // Reached only when validation, the setter and the save all succeeded. message
                // then holds whatever saveUpdate left in errorMessage, which may be null or text
                // from a database call.
                bResult = true;
            }
            catch(Exception e)
            {
                // errorMessage is cleared before being appended to, so message ends up as the exception
                // text followed by a line break.
                errorMessage = "";
                errorMessage += e.Message + "\r\n" + errorMessage;
            }
            finally
            {
                message = errorMessage;
            }
            return bResult;
        }

        /// <summary>
        /// Creates a new profile from user interface input.
        /// It also handles storage type configuration (ini, db, xml ...).
        /// </summary>
        /// <param name="storeControl"> User control. </param>
        /// <param name="analyseControl"> User control. </param>
        /// <param name="notify"> User control. </param>
        /// <param name="schedule"> User control. </param>
        /// <param name="message"> Returns the message that explains the result. </param>
        public static bool createProfile(EPRGeneralControl storeControl, EPRControls.CreateAnalyseControl analyseControl,
            NotificationControl notify, EPRControls.EPRScheduleControl schedule, out string message)
        {
            bool bResult = false;
            string errorMessage = null;
            try
            {
                // A new config starts unlocked, with an empty description, the current VERSION and
                // the FileSystem profile type. Every other value comes from the controls.
                ClsXmlConfig data = new ClsXmlConfig();
                data.version = VERSION;
                data.locked = "False";
                data.description = "";
                data.resultPath = storeControl.getProfileResultPath();

                data.profileName = storeControl.ProfileName;
                data.profileType = ( ProfileType.FileSystem ).ToString();
                data.storeSystem = new ClsXmlStoreSystem();
                data.storeSystem.folders = analyseControl.getResourceFolders();
                data.storeSystem.analyseFiles = analyseControl.isAnalyseFilesToo();
                // configName is filled with the same value as configType.
                data.storeSystem.configType = storeControl.getProfileConfigType();
                data.storeSystem.configName = storeControl.getProfileConfigType();
                data.storeSystem.sqlData = storeControl.getProfileStoreInfo();

                data.notification = notify.getNotifyInfo();
                data.schedule = schedule.getValues();

                string header = "The new profile '" + data.profileName + "' could not be ";
                // The comparison is exact and case-sensitive: only the literal "Database" triggers
                // the database insert. Any other type goes straight to the XML write.
                if(data.storeSystem.configType.Equals("Database"))
                {
                    // For a main profile, the EPRConst.Profiles value is passed and the delta name
                    // and path arguments are null. createProfileDelta passes null in that slot and
                    // supplies the delta name and path instead.
                    if(!EPRLibrary.DBExec.createProfile(data, ReportType.REPORT, data.storeSystem.sqlData.serverName, 
                        data.storeSystem.sqlData.database, data.profileName, EPRLibrary.EPRConst.Profiles, null, null, 
                        out errorMessage)) 
                        throw new Exception(header + "created, because data could not be stored into the database!" );
                }

                // The XML file is written after the database step, so a database failure throws
                // before the XML profile is created.
                if(!EPRLibrary.XMLHandler.createProfileXML(data)) throw new Exception(header + "saved!");
                bResult = true;
            }
            catch(Exception e) { errorMessage = e.Message; }
            finally { message = errorMessage; }

            return bResult;
        }

        /// <summary>
        /// Returns true if the delta profile of a given profile has been created successfully.
        /// </summary>
        /// <param name="deltaName"> Specifies the new delta profile name. </param>
        public static bool createProfileDelta(ClsXmlConfig config, string deltaName, DeltaCompareControl compare, 
            NotificationControl notify, EPRControls.EPRScheduleControl schedule, out string message)
        {
            bool bResult = false;
            string errorMessage = null;
            try
            {
                ClsXmlDeltaReport data = new ClsXmlDeltaReport();
                data.deltaDescription = "";
                // The result path is nested under the parent profile name. For example, profile
                // "Docs" and delta "Week1" give EPRConst.ResultsDelta + "\Docs\Week1".
                data.deltaReportPath = EPRConst.ResultsDelta + "\\" + 
                    config.profileName + "\\" + deltaName;
                data.deltaReportName = deltaName;
                data.compare = compare.getCompareInfo();
                data.notification = notify.getNotifyInfo();
                data.schedule = schedule.getValues();

                // manually add new reports so that they were accessible 
                // more likely at the store XML root element
                List<ClsXmlDeltaReport> tempDelta = new List<ClsXmlDeltaReport>();
                tempDelta.Add(data);
                // The new entry is appended to the existing list, or the one-element list becomes
                // the list when none exists yet. config is therefore changed in memory before the
                // database and XML writes below.
                if (config.deltaReports != null) config.deltaReports.Add(data);
                else config.deltaReports = tempDelta;

                string header = "The new delta profile '" + deltaName + "' could not be ";
                // The parent profile's store settings decide whether the delta is also written to
                // the database, using the parent's server and database.
                if(config.storeSystem.configType.Equals("Database"))
                {
                    if(!EPRLibrary.DBExec.createProfile(config, ReportType.DELTA, config.storeSystem.sqlData.serverName, 
                        config.storeSystem.sqlData.database, config.profileName, null, deltaName, data.deltaReportPath, 
                        out errorMessage))
                        throw new Exception(header + "created, because data could not be stored into the database!" );
                }

                // updateProfileXML rewrites the parent profile, which now includes the new delta
                // entry; this method writes no separate delta file.
                if (!EPRLibrary.XMLHandler.updateProfileXML(config)) throw new Exception(header + "saved!");

                bResult = true;
            }
            catch(Exception e) { errorMessage = e.Message; }
            finally { message = errorMessage; }

            return bResult;
        }

        /// <summary>
        /// Updates a given file based report profile.
        /// </summary>
        private static bool setProfileReport(ClsXmlConfig configXML, System.Windows.Forms.UserControl[] ctrl)
        {
            bool bResult = false;
            ClsXmlConfig backup = configXML; // so in case of exception nothing is changed
            try
            {
                // Controls are located by fixed indexes from EPRConst. A control of the wrong type
                // at an index throws InvalidCastException, which the catch turns into a false
                // result.
                backup.profileName = ((GeneralTabControl)ctrl[EPRLibrary.EPRConst.CTRL_GENERAL]).ProfileName;
                backup.profileType = ((GeneralTabControl)ctrl[EPRLibrary.EPRConst.CTRL_GENERAL]).ProfileType;
                backup.description = ((GeneralTabControl)ctrl[EPRLibrary.EPRConst.CTRL_GENERAL]).ProfileDescription;

                backup.storeSystem.sqlData = ((EPRGeneralControl)ctrl[EPRLibrary.EPRConst.CTRL_STORAGE]).getProfileStoreInfo();
                backup.storeSystem.configType = ((EPRGeneralControl)ctrl[EPRLibrary.EPRConst.CTRL_STORAGE]).getProfileConfigType();
                backup.storeSystem.configName = ((EPRGeneralControl)ctrl[EPRLibrary.EPRConst.CTRL_STORAGE]).getProfileConfigType();

                backup.storeSystem.analyseFiles = ((AnalyseControl)ctrl[EPRLibrary.EPRConst.CTRL_ANALYZE]).isAnalyseFilesToo();
                backup.storeSystem.folders = ((AnalyseControl)ctrl[EPRLibrary.EPRConst.CTRL_ANALYZE]).getResourceFolders();

                backup.notification = ((NotificationControl)ctrl[EPRLibrary.EPRConst.CTRL_NOTIFY]).getNotifyInfo();

                backup.schedule = ((EPRControls.EPRScheduleControl)ctrl[EPRLibrary.EPRConst.CTRL_SCHEDULE]).getValues();

                // Set only after every field has been copied from the controls.
                bResult = true;
            }
            catch(Exception) { backup = null; }
            finally { configXML = (backup != null ? backup : configXML); }
            
            return bResult;
        }

        /// <summary>
        /// Updates a given file based report profile.
        /// </summary>
        private static bool setProfileDeltaReport(ClsXmlConfig config, string profileName, 
            string deltaProfileName, System.Windows.Forms.UserControl[] ctrl)
        {
            bool bResult = false;
            try
            {
                // get profile
                ClsXmlDeltaReport deltaReport = EPRLibrary.XMLHandler.getDeltaProfile(profileName, deltaProfileName);

                // The name comes from the tag's delta name. The name in the general tab is only
                // checked for emptiness during validation; it is not copied here.
                deltaReport.deltaReportName = deltaProfileName;
                deltaReport.deltaDescription = ((GeneralTabControl)ctrl[EPRLibrary.EPRConst.CTRL_GENERAL]).ProfileDescription;
                deltaReport.compare = ((DeltaCompareControl)ctrl[EPRLibrary.EPRConst.CTRL_COMPARE]).getCompareInfo();
                deltaReport.notification = ((NotificationControl)ctrl[EPRLibrary.EPRConst.CTRL_NOTIFY]).getNotifyInfo();
                deltaReport.schedule = ((EPRControls.EPRScheduleControl)ctrl[EPRLibrary.EPRConst.CTRL_SCHEDULE]).getValues();

                // update
                config = EPRLibrary.XMLHandler.setDeltaProfile(config, deltaReport);
                bResult = true;
            }
            catch(Exception) {}

            return bResult;
        }

        /// <summary>
        /// Validate if given values are valid.
        /// </summary>
        private static bool validateProfileReport(System.Windows.Forms.UserControl[] ctrl, out string message)
        {
            bool bResult = false;
            string errorMessage = null;
            try
            {
                // Checks run in a fixed order and stop at the first failure, so message describes
                // one problem only.
                if (String.IsNullOrEmpty(((GeneralTabControl)ctrl[EPRLibrary.EPRConst.CTRL_GENERAL]).ProfileName)) 
                    throw new Exception("The profile name must not be empty!");
			    if(!((AnalyseControl)ctrl[EPRLibrary.EPRConst.CTRL_ANALYZE]).isValid()) 
                    throw new Exception("You must specify atleast one folder to analyze!");
                // validateNotification supplies its own explanation through errorMessage, which is
                // rethrown unchanged.
                if(!((NotificationControl)ctrl[EPRLibrary.EPRConst.CTRL_NOTIFY]).validateNotification(out errorMessage)) 
                    throw new Exception(errorMessage);
                // Even when validation passes, a null notification object is rejected, because the
                // setters store getNotifyInfo's result directly.
                if(((NotificationControl)ctrl[EPRLibrary.EPRConst.CTRL_NOTIFY]).getNotifyInfo() == null)
                    throw new Exception("Notification values could not be read!");
                if(!((EPRControls.EPRScheduleControl)ctrl[EPRLibrary.EPRConst.CTRL_SCHEDULE]).isValid()) 
                    throw new Exception("Scheduling is not valid!");

                bResult = true;
            }
            catch(Exception e) {errorMessage = e.Message;}
            finally { message = errorMessage; }

            return bResult;
        }

        /// <summary>
        /// Validate if given values are valid.
        /// </summary>
        private static bool validateProfileDeltaReport(System.Windows.Forms.UserControl[] ctrl, out string message)
        {
            bool bResult = false;
            string errorMessage = null;
            try
            {
                if (String.IsNullOrEmpty(((GeneralTabControl)ctrl[EPRLibrary.EPRConst.CTRL_GENERAL]).ProfileName)) 
                    throw new Exception("The delta profile name must not be empty!");
			    // Same sequence as validateProfileReport, except that the compare control's
			    // validate replaces the folder check.
			    if(!((DeltaCompareControl)ctrl[EPRLibrary.EPRConst.CTRL_COMPARE]).validate()) 
                    throw new Exception("Compare values are not valid!");
                if(!((NotificationControl)ctrl[EPRLibrary.EPRConst.CTRL_NOTIFY]).validateNotification(out errorMessage)) 
                    throw new Exception(errorMessage);
                if(((NotificationControl)ctrl[EPRLibrary.EPRConst.CTRL_NOTIFY]).getNotifyInfo() == null)
                    throw new Exception("Notification values could not be read!");
                if(!((EPRControls.EPRScheduleControl)ctrl[EPRLibrary.EPRConst.CTRL_SCHEDULE]).isValid()) 
                    throw new Exception("Scheduling is not valid!");

                bResult = true;
            }
            catch(Exception e) { errorMessage = e.Message; }
            finally { message = errorMessage; }

            return bResult;
        }

        /// <summary>
        /// Updates database and XML file.
        /// </summary>
        /// <param name="config"> ClsXmlConfig value that contains the profile report information. </param>
        /// <param name="message"> Error message that explains the result. </param>
        private static bool saveUpdate(ClsXmlConfig config, out string message)
        {
            bool bResult = false;
            message = null;
            try
            {
                // The database steps run only for the literal config type "Database". The XML
                // write at the end runs for every config type.
                if(config.storeSystem.configType.Equals("Database"))
                {
                    // check if database needs be created
                    string server = config.storeSystem.sqlData.serverName;
                    string database = config.storeSystem.sqlData.database;

                    EPRLibrary.DBProfile dbProfile = EPRLibrary.DBMethods.makeProfileFromConfig(config);
                    // The database is checked, and created if needed, before the profile row is
                    // renamed or any delta row is written. A failure here aborts before the XML
                    // write.
                    if(!EPRLibrary.DBMethods.checkCreateDatabase(dbProfile, database, out message))
                    {
                        throw new Exception("Database could not be accessed or created!");
                    }

                    EPRLibrary.DBMethods.renameProfile(dbProfile, config.profileName, EPRLibrary.EPRConst.Profiles, 
                        config.profileName, config.profileType, out message);

                    if(config.deltaReports.Count > 0)
                    {
                        // Delta entries are written in list order. The first one that fails
                        // throws, so later deltas and the XML file are not written.
                        foreach(ClsXmlDeltaReport delta in config.deltaReports)
                        {
                            if(!EPRLibrary.DBExec.updateProfile(config, ReportType.DELTA, server, 
                                database, config.profileName, null, delta.deltaReportName, delta.deltaReportPath,
                                out message))
                                throw new Exception("Delta profile '" + delta.deltaReportName + 
                                    "' could not be stored into the database!");
                        }
                    }
                }

                if(!EPRLibrary.XMLHandler.updateProfileXML(config)) 
                    throw new Exception("The profile '" + config.profileName + "' could not be saved!");

                bResult = true;
            }
            catch(Exception e) { message = e.Message; }

            return bResult;
        }

#region Version

        /// <summary>
        /// Static, not constant; createProfile copies its current value into each new profile's
        /// version field.
        /// </summary>
        public static string VERSION = "3.0";

#endregion
    }
}
