using System;
using System.Reflection;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Creates entities from their type names; the providers name it as their EntityCreationalFactoryType.
	/// </summary>
	public class EntityFactory : IEntityFactory
	{
		private Assembly currentEntityAssembly = typeof(EntityFactory).Assembly;

		/// <summary>
		/// Gets or sets the assembly the entity types are loaded from.
		/// </summary>
		public Assembly CurrentEntityAssembly
		{
			get { return this.currentEntityAssembly; }
			set { this.currentEntityAssembly = value; }
		}

		/// <summary>
		/// Creates an entity of the named type, e.g. "DbVersion", or of the default type when the name is not found.
		/// </summary>
		public IEntity CreateEntity(string typeString, Type defaultType)
		{
			return (IEntity)this.CreateViewEntity(typeString, defaultType);
		}

		/// <summary>
		/// Creates a view entity of the named type, or of the default type when the name is not found.
		/// </summary>
		public object CreateViewEntity(string typeString, Type defaultType)
		{
			Type type = this.CurrentEntityAssembly.GetType(typeString, false)
				?? this.CurrentEntityAssembly.GetType(typeof(EntityFactory).Namespace + "." + typeString, false)
				?? defaultType;
			return Activator.CreateInstance(type);
		}
	}
}
