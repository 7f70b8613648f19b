/*
 * Reads and deletes system objects, document records, users and user groups through SQL commands
 * that DA_Data_Access_Command hands out by enum value. Every method takes the same path: it gets a
 * prepared SqlCommand, adds typed parameters, and builds a DA_Data_Engine. That engine joins the
 * transaction held by _transManager when there is one, or otherwise uses _Connection_String and
 * _Command_Timeout_Seconds. Select methods copy named columns from a SqlDataReader into a DA
 * object through DA_Utility and return the object only when its IsValid_Read check passes,
 * otherwise null. Delete methods report success only when the engine returns exactly 1.
 */
using MeltaRex.Data.MsSql.Helpers;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
	public partial class DAManager : IDAManager
	{
		#region system_object
		/// <summary>
		/// Looks up one system object by ID. Returns null when the engine gives no reader, when the
		/// query yields no row, or when the filled object fails IsValid_Read. Only the first row is
		/// read, so any further rows are ignored.
		/// </summary>
		public IDASystemObject Select_System_Object_ByID(long objectID)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_System_Object_ByID));

			// The value is sent as SqlDbType.Int although objectID is a long, so callers keep
			// objectID within the 32-bit int range; for example, 42 goes to the command as 42.
			cmd.Parameters.Add("@ObjectID", SqlDbType.Int).Value = objectID;

			// Inside an open transaction the engine is bound to that transaction, so this read
			// runs in the same unit of work as earlier writes. Without a transaction, a new engine
			// works from the connection string with the configured timeout.
			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
			// The using block disposes the reader on every exit path, including the early returns
			// below. The explicit Close calls release it before the validity check runs.
			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				// A null reader from the engine is reported to the caller exactly like a missing
				// record.
				if (dr == null)
					return null;

				// Read moves to the first row; false means the lookup matched nothing.
				if (!dr.Read())
				{
					dr.Close();
					return null;
				}

				DASystemObject sysObj = new DASystemObject();

				// The third argument is the fallback handed to DA_Utility, and here every column
				// uses the matching SqlTypes Null. Absent values therefore show up as IsNull on
				// the object.
				sysObj.X_Object_ID = DA_Utility.GetSqlInt32FromDataReader(dr, "Object_ID", System.Data.SqlTypes.SqlInt32.Null);
				sysObj.X_Object_Type_ID = DA_Utility.GetSqlInt32FromDataReader(dr, "Object_Type_ID", System.Data.SqlTypes.SqlInt32.Null);
				sysObj.X_Object_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Object_System_Name", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Object_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Display_Name", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Object_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Description", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Object_Operation = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Operation", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Access_Mask = DA_Utility.GetSqlInt32FromDataReader(dr, "Access_Mask", System.Data.SqlTypes.SqlInt32.Null);
				sysObj.X_Object_GUID = DA_Utility.GetSqlGuidFromDataReader(dr, "Object_GUID", System.Data.SqlTypes.SqlGuid.Null);

				dr.Close();

				// IsValid_Read decides whether a filled object counts as found; a row that fails
				// it yields null just as a missing row does.
				if (sysObj.IsValid_Read)
					return sysObj;
				else
					return null;
			}
		}
		/// <summary>
		/// Finds a system object by type ID and system name together, so the same name under
		/// another type ID is a different lookup. The null cases match Select_System_Object_ByID.
		/// </summary>
		public IDASystemObject Select_System_Object_BySystemName(int objectTypeID, string objectSystemName)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_System_Object_BySystemName));

			cmd.Parameters.Add("@ObjectTypeID", SqlDbType.Int).Value = objectTypeID;
			cmd.Parameters.Add("@ObjectSystemName", SqlDbType.NVarChar, 255).Value = objectSystemName;
			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
			// Only the first matching row is used; any further rows with the same type and name
			// are ignored.
			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				if (dr == null)
					return null;

				if (!dr.Read())
				{
					dr.Close();
					return null;
				}

				DASystemObject sysObj = new DASystemObject();

				sysObj.X_Object_ID = DA_Utility.GetSqlInt32FromDataReader(dr, "Object_ID", System.Data.SqlTypes.SqlInt32.Null);
				sysObj.X_Object_Type_ID = DA_Utility.GetSqlInt32FromDataReader(dr, "Object_Type_ID", System.Data.SqlTypes.SqlInt32.Null);
				sysObj.X_Object_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Object_System_Name", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Object_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Display_Name", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Object_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Description", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Object_Operation = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Operation", System.Data.SqlTypes.SqlString.Null);
				sysObj.X_Access_Mask = DA_Utility.GetSqlInt32FromDataReader(dr, "Access_Mask", System.Data.SqlTypes.SqlInt32.Null);
				sysObj.X_Object_GUID = DA_Utility.GetSqlGuidFromDataReader(dr, "Object_GUID", System.Data.SqlTypes.SqlGuid.Null);

				dr.Close();

				if (sysObj.IsValid_Read)
					return sysObj;
				else
					return null;
			}
		}
		/// <summary>
		/// Returns every system object of one type that passes IsValid_Read. Rows that fail the
		/// check are skipped and reading continues with the next row.
		/// </summary>
		public List<IDASystemObject> Select_System_Object_List_ByObjectTypeID(int objectTypeID)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_System_Object_List_ByObjectTypeID));

			cmd.Parameters.Add("@ObjectTypeID", SqlDbType.Int).Value = objectTypeID;

			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				if (dr == null)
					return null;

				// The list is created only after a reader is obtained, so the caller gets null for
				// no reader and an empty list when no rows match.
				List<IDASystemObject> sysObjList = new List<IDASystemObject>();

				// Rows are advanced through der.Read with the reader, and each pass builds a fresh
				// DASystemObject, so list entries never share an instance.
				while (der.Read(dr))
				{
					DASystemObject sysObj = new DASystemObject();

					sysObj.X_Object_ID = DA_Utility.GetSqlInt32FromDataReader(dr, "Object_ID", System.Data.SqlTypes.SqlInt32.Null);
					sysObj.X_Object_Type_ID = DA_Utility.GetSqlInt32FromDataReader(dr, "Object_Type_ID", System.Data.SqlTypes.SqlInt32.Null);
					sysObj.X_Object_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Object_System_Name", System.Data.SqlTypes.SqlString.Null);
					sysObj.X_Object_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Display_Name", System.Data.SqlTypes.SqlString.Null);
					sysObj.X_Object_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Description", System.Data.SqlTypes.SqlString.Null);
					sysObj.X_Object_Operation = DA_Utility.GetSqlStringFromDataReader(dr, "Object_Operation", System.Data.SqlTypes.SqlString.Null);
					sysObj.X_Access_Mask = DA_Utility.GetSqlInt32FromDataReader(dr, "Access_Mask", System.Data.SqlTypes.SqlInt32.Null);
					sysObj.X_Object_GUID = DA_Utility.GetSqlGuidFromDataReader(dr, "Object_GUID", System.Data.SqlTypes.SqlGuid.Null);

					// For example, three rows where the second fails IsValid_Read give a list of
					// two entries, the first and third, in reader order.
					if (sysObj.IsValid_Read)
						sysObjList.Add(sysObj);
				}
				dr.Close();
				return sysObjList;
			}
		}

		/// <summary>
		/// Deletes one system object by ID, which is sent as a 32-bit int as in the select.
		/// </summary>
		public bool Delete_System_Object(long objectID)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_System_Object));

			cmd.Parameters.Add("@ObjectID", SqlDbType.Int).Value = objectID;

			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			// Success means the engine returned exactly 1; a return of 0, or any other value,
			// gives false.
			int retVal = der.ExecuteNonQuery(cmd);
			if (retVal == 1)
				return true;
			else
				return false;
		}
		#endregion

		#region Document
		/// <summary>
		/// do not delete the main document data with this call
		/// </summary>
		public bool Delete_Document_Info(long documentID)
		{
			// Only the info record is targeted here; Delete_Document_Data is the separate call for
			// the document's data. Both send the ID as a 32-bit int.
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Info));

			cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			// Returns true only for an engine result of exactly 1.
			int retVal = der.ExecuteNonQuery(cmd);
			if (retVal == 1)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Removes the document's data by ID through its own command. Both document deletes build
		/// their engine from the current _transManager transaction when one exists, so running them
		/// inside one transaction keeps the two steps in the same unit of work.
		/// </summary>
		public bool Delete_Document_Data(long documentID)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Data));

			cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			// As with the other deletes, true only for a result of exactly 1.
			int retVal = der.ExecuteNonQuery(cmd);
			if (retVal == 1)
				return true;
			else
				return false;
		}
		#endregion

		#region UserInfo
		/// <summary>
		/// Loads one user by ID. The ID is sent as SmallInt, so it must lie in the Int16 range of
		/// -32768 to 32767. Returns null on no reader, no row, or a failed IsValid_Read.
		/// </summary>
		public IDAUserInfo Select_User_Info_ByID(int userID)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Info_ByID));

			cmd.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;

			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				if (dr == null)
					return null;

				if (!dr.Read())
				{
					dr.Close();
					return null;
				}

				DAUserInfo userInfo = new DAUserInfo();

				// User_ID is read back as Int16 to match the SmallInt parameter; every other
				// column falls back to its SqlTypes Null.
				userInfo.X_User_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "User_ID", System.Data.SqlTypes.SqlInt16.Null);
				userInfo.X_User_Login_Name = DA_Utility.GetSqlStringFromDataReader(dr, "User_Login_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_User_Password = DA_Utility.GetSqlStringFromDataReader(dr, "User_Password", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_First_Name = DA_Utility.GetSqlStringFromDataReader(dr, "First_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Middle_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Middle_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Last_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Last_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_EmailAddress = DA_Utility.GetSqlStringFromDataReader(dr, "EmailAddress", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Display_Name", System.Data.SqlTypes.SqlString.Null);
	            // ActiveDirectoryLogonName is read only when the result set contains it; otherwise
	            // X_AdLoginName keeps the value a new DAUserInfo starts with.
	            if (DA_Utility.ColumnExists(dr, "ActiveDirectoryLogonName"))
	            {
	                userInfo.X_AdLoginName = DA_Utility.GetSqlStringFromDataReader(dr, "ActiveDirectoryLogonName", System.Data.SqlTypes.SqlString.Null);
	            }
				userInfo.X_Title = DA_Utility.GetSqlStringFromDataReader(dr, "Title", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Gender = DA_Utility.GetSqlStringFromDataReader(dr, "Gender", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_DOB = DA_Utility.GetSqlDateTimeFromDataReader(dr, "DOB", System.Data.SqlTypes.SqlDateTime.Null);
				userInfo.X_User_Active = DA_Utility.GetSqlBooleanFromDataReader(dr, "User_Active", System.Data.SqlTypes.SqlBoolean.Null);
				userInfo.X_Login_Time = DA_Utility.GetSqlDateTimeFromDataReader(dr, "Login_Time", System.Data.SqlTypes.SqlDateTime.Null);

				// When the result set lacks Is_Password_Encrypted, the flag is set to
				// SqlBoolean.True. When the column is present, it is read with SqlBoolean.Null as
				// its fallback.
				if (DA_Utility.ColumnExists(dr, "Is_Password_Encrypted")) userInfo.X_Is_Password_Encrypted = DA_Utility.GetSqlBooleanFromDataReader(dr, "Is_Password_Encrypted", System.Data.SqlTypes.SqlBoolean.Null);
				else{ userInfo.X_Is_Password_Encrypted = System.Data.SqlTypes.SqlBoolean.True; }

				// Salt is copied only when the column exists; otherwise X_Salt keeps the value
				// DAUserInfo starts with.
				if (DA_Utility.ColumnExists(dr, "Salt")) userInfo.X_Salt = DA_Utility.GetSqlStringFromDataReader(dr, "Salt", System.Data.SqlTypes.SqlString.Null);

				dr.Close();

				if (userInfo.IsValid_Read)
					return userInfo;
				else
					return null;
			}
		}
		/// <summary>
		/// Loads one user by login name, sent as NVarChar with size 255. The null rules are the
		/// same as for Select_User_Info_ByID.
		/// </summary>
		public IDAUserInfo Select_User_Info_ByLogin(string loginName)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Info_ByLogin));

			cmd.Parameters.Add("@UserLoginName", SqlDbType.NVarChar, 255).Value = loginName;

			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				if (dr == null)
					return null;


				if (!dr.Read())
				{
					dr.Close();
					return null;
				}

				DAUserInfo userInfo = new DAUserInfo();

				userInfo.X_User_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "User_ID", System.Data.SqlTypes.SqlInt16.Null);
				userInfo.X_User_Login_Name = DA_Utility.GetSqlStringFromDataReader(dr, "User_Login_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_User_Password = DA_Utility.GetSqlStringFromDataReader(dr, "User_Password", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_First_Name = DA_Utility.GetSqlStringFromDataReader(dr, "First_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Middle_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Middle_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Last_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Last_Name", System.Data.SqlTypes.SqlString.Null);
	            // In this method EmailAddress and ActiveDirectoryLogonName are guarded with
	            // HasColumn, while the password columns below use ColumnExists. In both cases the
	            // check only decides whether the column is read.
	            if (DA_Utility.HasColumn(dr, "EmailAddress"))
	            {
	                userInfo.X_EmailAddress = DA_Utility.GetSqlStringFromDataReader(dr, "EmailAddress", System.Data.SqlTypes.SqlString.Null);

	            }
				userInfo.X_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Display_Name", System.Data.SqlTypes.SqlString.Null);
	            if (DA_Utility.HasColumn(dr, "ActiveDirectoryLogonName"))
	            {
	                userInfo.X_AdLoginName = DA_Utility.GetSqlStringFromDataReader(dr, "ActiveDirectoryLogonName", System.Data.SqlTypes.SqlString.Null);
	            }
				userInfo.X_Title = DA_Utility.GetSqlStringFromDataReader(dr, "Title", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Gender = DA_Utility.GetSqlStringFromDataReader(dr, "Gender", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_DOB = DA_Utility.GetSqlDateTimeFromDataReader(dr, "DOB", System.Data.SqlTypes.SqlDateTime.Null);
				userInfo.X_User_Active = DA_Utility.GetSqlBooleanFromDataReader(dr, "User_Active", System.Data.SqlTypes.SqlBoolean.Null);
				userInfo.X_Login_Time = DA_Utility.GetSqlDateTimeFromDataReader(dr, "Login_Time", System.Data.SqlTypes.SqlDateTime.Null);

				// Same defaulting as the by-ID lookup: a missing Is_Password_Encrypted column
				// means True.
				if (DA_Utility.ColumnExists(dr, "Is_Password_Encrypted")) userInfo.X_Is_Password_Encrypted = DA_Utility.GetSqlBooleanFromDataReader(dr, "Is_Password_Encrypted", System.Data.SqlTypes.SqlBoolean.Null);
				else{ userInfo.X_Is_Password_Encrypted = System.Data.SqlTypes.SqlBoolean.True; }

				if (DA_Utility.ColumnExists(dr, "Salt")) userInfo.X_Salt = DA_Utility.GetSqlStringFromDataReader(dr, "Salt", System.Data.SqlTypes.SqlString.Null);

				dr.Close();

				if (userInfo.IsValid_Read)
					return userInfo;
				else
					return null;
			}
		}
		/// <summary>
		/// Loads one user by email address, sent as NVarChar with size 255. The optional columns
		/// are guarded with HasColumn as in the login lookup, and the result is null on no reader,
		/// no row, or a failed IsValid_Read.
		/// </summary>
		public IDAUserInfo Select_User_Info_ByEmailAddress(string emailAddress)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Info_ByEmailAddress));

			cmd.Parameters.Add("@EmailAddress", SqlDbType.NVarChar, 255).Value = emailAddress;

			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				if (dr == null)
					return null;


				if (!dr.Read())
				{
					dr.Close();
					return null;
				}

				DAUserInfo userInfo = new DAUserInfo();

				userInfo.X_User_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "User_ID", System.Data.SqlTypes.SqlInt16.Null);
				userInfo.X_User_Login_Name = DA_Utility.GetSqlStringFromDataReader(dr, "User_Login_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_User_Password = DA_Utility.GetSqlStringFromDataReader(dr, "User_Password", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_First_Name = DA_Utility.GetSqlStringFromDataReader(dr, "First_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Middle_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Middle_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Last_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Last_Name", System.Data.SqlTypes.SqlString.Null);
	            if (DA_Utility.HasColumn(dr, "EmailAddress"))
	            {
	                userInfo.X_EmailAddress = DA_Utility.GetSqlStringFromDataReader(dr, "EmailAddress", System.Data.SqlTypes.SqlString.Null);
	            }
	            if (DA_Utility.HasColumn(dr, "ActiveDirectoryLogonName"))
	            {
	                userInfo.X_AdLoginName = DA_Utility.GetSqlStringFromDataReader(dr, "ActiveDirectoryLogonName", System.Data.SqlTypes.SqlString.Null);
	            }
				userInfo.X_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Display_Name", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Title = DA_Utility.GetSqlStringFromDataReader(dr, "Title", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_Gender = DA_Utility.GetSqlStringFromDataReader(dr, "Gender", System.Data.SqlTypes.SqlString.Null);
				userInfo.X_DOB = DA_Utility.GetSqlDateTimeFromDataReader(dr, "DOB", System.Data.SqlTypes.SqlDateTime.Null);
				userInfo.X_User_Active = DA_Utility.GetSqlBooleanFromDataReader(dr, "User_Active", System.Data.SqlTypes.SqlBoolean.Null);
				userInfo.X_Login_Time = DA_Utility.GetSqlDateTimeFromDataReader(dr, "Login_Time", System.Data.SqlTypes.SqlDateTime.Null);

				// A missing Is_Password_Encrypted column again defaults to SqlBoolean.True.
				if (DA_Utility.ColumnExists(dr, "Is_Password_Encrypted")) userInfo.X_Is_Password_Encrypted = DA_Utility.GetSqlBooleanFromDataReader(dr, "Is_Password_Encrypted", System.Data.SqlTypes.SqlBoolean.Null);
				else{ userInfo.X_Is_Password_Encrypted = System.Data.SqlTypes.SqlBoolean.True; }


				dr.Close();

				// Only an object that passes IsValid_Read is returned to the caller.
				if (userInfo.IsValid_Read)
					return userInfo;
				else
					return null;
			}
		}

		#endregion

		#region UserGroup
		/// <summary>
		/// Loads one group by ID. The ID is sent as SmallInt, so it must fit the Int16 range. Null
		/// results follow the same rules as the user lookups.
		/// </summary>
		public IDAUserGroup Select_User_Group_ByID(int groupID)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Group_ByID));

			cmd.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;
			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				if (dr == null)
					return null;

				if (!dr.Read())
				{
					dr.Close();
					return null;
				}

				DAUserGroup groupInfo = new DAUserGroup();

				groupInfo.X_Group_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Group_ID", System.Data.SqlTypes.SqlInt16.Null);
				groupInfo.X_Group_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Group_System_Name", System.Data.SqlTypes.SqlString.Null);
				groupInfo.X_Group_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Group_Display_Name", System.Data.SqlTypes.SqlString.Null);
				groupInfo.X_Group_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Group_Description", System.Data.SqlTypes.SqlString.Null);
				// Unlike every other column here, Group_Active uses SqlBoolean.True as its
				// fallback, so the fallback case yields an active group rather than a null flag.
				groupInfo.X_Group_Active = DA_Utility.GetSqlBooleanFromDataReader(dr, "Group_Active", System.Data.SqlTypes.SqlBoolean.True);

				dr.Close();

				if (groupInfo.IsValid_Read)
					return groupInfo;
				else
					return null;
			}
		}
		/// <summary>
		/// Looks up one group by its system name, sent as NVarChar with size 255. Returns null on
		/// no reader, no row, or a failed IsValid_Read.
		/// </summary>
		public IDAUserGroup Select_User_Group_BySystemName(string groupSystemName)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Group_BySystemName));

			cmd.Parameters.Add("@GroupSystemName", SqlDbType.NVarChar, 255).Value = groupSystemName;
			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			using (SqlDataReader dr = der.Read_Record_Item(cmd))
			{
				if (dr == null)
					return null;

				if (!dr.Read())
				{
					dr.Close();
					return null;
				}

				DAUserGroup groupInfo = new DAUserGroup();

				groupInfo.X_Group_ID = DA_Utility.GetSqlInt16FromDataReader(dr, "Group_ID", System.Data.SqlTypes.SqlInt16.Null);
				groupInfo.X_Group_System_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Group_System_Name", System.Data.SqlTypes.SqlString.Null);
				groupInfo.X_Group_Display_Name = DA_Utility.GetSqlStringFromDataReader(dr, "Group_Display_Name", System.Data.SqlTypes.SqlString.Null);
				groupInfo.X_Group_Description = DA_Utility.GetSqlStringFromDataReader(dr, "Group_Description", System.Data.SqlTypes.SqlString.Null);
				// Group_Active uses the same True fallback as in the by-ID lookup.
				groupInfo.X_Group_Active = DA_Utility.GetSqlBooleanFromDataReader(dr, "Group_Active", System.Data.SqlTypes.SqlBoolean.True);

				dr.Close();

				if (groupInfo.IsValid_Read)
					return groupInfo;
				else
					return null;
			}
		}

		/// <summary>
		/// Deletes a group by ID, sent as SmallInt, and joins the current transaction when one
		/// exists.
		/// </summary>
		public bool Delete_User_Group(int groupID)
		{
			SqlCommand cmd = (DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_User_Group));

			cmd.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;
			DA_Data_Engine der = null;
			if (_transManager.GetTransaction() != null)
				der = new DA_Data_Engine(_transManager.GetTransaction());
			else
				der = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

			// True only when the engine returns exactly 1; any other value, such as 0, gives
			// false.
			int retVal = der.ExecuteNonQuery(cmd);
			if (retVal == 1)
				return true;
			else
				return false;
		}
		#endregion
	}
}
