/*
 * Records a document lock: its type, the locking user, start time, timeout in seconds and last
 * activity time. Document_ID is int, though IDAManager lock methods take long.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// Interface for the DADocumentLock class.
    /// </summary>
    public interface IDADocumentLock
    {
        int Document_ID
        {
            get; set;
        }

        string Lock_Type
        {
            get; set;
        }

        Int16 Locking_User_ID
        {
            get; set;
        }

        DateTime Time_Start
        {
            get; set;
        }

        /// <summary>
        /// The timeout is a whole number of seconds, held as an int alongside the DateTime fields.
        /// </summary>
        int Time_Out_Second
        {
            get; set;
        }

        DateTime Time_Last_Activity
        {
            get; set;
        }
    }
}
