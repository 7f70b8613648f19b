/*
 * Holds one document property value together with its property type's metadata, two parent type
 * links and a list of child values for nested properties, on top of the base value class. Each
 * field is kept as a System.Data.SqlTypes value, so a database null can be stored as is. The
 * internal X_ accessors read and write those raw values for the data layer. The public accessors
 * convert them to CLR types: the strings and the two parent IDs come back as null, while
 * Property_Type_ID, Type_Category_ID and Type_Static read .Value directly. The IsValid_ flags
 * report which IDs are set before a read, insert or update.
 */
using MeltaRex.DataInterface.Objects;
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
  
  namespace MeltaRex.Data.MsSql
{

  /// <summary>
  /// A property value together with its type metadata, parent links and child values for nested
  /// properties.
  /// </summary>
  public class DADocumentPropertyValueAndType : DADocumentPropertyValue, IDADocumentPropertyValueAndType
    {
         /// <summary>
         /// Backing list for SubPropValues; it stays null until that getter runs, so code inside
         /// this class should go through the property rather than this field.
         /// </summary>
         private List<IDADocumentPropertyValueAndType>_SubPropValues;
         /// <summary>
         /// The one ID that every IsValid_ check requires; while it is SqlInt16.Null, reading
         /// Property_Type_ID throws.
         /// </summary>
         private SqlInt16 _Property_Type_ID;
         /// <summary>
         /// The type metadata fields start as their SqlTypes Null defaults until set, so the
         /// matching public getters return null for the strings and throw for Type_Category_ID.
         /// </summary>
         private SqlByte _Type_Category_ID;
         private SqlString _Type_Data_Type;
         private SqlString _Type_Display_Name;
         private SqlString _Type_System_Name;
         private SqlString _ToolTip;  
         /// <summary>
         /// Defaults to false so Type_Static can be read before the type has been loaded.
         /// </summary>
         private SqlBoolean _Type_Static = SqlBoolean.False;
         private DADocumentPropertyValueIcon _NodeIcon;  
         /// <summary>
         /// Two independent parent links: this one is exposed as ParentPropertyTypeId and the next
         /// as ParentTypeIdForDetailTypes; both start null and map to a null Nullable&lt;Int16&gt;.
         /// </summary>
         private SqlInt16 _ParentPropertyTypeId;
         private SqlInt16 _ParentTypeIdForDetailTypes;

         /// <summary>
         /// The X_ accessors pass the raw SqlTypes values through untouched, so the data layer can
         /// load and save database nulls without the conversions or exceptions of the public
         /// properties.
         /// </summary>
         internal SqlInt16 XParentTypeIdForDetailTypes
         {
             get
             {
                return this._ParentTypeIdForDetailTypes;
             }
             set
             {
                 this._ParentTypeIdForDetailTypes = value;
             } 
         }
         internal SqlInt16 X_ParentPropertyTypeId
         {
             get
             {
                return this._ParentPropertyTypeId;
             }
             set
             {
                 this._ParentPropertyTypeId = value;
             } 
         }
         internal SqlString X_ToolTip
         {
             get
             {
                return this._ToolTip;
             }
             set
             {
                 this._ToolTip = value;
             }
         }

         internal SqlInt16 X_Property_Type_ID
         {
             get
             {
                return this._Property_Type_ID;
             }
             set
             {
                 this._Property_Type_ID = value;
             }
         }
        
         internal SqlString X_Type_System_Name
         {
             get
             {
                return this._Type_System_Name;
             }
             set
             {
                 this._Type_System_Name = value;
             }
         }
        
         internal SqlString X_Type_Display_Name
         {
             get
             {
                return this._Type_Display_Name;
             }
             set
             {
                 this._Type_Display_Name = value;
             }
         }
        
         internal SqlString X_Type_Data_Type
         {
             get
             {
                return this._Type_Data_Type;
             }
             set
             {
                 this._Type_Data_Type = value;
             }
         }
        
         internal SqlByte X_Type_Category_ID
         {
             get
             {
                return this._Type_Category_ID;
             }
             set
             {
                 this._Type_Category_ID = value;
             }
         }
             
         /// <summary>
         /// Setting SqlBoolean.Null here replaces the false default, and the public Type_Static
         /// getter then throws on read.
         /// </summary>
         internal SqlBoolean X_Type_Static
         {
             get
             {
                return this._Type_Static;
             }
             set
             {
                 this._Type_Static = value;
             }
         }

         /// <summary>
         /// Reading needs both the value ID and the property type ID.
         /// </summary>
         internal bool IsValid_Read
         {
             get
             {
                         // The value ID is checked first, then the type ID, and both must be
                         // non-null: a value with type 5 but no value ID fails, while value 10
                         // with type 5 passes.
                         if (this._Value_ID.IsNull)
                         {
                            return false;
                         }
                         else if (this._Property_Type_ID.IsNull)
                         {
                            return false;
                         }
                         else
                         {
                             return true;
                         }
                     }
         }

         /// <summary>
         /// Insert and update need only the property type ID; the value ID may still be unset on
         /// insert.
         /// </summary>
         internal bool IsValid_Insert
         {
             get
             {
                 if (this._Property_Type_ID.IsNull)
                 {
                    return false;
                 }
                 else
                 {
                     return true;
                 }
             }
         }

         /// <summary>
         /// Same check as IsValid_Insert: only the property type ID is required, and the value ID
         /// is not tested.
         /// </summary>
         internal bool IsValid_Update 
         {
             get
             {
                 if (this._Property_Type_ID.IsNull)
                 {
                    return false;
                 }
                 else
                 {
                     return true;
                 }
             }
         }		
        /// <summary>
        /// Maps between database null and a .NET null in both directions.
        /// </summary>
        public Nullable<Int16> ParentPropertyTypeId
         {
             get
             {
                if (this._ParentPropertyTypeId.IsNull)
                {
                     return null;
                }
                else
                     return this._ParentPropertyTypeId.Value;
             }
             set
             {
                 // Null maps to SqlInt16.Null; otherwise the cast unwraps the Nullable, so 12 is
                 // stored as SqlInt16 12 and read back as 12.
                 if (value == null)
                     this._ParentPropertyTypeId = SqlInt16.Null;
                 else
                     this._ParentPropertyTypeId = (Int16)value;
                 
             }
         }
        
         public  Boolean Type_Static
         {
             get
             {
                // Returns false until something is set, because of the field default; it throws
                // SqlNullValueException only after X_Type_Static has been given SqlBoolean.Null.
                return this._Type_Static.Value;
             }
             set
             {
                 this._Type_Static = value;
             }
         }
        
         public  String ToolTip
         {
             get
             {
                // A database null comes back as a .NET null, not an empty string;
                // Type_System_Name, Type_Display_Name and Type_Data_Type follow the same rule.
                if (this._ToolTip.IsNull) {
                return null;
                }else
                    return this._ToolTip.Value;
             }
             set
             {
                 this._ToolTip = value;
             }
         }

         /// <summary>
         /// Throws SqlNullValueException while the type ID is null; check IsValid_Insert first.
         /// </summary>
         public Int16 Property_Type_ID
         {
             get
             {
                return this._Property_Type_ID.Value;
             }
             set
             {
                 this._Property_Type_ID = value;
             }
         }
        
         public String Type_System_Name
         {
             get
             {
                if (this._Type_System_Name.IsNull) {
                return null;
                }else
                    return this._Type_System_Name.Value;
             }
             set
             {
                 this._Type_System_Name = value;
             }
         }
        
         public String Type_Display_Name
         {
             get
             {
                if (this._Type_Display_Name.IsNull) {
                return null;
                }else
                    return this._Type_Display_Name.Value;
             }
             set
             {
                 this._Type_Display_Name = value;
             }
         }
        
         /// <summary>
         /// Throws SqlNullValueException when no category has been set.
         /// </summary>
         public  Byte Type_Category_ID
         {
             get
             {
                return this._Type_Category_ID.Value;
             }
             set
             {
                 this._Type_Category_ID = value;
             }
         }
        
         public String Type_Data_Type
         {
             get
             {
                if (this._Type_Data_Type.IsNull) {
                return null;
                }else
                    return this._Type_Data_Type.Value;
             }
             set
             {
                 this._Type_Data_Type = value;
             }
         }
        
         /// <summary>
         /// Created empty on first read, so callers can add child values without a null check;
         /// setting null resets it to a new empty list on the next read.
         /// </summary>
         public List<IDADocumentPropertyValueAndType> SubPropValues
         {
             get
             {
                if(_SubPropValues == null)
                _SubPropValues = new List<IDADocumentPropertyValueAndType>();
                // Later reads return the same list instance, so items that callers add stay on
                // this object.
                return this._SubPropValues;
             }
             set
             {
                 this._SubPropValues = value;
             }
         }

         /// <summary>
         /// Maps a null parent type ID to a .NET null and back.
         /// </summary>
         public Nullable<Int16> ParentTypeIdForDetailTypes
         {
             get
             {
                 if (this._ParentTypeIdForDetailTypes.IsNull)
                 {
                     return null;
                 }
                 else
                     return this._ParentTypeIdForDetailTypes.Value;
             }
             set
             {
                 if (value == null)
                     this._ParentTypeIdForDetailTypes = SqlInt16.Null;
                 else
                     this._ParentTypeIdForDetailTypes = (Int16)value;

             }
         }

         /// <summary>
         /// Hides the base member with new but forwards both get and set to it, so reading through
         /// this type or through the base type gives the same value.
         /// </summary>
         public new Int16? ValueGrade { get { return base.ValueGrade; } set { base.ValueGrade = value; } }
         /// <summary>
         /// A plain int that defaults to 0; unlike the other fields it has no SqlTypes backing and
         /// no X_ accessor, and no IsValid_ check looks at it.
         /// </summary>
         public int DocCount { get; set; }
    }
}
