using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.Mail;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ClsXmlEmailNotification {
    
    private string sendNotificationField;
    
    private string smtpServerField;
    
    private string fromField;
    
    private string portField;
    
    private string externalSMTPField;
    
    private string usernameField;
    
    private string passwordField;
    
    private string sendSummaryField;
    
    private string sendSummaryToField;
    
    private string subjectSummaryField;
    
    private string sendReportField;
    
    private string sendReportToField;
    
    private string subjectReportField;
    
    private string maxFileSizeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MaxFileSize {
        get {
            return this.maxFileSizeField;
        }
        set {
            this.maxFileSizeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SubjectReport {
        get {
            return this.subjectReportField;
        }
        set {
            this.subjectReportField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SendReportTo {
        get {
            return this.sendReportToField;
        }
        set {
            this.sendReportToField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SendReport {
        get {
            return this.sendReportField;
        }
        set {
            this.sendReportField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SendSummary {
        get {
            return this.sendSummaryField;
        }
        set {
            this.sendSummaryField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string From {
        get {
            return this.fromField;
        }
        set {
            this.fromField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Password {
        get {
            return this.passwordField;
        }
        set {
            this.passwordField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ExternalSMTP {
        get {
            return this.externalSMTPField;
        }
        set {
            this.externalSMTPField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Port {
        get {
            return this.portField;
        }
        set {
            this.portField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SmtpServer {
        get {
            return this.smtpServerField;
        }
        set {
            this.smtpServerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Username {
        get {
            return this.usernameField;
        }
        set {
            this.usernameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SendSummaryTo {
        get {
            return this.sendSummaryToField;
        }
        set {
            this.sendSummaryToField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SubjectSummary {
        get {
            return this.subjectSummaryField;
        }
        set {
            this.subjectSummaryField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SendNotification {
        get {
            return this.sendNotificationField;
        }
        set {
            this.sendNotificationField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class ClsXmlConfig {
    
    private ClsXmlStoreSystem storeSystemField;
    
    private ClsXmlEmailNotification notificationField;
    
    private ClsXmlSchedule scheduleField;
    
    private System.Collections.Generic.List<ClsXmlDeltaReport> deltaReportField;
    
    private string versionField;
    
    private string profileNameField;
    
    private string profileTypeField;
    
    private string resultPathField;
    
    private string descriptionField;
    
    private string lockedField;

    
    private bool scheduleEnableBefore;
    
    private bool scheduleEnableAfter;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string profileName {
        get {
            return this.profileNameField;
        }
        set {
            this.profileNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string profileType {
        get {
            return this.profileTypeField;
        }
        set {
            this.profileTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string resultPath {
        get {
            return this.resultPathField;
        }
        set {
            this.resultPathField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Scheduleenableafter {
        get {
            return this.scheduleEnableBefore;
        }
        set {
            this.scheduleEnableBefore = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Scheduleenablebefore {
        get {
            return this.scheduleEnableAfter;
        }
        set {
            this.scheduleEnableAfter = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("locked", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string locked {
        get {
            return this.lockedField;
        }
        set {
            this.lockedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("description", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string description
    {
        get
        {
            return this.descriptionField;
        }
        set
        {
            this.descriptionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElement("storeSystem", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlStoreSystem storeSystem {
        get {
            return this.storeSystemField;
        }
        set {
            this.storeSystemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElement("notification", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlEmailNotification notification {
        get {
            return this.notificationField;
        }
        set {
            this.notificationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElement("schedule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlSchedule schedule {
        get {
            return this.scheduleField;
        }
        set {
            this.scheduleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("deltaReports", typeof(ClsXmlDeltaReport), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
    public System.Collections.Generic.List<ClsXmlDeltaReport> deltaReports {
        get {
            return this.deltaReportField;
        }
        set {
            this.deltaReportField = value;
        }
    }
}

/// <remarks/>
public class ClsXmlDeltaReport {
    
    private string deltaNameField;
    
    private string deltaDescriptionField;
    
    private string deltaReportPathField;
    
    private string selectreportageField;
    
    private ClsXmlCompare compareField;
    
    private ClsXmlEmailNotification notificationField;
    
    private ClsXmlSchedule scheduleField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("deltaName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string deltaReportName {
        get {
            return this.deltaNameField;
        }
        set {
            this.deltaNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("deltaDescription", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string deltaDescription {
        get {
            return this.deltaDescriptionField;
        }
        set {
            this.deltaDescriptionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("resultPath", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string deltaReportPath {
        get {
            return this.deltaReportPathField;
        }
        set {
            this.deltaReportPathField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("compare", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlCompare compare {
        get {
            return this.compareField;
        }
        set {
            this.compareField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("notification", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlEmailNotification notification {
        get {
            return this.notificationField;
        }
        set {
            this.notificationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("schedule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlSchedule schedule {
        get {
            return this.scheduleField;
        }
        set {
            this.scheduleField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ClsXmlStoreSystem {
    
    private System.Collections.Generic.List<ClsXmlFolderResources> foldersField;
    
    private ClsXmlSqlData sqlDataField;
    
    private string typeField;
    
    private string nameField;
    
    private bool analyseFilesField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("resources", typeof(ClsXmlFolderResources), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public System.Collections.Generic.List<ClsXmlFolderResources> folders {
        get {
            return this.foldersField;
        }
        set {
            this.foldersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sqlData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlSqlData sqlData {
        get {
            return this.sqlDataField;
        }
        set {
            this.sqlDataField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string configType {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string configName {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool analyseFiles {
        get {
            return this.analyseFilesField;
        }
        set {
            this.analyseFilesField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ClsXmlFolderResources {
    
    private string folderPathField;
    
    private bool subFoldersField;
    
    private int subFolderLevelField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string folderPath {
        get {
            return this.folderPathField;
        }
        set {
            this.folderPathField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool subFolders {
        get {
            return this.subFoldersField;
        }
        set {
            this.subFoldersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int subFolderLevel {
        get {
            return this.subFolderLevelField;
        }
        set {
            this.subFolderLevelField = value;
        }
    }
}


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ClsXmlSqlData {
    
    private string serverNameField;
    
    private string databaseField;
    
    private ClsXmlSqlDataAuthentication authenticationField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string serverName {
        get {
            return this.serverNameField;
        }
        set {
            this.serverNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string database {
        get {
            return this.databaseField;
        }
        set {
            this.databaseField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("authentication", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ClsXmlSqlDataAuthentication authentication {
        get {
            return this.authenticationField;
        }
        set {
            this.authenticationField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ClsXmlSqlDataAuthentication {
    
    private string usernameField;
    
    private string passwordField;
    
    private string typeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string username {
        get {
            return this.usernameField;
        }
        set {
            this.usernameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string password {
        get {
            return this.passwordField;
        }
        set {
            this.passwordField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ClsXmlCompare {
    
    private string typeField;
    
    private string report01Field;
    
    private string report02Field;

    private string age01;

    private string age02;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string compareType {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string report1 {
        get {
            return this.report01Field;
        }
        set {
            this.report01Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string report2 {
        get {
            return this.report02Field;
        }
        set {
            this.report02Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string age1 {
        get {
            return this.age01;
        }
        set {
            this.age01 = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string age2 {
        get {
            return this.age02;
        }
        set {
            this.age02 = value;
        }
    }
}

/// <remarks>
/// The schedule of a profile or of a delta report. XMLHandler reads and writes it by hand, and the
/// GUI and XMLHandler fill the seven daily entries by index, so the daily arrays come allocated.
/// </remarks>
[System.SerializableAttribute()]
public class ClsXmlSchedule {
    
    public enum MonthType { OnDay, OnDate }
    
    public string Version { get; set; }
    public string ScheduleEnabled { get; set; }
    public string ScheduleType { get; set; }
    
    public string DailyEnabled { get; set; }
    public string[] DailyExecute { get; set; } = new string[7];
    public string[] DailyDay { get; set; } = new string[7];
    public string[] DailyTime { get; set; } = new string[7];
    
    public string WeeklyEnabled { get; set; }
    public string WeeklyDay { get; set; }
    public string WeeklyTime { get; set; }
    
    public string MonthlyEnabled { get; set; }
    public string MonthlyType { get; set; }
    public string MonthlyFirst { get; set; }
    public string MonthlyLast { get; set; }
    public string MonthlyDay { get; set; }
    public string MonthlyTime { get; set; }
}
