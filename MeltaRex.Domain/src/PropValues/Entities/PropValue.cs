/*
 * Wraps a data-interface property-value record so that domain code can read and write a document
 * property's typed value, its display name and its type ID. Each public property reads or writes
 * the wrapped record directly, so the record's state and this object's state are always the same.
 * Display strings are parsed into the typed field that matches a property data type. Static
 * helpers build blank values, map a data type to its column name, and sort lists of values by the
 * typed field or by name.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Runtime.Serialization;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.PropTypes;


namespace MeltaRex.Domain.PropValues.Entities
{
    [DataContract]
    public class PropValue : IComparable<PropValue>
    {
        #region Fields

        /// <summary>
        /// The backing record behind every delegating property. The session constructors create it
        /// through the session's factory, and the internal constructor receives an existing one.
        /// </summary>
        private IDADocumentPropertyValue _Property_Value;
        public string ChangedValue;

        #endregion

        #region Constructors

        public PropValue(SessionBase session)
        {
            // A new record is created and then reset. Both IDs get the invalid sentinels and every
            // typed slot is cleared, so IsValid_Read and IsValid_Update fail until real IDs are
            // assigned.
            _Property_Value = session.Factory.Create_Instance_IDA_Document_Property_Value();

            Value_ID = InvalidValueConsts.InvalidValueInt64;
            Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
            Value_Bit = null; // true/false/null
            Value_Int = null;
            Value_BigInt = null;
            Value_Double = null;
            Value_Decimal = null;
            Value_DateTime = null;
            Value_File = null;
            Value_File_Filename = null;
        }

        /// <summary>
        /// Wraps a record that already exists without resetting any of its values. Whatever the
        /// record holds, including IDs and typed values, is exposed unchanged.
        /// </summary>
        internal PropValue(IDADocumentPropertyValue propertyValue)
        {
            _Property_Value = propertyValue;
        }

        public PropValue(SessionBase session, string displayNameValue, short type_ID)
        {
            // Same reset as the single-argument constructor, but the display name and the type ID
            // are filled from the arguments. Only the value ID is left at its invalid sentinel, so
            // such an object can pass IsValid_Insert but not IsValid_Read.
            _Property_Value = session.Factory.Create_Instance_IDA_Document_Property_Value();

            Value_Bit = null; // true/false/null
            Value_Int = null;
            Value_BigInt = null;
            Value_Double = null;
            Value_Decimal = null;
            Value_DateTime = null;
            Value_File = null;
            Value_File_Filename = null;

            Value_ID = InvalidValueConsts.InvalidValueInt64;
            Value_Display_Name = displayNameValue;
            Property_Type_ID = type_ID;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Replacing the record here redirects every delegating property to the new record at once.
        /// UI_Temp_Property_Type_ID is stored on this wrapper, so it is not replaced.
        /// </summary>
        internal IDADocumentPropertyValue X_Property_Value
        {
            get { return _Property_Value; }
            set { _Property_Value = value; }
        }

        #endregion

        #region Publically accessible properties

        public int Value_ID
        {
            get { return _Property_Value.Value_ID; }
            set { _Property_Value.Value_ID = value; }
        }

        public byte[] IconData
        {
            get { return _Property_Value.IconData; }
        }

        public string IconSystemName
        {
            get { return _Property_Value.IconSystemName; }
            set { _Property_Value.IconSystemName = value; }
        }

        public int? Value_Grade
        {
            get
            {
                // The record stores the grade as a short. It is widened on read and narrowed on
                // write, and null passes through in both directions.
                short? temp = _Property_Value.ValueGrade;
                return temp == null ? (int?) null : temp.Value;
            }
            // The cast to short wraps in the default unchecked context, so a grade of 40000 would
            // be stored as -25536.
            set { _Property_Value.ValueGrade = value == null ? (short?) null : (short) value.Value; }
        }


        public int? DocCount
        {
            get { return _Property_Value.DocCount; }
            set { _Property_Value.DocCount = value; }
        }

        public string Value_System_Name
        {
            // Reads the same display-name field as Value_Display_Name, so both properties always
            // return the same string.
            get { return _Property_Value.Value_Display_Name; }
        }

        public string Value_Display_Name
        {
            get { return _Property_Value.Value_Display_Name; }
            set { _Property_Value.Value_Display_Name = value; }
        }

        public short Property_Type_ID
        {
            get { return _Property_Value.Property_Type_ID; }
            set { _Property_Value.Property_Type_ID = value; }
        }

        public bool? Value_Bit
        {
            get { return _Property_Value.Value_Bit; }
            set { _Property_Value.Value_Bit = value; }
        }


        public int? Value_Int
        {
            get { return _Property_Value.Value_Int; }
            set { _Property_Value.Value_Int = value; }
        }


        public Int64? Value_BigInt
        {
            get { return _Property_Value.Value_BigInt; }
            set { _Property_Value.Value_BigInt = value; }
        }

        public double? Value_Double
        {
            get { return _Property_Value.Value_Double; }
            set { _Property_Value.Value_Double = value; }
        }

        public decimal? Value_Decimal
        {
            get { return _Property_Value.Value_Decimal; }
            set { _Property_Value.Value_Decimal = value; }
        }


        public DateTime? Value_DateTime
        {
            get { return _Property_Value.Value_DateTime; }
            set { _Property_Value.Value_DateTime = value; }
        }

        public Stream Value_File
        {
            get { return _Property_Value.Value_File; }
            set { _Property_Value.Value_File = value; }
        }

        public string Value_File_Filename
        {
            get { return _Property_Value.Value_File_Filename; }
            set { _Property_Value.Value_File_Filename = value; }
        }


        /// <summary>
        /// A plain auto-property kept on this wrapper rather than on the backing record.
        /// </summary>
        public int? UI_Temp_Property_Type_ID { get; set; }

        public bool IsValid_Read
        {
            get
            {
                // Both the value ID and the type ID must pass the InvalidValueConsts checks. An
                // object built by the session constructors fails here until Value_ID is set.
                if (InvalidValueConsts.IsValid_ID_Int64(Value_ID) == false) return false;
                if (InvalidValueConsts.IsValid_ID_Int32(Property_Type_ID) == false) return false;
                return true;
            }
        }

        public bool IsValid_Insert
        {
            get
            {
                // This check has a side effect: it turns a null display name into an empty string,
                // so the property can change the object as well as report on it.
                if (Value_Display_Name == null) Value_Display_Name = String.Empty;
                if (InvalidValueConsts.IsValid_ID_Int32(Property_Type_ID) == false) return false;
                return true;
            }
        }

        public bool IsValid_Update
        {
            get
            {
                if (InvalidValueConsts.IsValid_ID_Int64(Value_ID) == false) return false;
                // Unlike the insert check, a null display name makes an update invalid instead of
                // being replaced.
                if (Value_Display_Name == null) return false;
                if (InvalidValueConsts.IsValid_ID_Int32(Property_Type_ID) == false) return false;
                return true;
            }
        }



        #endregion

        #region Implementations of IComparable(PropValue) interface

        /// <summary> Compares the current object with another object of the same type. </summary>
        /// <param name="other"> An object to compare with this object. </param>
        /// <returns> A 32-bit signed integer that indicates the relative order of the objects being compared.
        ///  The return value has the following meanings: Less than zero This object is less than the other parameter.
        /// Zero This object is equal to other. Greater than zero This object is greater than other. </returns>
        public int CompareTo(PropValue other)
        {
            // The comparison is reversed, comparing the other object's type ID to this one's, so
            // sorting with it gives descending type IDs. For example, this=2 and other=5 gives
            // 5.CompareTo(2)=1, which places this object after other. A null other throws.
            return other.Property_Type_ID.CompareTo(Property_Type_ID);
        }

        #endregion

        /// <summary>
        /// Maps a data type to a value column name. GROUP_OWNER and TEXT share the text column.
        /// Types with no case here, such as FILE, USER_LIST and GROUP_LIST, throw.
        /// </summary>
        public string Get_Column_FromDataType(PropType.PropertyDataTypeEnum dataType)
        {
            switch (dataType)
            {
                case PropType.PropertyDataTypeEnum.GROUP_OWNER:
                    return "Property_Value_Text";

                case PropType.PropertyDataTypeEnum.BIGINT:
                    return "Property_Value_BigInt";
                case PropType.PropertyDataTypeEnum.BIT:
                    return "Property_Value_Bit";
                case PropType.PropertyDataTypeEnum.DATETIME:
                    return "Property_Value_DateTime";
                case PropType.PropertyDataTypeEnum.DECIMAL:
                    return "Property_Value_Decimal";
                case PropType.PropertyDataTypeEnum.FLOAT:
                    return "Property_Value_Double";
                case PropType.PropertyDataTypeEnum.INT:
                    return "Property_Value_Int";
                case PropType.PropertyDataTypeEnum.TEXT:
                    return "Property_Value_Text";

                default:
                    throw new Exception("unknown datatype");
            }
        }

        /// <summary>
        /// Parses the display string into the typed field for dataType. It returns false with
        /// errorMessage set when parsing fails, and true otherwise. For the numeric and bit types,
        /// a typed field that is already set is kept and the string is ignored. A null or empty
        /// string also leaves the field unchanged and returns true.
        /// </summary>
        public bool TrySetDatatypeFromDisplayValue(PropType.PropertyDataTypeEnum dataType, string value, out string errorMessage, bool tryConvertingDateTime = true)
        {
            errorMessage = String.Empty;
            switch (dataType)
            {
                // The text-like and list types store nothing beyond the display name, so they need
                // no parsing.
                case PropType.PropertyDataTypeEnum.GROUP_OWNER:
                    break;
                case PropType.PropertyDataTypeEnum.TEXT:
                    break;
                case PropType.PropertyDataTypeEnum.USER_LIST:
                    break;
                case PropType.PropertyDataTypeEnum.GROUP_LIST:
                    break;
                case PropType.PropertyDataTypeEnum.BIT:
                    // YES and NO are matched without regard to case and turned into strings that
                    // Boolean.TryParse accepts. A null value throws here, because ToUpper is
                    // called before the empty check.
                    if (value.ToUpper() == "YES") value = "True";
                    else if (value.ToUpper() == "NO") value = "False";
                    if (string.IsNullOrEmpty(value) == false)
                    {
                        bool result;
                        // In this nested if/else, the else belongs to the inner TryParse. The
                        // error path is therefore reached only when the field was null and parsing
                        // failed.
                        if (Value_Bit == null)
                            if (Boolean.TryParse(value, out result)) Value_Bit = result;
                            else
                            {
                                errorMessage = "Wrong value for datatype: " + dataType + " index.";
                                return false;
                            }
                    }
                    break;
                case PropType.PropertyDataTypeEnum.INT:
                    if (string.IsNullOrEmpty(value) == false)
                    {
                        int result;
                        // Same pattern as BIT: parsing happens only while Value_Int is still null.
                        // A value outside the int range fails TryParse and returns false.
                        if (Value_Int == null)
                            if (int.TryParse(value, out result)) Value_Int = result;
                            else
                            {
                                errorMessage = "Wrong value for datatype: " + dataType + " index.";
                                return false;
                            }
                    }

                    break;
                case PropType.PropertyDataTypeEnum.BIGINT:
                    if (string.IsNullOrEmpty(value) == false)
                    {
                        Int64 result;
                        // A 64-bit parse, used only while Value_BigInt is unset.
                        if (Value_BigInt == null)
                            if (Int64.TryParse(value, out result)) Value_BigInt = result;
                            else
                            {
                                errorMessage = "Wrong value for datatype: " + dataType + " index.";
                                return false;
                            }
                    }

                    break;
                case PropType.PropertyDataTypeEnum.FLOAT:
                    if (string.IsNullOrEmpty(value) == false)
                    {
                        double result;
                        // double.TryParse uses the current culture, so the decimal separator it
                        // accepts depends on that culture.
                        if (Value_Double == null)
                            if (double.TryParse(value, out result)) Value_Double = result;
                            else
                            {
                                errorMessage = "Wrong value for datatype: " + dataType + " index.";
                                return false;
                            }
                    }
                    break;
                case PropType.PropertyDataTypeEnum.DECIMAL:
                    if (string.IsNullOrEmpty(value) == false)
                    {
                        decimal result;
                        // Decimal.TryParse is also culture-dependent, and it runs only while
                        // Value_Decimal is null.
                        if (Value_Decimal == null)
                            if (Decimal.TryParse(value, out result)) Value_Decimal = result;
                            else
                            {
                                errorMessage = "Wrong value for datatype: " + dataType + " index.";
                                return false;
                            }
                    }
                    break;
                case PropType.PropertyDataTypeEnum.DATETIME:

                    // Unlike the other typed branches, this one overwrites Value_DateTime even
                    // when it is already set. It also requires the result to fall within the range
                    // SqlDateTime can hold.
                    if (tryConvertingDateTime)
                    {
                        DateTime result;
                        if (DateTime.TryParse(value, out result) &&
                            result >= SqlDateTime.MinValue.Value && result <= SqlDateTime.MaxValue.Value)
                        {
                            Value_DateTime = result;
                            // Ensure all DateTimes display as ISO dates for consistency
                            Value_Display_Name = result.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                        }
                        else
                        {
                            // On a failed parse, result holds DateTime.MinValue, so the message
                            // shows that value rather than the input string.
                            errorMessage = "Wrong value for datatype " + dataType + " index. value:" + result;
                            return false;
                        }
                    }
                    // When conversion is skipped, a non-empty display name with no stored date is
                    // treated as inconsistent and throws instead of returning false.
                    if (Value_DateTime == null && String.IsNullOrEmpty(Value_Display_Name) == false) 
                        throw new Exception("Value_DateTime not set for index id:" + Value_ID);
                    break;

                case PropType.PropertyDataTypeEnum.FILE:
                    // A file value gets a fresh GUID string as its display name, and the input
                    // string is ignored.
                    Value_Display_Name = Guid.NewGuid().ToString();
                    break;

                default:
                    throw new Exception("unknown datatype");
            }
            return true;
        }



        static public int CompareByName(PropValue first, PropValue second)
        {
            // Ordinal behaviour is not forced, so string.CompareTo uses culture-sensitive
            // ordering. A null first name throws, while a null second name sorts before any
            // non-null first name.
            return first.Value_Display_Name.CompareTo(second.Value_Display_Name);
        }
        static public int CompareByInt(PropValue first, PropValue second)
        {
            // A pair where either side is null compares as 0. Because List.Sort is not stable,
            // entries with a null value have no defined position relative to the others.
            if (first.Value_Int != null && second.Value_Int != null)
                return first.Value_Int.Value.CompareTo(second.Value_Int);

            return 0;
        }
        static public int CompareByDouble(PropValue first, PropValue second)
        {
            if (first.Value_Double != null && second.Value_Double != null)
                return first.Value_Double.Value.CompareTo(second.Value_Double);
            return 0;
        }
        static public int compareByBigInt(PropValue first, PropValue second)
        {
            if (first.Value_BigInt != null && second.Value_BigInt != null)
                return first.Value_BigInt.Value.CompareTo(second.Value_BigInt);
            return 0;
        }

        static public int compareByDecimal(PropValue first, PropValue second)
        {
            if (first.Value_Decimal != null && second.Value_Decimal != null)
                return first.Value_Decimal.Value.CompareTo(second.Value_Decimal);
            return 0;
        }

        static public int CompareByDate(PropValue first, PropValue second)
        {
            // Dates follow the same rule: both must be non-null to produce a non-zero result.
            if (first.Value_DateTime != null && second.Value_DateTime != null)
                return first.Value_DateTime.Value.CompareTo(second.Value_DateTime);
            return 0;
        }

        /// <summary>
        /// Sorts in place in ascending order, then reverses the list for Descending.
        /// SortOrder.Unspecified is therefore treated as ascending. Types without a case here, such
        /// as FILE and the list types, throw.
        /// </summary>
        static public void SortByDataType(System.Collections.Generic.List<PropValue> list, PropType.PropertyDataTypeEnum enumPropertyDataType, SortOrder sortOrder)
        {
            switch (enumPropertyDataType)
            {
                case PropType.PropertyDataTypeEnum.GROUP_OWNER:
                    // Group owners, text and bit values are all ordered by display name rather
                    // than by a typed field.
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
                    list.Sort(compareByBigInt);
                    break;
                case PropType.PropertyDataTypeEnum.FLOAT:
                    list.Sort(CompareByDouble);
                    break;
                case PropType.PropertyDataTypeEnum.DECIMAL:
                    list.Sort(compareByDecimal);
                    break;
                case PropType.PropertyDataTypeEnum.DATETIME:
                    list.Sort(CompareByDate);
                    break;
                default:
                    throw new Exception("unknown datatype");

            }
            // Reversing after an ascending sort also reverses the order of entries that compared
            // as equal.
            if (sortOrder == SortOrder.Descending) list.Reverse();
           
        }
       
        static public PropValue CreateBlankFolderPropertyValue(
            SessionBase session, short typeId)
        {
            // Built through the session constructor, so the value ID stays at its invalid sentinel
            // and every typed slot is null. Only the type ID and an empty display name are set.
            var propValue = new PropValue(session)
            {
                Property_Type_ID = typeId,
                Value_Display_Name = ""
            };
            return propValue;
        }

        static public PropValueAndType CreateBlankFolderPropertyValueAndType(SessionBase session, PropType type)
        {
            // Copies the ID, data type, names and category from the PropType. Like the plain blank
            // value, it gets an empty display name.
            var propValueAndType = new PropValueAndType(session)
            {
                Property_Type_ID = type.Type_ID,
                Property_Type_Data_Type = type.Type_Data_Type,
                Property_Type_Display_Name = type.Type_Display_Name,
                Property_Type_System_Name = type.Type_System_Name,
                Property_Type_Category = type.Type_Category,
                Value_Display_Name = ""
            };
            return propValueAndType;
        }

        /// <summary>
        /// Translates a node sort mode into a sort order. Node_ID leaves the list exactly as given,
        /// the two alphabetical modes sort ascending or descending, and any other mode throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        static public void SortByDataType(System.Collections.Generic.List<PropValue> listPropertyValue, PropType.PropertyDataTypeEnum enumPropertyDataType, DocNode.NodeSortModeEnum sortMode)
        {
            switch (sortMode)
            {
                case DocNode.NodeSortModeEnum.Node_ID:
                    break;

                case DocNode.NodeSortModeEnum.Alphabetical_A_To_Z:
                    SortByDataType(listPropertyValue, enumPropertyDataType, SortOrder.Ascending);
                    break;

                case DocNode.NodeSortModeEnum.Alphabetical_Z_To_A:
                    SortByDataType(listPropertyValue, enumPropertyDataType, SortOrder.Descending);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

        }

    }
}
