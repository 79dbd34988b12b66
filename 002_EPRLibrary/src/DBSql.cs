using System;
using System.Linq;

using System.Data.SqlClient;
using System.IO;

using System.Management;
using System.DirectoryServices;

namespace EPRLibrary
{
    /// <summary>
    /// Beinhaltet alle SQL Kommandos.
    /// Es können auch SP angegeben werden.
    /// </summary>
    public static class DBSql
    {
        /// <summary>
        /// Wir in ObjectConfig dargestellt, weil es dort auch verwendet wird.
        /// Der Name der Datenbank für die Berichte 
        /// </summary>
        public static String DB_NAME_EPR = "EPR";

        /// <summary>
        /// Prüft, ob eine DB vorhanden ist
        /// </summary>
        public static String SQL_SELECT_EXISTDATABASE =
            "select * from sysdatabases where name = '%1'";

        /// <summary>
        /// Prüft, ob ein Name im Profile vorhanden ist
        /// </summary>
        public static String SQL_SELECT_EXISTPROFILE =
            "select * from ReportDefinition where ReportDefinitionName = '%1'";

        /// <summary>
        /// Yields one count, not rows. Zero means the delta name is still free under that profile.
        /// %1 is the profile ID and %2 the delta name.
        /// </summary>
        public static String SQL_SELECT_EXISTDELTAPROFILE =
            "select count(DeltaName) from Delta where ReportDefinitionID = '%1' and DeltaName = '%2'";

        /// <summary>
        /// Num is the first column and Change the last. Reader code that indexes by position
        /// depends on this order.
        /// </summary>
        public static String SQL_SELECT_GETRESULT = "select Num, Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation, Change from Result where reportID = %1";

        /// <summary>
        /// Same columns as SQL_SELECT_GETRESULT, but without Num and Change. Every remaining column
        /// sits one position earlier.
        /// </summary>
        public static String SQL_SELECT_GETRESULTCOMPARE = "select Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation from Result where reportID = %1";

        /// <summary>
        /// Gibt die ID des Profiles zurück.
        /// </summary>
        public static String SQL_SELECT_PROFILE =
            "select ReportDefinitionId from ReportDefinition where ReportDefinitionName = '%1'";

        /// <summary>
        /// A delta is looked up by name within one profile, so both keys are given. %1 is quoted
        /// text and %2 a bare number.
        /// </summary>
        public static String SQL_SELECT_DELTAPROFILE =
            "select DeltaID from Delta where DeltaName = '%1' and ReportDefinitionID = %2";

        /// <summary>
        /// Anzahl einer ProfileID im Report
        /// </summary>
        public static String SQL_SELECT_AMOUNTREPORT =
            "select count(ReportID) from Report where ReportDefinitionID = %1";

        /// <summary>
        /// Gibt den Report anhand des Profilenamen zurück.
        /// - reportID
        /// - reportName
        /// - results
        /// - errors
        /// </summary>
        public static String SQL_SELECT_REPORT =
            "select ReportID, ReportName, Results, Errors from Report where ReportDefinitionID = %1 and ReportName = '%2'";

        /// <summary>
        /// Returns the same four columns in the same order as SQL_SELECT_REPORT, but reads
        /// DeltaReport by DeltaID.
        /// </summary>
        public static String SQL_SELECT_DELTAREPORT =
            "select ReportID, ReportName, Results, Errors from DeltaReport where DeltaID = %1 and ReportName = '%2'";

        /// <summary>
        /// Gibt den Report des Profles zurück.
        /// - reportID
        /// - reportName
        /// - results
        /// - errors
        /// </summary>
        public static String SQL_SELECT_LISTREPORT =
            "select ReportID, ReportName, Results, Errors from Report where ReportDefinitionID = %1";

        /// <summary>
        /// Delta counterpart of SQL_SELECT_LISTREPORT, with the same column order.
        /// </summary>
        public static String SQL_SELECT_LISTDELTAREPORT =
            "select ReportID, ReportName, Results, Errors from DeltaReport where DeltaID = %1";

        /// <summary>
        /// Löscht den Report mit alle seine Daten der Datenbank.
        /// </summary>
        public static String SQL_DELETE_REPORT =
            "delete from Report where ReportID = %1";

        /// <summary>
        /// Löscht die Daten aus der DB
        /// </summary>
        public static String SQL_DELETE_REPORTRESULT =
            "delete from Result where ReportID = %1";

        /// <summary>
        /// Löscht alle DeltaReports und die DeltaResults
        /// </summary>

        public static String SQL_DELETE_DELTAPROFILE =
            "delete from Delta where DeltaID = %1";

        /// <summary>
        /// Removes only the DeltaReport row. Its DeltaResult rows need SQL_DELETE_DELTAREPORTRESULT
        /// with the same ReportID.
        /// </summary>
        public static String SQL_DELETE_DELTAREPORT =
            "delete from DeltaReport where ReportID = %1";

        /// <summary>
        /// Keyed by the same ReportID as SQL_DELETE_DELTAREPORT.
        /// </summary>
        public static String SQL_DELETE_DELTAREPORTRESULT =
            "delete from DeltaResult where ReportID = %1";

        /// <summary>
        /// Fügt den Report in die DB ein
        /// </summary>
        public static String SQL_INSERT_REPORT =
            "insert into Report(ReportName, ReportDefinitionID, CreatedDate, oldreportid, Results, Errors) values('%1', %2, GetDate(), null, %3, %4)";

        /// <summary>
        /// CreatedDate comes from the server clock and oldreportid is always null. %3 and %4 are
        /// the result and error counts, inserted unquoted as numbers.
        /// </summary>
        public static String SQL_INSERT_DELTAREPORT =
            "insert into DeltaReport(ReportName, DeltaID, CreatedDate, oldreportid, Results, Errors) values('%1', %2, GetDate(), null, %3, %4)";


        /// <summary>
        /// Erzeugt eine neue Datenbank mit dem angegebenen Name.
        /// Im SQL Expression Home Version nicht zugelassen.
        /// </summary>
        public static String SQL_UPDATE_CREATEDATABASE =
            "create database %1";

        /// <summary>
        /// Wirft die Datenbank weg.
        /// </summary>
        public static String SQL_UPDATE_DROPDATABASE =
            "if exists (select name from sysdatabases where name =N'%1') drop database [%2]";

        /// <summary>
        /// Updates den Profile Name falls ändert in der GUI.
        /// </summary>
        public static String SQL_UPDATE_PROFILE =
            "update ReportDefinition set ReportDefinitionName = '%1', ReportDefinitionPath = '%2' where ReportDefinitionName = '%3'";

        /// <summary>
        /// Updatets nach einlesen der Resultate die Fehler
        /// </summary>
        public static String SQL_UPDATE_REPORT =
            "update Report set Results = %1, Errors = %2 where ReportID = %3";

        /// <summary>
        /// Same placeholders as SQL_UPDATE_REPORT: %1 results, %2 errors, %3 report ID, applied to
        /// DeltaReport.
        /// </summary>
        public static String SQL_UPDATE_DELTAREPORT =
            "update DeltaReport set Results = %1, Errors = %2 where ReportID = %3";


        /// <summary>
        /// SELECT * from usp_GetDeltaResultsByReportID
        ///
        ///  @p_BigDeltaReportID int = 11,  nicht notwendig, kann egal sein, es darf aber nicht null sein
        /// @p_BigReportID int = 1324,
        /// @p_SmallReportID int = 1322
        /// </summary>
        public static String SQL_SP_GETDELTARESULTS =
            "usp_GetDeltaResultsByReportID";

        /// <summary>
        /// "usp_InsertProfileOld"
        /// @p_ProfileName varchar(256),  
        /// @p_DirectoryPath varchar(2000)
        /// </summary>
        public static String SQL_SP_INSERTUPDATEPROFILE =
            "usp_InsertOrUpdateProfilebyProfileName";

        /// <summary>
        /// Einlesen der Results von der Datei in die DB.
        /// Method: StreamReader
        /// "usp_InsertResults"
        /// @p_Num int,
        /// @p_Path varchar(2000),
        /// @p_ObjectName varchar(1028),
        /// @p_Inherited varchar(10),
        /// @p_MembershipPath varchar(4000),
        /// @p_AllowDeny varchar(5),
        /// @p_Permission varchar(512),
        /// @p_MemberOf varchar(4000),
        /// @p_Typ varchar(16),
        /// @p_Propagation varchar(32),
        /// @p_ReportID int
        /// </summary>
        public static String SQL_SP_INSERTRESULTS =
            "usp_InsertResultsByReportID";

        /// <summary>
        /// Only a stored procedure name. It carries no placeholders, so its parameters have to be
        /// supplied separately.
        /// </summary>
        public static String SQL_SP_INSERTDELTARESULTS =
            "usp_InsertDeltaResultsByReportID";

        /// <summary>
        /// Only a stored procedure name. Its parameters are supplied separately.
        /// </summary>
        public static String SQL_SP_INSERTDELTA =
            "usp_InsertDeltabyDeltaName";

        /// <summary>
        /// Clonen einer neuen erstellten Profile mit den bestehenden Reports
        /// @ToReportDefinitionID int,
        /// @ReportDefinitionID_source int = NULL,
        /// @ReportDefinitionName varchar(36) = NULL,
        /// @ReportDefinitionPath varchar(2048) = NULL,
        /// @inOutNewReportDefinitionID int output
        /// </summary>
        public static String SQL_SP_CLONEREPORTDEFINITION =
            "sp_CloneReportDefinition";

        /// <summary>
        /// Clonen eines neuen Delta Profils mit bestehenden Delta-Reports.
        /// @DeltaID_target int,
        /// @DeltaID_source int = NULL,
        /// @DeltaName varchar(36) = NULL,
        /// @ReportDefinitionID int = NULL,
        /// @inOutNewDeltaDefinitionID int output
        /// </summary>
        public static String SQL_SP_CLONEDELTADEFINITION =
            "sp_clonedeltadefinition";

        /// <summary>
        /// Stored procedure name. The delta is addressed by its name, not by DeltaID.
        /// </summary>
        public static String SQL_SP_DELETEDELTABYNAME =
            "usp_DeleteDeltaByDeltaName";

        /// <summary>
        /// Stored procedure name. The profile is addressed by its name.
        /// </summary>
        public static String SQL_SP_DELETEPROFILEBYNAME =
            "usp_DeleteProfileByProfileName";
    }
}
