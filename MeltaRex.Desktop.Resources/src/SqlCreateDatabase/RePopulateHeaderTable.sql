-- Rebuilds the header table Operation.User_View_Access_To_Document_Info (the documents each user
-- may view, which searches join) for every user after an import; run in the database as one batch.
DECLARE @UserID int
SELECT @UserID = MIN([User_ID]) FROM [Operation].[User_Info]
WHILE @UserID IS NOT NULL
BEGIN
    EXEC [DataAccess].[IO_Custom_User_View_Access_To_Document_Info_Update_All_ByUserID] @UserID
    SELECT @UserID = MIN([User_ID]) FROM [Operation].[User_Info] WHERE [User_ID] > @UserID
END
