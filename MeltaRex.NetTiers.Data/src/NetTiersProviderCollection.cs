using System;
using System.Configuration.Provider;

namespace MeltaRex.NetTiers.Data.Bases
{
	///	<summary>
	///	A collection of <see cref="NetTiersProvider"/> objects.
	///	</summary>
	public class NetTiersProviderCollection : ProviderCollection
	{
		/// <summary>
		/// Gets an instance of a particular <see cref="NetTiersProvider"/> using the provider name key.
		/// </summary>
		public new NetTiersProvider this[string name]
		{
			// An unknown name gives null from the base lookup, and the cast passes null through,
			// so callers must check for it.
			get {  return (NetTiersProvider) base[name]; }
		}
	
		/// <summary>
		/// Adds the specified provider to the collection.
		/// </summary>
		/// <param name="provider">The provider.</param>
		public void Add(NetTiersProvider provider)
		{
			// The null check runs before the base call, so the exception names this parameter.
			if(provider == null) throw new ArgumentNullException("provider");
			
			// The base collection rejects a duplicate provider name, and it rejects any add once
			// it has been made read-only.
			base.Add(provider);
		}
	}
}
