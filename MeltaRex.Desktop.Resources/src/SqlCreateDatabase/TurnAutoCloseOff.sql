-- Run at login: the database must stay open between connections.
IF EXISTS (SELECT 1 FROM sys.databases WHERE name = N'-DATABASE_NAME-' AND is_auto_close_on = 1)
    EXEC (N'ALTER DATABASE [-DATABASE_NAME-] SET AUTO_CLOSE OFF')
