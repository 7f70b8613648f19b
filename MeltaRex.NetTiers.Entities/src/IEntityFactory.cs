namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using System.Reflection;

	#endregion
	
	/// <summary>
	/// Creates entities and view entities from their type names.
	/// </summary>
	public interface IEntityFactory
	{
		/// <summary>
		/// Creates an entity of the named type, or of the default type.
		/// </summary>
		/// <param name="typeString">Name of the entity type.</param>
		/// <param name="defaultType">Type used when the named type is not found.</param>
		/// <returns>The new entity.</returns>
		IEntity CreateEntity(string typeString, Type defaultType);
		
		/// <summary>
		/// Creates a view entity of the named type, or of the default type.
		/// </summary>
		/// <param name="typeString">Name of the view entity type.</param>
		/// <param name="defaultType">Type used when the named type is not found.</param>
		/// <returns>The new view entity.</returns>
		object CreateViewEntity(string typeString, Type defaultType);
		
		/// <summary>
		/// Gets or sets the assembly the entity types are loaded from.
		/// </summary>
		Assembly CurrentEntityAssembly
		{
			// Type names passed to CreateEntity and CreateViewEntity are resolved against this
			// assembly. When a name is not found there, the defaultType argument is used instead.
			get;
			set;
		}
	}
}
