#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;


#endregion


namespace MeltaRex.NetTiers.Entities 
{
	/// <summary>
	/// The base class for <see cref="UserViewAccessToDocumentInfo"/> that is Serializable, Component Model friendly and has EntityBase functionallity.
	/// The class is an implementation of the abstract pattern, all custom entity logic should be implemented in the 
	///  <see cref="UserViewAccessToDocumentInfo"/> class.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	abstract public class UserViewAccessToDocumentInfoBase : EntityBase, IUserViewAccessToDocumentInfo, IEntityId<UserViewAccessToDocumentInfoKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		
		/// <summary>
		///  Hold the inner data of the entity.
		/// </summary>
		private UserViewAccessToDocumentInfoEntityData entityData;
		
		/// <summary>
		/// 	Hold the original data of the entity, as loaded from the repository.
		/// </summary>
		private UserViewAccessToDocumentInfoEntityData _originalData;
		
		/// <summary>
		/// 	Hold a backup of the inner data of the entity.
		/// </summary>
		private UserViewAccessToDocumentInfoEntityData backupData;
		
		/// <summary>
		/// 	Key used if Tracking is Enabled for the <see cref="EntityLocator" />.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// 	Hold the parent TList&lt;entity&gt; in which this entity maybe contained.
		/// </summary>
		[NonSerialized]
		private TList<UserViewAccessToDocumentInfo> parentCollection;
		
		private UserViewAccessToDocumentInfoKey _entityId;
		
		private bool inTxn = false;
		
		private ISite _site = null;
		
		#endregion Variable Declarations
		
		/// <summary>
		/// Initializes the <see cref="UserViewAccessToDocumentInfo"/> instance.
		/// </summary>
		public UserViewAccessToDocumentInfoBase()
		{
			// A new entity data record starts in the Added state, so a freshly built entity counts
			// as new until AcceptChanges or a load changes that.
			entityData = new UserViewAccessToDocumentInfoEntityData();
			backupData = null;
		}
		/// <summary>
		/// Initializes the <see cref="UserViewAccessToDocumentInfo"/> instance with the given key values.
		/// </summary>
		public UserViewAccessToDocumentInfoBase(int _documentId, short _userId)
		{
			entityData = new UserViewAccessToDocumentInfoEntityData();
			backupData = null;

			// Each key setter also updates EntityId, which builds the key object on first use.
			// Setting 0 does nothing, because the default is already 0 and the setter returns
			// early when the value is unchanged.
			this.DocumentId = _documentId;
			this.UserId = _userId;
		}

		/// <summary>
		/// Support creation of an entity and initializing 
		/// all required properties on it.
		/// </summary>
		/// <returns>Returns an initialized instance of type <see cref="UserViewAccessToDocumentInfo"/>.</returns>
		public static UserViewAccessToDocumentInfo CreateUserViewAccessToDocumentInfo(int _documentId, short _userId)
		{
			// The parameterless constructor is used, so the setters run and keep the key object in
			// step with the data.
			UserViewAccessToDocumentInfo newUserViewAccessToDocumentInfo = new UserViewAccessToDocumentInfo();
			newUserViewAccessToDocumentInfo.DocumentId = _documentId;
			newUserViewAccessToDocumentInfo.UserId = _userId;
			return newUserViewAccessToDocumentInfo;
		}
		
		#region DocumentId property
		/// <summary>
		///		Gets or sets the DocumentId property.
		///		
		/// </summary>
		/// <value>This type is int.</value>
		
		
		[Required(ErrorMessage="DocumentId is required")]
        [Description("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual int DocumentId
		{
			get
			{
				return entityData.DocumentId;
			}
			set
			{
				// This early return also stops the key and the entity from setting each other
				// forever. The key setter calls back into this setter with the same value, which
				// then returns here.
				if (entityData.DocumentId == value)
					return;

				// The changing notifications run before the data is written, so ColumnChanging
				// handlers receive the value from before the assignment.
				OnPropertyChanging("DocumentId");
				OnColumnChanging(UserViewAccessToDocumentInfoColumn.DocumentId, this.entityData.DocumentId);
				// The data must be written before the key is updated. When the key calls back into
				// this setter, the equality check above then ends the round trip.
				this.entityData.DocumentId = value;
				this.EntityId.DocumentId = value;
				// Added and Deleted states are kept. Only an Unchanged entity becomes Changed.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(UserViewAccessToDocumentInfoColumn.DocumentId, this.entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}
		
		/// <summary>
		/// 	Gets the original DocumentId property.
		/// </summary>
		/// <value>This type is int.</value>
		[Browsable(false)]
		public virtual int OriginalDocumentId
		{
			get { return entityData.OriginalDocumentId; }
			// This only writes the stored original value. It raises no events and does not change
			// EntityState.
			set { entityData.OriginalDocumentId = value; }
		}
		#endregion		
		#region UserId property
		/// <summary>
		///		Gets or sets the UserId property.
		///		
		/// </summary>
		/// <value>This type is short.</value>
		
		
		[Required(ErrorMessage="UserId is required")]
        [Description("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual short UserId
		{
			get
			{
				return entityData.UserId;
			}
			set
			{
				// This early return also stops the key and the entity from setting each other
				// forever, as in DocumentId.
				if (entityData.UserId == value)
					return;

				OnPropertyChanging("UserId");
				OnColumnChanging(UserViewAccessToDocumentInfoColumn.UserId, this.entityData.UserId);
				// The data must be written before the key is updated, so the key's call back into
				// this setter hits the equality check and stops.
				this.entityData.UserId = value;
				this.EntityId.UserId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(UserViewAccessToDocumentInfoColumn.UserId, this.entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}
		
		/// <summary>
		/// 	Gets the original UserId property.
		/// </summary>
		/// <value>This type is short.</value>
		[Browsable(false)]
		public virtual short OriginalUserId
		{
			get { return entityData.OriginalUserId; }
			set { entityData.OriginalUserId = value; }
		}
		#endregion		

		#region DocumentIdSource	- Composite DocumentInfo _DocumentIdSource

		/// <summary>
		/// 	Gets or sets the DocumentInfo for the DocumentId field.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentInfo DocumentIdSource
		{
			get { return entityData.DocumentIdSource; }
			// Setting the related entity does not change UserId, EntityState or raise any event.
			// The two values are kept apart.
			set { entityData.DocumentIdSource = value;}
		}
		#endregion
		
		#region UserIdSource	- Composite UserInfo _UserIdSource

		/// <summary>
		/// 	Gets or sets the UserInfo for the UserId field.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual UserInfo UserIdSource
		{
			get { return entityData.UserIdSource; }
			set { entityData.UserIdSource = value;}
		}
		#endregion
		
		/// <summary>
		/// Method called from the constructors that is used to set up validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
		
		}
		
		/// <summary>
		/// Gets the name of the current database table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			// These names are fixed database identifiers. They must match the table and its
			// columns exactly.
			get { return "User_View_Access_To_Document_Info"; }
		}
		
		/// <summary>
		/// Gets the names of the columns in the current database table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] {"Document_ID", "User_ID"}; }
		}
		
		#region Events
		/// <summary>
		/// Occurs when a new record is started.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Occurs when a new record is started.
		/// </summary>
		public void OnCancelAddNew()
		{
			// When events are suppressed, as during Copy, no CancelAddNew handlers run.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if( handler != null )
				{
					handler(this, EventArgs.Empty );
				}
			}
		}
		#endregion
		
		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls keep the first snapshot, so CancelEdit always goes back to
			// the state before the outermost edit.
			if(!this.inTxn)
			{
				this.backupData = (entityData.Clone() as UserViewAccessToDocumentInfoEntityData);
				this.inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{
				// The snapshot object itself becomes the live data. It is not copied again.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row that grid binding had just added is taken out of its list when its edit is
				// cancelled.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null) this.parentCollection.Remove((UserViewAccessToDocumentInfo)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				// EndEdit changes EntityState only when IsDirty reports a change. A new binding
				// row with no change keeps its current state.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				// This is cleared on every path, so a later edit is no longer treated as a new
				// row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the parent collection.
		/// </summary>
		/// <value>The parent collection.</value>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<UserViewAccessToDocumentInfo>; }
		}
		
		private void OnEntityChanged()
		{
			// Edits inside a BeginEdit/EndEdit span are not reported to the parent list on each
			// column change.
			if (!SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as UserViewAccessToDocumentInfo);
			}
		}
		
		#endregion
		
		#region ICloneable Members
		/// <summary>
		/// Creates a new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of this instance.</returns>
		protected virtual UserViewAccessToDocumentInfo Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			// Shallow copy the entity
			UserViewAccessToDocumentInfo newUserViewAccessToDocumentInfo = new UserViewAccessToDocumentInfo();
			// The copy is registered before the related entities are copied. A cycle that leads
			// back here then reuses this copy instead of recursing without end.
			existingCopies.Add(this, newUserViewAccessToDocumentInfo);
		
			// Events are suppressed so the setters below do not notify listeners or the parent
			// list while the copy is being filled.
			newUserViewAccessToDocumentInfo.SuppressEntityEvents = true;

			newUserViewAccessToDocumentInfo.DocumentId = this.DocumentId;
			newUserViewAccessToDocumentInfo.OriginalDocumentId = this.OriginalDocumentId;
			newUserViewAccessToDocumentInfo.UserId = this.UserId;
			newUserViewAccessToDocumentInfo.OriginalUserId = this.OriginalUserId;
			// A related entity that was already copied in this pass is shared, so an object graph
			// keeps its shape in the copy.
			if (this.DocumentIdSource != null && existingCopies.Contains(this.DocumentIdSource))
				newUserViewAccessToDocumentInfo.DocumentIdSource = existingCopies[this.DocumentIdSource] as DocumentInfo;
			else
				newUserViewAccessToDocumentInfo.DocumentIdSource =	MakeCopyOf(this.DocumentIdSource, existingCopies) as DocumentInfo;
			if (this.UserIdSource != null && existingCopies.Contains(this.UserIdSource))
				newUserViewAccessToDocumentInfo.UserIdSource = existingCopies[this.UserIdSource] as UserInfo;
			else
				newUserViewAccessToDocumentInfo.UserIdSource =	MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo;
			
			// The state is copied last because the setters above may have changed it. The copy
			// then has the source's state, for example Unchanged.
			newUserViewAccessToDocumentInfo.EntityState = this.EntityState;
			newUserViewAccessToDocumentInfo.SuppressEntityEvents = false;
		
			return newUserViewAccessToDocumentInfo;
		}

		/// <summary>
		/// Creates a new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of this instance.</returns>
		public virtual UserViewAccessToDocumentInfo Copy()
		{
			return this.Copy(null);
		}

		#region ICloneable Members
		/// <summary>
		/// Creates a new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		#endregion
		
		#region ICloneableEx Members

		/// <summary>
		/// Creates a new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of this instance.</returns>
		/// <param name="existingCopies">Holds a reference to already copied child entities to avoid circular reference problems.</param>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Makes a copy of the object.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Makes a copy of the object.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">Holds a reference to already copied child entities to avoid circular reference problems.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Creates a new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of the current instance.
		/// This is a deep copy method that recursively copies all child properties that are of type <see cref="EntityBase"/>.
		/// </summary>
		/// <returns>A new <see cref="UserViewAccessToDocumentInfo"/> instance that is a copy of this instance.</returns>
		public virtual UserViewAccessToDocumentInfo DeepCopy()
		{
			// This goes through EntityHelper rather than Copy(null).
			return EntityHelper.Clone<UserViewAccessToDocumentInfo>(this as UserViewAccessToDocumentInfo);
		}
		#endregion
		
		#region CancelChanges
		/// <summary>
		/// Cancels all changes made after last AcceptChanges was invoked.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// With no snapshot from AcceptChanges, the entity falls back to empty data in the
			// Added state, so the key values become 0.
			entityData = null;
			
			if (_originalData != null)
			{
				// A clone of the snapshot is used so the snapshot stays untouched for a later
				// cancel.
				entityData = _originalData.Clone() as UserViewAccessToDocumentInfoEntityData;
			}
			else
			{
				entityData = new UserViewAccessToDocumentInfoEntityData();
			}
		}
		#endregion
		
		#region AcceptChanges
		/// <summary>
		/// Saves all changes and invokes InnerAcceptChanges method on child entities if there exists any properites of type <see cref="EntityBase"/>
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
	
	 		_originalData = null;
	 		// The snapshot is a clone, so later edits to the live data do not change the originals
	 		// used by IsPropertyChanged and CancelChanges.
	 		this._originalData = (this.entityData.Clone() as UserViewAccessToDocumentInfoEntityData);
		}
		#endregion
		
		#endregion		
		
		#region Comparision Methods
		/// <summary>
		/// Determines whether the specified column value has changed/modified or not.
		/// </summary>
		/// <param name="column">The <see cref="UserViewAccessToDocumentInfoColumn"/> enum value to determine whether its value has changed or not.</param>
		/// <returns>
		///     <c>true</c> if the current <see cref="UserViewAccessToDocumentInfo"/>'s column value has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(UserViewAccessToDocumentInfoColumn column)
		{
			// With no snapshot from AcceptChanges, every column counts as changed.
			if (this._originalData == null)
				return true;
			switch(column)
			{
				case UserViewAccessToDocumentInfoColumn.DocumentId:
					return this.entityData.DocumentId != this._originalData.DocumentId;
				case UserViewAccessToDocumentInfoColumn.UserId:
					return this.entityData.UserId != this._originalData.UserId;
				default:
					// Any other enum value counts as unchanged.
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the specified column value has changed/modified or not.
		/// </summary>
		/// <param name="columnName">The name of the column to determine whether its value has changed or not.</param>
		/// <returns>
		///     <c>true</c> if the current <see cref="UserViewAccessToDocumentInfo"/>'s column value has changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name has to parse as a UserViewAccessToDocumentInfoColumn name.
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserViewAccessToDocumentInfoColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether the any property of the <see cref="UserViewAccessToDocumentInfo" /> has changed or not.
		/// </summary>
		/// <returns>
		///     <c>true</c> if the any property of the current <see cref="UserViewAccessToDocumentInfo" /> has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool result = false;
			result = result || this.entityData.DocumentId != this._originalData.DocumentId;
			result = result || this.entityData.UserId != this._originalData.UserId;
			return result;
		}
		#endregion 
		
		/// <summary>
		/// Returns a <see cref="UserViewAccessToDocumentInfo"/> object built from the original data.
		/// </summary>
		public UserViewAccessToDocumentInfo GetOriginalEntity()
		{
			// Without a snapshot, the current values are copied instead, so the result reflects
			// unsaved edits.
			if(this._originalData != null)
				return UserViewAccessToDocumentInfo.CreateUserViewAccessToDocumentInfo(this._originalData.DocumentId, this._originalData.UserId);
			else
				return (UserViewAccessToDocumentInfo) this.Clone();
		}

		#region Object Overrides					
	#region Equals Method
		/// <summary>
		/// Determines whether the specified object instance is considered equal to the current instance.
		/// </summary>
		/// <param name="Object1">The object to compare.</param>
		/// <returns>
		///     <c>true</c> if both objects are of the same type and the values of their properties are equal; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// Any subclass instance takes part, and only the two key values are compared.
			if(Object1 != null && Object1 != DBNull.Value && Object1 is UserViewAccessToDocumentInfoBase)
				return ValueEquals(this, (UserViewAccessToDocumentInfoBase) Object1);
			else
				return false;
		}
	#endregion
    
    
	#region GetHashCode Method
       /// <summary>
       /// Returns a hash code for this instance.
       /// </summary>
       /// <returns>
       /// A 32-bit signed integer hash code.
       /// </returns>
		public override int GetHashCode()
		{
			unchecked
			{
				// This XOR uses the same two fields as ValueEquals, so equal entities always hash
				// alike. For example, DocumentId 5 and UserId 3: short 3 hashes to 196611, and 5 ^
				// 196611 = 196614. The hash changes when a key changes, so a hashed collection has
				// to be rebuilt after a key edit.
				return this.DocumentId.GetHashCode() ^ this.UserId.GetHashCode();
			}
		}
	#endregion
		
		
		///<summary>
		/// Determines whether the specifed <see cref="UserViewAccessToDocumentInfo"/> instance is considered equal 
		/// to the current instance.
		///</summary>
		///<param name="toObject">The <see cref="UserViewAccessToDocumentInfo"/> to compare to the current instance.</param>
		///<returns>
		///     <c>true</c> if the current <see cref="UserViewAccessToDocumentInfo" /> is equal to the other 
		///     <see cref="UserViewAccessToDocumentInfo" />; otherwise, <c>false</c>.
		///</returns>
		public virtual bool Equals(UserViewAccessToDocumentInfoBase toObject)
		{
            if (toObject == null)
                return false;

			return ValueEquals(this, toObject);
		}
		
		
		/// <summary>
		/// Compares the values of two objects.
		/// </summary>
		public static bool ValueEquals(UserViewAccessToDocumentInfoBase Object1, UserViewAccessToDocumentInfoBase Object2)
		{
			// Two nulls count as equal. One null counts as not equal.
			if (Object1 == null && Object2 == null)
				return true;
			else if ((Object1 == null) ^ (Object2 == null))
				return false;
			
			bool equal = true;
			if (Object1.DocumentId != Object2.DocumentId) equal = false;	
			if (Object1.UserId != Object2.UserId) equal = false;	
			return equal;
		}
	#endregion
	
		#region Component Designer generated code
		
		/// <summary>
		/// Required by the Component Designer to manage the components list. 
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the Dispose() method. 
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;
		
		/// <summary>
		/// Invoked in a subclass to release allocated resources.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent list is detached before Disposed handlers run.
			this.parentCollection = null;
		
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Invoked in a subclass to release allocated resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> if disposing the object.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion EntityBase
		/// <summary>
		/// Gets or sets the <see cref="UserViewAccessToDocumentInfoKey"/> key to store and track UserViewAccessToDocumentInfo entities.
		/// </summary>
		[XmlIgnore]
		public virtual UserViewAccessToDocumentInfoKey EntityId
		{
			get 
			{
				// The key is created lazily from the current values and stays bound to this
				// entity.
				if(_entityId == null)
				{
					_entityId = new UserViewAccessToDocumentInfoKey(this);
				}
				
				return _entityId; 
			}
			set
			{
				if(value != null)
				{
					// An assigned key is bound to this entity so that its setters write back here.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		#region EntityState
		/// <summary>
		/// Gets or sets the state of this entity. (added, modified...)
		/// </summary>
		/// <value>The state of the entity.</value>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState 
		{
			// The state lives in the data record, so BeginEdit/CancelEdit and CancelChanges also
			// save and restore it.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion

		#region EntityTrackingKey
		/// <summary>
		///  Gets the entity tracking key that enables entities to be found on the <see cref="EntityLocator"/>.
		///  This may be different than the Primary Key. The key is built as follows: Type.Name + "|" + PrimaryKey.ToString().
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			// The key is built once and cached. For DocumentId 12 and UserId 7 it is
			// "UserViewAccessToDocumentInfo|12|7". Later key changes do not rebuild it here.
			get
			{
				// return Entity Hashkey    
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("UserViewAccessToDocumentInfo")
					.Append("|").Append( this.DocumentId.ToString() )
					.Append("|").Append( this.UserId.ToString() ).ToString();
				return this.entityTrackingKey;
			}
			// A null value is ignored, so the cached key can't be cleared by assigning null.
			set { if(value != null) this.entityTrackingKey = value; }
		}
		#endregion

		#region ToString Method
		/// <summary>
		/// Returns the string representation of this instance.
		/// </summary>
		public override string ToString()
		{
			// The error line is added only when Error is not empty, and it ends with "\n" rather
			// than Environment.NewLine.
			return System.String.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{3}{2}- DocumentId: {0}{2}- UserId: {1}{2}{4}", 
				this.DocumentId,
				this.UserId,
				Environment.NewLine, this.GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}		
		#endregion
		
		#region Column changing / changed methods
		/// <summary>
		/// 	Called when a column is being changed.
		/// </summary>
		/// <remarks>
		///  	Override this partial method if you want to know when a specific column is
		///  	being changed. You will not know the new value. Use the OnColumnChanging
		///		to constrain if needed.
		/// </remarks>
		/// <param name="column">The column that is changing</param>
		public virtual void OnColumnChanging(UserViewAccessToDocumentInfoColumn column)
		{
			// The strongly typed overloads pass null as the value.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// 	Called when a column is changed. Allows sub-classes to know which 
		/// 	columns changed in a strong type way.
		/// </summary>
		/// <remarks>
		///  	Override this partial method if you want to know when a specific column
		///  	has been changed.
		/// </remarks>
		/// <param name="column">The column that changed.</param>
		public virtual void OnColumnChanged(UserViewAccessToDocumentInfoColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// 	Called when a column is being changed.
		/// </summary>
		/// <remarks>
		///  	Override this partial method if you want to know when a specific column is
		///  	being changed. Use this method to constrain the values as well if you need.
		/// </remarks>
		/// <param name="column">The column that is changing</param>
		/// <param name="value">The new value the column is changing to.</param>
		public virtual void OnColumnChanging(UserViewAccessToDocumentInfoColumn column, object value)
		{
			// Attempt to optimize the EntityTrackingKey generation by creating a 
			// new one after a primary key component has changed.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			// Tracking is stopped even when events are suppressed. Only the handler call depends
			// on the flag.
			if (!SuppressEntityEvents)
			{
				UserViewAccessToDocumentInfoEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new UserViewAccessToDocumentInfoEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// 	Called when a column has been changed. Use this method to constrain the 
		/// 	values as well as be aware of which columns change in a strong type way.
		/// </summary>
		/// <remarks>
		///  	Override this partial method if you want to know when a specific column
		///  	value has been changed.
		/// </remarks>
		/// <param name="column">The column that was changed.</param>
		/// <param name="value">The new value the column was changed to.</param>
		public virtual void OnColumnChanged(UserViewAccessToDocumentInfoColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				UserViewAccessToDocumentInfoEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new UserViewAccessToDocumentInfoEventArgs(column, value));
			
				// The parent list is notified only after the ColumnChanged handlers have run.
				OnEntityChanged();
			}
		}
		#endregion
		
		/// <summary>
		/// Occurs when the specified <see cref="UserViewAccessToDocumentInfoColumn"/> is changing.
		/// </summary>
		[field:NonSerialized]
		public event UserViewAccessToDocumentInfoEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when the specified <see cref="UserViewAccessToDocumentInfoColumn"/> has changed.
		/// </summary>
		[field:NonSerialized]
		public event UserViewAccessToDocumentInfoEventHandler ColumnChanged;

		/// <summary>
		/// Internal entity value cache bubble.
		/// </summary>
		[Serializable, EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class UserViewAccessToDocumentInfoEntityData : ICloneable, ICloneableEx
		{
			#region Members
			
			public int DocumentId;
			public int OriginalDocumentId;
			public short UserId;
			public short OriginalUserId;
			#endregion

			#region Source Members
	
			[XmlIgnore, Browsable( false )] 
			public virtual DocumentInfo DocumentIdSource
			{
				get { return _documentIdSource; }
				set { _documentIdSource = value; }
			}
	
			[XmlIgnore, Browsable( false )] 
			public virtual UserInfo UserIdSource
			{
				get { return _userIdSource; }
				set { _userIdSource = value; }
			}
	
			#endregion
			
			#region Clone Methods
			
			/// <summary>
			/// Creates a new <see cref="UserViewAccessToDocumentInfoEntityData"/> instance that is a copy of the current instance.
			/// </summary>
			/// <returns>A new <see cref="UserViewAccessToDocumentInfoEntityData"/> instance that is a copy of this instance.</returns>
			public object Clone()
			{
				// This copy does not use the cycle map. A related entity whose Clone leads back
				// here could recurse without end, so Clone(IDictionary) is the variant used for
				// graphs.
				UserViewAccessToDocumentInfoEntityData _tmp = new UserViewAccessToDocumentInfoEntityData();					
				_tmp.DocumentId = this.DocumentId;
				_tmp.OriginalDocumentId = this.OriginalDocumentId;
				_tmp.UserId = this.UserId;
				_tmp.OriginalUserId = this.OriginalUserId;
				// The related entities are copied, not shared. The backup used by BeginEdit
				// therefore holds separate instances.
				if (this.DocumentIdSource != null) _tmp.DocumentIdSource = (UserViewAccessToDocumentInfoBase.MakeCopyOf(this.DocumentIdSource) as DocumentInfo);
				if (this.UserIdSource != null) _tmp.UserIdSource = (UserViewAccessToDocumentInfoBase.MakeCopyOf(this.UserIdSource) as UserInfo);
				// Because EntityState is part of the record, restoring a snapshot restores the
				// state as well.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
		
			/// <summary>
			/// Creates a new <see cref="UserViewAccessToDocumentInfoEntityData"/> instance that is a copy of the current instance.
			/// </summary>
			/// <param name="existingCopies">Holds a reference to already copied child entities to avoid circular reference problems.</param>
			/// <returns>A new <see cref="UserViewAccessToDocumentInfoEntityData"/> instance that is a copy of this instance.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();
					
				UserViewAccessToDocumentInfoEntityData _tmp = new UserViewAccessToDocumentInfoEntityData();					
				_tmp.DocumentId = this.DocumentId;
				_tmp.OriginalDocumentId = this.OriginalDocumentId;
				_tmp.UserId = this.UserId;
				_tmp.OriginalUserId = this.OriginalUserId;
				if (this.DocumentIdSource != null)
				{
				    if (existingCopies.Contains(this.DocumentIdSource))
						_tmp.DocumentIdSource = existingCopies[this.DocumentIdSource] as DocumentInfo;
					else
						_tmp.DocumentIdSource = (UserViewAccessToDocumentInfoBase.MakeCopyOf(this.DocumentIdSource, existingCopies) as DocumentInfo);
				}
				if (this.UserIdSource != null)
				{
				    if (existingCopies.Contains(this.UserIdSource))
						_tmp.UserIdSource = existingCopies[this.UserIdSource] as UserInfo;
					else
						_tmp.UserIdSource = (UserViewAccessToDocumentInfoBase.MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo);
				}
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			#endregion
			
			#region EntityStates

			/// <summary>
			/// 	Gets or sets the state of this entity. (added, modified...)
			/// </summary>
			/// <value>The state of the entity.</value>
			[Browsable( false ), XmlIgnore]
			public EntityState EntityState 
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			#endregion
			
			/// <summary>
			/// A new record starts as Added, which new entities and CancelChanges without a
			/// snapshot both inherit.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			private DocumentInfo _documentIdSource = null;
			
			private UserInfo _userIdSource = null;
			
		} //end EntityData class
		
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
