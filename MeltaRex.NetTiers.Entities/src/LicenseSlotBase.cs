#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;

using System.Xml.Xsl;
using System.Xml.Serialization;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using System.ComponentModel.DataAnnotations;

#endregion

namespace MeltaRex.NetTiers.Entities
{		
	/// <summary>
	/// This class is the base class for any <see cref="LicenseSlot"/> implementation.
	/// </summary>
	[Serializable]
	[DataObject, CLSCompliant(true)]
	public abstract class LicenseSlotBase
		: EntityBase, ILicenseSlot, IEntityId<LicenseSlotKey>, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable
	{
		/// <summary>
		/// Occurs when Entity is changing its state.
		/// </summary>
		[field: NonSerialized]
		public event LicenseSlotEventHandler ColumnChanging;
		
        /// <summary>
        /// Occurs when changed.
        /// </summary>
		[field: NonSerialized]
		public event LicenseSlotEventHandler ColumnChanged;

		#region Private Members
		
		/// <summary>
		/// inTxn is true only between BeginEdit and EndEdit or CancelEdit; while it is set,
		/// OnEntityChanged does not notify the parent collection.
		/// </summary>
		private bool inTxn = false;
		private LicenseSlotBase.LicenseSlotEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private LicenseSlotBase.LicenseSlotEntityData _originalData;
		/// <summary>
		/// Holds the clone made by BeginEdit so CancelEdit can swap it back in; null outside an
		/// edit.
		/// </summary>
		private LicenseSlotBase.LicenseSlotEntityData backupData;
		private ISite _site = null;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized]
		private TList<LicenseSlot> parentCollection;
		
		/// <summary>
		/// Created lazily by EntityId; the Id setter keeps it in step with the column value.
		/// </summary>
		private LicenseSlotKey _entityId;
		
		#endregion Private Members
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseSlotBase"/> class.
		/// </summary>
		public LicenseSlotBase() : base()
		{
			// Fresh entity data starts in EntityState.Added, the default held in
			// LicenseSlotEntityData.
			this.entityData = new LicenseSlotBase.LicenseSlotEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseSlotBase"/> class.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="_lastActivity"></param>
		public LicenseSlotBase(System.Int16? _userId, System.DateTime? _lastActivity) : base()
		{	
			this.entityData = new LicenseSlotBase.LicenseSlotEntityData();
			backupData = null;
		
			// Assigned through the properties, so change events fire and EntityState follows the
			// setter rules.
			this.UserId = _userId;
			this.LastActivity = _lastActivity;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseSlotBase"/> class.
		/// </summary>
		public static LicenseSlot CreateLicenseSlot(System.Int16? _userId, System.DateTime? _lastActivity)
		{
			// Id is not set here, so it stays 0 until assigned.
			LicenseSlot newLicenseSlot = new LicenseSlot();
			newLicenseSlot.UserId = _userId;
			newLicenseSlot.LastActivity = _lastActivity;
			return newLicenseSlot;
		}
		
		#endregion Constructors

		#region Column Properties

		/// <summary>
		/// 	Gets or sets the Id property. 
		///		
		/// </summary>
		/// <value>This type is int.</value>
		[ReadOnly(false)]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[Required(ErrorMessage="Id is required")]
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id; 
			}
			
			set
			{
				// Assigning the current value is a no-op: no events, no state change.
				if (entityData.Id == value)
					return;
					
				OnPropertyChanging("Id");
				OnColumnChanging(LicenseSlotColumn.Id, this.entityData.Id);
				this.entityData.Id = value;
		    	// Keeps the key object in step, so the entity is found under its new Id.
		    	EntityId.Id = value;
				// Only Unchanged moves to Changed; an Added or Deleted entity keeps its state.
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				// Events after the store carry the new value; OnColumnChanging above carries the
				// old one.
				OnColumnChanged(LicenseSlotColumn.Id, this.entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the UserId property. 
		///		
		/// </summary>
		/// <value>This type is smallint.</value>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Int16? UserId
		{
			get
			{
				return entityData.UserId; 
			}
			
			set
			{
				if ( entityData.UserId == value)
					return;
					
				OnPropertyChanging("UserId");
				OnColumnChanging(LicenseSlotColumn.UserId, this.entityData.UserId);
				this.entityData.UserId = value;
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(LicenseSlotColumn.UserId, this.entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the LastActivity property. 
		///		
		/// </summary>
		/// <value>This type is smalldatetime.</value>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.DateTime? LastActivity
		{
			get
			{
				return entityData.LastActivity; 
			}
			
			set
			{
				if ( entityData.LastActivity == value)
					return;
					
				OnPropertyChanging("LastActivity");
				OnColumnChanging(LicenseSlotColumn.LastActivity, this.entityData.LastActivity);
				this.entityData.LastActivity = value;
				if ( this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(LicenseSlotColumn.LastActivity, this.entityData.LastActivity);
				OnPropertyChanged("LastActivity");
			}
		}
		
		#endregion Column Properties
		
#region UserIdSource	
/// <summary>
/// Holds an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.
/// </summary>
/// <remarks>
/// This Source property is used for specifying the type of source entity.</remarks>
[XmlIgnore, Browsable(false), Bindable(true)]
public virtual UserInfo UserIdSource
{
	get { return this.entityData.UserIdSource; }
	set { this.entityData.UserIdSource = value; }
}
#endregion

		/// <summary>
		/// Adds validation rules for this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#region Table Meta Data
		/// <summary>
		/// 	Gets the name of the database table that this business entity represents.
		/// </summary>
		/// <returns>This always returns the value, LicenseSlot, regardless of whether or not if it is mapped to a different table</returns>
		[Browsable(false), XmlIgnore]		
		public override string TableName
		{
			get { return "LicenseSlot"; }
		}
		/// <summary>
		/// Gets an array indicating the names of the columns for this entity's table.
		/// </summary>
		/// <value>An array containing the column names for this entity's database table.</value>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] {"Id", "UserId", "LastActivity"}; }
		}
		#endregion //Table Meta Data
		
		#region Events Handling
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Occurs when [cancel add new].
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents) return;
			CancelAddNewEventHandler handler = CancelAddNew;
			if (handler != null) { handler(this, EventArgs.Empty); }
 		}
		#endregion //Events Handling
		
		#region IEditableObject
		
		/// <summary>
		/// A second BeginEdit during an edit is ignored, so the first snapshot is kept for
		/// CancelEdit.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as LicenseSlotBase.LicenseSlotEntityData;
				this.inTxn = true;
			}
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// The backup is a clone, so its EntityState also reverts to what it was at
				// BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
			
				// A row added through binding and then cancelled is taken out of its collection
				// again.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((LicenseSlot)this);
				}
	}
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				
				// EndEdit commits nothing by itself; it only settles EntityState and ends the
				// edit.
				if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						// A row created through binding becomes Added once it has data.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when not dirty, so a later CancelEdit can no longer remove the row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion IEditableObject
		
		#region ICloneable
		/// <summary>
		/// Gets or sets the collection that holds this instance.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any object that is not a TList<LicenseSlot> is stored as null.
			set{ parentCollection = value as TList<LicenseSlot>; }
		}
		
		private void OnEntityChanged()
		{
			if (SuppressEntityEvents) return;
			
			// Notifications wait until the edit ends, so a bound list does not refresh on every
			// keystroke.
			if ( inTxn == false && parentCollection != null )
			{
				parentCollection.EntityChanged(this as LicenseSlot);
			}
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		protected virtual LicenseSlot Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			LicenseSlot newCopy = new LicenseSlot();
			// Registered before the members are copied, so a reference cycle back to this entity
			// resolves to newCopy and does not recurse without end.
			existingCopies.Add(this, newCopy);
			// Suppressed so the property setters on the copy raise no events while it is being
			// filled.
			newCopy.SuppressEntityEvents = true;
				newCopy.Id = Id;
				newCopy.UserId = UserId;
				newCopy.LastActivity = LastActivity;
				if (UserIdSource != null && existingCopies.Contains(UserIdSource)) // avoids potential stackoverflow
					newCopy.UserIdSource = existingCopies[UserIdSource] as UserInfo;
				else
					newCopy.UserIdSource = MakeCopyOf(UserIdSource, existingCopies) as UserInfo;
			// Set last because the setters above may already have moved the copy's state.
			newCopy.EntityState = this.EntityState;
			newCopy.SuppressEntityEvents = false;
			return newCopy;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public virtual LicenseSlot Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>		
		public object Clone()
		{
			return this.Copy(null);
		}
		
        /// <summary>
        /// Clone method from ICloneableEx
        /// </summary>
        /// <param name="existingCopies"></param>
        /// <returns>Returns a clone of the entity</returns>
	    public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			if (x is ICloneable)
				return (x as ICloneable).Clone();
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Prefers ICloneableEx so the shared copy map is passed on; a plain ICloneable starts over
		/// and loses cycle tracking.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			if (x is ICloneableEx)
				return (x as ICloneableEx).Clone(existingCopies);
				
			if (x is ICloneable)
				return (x as ICloneable).Clone();
				
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public virtual LicenseSlot DeepCopy()
		{
			return EntityHelper.Clone<LicenseSlot>(this as LicenseSlot);
		}
		#endregion
		
		/// <summary>
		/// Revert all changes and restore original values.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = (IEditableObject)this;
			// Ends any pending edit first; otherwise a later CancelEdit would restore backupData
			// over the reverted values.
			obj.CancelEdit();
			entityData = null; //clear the current changes
			//restore the original version
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as LicenseSlotBase.LicenseSlotEntityData;
			}
			else
			{
				// With no accepted snapshot, reverting gives blank data in Added state.
				entityData = new LicenseSlotBase.LicenseSlotEntityData();
			}
		}
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// After calling this method, properties <see cref="P:AcceptChangesCommits"/> and <see cref="P:HasDataChanged"/> return false.
		/// The <see cref="P:EntityState"/> property is neither Modified, Added nor Deleted.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// Stored as a clone, so later edits to entityData do not change the snapshot.
			_originalData = entityData.Clone() as LicenseSlotBase.LicenseSlotEntityData;
		}
		#region Comparer

		/// <summary>
		/// Determines whether the specified column value has been modified.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if property value has been modified; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(LicenseSlotColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
                case LicenseSlotColumn.Id:
					return this.entityData.Id != _originalData.Id;
				case LicenseSlotColumn.UserId:
					return this.entityData.UserId != _originalData.UserId;
				case LicenseSlotColumn.LastActivity:
					return this.entityData.LastActivity != _originalData.LastActivity;
				default:
				    return false;
			}
			
		}
		
		/// <summary>
		/// Determines whether the supplied column name has been modified.
		/// </summary>
		/// <param name="columnName">Name of the column to check for modifications.</param>
		/// <returns><c>true</c> if the property has been modified; otherwise <c>false</c>.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into the enum first; a name that is not a column is handled by
			// EntityHelper, not by this method.
			return IsPropertyChanged(EntityHelper.GetEnumValue<LicenseSlotColumn>(columnName));
			
		}
		
		/// <summary>
		/// Determines whether this instance has been modified.
		/// </summary>
		/// <returns><c>true</c> if this instance has been modified; otherwise <c>false</c>.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			
			result = result || this.entityData.Id != _originalData.Id;
			result = result || this.entityData.UserId != _originalData.UserId;
			result = result || this.entityData.LastActivity != _originalData.LastActivity;
			return result;
		}

        /// <summary>
        /// Return a copy with original data
        /// </summary>		
		public LicenseSlot GetOriginalEntity()
		{
			if (_originalData != null)
				return CreateLicenseSlot(_originalData.UserId, _originalData.LastActivity);
			
			return (LicenseSlot)this.Clone();
		}

		#endregion
		
		#region Convenience Interface Methods
		#region Equals Methods

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="LicenseSlotBase"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="T:System.Object"/> to compare with the current <see cref="LicenseSlotBase"/>.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:System.Object"/> is equal to the current
		/// 	<see cref="T:System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// Equality is by value: two separate entities with the same Id, UserId and
			// LastActivity are equal.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is LicenseSlotBase)
				return ValueEquals(this, (LicenseSlotBase)Object1);
			else
				return false;
		}

      /// <summary>
      /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
      /// </summary>
      /// <returns>
      /// A hash code for the current <see cref="T:System.Object"/>.
      /// </returns>
		public override int GetHashCode()
		{
			// Hashes the mutable values, so changing a column of an entity inside a hash set or
			// dictionary leaves it under the wrong bucket.
			return this.Id.GetHashCode() ^ (!this.UserId.HasValue ? string.Empty : this.UserId.ToString()).GetHashCode() ^ (!this.LastActivity.HasValue ? string.Empty : this.LastActivity.ToString()).GetHashCode();
		}
		

		/// <summary>
		/// Determines whether the specified <see cref="LicenseSlotBase"/> object equals the current <see cref="LicenseSlotBase"/>.
		/// </summary>
		/// <param name="toObject">The <see cref="LicenseSlotBase"/> object to compare with the current <see cref="LicenseSlotBase"/>.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object equals the current <see cref="LicenseSlotBase"/>;
		/// 	otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(LicenseSlotBase toObject)
		{
			if (toObject == null)
				return false;
				
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Tests to see whether the two <see cref="LicenseSlotBase"/> objects are considered equal
		/// by comparing the values contained within.
		/// </summary>
		/// <param name="Object1">The left side <see cref="LicenseSlotBase"/> object to compare.</param>
		/// <param name="Object2">The right side <see cref="LicenseSlotBase"/> object to compare.</param>
		/// <returns>If both LicenseSlot class objects are null the method will return true.</returns>
		public static bool ValueEquals(LicenseSlotBase Object1, LicenseSlotBase Object2)
		{		
			if (Object1 == null && Object2 == null)
				return true;
			// XOR: exactly one side is null.
			if (Object1 == null ^ Object2 == null)
				return false;
			
            bool equal = true;
			if (Object1.Id != Object2.Id)
				equal = false;
			// Two nulls count as equal; a null and a value do not.
			if (Object1.UserId != null && Object2.UserId != null)
			{
				if (Object1.UserId.GetValueOrDefault() != Object2.UserId.GetValueOrDefault())
					equal = false;
			}
			else if (Object1.UserId == null ^ Object2.UserId == null)
			{
				equal = false;
			}

			if (Object1.LastActivity != null && Object2.LastActivity != null)
			{
				if (Object1.LastActivity.GetValueOrDefault() != Object2.LastActivity.GetValueOrDefault())
					equal = false;
			}
			else if (Object1.LastActivity == null ^ Object2.LastActivity == null)
			{
				equal = false;
			}
				
			return equal;
		}

	    #endregion Equals Methods
		#endregion Convenience Methods
		
		#region EntityId, EntityState and EntityTrackingKey
		/// <summary>
		/// Gets or sets the primary key for this instance.
		/// </summary>
		/// <value>An instance of LicenseSlotKey.</value>
		[XmlIgnore]
		public virtual LicenseSlotKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					_entityId = new LicenseSlotKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Points the key back at this entity so it reads the Id from it.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the current state of this entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			// State lives in entityData, so swapping entityData (CancelEdit, CancelChanges) also
			// swaps the state.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		/// <summary>
		/// Gets or sets the key that identifies this entity in the entity tracker.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once and cached, e.g. "LicenseSlot|42"; a later Id change does not update
				// it.
				if (entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("LicenseSlot")
						.Append("|").Append(this.Id.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key cannot be cleared once set.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		#endregion
		
		#region ToString Method
		/// <summary>
		/// Return a text description of this class.
		/// </summary>
		/// <returns>An string that describe this object.</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{4}{3}- Id: {0}{3}- UserId: {1}{3}- LastActivity: {2}{3}{5}",
				this.Id,
				(!this.UserId.HasValue ? string.Empty : this.UserId.ToString()),
				(!this.LastActivity.HasValue ? string.Empty : this.LastActivity.ToString()),
				System.Environment.NewLine,
				GetType(),
				(Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error))
			);
		}
		#endregion //ToString Method
		
		#region Column Changed Events
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LicenseSlotColumn"/> which is changing.</param>
		public virtual void OnColumnChanging(LicenseSlotColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LicenseSlotColumn"/> which has changed.</param>
		public virtual void OnColumnChanged(LicenseSlotColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LicenseSlotColumn"/> which is changing.</param>
		/// <param name="value">The current value of the column.</param>
		public virtual void OnColumnChanging(LicenseSlotColumn column, object value)
		{
			// Before a tracked, already saved entity changes, it is dropped from the cache unless
			// changed entities are meant to stay tracked.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if (!SuppressEntityEvents)
			{
				LicenseSlotEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new LicenseSlotEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="LicenseSlotColumn"/> which has changed.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanged(LicenseSlotColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				LicenseSlotEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new LicenseSlotEventArgs(column, value));
				}
				
				// The collection is told only when events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region IDisposable Members

	    /// <summary>
		/// Occurs when this instance is disposed.
		/// </summary>
	    [field: NonSerialized]
	    public event EventHandler Disposed;
		/// <summary>
		/// Performs application-defined tasks associated with freeing, 
		/// releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose()
		{
			// The collection reference is dropped before Disposed fires.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Dispose engine.
		/// </summary>
		/// <param name="disposing">If true, called from Dispose()</param>
        protected virtual void Dispose(bool disposing)
        {
            // If disposing equals true, dispose managed resources
            if (disposing)
            {
                EventHandler handler = this.Disposed;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }
		#endregion //IDisposable Members
		#region IComponent Members

		/// <summary>
		/// Gets or sets the site of this component.
		/// </summary>
		/// <remarks>
		/// This property is available for applications (such as Microsoft Visual Studio)
		/// that host components and provide object management services and other functionality.
		/// </remarks>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}
		#endregion IComponent Members
		
		#region LicenseSlotEntityData struct
		/// <summary>
		/// Despite the region name this is a class, so assigning it copies the reference; Clone is
		/// used wherever an independent snapshot is needed.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class LicenseSlotEntityData : ICloneable, ICloneableEx
		{
			public System.Int32 Id;
			public System.Int16? UserId;
			public System.DateTime? LastActivity;
			#region UserIdSourceEntity 
			private UserInfo _userIdSource = null;
			
			/// <summary>
			/// Holds an instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.
			/// </summary>
			/// <remarks>
			/// This Source property is used for specifying the type of source entity.</remarks>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual UserInfo UserIdSource 
			{ 
				get { return _userIdSource; } 
				set { _userIdSource = value; } 
			}
			#endregion

			public object Clone()
			{
				LicenseSlotEntityData newData = new LicenseSlotEntityData();
				newData.Id = this.Id;
				newData.UserId = this.UserId;
				newData.LastActivity = this.LastActivity;
				//deep clone entity property
				if (this.UserIdSource != null)
					newData.UserIdSource = LicenseSlotBase.MakeCopyOf(this.UserIdSource) as UserInfo;
				newData.EntityState = this.EntityState;
				return newData;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
					
				LicenseSlotEntityData newData = new LicenseSlotEntityData();
				newData.Id = this.Id;
				newData.UserId = this.UserId;
				newData.LastActivity = this.LastActivity;
				//deep clone entity property
				if (this.UserIdSource != null && existingCopies.Contains(this.UserIdSource)) // avoids potential stackoverflow
					newData.UserIdSource = existingCopies[this.UserIdSource] as UserInfo;
				else
					newData.UserIdSource = LicenseSlotBase.MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo;
				newData.EntityState = this.EntityState;
				return newData;
			}
			/// <summary>
			/// New data defaults to Added, i.e. not yet saved.
			/// </summary>
			EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// Gets or sets the current state of this entity data.
			/// </summary>
			/// <value>An instance of EntityState.</value>
			[XmlIgnore()]
			[Browsable(false)]
			public EntityState EntityState
			{
		    	get { return this.currentEntityState; }
		    	set { this.currentEntityState = value; }
		    }
		}
		#endregion
	}
}
