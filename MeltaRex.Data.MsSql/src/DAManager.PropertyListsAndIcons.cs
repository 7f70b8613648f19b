/*
 * Reads document property metadata, property values, document-to-value pairs, group-node and value
 * icons, and a few database-level scalars (full-text search status, database version) from SQL
 * Server. Every method follows one path: fetch a predefined SqlCommand from
 * DA_Data_Access_Command, add its parameters, build a DA_Data_Engine, then either convert a scalar
 * or walk a SqlDataReader and map each row into a data object. The engine is bound to the
 * transaction from _transManager when one is active; otherwise it is built from the shared
 * _Connection_String and _Command_Timeout_Seconds fields. List readers return null when the engine
 * hands back no reader and an empty list when the reader has no rows, so callers can tell the two
 * apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Data.SqlTypes;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : IDAManager
    {
        /// <summary>
        /// Picks one of two stored commands based on inculdePropertyDetailTypes, sends every
        /// nullable filter as SQL NULL when it has no value, and maps each row into a
        /// DADocumentPropertyType. Only rows that pass IsValid_Read are kept, so the list can be
        /// shorter than the result set.
        /// </summary>
        public List<IDADocumentPropertyType> Select_Document_Property_Type_List(int userID, long? checkBit, int? staticType, int? categoryID, bool inculdePropertyDetailTypes, short? parentTypeIdToFilterBy)
        {
            SqlCommand cmd = null;
            
            // Only the detail-type command gets the extra @ParentTypeIdToFilterBy parameter, so
            // parentTypeIdToFilterBy is ignored when inculdePropertyDetailTypes is false.
            if (inculdePropertyDetailTypes)
            {
                
                cmd = DA_Data_Access_Command.Get_Command(
                    DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List_WithPropertyDetailTypes);

                // The cast to object is needed for ?? to compile, because int? and DBNull share no
                // common type; a null staticType boxes to null and becomes DBNull.Value, while
                // staticType = 3 is sent as 3.
                cmd.Parameters.Add("@StaticType", SqlDbType.Int).Value = (object)staticType ?? DBNull.Value;
                // The parameter is declared SmallInt, so userID is expected to fall within
                // -32768..32767 even though the argument is an int.
                cmd.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
                cmd.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = (object)checkBit ?? DBNull.Value;
                cmd.Parameters.Add("@CategoryID", SqlDbType.Int).Value = (object)categoryID ?? DBNull.Value;
                cmd.Parameters.Add("@ParentTypeIdToFilterBy", SqlDbType.SmallInt).Value
                    = (object)parentTypeIdToFilterBy ?? DBNull.Value;
            }
            else
            {
                cmd = DA_Data_Access_Command.Get_Command(
                    DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List);

                cmd.Parameters.Add("@StaticType", SqlDbType.Int).Value = (object)staticType ?? DBNull.Value;
                cmd.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
                cmd.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = (object)checkBit ?? DBNull.Value;
                cmd.Parameters.Add("@CategoryID", SqlDbType.Int).Value = (object)categoryID ?? DBNull.Value;
            }

            // Creating the engine from the active transaction makes the read run inside that
            // transaction; without one, the engine is built from the connection string and command
            // timeout.
            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The using block disposes the reader on every exit path, including the early null
            // return and any exception thrown while mapping rows.
            using (SqlDataReader dr = de.Read_Record_Item(cmd))
            {
                // A null reader yields null rather than an empty list, so callers need a null
                // check before iterating.
                if (dr == null)
                    return null;
                
                var retList = new List<IDADocumentPropertyType>();

                // The loop advances through the engine rather than calling dr.Read directly, and
                // each pass handles exactly one row.
                while (de.Read(dr))
                {
                    // Each column is read with a typed helper whose last argument is the fallback
                    // handed to it. Most fallbacks are the SqlTypes Null value, but
                    // Property_Type_Static falls back to SqlBoolean.False.
                    var docPropType = new DADocumentPropertyType
                    {
                        X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Property_Type_ID", SqlInt16.Null),
                        X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_System_Name", SqlString.Null),
                        X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Display_Name", SqlString.Null),
                        X_Type_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Description", SqlString.Null),
                        X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Data_Type", SqlString.Null),
                        X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Format_String", SqlString.Null),
                        X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Order_Type", SqlString.Null),
                        X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(dr, "Property_Type_Static", SqlBoolean.False),
                        X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(dr, "Property_Type_Ordering", SqlInt32.Null),
                        X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(dr, "Property_Type_Category_ID", SqlByte.Null)
                    };

                    // These two columns are looked up by name first, because the result set may
                    // not include them; when a column is absent, the matching property keeps its
                    // initial value. TextCasingEnumId falls back to byte 0 rather than Null.
                    if (DA_Utility.ColumnExists(dr, "TextCasingEnumId"))
                    {
                        docPropType.X_TextCasingEnumId = DA_Utility.GetSqlByteFromDataReader(dr, "TextCasingEnumId", (byte)0);
                    }

                    if (DA_Utility.ColumnExists(dr, "TextColour"))
                    {
                        docPropType.X_TextColour = DA_Utility.GetSqlStringFromDataReader(dr, "TextColour", SqlString.Null);
                    }
                    
                    // ParentTypeIdForDetailTypes is read only when the detail-type command ran;
                    // otherwise it is set to SqlInt16.Null explicitly, so the object never carries
                    // a stale value.
                    if (inculdePropertyDetailTypes)
                    {
                        docPropType.XParentTypeIdForDetailTypes
                            = DA_Utility.GetSqlInt16FromDataReader(dr, "ParentTypeIdForDetailTypes", SqlInt16.Null);
                    }
                    else
                    {
                        
                        docPropType.XParentTypeIdForDetailTypes
                            = SqlInt16.Null;
                    }

               
                    // IsValid_Read decides inclusion, so rows it rejects are dropped silently and
                    // no error is raised.
                    if (docPropType.IsValid_Read) retList.Add(docPropType);

                }

                // The reader is closed before the list is returned; the using block disposes it
                // again afterwards.
                dr.Close();
                return retList;
            }
        }

        /// <summary>
        /// Uses the same row mapping as the property type list, but with a fixed command that takes
        /// only user and check-bit parameters. The optional text columns are never read, and
        /// XParentTypeIdForDetailTypes is always Null for these rows.
        /// </summary>
        public List<IDADocumentPropertyType> Select_Document_Property_Detail_Parent_Type_List(int userID, long? checkBit)
        {
            SqlCommand cmd = null;
            cmd = DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Detail_Parent_Type_List);
            
            cmd.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            // A null checkBit is sent as SQL NULL; userID is again bound as SmallInt.
            cmd.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = (object)checkBit ?? DBNull.Value;
           
                DA_Data_Engine de = null;
                if ((_transManager.GetTransaction()) != null)
                    de = new DA_Data_Engine(_transManager.GetTransaction());
                else
                    de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

                using (SqlDataReader dr = de.Read_Record_Item(cmd))
                {
                    if (dr == null)
                        return null;

                    var retList = new List<IDADocumentPropertyType>();

                    while (de.Read(dr))
                    {
                        var docPropType = new DADocumentPropertyType
                        {
                            X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Property_Type_ID", SqlInt16.Null),
                            X_Type_System_Name =DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_System_Name", SqlString.Null),
                            X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Display_Name", SqlString.Null),
                            X_Type_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Description", SqlString.Null),
                            X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Data_Type", SqlString.Null),
                            X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Format_String", SqlString.Null),
                            X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Order_Type", SqlString.Null),
                            X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(dr, "Property_Type_Static", SqlBoolean.False),
                            X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(dr, "Property_Type_Ordering", SqlInt32.Null),
                            X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(dr, "Property_Type_Category_ID", SqlByte.Null),
                            
                            XParentTypeIdForDetailTypes
                            = SqlInt16.Null
                        };

                        // As in the other list readers, rows failing IsValid_Read are left out of
                        // the result.
                        if (docPropType.IsValid_Read) retList.Add(docPropType);

                    }

                    dr.Close();
                    return retList;
                
            }

        }


        /// <summary>
        /// Overload that uses the no-security command, so no user or check-bit parameters are sent.
        /// Both filters are required ints and can never be SQL NULL here.
        /// ParentTypeIdForDetailTypes is read with no ColumnExists check, unlike the optional
        /// columns in the first overload.
        /// </summary>
        public List<IDADocumentPropertyType> Select_Document_Property_Type_List(int staticType, int categoryID)
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List_NoSecurity);

            // Add parametres.
            cmd.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
            // Passing categoryID = 0 sends a literal 0, not SQL NULL.
            cmd.Parameters.Add("@CategoryID", SqlDbType.Int).Value = categoryID;

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader dr = de.Read_Record_Item(cmd))
            {
                if (dr == null)
                    return null;
                
                var retList = new List<IDADocumentPropertyType>();

                while (de.Read(dr))
                {
                    var docPropType = new DADocumentPropertyType
                    {
                        X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Property_Type_ID", SqlInt16.Null),
                        X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_System_Name", SqlString.Null),
                        X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Display_Name", SqlString.Null),
                        X_Type_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Description", SqlString.Null),
                        X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Data_Type", SqlString.Null),
                        X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Format_String", SqlString.Null),
                        X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Order_Type", SqlString.Null),
                        X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(dr, "Property_Type_Static", SqlBoolean.False),
                        X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(dr, "Property_Type_Ordering", SqlInt32.Null),
                        X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(dr, "Property_Type_Category_ID", SqlByte.Null),

                        XParentTypeIdForDetailTypes
                            = DA_Utility.GetSqlInt16FromDataReader(dr, "ParentTypeIdForDetailTypes", SqlInt16.Null)
                    };

                    if (docPropType.IsValid_Read) retList.Add(docPropType);

                }

                dr.Close();
                return retList;
            }
        }

        /// <summary>
        /// Runs a scalar command and converts its result with Convert.ToBoolean; a numeric 1
        /// becomes true, 0 becomes false, and a null object becomes false.
        /// </summary>
        public bool Is_FullTextSearch_Installed()
        {
            var cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Is_FullTextSearch_Installed);

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Convert.ToBoolean also accepts strings such as "True" and any nonzero number, so a
            // result of 2 also gives true.
            return Convert.ToBoolean(de.ExecuteScalar(cmd));
        }

        /// <summary>
        /// Same pattern as Is_FullTextSearch_Installed, but it runs the command that checks for
        /// full-text search together with data.
        /// </summary>
        public bool Is_FullTextSearch_InstalledWithData()
        {
            var cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Is_FullTextSearch_InstalledWithData);

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return Convert.ToBoolean(de.ExecuteScalar(cmd));
        }


      
        /// <summary>
        /// Returns the scalar result as text through ToString, so a numeric result comes back in
        /// its default string form; a null scalar would raise NullReferenceException rather than
        /// return null.
        /// </summary>
        public  string ReadDatabaseVersion()
        {
            var cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_ReadDatabaseVersion);

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return de.ExecuteScalar(cmd).ToString();
           
        }


        public List<IDADocumentPropertyType> Select_Document_Property_Type_List(int userID, long checkBit, int staticType)
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List);

            // Add parametres.
            cmd.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
            cmd.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            cmd.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;
            // The category filter is pinned to SQL NULL here, so callers of this overload cannot
            // narrow by category.
            cmd.Parameters.Add("@CategoryID", SqlDbType.Int).Value = DBNull.Value;

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader dr = de.Read_Record_Item(cmd))
            {
                if (dr == null)
                    return null;

                var retList = new List<IDADocumentPropertyType>();

                while (de.Read(dr))
                {
                    var docPropType = new DADocumentPropertyType
                    {
                        X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Property_Type_ID", SqlInt16.Null),
                        X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_System_Name", SqlString.Null),
                        X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Display_Name", SqlString.Null),
                        X_Type_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Description", SqlString.Null),
                        X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Data_Type", SqlString.Null),
                        X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Format_String", SqlString.Null),
                        X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(dr, "Property_Type_Order_Type", SqlString.Null),
                        X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(dr, "Property_Type_Static", SqlBoolean.False),
                        X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(dr, "Property_Type_Ordering", SqlInt32.Null),
                        X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(dr, "Property_Type_Category_ID", SqlByte.Null)
                    };

                    // Rows are filtered by IsValid_Read, just as in the other property type
                    // readers.
                    if (docPropType.IsValid_Read) retList.Add(docPropType);

                }

                dr.Close();
                return retList;
            }
        }

        /// <summary>
        /// Loads property values through the engine's Read_Record_Item_Asynch variant and delegates
        /// row mapping to ReadPropValue. It takes no parameters, so the command alone decides which
        /// values come back.
        /// </summary>
        public List<IDADocumentPropertyValue> Select_Document_Property_Value_List()
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List);

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader dr = de.Read_Record_Item_Asynch(cmd))
            {
                if (dr == null)
                    return null;

                var retList = new List<IDADocumentPropertyValue>();

                while (de.Read(dr))
                {
                    // ReadPropValue may return null for a row; such rows are skipped rather than
                    // added as null entries.
                    DADocumentPropertyValue docPropValue = ReadPropValue(dr);
                    if (docPropValue != null) retList.Add(docPropValue);

                }

                dr.Close();
                return retList;
            }
        }
        
        /// <summary>
        /// Returns one pair per row, with the document ID as key and the property value ID as
        /// value. Because the result is a list rather than a dictionary, a document with three
        /// values yields three pairs that share one key.
        /// </summary>
        public List<KeyValuePair<long,long>> Select_Document_Property_Record_List(int? filterByPropertyCategory)
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Record_List);

            // The category parameter is added only when a value is supplied; with null, the
            // command runs without @FilterByPropertyCategoryId at all.
            if (filterByPropertyCategory.HasValue)
            {
                cmd.Parameters.Add("@FilterByPropertyCategoryId",SqlDbType.VarChar).Value = filterByPropertyCategory;
            }
                

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader dr = de.Read_Record_Item_Asynch(cmd))
            {
                if (dr == null)
                    return null;

                var retList = new List<KeyValuePair<long,long>>();

                while (de.Read(dr))
                {
                    // Both IDs are read as Int32 and cast to int, then widened to long to fit
                    // KeyValuePair<long,long>; for example, Document_ID 42 becomes the key 42L.
                    var keyValPair = new KeyValuePair<long, long>
                        ((int)DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null),
                        (int)DA_Utility.GetSqlInt32FromDataReader(dr, "Property_Value_ID", SqlInt32.Null));

                    retList.Add(keyValPair);
                }

                dr.Close();
                return retList;
            }
        }

        /// <summary>
        /// Builds one DADocumentGroupNodeIcon per row, with its node ID, its default system name
        /// and its icon bytes exposed as a stream taken from the SqlBytes value.
        /// </summary>
        public List<IDADocumentGroupNodeIcon> Select_Document_Group_Node_Icon_List()
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
              DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Node_Icon_List);

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader dr = de.Read_Record_Item_Asynch(cmd))
            {
                if (dr == null)
                    return null;

                var retList = new List<IDADocumentGroupNodeIcon>();

                while (de.Read(dr))
                {
                    var docNodeIcon = new DADocumentGroupNodeIcon
                    {
                        X_Node_ID = (int)DA_Utility.GetSqlInt32FromDataReader(dr, "Node_ID", SqlInt32.Null)
                    };

                    // The icon bytes are read as SqlBytes, and the object keeps their Stream
                    // rather than a byte array.
                    SqlBytes nodeData = DA_Utility.GetSqlBytesFromDataReader(dr, "Node_Icon_Data", SqlBytes.Null);
                    // A missing system name falls back to an empty string rather than null.
                    docNodeIcon.X_Default_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Default_Node_System_Name", "");
                    docNodeIcon.X_Node_Icon_Data = nodeData.Stream;

                    // Icon rows are added without any validity check, unlike the property type
                    // readers.
                    retList.Add(docNodeIcon);
                }

                dr.Close();
                return retList;
            }
        }

        /// <summary>
        /// Mirrors the node icon reader for property values: each row gives a value ID, a default
        /// system name and an icon stream.
        /// </summary>
        public List<IDADocumentPropertyValueIcon> Select_Document_Property_Value_Icon_List()
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
              DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_Icon_List);

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader dr = de.Read_Record_Item_Asynch(cmd))
            {
                if (dr == null)
                    return null;

                var retList = new List<IDADocumentPropertyValueIcon>();

                while (de.Read(dr))
                {
                    var docValIcon = new DADocumentPropertyValueIcon
                    {
                        X_Value_ID = (int)DA_Utility.GetSqlInt32FromDataReader(dr, "Property_Value_ID", SqlInt32.Null)
                    };

                    // As with node icons, the object stores the stream from the SqlBytes value.
                    SqlBytes valueData = DA_Utility.GetSqlBytesFromDataReader(dr, "Property_Value_Icon_Data", SqlBytes.Null);
                    // The fallback for Default_Node_System_Name is again an empty string.
                    docValIcon.X_Default_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Default_Node_System_Name", "");
                    docValIcon.X_Value_Icon_Data = valueData.Stream;

                    retList.Add(docValIcon);
                }

                dr.Close();
                return retList;
            }
        }

        /// <summary>
        /// Looks up one group-node icon by its default system name and returns only the icon
        /// stream, or null when there is no reader or no matching row.
        /// </summary>
        public Stream Read_Document_Group_Node_Icon_By_Default_Node_System_Name(string nodeSystemName, int bufferSize)
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Document_Group_Node_Icon_By_Default_Node_System_Name);

            DA_Data_Engine de = null;
            if ((_transManager.GetTransaction()) != null)
                de = new DA_Data_Engine(_transManager.GetTransaction());
            else
                de = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The parameter is added after the engine is created; that order is harmless because
            // nothing runs until Read_Record_Item executes the command.
            cmd.Parameters.Add("@NodeSystemName", SqlDbType.VarChar).Value = nodeSystemName;

            using (SqlDataReader dr = de.Read_Record_Item(cmd))
            {
                if (dr == null)
                    return null;

                // The reader is advanced once, directly, so only the first matching row is used;
                // an empty result returns null.
                if (!dr.Read())
                    return null;

                long nodeID = (int)DA_Utility.GetSqlInt32FromDataReader(dr, "Node_ID", SqlInt32.Null);
                SqlBytes nodeData = DA_Utility.GetSqlBytesFromDataReader(dr, "Node_Icon_Data", SqlBytes.Null);
                // The stream is taken from the SqlBytes value before the reader is closed and is
                // handed back to the caller.
                Stream ret = nodeData.Stream;

                dr.Close();
                return ret;
            }
        }
    }
}
