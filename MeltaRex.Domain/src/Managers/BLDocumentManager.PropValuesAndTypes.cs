/*
 * Business-layer read and create operations for document property types, property values and
 * document locks, built over the _IO_Manager data-access interface and the _session context. Each
 * select wraps the data-layer records one by one into domain objects (PropValue, PropValueAndType,
 * PropType), and passes a null result from the data layer back as null. Single property-type reads
 * use the session's SqlDataCache when one is configured and otherwise query the database. In the
 * database path, a result is dropped when its ID or name is invalid, the record is missing, or the
 * built PropType fails IsValid_Read. ReadOrInsertDocumentPropertyType first checks the cache for
 * an existing system name. If none exists, it computes an ordering, inserts the new type through
 * PropTypeInserter, and for BIT types also inserts a Yes and a No value.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.InvalidValue;
using ZendaRex.Helper.List;
using MeltaRex.Domain.DocLocks;
using MeltaRex.Domain.ErrorMessages;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserProfile;
using MeltaRex.NetTiers.Entities;

using log4net;
using ServicesEntities = MeltaRex.NetTiers.Services;

using System.CodeDom.Compiler;


using MeltaRex.Domain.Search;

namespace MeltaRex.Domain.Managers
{
    #region BLDocumentManager

    public partial class BLDocumentManager
    {
        /// <summary>
        /// Logger named after the declaring type, which MethodBase.GetCurrentMethod resolves during
        /// static initialisation.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        #region Select

        public List<PropValue> Select_Document_Property_Value_List_ByDocumentID(long documentID, global::MeltaRex.Domain.PropTypes.PropType.Static_Type_Enum staticType, PropType.EnumPropertyCategory category)
        {
            // Both enum filters reach the data layer as their underlying int values.
            List<IDADocumentPropertyValue> dpvList = _IO_Manager.Select_Document_Property_Value_List_ByDocumentID(documentID, (int)staticType, (int)category);

            // A null from the data layer comes back as null rather than as an empty list, so
            // callers must check for null.
            if (dpvList == null)
            {
                return null;
            }

            List<PropValue> pvList = new List<PropValue>();
            foreach (IDADocumentPropertyValue dpv in dpvList)
                pvList.Add(new PropValue(dpv));

            return pvList;
        }

        public List<PropValueAndType> Select_Document_Property_Value_And_Type_List_ByDocumentID(long documentID, PropType.Static_Type_Enum staticType)
        {
            // This overload filters by static type only; the overload below also filters by
            // category.
            List<IDADocumentPropertyValueAndType> typeAndValues = _IO_Manager.Select_Document_Property_Value_And_Type_List_ByDocumentID(documentID, (int)staticType);
            if (typeAndValues == null)
                return null;

            List<PropValueAndType> typeValueList = new List<PropValueAndType>();
            foreach (IDADocumentPropertyValueAndType typeAndValue in typeAndValues)
                typeValueList.Add(new PropValueAndType(typeAndValue));

            return typeValueList;
        }

        public List<PropValueAndType> Select_Document_Property_Value_And_Type_List_ByDocumentID(long documentID, PropType.Static_Type_Enum staticType, PropType.EnumPropertyCategory category)
        {
            List<IDADocumentPropertyValueAndType> typeAndValues = _IO_Manager.Select_Document_Property_Value_And_Type_List_ByDocumentID(documentID, (int)staticType, (int)category);
            if (typeAndValues == null)
                return null;

            List<PropValueAndType> typeValueList = new List<PropValueAndType>();
            foreach (IDADocumentPropertyValueAndType typeAndValue in typeAndValues)
                typeValueList.Add(new PropValueAndType(typeAndValue));

            return typeValueList;
        }

        // This is here because the select is related to Document and Propery objects.
        public List<PropValue> Select_Document_Property_Value_List_ByTypeID(int typeID)
        {
            // Not validated against InvalidValueConsts; the raw type ID goes straight to the data
            // layer.
            List<IDADocumentPropertyValue> dpvList = _IO_Manager.Select_Document_Property_Value_List_ByTypeID(typeID);
            if (dpvList == null)
                return null;

            List<PropValue> pvList = new List<PropValue>();
            foreach (IDADocumentPropertyValue dpv in dpvList)
                pvList.Add(new PropValue(dpv));

            return pvList;
        }

        public List<PropValue> Select_Document_Property_Value_List_ByCategoryID(int categoryID)
        {
            // Same wrapping as the type-ID select, but the rows are chosen by property category
            // ID.
            List<IDADocumentPropertyValue> dpvList = _IO_Manager.Select_Document_Property_Value_List_ByCategoryID(categoryID);
            if (dpvList == null)
                return null;

            List<PropValue> pvList = new List<PropValue>();
            foreach (IDADocumentPropertyValue dpv in dpvList)
                pvList.Add(new PropValue(dpv));

            return pvList;
        }

        /// <summary>
        /// Selects the document property values and types list by type.
        /// </summary>
        /// <param name="propType">The prop type.</param>
        /// <returns></returns>
        public List<PropValueAndType> Select_Document_Property_Value_And_Type_List_ByType(PropType propType)
        {
            // The result list is built only from what the data layer returns for propType.Type_ID;
            // a null return exits before any display-name matching runs.
            List<PropValueAndType> typeValueList = new List<PropValueAndType>();

            List<IDADocumentPropertyValueAndType> typeAndValues = new ZendaRexList<IDADocumentPropertyValueAndType>();

            typeAndValues = _IO_Manager.Select_Document_Property_Value_And_Type_List_ByTypeID((int)propType.Type_ID);
            if (typeAndValues == null)
                return null;

            foreach (IDADocumentPropertyValueAndType typeAndValue in typeAndValues)
                typeValueList.Add(new PropValueAndType(typeAndValue));

            // Runs after every row has been wrapped; both matching calls receive the same list
            // instance together with the property type.
            MatchUserDisplayNames(propType, typeValueList);

            MatchUserGroupDisplayNames(propType, typeValueList);

            return typeValueList;
        }

        #endregion Select

        #region Read

     
        public PropType Read_Document_Property_Type_ByID(int typeID)
        {
            // With no SqlDataCache on the connection settings, this falls back to the database
            // read that includes the parent type.
            if (_session.DbConnSettings.SqlDataCache == null)
                return Read_Document_Property_Type_ByID_FromDb(typeID);

            return _session.DbConnSettings.SqlDataCache.GetPropTypeById(typeID);

        }

        public PropType Read_Document_Property_Type_ByID_WithoutParent(int typeID)
        {
            // With a cache present, this performs the same GetPropTypeById lookup as
            // Read_Document_Property_Type_ByID; the two methods differ only on the database path.
            if (_session.DbConnSettings.SqlDataCache == null)
                return Read_Document_Property_Type_ByID_WithOutParent_FromDb(typeID);

            return _session.DbConnSettings.SqlDataCache.GetPropTypeById(typeID);

        }
  
        public PropType Read_Document_Property_Type_ByID_WithOutParent_FromDb(int typeID)
        {
            // An ID rejected by IsValid_ID_Int32 returns null without touching the data layer.
            if (!InvalidValueConsts.IsValid_ID_Int32(typeID))
                return null;

            IDADocumentPropertyType dnpt = _IO_Manager.Read_Document_Property_Type_ByID_WithoutParent(typeID);
            if (dnpt == null)
            {
                return null;
            }


            PropType pt = new PropType(dnpt);
            // A record that loads but fails IsValid_Read is treated as not found and returns null.
            if (pt.IsValid_Read)
                return pt;

            return null;
        }

        public PropType Read_Document_Property_Type_ByID_FromDb(int typeID)
        {
            if (!InvalidValueConsts.IsValid_ID_Int32(typeID))
                return null;

            // Unlike the WithoutParent variant, this data-layer call is the one that includes the
            // parent.
            IDADocumentPropertyType dnpt = _IO_Manager.Read_Document_Property_Type_ByID(typeID);
            if (dnpt == null)
            {
                return null;
            }


            PropType pt = new PropType(dnpt);
            if (pt.IsValid_Read)
                return pt;

            return null;
        }



        public PropType Read_Document_Property_Type_BySystemName_FromDb(string typeSystemName, PropType.Static_Type_Enum staticType, PropType.EnumPropertyCategory category)
        {
            // A null or empty system name returns null before any database call.
            if (typeSystemName == null || typeSystemName == string.Empty)
                return null;

            IDADocumentPropertyType dupt = _IO_Manager.Read_Document_Property_Type_BySystemName(typeSystemName, (int)staticType, (int)category);
            if (dupt == null)
            {
                return null;
            }

            PropType pt = new PropType(dupt);
            if (pt.IsValid_Read)
                return pt;

            return null;
        }

        public PropType Read_Document_Property_Type_BySystemName_FromCache(string typeSystemName, PropType.Static_Type_Enum staticType, PropType.EnumPropertyCategory category)
        {

            // Only the category and system name reach the cache lookup; the staticType argument is
            // not used here.
            return _session.DbConnSettings.SqlDataCache.GetPropTypeBySystemNameAndCategory(category, typeSystemName);
        }


        public PropType Read_Document_Property_Type_BySystemName_UsingLegacyDataTypes(string typeSystemName, PropType.Static_Type_Enum staticType, PropType.EnumPropertyCategory category)
        {
            if (typeSystemName == null || typeSystemName == string.Empty)
                return null;

            // Same validation and null handling as the database read by system name, but the
            // record is read through the legacy data-type query.
            IDADocumentPropertyType dupt = _IO_Manager.Read_Document_Property_Type_BySystemName_UsingLegacyDataTypes(typeSystemName, (int)staticType, (int)category);
            if (dupt == null)
            {
                return null;
            }

            PropType pt = new PropType(dupt);
            if (pt.IsValid_Read)
                return pt;

            return null;
        }


        internal static Boolean DoesIndexNameContainIllegalCharacters(String name)
        {
            // Each space-separated token of IllegalPropTypeNameCharacters is tested as a substring
            // of name, and the first token found returns true.
            foreach (String word in PropTypeConsts.IllegalPropTypeNameCharacters.Split(' '))
            {
                if (name.Contains(word))
                {
                    return true;
                }
            }
            return false;

        }
     
        public PropType ReadOrInsertDocumentPropertyType(string systemName, string displayName, string toolTip, PropType.PropertyDataTypeEnum indexType, int? ordering, short? parentPropertyTypeId, PropType.EnumPropertyCategory category, string textColour, TextCasingEnumList textCasingEnum, out string errorMessage)
        {
            // Passing Static_Type_Enum.ALL means the created type ends up with Type_Static false,
            // as the switch below sets it.
            return ReadOrInsertDocumentPropertyType(systemName, displayName, toolTip, indexType, ordering, parentPropertyTypeId, PropType.Static_Type_Enum.ALL, category, textColour, textCasingEnum, out errorMessage);
        }

        public PropType ReadOrInsertDocumentPropertyType(string systemName, string displayName, string toolTip, PropType.PropertyDataTypeEnum propDataType, int? ordering, short? parentPropertyTypeId, PropType.Static_Type_Enum staticType, PropType.EnumPropertyCategory category, string textColour, TextCasingEnumList textCasingEnum, out string errorMessage)
        {
            // errorMessage stays empty when a new type is created; it is set only when an existing
            // type is found and returned.
            errorMessage = String.Empty;
            if (String.IsNullOrEmpty(systemName))
                throw new Exception("No property type system name set.");


            // The existence check goes through the cache by category and system name, so a match
            // returns the existing type unchanged and none of the arguments after systemName are
            // applied.
            PropType addPT = Read_Document_Property_Type_BySystemName_FromCache(systemName, PropType.Static_Type_Enum.ALL, category);
            if (addPT != null)
            {
                errorMessage = string.Format(MessageStrings.Message_Index_Already_Exists, systemName);
                return addPT;
            }

            // Without an explicit ordering, the new type is placed after the types visible with
            // View access in the same category. For example, four such types give ordering 5.
            if (!ordering.HasValue)
            {
                List<PropType> resultPropTypes = null;
                if (parentPropertyTypeId.HasValue)
                {
                    // With a parent ID, the count covers that parent's types and includes
                    // property-detail types.
                    PropTypesGetter propTypes = new PropTypesGetter(_session, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, category, true, parentPropertyTypeId.Value, null);
                    resultPropTypes = propTypes.GetPropTypes();
                }
                else
                {
                    // Without a parent, detail types are excluded and no parent filter is applied.
                    PropTypesGetter propTypes = new PropTypesGetter(_session, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, category, false, null, null);
                    resultPropTypes = propTypes.GetPropTypes();
                }
                ordering = resultPropTypes.Count + 1;
            }

            addPT = new PropType(_session);
            addPT.Type_Data_Type = propDataType;
            addPT.Type_Description = toolTip;
            addPT.Type_Display_Name = displayName;
            // Defaults to false; the switch below then sets the final value from staticType.
            addPT.Type_Static = false;

            switch (staticType)
            {
                case PropType.Static_Type_Enum.NON_STATIC:
                    addPT.Type_Static = false;
                    break;
                case PropType.Static_Type_Enum.STATIC:
                    addPT.Type_Static = true;
                    break;
                case PropType.Static_Type_Enum.ALL:
                    addPT.Type_Static = false;
                    break;
                default:
                    // A staticType outside the three known values throws before anything is
                    // inserted.
                    throw new ArgumentOutOfRangeException("staticType");
            }

            addPT.Type_System_Name = systemName;
            addPT.Type_Category = category;
            addPT.Type_Ordering = ordering.Value;

            addPT.TextColour = textColour;
            addPT.TextCasingEnum = textCasingEnum;

            // parentPropertyTypeId is forwarded as-is; a null value is passed to the inserter
            // unchanged.
            PropTypeInserter proTypeInserter = new PropTypeInserter(_session, addPT, parentPropertyTypeId);
            proTypeInserter.Execute();
            // addPT is replaced by the inserter's result, whose Type_ID and Type_Data_Type the BIT
            // value inserts below rely on.
            addPT = proTypeInserter.GetPropType();

            //If Boolean field also add Yes and No values
            if (addPT.Type_Data_Type == PropType.PropertyDataTypeEnum.BIT)
            {
                // "Yes" with Value_Bit true is inserted first, then "No" with false. Each uses a
                // new PropValue and a new PropValueInserter.
                PropValue value = new PropValue(_session);
                value.Property_Type_ID = addPT.Type_ID;
                value.Value_Display_Name = "Yes";
                value.Value_Bit = true;
                PropValueInserter insValue = new PropValueInserter(_session, value, addPT.Type_Data_Type);
                insValue.Execute();

                value = new PropValue(_session);
                value.Property_Type_ID = addPT.Type_ID;
                value.Value_Display_Name = "No";
                value.Value_Bit = false;
                insValue = new PropValueInserter(_session, value, addPT.Type_Data_Type);
                insValue.Execute();
            }

            return addPT;
        }
        #endregion Read

        #region Boolean Methods

        #region Used

        public List<PropType> SelectPropTypesFromCache(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType? checkBit, PropType.Static_Type_Enum? staticType, string[] filefilterList = null, string[] emailfilterList = null, PropType.EnumPropertyCategory? category = null, bool inculdePropertyDetailTypes = false, short? parentTypeIdToFilterBy = null)
        {
            // The trailing null is the argument that the database select receives as
            // profileForSorting.
            PropTypesGetter propTypesGetter = new PropTypesGetter(_session, checkBit, staticType, filefilterList, emailfilterList, category, inculdePropertyDetailTypes, parentTypeIdToFilterBy, null);

            return propTypesGetter.GetPropTypes();

        }

        public List<PropType> Select_Document_Property_Type_List_FromDb(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType? checkBit, PropType.Static_Type_Enum? staticType, string[] filefilterList, string[] emailfilterList, PropType.EnumPropertyCategory? category, bool inculdePropertyDetailTypes, short? parentTypeIdToFilterBy, MeltaRex.Domain.UserProfile.UserProfile profileForSorting)
        {
            List<PropType> pdtList = new List<PropType>();

            // A null checkBit leaves accessBit null, so the data layer gets no access filter.
            long? accessBit = null;
            if (checkBit.HasValue)
            {
                // Required maps to the combined mask 2^9 + 2^2 + 2^0 = 512 + 4 + 1 = 517. Any
                // other bit maps to 2 to the power of its enum value; for example, value 3 gives
                // 8.
                if (checkBit == SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Required)
                    accessBit = Convert.ToInt64(Math.Pow(2, 9))
                        + Convert.ToInt64(Math.Pow(2, 2))
                        + Convert.ToInt64(Math.Pow(2, 0));
                else
                    accessBit = Convert.ToInt64(Math.Pow(2, (int)checkBit));
            }

            // Nullable enums become nullable ints, so an absent filter reaches the data layer as
            // null.
            int? categoryID = category.HasValue ? Convert.ToInt32(category) : (int?)null;
            int? staticTypeID = staticType.HasValue ? Convert.ToInt32(staticType) : (int?)null;



            // The query runs for the session's current user, narrowed to int.
            List<IDADocumentPropertyType> dnptList = _IO_Manager.Select_Document_Property_Type_List((int)_session.Current_User_ID,
                accessBit,
                staticTypeID,
                categoryID,
                inculdePropertyDetailTypes,
                parentTypeIdToFilterBy);
            
            // A null result from the data layer yields an empty list here, unlike the Select
            // methods above, which return null.
            if (dnptList == null)
            {
                
            }
            else
            {
                foreach (IDADocumentPropertyType dnpt in dnptList)
                {
                    int categoryId = dnpt.Type_Category_ID;

                    // Inside the switch, continue skips to the next record. A file-metadata or
                    // email-metadata type whose system name appears in the matching filter list is
                    // therefore left out; all other categories are always added.
                    switch (categoryId)
                    {
                        case (int)PropType.EnumPropertyCategory.FileMetaData:
                            if (filefilterList != null)
                                if (filefilterList.Contains(dnpt.Type_System_Name))
                                {
                                    continue;
                                }
                            break;

                        case (int)PropType.EnumPropertyCategory.EmailMetaData:
                            if (emailfilterList != null)
                                if (emailfilterList.Contains(dnpt.Type_System_Name))
                                {
                                    continue;
                                }

                            break;

                        default:

                            break;
                    }

                    pdtList.Add(new PropType(dnpt));
                }
            }

            return pdtList;

        }


        #endregion Used

        #endregion Boolean Methods

        #region Document LOCKING

        public void Check_File_Lock_TimeOut()
        {
            // Forwards directly to the data layer; nothing is returned or checked here.
            _IO_Manager.Check_File_Lock_TimeOut();
        }

        public DocLock Read_Document_Lock_ByDocumentID(long documentID)
        {
            // An invalid document ID, or a document with no lock record, both return null.
            if (!InvalidValueConsts.IsValid_ID_Int64(documentID))
                return null;

            IDADocumentLock daDocLock = _IO_Manager.Select_Document_Lock(documentID);
            if (daDocLock == null)
                return null;

            return new DocLock(daDocLock);
        }
        #endregion

        #region Document Ranking

        /// <summary>
        /// Explicit values 1 and 2 keep the integer form stable wherever the enum is cast.
        /// </summary>
        public enum EnumVersionToAdd : int
        {
            Inital = 1,
            Next = 2
        }

        #endregion
    }
    #endregion BLDocumentManager

}
