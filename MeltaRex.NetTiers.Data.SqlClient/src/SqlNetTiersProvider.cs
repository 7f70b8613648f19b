using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Configuration.Provider;
using System.Reflection; 

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;

using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the main netTiers sql data access provider.
	/// It contains all the provider specific data base methods defined in the concrete provider classes of the netTiers abstract namespace.
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		#region Variables
		
		/// <summary>
		/// Static, so this one lock object is shared by every SqlNetTiersProvider instance and by
		/// every lazy repository property below. While one thread builds any repository, every
		/// other thread that is building any repository on any instance waits.
		/// </summary>
		private static Object syncRoot = new Object();
		/// <summary>
		/// Defaults to "/" in Initialize whenever the configured value is null or empty.
		/// </summary>
		private string _applicationName = null;
		
		/// <summary>
		/// The Connection string to the Database
		/// </summary>
		public string _connectionString= null;
		
		/// <summary>
		/// Boolean value that can be set to true to use stored procedures instead of inline query.
		/// </summary>
		private bool _useStoredProcedure;

		/// <summary>
		/// Use InvariantName from connectionStrings name
		/// </summary>
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlNetTiersProvider"/> class.
		/// </summary>
		public SqlNetTiersProvider(){}
		
		#endregion Constructor

		#region Initialization
		/// <summary>
		/// Initialize the provider reading infos from app.config
		/// We can ovveride this setting calling provider.UseStoredProcedure
		/// </summary>
		/// <param name="name">The unique name of the provider.</param>
		/// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>
		/// <exception cref="ArgumentNullException">The configuration collection is null.</exception>
		/// <exception cref="ProviderException">A required setting is empty or missing.</exception>
		override public void Initialize(string name, NameValueCollection config)
		{
			// Verify that config isn't null
             if (config == null)
                 throw new ArgumentNullException("config");
			 
			 // Assign the provider a default name if it doesn't have one
             if (String.IsNullOrEmpty(name))
                 name = "SqlNetTiersProvider";
				
			 // Add a default "description" attribute to config if the
             // attribute doesn't exist or is empty
             if (string.IsNullOrEmpty(config["description"]))
             {
                 // NameValueCollection.Add appends to a key that already exists. An empty
                 // "description" entry must therefore be removed first, or the value would read
                 // ",NetTiers Sql provider". If the key is absent, Remove does nothing. The
                 // default has to be in place before base.Initialize below, which reads the
                 // description.
                 config.Remove("description");
                 // The default is written back into config, so callers that read
                 // config["description"] after Initialize see "NetTiers Sql provider".
                 config.Add("description", "NetTiers Sql provider");
             }
			
			 // Call the base class's Initialize method
             base.Initialize(name, config);
			 
			 // Initialize _applicationName
             _applicationName = config["applicationName"];

             // Null and "" both fall back to "/", so _applicationName is never empty once
             // Initialize has run.
             if (string.IsNullOrEmpty(_applicationName))
                _applicationName = "/";
			
			 // Each key is removed once it has been read. After Initialize, config holds only the
			 // attributes this provider did not read. base.Initialize above has already seen the
			 // full set.
			 config.Remove("applicationName");
				
			#region Getting Values		 
			          
			 // Initialize _useStoredProcedure
			string useStoredProcedureConfig = config["useStoredProcedure"];
            // This setting is mandatory and has no default. A missing key or an empty value stops
            // initialization with ProviderException, before any connection setting is looked at.
            if (string.IsNullOrEmpty(useStoredProcedureConfig))
                throw new ProviderException("Empty or missing useStoredProcedure");  
					
			// Convert.ToBoolean on a string accepts only "true" or "false", in any case and with
			// surrounding spaces. Values such as "1", "yes" or "on" pass the check above but throw
			// FormatException here rather than ProviderException.
			_useStoredProcedure = Convert.ToBoolean(config["useStoredProcedure"]);
			// The key is removed only after a successful parse, so a FormatException leaves it in
			// config.
			config.Remove("useStoredProcedure");
				
			 //Initialize _connectionString
			_connectionString = config["connectionString"];
			// The inline value is taken before the key is removed. When it is non-empty, it wins
			// over connectionStringName.
			config.Remove("connectionString");
			// The name is read and removed even when the inline string makes it unused, so neither
			// connection key survives in config.
			string connectionStringName = config["connectionStringName"];
			config.Remove("connectionStringName");
				

             // The named entry is consulted only when there is no inline connection string. With
             // an inline value, connectionStringName may be missing or point nowhere without
             // error.
             if (string.IsNullOrEmpty(_connectionString)) 
             {
				// With neither key present, the error names connectionStringName, because the
				// named lookup is the fallback that had nothing to work with.
				if (string.IsNullOrEmpty(connectionStringName))
                    throw new ProviderException("Empty or missing connectionStringName");
                    
                // A null from the indexer means no entry with that name. Example:
                // connectionStringName="Main" with no "Main" entry gives "Missing connection
                // string".
                if (DataRepository.ConnectionStrings[connectionStringName] == null)
                    throw new ProviderException("Missing connection string");
                
                // Only the entry's connection string text is kept. The invariant name is not taken
                // from this entry; it comes from providerInvariantName below.
                _connectionString = DataRepository.ConnectionStrings[connectionStringName].ConnectionString;
             }
                 
             // This catches a named entry that exists but holds an empty string. Past this line
             // _connectionString is non-empty, unless the ConnectionString setter later changes
             // it.
             if (string.IsNullOrEmpty(_connectionString))
                throw new ProviderException("Empty connection string");
				
			 // Initialize ProviderInvariantName
			_providerInvariantName = config["providerInvariantName"];
            // Required, and it is checked after the connection string, so a config missing both
            // reports the connection problem first. The value is only handed to each repository
            // constructor; the raw Execute methods always build SqlDatabase.
            if (string.IsNullOrEmpty(_providerInvariantName))
                throw new ProviderException("Empty or missing providerInvariantName");  
					
			// Removal comes after the check, so on failure the key is left in config.
			config.Remove("providerInvariantName");
			
			#endregion
			
			
		}	

		#endregion

		#region Transaction Manager
		
		/// <summary>
		/// Creates a new TransactionMnager instance from the current connection string.
		/// </summary>
		/// <returns>A new instance of the <see cref="TransactionManager"/> class.</returns>
		public override TransactionManager CreateTransaction()
		{
			// create the transaction object using the connection string
			return new TransactionManager(_connectionString);
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets if you want to use stored procedure instead of inline sql.
		/// </summary>
		public bool UseStoredProcedure
		{
			// Reflects the parsed config value until the setter overrides it.
			get { return _useStoredProcedure; }
			// Reaches only repositories created after the change. Each repository receives the
			// flag once in its constructor, so those already created keep the old mode.
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the Connection string for the provider.
		/// </summary>
		public string ConnectionString
		{
			// Same storage as the public _connectionString field; a write through either is seen
			// by the other.
			get	{ return _connectionString; }
			// Execute calls without a transaction and CreateTransaction read the field on each
			// call, so a new value applies to them at once. Repositories already created keep the
			// string they were built with. No emptiness check is made here, unlike in Initialize.
			set { _connectionString = value; }
		}
		
		
		/// <summary>
		/// Gets or sets the Invariant provider name (from web.config).
		/// </summary>
		public string ProviderInvariantName
		{
			// Null until Initialize runs, then non-empty unless the setter changes it.
			get { return _providerInvariantName; }
			// Not validated here, unlike in Initialize. Like the other settings, it reaches only
			// repositories created after the change.
			set { _providerInvariantName = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the data provider support transactions.
		/// </summary>
		override public bool IsTransactionSupported
		{
			// Always true, so callers may rely on CreateTransaction for this provider.
			get { return true; }
		}
		#endregion
		

		#region Entity Specific Provider Listing
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionTypeEnumProviderBase"/> for WorkflowActionTypeEnum.
		/// </summary>
		override public WorkflowActionTypeEnumProviderBase WorkflowActionTypeEnumProvider
		{
			get 
			{ 
				// The first check, outside the lock, keeps every call after creation free of
				// locking.
				if (innerSqlWorkflowActionTypeEnumProvider==null) 
				{
					// The lock is the shared static syncRoot, so this creation also waits on
					// creation of any other repository.
					lock(syncRoot)
					{
						// The second check is needed because another thread may have created the
						// repository while this one waited for the lock. Without it, two instances
						// would be built and the second would overwrite the first.
						if (innerSqlWorkflowActionTypeEnumProvider==null) 
						{
							// The three settings are captured at this moment. Later changes to
							// UseStoredProcedure, ConnectionString or ProviderInvariantName never
							// reach this instance. Before Initialize, all three are still null or
							// false.
							innerSqlWorkflowActionTypeEnumProvider = new SqlWorkflowActionTypeEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				// The same instance is returned for the life of this provider; there is no reset
				// path.
				return innerSqlWorkflowActionTypeEnumProvider; 
			}
		}
		/// <summary>
		/// Null until WorkflowActionTypeEnumProvider is first read, and written only under
		/// syncRoot.
		/// </summary>
		private SqlWorkflowActionTypeEnumProvider innerSqlWorkflowActionTypeEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionTypeEnumProvider"/> for WorkflowActionTypeEnum.
		/// </summary>
		public SqlWorkflowActionTypeEnumProvider SqlWorkflowActionTypeEnumProvider
		{
			get 
			{ 
				// The field is typed SqlWorkflowActionTypeEnumProvider, so this as-cast never
				// yields null. Reading this property triggers the same lazy creation as the
				// base-typed one.
				return WorkflowActionTypeEnumProvider as SqlWorkflowActionTypeEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="SystemInformationProviderBase"/> for SystemInformation.
		/// </summary>
		override public SystemInformationProviderBase SystemInformationProvider
		{
			get 
			{ 
				if (innerSqlSystemInformationProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlSystemInformationProvider==null) 
						{
							// Built once under syncRoot with the connection string,
							// stored-procedure flag and invariant name as they are now.
							innerSqlSystemInformationProvider = new SqlSystemInformationProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlSystemInformationProvider; 
			}
		}
		private SqlSystemInformationProvider innerSqlSystemInformationProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlSystemInformationProvider"/> for SystemInformation.
		/// </summary>
		public SqlSystemInformationProvider SqlSystemInformationProvider
		{
			get 
			{ 
				// Never null here, because the backing field's type is
				// SqlSystemInformationProvider.
				return SystemInformationProvider as SqlSystemInformationProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeRelationshipGroupProviderBase"/> for DocumentPropertyTypeRelationshipGroup.
		/// </summary>
		override public DocumentPropertyTypeRelationshipGroupProviderBase DocumentPropertyTypeRelationshipGroupProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeRelationshipGroupProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeRelationshipGroupProvider==null) 
						{
							// Created on first read and holds the settings current at that moment,
							// not later ones.
							innerSqlDocumentPropertyTypeRelationshipGroupProvider = new SqlDocumentPropertyTypeRelationshipGroupProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeRelationshipGroupProvider; 
			}
		}
		private SqlDocumentPropertyTypeRelationshipGroupProvider innerSqlDocumentPropertyTypeRelationshipGroupProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeRelationshipGroupProvider"/> for DocumentPropertyTypeRelationshipGroup.
		/// </summary>
		public SqlDocumentPropertyTypeRelationshipGroupProvider SqlDocumentPropertyTypeRelationshipGroupProvider
		{
			get 
			{ 
				// Returns the same instance as DocumentPropertyTypeRelationshipGroupProvider; the
				// as-cast cannot fail.
				return DocumentPropertyTypeRelationshipGroupProvider as SqlDocumentPropertyTypeRelationshipGroupProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="BulkEmailTemplateProviderBase"/> for BulkEmailTemplate.
		/// </summary>
		override public BulkEmailTemplateProviderBase BulkEmailTemplateProvider
		{
			get 
			{ 
				if (innerSqlBulkEmailTemplateProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlBulkEmailTemplateProvider==null) 
						{
							// Settings are captured here; later setter changes leave this
							// repository unchanged.
							innerSqlBulkEmailTemplateProvider = new SqlBulkEmailTemplateProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlBulkEmailTemplateProvider; 
			}
		}
		private SqlBulkEmailTemplateProvider innerSqlBulkEmailTemplateProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlBulkEmailTemplateProvider"/> for BulkEmailTemplate.
		/// </summary>
		public SqlBulkEmailTemplateProvider SqlBulkEmailTemplateProvider
		{
			get 
			{ 
				// Triggers the same lazy creation; the result is never null.
				return BulkEmailTemplateProvider as SqlBulkEmailTemplateProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowProviderBase"/> for Workflow.
		/// </summary>
		override public WorkflowProviderBase WorkflowProvider
		{
			get 
			{ 
				if (innerSqlWorkflowProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowProvider==null) 
						{
							// Built once and kept for the provider's lifetime, with settings fixed
							// at first access.
							innerSqlWorkflowProvider = new SqlWorkflowProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowProvider; 
			}
		}
		private SqlWorkflowProvider innerSqlWorkflowProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowProvider"/> for Workflow.
		/// </summary>
		public SqlWorkflowProvider SqlWorkflowProvider
		{
			get 
			{ 
				// The concrete type of the field guarantees a non-null cast.
				return WorkflowProvider as SqlWorkflowProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DbVersionProviderBase"/> for DbVersion.
		/// </summary>
		override public DbVersionProviderBase DbVersionProvider
		{
			get 
			{ 
				if (innerSqlDbVersionProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDbVersionProvider==null) 
						{
							// Captures the three settings at first read; it is created only once
							// even with concurrent callers.
							innerSqlDbVersionProvider = new SqlDbVersionProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDbVersionProvider; 
			}
		}
		private SqlDbVersionProvider innerSqlDbVersionProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDbVersionProvider"/> for DbVersion.
		/// </summary>
		public SqlDbVersionProvider SqlDbVersionProvider
		{
			get 
			{ 
				// The same object as DbVersionProvider, exposed with its SQL type.
				return DbVersionProvider as SqlDbVersionProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeCategoryProviderBase"/> for DocumentPropertyTypeCategory.
		/// </summary>
		override public DocumentPropertyTypeCategoryProviderBase DocumentPropertyTypeCategoryProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeCategoryProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeCategoryProvider==null) 
						{
							// Its stored-procedure mode is fixed when this line runs; later
							// UseStoredProcedure changes are not seen.
							innerSqlDocumentPropertyTypeCategoryProvider = new SqlDocumentPropertyTypeCategoryProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeCategoryProvider; 
			}
		}
		private SqlDocumentPropertyTypeCategoryProvider innerSqlDocumentPropertyTypeCategoryProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeCategoryProvider"/> for DocumentPropertyTypeCategory.
		/// </summary>
		public SqlDocumentPropertyTypeCategoryProvider SqlDocumentPropertyTypeCategoryProvider
		{
			get 
			{ 
				// The cast always succeeds, because the field is declared as the SQL type.
				return DocumentPropertyTypeCategoryProvider as SqlDocumentPropertyTypeCategoryProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="CacheUpdateTypeEnumProviderBase"/> for CacheUpdateTypeEnum.
		/// </summary>
		override public CacheUpdateTypeEnumProviderBase CacheUpdateTypeEnumProvider
		{
			get 
			{ 
				if (innerSqlCacheUpdateTypeEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlCacheUpdateTypeEnumProvider==null) 
						{
							// Guarded by the shared lock, so there is a single instance per
							// provider.
							innerSqlCacheUpdateTypeEnumProvider = new SqlCacheUpdateTypeEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlCacheUpdateTypeEnumProvider; 
			}
		}
		private SqlCacheUpdateTypeEnumProvider innerSqlCacheUpdateTypeEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlCacheUpdateTypeEnumProvider"/> for CacheUpdateTypeEnum.
		/// </summary>
		public SqlCacheUpdateTypeEnumProvider SqlCacheUpdateTypeEnumProvider
		{
			get 
			{ 
				// Non-null for the same reason as the other typed accessors.
				return CacheUpdateTypeEnumProvider as SqlCacheUpdateTypeEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentGroupTreeProviderBase"/> for DocumentGroupTree.
		/// </summary>
		override public DocumentGroupTreeProviderBase DocumentGroupTreeProvider
		{
			get 
			{ 
				if (innerSqlDocumentGroupTreeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentGroupTreeProvider==null) 
						{
							// Settings are read once here; a later ConnectionString change does
							// not reach this repository.
							innerSqlDocumentGroupTreeProvider = new SqlDocumentGroupTreeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentGroupTreeProvider; 
			}
		}
		private SqlDocumentGroupTreeProvider innerSqlDocumentGroupTreeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentGroupTreeProvider"/> for DocumentGroupTree.
		/// </summary>
		public SqlDocumentGroupTreeProvider SqlDocumentGroupTreeProvider
		{
			get 
			{ 
				// The same instance as DocumentGroupTreeProvider.
				return DocumentGroupTreeProvider as SqlDocumentGroupTreeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentAdditionalXmlTypeProviderBase"/> for DocumentAdditionalXmlType.
		/// </summary>
		override public DocumentAdditionalXmlTypeProviderBase DocumentAdditionalXmlTypeProvider
		{
			get 
			{ 
				if (innerSqlDocumentAdditionalXmlTypeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentAdditionalXmlTypeProvider==null) 
						{
							// Created under syncRoot on first access, with settings frozen at that
							// point.
							innerSqlDocumentAdditionalXmlTypeProvider = new SqlDocumentAdditionalXmlTypeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentAdditionalXmlTypeProvider; 
			}
		}
		private SqlDocumentAdditionalXmlTypeProvider innerSqlDocumentAdditionalXmlTypeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentAdditionalXmlTypeProvider"/> for DocumentAdditionalXmlType.
		/// </summary>
		public SqlDocumentAdditionalXmlTypeProvider SqlDocumentAdditionalXmlTypeProvider
		{
			get 
			{ 
				// The as-cast cannot yield null with this field type.
				return DocumentAdditionalXmlTypeProvider as SqlDocumentAdditionalXmlTypeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeRelationshipProviderBase"/> for DocumentPropertyTypeRelationship.
		/// </summary>
		override public DocumentPropertyTypeRelationshipProviderBase DocumentPropertyTypeRelationshipProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeRelationshipProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeRelationshipProvider==null) 
						{
							// One instance per provider, built with the values current at first
							// read.
							innerSqlDocumentPropertyTypeRelationshipProvider = new SqlDocumentPropertyTypeRelationshipProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeRelationshipProvider; 
			}
		}
		private SqlDocumentPropertyTypeRelationshipProvider innerSqlDocumentPropertyTypeRelationshipProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeRelationshipProvider"/> for DocumentPropertyTypeRelationship.
		/// </summary>
		public SqlDocumentPropertyTypeRelationshipProvider SqlDocumentPropertyTypeRelationshipProvider
		{
			get 
			{ 
				// Lazy creation happens through the base property; the result is never null.
				return DocumentPropertyTypeRelationshipProvider as SqlDocumentPropertyTypeRelationshipProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="CacheAuditDocumentPropertyRecordProviderBase"/> for CacheAuditDocumentPropertyRecord.
		/// </summary>
		override public CacheAuditDocumentPropertyRecordProviderBase CacheAuditDocumentPropertyRecordProvider
		{
			get 
			{ 
				if (innerSqlCacheAuditDocumentPropertyRecordProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlCacheAuditDocumentPropertyRecordProvider==null) 
						{
							// Later setter changes are not seen; the constructor receives the
							// values once.
							innerSqlCacheAuditDocumentPropertyRecordProvider = new SqlCacheAuditDocumentPropertyRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlCacheAuditDocumentPropertyRecordProvider; 
			}
		}
		private SqlCacheAuditDocumentPropertyRecordProvider innerSqlCacheAuditDocumentPropertyRecordProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlCacheAuditDocumentPropertyRecordProvider"/> for CacheAuditDocumentPropertyRecord.
		/// </summary>
		public SqlCacheAuditDocumentPropertyRecordProvider SqlCacheAuditDocumentPropertyRecordProvider
		{
			get 
			{ 
				// Returns the same object as CacheAuditDocumentPropertyRecordProvider.
				return CacheAuditDocumentPropertyRecordProvider as SqlCacheAuditDocumentPropertyRecordProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeRelationshipChainProviderBase"/> for DocumentPropertyTypeRelationshipChain.
		/// </summary>
		override public DocumentPropertyTypeRelationshipChainProviderBase DocumentPropertyTypeRelationshipChainProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeRelationshipChainProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeRelationshipChainProvider==null) 
						{
							// Double-checked creation means at most one instance, with settings
							// fixed here.
							innerSqlDocumentPropertyTypeRelationshipChainProvider = new SqlDocumentPropertyTypeRelationshipChainProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeRelationshipChainProvider; 
			}
		}
		private SqlDocumentPropertyTypeRelationshipChainProvider innerSqlDocumentPropertyTypeRelationshipChainProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeRelationshipChainProvider"/> for DocumentPropertyTypeRelationshipChain.
		/// </summary>
		public SqlDocumentPropertyTypeRelationshipChainProvider SqlDocumentPropertyTypeRelationshipChainProvider
		{
			get 
			{ 
				// Non-null, because the field is typed
				// SqlDocumentPropertyTypeRelationshipChainProvider.
				return DocumentPropertyTypeRelationshipChainProvider as SqlDocumentPropertyTypeRelationshipChainProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="CacheAuditDocumentPropertyValueProviderBase"/> for CacheAuditDocumentPropertyValue.
		/// </summary>
		override public CacheAuditDocumentPropertyValueProviderBase CacheAuditDocumentPropertyValueProvider
		{
			get 
			{ 
				if (innerSqlCacheAuditDocumentPropertyValueProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlCacheAuditDocumentPropertyValueProvider==null) 
						{
							// The connection string and mode are taken at this point, not on each
							// later call.
							innerSqlCacheAuditDocumentPropertyValueProvider = new SqlCacheAuditDocumentPropertyValueProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlCacheAuditDocumentPropertyValueProvider; 
			}
		}
		private SqlCacheAuditDocumentPropertyValueProvider innerSqlCacheAuditDocumentPropertyValueProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlCacheAuditDocumentPropertyValueProvider"/> for CacheAuditDocumentPropertyValue.
		/// </summary>
		public SqlCacheAuditDocumentPropertyValueProvider SqlCacheAuditDocumentPropertyValueProvider
		{
			get 
			{ 
				// The same instance as the base-typed property.
				return CacheAuditDocumentPropertyValueProvider as SqlCacheAuditDocumentPropertyValueProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueProviderBase"/> for DocumentPropertyValue.
		/// </summary>
		override public DocumentPropertyValueProviderBase DocumentPropertyValueProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueProvider==null) 
						{
							// Built once under the shared static lock.
							innerSqlDocumentPropertyValueProvider = new SqlDocumentPropertyValueProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueProvider; 
			}
		}
		private SqlDocumentPropertyValueProvider innerSqlDocumentPropertyValueProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueProvider"/> for DocumentPropertyValue.
		/// </summary>
		public SqlDocumentPropertyValueProvider SqlDocumentPropertyValueProvider
		{
			get 
			{ 
				// The cast cannot fail, so no null check is needed by callers.
				return DocumentPropertyValueProvider as SqlDocumentPropertyValueProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="CacheUpdateProviderBase"/> for CacheUpdate.
		/// </summary>
		override public CacheUpdateProviderBase CacheUpdateProvider
		{
			get 
			{ 
				if (innerSqlCacheUpdateProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlCacheUpdateProvider==null) 
						{
							// Settings are frozen at first access for this repository's lifetime.
							innerSqlCacheUpdateProvider = new SqlCacheUpdateProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlCacheUpdateProvider; 
			}
		}
		private SqlCacheUpdateProvider innerSqlCacheUpdateProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlCacheUpdateProvider"/> for CacheUpdate.
		/// </summary>
		public SqlCacheUpdateProvider SqlCacheUpdateProvider
		{
			get 
			{ 
				// Exposes the same object as CacheUpdateProvider.
				return CacheUpdateProvider as SqlCacheUpdateProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentVersionRelationshipProviderBase"/> for DocumentVersionRelationship.
		/// </summary>
		override public DocumentVersionRelationshipProviderBase DocumentVersionRelationshipProvider
		{
			get 
			{ 
				if (innerSqlDocumentVersionRelationshipProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentVersionRelationshipProvider==null) 
						{
							// Created once; a concurrent first read waits on syncRoot instead of
							// building a second instance.
							innerSqlDocumentVersionRelationshipProvider = new SqlDocumentVersionRelationshipProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentVersionRelationshipProvider; 
			}
		}
		private SqlDocumentVersionRelationshipProvider innerSqlDocumentVersionRelationshipProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentVersionRelationshipProvider"/> for DocumentVersionRelationship.
		/// </summary>
		public SqlDocumentVersionRelationshipProvider SqlDocumentVersionRelationshipProvider
		{
			get 
			{ 
				// Never null, given the field's declared type.
				return DocumentVersionRelationshipProvider as SqlDocumentVersionRelationshipProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionEnumProviderBase"/> for WorkflowActionEnum.
		/// </summary>
		override public WorkflowActionEnumProviderBase WorkflowActionEnumProvider
		{
			get 
			{ 
				if (innerSqlWorkflowActionEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowActionEnumProvider==null) 
						{
							// Captures the connection string, mode and invariant name as they
							// stand now.
							innerSqlWorkflowActionEnumProvider = new SqlWorkflowActionEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowActionEnumProvider; 
			}
		}
		private SqlWorkflowActionEnumProvider innerSqlWorkflowActionEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionEnumProvider"/> for WorkflowActionEnum.
		/// </summary>
		public SqlWorkflowActionEnumProvider SqlWorkflowActionEnumProvider
		{
			get 
			{ 
				// The same instance as WorkflowActionEnumProvider.
				return WorkflowActionEnumProvider as SqlWorkflowActionEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentLockProviderBase"/> for DocumentLock.
		/// </summary>
		override public DocumentLockProviderBase DocumentLockProvider
		{
			get 
			{ 
				if (innerSqlDocumentLockProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentLockProvider==null) 
						{
							// Later changes to the settings do not reach this repository once it
							// is built.
							innerSqlDocumentLockProvider = new SqlDocumentLockProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentLockProvider; 
			}
		}
		private SqlDocumentLockProvider innerSqlDocumentLockProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentLockProvider"/> for DocumentLock.
		/// </summary>
		public SqlDocumentLockProvider SqlDocumentLockProvider
		{
			get 
			{ 
				// The as-cast always succeeds here.
				return DocumentLockProvider as SqlDocumentLockProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="ExternalDataSourceTypeEnumProviderBase"/> for ExternalDataSourceTypeEnum.
		/// </summary>
		override public ExternalDataSourceTypeEnumProviderBase ExternalDataSourceTypeEnumProvider
		{
			get 
			{ 
				if (innerSqlExternalDataSourceTypeEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlExternalDataSourceTypeEnumProvider==null) 
						{
							// One instance per provider, created lazily under syncRoot.
							innerSqlExternalDataSourceTypeEnumProvider = new SqlExternalDataSourceTypeEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlExternalDataSourceTypeEnumProvider; 
			}
		}
		private SqlExternalDataSourceTypeEnumProvider innerSqlExternalDataSourceTypeEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlExternalDataSourceTypeEnumProvider"/> for ExternalDataSourceTypeEnum.
		/// </summary>
		public SqlExternalDataSourceTypeEnumProvider SqlExternalDataSourceTypeEnumProvider
		{
			get 
			{ 
				// Returns the base property's object with its SQL type.
				return ExternalDataSourceTypeEnumProvider as SqlExternalDataSourceTypeEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowTriggerEnumProviderBase"/> for WorkflowTriggerEnum.
		/// </summary>
		override public WorkflowTriggerEnumProviderBase WorkflowTriggerEnumProvider
		{
			get 
			{ 
				if (innerSqlWorkflowTriggerEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowTriggerEnumProvider==null) 
						{
							// The stored-procedure flag used is the one current at this first
							// read.
							innerSqlWorkflowTriggerEnumProvider = new SqlWorkflowTriggerEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowTriggerEnumProvider; 
			}
		}
		private SqlWorkflowTriggerEnumProvider innerSqlWorkflowTriggerEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowTriggerEnumProvider"/> for WorkflowTriggerEnum.
		/// </summary>
		public SqlWorkflowTriggerEnumProvider SqlWorkflowTriggerEnumProvider
		{
			get 
			{ 
				// Non-null by the field's type.
				return WorkflowTriggerEnumProvider as SqlWorkflowTriggerEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionProviderBase"/> for WorkflowAction.
		/// </summary>
		override public WorkflowActionProviderBase WorkflowActionProvider
		{
			get 
			{ 
				if (innerSqlWorkflowActionProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowActionProvider==null) 
						{
							// Built once, with the three settings fixed at this point.
							innerSqlWorkflowActionProvider = new SqlWorkflowActionProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowActionProvider; 
			}
		}
		private SqlWorkflowActionProvider innerSqlWorkflowActionProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionProvider"/> for WorkflowAction.
		/// </summary>
		public SqlWorkflowActionProvider SqlWorkflowActionProvider
		{
			get 
			{ 
				// The same instance as WorkflowActionProvider.
				return WorkflowActionProvider as SqlWorkflowActionProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentDataProviderBase"/> for DocumentData.
		/// </summary>
		override public DocumentDataProviderBase DocumentDataProvider
		{
			get 
			{ 
				if (innerSqlDocumentDataProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentDataProvider==null) 
						{
							// Created on demand; later ConnectionString changes are not applied to
							// it.
							innerSqlDocumentDataProvider = new SqlDocumentDataProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentDataProvider; 
			}
		}
		private SqlDocumentDataProvider innerSqlDocumentDataProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentDataProvider"/> for DocumentData.
		/// </summary>
		public SqlDocumentDataProvider SqlDocumentDataProvider
		{
			get 
			{ 
				// The cast cannot yield null.
				return DocumentDataProvider as SqlDocumentDataProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeProviderBase"/> for DocumentPropertyType.
		/// </summary>
		override public DocumentPropertyTypeProviderBase DocumentPropertyTypeProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeProvider==null) 
						{
							// Single creation under the shared lock, with settings captured here.
							innerSqlDocumentPropertyTypeProvider = new SqlDocumentPropertyTypeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeProvider; 
			}
		}
		private SqlDocumentPropertyTypeProvider innerSqlDocumentPropertyTypeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeProvider"/> for DocumentPropertyType.
		/// </summary>
		public SqlDocumentPropertyTypeProvider SqlDocumentPropertyTypeProvider
		{
			get 
			{ 
				// The same object as DocumentPropertyTypeProvider.
				return DocumentPropertyTypeProvider as SqlDocumentPropertyTypeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentInfoLegacyRecordProviderBase"/> for DocumentInfoLegacyRecord.
		/// </summary>
		override public DocumentInfoLegacyRecordProviderBase DocumentInfoLegacyRecordProvider
		{
			get 
			{ 
				if (innerSqlDocumentInfoLegacyRecordProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentInfoLegacyRecordProvider==null) 
						{
							// The settings in effect at first access stay for its lifetime.
							innerSqlDocumentInfoLegacyRecordProvider = new SqlDocumentInfoLegacyRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentInfoLegacyRecordProvider; 
			}
		}
		private SqlDocumentInfoLegacyRecordProvider innerSqlDocumentInfoLegacyRecordProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentInfoLegacyRecordProvider"/> for DocumentInfoLegacyRecord.
		/// </summary>
		public SqlDocumentInfoLegacyRecordProvider SqlDocumentInfoLegacyRecordProvider
		{
			get 
			{ 
				// Never null, given the backing field's type.
				return DocumentInfoLegacyRecordProvider as SqlDocumentInfoLegacyRecordProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueDataTypeProviderBase"/> for DocumentPropertyValueDataType.
		/// </summary>
		override public DocumentPropertyValueDataTypeProviderBase DocumentPropertyValueDataTypeProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueDataTypeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueDataTypeProvider==null) 
						{
							// Built once; concurrent callers share the single result.
							innerSqlDocumentPropertyValueDataTypeProvider = new SqlDocumentPropertyValueDataTypeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueDataTypeProvider; 
			}
		}
		private SqlDocumentPropertyValueDataTypeProvider innerSqlDocumentPropertyValueDataTypeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueDataTypeProvider"/> for DocumentPropertyValueDataType.
		/// </summary>
		public SqlDocumentPropertyValueDataTypeProvider SqlDocumentPropertyValueDataTypeProvider
		{
			get 
			{ 
				// Returns the same instance with its SQL type.
				return DocumentPropertyValueDataTypeProvider as SqlDocumentPropertyValueDataTypeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentGroupTreeStructureProviderBase"/> for DocumentGroupTreeStructure.
		/// </summary>
		override public DocumentGroupTreeStructureProviderBase DocumentGroupTreeStructureProvider
		{
			get 
			{ 
				if (innerSqlDocumentGroupTreeStructureProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentGroupTreeStructureProvider==null) 
						{
							// The connection string and mode are fixed when this line runs.
							innerSqlDocumentGroupTreeStructureProvider = new SqlDocumentGroupTreeStructureProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentGroupTreeStructureProvider; 
			}
		}
		private SqlDocumentGroupTreeStructureProvider innerSqlDocumentGroupTreeStructureProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentGroupTreeStructureProvider"/> for DocumentGroupTreeStructure.
		/// </summary>
		public SqlDocumentGroupTreeStructureProvider SqlDocumentGroupTreeStructureProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return DocumentGroupTreeStructureProvider as SqlDocumentGroupTreeStructureProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase"/> for DocumentPropertyValueLinkGroupXdocumentPropertyValue.
		/// </summary>
		override public DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider==null) 
						{
							// Created lazily under syncRoot, with the current three settings.
							innerSqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider = new SqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider; 
			}
		}
		private SqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider innerSqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider"/> for DocumentPropertyValueLinkGroupXdocumentPropertyValue.
		/// </summary>
		public SqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider SqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider
		{
			get 
			{ 
				// The same object as the base-typed property; never null.
				return DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider as SqlDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentLogProviderBase"/> for DocumentLog.
		/// </summary>
		override public DocumentLogProviderBase DocumentLogProvider
		{
			get 
			{ 
				if (innerSqlDocumentLogProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentLogProvider==null) 
						{
							// Later setter changes do not reach this instance.
							innerSqlDocumentLogProvider = new SqlDocumentLogProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentLogProvider; 
			}
		}
		private SqlDocumentLogProvider innerSqlDocumentLogProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentLogProvider"/> for DocumentLog.
		/// </summary>
		public SqlDocumentLogProvider SqlDocumentLogProvider
		{
			get 
			{ 
				// The same instance as DocumentLogProvider.
				return DocumentLogProvider as SqlDocumentLogProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowTriggerEnumXtriggerOptionEnumProviderBase"/> for WorkflowTriggerEnumXtriggerOptionEnum.
		/// </summary>
		override public WorkflowTriggerEnumXtriggerOptionEnumProviderBase WorkflowTriggerEnumXtriggerOptionEnumProvider
		{
			get 
			{ 
				if (innerSqlWorkflowTriggerEnumXtriggerOptionEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowTriggerEnumXtriggerOptionEnumProvider==null) 
						{
							// One instance per provider, with settings taken at first read.
							innerSqlWorkflowTriggerEnumXtriggerOptionEnumProvider = new SqlWorkflowTriggerEnumXtriggerOptionEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowTriggerEnumXtriggerOptionEnumProvider; 
			}
		}
		private SqlWorkflowTriggerEnumXtriggerOptionEnumProvider innerSqlWorkflowTriggerEnumXtriggerOptionEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowTriggerEnumXtriggerOptionEnumProvider"/> for WorkflowTriggerEnumXtriggerOptionEnum.
		/// </summary>
		public SqlWorkflowTriggerEnumXtriggerOptionEnumProvider SqlWorkflowTriggerEnumXtriggerOptionEnumProvider
		{
			get 
			{ 
				// Non-null by the field's declared type.
				return WorkflowTriggerEnumXtriggerOptionEnumProvider as SqlWorkflowTriggerEnumXtriggerOptionEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueGradeProviderBase"/> for DocumentPropertyValueGrade.
		/// </summary>
		override public DocumentPropertyValueGradeProviderBase DocumentPropertyValueGradeProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueGradeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueGradeProvider==null) 
						{
							// Built once under the shared static lock.
							innerSqlDocumentPropertyValueGradeProvider = new SqlDocumentPropertyValueGradeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueGradeProvider; 
			}
		}
		private SqlDocumentPropertyValueGradeProvider innerSqlDocumentPropertyValueGradeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueGradeProvider"/> for DocumentPropertyValueGrade.
		/// </summary>
		public SqlDocumentPropertyValueGradeProvider SqlDocumentPropertyValueGradeProvider
		{
			get 
			{ 
				// Returns the same object as DocumentPropertyValueGradeProvider.
				return DocumentPropertyValueGradeProvider as SqlDocumentPropertyValueGradeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeFormStormFieldProviderBase"/> for DocumentPropertyTypeFormStormField.
		/// </summary>
		override public DocumentPropertyTypeFormStormFieldProviderBase DocumentPropertyTypeFormStormFieldProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeFormStormFieldProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeFormStormFieldProvider==null) 
						{
							// Settings are captured here and not refreshed afterwards.
							innerSqlDocumentPropertyTypeFormStormFieldProvider = new SqlDocumentPropertyTypeFormStormFieldProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeFormStormFieldProvider; 
			}
		}
		private SqlDocumentPropertyTypeFormStormFieldProvider innerSqlDocumentPropertyTypeFormStormFieldProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeFormStormFieldProvider"/> for DocumentPropertyTypeFormStormField.
		/// </summary>
		public SqlDocumentPropertyTypeFormStormFieldProvider SqlDocumentPropertyTypeFormStormFieldProvider
		{
			get 
			{ 
				// The cast cannot fail.
				return DocumentPropertyTypeFormStormFieldProvider as SqlDocumentPropertyTypeFormStormFieldProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueXuserInfoProviderBase"/> for DocumentPropertyValueXuserInfo.
		/// </summary>
		override public DocumentPropertyValueXuserInfoProviderBase DocumentPropertyValueXuserInfoProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueXuserInfoProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueXuserInfoProvider==null) 
						{
							// Created on first access, with the connection string and flags
							// current then.
							innerSqlDocumentPropertyValueXuserInfoProvider = new SqlDocumentPropertyValueXuserInfoProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueXuserInfoProvider; 
			}
		}
		private SqlDocumentPropertyValueXuserInfoProvider innerSqlDocumentPropertyValueXuserInfoProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueXuserInfoProvider"/> for DocumentPropertyValueXuserInfo.
		/// </summary>
		public SqlDocumentPropertyValueXuserInfoProvider SqlDocumentPropertyValueXuserInfoProvider
		{
			get 
			{ 
				// The same instance as the base property.
				return DocumentPropertyValueXuserInfoProvider as SqlDocumentPropertyValueXuserInfoProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentGroupNodeProviderBase"/> for DocumentGroupNode.
		/// </summary>
		override public DocumentGroupNodeProviderBase DocumentGroupNodeProvider
		{
			get 
			{ 
				if (innerSqlDocumentGroupNodeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentGroupNodeProvider==null) 
						{
							// Double-checked creation leaves a single instance with frozen
							// settings.
							innerSqlDocumentGroupNodeProvider = new SqlDocumentGroupNodeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentGroupNodeProvider; 
			}
		}
		private SqlDocumentGroupNodeProvider innerSqlDocumentGroupNodeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentGroupNodeProvider"/> for DocumentGroupNode.
		/// </summary>
		public SqlDocumentGroupNodeProvider SqlDocumentGroupNodeProvider
		{
			get 
			{ 
				// Never null here.
				return DocumentGroupNodeProvider as SqlDocumentGroupNodeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase"/> for DocumentPropertyTypeRelationshipXdocumentPropertyValue.
		/// </summary>
		override public DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider==null) 
						{
							// Settings are fixed at first read; later changes are ignored by this
							// repository.
							innerSqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider = new SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider; 
			}
		}
		private SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider innerSqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider"/> for DocumentPropertyTypeRelationshipXdocumentPropertyValue.
		/// </summary>
		public SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider
		{
			get 
			{ 
				// Returns the same object, typed as the SQL class.
				return DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider as SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPreviewProviderBase"/> for DocumentPreview.
		/// </summary>
		override public DocumentPreviewProviderBase DocumentPreviewProvider
		{
			get 
			{ 
				if (innerSqlDocumentPreviewProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPreviewProvider==null) 
						{
							// Built once under syncRoot.
							innerSqlDocumentPreviewProvider = new SqlDocumentPreviewProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPreviewProvider; 
			}
		}
		private SqlDocumentPreviewProvider innerSqlDocumentPreviewProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPreviewProvider"/> for DocumentPreview.
		/// </summary>
		public SqlDocumentPreviewProvider SqlDocumentPreviewProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return DocumentPreviewProvider as SqlDocumentPreviewProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentGroupNodeIconProviderBase"/> for DocumentGroupNodeIcon.
		/// </summary>
		override public DocumentGroupNodeIconProviderBase DocumentGroupNodeIconProvider
		{
			get 
			{ 
				if (innerSqlDocumentGroupNodeIconProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentGroupNodeIconProvider==null) 
						{
							// The three settings are captured when this runs.
							innerSqlDocumentGroupNodeIconProvider = new SqlDocumentGroupNodeIconProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentGroupNodeIconProvider; 
			}
		}
		private SqlDocumentGroupNodeIconProvider innerSqlDocumentGroupNodeIconProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentGroupNodeIconProvider"/> for DocumentGroupNodeIcon.
		/// </summary>
		public SqlDocumentGroupNodeIconProvider SqlDocumentGroupNodeIconProvider
		{
			get 
			{ 
				// The same instance as DocumentGroupNodeIconProvider.
				return DocumentGroupNodeIconProvider as SqlDocumentGroupNodeIconProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentGroupNodeUserGroupRecordProviderBase"/> for DocumentGroupNodeUserGroupRecord.
		/// </summary>
		override public DocumentGroupNodeUserGroupRecordProviderBase DocumentGroupNodeUserGroupRecordProvider
		{
			get 
			{ 
				if (innerSqlDocumentGroupNodeUserGroupRecordProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentGroupNodeUserGroupRecordProvider==null) 
						{
							// Created lazily; later ConnectionString changes do not apply.
							innerSqlDocumentGroupNodeUserGroupRecordProvider = new SqlDocumentGroupNodeUserGroupRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentGroupNodeUserGroupRecordProvider; 
			}
		}
		private SqlDocumentGroupNodeUserGroupRecordProvider innerSqlDocumentGroupNodeUserGroupRecordProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentGroupNodeUserGroupRecordProvider"/> for DocumentGroupNodeUserGroupRecord.
		/// </summary>
		public SqlDocumentGroupNodeUserGroupRecordProvider SqlDocumentGroupNodeUserGroupRecordProvider
		{
			get 
			{ 
				// Non-null by the field's type.
				return DocumentGroupNodeUserGroupRecordProvider as SqlDocumentGroupNodeUserGroupRecordProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeDetailRecordProviderBase"/> for DocumentPropertyTypeDetailRecord.
		/// </summary>
		override public DocumentPropertyTypeDetailRecordProviderBase DocumentPropertyTypeDetailRecordProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeDetailRecordProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeDetailRecordProvider==null) 
						{
							// One instance per provider, with its mode fixed here.
							innerSqlDocumentPropertyTypeDetailRecordProvider = new SqlDocumentPropertyTypeDetailRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeDetailRecordProvider; 
			}
		}
		private SqlDocumentPropertyTypeDetailRecordProvider innerSqlDocumentPropertyTypeDetailRecordProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeDetailRecordProvider"/> for DocumentPropertyTypeDetailRecord.
		/// </summary>
		public SqlDocumentPropertyTypeDetailRecordProvider SqlDocumentPropertyTypeDetailRecordProvider
		{
			get 
			{ 
				// Returns the base property's object.
				return DocumentPropertyTypeDetailRecordProvider as SqlDocumentPropertyTypeDetailRecordProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentGroupNodeDocumentRecordProviderBase"/> for DocumentGroupNodeDocumentRecord.
		/// </summary>
		override public DocumentGroupNodeDocumentRecordProviderBase DocumentGroupNodeDocumentRecordProvider
		{
			get 
			{ 
				if (innerSqlDocumentGroupNodeDocumentRecordProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentGroupNodeDocumentRecordProvider==null) 
						{
							// Built once, with settings current at first access.
							innerSqlDocumentGroupNodeDocumentRecordProvider = new SqlDocumentGroupNodeDocumentRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentGroupNodeDocumentRecordProvider; 
			}
		}
		private SqlDocumentGroupNodeDocumentRecordProvider innerSqlDocumentGroupNodeDocumentRecordProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentGroupNodeDocumentRecordProvider"/> for DocumentGroupNodeDocumentRecord.
		/// </summary>
		public SqlDocumentGroupNodeDocumentRecordProvider SqlDocumentGroupNodeDocumentRecordProvider
		{
			get 
			{ 
				// The cast cannot yield null.
				return DocumentGroupNodeDocumentRecordProvider as SqlDocumentGroupNodeDocumentRecordProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueXuserGroupProviderBase"/> for DocumentPropertyValueXuserGroup.
		/// </summary>
		override public DocumentPropertyValueXuserGroupProviderBase DocumentPropertyValueXuserGroupProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueXuserGroupProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueXuserGroupProvider==null) 
						{
							// Guarded by the shared lock, so it is created only once.
							innerSqlDocumentPropertyValueXuserGroupProvider = new SqlDocumentPropertyValueXuserGroupProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueXuserGroupProvider; 
			}
		}
		private SqlDocumentPropertyValueXuserGroupProvider innerSqlDocumentPropertyValueXuserGroupProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueXuserGroupProvider"/> for DocumentPropertyValueXuserGroup.
		/// </summary>
		public SqlDocumentPropertyValueXuserGroupProvider SqlDocumentPropertyValueXuserGroupProvider
		{
			get 
			{ 
				// The same instance as DocumentPropertyValueXuserGroupProvider.
				return DocumentPropertyValueXuserGroupProvider as SqlDocumentPropertyValueXuserGroupProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyTypeAutoIdProviderBase"/> for DocumentPropertyTypeAutoId.
		/// </summary>
		override public DocumentPropertyTypeAutoIdProviderBase DocumentPropertyTypeAutoIdProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyTypeAutoIdProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyTypeAutoIdProvider==null) 
						{
							// Settings are frozen at this point for the repository's lifetime.
							innerSqlDocumentPropertyTypeAutoIdProvider = new SqlDocumentPropertyTypeAutoIdProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyTypeAutoIdProvider; 
			}
		}
		private SqlDocumentPropertyTypeAutoIdProvider innerSqlDocumentPropertyTypeAutoIdProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyTypeAutoIdProvider"/> for DocumentPropertyTypeAutoId.
		/// </summary>
		public SqlDocumentPropertyTypeAutoIdProvider SqlDocumentPropertyTypeAutoIdProvider
		{
			get 
			{ 
				// Never null, given the field's type.
				return DocumentPropertyTypeAutoIdProvider as SqlDocumentPropertyTypeAutoIdProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueIconProviderBase"/> for DocumentPropertyValueIcon.
		/// </summary>
		override public DocumentPropertyValueIconProviderBase DocumentPropertyValueIconProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueIconProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueIconProvider==null) 
						{
							// Created on demand under syncRoot.
							innerSqlDocumentPropertyValueIconProvider = new SqlDocumentPropertyValueIconProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueIconProvider; 
			}
		}
		private SqlDocumentPropertyValueIconProvider innerSqlDocumentPropertyValueIconProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueIconProvider"/> for DocumentPropertyValueIcon.
		/// </summary>
		public SqlDocumentPropertyValueIconProvider SqlDocumentPropertyValueIconProvider
		{
			get 
			{ 
				// Returns the same object with its SQL type.
				return DocumentPropertyValueIconProvider as SqlDocumentPropertyValueIconProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentNoteProviderBase"/> for DocumentNote.
		/// </summary>
		override public DocumentNoteProviderBase DocumentNoteProvider
		{
			get 
			{ 
				if (innerSqlDocumentNoteProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentNoteProvider==null) 
						{
							// The connection string and flags are read once here.
							innerSqlDocumentNoteProvider = new SqlDocumentNoteProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentNoteProvider; 
			}
		}
		private SqlDocumentNoteProvider innerSqlDocumentNoteProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentNoteProvider"/> for DocumentNote.
		/// </summary>
		public SqlDocumentNoteProvider SqlDocumentNoteProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return DocumentNoteProvider as SqlDocumentNoteProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueToolTipProviderBase"/> for DocumentPropertyValueToolTip.
		/// </summary>
		override public DocumentPropertyValueToolTipProviderBase DocumentPropertyValueToolTipProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueToolTipProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueToolTipProvider==null) 
						{
							// Later setter changes are not seen by this instance.
							innerSqlDocumentPropertyValueToolTipProvider = new SqlDocumentPropertyValueToolTipProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueToolTipProvider; 
			}
		}
		private SqlDocumentPropertyValueToolTipProvider innerSqlDocumentPropertyValueToolTipProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueToolTipProvider"/> for DocumentPropertyValueToolTip.
		/// </summary>
		public SqlDocumentPropertyValueToolTipProvider SqlDocumentPropertyValueToolTipProvider
		{
			get 
			{ 
				// The same instance as the base-typed property.
				return DocumentPropertyValueToolTipProvider as SqlDocumentPropertyValueToolTipProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserGroupProfileProviderBase"/> for UserGroupProfile.
		/// </summary>
		override public UserGroupProfileProviderBase UserGroupProfileProvider
		{
			get 
			{ 
				if (innerSqlUserGroupProfileProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserGroupProfileProvider==null) 
						{
							// Built once, with the settings current at first read.
							innerSqlUserGroupProfileProvider = new SqlUserGroupProfileProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserGroupProfileProvider; 
			}
		}
		private SqlUserGroupProfileProvider innerSqlUserGroupProfileProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserGroupProfileProvider"/> for UserGroupProfile.
		/// </summary>
		public SqlUserGroupProfileProvider SqlUserGroupProfileProvider
		{
			get 
			{ 
				// Non-null by the field's declared type.
				return UserGroupProfileProvider as SqlUserGroupProfileProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueLinkGroupProviderBase"/> for DocumentPropertyValueLinkGroup.
		/// </summary>
		override public DocumentPropertyValueLinkGroupProviderBase DocumentPropertyValueLinkGroupProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueLinkGroupProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueLinkGroupProvider==null) 
						{
							// Single creation under the shared static lock.
							innerSqlDocumentPropertyValueLinkGroupProvider = new SqlDocumentPropertyValueLinkGroupProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueLinkGroupProvider; 
			}
		}
		private SqlDocumentPropertyValueLinkGroupProvider innerSqlDocumentPropertyValueLinkGroupProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueLinkGroupProvider"/> for DocumentPropertyValueLinkGroup.
		/// </summary>
		public SqlDocumentPropertyValueLinkGroupProvider SqlDocumentPropertyValueLinkGroupProvider
		{
			get 
			{ 
				// Returns the same object as DocumentPropertyValueLinkGroupProvider.
				return DocumentPropertyValueLinkGroupProvider as SqlDocumentPropertyValueLinkGroupProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="SecurityRuleProviderBase"/> for SecurityRule.
		/// </summary>
		override public SecurityRuleProviderBase SecurityRuleProvider
		{
			get 
			{ 
				if (innerSqlSecurityRuleProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlSecurityRuleProvider==null) 
						{
							// Its stored-procedure mode is fixed at this moment.
							innerSqlSecurityRuleProvider = new SqlSecurityRuleProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlSecurityRuleProvider; 
			}
		}
		private SqlSecurityRuleProvider innerSqlSecurityRuleProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlSecurityRuleProvider"/> for SecurityRule.
		/// </summary>
		public SqlSecurityRuleProvider SqlSecurityRuleProvider
		{
			get 
			{ 
				// The cast cannot fail.
				return SecurityRuleProvider as SqlSecurityRuleProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserInfoProviderBase"/> for UserInfo.
		/// </summary>
		override public UserInfoProviderBase UserInfoProvider
		{
			get 
			{ 
				if (innerSqlUserInfoProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserInfoProvider==null) 
						{
							// Created lazily; settings are not refreshed afterwards.
							innerSqlUserInfoProvider = new SqlUserInfoProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserInfoProvider; 
			}
		}
		private SqlUserInfoProvider innerSqlUserInfoProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserInfoProvider"/> for UserInfo.
		/// </summary>
		public SqlUserInfoProvider SqlUserInfoProvider
		{
			get 
			{ 
				// The same instance as UserInfoProvider.
				return UserInfoProvider as SqlUserInfoProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentInfoProviderBase"/> for DocumentInfo.
		/// </summary>
		override public DocumentInfoProviderBase DocumentInfoProvider
		{
			get 
			{ 
				if (innerSqlDocumentInfoProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentInfoProvider==null) 
						{
							// Built once under syncRoot with the current connection string.
							innerSqlDocumentInfoProvider = new SqlDocumentInfoProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentInfoProvider; 
			}
		}
		private SqlDocumentInfoProvider innerSqlDocumentInfoProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentInfoProvider"/> for DocumentInfo.
		/// </summary>
		public SqlDocumentInfoProvider SqlDocumentInfoProvider
		{
			get 
			{ 
				// Never null here.
				return DocumentInfoProvider as SqlDocumentInfoProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="SecurityAccessEntityTypeProviderBase"/> for SecurityAccessEntityType.
		/// </summary>
		override public SecurityAccessEntityTypeProviderBase SecurityAccessEntityTypeProvider
		{
			get 
			{ 
				if (innerSqlSecurityAccessEntityTypeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlSecurityAccessEntityTypeProvider==null) 
						{
							// Captures the three settings at first access.
							innerSqlSecurityAccessEntityTypeProvider = new SqlSecurityAccessEntityTypeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlSecurityAccessEntityTypeProvider; 
			}
		}
		private SqlSecurityAccessEntityTypeProvider innerSqlSecurityAccessEntityTypeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlSecurityAccessEntityTypeProvider"/> for SecurityAccessEntityType.
		/// </summary>
		public SqlSecurityAccessEntityTypeProvider SqlSecurityAccessEntityTypeProvider
		{
			get 
			{ 
				// Returns the base property's object.
				return SecurityAccessEntityTypeProvider as SqlSecurityAccessEntityTypeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="SecurityAccessObjectTypeProviderBase"/> for SecurityAccessObjectType.
		/// </summary>
		override public SecurityAccessObjectTypeProviderBase SecurityAccessObjectTypeProvider
		{
			get 
			{ 
				if (innerSqlSecurityAccessObjectTypeProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlSecurityAccessObjectTypeProvider==null) 
						{
							// One instance per provider, created under the shared lock.
							innerSqlSecurityAccessObjectTypeProvider = new SqlSecurityAccessObjectTypeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlSecurityAccessObjectTypeProvider; 
			}
		}
		private SqlSecurityAccessObjectTypeProvider innerSqlSecurityAccessObjectTypeProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlSecurityAccessObjectTypeProvider"/> for SecurityAccessObjectType.
		/// </summary>
		public SqlSecurityAccessObjectTypeProvider SqlSecurityAccessObjectTypeProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return SecurityAccessObjectTypeProvider as SqlSecurityAccessObjectTypeProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserLogDetailsXmlProviderBase"/> for UserLogDetailsXml.
		/// </summary>
		override public UserLogDetailsXmlProviderBase UserLogDetailsXmlProvider
		{
			get 
			{ 
				if (innerSqlUserLogDetailsXmlProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserLogDetailsXmlProvider==null) 
						{
							// Later changes to ConnectionString or UseStoredProcedure do not reach
							// it.
							innerSqlUserLogDetailsXmlProvider = new SqlUserLogDetailsXmlProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserLogDetailsXmlProvider; 
			}
		}
		private SqlUserLogDetailsXmlProvider innerSqlUserLogDetailsXmlProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserLogDetailsXmlProvider"/> for UserLogDetailsXml.
		/// </summary>
		public SqlUserLogDetailsXmlProvider SqlUserLogDetailsXmlProvider
		{
			get 
			{ 
				// The same instance as UserLogDetailsXmlProvider.
				return UserLogDetailsXmlProvider as SqlUserLogDetailsXmlProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="HtmlDocumentTemplateProviderBase"/> for HtmlDocumentTemplate.
		/// </summary>
		override public HtmlDocumentTemplateProviderBase HtmlDocumentTemplateProvider
		{
			get 
			{ 
				if (innerSqlHtmlDocumentTemplateProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlHtmlDocumentTemplateProvider==null) 
						{
							// Built once, with its settings fixed here.
							innerSqlHtmlDocumentTemplateProvider = new SqlHtmlDocumentTemplateProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlHtmlDocumentTemplateProvider; 
			}
		}
		private SqlHtmlDocumentTemplateProvider innerSqlHtmlDocumentTemplateProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlHtmlDocumentTemplateProvider"/> for HtmlDocumentTemplate.
		/// </summary>
		public SqlHtmlDocumentTemplateProvider SqlHtmlDocumentTemplateProvider
		{
			get 
			{ 
				// Non-null by the field's type.
				return HtmlDocumentTemplateProvider as SqlHtmlDocumentTemplateProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="SearchProviderBase"/> for Search.
		/// </summary>
		override public SearchProviderBase SearchProvider
		{
			get 
			{ 
				if (innerSqlSearchProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlSearchProvider==null) 
						{
							// Created on first read with the values current then.
							innerSqlSearchProvider = new SqlSearchProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlSearchProvider; 
			}
		}
		private SqlSearchProvider innerSqlSearchProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlSearchProvider"/> for Search.
		/// </summary>
		public SqlSearchProvider SqlSearchProvider
		{
			get 
			{ 
				// The same object as SearchProvider.
				return SearchProvider as SqlSearchProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserGroupProviderBase"/> for UserGroup.
		/// </summary>
		override public UserGroupProviderBase UserGroupProvider
		{
			get 
			{ 
				if (innerSqlUserGroupProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserGroupProvider==null) 
						{
							// Double-checked creation under syncRoot.
							innerSqlUserGroupProvider = new SqlUserGroupProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserGroupProvider; 
			}
		}
		private SqlUserGroupProvider innerSqlUserGroupProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserGroupProvider"/> for UserGroup.
		/// </summary>
		public SqlUserGroupProvider SqlUserGroupProvider
		{
			get 
			{ 
				// The cast cannot yield null.
				return UserGroupProvider as SqlUserGroupProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserLogObjectTypeEnumProviderBase"/> for UserLogObjectTypeEnum.
		/// </summary>
		override public UserLogObjectTypeEnumProviderBase UserLogObjectTypeEnumProvider
		{
			get 
			{ 
				if (innerSqlUserLogObjectTypeEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserLogObjectTypeEnumProvider==null) 
						{
							// Settings are frozen for this repository's lifetime.
							innerSqlUserLogObjectTypeEnumProvider = new SqlUserLogObjectTypeEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserLogObjectTypeEnumProvider; 
			}
		}
		private SqlUserLogObjectTypeEnumProvider innerSqlUserLogObjectTypeEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserLogObjectTypeEnumProvider"/> for UserLogObjectTypeEnum.
		/// </summary>
		public SqlUserLogObjectTypeEnumProvider SqlUserLogObjectTypeEnumProvider
		{
			get 
			{ 
				// Returns the same instance with its SQL type.
				return UserLogObjectTypeEnumProvider as SqlUserLogObjectTypeEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="SequenceProviderBase"/> for Sequence.
		/// </summary>
		override public SequenceProviderBase SequenceProvider
		{
			get 
			{ 
				if (innerSqlSequenceProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlSequenceProvider==null) 
						{
							// Built once; concurrent first reads share the result.
							innerSqlSequenceProvider = new SqlSequenceProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlSequenceProvider; 
			}
		}
		private SqlSequenceProvider innerSqlSequenceProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlSequenceProvider"/> for Sequence.
		/// </summary>
		public SqlSequenceProvider SqlSequenceProvider
		{
			get 
			{ 
				// Never null, given the backing field's type.
				return SequenceProvider as SqlSequenceProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="BulkEmailProfileProviderBase"/> for BulkEmailProfile.
		/// </summary>
		override public BulkEmailProfileProviderBase BulkEmailProfileProvider
		{
			get 
			{ 
				if (innerSqlBulkEmailProfileProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlBulkEmailProfileProvider==null) 
						{
							// The connection string and mode are taken at this point.
							innerSqlBulkEmailProfileProvider = new SqlBulkEmailProfileProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlBulkEmailProfileProvider; 
			}
		}
		private SqlBulkEmailProfileProvider innerSqlBulkEmailProfileProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlBulkEmailProfileProvider"/> for BulkEmailProfile.
		/// </summary>
		public SqlBulkEmailProfileProvider SqlBulkEmailProfileProvider
		{
			get 
			{ 
				// The same instance as BulkEmailProfileProvider.
				return BulkEmailProfileProvider as SqlBulkEmailProfileProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentAdditionalXmlProviderBase"/> for DocumentAdditionalXml.
		/// </summary>
		override public DocumentAdditionalXmlProviderBase DocumentAdditionalXmlProvider
		{
			get 
			{ 
				if (innerSqlDocumentAdditionalXmlProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentAdditionalXmlProvider==null) 
						{
							// Created lazily under the shared lock.
							innerSqlDocumentAdditionalXmlProvider = new SqlDocumentAdditionalXmlProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentAdditionalXmlProvider; 
			}
		}
		private SqlDocumentAdditionalXmlProvider innerSqlDocumentAdditionalXmlProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentAdditionalXmlProvider"/> for DocumentAdditionalXml.
		/// </summary>
		public SqlDocumentAdditionalXmlProvider SqlDocumentAdditionalXmlProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return DocumentAdditionalXmlProvider as SqlDocumentAdditionalXmlProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="TextCasingEnumProviderBase"/> for TextCasingEnum.
		/// </summary>
		override public TextCasingEnumProviderBase TextCasingEnumProvider
		{
			get 
			{ 
				if (innerSqlTextCasingEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlTextCasingEnumProvider==null) 
						{
							// Later setter changes are ignored by this instance.
							innerSqlTextCasingEnumProvider = new SqlTextCasingEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlTextCasingEnumProvider; 
			}
		}
		private SqlTextCasingEnumProvider innerSqlTextCasingEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlTextCasingEnumProvider"/> for TextCasingEnum.
		/// </summary>
		public SqlTextCasingEnumProvider SqlTextCasingEnumProvider
		{
			get 
			{ 
				// Returns the base property's object.
				return TextCasingEnumProvider as SqlTextCasingEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserLogOperationTypeEnumProviderBase"/> for UserLogOperationTypeEnum.
		/// </summary>
		override public UserLogOperationTypeEnumProviderBase UserLogOperationTypeEnumProvider
		{
			get 
			{ 
				if (innerSqlUserLogOperationTypeEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserLogOperationTypeEnumProvider==null) 
						{
							// One instance per provider, with settings captured here.
							innerSqlUserLogOperationTypeEnumProvider = new SqlUserLogOperationTypeEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserLogOperationTypeEnumProvider; 
			}
		}
		private SqlUserLogOperationTypeEnumProvider innerSqlUserLogOperationTypeEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserLogOperationTypeEnumProvider"/> for UserLogOperationTypeEnum.
		/// </summary>
		public SqlUserLogOperationTypeEnumProvider SqlUserLogOperationTypeEnumProvider
		{
			get 
			{ 
				// Non-null by the declared field type.
				return UserLogOperationTypeEnumProvider as SqlUserLogOperationTypeEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="LicenseXuserProviderBase"/> for LicenseXuser.
		/// </summary>
		override public LicenseXuserProviderBase LicenseXuserProvider
		{
			get 
			{ 
				if (innerSqlLicenseXuserProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlLicenseXuserProvider==null) 
						{
							// Built once under syncRoot.
							innerSqlLicenseXuserProvider = new SqlLicenseXuserProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlLicenseXuserProvider; 
			}
		}
		private SqlLicenseXuserProvider innerSqlLicenseXuserProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlLicenseXuserProvider"/> for LicenseXuser.
		/// </summary>
		public SqlLicenseXuserProvider SqlLicenseXuserProvider
		{
			get 
			{ 
				// The same instance as LicenseXuserProvider.
				return LicenseXuserProvider as SqlLicenseXuserProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserLogProviderBase"/> for UserLog.
		/// </summary>
		override public UserLogProviderBase UserLogProvider
		{
			get 
			{ 
				if (innerSqlUserLogProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserLogProvider==null) 
						{
							// Settings are fixed at first access.
							innerSqlUserLogProvider = new SqlUserLogProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserLogProvider; 
			}
		}
		private SqlUserLogProvider innerSqlUserLogProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserLogProvider"/> for UserLog.
		/// </summary>
		public SqlUserLogProvider SqlUserLogProvider
		{
			get 
			{ 
				// The cast cannot fail.
				return UserLogProvider as SqlUserLogProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserLogDetailsProviderBase"/> for UserLogDetails.
		/// </summary>
		override public UserLogDetailsProviderBase UserLogDetailsProvider
		{
			get 
			{ 
				if (innerSqlUserLogDetailsProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserLogDetailsProvider==null) 
						{
							// Created on demand with the current three settings.
							innerSqlUserLogDetailsProvider = new SqlUserLogDetailsProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserLogDetailsProvider; 
			}
		}
		private SqlUserLogDetailsProvider innerSqlUserLogDetailsProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserLogDetailsProvider"/> for UserLogDetails.
		/// </summary>
		public SqlUserLogDetailsProvider SqlUserLogDetailsProvider
		{
			get 
			{ 
				// The same object as UserLogDetailsProvider.
				return UserLogDetailsProvider as SqlUserLogDetailsProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="IoErrorProviderBase"/> for IoError.
		/// </summary>
		override public IoErrorProviderBase IoErrorProvider
		{
			get 
			{ 
				if (innerSqlIoErrorProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlIoErrorProvider==null) 
						{
							// Built once; later ConnectionString changes do not apply.
							innerSqlIoErrorProvider = new SqlIoErrorProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlIoErrorProvider; 
			}
		}
		private SqlIoErrorProvider innerSqlIoErrorProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlIoErrorProvider"/> for IoError.
		/// </summary>
		public SqlIoErrorProvider SqlIoErrorProvider
		{
			get 
			{ 
				// Never null here.
				return IoErrorProvider as SqlIoErrorProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionOptionProviderBase"/> for WorkflowActionOption.
		/// </summary>
		override public WorkflowActionOptionProviderBase WorkflowActionOptionProvider
		{
			get 
			{ 
				if (innerSqlWorkflowActionOptionProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowActionOptionProvider==null) 
						{
							// Single creation guarded by the shared lock.
							innerSqlWorkflowActionOptionProvider = new SqlWorkflowActionOptionProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowActionOptionProvider; 
			}
		}
		private SqlWorkflowActionOptionProvider innerSqlWorkflowActionOptionProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionOptionProvider"/> for WorkflowActionOption.
		/// </summary>
		public SqlWorkflowActionOptionProvider SqlWorkflowActionOptionProvider
		{
			get 
			{ 
				// Returns the same instance typed as the SQL class.
				return WorkflowActionOptionProvider as SqlWorkflowActionOptionProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="SavedViewProviderBase"/> for SavedView.
		/// </summary>
		override public SavedViewProviderBase SavedViewProvider
		{
			get 
			{ 
				if (innerSqlSavedViewProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlSavedViewProvider==null) 
						{
							// The settings in effect at this moment stay for its lifetime.
							innerSqlSavedViewProvider = new SqlSavedViewProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlSavedViewProvider; 
			}
		}
		private SqlSavedViewProvider innerSqlSavedViewProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlSavedViewProvider"/> for SavedView.
		/// </summary>
		public SqlSavedViewProvider SqlSavedViewProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return SavedViewProvider as SqlSavedViewProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionEnumXactionOptionEnumProviderBase"/> for WorkflowActionEnumXactionOptionEnum.
		/// </summary>
		override public WorkflowActionEnumXactionOptionEnumProviderBase WorkflowActionEnumXactionOptionEnumProvider
		{
			get 
			{ 
				if (innerSqlWorkflowActionEnumXactionOptionEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowActionEnumXactionOptionEnumProvider==null) 
						{
							// Created lazily, with its mode fixed here.
							innerSqlWorkflowActionEnumXactionOptionEnumProvider = new SqlWorkflowActionEnumXactionOptionEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowActionEnumXactionOptionEnumProvider; 
			}
		}
		private SqlWorkflowActionEnumXactionOptionEnumProvider innerSqlWorkflowActionEnumXactionOptionEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionEnumXactionOptionEnumProvider"/> for WorkflowActionEnumXactionOptionEnum.
		/// </summary>
		public SqlWorkflowActionEnumXactionOptionEnumProvider SqlWorkflowActionEnumXactionOptionEnumProvider
		{
			get 
			{ 
				// The same instance as the base-typed property.
				return WorkflowActionEnumXactionOptionEnumProvider as SqlWorkflowActionEnumXactionOptionEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowTriggerXactionProviderBase"/> for WorkflowTriggerXaction.
		/// </summary>
		override public WorkflowTriggerXactionProviderBase WorkflowTriggerXactionProvider
		{
			get 
			{ 
				if (innerSqlWorkflowTriggerXactionProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowTriggerXactionProvider==null) 
						{
							// Built once under syncRoot with the current values.
							innerSqlWorkflowTriggerXactionProvider = new SqlWorkflowTriggerXactionProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowTriggerXactionProvider; 
			}
		}
		private SqlWorkflowTriggerXactionProvider innerSqlWorkflowTriggerXactionProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowTriggerXactionProvider"/> for WorkflowTriggerXaction.
		/// </summary>
		public SqlWorkflowTriggerXactionProvider SqlWorkflowTriggerXactionProvider
		{
			get 
			{ 
				// Non-null by the field's type.
				return WorkflowTriggerXactionProvider as SqlWorkflowTriggerXactionProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionOptionOrderingProviderBase"/> for WorkflowActionOptionOrdering.
		/// </summary>
		override public WorkflowActionOptionOrderingProviderBase WorkflowActionOptionOrderingProvider
		{
			get 
			{ 
				if (innerSqlWorkflowActionOptionOrderingProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowActionOptionOrderingProvider==null) 
						{
							// Settings are captured at first read and not refreshed.
							innerSqlWorkflowActionOptionOrderingProvider = new SqlWorkflowActionOptionOrderingProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowActionOptionOrderingProvider; 
			}
		}
		private SqlWorkflowActionOptionOrderingProvider innerSqlWorkflowActionOptionOrderingProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionOptionOrderingProvider"/> for WorkflowActionOptionOrdering.
		/// </summary>
		public SqlWorkflowActionOptionOrderingProvider SqlWorkflowActionOptionOrderingProvider
		{
			get 
			{ 
				// Returns the same object as WorkflowActionOptionOrderingProvider.
				return WorkflowActionOptionOrderingProvider as SqlWorkflowActionOptionOrderingProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="LicenseSlotProviderBase"/> for LicenseSlot.
		/// </summary>
		override public LicenseSlotProviderBase LicenseSlotProvider
		{
			get 
			{ 
				if (innerSqlLicenseSlotProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlLicenseSlotProvider==null) 
						{
							// One instance per provider, created under the shared lock.
							innerSqlLicenseSlotProvider = new SqlLicenseSlotProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlLicenseSlotProvider; 
			}
		}
		private SqlLicenseSlotProvider innerSqlLicenseSlotProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlLicenseSlotProvider"/> for LicenseSlot.
		/// </summary>
		public SqlLicenseSlotProvider SqlLicenseSlotProvider
		{
			get 
			{ 
				// The cast cannot yield null.
				return LicenseSlotProvider as SqlLicenseSlotProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="ExternalDataSourceProviderBase"/> for ExternalDataSource.
		/// </summary>
		override public ExternalDataSourceProviderBase ExternalDataSourceProvider
		{
			get 
			{ 
				if (innerSqlExternalDataSourceProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlExternalDataSourceProvider==null) 
						{
							// Later setter changes are not applied to this repository.
							innerSqlExternalDataSourceProvider = new SqlExternalDataSourceProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlExternalDataSourceProvider; 
			}
		}
		private SqlExternalDataSourceProvider innerSqlExternalDataSourceProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlExternalDataSourceProvider"/> for ExternalDataSource.
		/// </summary>
		public SqlExternalDataSourceProvider SqlExternalDataSourceProvider
		{
			get 
			{ 
				// The same instance as ExternalDataSourceProvider.
				return ExternalDataSourceProvider as SqlExternalDataSourceProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserViewAccessToDocumentInfoProviderBase"/> for UserViewAccessToDocumentInfo.
		/// </summary>
		override public UserViewAccessToDocumentInfoProviderBase UserViewAccessToDocumentInfoProvider
		{
			get 
			{ 
				if (innerSqlUserViewAccessToDocumentInfoProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserViewAccessToDocumentInfoProvider==null) 
						{
							// Built once, with settings frozen here.
							innerSqlUserViewAccessToDocumentInfoProvider = new SqlUserViewAccessToDocumentInfoProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserViewAccessToDocumentInfoProvider; 
			}
		}
		private SqlUserViewAccessToDocumentInfoProvider innerSqlUserViewAccessToDocumentInfoProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserViewAccessToDocumentInfoProvider"/> for UserViewAccessToDocumentInfo.
		/// </summary>
		public SqlUserViewAccessToDocumentInfoProvider SqlUserViewAccessToDocumentInfoProvider
		{
			get 
			{ 
				// Never null, given the field's type.
				return UserViewAccessToDocumentInfoProvider as SqlUserViewAccessToDocumentInfoProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionOrderingProviderBase"/> for WorkflowActionOrdering.
		/// </summary>
		override public WorkflowActionOrderingProviderBase WorkflowActionOrderingProvider
		{
			get 
			{ 
				if (innerSqlWorkflowActionOrderingProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowActionOrderingProvider==null) 
						{
							// Created on first access under syncRoot.
							innerSqlWorkflowActionOrderingProvider = new SqlWorkflowActionOrderingProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowActionOrderingProvider; 
			}
		}
		private SqlWorkflowActionOrderingProvider innerSqlWorkflowActionOrderingProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionOrderingProvider"/> for WorkflowActionOrdering.
		/// </summary>
		public SqlWorkflowActionOrderingProvider SqlWorkflowActionOrderingProvider
		{
			get 
			{ 
				// Returns the base property's object.
				return WorkflowActionOrderingProvider as SqlWorkflowActionOrderingProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WordFooterTemplateProviderBase"/> for WordFooterTemplate.
		/// </summary>
		override public WordFooterTemplateProviderBase WordFooterTemplateProvider
		{
			get 
			{ 
				if (innerSqlWordFooterTemplateProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWordFooterTemplateProvider==null) 
						{
							// The connection string and mode are read once here.
							innerSqlWordFooterTemplateProvider = new SqlWordFooterTemplateProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWordFooterTemplateProvider; 
			}
		}
		private SqlWordFooterTemplateProvider innerSqlWordFooterTemplateProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWordFooterTemplateProvider"/> for WordFooterTemplate.
		/// </summary>
		public SqlWordFooterTemplateProvider SqlWordFooterTemplateProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return WordFooterTemplateProvider as SqlWordFooterTemplateProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserGroupRecordProviderBase"/> for UserGroupRecord.
		/// </summary>
		override public UserGroupRecordProviderBase UserGroupRecordProvider
		{
			get 
			{ 
				if (innerSqlUserGroupRecordProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserGroupRecordProvider==null) 
						{
							// Single creation, with settings current at first read.
							innerSqlUserGroupRecordProvider = new SqlUserGroupRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserGroupRecordProvider; 
			}
		}
		private SqlUserGroupRecordProvider innerSqlUserGroupRecordProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserGroupRecordProvider"/> for UserGroupRecord.
		/// </summary>
		public SqlUserGroupRecordProvider SqlUserGroupRecordProvider
		{
			get 
			{ 
				// The same instance as UserGroupRecordProvider.
				return UserGroupRecordProvider as SqlUserGroupRecordProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowOrderingProviderBase"/> for WorkflowOrdering.
		/// </summary>
		override public WorkflowOrderingProviderBase WorkflowOrderingProvider
		{
			get 
			{ 
				if (innerSqlWorkflowOrderingProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowOrderingProvider==null) 
						{
							// Built lazily under the shared static lock.
							innerSqlWorkflowOrderingProvider = new SqlWorkflowOrderingProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowOrderingProvider; 
			}
		}
		private SqlWorkflowOrderingProvider innerSqlWorkflowOrderingProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowOrderingProvider"/> for WorkflowOrdering.
		/// </summary>
		public SqlWorkflowOrderingProvider SqlWorkflowOrderingProvider
		{
			get 
			{ 
				// Non-null by the declared field type.
				return WorkflowOrderingProvider as SqlWorkflowOrderingProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="UserLogObjectTypeEnumXoperationTypeEnumProviderBase"/> for UserLogObjectTypeEnumXoperationTypeEnum.
		/// </summary>
		override public UserLogObjectTypeEnumXoperationTypeEnumProviderBase UserLogObjectTypeEnumXoperationTypeEnumProvider
		{
			get 
			{ 
				if (innerSqlUserLogObjectTypeEnumXoperationTypeEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlUserLogObjectTypeEnumXoperationTypeEnumProvider==null) 
						{
							// Settings are fixed when this line runs.
							innerSqlUserLogObjectTypeEnumXoperationTypeEnumProvider = new SqlUserLogObjectTypeEnumXoperationTypeEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlUserLogObjectTypeEnumXoperationTypeEnumProvider; 
			}
		}
		private SqlUserLogObjectTypeEnumXoperationTypeEnumProvider innerSqlUserLogObjectTypeEnumXoperationTypeEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlUserLogObjectTypeEnumXoperationTypeEnumProvider"/> for UserLogObjectTypeEnumXoperationTypeEnum.
		/// </summary>
		public SqlUserLogObjectTypeEnumXoperationTypeEnumProvider SqlUserLogObjectTypeEnumXoperationTypeEnumProvider
		{
			get 
			{ 
				// Returns the same object with its SQL type.
				return UserLogObjectTypeEnumXoperationTypeEnumProvider as SqlUserLogObjectTypeEnumXoperationTypeEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="NotificationProviderBase"/> for Notification.
		/// </summary>
		override public NotificationProviderBase NotificationProvider
		{
			get 
			{ 
				if (innerSqlNotificationProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlNotificationProvider==null) 
						{
							// Created once; later ConnectionString changes do not reach it.
							innerSqlNotificationProvider = new SqlNotificationProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlNotificationProvider; 
			}
		}
		private SqlNotificationProvider innerSqlNotificationProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlNotificationProvider"/> for Notification.
		/// </summary>
		public SqlNotificationProvider SqlNotificationProvider
		{
			get 
			{ 
				// The cast cannot fail.
				return NotificationProvider as SqlNotificationProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowTriggerOptionEnumProviderBase"/> for WorkflowTriggerOptionEnum.
		/// </summary>
		override public WorkflowTriggerOptionEnumProviderBase WorkflowTriggerOptionEnumProvider
		{
			get 
			{ 
				if (innerSqlWorkflowTriggerOptionEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowTriggerOptionEnumProvider==null) 
						{
							// One instance per provider, built under syncRoot.
							innerSqlWorkflowTriggerOptionEnumProvider = new SqlWorkflowTriggerOptionEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowTriggerOptionEnumProvider; 
			}
		}
		private SqlWorkflowTriggerOptionEnumProvider innerSqlWorkflowTriggerOptionEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowTriggerOptionEnumProvider"/> for WorkflowTriggerOptionEnum.
		/// </summary>
		public SqlWorkflowTriggerOptionEnumProvider SqlWorkflowTriggerOptionEnumProvider
		{
			get 
			{ 
				// The same instance as WorkflowTriggerOptionEnumProvider.
				return WorkflowTriggerOptionEnumProvider as SqlWorkflowTriggerOptionEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowLastProcesedProviderBase"/> for WorkflowLastProcesed.
		/// </summary>
		override public WorkflowLastProcesedProviderBase WorkflowLastProcesedProvider
		{
			get 
			{ 
				if (innerSqlWorkflowLastProcesedProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowLastProcesedProvider==null) 
						{
							// Captures the three settings at first access.
							innerSqlWorkflowLastProcesedProvider = new SqlWorkflowLastProcesedProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowLastProcesedProvider; 
			}
		}
		private SqlWorkflowLastProcesedProvider innerSqlWorkflowLastProcesedProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowLastProcesedProvider"/> for WorkflowLastProcesed.
		/// </summary>
		public SqlWorkflowLastProcesedProvider SqlWorkflowLastProcesedProvider
		{
			get 
			{ 
				// Never null here.
				return WorkflowLastProcesedProvider as SqlWorkflowLastProcesedProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowActionOptionEnumProviderBase"/> for WorkflowActionOptionEnum.
		/// </summary>
		override public WorkflowActionOptionEnumProviderBase WorkflowActionOptionEnumProvider
		{
			get 
			{ 
				if (innerSqlWorkflowActionOptionEnumProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowActionOptionEnumProvider==null) 
						{
							// Built once, with its mode frozen here.
							innerSqlWorkflowActionOptionEnumProvider = new SqlWorkflowActionOptionEnumProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowActionOptionEnumProvider; 
			}
		}
		private SqlWorkflowActionOptionEnumProvider innerSqlWorkflowActionOptionEnumProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowActionOptionEnumProvider"/> for WorkflowActionOptionEnum.
		/// </summary>
		public SqlWorkflowActionOptionEnumProvider SqlWorkflowActionOptionEnumProvider
		{
			get 
			{ 
				// Returns the base property's object.
				return WorkflowActionOptionEnumProvider as SqlWorkflowActionOptionEnumProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="DocumentPropertyValueDataTypeFileProviderBase"/> for DocumentPropertyValueDataTypeFile.
		/// </summary>
		override public DocumentPropertyValueDataTypeFileProviderBase DocumentPropertyValueDataTypeFileProvider
		{
			get 
			{ 
				if (innerSqlDocumentPropertyValueDataTypeFileProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlDocumentPropertyValueDataTypeFileProvider==null) 
						{
							// Created lazily with the current settings.
							innerSqlDocumentPropertyValueDataTypeFileProvider = new SqlDocumentPropertyValueDataTypeFileProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlDocumentPropertyValueDataTypeFileProvider; 
			}
		}
		private SqlDocumentPropertyValueDataTypeFileProvider innerSqlDocumentPropertyValueDataTypeFileProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlDocumentPropertyValueDataTypeFileProvider"/> for DocumentPropertyValueDataTypeFile.
		/// </summary>
		public SqlDocumentPropertyValueDataTypeFileProvider SqlDocumentPropertyValueDataTypeFileProvider
		{
			get 
			{ 
				// The as-cast always succeeds.
				return DocumentPropertyValueDataTypeFileProvider as SqlDocumentPropertyValueDataTypeFileProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="WorkflowTriggerOptionProviderBase"/> for WorkflowTriggerOption.
		/// </summary>
		override public WorkflowTriggerOptionProviderBase WorkflowTriggerOptionProvider
		{
			get 
			{ 
				if (innerSqlWorkflowTriggerOptionProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlWorkflowTriggerOptionProvider==null) 
						{
							// Later setter changes are ignored by this instance.
							innerSqlWorkflowTriggerOptionProvider = new SqlWorkflowTriggerOptionProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlWorkflowTriggerOptionProvider; 
			}
		}
		private SqlWorkflowTriggerOptionProvider innerSqlWorkflowTriggerOptionProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlWorkflowTriggerOptionProvider"/> for WorkflowTriggerOption.
		/// </summary>
		public SqlWorkflowTriggerOptionProvider SqlWorkflowTriggerOptionProvider
		{
			get 
			{ 
				// The same instance as WorkflowTriggerOptionProvider.
				return WorkflowTriggerOptionProvider as SqlWorkflowTriggerOptionProvider; 
			}
		}
		/// <summary>
		/// Gets the default Concrete <see cref="IoViewUserLogProviderBase"/> for IoViewUserLog.
		/// </summary>
		override public IoViewUserLogProviderBase IoViewUserLogProvider
		{
			get 
			{ 
				if (innerSqlIoViewUserLogProvider==null) 
				{
					lock(syncRoot)
					{
						if (innerSqlIoViewUserLogProvider==null) 
						{
							// Built once under the shared lock, with settings fixed at first read.
							innerSqlIoViewUserLogProvider = new SqlIoViewUserLogProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				return innerSqlIoViewUserLogProvider; 
			}
		}
		private SqlIoViewUserLogProvider innerSqlIoViewUserLogProvider;
		
		/// <summary>
		/// Gets the Sql <see cref="SqlIoViewUserLogProvider"/> for IoViewUserLog.
		/// </summary>
		public SqlIoViewUserLogProvider SqlIoViewUserLogProvider
		{
			get 
			{ 
				// Non-null by the field's declared type.
				return IoViewUserLogProvider as SqlIoViewUserLogProvider; 
			}
		}
		#endregion

		#region Custom Methods

		#region ExecuteNonQuery Methods

		/// <summary>
		/// Executes a stored procedure and returns the number of rows affected.
		/// </summary>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>Returns the number of rows affected.</returns>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues) 
		{
			
			// A new SqlDatabase is built on every call from the current _connectionString, and
			// nothing is cached between calls. Connection reuse comes from SqlClient pooling keyed
			// on that string.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// EntLib discovers the procedure's parameters from the server and caches them per
			// procedure. It assigns parameterValues by position, one value per declared parameter
			// and in declaration order; a count mismatch throws before execution.
			return database.ExecuteNonQuery(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a stored procedure and returns the number of rows affected.
		/// </summary>
		/// <param name="transactionManager">A EntLib custom class that allow user to manage transaction (Start, Commit, Rollback)</param>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>Returns the number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues) 
		{
			
			// This overload builds a SqlDatabase from _connectionString instead of using
			// transactionManager.Database. The command still runs on the connection of
			// TransactionObject, because EntLib binds a transactional command to its transaction's
			// connection. A null transactionManager throws NullReferenceException when
			// TransactionObject is read.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// get the internal transaction
			return database.ExecuteNonQuery(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override void ExecuteNonQuery(System.Data.Common.DbCommand commandWrapper) 
		{
			
			// The caller keeps ownership of commandWrapper. EntLib sets its connection, then opens
			// and closes that connection around this one execution.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
						
			// The affected-row count from EntLib is discarded; this overload returns nothing.
			database.ExecuteNonQuery(commandWrapper);
		}

		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override void ExecuteNonQuery(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper)
		{
			
			// As with the stored-procedure overload, the database object comes from
			// _connectionString while execution follows TransactionObject's connection.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
									
			// get the internal transaction
			database.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes a DbCommand and returns the number of rows affected.
		/// </summary>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override int ExecuteNonQuery(CommandType commandType, string commandText) 
		{
			
			// No parameters can be passed in this form.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
		
			// With CommandType.Text, commandText is sent as given. With
			// CommandType.StoredProcedure, it is taken as a procedure name called with no
			// arguments.
			return database.ExecuteNonQuery(commandType, commandText);
		}

		/// <summary>
		/// Executes a DbCommand and returns the number of rows affected.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText) 
		{
			
			// Uses the manager's own Database, so the connection string is the one the manager was
			// created with, which can differ from the current _connectionString. A null
			// transactionManager throws NullReferenceException here.
			Database database = transactionManager.Database;
									
			// The row count comes from SQL Server and depends on SET NOCOUNT; a procedure with
			// NOCOUNT ON returns -1.
			return database.ExecuteNonQuery(transactionManager.TransactionObject, commandType, commandText);
		}

		#endregion

		#region ExecuteReader Methods

		/// <summary>
		/// Executes a DbCommand and returns a IDataReader
		/// </summary>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			
			// The connection opened for the reader is tied to the reader itself.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			// EntLib opens a connection and returns the reader with
			// CommandBehavior.CloseConnection. The caller must dispose the reader, or the pooled
			// connection stays checked out.
			return database.ExecuteReader(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a DbCommand and returns a IDataReader
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// The reader shares the transaction's connection, so closing it leaves that connection
			// open. It must be closed before the next command on the same transaction, because
			// SqlClient allows one open reader per connection unless MARS is enabled.
			Database database = transactionManager.Database;
			
			// get the internal transaction
			return database.ExecuteReader(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a DbCommand and returns a IDataReader
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override IDataReader ExecuteReader(System.Data.Common.DbCommand commandWrapper) 
		{
			// The caller's command object is bound to a fresh connection opened for this reader.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
						
			// As with the stored-procedure overload, disposing the returned reader is what
			// releases the connection.
			return database.ExecuteReader(commandWrapper);
		}

		/// <summary>
		/// Executes a DbCommand and returns a IDataReader
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper)
		{
			// The manager's Database and transaction are used, so the reader's lifetime rules
			// follow the transaction, not a private connection.
			Database database = transactionManager.Database;
						
			// get the internal transaction
			return database.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes a DbCommand and returns a IDataReader
		/// </summary>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			// commandText runs without parameters; a procedure name under
			// CommandType.StoredProcedure gets no arguments.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
		
			// The connection closes only when the returned reader is disposed.
			return database.ExecuteReader(commandType, commandText);
		}

		/// <summary>
		/// Executes a DbCommand and returns a IDataReader
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Connection and transaction both belong to transactionManager. Committing or rolling
			// back while this reader is open fails until it is closed.
			Database database = transactionManager.Database;
									
			// The reader must be closed before the manager issues further commands on the same
			// connection.
			return database.ExecuteReader(transactionManager.TransactionObject, commandType, commandText);
		}
			
		#endregion

		#region ExecuteDataSet Methods

		/// <summary>
		/// Executes a stored procedure and returns a DataSet
		/// </summary>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			
			// All result sets are read into memory before returning, and the connection is
			// released before the DataSet comes back. Large results cost memory rather than a held
			// connection.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			// Parameter values follow the same positional, count-checked assignment as
			// ExecuteNonQuery.
			return database.ExecuteDataSet(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a stored procedure and returns a DataSet
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			
			// The DataSet is filled inside the transaction, so it can see rows the transaction has
			// written but not yet committed.
			Database database = transactionManager.Database;
						
			// get the internal transaction
			return database.ExecuteDataSet(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a stored procedure and returns a DataSet.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override DataSet ExecuteDataSet(System.Data.Common.DbCommand commandWrapper) 
		{
			// Each call creates its own SqlDatabase from the current _connectionString.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
		
			// The whole result is buffered, so the command's connection is closed again when this
			// returns.
			return database.ExecuteDataSet(commandWrapper);
		}

		/// <summary>
		/// Executes a stored procedure and returns a DataSet.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper) 
		{
			// The manager's Database is used, so the transaction's connection string applies
			// rather than the provider's current one.
			Database database = transactionManager.Database;
									
			// get the internal transaction
			return database.ExecuteDataSet(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes a DbCommand and returns a DataSet
		/// </summary>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override DataSet ExecuteDataSet(CommandType commandType, string commandText) 
		{
			// No parameters can be supplied here; any values must already be in commandText.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			// Each result set returned by the command becomes one table in the DataSet, in order.
			return database.ExecuteDataSet(commandType, commandText);
		}

		/// <summary>
		/// Executes a DbCommand and returns a DataSet
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// A null transactionManager throws NullReferenceException here, before any database
			// work.
			Database database = transactionManager.Database;
									
			// The transaction stays open after the fill; commit or rollback remains the manager's
			// job.
			return database.ExecuteDataSet(transactionManager.TransactionObject, commandType, commandText);
		}
		
		#endregion

		#region ExecuteScalar Methods

		/// <summary>
		/// Execute a stored procedure and return the first record returned
		/// </summary>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		public override object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			
			// A fresh SqlDatabase per call, so there is no shared state between scalar calls.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			// Returns the first column of the first row. It is null when no row comes back and
			// DBNull.Value when that cell is SQL NULL, so callers must check both before casting.
			return database.ExecuteScalar(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a stored procedure and return the first record returned
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="storedProcedureName">Name of the procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		public override object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// The value is read inside the transaction and can reflect uncommitted writes made
			// through the same manager.
			Database database = transactionManager.Database;
									
			// get the internal transaction
			return database.ExecuteScalar(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override object ExecuteScalar(System.Data.Common.DbCommand commandWrapper) 
		{
			
			// The caller's command is executed on a connection opened and closed for this call
			// only.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			// Extra rows and columns are ignored; only the first cell of the first result set is
			// returned.
			return database.ExecuteScalar(commandWrapper);
		}

		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override object ExecuteScalar(TransactionManager transactionManager, System.Data.Common.DbCommand commandWrapper) 
		{
			// The manager's Database and transaction are both used, unlike the transactional
			// ExecuteNonQuery overloads.
			Database database = transactionManager.Database;
									
			// get the internal transaction
			return database.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override object ExecuteScalar(CommandType commandType, string commandText) 
		{
			// commandText runs with no parameters, as text or as an argument-less procedure
			// depending on commandType.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			// No rows gives null and a NULL cell gives DBNull.Value, the same as the other scalar
			// overloads.
			return database.ExecuteScalar(commandType, commandText);
		}

		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="commandType">One of the <see cref="System.Data.CommandType"/> values.</param>
		/// <param name="commandText">The SQL statement to execute.</param>
		public override object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText) 
		{
			// The connection string is the manager's, not necessarily the current
			// _connectionString.
			Database database = transactionManager.Database;
									
			// Only the first cell is returned; the transaction stays open afterwards.
			return database.ExecuteScalar(transactionManager.TransactionObject, commandType, commandText);
		}
		#endregion
		

		#endregion

	}
}
