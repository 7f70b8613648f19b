using System;
using System.Transactions;
using System.Web;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
    /// <summary>
    /// Service class provides modification capabilites to the CacheUpdateTypeEnum table.
    /// </summary>
    [CLSCompliant(true)]
    public class CacheUpdateTypeEnumService : CacheUpdateTypeEnumServiceBase
    {
        /// <summary>
        /// Takes no arguments and chains to the parameterless base constructor, which is the only
        /// one the shown base declares.
        /// </summary>
        public CacheUpdateTypeEnumService() : base() {}
    }  //End class


} // end namespace
