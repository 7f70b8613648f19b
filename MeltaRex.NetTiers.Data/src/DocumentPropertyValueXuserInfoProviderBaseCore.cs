#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueXuserInfoProviderBase"/> implementation.
	/// It exposes overridable  Find and Get methods which can operate in a Deep, DeepSave, DeepLoad fashion.
	/// It also implements base functionalities like Save, Update, Insert, Delete, DeleteByKey, and their transactional equivalents.
	///</summary>
	public abstract class DocumentPropertyValueXuserInfoProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfoKey>
	{
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfoKey key)
		{
			// The composite key is split into its two parts, ValueId then UserId, in that order.
			return Delete(transactionManager, key.ValueId, key.UserId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>	
		/// <param name="_userId">. Primary Key.</param>	
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _valueId, short _userId)
		{
			// Passing null for the transaction manager runs the delete without a caller-supplied
			// transaction.
			return Delete(null, _valueId, _userId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _valueId, short _userId);

		#endregion Delete Methods

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its index.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByValueId(int _valueId)
		{
			int count = -1;
			// Start 0 with int.MaxValue as the page length asks for every matching row; the count
			// is discarded.
			return GetByValueId(_valueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId">. Primary Key.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByValueId(TransactionManager transactionManager, int _valueId)
		{
			int count = -1;
			return GetByValueId(transactionManager, _valueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByValueId(TransactionManager transactionManager, int _valueId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueId(transactionManager, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its index.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByValueId(int _valueId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueId(null, _valueId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its index.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByValueId(int _valueId, int start, int pageLength, out int count)
		{
			return GetByValueId(null, _valueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByValueId(TransactionManager transactionManager, int _valueId, int start, int pageLength, out int count);
					
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key PropertyValue_UserInfo_FK.
		/// </summary>
		/// <param name="_userId">. Primary Key.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByUserId(short _userId)
		{
			int count = -1;
			return GetByUserId(_userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key PropertyValue_UserInfo_FK.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByUserId(TransactionManager transactionManager, short _userId)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key PropertyValue_UserInfo_FK.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key PropertyValue_UserInfo_FK.
		/// </summary>
		/// <param name="_userId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByUserId(short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key PropertyValue_UserInfo_FK.
		/// </summary>
		/// <param name="_userId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByUserId(short _userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, _userId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key PropertyValue_UserInfo_FK.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count);
					
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values.
		/// </summary>
		/// <param name="key">DocumentPropertyValueXuserInfoKey Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfoKey key, int start, int pageLength)
		{
			// The key lookup forwards paging to the primary-key overload, so it returns at most
			// the one matching row.
			return GetByValueIdUserId(transactionManager, key.ValueId, key.UserId, start, pageLength);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo GetByValueIdUserId(int _valueId, short _userId)
		{
			int count = -1;
			// Reads every row for this key pair and outside any caller transaction; the total
			// count is not returned.
			return GetByValueIdUserId(null, _valueId, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo GetByValueIdUserId(int _valueId, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueIdUserId(null, _valueId, _userId, start, pageLength, out count);
		}

				
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo GetByValueIdUserId(TransactionManager transactionManager, int _valueId, short _userId)
		{
			int count = -1;
			return GetByValueIdUserId(transactionManager, _valueId, _userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		/// <remarks>The results are ordered by PK.</remarks>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo GetByValueIdUserId(TransactionManager transactionManager, int _valueId, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByValueIdUserId(transactionManager, _valueId, _userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo GetByValueIdUserId(int _valueId, short _userId, int start, int pageLength, out int count)
		{
			return GetByValueIdUserId(null, _valueId, _userId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo instance.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo GetByValueIdUserId(TransactionManager transactionManager, int _valueId, short _userId, int start, int pageLength, out int count);
						
		#endregion Get By Index Functions
		
		#region Helper Functions
			
		/// <summary>
		/// 	Fill a TList&lt;DocumentPropertyValueXuserInfo&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">DataReader</param>
		/// <param name="rows">TList to fill.</param>
		/// <param name="start">Row number from where to start the fill operation.</param>
		/// <param name="pageLength">Number of rows to fill.</param>
		/// <returns>Returns an MeltaRex.NetTiers.Entities.TList<c>DocumentPropertyValueXuserInfo</c></returns>
		public static TList<DocumentPropertyValueXuserInfo> Fill(IDataReader reader, TList<DocumentPropertyValueXuserInfo> rows, int start, int pageLength)
		{
			// The provider settings are read once before the loop, so every row in this fill uses
			// the same factory, tracking and load-policy choice.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			// Stops after pageLength rows or when the reader is exhausted, whichever comes first;
			// the callers pass int.MaxValue to mean every remaining row.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}
				string key = null;
				
				DocumentPropertyValueXuserInfo c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the type name and both key columns with "|", so
					// ValueId 42 and UserId 7 give "DocumentPropertyValueXuserInfo|42|7". Rows
					// that share both ids map to the same tracked instance.
					key = new System.Text.StringBuilder("DocumentPropertyValueXuserInfo")
					.Append("|").Append((int)reader[(int)DocumentPropertyValueXuserInfoColumn.ValueId - 1])
					.Append("|").Append((System.Int16)reader[(int)DocumentPropertyValueXuserInfoColumn.UserId - 1]).ToString();
					// With tracking on, a row already cached under this key comes back as the
					// existing instance instead of a new object.
					c = EntityManager.LocateOrCreate<DocumentPropertyValueXuserInfo>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyValueXuserInfo",	//Creational Type
					entityCreationFactoryType,	// Factory used to create entity instance
					enableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the entity factory, key stays null, and that null is what gets
					// stored as the tracking key below.
					c = new DocumentPropertyValueXuserInfo();
				}

				// Fill the entity unless it is tracked and the load policy keeps the cached data
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						 (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Events stay suppressed while the fields are set, so loading from the
					// database does not look like an edit; they are turned back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;

					c.ValueId = (int)reader[(int)DocumentPropertyValueXuserInfoColumn.ValueId - 1];
					// Each original id is set equal to the loaded id, so a later update can find
					// the row by its stored key even if the id changes.
					c.OriginalValueId = c.ValueId;
					c.UserId = (System.Int16)reader[(int)DocumentPropertyValueXuserInfoColumn.UserId - 1];
					c.OriginalUserId = c.UserId;
					c.EntityTrackingKey = key;
					// Marks the entity unchanged, so a following Save does not write back values
					// that were just read.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// The entity is added even when the fill was skipped, so the list always holds one
				// entry per row read.
				rows.Add(c);
			}

			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo"/> object from the <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to retrieve the latest data from.</param>
		/// <param name="entity">The entity object to be refreshed.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo entity)
		{
			// With no row to read, the method returns and the entity stays as it was.
			if (!reader.Read()) return;
				
			entity.ValueId = (int)reader[((int)DocumentPropertyValueXuserInfoColumn.ValueId - 1)];
			// The original values are read by column name here but the current values by ordinal;
			// both must refer to the same column.
			entity.OriginalValueId = (int)reader["ValueId"];
			entity.UserId = (System.Int16)reader[((int)DocumentPropertyValueXuserInfoColumn.UserId - 1)];
			entity.OriginalUserId = (System.Int16)reader["UserId"];
			entity.AcceptChanges();
		}
	
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to retrieve the latest data from.</param>
		/// <param name="entity">The entity object to be refreshed.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo entity)
		{
			// Only the first row of the first table is used; an empty DataSet throws instead of
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

				entity.ValueId = (int)dataRow["ValueId"];
				entity.OriginalValueId = (int)dataRow["ValueId"];
				entity.UserId = (System.Int16)dataRow["UserId"];
				entity.OriginalUserId = (System.Int16)dataRow["UserId"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///		Use this method to load the child elements in the <see cref="IDepth.Deep"/> property.  
		///		Child Types that are not in the type collection specified are deep loaded using 
		///		a Lazy Load pattern.  Only the Direct Parents are loaded.
		///	</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo"/> object to load.</param>
		/// <param name="deep">Optional. A flag indicating whether to deep load properties marked for deep loading. The default is <c>false</c></param>
		/// <param name="deepLoadType">Optional. The <see cref="DeepLoadType"/> method to use. The default is <c>DeepLoadType.IncludeChildren</c>.</param>
		/// <param name="childTypes">Optional. An array of Types to include or exclude, based on the value of the <paramref name="deepLoadType"/>, on deep load. This parameter is required for the DeepLoad to process Types.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{		
			if (entity == null)
				return;

	#region PropertyValue_UserInfo_FK

			// A parent is loaded only when the session allows it and the property is still null,
			// so an already attached parent is never replaced.
			if (CanDeepLoad(entity, "DocumentPropertyValue|ValueIdSource", deepLoadType, innerList) 
				&& entity.ValueIdSource == null)
			{
				// The parent's key holds just one item, the ValueId, and is used to look the
				// entity up in the tracking cache first.
				object[] pkItems = new object[1];
				pkItems[0] = entity.ValueId;
				MeltaRex.NetTiers.Entities.DocumentPropertyValue newEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(newEntity != null)
				{
					entity.ValueIdSource = newEntity;
				}
				else
				{
					// The database is queried only when the cache had no match; the result can
					// still be null if no row has that id.
					entity.ValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.ValueId);		
				}
					
				if (deep && entity.ValueIdSource != null)
				{
					// SkipChildren is raised around the recursive call so that only the parent's
					// own level is loaded, and it is reset afterwards so later steps in the shared
					// session are unaffected.
					innerList.SkipChildren = true;					
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.ValueIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}

	#endregion PropertyValue_UserInfo_FK
	#region PropertyValue_UserInfo_FK_UserInfo

			if (CanDeepLoad(entity, "UserInfo|UserIdSource", deepLoadType, innerList) 
				&& entity.UserIdSource == null)
			{
				object[] pkItems = new object[1];
				// Same cache-then-database lookup as for the value, keyed on the short UserId.
				pkItems[0] = entity.UserId;
				MeltaRex.NetTiers.Entities.UserInfo newEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(newEntity != null)
				{
					entity.UserIdSource = newEntity;
				}
				else
				{
					entity.UserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserId);		
				}
					
				if (deep && entity.UserIdSource != null)
				{
					innerList.SkipChildren = true;					
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}

	#endregion PropertyValue_UserInfo_FK_UserInfo
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			
			// Fire all DeepLoad Items
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles=null;
		}

		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the DocumentPropertyValueXuserInfo object with criteria based of the child 
		///		property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child elements in the <see cref="IDepth.Deep"/> property.          
		/// Child Types that are not in the type collection specified are deep loaded using a Lazy Load pattern.  Only the Direct Parents are loaded.
		///	</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo"/> instance.</param>	
		/// <param name="deepSaveType">Optional. The <see cref="DeepSaveType"/> method to use. The default is <c>DeepSaveType.IncludeChildren</c>.</param>
		/// <param name="childTypes">Optional. An array of Types to include or exclude, based on the value of the <paramref name="deepSaveType"/>, on deep save. This parameter is required for the Deep property to process Types.</param>
		/// <param name="innerList">A collection for internal use to prevent stack overflows on cyclic object models.</param>
		/// <returns>Returns true if save succeeded.</returns>	
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}

			#region PropertyValue_UserInfo_FK

			// Parents are saved before this entity, so a newly inserted parent's id can be copied
			// into the foreign key before the link row is written.
			if (CanDeepSave(entity, "DocumentPropertyValue|ValueIdSource", deepSaveType, innerList)
				&& entity.ValueIdSource != null)
			{
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.ValueIdSource);
				// Takes the parent's PropertyValueId after its save, so the link points to the id
				// the store returned.
				entity.ValueId = entity.ValueIdSource.PropertyValueId;
			}
			#endregion 
			#region PropertyValue_UserInfo_FK_UserInfo

			if (CanDeepSave(entity, "UserInfo|UserIdSource", deepSaveType, innerList)
				&& entity.UserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdSource);
				// Takes the UserId from the saved user in the same way.
				entity.UserId = entity.UserIdSource.UserId;
			}
			#endregion 
			
			// A live entity is saved after its parents but before any child handlers; a deleted
			// one waits until the end, so rows that depend on it are handled before it is removed.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			
			// Fire all DeepSave Items
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles=null;
			
			// The delete is saved last, after the handlers run.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
				
			// Returns true whenever the entity is not null; a failed Save is not reflected in this
			// value.
			return true;
		}
		#endregion
	}
}
