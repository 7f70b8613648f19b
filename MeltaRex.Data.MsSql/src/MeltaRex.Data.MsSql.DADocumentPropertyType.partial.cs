/*
 * Holds one document property type definition as nullable SQL values. These cover IDs, names,
 * description, data type, category, format, ordering, a static flag, and text casing and colour.
 * The internal X_ properties pass the raw SqlTypes values. The public properties convert them for
 * IDADocumentPropertyType: string getters map Null to null, and ParentTypeIdForDetailTypes maps
 * Null to a null short?. The remaining value-type getters throw on Null. The three IsValid_ flags
 * each require a different subset of fields, and none of them looks at the parent type, category,
 * static flag, ordering, casing or colour.
 */
namespace MeltaRex.Data.MsSql
{
	using System.Data.SqlTypes;
	using MeltaRex.DataInterface.Objects;

	public class DADocumentPropertyType : MeltaRex.DataInterface.Objects.IDADocumentPropertyType
	{
		internal SqlInt16 X_Type_ID
		{
			get
			{
				return _Type_ID; 
			}
			set
			{
				_Type_ID = value;
			}
		}
        internal SqlInt16 XParentTypeIdForDetailTypes
        {
            get
            {
                return _ParentTypeIdForDetailTypes;
            }
            set
            {
                _ParentTypeIdForDetailTypes = value;
            }
        }
        internal SqlString X_Type_System_Name
		{
			get
			{
				return _Type_System_Name; 
			}
			set
			{
				_Type_System_Name = value;
			}
		}
		internal SqlString X_Type_Display_Name
		{
			get
			{
				return _Type_Display_Name; 
			}
			set
			{
				_Type_Display_Name = value;
			}
		}
		internal SqlString X_Type_Description
		{
			get
			{
				return _Type_Description; 
			}
			set
			{
				_Type_Description = value;
			}
		}
		internal SqlString X_Type_Data_Type
		{
			get
			{
				return _Type_Data_Type; 
			}
			set
			{
				_Type_Data_Type = value;
			}
		}
		internal SqlByte X_Type_Category_ID
		{
			get
			{
				return _Type_Category_ID; 
			}
			set
			{
				_Type_Category_ID = value;
			}
		}
		internal SqlString X_Type_Format_String
		{
			get
			{
				return _Type_Format_String; 
			}
			set
			{
				_Type_Format_String = value;
			}
		}
		internal SqlString X_Type_Order_Type
		{
			get
			{
				return _Type_Order_Type; 
			}
			set
			{
				_Type_Order_Type = value;
			}
		}
		internal SqlBoolean X_Type_Static
		{
			get
			{
				return _Type_Static; 
			}
			set
			{
				_Type_Static = value;
			}
		}
		internal SqlInt32 X_Type_Ordering
		{
			get
			{
				return _Type_Ordering; 
			}
			set
			{
				_Type_Ordering = value;
			}
		}
        /// <summary>
        /// Unlike the other backing fields, this one and _TextColour are public auto-properties
        /// with underscore names, so code outside the class can reach the raw SqlTypes value
        /// without going through the X_ property.
        /// </summary>
        public SqlByte _TextCasingEnumId { get; set; }
        internal SqlByte X_TextCasingEnumId
        {
            get
            {
                return _TextCasingEnumId;
            }
            set
            {
                _TextCasingEnumId = value;
            }
        }
        public SqlString _TextColour { get; set; }
        internal SqlString X_TextColour
        {
            get
            {
                return _TextColour;
            }
            set
            {
                _TextColour = value;
            }
        }
        /// <summary>
        /// Read requires the ID and all six descriptive strings (system name, display name,
        /// description, data type, format string, order type) to be non-null.
        /// </summary>
        internal bool IsValid_Read
		{
			get
			{
				if( _Type_ID.IsNull )
				{
					return false;
				}
				else if( _Type_System_Name.IsNull )
				{
					return false;
				}
				else if( _Type_Display_Name.IsNull )
				{
					return false;
				}
				else if( _Type_Description.IsNull )
				{
					return false;
				}
				else if( _Type_Data_Type.IsNull )
				{
					return false;
				}
				else if( _Type_Format_String.IsNull )
				{
					return false;
				}
				else if( _Type_Order_Type.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Insert does not check Type_ID, only the six descriptive strings, so an instance whose ID
		/// is still Null can pass.
		/// </summary>
		internal bool IsValid_Insert
		{
			get
			{
				if( _Type_System_Name.IsNull )
				{
					return false;
				}
				else if( _Type_Display_Name.IsNull )
				{
					return false;
				}
				else if( _Type_Description.IsNull )
				{
					return false;
				}
				else if( _Type_Data_Type.IsNull )
				{
					return false;
				}
				else if( _Type_Format_String.IsNull )
				{
					return false;
				}
				else if( _Type_Order_Type.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		/// <summary>
		/// Update requires Type_ID but not Type_System_Name, so an update can pass with a null
		/// system name while a read with the same values fails.
		/// </summary>
		internal bool IsValid_Update
		{
			get
			{
				if( _Type_ID.IsNull )
				{
					return false;
				}
				else if( _Type_Display_Name.IsNull )
				{
					return false;
				}
				else if( _Type_Description.IsNull )
				{
					return false;
				}
				else if( _Type_Data_Type.IsNull )
				{
					return false;
				}
				else if( _Type_Format_String.IsNull )
				{
					return false;
				}
				else if( _Type_Order_Type.IsNull )
				{
					return false;
				}
				return true; 
			}
		}
		public short Type_ID
		{
			get
			{
				return _Type_ID.Value; 
			}
			set
			{
				_Type_ID = value; 
			}
		}

        /// <summary>
        /// A null short? maps to SqlInt16.Null and back, so clearing the parent through this
        /// property round-trips to null instead of throwing.
        /// </summary>
        public short? ParentTypeIdForDetailTypes
        {
            get
            {
                if (_ParentTypeIdForDetailTypes.IsNull)
                {
                    return null;
                }
                return _ParentTypeIdForDetailTypes.Value;
            }
            set
            {
                if (value == null)
                {
                    _ParentTypeIdForDetailTypes = SqlInt16.Null;
                }
                else
                {
                    _ParentTypeIdForDetailTypes = (short)value;
                }
            }
        }
        public string Type_System_Name
		{
			get
			{
				if( _Type_System_Name.IsNull )
				{
					return null; 
				}
				else return _Type_System_Name.Value; 
			}
			set
			{
				_Type_System_Name = value; 
			}
		}
		public string Type_Display_Name
		{
			get
			{
				if( _Type_Display_Name.IsNull )
				{
					return null; 
				}
				else return _Type_Display_Name.Value; 
			}
			set
			{
				_Type_Display_Name = value; 
			}
		}
		public string Type_Description
		{
			get
			{
				if( _Type_Description.IsNull )
				{
					return null; 
				}
				else return _Type_Description.Value; 
			}
			set
			{
				_Type_Description = value; 
			}
		}
		public string Type_Data_Type
		{
			get
			{
				if( _Type_Data_Type.IsNull )
				{
					return null; 
				}
				else return _Type_Data_Type.Value; 
			}
			set
			{
				_Type_Data_Type = value; 
			}
		}
		public string Type_Format_String
		{
			get
			{
				if( _Type_Format_String.IsNull )
				{
					return null; 
				}
				else return _Type_Format_String.Value; 
			}
			set
			{
				_Type_Format_String = value; 
			}
		}
		public string Type_Order_Type
		{
			get
			{
				if( _Type_Order_Type.IsNull )
				{
					return null; 
				}
				else return _Type_Order_Type.Value; 
			}
			set
			{
				_Type_Order_Type = value; 
			}
		}
		/// <summary>
		/// None of the IsValid_ flags checks _Type_Static, so an instance can pass IsValid_Read and
		/// still throw SqlNullValueException here if the flag was never set; the same applies to
		/// Type_Ordering, Type_Category_ID and TextCasingEnumId.
		/// </summary>
		public bool Type_Static
		{
			get
			{
				return _Type_Static.Value; 
			}
			set
			{
				_Type_Static = value; 
			}
		}
		public int Type_Ordering
		{
			get
			{
				return _Type_Ordering.Value; 
			}
			set
			{
				_Type_Ordering = value; 
			}
		}
		public byte Type_Category_ID
		{
			get
			{
				return _Type_Category_ID.Value; 
			}
			set
			{
				_Type_Category_ID = value; 
			}
		}

        /// <summary>
        /// Shares its storage with the public _TextCasingEnumId auto-property, so setting either
        /// one changes what the other returns.
        /// </summary>
        public byte TextCasingEnumId
		{
			get
			{
				return _TextCasingEnumId.Value; 
			}
			set
			{
				_TextCasingEnumId = value; 
			}
        }
        /// <summary>
        /// A Null colour comes back as null rather than throwing, unlike TextCasingEnumId.
        /// </summary>
        public string TextColour
        {
            get
            {
                if (_TextColour.IsNull)
                {
                    return null;
                }
                else return _TextColour.Value;
            }
            set
            {
                _TextColour = value;
            }
        }
		private SqlByte _Type_Category_ID;
		private SqlString _Type_Data_Type;
		private SqlString _Type_Description;
		private SqlString _Type_Display_Name;
		private SqlString _Type_Format_String;
		private SqlInt16 _Type_ID;
        /// <summary>
        /// Null means the type has no parent; the public getter turns that into a null short?.
        /// </summary>
        private SqlInt16 _ParentTypeIdForDetailTypes;
        private SqlString _Type_Order_Type;
		private SqlInt32 _Type_Ordering;
		private SqlBoolean _Type_Static;
		private SqlString _Type_System_Name;
   }
}
