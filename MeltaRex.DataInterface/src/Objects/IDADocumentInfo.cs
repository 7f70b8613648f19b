/*
 * Carries the metadata of one stored document: title and file names, size, dates, owner, active
 * flag, version, lock holder and the property values loaded with it. Document_ID is an int, while
 * IDAManager takes long document IDs. Passing it widens implicitly, but assigning a long back
 * needs an explicit cast.
 */
using System;
using System.Collections.Generic;

namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// Interface for the IDADocumentInfo class.
    /// </summary>
    public interface IDADocumentInfo
    {
        int Document_ID
        {
            get; set;
        }

        string Document_Title
        {
            get; set;
        }

        string Original_File_Name
        {
            get; set;
        }

        string Display_File_Name
        {
            get; set;
        }

        string Output_File_Name
        {
            get; set;
        }

        string File_Extension
        {
            get; set;
        }

        string Document_Summary
        {
            get; set;
        }

        long Document_Size_Bytes
        {
            get; set;
        }

        DateTime Date_Archived
        {
            get; set;
        }

        /// <summary>
        /// Nullable, unlike Date_Archived, so this can hold null; User_ID_Last_Downloaded and
        /// Date_Last_Write_Time are nullable in the same way.
        /// </summary>
        DateTime? Date_Last_Downloaded
        {
            get; set;
        }

        Int16 User_ID_Owner
        {
            get; set;
        }

        Int16? User_ID_Last_Downloaded
        {
            get; set;
        }

        bool Document_Active
        {
            get; set;
        }

        DateTime? Date_Last_Write_Time
        {
            get; set;
        }

        List<IDADocumentPropertyValueAndType> PropValueAndTypeFromDataLayer
        {
            get; set;
        }

        /// <summary>
        /// Kept as a string, whereas IDAManager's version methods take float amounts.
        /// </summary>
        string Document_Version
        {
            get; set;
        }

        /// <summary>
        /// Nullable Int16, so null is possible here, unlike the non-nullable
        /// IDADocumentLock.Locking_User_ID.
        /// </summary>
        Int16? Document_Locked_By_UserID
        {
            get; set;
        }

        string Document_Locked_By_DisplayName
        {
            get; set;
        }
    }
}
