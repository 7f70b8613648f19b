using System;
using System.Collections.Generic;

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

		public DeepSession(Type[] childTypes)
		{
			this.childTypes = childTypes ?? Type.EmptyTypes;
		}

		/// <summary>
		/// Set while the parent of an entity is loaded or saved, so that the parent's child collections are left
		/// alone and only its own parents follow.
		/// </summary>
		public bool SkipChildren { get; set; }

		/// <summary>
		/// Whether the relation, named "TypeName|PropertyName" (a collection's type as "List&lt;TypeName&gt;"), of
		/// the entity or collection is to run now; it runs once per session.
		/// </summary>
		internal bool CanRun(object entity, string key, bool includeChildren)
		{
			string[] parts = key.Split('|');
			if (SkipChildren && !parts[1].EndsWith("Source", StringComparison.Ordinal))
				return false;

			bool listed = Array.Exists(this.childTypes, delegate(Type type) { return TypeName(type) == parts[0]; });
			if (includeChildren ? this.childTypes.Length > 0 && !listed : listed)
				return false;

			IEntity item = entity as IEntity;
			string identity = item != null ? item.EntityTrackingKey : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(entity).ToString();
			return this.done.Add(identity + "|" + key);
		}

		private static string TypeName(Type type)
		{
			return type.IsGenericType ? "List<" + type.GetGenericArguments()[0].Name + ">" : type.Name;
		}
	}
}
