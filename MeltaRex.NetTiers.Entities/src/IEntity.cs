using System.ComponentModel;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The members that the data providers and the lists use on every entity; every entity is edited through
	/// IEditableObject when bound.
	/// </summary>
	public interface IEntity : IEditableObject
	{
		/// <summary>
		/// Gets or sets the key that identifies the entity in the tracking manager, e.g. "DbVersion|3".
		/// </summary>
		string EntityTrackingKey { get; set; }

		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		EntityState EntityState { get; set; }

		/// <summary>
		/// Gets a value indicating whether the entity differs from the data source.
		/// </summary>
		bool IsDirty { get; }

		/// <summary>
		/// Gets a value indicating whether the entity is marked for deletion.
		/// </summary>
		bool IsDeleted { get; }

		/// <summary>
		/// Gets a value indicating whether the entity breaks none of its validation rules.
		/// </summary>
		bool IsValid { get; }

		/// <summary>
		/// Gets the descriptions of the broken validation rules, one a line.
		/// </summary>
		string Error { get; }

		/// <summary>
		/// Gets or sets a value indicating whether the entity raises no change events.
		/// </summary>
		bool SuppressEntityEvents { get; set; }

		/// <summary>
		/// Gets or sets the list that holds the entity.
		/// </summary>
		object ParentCollection { get; set; }

		/// <summary>
		/// Gets the name of the underlying table.
		/// </summary>
		string TableName { get; }

		/// <summary>
		/// Gets the names of the underlying table's columns.
		/// </summary>
		string[] TableColumns { get; }

		/// <summary>
		/// Accepts the changes made to the entity.
		/// </summary>
		void AcceptChanges();

		/// <summary>
		/// Cancels the changes made since the last AcceptChanges.
		/// </summary>
		void CancelChanges();
	}
}
