-- Turns on the Service Broker that SqlTableDependency's change notifications use.
IF EXISTS (SELECT 1 FROM sys.databases WHERE name = N'-DATABASE_NAME-' AND is_broker_enabled = 0)
    EXEC (N'ALTER DATABASE [-DATABASE_NAME-] SET ENABLE_BROKER WITH ROLLBACK IMMEDIATE')
