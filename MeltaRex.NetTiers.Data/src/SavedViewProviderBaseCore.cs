#pragma warning disable 1591

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="SavedViewProviderBase"/> implementation.
	/// It exposes public methods to manage (Get, Insert, Update, Delete, Find...) items of type <see cref="SavedView"/>.
	/// </summary>		
	public abstract class SavedViewProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.SavedView, MeltaRex.NetTiers.Entities.SavedViewKey>
		{			
		#region Delete Methods
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.  Otherwise if concurrency or another error occurs returns false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SavedViewKey key)
		{
		    	// The composite key is reduced to its Id; a null key throws
		    	// NullReferenceException.
		    	return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _id)
		{
		    // This overload passes no transaction manager to the abstract Delete.
		    return Delete(null, _id);
		}				
		#endregion Delete Methods		

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UQ__SavedVie__593FE5C04D94879B index.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <returns>TList&lt;SavedView&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<SavedView> GetByUserIdCreator(System.Nullable<System.Int16> _userIdCreator)
		{
			// The count placeholder is required only for the out parameter and is discarded. A
			// start of 0 with int.MaxValue as the length asks for every matching row.
			int count = -1;
			// A null creator id is passed through unchanged to the abstract overload.
			return GetByUserIdCreator(_userIdCreator, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UQ__SavedVie__593FE5C04D94879B index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_userIdCreator"></param>
		/// <returns>TList&lt;SavedView&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<SavedView> GetByUserIdCreator(TransactionManager transactionManager, System.Nullable<System.Int16> _userIdCreator)
		{
			int count = -1;
			return GetByUserIdCreator(transactionManager, _userIdCreator, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UQ__SavedVie__593FE5C04D94879B index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>TList&lt;SavedView&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<SavedView> GetByUserIdCreator(TransactionManager transactionManager, System.Nullable<System.Int16> _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdCreator(transactionManager, _userIdCreator, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the UQ__SavedVie__593FE5C04D94879B index.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>TList&lt;SavedView&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<SavedView> GetByUserIdCreator(System.Nullable<System.Int16> _userIdCreator, int start, int pageLength)
		{
			int count = -1;
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UQ__SavedVie__593FE5C04D94879B index.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Number of all the rows.</param>
		/// <returns>TList&lt;SavedView&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<SavedView> GetByUserIdCreator(System.Nullable<System.Int16> _userIdCreator, int start, int pageLength, out int count)
		{
			return GetByUserIdCreator(null, _userIdCreator, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UQ__SavedVie__593FE5C04D94879B index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Number of all the rows.</param>
		/// <returns>TList&lt;SavedView&gt;</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<SavedView> GetByUserIdCreator(TransactionManager transactionManager, System.Nullable<System.Int16> _userIdCreator, int start, int pageLength, out int count);
						
		#endregion
		
		#region Get By Foreign Key Functions
				
		#endregion
		
	    #region Custom Methods
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.SavedView Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SavedViewKey key, int start, int pageLength)
		{
			// start and pageLength are passed on unchanged, even though the lookup is by a single
			// primary key.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__SavedVie__3214EC2710566F31 index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>MeltaRex.NetTiers.Entities.SavedView</returns>
		public MeltaRex.NetTiers.Entities.SavedView GetById(System.Int16 _id)
		{
			int count = -1;
			// Asking from row 0 with int.MaxValue as the length places no paging limit on the
			// single-key lookup.
			return GetById(null, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__SavedVie__3214EC2710566F31 index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>MeltaRex.NetTiers.Entities.SavedView</returns>
		public MeltaRex.NetTiers.Entities.SavedView GetById(System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__SavedVie__3214EC2710566F31 index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <returns>MeltaRex.NetTiers.Entities.SavedView</returns>
		public MeltaRex.NetTiers.Entities.SavedView GetById(TransactionManager transactionManager, System.Int16 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__SavedVie__3214EC2710566F31 index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>MeltaRex.NetTiers.Entities.SavedView</returns>
		public MeltaRex.NetTiers.Entities.SavedView GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__SavedVie__3214EC2710566F31 index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Number of all the rows.</param>
		/// <returns>MeltaRex.NetTiers.Entities.SavedView</returns>
		public MeltaRex.NetTiers.Entities.SavedView GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__SavedVie__3214EC2710566F31 index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Number of all the rows.</param>
		/// <returns>MeltaRex.NetTiers.Entities.SavedView</returns>
		public abstract MeltaRex.NetTiers.Entities.SavedView GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Fill a TList&lt;SavedView&gt; From a DataReader.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object</param>
		/// <param name="rows">The results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fetch.</param>
		/// <returns>A <see cref="TList&lt;SavedView&gt;"/> instance.</returns>
		public static TList<SavedView> Fill(IDataReader reader, TList<SavedView> rows, int start, int pageLength)
		{
		    // The provider settings are read once per call, so a setting changed while this method
		    // runs does not affect rows already being read.
		    NetTiersProvider currentProvider = DataRepository.Provider;
            bool useEntityFactory = currentProvider.UseEntityFactory;
            bool enableEntityTracking = currentProvider.EnableEntityTracking;
            LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
            Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the result has fewer rows than start, the list comes back unchanged, with
				// nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}

			for (int i = 0; i < pageLength; i++)
			{
				// A short last page ends early. The list may hold fewer than pageLength rows, and
				// callers get no error when that happens.
				if (!reader.Read())
					break; // we are done
				
                string entityKey = null; 

                SavedView c = null;
                if (useEntityFactory) 
                {
                    // The tracking key is the type name and the Id joined by a bar; for example,
                    // Id 42 gives "SavedView|42". Entities with the same Id resolve to the same
                    // tracked instance, so this format must stay the same wherever these keys are
                    // built.
                    entityKey = new System.Text.StringBuilder("SavedView")
					.Append("|").Append((System.Int16)reader[(int)SavedViewColumn.Id - 1]).ToString();
                    // LocateOrCreate may return an instance that is already tracked. That is why
                    // the overwrite check below looks at the instance's EntityState instead of
                    // assuming it is new.
                    c = EntityManager.LocateOrCreate<SavedView>(
					entityKey, 
					"SavedView",
					entityCreationFactoryType,
                    enableEntityTracking);
                }
                else
                {
		            c = new SavedView();
                }   
                // A row's values are copied into the entity only in these cases: tracking is off;
                // the instance is new (Added); PreserveChanges is set and the tracked instance has
                // no local edits; or DiscardChanges is set and the tracked instance has local
                // edits. In every other case the tracked instance keeps its current values and the
                // row's values are skipped.
                if (!enableEntityTracking ||
                    (enableEntityTracking && c.EntityState == EntityState.Added) ||
                    (enableEntityTracking && 
                        ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
                          currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
                    )
                   )
                {
                    // Entity events are suppressed while the fields are filled from the row, so
                    // listeners do not see each field as a separate edit. They are turned back on
                    // only after AcceptChanges.
                    c.SuppressEntityEvents = true;
				    // Each reader ordinal is the SavedViewColumn value minus one. The enum order
				    // must therefore match the column order of the result set; reordering either
				    // one silently maps values to the wrong properties.
				    c.Id = (System.Int16)reader[(int)SavedViewColumn.Id - 1];
					// Nullable columns are checked with IsDBNull first, because casting
					// DBNull.Value to a nullable type or to string throws InvalidCastException.
					c.UserIdCreator = (reader.IsDBNull(((int)SavedViewColumn.UserIdCreator - 1)))?null:(System.Nullable<System.Int16>)reader[(int)SavedViewColumn.UserIdCreator - 1];
					c.DisplayName = (reader.IsDBNull(((int)SavedViewColumn.DisplayName - 1)))?null:(System.String)reader[(int)SavedViewColumn.DisplayName - 1];
					c.Summary = (reader.IsDBNull(((int)SavedViewColumn.Summary - 1)))?null:(System.String)reader[(int)SavedViewColumn.Summary - 1];
					c.ViewXml = (reader.IsDBNull(((int)SavedViewColumn.ViewXml - 1)))?null:(System.String)reader[(int)SavedViewColumn.ViewXml - 1];
					c.ViewSettingsXml = (reader.IsDBNull(((int)SavedViewColumn.ViewSettingsXml - 1)))?null:(System.String)reader[(int)SavedViewColumn.ViewSettingsXml - 1];
					// The bit and smallint columns are cast without a null check, so a NULL in
					// IsShared, IsMenuButton, IsDefault or Ordering throws here.
					c.IsShared = (System.Boolean)reader[(int)SavedViewColumn.IsShared - 1];
					c.IsMenuButton = (System.Boolean)reader[(int)SavedViewColumn.IsMenuButton - 1];
					c.IsDefault = (System.Boolean)reader[(int)SavedViewColumn.IsDefault - 1];
					c.Ordering = (System.Int16)reader[(int)SavedViewColumn.Ordering - 1];
					c.CreatedOn = (reader.IsDBNull(((int)SavedViewColumn.CreatedOn - 1)))?null:(System.Nullable<System.DateTime>)reader[(int)SavedViewColumn.CreatedOn - 1];
					c.EntityTrackingKey = entityKey;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline.
					// Without it the entity would look modified and could be written back on the
					// next save.
					c.AcceptChanges();
	                c.SuppressEntityEvents = false;
               }
                // The entity is added whether or not its fields were overwritten, so a tracked
                // instance with pending edits can be returned holding its edited values rather
                // than the database values.
                rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object from a DataReader.
		/// </summary>
		/// <param name="reader">The DataReader</param> 
		/// <param name="entity">Entity object.</param>
		
		public static void RefreshEntity(IDataReader reader, SavedView entity)
		{
			// If there is no row, the method returns and the entity is left exactly as it was,
			// with no exception and no change to its state.
			if (!reader.Read()) return;
			
			// This overload fills the entity directly and ignores tracking and load policy. A
			// caller's unsaved edits on this instance are overwritten.
			entity.Id = (System.Int16)reader[(int)SavedViewColumn.Id - 1];
			entity.UserIdCreator = (reader.IsDBNull(((int)SavedViewColumn.UserIdCreator - 1)))?null:(System.Nullable<System.Int16>)reader[(int)SavedViewColumn.UserIdCreator - 1];
			entity.DisplayName = (reader.IsDBNull(((int)SavedViewColumn.DisplayName - 1)))?null:(System.String)reader[(int)SavedViewColumn.DisplayName - 1];
			entity.Summary = (reader.IsDBNull(((int)SavedViewColumn.Summary - 1)))?null:(System.String)reader[(int)SavedViewColumn.Summary - 1];
			entity.ViewXml = (reader.IsDBNull(((int)SavedViewColumn.ViewXml - 1)))?null:(System.String)reader[(int)SavedViewColumn.ViewXml - 1];
			entity.ViewSettingsXml = (reader.IsDBNull(((int)SavedViewColumn.ViewSettingsXml - 1)))?null:(System.String)reader[(int)SavedViewColumn.ViewSettingsXml - 1];
			entity.IsShared = (System.Boolean)reader[(int)SavedViewColumn.IsShared - 1];
			entity.IsMenuButton = (System.Boolean)reader[(int)SavedViewColumn.IsMenuButton - 1];
			entity.IsDefault = (System.Boolean)reader[(int)SavedViewColumn.IsDefault - 1];
			entity.Ordering = (System.Int16)reader[(int)SavedViewColumn.Ordering - 1];
			entity.CreatedOn = (reader.IsDBNull(((int)SavedViewColumn.CreatedOn - 1)))?null:(System.Nullable<System.DateTime>)reader[(int)SavedViewColumn.CreatedOn - 1];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object from a DataSet.
		/// </summary>
		/// <param name="dataSet">The DataSet</param> 
		/// <param name="entity">Entity object.</param>
		
		public static void RefreshEntity(DataSet dataSet, SavedView entity)
		{
			// Only the first row of the first table is used. An empty DataSet throws
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			// Columns here are looked up by name rather than by ordinal, so this overload does not
			// depend on the SavedViewColumn order.
			entity.Id = (System.Int16)dataRow["Id"];
			entity.UserIdCreator = Convert.IsDBNull(dataRow["UserIdCreator"]) ? null : (System.Nullable<System.Int16>)dataRow["UserIdCreator"];
			entity.DisplayName = Convert.IsDBNull(dataRow["DisplayName"]) ? null : (System.String)dataRow["DisplayName"];
			entity.Summary = Convert.IsDBNull(dataRow["Summary"]) ? null : (System.String)dataRow["Summary"];
			entity.ViewXml = Convert.IsDBNull(dataRow["ViewXml"]) ? null : (System.String)dataRow["ViewXml"];
			entity.ViewSettingsXml = Convert.IsDBNull(dataRow["ViewSettingsXml"]) ? null : (System.String)dataRow["ViewSettingsXml"];
			entity.IsShared = (System.Boolean)dataRow["IsShared"];
			entity.IsMenuButton = (System.Boolean)dataRow["IsMenuButton"];
			entity.IsDefault = (System.Boolean)dataRow["IsDefault"];
			entity.Ordering = (System.Int16)dataRow["Ordering"];
			entity.CreatedOn = Convert.IsDBNull(dataRow["CreatedOn"]) ? null : (System.Nullable<System.DateTime>)dataRow["CreatedOn"];
			entity.AcceptChanges();
		}		
		#endregion Custom Methods
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the <see cref="IEntity"/> object based on the <see cref="DeepLoadType"/> 
		/// specified  only N Levels Deep.
		/// </remarks> 
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to load.</param>
		/// <param name="deep">Boolean flag to specify to load the Lazy Loaded properties.</param>
		/// <param name="deepLoadType">Type of deep load (DeepLoad, Shallow, DeepLoadExclude, DeepLoadInclude)</param>
		/// <param name="childTypes">Custom <see cref="System.Type"/> Array for DeepLoadType.Include,DeepLoad types.</param>
		/// <param name="innerList"><see cref="DeepSession"/> object for type collection already deep loaded 
		/// to prevent circular references.</param>
		/// <seealso cref="DeepLoad(TransactionManager, IEntity, bool, DeepLoadType, DeepSession)"/>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SavedView entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored and no exception is raised.
			if (entity == null) 
				return;
			
			#region UserInfoSource	
			// The creator is loaded only when the deep-load rules allow it and no creator object
			// is attached yet. An already attached UserInfo is never replaced.
			if (CanDeepLoad(entity, "UserInfo|UserIdCreatorSource", deepLoadType, innerList) 
				&& entity.UserIdCreatorSource == null)
			{
				object[] pkItems = new object[1];
				// A null UserIdCreator is looked up as user id 0. The same substitution is used in
				// the provider call below, so both lookups agree.
				pkItems[0] = entity.UserIdCreator ?? (short)0;		
				// The entity cache is checked first, so an already tracked UserInfo is reused
				// instead of being fetched from the database again.
				MeltaRex.NetTiers.Entities.UserInfo tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserInfo>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserInfo), pkItems), DataRepository.Provider.EnableEntityTracking);
					
				// Load data if it is not already tracked
				entity.UserIdCreatorSource = (tmpEntity == null) ? entity.UserIdCreatorSource = DataRepository.UserInfoProvider.GetByUserId(transactionManager, (entity.UserIdCreator ?? (short)0)) : tmpEntity;

				// Deep load child collections
				if (deep && entity.UserIdCreatorSource != null)
				{
					// SkipChildren is set only for the duration of the nested call, so the
					// creator's own child collections are not followed. It is reset afterwards so
					// that later loads in the same session behave normally.
					innerList.SkipChildren = true;
					DataRepository.UserInfoProvider.DeepLoad(transactionManager, entity.UserIdCreatorSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
		}
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object N Levels Deep all the child property collections
		/// that are type-of <see cref="IEntity"/> or EntityCollection&lt;IEntity&gt;
		/// recursively based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to persist the <see cref="IEntity"/> object value and all child references of 
		/// IEntity type with the datasource based on the <see cref="DeepSaveType"/>
		/// specified only N Levels Deep.
		/// </remarks> 
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.SavedView"/> object to save.</param>
		/// <param name="deepSaveType">Type of deep save (Save, Update, Insert)</param>
		/// <param name="childTypes">Custom <see cref="System.Type"/> Array for DeepLoadType.Include,DeepLoad types.</param>
		/// <param name="innerList"><see cref="DeepSession"/> object for type collection already deep loaded 
		/// to prevent circular references.</param>
		/// <seealso cref="DeepSave(TransactionManager, IEntity, DeepSaveType, DeepSession)"/> 
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.SavedView entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false, which is the only path that reports false.
			if (entity == null) 
				return false;
	
			#region UserInfoSource
			// The creator is saved before the view, so that a newly inserted user has its key
			// before the view row refers to it.
			if (CanDeepSave(entity, "UserInfo|UserIdCreatorSource", deepSaveType, innerList) 
				&& entity.UserIdCreatorSource != null)
			{
				DataRepository.UserInfoProvider.Save(transactionManager, entity.UserIdCreatorSource);
				// The saved user's key is copied back onto the view, so the view stores the id
				// produced by that save. For example, if the user was inserted and received UserId
				// 7, the view's UserIdCreator becomes 7.
				entity.UserIdCreator = entity.UserIdCreatorSource.UserId;
			}			
			#endregion 
			
			// Save Root Entity through Provider, if it is not deleted
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Save Root Entity through Provider, if it is deleted
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// True is returned once the saves have run; this method does not itself check each
			// save's result.
			return true;
		}
		#endregion DeepLoad Methods
		
		#region Public Properties
		
		/// <summary>
		/// 	Gets the value associated with the Schema for this Provider.
		/// </summary>
		/// <remarks>
		///		A larger granularity than table, in many cases all tables derive from one schema (or db).
		/// </remarks>
		public override string Schema
		{
			// Together with TableName, this gives the qualified name dbo.SavedView.
			get {return @"dbo";}
		}
		
		/// <summary>
		/// 	Gets the value associated with the TableName for this Provider.
		/// </summary>
		public override string TableName
		{
			get {return @"SavedView";}
		}
		#endregion
    }//End Class

	#region SavedViewFilterBuilder : SqlFilterBuilder<SavedViewColumn>
	
	/// <summary>
	/// Class to create a <see cref="T:WhereParameterCollection"/> with
	/// strongly typed column properties like school.Lastname == "Smith".
	/// </summary>
	[System.CLSCompliant(true)]
	public class SavedViewFilterBuilder : SqlFilterBuilder<SavedViewColumn>
	{
			
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewFilterBuilder" /> class.
		/// </summary>
		public SavedViewFilterBuilder() : base() { }					
		
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewFilterBuilder" /> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the case.</param>
		public SavedViewFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewFilterBuilder" /> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the case.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public SavedViewFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
					
		#endregion Constructors		
			
	} // end class
	#endregion SavedViewFilterBuilder
	
	#region SavedViewParameterBuilder
	
	/// <summary>
	/// Class to create a <see cref="string"/> for use in a Parameterized query with
	/// strongly typed column properties like school.Lastname == "Smith".
	/// </summary>
	[System.CLSCompliant(true)]
	public class SavedViewParameterBuilder : ParameterizedSqlFilterBuilder<SavedViewColumn>
	{	
		#region Constructors
			
		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewParameterBuilder" /> class.
		/// </summary>
		public SavedViewParameterBuilder() : base() { }
		
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewParameterBuilder" /> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the case.</param>
		public SavedViewParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewParameterBuilder" /> class.
		/// </summary>
		/// <param name="ignoreCase">Ignores the case.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public SavedViewParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors			
	} // end class
	#endregion SavedViewParameterBuilder

	#region SavedViewSortBuilder : SqlSortBuilder<SavedViewColumn>
	
	/// <summary>
	/// Class to a <see cref="T:FqlSortBuilde"/>  with to create a Sort expression
	/// with strongly typed column properties like school.LastName Desc, school.FirstName ASC.
	/// </summary>
	[System.CLSCompliant(true)]
	public class SavedViewSortBuilder : SqlSortBuilder<SavedViewColumn>
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewSortBuilder"/> class.
		/// </summary>
		public SavedViewSortBuilder() : base() { }
		
		#endregion Constructors
	
	} // end class
	#endregion SavedViewSortBuilder	
} // end namespace
