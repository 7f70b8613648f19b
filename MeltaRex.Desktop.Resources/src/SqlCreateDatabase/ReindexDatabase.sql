-- Rebuilds the indexes of every table of the database (UserManagementView.checkReindexDate offers it to a system
-- administrator when the last one, System_Information LastReIndexDate, is a week old), then refreshes the statistics.
-- Runs as one batch.
DECLARE @TableName nvarchar(300)
SET @TableName = ''
WHILE 1 = 1
BEGIN
    SELECT @TableName = MIN(QUOTENAME([TABLE_SCHEMA]) + '.' + QUOTENAME([TABLE_NAME])) FROM INFORMATION_SCHEMA.TABLES
    WHERE [TABLE_TYPE] = 'BASE TABLE' AND QUOTENAME([TABLE_SCHEMA]) + '.' + QUOTENAME([TABLE_NAME]) > @TableName
    IF @TableName IS NULL
        BREAK
    DBCC DBREINDEX (@TableName)
END
EXEC sp_updatestats
