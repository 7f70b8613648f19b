/*
 * Gives data access for the link rows that pair a value id with a group id. Every convenience
 * overload fills in defaults (no transaction, the whole result, a discarded count) and forwards to
 * one abstract method per query, which a concrete provider supplies. Fill and RefreshEntity turn
 * reader or DataSet rows into entities, going through the shared EntityManager cache when the
 * provider enables the entity factory. DeepLoad looks up the two related parent entities, taking a
 * cached one first and querying otherwise. DeepSave saves those parents before the link row, so
 * the key values they end up with are copied into it first.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	///This class is the base generated class for <see cref="DocumentPropertyValueXuserGroupProvider"/>.
	///Encapsulates access to the database.
	///</summary>
	public abstract partial class DocumentPropertyValueXuserGroupProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroupKey>
	{
		#region Delete Methods

		///<summary>
		///	This method performs a delete based on a KEY.
		///</summary>
		///<param name="_valueId"></param> 
		///<param name="_groupId"></param> 
		public bool Delete(int _valueId, short _groupId)
		{
			// A null transaction manager is passed through, so the abstract overload decides how
			// to run the delete without a caller-supplied transaction.
			return Delete(null, _valueId, _groupId);
		}
		
		///<summary>
		///	This method performs a delete based on a KEY.
		///</summary>
		///<param name="_valueId"></param> 
		///<param name="_groupId"></param> 
		public abstract bool Delete(TransactionManager transactionManager, int _valueId, short _groupId);
		
		/// <summary>
		///		Deletes a record, connecting to the database and using a transaction if one is provided
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, DocumentPropertyValueXuserGroupKey key)
		{
			// Splits the composite key into its two parts, so every delete path ends in the same
			// abstract two-argument overload.
			return Delete(transactionManager, key.ValueId, key.GroupId);
		}
		#endregion Delete Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_valueId"></param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByValueId(int _valueId)
		{
			// Only a placeholder for the out argument; its -1 is overwritten by the callee and the
			// total count is thrown away.
			int count = -1;
			// Asks for the whole result: start 0 skips nothing and int.MaxValue as page length
			// sets no practical limit on the rows returned.
			return GetByValueId(_valueId, 0, int.MaxValue,out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByValueId(TransactionManager transactionManager, int _valueId)
		{
			// Same default paging as the overload without a transaction, but the caller's
			// transaction manager is passed on.
			int count = -1;
			return GetByValueId(transactionManager, _valueId, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="_valueId"></param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByValueId(TransactionManager transactionManager, int _valueId, int start, int pageLength)
		{
			// The caller picks the page here, yet the total count the abstract method reports is
			// still discarded.
			int count = -1;
			return GetByValueId(transactionManager, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="_valueId"></param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByValueId(int _valueId, int start, int pageLength)
		{
			// Null transaction manager plus the caller's paging; the count is again dropped.
			int count =  -1;
			return GetByValueId(null, _valueId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param> 
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByValueId(int _valueId, int start, int pageLength, out int count)
		{
			// The only overload besides the abstract one that hands the total record count back to
			// the caller.
			return GetByValueId(null, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="_valueId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param> 
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByValueId(TransactionManager transactionManager, int _valueId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_groupId"></param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByGroupId(short _groupId)
		{
			// Mirrors the value id overloads: count is a throwaway and the whole result is asked
			// for.
			int count = -1;
			return GetByGroupId(_groupId, 0, int.MaxValue,out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByGroupId(TransactionManager transactionManager, short _groupId)
		{
			// Forwards the caller's transaction with start 0 and int.MaxValue, so every matching
			// row is returned.
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="_groupId"></param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByGroupId(TransactionManager transactionManager, short _groupId, int start, int pageLength)
		{
			// Paging is the caller's; the count the callee writes out is ignored.
			int count = -1;
			return GetByGroupId(transactionManager, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="_groupId"></param>
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByGroupId(short _groupId, int start, int pageLength)
		{
			// Null transaction, caller's paging, count discarded.
			int count =  -1;
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_groupId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param> 
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByGroupId(short _groupId, int start, int pageLength, out int count)
		{
			// Returns the total record count through the out parameter unchanged from the abstract
			// overload.
			return GetByGroupId(null, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="_groupId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param> 
		/// <returns>Returns list of MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup objects</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueXuserGroup> GetByGroupId(TransactionManager transactionManager, short _groupId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="key">The key of the row.</param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup class object.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroupKey key, int start, int pageLength)
		{
			// Paged Get by key is served by the composite lookup; start and pageLength are
			// forwarded even though one entity comes back.
			return GetByValueIdGroupId(transactionManager, key.ValueId, key.GroupId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_groupId"></param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup class object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup GetByValueIdGroupId(int _valueId, short _groupId)
		{
			// Null transaction and unlimited paging; the result is a single entity, not a list.
			int count = -1;
			return GetByValueIdGroupId(null,_valueId, _groupId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup class object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup GetByValueIdGroupId(int _valueId, short _groupId, int start, int pageLength)
		{
			// Keeps the caller's start and pageLength but drops the count.
			int count = -1;
			return GetByValueIdGroupId(null, _valueId, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_groupId"></param>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup class object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup GetByValueIdGroupId(TransactionManager transactionManager, int _valueId, short _groupId)
		{
			// The caller's transaction with unlimited paging; the count is discarded.
			int count = -1;
			return GetByValueIdGroupId(transactionManager, _valueId, _groupId,0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="_valueId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup class object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup GetByValueIdGroupId(TransactionManager transactionManager, int _valueId, short _groupId, int start, int pageLength)
		{
			// Every non-abstract composite lookup ends here or in the out-count overload, all
			// forwarding to the abstract method.
			int count = -1;
			return GetByValueIdGroupId(transactionManager, _valueId, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param> 
		/// <returns>Returns a MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup class object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup GetByValueIdGroupId(int _valueId, short _groupId, int start, int pageLength, out int count)
		{
			// Null transaction manager; the count from the abstract method is passed back to the
			// caller.
			return GetByValueIdGroupId(null, _valueId, _groupId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters.
		///		
		///		CONSTRAINTS: 
		///		Table "DocumentPropertyValueXuserGroup"
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="_valueId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start">The row number of the first record to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param> 
		/// <returns>Returns a MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup class object.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup GetByValueIdGroupId(TransactionManager transactionManager, int _valueId, short _groupId, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions
		
		#region Fill Methods
		
		/// <summary>
		/// 	Fills a TList&lt;DocumentPropertyValueXuserGroup&gt; From a DataReader
		/// </summary>
		/// <param name="reader">Datareader to Fill From</param>
		/// <param name="rows">The Collection to fill</param>
		/// <param name="start">Row to start from</param>
		/// <param name="pageLength">Max rows to return</param>
		/// <returns>TList&lt;DocumentPropertyValueXuserGroup&gt;</returns>
		public static TList<DocumentPropertyValueXuserGroup> Fill(IDataReader reader, TList<DocumentPropertyValueXuserGroup> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop, so every row in this call is built
			// under the same settings.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping ahead uses up reader rows; if the reader runs out first, the list comes
				// back without new items.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// Items are appended to the list the caller passed in, which is not cleared. Example:
			// start 2 and pageLength 3 on a ten-row reader skips two rows and adds rows three to
			// five.
			for (int i = 0; i < pageLength; i++)
			{
				// Fewer rows than pageLength simply ends the loop early; this is the normal way an
				// unlimited page stops.
				if (!reader.Read())
					break; // we are done
				
				// Stays null unless the entity factory is used, and that null is what ends up as
				// the entity's tracking key.
				string key = null;
				
				DocumentPropertyValueXuserGroup c = null;
				// With the factory on, an already tracked instance for the same key may be handed
				// back instead of a new one.
				if (useEntityFactory)
				{
					// Builds the cache key from the type name and both key columns, joined by
					// bars. Example: value id 42 and group id 7 give
					// DocumentPropertyValueXuserGroup|42|7. The column enum values are one greater
					// than the reader ordinals, hence the minus one.
					key = new System.Text.StringBuilder("DocumentPropertyValueXuserGroup")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyValueXuserGroupColumn.ValueId - 1)])
					.Append("|").Append((System.Int16)reader[((int)DocumentPropertyValueXuserGroupColumn.GroupId - 1)]).ToString();
					// Finds an entity under this key or creates one through the configured factory
					// type; the last argument says whether the new one is tracked.
					c = EntityManager.LocateOrCreate<DocumentPropertyValueXuserGroup>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyValueXuserGroup",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the factory every row gets a fresh, untracked instance.
					c = new DocumentPropertyValueXuserGroup();
				}
				
				// Decides whether the row overwrites the entity's fields: always when tracking is
				// off or the entity is newly added; with tracking on, an unchanged entity is
				// refreshed under PreserveChanges and a changed one under DiscardChanges. In any
				// other case the instance keeps its own values but is still added to the list.
				if (!enableEntityTracking ||
				(enableEntityTracking && c.EntityState == EntityState.Added) ||
					(enableEntityTracking && 
					(c.EntityState == EntityState.Unchanged && currentLoadPolicy == LoadPolicy.PreserveChanges) ||
					(c.EntityState != EntityState.Unchanged && currentLoadPolicy == LoadPolicy.DiscardChanges)
					)
				   )	
				{
					// Events stay off while the fields are set, so loading from the database does
					// not show up as user edits.
					c.SuppressEntityEvents = true;
					// Casts must match the column types exactly: the value id is read as Int32 and
					// the group id as Int16.
					c.ValueId = (System.Int32)reader[((int)DocumentPropertyValueXuserGroupColumn.ValueId - 1)];
					// Original key values are set equal to the loaded ones, which is what later
					// updates use to find the row.
					c.OriginalValueId = c.ValueId;
					c.GroupId = (System.Int16)reader[((int)DocumentPropertyValueXuserGroupColumn.GroupId - 1)];
					c.OriginalGroupId = c.GroupId;
					// Ties the entity to the key it was located under; it is null when the factory
					// is off.
					c.EntityTrackingKey = key;
					// Marks the freshly loaded state as unchanged, so a save right after loading
					// has nothing to write.
					c.AcceptChanges();
					// Events are turned back on only after AcceptChanges, so the state reset
					// itself raises none.
					c.SuppressEntityEvents = false;
				}	
				// Added whether or not its fields were overwritten, so every row read in the page
				// appears in the result.
				rows.Add(c);
			}
			// The same list object that came in, now holding the extra rows.
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="IEntity"/> object with the <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to use as the refresh source.</param>
		/// <param name="entity">The <see cref="DocumentPropertyValueXuserGroup"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyValueXuserGroup entity)
		{
			// Reads only the next row; if the reader has none, the entity is left exactly as it
			// was.
			if (!reader.Read())
				return;
			
			// Current values are read by ordinal through the column enum, the same way Fill reads
			// them.
			entity.ValueId = (System.Int32)reader[((int)DocumentPropertyValueXuserGroupColumn.ValueId - 1)];
			// Original values are read by column name; both reads must hit the same column for the
			// entity to end up unchanged.
			entity.OriginalValueId = (System.Int32)reader["ValueId"];
			entity.GroupId = (System.Int16)reader[((int)DocumentPropertyValueXuserGroupColumn.GroupId - 1)];
			entity.OriginalGroupId = (System.Int16)reader["GroupId"];
			// Clears pending changes so the refreshed values count as the stored state.
			entity.AcceptChanges();			
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentPropertyValueXuserGroup"/> object with the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to use as the refresh source.</param>
		/// <param name="entity">The <see cref="DocumentPropertyValueXuserGroup"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyValueXuserGroup entity)
		{
			// Only the first row of the first table is used; the DataSet must hold at least one
			// table with one row, or the indexer throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Unlike the reader overload, every value here is fetched by column name.
			entity.ValueId = (System.Int32)dataRow["ValueId"];
			entity.OriginalValueId = (System.Int32)dataRow["ValueId"];
			entity.GroupId = (System.Int16)dataRow["GroupId"];
			entity.OriginalGroupId = (System.Int16)dataRow["GroupId"];
			// As in the reader overload, the entity ends unchanged with current and original keys
			// equal.
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections when you want to use
		/// a custom D.A.L or to force lazy loading for child collections.  All
		/// child types must implement <see cref="IEntityParameterlessConstructor"/> interface for DeepLoad
		/// to work correctly as it uses new self[] to create child collections.
		/// </remarks>
		/// <param name="entity">The <see cref="DocumentPropertyValueXuserGroup"/> object to load.</param>
		/// <param name="deep">Boolean.
		/// <c>True</c> = Loads All Child Property Collections Types based on DeepLoadType specified.<br/>
		/// <c>False</c> = Only object is retrieved.  Currently Not Supported. Pass Null or empty array.<br/>
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType.IncludeChildren"/> = Recursively Loads All Child Types Specified.<br/>
		/// <see cref="DeepLoadType.ExcludeChildren"/> = Loads Only Child Types Specified.<br/> 
		/// </param>
		/// <param name="childTypes">Type[] of Child Types to exclude or include in DeepLoad</param>
		/// <param name="innerList">Collection of child types that have alreadly been loaded</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{		
			// A null entity is ignored silently rather than treated as an error.
			if(entity == null)
				return;
			
			#region ValueIdSource	
			// Runs only if the deep-load filters allow this relation and the parent is not loaded
			// yet; an already set ValueIdSource is never replaced.
			if (CanDeepLoad(entity, "DocumentPropertyValue|ValueIdSource", deepLoadType, innerList) && entity.ValueIdSource == null)
			{			
				// The parent's primary key is a single value: this row's value id.
				object[] pkItems = new object[1];
				pkItems[0] = entity.ValueId;
				// Looks in the shared entity cache first, using a key built from the parent type
				// and its key values, so an instance already in memory is reused.
				MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking); 
				
				// A cache hit avoids a database round trip entirely.
				if(tmpEntity != null)
				{
					entity.ValueIdSource = tmpEntity;
				}
				else
				{
					// On a cache miss the parent is fetched by its key within the caller's
					// transaction; the result may be null if no such row exists.
					entity.ValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.ValueId);
				}
				
				//Deep load child property if necessary
				if(deep && entity.ValueIdSource != null)
				{
					// The flag tells the nested DeepLoad that the child-type filter has already
					// been applied at this level, and it is cleared again once the call returns.
					innerList.SkipChildren = true;	//we already filter in the list, no need to filter again
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.ValueIdSource, deep, deepLoadType, childTypes, innerList);
					//Reset the skipFilter value
					innerList.SkipChildren = false;
				}
			}
			#endregion 

			#region GroupIdSource	
			// Same pattern for the group: only when allowed and not already loaded.
			if (CanDeepLoad(entity, "UserGroup|GroupIdSource", deepLoadType, innerList) && entity.GroupIdSource == null)
			{			
				object[] pkItems = new object[1];
				pkItems[0] = entity.GroupId;
				MeltaRex.NetTiers.Entities.UserGroup tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserGroup>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserGroup), pkItems), DataRepository.Provider.EnableEntityTracking); 
				
				if(tmpEntity != null)
				{
					entity.GroupIdSource = tmpEntity;
				}
				else
				{
					// Fetched through the group provider by the group id when the cache has no
					// instance.
					entity.GroupIdSource = DataRepository.UserGroupProvider.GetByGroupId(transactionManager, entity.GroupId);
				}
				
				//Deep load child property if necessary
				if(deep && entity.GroupIdSource != null)
				{
					// Recursion shares this DeepSession, so its record of what has been loaded
					// carries through the whole graph.
					innerList.SkipChildren = true;	//we already filter in the list, no need to filter again
					DataRepository.UserGroupProvider.DeepLoad(transactionManager, entity.GroupIdSource, deep, deepLoadType, childTypes, innerList);
					//Reset the skipFilter value
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//Deep load child collections  - Methods to Load property child lists	
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
							
		}
		#endregion
				
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the   <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>Default is for entity to only save one level deep using <see cref="DeepSaveType.IncludeChildren"/>.  This Deep Save method persists all changes in an object graph with one call. However, if the main object is deleted, the framework will NOT delete child items and your database should contain appropriate delete rules.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup"/> object to save.</param>
		/// <param name="deepSaveType">
		/// <see cref="DeepSaveType.IncludeChildren"/> = Recursively Saves All Child Types Specified.<br/>
		/// <see cref="DeepSaveType.ExcludeChildren"/> = Saves Only Child Types Specified.<br/> 
		/// </param>
		/// <param name="childTypes">Type[] of Child Types to exclude or include in DeepSave</param>
		/// <param name="innerList">Collection of child types that have alreadly been saved</param>
		/// <returns>Returns true if save succeeded</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false; every other path through the method returns true.
			if(entity == null)
				return false;
			

			#region ValueIdSource
			// The parent value is saved first, within the same transaction, if the filters allow
			// it and it is attached.
			if (CanDeepSave(entity, "DocumentPropertyValue|ValueIdSource", deepSaveType, innerList) && entity.ValueIdSource != null)
			{
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.ValueIdSource);
				// Copies the parent's key after its save, so a key assigned during that save
				// reaches this link row before the link row is written.
				entity.ValueId = entity.ValueIdSource.PropertyValueId;
			}
			#endregion 
			
			#region GroupIdSource
			// Same parent-first ordering for the group relation.
			if (CanDeepSave(entity, "UserGroup|GroupIdSource", deepSaveType, innerList) && entity.GroupIdSource != null)
			{
				DataRepository.UserGroupProvider.Save(transactionManager, entity.GroupIdSource);
				// The link's group id follows whatever key the group has after it is saved.
				entity.GroupId = entity.GroupIdSource.GroupId;
			}
			#endregion 
			
			#region Save Root Entity through Provider
			// A row that is not being deleted is written before any child-collection step, after
			// its parent keys were refreshed above.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			#endregion 
			
			//Deep Save child collections	
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			#region Save Root Entity through Provider, if not already saved
			// A row marked deleted is saved only here, at the very end, once the steps above have
			// run.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			#endregion 
			deepHandles = null;
			// Success is reported without checking what the individual Save calls returned.
			return true;
		}
		#endregion
	} // end class
	
	#region DocumentPropertyValueXuserGroupFilterBuilder
	
	///<summary>
	///Class to create a dynamic parameterized query from scratch in a type-safe manner.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserGroupFilterBuilder : SqlFilterBuilder<DocumentPropertyValueXuserGroupColumn>
	{
		#region Constructors

		///<summary>
		///Initializes a new instance of the DocumentPropertyValueXuserGroupFilterBuilder class.
		///</summary>
		public DocumentPropertyValueXuserGroupFilterBuilder() : base() { }

		///<summary>
		///Initializes a new instance of the DocumentPropertyValueXuserGroupFilterBuilder class.
		///</summary>
		public DocumentPropertyValueXuserGroupFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		///Initializes a new instance of the DocumentPropertyValueXuserGroupFilterBuilder class.
		///</summary>
		public DocumentPropertyValueXuserGroupFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors

	}
	
	#endregion

	#region DocumentPropertyValueXuserGroupParameterBuilder
	
	///<summary>
	///Class to create a dynamic parameterized query from scratch in a typesafe manner.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserGroupParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueXuserGroupColumn>
	{
		#region Constructors

		///<summary>
		///Initializes a new instance of the DocumentPropertyValueXuserGroupParameterBuilder class.
		///</summary>
		public DocumentPropertyValueXuserGroupParameterBuilder() : base() { }

		///<summary>
		///Initializes a new instance of the DocumentPropertyValueXuserGroupParameterBuilder class.
		///</summary>
		public DocumentPropertyValueXuserGroupParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		///Initializes a new instance of the DocumentPropertyValueXuserGroupParameterBuilder class.
		///</summary>
		public DocumentPropertyValueXuserGroupParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion

	#region DocumentPropertyValueXuserGroupSortBuilder
	
	///<summary>
	///Class to create a dynamic parameterized query from scratch in a type-safe manner.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserGroupSortBuilder : SqlSortBuilder<DocumentPropertyValueXuserGroupColumn>
	{
		#region Constructors
		///<summary>
		///Initializes a new instance of the DocumentPropertyValueXuserGroupSqlSortBuilder class.
		///</summary>
		public DocumentPropertyValueXuserGroupSortBuilder() : base() { }
		#endregion Constructors
	}
	
	#endregion
} // end namespace
