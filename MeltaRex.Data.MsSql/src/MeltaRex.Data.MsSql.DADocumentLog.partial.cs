/*
 * Holds one document log entry as nullable SQL values: a document ID, an operation type, a log
 * date, a user ID and a user display name. The internal X_ properties read and write the raw
 * SqlTypes fields, and the public properties convert them to CLR types for IDADocumentLog. The
 * IsValid_ flags report which database operations the current field values allow; they only
 * inspect state and never change it. The public setters and the X_ setters share the same private
 * fields, so a value set through either is visible through both.
 */
namespace MeltaRex.Data.MsSql
{
	using System;
	using System.Data.SqlTypes;
	using MeltaRex.DataInterface.Objects;

	public class DADocumentLog : MeltaRex.DataInterface.Objects.IDADocumentLog
	{
		internal SqlInt64 X_Document_ID
		{
			get
			{
				return _Document_ID; 
			}
			set
			{
				_Document_ID = value;
			}
		}
		internal SqlString X_Operation_Type
		{
			get
			{
				return _Operation_Type; 
			}
			set
			{
				_Operation_Type = value;
			}
		}
		internal SqlDateTime X_Log_Date
		{
			get
			{
				return _Log_Date; 
			}
			set
			{
				_Log_Date = value;
			}
		}
		internal SqlInt32 X_Log_User_ID
		{
			get
			{
				return _Log_User_ID; 
			}
			set
			{
				_Log_User_ID = value;
			}
		}
		internal SqlString X_Log_User_Display_Name
		{
			get
			{
				return _Log_User_Display_Name; 
			}
			set
			{
				_Log_User_Display_Name = value;
			}
		}
		/// <summary>
		/// True only when all five fields are non-null; the first null field found short-circuits
		/// to false.
		/// </summary>
		internal bool IsValid_Read
		{
			get
			{
				if( _Document_ID.IsNull )
				{
					return false;
				}
				else if( _Operation_Type.IsNull )
				{
					return false;
				}
				else if( _Log_Date.IsNull )
				{
					return false;
				}
				else if( _Log_User_ID.IsNull )
				{
					return false;
				}
				else if( _Log_User_Display_Name.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Checks exactly the same five fields as IsValid_Read.
		/// </summary>
		internal bool IsValid_Insert
		{
			get
			{
				if( _Document_ID.IsNull )
				{
					return false;
				}
				else if( _Operation_Type.IsNull )
				{
					return false;
				}
				else if( _Log_Date.IsNull )
				{
					return false;
				}
				else if( _Log_User_ID.IsNull )
				{
					return false;
				}
				else if( _Log_User_Display_Name.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Returns false unconditionally, whatever the fields hold.
		/// </summary>
		internal bool IsValid_Update
		{
			get
			{
				return false; 
			}
		}
		/// <summary>
		/// Reading Value on a null SqlInt64 throws SqlNullValueException, so read this only after a
		/// value has been set or loaded; the same holds for Log_User_ID.
		/// </summary>
		public long Document_ID
		{
			get
			{
				return _Document_ID.Value; 
			}
			set
			{
				_Document_ID = value; 
			}
		}
		public string Operation_Type
		{
			get
			{
				if( _Operation_Type.IsNull )
				{
					return null; 
				}
				else return _Operation_Type.Value; 
			}
			set
			{
				_Operation_Type = value; 
			}
		}
		public DateTime Log_Date
		{
			get
			{
				if( _Log_Date.IsNull )
				{
					// A null date comes back as DateTime.MinValue rather than throwing.
					return DateTime.MinValue; 
				}
				else return _Log_Date.Value; 
			}
			set
			{
				// Dates outside the SqlDateTime range are stored as Null. For example, setting
				// DateTime.MinValue falls below SqlDateTime.MinValue and stores Null; the getter
				// then returns DateTime.MinValue, and IsValid_Read and IsValid_Insert become
				// false.
				if( value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value )
				{
					_Log_Date = SqlDateTime.Null; 
				}
				else 
				{
					_Log_Date = value; 
				}
			}
		}
		public int Log_User_ID
		{
			get
			{
				return _Log_User_ID.Value; 
			}
			set
			{
				_Log_User_ID = value; 
			}
		}
		public string Log_User_Display_Name
		{
			get
			{
				if( _Log_User_Display_Name.IsNull )
				{
					return null; 
				}
				else return _Log_User_Display_Name.Value; 
			}
			set
			{
				_Log_User_Display_Name = value; 
			}
		}
		private SqlInt64 _Document_ID;
		private SqlDateTime _Log_Date;
		private SqlString _Log_User_Display_Name;
		private SqlInt32 _Log_User_ID;
		private SqlString _Operation_Type;
	}
}
