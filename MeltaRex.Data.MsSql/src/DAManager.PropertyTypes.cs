/*
 * Loads document property types by numeric ID or by system name. Each lookup fetches the command
 * for its data-access kind, binds parameters, and builds an engine on the open transaction or on
 * the connection string. It then maps the first row onto a DADocumentPropertyType, closes the
 * reader, and returns the object only when IsValid_Read holds; a null reader or no row gives null.
 * The ID lookup reads the parent detail-type ID only when asked, and reads text casing and colour
 * only if those columns are present. The system-name lookups differ in whether they bind a
 * category ID and whether they read the parent detail-type ID.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Data.MsSql.Helpers;

namespace MeltaRex.Data.MsSql
{
  public partial class DAManager : IDAManager
  {
    #region Read_Document_Property_Type_ByID

    /// <summary>
    /// Executes SQL RETRIEVE - Gets a DADocumentPropertyType object, reading details from the data source.
    /// </summary>
    public IDADocumentPropertyType Read_Document_Property_Type_ByID(int typeID)
    {
      // Passes true, so the ParentTypeIdForDetailTypes column is read as well.
      return Read_Document_Property_Type_ByID(typeID, true);
    }

    public IDADocumentPropertyType Read_Document_Property_Type_ByID_WithoutParent(int typeID)
    {
      // Passes false, so the ParentTypeIdForDetailTypes column is never read and that field is
      // left unset by this call.
      return Read_Document_Property_Type_ByID(typeID, false);
    }

    /// <summary>
    /// Executes SQL RETRIEVE - Gets a DADocumentPropertyType object, reading details from the data source.
    /// </summary>
    public IDADocumentPropertyType Read_Document_Property_Type_ByID(int typeID, bool getParentTypeId)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_ByID);
      // The type ID is bound as SmallInt, the same width as the Int16 Property_Type_ID read back
      // below.
      lCmd.Parameters.Add("@TypeID", SqlDbType.SmallInt).Value = typeID;

      DA_Data_Engine lDataEngine = null;
      // Inside an open transaction the lookup runs on that transaction; otherwise the engine is
      // built from the connection string and command timeout.
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      // The using block disposes the reader even on the early returns that follow.
      using (SqlDataReader lReader = lDataEngine.Read_Record_Item(lCmd))
      {
        if (lReader == null)
        {
          return null;
        }
        // Only the first row is mapped; an empty result gives null.
        if (!lReader.Read())
        {
          lReader.Close();
          return null;
        }

        DADocumentPropertyType lObj = new DADocumentPropertyType();
        // Each column is read by name with a typed Null passed as the default, except
        // Property_Type_Static, whose default is SqlBoolean.False.
        lObj.X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(lReader, "Property_Type_ID", SqlInt16.Null);
        lObj.X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_System_Name", SqlString.Null);
        lObj.X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Display_Name", SqlString.Null);
        lObj.X_Type_Description = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Description", SqlString.Null);
        lObj.X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Data_Type", SqlString.Null);
        lObj.X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Format_String", SqlString.Null);
        lObj.X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Order_Type", SqlString.Null);
        lObj.X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(lReader, "Property_Type_Static", SqlBoolean.False);
        lObj.X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(lReader, "Property_Type_Ordering", SqlInt32.Null);
        // The category ID is read as a single byte, unlike the Int16 type ID and Int32 ordering.
        lObj.X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(lReader, "Property_Type_Category_ID", SqlByte.Null);
        // The parent column is read only on request, so a call through the WithoutParent overload
        // never touches it.
        if (getParentTypeId)
        {
          lObj.XParentTypeIdForDetailTypes = DA_Utility.GetSqlInt16FromDataReader(lReader, "ParentTypeIdForDetailTypes", SqlInt16.Null);
        }
        // ColumnExists guards this read, so the same mapping works whether or not the result
        // includes TextCasingEnumId; the default passed is the None member of TextCasingEnumList,
        // cast to a byte.
        if (DA_Utility.ColumnExists(lReader, "TextCasingEnumId"))
        {
          lObj.X_TextCasingEnumId = DA_Utility.GetSqlByteFromDataReader(lReader, "TextCasingEnumId", (SqlByte)(byte)MeltaRex.NetTiers.Entities.TextCasingEnumList.None);
        }
        // TextColour is likewise read only if present, with a null SqlString passed as the
        // default.
        if (DA_Utility.ColumnExists(lReader, "TextColour"))
        {
          lObj.X_TextColour = DA_Utility.GetSqlStringFromDataReader(lReader, "TextColour", (SqlString)null);
        }
        // The reader is closed before the validity check, so it is closed on both return paths.
        lReader.Close();

        // An object failing IsValid_Read gives null, the same result the caller sees for a missing
        // row.
        if (lObj.IsValid_Read)
        {
          return lObj;
        }
        else
        {
          return null;
        }
      }
    }
    #endregion

    #region Read_Document_Property_Type_BySystemName

    /// <summary>
    /// Executes SQL RETRIEVE - Gets a DADocumentPropertyType object, reading details from the data source.
    /// </summary>
    public IDADocumentPropertyType Read_Document_Property_Type_BySystemName(string typeSystemName, int staticType)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_BySystemName);
      // The system name is bound as NVarChar with a declared size of 200.
      lCmd.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 200).Value = typeSystemName;
      // staticType is sent as an Int, although the Property_Type_Static column is read back as a
      // boolean.
      lCmd.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      using (SqlDataReader lReader = lDataEngine.Read_Record_Item(lCmd))
      {
        if (lReader == null)
        {
          return null;
        }
        if (!lReader.Read())
        {
          lReader.Close();
          return null;
        }

        DADocumentPropertyType lObj = new DADocumentPropertyType();
        lObj.X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(lReader, "Property_Type_ID", SqlInt16.Null);
        lObj.X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_System_Name", SqlString.Null);
        lObj.X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Display_Name", SqlString.Null);
        lObj.X_Type_Description = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Description", SqlString.Null);
        lObj.X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Data_Type", SqlString.Null);
        lObj.X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Format_String", SqlString.Null);
        lObj.X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Order_Type", SqlString.Null);
        lObj.X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(lReader, "Property_Type_Static", SqlBoolean.False);
        lObj.X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(lReader, "Property_Type_Ordering", SqlInt32.Null);
        lObj.X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(lReader, "Property_Type_Category_ID", SqlByte.Null);
        // This overload always reads the parent detail-type ID and never reads the text casing or
        // colour columns.
        lObj.XParentTypeIdForDetailTypes = DA_Utility.GetSqlInt16FromDataReader(lReader, "ParentTypeIdForDetailTypes", SqlInt16.Null);

        lReader.Close();

        if (lObj.IsValid_Read)
        {
          return lObj;
        }
        else
        {
          return null;
        }
      }
    }

    public IDADocumentPropertyType Read_Document_Property_Type_BySystemName(string typeSystemName, int staticType, int categoryID)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_BySystemName);
      lCmd.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 200).Value = typeSystemName;
      lCmd.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
      // The category ID is bound as Int, although Property_Type_Category_ID is read back as a
      // byte.
      lCmd.Parameters.Add("@CategoryID", SqlDbType.Int).Value = categoryID;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      // Null reader and empty-result handling match the two-argument overload: both give null.
      using (SqlDataReader lReader = lDataEngine.Read_Record_Item(lCmd))
      {
        if (lReader == null)
        {
          return null;
        }
        if (!lReader.Read())
        {
          lReader.Close();
          return null;
        }

        DADocumentPropertyType lObj = new DADocumentPropertyType();
        lObj.X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(lReader, "Property_Type_ID", SqlInt16.Null);
        lObj.X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_System_Name", SqlString.Null);
        lObj.X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Display_Name", SqlString.Null);
        lObj.X_Type_Description = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Description", SqlString.Null);
        lObj.X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Data_Type", SqlString.Null);
        lObj.X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Format_String", SqlString.Null);
        lObj.X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Order_Type", SqlString.Null);
        lObj.X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(lReader, "Property_Type_Static", SqlBoolean.False);
        lObj.X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(lReader, "Property_Type_Ordering", SqlInt32.Null);
        lObj.X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(lReader, "Property_Type_Category_ID", SqlByte.Null);
        lObj.XParentTypeIdForDetailTypes = DA_Utility.GetSqlInt16FromDataReader(lReader, "ParentTypeIdForDetailTypes", SqlInt16.Null);

        lReader.Close();

        if (lObj.IsValid_Read)
        {
          return lObj;
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Uses the same command and parameters as the three-argument overload but leaves
    /// ParentTypeIdForDetailTypes unread, so that field stays unset.
    /// </summary>
    public IDADocumentPropertyType Read_Document_Property_Type_BySystemName_UsingLegacyDataTypes(string typeSystemName, int staticType, int categoryID)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_BySystemName);
      lCmd.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 200).Value = typeSystemName;
      lCmd.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
      lCmd.Parameters.Add("@CategoryID", SqlDbType.Int).Value = categoryID;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      using (SqlDataReader lReader = lDataEngine.Read_Record_Item(lCmd))
      {
        if (lReader == null)
        {
          return null;
        }
        // No row gives null, as in the other lookups.
        if (!lReader.Read())
        {
          lReader.Close();
          return null;
        }

        DADocumentPropertyType lObj = new DADocumentPropertyType();
        lObj.X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(lReader, "Property_Type_ID", SqlInt16.Null);
        lObj.X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_System_Name", SqlString.Null);
        lObj.X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Display_Name", SqlString.Null);
        lObj.X_Type_Description = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Description", SqlString.Null);
        lObj.X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Data_Type", SqlString.Null);
        lObj.X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Format_String", SqlString.Null);
        lObj.X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Property_Type_Order_Type", SqlString.Null);
        lObj.X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(lReader, "Property_Type_Static", SqlBoolean.False);
        lObj.X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(lReader, "Property_Type_Ordering", SqlInt32.Null);
        // The mapping ends at the category ID; no parent, casing or colour column is read here.
        lObj.X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(lReader, "Property_Type_Category_ID", SqlByte.Null);

        lReader.Close();

        // Validation runs after the reader is closed, as in the other lookups; an invalid object
        // gives null.
        if (lObj.IsValid_Read)
        {
          return lObj;
        }
        else
        {
          return null;
        }
      }
    }

    #endregion

  }
}
