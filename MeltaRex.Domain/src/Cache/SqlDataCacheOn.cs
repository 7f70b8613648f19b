/*
 * Serves lookup data (property types grouped by security level, workflows, groups, user infos,
 * relationship chains and system information) from in-memory stores owned by a
 * SqlTableDependencyWatcher. StartCache must run first, because it creates that watcher and most
 * members dereference it. Getters return or search the stores' lists, and several fall back to a
 * database read through a business manager when the cached list has no match. Property type
 * lookups mostly search the View-level list from GetAllPropTypes. The relational methods walk
 * relationship chains and resolve each member type id through the session's SqlDataCache.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Cache.CacheStores;
using MeltaRex.Domain.Cache.SqlTableDependency;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.NetTiers.Entities;
using ZendaRex.Helper.Enums;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Domain.Cache
{
    /// <summary>
    /// Implements ISqlDataCache by delegating to the watcher's cache stores, using the session for
    /// broker setup, the watcher and the fallback managers.
    /// </summary>
    public class SqlDataCacheOn : ISqlDataCache
    {
        SessionBase _session;
        /// <summary>
        /// Stays null until StartCache runs. Calling a Load, Get or Clear member that reads a store
        /// before then throws NullReferenceException.
        /// </summary>
        SqlTableDependencyWatcher _tableWatcher;
        public SqlDataCacheOn(SessionBase session)
        {
            _session = session;
        }

        /// <summary>
        /// Sets up the broker on the database, then builds and starts the watcher that owns every
        /// cache store read below.
        /// </summary>
        public void StartCache()
        {
            //set queue, service broker and trigger on database.
            TurnOnSqlBroker b = new TurnOnSqlBroker(_session, _session.UiController);
            b.Execute(); //this must execute before the tableWatcher.

            _tableWatcher = new SqlTableDependencyWatcher(_session);
            _tableWatcher.Start();
        }

        public void StopCache()
        {
            _tableWatcher.Stop();
        }

        public void ClearCache()
        {
            _tableWatcher.ClearCache();
        }
        /// <summary>
        /// Hands out the watcher's notification store object itself, so callers work on the same
        /// store the watcher fills.
        /// </summary>
        public CacheNotificationStore GetCacheNotificationStore()
        {
            return _tableWatcher._cacheNotifcation;
        }
        /// <summary>
        /// Reloads the group store and then the user-and-member-groups store, which is the same
        /// work that LoadUserInfos does.
        /// </summary>
        public void LoadUserGroups()
        {
            _tableWatcher._cacheGroup.LoadCache();
            _tableWatcher._cacheUserAndMemberGroups.LoadCache();
        }
        /// <summary>
        /// LoadPropTypes and LoadSecurityAccess both reload one combined store that holds the types
        /// and their security buckets.
        /// </summary>
        public void LoadPropTypes()
        {
             _tableWatcher._cachePropTypeAndSecurity.LoadCache();
        }
        public void LoadPropTypeRelationalChains()
        {
            _tableWatcher._cacheRelational.LoadCache();
        }
        public void LoadSecurityAccess()
        {
            _tableWatcher._cachePropTypeAndSecurity.LoadCache();
        }
        public void LoadSystemInformation()
        {
             _tableWatcher._cacheSysInfo.LoadCache();
        }
        public void LoadUserInfos()
        {
             _tableWatcher._cacheGroup.LoadCache();
            _tableWatcher._cacheUserAndMemberGroups.LoadCache();
        }
        public void LoadWorkflows()
        {
             _tableWatcher._cacheWorkflow.LoadCache();
        }
        public void LoadNotications()
        {
             _tableWatcher._cacheNotifcation.LoadCache();
        }




        /// <summary>
        /// Returns the View bucket of the security-keyed lists. Most lookups in this class search
        /// this list, so a type missing from it is either fetched from the database or not found.
        /// </summary>
        public List<PropType> GetAllPropTypes()
        {
            return _tableWatcher._cachePropTypeAndSecurity.PropTypesBySecurity[
                SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View];
        }

        public List<PropType> GetAllPropTypes(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType security)
        {
            return _tableWatcher._cachePropTypeAndSecurity.PropTypesBySecurity[security];
        }

        /// <summary>
        /// List.Find returns the first workflow with this id, or null when none is cached. There is
        /// no database fallback here.
        /// </summary>
        public MeltaRex.NetTiers.Entities.Workflow GetWorkflowById(short workflowId)
        {
            return
                _tableWatcher._cacheWorkflow._workflows.Find(val => val.WorkflowId == workflowId);
        }

        public List<MeltaRex.NetTiers.Entities.Workflow> GetWorkflows()
        {
            return _tableWatcher._cacheWorkflow._workflows;
        }

        /// <summary>
        /// Workflows whose TriggerEnumId is null are never returned.
        /// </summary>
        public List<NetTiers.Entities.Workflow> GetWorkflowsByTriggerEnumId(short triggerId)
        {
            return _tableWatcher._cacheWorkflow._workflows.FindAll(val => val.TriggerEnumId != null && val.TriggerEnumId == triggerId);
        }

        public List<UserGroup.Entities.UserGroup> GetGroups()
        {
            return _tableWatcher._cacheGroup._groups;
        }

        public List<UserInfo.UserInfo> GetUserInfos()
        {
            return _tableWatcher._cacheUserAndMemberGroups._userInfos;
        }

        /// <summary>
        /// Checks the cache first and reads from the database only on a miss. The database result
        /// is returned but is not added to the cached list here.
        /// </summary>
        public UserInfo.UserInfo GetUserInfoById(Int16 userId)
        {
            UserInfo.UserInfo user = _tableWatcher._cacheUserAndMemberGroups._userInfos.Find(val => val.User_ID == userId);
            if (user == null)
            {
                BLUserManager man = new BLUserManager(_session);
                user = man.Read_User_Info_ByID_FromDb(userId);
            }
            return user;
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality on the login name before falling back to the
        /// database.
        /// </summary>
        public UserInfo.UserInfo GetUserInfoByLoginName(string loginNAme)
        {
            UserInfo.UserInfo user = _tableWatcher._cacheUserAndMemberGroups._userInfos.Find(val => val.User_Login_Name == loginNAme);
            if (user == null)
            {
                BLUserManager man = new BLUserManager(_session);
                user = man.Read_User_Info_ByLogin_FromDb(loginNAme);
            }
            return user;
        }

        public List<UserGroup.Entities.UserGroup> GetUsersGroups()
        {
            return _tableWatcher._cacheUserAndMemberGroups._usersMemberGroups;
        }

        /// <summary>
        /// Narrows the list for the given security level, or View when none is given, through
        /// successive FindAll filters. It can then add or switch to detail types, meaning types
        /// whose ParentTypeIdForDetailTypes points at a type in the list.
        /// </summary>
        public List<PropType> GetFilteredPropTypes(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType? security, PropType.Static_Type_Enum? staticType, PropType.EnumPropertyCategory? category, PropType.PropertyDataTypeEnum? dataType, bool inculdePropertyDetailTypes, short? parentTypeIdToFilterBy)
        {
            if (security == null)
                security = SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View;

            var propTypes =  GetAllPropTypes(security.Value);

            // The static enum value is cast to int and then to bool. The member whose value is 0
            // keeps non-static types, and any other member except ALL keeps static ones.
            if (staticType != null && staticType != PropType.Static_Type_Enum.ALL)
                propTypes = propTypes.FindAll(val => val.Type_Static == Convert.ToBoolean((int)staticType.Value));

            if (category.HasValue)
                propTypes = propTypes.FindAll(val => val.Type_Category == category.Value);

            if (dataType.HasValue)
                propTypes = propTypes.FindAll(val => val.Type_Data_Type == dataType.Value);

            // Requires category.HasValue, so FindAll at the category filter has already produced a
            // new list. The AddRange below therefore never grows the cached bucket.
            if (inculdePropertyDetailTypes && category.HasValue && category.Value != PropType.EnumPropertyCategory.SubProperty) //PropertyDetails may not be allowed for URI, Signature, Classification etc.
            {
                List<PropType> filteredTypeForPropDetails = new List<PropType>();
                // Each pass adds to filteredTypeForPropDetails. After the loop it holds the
                // detail types of every type in propTypes.
                foreach (PropType propType in propTypes)
                {
                    // Detail types are always looked up in the View list, whatever security level
                    // was requested.
                    filteredTypeForPropDetails.AddRange(GetAllPropTypes().FindAll(val => val.ParentTypeIdForDetailTypes == propType.Type_ID));
                }
                // Example: with category UserDefined and no parent filter, the result is the
                // UserDefined types plus every detail type of those types. With parent 7, the
                // result becomes only the detail types whose parent is 7. If no detail types were
                // found, propTypes is left as it was.
                if (filteredTypeForPropDetails.Count > 0)
                {
                    if (parentTypeIdToFilterBy.HasValue)
                        propTypes = filteredTypeForPropDetails.FindAll(val => val.ParentTypeIdForDetailTypes == parentTypeIdToFilterBy.Value);
                    else
                        propTypes.AddRange(filteredTypeForPropDetails);
                }
            }

            //now that prop details are added accordingly, filter by type id of details in case its diff.
            if (inculdePropertyDetailTypes && parentTypeIdToFilterBy.HasValue)
            {
                // Runs even when the detail block was skipped. With a parent filter, only types
                // whose ParentTypeIdForDetailTypes equals it survive.
                propTypes = propTypes.FindAll(val => val.ParentTypeIdForDetailTypes == parentTypeIdToFilterBy.Value);
            }

            return propTypes;
        }

        public List<RelationshipChain> GetRelationshipChains()
        {
            return _tableWatcher._cacheRelational._relationaChains;
        }

        /// <summary>
        /// Searches the View list first. On a miss it reads the type by id from the database, and
        /// that result is not put back in the cache.
        /// </summary>
        public PropType GetPropTypeById(short id)
        {
            PropType up = GetAllPropTypes().Find(val => val.Type_ID == id);
            if (up == null)
            {
                BLDocumentManager man = new BLDocumentManager(_session);
                up = man.Read_Document_Property_Type_ByID_FromDb(id);
            }
            return up;
        }

        public PropType GetPropTypeById(int id)
        {
            // The cast truncates in the default unchecked context. For example, 70000 becomes
            // 4464, so ids above short.MaxValue look up a different type.
            return GetPropTypeById((short)id);
        }

        /// <summary>
        /// Matches categoryName against each category member's Description attribute and uses the
        /// first member that matches. Returns null if no description matches, and unlike the enum
        /// overload it never reads the database.
        /// </summary>
        public PropType GetPropTypeBySystemNameAndCategory(string categoryName, string typeName)
        {
            string[] categories = Enum.GetNames(typeof(PropType.EnumPropertyCategory));
            foreach (string str in categories)
            {
                PropType.EnumPropertyCategory cat =
                    (PropType.EnumPropertyCategory)
                    Enum.Parse(typeof(PropType.EnumPropertyCategory), str);
                string desc = Helper.GetEnumDescriptionAttributeValue(cat);
                if (desc == categoryName)
                    return GetAllPropTypes().Find(val => val.Type_System_Name == typeName && val.Type_Category == cat);
            }
            return null;
        }

        public List<PropType> GetPropTypesByCategory(PropType.EnumPropertyCategory category)
        {
            return GetAllPropTypes().FindAll(val => val.Type_Category == category);
        }

        /// <summary>
        /// On a cache miss it reads from the database by system name for any static flag in this
        /// category.
        /// </summary>
        public PropType GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory category, string typeName)
        {
            PropType up = GetAllPropTypes().Find(val => val.Type_System_Name == typeName && val.Type_Category == category);
            if (up == null)
            {
                BLDocumentManager man = new BLDocumentManager(_session);
                up = man.Read_Document_Property_Type_BySystemName_FromDb(typeName, PropType.Static_Type_Enum.ALL, category);
            }
            return up;
        }

        /// <summary>
        /// Looks up the type regardless of static flag, then returns it only when its Type_Static
        /// agrees with the request. For example, asking for NON_STATIC when the found type is
        /// static gives null.
        /// </summary>
        public PropType GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory category, string typeName, PropType.Static_Type_Enum staticType)
        {
            PropType ptype = GetPropTypeBySystemNameAndCategory(category, typeName);
            if (staticType == PropType.Static_Type_Enum.ALL)
                return ptype;
            else if (ptype != null && ptype.Type_Static && staticType == PropType.Static_Type_Enum.STATIC)
                return ptype;
            else if (ptype != null && !ptype.Type_Static && staticType == PropType.Static_Type_Enum.NON_STATIC)
                return ptype;
            return null;
        }

        public List<PropType> GetTypesByDataType(PropType.PropertyDataTypeEnum dataType)
        {
            return GetAllPropTypes().FindAll(val => val.Type_Data_Type == dataType);
        }

        /// <summary>
        /// Returns null when the type is not in the View list, even if a chain lists it. Otherwise
        /// it returns the id of the first chain that contains it.
        /// </summary>
        public int? GetChainIdByTypeId(int propTypeId)
        {
            PropType ptype = GetAllPropTypes().Find(val => val.Type_ID == propTypeId);
            if (ptype == null)
                return null;

            List<RelationshipChain> chains = GetRelationshipChains();
            foreach (RelationshipChain chain in chains)
            {
                if (chain.PropTypes.Exists(val => val.TypeId == propTypeId))
                {
                    return chain.ChainId;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every member type of every chain. A type in several chains appears once per
        /// chain, and ids that resolve to null are skipped.
        /// </summary>
        public List<PropType> GetRelationalTypes()
        {
            List<PropType> types = new List<PropType>();
            List<RelationshipChain> chains = GetRelationshipChains();
            foreach (RelationshipChain r in chains)
            {
                foreach (DocumentPropertyTypeRelationship t in r.PropTypes)
                {
                    // Resolves through the session's SqlDataCache rather than this object's own
                    // method, so a cache miss may hit the database.
                    PropType type = _session.SqlDataCache.GetPropTypeById(t.TypeId);
                    if (type == null)
                        continue;
                    types.Add(type);
                }
            }
            return types;
        }

        /// <summary>
        /// Precondition: a chain with this id must be cached. List.Find returns null otherwise, and
        /// the loop would dereference it.
        /// </summary>
        public List<PropType> GetRelationalPropTypesByChainId(int relationalChainId)
        {
            List<PropType> types = new List<PropType>();
            var chain = GetRelationshipChains().Find(val => val.ChainId == relationalChainId);
            foreach (DocumentPropertyTypeRelationship t in chain.PropTypes)
            {
                PropType type = _session.SqlDataCache.GetPropTypeById(t.TypeId);
                if (type == null)
                    continue;
                types.Add(type);
            }
            return types;
        }

        /// <summary>
        /// Gathers the members of every chain that contains the given type, including that type
        /// itself. The result is empty when the type is in no chain.
        /// </summary>
        public List<PropType> GetRelationalPropTypesInChainByPropTypeId(int propTypeId)
        {
            List<PropType> types = new List<PropType>();
            List<RelationshipChain> chains = GetRelationshipChains();
            foreach (RelationshipChain r in chains)
            {
                if (r.PropTypes.Exists(val => val.TypeId == propTypeId) == false)
                    continue;
                foreach (DocumentPropertyTypeRelationship t in r.PropTypes)
                {
                    PropType type = _session.SqlDataCache.GetPropTypeById(t.TypeId);
                    if (type == null)
                        continue;
                    types.Add(type);
                }
            }
            return types;
        }

        public bool IsPropTypeIdRelational(int propTypeId)
        {
            List<RelationshipChain> chains = GetRelationshipChains();
            foreach (RelationshipChain r in chains)
            {
                if (r.PropTypes.Exists(val => val.TypeId == propTypeId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps only the values whose Property_Type_ID belongs to a chain shared with propTypeId.
        /// If propTypeId is not relational, the result is an empty list.
        /// </summary>
        public List<PropValueAndType> FilterPropValuesByRelationalPropertyTypeId(int propTypeId, List<PropValueAndType> propValues)
        {
            var typeIds = GetRelationalPropTypesInChainByPropTypeId(propTypeId);
            return
                propValues.FindAll(val => typeIds.Exists(val2 => val.Property_Type_ID == val2.Type_ID));
        }

        /// <summary>
        /// Returns -1 when the type is found neither in the cache nor in the database.
        /// </summary>
        public int GetSystemPropTypeId(PropType.EnumPropertyCategory category, string systemName)
        {
            var type = GetPropTypeBySystemNameAndCategory(category, systemName);
            if (type == null)
                return -1;
            return type.Type_ID;
        }

        /// <summary>
        /// Reads or inserts the type through the manager, passing the system name, display name,
        /// data type, static flag and category. The manager's outcome text is not returned.
        /// </summary>
        public PropType GetPropType(string systemName, string displayName, PropType.PropertyDataTypeEnum dataType, PropType.EnumPropertyCategory propCategory, PropType.Static_Type_Enum isStatic, bool isCreatePropTypeIfDoesntExist)
        {
            string outcome = string.Empty;

            BLDocumentManager man = new BLDocumentManager(_session);
            return man.ReadOrInsertDocumentPropertyType(systemName, displayName, null, dataType, null, null, isStatic, propCategory, null, 0, out outcome);
        }
        /// <summary>
        /// Get prop type from format: [prop type category].[prop type system name]. eg: [URI].[my-uri] or [classification].[my-classification]
        /// but if category is missing it should still work on system name which should always be unique.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="isCreateIfDoesntExist"></param>
        /// <returns></returns>
        public PropType GetPropertyTypeFromText(string text, bool isCreateIfDoesntExist)
        {
            // Uses isGetFromCache false, so the lookup goes through the manager's cache read
            // instead of this object's View list.
            return GetPropertyTypeFromText(text, PropType.Static_Type_Enum.ALL, isCreateIfDoesntExist, false);
        }


        public PropType GetPropertyTypeFromText(string text, bool isCreateIfDoesntExist, bool isGetFromCache)
        {
            return GetPropertyTypeFromText(text, PropType.Static_Type_Enum.ALL, isCreateIfDoesntExist, isGetFromCache);
        }

        /// <summary>
        /// Parses "[category].[systemName]", or the three-part "[x].[parent].[systemName]" form,
        /// into a category and a system name. It then looks the type up and can create it.
        /// </summary>
        public PropType GetPropertyTypeFromText(string text, PropType.Static_Type_Enum staticType, bool isCreateIfDoesntExist, bool isGetFromCache)
        {
            BLDocumentManager man = new BLDocumentManager(_session);
            PropType.EnumPropertyCategory category = PropType.EnumPropertyCategory.UserDefined;

            string[] vals = text.Trim().Split(new string[] { "." }, StringSplitOptions.None);
            // Text without a dot yields null. A name that itself contains dots splits into more
            // parts, and with four or more parts the second part is used as the system name.
            if (vals.Length < 2)
                return null;
            string cat = vals[0].Replace("[", "").Replace("]", "").Trim();
            string systemName = vals[1].Replace("[", "").Replace("]", "").Trim(); //type system name;

            //is category name format
            if (vals.Length == 3 && string.IsNullOrWhiteSpace(vals[2].Replace("[", "").Replace("]", "").Trim()) == false)
            {
                systemName = vals[2].Replace("[", "").Replace("]", "").Trim();
                category = PropType.EnumPropertyCategory.SubProperty;
            }
            else //is set new text is cat followed by system name * cat can have spaces so no need to worry about parsing them outof string)
            {
                // Matching is exact and case-sensitive. Any category text not listed here, such as
                // "URI", leaves the default UserDefined.
                switch (cat)
                {
                    case "User Defined":
                        category = PropType.EnumPropertyCategory.UserDefined;
                        break;
                    case "Document Info":
                        category = PropType.EnumPropertyCategory.DocumentInfo;
                        break;
                    case "File Metadata":
                        category = PropType.EnumPropertyCategory.FileMetaData;
                        break;
                    case "Email Metadata":
                        category = PropType.EnumPropertyCategory.EmailMetaData;
                        break;
                    case "External Metadata":
                        category = PropType.EnumPropertyCategory.ExternalMetaData;
                        break;
                    case "Formstorm Metadata":
                        category = PropType.EnumPropertyCategory.FormStormMetaData;
                        break;
                    case "Property Details":
                        category = PropType.EnumPropertyCategory.SubProperty;
                        break;
                    case "eForm":
                        category = PropType.EnumPropertyCategory.EForm;
                        break;
                    case "Workflow":
                        category = PropType.EnumPropertyCategory.Workflow;
                        break;
                }
            }

            PropType type = null;
            // The flag chooses this object's View-list lookup, which has a database fallback, or
            // the manager's cache read, which honours staticType.
            if (isGetFromCache)
                type = GetPropTypeBySystemNameAndCategory(category, systemName);
            else
                type = man.Read_Document_Property_Type_BySystemName_FromCache(systemName, staticType, category);
            // A created type gets the system name as its display name and TEXT as its data type.
            if (type == null && isCreateIfDoesntExist)
                type = GetPropType(systemName, systemName, PropType.PropertyDataTypeEnum.TEXT, category, staticType, true);
            return type;
        }

        /// <summary>
        /// Updates the given values in place. UserDefined values and values that already have a
        /// positive id are skipped. Values with no matching cached type keep their id.
        /// </summary>
        public void FillMissingIdsForPropTypes(List<PropValueAndType> containedValues)
        {
            var types = GetAllPropTypes();
            foreach (PropValueAndType containedValue in containedValues)
            {
                if (containedValue.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined)
                    continue;
                if (containedValue.Property_Type_ID > 0)
                    continue;
                var type =
                    types.Find(
                        val =>
                        val.Type_System_Name == containedValue.Property_Type_System_Name &&
                        val.Type_Category == containedValue.Property_Type_Category);
                if (type == null)
                    continue;
                containedValue.Property_Type_ID = type.Type_ID;
            }
        }

        /// <summary>
        /// Asks the manager for the types in the Locked security bucket, for any static flag and
        /// with no further filters.
        /// </summary>
        public List<PropType> GetLockedPropTypes()
        {
            BLDocumentManager man = new BLDocumentManager(_session);
            return man.SelectPropTypesFromCache(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Locked, PropType.Static_Type_Enum.ALL, null, null, null, false, null);
        }

        /// <summary>
        /// Returns the cached entry for the key, or reads it from the database when it is not
        /// cached.
        /// </summary>
        public SystemInfo.SystemInfo GetSystemInformationByKey(EnumSystemInformationKey informationKey)
        {
            SystemInfo.SystemInfo info = _tableWatcher._cacheSysInfo._sysInfos.Find(val => val.Information_Key == informationKey);
            if (info != null)
                return info;
            else
            {
                BLSystemInformationManager man = new BLSystemInformationManager(_session);
                return man.Read_System_Information_ByKey_FromDb(informationKey);
            }
        }

        /// <summary>
        /// Returns only the value text. The default is handed to the database read and applies only
        /// on a cache miss.
        /// </summary>
        public string GetSystemInformationByKey(EnumSystemInformationKey informationKey, string defaultVAlue)
        {
            SystemInfo.SystemInfo info = _tableWatcher._cacheSysInfo._sysInfos.Find(val => val.Information_Key == informationKey);
            if (info != null)
                return info.Information_Value;
            else
            {
                BLSystemInformationManager man = new BLSystemInformationManager(_session);
                return man.Read_System_Information_ByKey_FromDb(informationKey, defaultVAlue);
            }
        }
    }
}
