#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase"/> implementation.
	/// It exposes methods allowing you to perform the following data operations:
	///
	///		- Save records to database
	///		- Delete records from the database
	///		- Load any number of "deep" associations
	///		- Load and associate related entities using DeepSave and DeepLoad
	///		- Execute methods for table 'documentPropertyValueLinkGroupxdocumentPropertyValue'
	/// </summary>	
	public abstract class DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue, MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValueKey>
	{
		#region Delete Methods

		/// <summary>
		/// Deletes the single link row identified by both key parts.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId, int _documentPropertyValueId);

		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// The count out parameter carries the total number of matching rows, not only those on the
		/// page.
		/// </summary>
		public abstract TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(TransactionManager transactionManager, int _documentPropertyValueId, int start, int pageLength, out int count);
		public abstract TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId, int start, int pageLength, out int count);
		/// <summary>
		/// Returns one entity, yet still takes start, pageLength and count like the list lookups.
		/// </summary>
		public abstract DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId, int _documentPropertyValueId, int start, int pageLength, out int count);
		
		#endregion

		#region Delete Methods
		#region DeleteByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>This method is generated from a stored procedure.</remarks>
		/// <returns>Returns a true if deletion is successfull otherwise, false.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValueKey key)
		{
			// The composite key is split with the group id first and the value id second, which
			// matches the abstract Delete.
			return Delete(transactionManager, key.DocumentPropertyValueLinkGroupId, key.DocumentPropertyValueId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>This method is generated from a stored procedure.</remarks>
		public bool Delete(int _documentPropertyValueLinkGroupId, int _documentPropertyValueId)
		{
			// No transaction manager is passed on.
			return Delete(null, _documentPropertyValueLinkGroupId, _documentPropertyValueId);
		}
		#endregion
		#endregion

		#region Get By Index Methods
		#region GetByDocumentPropertyValueId

		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK02' stored procedure. 
		/// FK  association for DocumentPropertyValue
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(int _documentPropertyValueId)
		{
		    // The count is thrown away. With start 0 and pageLength int.MaxValue every link for
		    // the value is returned.
		    int count = -1;
			return GetByDocumentPropertyValueId(_documentPropertyValueId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK02' stored procedure. 
		/// FK  association for DocumentPropertyValue
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(TransactionManager transactionManager, int _documentPropertyValueId)
		{
		    int count = -1;
			return GetByDocumentPropertyValueId(transactionManager, _documentPropertyValueId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK02' stored procedure. 
		/// FK  association for DocumentPropertyValue
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(TransactionManager transactionManager, int _documentPropertyValueId, int start, int pageLength)
		{
		    int count = -1;
			return GetByDocumentPropertyValueId(transactionManager, _documentPropertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK02' stored procedure. 
		/// FK  association for DocumentPropertyValue
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(int _documentPropertyValueId, int start, int pageLength)
		{
		    int count =  -1;
			return GetByDocumentPropertyValueId(null, _documentPropertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK02' stored procedure. 
		/// FK  association for DocumentPropertyValue
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueId(int _documentPropertyValueId, int start, int pageLength, out int count)
		{
			// No transaction manager is passed, and the count is handed back to the caller.
			return GetByDocumentPropertyValueId(null, _documentPropertyValueId, start, pageLength, out count);
		}
		
		#endregion
		#region GetByDocumentPropertyValueLinkGroupId

		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK01' stored procedure. 
		/// FK  association for DocumentPropertyValueLinkGroup
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(int _documentPropertyValueLinkGroupId)
		{
		    // The count is thrown away. With start 0 and pageLength int.MaxValue every link in the
		    // group is returned.
		    int count = -1;
			return GetByDocumentPropertyValueLinkGroupId(_documentPropertyValueLinkGroupId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK01' stored procedure. 
		/// FK  association for DocumentPropertyValueLinkGroup
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId)
		{
		    int count = -1;
			return GetByDocumentPropertyValueLinkGroupId(transactionManager, _documentPropertyValueLinkGroupId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK01' stored procedure. 
		/// FK  association for DocumentPropertyValueLinkGroup
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId, int start, int pageLength)
		{
		    int count = -1;
			return GetByDocumentPropertyValueLinkGroupId(transactionManager, _documentPropertyValueLinkGroupId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK01' stored procedure. 
		/// FK  association for DocumentPropertyValueLinkGroup
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(int _documentPropertyValueLinkGroupId, int start, int pageLength)
		{
		    int count =  -1;
			return GetByDocumentPropertyValueLinkGroupId(null, _documentPropertyValueLinkGroupId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_documentPropertyValueLinkGroupxdocumentPropertyValue_FK01' stored procedure. 
		/// FK  association for DocumentPropertyValueLinkGroup
		/// </summary>
		public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> GetByDocumentPropertyValueLinkGroupId(int _documentPropertyValueLinkGroupId, int start, int pageLength, out int count)
		{
			// No transaction manager is passed, and the count is handed back to the caller.
			return GetByDocumentPropertyValueLinkGroupId(null, _documentPropertyValueLinkGroupId, start, pageLength, out count);
		}
		
		#endregion
		#region GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId
		
		/// <summary>
		///	This method wrap the 'DocumentPropertyValueLinkGroupXdocumentPropertyValue_GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId' stored procedure. 
		/// </summary>
		public override DocumentPropertyValueLinkGroupXdocumentPropertyValue Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValueKey key, int start, int pageLength)
		{
			// Start and pageLength from the base Get are passed through unchanged to the lookup by
			// both key parts.
			return GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(transactionManager, key.DocumentPropertyValueLinkGroupId, key.DocumentPropertyValueId, start, pageLength);
		}
		
		/// <summary>
		///	This method wrap the 'DocumentPropertyValueLinkGroupXdocumentPropertyValue_GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId' stored procedure. 
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(int _documentPropertyValueLinkGroupId, int _documentPropertyValueId)
		{
			int count = -1;
			// With start 0 and pageLength int.MaxValue, the lookup reads every matching row, and
			// the count is thrown away.
			return GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId((TransactionManager)null, _documentPropertyValueLinkGroupId, _documentPropertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	This method wrap the 'DocumentPropertyValueLinkGroupXdocumentPropertyValue_GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId' stored procedure. 
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(int _documentPropertyValueLinkGroupId, int _documentPropertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId((TransactionManager)null, _documentPropertyValueLinkGroupId, _documentPropertyValueId, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the 'DocumentPropertyValueLinkGroupXdocumentPropertyValue_GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId' stored procedure. 
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId, int _documentPropertyValueId)
		{
			int count = -1;
			return GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(transactionManager, _documentPropertyValueLinkGroupId, _documentPropertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the 'DocumentPropertyValueLinkGroupXdocumentPropertyValue_GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId' stored procedure. 
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(TransactionManager transactionManager, int _documentPropertyValueLinkGroupId, int _documentPropertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(transactionManager, _documentPropertyValueLinkGroupId, _documentPropertyValueId, start, pageLength, out count);
		}
						
		/// <summary>
		///	This method wrap the 'DocumentPropertyValueLinkGroupXdocumentPropertyValue_GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId' stored procedure. 
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValue GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(int _documentPropertyValueLinkGroupId, int _documentPropertyValueId, int start, int pageLength, out int count)
		{
			// No transaction manager is passed, and the count is handed back to the caller.
			return GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(null, _documentPropertyValueLinkGroupId, _documentPropertyValueId, start, pageLength, out count);
		}
				
		#endregion
		#endregion
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;DocumentPropertyValueLinkGroupXdocumentPropertyValue&gt; From a dataReader.
		/// </summary>
		public static TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> Fill(IDataReader reader, TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> rows, int start, int pageLength)
		{
			// The provider settings are read once, before any row is read, so every row on this
			// page is filled under the same settings.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{			
				// Paging happens here on the client: start counts rows to skip, not pages. With
				// start 20 and pageLength 10, rows 21 to 30 are returned. If the reader has start
				// rows or fewer, rows comes back with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}

			// A pageLength of int.MaxValue reads to the end of the reader. Zero or less adds
			// nothing.
			for (int i = 0; i < pageLength; i++)
			{		
				if (!reader.Read())
					break; // we are done

				// The key stays null when the entity factory is off, so EntityTrackingKey is then
				// set to null.
				string key = null;
					
				MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the type name with both key columns, so group 7 and
					// value 42 give "DocumentPropertyValueLinkGroupXdocumentPropertyValue|7|42".
					// Two rows with the same pair resolve to the same tracked instance.
					key = new System.Text.StringBuilder("DocumentPropertyValueLinkGroupXdocumentPropertyValue")
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueLinkGroupId - 1)])
					.Append("|").Append((System.Int32)reader[((int)DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(
					key.ToString(), // EntityTrackingKey
					"DocumentPropertyValueLinkGroupXdocumentPropertyValue",
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue();
				}

				// The fields are overwritten only when tracking is off, the entity is newly added,
				// or the load policy allows it. With PreserveChanges, only an Unchanged tracked
				// entity is refilled, so pending edits survive. With DiscardChanges, only a
				// tracked entity that is not Unchanged is refilled from the row. Otherwise the
				// tracked instance keeps its in-memory values.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Events stay suppressed while the fields are set and accepted. They are
					// switched back on only after AcceptChanges has marked the entity as
					// unchanged.
					c.SuppressEntityEvents = true;
					// The reader ordinal is the column enum value minus one, so the reader must
					// return the columns in enum order.
					c.DocumentPropertyValueLinkGroupId = (System.Int32)reader[((int)DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueLinkGroupId - 1)];
					// The Original values hold the key as read, so a later change to a key field
					// can be told apart from the stored row.
					c.OriginalDocumentPropertyValueLinkGroupId = c.DocumentPropertyValueLinkGroupId;
					c.DocumentPropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueId - 1)];
					c.OriginalDocumentPropertyValueId = c.DocumentPropertyValueId;
					c.EntityTrackingKey = key;
					// AcceptChanges comes after every field is set, so the refilled entity ends as
					// Unchanged.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not it was refilled above, so a preserved tracked
				// entity comes back with its in-memory values, not the row's.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			// With no row to read, the entity is left as it was.
			if (!reader.Read()) return;
			
			entity.DocumentPropertyValueLinkGroupId = (System.Int32)reader[((int)DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueLinkGroupId - 1)];
			// The current value is read by ordinal and the original by column name. Both must
			// resolve to the same column.
			entity.OriginalDocumentPropertyValueLinkGroupId = (System.Int32)reader["DocumentPropertyValueLinkGroupId"];
			entity.DocumentPropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueId - 1)];
			entity.OriginalDocumentPropertyValueId = (System.Int32)reader["DocumentPropertyValueId"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> object from the <see cref="DataSet"/>.
		/// </summary>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			// Only the first row of the first table is used. An empty DataSet or table throws here
			// instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.DocumentPropertyValueLinkGroupId = (System.Int32)dataRow["DocumentPropertyValueLinkGroupId"];
			entity.OriginalDocumentPropertyValueLinkGroupId = (System.Int32)dataRow["DocumentPropertyValueLinkGroupId"];
			entity.DocumentPropertyValueId = (System.Int32)dataRow["DocumentPropertyValueId"];
			entity.OriginalDocumentPropertyValueId = (System.Int32)dataRow["DocumentPropertyValueId"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph!  
		/// </remarks>
		/// <param name="entity">The <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> object to load.</param>
		/// <param name="deep">
		/// Determines if a deep load should be done on the entire object, or just the collections
		/// at the current level.
		/// </param>
		/// <param name="deepLoadType">Type of deep load method that we want to perform.</param>
		/// <param name="childTypes">Array of one or more types that we would want to deep load. All other ignored</param>
		/// <param name="innerList">
		/// A <see cref="DeepSession"/> of already loaded type objects, used to avoid circular references.
		/// </param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity is ignored.
			if (entity == null)
				return;
		
			#region DocumentPropertyValueIdSource	
			// A source is loaded only when it is allowed by deepLoadType and the session, and only
			// when it is not already set. An assigned object is never replaced.
			if (CanDeepLoad(entity, "DocumentPropertyValue|DocumentPropertyValueIdSource", deepLoadType, innerList) && entity.DocumentPropertyValueIdSource == null)
			{
				// The key is built from a single value, the DocumentPropertyValueId held on the
				// link.
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentPropertyValueId;
				// A tracked instance is preferred. The database is queried only when none is
				// found.
				MeltaRex.NetTiers.Entities.DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.DocumentPropertyValueIdSource = tmpEntity;
				else
					entity.DocumentPropertyValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.DocumentPropertyValueId);				
				if (deep && entity.DocumentPropertyValueIdSource != null)
				{
					// SkipChildren is raised only for the nested DeepLoad of the parent and
					// cleared after it returns.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.DocumentPropertyValueIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region DocumentPropertyValueLinkGroupIdSource	
			// The same rule applies to the link group side: it loads only when allowed and not yet
			// set.
			if (CanDeepLoad(entity, "DocumentPropertyValueLinkGroup|DocumentPropertyValueLinkGroupIdSource", deepLoadType, innerList) && entity.DocumentPropertyValueLinkGroupIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentPropertyValueLinkGroupId;
				MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroup tmpEntity = EntityManager.LocateEntity<DocumentPropertyValueLinkGroup>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyValueLinkGroup), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.DocumentPropertyValueLinkGroupIdSource = tmpEntity;
				else
					entity.DocumentPropertyValueLinkGroupIdSource = DataRepository.DocumentPropertyValueLinkGroupProvider.GetById(transactionManager, entity.DocumentPropertyValueLinkGroupId);				
				if (deep && entity.DocumentPropertyValueLinkGroupIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueLinkGroupProvider.DeepLoad(transactionManager, entity.DocumentPropertyValueLinkGroupIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			// Load methods marked to always deep load
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			deepHandles = null;
		}

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue object with criteria based of the child 
		/// type property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph!  
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> instance</param>
		/// <param name="deepSaveType">Type of deep save method that we want to perform.</param>
		/// <param name="childTypes">Array of one or more types that we would want to deep save. All other ignored</param>
		/// <param name="innerList">
		/// A <see cref="DeepSession"/> of already saved type objects, used to avoid circular references.
		/// </param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity saves nothing and returns false.
			if (entity == null)
				return false;
		
			#region DocumentPropertyValueIdSource
			// The referenced DocumentPropertyValue is saved before the link, so its
			// PropertyValueId is current when it is copied into the link.
			if (CanDeepSave(entity, "DocumentPropertyValue|DocumentPropertyValueIdSource", deepSaveType, innerList) && entity.DocumentPropertyValueIdSource != null)
			{
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.DocumentPropertyValueIdSource);
				// The foreign key is copied from the saved parent so the link row points at it.
				entity.DocumentPropertyValueId = entity.DocumentPropertyValueIdSource.PropertyValueId;
			}
			#endregion 
			
			#region DocumentPropertyValueLinkGroupIdSource
			if (CanDeepSave(entity, "DocumentPropertyValueLinkGroup|DocumentPropertyValueLinkGroupIdSource", deepSaveType, innerList) && entity.DocumentPropertyValueLinkGroupIdSource != null)
			{
				DataRepository.DocumentPropertyValueLinkGroupProvider.Save(transactionManager, entity.DocumentPropertyValueLinkGroupIdSource);
				// The same applies to the link group: its Id is copied after it is saved.
				entity.DocumentPropertyValueLinkGroupId = entity.DocumentPropertyValueLinkGroupIdSource.Id;
			}
			#endregion 
			
			// A live link is saved only after both parents, so the rows it refers to exist first.
			if(!entity.IsDeleted)
				Save(transactionManager, entity);
			
			// Save methods marked to always deep save.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// A deleted link is saved last, after the deep handles have run.
			if(entity.IsDeleted)
				Save(transactionManager, entity);

			deepHandles = null;
			
			// True is returned whenever the entity is not null. The result of the inner saves is
			// not reported.
			return true;
		}
		#endregion	
	} // end class
	
	#region DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder

	/// <summary>
	/// Class that provides an object Oriented approach to creating filters on the 'TList&lt;DocumentPropertyValueLinkGroupXdocumentPropertyValue&gt;' object
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder : SqlFilterBuilder<DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	} // end class

	#endregion
	
	#region DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder

	/// <summary>
	/// Class that provides an object Oriented approach to creating parameterized filters on the 'TList&lt;DocumentPropertyValueLinkGroupXdocumentPropertyValue&gt;' object
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	} // end class	
	
	#endregion

	#region DocumentPropertyValueLinkGroupXdocumentPropertyValueSortBuilder

	/// <summary>
	/// Class that provides an object Oriented approach to sorting on the 'TList&lt;DocumentPropertyValueLinkGroupXdocumentPropertyValue&gt;' object
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueSortBuilder : SqlSortBuilder<DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueSortBuilder class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueSortBuilder() : base() { }
	} // end class

	#endregion
	
} // end namespace
