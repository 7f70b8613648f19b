using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Thrown when an entity, or a list of them, that breaks its validation rules is saved.
	/// </summary>
	public class EntityNotValidException : Exception
	{
		/// <summary>
		/// Creates the exception for the entity and the method that refused it; the entity's own errors form the message.
		/// </summary>
		public EntityNotValidException(object entity, string method)
			: this(entity, method, entity is IEntity ? ((IEntity)entity).Error : null)
		{
		}

		/// <summary>
		/// Creates the exception for the entity, the method that refused it and its errors.
		/// </summary>
		public EntityNotValidException(object entity, string method, string error)
			: base(string.Format("{0}: the {1} is not valid. {2}", method, entity == null ? "entity" : entity.GetType().Name, error))
		{
			this.Entity = entity;
			this.Method = method;
		}

		/// <summary>Gets the entity or list that is not valid.</summary>
		public object Entity { get; private set; }

		/// <summary>Gets the name of the method that refused it.</summary>
		public string Method { get; private set; }
	}
}
