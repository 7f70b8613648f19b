/*
 * Caches, for each value of the property-type access mask enum, the property type list the
 * document manager returns for that mask. LoadCache builds a complete new dictionary under a lock
 * and only then swaps it in. AddQuery appends a SELECT over the property type table to a caller's
 * builder. ClearCache empties the current dictionary in place.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Domain.Cache.CacheStores
{
    class CachePropTypeStore : ISqlCacheStore
    {
        private SessionBase session;
        /// <summary>
        /// Serialises concurrent LoadCache calls; only LoadCache takes it.
        /// </summary>
        private object _lock = new object();
     

        /// <summary>
        /// Starts as an empty dictionary, so ClearCache works before any load.
        /// </summary>
        internal Dictionary < SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType , List < PropType > > _propTypesBySecurity = new Dictionary<SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType, List<PropType>>();

        public CachePropTypeStore(SessionBase session)
        {
            this.session = session;
        }

        internal Dictionary<SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType, List<PropType>> PropTypesBySecurity
        {
            get { return _propTypesBySecurity; }
            set { _propTypesBySecurity = value; }
        }

        public void LoadCache()
        {
            lock (_lock)
            {
                var bl = new BLDocumentManager(session);
                var b = new Dictionary<SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType, List<PropType>>();
                // One database query runs for each defined member of the enum; each member becomes
                // one dictionary key.
                foreach (SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType o in Enum.GetValues(typeof(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType)))
                    b.Add(o, bl.Select_Document_Property_Type_List_FromDb(o, PropType.Static_Type_Enum.ALL, null, null, null, true, null, null));
                // Assigned only after every query succeeds; if one throws, the previous dictionary
                // stays in place.
                _propTypesBySecurity = b;
            }
        }

        public void AddQuery(System.Text.StringBuilder builder)
        {
            builder.AppendLine("SELECT ");
            builder.AppendLine("[Property_Type_Data_Type] ");
            builder.AppendLine(",[Property_Type_Display_Name] ");
            builder.AppendLine(",[Property_Type_Ordering] ");
            builder.AppendLine(",[TextColour] ");
            builder.AppendLine(",[TextCasingEnumId] ");
            // The statement ends with a semicolon so further statements can follow in the same
            // builder.
            builder.AppendLine("FROM [Document].[Document_Property_Type] DPT; ");
        }

        public void ClearCache()
        {
            _propTypesBySecurity.Clear();
        }
    }
}
