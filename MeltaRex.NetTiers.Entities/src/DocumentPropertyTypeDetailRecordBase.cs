#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel.DataAnnotations;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Caching;

#endregion


namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The type safe Entity for your DocumentPropertyTypeDetailRecord
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentPropertyTypeDetailRecordBase : EntityBase, MeltaRex.NetTiers.Entities.IDocumentPropertyTypeDetailRecord, IEntityId<DocumentPropertyTypeDetailRecordKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		#region Variable Declarations

        /// <summary>
        /// Holds the current column values and entity state. The property getters and setters read
        /// and write through this object, so replacing it, as CancelEdit and CancelChanges do,
        /// swaps every value at once.
        /// </summary>
        private DocumentPropertyTypeDetailRecordEntityData entityData;
        /// <summary>
        /// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
        /// and HasDataChanged count every column as changed.
        /// </summary>
        private DocumentPropertyTypeDetailRecordEntityData _originalData;
        /// <summary>
        /// Copy of entityData taken by BeginEdit. CancelEdit restores it, and EndEdit or CancelEdit
        /// set it back to null.
        /// </summary>
        private DocumentPropertyTypeDetailRecordEntityData backupData;
        /// <summary>
        /// Built on first read from the two key values and then kept. Later key changes do not
        /// rebuild it.
        /// </summary>
        private string entityTrackingKey;

		/// <summary>
		/// Not serialized, so a deserialized entity belongs to no collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized] 
		private TList<DocumentPropertyTypeDetailRecord> parentCollection;
		
		private DocumentPropertyTypeDetailRecordKey _entityId;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, nested BeginEdit
		/// calls are ignored and OnEntityChanged does not notify the collection.
		/// </summary>
		private bool inTxn = false;

		#endregion	
		
		#region Events
		/// <summary>
		/// Occurs when a column value is changing for the current instance.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyTypeDetailRecordEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when a column value has changed for the current instance.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyTypeDetailRecordEventHandler ColumnChanged;
		#endregion


		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordBase"/> class.
		/// </summary>
		public DocumentPropertyTypeDetailRecordBase()
		{
                this.entityData = new DocumentPropertyTypeDetailRecordEntityData();
                this.backupData = null;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordBase"/> class.
        /// </summary>
		/// <param name="_parentPropertyValueId">The _parent property value id.</param>	
		/// <param name="_propertyValueId">The _property value id.</param>	
		public DocumentPropertyTypeDetailRecordBase(System.Int32 _parentPropertyValueId,System.Int32 _propertyValueId)
		{
            this.entityData = new DocumentPropertyTypeDetailRecordEntityData();
            this.backupData = null;
			this.ParentPropertyValueId = _parentPropertyValueId;
			this.PropertyValueId = _propertyValueId;
		}

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyTypeDetailRecord"/> instance.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyTypeDetailRecord"/> instance.</returns>
		public static DocumentPropertyTypeDetailRecord CreateDocumentPropertyTypeDetailRecord(int _parentPropertyValueId, int _propertyValueId)
		{
            MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord newDocumentPropertyTypeDetailRecord = new MeltaRex.NetTiers.Entities.DocumentPropertyTypeDetailRecord();
			newDocumentPropertyTypeDetailRecord.ParentPropertyValueId = _parentPropertyValueId;
			newDocumentPropertyTypeDetailRecord.PropertyValueId = _propertyValueId;
			return newDocumentPropertyTypeDetailRecord;
		}

		#endregion Constructors
		
		#region Properties
	
		
		/// <summary>
		///  Description
		/// </summary>
		/// <value>This type is int.</value>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage="ParentPropertyValueId is required")]
		public virtual System.Int32 ParentPropertyValueId
		{
			get
			{
				return entityData.ParentPropertyValueId;
			}

			set
			{
                // Setting the same value returns before any events, so state and tracking are left
                // untouched.
                if (entityData.ParentPropertyValueId == value)
                    return;

				OnPropertyChanging("ParentPropertyValueId");	
				// The value passed is the old one. OnColumnChanged below passes the new one.
				OnColumnChanging(DocumentPropertyTypeDetailRecordColumn.ParentPropertyValueId, entityData.ParentPropertyValueId);
				

				entityData.ParentPropertyValueId = value;
				// Keeps the cached key object in step with the entity. The key's own setter writes
				// back into this property, and the equality check above ends that loop.
				this.EntityId.ParentPropertyValueId = value;
				// Added and Deleted are left as they are, so a new row stays an insert after its
				// key is edited.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				OnColumnChanged(DocumentPropertyTypeDetailRecordColumn.ParentPropertyValueId, entityData.ParentPropertyValueId);

				OnPropertyChanged("ParentPropertyValueId");
			}
		}
		/// <summary>
		///  Description
		/// </summary>
		/// <value>This type is int.</value>
		[Browsable(false)]
		public virtual System.Int32 OriginalParentPropertyValueId
		{
			get { return entityData.OriginalParentPropertyValueId; }
            set { entityData.OriginalParentPropertyValueId = value; }
		}
			
		/// <summary>
		///  Description
		/// </summary>
		/// <value>This type is int.</value>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage="PropertyValueId is required")]
		public virtual System.Int32 PropertyValueId
		{
			get
			{
				return entityData.PropertyValueId;
			}

			set
			{
                // Setting the same value returns before any events, so state and tracking are left
                // untouched.
                if (entityData.PropertyValueId == value)
                    return;

				OnPropertyChanging("PropertyValueId");	
				OnColumnChanging(DocumentPropertyTypeDetailRecordColumn.PropertyValueId, entityData.PropertyValueId);
				

				entityData.PropertyValueId = value;
				// Keeps the cached key object in step with the entity. The key's setter writes
				// back here, and the equality check above ends the loop.
				this.EntityId.PropertyValueId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				OnColumnChanged(DocumentPropertyTypeDetailRecordColumn.PropertyValueId, entityData.PropertyValueId);

				OnPropertyChanged("PropertyValueId");
			}
		}
		/// <summary>
		///  Description
		/// </summary>
		/// <value>This type is int.</value>
		[Browsable(false)]
		public virtual System.Int32 OriginalPropertyValueId
		{
			get { return entityData.OriginalPropertyValueId; }
            set { entityData.OriginalPropertyValueId = value; }
		}
		/// <summary>
		///  Base Entity Type
		/// </summary>
		/// <remarks>FK, [Document_Property_Type_Detail_Record_dbo.Document_Property_Value_Document_Property_Type_Detail_Record_Parent_Property_Value_ID]</remarks>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual MeltaRex.NetTiers.Entities.DocumentPropertyValue ParentPropertyValueIdSource
		{
			get
			{
				return entityData.ParentPropertyValueIdSource;
			}
			set
			{
                entityData.ParentPropertyValueIdSource = value;
			}
		}
		
		/// <summary>
		///  Base Entity Type
		/// </summary>
		/// <remarks>FK, [Document_Property_Type_Detail_Record_dbo.Document_Property_Value_Document_Property_Type_Detail_Record_Property_Value_ID]</remarks>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual MeltaRex.NetTiers.Entities.DocumentPropertyValue PropertyValueIdSource
		{
			get
			{
				return entityData.PropertyValueIdSource;
			}
			set
			{
                entityData.PropertyValueIdSource = value;
			}
		}
		#endregion Properties
		

		#region Source Foreign Key Property
			
		/// <summary>
		/// Adds the validation rules; this entity defines none.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		
		#region TableMetadata
		/// <summary>
		/// Returns the corresponding TableName in the database.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Type_Detail_Record"; }
		}
		
		/// <summary>
		/// Returns the Field Names for the corresponding Table in the database.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get { return new String[] {"Parent_Property_Value_ID","Property_Value_ID"}; }
		}

		#endregion

		#region CancelAddNew

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when the user has steps away from the Add New action
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}

		#endregion

		#region IEditableObject members

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
                // The backup is a full data clone, and that clone also copies any loaded source
                // entities.
                this.backupData = entityData.Clone() as DocumentPropertyTypeDetailRecordEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Puts the backup object itself back in place, so edits made since BeginEdit are
				// dropped, including the entity state.
				this.entityData = backupData;
                this.backupData = null;
				inTxn = false;
				
				// A row that was added through binding and then cancelled is taken out of its
				// list.
				if(this.bindingIsNew)
				{
					if (this.parentCollection != null) 
						this.parentCollection.Remove((DocumentPropertyTypeDetailRecord)this);
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;

				// IsDirty decides whether the edit counts. A row added through binding becomes
				// Added, and an existing row moves from Unchanged to Changed.
				if(IsDirty)
				{				
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				
				// Cleared even when nothing changed, so a later CancelEdit no longer removes the
				// row from its list.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region Parent/Child Refs
		
		/// <summary>
		/// Gets or sets the TList containing this entity.
		/// </summary>
		/// <value>The <see cref="TList"/> containing this entity, or <c>null</c> if this entity is not a member of a TList.</value>
		[XmlIgnore]
        [Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Any object that is not a TList of this entity is stored as null.
			set { this.parentCollection = value as TList<DocumentPropertyTypeDetailRecord>; }
		}
		
		private void OnEntityChanged()
		{
			// Notification is held back while an edit is open or events are suppressed.
			if (!this.SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as DocumentPropertyTypeDetailRecord);
			}
		}
		#endregion
	
		#region Copy Methods
		
		/// <summary>
		/// This method is used to copy the referenced object into destination object
		/// THIS IS NOT A FULL COPY!! This does not copy the referenced Foreign Key object.
		/// </summary>
		/// <param name="existingCopies">The dictionary of copied objects from a Copy/DeepCopy operation.</param>
		protected virtual DocumentPropertyTypeDetailRecord Copy(IDictionary existingCopies)
		{
		    if(existingCopies == null)
		    {
		        existingCopies = new  System.Collections.Hashtable(); 
	        }
			
			DocumentPropertyTypeDetailRecord newDocumentPropertyTypeDetailRecord = new DocumentPropertyTypeDetailRecord();
			// The copy is registered before the source entities are copied, so a cycle that leads
			// back here reuses this copy instead of recursing forever.
			existingCopies.Add(this, newDocumentPropertyTypeDetailRecord);
			// Events are turned off so the setters below raise no change notices on the new
			// object.
			newDocumentPropertyTypeDetailRecord.SuppressEntityEvents = true;
			newDocumentPropertyTypeDetailRecord.ParentPropertyValueId = this.ParentPropertyValueId;
			newDocumentPropertyTypeDetailRecord.OriginalParentPropertyValueId = this.OriginalParentPropertyValueId;
			newDocumentPropertyTypeDetailRecord.PropertyValueId = this.PropertyValueId;
			newDocumentPropertyTypeDetailRecord.OriginalPropertyValueId = this.OriginalPropertyValueId;
			if(this.ParentPropertyValueIdSource != null)
			{
				if (existingCopies.Contains(this.ParentPropertyValueIdSource))
				{
					newDocumentPropertyTypeDetailRecord.ParentPropertyValueIdSource = existingCopies[this.ParentPropertyValueIdSource] as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
				}
				else
				{
					newDocumentPropertyTypeDetailRecord.ParentPropertyValueIdSource = MakeCopyOf(this.ParentPropertyValueIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
				}
			}
			if(this.PropertyValueIdSource != null)
			{
				if (existingCopies.Contains(this.PropertyValueIdSource))
				{
					newDocumentPropertyTypeDetailRecord.PropertyValueIdSource = existingCopies[this.PropertyValueIdSource] as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
				}
				else
				{
					newDocumentPropertyTypeDetailRecord.PropertyValueIdSource = MakeCopyOf(this.PropertyValueIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
				}
			}
			
			// Set last because the setters above may have changed the state. The copy ends with
			// the same state as the original.
			newDocumentPropertyTypeDetailRecord.EntityState = this.EntityState;
			newDocumentPropertyTypeDetailRecord.SuppressEntityEvents = false;
			return newDocumentPropertyTypeDetailRecord;
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyTypeDetailRecord"/> class
		/// and copies the values from the current instance into the new instance.
		/// </summary>
		/// <returns>A new DocumentPropertyTypeDetailRecord object.</returns>
        public virtual DocumentPropertyTypeDetailRecord Copy()
        {
            return this.Copy(null);
        }

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyTypeDetailRecord"/> instance and copies the values from 
		/// the current instance into the new instance.
		/// </summary>
		/// <returns>A new DocumentPropertyTypeDetailRecord object that has the same state as the current instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyTypeDetailRecord"/> instance and copies the values from 
		/// the current instance into the new instance.
		/// </summary>
		/// <returns>A new DocumentPropertyTypeDetailRecord object that has the same state as the current instance.</returns>		
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

        /// <summary>
        /// Makes a copy of an <see cref="Object"/> that supports the
        ///<see cref="ICloneable"/> interface.
        /// </summary>
        ///<remarks>
        /// The object calling this method must supports the
        ///<see cref="ICloneable"/> interface.
        /// </remarks>
        ///<param name="x">The object to copy.</param>
        ///<returns>An <see cref="Object"/> copied x, or null if x is null.</returns>
		public static object MakeCopyOf(object x)
		{
			// Returns null for null input. Throws NotSupportedException if the object does not
			// implement ICloneable.
			if (x == null) return null;
			
			if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Makes a copy of an <see cref="Object"/> that supports the
		///<see cref="ICloneableEx"/> interface.
		/// </summary>
		///<remarks>
		/// This method should be used when implementing a copy constructor.
		/// In your business logic's copy constructor call this method to
		/// copy child objects.
		///<para>
		/// In your <see cref="Copy(IDictionary)"/> implementation call on this method.
		///</para>
		///<para>The object calling
		/// this method must supports the <see cref="ICloneableEx"/> interface and the
		///<see cref="ICloneable"/> interface.
		///</para>
		///</remarks>    		
		///<paramref name="x"/>
		///<paramref name="existingCopies"/>
        public static object MakeCopyOf(object x, IDictionary existingCopies)
        {
            if(x == null) return null;
            if(existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
            
            // ICloneableEx is tried first so the shared dictionary of copies is passed down and
            // reused.
            if(x is ICloneableEx)
            {
                return ((ICloneableEx)x).Clone(existingCopies);
            }
            else if(x is System.ICloneable)
            {
                return ((System.ICloneable)x).Clone();
            }
            
	        throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
        }

        /// <summary>
        /// Returns a dedep Copy of the current instance.
        /// </summary>
        /// <returns>A deep copy of the Current instance of DocumentPropertyTypeDetailRecord.</returns> 
        public virtual DocumentPropertyTypeDetailRecord DeepCopy()
        {
          return EntityHelper.Clone<DocumentPropertyTypeDetailRecord>(this as DocumentPropertyTypeDetailRecord);
        }


#endregion
		#region Data Properties

		/// <summary>
		/// Cancels current changes made to the object.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this;
			obj.CancelEdit();
            // CancelEdit may have restored the backup, but the data is then replaced with the
            // AcceptChanges snapshot. If there is no snapshot, the data is reset to a new object
            // whose state is Added.
            this.entityData = null;
			
            if (_originalData != null)
            {
               // A clone is used so later edits cannot change the snapshot.
               this.entityData = _originalData.Clone() as DocumentPropertyTypeDetailRecordEntityData;
            }
            else
            {
               this.entityData = new DocumentPropertyTypeDetailRecordEntityData();
            }
		}

		/// <summary>
		/// Accepts the changes.
		/// </summary>
        public override void AcceptChanges()
        {
            // The base call runs first. The snapshot is then cloned from the data, capturing the
            // state the base has just set.
            base.AcceptChanges();
            _originalData = null;
            _originalData = entityData.Clone() as DocumentPropertyTypeDetailRecordEntityData;
        }

		/// <summary>
		/// Determines whether the specified column has changed.
		/// </summary>
		/// <param name="column">The column to check.</param>
		/// <returns>
		/// 	<c>true</c> if the property value changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentPropertyTypeDetailRecordColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentPropertyTypeDetailRecordColumn.ParentPropertyValueId:
                    	return entityData.ParentPropertyValueId != _originalData.ParentPropertyValueId;
                case DocumentPropertyTypeDetailRecordColumn.PropertyValueId:
                    	return entityData.PropertyValueId != _originalData.PropertyValueId;
				default:
					return false;
			}
		}
        
        public override bool IsPropertyChanged(string columnName)
		{
			// EntityHelper turns the column name into the enum value before the check.
			DocumentPropertyTypeDetailRecordColumn column = EntityHelper.GetEnumValue<DocumentPropertyTypeDetailRecordColumn>(columnName);
			return IsPropertyChanged(column);
		}
		
		/// <summary>
		/// Determines whether the data has changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the data has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			result = result || entityData.ParentPropertyValueId != _originalData.ParentPropertyValueId;
			result = result || entityData.PropertyValueId != _originalData.PropertyValueId;
			return result;
		}
		
		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns>The original entity.</returns>
		public DocumentPropertyTypeDetailRecord GetOriginalEntity()
		{
			// Without a snapshot, the current values are cloned instead.
			if (_originalData != null)
                return CreateDocumentPropertyTypeDetailRecord(_originalData.ParentPropertyValueId, _originalData.PropertyValueId);
            else
                return (DocumentPropertyTypeDetailRecord)Clone();
		}
		#endregion

		#region Comparison
		/// <summary>
		/// Verify if the specified object is equal to the current object.
		/// </summary>
		/// <param name="Object1">The object to compare with.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull and unrelated types are never equal to this entity.
			if(Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentPropertyTypeDetailRecordBase)
			{
				return ValueEquals(this, (DocumentPropertyTypeDetailRecordBase)Object1);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{       
			// Hash built from the key alone, matching ValueEquals. For keys 3 and 5 it is 3 ^ 5 =
			// 6, and 5 and 3 give the same hash.
			return this.ParentPropertyValueId.GetHashCode() ^ this.PropertyValueId.GetHashCode();
		}

		/// <summary>
		/// Verify if the specified object is equal to the current object.
		/// </summary>
		/// <param name="toObject">The object to compare with.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentPropertyTypeDetailRecordBase toObject)
		{
			if (toObject == null) { return false; }
			return DocumentPropertyTypeDetailRecordBase.ValueEquals(this, toObject);
		}

		/// <summary>
		/// Test for equality against the properties for the specified objects
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentPropertyTypeDetailRecordBase Object1, DocumentPropertyTypeDetailRecordBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;
			
			// one or the other is null, but not both
			if ((Object1 == null ^ Object2 == null))
				return false;
			
			// Compares key values only. Entity state and source objects are ignored.
			bool equal = true;
			if (Object1.ParentPropertyValueId != Object2.ParentPropertyValueId)
				equal = false;
			
			if (Object1.PropertyValueId != Object2.PropertyValueId)
				equal = false;
			
			return equal;	
		}
		#endregion
		#region IComparable Members
		
		/// <summary>
		/// Comparison of instances is not supported.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>Never returns; always throws.</returns>
		public virtual int CompareTo(object obj)
		{
			// Sorting goes through DocumentPropertyTypeDetailRecordComparer instead.
			throw new NotSupportedException();
		}
		#endregion
		
		#region IComponent Members

		ISite _site = null;
		
		/// <summary>
		/// Gets or sets the <see cref="T:System.ComponentModel.ISite"/> associated with the <see cref="T:System.ComponentModel.IComponent"/>.
		///  </summary>
		///
		/// <value></value>
		/// <returns>
		/// The <see cref="T:System.ComponentModel.ISite"/> object associated with the component; or null, if the component does not have a site.
		///  </returns>
		[Browsable(false), XmlIgnore, SoapIgnore()]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Occurs when the object's Dispose method is called.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this object
		/// </summary>
		public virtual void Dispose()
		{
			// The list reference is dropped first, so Disposed handlers see no parent collection.
			this.parentCollection = null;

			Dispose(true);		
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases all resources used by this object
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

        /// <summary>
        /// Gets or sets the primary key values for the current Entity.
        /// </summary>
        /// <value>The primary key values.</value>
        [XmlIgnore]
        public virtual DocumentPropertyTypeDetailRecordKey EntityId
        {
            get
            {
		        // Created lazily and bound to this entity, so setting a key field updates the
		        // entity too.
		        if (_entityId == null)
		        {
			        this._entityId = new DocumentPropertyTypeDetailRecordKey(this);
		        }
		        return this._entityId;
            }
            set
            {
		        if(value != null)
		        {
			        // Binds an assigned key to this entity. Its later setter calls then write
			        // through to the entity.
			        value.Entity = this;
		        }
		        this._entityId = value;
            }
        }
		
		#region EntityState, EntityTrackingKey methods (used by EntityManager)

		/// <summary>
		/// Gets or sets the current status of the entity.		
		/// </summary>
		/// <value>The entity state.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
            get{ return entityData.EntityState; }
            set{ entityData.EntityState = value; }
		}
				
		/// <summary>
		/// Gets or sets the <c>EntityLocator</c> object that points to this Entity.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]		
		public override string EntityTrackingKey
		{
			get
			{
				// For keys 7 and 9 this gives "DocumentPropertyTypeDetailRecord|7|9".
				if( entityTrackingKey == null )
					entityTrackingKey = new StringBuilder("DocumentPropertyTypeDetailRecord")
					.Append("|").Append( ParentPropertyValueId.ToString() )
			.Append("|").Append( PropertyValueId.ToString() ).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key can only be rebuilt while the field is still null.
				if ( value != null )
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		
        #region To String Method
        /// <summary>
        /// Creates a string that represents the current EntityBase.
        /// </summary>
        /// <returns>A string that represents the current EntityBase.</returns>
        public override String ToString()
        {
            // Argument 3 is the runtime type and argument 4 is the error line. The error line is
            // empty when Error is empty.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{2}- ParentPropertyValueId: {0}{2}- PropertyValueId: {1}{2}{4}", this.ParentPropertyValueId, this.PropertyValueId, Environment.NewLine, this.GetType(), (Error.Length == 0 ? string.Empty :  string.Format("- Error: {0}\n", Error.ToString())));
        }
        #endregion
	
		#region OnColumnChanging/OnColumnChanged
		
		/// <summary>
		/// Called when a column value is changing for the current instance.
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeDetailRecordColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when a column value is changed for the current instance.
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeDetailRecordColumn column)
		{			
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a column value is changing for the current instance.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeDetailRecordColumn column, object value)
		{
		    // A tracked entity that is not newly added stops being tracked on its first change
		    // when EntityManager is not set to track changed entities. This uses the cached field,
		    // which may still be null if EntityTrackingKey was never read.
		    if (this.IsEntityTracked && this.EntityState != EntityState.Added && !MeltaRex.NetTiers.Entities.EntityManager.TrackChangedEntities)
		        EntityManager.StopTracking(this.entityTrackingKey);
			if (!SuppressEntityEvents)
			{
				DocumentPropertyTypeDetailRecordEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new DocumentPropertyTypeDetailRecordEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Called when a column value is changed for the current instance.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeDetailRecordColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentPropertyTypeDetailRecordEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new DocumentPropertyTypeDetailRecordEventArgs(column, value));
				}
				
				// The collection is notified only after ColumnChanged handlers have run, and only
				// when events are not suppressed.
				OnEntityChanged();
			}
		}

		#endregion

        #region DocumentPropertyTypeDetailRecordEntityData
        [Serializable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal class DocumentPropertyTypeDetailRecordEntityData : System.ICloneable, ICloneableEx
        {
 			public System.Int32 ParentPropertyValueId;
			public System.Int32 OriginalParentPropertyValueId;
			public System.Int32 PropertyValueId;
			public System.Int32 OriginalPropertyValueId;
			private MeltaRex.NetTiers.Entities.DocumentPropertyValue _parentPropertyValueIdSource = null;
			private MeltaRex.NetTiers.Entities.DocumentPropertyValue _propertyValueIdSource = null;
			
            /// <summary>
            /// Base Entity Type
            /// </summary>
            /// <remarks>FK, [Document_Property_Type_Detail_Record_dbo.Document_Property_Value_Document_Property_Type_Detail_Record_Parent_Property_Value_ID]</remarks>
			[XmlIgnore]        
            [Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.DocumentPropertyValue ParentPropertyValueIdSource
			{
				get { return _parentPropertyValueIdSource; }
				set { _parentPropertyValueIdSource = value; }
			}
			
			
            /// <summary>
            /// Base Entity Type
            /// </summary>
            /// <remarks>FK, [Document_Property_Type_Detail_Record_dbo.Document_Property_Value_Document_Property_Type_Detail_Record_Property_Value_ID]</remarks>
			[XmlIgnore]        
            [Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.DocumentPropertyValue PropertyValueIdSource
			{
				get { return _propertyValueIdSource; }
				set { _propertyValueIdSource = value; }
			}
			

            #region ICloneable
            
            /// <summary>
            /// Clone this entity data.
            /// </summary>
            public object Clone()
            {
                DocumentPropertyTypeDetailRecordEntityData copy = new DocumentPropertyTypeDetailRecordEntityData();
                
                copy.ParentPropertyValueId = this.ParentPropertyValueId;
                copy.OriginalParentPropertyValueId = this.OriginalParentPropertyValueId;
                copy.PropertyValueId = this.PropertyValueId;
                copy.OriginalPropertyValueId = this.OriginalPropertyValueId;
                if (this.ParentPropertyValueIdSource != null)
                    copy.ParentPropertyValueIdSource = MakeCopyOf(this.ParentPropertyValueIdSource) as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
                if (this.PropertyValueIdSource != null)
                    copy.PropertyValueIdSource = MakeCopyOf(this.PropertyValueIdSource) as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
                copy.EntityState = this.EntityState;
                return copy;
            }
            
            /// <summary>
            /// Clone this entity data.
            /// </summary>
            public object Clone(IDictionary existingCopies)
            {
	            if(existingCopies == null)
	            {
	                existingCopies = new System.Collections.Hashtable(); 
	            }
			
                DocumentPropertyTypeDetailRecordEntityData copy = new DocumentPropertyTypeDetailRecordEntityData();
                
                copy.ParentPropertyValueId = this.ParentPropertyValueId;
                copy.OriginalParentPropertyValueId = this.OriginalParentPropertyValueId;
                copy.PropertyValueId = this.PropertyValueId;
                copy.OriginalPropertyValueId = this.OriginalPropertyValueId;
                if (this.ParentPropertyValueIdSource != null)
                    {
                        if (existingCopies.Contains(this.ParentPropertyValueIdSource))
                        {
                         copy.ParentPropertyValueIdSource = existingCopies[this.ParentPropertyValueIdSource] as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
                        }
                        else
                        {
                         copy.ParentPropertyValueIdSource = MakeCopyOf(this.ParentPropertyValueIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
                        }
                    }
                if (this.PropertyValueIdSource != null)
                    {
                        if (existingCopies.Contains(this.PropertyValueIdSource))
                        {
                         copy.PropertyValueIdSource = existingCopies[this.PropertyValueIdSource] as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
                        }
                        else
                        {
                         copy.PropertyValueIdSource = MakeCopyOf(this.PropertyValueIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentPropertyValue;
                        }
                    }
                copy.EntityState = this.EntityState;
                return copy;
            }

            #endregion
            #region EntityState
            /// <summary>
            /// New data starts as Added. That is why new entities and the reset in CancelChanges
            /// count as inserts.
            /// </summary>
            private EntityState currentEntityState = EntityState.Added;

            /// <summary>
            /// Gets or sets the current status of the entity.
            /// </summary>
            /// <value>The entity state.</value>
            [Browsable(false)]
            [XmlIgnore]
            public EntityState EntityState
            {
                get { return currentEntityState; }
                set { currentEntityState = value; }
            }
            #endregion
        }

        #endregion

} // end class
} // end namespace
