#region Using Directives
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

using MeltaRex.NetTiers;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{		
	///<summary>
	/// An object representation of the 'LicenseXUser' table. [No description found]
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class LicenseXuserBase : EntityBase, ILicenseXuser, IEntityId<LicenseXuserKey>, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent
	{
		#region Variables and Properties

		/// <summary>
		/// An instance of an inner class holding the internal data.
		/// </summary>
		private LicenseXuserEntityData entityData;
		
		/// <summary>
		/// A backup of the data, if the user wishes to cancel changes.
		/// </summary>
        private LicenseXuserEntityData _originalData;
		
		/// <summary>
		/// A backup of the inner data.
		/// </summary>
		private LicenseXuserEntityData backupData;

		private string entityTrackingKey; 

        /// <summary>
        /// 	Refers to the parent collection inside the DataRepository.
        /// </summary>
        [NonSerialized]
        private TList<LicenseXuser> parentCollection; 

        /// <summary>
		/// Indicates whether the entity is part of a transaction.
		/// </summary>
		private bool inTxn = false;

		#endregion
		
		#region Properties

		/// <summary>
		/// 	Gets or sets the entity identifier.
		/// </summary>
		private LicenseXuserKey _entityId;

		#endregion
	
		#region Constructors
		public LicenseXuserBase()
		{
			entityData = new LicenseXuserEntityData();
			// No backup means no edit is in progress.
			backupData = null;
		}
		
		public LicenseXuserBase(short _userId, Nullable<Guid> _sessionId, Nullable<DateTime> _lastActivity)
		{
			this.entityData = new LicenseXuserEntityData();
			this.backupData = null;
			
			// The values go through the setters, so the ColumnChanging and ColumnChanged logic
			// runs, but a new entity stays Added.
			this.UserId = _userId;
			this.SessionId = _sessionId;
			this.LastActivity = _lastActivity;
			
		}

		/// <summary>
		/// Id is not set here, and the entity stays in the Added state.
		/// </summary>
		public static LicenseXuser CreateLicenseXuser(short _userId, Nullable<Guid> _sessionId, Nullable<DateTime> _lastActivity)
		{
			LicenseXuser newLicenseXuser = new LicenseXuser();
		    newLicenseXuser.UserId = _userId;
		    newLicenseXuser.SessionId = _sessionId;
		    newLicenseXuser.LastActivity = _lastActivity;
			
			return newLicenseXuser;
		}

		#endregion

		#region Public Properties
		
		/// <summary>
		///		Unique identifier for each row in the LicenseXUser table.
		/// </summary>
		[DescriptionAttribute("")]
		[DataObjectField(true, true, false)]
		[ReadOnlyAttribute(false)]
		[BindableAttribute(true)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="Id is required")]
		public virtual System.Int32 Id
		{
			get
			{
			
				
				return this.entityData.Id;
				
				
				
			}
			set
			{if (entityData.Id == value)
					return;
			
				OnPropertyChanging("Id");
                // ColumnChanging carries the old value and ColumnChanged carries the new one.
                OnColumnChanging(LicenseXuserColumn.Id, this.entityData.Id);
				this.entityData.Id = value;
				// The key object is kept in step with the Id column.
				this.EntityId.Id = value;
				
				// Only Unchanged moves to Changed. Added and Deleted are left as they are.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                this.OnColumnChanged(LicenseXuserColumn.Id, entityData.Id);
				   OnPropertyChanged("Id");
			}
		}
		/// <summary>
		///		Foreign Key FK_LicenseXUser_LicenseXUser_UserID 
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="UserId is required")]
		public virtual System.Int16 UserId
		{
			get
			{return this.entityData.UserId;	
			}
			set
			{if (entityData.UserId == value)
					return;
			
				OnPropertyChanging("UserId");
                OnColumnChanging(LicenseXuserColumn.UserId, this.entityData.UserId);
				this.entityData.UserId = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                this.OnColumnChanged(LicenseXuserColumn.UserId, entityData.UserId);
				   OnPropertyChanged("UserId");
			}
		}
		/// <summary>
		///		Nullable Field
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Guid? SessionId
		{
			get
			{return this.entityData.SessionId;	
			}
			set
			{if (entityData.SessionId == value)
					return;
			
				OnPropertyChanging("SessionId");
                OnColumnChanging(LicenseXuserColumn.SessionId, this.entityData.SessionId);
				this.entityData.SessionId = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                this.OnColumnChanged(LicenseXuserColumn.SessionId, entityData.SessionId);
				   OnPropertyChanged("SessionId");
			}
		}
		/// <summary>
		///		Nullable Field
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true)]
		public virtual System.DateTime? LastActivity
		{
			get
			{return this.entityData.LastActivity;	
			}
			set
			{if (entityData.LastActivity == value)
					return;
			
				OnPropertyChanging("LastActivity");
                OnColumnChanging(LicenseXuserColumn.LastActivity, this.entityData.LastActivity);
				this.entityData.LastActivity = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                this.OnColumnChanged(LicenseXuserColumn.LastActivity, entityData.LastActivity);
				   OnPropertyChanged("LastActivity");
			}
		}
		
		///<summary>
		/// Gets or sets the UserInfo object.
		/// </summary>
		[XmlIgnore]
		[BrowsableAttribute(false)]
		[BindableAttribute(true)]
		public virtual UserInfo UserIdSource
		{
			// The related object is stored in entityData, so it is cloned and rolled back with the
			// columns. Setting it raises no events and does not change the state.
			get { return entityData.UserIdSource; }
			set { entityData.UserIdSource = value; }
		}
		#endregion

		#region Validation

		/// <summary>
		/// Adds validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the database TableName for this Entity.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName 
		{
			get { return "LicenseXUser"; }
		}
		
		/// <summary>
		/// Gets the DataTable column names.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns 
		{
			get 
			{
				// A new array is returned on every call, in table column order.
				return new string[] {
						"Id",
						"UserId",
						"SessionId",
						"LastActivity"
				};
			}
		}
		#endregion

		#region Events

        ///<summary>
		/// Occurs before a Property value is changed.
		///</summary>
        [field: NonSerialized]
        public new event LicenseXuserEventHandler ColumnChanging;

		///<summary>
		/// Occurs after a Property value is changed.
		///</summary>
		[field: NonSerialized]
		public new event LicenseXuserEventHandler ColumnChanged;

        public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
        ///<summary>
        /// Occurs when user is cancelling the current add new operation.
        ///</summary>
        [field: NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;
		///<summary>	
		/// Raises the CancelAddNew event.
		/// </summary>
        public void OnCancelAddNew()
        {	// if events are suppressed
            if (this.SuppressEntityEvents)
            {	// then return
                return;
            }

            // The handler is copied to a local first, so one removed after the null check is not
            // invoked as null.
            CancelAddNewEventHandler handler = CancelAddNew;
            if (handler != null)
            {
                handler(this, System.EventArgs.Empty);
            }
        }
		#endregion
		
		#region IEditable Members
		/// <summary>
		/// 	Begins an edit on an object.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored, so the backup always holds the data from the
			// first call.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as LicenseXuserEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// 	Discards changes since the last <see cref="IEditableObject.BeginEdit"/> call.
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// The backup is restored as a whole, including the state and UserIdSource.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// A row created through binding and then cancelled is taken out of its collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove(this as LicenseXuser);
				}
			}
		}

		/// <summary>
		/// 	Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> or <see cref="IBindingList.AddNew"/> call into the underlying object.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				
				// A dirty row created through binding becomes Added. An existing row only moves
				// from Unchanged to Changed. An Added or Deleted state is kept.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// This is cleared whether or not the row was dirty, so a later CancelEdit never
				// removes the row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		/// <summary>
		/// 	Gets a reference to the <see cref="TList{LicenseXuser}"/> 
		///		container to which this <see cref="LicenseXuser"/> belongs.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<LicenseXuser>; }
		}

		/// <summary>
		/// Occurs when an item is added, removed, changed, moved, or the entire list is refreshed.
		/// </summary>
		private void OnEntityChanged()
		{
            if (!this.SuppressEntityEvents)
			{
				// While an edit is open the collection is not told about the changes. Nothing is
				// sent when there is no parent collection.
				if (!this.inTxn && this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as LicenseXuser);
				}
			}
		}

		#endregion
		
		#region MakeCopyOf / DeepCopy Methods

        /// <summary>
		/// Deep copies the current entity object to a new object.
		/// </summary>
		/// <param name="existingCopies">Objects already copied, mapped to their copies.</param> 
		/// <returns>A new copy of the <see cref="LicenseXuser"/> object.</returns>
		protected virtual LicenseXuser Copy(IDictionary existingCopies)
		{
			if (existingCopies == null) 
			{
				existingCopies = new Hashtable();
			}

			LicenseXuser copy = new LicenseXuser();
			// The source is registered before UserIdSource is copied, so a graph that leads back
			// to this entity reuses this copy instead of recursing forever. Hashtable.Add throws
			// if this entity is already a key in the map.
			existingCopies.Add(this, copy);
			
			// Disable change tracking events				
			copy.SuppressEntityEvents = true;
				copy.Id = this.Id;
				copy.UserId = this.UserId;
				copy.SessionId = this.SessionId;
				copy.LastActivity = this.LastActivity;
				if (this.UserIdSource != null)
				{
					if (existingCopies.Contains(this.UserIdSource))
					{					
						copy.UserIdSource = existingCopies[this.UserIdSource] as UserInfo;
					}
					else
					{
						copy.UserIdSource = MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo;
					}
				}
				// The state is set last so the source's state wins over anything the setters above
				// did. A new entity starts as Added, and the setters never move it away from
				// Added.
				copy.EntityState = this.EntityState;
				
			// Re-enable change tracking events			
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Gets a copy of the EntityRow instance.
		/// </summary>
		/// <returns>IEntity</returns>
		public virtual LicenseXuser Copy()
		{
			return Copy(null);
		}
		
	    /// <summary>
		/// Deep copies the object graph. If the object graph contains cyclic 
		/// references (e.g. bi-directional parent-child relationship graphs)
		/// then <see cref="LicenseXuserBase.DeepCopy"/> should be used to copy the full object graph.
		/// </summary> 
		/// <returns>A new, fully initialized copy of the <see cref="LicenseXuser"/> object.</returns>
		public object Clone()
		{
			return Copy(null);
		}
		
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Deep copies the specified object. If object is null, null is returned.
		/// </summary>
		/// <param name="x">An object that implements the <see cref="ICloneable"/> interface.</param> 
		/// <returns>A  copy of the object.</returns> 
		public static object MakeCopyOf(object x)
		{
			// Null gives null. An object that does not implement ICloneable raises
			// NotSupportedException.
			if (x == null) return null;
			
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Deep copies the specified object. If object is null, null is returned.
		/// </summary>
		/// <param name="x">An object that implements the <see cref="IClonable"/> interface.</param> 
		/// <returns>A copy of the object.</returns> 
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x==null) return null;
			if (existingCopies!=null && existingCopies.Contains(x)) return existingCopies[x];
			
			// ICloneableEx is preferred so the map of existing copies is passed down. A plain
			// ICloneable gets a copy that ignores the map.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Deep copies the entity object and any child objects in the object graph.
		/// </summary> 
		/// <returns>A new <see cref="LicenseXuser"/> object with values copied from the current object graph.</returns>
		public virtual LicenseXuser DeepCopy()
		{
			return EntityHelper.Clone<LicenseXuser>(this as LicenseXuser);
		}

		#endregion
		
		#region Misc Methods

        /// <summary>
        /// Cancels all changes made since the last call to <see cref="LicenseXuserBase.AcceptChanges()"/>.
        /// </summary>
        public override void CancelChanges()
        {
            IEditableObject item = this;
            // Any open edit is ended first, which also removes a row that was created through
            // binding and is not yet committed.
            item.CancelEdit();
            this.entityData = null;
            
            if (this._originalData != null) 
            {
                // The snapshot is cloned, so later edits never change it and CancelChanges can be
                // called again.
                this.entityData = this._originalData.Clone() as LicenseXuserEntityData;
            }
            else
            {
                // With no snapshot the data falls back to the defaults: Id 0, UserId 0, null
                // SessionId and LastActivity, and the Added state.
                this.entityData = new LicenseXuserEntityData();
            }
        }
		
        /// <summary>
        /// Accepts all changes made since the last call to <see cref="LicenseXuserBase.AcceptChanges()"/>.
        /// </summary>
        public override void AcceptChanges()
        {     
            base.AcceptChanges();
            this._originalData = null;
            
            // This takes a separate copy, so edits made afterwards leave the snapshot as it is.
            this._originalData = entityData.Clone() as LicenseXuserEntityData;
        }
		
		/// <summary>
		/// Returns true is the property has been changed.
		/// </summary>
		/// <param name="column">An instance of LicenseXuserColumn.</param>
		/// <returns>True if property has been changed</returns>
		public bool IsPropertyChanged(LicenseXuserColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
			
                case LicenseXuserColumn.Id:
					return entityData.Id != _originalData.Id;
				case LicenseXuserColumn.UserId:
					return entityData.UserId != _originalData.UserId;
                case LicenseXuserColumn.SessionId:
					return entityData.SessionId != _originalData.SessionId;
                case LicenseXuserColumn.LastActivity:
					return entityData.LastActivity != _originalData.LastActivity;
                    default:
					return false;
			}
		}
		
		/// <summary>
		/// Returns true is the property has been changed.
		/// </summary>
		/// <param name="columnName">A string representing the property column.</param>
		/// <returns>True if property has been changed.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<LicenseXuserColumn>(columnName));
		}

		/// <summary>
		/// Determines whether the data for the current object has changed.
		/// </summary>
		/// <returns>True if data for the current object has changed, false otherwise.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
			
            	// The columns are combined with OR, so a single differing column is enough to
            	// return true.
            	hasDataChanged |= (entityData.Id != _originalData.Id); 
				hasDataChanged |= (entityData.UserId != _originalData.UserId); 
				hasDataChanged |= (entityData.SessionId != _originalData.SessionId); 
				hasDataChanged |= (entityData.LastActivity != _originalData.LastActivity); 
			return hasDataChanged;
		}
		
        /// <summary>
		/// Gets the original entity if data is changed.
		/// </summary>
		/// <returns>An instance of LicenseXuser class.</returns>
		public LicenseXuser GetOriginalEntity()
		{
			// The new entity is built from the snapshot's UserId, SessionId and LastActivity. With
			// no snapshot it falls back to a copy of the current entity.
			if (this._originalData != null)
				return LicenseXuserBase.CreateLicenseXuser(_originalData.UserId, _originalData.SessionId, _originalData.LastActivity);
			else
				return (LicenseXuser) this.Clone();
		}

        #endregion

        #region Object Overrides

		/// <summary>
		/// Returns true if objects are equal.
		/// </summary>
		/// <param name="Object1">Object to compare.</param> 
		/// <returns>True if objects are equal.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and any type outside LicenseXuserBase compare as unequal. Any subclass is
			// compared by its column values.
			if (Object1 == null || Object1 == System.DBNull.Value || !(Object1 is LicenseXuserBase))
				return false;
				
			return ValueEquals(this, (LicenseXuserBase)Object1);
		}
		
		/// <summary>
		/// Gets a hash code generated from the values for the object.
		/// </summary>
		/// <returns>The object's hash code.</returns>
		public override int GetHashCode()
		{
			// Nullable values are hashed through their string form. A null becomes an empty
			// string, so a null SessionId hashes as "".GetHashCode().
			return
				Id.GetHashCode() ^
				UserId.GetHashCode() ^
				(String.Empty + SessionId).GetHashCode() ^
				(String.Empty + LastActivity).GetHashCode();
		}

		/// <summary>
		/// Returns true if objects are equal.
		/// </summary>
		/// <param name="toObject">Object to compare.</param> 
		/// <returns>True if objects are equal.</returns>
		public virtual bool Equals(LicenseXuserBase toObject)
		{
			if (toObject == null)
				return false;
				
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		///  Compares the values of each instance.
		/// </summary>
		/// <param name="Object1">First object to compare.</param>
		/// <param name="Object2">Second object to compare.</param>
		/// <returns>True if the values of each instance are equal.</returns>
		public static bool ValueEquals(LicenseXuserBase Object1, LicenseXuserBase Object2)
		{
			// Both are null.
			if (Object1 == null && Object2 == null)
			{
				// Two null references count as equal.
				return true;
			}
			// Either is null.
			else if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
			{
				return false;
			}
			
			// Compare Values
            bool eq = true;
            if (!(Object1.Id == Object2.Id)) eq = false;
            if (!(Object1.UserId == Object2.UserId)) eq = false;
            // The values differ when both are present and unequal, or when exactly one is null.
            // Two nulls count as equal.
            if ((Object1.SessionId != null && Object2.SessionId != null && Object1.SessionId != Object2.SessionId) || ((Object1.SessionId != null) ^ (Object2.SessionId != null))) eq = false;
            if ((Object1.LastActivity != null && Object2.LastActivity != null && Object1.LastActivity != Object2.LastActivity) || ((Object1.LastActivity != null) ^ (Object2.LastActivity != null))) eq = false;
			
			return eq;
		}
		
		#endregion
		
		#region IComponent Members
		/// <summary>
		/// Gets or sets the site of the component. 
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}
		
        ISite _site = null;
		#endregion
		
		#region IDisposable Members
        [NonSerialized]
        private System.EventHandler disposed;
		
        ///<summary>
        /// Adds/Removes event handler.
        ///</summary> 
        public event System.EventHandler Disposed
        {
            // Handlers are combined into one private delegate, which Dispose(true) invokes.
            add { disposed = (System.EventHandler)System.Delegate.Combine(disposed, value); }
            remove { disposed = (System.EventHandler)System.Delegate.Remove(disposed, value); }
        }
		
		/// <summary>
		/// Releases all resources.
		/// </summary>
		public virtual void Dispose()
		{
			// Remove from parent Collection
			this.parentCollection = null;
			// The parent link is cleared first, then Disposed is raised through Dispose(true), and
			// finalization is skipped.
			this.Dispose(true);
			GC.SuppressFinalize(this);
        }
		
        /// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing">Whether or not this object is currently disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region LicenseXuserKey
		[XmlIgnore]
		public virtual LicenseXuserKey EntityId
		{
			get
			{
                // The key is created on first read and bound to this entity. Setting null makes
                // the next read build a new key.
                if (this._entityId == null)
				{
					this._entityId = new LicenseXuserKey(this);
				}
				return this._entityId;	
			}
			set
			{
				if (value != null)
				{
					// A key that is assigned is bound back to this entity.
					value.Entity = this;
				}
				
				this._entityId = value;
			}
		}
		#endregion		
		
		#region EntityState

		/// <summary>
		/// Gets the entity data state.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{
			// The state lives inside entityData, so CancelEdit and CancelChanges roll the state
			// back together with the column values.
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}

        #endregion
        
        #region EntityTrackingKey
			
		/// <summary>
		/// A string uniquely identifying this entity for tracking changes
		/// in <see cref="TList{LicenseXuser}"/>  collections.
		/// </summary>
		/// <remarks>
		/// Used for change tracking in TList{LicenseXuser} collections.
		/// </remarks>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get 
			{
				// The key is built once, from the Id at the time of the first read. For example,
				// Id 42 gives "LicenseXuser|42". Changing Id afterwards leaves the key as it is.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("LicenseXuser")
                                .Append("|").Append( this.Id.ToString() ).ToString();
					
				return this.entityTrackingKey; 
			}
			set
			{
				// A null value is ignored, so the key can never be cleared once it is set.
				if (value != null)
					this.entityTrackingKey = value; 
			}
		}
		
        #endregion
        
        #region ToString Method
		/// <summary>
		/// Returns a Sring that represents the current object.
		/// </summary>
		/// <returns>A Sring that represents the current object.</returns>
		public override string ToString()
		{
			// Placeholder {5} is the runtime type, {4} is the line break, and {6} adds an error
			// line only when Error is not empty. The invariant culture keeps the output the same
			// on every machine.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{5}{4}- Id: {0}{4}- UserId: {1}{4}- SessionId: {2}{4}- LastActivity: {3}{4}{6}", 
				this.Id, this.UserId, this.SessionId, this.LastActivity, Environment.NewLine, this.GetType(), Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		
		#endregion
		
		#region Persistence Methods
		
		/// <summary>
		/// Raises the ColumnChanging event for the given column.
		/// </summary>
		public virtual void OnColumnChanging(LicenseXuserColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event for the given column.
		/// </summary>
		public virtual void OnColumnChanged(LicenseXuserColumn column)
		{
			OnColumnChanged(column, null);
		}
	
		/// <summary>
		/// Notifies the entity object that the value of a column has changed. 
		/// </summary>
		/// <param name="column">A <see cref="IColumn"/> that identifies the column that changed</param>
		/// <param name="value">Value of the column</param>
		public virtual void OnColumnChanging(LicenseXuserColumn column, object value)
		{
			// A tracked entity that is not Added is dropped from the manager before its first edit
			// whenever the manager does not track changed entities. This check runs even while
			// events are suppressed.
			if (IsEntityTracked
				&& EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(entityTrackingKey);
			}
			
            if (!this.SuppressEntityEvents)
            {
                LicenseXuserEventHandler handler = this.ColumnChanging;
                if (handler != null)
                    handler(this, new LicenseXuserEventArgs(column, value));
            }
		}
				
		/// <summary>
		/// Notifies the entity object that the value of a column has been changed. 
		/// </summary>
		/// <param name="column">A <see cref="IColumn"/> that identifies the column that changed</param>
		/// <param name="value">Value of the column</param>
		public virtual void OnColumnChanged(LicenseXuserColumn column, object value)
		{		
            if (!this.SuppressEntityEvents)
            {
                LicenseXuserEventHandler handler = this.ColumnChanged;
                if (handler != null)
                    handler(this, new LicenseXuserEventArgs(column, value));
				
				OnEntityChanged();	
            }
		}
		
		#endregion
		
		#region Inner EntityData class

		/// <summary>
		/// Represents the underlying data to the object.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class LicenseXuserEntityData : ICloneable, ICloneableEx
		{
			public System.Int32 Id = 0;
			public System.Int16 UserId = 0;
			public System.Guid? SessionId = null;
			public System.DateTime? LastActivity = null;

			[XmlIgnore, Browsable(false)]
			public virtual UserInfo UserIdSource
			{
				get { return _userIdSource; }
				set { _userIdSource = value; }
			}
			private UserInfo _userIdSource = null;

			/// <summary>
			/// 	Indicates the current state of the object.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

		    /// <summary>
			/// 	Provides a way to clone the current instance.
			/// </summary>
			public object Clone()
			{
				LicenseXuserEntityData _clone = new LicenseXuserEntityData();				
				_clone.Id = this.Id;
				_clone.UserId = this.UserId;
				_clone.SessionId = this.SessionId;
				_clone.LastActivity = this.LastActivity;
				if (this.UserIdSource != null)
				{
					// This overload keeps no map of existing copies, so each call makes a separate
					// copy of the related object.
					_clone.UserIdSource = LicenseXuserBase.MakeCopyOf(this.UserIdSource) as UserInfo;
				}
				_clone.EntityState = this.EntityState;
				return _clone;
			}
			
			/// <summary>
			/// 	Provides a way to clone the current instance.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies==null) existingCopies = new Hashtable();
				LicenseXuserEntityData _clone = new LicenseXuserEntityData();				
				_clone.Id = this.Id;
				_clone.UserId = this.UserId;
				_clone.SessionId = this.SessionId;
				_clone.LastActivity = this.LastActivity;
				if (this.UserIdSource != null)
				{
					// A related object that has already been copied is reused, which keeps shared
					// references shared in the copy.
					if (existingCopies.Contains(this.UserIdSource))					
					{					
						_clone.UserIdSource = existingCopies[this.UserIdSource] as UserInfo;
					}
					else
					{
						_clone.UserIdSource = LicenseXuserBase.MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo;
					}
				}
				_clone.EntityState = this.EntityState;
			    return _clone;
			}

			/// <summary>
			/// 	Indicates the current state of the object.
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
		}
		#endregion
	}
	
	#region LicenseXuserEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class LicenseXuserEventArgs : System.EventArgs
	{
        # region Class Members
        private LicenseXuserColumn column;
	    private object value;
        #endregion
        
        #region Constructors
		public LicenseXuserEventArgs(LicenseXuserColumn column)
		{
			this.column = column;
		}
		
		public LicenseXuserEventArgs(LicenseXuserColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#endregion

		#region Properties
		public LicenseXuserColumn Column
		{
			get {return column;}
		}
		
		public object Value
		{
			get {return value;}
		}
		#endregion
	}
	
	#endregion
}
