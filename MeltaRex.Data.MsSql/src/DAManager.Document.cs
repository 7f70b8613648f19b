/*
 * Reads document content, previews and log entries, and runs copy and merge commands, each method
 * following the same steps. It fetches the SqlCommand for one data-access command kind and binds
 * named parameters. It then builds a DA_Data_Engine either on the transaction held by
 * _transManager or from the stored connection string and command timeout. Single-row reads map the
 * first row onto a data object, close the reader, and return the object only when IsValid_Read
 * holds. Binary reads pass a column name to the engine, which writes to a file path or a
 * MemoryStream. Copy methods return the engine's Int32 result.
 */
using System;
using System.Collections.Generic;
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
    #region IO_Select_Document_Data

    /// <summary>
    /// Executes SQL RETRIEVE - Gets a DADocumentData object, reading details from the data source.
    /// </summary>
    public IDADocumentData Read_Document_Data_ByID(Int64 documentID)
    {
      SqlCommand lCmd = null;
      // The enum value selects which command is used; the parameter names added below must match
      // the ones that command declares.
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Data);
      lCmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

      DA_Data_Engine lDataEngine = null;
      // With an open transaction the engine is built on it, so this read runs inside that
      // transaction; otherwise a standalone engine uses the connection string and timeout.
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      // The using block disposes the reader on every path, including the early returns below.
      using (SqlDataReader lReader = lDataEngine.Read_Record_Item(lCmd))
      {
        // A null reader is handled as "no result" and gives null, the same outcome as an empty
        // result.
        if (lReader == null)
        {
          return null;
        }
        // Only the first row is read; any further rows the command returns are ignored.
        if (!lReader.Read())
        {
          lReader.Close();
          return null;
        }

        DADocumentData lObj = new DADocumentData();
        // Each column is read by name, and a Null SqlType value is passed to the helper as the
        // default for that column.
        lObj.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(lReader, "Document_ID", SqlInt32.Null);
        lObj.X_Document_Data = DA_Utility.GetSqlBytesFromDataReader(lReader, "Document_Data", SqlBytes.Null);

        // The reader is closed here, before the validity check, so both return paths below leave
        // it closed.
        lReader.Close();

        // An object failing IsValid_Read is dropped, so the caller gets null just as for a missing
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

    #region Read_Document_Data_ByID_ToDisk

    /// <summary>
    /// Executes SQL RETRIEVE - Reads the document data from the data source and writes it to disk.
    /// </summary>
    public string Read_Document_Data_ByID_ToDisk(Int64 documentID, string path, int bufferSize)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Data);
      lCmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      // Of the disk and stream reads here, only this one registers the engine under its command
      // kind before reading.
      lDataEngine.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Data);

      // The Document_Data column name, target path and bufferSize go to the engine; the string it
      // returns is passed back unchanged.
      return lDataEngine.ReadVarBinaryToDisk(lCmd, "Document_Data", path, bufferSize);
    }
    #endregion

    #region ReadPreviewData

    /// <summary>
    /// Follows Read_Document_Data_ByID_ToDisk but uses the preview command and the
    /// Document_Preview_Data column, and does not register the engine in the running list.
    /// </summary>
    public string Read_Preview_Data_ByID_ToDisk(Int64 documentID, string path, int bufferSize)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Preview_Data);
      lCmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      return lDataEngine.ReadVarBinaryToDisk(lCmd, "Document_Preview_Data", path, bufferSize);
    }

    /// <summary>
    /// Returns the MemoryStream built by the engine from the Document_Preview_Data column, using
    /// bufferSize; no file is written.
    /// </summary>
    public System.IO.MemoryStream Read_Preview_Data_ByID_ToStream(Int64 documentID, int bufferSize)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Preview_Data);
      lCmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      return lDataEngine.ReadVarBinaryToStream(lCmd, "Document_Preview_Data", bufferSize);
    }
    #endregion

    #region Read_Document_Preview_ByID

    /// <summary>
    /// Executes SQL RETRIEVE - Gets a DADocumentPreview object, reading details from the data source.
    /// </summary>
    public IDADocumentPreview Read_Document_Preview_ByID(Int64 documentID)
    {
      // Same row-to-object steps as Read_Document_Data_ByID, but with the
      // IO_Select_Document_Preview command and the preview data column.
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Preview);
      lCmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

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

        DADocumentPreview lObj = new DADocumentPreview();
        lObj.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(lReader, "Document_ID", SqlInt32.Null);
        lObj.X_Document_Preview_Data = DA_Utility.GetSqlBytesFromDataReader(lReader, "Document_Preview_Data", SqlBytes.Null);

        lReader.Close();

        // As with the data read, an object failing IsValid_Read yields null rather than a partly
        // filled object.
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

    #region IO_Copy_Document_To_Node

    /// <summary>
    /// Executes SQL INSERT - Copies the document to the given node, returns the new ID.
    /// </summary>
    public int CopyDocumentToNode(Int64 documentID, Int64 nodeID, Boolean replaceSecurity, Boolean isCopyData)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Copy_Document_To_Node);
      lCmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
      lCmd.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
      // Both flags are bound as SQL bits, so true and false are sent as 1 and 0.
      lCmd.Parameters.Add("@ReplaceSecurity", SqlDbType.Bit).Value = replaceSecurity;
      lCmd.Parameters.Add("@IsCopyData", SqlDbType.Bit).Value = isCopyData;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      // The new ID is the Int32 value the engine gets back from the insert command, returned to
      // the caller as is.
      return lDataEngine.RunGetReturnInt32ValueInsert(lCmd);
    }
    #endregion

    #region Copy_Node_To_Node
    public int Copy_Node_To_Node(int nodeID, int newParentNodeID, Boolean replaceSecurity)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Copy_Node_To_Node);
      lCmd.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
      lCmd.Parameters.Add("@ParentNodeID", SqlDbType.Int).Value = newParentNodeID;
      lCmd.Parameters.Add("@ReplaceSecurity", SqlDbType.Bit).Value = replaceSecurity;


      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      return lDataEngine.RunGetReturnInt32ValueInsert(lCmd);
    }
    #endregion

    public void Merge_Document_Property_Value(int valueMergedFromID, int valueMergedIntoID)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Merge_Document_Property_Value);
      // The "into" value is added before the "from" value, the reverse of the argument order;
      // parameters are matched by name, so this order has no effect.
      lCmd.Parameters.Add("@ValueMergedIntoID", SqlDbType.Int).Value = valueMergedIntoID;
      lCmd.Parameters.Add("@ValueMergedFromID", SqlDbType.Int).Value = valueMergedFromID;

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      // Runs the merge for its effect only; no row count or result reaches the caller.
      lDataEngine.ExecuteNonQuery(lCmd);
    }

    #region IO_Select_Document_Log

    /// <summary>
    /// Retrieve a list of document logs for the given document.
    /// </summary>
    public List<IDADocumentLog> Read_Document_Log_List(Int64 documentID, DateTime? logDateStart, DateTime? logDateEnd, int? logUserID)
    {
      SqlCommand lCmd = null;
      lCmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Log);
      lCmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

      // Each optional filter is added without a value and then set to either the given value or a
      // SQL NULL, so the command always receives all three parameters.
      lCmd.Parameters.Add("@LogDateStart", SqlDbType.DateTime);
      if (logDateStart.HasValue)
      {
        lCmd.Parameters["@LogDateStart"].Value = logDateStart.Value;
      }
      else
      {
        lCmd.Parameters["@LogDateStart"].Value = SqlDateTime.Null;
      }

      lCmd.Parameters.Add("@LogDateEnd", SqlDbType.DateTime);
      if (logDateEnd.HasValue)
      {
        lCmd.Parameters["@LogDateEnd"].Value = logDateEnd.Value;
      }
      else
      {
        lCmd.Parameters["@LogDateEnd"].Value = SqlDateTime.Null;
      }

      lCmd.Parameters.Add("@LogUserID", SqlDbType.SmallInt);
      if (logUserID.HasValue)
      {
        lCmd.Parameters["@LogUserID"].Value = logUserID.Value;
      }
      else
      {
        lCmd.Parameters["@LogUserID"].Value = SqlDateTime.Null;
      }

      DA_Data_Engine lDataEngine = null;
      if (_transManager.GetTransaction() != null)
        lDataEngine = new DA_Data_Engine(_transManager.GetTransaction());
      else
        lDataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

      using (SqlDataReader lReader = lDataEngine.Read_Record_Item(lCmd))
      {
        // A null reader gives null, whereas a query with no rows gives an empty list.
        if (lReader == null)
        {
          return null;
        }

        List<IDADocumentLog> documentLogs = new List<IDADocumentLog>();
        // Rows are advanced through the engine's Read method rather than by calling lReader.Read
        // directly.
        while (lDataEngine.Read(lReader))
        {
          DADocumentLog lObj = new DADocumentLog();
          lObj.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(lReader, "Document_ID", SqlInt32.Null);
          lObj.X_Operation_Type = DA_Utility.GetSqlStringFromDataReader(lReader, "Operation_Type", SqlString.Null);
          lObj.X_Log_Date = DA_Utility.GetSqlDateTimeFromDataReader(lReader, "Log_Date", SqlDateTime.Null);
          lObj.X_Log_User_ID = DA_Utility.GetSqlInt16FromDataReader(lReader, "Log_User_ID", SqlInt16.Null);
          lObj.X_Log_User_Display_Name = DA_Utility.GetSqlStringFromDataReader(lReader, "Log_User_Display_Name", SqlString.Null);

          // Rows failing IsValid_Read are skipped, so the list can be shorter than the number of
          // rows returned.
          if (lObj.IsValid_Read)
          {
            documentLogs.Add(lObj);
          }
        }
        lReader.Close();
        return documentLogs;
      }
    }

    #endregion
  }
}
