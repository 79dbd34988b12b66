/*
 * Converts profile settings between ClsXmlConfig objects and XML files named after the profile in
 * the EPRConst.Profiles folder, and edits single delta reports stored inside those files. Writing
 * goes through createProfileXML for a new file, or updateProfileXML for an existing one; both
 * build the storeSystem, notification, schedule and deltaReports sections with the same private
 * create helpers, so the element and attribute names they emit are exactly the names the load
 * helpers read back. Reading starts at loadProfileXML, which hands each section node to a load
 * helper and collects the returned objects. Each create and load helper catches its own
 * exceptions, so a bad section produces an empty element or a partly filled object instead of
 * failing the whole call. Every method that works from a profile name builds the path the same
 * way, through EPRHelper.replaceUmlaut, so files are found only by that converted name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace EPRLibrary
{
    public class XMLHandler
    {
        /// <summary>
        /// Enum.Parse with ignoreCase true accepts the configType text in any casing. It has no try
        /// block, so text that names no StoreType member throws ArgumentException, and a null
        /// storeSystem throws NullReferenceException, straight to the caller.
        /// </summary>
        public static StoreType getStoreType(ClsXmlConfig profile)
        {
            StoreType type = (StoreType)Enum.Parse(typeof(StoreType), profile.storeSystem.configType, true);
            return type;
        }

        #region creator
        /// <summary>
        /// Builds a new document from the config object and saves it, overwriting any file with the
        /// same converted name. It returns true once Save succeeds. Exceptions raised inside the
        /// section helpers are swallowed there, so true can still come back with an empty or
        /// partial section.
        /// </summary>
        public static bool createProfileXML(ClsXmlConfig clsxmlconfig)
        {
            bool returnValue = false;

            try
            {
                XmlDocument doc = new XmlDocument();

                XmlNode node1 = doc.CreateElement("xmlConfig");
                doc.AppendChild(node1);

                // Creates the EPRConst.Auditing folder if it is missing, before any profile data
                // is written.
                if (!Directory.Exists(EPRConst.Auditing))
                    Directory.CreateDirectory(EPRConst.Auditing);

                //XmlAttribute version
                XmlAttribute attr_version = doc.CreateAttribute("version");
                // The attribute is appended before its value is set; both steps act on the same
                // object, so the order of the two has no effect on the output.
                node1.Attributes.Append(attr_version);
                attr_version.Value = clsxmlconfig.version;

                //XmlAttribute profileName
                XmlAttribute attr_prName = doc.CreateAttribute("profileName");
                node1.Attributes.Append(attr_prName);
                attr_prName.Value = clsxmlconfig.profileName;

                //XmlAttribute profileType
                XmlAttribute attr_profileType = doc.CreateAttribute("profileType");
                node1.Attributes.Append(attr_profileType);
                attr_profileType.Value = clsxmlconfig.profileType;

                //XmlAttribute resultPath
                XmlAttribute attr_resultPath = doc.CreateAttribute("resultPath");
                node1.Attributes.Append(attr_resultPath);
                attr_resultPath.Value = clsxmlconfig.resultPath;

                //locked
                XmlNode node_locked = doc.CreateElement("locked");
                node1.AppendChild(node_locked);
                // locked is written as element text, not as an attribute; loadProfileXML and
                // updateProfileXML both look for it as a child element named locked.
                node_locked.InnerText = clsxmlconfig.locked;

                //Description
                XmlNode node_description = doc.CreateElement("description");
                node1.AppendChild(node_description);
                node_description.InnerText = clsxmlconfig.description;

                //store System
                XmlNode node_storeSystem = doc.CreateElement("storeSystem");
                node1.AppendChild(node_storeSystem);
                // A null storeSystem makes createStoreSystem fail on its first line, and the
                // storeSystem element is then saved with no attributes and no children.
                createStoreSystem(doc, clsxmlconfig.storeSystem, node_storeSystem);

                //notification
                XmlNode node_notification = doc.CreateElement("notification");
                // InsertAfter keeps the fixed section order: storeSystem, notification, schedule,
                // deltaReports.
                node1.InsertAfter(node_notification, node_storeSystem);

                // A null notification leaves this element empty, because createNotificationMail
                // catches the exception thrown on its first property read.
                createNotificationMail(doc, clsxmlconfig.notification, node_notification);

                //Schedule
                XmlNode node5 = doc.CreateElement("schedule");
                // The same fixed order is kept here: schedule goes directly after notification.
                node1.InsertAfter(node5, node_notification);

                // A null schedule makes createSchedule return at once, so an empty schedule
                // element is saved; loadSchedule later fails on the missing attributes and returns
                // a default ClsXmlSchedule.
                createSchedule(doc, clsxmlconfig.schedule, node5);

                XmlNode node_deltaReport = doc.CreateElement("deltaReports");
                // deltaReports goes last; updateProfileXML later replaces this element as a whole,
                // so it must exist even when the list is empty.
                node1.InsertAfter(node_deltaReport, node5);
                createDeltaReport(doc, clsxmlconfig.deltaReports, node_deltaReport);

                XmlDeclaration xmldecl;
                // The declaration is added only after the tree is built, and InsertBefore places
                // it ahead of the root. XmlDocument.Save uses the encoding named in the
                // declaration when it writes the file.
                xmldecl = doc.CreateXmlDeclaration("1.0", "unicode", "yes");

                doc.InsertBefore(xmldecl, node1);

                if (!Directory.Exists(EPRConst.Profiles))
                    Directory.CreateDirectory(EPRConst.Profiles);
                // The path is the Profiles folder, a backslash, the profile name after
                // replaceUmlaut, and ".xml". updateProfileXML, getDeltaProfile and
                // removeDeltaReport rebuild the same path from a name, so all of them must use the
                // same conversion.
                string fileLoc = EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(clsxmlconfig.profileName) + ".xml";

                doc.Save(fileLoc);

                returnValue = true;

            }
            catch (Exception)
            { }

            return returnValue;
        }

        /// <summary>
        /// Writes configType, configName and analyseFiles as attributes, then a folders child and a
        /// sqlData child. The two children are always created, even when their lists or objects are
        /// null, because each helper catches its own failure and leaves its element empty.
        /// </summary>
        private static void createStoreSystem(XmlDocument xmlDoc, ClsXmlStoreSystem storeSystem, XmlNode storeSystemNode)
        {
            try
            {
                XmlAttribute attr_configType = xmlDoc.CreateAttribute("configType");
                storeSystemNode.Attributes.Append(attr_configType);
                attr_configType.Value = storeSystem.configType;

                XmlAttribute attr_configName = xmlDoc.CreateAttribute("configName");
                storeSystemNode.Attributes.Append(attr_configName);
                attr_configName.Value = storeSystem.configName;

                XmlAttribute attr_analyseFiles = xmlDoc.CreateAttribute("analyseFiles");
                // bool.ToString gives "True" or "False", which Convert.ToBoolean in
                // loadStoreSystem reads back.
                attr_analyseFiles.Value = storeSystem.analyseFiles.ToString();
                storeSystemNode.Attributes.Append(attr_analyseFiles);


                XmlNode node_Analyse = xmlDoc.CreateElement("folders");
                storeSystemNode.AppendChild(node_Analyse);
                // A null folders list makes the foreach in createAnalyse throw; it is caught
                // there, so the folders element stays empty.
                createAnalyse(xmlDoc, storeSystem.folders, node_Analyse);

                XmlNode node_Sqldata = xmlDoc.CreateElement("sqlData");
                storeSystemNode.AppendChild(node_Sqldata);
                createSqlData(xmlDoc, storeSystem.sqlData, node_Sqldata);
            }
            catch
            { }
        }

        /// <summary>
        /// Writes one deltaReport element for each entry, in list order. If one entry throws, for
        /// example because it is null, the loop stops: earlier reports stay written and later ones
        /// are dropped.
        /// </summary>
        private static void createDeltaReport(XmlDocument xmlDoc, List<ClsXmlDeltaReport> deltaReports, XmlNode DeltaReportsNode)
        {
            try
            {
                // A null list yields an empty deltaReports element, which is still needed later by
                // updateProfileXML.
                if (deltaReports != null)
                {
                    foreach (ClsXmlDeltaReport deltaReport in deltaReports)
                    {
                        XmlNode node_deltaReport = xmlDoc.CreateElement("deltaReport");
                        DeltaReportsNode.AppendChild(node_deltaReport);

                        XmlAttribute attr_deltaName = xmlDoc.CreateAttribute("deltaName");
                        node_deltaReport.Attributes.Append(attr_deltaName);
                        attr_deltaName.Value = deltaReport.deltaReportName;

                        // The attribute is named resultPath even though the field is
                        // deltaReportPath; copyDelta reads it back under the same name.
                        XmlAttribute attr_deltaPath = xmlDoc.CreateAttribute("resultPath");
                        attr_deltaPath.Value = deltaReport.deltaReportPath;
                        node_deltaReport.Attributes.Append(attr_deltaPath);

                        XmlNode node_deltaDescription = xmlDoc.CreateElement("deltaDescription");
                        node_deltaDescription.InnerText = deltaReport.deltaDescription;
                        node_deltaReport.AppendChild(node_deltaDescription);

                        XmlNode node_compare = xmlDoc.CreateElement("compare");
                        node_deltaReport.AppendChild(node_compare);
                        // A null compare gives an empty compare element; loadCompare then returns
                        // a default ClsXmlCompare, not null.
                        createCompare(xmlDoc, deltaReport.compare, node_compare);

                        XmlNode node_notification = xmlDoc.CreateElement("notification");
                        // compare was the last child appended, so inserting after it keeps the
                        // order compare, notification, schedule inside each deltaReport.
                        node_deltaReport.InsertAfter(node_notification, node_compare);
                        createNotificationMail(xmlDoc, deltaReport.notification, node_notification);

                        XmlNode node5 = xmlDoc.CreateElement("schedule");
                        node_deltaReport.InsertAfter(node5, node_notification);
                        createSchedule(xmlDoc, deltaReport.schedule, node5);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes one resources element per folder, with folderPath, subFolders and subfolderlevels
        /// attributes. The third attribute name is all lower case, and loadStoreSystem reads it
        /// with exactly that spelling.
        /// </summary>
        private static void createAnalyse(XmlDocument xmlDoc, List<ClsXmlFolderResources> folders, XmlNode foldersNode)
        {
            try
            {
                foreach (ClsXmlFolderResources folderRes in folders)
                {
                    XmlNode node_Analyse = xmlDoc.CreateElement("resources");
                    foldersNode.AppendChild(node_Analyse);

                    XmlAttribute attr_folderPath = xmlDoc.CreateAttribute("folderPath");
                    node_Analyse.Attributes.Append(attr_folderPath);
                    attr_folderPath.Value = folderRes.folderPath;

                    XmlAttribute attr_subFolders = xmlDoc.CreateAttribute("subFolders");
                    node_Analyse.Attributes.Append(attr_subFolders);
                    attr_subFolders.Value = folderRes.subFolders.ToString();

                    XmlAttribute attr_subfolderlevels = xmlDoc.CreateAttribute("subfolderlevels");
                    node_Analyse.Attributes.Append(attr_subfolderlevels);
                    // The int level is written in decimal text and parsed back with
                    // Convert.ToInt32; for example, 3 becomes "3".
                    attr_subfolderlevels.Value = folderRes.subFolderLevel.ToString();

                }
            }
            catch
            { }
        }

        /// <summary>
        /// serverName, database and an authentication element are always written once sqlData is
        /// non-null. The type attribute and the username and password children are written only
        /// when authentication is set. A null sqlData throws on the first read, and the catch
        /// leaves the element empty; loadStoreSystem then skips it through its HasChildNodes check.
        /// </summary>
        private static void createSqlData(XmlDocument xmlDoc, ClsXmlSqlData sqlData, XmlNode SqlDataNode)
        {
            try
            {

                XmlNode node_SQLserverName = xmlDoc.CreateElement("serverName");
                node_SQLserverName.InnerText = sqlData.serverName;
                SqlDataNode.AppendChild(node_SQLserverName);

                XmlNode node_dataBase = xmlDoc.CreateElement("database");
                node_dataBase.InnerText = sqlData.database;
                SqlDataNode.AppendChild(node_dataBase);

                XmlNode node_sqlAuthentication = xmlDoc.CreateElement("authentication");
                SqlDataNode.AppendChild(node_sqlAuthentication);

                if (sqlData.authentication != null)
                {
                    XmlAttribute attr_type = xmlDoc.CreateAttribute("type");
                    node_sqlAuthentication.Attributes.Append(attr_type);
                    attr_type.Value = sqlData.authentication.type;

                    XmlNode node_Sqlusername = xmlDoc.CreateElement("username");
                    node_Sqlusername.InnerText = sqlData.authentication.username;
                    node_sqlAuthentication.AppendChild(node_Sqlusername);

                    XmlNode node_Sqlpassword = xmlDoc.CreateElement("password");
                    node_Sqlpassword.InnerText = sqlData.authentication.password;
                    node_sqlAuthentication.AppendChild(node_Sqlpassword);
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Returns early for a null compare, leaving compareNode with no attributes and no
        /// children.
        /// </summary>
        private static void createCompare(XmlDocument xmlDoc, ClsXmlCompare compare, XmlNode compareNode)
        {
            try
            {
                if (compare == null)
                    return;

                // The parse throws for text that names no DeltaType member. That ends the method
                // before any attribute is added, so the compare element stays empty. Only the
                // original compareType text is written, not the parsed value.
                DeltaType type = (DeltaType)Enum.Parse(typeof(DeltaType), compare.compareType, true);
                XmlAttribute attr_compareType = xmlDoc.CreateAttribute("compareType");
                compareNode.Attributes.Append(attr_compareType);
                attr_compareType.Value = compare.compareType;

                // report1 and report2 each get a name and an age attribute. loadCompare finds them
                // with GetElementsByTagName, so they must keep these element names.
                XmlNode report1 = xmlDoc.CreateElement("report1");
                compareNode.AppendChild(report1);

                XmlAttribute attr_report1_name = xmlDoc.CreateAttribute("name");
                report1.Attributes.Append(attr_report1_name);
                attr_report1_name.Value = compare.report1;

                XmlAttribute attr_report1_age = xmlDoc.CreateAttribute("age");
                report1.Attributes.Append(attr_report1_age);
                attr_report1_age.Value = compare.age1;

                XmlNode report2 = xmlDoc.CreateElement("report2");
                compareNode.AppendChild(report2);

                XmlAttribute attr_report2_name = xmlDoc.CreateAttribute("name");
                report2.Attributes.Append(attr_report2_name);
                attr_report2_name.Value = compare.report2;

                XmlAttribute attr_report2_age = xmlDoc.CreateAttribute("age");
                report2.Attributes.Append(attr_report2_age);
                attr_report2_age.Value = compare.age2;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the schedule attributes, then the daily, weekly and monthly blocks in that order.
        /// An exception partway through, such as an unparsable ScheduleType or a short daily array,
        /// stops writing at that point and leaves whatever was already appended.
        /// </summary>
        private static void createSchedule(XmlDocument xmlDoc, ClsXmlSchedule schedule, XmlNode scheduleNode)
        {
            try
            {
                if (schedule == null)
                    return;

                // An unknown ScheduleType throws here, before any attribute is written, so the
                // schedule element stays empty.
                ReportType type = (ReportType)Enum.Parse(typeof(ReportType), schedule.ScheduleType, true);

                XmlAttribute attr_version = xmlDoc.CreateAttribute("version");
                scheduleNode.Attributes.Append(attr_version);
                attr_version.Value = schedule.Version;

                XmlAttribute attr_scheduleEnabled = xmlDoc.CreateAttribute("scheduleEnabled");
                scheduleNode.Attributes.Append(attr_scheduleEnabled);
                attr_scheduleEnabled.Value = schedule.ScheduleEnabled;

                XmlAttribute attr_scheduleType = xmlDoc.CreateAttribute("scheduleType");
                scheduleNode.Attributes.Append(attr_scheduleType);
                // The parsed enum is written rather than the input text, so a value given in any
                // casing is stored in the enum's declared spelling.
                attr_scheduleType.Value = type.ToString();


                #region daily
                XmlNode node_Daily = xmlDoc.CreateElement("scheduleDaily");
                scheduleNode.AppendChild(node_Daily);

                XmlAttribute attr_dailyEnabled = xmlDoc.CreateAttribute("dailyEnabled");
                node_Daily.Attributes.Append(attr_dailyEnabled);
                attr_dailyEnabled.Value = schedule.DailyEnabled;

                XmlNode node_DailyValues = xmlDoc.CreateElement("dailyValues");
                node_Daily.AppendChild(node_DailyValues);

                // Always writes exactly seven value elements, taking index 0 to 6 from DailyTime,
                // DailyDay and DailyExecute. An array shorter than seven throws
                // IndexOutOfRangeException; the catch leaves the daily values written so far and
                // no weekly or monthly block.
                for (int daily = 0; daily < 7; daily++)
                {
                    XmlNode node_DailyValue = xmlDoc.CreateElement("value");
                    node_DailyValues.AppendChild(node_DailyValue);

                    XmlAttribute attr_Daytime = xmlDoc.CreateAttribute("time");
                    node_DailyValue.Attributes.Append(attr_Daytime);
                    attr_Daytime.Value = schedule.DailyTime[daily];

                    XmlAttribute attr_Dayday = xmlDoc.CreateAttribute("day");
                    node_DailyValue.Attributes.Append(attr_Dayday);
                    attr_Dayday.Value = schedule.DailyDay[daily];

                    XmlAttribute attr_Dayexcute = xmlDoc.CreateAttribute("execute");
                    node_DailyValue.Attributes.Append(attr_Dayexcute);
                    attr_Dayexcute.Value = schedule.DailyExecute[daily];
                }

                #endregion

                #region weekly
                XmlNode node_Weekly = xmlDoc.CreateElement("scheduleWeekly");
                scheduleNode.AppendChild(node_Weekly);

                XmlAttribute attr_weeklyEnabled = xmlDoc.CreateAttribute("weeklyEnabled");
                node_Weekly.Attributes.Append(attr_weeklyEnabled);
                attr_weeklyEnabled.Value = schedule.WeeklyEnabled;

                // Weekly day and time are child elements, unlike the daily entries, which store
                // the same data as attributes.
                XmlNode node_WeeklyDay = xmlDoc.CreateElement("day");
                node_Weekly.AppendChild(node_WeeklyDay);
                node_WeeklyDay.InnerText = schedule.WeeklyDay;

                XmlNode node_weeklyTime = xmlDoc.CreateElement("time");
                node_Weekly.AppendChild(node_weeklyTime);
                node_weeklyTime.InnerText = schedule.WeeklyTime;
                #endregion

                #region monthly
                XmlNode node_MonthlyNode = xmlDoc.CreateElement("scheduleMonthly");
                scheduleNode.AppendChild(node_MonthlyNode);

                XmlAttribute attr_monthlyEnabled = xmlDoc.CreateAttribute("monthlyEnabled");
                node_MonthlyNode.Attributes.Append(attr_monthlyEnabled);
                attr_monthlyEnabled.Value = schedule.MonthlyEnabled;

                // monthlyType is an attribute; first, last, day and time follow as child elements,
                // and loadSchedule reads each one by name.
                XmlAttribute attr_monthlyType = xmlDoc.CreateAttribute("monthlyType");
                node_MonthlyNode.Attributes.Append(attr_monthlyType);
                attr_monthlyType.Value = schedule.MonthlyType;

                XmlNode node_monthlyFirst = xmlDoc.CreateElement("first");
                node_MonthlyNode.AppendChild(node_monthlyFirst);
                node_monthlyFirst.InnerText = schedule.MonthlyFirst;

                XmlNode node_monthlyLast = xmlDoc.CreateElement("last");
                node_MonthlyNode.AppendChild(node_monthlyLast);
                node_monthlyLast.InnerText = schedule.MonthlyLast;

                XmlNode node_monthlyDay = xmlDoc.CreateElement("day");
                node_MonthlyNode.AppendChild(node_monthlyDay);
                node_monthlyDay.InnerText = schedule.MonthlyDay;

                XmlNode node_monthlyTime = xmlDoc.CreateElement("time");
                node_MonthlyNode.AppendChild(node_monthlyTime);
                node_monthlyTime.InnerText = schedule.MonthlyTime;
                #endregion
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes sendNotification as an attribute and thirteen child elements with the text of the
        /// matching properties. A null notification throws on the first line, and the catch leaves
        /// the element empty.
        /// </summary>
        private static void createNotificationMail(XmlDocument xmlDoc, ClsXmlEmailNotification notification, XmlNode notificationNode)
        {
            try
            {
                XmlAttribute attr_sendNotification = xmlDoc.CreateAttribute("sendNotification");
                notificationNode.Attributes.Append(attr_sendNotification);
                attr_sendNotification.Value = notification.SendNotification;

                XmlNode node_smtpserver = xmlDoc.CreateElement("smtpserver");
                node_smtpserver.InnerText = notification.SmtpServer;
                notificationNode.AppendChild(node_smtpserver);

                XmlNode node_from = xmlDoc.CreateElement("from");
                node_from.InnerText = notification.From;
                notificationNode.AppendChild(node_from);

                XmlNode node_port = xmlDoc.CreateElement("port");
                node_port.InnerText = notification.Port;
                notificationNode.AppendChild(node_port);


                XmlNode node_externalSMTP = xmlDoc.CreateElement("externalSMTP");
                node_externalSMTP.InnerText = notification.ExternalSMTP;
                notificationNode.AppendChild(node_externalSMTP);

                // password comes before username here. loadNotification looks each element up by
                // tag name, so element order does not matter when reading.
                XmlNode node_password = xmlDoc.CreateElement("password");
                node_password.InnerText = notification.Password;
                notificationNode.AppendChild(node_password);

                XmlNode node_username = xmlDoc.CreateElement("username");
                node_username.InnerText = notification.Username;
                notificationNode.AppendChild(node_username);

                XmlNode node_sendSummary = xmlDoc.CreateElement("sendSummary");
                node_sendSummary.InnerText = notification.SendSummary;
                notificationNode.AppendChild(node_sendSummary);

                XmlNode node_sendSummaryTo = xmlDoc.CreateElement("sendSummaryTo");
                node_sendSummaryTo.InnerText = notification.SendSummaryTo;
                notificationNode.AppendChild(node_sendSummaryTo);

                XmlNode node_subjectSummary = xmlDoc.CreateElement("subjectSummary");
                node_subjectSummary.InnerText = notification.SubjectSummary;
                notificationNode.AppendChild(node_subjectSummary);

                XmlNode node_sendReport = xmlDoc.CreateElement("sendReport");
                node_sendReport.InnerText = notification.SendReport;
                notificationNode.AppendChild(node_sendReport);

                XmlNode node_sendReportTo = xmlDoc.CreateElement("sendReportTo");
                node_sendReportTo.InnerText = notification.SendReportTo;
                notificationNode.AppendChild(node_sendReportTo);

                XmlNode node_subjectReport = xmlDoc.CreateElement("subjectReport");
                node_subjectReport.InnerText = notification.SubjectReport;
                notificationNode.AppendChild(node_subjectReport);

                XmlNode node_MaxFileSize = xmlDoc.CreateElement("maxFileSize");
                node_MaxFileSize.InnerText = notification.MaxFileSize;
                notificationNode.AppendChild(node_MaxFileSize);
            }
            catch
            { }

        }
        #endregion
        #region update

        /// <summary>
        /// Reloads the file saved under profile.profileName, overwrites the root attributes,
        /// rebuilds each section with the create helpers, then saves to the same path. Because the
        /// file is found by name, a profile whose name was changed is looked for under the new
        /// name; if no such file exists, the method returns false. locked, description,
        /// storeSystem, notification and deltaReports must already exist, because ReplaceChild
        /// throws when the old node is null, and the method then returns false without saving.
        /// </summary>
        public static bool updateProfileXML(ClsXmlConfig profile)
        {
            bool returnValue = false;

            XmlTextReader textReader = null;

            try
            {
                XmlDocument doc = new XmlDocument();

                string xmlFileName = EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(profile.profileName) + ".xml";

                // XmlResolver set to null stops the reader from fetching external resources such
                // as DTDs while loading.
                textReader = new XmlTextReader(xmlFileName);
                textReader.XmlResolver = null;
                doc.Load(textReader);
                // The reader is closed before doc.Save writes back to the same path, so the file
                // is not still held open for reading.
                textReader.Close();

                //root element
                XmlElement root = doc.DocumentElement;
                // SetAttribute overwrites existing root attributes in place, so these keep their
                // position and do not need replacing like the child sections.
                root.SetAttribute("version", profile.version);
                root.SetAttribute("profileName", profile.profileName);
                root.SetAttribute("profileType", profile.profileType);
                root.SetAttribute("resultPath", profile.resultPath);

                XmlNode node_locked = root.SelectSingleNode("locked");
                XmlElement new_node_locked = doc.CreateElement("locked");
                new_node_locked.InnerText = profile.locked;
                root.ReplaceChild(new_node_locked, node_locked);

                //Description
                XmlNode node_description = root.SelectSingleNode("description");
                XmlElement new_node_description = doc.CreateElement("description");
                new_node_description.InnerText = profile.description;
                root.ReplaceChild(new_node_description, node_description);

                //Store System
                XmlNode node_storeSystem = root.SelectSingleNode("storeSystem");

                // A new storeSystem element is built from scratch and swapped in, so no old
                // attributes or folder entries survive.
                XmlElement new_node_storeSystem = doc.CreateElement("storeSystem");
                new_node_storeSystem.SetAttribute("configType", profile.storeSystem.configType);
                new_node_storeSystem.SetAttribute("configName", profile.storeSystem.configName);
                new_node_storeSystem.SetAttribute("analyseFiles", profile.storeSystem.analyseFiles.ToString());

                XmlNode node_Analyse = node_storeSystem.SelectSingleNode("folders");
                XmlElement new_node_Analyse = doc.CreateElement("folders");
                createAnalyse(doc, profile.storeSystem.folders, new_node_Analyse);
                new_node_storeSystem.AppendChild(new_node_Analyse);

                XmlNode Node_SQLData = node_storeSystem.SelectSingleNode("sqlData");
                XmlElement new_node_SQLData = doc.CreateElement("sqlData");
                // The comparison is exact and case-sensitive. Only "Database" rebuilds sqlData
                // from the profile, unlike getStoreType, which ignores case.
                if (profile.storeSystem.configType.Equals("Database"))
                {
                    createSqlData(doc, profile.storeSystem.sqlData, new_node_SQLData);
                    new_node_storeSystem.AppendChild(new_node_SQLData);
                }
                else
                    new_node_storeSystem.AppendChild(Node_SQLData);

                root.ReplaceChild(new_node_storeSystem, node_storeSystem);


                //notification
                XmlNode node_notification = root.SelectSingleNode("notification");
                XmlElement new_node_notification = doc.CreateElement("notification");

                createNotificationMail(doc, profile.notification, new_node_notification);
                root.ReplaceChild(new_node_notification, node_notification);

                //Schedule
                XmlNode node_Schedule = root.SelectSingleNode("schedule");
                XmlElement new_node_schedule = doc.CreateElement("schedule");

                createSchedule(doc, profile.schedule, new_node_schedule);

                // A file with no schedule element gets the new one appended at the end of the
                // root, after deltaReports, not in the position createProfileXML uses.
                if (node_Schedule == null)
                    root.AppendChild(new_node_schedule);
                else
                    root.ReplaceChild(new_node_schedule, node_Schedule);

                //delta reports
                XmlNode node_DeltaReports = root.SelectSingleNode("deltaReports");
                XmlElement new_node_DeltaReports = doc.CreateElement("deltaReports");

                createDeltaReport(doc, profile.deltaReports, new_node_DeltaReports);
                // The whole deltaReports section is rebuilt from profile.deltaReports, so reports
                // not in that list are removed from the file.
                root.ReplaceChild(new_node_DeltaReports, node_DeltaReports);

                doc.Save(xmlFileName);

                returnValue = true;

            }
            catch (Exception)
            { }
            finally
            {
                // This only matters when an exception is thrown before the Close call above;
                // otherwise the reader is already closed and nothing happens here.
                if (textReader != null) if (textReader.ReadState != ReadState.Closed) textReader.Close();
            }
            return returnValue;
        }
        #endregion

        #region read

        /// <summary>
        /// Returns null when the file cannot be opened, the root is not xmlConfig, or a root
        /// attribute, locked or description is missing. Failures inside the section loaders only
        /// leave fields at their defaults, because those loaders return objects even when they
        /// fail.
        /// </summary>
        public static ClsXmlConfig loadProfileXML(string xmlFileName)
        {
            XmlDocument doc = new XmlDocument();
            ClsXmlConfig profilePreferences = new ClsXmlConfig();

            FileStream fs = null;

            try
            {
                // Opening the stream throws FileNotFoundException for a missing file, which the
                // catch turns into a null result. The document itself is loaded from the path, and
                // the stream is disposed in finally.
                fs = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read);
                doc.XmlResolver = null;
                doc.Load(xmlFileName);
                // SelectSingleNode on the document matches only a root named xmlConfig. Any other
                // root gives null, the next line throws, and the method returns null.
                XmlNode xmlConfigNode = doc.SelectSingleNode("xmlConfig");

                // Attributes[name] is null when the attribute is absent, so .Value throws. That
                // makes these four root attributes required, unlike the nested sections.
                profilePreferences.version = xmlConfigNode.Attributes["version"].Value;
                profilePreferences.profileName = xmlConfigNode.Attributes["profileName"].Value;
                profilePreferences.profileType = xmlConfigNode.Attributes["profileType"].Value;
                profilePreferences.resultPath = xmlConfigNode.Attributes["resultPath"].Value;

                XmlNode Node_locked = xmlConfigNode.SelectSingleNode("locked");
                profilePreferences.locked = Node_locked.InnerText;

                XmlNode Node_description = xmlConfigNode.SelectSingleNode("description");
                profilePreferences.description = Node_description.InnerText;

                #region store system

                XmlNode node_storeSystem = xmlConfigNode.SelectSingleNode("storeSystem");
                // Sections are looked up by name, so the order in which they are loaded here does
                // not depend on their order in the file.
                profilePreferences.storeSystem = loadStoreSystem(node_storeSystem);

                #endregion store system

                #region schedule

                XmlNode node_Schedule = xmlConfigNode.SelectSingleNode("schedule");
                profilePreferences.schedule = loadSchedule(node_Schedule);

                #endregion schedule

                #region notification

                XmlNode node_notification = xmlConfigNode.SelectSingleNode("notification");
                profilePreferences.notification = loadNotification(node_notification);
                #endregion notification

                #region delta report
                XmlNode node_DeltaReports = xmlConfigNode.SelectSingleNode("deltaReports");
                profilePreferences.deltaReports = loadDeltaReports(node_DeltaReports);
                #endregion delta report

            }
            catch (Exception)
            {
                profilePreferences = null;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }

            return profilePreferences;
        }

        /// <summary>
        /// Returns a ClsXmlStoreSystem even on failure. folders and sqlData are assigned only at
        /// the end, so any exception earlier leaves both as the constructor set them, while the
        /// attributes already read are kept.
        /// </summary>
        private static ClsXmlStoreSystem loadStoreSystem(XmlNode storeSystemNode)
        {

            ClsXmlStoreSystem storeSystem = new ClsXmlStoreSystem();
            ClsXmlSqlData sqlData = new ClsXmlSqlData();
            List<ClsXmlFolderResources> folders = new List<ClsXmlFolderResources>();

            try
            {
                // Convert.ToBoolean accepts "True" or "False" in any casing and throws
                // FormatException for any other text, which ends the whole store-system read.
                storeSystem.analyseFiles = Convert.ToBoolean(storeSystemNode.Attributes["analyseFiles"].Value);
                storeSystem.configType = storeSystemNode.Attributes["configType"].Value;
                storeSystem.configName = storeSystemNode.Attributes["configName"].Value;

                // This XPath selects only resources elements that sit directly under a folders
                // child of this node.
                XmlNodeList node_FolderResources = storeSystemNode.SelectNodes("folders/resources");

                foreach (XmlNode node_FolderResource in node_FolderResources)
                {
                    ClsXmlFolderResources folderResource = new ClsXmlFolderResources();
                    folderResource.folderPath = node_FolderResource.Attributes["folderPath"].Value;
                    folderResource.subFolders = Convert.ToBoolean(node_FolderResource.Attributes["subFolders"].Value);
                    folderResource.subFolderLevel = Convert.ToInt32(node_FolderResource.Attributes["subfolderlevels"].Value);
                    folders.Add(folderResource);
                }

                XmlNode node_SqlData = storeSystemNode.SelectSingleNode("sqlData");

                // An empty sqlData element, as written for a non-database store or after a failed
                // write, leaves sqlData with default fields and no authentication object.
                if (node_SqlData.HasChildNodes)
                {
                    XmlElement sqlDataElement = (XmlElement)node_SqlData;

                    // GetElementsByTagName searches all descendants. When no match exists, [0]
                    // gives no element, the property access throws, and the catch below ends the
                    // read.
                    sqlData.serverName = sqlDataElement.GetElementsByTagName("serverName")[0].InnerText;
                    sqlData.database = sqlDataElement.GetElementsByTagName("database")[0].InnerText;

                    XmlNode node_sqlAuthentication = sqlDataElement.SelectSingleNode("authentication");
                    ClsXmlSqlDataAuthentication sqlAuthentication = new ClsXmlSqlDataAuthentication();

                    // The authentication type is read only when serverName has text. Username and
                    // password are read only when the type is exactly "SQL Authentication"; for
                    // any other type they stay at their defaults.
                    if (!string.IsNullOrEmpty(sqlDataElement.GetElementsByTagName("serverName")[0].InnerText))
                    {
                        sqlAuthentication.type = node_sqlAuthentication.Attributes["type"].Value;
                        if (sqlAuthentication.type == "SQL Authentication")
                        {
                            XmlElement sqlAuthenticationElem = (XmlElement)node_sqlAuthentication;                            
                            sqlAuthentication.username = sqlAuthenticationElem.GetElementsByTagName("username")[0].InnerText;
                            sqlAuthentication.password = sqlAuthenticationElem.GetElementsByTagName("password")[0].InnerText;
                        }
                    }
                    sqlData.authentication = sqlAuthentication;
                }
                
                storeSystem.folders = folders;
                storeSystem.sqlData = sqlData;
            }
            catch (Exception)
            { }

            return storeSystem;
        }

        /// <summary>
        /// Reads compareType and the name and age attributes of report1 and report2. A null node or
        /// a missing element throws, and the catch returns the partly filled object, never null.
        /// </summary>
        private static ClsXmlCompare loadCompare(XmlNode node)
        {
            ClsXmlCompare compare = new ClsXmlCompare();

            try
            {
                compare.compareType = node.Attributes["compareType"].Value;
                XmlElement report = (XmlElement)node;
                compare.report1 = report.GetElementsByTagName("report1")[0].Attributes["name"].Value;
                compare.age1 = report.GetElementsByTagName("report1")[0].Attributes["age"].Value;
                compare.report2 = report.GetElementsByTagName("report2")[0].Attributes["name"].Value;
                compare.age2 = report.GetElementsByTagName("report2")[0].Attributes["age"].Value;
            }
            catch (Exception)
            { }

            return compare;
        }

        /// <summary>
        /// Copies sendNotification and the thirteen child texts written by createNotificationMail.
        /// It stops at the first missing element, so fields after it keep their defaults.
        /// </summary>
        private static ClsXmlEmailNotification loadNotification(XmlNode node)
        {
            ClsXmlEmailNotification notification = new ClsXmlEmailNotification();
            try
            {
                notification.SendNotification = node.Attributes["sendNotification"].Value;
                XmlElement notifElement = (XmlElement)node;
                notification.SmtpServer = notifElement.GetElementsByTagName("smtpserver")[0].InnerText;
                notification.From = notifElement.GetElementsByTagName("from")[0].InnerText;
                notification.Port = notifElement.GetElementsByTagName("port")[0].InnerText;
                notification.ExternalSMTP = notifElement.GetElementsByTagName("externalSMTP")[0].InnerText;
                notification.Username = notifElement.GetElementsByTagName("username")[0].InnerText;
                notification.Password = notifElement.GetElementsByTagName("password")[0].InnerText;
                notification.SendSummary = notifElement.GetElementsByTagName("sendSummary")[0].InnerText;
                notification.SendSummaryTo = notifElement.GetElementsByTagName("sendSummaryTo")[0].InnerText;
                notification.SubjectSummary = notifElement.GetElementsByTagName("subjectSummary")[0].InnerText;
                notification.SendReport = notifElement.GetElementsByTagName("sendReport")[0].InnerText;
                notification.SendReportTo = notifElement.GetElementsByTagName("sendReportTo")[0].InnerText;
                notification.SubjectReport = notifElement.GetElementsByTagName("subjectReport")[0].InnerText;
                notification.MaxFileSize = notifElement.GetElementsByTagName("maxFileSize")[0].InnerText;
            }
            catch
            {

            }
            return notification;
        }

        /// <summary>
        /// Reads the schedule attributes and the daily, weekly and monthly blocks in the same
        /// layout createSchedule writes. A null node or any missing part stops the read, and the
        /// object is returned with the fields read so far.
        /// </summary>
        private static ClsXmlSchedule loadSchedule(XmlNode node)
        {
            ClsXmlSchedule schedule = new ClsXmlSchedule();

            try
            {
                schedule.Version = node.Attributes["version"].Value;
                schedule.ScheduleEnabled = node.Attributes["scheduleEnabled"].Value;
                // ScheduleType is copied as stored, without checking it against ReportType.
                schedule.ScheduleType = node.Attributes["scheduleType"].Value;

                XmlNode node_Daily = node.SelectSingleNode("scheduleDaily");
                schedule.DailyEnabled = node_Daily.Attributes["dailyEnabled"].Value;

                XmlNode node_DailyValues = node_Daily.SelectSingleNode("dailyValues");

                int i = 0;
                // Fills the daily arrays in the order of the value elements; the first value goes
                // to index 0, the next to index 1. This needs the arrays on the new ClsXmlSchedule
                // to be at least as long as the number of values, and createSchedule writes seven.
                // Extra values throw, and the catch skips the weekly and monthly blocks.
                foreach (XmlNode node_DailyValue in node_DailyValues)
                {
                    schedule.DailyExecute[i] = node_DailyValue.Attributes["execute"].Value;
                    schedule.DailyTime[i] = node_DailyValue.Attributes["time"].Value;
                    schedule.DailyDay[i] = node_DailyValue.Attributes["day"].Value;
                    i++;
                }

                XmlNode node_Weekly = node.SelectSingleNode("scheduleWeekly");
                schedule.WeeklyEnabled = node_Weekly.Attributes["weeklyEnabled"].Value;

                XmlNode node_WeeklyDay = node_Weekly.SelectSingleNode("day");
                schedule.WeeklyDay = node_WeeklyDay.InnerText;

                XmlNode node_WeeklyTime = node_Weekly.SelectSingleNode("time");
                schedule.WeeklyTime = node_WeeklyTime.InnerText;

                XmlNode node_Monthly = node.SelectSingleNode("scheduleMonthly");
                schedule.MonthlyEnabled = node_Monthly.Attributes["monthlyEnabled"].Value;

                schedule.MonthlyType = node_Monthly.Attributes["monthlyType"].Value;

                XmlNode node_MonthlyFirst = node_Monthly.SelectSingleNode("first");
                schedule.MonthlyFirst = node_MonthlyFirst.InnerText;

                XmlNode node_MonthlyLast = node_Monthly.SelectSingleNode("last");
                schedule.MonthlyLast = node_MonthlyLast.InnerText;

                XmlNode node_MonthlyDay = node_Monthly.SelectSingleNode("day");
                schedule.MonthlyDay = node_MonthlyDay.InnerText;

                XmlNode node_MonthlyTime = node_Monthly.SelectSingleNode("time");
                schedule.MonthlyTime = node_MonthlyTime.InnerText;
            }
            catch (Exception)
            { }


            return schedule;
        }


        /// <summary>
        /// Builds one ClsXmlDeltaReport from a deltaReport element. Both loadDeltaReports and
        /// getDeltaProfile use it, so both see the same mapping. A missing attribute or description
        /// stops the copy and returns the object as far as it was filled.
        /// </summary>
        private static ClsXmlDeltaReport copyDelta(XmlNode node)
        {
            ClsXmlDeltaReport deltaReport = new ClsXmlDeltaReport();
            try
            {
                XmlElement deltaElement = (XmlElement)node;
                deltaReport.deltaReportName = deltaElement.Attributes["deltaName"].Value;
                deltaReport.deltaReportPath = deltaElement.Attributes["resultPath"].Value;
                deltaReport.deltaDescription = deltaElement.GetElementsByTagName("deltaDescription")[0].InnerText;

                XmlNode node_compare = deltaElement.SelectSingleNode("compare");
                // compare, schedule and notification are each looked up among direct children, so
                // the sections inside one deltaReport are never confused with the profile-level
                // schedule and notification.
                deltaReport.compare = loadCompare(node_compare);

                XmlNode node_Schedule = deltaElement.SelectSingleNode("schedule");
                deltaReport.schedule = loadSchedule(node_Schedule);

                XmlNode node_notification = deltaElement.SelectSingleNode("notification");
                deltaReport.notification = loadNotification(node_notification);
            }
            catch (Exception)
            { }

            return deltaReport;
        }

        /// <summary>
        /// Always returns a list, never null. A missing deltaReports section makes SelectNodes
        /// throw on a null node, which leaves the list empty; a failure partway keeps the reports
        /// added so far.
        /// </summary>
        private static List<ClsXmlDeltaReport> loadDeltaReports(XmlNode deltaReportNode)
        {
            List<ClsXmlDeltaReport> reports = new List<ClsXmlDeltaReport>();

            try
            {
                // Only direct deltaReport children are selected, in document order, which keeps
                // the list in the order createDeltaReport wrote it.
                XmlNodeList node_DeltaReports = deltaReportNode.SelectNodes("deltaReport");

                foreach (XmlNode node_DeltaReport in node_DeltaReports)
                {
                    ClsXmlDeltaReport deltaReport = copyDelta(node_DeltaReport);
                    reports.Add(deltaReport);
                }
            }
            catch (Exception)
            { }
            return reports;
        }

        /// <summary>
        /// Loads the profile file and returns a copy of the first deltaReport, anywhere in the
        /// document, whose deltaName matches exactly, with case counted. It returns null when none
        /// matches, the file cannot be read, or a deltaReport without a deltaName attribute is
        /// reached before a match.
        /// </summary>
        public static ClsXmlDeltaReport getDeltaProfile(string profileName, string deltaName)
        {
            ClsXmlDeltaReport deltaReport = null;

            try
            {
                XmlDocument doc = new XmlDocument();

                string xmlFileName = EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(profileName) + ".xml";

                XmlTextReader textReader = new XmlTextReader(xmlFileName);
                textReader.XmlResolver = null;
                doc.Load(textReader);
                textReader.Close();

                XmlNodeList deltaNode = doc.GetElementsByTagName("deltaReport");

                foreach (XmlNode delNode in deltaNode)
                {
                    if (delNode.Attributes["deltaName"].Value.Equals(deltaName))
                    {
                        deltaReport = copyDelta(delNode);
                        break;
                    }
                }
            }
            catch (Exception)
            { }

            return deltaReport;
        }

        /// <summary>
        /// Works only on the object in memory. It replaces the first report with the same name,
        /// with case counted, and does nothing when no name matches; it never adds a report.
        /// Nothing is saved until the caller passes the result to updateProfileXML.
        /// </summary>
        public static ClsXmlConfig setDeltaProfile(ClsXmlConfig config, ClsXmlDeltaReport delta)
        {
            try
            {
                List<ClsXmlDeltaReport> deltaReports = config.deltaReports;

                for (int i = 0; i < deltaReports.Count; i++)
                {
                    if (deltaReports[i].deltaReportName.Equals(delta.deltaReportName))
                    {
                        deltaReports[i] = delta;
                        config.deltaReports = deltaReports;
                        break;
                    }
                }
            }
            catch (Exception)
            { }

            return config;
        }

        /// <summary>
        /// With bAll true, every deltaReport element in the file is removed. Otherwise only one
        /// report with the given name is removed, the last one in document order. The file is saved
        /// and true is returned even when nothing matched.
        /// </summary>
        public static bool removeDeltaReport(string deltaReportName, string profileName, bool bAll)
        {
            bool bSuccess = false;

            try
            {
                XmlDocument doc = new XmlDocument();

                string xmlFileName = EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(profileName) + ".xml";

                XmlTextReader textReader = new XmlTextReader(xmlFileName);
                textReader.XmlResolver = null;
                doc.Load(textReader);
                textReader.Close();

                // The list from GetElementsByTagName is live and shrinks as nodes are removed from
                // the document.
                XmlNodeList deltaNode = doc.GetElementsByTagName("deltaReport");

                int count = deltaNode.Count;

                // Walking from the end keeps the lower indexes valid after each removal. For
                // example, with three reports, removing index 2 leaves indexes 0 and 1 pointing at
                // the same nodes as before.
                for (int i = count - 1; i >= 0; i--)
                {
                    XmlNode delNode = deltaNode[i];

                    if (bAll || delNode.Attributes["deltaName"].Value.Equals(deltaReportName))
                    {
                        if (delNode != null)
                            delNode.ParentNode.RemoveChild(delNode);
                           
                        // Stopping after the first match when walking backwards means the report
                        // removed is the last one with that name.
                        if (!bAll) break;
                    }
                }

                doc.Save(xmlFileName);

                bSuccess = true;
            }
            catch (Exception)
            { }

            return bSuccess;
        }

        #endregion

    }
}
