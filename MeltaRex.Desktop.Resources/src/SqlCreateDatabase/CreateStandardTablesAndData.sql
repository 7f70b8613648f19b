-- Creates the tables, the first-start data and the procedures of a new database. NewDatabaseView
-- runs it in the new database, one batch per GO, after replacing -DATABASE_NAME-,
-- -DATABASE_DIRECTORY- and -TRIAL_LICENSE_KEY-. The same script serves the filestream choice.
CREATE SCHEMA [Document]
GO
CREATE SCHEMA [Operation]
GO
CREATE SCHEMA [DataAccess]
GO
-- ===================================================================================
-- Tables: those the .netTiers entities name (012), with the columns of their column enums, and
-- those that only the data access SQL of 004 names.
-- ===================================================================================
CREATE TABLE [Operation].[BulkEmailTemplate] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(255) NOT NULL,
    [Html] varchar(max) NULL,
    [Subject] varchar(255) NULL,
    [EmailProfileId] smallint NULL,
    [SendDocumentAsAttachment] bit NULL,
    [HtmlDocumentTemplateId] int NULL,
    CONSTRAINT [PK_BulkEmailTemplate] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[Cache_Audit_Document_Property_Record] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [PropertyTypeId] int NOT NULL,
    CONSTRAINT [PK_Cache_Audit_Document_Property_Record] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[Cache_Audit_Document_Property_Value] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [PropertyTypeId] smallint NOT NULL,
    [ValueId] int NULL,
    [Operation] varchar(6) NULL,
    CONSTRAINT [PK_Cache_Audit_Document_Property_Value] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[CacheUpdate] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [CacheUpdateTypeEnumId] tinyint NOT NULL,
    [UserIdFilter] smallint NULL,
    CONSTRAINT [PK_CacheUpdate] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[CacheUpdateTypeEnum] (
    [Id] tinyint NOT NULL,
    [Table] varchar(200) NOT NULL,
    [Change] varchar(200) NULL,
    CONSTRAINT [PK_CacheUpdateTypeEnum] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[DB_Version] (
    [Version_ID] smallint IDENTITY(1, 1) NOT NULL,
    [Version_Name] nchar(10) NULL,
    CONSTRAINT [PK_DB_Version] PRIMARY KEY ([Version_ID])
)
GO
CREATE TABLE [Document].[Document_AdditionalXML] (
    [DocumentId] int NOT NULL,
    [TypeId] smallint NOT NULL,
    [XML] nvarchar(max) NULL,
    CONSTRAINT [PK_Document_AdditionalXML] PRIMARY KEY ([DocumentId])
)
GO
CREATE TABLE [Document].[Document_AdditionalXML_Type] (
    [TypeId] smallint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(100) NOT NULL,
    CONSTRAINT [PK_Document_AdditionalXML_Type] PRIMARY KEY ([TypeId])
)
GO
CREATE TABLE [Document].[Document_Data] (
    [Document_ID] bigint NOT NULL,
    [Document_Data] varbinary(max) NOT NULL,
    [Document_Type] nvarchar(128) NOT NULL,
    [Timestamp] timestamp NOT NULL,
    [Document_Data_GUID] uniqueidentifier NOT NULL DEFAULT NEWID(),
    CONSTRAINT [PK_Document_Data] PRIMARY KEY ([Document_ID])
)
GO
CREATE TABLE [Operation].[Document_Group_Node] (
    [Node_ID] int IDENTITY(1, 1) NOT NULL,
    [Node_System_Name] nvarchar(255) NOT NULL,
    [Node_Display_Name] nvarchar(255) NOT NULL,
    [Tree_ID] tinyint NOT NULL,
    [Parent_Node_ID] int NULL,
    [Node_Level] int NOT NULL,
    [Node_Order] int NOT NULL,
    [User_ID_Creator] smallint NOT NULL,
    [Node_Active] bit NOT NULL,
    [Node_Static] bit NOT NULL,
    CONSTRAINT [PK_Document_Group_Node] PRIMARY KEY ([Node_ID])
)
GO
CREATE TABLE [Operation].[Document_Group_Node_Document_Record] (
    [Node_ID] int NOT NULL,
    [Document_ID] int NOT NULL,
    CONSTRAINT [PK_Document_Group_Node_Document_Record] PRIMARY KEY ([Node_ID], [Document_ID])
)
GO
CREATE TABLE [Operation].[Document_Group_Node_Icon] (
    [Node_ID] int NOT NULL,
    [Node_Icon_Data] varbinary(max) NULL,
    [Default_Node_System_Name] varchar(max) NULL,
    CONSTRAINT [PK_Document_Group_Node_Icon] PRIMARY KEY ([Node_ID])
)
GO
CREATE TABLE [Operation].[Document_Group_Node_User_Group_Record] (
    [Node_ID] int NOT NULL,
    [User_Group_ID] int NOT NULL,
    [Is_User] bit NOT NULL,
    CONSTRAINT [PK_Document_Group_Node_User_Group_Record] PRIMARY KEY ([Node_ID], [User_Group_ID], [Is_User])
)
GO
CREATE TABLE [Operation].[Document_Group_Tree] (
    [Tree_ID] tinyint IDENTITY(1, 1) NOT NULL,
    [Tree_System_Name] nvarchar(255) NOT NULL,
    [Tree_Display_Name] nvarchar(255) NOT NULL,
    CONSTRAINT [PK_Document_Group_Tree] PRIMARY KEY ([Tree_ID])
)
GO
CREATE TABLE [Operation].[Document_Group_Tree_Structure] (
    [Tree_Structure] nvarchar(max) NOT NULL,
    [Tree_Structure_ID] bigint IDENTITY(1, 1) NOT NULL,
    CONSTRAINT [PK_Document_Group_Tree_Structure] PRIMARY KEY ([Tree_Structure_ID])
)
GO
CREATE TABLE [Document].[Document_Info] (
    [Document_ID] int IDENTITY(1, 1) NOT NULL,
    [Document_Title] nvarchar(255) NOT NULL,
    [Original_File_Name] nvarchar(400) NOT NULL,
    [Output_File_Name] nvarchar(400) NOT NULL,
    [File_Extension] nvarchar(20) NOT NULL,
    [Document_Summary] nvarchar(2000) NULL,
    [Document_Size_Bytes] bigint NOT NULL,
    [Date_Archived] datetime NOT NULL,
    [Date_Last_Downloaded] datetime NULL,
    [User_ID_Creator] smallint NOT NULL,
    [User_ID_Last_Downloaded] smallint NULL,
    [Document_Active] bit NOT NULL,
    [Date_Last_Write_Time] datetime NULL,
    [Display_File_Name] varchar(max) NULL,
    CONSTRAINT [PK_Document_Info] PRIMARY KEY ([Document_ID])
)
GO
CREATE TABLE [Document].[Document_Info_Legacy_Record] (
    [Document_ID] int NOT NULL,
    [Legacy_ID] int NOT NULL,
    [Legacy_Type_ID] smallint NULL,
    CONSTRAINT [PK_Document_Info_Legacy_Record] PRIMARY KEY ([Document_ID])
)
GO
CREATE TABLE [Operation].[Document_Lock] (
    [Document_ID] int NOT NULL,
    [Lock_Type] nvarchar(50) NOT NULL,
    [Locking_User_ID] smallint NOT NULL,
    [Time_Start] datetime NOT NULL,
    [Time_Out_Second] int NOT NULL,
    [Time_Last_Activity] datetime NOT NULL,
    CONSTRAINT [PK_Document_Lock] PRIMARY KEY ([Document_ID])
)
GO
CREATE TABLE [Document].[Document_Log] (
    [Document_ID] int NOT NULL,
    [Operation_Type] nvarchar(50) NOT NULL,
    [Log_Date] datetime NOT NULL,
    [Log_User_ID] smallint NOT NULL,
    [Log_User_Display_Name] nvarchar(500) NOT NULL,
    [Log_ID] int IDENTITY(1, 1) NOT NULL,
    CONSTRAINT [PK_Document_Log] PRIMARY KEY ([Log_ID])
)
GO
CREATE TABLE [Document].[Document_Note] (
    [Note_ID] int IDENTITY(1, 1) NOT NULL,
    [Document_ID] int NOT NULL,
    [User_ID] smallint NOT NULL,
    [Date_Created] datetime NOT NULL,
    [Note_Text] varchar(max) NULL,
    [RawText] varchar(max) NULL,
    CONSTRAINT [PK_Document_Note] PRIMARY KEY ([Note_ID])
)
GO
CREATE TABLE [Document].[Document_Preview] (
    [Document_ID] int NOT NULL,
    [Document_Preview_Data] varbinary(max) NOT NULL,
    CONSTRAINT [PK_Document_Preview] PRIMARY KEY ([Document_ID])
)
GO
CREATE TABLE [Document].[Document_Property_Type] (
    [Property_Type_ID] smallint IDENTITY(1, 1) NOT NULL,
    [Property_Type_System_Name] nvarchar(200) NOT NULL,
    [Property_Type_Display_Name] nvarchar(200) NOT NULL,
    [Property_Type_Description] nvarchar(500) NOT NULL,
    [Property_Type_Data_Type] nvarchar(50) NOT NULL,
    [Property_Type_Format_String] nvarchar(200) NOT NULL,
    [Property_Type_Order_Type] nvarchar(50) NOT NULL,
    [Property_Type_Static] bit NOT NULL,
    [Property_Type_Ordering] int NULL,
    [Property_Type_Category_ID] tinyint NULL,
    [ParentTypeIdForDetailTypes] smallint NULL,
    [TextCasingEnumId] tinyint NOT NULL,
    [TextColour] varchar(50) NULL,
    CONSTRAINT [PK_Document_Property_Type] PRIMARY KEY ([Property_Type_ID])
)
GO
CREATE TABLE [Document].[Document_Property_Type_AutoId] (
    [PropTypeId] smallint NOT NULL,
    [NextAutoId] int NOT NULL,
    [IncrementAmount] int NOT NULL,
    [Prefix] varchar(200) NULL,
    [Postfix] varchar(200) NULL,
    [IsEFormOnly] bit NOT NULL,
    CONSTRAINT [PK_Document_Property_Type_AutoId] PRIMARY KEY ([PropTypeId])
)
GO
CREATE TABLE [Document].[Document_Property_Type_Category] (
    [Property_Type_Category_ID] tinyint NOT NULL,
    [Property_Type_Category_Name] varchar(50) NOT NULL,
    CONSTRAINT [PK_Document_Property_Type_Category] PRIMARY KEY ([Property_Type_Category_ID])
)
GO
CREATE TABLE [Document].[Document_Property_Type_Detail_Record] (
    [Parent_Property_Value_ID] int NOT NULL,
    [Property_Value_ID] int NOT NULL,
    CONSTRAINT [PK_Document_Property_Type_Detail_Record] PRIMARY KEY ([Parent_Property_Value_ID], [Property_Value_ID])
)
GO
CREATE TABLE [Document].[Document_Property_Type_FormStormField] (
    [TypeId] smallint NOT NULL,
    [FormStormField] varchar(500) NOT NULL,
    CONSTRAINT [PK_Document_Property_Type_FormStormField] PRIMARY KEY ([TypeId])
)
GO
CREATE TABLE [Document].[Document_Property_Type_Relationship] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [ChainId] int NOT NULL,
    [TypeID] smallint NOT NULL,
    CONSTRAINT [PK_Document_Property_Type_Relationship] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Document].[Document_Property_Type_Relationship_Chain] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [Name] varchar(50) NULL,
    CONSTRAINT [PK_Document_Property_Type_Relationship_Chain] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Document].[Document_Property_Type_Relationship_Group] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [Name] varchar(50) NULL,
    CONSTRAINT [PK_Document_Property_Type_Relationship_Group] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [PropertyTypeRelationshipID] int NOT NULL,
    [GroupId] int NOT NULL,
    [ValueId] int NOT NULL,
    [TypeId] int NOT NULL,
    CONSTRAINT [PK_Document_Property_Type_RelationshipXDocument_Property_Value] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Document].[Document_Property_Value] (
    [Property_Value_ID] int IDENTITY(1, 1) NOT NULL,
    [Property_Value_Display_Name] nvarchar(400) NULL,
    [Property_Type_ID] smallint NOT NULL,
    CONSTRAINT [PK_Document_Property_Value] PRIMARY KEY ([Property_Value_ID])
)
GO
CREATE TABLE [Document].[Document_Property_Value_Data_Type] (
    [Property_Value_ID] int NOT NULL,
    [Property_Value_Bit] bit NULL,
    [Property_Value_Int] int NULL,
    [Property_Value_BigInt] bigint NULL,
    [Property_Value_Double] float NULL,
    [Property_Value_Decimal] decimal(18, 4) NULL,
    [Property_Value_DateTime] datetime NULL,
    CONSTRAINT [PK_Document_Property_Value_Data_Type] PRIMARY KEY ([Property_Value_ID])
)
GO
CREATE TABLE [Document].[Document_Property_Value_Data_Type_File] (
    [PropValueId] int NOT NULL,
    [File] varbinary(max) NULL,
    [Filename] nvarchar(400) NULL,
    CONSTRAINT [PK_Document_Property_Value_Data_Type_File] PRIMARY KEY ([PropValueId])
)
GO
CREATE TABLE [Document].[Document_Property_Value_Grade] (
    [PropertyValueId] int NOT NULL,
    [Grade] smallint NOT NULL,
    CONSTRAINT [PK_Document_Property_Value_Grade] PRIMARY KEY ([PropertyValueId])
)
GO
CREATE TABLE [Document].[Document_Property_Value_Icon] (
    [Property_Value_ID] int NOT NULL,
    [Property_Value_Icon_Data] varbinary(max) NULL,
    [Default_Node_System_Name] varchar(max) NULL,
    CONSTRAINT [PK_Document_Property_Value_Icon] PRIMARY KEY ([Property_Value_ID])
)
GO
CREATE TABLE [Document].[Document_Property_Value_Link_Group] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [Name] varchar(500) NULL,
    CONSTRAINT [PK_Document_Property_Value_Link_Group] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Document].[Document_Property_Value_Link_GroupXDocument_Property_Value] (
    [DocumentPropertyValueLinkGroupId] int NOT NULL,
    [DocumentPropertyValueId] int NOT NULL,
    CONSTRAINT [PK_Document_Property_Value_Link_GroupXDocument_Property_Value] PRIMARY KEY ([DocumentPropertyValueLinkGroupId], [DocumentPropertyValueId])
)
GO
CREATE TABLE [Document].[Document_Property_Value_ToolTip] (
    [Property_Value_ID] int NOT NULL,
    [Tooltip] varchar(2000) NOT NULL,
    CONSTRAINT [PK_Document_Property_Value_ToolTip] PRIMARY KEY ([Property_Value_ID])
)
GO
CREATE TABLE [Document].[Document_Property_ValueXUser_Group] (
    [ValueId] int NOT NULL,
    [GroupId] smallint NOT NULL,
    CONSTRAINT [PK_Document_Property_ValueXUser_Group] PRIMARY KEY ([ValueId], [GroupId])
)
GO
CREATE TABLE [Document].[Document_Property_ValueXUser_Info] (
    [ValueId] int NOT NULL,
    [UserId] smallint NOT NULL,
    CONSTRAINT [PK_Document_Property_ValueXUser_Info] PRIMARY KEY ([ValueId], [UserId])
)
GO
CREATE TABLE [Document].[Document_Version_Relationship] (
    [Document_ID] int NOT NULL,
    [Document_Version] smallint NOT NULL,
    [Parent_Document_ID] int NOT NULL,
    [Initial_Document_ID] int NOT NULL,
    [Document_Type] nvarchar(50) NOT NULL,
    CONSTRAINT [PK_Document_Version_Relationship] PRIMARY KEY ([Document_ID], [Document_Version])
)
GO
CREATE TABLE [Operation].[ExternalDataSource] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(500) NOT NULL,
    [UdlConnectionString] varchar(5000) NOT NULL,
    [SqlCommandText] varchar(max) NOT NULL,
    [SearchParamPropTypesXml] varchar(max) NULL,
    [TypeId] smallint NOT NULL,
    [Url] varchar(max) NULL,
    CONSTRAINT [PK_ExternalDataSource] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[ExternalDataSourceTypeEnum] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(500) NOT NULL,
    CONSTRAINT [PK_ExternalDataSourceTypeEnum] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[HtmlDocumentTemplate] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(255) NOT NULL,
    [HTML] varchar(max) NULL,
    CONSTRAINT [PK_HtmlDocumentTemplate] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[IO_Error] (
    [Error_Time] datetime NOT NULL,
    [Error_Details] nvarchar(2000) NOT NULL,
    [Error_ID] int IDENTITY(1, 1) NOT NULL,
    CONSTRAINT [PK_IO_Error] PRIMARY KEY ([Error_ID])
)
GO
CREATE TABLE [Operation].[LicenseSlot] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [UserId] smallint NULL,
    [LastActivity] datetime NULL,
    CONSTRAINT [PK_LicenseSlot] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[LicenseXUser] (
    [Id] int IDENTITY(1, 1) NOT NULL,
    [UserId] smallint NOT NULL,
    [SessionId] uniqueidentifier NULL,
    [LastActivity] datetime NULL,
    CONSTRAINT [PK_LicenseXUser] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[Notification] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [Message] varchar(max) NULL,
    [IsRead] bit NOT NULL,
    [IsOpened] bit NOT NULL,
    [SentByUserId] smallint NULL,
    [SentToUserId] smallint NULL,
    [SavedSearchId] smallint NULL,
    [SentOn] datetime NULL,
    [RecievedOn] datetime NULL,
    CONSTRAINT [PK_Notification] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[SavedView] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [UserIdCreator] smallint NULL,
    [DisplayName] nvarchar(400) NULL,
    [Summary] nvarchar(2000) NULL,
    [ViewXml] nvarchar(max) NULL,
    [ViewSettingsXml] nvarchar(max) NULL,
    [IsShared] bit NOT NULL,
    [IsMenuButton] bit NOT NULL,
    [IsDefault] bit NOT NULL,
    [Ordering] smallint NOT NULL,
    [CreatedOn] datetime NULL,
    CONSTRAINT [PK_SavedView] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[Search] (
    [Search_ID] smallint IDENTITY(1, 1) NOT NULL,
    [User_ID_Creator] smallint NULL,
    [Search_Display_Name] nvarchar(400) NULL,
    [Search_Summary] nvarchar(2000) NULL,
    [Search_Data_XML_Text] varchar(8000) NULL,
    [Search_Columns_XML_Text] varchar(8000) NULL,
    [Search_Sort_Column_Id] smallint NOT NULL,
    [Search_Sort_Order] tinyint NOT NULL,
    [IsShared] bit NOT NULL,
    [IsMenuButton] bit NOT NULL,
    [IsFavourite] bit NOT NULL,
    [Ordering] smallint NOT NULL,
    [CreatedOn] datetime NULL,
    CONSTRAINT [PK_Search] PRIMARY KEY ([Search_ID])
)
GO
CREATE TABLE [Operation].[Security_Access_Entity_Type] (
    [Entity_Type_ID] tinyint NOT NULL,
    [Entity_Type_Display_Name] varchar(50) NOT NULL,
    [Entity_Type_System_Name] varchar(50) NOT NULL,
    CONSTRAINT [PK_Security_Access_Entity_Type] PRIMARY KEY ([Entity_Type_ID])
)
GO
CREATE TABLE [Operation].[Security_Access_Object_Type] (
    [Object_Type_ID] tinyint NOT NULL,
    [Object_Type_Display_Name] varchar(50) NOT NULL,
    [Object_Type_System_Name] varchar(50) NOT NULL,
    CONSTRAINT [PK_Security_Access_Object_Type] PRIMARY KEY ([Object_Type_ID])
)
GO
CREATE TABLE [Operation].[Security_Rule] (
    [ID] bigint IDENTITY(1, 1) NOT NULL,
    [Bit_Access_Mask] int NULL,
    [Entity_Type] tinyint NOT NULL,
    [Has_Access] bit NULL,
    [Priority_Order] tinyint NULL,
    [Object_Type] tinyint NULL,
    [Active] bit NULL,
    CONSTRAINT [PK_Security_Rule] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [Operation].[Sequence] (
    [Id] int NOT NULL,
    [Sequence] varchar(max) NULL,
    CONSTRAINT [PK_Sequence] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[System_Information] (
    [Information_Key] nvarchar(200) NOT NULL,
    [Information_Value] nvarchar(2000) NULL,
    CONSTRAINT [PK_System_Information] PRIMARY KEY ([Information_Key])
)
GO
CREATE TABLE [Operation].[TextCasingEnum] (
    [Id] tinyint NOT NULL,
    [Name] varchar(100) NOT NULL,
    CONSTRAINT [PK_TextCasingEnum] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[User_Group] (
    [Group_ID] smallint IDENTITY(1, 1) NOT NULL,
    [Group_System_Name] nvarchar(255) NOT NULL,
    [Group_Display_Name] nvarchar(255) NOT NULL,
    [Group_Description] nvarchar(400) NOT NULL,
    [Group_Active] bit NULL,
    CONSTRAINT [PK_User_Group] PRIMARY KEY ([Group_ID])
)
GO
CREATE TABLE [Operation].[User_Group_Profile] (
    [Group_ID] smallint NOT NULL,
    [Group_Profile_XML_Text] nvarchar(1000) NOT NULL,
    [Group_UI_Config_File] varbinary(max) NULL,
    CONSTRAINT [PK_User_Group_Profile] PRIMARY KEY ([Group_ID])
)
GO
CREATE TABLE [Operation].[User_Group_Record] (
    [User_ID] smallint NOT NULL,
    [Group_ID] smallint NOT NULL,
    [Date_Start] datetime NOT NULL,
    [Date_End] datetime NULL,
    CONSTRAINT [PK_User_Group_Record] PRIMARY KEY ([User_ID], [Group_ID])
)
GO
CREATE TABLE [Operation].[User_Info] (
    [User_ID] smallint IDENTITY(1, 1) NOT NULL,
    [User_Login_Name] nvarchar(255) NOT NULL,
    [User_Password] nvarchar(600) NOT NULL,
    [First_Name] nvarchar(255) NOT NULL,
    [Middle_Name] nvarchar(255) NOT NULL,
    [Last_Name] nvarchar(255) NOT NULL,
    [Display_Name] nvarchar(500) NOT NULL,
    [Title] nvarchar(255) NOT NULL,
    [Gender] nvarchar(50) NOT NULL,
    [DOB] datetime NOT NULL,
    [User_Active] bit NOT NULL,
    [Login_Time] datetime NULL,
    [Is_Password_Encrypted] bit NOT NULL,
    [EmailAddress] nvarchar(255) NULL,
    [ActiveDirectoryLogonName] varchar(500) NULL,
    [Salt] varchar(max) NULL,
    CONSTRAINT [PK_User_Info] PRIMARY KEY ([User_ID])
)
GO
CREATE TABLE [Operation].[User_Log] (
    [User_ID] smallint NOT NULL,
    [Log_DateTime] datetime NULL,
    [Object_Id] int NULL,
    [Object_Type] varchar(50) NULL,
    [Operation_Type] varchar(50) NULL,
    [Value_From] varchar(255) NULL,
    [Value_To] varchar(255) NULL,
    [Log_ID] int IDENTITY(1, 1) NOT NULL,
    [OperationTypeEnumId] tinyint NULL,
    [ObjectTypeEnumId] tinyint NULL,
    CONSTRAINT [PK_User_Log] PRIMARY KEY ([Log_ID])
)
GO
CREATE TABLE [Operation].[User_Log_Details] (
    [LogId] int NOT NULL,
    [Details] varchar(5000) NULL,
    CONSTRAINT [PK_User_Log_Details] PRIMARY KEY ([LogId])
)
GO
CREATE TABLE [Operation].[User_Log_Details_XML] (
    [LogId] int NOT NULL,
    [XML] varchar(max) NULL,
    CONSTRAINT [PK_User_Log_Details_XML] PRIMARY KEY ([LogId])
)
GO
CREATE TABLE [Operation].[UserLogObjectTypeEnum] (
    [Id] tinyint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(100) NOT NULL,
    [Description] varchar(max) NULL,
    CONSTRAINT [PK_UserLogObjectTypeEnum] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[UserLogObjectTypeEnumXOperationTypeEnum] (
    [ObjectTypeEnumId] tinyint NOT NULL,
    [OperationTypeEnumId] tinyint NOT NULL,
    [IsVisibleInSearch] bit NOT NULL,
    CONSTRAINT [PK_UserLogObjectTypeEnumXOperationTypeEnum] PRIMARY KEY ([ObjectTypeEnumId], [OperationTypeEnumId])
)
GO
CREATE TABLE [Operation].[UserLogOperationTypeEnum] (
    [Id] tinyint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(100) NOT NULL,
    [Description] varchar(max) NULL,
    CONSTRAINT [PK_UserLogOperationTypeEnum] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[User_View_Access_To_Document_Info] (
    [Document_ID] int NOT NULL,
    [User_ID] smallint NOT NULL,
    CONSTRAINT [PK_User_View_Access_To_Document_Info] PRIMARY KEY ([Document_ID], [User_ID])
)
GO
CREATE TABLE [Operation].[WordFooterTemplate] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(255) NOT NULL,
    [HtmlDocumentTemplateId] int NULL,
    CONSTRAINT [PK_WordFooterTemplate] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Operation].[Workflow] (
    [WorkflowId] smallint IDENTITY(1, 1) NOT NULL,
    [TriggerEnumId] smallint NULL,
    [UserId] smallint NULL,
    [Name] varchar(500) NULL,
    [Enabled] bit NOT NULL,
    CONSTRAINT [PK_Workflow] PRIMARY KEY ([WorkflowId])
)
GO
CREATE TABLE [Operation].[WorkflowAction] (
    [ActionId] smallint IDENTITY(1, 1) NOT NULL,
    [WorkflowId] smallint NOT NULL,
    [ActionEnumId] smallint NOT NULL,
    [ParentActionId] smallint NULL,
    CONSTRAINT [PK_WorkflowAction] PRIMARY KEY ([ActionId])
)
GO
CREATE TABLE [Operation].[WorkflowActionEnum] (
    [ActionEnumId] smallint NOT NULL,
    [Name] varchar(500) NULL,
    [ActionTypeEnumId] smallint NOT NULL,
    [Hidden] bit NOT NULL,
    CONSTRAINT [PK_WorkflowActionEnum] PRIMARY KEY ([ActionEnumId])
)
GO
CREATE TABLE [Operation].[WorkflowActionEnumXActionOptionEnum] (
    [ActionEnumId] smallint NOT NULL,
    [ActionOptionEnumId] smallint NOT NULL,
    [Required] bit NOT NULL,
    CONSTRAINT [PK_WorkflowActionEnumXActionOptionEnum] PRIMARY KEY ([ActionEnumId], [ActionOptionEnumId])
)
GO
CREATE TABLE [Operation].[WorkflowActionOption] (
    [ActionOptionEnumId] smallint NOT NULL,
    [Value] varchar(max) NULL,
    [ActionId] smallint NOT NULL,
    [ActionOptionId] smallint IDENTITY(1, 1) NOT NULL,
    CONSTRAINT [PK_WorkflowActionOption] PRIMARY KEY ([ActionOptionId])
)
GO
CREATE TABLE [Operation].[WorkflowActionOptionEnum] (
    [ActionOptionEnumId] smallint NOT NULL,
    [Name] varchar(500) NULL,
    CONSTRAINT [PK_WorkflowActionOptionEnum] PRIMARY KEY ([ActionOptionEnumId])
)
GO
CREATE TABLE [Operation].[WorkflowActionOptionOrdering] (
    [WorkflowActionOptionId] smallint NOT NULL,
    [Ordering] smallint NOT NULL,
    CONSTRAINT [PK_WorkflowActionOptionOrdering] PRIMARY KEY ([WorkflowActionOptionId])
)
GO
CREATE TABLE [Operation].[WorkflowActionOrdering] (
    [WorkflowActionId] smallint NOT NULL,
    [Ordering] smallint NOT NULL,
    CONSTRAINT [PK_WorkflowActionOrdering] PRIMARY KEY ([WorkflowActionId])
)
GO
CREATE TABLE [Operation].[WorkflowActionTypeEnum] (
    [ActionTypeEnumId] smallint NOT NULL,
    [Name] varchar(500) NULL,
    CONSTRAINT [PK_WorkflowActionTypeEnum] PRIMARY KEY ([ActionTypeEnumId])
)
GO
CREATE TABLE [Operation].[WorkflowLastProcesed] (
    [WorkflowId] smallint NOT NULL,
    [LastProcessed] datetime NULL,
    CONSTRAINT [PK_WorkflowLastProcesed] PRIMARY KEY ([WorkflowId])
)
GO
CREATE TABLE [Operation].[WorkflowOrdering] (
    [WorkflowId] smallint NOT NULL,
    [Ordering] smallint NOT NULL,
    CONSTRAINT [PK_WorkflowOrdering] PRIMARY KEY ([WorkflowId])
)
GO
CREATE TABLE [Operation].[WorkflowTriggerEnum] (
    [TriggerEnumId] smallint NOT NULL,
    [Name] varchar(500) NULL,
    [Hidden] bit NOT NULL,
    CONSTRAINT [PK_WorkflowTriggerEnum] PRIMARY KEY ([TriggerEnumId])
)
GO
CREATE TABLE [Operation].[WorkflowTriggerEnumXTriggerOptionEnum] (
    [TriggerEnumId] smallint NOT NULL,
    [TriggerOptionEnumId] smallint NOT NULL,
    [Required] bit NOT NULL,
    [IsAllowMultiple] bit NOT NULL,
    CONSTRAINT [PK_WorkflowTriggerEnumXTriggerOptionEnum] PRIMARY KEY ([TriggerEnumId], [TriggerOptionEnumId])
)
GO
CREATE TABLE [Operation].[WorkflowTriggerOption] (
    [WorkflowId] smallint NOT NULL,
    [TriggerOptionEnumId] smallint NOT NULL,
    [Value] varchar(max) NULL,
    [TriggerOptionId] smallint IDENTITY(1, 1) NOT NULL,
    CONSTRAINT [PK_WorkflowTriggerOption] PRIMARY KEY ([TriggerOptionId])
)
GO
CREATE TABLE [Operation].[WorkflowTriggerOptionEnum] (
    [TriggerOptionEnumId] smallint NOT NULL,
    [Name] varchar(500) NULL,
    [TriggerEnumId] smallint NOT NULL,
    [Required] bit NOT NULL,
    CONSTRAINT [PK_WorkflowTriggerOptionEnum] PRIMARY KEY ([TriggerOptionEnumId])
)
GO
CREATE TABLE [Operation].[WorkflowTriggerXAction] (
    [TriggerEnumId] smallint NOT NULL,
    [ActionEnumId] smallint NOT NULL,
    CONSTRAINT [PK_WorkflowTriggerXAction] PRIMARY KEY ([TriggerEnumId], [ActionEnumId])
)
GO
CREATE TABLE [Operation].[BulkEmailProfile] (
    [Id] smallint IDENTITY(1, 1) NOT NULL,
    [Name] varchar(255) NULL,
    [UseGmail] bit NULL,
    [Host] varchar(255) NULL,
    [Port] varchar(50) NULL,
    [UseSsl] bit NULL,
    [UseWindowsAuth] bit NULL,
    [UseCustomAuth] bit NULL,
    [CustomAuthUsername] varchar(255) NULL,
    [CustomAuthPassword] varchar(255) NULL,
    [UseLoggedInUserAsSendersEmail] bit NULL,
    [UseEmailForSendersEmail] bit NULL,
    [SendersEmail] varchar(255) NULL,
    [UseEmailForRecipientEmail] bit NULL,
    [RecipientEmail] varchar(255) NULL,
    [UsePropertyForReciptentEmail] bit NULL,
    [ReciptentEmailTypeId] smallint NULL,
    [UseExternalDatasourceForReciptentEmail] bit NULL,
    [IncludeCc] bit NULL,
    [UseLoggedInUserAsCcEmail] bit NULL,
    [UseEmailForCcEmail] bit NULL,
    [CcEmail] varchar(255) NULL,
    [ExternalDatasourceName] varchar(500) NULL,
    CONSTRAINT [PK_BulkEmailProfile] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [Document].[Document_Property_Record] (
    [Document_ID] int NOT NULL,
    [Property_Value_ID] int NOT NULL,
    CONSTRAINT [PK_Document_Property_Record] PRIMARY KEY ([Document_ID], [Property_Value_ID])
)
GO
CREATE TABLE [Operation].[User_Profile] (
    [User_ID] smallint NOT NULL,
    [User_Profile_XML_Text] varchar(max) NULL,
    [User_Settings_XML] varchar(max) NULL,
    [User_UI_Form_XML_Text] varchar(max) NULL,
    [User_UI_Search_Header_XML_Text] varchar(max) NULL,
    [UserUiMenuLayoutXmlText] varchar(max) NULL,
    [User_Additional_TakeUp_Folders_XML_Text] varchar(max) NULL,
    [User_UI_Document_View_Header_XML_Text] varchar(max) NULL,
    CONSTRAINT [PK_User_Profile] PRIMARY KEY ([User_ID])
)
GO
CREATE TABLE [Operation].[Security_Access] (
    [Object_ID] int NOT NULL,
    [Object_Type] tinyint NOT NULL,
    [Entity_ID] int NOT NULL,
    [Entity_Type] tinyint NOT NULL,
    [Bit_Access_Mask] int NOT NULL,
    [Bit_Is_Set_Access_Mask] int NOT NULL,
    CONSTRAINT [PK_Security_Access] PRIMARY KEY ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type])
)
GO
CREATE TABLE [Operation].[System_Object_Type] (
    [Object_Type_ID] int IDENTITY(1, 1) NOT NULL,
    [Object_Type_System_Name] nvarchar(255) NOT NULL,
    [Object_Type_Display_Name] nvarchar(255) NOT NULL,
    [Object_Type_GUID] uniqueidentifier NOT NULL DEFAULT NEWID(),
    CONSTRAINT [PK_System_Object_Type] PRIMARY KEY ([Object_Type_ID])
)
GO
CREATE TABLE [Operation].[System_Object] (
    [Object_ID] int IDENTITY(1, 1) NOT NULL,
    [Object_Type_ID] int NOT NULL,
    [Object_System_Name] nvarchar(255) NOT NULL,
    [Object_Display_Name] nvarchar(255) NOT NULL,
    [Object_Description] nvarchar(2000) NULL,
    [Object_Operation] nvarchar(max) NULL,
    [Access_Mask] int NOT NULL,
    [Object_GUID] uniqueidentifier NOT NULL DEFAULT NEWID(),
    CONSTRAINT [PK_System_Object] PRIMARY KEY ([Object_ID])
)
GO
-- The user log as the .netTiers view IoViewUserLog reads it: each entry with its details, the
-- user's login name and, for a document, its legacy id (0 when it has none).
CREATE VIEW [Operation].[IO_View_User_Log]
AS
    SELECT ul.[User_ID], ul.[Log_DateTime], ul.[Object_Id], ul.[Object_Type], ul.[Operation_Type], ul.[Value_From], ul.[Value_To], ul.[Log_ID],
           ul.[OperationTypeEnumId], ul.[ObjectTypeEnumId], d.[Details], ISNULL(u.[User_Login_Name], N'') AS [User_Login_Name],
           ISNULL(lr.[Legacy_ID], 0) AS [Legacy_ID]
    FROM [Operation].[User_Log] ul
    LEFT JOIN [Operation].[User_Info] u ON u.[User_ID] = ul.[User_ID]
    LEFT JOIN [Operation].[User_Log_Details] d ON d.[LogId] = ul.[Log_ID]
    LEFT JOIN [Document].[Document_Info_Legacy_Record] lr ON lr.[Document_ID] = ul.[Object_Id] AND ul.[Object_Type] = 'DOCUMENT'
GO
INSERT INTO [Operation].[TextCasingEnum] ([Id], [Name]) VALUES (0, 'None')
INSERT INTO [Operation].[TextCasingEnum] ([Id], [Name]) VALUES (1, 'Title case first letter of each word is upper case')
INSERT INTO [Operation].[TextCasingEnum] ([Id], [Name]) VALUES (2, 'Upper case all letters are upper case')
INSERT INTO [Operation].[TextCasingEnum] ([Id], [Name]) VALUES (3, 'Lower case all letters are lower case')
GO
SET IDENTITY_INSERT [Operation].[ExternalDataSourceTypeEnum] ON
INSERT INTO [Operation].[ExternalDataSourceTypeEnum] ([Id], [Name]) VALUES (1, 'ODBC Datasource')
INSERT INTO [Operation].[ExternalDataSourceTypeEnum] ([Id], [Name]) VALUES (2, 'Web Endpoint')
SET IDENTITY_INSERT [Operation].[ExternalDataSourceTypeEnum] OFF
GO
SET IDENTITY_INSERT [Operation].[UserLogObjectTypeEnum] ON
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (1, 'NODE', 'Folder')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (2, 'DOCUMENT', 'Document')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (3, 'DOCUMENT_LEGACY_ID', 'Document Legacy Id')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (4, 'USER', 'User')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (5, 'GROUP', 'Group')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (6, 'EVERYONE', 'Everyone')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (7, 'OWNER', 'Owner')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (8, 'THUMBNAIL', 'Thumbnail')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (9, 'INDEX_TYPE', 'Index Type')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (10, 'INDEX_VALUE', 'Index Value')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (11, 'GROUP_TREE', 'Group Tree')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (12, 'VIEW', 'View')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (13, 'SYSTEM_INFORMATION', 'System Information')
INSERT INTO [Operation].[UserLogObjectTypeEnum] ([Id], [Name], [Description]) VALUES (14, 'SECURITY_RULE', 'Security Rule')
SET IDENTITY_INSERT [Operation].[UserLogObjectTypeEnum] OFF
GO
SET IDENTITY_INSERT [Operation].[UserLogOperationTypeEnum] ON
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (1, 'INSERTED', 'Inserted')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (2, 'DELETED', 'Deleted')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (3, 'MOVED', 'Moved')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (4, 'UPDATED', 'Updated')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (5, 'COPIED', 'Copied')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (6, 'SECURITY_CHANGED', 'Security Changed')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (7, 'DOCUMENT_ADDED_TO_NODE', 'Document Added to Folder')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (8, 'INITAL_VERSION_ADDED', 'Inital Version Added''')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (9, 'NEXT_VERSION_ADDED', 'Next Version Added')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (10, 'SET_VERSION_ADDED', 'Set Version Added')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (11, 'UPDATED_DATA', 'Updated Data')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (12, 'DELETED_AND_CONTENTS', 'Deleted and Contents')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (13, 'INSERTED_VERSION', 'Inserted Version')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (14, 'DELETED_NODE_RECORD', 'Deleted Folder Record')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (15, 'INSERTED_VIEW_FOR_TREE', 'Inserted View for Folder Tree')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (16, 'INSERT_NODES', 'Insert Nodes')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (17, 'UPDATED_PRIORITY', 'Updated Priority')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (18, 'USER_ADDED_TO_GROUP', 'User Added to Group')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (19, 'UPDATED_GROUP_RECORD', 'Updated Group Record')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (20, 'DELETED_GROUP_RECORD', 'Deleted Group Record')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (21, 'INSERTED_USER_PROFILE', 'Inserted User Profile')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (22, 'DELETED_USER_PROFILE', 'Deleted User Profile')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (23, 'SECURITY_DELETED', 'Security Deleted')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (24, 'INSERTED_GROUP_PROFILE', 'Inserted Group Profile''')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (25, 'DELETED_GROUP_PROFILE', 'Deleted Group Profile')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (26, 'SECURITY_CHANGED_ON_CHILD_OBJECTS', 'Security Changed on Child Objects')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (27, 'SECURITY_DELETED_ON_CHILD_OBJECTS', 'Security Deleted on Child Objects')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (28, 'CHECK_OUT', 'Check File Out')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (29, 'CHECK_IN', 'Check File In')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (30, 'IO7_FILE_ADDED', 'IO7 File Added')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (31, 'DELETED_PERMANENTLY', 'Delete permanently')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (32, 'CONTENT_CHANGE_DETAILS', 'Content change details')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (33, 'DELETED_PERMANENTLY_CHANGE_DETAILS', 'Delete permanently change details')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (34, 'DELETE_CHANGE_DETAILS', 'Delete change details')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (35, 'CONTENT_ACCESSED', 'Content accessed')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (36, 'INDEXES_ACCESSED', 'Indexes accessed')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (37, 'SAVE_OUT_TO_VEO', 'Save out to veo')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (38, 'SAVE_FILE_OUT', 'Save file out')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (39, 'INDEX_ADDED_TO_DOCUMENT', 'Index added to document')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (40, 'INDEX_DELETED_FROM_DOCUMENT', 'Index deleted from document')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (41, 'SENTENCE_CHANGED', 'Sentence Changed')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (42, 'SENTENCED', 'Sentenced')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (43, 'RECLASSIFIED', 'Reclassified')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (44, 'DECLASSIFIED', 'Declassified')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (45, 'CLASSIFICATION_UPGRADED', 'Classification Upgraded')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (46, 'CLASSIFICATION_DOWNGRADED', 'Classification Downgraded')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (47, 'ALL_SECURITY_DELETED', 'All Security Deleted')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (48, 'COPIED_TO_OTHER_DATABASE', 'Copied to other database')
INSERT INTO [Operation].[UserLogOperationTypeEnum] ([Id], [Name], [Description]) VALUES (49, 'COPIED_FROM_OTHER_DATABASE', 'Copied from other database')
SET IDENTITY_INSERT [Operation].[UserLogOperationTypeEnum] OFF
GO
INSERT INTO [Operation].[WorkflowActionTypeEnum] ([ActionTypeEnumId], [Name]) VALUES (1, 'Action type 1')
INSERT INTO [Operation].[WorkflowActionTypeEnum] ([ActionTypeEnumId], [Name]) VALUES (3, 'Action type 3')
GO
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (1, 'Dorvavia Health Update Client File After Adding Document', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (2, 'Dorvavia Health Import Master Spreadsheet And Patient Files', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (3, 'Dorvavia Health Update Custom Document Id', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (4, 'Dorvavia Health Add New Patient', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (5, 'Dorvavia Health Update Patient', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (6, 'Evtetro replace io9 files with io7', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (7, 'Evtetro replace max files with pdf', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (8, 'Populate indexes from external datasource', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (9, 'Import indexes from xml', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (10, 'Update property values on document', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (11, 'ZenroMex Exception Report', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (12, 'E Mail Alert', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (13, 'Popup Alert', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (14, 'ZenroMex Exception Auto Cleanup', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (15, 'Add footer to word document', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (16, 'Add header to word document', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (17, 'Custom Document Id For Property Type', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (18, 'E Mail Saved Search Results', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (19, 'Renbedor Import Properties For IO7', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (20, 'LanraDor UMRN Checksum Validation', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (21, 'Drariro Add Group Code To Document If Meets Criteria', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (22, 'Add watermark to word document', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (23, 'Add footer to excel document', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (24, 'Add watermark to excel document', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (25, 'Drariro Sub Document Type Move', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (26, 'File Email', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (27, 'Move Email To Outlook Folder', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (28, 'Replace Documents By FileName As DocId', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (29, 'EConnect export to CSV', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (30, 'Open document', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (31, 'Assign colour to parent property if sub property equals value', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (32, 'Create eForm', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (33, 'VALMENEX Add Tutorial Tasks To Unit', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (34, 'VALMENEX Show New Unit', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (35, 'VALMENEX Create New Unit', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (36, 'VALMENEX Unit Ready E Mail Alert', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (37, 'VALMENEX Estimated Date Setter', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (38, 'Phoenix Resolve Package Number', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (39, 'Return MeltaRex Cloud Doc Hyperlinks From Search Conditions', 1, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (40, 'TORVAVIA Export to Attache CSV', 3, 0)
INSERT INTO [Operation].[WorkflowActionEnum] ([ActionEnumId], [Name], [ActionTypeEnumId], [Hidden]) VALUES (41, 'Phoenix Return Doc Hyperlinks', 1, 0)
GO
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (1, 'Windows file matches this pattern')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (2, 'If windows file does not exist notify user')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (3, 'If multiple windows files match the pattern notify user')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (4, 'Search that finds PelsaRio document to replace')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (5, 'External Datasource Name')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (7, 'Mapping list')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (8, 'Xml read delay')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (9, 'Property rule')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (10, 'E Mail Message')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (11, 'Copy Rule')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (12, 'If Rule')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (13, 'Text Block')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (14, 'Set Rule')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (15, 'Property Type For Custom Id')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (16, 'Property Type Which Groups Ids By Value')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (17, 'Prefix From Property Type')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (18, 'Prefix Separator')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (19, 'Saved Search')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (20, 'Add All Properties Which Contain Property Detail Rule')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (21, 'Built In Building Blocks dotx path')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (22, 'Built In watermark name')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (23, 'Replace existing properties')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (24, 'Only fill empty properties')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (25, 'Outlook Folder Name')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (26, 'Operation Type Copy or Move')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (27, 'Document Id')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (28, 'Sub property equals value')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (29, 'Select colour')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (30, 'Select sub property type')
INSERT INTO [Operation].[WorkflowActionOptionEnum] ([ActionOptionEnumId], [Name]) VALUES (31, 'eForm Master Doc Id')
GO
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (1, 'After saving a document into PelsaRio', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (2, 'Run workflow now', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (5, 'Menu Button', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (8, 'After index changed', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (9, 'After loading a document to add file screen', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (10, 'Document Date Property Has Expired', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (11, 'On Recurrence Time', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (12, 'After indexes saved', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (13, 'After auto takeup document into PelsaRio', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (14, 'On Email Recieved', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (15, 'Process all Emails in Outlook Folder on Scheduler', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (16, 'After saving a document into PelsaRio via API Cloud', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (17, 'After indexes saved via API Cloud', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (18, 'On styling property lookup lists', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (19, 'After saving an eForm into PelsaRio via API Cloud', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (20, 'Generic Call via API Cloud', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (21, 'Workflow EndPoint', 0)
INSERT INTO [Operation].[WorkflowTriggerEnum] ([TriggerEnumId], [Name], [Hidden]) VALUES (22, 'Process all Emails in Outlook Folder on Automatic Timer', 0)
GO
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (1, 'Custom Menu Button Text', 5, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (2, 'Date Property Expired Formula', 10, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (3, 'Contains Property Type Filter', 8, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (4, 'Contains Property Value Filter', 8, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (5, 'Recurrence Time', 11, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (6, 'Changed Property Value Filter', 12, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (7, 'Changed Property Type Filter', 12, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (8, 'Get documents from saved search Id', 2, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (9, 'Contains Property Type And Value Filter', 4, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (10, 'Outlook Folder Name', 15, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (11, 'TakeUp Folder Path', 13, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (12, 'Filename Filter', 19, 0)
INSERT INTO [Operation].[WorkflowTriggerOptionEnum] ([TriggerOptionEnumId], [Name], [TriggerEnumId], [Required]) VALUES (13, 'Generic Call Key', 20, 0)
GO
-- The documents' notes as the searches read them (004 SearchQueryBlocks: the Notes scope and Everywhere):
-- each note's document, its plain text, when it was written and its writer's login name.
CREATE VIEW [DataAccess].[NotesView]
AS
    SELECT n.[Document_ID], n.[RawText], n.[Date_Created], u.[User_Login_Name]
    FROM [Document].[Document_Note] n
    JOIN [Operation].[User_Info] u ON u.[User_ID] = n.[User_ID]
GO
-- ===================================================================================
-- The data the program reads at its first start
-- ===================================================================================
INSERT INTO [Operation].[DB_Version] ([Version_Name]) VALUES (N'110.27.2.7')
GO
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'Database_GUID', CONVERT(nvarchar(36), NEWID()))
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'Database_Version', N'110.27.2.7')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'LicenseKey', N'-TRIAL_LICENSE_KEY-')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'IsFileStreamInstalled', N'0')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'Delimiter', N' - ')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'Display_File_Delimiter', N' - ')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'IsRelationalIndexesAdminEnabled', N'False')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'ApplicationRoleSecurityEnabled', N'False')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'IsIndexValueLoggingOn', N'False')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'VersCompliant', N'False')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'IsForceAllDocumentsToBeFiledInSelectedFolder', N'False')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'IsOnlyShowFolderViewToAdministrators', N'False')
-- The system settings' values as their readers take them when a setting is missing; folder 19 is Public Documents.
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'AutoSaveToNewFileVersion', N'True')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'DefaultDateTimeControlsToToday', N'True')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'ForceAllDocumentsToBeFiledInSelectedFolderId', N'19')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'EFormFolderId', N'19')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'EFormMastersFolderId', N'19')
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'ActiveDirectoryLogonGroupName', N'PelsaRio Users')
-- The date (yyyy/MM/dd) that UserManagementView counts a week from before it offers ReindexDatabase.sql.
INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (N'LastReIndexDate', CONVERT(nvarchar(10), GETDATE(), 111))
GO
-- Property type categories (PropType.EnumPropertyCategory); "Property Details" holds the detail
-- types that SessionBase leaves out of its list.
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (0, 'User Defined')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (1, 'Document Info')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (2, 'File Metadata')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (3, 'Email Metadata')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (4, 'FormStorm Metadata')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (5, 'External Metadata')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (6, 'Sub-Properties')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (7, 'eForm')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (8, 'Workflow')
INSERT INTO [Document].[Document_Property_Type_Category] ([Property_Type_Category_ID], [Property_Type_Category_Name]) VALUES (9, 'Property Details')
GO
-- The standard property types of a document (category Document Info), one for each column of
-- Document_Info and each value the program keeps beside them.
INSERT INTO [Document].[Document_Property_Type] ([Property_Type_System_Name], [Property_Type_Display_Name], [Property_Type_Description], [Property_Type_Data_Type], [Property_Type_Format_String], [Property_Type_Order_Type], [Property_Type_Static], [Property_Type_Ordering], [Property_Type_Category_ID], [TextCasingEnumId])
SELECT v.[SystemName], v.[DisplayName], v.[DisplayName], v.[DataType], N'', N'Alphabetical', 1, v.[Ordering], 1, 0
FROM (SELECT N'Document_ID' AS [SystemName], N'Document ID' AS [DisplayName], N'BIGINT' AS [DataType], 1 AS [Ordering]
      UNION ALL SELECT N'Document_Title', N'Title', N'TEXT', 2
      UNION ALL SELECT N'Original_File_Name', N'Original File Name', N'TEXT', 3
      UNION ALL SELECT N'Output_File_Name', N'Output File Name', N'TEXT', 4
      UNION ALL SELECT N'File_Extension', N'File Extension', N'TEXT', 5
      UNION ALL SELECT N'Document_Summary', N'Summary', N'TEXT', 6
      UNION ALL SELECT N'Document_Size_Bytes', N'Size (Bytes)', N'BIGINT', 7
      UNION ALL SELECT N'Date_Archived', N'Date Added', N'DATETIME', 8
      UNION ALL SELECT N'Date_Last_Downloaded', N'Date Last Opened', N'DATETIME', 9
      UNION ALL SELECT N'User_ID_Creator', N'Creator ID', N'INT', 10
      UNION ALL SELECT N'User_Login_Name_Creator', N'Created By', N'TEXT', 11
      UNION ALL SELECT N'User_ID_Last_Downloaded', N'Last Opened By ID', N'INT', 12
      UNION ALL SELECT N'Document_Active', N'Active', N'BIT', 13
      UNION ALL SELECT N'Date_Last_Write_Time', N'Date Modified', N'DATETIME', 14
      UNION ALL SELECT N'Document_Version', N'Version', N'INT', 15
      UNION ALL SELECT N'Document_Locked_By_UserID', N'Locked By ID', N'INT', 16
      UNION ALL SELECT N'Document_Locked_By_DisplayName', N'Locked By', N'TEXT', 17
      UNION ALL SELECT N'Legacy_ID', N'Legacy ID', N'BIGINT', 18
      UNION ALL SELECT N'Indexes_Modified_Date', N'Properties Modified', N'DATETIME', 19
      UNION ALL SELECT N'Indexes_Modified_by_User', N'Properties Modified By', N'TEXT', 20
      UNION ALL SELECT N'Module', N'Module', N'TEXT', 21
      UNION ALL SELECT N'Paper_Document', N'Paper Document', N'BIT', 22
      UNION ALL SELECT N'Highlight_Colour', N'Highlight Colour', N'TEXT', 23) v
ORDER BY v.[Ordering]
-- The email property types that the filing of a mail's attachments reads (category Email Metadata),
-- as code update 8.1.19.06 makes them in an older database.
INSERT INTO [Document].[Document_Property_Type] ([Property_Type_System_Name], [Property_Type_Display_Name], [Property_Type_Description], [Property_Type_Data_Type], [Property_Type_Format_String], [Property_Type_Order_Type], [Property_Type_Static], [Property_Type_Ordering], [Property_Type_Category_ID], [TextCasingEnumId])
SELECT v.[SystemName], v.[DisplayName], v.[DisplayName], v.[DataType], N'', N'Alphabetical', 1, 0, 3, 0
FROM (SELECT N'Attachment_No' AS [SystemName], N'Attachment No' AS [DisplayName], N'TEXT' AS [DataType]
      UNION ALL SELECT N'Attached_To_Document_ID', N'Attached To Document ID', N'BIGINT'
      UNION ALL SELECT N'Attached_To_Legacy_ID', N'Attached To Legacy ID', N'BIGINT') v
GO
-- Groups, the built-in office user and its membership.
INSERT INTO [Operation].[User_Group] ([Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active]) VALUES (N'Administrators', N'Administrators', N'Administrators of the database', 1)
INSERT INTO [Operation].[User_Group] ([Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active]) VALUES (N'Users', N'Users', N'Users of the database', 1)
INSERT INTO [Operation].[User_Group] ([Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active]) VALUES (N'Guests', N'Guests', N'Guests of the database', 1)
GO
-- User 1 is the office account (UserInfoList.office). Its password is the one the tests sign in
-- with, PASSWORD_PLACEHOLDER, kept as SaltedSecurityStorage keeps passwords: a salted hash and its salt.
INSERT INTO [Operation].[User_Info] ([User_Login_Name], [User_Password], [First_Name], [Middle_Name], [Last_Name], [Display_Name], [Title], [Gender], [DOB], [User_Active], [Login_Time], [Is_Password_Encrypted], [EmailAddress], [ActiveDirectoryLogonName], [Salt])
VALUES (N'office', N'A/7C4FWO9CQMa5PCrXMkZeagdn3rEglCAnqf3UB6G5xfAlcQiG9UKgJ+jhYP0Bg0/+AXKDUP5beqaJVw8vj2oA==', N'office', N'', N'', N'office', N'', N'', '19000101', 1, NULL, 1, NULL, NULL, 'eNNmHnz5stLfKXtGFmcbbUbYy19XteNLD3WN6+6EzhQ=')
INSERT INTO [Operation].[User_Group_Record] ([User_ID], [Group_ID], [Date_Start], [Date_End])
SELECT u.[User_ID], g.[Group_ID], GETDATE(), NULL FROM [Operation].[User_Info] u, [Operation].[User_Group] g
WHERE u.[User_Login_Name] = N'office' AND g.[Group_System_Name] IN (N'Administrators', N'Users')
INSERT INTO [Operation].[User_Profile] ([User_ID]) SELECT [User_ID] FROM [Operation].[User_Info] WHERE [User_Login_Name] = N'office'
GO
-- The security vocabulary (SecurityAccess.Object_Type_Enum and Entity_Type_Enum).
INSERT INTO [Operation].[Security_Access_Object_Type] ([Object_Type_ID], [Object_Type_Display_Name], [Object_Type_System_Name]) VALUES (0, 'Folder', 'NODE')
INSERT INTO [Operation].[Security_Access_Object_Type] ([Object_Type_ID], [Object_Type_Display_Name], [Object_Type_System_Name]) VALUES (1, 'Document', 'DOCUMENT')
INSERT INTO [Operation].[Security_Access_Object_Type] ([Object_Type_ID], [Object_Type_Display_Name], [Object_Type_System_Name]) VALUES (2, 'Search', 'SEARCH')
INSERT INTO [Operation].[Security_Access_Object_Type] ([Object_Type_ID], [Object_Type_Display_Name], [Object_Type_System_Name]) VALUES (3, 'Property Type', 'PROPERTY_TYPE')
INSERT INTO [Operation].[Security_Access_Object_Type] ([Object_Type_ID], [Object_Type_Display_Name], [Object_Type_System_Name]) VALUES (4, 'Property Value', 'PROPERTY_VALUE')
INSERT INTO [Operation].[Security_Access_Object_Type] ([Object_Type_ID], [Object_Type_Display_Name], [Object_Type_System_Name]) VALUES (5, 'Workflow', 'WORKFLOW')
INSERT INTO [Operation].[Security_Access_Object_Type] ([Object_Type_ID], [Object_Type_Display_Name], [Object_Type_System_Name]) VALUES (6, 'Menu Item', 'MENU_ITEM')
INSERT INTO [Operation].[Security_Access_Entity_Type] ([Entity_Type_ID], [Entity_Type_Display_Name], [Entity_Type_System_Name]) VALUES (0, 'Owner', 'OWNER')
INSERT INTO [Operation].[Security_Access_Entity_Type] ([Entity_Type_ID], [Entity_Type_Display_Name], [Entity_Type_System_Name]) VALUES (1, 'User', 'USER')
INSERT INTO [Operation].[Security_Access_Entity_Type] ([Entity_Type_ID], [Entity_Type_Display_Name], [Entity_Type_System_Name]) VALUES (2, 'Group', 'GROUP')
INSERT INTO [Operation].[Security_Access_Entity_Type] ([Entity_Type_ID], [Entity_Type_Display_Name], [Entity_Type_System_Name]) VALUES (3, 'Everyone', 'EVERYONE')
GO
-- The folder tree: tree 1 "Folder Structure". Its top folders are Root User Documents (the users'
-- folders), Root Group Documents (the groups') and Root Public Documents; below them the office
-- user's folders and each group's folders, made as BLUserManager makes them for a new user or
-- group. Root Public Documents is made last, so that it is folder 19 (PublicDocumentsNodeId), and
-- below it Office Documents, the folder SessionBase reads as OfficeDocumentsNode. A top
-- folder's parent is -10000, the program's invalid id (InvalidValueConsts), as DocNode makes it and
-- Select_Root_Folder_List asks for it.
INSERT INTO [Operation].[Document_Group_Tree] ([Tree_System_Name], [Tree_Display_Name]) VALUES (N'Folder Structure', N'Folder Structure')
DECLARE @OfficeID smallint, @UserRoot int, @GroupRoot int, @PublicRoot int
SELECT @OfficeID = [User_ID] FROM [Operation].[User_Info] WHERE [User_Login_Name] = N'office'
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'Root User Documents', N'User Documents', 1, -10000, 1, 2, @OfficeID, 1, 1)
SET @UserRoot = SCOPE_IDENTITY()
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'Root Group Documents', N'Group Documents', 1, -10000, 1, 3, @OfficeID, 1, 1)
SET @GroupRoot = SCOPE_IDENTITY()
-- Folders of the office user, under Root User Documents.
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'office', N'office', 1, @UserRoot, 2, 1, @OfficeID, 1, 1)
DECLARE @OwnerNode int
SET @OwnerNode = SCOPE_IDENTITY()
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
SELECT N'office ' + v.[Name], v.[Name], 1, @OwnerNode, 3, v.[Ordering], @OfficeID, 1, 1
FROM (SELECT N'Documents' AS [Name], 1 AS [Ordering] UNION ALL SELECT N'Index Queue', 2 UNION ALL SELECT N'Recycler', 3) v
ORDER BY v.[Ordering]
-- Folders of each group, under Root Group Documents.
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
SELECT g.[Group_System_Name], g.[Group_Display_Name], 1, @GroupRoot, 2, g.[Group_ID], @OfficeID, 1, 1 FROM [Operation].[User_Group] g ORDER BY g.[Group_ID]
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
SELECT g.[Group_System_Name] + N' ' + v.[Name], v.[Name], 1, n.[Node_ID], 3, v.[Ordering], @OfficeID, 1, 1
FROM [Operation].[User_Group] g
JOIN [Operation].[Document_Group_Node] n ON n.[Node_System_Name] = g.[Group_System_Name] AND n.[Parent_Node_ID] = @GroupRoot
CROSS JOIN (SELECT N'Documents' AS [Name], 1 AS [Ordering] UNION ALL SELECT N'Index Queue', 2 UNION ALL SELECT N'Recycler', 3) v
ORDER BY g.[Group_ID], v.[Ordering]
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'Root Public Documents', N'Public Documents', 1, -10000, 1, 1, @OfficeID, 1, 1)
SET @PublicRoot = SCOPE_IDENTITY()
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'Office Documents', N'Office Documents', 1, @PublicRoot, 2, 1, @OfficeID, 1, 1)
INSERT INTO [Operation].[Document_Group_Node_Icon] ([Node_ID], [Default_Node_System_Name], [Node_Icon_Data])
SELECT [Node_ID], CASE WHEN [Node_Display_Name] = N'Index Queue' THEN 'Folder-IndexQueue' ELSE 'Folder-Recycler' END, NULL
FROM [Operation].[Document_Group_Node] WHERE [Node_Level] = 3 AND [Node_Display_Name] IN (N'Index Queue', N'Recycler')
GO
-- Folder permissions (node bits: view 1, open 2, edit 4, move 8, delete 16, add items 32, change
-- permissions 128; all 191). Administrators may do all on every folder; everyone may view the
-- top folders and work in Public Documents and Office Documents (matched with case: the office user's
-- "office Documents" is its own); the office user owns its folders; each group its own.
DECLARE @AdminID smallint
SELECT @AdminID = [Group_ID] FROM [Operation].[User_Group] WHERE [Group_System_Name] = N'Administrators'
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT [Node_ID], 0, @AdminID, 2, 191, 191 FROM [Operation].[Document_Group_Node]
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT [Node_ID], 0, -1, 3, CASE WHEN [Node_System_Name] COLLATE Latin1_General_CS_AS IN (N'Root Public Documents', N'Office Documents') THEN 63 ELSE 1 END, 191 FROM [Operation].[Document_Group_Node] WHERE [Parent_Node_ID] = -10000 OR [Node_System_Name] COLLATE Latin1_General_CS_AS = N'Office Documents'
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT n.[Node_ID], 0, u.[User_ID], e.[Entity_Type], CASE WHEN n.[Node_Level] = 2 THEN 199 ELSE 191 END, 191
FROM [Operation].[Document_Group_Node] n
JOIN [Operation].[User_Info] u ON u.[User_Login_Name] = N'office'
CROSS JOIN (SELECT 0 AS [Entity_Type] UNION ALL SELECT 1) e
WHERE n.[Node_System_Name] = N'office' OR n.[Parent_Node_ID] IN (SELECT [Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Node_System_Name] = N'office')
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT n.[Node_ID], 0, g.[Group_ID], 2, 191, 191
FROM [Operation].[User_Group] g
JOIN [Operation].[Document_Group_Node] n ON n.[Node_System_Name] = g.[Group_System_Name] OR n.[Node_System_Name] LIKE g.[Group_System_Name] + N' %'
WHERE g.[Group_ID] <> @AdminID AND n.[Node_Level] >= 2
-- Everyone may view and use the standard property types (property type bits: view 1, edit 4, move 8, delete 16, change permissions 128).
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT [Property_Type_ID], 3, -1, 3, 1, 1 FROM [Document].[Document_Property_Type]
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT [Property_Type_ID], 3, @AdminID, 2, 157, 157 FROM [Document].[Document_Property_Type]
GO
-- ===================================================================================
-- Procedures of the data access layer (004 DAManager), each written from its caller: the
-- parameters it passes and the columns it reads.
-- Security: a row of Operation.Security_Access gives an entity (0 owner, 1 user, 2 group,
-- 3 everyone, as Entity_ID -1) the bits of Bit_Access_Mask on an object (0 folder, 1 document, 2 search,
-- 3 property type, 4 property value, 5 workflow, 6 menu item). The callers pass the bit to check
-- as a mask (@CheckBit, e.g. 1 for view). An insert both selects and returns the new id.
-- ===================================================================================
CREATE FUNCTION [DataAccess].[IO_Fn_Security_Select_User_Entities] (@UserID int)
RETURNS TABLE
AS
RETURN
    SELECT CAST(1 AS tinyint) AS [Entity_Type], @UserID AS [Entity_ID]
    UNION ALL SELECT CAST(0 AS tinyint), @UserID
    UNION ALL SELECT CAST(3 AS tinyint), -1
    UNION ALL SELECT CAST(2 AS tinyint), CAST(ugr.[Group_ID] AS int)
    FROM [Operation].[User_Group_Record] ugr
    JOIN [Operation].[User_Group] ug ON ug.[Group_ID] = ugr.[Group_ID]
    WHERE ugr.[User_ID] = @UserID AND ISNULL(ug.[Group_Active], 1) = 1
GO
-- The documents a user may reach with @CheckBit, through the document's own permissions or
-- those of a folder holding it; @IsActive picks active (1) or deleted (0) documents.
CREATE FUNCTION [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck] (@UserID int, @CheckBit bigint, @IsActive int)
RETURNS TABLE
AS
RETURN
    SELECT di.[Document_ID]
    FROM [Document].[Document_Info] di
    WHERE di.[Document_Active] = @IsActive
      AND (EXISTS (SELECT 1 FROM [Operation].[Security_Access] sa
                   JOIN [DataAccess].[IO_Fn_Security_Select_User_Entities](@UserID) e ON e.[Entity_Type] = sa.[Entity_Type] AND e.[Entity_ID] = sa.[Entity_ID]
                   WHERE sa.[Object_Type] = 1 AND sa.[Object_ID] = di.[Document_ID] AND (sa.[Bit_Access_Mask] & @CheckBit) <> 0)
        OR EXISTS (SELECT 1 FROM [Operation].[Document_Group_Node_Document_Record] r
                   JOIN [Operation].[Security_Access] sa ON sa.[Object_Type] = 0 AND sa.[Object_ID] = r.[Node_ID]
                   JOIN [DataAccess].[IO_Fn_Security_Select_User_Entities](@UserID) e ON e.[Entity_Type] = sa.[Entity_Type] AND e.[Entity_ID] = sa.[Entity_ID]
                   WHERE r.[Document_ID] = di.[Document_ID] AND (sa.[Bit_Access_Mask] & @CheckBit) <> 0))
GO
-- The folders a user may reach with @CheckBit.
CREATE FUNCTION [DataAccess].[IO_Fn_Security_Select_My_Access_Node] (@UserID int, @CheckBit bigint)
RETURNS TABLE
AS
RETURN
    SELECT n.[Node_ID]
    FROM [Operation].[Document_Group_Node] n
    WHERE EXISTS (SELECT 1 FROM [Operation].[Security_Access] sa
                  JOIN [DataAccess].[IO_Fn_Security_Select_User_Entities](@UserID) e ON e.[Entity_Type] = sa.[Entity_Type] AND e.[Entity_ID] = sa.[Entity_ID]
                  WHERE sa.[Object_Type] = 0 AND sa.[Object_ID] = n.[Node_ID] AND (sa.[Bit_Access_Mask] & @CheckBit) <> 0)
GO
-- The folders (object type 0) and documents (1) below @NodeID that the user may reach with
-- @CheckBit: its child folders and the documents filed in it, and with @Recursive those of every
-- folder below it. @ObjectTypeFilter picks folders (1), documents (2) or both (3).
CREATE FUNCTION [DataAccess].[IO_Fn_Security_Select_Objects_Under_Node] (@NodeID int, @Recursive bit, @ObjectTypeFilter int, @UserID int, @CheckBit bigint)
RETURNS TABLE
AS
RETURN
    WITH [Tree] AS (
        SELECT [Node_ID], 0 AS [Depth] FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @NodeID
        UNION ALL
        SELECT c.[Node_ID], t.[Depth] + 1 FROM [Operation].[Document_Group_Node] c JOIN [Tree] t ON c.[Parent_Node_ID] = t.[Node_ID]
        WHERE @Recursive = 1 OR t.[Depth] = 0)
    SELECT t.[Node_ID] AS [Object_ID], CAST(0 AS tinyint) AS [Object_Type]
    FROM [Tree] t
    WHERE t.[Depth] > 0 AND (@ObjectTypeFilter & 1) <> 0
      AND t.[Node_ID] IN (SELECT [Node_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Node](@UserID, @CheckBit))
    UNION
    SELECT r.[Document_ID], CAST(1 AS tinyint)
    FROM [Tree] t
    JOIN [Operation].[Document_Group_Node_Document_Record] r ON r.[Node_ID] = t.[Node_ID]
    WHERE (@ObjectTypeFilter & 2) <> 0 AND (@Recursive = 1 OR t.[Depth] = 0)
      AND r.[Document_ID] IN (SELECT [Document_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](@UserID, @CheckBit, 1))
GO
-- ---------------------------------------------------------------- server and database
CREATE PROCEDURE [DataAccess].[IO_ReadDatabaseVersion]
AS
    SELECT CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128))
GO
CREATE PROCEDURE [DataAccess].[IO_Is_FullTextSearch_Installed]
AS
    SELECT CAST(ISNULL(FULLTEXTSERVICEPROPERTY('IsFullTextInstalled'), 0) AS bit)
GO
-- With data: the documents' contents (the searches' CONTAINS on Document_Data) have a full-text index.
CREATE PROCEDURE [DataAccess].[IO_Is_FullTextSearch_InstalledWithData]
AS
    SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM sys.fulltext_indexes WHERE [object_id] = OBJECT_ID('Document.Document_Data')) THEN 1 ELSE 0 END AS bit)
GO
CREATE PROCEDURE [DataAccess].[IO_Select_DB_Version_Latest]
AS
    SELECT TOP 1 RTRIM([Version_Name]) AS [Version_Name] FROM [Operation].[DB_Version] ORDER BY [Version_ID] DESC
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_DB_Version] @VersionName nchar(10)
AS
    INSERT INTO [Operation].[DB_Version] ([Version_Name]) VALUES (@VersionName)
GO
-- ---------------------------------------------------------------- system information
CREATE PROCEDURE [DataAccess].[IO_Select_System_Information] @InformationKey nvarchar(200)
AS
    SELECT [Information_Key], [Information_Value] FROM [Operation].[System_Information] WHERE [Information_Key] = @InformationKey
GO
CREATE PROCEDURE [DataAccess].[IO_Select_System_Information_List]
AS
    SELECT [Information_Key], [Information_Value] FROM [Operation].[System_Information]
GO
CREATE PROCEDURE [DataAccess].[IO_Save_System_Information] @InformationKey nvarchar(200), @InformationValue nvarchar(2000)
AS
    UPDATE [Operation].[System_Information] SET [Information_Value] = @InformationValue WHERE [Information_Key] = @InformationKey
    IF @@ROWCOUNT = 0
        INSERT INTO [Operation].[System_Information] ([Information_Key], [Information_Value]) VALUES (@InformationKey, @InformationValue)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_System_Information] @InformationKey nvarchar(200)
AS
    DELETE FROM [Operation].[System_Information] WHERE [Information_Key] = @InformationKey
GO
-- ---------------------------------------------------------------- users
CREATE PROCEDURE [DataAccess].[IO_Select_User_Info_ByID] @UserID smallint
AS
    SELECT [User_ID], [User_Login_Name], [User_Password], [First_Name], [Middle_Name], [Last_Name], [Display_Name], [Title], [Gender], [DOB],
           [User_Active], [Login_Time], [Is_Password_Encrypted], [EmailAddress], [ActiveDirectoryLogonName], [Salt]
    FROM [Operation].[User_Info] WHERE [User_ID] = @UserID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Info_ByLogin] @UserLoginName nvarchar(255)
AS
    SELECT [User_ID], [User_Login_Name], [User_Password], [First_Name], [Middle_Name], [Last_Name], [Display_Name], [Title], [Gender], [DOB],
           [User_Active], [Login_Time], [Is_Password_Encrypted], [EmailAddress], [ActiveDirectoryLogonName], [Salt]
    FROM [Operation].[User_Info] WHERE [User_Login_Name] = @UserLoginName
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Info_ByEmailAddress] @EmailAddress nvarchar(255)
AS
    SELECT [User_ID], [User_Login_Name], [User_Password], [First_Name], [Middle_Name], [Last_Name], [Display_Name], [Title], [Gender], [DOB],
           [User_Active], [Login_Time], [Is_Password_Encrypted], [EmailAddress], [ActiveDirectoryLogonName], [Salt]
    FROM [Operation].[User_Info] WHERE [EmailAddress] = @EmailAddress
GO
-- @ActiveEnum: 1 active, 0 not active, 2 all (IsActive_Enum).
CREATE PROCEDURE [DataAccess].[IO_Select_User_Info_List] @ActiveEnum int
AS
    SELECT [User_ID], [User_Login_Name], [User_Password], [First_Name], [Middle_Name], [Last_Name], [Display_Name], [Title], [Gender], [DOB],
           [User_Active], [Login_Time], [Is_Password_Encrypted], [EmailAddress], [ActiveDirectoryLogonName], [Salt]
    FROM [Operation].[User_Info]
    WHERE (@ActiveEnum = 1 AND [User_Active] = 1) OR (@ActiveEnum = 0 AND [User_Active] = 0) OR @ActiveEnum NOT IN (0, 1)
    ORDER BY [User_Login_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Info_List_ByGroupID] @GroupID smallint, @ActiveEnum int
AS
    SELECT u.[User_ID], u.[User_Login_Name], u.[User_Password], u.[First_Name], u.[Middle_Name], u.[Last_Name], u.[Display_Name], u.[Title], u.[Gender], u.[DOB],
           u.[User_Active], u.[Login_Time], u.[Is_Password_Encrypted], u.[EmailAddress], u.[ActiveDirectoryLogonName], u.[Salt]
    FROM [Operation].[User_Info] u
    JOIN [Operation].[User_Group_Record] ugr ON ugr.[User_ID] = u.[User_ID]
    WHERE ugr.[Group_ID] = @GroupID
      AND ((@ActiveEnum = 1 AND u.[User_Active] = 1) OR (@ActiveEnum = 0 AND u.[User_Active] = 0) OR @ActiveEnum NOT IN (0, 1))
    ORDER BY u.[User_Login_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_User_Info]
    @UserLoginName nvarchar(255), @UserPassword nvarchar(600), @FirstName nvarchar(255), @MiddleName nvarchar(255), @LastName nvarchar(255),
    @EmailAddress nvarchar(255), @DisplayName nvarchar(500), @ActiveDirectoryLogonName nvarchar(500), @Title nvarchar(255), @Gender nvarchar(50),
    @DOB datetime, @UserActive bit, @IsPasswordEncrypted bit
AS
    INSERT INTO [Operation].[User_Info] ([User_Login_Name], [User_Password], [First_Name], [Middle_Name], [Last_Name], [Display_Name], [Title], [Gender], [DOB],
        [User_Active], [Login_Time], [Is_Password_Encrypted], [EmailAddress], [ActiveDirectoryLogonName])
    VALUES (@UserLoginName, @UserPassword, @FirstName, @MiddleName, @LastName, @DisplayName, @Title, @Gender, @DOB,
        @UserActive, NULL, @IsPasswordEncrypted, @EmailAddress, @ActiveDirectoryLogonName)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_User_Info]
    @UserID smallint, @UserLoginName nvarchar(255), @UserPassword nvarchar(600), @FirstName nvarchar(255), @MiddleName nvarchar(255), @LastName nvarchar(255),
    @EmailAddress nvarchar(255), @DisplayName nvarchar(500), @ActiveDirectoryLogonName nvarchar(500), @Title nvarchar(255), @Gender nvarchar(50),
    @DOB datetime, @UserActive bit, @LoginTime datetime, @IsPasswordEncrypted bit
AS
    UPDATE [Operation].[User_Info]
    SET [User_Login_Name] = @UserLoginName, [User_Password] = @UserPassword, [First_Name] = @FirstName, [Middle_Name] = @MiddleName,
        [Last_Name] = @LastName, [Display_Name] = @DisplayName, [Title] = @Title, [Gender] = @Gender, [DOB] = @DOB, [User_Active] = @UserActive,
        [Login_Time] = @LoginTime, [Is_Password_Encrypted] = @IsPasswordEncrypted, [EmailAddress] = @EmailAddress,
        [ActiveDirectoryLogonName] = @ActiveDirectoryLogonName
    WHERE [User_ID] = @UserID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Profile_ByUserID] @UserID smallint
AS
    SELECT [User_ID], [User_Profile_XML_Text], [User_Settings_XML], [User_UI_Form_XML_Text], [User_UI_Search_Header_XML_Text], [UserUiMenuLayoutXmlText],
           [User_Additional_TakeUp_Folders_XML_Text], [User_UI_Document_View_Header_XML_Text]
    FROM [Operation].[User_Profile] WHERE [User_ID] = @UserID
GO
CREATE PROCEDURE [DataAccess].[IO_Save_User_Profile]
    @UserID smallint, @UserProfileXMLText varchar(max), @UserSettingsXML varchar(max), @UserUIFormXMLText varchar(max), @UserUISearchHeaderXMLText varchar(max),
    @UserUiMenuLayoutXmlText varchar(max), @UserAdditionalTakeUpFoldersXMLText varchar(max), @UserUIDocumentViewHeaderXMLText varchar(max)
AS
    UPDATE [Operation].[User_Profile]
    SET [User_Profile_XML_Text] = @UserProfileXMLText, [User_Settings_XML] = @UserSettingsXML, [User_UI_Form_XML_Text] = @UserUIFormXMLText,
        [User_UI_Search_Header_XML_Text] = @UserUISearchHeaderXMLText, [UserUiMenuLayoutXmlText] = @UserUiMenuLayoutXmlText,
        [User_Additional_TakeUp_Folders_XML_Text] = @UserAdditionalTakeUpFoldersXMLText, [User_UI_Document_View_Header_XML_Text] = @UserUIDocumentViewHeaderXMLText
    WHERE [User_ID] = @UserID
    IF @@ROWCOUNT = 0
        INSERT INTO [Operation].[User_Profile] ([User_ID], [User_Profile_XML_Text], [User_Settings_XML], [User_UI_Form_XML_Text], [User_UI_Search_Header_XML_Text],
            [UserUiMenuLayoutXmlText], [User_Additional_TakeUp_Folders_XML_Text], [User_UI_Document_View_Header_XML_Text])
        VALUES (@UserID, @UserProfileXMLText, @UserSettingsXML, @UserUIFormXMLText, @UserUISearchHeaderXMLText, @UserUiMenuLayoutXmlText,
            @UserAdditionalTakeUpFoldersXMLText, @UserUIDocumentViewHeaderXMLText)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_User_Profile] @UserID smallint
AS
    DELETE FROM [Operation].[User_Profile] WHERE [User_ID] = @UserID
GO
-- ---------------------------------------------------------------- groups
CREATE PROCEDURE [DataAccess].[IO_Select_User_Group_ByID] @GroupID smallint
AS
    SELECT [Group_ID], [Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active] FROM [Operation].[User_Group] WHERE [Group_ID] = @GroupID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Group_BySystemName] @GroupSystemName nvarchar(255)
AS
    SELECT [Group_ID], [Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active] FROM [Operation].[User_Group] WHERE [Group_System_Name] = @GroupSystemName
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Group_List] @ActiveEnum int
AS
    SELECT [Group_ID], [Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active] FROM [Operation].[User_Group]
    WHERE (@ActiveEnum = 1 AND ISNULL([Group_Active], 1) = 1) OR (@ActiveEnum = 0 AND [Group_Active] = 0) OR @ActiveEnum NOT IN (0, 1)
    ORDER BY [Group_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Group_List_ByUserID] @UserID smallint, @ActiveEnum int
AS
    SELECT ug.[Group_ID], ug.[Group_System_Name], ug.[Group_Display_Name], ug.[Group_Description], ug.[Group_Active]
    FROM [Operation].[User_Group] ug
    JOIN [Operation].[User_Group_Record] ugr ON ugr.[Group_ID] = ug.[Group_ID]
    WHERE ugr.[User_ID] = @UserID
      AND ((@ActiveEnum = 1 AND ISNULL(ug.[Group_Active], 1) = 1) OR (@ActiveEnum = 0 AND ug.[Group_Active] = 0) OR @ActiveEnum NOT IN (0, 1))
    ORDER BY ug.[Group_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_User_Group] @GroupSystemName nvarchar(255), @GroupDisplayName nvarchar(255), @GroupDescription nvarchar(400), @GroupActive bit
AS
    INSERT INTO [Operation].[User_Group] ([Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active])
    VALUES (@GroupSystemName, @GroupDisplayName, @GroupDescription, @GroupActive)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_User_Group] @GroupID smallint, @GroupSystemName nvarchar(255), @GroupDisplayName nvarchar(255), @GroupDescription nvarchar(400), @GroupActive bit
AS
    UPDATE [Operation].[User_Group]
    SET [Group_System_Name] = @GroupSystemName, [Group_Display_Name] = @GroupDisplayName, [Group_Description] = @GroupDescription, [Group_Active] = @GroupActive
    WHERE [Group_ID] = @GroupID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_User_Group] @GroupID smallint
AS
    DELETE FROM [Operation].[User_Group_Record] WHERE [Group_ID] = @GroupID
    DELETE FROM [Operation].[User_Group_Profile] WHERE [Group_ID] = @GroupID
    DELETE FROM [Operation].[Security_Access] WHERE [Entity_Type] = 2 AND [Entity_ID] = @GroupID
    DELETE FROM [Operation].[User_Group] WHERE [Group_ID] = @GroupID
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_User_Group_Record] @UserID smallint, @GroupID smallint, @DateStart datetime, @DateEnd datetime
AS
    INSERT INTO [Operation].[User_Group_Record] ([User_ID], [Group_ID], [Date_Start], [Date_End]) VALUES (@UserID, @GroupID, @DateStart, @DateEnd)
GO
CREATE PROCEDURE [DataAccess].[IO_Update_User_Group_Record] @UserID smallint, @GroupID smallint, @DateStart datetime, @DateEnd datetime
AS
    UPDATE [Operation].[User_Group_Record] SET [Date_Start] = @DateStart, [Date_End] = @DateEnd WHERE [User_ID] = @UserID AND [Group_ID] = @GroupID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_User_Group_Record] @UserID smallint, @GroupID smallint
AS
    DELETE FROM [Operation].[User_Group_Record] WHERE [User_ID] = @UserID AND [Group_ID] = @GroupID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_User_Group_Profile_ByGroupID] @GroupID smallint
AS
    SELECT CAST([Group_ID] AS int) AS [Group_ID], [Group_Profile_XML_Text], [Group_UI_Config_File] FROM [Operation].[User_Group_Profile] WHERE [Group_ID] = @GroupID
GO
CREATE PROCEDURE [DataAccess].[IO_Save_User_Group_Profile] @GroupID smallint, @GroupProfileXMLText nvarchar(1000), @GroupUIConfigFile varbinary(max)
AS
    UPDATE [Operation].[User_Group_Profile] SET [Group_Profile_XML_Text] = @GroupProfileXMLText, [Group_UI_Config_File] = @GroupUIConfigFile WHERE [Group_ID] = @GroupID
    IF @@ROWCOUNT = 0
        INSERT INTO [Operation].[User_Group_Profile] ([Group_ID], [Group_Profile_XML_Text], [Group_UI_Config_File]) VALUES (@GroupID, @GroupProfileXMLText, @GroupUIConfigFile)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_User_Group_Profile] @GroupID smallint
AS
    DELETE FROM [Operation].[User_Group_Profile] WHERE [Group_ID] = @GroupID
GO
-- ---------------------------------------------------------------- trees and folders
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Group_Tree] @TreeID tinyint
AS
    SELECT [Tree_ID], [Tree_System_Name], [Tree_Display_Name] FROM [Operation].[Document_Group_Tree]
    WHERE @TreeID IS NULL OR [Tree_ID] = @TreeID ORDER BY [Tree_ID]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Group_Tree_BySystemName] @TreeSystemName nvarchar(255)
AS
    SELECT [Tree_ID], [Tree_System_Name], [Tree_Display_Name] FROM [Operation].[Document_Group_Tree] WHERE [Tree_System_Name] = @TreeSystemName
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Group_Tree] @TreeSystemName nvarchar(255), @TreeDisplayName nvarchar(255)
AS
    INSERT INTO [Operation].[Document_Group_Tree] ([Tree_System_Name], [Tree_Display_Name]) VALUES (@TreeSystemName, @TreeDisplayName)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Group_Tree] @TreeSystemName nvarchar(255), @TreeDisplayName nvarchar(255), @TreeID tinyint
AS
    UPDATE [Operation].[Document_Group_Tree] SET [Tree_System_Name] = @TreeSystemName, [Tree_Display_Name] = @TreeDisplayName WHERE [Tree_ID] = @TreeID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Group_Tree] @TreeID tinyint
AS
    DELETE FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Node_ID] IN (SELECT [Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Tree_ID] = @TreeID)
    DELETE FROM [Operation].[Security_Access] WHERE [Object_Type] = 0 AND [Object_ID] IN (SELECT [Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Tree_ID] = @TreeID)
    DELETE FROM [Operation].[Document_Group_Node_Icon] WHERE [Node_ID] IN (SELECT [Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Tree_ID] = @TreeID)
    DELETE FROM [Operation].[Document_Group_Node] WHERE [Tree_ID] = @TreeID
    DELETE FROM [Operation].[Document_Group_Tree] WHERE [Tree_ID] = @TreeID
GO
-- The folders of a tree under @ParentNodeID (the top folders when it is -10000) that the user may
-- reach with @CheckBit, with their icons and whether they have child folders.
CREATE PROCEDURE [DataAccess].[IO_Select_Folder_List] @CheckBit int, @UserID smallint, @TreeID tinyint, @ParentNodeID int
AS
    SELECT n.[Node_ID], n.[Node_System_Name], n.[Node_Display_Name], n.[Tree_ID], n.[Parent_Node_ID], n.[Node_Level], n.[Node_Order],
           n.[User_ID_Creator], n.[Node_Active], n.[Node_Static],
           CAST(CASE WHEN EXISTS (SELECT 1 FROM [Operation].[Document_Group_Node] c WHERE c.[Parent_Node_ID] = n.[Node_ID]) THEN 1 ELSE 0 END AS bit) AS [Has_Children],
           i.[Default_Node_System_Name], i.[Node_Icon_Data]
    FROM [Operation].[Document_Group_Node] n
    LEFT JOIN [Operation].[Document_Group_Node_Icon] i ON i.[Node_ID] = n.[Node_ID]
    WHERE n.[Tree_ID] = @TreeID
      AND n.[Parent_Node_ID] = @ParentNodeID
      AND n.[Node_ID] IN (SELECT [Node_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Node](@UserID, @CheckBit))
    ORDER BY n.[Node_Order], n.[Node_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Group_Node_List_NoCheck] @TreeID tinyint, @NodeLevel int, @ParentNodeID int
AS
    SELECT n.[Node_ID], n.[Node_System_Name], n.[Node_Display_Name], n.[Tree_ID], n.[Parent_Node_ID], n.[Node_Level], n.[Node_Order],
           n.[User_ID_Creator], n.[Node_Active], n.[Node_Static],
           CAST(CASE WHEN EXISTS (SELECT 1 FROM [Operation].[Document_Group_Node] c WHERE c.[Parent_Node_ID] = n.[Node_ID]) THEN 1 ELSE 0 END AS bit) AS [Has_Children]
    FROM [Operation].[Document_Group_Node] n
    WHERE (@TreeID IS NULL OR n.[Tree_ID] = @TreeID) AND (@NodeLevel IS NULL OR n.[Node_Level] = @NodeLevel)
      AND (@ParentNodeID IS NULL OR n.[Parent_Node_ID] = @ParentNodeID)
    ORDER BY n.[Node_Order], n.[Node_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Group_Node] @NodeID int
AS
    SELECT [Node_ID], [Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static]
    FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @NodeID
GO
-- Names compare without case, so "Office Documents" also matches the office user's "office Documents":
-- the folder whose name matches exactly comes first.
CREATE PROCEDURE [DataAccess].[IO_Read_Document_Group_Node_BySystemName] @SystemName varchar(255)
AS
    SELECT [Node_ID], [Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static]
    FROM [Operation].[Document_Group_Node] WHERE [Node_System_Name] = @SystemName
    ORDER BY CASE WHEN [Node_System_Name] COLLATE Latin1_General_CS_AS = @SystemName THEN 0 ELSE 1 END
GO
CREATE PROCEDURE [DataAccess].[IO_Read_Document_Group_Node_ByDisplayName] @DisplayName varchar(255), @TreeID tinyint
AS
    SELECT [Node_ID], [Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static]
    FROM [Operation].[Document_Group_Node] WHERE [Node_Display_Name] = @DisplayName AND [Tree_ID] = @TreeID
GO
CREATE PROCEDURE [DataAccess].[IO_Read_Document_Group_Node_ByDocumentID] @DocumentID int
AS
    SELECT TOP 1 n.[Node_ID], n.[Node_System_Name], n.[Node_Display_Name], n.[Tree_ID], n.[Parent_Node_ID], n.[Node_Level], n.[Node_Order], n.[User_ID_Creator], n.[Node_Active], n.[Node_Static]
    FROM [Operation].[Document_Group_Node] n
    JOIN [Operation].[Document_Group_Node_Document_Record] r ON r.[Node_ID] = n.[Node_ID]
    WHERE r.[Document_ID] = @DocumentID
    ORDER BY n.[Tree_ID], n.[Node_ID]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Group_Node_List_ByDocumentID] @DocumentID int
AS
    SELECT n.[Node_ID], n.[Node_System_Name], n.[Node_Display_Name], n.[Tree_ID], n.[Parent_Node_ID], n.[Node_Level], n.[Node_Order], n.[User_ID_Creator], n.[Node_Active], n.[Node_Static]
    FROM [Operation].[Document_Group_Node] n
    JOIN [Operation].[Document_Group_Node_Document_Record] r ON r.[Node_ID] = n.[Node_ID]
    WHERE r.[Document_ID] = @DocumentID
    ORDER BY n.[Tree_ID], n.[Node_ID]
GO
-- A folder and every folder below it that the user may reach with @CheckBit; @IsActive keeps
-- only active (1) or deleted (0) folders.
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Group_Node_List_ByNodeID_Recursively] @NodeID int, @UserID smallint, @CheckBit int, @IsActive bit
AS
    WITH [Tree] AS (
        SELECT [Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @NodeID
        UNION ALL
        SELECT c.[Node_ID] FROM [Operation].[Document_Group_Node] c JOIN [Tree] t ON c.[Parent_Node_ID] = t.[Node_ID])
    SELECT n.[Node_ID], n.[Node_System_Name], n.[Node_Display_Name], n.[Tree_ID], n.[Parent_Node_ID], n.[Node_Level], n.[Node_Order],
           n.[User_ID_Creator], n.[Node_Active], n.[Node_Static],
           CAST(CASE WHEN EXISTS (SELECT 1 FROM [Operation].[Document_Group_Node] c WHERE c.[Parent_Node_ID] = n.[Node_ID]) THEN 1 ELSE 0 END AS bit) AS [Has_Children]
    FROM [Operation].[Document_Group_Node] n
    JOIN [Tree] t ON t.[Node_ID] = n.[Node_ID]
    WHERE (@IsActive IS NULL OR n.[Node_Active] = @IsActive)
      AND (@UserID IS NULL OR n.[Node_ID] IN (SELECT [Node_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Node](@UserID, @CheckBit)))
    ORDER BY n.[Node_Level], n.[Node_Order]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Group_Node]
    @NodeSystemName nvarchar(255), @NodeDisplayName nvarchar(255), @TreeID tinyint, @ParentNodeID int, @NodeLevel int, @NodeStatic bit, @NodeActive bit,
    @NodeOrder int, @UserIDCreator smallint
AS
    INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order],
        [User_ID_Creator], [Node_Active], [Node_Static])
    VALUES (@NodeSystemName, @NodeDisplayName, @TreeID, @ParentNodeID, @NodeLevel, ISNULL(@NodeOrder, 0), @UserIDCreator, @NodeActive, @NodeStatic)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Group_Node]
    @NodeSystemName nvarchar(255), @NodeDisplayName nvarchar(255), @TreeID tinyint, @ParentNodeID int, @NodeLevel int, @NodeOrder int, @NodeID int,
    @NodeStatic bit, @NodeActive bit
AS
    UPDATE [Operation].[Document_Group_Node]
    SET [Node_System_Name] = @NodeSystemName, [Node_Display_Name] = @NodeDisplayName, [Tree_ID] = @TreeID, [Parent_Node_ID] = @ParentNodeID,
        [Node_Level] = @NodeLevel, [Node_Order] = ISNULL(@NodeOrder, [Node_Order]), [Node_Static] = @NodeStatic, [Node_Active] = @NodeActive
    WHERE [Node_ID] = @NodeID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Group_Node] @NodeID int
AS
    DELETE FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Node_ID] = @NodeID
    DELETE FROM [Operation].[Document_Group_Node_User_Group_Record] WHERE [Node_ID] = @NodeID
    DELETE FROM [Operation].[Security_Access] WHERE [Object_Type] = 0 AND [Object_ID] = @NodeID
    DELETE FROM [Operation].[Document_Group_Node_Icon] WHERE [Node_ID] = @NodeID
    DELETE FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @NodeID
GO
-- Deletes a folder, the folders below it and their filing records, when the user may delete
-- each of them; returns how many folders went.
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Group_Node_AndAllContents] @NodeID int, @UserID smallint, @CheckBit bigint
AS
    CREATE TABLE #Nodes ([Node_ID] int NOT NULL)
    ;WITH [Tree] AS (
        SELECT [Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @NodeID
        UNION ALL
        SELECT c.[Node_ID] FROM [Operation].[Document_Group_Node] c JOIN [Tree] t ON c.[Parent_Node_ID] = t.[Node_ID])
    INSERT INTO #Nodes ([Node_ID])
    SELECT t.[Node_ID] FROM [Tree] t WHERE t.[Node_ID] IN (SELECT [Node_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Node](@UserID, @CheckBit))
    DELETE FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Node_ID] IN (SELECT [Node_ID] FROM #Nodes)
    DELETE FROM [Operation].[Document_Group_Node_User_Group_Record] WHERE [Node_ID] IN (SELECT [Node_ID] FROM #Nodes)
    DELETE FROM [Operation].[Security_Access] WHERE [Object_Type] = 0 AND [Object_ID] IN (SELECT [Node_ID] FROM #Nodes)
    DELETE FROM [Operation].[Document_Group_Node_Icon] WHERE [Node_ID] IN (SELECT [Node_ID] FROM #Nodes)
    DELETE FROM [Operation].[Document_Group_Node] WHERE [Node_ID] IN (SELECT [Node_ID] FROM #Nodes)
    SELECT @@ROWCOUNT AS [Items_Changed]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Group_Node_Document_Record] @NodeID int, @DocumentID int
AS
    IF NOT EXISTS (SELECT 1 FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Node_ID] = @NodeID AND [Document_ID] = @DocumentID)
        INSERT INTO [Operation].[Document_Group_Node_Document_Record] ([Node_ID], [Document_ID]) VALUES (@NodeID, @DocumentID)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Group_Node_Document_Record] @NodeID int, @DocumentID int
AS
    DELETE FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Node_ID] = @NodeID AND [Document_ID] = @DocumentID
GO
-- Moves a document: its placement becomes @Node_ID, one row changed, as its caller counts.
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Group_Node_Document_Record_ByDocumentID] @Document_ID bigint, @Node_ID bigint
AS
    UPDATE [Operation].[Document_Group_Node_Document_Record] SET [Node_ID] = @Node_ID WHERE [Document_ID] = @Document_ID
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Group_Node_User_Group_Record] @NodeID int, @UserGroupID int, @IsUser bit, @AccessValue bigint
AS
    INSERT INTO [Operation].[Document_Group_Node_User_Group_Record] ([Node_ID], [User_Group_ID], [Is_User]) VALUES (@NodeID, @UserGroupID, @IsUser)
    INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
    VALUES (@NodeID, 0, @UserGroupID, CASE WHEN @IsUser = 1 THEN 1 ELSE 2 END, @AccessValue, @AccessValue)
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Group_Node_User_Group_Record] @NodeID int, @UserGroupID int, @IsUser bit, @AccessValue bigint
AS
    UPDATE [Operation].[Security_Access] SET [Bit_Access_Mask] = @AccessValue, [Bit_Is_Set_Access_Mask] = @AccessValue
    WHERE [Object_Type] = 0 AND [Object_ID] = @NodeID AND [Entity_ID] = @UserGroupID AND [Entity_Type] = CASE WHEN @IsUser = 1 THEN 1 ELSE 2 END
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Group_Node_User_Group_Record] @NodeID int, @UserGroupID int, @IsUser bit
AS
    DELETE FROM [Operation].[Document_Group_Node_User_Group_Record] WHERE [Node_ID] = @NodeID AND [User_Group_ID] = @UserGroupID AND [Is_User] = @IsUser
    DELETE FROM [Operation].[Security_Access]
    WHERE [Object_Type] = 0 AND [Object_ID] = @NodeID AND [Entity_ID] = @UserGroupID AND [Entity_Type] = CASE WHEN @IsUser = 1 THEN 1 ELSE 2 END
GO
-- A property view of a tree: a view named @ViewName of the documents filed in tree @TreeID with
-- their values of property type @TypeID, and a top folder in the tree for each of those values.
CREATE PROCEDURE [DataAccess].[IO_Create_Property_View] @ViewName varchar(255), @TreeID tinyint, @TypeID smallint
AS
    DECLARE @Sql nvarchar(max)
    SET @Sql = N'CREATE VIEW [DataAccess].' + QUOTENAME(@ViewName) + N' AS
    SELECT r.[Node_ID], r.[Document_ID], v.[Property_Value_ID], v.[Property_Value_Display_Name]
    FROM [Operation].[Document_Group_Node_Document_Record] r
    JOIN [Operation].[Document_Group_Node] n ON n.[Node_ID] = r.[Node_ID]
    JOIN [Document].[Document_Property_Record] pr ON pr.[Document_ID] = r.[Document_ID]
    JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = pr.[Property_Value_ID]
    WHERE n.[Tree_ID] = ' + CAST(@TreeID AS nvarchar(10)) + N' AND v.[Property_Type_ID] = ' + CAST(@TypeID AS nvarchar(10))
    EXEC (@Sql)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_View] @ViewName varchar(255)
AS
    DECLARE @Sql nvarchar(max)
    IF OBJECT_ID(N'[DataAccess].' + QUOTENAME(@ViewName), N'V') IS NOT NULL
    BEGIN
        SET @Sql = N'DROP VIEW [DataAccess].' + QUOTENAME(@ViewName)
        EXEC (@Sql)
    END
GO
-- A top folder of tree @TreeID for each value of property type @TypeID (its system name is the
-- value's id), holding the documents that have the value.
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Group_Nodes_For_Property_Text_View] @TreeID tinyint, @TypeID smallint, @UserID smallint
AS
    INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order],
        [User_ID_Creator], [Node_Active], [Node_Static])
    SELECT CAST(v.[Property_Value_ID] AS nvarchar(255)), LEFT(ISNULL(v.[Property_Value_Display_Name], N''), 255), @TreeID, NULL, 1, 0, @UserID, 1, 0
    FROM [Document].[Document_Property_Value] v
    WHERE v.[Property_Type_ID] = @TypeID
      AND NOT EXISTS (SELECT 1 FROM [Operation].[Document_Group_Node] n WHERE n.[Tree_ID] = @TreeID AND n.[Node_System_Name] = CAST(v.[Property_Value_ID] AS nvarchar(255)))
    INSERT INTO [Operation].[Document_Group_Node_Document_Record] ([Node_ID], [Document_ID])
    SELECT n.[Node_ID], pr.[Document_ID]
    FROM [Operation].[Document_Group_Node] n
    JOIN [Document].[Document_Property_Value] v ON CAST(v.[Property_Value_ID] AS nvarchar(255)) = n.[Node_System_Name] AND v.[Property_Type_ID] = @TypeID
    JOIN [Document].[Document_Property_Record] pr ON pr.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE n.[Tree_ID] = @TreeID
      AND NOT EXISTS (SELECT 1 FROM [Operation].[Document_Group_Node_Document_Record] x WHERE x.[Node_ID] = n.[Node_ID] AND x.[Document_ID] = pr.[Document_ID])
GO
-- ---------------------------------------------------------------- folder and property value icons
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Group_Node_Icon_List]
AS
    SELECT [Node_ID], [Default_Node_System_Name], [Node_Icon_Data] FROM [Operation].[Document_Group_Node_Icon]
GO
CREATE PROCEDURE [DataAccess].[IO_Read_Document_Group_Node_Icon_By_NodeId] @NodeID int
AS
    SELECT [Node_ID], [Default_Node_System_Name], [Node_Icon_Data] FROM [Operation].[Document_Group_Node_Icon] WHERE [Node_ID] = @NodeID
GO
CREATE PROCEDURE [DataAccess].[IO_Read_Document_Group_Node_Icon_By_Default_Node_System_Name] @NodeSystemName varchar(max)
AS
    SELECT TOP 1 [Node_ID], [Node_Icon_Data] FROM [Operation].[Document_Group_Node_Icon] WHERE [Default_Node_System_Name] = @NodeSystemName AND [Node_Icon_Data] IS NOT NULL
GO
-- Run once per chunk of the icon (DA_Data_Engine.WriteVarBinaryToDB): the first chunk (@Offset 0, @Length NULL)
-- replaces the whole value, the later ones (@Offset NULL) append; the row and its icon name are kept.
CREATE PROCEDURE [DataAccess].[IO_Save_Document_Group_Node_Icon] @NodeID int, @SystemName varchar(max), @Data varbinary(max), @Offset bigint, @Length bigint
AS
    UPDATE [Operation].[Document_Group_Node_Icon] SET [Default_Node_System_Name] = @SystemName, [Node_Icon_Data] = ISNULL([Node_Icon_Data], 0x) WHERE [Node_ID] = @NodeID
    IF @@ROWCOUNT = 0
        INSERT INTO [Operation].[Document_Group_Node_Icon] ([Node_ID], [Default_Node_System_Name], [Node_Icon_Data]) VALUES (@NodeID, @SystemName, 0x)
    UPDATE [Operation].[Document_Group_Node_Icon] SET [Node_Icon_Data] .WRITE(@Data, @Offset, @Length) WHERE [Node_ID] = @NodeID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_Icon_List]
AS
    SELECT [Property_Value_ID], [Default_Node_System_Name], [Property_Value_Icon_Data] FROM [Document].[Document_Property_Value_Icon]
GO
CREATE PROCEDURE [DataAccess].[IO_Read_Document_Property_Value_Icon_By_ValueId] @ValueId bigint
AS
    SELECT [Property_Value_ID], [Default_Node_System_Name], [Property_Value_Icon_Data] FROM [Document].[Document_Property_Value_Icon] WHERE [Property_Value_ID] = @ValueId
GO
-- Run once per chunk, as IO_Save_Document_Group_Node_Icon.
CREATE PROCEDURE [DataAccess].[IO_Save_Document_Property_Value_Icon] @PropertyValueID bigint, @SystemName varchar(max), @Data varbinary(max), @Offset bigint, @Length bigint
AS
    UPDATE [Document].[Document_Property_Value_Icon] SET [Default_Node_System_Name] = @SystemName, [Property_Value_Icon_Data] = ISNULL([Property_Value_Icon_Data], 0x) WHERE [Property_Value_ID] = @PropertyValueID
    IF @@ROWCOUNT = 0
        INSERT INTO [Document].[Document_Property_Value_Icon] ([Property_Value_ID], [Default_Node_System_Name], [Property_Value_Icon_Data]) VALUES (@PropertyValueID, @SystemName, 0x)
    UPDATE [Document].[Document_Property_Value_Icon] SET [Property_Value_Icon_Data] .WRITE(@Data, @Offset, @Length) WHERE [Property_Value_ID] = @PropertyValueID
GO
-- ---------------------------------------------------------------- property types (@StaticType: 0 non-static, 1 static, 2 all)
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_Category_List]
AS
    SELECT [Property_Type_Category_ID], [Property_Type_Category_Name] FROM [Document].[Document_Property_Type_Category] ORDER BY [Property_Type_Category_ID]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_ByID] @TypeID smallint
AS
    SELECT [Property_Type_ID], [Property_Type_System_Name], [Property_Type_Display_Name], [Property_Type_Description], [Property_Type_Data_Type],
           [Property_Type_Format_String], [Property_Type_Order_Type], [Property_Type_Static], [Property_Type_Ordering], [Property_Type_Category_ID],
           [ParentTypeIdForDetailTypes], [TextCasingEnumId], [TextColour]
    FROM [Document].[Document_Property_Type] WHERE [Property_Type_ID] = @TypeID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_BySystemName] @TypeSystemName nvarchar(200), @StaticType int, @CategoryID int = NULL
AS
    SELECT [Property_Type_ID], [Property_Type_System_Name], [Property_Type_Display_Name], [Property_Type_Description], [Property_Type_Data_Type],
           [Property_Type_Format_String], [Property_Type_Order_Type], [Property_Type_Static], [Property_Type_Ordering], [Property_Type_Category_ID],
           [ParentTypeIdForDetailTypes], [TextCasingEnumId], [TextColour]
    FROM [Document].[Document_Property_Type]
    WHERE [Property_Type_System_Name] = @TypeSystemName
      AND (@StaticType IS NULL OR @StaticType = 2 OR [Property_Type_Static] = @StaticType)
      AND (@CategoryID IS NULL OR [Property_Type_Category_ID] = @CategoryID)
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_List] @StaticType int, @UserID smallint, @CheckBit bigint, @CategoryID int, @ParentTypeIdToFilterBy smallint = NULL
AS
    SELECT t.[Property_Type_ID], t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Description], t.[Property_Type_Data_Type],
           t.[Property_Type_Format_String], t.[Property_Type_Order_Type], t.[Property_Type_Static], t.[Property_Type_Ordering], t.[Property_Type_Category_ID],
           t.[ParentTypeIdForDetailTypes], t.[TextCasingEnumId], t.[TextColour]
    FROM [Document].[Document_Property_Type] t
    WHERE (@StaticType IS NULL OR @StaticType = 2 OR t.[Property_Type_Static] = @StaticType)
      AND (@CategoryID IS NULL OR t.[Property_Type_Category_ID] = @CategoryID)
      AND (@ParentTypeIdToFilterBy IS NULL OR t.[ParentTypeIdForDetailTypes] = @ParentTypeIdToFilterBy)
      AND (@CheckBit IS NULL OR EXISTS (SELECT 1 FROM [Operation].[Security_Access] sa
           JOIN [DataAccess].[IO_Fn_Security_Select_User_Entities](@UserID) e ON e.[Entity_Type] = sa.[Entity_Type] AND e.[Entity_ID] = sa.[Entity_ID]
           WHERE sa.[Object_Type] = 3 AND sa.[Object_ID] = t.[Property_Type_ID] AND (sa.[Bit_Access_Mask] & @CheckBit) = @CheckBit))
    ORDER BY t.[Property_Type_Ordering], t.[Property_Type_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_List_WithPropertyDetailTypes] @StaticType int, @UserID smallint, @CheckBit bigint, @CategoryID int, @ParentTypeIdToFilterBy smallint = NULL
AS
    EXEC [DataAccess].[IO_Select_Document_Property_Type_List] @StaticType, @UserID, @CheckBit, @CategoryID, @ParentTypeIdToFilterBy
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_List_NoSecurity] @StaticType int, @CategoryID int
AS
    SELECT [Property_Type_ID], [Property_Type_System_Name], [Property_Type_Display_Name], [Property_Type_Description], [Property_Type_Data_Type],
           [Property_Type_Format_String], [Property_Type_Order_Type], [Property_Type_Static], [Property_Type_Ordering], [Property_Type_Category_ID],
           [ParentTypeIdForDetailTypes], [TextCasingEnumId], [TextColour]
    FROM [Document].[Document_Property_Type]
    WHERE (@StaticType IS NULL OR @StaticType = 2 OR [Property_Type_Static] = @StaticType) AND (@CategoryID IS NULL OR [Property_Type_Category_ID] = @CategoryID)
    ORDER BY [Property_Type_Ordering], [Property_Type_Display_Name]
GO
-- The property types that have detail types below them.
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Detail_Parent_Type_List] @UserID smallint, @CheckBit bigint
AS
    SELECT t.[Property_Type_ID], t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Description], t.[Property_Type_Data_Type],
           t.[Property_Type_Format_String], t.[Property_Type_Order_Type], t.[Property_Type_Static], t.[Property_Type_Ordering], t.[Property_Type_Category_ID],
           t.[ParentTypeIdForDetailTypes], t.[TextCasingEnumId], t.[TextColour]
    FROM [Document].[Document_Property_Type] t
    WHERE EXISTS (SELECT 1 FROM [Document].[Document_Property_Type] d WHERE d.[ParentTypeIdForDetailTypes] = t.[Property_Type_ID])
    ORDER BY t.[Property_Type_Ordering], t.[Property_Type_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_List_ByDocumentID] @DocumentID int, @StaticType int
AS
    SELECT DISTINCT t.[Property_Type_ID], t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Description], t.[Property_Type_Data_Type],
           t.[Property_Type_Format_String], t.[Property_Type_Order_Type], t.[Property_Type_Static], t.[Property_Type_Ordering], t.[Property_Type_Category_ID],
           t.[ParentTypeIdForDetailTypes], t.[TextCasingEnumId], t.[TextColour]
    FROM [Document].[Document_Property_Type] t
    JOIN [Document].[Document_Property_Value] v ON v.[Property_Type_ID] = t.[Property_Type_ID]
    JOIN [Document].[Document_Property_Record] r ON r.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE r.[Document_ID] = @DocumentID AND (@StaticType IS NULL OR @StaticType = 2 OR t.[Property_Type_Static] = @StaticType)
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Property_Type]
    @TypeSystemName nvarchar(200), @TypeDisplayName nvarchar(200), @TypeDescription nvarchar(500), @TypeDataType nvarchar(50), @TypeFormatString nvarchar(200),
    @TypeOrderType nvarchar(50), @TypeStatic bit, @TypeOrdering int, @TypeCategoryID tinyint, @ParentTypeIdForDetailTypes smallint = NULL,
    @TextCasingEnumId tinyint = 0, @TextColour varchar(50) = NULL
AS
    INSERT INTO [Document].[Document_Property_Type] ([Property_Type_System_Name], [Property_Type_Display_Name], [Property_Type_Description], [Property_Type_Data_Type],
        [Property_Type_Format_String], [Property_Type_Order_Type], [Property_Type_Static], [Property_Type_Ordering], [Property_Type_Category_ID],
        [ParentTypeIdForDetailTypes], [TextCasingEnumId], [TextColour])
    VALUES (@TypeSystemName, @TypeDisplayName, ISNULL(@TypeDescription, N''), @TypeDataType, ISNULL(@TypeFormatString, N''), ISNULL(@TypeOrderType, N''), @TypeStatic,
        @TypeOrdering, @TypeCategoryID, @ParentTypeIdForDetailTypes, ISNULL(@TextCasingEnumId, 0), @TextColour)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Property_Type]
    @TypeSystemName nvarchar(200), @TypeDisplayName nvarchar(200), @TypeDescription nvarchar(500), @TypeDataType nvarchar(50), @TypeFormatString nvarchar(200),
    @TypeOrderType nvarchar(50), @TypeID smallint, @TypeOrdering int, @TypeCategoryID tinyint, @TextCasingEnumId tinyint = 0, @TextColour varchar(50) = NULL
AS
    UPDATE [Document].[Document_Property_Type]
    SET [Property_Type_System_Name] = @TypeSystemName, [Property_Type_Display_Name] = @TypeDisplayName, [Property_Type_Description] = ISNULL(@TypeDescription, N''),
        [Property_Type_Data_Type] = @TypeDataType, [Property_Type_Format_String] = ISNULL(@TypeFormatString, N''), [Property_Type_Order_Type] = ISNULL(@TypeOrderType, N''),
        [Property_Type_Ordering] = @TypeOrdering, [Property_Type_Category_ID] = @TypeCategoryID, [TextCasingEnumId] = ISNULL(@TextCasingEnumId, 0), [TextColour] = @TextColour
    WHERE [Property_Type_ID] = @TypeID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Property_Type] @TypeID int
AS
    DELETE FROM [Document].[Document_Property_Record] WHERE [Property_Value_ID] IN (SELECT [Property_Value_ID] FROM [Document].[Document_Property_Value] WHERE [Property_Type_ID] = @TypeID)
    DELETE FROM [Document].[Document_Property_Value_Data_Type] WHERE [Property_Value_ID] IN (SELECT [Property_Value_ID] FROM [Document].[Document_Property_Value] WHERE [Property_Type_ID] = @TypeID)
    DELETE FROM [Document].[Document_Property_Value] WHERE [Property_Type_ID] = @TypeID
    DELETE FROM [Operation].[Security_Access] WHERE [Object_Type] = 3 AND [Object_ID] = @TypeID
    DELETE FROM [Document].[Document_Property_Type] WHERE [Property_Type_ID] = @TypeID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Type_Relationship_List]
AS
    SELECT CAST(p.[TypeID] AS int) AS [Primary_Property_Type_ID], CAST(r.[TypeID] AS int) AS [Related_Property_Type_ID]
    FROM [Document].[Document_Property_Type_Relationship] p
    JOIN [Document].[Document_Property_Type_Relationship] r ON r.[ChainId] = p.[ChainId] AND r.[Id] <> p.[Id]
GO
-- Related property types share a chain: Document_Property_Type_Relationship holds a row for each
-- type of a chain. A type's chain is made when it is first related.
CREATE PROCEDURE [DataAccess].[IO_Select_Related_Document_Property_Type_List_ByPrimaryTypeID] @typeID int
AS
    SELECT t.[Property_Type_ID], t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Description], t.[Property_Type_Data_Type],
           t.[Property_Type_Format_String], t.[Property_Type_Order_Type], t.[Property_Type_Static], t.[Property_Type_Ordering], t.[Property_Type_Category_ID]
    FROM [Document].[Document_Property_Type_Relationship] p
    JOIN [Document].[Document_Property_Type_Relationship] r ON r.[ChainId] = p.[ChainId] AND r.[Id] <> p.[Id]
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = r.[TypeID]
    WHERE p.[TypeID] = @typeID
    ORDER BY t.[Property_Type_Ordering], t.[Property_Type_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Property_Type_Relationship] @PrimaryTypeID int, @RelatedTypeID int
AS
    SET NOCOUNT ON
    DECLARE @ChainID int
    SELECT @ChainID = MIN([ChainId]) FROM [Document].[Document_Property_Type_Relationship] WHERE [TypeID] = @PrimaryTypeID
    IF @ChainID IS NULL
    BEGIN
        INSERT INTO [Document].[Document_Property_Type_Relationship_Chain] ([Name]) VALUES (NULL)
        SET @ChainID = CAST(SCOPE_IDENTITY() AS int)
        INSERT INTO [Document].[Document_Property_Type_Relationship] ([ChainId], [TypeID]) VALUES (@ChainID, @PrimaryTypeID)
    END
    SET NOCOUNT OFF
    INSERT INTO [Document].[Document_Property_Type_Relationship] ([ChainId], [TypeID])
    SELECT @ChainID, @RelatedTypeID
    WHERE NOT EXISTS (SELECT 1 FROM [Document].[Document_Property_Type_Relationship] WHERE [ChainId] = @ChainID AND [TypeID] = @RelatedTypeID)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Property_Type_Relationship] @PrimaryTypeID int, @RelatedTypeIDD int
AS
    DELETE FROM [Document].[Document_Property_Type_Relationship]
    WHERE [TypeID] = @RelatedTypeIDD
      AND [ChainId] IN (SELECT [ChainId] FROM [Document].[Document_Property_Type_Relationship] WHERE [TypeID] = @PrimaryTypeID)
GO
-- Links two property values, named by the caller's @PrimaryTypeID and @RelatedTypeID, in a new
-- group of the type relationship @PropTypeRelationshipID.
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Property_Value_Relationship] @PrimaryTypeID int, @RelatedTypeID int, @PropTypeRelationshipID int
AS
    SET NOCOUNT ON
    DECLARE @GroupID int
    INSERT INTO [Document].[Document_Property_Type_Relationship_Group] ([Name]) VALUES (NULL)
    SET @GroupID = CAST(SCOPE_IDENTITY() AS int)
    INSERT INTO [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] ([PropertyTypeRelationshipID], [GroupId], [ValueId], [TypeId])
    SELECT @PropTypeRelationshipID, @GroupID, [Property_Value_ID], [Property_Type_ID] FROM [Document].[Document_Property_Value] WHERE [Property_Value_ID] = @PrimaryTypeID
    SET NOCOUNT OFF
    INSERT INTO [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] ([PropertyTypeRelationshipID], [GroupId], [ValueId], [TypeId])
    SELECT @PropTypeRelationshipID, @GroupID, [Property_Value_ID], [Property_Type_ID] FROM [Document].[Document_Property_Value] WHERE [Property_Value_ID] = @RelatedTypeID
GO
-- ---------------------------------------------------------------- property values
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_ByID] @ValueID bigint
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt],
           d.[Property_Value_Double], d.[Property_Value_Decimal], d.[Property_Value_DateTime], i.[Default_Node_System_Name], i.[Property_Value_Icon_Data]
    FROM [Document].[Document_Property_Value] v
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_Icon] i ON i.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE v.[Property_Value_ID] = @ValueID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_ByDisplayName] @TypeID int, @ValueDisplayName nvarchar(400), @IsCaseSensitive bit = 0
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt],
           d.[Property_Value_Double], d.[Property_Value_Decimal], d.[Property_Value_DateTime]
    FROM [Document].[Document_Property_Value] v
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE v.[Property_Type_ID] = @TypeID
      AND ((ISNULL(@IsCaseSensitive, 0) = 0 AND UPPER(v.[Property_Value_Display_Name]) = UPPER(@ValueDisplayName))
        OR (@IsCaseSensitive = 1 AND CAST(v.[Property_Value_Display_Name] AS varbinary(800)) = CAST(@ValueDisplayName AS varbinary(800))))
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_ByDateTime] @TypeID int, @DateTime datetime
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt],
           d.[Property_Value_Double], d.[Property_Value_Decimal], d.[Property_Value_DateTime]
    FROM [Document].[Document_Property_Value] v
    JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE v.[Property_Type_ID] = @TypeID AND d.[Property_Value_DateTime] = @DateTime
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_List_ByTypeID] @TypeID smallint
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt],
           d.[Property_Value_Double], d.[Property_Value_Decimal], d.[Property_Value_DateTime], i.[Default_Node_System_Name], i.[Property_Value_Icon_Data]
    FROM [Document].[Document_Property_Value] v
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_Icon] i ON i.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE v.[Property_Type_ID] = @TypeID
    ORDER BY v.[Property_Value_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_List_ByCategoryID] @CategoryID int
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt],
           d.[Property_Value_Double], d.[Property_Value_Decimal], d.[Property_Value_DateTime]
    FROM [Document].[Document_Property_Value] v
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE t.[Property_Type_Category_ID] = @CategoryID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_List]
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt],
           d.[Property_Value_Double], d.[Property_Value_Decimal], d.[Property_Value_DateTime]
    FROM [Document].[Document_Property_Value] v
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_List_ByDocumentID] @DocumentID int, @StaticType int, @CategoryID int
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt],
           d.[Property_Value_Double], d.[Property_Value_Decimal], d.[Property_Value_DateTime]
    FROM [Document].[Document_Property_Record] r
    JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE r.[Document_ID] = @DocumentID AND (@StaticType IS NULL OR @StaticType = 2 OR t.[Property_Type_Static] = @StaticType)
      AND (@CategoryID IS NULL OR t.[Property_Type_Category_ID] = @CategoryID)
GO
-- Values with their types, in the columns ReadPropValueAndType reads.
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_And_Type_List_ByDocumentID] @DocumentID int, @StaticType int, @CategoryID int
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static], tt.[Tooltip] AS [ToolTip], g.[Grade], f.[File], f.[Filename]
    FROM [Document].[Document_Property_Record] r
    JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_ToolTip] tt ON tt.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_Grade] g ON g.[PropertyValueId] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type_File] f ON f.[PropValueId] = v.[Property_Value_ID]
    WHERE r.[Document_ID] = @DocumentID AND (@StaticType IS NULL OR @StaticType = 2 OR t.[Property_Type_Static] = @StaticType)
      AND (@CategoryID IS NULL OR t.[Property_Type_Category_ID] = @CategoryID)
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_And_Type_List_ByTypeID] @TypeID int
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static], tt.[Tooltip] AS [ToolTip], g.[Grade]
    FROM [Document].[Document_Property_Value] v
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_ToolTip] tt ON tt.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_Grade] g ON g.[PropertyValueId] = v.[Property_Value_ID]
    WHERE v.[Property_Type_ID] = @TypeID
    ORDER BY v.[Property_Value_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_And_Type_ById] @ValueId int
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static], tt.[Tooltip] AS [ToolTip], g.[Grade]
    FROM [Document].[Document_Property_Value] v
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_ToolTip] tt ON tt.[Property_Value_ID] = v.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Value_Grade] g ON g.[PropertyValueId] = v.[Property_Value_ID]
    WHERE v.[Property_Value_ID] = @ValueId
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_And_Type_ByDisplayName] @TypeID int, @ValueDisplayName nvarchar(400)
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Document].[Document_Property_Value] v
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE v.[Property_Type_ID] = @TypeID AND UPPER(v.[Property_Value_Display_Name]) = UPPER(@ValueDisplayName)
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_And_Type_ByDisplayName_WithCaseSensitivity] @TypeID int, @ValueDisplayName nvarchar(400), @IgnoreCase bit
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Document].[Document_Property_Value] v
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE v.[Property_Type_ID] = @TypeID
      AND ((@IgnoreCase = 1 AND UPPER(v.[Property_Value_Display_Name]) = UPPER(@ValueDisplayName))
        OR (ISNULL(@IgnoreCase, 0) = 0 AND CAST(v.[Property_Value_Display_Name] AS varbinary(800)) = CAST(@ValueDisplayName AS varbinary(800))))
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Value_And_Type_ByDateTime] @TypeID int, @DateTime datetime
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Document].[Document_Property_Value] v
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE v.[Property_Type_ID] = @TypeID AND d.[Property_Value_DateTime] = @DateTime
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Property_Value]
    @ValueDisplayName nvarchar(400), @TypeID smallint, @ValueBit bit, @ValueInt int, @ValueBigInt bigint, @ValueDouble float, @ValueDecimal decimal(18, 4),
    @ValueDateTime datetime, @IsIndexValueLoggingOn bit = 0, @UserId smallint = NULL
AS
    INSERT INTO [Document].[Document_Property_Value] ([Property_Value_Display_Name], [Property_Type_ID]) VALUES (@ValueDisplayName, @TypeID)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    INSERT INTO [Document].[Document_Property_Value_Data_Type] ([Property_Value_ID], [Property_Value_Bit], [Property_Value_Int], [Property_Value_BigInt],
        [Property_Value_Double], [Property_Value_Decimal], [Property_Value_DateTime])
    VALUES (@NewID, @ValueBit, @ValueInt, @ValueBigInt, @ValueDouble, @ValueDecimal, @ValueDateTime)
    INSERT INTO [Operation].[Cache_Audit_Document_Property_Value] ([PropertyTypeId], [ValueId], [Operation]) VALUES (@TypeID, @NewID, 'INSERT')
    IF @IsIndexValueLoggingOn = 1
        INSERT INTO [Operation].[User_Log] ([User_ID], [Log_DateTime], [Object_Id], [Object_Type], [Operation_Type], [Value_From], [Value_To])
        VALUES (ISNULL(@UserId, 0), GETDATE(), @NewID, 'INDEX_VALUE', 'INSERTED', NULL, LEFT(@ValueDisplayName, 255))
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Property_Value] @ValueDisplayName nvarchar(400), @ValueID int, @TypeID smallint
AS
    UPDATE [Document].[Document_Property_Value] SET [Property_Value_Display_Name] = @ValueDisplayName, [Property_Type_ID] = @TypeID WHERE [Property_Value_ID] = @ValueID
    INSERT INTO [Operation].[Cache_Audit_Document_Property_Value] ([PropertyTypeId], [ValueId], [Operation]) VALUES (@TypeID, @ValueID, 'UPDATE')
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Property_Value_Data_Type]
    @ValueID int, @ValueBit bit, @ValueInt int, @ValueBigInt bigint, @ValueDouble float, @ValueDecimal decimal(18, 4), @ValueDateTime datetime
AS
    UPDATE [Document].[Document_Property_Value_Data_Type]
    SET [Property_Value_Bit] = @ValueBit, [Property_Value_Int] = @ValueInt, [Property_Value_BigInt] = @ValueBigInt, [Property_Value_Double] = @ValueDouble,
        [Property_Value_Decimal] = @ValueDecimal, [Property_Value_DateTime] = @ValueDateTime
    WHERE [Property_Value_ID] = @ValueID
    IF @@ROWCOUNT = 0
        INSERT INTO [Document].[Document_Property_Value_Data_Type] ([Property_Value_ID], [Property_Value_Bit], [Property_Value_Int], [Property_Value_BigInt],
            [Property_Value_Double], [Property_Value_Decimal], [Property_Value_DateTime])
        VALUES (@ValueID, @ValueBit, @ValueInt, @ValueBigInt, @ValueDouble, @ValueDecimal, @ValueDateTime)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Property_Value] @ValueID bigint
AS
    DECLARE @TypeID smallint
    SELECT @TypeID = [Property_Type_ID] FROM [Document].[Document_Property_Value] WHERE [Property_Value_ID] = @ValueID
    DELETE FROM [Document].[Document_Property_Record] WHERE [Property_Value_ID] = @ValueID
    DELETE FROM [Document].[Document_Property_Type_Detail_Record] WHERE [Property_Value_ID] = @ValueID OR [Parent_Property_Value_ID] = @ValueID
    DELETE FROM [Document].[Document_Property_Value_Data_Type] WHERE [Property_Value_ID] = @ValueID
    DELETE FROM [Document].[Document_Property_Value_Icon] WHERE [Property_Value_ID] = @ValueID
    DELETE FROM [Operation].[Security_Access] WHERE [Object_Type] = 4 AND [Object_ID] = @ValueID
    DELETE FROM [Document].[Document_Property_Value] WHERE [Property_Value_ID] = @ValueID
    IF @TypeID IS NOT NULL
        INSERT INTO [Operation].[Cache_Audit_Document_Property_Value] ([PropertyTypeId], [ValueId], [Operation]) VALUES (@TypeID, @ValueID, 'DELETE')
GO
-- Every document of @ValueMergedFromID gets @ValueMergedIntoID instead; the old value goes.
CREATE PROCEDURE [DataAccess].[IO_Merge_Document_Property_Value] @ValueMergedIntoID int, @ValueMergedFromID int
AS
    INSERT INTO [Document].[Document_Property_Record] ([Document_ID], [Property_Value_ID])
    SELECT r.[Document_ID], @ValueMergedIntoID FROM [Document].[Document_Property_Record] r
    WHERE r.[Property_Value_ID] = @ValueMergedFromID
      AND NOT EXISTS (SELECT 1 FROM [Document].[Document_Property_Record] x WHERE x.[Document_ID] = r.[Document_ID] AND x.[Property_Value_ID] = @ValueMergedIntoID)
    EXEC [DataAccess].[IO_Delete_Document_Property_Value] @ValueMergedFromID
GO
-- ---------------------------------------------------------------- property records (a document's values)
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Property_Record] @DocumentID int, @ValueID bigint
AS
    INSERT INTO [Document].[Document_Property_Record] ([Document_ID], [Property_Value_ID]) VALUES (@DocumentID, @ValueID)
GO
CREATE PROCEDURE [DataAccess].[IO_Save_Document_Property_Record] @DocumentID int, @ValueID bigint
AS
    IF NOT EXISTS (SELECT 1 FROM [Document].[Document_Property_Record] WHERE [Document_ID] = @DocumentID AND [Property_Value_ID] = @ValueID)
        INSERT INTO [Document].[Document_Property_Record] ([Document_ID], [Property_Value_ID]) VALUES (@DocumentID, @ValueID)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Property_Record] @DocumentID int, @ValueID bigint
AS
    DELETE FROM [Document].[Document_Property_Record] WHERE [Document_ID] = @DocumentID AND [Property_Value_ID] = @ValueID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_All_Document_Property_Record] @DocumentID int, @StaticType int
AS
    DELETE FROM [Document].[Document_Property_Record]
    WHERE [Document_ID] = @DocumentID
      AND [Property_Value_ID] IN (SELECT v.[Property_Value_ID] FROM [Document].[Document_Property_Value] v
                                  JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
                                  WHERE @StaticType IS NULL OR @StaticType = 2 OR t.[Property_Type_Static] = @StaticType)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_All_Document_Property_Record_ByTypeId] @DocumentID int, @TypeId int
AS
    DELETE FROM [Document].[Document_Property_Record]
    WHERE [Document_ID] = @DocumentID AND [Property_Value_ID] IN (SELECT [Property_Value_ID] FROM [Document].[Document_Property_Value] WHERE [Property_Type_ID] = @TypeId)
GO
-- @FilterByPropertyCategoryId: a comma-separated list of categories, or null for all.
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Property_Record_List] @FilterByPropertyCategoryId varchar(max)
AS
    SELECT r.[Document_ID], r.[Property_Value_ID]
    FROM [Document].[Document_Property_Record] r
    JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    WHERE @FilterByPropertyCategoryId IS NULL
       OR ',' + REPLACE(@FilterByPropertyCategoryId, ' ', '') + ',' LIKE '%,' + CAST(t.[Property_Type_Category_ID] AS varchar(3)) + ',%'
GO
-- ---------------------------------------------------------------- documents
-- A document with its version, its lock and each of its property values (one row per value).
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info] @DocumentID int, @PropTypeFilter varchar(max) = NULL
AS
    SELECT di.[Document_ID], di.[Document_Title], di.[Original_File_Name], di.[Output_File_Name], di.[File_Extension], di.[Document_Summary],
           di.[Document_Size_Bytes], di.[Date_Archived], di.[Date_Last_Downloaded], di.[User_ID_Creator], di.[User_ID_Last_Downloaded], di.[Document_Active],
           di.[Date_Last_Write_Time], di.[Display_File_Name], dvr.[Document_Version], dl.[Locking_User_ID], lu.[Display_Name],
           v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Document].[Document_Info] di
    LEFT JOIN [Document].[Document_Version_Relationship] dvr ON dvr.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[Document_Lock] dl ON dl.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[User_Info] lu ON lu.[User_ID] = dl.[Locking_User_ID]
    LEFT JOIN [Document].[Document_Property_Record] r ON r.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE di.[Document_ID] = @DocumentID
      AND (@PropTypeFilter IS NULL OR v.[Property_Type_ID] IS NULL
           OR ',' + REPLACE(@PropTypeFilter, ' ', '') + ',' LIKE '%,' + CAST(v.[Property_Type_ID] AS varchar(6)) + ',%')
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Info]
    @DocumentTitle nvarchar(255), @OriginalFileName nvarchar(400), @DisplayFileName varchar(max), @OutputFileName nvarchar(400), @FileExtension nvarchar(20),
    @DocumentSummary nvarchar(2000), @DocumentSizeBytes bigint, @DateArchived datetime, @UserIDCreator smallint, @DocumentActive bit, @DateLastWriteTime datetime
AS
    INSERT INTO [Document].[Document_Info] ([Document_Title], [Original_File_Name], [Output_File_Name], [File_Extension], [Document_Summary], [Document_Size_Bytes],
        [Date_Archived], [User_ID_Creator], [Document_Active], [Date_Last_Write_Time], [Display_File_Name])
    VALUES (@DocumentTitle, @OriginalFileName, @OutputFileName, @FileExtension, @DocumentSummary, @DocumentSizeBytes, @DateArchived, @UserIDCreator,
        @DocumentActive, @DateLastWriteTime, @DisplayFileName)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Info]
    @DocumentID int, @DocumentActive bit, @DocumentTitle nvarchar(255), @DisplayFileName varchar(max), @OutputFileName nvarchar(400), @DocumentSummary nvarchar(2000),
    @DocumentSizeBytes bigint, @DateLastDownloaded datetime, @UserIDLastDownloaded smallint, @DateLastWriteTime datetime, @OriginalFileName nvarchar(400),
    @FileExtension nvarchar(20)
AS
    -- The caller sends fixed non-null placeholders for the other columns (their values are kept
    -- and written elsewhere) and NULL for the active flag when it is to stay as it is.
    UPDATE [Document].[Document_Info]
    SET [Document_Active] = ISNULL(@DocumentActive, [Document_Active])
    WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Info] @DocumentID int
AS
    DELETE FROM [Document].[Document_Property_Record] WHERE [Document_ID] = @DocumentID
    DELETE FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Document_ID] = @DocumentID
    DELETE FROM [Operation].[User_View_Access_To_Document_Info] WHERE [Document_ID] = @DocumentID
    DELETE FROM [Operation].[Security_Access] WHERE [Object_Type] = 1 AND [Object_ID] = @DocumentID
    DELETE FROM [Operation].[Document_Lock] WHERE [Document_ID] = @DocumentID
    DELETE FROM [Document].[Document_Version_Relationship] WHERE [Document_ID] = @DocumentID
    DELETE FROM [Document].[Document_Preview] WHERE [Document_ID] = @DocumentID
    DELETE FROM [Document].[Document_Data] WHERE [Document_ID] = @DocumentID
    DELETE FROM [Document].[Document_Info] WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_List_Count]
AS
    SELECT COUNT(*) AS [Document_Count] FROM [Document].[Document_Info]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_IDs_List]
AS
    SELECT [Document_ID] FROM [Document].[Document_Info] ORDER BY [Document_ID]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_IDs_List_ByPropertyValueId] @ValueID bigint
AS
    SELECT [Document_ID] FROM [Document].[Document_Property_Record] WHERE [Property_Value_ID] = @ValueID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_IDs_List_ByNodeID] @NodeID int, @UserID smallint, @CheckBit int, @TreeID tinyint, @IsActive bit
AS
    SELECT r.[Document_ID]
    FROM [Operation].[Document_Group_Node_Document_Record] r
    WHERE r.[Node_ID] = @NodeID
      AND r.[Document_ID] IN (SELECT [Document_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](@UserID, @CheckBit, ISNULL(@IsActive, 1)))
GO
-- The documents of a folder with their property values, in the rows ReadDocInfoWithPropValues reads.
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity] @NodeID int, @TreeID tinyint, @IsActive bit
AS
    SELECT di.[Document_ID], di.[Document_Title], di.[Original_File_Name], di.[Output_File_Name], di.[File_Extension], di.[Document_Summary],
           di.[Document_Size_Bytes], di.[Date_Archived], di.[Date_Last_Downloaded], di.[User_ID_Creator], di.[User_ID_Last_Downloaded], di.[Document_Active],
           di.[Date_Last_Write_Time], di.[Display_File_Name], dvr.[Document_Version], dl.[Locking_User_ID], lu.[Display_Name],
           v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Operation].[Document_Group_Node_Document_Record] n
    JOIN [Document].[Document_Info] di ON di.[Document_ID] = n.[Document_ID]
    LEFT JOIN [Document].[Document_Version_Relationship] dvr ON dvr.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[Document_Lock] dl ON dl.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[User_Info] lu ON lu.[User_ID] = dl.[Locking_User_ID]
    LEFT JOIN [Document].[Document_Property_Record] r ON r.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE n.[Node_ID] = @NodeID AND (@IsActive IS NULL OR di.[Document_Active] = @IsActive)
    ORDER BY di.[Document_ID]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_List_ByNodeID_WithIndexes] @NodeID int, @UserID smallint, @CheckBit int, @TreeID tinyint, @IsActive bit
AS
    SELECT di.[Document_ID], di.[Document_Title], di.[Original_File_Name], di.[Output_File_Name], di.[File_Extension], di.[Document_Summary],
           di.[Document_Size_Bytes], di.[Date_Archived], di.[Date_Last_Downloaded], di.[User_ID_Creator], di.[User_ID_Last_Downloaded], di.[Document_Active],
           di.[Date_Last_Write_Time], di.[Display_File_Name], dvr.[Document_Version], dl.[Locking_User_ID], lu.[Display_Name],
           v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Operation].[Document_Group_Node_Document_Record] n
    JOIN [Document].[Document_Info] di ON di.[Document_ID] = n.[Document_ID]
    LEFT JOIN [Document].[Document_Version_Relationship] dvr ON dvr.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[Document_Lock] dl ON dl.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[User_Info] lu ON lu.[User_ID] = dl.[Locking_User_ID]
    LEFT JOIN [Document].[Document_Property_Record] r ON r.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE n.[Node_ID] = @NodeID
      AND di.[Document_ID] IN (SELECT [Document_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](@UserID, @CheckBit, ISNULL(@IsActive, 1)))
    ORDER BY di.[Document_ID]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_List_ByNodeID] @NodeID int, @UserID smallint, @CheckBit int, @TreeID tinyint
AS
    EXEC [DataAccess].[IO_Select_Document_Info_List_ByNodeID_WithIndexes] @NodeID, @UserID, @CheckBit, @TreeID, 1
GO
-- The documents of a folder and of every folder below it, in the rows ReadDocInfoWithPropValues reads.
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_List_ByNodeID_Recursively] @NodeID int, @UserID smallint, @CheckBit bigint, @IsActive bit
AS
    WITH [Tree] AS (
        SELECT [Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @NodeID
        UNION ALL
        SELECT c.[Node_ID] FROM [Operation].[Document_Group_Node] c JOIN [Tree] t ON c.[Parent_Node_ID] = t.[Node_ID])
    SELECT di.[Document_ID], di.[Document_Title], di.[Original_File_Name], di.[Output_File_Name], di.[File_Extension], di.[Document_Summary],
           di.[Document_Size_Bytes], di.[Date_Archived], di.[Date_Last_Downloaded], di.[User_ID_Creator], di.[User_ID_Last_Downloaded], di.[Document_Active],
           di.[Date_Last_Write_Time], di.[Display_File_Name], dvr.[Document_Version], dl.[Locking_User_ID], lu.[Display_Name],
           v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Document].[Document_Info] di
    LEFT JOIN [Document].[Document_Version_Relationship] dvr ON dvr.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[Document_Lock] dl ON dl.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[User_Info] lu ON lu.[User_ID] = dl.[Locking_User_ID]
    LEFT JOIN [Document].[Document_Property_Record] r ON r.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE di.[Document_ID] IN (SELECT n.[Document_ID] FROM [Operation].[Document_Group_Node_Document_Record] n JOIN [Tree] tr ON tr.[Node_ID] = n.[Node_ID])
      AND di.[Document_ID] IN (SELECT [Document_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](@UserID, @CheckBit, ISNULL(@IsActive, 1)))
    ORDER BY di.[Document_ID]
GO
-- The active documents the user may reach with @BitValue that hold a value whose name is like
-- @SearchValue, in the rows ReadDocInfoWithPropValues reads.
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Info_List_By_PropertyValueDisplayName] @SearchValue varchar(400), @UserID smallint, @BitValue bigint
AS
    SELECT di.[Document_ID], di.[Document_Title], di.[Original_File_Name], di.[Output_File_Name], di.[File_Extension], di.[Document_Summary],
           di.[Document_Size_Bytes], di.[Date_Archived], di.[Date_Last_Downloaded], di.[User_ID_Creator], di.[User_ID_Last_Downloaded], di.[Document_Active],
           di.[Date_Last_Write_Time], di.[Display_File_Name], dvr.[Document_Version], dl.[Locking_User_ID], lu.[Display_Name],
           v.[Property_Value_ID], v.[Property_Value_Display_Name], d.[Property_Value_Bit], d.[Property_Value_Int], d.[Property_Value_BigInt], d.[Property_Value_Double],
           d.[Property_Value_Decimal], d.[Property_Value_DateTime], t.[Property_Type_ID], t.[Property_Type_Category_ID], t.[Property_Type_Data_Type],
           t.[Property_Type_System_Name], t.[Property_Type_Display_Name], t.[Property_Type_Static]
    FROM [Document].[Document_Info] di
    LEFT JOIN [Document].[Document_Version_Relationship] dvr ON dvr.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[Document_Lock] dl ON dl.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Operation].[User_Info] lu ON lu.[User_ID] = dl.[Locking_User_ID]
    LEFT JOIN [Document].[Document_Property_Record] r ON r.[Document_ID] = di.[Document_ID]
    LEFT JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = r.[Property_Value_ID]
    LEFT JOIN [Document].[Document_Property_Type] t ON t.[Property_Type_ID] = v.[Property_Type_ID]
    LEFT JOIN [Document].[Document_Property_Value_Data_Type] d ON d.[Property_Value_ID] = v.[Property_Value_ID]
    WHERE di.[Document_ID] IN (SELECT pr.[Document_ID] FROM [Document].[Document_Property_Record] pr
                               JOIN [Document].[Document_Property_Value] pv ON pv.[Property_Value_ID] = pr.[Property_Value_ID]
                               WHERE pv.[Property_Value_Display_Name] LIKE @SearchValue)
      AND di.[Document_ID] IN (SELECT [Document_ID] FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](@UserID, @BitValue, 1))
    ORDER BY di.[Document_ID]
GO
-- Copies a document into a folder under a new id: its info, its values and, with @IsCopyData,
-- its content and preview. It takes the folder's permissions with @ReplaceSecurity, else keeps
-- its own. Returns the new id.
CREATE PROCEDURE [DataAccess].[IO_Copy_Document_To_Node] @DocumentID int, @NodeID int, @ReplaceSecurity bit, @IsCopyData bit
AS
    INSERT INTO [Document].[Document_Info] ([Document_Title], [Original_File_Name], [Output_File_Name], [File_Extension], [Document_Summary],
        [Document_Size_Bytes], [Date_Archived], [Date_Last_Downloaded], [User_ID_Creator], [User_ID_Last_Downloaded], [Document_Active],
        [Date_Last_Write_Time], [Display_File_Name])
    SELECT [Document_Title], [Original_File_Name], [Output_File_Name], [File_Extension], [Document_Summary],
        [Document_Size_Bytes], [Date_Archived], [Date_Last_Downloaded], [User_ID_Creator], [User_ID_Last_Downloaded], [Document_Active],
        [Date_Last_Write_Time], [Display_File_Name]
    FROM [Document].[Document_Info] WHERE [Document_ID] = @DocumentID
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    INSERT INTO [Document].[Document_Property_Record] ([Document_ID], [Property_Value_ID])
    SELECT @NewID, [Property_Value_ID] FROM [Document].[Document_Property_Record] WHERE [Document_ID] = @DocumentID
    IF @IsCopyData = 1
    BEGIN
        INSERT INTO [Document].[Document_Data] ([Document_ID], [Document_Data], [Document_Type])
        SELECT @NewID, [Document_Data], [Document_Type] FROM [Document].[Document_Data] WHERE [Document_ID] = @DocumentID
        INSERT INTO [Document].[Document_Preview] ([Document_ID], [Document_Preview_Data])
        SELECT @NewID, [Document_Preview_Data] FROM [Document].[Document_Preview] WHERE [Document_ID] = @DocumentID
    END
    INSERT INTO [Operation].[Document_Group_Node_Document_Record] ([Node_ID], [Document_ID]) VALUES (@NodeID, @NewID)
    IF @ReplaceSecurity = 1
        EXEC [DataAccess].[IO_Copy_Security_Access] @NodeID, 0, @NewID, 1, 1
    ELSE
        EXEC [DataAccess].[IO_Copy_Security_Access] @DocumentID, 1, @NewID, 1, 1
    RETURN @NewID
GO
-- Copies a folder, without its documents or folders, under @ParentNodeID. It takes the new
-- parent's permissions with @ReplaceSecurity, else keeps its own. Returns the new id.
CREATE PROCEDURE [DataAccess].[IO_Copy_Node_To_Node] @NodeID int, @ParentNodeID int, @ReplaceSecurity bit
AS
    INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order],
        [User_ID_Creator], [Node_Active], [Node_Static])
    SELECT n.[Node_System_Name], n.[Node_Display_Name], p.[Tree_ID], p.[Node_ID], p.[Node_Level] + 1, n.[Node_Order], n.[User_ID_Creator], n.[Node_Active], n.[Node_Static]
    FROM [Operation].[Document_Group_Node] n
    JOIN [Operation].[Document_Group_Node] p ON p.[Node_ID] = @ParentNodeID
    WHERE n.[Node_ID] = @NodeID
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    INSERT INTO [Operation].[Document_Group_Node_Icon] ([Node_ID], [Node_Icon_Data], [Default_Node_System_Name])
    SELECT @NewID, [Node_Icon_Data], [Default_Node_System_Name] FROM [Operation].[Document_Group_Node_Icon] WHERE [Node_ID] = @NodeID
    IF @ReplaceSecurity = 1
        EXEC [DataAccess].[IO_Copy_Security_Access] @ParentNodeID, 0, @NewID, 0, 1
    ELSE
        EXEC [DataAccess].[IO_Copy_Security_Access] @NodeID, 0, @NewID, 0, 1
    RETURN @NewID
GO
-- ---------------------------------------------------------------- document content, preview, lock, log, versions
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Data] @DocumentID int
AS
    SELECT CAST([Document_ID] AS int) AS [Document_ID], [Document_Data], [Document_Type] FROM [Document].[Document_Data] WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Data] @DocumentID int, @DocumentData varbinary(max), @DocumentType nvarchar(128)
AS
    INSERT INTO [Document].[Document_Data] ([Document_ID], [Document_Data], [Document_Type]) VALUES (@DocumentID, @DocumentData, @DocumentType)
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Data_FromDisk] @DocumentID int, @Data varbinary(max), @Extension nvarchar(128)
AS
    INSERT INTO [Document].[Document_Data] ([Document_ID], [Document_Data], [Document_Type]) VALUES (@DocumentID, @Data, @Extension)
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Data] @DocumentID int, @DocumentData varbinary(max)
AS
    UPDATE [Document].[Document_Data] SET [Document_Data] = @DocumentData WHERE [Document_ID] = @DocumentID
GO
-- Run once per chunk of the content (DA_Data_Engine.WriteVarBinaryToDB): the first chunk (@Offset 0, @Length NULL)
-- replaces the whole value, the later ones (@Offset NULL) append.
CREATE PROCEDURE [DataAccess].[IO_Save_Document_Data] @DocumentID int, @Data varbinary(max), @Offset bigint, @Length bigint
AS
    UPDATE [Document].[Document_Data] SET [Document_Data] .WRITE(@Data, @Offset, @Length) WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Data] @DocumentID int
AS
    DELETE FROM [Document].[Document_Data] WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Preview] @DocumentID int
AS
    SELECT [Document_ID], [Document_Preview_Data] FROM [Document].[Document_Preview] WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Preview_Data] @DocumentID int
AS
    SELECT [Document_Preview_Data] FROM [Document].[Document_Preview] WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Preview] @DocumentID int, @DocumentPreviewData varbinary(max)
AS
    INSERT INTO [Document].[Document_Preview] ([Document_ID], [Document_Preview_Data]) VALUES (@DocumentID, @DocumentPreviewData)
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Preview] @DocumentID int, @DocumentPreviewData varbinary(max)
AS
    UPDATE [Document].[Document_Preview] SET [Document_Preview_Data] = @DocumentPreviewData WHERE [Document_ID] = @DocumentID
GO
-- Run once per chunk, as IO_Save_Document_Data; the caller inserts no row first.
CREATE PROCEDURE [DataAccess].[IO_Save_Document_Preview] @DocumentID int, @Data varbinary(max), @Offset bigint, @Length bigint
AS
    IF NOT EXISTS (SELECT * FROM [Document].[Document_Preview] WHERE [Document_ID] = @DocumentID)
        INSERT INTO [Document].[Document_Preview] ([Document_ID], [Document_Preview_Data]) VALUES (@DocumentID, 0x)
    UPDATE [Document].[Document_Preview] SET [Document_Preview_Data] .WRITE(@Data, @Offset, @Length) WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Lock] @DocumentID int
AS
    SELECT [Document_ID], [Lock_Type], [Locking_User_ID], [Time_Start], [Time_Out_Second], [Time_Last_Activity] FROM [Operation].[Document_Lock] WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Lock] @DocumentID int, @LockType nvarchar(50), @LockingUserID smallint, @TimeStart datetime, @TimeOutSecond int, @TimeLastActivity datetime
AS
    INSERT INTO [Operation].[Document_Lock] ([Document_ID], [Lock_Type], [Locking_User_ID], [Time_Start], [Time_Out_Second], [Time_Last_Activity])
    VALUES (@DocumentID, @LockType, @LockingUserID, @TimeStart, @TimeOutSecond, @TimeLastActivity)
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Lock] @DocumentID int, @LockType nvarchar(50), @LockingUserID smallint, @TimeStart datetime, @TimeOutSecond int, @TimeLastActivity datetime
AS
    UPDATE [Operation].[Document_Lock]
    SET [Lock_Type] = @LockType, [Locking_User_ID] = @LockingUserID, [Time_Start] = @TimeStart, [Time_Out_Second] = @TimeOutSecond, [Time_Last_Activity] = @TimeLastActivity
    WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Document_Lock] @DocumentID int
AS
    DELETE FROM [Operation].[Document_Lock] WHERE [Document_ID] = @DocumentID
GO
-- Locks idle for longer than their time-out are released.
CREATE PROCEDURE [DataAccess].[IO_Check_File_Lock_TimeOut] @Now datetime
AS
    DELETE FROM [Operation].[Document_Lock] WHERE [Time_Out_Second] > 0 AND DATEADD(second, [Time_Out_Second], [Time_Last_Activity]) < @Now
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Log] @DocumentID int, @LogDateStart datetime, @LogDateEnd datetime, @LogUserID smallint
AS
    SELECT [Document_ID], [Operation_Type], [Log_Date], [Log_User_ID], [Log_User_Display_Name] FROM [Document].[Document_Log]
    WHERE [Document_ID] = @DocumentID AND (@LogDateStart IS NULL OR [Log_Date] >= @LogDateStart) AND (@LogDateEnd IS NULL OR [Log_Date] <= @LogDateEnd)
      AND (@LogUserID IS NULL OR [Log_User_ID] = @LogUserID)
    ORDER BY [Log_Date]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Log] @DocumentID int, @OperationType nvarchar(50), @LogDate datetime, @LogUserID int, @LogUserDisplayName nvarchar(500)
AS
    INSERT INTO [Document].[Document_Log] ([Document_ID], [Operation_Type], [Log_Date], [Log_User_ID], [Log_User_Display_Name])
    VALUES (@DocumentID, @OperationType, @LogDate, @LogUserID, @LogUserDisplayName)
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_User_Log]
    @UserID smallint, @LogDateTime datetime, @ObjectId int, @ObjectType varchar(50), @OperationType varchar(50), @ValueFrom varchar(255), @ValueTo varchar(255), @Details varchar(5000)
AS
    INSERT INTO [Operation].[User_Log] ([User_ID], [Log_DateTime], [Object_Id], [Object_Type], [Operation_Type], [Value_From], [Value_To], [OperationTypeEnumId], [ObjectTypeEnumId])
    VALUES (@UserID, @LogDateTime, @ObjectId, @ObjectType, @OperationType, LEFT(@ValueFrom, 255), LEFT(@ValueTo, 255),
        (SELECT [Id] FROM [Operation].[UserLogOperationTypeEnum] WHERE [Name] = @OperationType),
        (SELECT [Id] FROM [Operation].[UserLogObjectTypeEnum] WHERE [Name] = @ObjectType))
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    IF @Details IS NOT NULL
        INSERT INTO [Operation].[User_Log_Details] ([LogId], [Details]) VALUES (@NewID, @Details)
GO
CREATE PROCEDURE [DataAccess].[IO_Read_User_Log_Document_Last_Deleted_ByDocumentID] @DocumentID int
AS
    SELECT TOP 1 [User_ID], [Log_DateTime], [Object_Id] AS [Entity_ID], [Object_Type] AS [Entity_Type], [Operation_Type], [Value_From], [Value_To]
    FROM [Operation].[User_Log]
    WHERE [Object_Id] = @DocumentID AND [Object_Type] = 'DOCUMENT' AND [Operation_Type] = 'DELETED'
    ORDER BY [Log_DateTime] DESC
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Version_Relationship_ByID] @DocumentID int
AS
    SELECT [Document_ID], [Document_Version], [Parent_Document_ID], [Initial_Document_ID], [Document_Type] FROM [Document].[Document_Version_Relationship] WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Version_Relationship_List_ByID] @DocumentID int
AS
    SELECT v.[Document_ID], v.[Document_Version], v.[Parent_Document_ID], v.[Initial_Document_ID], v.[Document_Type]
    FROM [Document].[Document_Version_Relationship] v
    WHERE v.[Initial_Document_ID] = (SELECT [Initial_Document_ID] FROM [Document].[Document_Version_Relationship] WHERE [Document_ID] = @DocumentID)
    ORDER BY v.[Document_Version]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Version_Relationship_LatestVersion_ByID] @DocumentID int
AS
    SELECT TOP 1 v.[Document_ID], v.[Document_Version], v.[Parent_Document_ID], v.[Initial_Document_ID], v.[Document_Type]
    FROM [Document].[Document_Version_Relationship] v
    WHERE v.[Initial_Document_ID] = (SELECT [Initial_Document_ID] FROM [Document].[Document_Version_Relationship] WHERE [Document_ID] = @DocumentID)
    ORDER BY v.[Document_Version] DESC
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Document_Version_Relationship_ByVersion] @DocumentVersion smallint, @InitialDocumentID int, @DocumentType nvarchar(50)
AS
    SELECT [Document_ID], [Document_Version], [Parent_Document_ID], [Initial_Document_ID], [Document_Type] FROM [Document].[Document_Version_Relationship]
    WHERE [Document_Version] = @DocumentVersion AND [Initial_Document_ID] = @InitialDocumentID AND (@DocumentType IS NULL OR [Document_Type] = @DocumentType)
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Version_Relationship] @DocumentID int, @DocumentVersion smallint, @ParentDocumentID int, @InitialDocumentID int, @DocumentType nvarchar(50)
AS
    INSERT INTO [Document].[Document_Version_Relationship] ([Document_ID], [Document_Version], [Parent_Document_ID], [Initial_Document_ID], [Document_Type])
    VALUES (@DocumentID, @DocumentVersion, @ParentDocumentID, @InitialDocumentID, @DocumentType)
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Document_Version_Relationship_ByDocumentID]
    @DocumentID int, @NewDocumentID int, @DocumentVersion smallint, @ParentDocumentID int, @InitialDocumentID int, @DocumentType nvarchar(50)
AS
    UPDATE [Document].[Document_Version_Relationship]
    SET [Document_ID] = @NewDocumentID, [Document_Version] = @DocumentVersion, [Parent_Document_ID] = @ParentDocumentID, [Initial_Document_ID] = @InitialDocumentID,
        [Document_Type] = @DocumentType
    WHERE [Document_ID] = @DocumentID
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Version_Relationship_NextVersion] @NewDocumentID int, @NewDocumentType nvarchar(50), @IncrementAmount smallint, @InitalDocumentID int
AS
    DECLARE @Last smallint, @Parent int
    SELECT TOP 1 @Last = [Document_Version], @Parent = [Document_ID] FROM [Document].[Document_Version_Relationship]
    WHERE [Initial_Document_ID] = @InitalDocumentID ORDER BY [Document_Version] DESC
    INSERT INTO [Document].[Document_Version_Relationship] ([Document_ID], [Document_Version], [Parent_Document_ID], [Initial_Document_ID], [Document_Type])
    VALUES (@NewDocumentID, ISNULL(@Last, 0) + @IncrementAmount, ISNULL(@Parent, @InitalDocumentID), @InitalDocumentID, @NewDocumentType)
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Version_Relationship_SetVersion] @NewDocumentID int, @NewDocumentType nvarchar(50), @SetVersion nvarchar(10), @InitalDocumentID int
AS
    DECLARE @Parent int
    SELECT TOP 1 @Parent = [Document_ID] FROM [Document].[Document_Version_Relationship] WHERE [Initial_Document_ID] = @InitalDocumentID ORDER BY [Document_Version] DESC
    INSERT INTO [Document].[Document_Version_Relationship] ([Document_ID], [Document_Version], [Parent_Document_ID], [Initial_Document_ID], [Document_Type])
    VALUES (@NewDocumentID, CAST(@SetVersion AS smallint), ISNULL(@Parent, @InitalDocumentID), @InitalDocumentID, @NewDocumentType)
GO
-- ---------------------------------------------------------------- security access
CREATE PROCEDURE [DataAccess].[IO_Select_Security_Access_List] @ObjectID int, @ObjectType tinyint
AS
    SELECT [Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask]
    FROM [Operation].[Security_Access] WHERE [Object_ID] = @ObjectID AND [Object_Type] = @ObjectType
GO
CREATE PROCEDURE [DataAccess].[IO_Save_Security_Access] @ObjectID int, @ObjectType tinyint, @EntityID int, @EntityType tinyint, @BitAccessMask bigint, @BitIsSetAccessMask bigint
AS
    UPDATE [Operation].[Security_Access] SET [Bit_Access_Mask] = @BitAccessMask, [Bit_Is_Set_Access_Mask] = @BitIsSetAccessMask
    WHERE [Object_ID] = @ObjectID AND [Object_Type] = @ObjectType AND [Entity_ID] = @EntityID AND [Entity_Type] = @EntityType
    IF @@ROWCOUNT = 0
        INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
        VALUES (@ObjectID, @ObjectType, @EntityID, @EntityType, @BitAccessMask, @BitIsSetAccessMask)
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Security_Access] @ObjectID int, @ObjectType tinyint, @EntityID int, @EntityType tinyint
AS
    DELETE FROM [Operation].[Security_Access] WHERE [Object_ID] = @ObjectID AND [Object_Type] = @ObjectType AND [Entity_ID] = @EntityID AND [Entity_Type] = @EntityType
GO
CREATE PROCEDURE [DataAccess].[IO_DeleteAllSecurityAccessForObject] @ObjectID int, @ObjectType tinyint
AS
    DELETE FROM [Operation].[Security_Access] WHERE [Object_ID] = @ObjectID AND [Object_Type] = @ObjectType
GO
CREATE PROCEDURE [DataAccess].[IO_Copy_Security_Access] @CopyFromObjectID bigint, @CopyFromObjectType int, @CopyToObjectID bigint, @CopyToObjectType int, @Replace bit
AS
    IF @Replace = 1
        DELETE FROM [Operation].[Security_Access] WHERE [Object_ID] = @CopyToObjectID AND [Object_Type] = @CopyToObjectType
    INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
    SELECT @CopyToObjectID, @CopyToObjectType, s.[Entity_ID], s.[Entity_Type], s.[Bit_Access_Mask], s.[Bit_Is_Set_Access_Mask]
    FROM [Operation].[Security_Access] s
    WHERE s.[Object_ID] = @CopyFromObjectID AND s.[Object_Type] = @CopyFromObjectType
      AND NOT EXISTS (SELECT 1 FROM [Operation].[Security_Access] t WHERE t.[Object_ID] = @CopyToObjectID AND t.[Object_Type] = @CopyToObjectType
                      AND t.[Entity_ID] = s.[Entity_ID] AND t.[Entity_Type] = s.[Entity_Type])
GO
-- Whether the user (through itself, its groups, ownership or everyone) has @CheckBit on the object.
CREATE PROCEDURE [DataAccess].[IO_Read_Effective_Permission] @CheckBit bigint, @ObjectID int, @ObjectType tinyint, @UserID bigint
AS
    SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM [Operation].[Security_Access] sa
        JOIN [DataAccess].[IO_Fn_Security_Select_User_Entities](@UserID) e ON e.[Entity_Type] = sa.[Entity_Type] AND e.[Entity_ID] = sa.[Entity_ID]
        WHERE sa.[Object_ID] = @ObjectID AND sa.[Object_Type] = @ObjectType AND (sa.[Bit_Access_Mask] & @CheckBit) <> 0) THEN 1 ELSE 0 END AS bit) AS [Has_Access]
GO
CREATE PROCEDURE [DataAccess].[IO_Read_Effective_Permission_ByGroupID] @CheckBit bigint, @ObjectID int, @ObjectType tinyint, @GroupID bigint
AS
    SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM [Operation].[Security_Access] sa
        WHERE sa.[Object_ID] = @ObjectID AND sa.[Object_Type] = @ObjectType AND (sa.[Bit_Access_Mask] & @CheckBit) <> 0
          AND ((sa.[Entity_Type] = 2 AND sa.[Entity_ID] = @GroupID) OR sa.[Entity_Type] = 3)) THEN 1 ELSE 0 END AS bit) AS [Has_Access]
GO
-- The permissions of an object's parent: the folder above a folder, the folders holding a document.
CREATE PROCEDURE [DataAccess].[IO_Select_Security_Access_Parent_List] @ObjectID int, @ObjectType tinyint
AS
    SELECT sa.[Object_ID], sa.[Object_Type], sa.[Entity_ID], sa.[Entity_Type], sa.[Bit_Access_Mask], sa.[Bit_Is_Set_Access_Mask]
    FROM [Operation].[Security_Access] sa
    WHERE sa.[Object_Type] = 0
      AND ((@ObjectType = 0 AND sa.[Object_ID] IN (SELECT [Parent_Node_ID] FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @ObjectID))
        OR (@ObjectType = 1 AND sa.[Object_ID] IN (SELECT [Node_ID] FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Document_ID] = @ObjectID)))
GO
-- The parent of an object named by its type's system name (NODE, DOCUMENT).
CREATE PROCEDURE [DataAccess].[IO_Read_Security_Access_ParentID_ByObject] @ObjectID int, @ObjectType varchar(50)
AS
    IF @ObjectType = 'NODE'
        SELECT ISNULL([Parent_Node_ID], -1) AS [Ref_Parent_Object_ID] FROM [Operation].[Document_Group_Node] WHERE [Node_ID] = @ObjectID
    ELSE IF @ObjectType = 'DOCUMENT'
        SELECT TOP 1 [Node_ID] AS [Ref_Parent_Object_ID] FROM [Operation].[Document_Group_Node_Document_Record] WHERE [Document_ID] = @ObjectID ORDER BY [Node_ID]
GO
-- 1 when the user may reach the document with @CheckBit, else 0.
CREATE PROCEDURE [DataAccess].[IO_Select_Security_My_Access_Multi_Document_WithActiveCheck_ByDocumentID] @UserID int, @CheckBit bigint, @DocumentID int, @IsActive tinyint
AS
    SELECT CASE WHEN EXISTS (SELECT 1 FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](@UserID, @CheckBit, @IsActive) a
                             WHERE a.[Document_ID] = @DocumentID) THEN 1 ELSE 0 END
GO
-- A security rule; @ObjectType names the object type (Security_Access_Object_Type). The table
-- keeps no access level.
CREATE PROCEDURE [DataAccess].[IO_Insert_Security_Rule]
    @AccessLevel varchar(50), @Active bit, @BitAccessMask bigint, @EntityType tinyint, @HasAccess bit, @ObjectType varchar(50), @PriorityOrder int
AS
    INSERT INTO [Operation].[Security_Rule] ([Bit_Access_Mask], [Entity_Type], [Has_Access], [Priority_Order], [Object_Type], [Active])
    SELECT @BitAccessMask, @EntityType, @HasAccess, @PriorityOrder, ot.[Object_Type_ID], @Active
    FROM [Operation].[Security_Access_Object_Type] ot
    WHERE ot.[Object_Type_System_Name] = @ObjectType OR ot.[Object_Type_Display_Name] = @ObjectType
GO
-- ---------------------------------------------------------------- security of the objects below a folder
-- Each works on the objects of IO_Fn_Security_Select_Objects_Under_Node and returns how many
-- it changed as Items_Changed.
-- The folder's own permissions are copied to the objects; @Replace drops theirs first.
CREATE PROCEDURE [DataAccess].[IO_Copy_Security_Access_ToObjects_WithParentNodeID]
    @NodeID int, @Replace bit, @Recursive bit, @ObjectTypeFilter smallint, @UserID smallint, @CheckBit bigint
AS
    DECLARE @Items int
    CREATE TABLE #Objects ([Object_ID] int NOT NULL, [Object_Type] tinyint NOT NULL)
    INSERT INTO #Objects ([Object_ID], [Object_Type])
    SELECT [Object_ID], [Object_Type] FROM [DataAccess].[IO_Fn_Security_Select_Objects_Under_Node](@NodeID, @Recursive, @ObjectTypeFilter, @UserID, @CheckBit)
    SET @Items = @@ROWCOUNT
    IF @Replace = 1
        DELETE sa FROM [Operation].[Security_Access] sa
        JOIN #Objects o ON o.[Object_ID] = sa.[Object_ID] AND o.[Object_Type] = sa.[Object_Type]
    INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
    SELECT o.[Object_ID], o.[Object_Type], s.[Entity_ID], s.[Entity_Type], s.[Bit_Access_Mask], s.[Bit_Is_Set_Access_Mask]
    FROM #Objects o
    JOIN [Operation].[Security_Access] s ON s.[Object_ID] = @NodeID AND s.[Object_Type] = 0
    WHERE NOT EXISTS (SELECT 1 FROM [Operation].[Security_Access] t WHERE t.[Object_ID] = o.[Object_ID] AND t.[Object_Type] = o.[Object_Type]
                      AND t.[Entity_ID] = s.[Entity_ID] AND t.[Entity_Type] = s.[Entity_Type])
    SELECT @Items AS [Items_Changed]
GO
-- The entity's permission on each object is set to the given masks.
CREATE PROCEDURE [DataAccess].[IO_Save_Security_Access_ToObjects_WithParentNodeID]
    @NodeID int, @Recursive bit, @ObjectTypeFilter smallint, @UserID smallint, @CheckBit bigint,
    @EntityID int, @EntityType tinyint, @BitAccessMask bigint, @BitIsSetAccessMask bigint
AS
    DECLARE @Items int
    CREATE TABLE #Objects ([Object_ID] int NOT NULL, [Object_Type] tinyint NOT NULL)
    INSERT INTO #Objects ([Object_ID], [Object_Type])
    SELECT [Object_ID], [Object_Type] FROM [DataAccess].[IO_Fn_Security_Select_Objects_Under_Node](@NodeID, @Recursive, @ObjectTypeFilter, @UserID, @CheckBit)
    SET @Items = @@ROWCOUNT
    UPDATE sa SET [Bit_Access_Mask] = @BitAccessMask, [Bit_Is_Set_Access_Mask] = @BitIsSetAccessMask
    FROM [Operation].[Security_Access] sa
    JOIN #Objects o ON o.[Object_ID] = sa.[Object_ID] AND o.[Object_Type] = sa.[Object_Type]
    WHERE sa.[Entity_ID] = @EntityID AND sa.[Entity_Type] = @EntityType
    INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
    SELECT o.[Object_ID], o.[Object_Type], @EntityID, @EntityType, @BitAccessMask, @BitIsSetAccessMask
    FROM #Objects o
    WHERE NOT EXISTS (SELECT 1 FROM [Operation].[Security_Access] t WHERE t.[Object_ID] = o.[Object_ID] AND t.[Object_Type] = o.[Object_Type]
                      AND t.[Entity_ID] = @EntityID AND t.[Entity_Type] = @EntityType)
    SELECT @Items AS [Items_Changed]
GO
-- The entity is given the masks on each object that has no permission for it yet.
CREATE PROCEDURE [DataAccess].[IO_Insert_Security_Access_ToObjects_WithParentNodeID]
    @NodeID int, @Recursive bit, @ObjectTypeFilter smallint, @UserID smallint, @CheckBit bigint,
    @EntityID int, @EntityType tinyint, @BitAccessMask bigint, @BitIsSetAccessMask bigint
AS
    DECLARE @Items int
    INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
    SELECT o.[Object_ID], o.[Object_Type], @EntityID, @EntityType, @BitAccessMask, @BitIsSetAccessMask
    FROM [DataAccess].[IO_Fn_Security_Select_Objects_Under_Node](@NodeID, @Recursive, @ObjectTypeFilter, @UserID, @CheckBit) o
    WHERE NOT EXISTS (SELECT 1 FROM [Operation].[Security_Access] t WHERE t.[Object_ID] = o.[Object_ID] AND t.[Object_Type] = o.[Object_Type]
                      AND t.[Entity_ID] = @EntityID AND t.[Entity_Type] = @EntityType)
    SET @Items = @@ROWCOUNT
    SELECT @Items AS [Items_Changed]
GO
-- The entity's permission is removed from each object.
CREATE PROCEDURE [DataAccess].[IO_Delete_Security_Access_FromObjects_WithParentNodeID]
    @NodeID int, @Recursive bit, @ObjectTypeFilter smallint, @UserID smallint, @CheckBit bigint,
    @EntityID int, @EntityType tinyint, @BitAccessMask bigint, @BitIsSetAccessMask bigint
AS
    DECLARE @Items int
    CREATE TABLE #Objects ([Object_ID] int NOT NULL, [Object_Type] tinyint NOT NULL)
    INSERT INTO #Objects ([Object_ID], [Object_Type])
    SELECT [Object_ID], [Object_Type] FROM [DataAccess].[IO_Fn_Security_Select_Objects_Under_Node](@NodeID, @Recursive, @ObjectTypeFilter, @UserID, @CheckBit)
    DELETE sa FROM [Operation].[Security_Access] sa
    JOIN #Objects o ON o.[Object_ID] = sa.[Object_ID] AND o.[Object_Type] = sa.[Object_Type]
    WHERE sa.[Entity_ID] = @EntityID AND sa.[Entity_Type] = @EntityType
    SET @Items = @@ROWCOUNT
    SELECT @Items AS [Items_Changed]
GO
-- The bits of @BitAccessMask of the entity's permission on each object become allowed (@Value
-- YES), denied (NO) or unset (NOT_SET).
CREATE PROCEDURE [DataAccess].[IO_Save_Bit_Change_ToObjects_WithParentNodeID]
    @NodeID int, @Recursive bit, @ObjectTypeFilter smallint, @UserID smallint, @CheckBit bigint,
    @EntityID int, @EntityType tinyint, @BitAccessMask bigint, @BitIsSetAccessMask bigint, @Value varchar(20)
AS
    DECLARE @Items int
    CREATE TABLE #Objects ([Object_ID] int NOT NULL, [Object_Type] tinyint NOT NULL)
    INSERT INTO #Objects ([Object_ID], [Object_Type])
    SELECT [Object_ID], [Object_Type] FROM [DataAccess].[IO_Fn_Security_Select_Objects_Under_Node](@NodeID, @Recursive, @ObjectTypeFilter, @UserID, @CheckBit)
    SET @Items = @@ROWCOUNT
    UPDATE sa
    SET [Bit_Access_Mask] = CASE WHEN @Value = 'YES' THEN sa.[Bit_Access_Mask] | @BitAccessMask ELSE sa.[Bit_Access_Mask] & ~@BitAccessMask END,
        [Bit_Is_Set_Access_Mask] = CASE WHEN @Value = 'NOT_SET' THEN sa.[Bit_Is_Set_Access_Mask] & ~@BitIsSetAccessMask ELSE sa.[Bit_Is_Set_Access_Mask] | @BitIsSetAccessMask END
    FROM [Operation].[Security_Access] sa
    JOIN #Objects o ON o.[Object_ID] = sa.[Object_ID] AND o.[Object_Type] = sa.[Object_Type]
    WHERE sa.[Entity_ID] = @EntityID AND sa.[Entity_Type] = @EntityType
    IF @Value <> 'NOT_SET'
        INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
        SELECT o.[Object_ID], o.[Object_Type], @EntityID, @EntityType, CASE WHEN @Value = 'YES' THEN @BitAccessMask ELSE 0 END, @BitIsSetAccessMask
        FROM #Objects o
        WHERE NOT EXISTS (SELECT 1 FROM [Operation].[Security_Access] t WHERE t.[Object_ID] = o.[Object_ID] AND t.[Object_Type] = o.[Object_Type]
                          AND t.[Entity_ID] = @EntityID AND t.[Entity_Type] = @EntityType)
    SELECT @Items AS [Items_Changed]
GO
-- ---------------------------------------------------------------- the .netTiers commands that 011 always runs as procedures
CREATE PROCEDURE [DataAccess].[IO_Custom_Cache_Audit_Document_Property_Value_GetLastIdByTypeId] @TypeID int
AS
    SELECT ISNULL(MAX([Id]), 0) AS [LastId] FROM [Operation].[Cache_Audit_Document_Property_Value] WHERE [PropertyTypeId] = @TypeID
GO
CREATE PROCEDURE [DataAccess].[IO_Custom_Cache_Audit_Document_Property_Value_GetNewIdsByLastIdAndTypeId] @TypeID int, @LastId bigint
AS
    SELECT [Id], [PropertyTypeId], [ValueId], [Operation] FROM [Operation].[Cache_Audit_Document_Property_Value]
    WHERE [PropertyTypeId] = @TypeID AND [Id] > @LastId ORDER BY [Id]
GO
-- The values changed since @LastId, as they now stand (a deleted value has no row).
CREATE PROCEDURE [DataAccess].[IO_Custom_Cache_Audit_Document_Property_Value_GetCacheIndexValueListByTypeIdAndLastId] @TypeID int, @LastId bigint
AS
    SELECT a.[Id], a.[ValueId], a.[Operation], v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID]
    FROM [Operation].[Cache_Audit_Document_Property_Value] a
    LEFT JOIN [Document].[Document_Property_Value] v ON v.[Property_Value_ID] = a.[ValueId]
    WHERE a.[PropertyTypeId] = @TypeID AND a.[Id] > @LastId ORDER BY a.[Id]
GO
CREATE PROCEDURE [DataAccess].[IO_Custom_Document_Property_Value_GetCacheIndexValue_ByTypeID] @TypeID int
AS
    SELECT v.[Property_Value_ID], v.[Property_Value_Display_Name], v.[Property_Type_ID]
    FROM [Document].[Document_Property_Value] v WHERE v.[Property_Type_ID] = @TypeID ORDER BY v.[Property_Value_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Custom_Document_Property_Type_Detail_Record_DeleteByTypeID] @TypeID int
AS
    DELETE FROM [Document].[Document_Property_Type_Detail_Record]
    WHERE [Property_Value_ID] IN (SELECT [Property_Value_ID] FROM [Document].[Document_Property_Value] WHERE [Property_Type_ID] = @TypeID)
GO
-- The relationship groups of the chain that hold @ValueId of @TypeId and have @NumOfItems values,
-- one row per value, grouped by GroupId.
CREATE PROCEDURE [DataAccess].[IO_Custom_Document_Property_Type_RelationshipXDocument_Property_Value_GetExistingRelationships]
    @TypeId int, @ValueId bigint, @PropertyTypeRelationshipID int, @NumOfItems int
AS
    SELECT x.[Id], x.[PropertyTypeRelationshipID], x.[GroupId], x.[ValueId], x.[TypeId]
    FROM [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] x
    WHERE x.[GroupId] IN (SELECT g.[GroupId] FROM [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] g
                          WHERE g.[TypeId] = @TypeId AND g.[ValueId] = @ValueId AND g.[PropertyTypeRelationshipID] = @PropertyTypeRelationshipID)
      AND (SELECT COUNT(*) FROM [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] c WHERE c.[GroupId] = x.[GroupId]) = @NumOfItems
    ORDER BY x.[GroupId], x.[Id]
GO
-- The workflow's last processed time as it stood (no row when it had none), which then becomes
-- @NewProcessedTime when that is later; a time left null (a workflow run once only) stays null.
CREATE PROCEDURE [DataAccess].[IO_Custom_WorkflowLastProcesed_GetLastProcessedAndUpdateToNewProcessedDateTime] @WorkflowId smallint, @NewProcessedTime datetime
AS
    SELECT [LastProcessed] FROM [Operation].[WorkflowLastProcesed] WHERE [WorkflowId] = @WorkflowId
    IF @@ROWCOUNT = 0
        INSERT INTO [Operation].[WorkflowLastProcesed] ([WorkflowId], [LastProcessed]) VALUES (@WorkflowId, @NewProcessedTime)
    ELSE
        UPDATE [Operation].[WorkflowLastProcesed] SET [LastProcessed] = @NewProcessedTime
        WHERE [WorkflowId] = @WorkflowId AND [LastProcessed] < @NewProcessedTime
GO
-- User_View_Access_To_Document_Info holds, for each user, the documents it may view.
CREATE PROCEDURE [DataAccess].[IO_Custom_User_View_Access_To_Document_Info_Update_All_ByUserID] @UserID int
AS
    DELETE FROM [Operation].[User_View_Access_To_Document_Info] WHERE [User_ID] = @UserID
    INSERT INTO [Operation].[User_View_Access_To_Document_Info] ([Document_ID], [User_ID])
    SELECT [Document_ID], @UserID FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](@UserID, 1, 1)
GO
CREATE PROCEDURE [DataAccess].[IO_Custom_User_View_Access_To_Document_Info_Update_All_ByGroupID] @GroupID smallint
AS
    DECLARE @UserID int
    SELECT @UserID = MIN([User_ID]) FROM [Operation].[User_Group_Record] WHERE [Group_ID] = @GroupID
    WHILE @UserID IS NOT NULL
    BEGIN
        EXEC [DataAccess].[IO_Custom_User_View_Access_To_Document_Info_Update_All_ByUserID] @UserID
        SELECT @UserID = MIN([User_ID]) FROM [Operation].[User_Group_Record] WHERE [Group_ID] = @GroupID AND [User_ID] > @UserID
    END
GO
CREATE PROCEDURE [DataAccess].[IO_Update_User_View_Access_To_Document_Info_ByUserID] @UserID smallint
AS
    EXEC [DataAccess].[IO_Custom_User_View_Access_To_Document_Info_Update_All_ByUserID] @UserID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_User_View_Access_To_Document_Info_ByDocumentID] @DocumentID int
AS
    DELETE FROM [Operation].[User_View_Access_To_Document_Info] WHERE [Document_ID] = @DocumentID
    INSERT INTO [Operation].[User_View_Access_To_Document_Info] ([Document_ID], [User_ID])
    SELECT @DocumentID, u.[User_ID] FROM [Operation].[User_Info] u
    WHERE EXISTS (SELECT 1 FROM [DataAccess].[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](u.[User_ID], 1, 1) a WHERE a.[Document_ID] = @DocumentID)
GO
CREATE PROCEDURE [DataAccess].[IO_Update_User_View_Access_To_Document_Info_ByPropertyValueId] @ValueId int
AS
    DECLARE @DocumentID int
    SELECT @DocumentID = MIN([Document_ID]) FROM [Document].[Document_Property_Record] WHERE [Property_Value_ID] = @ValueId
    WHILE @DocumentID IS NOT NULL
    BEGIN
        EXEC [DataAccess].[IO_Update_User_View_Access_To_Document_Info_ByDocumentID] @DocumentID
        SELECT @DocumentID = MIN([Document_ID]) FROM [Document].[Document_Property_Record] WHERE [Property_Value_ID] = @ValueId AND [Document_ID] > @DocumentID
    END
GO
-- @ValueXml lists the values as <Ids><Id>n</Id>...</Ids>.
CREATE PROCEDURE [DataAccess].[IO_Update_User_View_Access_To_Document_Info_ByPropertyValueIds] @ValueXml xml
AS
    DECLARE @Ids nvarchar(max), @DocumentID int
    SET @Ids = CAST(@ValueXml AS nvarchar(max))
    CREATE TABLE #Documents ([Document_ID] int NOT NULL)
    INSERT INTO #Documents ([Document_ID])
    SELECT DISTINCT [Document_ID] FROM [Document].[Document_Property_Record]
    WHERE CHARINDEX(N'<Id>' + CAST([Property_Value_ID] AS nvarchar(20)) + N'</Id>', @Ids) > 0
    SELECT @DocumentID = MIN([Document_ID]) FROM #Documents
    WHILE @DocumentID IS NOT NULL
    BEGIN
        EXEC [DataAccess].[IO_Update_User_View_Access_To_Document_Info_ByDocumentID] @DocumentID
        SELECT @DocumentID = MIN([Document_ID]) FROM #Documents WHERE [Document_ID] > @DocumentID
    END
GO
-- ---------------------------------------------------------------- saved searches, legacy ids, system objects
CREATE PROCEDURE [DataAccess].[IO_Select_Search_ByID] @SearchID int
AS
    SELECT [Search_ID], [User_ID_Creator], [Search_Display_Name], [Search_Summary], [Search_Data_XML_Text], [Search_Columns_XML_Text], [Search_Sort_Column_Id], [Search_Sort_Order]
    FROM [Operation].[Search] WHERE [Search_ID] = @SearchID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Search_List]
AS
    SELECT [Search_ID], [User_ID_Creator], [Search_Display_Name], [Search_Summary], [Search_Data_XML_Text], [Search_Columns_XML_Text], [Search_Sort_Column_Id], [Search_Sort_Order]
    FROM [Operation].[Search] ORDER BY [Search_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Select_Search_List_ByUserID] @UserID smallint
AS
    SELECT [Search_ID], [User_ID_Creator], [Search_Display_Name], [Search_Summary], [Search_Data_XML_Text], [Search_Columns_XML_Text], [Search_Sort_Column_Id], [Search_Sort_Order]
    FROM [Operation].[Search] WHERE [User_ID_Creator] = @UserID ORDER BY [Search_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Search]
    @SearchDisplayName varchar(400), @SearchSummary varchar(2000), @SearchDataXMLText varchar(8000), @SearchColumnsXMLText varchar(8000), @UserIDCreator int,
    @SearchSortColumnID int, @SearchSortOrder int
AS
    INSERT INTO [Operation].[Search] ([User_ID_Creator], [Search_Display_Name], [Search_Summary], [Search_Data_XML_Text], [Search_Columns_XML_Text],
        [Search_Sort_Column_Id], [Search_Sort_Order], [IsShared], [IsMenuButton], [IsFavourite], [Ordering], [CreatedOn])
    VALUES (@UserIDCreator, @SearchDisplayName, @SearchSummary, @SearchDataXMLText, @SearchColumnsXMLText, @SearchSortColumnID, @SearchSortOrder, 0, 0, 0, 0, GETDATE())
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_Search]
    @SearchDisplayName varchar(400), @SearchSummary varchar(2000), @SearchDataXMLText varchar(8000), @SearchColumnsXMLText varchar(8000), @UserIDCreator int,
    @SearchID int, @SearchSortColumnID int, @SearchSortOrder int
AS
    UPDATE [Operation].[Search]
    SET [User_ID_Creator] = @UserIDCreator, [Search_Display_Name] = @SearchDisplayName, [Search_Summary] = @SearchSummary, [Search_Data_XML_Text] = @SearchDataXMLText,
        [Search_Columns_XML_Text] = @SearchColumnsXMLText, [Search_Sort_Column_Id] = @SearchSortColumnID, [Search_Sort_Order] = @SearchSortOrder
    WHERE [Search_ID] = @SearchID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_Search] @SearchID int
AS
    DELETE FROM [Operation].[Security_Access] WHERE [Object_Type] = 2 AND [Object_ID] = @SearchID
    DELETE FROM [Operation].[Search] WHERE [Search_ID] = @SearchID
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_Document_Info_Legacy_Record] @DocumentID int, @LegacyID bigint, @LegacyTypeID int
AS
    INSERT INTO [Document].[Document_Info_Legacy_Record] ([Document_ID], [Legacy_ID], [Legacy_Type_ID]) VALUES (@DocumentID, @LegacyID, @LegacyTypeID)
GO
CREATE PROCEDURE [DataAccess].[IO_Select_System_Object_Type_ByID] @TypeID int
AS
    SELECT [Object_Type_ID], [Object_Type_System_Name], [Object_Type_Display_Name], [Object_Type_GUID] FROM [Operation].[System_Object_Type] WHERE [Object_Type_ID] = @TypeID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_System_Object_Type_BySystemName] @TypeSystemName nvarchar(255)
AS
    SELECT [Object_Type_ID], [Object_Type_System_Name], [Object_Type_Display_Name], [Object_Type_GUID] FROM [Operation].[System_Object_Type] WHERE [Object_Type_System_Name] = @TypeSystemName
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_System_Object_Type] @TypeSystemName nvarchar(255), @TypeDisplayName nvarchar(255)
AS
    INSERT INTO [Operation].[System_Object_Type] ([Object_Type_System_Name], [Object_Type_Display_Name]) VALUES (@TypeSystemName, @TypeDisplayName)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_System_Object_Type] @TypeID int, @TypeSystemName nvarchar(255), @TypeDisplayName nvarchar(255)
AS
    UPDATE [Operation].[System_Object_Type] SET [Object_Type_System_Name] = @TypeSystemName, [Object_Type_Display_Name] = @TypeDisplayName WHERE [Object_Type_ID] = @TypeID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_System_Object_Type] @TypeID int
AS
    DELETE FROM [Operation].[System_Object] WHERE [Object_Type_ID] = @TypeID
    DELETE FROM [Operation].[System_Object_Type] WHERE [Object_Type_ID] = @TypeID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_System_Object_ByID] @ObjectID int
AS
    SELECT [Object_ID], [Object_Type_ID], [Object_System_Name], [Object_Display_Name], [Object_Description], [Object_Operation], [Access_Mask], [Object_GUID]
    FROM [Operation].[System_Object] WHERE [Object_ID] = @ObjectID
GO
CREATE PROCEDURE [DataAccess].[IO_Select_System_Object_BySystemName] @ObjectTypeID int, @ObjectSystemName nvarchar(255)
AS
    SELECT [Object_ID], [Object_Type_ID], [Object_System_Name], [Object_Display_Name], [Object_Description], [Object_Operation], [Access_Mask], [Object_GUID]
    FROM [Operation].[System_Object] WHERE [Object_Type_ID] = @ObjectTypeID AND [Object_System_Name] = @ObjectSystemName
GO
CREATE PROCEDURE [DataAccess].[IO_Select_System_Object_List_ByObjectTypeID] @ObjectTypeID int
AS
    SELECT [Object_ID], [Object_Type_ID], [Object_System_Name], [Object_Display_Name], [Object_Description], [Object_Operation], [Access_Mask], [Object_GUID]
    FROM [Operation].[System_Object] WHERE [Object_Type_ID] = @ObjectTypeID ORDER BY [Object_Display_Name]
GO
CREATE PROCEDURE [DataAccess].[IO_Insert_System_Object]
    @ObjectTypeID int, @ObjectSystemName nvarchar(255), @ObjectDisplayName nvarchar(255), @ObjectDescription nvarchar(2000), @ObjectOperation nvarchar(max), @AccessMask bigint
AS
    INSERT INTO [Operation].[System_Object] ([Object_Type_ID], [Object_System_Name], [Object_Display_Name], [Object_Description], [Object_Operation], [Access_Mask])
    VALUES (@ObjectTypeID, @ObjectSystemName, @ObjectDisplayName, @ObjectDescription, @ObjectOperation, @AccessMask)
    DECLARE @NewID int
    SET @NewID = CAST(SCOPE_IDENTITY() AS int)
    SELECT @NewID
    RETURN @NewID
GO
CREATE PROCEDURE [DataAccess].[IO_Update_System_Object]
    @ObjectID int, @ObjectSystemName nvarchar(255), @ObjectDisplayName nvarchar(255), @ObjectDescription nvarchar(2000), @ObjectOperation nvarchar(max), @AccessMask bigint
AS
    UPDATE [Operation].[System_Object]
    SET [Object_System_Name] = @ObjectSystemName, [Object_Display_Name] = @ObjectDisplayName, [Object_Description] = @ObjectDescription,
        [Object_Operation] = @ObjectOperation, [Access_Mask] = @AccessMask
    WHERE [Object_ID] = @ObjectID
GO
CREATE PROCEDURE [DataAccess].[IO_Delete_System_Object] @ObjectID int
AS
    DELETE FROM [Operation].[System_Object] WHERE [Object_ID] = @ObjectID
GO
