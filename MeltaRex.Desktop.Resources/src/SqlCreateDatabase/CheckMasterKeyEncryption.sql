-- A database restored on another server keeps a master key that the new service master key
-- cannot open: have the service master key encrypt it again.
IF EXISTS (SELECT 1 FROM sys.databases WHERE name = N'-DATABASE_NAME-' AND is_master_key_encrypted_by_server = 0)
   AND EXISTS (SELECT 1 FROM sys.symmetric_keys WHERE name = N'##MS_DatabaseMasterKey##')
    EXEC (N'ALTER MASTER KEY ADD ENCRYPTION BY SERVICE MASTER KEY')
