#region Using Directives
using System;
using System.Data;
using System.Collections.Generic;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="BulkEmailTemplateProviderBase"/> implementation.
	/// It exposes predefined Query methods..
	///</summary>
	public abstract class BulkEmailTemplateProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.BulkEmailTemplate, MeltaRex.NetTiers.Entities.BulkEmailTemplateKey>
	{		
		#region Constructor

		protected BulkEmailTemplateProviderBaseCore()
		{
		}

		#endregion

		#region Methods 

			
		#region GetByEmailProfileId
		
		/// <summary>
		///	Gets BulkEmailTemplate objects from the datasource by EmailProfileId index key.
		/// </summary>
		/// <param name="_emailProfileId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.BulkEmailTemplate objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> GetByEmailProfileId(System.Nullable<System.Int16> _emailProfileId)
		{
			// The count from the inner call is discarded; int.MaxValue as page length means all
			// matching rows are returned.
			int count = -1;
			return GetByEmailProfileId(_emailProfileId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets BulkEmailTemplate objects from the datasource by EmailProfileId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_emailProfileId"></param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.BulkEmailTemplate objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> GetByEmailProfileId(TransactionManager transactionManager, System.Nullable<System.Int16> _emailProfileId)
		{
			int count = -1;
			return GetByEmailProfileId(transactionManager, _emailProfileId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets BulkEmailTemplate objects from the datasource by EmailProfileId index key.
		/// </summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_emailProfileId"></param>
		/// <param name="start">Paging start index.</param> 
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.BulkEmailTemplate objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> GetByEmailProfileId(TransactionManager transactionManager, System.Nullable<System.Int16> _emailProfileId, int start, int pageLength)
		{
			int count = -1;
			return GetByEmailProfileId(transactionManager, _emailProfileId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets BulkEmailTemplate objects from the datasource by EmailProfileId index key.
		/// </summary>
		/// <param name="_emailProfileId"></param>
		/// <param name="start">Paging start index.</param> 
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.BulkEmailTemplate objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> GetByEmailProfileId(System.Nullable<System.Int16> _emailProfileId, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager makes the call run outside any transaction.
			return GetByEmailProfileId(null, _emailProfileId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets BulkEmailTemplate objects from the datasource by EmailProfileId index key.
		/// </summary>
		/// <param name="_emailProfileId"></param>
		/// <param name="start">Paging start index.</param> 
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.BulkEmailTemplate objects.</returns>
		public MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> GetByEmailProfileId(System.Nullable<System.Int16> _emailProfileId, int start, int pageLength, out int count)
		{
			return GetByEmailProfileId(null, _emailProfileId, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets BulkEmailTemplate objects from the datasource by EmailProfileId index key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_emailProfileId"></param>
		/// <param name="start">Paging start index.</param> 
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.BulkEmailTemplate objects.</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> GetByEmailProfileId(TransactionManager transactionManager, System.Nullable<System.Int16> _emailProfileId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <returns>Returns a true or false depending on the success of the operation.</returns>
		public bool Delete(short _id)
		{
			return Delete(null, _id);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <returns>Returns a true or false depending on the success of the operation.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns a true or false depending on the success of the operation.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailTemplateKey key)
		{
			// The composite key holds only Id, so deleting by key reduces to deleting by Id.
			return Delete(transactionManager, key.Id);
		}

		#endregion

		#region Get By Index Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.BulkEmailTemplate Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailTemplateKey key, int start, int pageLength)
		{
			// A primary-key get is routed through the GetById stored procedure, with paging passed
			// through.
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		#region GetById
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetById' stored procedure. 
		/// </summary>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		/// <remarks>The table or procedure has multiple keys. A Delete method would have been generated for each of them. Please review each of their associated View's PK property to confirm that it is unique.</remarks>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetById(System.Int16 _id)
		{
			int count = -1;
			// Paging from 0 for int.MaxValue rows asks for every row the procedure returns, and
			// one entity comes back.
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetById' stored procedure. 
		/// </summary>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		/// <remarks>The table or procedure has multiple keys. A Delete method would have been generated for each of them. Please review each of their associated View's PK property to confirm that it is unique.</remarks>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetById(System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetById' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetById(TransactionManager transactionManager, System.Int16 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetById' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
				
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetById' stored procedure. 
		/// </summary>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param> 
		/// <param name="count">Total number of records</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetById' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param> 
		/// <param name="count">Total number of records</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.BulkEmailTemplate GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);
		#endregion
		
		#region GetByName
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetByName' stored procedure. 
		/// </summary>
		/// <param name="_name"> A <see cref="System.String"/> instance.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		/// <remarks>The table or procedure has multiple keys. A Delete method would have been generated for each of them. Please review each of their associated View's PK property to confirm that it is unique.</remarks>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetByName(System.String _name)
		{
			int count = -1;
			// Name lookups return a single entity, so name is expected to identify at most one
			// template.
			return GetByName(null, _name, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetByName' stored procedure. 
		/// </summary>
		/// <param name="_name"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		/// <remarks>The table or procedure has multiple keys. A Delete method would have been generated for each of them. Please review each of their associated View's PK property to confirm that it is unique.</remarks>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetByName(System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetByName' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_name"> A <see cref="System.String"/> instance.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetByName' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_name"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}
				
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetByName' stored procedure. 
		/// </summary>
		/// <param name="_name"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param> 
		/// <param name="count">Total number of records</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailTemplate GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_BulkEmailTemplate_GetByName' stored procedure. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_name"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Page size.</param> 
		/// <param name="count">Total number of records</param>
		/// <returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.BulkEmailTemplate GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);
		#endregion		
		#endregion
		
		#endregion
		
		#region Fill Collection

		/// <summary>
		/// Refreshes all rows in the specified collection matching the specified <see cref="IDataReader" /> instance.
		/// </summary>		
		/// <param name="reader">A <see cref="System.Data.IDataReader"/> instance.</param>
		/// <param name="rows">The collection of entites to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows in the page.</param> 
		public static MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<BulkEmailTemplate> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			System.Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping is done by reading and discarding rows, so a start beyond the last row
				// returns the collection untouched with nothing added.
				if (!reader.Read()) return rows; // EOF
			}

			for (int i=0; i < pageLength; i++)
			{
				// Fewer rows than pageLength simply ends the page early; with pageLength of
				// int.MaxValue this loop reads until the reader is exhausted.
				if (!reader.Read()) break; // EOF

				string key = null;	
				MeltaRex.NetTiers.Entities.BulkEmailTemplate c = null;
				
				if (useEntityFactory)
				{
				// The tracking key is the type name and the Id joined by a bar, so a template with
				// Id 7 gets "BulkEmailTemplate|7" and every read of that row maps to the same
				// cached instance.
				key = new System.Text.StringBuilder("BulkEmailTemplate")
					.Append("|").Append((System.Int16)reader[((int)BulkEmailTemplateColumn.Id - 1)]).ToString();
					
				c = EntityManager.LocateOrCreate<BulkEmailTemplate>(
				key.ToString(), // EntityTrackingKey
				"BulkEmailTemplate",	 //Creational Type
				entityCreationFactoryType,	 // Entity Creational Factory Type				
				enableEntityTracking); // Track this Entity?  
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.BulkEmailTemplate();
				}
				
				// Tracked entities are overwritten only when newly created, when PreserveChanges
				// finds them Unchanged, or when DiscardChanges finds them modified; otherwise the
				// cached instance is added as it stands, keeping local edits.
				if (!enableEntityTracking || (enableEntityTracking && c.EntityState == EntityState.Added) || (enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || (enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
				// Events are suppressed while loading so that setting each property does not raise
				// change notifications; they must be turned back on afterwards.
				c.SuppressEntityEvents = true;
					// Column enum values are one-based while reader ordinals are zero-based, hence
					// the minus one; the select list must keep the enum's column order.
					c.Id = (System.Int16)reader[((int)BulkEmailTemplateColumn.Id - 1)];
					// Name is cast without a DBNull check, so a null Name in the row throws an
					// InvalidCastException.
					c.Name = (System.String)reader[((int)BulkEmailTemplateColumn.Name - 1)];
					c.Html = (reader.IsDBNull(((int)BulkEmailTemplateColumn.Html - 1)))?null:(System.String)reader[((int)BulkEmailTemplateColumn.Html - 1)];
					c.Subject = (reader.IsDBNull(((int)BulkEmailTemplateColumn.Subject - 1)))?null:(System.String)reader[((int)BulkEmailTemplateColumn.Subject - 1)];
					c.EmailProfileId = (reader.IsDBNull(((int)BulkEmailTemplateColumn.EmailProfileId - 1)))?null:(System.Int16?)reader[((int)BulkEmailTemplateColumn.EmailProfileId - 1)];
					c.SendDocumentAsAttachment = (reader.IsDBNull(((int)BulkEmailTemplateColumn.SendDocumentAsAttachment - 1)))?null:(System.Boolean?)reader[((int)BulkEmailTemplateColumn.SendDocumentAsAttachment - 1)];
					c.HtmlDocumentTemplateId = (reader.IsDBNull(((int)BulkEmailTemplateColumn.HtmlDocumentTemplateId - 1)))?null:(System.Int32?)reader[((int)BulkEmailTemplateColumn.HtmlDocumentTemplateId - 1)];
							
					// When the entity factory is off, key is still null here, so the entity is
					// given no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// a later save does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the load policy skipped the overwrite, so the page
				// always holds one entry per row read.
				rows.Add(c);
			}
			
			return rows;
		}

		#endregion
		
		#region Refresh

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> object using the specified <see cref="System.Data.IDataReader" /> instance.
		/// </summary>
		/// <param name="reader">A <see cref="System.Data.IDataReader"/> instance.</param>
		/// <param name="entity">The entity to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.BulkEmailTemplate entity)
		{	
		    // Only the first row is used; an empty reader leaves the entity as it was.
		    if (!reader.Read()) return;
			
			entity.Id = (System.Int16)reader[((int)BulkEmailTemplateColumn.Id - 1)];
			entity.Name = (System.String)reader[((int)BulkEmailTemplateColumn.Name - 1)];
			entity.Html = (reader.IsDBNull(((int)BulkEmailTemplateColumn.Html - 1)))?null:(System.String)reader[((int)BulkEmailTemplateColumn.Html - 1)];
			entity.Subject = (reader.IsDBNull(((int)BulkEmailTemplateColumn.Subject - 1)))?null:(System.String)reader[((int)BulkEmailTemplateColumn.Subject - 1)];
			entity.EmailProfileId = (reader.IsDBNull(((int)BulkEmailTemplateColumn.EmailProfileId - 1)))?null:(System.Int16?)reader[((int)BulkEmailTemplateColumn.EmailProfileId - 1)];
			entity.SendDocumentAsAttachment = (reader.IsDBNull(((int)BulkEmailTemplateColumn.SendDocumentAsAttachment - 1)))?null:(System.Boolean?)reader[((int)BulkEmailTemplateColumn.SendDocumentAsAttachment - 1)];
			entity.HtmlDocumentTemplateId = (reader.IsDBNull(((int)BulkEmailTemplateColumn.HtmlDocumentTemplateId - 1)))?null:(System.Int32?)reader[((int)BulkEmailTemplateColumn.HtmlDocumentTemplateId - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> object using the <see cref="DataSet"/> row provided.
		/// </summary>
		/// <param name="dataSet">A <see cref="System.Data.DataSet"/> instance.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> entity to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, BulkEmailTemplate entity)
		{
			// Only the first row of the first table is read; an empty table throws instead of
			// returning quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int16)dataRow["Id"];
			entity.Name = (System.String)dataRow["Name"];
			entity.Html = Convert.IsDBNull(dataRow["Html"]) ? null : (System.String)dataRow["Html"];
			entity.Subject = Convert.IsDBNull(dataRow["Subject"]) ? null : (System.String)dataRow["Subject"];
			entity.EmailProfileId = Convert.IsDBNull(dataRow["EmailProfileId"]) ? null : (System.Int16?)dataRow["EmailProfileId"];
			entity.SendDocumentAsAttachment = Convert.IsDBNull(dataRow["SendDocumentAsAttachment"]) ? null : (System.Boolean?)dataRow["SendDocumentAsAttachment"];
			entity.HtmlDocumentTemplateId = Convert.IsDBNull(dataRow["HtmlDocumentTemplateId"]) ? null : (System.Int32?)dataRow["HtmlDocumentTemplateId"];
			entity.AcceptChanges();
		}
		
		#endregion	

		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> instance</param>
		/// <param name="deep">Boolean. True = DeepLoad this object to a significant depth. False = Shallow Load this object.. <remarks>This method cannot be used to shallow load, it will default to a deep load</remarks></param>        
		/// <param name="deepLoadType">Type of Deep Load</param>
		/// <param name="childTypes">Type array of child entities to include</param>
		/// <param name="innerList">Collection of child types as keys and PropertyCollection objects as values</param>
		/// <remarks>Deep Loaded objects are those that have their primary keys and all of their children's primary keys in the view state. One can modify those child objects and invoke the save method.
		/// <para>Those child collections are of type TList, one can specify the page start and length</para><para>Example: <code>order.OrderDetailCollection.Load(0, 10)</code></para></remarks>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailTemplate entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored and nothing is loaded.
			if (entity == null)
				return;

			#region Composite Parent Properties
			
			// Load the Parent BulkEmailProfile object into object.EmailProfileIdSource
			if (CanDeepLoad(entity, "BulkEmailProfile|EmailProfileIdSource", deepLoadType, innerList) && entity.EmailProfileIdSource == null)
			{
				int pkItems = 1;
				object[] pkValues = new object[pkItems];
				// A null EmailProfileId is looked up as profile 0, so a template without a profile
				// may still be given whatever profile has Id 0.
				pkValues[0] = entity.EmailProfileId ?? (short)0;

				MeltaRex.NetTiers.Entities.BulkEmailProfile cachedEntity = null;
				
				// EntityManager cache lookup by Key
				cachedEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.BulkEmailProfile>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.BulkEmailProfile), pkValues), DataRepository.Provider.EnableEntityTracking);

				// A tracked cached profile is reused, so no database call is made and the same
				// instance is shared.
				if (cachedEntity != null)
				{
					entity.EmailProfileIdSource = cachedEntity;
				}
				else
				{
					// Load data from datasource, passing in only the parent keys
					entity.EmailProfileIdSource = DataRepository.BulkEmailProfileProvider.GetById(transactionManager, entity.EmailProfileId ?? (short)0);
				}
				
				// Deep load child collections  - Even if Lazy Loading is enabled, we will make an exception for Deep Loads
				if (deep && entity.EmailProfileIdSource != null)
				{
					// SkipChildren is set around the recursive call so the parent's load does not
					// descend back into child collections and loop; it is reset afterwards for
					// later siblings.
					innerList.SkipChildren = true;
					DataRepository.BulkEmailProfileProvider.DeepLoad(transactionManager, entity.EmailProfileIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			
			#endregion Composite Parent Properties

			// Execute all pending requests
			Dictionary<string, KeyValuePair<Delegate, object>> pendingCallList = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// The dictionary has just been created empty, so this loop runs no calls.
			foreach (KeyValuePair<Delegate, object> responseData in pendingCallList.Values)
			{
				responseData.Key.DynamicInvoke((object[])responseData.Value);
			}
			pendingCallList = null;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>		
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> instance</param>
		/// <param name="deepSaveType">Type of Deep Save</param>
		/// <param name="childTypes">Type array of child entities to include</param>
		/// <param name="innerList">Collection of child types as keys and PropertyCollection objects as values</param>
		/// <returns>Returns true on success or false on failure</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailTemplate entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity yields false without touching the database.
			if (entity == null)
				return false;
				
				
			#region Composite Parent Properties

			// Save the composite EmailProfileIdSource parent entity
			if (CanDeepSave(entity, "BulkEmailProfile|EmailProfileIdSource", deepSaveType, innerList) && entity.EmailProfileIdSource != null)
			{
				// The parent profile is saved first so that a new profile's Id exists before it is
				// copied onto the template's foreign key.
				DataRepository.BulkEmailProfileProvider.Save(transactionManager, entity.EmailProfileIdSource);
				// Copying the Id after the save keeps EmailProfileId in step with the linked
				// profile even when the profile was just inserted.
				entity.EmailProfileId = entity.EmailProfileIdSource.Id;
			}
			#endregion Composite Parent Properties

			// Save Root Entity through Provider, delegating to Master Table as appropriate
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			// Execute all pending requests
			Dictionary<string, KeyValuePair<Delegate, object>> pendingCallList = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> responseData in pendingCallList.Values)
			{
				responseData.Key.DynamicInvoke((object[])responseData.Value);
			}

			// Save Root Entity through Provider, delegating to Master Table as appropriate
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			pendingCallList = null;

			// True is returned whenever the entity is not null; the results of the individual
			// saves are not checked here.
			return true;
		}
		
		#endregion DeepLoad Methods
	}
	
	#region BulkEmailTemplateFilterBuilder
	
	[CLSCompliant(true)]
	public class BulkEmailTemplateFilterBuilder : SqlFilterBuilder<BulkEmailTemplateColumn>
	{
		#region Constructors
		
		public BulkEmailTemplateFilterBuilder() : base () { }
		
		public BulkEmailTemplateFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public BulkEmailTemplateFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		
		#endregion
		
	}
	
	#endregion
	
	#region BulkEmailTemplateParameterBuilder
	
	[CLSCompliant(true)]
	public class BulkEmailTemplateParameterBuilder : ParameterizedSqlFilterBuilder<BulkEmailTemplateColumn>
	{		
		#region Constructors
	
		public BulkEmailTemplateParameterBuilder() : base() { }

		public BulkEmailTemplateParameterBuilder(bool ignoreCase) : base(ignoreCase) { }		
		
		public BulkEmailTemplateParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }		

		
		#endregion
	}
	
	#endregion
	
	#region BulkEmailTemplateSortBuilder
	
	[CLSCompliant(true)]
	public class BulkEmailTemplateSortBuilder : SqlSortBuilder<BulkEmailTemplateColumn>
	{
		#region Constructors

		public BulkEmailTemplateSortBuilder() : base() { }

		#endregion Constructors
		
	}
	
	#endregion
	
} // end namespace
