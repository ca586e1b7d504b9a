-- BizTalk Gear Error Handler database: tables and stored procedures.
-- Run against the handler's database (the DATABASE of BTGErrorHandlerConfiguration.DatabaseConnectionString).
-- List results are XML (FOR XML EXPLICIT, TYPE) read by DBErrors, DBActions and DBStrList;
-- BTGEH_GetUnhandledErrors answers the BizTalk SQL receive location as SQLService_UnhandledErrors.

CREATE TABLE [dbo].[BTG_ErrorHandler_ErrorsTable] (
    [DateTimeStamp] datetime NOT NULL DEFAULT (getdate()),
    [ErrorType] nvarchar(256) NULL,
    [RoutingFailureReportID] uniqueidentifier NOT NULL,
    [OutboundTransportLocation] nvarchar(1024) NULL,
    [SendPortName] nvarchar(256) NULL,
    [ReceivePortName] nvarchar(256) NULL,
    [InboundTransportLocation] nvarchar(1024) NULL,
    [MessageType] nvarchar(512) NULL,
    [FailureCategory] int NULL,
    [FailureCode] nvarchar(64) NULL,
    [Description] nvarchar(max) NULL,
    [ArchivePath] nvarchar(1024) NULL,
    [Handled] bit NOT NULL DEFAULT (0),
    CONSTRAINT [PK_BTG_ErrorHandler_ErrorsTable] PRIMARY KEY NONCLUSTERED ([RoutingFailureReportID])
);

CREATE TABLE [dbo].[BTG_ErrorHandler_ActionsTable] (
    [ActionID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ActionEnum] smallint NOT NULL,
    [FieldID] smallint NOT NULL,
    [OperationEnum] smallint NOT NULL,
    [Value] nvarchar(1024) NULL,
    [ActionClass] nvarchar(max) NULL,
    [Enabled] bit NOT NULL DEFAULT (1),
    CONSTRAINT [PK_BTG_ErrorHandler_ActionsTable] PRIMARY KEY CLUSTERED ([ActionID])
);

CREATE TABLE [dbo].[BTG_ErrorHandler_ErrorHandlings] (
    [DateTimeStamp] datetime NOT NULL DEFAULT (getdate()),
    [ErrorRoutingFailureID] uniqueidentifier NOT NULL,
    [ActionID] uniqueidentifier NOT NULL,
    [ActionEnum] nvarchar(64) NULL,
    [ActionClass] nvarchar(max) NULL
);
GO

CREATE PROCEDURE [dbo].[BTGEH_InsertError]
    @ArchivePath nvarchar(1024) = NULL,
    @Description nvarchar(max) = NULL,
    @ErrorType nvarchar(256) = NULL,
    @FailureCode nvarchar(64) = NULL,
    @InboundTransportLocation nvarchar(1024) = NULL,
    @MessageType nvarchar(512) = NULL,
    @OutboundTransportLocation nvarchar(1024) = NULL,
    @ReceivePortName nvarchar(256) = NULL,
    @RoutingFailureReportID uniqueidentifier = NULL,
    @SendPortName nvarchar(256) = NULL
AS
INSERT INTO [dbo].[BTG_ErrorHandler_ErrorsTable] (DateTimeStamp, ArchivePath, Description, ErrorType, FailureCode, InboundTransportLocation, MessageType, OutboundTransportLocation, ReceivePortName, RoutingFailureReportID, SendPortName, Handled)
VALUES (getdate(), @ArchivePath, @Description, @ErrorType, @FailureCode, @InboundTransportLocation, @MessageType, @OutboundTransportLocation, @ReceivePortName, @RoutingFailureReportID, @SendPortName, 0);
GO

CREATE PROCEDURE [dbo].[BTGEH_GetAllErrors]
AS
SELECT 1 AS Tag, NULL AS Parent,
       DateTimeStamp AS [DBError!1!DateTimeStamp],
       isnull( [ErrorType] , '' ) AS [DBError!1!ErrorType],
       RoutingFailureReportID AS [DBError!1!RoutingFailureReportID],
       isnull( [OutboundTransportLocation] , '' ) AS [DBError!1!OutboundTransportLocation],
       isnull( [SendPortName] , '' ) AS [DBError!1!SendPortName],
       isnull( [ReceivePortName] , '' ) AS [DBError!1!ReceivePortName],
       isnull( [InboundTransportLocation] , '' ) AS [DBError!1!InboundTransportLocation],
       isnull( ltrim(rtrim( [MessageType] )) , '' ) AS [DBError!1!MessageType],
       isnull( ltrim(rtrim( [FailureCategory] )) , '' ) AS [DBError!1!FailureCategory],
       isnull( ltrim(rtrim( [FailureCode] )) , '' ) AS [DBError!1!FailureCode],
       isnull( [Description] , '' ) AS [DBError!1!Description],
       isnull( [ArchivePath] , '' ) AS [DBError!1!ArchivePath],
       [Handled] AS [DBError!1!Handled]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
ORDER BY [DBError!1!DateTimeStamp]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetUnhandledErrors]
AS
SELECT 1 AS Tag, NULL AS Parent,
       DateTimeStamp AS [DBError!1!DateTimeStamp],
       isnull( [ErrorType] , '' ) AS [DBError!1!ErrorType],
       RoutingFailureReportID AS [DBError!1!RoutingFailureReportID],
       isnull( [OutboundTransportLocation] , '' ) AS [DBError!1!OutboundTransportLocation],
       isnull( [SendPortName] , '' ) AS [DBError!1!SendPortName],
       isnull( [ReceivePortName] , '' ) AS [DBError!1!ReceivePortName],
       isnull( [InboundTransportLocation] , '' ) AS [DBError!1!InboundTransportLocation],
       isnull( ltrim(rtrim( [MessageType] )) , '' ) AS [DBError!1!MessageType],
       isnull( ltrim(rtrim( [FailureCategory] )) , '' ) AS [DBError!1!FailureCategory],
       isnull( ltrim(rtrim( [FailureCode] )) , '' ) AS [DBError!1!FailureCode],
       isnull( [Description] , '' ) AS [DBError!1!Description],
       isnull( [ArchivePath] , '' ) AS [DBError!1!ArchivePath],
       [Handled] AS [DBError!1!Handled]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE Handled = 0
ORDER BY [DBError!1!DateTimeStamp]
FOR XML AUTO, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_DeleteError]
    @RoutingFailureReportID uniqueidentifier
AS
DELETE FROM [dbo].[BTG_ErrorHandler_ErrorsTable] WHERE RoutingFailureReportID = @RoutingFailureReportID;
GO

CREATE PROCEDURE [dbo].[BTGEH_MarkHandledError]
    @RoutingFailureReportID uniqueidentifier
AS
UPDATE [dbo].[BTG_ErrorHandler_ErrorsTable] SET Handled = 1 WHERE RoutingFailureReportID = @RoutingFailureReportID;
GO

CREATE PROCEDURE [dbo].[BTGEH_MarkUnHandledError]
    @RoutingFailureReportID uniqueidentifier
AS
UPDATE [dbo].[BTG_ErrorHandler_ErrorsTable] SET Handled = 0 WHERE RoutingFailureReportID = @RoutingFailureReportID;
GO

CREATE PROCEDURE [dbo].[BTGEH_ClearErrors]
AS
DELETE FROM [dbo].[BTG_ErrorHandler_ErrorsTable];
GO

CREATE PROCEDURE [dbo].[BTGEH_GetOldErrors]
    @PastDays int
AS
SELECT 1 AS Tag, NULL AS Parent,
       DateTimeStamp AS [DBError!1!DateTimeStamp],
       isnull( [ErrorType] , '' ) AS [DBError!1!ErrorType],
       RoutingFailureReportID AS [DBError!1!RoutingFailureReportID],
       isnull( [OutboundTransportLocation] , '' ) AS [DBError!1!OutboundTransportLocation],
       isnull( [SendPortName] , '' ) AS [DBError!1!SendPortName],
       isnull( [ReceivePortName] , '' ) AS [DBError!1!ReceivePortName],
       isnull( [InboundTransportLocation] , '' ) AS [DBError!1!InboundTransportLocation],
       isnull( ltrim(rtrim( [MessageType] )) , '' ) AS [DBError!1!MessageType],
       isnull( ltrim(rtrim( [FailureCategory] )) , '' ) AS [DBError!1!FailureCategory],
       isnull( ltrim(rtrim( [FailureCode] )) , '' ) AS [DBError!1!FailureCode],
       isnull( [Description] , '' ) AS [DBError!1!Description],
       isnull( [ArchivePath] , '' ) AS [DBError!1!ArchivePath],
       [Handled] AS [DBError!1!Handled]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE DateTimeStamp < dateadd(day, -@PastDays, getdate())
ORDER BY [DBError!1!DateTimeStamp]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_DeletOldErrors]
    @PastDays int
AS
DELETE FROM [dbo].[BTG_ErrorHandler_ErrorsTable] WHERE DateTimeStamp < dateadd(day, -@PastDays, getdate());
GO

CREATE PROCEDURE [dbo].[BTGEH_InsertErrorHandling]
    @ErrorRoutingFailureID uniqueidentifier,
    @ActionID uniqueidentifier,
    @ActionEnum nvarchar(64),
    @ActionClass nvarchar(max)
AS
INSERT INTO [dbo].[BTG_ErrorHandler_ErrorHandlings] (DateTimeStamp, ErrorRoutingFailureID, ActionID, ActionEnum, ActionClass)
VALUES (getdate(), @ErrorRoutingFailureID, @ActionID, @ActionEnum, @ActionClass);
GO

CREATE PROCEDURE [dbo].[BTGEH_InsertAction]
    @ActionEnum smallint,
    @FieldID smallint,
    @OperationEnum smallint,
    @Value nvarchar(1024),
    @ActionClass nvarchar(max),
    @Enabled bit
AS
INSERT INTO [dbo].[BTG_ErrorHandler_ActionsTable] (ActionID, ActionEnum, FieldID, OperationEnum, [Value], ActionClass, [Enabled])
VALUES (newid(), @ActionEnum, @FieldID, @OperationEnum, @Value, @ActionClass, @Enabled);
GO

CREATE PROCEDURE [dbo].[BTGEH_UpdateAction]
    @ActionID uniqueidentifier,
    @ActionEnum smallint,
    @FieldID smallint,
    @OperationEnum smallint,
    @Value nvarchar(1024),
    @ActionClass nvarchar(max),
    @Enabled bit
AS
UPDATE [dbo].[BTG_ErrorHandler_ActionsTable]
SET ActionEnum = @ActionEnum, FieldID = @FieldID, OperationEnum = @OperationEnum, [Value] = @Value, ActionClass = @ActionClass, [Enabled] = @Enabled
WHERE ActionID = @ActionID;
GO

CREATE PROCEDURE [dbo].[BTGEH_EnableAction]
    @ActionID uniqueidentifier
AS
UPDATE [dbo].[BTG_ErrorHandler_ActionsTable] SET [Enabled] = 1 WHERE ActionID = @ActionID;
GO

CREATE PROCEDURE [dbo].[BTGEH_DisableAction]
    @ActionID uniqueidentifier
AS
UPDATE [dbo].[BTG_ErrorHandler_ActionsTable] SET [Enabled] = 0 WHERE ActionID = @ActionID;
GO

CREATE PROCEDURE [dbo].[BTGEH_DeleteAction]
    @ActionID uniqueidentifier
AS
DELETE FROM [dbo].[BTG_ErrorHandler_ActionsTable] WHERE ActionID = @ActionID;
GO

CREATE PROCEDURE [dbo].[BTGEH_DeleteAllActions]
AS
DELETE FROM [dbo].[BTG_ErrorHandler_ActionsTable];
GO

CREATE PROCEDURE [dbo].[BTGEH_GetAllActions]
AS
SELECT 1 AS Tag, NULL AS Parent,
       ActionID AS [DBAction!1!ActionID],
       ActionEnum AS [DBAction!1!ActionEnum],
       FieldID AS [DBAction!1!FieldID],
       OperationEnum AS [DBAction!1!OperationEnum],
       isnull( [Value] , '' ) AS [DBAction!1!Value],
       isnull( [ActionClass] , '' ) AS [DBAction!1!ActionClass],
       [Enabled] AS [DBAction!1!Enabled]
FROM [dbo].[BTG_ErrorHandler_ActionsTable]
ORDER BY [DBAction!1!ActionID]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetAllEnabledActions]
AS
SELECT 1 AS Tag, NULL AS Parent,
       ActionID AS [DBAction!1!ActionID],
       ActionEnum AS [DBAction!1!ActionEnum],
       FieldID AS [DBAction!1!FieldID],
       OperationEnum AS [DBAction!1!OperationEnum],
       isnull( [Value] , '' ) AS [DBAction!1!Value],
       isnull( [ActionClass] , '' ) AS [DBAction!1!ActionClass],
       [Enabled] AS [DBAction!1!Enabled]
FROM [dbo].[BTG_ErrorHandler_ActionsTable]
WHERE [Enabled] = 1
ORDER BY [DBAction!1!ActionID]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetAllErrorsTypes]
AS
SELECT DISTINCT 1 AS Tag, NULL AS Parent, ltrim(rtrim([ErrorType])) AS [DBStr!1!Str]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE ltrim(rtrim([ErrorType])) <> ''
ORDER BY [DBStr!1!Str]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetAllOutboundTransportLocations]
AS
SELECT DISTINCT 1 AS Tag, NULL AS Parent, ltrim(rtrim([OutboundTransportLocation])) AS [DBStr!1!Str]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE ltrim(rtrim([OutboundTransportLocation])) <> ''
ORDER BY [DBStr!1!Str]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetAllInboundTransportLocation]
AS
SELECT DISTINCT 1 AS Tag, NULL AS Parent, ltrim(rtrim([InboundTransportLocation])) AS [DBStr!1!Str]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE ltrim(rtrim([InboundTransportLocation])) <> ''
ORDER BY [DBStr!1!Str]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetAllMessageTypes]
AS
SELECT DISTINCT 1 AS Tag, NULL AS Parent, ltrim(rtrim([MessageType])) AS [DBStr!1!Str]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE ltrim(rtrim([MessageType])) <> ''
ORDER BY [DBStr!1!Str]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetTopFailureCategories]
AS
SELECT TOP 20 1 AS Tag, NULL AS Parent, [FailureCategory] AS [DBStr!1!Str]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE [FailureCategory] IS NOT NULL
GROUP BY [FailureCategory]
ORDER BY count(*) DESC, [DBStr!1!Str]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetTopFailureCodes]
AS
SELECT TOP 20 1 AS Tag, NULL AS Parent, [FailureCode] AS [DBStr!1!Str]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE [FailureCode] IS NOT NULL
GROUP BY [FailureCode]
ORDER BY count(*) DESC, [DBStr!1!Str]
FOR XML EXPLICIT, TYPE;
GO

CREATE PROCEDURE [dbo].[BTGEH_GetTopDescriptions]
AS
SELECT TOP 20 1 AS Tag, NULL AS Parent, [Description] AS [DBStr!1!Str]
FROM [dbo].[BTG_ErrorHandler_ErrorsTable]
WHERE [Description] IS NOT NULL
GROUP BY [Description]
ORDER BY count(*) DESC, [DBStr!1!Str]
FOR XML EXPLICIT, TYPE;
GO
