/*
 * Helpers that build, look up and find property values and their types. The builders only set
 * fields and convert text. GetPropertyValue and GetPropValueAndType look a value up by date or
 * display text, and fall back to those builders when asked to create one.
 * GetUserDefinedPropTypeFromText turns "[Category].[Name]" text into a cached or newly created
 * PropType. ConvertArgsToUserDefinedPropValues combines the type lookup and the value lookup for a
 * batch of name/value pairs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.PropTypes.UseCases;
using ZendaRex.Helper.List;
using System.Security.Cryptography.X509Certificates;
using System.Linq.Expressions;


namespace MeltaRex.Domain.PropValues.Utility
{
    public class PropValueUtility
    {

        /// <summary>
        /// Builds a value for a type that is not resolved yet. The type ID is set to the invalid
        /// marker, and the type is described only by its names, data type, category and static
        /// flag. This is the form PropValuesInserterForNewDoc_WithTrans uses to find or create the
        /// type later.
        /// </summary>
        public static PropValueAndType CreateNewProperty(SessionBase session, string value, string propertyTypeSystemName, string propertyTypeDisplayName, PropType.PropertyDataTypeEnum dataType, bool isStatic, PropType.EnumPropertyCategory category)
        {
            PropValueAndType propertyValue = new PropValueAndType(session);
            propertyValue.Property_Type_Category = category;
            propertyValue.Property_Type_Data_Type = dataType;
            propertyValue.Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
            propertyValue.Property_Type_System_Name = propertyTypeSystemName;
            propertyValue.Property_Type_Display_Name = propertyTypeDisplayName;
            propertyValue.Property_Type_Static = isStatic;
            propertyValue.Value_Display_Name = value;
            // DATETIME types throw here, after the fields are already set; date values are built
            // by CreateNewPropertyDateTime.
            if (dataType == PropType.PropertyDataTypeEnum.DATETIME)
                throw new Exception("use FillDocumentInfoPropertyTypeDateTime for datetime.");
            string error;
            // Text that cannot be converted to dataType throws with the converter's message.
            if (!propertyValue.TrySetDatatypeFromDisplayValue(dataType, value, out error,false))
                throw new Exception(error);
            return propertyValue;
        }


        /// <summary>
        /// Date counterpart of the builder above. A null value leaves both the display name and the
        /// date unset, and there is no conversion step.
        /// </summary>
        public static PropValueAndType CreateNewPropertyDateTime(SessionBase session, DateTime? value, string propertyTypeSystemName, string propertyTypeDisplayName, PropType.PropertyDataTypeEnum dataType, bool isStatic, PropType.EnumPropertyCategory category)
        {
            // DateTime.MinValue lies below the range of SQL Server's datetime, so it is swapped
            // for SqlDateTime.MinValue, the smallest value that type accepts.
            if (value != null)
                if (value == DateTime.MinValue)
                {
                    SqlDateTime sqlDatetimeMin = SqlDateTime.MinValue;
                    value = sqlDatetimeMin.Value;
                }
            PropValueAndType propertyValue = new PropValueAndType(session);
            propertyValue.Property_Type_Category = category;
            propertyValue.Property_Type_Data_Type = dataType;
            propertyValue.Property_Type_ID = InvalidValueConsts.InvalidValueInt16;
            propertyValue.Property_Type_System_Name = propertyTypeSystemName;
            propertyValue.Property_Type_Display_Name = propertyTypeDisplayName;
            if (value != null)
            {
                // Both the display text and the typed date are set, with the text in ISO 8601
                // form.
                propertyValue.Value_Display_Name = value.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);              
                propertyValue.Value_DateTime =value;
            }
            propertyValue.Property_Type_Static = isStatic;
            return propertyValue;
        }


        /// <summary>
        /// Finds the stored value of PropType whose content matches, and builds a new one if
        /// createIfDoesntExist is set. For DATETIME types content must be non-null, since its
        /// length is read. Text that does not parse as a date returns null even when creation was
        /// asked for. Differs from GetPropValueAndType only in passing session.DateTime_Format to
        /// the date lookup and in building with CreateNewProperty, which skips the data-type
        /// conversion.
        /// </summary>
        public static PropValueAndType GetPropertyValue(SessionBase session, PropType PropType, string content,
            bool createIfDoesntExist)
        {
            var blDocumentManager = new BLDocumentManager(session);
            var dt = new DateTime();
            var propertyValue = new PropValueAndType(session);
            if (PropType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                var dateContent = content;
                // Content of six or more characters with no separator is taken as yyyyMMdd. For
                // example, "20231105" becomes "2023-11-05" because the inserts land after index 4
                // and then index 7. Shorter content is parsed as it is.
                if (content.Length >= 6 && !content.Contains("-") && !content.Contains("/") && !content.Contains(@"\"))
                {
                    dateContent = dateContent.Insert(4, "-");
                    dateContent = dateContent.Insert(7, "-");
                }
                try
                {
                    dt = DateTime.Parse(dateContent);
                }
                catch (Exception)
                {
                    return null;
                }

                // The lookup's result replaces the empty object made above, so null here means
                // there is no stored match.
                propertyValue =
                    blDocumentManager.Read_Document_Property_Value_And_Type_ByDateTime(PropType.Type_ID, dt, false,session.DateTime_Format);
            }
            else
            {
                propertyValue = blDocumentManager.Read_Document_Property_Value_And_Type_ByDisplayName(
                    (int)PropType.Type_ID, content, false);
            }
            // For non-date types dt stays the default DateTime, which CreateNewProperty reads only
            // for DATETIME types.
            if (propertyValue == null & createIfDoesntExist)
                propertyValue = CreateNewProperty(session, PropType, content, dt);
            return propertyValue;
        }

        /// <summary>
        /// Unlike the first CreateNewProperty overload, this one copies the resolved type's ID and
        /// settings, does not convert the text and does not reject DATETIME. For DATETIME types
        /// dateTimeContent must have a value, since .Value is read.
        /// </summary>
        public static PropValueAndType CreateNewProperty(SessionBase session, PropType PropType, string content, DateTime? dateTimeContent = null)
        {
            var propertyValue = new PropValueAndType(session);
            propertyValue.Property_Type_Category = PropType.Type_Category;
            propertyValue.Property_Type_Data_Type = PropType.Type_Data_Type;
            propertyValue.Property_Type_ID = PropType.Type_ID;
            propertyValue.Property_Type_Static = PropType.Type_Static;
            propertyValue.Property_Type_System_Name = PropType.Type_System_Name;
            propertyValue.Property_Type_Display_Name = PropType.Type_Display_Name;
            if (propertyValue.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                propertyValue.Value_Display_Name = dateTimeContent.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                propertyValue.Value_DateTime = dateTimeContent;
            }
            else
            {
                propertyValue.Value_Display_Name = content;
            }
            return propertyValue;
        }

        public static PropType GetUserDefinedPropTypeFromText(SessionBase session, string text, bool isCreateIfDoesntExist = false, PropType.PropertyDataTypeEnum? propTypeDataType = null)
        {
            return GetUserDefinedPropTypeFromText(session, text, PropType.Static_Type_Enum.ALL, isCreateIfDoesntExist, propTypeDataType);
        }

        /// <summary>
        /// Resolves text of the form "[Category].[Name]" or "[Category].[Parent].[Name]" to a
        /// property type. Example: "[User Defined].[Client]" splits on "." into "[User Defined]"
        /// and "[Client]". The brackets are stripped, "USER DEFINED" selects UserDefined, and
        /// "Client" is looked up. With a non-blank third part, the category becomes SubProperty and
        /// the third part is the name.
        /// </summary>
        public static PropType GetUserDefinedPropTypeFromText(SessionBase session, string text, PropType.Static_Type_Enum staticType, bool createIfDoesntExist, PropType.PropertyDataTypeEnum? propTypeDataType)
        {
            var blDocumentManager = new BLDocumentManager(session);
            PropType.EnumPropertyCategory category = PropType.EnumPropertyCategory.UserDefined;
            var splitArray = text.Trim().Split(new[] { "." }, StringSplitOptions.None);
            // Fewer than two parts returns null without a lookup. A name containing "." is also
            // split at each dot, and only the first two or three parts are read.
            if (splitArray.Length < 2) //must have [Property Type Category].[Property Type Display Name]
                return null;
            var propertyTypeCategory = splitArray[0].Replace("[", "").Replace("]", "").Trim();
            var propertyTypeDisplayName = splitArray[1].Replace("[", "").Replace("]", "").Trim();
            if (splitArray.Length == 3 && !string.IsNullOrWhiteSpace(splitArray[2].Replace("[", "").Replace("]", "").Trim()))
            {
                //sub property
                propertyTypeDisplayName = splitArray[2].Replace("[", "").Replace("]", "").Trim();
                category = PropType.EnumPropertyCategory.SubProperty;
            }
            else
            {
                // Matching ignores case through ToUpper and accepts both spaced and unspaced
                // spellings. Unrecognised category text keeps the UserDefined default set above.
                switch (propertyTypeCategory.ToUpper())
                {
                    case "USER DEFINED":
                    case ("USERDEFINED"):
                        category = PropType.EnumPropertyCategory.UserDefined;
                        break;
                    case ("DOCUMENT INFO"):
                    case ("DOCUMENTINFO"):
                        category = PropType.EnumPropertyCategory.DocumentInfo;
                        break;
                    case ("FILE METADATA"):
                    case ("FILEMETADATA"):
                        category = PropType.EnumPropertyCategory.FileMetaData;
                        break;
                    case ("EMAIL METADATA"):
                    case ("EMAILMETADATA"):
                        category = PropType.EnumPropertyCategory.EmailMetaData;
                        break;
                    case ("EXTERNAL METADATA"):
                    case ("EXTERNALMETADATA"):
                        category = PropType.EnumPropertyCategory.ExternalMetaData;
                        break;
                    case ("FORMSTORM METADATA"):
                    case ("FORMSTORMMETADATA"):
                        category = PropType.EnumPropertyCategory.FormStormMetaData;
                        break;
                    case ("PROPERTY DETAILS"):
                    case ("PROPERTYDETAILS"):
                        category = PropType.EnumPropertyCategory.SubProperty;
                        break;
                    case ("E FORM"):
                    case ("E-FORM"):
                    case ("EFORM"):
                        category = PropType.EnumPropertyCategory.EForm;
                        break;
                    case ("WORKFLOW"):
                        category = PropType.EnumPropertyCategory.Workflow;
                        break;
                }
            }
            // The display name taken from the text is used as the system name for the cache
            // lookup.
            PropType pt = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache(propertyTypeDisplayName, staticType,
                category);
            // Creation uses the display name as both the system name and the display name, and
            // uses TEXT as the data type when none is given.
            if (pt == null)
                if (createIfDoesntExist)
                    pt = session.SqlDataCache.GetPropType(propertyTypeDisplayName, propertyTypeDisplayName, propTypeDataType.GetValueOrDefault(PropType.PropertyDataTypeEnum.TEXT), category, staticType,
                        true);
            return pt;
        }

        /// <summary>
        /// True only for DocumentInfo types whose system name is exactly "Document_Summary" or
        /// "Document_Title"; the comparison is case-sensitive.
        /// </summary>
        public static bool IsDocSummaryOrDocTitle(PropType propType)
        {
            if (propType.Type_Category == PropType.EnumPropertyCategory.DocumentInfo && propType.Type_System_Name == "Document_Summary")
                return true;
            if (propType.Type_Category == PropType.EnumPropertyCategory.DocumentInfo && propType.Type_System_Name == "Document_Title")
                return true;
            return false;
        }

        /// <summary>
        /// Same lookup-or-create flow as GetPropertyValue, except that the date lookup gets
        /// session.DateTimeString and creation goes through CreateNewPropValueAndType, which also
        /// converts the text to the type's data type.
        /// </summary>
        public static PropValueAndType GetPropValueAndType(SessionBase session, PropType propType, string content, bool createIfDoesntExist)
        {
            var blDocumentManager = new BLDocumentManager(session);
            var dt = new DateTime();
            var propertyValue = new PropValueAndType(session);
            if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                var dateContent = content;
                // The yyyyMMdd handling matches GetPropertyValue. For example, "20231105" becomes
                // "2023-11-05".
                if (content.Length >= 6 && !content.Contains("-") && !content.Contains("/") && !content.Contains(@"\"))
                {
                    dateContent = dateContent.Insert(4, "-");
                    dateContent = dateContent.Insert(7, "-");
                }
                try
                {
                    dt = DateTime.Parse(dateContent);
                }
                catch (Exception)
                {
                    return null;
                }
                propertyValue = blDocumentManager.Read_Document_Property_Value_And_Type_ByDateTime(propType.Type_ID, dt, false,session.DateTimeString);
            }
            else
            {
                propertyValue = blDocumentManager.Read_Document_Property_Value_And_Type_ByDisplayName((int)propType.Type_ID, content, false);
            }

            if (propertyValue == null & createIfDoesntExist)
                propertyValue = CreateNewPropValueAndType(session, propType, content, dt);
            return propertyValue;
        }

        /// <summary>
        /// Same as the second CreateNewProperty overload, plus a final
        /// TrySetDatatypeFromDisplayValue call that fills the typed field from the display text.
        /// </summary>
        public static PropValueAndType CreateNewPropValueAndType(SessionBase session, PropType propType, string content, DateTime? dateTimeContent = null)
        {
            var propertyValue = new PropValueAndType(session);
            propertyValue.Property_Type_Category = propType.Type_Category;
            propertyValue.Property_Type_Data_Type = propType.Type_Data_Type;
            propertyValue.Property_Type_ID = propType.Type_ID;
            propertyValue.Property_Type_Static = propType.Type_Static;
            propertyValue.Property_Type_System_Name = propType.Type_System_Name;
            propertyValue.Property_Type_Display_Name = propType.Type_Display_Name;
            if (propertyValue.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                propertyValue.Value_Display_Name = dateTimeContent.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601); 
                propertyValue.Value_DateTime = dateTimeContent;
            }
            else
            {
                propertyValue.Value_Display_Name = content;
            }
            propertyValue.TrySetDatatypeFromDisplayValue();
            return propertyValue;
        }

        public static PropValueAndType FindPropValueInList_ByPropTypeSystemNameAndCategory(
          List<PropValueAndType> propValues, PropType.EnumPropertyCategory enumPropertyCategory,
            string systemName)
        {
            // List.Find returns the first entry that matches both the system name and the
            // category, or null when none does.
            var propValue = propValues.Find(val => val.Property_Type_System_Name == systemName && val.Property_Type_Category== enumPropertyCategory);
            return propValue;
        }

        public static PropValueAndType FindPropValueInList_ByPropTypeSystemName(
            List<PropValueAndType> propValues,
            string propTypeSystemName)
        {
            // Category is ignored, so when the same system name appears under two categories, the
            // earlier entry in the list is returned.
            var propValue = propValues.Find(val => val.Property_Type_System_Name == propTypeSystemName);
            return propValue;
        }

        /// <summary>
        /// Turns name/value pairs into user-defined property values, in the order of args.Values.
        /// Each name must be an existing UserDefined type or the method throws. Each value is
        /// looked up and built if missing, so the list may hold entries that have not been stored,
        /// and a date that fails to parse adds a null entry.
        /// </summary>
        public static List<PropValueAndType> ConvertArgsToUserDefinedPropValues(SessionBase session, MeltaRex.Domain.Workflow.ActionCodeBlock.ReturnMeltaRexCloudDocHyperlinksFromSearchConditions.JsonValues args)
        {
            List<PropValueAndType> propValues = new ZendaRexList<PropValueAndType>();
            foreach (var val in args.Values)
            {
                PropType propType = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, val.Name);
                if (propType == null)
                    throw new Exception(string.Format("Type: {0} trying to add does not exist", val.Name));
                propValues.Add(GetPropValueAndType(session, propType, val.Value, true));
            }
            return propValues;
        }
    }
}
