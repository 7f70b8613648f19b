/*
 * Each value equals its own name, and code finds one of a document's details by pairing that name
 * with the DocumentInfo category, as DocInfoHighlightColourSaver does for Highlight_Colour.
 */
namespace MeltaRex.Domain.Docs.Entities
{
    /// <summary>
    /// The system names of the DocumentInfo property types that a Doc keeps its own details in.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// These strings are compared with Property_Type_System_Name and passed to
        /// GetSystemPropTypeId, so changing a value changes which property type those lookups find.
        /// </summary>
        public const string Document_ID = "Document_ID";
        public const string Legacy_ID = "Legacy_ID";
        public const string Document_Version = "Document_Version";
        public const string Document_Locked_By_UserID = "Document_Locked_By_UserID";
        public const string Document_Locked_By_DisplayName = "Document_Locked_By_DisplayName";
        public const string User_Login_Name_Creator = "User_Login_Name_Creator";
        /// <summary>
        /// The name of a ModuleTypeEnum member is stored as this property's value.
        /// </summary>
        public const string Module = "Module";
        public const string Original_File_Name = "Original_File_Name";
        public const string Output_File_Name = "Output_File_Name";
        public const string File_Extension = "File_Extension";
        public const string Indexes_Modified_Date = "Indexes_Modified_Date";
        public const string Indexes_Modified_by_User = "Indexes_Modified_by_User";
        public const string User_ID_Creator = "User_ID_Creator";
        public const string User_ID_Last_Downloaded = "User_ID_Last_Downloaded";
        public const string Document_Title = "Document_Title";
        public const string Document_Summary = "Document_Summary";
        public const string Document_Active = "Document_Active";
        public const string Document_Size_Bytes = "Document_Size_Bytes";
        public const string Paper_Document = "Paper_Document";
        /// <summary>
        /// Holds a colour name as TEXT, written by DocInfoHighlightColourSaver.
        /// </summary>
        public const string Highlight_Colour = "Highlight_Colour";
        public const string Date_Last_Downloaded = "Date_Last_Downloaded";
        public const string Date_Last_Write_Time = "Date_Last_Write_Time";
        public const string Date_Archived = "Date_Archived";
    }
}
