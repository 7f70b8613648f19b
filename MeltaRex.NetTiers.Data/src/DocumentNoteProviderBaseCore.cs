using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentNoteProviderBase"/> implementation.
	/// It exposes CRUD methods + a set of methods to query data. Use this class to customize your queried data.
	///</summary>
	public abstract class DocumentNoteProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentNote, MeltaRex.NetTiers.Entities.DocumentNoteKey>
	{	
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used for the execution of the query.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentNoteKey key)
		{
			// Delete by key uses only NoteId, the single column of the primary key.
			return Delete(transactionManager, key.NoteId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_noteId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _noteId)
		{
			return Delete(null, _noteId);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used for the execution of the query.</param>
		/// <param name="_noteId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _noteId);		
		
		#endregion Delete Methods
		
		#region Get By Foreign Key Functions

    #region GetByDocumentId
    
		///<summary>
		///Gets a TList of DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A Tlist of DocumentNote objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByDocumentId(int _documentId, int start, int pageLength, out int count)
		{
			// A null transaction manager means the query runs outside any caller's transaction.
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		///<summary>
		///Gets a TList of  DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is not using the <see cref="SqlPaging"/> to query data.
		///</summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByDocumentId(int _documentId)
		{
			int count = -1;
			// Page length int.MaxValue with start 0 means the whole result set is read; count is
			// required by the overload but ignored here.
			return GetByDocumentId(_documentId, 0, int.MaxValue, out count);
		}

		///<summary>
		///Gets a TList of  DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is not using the <see cref="SqlPaging"/> to query data.
		///</summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByDocumentId(TransactionManager transactionManager, int _documentId)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}		

		///<summary>
		///Gets a TList of DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByDocumentId(int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		///<summary>
		///Gets a TList of DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentId(transactionManager, _documentId, start, pageLength,out count);
		}
		
		/// <summary>	
		/// Gets a TList of DocumentNote objects from the datasource by its foreign key. 	
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used for the execution of the query.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A Tlist of DocumentNote objects.</returns>
		public abstract TList<DocumentNote> GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count);
		
	#endregion

    #region GetByUserId
    
		///<summary>
		///Gets a TList of DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A Tlist of DocumentNote objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByUserId(short _userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
		
		///<summary>
		///Gets a TList of  DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is not using the <see cref="SqlPaging"/> to query data.
		///</summary>
		/// <param name="_userId"></param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByUserId(short _userId)
		{
			int count = -1;
			return GetByUserId(_userId, 0, int.MaxValue, out count);
		}

		///<summary>
		///Gets a TList of  DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is not using the <see cref="SqlPaging"/> to query data.
		///</summary>
		/// <param name="_userId"></param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByUserId(TransactionManager transactionManager, short _userId)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, 0, int.MaxValue, out count);
		}		

		///<summary>
		///Gets a TList of DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByUserId(short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(null, _userId, start, pageLength, out count);
		}
		
		///<summary>
		///Gets a TList of DocumentNote objects from the DataSource by its foreign key unique index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a TList of <c>DocumentNote</c> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public TList<DocumentNote> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(transactionManager, _userId, start, pageLength,out count);
		}
		
		/// <summary>	
		/// Gets a TList of DocumentNote objects from the datasource by its foreign key. 	
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used for the execution of the query.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A Tlist of DocumentNote objects.</returns>
		public abstract TList<DocumentNote> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count);
		
	#endregion

		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentNote Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentNoteKey key, int start, int pageLength)
		{
			// Get by key goes through the primary key lookup, so start and pageLength only matter
			// if more than one row comes back.
			return GetByNoteId(transactionManager, key.NoteId, start, pageLength);
		}

    #region GetByNoteId
    
		///<summary>
		///Gets a <c>DocumentNote</c> object from the DataSource by its unique primary key index.
		///The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_noteId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a DocumentNote object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentNote GetByNoteId(int _noteId, int start, int pageLength, out int count)
		{
			 return GetByNoteId(null, _noteId, start, pageLength, out count);
		}

   		///<summary>
   		///Gets a <c>DocumentNote</c> object from the DataSource by its unique primary key index.
		/// The method is not using the <see cref="SqlPaging"/> to query data.
		///</summary>
		/// <param name="_noteId"></param>
		/// <returns>Returns a DocumentNote object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentNote GetByNoteId(int _noteId)
		{
			int count = -1;
			return GetByNoteId(null, _noteId, 0, int.MaxValue, out count);
		}
		
		///<summary>
   		///Gets a <c>DocumentNote</c> object from the DataSource by its unique primary key index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_noteId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentNote object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentNote GetByNoteId(int _noteId, int start, int pageLength)
		{
			int count = -1;
			return GetByNoteId(null, _noteId, start, pageLength, out count);
		}
		
   		///<summary>
   		///Gets a <c>DocumentNote</c> object from the DataSource by its unique primary key index.
		/// The method is not using the <see cref="SqlPaging"/> to query data.
		///</summary>
		/// <param name="_noteId"></param>
		/// <returns>Returns a DocumentNote object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentNote GetByNoteId(TransactionManager transactionManager, int _noteId)
		{
			int count = -1;
			return GetByNoteId(transactionManager, _noteId, 0, int.MaxValue, out count);
		}
		
		///<summary>
   		///Gets a <c>DocumentNote</c> object from the DataSource by its unique primary key index.
		/// The method is using the <see cref="SqlPaging"/> with criteria to query data.
		///</summary>
		/// <param name="_noteId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a DocumentNote object.</returns>
		public MeltaRex.NetTiers.Entities.DocumentNote GetByNoteId(TransactionManager transactionManager, int _noteId, int start, int pageLength)
		{
			int count = -1;
			return GetByNoteId(transactionManager, _noteId, start, pageLength, out count);
		}		
		
		/// <summary>	
		/// Gets a <c>DocumentNote</c> object from the datasource by its unique primary key index. 	
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used for the execution of the query.</param>
		/// <param name="_noteId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a DocumentNote object.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentNote GetByNoteId(TransactionManager transactionManager, int _noteId, int start, int pageLength, out int count);
		
	#endregion

	#endregion		
		
		#region Helper methods
		  
		///<summary>
		///Creates a new <see cref="TList{Entity}"/> Class of <c>DocumentNote</c> objects from the supplied <see cref="IDataReader"/> object.
		///</summary>
		/// <param name="reader">The supplied <see cref="IDataReader"/> object.</param>
		/// <param name="rows">A <see cref="TList{Entity}"/> instances to hold the results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A Typed <see cref="TList{Entity}"/> instance.</returns>
		/// <remarks>The <see cref="IDataReader"/> object MUST contains the columns that make the EntityId or the query will fail.</remarks>
		public static TList<DocumentNote> Fill(IDataReader reader, TList<DocumentNote> rows, int start, int pageLength)
		{
            // Provider settings are read once before the loop, so every row in this call uses the
            // same factory, tracking and load policy.
            NetTiersProvider currentProvider = DataRepository.Provider;
            bool useEntityFactory = currentProvider.UseEntityFactory;
            bool enableEntityTracking = currentProvider.EnableEntityTracking;
            LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
            Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// skip the rows that don't match the paging. 		
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
			}

			// At most pageLength rows are added after the skipped ones; the loop stops early once
			// the reader is exhausted, so the last page may be short.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) 
				{ 
					break; // we are done
				}	
				string key = null;

				MeltaRex.NetTiers.Entities.DocumentNote c = null;
				if (useEntityFactory)
				{
 					// The tracking key is the entity name plus the primary key, e.g. note 42 gives
 					// "DocumentNote|42"; LocateOrCreate returns the already tracked instance for
 					// that key, so the same row read twice maps to one object.
 					key = new System.Text.StringBuilder("DocumentNote")
						.Append("|").Append((System.Int32)reader[((int)DocumentNoteColumn.NoteId - 1)]).ToString(); 
					c = EntityManager.LocateOrCreate<DocumentNote>(
					key.ToString(), // EntityTrackingKey
					"DocumentNote",  //Provider Key		 			
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
					c = new MeltaRex.NetTiers.Entities.DocumentNote();
				// A row is copied in only when tracking is off, the instance is new (Added), or
				// the load policy allows overwriting it: PreserveChanges overwrites only an
				// Unchanged tracked instance so local edits survive, while DiscardChanges
				// overwrites any instance that has pending changes. Otherwise the tracked instance
				// is added to the result as it stands.
				if (!enableEntityTracking || c.EntityState == EntityState.Added || (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Entity events are suppressed while the fields are assigned so that loading a
					// row does not raise change notifications; they are turned back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// DocumentNoteColumn values are one-based, so each is reduced by one to get
					// the reader ordinal; this assumes the reader returns columns in enum order,
					// and a reordered select list would misread or fail the casts.
					c.NoteId = (System.Int32)reader[((int)DocumentNoteColumn.NoteId - 1)];
					c.DocumentId = (System.Int32)reader[((int)DocumentNoteColumn.DocumentId - 1)];
					c.UserId = (System.Int16)reader[((int)DocumentNoteColumn.UserId - 1)];
					c.DateCreated = (System.DateTime)reader[((int)DocumentNoteColumn.DateCreated - 1)];
					// Only NoteText and RawText are checked for DBNull; the other columns are cast
					// directly and throw InvalidCastException if the database ever returns NULL
					// for them.
					c.NoteText = (reader.IsDBNull(((int)DocumentNoteColumn.NoteText - 1))) ? null : (System.String)reader[((int)DocumentNoteColumn.NoteText - 1)];
					c.RawText = (reader.IsDBNull(((int)DocumentNoteColumn.RawText - 1))) ? null : (System.String)reader[((int)DocumentNoteColumn.RawText - 1)];
					// Key stays null when the entity factory is not used, so entities built with
					// new carry no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the original state, so the
					// entity is not treated as modified by the load itself.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}		
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentNote"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to use to refresh the entity.</param>
		/// <param name="entity">The <see cref="DocumentNote"/> object to refresh.</param>
		/// <remarks>After being called, the entity is of type <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/>.</remarks>
		/// <returns>A Typed <see cref="DocumentNote"/> entity.</returns>
		public static void RefreshEntity(IDataReader reader, DocumentNote entity)
		{
			// When the reader has no row the entity is left untouched and no error is raised.
			if (!reader.Read()) return; 
		
			entity.NoteId = (System.Int32)reader[((int)DocumentNoteColumn.NoteId - 1)];
			entity.DocumentId = (System.Int32)reader[((int)DocumentNoteColumn.DocumentId - 1)];
			entity.UserId = (System.Int16)reader[((int)DocumentNoteColumn.UserId - 1)];
			entity.DateCreated = (System.DateTime)reader[((int)DocumentNoteColumn.DateCreated - 1)];
			entity.NoteText = (reader.IsDBNull(((int)DocumentNoteColumn.NoteText - 1))) ? null : (System.String)reader[((int)DocumentNoteColumn.NoteText - 1)];
			entity.RawText = (reader.IsDBNull(((int)DocumentNoteColumn.RawText - 1))) ? null : (System.String)reader[((int)DocumentNoteColumn.RawText - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DocumentNote"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to use to refresh the entity.</param>
		/// <param name="entity">The <see cref="DocumentNote"/> object to refresh.</param>
		/// <remarks>After being called, the entity is of type <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/>.</remarks>
		/// <returns>A Typed <see cref="DocumentNote"/> entity.</returns>
		public static void RefreshEntity(DataSet dataSet, DocumentNote entity)
		{
			// Only the first row of the first table is used; an empty table throws rather than
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.NoteId = (System.Int32)dataRow["Note_ID"];
			entity.DocumentId = (System.Int32)dataRow["Document_ID"];
			entity.UserId = (System.Int16)dataRow["User_ID"];
			entity.DateCreated = (System.DateTime)dataRow["Date_Created"];
			// Column names here must match the database names exactly, unlike Fill, which reads by
			// position.
			entity.NoteText = Convert.IsDBNull(dataRow["Note_Text"]) ? null : (System.String)dataRow["Note_Text"];
			entity.RawText = Convert.IsDBNull(dataRow["RawText"]) ? null : (System.String)dataRow["RawText"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		///</summary>		
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentNote entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return;
				
			#region DocumentInfoSource	
			// Each related object is loaded only when it is not already set, so a source assigned
			// by the caller is never replaced.
			if (CanDeepLoad(entity, "DocumentInfo|DocumentIdSource", deepLoadType, innerList) && entity.DocumentIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				
				// A tracked instance with the same primary key is reused before going to the
				// database, which avoids a second query and a second copy of the same row.
				DocumentInfo tmpEntity = EntityManager.LocateEntity<DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.DocumentIdSource = tmpEntity;
				else
					entity.DocumentIdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);
				
				#region Exhaustive DeepLoad (DeepLoadType.Exhaustive)
				if (deep && entity.DocumentIdSource != null)
				{
					// SkipChildren is set around the nested DeepLoad so the related object's own
					// child collections are not loaded, and it is cleared afterwards so later
					// branches in this session behave normally.
					innerList.SkipChildren = true;
					DataRepository.DocumentInfoProvider.DeepLoad(	transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion 
			}
		
			#endregion 
			
			#region DocumentNoteIdSource	
			// This relation points from a note to a note with the same NoteId, so the lookup can
			// return this very entity when it is tracked.
			if (CanDeepLoad(entity, "DocumentNote|NoteIdSource", deepLoadType, innerList) && entity.NoteIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.NoteId;
				
				DocumentNote tmpEntity = EntityManager.LocateEntity<DocumentNote>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentNote), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.NoteIdSource = tmpEntity;
				else
					entity.NoteIdSource = DataRepository.DocumentNoteProvider.GetByNoteId(transactionManager, entity.NoteId);
				
				#region Exhaustive DeepLoad (DeepLoadType.Exhaustive)
				if (deep && entity.NoteIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DocumentNoteProvider.DeepLoad(	transactionManager, entity.NoteIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion 
			}
		
			#endregion 
			
			#region User_IDSource	
			if (CanDeepLoad(entity, "UserInfo|UserIdSource", deepLoadType, innerList) && entity.UserIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserId;
				
				UserInfo tmpEntity = EntityManager.LocateEntity<UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.UserIdSource = tmpEntity;
				else
					entity.UserIdSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, entity.UserId);
				
				#region Exhaustive DeepLoad (DeepLoadType.Exhaustive)
				if (deep && entity.UserIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(	transactionManager, entity.UserIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion 
			}
		
			#endregion 
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			
			
			// Unlike the source properties above, DocumentNote is reloaded from the database even
			// when it is already set.
			if (CanDeepLoad(entity, "DocumentNote|DocumentNote", deepLoadType, innerList))
			{
				entity.DocumentNote = DataRepository.DocumentNoteProvider.GetByNoteId(transactionManager, entity.NoteId);
				
				if (deep && entity.DocumentNote != null)
				{
					// Child deep loads are queued and run only after all parent references of this
					// entity are filled in. Using the dictionary key "DocumentNote" means adding
					// it twice would throw.
					deepHandles.Add("DocumentNote",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle< DocumentNote >) DataRepository.DocumentNoteProvider.DeepLoad,
						new object[] { transactionManager, entity.DocumentNote, deep, deepLoadType, childTypes, innerList }
					));
				}
			}


			//fire all DataRepository.Provider.DeepLoad Delegates
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Each stored argument array must match the parameter order of the DeepLoad
				// delegate exactly, because DynamicInvoke binds by position.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		
		
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object  to the DataSource with the complex child properties.  Insert or Update returns an
		/// entity that was just inserted or updated.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to save.</param>
		/// <returns>A boolean indicating success</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentNote entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return false;
			
			
			#region DocumentInfoSource	
			// Parent records are saved first so their generated keys can be copied into this
			// entity's foreign key fields before the entity itself is saved.
			if (CanDeepSave(entity, "DocumentInfo|DocumentIdSource", deepSaveType, innerList) && entity.DocumentIdSource != null)
			{
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdSource);
				// After Save the parent carries its database key, e.g. a new DocumentInfo that got
				// DocumentId 17 makes this note point to 17.
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion 
			
			#region DocumentNoteIdSource	
			if (CanDeepSave(entity, "DocumentNote|NoteIdSource", deepSaveType, innerList) && entity.NoteIdSource != null)
			{
				DataRepository.DocumentNoteProvider.Save(transactionManager, entity.NoteIdSource);
				entity.NoteId = entity.NoteIdSource.NoteId;
			}
			#endregion 
			
			#region User_IDSource	
			if (CanDeepSave(entity, "UserInfo|UserIdSource", deepSaveType, innerList) && entity.UserIdSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdSource);
				entity.UserId = entity.UserIdSource.UserId;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not deleted
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

            //used to hold DeepSave method delegates and fire after all the local children have been saved.
            Dictionary< string, KeyValuePair<Delegate, object> > deepHandles = new Dictionary< string, KeyValuePair<Delegate, object> >();

			
				
			#region DocumentNote

			// Unlike the source checks above, this passes the child itself to CanDeepSave, and the
			// child may be null here; the null check follows.
			if (CanDeepSave(entity.DocumentNote, "DocumentNote|DocumentNote", deepSaveType, innerList))
			{
				// update the child parent id with the real parent id (axiom in case of insert of the parent)
				if (entity.DocumentNote != null)
				{
					// The child receives the parent's NoteId, which is the value the database just
					// assigned when the parent was inserted.
					entity.DocumentNote.NoteId = entity.NoteId;
					deepHandles.Add("DocumentNote",
						new KeyValuePair<Delegate, object>((DeepSaveSingleHandle< DocumentNote >) DataRepository.DocumentNoteProvider.DeepSave,
						new object[] { transactionManager, entity.DocumentNote, deepSaveType, childTypes, innerList }
					));
				}
			}

			#endregion 

	
			//fire all DataRepository.Provider.DeepSave Delegates
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			// Save Root Entity through Provider, if deleted
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			deepHandles = null;
			
			// The result is always true once the entity is not null; failures inside the saves
			// surface as exceptions, not as false.
			return true;
		}
		#endregion 
	} // end class
	
	#region DocumentNoteFilterBuilder
	
	///<summary>
	///Class to aid with the filtering functionality supplied with the Dynamic Business Object Library codesmith templates.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentNoteFilterBuilder : SqlFilterBuilder<DocumentNoteColumn>
	{		
	#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="DocumentNoteFilterBuilder"/> class.
		///</summary>
		public DocumentNoteFilterBuilder() : base()
		{
		}  
		
		///<summary>
		/// Initializes a new instance of the <see cref="DocumentNoteFilterBuilder"/> class
		/// with a boolean value indicating if we should ignore case.
		///</summary>
		public DocumentNoteFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		///<summary>
		/// Initializes a new instance of the <see cref="DocumentNoteFilterBuilder"/> class
		/// with a boolean value indicating if we should ignore case
		/// and a boolean value indicating if we should use upper case AND or lower cased "and".
		///</summary>
		public DocumentNoteFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	} // end class
	#endregion
	
	#region DocumentNoteParameterBuilder
	
	///<summary>
	///Class to aid with the filtering functionality supplied with the Dynamic Business Object Library codesmith templates.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentNoteParameterBuilder : ParameterizedSqlFilterBuilder<DocumentNoteColumn>
	{		
	#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="DocumentNoteParameterBuilder"/> class.
		///</summary>
		public DocumentNoteParameterBuilder() : base()
		{
		}  
		
		///<summary>
		/// Initializes a new instance of the <see cref="DocumentNoteParameterBuilder"/> class
		/// with a boolean value indicating if we should ignore case.
		///</summary>
		public DocumentNoteParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		///<summary>
		/// Initializes a new instance of the <see cref="DocumentNoteParameterBuilder"/> class
		/// with a boolean value indicating if we should ignore case
		/// and a boolean value indicating if we should use upper case AND or lower cased "and".
		///</summary>
		public DocumentNoteParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	} // end class
	#endregion
	
	#region DocumentNoteSortBuilder
	
	///<summary>
	///Class to aid with the sorting functionality supplied with the Dynamic Business Object Library codesmith templates.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentNoteSortBuilder : SqlSortBuilder<DocumentNoteColumn>
	{		
	#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="DocumentNoteSortBuilder"/> class.
		///</summary>
		public DocumentNoteSortBuilder() : base()
		{
		}  
		
		#endregion
	} // end class
	#endregion
} // end namespace
