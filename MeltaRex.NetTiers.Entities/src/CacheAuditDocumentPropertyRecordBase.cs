using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace MeltaRex.NetTiers.Entities
{
	#region CacheAuditDocumentPropertyRecord

	
	/// <summary>
	///		Encapsulates the 'Cache_Audit_Document_Property_Record' table
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]	
	public abstract class CacheAuditDocumentPropertyRecordBase : EntityBase, ICacheAuditDocumentPropertyRecord, IEntityId<CacheAuditDocumentPropertyRecordKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		private CacheAuditDocumentPropertyRecordEntityData entityData;
		private CacheAuditDocumentPropertyRecordEntityData _originalData;
		private CacheAuditDocumentPropertyRecordEntityData backupData;
		private String entityTrackingKey;

		// Used by Editable Bindings
		[NonSerialized]
		private TList<CacheAuditDocumentPropertyRecord> parentCollection;

		// Primary Key 
		private CacheAuditDocumentPropertyRecordKey _entityId;

		private bool inTxn = false;
		private ISite _site = null;

		#endregion
		
		#region Events

		// Property Changing / Changed Events
		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		[field: NonSerialized]
		public event CacheAuditDocumentPropertyRecordEventHandler ColumnChanging;
		/// <summary>
		/// Occurs when a property value is changed.
		/// </summary>
		[field: NonSerialized]
		public event CacheAuditDocumentPropertyRecordEventHandler ColumnChanged;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyRecordBase"/> class.
		/// </summary>
		public CacheAuditDocumentPropertyRecordBase()
		{
			entityData = new CacheAuditDocumentPropertyRecordEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyRecordBase"/> class.
        /// Required attributes are populated in this constructor.
		/// </summary>
		public CacheAuditDocumentPropertyRecordBase(System.Int32 _propertyTypeId)
		{
			entityData = new CacheAuditDocumentPropertyRecordEntityData();
			backupData = null;
			PropertyTypeId = _propertyTypeId;
		}

		/// <summary>
		/// Used by GetEntity to create a New Entity for the Temp Table Name.
		/// </summary>
		public static CacheAuditDocumentPropertyRecord CreateCacheAuditDocumentPropertyRecord(System.Int32 _propertyTypeId)
		{
			CacheAuditDocumentPropertyRecord newCacheAuditDocumentPropertyRecord = new CacheAuditDocumentPropertyRecord();
			newCacheAuditDocumentPropertyRecord.PropertyTypeId = _propertyTypeId;
			return newCacheAuditDocumentPropertyRecord;
		}
		#endregion Constructors

		#region Column Properties


		/// <summary>
		/// 	Id : 
		/// </summary>
		[Required(ErrorMessage="Id is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]		
		[DataObjectField(true, true, false)]
		public virtual System.Int32 Id
		{
			get 
			{
				return entityData.Id; 
			}
			set
			{
				// Assigning an equal value returns early, so no events fire and the state is not
				// marked Changed.
				if (entityData.Id == value)
					return;

				OnPropertyChanging("Id");
				OnColumnChanging(CacheAuditDocumentPropertyRecordColumn.Id, entityData.Id);
				// Update record
				entityData.Id = value;
				// Property for Entity Primary Key
				EntityId.Id = value;
				
				// Only Unchanged moves to Changed. Added and Deleted are left as they are, so a
				// new record still inserts.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(CacheAuditDocumentPropertyRecordColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
			
		/// <summary>
		/// 	PropertyTypeId : 
		/// </summary>
		[Required(ErrorMessage="PropertyTypeId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]		
		[DataObjectField(false, false, false)]
		public virtual System.Int32 PropertyTypeId
		{
			get 
			{
				return entityData.PropertyTypeId; 
			}
			set
			{
				if (entityData.PropertyTypeId == value)
					return;

				OnPropertyChanging("PropertyTypeId");
				OnColumnChanging(CacheAuditDocumentPropertyRecordColumn.PropertyTypeId, entityData.PropertyTypeId);
				// Update record
				entityData.PropertyTypeId = value;
					
				// Same rule as Id: only an Unchanged entity becomes Changed.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(CacheAuditDocumentPropertyRecordColumn.PropertyTypeId, entityData.PropertyTypeId);
				OnPropertyChanged("PropertyTypeId");
			}
		}
		

		#endregion Column Properties

		#region Validation

		/// <summary>
        /// Add Validation Rules here.
        /// </summary>
        protected override void AddValidationRules()
        {
        }
		
		#endregion	

		#region Table Meta Data

		/// <summary>
        /// Gets the name of the corresponding database table. Used by Db Methods
        /// </summary>
        [Browsable(false), XmlIgnore]
		public override string TableName
		{
		    get { return "Cache_Audit_Document_Property_Record"; }
		}
		/// <summary>
        /// Gets the table columns. Used by Db methods for Insert/Updates/Select.
        /// </summary>
        [Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
		    get
		    {
		        return new string[] { "Id", "PropertyTypeId" };
            }
        }		//end table cols

		#endregion

		#region CancelAddNew

		/// <summary>
		/// Occurs when Cancel is called on a in-process AddNew.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
			    CancelAddNewEventHandler handler = CancelAddNew;
			    if(null != handler)
			    {
			        handler(this, EventArgs.Empty);
			    }
			}	
		}

		#endregion 

		#region IEditableObject Members


		/// <summary>
		/// Begin an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored. Only the first call takes the backup, so
			// CancelEdit restores the state from before the outermost edit.
			if (!inTxn)
			{
				backupData = entityData.Clone() as CacheAuditDocumentPropertyRecordEntityData;
				inTxn = true;
			}
		}	

		/// <summary>
		/// Discards changes since the last <see cref="IEditableObject.BeginEdit"/> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// The backup replaces the live data object itself, including its EntityState,
				// because EntityState is stored inside the data object.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row that a binding added through AddNew and then cancelled is taken out of its
				// parent list. This is skipped if the row has no parent collection.
				if(bindingIsNew)
				{
					if(parentCollection != null)
					parentCollection.Remove((CacheAuditDocumentPropertyRecord)this);
				}
			}
		}	

		/// <summary>
		/// Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> or
		/// <see cref="IBindingList.AddNew"/> call into the underling DataRow.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				// A new bound row becomes Added only if something was changed. Otherwise it keeps
				// its prior state and only the binding flag is cleared.
				if(IsDirty)
				{	
					if(bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				
				bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion
		
		#region Parent Collection

		/// <summary>
		/// A reference back to the collection this object is contained in.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get {return parentCollection;}
			set { parentCollection = value as TList<CacheAuditDocumentPropertyRecord>;}
		}
		
		#endregion

		#region OnEntityChanged
		
		private void OnEntityChanged()
		{
		    // Collection notifications are held back during an edit transaction, so bound lists
		    // see one change after EndEdit rather than one per keystroke.
		    if(!SuppressEntityEvents && !inTxn)
			{
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as CacheAuditDocumentPropertyRecord);
				}
			}
		}
		
		#endregion

		#region Copy

		/// <summary>
        /// Called by the Clone method to enabled a Deep Copy operation.
		/// </summary>
		protected virtual CacheAuditDocumentPropertyRecord Copy(IDictionary existingCopies)
		{
            if (existingCopies == null)
            {
                existingCopies = new Hashtable();
            }
			CacheAuditDocumentPropertyRecord copy = new CacheAuditDocumentPropertyRecord();
			// Registering the copy first lets a re-entrant copy of the same object reuse it.
			// Hashtable.Add throws if this instance is already in the dictionary.
			existingCopies.Add(this, copy);		
			// Events are off while values are set, so the fresh copy fires no change notifications
			// and does not notify a parent collection.
			copy.SuppressEntityEvents = true;
			
			copy.Id = Id;
			copy.PropertyTypeId = PropertyTypeId;

			// The state is copied last, after the setters have run, so the copy ends with exactly
			// the source's state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="CacheAuditDocumentPropertyRecord"/> class and populates
        /// it with the same values.
		/// </summary>
		/// <returns>A new <see cref="CacheAuditDocumentPropertyRecord"/> instance with the same values.</returns>
		public virtual CacheAuditDocumentPropertyRecord Copy()
		{			
		    return this.Copy(null);
		}

		#endregion
		
		#region ICloneable Members

		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		public object Clone()
		{
		    return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a copy of this instance passing in a collection to track already copied references.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
        /// <summary>
        /// Create a copy of this object.
        /// </summary>
        /// <param name="x">The object to copy.</param>
        /// <returns>The copied object.</returns>
        public static object MakeCopyOf(object x)
        {
            if (x == null) { return null;}
                else if (x is ICloneable) {return ((ICloneable)x).Clone();}
                else   throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
        }

        /// <summary>
        /// Creates a Copy of this instance passing in a collection to track already copied references.
        /// </summary>
        /// <param name="x">The object to copy.</param>
        /// <param name="existingCopies">Collection of already copied references.</param>
        /// <returns>The copied object.</returns>
        public static object MakeCopyOf(object x, IDictionary existingCopies)
        {
            // Objects that implement ICloneableEx receive the shared dictionary. Plain ICloneable
            // objects are cloned without it. Null gives null, and anything else throws
            // NotSupportedException.
            if (x == null) { return null;}
            else if (existingCopies != null && existingCopies.Contains(x)) { return existingCopies[x];}
                else if (x is ICloneableEx) {return ((ICloneableEx)x).Clone(existingCopies);}
                else if (x is ICloneable) {return ((ICloneable)x).Clone();}
            else   throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
        }
        
		#endregion

		#region DeepCopy
		
		/// <summary>
		/// Performs a Deep Copy of the object, making copies of all child objects associated with this
		/// instance.
		/// </summary>
		/// <returns>A new <see cref="CacheAuditDocumentPropertyRecord"/> instance.</returns>
		public virtual CacheAuditDocumentPropertyRecord DeepCopy()
		{
			return EntityHelper.Clone<CacheAuditDocumentPropertyRecord>(this as CacheAuditDocumentPropertyRecord);
		}
		
		#endregion
		
		#region Data Properties

		#endregion

		#region CancelChanges
		
        /// <summary>
        /// Cancel (undo) Current Changes to this instance of the object.
        /// </summary>
		public override void CancelChanges()
		{
		    ((IEditableObject)this).CancelEdit();
            
            // re-initialize current object's data
            entityData = null;
            // now clone the object from the backup made when this object was loaded from the db.
            if(_originalData != null)
            {
                // The undo goes back to the snapshot from the last AcceptChanges. If no snapshot
                // exists, the data resets to defaults: zero for both columns and state Added.
                entityData = _originalData.Clone() as CacheAuditDocumentPropertyRecordEntityData;
            }
            else
            {
                entityData = new CacheAuditDocumentPropertyRecordEntityData();
            }
		}
		
		#endregion 

		#region AcceptChanges
        
        /// <summary>
        /// Copies the current object values to the original object values.
        /// </summary>
        public override void AcceptChanges()
        {
            // The base class runs first, and then the snapshot is refreshed. Later
            // IsPropertyChanged and HasDataChanged calls compare against this snapshot.
            base.AcceptChanges();
            // ok the changes have been accepted.
            // update the original data field so we have updated the clone.
            _originalData= null;
            // clone the data from the current state and store as original
            _originalData = entityData.Clone() as CacheAuditDocumentPropertyRecordEntityData;
        }
        #endregion
		      
		#region IsPropertyChanged
		/// <summary>
        /// Determines whether the specific property value has been changed since the last AcceptChanges was called.
        ///</summary>
        /// <param name="column">The column.</param>
        /// <returns><c>true</c> if the specified property is dirty; otherwise, <c>false</c>.</returns>
        public bool IsPropertyChanged(CacheAuditDocumentPropertyRecordColumn column)
        {
            // With no snapshot from AcceptChanges, every column counts as changed.
            if (_originalData == null)
                return true;
            switch(column)
            {			
                case CacheAuditDocumentPropertyRecordColumn.Id:
					return entityData.Id != _originalData.Id;
				case CacheAuditDocumentPropertyRecordColumn.PropertyTypeId:
					return entityData.PropertyTypeId != _originalData.PropertyTypeId;
			}
			// A column not listed above is reported as unchanged.
			return false;
        }
        /// <summary>
        /// This method is a wrapper method around IsPropertyChanged and should be code generated.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>
        ///   <c>true</c> if the column has been changed; otherwise, <c>false</c>.
        ///   </returns>
        public override bool IsPropertyChanged(String columnName)
        {
            // The name must parse as a CacheAuditDocumentPropertyRecordColumn member. Parsing is
            // left to EntityHelper.
            return IsPropertyChanged(EntityHelper.GetEnumValue<CacheAuditDocumentPropertyRecordColumn>(columnName));
        }
        /// <summary>
        /// Determines whether the object data has been changed since the last AcceptChanges was called.
        ///</summary>
        /// <returns><c>true</c> if any property has been changed; otherwise, <c>false</c>.</returns>
        public bool HasDataChanged()
        {
			// With no snapshot from AcceptChanges, the data counts as changed.
			if (_originalData == null)
				return true;
			bool result = false;
			result = result || entityData.Id != _originalData.Id;
			result = result || entityData.PropertyTypeId != _originalData.PropertyTypeId;
			return result;
		}
		#endregion
		
		#region GetOriginalEntity

        /// <summary>
        /// Gets a copy of this instance from originally loaded data, before any changes.
        /// </summary>
        /// <returns>A <see cref="CacheAuditDocumentPropertyRecord" /> instance.</returns>
        public CacheAuditDocumentPropertyRecord GetOriginalEntity()
        {
			if(_originalData != null)
				return CacheAuditDocumentPropertyRecordBase.CreateCacheAuditDocumentPropertyRecord(_originalData.PropertyTypeId);
			return (CacheAuditDocumentPropertyRecord)this.Clone();
		}
		#endregion

		#region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="Object1">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object Object1)
        {
            // DBNull and objects of other types are never equal to an entity.
            if (Object1 != null && Object1 != DBNull.Value && Object1 as CacheAuditDocumentPropertyRecordBase != null)
                return ValueEquals(this, (CacheAuditDocumentPropertyRecordBase)Object1);
            return false;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses the same two columns as ValueEquals, so equal entities hash alike.
            // With Id 5 and PropertyTypeId 3, the hash is 5 ^ 3 = 6. The hash changes when either
            // column changes, so an entity should not be mutated while it sits in a hash-based
            // collection.
            return Id.GetHashCode() ^
				PropertyTypeId.GetHashCode();
        }

        public virtual bool Equals(CacheAuditDocumentPropertyRecordBase toObject)
        {
            if (toObject == null)
                return false;

            return ValueEquals(this, toObject);
        }

		/// <summary>
        /// Compares the values of two <see cref="CacheAuditDocumentPropertyRecordBase" /> entity instances for equality.
		/// </summary>
        /// <param name="Object1">The first value.</param>
        /// <param name="Object2">The second value.</param>
		public static bool ValueEquals(CacheAuditDocumentPropertyRecordBase Object1, CacheAuditDocumentPropertyRecordBase Object2)
		{
            if (Object1 == null && Object2 == null)
                return true;
            // Exactly one side is null here. When both are null, the check above has already
            // returned true.
            if ((Object1 == null) ^ (Object2 == null))
                return false;

            bool equal = true;
            // Equality covers only the two columns. EntityState and tracking data are ignored.
            if (!(Object1.Id == Object2.Id))
                equal = false;
			if (!(Object1.PropertyTypeId == Object2.PropertyTypeId))
                equal = false;
			return equal;
		}

		#endregion
		
		#region CompareTo
		
		/// <summary>
		/// Implementation of <see cref="IComparable.CompareTo"/>.
		/// </summary>
		/// <param name="obj"></param>
		/// <remarks>Current implementation for databinding in the control designers.</remarks>
		/// <returns></returns>
		public virtual int CompareTo(object obj)
		{		
		    throw new NotImplementedException();
		}
		
		#endregion
		
		#region IComponent Interface
        /// <summary>
        /// Represents the <see cref="System.ComponentModel.ISite"/> associated with the <see cref="System.ComponentModel.IComponent"/>.
        /// </summary>
        /// <value></value>
        /// <returns>The <see cref="T:System.ComponentModel.ISite"></see> of the <see cref="T:System.ComponentModel.IComponent"></see> or null if the <see cref="T:System.ComponentModel.IComponent"></see> does not have an <see cref="T:System.ComponentModel.ISite"></see>.</returns>
		[XmlIgnore, SoapIgnore, System.ComponentModel.Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}	
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="M:System.ComponentModel.IComponent.Dispose"/> method.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases the all resources used by this instance.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is dropped before the Disposed event fires.
			parentCollection = null;
			Dispose(true);
			// SuppressFinalize is called even though no finalizer is declared here.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases resources used by the Component.
		/// </summary>
		/// <param name="disposing">If true, Dispose was called directly (not by the GC) so
		/// managed resources should also be freed.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
                EventHandler handler = Disposed;
                if (handler != null)
                    handler(this, EventArgs.Empty);
			}
		}
		#endregion
				
		#region Primary Key Methods
        #region IEntityId<CacheAuditDocumentPropertyRecordKey> Members

        /// <summary>
        /// Gets or sets the EntityId for this instance.
        /// </summary>
        /// <value>The entity id.</value>
		[XmlIgnore]
        public virtual CacheAuditDocumentPropertyRecordKey EntityId
        {
            get
            {
                // The key is created lazily and bound to this entity, so it reads Id from the live
                // record.
                if (this._entityId == null)
                {
                    this._entityId = new CacheAuditDocumentPropertyRecordKey(this);
                }
                return this._entityId;
            }
            set
            {
                if (value != null)
                {
                    // An assigned key is re-pointed at this entity. Null is stored as given, and
                    // the next get then creates a fresh key.
                    value.Entity = this;
                }
                this._entityId = value;
            }
        }
        #endregion
		#endregion
		
		#region Misc

		/// <summary>
		/// Gets or sets the current entity state of the object.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
            // State lives inside the data object, so swapping entityData through CancelEdit or
            // CancelChanges also swaps the state.
            get { return entityData.EntityState; }
            set { entityData.EntityState = value; }
		}

		/// <summary>
		/// Gets a value representing the specific instance. Used by the Caching and State Tracking mechanism.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from the current Id and then cached. With Id 42 it is
				// "CacheAuditDocumentPropertyRecord|42". A later change to Id does not rebuild it.
				if(entityTrackingKey == null) entityTrackingKey = new StringBuilder("CacheAuditDocumentPropertyRecord")
					.Append("|").Append( this.Id.ToString()).ToString();
				return entityTrackingKey;
			}
			set 
			{
				// Assigning null is ignored, so an existing key can be replaced but never cleared.
				if(value != null) entityTrackingKey = value;
			}
		}


		#endregion

		#region ColumnChanging / Changed Events (GENERIC)
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		public virtual void OnColumnChanging(CacheAuditDocumentPropertyRecordColumn column)
		{    
            OnColumnChanging(column, null);
		}
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		public virtual void OnColumnChanged(CacheAuditDocumentPropertyRecordColumn column)
		{
		    OnColumnChanged(column, null);
		}
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		public virtual void OnColumnChanging(CacheAuditDocumentPropertyRecordColumn column, object value)
		{	
            // When the entity is tracked by EntityManager and is not a new insert, the first
            // change removes it from tracking unless TrackChangedEntities is set. This runs even
            // while SuppressEntityEvents is on. It uses the cached entityTrackingKey field, not
            // the property, so the key must already have been read at least once.
            if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
                EntityManager.StopTracking(entityTrackingKey);
            if(!SuppressEntityEvents)
			{
				CacheAuditDocumentPropertyRecordEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					// The value passed here is the column's value before the change, because the
					// setters call this before assigning.
					handler(this, new CacheAuditDocumentPropertyRecordEventArgs(column, value));					
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		public virtual void OnColumnChanged(CacheAuditDocumentPropertyRecordColumn column, object value)
		{
		    if(!SuppressEntityEvents)
			{
				CacheAuditDocumentPropertyRecordEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new CacheAuditDocumentPropertyRecordEventArgs(column, value));
				}
				// Notifying the parent collection is skipped while events are suppressed and,
				// inside OnEntityChanged, also while an edit transaction is open.
				this.OnEntityChanged();
			}
		}
		#endregion
		
		#region ToString Method
		
		/// <summary>
		/// Generates a friendly string representing the object properties.
		/// Useful for Debugging and Testing Code.
		/// </summary>
		public override string ToString()
		{
			// Placeholder {2} is the newline. The error line is appended only when Error is
			// non-empty.
			return String.Format(CultureInfo.InvariantCulture, "{3}{2}- Id: {0}{2}- PropertyTypeId: {1}{2}{4}", Id, PropertyTypeId, Environment.NewLine, 
                this.GetType(), Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error));
		}
		
		#endregion
		
		#region EntityData class

        /// <summary>
        /// Holds the column values plus the state, so undo and original snapshots are plain clones
        /// of this object.
        /// </summary>
        [Serializable, EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected internal class CacheAuditDocumentPropertyRecordEntityData : ICloneable, ICloneableEx
        {
        
            public System.Int32 Id;
            /// <summary>
            /// A new record starts at zero, and its state below starts as Added.
            /// </summary>
            public System.Int32 PropertyTypeId = 0;

            #region ICloneable Members
    
            /// <summary>
            /// Creates a copy of this data.
            /// </summary>
            /// <returns>The copied data.</returns>
            public object Clone()
            {
                CacheAuditDocumentPropertyRecordEntityData _tmp = new CacheAuditDocumentPropertyRecordEntityData();
            
                _tmp.Id = this.Id;
                _tmp.PropertyTypeId = this.PropertyTypeId;
                _tmp.EntityState = this.EntityState;
    
                return _tmp;
            }
            
            /// <summary>
            /// Method to support the ICloneable interface so that a Master detail pair can be cloned.
            /// Clones this object, ie for when IEditable is implemented
            /// </summary>
            public object Clone(IDictionary existingCopies )
            {
                // The dictionary is created but never used, because this data has no child
                // references.
                if(existingCopies == null)
                    existingCopies = new Hashtable();
                
                CacheAuditDocumentPropertyRecordEntityData _tmp = new CacheAuditDocumentPropertyRecordEntityData();
            
                _tmp.Id = this.Id;
                _tmp.PropertyTypeId = this.PropertyTypeId;
                _tmp.EntityState = this.EntityState;
    
                return _tmp;
            }
            #endregion
    
            /// <summary>
            /// Gets the current entity state.
            /// </summary>
            /// <value>The state of the entity.</value>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// Fresh data is Added, so setters on a new entity leave it Added rather than Changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
        }
        #endregion

		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

	}
	#endregion
	
	#region CacheAuditDocumentPropertyRecordEventArgs Class

	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class CacheAuditDocumentPropertyRecordEventArgs : System.EventArgs
	{
		private CacheAuditDocumentPropertyRecordColumn column;
		private object value;

		/// <summary>
		/// Initalizes a new instance of the <see cref="CacheAuditDocumentPropertyRecordEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="CacheAuditDocumentPropertyRecordColumn"/> instance representing the database Column that was affected.</param>
		public CacheAuditDocumentPropertyRecordEventArgs(CacheAuditDocumentPropertyRecordColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initalizes a new instance of the <see cref="CacheAuditDocumentPropertyRecordEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="CacheAuditDocumentPropertyRecordColumn"/> instance representing the database Column that was affected.</param>
		/// <param name="value">The value that is being changed.</param>
		public CacheAuditDocumentPropertyRecordEventArgs(CacheAuditDocumentPropertyRecordColumn column, object value) 
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the affected column.
		/// </summary>
		/// <value>The column.</value>
		public CacheAuditDocumentPropertyRecordColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the value assigned to the Column, if any.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get { return value; }
		}
	
	}
	#endregion
	
	#region CacheAuditDocumentPropertyRecordComparer Class
	public class CacheAuditDocumentPropertyRecordComparer : System.Collections.Generic.IComparer<CacheAuditDocumentPropertyRecord>
	{
		/// <summary>
		/// The parameterless constructor sets this to the first column, Id.
		/// </summary>
		private CacheAuditDocumentPropertyRecordColumn whichComparison;
		
		public CacheAuditDocumentPropertyRecordComparer()
        {
            whichComparison = CacheAuditDocumentPropertyRecordColumn.Id;
        }
            
        public CacheAuditDocumentPropertyRecordComparer(CacheAuditDocumentPropertyRecordColumn column)
        {
            whichComparison = column;
        }

		public bool Equals(CacheAuditDocumentPropertyRecord a, CacheAuditDocumentPropertyRecord b)
        {
			return Compare(a, b) == 0;
        }

        public int GetHashCode(CacheAuditDocumentPropertyRecord entity)
        {
			// Hashes through the entity, so the value depends on its current column values.
			return entity.GetHashCode();
        }
		
		public int Compare(CacheAuditDocumentPropertyRecord a, CacheAuditDocumentPropertyRecord b)
        {
			// Comparison is by the property whose name equals the enum member's name.
			EntityPropertyComparer comparer = new EntityPropertyComparer( whichComparison.ToString() );
			return comparer.Compare( a, b );
        }

		#region Properties

            /// <summary>
            /// Gets or sets the comparison being done by this comparer instance.
            /// </summary>
			public CacheAuditDocumentPropertyRecordColumn WhichComparison
			{
				get{ return whichComparison; }
				set{ whichComparison = value; }
			}
		#endregion
	}
	#endregion
}
