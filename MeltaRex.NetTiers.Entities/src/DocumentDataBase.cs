using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'Document_Data' table.
	///</summary>
	[Serializable]
	[DataObject, CLSCompliant(true)]
	public abstract class DocumentDataBase : EntityBase, IDocumentData, IEntityId<DocumentDataKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{

		#region Variable Declarations

		/// <summary>
		/// Hold the values for this instance.
		/// </summary>
		private DocumentDataEntityData entityData;

		///<summary>
		/// Holds the original data for this instance.
		///</summary>
		private DocumentDataEntityData _originalData;

		/// <summary>
		/// Holds a backup of entity data for this instance.
		/// </summary>
		private DocumentDataEntityData backupData;
		
		/// <summary>
		/// String that tracks entity in session
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Hold list of source repositories that entity is associated
		/// with.
		/// </summary>
		[NonSerialized]
		private TList<DocumentData> parentCollection;
		
		///<summary>
		/// Hold the composite entity key for this instance.
		///</summary>
		private DocumentDataKey _entityId;

		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		[field:NonSerialized]
		public event DocumentDataEventHandler ColumnChanging;

		/// <summary>
		/// Occurs after a value has been changed for the specified column.
		/// </summary>
		[field:NonSerialized]
		public event DocumentDataEventHandler ColumnChanged;
		
		#endregion Variable Declarations
		
		#region Transaction Methods and Properties

		/// <summary>
		/// True between BeginEdit and the matching EndEdit or CancelEdit; while set,
		/// OnEntityChanged does not notify the parent collection, and a second BeginEdit keeps the
		/// first backup.
		/// </summary>
		private bool inTxn = false;

		#endregion

		#region Site property

		private System.ComponentModel.ISite _site = null;

		#endregion Site property

		#region Constructors
	
		///<summary>
		/// Creates a new <see cref="DocumentDataBase"/> instance.
		///</summary>
		public DocumentDataBase()
		{
			// Every instance starts with default field values and the Added state held by
			// DocumentDataEntityData, so a fresh entity counts as new until its state is changed.
			entityData = new DocumentDataEntityData();
			backupData = null;
		}
		
		///<summary>
		/// Creates a new <see cref="DocumentDataBase"/> instance.
		///</summary>
        /// <param name="_documentId"></param>
        /// <param name="_documentData"></param>
        /// <param name="_documentType"></param>
		public DocumentDataBase(System.Int64 _documentId, System.Byte[] _documentData, System.String _documentType)
		{
			entityData = new DocumentDataEntityData();
			backupData = null;
	
			// Assigning through the properties rather than the fields raises the change events and
			// keeps EntityId in step with DocumentId.
			this.DocumentId = _documentId;
			this.DocumentData = _documentData;
			this.DocumentType = _documentType;
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentData"/> instance.
		/// </summary>
		public static DocumentData CreateDocumentData(System.Int64 _documentId, System.Byte[] _documentData, System.String _documentType)
		{
			// Timestamp and DocumentDataGuid are not set here and keep their defaults of an empty
			// array and Guid.Empty.
			DocumentData newDocumentData = new DocumentData();
			newDocumentData.DocumentId = _documentId;
			newDocumentData.DocumentData = _documentData;
			newDocumentData.DocumentType = _documentType;
			return newDocumentData;
		}

		#endregion Constructors

		#region Properties	

		///<summary>
		/// Document ID
		///</summary>
		[DataObjectField(true, false, false), Description("")]
		[Bindable(true)]
        [Required(ErrorMessage="DocumentId is required")]	
		public virtual System.Int64 DocumentId
		{
			get
			{
				return entityData.DocumentId;
			}
			
			set
			{
				// Returning early on an equal value means no events fire and EntityState stays as
				// it was.
				if (entityData.DocumentId == value) return;
				OnPropertyChanging("DocumentId");
				OnColumnChanging(DocumentDataColumn.DocumentId, entityData.DocumentId);
				entityData.DocumentId = value;
				// Keeps the key in step with the column; the key's own setter writes back here,
				// and this early return stops that loop after one round.
				EntityId.DocumentId = value;
					// Only Unchanged moves to Changed, so an Added or Deleted entity keeps its
					// state and is still inserted or deleted.
					if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentDataColumn.DocumentId, entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}
		
		/// <summary>
		/// DocumentId property. Used to track edits to the DocumentId Property
		/// during binding operations.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int64 OriginalDocumentId
		{
			get { return this.entityData.OriginalDocumentId; }
			set { this.entityData.OriginalDocumentId = value; }
		}
		
		///<summary>
		/// Document data
		///</summary>
		[DataObjectField(false, false, false), Description("")]
		[Bindable(true)]
        [Required(ErrorMessage="DocumentData is required")]	
		public virtual System.Byte[] DocumentData
		{
			get
			{
				return entityData.DocumentData;
			}
			
			set
			{
				// Arrays compare by reference here, so a different array with the same bytes still
				// counts as a change, and changing bytes inside the same array does not.
				if (entityData.DocumentData == value) return;
				OnPropertyChanging("DocumentData");
				OnColumnChanging(DocumentDataColumn.DocumentData, entityData.DocumentData);
				entityData.DocumentData = value;
					if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentDataColumn.DocumentData, entityData.DocumentData);
				OnPropertyChanged("DocumentData");
			}
		}
		
		///<summary>
		/// Document type
		///</summary>
		[DataObjectField(false, false, false, 128), Description("")]
		[Bindable(true)]
        [Required(ErrorMessage="DocumentType is required")]	
		public virtual System.String DocumentType
		{
			get
			{
				return entityData.DocumentType;
			}
			
			set
			{
				// String equality is by value, so assigning an equal string raises no events.
				if (entityData.DocumentType == value) return;
				OnPropertyChanging("DocumentType");
				OnColumnChanging(DocumentDataColumn.DocumentType, entityData.DocumentType);
				entityData.DocumentType = value;
					if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentDataColumn.DocumentType, entityData.DocumentType);
				OnPropertyChanged("DocumentType");
			}
		}
		
		///<summary>
		/// Timestamp
		///</summary>
		[DataObjectField(false, false, false), Description("")]
		[Bindable(true)]
        [Required(ErrorMessage="Timestamp is required")]	
		public virtual System.Byte[] Timestamp
		{
			get
			{
				return entityData.Timestamp;
			}
			
			set
			{
				// Compared by reference like DocumentData, so a freshly read array of equal bytes
				// marks the entity Changed.
				if (entityData.Timestamp == value) return;
				OnPropertyChanging("Timestamp");
				OnColumnChanging(DocumentDataColumn.Timestamp, entityData.Timestamp);
				entityData.Timestamp = value;
					if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentDataColumn.Timestamp, entityData.Timestamp);
				OnPropertyChanged("Timestamp");
			}
		}
		
		///<summary>
		/// Document data GUID
		///</summary>
		[DataObjectField(false, true, false), Description("")]
		[Bindable(true)]
        [Required(ErrorMessage="DocumentDataGuid is required")]	
		public virtual System.Guid DocumentDataGuid
		{
			get
			{
				return entityData.DocumentDataGuid;
			}
			
			set
			{
				if (entityData.DocumentDataGuid == value) return;
				OnPropertyChanging("DocumentDataGuid");
				OnColumnChanging(DocumentDataColumn.DocumentDataGuid, entityData.DocumentDataGuid);
				entityData.DocumentDataGuid = value;
					if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentDataColumn.DocumentDataGuid, entityData.DocumentDataGuid);
				OnPropertyChanged("DocumentDataGuid");
			}
		}
		#endregion Properties
		
		#region Validate
		/// <summary>
		/// Assigns a collection of rules for this object.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("DocumentData", "Document Data"));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("DocumentType", "Document Type"));
			// 128 matches the length given in the DataObjectField attribute on DocumentType.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DocumentType", "Document Type", 128));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Timestamp", "Timestamp"));
		}
		#endregion		

        /// <summary>
		/// Gets the MockTableName.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
        {
			get	{ return "Document_Data"; }
		}
		
		/// <summary>
		/// Gets the MockTableColumn list.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get	
			{
				// The order follows the DocumentDataColumn members used elsewhere in this file,
				// from DocumentId through DocumentDataGuid.
				string[] mockTableColumns = new string[5];
				mockTableColumns[0] = "Document_ID";
				mockTableColumns[1] = "Document_Data";
				mockTableColumns[2] = "Document_Type";
				mockTableColumns[3] = "Timestamp";
				mockTableColumns[4] = "Document_Data_GUID";
				return mockTableColumns;
			}
		}
		
        /// <summary>
        /// Specify the CancelAddNew event delegate.
        /// </summary>
        public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Specifies the method to execute when cancelling an add new operation.
        /// </summary>
        [field: NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;

        /// <summary>
        /// Raises the CancelAddNew event.
        /// </summary>
        public void OnCancelAddNew()
        {
        	if (SuppressEntityEvents) 
        	{
        		return;
        	}
        	CancelAddNewEventHandler handler = this.CancelAddNew;
        	if (handler != null)
	        {
        		handler(this, System.EventArgs.Empty);
        	}
        }

		#region IEditableObject Members

		/// <summary>
		/// Begin an edit on an object.
		/// </summary>
        void System.ComponentModel.IEditableObject.BeginEdit()
        {
        	if (!this.inTxn)
	        {
        		// The clone copies array references, so the backup shares the same byte arrays as
        		// the live data.
        		this.backupData = this.entityData.Clone() as DocumentDataEntityData;
        		this.inTxn = true;
        	}	
        }

		/// <summary>
		/// Discard changes since the last <c>BeginEdit</c> call.
		/// </summary>
        void System.ComponentModel.IEditableObject.CancelEdit()
        {
        	if (this.inTxn)
	        {
        		// Putting back the backup object also restores the EntityState held inside it.
        		this.entityData = this.backupData;
        		this.backupData = null;
        		inTxn = false;
        		
        		// if add new operation is cancelled, remove item from the
        		// collection
        		if (bindingIsNew)
		        {
        			if (parentCollection != null)
		        	{
        				parentCollection.Remove(this as DocumentData);
        			}
        		}
        	}
        }

		/// <summary>
		/// Push changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underlying object.
		/// </summary>
        void System.ComponentModel.IEditableObject.EndEdit()
        {
        	if (this.inTxn)
	        {
        		this.backupData = null;
        		
        		// An edit that changed nothing leaves EntityState alone.
        		if (IsDirty)
		        {
        			if (bindingIsNew)
			        {
        				// Perform an insert on transaction commit
        				this.EntityState = EntityState.Added;
        				bindingIsNew = false;
        			}
	        		else if (this.EntityState == EntityState.Unchanged)
	        			this.EntityState = EntityState.Changed;
        		}
        		
        		// Cleared even when nothing changed, so a later CancelEdit will not remove an item
        		// that has already been committed.
        		bindingIsNew = false;
        		inTxn = false;
        	}
        }

		#endregion

        #region Parent Property

        /// <summary>
        /// Holds a reference to parent collection containing this instance.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public override object ParentCollection
        {
            get
            {
                return this.parentCollection;
            }
            set
            {
                // Any value that is not a TList<DocumentData> is stored as null.
                this.parentCollection = value as TList<DocumentData>;
            }
        }
        
        #endregion

		///<summary> 
		///  Protected method for firing event
		///</summary> 
		private void OnEntityChanged()
		{
	
			// The parent list is told only outside an edit and while events are not suppressed, so
			// it sees one notification per committed change rather than one per keystroke.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentData);
			}
		}

		///<summary>
		///  Makes a deep copy of current entity.
		///  </summary>
		///<param name="existingCopies">The hashtable of existing copies (for graph structures).</param>
		///<returns>A deep copy of current entity.</returns>
		protected virtual DocumentData Copy(IDictionary existingCopies)
		{
			
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			DocumentData newDocumentData = new DocumentData();
			// Registered before the fields are copied so that a graph which leads back here reuses
			// this copy instead of looping.
			existingCopies.Add(this, newDocumentData);
			// Events are turned off while copying so the copy raises no ColumnChanging or
			// ColumnChanged events and does not notify a parent collection.
			newDocumentData.SuppressEntityEvents = true;
			newDocumentData.DocumentId = this.DocumentId;
			newDocumentData.OriginalDocumentId = this.OriginalDocumentId;
			// The array reference is shared with the source, so this copy is not deep for the byte
			// arrays.
			newDocumentData.DocumentData = this.DocumentData;
			newDocumentData.DocumentType = this.DocumentType;
			newDocumentData.Timestamp = this.Timestamp;
			newDocumentData.DocumentDataGuid = this.DocumentDataGuid;
			// Set last because each property setter above can move an Unchanged entity to Changed;
			// this puts the source's state back.
			newDocumentData.EntityState = this.EntityState;
			newDocumentData.SuppressEntityEvents = false;
						
			return newDocumentData;
		}

		///<summary>
		///	Makes a deep copy of current entity <c>DocumentData</c>.
		///</summary>
		public virtual DocumentData Copy()
		{
			return Copy(null);
		}

		///<summary>
		///	Clone method implementation.
		///</summary>
		public object Clone()
		{
			return Copy(null);
		}

		///<summary>
		///  Clone method implementation.
		///</summary>
		///<param name="existingCopies">The hashtable of existing copies (for graph structures).</param>
		public object Clone(IDictionary existingCopies)
		{
			
			return Copy(existingCopies);
		}

		/// <summary>
		/// Recursively invokes the <see cref="ICloneable.Clone()"/> method on a collection of type <c>TList<DocumentData></c>.
		/// </summary>
		/// <param name="x"><see cref="object"/> to be cloned.</param>
		/// <returns>A clone of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;		
			else if (x is ICloneable)
				return ((ICloneable)x).Clone();	
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Recursively invokes the <see cref="ICloneableEx.Clone(IDictionary)"/> method on a collection of type <c>TList<DocumentData></c>.
		/// </summary>
		/// <param name="x"><see cref="object"/> to be cloned.</param>
		/// <param name="existingCopies">The hashtable of existing copies (for graph structures).</param>
		/// <returns>A clone of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];

			if (x is ICloneableEx)
				return ((ICloneableEx) x).Clone(existingCopies);
            else if (x is ICloneable)
                return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException(
                    "Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Recursively invokes the <see cref="ICloneable.Clone()"/> method on a collection of <c>TList<DocumentData></c>.
		/// </summary>
		/// <returns>A deep copy of a collection of type <c>TList<DocumentData></c>.</returns>
		public virtual DocumentData DeepCopy()
		{
			return EntityHelper.Clone(this as DocumentData);
		}
		
		/// <summary>
		/// Cancel any changes.
		/// </summary>
		public override void CancelChanges()
		{
			System.ComponentModel.IEditableObject obj = this as System.ComponentModel.IEditableObject;
			// Any edit that is open is rolled back first, which may also remove a new item from
			// its parent collection.
			obj.CancelEdit();
			this.entityData = null;
			
			// _originalData is set only by AcceptChanges; without it the entity goes back to
			// defaults, including the Added state.
			if (_originalData != null)
			{
				this.entityData = _originalData.Clone() as DocumentDataEntityData;
			}
			else
			{
				// this entity has been added and so changes were "accepted".
				// to reset this entity back to default values will create new object
				this.entityData = new DocumentDataEntityData();
			}
		}

		/// <summary>
		/// Accepts all changes.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			// reset _originalData
			this._originalData = null;

			// hacky, create copy of current entity & store that as _originalData
			this._originalData = this.entityData.Clone() as DocumentDataEntityData;
		}

        /// <summary>
        /// Determines whether the specified column value has changed.
        /// </summary>
        /// <param name="column">The column to check.</param>
        /// <returns>True if the column value has changed; otherwise, false.</returns>
		public bool IsPropertyChanged(DocumentDataColumn column)
		{
			if (this._originalData == null)
				return true;
			switch ( column )
			{
				case DocumentDataColumn.DocumentId:
					return this.entityData.DocumentId != this._originalData.DocumentId;
				case DocumentDataColumn.DocumentData:
					return this.entityData.DocumentData != this._originalData.DocumentData;
				case DocumentDataColumn.DocumentType:
					return this.entityData.DocumentType != this._originalData.DocumentType;
				case DocumentDataColumn.Timestamp:
					return this.entityData.Timestamp != this._originalData.Timestamp;
				case DocumentDataColumn.DocumentDataGuid:
					return this.entityData.DocumentDataGuid != this._originalData.DocumentDataGuid;
				default:
					return false;
			}
		}

        /// <summary>
        /// Determines whether the specifed property value has changed.
        /// </summary>
        /// <returns>  
		/// Returns true if the specifed property value has changed; otherwise returns false.
		/// </returns>
		/// <param name="columnName">Name of Column.</param>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name has to parse as a DocumentDataColumn value; any column without its own case
			// returns false.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentDataColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether the current entity has unsaved changes.
		/// </summary>
		/// <returns>True if this instance has changed; otherwise, false.</returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool _isDataChanged = false;
			_isDataChanged |= this.entityData.DocumentId != this._originalData.DocumentId;
			_isDataChanged |= this.entityData.DocumentData != this._originalData.DocumentData;
			_isDataChanged |= this.entityData.DocumentType != this._originalData.DocumentType;
			_isDataChanged |= this.entityData.Timestamp != this._originalData.Timestamp;
			_isDataChanged |= this.entityData.DocumentDataGuid != this._originalData.DocumentDataGuid;
			return _isDataChanged;
		}
		
		/// <summary>
		/// Gets the unsaved value.
		/// </summary>
		/// <returns>The <see cref="DocumentData"/> with the changed values not yet saved.</returns>
		public DocumentData GetOriginalEntity()
		{
			if (this._originalData != null)
				return CreateDocumentData(this._originalData.DocumentId, this._originalData.DocumentData, this._originalData.DocumentType);
			else
				return this.Clone() as DocumentData;
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with current <see cref="System.Object"/>.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
        public override bool Equals(object Object1)
		{
			if (Object1 != null && (Object1 != DBNull.Value) && Object1 is DocumentDataBase)
				return ValueEquals(this, (DocumentDataBase)Object1);
			else
				return false;
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
        public override int GetHashCode()
		{
			// Throws if DocumentData or DocumentType is null; the byte-array hash is by reference,
			// which matches Equals comparing arrays by reference.
			return DocumentId.GetHashCode()	^ this.DocumentData.GetHashCode()	^ DocumentType.GetHashCode()	^ Timestamp.GetHashCode()	^ DocumentDataGuid.GetHashCode();
     	}
		
		/// <summary>
		/// Determines whether the specified <see cref="DocumentDataBase"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject">The <see cref="DocumentDataBase"/> to compare with current <see cref="DocumentDataBase"/>.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="DocumentDataBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentDataBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="DocumentData"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentData"/> to compare. </param>
		/// <param name="Object2">The second <see cref="DocumentData"/> to compare. </param>
		/// <returns>
		/// <c>true</c> if Object1 is equal to Object2; otherwise, <c>false</c>.
		/// </returns>
        public static bool ValueEquals(DocumentDataBase Object1, DocumentDataBase Object2)
        {
            // both are null
            if (Object1 == null && Object2 == null)
            {
                return true;
            }

            // one or the other is null, but not both
            if (Object1 == null ^ Object2 == null)
            {
                return false;
            }

            bool equal = true;
			if (!(Object1.DocumentId == Object2.DocumentId))
			{
				equal = false;
			}
			
			// Reference comparison: two entities holding equal bytes in different arrays are not
			// equal.
			if (!(Object1.DocumentData == Object2.DocumentData))
			{
				equal = false;
			}
			
			if (!(Object1.DocumentType == Object2.DocumentType))
			{
				equal = false;
			}
			
			if (!(Object1.Timestamp == Object2.Timestamp))
			{
				equal = false;
			}
			
			if (!(Object1.DocumentDataGuid == Object2.DocumentDataGuid))
			{
				equal = false;
			}
			
			return equal;
        }

		#region IComponent Members
		
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <value></value>
		/// <returns>
		/// The <see cref="T:System.ComponentModel.ISite"/> object associated with the component; or null, if the component does not have a site.
		/// </returns>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}		
		#endregion
		
		/// <summary>
		/// Adds an <see cref="EventHandler"/> for the <see cref="Disposed"/> event.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
				
		/// <summary>
		/// Releases all resources used by this component.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent collection is let go before Disposed is raised, so handlers cannot reach
			// the entity through its collection.
			this.parentCollection = null;
            Dispose(true);
			GC.SuppressFinalize(this);
		}
		
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed != null)
                    Disposed(this, EventArgs.Empty);
            }
        }

		#region IEntityKey Members
		
		/// <summary>
		/// Gets or sets the <c>DocumentDataKey</c> key (PK) for this instance.
		/// </summary>
		/// <value>The unique identifier for this instance.</value>
		[XmlIgnore]
		public virtual DocumentDataKey EntityId
		{
			get
			{
				// Created lazily from the current DocumentId and tied to this entity, so later
				// changes on either side carry over to the other.
				if (_entityId == null)
				{
					_entityId = new DocumentDataKey(this);
				}
        
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Attaching the key only links it; its DocumentId is not copied into the
					// entity until that property is next set.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Gets or sets the <see cref="EntityState"/> for this object.
		/// </summary>
		/// <value>The <see cref="EntityState"/> for this object.</value>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}
		
        /// <summary>
        /// A String that tracks entity uniquely within EntityManager
        /// </summary>
        [XmlIgnore]
        public override string EntityTrackingKey
        {
            get 
            { 
				// Built once from DocumentId and then cached, so changing DocumentId later does
				// not change the key; for example DocumentId 42 gives "DocumentData|42".
				if(entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("DocumentData")
						.Append("|").Append(DocumentId.ToString())
						.ToString();

				return entityTrackingKey;  
            }
            set
            { 
				// Null is ignored, so once the key is set it can never be cleared back to the lazy
				// default.
				if (value != null) 
	                entityTrackingKey = value; 
            }
        }

		/// Returns a String that represents the current object.
		/// <remarks>
		/// Because the column list differs from table to table, please override this implementation. 
		/// </remarks>
		public override string ToString()
		{
			// {6} is the runtime type name and {7} the error line, which is empty when there is no
			// error.
			return string.Format(CultureInfo.InvariantCulture, "{6}{5}- DocumentId: {0}{5}- DocumentData: {1}{5}- DocumentType: {2}{5}- Timestamp: {3}{5}- DocumentDataGuid: {4}{5}{7}", this.DocumentId, this.DocumentData, this.DocumentType, this.Timestamp, this.DocumentDataGuid, Environment.NewLine, this.GetType(), (base.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", base.Error)));
		}

		#region Events raising support
		/// <summary> 
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column"><see cref="DocumentDataColumn"/> for column.</param>
		#region OnColumnChanging
		public virtual void OnColumnChanging(DocumentDataColumn column)
		{
			OnColumnChanging(column, null);
		}
		#endregion
		
		/// <summary> 
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column"><see cref="DocumentDataColumn"/> for this column</param>
		#region OnColumnChanged
		public virtual void OnColumnChanged(DocumentDataColumn column)
		{
			OnColumnChanged(column, null);
		}
		#endregion
		
		/// <summary> 
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column"><see cref="DocumentDataColumn"/> for this column</param>
		/// <param name="value">value for the column.</param>
		#region OnColumnChanging
		public virtual void OnColumnChanging(DocumentDataColumn column, object value)
		{
			
			// This runs before the suppression check, so an entity that is already stored and
			// tracked stops being tracked when change tracking is off, even while events are
			// suppressed.
			if (IsEntityTracked &&
				this.EntityState != EntityState.Added &&
				!EntityManager.TrackChangedEntities)
			{
				// Passes the field rather than EntityTrackingKey, so the value is null if the key
				// has never been read or set.
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			if (SuppressEntityEvents) 
			{
				return;
			}
			DocumentDataEventHandler handler = this.ColumnChanging;
			if (handler != null)
			{
				handler(this, new DocumentDataEventArgs(column, value));
			}
		}
		#endregion
		
		/// <summary> 
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column"><see cref="DocumentDataColumn"/> for this column</param>
		/// <param name="value">value for the column.</param>
		#region OnColumnChanged
		public virtual void OnColumnChanged(DocumentDataColumn column, object value)
		{
			if (SuppressEntityEvents) 
			{
				return;
			}
			DocumentDataEventHandler handler = this.ColumnChanged;
			if (handler != null)
			{
				handler(this, new DocumentDataEventArgs(column, value));
			}
			// The parent collection is notified only after the ColumnChanged handlers have run,
			// and not at all while events are suppressed.
			OnEntityChanged();
		}
		#endregion

		#endregion Events raising support

		#region EntityData class
		/// <summary>
		/// Represents the entity data for this instance.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentDataEntityData : ICloneable, ICloneableEx
		{
			public Int64 DocumentId = 0;
			public Int64 OriginalDocumentId = 0;
			public Byte[] DocumentData = new byte[]{};
			public String DocumentType = string.Empty;
			public Byte[] Timestamp = new byte[]{};
			public Guid DocumentDataGuid = Guid.Empty;
			/// <summary>
			/// New data counts as Added until it is loaded or accepted.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			#region ICloneable Members

			///<summary>
			/// Clones this instance
			///</summary>	
			public object Clone()
			{
				DocumentDataEntityData _tmp = new DocumentDataEntityData();
	
				_tmp.DocumentId = this.DocumentId;
				_tmp.OriginalDocumentId = this.OriginalDocumentId;
				// Byte arrays are copied by reference, so the clone and the source share their
				// contents.
				_tmp.DocumentData = this.DocumentData;
				_tmp.DocumentType = this.DocumentType;
				_tmp.Timestamp = this.Timestamp;
				_tmp.DocumentDataGuid = this.DocumentDataGuid;
				_tmp.EntityState = this.EntityState;
					
				return _tmp;
				
			}
			
			///<summary>
			/// Clones the existing Copies
			///</summary>	
			public object Clone(IDictionary existingCopies)
			{
				// existingCopies is not used beyond this point; the result matches Clone().
				if (existingCopies == null)
					existingCopies = new Hashtable();
					
				DocumentDataEntityData _tmp = new DocumentDataEntityData();

				_tmp.DocumentId = this.DocumentId;
				_tmp.OriginalDocumentId = this.OriginalDocumentId;
				_tmp.DocumentData = this.DocumentData;
				_tmp.DocumentType = this.DocumentType;
				_tmp.Timestamp = this.Timestamp;
				_tmp.DocumentDataGuid = this.DocumentDataGuid;
				_tmp.EntityState = this.EntityState;
			
				return _tmp;
				
			}

			#endregion
			
			/// <summary>
			/// Gets or sets the state of this entity.
			/// </summary>
			/// <value>The state of this entity.</value>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState 
			{ 
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}

		}
		#endregion EntityData class
	}
	
	#region DocumentDataEventArgs	
	
	/// <summary>
	/// Provides data for the <see cref="DocumentDataBase.ColumnChanging"/> or <see cref="DocumentDataBase.ColumnChanged"/> event.
	/// </summary>
	public class DocumentDataEventArgs : System.EventArgs
	{
		private readonly DocumentDataColumn column;
		private readonly object value;
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentDataEventArgs"/> class.
		/// </summary>
		public DocumentDataEventArgs(DocumentDataColumn column)
			{
				this.column = column;
			}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentDataEventArgs"/> class.
		/// </summary>
		public DocumentDataEventArgs(DocumentDataColumn column, object value)
			{
				this.column = column;
				this.value = value;
			}
		
			
		/// <summary>
		/// Gets the name of the column whose value is being changed or has been changed.
		/// </summary>
		/// <value>One of the <see cref="DocumentDataColumn"/> values.</value>
		public DocumentDataColumn Column 
		{
			get { return column; }
		}
	
		/// <summary>
		/// Gets the current value for the column.
		/// </summary>
		/// <value>The current value to set the column to.</value>
		public object Value 
		{
			get { return this.value; }
		} 
	}
	
	#endregion DocumentDataEventArgs
}
