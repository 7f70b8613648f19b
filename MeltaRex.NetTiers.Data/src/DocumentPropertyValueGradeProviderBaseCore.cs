using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

using MeltaRex.NetTiers;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueGradeProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentPropertyValueGradeProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade, MeltaRex.NetTiers.Entities.DocumentPropertyValueGradeKey>
	{
		#region Delete Methods

		///	<summary>
		///	Deletes a row from the DataSource.
		///	</summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///	<param name="_propertyValueId">Key: FK__DocumentP__Prope__6754599E Member of 'DocumentPropertyValueId'</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _propertyValueId);		
		
		///	<summary>
		///	Deletes a row from the DataSource.
		///	</summary>
		///	<remarks>Deletes based on primary key(s).</remarks>
		///	<param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueGradeKey key)
		{
			// The key holds only PropertyValueId, so a delete by key is the same as a delete by
			// that id.
			return Delete( transactionManager, key.PropertyValueId );
		}
		
		///	<summary>
		///	Deletes a row from the DataSource.
		///	</summary>
		///	<param name="_propertyValueId">Key: FK__DocumentP__Prope__6754599E Member of 'DocumentPropertyValueId'</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 _propertyValueId)
		{
			// A null transaction manager runs the delete outside any caller transaction.
			return Delete(null, _propertyValueId);
		}
				
		#endregion
		
		#region Get By Foreign Key Functions

		///	<summary>
		///	Gets rows from the datasource based on the FK__DocumentP__Prope__6754599E key.
		///	</summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///	<param name="_propertyValueId"></param>
		///	<param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">Number of rows in the DataSource.</param>
		///	<returns>Returns an instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength, out int count);
		
		///	<summary>
		///	Gets rows from the datasource based on the FK__DocumentP__Prope__6754599E key.
		///	</summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueGradeKey key, int start, int pageLength)
		{
			return GetByPropertyValueId(transactionManager, key.PropertyValueId, start, pageLength);
		}


		/// <summary>
		/// 	Gets rows from the datasource based on the FK__DocumentP__Prope__6754599E key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade GetByPropertyValueId(System.Int32 _propertyValueId)
		{
			// The row count from the paged call is not passed back here.
			int count = -1;
			// Start 0 and length int.MaxValue ask for the whole result.
			return GetByPropertyValueId(null,_propertyValueId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the FK__DocumentP__Prope__6754599E key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the FK__DocumentP__Prope__6754599E key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <returns>Returns an instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId)
		{
			int count = -1;
			return GetByPropertyValueId(transactionManager, _propertyValueId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__DocumentP__Prope__6754599E key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade GetByPropertyValueId(TransactionManager transactionManager, System.Int32 _propertyValueId, int start, int pageLength)
		{
			int count = -1;
			return GetByPropertyValueId(transactionManager, _propertyValueId, start, pageLength, out count);
		} 
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK__DocumentP__Prope__6754599E key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade GetByPropertyValueId(System.Int32 _propertyValueId, int start, int pageLength, out int count)
		{
			return GetByPropertyValueId(null, _propertyValueId, start, pageLength, out count);
		}

		#endregion
		
		#region Helper Functions
		
		/// <summary>
		/// Fill a TList&lt;DocumentPropertyValueGrade&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">A <see cref="System.Data.IDataReader"/> to read data from.</param>
		/// <param name="rows">A <see cref="TList&lt;DocumentPropertyValueGrade&gt;"/> to insert the data into.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>The filled <see cref="TList&lt;DocumentPropertyValueGrade&gt;"/>.</returns>
		public static TList<DocumentPropertyValueGrade> Fill(IDataReader reader, TList<DocumentPropertyValueGrade> rows, int start, int pageLength)
		{
			#region Load data from a DataReader
			
			// Provider settings are read once, so every row in this fill uses the same factory,
			// tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationalFactoryType = currentProvider.EntityCreationalFactoryType;
			
			#region Move to first record
			
			// Skips the first start rows. If the reader runs out first, rows comes back without
			// any new entries rather than with a short page.
			for (int i = 0; i < start; i++)
			{
				if ( !reader.Read() )
				{
					return rows;
				}
			}
			
			#endregion		
			
			// A pageLength of int.MaxValue, as the overloads without paging pass, reads every
			// remaining row. Running out of rows only ends the page early.
			for (int i = 0; i < pageLength; i++)
			{
				if ( !reader.Read() )
				{
					break;
				}
				
				string _key = null;
				DocumentPropertyValueGrade entity = null;
				
				if ( useEntityFactory )
				{
					// The tracking key is the type name, a pipe and the id: PropertyValueId 42
					// gives "DocumentPropertyValueGrade|42". Without the entity factory _key stays
					// null, so EntityTrackingKey is set to null.
					StringBuilder sb = new StringBuilder("DocumentPropertyValueGrade");
					sb.Append("|");
					// Reader ordinals are zero-based while the column enum values are one higher,
					// so enum value 1 reads ordinal 0.
					sb.Append((System.Int32)reader[((int)DocumentPropertyValueGradeColumn.PropertyValueId - 1)]);
					_key = sb.ToString();

					// With tracking on, this can return an instance already in memory, which may
					// hold unsaved edits.
					entity = EntityManager.LocateOrCreate<DocumentPropertyValueGrade>(
						_key.ToString(),
						"DocumentPropertyValueGrade",
						entityCreationalFactoryType,
						enableEntityTracking);
				}
				else
				{
					entity = new DocumentPropertyValueGrade();
				}
				
				// Fields are overwritten in only four cases: tracking is off, the instance is
				// newly Added, PreserveChanges applies and the instance is Unchanged, or
				// DiscardChanges applies and the instance has changes. Otherwise the cached
				// instance keeps its current values and is added to rows as it is.
				if (!enableEntityTracking ||
					entity.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && entity.EntityState != EntityState.Unchanged))))
				{
					// Events stay off while the fields are assigned, so listeners don't see a
					// half-filled entity. They are turned back on after AcceptChanges.
					entity.SuppressEntityEvents = true;
					
					#region DocumentPropertyValueId,Grade

					entity.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueGradeColumn.PropertyValueId - 1)];
					// The loaded id is also kept as the original key, so a later change to
					// PropertyValueId still refers back to the row it came from.
					entity.OriginalPropertyValueId = entity.PropertyValueId;
					entity.Grade = (System.Int16)reader[((int)DocumentPropertyValueGradeColumn.Grade - 1)];
					entity.EntityTrackingKey = _key;

					#endregion
					// The values just read become the entity's baseline, so they don't count as
					// pending changes.
					entity.AcceptChanges();
					
					entity.SuppressEntityEvents = false;
				}
				
				// Every row read is added, whether or not its fields were overwritten above.
				rows.Add(entity);
			}
			
			#endregion

			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade"/> object using the <see cref="System.Data.IDataReader"/> object.
		/// </summary>
		/// <param name="reader">A <see cref="System.Data.IDataReader"/> to fill data from.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade object.</param>
		public static void RefreshEntity(IDataReader reader, DocumentPropertyValueGrade entity)
		{
			// Only the first row is used. With no row, the entity is left untouched.
			if (!reader.Read()) return;
			
			entity.PropertyValueId = (System.Int32)reader[((int)DocumentPropertyValueGradeColumn.PropertyValueId - 1)];
			// This reads the same column as the line above, by name instead of ordinal.
			entity.OriginalPropertyValueId = (System.Int32)reader["PropertyValueId"];
			entity.Grade = (System.Int16)reader[((int)DocumentPropertyValueGradeColumn.Grade - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade"/> object using the <see cref="System.Data.DataSet"/> object.
		/// </summary>
		/// <param name="dataSet">A <see cref="System.Data.DataSet"/> to fill data from.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade object.</param>
		public static void RefreshEntity(DataSet dataSet, DocumentPropertyValueGrade entity)
		{
			// The first table must hold at least one row. With an empty DataSet, indexing throws
			// before the entity is touched.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.PropertyValueId = (System.Int32)row["PropertyValueId"];
			entity.OriginalPropertyValueId = (System.Int32)row["PropertyValueId"];
			entity.Grade = (System.Int16)row["Grade"];
			entity.AcceptChanges();
		}


		#endregion 
	
		#region DeepLoad Methods
		
		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Type hierarchy only (not the TList&lt;T&gt; property collections for the current Entity Type).
		/// Properties that are not loaded are set to null. 
		/// </remarks>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade object to load.</param>
		/// <param name="deep"><see langword="true"/> if to recursively deep save all child types <see cref="IEntity"/> property collection types</param>
		/// <param name="deepLoadType">Type of deep load operation.</param>
		/// <param name="childTypes"><see cref="IEntity"/> children Types If <see cref="DeepLoadType"/> is set to DeepLoadType.IncludeChildren</param>
		/// <param name="innerList">A list of <see cref="IEntity"/> already visited objects, used to prevent infinite recursion.</param>
		public override void DeepLoad(TransactionManager transactionManager, DocumentPropertyValueGrade entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op and loads nothing.
			if ( entity == null )
			{
				return;
			}
				
			#region PropertyValueIdSource.Grade (FK_DocumentPropertyValueGrade_DocumentPropertyValue)
			// Deep load property 'DocumentPropertyValueIdSource.Grade'
			
			if (CanDeepLoad(entity, "DocumentPropertyValue|PropertyValueIdSource", deepLoadType, innerList) 
				&& entity.PropertyValueIdSource == null)
			{
				// The parent is looked up by its single key value in the entity cache first. Only
				// if it is missing is it read through DocumentPropertyValueProvider.
				object[] pkItems = new object[1];
				pkItems[0] = entity.PropertyValueId;
				DocumentPropertyValue tmpEntity = EntityManager.LocateEntity<DocumentPropertyValue>(EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyValue), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.PropertyValueIdSource = tmpEntity; 
				else 
					entity.PropertyValueIdSource = DataRepository.DocumentPropertyValueProvider.GetByPropertyValueId(transactionManager, entity.PropertyValueId);
		
				// The parent is loaded only when PropertyValueIdSource was null on entry. An
				// already attached parent is never reloaded or deep loaded here.
				if (deep && entity.PropertyValueIdSource != null)
				{
					// SkipChildren is set only for the duration of the parent's deep load, then
					// reset so later loads in the same session behave normally.
					innerList.SkipChildren = true;
					DataRepository.DocumentPropertyValueProvider.DeepLoad(transactionManager, entity.PropertyValueIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				
			}
			#endregion PropertyValueIdSource
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();

			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			deepHandles = null;
		}	
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>	
		/// Includes all child Type objects from the current object for Insert or Update operations.
		/// To do this, set the DeepSaveType paramter to <see cref="DeepSaveType.IncludeChildren"/>. Then, based on whether the item exists (Insert) or already exists (Update) in the database, it executes 
		/// the appropiate command.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade object to Save.</param>
		/// <param name="deepSaveType">Type of deep save operation.</param>
		/// <param name="childTypes"><see cref="IEntity"/> children Types If <see cref="DeepSaveType"/> is set to DeepSaveType.IncludeChildren</param>
		/// <param name="innerList">A list of <see cref="IEntity"/> already visited objects, used to prevent infinite recursion.</param>
		/// <returns>Returns true if Save successful.</returns>
		public override bool DeepSave(TransactionManager transactionManager, DocumentPropertyValueGrade entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and reports false.
			if ( entity == null )
			{
				return false;
			}

					
			#region PropertyValueIdSource.Grade (FK_DocumentPropertyValueGrade_DocumentPropertyValue)
			// Save property 'DocumentPropertyValueIdSource.Grade'
			if (CanDeepSave(entity, "DocumentPropertyValue|PropertyValueIdSource", deepSaveType, innerList)
				&& entity.PropertyValueIdSource != null)
			{
				// The parent is saved before this row because this row's PropertyValueId must
				// match the parent's id. After the parent is saved its id is copied back here, so
				// the row points at the saved parent.
				DataRepository.DocumentPropertyValueProvider.Save(transactionManager, entity.PropertyValueIdSource);
				entity.PropertyValueId = entity.PropertyValueIdSource.PropertyValueId;
			}
			#endregion PropertyValueIdSource
			
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			// A row that isn't deleted is saved before the handlers below run. A deleted row is
			// saved only after them.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();

			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
				
			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			deepHandles = null;
			
			// true is returned whenever the entity was non-null, without checking what the Save
			// calls returned.
			return true;
		}
		#endregion
		
	}
	
	#region DocumentPropertyValueGradeFilterBuilder
	
	/// <summary>
	/// Represents a DocumentPropertyValueGrade filter builder object.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueGradeFilterBuilder : SqlFilterBuilder<DocumentPropertyValueGradeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeFilterBuilder</c> class.
		/// </summary>
		public DocumentPropertyValueGradeFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeFilterBuilder</c> class using a case sensitivity setting.
		/// </summary>
		public DocumentPropertyValueGradeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeFilterBuilder</c> class using a filter specific logical operator.
		/// </summary>
		public DocumentPropertyValueGradeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	#endregion DocumentPropertyValueGradeFilterBuilder
	
	#region DocumentPropertyValueGradeParameterBuilder
	
	/// <summary>
	/// Represents a DocumentPropertyValueGrade parameter builder object.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueGradeParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueGradeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeParameterBuilder</c> class.
		/// </summary>
		public DocumentPropertyValueGradeParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeParameterBuilder</c> class using a case sensitivity setting
		/// </summary>
		public DocumentPropertyValueGradeParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeParameterBuilder</c> class using a filter specific logical operator.
		/// </summary>
		public DocumentPropertyValueGradeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}
	#endregion DocumentPropertyValueGradeParameterBuilder
	
	#region DocumentPropertyValueGradeSortBuilder
	
	/// <summary>
	/// Represents a DocumentPropertyValueGrade sort builder object.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueGradeSortBuilder : SqlSortBuilder<DocumentPropertyValueGradeColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeSortBuilder</c> class.
		/// </summary>
		public DocumentPropertyValueGradeSortBuilder() : base() { }
		#endregion Constructors

	}
	#endregion DocumentPropertyValueGradeSortBuilder

} // end namespace
