/*
 * Reads and writes permission checks, document group nodes, document ID lists, saved searches and
 * property-type relationships against SQL Server, as one part of the DAManager class. Most methods
 * fetch a prepared SqlCommand by enum key from DA_Data_Access_Command; the sorted ID list instead
 * builds its command text through DA_Utility. Each method then adds typed parameters and creates a
 * DA_Data_Engine, bound either to the open transaction from _transManager or to the stored
 * connection string and command timeout. Readers are consumed row by row, with each column mapped
 * through a DA_Utility helper that takes a fallback value, and mapped objects are kept only when
 * they report IsValid_Read. Write methods report success only when exactly one row is affected,
 * and a null reader becomes false, -1 or null depending on the return type.
 */
#pragma warning disable 1591 // for missing XML comments

// ############################################################################################################################
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;

using MeltaRex.Data.MsSql.Helpers;
// ############################################################################################################################

namespace MeltaRex.Data.MsSql
{
    // ########################################################################################################################
    public partial class DAManager : IDAManager
    {
        //#####################################################################

        public bool Read_Effective_Permission_By_GroupID(long checkBit, long objectID, int objectType, long groupID)
        {
            // Answers whether the group holds the checked permission bit on the object. Only the
            // Has_Access column of the first row decides the result, and a missing reader or an
            // empty result both count as no access.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Effective_Permission_ByGroupID);

            // Parameter names and SqlDbTypes have to line up with what the prepared command
            // declares. ObjectID is declared as Int and ObjectType as TinyInt here, even though
            // the method takes a long and an int.
            com_object.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;
            com_object.Parameters.Add("@ObjectID", SqlDbType.Int).Value = objectID;
            com_object.Parameters.Add("@ObjectType", SqlDbType.TinyInt).Value = objectType;
            com_object.Parameters.Add("@GroupID", SqlDbType.BigInt).Value = groupID;

            // When _transManager has an open transaction, the engine is bound to it so this read
            // runs inside the same unit of work. Otherwise a standalone engine is built from the
            // connection string and timeout. Every method below repeats this same choice.
            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);


            using (SqlDataReader dr = objDE.Read_Record_Item(com_object))
            {
                // A null reader from the engine is turned into a denial here rather than passed on
                // to the caller.
                if (dr == null)
                {
                    return false;
                }
                // No row for this object and group pair also means no access. The reader is closed
                // before returning.
                if (!dr.Read())
                {
                    dr.Close();
                    return false;
                }
                // Only the first row is read, and any further rows in the result are ignored.
                bool hasAccess = (bool)(DA_Utility.GetSqlBooleanFromDataReader(dr, "Has_Access", SqlBoolean.Null));
                // The reader is closed explicitly before returning, and the using block disposes
                // it again when the scope exits.
                dr.Close();
                return hasAccess;
            }
        }

        //#####################################################################

        public long Read_Security_Access_ParentID_ByObject(long objectID, string objectType)
        {
            // Looks up the parent object ID recorded for an object's security access. -1 serves as
            // the not-found value, both for a null reader and for an empty result.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Security_Access_ParentID_ByObject);

            com_object.Parameters.Add("@ObjectID", SqlDbType.Int).Value = objectID;
            // In this command ObjectType is sent as VarChar text, unlike the TinyInt ObjectType
            // used by the permission check above.
            com_object.Parameters.Add("@ObjectType", SqlDbType.VarChar).Value = objectType;
            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            using (SqlDataReader dr = objDE.Read_Record_Item(com_object))
            {
                if (dr == null)
                {
                    return -1;
                }
                if (!dr.Read())
                {
                    dr.Close();
                    return -1;
                }
                // Ref_Parent_Object_ID is read as a 32-bit value with -1 passed as the helper's
                // fallback, so a missing column yields -1 just like the not-found cases. The int
                // is then widened to the long return type, so a stored 42 comes back as 42L.
                long parentObjectID = (int)(DA_Utility.GetSqlInt32FromDataReader(dr, "Ref_Parent_Object_ID", -1));
                dr.Close();
                return parentObjectID;
            }
        }
        //#####################################################################

        public IDADocumentGroupNode Read_Document_Group_Node_ByDocumentID(long documentID)
        {
            // Returns the first group node row for the document, mapped to a DADocumentGroupNode,
            // or null when there is no reader, no row, or a row that fails validation.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Document_Group_Node_ByDocumentID);

            com_object.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            using (SqlDataReader sqlDr = objDE.Read_Record_Item(com_object))
            {
                if (sqlDr == null)
                {
                    return null;
                }
                // The result of Read is not checked directly. HasRows catches the empty case
                // instead, so a document that belongs to no node returns null before any mapping
                // happens.
                sqlDr.Read();
                if (!sqlDr.HasRows) return null;

                {
                    DADocumentGroupNode objDocumentGroupNode = new DADocumentGroupNode();

                    // Nullable columns fall back to the SQL null of their type. Node_Static and
                    // Node_Active instead fall back to SqlBoolean.True, so an absent flag reads as
                    // static and active.
                    objDocumentGroupNode.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Node_ID", SqlInt32.Null);
                    objDocumentGroupNode.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(sqlDr, "Node_System_Name", SqlString.Null);
                    objDocumentGroupNode.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(sqlDr, "Node_Display_Name", SqlString.Null);
                    objDocumentGroupNode.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(sqlDr, "Tree_ID", SqlByte.Null);
                    objDocumentGroupNode.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Parent_Node_ID", SqlInt32.Null);
                    objDocumentGroupNode.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Node_Level", SqlInt32.Null);
                    objDocumentGroupNode.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Node_Order", SqlInt32.Null);
                    objDocumentGroupNode.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(sqlDr, "User_ID_Creator", SqlInt16.Null);
                    objDocumentGroupNode.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(sqlDr, "Node_Static", SqlBoolean.True);
                    objDocumentGroupNode.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(sqlDr, "Node_Active", SqlBoolean.True);


                    // Only the first row is ever considered. If it fails IsValid_Read, execution
                    // falls through to the null return below instead of trying later rows.
                    if (objDocumentGroupNode.IsValid_Read)
                    {
                        sqlDr.Close();
                        return objDocumentGroupNode;
                    }
                }
            }
            // Reached only when the first row was read but the mapped node did not pass
            // IsValid_Read.
            return null;
        }

        //#####################################################################

        public List<IDADocumentGroupNode> Select_Document_Group_Node_List_ByDocumentID(long documentId)
        {
            // Collects every group node linked to the document, using the same column mapping and
            // fallbacks as the single-node read above.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Node_List_ByDocumentID);
            com_object.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentId;
            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);

            // The reader comes from the engine's asynch read path, while rows are still advanced
            // through objDE.Read.
            using (SqlDataReader sqlDr = objDE.Read_Record_Item_Asynch(com_object))
            {
                if (sqlDr == null)
                {
                    return null;
                }
                // The list is created only after the null check. A null return therefore means no
                // reader at all, while an empty list means the document has no nodes.
                List<IDADocumentGroupNode> list = new List<IDADocumentGroupNode>();
                while (objDE.Read(sqlDr))
                {

                    DADocumentGroupNode objDocumentGroupNode = new DADocumentGroupNode();

                    objDocumentGroupNode.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Node_ID", SqlInt32.Null);
                    objDocumentGroupNode.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(sqlDr, "Node_System_Name", SqlString.Null);
                    objDocumentGroupNode.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(sqlDr, "Node_Display_Name", SqlString.Null);
                    objDocumentGroupNode.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(sqlDr, "Tree_ID", SqlByte.Null);
                    objDocumentGroupNode.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Parent_Node_ID", SqlInt32.Null);
                    objDocumentGroupNode.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Node_Level", SqlInt32.Null);
                    objDocumentGroupNode.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(sqlDr, "Node_Order", SqlInt32.Null);
                    objDocumentGroupNode.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(sqlDr, "User_ID_Creator", SqlInt16.Null);
                    objDocumentGroupNode.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(sqlDr, "Node_Static", SqlBoolean.True);
                    objDocumentGroupNode.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(sqlDr, "Node_Active", SqlBoolean.True);


                    // A row that fails IsValid_Read is skipped and the loop moves on to the next
                    // row.
                    if (objDocumentGroupNode.IsValid_Read)
                    {
                        list.Add(objDocumentGroupNode);
                    }
                }
                sqlDr.Close();
                return list;
            }
        }
        //#####################################################################
        public List<int> Select_Document_Info_IDs_List_ByNodeID(short userID, int nodeID, long bitValue, byte? treeID, bool isActive)
        {
            // Returns the Document_ID of every row the command yields for the node, user and check
            // bit, keeping rows in the order they arrive.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List_ByNodeID);
            com_object.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            com_object.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            // CheckBit is sent as a 64-bit BigInt to match the long argument.
            com_object.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = bitValue;
            // A missing tree ID has to be sent as DBNull.Value, because an ADO.NET parameter whose
            // Value is a C# null is treated as not supplied at all, rather than as SQL NULL.
            if (!treeID.HasValue)
            {
                com_object.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = DBNull.Value;
            }
            else
            {
                // This branch is taken only when HasValue is true, so the nullable is boxed as its
                // byte value.
                com_object.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;
            }
            // The active flag goes as a Bit, so true is sent as 1 and false as 0.
            com_object.Parameters.Add("@IsActive", SqlDbType.Bit).Value = isActive;

            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            using (SqlDataReader dr = objDE.Read_Record_Item_Asynch(com_object))
            {
                if (dr == null)
                {
                    return null;
                }
                List<int> docIds = new List<int>();
                while (objDE.Read(dr))
                {

                    // Document_ID is read with a SQL-null fallback and cast to int. Duplicate IDs
                    // are kept here, unlike in the sorted variant further down.
                    int newDocumentID = (int)(DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null));
                    docIds.Add(newDocumentID);
                }
                dr.Close();
                return docIds;
            }
        }
        //#####################################################################

        public List<int> Select_Document_Info_IDs_List_ByPropertyValueId(long valueId)
        {
            // Returns the IDs of documents linked to a single property value. It has the same
            // shape as the node-based list, but passes only the value ID, with no user, bit or
            // tree filter.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List_ByPropertyValueId);
            // The value ID is sent as BigInt, so the full long range reaches the command
            // unchanged.
            com_object.Parameters.Add("@ValueID", SqlDbType.BigInt).Value = valueId;
            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            using (SqlDataReader dr = objDE.Read_Record_Item_Asynch(com_object))
            {
                if (dr == null)
                {
                    return null;
                }
                List<int> docIds = new List<int>();
                while (objDE.Read(dr))
                {

                    // Every row adds an entry in arrival order, and no de-duplication takes place.
                    int newDocumentID = (int)(DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null));
                    docIds.Add(newDocumentID);
                }
                dr.Close();
                return docIds;
            }
        }

        /// <summary>
        /// Lists document IDs under a node ordered by a chosen property type. It uses generated SQL
        /// text rather than a prepared command, so the sort property, direction and data type can
        /// vary per call, and isAsynch picks which reader path runs. treeId and isAllVersions are
        /// accepted, but only isAllVersions reaches the text builder.
        /// </summary>
        public List<int> Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(int userId, int nodeId, long securityBit, byte treeId, bool isActive, bool isAllVersions, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType, bool isAsynch)
        {
            //build the command text string
            string comstr = DA_Utility.Build_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID_Command_Text(
                         userID: userId,
                         securityBit: securityBit,
                         isActive: isActive,
                         isAllVersions: isAllVersions,
                         nodeId: nodeId,
                         sortOrderTypeId: sortOrderTypeId,
                         sortOrderDirection: sortOrderDirection,
                         sortOrderDataType: sortOrderDataType
                    );

            // All filter and sort values are already embedded in comstr by the builder, so no
            // parameters are added to this command.
            SqlCommand com_object = new SqlCommand(comstr);

            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
            {
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            }
            else
            {
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            }

            // This is the only method in this file that registers its engine in the running list,
            // using the builder's enum key as the entry.
            objDE.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID_Command_Text);

            // The list is created before the branch so that both reader paths fill the same list.
            // Null is returned only when the chosen path yields no reader.
            List<int> docIds = new List<int>();

            // The asynch path pairs Read_Record_Item_Asynch with Read_Asynch, and the synchronous
            // path pairs Read_Record_Item with Read. The per-row mapping is identical in both.
            if (isAsynch)
            {
                using (SqlDataReader dr = objDE.Read_Record_Item_Asynch(com_object))
                {
                    if (dr == null)
                    {
                        return null;
                    }
                    while (objDE.Read_Asynch(dr))
                    {

                        int newDocumentID = (int)(DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null));
                        docIds.Add(newDocumentID);
                    }

                    dr.Close();

                    // Distinct yields each ID at its first position, so the SQL ordering survives
                    // de-duplication. For example, rows 7, 3, 7, 5 become 7, 3, 5.
                    docIds = docIds.Distinct().ToList();
                }
            }
            else
            {
                using (SqlDataReader dr = objDE.Read_Record_Item(com_object))
                {
                    if (dr == null)
                    {
                        return null;
                    }
                    while (objDE.Read(dr))
                    {

                        int newDocumentID = (int)(DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null));
                        docIds.Add(newDocumentID);
                    }

                    dr.Close();

                    // The synchronous path applies the same first-occurrence de-duplication, so
                    // both paths return equivalent lists.
                    docIds = docIds.Distinct().ToList();
                }
            }
            return docIds;
        }
        //  *************************************************************************************************

        public IDASearch Read_Search_ByID(int searchID)
        {
            // Loads one saved search by ID. It loops over the rows, but returns as soon as one
            // mapped search passes IsValid_Read.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Search_ByID);

            com_object.Parameters.Add("@SearchID", SqlDbType.Int).Value = searchID;


            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            using (SqlDataReader dr = objDE.Read_Record_Item(com_object))
            {
                if (dr == null)
                {
                    return null;
                }
                while (objDE.Read(dr))
                {

                    DASearch objSearch = new DASearch();

                    // Search_ID is read back as a 16-bit value, although the lookup parameter was
                    // sent as Int.
                    objSearch.X_Search_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Search_ID", SqlInt16.Null);
                    objSearch.X_Search_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Display_Name", SqlString.Null);
                    objSearch.X_Search_Summary = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Summary", SqlString.Null);
                    objSearch.X_Search_Data_XML_Text = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Data_XML_Text", SqlString.Null);
                    // If Search_Columns_XML_Text still comes back as SQL null, it is replaced with
                    // string.Empty. Callers therefore always receive columns text that is not
                    // null.
                    objSearch.X_Search_Columns_XML_Text = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Columns_XML_Text", "");
                    if (objSearch.X_Search_Columns_XML_Text.IsNull)
                    {
                        objSearch.X_Search_Columns_XML_Text = string.Empty;
                    }
                    objSearch.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(dr, "User_ID_Creator", SqlInt16.Null);
                    // The sort column and sort order fall back to SQL null, so a search without a
                    // stored sort has no sort values.
                    objSearch.X_Search_Sort_Column_Id = DA_Utility.GetSqlInt16FromDataReader(dr, "Search_Sort_Column_Id", SqlInt16.Null);
                    objSearch.X_Search_Sort_Order = DA_Utility.GetSqlByteFromDataReader(dr, "Search_Sort_Order", SqlByte.Null);


                    // The first row that validates wins. Rows that fail validation are skipped and
                    // the loop continues with the next one.
                    if (objSearch.IsValid_Read)
                    {
                        dr.Close();
                        return objSearch;
                    }
                }
                // Reached when there is no row or none validates. The reader is then left for the
                // using block to dispose.
                return null;
            }
        }

        //  *************************************************************************************************

        public List<IDASearch> Select_Search_List()
        {
            // Lists every saved search. The command takes no parameters, and the row mapping
            // mirrors Read_Search_ByID.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Search_List);

            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            using (SqlDataReader dr = objDE.Read_Record_Item(com_object))
            {
                if (dr == null)
                {
                    return null;
                }
                List<IDASearch> list = new List<IDASearch>();
                while (objDE.Read(dr))
                {

                    DASearch objSearch = new DASearch();

                    objSearch.X_Search_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Search_ID", SqlInt16.Null);
                    objSearch.X_Search_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Display_Name", SqlString.Null);
                    objSearch.X_Search_Summary = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Summary", SqlString.Null);
                    objSearch.X_Search_Data_XML_Text = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Data_XML_Text", SqlString.Null);

                    // The columns XML text gets the same null-to-empty normalisation as the
                    // single-search read, applied below after the sort fields are mapped.
                    objSearch.X_Search_Columns_XML_Text = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Columns_XML_Text", "");
                    objSearch.X_Search_Sort_Column_Id = DA_Utility.GetSqlInt16FromDataReader(dr, "Search_Sort_Column_Id", SqlInt16.Null);
                    objSearch.X_Search_Sort_Order = DA_Utility.GetSqlByteFromDataReader(dr, "Search_Sort_Order", SqlByte.Null);

                    if (objSearch.X_Search_Columns_XML_Text.IsNull)
                    {
                        objSearch.X_Search_Columns_XML_Text = string.Empty;
                    }


                    // Here the creator ID falls back to -1 rather than SqlInt16.Null as in
                    // Read_Search_ByID, so a missing creator shows up as -1 in list entries.
                    objSearch.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(dr, "User_ID_Creator", (short)-1);


                    // Searches that fail IsValid_Read are dropped from the list instead of ending
                    // the read.
                    if (objSearch.IsValid_Read)
                    {
                        list.Add(objSearch);
                    }
                }
                dr.Close();
                return list;
            }
        }

        //  *************************************************************************************************
        public List<IDASearch> Select_Search_List_ByUserID(int userID)
        {
            // Uses the same row mapping as Select_Search_List, with the int user ID sent to the
            // command as a SmallInt parameter.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Search_List_ByUserID);
            com_object.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            using (SqlDataReader dr = objDE.Read_Record_Item(com_object))
            {
                if (dr == null)
                {
                    return null;
                }
                List<IDASearch> list = new List<IDASearch>();
                while (objDE.Read(dr))
                {

                    DASearch objSearch = new DASearch();

                    objSearch.X_Search_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Search_ID", SqlInt16.Null);
                    objSearch.X_Search_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Display_Name", SqlString.Null);
                    objSearch.X_Search_Summary = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Summary", SqlString.Null);
                    objSearch.X_Search_Data_XML_Text = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Data_XML_Text", SqlString.Null);

                    objSearch.X_Search_Columns_XML_Text = DA_Utility.GetSqlStringFromDataReader(dr, "Search_Columns_XML_Text", "");
                    objSearch.X_Search_Sort_Column_Id = DA_Utility.GetSqlInt16FromDataReader(dr, "Search_Sort_Column_Id", SqlInt16.Null);
                    objSearch.X_Search_Sort_Order = DA_Utility.GetSqlByteFromDataReader(dr, "Search_Sort_Order", SqlByte.Null);

                    // Same null-to-empty normalisation for the columns XML text as in the other
                    // search reads.
                    if (objSearch.X_Search_Columns_XML_Text.IsNull)
                    {
                        objSearch.X_Search_Columns_XML_Text = string.Empty;
                    }


                    // The creator fallback is -1 here too, matching the unfiltered list.
                    objSearch.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(dr, "User_ID_Creator", (short)-1);


                    if (objSearch.IsValid_Read)
                    {
                        list.Add(objSearch);
                    }
                }
                dr.Close();
                return list;
            }
        }

        //  *************************************************************************************************

        public bool Delete_Search(int searchID)
        {
            // Zero and negative IDs are rejected before any command or engine is created, so no
            // database call is made for them.
            if (searchID <= 0)
            {
                return false;
            }
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Search);
            com_object.Parameters.Add("@SearchID", SqlDbType.Int).Value = searchID;

            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            // Success means exactly one affected row. A count of 0, when no search matched, or of
            // more than 1 both return false.
            if (objDE.ExecuteNonQuery(com_object) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // *************************************************************************************************

        public bool Delete_Document_Property_Type_Relationship(int primaryTypeID, int relatedTypeID)
        {
            // Removes the link between two property types. Only an affected-row count of exactly 1
            // is reported as success.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Property_Type_Relationship);
            com_object.Parameters.Add("@PrimaryTypeID", SqlDbType.Int).Value = primaryTypeID;
            com_object.Parameters.Add("@RelatedTypeIDD", SqlDbType.Int).Value = relatedTypeID;

            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            // Any count other than 1 is reported as false, including 0 when no such relationship
            // exists.
            if (objDE.ExecuteNonQuery(com_object) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // *************************************************************************************************

        public bool Insert_Document_Property_Type_Relationship(int primaryTypeID, int relatedTypeID)
        {
            // Creates a link between a primary and a related property type, reporting true only
            // when exactly one row is inserted.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Property_Type_Relationship);
            com_object.Parameters.Add("@PrimaryTypeID", SqlDbType.Int).Value = primaryTypeID;
            com_object.Parameters.Add("@RelatedTypeID", SqlDbType.Int).Value = relatedTypeID;

            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            // The count returned by ExecuteNonQuery decides the result. Any value other than 1
            // returns false instead of raising an error.
            if (objDE.ExecuteNonQuery(com_object) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // *************************************************************************************************

        public bool Insert_Document_Property_Value_Relationship(int primaryTypeID, int relatedTypeID, int propTypeRelationshipID)
        {
            // Creates a value-level relationship tied to an existing property-type relationship,
            // identified by propTypeRelationshipID.
            SqlCommand com_object = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Property_Value_Relationship);
            com_object.Parameters.Add("@PrimaryTypeID", SqlDbType.Int).Value = primaryTypeID;
            com_object.Parameters.Add("@RelatedTypeID", SqlDbType.Int).Value = relatedTypeID;
            // All three IDs are sent as Int parameters, matching the int arguments.
            com_object.Parameters.Add("@PropTypeRelationshipID", SqlDbType.Int).Value = propTypeRelationshipID;

            DA_Data_Engine objDE = null;
            if (this._transManager.GetTransaction() != null)
                objDE = new DA_Data_Engine(this._transManager.GetTransaction());
            else
                objDE = new DA_Data_Engine(this._Connection_String, this._Command_Timeout_Seconds);
            // As with the other writes, exactly one affected row is required for a true result.
            if (objDE.ExecuteNonQuery(com_object) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
// ########################################################################################################################

#pragma warning restore 1591 // for missing XML comments
