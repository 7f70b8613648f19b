/*
 * Holds one property value of an indexed item, with its value id, display text, property type,
 * optional date, tooltip, grade and group. It converts between that and the domain's PropValue and
 * PropValueAndType objects, data table rows and relational input lines. Constructors copy fields
 * from each source form, and the instance Convert methods build new domain objects from those
 * fields. The static helpers apply these conversions across lists, skipping null entries where
 * they check for them. Some helpers also load values or types through BLDocumentManager using the
 * session passed in.
 */
using System;
using System.Collections.Generic;
using log4net;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Managers;
using System.Data;
using MeltaRex.Domain.PropValueState;
using System.Linq.Expressions;
using MeltaRex.Domain.Context;
using ZendaRex.Helper.Conversion;

namespace MeltaRex.Domain.Relational
{
    public class IoItemIndexValue
    {
        /// <summary>
        /// Set only by the PropValue-based constructor and not read anywhere in this class.
        /// </summary>
        private SessionBase _session;

        public int? GroupId;
        public int? PropertyTypeId;
        public DateTime? DateTimeValue = null;
        public string ToolTip;
        public int? IndexGrade = null;

        /// <summary>
        /// Keeps the passed object itself as PropValue and copies its tooltip, which the
        /// PropValue-based constructor leaves null.
        /// </summary>
        public IoItemIndexValue(PropValueAndType value)
        {
            ValueId = value.Value_ID;
            DisplayName = value.Value_Display_Name;
            PropertyTypeId = value.Property_Type_ID;
            DateTimeValue = value.Value_DateTime;
            ToolTip = value.ToolTip;
            IndexGrade = value.Value_Grade;
            PropValue = value;
        }



        /// <summary>
        /// Wraps value and propType in a new PropValueAndType for PropValue, and ToolTip stays
        /// null.
        /// </summary>
        public IoItemIndexValue(SessionBase session, PropValue value, PropType propType)
        {
            _session = session;
            ValueId = value.Value_ID;
            DisplayName = value.Value_Display_Name;
            PropertyTypeId = value.Property_Type_ID;
            DateTimeValue = value.Value_DateTime;
            IndexGrade = value.Value_Grade;
            PropValue = new PropValueAndType(session, value, propType);

        }

        public IoItemIndexValue()
        {
            this.DisplayName = null;
        }


        /// <summary>
        /// The date arrives as text. Null or empty text leaves DateTimeValue null, and anything
        /// else goes through Convert.ToDateTime, which throws on text it cannot parse. GroupId
        /// stays null.
        /// </summary>
        public IoItemIndexValue(int valueId, string displayName, int? typeId, string dateTimeValue, string toolTip, int? indexGrade)
        {
            this.ValueId = valueId;
            this.DisplayName = displayName;
            this.PropertyTypeId = typeId;
            if (!string.IsNullOrEmpty(dateTimeValue)) DateTimeValue = Convert.ToDateTime(dateTimeValue);
            this.ToolTip = toolTip;
            this.IndexGrade = indexGrade;
        }

        /// <summary>
        /// Same as the six-argument form but also sets GroupId, and here typeId cannot be null.
        /// </summary>
        public IoItemIndexValue(int valueId, string displayName, int typeId, string dateTimeValue, string toolTip, int? indexGrade, int groupId)
        {
            this.ValueId = valueId;
            this.DisplayName = displayName;
            this.PropertyTypeId = typeId;
            if (!string.IsNullOrEmpty(dateTimeValue)) DateTimeValue = Convert.ToDateTime(dateTimeValue);
            this.ToolTip = toolTip;
            this.GroupId = groupId;
            this.IndexGrade = indexGrade;
        }

        /// <summary>
        /// Used for free text, so ValueId stays 0 and no date, tooltip or grade is set.
        /// </summary>
        public IoItemIndexValue(PropType propType, string text)
        {
            DisplayName = text;
            PropertyTypeId = propType.Type_ID;
        }

        /// <summary>
        /// ValueId is copied only when the line carries one; otherwise it stays 0.
        /// </summary>
        public IoItemIndexValue(RelationalInputLine line)
        {
            DisplayName = line._text;
            DateTimeValue = line._dateTimeValue;
            PropertyTypeId = line._propertyTypeId;
            if (line._valueId != null) this.ValueId = line._valueId.Value;
        }

        /// <summary>
        /// Stays 0 when no source supplied an id.
        /// </summary>
        public int ValueId { get; set; }
        public string DisplayName { get; set; }

        public PropValueAndType PropValue { get; set; }

        /// <summary>
        /// DisplayName.ToString() throws when DisplayName is null, so an item from the
        /// parameterless constructor cannot be converted. All type fields come from
        /// documentPropertyType, not from this item's PropertyTypeId.
        /// </summary>
        public PropValueAndType ConvertToBLDocumentPropertyValueAndType(SessionBase session, PropType documentPropertyType)
        {
            PropValueAndType docValue = new PropValueAndType(session);
            docValue.Value_ID = ValueId;
            docValue.Value_Display_Name = DisplayName.ToString();
            docValue.ToolTip = ToolTip;
            docValue.Property_Type_Category = documentPropertyType.Type_Category;
            docValue.Property_Type_Data_Type = documentPropertyType.Type_Data_Type;
            docValue.Property_Type_ID = documentPropertyType.Type_ID;
            docValue.Property_Type_Static = documentPropertyType.Type_Static;
            docValue.Property_Type_System_Name = documentPropertyType.Type_System_Name;
            docValue.Value_DateTime = DateTimeValue;
            docValue.Value_Grade = IndexGrade;
            return docValue;
        }

        /// <summary>
        /// Only id, text, date and the given type's id are carried over; tooltip and grade are
        /// dropped.
        /// </summary>
        public PropValue ConvertToBLDocumentPropertyValue(SessionBase session, PropType documentPropertyType)
        {
            PropValue docValue = new PropValue(session);
            docValue.Value_ID = ValueId;
            docValue.Value_Display_Name = DisplayName.ToString();
            docValue.Property_Type_ID = documentPropertyType.Type_ID;
            docValue.Value_DateTime = DateTimeValue;
            return docValue;
        }
        /// <summary>
        /// typeId must have a value, and it is cast to short, so it must fit in the short range.
        /// </summary>
        public PropValue ConvertToBLDocumentPropertyValue(SessionBase session, int? typeId)
        {
            PropValue docValue = new PropValue(session);
            docValue.Value_ID = ValueId;
            docValue.Value_Display_Name = DisplayName.ToString();
            docValue.Property_Type_ID = (short)typeId.Value;
            docValue.Value_DateTime = DateTimeValue;
            return docValue;
        }



        /// <summary>
        /// Null entries are skipped, and the remaining values keep their order.
        /// </summary>
        public static List<IoItemIndexValue> ConvertFromPropValues(SessionBase session, List<PropValue> list, PropType propType)
        {
            List<IoItemIndexValue> ioItemIndexList = new List<IoItemIndexValue>();

            foreach (PropValue value in list)
            {
                if (value == null) continue;
                ioItemIndexList.Add(new IoItemIndexValue(session,value,propType));

            }
            return ioItemIndexList;
        }

        /// <summary>
        /// Every item is converted against the same documentPropertyType, whatever its own
        /// PropertyTypeId is.
        /// </summary>
        public static List<PropValueAndType> ConvertToDocumentPropertyValueAndTypeList(SessionBase session, List<IoItemIndexValue> list, PropType documentPropertyType)
        {
            List<PropValueAndType> returnList = new List<PropValueAndType>();
            foreach (IoItemIndexValue val in list)
                returnList.Add(val.ConvertToBLDocumentPropertyValueAndType(session, documentPropertyType));
            return returnList;
        }
        public static List<PropValue> ConvertToDocumentPropertyValueList(SessionBase session, List<IoItemIndexValue> list, PropType documentPropertyType)
        {
            List<PropValue> returnList = new List<PropValue>();
            foreach (IoItemIndexValue val in list)
                returnList.Add(val.ConvertToBLDocumentPropertyValue(session, documentPropertyType));
            return returnList;
        }
        /// <summary>
        /// Skips null entries, and each item keeps a reference to its source PropValueAndType.
        /// </summary>
        public static List<IoItemIndexValue> ConvertFromPropertyValueAndTypes(List<PropValueAndType> list)
        {
            List<IoItemIndexValue> ioItemIndexList = new List<IoItemIndexValue>();

            foreach (PropValueAndType value in list)
            {
                if (value == null) continue;
                ioItemIndexList.Add(new IoItemIndexValue(value));

            }
            return ioItemIndexList;
        }
        /// <summary>
        /// Wraps a single value in a one-element list for callers that expect a list.
        /// </summary>
        public static List<IoItemIndexValue> ConvertFromPropertyValueAndType(PropValueAndType property)
        {
            List<IoItemIndexValue> ioItemIndexList = new List<IoItemIndexValue>();

            ioItemIndexList.Add(new IoItemIndexValue(property));

            return ioItemIndexList;
        }
        /// <summary>
        /// Columns are read by position: 0 is the value id, 1 the display name, 2 the property type
        /// id, 3 the date text, 4 the tooltip and 5 the grade. int.Parse throws on an empty or
        /// non-numeric id or type cell. A DBNull cell becomes an empty string, so a null date
        /// leaves DateTimeValue null.
        /// </summary>
        public static List<IoItemIndexValue> GetListFromDataTable(DataTable dt)
        {
            List<IoItemIndexValue> listOfValues = new List<IoItemIndexValue>();

            foreach (DataRow row in dt.Rows)
            {
                IoItemIndexValue ioValue = new IoItemIndexValue
                (int.Parse(row[0].ToString()),
                row[1].ToString(),
                int.Parse(row[2].ToString()),
                 row[3].ToString(),
                row[4].ToString(),
                ConversionHelper.ParseNullableInt(row[5].ToString()));
                listOfValues.Add(ioValue);
            }
            return listOfValues;
        }



        /// <summary>
        /// Uses the same column layout as GetListFromDataTable, with column 6 parsed as a required
        /// group id.
        /// </summary>
        public static List<IoItemIndexValue> GetListFromDataTableWithGroupId(DataTable dt)
        {
            List<IoItemIndexValue> listOfValues = new List<IoItemIndexValue>();

            foreach (DataRow row in dt.Rows)
            {
                IoItemIndexValue ioValue = new IoItemIndexValue
                (int.Parse(row[0].ToString()),
                row[1].ToString(),
                int.Parse(row[2].ToString()),
                 row[3].ToString(),
                row[4].ToString(),
                ConversionHelper.ParseNullableInt(row[5].ToString()),
                int.Parse(row[6].ToString()));
                listOfValues.Add(ioValue);
            }
            return listOfValues;
        }
        /// <summary>
        /// Reads each value by its ValueId, one read per item, and drops items whose value is not
        /// found. GroupId comes from the relationship row, not from the loaded value.
        /// </summary>
        public static List<IoItemIndexValue> ConvertFromRelationshipXValue(SessionBase session, List<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> filteredList, bool sort)
        {

            BLDocumentManager docManager = new BLDocumentManager(session);

            List<IoItemIndexValue> indexList = new List<IoItemIndexValue>();

            foreach (var item in filteredList)
            {
                var x = docManager.Read_Document_Property_Value_And_Type_ById(item.ValueId);

                if (x != null)
                {
                    IoItemIndexValue ioValue = new IoItemIndexValue(x);
                    ioValue.GroupId = item.GroupId;

                    indexList.Add(ioValue);
                }
            }

            // string.CompareTo compares by the current culture, not ordinally.
            if (sort)
                indexList.Sort((first, second) => first.DisplayName.CompareTo(second.DisplayName));

            return indexList;
        }

        /// <summary>
        /// Removes non-relational items from the passed list in place and returns that same list,
        /// so the caller's list changes. PropertyTypeId.Value throws for an item with no type id.
        /// </summary>
        public static List<IoItemIndexValue> GetRelationalIndexesOnly(SessionBase session, List<IoItemIndexValue> filterByIndexList)
        {
            filterByIndexList.RemoveAll(val => !session.SqlDataCache.IsPropTypeIdRelational(val.PropertyTypeId.Value));

            return filterByIndexList;
        }

        /// <summary>
        /// Reads each item's property type by id, once per item. An item without a PropertyTypeId
        /// still produces an empty-text PropValueAndType, so the result has one entry per input
        /// item, in the same order.
        /// </summary>
        public static List<PropValueAndType> ConvertToDocumentPropertyValueAndTypeList(SessionBase session, List<IoItemIndexValue> list)
        {
            BLDocumentManager bizLogic = new BLDocumentManager(session);
            List<PropValueAndType> returnList = new List<PropValueAndType>();
            foreach (IoItemIndexValue val in list)
            {
                PropType documentPropertyType;
                if (val.PropertyTypeId == null)
                {
                    PropValueAndType value = new PropValueAndType(session);
                    value.Value_Display_Name = string.Empty;
                    returnList.Add(value);
                    continue;
                }
                else
                {
                    documentPropertyType = bizLogic.Read_Document_Property_Type_ByID(val.PropertyTypeId.Value);

                }
                returnList.Add(val.ConvertToBLDocumentPropertyValueAndType(session, documentPropertyType));
            }

            return returnList;


        }

        /// <summary>
        /// Collects each item's ValueId in order, including 0 for items that never had an id.
        /// </summary>
        public static List<int> ConvertToPropertyIdList(List<IoItemIndexValue> selectedProperties)
        {
            List<int> result = new List<int>();
            selectedProperties.ForEach(val => result.Add(val.ValueId));
            return result;
        }




        /// <summary>
        /// Reads each value by id and builds an item with GroupId 0 and no date, tooltip or grade.
        /// Passing null as the date text leaves DateTimeValue null.
        /// </summary>
        internal static List<IoItemIndexValue> ConvertFromPropValueIds(SessionBase session, int currentIndexTypeId, List<int> selectedPropValueIds)
        {

            BLDocumentManager docManager = new BLDocumentManager(session);
            List<IoItemIndexValue> ioItemList = new List<IoItemIndexValue>();
            foreach (int value in selectedPropValueIds)
            {
                var prop = docManager.Read_Document_Property_Value_ByID(value);
                IoItemIndexValue ioItem = new IoItemIndexValue(prop.Value_ID, prop.Value_Display_Name, prop.Property_Type_ID, null, null, null, 0);
                ioItemList.Add(ioItem);
            }

            return ioItemList;
        }
    }
}
