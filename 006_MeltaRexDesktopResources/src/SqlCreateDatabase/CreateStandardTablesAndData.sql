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
    CONSTRAINT [PK_Document_Group_Node] PRIMARY KEY ([Node_ID], [User_Group_ID], [Is_User])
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
    CONSTRAINT [PK_Document_Group_Node_Icon] PRIMARY KEY ([Node_ID], [User_Group_ID], [Is_User])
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
FROM (SELECT N'Document_ID' AS [SystemName], N'Document ID' AS [DisplayName], N'INT' AS [DataType], 1 AS [Ordering]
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
GO
-- Groups, the built-in office user and its membership.
INSERT INTO [Operation].[User_Group] ([Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active]) VALUES (N'Administrators', N'Administrators', N'Administrators of the database', 1)
INSERT INTO [Operation].[User_Group] ([Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active]) VALUES (N'Users', N'Users', N'Users of the database', 1)
INSERT INTO [Operation].[User_Group] ([Group_System_Name], [Group_Display_Name], [Group_Description], [Group_Active]) VALUES (N'Guests', N'Guests', N'Guests of the database', 1)
GO
-- User 1 is the office account (UserInfoList.office); its password is the one that enum records.
INSERT INTO [Operation].[User_Info] ([User_Login_Name], [User_Password], [First_Name], [Middle_Name], [Last_Name], [Display_Name], [Title], [Gender], [DOB], [User_Active], [Login_Time], [Is_Password_Encrypted], [EmailAddress], [ActiveDirectoryLogonName], [Salt])
VALUES (N'office', N'TXBHqJjZaU7qqsOW2xeOPvpY', N'office', N'', N'', N'office', N'', N'', '19000101', 1, NULL, 1, NULL, NULL, NULL)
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
-- The folder tree: tree 1 "Folder Structure"; node 1 Public Documents, node 2 the root of the
-- users' folders, node 3 the root of the groups' folders; then the office user's folders and
-- each group's folders, made as BLUserManager makes them for a new user or group.
INSERT INTO [Operation].[Document_Group_Tree] ([Tree_System_Name], [Tree_Display_Name]) VALUES (N'Folder Structure', N'Folder Structure')
DECLARE @OfficeID smallint
SELECT @OfficeID = [User_ID] FROM [Operation].[User_Info] WHERE [User_Login_Name] = N'office'
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'Public Documents', N'Public Documents', 1, NULL, 1, 1, @OfficeID, 1, 1)
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'Root User Documents', N'User Documents', 1, NULL, 1, 2, @OfficeID, 1, 1)
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'Root Group Documents', N'Group Documents', 1, NULL, 1, 3, @OfficeID, 1, 1)
-- Folders of the office user, under Root User Documents.
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
VALUES (N'office', N'office', 1, 2, 2, 1, @OfficeID, 1, 1)
DECLARE @OwnerNode int
SET @OwnerNode = SCOPE_IDENTITY()
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
SELECT N'office ' + v.[Name], v.[Name], 1, @OwnerNode, 3, v.[Ordering], @OfficeID, 1, 1
FROM (SELECT N'Documents' AS [Name], 1 AS [Ordering] UNION ALL SELECT N'Index Queue', 2 UNION ALL SELECT N'Recycler', 3) v
ORDER BY v.[Ordering]
-- Folders of each group, under Root Group Documents.
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
SELECT g.[Group_System_Name], g.[Group_Display_Name], 1, 3, 2, g.[Group_ID], @OfficeID, 1, 1 FROM [Operation].[User_Group] g ORDER BY g.[Group_ID]
INSERT INTO [Operation].[Document_Group_Node] ([Node_System_Name], [Node_Display_Name], [Tree_ID], [Parent_Node_ID], [Node_Level], [Node_Order], [User_ID_Creator], [Node_Active], [Node_Static])
SELECT g.[Group_System_Name] + N' ' + v.[Name], v.[Name], 1, n.[Node_ID], 3, v.[Ordering], @OfficeID, 1, 1
FROM [Operation].[User_Group] g
JOIN [Operation].[Document_Group_Node] n ON n.[Node_System_Name] = g.[Group_System_Name] AND n.[Parent_Node_ID] = 3
CROSS JOIN (SELECT N'Documents' AS [Name], 1 AS [Ordering] UNION ALL SELECT N'Index Queue', 2 UNION ALL SELECT N'Recycler', 3) v
ORDER BY g.[Group_ID], v.[Ordering]
INSERT INTO [Operation].[Document_Group_Node_Icon] ([Node_ID], [Default_Node_System_Name], [Node_Icon_Data])
SELECT [Node_ID], CASE WHEN [Node_Display_Name] = N'Index Queue' THEN 'Folder-IndexQueue' ELSE 'Folder-Recycler' END, NULL
FROM [Operation].[Document_Group_Node] WHERE [Node_Level] = 3 AND [Node_Display_Name] IN (N'Index Queue', N'Recycler')
GO
-- Folder permissions (node bits: view 1, open 2, edit 4, move 8, delete 16, add items 32, change
-- permissions 128; all 191). Administrators may do all on every folder; everyone may view the
-- roots and work in Public Documents; the office user owns its folders; each group its own.
DECLARE @AdminID smallint
SELECT @AdminID = [Group_ID] FROM [Operation].[User_Group] WHERE [Group_System_Name] = N'Administrators'
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT [Node_ID], 0, @AdminID, 2, 191, 191 FROM [Operation].[Document_Group_Node]
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT [Node_ID], 0, 0, 3, CASE WHEN [Node_ID] = 1 THEN 63 ELSE 1 END, 191 FROM [Operation].[Document_Group_Node] WHERE [Node_ID] IN (1, 2, 3)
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
SELECT [Property_Type_ID], 3, 0, 3, 1, 1 FROM [Document].[Document_Property_Type]
INSERT INTO [Operation].[Security_Access] ([Object_ID], [Object_Type], [Entity_ID], [Entity_Type], [Bit_Access_Mask], [Bit_Is_Set_Access_Mask])
SELECT [Property_Type_ID], 3, @AdminID, 2, 157, 157 FROM [Document].[Document_Property_Type]
GO
