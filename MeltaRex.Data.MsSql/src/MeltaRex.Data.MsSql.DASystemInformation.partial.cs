/*
 * Holds one key/value system information pair as SqlString values. The internal X_ properties pass
 * them through, and the public properties map Null to a null string for IDASystemInformation.
 */
namespace MeltaRex.Data.MsSql
{
	using System.Data.SqlTypes;
	using MeltaRex.DataInterface.Objects;

	public class DASystemInformation : MeltaRex.DataInterface.Objects.IDASystemInformation
	{
		internal SqlString X_Information_Key
		{
			get
			{
				return _Information_Key; 
			}
			set
			{
				_Information_Key = value;
			}
		}
		internal SqlString X_Information_Value
		{
			get
			{
				return _Information_Value; 
			}
			set
			{
				_Information_Value = value;
			}
		}
		internal bool IsValid_Read
		{
			get
			{
				if( _Information_Key.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Saving, like reading, only needs a key. A null value is allowed and reads back as null.
		/// </summary>
		internal bool IsValid_Save
		{
			get
			{
				if( _Information_Key.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		public string Information_Key
		{
			get
			{
				if( _Information_Key.IsNull )
				{
					return null; 
				}
				else return _Information_Key.Value; 
			}
			set
			{
				_Information_Key = value; 
			}
		}
		public string Information_Value
		{
			get
			{
				if( _Information_Value.IsNull )
				{
					return null; 
				}
				else return _Information_Value.Value; 
			}
			set
			{
				_Information_Value = value; 
			}
		}
		private SqlString _Information_Key;
		private SqlString _Information_Value;
	}
}
