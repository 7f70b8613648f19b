using System;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The data access of one entity type: what every entity provider does the same way, on top of the reads and
	/// writes that each provider implements for its table. A null transaction manager runs a call outside any
	/// transaction.
	/// </summary>
	/// <typeparam name="Entity">The entity type.</typeparam>
	/// <typeparam name="EntityKey">The entity primary key type.</typeparam>
	[Serializable]
	public abstract class EntityProviderBaseCore<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Events

		/// <summary>Raised before a command of this provider runs.</summary>
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>Raised after a command of this provider has run.</summary>
		public event EventHandler<CommandEventArgs> DataRequested;

		protected virtual void OnDataRequesting(CommandEventArgs e)
		{
			EventHandler<CommandEventArgs> handler = DataRequesting;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnDataRequested(CommandEventArgs e)
		{
			EventHandler<CommandEventArgs> handler = DataRequested;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Table

		/// <summary>The database schema of the table.</summary>
		public virtual string Schema
		{
			get { return "dbo"; }
		}

		/// <summary>The table of the entity.</summary>
		public virtual string TableName
		{
			get { return new Entity().TableName; }
		}

		#endregion

		#region Get

		public Entity Get(EntityKey key)
		{
			return Get(null, key);
		}

		public Entity Get(TransactionManager transactionManager, EntityKey key)
		{
			return Get(transactionManager, key, 0, int.MaxValue);
		}

		/// <summary>The entity of the key, or null.</summary>
		public abstract Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength);

		public TList<Entity> GetAll()
		{
			return GetAll(null);
		}

		public TList<Entity> GetAll(TransactionManager transactionManager)
		{
			int count;
			return GetAll(transactionManager, 0, int.MaxValue, out count);
		}

		public TList<Entity> GetAll(int start, int pageLength, out int count)
		{
			return GetAll(null, start, pageLength, out count);
		}

		/// <summary>The rows from the start-th on, at most pageLength of them; count is the number of all rows.</summary>
		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		public TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			return GetPaged(null, whereClause, orderBy, start, pageLength, out count);
		}

		/// <summary>The page of index start, pageLength rows long, of the rows that match the where clause.</summary>
		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		#endregion

		#region Find

		public TList<Entity> Find(string whereClause)
		{
			return Find((TransactionManager)null, whereClause);
		}

		public TList<Entity> Find(TransactionManager transactionManager, string whereClause)
		{
			int count;
			return Find(transactionManager, whereClause, 0, int.MaxValue, out count);
		}

		public TList<Entity> Find(string whereClause, int start, int pageLength, out int count)
		{
			return Find((TransactionManager)null, whereClause, start, pageLength, out count);
		}

		/// <summary>The rows that match the where clause, "column = value" terms joined by AND or OR.</summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		public TList<Entity> Find(IFilterParameterCollection parameters)
		{
			return Find(null, parameters);
		}

		public TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters)
		{
			return Find(transactionManager, parameters, (string)null);
		}

		public TList<Entity> Find(IFilterParameterCollection parameters, string orderBy)
		{
			return Find(null, parameters, orderBy);
		}

		public TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			return Find(transactionManager, parameters, sortColumns.ToString());
		}

		public TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy)
		{
			int count;
			return Find(transactionManager, parameters, orderBy, 0, int.MaxValue, out count);
		}

		public TList<Entity> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			return Find(null, parameters, orderBy, start, pageLength, out count);
		}

		/// <summary>The page of index start, pageLength rows long, of the rows that match the filter.</summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		#endregion

		#region Insert, Update, Delete, Save

		public bool Insert(Entity entity)
		{
			return Insert(null, entity);
		}

		public abstract bool Insert(TransactionManager transactionManager, Entity entity);

		public void Insert(TList<Entity> entities)
		{
			Insert(null, entities);
		}

		public void Insert(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
				Insert(transactionManager, entity);
		}

		/// <summary>Inserts the new entities of the list at once.</summary>
		public void BulkInsert(TList<Entity> entities)
		{
			BulkInsert(null, entities);
		}

		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);

		public bool Update(Entity entity)
		{
			return Update(null, entity);
		}

		public abstract bool Update(TransactionManager transactionManager, Entity entity);

		public void Update(TList<Entity> entities)
		{
			Update(null, entities);
		}

		public void Update(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
				Update(transactionManager, entity);
		}

		public bool Delete(EntityKey key)
		{
			return Delete(null, key);
		}

		public abstract bool Delete(TransactionManager transactionManager, EntityKey key);

		public bool Delete(Entity entity)
		{
			return Delete(null, entity);
		}

		public bool Delete(TransactionManager transactionManager, Entity entity)
		{
			return Delete(transactionManager, entity.EntityId);
		}

		public void Delete(TList<Entity> entities)
		{
			Delete(null, entities);
		}

		public void Delete(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
				Delete(transactionManager, entity);
		}

		public Entity Save(Entity entity)
		{
			return Save(null, entity);
		}

		/// <summary>Inserts, updates or deletes the entity as its state says; an unchanged entity is left.</summary>
		public Entity Save(TransactionManager transactionManager, Entity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, entity);
					break;
			}
			return entity;
		}

		public TList<Entity> Save(TList<Entity> entities)
		{
			return Save(null, entities);
		}

		/// <summary>Deletes the entities removed from the list, then saves those in it.</summary>
		public TList<Entity> Save(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities.DeletedItems)
				Delete(transactionManager, entity);
			entities.DeletedItems.Clear();
			foreach (Entity entity in entities)
				Save(transactionManager, entity);
			return entities;
		}

		#endregion

		#region DeepLoad

		public void DeepLoad(Entity entity)
		{
			DeepLoad(null, entity, false);
		}

		public void DeepLoad(Entity entity, bool deep)
		{
			DeepLoad(null, entity, deep);
		}

		public void DeepLoad(TransactionManager transactionManager, Entity entity)
		{
			DeepLoad(transactionManager, entity, false);
		}

		public void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep)
		{
			DeepLoad(transactionManager, entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		public void DeepLoad(Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(null, entity, deep, deepLoadType, childTypes);
		}

		/// <summary>
		/// Loads the related entities of the entity that the child types and deepLoadType select; with deep, theirs
		/// too.
		/// </summary>
		public void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		public abstract void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList);

		public void DeepLoad(TList<Entity> entities)
		{
			DeepLoad(null, entities, false);
		}

		public void DeepLoad(TList<Entity> entities, bool deep)
		{
			DeepLoad(null, entities, deep);
		}

		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities)
		{
			DeepLoad(transactionManager, entities, false);
		}

		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep)
		{
			DeepLoad(transactionManager, entities, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		public void DeepLoad(TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(null, entities, deep, deepLoadType, childTypes);
		}

		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entities, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			foreach (Entity entity in entities)
				DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, innerList);
		}

		/// <summary>Whether the relation named key ("TypeName|PropertyName") of the entity is loaded now.</summary>
		protected bool CanDeepLoad(object entity, string key, DeepLoadType deepLoadType, DeepSession innerList)
		{
			return innerList.CanRun(entity, key);
		}

		#endregion

		#region DeepSave

		public bool DeepSave(Entity entity)
		{
			return DeepSave(null, entity);
		}

		public bool DeepSave(TransactionManager transactionManager, Entity entity)
		{
			return DeepSave(transactionManager, entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		public bool DeepSave(Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(null, entity, deepSaveType, childTypes);
		}

		/// <summary>Saves the entity with the related entities that the child types and deepSaveType select.</summary>
		public bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entity, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		public abstract bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList);

		public bool DeepSave(TList<Entity> entities)
		{
			return DeepSave(null, entities);
		}

		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities)
		{
			return DeepSave(transactionManager, entities, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		public bool DeepSave(TList<Entity> entities, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(null, entities, deepSaveType, childTypes);
		}

		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entities, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>Deletes the entities removed from the list, then deep saves those in it.</summary>
		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			foreach (Entity entity in entities.DeletedItems)
				Delete(transactionManager, entity);
			entities.DeletedItems.Clear();
			foreach (Entity entity in entities)
				DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			return true;
		}

		/// <summary>Whether the relation named key ("TypeName|PropertyName") of the entity is saved now.</summary>
		protected bool CanDeepSave(object entity, string key, DeepSaveType deepSaveType, DeepSession innerList)
		{
			return innerList.CanRun(entity, key);
		}

		#endregion
	}
}
