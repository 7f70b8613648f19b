-- Creates the database; NewDatabaseView runs it on master, one batch per GO, after replacing
-- -DATABASE_NAME- and -DATABASE_DIRECTORY-. CreateStandardTablesAndData.sql then fills it.
CREATE DATABASE [-DATABASE_NAME-]
ON PRIMARY (NAME = N'-DATABASE_NAME-', FILENAME = N'-DATABASE_DIRECTORY-\-DATABASE_NAME-.mdf')
LOG ON (NAME = N'-DATABASE_NAME-_log', FILENAME = N'-DATABASE_DIRECTORY-\-DATABASE_NAME-_log.ldf')
GO
ALTER DATABASE [-DATABASE_NAME-] SET AUTO_CLOSE OFF
GO
