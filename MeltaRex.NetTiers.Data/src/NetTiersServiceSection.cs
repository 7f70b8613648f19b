using System.Configuration;

namespace MeltaRex.NetTiers.Data.Bases
{
	///	<summary>
	///	Configuration section handler for nettiers.
	///	</summary>
	public class NetTiersServiceSection : ConfigurationSection
	{
		#region ConfigurationProperties
		///	<summary>
		/// Gets the providers available.
		///	</summary>
		[ConfigurationProperty("providers")]
		public ProviderSettingsCollection Providers
		{
			// The indexer key must match the ConfigurationProperty name exactly, or the element is
			// not found.
			get { return (ProviderSettingsCollection)base["providers"]; }
		}

		///	<summary>
		/// Gets or sets the default provider to use.
		///	</summary>
		[StringValidator(MinLength=1)]
		[ConfigurationProperty("defaultProvider", DefaultValue="SqlNetTiersProvider", IsRequired=false)]
		public string DefaultProvider
		{
			// When the attribute is absent, this returns "SqlNetTiersProvider". That default also
			// has to pass the MinLength=1 validator.
			get { return (string)base["defaultProvider"]; }
			// An empty string fails the MinLength=1 validator.
			set { base["defaultProvider"]= value; }
		}
		#endregion
	}
}
