#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class for UserLogObjectTypeEnumXoperationTypeEnumProvider that accesses the UserLogObjectTypeEnumXoperationTypeEnum table in the database.
	///</summary>
	public abstract class UserLogObjectTypeEnumXoperationTypeEnumProviderBase : UserLogObjectTypeEnumXoperationTypeEnumProviderBaseCore
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="UserLogObjectTypeEnumXoperationTypeEnumProviderBase"/> instance.
		///</summary>
		protected UserLogObjectTypeEnumXoperationTypeEnumProviderBase():base()
		{
		}
		#endregion Constructors
		
	} // end class

	///<summary>
	///  This class provides the base class for the DataAccess layer to the database
	///</summary>
	public abstract class UserLogObjectTypeEnumXoperationTypeEnumProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnumKey>
	{		
		#region Delete functions

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId);
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override  bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnumKey key)
		{
			// The key overload just splits the composite key into its two byte parts.
			return Delete(transactionManager, key.ObjectTypeEnumId, key.OperationTypeEnumId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId)
		{
			// A null transaction manager means the call runs outside any caller-supplied
			// transaction.
			return Delete(null, _objectTypeEnumId, _operationTypeEnumId);
		}

		#endregion Delete Methods

		#region Find Methods
		
		/// <summary>
		///	Gets the rows with the given ObjectTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <param name="count">Gets back the number of row retrieved.</param> 
		/// <returns>Returns a typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> objects.</returns>		
		public abstract TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(TransactionManager transactionManager, System.Byte _objectTypeEnumId, int start, int pageLength, out int count);
		
		/// <summary>
		///	Gets the rows with the given OperationTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <param name="count">Gets back the number of row retrieved.</param> 
		/// <returns>Returns a typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> objects.</returns>		
		public abstract TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(TransactionManager transactionManager, System.Byte _operationTypeEnumId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets all rows with the given ObjectTypeEnumId.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(System.Byte _objectTypeEnumId)
		{
			// The count value is discarded. These overloads exist only to supply defaults.
			int count = -1;
			// Start 0 with int.MaxValue as the page length requests every matching row.
			return GetByObjectTypeEnumId(_objectTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets all rows with the given ObjectTypeEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(TransactionManager transactionManager, System.Byte _objectTypeEnumId)
		{
			int count = -1;
			return GetByObjectTypeEnumId(transactionManager, _objectTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets the rows with the given ObjectTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param> 
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(TransactionManager transactionManager, System.Byte _objectTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeEnumId(transactionManager, _objectTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets the rows with the given ObjectTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param> 
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(System.Byte _objectTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeEnumId(null, _objectTypeEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets the rows with the given ObjectTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param> 
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">number of rows returned.</param>
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByObjectTypeEnumId(System.Byte _objectTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByObjectTypeEnumId(null, _objectTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets all rows with the given OperationTypeEnumId.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(System.Byte _operationTypeEnumId)
		{
			int count = -1;
			return GetByOperationTypeEnumId(_operationTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets all rows with the given OperationTypeEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(TransactionManager transactionManager, System.Byte _operationTypeEnumId)
		{
			int count = -1;
			return GetByOperationTypeEnumId(transactionManager, _operationTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets the rows with the given OperationTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param> 
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(TransactionManager transactionManager, System.Byte _operationTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByOperationTypeEnumId(transactionManager, _operationTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets the rows with the given OperationTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param> 
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(System.Byte _operationTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByOperationTypeEnumId(null, _operationTypeEnumId, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets the rows with the given OperationTypeEnumId, returning records starting at the specified index.
		/// </summary>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param> 
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">number of rows returned.</param>
		/// <returns>Typed collection of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> class.</returns>		
		public TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> GetByOperationTypeEnumId(System.Byte _operationTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByOperationTypeEnumId(null, _operationTypeEnumId, start, pageLength, out count);
		}
				
		#endregion Find Methods

		#region Deep Load

		/// <summary>
		/// Gets an MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object from the DataSource by its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">Primary Key</param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <returns>Returns an instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>.</returns>
		public override  MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnumKey key, int start, int pageLength)
		{
			// A composite-key lookup returns a single entity. The start and pageLength values are
			// passed through to it.
			return GetByObjectTypeEnumIdOperationTypeEnumId(transactionManager, key.ObjectTypeEnumId, key.OperationTypeEnumId, start, pageLength);
		}
		
		/// <summary>
		/// Gets an MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object from the DataSource by its composite key.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>Returns an instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId)
		{
			int count = -1;
			// Both key bytes identify at most one row, so the full range is requested and the
			// single result is returned.
			return GetByObjectTypeEnumIdOperationTypeEnumId(null, _objectTypeEnumId, _operationTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets an MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object from the DataSource by its composite key.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <returns>Returns an instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeEnumIdOperationTypeEnumId(null, _objectTypeEnumId, _operationTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets an MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object from the DataSource by its composite key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <returns>Returns an instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(TransactionManager transactionManager, System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId)
		{
			int count = -1;
			return GetByObjectTypeEnumIdOperationTypeEnumId(transactionManager, _objectTypeEnumId, _operationTypeEnumId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets an MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object from the DataSource by its composite key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <returns>Returns an instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(TransactionManager transactionManager, System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId, int start, int pageLength)
		{
			int count = -1;
			return GetByObjectTypeEnumIdOperationTypeEnumId(transactionManager, _objectTypeEnumId, _operationTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets an MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object from the DataSource by its composite key.
		/// </summary>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <param name="count">Gets back the number of row retrieved.</param> 
		/// <returns>Returns an instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>.</returns>
		public MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId, int start, int pageLength, out int count)
		{
			return GetByObjectTypeEnumIdOperationTypeEnumId(null, _objectTypeEnumId, _operationTypeEnumId, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets an MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object from the DataSource by its composite key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <param name="count">Gets back the number of row retrieved.</param> 
		/// <returns>Returns an instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/>.</returns>
		public abstract MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum GetByObjectTypeEnumIdOperationTypeEnumId(TransactionManager transactionManager, System.Byte _objectTypeEnumId, System.Byte _operationTypeEnumId, int start, int pageLength, out int count);
		#endregion

		#region Helper Functions
		/// <summary>
		/// Fill a TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt;	with the results of a <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="rows">The results collection to fill with the records.</param>
		/// <param name="start">The first row to retrieve.</param> 
		/// <param name="pageLength">Number of rows to retrieve from the start index.</param> 
		/// <returns>A filled TList&lt;UserLogObjectTypeEnumXoperationTypeEnum&gt;.</returns>
		public static MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum> rows, int start, int pageLength)
		{
			// get the NetTiersProvider			
			NetTiersProvider currentProvider = DataRepository.Provider;
			// The provider settings are read once before the loop, so every row in one call is
			// mapped under the same factory, tracking and load-policy choices.
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationalType = currentProvider.EntityCreationalFactoryType;
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// With pageLength int.MaxValue, as the "get all" overloads pass, this loop reads until
			// the reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) 
					break; // we are done

				string key = null;
				
				MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the entity name and both key bytes with "|", so
					// object type 3 with operation type 7 gives
					// "UserLogObjectTypeEnumXoperationTypeEnum|3|7". Rows with the same pair
					// therefore resolve to the same cached instance.
					key = new StringBuilder("UserLogObjectTypeEnumXoperationTypeEnum")
					.Append("|").Append((System.Byte)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.ObjectTypeEnumId - 1)])
					.Append("|").Append((System.Byte)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.OperationTypeEnumId - 1)]).ToString();
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<UserLogObjectTypeEnumXoperationTypeEnum>(
					key.ToString(), // EntityTrackingKey
					"UserLogObjectTypeEnumXoperationTypeEnum",  //Creational Type
					entityCreationalType, //Factory used if the entity do not exists in cache
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum();
				}
				
				// A row is mapped only when tracking is off, when the instance is new (Added), or
				// when the load policy allows overwriting it: PreserveChanges overwrites only
				// Unchanged instances, so pending edits survive, while DiscardChanges overwrites
				// only instances with edits. A tracked instance not matched by these rules is
				// still added to the result as it is, without the reader's values.
				if (!enableEntityTracking || c.EntityState == EntityState.Added
					|| (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
					|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					// Property change events are suppressed while the fields are set, so loading
					// from the database is not reported as a user edit. They must be turned back
					// on after AcceptChanges, or later edits would go unreported.
					c.SuppressEntityEvents = true;

					c.ObjectTypeEnumId = (System.Byte)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.ObjectTypeEnumId - 1)];
					// The original key values are set to match, so a later update finds the row by
					// the key it was loaded with, even if the key properties are changed
					// afterwards.
					c.OriginalObjectTypeEnumId = c.ObjectTypeEnumId;
					c.OperationTypeEnumId = (System.Byte)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.OperationTypeEnumId - 1)];
					c.OriginalOperationTypeEnumId = c.OperationTypeEnumId;
					c.IsVisibleInSearch = (System.Boolean)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.IsVisibleInSearch - 1)];
					// When the entity factory is not used, key stays null, so the entity gets no
					// tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded entity as Unchanged, so a save right
					// after a load does not write it back.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// Every row read inside the page is added, whether or not its fields were
				// refreshed above. Duplicate key pairs under tracking therefore add the same
				// instance more than once.
				rows.Add(c);
			}
			
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object to read the values from the database.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			// With no row to read, the entity is left untouched and no exception is raised.
			if (!reader.Read())
				return;
			
			entity.ObjectTypeEnumId = (System.Byte)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.ObjectTypeEnumId - 1)];
			// Original key values are read by column name here, while current values are read by
			// ordinal. Both must refer to the same column for the entity to stay consistent.
			entity.OriginalObjectTypeEnumId = (System.Byte)reader["ObjectTypeEnumId"];
			entity.OperationTypeEnumId = (System.Byte)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.OperationTypeEnumId - 1)];
			entity.OriginalOperationTypeEnumId = (System.Byte)reader["OperationTypeEnumId"];
			entity.IsVisibleInSearch = (System.Boolean)reader[((int)UserLogObjectTypeEnumXoperationTypeEnumColumn.IsVisibleInSearch - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object to read the values from the database.</param>
		/// <param name="entity">The MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum entity)
		{
			// Only the first row of the first table is used. An empty data set throws here instead
			// of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ObjectTypeEnumId = (System.Byte)dataRow["ObjectTypeEnumId"];
			entity.OriginalObjectTypeEnumId = (System.Byte)dataRow["ObjectTypeEnumId"];
			entity.OperationTypeEnumId = (System.Byte)dataRow["OperationTypeEnumId"];
			entity.OriginalOperationTypeEnumId = (System.Byte)dataRow["OperationTypeEnumId"];
			entity.IsVisibleInSearch = (System.Boolean)dataRow["IsVisibleInSearch"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		///<summary>
		/// Loads the entities related to an <see cref="MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// Each related entity is taken from the entity cache when present, otherwise it is loaded by __ObjectTypeEnumId or __OperationTypeEnumId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object for which you which to load child entities.</param>
		/// <param name="deep">
		/// Decides the type of Deep Loading to perform.
		/// True: TList&lt;T&gt; child collections will be loaded recursively.
		/// False: Only 1-1 relationships (Many-to-1 and 1-to-1) will be loaded.
		/// </param>
		/// <param name="deepLoadType">DeepLoad Type to use to load child entities associated with this entity.</param>
		/// <param name="childTypes">Types of property collection to deep load.
		/// Return Type: A strongly-typed collection of UserLogObjectTypeEnumXoperationTypeEnum objects.
		/// </param>
		/// <param name="innerList">A Hashtable of child types that may need to be deep loaded.</param>
		public override  void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
				
			#region ObjectTypeEnumIdSource	
			// The related type record is loaded only when the session allows this path and the
			// property is still null, so a value already set on the entity is never replaced.
			if (CanDeepLoad(entity, "UserLogObjectTypeEnum|ObjectTypeEnumIdSource", deepLoadType, innerList) 
				&& entity.ObjectTypeEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ObjectTypeEnumId;
				// The entity cache is tried first, under a key built from the single primary-key
				// value. The provider's GetById is called only when the cache has no match.
				MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserLogObjectTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.ObjectTypeEnumIdSource = tmpEntity;
				else
					entity.ObjectTypeEnumIdSource = DataRepository.UserLogObjectTypeEnumProvider.GetById(transactionManager, entity.ObjectTypeEnumId);
				
				if (deep && entity.ObjectTypeEnumIdSource != null)
				{
					// SkipChildren is set while the related record is deep loaded, which keeps the
					// recursion from loading that record's child collections. It is cleared
					// afterwards, so the rest of this load is not affected.
					innerList.SkipChildren = true;
					DataRepository.UserLogObjectTypeEnumProvider.DeepLoad(transactionManager, entity.ObjectTypeEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion

			#region OperationTypeEnumIdSource	
			// This is the same cache-first lookup as above, for the operation type.
			if (CanDeepLoad(entity, "UserLogOperationTypeEnum|OperationTypeEnumIdSource", deepLoadType, innerList) 
				&& entity.OperationTypeEnumIdSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.OperationTypeEnumId;
				MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum tmpEntity = EntityManager.LocateEntity<MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.UserLogOperationTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.OperationTypeEnumIdSource = tmpEntity;
				else
					entity.OperationTypeEnumIdSource = DataRepository.UserLogOperationTypeEnumProvider.GetById(transactionManager, entity.OperationTypeEnumId);
				
				if (deep && entity.OperationTypeEnumIdSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.UserLogOperationTypeEnumProvider.DeepLoad(transactionManager, entity.OperationTypeEnumIdSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion

			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string , KeyValuePair<Delegate, object>>();

			
			//re-load the Parent Collections that are loaded deeper.
			foreach(KeyValuePair<Delegate, object> kvp in deepHandles.Values) 
			{ 
				kvp.Key.DynamicInvoke((object[])kvp.Value); 
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum object with criteria based of the child 
		/// Type property array and DeepSaveType.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum instance</param>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes">Type Array of child objects to save</param>
		/// <param name="innerList">A Hashtable of child types that may need to be deep saved</param>
		/// <returns>Success</returns>
		public override  bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.UserLogObjectTypeEnumXoperationTypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region ObjectTypeEnumIdSource
			// The parent type records are saved before the root entity. The root's foreign key is
			// then copied from the saved record's Id, so a newly inserted parent's key is in place
			// before the root row is written.
			if (CanDeepSave(entity, "UserLogObjectTypeEnum|ObjectTypeEnumIdSource", deepSaveType, innerList) 
				&& entity.ObjectTypeEnumIdSource != null)
			{
				DataRepository.UserLogObjectTypeEnumProvider.Save(transactionManager, entity.ObjectTypeEnumIdSource);
				entity.ObjectTypeEnumId = entity.ObjectTypeEnumIdSource.Id;
			}
			#endregion 
			
			#region OperationTypeEnumIdSource
			if (CanDeepSave(entity, "UserLogOperationTypeEnum|OperationTypeEnumIdSource", deepSaveType, innerList) 
				&& entity.OperationTypeEnumIdSource != null)
			{
				DataRepository.UserLogOperationTypeEnumProvider.Save(transactionManager, entity.OperationTypeEnumIdSource);
				entity.OperationTypeEnumId = entity.OperationTypeEnumIdSource.Id;
			}
			#endregion 
			
			// Save Root Entity through Provider, if not already saved in delete
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string , KeyValuePair<Delegate, object>>();

			//Fire all DeepSave Items
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			// Save Root Entity through Provider, if deleted
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			deepHandles = null;
			// True is returned once the steps complete. Save results are not checked here.
			return true;
		}
		#endregion
	} // end class
	
	#region UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder
	
	///<summary>
	///Strongly-typed collection for the UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder class.
	///</summary>
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder : SqlFilterBuilder<UserLogObjectTypeEnumXoperationTypeEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if sets to <c>true</c> [ignore case].</param>
		public UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if sets to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if sets to <c>true</c> [use and].</param>
		public UserLogObjectTypeEnumXoperationTypeEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors

	} // end class
	#endregion

	#region UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder
	
	///<summary>
	///Strongly-typed collection for the UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder class.
	///</summary>
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<UserLogObjectTypeEnumXoperationTypeEnumColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder() : base() { }

		
		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if sets to <c>true</c> [ignore case].</param>
		public UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if sets to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if sets to <c>true</c> [use and].</param>
		public UserLogObjectTypeEnumXoperationTypeEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	} // end class
	#endregion

	#region UserLogObjectTypeEnumXoperationTypeEnumSortBuilder
	
	///<summary>
	///  A Sql sort builder. 
	///  It is useful for defining a strongly typed sort clause.
	///</summary>	
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumXoperationTypeEnumSortBuilder : SqlSortBuilder<UserLogObjectTypeEnumXoperationTypeEnumColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the UserLogObjectTypeEnumXoperationTypeEnumSortBuilder class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumSortBuilder():base()
		{
		}
		
		#endregion Constructors

	} // end class
	#endregion

} // end namespace
