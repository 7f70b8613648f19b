namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using Microsoft.Practices.EnterpriseLibrary.Caching;

	#endregion
	
	/// <summary>
	/// Represents the caching settings of an entity.
	/// </summary>
	internal interface IEntityCacheItem
	{
		///<summary>
		/// Gets or sets how long the entity stays in the cache.
		///</summary>
		TimeSpan EntityCacheDuration
		{
			// The interface is internal, so these settings are visible only inside this assembly.
			get;
			set;
		}	
		
		///<summary>
		/// Gets or sets the priority of the cached entity.
		///</summary>
		CacheItemPriority EntityCacheItemPriority
		{
			get;
			set;
		}	
		
		///<summary>
		/// Gets or sets the expiration of the cached entity.
		///</summary>
		ICacheItemExpiration EntityCacheItemExpiration
		{
			get;
			set;
		}	
		
		///<summary>
		/// Gets or sets the action run when the cached entity is removed.
		///</summary>
		ICacheItemRefreshAction EntityCacheItemRefreshAction
		{
			// Enterprise Library runs the refresh action when the item leaves the cache, whatever
			// the reason.
			get;
			set;
		}
	}
}
