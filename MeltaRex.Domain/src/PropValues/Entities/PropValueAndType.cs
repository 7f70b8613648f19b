/*
 * Wraps a document property value together with its type's metadata, display text and icon fields.
 * Most type and display properties read and write through a data-interface object, so the
 * constructors have to set that object before any of those properties are touched. The object
 * either comes from the caller or is made by the session's factory. Child values from that object
 * are wrapped recursively into SubPropValues. Static helpers map a data type to a value column,
 * sort and compare lists by data type, pick the typed value, find values missing after a save, and
 * build folder placeholder values.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.InvalidValue;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ZendaRex.Helper.List;
using Newtonsoft.Json;

namespace MeltaRex.Domain.PropValues.Entities
{
    [DataContract]
    public class PropValueAndType : PropValue
    {
        /// <summary>
        /// Public and mutable, and read by GetDefined and GetUnDefined as the icon name for folder
        /// placeholder values, so changing it changes every placeholder built afterwards.
        /// </summary>
        public static string DefaultPropertyFolderImageName = "folderTreeDefaultProperty.png";

        /// <summary>
        /// Backing store for the pass-through properties below. If it is null, those properties
        /// throw, so every constructor path assigns it first.
        /// </summary>
        private IDADocumentPropertyValueAndType _propertyValueAndType;
      
        public bool SpecialAddedFromIndexView = false;

        /// <summary>
        /// Filled only by the internal constructor via CreateSubPropValues; the session-based
        /// constructors leave it empty.
        /// </summary>
        public List<PropValueAndType> SubPropValues = new ZendaRexList<PropValueAndType>();

        /// <summary>
        ///     duplicates and value + type object from the parent list.
        /// </summary>
        /// <param name="propertyValueAndType"></param>
        internal PropValueAndType(IDADocumentPropertyValueAndType propertyValueAndType)
            : base(propertyValueAndType)
        {
            // Must be assigned before CreateSubPropValues, which reads the children from this
            // object.
            _propertyValueAndType = propertyValueAndType;
            CreateSubPropValues();
        }

        /// <summary>
        ///     create a new value and type for the given property type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="propType"></param>
        public PropValueAndType(SessionBase session, PropType propType)
            : this(session)
        {
            // Copies the type metadata into the backing object; the chained session constructor
            // has already created that object, so these setters have a target.
            Property_Type_Static = propType.Type_Static;
            Property_Type_System_Name = propType.Type_System_Name;
            Property_Type_Display_Name = propType.Type_Display_Name;
            Property_Type_Category = propType.Type_Category;
            Property_Type_Data_Type = propType.Type_Data_Type;
            Property_Type_ID = propType.Type_ID;
            // Left null, so IsValid_Update fails until a display name is set, while reading
            // IsValid_Insert turns the null into an empty string.
            Value_Display_Name = null;
            Property_Type_ID = propType.Type_ID;
        }

        public PropValueAndType(SessionBase session, string displayName, PropType propType)
            : this(session)
        {
            Property_Type_Static = propType.Type_Static;
            Property_Type_System_Name = propType.Type_System_Name;
            Property_Type_Display_Name = propType.Type_Display_Name;
            Property_Type_Category = propType.Type_Category;
            Property_Type_Data_Type = propType.Type_Data_Type;
            Property_Type_ID = propType.Type_ID;
            Value_Display_Name = displayName;
            Property_Type_ID = propType.Type_ID;
        }

        /// <param name="session"></param>
        /// <param name="propValue"></param>
        /// <param name="propType"></param>
        public PropValueAndType(SessionBase session, PropValue propValue, PropType propType)
            : this(session)
        {
            // Value fields are copied only when a value is given. The type block runs afterwards,
            // so when both are given its Type_ID overwrites the copied Property_Type_ID. When both
            // are null the invalid-id markers from the session constructor stay.
            if (propValue != null)
            {
                Property_Type_ID = propValue.Property_Type_ID;
                Value_BigInt = propValue.Value_BigInt;
                Value_Bit = propValue.Value_Bit;
                Value_DateTime = propValue.Value_DateTime;
                Value_Decimal = propValue.Value_Decimal;
                Value_Display_Name = propValue.Value_Display_Name;
                Value_Double = propValue.Value_Double;
                Value_ID = propValue.Value_ID;
                Value_Int = propValue.Value_Int;
                Value_File = propValue.Value_File;
            }
            if (propType != null)
            {
                Property_Type_Static = propType.Type_Static;
                Property_Type_Display_Name = propType.Type_Display_Name;
                Property_Type_System_Name = propType.Type_System_Name;
                Property_Type_Category = propType.Type_Category;
                Property_Type_Data_Type = propType.Type_Data_Type;
                Property_Type_ID = propType.Type_ID;
            }
        }

        /// <summary>
        ///     Set the defaults for a new value and type.
        /// </summary>
        /// <param name="session"></param>
        public PropValueAndType(SessionBase session)
            : base(session)
        {
            // A fresh backing object from the session factory. Both ids start as invalid markers,
            // so IsValid_Read is false until real ids are assigned.
            _propertyValueAndType = session.DbConnSettings.Factory.Create_Instance_IDA_Document_Property_Value_And_Type();
            Value_ID = InvalidValueConsts.InvalidValueInt64;
            Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
        }

        public Int16? ParentTypeIdForDetailTypes
        {
            get { return _propertyValueAndType.ParentTypeIdForDetailTypes; }
            set { _propertyValueAndType.ParentTypeIdForDetailTypes = value; }
        }

        /// <summary>
        /// Replacing the backing object changes what every pass-through property returns.
        /// SubPropValues is not rebuilt, so it keeps the children of the previous object.
        /// </summary>
        internal IDADocumentPropertyValueAndType X_PropValueAndType
        {
            get { return _propertyValueAndType; }
            set { _propertyValueAndType = value; }
        }

        public string ToolTip
        {
            get { return _propertyValueAndType.ToolTip; }
            set { _propertyValueAndType.ToolTip = value; }
        }

        /// <summary>
        /// No setter; the icon bytes can only come from the backing object.
        /// </summary>
        public byte[] IconData
        {
            get { return _propertyValueAndType.IconData; }
        }

        public string IconSystemName
        {
            get { return _propertyValueAndType.IconSystemName; }
            set { _propertyValueAndType.IconSystemName = value; }
        }

        public string Property_Type_System_Name
        {
            get { return _propertyValueAndType.Type_System_Name; }
            set { _propertyValueAndType.Type_System_Name = value; }
        }

        public string Property_Type_Display_Name
        {
            get { return _propertyValueAndType.Type_Display_Name; }
            set { _propertyValueAndType.Type_Display_Name = value; }
        }

        public bool Property_Type_Static
        {
            get { return _propertyValueAndType.Type_Static; }
            set { _propertyValueAndType.Type_Static = value; }
        }

        public int? Special_Property_Type_Ordering { get; set; }

        /// <summary>
        /// Stored as a byte category id and cast both ways, so category values must fit in 0 to 255
        /// to read back as the same member.
        /// </summary>
        public PropType.EnumPropertyCategory Property_Type_Category
        {
            get { return (PropType.EnumPropertyCategory)_propertyValueAndType.Type_Category_ID; }
            set { _propertyValueAndType.Type_Category_ID = (Byte)value; }
        }

        public PropType.PropertyDataTypeEnum Property_Type_Data_Type
        {
            get
            {
                // Stored as the member name. Enum.Parse is case-sensitive here and throws on null
                // or on a name that is not a member. The setter writes value.ToString(), so names
                // written through it parse back.
                return
                    (PropType.PropertyDataTypeEnum)Enum.Parse(typeof(PropType.PropertyDataTypeEnum),
                        _propertyValueAndType.Type_Data_Type);
            }
            set { _propertyValueAndType.Type_Data_Type = value.ToString(); }
        }

        /// <summary>
        ///     Check the the value ids are valid. note property display field is not checked as there are times that it will be
        ///     null.
        /// </summary>
        public bool IsValid_Read
        {
            get
            {
                // Needs a stored value id and a property type id. The type id goes through the
                // Int32 check even though it starts from the Int16 invalid marker.
                if (!InvalidValueConsts.IsValid_ID_Int64(Value_ID)) return false;
                if (!InvalidValueConsts.IsValid_ID_Int32(Property_Type_ID)) return false;
                return true;
            }
        }

        public bool IsValid_Insert
        {
            get
            {
                // This getter changes state: a null display name becomes empty, so reading
                // IsValid_Insert first lets a later IsValid_Update pass its null check. Value_ID
                // is not required because a row being inserted has none yet.
                if (Value_Display_Name == null)
                    Value_Display_Name = String.Empty;

                if (!InvalidValueConsts.IsValid_ID_Int32(Property_Type_ID)) return false;
                return true;
            }
        }

        public bool IsValid_Update
        {
            get
            {
                // Update needs all three: a stored value id, a non-null display name and a valid
                // type id.
                if (!InvalidValueConsts.IsValid_ID_Int64(Value_ID)) return false;
                if (Value_Display_Name == null) return false;
                if (!InvalidValueConsts.IsValid_ID_Int32(Property_Type_ID)) return false;

                return true;
            }
        }

        public int? SpecialGroupId { get; set; }

        public short? ParentPropertyTypeId { get; set; }

        private void CreateSubPropValues()
        {
            // Each child goes through the internal constructor, which runs this method again for
            // its own children, so the whole tree is wrapped when the root is built.
            if (_propertyValueAndType.SubPropValues.Count > 0)
                foreach (IDADocumentPropertyValueAndType propertyValue in _propertyValueAndType.SubPropValues)
                {
                    PropValueAndType newPropertyValueAndType = new PropValueAndType(propertyValue);
                    SubPropValues.Add(newPropertyValueAndType);
                }
        }

        public static List<PropValue> ConvertToBLDocumentPropertyValues(List<PropValueAndType> list)
        {
            // The as-cast always succeeds because the elements derive from PropValue, so the
            // result holds the same instances in the same order, not copies.
            return list.ConvertAll(x => x as PropValue);
        }

        public static string Get_Column_FromDataType(string dataType)
        {
            // Matching is case-insensitive through ToUpper, so "bigint" returns
            // Property_Value_BigInt. TEXT and IOFIELD_TEXT share the display-name column. A null
            // argument throws before the switch, and any other name throws "unknown datatype".
            switch (dataType.ToUpper())
            {
                case "TEXT":
                    return "Property_Value_Display_Name";
                case "IOFIELD_TEXT":
                    return "Property_Value_Display_Name";
                case "BIT":
                    return "Property_Value_Bit";
                case "INT":
                    return "Property_Value_Int";
                case "BIGINT":
                    return "Property_Value_BigInt";
                case "DOUBLE":
                    return "Property_Value_Double";
                case "DECIMAL":
                    return "Property_Value_Decimal";
                case "DATETIME":
                    return "Property_Value_DateTime";
                default:
                    throw new Exception("unknown datatype");
            }
        }

        public static void SortByDataType(List<PropValueAndType> list,
            PropType.PropertyDataTypeEnum enumPropertyDataType, int sortOrder)
        {
            // GROUP_OWNER, TEXT and BIT all sort by display name text rather than by a typed
            // field. Any member without a case throws.
            switch (enumPropertyDataType)
            {
                case PropType.PropertyDataTypeEnum.GROUP_OWNER:
                    list.Sort(CompareByName);
                    break;
                case PropType.PropertyDataTypeEnum.TEXT:
                    list.Sort(CompareByName);
                    break;
                case PropType.PropertyDataTypeEnum.BIT:
                    list.Sort(CompareByName);
                    break;
                case PropType.PropertyDataTypeEnum.INT:
                    list.Sort(CompareByInt);
                    break;
                case PropType.PropertyDataTypeEnum.BIGINT:
                    list.Sort(CompareByBigInt);
                    break;
                case PropType.PropertyDataTypeEnum.FLOAT:
                    list.Sort(CompareByDouble);
                    break;
                case PropType.PropertyDataTypeEnum.DECIMAL:
                    list.Sort(CompareByDecimal);
                    break;
                case PropType.PropertyDataTypeEnum.DATETIME:
                    list.Sort(CompareByDate);
                    break;
                default:
                    throw new Exception("unknown datatype");
            }
            // Only 1 means descending: the ascending result is reversed, which also moves null
            // entries to the end. Any other number keeps the ascending order. List.Sort is not
            // stable, so equal entries may change places.
            if (sortOrder == 1) //desc
                list.Reverse();
        }

        // sorting predicate
        public static int CompareByName(PropValueAndType first, PropValueAndType second)
        {
            // Nulls sort before any text, and two nulls count as equal. Non-null names use
            // string.CompareTo, which compares by the current culture.
            if (first.Value_Display_Name == null && second.Value_Display_Name == null)
                return 0;
            if (first.Value_Display_Name == null)
                return -1;
            if (second.Value_Display_Name == null)
                return 1;
            return first.Value_Display_Name.CompareTo(second.Value_Display_Name);
        }

        public static int CompareByInt(PropValueAndType first, PropValueAndType second)
        {
            if (!first.Value_Int.HasValue && !second.Value_Int.HasValue)
                return 0;
            if (!first.Value_Int.HasValue)
                return -1;
            if (!second.Value_Int.HasValue)
                return 1;
            // Nulls come first. For two values, int.CompareTo receives the int? boxed as an int,
            // so 3 against 7 gives a negative result.
            return first.Value_Int.Value.CompareTo(second.Value_Int);
        }

        public static int CompareByDouble(PropValueAndType first, PropValueAndType second)
        {
            if (!first.Value_Double.HasValue && !second.Value_Double.HasValue)
                return 0;
            if (!first.Value_Double.HasValue)
                return -1;
            if (!second.Value_Double.HasValue)
                return 1;
            // double.CompareTo places NaN below every other number, including negative infinity.
            return first.Value_Double.Value.CompareTo(second.Value_Double);
        }

        public static int CompareByBigInt(PropValueAndType first, PropValueAndType second)
        {
            if (!first.Value_BigInt.HasValue && !second.Value_BigInt.HasValue)
                return 0;
            if (!first.Value_BigInt.HasValue)
                return -1;
            if (!second.Value_BigInt.HasValue)
                return 1;
            // Same null-first rule as the other comparers, applied to the long field.
            return first.Value_BigInt.Value.CompareTo(second.Value_BigInt);
        }

        public static int CompareByDecimal(PropValueAndType first, PropValueAndType second)
        {
            if (!first.Value_Decimal.HasValue && !second.Value_Decimal.HasValue)
                return 0;
            if (!first.Value_Decimal.HasValue)
                return -1;
            if (!second.Value_Decimal.HasValue)
                return 1;
            // Same null-first rule, applied to the decimal field.
            return first.Value_Decimal.Value.CompareTo(second.Value_Decimal);
        }

        public static int CompareByDate(PropValueAndType first, PropValueAndType second)
        {
            if (!first.Value_DateTime.HasValue && !second.Value_DateTime.HasValue)
                return 0;
            if (!first.Value_DateTime.HasValue)
                return -1;
            if (!second.Value_DateTime.HasValue)
                return 1;
            // Same null-first rule, applied to the DateTime field.
            return first.Value_DateTime.Value.CompareTo(second.Value_DateTime);
        }

        public Boolean TrySetDatatypeFromDisplayValue()
        {
            string message;
            // Hands the current data type and display text to an overload. The last flag is true
            // only for DATETIME, and the failure message is dropped, so callers see only the
            // Boolean.
            return TrySetDatatypeFromDisplayValue(Property_Type_Data_Type, Value_Display_Name, out message, Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME);
        }

        /// <summary>
        /// Returns the typed field boxed, so an unset numeric field gives null. GROUP_OWNER gives
        /// the display text, like TEXT. The data type getter itself may throw if the stored name
        /// does not parse.
        /// </summary>
        public static object GetValueByDataType(PropValueAndType change)
        {
            switch (change.Property_Type_Data_Type)
            {
                case PropType.PropertyDataTypeEnum.TEXT:
                    return change.Value_Display_Name;
                case PropType.PropertyDataTypeEnum.BIT:
                    return change.Value_Bit;
                case PropType.PropertyDataTypeEnum.INT:
                    return change.Value_Int;
                case PropType.PropertyDataTypeEnum.BIGINT:
                    return change.Value_BigInt;
                case PropType.PropertyDataTypeEnum.FLOAT:
                    return change.Value_Double;
                case PropType.PropertyDataTypeEnum.DECIMAL:
                    return change.Value_Decimal;
                case PropType.PropertyDataTypeEnum.DATETIME:
                    return change.Value_DateTime;
                case PropType.PropertyDataTypeEnum.GROUP_OWNER:
                    return change.Value_Display_Name;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Collects the original values whose Value_ID no longer appears after the save, that is,
        /// removed values. For ids {5,7,9} before and {5,9} after, the result is [7]. Each lookup
        /// scans the whole saved list.
        /// </summary>
        public static List<PropValueAndType> GetPropertyDifferences(Doc originalDocument, Doc documentAfterSaved)
        {
            var result = new List<PropValueAndType>();
            foreach (var property in originalDocument.PropValueAndTypes)
            {
                if (!documentAfterSaved.PropValueAndTypes.Exists(val => val.Value_ID == property.Value_ID)) result.Add(property);
            }
            result = result.Distinct().ToList();
            return result;
        }

        /// <summary>
        /// Same removal check as above, working on plain lists. Distinct uses the type's equality,
        /// so two entries with one id stay apart unless Equals treats them as equal.
        /// </summary>
        public static List<PropValueAndType> GetPropertyDifferences(List<PropValueAndType> originalProperties, List<PropValueAndType> propertiesAfterSave)
        {
            var result = new List<PropValueAndType>();
            foreach (var property in originalProperties)
            {
                if (!propertiesAfterSave.Exists(val => val.Value_ID == property.Value_ID)) result.Add(property);
            }
            result = result.Distinct().ToList();
            return result;
        }

        /// <summary>
        /// Ids before a save that are absent afterwards. For {1,2,2,3} against {3}, the loop
        /// collects 1, 2, 2, and Distinct leaves [1,2].
        /// </summary>
        public static List<int> GetPropertyIdDifferences(List<int> originalPropertyIds, List<int> afterSavePropertiesIds)
        {
            List<int> result = new List<int>();
            foreach (int propertyId in originalPropertyIds)
            {
                if (!afterSavePropertiesIds.Exists(val => val == propertyId)) result.Add(propertyId);
            }
            result = result.Distinct().ToList();
            return result;
        }

        /// <summary>
        /// The int id widens for comparison with Value_ID. Each missing id costs one store read
        /// through the manager, and a repeated id is read once per repeat before Distinct runs on
        /// the returned objects.
        /// </summary>
        public static List<PropValueAndType> GetPropertyDifferences(SessionBase session, List<int> originalPropertyIds, List<PropValueAndType> afterSaveProperties)
        {
            var manager = new BLDocumentManager(session);
            List<PropValueAndType> result = new List<PropValueAndType>();
            foreach (var propertyId in originalPropertyIds)
            {
                if (!afterSaveProperties.Exists(val => val.Value_ID == propertyId))
                {
                    var difference = manager.Read_Document_Property_Value_And_Type_ById(propertyId);
                    result.Add(difference);
                }
            }
            result = result.Distinct().ToList();
            return result;

        }

        /// <summary>
        /// Blank folder value for the type, labelled with the "defined" text and the default folder
        /// icon.
        /// </summary>
        public static PropValueAndType GetDefined(SessionBase session, PropType type)
        {
            var result = PropValue.CreateBlankFolderPropertyValueAndType(session, type);
            result.Value_Display_Name = ConstsToRefactor.String_Defined;
            result.IconSystemName = PropValueAndType.DefaultPropertyFolderImageName;
            return result;
        }

        /// <summary>
        /// Same as GetDefined, but labelled with the "not defined" text.
        /// </summary>
        public static PropValueAndType GetUnDefined(SessionBase session,  PropType type)
        {
            var result = PropValue.CreateBlankFolderPropertyValueAndType(session, type);
            result.Value_Display_Name = ConstsToRefactor.String_Not_Defined;
            result.IconSystemName = PropValueAndType.DefaultPropertyFolderImageName;
            return result;
        }

        /// <summary>
        /// Plain blank folder value, without a label or icon override.
        /// </summary>
        public static PropValueAndType GetBlankValue(SessionBase session,  PropType type)
        {
            return PropValue.CreateBlankFolderPropertyValueAndType(session, type);
        }

        /// <summary>
        /// Keeps input order. Each value is paired with its type from the session cache; if the
        /// lookup returns null, only the value fields are copied and the type metadata stays unset.
        /// </summary>
        public static List<PropValueAndType> CreateFromPropValueList(SessionBase session, List<PropValue> indexes)
        {
            var result = new List<PropValueAndType>();
            foreach (var value in indexes)
                result.Add(new PropValueAndType(session, value, session.SqlDataCache.GetPropTypeById(value.Property_Type_ID)));
            return result;
        }
    }
}
