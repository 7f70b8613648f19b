/*
 * Describes one folder node in a document group tree: its IDs, names, owning tree, parent, level,
 * order, flags, creator and optional icon. Parent_Node_ID is nullable, so a node can carry no
 * parent ID. Node_ID is an int here, while IDAManager node methods take long, which widens
 * implicitly.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// Interface for the DADocumentGroupNode class.
    /// </summary>
    public interface IDADocumentGroupNode
    {
        int Node_ID
        {
            get; set;
        }

        string Node_System_Name
        {
            get; set;
        }

        string Node_Display_Name
        {
            get; set;
        }

        /// <summary>
        /// A byte limits tree IDs to 0 through 255, matching IDADocumentGroupTree.Tree_ID.
        /// </summary>
        Byte Tree_ID
        {
            get; set;
        }

        int? Parent_Node_ID
        {
            get; set;
        }

        int Node_Level
        {
            get; set;
        }

        int Node_Order
        {
            get; set;
        }

        bool Has_Children
        {
            get; set;
        }

        bool Node_Static
        {
            get; set;
        }

        Int16 User_ID_Creator
        {
            get; set;
        }

        bool Node_Active
        {
            get; set;
        }

        /// <summary>
        /// Holds an IDADocumentGroupNodeIcon, whose Node_ID is Int64 rather than this node's int.
        /// </summary>
        IDADocumentGroupNodeIcon NodeIcon
        {
            get; set;
        }
    }
}
