#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;


using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowTriggerEnumProviderBase"/> implementation.
	/// It exposes methods to manipulate the items in the [WorkflowTriggerEnum] table.
	/// </summary>
	/// <remarks>
	/// The AddWorkflowTriggerEnum and UpdateWorkflowTriggerEnum methods enable you to insert and update
	/// data in the <c>WorkflowTriggerEnum</c> table.
	///</remarks>
	/// <seealso cref="T:MeltaRex.NetTiers.Data.Bases.WorkflowTriggerEnumProviderBase"/>
	/// <seealso cref="T:MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/>
	/// <seealso cref="T:MeltaRex.NetTiers.Entities.WorkflowTriggerEnumKey"/>
	/// <seealso cref="T:MeltaRex.NetTiers.Data.NetTiersProvider"/>
	/// <seealso cref="T:MeltaRex.NetTiers.Data.DataRepository"/>
	#region BaseWorkflowTriggerEnumProviderBase Class
	
	public abstract class WorkflowTriggerEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumKey>
	{
		#region Get By Foreign Key Functions
		
		/// <summary>
		///		Gets a row from the DataSource by its "TriggerOptionEnumId" foreign key
		///		in the 'WorkflowTriggerEnumXtriggerOptionEnum' table.
		/// </summary>
		/// <param name="_triggerOptionEnumId">Key field to search on</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerOptionEnumId)
		{
			// The count value is discarded. The overload passes no transaction manager and fetches
			// every row from 0 onward.
			int count = -1;
			return GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(null, _triggerOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "TriggerOptionEnumId" foreign key
		///		in the 'WorkflowTriggerEnumXtriggerOptionEnum' table.
		/// </summary>
		/// <param name="_triggerOptionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(null, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "TriggerOptionEnumId" foreign key
		///		in the 'WorkflowTriggerEnumXtriggerOptionEnum' table.
		/// </summary>
		/// <param name="transactionManager">For transaction code</param>
		/// <param name="_triggerOptionEnumId">Key field to search on</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId)
		{
			int count = -1;
			return GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(transactionManager, _triggerOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "TriggerOptionEnumId" foreign key
		///		in the 'WorkflowTriggerEnumXtriggerOptionEnum' table.
		/// </summary>
		/// <param name="transactionManager">For transaction code</param>
		/// <param name="_triggerOptionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(transactionManager, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "TriggerOptionEnumId" foreign key
		///		in the 'WorkflowTriggerEnumXtriggerOptionEnum' table.
		/// </summary>
		/// <param name="_triggerOptionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count)
		{
			return GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(null, _triggerOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "TriggerOptionEnumId" foreign key
		///		in the 'WorkflowTriggerEnumXtriggerOptionEnum' table.
		/// </summary>
		/// <param name="_triggerOptionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located. Server side paging so as not to load the whole resultset every time.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <param name="transactionManager">For transaction code</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByTriggerOptionEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count);
		
		/// <summary>
		///		Gets a row from the DataSource by its "ActionEnumId" foreign key
		///		in the 'WorkflowTriggerXaction' table.
		/// </summary>
		/// <param name="_actionEnumId">Key field to search on</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(System.Int16 _actionEnumId)
		{
			// As with the option lookup above, the count is discarded and every matching row is
			// returned.
			int count = -1;
			return GetByActionEnumIdFromWorkflowTriggerXaction(null, _actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "ActionEnumId" foreign key
		///		in the 'WorkflowTriggerXaction' table.
		/// </summary>
		/// <param name="_actionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(System.Int16 _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumIdFromWorkflowTriggerXaction(null, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "ActionEnumId" foreign key
		///		in the 'WorkflowTriggerXaction' table.
		/// </summary>
		/// <param name="transactionManager">For transaction code</param>
		/// <param name="_actionEnumId">Key field to search on</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(TransactionManager transactionManager, System.Int16 _actionEnumId)
		{
			int count = -1;
			return GetByActionEnumIdFromWorkflowTriggerXaction(transactionManager, _actionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "ActionEnumId" foreign key
		///		in the 'WorkflowTriggerXaction' table.
		/// </summary>
		/// <param name="transactionManager">For transaction code</param>
		/// <param name="_actionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumIdFromWorkflowTriggerXaction(transactionManager, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "ActionEnumId" foreign key
		///		in the 'WorkflowTriggerXaction' table.
		/// </summary>
		/// <param name="_actionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionEnumIdFromWorkflowTriggerXaction(null, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		///		Gets a row from the DataSource by its "ActionEnumId" foreign key
		///		in the 'WorkflowTriggerXaction' table.
		/// </summary>
		/// <param name="_actionEnumId">Key field to search on</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located. Server side paging so as not to load the whole resultset every time.</param>
		/// <param name="pageLength">Number rows or records to fetch.</param>
		/// <param name="transactionManager">For transaction code</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;WorkflowTriggerEnum&gt;</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> GetByActionEnumIdFromWorkflowTriggerXaction(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength, out int count);
		
		#endregion Get By Foreign Key Functions

		#region Delete Methods
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumKey key)
		{
			// The composite key is reduced to its single TriggerEnumId column.
			return Delete(transactionManager, key.TriggerEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	Deletes based on primary key(s).
		/// </remarks>
		/// <param name="_triggerEnumId">Key field of the WorkflowTriggerEnum Type resource.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _triggerEnumId)
		{
			return Delete(null, _triggerEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	Deletes based on primary key(s).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field of the WorkflowTriggerEnum Type resource.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _triggerEnumId);
		#endregion Delete Methods

		#region GetByPrimaryKey Functions
		
		/// <summary>
		/// 	Gets a record from the DataSource based on its Primary Key.
		/// </summary>
		/// <remarks>
		/// Gets a row from the DataSource based on its primary key. If a primary key is not found,
		/// then this method creates an instance with default values and returns it.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowTriggerEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnumKey key, int start, int pageLength)
		{
			// The primary key lookup goes through GetByTriggerEnumId with the given paging.
			return GetByTriggerEnumId(transactionManager, key.TriggerEnumId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values of the underlying <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object.
		/// 	If a record is not found, Load() returns false and the entity properties are set to their defaults.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByTriggerEnumId(System.Int16 _triggerEnumId)
		{
			// The count is discarded. A key lookup can match at most one row, so paging only
			// matters when start skips past it.
			int count = -1;
			return GetByTriggerEnumId(null,_triggerEnumId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values of the underlying <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object.
		/// 	If a record is not found, Load() returns false and the entity properties are set to their defaults.
		/// </summary>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByTriggerEnumId(System.Int16 _triggerEnumId, int start, int pageLength)
		{
			int count =  -1;
			return GetByTriggerEnumId(null, _triggerEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values of the underlying <see cref="WorkflowTriggerEnum"/> object.
		/// 	If a record is not found, Load() returns false and the entity properties are set to their defaults.
		/// </summary>
		/// /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId)
		{
			int count = -1;
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values
		///		of the underlying <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object.
		/// 	If a record is not found, Load() returns false and the entity properties are set to their defaults.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByTriggerEnumId(transactionManager, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values of the underlying <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object.
		/// 	If a record is not found, Load() returns false and the entity properties are set to their defaults.
		/// </summary>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByTriggerEnumId(System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			return GetByTriggerEnumId(null, _triggerEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values of the underlying <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object.
		/// 	If a record is not found, Load() returns false and the entity properties are set to their defaults.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count);
		
		#endregion GetByPrimaryKey Functions
		
		#region Special Get Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumUnique index.
		/// </summary>
		/// <remarks>
		/// 	Return type might change due to database schema changes. 
		/// 	Debugging strongly recommended. Please be sure to check the generated stored procedures are valid.
		/// </remarks>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByName(System.String _name)
		{
			// The name lookup goes through the IX_WorkflowTriggerEnumUnique index, so at most one
			// entity comes back.
			int count = -1;
			return GetByName(null,_name, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumUnique index.
		/// </summary>
		/// <remarks>
		/// 	Return type might change due to database schema changes. 
		/// 	Debugging strongly recommended. Please be sure to check the generated stored procedures are valid.
		/// </remarks>
		/// <param name="_name"></param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByName(System.String _name, int start, int pageLength)
		{
			int count =  -1;
			return GetByName(null, _name, start, pageLength,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumUnique index.
		/// </summary>
		/// <remarks>
		/// 	Return type might change due to database schema changes. 
		/// 	Debugging strongly recommended. Please be sure to check the generated stored procedures are valid.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumUnique index.
		/// </summary>
		/// <remarks>
		/// 	Return type might change due to database schema changes. 
		/// 	Debugging strongly recommended. Please be sure to check the generated stored procedures are valid.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumUnique index.
		/// </summary>
		/// <remarks>
		/// 	Return type might change due to database schema changes. 
		/// 	Debugging strongly recommended. Please be sure to check the generated stored procedures are valid.
		/// </remarks>
		/// <param name="_name"></param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumUnique index.
		/// </summary>
		/// <remarks>
		/// 	Return type might change due to database schema changes. 
		/// 	Debugging strongly recommended. Please be sure to check the generated stored procedures are valid.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowTriggerEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);
		
		#endregion

		#region Fill Collection/Page Methods
		
		/// <summary>
		/// 	Fills a TList&lt;WorkflowTriggerEnum&gt; From a TransactionManager using a START and PAGELENGTH clause
		///	<remarks>The current <see cref="LoadPolicy"/> is used with this fill logic.</remarks>
		/// </summary>
		/// <param name="reader">IDataReader instance</param>
		/// <param name="rows">The collection/list/page to fill.</param>
		/// <param name="start">Row number within the resultset where the rows being fetched are located.</param>
		/// <param name="pageLength">The number of rows to retrieve.</param>
		/// <returns>A Collection of 'WorkflowTriggerEnum' objects.</returns>
		public static TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.WorkflowTriggerEnum> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				if ( !reader.Read() )
					return rows; // not enough rows, just return
			}
			// pageLength caps how many rows are added. Callers that pass int.MaxValue read
			// everything that remains.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break; // we are done

				string key = null;

				MeltaRex.NetTiers.Entities.WorkflowTriggerEnum c = null;
				if (useEntityFactory)
				{
					// The tracking key is the literal "WorkflowTriggerEnum", a pipe and the key
					// value, for example "WorkflowTriggerEnum|7" for TriggerEnumId 7. Every
					// provider that locates this entity must build the key the same way, or the
					// same row yields two instances.
					key = new System.Text.StringBuilder("WorkflowTriggerEnum")
					.Append("|").Append((System.Int16)reader[((int)WorkflowTriggerEnumColumn.TriggerEnumId - 1)]).ToString();
					// LocateOrCreate can hand back an instance already tracked under this key, so
					// the same TriggerEnumId shares one object across loads in the same scope.
					c = EntityManager.LocateOrCreate<WorkflowTriggerEnum>(
					key.ToString(), 
					"WorkflowTriggerEnum", 
					entityCreationFactoryType, 
					enableEntityTracking);
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.WorkflowTriggerEnum();
				}
				
				// Rows are written only when tracking is off, the entity is newly created,
				// PreserveChanges meets an unchanged entity, or DiscardChanges meets a changed
				// one. Otherwise a tracked instance with pending edits keeps those edits, yet is
				// still added to the result list.
				if (!enableEntityTracking ||
				c.EntityState == EntityState.Added ||
				(enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				(enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)) 
				{

					// Entity events are suppressed while the columns are copied, so that loading a
					// row raises no change notifications. They must be turned back on after
					// AcceptChanges, or later edits go unreported.
					c.SuppressEntityEvents = true;
					// Column ordinals come from the WorkflowTriggerEnumColumn values minus one, so
					// those values are 1-based and must follow the column order of the result set.
					// Reordering the select list breaks every mapping here.
					c.TriggerEnumId = (System.Int16)reader[((int)WorkflowTriggerEnumColumn.TriggerEnumId - 1)];
					// The original key is set equal to the loaded key, so a later update can
					// locate the row even after TriggerEnumId has been changed in memory.
					c.OriginalTriggerEnumId = c.TriggerEnumId;
					// Name is the only column checked for DBNull. TriggerEnumId and Hidden are
					// cast directly and throw InvalidCastException if the database returns NULL.
					c.Name = (reader.IsDBNull(((int)WorkflowTriggerEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowTriggerEnumColumn.Name - 1)];
					c.Hidden = (System.Boolean)reader[((int)WorkflowTriggerEnumColumn.Hidden - 1)];
					// When the entity factory is off, key is still null at this point and the
					// tracking key is cleared.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// the entity does not look modified just because it was filled.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Every row read is added, including tracked instances whose fields were left
				// untouched by the load policy.
				rows.Add(c);
			}
			return rows;
		}
		
		#endregion
		
		#region Refresh

		/// <summary>
		/// 	Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object by reloading the object from the datasource.
		/// </summary>
		/// <param name="reader">IDataReader instance</param>
		/// <param name="entity">The object to refresh.</param>
		/// <seealso cref="M:MeltaRex.NetTiers.Entities.WorkflowTriggerEnum.Refresh()"/>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.WorkflowTriggerEnum entity)
		{		
			// Only the first row of the reader is used. An empty reader leaves the entity exactly
			// as it was, and AcceptChanges is not called in that case.
			if (!reader.Read()) {
				return;	
			}
			
			entity.TriggerEnumId = (System.Int16)reader[((int)WorkflowTriggerEnumColumn.TriggerEnumId - 1)];
			// This line reads the column by name while the line above reads it by ordinal. Both
			// must resolve to the same column.
			entity.OriginalTriggerEnumId = (System.Int16)reader["TriggerEnumId"];
			entity.Name = (reader.IsDBNull(((int)WorkflowTriggerEnumColumn.Name - 1)))?null:(System.String)reader[((int)WorkflowTriggerEnumColumn.Name - 1)];
			entity.Hidden = (System.Boolean)reader[((int)WorkflowTriggerEnumColumn.Hidden - 1)];

			entity.AcceptChanges();
		}
		
		/// <summary>
		/// 	Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object by reloading the object from the datasource.
		/// </summary>
		/// <param name="dataSet">DataSet instance</param>
		/// <param name="entity">The object to refresh.</param>
		/// <seealso cref="M:MeltaRex.NetTiers.Entities.WorkflowTriggerEnum.Refresh()"/>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.WorkflowTriggerEnum entity)
		{
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.TriggerEnumId = (System.Int16)dataRow["TriggerEnumId"];
			entity.OriginalTriggerEnumId = (System.Int16)dataRow["TriggerEnumId"];
			// As in Fill, only Name may be NULL.
			entity.Name = Convert.IsDBNull(dataRow["Name"]) ? null : (System.String)dataRow["Name"];
			entity.Hidden = (System.Boolean)dataRow["Hidden"];
			entity.AcceptChanges();
		}
		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// 	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// 	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	Use this method to load the child Property collections and sub-child Property collections one time only for this entity.
		///     <para>Deep loads are good for when you want to load an entity and all of it's child collections.</para> 
		///     <para>Be aware that entities that already exist in the current execution scope will be refreshed with the latest data from the persistence layer.
		///     If you do not want this behavior, please use the non-generic method</para> 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.WorkflowTriggerEnum object.</param>
		/// <param name="deep">
		/// 	Effects wether to walk the object graph and dynamically load all its properties as well.
		/// 	<para>If <see cref="bool"/> parameter "deep" set to <c>False</c> only the immediate first level properties will be loaded.</para>
		/// 	<para>The <see cref="bool"/> parameter "deep" set to <c>True</c> means to recurse into the properties of aggregate objects.</para>
		/// </param>
		/// <param name="deepLoadType">
		/// 	<see cref="DeepLoadType"/> Enumeration to Include/Exclude object types from getting Deep Loaded.
		/// 	<para>The <see cref="T:MeltaRex.NetTiers.Data.DeepLoadType"/> parameter "deepLoadType" can include/exclude certain object collections from getting loaded.</para>
		/// </param>
		/// <param name="childTypes">
		/// 	<see cref="System.Type"/> Array Parameter used in <see cref="DeepLoadType(MeltaRex.NetTiers.Data.DeepLoadType,System.Type[])"/> Method.
		/// 	<para>The <see cref="System.Type"/> Array parameter "childTypes" 
		/// 	must contain a list of valid types that are in the scope of the DeepLoad operation.</para>
		/// 	</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored.
			if(entity == null)
				return;
			// Child loads are only queued here and run after every collection on this entity has
			// been assigned. Each key may be added only once, since Dictionary.Add throws on a
			// duplicate.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region WorkflowTriggerXactionCollection
			// A collection is fetched only when CanDeepLoad allows it and the collection is still
			// null. A collection that is already loaded is never reloaded by this method.
			if (CanDeepLoad(entity, "List<WorkflowTriggerXaction>|WorkflowTriggerXactionCollection", deepLoadType, innerList) 
				&& entity.WorkflowTriggerXactionCollection == null)
			{
				entity.WorkflowTriggerXactionCollection = DataRepository.WorkflowTriggerXactionProvider.GetByTriggerEnumId(transactionManager, entity.TriggerEnumId);
				
				// Recursion happens only when deep is true and at least one row came back.
				if (deep && entity.WorkflowTriggerXactionCollection.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerXactionCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowTriggerXaction >) DataRepository.WorkflowTriggerXactionProvider.DeepLoad,
						new object[] { transactionManager, entity.WorkflowTriggerXactionCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			#region TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
			if (CanDeepLoad(entity, "List<WorkflowTriggerOptionEnum>|TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum", deepLoadType, innerList) 
				&& entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum == null)
			{
				entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = DataRepository.WorkflowTriggerOptionEnumProvider.GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(transactionManager, entity.TriggerEnumId);
				
				// Both many-to-many branches test for null rather than Count, so an empty list
				// returned by the provider is still queued for a deep load.
				if (deep && entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum != null)
				{
					deepHandles.Add("TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowTriggerOptionEnum >) DataRepository.WorkflowTriggerOptionEnumProvider.DeepLoad,
						new object[] { transactionManager, entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region WorkflowCollection
			if (CanDeepLoad(entity, "List<Workflow>|WorkflowCollection", deepLoadType, innerList) 
				&& entity.WorkflowCollection == null)
			{
				entity.WorkflowCollection = DataRepository.WorkflowProvider.GetByTriggerEnumId(transactionManager, entity.TriggerEnumId);
				
				if (deep && entity.WorkflowCollection.Count > 0)
				{
					deepHandles.Add("WorkflowCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Workflow >) DataRepository.WorkflowProvider.DeepLoad,
						new object[] { transactionManager, entity.WorkflowCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			#region ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction
			if (CanDeepLoad(entity, "List<WorkflowActionEnum>|ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction", deepLoadType, innerList) 
				&& entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction == null)
			{
				entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction = DataRepository.WorkflowActionEnumProvider.GetByTriggerEnumIdFromWorkflowTriggerXaction(transactionManager, entity.TriggerEnumId);
				
				if (deep && entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction != null)
				{
					deepHandles.Add("ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowActionEnum >) DataRepository.WorkflowActionEnumProvider.DeepLoad,
						new object[] { transactionManager, entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region WorkflowTriggerEnumXtriggerOptionEnumCollection
			if (CanDeepLoad(entity, "List<WorkflowTriggerEnumXtriggerOptionEnum>|WorkflowTriggerEnumXtriggerOptionEnumCollection", deepLoadType, innerList) 
				&& entity.WorkflowTriggerEnumXtriggerOptionEnumCollection == null)
			{
				entity.WorkflowTriggerEnumXtriggerOptionEnumCollection = DataRepository.WorkflowTriggerEnumXtriggerOptionEnumProvider.GetByTriggerEnumId(transactionManager, entity.TriggerEnumId);
				
				if (deep && entity.WorkflowTriggerEnumXtriggerOptionEnumCollection.Count > 0)
				{
					deepHandles.Add("WorkflowTriggerEnumXtriggerOptionEnumCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< WorkflowTriggerEnumXtriggerOptionEnum >) DataRepository.WorkflowTriggerEnumXtriggerOptionEnumProvider.DeepLoad,
						new object[] { transactionManager, entity.WorkflowTriggerEnumXtriggerOptionEnumCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			
		
			// Values are enumerated in Dictionary order, which is not guaranteed to match
			// insertion order. No child load should depend on another child load running first.
			foreach(var entry in deepHandles.Values)
				entry.Key.DynamicInvoke(entry.Value as object[]);
			
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// 	Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// 	Property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// 	Use this method to Save the child Property collections and sub-child Property collections all at once.
		///     <para>DeepSave will recurse through the object graph and apply the appropriate Insert/Update/Delete logic based on the <c>EntityState</c> value.</para> 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">A <c>MeltaRex.NetTiers.Entities.WorkflowTriggerEnum</c> instance.</param>
		/// <param name="deepSaveType">
		/// 	<see cref="DeepSaveType"/> Enumeration to Include/Exclude object types from getting Deep Saved.
		/// 	<para>The <see cref="T:MeltaRex.NetTiers.Data.DeepSaveType"/> parameter "deepSaveType" can include/exclude certain object collections from getting saved.</para>
		/// </param>
		/// <param name="childTypes">
		/// 	<see cref="System.Type"/> Array Parameter used in <see cref="DeepSaveType(MeltaRex.NetTiers.Data.DeepSaveType,System.Type[])"/> Method.
		/// 	<para>The <see cref="System.Type"/> Array parameter "childTypes" 
		/// 	must contain a list of valid types that are in the scope of the DeepSave operation.</para>
		/// 	</param>
		/// <returns>Returns true if all entities are saved successfully, false otherwise.</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowTriggerEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without touching the database.
			if(entity == null)
				return false;

			// A non-deleted parent is saved before its children, so they can take its key. A
			// deleted parent is saved only after the children at the end of this method, so
			// dependent rows are handled before it is removed.
			if (!entity.IsDeleted)
				Save(transactionManager, entity); // save the main entity first
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
			if (CanDeepSave(entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, "List<WorkflowTriggerOptionEnum>|TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum", deepSaveType, innerList))
			{
				// A collection counts as having work when it holds items or pending deletions. A
				// list whose only change is removed items is still saved.
				if (entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum.Count > 0 || entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum.DeletedItems.Count > 0)
				{
					// The option and action lists reached through the link tables are saved
					// immediately here, and their deep save is also queued to run later.
					DataRepository.WorkflowTriggerOptionEnumProvider.Save(transactionManager, entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum);
					deepHandles.Add("TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerOptionEnum >) DataRepository.WorkflowTriggerOptionEnumProvider.DeepSave,
						new object[] { transactionManager, entity.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction
			if (CanDeepSave(entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction, "List<WorkflowActionEnum>|ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction", deepSaveType, innerList))
			{
				if (entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction.Count > 0 || entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction.DeletedItems.Count > 0)
				{
					DataRepository.WorkflowActionEnumProvider.Save(transactionManager, entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction);
					deepHandles.Add("ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowActionEnum >) DataRepository.WorkflowActionEnumProvider.DeepSave,
						new object[] { transactionManager, entity.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<WorkflowTriggerXaction>
				if (CanDeepSave(entity.WorkflowTriggerXactionCollection, "List<WorkflowTriggerXaction>|WorkflowTriggerXactionCollection", deepSaveType, innerList))
				{
					if(entity.WorkflowTriggerXactionCollection.Count > 0 || entity.WorkflowTriggerXactionCollection.DeletedItems.Count > 0)
					{	
						// Each link row copies its foreign keys from its attached source entities,
						// if any, so keys generated during this save reach the link row. Rows
						// without a source keep whatever key they already hold.
						foreach(WorkflowTriggerXaction item in entity.WorkflowTriggerXactionCollection)
						{
							if(item.TriggerEnumIdSource != null)
							{
								item.TriggerEnumId = item.TriggerEnumIdSource.TriggerEnumId;
							}
							
							if(item.ActionEnumIdSource != null)
							{
								item.ActionEnumId = item.ActionEnumIdSource.ActionEnumId;
							}
							
						}
						
					// Link rows are not saved at this point. They are saved only through the
					// queued deep-save handle below.
					deepHandles.Add("WorkflowTriggerXactionCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerXaction >) DataRepository.WorkflowTriggerXactionProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowTriggerXactionCollection, deepSaveType, childTypes, innerList }
						));	
					}
				}
				#endregion 
				#region List<Workflow>
				if (CanDeepSave(entity.WorkflowCollection, "List<Workflow>|WorkflowCollection", deepSaveType, innerList))
				{
					if(entity.WorkflowCollection.Count > 0 || entity.WorkflowCollection.DeletedItems.Count > 0)
					{	
						foreach(Workflow item in entity.WorkflowCollection)
						{
							// Unlike the link tables, a workflow with no source entity is tied to
							// this parent's TriggerEnumId, which moves it under this trigger type.
							if(item.TriggerEnumIdSource != null)
							{
								item.TriggerEnumId = item.TriggerEnumIdSource.TriggerEnumId;
							}
							else
							{
								item.TriggerEnumId = entity.TriggerEnumId;
							}
							
						}
						
					deepHandles.Add("WorkflowCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< Workflow >) DataRepository.WorkflowProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowCollection, deepSaveType, childTypes, innerList }
						));	
					}
				}
				#endregion 
				#region List<WorkflowTriggerEnumXtriggerOptionEnum>
				if (CanDeepSave(entity.WorkflowTriggerEnumXtriggerOptionEnumCollection, "List<WorkflowTriggerEnumXtriggerOptionEnum>|WorkflowTriggerEnumXtriggerOptionEnumCollection", deepSaveType, innerList))
				{
					if(entity.WorkflowTriggerEnumXtriggerOptionEnumCollection.Count > 0 || entity.WorkflowTriggerEnumXtriggerOptionEnumCollection.DeletedItems.Count > 0)
					{	
						foreach(WorkflowTriggerEnumXtriggerOptionEnum item in entity.WorkflowTriggerEnumXtriggerOptionEnumCollection)
						{
							if(item.TriggerEnumIdSource != null)
							{
								item.TriggerEnumId = item.TriggerEnumIdSource.TriggerEnumId;
							}
							
							if(item.TriggerOptionEnumIdSource != null)
							{
								item.TriggerOptionEnumId = item.TriggerOptionEnumIdSource.TriggerOptionEnumId;
							}
							
						}
						
					deepHandles.Add("WorkflowTriggerEnumXtriggerOptionEnumCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< WorkflowTriggerEnumXtriggerOptionEnum >) DataRepository.WorkflowTriggerEnumXtriggerOptionEnumProvider.DeepSave,
						new object[] { transactionManager, entity.WorkflowTriggerEnumXtriggerOptionEnumCollection, deepSaveType, childTypes, innerList }
						));	
					}
				}
				#endregion 
			
			// Queued child saves run here, after the parent insert or update and before a parent
			// delete. Handles run in Dictionary enumeration order.
			foreach(var entry in deepHandles.Values)
				entry.Key.DynamicInvoke(entry.Value as object[]);
			
			// A deleted parent is removed last, after its children have been processed.
			if (entity.IsDeleted)
				Save(transactionManager, entity); // save the main entity now
			
			deepHandles = null;
			
			// The method always returns true once the entity is non-null. Failures inside the
			// saves surface only as exceptions.
			return true;
		}
		#endregion

	} // end class
	#endregion
}
