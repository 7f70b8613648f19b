using System;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionOptionOrderingProviderBase"/> implementation.
	/// It exposes CRUD methods and the methods that query <see cref="WorkflowActionOptionOrdering"/> data by its keys and indexes.
	///</summary>
	public abstract class WorkflowActionOptionOrderingProviderBaseCore : EntityProviderBase<WorkflowActionOptionOrdering, WorkflowActionOptionOrderingKey>
	{
		#region Delete Methods

		/// <summary>Deletes the row of the key.</summary>
		public override bool Delete(TransactionManager transactionManager, WorkflowActionOptionOrderingKey key)
		{
			return Delete(transactionManager, key.WorkflowActionOptionId);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public bool Delete(System.Int16 _workflowActionOptionId)
		{
			return Delete(null, _workflowActionOptionId);
		}

		/// <summary>Deletes the row of the primary key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _workflowActionOptionId);

		#endregion

		#region Get By Index Functions

		/// <summary>Gets the row of the key.</summary>
		public override WorkflowActionOptionOrdering Get(TransactionManager transactionManager, WorkflowActionOptionOrderingKey key, int start, int pageLength)
		{
			return GetByWorkflowActionOptionId(transactionManager, key.WorkflowActionOptionId, start, pageLength);
		}

		#region GetByWorkflowActionOptionId

		/// <summary>Gets the WorkflowActionOptionOrdering object by WorkflowActionOptionId.</summary>
		public WorkflowActionOptionOrdering GetByWorkflowActionOptionId(System.Int16 _workflowActionOptionId)
		{
			int count = -1;
			return GetByWorkflowActionOptionId(null, _workflowActionOptionId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the WorkflowActionOptionOrdering object by WorkflowActionOptionId.</summary>
		public WorkflowActionOptionOrdering GetByWorkflowActionOptionId(TransactionManager transactionManager, System.Int16 _workflowActionOptionId)
		{
			int count = -1;
			return GetByWorkflowActionOptionId(transactionManager, _workflowActionOptionId, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the WorkflowActionOptionOrdering object by WorkflowActionOptionId, at most pageLength rows from row start on.</summary>
		public WorkflowActionOptionOrdering GetByWorkflowActionOptionId(System.Int16 _workflowActionOptionId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowActionOptionId(null, _workflowActionOptionId, start, pageLength, out count);
		}

		/// <summary>Gets the WorkflowActionOptionOrdering object by WorkflowActionOptionId, at most pageLength rows from row start on.</summary>
		public WorkflowActionOptionOrdering GetByWorkflowActionOptionId(TransactionManager transactionManager, System.Int16 _workflowActionOptionId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowActionOptionId(transactionManager, _workflowActionOptionId, start, pageLength, out count);
		}

		/// <summary>Gets the WorkflowActionOptionOrdering object by WorkflowActionOptionId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public WorkflowActionOptionOrdering GetByWorkflowActionOptionId(System.Int16 _workflowActionOptionId, int start, int pageLength, out int count)
		{
			return GetByWorkflowActionOptionId(null, _workflowActionOptionId, start, pageLength, out count);
		}

		/// <summary>Gets the WorkflowActionOptionOrdering object by WorkflowActionOptionId, at most pageLength rows from row start on; count is the number of rows found.</summary>
		public abstract WorkflowActionOptionOrdering GetByWorkflowActionOptionId(TransactionManager transactionManager, System.Int16 _workflowActionOptionId, int start, int pageLength, out int count);

		#endregion

		#endregion

		#region Fill Methods

		/// <summary>
		/// Adds to rows the <see cref="WorkflowActionOptionOrdering"/> objects of the reader's rows, at most pageLength of them from row start on;
		/// the reader's columns are in the order of <see cref="WorkflowActionOptionOrderingColumn"/>.
		/// </summary>
		public static TList<WorkflowActionOptionOrdering> Fill(IDataReader reader, TList<WorkflowActionOptionOrdering> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
			}

			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				string key = null;
				WorkflowActionOptionOrdering c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("WorkflowActionOptionOrdering").Append("|").Append((System.Int16)reader[((int)WorkflowActionOptionOrderingColumn.WorkflowActionOptionId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<WorkflowActionOptionOrdering>(key, "WorkflowActionOptionOrdering", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new WorkflowActionOptionOrdering();
				}

				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.WorkflowActionOptionId = (System.Int16)reader[((int)WorkflowActionOptionOrderingColumn.WorkflowActionOptionId - 1)];
					c.Ordering = (System.Int16)reader[((int)WorkflowActionOptionOrderingColumn.Ordering - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>Sets the entity from the reader's next row, when there is one.</summary>
		public static void RefreshEntity(IDataReader reader, WorkflowActionOptionOrdering entity)
		{
			if (!reader.Read()) return;

			entity.WorkflowActionOptionId = (System.Int16)reader[((int)WorkflowActionOptionOrderingColumn.WorkflowActionOptionId - 1)];
			entity.Ordering = (System.Int16)reader[((int)WorkflowActionOptionOrderingColumn.Ordering - 1)];
			entity.AcceptChanges();
		}

		/// <summary>Sets the entity from the first row of the data set's first table.</summary>
		public static void RefreshEntity(DataSet dataSet, WorkflowActionOptionOrdering entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.WorkflowActionOptionId = (System.Int16)dataRow["WorkflowActionOptionId"];
			entity.Ordering = (System.Int16)dataRow["Ordering"];
			entity.AcceptChanges();
		}

		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Loads the related objects of the entity that the child types and deepLoadType select; with deep, their
		/// related objects too.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, WorkflowActionOptionOrdering entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region WorkflowActionOptionIdSource
			if (CanDeepLoad(entity, "WorkflowActionOption|WorkflowActionOptionIdSource", deepLoadType, innerList) && entity.WorkflowActionOptionIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.WorkflowActionOptionId;
				WorkflowActionOption tmpEntity = EntityManager.LocateEntity<WorkflowActionOption>(EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowActionOption), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.WorkflowActionOptionIdSource = tmpEntity;
				else
					entity.WorkflowActionOptionIdSource = DataRepository.WorkflowActionOptionProvider.GetByActionOptionId(transactionManager, entity.WorkflowActionOptionId);

				if (deep && entity.WorkflowActionOptionIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionOptionProvider.DeepLoad(transactionManager, entity.WorkflowActionOptionIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion

			// The child loads run once the entity's own parents are loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}

		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Saves the entity with the related objects that the child types and deepSaveType select: the parents first,
		/// then the entity, then its children.
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, WorkflowActionOptionOrdering entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region WorkflowActionOptionIdSource
			if (CanDeepSave(entity, "WorkflowActionOption|WorkflowActionOptionIdSource", deepSaveType, innerList) && entity.WorkflowActionOptionIdSource != null)
			{
				DataRepository.WorkflowActionOptionProvider.Save(transactionManager, entity.WorkflowActionOptionIdSource);
				entity.WorkflowActionOptionId = entity.WorkflowActionOptionIdSource.ActionOptionId;
			}
			#endregion

			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			deepHandles = null;
			return true;
		}

		#endregion
	} // end class

	#region WorkflowActionOptionOrderingFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="WorkflowActionOptionOrdering"/>.</summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionOrderingFilterBuilder : SqlFilterBuilder<WorkflowActionOptionOrderingColumn>
	{
		public WorkflowActionOptionOrderingFilterBuilder() : base() { }

		public WorkflowActionOptionOrderingFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public WorkflowActionOptionOrderingFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region WorkflowActionOptionOrderingParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="WorkflowActionOptionOrdering"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionOrderingParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionOptionOrderingColumn>
	{
		public WorkflowActionOptionOrderingParameterBuilder() : base() { }

		public WorkflowActionOptionOrderingParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public WorkflowActionOptionOrderingParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion

	#region WorkflowActionOptionOrderingSortBuilder

	/// <summary>Builds the order of the columns of <see cref="WorkflowActionOptionOrdering"/>.</summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionOrderingSortBuilder : SqlSortBuilder<WorkflowActionOptionOrderingColumn>
	{
		public WorkflowActionOptionOrderingSortBuilder() : base() { }
	}

	#endregion
} // end namespace
