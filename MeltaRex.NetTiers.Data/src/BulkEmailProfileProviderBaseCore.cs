using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="BulkEmailProfileProviderBase"/> implementation.
	/// It exposes methods (with overloads) to access the Multiple Active Result sets (MARS)
	/// data of the entity.
	///</summary>
	public abstract class BulkEmailProfileProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.BulkEmailProfile, MeltaRex.NetTiers.Entities.BulkEmailProfileKey>
	{		
		#region Get Methods
	
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to retrieve.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.BulkEmailProfile Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailProfileKey key, int start, int pageLength)
		{
			// The composite key carries only Id, so lookup by key is lookup by Id with the same
			// paging.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
	
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Output parmeter to get the number of total records for the query (despite the start index and page length).</param>
		/// <remarks>The <see cref="TransactionManager"/> object is to be passed in case the method is called as part
		/// of a MARS while already streaming a <see cref="IDataReader"/> object.
		/// Use the <see cref="StreamReader"/> object instead if you must call another GetReader method while reading and not closing the stream.</remarks>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.BulkEmailProfile GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">TransactionManager object.</param>
		///<param name="_name"> A <see cref="System.String"/> instance.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Output parmeter to get the number of total records for the query (despite the start index and page length).</param>
		/// <remarks>The <see cref="TransactionManager"/> object is to be passed in case the method is called as part
		/// of a transaction while already streaming a <see cref="DataReader"/> object.
		/// Use the <see cref="StreamReader"/> object instead if you must call another GetReader method while reading and not closing the stream.</remarks>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.BulkEmailProfile GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods
	
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">.</param>
		/// <remarks>The <see cref="TransactionManager"/> object is to be passed in case the method is called as part
		/// of a MARS while already streaming a <see cref="IDataReader"/> object.
		/// Use the <see cref="StreamReader"/> object instead if you must call another GetReader method while reading and not closing the stream.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		/// <remarks>The <see cref="TransactionManager"/> object is to be passed in case the method is called as part
		/// of a MARS while already streaming a <see cref="IDataReader"/> object.
		/// Use the <see cref="StreamReader"/> object instead if you must call another GetReader method while reading and not closing the stream.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailProfileKey key)
		{
			// The key carries only Id, so deleting by key is deleting by Id.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">.</param> 
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _id)
		{
			// A null transaction manager means the call does not join any open transaction.
			return Delete(null, _id);
		}
		
		#endregion Delete Methods
		
		#region Get By Foreign Key Functions
		#endregion 
		
		#region Custom Methods
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///	Integrates resiliency and transaction management.
		///</summary>
		///<param name="_id">.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out parameter to get total records for query.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			// A null transaction manager means the read does not join any open transaction.
			return GetById(null, _id, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="_id">Identity.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetById(System.Int16 _id)
		{		
			// The -1 is never read; the out parameter always overwrites it.
			int count = -1;
			// Start 0 with a page length of int.MaxValue asks for every matching row, with no
			// paging.
			return GetById((TransactionManager)null, _id, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="_id">.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetById(System.Int16 _id, int start, int pageLength)
		{		
			int count = -1;
			// The total count is discarded; only the page asked for is returned.
			return GetById((TransactionManager)null, _id, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">TransactionManager object.</param>
		///<param name="_id">Identity.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetById(TransactionManager transactionManager, System.Int16 _id)
		{		
			int count = -1;
			// Start 0 with a page length of int.MaxValue reads every matching row inside the given
			// transaction.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">TransactionManager object.</param>
		///<param name="_id">.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{		
			int count = -1;
			// Same as the counted overload, with the total record count thrown away.
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///	Integrates resiliency and transaction management.
		///</summary>
		///<param name="_name"></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out parameter to get total records for query.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetByName(System.String _name, int start, int pageLength, out int count)
		{
			// A null transaction manager means the read does not join any open transaction.
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="_name"></param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetByName(System.String _name)
		{		
			int count = -1;
			// Start 0 with a page length of int.MaxValue asks for every row with this name, with
			// no paging.
			return GetByName((TransactionManager)null, _name, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="_name"></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetByName(System.String _name, int start, int pageLength)
		{		
			int count = -1;
			// The total count is discarded; only the page asked for is returned.
			return GetByName((TransactionManager)null, _name, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">TransactionManager object.</param>
		///<param name="_name"></param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetByName(TransactionManager transactionManager, System.String _name)
		{		
			int count = -1;
			// Start 0 with a page length of int.MaxValue reads every matching row inside the given
			// transaction.
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">TransactionManager object.</param>
		///<param name="_name"></param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> class.</returns>
		public MeltaRex.NetTiers.Entities.BulkEmailProfile GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{		
			int count = -1;
			// Same as the counted overload, with the total record count thrown away.
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}

		#endregion
		
		#region Helper Functions

		/// <summary>
		/// Fill a TList&lt;BulkEmailProfile&gt; From a the Data Reader
		/// </summary>
		/// <param name="reader">DataReader to map to.</param> 
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to fetch</param>
		/// <returns></returns>		
		public static TList<MeltaRex.NetTiers.Entities.BulkEmailProfile> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.BulkEmailProfile> rows, int start, int pageLength)
		{
			// Provider settings are read once, before the loop, so every row in one call is
			// handled under the same factory, tracking and load-policy rules.
			bool useEntityFactory = DataRepository.Provider.UseEntityFactory;
			bool enableEntityTracking = DataRepository.Provider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = DataRepository.Provider.CurrentLoadPolicy;
			Type entityCreationFactoryType = DataRepository.Provider.EntityCreationalFactoryType;
			// Rows before start are skipped by reading past them. If the reader runs out first,
			// rows comes back unchanged, so start beyond the result size gives an empty page, not
			// an error.
			for (int i = 0; i < start; i++) 
			{
				if (!reader.Read()) return rows;
			}
			
			// At most pageLength rows are added. A short result ends the loop early, and a
			// pageLength of zero or less adds nothing.
			for (int i = 0; i < pageLength; i++) 
			{
				if (!reader.Read()) break;		
				// The key stays null when the entity factory is off, so entities built that way
				// get a null EntityTrackingKey.
				string key = null;

				MeltaRex.NetTiers.Entities.BulkEmailProfile c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a bar and the Id; for example Id 7 gives
					// "BulkEmailProfile|7". Equal Ids give equal keys, so the same row loaded
					// twice can resolve to one tracked instance. The column ordinal is the enum
					// value minus one: the column enum counts from 1 while reader ordinals count
					// from 0.
					key = new System.Text.StringBuilder("BulkEmailProfile")
					.Append("|").Append((System.Int16)reader[((int)BulkEmailProfileColumn.Id - 1)]).ToString();
					// With tracking on, this may hand back an instance already in memory, carrying
					// its own state and edits, and not a new one.
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.BulkEmailProfile>(
					key.ToString(), // EntityTrackingKey
					"BulkEmailProfile",  //Creational Type
					entityCreationFactoryType,  // Factory used to created entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.BulkEmailProfile();
				}
				// Row values are written only when the entity is untracked, newly created (Added),
				// unchanged under PreserveChanges, or holding changes under DiscardChanges.
				// Otherwise a tracked instance keeps its current values, yet it is still added to
				// rows below.
				if (
					!enableEntityTracking ||
					(enableEntityTracking &&  c.EntityState == EntityState.Added) ||
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)
				{
					// Events stay off while fields are copied, so the load does not raise a change
					// notification for each property.
					c.SuppressEntityEvents = true;
					// Id is cast with no DBNull check, so the Id column must never hold NULL; a
					// NULL there throws an invalid cast.
					c.Id = (System.Int16)reader[((int)BulkEmailProfileColumn.Id - 1)];
					// Every other column maps DBNull to null, which is why the value-type fields
					// use nullable types.
					c.Name = (reader.IsDBNull(((int)BulkEmailProfileColumn.Name - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.Name - 1)];
					c.UseGmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseGmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseGmail - 1)];
					c.Host = (reader.IsDBNull(((int)BulkEmailProfileColumn.Host - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.Host - 1)];
					// Port is read as a string, not a number, so the column must hold text.
					c.Port = (reader.IsDBNull(((int)BulkEmailProfileColumn.Port - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.Port - 1)];
					c.UseSsl = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseSsl - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseSsl - 1)];
					c.UseWindowsAuth = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseWindowsAuth - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseWindowsAuth - 1)];
					c.UseCustomAuth = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseCustomAuth - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseCustomAuth - 1)];
					c.CustomAuthUsername = (reader.IsDBNull(((int)BulkEmailProfileColumn.CustomAuthUsername - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.CustomAuthUsername - 1)];
					c.CustomAuthPassword = (reader.IsDBNull(((int)BulkEmailProfileColumn.CustomAuthPassword - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.CustomAuthPassword - 1)];
					c.UseLoggedInUserAsSendersEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseLoggedInUserAsSendersEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseLoggedInUserAsSendersEmail - 1)];
					c.UseEmailForSendersEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseEmailForSendersEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseEmailForSendersEmail - 1)];
					c.SendersEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.SendersEmail - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.SendersEmail - 1)];
					c.UseEmailForRecipientEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseEmailForRecipientEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseEmailForRecipientEmail - 1)];
					c.RecipientEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.RecipientEmail - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.RecipientEmail - 1)];
					c.UsePropertyForReciptentEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UsePropertyForReciptentEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UsePropertyForReciptentEmail - 1)];
					c.ReciptentEmailTypeId = (reader.IsDBNull(((int)BulkEmailProfileColumn.ReciptentEmailTypeId - 1)))?null:(System.Int16?)reader[((int)BulkEmailProfileColumn.ReciptentEmailTypeId - 1)];
					c.UseExternalDatasourceForReciptentEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseExternalDatasourceForReciptentEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseExternalDatasourceForReciptentEmail - 1)];
					c.IncludeCc = (reader.IsDBNull(((int)BulkEmailProfileColumn.IncludeCc - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.IncludeCc - 1)];
					c.UseLoggedInUserAsCcEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseLoggedInUserAsCcEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseLoggedInUserAsCcEmail - 1)];
					c.UseEmailForCcEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseEmailForCcEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseEmailForCcEmail - 1)];
					c.CcEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.CcEmail - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.CcEmail - 1)];
					c.ExternalDatasourceName = (reader.IsDBNull(((int)BulkEmailProfileColumn.ExternalDatasourceName - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.ExternalDatasourceName - 1)];
					// Stores the key built above, or null when the factory is off.
					c.EntityTrackingKey = key;
					// Accepting changes marks the freshly loaded values as the unchanged baseline,
					// so the copying above does not count as user edits.
					c.AcceptChanges();
					// Events come back on only after AcceptChanges, so listeners see a settled
					// entity.
					c.SuppressEntityEvents = false;
				}
				// Every row read is added, whether or not its values were overwritten above.
				rows.Add(c);
			} 
			return rows;
		}
	
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object from a data base.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object</param>
		/// <param name="entity">A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.BulkEmailProfile entity)
		{
			// Only the first row is used. With no row the entity is left as it was and
			// AcceptChanges is not called, so any pending edits stay.
			if (!reader.Read()) return;
			
			// As in Fill, the Id column must not be NULL, and ordinals are the column enum value
			// minus one.
			entity.Id = (System.Int16)reader[((int)BulkEmailProfileColumn.Id - 1)];
			entity.Name = (reader.IsDBNull(((int)BulkEmailProfileColumn.Name - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.Name - 1)];
			entity.UseGmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseGmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseGmail - 1)];
			entity.Host = (reader.IsDBNull(((int)BulkEmailProfileColumn.Host - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.Host - 1)];
			entity.Port = (reader.IsDBNull(((int)BulkEmailProfileColumn.Port - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.Port - 1)];
			entity.UseSsl = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseSsl - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseSsl - 1)];
			entity.UseWindowsAuth = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseWindowsAuth - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseWindowsAuth - 1)];
			entity.UseCustomAuth = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseCustomAuth - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseCustomAuth - 1)];
			entity.CustomAuthUsername = (reader.IsDBNull(((int)BulkEmailProfileColumn.CustomAuthUsername - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.CustomAuthUsername - 1)];
			entity.CustomAuthPassword = (reader.IsDBNull(((int)BulkEmailProfileColumn.CustomAuthPassword - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.CustomAuthPassword - 1)];
			entity.UseLoggedInUserAsSendersEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseLoggedInUserAsSendersEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseLoggedInUserAsSendersEmail - 1)];
			entity.UseEmailForSendersEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseEmailForSendersEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseEmailForSendersEmail - 1)];
			entity.SendersEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.SendersEmail - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.SendersEmail - 1)];
			entity.UseEmailForRecipientEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseEmailForRecipientEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseEmailForRecipientEmail - 1)];
			entity.RecipientEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.RecipientEmail - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.RecipientEmail - 1)];
			entity.UsePropertyForReciptentEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UsePropertyForReciptentEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UsePropertyForReciptentEmail - 1)];
			entity.ReciptentEmailTypeId = (reader.IsDBNull(((int)BulkEmailProfileColumn.ReciptentEmailTypeId - 1)))?null:(System.Int16?)reader[((int)BulkEmailProfileColumn.ReciptentEmailTypeId - 1)];
			entity.UseExternalDatasourceForReciptentEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseExternalDatasourceForReciptentEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseExternalDatasourceForReciptentEmail - 1)];
			entity.IncludeCc = (reader.IsDBNull(((int)BulkEmailProfileColumn.IncludeCc - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.IncludeCc - 1)];
			entity.UseLoggedInUserAsCcEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseLoggedInUserAsCcEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseLoggedInUserAsCcEmail - 1)];
			entity.UseEmailForCcEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.UseEmailForCcEmail - 1)))?null:(System.Boolean?)reader[((int)BulkEmailProfileColumn.UseEmailForCcEmail - 1)];
			entity.CcEmail = (reader.IsDBNull(((int)BulkEmailProfileColumn.CcEmail - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.CcEmail - 1)];
			entity.ExternalDatasourceName = (reader.IsDBNull(((int)BulkEmailProfileColumn.ExternalDatasourceName - 1)))?null:(System.String)reader[((int)BulkEmailProfileColumn.ExternalDatasourceName - 1)];
			// Marks the refreshed values as the unchanged baseline.
			entity.AcceptChanges();
		}
	
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object from a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance.</param>
		/// <param name="entity">A <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.BulkEmailProfile entity)
		{
			// The data set must hold at least one table with at least one row, or this indexing
			// throws. Only the first row of the first table is used.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Columns are found by name here, not by ordinal, so column order in the data set does
			// not matter, but the names must match exactly.
			entity.Id = (System.Int16)dataRow["Id"];
			entity.Name = Convert.IsDBNull(dataRow["Name"]) ? null : (System.String)dataRow["Name"];
			entity.UseGmail = Convert.IsDBNull(dataRow["UseGmail"]) ? null : (System.Boolean?)dataRow["UseGmail"];
			entity.Host = Convert.IsDBNull(dataRow["Host"]) ? null : (System.String)dataRow["Host"];
			entity.Port = Convert.IsDBNull(dataRow["Port"]) ? null : (System.String)dataRow["Port"];
			entity.UseSsl = Convert.IsDBNull(dataRow["UseSsl"]) ? null : (System.Boolean?)dataRow["UseSsl"];
			entity.UseWindowsAuth = Convert.IsDBNull(dataRow["UseWindowsAuth"]) ? null : (System.Boolean?)dataRow["UseWindowsAuth"];
			entity.UseCustomAuth = Convert.IsDBNull(dataRow["UseCustomAuth"]) ? null : (System.Boolean?)dataRow["UseCustomAuth"];
			entity.CustomAuthUsername = Convert.IsDBNull(dataRow["CustomAuthUsername"]) ? null : (System.String)dataRow["CustomAuthUsername"];
			entity.CustomAuthPassword = Convert.IsDBNull(dataRow["CustomAuthPassword"]) ? null : (System.String)dataRow["CustomAuthPassword"];
			entity.UseLoggedInUserAsSendersEmail = Convert.IsDBNull(dataRow["UseLoggedInUserAsSendersEmail"]) ? null : (System.Boolean?)dataRow["UseLoggedInUserAsSendersEmail"];
			entity.UseEmailForSendersEmail = Convert.IsDBNull(dataRow["UseEmailForSendersEmail"]) ? null : (System.Boolean?)dataRow["UseEmailForSendersEmail"];
			entity.SendersEmail = Convert.IsDBNull(dataRow["SendersEmail"]) ? null : (System.String)dataRow["SendersEmail"];
			entity.UseEmailForRecipientEmail = Convert.IsDBNull(dataRow["UseEmailForRecipientEmail"]) ? null : (System.Boolean?)dataRow["UseEmailForRecipientEmail"];
			entity.RecipientEmail = Convert.IsDBNull(dataRow["RecipientEmail"]) ? null : (System.String)dataRow["RecipientEmail"];
			entity.UsePropertyForReciptentEmail = Convert.IsDBNull(dataRow["UsePropertyForReciptentEmail"]) ? null : (System.Boolean?)dataRow["UsePropertyForReciptentEmail"];
			entity.ReciptentEmailTypeId = Convert.IsDBNull(dataRow["ReciptentEmailTypeId"]) ? null : (System.Int16?)dataRow["ReciptentEmailTypeId"];
			entity.UseExternalDatasourceForReciptentEmail = Convert.IsDBNull(dataRow["UseExternalDatasourceForReciptentEmail"]) ? null : (System.Boolean?)dataRow["UseExternalDatasourceForReciptentEmail"];
			entity.IncludeCc = Convert.IsDBNull(dataRow["IncludeCc"]) ? null : (System.Boolean?)dataRow["IncludeCc"];
			entity.UseLoggedInUserAsCcEmail = Convert.IsDBNull(dataRow["UseLoggedInUserAsCcEmail"]) ? null : (System.Boolean?)dataRow["UseLoggedInUserAsCcEmail"];
			entity.UseEmailForCcEmail = Convert.IsDBNull(dataRow["UseEmailForCcEmail"]) ? null : (System.Boolean?)dataRow["UseEmailForCcEmail"];
			entity.CcEmail = Convert.IsDBNull(dataRow["CcEmail"]) ? null : (System.String)dataRow["CcEmail"];
			entity.ExternalDatasourceName = Convert.IsDBNull(dataRow["ExternalDatasourceName"]) ? null : (System.String)dataRow["ExternalDatasourceName"];
			// Marks the refreshed values as the unchanged baseline.
			entity.AcceptChanges();
		}
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections with a filter based on the DeepLoadType provided.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The associated <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.</param>
		/// <param name="deep">Flag that indicates loading from an existing internal hashtable.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method to use</param>
		/// <param name="childTypes">Type of child property to exclude or include in load.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailProfile entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op, not an error.
			if (entity == null)
			{
				return;
			}
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<BulkEmailTemplate>
			// CanDeepLoad decides from the load type and the session whether this child collection
			// is included.
			if (CanDeepLoad(entity, "List<BulkEmailTemplate>|BulkEmailTemplateCollection", deepLoadType, innerList))
			{
				// Templates are fetched by the parent Id, so the entity's Id must already be set.
				entity.BulkEmailTemplateCollection = DataRepository.BulkEmailTemplateProvider.GetByEmailProfileId(transactionManager, entity.Id);
			
				// Deeper loading is queued only when deep is set and there are templates to
				// recurse into.
				if (deep && entity.BulkEmailTemplateCollection.Count > 0)
				{
					deepHandles.Add("BulkEmailTemplateCollection", new KeyValuePair<Delegate, object>((DeepLoadHandle<MeltaRex.NetTiers.Entities.BulkEmailTemplate>) DataRepository.BulkEmailTemplateProvider.DeepLoad,
						new object[] { transactionManager, entity.BulkEmailTemplateCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			if (deepHandles != null)
			{
				// Queued child loads run only after every collection on this entity has been
				// assigned.
				foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
				{
					pair.Key.DynamicInvoke(pair.Value as object[]);
				}
				deepHandles = null;
			}	
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collections with the correct foreign key properties set.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The associated <see cref="MeltaRex.NetTiers.Entities.BulkEmailProfile"/> object.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method to use</param>
		/// <param name="childTypes">Type of child property to exclude or include in save.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.BulkEmailProfile entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and nothing is saved.
			if (entity == null)
			{
				return false;
			}

			// A live parent is saved before its children, so that its Id exists when the
			// children's foreign keys are set below.
			if (!entity.IsDeleted)			
				Save(transactionManager, entity);
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<BulkEmailTemplate>
			// CanDeepSave decides from the save type and the session whether this child collection
			// is included.
			if (CanDeepSave(entity.BulkEmailTemplateCollection, "List<BulkEmailTemplate>|BulkEmailTemplateCollection", deepSaveType, innerList))
			{
			
				foreach (MeltaRex.NetTiers.Entities.BulkEmailTemplate child in entity.BulkEmailTemplateCollection)
				{
					// A template that points to a source profile takes that profile's Id, while
					// the rest take this parent's Id. This decides which profile each child is
					// saved under.
					if(child.EmailProfileIdSource != null)
					{
						child.EmailProfileId = child.EmailProfileIdSource.Id;
					}
					else
					{
						child.EmailProfileId = entity.Id;
					}

				}
				// The save is queued even when the collection is empty but holds deleted items, so
				// removals still reach the database.
				if (entity.BulkEmailTemplateCollection.Count > 0 || entity.BulkEmailTemplateCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("BulkEmailTemplateCollection", new KeyValuePair<Delegate, object>((DeepSaveHandle<MeltaRex.NetTiers.Entities.BulkEmailTemplate>) DataRepository.BulkEmailTemplateProvider.DeepSave,
						new object[] { transactionManager, entity.BulkEmailTemplateCollection, deepSaveType, childTypes, innerList }
					));
				}
			}	
			#endregion 
			
			if (deepHandles != null)
			{
				// Child saves run after all foreign keys above are set.
				foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
				{
					pair.Key.DynamicInvoke(pair.Value as object[]);
				}
				deepHandles = null;
			}
			
			// A deleted parent is saved last, after its children have been saved or removed, so
			// the child rows are handled before the parent row is deleted.
			if (entity.IsDeleted)			
				Save(transactionManager, entity);
			
			// True is returned whenever the entity is not null; the result of each save is not
			// checked here.
			return true;	
		}
		#endregion
		
		#endregion Helper Functions
		
		#region DataSet Methods
		
		#endregion
	}
}
