/*
 * Wraps an IDADocumentGroupTree data object: the id and names read and write through to it. The
 * list of root DocNodes is kept only on this wrapper and is filled by DocGroupTreeApi. The IsValid
 * properties check the id for read and update and prepare the display name for insert, and trees
 * are ordered by Tree_ID.
 */
using System;
using System.Collections.Generic;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.InvalidValue;

namespace MeltaRex.Domain.DocGroupTrees
{
    public class DocGroupTreeEntity : IComparable<DocGroupTreeEntity>
    {
        #region Fields (2)

        /// <summary>
        /// Null until DocGroupTreeApi.Read_Child_Node_List_FolderView fills it; it is not stored in
        /// the wrapped object.
        /// </summary>
        List<DocNode> _Child_Document_Group_Node_List;
        IDADocumentGroupTree _Document_Group_Tree;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Creates a fresh data object and starts Tree_ID at the invalid marker value, rather than
        /// leaving the data object's default.
        /// </summary>
        public DocGroupTreeEntity(BLFactory factory)
        {
            _Document_Group_Tree = factory.Create_Instance_IDA_Document_Group_Tree();
            Tree_ID = InvalidValueConsts.InvalidValueByte;
        }

        /// <summary>
        /// Wraps the given object as it is, keeping its existing Tree_ID.
        /// </summary>
        public DocGroupTreeEntity(IDADocumentGroupTree documentGroupTree)
        {
            _Document_Group_Tree = documentGroupTree;
        }

        #endregion Constructors

        #region Properties (8)

        public IDADocumentGroupTree X_Document_Group_Tree
        {
            get { return _Document_Group_Tree; }
            set { _Document_Group_Tree = value; }
        }

        public Byte Tree_ID
        {
            get { return _Document_Group_Tree.Tree_ID; }
            set { _Document_Group_Tree.Tree_ID = value; }
        }

        public String Tree_System_Name
        {
            get { return _Document_Group_Tree.Tree_System_Name; }
            set { _Document_Group_Tree.Tree_System_Name = value; }
        }

        public String Tree_Display_Name
        {
            get
            {
                // Falls back to the system name only when the display name is exactly empty. For
                // display "" and system "Main" it returns "Main", while a null display name is
                // returned as null.
                if (_Document_Group_Tree.Tree_Display_Name == String.Empty)
                    return _Document_Group_Tree.Tree_System_Name;
                else
                    return _Document_Group_Tree.Tree_Display_Name;
            }
            set { _Document_Group_Tree.Tree_Display_Name = value; }
        }

        public List<DocNode> Child_Document_Group_Node_List
        {
            get { return _Child_Document_Group_Node_List; }
            set { _Child_Document_Group_Node_List = value; }
        }

        public Boolean IsValid_Read
        {
            get
            {
                // The byte id is widened to Int32 for the shared id check.
                if (!InvalidValueConsts.IsValid_ID_Int32(Tree_ID))
                    return false;

                return true;
            }
        }

        public Boolean IsValid_Insert
        {
            get
            {
                // Reading this property has a side effect: a null display name is replaced with an
                // empty string, so afterwards Tree_Display_Name falls back to the system name. It
                // always returns true.
                if (Tree_Display_Name == null)
                    Tree_Display_Name = String.Empty;

                return true;
            }
        }

        public Boolean IsValid_Update
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int32(Tree_ID))
                    return false;

                return true;
            }
        }

        #endregion Properties

        #region Methods (1)

        // Public Methods (1) 

        public Int32 CompareTo(DocGroupTreeEntity other)
        {
            // Trees are ordered by id alone, so two trees with the same id compare as equal
            // whatever their names.
            return Tree_ID.CompareTo(other.Tree_ID);
        }
        #endregion Methods
    }
}
