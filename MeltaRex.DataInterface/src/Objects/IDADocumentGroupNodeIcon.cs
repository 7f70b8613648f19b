/*
 * Pairs a node ID with icon content held as a Stream, plus a default node system name string.
 */
using System;
using System.IO;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDADocumentGroupNodeIcon
    {
        Int64 Node_ID
        {
            get; set;
        }

        /// <summary>
        /// Settable, and Stream is IDisposable, so whoever assigns or reads it manages its
        /// lifetime.
        /// </summary>
        Stream Node_Icon_Data
        {
            get; set;
        }

        string Default_Node_System_Name
        {
            get; set;
        }
    }
}
