#region using directives

using System;
using System.Data;

using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;


using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class for <see cref="DocumentGroupTreeStructureProvider"/> that is a generated class
	/// and intended to help you manage the data in the underlying table.
	/// You cannot add source code in this file as it will be regenerated, so you should instead
	/// plan on declaring and defining a new class that inherits from
	/// the <see cref="MeltaRex.NetTiers.Data.Bases.DocumentGroupTreeStructureProviderBaseCore">DocumentGroupTreeStructureProviderBaseCore</see> class.
	///</summary>
	///<remarks>
	/// This class provides you with the following behaviors:
	///
	///- Add, Get, Update and Delete data from the datasource.	///- Entity properties that contain the physical datasource name of the data column.
	///- Events that fire when data changes.
	///
	///
	/// Setup:
	/// 
	///To wire-up the NetTiers components to start serving your entity classes from here you have to inherit your Provider class from
	///<see cref="DocumentGroupTreeStructureProvider"/> and override the My property to return your derived provider:
	/// 
	///[C#]
	///<code>
	///public sealed class MyDocumentGroupTreeStructureProvider : DocumentGroupTreeStructureProviderBase
	///{
	///	// Singleton instance
	///	private static readonly MyDocumentGroupTreeStructureProvider _instance = new MyDocumentGroupTreeStructureProvider();
	///
	///	public static new MyDocumentGroupTreeStructureProvider Instance
	///	{
	///		get { return _instance; }
	///	}
	///}
	///</code>
	///
	///Then you must instruct the framework to use your provider by adding the following configuration
	///to the providers element of your DataAccess element in the web.config file.
	///Make sure both the name attribute and the type attribute are fully qualified so
	///that your provider can be loaded via reflection.
	///
	///[XML]
	///<code>
	/// &lt;add
    /// name="MyDocumentGroupTreeStructureProvider"
    /// type="MyDataLayer.MyDocumentGroupTreeStructureProvider, MyDataLayer"/&gt;
	///</code>
	///
	/// <br/>
	/// Finally, you need to add the following attribute to your entity class to inform
	/// NetTiers to use your provider instead of the default provider.
	///[C#]
	///<code>
	///public partial class DocumentGroupTreeStructure {}
	///</code>
	///[VB.NET]
	///<code>
	///Partial Public Class DocumentGroupTreeStructure
	///End Class
	///</code>
	///The attribute can also be included in the NetTiersServiceSection configuration by adding 
	/// the fully qualified name of the class:
	///[XML]
	///<code>
	/// &lt;add name="DocumentGroupTreeStructure" provider="MyDataLayer.MyDocumentGroupTreeStructureProvider"/&gt;
	///</code>
	/// <br/><br/>
	/// The override property can be done at deeper level, such as to specifically change the
	/// behavior fo the Delete methods or the SelectAll method for a single table, as opposed
	/// to all tables in a hierarchy or in the entire datalayer.  An example is better:
	///[C#]
	///<code>
	///public partial Category
	///{
	///    private readonly MyCategoryProviderBase _myCategoryProvider = new MyCategoryProviderBase();
	///    public override CategoryProviderBase CategoryProvider
	///    {
	///        get { return _myCategoryProvider; }
	///    }
	///}
	///</code>
	///
	///Finally, a good way to apply property overrides at a deep level without needing to
	///use code is to create virtual functions that override your resolution strategy around
	///the GetterSetterStatements or SetterGetterStatements collections: for instance, to change
	///the behavior of a field "foo" that was not read only to call the net admin app instead of
	///changing it directly, one could override the Foo_Set() method to call into an additional
	///function that overrode the actual change of value (which is now in Foo_SetCore by default), for instance
	///by calling through VersioningService into NetAdmin, with a user that had the NetAdmin security privileges,
	///instead.  Specifically, instead of changing the value of "foo" via this code:
	///[C#]
	///<code>
	///public string Foo
	///{
	///    get
	///    {
	///        return this.foo;
	///    }
	///    set
	///    {
	///        this.foo = value;
	///    }
	///}
	///</code>
	/// Allow the entity to create these statements:
	///[C#]
	///<code>
	///public string Foo
	///{
	///    get
	///    {
	///        return this.foo;
	///    }
	///    set
	///    {
	///        this.Foo_Set(value);
	///    }
	///}
    /// 
	/// protected virtual void Foo_Set(string value)
	/// {
	///     this.Foo_SetCore(value);
	/// }
	/// 
	/// protected virtual void Foo_SetCore(string value)
	/// {
	///     this.foo = value;
	/// }
	///</code>
	/// This way, you can simply override Foo_SetCore in your derived entity class to change which
	/// mechanism is used whenever Foo is changed, regardless of which source code calls it.
	///</remarks>
	/// <seealso cref="MeltaRex.NetTiers.Data.DocumentGroupTreeStructureProvider"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructureKey"/>
	public abstract class DocumentGroupTreeStructureProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure, MeltaRex.NetTiers.Entities.DocumentGroupTreeStructureKey>
	{
		#region Abstract Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeStructureId">Identity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, long _treeStructureId);

		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeStructureId">Identity</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure GetByTreeStructureId(TransactionManager transactionManager, long _treeStructureId, int start, int pageLength, out int count);

		#endregion Abstract Methods
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on the primary key(s) of the DocumentGroupTreeStructure object specified.</remarks>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param> 
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTreeStructureKey key)
		{
			// Only TreeStructureId is taken from the key, so it is the sole part of the key that
			// determines which row is deleted.
			return Delete(transactionManager, key.TreeStructureId);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on the primary key(s) of the DocumentGroupTreeStructure object specified.</remarks>
		/// <param name="_treeStructureId">Identity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(long _treeStructureId)
		{
			// A null transaction manager runs the delete outside any caller transaction.
			return Delete(null, _treeStructureId);
		}

		#endregion Delete Methods
	
		#region Get By Index Methods
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <remarks>Gets based on the primary key(s) of the DocumentGroupTreeStructure object specified.</remarks>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param> 
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTreeStructureKey key, int start, int pageLength)
		{
			// Get by key is routed to the identity lookup so both paths share one implementation.
			return GetByTreeStructureId(transactionManager, key.TreeStructureId, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="_treeStructureId">Identity</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure GetByTreeStructureId(long _treeStructureId)
		{
			// The count returned by the full overload is discarded; the -1 only satisfies definite
			// assignment before the out call.
			int count = -1;
			// Passing a null transaction manager and a page of 0 to int.MaxValue asks for every
			// matching row outside any transaction.
			return GetByTreeStructureId(null,_treeStructureId, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="_treeStructureId">Identity</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure GetByTreeStructureId(long _treeStructureId, int start, int pageLength)
		{
			int count = -1;
			return GetByTreeStructureId(null, _treeStructureId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeStructureId">Identity</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure GetByTreeStructureId(TransactionManager transactionManager, long _treeStructureId)
		{
			int count = -1;
			return GetByTreeStructureId(transactionManager, _treeStructureId, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeStructureId">Identity</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure GetByTreeStructureId(TransactionManager transactionManager, long _treeStructureId, int start, int pageLength)
		{
			int count = -1;
			return GetByTreeStructureId(transactionManager, _treeStructureId, start, pageLength, out count);
		}
		 
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="_treeStructureId">Identity</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure GetByTreeStructureId(long _treeStructureId, int start, int pageLength, out int count)
		{
		
			// Same lookup without a transaction, but the match count is passed back to the caller.
			return GetByTreeStructureId(null, _treeStructureId, start, pageLength, out count);
		}
		
		#endregion Get By Index Methods
		#region Fill

		/// <summary>
		/// Copies at most pageLength rows from the reader into rows, after skipping the first start
		/// rows, and returns the same list it was given. Column 0 must be Tree_Structure and column
		/// 1 Tree_Structure_ID, because the values are read by position.
		/// </summary>
		public static TList<DocumentGroupTreeStructure> Fill(IDataReader reader, TList<DocumentGroupTreeStructure> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop so every row in one call uses the
			// same factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the reader runs out while skipping, the list is returned unchanged rather
				// than an error being raised.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// An int.MaxValue page length reads until the reader is exhausted, which is how the
			// overloads without paging fetch every match.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// Stays null when the entity factory is off, so such entities get a null tracking
				// key.
				string key = null;

				DocumentGroupTreeStructure c = null;				
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the Tree_Structure_ID value,
					// for example "DocumentGroupTreeStructure|42"; it must match the key used
					// elsewhere or EntityManager creates a second instance for the same row.
					key = new StringBuilder("DocumentGroupTreeStructure")
					.Append("|").Append((System.Int64)reader[1]).ToString();
					// With tracking enabled, LocateOrCreate can hand back an instance already held
					// in memory, so the state check below decides whether its values are replaced.
					c = EntityManager.LocateOrCreate<DocumentGroupTreeStructure>(
					key.ToString(), // EntityTrackingKey
					"DocumentGroupTreeStructure",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new DocumentGroupTreeStructure();
				}

				// The row is overwritten only when tracking is off, the entity is newly added, or
				// the load policy allows it: PreserveChanges refreshes only Unchanged entities so
				// pending edits survive, and DiscardChanges refreshes only entities that carry
				// edits, since an Unchanged tracked entity already matches what was loaded.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking && (
						(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
						(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					))
					)
				{			
					// Entity events are suppressed while the columns are assigned so listeners do
					// not see a half-loaded row; they are switched back on afterwards.
					c.SuppressEntityEvents = true;
					// The direct casts throw if a column holds DBNull or a different type.
					c.TreeStructure = (System.String)reader[0];
					c.TreeStructureId = (System.Int64)reader[1];
			c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline so a
					// later Save does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}	
				// The entity is added even when the load policy skipped overwriting it, so the
				// result always holds one entry per row read.
				rows.Add(c);
			}
			return rows;
		} // method

		/// <summary>
		/// Reads only the first row of the reader into an existing entity; if there is no row the
		/// entity keeps its current values and state.
		/// </summary>
		public static void RefreshEntity(IDataReader reader, DocumentGroupTreeStructure entity)
		{
			if (!reader.Read())
				return;
	
			entity.TreeStructure = (System.String)reader[0];
			entity.TreeStructureId = (System.Int64)reader[1];
		
			entity.AcceptChanges();
		}
		/// <summary>
		/// Refreshes the <see cref="DocumentGroupTreeStructure"/> object from the <see cref="DataSet"/>.
		/// </summary>		
		/// <param name="dataSet">The <see cref="DataSet"/> containing the data.</param>
		/// <param name="entity">The <see cref="DocumentGroupTreeStructure"/> object to refresh.</param> 
		public static void RefreshEntity(DataSet dataSet, DocumentGroupTreeStructure entity)
		{
			// Only the first row of the first table is used; an empty table throws rather than
			// returning. Columns are looked up by name here, unlike the positional reads in Fill.
			DataRow row = dataSet.Tables[0].Rows[0];
			entity.TreeStructure = (System.String)row["Tree_Structure"];
			entity.TreeStructureId = (System.Int64)row["Tree_Structure_ID"];
			// Accepting changes after the copy makes the refreshed values the entity's unchanged
			// state.
			entity.AcceptChanges();
		}

				#endregion
#region DeepLoad

		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		///<remarks>
		/// Use this method to load the child <see cref="IEntity"/> objects in this object.
		/// Deep loading retrieves data Until all properties on the returned <see cref="IEntity"/> class
		/// are set to a value, including all child properties.
		/// 
		/// This method should be overriden in classes inheriting from this one to extend
		/// functionality or modify the process such as controlling what gets loaded when.	
		/// In most cases, the architecture can be changed to specify deep load behavior at the contextual level.
		/// See "Executing Methods in Different Ways" in http://www.mygenerationsoftware.com/portal/default.aspx?alias=www.mygenerationsoftware.com/portal/tutorials
		/// <br/>
		/// The type indicated is a granular mechanism which provides specific rules about what should be 
		/// loaded when.	
		/// 
		/// <para>
		/// The types of objects affected by this method include: 
		///<list type="bullet">
		///		<item>
		///			<description><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/></description>
		///		</item>
		///	</list>
		///</para></remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">An <see cref="IEntity"/> object that was previously obtained
		///from the database using any of the Get<b>XYZ</b>() methods.</param>
		///<param name="deep">Indicates whether to get child <see cref="IEntity"/> objects as well.</param>
		///<param name="deepLoadType">Type of deep load.</param>
		///<param name="childTypes">List of <see cref="IEntity"/> Types for DeepLoad.  
		/// This parameter is required if you pass in DeepLoadType.Include.</param>
		///<param name="innerList">Collection of <see cref="IEntity"/> objects to exclude from deep loading
		/// if <paramref name="deepLoadType"/> is set to <see cref="DeepLoadType.Exclude"/>
		/// <seealso cref="MeltaRex.NetTiers.Data.DeepLoadType"/>.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than treated as an error.
			if (entity == null)
			{
				return;
			}
			// No child collections are registered for this entity, so the dictionary stays empty
			// and the loop below runs no delegates.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
	
			// Once all pending async calls are completed, call scheduled delegates to fix up the item
			foreach(KeyValuePair<Delegate, object> kvp in deepHandles.Values)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
			deepHandles = null;
		}
		
		#endregion 

		#region DeepSave
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child <see cref="IEntity"/> objects that have been loaded already in this object.
		/// Deep Saving persists an entire object graph of <see cref="IEntity"/>
		/// objects. If an object is new, it is inserted, if an entity is marked for deletion, it is deleted, else it is updated.
		/// Each <see cref="IEntity"/> object and all its property collections are iterated and saved in a single transaction.
		/// 
		/// This method should be overriden in classes inheriting from this one to extend
		/// functionality or modify the process such as saving objects in a different order.	
		/// In most cases, the architecture can be changed to specfiy deep save behavior at the contextual level.
		/// See "Executing Methods in Different Ways" in http://www.mygenerationsoftware.com/portal/default.aspx?alias=www.mygenerationsoftware.com/portal/tutorials
		/// <br/>
		/// The type indicated is a granular mechanism which provides specific rules about what should be 
		/// loaded when.
		/// 
		/// <para>
		/// The types of objects affected by this method include: 
		///<list type="bullet">
		///		<item>
		///			<description><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/></description>
		///		</item>
		///	</list>
		///</para></remarks> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instance</param>
		/// <param name="deepSaveType">Type of deep load.</param>
		/// <param name="childTypes">List of <see cref="IEntity"/> Types for DeepSave.  
		/// This parameter is required if you pass in DeepSaveType.Include.</param>
		/// <param name="innerList">Collection of <see cref="IEntity"/> objects to exclude from deep saving
		/// if <paramref name="deepSaveType"/> is set to <see cref="DeepSaveType.Exclude"/>
		/// <seealso cref="MeltaRex.NetTiers.Data.DeepSaveType"/>.</param>
		/// <returns>Success</returns> 
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{	
			// Returns false for a null entity; every non-null entity returns true.
			if (entity == null)
			{
				return false;
			}
	
			// A live entity is saved before any child handling so dependants could reference its
			// stored row.
			if (!entity.IsDeleted)
					Save(transactionManager,entity);
			
			// Nothing is registered here, so this loop has no effect for this type.
			Dictionary<string, KeyValuePair<Delegate,object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate,object>>();
			// Once all pending async calls are completed, call scheduled delegates to fix up the item
			foreach(KeyValuePair<Delegate, object> kvp in deepHandles.Values)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
		
			// A deleted entity is saved only after the child step, so dependent rows would be
			// removed before the parent row.
			if (entity.IsDeleted)
				Save(transactionManager,entity);
				
			deepHandles = null;
			
			return true;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureProviderBaseCore"/> class.
		/// </summary>
		protected DocumentGroupTreeStructureProviderBaseCore()
		{
		}

		#endregion Constructors
	} // End Class
	
	#region DocumentGroupTreeStructureFilterBuilder

	///<summary>
	///Used to create query filters for the createWhere clause in queries.
	///</summary>	
	[CLSCompliant(true)]
	public class DocumentGroupTreeStructureFilterBuilder : SqlFilterBuilder<DocumentGroupTreeStructureColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureFilterBuilder"/> class.
		/// </summary>
		public DocumentGroupTreeStructureFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public DocumentGroupTreeStructureFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public DocumentGroupTreeStructureFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}

	#endregion DocumentGroupTreeStructureFilterBuilder
	#region DocumentGroupTreeStructureParameterBuilder

	///<summary>
	///Used to create query filters for the createWhere clause in queries.
	///</summary>	
	[CLSCompliant(true)]
	public class DocumentGroupTreeStructureParameterBuilder : ParameterizedSqlFilterBuilder<DocumentGroupTreeStructureColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureParameterBuilder"/> class.
		/// </summary>
		public DocumentGroupTreeStructureParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public DocumentGroupTreeStructureParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public DocumentGroupTreeStructureParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}

	#endregion DocumentGroupTreeStructureParameterBuilder
	#region DocumentGroupTreeStructureSortBuilder

	///<summary>
	///Used to create query filters for the createWhere clause in queries.
	///</summary>
	///<remarks>
	/// Inherited from <see cref="SqlSortBuilder<DocumentGroupTreeStructureColumn>"/>
	///</remarks>
	[CLSCompliant(true)] 
	public class DocumentGroupTreeStructureSortBuilder : SqlSortBuilder<DocumentGroupTreeStructureColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeStructureSortBuilder"/> class.
		/// </summary>
		public DocumentGroupTreeStructureSortBuilder() : base(){}
		#endregion Constructors
	}
	
	#endregion DocumentGroupTreeStructureSortBuilder
} // end namespace
