using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics.CodeAnalysis;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base abstract class for any WorkflowAction implementation
	/// </summary>
#if NETFRAMEWORK_3_5
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
#endif
	public abstract class WorkflowActionProviderBase : WorkflowActionProviderBaseCore
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WorkflowActionProviderBase class.
		/// </summary>
		protected WorkflowActionProviderBase() : base()
		{
		}

		#endregion Constructors
	}
	
	
	///<summary>
	/// This class is the base class for any WorkflowAction implementation
	/// </summary>
#if NETFRAMEWORK_3_5
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
#endif
	public abstract class WorkflowActionProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowAction, MeltaRex.NetTiers.Entities.WorkflowActionKey>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WorkflowActionProviderBaseCore class.
		/// </summary>
		protected WorkflowActionProviderBaseCore() : base()
		{
		}

		#endregion Constructors

		#region Get Methods

		#region Delete Methods

		/// <summary>
		/// Delete an existing <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> object from the database using its primary key fields.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_actionId"></param>
		/// <remarks>Delete the record in the database and also its children</remarks>
		/// <returns>Returns true if operation suceeded</returns>
		public abstract bool Delete(TransactionManager transactionManager, short _actionId);

		/// <summary>
		/// Delete the record in the database and also its children
		/// </summary>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionKey key)
		{
			return Delete(transactionManager, key.ActionId);
		}
		
		/// <summary>
		/// Delete the record in the database and also its children
		/// </summary>
		/// <param name="_actionId"></param>
		/// <returns>Returns true if operation suceeded</returns>
		public bool Delete(short _actionId)
		{
			return Delete(null, _actionId);
		}
		
		#endregion

		#region Find By Index

		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_Workflow index.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByWorkflowId(short _workflowId)
		{
			int count = -1;
			return GetByWorkflowId(_workflowId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_Workflow index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_workflowId"></param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByWorkflowId(TransactionManager transactionManager, short _workflowId)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_Workflow index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByWorkflowId(TransactionManager transactionManager, short _workflowId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowId(transactionManager, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_Workflow index.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByWorkflowId(short _workflowId, int start, int pageLength)
		{
			int count = -1;
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}

				
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_Workflow index.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByWorkflowId(short _workflowId, int start, int pageLength, out int count)
		{
			return GetByWorkflowId(null, _workflowId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_Workflow index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection object</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByWorkflowId(TransactionManager transactionManager, short _workflowId, int start, int pageLength, out int count);
				
				
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_WorkflowActionEnum index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByActionEnumId(short _actionEnumId)
		{
			int count = -1;
			return GetByActionEnumId(_actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_WorkflowActionEnum index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_actionEnumId"></param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByActionEnumId(TransactionManager transactionManager, short _actionEnumId)
		{
			int count = -1;
			return GetByActionEnumId(transactionManager, _actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_WorkflowActionEnum index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByActionEnumId(TransactionManager transactionManager, short _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumId(transactionManager, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_WorkflowActionEnum index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByActionEnumId(short _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumId(null, _actionEnumId, start, pageLength, out count);
		}

				
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_WorkflowActionEnum index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection object</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByActionEnumId(short _actionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionEnumId(null, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_WorkflowAction_WorkflowActionEnum index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection object</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> GetByActionEnumId(TransactionManager transactionManager, short _actionEnumId, int start, int pageLength, out int count);
				


		#endregion Find By Index
	
		#region Get By Index Methods
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowAction Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionKey key, int start, int pageLength)
		{
			return GetByActionId(transactionManager, key.ActionId, start, pageLength);
		}
		
				
		/// <summary>
		/// Gets rows from the datasource based on the PK_WorkflowAction index.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> class</returns>
		public MeltaRex.NetTiers.Entities.WorkflowAction GetByActionId(short _actionId)
		{
			int count = -1;
			return GetByActionId(null,_actionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_WorkflowAction index.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> class</returns>
		public MeltaRex.NetTiers.Entities.WorkflowAction GetByActionId(short _actionId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionId(null,_actionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_WorkflowAction index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_actionId"></param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> class</returns>
		public MeltaRex.NetTiers.Entities.WorkflowAction GetByActionId(TransactionManager transactionManager, short _actionId)
		{
			int count = -1;
			return GetByActionId(transactionManager, _actionId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_WorkflowAction index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> class</returns>
		public MeltaRex.NetTiers.Entities.WorkflowAction GetByActionId(TransactionManager transactionManager, short _actionId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionId(transactionManager, _actionId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_WorkflowAction index.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>WorkflowAction</c> class</returns>
		public MeltaRex.NetTiers.Entities.WorkflowAction GetByActionId(short _actionId, int start, int pageLength, out int count)
		{
			return GetByActionId(null, _actionId, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets rows from the datasource based on the PK_WorkflowAction index.
		/// </summary>
		/// <param name="transactionManager">object.</param>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>WorkflowAction</c> class</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowAction GetByActionId(TransactionManager transactionManager, short _actionId, int start, int pageLength, out int count);
		

		#endregion Get By Index Methods
		
		#endregion Get Methods
		#region Helper Functions
		
		/// <summary>
		/// Fill a TList&lt;WorkflowAction&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">The Sql data reader.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> objects</returns>
		public static MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowAction> rows, int start, int pageLength)
		{
			NetTiersProvider currentNetTiersProvider = DataRepository.Provider;
			bool useEntityFactory = currentNetTiersProvider.UseEntityFactory;
			bool enableEntityTracking = currentNetTiersProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentNetTiersProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentNetTiersProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;
				
				MeltaRex.NetTiers.Entities.WorkflowAction c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("WorkflowAction")
					.Append("|").Append((System.Int16)reader[((int)WorkflowActionColumn.ActionId - 1)]).ToString();
					c = EntityManager.LocateOrCreate<WorkflowAction>(
					key.ToString(), // EntityTrackingKey
					"WorkflowAction",	//Creational Type
					entityCreationFactoryType, // Entity Creational Factory Type
					enableEntityTracking); // Track this Entity for Changes ?
				}
				else
					c = new MeltaRex.NetTiers.Entities.WorkflowAction();
				
				
				if (!enableEntityTracking || (enableEntityTracking && c.EntityState == EntityState.Added) || 
				    (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				    (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					c.ActionId = (System.Int16)reader[((int)WorkflowActionColumn.ActionId - 1)];
					c.WorkflowId = (System.Int16)reader[((int)WorkflowActionColumn.WorkflowId - 1)];
					c.ActionEnumId = (System.Int16)reader[((int)WorkflowActionColumn.ActionEnumId - 1)];
					c.ParentActionId = (reader.IsDBNull(((int)WorkflowActionColumn.ParentActionId - 1)))?null:(System.Int16?)reader[((int)WorkflowActionColumn.ParentActionId - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			} // while
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to use to load data.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.WorkflowAction entity)
		{
			if (!reader.Read())
				return;
			
			entity.ActionId = (System.Int16)reader[((int)WorkflowActionColumn.ActionId - 1)];
			entity.WorkflowId = (System.Int16)reader[((int)WorkflowActionColumn.WorkflowId - 1)];
			entity.ActionEnumId = (System.Int16)reader[((int)WorkflowActionColumn.ActionEnumId - 1)];
			entity.ParentActionId = (reader.IsDBNull(((int)WorkflowActionColumn.ParentActionId - 1)))?null:(System.Int16?)reader[((int)WorkflowActionColumn.ParentActionId - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to use to load data.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.WorkflowAction entity)
		{
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.ActionId = (System.Int16)row["ActionId"];
			entity.WorkflowId = (System.Int16)row["WorkflowId"];
			entity.ActionEnumId = (System.Int16)row["ActionEnumId"];
			entity.ParentActionId = Convert.IsDBNull(row["ParentActionId"]) ? null : (System.Int16?)row["ParentActionId"];
			entity.AcceptChanges();
		}

		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in the EntitySource using the <see cref="DeepLoadType"/>
		/// enumeration. 
		/// 
		/// Causion should be taken when using the DeepLoad(..) methods as may have a performance impact depending
		/// on the number of property collections you are loading and how deep the Load ie. Inluding elements \..\..\... by using the INCLUDE_LITERAL.
		/// The performance impact rises exponentialy based on a Factor of (n*n)-n-1
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. May not be Null.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> object to load.
		/// This parameter cannot be Null.</param>
		/// <param name="deep">
		/// 	<see langword="true"/> to deep load the <see cref="IEntity"/> object;
		/// <see langword="false"/> to shallow load the <see cref="IEntity"/> object.
		/// </param>
		/// <param name="deepLoadType">
		/// 	<see cref="DeepLoadType"/> Enumeration to Include/Exclude object graph.
		/// </param>
		/// <param name="childTypes">
		/// 	<see cref="IEntity"/> Array of Types that are child types of the entity type
		/// of <see cref="IEntity"/> that will be load.
		/// </param>
		/// <param name="innerList">
		/// 	<see cref="DeepSession"/> instance to use to pass in an existing list of entities loaded.
		/// When walking the object graph the <see cref="DeepSession"/> is used to avoid 'cyclic garph' loops.
		/// It is used to skip an entity if that entity has already been checked to be deep loaded.
		/// </param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowAction entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region Workflow
			// RelationshipType.OneToMany
			if (CanDeepLoad(entity, "Workflow|WorkflowIdSource", deepLoadType, innerList) 
				&& entity.WorkflowIdSource == null)
			{
				object[] pkItems = new object[1];		
				pkItems[0] = entity.WorkflowId;
				Workflow tmpEntity = EntityManager.LocateEntity<Workflow>(EntityLocator.ConstructKeyFromPkItems(typeof(Workflow), pkItems), DataRepository.Provider.EnableEntityTracking);			
				if (tmpEntity != null)
					entity.WorkflowIdSource = tmpEntity;
				else
					entity.WorkflowIdSource = DataRepository.WorkflowProvider.GetByWorkflowId(transactionManager, entity.WorkflowId);
		
				if (deep && entity.WorkflowIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.WorkflowProvider.DeepLoad(transactionManager, entity.WorkflowIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 

			#region WorkflowActionEnumIdSource	
			// RelationshipType.OneToMany
			if (CanDeepLoad(entity, "WorkflowActionEnum|ActionEnumIdSource", deepLoadType, innerList) 
				&& entity.ActionEnumIdSource == null)
			{
				object[] pkItems = new object[1];		
				pkItems[0] = entity.ActionEnumId;
				WorkflowActionEnum tmpEntity = EntityManager.LocateEntity<WorkflowActionEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowActionEnum), pkItems), DataRepository.Provider.EnableEntityTracking);			
				if (tmpEntity != null)
					entity.ActionEnumIdSource = tmpEntity;
				else
					entity.ActionEnumIdSource = DataRepository.WorkflowActionEnumProvider.GetByActionEnumId(transactionManager, entity.ActionEnumId);
		
				if (deep && entity.ActionEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionEnumProvider.DeepLoad(transactionManager, entity.ActionEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			Dictionary<string, KeyValuePair<Delegate, object>> asyncResults = new Dictionary<string, KeyValuePair<Delegate, object>>();	
			if (CanDeepLoad(entity, "List<WorkflowActionOption>|WorkflowActionOptionCollection", deepLoadType, innerList)) 
			{
				entity.WorkflowActionOptionCollection = DataRepository.WorkflowActionOptionProvider.GetByActionId(transactionManager, entity.ActionId);

				if (deep && entity.WorkflowActionOptionCollection.Count > 0)
				{
					asyncResults.Add("WorkflowActionOptionCollection", new KeyValuePair<Delegate, object>(new DeepLoadHandle<WorkflowActionOption>(DataRepository.WorkflowActionOptionProvider.DeepLoad),	new object[] { transactionManager, entity.WorkflowActionOptionCollection, deep, deepLoadType, childTypes, innerList }));	
				}
			}
			
			if (CanDeepLoad(entity, "WorkflowActionOrdering|WorkflowActionOrdering", deepLoadType, innerList)) 
			{
				entity.WorkflowActionOrdering = DataRepository.WorkflowActionOrderingProvider.GetByWorkflowActionId(transactionManager, entity.ActionId);

				if (deep && entity.WorkflowActionOrdering != null)
				{
					asyncResults.Add("WorkflowActionOrdering", new KeyValuePair<Delegate, object>(new DeepLoadSingleHandle<WorkflowActionOrdering>(DataRepository.WorkflowActionOrderingProvider.DeepLoad),	new object[] { transactionManager, entity.WorkflowActionOrdering, deep, deepLoadType, childTypes, innerList }));	
				}
			}
			
			foreach(KeyValuePair<Delegate, object> va in asyncResults.Values)
				va.Key.DynamicInvoke((object[])va.Value);

			asyncResults = null;
		}
		#endregion
		
		
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collections in the EntitySource using the <see cref="DeepSaveType"/>
		/// enumeration. 
		/// 
		/// Causion should be taken when using the DeepSave(..) methods as may have a performance impact depending
		/// on the number of property collections you are loading and how deep the Save ie. Inluding elements \..\..\... by using the INCLUDE_LITERAL.
		/// The performance impact rises exponentialy based on a Factor of (n*n)-n-1
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. May not be Null.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> instance.
		/// This parameter cannot be Null.</param>
		/// <param name="deepSaveType">
		/// 	<see cref="DeepSaveType"/> Enumeration to Include/Exclude object graph.
		/// </param>
		/// <param name="childTypes">
		/// 	<see cref="IEntity"/> Array of Types that are child types of the entity type
		/// of <see cref="IEntity"/> that will be loaded.
		/// </param>
		/// <param name="innerList">
		/// 	<see cref="DeepSession"/> instance to use to pass in an existing list of entities loaded.
		/// When walking the object graph the <see cref="DeepSession"/> is used to avoid 'cyclic garph' loops.
		/// It is used to skip an entity if that entity has already been checked to be deep loaded.
		/// </param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowAction entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{	
			if (entity == null)
				return false;

			#region WorkflowIdSource
			if (CanDeepSave(entity, "Workflow|WorkflowIdSource", deepSaveType, innerList) 
				&& entity.WorkflowIdSource != null)
			{
				DataRepository.WorkflowProvider.Save(transactionManager, entity.WorkflowIdSource);
				entity.WorkflowId = entity.WorkflowIdSource.WorkflowId;
			}
			#endregion 
			
			#region ActionEnumIdSource
			if (CanDeepSave(entity, "WorkflowActionEnum|ActionEnumIdSource", deepSaveType, innerList) 
				&& entity.ActionEnumIdSource != null)
			{
				DataRepository.WorkflowActionEnumProvider.Save(transactionManager, entity.ActionEnumIdSource);
				entity.ActionEnumId = entity.ActionEnumIdSource.ActionEnumId;
			}
			#endregion 
			
			// Save the entity itself, since we might have made some changes.
			if(!entity.IsDeleted)
				this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> asyncResults = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region ActionOrderingCollection	
            if (CanDeepSave(entity.WorkflowActionOrdering, "WorkflowActionOrdering|WorkflowActionOrdering", deepSaveType, innerList))
			{
				if (entity.WorkflowActionOrdering != null)
				{
					entity.WorkflowActionOrdering.WorkflowActionId = entity.ActionId;
					asyncResults.Add("WorkflowActionOrdering", new KeyValuePair<Delegate, object>(new DeepSaveSingleHandle<WorkflowActionOrdering>(DataRepository.WorkflowActionOrderingProvider.DeepSave), new object[] { transactionManager, entity.WorkflowActionOrdering, deepSaveType, childTypes, innerList }));
				}
			}
			#endregion 
			
			#region WorkflowActionOptionCollection
			if (CanDeepSave(entity.WorkflowActionOptionCollection, "List<WorkflowActionOption>|WorkflowActionOptionCollection", deepSaveType, innerList)) 
			{
				foreach (WorkflowActionOption item in entity.WorkflowActionOptionCollection)
				{
					if(item.ActionIdSource != null)
					{
						item.ActionId = item.ActionIdSource.ActionId;
					}
					else
					{
						item.ActionId = entity.ActionId;
					}
				}

				if (entity.WorkflowActionOptionCollection.Count > 0 || entity.WorkflowActionOptionCollection.DeletedItems.Count > 0)
				{
					asyncResults.Add("WorkflowActionOptionCollection", new KeyValuePair<Delegate, object>(new DeepSaveHandle<WorkflowActionOption>(DataRepository.WorkflowActionOptionProvider.DeepSave), new object[] { transactionManager, entity.WorkflowActionOptionCollection, deepSaveType, childTypes, innerList }));
				}
			}
			#endregion 
			
			foreach(KeyValuePair<Delegate, object> va in asyncResults.Values)
				va.Key.DynamicInvoke((object[])va.Value);
				
			// Save the entity itself, since we might have made some changes.
			if(entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			asyncResults = null;
			
			return true;
		}
		#endregion
	
		#endregion
	} // end class
	
	#region WorkflowActionFilterBuilder

	/// <summary>
	/// Class that allows you to create queries with filters in an easy way.
	/// <example>
	/// Here is an example that shows how you can write powerfull queries with the <c>WorkflowActionFilterBuilder</c> class.
	/// <code>
	/// WorkflowActionFilterBuilder builder = new WorkflowActionFilterBuilder();
	/// 
	/// builder.Append(WorkflowActionColumn.WorkflowId, "1");
	/// builder.Append(WorkflowActionColumn.ActionEnumId, "2");
	/// 
	/// TList&lt;WorkflowAction&gt; list = DataRepository.WorkflowActionProvider.Find(builder.ToString());
	/// </code>
	/// </example>
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionFilterBuilder : SqlFilterBuilder<WorkflowActionColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionFilterBuilder"/> class.
		/// </summary>
		public WorkflowActionFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">case insensitive queries.</param>
		public WorkflowActionFilterBuilder(bool ignoreCase) : base(ignoreCase){ }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionFilterBuilder"/> class.
		/// </summary>		
		/// <param name="ignoreCase">case insensitive queries.</param>
		/// <param name="useAnd">Use AND True if queries are combined with AND operator, False to use OR operators.</param>
		public WorkflowActionFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }

		#endregion Constructors
	}
	
	#endregion WorkflowActionFilterBuilder
	
	#region WorkflowActionParameterBuilder
	
	/// <summary>
	/// Class that allows you to create queries with filters in an easy way.
	/// <example>
	/// Here is an example that shows how you can write powerfull queries with the <c>WorkflowActionParameterBuilder</c> class.
	/// <code>
	/// WorkflowActionParameterBuilder builder = new WorkflowActionParameterBuilder();
	/// 
	/// builder.Append(WorkflowActionColumn.WorkflowId, "1");
	/// builder.Append(WorkflowActionColumn.ActionEnumId, "2");
	/// 
	/// TList&lt;WorkflowAction&gt; list = DataRepository.WorkflowActionProvider.Find(builder.ToString());
	/// </code>
	/// </example>
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionParameterBuilder"/> class.
		/// </summary>
		public WorkflowActionParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">case insensitive queries.</param>
		public WorkflowActionParameterBuilder(bool ignoreCase) : base(ignoreCase){ }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionParameterBuilder"/> class.
		/// </summary>		
		/// <param name="ignoreCase">case insensitive queries.</param>
		/// <param name="useAnd">Use AND True if queries are combined with AND operator, False to use OR operators.</param>
		public WorkflowActionParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }

		#endregion Constructors
	}
	
	#endregion WorkflowActionParameterBuilder
	
	#region WorkflowActionSortBuilder
	
	/// <summary>
	/// Class that allows you to create sorting statements in an easy way.
	/// <example>
	/// Here is an example that shows how you can write powerfull sortings with the <c>WorkflowActionSortBuilder</c> class.
	/// <code>
	/// WorkflowActionSortBuilder sortBuilder = new WorkflowActionSortBuilder();
	/// 
	/// sortBuilder.AppendAscending(WorkflowActionColumn.WorkflowId);
	/// sortBuilder.AppendDescending(WorkflowActionColumn.ActionId);
	/// 
	/// TList&lt;WorkflowAction&gt; list = DataRepository.WorkflowActionProvider.Find(Query.All(), sortBuilder.ToString());
	/// </code>
	/// </example>
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionSortBuilder : SqlSortBuilder<WorkflowActionColumn>
	{		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionSortBuilder"/> class.
		/// </summary>
		public WorkflowActionSortBuilder() : base() {}

		#endregion Constructors
	}
	
	#endregion WorkflowActionSortBuilder
	
} // end namespace
