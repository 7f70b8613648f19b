-- Installs application role security in the database, as one batch: the application role
-- MeltaRexApplication, whose password is made at random here, may read and change the data of the
-- Document and Operation schemas and run what DataAccess holds.
DECLARE @Sql nvarchar(max)
IF NOT EXISTS (SELECT 1 FROM sys.database_principals WHERE [name] = N'MeltaRexApplication' AND [type] = 'A')
BEGIN
    SET @Sql = N'CREATE APPLICATION ROLE [MeltaRexApplication] WITH PASSWORD = N''' + CAST(NEWID() AS nvarchar(36)) + N''', DEFAULT_SCHEMA = [Operation]'
    EXEC (@Sql)
END
GRANT SELECT, INSERT, UPDATE, DELETE ON SCHEMA::[Document] TO [MeltaRexApplication]
GRANT SELECT, INSERT, UPDATE, DELETE ON SCHEMA::[Operation] TO [MeltaRexApplication]
GRANT SELECT, EXECUTE ON SCHEMA::[DataAccess] TO [MeltaRexApplication]
