using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.Security.Permissions;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionEnumXactionOptionEnumProviderBase"/> implementation.
	/// It exposes all "unique" indexes - Get methods that access stored procedures that are associated with primary keys or 'unique' indexes.
	///</summary>
	public abstract partial class WorkflowActionEnumXactionOptionEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum, MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnumKey>
	{	
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum Description: 
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(short _actionEnumId)
		{
			// The count is overwritten by the out call and then discarded. Start 0 with
			// int.MaxValue requests every row for this ActionEnumId.
			int count = -1;
			return GetByActionEnumId(_actionEnumId, 0,int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance, may be null.</param>
		/// <param name="_actionEnumId"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(TransactionManager transactionManager, short _actionEnumId)
		{
			int count = -1;
			return GetByActionEnumId(transactionManager, _actionEnumId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance, may be null.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(TransactionManager transactionManager, short _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumId(transactionManager, _actionEnumId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum Description: 
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(short _actionEnumId, int start, int pageLength)
		{
			int count = -1;
			// Null stands for the absence of a transaction manager, and every overload without one
			// passes it on this way.
			return GetByActionEnumId(null, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum Description: 
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(short _actionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionEnumId(null, _actionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance, may be null.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionEnumId(TransactionManager transactionManager, short _actionEnumId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum Description: 
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(short _actionOptionEnumId)
		{
			// The count is overwritten by the out call and then discarded. Start 0 with
			// int.MaxValue requests every row for this ActionOptionEnumId.
			int count = -1;
			return GetByActionOptionEnumId(_actionOptionEnumId, 0,int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance, may be null.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(TransactionManager transactionManager, short _actionOptionEnumId)
		{
			int count = -1;
			return GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, 0,int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance, may be null.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(TransactionManager transactionManager, short _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum Description: 
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(short _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			// Null stands for the absence of a transaction manager, and every overload without one
			// passes it on this way.
			return GetByActionOptionEnumId(null, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum Description: 
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(short _actionOptionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionOptionEnumId(null, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum key.
		///		FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance, may be null.</param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;WorkflowActionEnumXactionOptionEnum&gt;"/> instance</returns>
		public abstract MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum> GetByActionOptionEnumId(TransactionManager transactionManager, short _actionOptionEnumId, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnumKey key)
		{
			// The composite key is split into its two parts, in the same order the abstract Delete
			// overload takes them.
			return Delete(transactionManager, key.ActionEnumId, key.ActionOptionEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(short _actionEnumId, short _actionOptionEnumId)
		{
			// No transaction manager is passed here, and the abstract overload must accept null in
			// its place.
			return Delete(null, _actionEnumId, _actionOptionEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(MeltaRex.NetTiers.Data.TransactionManager transactionManager, short _actionEnumId, short _actionOptionEnumId);
		
		#endregion Delete Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance, may be null.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnumKey key, int start, int pageLength)
		{
			// The paging arguments are passed through to the primary-key lookup. The total count
			// it reports is discarded.
			return GetByActionEnumIdActionOptionEnumId(transactionManager, key.ActionEnumId, key.ActionOptionEnumId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum_PK index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(short _actionEnumId, short _actionOptionEnumId)
		{
			int count = -1;
			// The pair of ids is the primary key, so at most one entity comes back. Start 0 and
			// int.MaxValue place no paging limit on the lookup.
			return GetByActionEnumIdActionOptionEnumId(null,_actionEnumId, _actionOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum_PK index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(short _actionEnumId, short _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumIdActionOptionEnumId(null, _actionEnumId, _actionOptionEnumId, start, pageLength,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum_PK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(TransactionManager transactionManager, short _actionEnumId, short _actionOptionEnumId)
		{
			int count = -1;
			return GetByActionEnumIdActionOptionEnumId(transactionManager, _actionEnumId, _actionOptionEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum_PK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(TransactionManager transactionManager, short _actionEnumId, short _actionOptionEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByActionEnumIdActionOptionEnumId(transactionManager, _actionEnumId, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum_PK index.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(short _actionEnumId, short _actionOptionEnumId, int start, int pageLength, out int count)
		{
			return GetByActionEnumIdActionOptionEnumId(null, _actionEnumId, _actionOptionEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WorkflowActionEnumXactionOptionEnum_PK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="_actionEnumId"></param>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> class.</returns>
		public abstract MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum GetByActionEnumIdActionOptionEnumId(TransactionManager transactionManager, short _actionEnumId, short _actionOptionEnumId, int start, int pageLength, out int count);
						
		#endregion Get By Index Functions
		
		#region Fill

		/// <summary>
		/// Fill a TList&lt;WorkflowActionEnumXactionOptionEnum&gt; From a pre-opened SqlDataReader.
		/// </summary>
		/// <param name="reader">The data reader object.</param>
		/// <param name="rows">The results are filled into this TList</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fetch.</param>
		/// <returns>A Filled TList&lt;WorkflowActionEnumXactionOptionEnum&gt;</returns>
		public static TList<WorkflowActionEnumXactionOptionEnum> Fill(IDataReader reader, TList<WorkflowActionEnumXactionOptionEnum> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop, so every row in this call uses the
			// same factory, tracking and load-policy settings.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationalType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Paging happens here by reading and discarding the first start rows, so the
				// database still sends them. If the reader runs out before start is reached, the
				// list is returned with nothing added. A start of zero or less skips nothing.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added. The overloads pass int.MaxValue to mean every
			// remaining row, and a pageLength of zero or less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
	
				MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the type name and both key columns with "|".
					// ActionEnumId 3 with ActionOptionEnumId 7 gives
					// "WorkflowActionEnumXactionOptionEnum|3|7". The key is built only when the
					// entity factory is used, so with the factory off key stays null and null is
					// stored as the entity's tracking key below.
					key = new System.Text.StringBuilder("WorkflowActionEnumXactionOptionEnum")
					.Append("|").Append((System.Int16)reader[0])
					.Append("|").Append((System.Int16)reader[1]).ToString();
					c = EntityManager.LocateOrCreate<WorkflowActionEnumXactionOptionEnum>(
					key.ToString(), // EntityTrackingKey
					"WorkflowActionEnumXactionOptionEnum",	//Creational Type
					entityCreationalType,
					enableEntityTracking); 
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum();
				}
				
				// Decides whether the row's values are copied into c. With tracking off, or when c
				// is in the Added state, they always are. With tracking on, PreserveChanges
				// overwrites only Unchanged entities, so local edits survive a reload, and
				// DiscardChanges overwrites only entities whose state is not Unchanged. When the
				// condition is false, c keeps the values it already holds and is still added to
				// rows.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
					)
				{
					// Events stay off for this entity while its fields are assigned and
					// AcceptChanges runs. They are turned back on only after the loaded values are
					// in place.
					c.SuppressEntityEvents = true; // turn off for the object itself.
					// Columns are read by position, so the result set must put ActionEnumId first,
					// ActionOptionEnumId second and Required third. The casts throw
					// InvalidCastException on DBNull or on any other column type, such as an int
					// column where a smallint is expected.
					c.ActionEnumId = (System.Int16)reader[0];
					// The Original key values keep the key exactly as it was loaded. They stay
					// separate from the current key properties, which callers can change
					// afterwards.
					c.OriginalActionEnumId = c.ActionEnumId;
					c.ActionOptionEnumId = (System.Int16)reader[1];
					c.OriginalActionOptionEnumId = c.ActionOptionEnumId;
					c.Required = (System.Boolean)reader[2];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not the condition above refreshed it.
				rows.Add(c);
			}
			// The list passed in is the one returned. Rows already in it are kept, and the new
			// rows are appended after them.
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to load the data from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum entity)
		{
			// Only the first row of the reader is used. When there is no row, the entity is left
			// as it was and AcceptChanges is not called.
			if (!reader.Read()) 
				return;
			
			entity.ActionEnumId = (System.Int16)reader[0];
			// Current values are read by position and Original values by column name. The result
			// set therefore needs both the expected column order and the names ActionEnumId and
			// ActionOptionEnumId.
			entity.OriginalActionEnumId = (System.Int16)reader["ActionEnumId"];
			entity.ActionOptionEnumId = (System.Int16)reader[1];
			entity.OriginalActionOptionEnumId = (System.Int16)reader["ActionOptionEnumId"];
			entity.Required = (System.Boolean)reader[2];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to load the data from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum entity)
		{
			// Only the first row of the first table is used, and an empty DataSet or an empty
			// table throws. Columns are read by name here, so their order in the table does not
			// matter.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ActionEnumId = (System.Int16)dataRow["ActionEnumId"];
			entity.OriginalActionEnumId = (System.Int16)dataRow["ActionEnumId"];
			entity.ActionOptionEnumId = (System.Int16)dataRow["ActionOptionEnumId"];
			entity.OriginalActionOptionEnumId = (System.Int16)dataRow["ActionOptionEnumId"];
			// Required must hold a non-null boolean, because DBNull fails the cast.
			entity.Required = (System.Boolean)dataRow["Required"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Hierarchy based on the ChildTypeToInclude or ExcludeChildTypeToExclude.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> object to load.</param>
		/// <param name="deep">Boolean. Indicates whether to continue to deep load child objects.</param>
		/// <param name="deepLoadType">Enumeration that indicates the <see cref="DeepLoadType"/> to follow at all times. Only child type matching the DeepLoadType will be loaded.</param>
		/// <param name="childTypes"><see cref="System.Type"/> Array.</param>
		/// <param name="innerList">A strongly typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> objects.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, and nothing is loaded.
			if (entity == null)
				return;

			#region WorkflowActionEnumIdSource	- FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum
			// The related WorkflowActionEnum is loaded only when CanDeepLoad allows it and the
			// reference is still null, so an existing reference is never replaced. The entity
			// tracker is checked first, and the provider is queried only when the tracker returns
			// nothing.
			if (CanDeepLoad(entity, "WorkflowActionEnum|ActionEnumIdSource", deepLoadType, innerList) && entity.ActionEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ActionEnumId;
				// The lookup key is built from a single primary-key value, ActionEnumId, in the
				// same form the tracker uses for WorkflowActionEnum.
				MeltaRex.NetTiers.Entities.WorkflowActionEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.WorkflowActionEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.WorkflowActionEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.ActionEnumIdSource = tmpEntity;
				else
					entity.ActionEnumIdSource = DataRepository.WorkflowActionEnumProvider.GetByActionEnumId(transactionManager, entity.ActionEnumId);
				
				// The nested deep load runs only when deep is set and a parent was found.
				// SkipChildren is set for that call and cleared once it returns.
				if (deep && entity.ActionEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionEnumProvider.DeepLoad(transactionManager, entity.ActionEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion
			
			#region WorkflowActionOptionEnumIdSource	- FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum
			// This mirrors the WorkflowActionEnum block for WorkflowActionOptionEnum, keyed by
			// ActionOptionEnumId, and again leaves an already set reference untouched.
			if (CanDeepLoad(entity, "WorkflowActionOptionEnum|ActionOptionEnumIdSource", deepLoadType, innerList) && entity.ActionOptionEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ActionOptionEnumId;
				MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.ActionOptionEnumIdSource = tmpEntity;
				else
					entity.ActionOptionEnumIdSource = DataRepository.WorkflowActionOptionEnumProvider.GetByActionOptionEnumId(transactionManager, entity.ActionOptionEnumId);
				
				// The nested deep load runs with SkipChildren set, and the flag is cleared once it
				// returns.
				if (deep && entity.ActionOptionEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.WorkflowActionOptionEnumProvider.DeepLoad(transactionManager, entity.ActionOptionEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion
			
			// Load all collections as fetched using their individually configured depth.
			
			// Load collections configured for FETCH DEPTH.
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
		/// Deep Save the entire object graph of the WorkflowActionEnumXactionOptionEnum object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child Hierarchy based on the ChildTypeToInclude or ExcludeChildTypeToExclude.  
		/// Internally uses the SqlTransaction (ACID).
		/// It is important to note that SubQueries and Joins are not loaded with this method.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> instance to save.</param>
		/// <param name="deepSaveType">Enumeration that indicates the <see cref="DeepSaveType"/> to follow at all times. Only child type matching the DeepSaveType will be saved.</param>
		/// <param name="childTypes"><see cref="System.Type"/> Array.</param>
		/// <param name="innerList">A strongly typed collection of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum"/> instances.</param>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WorkflowActionEnumXactionOptionEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is rejected before anything is saved.
			if (entity == null)
				return false;

			#region WorkflowActionEnumIdSource - FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionEnum
			// Parents are saved before this entity so that the key each parent holds after its
			// save is copied into this entity's foreign key before the root row is written. A null
			// parent reference is skipped, and the current foreign-key value is kept.
			if (CanDeepSave(entity, "WorkflowActionEnum|ActionEnumIdSource", deepSaveType, innerList) && entity.ActionEnumIdSource != null)
			{
				DataRepository.WorkflowActionEnumProvider.Save(transactionManager, entity.ActionEnumIdSource);
				// After this assignment ActionEnumId follows the saved parent. Any value set
				// directly on the entity is replaced.
				entity.ActionEnumId = entity.ActionEnumIdSource.ActionEnumId;
			}
			#endregion 
			
			#region WorkflowActionOptionEnumIdSource - FK_WorkflowActionEnumXactionOptionEnum_WorkflowActionOptionEnum
			if (CanDeepSave(entity, "WorkflowActionOptionEnum|ActionOptionEnumIdSource", deepSaveType, innerList) && entity.ActionOptionEnumIdSource != null)
			{
				DataRepository.WorkflowActionOptionEnumProvider.Save(transactionManager, entity.ActionOptionEnumIdSource);
				// After this assignment ActionOptionEnumId follows the saved parent. Any value set
				// directly on the entity is replaced.
				entity.ActionOptionEnumId = entity.ActionOptionEnumIdSource.ActionOptionEnumId;
			}
			#endregion 
			
			// Save Root Entity
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			// Save - Child collections with BackReferences to this Parent
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();
			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			deepHandles = null;
			
			// A non-deleted entity is saved before the child step and a deleted one after it. This
			// method returns false only for a null entity.
			return true;
		}
		#endregion

	} // end class

	#region WorkflowActionEnumXactionOptionEnumFilterBuilder
	
	/// <summary>
	/// This class is a "white-list" filter for the full text search functionality - any unknown filters will be ignored and not added to the query.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumXactionOptionEnumFilterBuilder : SqlFilterBuilder<WorkflowActionEnumXactionOptionEnumColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the WorkflowActionEnumXactionOptionEnumFilterBuilder class.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the WorkflowActionEnumXactionOptionEnumFilterBuilder class.
		/// </summary>
		/// <remarks>Case Insensitive filter parameters are always passed in uppercase.</remarks>
		public WorkflowActionEnumXactionOptionEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the WorkflowActionEnumXactionOptionEnumFilterBuilder class.
		/// </summary>
		/// <remarks>Case Insensitive filter parameters are always passed in uppercase.</remarks>
		public WorkflowActionEnumXactionOptionEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
		#endregion
	}
	#endregion
	
	#region WorkflowActionEnumXactionOptionEnumParameterBuilder
	/// <summary>
	/// This class is used to represent a collection of Parameterized based filters with a logical operator like And/Or between each filter.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumXactionOptionEnumParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionEnumXactionOptionEnumColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowActionEnumXactionOptionEnumParameterBuilder</c> class.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumParameterBuilder() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the WorkflowActionEnumXactionOptionEnumParameterBuilder class.
		/// </summary>
		/// <remarks>Case Insensitive filter parameters are always passed in uppercase.</remarks>
		public WorkflowActionEnumXactionOptionEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the WorkflowActionEnumXactionOptionEnumParameterBuilder class.
		/// </summary>
		/// <remarks>Case Insensitive filter parameters are always passed in uppercase.</remarks>
		public WorkflowActionEnumXactionOptionEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
	
	#region WorkflowActionEnumXactionOptionEnumSortBuilder
	/// <summary>
	/// This class is used to represent a collection of Sql Sorting fields and the Sort Direction within the database table.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumXactionOptionEnumSortBuilder : SqlSortBuilder<WorkflowActionEnumXactionOptionEnumColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WorkflowActionEnumXactionOptionEnumSqlSortBuilder class.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumSortBuilder() : base() { }

		#endregion
	}
	#endregion

} // end namespace
