/*
 * Caches two lists: all active users, and the active groups the current user belongs to. Each
 * group comes with its list of active members. LoadCache fills the users first, then the groups,
 * each through its own user manager. ClearCache empties both and needs a prior load because both
 * start null. AddQuery appends a user-to-group-record join.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;

namespace MeltaRex.Domain.Cache.CacheStores
{
    class CacheUserInfoStore : ISqlCacheStore
    {
        private readonly SessionBase _session;
        internal List<UserInfo.UserInfo> _userInfos;
        internal List<UserGroup.Entities.UserGroup> _usersMemberGroups;

        public CacheUserInfoStore(SessionBase session)
        {
            _session = session;
        }

        public void LoadCache()
        {
            _userInfos = GetUserInfos();
            _usersMemberGroups = GetUsersMemberGroups();
        }

        internal List<UserGroup.Entities.UserGroup> GetUsersMemberGroups()
        {
            //retrieve all user member groups 
            var bl = new BLUserManager(_session);
            // Only groups marked active that contain the session's current user are returned.
            var liUserMemberGroups = bl.Select_User_Group_List_ByUserID(_session.Current_User_ID, UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);
            // Issues one further member read per group, keeping only active users in each group's
            // member list.
            foreach (var item in liUserMemberGroups)
                item.Read_User_Info_List(bl, MeltaRex.Domain.UserInfo.UserInfo.IsActive_Enum.ACTIVE);

            return liUserMemberGroups;
        }


        internal List<UserInfo.UserInfo> GetUserInfos()
        {

            var bl = new BLUserManager(_session);
            var liUserInfo = bl.Select_User_Info_List(UserInfo.UserInfo.IsActive_Enum.ACTIVE);

            return liUserInfo;
        }

        /// <summary>
        /// Throws on null lists if LoadCache has not run yet.
        /// </summary>
        public void ClearCache()
        {
            _userInfos.Clear();
            _usersMemberGroups.Clear();
        }

        public void AddQuery(System.Text.StringBuilder builder)
        {
            builder.AppendLine("SELECT ");
            builder.AppendLine("[Display_Name] ");
            builder.AppendLine(",[User_Active] ");
            builder.AppendLine(",[EmailAddress] ");
            builder.AppendLine(",[ActiveDirectoryLogonName] ");

            builder.AppendLine(",[Group_ID] ");

            builder.AppendLine("FROM ");
            builder.AppendLine("[Operation].[User_Info] UI ");

            // Being an inner join, users with no group-record rows are left out, and a user in
            // three groups yields three rows.
            builder.AppendLine("INNER JOIN ");
            builder.AppendLine("[Operation].[User_Group_Record] UGR ");
            builder.AppendLine("ON ");
            builder.AppendLine("UI.[User_ID] = UGR.[User_ID]; ");
        }
    }
}
