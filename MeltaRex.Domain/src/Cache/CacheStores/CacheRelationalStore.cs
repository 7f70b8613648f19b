/*
 * Caches property-type relationship chains. It reads every chain row. For each chain, it keeps the
 * relationship rows whose ChainId matches. It builds a RelationshipChain from the chain id, the
 * first matching row's id and the rows. Chains with no rows are left out.
 */
using System.Collections.Generic;
using System.Linq;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Context;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Cache.CacheStores
{
    class CacheRelationalStore : ISqlCacheStore
    {
        private readonly SessionBase _session;
        /// <summary>
        /// Starts as an empty ZendaRexList, so ClearCache works before a load; LoadCache replaces
        /// it with a plain List.
        /// </summary>
        internal List<RelationshipChain> _relationaChains = new ZendaRexList<RelationshipChain>();

        public CacheRelationalStore(SessionBase session)
        {
        
            _session = session;
        }

     
        public void LoadCache()
        {
            _relationaChains = GetRelationalChains();
        }

      
        internal List<RelationshipChain> GetRelationalChains()
        {
            var chains = GetChains_FromDb();
            var liRelationshipChain = new List<RelationshipChain>();

            foreach (var chain in chains)
            {
                var li = LoadPropertyTypesForChainId_FromDb(chain.Id);
                // Skipping empty chains also keeps li[0] from being read on an empty list.
                if (li.Count == 0)
                    continue;

                // The second argument is the Id of the first matching row in provider order; e.g.
                // rows with Ids 7 and 9 for chain 3 give RelationshipChain(3, 7, rows).
                liRelationshipChain.Add(new RelationshipChain(chain.Id, li[0].Id, li));
            }

            return liRelationshipChain;
        }

        public void AddQuery(System.Text.StringBuilder builder)
        {
            builder.AppendLine("SELECT ");
            builder.AppendLine("[Id] ");
            builder.AppendLine("FROM ");
            builder.AppendLine("[Document].[Document_Property_Type_Relationship_Chain]; ");
        }

        public void ClearCache()
        {
            _relationaChains.Clear();
        }

        private List<DocumentPropertyTypeRelationship> LoadPropertyTypesForChainId_FromDb(int chainId)
        {
            // Each call reads the whole relationship table and filters it in memory by chain id.
            var li = _session.DbConnSettings.GetNetTiersProvider().DocumentPropertyTypeRelationshipProvider.GetAll();

            return li.FindAll(val => val.ChainId == chainId).ToList();
        }

        private List<DocumentPropertyTypeRelationshipChain> GetChains_FromDb()
        {
            return _session.DbConnSettings.GetNetTiersProvider().DocumentPropertyTypeRelationshipChainProvider.GetAll().ToList();
        }
    }
}
