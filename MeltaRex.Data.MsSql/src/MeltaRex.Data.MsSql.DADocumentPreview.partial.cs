/*
 * Carries a document ID with its preview bytes, held as a SqlInt64 and a plain byte array. Values
 * come in through either constructor or the internal X_ setters. The public getters are read-only
 * and expose them to IDADocumentPreview. All three IsValid_ flags apply one rule: the ID must be
 * non-null and the preview must hold at least one byte.
 */
namespace MeltaRex.Data.MsSql
{
	using System.Data.SqlTypes;
	using MeltaRex.DataInterface.Objects;

	public class DADocumentPreview : MeltaRex.DataInterface.Objects.IDADocumentPreview
	{
		public DADocumentPreview()
		{
			_Document_ID = SqlInt64.Null; 
			// The parameterless constructor leaves the object invalid for every operation until
			// both values are supplied.
			_Document_Preview_Data = null;
		}
		public DADocumentPreview(long documentID, byte[] documentPreviewData )
		{
			_Document_ID = documentID;
			_Document_Preview_Data = documentPreviewData; 
		}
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
		/// <summary>
		/// Set-only. It unwraps SqlBytes into a byte array, and both a null reference and a
		/// SqlBytes that IsNull become a null array.
		/// </summary>
		internal SqlBytes X_Document_Preview_Data
		{
			set
			{
				if( value == null )
				{
					_Document_Preview_Data = null; 
				}
				else if( value.IsNull )
				{
					_Document_Preview_Data = null; 
				}
				else 
				{
					_Document_Preview_Data = value.Value; 
				}
			}
		}
		internal bool IsValid_Read
		{
			get
			{
				if( _Document_ID.IsNull )
				{
					return false;
				}
				else if( _Document_Preview_Data == null || _Document_Preview_Data.Length == 0 )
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
				else if( _Document_Preview_Data == null || _Document_Preview_Data.Length == 0 )
				{
					return false;
				}
				return true; 
			}
		}
		internal bool IsValid_Update
		{
			get
			{
				if( _Document_ID.IsNull )
				{
					return false;
				}
				else if( _Document_Preview_Data == null || _Document_Preview_Data.Length == 0 )
				{
					return false;
				}
				return true; 
			}
		}
		public long Document_ID
		{
			get
			{
				if( _Document_ID.IsNull )
				{
					// A null ID returns the sentinel Helpers.InvalidValueConsts.InvalidValueInt64
					// instead of throwing.
					return Helpers.InvalidValueConsts.InvalidValueInt64;
				}
				else return _Document_ID.Value; 
			}
		}
		public byte[] Document_Preview_Data
		{
			get
			{
				return _Document_Preview_Data; 
			}
		}
		private SqlInt64 _Document_ID;
		private byte[] _Document_Preview_Data;
	}
}
