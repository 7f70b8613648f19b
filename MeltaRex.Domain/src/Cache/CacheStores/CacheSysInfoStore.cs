/*
 * Caches the system information list returned by the system information manager. ClearCache
 * empties it in place and needs a prior LoadCache, since the list starts null. AddQuery appends a
 * semicolon-terminated SELECT of Information_Value from the system information table.
 */
using System.Collections.Generic;
using System.Text;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Domain.Cache.CacheStores
{
    class CacheSysInfoStore : ISqlCacheStore
    {
        private readonly SessionBase session;
        internal List<SystemInfo.SystemInfo> _sysInfos;

        public CacheSysInfoStore(SessionBase session)
        {
            this.session = session;
        }

        public void ClearCache()
        {
            _sysInfos.Clear();
        }

        public void LoadCache()
        {
            var bl = new BLSystemInformationManager(session);
            // Replaces the whole list; if the call throws, the previous list remains.
            _sysInfos = bl.Select_System_Information_List_FromDb();
        }

        public void AddQuery(System.Text.StringBuilder builder)
        {
            builder.AppendLine("SELECT ");
            builder.AppendLine("[Information_Value] ");
            builder.AppendLine("FROM ");
            builder.AppendLine("[Operation].[System_Information]; ");
        }
    }
}
