using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	///	This class is the base class for any <see cref="WorkflowActionEnumProviderBase"/> implementation.
	///	It exposes predefined Get, Insert, Update, Delete and Find methods that can be overriden
	/// by subclasses if required.
	/// </summary>
	public abstract class WorkflowActionEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowActionEnum, MeltaRex.NetTiers.Entities.WorkflowActionEnumKey>
	{		
		#region Abstract methods gettin entities by foreign keys
		public abstract TList<WorkflowActionEnum> GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, System.Int16 _actionOptionEnumId, int start, int pageLength, out int count);
		
		public abstract TList<WorkflowActionEnum> GetByTriggerEnumIdFromWorkflowTriggerXaction(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count);
		
		#endregion

		#region GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum
		/// <summary>
		/// 	Gets the actions linked to an action option through the WorkflowActionEnumXactionOptionEnum table.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(System.Int16 _actionOptionEnumId)
		{
			int count = -1;
			// A null transaction manager runs the query outside any transaction, and int.MaxValue
			// with start 0 returns every matching row; the total count is discarded.
			return GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(null, _actionOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a page of the actions linked to an action option through the WorkflowActionEnumXactionOptionEnum table.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(System.Int16 _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(null, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets the actions linked to an action option through the WorkflowActionEnumXactionOptionEnum table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, System.Int16 _actionOptionEnumId)
		{
			int count = -1;
			return GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(transactionManager, _actionOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a page of the actions linked to an action option through the WorkflowActionEnumXactionOptionEnum table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, System.Int16 _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(transactionManager, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a page of the actions linked to an action option through the WorkflowActionEnumXactionOptionEnum table.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(System.Int16 _actionOptionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(null, _actionOptionEnumId, start, pageLength, out count);
		}
		#endregion

		#region GetByTriggerEnumIdFromWorkflowTriggerXaction
		/// <summary>
		/// 	Gets the actions linked to a trigger through the WorkflowTriggerXaction table.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByTriggerEnumIdFromWorkflowTriggerXaction(System.Int16 _triggerEnumId)
		{
			int count = -1;
			// A null transaction manager runs outside any transaction; start 0 and int.MaxValue
			// fetch every matching row and the count is dropped.
			return GetByTriggerEnumIdFromWorkflowTriggerXaction(null, _triggerEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a page of the actions linked to a trigger through the WorkflowTriggerXaction table.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByTriggerEnumIdFromWorkflowTriggerXaction(System.Int16 _triggerEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumIdFromWorkflowTriggerXaction(null, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets the actions linked to a trigger through the WorkflowTriggerXaction table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_triggerEnumId"></param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByTriggerEnumIdFromWorkflowTriggerXaction(TransactionManager transactionManager, System.Int16 _triggerEnumId)
		{
			int count = -1;
			return GetByTriggerEnumIdFromWorkflowTriggerXaction(transactionManager, _triggerEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a page of the actions linked to a trigger through the WorkflowTriggerXaction table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByTriggerEnumIdFromWorkflowTriggerXaction(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumIdFromWorkflowTriggerXaction(transactionManager, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a page of the actions linked to a trigger through the WorkflowTriggerXaction table.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByTriggerEnumIdFromWorkflowTriggerXaction(System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			return GetByTriggerEnumIdFromWorkflowTriggerXaction(null, _triggerEnumId, start, pageLength, out count);
		}
		#endregion

        #region Delete
        
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnumKey key)
		{
			// Only ActionEnumId is read from the key.
			return Delete(transactionManager, key.ActionEnumId);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Delete a record from the 'dbo.WorkflowActionEnum' table without a transaction context.
		/// </remarks>
		/// <param name="_actionEnumId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException"/>
		public bool Delete(System.Int16 _actionEnumId)
		{
			return Delete(null, _actionEnumId);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object which
		/// represents the transaction context in which the current <see cref="DataRepository.Provider"/> instance is executed.
		/// This parameter can represent a transaction context but can also be a null reference if no transaction context exists.
		/// </param>
		/// <param name="_actionEnumId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _actionEnumId);
		
		#endregion
		
		#region GetByActionTypeEnumId

		#region Overloaded Methods
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionTypeEnumId column.
		/// </summary>
		/// <param name="_actionTypeEnumId"></param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionTypeEnumId(System.Int16 _actionTypeEnumId)
		{
			int count = -1;
			// Start 0 and int.MaxValue return every row for the type; the count is discarded.
			return GetByActionTypeEnumId(_actionTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionTypeEnumId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionTypeEnumId"></param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId)
		{
			int count = -1;
			return GetByActionTypeEnumId(transactionManager, _actionTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionTypeEnumId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionTypeEnumId(transactionManager, _actionTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the ActionTypeEnumId column.
		/// </summary>
		/// <param name="_actionTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionTypeEnumId(System.Int16 _actionTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionTypeEnumId(null, _actionTypeEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the ActionTypeEnumId column.
		/// </summary>
		/// <param name="_actionTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public TList<WorkflowActionEnum> GetByActionTypeEnumId(System.Int16 _actionTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByActionTypeEnumId(null, _actionTypeEnumId, start, pageLength, out count);
		}

		#endregion
				
		/// <summary>
		/// Gets rows from the datasource based on the ActionTypeEnumId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of WorkflowActionEnum objects.</returns>
		public abstract TList<WorkflowActionEnum> GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId, int start, int pageLength, out int count);

		#endregion

		#region GetById
		
		/// <summary>
		///	Get an entity from it's storage using the primary key values
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override WorkflowActionEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnumKey key, int start, int pageLength)
		{
			// Paging values pass through, although a primary key lookup yields at most one object.
			return GetByActionEnumId(transactionManager, key.ActionEnumId, start, pageLength);
		}
		
		#region Overloaded Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_WorkflowActionEnum index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByActionEnumId(System.Int16 _actionEnumId)
		{
			int count = -1;
			// A null transaction manager with start 0 and int.MaxValue takes the first match; the
			// count is discarded.
			return GetByActionEnumId(null,_actionEnumId, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the primary key PK_WorkflowActionEnum index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByActionEnumId(System.Int16 _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumId(null, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_WorkflowActionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionEnumId"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId)
		{
			int count = -1;
			return GetByActionEnumId(transactionManager, _actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_WorkflowActionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumId(transactionManager, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the primary key PK_WorkflowActionEnum index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByActionEnumId(System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionEnumId(null, _actionEnumId, start, pageLength, out count);
		}
						
		

		#endregion
				
		/// <summary>
		///	Gets rows from the datasource based on the primary key PK_WorkflowActionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract WorkflowActionEnum GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength, out int count);

		#endregion
		#region GetByName

		#region Overloaded Methods
		/// <summary>
		/// 	Gets rows from the datasource based on the Name column.
		/// </summary>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByName(System.String _name)
		{
			int count = -1;
			// A null transaction manager with start 0 and int.MaxValue; only one object is
			// returned and the count is discarded.
			return GetByName(null,_name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Name column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Name column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the Name column.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByName(System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(null, _name, start, pageLength, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the Name column.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public WorkflowActionEnum GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}

		#endregion
				
		/// <summary>
		/// Gets rows from the datasource based on the Name column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract WorkflowActionEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);

		#endregion
			
		#region Helper Functions
		/// <summary>
		/// 	Fill a TList&lt;WorkflowActionEnum&gt; With the results of a DataReader. Use <see cref="DataReaderMapper.FillCollection(IDataReader, TList{WorkflowActionEnum}, int, int)"/> if possible.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object that is connected to the database with the proper SqlCommand exeucted.</param>
		/// <param name="rows">A <see cref="TList&lt;WorkflowActionEnum&gt;"/> object.</param>
		/// <param name="start">Number of rows to skip before mapping begins.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// After fill all the records, don't forget close the reader by using reader.Close() method, because this method doesn't close it.
		/// </remarks>
		/// <returns>Returns the filled collection.</returns>
		public static TList<WorkflowActionEnum> Fill(IDataReader reader, TList<WorkflowActionEnum> rows, int start, int pageLength)
		{
            #region DataProviderBaseCore.Fill
            NetTiersProvider currentProvider = DataRepository.Provider;
			
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
            #endregion DataProviderBaseCore.Fill
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// With pageLength of int.MaxValue, as the short overloads pass, this reads until the
			// reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
                
                #region DataProviderBaseCore.Fill - EntityTracking
                string entityKey = null;
                WorkflowActionEnum c = null;
                if (useEntityFactory)
                {
					// The tracking key is the type name, a bar and the primary key, so id 7 gives
					// "WorkflowActionEnum|7"; the key must stay in step with the one other code
					// builds for this type or lookups will miss.
					StringBuilder sb = new StringBuilder();
					sb.Append("WorkflowActionEnum")
								.Append("|").Append((System.Int16)reader[0]);
					entityKey = sb.ToString();
						
					// With tracking on, rows that share an ActionEnumId resolve to the same object
					// instance, so a page can hold the same object more than once and a later fill
					// can overwrite an object already held elsewhere.
					c = EntityManager.LocateOrCreate<WorkflowActionEnum>(
						entityKey, 
						"WorkflowActionEnum",
						entityCreationFactoryType,
						enableEntityTracking);						
                }
				else
				{
					c = new MeltaRex.NetTiers.Entities.WorkflowActionEnum();
				}
                #endregion DataProviderBaseCore.Fill - EntityTracking
				
                // A row is mapped only when the object is new, when tracking is off, or when the
                // load policy allows overwriting it: PreserveChanges refreshes only unchanged
                // tracked objects, DiscardChanges overwrites only tracked objects that carry local
                // edits. In every other case the tracked object is added to the result as it
                // stands, with its pending edits kept.
                if (!enableEntityTracking || c.EntityState == EntityState.Added || (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
                {
                    #region DataProviderBaseCore.Fill - Set Properties
                    // Events are suppressed while columns are copied so that loading does not
                    // raise change notifications, and AcceptChanges afterwards marks the object
                    // Unchanged so loaded values do not count as edits.
                    c.SuppressEntityEvents = true;
					// Mapping relies on column order: 0 ActionEnumId, 1 Name (nullable), 2
					// ActionTypeEnumId, 3 Hidden; only Name tolerates DBNull.
					c.ActionEnumId = (System.Int16)reader[0];
					// Setting the original key equal to the loaded key lets a later update locate
					// the row even if ActionEnumId is changed in memory.
					c.OriginalActionEnumId = c.ActionEnumId;
					c.Name = (reader.IsDBNull(1))?null:(System.String)reader[1];
					c.ActionTypeEnumId = (System.Int16)reader[2];
					c.Hidden = (System.Boolean)reader[3];
					c.EntityTrackingKey = entityKey;
					c.AcceptChanges();                
					c.SuppressEntityEvents = false;
                    #endregion


                }
				// The object is added whether or not its columns were overwritten above.
				rows.Add(c);
            }
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnum"/> object using the values of the first datarow found into the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> instance containing a valid Balance sheet</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnum"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.WorkflowActionEnum entity)
		{
			// Only the first row of the first table is read; an empty set throws rather than
			// leaving the object untouched.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ActionEnumId = (System.Int16)dataRow["ActionEnumId"];
			entity.OriginalActionEnumId = (System.Int16)dataRow["ActionEnumId"];
			entity.Name = Convert.IsDBNull(dataRow["Name"]) ? null : (System.String)dataRow["Name"];
			entity.ActionTypeEnumId = (System.Int16)dataRow["ActionTypeEnumId"];
			entity.Hidden = (System.Boolean)dataRow["Hidden"];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnum"/> object using the values of the first datarow found into the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> just opened on a valid Balance sheet</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnum"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.WorkflowActionEnum entity)
		{
			// An empty reader leaves the object unchanged instead of throwing, unlike the DataSet
			// overload.
			if (!reader.Read())
				return;
			
			entity.ActionEnumId = (System.Int16)reader[0];
			// Reads the same column by name while the other fields go by position, so the result
			// set must both name ActionEnumId and place it first.
			entity.OriginalActionEnumId = (System.Int16)reader["ActionEnumId"];
			entity.Name = (reader.IsDBNull(1))?null:(System.String)reader[1];
			entity.ActionTypeEnumId = (System.Int16)reader[2];
			entity.Hidden = (System.Boolean)reader[3];
			entity.AcceptChanges();
		}
		#endregion
		#region DeepLoad Methods
		/// <summary> 
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on <see cref="DeepLoadType"/>.<br/>
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Properties based on the <see cref="DeepLoadType"/> requested.
		/// For example: The Northwind <c>Employees </c>table has a pointer (<c>ReportsTo</c>) to 
		/// the <c>Employees</c> table itself (Self Reference). Let's say you want to 
		/// load an Employee record, <c>DeepLoad</c> method will let you load all the 
		/// <c>Employees</c> that the parent <c>Employees</c> reports to and continue to 
		/// recusively load the Employees (theres a limit of N levels deep you can go). 
		/// The number of levels deep is based on the <see cref="DeepLoadType"/> used.<br/><br/>
		/// Deep Loading with SQL Server is done in one of two ways:<br/>
		/// <list type="number">
		///		<item>
		///			<description>
		///		Deep loads are performed SQL-server side if all tables are in the same database
		///		(aka same catalog), using INNER JOINS to return all the data in one going.
		///	</description>
		///		</item>
		///		<item>
		///			<description>
		///		If tables are spread accross multiple databases, the deep load 
		///		use multiple selects to retrieve all the data (still in one pass) and 
		///		create the hierarchy of objects on the client.
		///	</description> 
		///		</item>
		/// </list>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="entity">Entity to load.</param>
		/// <param name="deep">If true, deep load the child properties.</param>
		/// <param name="deepLoadType">Type of DeepLoad to use.</param>
		/// <param name="childTypes">Type of child property objects that we should deep load. Used with <see cref="DeepLoadType.IncludeChildren"/>.</param>
		/// <param name="innerList">A Hashtable of child property collections already fetched to no risk to fall in an infinite recursion. Not normally of concern to the caller.  Used internally.</param>
		/// <returns>The hierarchy of the Entity property collections only N Levels Deep based on <see cref="DeepLoadType"/>.</returns>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnum entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes,DeepSession innerList)
		{		
			// A null object is ignored rather than treated as an error.
			if (entity == null)
				return;
			
           	#region ActionTypeEnumIdSource
			// The type is loaded only if not already attached, first from the tracking cache and
			// only then from the database, which avoids a second query for an object already in
			// memory.
			if (CanDeepLoad(entity, "WorkflowActionTypeEnum|ActionTypeEnumIdSource", deepLoadType, innerList) 
				&& entity.ActionTypeEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ActionTypeEnumId;
				WorkflowActionTypeEnum tmpEntity = EntityManager.LocateEntity<WorkflowActionTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowActionTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.ActionTypeEnumIdSource = tmpEntity;
				else
					entity.ActionTypeEnumIdSource = DataRepository.WorkflowActionTypeEnumProvider.GetByActionTypeEnumId(transactionManager, entity.ActionTypeEnumId);
				
				if (deep && entity.ActionTypeEnumIdSource != null)
				{
					// Children of the type are skipped while it is deep loaded, limiting recursion
					// through this parent reference back into the collections.
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionTypeEnumProvider.DeepLoad(transactionManager, entity.ActionTypeEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			
			
			#region Collections

			// Get list of all DeepLoad delegates to be executed afterwards
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<WorkflowTriggerXaction>
			
			// Every collection is fetched first and its deep load is queued, so all collections of
			// this object are attached before any nested load runs.
			if(CanDeepLoad(entity, "List<WorkflowTriggerXaction>|WorkflowTriggerXactionCollection", deepLoadType, innerList)) 
			{
				entity.WorkflowTriggerXactionCollection = DataRepository.WorkflowTriggerXactionProvider.GetByActionEnumId(transactionManager, entity.ActionEnumId);
				
				// The direct child collections are tested by Count, so an empty collection is
				// never deep loaded; the many-to-many lists below are tested only for null and may
				// queue a call on an empty list.
				if (deep && entity.WorkflowTriggerXactionCollection.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerXactionCollection",  new KeyValuePair<Delegate, object>((DeepLoadHandle<WorkflowTriggerXaction>) DataRepository.WorkflowTriggerXactionProvider.DeepLoad,
						new object[] { transactionManager, entity.WorkflowTriggerXactionCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}		
			#endregion 

			#region List<WorkflowActionOptionEnum>
			
			if(CanDeepLoad(entity, "List<WorkflowActionOptionEnum>|ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum", deepLoadType, innerList)) 
			{
				entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = DataRepository.WorkflowActionOptionEnumProvider.GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(transactionManager, entity.ActionEnumId);
				
				if (deep && entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum != null)
				{
					deepHandles.Add("ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum",  new KeyValuePair<Delegate, object>((DeepLoadHandle<WorkflowActionOptionEnum>) DataRepository.WorkflowActionOptionEnumProvider.DeepLoad,
						new object[] { transactionManager, entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, deep, deepLoadType, childTypes, innerList }
					));
				}
			}		
			#endregion 

			#region List<WorkflowTriggerEnum>
			
			if(CanDeepLoad(entity, "List<WorkflowTriggerEnum>|TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction", deepLoadType, innerList)) 
			{
				entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction = DataRepository.WorkflowTriggerEnumProvider.GetByActionEnumIdFromWorkflowTriggerXaction(transactionManager, entity.ActionEnumId);
				
				if (deep && entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction != null)
				{
					deepHandles.Add("TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction",  new KeyValuePair<Delegate, object>((DeepLoadHandle<WorkflowTriggerEnum>) DataRepository.WorkflowTriggerEnumProvider.DeepLoad,
						new object[] { transactionManager, entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction, deep, deepLoadType, childTypes, innerList }
					));
				}
			}		
			#endregion 

			#region List<WorkflowAction>
			
			if(CanDeepLoad(entity, "List<WorkflowAction>|WorkflowActionCollection", deepLoadType, innerList)) 
			{
				entity.WorkflowActionCollection = DataRepository.WorkflowActionProvider.GetByActionEnumId(transactionManager, entity.ActionEnumId);
				
				if (deep && entity.WorkflowActionCollection.Count > 0)
				{
					deepHandles.Add("WorkflowActionCollection",  new KeyValuePair<Delegate, object>((DeepLoadHandle<WorkflowAction>) DataRepository.WorkflowActionProvider.DeepLoad,
						new object[] { transactionManager, entity.WorkflowActionCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}		
			#endregion 
			
			#region List<WorkflowActionEnumXactionOptionEnum>
			
			if(CanDeepLoad(entity, "List<WorkflowActionEnumXactionOptionEnum>|WorkflowActionEnumXactionOptionEnumCollection", deepLoadType, innerList)) 
			{
				entity.WorkflowActionEnumXactionOptionEnumCollection = DataRepository.WorkflowActionEnumXactionOptionEnumProvider.GetByActionEnumId(transactionManager, entity.ActionEnumId);

				if (deep && entity.WorkflowActionEnumXactionOptionEnumCollection.Count > 0)
				{
					deepHandles.Add("WorkflowActionEnumXactionOptionEnumCollection", new KeyValuePair<Delegate, object>((DeepLoadHandle<WorkflowActionEnumXactionOptionEnum>) DataRepository.WorkflowActionEnumXactionOptionEnumProvider.DeepLoad,
					new object[] { transactionManager, entity.WorkflowActionEnumXactionOptionEnumCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}

			#endregion

			#endregion
		
			#region Source DeepLoad
			// Execute all DeepLoad method 
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// The queued deep loads run in dictionary enumeration order, which is not a
				// documented order; no nested load should depend on another having run first.
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}
			#endregion
			
			deepHandles = null;
		}
		
		
		
		/// <summary> 
		/// Deep Save the entire object graph of the WorkflowActionEnum object with criteria based of a DeepSaveType<br/>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction in which the stored procedure is executed.</param>
		/// <param name="entity">WorkflowActionEnum instance</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance specifying the deep save options of child objects.</param>
		/// <param name="childTypes">Type of child property objects that we should deep load. Used with <see cref="DeepLoadType.IncludeChildren"/>.</param>
		/// <param name="innerList">A Hashtable of child property collections already saved to no risk to fall in an infinite recursion. Not normally of concern to the caller.  Used internally.</param>
		/// <returns>The modified WorkflowActionEnum Entity instance</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnum entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{			
			// A null object reports false and saves nothing.
			if (entity == null)
				return false;
			#region ActionTypeEnumIdSource
			// The referenced type is saved before this object so that its key, which may be newly
			// generated, is copied into ActionTypeEnumId before the row is written.
			if (CanDeepSave(entity, "WorkflowActionTypeEnum|ActionTypeEnumIdSource", deepSaveType, innerList) 
				&& entity.ActionTypeEnumIdSource != null)
			{
				DataRepository.WorkflowActionTypeEnumProvider.Save(transactionManager, entity.ActionTypeEnumIdSource);
				entity.ActionTypeEnumId = entity.ActionTypeEnumIdSource.ActionTypeEnumId;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not already saved
			if(!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Get list of all DeepSave delegates to be executed afterwards
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region Collections
			
			#region List<WorkflowActionOptionEnum>
			// Linked options and triggers are saved immediately, not queued, so their rows exist
			// before the link rows queued later are written.
			if (CanDeepSave(entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, "List<WorkflowActionOptionEnum>|ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum", deepSaveType, innerList)) 
			{
				// A collection is saved when it has items or pending deletions, so removing every
				// item still reaches the database.
				if (entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum.Count > 0 || entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum.DeletedItems.Count > 0)
				{
					DataRepository.WorkflowActionOptionEnumProvider.Save(transactionManager, entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum);
					
					deepHandles.Add("ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowActionOptionEnum >) DataRepository.WorkflowActionOptionEnumProvider.DeepSave,
						new object[] { transactionManager, entity.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, deepSaveType, childTypes, innerList }
						));
				}
			}
			#endregion 

			#region List<WorkflowTriggerEnum>
			if (CanDeepSave(entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction, "List<WorkflowTriggerEnum>|TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction", deepSaveType, innerList)) 
			{
				if (entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction.Count > 0 || entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction.DeletedItems.Count > 0)
				{
					DataRepository.WorkflowTriggerEnumProvider.Save(transactionManager, entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction);
					
					deepHandles.Add("TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerEnum >) DataRepository.WorkflowTriggerEnumProvider.DeepSave,
						new object[] { transactionManager, entity.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction, deepSaveType, childTypes, innerList }
						));
				}
			}
			#endregion 

			#region List<WorkflowTriggerXaction>
			if (CanDeepSave(entity.WorkflowTriggerXactionCollection, "List<WorkflowTriggerXaction>|WorkflowTriggerXactionCollection", deepSaveType, innerList)) 
			{
				// Link rows take their keys from attached objects, which by now have been saved
				// and carry their final ids.
				foreach(MeltaRex.NetTiers.Entities.WorkflowTriggerXaction item in entity.WorkflowTriggerXactionCollection)
				{
					if(item.ActionEnumIdSource != null)
					{
						item.ActionEnumId = item.ActionEnumIdSource.ActionEnumId;
					}
					
					if(item.TriggerEnumIdSource != null)
					{
						item.TriggerEnumId = item.TriggerEnumIdSource.TriggerEnumId;
					}
					
				}
				
				if (entity.WorkflowTriggerXactionCollection.Count > 0 || entity.WorkflowTriggerXactionCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerXactionCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerXaction >) DataRepository.WorkflowTriggerXactionProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowTriggerXactionCollection, deepSaveType, childTypes, innerList }
						));
				}
			}
			#endregion 

			#region List<WorkflowAction>
			if (CanDeepSave(entity.WorkflowActionCollection, "List<WorkflowAction>|WorkflowActionCollection", deepSaveType, innerList)) 
			{
				foreach(MeltaRex.NetTiers.Entities.WorkflowAction item in entity.WorkflowActionCollection)
				{
					if(item.ActionEnumIdSource != null)
					{
						item.ActionEnumId = item.ActionEnumIdSource.ActionEnumId;
					}
					else
					{
						// Actions without an attached parent are pointed at this object, so they
						// follow its key even when that key was just assigned by the save above.
						item.ActionEnumId = entity.ActionEnumId;
					}
					
				}
				
				if (entity.WorkflowActionCollection.Count > 0 || entity.WorkflowActionCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowActionCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowAction >) DataRepository.WorkflowActionProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowActionCollection, deepSaveType, childTypes, innerList }
						));
				}
			}
			#endregion 
			
			#region List<WorkflowActionEnumXactionOptionEnum>
			if (CanDeepSave(entity.WorkflowActionEnumXactionOptionEnumCollection, "List<WorkflowActionEnumXactionOptionEnum>|WorkflowActionEnumXactionOptionEnumCollection", deepSaveType, innerList)) 
			{
				foreach(MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum item in entity.WorkflowActionEnumXactionOptionEnumCollection)
				{
					if(item.ActionEnumIdSource != null)
					{
						item.ActionEnumId = item.ActionEnumIdSource.ActionEnumId;
					}
					
					if(item.ActionOptionEnumIdSource != null)
					{
						item.ActionOptionEnumId = item.ActionOptionEnumIdSource.ActionOptionEnumId;
					}
					
				}
				
				if (entity.WorkflowActionEnumXactionOptionEnumCollection.Count > 0 || entity.WorkflowActionEnumXactionOptionEnumCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("WorkflowActionEnumXactionOptionEnumCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowActionEnumXactionOptionEnum >) DataRepository.WorkflowActionEnumXactionOptionEnumProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowActionEnumXactionOptionEnumCollection, deepSaveType, childTypes, innerList }
						));
				}
			}
			#endregion 
			
			#endregion
			
			#region Source DeepSave
			// Execute all DeepSave method 
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Queued child saves run after the root is saved, so foreign keys to this object
				// resolve.
				pair.Key.DynamicInvoke(pair.Value as Object[]);
			}
			#endregion
			
			// The delete runs last so that child rows that still reference this object are removed
			// or updated first, keeping foreign keys intact.
			if(entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			deepHandles = null;
			// Returns true whenever the object is not null; failures surface only as exceptions
			// from the saves.
			return true;
		}		
		#endregion
	} // end class
 } // end namespace
