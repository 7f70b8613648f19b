/*
 * Cache store holding the active user groups read through the user manager. LoadCache replaces the
 * list with a fresh query result. ClearCache empties the list in place, so it needs a prior
 * LoadCache because the list starts null.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;

namespace MeltaRex.Domain.Cache.CacheStores
{
    class CacheGroupStore : ISqlCacheStore
    {
        internal List<UserGroup.Entities.UserGroup> _groups;
        private SessionBase session;

        public CacheGroupStore(SessionBase session)
        {
            this.session = session;
        }

        public void ClearCache()
        {
            _groups.Clear();
        }

        public void LoadCache()
        {
            _groups = GetGroups();
        }

        /// <summary>
        /// Queries on every call and neither reads nor writes _groups.
        /// </summary>
        internal List<UserGroup.Entities.UserGroup> GetGroups()
        {
            var bl = new BLUserManager(session);
            return bl.Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE); 
        }
    }
}
