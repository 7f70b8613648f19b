using System;
using System.Data;
using System.Collections;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations; //required for validation attributes

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///     Business Entity base class for UserGroupRecord object.
	///	</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class UserGroupRecordBase : EntityBase, IUserGroupRecord, IEntityId<UserGroupRecordKey>
	{		
		#region Variable Declarations

		/// <summary>
		/// Holds the live field values; every property reads and writes through it, so replacing it
		/// (cancel, undo) swaps all values and the entity state at once.
		/// </summary>
		private UserGroupRecordEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private UserGroupRecordEntityData _originalData;
		/// <summary>
		/// Set only between BeginEdit and EndEdit or CancelEdit; null outside an edit.
		/// </summary>
		private UserGroupRecordEntityData backupData;
		string entityTrackingKey;
		
		
		/// <summary>
		/// Excluded from serialization, so a deserialized entity has no parent collection until
		/// ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		private TList<UserGroupRecord> parentCollection;
		/// <summary>
		///  This Event is fired before a value is changed for a column.
		/// </summary>
		[field: NonSerialized]
		public event UserGroupRecordEventHandler ColumnChanging;
		/// <summary>
		///  This Event is fired after a value is changed for a column.
		/// </summary>
		[field: NonSerialized]
		public event UserGroupRecordEventHandler ColumnChanged;

		/// <summary>
		/// Created lazily by EntityId and kept in step by the UserId and GroupId setters.
		/// </summary>
		private UserGroupRecordKey _entityId;
		
		#endregion

		#region Constructors
		///<summary>
		/// Creates a new <see cref="UserGroupRecordBase"/> instance.
		///</summary>
		public UserGroupRecordBase()
		{
			entityData = new UserGroupRecordEntityData();
			backupData = null;
		}

		///<summary>
		/// Creates a new <see cref="UserGroupRecordBase"/> instance.
		///</summary>		
		public UserGroupRecordBase(System.Int16 _userId, System.Int16 _groupId, System.DateTime _dateStart, System.DateTime? _dateEnd)
		{
			entityData = new UserGroupRecordEntityData();
			backupData = null;

			this.UserId = _userId;
			this.GroupId = _groupId;
			this.DateStart = _dateStart;
			this.DateEnd = _dateEnd;
		}

		///<summary>
		/// Creates a new <see cref="UserGroupRecordBase"/> instance.
		///</summary>		
		public static UserGroupRecord CreateUserGroupRecord(System.Int16 _userId, System.Int16 _groupId, System.DateTime _dateStart, System.DateTime? _dateEnd)
		{
			UserGroupRecord newUserGroupRecord = new UserGroupRecord();
			newUserGroupRecord.UserId = _userId;
			newUserGroupRecord.GroupId = _groupId;
			newUserGroupRecord.DateStart = _dateStart;
			newUserGroupRecord.DateEnd = _dateEnd;
			return newUserGroupRecord;
		}

		#endregion Constructors

		#region Properties	
			
		///<summary>
		/// The UserId property.
		///</summary>
		[Required(ErrorMessage="UserId is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual System.Int16 UserId
		{
			get { return entityData.UserId; }
			set
			{
				// Assigning the same value returns early, so no events fire and the entity state
				// does not change.
				if (entityData.UserId == value)
					return;
					
				OnPropertyChanging("UserId");
				OnColumnChanging(UserGroupRecordColumn.UserId, entityData.UserId);
				entityData.UserId = value;
				// Key changed - update EntityId property
				this.EntityId.UserId = value;
				// Only Unchanged moves to Changed; an Added entity stays Added so it is still
				// inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserGroupRecordColumn.UserId, entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}

		[Browsable(false)]
		public virtual System.Int16 OriginalUserId
		{
			get { return entityData.OriginalUserId; }
			set { entityData.OriginalUserId = value; }
		}
		
		///<summary>
		/// The GroupId property.
		///</summary>
		[Required(ErrorMessage="GroupId is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual System.Int16 GroupId
		{
			get { return entityData.GroupId; }
			set
			{
				if (entityData.GroupId == value)
					return;
					
				OnPropertyChanging("GroupId");
				OnColumnChanging(UserGroupRecordColumn.GroupId, entityData.GroupId);
				entityData.GroupId = value;
				// Key changed - update EntityId property
				this.EntityId.GroupId = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserGroupRecordColumn.GroupId, entityData.GroupId);
				OnPropertyChanged("GroupId");
			}
		}

		[Browsable(false)]
		public virtual System.Int16 OriginalGroupId
		{
			get { return entityData.OriginalGroupId; }
			set { entityData.OriginalGroupId = value; }
		}
		
		///<summary>
		/// The DateStart property.
		///</summary>
		[Required(ErrorMessage="DateStart is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime DateStart
		{
			get { return entityData.DateStart; }
			set
			{
				if (entityData.DateStart == value)
					return;
					
				OnPropertyChanging("DateStart");
				OnColumnChanging(UserGroupRecordColumn.DateStart, entityData.DateStart);
				entityData.DateStart = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserGroupRecordColumn.DateStart, entityData.DateStart);
				OnPropertyChanged("DateStart");
			}
		}
		
		///<summary>
		/// The DateEnd property.
		///</summary>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.DateTime? DateEnd
		{
			get { return entityData.DateEnd; }
			set
			{
				if (entityData.DateEnd == value)
					return;
					
				OnPropertyChanging("DateEnd");
				OnColumnChanging(UserGroupRecordColumn.DateEnd, entityData.DateEnd);
				entityData.DateEnd = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserGroupRecordColumn.DateEnd, entityData.DateEnd);
				OnPropertyChanged("DateEnd");
			}
		}
		
		[XmlIgnore]
		[Browsable(false), Bindable(true)]
		public virtual UserGroup GroupIdSource
		{
			get { return entityData.GroupIdSource; }
			set { entityData.GroupIdSource = value; }
		}
		
		[XmlIgnore]
		[Browsable(false), Bindable(true)]
		public virtual UserInfo UserIdSource
		{
			get { return entityData.UserIdSource; }
			set { entityData.UserIdSource = value; }
		}
		
		#endregion Properties
		
		#region Validation Rules
		
		/// <summary>
		/// Add validation rules for this entity
		/// </summary>
		override protected void AddValidationRules()
		{
		}

		#endregion Validation Rules

		#region TableMetadata
		
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "User_Group_Record"; }
		}
		

		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns 
		{
			// Column names in the same order as the UserGroupRecordColumn members used by the
			// properties.
			get { return new string[] { "User_ID", "Group_ID", "Date_Start", "Date_End" };
}
		}

		#endregion

		#region Events trigger		
		
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
        /// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion


        #region IEditableObject Members

        void System.ComponentModel.IEditableObject.BeginEdit()
        {
			// Nested BeginEdit calls keep the first backup, so CancelEdit restores the state from
			// before the outermost edit.
			if(!inTxn)
			{
				this.backupData = entityData.Clone() as UserGroupRecordEntityData;
				inTxn = true;
			}
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// Restores the backup wholesale, including EntityState, because the state is
				// stored inside the data container.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// A row added through data binding and then cancelled is taken out of its
				// collection, not just reverted.
				if(this.bindingIsNew)
				{
					if (parentCollection != null)
					{
						parentCollection.Remove((UserGroupRecord)this);
					}
				}
			}
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				
				// IsDirty decides if the edit counts; a new binding row becomes Added only when
				// something was actually changed.
				if(this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;							
					}
					
					// otherwise just another edit
					else
					{
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				// Cleared in every path so a row edited with no changes is no longer treated as
				// newly added on a later cancel.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		
		#region Parent Properties
		
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				parentCollection = value as TList<UserGroupRecord>;
			}
		}

		#endregion

		private bool inTxn = false;
		// EntityChanged called from the entity's collection
		// to reset certain private flags
		private void OnEntityChanged()
		{
			// don't fire if fields are being initialized 
			if(!SuppressEntityEvents && !inTxn)
			{
				if (parentCollection != null)
				{
					parentCollection.EntityChanged(this as UserGroupRecord);
				}
			}
		}
		#region Copy Methods		
		/// <summary>
		/// Returns a Typed UserGroupRecord Entity
		///	</summary>
		protected virtual UserGroupRecord Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			UserGroupRecord copy = new UserGroupRecord();
			// Registered before the related entities are copied, so a cycle that leads back here
			// reuses this copy and does not recurse forever.
			existingCopies.Add(this, copy);
			// Events are suppressed so that filling in the copy raises no column events and does
			// not notify a collection.
			copy.SuppressEntityEvents = true;
			copy.UserId = this.UserId;
			copy.OriginalUserId = this.OriginalUserId;
			copy.GroupId = this.GroupId;
			copy.OriginalGroupId = this.OriginalGroupId;
			copy.DateStart = this.DateStart;
			copy.DateEnd = this.DateEnd;
			
			if (GroupIdSource != null && existingCopies.Contains(GroupIdSource))
				copy.GroupIdSource = existingCopies[GroupIdSource] as UserGroup;
			else
				copy.GroupIdSource = MakeCopyOf(GroupIdSource, existingCopies) as UserGroup;
			if (UserIdSource != null && existingCopies.Contains(UserIdSource))
				copy.UserIdSource = existingCopies[UserIdSource] as UserInfo;
			else
				copy.UserIdSource = MakeCopyOf(UserIdSource, existingCopies) as UserInfo;

			// Set last because the property setters above may have turned Added into Changed; this
			// puts back the source state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Returns a Typed UserGroupRecord Entity
		///	</summary>
		public virtual UserGroupRecord Copy()
		{
			return this.Copy(null);
		}
		
		#region ICloneable Members
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		///	</summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		///	</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		#endregion
		
		#region ICloneableEx Members
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		///	</summary>
		/// <param name="existingCopies">A Hashtable of existing copies of the object, so if an association already exists, we don't export it.</param>
		/// <returns>
		/// A new object that is a copy of this instance.
		///	</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		#endregion
		
		/// <summary>
		/// Performs a deep copy of the object.
		///	</summary>
		/// <returns>A new object that is a copy of this instance.</returns>		
		public virtual UserGroupRecord DeepCopy()
		{
			return EntityHelper.Clone<UserGroupRecord>(this as UserGroupRecord);
		}
		
		/// <summary>
		/// Returns a MakeCopyOf from an object
		///	</summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		///	</returns>
		public static object MakeCopyOf(object x)
		{
		    // Null passes through, so missing related entities copy as null; any other
		    // non-cloneable value throws NotSupportedException.
		    if (x == null) return null;
		    else if (x is ICloneable)
		    {
		      return ((ICloneable)x).Clone();
		    }
		    else throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Returns a MakeCopyOf the object
		///	</summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		///	</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
		    if (x == null) return null;
		    else if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
		    else if (x is ICloneableEx)
		    {
		      return ((ICloneableEx)x).Clone(existingCopies);
		    }
		    else if (x is ICloneable)
		    {
		      return ((ICloneable)x).Clone();
		    }
		    else throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion
		
		#region Changed - Cancel/Accept Changes, IsDirty	
				
		/// <summary>
		/// Cancels the changes by setting the entity
		/// back to its orginal state.
		///	</summary>
		public override void CancelChanges()
		{
			IEditableObject result = this as IEditableObject;
			// Ends any open binding edit first, then replaces the data with a fresh clone of the
			// snapshot so later edits cannot alter the baseline.
			result.CancelEdit();
			entityData = null;
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as UserGroupRecordEntityData;
			}
			else
			{
				// With no accepted snapshot, cancelling resets every field to its default, with
				// UserId and GroupId 0, DateStart DateTime.MinValue and state Added.
				entityData = new UserGroupRecordEntityData();
			}
		}
		
		/// <summary>
		/// The AcceptChanges method commits all the changes made to this row since the last time the row was accepted.
		///	</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// Cloned, not shared, so later edits to entityData do not change the baseline.
			this._originalData = entityData.Clone() as UserGroupRecordEntityData;
		}

		public bool IsPropertyChanged(UserGroupRecordColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case UserGroupRecordColumn.UserId:
					return !(entityData.UserId == _originalData.UserId);
				case UserGroupRecordColumn.GroupId:
					return !(entityData.GroupId == _originalData.GroupId);
				case UserGroupRecordColumn.DateStart:
					return entityData.DateStart != _originalData.DateStart;
				case UserGroupRecordColumn.DateEnd:
					return entityData.DateEnd != _originalData.DateEnd;
				default:
					return false;
			}
		}
		
		///	<summary>
		///		Determines whether the specific column value has been changed.
		///	</summary>
		/// <param name="columnName">The column name.</param>
		///	<returns>Returns true if the specified column value has been modified; otherwise false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The string must match a UserGroupRecordColumn member name, such as "DateEnd", to be
			// converted.
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserGroupRecordColumn>(columnName));
		}
		
	 	///	<summary>
		///		Determines whether this instance has been modified and the data needs to be saved.
		///	</summary>
		///	<returns>Returns true if this instance is dirty; otherwise false.</returns>
	 	public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			// Compares against the last accepted snapshot, as IsPropertyChanged does.
			result = result || !(entityData.UserId == _originalData.UserId);
			result = result || !(entityData.GroupId == _originalData.GroupId);
			result = result || entityData.DateStart != _originalData.DateStart;
			result = result || entityData.DateEnd != _originalData.DateEnd;
			return result;
		}

		
		///	<summary>
		///     Returns the last saved or unmodified copy of the Entity.
		///	</summary>
		public UserGroupRecord GetOriginalEntity()
		{	
			if (this._originalData != null)
				return CreateUserGroupRecord(_originalData.UserId, _originalData.GroupId, _originalData.DateStart, _originalData.DateEnd);
			// With no snapshot the current values are the only reference, so a copy of the present
			// entity is returned.
			return this.Clone() as UserGroupRecord;	
		}
		#endregion

		#region Comparision Methods
		
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		///	</summary>
		public override bool  Equals(object Object1)
		{
			// Any UserGroupRecordBase instance compares by values, so records of different derived
			// types can be equal.
			if (Object1 == null || Object1 == System.DBNull.Value || !(Object1 is UserGroupRecordBase))
				return false;
				
			return ValueEquals(this, ((UserGroupRecordBase)Object1));
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		///	</summary>
		public override int GetHashCode()
		{
			// Built from the same four fields as ValueEquals, so equal records hash alike; a null
			// DateEnd hashes as the empty string. The result shifts when a field is edited, so the
			// entity should not be changed while it is a key in a hash table.
			return UserId.GetHashCode()^GroupId.GetHashCode()^DateStart.GetHashCode()^((DateEnd == null)?String.Empty:DateEnd.ToString()).GetHashCode();
		}
		
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		///	</summary>
		public virtual bool Equals(UserGroupRecordBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares values of the two specified UserGroupRecordBase objects.
		///	</summary>
		/// <param name="Object1">Object to compare.</param>
		/// <param name="Object2">Object to compare.</param>
		/// <returns>true if the values of all properties in the given objects are equal; otherwise, false.</returns>
		public static bool ValueEquals(UserGroupRecordBase Object1, UserGroupRecordBase Object2)
		{			
			// both are null
        	if (Object1 == null && Object2 == null) return true;
		    // one is null and the other is not
		    else if (Object1 == null ^ Object2 == null) return false;
			
			bool equal = true;
			if (Object1.UserId != Object2.UserId)
				equal = false;
			if (Object1.GroupId != Object2.GroupId)
				equal = false;
			if (Object1.DateStart != Object2.DateStart)
				equal = false;
			// Two null end dates count as equal; one null and one set count as different.
			if (Object1.DateEnd != null && Object2.DateEnd != null)
			{
				if (Object1.DateEnd != Object2.DateEnd)
					equal = false;
			}
			else if ((Object1.DateEnd == null) != (Object2.DateEnd == null))
			{
				equal = false;
			}
			
			return equal;
		}
		#endregion

		#region IDisposable Members
		
		private ISite _site = null;
		
		/// <summary>
		/// Site for this entity.
		///	</summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
        {
            get { return _site; }
            set { _site = value; }
        }

		/// <summary>
		///  This Event is fired to indicate when disposation of the object happens.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Disposes the instance of the business entity.
		///	</summary>
		public virtual void Dispose()
		{
			// The parent link is dropped before the Disposed event fires.
			this.parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);	
		}
		
		/// <summary>
		/// Disposes the instance of the business entity.
		///	</summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler disposedhandler = Disposed;
				if (disposedhandler != null) disposedhandler(this, EventArgs.Empty);
			}
		}
		
		#endregion
		
		#region IEntityKey Members

		/// <summary>
		/// Gets the EntityId.
		///	</summary>
		/// <value>The EntityId</value>
		[XmlIgnore]
		public virtual UserGroupRecordKey EntityId
		{
			get
			{
				if ( _entityId == null )
				{	
					// The new key reads UserId and GroupId from this entity and stays bound to it,
					// so editing either side updates the other.
					_entityId = new UserGroupRecordKey(this);
				}
				
				return _entityId;
			}
			set
			{
				// The assigned key is bound to this entity, so its setters write back into these
				// properties.
				if ( value != null )
					value.Entity = this;
					
				_entityId = value;
			}
		}

		#endregion
		
		#region ITrackingKey Members

		/// <summary>
		/// Gets or sets a value indicating the <see cref="EntityState" />.
		/// </summary>
		/// <value>The state of the entity.</value>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState 
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }	
		}
		
		/// <summary>
		/// Gets the tracking key that is used by <see cref="EntityLocator" />.
		/// </summary>
		/// <returns>A <see cref="string" /> value, that is the tracking value for this instance.</returns>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// Built once and cached; changing UserId or GroupId later leaves the old key, for
				// example "UserGroupRecord|3|7" stays even after UserId becomes 4.
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("UserGroupRecord")
										.Append("|").Append( this.UserId.ToString())
										.Append("|").Append( this.GroupId.ToString()).ToString();
					
				return entityTrackingKey; 
			}
			set 
			{
				// A null assignment is ignored, so the key cannot be cleared this way.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		
		#endregion

		#region Misc
		
		/// <summary>
		/// Returns a String that represents the current object.
		///	</summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{5}{4}- UserId: {0}{4}- GroupId: {1}{4}- DateStart: {2}{4}- DateEnd: {3}{4}{6}", this.UserId, this.GroupId, this.DateStart, ((DateEnd == null)?String.Empty:DateEnd.ToString()), Environment.NewLine, this.GetType(), ((this.Error.Length == 0) ? String.Empty : "- Error: " + this.Error + "\n"));
		}
		#endregion
		
		#region OnColumnChanging/OnColumnChanged Methods
		/// <summary>
		/// Raised when the value in a column is changing.
		/// </summary>
		public virtual void OnColumnChanging(UserGroupRecordColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		public virtual void OnColumnChanged(UserGroupRecordColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raised when the value in a column is changing.
		/// </summary>
		public virtual void OnColumnChanging(UserGroupRecordColumn column, object value)
		{
			// Before an existing tracked entity is changed it is removed from the EntityManager
			// cache when changed entities are not being tracked; Added entities stay tracked.
			if (this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if(!SuppressEntityEvents)
			{
				UserGroupRecordEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new UserGroupRecordEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		public virtual void OnColumnChanged(UserGroupRecordColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				UserGroupRecordEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new UserGroupRecordEventArgs(column, value));
				}

				// The collection is notified only after the ColumnChanged handlers have run.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region UserGroupRecordEntityData class
		
		/// <summary>
		/// Entity Data Container. This class holds the data for an entity object.
		///	</summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserGroupRecordEntityData : ICloneable, ICloneableEx
		{
			
			#region Private Members
			/// <summary>
			/// A fresh container starts as Added, so a newly built entity is treated as an insert
			/// until its state is set.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;			
			
			private UserGroup _groupIdSource = null;
			private UserInfo _userIdSource = null;
						
			#endregion
		
			#region Default ( Empty ) Class Constructor
			
			/// <summary>
			/// Initializes a new instance of the <see cref="UserGroupRecordEntityData"/> class.
			/// </summary>
			public UserGroupRecordEntityData()
			{
			}
			
			#endregion // End - Default ( Empty ) Class Constructor
				
			#region ICloneable Members
		
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			///	</summary>
			/// <returns>
			/// A new object that is a copy of this instance.
			///	</returns>
			public object Clone()
			{
				UserGroupRecordEntityData _tmp = new UserGroupRecordEntityData();

				_tmp.UserId = this.UserId;
				_tmp.OriginalUserId = this.OriginalUserId;
				_tmp.GroupId = this.GroupId;
				_tmp.OriginalGroupId = this.OriginalGroupId;
				_tmp.DateStart = this.DateStart;
				_tmp.DateEnd = this.DateEnd;
				if (this.GroupIdSource != null)
					_tmp.GroupIdSource = UserGroupRecordBase.MakeCopyOf(this.GroupIdSource) as UserGroup;
				if (this.UserIdSource != null)
					_tmp.UserIdSource = UserGroupRecordBase.MakeCopyOf(this.UserIdSource) as UserInfo;
				_tmp.EntityState = this.EntityState;
				return _tmp;
 			}
			
			#endregion
		
			#region ICloneableEx Members
		
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			///	</summary>
			/// <param name="existingCopies">A Hashtable of existing copies of the object, so if an association already exists, we don't export it.</param>
			/// <returns>
			/// A new object that is a copy of this instance.
			///	</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
				
				UserGroupRecordEntityData _tmp = new UserGroupRecordEntityData();

				_tmp.UserId = this.UserId;
				_tmp.OriginalUserId = this.OriginalUserId;
				_tmp.GroupId = this.GroupId;
				_tmp.OriginalGroupId = this.OriginalGroupId;
				_tmp.DateStart = this.DateStart;
				_tmp.DateEnd = this.DateEnd;
				if (GroupIdSource != null && existingCopies.Contains(GroupIdSource))
					_tmp.GroupIdSource = existingCopies[GroupIdSource] as UserGroup;
				else
					_tmp.GroupIdSource = UserGroupRecordBase.MakeCopyOf(this.GroupIdSource, existingCopies) as UserGroup;
				if (UserIdSource != null && existingCopies.Contains(UserIdSource))
					_tmp.UserIdSource = existingCopies[UserIdSource] as UserInfo;
				else
					_tmp.UserIdSource = UserGroupRecordBase.MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo;
				_tmp.EntityState = this.EntityState;
				return _tmp;
 			}
			
			#endregion
			
			#region Helper properties

			/// <summary>
			/// Gets or sets the <see cref="EntityState"/>.
			///	</summary>
			///	<value>The state of the entity.</value>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }	
			}

			#endregion
			
			#region Data Properties

			public System.Int16 UserId;
			public System.Int16 OriginalUserId;
			public System.Int16 GroupId;
			public System.Int16 OriginalGroupId;
			/// <summary>
			/// An unset start date is DateTime.MinValue, which the Required check on DateStart does
			/// not reject because it is a value type.
			/// </summary>
			public System.DateTime DateStart = DateTime.MinValue;
			public System.DateTime? DateEnd;
			
			[XmlIgnore]
			[Browsable(false)]
			public virtual UserGroup GroupIdSource
			{
				get { return _groupIdSource; }
				set { _groupIdSource = value; }
			}
			
			[XmlIgnore]
			[Browsable(false)]
			public virtual UserInfo UserIdSource
			{
				get { return _userIdSource; }
				set { _userIdSource = value; }
			}
			
			#endregion

		}
		#endregion
	}

	#region UserGroupRecordKey class
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="UserGroupRecordBase"/> object.
	///	</summary>
	[Serializable, CLSCompliant(true)]
	public class UserGroupRecordKey : EntityKeyBase
	{
		private UserGroupRecordBase _entity;
		private System.Int16 _userId;
		private System.Int16 _groupId;
		
		public UserGroupRecordKey()
		{}
		
		public UserGroupRecordKey( UserGroupRecordBase entity )
		{
			this.Entity = entity;
			
			if ( entity != null )
			{
				this.UserId = entity.UserId;
				this.GroupId = entity.GroupId;
			}
		}
		
		public UserGroupRecordKey(System.Int16 _userId, System.Int16 _groupId)
		{
			this.UserId = _userId;
			this.GroupId = _groupId;
		}
		
		public UserGroupRecordBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		public System.Int16 UserId
		{
			get { return _userId; }
			set
			{ 
				// Writes through to the bound entity first; that setter writes back here, and the
				// entity's equality check ends the loop.
				if ( Entity != null )
					Entity.UserId = value;
					
				_userId = value; 
			}
		}
		
		public System.Int16 GroupId
		{
			get { return _groupId; }
			set
			{ 
				if ( Entity != null )
					Entity.GroupId = value;
					
				_groupId = value; 
			}
		}
		
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "UserId" entry loads as 0 and does not throw.
				this.UserId = values["UserId"] != null ? (System.Int16)EntityUtil.ChangeType(values["UserId"], typeof(System.Int16)) : (short)0;
				this.GroupId = values["GroupId"] != null ? (System.Int16)EntityUtil.ChangeType(values["GroupId"], typeof(System.Int16)) : (short)0;
			}
		}

		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("UserId", this.UserId);
			values.Add("GroupId", this.GroupId);
			return values;
		}
		
		public override string ToString()
		{
			return String.Format("UserId: {0}{2}GroupId: {1}{2}", this.UserId, this.GroupId, Environment.NewLine);
		}
	}
	#endregion
	
	#region UserGroupRecordEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging or ColumnChanged event.
	///	</summary>
	public class UserGroupRecordEventArgs : System.EventArgs
	{
		private UserGroupRecordColumn column;
		private object value;
		
		/// <summary>
		/// The Constructor.
		///	</summary>
		public UserGroupRecordEventArgs(UserGroupRecordColumn column)
		{
			this.column = column;			
		}
		
		/// <summary>
		/// The Constructor.
		///	</summary>
		public UserGroupRecordEventArgs(UserGroupRecordColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#region Properties
		/// <summary>
		/// Gets the Column that was affected.
		///	</summary>
		/// <value>The UserGroupRecordColumn for the current event.</value>
		public UserGroupRecordColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the value of the UserGroupRecordColumn.
		///	</summary>
		public object Value
		{
			get { return this.value; }
		}
		#endregion
	}
	#endregion

	#region UserGroupRecordComparer class
	/// <summary>
	/// Supports the comparison of UserGroupRecord Objects.
	///	</summary>
	public class UserGroupRecordComparer : System.Collections.Generic.IComparer<UserGroupRecord>
	{
		private UserGroupRecordColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupRecordComparer"/> class.
		///	</summary>
		public UserGroupRecordComparer()
		{
			this.whichComparison = UserGroupRecordColumn.UserId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupRecordComparer"/> class.
		///	</summary>
		public UserGroupRecordComparer(UserGroupRecordColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified objects are equal.
		///	</summary>
		public bool Equals(UserGroupRecord a, UserGroupRecord b)
		{
		    return this.Compare(a, b) == 0;
		}
		
		public int GetHashCode(UserGroupRecord entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
		///	</summary>
		public int Compare(UserGroupRecord a, UserGroupRecord b)
		{
			// A new property comparer is built on every call from the column name; a comparer made
			// with the default constructor compares on the first column, UserId.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the column you want to compare on. See <see cref="UserGroupRecordColumn" /> for a list of columns you can define. 
		///	</summary>
		public UserGroupRecordColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion
}
