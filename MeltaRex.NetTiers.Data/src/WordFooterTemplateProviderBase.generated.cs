#region Using Directives
using System;
using System.Data;
using System.Data.Sql;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// Abstract base class for WordFooterTemplate data providers.
	/// </summary>
	public abstract class WordFooterTemplateProviderBase : WordFooterTemplateProviderBaseCore
	{	
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WordFooterTemplateProviderBase"/> class.
		/// </summary>
		protected WordFooterTemplateProviderBase() : base()
		{
		}
		#endregion Constructors
	} //End Class

	///<summary>
	/// This class is the base class for any <see cref="WordFooterTemplateProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods that are built based on mapping your
	/// stored procedure names that you specify in the .netTiers templates and inserted into
	/// each DataRepository Provider. The default constructor uses the DefaultSettings from the data section and sets the
	/// ConnectionName and ProviderInvariantName properties of the class. It also provides additional constructors to conditionally
	/// use another connectionName and connectionString to connect.
	///</summary>
	///<remarks>
	/// <para>This implementation is based on the standard patterns and practices for .NET development</para>
    /// <para>
	/// Domain Specific Methods : GetById, GetById, GetById, GetById
	/// </para>	
	/// <para>
	/// Insert Methods:
	/// <list type="bullet"><item><term>Insert(WordFooterTemplate entity)</term></item></list>
	/// <list type="bullet"><item><term>Insert(TransactionManager transactionManager, WordFooterTemplate entity)</term></item></list>
	/// <list type="bullet"><item><term>Insert(WordFooterTemplate entity, bool useTransaction)</term></item></list>
	/// </para>
	/// <para>
	/// Update Methods: 
	/// <list type="bullet"><item><term>Update(WordFooterTemplate entity)</term></item></list>
	/// <list type="bullet"><item><term>Update(TransactionManager transactionManager, WordFooterTemplate entity)</term></item></list>
	/// <list type="bullet"><item><term>Update(WordFooterTemplate entity, bool useTransaction)</term></item></list>
	/// Delete Methods:
	/// <list type="bullet"><item><term>Delete(WordFooterTemplate entity)</term></item></list>
	/// <list type="bullet"><item><term>Delete(TransactionManager transactionManager, WordFooterTemplate entity)</term></item></list>	
	/// <list type="bullet"><item><term>Delete(WordFooterTemplate entity, bool useTransaction)</term></item></list>
	/// <list type="bullet"><item><term>Delete(System.Int16 _id)</term></item></list>	<list type="bullet"><item><term>Delete(TransactionManager transactionManager, System.Int16 _id)</term></item></list>	
	/// </para>
	/// <para>Fill Methods:
	/// <list type="bullet"><item><term>IList&lt;WordFooterTemplate&gt; Fill(IDataReader reader, IList&lt;WordFooterTemplate&gt;rows, int start, int pageLength)</term></item></list>
	/// </para>	
	/// <para>Refresh Methods: <list type="bullet"><item><term>RefreshEntity(IDataReader reader, WordFooterTemplate entity)</term></item>
	/// <item><term>RefreshEntity(DataSet dataSet, WordFooterTemplate entity)</term></item></list></para>
	/// <para>DeepLoad Method: DeepLoad(WordFooterTemplate entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes)</para>
	/// <para>DeepSave Method: DeepSave(WordFooterTemplate entity,DeepSaveType deepSaveType,Type[] childTypes)</para>
	/// </remarks>
	public abstract class WordFooterTemplateProviderBaseCore : EntityProviderBase<MeltaRex.NetTiers.Entities.WordFooterTemplate, MeltaRex.NetTiers.Entities.WordFooterTemplateKey>
	{
	
		#region Abstract Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int16 _id);

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-one relationship with one key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> instance.</returns>
		public abstract MeltaRex.NetTiers.Entities.WordFooterTemplate GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count);
		
		#endregion

		#region Delete Methods 
					
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the record to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WordFooterTemplateKey key)
		{
			// The key's Id is the only primary-key column, so a key delete reduces to the Int16
			// delete.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int16 _id)
		{
			// A null transaction manager runs the delete outside any caller transaction.
			return Delete(null, _id);
		}
		#endregion Delete Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MeltaRex.NetTiers.Entities.WordFooterTemplate Get(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WordFooterTemplateKey key, int start, int pageLength)
		{
			// The lookup uses only key.Id, and the paging window passes through unchanged.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-one relationship with one key.
		/// </summary>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> instance.</returns>
		public MeltaRex.NetTiers.Entities.WordFooterTemplate GetById(System.Int16 _id)
		{
			// The out parameter must be initialised, and its result is discarded.
			int count = -1;
			// Start 0 with int.MaxValue reads every matching row.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-one relationship with one key.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WordFooterTemplate GetById(System.Int16 _id, int start, int pageLength)
		{
			// The caller's paging window is used and the total count is dropped.
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-one relationship with one key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WordFooterTemplate GetById(TransactionManager transactionManager, System.Int16 _id)
		{
			// This is a full-range read enlisted in the supplied transaction.
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-one relationship with one key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WordFooterTemplate GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength)
		{
			// The paging window is forwarded and the count is discarded.
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria referencing one-to-one relationship with one key.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">count.</param>
		/// <remarks>This method is generated if and only if a corresponding index exists in database.</remarks>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> class.</returns>
		public MeltaRex.NetTiers.Entities.WordFooterTemplate GetById(System.Int16 _id, int start, int pageLength, out int count)
		{
			// A null transaction manager leaves the read outside any caller transaction, while the
			// count is still returned to the caller.
			return GetById(null, _id, start, pageLength, out count);
		}

		#endregion
		
		#region Fill Methods	

		/// <summary>
		/// Fill a TList&lt;WordFooterTemplate&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">a <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="rows">The collection to be filled.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// The reader will be positioned where the reading stopped. 
		/// You are responsible to call reader.Close() once you stop reading
		/// </remarks>
		/// <returns>A TList&lt;WordFooterTemplate&gt; instance.</returns>
		public static MeltaRex.NetTiers.Entities.TList<WordFooterTemplate> Fill(IDataReader reader, MeltaRex.NetTiers.Entities.TList<WordFooterTemplate> rows, int start, int pageLength)
		{
			// Provider flags are captured once, so all rows in this page follow one set of
			// caching, tracking and load-policy rules.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool enabledCaching = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
			// Skipped rows are read and discarded. If there are fewer than start rows, rows is
			// returned with nothing added.
			for (int i = 0; i < start; i++)
			{			
				if(!reader.Read())
					return rows; // not enough rows, just return
			}
			// No more than pageLength rows are added, and running out of rows simply stops the
			// loop.
			for (int i = 0; i < pageLength; i++)
			{
				if(!reader.Read())
					break; // we are done
				// The key remains null when the entity factory is disabled, and that null becomes
				// the entity's tracking key.
				string key = null;
				
				MeltaRex.NetTiers.Entities.WordFooterTemplate c = null;
								
				if(enabledCaching)
				{				
					// Column enum values are 1-based, hence the minus 1. Id 7 yields the tracking
					// key "WordFooterTemplate|7".
					key = new System.Text.StringBuilder("WordFooterTemplate")
					.Append("|").Append((System.Int16)reader[((int)WordFooterTemplateColumn.Id - 1)]).ToString();
					
					// With tracking on, an instance already registered under the same key is
					// returned instead of a new one.
					c = MeltaRex.NetTiers.Entities.EntityManager.LocateOrCreate<MeltaRex.NetTiers.Entities.WordFooterTemplate>(
					key.ToString(), // EntityTrackingKey
					"WordFooterTemplate",    //Creational Type
					entityCreationFactoryType, // Factory used to create entity instance
					enableEntityTracking); // Track this entity?

				}
				else
				{
				// With the factory off, each row produces a separate, untracked instance.
				c = new MeltaRex.NetTiers.Entities.WordFooterTemplate();
				}
				
				
				// Fields are overwritten only when tracking is off, the instance is newly Added,
				// PreserveChanges applies to an unchanged instance, or DiscardChanges applies to a
				// changed one. In any other case the tracked values stay as they are.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)
				{
					// Change events stay suppressed while loading, so reading from the database
					// does not look like user edits.
					c.SuppressEntityEvents = true;
					c.Id = (System.Int16)reader[((int)WordFooterTemplateColumn.Id - 1)];
					// Name is cast directly, so a DBNull in that column throws instead of yielding
					// null.
					c.Name = (System.String)reader[((int)WordFooterTemplateColumn.Name - 1)];
					// HtmlDocumentTemplateId is nullable, and DBNull maps to null rather than
					// failing the cast.
					c.HtmlDocumentTemplateId = (reader.IsDBNull(((int)WordFooterTemplateColumn.HtmlDocumentTemplateId - 1)))?null:(System.Int32?)reader[((int)WordFooterTemplateColumn.HtmlDocumentTemplateId - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges makes the loaded values the unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Each row read is added even when its tracked instance was not refreshed, so
				// pending edits can appear in the result.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">a <see cref="System.Data.IDataReader"/> object to read from.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, MeltaRex.NetTiers.Entities.WordFooterTemplate entity)
		{
			// With no row available, the entity keeps all of its current values.
			if (!reader.Read()) return;
			
			entity.Id = (System.Int16)reader[((int)WordFooterTemplateColumn.Id - 1)];
			// A DBNull Name makes this cast throw.
			entity.Name = (System.String)reader[((int)WordFooterTemplateColumn.Name - 1)];
			entity.HtmlDocumentTemplateId = (reader.IsDBNull(((int)WordFooterTemplateColumn.HtmlDocumentTemplateId - 1)))?null:(System.Int32?)reader[((int)WordFooterTemplateColumn.HtmlDocumentTemplateId - 1)];
			// After a refresh the entity is unchanged, and any earlier edits are discarded.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> object from a DataSet.
		/// </summary>
		/// <param name="dataSet">The DataSet containing row values.</param>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, MeltaRex.NetTiers.Entities.WordFooterTemplate entity)
		{
			// Only the first row of the first table is read. An empty table or DataSet throws
			// here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int16)dataRow["Id"];
			entity.Name = (System.String)dataRow["Name"];
			// Convert.IsDBNull turns a database null into a null id. Any other value must be an
			// Int32.
			entity.HtmlDocumentTemplateId = Convert.IsDBNull(dataRow["HtmlDocumentTemplateId"]) ? null : (System.Int32?)dataRow["HtmlDocumentTemplateId"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child collection from the <see cref="DeepLoad Method"/> method.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> instance.</param>
		/// <param name="deep">Boolean. True = Deep Load, False = Shallow Load</param>
		/// <param name="deepLoadType">Type <see cref="DeepLoadType"/> of deep (<c>DeepLoadType.IncludeChildren </c> | <c>DeepLoadType.ExcludeChildren</c>)</param>
		/// <param name="childTypes"><see cref="System.Type"/> array of Types of the child collections to Include/Exclude when deep loading.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance of <see cref="DeepSession"/> used for tracking and preventing cyclic deep loading.</param>
		public override void DeepLoad(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WordFooterTemplate entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// Validate the entity object
			if (entity == null)
			{
				// A null entity is ignored. For a non-null entity there are no related objects to
				// load, so the method has no effect.
				return;
			}
		}
		
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the WordFooterTemplate object with criteria based of the child 
		/// Type property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child collection from the <see cref="DeepSave Method"/> method.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.WordFooterTemplate"/> instance</param>
		/// <param name="deepSaveType">Type <see cref="DeepSaveType"/> of deep (<c>DeepSaveType.IncludeChildren </c> | <c>DeepSaveType.ExcludeChildren</c>)</param>
		/// <param name="childTypes"><see cref="System.Type"/> array of Types of the child collections to Include/Exclude when deep saving.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance of <see cref="DeepSession"/> used for tracking and preventing cyclic deep saving.</param>
		/// <returns>Returns true if save succeeded, false otherwise</returns>
		public override bool DeepSave(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.WordFooterTemplate entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Validate the entity object
			if (entity == null)
			{
				// A null entity reports false; every other path returns true.
				return false;
			}
			
			// Save Root Entity through Provider
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Save Root Entity through Provider in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			// True is returned without checking what Save did. Exactly one of the two Save calls
			// above runs, chosen by IsDeleted.
			return true;
		}
		#endregion	
	} // end class	

	#region WordFooterTemplateFilterBuilder

	/// <summary>
	/// Class to aid in the creation of a SqlFilter object that can be used to prepare sql filter statements.
	/// </summary>
	[System.CLSCompliant(true)]
	public class WordFooterTemplateFilterBuilder : SqlFilterBuilder<WordFooterTemplateColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the WordFooterTemplateFilterBuilder class.
		/// </summary>
		public WordFooterTemplateFilterBuilder() : base()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the WordFooterTemplateFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>
		public WordFooterTemplateFilterBuilder(bool ignoreCase): base(ignoreCase)
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the WordFooterTemplateFilterBuilder class.
		/// </summary>
		/// <param name="useAnd">Will be used to set the condition between various filters.</param>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>		
		public WordFooterTemplateFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	
	#endregion WordFooterTemplateFilterBuilder
	
	#region WordFooterTemplateParameterBuilder
	
	/// <summary>Class to aid in the creation of a SqlParameter object that can be used to prepare sql parameter statements, supporting dynamic sql queries.</summary>
	[System.CLSCompliant(true)]
	public class WordFooterTemplateParameterBuilder : ParameterizedSqlFilterBuilder<WordFooterTemplateColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the WordFooterTemplateParameterBuilder class.
		/// </summary>
		public WordFooterTemplateParameterBuilder() : base()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the WordFooterTemplateParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>		
		public WordFooterTemplateParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the WordFooterTemplateParameterBuilder class.
		/// </summary>
		/// <param name="useAnd">Will be used to set the condition between various filters.</param>
		/// <param name="ignoreCase">Pass false if you want to do case sensitive comparisons.</param>		
		public WordFooterTemplateParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	
	#endregion WordFooterTemplateParameterBuilder
	
	#region WordFooterTemplateSortBuilder
	
	/// <summary>
	/// Class to aid in the creation of a SqlSortBuilder object that can be used to prepare sql sort statements.
	/// </summary>
	[System.CLSCompliant(true)]
	public class WordFooterTemplateSortBuilder : SqlSortBuilder<WordFooterTemplateColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WordFooterTemplateSortBuilder class.
		/// </summary>
		public WordFooterTemplateSortBuilder() : base() {}

		#endregion Constructors
	}

	#endregion WordFooterTemplateSortBuilder

} // end namespace
