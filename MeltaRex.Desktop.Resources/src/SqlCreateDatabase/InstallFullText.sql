-- Full-text search over the index values (the searches' CONTAINS on Property_Value_Display_Name), installed at a user's
-- first login when the server's full-text service runs (CommonFunction.InstallFullTextForPelsaRio). Runs as one batch.
IF NOT EXISTS (SELECT * FROM sys.fulltext_catalogs WHERE [name] = 'Document_Catalog')
    CREATE FULLTEXT CATALOG [Document_Catalog] AS DEFAULT
IF NOT EXISTS (SELECT * FROM sys.fulltext_indexes WHERE [object_id] = OBJECT_ID('Document.Document_Property_Value'))
    CREATE FULLTEXT INDEX ON [Document].[Document_Property_Value] ([Property_Value_Display_Name]) KEY INDEX [PK_Document_Property_Value]
