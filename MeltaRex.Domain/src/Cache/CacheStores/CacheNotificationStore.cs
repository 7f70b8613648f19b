/*
 * Caches two notification lists for the session's current user: the ones sent to them and the ones
 * sent by them. LoadCache reloads both through the session's provider, received first, then raises
 * CacheChanged. ClearCache empties both lists in place, so it needs a prior LoadCache because both
 * start null.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Cache.CacheStores
{
    public class CacheNotificationStore : ISqlCacheStore
    {
        /// <summary>
        /// Raised only at the end of LoadCache, after both lists are replaced, with the store as
        /// sender and null event args.
        /// </summary>
        public event EventHandler CacheChanged;
        private readonly SessionBase _session;
        internal TList<Notification> _notificationsSentToMe;
        internal TList<Notification> _notificationsSentByMe;

        public CacheNotificationStore(SessionBase session)
        {
            _session = session;
        }

        public void ClearCache()
        {
            _notificationsSentToMe.Clear();
            _notificationsSentByMe.Clear();
        }

        public void LoadCache()
        {
            LoadSentToUser();
            LoadSentByUser();
            // If either load throws, the event is not raised and the list loaded before it keeps
            // its new value.
            CacheChanged?.Invoke(this, null);
        }

        private void LoadSentByUser()
        {
            var provider = _session.GetNetTiersProvider();
            _notificationsSentByMe = provider.NotificationProvider.GetBySentByUserId(_session.Current_User_ID);
        }

        private void LoadSentToUser()
        {
            var provider = _session.GetNetTiersProvider();
            _notificationsSentToMe = provider.NotificationProvider.GetBySentToUserId(_session.Current_User_ID);
        }
    }
}
