#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Xml.XPath;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any HtmlDocumentTemplate data provider implementation.
	/// </summary>
	public abstract class HtmlDocumentTemplateProviderBase : HtmlDocumentTemplateProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateProviderBase class.
		/// </summary>
		protected HtmlDocumentTemplateProviderBase() { }
	}

	///<summary>
	/// This class is the base class for any <see cref="HtmlDocumentTemplateProviderBase"/> implementation.
	/// It exposes methods commonly seen in data source access classes.
	/// </summary>
	public abstract class HtmlDocumentTemplateProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.HtmlDocumentTemplate, MeltaRex.NetTiers.Entities.HtmlDocumentTemplateKey>
	{
		#region Abstract Methods	
		/// <summary>	
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.HtmlDocumentTemplate class.</returns>
		public abstract MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"> . Unique</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.HtmlDocumentTemplate class.</returns>
		public abstract MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count);
		
		#endregion "Abstract Methods"
		
		/// <summary> 
		/// 	Deletes a row from the DataSource. 
		/// </summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="key">The unique identifier of the row to delete.</param> 
		/// <returns>Returns true if operation is successful.</returns> 
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.HtmlDocumentTemplateKey key)
		{		
			// Unwraps the key to its single Int16 Id.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary> 
		/// 	Deletes a row from the DataSource.
		/// </summary>
		 /// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int16 _id)
		{
			// Deletes with no TransactionManager.
			return Delete(null, _id);
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the specified key.
		/// </summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="key">The unique identifier of the row to retrieve.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.HtmlDocumentTemplate Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.HtmlDocumentTemplateKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}
							
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_id"> Primary Key.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.HtmlDocumentTemplate class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetById(System.Int16 _id)
		{
			int count = -1;
			// int.MaxValue as pageLength means no row limit. The count is discarded.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_id"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.HtmlDocumentTemplate class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetById(System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> Primary Key.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.HtmlDocumentTemplate class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetById(TransactionManager transactionManager, System.Int16 _id)
		{
			int count = -1;
			return GetById(transactionManager,_id, 0, int.MaxValue,out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.HtmlDocumentTemplate class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_id"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.HtmlDocumentTemplate class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key
		/// </summary>
		/// <param name="_name"> . Unique</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetByName(System.String _name)
		{
			int count = -1;
			// Name is a unique key, so at most one row is expected. All matches are read and the
			// count is discarded.
			return GetByName(null, _name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key
		/// </summary>
		/// <param name="_name"> . Unique</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetByName(System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(null, _name, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"> . Unique</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetByName(TransactionManager transactionManager, System.String _name)
		{
			int count = -1;
			return GetByName(transactionManager, _name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"> . Unique</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, _name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key
		/// </summary>
		/// <param name="_name"> . Unique</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.HtmlDocumentTemplate GetByName(System.String _name, int start, int pageLength, out int count)
		{
			return GetByName(null, _name, start, pageLength, out count);
		}
				
		#region DataSet Methods		
				
		/// <summary>
		/// Fill a TList&lt;HtmlDocumentTemplate&gt; From a pre populated DataReader.
		/// This function expects the reader object to match the column names of the database missing the underscore
		/// </summary> 
		/// <param name="reader">Datareader which is pre populated and ready to use for filling this method.</param>
		/// <param name="rows">The collection where we are filling all the item in.</param>
		/// <param name="start">Start result.</param>
		/// <param name="pageLength">How many rows do we want returned.</param>
		public static TList<MeltaRex.NetTiers.Entities.HtmlDocumentTemplate> Fill(IDataReader reader, TList<MeltaRex.NetTiers.Entities.HtmlDocumentTemplate> rows, int start, int pageLength)
		{
			// Provider settings are captured once per call, so all rows share the same tracking
			// and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				if ( !reader.Read() )
					return rows;	// not enough rows, just return
			}
			// Stops after pageLength rows or at the end of the reader, whichever comes first.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break;		// we are done
				// key stays null unless the entity factory is used, and that null is stored as
				// EntityTrackingKey.
				string key = null;
				MeltaRex.NetTiers.Entities.HtmlDocumentTemplate c = null;
				if ( useEntityFactory )
				{
					// The column enum is 1-based and reader ordinals are 0-based. The key is the
					// type name, a pipe and the Int16 id, for example "HtmlDocumentTemplate|7".
					// The cast requires the column to come back as Int16.
					key = new System.Text.StringBuilder("HtmlDocumentTemplate")
					.Append("|")
					.Append((System.Int16)reader[((int)HtmlDocumentTemplateColumn.Id - 1)]).ToString();
					// This may hand back an already-tracked instance, and the check below decides
					// whether it is overwritten.
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.HtmlDocumentTemplate>(
					key.ToString(), // EntityTrackingKey
					"HtmlDocumentTemplate",	//Creational Type
					entityCreationFactoryType,	//Factory used to create entity
					enableEntityTracking	// Track this entity?
					);
				
				}
				else 
				{
					c = new MeltaRex.NetTiers.Entities.HtmlDocumentTemplate();
				}
				// Values are copied only when tracking is off, the entity is Added,
				// PreserveChanges meets an Unchanged entity, or DiscardChanges meets a changed
				// one. In every other case the tracked instance keeps its current values.
				if (!enableEntityTracking ||
				(enableEntityTracking && c.EntityState == EntityState.Added) ||
				(enableEntityTracking &&
				( 
				(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
				|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
				)))
				{
					// Events are suppressed during the field copy and restored after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					c.Id = (System.Int16)reader[((int)HtmlDocumentTemplateColumn.Id - 1)];
					// Name is cast without a DBNull check, so the column is expected never to be
					// null. Html allows null.
					c.Name = (System.String)reader[((int)HtmlDocumentTemplateColumn.Name - 1)];
					c.Html = (reader.IsDBNull(((int)HtmlDocumentTemplateColumn.Html - 1)))?null:(System.String)reader[((int)HtmlDocumentTemplateColumn.Html - 1)];
					c.EntityTrackingKey = key;
					// Marks the loaded values as the entity's unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added to rows even when its values were not refreshed.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> object.
		/// </summary>
		/// <param name="reader">IDataReader to load from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.HtmlDocumentTemplate entity)
		{
			// With no row, the entity is left as it was.
			if ( !reader.Read() )
				return;
			
			// Same 1-based to 0-based ordinal conversion as in Fill.
			entity.Id = (System.Int16)reader[((int)HtmlDocumentTemplateColumn.Id - 1)];
			entity.Name = (System.String)reader[((int)HtmlDocumentTemplateColumn.Name - 1)];
			entity.Html = (reader.IsDBNull(((int)HtmlDocumentTemplateColumn.Html - 1)))?null:(System.String)reader[((int)HtmlDocumentTemplateColumn.Html - 1)];
			entity.AcceptChanges();
		}
		#endregion
		
		/// <summary>  
		/// 	Refreshes the <see cref="T:MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> object using the supplied <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> instance containing the data to transfer to entity.</param>
		/// <param name="entity">A <see cref="T:MeltaRex.NetTiers.Entities.HtmlDocumentTemplate"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.HtmlDocumentTemplate entity)
		{
			// Only the first row of the first table is read. An empty table throws here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			//restore the key values in case the _entity has been modified
			((HtmlDocumentTemplateBase) entity).Id = (System.Int16) dataRow["Id"];
			((HtmlDocumentTemplateBase) entity).Name = (System.String) dataRow["Name"];
			((HtmlDocumentTemplateBase) entity).Html = Convert.IsDBNull(dataRow["HTML"]) ? null : (System.String)dataRow["HTML"];
			
			// Accepting changes clears the modified state that the assignments just produced.
			entity.AcceptChanges();
		}
		#region Deep Load Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child _entity associated with this object with filters or for more than just this current level.
		/// If you just need to load the first level of child _entity, then the load all methods would make more sense.
        /// </remarks>
		/// <param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="HtmlDocumentTemplate"/> object for which to retrieve the child entities.</param>
		/// <param name="deep">
		///	Boolean. True to recursively include nested levels. 
		///	A value of true will populate the immediate child entities, plus the next level of child entities.
		/// You must specify true, even if you are using deep loading along two paths (such as deepLoadType = DeepLoadType.IncludeChildren, Type[] {typeof(Employee), typeof(Order)})
		///	</param>
		/// <param name="deepLoadType">
		///	DeepLoadType enum.
		///	You can customize the load behaviour further by specifying an explicit load type (include/exclude), and the collection of child types to take into 
		///	consideration when filtering on include/exclude.
		///	See comments on <see cref="DeepLoadType"/> to see what child types should be passed on to DeepLoad() for each enum value.
		/// </param>
		/// <param name='childTypes'>
		///	Type[].
		///	An array of Type objects used in conjunction with the second parameter. The types defined in this array represent the child types to include or exclude when deep loading.
		///	You can deep load a single child property (such as Customer) or a higher level collection (such as Orders)
		///	See comments on <see cref="DeepLoadType"/> to see what child types should be passed on to DeepLoad() for each enum value.
		///	</param>
		/// <param name='childPropertyNames'>
		///	A list of child property names within the Entity to specifically include or exclude when doing a property load. Examples would include:
		///	- EmployeeId
		/// - Customer
		/// - OrderCollection
		///	<seealso cref="T:MeltaRex.NetTiers.Entities.HtmlDocumentTemplateColumn"/>
		///	</param>
		/// <remarks>
		/// See above in the regions for more information about the DeepLoad method.
		///	</remarks>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.HtmlDocumentTemplate entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored. No relation is loaded for this type.
			if (entity == null)
				return;
			
			
			//Relationship Loop
			Dictionary<string, KeyValuePair<Delegate, object>> delegateList = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach ( KeyValuePair<Delegate, object> pair in delegateList.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			delegateList = null;
		}
		#endregion Deep Load

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save( <see cref="IEntity"/>) Methods that take IEntity as parameter
		/// Only work on strongly typed entity objects that inherit IEntity interface
		/// e.g Employee Entity inherit IEntity interface, so this method will work on Employee Entity 
		/// but EmployeeProperty can not be used with this method as it does not 
		/// inherit IEntity interface instead it uses IEntityId interface
        ///	<seealso cref="IEntity"/>
        ///	<seealso cref="IEntityId"/>
		/// </summary>
		/// <param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="IEntity"/> object for which to save the child entities.</param>
		/// <param name="deepSaveType">
		///	DeepSaveType enum.
		/// You can customize the save behaviour further by specifying an explicit save type (include/exclude), and the collection of child types to take into 
		///	consideration when filtering on include/exclude.
		///	See comments on <see cref="DeepSaveType"/> to see what child types should be passed on to DeepSave() for each enum value.
		/// </param>
		/// <param name='childTypes'>
		///	Type[].
		///	An array of Type objects used in conjunction with the second parameter. The types defined in this array represent the child types to include or exclude when deep loading.
		///	You can deep save a single child property (such as Customer), or a higher level collection (such as Orders)
		/// You cannot include children of child types that are read-only, you must instead create a call to DataRepository.Provider.DeepSave for those types.
		///	See comments on <see cref="DeepSaveType"/> to see what child types should be passed on to DeepSave() for each enum value.
		///	</param>
		/// <remarks>
		/// See above in the regions for more information about the DeepLoad method.
		///	</remarks>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.HtmlDocumentTemplate entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returns false only for a null entity. Otherwise the result is true.
			if (entity == null)
				return false;
			
			
			// A non-deleted row is saved before the relationship loop and a deleted row after it,
			// so dependents are handled between insert and delete.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			//Relationship Loop
			Dictionary<string, KeyValuePair<Delegate, object>> delegateList = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach ( KeyValuePair<Delegate, object> pair in delegateList.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			delegateList = null;
			return true;
		}
		#endregion DeepSave Methods
	}
}
