using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentVersionRelationshipProviderBase"/> implementation.
	/// It exposes methods that manipulate <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> objects in a strongly typed manner.
	///</summary>
	public abstract class DocumentVersionRelationshipProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentVersionRelationship, MeltaRex.NetTiers.Entities.DocumentVersionRelationshipKey>
	{
	#region Get By Index Functions

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _documentId, System.Int16 _documentVersion);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_62334512304 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="DocumentVersionRelationship"/> class.</returns>
		public abstract TList<DocumentVersionRelationship> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_6233410662 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="DocumentVersionRelationship"/> class.</returns>
		public abstract TList<DocumentVersionRelationship> GetByInitialDocumentId(TransactionManager transactionManager, System.Int32 _initialDocumentId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DocumentVersionRelationship_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="DocumentVersionRelationship"/> class.</returns>
		public abstract TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(TransactionManager transactionManager, System.Int32 _documentId, System.Int32 _initialDocumentId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="DocumentVersionRelationship"/> class.</returns>
		public abstract DocumentVersionRelationship GetByDocumentIdDocumentVersion(TransactionManager transactionManager, System.Int32 _documentId, System.Int16 _documentVersion, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions
		
	#region Delete Methods
	
		///<summary>
		/// Deletes a <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> object from the database using a <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationshipKey"/> key.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentVersionRelationshipKey key)
		{
			// The composite key is split into its two primary key columns and forwarded to the
			// abstract delete.
			return Delete(transactionManager, key.DocumentId, key.DocumentVersion);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _documentId, System.Int16 _documentVersion)
		{
			// A null transaction manager is passed, so the delete runs outside any caller-supplied
			// transaction.
			return Delete(null, _documentId, _documentVersion);
		}		
		#endregion
		
	#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_62334512304 index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentId(System.Int32 _documentId)
		{
			int count = -1;
			// Start 0 with a page length of int.MaxValue returns every matching row. The total
			// count is not passed back to the caller.
			return GetByDocumentId(_documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_62334512304 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId)
		{
			int count = -1;
			// This returns every matching row within the given transaction. The count output is
			// discarded.
			return GetByDocumentId(transactionManager, _documentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_62334512304 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			// This returns only the requested page. The total row count is discarded.
			return GetByDocumentId(transactionManager, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_62334512304 index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentId(System.Int32 _documentId, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager is passed, so the query runs outside any caller-supplied
			// transaction.
			return GetByDocumentId((TransactionManager)null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_62334512304 index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int count)
		{
			// Same as the transaction overload, with a null transaction manager. count is passed
			// straight through to the caller.
			return GetByDocumentId(null, _documentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_6233410662 index.
		/// </summary>
		/// <param name="_initialDocumentId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByInitialDocumentId(System.Int32 _initialDocumentId)
		{
			int count = -1;
			// This returns every row for the initial document without a transaction. The count is
			// discarded.
			return GetByInitialDocumentId(null, _initialDocumentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_6233410662 index.
		/// </summary>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByInitialDocumentId(System.Int32 _initialDocumentId, int start, int pageLength)
		{
			int count = -1;
			return GetByInitialDocumentId(null, _initialDocumentId, start, pageLength, out count);
		}
		
				
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_6233410662 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_initialDocumentId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByInitialDocumentId(TransactionManager transactionManager, System.Int32 _initialDocumentId)
		{
			int count = -1;
			// Start 0 with a page length of int.MaxValue returns all rows in the given
			// transaction.
			return GetByInitialDocumentId(transactionManager, _initialDocumentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_6233410662 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByInitialDocumentId(TransactionManager transactionManager, System.Int32 _initialDocumentId, int start, int pageLength)
		{
			int count = -1;
			return GetByInitialDocumentId(transactionManager, _initialDocumentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Part_FK_6233410662 index.
		/// </summary>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByInitialDocumentId(System.Int32 _initialDocumentId, int start, int pageLength, out int count)
		{
			return GetByInitialDocumentId(null, _initialDocumentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DocumentVersionRelationship_1 index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_initialDocumentId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(System.Int32 _documentId, System.Int32 _initialDocumentId)
		{
			int count = -1;
			// This returns all rows that match both ids, outside any transaction.
			return GetByDocumentIdInitialDocumentId(null, _documentId, _initialDocumentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DocumentVersionRelationship_1 index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(System.Int32 _documentId, System.Int32 _initialDocumentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdInitialDocumentId(null, _documentId, _initialDocumentId, start, pageLength, out count);
		}
		
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DocumentVersionRelationship_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_initialDocumentId"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(TransactionManager transactionManager, System.Int32 _documentId, System.Int32 _initialDocumentId)
		{
			int count = -1;
			// This returns all rows that match both ids within the given transaction.
			return GetByDocumentIdInitialDocumentId(transactionManager, _documentId, _initialDocumentId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DocumentVersionRelationship_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(TransactionManager transactionManager, System.Int32 _documentId, System.Int32 _initialDocumentId, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdInitialDocumentId(transactionManager, _documentId, _initialDocumentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DocumentVersionRelationship_1 index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_initialDocumentId"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(System.Int32 _documentId, System.Int32 _initialDocumentId, int start, int pageLength, out int count)
		{
			return GetByDocumentIdInitialDocumentId(null, _documentId, _initialDocumentId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentVersionRelationship GetByDocumentIdDocumentVersion(System.Int32 _documentId, System.Int16 _documentVersion)
		{
			int count = -1;
			// Although paging arguments are passed, this lookup uses the full primary key and
			// returns a single entity rather than a list.
			return GetByDocumentIdDocumentVersion(null,_documentId, _documentVersion, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentVersionRelationship GetByDocumentIdDocumentVersion(System.Int32 _documentId, System.Int16 _documentVersion, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdDocumentVersion(null, _documentId, _documentVersion, start, pageLength, out count);
		}
		
				
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentVersionRelationship GetByDocumentIdDocumentVersion(TransactionManager transactionManager, System.Int32 _documentId, System.Int16 _documentVersion)
		{
			int count = -1;
			// This is a primary key lookup within the given transaction, and it yields one entity.
			return GetByDocumentIdDocumentVersion(transactionManager, _documentId, _documentVersion, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentVersionRelationship GetByDocumentIdDocumentVersion(TransactionManager transactionManager, System.Int32 _documentId, System.Int16 _documentVersion, int start, int pageLength)
		{
			int count = -1;
			return GetByDocumentIdDocumentVersion(transactionManager, _documentId, _documentVersion, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentVersionRelationship index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentVersion"></param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentVersionRelationship GetByDocumentIdDocumentVersion(System.Int32 _documentId, System.Int16 _documentVersion, int start, int pageLength, out int count)
		{
			return GetByDocumentIdDocumentVersion(null, _documentId, _documentVersion, start, pageLength, out count);
		}
		
		#endregion Get By Foreign Key Functions
		
	#region Get Paged and Filtered
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentVersionRelationship"/> objects.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentVersionRelationship Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentVersionRelationshipKey key, int start, int pageLength)
		{
			// The generic Get goes through the primary key lookup, so start and pageLength apply
			// to at most one row.
			return GetByDocumentIdDocumentVersion(transactionManager, key.DocumentId, key.DocumentVersion, start, pageLength);
		}
		
	#endregion
	
	#region Fill
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship>"/> class with the current DataSource.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to pull values from.</param>
		/// <param name="rows">List of <c>DocumentVersionRelationship</c> objects.</param>
		/// <param name="start">Number of items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the typed collection.</returns>
		public static MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<DocumentVersionRelationship> rows, int start, int pageLength)
		{
			// Provider settings are read once per call, so all rows in one fill follow the same
			// factory, tracking and load-policy settings.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type creationalType = currentProvider.EntityCreationalFactoryType;
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// The loop stops after pageLength rows or at the end of the reader. With int.MaxValue,
			// every remaining row is read.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					string key = null;
				
				DocumentVersionRelationship c = null;
				if (useEntityFactory)
				{
                    // With the entity factory on, the tracking key is the type name plus both
                    // primary key columns, joined by "|". For example, DocumentId 42 and
                    // DocumentVersion 3 give "DocumentVersionRelationship|42|3". Two rows with the
                    // same key therefore resolve to the same cached instance.
                    key = new System.Text.StringBuilder("DocumentVersionRelationship")
					.Append("|").Append((System.Int32)reader[((int)DocumentVersionRelationshipColumn.DocumentId - 1)])
					.Append("|").Append((System.Int16)reader[((int)DocumentVersionRelationshipColumn.DocumentVersion - 1)]).ToString();
					// LocateOrCreate can return an instance that already exists under the same key
					// rather than a new one. That is why its EntityState is checked below.
					c = EntityManager.LocateOrCreate<DocumentVersionRelationship>(
					key.ToString(), // EntityTrackingKey
					"DocumentVersionRelationship",  //Creational Type
					creationalType,  //Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new DocumentVersionRelationship();
				}
					
				// Column values are copied only in these cases: tracking is off, the instance is
				// newly added, PreserveChanges meets an unchanged instance, or DiscardChanges
				// meets a changed one. Otherwise the tracked instance keeps its in-memory values,
				// yet it is still added to the list below.
				if (!enableEntityTracking ||
                    c.EntityState == EntityState.Added ||
				    (enableEntityTracking &&
				        (
				            (currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				            (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
				        )
				    ))
				{
					// Entity events stay suppressed while fields are assigned one by one and are
					// re-enabled only after AcceptChanges. Listeners therefore never see a
					// half-populated entity.
					c.SuppressEntityEvents = true;
					// DocumentVersionRelationshipColumn values are 1-based while reader ordinals
					// are 0-based, hence the "- 1". The result set's column order must match the
					// enum's order.
					c.DocumentId = (System.Int32)reader[((int)DocumentVersionRelationshipColumn.DocumentId - 1)];
					// Original key values are set equal to the loaded key, so a later update or
					// delete targets the row as it was read even if DocumentId or DocumentVersion
					// is edited afterwards.
					c.OriginalDocumentId = c.DocumentId;
					c.DocumentVersion = (System.Int16)reader[((int)DocumentVersionRelationshipColumn.DocumentVersion - 1)];
					c.OriginalDocumentVersion = c.DocumentVersion;
					c.ParentDocumentId = (System.Int32)reader[((int)DocumentVersionRelationshipColumn.ParentDocumentId - 1)];
					c.InitialDocumentId = (System.Int32)reader[((int)DocumentVersionRelationshipColumn.InitialDocumentId - 1)];
					// The casts throw InvalidCastException on DBNull, so every column read here
					// must be non-null in the result set.
					c.DocumentType = (System.String)reader[((int)DocumentVersionRelationshipColumn.DocumentType - 1)];
					// When the entity factory is off, key is still null here, so the entity gets a
					// null tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded entity as unchanged, so the values
					// just assigned are not treated as pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Rows are appended, never cleared. Whatever rows already held stays in front of
				// the new page.
				rows.Add(c);
			}
			// This returns the same list instance that was passed in.
			return rows;
		}
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> object with the <see cref="IDataReader"/> object provided thru the reader parameter
		/// using the 
		/// 
		/// <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship.DocumentId"/> property to match the row.
		///		
		/// </summary>	
		/// <param name="reader"><see cref="IDataReader"/> object to read values from.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, DocumentVersionRelationship entity)
		{
			// If the reader has no row, the entity is left exactly as it was and no exception is
			// raised.
			if (!reader.Read()) return;
			
			entity.DocumentId = (System.Int32)reader[((int)DocumentVersionRelationshipColumn.DocumentId - 1)];
			// Original values are read by column name, while current values are read by ordinal.
			// Both must resolve to the same column for the two to agree after the refresh.
			entity.OriginalDocumentId = (System.Int32)reader["Document_ID"];
			entity.DocumentVersion = (System.Int16)reader[((int)DocumentVersionRelationshipColumn.DocumentVersion - 1)];
			entity.OriginalDocumentVersion = (System.Int16)reader["Document_Version"];
			entity.ParentDocumentId = (System.Int32)reader[((int)DocumentVersionRelationshipColumn.ParentDocumentId - 1)];
			entity.InitialDocumentId = (System.Int32)reader[((int)DocumentVersionRelationshipColumn.InitialDocumentId - 1)];
			entity.DocumentType = (System.String)reader[((int)DocumentVersionRelationshipColumn.DocumentType - 1)];
			// After the refresh the entity counts as unchanged, so earlier in-memory edits are no
			// longer seen as pending.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> object with the <see cref="DataSet"/> object provided thru the dataSet parameter
		/// </summary>	
		/// <param name="dataSet"><see cref="DataSet"/> object to read values from.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, DocumentVersionRelationship entity)
		{
			// Only the first row of the first table is used. An empty Tables or Rows collection
			// makes this indexer throw IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Columns here are read by name, so the DataSet must use these exact column names,
			// whatever their order.
			entity.DocumentId = (System.Int32)dataRow["Document_ID"];
			entity.OriginalDocumentId = (System.Int32)dataRow["Document_ID"];
			entity.DocumentVersion = (System.Int16)dataRow["Document_Version"];
			entity.OriginalDocumentVersion = (System.Int16)dataRow["Document_Version"];
			entity.ParentDocumentId = (System.Int32)dataRow["Parent_Document_ID"];
			entity.InitialDocumentId = (System.Int32)dataRow["Initial_Document_ID"];
			entity.DocumentType = (System.String)dataRow["Document_Type"];
			// As with the reader overload, the refreshed entity ends up marked unchanged.
			entity.AcceptChanges();
		}
		#endregion	
       
        #region DeepLoad
       
        /// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph. 
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> object to load.</param>
		/// <param name="deep">Boolean. True will deep-load.</param>
		/// <param name="deepLoadType">Type of <see cref="DeepLoadType"/> unmber of levels to load.</param>
		/// <param name="childTypes">VarArgs child types that are peers based on  <see cref="DeepLoadType"/></param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Data.DeepSession"/> instance or null if not needed.</param>		
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentVersionRelationship entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op rather than an error.
			if(entity == null)
				return;
	
			
			#region DocumentIdSource
			// The related DocumentInfo is loaded only when the deep-load rules allow this property
			// and it is not already set. A value that is already assigned is never replaced.
			if (CanDeepLoad(entity, "DocumentInfo|DocumentIdSource", deepLoadType, innerList) 
				 && entity.DocumentIdSource == null)
			{
				// DocumentInfo's key is built from the single value DocumentId, so this lookup
				// depends on DocumentInfo having a one-column primary key.
				object[] pkItems = new object[1];
				pkItems[0] = entity.DocumentId;
				// The entity cache is checked first. A DocumentInfo already tracked under the same
				// primary key is reused without a database round trip.
				DocumentInfo tmpEntity = EntityManager.LocateEntity<DocumentInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.DocumentIdSource = tmpEntity;
				else
					entity.DocumentIdSource = DataRepository.DocumentInfoProvider.GetByDocumentId(transactionManager, entity.DocumentId);
				
				if (deep && entity.DocumentIdSource != null)
				{
					// SkipChildren is set only for the nested call and reset afterwards. innerList
					// must be non-null whenever deep is true and a source was found, since it is
					// dereferenced here.
					innerList.SkipChildren = true;
					// The recursive call passes the same deepLoadType, childTypes and session, so
					// the depth and type rules apply all the way down the graph.
					DataRepository.DocumentInfoProvider.DeepLoad(transactionManager, entity.DocumentIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>>();
			
			
			//Fire all DeepLoad Items
			foreach(KeyValuePair<System.Delegate, System.Object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		
		

		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentVersionRelationship object with criteria based of the child 
		/// type property collections only N Levels Deep based on DeepSaveType.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph. 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentVersionRelationship"/> instance</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance</param>
		/// <param name="childTypes">VarArgs child types that are included in the operation. DEEP=all children</param>
		/// <param name="innerList">A <see cref="MeltaRex.NetTiers.Data.DeepSession"/> instance or null if not needed</param>
		/// <returns>Returns true if succeeded</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentVersionRelationship entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and reports false.
			if (entity == null)
			{
				return false;
			}
			
			
			#region DocumentIdSource
			if (CanDeepSave(entity, "DocumentInfo|DocumentIdSource", deepSaveType, innerList) 
				 && entity.DocumentIdSource != null)
			{
				// The referenced DocumentInfo is saved before this row. Its DocumentId is then
				// copied back, so this row stores the id the DocumentInfo holds after its save,
				// including one newly assigned by the database.
				DataRepository.DocumentInfoProvider.Save(transactionManager, entity.DocumentIdSource);
				entity.DocumentId = entity.DocumentIdSource.DocumentId;
			}
			#endregion 
			
			#region Save Root Entity

			// A row that is not deleted is saved before its dependents, so anything referencing it
			// finds it already stored.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>>();
			
			//Fire all DeepSave Items
			foreach(KeyValuePair<System.Delegate, System.Object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			#endregion 
			
			#region Save Root Entity Through Provider
			
			// A deleted row is saved last, after dependents have been handled, so it is removed
			// only once nothing saved earlier in this call still needs it.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			#endregion 

			// This returns true whenever the entity was non-null. The results of the individual
			// Save calls are not reflected here.
			return true;
		}
		 
		#endregion 
	} // end EntityProviderBaseCore


	/// <summary>
	/// This class is used to filter 'DocumentVersionRelationship' table.
	/// </summary>
	/// <remarks>Can create Linq style expressions.</example></remarks>
	[CLSCompliant(true)]
	public class DocumentVersionRelationshipFilterBuilder : SqlFilterBuilder<DocumentVersionRelationshipColumn>
	{	
		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipFilterBuilder class.
		/// </summary>
		public DocumentVersionRelationshipFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipFilterBuilder class.
		/// </summary>
		public DocumentVersionRelationshipFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipFilterBuilder class.
		/// </summary>
		public DocumentVersionRelationshipFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#region DocumentVersionRelationshipParameterBuilder

	/// <summary>
	/// This class is used to filter 'DocumentVersionRelationship' table.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentVersionRelationshipParameterBuilder : ParameterizedSqlFilterBuilder<DocumentVersionRelationshipColumn>
	{	
		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipParameterBuilder class.
		/// </summary>
		public DocumentVersionRelationshipParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipParameterBuilder class.
		/// </summary>
		public DocumentVersionRelationshipParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		

		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipParameterBuilder class.
		/// </summary>
		public DocumentVersionRelationshipParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#endregion
	
	#region DocumentVersionRelationshipSortBuilder
	
	/// <summary>
	/// This class is used to filter 'DocumentVersionRelationship' table.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentVersionRelationshipSortBuilder : SqlSortBuilder<DocumentVersionRelationshipColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipSortBuilder class.
		/// </summary>
		public DocumentVersionRelationshipSortBuilder() : base() { }

	}

	#endregion

} // end namespace
