/*
 * Wraps a data-layer document property type record in a domain object. Nearly every property reads
 * and writes straight through to that record, turning its stored text and byte IDs into enums and
 * reading extra flags out of the description text. Instances come from a session's factory, from
 * an existing record, from a joined value-and-type row or from a NetTiers entity. PropTypeUpdater
 * passes the wrapped record to the IO manager through X_Property_Type. Static lists name the data
 * types each feature accepts, and static helpers batch-load FormStorm field names, format ID lists
 * and clean type names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropTypes
{
    [DataContract]
    public class PropType : IComparable<PropType>
    {
        #region Fields

        /// <summary>
        /// The backing record. Every persisted property below reads and writes it directly, so it
        /// must be set before any of them is used.
        /// </summary>
        private DataInterface.Objects.IDADocumentPropertyType _Property_Type;
        public bool IsLogAction = true;

        // The system names of the property types that every document carries.
        public const string TYPE_DOCUMENT_TITLE = "Document_Title";
        public const string TYPE_DOCUMENT_SUMMARY = "Document_Summary";
        public const string TYPE_DOCUMENT_ACTIVE = "Document_Active";
        public const string TYPE_DOCUMENT_SIZE_BYTES = "Document_Size_Bytes";
        public const string TYPE_DATE_ARCHIVED = "Date_Archived";
        public const string TYPE_DATE_LAST_DOWNLOADED = "Date_Last_Downloaded";
        public const string TYPE_DATE_LAST_WRITE_TIME = "Date_Last_Write_Time";
        public const string TYPE_PAPER_DOCUMENT = "Paper_Document";
        public const string TYPE_DISPLAY_FILE_NAME = "Display_File_Name";
        public const string TYPE_ROOT_FOLDER_NAME = "Root_Folder_Name";
        public const string TYPE_GROUP_OWNER = "Group_Owner";

        public static class PropNames
        {
            /// <summary>The lock type of a lock that the program itself takes on a document.</summary>
            public const string TYPE_SYSTEM_NAME_FORMAT_INTERNAL = "Internal";
        }

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Leaves the backing record null. Until X_Property_Type is assigned, the forwarding
        /// properties throw NullReferenceException.
        /// </summary>
        public PropType()
        { }

        /// <summary>
        /// Starts a new, unsaved type. The factory supplies a fresh record, and Type_ID gets the
        /// invalid Int16 marker, so IsValid_Read and IsValid_Update stay false until a real ID is
        /// stored.
        /// </summary>
        public PropType(SessionBase session)
        {
            _Property_Type = session.Factory.Create_Instance_IDA_Document_Property_Type();
            Type_ID = MeltaRex.Domain.InvalidValue.InvalidValueConsts.InvalidValueInt16;
        }

        /// <summary>
        /// Keeps the given record by reference, so changes made through this object change that
        /// same record.
        /// </summary>
        internal PropType(DataInterface.Objects.IDADocumentPropertyType propertyType)
        {
            _Property_Type = propertyType;
        }

        //populates from PropValueAndTypes
        public PropType(SessionBase session, PropValueAndType propValue)
        {
            _Property_Type = session.Factory.Create_Instance_IDA_Document_Property_Type();
            _Property_Type.Type_ID = propValue.Property_Type_ID;
            // The data type is stored as the enum member's name, which is the form the
            // Type_Data_Type getter parses back.
            _Property_Type.Type_Data_Type = propValue.Property_Type_Data_Type.ToString();
            _Property_Type.Type_Display_Name = propValue.Property_Type_Display_Name;
            _Property_Type.Type_System_Name = propValue.Property_Type_System_Name;
            //property type object is only used for displaying info on screen 
            //it is not inserted as a new record back into the system
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Exposes the backing record inside the assembly, for example when PropTypeUpdater hands
        /// it to the IO manager.
        /// </summary>
        internal DataInterface.Objects.IDADocumentPropertyType X_Property_Type
        {
            get { return _Property_Type; }
            set { _Property_Type = value; }
        }

        public short Type_ID
        {
            get { return _Property_Type.Type_ID; }
            set { _Property_Type.Type_ID = value; }
        }

        public short? ParentTypeIdForDetailTypes
        {
            get { return _Property_Type.ParentTypeIdForDetailTypes; }
            set { _Property_Type.ParentTypeIdForDetailTypes = value; }
        }

        public string Type_System_Name
        {
            get { return _Property_Type.Type_System_Name; }
            set { _Property_Type.Type_System_Name = value; }
        }

        public string Type_Display_Name
        {
            get
            {
                // Only an exact empty string falls back to the system name, so a null display name
                // is returned as null. Example: display '' with system 'Document_Title' returns
                // 'Document_Title'.
                if (_Property_Type.Type_Display_Name == string.Empty)
                    return _Property_Type.Type_System_Name;
                else
                    return _Property_Type.Type_Display_Name;
            }
            set { _Property_Type.Type_Display_Name = value; }
        }

        public string Type_Description
        {
            get { return _Property_Type.Type_Description; }
            set { _Property_Type.Type_Description = value; }
        }

        public PropertyDataTypeEnum Type_Data_Type
        {
            get
            {
                PropertyDataTypeEnum dataType;

                // Parses a member name, or a numeric string such as '6', which gives DATETIME. Any
                // other text, including null, yields TEXT. The setter stores the member name, e.g.
                // 'DATETIME'.
                if (Enum.TryParse(_Property_Type.Type_Data_Type, out dataType))
                    return dataType;
                else
                    return PropertyDataTypeEnum.TEXT;
            }
            set { _Property_Type.Type_Data_Type = value.ToString(); }
        }

        /// <summary>
        /// Held only on this wrapper and not on the backing record, so the update path never writes
        /// it.
        /// </summary>
        public int? UI_Temp_Type_ID { get; set; }                


        public bool Is_IO_Field
        {
            get 
            {
                if (_Property_Type.Type_Description == null) //check added due to exception problems
                    return false; //until issue investigated 

                // The description doubles as a ';'-separated list of key:value entries.
                // 'Table:Orders;Is_IO_Field:true' returns true, and the value is compared
                // case-insensitively. An entry with a leading space, such as ' Is_IO_Field:true',
                // does not match.
                string[] entries = _Property_Type.Type_Description.Split(';');
                foreach (string entry in entries)
                    if (entry.StartsWith("Is_IO_Field:") && entry.Replace("Is_IO_Field:", String.Empty).ToUpper() == "TRUE")
                        return true;
                return false;
            }
        }

        public string IO_Field_Table_Name
        {
            get 
            {
                if (_Property_Type.Type_Description == null) //check added due to exception problems
                    return String.Empty; //until issue investigated 

                // Returns the text after the first entry that starts with 'Table:'. For example,
                // 'Table:Orders;Is_IO_Field:true' gives 'Orders'; with no such entry the result is
                // an empty string.
                string[] entries = _Property_Type.Type_Description.Split(';');
                foreach (string entry in entries)
                    if (entry.StartsWith("Table:"))
                        return entry.Replace("Table:", "");
                return String.Empty;
            }
        }

        public string Type_Format_String
        {
            get { return _Property_Type.Type_Format_String; }
            set { _Property_Type.Type_Format_String = value; }
        }

        public string Type_Order_Type
        {
            get { return _Property_Type.Type_Order_Type; }
            set { _Property_Type.Type_Order_Type = value; }
        }

        public bool Type_Static
        {
            get { return _Property_Type.Type_Static; }
            set { _Property_Type.Type_Static = value; }
        }

        public int Type_Ordering
        {
            get { return _Property_Type.Type_Ordering; }
            set { _Property_Type.Type_Ordering = value; }
        }

        public EnumPropertyCategory Type_Category
        {
            // The category is stored as a byte ID, so enum values must stay within 0–255. Changing
            // a member's number changes how stored IDs read back.
            get { return (EnumPropertyCategory)_Property_Type.Type_Category_ID; }
            set { _Property_Type.Type_Category_ID = (byte)value; }
        }

        public TextCasingEnumList TextCasingEnum
        {
            // Uses the same byte round trip as Type_Category.
            get { return (TextCasingEnumList)_Property_Type.TextCasingEnumId; }
            set { _Property_Type.TextCasingEnumId = (byte)value; }
        }

        public string TextColour
        {
            get { return _Property_Type.TextColour; }
            set { _Property_Type.TextColour = value; }
        }
        #endregion Properties

        #region Public Properties

        public bool IsValid_Read
        {
            get
            {
                // Only the ID is checked, by widening the short and passing it to the Int32
                // validator.
                if (InvalidValueConsts.IsValid_ID_Int32(Type_ID)==false)
                    return false;
                else
                    return true;
            }
        }

        public bool IsValid_Insert
        {
            get
            {
                // Besides validating, this getter writes. Once the system name passes, a null
                // display name, description, format string or order type is replaced with an empty
                // string. Only a null or empty system name fails, and Type_ID is not checked at
                // all.
                if (Type_System_Name == null || Type_System_Name == String.Empty)
                    return false;

                if (Type_Display_Name == null)
                    Type_Display_Name = String.Empty;
                if (Type_Description == null)
                    Type_Description = String.Empty;
                if (Type_Format_String == null)
                    Type_Format_String = String.Empty;
                if (Type_Order_Type == null)
                    Type_Order_Type = String.Empty;

                return true;
            }
        }

        public bool IsValid_Update
        {
            get
            {
                // Unlike IsValid_Insert, this getter changes nothing and rejects nulls instead of
                // filling them. It needs a valid ID, a non-empty system name and non-null display
                // name, description, format string and order type, checked in that order.
                if (InvalidValueConsts.IsValid_ID_Int32(Type_ID)==false)
                    return false;
                else if (Type_System_Name == null || Type_System_Name == String.Empty)
                    return false;
                else if (Type_Display_Name == null)
                    return false;
                else if (Type_Description == null)
                    return false;
                else if (Type_Format_String == null)
                    return false;
                else if (Type_Order_Type == null)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Like UI_Temp_Type_ID, this is held only on the wrapper.
        /// </summary>
        public int NextAutoId { get; set; }

        #endregion Public Properties

        #region Methods

        public int CompareTo(PropType other)
        {
            // Orders by system name with culture-sensitive string comparison. List.Sort on
            // PropTypes therefore sorts by system name, whereas PropTypesGetter's alphabetical
            // sort compares display names.
            return this.Type_System_Name.CompareTo(other.Type_System_Name);
        }

        public static void Load_FormStormFieldNo_Into_List(List<PropType> _propTypelist)
        {
            var loader = new NetTiers.Services.DocumentPropertyTypeFormStormFieldService();
            // Makes one service lookup per type and changes the list's items in place. Any earlier
            // FormStorm_Field_Name is overwritten, and a type with no match gets null.
            foreach (var type in _propTypelist)
            {
                DocumentPropertyTypeFormStormField stormMatch = loader.GetByTypeId(type.Type_ID);
                if(stormMatch != null)
                    type.FormStorm_Field_Name = stormMatch.FormStormField;
                else
                    type.FormStorm_Field_Name = null;
            }
        }

        public string FormStorm_Field_Name { get; set; }

        /// <summary>
        /// Returns the result typed as object. It builds a PropType whose ID is the folder-view
        /// marker and whose display name is 'Folder Structure'; its system name is not set here.
        /// </summary>
        public static object CreateFolderStructureObject(SessionBase session)
        {
            var objFolderStructure = new PropType(session);
            objFolderStructure.Type_ID = ConstsToRefactor.IsFolderViewSelectedId;
            objFolderStructure.Type_Display_Name = "Folder Structure";

            return objFolderStructure;
        }

        public static PropType ConvertFromNetTiersDocumentPropertyType(SessionBase session, DocumentPropertyType type)
        {
            var result = new PropType(session);
            // Category and ordering are read with .Value, so a null in either throws
            // InvalidOperationException. Enum.Parse throws if the data type text names no member.
            // Only the fields assigned here are copied, and every other field keeps what the new
            // factory record holds.
            result.Type_Category = (EnumPropertyCategory)type.PropertyTypeCategoryId.Value;
            result.Type_Data_Type = (PropertyDataTypeEnum)Enum.Parse(typeof(PropertyDataTypeEnum), type.PropertyTypeDataType);
            result.Type_Display_Name = type.PropertyTypeDisplayName;
            result.Type_ID = type.PropertyTypeId;
            result.Type_System_Name = type.PropertyTypeSystemName;
            result.Type_Static = type.PropertyTypeStatic;
            result.Type_Ordering = type.PropertyTypeOrdering.Value;

            return result;
        }

        #region Prop Detail Functions

        /// <summary>
        /// These lists hold boxed values, so Contains matches only when it is given a
        /// PropertyDataTypeEnum value. Only TEXT types may have detail types.
        /// </summary>
        public static List<Enum> DataTypesAllowedToHavePropDetails = new List<Enum> { PropertyDataTypeEnum.TEXT };

           /// <summary>
           /// Data types allowed for user-defined detail properties: text, yes/no and date.
           /// </summary>
           public static List<Enum> AllowedUserDefinedPropDetailsDataTypes = new List<Enum>
                                                         {
                                                             PropertyDataTypeEnum.TEXT,
                                                             PropertyDataTypeEnum.BIT,                                                            
                                                             PropertyDataTypeEnum.DATETIME
                                                         };



        /// <summary>
        /// This list and AllowedWorkflowsDataTypes hold the same nine types; GROUP_OWNER, FILE,
        /// HISTORY and Dicom are absent from both. Each list has to be edited on its own.
        /// </summary>
        public static List<Enum> AllowedUserDefinedDataTypes = new List<Enum>
                                                     {
                                                         PropertyDataTypeEnum.TEXT,
                                                         PropertyDataTypeEnum.BIT,
                                                         PropertyDataTypeEnum.INT,
                                                         PropertyDataTypeEnum.BIGINT,
                                                         PropertyDataTypeEnum.FLOAT,
                                                         PropertyDataTypeEnum.DECIMAL,
                                                         PropertyDataTypeEnum.DATETIME,
                                                         PropertyDataTypeEnum.USER_LIST,
                                                         PropertyDataTypeEnum.GROUP_LIST
                                                     };

        public static List<Enum> AllowedWorkflowsDataTypes = new List<Enum>
                                                     {
                                                         PropertyDataTypeEnum.TEXT,
                                                         PropertyDataTypeEnum.BIT,
                                                         PropertyDataTypeEnum.INT,
                                                         PropertyDataTypeEnum.BIGINT,
                                                         PropertyDataTypeEnum.FLOAT,
                                                         PropertyDataTypeEnum.DECIMAL,
                                                         PropertyDataTypeEnum.DATETIME,
                                                         PropertyDataTypeEnum.USER_LIST,
                                                         PropertyDataTypeEnum.GROUP_LIST
                                                     };

        public bool IsPropertyDetailType()
        {
            // True only for SubProperty. A stored category ID that matches no member never counts
            // as a detail type.
            return (Type_Category == EnumPropertyCategory.SubProperty);
        }

        public static string ConvertListToCommaString(List<PropType> types)
        {
            string result = string.Empty;
            // IDs 3, 7 and 12 build '3,7,12,', and TrimEnd leaves '3,7,12'. An empty list returns
            // an empty string.
            types.ForEach(val => result = result + val.Type_ID + ",");
            result = result.TrimEnd(',');
            return result;
        }

        public static string ReplacellegalPropTypeNameCharacters(string linkName, string replaceString)
        {
            // The illegal set is split on spaces into '[', ']', '.' and '+', so a space is never
            // replaced. Example with '_': 'Cost[1].Net+Tax' becomes 'Cost_1__Net_Tax'.
            foreach (string illegalCharacter in PropTypeConsts.IllegalPropTypeNameCharacters.Split(' '))
                linkName = linkName.Replace(illegalCharacter, replaceString);
            return linkName;
        }

        #endregion

        #endregion

        #region Enums
        /// <summary>
        /// Description attributes give the display text, and the numbers are the stored category
        /// IDs; no member uses 9.
        /// </summary>
        public enum EnumPropertyCategory
        {
            [Description("User Defined")]
            UserDefined = 0,

            [Description("Document Info")]
            DocumentInfo = 1,

            [Description("File Metadata")]
            FileMetaData = 2,

            [Description("Email Metadata")]
            EmailMetaData = 3,

            [Description("FormStorm Metadata")]
            FormStormMetaData = 4,

            [Description("External Metadata")]
            ExternalMetaData = 5,

            [Description("Sub-Properties")]
            SubProperty = 6,

            [Description("eForm")]
            EForm = 7,

            [Description("Workflow")]
            Workflow = 8,

            [Description("DICOM")]
            Dicom = 10,

            /// <summary>Every category at once; no property type belongs to it.</summary>
            [Description("All")]
            ALL = 100
        }

        public enum OrderingEnum
        {
            Alphabetical = 1, Custom = 4
        }

        /// <summary>
        /// Data types are stored by member name through Type_Data_Type, so renaming a member makes
        /// already-stored types read back as TEXT.
        /// </summary>
        public enum PropertyDataTypeEnum
        {
            [Description("Text (multi value)")]
            TEXT = 0,

            [Description("Yes/No")]
            BIT = 1,

            [Description("Number")]
            INT = 2,

            [Description("Large number")]
            BIGINT = 3,

            [Description("Number with decimals")]
            FLOAT = 4,

            [Description("Large number with decimals")]
            DECIMAL = 5,

            [Description("Date and time")]
            DATETIME = 6,

            [Description("Group owner")]
            GROUP_OWNER = 7,

            [Description("File (uploaded file attached to document)")]
            FILE = 8,

            [Description("History (only for search)")]
            HISTORY = 9,

            [Description("User List")]
            USER_LIST = 10,

            [Description("Group List")]
            GROUP_LIST = 11,

            [Description("DICOM")]
            Dicom = 12
        }

        /// <summary>
        /// ALL works only as a filter value, because Type_Static holds a bool. PropTypesGetter
        /// accepts this enum as its static filter.
        /// </summary>
        public enum Static_Type_Enum
        {
            NON_STATIC = 0,
            STATIC = 1,
            ALL = 2
        }

        #endregion Enums
    }
}
