/*
 * Writes users, user groups, their profiles, system information and security access entries to SQL
 * Server, and checks for system administrator access. Most methods cast the interface argument to
 * its concrete DA type and return false early when its validity flag is unset. They then fetch a
 * prepared command by enum from DA_Data_Access_Command, bind typed parameters mostly from the X_
 * properties and run it through a DA_Data_Engine. That engine is built on the transaction held by
 * _transManager when one is open, otherwise on the connection string and command timeout, so a
 * write made during an open transaction runs inside it. InternalException packs a layer and a
 * level into its numeric id.
 */
#region Using Directives

using System;
using MeltaRex.DataInterface;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Reflection;
using MeltaRex.Data.MsSql.Helpers;
using log4net;
#endregion

namespace MeltaRex.Data.MsSql
{
	public partial class DAManager : IDAManager
	{
		/// <summary>
		/// Returns false without reaching the database when IsValid_Insert fails, and throws a cast
		/// exception if arg is not a DAUserInfo. Otherwise the insert's returned id is stored on
		/// the object before it is checked, so the caller sees that value even when the result is
		/// false.
		/// </summary>
		public bool Insert_User_Info(IDAUserInfo arg)
		{
			DAUserInfo data_obj = (DAUserInfo)arg;
			if ((data_obj.IsValid_Insert == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_User_Info);
			
			// Set command paramaters
			cmd.Parameters.Add("@UserLoginName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_User_Login_Name;
			// The password goes out as the object holds it; X_Is_Password_Encrypted is sent
			// alongside so the stored row records which form it is in.
			cmd.Parameters.Add("@UserPassword", System.Data.SqlDbType.NVarChar, 600).Value = data_obj.X_User_Password;
			cmd.Parameters.Add("@FirstName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_First_Name;
			cmd.Parameters.Add("@MiddleName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Middle_Name;
			cmd.Parameters.Add("@LastName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Last_Name;
			cmd.Parameters.Add("@EmailAddress", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_EmailAddress;
			cmd.Parameters.Add("@DisplayName", System.Data.SqlDbType.NVarChar, 500).Value = data_obj.X_Display_Name;
			cmd.Parameters.Add("@ActiveDirectoryLogonName", System.Data.SqlDbType.NVarChar, 500).Value = data_obj.X_AdLoginName;
			cmd.Parameters.Add("@Title", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Title;
			cmd.Parameters.Add("@Gender", System.Data.SqlDbType.NVarChar, 50).Value = data_obj.X_Gender;
			cmd.Parameters.Add("@DOB", System.Data.SqlDbType.DateTime).Value = data_obj.X_DOB;
			cmd.Parameters.Add("@UserActive", System.Data.SqlDbType.Bit).Value = data_obj.X_User_Active;
			cmd.Parameters.Add("@IsPasswordEncrypted", System.Data.SqlDbType.Bit).Value = data_obj.X_Is_Password_Encrypted;
			
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			
			// Get new record id
			data_obj.X_User_ID = Data_Engine.RunGetReturnInt16ValueInsert(cmd);
			// Check for output return value
			return DA_Utility.IsValid_ReturnValue_SqlInt32(data_obj.X_User_ID);
			
		}
		
		/// <summary>
		/// The object's password is written on update only when isChangePassword is true.
		/// </summary>
		public bool Update_User_Info(IDAUserInfo arg, bool isChangePassword)
		{
			// Unlike the insert, this also binds @UserID and @LoginTime, and it returns true once
			// the command runs, whatever number of rows it changed.
			DAUserInfo data_obj = (DAUserInfo)arg;
			if ((data_obj.IsValid_Update == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_User_Info);
			
			// SmallInt matches the Int16 id that the insert path reads back from
			// RunGetReturnInt16ValueInsert.
			cmd.Parameters.Add("@UserID", System.Data.SqlDbType.SmallInt).Value = data_obj.X_User_ID;
			cmd.Parameters.Add("@UserLoginName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_User_Login_Name;
			// The command always sets the password, so without a change the stored one is sent back.
			DAUserInfo stored = isChangePassword ? null : (DAUserInfo)Select_User_Info_ByID(data_obj.X_User_ID.Value);
			// The stored record is read with an extra query before the update, and X_User_ID.Value
			// throws if the id is null. If no stored user is found, stored stays null and the
			// object's own password is sent, so with isChangePassword false an unknown id still
			// writes the caller's value.
			cmd.Parameters.Add("@UserPassword", System.Data.SqlDbType.NVarChar, 600).Value = stored == null ? data_obj.X_User_Password : stored.X_User_Password;
			cmd.Parameters.Add("@FirstName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_First_Name;
			cmd.Parameters.Add("@MiddleName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Middle_Name;
			cmd.Parameters.Add("@LastName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Last_Name;
			cmd.Parameters.Add("@EmailAddress", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_EmailAddress;
			cmd.Parameters.Add("@DisplayName", System.Data.SqlDbType.NVarChar, 500).Value = data_obj.X_Display_Name;
			cmd.Parameters.Add("@ActiveDirectoryLogonName", System.Data.SqlDbType.NVarChar, 500).Value = data_obj.X_AdLoginName;
			cmd.Parameters.Add("@Title", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Title;
			cmd.Parameters.Add("@Gender", System.Data.SqlDbType.NVarChar, 50).Value = data_obj.X_Gender;
			cmd.Parameters.Add("@DOB", System.Data.SqlDbType.DateTime).Value = data_obj.X_DOB;
			cmd.Parameters.Add("@UserActive", System.Data.SqlDbType.Bit).Value = data_obj.X_User_Active;
			// @LoginTime is bound only on update; the insert command takes no such parameter.
			cmd.Parameters.Add("@LoginTime", System.Data.SqlDbType.DateTime).Value = data_obj.X_Login_Time;
			cmd.Parameters.Add("@IsPasswordEncrypted", System.Data.SqlDbType.Bit).Value = data_obj.X_Is_Password_Encrypted;
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			Data_Engine.ExecuteNonQuery(cmd);
			return true;
		}
		
		
		/// <summary>
		/// Same flow as Insert_User_Info: the group id from the insert is written onto data_obj,
		/// and false means either failed validation or a returned id that did not pass
		/// IsValid_ReturnValue_SqlInt32.
		/// </summary>
		public bool Insert_User_Group(IDAUserGroup arg)
		{
			DAUserGroup data_obj = (DAUserGroup)arg;
			if ((data_obj.IsValid_Insert == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_User_Group);
			
			// Set command paramaters
			cmd.Parameters.Add("@GroupSystemName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Group_System_Name;
			cmd.Parameters.Add("@GroupDisplayName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Group_Display_Name;
			cmd.Parameters.Add("@GroupDescription", System.Data.SqlDbType.NVarChar, 400).Value = data_obj.X_Group_Description;
			cmd.Parameters.Add("@GroupActive", System.Data.SqlDbType.Bit).Value = data_obj.X_Group_Active;
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			
			// Get new record id
			data_obj.X_Group_ID = Data_Engine.RunGetReturnInt16ValueInsert(cmd);
			// Check for output return value
			return DA_Utility.IsValid_ReturnValue_SqlInt32(data_obj.X_Group_ID);
			
		}
		
		public bool Update_User_Group(IDAUserGroup arg)
		{
			DAUserGroup data_obj = (DAUserGroup)arg;
			if ((data_obj.IsValid_Update == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_User_Group);
			
			cmd.Parameters.Add("@GroupID", System.Data.SqlDbType.SmallInt).Value = data_obj.X_Group_ID;
			cmd.Parameters.Add("@GroupSystemName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Group_System_Name;
			cmd.Parameters.Add("@GroupDisplayName", System.Data.SqlDbType.NVarChar, 255).Value = data_obj.X_Group_Display_Name;
			cmd.Parameters.Add("@GroupDescription", System.Data.SqlDbType.NVarChar, 400).Value = data_obj.X_Group_Description;
			cmd.Parameters.Add("@GroupActive", System.Data.SqlDbType.Bit).Value = data_obj.X_Group_Active;
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			Data_Engine.ExecuteNonQuery(cmd);
			return true;
		}
		
		/// <summary>
		/// Succeeds only when exactly one row is affected. For example, 1 gives true, while 0 or 2
		/// gives false, so a save that touches several rows is reported as failed.
		/// </summary>
		public bool Save_User_Profile(IDAUserProfile arg)
		{
			DAUserProfile data_obj = (DAUserProfile)arg;
			if ((data_obj.IsValid_Save == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_User_Profile);
			
			cmd.Parameters.Add("@UserID", System.Data.SqlDbType.SmallInt).Value = data_obj.X_User_ID;
			// These VarChar parameters have no size set, so SqlClient takes each one's size from
			// the value it is sent, and texts of any length go through whole.
			cmd.Parameters.Add("@UserProfileXMLText", System.Data.SqlDbType.VarChar).Value = data_obj.X_User_Profile_XML_Text;
			cmd.Parameters.Add("@UserSettingsXML", System.Data.SqlDbType.VarChar).Value = data_obj.X_User_Settings_XML;
			cmd.Parameters.Add("@UserUIFormXMLText", System.Data.SqlDbType.VarChar).Value = data_obj.X_User_UI_Form_XML_Text;
			cmd.Parameters.Add("@UserUISearchHeaderXMLText", System.Data.SqlDbType.VarChar).Value = data_obj.X_User_UI_Search_Header_XML_Text;
			cmd.Parameters.Add("@UserUiMenuLayoutXmlText", System.Data.SqlDbType.VarChar).Value = data_obj.X_UserUiMenuLayoutXmlText;
			cmd.Parameters.Add("@UserAdditionalTakeUpFoldersXMLText", System.Data.SqlDbType.VarChar).Value = data_obj.X_User_Additional_TakeUp_Folders_XML_Text;
			cmd.Parameters.Add("@UserUIDocumentViewHeaderXMLText", System.Data.SqlDbType.VarChar).Value = data_obj.X_User_UI_Document_View_Header_XML_Text;
			
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			if (Data_Engine.ExecuteNonQuery(cmd) == 1) {
				return true;
			} else {
				return false;
			}
		}
		
		
		/// <summary>
		/// Same one-row rule as Save_User_Profile: an affected count of exactly 1 is the only true
		/// result after validation.
		/// </summary>
		public bool Save_User_Group_Profile(IDAUserGroupProfile arg)
		{
			DAUserGroupProfile data_obj = (DAUserGroupProfile)arg;
			if ((data_obj.IsValid_Save == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_User_Group_Profile);
			
			cmd.Parameters.Add("@GroupID", System.Data.SqlDbType.SmallInt).Value = data_obj.X_Group_ID;
			// With Size fixed at 1000, SqlClient cuts a longer profile text to 1000 characters
			// when sending it.
			cmd.Parameters.Add("@GroupProfileXMLText", System.Data.SqlDbType.NVarChar, 1000).Value = data_obj.X_Group_Profile_XML_Text;
			// AddWithValue leaves the SQL type to be inferred from the runtime type of
			// X_Group_UI_Config_File, unlike the explicitly typed parameters above.
			cmd.Parameters.AddWithValue("@GroupUIConfigFile", data_obj.X_Group_UI_Config_File);
			
			DA_Data_Engine Data_Engine = null;
			
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			if (Data_Engine.ExecuteNonQuery(cmd) == 1) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Returns false only when IsValid_Save fails; after execution the result is true and the
		/// affected row count is not read.
		/// </summary>
		public bool Save_System_Information(IDASystemInformation arg)
		{
			DASystemInformation data_obj = (DASystemInformation)arg;
			if ((data_obj.IsValid_Save == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_System_Information);
			cmd.Parameters.Add("@InformationKey", System.Data.SqlDbType.NVarChar, 200).Value = data_obj.X_Information_Key;
			cmd.Parameters.Add("@InformationValue", System.Data.SqlDbType.NVarChar, 2000).Value = data_obj.X_Information_Value;
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			
			Data_Engine.ExecuteNonQuery(cmd);
			return true;
		}
		
		/// <summary>
		/// Gated on IsValid_Insert; past that, the result is true whatever the command changes.
		/// </summary>
		public bool Save_Security_Access(IDASecurityAccess arg)
		{
			DASecurityAccess data_obj = (DASecurityAccess)arg;
			if ((data_obj.IsValid_Insert == false)) {
				return false;
			}
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Security_Access);
			cmd.Parameters.Add("@ObjectID", System.Data.SqlDbType.Int).Value = data_obj.X_Object_ID;
			cmd.Parameters.Add("@ObjectType", System.Data.SqlDbType.TinyInt).Value = data_obj.X_Object_Type;
			cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.Int).Value = data_obj.X_Entity_ID;
			cmd.Parameters.Add("@EntityType", System.Data.SqlDbType.TinyInt).Value = data_obj.X_Entity_Type;
			cmd.Parameters.Add("@BitAccessMask", System.Data.SqlDbType.BigInt).Value = data_obj.X_Bit_Access_Mask;
			// The change mask is sent with the access mask so the command receives both values for
			// this object and entity pair.
			cmd.Parameters.Add("@BitIsSetAccessMask", System.Data.SqlDbType.BigInt).Value = data_obj.X_Bit_Change_Access_Mask;
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			Data_Engine.ExecuteNonQuery(cmd);
			return true;
		}
		
		
		/// <summary>
		/// Runs with no validity check, binding the object and entity ids and type codes; the
		/// object type is read through the public Object_Type property while the other three use X_
		/// properties.
		/// </summary>
		public bool Delete_Security_Access(IDASecurityAccess arg)
		{
			DASecurityAccess data_obj = (DASecurityAccess)arg;
			
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Security_Access);
			cmd.Parameters.Add("@ObjectID", System.Data.SqlDbType.Int).Value = data_obj.X_Object_ID;
			cmd.Parameters.Add("@ObjectType", System.Data.SqlDbType.TinyInt).Value = data_obj.Object_Type;
			cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.Int).Value = data_obj.X_Entity_ID;
			cmd.Parameters.Add("@EntityType", System.Data.SqlDbType.TinyInt).Value = data_obj.X_Entity_Type;
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			// The affected row count is computed but nothing is done with it, so the method
			// returns true whether or not a matching entry existed.
			if (Data_Engine.ExecuteNonQuery(cmd) > 0) {
			}
			return true;
		}

		/// <summary>
		/// Takes plain ids instead of a DA object and, as with Delete_Security_Access, returns true
		/// whenever execution finishes without an exception.
		/// </summary>
		public bool DeleteAllSecurityAccessForObject(int objectId, int objectTypeId)
		{
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_DeleteAllSecurityAccessForObject);
			cmd.Parameters.Add("@ObjectID", System.Data.SqlDbType.Int).Value = objectId;
			// objectTypeId is an int bound to a TinyInt parameter, so it is expected to fit the
			// range 0 to 255.
			cmd.Parameters.Add("@ObjectType", System.Data.SqlDbType.TinyInt).Value = objectTypeId;
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			if (Data_Engine.ExecuteNonQuery(cmd) > 0) {
			}
			return true;
		}
		/// <summary>
		/// GetCurrentMethod inside this static initializer reports DAManager as the declaring type,
		/// so the logger is named after DAManager and shared by every part of the partial class.
		/// </summary>
		private static readonly ILog Log =
			LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		
		public bool has_SysAdmin_Access()
		{
			// Get command from command manager
			SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IsSysAdmin);
			
			DA_Data_Engine Data_Engine = null;
			if (_transManager.GetTransaction() != null)
				Data_Engine = new DA_Data_Engine(_transManager.GetTransaction());
			else
				Data_Engine = new DA_Data_Engine(this._Connection_String, _Command_Timeout_Seconds);
			// Convert.ToInt16 turns a null scalar into 0. A DBNull result throws
			// InvalidCastException, and a number beyond the Int16 range throws OverflowException.
			// Only 1 gives true; 0 or 2, for example, give false.
			int val = Convert.ToInt16(Data_Engine.ExecuteScalar(cmd));
			
			return (val == 1);
		}		
	}
	
	/// <summary>
	/// The message carries the enum's decimal value because the d format prints an enum as its
	/// number. For example, an id of 2030001 gives "IO Internal Exception:2030001".
	/// </summary>
	[Serializable()]
	public class InternalException : Exception
	{
		private Enum_Exception_ID _Internal_Exception_ID;
		
		public InternalException(Enum_Exception_ID internalExceptionID) : base(string.Format("IO Internal Exception:{0:d}", internalExceptionID))
		{
			_Internal_Exception_ID = internalExceptionID;
		}
		
		public InternalException(Enum_Exception_ID internalExceptionID, Exception innerException) : base(string.Format("IO Internal Exception:{0:d}", internalExceptionID), innerException)
		{
			_Internal_Exception_ID = internalExceptionID;
		}
		
		
		public Enum_Exception_ID Internal_Exception_ID
		{
			get { return _Internal_Exception_ID; }
			set { _Internal_Exception_ID = value; }
		}
		
		private static int _Layer_Mask
		{
			get { return 1000000; }
		}
		
		private static int _Level_Mask
		{
			get { return 10000; }
		}
		
		/// <summary>
		/// The setter stores None for a number that is not a member of Enum_Exception_ID, instead
		/// of throwing.
		/// </summary>
		public int X_Internal_Exception_ID
		{
			get { return (int)_Internal_Exception_ID; }
			set 
			{
				if (Enum.IsDefined(typeof(Enum_Exception_ID), value)) {
					_Internal_Exception_ID = (Enum_Exception_ID)value;
				} else {
					_Internal_Exception_ID = Enum_Exception_ID.None;
				}
				
			}
		}
		
		public int Internal_Exception_Layer
		{
			// Integer division by 1000000 keeps the millions part: for an id of 2030001 the layer
			// is 2.
			get { return this.X_Internal_Exception_ID / _Layer_Mask; }
		}
		
		public int Internal_Exception_Level
		{
			// The % 1000000 step drops the layer before dividing by 10000. For 2030001 that is
			// 30001 / 10000 = 3, so the level stays within 0 to 99.
			get { return ((this.X_Internal_Exception_ID % _Layer_Mask) / _Level_Mask); }
		}
	}

}
