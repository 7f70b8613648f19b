using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;


namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="SearchProviderBase"/> implementation.
	/// It exposes predefined Read, Insert, Update and Delete methods.
	/// </summary>
	public abstract class SearchProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.Search, MeltaRex.NetTiers.Entities.SearchKey>
	{		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SearchKey key)
		{
			// Only SearchId is taken from the key, since it is the whole primary key.
			return Delete(transactionManager, key.SearchId);
		}		
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public bool Delete(System.Int16 _searchId)
		{
			// A null transaction manager lets the implementing overload delete without an
			// enclosing transaction.
			return Delete(null, _searchId);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _searchId);						
		
		#endregion Delete Methods

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a <see cref="MeltaRex.NetTiers.Entities.TList"/> object from the inner list filtered by the index: IX_User_Info_User_ID_Creator.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		///	<returns>An IList of Search objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.Search> GetByUserIdCreator(System.Int16? _userIdCreator)
		{
			// The value -1 is only a placeholder, because the called overload always assigns count
			// through its out parameter.
			int count = -1;
			// Start 0 with int.MaxValue as the page length returns every matching row.
			return GetByUserIdCreator(_userIdCreator, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a <see cref="MeltaRex.NetTiers.Entities.TList"/> object from the inner list filtered by the index: IX_User_Info_User_ID_Creator.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userIdCreator"></param>
		/// <returns>An IList of Search objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.Search> GetByUserIdCreator(TransactionManager transactionManager, System.Int16? _userIdCreator)
		{
			int count = -1;
			// Start 0 with int.MaxValue as the page length returns every matching row within the
			// given transaction.
			return GetByUserIdCreator(transactionManager, _userIdCreator, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets a <see cref="MeltaRex.NetTiers.Entities.TList"/> object from the inner list filtered by the index: IX_User_Info_User_ID_Creator.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An IList of Search objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.Search> GetByUserIdCreator(TransactionManager transactionManager, System.Int16? _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdCreator(transactionManager, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a <see cref="MeltaRex.NetTiers.Entities.TList"/> object from the inner list filtered by the index: IX_User_Info_User_ID_Creator.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An IList of Search objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.Search> GetByUserIdCreator(System.Int16? _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager lets the implementing overload run the query without an
			// enclosing transaction.
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a <see cref="MeltaRex.NetTiers.Entities.TList"/> object from the inner list filtered by the index: IX_User_Info_User_ID_Creator.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<param name="count">out parameter to get total records for query</param>
		/// <returns>An IList of Search objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.Search> GetByUserIdCreator(System.Int16? _userIdCreator, int start, int pageLength, out int count)
		{
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a <see cref="MeltaRex.NetTiers.Entities.TList"/> object from the inner list filtered by the index: IX_User_Info_User_ID_Creator.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<param name="count">out parameter to get total records for query</param>
		/// <returns>An IList of Search objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.Search> GetByUserIdCreator(TransactionManager transactionManager, System.Int16? _userIdCreator, int start, int pageLength, out int count);
		
#endregion

		#region GetByPrimaryKey functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.Search Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SearchKey key, int start, int pageLength)
		{
			// Start and pageLength are passed through to the lookup unchanged.
			return GetBySearchId(transactionManager, key.SearchId, start, pageLength);
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_Saved_Search index.
		/// </summary>
		/// <param name="_searchId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Search"/> class.</returns>
		public MeltaRex.NetTiers.Entities.Search GetBySearchId(System.Int16 _searchId)
		{
			int count = -1;
			// With no paging limit, the full result is read and a single Search is returned.
			return GetBySearchId(null,_searchId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_Saved_Search index.
		/// </summary>
		/// <param name="_searchId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Search"/> class.</returns>
		public MeltaRex.NetTiers.Entities.Search GetBySearchId(System.Int16 _searchId, int start, int pageLength)
		{
			int count =  -1;
			return GetBySearchId(null, _searchId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_Saved_Search index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_searchId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Search"/> class.</returns>
		public MeltaRex.NetTiers.Entities.Search GetBySearchId(TransactionManager transactionManager, System.Int16 _searchId)
		{
			int count = -1;
			return GetBySearchId(transactionManager, _searchId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_Saved_Search index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_searchId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Search"/> class.</returns>
		public MeltaRex.NetTiers.Entities.Search GetBySearchId(TransactionManager transactionManager, System.Int16 _searchId, int start, int pageLength)
		{
			int count = -1;
			return GetBySearchId(transactionManager, _searchId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_Saved_Search index.
		/// </summary>
		/// <param name="_searchId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Search"/> class.</returns>
		public MeltaRex.NetTiers.Entities.Search GetBySearchId(System.Int16 _searchId, int start, int pageLength, out int count)
		{
			return GetBySearchId(null, _searchId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_Saved_Search index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_searchId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Search"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.Search GetBySearchId(TransactionManager transactionManager, System.Int16 _searchId, int start, int pageLength, out int count);
						
		#endregion "GetByPrimaryKey functions"

		#region Fill Methods
		/// <summary> 
		///Fill a TList&lt;Search&gt; From a Datareader. 
		/// </summary>
		/// <param name="reader">the <see cref="System.Data.IDataReader"/> instance.</param>
		/// <param name="rows">the collection to fill</param>
		/// <param name="start">start index</param>
		/// <param name="pageLength">number of rows</param>
		/// <returns>A collection that is filled.</returns>
		public static MeltaRex.NetTiers.Entities.TList<Search> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<Search> rows, int start, int pageLength)
		{
			// get the generic entity provider
			NetTiersProvider provider = DataRepository.Provider;
			// Provider settings are read once before the loop, so every row in this call uses the
			// same factory, tracking and load-policy choice.
			bool useEntityFactory = provider.UseEntityFactory;
			bool enableEntityTracking = provider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = provider.CurrentLoadPolicy;
			Type entityCreationFactoryType = provider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{ 
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added. A shorter result just ends the loop, and
			// pageLength 0 adds none.
			for (int i = 0; i < pageLength; i++)
			{ 
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				
				Search c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a bar. For
					// example, SearchId 42 gives "Search|42". Entities found under the same key
					// are shared across loads when tracking is on.
					key = new System.Text.StringBuilder("Search")
					.Append("|").Append((System.Int16)reader[(int)SearchColumn.SearchId - 1]).ToString();
					// LocateOrCreate may return an already tracked instance instead of a new one.
					// The EntityState test below relies on that to decide whether to overwrite it.
					c = EntityManager.LocateOrCreate<Search>(
					key.ToString(), // EntityTrackingKey
					"Search",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the entity factory, key stays null, so the EntityTrackingKey
					// assigned below is null for these rows.
					c = new Search();
				}
				
				// A row only overwrites the entity when tracking is off, the entity is newly
				// added, or the load policy allows it. PreserveChanges refreshes only unchanged
				// entities, so local edits survive. DiscardChanges refreshes only entities that
				// are not unchanged, so pending edits are replaced by database values. In every
				// case the entity is still added to the result list.
				if (!enableEntityTracking ||
					    c.EntityState == EntityState.Added ||
					    (enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					    (enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{			
					// Events are suppressed while the fields are set, so the load does not raise
					// per-property change notifications. They are turned back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// SearchColumn values are one-based and reader ordinals are zero-based, hence
					// the subtraction. The reader's column order must match the enum order.
					c.SearchId = (System.Int16)reader[(int)SearchColumn.SearchId - 1];
					// Nullable columns are tested with IsDBNull first, because casting DBNull to a
					// value or string type throws InvalidCastException.
					c.UserIdCreator = (reader.IsDBNull(((int)SearchColumn.UserIdCreator - 1)))?null:(System.Int16?)reader[(int)SearchColumn.UserIdCreator - 1];
					c.SearchDisplayName = (reader.IsDBNull(((int)SearchColumn.SearchDisplayName - 1)))?null:(System.String)reader[(int)SearchColumn.SearchDisplayName - 1];
					c.SearchSummary = (reader.IsDBNull(((int)SearchColumn.SearchSummary - 1)))?null:(System.String)reader[(int)SearchColumn.SearchSummary - 1];
					c.SearchDataXmlText = (reader.IsDBNull(((int)SearchColumn.SearchDataXmlText - 1)))?null:(System.String)reader[(int)SearchColumn.SearchDataXmlText - 1];
					c.SearchColumnsXmlText = (reader.IsDBNull(((int)SearchColumn.SearchColumnsXmlText - 1)))?null:(System.String)reader[(int)SearchColumn.SearchColumnsXmlText - 1];
					// This column and the others cast without a null test must hold a value. A
					// DBNull here throws InvalidCastException.
					c.SearchSortColumnId = (System.Int16)reader[(int)SearchColumn.SearchSortColumnId - 1];
					c.SearchSortOrder = (System.Byte)reader[(int)SearchColumn.SearchSortOrder - 1];
					c.IsShared = (System.Boolean)reader[(int)SearchColumn.IsShared - 1];
					c.IsMenuButton = (System.Boolean)reader[(int)SearchColumn.IsMenuButton - 1];
					c.IsFavourite = (System.Boolean)reader[(int)SearchColumn.IsFavourite - 1];
					c.Ordering = (System.Int16)reader[(int)SearchColumn.Ordering - 1];
					c.CreatedOn = (reader.IsDBNull(((int)SearchColumn.CreatedOn - 1)))?null:(System.DateTime?)reader[(int)SearchColumn.CreatedOn - 1];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// a later Save does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary> 
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.Search"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">the <see cref="System.Data.IDataReader"/> instance.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.Search"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Search entity)
		{
			// With no row to read, the entity is left exactly as it was and is not marked
			// unchanged.
			if (!reader.Read())
				return;
			
			entity.SearchId = (System.Int16)reader[(int)SearchColumn.SearchId - 1];
			entity.UserIdCreator = (reader.IsDBNull(((int)SearchColumn.UserIdCreator - 1)))?null:(System.Int16?)reader[(int)SearchColumn.UserIdCreator - 1];
			entity.SearchDisplayName = (reader.IsDBNull(((int)SearchColumn.SearchDisplayName - 1)))?null:(System.String)reader[(int)SearchColumn.SearchDisplayName - 1];
			entity.SearchSummary = (reader.IsDBNull(((int)SearchColumn.SearchSummary - 1)))?null:(System.String)reader[(int)SearchColumn.SearchSummary - 1];
			entity.SearchDataXmlText = (reader.IsDBNull(((int)SearchColumn.SearchDataXmlText - 1)))?null:(System.String)reader[(int)SearchColumn.SearchDataXmlText - 1];
			entity.SearchColumnsXmlText = (reader.IsDBNull(((int)SearchColumn.SearchColumnsXmlText - 1)))?null:(System.String)reader[(int)SearchColumn.SearchColumnsXmlText - 1];
			entity.SearchSortColumnId = (System.Int16)reader[(int)SearchColumn.SearchSortColumnId - 1];
			entity.SearchSortOrder = (System.Byte)reader[(int)SearchColumn.SearchSortOrder - 1];
			entity.IsShared = (System.Boolean)reader[(int)SearchColumn.IsShared - 1];
			entity.IsMenuButton = (System.Boolean)reader[(int)SearchColumn.IsMenuButton - 1];
			entity.IsFavourite = (System.Boolean)reader[(int)SearchColumn.IsFavourite - 1];
			entity.Ordering = (System.Int16)reader[(int)SearchColumn.Ordering - 1];
			entity.CreatedOn = (reader.IsDBNull(((int)SearchColumn.CreatedOn - 1)))?null:(System.DateTime?)reader[(int)SearchColumn.CreatedOn - 1];
			// Only reached after a row was read, so the entity matches the database afterwards.
			entity.AcceptChanges();
		}
		 
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.Search"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">the <see cref="System.Data.DataSet"/> instance.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.Search"/> object.</param>		
		public static void RefreshEntity(DataSet dataSet, Search entity)
		{
			// Only the first row of the first table is used. An empty table throws, because the
			// Rows indexer rejects index 0 there.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Columns are read by database column name here, not by enum ordinal, so the order of
			// columns in the DataSet does not matter.
			entity.SearchId = (System.Int16)dataRow["Search_ID"];
			entity.UserIdCreator = Convert.IsDBNull(dataRow["User_ID_Creator"]) ? null : (System.Int16?)dataRow["User_ID_Creator"];
			entity.SearchDisplayName = Convert.IsDBNull(dataRow["Search_Display_Name"]) ? null : (System.String)dataRow["Search_Display_Name"];
			entity.SearchSummary = Convert.IsDBNull(dataRow["Search_Summary"]) ? null : (System.String)dataRow["Search_Summary"];
			entity.SearchDataXmlText = Convert.IsDBNull(dataRow["Search_Data_XML_Text"]) ? null : (System.String)dataRow["Search_Data_XML_Text"];
			entity.SearchColumnsXmlText = Convert.IsDBNull(dataRow["Search_Columns_XML_Text"]) ? null : (System.String)dataRow["Search_Columns_XML_Text"];
			entity.SearchSortColumnId = (System.Int16)dataRow["Search_Sort_Column_Id"];
			entity.SearchSortOrder = (System.Byte)dataRow["Search_Sort_Order"];
			entity.IsShared = (System.Boolean)dataRow["IsShared"];
			entity.IsMenuButton = (System.Boolean)dataRow["IsMenuButton"];
			entity.IsFavourite = (System.Boolean)dataRow["IsFavourite"];
			entity.Ordering = (System.Int16)dataRow["Ordering"];
			entity.CreatedOn = Convert.IsDBNull(dataRow["CreatedOn"]) ? null : (System.DateTime?)dataRow["CreatedOn"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in this instance N-Levels Deep, using
		/// custom load functionality with the TList.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="IEntity"/> instance to load.</param>
		/// <param name="deep">Boolean. A flag to indicate when to stop deep-loading
		/// Designed to prevent infinite loops when N-Deep Load is used.
		///<br/> If FALSE, non-enumerable fields will be loaded, if marked for SmartDeepLoad.
		///<br/>TRUE by default.</param>
		/// <param name="deepLoadType">Includes all, one or none of the EntityBase child properties in the load.</param>
		/// <param name="childTypes">Type [] array of Entity Types to include in the Load</param>
		/// <param name="innerList"><see cref="DeepSession"/> instance, to create a DeepLoad across Entire Object Graph</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.Search entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored without error.
			if(entity == null)
				return;

			#region UserIdCreatorSource			
			if (CanDeepLoad(entity, "UserInfo|UserIdCreatorSource", deepLoadType, innerList) && entity.UserIdCreatorSource == null)
			{
				object[] pkItems = new object[1];
				// When UserIdCreator is null, the key and the lookup below use 0 in its place.
				pkItems[0] = entity.UserIdCreator ?? (short)0;
				// The tracked cache is checked first, so an already loaded UserInfo instance is
				// reused before any database call.
				entity.UserIdCreatorSource = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (entity.UserIdCreatorSource == null)
				{
					entity.UserIdCreatorSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserIdCreator ?? (short)0);
				}
				
				if (deep && entity.UserIdCreatorSource != null)
				{
					// SkipChildren is set only around the nested UserInfo load and cleared
					// straight after, so the Notification load below still runs for this entity.
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdCreatorSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}

			}					
			#endregion UserIdCreatorSource			
			
			// **** START DEEP LOAD HANDLE METHODS ****

			//handle method invocation as set
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();

			#region NotificationCollection			
			// Notifications are loaded on every allowed pass, replacing any collection already
			// present. The creator, by contrast, is loaded only while it is null.
			if (CanDeepLoad(entity, "List<Notification>|NotificationCollection", deepLoadType, innerList)) 
			{
				entity.NotificationCollection = DataRepository.NotificationProvider.GetBySavedSearchId(transactionManager, entity.SearchId);
				
				// Only a non-empty collection is deep loaded further, so an empty one adds no
				// nested provider call.
				if (deep && entity.NotificationCollection.Count > 0)
				{
					deepHandles.Add("NotificationCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< Notification >) DataRepository.NotificationProvider.DeepLoad,
					new object[] { transactionManager, entity.NotificationCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}				
			#endregion NotificationCollection
			
			// **** END DEEP LOAD HANDLE METHODS ****
			
			foreach (KeyValuePair<Delegate, object> entry in deepHandles.Values)
				entry.Key.DynamicInvoke((object[])entry.Value);
			deepHandles = null;
		}
		
		#endregion

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.Search object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save all child property collections in this instance N-Levels Deep,
		/// a technique for persisting an entire object graph.
		/// <para>
		/// Serialization occurs using a "Depth First, Post Order" methodology.
		/// </para>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.Search instance</param>
		/// <param name="deepSaveType">Includes all, one or none of the EntityBase child properties in the save.</param>
		/// <param name="childTypes">Type [] array of Entity Types to include in the Save</param>
		/// <param name="innerList"><see cref="DeepSession"/> instance, useful for cyclic references; so as to not duplicate an operation in the same call</param>
		/// <returns>Success</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.Search entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without touching the database.
			if (entity == null)
				return false;
			
			#region UserIdCreatorSource
			// The creator is saved before the search so a newly inserted user has its UserId. That
			// id is then copied into the foreign key before the search row is written.
			if (CanDeepSave(entity, "UserInfo|UserIdCreatorSource", deepSaveType, innerList) && entity.UserIdCreatorSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdCreatorSource);
				entity.UserIdCreator = entity.UserIdCreatorSource.UserId;
			}
			#endregion 
			
			// A search that is kept is saved before its notifications, so a new search has its
			// SearchId when the children copy it.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			// **** START DEEP SAVE METHODS ****

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();

			#region NotificationCollection
			if (CanDeepSave(entity.NotificationCollection, "List<Notification>|NotificationCollection", deepSaveType, innerList))
			{
				foreach (Notification item in entity.NotificationCollection)
				{
					// A notification that already points at a source search keeps that search's
					// id. Otherwise it is tied to this entity.
					if (item.SavedSearchIdSource != null)
					{
						item.SavedSearchId = item.SavedSearchIdSource.SearchId;
					}
					else
					{
						item.SavedSearchId = entity.SearchId;
					}
					
				}

				// The save is also scheduled when the collection is empty but has deleted items,
				// so removals are written to the database.
				if (entity.NotificationCollection.Count > 0 || entity.NotificationCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("NotificationCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< Notification >) DataRepository.NotificationProvider.DeepSave,
					new object[] { transactionManager, entity.NotificationCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
		
			// **** END DEEP SAVE METHODS ****
			
			foreach (KeyValuePair<Delegate, object> entry in deepHandles.Values)
				entry.Key.DynamicInvoke((object[])entry.Value);
			deepHandles = null;
			
			// A deleted search is saved only after its notifications are processed, so dependent
			// rows are handled before the parent row is removed.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			// True is returned whenever entity is non-null. Failures in the nested saves surface
			// as exceptions, not as a false result.
			return true;	
		}
		#endregion	
	}
}
