-- Writes a full backup of -DATABASE_NAME- to -BAK_PATH-; run on master as one batch.
BACKUP DATABASE [-DATABASE_NAME-] TO DISK = N'-BAK_PATH-' WITH INIT
