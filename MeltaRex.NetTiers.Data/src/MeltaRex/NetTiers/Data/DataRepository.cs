using System;
using System.Web;
using System.Web.Configuration;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;
using System.Collections.Generic;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// The main entry point for the NetTiers application.
	/// Exposes methods used to get the various underlying DataAccess methods
	/// </summary>
	[CLSCompliant(true)]
	public sealed class DataRepository
	{
		#region Variable Declarations
		
		/// <summary>
		/// The backing data store for the singleton property.
		/// </summary>
		private static volatile NetTiersProvider _provider = null;
		
		/// <summary>
		/// The backing data store for the multipleton property.
		/// </summary>
		private static volatile NetTiersProviderCollection _providers = null;

		/// <summary>
		/// The multipleton collection of NetTiers Connection Providers
		/// </summary>
		private static Dictionary<string, ConnectionProvider> _connections;
		
		/// <summary>
		/// The backing store for the configuration data.
		/// </summary>
		private static volatile NetTiersServiceSection _section = null;
		
		/// <summary>
		/// The sync root.
		/// </summary>
		private static object SyncRoot = new object();
		#endregion
		
		#region Constructor
		/// <summary>
		/// Private constructor so no accidental instantiation can occur
		/// </summary>
		private DataRepository(){}


		#endregion
		
		#region Static LoadProvider Methods
		/// <summary>
		/// Load the provider with a given NetTiersProvider.
		/// </summary>
		/// <param name="provider">A given NetTiersProvider</param>
		public static void LoadProvider(NetTiersProvider provider) 
		{
		    LoadProvider(provider, false);
		}

		/// <summary>
		/// Load the provider with a given NetTiersProvider.
		/// </summary>
		/// <param name="provider">A given NetTiersProvider</param>
		/// <param name="setAsDefault">set the provider as the default provider to use for static methods</param>
        public static void LoadProvider(NetTiersProvider provider, bool setAsDefault)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");

			// If there have been no providers loaded
			if (_providers == null) 
			{
			    // Double-checked creation of the collection. The outer test avoids taking the lock
			    // on every call, and the inner test stops a second thread that was waiting on the
			    // lock from replacing a collection another thread has already filled.
			    lock (SyncRoot)
			    {
			        if (_providers == null)
						_providers = new NetTiersProviderCollection();
			    }
			}

            // A provider whose name is already registered is not added again. It can still become
            // the default below, even though the collection keeps the earlier instance under that
            // name.
            if (_providers[provider.Name] == null)
            {
                // Adds run under the collection's own lock, yet the null check above runs outside
                // it. Two threads loading providers with the same name can both pass the check,
                // and the collection may then reject the second add.
                lock (_providers.SyncRoot)
                {
					_providers.Add(provider);
                }
            }

            // The first provider ever loaded becomes the default, whatever setAsDefault says.
            // Later loads replace the default only when setAsDefault is true.
            if (_provider == null || setAsDefault)
            {
                lock (SyncRoot)
                {
   					// This check is repeated inside the lock. Without it, a thread that waited on
   					// the lock could overwrite a default that another thread set first.
   					if (_provider == null || setAsDefault)
						_provider = provider;
                }
            }
   		}

		/// <summary>
		/// Builds every provider listed in the configuration section, once per AppDomain, and
		/// points the default at the one named as DefaultProvider. This only runs while no default
		/// exists. After LoadProvider has set a default, the configured providers are never
		/// instantiated, and _providers holds only what LoadProvider added.
		/// </summary>
		private static void LoadProviders()
		{
			// Avoid claiming lock if providers are already loaded
			if (_provider == null) 
			{	
				lock (SyncRoot)
				{
			        // Do this again to make sure _provider is still null
			        if (_provider == null) 
			        {
						// Load registered providers and point _provider to the default provider
						_providers = new NetTiersProviderCollection();
                        // The collection must be filled before the default is looked up by name.
                        // An unknown DefaultProvider name yields null here, and that null is
                        // turned into the exception below.
                        ProvidersHelper.InstantiateProviders(NetTiersSection.Providers, _providers, typeof(NetTiersProvider));
						_provider = _providers[NetTiersSection.DefaultProvider];
                        
						// This fails fast, so every static provider property can dereference
						// _provider without checking it for null.
						if (_provider == null) 
						{
							throw new ProviderException("Unable to load default NetTiersProvider");
						}
			        }
				}
			}
		}
		
		#endregion


		/// <summary>
		/// Gets the current provider.
		/// </summary>
		/// <value>The provider.</value>
		public static NetTiersProvider Provider
		{
			// Each access goes through LoadProviders. The first caller therefore pays the cost of
			// reading the configuration, and if the default provider cannot be built, the
			// exception is raised here.
			get 
			{
				LoadProviders();
				return _provider;
			}
		}

		/// <summary>
		/// Gets the current provider collection.
		/// </summary>
		/// <value>The provider.</value>
		public static NetTiersProviderCollection Providers
		{
			get 
			{
				LoadProviders();
				return _providers;
			}
		}

		/// <summary>
		/// Proxy method for the default provider's CreateTransaction method
		/// </summary>
		/// <returns>An ITransactionManager for managing the new transaction</returns>
		public TransactionManager CreateTransaction()
		{
			// This is an instance method on a class whose constructor is private, and it does not
			// call LoadProviders. It reads _provider directly, so the default must already have
			// been loaded through some other member.
			return _provider.CreateTransaction();
		}

		#region NetTiersSection
		/// <summary>
		/// Gets the NetTiersSection that defines the NetTiers settings
		/// </summary>
		public static NetTiersServiceSection NetTiersSection
		{
			get
			{
	            // The configuration is read again on every access, and the static field is
	            // overwritten each time. Nothing is cached between calls. The section named
	            // "netTiersService" is preferred, and the namespace-named section is only a
	            // fallback.
	            _section = WebConfigurationManager.GetSection("netTiersService") as NetTiersServiceSection;
				
				if (_section == null)
				{
					_section = WebConfigurationManager.GetSection("MeltaRex.NetTiers.Data") as NetTiersServiceSection;
				}
				
				if (_section == null)
				{
					// Neither section name resolved to a NetTiersServiceSection. Everything that
					// depends on the configuration stops here.
					throw new ProviderException("Unable to load NetTiersServiceSection");
				}

				return _section;
			}
		}
		#endregion

		#region ConnectionStrings
		/// <summary>
		/// Gets the ConnectionStrings from the config file
		/// </summary>
		public static ConnectionStringSettingsCollection ConnectionStrings
		{
			get
			{
				return WebConfigurationManager.ConnectionStrings;
			}
		}

		/// <summary>
		/// Gets the connection providers collection.
		/// </summary>
		/// <value>The connection providers.</value>
		public static Dictionary<string, ConnectionProvider> Connections
		{
			get
			{
				// If there have been no providers loaded
				if (_connections == null) 
				{
					// Double-checked creation of the dictionary. Once it exists, reads happen
					// without a lock, while AddConnection mutates it under SyncRoot.
					lock (SyncRoot)
					{
						if (_connections == null)
						{
							_connections = new Dictionary<string, ConnectionProvider>();
							// The dictionary is seeded with every connection string the
							// configuration exposes, keyed by name. Each entry only stores the
							// name and connection string. No provider is built until that entry's
							// Provider or Providers property is read.
							foreach (ConnectionStringSettings entry in ConnectionStrings)
							{
								// Dictionary.Add throws on a duplicate key. If two configured
								// entries share a name, the dictionary is never assigned, and the
								// same exception is thrown again on the next access.
								_connections.Add(entry.Name, new ConnectionProvider(entry.Name, entry.ConnectionString));
							}
						}
					}
				}

				return _connections;
			}
		}

		
		/// <summary>
		/// Adds a dynamic connection string with the connectionStringName at runtime .
		/// </summary>
		/// <remarks>Use this to create a custom connectionString instead of setting in the config file.</remarks>
		/// <param name="connectionStringName">Name of the key</param>
		/// <param name="connectionString">Connection string</param>
		public static void AddConnection(string connectionStringName, string connectionString)
		{
			// Remove followed by Add works as an upsert: an existing name is replaced, not
			// rejected. Holding SyncRoot keeps the two steps together against other callers of
			// this method. A null connectionStringName makes Dictionary throw.
			lock (SyncRoot)
			{
				// Reading Connections here may take SyncRoot again from inside this lock. Monitor
				// locks are re-entrant on the same thread, so this does not deadlock.
				Connections.Remove(connectionStringName);
				// The replacement starts with no providers built, so the new connection string
				// takes effect on its first use. A ConnectionProvider fetched earlier by a caller
				// keeps whatever providers it had already built.
				ConnectionProvider connProvider = new ConnectionProvider(connectionStringName, connectionString);
				Connections.Add(connectionStringName, connProvider);
			}
		}
		
		#endregion

		#region ConnectionProvider Class
		/// <summary>
		/// Holds connection information for custom connection strings
		/// </summary>
        public sealed class ConnectionProvider
        {
            /// <summary>
            /// This shadows the outer static _provider. Inside this class, the name refers to the
            /// providers built for this connection only.
            /// </summary>
            private NetTiersProvider _provider;
            private NetTiersProviderCollection _providers;
            private string _connectionStringName;
            private string _connectionString;

            /// <summary>
        	/// Initialize the connection provider
        	/// </summary>
        	/// <param name="connectionStringName"></param>
            /// <param name="connectionString"></param>
			public ConnectionProvider(string connectionStringName, string connectionString)
            {
				_connectionString = connectionString;
				_connectionStringName = connectionStringName;
            }

            #region Provider Properties
            /// <summary>
            /// Gets the provider.
            /// </summary>
            /// <value>The provider.</value>
        	public NetTiersProvider Provider
        	{
        		get
        		{
					// Builds this connection's providers on first access. A missing default name
					// here returns null rather than throwing.
					LoadProviders();
            		return _provider;
        		}
        	}

            /// <summary>
            /// Gets the providers.
            /// </summary>
            /// <value>The providers.</value>
            public NetTiersProviderCollection Providers
            {
                get
                {
                    LoadProviders();
                    return _providers;
                }
            }

            /// <summary>
            /// The global providers are loaded first, so a broken configuration fails with the
            /// usual exception before any per-connection work begins.
            /// </summary>
            private void LoadProviders()
            {
				DataRepository.LoadProviders();

				// If there have been no providers loaded with a connection string name
				if (_providers == null)
				{
				    // This uses the repository's SyncRoot instead of a per-instance lock. The
				    // provider settings edited below are shared configuration objects, so building
				    // for two connections at once must not interleave.
				    lock (DataRepository.SyncRoot)
				    {
				        if (_providers == null)
				        {
							// The connection-string parameters of each provider entry are
							// rewritten in place, and then every provider is instantiated from
							// those entries. The edits are not undone afterwards. The shared
							// section is left pointing at whichever connection was built last, but
							// only if the section object that GetSection returns is the same
							// instance on each call.
							for (int i = 0; i < DataRepository.NetTiersSection.Providers.Count; i++)
							{
								// The indexer adds the key if it is missing and replaces it if
								// present, so every provider entry ends up naming this connection.
								DataRepository.NetTiersSection.Providers[i].Parameters["connectionStringName"] = _connectionStringName;

					            // A connectionString left over from an earlier connection would
					            // otherwise still be read alongside the new name, so it is cleared
					            // first.
					            DataRepository.NetTiersSection.Providers[i].Parameters.Remove("connectionString"); // Force use of connectionStringName
					            // A literal connection string is set only when one was supplied.
					            // When the string is null or empty, the providers have to resolve
					            // the connection through connectionStringName alone.
					            if (! String.IsNullOrEmpty(_connectionString))
					            {
									DataRepository.NetTiersSection.Providers[i].Parameters["connectionString"] = _connectionString;
								}
							}

							_providers = new NetTiersProviderCollection();
                            // Instantiation reads the parameters edited above. That means the
                            // rewrite has to finish before this call.
                            ProvidersHelper.InstantiateProviders(DataRepository.NetTiersSection.Providers, _providers, typeof(NetTiersProvider));
							// Unlike the static LoadProviders, nothing checks for null here. If
							// DefaultProvider names no built provider, Provider returns null, and
							// callers fail later when they use it.
							_provider = _providers[DataRepository.NetTiersSection.DefaultProvider];
				        }
				    }
				}
            }
            #endregion 
        }
		#endregion

		#region Provider Properties

	
		/// <summary>
		/// 	Gets the WorkflowActionTypeEnumProvider.
		/// </summary>
		/// <value>The WorkflowActionTypeEnumProvider.</value>
		public static WorkflowActionTypeEnumProviderBase WorkflowActionTypeEnumProvider
		{
            // Every static provider property below follows this shape. It ensures the default is
            // loaded, then delegates to the default provider, so the answer always comes from the
            // current default. It is never resolved through a named connection.
            get 
            {
				LoadProviders();
                // LoadProviders either leaves _provider set or throws, so this dereference cannot
                // meet a null default. The member itself may still be null if the provider does
                // not supply it.
                return _provider.WorkflowActionTypeEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the SystemInformationProvider.
		/// </summary>
		/// <value>The SystemInformationProvider.</value>
		public static SystemInformationProviderBase SystemInformationProvider
		{
            get 
            {
				LoadProviders();
                return _provider.SystemInformationProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeRelationshipGroupProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeRelationshipGroupProvider.</value>
		public static DocumentPropertyTypeRelationshipGroupProviderBase DocumentPropertyTypeRelationshipGroupProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeRelationshipGroupProvider; 
            }
		}
		/// <summary>
		/// 	Gets the BulkEmailTemplateProvider.
		/// </summary>
		/// <value>The BulkEmailTemplateProvider.</value>
		public static BulkEmailTemplateProviderBase BulkEmailTemplateProvider
		{
            get 
            {
				LoadProviders();
                return _provider.BulkEmailTemplateProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowProvider.
		/// </summary>
		/// <value>The WorkflowProvider.</value>
		public static WorkflowProviderBase WorkflowProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DbVersionProvider.
		/// </summary>
		/// <value>The DbVersionProvider.</value>
		public static DbVersionProviderBase DbVersionProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DbVersionProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeCategoryProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeCategoryProvider.</value>
		public static DocumentPropertyTypeCategoryProviderBase DocumentPropertyTypeCategoryProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeCategoryProvider; 
            }
		}
		/// <summary>
		/// 	Gets the CacheUpdateTypeEnumProvider.
		/// </summary>
		/// <value>The CacheUpdateTypeEnumProvider.</value>
		public static CacheUpdateTypeEnumProviderBase CacheUpdateTypeEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.CacheUpdateTypeEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentGroupTreeProvider.
		/// </summary>
		/// <value>The DocumentGroupTreeProvider.</value>
		public static DocumentGroupTreeProviderBase DocumentGroupTreeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentGroupTreeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentAdditionalXmlTypeProvider.
		/// </summary>
		/// <value>The DocumentAdditionalXmlTypeProvider.</value>
		public static DocumentAdditionalXmlTypeProviderBase DocumentAdditionalXmlTypeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentAdditionalXmlTypeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeRelationshipProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeRelationshipProvider.</value>
		public static DocumentPropertyTypeRelationshipProviderBase DocumentPropertyTypeRelationshipProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeRelationshipProvider; 
            }
		}
		/// <summary>
		/// 	Gets the CacheAuditDocumentPropertyRecordProvider.
		/// </summary>
		/// <value>The CacheAuditDocumentPropertyRecordProvider.</value>
		public static CacheAuditDocumentPropertyRecordProviderBase CacheAuditDocumentPropertyRecordProvider
		{
            get 
            {
				LoadProviders();
                return _provider.CacheAuditDocumentPropertyRecordProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeRelationshipChainProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeRelationshipChainProvider.</value>
		public static DocumentPropertyTypeRelationshipChainProviderBase DocumentPropertyTypeRelationshipChainProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeRelationshipChainProvider; 
            }
		}
		/// <summary>
		/// 	Gets the CacheAuditDocumentPropertyValueProvider.
		/// </summary>
		/// <value>The CacheAuditDocumentPropertyValueProvider.</value>
		public static CacheAuditDocumentPropertyValueProviderBase CacheAuditDocumentPropertyValueProvider
		{
            get 
            {
				LoadProviders();
                return _provider.CacheAuditDocumentPropertyValueProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueProvider.</value>
		public static DocumentPropertyValueProviderBase DocumentPropertyValueProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueProvider; 
            }
		}
		/// <summary>
		/// 	Gets the CacheUpdateProvider.
		/// </summary>
		/// <value>The CacheUpdateProvider.</value>
		public static CacheUpdateProviderBase CacheUpdateProvider
		{
            get 
            {
				LoadProviders();
                return _provider.CacheUpdateProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentVersionRelationshipProvider.
		/// </summary>
		/// <value>The DocumentVersionRelationshipProvider.</value>
		public static DocumentVersionRelationshipProviderBase DocumentVersionRelationshipProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentVersionRelationshipProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowActionEnumProvider.
		/// </summary>
		/// <value>The WorkflowActionEnumProvider.</value>
		public static WorkflowActionEnumProviderBase WorkflowActionEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowActionEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentLockProvider.
		/// </summary>
		/// <value>The DocumentLockProvider.</value>
		public static DocumentLockProviderBase DocumentLockProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentLockProvider; 
            }
		}
		/// <summary>
		/// 	Gets the ExternalDataSourceTypeEnumProvider.
		/// </summary>
		/// <value>The ExternalDataSourceTypeEnumProvider.</value>
		public static ExternalDataSourceTypeEnumProviderBase ExternalDataSourceTypeEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.ExternalDataSourceTypeEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowTriggerEnumProvider.
		/// </summary>
		/// <value>The WorkflowTriggerEnumProvider.</value>
		public static WorkflowTriggerEnumProviderBase WorkflowTriggerEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowTriggerEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowActionProvider.
		/// </summary>
		/// <value>The WorkflowActionProvider.</value>
		public static WorkflowActionProviderBase WorkflowActionProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowActionProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentDataProvider.
		/// </summary>
		/// <value>The DocumentDataProvider.</value>
		public static DocumentDataProviderBase DocumentDataProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentDataProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeProvider.</value>
		public static DocumentPropertyTypeProviderBase DocumentPropertyTypeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentInfoLegacyRecordProvider.
		/// </summary>
		/// <value>The DocumentInfoLegacyRecordProvider.</value>
		public static DocumentInfoLegacyRecordProviderBase DocumentInfoLegacyRecordProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentInfoLegacyRecordProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueDataTypeProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueDataTypeProvider.</value>
		public static DocumentPropertyValueDataTypeProviderBase DocumentPropertyValueDataTypeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueDataTypeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentGroupTreeStructureProvider.
		/// </summary>
		/// <value>The DocumentGroupTreeStructureProvider.</value>
		public static DocumentGroupTreeStructureProviderBase DocumentGroupTreeStructureProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentGroupTreeStructureProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.</value>
		public static DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentLogProvider.
		/// </summary>
		/// <value>The DocumentLogProvider.</value>
		public static DocumentLogProviderBase DocumentLogProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentLogProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowTriggerEnumXtriggerOptionEnumProvider.
		/// </summary>
		/// <value>The WorkflowTriggerEnumXtriggerOptionEnumProvider.</value>
		public static WorkflowTriggerEnumXtriggerOptionEnumProviderBase WorkflowTriggerEnumXtriggerOptionEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowTriggerEnumXtriggerOptionEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueGradeProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueGradeProvider.</value>
		public static DocumentPropertyValueGradeProviderBase DocumentPropertyValueGradeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueGradeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeFormStormFieldProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeFormStormFieldProvider.</value>
		public static DocumentPropertyTypeFormStormFieldProviderBase DocumentPropertyTypeFormStormFieldProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeFormStormFieldProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueXuserInfoProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueXuserInfoProvider.</value>
		public static DocumentPropertyValueXuserInfoProviderBase DocumentPropertyValueXuserInfoProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueXuserInfoProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentGroupNodeProvider.
		/// </summary>
		/// <value>The DocumentGroupNodeProvider.</value>
		public static DocumentGroupNodeProviderBase DocumentGroupNodeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentGroupNodeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.</value>
		public static DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPreviewProvider.
		/// </summary>
		/// <value>The DocumentPreviewProvider.</value>
		public static DocumentPreviewProviderBase DocumentPreviewProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPreviewProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentGroupNodeIconProvider.
		/// </summary>
		/// <value>The DocumentGroupNodeIconProvider.</value>
		public static DocumentGroupNodeIconProviderBase DocumentGroupNodeIconProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentGroupNodeIconProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentGroupNodeUserGroupRecordProvider.
		/// </summary>
		/// <value>The DocumentGroupNodeUserGroupRecordProvider.</value>
		public static DocumentGroupNodeUserGroupRecordProviderBase DocumentGroupNodeUserGroupRecordProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentGroupNodeUserGroupRecordProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeDetailRecordProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeDetailRecordProvider.</value>
		public static DocumentPropertyTypeDetailRecordProviderBase DocumentPropertyTypeDetailRecordProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeDetailRecordProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentGroupNodeDocumentRecordProvider.
		/// </summary>
		/// <value>The DocumentGroupNodeDocumentRecordProvider.</value>
		public static DocumentGroupNodeDocumentRecordProviderBase DocumentGroupNodeDocumentRecordProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentGroupNodeDocumentRecordProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueXuserGroupProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueXuserGroupProvider.</value>
		public static DocumentPropertyValueXuserGroupProviderBase DocumentPropertyValueXuserGroupProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueXuserGroupProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyTypeAutoIdProvider.
		/// </summary>
		/// <value>The DocumentPropertyTypeAutoIdProvider.</value>
		public static DocumentPropertyTypeAutoIdProviderBase DocumentPropertyTypeAutoIdProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyTypeAutoIdProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueIconProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueIconProvider.</value>
		public static DocumentPropertyValueIconProviderBase DocumentPropertyValueIconProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueIconProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentNoteProvider.
		/// </summary>
		/// <value>The DocumentNoteProvider.</value>
		public static DocumentNoteProviderBase DocumentNoteProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentNoteProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueToolTipProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueToolTipProvider.</value>
		public static DocumentPropertyValueToolTipProviderBase DocumentPropertyValueToolTipProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueToolTipProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserGroupProfileProvider.
		/// </summary>
		/// <value>The UserGroupProfileProvider.</value>
		public static UserGroupProfileProviderBase UserGroupProfileProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserGroupProfileProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueLinkGroupProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueLinkGroupProvider.</value>
		public static DocumentPropertyValueLinkGroupProviderBase DocumentPropertyValueLinkGroupProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueLinkGroupProvider; 
            }
		}
		/// <summary>
		/// 	Gets the SecurityRuleProvider.
		/// </summary>
		/// <value>The SecurityRuleProvider.</value>
		public static SecurityRuleProviderBase SecurityRuleProvider
		{
            get 
            {
				LoadProviders();
                return _provider.SecurityRuleProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserInfoProvider.
		/// </summary>
		/// <value>The UserInfoProvider.</value>
		public static UserInfoProviderBase UserInfoProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserInfoProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentInfoProvider.
		/// </summary>
		/// <value>The DocumentInfoProvider.</value>
		public static DocumentInfoProviderBase DocumentInfoProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentInfoProvider; 
            }
		}
		/// <summary>
		/// 	Gets the SecurityAccessEntityTypeProvider.
		/// </summary>
		/// <value>The SecurityAccessEntityTypeProvider.</value>
		public static SecurityAccessEntityTypeProviderBase SecurityAccessEntityTypeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.SecurityAccessEntityTypeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the SecurityAccessObjectTypeProvider.
		/// </summary>
		/// <value>The SecurityAccessObjectTypeProvider.</value>
		public static SecurityAccessObjectTypeProviderBase SecurityAccessObjectTypeProvider
		{
            get 
            {
				LoadProviders();
                return _provider.SecurityAccessObjectTypeProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserLogDetailsXmlProvider.
		/// </summary>
		/// <value>The UserLogDetailsXmlProvider.</value>
		public static UserLogDetailsXmlProviderBase UserLogDetailsXmlProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserLogDetailsXmlProvider; 
            }
		}
		/// <summary>
		/// 	Gets the HtmlDocumentTemplateProvider.
		/// </summary>
		/// <value>The HtmlDocumentTemplateProvider.</value>
		public static HtmlDocumentTemplateProviderBase HtmlDocumentTemplateProvider
		{
            get 
            {
				LoadProviders();
                return _provider.HtmlDocumentTemplateProvider; 
            }
		}
		/// <summary>
		/// 	Gets the SearchProvider.
		/// </summary>
		/// <value>The SearchProvider.</value>
		public static SearchProviderBase SearchProvider
		{
            get 
            {
				LoadProviders();
                return _provider.SearchProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserGroupProvider.
		/// </summary>
		/// <value>The UserGroupProvider.</value>
		public static UserGroupProviderBase UserGroupProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserGroupProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserLogObjectTypeEnumProvider.
		/// </summary>
		/// <value>The UserLogObjectTypeEnumProvider.</value>
		public static UserLogObjectTypeEnumProviderBase UserLogObjectTypeEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserLogObjectTypeEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the SequenceProvider.
		/// </summary>
		/// <value>The SequenceProvider.</value>
		public static SequenceProviderBase SequenceProvider
		{
            get 
            {
				LoadProviders();
                return _provider.SequenceProvider; 
            }
		}
		/// <summary>
		/// 	Gets the BulkEmailProfileProvider.
		/// </summary>
		/// <value>The BulkEmailProfileProvider.</value>
		public static BulkEmailProfileProviderBase BulkEmailProfileProvider
		{
            get 
            {
				LoadProviders();
                return _provider.BulkEmailProfileProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentAdditionalXmlProvider.
		/// </summary>
		/// <value>The DocumentAdditionalXmlProvider.</value>
		public static DocumentAdditionalXmlProviderBase DocumentAdditionalXmlProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentAdditionalXmlProvider; 
            }
		}
		/// <summary>
		/// 	Gets the TextCasingEnumProvider.
		/// </summary>
		/// <value>The TextCasingEnumProvider.</value>
		public static TextCasingEnumProviderBase TextCasingEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.TextCasingEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserLogOperationTypeEnumProvider.
		/// </summary>
		/// <value>The UserLogOperationTypeEnumProvider.</value>
		public static UserLogOperationTypeEnumProviderBase UserLogOperationTypeEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserLogOperationTypeEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the LicenseXuserProvider.
		/// </summary>
		/// <value>The LicenseXuserProvider.</value>
		public static LicenseXuserProviderBase LicenseXuserProvider
		{
            get 
            {
				LoadProviders();
                return _provider.LicenseXuserProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserLogProvider.
		/// </summary>
		/// <value>The UserLogProvider.</value>
		public static UserLogProviderBase UserLogProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserLogProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserLogDetailsProvider.
		/// </summary>
		/// <value>The UserLogDetailsProvider.</value>
		public static UserLogDetailsProviderBase UserLogDetailsProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserLogDetailsProvider; 
            }
		}
		/// <summary>
		/// 	Gets the IoErrorProvider.
		/// </summary>
		/// <value>The IoErrorProvider.</value>
		public static IoErrorProviderBase IoErrorProvider
		{
            get 
            {
				LoadProviders();
                return _provider.IoErrorProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowActionOptionProvider.
		/// </summary>
		/// <value>The WorkflowActionOptionProvider.</value>
		public static WorkflowActionOptionProviderBase WorkflowActionOptionProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowActionOptionProvider; 
            }
		}
		/// <summary>
		/// 	Gets the SavedViewProvider.
		/// </summary>
		/// <value>The SavedViewProvider.</value>
		public static SavedViewProviderBase SavedViewProvider
		{
            get 
            {
				LoadProviders();
                return _provider.SavedViewProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowActionEnumXactionOptionEnumProvider.
		/// </summary>
		/// <value>The WorkflowActionEnumXactionOptionEnumProvider.</value>
		public static WorkflowActionEnumXactionOptionEnumProviderBase WorkflowActionEnumXactionOptionEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowActionEnumXactionOptionEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowTriggerXactionProvider.
		/// </summary>
		/// <value>The WorkflowTriggerXactionProvider.</value>
		public static WorkflowTriggerXactionProviderBase WorkflowTriggerXactionProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowTriggerXactionProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowActionOptionOrderingProvider.
		/// </summary>
		/// <value>The WorkflowActionOptionOrderingProvider.</value>
		public static WorkflowActionOptionOrderingProviderBase WorkflowActionOptionOrderingProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowActionOptionOrderingProvider; 
            }
		}
		/// <summary>
		/// 	Gets the LicenseSlotProvider.
		/// </summary>
		/// <value>The LicenseSlotProvider.</value>
		public static LicenseSlotProviderBase LicenseSlotProvider
		{
            get 
            {
				LoadProviders();
                return _provider.LicenseSlotProvider; 
            }
		}
		/// <summary>
		/// 	Gets the ExternalDataSourceProvider.
		/// </summary>
		/// <value>The ExternalDataSourceProvider.</value>
		public static ExternalDataSourceProviderBase ExternalDataSourceProvider
		{
            get 
            {
				LoadProviders();
                return _provider.ExternalDataSourceProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserViewAccessToDocumentInfoProvider.
		/// </summary>
		/// <value>The UserViewAccessToDocumentInfoProvider.</value>
		public static UserViewAccessToDocumentInfoProviderBase UserViewAccessToDocumentInfoProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserViewAccessToDocumentInfoProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowActionOrderingProvider.
		/// </summary>
		/// <value>The WorkflowActionOrderingProvider.</value>
		public static WorkflowActionOrderingProviderBase WorkflowActionOrderingProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowActionOrderingProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WordFooterTemplateProvider.
		/// </summary>
		/// <value>The WordFooterTemplateProvider.</value>
		public static WordFooterTemplateProviderBase WordFooterTemplateProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WordFooterTemplateProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserGroupRecordProvider.
		/// </summary>
		/// <value>The UserGroupRecordProvider.</value>
		public static UserGroupRecordProviderBase UserGroupRecordProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserGroupRecordProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowOrderingProvider.
		/// </summary>
		/// <value>The WorkflowOrderingProvider.</value>
		public static WorkflowOrderingProviderBase WorkflowOrderingProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowOrderingProvider; 
            }
		}
		/// <summary>
		/// 	Gets the UserLogObjectTypeEnumXoperationTypeEnumProvider.
		/// </summary>
		/// <value>The UserLogObjectTypeEnumXoperationTypeEnumProvider.</value>
		public static UserLogObjectTypeEnumXoperationTypeEnumProviderBase UserLogObjectTypeEnumXoperationTypeEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.UserLogObjectTypeEnumXoperationTypeEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the NotificationProvider.
		/// </summary>
		/// <value>The NotificationProvider.</value>
		public static NotificationProviderBase NotificationProvider
		{
            get 
            {
				LoadProviders();
                return _provider.NotificationProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowTriggerOptionEnumProvider.
		/// </summary>
		/// <value>The WorkflowTriggerOptionEnumProvider.</value>
		public static WorkflowTriggerOptionEnumProviderBase WorkflowTriggerOptionEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowTriggerOptionEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowLastProcesedProvider.
		/// </summary>
		/// <value>The WorkflowLastProcesedProvider.</value>
		public static WorkflowLastProcesedProviderBase WorkflowLastProcesedProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowLastProcesedProvider; 
            }
		}
		/// <summary>
		/// 	Gets the WorkflowActionOptionEnumProvider.
		/// </summary>
		/// <value>The WorkflowActionOptionEnumProvider.</value>
		public static WorkflowActionOptionEnumProviderBase WorkflowActionOptionEnumProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowActionOptionEnumProvider; 
            }
		}
		/// <summary>
		/// 	Gets the DocumentPropertyValueDataTypeFileProvider.
		/// </summary>
		/// <value>The DocumentPropertyValueDataTypeFileProvider.</value>
		public static DocumentPropertyValueDataTypeFileProviderBase DocumentPropertyValueDataTypeFileProvider
		{
            get 
            {
				LoadProviders();
                return _provider.DocumentPropertyValueDataTypeFileProvider; 
            }
		}

		/// <summary>
		/// 	Gets the WorkflowTriggerOptionProvider.
		/// </summary>
		/// <value>The WorkflowTriggerOptionProvider.</value>
		public static WorkflowTriggerOptionProviderBase WorkflowTriggerOptionProvider
		{
            get 
            {
				LoadProviders();
                return _provider.WorkflowTriggerOptionProvider; 
            }
		}
		/// <summary>
		/// 	Gets the IoViewUserLogProvider.
		/// </summary>
		/// <value>The IoViewUserLogProvider.</value>
		public static IoViewUserLogProviderBase IoViewUserLogProvider
		{
            get 
            {
				LoadProviders();
                return _provider.IoViewUserLogProvider; 
            }
		}
		#endregion

	}// End Class

} // end namespace
