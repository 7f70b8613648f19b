using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// One deep load or deep save, from its first entity down: the child types that it was asked for, and the
	/// relations that it has already run, so that no relation of an entity runs twice and a cycle ends.
	/// </summary>
	public class DeepSession
	{
		private readonly Type[] childTypes;
		private readonly HashSet<string> done = new HashSet<string>();
		private readonly ObjectIDGenerator objects = new ObjectIDGenerator();
		private int skipDepth;

		public DeepSession(Type[] childTypes)
		{
			this.childTypes = childTypes ?? Type.EmptyTypes;
		}

		/// <summary>
		/// Set while the parent of an entity is loaded or saved, so that the parent's child collections are left
		/// alone and only its own parents follow. The loads nest: each true is undone by its own false.
		/// </summary>
		public bool SkipChildren
		{
			get { return this.skipDepth > 0; }
			set { this.skipDepth = value ? this.skipDepth + 1 : Math.Max(0, this.skipDepth - 1); }
		}

		/// <summary>
		/// Whether the relation, named "TypeName|PropertyName" (a collection's type as "List&lt;TypeName&gt;"), of
		/// the entity or collection is to run now; it runs once per session.
		/// </summary>
		internal bool CanRun(object entity, string key)
		{
			string[] parts = key.Split('|');
			if (SkipChildren && !parts[1].EndsWith("Source", StringComparison.Ordinal))
				return false;

			bool listed = Array.Exists(this.childTypes, delegate(Type type) { return TypeName(type) == parts[0]; });
			if (this.childTypes.Length > 0 && !listed)
				return false;

			// A stored entity is known by its key, so that a row read again along a cycle ends it; a new entity, whose
			// key is not yet its own, and a list are known as the object itself.
			IEntity item = entity as IEntity;
			bool firstTime;
			string identity = item != null && item.EntityState != EntityState.Added ? item.EntityTrackingKey
				: entity == null ? "null" : "#" + this.objects.GetId(entity, out firstTime);
			return this.done.Add(identity + "|" + key);
		}

		private static string TypeName(Type type)
		{
			return type.IsGenericType ? "List<" + type.GetGenericArguments()[0].Name + ">" : type.Name;
		}
	}
}
