-- Dates are written day first: the login the program uses reads them in British English.
DECLARE @Login sysname
SET @Login = SUSER_SNAME()
IF EXISTS (SELECT 1 FROM sys.server_principals WHERE name = @Login AND default_language_name <> N'British')
    EXEC (N'ALTER LOGIN [' + @Login + N'] WITH DEFAULT_LANGUAGE = British')
