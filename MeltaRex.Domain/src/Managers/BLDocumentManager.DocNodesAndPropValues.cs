/*
 * Business-layer operations on the folder nodes of document group trees, on the links between
 * those nodes and documents, and on document property (index) values. Storage is delegated to
 * _IO_Manager, and the data objects it returns are wrapped in domain entities such as DocNode,
 * PropValue and PropValueAndType. Reads mostly follow one pattern: an ID that fails the
 * InvalidValueConsts check, or a null from the data layer, yields null, and most single reads also
 * drop entities whose IsValid_Read is false. Most writes return false on invalid IDs, throw a
 * plain Exception when the data layer reports failure, and then record a user log entry through
 * UserLogInserter. Moving a folder or a document recomputes the group owner by walking parent
 * links to the top node, rewrites Special_Group_Owner on the affected documents when it changes,
 * and can copy security rights from the new parent through BLSecurityManager.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.InvalidValue;
using ikvm.extensions;
using MeltaRex.Domain.DocGroupTrees;
using MeltaRex.NetTiers.Entities;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using System.Data;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.UserLog;
using System.Drawing;
using System.IO;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using ZendaRex.Helper.DateAndTime;

namespace MeltaRex.Domain.Managers
{
    public partial class BLDocumentManager
    {
        /// <summary>
        /// Invalid input is reported by returning false. A data-layer failure is reported by
        /// throwing, so a true result means the row was written and an insert log entry with no
        /// notes was queued for the current user.
        /// </summary>
        public bool Insert_Document_Group_Node(DocNode groupNode)
        {
            // The node is validated before any storage call, so a rejected node leaves no row and
            // no log entry.
            if (!groupNode.IsValid_Insert)
                return false;

            if (!_IO_Manager.Insert_Document_Group_Node(groupNode.X_Document_Group_Node))
                throw new System.Exception("Insert_Document_Group_Node");

            // The log entry uses groupNode.Node_ID as it stands after the data-layer insert. Its
            // notes and old/new values are null.
            UserLogInserter logInserter = new UserLogInserter(_session
                , groupNode.Node_ID
                , UserLogObjectTypeEnumList.Node
                , UserLogOperationTypeEnumList.Inserted
                , _session.Current_User_ID, null, null);

            logInserter.Execute();

            return true;
        }

        /// <summary>
        /// Returns the child folders of parentID that the current user may view. It delegates to
        /// Select_Folder_List_Check with the View bit and isAsynch set to true.
        /// </summary>
        public List<DocNode> Select_Document_Group_Node_Child_List_ByParentID(int treeID, long parentID)
        {
            return this.Select_Folder_List_Check(treeID,
                parentID,
                SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskNode.View,
                true);
        }

        /// <summary>
        /// Updates a folder node, and when the node changes owner or parent it propagates the
        /// effects to the documents beneath it. errorMessage is always set to empty. Failures throw
        /// rather than return false.
        /// </summary>
        public bool Update_Document_Group_Node(DocNode groupNode, bool replaceSecurity, out string errorMessage)
        {
            errorMessage = string.Empty;

            // Unlike the insert, a node that fails validation here throws instead of returning
            // false.
            if (!groupNode.IsValid_Update)
                throw new System.Exception("groupNode.IsValid_Update");

            // The stored node must be read before the update. It supplies the old parent for the
            // owner and security comparisons and the old display name for the log; reading it
            // after the update would return the new values.
            DocNode oldGroupNode = Read_Document_Group_Node_ByID(groupNode.Node_ID);

            if (!_IO_Manager.Update_Document_Group_Node(groupNode.X_Document_Group_Node))
                throw new System.Exception("Update_Document_Group_Node");

            /// Update the document properties to show the new group
            ///
            var oldParentOwner = Read_Group_Owner_Name_From_NodeID((long)oldGroupNode.Parent_Node_ID);
            // The owner is the top-level folder's system name, or "Public" under the public root
            // (see Read_Group_Owner_Name_From_Node). Moving a node between two branches under
            // different top-level folders therefore changes the owner of every document below it.
            var parentOwner = Read_Group_Owner_Name_From_NodeID((long)groupNode.Parent_Node_ID);
            if (oldParentOwner != parentOwner)
            {
                // The recursive document search is scoped to the tree with system name "Folder
                // Structure". It is limited to documents the current user can view, and active
                // ones only.
                var docGroupFolderStructureTree = Read_Document_Group_Tree_BySystemName("Folder Structure");
                var documentsList = Select_Document_Info_List_ByNodeID_Recursively(
                    groupNode.Node_ID,
                    SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.View,
                    docGroupFolderStructureTree,
                    true);
                // Each document is re-read in full and saved through SavePropValuesToDoc with the
                // DocumentInfo category, so only Special_Group_Owner is meant to change.
                foreach (var doc in documentsList)
                {
                    // Read the Doc
                    var txtDoc = Read_Document_Info_ByID((long)doc.Document_ID, null);
                    // Update the Doc 
                    txtDoc.Special_Group_Owner = parentOwner;
                    // Save the Doc
                    SavePropValuesToDoc(txtDoc, PropType.EnumPropertyCategory.DocumentInfo, null);
                }
            }

            // Security is copied only when the parent actually changed and the caller asked for
            // it. Renaming or deactivating a node in place leaves rights untouched.
            if ((long)oldGroupNode.Parent_Node_ID != (long)groupNode.Parent_Node_ID)
            {
                if (replaceSecurity)
                {
                    long accessMask = 7L;
                    BLSecurityManager mgr = new BLSecurityManager(this._session);
                    // Rights are copied from the new parent node to objects under it. The
                    // object-type argument ORs the NODE and DOCUMENT bit flags so both kinds are
                    // covered.
                    mgr.Copy_Security_Access_ToObjects_WithParentNodeID((int)groupNode.Parent_Node_ID,
                        true,
                        true,
                        (int)(SecurityAccess.Entities.SecurityAccess.Object_Type_Bit_Enum.NODE | SecurityAccess.Entities.SecurityAccess.Object_Type_Bit_Enum.DOCUMENT),
                        _session.Current_User_ID,
                        accessMask);
                }
            }

            UserLogOperationTypeEnumList operationType;
            // A node saved with Node_Active false is logged as Deactivated rather than Updated.
            // This is the only way deactivation is distinguished in the log.
            if (groupNode.Node_Active)
                operationType = UserLogOperationTypeEnumList.Updated;
            else
                operationType = UserLogOperationTypeEnumList.Deactivated;

            // Both the old and new display names are recorded, as the notes text and as the
            // old/new values, so a rename can be traced.
            UserLogInserter logInserter = new UserLogInserter(_session
                , groupNode.Node_ID
                , UserLogObjectTypeEnumList.Node
                , operationType
                , "From node: " + oldGroupNode.Node_Display_Name + " -> node:" + groupNode.Node_Display_Name
                , _session.Current_User_ID
                , oldGroupNode.Node_Display_Name
                , groupNode.Node_Display_Name);
            logInserter.Execute();

            return true;
        }

        /// <summary>
        /// Returns the nodes found recursively from nodeID, filtered by the current user's access
        /// bit. Null is returned for an invalid node ID, user ID or check bit, and when the data
        /// layer returns null. The tree argument is not used here; null is passed in its place.
        /// </summary>
        public List<DocNode> Select_Document_Group_Node_List_ByNodeID_Recursively(long nodeID, 
            SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument checkBit,
            DocGroupTreeEntity tree,
            bool isActive)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return null;

            if (!InvalidValueConsts.IsValid_ID_Int32(_session.Current_User_ID))
                return null;

            // The enum's integer value is checked with the same ID-validity test as real IDs
            // before it is turned into a mask.
            if (!InvalidValueConsts.IsValid_ID_Int32(Convert.ToInt32(checkBit)))
                return null;

            // The enum value is a bit position, converted to a single-bit mask as 2 to that power.
            // For example, an enum value of 3 becomes the mask 8.
            long checkBitNumber = Convert.ToInt64(Math.Pow(2, Convert.ToInt32(checkBit)));

            List<IDADocumentGroupNode> daObjectList = _IO_Manager.Select_Document_Group_Node_List_ByNodeID_Recursively(nodeID,
                (int)_session.Current_User_ID,
                checkBitNumber,
                null,
                isActive);

            if (daObjectList == null)
            {
                return null;
            }

            List<DocNode> result = new List<DocNode>();

            foreach (IDADocumentGroupNode daObjectTmp in daObjectList)
                result.Add(new DocNode(daObjectTmp));

            return result;
        }

        /// <summary>
        /// Lists nodes by optional tree, level and parent. A null parentNodeID is passed on as a
        /// null long?; otherwise it is widened to long.
        /// </summary>
        public List<DocNode> Select_Document_Group_Node_List(int? treeID, int? nodeLevel, int? parentNodeID = null)
        {
            List<IDADocumentGroupNode> daObjectList = _IO_Manager.Select_Document_Group_Node_List(treeID,
                nodeLevel,
                parentNodeID == null ? null : (long?)parentNodeID);

            if (daObjectList == null)
            {
                return null;
            }

            List<DocNode> result = new List<DocNode>();

            foreach (IDADocumentGroupNode daObjectTmp in daObjectList)
                result.Add(new DocNode(daObjectTmp));

            // Sorting uses DocNode's default comparison, so the order depends on how DocNode
            // implements it, not on the data layer's order.
            result.Sort();

            return result;
        }

        /// <summary>
        /// Returns the folders under parentNodeID that the current user holds checkBit on, sorted
        /// by DocNode's default comparison. An unknown treeID yields an empty list, while a null
        /// from the data layer yields null, so callers must handle both.
        /// </summary>
        public List<DocNode> Select_Folder_List_Check(int treeID, long? parentNodeID, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskNode checkBit, bool isAsynch)
        {
            var doGroupTree = Read_Document_Group_Tree_ByID(treeID);
            if (doGroupTree == null) return new List<DocNode>();

            // Same bit-position-to-mask conversion as in the recursive node search, e.g. an enum
            // value of 0 gives mask 1.
            long checkBitNumber = Convert.ToInt64(Math.Pow(2, Convert.ToInt32(checkBit)));

            List<IDADocumentGroupNode> daObjectList = _IO_Manager.Select_Folder_List((int)_session.Current_User_ID,
                    treeID,
                    parentNodeID,
                    checkBitNumber,
                    isAsynch);

            if (daObjectList == null)
            {
                return null;
            }

            List<DocNode> result = new List<DocNode>();

            foreach (IDADocumentGroupNode daObjectTmp in daObjectList)
                result.Add(new DocNode(daObjectTmp));

            result.Sort();

            return result;
        }

        /// <summary>
        /// Root folders are requested by passing InvalidValueInt32 as the parent ID, the sentinel
        /// that the folder query receives for "no parent". Only folders the user can view are
        /// returned.
        /// </summary>
        public List<DocNode> Select_Root_Folder_List(int treeID, bool isAsynch)
        {
            List<DocNode> result = Select_Folder_List_Check(treeID, 
                InvalidValueConsts.InvalidValueInt32, 
                SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskNode.View,
                isAsynch);

            if (result == null)
            {
                return null;
            }

            // The list from Select_Folder_List_Check is sorted again with the same default
            // comparison.
            result.Sort();

            return result;
        }

        /// <param name="parentGroupNodeID">The new group's parent's ID.</param>
        /// <param name="groupNode">The new group.</param>
        public bool Insert_Child_Document_Group_Node(DocNode groupNode, int parentGroupNodeID)
        {
            // The child inherits its placement from the parent, so the parent must exist and pass
            // IsValid_Read, or an exception is thrown.
            DocNode parentGroupNode = this.Read_Document_Group_Node_ByID(parentGroupNodeID);

            if (!parentGroupNode.IsValid_Read)
                throw new System.Exception("parentGroupNode.IsValid_Read");

            groupNode.Parent_Node_ID = parentGroupNode.Node_ID;
            groupNode.Tree_ID = parentGroupNode.Tree_ID;
            // The level is one below the parent, e.g. a parent at level 2 gives a child at level
            // 3. New child folders are always non-static and active, whatever the caller set.
            groupNode.Node_Level = parentGroupNode.Node_Level + 1;
            groupNode.Node_Static = false;
            groupNode.Node_Active = true;

            // Validation runs after the inherited fields are filled in, because those fields are
            // part of what IsValid_Insert checks on the entity as a whole. Throwing here means the
            // insert below does not take its return-false path.
            if (! groupNode.IsValid_Insert)
                throw new System.Exception("groupNode.IsValid_Insert");

            if (this.Insert_Document_Group_Node(groupNode))
            {
                BLSecurityManager mgr = new BLSecurityManager(this._session);

                // After a successful insert the new node receives a copy of the parent node's
                // security entries. A failed copy throws, leaving the inserted node and its log
                // entry in place.
                if (!mgr.Copy_Security_Access(
                        parentGroupNodeID, SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.NODE,
                        groupNode.Node_ID, SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.NODE,
                        true, _session.Current_User_ID))
                    throw new System.Exception("Copy_Security_Access");

                return true;
            }
            else
            {
                throw new System.Exception("Insert_Document_Group_Node");
            }
        }

        /// <summary>
        /// Returns null for an invalid ID, for a missing row, and for a row whose entity fails
        /// IsValid_Read, so null does not tell the caller which case occurred.
        /// </summary>
        public DocNode Read_Document_Group_Node_ByID(long nodeID)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return null;

            IDADocumentGroupNode daObject = _IO_Manager.Select_Document_Group_Node_ByID(nodeID);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                DocNode objectEntity = new DocNode(daObject);

                if (objectEntity.IsValid_Read)
                    return objectEntity;
                else
                    return null;
            }
        }

        /// <summary>
        /// A null name returns null without a data-layer call. Any other string, including an empty
        /// one, is passed through, and the resulting tree is returned only if it passes
        /// IsValid_Read.
        /// </summary>
        public DocGroupTreeEntity Read_Document_Group_Tree_BySystemName(string treeSystemName)
        {
            if (treeSystemName == null)
                return null;

            IDADocumentGroupTree daObject = _IO_Manager.Select_Document_Group_Tree_BySystemName(treeSystemName);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                DocGroupTreeEntity objectEntity = new DocGroupTreeEntity(daObject);

                if (objectEntity.IsValid_Read)
                    return objectEntity;
                else
                    return null;
            }

        }

        /// <summary>
        ///    Warning: 
        ///    Each document should belong to only one group in a normal group tree.
        ///    Should use this function with care.
        /// </summary>
        public DocNode Read_Document_Group_Node_ByDocumentID(long documentID)
        {
            // Only the ID is checked here. Unlike the other single-node reads, the returned
            // DocNode is not filtered by IsValid_Read.
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return null;

            IDADocumentGroupNode daObject = _IO_Manager.Read_Document_Group_Node_ByDocumentID(documentID);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                return new DocNode(daObject);
            }
        }

        /// <summary>
        ///     Normal group trees requires that each document can only belong to one group in the tree.
        ///     But some users may ignore it and insert the documentID into the document_group_node_document_record several times.
        /// </summary>
        public List<DocNode> Select_Document_Group_Node_List_ByDocumentID(long documentID)
        {
            // Returns every node linked to the document, possibly several, wrapped without
            // validity filtering. It returns null for an invalid ID or a null data-layer result.
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return null;

            List<IDADocumentGroupNode> daObjectList = _IO_Manager.Select_Document_Group_Node_List_ByDocumentID(documentID);

            if (daObjectList == null)
            {
                return null;
            }

            List<DocNode> result = new List<DocNode>();

            foreach (IDADocumentGroupNode daObjectTmp in daObjectList)
                result.Add(new DocNode(daObjectTmp));

            return result;
        }
        /// <summary>
        /// The system name is passed to the data layer unchecked, including null. A found node is
        /// returned only if it passes IsValid_Read.
        /// </summary>
        public DocNode Read_Document_Group_Node_BySystemName(string systemName)
        {
            IDADocumentGroupNode daObject = _IO_Manager.Read_Document_Group_Node_BySystemName(systemName);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                DocNode objectEntity = new DocNode(daObject);

                if (objectEntity.IsValid_Read)
                    return objectEntity;
                else
                    return null;
            }

        }

        /// <summary>
        /// Walks parent links until it reaches a node whose Parent_Node_ID is the InvalidValueInt64
        /// sentinel, while root_Node tracks the node visited just before it. For C under B under A,
        /// with A at the top: the first pass sets root_Node to C and node to B, the second sets
        /// root_Node to B and node to A, and the loop stops. The result is "Public" if A is named
        /// "Root Public Documents", otherwise B's system name. A top-level start node gives an
        /// empty string.
        /// </summary>
        public string Read_Group_Owner_Name_From_Node(DocNode node)
        {
            DocNode root_Node = null;
            while ((long)node.Parent_Node_ID != InvalidValueConsts.InvalidValueInt64)
            {
                root_Node = node;
                node = Read_Document_Group_Node_ByID((long)node.Parent_Node_ID);
            }
            if (root_Node == null)
                return string.Empty;

            if (node.Node_System_Name == "Root Public Documents")
                return "Public";
            else
                return root_Node.Node_System_Name;
        }
        /// <summary>
        /// Reads the node and returns an empty string when it cannot be read (null from the ID
        /// read). Otherwise it delegates to the parent-chain walk.
        /// </summary>
        public string Read_Group_Owner_Name_From_NodeID(long nodeID)
        {
            DocNode node = Read_Document_Group_Node_ByID(nodeID);
            if (node == null)
                return string.Empty;

            return Read_Group_Owner_Name_From_Node(node);
        }

        /// <summary>
        /// Links a document to a node with a display rule. Both int IDs are widened for the 64-bit
        /// validity check. The attach log records the node ID as notes and as the new value, with
        /// no old value.
        /// </summary>
        public bool Insert_Document_Group_Node_Document_Record(int nodeID, int documentID, string displayRule)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return false;

            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return false;

            if (!_IO_Manager.Insert_Document_Group_Node_Document_Record(nodeID, documentID, displayRule))
                throw new System.Exception("Insert_Document_Group_Node_Document_Record");

            UserLogInserter logInserter = new UserLogInserter(_session
                , (int?)documentID
                , UserLogObjectTypeEnumList.Document
                , UserLogOperationTypeEnumList.Attach_Node
                , nodeID.toString(), _session.Current_User_ID, null, nodeID.ToString());
            logInserter.Execute();

            return true;
        }

        /// <summary>
        /// The data layer takes the node ID first and the document ID second, the reverse of this
        /// method's parameters. A delete that affects no row returns true without logging unless
        /// throwErrorOnNoRecordDeleted is set, in which case it throws. Invalid IDs return false.
        /// </summary>
        public bool Delete_Document_Group_Node_Document_Record(int docId, int nodeID, bool throwErrorOnNoRecordDeleted)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(docId))
                return false;

            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return false;

            if (_IO_Manager.Delete_Document_Group_Node_Document_Record(nodeID, docId))
            {
                // Only an actual deletion is logged. The node ID is the old value and the new
                // value is null, the mirror of the attach entry.
                UserLogInserter logInserter = new UserLogInserter(_session
                    , (int?)docId
                    , UserLogObjectTypeEnumList.Document
                    , UserLogOperationTypeEnumList.Deleted
                    , nodeID.toString(), _session.Current_User_ID, nodeID.ToString(), null);
                logInserter.Execute();
            }
            else if (throwErrorOnNoRecordDeleted)
            {
                throw new System.Exception("Delete_Document_Group_Node_Document_Record");
            }

            return true;
        }

        /// <param name="documentID">Document to move to other group.</param>
        /// <param name="newNodeID">New group which contains the document.</param>
        /// <param name="replaceSecurity"></param>
        public bool Update_Document_Group_Node_Document_Record_ByDocumentID(int documentID,
            int newNodeID,
            bool replaceSecurity,
            out string errorMessage)
        {
            errorMessage = string.Empty;
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return false;

            if (!InvalidValueConsts.IsValid_ID_Int64(newNodeID))
                return false;

            /// Handle the simple one tree case.
            ///
            /// Doing this allows us to do the xml update properties.
            /// Because I will have the node id.
            /// Before this would not work as there could be multiple Trees
            var docCurrentNode = Read_Document_Group_Node_ByDocumentID(documentID);


            if (!this._IO_Manager.Update_Document_Group_Node_Document_Record_ByDocumentID(documentID,
                newNodeID))
                throw new System.Exception("Update_Document_Group_Node_Document_Record_ByDocumentID");

            ///Update the special group if needed
            ///
            // Find the owners 
            var oldOwner = Read_Group_Owner_Name_From_NodeID((long)docCurrentNode.Node_ID);
            // The owners are compared by name. If the old and new node fall under different
            // top-level folders, the document's Special_Group_Owner is rewritten through the same
            // re-read-and-save path used when a folder moves.
            var newOwner = Read_Group_Owner_Name_From_NodeID(newNodeID);
            if (oldOwner != newOwner)
            {
                // Read the Doc
                var txtDoc = Read_Document_Info_ByID((long)documentID, null);
                // Update the Doc 
                txtDoc.Special_Group_Owner = newOwner;
                // Save the Doc
                SavePropValuesToDoc(txtDoc, PropType.EnumPropertyCategory.DocumentInfo, null);
            }

            if (replaceSecurity)
            {
                BLSecurityManager mgr = new BLSecurityManager(this._session);

                // The document takes its rights from the new node. A failed copy throws, as in
                // the folder insert.
                if (!mgr.Copy_Security_Access(newNodeID,
                    SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.NODE,
                    documentID,
                    SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.DOCUMENT,
                    true,
                    _session.Current_User_ID))
                    throw new System.Exception("Copy_Security_Access");
            }

            // The log keeps the old and new node IDs both in the notes text and as separate
            // old/new values.
            UserLogInserter logInserter = new UserLogInserter(_session
                , (int?)documentID
                , UserLogObjectTypeEnumList.Document
                , UserLogOperationTypeEnumList.Modified
                , "From nodeId: " + docCurrentNode.Node_ID.ToString() + " -> " + newNodeID.ToString()
                , _session.Current_User_ID
                , docCurrentNode.Node_ID.ToString()
                , newNodeID.ToString());
            logInserter.Execute();

            return true;
        }

        /// <summary>
        ///     Saves an icon image into the document group node table.
        /// </summary>
        /// <param name="nodeID"> the node id which you want to insert icon</param>
        /// <param name="systemName"> the system name of the node</param>
        /// <param name="bufferSize"> just use bufferSize = 65536</param>
        public void Save_Document_Group_Node_Icon_FromStream(long nodeID, System.Drawing.Image image, string systemName, int bufferSize)
        {
            // The image is written as PNG into a fresh memory stream. A null image sends an empty
            // stream to the data layer. The stream and bufferSize are passed through unchanged.
            MemoryStream m = new MemoryStream();

            if (image != null)
                image.Save(m, System.Drawing.Imaging.ImageFormat.Png);

            _IO_Manager.Save_Document_Group_Node_Icon_FromStream(nodeID, m, systemName, bufferSize);
        }

        /// <summary>
        /// Same PNG-to-stream path as the node icon, keyed by property value ID instead of node ID.
        /// </summary>
        public void Save_Document_Property_Value_Icon_FromStream(long valueId, System.Drawing.Image image, string systemName, int bufferSize)
        {
            MemoryStream m = new MemoryStream();

            if (image != null)
                image.Save(m, System.Drawing.Imaging.ImageFormat.Png);

            _IO_Manager.Save_Document_Property_Value_Icon_FromStream(valueId, m, systemName, bufferSize);
        }        

        /// <summary>
        /// Links a property value to a document. It returns false on invalid IDs and throws if the
        /// data layer reports failure.
        /// </summary>
        public bool Insert_Document_Property_Record(int documentID, int valueID, string displayName, string typeDisplayName)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID)
                || !InvalidValueConsts.IsValid_ID_Int64(valueID))
                return false;

            if (!_IO_Manager.Insert_Document_Property_Record(documentID, valueID))
                throw new System.Exception("Insert_Document_Property_Record");

            // for keeping user log records
            if(_session.IsIndexValueLoggingOn && !string.IsNullOrWhiteSpace(displayName))
            {
                string notes;
                // Only an exactly empty typeDisplayName drops the type suffix, while null takes
                // the first branch. For example, displayName "Red" with typeDisplayName "Color"
                // gives "Added index: Red for type: Color".
                if (typeDisplayName != String.Empty)
                    notes = "Added index: " + displayName + " for type: " + typeDisplayName;
                else
                    notes = "Added index: " + displayName;
                UserLogInserter logInserter = new UserLogInserter(_session
                        , (int?)documentID
                        , UserLogObjectTypeEnumList.Document
                        , UserLogOperationTypeEnumList.PropertyIndex
                        , notes, _session.Current_User_ID, null, valueID.ToString());
                logInserter.Execute();
            }

            return true;
        }        

        /// <summary>
        /// The table is passed straight to the data layer. No validation and no user log entry
        /// happen here.
        /// </summary>
        public void BulkInsert_Document_Property_Record(DataTable dataTablePropertyRecord)
        {
            _IO_Manager.BulkInsert_Document_Property_Record(dataTablePropertyRecord);
        }

        /// <summary>
        /// Unlinks a property value from a document, returning false on invalid IDs and throwing
        /// when the data layer reports failure. As with inserts, logging needs both the session
        /// flag and a non-blank displayName. The value ID is recorded as the old value.
        /// </summary>
        public bool Delete_Document_Property_Record(int documentID, int valueID, string displayName)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return false;

            if (!InvalidValueConsts.IsValid_ID_Int64(valueID))
                return false;

            if (!_IO_Manager.Delete_Document_Property_Record(documentID, valueID))
                throw new System.Exception("Delete_Document_Property_Record");

            if (_session.IsIndexValueLoggingOn && !string.IsNullOrWhiteSpace(displayName))
            {
                UserLogInserter logInserter = new UserLogInserter(
                    _session,
                    documentID,
                    UserLogObjectTypeEnumList.Document,
                    UserLogOperationTypeEnumList.PropertyIndexDeleted,
                    "Deleted property: " + displayName,
                    _session.Current_User_ID,
                    valueID.ToString(),
                    null);
                logInserter.Execute();
            }


            return true;
        }

        /// <summary>
        ///     Saves the document property record and shows a user log.
        /// </summary>
        public bool Save_Document_Property_Record(int documentID, int valueID, string displayName, string typeDisplayName)
        {
            // No IDs are checked and the data layer's result is not inspected, so this method
            // returns true whenever no exception escapes. The log text matches
            // Insert_Document_Property_Record.
            _IO_Manager.Save_Document_Property_Record(documentID, valueID);
            // for keeping user log records
            if (_session.IsIndexValueLoggingOn && !string.IsNullOrWhiteSpace(displayName))
            {
                string notes;
                if (typeDisplayName != String.Empty)
                    notes = "Added index: " + displayName + " for type: " + typeDisplayName;
                else
                    notes = "Added index: " + displayName;
                UserLogInserter logInserter = new UserLogInserter(_session
                    , (int?)documentID
                    , UserLogObjectTypeEnumList.Document
                    , UserLogOperationTypeEnumList.PropertyIndex
                    , notes, _session.Current_User_ID, null, valueID.ToString());
                logInserter.Execute();
            }
            return true;
        }

        /// <summary>
        /// Removes every property link of one type from a document. Only documentID is validated.
        /// The log entry depends on the session flag alone, not on any display name, and records
        /// typeId in the notes and as the new value.
        /// </summary>
        public bool Delete_All_Document_Property_Record_ByTypeId(int documentID, int typeId)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return false;

            if (!_IO_Manager.Delete_All_Document_Property_Record_ByTypeId(documentID, typeId))
                throw new System.Exception("Delete_All_Document_Property_Record_ByTypeId");

            if (_session.IsIndexValueLoggingOn)
            {
                UserLogInserter logInserter = new UserLogInserter(_session
                , (int?)documentID
                , UserLogObjectTypeEnumList.Document
                , UserLogOperationTypeEnumList.PropertyIndexDeleted
                , "Deleted all properties for type id:" + typeId, _session.Current_User_ID, null, typeId.toString());
                logInserter.Execute();
            }

            return true;
        }        
        /// <summary>
        /// A null category is passed on as a null int?. The result is returned as the data layer
        /// gave it, a list of long pairs or null.
        /// </summary>
        public List<KeyValuePair<long, long>> Select_Document_Property_Record_List(PropType.EnumPropertyCategory? filterByPropertyCategory)
        {
            List<KeyValuePair<long, long>> result = _IO_Manager.Select_Document_Property_Record_List((int?)filterByPropertyCategory);

            if (result == null)
                return null;

            return result;
        }

        /// <summary>
        /// Follows the single-read pattern: an invalid ID, a missing row, or a value failing
        /// IsValid_Read all yield null.
        /// </summary>
        public PropValue Read_Document_Property_Value_ByID(long valueID)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(valueID))
                return null;

            IDADocumentPropertyValue daObject = _IO_Manager.Read_Document_Property_Value_ByID(valueID);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                PropValue propValueObj = new PropValue(daObject);

                if (propValueObj.IsValid_Read)
                    return propValueObj;
                else
                    return null;
            }
        }

        /// <summary>
        /// A null display name is turned into an empty string before the lookup, so the query
        /// always receives a non-null name. The match is case-sensitive only when isCaseSensitive
        /// is true.
        /// </summary>
        public PropValue Read_Document_Property_Value_ByDisplayName(int typeID, string valueDisplayName, bool isCaseSensitive)
        {
            if (valueDisplayName == null)
                valueDisplayName = string.Empty;

            if (!InvalidValueConsts.IsValid_ID_Int32(typeID))
                return null;

            IDADocumentPropertyValue daObject = _IO_Manager.Read_Document_Property_Value_ByDisplayName(typeID, valueDisplayName, isCaseSensitive);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                PropValue propValueObj = new PropValue(daObject);

                if (propValueObj.IsValid_Read)
                    return propValueObj;
                else
                    return null;
            }
        }

        /// <summary>
        /// A null dateTime is passed to the data layer as is; only typeID is validated.
        /// </summary>
        public PropValue Read_Document_Property_Value_ByDateTime(int typeID, DateTime? dateTime)
        {
            if (!InvalidValueConsts.IsValid_ID_Int32(typeID))
                return null;

            IDADocumentPropertyValue daObject = _IO_Manager.Read_Document_Property_Value_ByDateTime(typeID, dateTime);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                PropValue propValueObj = new PropValue(daObject);

                if (propValueObj.IsValid_Read)
                    return propValueObj;
                else
                    return null;
            }
        }

        /// <summary>
        /// The value ID is not validated before the data-layer call. Only the IsValid_Read check
        /// filters the result.
        /// </summary>
        public PropValueAndType Read_Document_Property_Value_And_Type_ById(int valueId)
        {
            IDADocumentPropertyValueAndType daObject = _IO_Manager.Read_Document_Property_Value_And_Type_ById(valueId);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                PropValueAndType result = new PropValueAndType(daObject);

                if (result.IsValid_Read)
                    return result;
                else
                    return null;
            }
        }

        /// <summary>
        /// Unlike the two-argument overload, this one calls TrySetDatatypeFromDisplayValue on a
        /// valid result before returning it, so callers get the datatype derived from the display
        /// value.
        /// </summary>
        public PropValueAndType Read_Document_Property_Value_And_Type_ByDisplayName(int typeID
            , string valueDisplayName
            , bool ignoreCase)
        {
            if (valueDisplayName == null)
                valueDisplayName = string.Empty;

            if (!InvalidValueConsts.IsValid_ID_Int32(typeID))
                return null;

            IDADocumentPropertyValueAndType daObject = _IO_Manager.Read_Document_Property_Value_And_Type_ByDisplayName(typeID, valueDisplayName, ignoreCase);

            if (daObject == null)
            {
                return null;
            }

            PropValueAndType result = new PropValueAndType(daObject);

            if (result.IsValid_Read)
            {
                result.TrySetDatatypeFromDisplayValue();                
                return result;
            }
            return null;
        }

        /// <summary>
        /// Same lookup without the case flag. It returns the entity without deriving a datatype
        /// from its display value.
        /// </summary>
        public PropValueAndType Read_Document_Property_Value_And_Type_ByDisplayName(int typeID, string valueDisplayName)
        {
            if (valueDisplayName == null)
                valueDisplayName = string.Empty;

            if (!InvalidValueConsts.IsValid_ID_Int32(typeID))
                return null;

            IDADocumentPropertyValueAndType daObject = _IO_Manager.Read_Document_Property_Value_And_Type_ByDisplayName(typeID, valueDisplayName);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                PropValueAndType result = new PropValueAndType(daObject);

                if (result.IsValid_Read)
                    return result;
                else
                    return null;
            }
        }

        public PropValueAndType Read_Document_Property_Value_And_Type_ByDateTime(int typeID,
            DateTime? dateTime,
            bool isRelational,
            string dateTime_Format)
        {
            // For relational types only, the date is reformatted with dateTime_Format before the
            // lookup, so it matches the way such values are stored. A null date is passed through
            // unchanged.
            if (isRelational)
            {
                if (dateTime.HasValue)
                    dateTime = DateTimeHelper.ConvertToCustomFormat(dateTime.Value, dateTime_Format);
            }

            // typeID is validated after the date conversion, so the conversion runs even when the
            // call then returns null.
            if (!InvalidValueConsts.IsValid_ID_Int32(typeID))
                return null;

            IDADocumentPropertyValueAndType daObject = _IO_Manager.Read_Document_Property_Value_And_Type_ByDateTime(typeID, dateTime);

            if (daObject == null)
            {
                return null;
            }
            else
            {
                PropValueAndType result = new PropValueAndType(daObject);

                if (result.IsValid_Read)
                    return result;
                else
                    return null;
            }
        }

        /// <summary>
        /// Neither argument is validated, and staticType is sent as its integer value. Every
        /// returned value is wrapped with no IsValid_Read filtering, and a null from the data layer
        /// yields null.
        /// </summary>
        public List<PropValue> Select_Document_Property_Value_List_ByDocumentID(long documentID, PropType.Static_Type_Enum staticType)
        {
            List<IDADocumentPropertyValue> daObjectList = _IO_Manager.Select_Document_Property_Value_List_ByDocumentID(documentID, (int)staticType);

            if (daObjectList == null)
            {
                return null;
            }

            List<PropValue> result = new List<PropValue>();

            foreach (IDADocumentPropertyValue daObjectTmp in daObjectList)
                result.Add(new PropValue(daObjectTmp));

            return result;
        }
    }
}
