/*
 * Implements ISqlDataCache with only part of its data held in memory. Property types and system
 * information are fetched through BLDocumentManager and BLSystemInformationManager on every call.
 * Workflows, groups, users and relationship chains are read from stores on a
 * SqlTableDependencyWatcher. StartCache creates that watcher, so any method that reads it throws
 * NullReferenceException if called before StartCache. The relational helpers combine the watcher's
 * chains with property types looked up one id at a time, and each lookup fetches the full type
 * list again. User lookups check the watcher's list first and query the database only on a miss.
 */
using System;
using System.Collections.Generic;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Cache.CacheStores;
using MeltaRex.Domain.Cache.SqlTableDependency;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.NetTiers.Entities;
using BLDocumentManager = MeltaRex.Domain.Managers.BLDocumentManager;
using DocumentPropertyTypeRelationship = MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship;

namespace MeltaRex.Domain.Cache
{

    public class SqlDataCacheOff : ISqlDataCache
    {

        private SessionBase _session;
        
       

        /// <summary>
        /// Stays null until StartCache runs. Every workflow, group, user and chain read goes
        /// through the stores this watcher exposes.
        /// </summary>
        private SqlTableDependencyWatcher _tableWatcher;

        public SqlDataCacheOff(SessionBase session)
        {
            _session = session;
        }

        public void StartCache()
        {
            // Each call builds a new watcher and replaces the old one, so stores loaded on the
            // previous watcher, such as workflows, are lost until loaded again.
            _tableWatcher = new SqlTableDependencyWatcher(_session);

        }

       

        public void StopCache()
        {
            
        }

        public void ClearCache()
        {
    
        }

       
       

        public CacheNotificationStore GetCacheNotificationStore()
        {
            return _tableWatcher._cacheNotifcation;
        }

        /// <summary>
        /// This and the other Load methods except LoadWorkflows do nothing, so the data they name
        /// is fetched on demand or read from the watcher's stores as they stand.
        /// </summary>
        public void LoadUserGroups()
        {
            
        }

        public void LoadPropTypes()
        {
            
        }

        public void LoadPropTypeRelationalChains()
        {
            
        }
        public void LoadSecurityAccess()
        {
            
        }

        public void LoadSystemInformation()
        {
            
        }

        public void LoadUserInfos()
        {
   
        }

        public void LoadWorkflows()
        {
            // Fills the workflow store whose list GetWorkflowById, GetWorkflows and
            // GetWorkflowsByTriggerEnumId search. It must run after StartCache, because
            // _tableWatcher is null before that.
            _tableWatcher._cacheWorkflow.LoadCache();
        }

        public void LoadNotications()
        {
   
        }

        public PropType GetPropTypeById(int id)
        {
            // The cast picks the short overload, which keeps this method from calling itself. In
            // the default unchecked context an id above 32767 wraps, so 32768 becomes -32768 and
            // matches nothing.
            return this.GetPropTypeById((short) id);
        }

        public List<PropType> GetAllPropTypes()
       {
           BLDocumentManager propMan = new BLDocumentManager(_session);

           // Asks for every property type the session's user profile may view. Nothing is kept
           // between calls, so each call is a new fetch, and helpers that call this in a loop
           // repeat it for every item.
           return
               propMan.Select_Document_Property_Type_List_FromDb(
                   SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                   PropType.Static_Type_Enum.ALL, null, null,
                   null, true, null, _session.User_Profile);
       }

        /// <summary>
        /// Same fetch as the parameterless overload, but the caller chooses the access mask the
        /// user profile is checked against.
        /// </summary>
        public List<PropType> GetAllPropTypes(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType security)
        {
            BLDocumentManager propMan = new BLDocumentManager(_session);
            return
               propMan.Select_Document_Property_Type_List_FromDb(
                   security,
                   PropType.Static_Type_Enum.ALL, null, null,
                   null, true, null, _session.User_Profile);
        }

        public NetTiers.Entities.Workflow GetWorkflowById(short workflowId)
        {
            // Returns null when no workflow in the store has this id.
            return this._tableWatcher._cacheWorkflow._workflows.Find(val => val.WorkflowId == workflowId);
        }

        public List<NetTiers.Entities.Workflow> GetWorkflows()
        {
            // Hands out the store's own list rather than a copy, so a caller that adds or removes
            // items changes what later calls see.
            return this._tableWatcher._cacheWorkflow._workflows;
        }

        public List<NetTiers.Entities.Workflow> GetWorkflowsByTriggerEnumId(short triggerId)
        {
            // Both sides are compared as strings, so TriggerEnumId 5 and triggerId 5 both give "5"
            // and match. A null TriggerEnumId gives null, which never equals the string, so those
            // workflows are left out.
            return this._tableWatcher._cacheWorkflow._workflows.FindAll(val => val.TriggerEnumId?.ToString() == triggerId.ToString());
        }

        public List<UserGroup.Entities.UserGroup> GetGroups()
        {
            return this._tableWatcher._cacheGroup.GetGroups();
        }

        public List<UserInfo.UserInfo> GetUserInfos()
        {
            return this._tableWatcher._cacheUserAndMemberGroups.GetUserInfos();
        }

        public UserInfo.UserInfo GetUserInfoById(short userId)
        {
            // On a cache miss the user is read from the database. The result is not added to the
            // cached list, so repeated misses for the same id query again each time.
            UserInfo.UserInfo user = this._tableWatcher._cacheUserAndMemberGroups.GetUserInfos().Find(val => val.User_ID == userId);

            
                if (user == null)
                {
                    var userMgr = new BLUserManager(_session);
                    user = userMgr.Read_User_Info_ByID_FromDb(userId);
                }
            

            return user;
        }

        public UserInfo.UserInfo GetUserInfoByLoginName(string loginNAme)
        {
            // The == comparison is ordinal and case-sensitive, so a login name that differs only
            // in case misses the cache and falls back to the database read.
            UserInfo.UserInfo user = this._tableWatcher._cacheUserAndMemberGroups.GetUserInfos().Find(val => val.User_Login_Name == loginNAme);

            if (user == null)
            {
                var userMgr = new BLUserManager(_session);
                user = userMgr.Read_User_Info_ByLogin_FromDb(loginNAme);
            }

            return user;
        }

        public List<UserGroup.Entities.UserGroup> GetUsersGroups()
        {
            return this._tableWatcher._cacheUserAndMemberGroups.GetUsersMemberGroups();
        }

        public List<PropType> GetFilteredPropTypes(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType ? checkBit,
                                                   PropType.Static_Type_Enum ? staticType,
                                                   PropType.EnumPropertyCategory ? category,
                                                   PropType.PropertyDataTypeEnum ? dataType, bool inculdePropertyDetailTypes,
                                                   short ? parentTypeIdToFilterBy)
        {
            var ret = new List<PropType>();
            long? checkLongBit = null;
            if (checkBit != null)
                checkLongBit = Convert.ToInt64(Math.Pow(2, (int)checkBit));
            int? theCategory = category == null ? null : (int?)category;
            int? stypeInt = staticType == null ? null : (int?)staticType;

            BLDocumentManager propMan = new BLDocumentManager(_session);
            // Calls the IO manager directly with the session's current user id. The data type is
            // not a parameter of this query, so it is filtered in the loop below.
            List<IDADocumentPropertyType> ld = propMan._IO_Manager.Select_Document_Property_Type_List(_session.Current_User_ID, checkLongBit, stypeInt, theCategory, inculdePropertyDetailTypes, parentTypeIdToFilterBy);

            // A null result from the IO layer is returned as an empty list, not as null.
            if (ld == null)
                return ret;

            foreach (var iDA in ld)
            {
                var propType = new PropType(iDA);
                // A null dataType keeps every row, and a set one keeps only exact matches.
                if (dataType == null || propType.Type_Data_Type == dataType)
                    ret.Add(propType);
            }

            return ret;
        }

        public List<RelationshipChain> GetRelationshipChains()
        {
            return this._tableWatcher._cacheRelational.GetRelationalChains();
        }

        public PropType GetPropTypeBySystemNameAndCategory(string categoryName, string typeName)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not in
            // EnumPropertyCategory. A numeric string such as "2" is accepted as the matching
            // value.
            PropType.EnumPropertyCategory theCategory = (PropType.EnumPropertyCategory) Enum.Parse(typeof (PropType.EnumPropertyCategory), categoryName);

            BLDocumentManager propMan = new BLDocumentManager(_session);
            return propMan.Read_Document_Property_Type_BySystemName_FromDb(typeName, PropType.Static_Type_Enum.ALL, theCategory);
        }

        public List<PropType> GetPropTypesByCategory(PropType.EnumPropertyCategory category)
        {
            BLDocumentManager propMan = new BLDocumentManager(_session);


            return propMan.Select_Document_Property_Type_List_FromDb(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, category, true, null, _session.User_Profile);
        }

        public PropType GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory category, string typeName)
        {
            BLDocumentManager propMan = new BLDocumentManager(_session);

            return propMan.Read_Document_Property_Type_BySystemName_FromDb(typeName, PropType.Static_Type_Enum.ALL, category);
        }

        public PropType GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory category, string typeName, PropType.Static_Type_Enum staticType)
        {
            BLDocumentManager propMan = new BLDocumentManager(_session);
            return propMan.Read_Document_Property_Type_BySystemName_FromDb(typeName, staticType, category);
        }

        public List<PropType> GetTypesByDataType(PropType.PropertyDataTypeEnum dataType)
        {
            return this.GetAllPropTypes().FindAll(val => val.Type_Data_Type == dataType);
        }

        public int? GetChainIdByTypeId(int propTypeId)
        {
            // Returns null when the id is not among the types the user can view, even if a chain
            // lists it. Otherwise it returns the id of the first chain that contains the type.
            PropType selectProp = this.GetAllPropTypes().Find(val => val.Type_ID == propTypeId);

            if(selectProp == null)
                return null;

            List<RelationshipChain> chains = GetRelationshipChains();

            foreach (RelationshipChain relationshipChain in chains)
            {
                if (relationshipChain.PropTypes.Exists(val => val.TypeId == propTypeId))
                    return relationshipChain.ChainId;
            }
            return null;
        }

        public List<PropType> GetRelationalTypes()
        {
            List<PropType> types = new List<PropType>();
            List<RelationshipChain> chains = GetRelationshipChains();

            foreach (RelationshipChain c in chains)
            {
                foreach (DocumentPropertyTypeRelationship theType in c.PropTypes)
                {
                    // Each GetPropTypeById call refetches the full type list. A type that sits in
                    // several chains is added once per chain, and ids that cannot be resolved are
                    // skipped.
                    PropType t = GetPropTypeById(theType.TypeId);
                    if(t == null)
                        continue;
                    types.Add(t);
                }
            }
            return types;
        }
      
        public List<PropType> GetRelationalPropTypesByChainId(int relationalChainId)
        {
            List<PropType> types = new List<PropType>();

            // Find returns null for a chain id that is not present, and reading PropTypes from
            // that null throws NullReferenceException.
            foreach (DocumentPropertyTypeRelationship theRelational in GetRelationshipChains().Find(val=> val.ChainId == relationalChainId).PropTypes)
            {
                PropType t = GetPropTypeById(theRelational.TypeId);
                if (t == null)
                    continue;
                types.Add(t);
            }
            return types;
        }

        public List<PropType> GetRelationalPropTypesInChainByPropTypeId(int propTypeId)
        {
            List<PropType> types = new List<PropType>();
            // Collects the types of every chain that contains propTypeId, the type itself
            // included. A type shared by two such chains appears twice in the result.
            foreach (RelationshipChain c in GetRelationshipChains())
            {
                if (!c.PropTypes.Exists(val => val.TypeId == propTypeId))
                    continue;

                foreach (DocumentPropertyTypeRelationship theRelational in c.PropTypes)
                {
                    PropType t = GetPropTypeById(theRelational.TypeId);
                    if (t == null)
                        continue;
                    types.Add(t);
                }
            }
            return types;
        }

        public bool IsPropTypeIdRelational(int propTypeId)
        {
            foreach (RelationshipChain c in GetRelationshipChains())
            {
                if (c.PropTypes.Exists(val => val.TypeId == propTypeId))
                    return true;
            }

            return false;
        }

        public List<PropValueAndType> FilterPropValuesByRelationalPropertyTypeId(int propTypeId, List<PropValueAndType> propValues)
        {
            List<PropType> typeIds = GetRelationalPropTypesInChainByPropTypeId(propTypeId);

            // Keeps only values whose Property_Type_ID belongs to a type in the same chains. When
            // propTypeId is in no chain, the list of types is empty and so is the result.
            return propValues.FindAll(val => typeIds.Exists(val2 => val.Property_Type_ID == val2.Type_ID));
           
        }

        public int GetSystemPropTypeId(PropType.EnumPropertyCategory category, string systemName)
        {

            PropType p = this.GetPropTypeBySystemNameAndCategory(category, systemName);

            // -1 means no type with this system name exists in the category, because real ids are
            // positive.
            if(p == null)
                return -1;

            return p.Type_ID;
            
        }

        public PropType GetPropType(string systemName, string displayName, PropType.PropertyDataTypeEnum dataType, PropType.EnumPropertyCategory propCategory,
                                    PropType.Static_Type_Enum isStatic, bool isCreatePropTypeIfDoesntExist)
        {
            string retMsg = string.Empty;
            BLDocumentManager propMan = new BLDocumentManager(_session);
            // Reads the type by system name, or inserts it with the given names, data type,
            // category and static flag. The manager's message in retMsg is not passed back to the
            // caller.
            PropType propReturned = propMan.ReadOrInsertDocumentPropertyType(systemName, displayName, null, dataType, null, null,
                                                                  isStatic, propCategory, null, TextCasingEnumList.NONE, out retMsg);

            return propReturned;
        }

        public PropType GetPropertyTypeFromText(string text, bool isCreateIfDoesntExist)
        {
            return this.GetPropertyTypeFromText(text, PropType.Static_Type_Enum.ALL, isCreateIfDoesntExist, false);
        }

        public PropType GetPropertyTypeFromText(string text, bool isCreateIfDoesntExist, bool isGetFromCache)
        {
        return this.GetPropertyTypeFromText(text, PropType.Static_Type_Enum.ALL, isCreateIfDoesntExist, isGetFromCache);
        }

        public PropType GetPropertyTypeFromText(string text, PropType.Static_Type_Enum staticType, bool isCreateIfDoesntExist, bool isGetFromCache)
        {
            BLDocumentManager propMan = new BLDocumentManager(_session);
            PropType.EnumPropertyCategory category = PropType.EnumPropertyCategory.UserDefined;
            // Parses text such as "[Document Info].[Author]" into category "Document Info" and
            // type "Author". A dot inside a name also splits it, and text with fewer than two
            // parts returns null.
            string[] spilt = text.Trim().Split(new string[]{"."}, StringSplitOptions.None);

            if (spilt.Length < 2)
                return null;

            string categoryName = spilt[0].Replace("[", "").Replace("]", "").Trim();
            string typeName = spilt[1].Replace("[", "").Replace("]", "").Trim();

            // Exactly three parts with a non-blank third, as in "[User Defined].[Address].[City]",
            // select "City" as a SubProperty and ignore the first part. With four or more parts,
            // only the first two are used.
            if (spilt.Length == 3 && !string.IsNullOrWhiteSpace(spilt[2].Replace("[", "").Replace("]", "").Trim()))
            {
                typeName = spilt[2].Replace("[", "").Replace("]", "").Trim();
                category = PropType.EnumPropertyCategory.SubProperty;
            }
            else
            {
                // The names must match exactly, including case. A name not listed keeps the
                // UserDefined default set above.
                switch (categoryName)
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


            PropType prop = null;

            // When true, the lookup goes through GetPropTypeBySystemNameAndCategory, which always
            // searches all static types. When false, it calls the manager's cache read, which
            // honours staticType.
            if (isGetFromCache)
                prop = GetPropTypeBySystemNameAndCategory(category, typeName);
            else
                prop = propMan.Read_Document_Property_Type_BySystemName_FromCache(typeName,  staticType, category);
            
        
            // A missing type is created only when the caller asks for it, as a TEXT type whose
            // display name equals its system name.
            if (prop == null)
                if (isCreateIfDoesntExist)
                    prop = GetPropType(typeName, typeName, PropType.PropertyDataTypeEnum.TEXT, category, staticType, true);
            return prop;
        }

        public void FillMissingIdsForPropTypes(List<PropValueAndType> containedValues)
        {
             // The type list is fetched once and reused for every value instead of being refetched
             // per value.
             List<PropType> types = GetAllPropTypes();

             foreach (PropValueAndType containedValue in containedValues)
             {
                 // Only values outside the UserDefined category that have no id yet (zero or less)
                 // are filled. The match is on system name and category, and values with no match
                 // keep their old id.
                 if(containedValue.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined) 
                     continue;

                 if (containedValue.Property_Type_ID > 0)
                     continue;

                 PropType p =
                     types.Find(
                         val =>
                         val.Type_System_Name == containedValue.Property_Type_System_Name && val.Type_Category == containedValue.Property_Type_Category);
                 if(p == null)
                     continue;

                 containedValue.Property_Type_ID = p.Type_ID;
             }
        }

        public List<PropType> GetLockedPropTypes()
        {
            BLDocumentManager propMan = new BLDocumentManager(_session);
            // Asks for types carrying the Locked access bit across all static types. Unlike
            // GetAllPropTypes, no user profile is passed.
            List<PropType> lockedPropTypes = propMan.SelectPropTypesFromCache(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Locked, PropType.Static_Type_Enum.ALL, null, null, null, false, null);

            return lockedPropTypes;
        }

        public SystemInfo.SystemInfo GetSystemInformationByKey(EnumSystemInformationKey informationKey)
        {
            BLSystemInformationManager info = new BLSystemInformationManager(_session);
            return info.Read_System_Information_ByKey_FromDb(informationKey);
        }

        /// <summary>
        /// The default is passed to the manager, and the shown code does not turn it into a value
        /// itself.
        /// </summary>
        public string GetSystemInformationByKey(EnumSystemInformationKey informationKey, string defaultVAlue)
        {
            BLSystemInformationManager info = new BLSystemInformationManager(_session);
            return info.Read_System_Information_ByKey_FromDb(informationKey, defaultVAlue);
        }

        public PropType GetPropTypeById(short id)
        {
            // Searches the types the user can view first. Only when that fails is the type read by
            // id from the database, so an id outside the viewable set can still resolve, or yield
            // null if it does not exist.
            PropType type = GetAllPropTypes().Find(val => val.Type_ID == id);

            if (type == null)
            {
                BLDocumentManager propMan = new BLDocumentManager(_session);
                type = propMan.Read_Document_Property_Type_ByID_FromDb(id);
            }

            return type;
        }
    }


    /// <summary>
    /// Groups the property-type relationships of one chain under a chain id and a relationship id.
    /// The list is kept exactly as passed in, and the relational helpers above search it by TypeId.
    /// </summary>
    public class RelationshipChain
    {
        public RelationshipChain(int chainId, int relationshipId, List<DocumentPropertyTypeRelationship> propTypes)
        {
            ChainId = chainId;
            RelationshipId = relationshipId;
            PropTypes = propTypes;
        }

        public List<DocumentPropertyTypeRelationship> PropTypes { get; set; }
        public int RelationshipId { get; set; }
        public int ChainId { get; set; }
    }
}
