using System;
using System.ComponentModel;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The state, validation and change notification that every entity shares. Each entity base implements
	/// <see cref="IEntity"/> (through IEntityId) with these members and its own IEditableObject members.
	/// </summary>
	[Serializable]
	public abstract class EntityBaseCore : INotifyPropertyChanged, INotifyPropertyChanging
	{
		/// <summary>
		/// True for an entity that a bound list created through AddNew until its first edit ends.
		/// </summary>
		protected internal bool bindingIsNew;

		[NonSerialized]
		private ValidationRules validationRules;
		private bool suppressEntityEvents;
		[NonSerialized]
		private bool isEntityTracked;

		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Occurs when a property value has changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Gets the name of the underlying table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public abstract string TableName { get; }

		/// <summary>
		/// Gets the names of the underlying table's columns.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public abstract string[] TableColumns { get; }

		/// <summary>
		/// Gets or sets the list that holds the entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public abstract object ParentCollection { get; set; }

		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public abstract EntityState EntityState { get; set; }

		/// <summary>
		/// Gets or sets the key that identifies the entity in the tracking manager.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public abstract string EntityTrackingKey { get; set; }

		/// <summary>
		/// Gets a value indicating whether the entity differs from the data source: it is new, changed or deleted.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsDirty
		{
			get { return this.EntityState != EntityState.Unchanged; }
		}

		/// <summary>
		/// Gets a value indicating whether the entity is marked for deletion.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsDeleted
		{
			get { return this.EntityState == EntityState.Deleted; }
		}

		/// <summary>
		/// Gets a value indicating whether the entity is held by the <see cref="EntityManager"/>.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsEntityTracked
		{
			get { return this.isEntityTracked; }
			internal set { this.isEntityTracked = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the entity raises no change events.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool SuppressEntityEvents
		{
			get { return this.suppressEntityEvents; }
			set { this.suppressEntityEvents = value; }
		}

		/// <summary>
		/// Gets the validation rules of the entity, added by <see cref="AddValidationRules"/> on first use.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public ValidationRules ValidationRules
		{
			get
			{
				if (this.validationRules == null)
				{
					this.validationRules = new ValidationRules(this);
					this.AddValidationRules();
				}
				return this.validationRules;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the entity breaks none of its validation rules.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsValid
		{
			get { return this.ValidationRules.ValidateRules(); }
		}

		/// <summary>
		/// Gets the descriptions of the broken validation rules, one a line, or an empty string.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public string Error
		{
			get
			{
				this.ValidationRules.ValidateRules();
				return this.ValidationRules.GetBrokenRulesString();
			}
		}

		/// <summary>
		/// Adds the validation rules of the entity's properties.
		/// </summary>
		protected virtual void AddValidationRules()
		{
		}

		/// <summary>
		/// Accepts the changes made to the entity: it now matches the data source.
		/// </summary>
		public virtual void AcceptChanges()
		{
			this.bindingIsNew = false;
			this.EntityState = EntityState.Unchanged;
		}

		/// <summary>
		/// Cancels the changes made since the last AcceptChanges.
		/// </summary>
		public abstract void CancelChanges();

		/// <summary>
		/// Determines whether the named column differs from its original value.
		/// </summary>
		public abstract bool IsPropertyChanged(string columnName);

		/// <summary>
		/// Entities are not ordered by themselves: sort them with their comparer classes.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Raises <see cref="PropertyChanging"/> unless entity events are suppressed.
		/// </summary>
		protected virtual void OnPropertyChanging(string propertyName)
		{
			if (this.SuppressEntityEvents) return;
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if (handler != null)
				handler(this, new PropertyChangingEventArgs(propertyName));
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> unless entity events are suppressed.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.SuppressEntityEvents) return;
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
