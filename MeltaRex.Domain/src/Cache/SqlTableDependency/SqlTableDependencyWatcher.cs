/*
 * Owns one CacheUpdateDependency and seven cache stores kept in a fixed list. Start begins the
 * table watcher and then loads every store in list order. Stop and Dispose stop the watcher.
 * ClearCache empties each store. The stores are also exposed through internal fields so other code
 * can reach a particular store.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Cache.CacheStores;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Cache.SqlTableDependency
{
    class SqlTableDependencyWatcher : IDisposable
    {
        private readonly CacheUpdateDependency _cacheUpdate;
        private readonly SessionBase _session;

        /// <summary>
        /// Order is group, property type, relational, system info, user info, workflow,
        /// notification; LoadCaches and ClearCache follow it.
        /// </summary>
        private readonly List<ISqlCacheStore> _caches;
        internal CacheGroupStore _cacheGroup;
        internal CachePropTypeStore _cachePropTypeAndSecurity;
        internal CacheRelationalStore _cacheRelational;
        internal CacheSysInfoStore _cacheSysInfo;
        internal CacheUserInfoStore _cacheUserAndMemberGroups;
        internal CacheWorkflowStore _cacheWorkflow;
        internal CacheNotificationStore _cacheNotifcation;


        public SqlTableDependencyWatcher(SessionBase session)
        {
            _cacheUpdate = new CacheUpdateDependency(session);
            _session = session;

            _caches = new List<ISqlCacheStore>();

            _cacheGroup = new CacheGroupStore(session);
            _caches.Add(_cacheGroup);

            _cachePropTypeAndSecurity = new CachePropTypeStore(session);
            _caches.Add(_cachePropTypeAndSecurity);

            _cacheRelational = new CacheRelationalStore(session);
            _caches.Add(_cacheRelational);

            _cacheSysInfo = new CacheSysInfoStore(session);
            _caches.Add(_cacheSysInfo);

            _cacheUserAndMemberGroups = new CacheUserInfoStore(session);
            _caches.Add(_cacheUserAndMemberGroups);

            _cacheWorkflow = new CacheWorkflowStore(session);
            _caches.Add(_cacheWorkflow);

            _cacheNotifcation = new CacheNotificationStore(session);
            _caches.Add(_cacheNotifcation);
        }

        internal void Start()
        {
            // The watcher starts before the load, so updates made while the stores load are still
            // reported to the change handler.
            _cacheUpdate.StartWatcher();
            LoadCaches();
        }

        internal void LoadCaches()
        {
            // A store that throws stops the ForEach, leaving the stores after it unloaded.
            _caches.ForEach(val => val.LoadCache());
        }

        internal void Stop()
        {
            _cacheUpdate.StopWatcher();
        }

      


        public void ClearCache()
        {
            // Needs LoadCaches first: five of the stores keep null lists until they are loaded.
            _caches.ForEach(val=> val.ClearCache());
        }

        

        #region IDisposable Support

    
        /// <summary>
        /// Dispose only stops the watcher; store contents are left as they are.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }

        #endregion
    }
}
