/*
 * Declares the session's cache contract: StartCache, StopCache and ClearCache act on it as a
 * whole, one Load method refills each area, and the getters look rows up by id, name, category,
 * data type or key. DocInfoHighlightColourSaver reaches it through the session to resolve a system
 * property type's id.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Cache.CacheStores;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Domain.Cache
{
    /// <summary>
    /// The session's cache of property types, relation chains, users, groups, workflows and system
    /// settings: SqlDataCacheOn serves them from memory, SqlDataCacheOff reads them from the database.
    /// </summary>
    public interface ISqlDataCache
    {
        void StartCache();
        void StopCache();
        void ClearCache();
        CacheNotificationStore GetCacheNotificationStore();
        void LoadUserGroups();
        void LoadPropTypes();
        void LoadPropTypeRelationalChains();
        void LoadSecurityAccess();
        void LoadSystemInformation();
        void LoadUserInfos();
        void LoadWorkflows();
        void LoadNotications();
        NetTiers.Entities.Workflow GetWorkflowById(short workflowId);
        List<NetTiers.Entities.Workflow> GetWorkflows();
        List<NetTiers.Entities.Workflow> GetWorkflowsByTriggerEnumId(short triggerId);
        List<UserGroup.Entities.UserGroup> GetGroups();
        List<UserInfo.UserInfo> GetUserInfos();
        UserInfo.UserInfo GetUserInfoByLoginName(string loginNAme);
        List<UserGroup.Entities.UserGroup> GetUsersGroups();
        List<PropType> GetFilteredPropTypes(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType? security, PropType.Static_Type_Enum? staticType, PropType.EnumPropertyCategory? category, PropType.PropertyDataTypeEnum? dataType, bool inculdePropertyDetailTypes, short? parentTypeIdToFilterBy);
        List<RelationshipChain> GetRelationshipChains();
        /// <summary>
        /// Property type ids travel as both short and int in this code (DocInfoHighlightColourSaver
        /// narrows GetSystemPropTypeId's int to short), so there are overloads for each.
        /// </summary>
        PropType GetPropTypeById(short id);
        PropType GetPropTypeById(int id);
        /// <summary>
        /// Three lookups by category and system name: one takes the category as text, one as the
        /// enum, and one also narrows by static type.
        /// </summary>
        PropType GetPropTypeBySystemNameAndCategory(string categoryName, string typeName);
        List<PropType> GetPropTypesByCategory(PropType.EnumPropertyCategory category);
        PropType GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory category, string typeName);
        PropType GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory category, string typeName, PropType.Static_Type_Enum staticType);
        List<PropType> GetTypesByDataType(PropType.PropertyDataTypeEnum dataType);
        /// <summary>
        /// The result is nullable, so a caller must handle getting no chain id back.
        /// </summary>
        int? GetChainIdByTypeId(int propTypeId);
        List<PropType> GetRelationalPropTypesByChainId(int relationalChainId);
        List<PropType> GetRelationalPropTypesInChainByPropTypeId(int propTypeId);
        bool IsPropTypeIdRelational(int propTypeId);
        int GetSystemPropTypeId(PropType.EnumPropertyCategory category, string systemName);
        PropType GetPropType(string systemName, string displayName, PropType.PropertyDataTypeEnum dataType, PropType.EnumPropertyCategory propCategory, PropType.Static_Type_Enum isStatic, bool isCreatePropTypeIfDoesntExist);
        /// <summary>
        /// Takes the list and returns nothing, so any ids it fills are written into the given
        /// PropValueAndType items.
        /// </summary>
        void FillMissingIdsForPropTypes(List<PropValueAndType> containedValues);
        List<PropType> GetLockedPropTypes();
        /// <summary>
        /// Two overloads by key: one gives the SystemInfo entity, the other gives a string and
        /// takes a fallback string beside the key.
        /// </summary>
        SystemInfo.SystemInfo GetSystemInformationByKey(EnumSystemInformationKey informationKey);
        string GetSystemInformationByKey(EnumSystemInformationKey informationKey, string defaultVAlue);
    }
}
