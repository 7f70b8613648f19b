/*
 * Describes one log entry for a document: the operation type, when it happened and which user did
 * it, by ID and display name.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// The interface for the DocumentLog class.
    /// </summary>
    public interface IDADocumentLog
    {
        Int64 Document_ID
        {
            get; set;
        }

        string Operation_Type
        {
            get; set;
        }

        DateTime Log_Date
        {
            get; set;
        }

        /// <summary>
        /// An int, whereas user IDs on the other objects are Int16.
        /// </summary>
        int Log_User_ID
        {
            get; set;
        }

        string Log_User_Display_Name
        {
            get; set;
        }
    }
}
