/*
 * Holds one document property value. It stores the value's ID, its property type ID, a display
 * name, an optional grade, an optional document count, icon data and name, an attached file with a
 * filename, and one slot per typed value (bit, int, bigint, double, decimal, datetime). The
 * internal X_ properties pass the raw SqlTypes values. The public properties for
 * IDADocumentPropertyValue convert them: most optional fields are nullable CLR types, and the file
 * and icon are exposed as a Stream and a byte array. The IsValid_ getters are not pure checks,
 * because each one replaces a null display name with an empty string before it decides.
 */
namespace MeltaRex.Data.MsSql
{
	using System;
	using System.Data.SqlTypes;
    using System.IO;
	using MeltaRex.DataInterface.Objects;

	public class DADocumentPropertyValue : MeltaRex.DataInterface.Objects.IDADocumentPropertyValue
	{
		internal SqlInt32 X_Value_ID
		{
			get
			{
				return _Value_ID; 
			}
			set
			{
				_Value_ID = value;
			}
		}
        internal SqlInt32 X_DocCount
        {
            get
            {
                return _DocCount;
            }
            set
            {
                _DocCount = value;
            }
        }
        /// <summary>
        /// X_Value_Grade and X_ValueGrade both read and write the same _Value_Grade field, so
        /// either name sees the other's writes.
        /// </summary>
        internal SqlInt16 X_Value_Grade
        {
            get
            {
                return _Value_Grade;
            }
            set
            {
                _Value_Grade = value;
            }
        }
        internal SqlBytes X_IconData
        {
            get
            {
                return _IconData;
            }
            set
            {
                _IconData = value;
            }
        }
        internal SqlBytes X_Value_File
		{
			get
			{
				return _Value_File; 
			}
			set
			{
				_Value_File = value;
			}
		}
		internal SqlString X_Value_File_Filename
		{
			get
			{
				return _Value_File_Filename; 
			}
			set
			{
				_Value_File_Filename = value;
			}
		}
        internal SqlString X_IconSystemName
        {
            get
            {
                return _IconSystemName;
            }
            set
            {
                _IconSystemName = value;
            }
        }
        internal SqlString X_Value_Display_Name
		{
			get
			{
				return _Value_Display_Name; 
			}
			set
			{
				_Value_Display_Name = value;
			}
		}
		internal SqlInt16 X_Property_Type_ID
		{
			get
			{
				return _Property_Type_ID; 
			}
			set
			{
				_Property_Type_ID = value;
			}
		}
		internal SqlBoolean X_Value_Bit
		{
			get
			{
				return _Value_Bit; 
			}
			set
			{
				_Value_Bit = value;
			}
		}
		internal SqlInt32 X_Value_Int
		{
			get
			{
				return _Value_Int; 
			}
			set
			{
				_Value_Int = value;
			}
		}
		internal SqlInt64 X_Value_BigInt
		{
			get
			{
				return _Value_BigInt; 
			}
			set
			{
				_Value_BigInt = value;
			}
		}
		internal SqlDouble X_Value_Double
		{
			get
			{
				return _Value_Double; 
			}
			set
			{
				_Value_Double = value;
			}
		}
		internal SqlDecimal X_Value_Decimal
		{
			get
			{
				return _Value_Decimal; 
			}
			set
			{
				_Value_Decimal = value;
			}
		}
		internal SqlDateTime X_Value_DateTime
		{
			get
			{
				return _Value_DateTime; 
			}
			set
			{
				_Value_DateTime = value;
			}
		}
		/// <summary>
		/// Starts as SqlBytes.Null rather than a null reference, so the Value_File getter returns
		/// null until a file is assigned.
		/// </summary>
		private SqlBytes _Value_File = SqlBytes.Null;
        private IDADocumentPropertyValueIcon _NodeIcon;

        internal SqlInt16 X_ValueGrade
        {
            get
            {
                return _Value_Grade;
            }
            set
            {
                _Value_Grade = value;
            }
        }

        /// <summary>
        /// Side effect: a null display name is replaced with String.Empty even when the result is
        /// false because _Property_Type_ID is null. The result is false if _Value_ID is null, and
        /// then the display name is left untouched.
        /// </summary>
        internal bool IsValid_Read
		{
			get
			{
				if( _Value_ID.IsNull )
				{
					return false;
				}
				else 
				{
					if( _Value_Display_Name.IsNull )
					{
						_Value_Display_Name = String.Empty; 
					}
					if( _Property_Type_ID.IsNull )
					{
						return false; 
					}
				}
				return true; 
			}
		}
		/// <summary>
		/// Insert does not require _Value_ID. It still normalises a null display name to empty
		/// before checking _Property_Type_ID, so even a failing check leaves the display name
		/// changed.
		/// </summary>
		internal bool IsValid_Insert
		{
			get
			{
				if( _Value_Display_Name.IsNull )
				{
					_Value_Display_Name = String.Empty; 
				}
				if( _Property_Type_ID.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Applies the same checks and the same display-name normalisation as IsValid_Read.
		/// </summary>
		internal bool IsValid_Update
		{
			get
			{
				if( _Value_ID.IsNull )
				{
					return false;
				}
				else 
				{
					if( _Value_Display_Name.IsNull )
					{
						_Value_Display_Name = String.Empty; 
					}
					if( _Property_Type_ID.IsNull )
					{
						return false; 
					}
				}
				return true; 
			}
		}
		public int Value_ID
		{
			get
			{
				return _Value_ID.Value; 
			}
			set
			{
				_Value_ID = value; 
			}
		}

        public short? ValueGrade
        {
            get
            {
                if (_Value_Grade.IsNull)
                {
                    return null;
                }
                return _Value_Grade.Value;
            }
            set
            {
                if (value == null)
                {
                    _Value_Grade = SqlInt16.Null;
                }
                else
                {
                    _Value_Grade = (short)value;
                }
            }
        }
        /// <summary>
        /// Returns null for both an unset field and a SqlBytes that IsNull. The setter always wraps
        /// the given array in a new SqlBytes.
        /// </summary>
        public Byte[] IconData
        {
            get
            {
                if (_IconData == null || _IconData.IsNull)
                {
                    return null;
                }
                return _IconData.Value;
            }
            set
            {
                _IconData = new SqlBytes(value);
            }
        }

        /// <summary>
        /// Each read builds a new MemoryStream over the stored bytes, so every caller gets its own
        /// stream starting at position zero, and disposing one does not affect later reads.
        /// </summary>
        public Stream Value_File
		{
			get
			{
				if( _Value_File == null || _Value_File.IsNull )
				{
					return null; 
				}
				else return new MemoryStream(_Value_File.Value); 
			}
			set
			{
				// The given stream is wrapped in SqlBytes rather than copied here, so the stored
				// value depends on that stream.
				_Value_File = new SqlBytes(value); 
			}
		}
		public string Value_File_Filename
		{
			get
			{
				if( _Value_File_Filename.IsNull )
				{
					return null; 
				}
				else return _Value_File_Filename.Value; 
			}
			set
			{
				_Value_File_Filename = value; 
			}
		}

        /// <summary>
        /// Unlike the other string getters, this one has no null check, so reading it while
        /// _IconSystemName is Null throws SqlNullValueException.
        /// </summary>
        public string IconSystemName
        {
            get
            {
                return _IconSystemName.Value;
            }
            set
            {
                _IconSystemName = value;
            }
        }
        public string Value_Display_Name
		{
			get
			{
				if( _Value_Display_Name.IsNull )
				{
					return null; 
				}
				else return _Value_Display_Name.Value; 
			}
			set
			{
				_Value_Display_Name = value; 
			}
		}
		/// <summary>
		/// The IsValid_ getters all require this field, so after any of them returns true, reading
		/// it will not throw.
		/// </summary>
		public short Property_Type_ID
		{
			get
			{
				return _Property_Type_ID.Value; 
			}
			set
			{
				_Property_Type_ID = value; 
			}
		}
		/// <summary>
		/// Each typed value slot follows the same rule: a null nullable maps to the matching
		/// SqlTypes Null, and a Null maps back to null, so an unset slot reads as null rather than
		/// throwing.
		/// </summary>
		public bool? Value_Bit
		{
			get
			{
				if( _Value_Bit.IsNull )
				{
					return null; 
				}
				else return _Value_Bit.Value; 
			}
			set
			{
				if( value == null )
				{
					_Value_Bit = SqlBoolean.Null; 
				}
				else 
				{
					_Value_Bit = (bool)value; 
				}
			}
		}
		public int? Value_Int
		{
			get
			{
				if( _Value_Int.IsNull )
				{
					return null; 
				}
				else return _Value_Int.Value; 
			}
			set
			{
				if( value == null )
				{
					_Value_Int = SqlInt32.Null; 
				}
				else 
				{
					_Value_Int = (int)value; 
				}
			}
		}
		public long? Value_BigInt
		{
			get
			{
				if( _Value_BigInt.IsNull )
				{
					return null; 
				}
				else return _Value_BigInt.Value; 
			}
			set
			{
				if( value == null )
				{
					_Value_BigInt = SqlInt64.Null; 
				}
				else 
				{
					_Value_BigInt = (long)value; 
				}
			}
		}
        public double? Value_Double
		{
			get
			{
				if( _Value_Double.IsNull )
				{
					return null; 
				}
				else return _Value_Double.Value; 
			}
			set
			{
				if( value == null )
				{
					_Value_Double = SqlDouble.Null; 
				}
				else 
				{
					_Value_Double = (double)value; 
				}
			}
		}
		public decimal? Value_Decimal
		{
			get
			{
				if( _Value_Decimal.IsNull )
				{
					return null;
				}
				else return _Value_Decimal.Value; 
			}
			set
			{
				if( value == null )
				{
					_Value_Decimal = SqlDecimal.Null; 
				}
				else 
				{
					_Value_Decimal = (decimal)value; 
				}
			}
		}
		public DateTime? Value_DateTime
		{
			get
			{
				if( _Value_DateTime.IsNull )
				{
					return null; 
				}
				else return _Value_DateTime.Value; 
			}
			set
			{
				if( value == null )
				{
					_Value_DateTime = SqlDateTime.Null; 
				}
				else if( value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value )
				{
					_Value_DateTime = SqlDateTime.Null; 
				}
				else 
				{
					_Value_DateTime = (DateTime)value; 
				}
			}
		}

        public int? DocCount
        {
            get
            {
                if (_DocCount.IsNull)
                {
                    return null;
                }
                else return _DocCount.Value;
            }
            set
            {
                if (value == null)
                {
                    _DocCount = SqlInt32.Null;
                }
                else
                {
                    _DocCount = (int)value;
                }
            }
        }
		private SqlInt16 _Property_Type_ID;
		private SqlInt64 _Value_BigInt;
		private SqlBoolean _Value_Bit;
		private SqlDateTime _Value_DateTime;
		private SqlDecimal _Value_Decimal;
		private SqlString _Value_Display_Name;
		private SqlDouble _Value_Double;
		private SqlBytes _IconData;
		private SqlString _Value_File_Filename;
		private SqlInt32 _DocCount;
		private SqlString _IconSystemName;
		/// <summary>
		/// Internal rather than private, so other code in this assembly can set the ID directly
		/// without going through X_Value_ID.
		/// </summary>
		internal SqlInt32 _Value_ID;
		private SqlInt32 _Value_Int;
		private SqlInt16 _Value_Grade;
    }
}
