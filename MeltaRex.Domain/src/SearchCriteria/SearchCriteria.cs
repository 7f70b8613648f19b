/*
 * Models one search condition: property type, operator, value, join operation and enabled flag.
 * Every value is kept in an IDASearchCriteria object, which the session factory creates in the
 * base constructor. The properties are pass-throughs that convert enums to ints, bytes or names on
 * the way in and parse them back on the way out. Each public constructor chains to the session
 * constructor for defaults, then overwrites fields from a PropType, a saved search, a document
 * property type, a value-and-type pair or an explicit category and data type. Static helpers
 * choose operator lists per data type and SQL edition, and map numeric API operator codes to SQL
 * operator text.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using ZendaRex.Helper.Sql;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using static MeltaRex.Domain.PropCategory.PropCategoryEnums;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.SearchCriteria
{
    /// <summary>
    /// The class holds no state besides _Search_Criteria, so two instances given the same
    /// IDASearchCriteria through X_Search_Criteria see each other's changes immediately.
    /// </summary>
    [DataContract]
    public class SearchCriteria : IComparable<SearchCriteria>
    {
        #region Enums
        /// <summary>
        /// Stored in the criteria object as its int value, so these numbers must stay fixed for a
        /// saved value to read back as the same member.
        /// </summary>
        public enum EnumJoinOperation
        {
            NONE = 0,
            AND = 1,
            OR = 2,
            NOT = 3,
        }
        #endregion

        /// <summary>
        /// Backing store for every property below; each getter and setter dereferences it, so it
        /// must be assigned before any property is touched.
        /// </summary>
        private IDASearchCriteria _Search_Criteria;

        #region Constructors
        /// <summary>
        /// Every public constructor chains here first, so the factory object exists before any
        /// setter writes through it. The defaults are an empty value, enabled, operator "=", search
        /// by value, join AND, type ID -1, an empty system name, TEXT data type and the UserDefined
        /// category.
        /// </summary>
        public SearchCriteria(SessionBase session)
        {
            _Search_Criteria = session.Factory.Create_Instance_IDA_Security_Criteria();
            Value = string.Empty;
            Enabled = true;
            Operator = "=";
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            Property_Type_ID = -1;
            Property_Type_System_Name = "";
            Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            Property_Type_Category = EnumSearchPropertyCategory.UserDefined;
        }

        /// <summary>
        /// When selectedType is null, the ID becomes InvalidValueConsts.InvalidValueInt16 instead
        /// of the base -1, while the category stays UserDefined from the base constructor; only
        /// Operator really differs from the defaults set by the chained call.
        /// </summary>
        public SearchCriteria(SessionBase session, PropType selectedType, string op)
            : this(session)
        {
            Value = string.Empty;
            Enabled = true;
            Operator = op;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            if (selectedType != null)
            {
                Property_Type_ID = selectedType.Type_ID;
                Property_Type_System_Name = selectedType.Type_System_Name;
                Property_Type_Data_Type = selectedType.Type_Data_Type;
                Property_Type_Category = (EnumSearchPropertyCategory)selectedType.Type_Category;
            }
            else
            {
                Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
                Property_Type_System_Name = string.Empty;
                Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            }
        }

        /// <summary>
        /// Builds a condition from a saved search: the search ID and display name take the place of
        /// the property type ID and name, the data type is always TEXT and the category is the
        /// categoryId byte cast to the enum. Operator is left empty here. A null search returns
        /// early and keeps the base defaults of ID -1, empty name and UserDefined.
        /// </summary>
        public SearchCriteria(SessionBase session, MeltaRex.NetTiers.Entities.Search search, byte categoryId)
            : this(session)
        {
            Enabled = true;
            Operator = string.Empty;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            if (search == null)
                return;
            {
                Property_Type_ID = search.SearchId;
                Property_Type_System_Name = search.SearchDisplayName;
                Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                Property_Type_Category = (EnumSearchPropertyCategory)categoryId;
            }
        }

        /// <summary>
        /// Accepts either a PropType or a DocumentPropertyType. Any other non-null object matches
        /// neither branch and keeps the base defaults, including ID -1 and UserDefined. A null
        /// argument sets the invalid-value ID instead.
        /// </summary>
        public SearchCriteria(SessionBase session, object selectedType, string op)
            : this(session)
        {
            Enabled = true;
            Operator = op;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            if (selectedType != null)
            {

                if (selectedType is PropType)
                {
                    var propType = (PropType)selectedType;
                    Property_Type_ID = propType.Type_ID;
                    Property_Type_System_Name = propType.Type_System_Name;
                    Property_Type_Data_Type = propType.Type_Data_Type;
                    Property_Type_Category = (EnumSearchPropertyCategory)propType.Type_Category;
                }
                else if (selectedType is MeltaRex.NetTiers.Entities.DocumentPropertyType)
                {
                    var propType = (MeltaRex.NetTiers.Entities.DocumentPropertyType)selectedType;
                    Property_Type_ID = propType.PropertyTypeId;
                    Property_Type_System_Name = propType.PropertyTypeSystemName;
                    // The data type arrives as text and is parsed case-sensitively by member name,
                    // so "INT" gives INT. A numeric string is also accepted, and a name matching
                    // no member throws ArgumentException.
                    Property_Type_Data_Type = (PropType.PropertyDataTypeEnum)Enum.Parse(typeof(PropType.PropertyDataTypeEnum), propType.PropertyTypeDataType);
                    // PropertyTypeCategoryId is nullable, and .Value throws
                    // InvalidOperationException when it holds no value.
                    Property_Type_Category = (EnumSearchPropertyCategory)propType.PropertyTypeCategoryId.Value;
                }
            }
            else
            {
                Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
                Property_Type_System_Name = string.Empty;
                Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            }
        }

        /// <summary>
        /// For a condition defined by category and data type alone rather than a stored property:
        /// the ID is the invalid-value constant and the system name is empty.
        /// </summary>
        public SearchCriteria(SessionBase session, EnumSearchPropertyCategory category, PropType.PropertyDataTypeEnum dataType, string op)
            : this(session)
        {
            Enabled = true;
            Operator = op;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
            Property_Type_System_Name = string.Empty;
            Property_Type_Data_Type = dataType;
            Property_Type_Category = category;
        }

        /// <summary>
        /// Same as the category and data type overload, but it also stores searchText as Value.
        /// </summary>
        public SearchCriteria(SessionBase session, EnumSearchPropertyCategory category, PropType.PropertyDataTypeEnum dataType, string op, string searchText)
            : this(session)
        {
            Enabled = true;
            Operator = op;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
            Property_Type_System_Name = string.Empty;
            Property_Type_Data_Type = dataType;
            Property_Type_Category = category;
            Value = searchText;
        }

        /// <summary>
        /// Unlike the two-argument PropType overload, this one has no null check, so a null
        /// selectedType throws NullReferenceException.
        /// </summary>
        public SearchCriteria(SessionBase session, PropType selectedType, string op, string value)
            : this(session)
        {
            Enabled = true;
            Operator = op;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            Value = value;
            Property_Type_ID = selectedType.Type_ID;
            Property_Type_System_Name = selectedType.Type_System_Name;
            Property_Type_Data_Type = selectedType.Type_Data_Type;
            Property_Type_Category = (EnumSearchPropertyCategory)selectedType.Type_Category;
        }

        /// <summary>
        /// Takes both the search value (its display name) and all the type fields from one
        /// PropValueAndType; a null argument throws.
        /// </summary>
        public SearchCriteria(SessionBase session, PropValueAndType valueAndType, string op)
            : this(session)
        {
            Enabled = true;
            Operator = op;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            Value = valueAndType.Value_Display_Name;
            Property_Type_ID = valueAndType.Property_Type_ID;
            Property_Type_System_Name = valueAndType.Property_Type_System_Name;
            Property_Type_Data_Type = valueAndType.Property_Type_Data_Type;
            Property_Type_Category = (EnumSearchPropertyCategory)valueAndType.Property_Type_Category;
        }

        /// <summary>
        /// The value comes from the PropValue's display name and the type fields from propType;
        /// both must be non-null.
        /// </summary>
        public SearchCriteria(SessionBase session, PropValue propValue, PropType propType, string op)
            : this(session)
        {
            Enabled = true;
            Operator = op;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            ValueSearchByType = ValueSearchByTypeEnum.ByValue;
            JoinOperation = EnumJoinOperation.AND;
            Value = propValue.Value_Display_Name;
            Property_Type_ID = propType.Type_ID;
            Property_Type_System_Name = propType.Type_System_Name;
            Property_Type_Data_Type = propType.Type_Data_Type;
            Property_Type_Category = (EnumSearchPropertyCategory)propType.Type_Category;

        }

        /// <summary>
        /// Sets Operator back to "=" and takes the match mode from searchBy. A null propType keeps
        /// the base defaults of ID -1, TEXT and UserDefined.
        /// </summary>
        public SearchCriteria(SessionBase session, PropType propType, ValueSearchByTypeEnum searchBy)
            : this(session)
        {
            Value = string.Empty;
            Enabled = true;
            TextDateSearchEndOperator = string.Empty;
            TextDateSearchEndValue = string.Empty;
            Operator = "=";
            JoinOperation = EnumJoinOperation.AND;
            ValueSearchByType = searchBy;
            if (propType != null)
            {
                Property_Type_ID = propType.Type_ID;
                Property_Type_System_Name = propType.Type_System_Name;
                Property_Type_Data_Type = propType.Type_Data_Type;
                // The category is converted through its text form. Enum.Parse accepts a member
                // name or a numeric string and throws ArgumentException for anything else.
                Property_Type_Category = (EnumSearchPropertyCategory)Enum.Parse(typeof(EnumSearchPropertyCategory), propType.Type_Category.ToString());
            }
        }

        /// <summary>
        /// Chains to the PropType and searchBy overload and then sets Value, so a null selectedType
        /// still yields the base defaults, now carrying the given value.
        /// </summary>
        public SearchCriteria(SessionBase session, PropType selectedType, ValueSearchByTypeEnum searchBy, string value)
            : this(session, selectedType, searchBy)
        {
            Value = value;
        }

        /// <summary>
        /// Wraps an existing criteria object without calling the factory or applying defaults, so
        /// every property reads whatever that object already holds; a null argument makes every
        /// property access throw.
        /// </summary>
        internal SearchCriteria(IDASearchCriteria securityCriteria)
        {
            _Search_Criteria = securityCriteria;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reassigning this swaps the storage behind every property at once; the previous object is
        /// no longer touched.
        /// </summary>
        internal IDASearchCriteria X_Search_Criteria
        {
            get { return _Search_Criteria; }
            set { _Search_Criteria = value; }
        }

        /// <summary>
        /// Stored as an int. A stored number outside 0..3 casts back to an unnamed
        /// EnumJoinOperation value instead of failing.
        /// </summary>
        public EnumJoinOperation JoinOperation
        {
            get { return (EnumJoinOperation) _Search_Criteria.JoinOperation; }
            set { _Search_Criteria.JoinOperation = (int) value; }
        }

        public bool Enabled
        {
            get { return _Search_Criteria.Enabled; }
            set { _Search_Criteria.Enabled = value; }
        }

        public string Value
        {
            get { return _Search_Criteria.Value; }
            set { _Search_Criteria.Value = value; }
        }

        public string Operator
        {
            get { return _Search_Criteria.Operator; }
            set { _Search_Criteria.Operator = value; }
        }

        /// <summary>
        /// Stored as the member name, so ByValue is written as "ByValue". The getter parses the
        /// stored text back, so a null store throws NullReferenceException and an unknown name
        /// throws ArgumentException.
        /// </summary>
        public ValueSearchByTypeEnum ValueSearchByType
        {
            get { return (ValueSearchByTypeEnum) Enum.Parse(typeof (ValueSearchByTypeEnum), _Search_Criteria.ValueSearchBy.ToString()); }
            set { _Search_Criteria.ValueSearchBy = value.ToString(); }
        }

        /// <summary>
        /// Every public constructor initialises this and TextDateSearchEndValue to empty strings;
        /// only the internal constructor leaves them as the wrapped object has them.
        /// </summary>
        public string TextDateSearchEndOperator
        {
            get { return _Search_Criteria.TextDateSearchEndOperator; }
            set { _Search_Criteria.TextDateSearchEndOperator = value; }
        }

        public string TextDateSearchEndValue
        {
            get { return _Search_Criteria.TextDateSearchEndValue; }
            set { _Search_Criteria.TextDateSearchEndValue = value; }
        }

        /// <summary>
        /// Set to -1 by the base constructor and to InvalidValueConsts.InvalidValueInt16 when a
        /// constructor receives no type.
        /// </summary>
        public short Property_Type_ID
        {
            get { return _Search_Criteria.Property_Type_ID; }
            set { _Search_Criteria.Property_Type_ID = value; }
        }

        public string Property_Type_System_Name
        {
            get { return _Search_Criteria.Property_System_Name; }
            set { _Search_Criteria.Property_System_Name = value; }
        }

        /// <summary>
        /// Stored as a byte through a plain cast, so the category value must lie within 0..255 to
        /// read back unchanged.
        /// </summary>
        public EnumSearchPropertyCategory Property_Type_Category
        {
            get { return (EnumSearchPropertyCategory) _Search_Criteria.Type_Category_ID; }
            set { _Search_Criteria.Type_Category_ID = (byte) value; }
        }

        /// <summary>
        /// Round-trips through the member name, so DATETIME is stored as "DATETIME". The getter
        /// throws if the stored string is null or names no member.
        /// </summary>
        public PropType.PropertyDataTypeEnum Property_Type_Data_Type
        {
            get { return (PropType.PropertyDataTypeEnum) Enum.Parse(typeof (PropType.PropertyDataTypeEnum), _Search_Criteria.Property_Data_Type); }
            set { _Search_Criteria.Property_Data_Type = value.ToString(); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Compares other to this, not this to other, so List.Sort orders by Property_Type_ID
        /// descending: IDs 3, 7, 5 sort to 7, 5, 3. A null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(SearchCriteria other)
        {
            return other.Property_Type_ID.CompareTo(Property_Type_ID);
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it without affecting later calls.
        /// </summary>
        public static List<string> GetNotesTextOperators()
        {
            return new List<string> {"EXACT", "CONTAINS"};
        }

        /// <summary>
        /// First picks the text operator set from the installed SQL edition, then the list for the
        /// data type. For example, TEXT with SQL2012Express returns the 18-entry
        /// _sql2008FullTextStringOperators, TEXT with None returns _stringOperators, and INT
        /// returns _intOperators whatever the edition.
        /// </summary>
        public static List<string> GetOperatorsByDataType(PropType.PropertyDataTypeEnum dataType, SqlEnums.EnumSqlInstalled enumSqlInstalled)
        {
            // The returned lists are the shared static instances, not copies, so a caller that
            // adds or removes items changes the result for every later call. Edition values not
            // named in the switch keep this default.
            var textOperators = _stringOperators;
            switch(enumSqlInstalled)
            {
                // Both 2005 and 2008 Express get the 2005 list, which has SIMILAR but lacks >= and
                // <=.
                case SqlEnums.EnumSqlInstalled.SQL2008Express:
                    textOperators = _sql2005FullTextOperators;
                    break;
                case SqlEnums.EnumSqlInstalled.SQL2005Express:
                    textOperators = _sql2005FullTextOperators;
                    break;
                case SqlEnums.EnumSqlInstalled.None:
                    //use default string operators set above 
                    break;
                // 2012 and 2008 R2 Express get the larger list with DATE comparisons and BETWEEN.
                case SqlEnums.EnumSqlInstalled.SQL2012Express:
                    textOperators = _sql2008FullTextStringOperators;
                    break;
                case SqlEnums.EnumSqlInstalled.SQL2008R2Express:
                    textOperators = _sql2008FullTextStringOperators;
                    break;
                case SqlEnums.EnumSqlInstalled.UNKNOWN:
                    //use default string operators set above 
                    break;
            }
            switch (dataType)
            {
                // GROUP_OWNER, TEXT, USER_LIST and GROUP_LIST all share the edition-dependent text
                // operators; only these four data types vary by edition.
                case PropType.PropertyDataTypeEnum.GROUP_OWNER:
                    return textOperators;
                case PropType.PropertyDataTypeEnum.TEXT:
                    return textOperators;
                case PropType.PropertyDataTypeEnum.BIT:
                    return _bitOperators;
                case PropType.PropertyDataTypeEnum.INT:
                    return _intOperators;
                case PropType.PropertyDataTypeEnum.BIGINT:
                    return _bigIntOperators;
                case PropType.PropertyDataTypeEnum.FLOAT:
                    return _doubleOperators;
                case PropType.PropertyDataTypeEnum.DECIMAL:
                    return _decimalOperators;
                case PropType.PropertyDataTypeEnum.DATETIME:
                    return _dateTimeOperators;
                case PropType.PropertyDataTypeEnum.HISTORY:
                    return _historyOperators;
                case PropType.PropertyDataTypeEnum.USER_LIST:
                    return textOperators;
                case PropType.PropertyDataTypeEnum.GROUP_LIST:
                    return textOperators;
                // Any data type not listed here throws a plain Exception rather than returning an
                // empty list.
                default:
                    throw new Exception("unknown datatype");
            }
        }

        /// <summary>
        /// Maps API operator codes 0..5 to SQL comparison text, so 3 gives "&gt;=". Any other code,
        /// including negatives, returns an empty string instead of throwing.
        /// </summary>
        public static string ConvertApiOperatorEnumValueToString(int value)
        {
            switch (value)
            {
                case 0:
                    return "=";
                case 1:
                    return "LIKE";
                case 2:
                    return ">";
                case 3:
                    return ">=";
                case 4:
                    return "<";
                case 5:
                    return "<=";
                default:
                    return "";
            }
        }
        #endregion

        #region Private Vars

        #region Private Member Vars

        /// <summary>
        /// The four numeric types share the same ten operators, kept as separate list instances.
        /// </summary>
        private static readonly List<string> _bigIntOperators = new List<string> {"EXACT", "CONTAINS", "STARTS WITH", "ENDS WITH", ">", "<", ">=", "<=", "IN LIST", "CSV Filter"};
        private static readonly List<string> _bitOperators = new List<string> {"EXACT", "IN LIST", "CSV Filter"};
        private static readonly List<string> _decimalOperators = new List<string> {"EXACT", "CONTAINS", "STARTS WITH", "ENDS WITH", ">", "<", ">=", "<=", "IN LIST", "CSV Filter"};
        private static readonly List<string> _doubleOperators = new List<string> {"EXACT", "CONTAINS", "STARTS WITH", "ENDS WITH", ">", "<", ">=", "<=", "IN LIST", "CSV Filter"};

        private static readonly List<string> _intOperators = new List<string> {"EXACT", "CONTAINS", "STARTS WITH", "ENDS WITH", ">", "<", ">=", "<=", "IN LIST", "CSV Filter"};

        /// <summary>
        /// The DATETIME list is the ten history operators followed by the EXPIRING and ALL EXPIRED
        /// operators.
        /// </summary>
        private static readonly List<string> _dateTimeOperators = new List<string>
                                                                      {
                                                                          "EXACT",
                                                                          "AFTER",
                                                                          "BEFORE",
                                                                          "BETWEEN",
                                                                          "TODAY",
                                                                          "THIS WEEK",
                                                                          "THIS MONTH",
                                                                          "THIS YEAR",
                                                                          "LAST",
                                                                          "FIRST",
                                                                          "EXPIRING ON",
                                                                          "EXPIRING AFTER",
                                                                          "EXPIRING BEFORE",
                                                                          "EXPIRING TODAY",
                                                                          "EXPIRING THIS WEEK",
                                                                          "EXPIRING THIS MONTH",
                                                                          "EXPIRING THIS YEAR",
                                                                          "ALL EXPIRED TODAY",
                                                                          "ALL EXPIRED END OF WEEK",
                                                                          "ALL EXPIRED THIS MONTH",
                                                                          "ALL EXPIRED THIS YEAR"
                                                                      };

        /// <summary>
        /// Identical to the first ten entries of _dateTimeOperators.
        /// </summary>
        private static readonly List<string> _historyOperators = new List<string> {"EXACT", "AFTER", "BEFORE", "BETWEEN", "TODAY", "THIS WEEK", "THIS MONTH", "THIS YEAR", "LAST", "FIRST"};

        /// <summary>
        /// Used for 2012 and 2008 R2 Express: the 2005 list plus the DATE comparisons, BETWEEN,
        /// &gt;= and &lt;=.
        /// </summary>
        private static readonly List<string> _sql2008FullTextStringOperators = new List<string>
                                                                                   {
                                                                                       "EXACT",
                                                                                       "CONTAINS",
                                                                                       "STARTS WITH",
                                                                                       "ENDS WITH",
                                                                                       "SIMILAR",
                                                                                       "LINKED",
                                                                                       "DATE=",
                                                                                       "DATE>",
                                                                                       "DATE>=",
                                                                                       "DATE<",
                                                                                       "DATE<=",
                                                                                       "BETWEEN",
                                                                                       ">",
                                                                                       "<",
                                                                                       ">=",
                                                                                       "<=",
                                                                                       "IN LIST",
                                                                                       "CSV Filter"
                                                                                   };

        private static readonly List<string> _sql2005FullTextOperators = new List<string> {"EXACT", "CONTAINS", "STARTS WITH", "ENDS WITH", "SIMILAR", "LINKED", ">", "<", "IN LIST", "CSV Filter"};
        /// <summary>
        /// The default text set: the 2005 list without SIMILAR, plus &gt;= and &lt;=.
        /// </summary>
        private static readonly List<string> _stringOperators = new List<string> {"EXACT", "CONTAINS", "STARTS WITH", "ENDS WITH", "LINKED", ">", "<", ">=", "<=", "IN LIST", "CSV Filter"};

        #endregion

        #endregion
    }
}
