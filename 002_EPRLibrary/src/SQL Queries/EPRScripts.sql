CREATE TABLE dbo.ReportDefinition (
    -- EPR database schema for SQL Server 2008 or later. DBMethods.checkCreateDatabase splits this file at
    -- the separator lines and runs each batch that starts with CREATE; so no batch starts with a comment.
    ReportDefinitionID int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ReportDefinition PRIMARY KEY,
    ReportDefinitionName nvarchar(256) NOT NULL CONSTRAINT UQ_ReportDefinition_Name UNIQUE,
    ReportDefinitionPath nvarchar(2048) NULL,
    ReportDefinitionType nvarchar(50) NULL,
    CreatedDate datetime NOT NULL CONSTRAINT DF_ReportDefinition_CreatedDate DEFAULT (GETDATE())
)
GO 1
CREATE TABLE dbo.Delta (
    DeltaID int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Delta PRIMARY KEY,
    DeltaName nvarchar(256) NOT NULL,
    ReportDefinitionID int NOT NULL CONSTRAINT FK_Delta_ReportDefinition REFERENCES dbo.ReportDefinition (ReportDefinitionID),
    DeltaPath nvarchar(2048) NULL,
    DeltaType nvarchar(50) NULL,
    CONSTRAINT UQ_Delta_Name UNIQUE (ReportDefinitionID, DeltaName)
)
GO 1
CREATE TABLE dbo.Report (
    ReportID int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Report PRIMARY KEY,
    ReportName nvarchar(256) NOT NULL,
    ReportDefinitionID int NOT NULL CONSTRAINT FK_Report_ReportDefinition REFERENCES dbo.ReportDefinition (ReportDefinitionID),
    CreatedDate datetime NOT NULL CONSTRAINT DF_Report_CreatedDate DEFAULT (GETDATE()),
    oldreportid int NULL,
    Results bigint NOT NULL CONSTRAINT DF_Report_Results DEFAULT (0),
    Errors bigint NOT NULL CONSTRAINT DF_Report_Errors DEFAULT (0)
)
GO 1
CREATE INDEX IX_Report_Definition_Name ON dbo.Report (ReportDefinitionID, ReportName)
GO 1
CREATE TABLE dbo.DeltaReport (
    ReportID int IDENTITY(1,1) NOT NULL CONSTRAINT PK_DeltaReport PRIMARY KEY,
    ReportName nvarchar(256) NOT NULL,
    DeltaID int NOT NULL CONSTRAINT FK_DeltaReport_Delta REFERENCES dbo.Delta (DeltaID),
    CreatedDate datetime NOT NULL CONSTRAINT DF_DeltaReport_CreatedDate DEFAULT (GETDATE()),
    oldreportid int NULL,
    Results bigint NOT NULL CONSTRAINT DF_DeltaReport_Results DEFAULT (0),
    Errors bigint NOT NULL CONSTRAINT DF_DeltaReport_Errors DEFAULT (0)
)
GO 1
CREATE INDEX IX_DeltaReport_Delta_Name ON dbo.DeltaReport (DeltaID, ReportName)
GO 1
CREATE TABLE dbo.Result (
    ResultID bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Result PRIMARY KEY NONCLUSTERED,
    ReportID int NOT NULL CONSTRAINT FK_Result_Report REFERENCES dbo.Report (ReportID),
    Num int NOT NULL,
    Path nvarchar(max) NULL,
    ObjectName nvarchar(max) NULL,
    Inherited nvarchar(256) NULL,
    MembershipPath nvarchar(max) NULL,
    AllowDeny nvarchar(256) NULL,
    Permission nvarchar(max) NULL,
    MemberOf nvarchar(max) NULL,
    Typ nvarchar(256) NULL,
    Propagation nvarchar(256) NULL,
    Change nvarchar(256) NULL
)
GO 1
CREATE CLUSTERED INDEX IX_Result_ReportID_Num ON dbo.Result (ReportID, Num)
GO 1
CREATE TABLE dbo.DeltaResult (
    DeltaResultID bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_DeltaResult PRIMARY KEY NONCLUSTERED,
    ReportID int NOT NULL CONSTRAINT FK_DeltaResult_DeltaReport REFERENCES dbo.DeltaReport (ReportID),
    Num int NOT NULL,
    Path nvarchar(max) NULL,
    ObjectName nvarchar(max) NULL,
    Inherited nvarchar(256) NULL,
    MembershipPath nvarchar(max) NULL,
    AllowDeny nvarchar(256) NULL,
    Permission nvarchar(max) NULL,
    MemberOf nvarchar(max) NULL,
    Typ nvarchar(256) NULL,
    Propagation nvarchar(256) NULL,
    Change nvarchar(256) NULL
)
GO 1
CREATE CLUSTERED INDEX IX_DeltaResult_ReportID_Num ON dbo.DeltaResult (ReportID, Num)
GO 1
CREATE TYPE dbo.ReportResultItemsType AS TABLE (
    Num nvarchar(20) NULL,
    Path nvarchar(max) NULL,
    ObjectName nvarchar(max) NULL,
    Inherited nvarchar(256) NULL,
    MembershipPath nvarchar(max) NULL,
    AllowDeny nvarchar(256) NULL,
    Permission nvarchar(max) NULL,
    MemberOf nvarchar(max) NULL,
    Typ nvarchar(256) NULL,
    Propagation nvarchar(256) NULL
)
GO 1
CREATE TYPE dbo.DeltaReportResultItemsType AS TABLE (
    Num nvarchar(20) NULL,
    Path nvarchar(max) NULL,
    ObjectName nvarchar(max) NULL,
    Inherited nvarchar(256) NULL,
    MembershipPath nvarchar(max) NULL,
    AllowDeny nvarchar(256) NULL,
    Permission nvarchar(max) NULL,
    MemberOf nvarchar(max) NULL,
    Typ nvarchar(256) NULL,
    Propagation nvarchar(256) NULL,
    Change nvarchar(256) NULL
)
GO 1
CREATE PROCEDURE dbo.usp_InsertOrUpdateProfilebyProfileName
    @ReportDefinitionName nvarchar(256),
    @ReportDefinitionPath nvarchar(2048) = NULL,
    @ReportDefinitionType nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.ReportDefinition WHERE ReportDefinitionName = @ReportDefinitionName)
    BEGIN
        UPDATE dbo.ReportDefinition
        SET ReportDefinitionPath = @ReportDefinitionPath, ReportDefinitionType = @ReportDefinitionType
        WHERE ReportDefinitionName = @ReportDefinitionName;
    END
    ELSE
    BEGIN
        INSERT INTO dbo.ReportDefinition (ReportDefinitionName, ReportDefinitionPath, ReportDefinitionType, CreatedDate)
        VALUES (@ReportDefinitionName, @ReportDefinitionPath, @ReportDefinitionType, GETDATE());
    END
END
GO 1
CREATE PROCEDURE dbo.usp_InsertResultsByReportID
    @ReportID int,
    @ReportReultItems dbo.ReportResultItemsType READONLY
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @Base int;
    SET @Base = ISNULL((SELECT MAX(Num) FROM dbo.Result WHERE ReportID = @ReportID), 0);
    INSERT INTO dbo.Result (ReportID, Num, Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation)
    SELECT @ReportID, @Base + ROW_NUMBER() OVER (ORDER BY (SELECT 1)),
           Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation
    FROM @ReportReultItems;
END
GO 1
CREATE PROCEDURE dbo.usp_InsertDeltaResultsByReportID
    @ReportID int,
    @DeltaReportResultItems dbo.DeltaReportResultItemsType READONLY
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @Base int;
    SET @Base = ISNULL((SELECT MAX(Num) FROM dbo.DeltaResult WHERE ReportID = @ReportID), 0);
    INSERT INTO dbo.DeltaResult (ReportID, Num, Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation, Change)
    SELECT @ReportID, @Base + ROW_NUMBER() OVER (ORDER BY (SELECT 1)),
           Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation, Change
    FROM @DeltaReportResultItems;
END
GO 1
CREATE PROCEDURE dbo.usp_InsertDeltabyDeltaName
    @DeltaName nvarchar(256),
    @ReportDefinitionID int,
    @DeltaPath nvarchar(2048) = NULL,
    @DeltaType nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON;
    IF NOT EXISTS (SELECT 1 FROM dbo.ReportDefinition WHERE ReportDefinitionID = @ReportDefinitionID)
    BEGIN
        RAISERROR('Report definition not found.', 16, 1);
        RETURN;
    END
    IF EXISTS (SELECT 1 FROM dbo.Delta WHERE ReportDefinitionID = @ReportDefinitionID AND DeltaName = @DeltaName)
    BEGIN
        UPDATE dbo.Delta SET DeltaPath = @DeltaPath, DeltaType = @DeltaType
        WHERE ReportDefinitionID = @ReportDefinitionID AND DeltaName = @DeltaName;
    END
    ELSE
    BEGIN
        INSERT INTO dbo.Delta (DeltaName, ReportDefinitionID, DeltaPath, DeltaType)
        VALUES (@DeltaName, @ReportDefinitionID, @DeltaPath, @DeltaType);
    END
END
GO 1
CREATE PROCEDURE dbo.sp_CloneReportDefinition
    @OldReportDefinitionName nvarchar(256),
    @NewReportDefinitionName nvarchar(256),
    @ReportDefinitionPath nvarchar(2048) = NULL
AS
BEGIN
    SET NOCOUNT ON;
    SET XACT_ABORT ON;
    DECLARE @OldID int;
    DECLARE @NewID int;
    SET @OldID = (SELECT ReportDefinitionID FROM dbo.ReportDefinition WHERE ReportDefinitionName = @OldReportDefinitionName);
    IF @OldID IS NULL
    BEGIN
        RAISERROR('Source report definition not found.', 16, 1);
        RETURN;
    END
    BEGIN TRANSACTION;
    IF NOT EXISTS (SELECT 1 FROM dbo.ReportDefinition WHERE ReportDefinitionName = @NewReportDefinitionName)
    BEGIN
        INSERT INTO dbo.ReportDefinition (ReportDefinitionName, ReportDefinitionPath, ReportDefinitionType, CreatedDate)
        SELECT @NewReportDefinitionName, @ReportDefinitionPath, ReportDefinitionType, GETDATE()
        FROM dbo.ReportDefinition WHERE ReportDefinitionID = @OldID;
    END
    SET @NewID = (SELECT ReportDefinitionID FROM dbo.ReportDefinition WHERE ReportDefinitionName = @NewReportDefinitionName);
    INSERT INTO dbo.Report (ReportName, ReportDefinitionID, CreatedDate, oldreportid, Results, Errors)
    SELECT o.ReportName, @NewID, o.CreatedDate, o.ReportID, o.Results, o.Errors
    FROM dbo.Report o
    WHERE o.ReportDefinitionID = @OldID
      AND NOT EXISTS (SELECT 1 FROM dbo.Report x WHERE x.ReportDefinitionID = @NewID AND x.ReportName = o.ReportName);
    INSERT INTO dbo.Result (ReportID, Num, Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation, Change)
    SELECT n.ReportID, r.Num, r.Path, r.ObjectName, r.Inherited, r.MembershipPath, r.AllowDeny, r.Permission, r.MemberOf, r.Typ, r.Propagation, r.Change
    FROM dbo.Result r JOIN dbo.Report n ON n.oldreportid = r.ReportID
    WHERE n.ReportDefinitionID = @NewID
      AND NOT EXISTS (SELECT 1 FROM dbo.Result x WHERE x.ReportID = n.ReportID);
    COMMIT TRANSACTION;
END
GO 1
CREATE PROCEDURE dbo.sp_clonedeltadefinition
    @oldreportdefinitionname nvarchar(256),
    @newreportdefinitionname nvarchar(256)
AS
BEGIN
    SET NOCOUNT ON;
    SET XACT_ABORT ON;
    DECLARE @OldID int;
    DECLARE @NewID int;
    SET @OldID = (SELECT ReportDefinitionID FROM dbo.ReportDefinition WHERE ReportDefinitionName = @oldreportdefinitionname);
    SET @NewID = (SELECT ReportDefinitionID FROM dbo.ReportDefinition WHERE ReportDefinitionName = @newreportdefinitionname);
    IF @OldID IS NULL OR @NewID IS NULL
    BEGIN
        RAISERROR('Report definition not found.', 16, 1);
        RETURN;
    END
    BEGIN TRANSACTION;
    INSERT INTO dbo.Delta (DeltaName, ReportDefinitionID, DeltaPath, DeltaType)
    SELECT d.DeltaName, @NewID, REPLACE(d.DeltaPath, @oldreportdefinitionname, @newreportdefinitionname), d.DeltaType
    FROM dbo.Delta d
    WHERE d.ReportDefinitionID = @OldID
      AND NOT EXISTS (SELECT 1 FROM dbo.Delta x WHERE x.ReportDefinitionID = @NewID AND x.DeltaName = d.DeltaName);
    INSERT INTO dbo.DeltaReport (ReportName, DeltaID, CreatedDate, oldreportid, Results, Errors)
    SELECT o.ReportName, nd.DeltaID, o.CreatedDate, o.ReportID, o.Results, o.Errors
    FROM dbo.DeltaReport o
    JOIN dbo.Delta od ON od.DeltaID = o.DeltaID
    JOIN dbo.Delta nd ON nd.DeltaName = od.DeltaName AND nd.ReportDefinitionID = @NewID
    WHERE od.ReportDefinitionID = @OldID
      AND NOT EXISTS (SELECT 1 FROM dbo.DeltaReport x WHERE x.DeltaID = nd.DeltaID AND x.oldreportid = o.ReportID);
    INSERT INTO dbo.DeltaResult (ReportID, Num, Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation, Change)
    SELECT n.ReportID, r.Num, r.Path, r.ObjectName, r.Inherited, r.MembershipPath, r.AllowDeny, r.Permission, r.MemberOf, r.Typ, r.Propagation, r.Change
    FROM dbo.DeltaResult r
    JOIN dbo.DeltaReport n ON n.oldreportid = r.ReportID
    JOIN dbo.Delta nd ON nd.DeltaID = n.DeltaID
    WHERE nd.ReportDefinitionID = @NewID
      AND NOT EXISTS (SELECT 1 FROM dbo.DeltaResult x WHERE x.ReportID = n.ReportID);
    COMMIT TRANSACTION;
END
GO 1
CREATE PROCEDURE dbo.usp_DeleteProfileByProfileName
    @ReportDefinitionName nvarchar(256)
AS
BEGIN
    SET NOCOUNT ON;
    SET XACT_ABORT ON;
    DECLARE @ID int;
    SET @ID = (SELECT ReportDefinitionID FROM dbo.ReportDefinition WHERE ReportDefinitionName = @ReportDefinitionName);
    BEGIN TRANSACTION;
    DELETE FROM dbo.DeltaResult WHERE ReportID IN
        (SELECT dr.ReportID FROM dbo.DeltaReport dr JOIN dbo.Delta d ON d.DeltaID = dr.DeltaID WHERE d.ReportDefinitionID = @ID);
    DELETE FROM dbo.DeltaReport WHERE DeltaID IN (SELECT DeltaID FROM dbo.Delta WHERE ReportDefinitionID = @ID);
    DELETE FROM dbo.Delta WHERE ReportDefinitionID = @ID;
    DELETE FROM dbo.Result WHERE ReportID IN (SELECT ReportID FROM dbo.Report WHERE ReportDefinitionID = @ID);
    DELETE FROM dbo.Report WHERE ReportDefinitionID = @ID;
    DELETE FROM dbo.ReportDefinition WHERE ReportDefinitionID = @ID;
    COMMIT TRANSACTION;
END
GO 1
CREATE PROCEDURE dbo.usp_DeleteDeltaByDeltaName
    @DeltaName nvarchar(256),
    @ReportDefinitionID int = NULL
AS
BEGIN
    SET NOCOUNT ON;
    SET XACT_ABORT ON;
    BEGIN TRANSACTION;
    DELETE FROM dbo.DeltaResult WHERE ReportID IN
        (SELECT dr.ReportID FROM dbo.DeltaReport dr JOIN dbo.Delta d ON d.DeltaID = dr.DeltaID
         WHERE d.DeltaName = @DeltaName AND (@ReportDefinitionID IS NULL OR d.ReportDefinitionID = @ReportDefinitionID));
    DELETE FROM dbo.DeltaReport WHERE DeltaID IN
        (SELECT DeltaID FROM dbo.Delta
         WHERE DeltaName = @DeltaName AND (@ReportDefinitionID IS NULL OR ReportDefinitionID = @ReportDefinitionID));
    DELETE FROM dbo.Delta WHERE DeltaName = @DeltaName AND (@ReportDefinitionID IS NULL OR ReportDefinitionID = @ReportDefinitionID);
    COMMIT TRANSACTION;
END
GO 1
CREATE PROCEDURE dbo.usp_GetDeltaResultsByReportID
    @DeltaID int,
    @ReportID int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT r.Path, r.ObjectName, r.Inherited, r.MembershipPath, r.AllowDeny, r.Permission, r.MemberOf, r.Typ, r.Propagation, r.Change
    FROM dbo.DeltaResult r JOIN dbo.DeltaReport dr ON dr.ReportID = r.ReportID
    WHERE r.ReportID = @ReportID AND dr.DeltaID = @DeltaID
    ORDER BY r.Num;
END
GO 1
