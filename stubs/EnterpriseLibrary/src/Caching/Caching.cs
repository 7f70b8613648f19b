// Stand-in for Microsoft Enterprise Library's Caching block: only the types that the project names
// (the settings of 012's IEntityCacheItem). Nothing here caches; nothing in the project calls into them.
namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
	/// <summary>How readily an item leaves the cache when it is scavenged.</summary>
	public enum CacheItemPriority
	{
		None,
		Low,
		Normal,
		High
	}

	/// <summary>When a cached item expires.</summary>
	public interface ICacheItemExpiration
	{
	}

	/// <summary>What refreshes a cached item once it has left the cache.</summary>
	public interface ICacheItemRefreshAction
	{
	}
}
