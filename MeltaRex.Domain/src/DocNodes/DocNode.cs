/*
 * Wraps a data-layer document group node in a domain object that also holds in-memory links to its
 * parent, its children and its tree. Most properties read and write straight through to the
 * wrapped IDADocumentGroupNode, so changes land on that object. The links, image keys and tree
 * exist only on this wrapper and are filled in by callers such as DocGroupNodeApiCall. The path
 * methods walk Parent_Document_Group_Node upward, so they reach only as far as parents have been
 * loaded.
 */
namespace MeltaRex.Domain.DocNodes
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.DocGroupNodeIcons;
    using MeltaRex.Domain.DocGroupTrees;
    using MeltaRex.Domain.InvalidValue;
    using MeltaRex.Domain.Managers;
    using MeltaRex.Domain.SecurityAccess.Entities;

    [DataContract]
    public class DocNode : IComparable<DocNode>
    {
        //Vars set by Node management

        private List<DocNode> _Child_Document_Group_Node_List;

        /// <summary>
        /// Holds every persisted value; the wrapper keeps no copy of its own.
        /// </summary>
        private DataInterface.Objects.IDADocumentGroupNode _Document_Group_Node;

        /// <summary>
        /// Creates a new data object from the session's factory and marks level, order, parent,
        /// tree and creator with the invalid-value constants until real values are set. Node_ID is
        /// not set here and keeps whatever the data object starts with.
        /// </summary>
        public DocNode(SessionBase conn)
        {
            _Document_Group_Node = conn.Factory.Create_Instance_IDA_Document_Group_Node();
            Node_Level = InvalidValueConsts.InvalidValueInt32;
            Node_Order = InvalidValueConsts.InvalidValueInt32;
            // This gives the parent a value instead of null, so ReadParentNode passes its HasValue
            // check and relies on the id check to reject the node.
            Parent_Node_ID = InvalidValueConsts.InvalidValueInt64;
            Tree_ID = InvalidValueConsts.InvalidValueByte;
            User_ID_Creator = InvalidValueConsts.InvalidValueInt16;
        }

        /// <summary>
        /// Wraps an existing data object as it is. None of the defaults above are applied, and the
        /// parent, children and tree links start out null.
        /// </summary>
        public DocNode(DataInterface.Objects.IDADocumentGroupNode document_Group_Node)
        {
            _Document_Group_Node = document_Group_Node;
        }

        public DataInterface.Objects.IDADocumentGroupNode X_Document_Group_Node
        {
            get { return _Document_Group_Node; }
            set { _Document_Group_Node = value; }
        }

        public string Node_Display_Name
        {
            get { return _Document_Group_Node.Node_Display_Name; }
            set { _Document_Group_Node.Node_Display_Name = value; }
        }

        public int Node_ID
        {
            get { return _Document_Group_Node.Node_ID; }
            set { _Document_Group_Node.Node_ID = value; }
        }

        public int Node_Level
        {
            get { return _Document_Group_Node.Node_Level; }
            set { _Document_Group_Node.Node_Level = value; }
        }

        public int Node_Order
        {
            get { return _Document_Group_Node.Node_Order; }
            set { _Document_Group_Node.Node_Order = value; }
        }

        public string Node_System_Name
        {
            get { return _Document_Group_Node.Node_System_Name; }
            set { _Document_Group_Node.Node_System_Name = value; }
        }

        /// <summary>
        /// Null means the node has no parent; ReadParentNode returns false for it.
        /// </summary>
        public int? Parent_Node_ID
        {
            get { return _Document_Group_Node.Parent_Node_ID; }
            set { _Document_Group_Node.Parent_Node_ID = value; }
        }

        public byte Tree_ID
        {
            get { return _Document_Group_Node.Tree_ID; }
            set { _Document_Group_Node.Tree_ID = value; }
        }

        public bool Has_Children
        {
            get { return _Document_Group_Node.Has_Children; }
            set { _Document_Group_Node.Has_Children = value; }
        }

        public bool Node_Static
        {
            get { return _Document_Group_Node.Node_Static; }
            set { _Document_Group_Node.Node_Static = value; }
        }

        public short User_ID_Creator
        {
            get { return _Document_Group_Node.User_ID_Creator; }
            set { _Document_Group_Node.User_ID_Creator = value; }
        }

        //List Items

        public List<DocNode> Child_Document_Group_Node_List
        {
            get { return _Child_Document_Group_Node_List; }
            set { _Child_Document_Group_Node_List = value; }
        }

        /// <summary>
        /// Set on each child by Read_Child_Node_List. The path methods stop where this is null.
        /// </summary>
        public DocNode Parent_Document_Group_Node { get; set; }

        public DocGroupTreeEntity Document_Group_Tree { get; set; }

        public enum NodeSortModeEnum
        {
            Node_ID,
            Alphabetical_A_To_Z,
            Alphabetical_Z_To_A
        }

        public bool Node_Active
        {
            get { return _Document_Group_Node.Node_Active; }
            set { _Document_Group_Node.Node_Active = value; }
        }

        /// <summary>
        /// Each read builds a new icon entity around the data object's icon, so two reads give
        /// different instances.
        /// </summary>
        public DocGroupNodeIconEntity NodeIcon
        {
            get { return new DocGroupNodeIconEntity(this._Document_Group_Node.NodeIcon); }
        }

        public string Image_Key_Small { get; set; }

        public string Image_Key_Medium { get; set; }

        public string Image_Key_Large { get; set; }


        /// <summary>
        /// Node_ID is checked with the Int64 rule and the short User_ID_Creator with the Int32
        /// rule; both widen to those types without loss.
        /// </summary>
        public bool IsValid_Read
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int64(Node_ID))
                    return false;
                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID_Creator))
                    return false;

                return true;
            }
        }

        public bool IsValid_Insert
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID_Creator))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Always true: no field is checked before an update.
        /// </summary>
        public bool IsValid_Update
        {
            get { return true; }
        }

        public long Id
        {
            get { return Node_ID; }
        }

        /// <summary>
        /// Orders by Node_Order alone, so nodes with equal order compare as equal whatever their
        /// names. This is the order List.Sort uses when it is given no comparison.
        /// </summary>
        public int CompareTo(DocNode other)
        {
            return Node_Order.CompareTo(other.Node_Order);
        }

        /// <summary>
        /// Walks from this node up through the loaded parents and inserts each name at the front,
        /// so the result runs from the topmost loaded node down to this one. For example, root A,
        /// child B and this node C give [A, B, C].
        /// </summary>
        public List<string> Get_Path_Display()
        {
            var doc_Group_Node_Names = new List<string>();

            DocNode doc_Group_Node = this;
            while (doc_Group_Node != null)
            {
                doc_Group_Node_Names.Insert(0, doc_Group_Node.Node_Display_Name);

                doc_Group_Node = doc_Group_Node.Parent_Document_Group_Node;
            }

            return doc_Group_Node_Names;
        }

        /// <summary>
        /// Same upward walk as Get_Path_Display, collecting each Node_ID widened to long.
        /// </summary>
        public List<long> Get_Path_ID()
        {
            var path = new List<long>();

            DocNode doc_Group_Node = this;
            while (doc_Group_Node != null)
            {
                path.Insert(0, doc_Group_Node.Node_ID);

                doc_Group_Node = doc_Group_Node.Parent_Document_Group_Node;
            }

            return path;
        }
    }
}
