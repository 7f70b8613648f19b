/*
 * Holds one document version relationship: the document's ID, its version number, its parent
 * document ID, its initial document ID and its document type, all as nullable SQL values. The
 * internal X_ properties pass the raw SqlTypes values, and the public properties convert them to
 * CLR types for IDADocumentVersionRelationship. None of the public getters checks for Null. Both
 * validity flags require all five fields.
 */
namespace MeltaRex.Data.MsSql
{
	using System.Data.SqlTypes;
	using MeltaRex.DataInterface.Objects;

	public class DADocumentVersionRelationship : MeltaRex.DataInterface.Objects.IDADocumentVersionRelationship
	{
		internal SqlInt32 X_Document_ID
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
		internal SqlInt16 X_Document_Version
		{
			get
			{
				return _Document_Version; 
			}
			set
			{
				_Document_Version = value;
			}
		}
		internal SqlInt32 X_Parent_Document_ID
		{
			get
			{
				return _Parent_Document_ID; 
			}
			set
			{
				_Parent_Document_ID = value;
			}
		}
		internal SqlInt32 X_Initial_Document_ID
		{
			get
			{
				return _Initial_Document_ID; 
			}
			set
			{
				_Initial_Document_ID = value;
			}
		}
		internal SqlString X_Document_Type
		{
			get
			{
				return _Document_Type; 
			}
			set
			{
				_Document_Type = value;
			}
		}
		/// <summary>
		/// Both flags run the same five null checks. No update flag exists on this class.
		/// </summary>
		internal bool IsValid_Read
		{
			get
			{
				if( _Document_ID.IsNull )
				{
					return false;
				}
				else if( _Document_Version.IsNull )
				{
					return false;
				}
				else if( _Parent_Document_ID.IsNull )
				{
					return false;
				}
				else if( _Initial_Document_ID.IsNull )
				{
					return false;
				}
				else if( _Document_Type.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		internal bool IsValid_Insert
		{
			get
			{
				if( _Document_ID.IsNull )
				{
					return false;
				}
				else if( _Document_Version.IsNull )
				{
					return false;
				}
				else if( _Parent_Document_ID.IsNull )
				{
					return false;
				}
				else if( _Initial_Document_ID.IsNull )
				{
					return false;
				}
				else if( _Document_Type.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Every public getter here, including Document_Type, reads Value directly, so any field
		/// left Null throws SqlNullValueException on read. Check IsValid_Read first to avoid that.
		/// </summary>
		public int Document_ID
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
		public short Document_Version
		{
			get
			{
				return _Document_Version.Value; 
			}
			set
			{
				_Document_Version = value; 
			}
		}
		public int Parent_Document_ID
		{
			get
			{
				return _Parent_Document_ID.Value; 
			}
			set
			{
				_Parent_Document_ID = value; 
			}
		}
		public int Initial_Document_ID
		{
			get
			{
				return _Initial_Document_ID.Value; 
			}
			set
			{
				_Initial_Document_ID = value; 
			}
		}
		public string Document_Type
		{
			get
			{
				return _Document_Type.Value; 
			}
			set
			{
				_Document_Type = value; 
			}
		}
		private SqlInt32 _Document_ID;
		private SqlString _Document_Type;
        private SqlInt16 _Document_Version;
        private SqlInt32 _Initial_Document_ID;
        private SqlInt32 _Parent_Document_ID;
   }
}
