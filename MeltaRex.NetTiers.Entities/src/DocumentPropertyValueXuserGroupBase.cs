using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueXuserGroup"/> implementation.
	/// It exposes properties and methods (in addition to those inherited from EntityBase) common to all DocumentPropertyValueXuserGroup.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentPropertyValueXuserGroupBase 
		: EntityBase, IDocumentPropertyValueXuserGroup, IEntityId<DocumentPropertyValueXuserGroupKey>
	{
		#region Variable Declarations

		
		/// <summary>
		/// Holds the entity data.
		/// </summary>
		private DocumentPropertyValueXuserGroupEntityData entityData;
		
		/// <summary>
		/// Hold the original data of the entity when the entity was loaded from the database.
		///		Only used when the entity is edit mode and as long as not cancelchanges / acceptchanges is called.
		/// </summary>
		private DocumentPropertyValueXuserGroupEntityData _originalData; 
		
		/// <summary>
		/// Backup data used when call BeginEdit method.
		/// </summary>
		private DocumentPropertyValueXuserGroupEntityData backupData = null;
		
		/// <summary>
		/// The string used in the Entity Tracking System to identify your entity.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// The parent collection this <see cref="DocumentPropertyValueXuserGroup"/> instance is a member of.
		/// </summary>
		[NonSerialized]
		private TList<DocumentPropertyValueXuserGroup> parentCollection;
		
		/// <summary>
		/// Key for Entity Tracking.
		/// </summary>
		private DocumentPropertyValueXuserGroupKey _entityId;
		
		#endregion
		
		#region Events 
		
		/// <summary>
		/// Occurs when the value of a property on this instance changes.
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueXuserGroupEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a property value changes.
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueXuserGroupEventHandler ColumnChanged;
		
		bool inTxn = false;
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupBase"/> class.
		/// </summary>
		public DocumentPropertyValueXuserGroupBase()
		{
			entityData = new DocumentPropertyValueXuserGroupEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupBase"/> class.
		/// </summary>
		public DocumentPropertyValueXuserGroupBase(System.Int32 _valueId, System.Int16 _groupId)
		{
			entityData = new DocumentPropertyValueXuserGroupEntityData();
			backupData = null;

			this.ValueId = _valueId;
			this.GroupId = _groupId;
		}

		public static DocumentPropertyValueXuserGroup CreateDocumentPropertyValueXuserGroup(System.Int32 _valueId, System.Int16 _groupId)
		{
			DocumentPropertyValueXuserGroup newDocumentPropertyValueXuserGroup = new DocumentPropertyValueXuserGroup();
			newDocumentPropertyValueXuserGroup.ValueId = _valueId;
			newDocumentPropertyValueXuserGroup.GroupId = _groupId;
			return newDocumentPropertyValueXuserGroup;
		}

		#endregion // Constructors

		#region Properties	
					
		/// <summary>
		///		The value for the ValueId property.
		///		Maps to database column Document_Property_ValueXUser_Group.ValueId.
		/// </summary>
		/// <value>This type is System.Int32.</value>
		[DescriptionAttribute("")]
		[Required(ErrorMessage="ValueId is required")]
		[Bindable(true, BindingDirection.TwoWay)]
		[DataObjectField(true, false, false)]

		public virtual System.Int32 ValueId
		{
            get { return entityData.ValueId; }
			set
			{
				// Assigning the current value raises no events and leaves EntityState untouched,
				// so rebinding an unchanged value never marks the entity Changed.
				if (entityData.ValueId == value) return; // No changes

				OnPropertyChanging("ValueId");
				
				// The old value is passed here and the new one in ColumnChanged below, so handlers
				// can see both sides of the change.
				OnColumnChanging(DocumentPropertyValueXuserGroupColumn.ValueId, entityData.ValueId);
				entityData.ValueId = value;
				// Keeps the key object in step with the column; the key's setter calls back into
				// this property, which then returns early on the equality check above, so the
				// round trip ends after one pass.
				EntityId.ValueId = value;
				// Only Unchanged moves to Changed; an Added entity stays Added so it is still
				// inserted rather than updated, and Deleted is not overwritten.
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueXuserGroupColumn.ValueId, entityData.ValueId);
				OnPropertyChanged("ValueId");
			}
		}
				
		/// <summary>
		/// Gets or sets the value for the ValueId property when the entity was edited
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalValueId
		{
			get { return entityData.OriginalValueId; }
			set { entityData.OriginalValueId = value; }
		}
		
		/// <summary>
		///		The value for the GroupId property.
		///		Maps to database column Document_Property_ValueXUser_Group.GroupId.
		/// </summary>
		/// <value>This type is System.Int16.</value>
		[DescriptionAttribute("")]
		[Required(ErrorMessage="GroupId is required")]
		[Bindable(true, BindingDirection.TwoWay)]
		[DataObjectField(true, false, false)]

		public virtual System.Int16 GroupId
		{
            get { return entityData.GroupId; }
			set
			{
				if (entityData.GroupId == value) return; // No changes

				OnPropertyChanging("GroupId");
				
				OnColumnChanging(DocumentPropertyValueXuserGroupColumn.GroupId, entityData.GroupId);
				entityData.GroupId = value;
				EntityId.GroupId = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueXuserGroupColumn.GroupId, entityData.GroupId);
				OnPropertyChanged("GroupId");
			}
		}
				
		/// <summary>
		/// Gets or sets the value for the GroupId property when the entity was edited
		/// </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalGroupId
		{
			get { return entityData.OriginalGroupId; }
			set { entityData.OriginalGroupId = value; }
		}
		
		/// <summary>
		/// Gets or sets the DocumentPropertyValue for the ValueId property.
		///		Maps to database column Document_Property_ValueXUser_Group.ValueId.
		/// </summary>
		/// <value></value>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual DocumentPropertyValue ValueIdSource
		{
			get { return entityData.ValueIdSource; }
            set { entityData.ValueIdSource = value; }
		}
		
		/// <summary>
		/// Gets or sets the UserGroup for the GroupId property.
		///		Maps to database column Document_Property_ValueXUser_Group.GroupId.
		/// </summary>
		/// <value></value>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual UserGroup GroupIdSource
		{
			get { return entityData.GroupIdSource; }
            set { entityData.GroupIdSource = value; }
		}
		#endregion		
		
		#region Source Foreign Key Property

		#endregion
	
	    #region Validation

		///<summary>
		///Sets the validation rules for this entity
		///</summary>
		protected override void AddValidationRules()
		{

		}
        
        #endregion
        
        #region Misc

        /// <summary>
        /// Gets the name of the table this entity represents.
        /// </summary>
        /// <value>The name of the table this entity represents.</value>
		[Browsable(false)]
		[XmlIgnore()]
        public override string TableName
        {
            get { return "Document_Property_ValueXUser_Group"; }
        }

        /// <summary>
        /// Gets a list of all columns this entity represents.
        /// </summary>
        /// <value>An array of strings containing the column names.</value>
		[Browsable(false)]
		[XmlIgnore()]
        public override String[] TableColumns
        {
			get
			{
				return new String[]{"ValueId", "GroupId"};
			}
        }
		
		/// <summary>
		/// Occurs when cancel add new.
		/// </summary>
        [field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Occurs the cancel add new event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
            {
				CancelAddNewEventHandler handler = CancelAddNew;
                if ( handler != null )
                {
                    handler( this, EventArgs.Empty );
                }
            }
		}
		
		void IEditableObject.BeginEdit() 
		{
			// Nested BeginEdit calls are ignored while an edit is open, so the backup always holds
			// the state from the first call.
			if (!inTxn)
			{
				// The snapshot is a copy, so edits to entityData during the session leave the
				// backup as it was.
				backupData = entityData.Clone() as DocumentPropertyValueXuserGroupEntityData;
				inTxn = true;
			}	
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot wholesale, including EntityState, so edits made during the
				// session are discarded together.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row that binding added and then cancelled is also taken out of its collection;
				// a row already in the database stays.
				if(this.bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove((DocumentPropertyValueXuserGroup)this);
				}
			}
		}
		
		void IEditableObject.EndEdit() 
    	{
			if (inTxn)
			{
				backupData = null;
				// IsDirty decides the new state: a binding-new row becomes Added, a loaded
				// Unchanged row becomes Changed; a clean row keeps its state.
				if (this.IsDirty)
				{
					if(this.bindingIsNew) 
					{
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;	
						this.bindingIsNew = false;
					}
					else if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				
				// Cleared even when nothing changed, so a later cancel no longer removes the row
				// from its collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the object that implements  IList that contains this sub object.
		/// </summary>
		/// <value>The object that implements  IList that contains this sub object.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<DocumentPropertyValueXuserGroup>; }
		}

		/// <summary>
		/// Raises the EntityChanged event if this entity is within
		///  a <see cref="TList" />.
		/// </summary>
		private void OnEntityChanged()
		{
			// Collection notification is held back during an edit session and while events are
			// suppressed.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentPropertyValueXuserGroup);
			}
		}

        #endregion
		
		#region ICloneable Members

		/// <summary>
		/// Creates a new Entity that is a copy/clone of the current instance.
		/// </summary>
		/// <remarks> Autogenerated.</remarks>
		/// <returns>A new DocumentPropertyValueXuserGroup instance that is a copy/clone of this DocumentPropertyValueXuserGroup.</returns>
		protected virtual DocumentPropertyValueXuserGroup Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentPropertyValueXuserGroup copy = new DocumentPropertyValueXuserGroup();
			// The copy is registered before related objects are copied, so a cycle that leads back
			// here reuses this copy instead of recursing without end.
			existingCopies.Add(this, copy);
			// Setting ids on the new copy must not fire events or tracking on a half-built object;
			// events are turned back on once it is complete.
			copy.SuppressEntityEvents = true;
			copy.ValueId = this.ValueId;
			copy.OriginalValueId = this.OriginalValueId;
			copy.GroupId = this.GroupId;
			copy.OriginalGroupId = this.OriginalGroupId;
			// A related object already copied in this pass is shared, so one graph copy keeps a
			// single instance per source object.
			if (this.ValueIdSource != null && existingCopies.Contains(this.ValueIdSource)) 
				copy.ValueIdSource = existingCopies[ValueIdSource] as DocumentPropertyValue;
			else 
				copy.ValueIdSource = MakeCopyOf(this.ValueIdSource, existingCopies) as DocumentPropertyValue;
			if (this.GroupIdSource != null && existingCopies.Contains(this.GroupIdSource)) 
				copy.GroupIdSource = existingCopies[GroupIdSource] as UserGroup;
			else 
				copy.GroupIdSource = MakeCopyOf(this.GroupIdSource, existingCopies) as UserGroup;
			// Set last because the ValueId and GroupId setters above may have changed the state of
			// the fresh copy.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Creates a new entity that is a copy/clone of the current instance.
		/// </summary>
		/// <remarks> Autogenerated.</remarks>
		/// <returns>A new DocumentPropertyValueXuserGroup instance that is a copy/clone of this DocumentPropertyValueXuserGroup.</returns>
		public virtual DocumentPropertyValueXuserGroup Copy()
		{
			return Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <remarks>Autogenerated.</remarks>
		/// <returns>A new object.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <remarks>Autogenerated.</remarks>
		/// <returns>A new object.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Creates a new object that is a copy of the passed Object x
		/// </summary>
		/// <remarks>Autogenerated.</remarks>
		/// <returns>A new object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates a new object that is a copy of the passed Object x
		/// </summary>
		/// <remarks>Autogenerated.</remarks>
		/// <returns>A new object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			// The dictionary-aware clone is tried before plain ICloneable so that graph cycles
			// stay resolved.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			// Raised only for a non-null object that offers neither clone interface.
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
        
        #endregion
		
		#region Cloneable Deep Methods

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueXuserGroup"/> instance that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueXuserGroup"/> instance that is a copy of this instance with all nested properties deep copied.</returns>
		public virtual DocumentPropertyValueXuserGroup DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyValueXuserGroup>(this as DocumentPropertyValueXuserGroup);
		}
		#endregion


		#region Methods	

		/// <summary>
		/// Cancels any pending changes made to this instance that have not yet
		/// been persisted or accepted.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Any open edit session is closed first so its backup is not restored over the data
			// set below.
			obj.CancelEdit();
			
			this.entityData = null;
		
			// Without a snapshot from AcceptChanges the entity is reset to empty data, with ids 0
			// and state Added, not left as it was.
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as DocumentPropertyValueXuserGroupEntityData;
			}
			else
			{
				entityData = new DocumentPropertyValueXuserGroupEntityData();
			}
	    }
	
		/// <summary>
		/// Accepts the changes made to this instance.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base runs first, and the snapshot taken afterwards becomes the baseline that
			// CancelChanges restores and IsPropertyChanged compares with.
			base.AcceptChanges();
			_originalData = null;
            _originalData = this.entityData.Clone() as DocumentPropertyValueXuserGroupEntityData;
        }
        
        /// <summary>
		/// Determines if the value of the specified column has been modified since it was last loaded.
		/// </summary>
		/// <param name="column">The column to verify.</param>
		/// <returns>True if the column's value has been changed since it was last loaded; otherwise, False.</returns>
	    public bool IsPropertyChanged(DocumentPropertyValueXuserGroupColumn column)
	    {
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case DocumentPropertyValueXuserGroupColumn.ValueId:
					// Compares with the AcceptChanges snapshot, not with OriginalValueId.
					return (this.entityData.ValueId != this._originalData.ValueId);
				case DocumentPropertyValueXuserGroupColumn.GroupId:
					return (this.entityData.GroupId != this._originalData.GroupId);
				default:
					return false;
			}
	    }
	    
	    /// <summary>
		/// Determines if the value of the specified column has been modified since it was last loaded.
		/// </summary>
		/// <param name="columnName">The column to verify.</param>
		/// <returns>True if the column's value has been changed since it was last loaded; otherwise, False.</returns>
	    public override bool IsPropertyChanged(String columnName)
	    {
			DocumentPropertyValueXuserGroupColumn column = EntityHelper.GetEnumValue<DocumentPropertyValueXuserGroupColumn>(columnName);
			return IsPropertyChanged(column);
	    }
	    
		/// <summary>
		/// Query the object to determine if this entities data has been changed.
		/// </summary>
		public bool HasDataChanged()
		{
            if (_originalData == null)
                return true;
            bool result = false;
			// The ids are the only columns compared.
			result = result || (entityData.ValueId != _originalData.ValueId);
			result = result || (entityData.GroupId != _originalData.GroupId);
            return result;
		}
  

		/// <summary>
		/// Gets an entity built from the original data, or a clone of this instance if there is none.
		/// </summary>
		/// <returns>The original entity.</returns>
		public DocumentPropertyValueXuserGroup GetOriginalEntity()
		{
			// The original entity holds only the snapshot ids; source objects and state are not
			// carried over and it begins as Added.
			if (this._originalData != null) 
                return DocumentPropertyValueXuserGroup.CreateDocumentPropertyValueXuserGroup(_originalData.ValueId, _originalData.GroupId);
			
			return (DocumentPropertyValueXuserGroup)this.Clone();
		}

		/// <summary>
		/// Performs comparison of this <see cref="DocumentPropertyValueXuserGroup"/> object with the specified object.
		/// </summary>
		/// <param name="Object1">Object to evaluate for equality.</param>
		/// <returns>True if the object are equal.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects outside this hierarchy are never equal; equality depends on the
			// two ids only.
			if (Object1 == null || Object1 == System.DBNull.Value || !(Object1 is DocumentPropertyValueXuserGroupBase))
				return false;
				
			return DocumentPropertyValueXuserGroupBase.ValueEquals(this, (DocumentPropertyValueXuserGroupBase)Object1);
		}

		/// <summary>
		/// Gets the hash code for this object.
		/// </summary>
		/// <returns>The hashcode.</returns>
        public override int GetHashCode()
        {
            // XOR of both ids, matching Equals. For ValueId 5 and GroupId 5 the result is 0, the
            // same as for 0 and 0, so such pairs share a bucket.
            return this.ValueId.GetHashCode() ^ this.GroupId.GetHashCode() ;
        }

		/// <summary>
		/// Performs comparison of the specified <see cref="DocumentPropertyValueXuserGroupBase"/> object with the specified object.
		/// </summary>
		/// <remarks>Typed check.</remarks>
		/// <param name="toObject"><see cref="DocumentPropertyValueXuserGroupBase"/> object to compare.</param>
		/// <returns>True if the objects are equal.</returns>
		public virtual bool Equals(DocumentPropertyValueXuserGroupBase toObject)
		{
			if (toObject == null) 
				return false;
				
			return DocumentPropertyValueXuserGroupBase.ValueEquals(this, toObject);
		}

		/// <summary>
		/// Performs comparison of the two <see cref="DocumentPropertyValueXuserGroupBase"/> objects.
		/// </summary>
		/// <param name="Object1">DocumentPropertyValueXuserGroupBase Object 1</param>
		/// <param name="Object2">DocumentPropertyValueXuserGroupBase Object 2</param>
		/// <returns>True if the objects are equal.</returns>
		public static bool ValueEquals(DocumentPropertyValueXuserGroupBase Object1, DocumentPropertyValueXuserGroupBase Object2)
		{
			if (Object1 == null && Object2 == null) 
				return true;
				
			// Exactly one side null means not equal; both null was handled above.
			if (Object1 == null ^ Object2 == null) 
				return false;

			bool equal = true;
			
			if (Object1.ValueId != Object2.ValueId)
				equal = false;
			if (Object1.GroupId != Object2.GroupId)
				equal = false;

			return equal;
		}

		#endregion

		#region IComponent Members

		private System.ComponentModel.ISite _site = null;

		/// <summary>
		/// Gets or sets the site of this object.
		/// </summary>
		/// <value></value>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value;}
		}

		#endregion
		
		#region IDisposable Members

		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="Dispose()"/> method.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the component.
		/// </summary>
		public virtual void Dispose()
		{
			// Detached before Dispose runs so the disposed entity no longer refers to its
			// collection.
			this.parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing)
			{
				// Disposed is raised only on the explicit disposing path.
				System.EventHandler handler = Disposed;
				if (handler != null) handler(this, System.EventArgs.Empty);
			}
		}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets an object representing the entity's current key(s).
		/// </summary>
		/// <value>An object representing the identifier(s) of the item in the database.</value>
		[XmlIgnore()]
		public virtual DocumentPropertyValueXuserGroupKey EntityId
		{
			get 
			{ 
				if (_entityId == null)
				{
					// The key is made lazily from the current ids and keeps a link back to this
					// entity so key writes flow into it.
					_entityId = new DocumentPropertyValueXuserGroupKey(this);
				}
				return _entityId; 
			}
			set 
			{ 
				if (value != null)
				{
					// An assigned key is bound to this entity, so its later ValueId or GroupId
					// writes change this entity too.
					value.Entity = this;
				}
				_entityId = value; 
			}
		}
		
		/// <summary>
		/// Gets or sets the EntityState for this entity
		/// </summary>
		/// <value>The <see cref="EntityState"/>.</value>
		[Browsable(false)]
		[XmlIgnore()]
		public override EntityState EntityState
		{
            get { return entityData.EntityState; }
            set { entityData.EntityState = value; }
		}
		
        /// <summary>
        /// Gets a key for the entity that can be used with the Entity Tracking Service.
        /// </summary>
        /// <value>The entity tracking key.</value>
        [XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from the ids at first read and cached, so later changes to
				// ValueId or GroupId do not change it; for ValueId 12 and GroupId 3 it is
				// "DocumentPropertyValueXuserGroup|12|3".
				if ((object)this.entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPropertyValueXuserGroup")
						.Append("|").Append( this.ValueId.ToString() )
						.Append("|").Append( this.GroupId.ToString() ).ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the cached key can be replaced but not cleared.
				if ((object)value != null)
                {
					entityTrackingKey = value;
                }
			}
		}
        
		#endregion

		#region Other Properties

        /// <summary>
		/// Creates a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// Invariant culture keeps the number format fixed; the error line is added only when
			// Error is not empty.
			return string.Format(CultureInfo.InvariantCulture, "{3}{2}- ValueId: {0}{2}- GroupId: {1}{2}{4}", this.ValueId, this.GroupId , Environment.NewLine, this.GetType(), (this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error)));
		}
		#endregion

		#region OnColumnChanged

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">Column changing on.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueXuserGroupColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">Column changed on.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueXuserGroupColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		public virtual void OnColumnChanging(DocumentPropertyValueXuserGroupColumn column, object value)
		{
		    // A tracked entity that is already persisted leaves the tracking service on its first
		    // edit unless changed entities are tracked too; the stored key, built from the old
		    // ids, is the one removed.
		    if(this.IsEntityTracked && this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
		        EntityManager.StopTracking(this.entityTrackingKey);
			if (!SuppressEntityEvents)
            {
				DocumentPropertyValueXuserGroupEventHandler handler = ColumnChanging;
                if ( handler != null )
                {
                    handler(this, new DocumentPropertyValueXuserGroupEventArgs(column, value));
                }
            }
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">Column changed on.</param>
		/// <param name="value">Column value.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueXuserGroupColumn column, object value)
		{
			if (!SuppressEntityEvents)
            {
				DocumentPropertyValueXuserGroupEventHandler handler = ColumnChanged;
                if ( handler != null )
                {
                    handler(this, new DocumentPropertyValueXuserGroupEventArgs(column, value));
                }
                
                // The collection is notified only when events are not suppressed, alongside the
                // ColumnChanged handlers.
                OnEntityChanged();
            }
		}	
		
		#endregion
		
		#region EntityData struct
		
		/// <summary>
		/// Class used for holding instance data.
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueXuserGroupEntityData : System.ICloneable, ICloneableEx
		{
		#region Variable Declarations	
						
			/// <summary> 
			/// Holds the ValueId value.
			/// </summary>
			public System.Int32 ValueId;
			/// <summary> 
			/// Temporarily holds ValueId when changing its value to identify the row when change is persisted.
			/// </summary>
			public System.Int32 OriginalValueId;
			/// <summary> 
			/// Holds the GroupId value.
			/// </summary>
			public System.Int16 GroupId;
			/// <summary> 
			/// Temporarily holds GroupId when changing its value to identify the row when change is persisted.
			/// </summary>
			public System.Int16 OriginalGroupId;

			/// <summary>
			/// New data begins as Added, so an entity built by either constructor counts as new
			/// until its state is set otherwise.
			/// </summary>
			private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;

		#endregion	

			#region Properties
			
			// this is needed for doing Clone
			/// <summary> This type is DocumentPropertyValue </summary>

			private DocumentPropertyValue _valueIdSource = null;
			
			/// <summary> This type is the foreign object used in the construction of DocumentPropertyValue objects by the parameterless constructor (if exists) </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual DocumentPropertyValue ValueIdSource
			{
				get { return _valueIdSource; }
				set { _valueIdSource = value;}
			}
			
			// this is needed for doing Clone
			/// <summary> This type is UserGroup </summary>

			private UserGroup _groupIdSource = null;
			
			/// <summary> This type is the foreign object used in the construction of UserGroup objects by the parameterless constructor (if exists) </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual UserGroup GroupIdSource
			{
				get { return _groupIdSource; }
				set { _groupIdSource = value;}
			}
			
			#endregion

			#region ICloneable Members

			/// <summary>
			/// Creates a new <see cref="DocumentPropertyValueXuserGroupEntityData"/> instance with the exact same property values of this current instance.
			/// </summary>
			/// <returns></returns>
			public Object Clone()
			{
				DocumentPropertyValueXuserGroupEntityData _tmp = new DocumentPropertyValueXuserGroupEntityData();
								
				_tmp.ValueId = this.ValueId;
				_tmp.OriginalValueId = this.OriginalValueId;
				_tmp.GroupId = this.GroupId;
				_tmp.OriginalGroupId = this.OriginalGroupId;

				// This clone copies related objects on its own each time, so objects shared within
				// one graph are not shared in the copy.
				if (this.ValueIdSource != null)
					_tmp.ValueIdSource = DocumentPropertyValueXuserGroupBase.MakeCopyOf(this.ValueIdSource) as DocumentPropertyValue;
				if (this.GroupIdSource != null)
					_tmp.GroupIdSource = DocumentPropertyValueXuserGroupBase.MakeCopyOf(this.GroupIdSource) as UserGroup;

                // The state is copied as well, so a restored backup also restores the state from
                // before the edit.
                _tmp.EntityState = this.EntityState;
                
				return _tmp;
			}
			
			/// <summary>
			/// Creates a new <see cref="DocumentPropertyValueXuserGroupEntityData"/> instance with the exact same property values of this current instance.
			/// </summary>
			/// <returns></returns>
			public Object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
				DocumentPropertyValueXuserGroupEntityData _tmp = new DocumentPropertyValueXuserGroupEntityData();
								
				_tmp.ValueId = this.ValueId;
				_tmp.OriginalValueId = this.OriginalValueId;
				_tmp.GroupId = this.GroupId;
				_tmp.OriginalGroupId = this.OriginalGroupId;

				// The same reuse rule as Copy, so a source object already met during a graph clone
				// maps to the one existing copy.
				if (this.ValueIdSource != null && existingCopies.Contains(this.ValueIdSource))
					_tmp.ValueIdSource = existingCopies[ValueIdSource] as DocumentPropertyValue;
                else
					_tmp.ValueIdSource = DocumentPropertyValueXuserGroupBase.MakeCopyOf(this.ValueIdSource, existingCopies) as DocumentPropertyValue;
				if (this.GroupIdSource != null && existingCopies.Contains(this.GroupIdSource))
					_tmp.GroupIdSource = existingCopies[GroupIdSource] as UserGroup;
                else
					_tmp.GroupIdSource = DocumentPropertyValueXuserGroupBase.MakeCopyOf(this.GroupIdSource, existingCopies) as UserGroup;

                _tmp.EntityState = this.EntityState;
                
				return _tmp;
			}
			#endregion
			
			[Browsable(false)]
			[XmlIgnore()]
			public EntityState EntityState
            {
                get { return currentEntityState; }
                set { currentEntityState = value; }
            }

		}
		#endregion
		
		#region CancelAddNewEventHandler Delegate
		/// <summary>
		/// Occurs when cancel add new.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		#endregion 
	} // End Class

	#region DocumentPropertyValueXuserGroupEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	/// <remarks>
	///  Events are raised when a new instance of the <see cref="DocumentPropertyValueXuserGroup"/>
	///  class is created.
	/// </remarks>
	/// <seealso cref="DocumentPropertyValueXuserGroup"/>
	/// <seealso cref="DocumentPropertyValueXuserGroupBase"/>
	/// <seealso cref="IDocumentPropertyValueXuserGroup"/>
	/// <seealso cref="DocumentPropertyValueXuserGroupEventHandler"/>
	/// <remarks>Autogenerated.</remarks>
	public class DocumentPropertyValueXuserGroupEventArgs : System.EventArgs
	{
		
	    #region Variable Declarations
	    
	    private DocumentPropertyValueXuserGroupColumn column;
	    private object value;
	    
	    #endregion
	    
		#region Constructors
			
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupEventArgs"/> class.
		/// </summary>
		/// <param name="column">Column changed on.</param>
		public DocumentPropertyValueXuserGroupEventArgs(DocumentPropertyValueXuserGroupColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupEventArgs"/> class.
		/// </summary>
		/// <param name="column">Column changed on.</param>
		/// <param name="value">Value of column.</param>
		public DocumentPropertyValueXuserGroupEventArgs(DocumentPropertyValueXuserGroupColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion
		
		#region Properties

        /// <summary>
        /// Gets the column <see cref="DocumentPropertyValueXuserGroupColumn"/>.
        /// </summary>
		/// <value>The column.</value>
        public DocumentPropertyValueXuserGroupColumn Column
        {
            get {return this.column;}
        }
        
        /// <summary>
        /// Gets the column value.
        /// </summary>
		/// <value>The column value.</value>
        public object Value
        {
            get {return this.value;}
        }
		#endregion
	} // End Class
	#endregion
	
	#region DocumentPropertyValueXuserGroupComparer Class
	/// <summary>
	/// Defines an object that compares two <see cref="DocumentPropertyValueXuserGroup"/> objects.
	/// </summary>
	/// <remarks>
	/// Using default value for comparisons.
	/// </remarks>
	/// <seealso cref="DocumentPropertyValueXuserGroup"/>
	/// <seealso cref="DocumentPropertyValueXuserGroupBase"/>
	/// <seealso cref="IDocumentPropertyValueXuserGroup"/>
	/// <seealso cref="DocumentPropertyValueXuserGroupEventArgs"/>
	/// <seealso cref="DocumentPropertyValueXuserGroupEventHandler"/>
	/// <remarks>Autogenerated.</remarks>
	public class DocumentPropertyValueXuserGroupComparer : System.Collections.Generic.IComparer<DocumentPropertyValueXuserGroup>
	{
		private DocumentPropertyValueXuserGroupColumn whichComparison;
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupComparer"/> class.
		/// </summary>
		public DocumentPropertyValueXuserGroupComparer() 
		{
			this.whichComparison = DocumentPropertyValueXuserGroupColumn.ValueId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupComparer"/> class.
		/// </summary>
		public DocumentPropertyValueXuserGroupComparer(DocumentPropertyValueXuserGroupColumn column)
		{
			this.whichComparison = column;
		}
		#endregion	
		#region IComparer<DocumentPropertyValueXuserGroup> Members

		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>Boolean.</returns>
		public bool Equals(DocumentPropertyValueXuserGroup a, DocumentPropertyValueXuserGroup b)
		{
			// Equality here means equal on the chosen column only, whereas GetHashCode below uses
			// both ids, so the two can disagree.
			return this.Compare(a, b) == 0;
		} 

		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		/// <param name="entity">The for which a hash code is to be returned.</param>
		/// <returns>A hash code for the specified object.</returns>
		public int GetHashCode(DocumentPropertyValueXuserGroup entity)
		{
			return entity.GetHashCode() ;
		}


        /// <summary>
        /// Compares two entity objects.
        /// </summary>
        /// <param name="a">first object.</param>
        /// <param name="b">second object.</param>
        /// <returns>an integer that indicates the comparison.</returns>
		public int Compare(DocumentPropertyValueXuserGroup a, DocumentPropertyValueXuserGroup b)
		{
		    // Compares by the property named after the chosen column; without a column the first
		    // column, ValueId, is used.
		    EntityPropertyComparer value = new EntityPropertyComparer(this.whichComparison.ToString());
		    return value.Compare(a, b);
		}

        /// <summary>
        /// Gets or sets the specific comparison type for this object.
        /// </summary>
        /// <value>The <see cref="DocumentPropertyValueXuserGroupColumn"/> to use when comparing.</value>
		public DocumentPropertyValueXuserGroupColumn WhichComparison
		{
            get {return this.whichComparison;}
            set {this.whichComparison = value;}
		}
		#endregion
	}
	#endregion

	#region DocumentPropertyValueXuserGroupKey Class
	
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="DocumentPropertyValueXuserGroup"/> object.
	/// </summary>
	/// <remarks>Autogenerated.</remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserGroupKey : EntityKeyBase
	{		
		#region Private Members
		
		/// <summary>
		/// The DocumentPropertyValueXuserGroupBase instance that created
		/// this DocumentPropertyValueXuserGroupKey instance.
		/// </summary>
		private DocumentPropertyValueXuserGroupBase _entity;
		private System.Int32 _valueId; 
		private System.Int16 _groupId; 
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the DocumentPropertyValueXuserGroup Key class.
		/// </summary>
		public DocumentPropertyValueXuserGroupKey()
		{
		}

		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueXuserGroupKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public DocumentPropertyValueXuserGroupKey(DocumentPropertyValueXuserGroupBase entity)
		{
			this.Entity = entity;
			// With a null entity the key keeps ids 0 and has no entity to push updates to.
			if (entity != null)
			{
				ValueId = entity.ValueId;
				GroupId = entity.GroupId;
			}
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupKey"/> class.
		/// </summary>
		/// <param name="_valueId">_ value id.</param>
		/// <param name="_groupId">_ group id.</param>
		public DocumentPropertyValueXuserGroupKey(System.Int32 _valueId, System.Int16 _groupId)
		{
			// With no linked entity these writes only set the key's own fields.
			this.ValueId = _valueId;
			this.GroupId = _groupId;
		}
		#endregion

		#region Properties
		
        /// <summary>
        /// Gets or sets the source entity for this DocumentPropertyValueXuserGroupKey.
        /// </summary>
        /// <value>The source entity.</value>
		public DocumentPropertyValueXuserGroupBase Entity
		{
			get { return _entity; }
			set {	_entity = value; }
		}	
		
		/// <summary>
		/// Gets or sets the ValueId property.
		/// </summary>
		/// <value>This type is System.Int32.</value>
        public System.Int32 ValueId
        {
            get
            {
                return _valueId;
            }
            set
            {
				// Writing the key pushes the value into the linked entity first, and the entity's
				// setter writes back into this same key, so entity and key stay equal whichever
				// side is changed.
				if(this.Entity != null) this.Entity.ValueId = value;
                _valueId = value;                
            }
        }
        
		/// <summary>
		/// Gets or sets the GroupId property.
		/// </summary>
		/// <value>This type is System.Int16.</value>
        public System.Int16 GroupId
        {
            get
            {
                return _groupId;
            }
            set
            {
				if(this.Entity != null) this.Entity.GroupId = value;
                _groupId = value;                
            }
        }
        

		#endregion
		
		#region Methods

        /// <summary>
        /// Reads values from the supplied <see cref="IDictionary"/> object into
        /// properties of the current object.
        /// </summary>
        /// <param name="values">The <see cref="IDictionary"/> instance to read from.</param>
        public override void Load(IDictionary values)
        {
            if (values != null)
            {
                // A missing or null key entry loads as 0 rather than throwing, so a dictionary
                // without "ValueId" yields a key of 0 and, through the setter, also sets the
                // linked entity's ValueId to 0.
                ValueId = values["ValueId"] != null ? (System.Int32) EntityUtil.ChangeType(values["ValueId"], typeof(System.Int32)) : (int)0;
                GroupId = values["GroupId"] != null ? (System.Int16) EntityUtil.ChangeType(values["GroupId"], typeof(System.Int16)) : (short)0;
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="IDictionary"/> object and populates it
        /// with the property values of the current object.
        /// </summary>
        /// <returns>A new <see cref="IDictionary"/> instance.</returns>
        public override System.Collections.IDictionary ToDictionary()
        {
			// A new table is built on every call, so changing it does not affect the key.
			System.Collections.IDictionary values = new Hashtable();
			values.Add("ValueId", ValueId);
			values.Add("GroupId", GroupId);
            return values;
        }

		/// <summary>
		/// Creates a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return string.Format("ValueId: {0}{2}GroupId: {1}{2}", this.ValueId, this.GroupId , Environment.NewLine);
		}
		#endregion
	}
	#endregion	
} // end namespace
