-- A database whose owner login is gone (restored from another server) is given to sa.
IF EXISTS (SELECT 1 FROM sys.databases d WHERE d.name = N'-DATABASE_NAME-'
           AND NOT EXISTS (SELECT 1 FROM sys.server_principals p WHERE p.sid = d.owner_sid))
    EXEC (N'ALTER AUTHORIZATION ON DATABASE::[-DATABASE_NAME-] TO [sa]')
