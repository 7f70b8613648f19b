using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Text;
using System.Globalization;
using System.Xml.Schema;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Network Tiers Entity Base.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject(true)]
	public abstract class DocumentPreviewBase : EntityBase, MeltaRex.NetTiers.Entities.IDocumentPreview, IEntityId<DocumentPreviewKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Private Members
		
		/// <summary>
		/// Holds the live column values; BeginEdit/CancelEdit swap this whole object rather than
		/// copying fields back.
		/// </summary>
		private DocumentPreviewEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private DocumentPreviewEntityData _originalData;
		/// <summary>
		/// Non-null only between BeginEdit and EndEdit or CancelEdit.
		/// </summary>
		private DocumentPreviewEntityData backupData;
		/// <summary>
		/// Built lazily from DocumentId on first read and then cached, so a later DocumentId change
		/// does not update it.
		/// </summary>
		private string entityTrackingKey;
		[NonSerialized]
		private TList<DocumentPreview> parentCollection;
		/// <summary>
		/// Created lazily by the EntityId getter; DocumentId setter writes through it so the key
		/// follows the entity.
		/// </summary>
		private DocumentPreviewKey _entityId;
		
		#endregion Private Members
	
		/// <summary>
		/// This event fires prior to <see cref="DocumentPreview"/> properties being changed.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPreviewEventHandler ColumnChanging;
		/// <summary>
		/// This event fires after <see cref="DocumentPreview"/> properties have been changed.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPreviewEventHandler ColumnChanged;

		//Flag for nested transactions
		private bool inTxn = false;

		#region Construtors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPreview"/> class.
		/// </summary>
		public DocumentPreviewBase()
		{
			// The data holder starts in the Added state with an empty byte array, so a new entity
			// is neither null-valued nor Unchanged.
			entityData = new DocumentPreviewEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPreview"/> class.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentPreviewData"></param>
		public DocumentPreviewBase(int _documentId, System.Byte[] _documentPreviewData)
		{
			entityData = new DocumentPreviewEntityData();
			backupData = null;

			// Goes through the property setters, so change events fire and the key is created
			// during construction.
			this.DocumentId = _documentId;
			this.DocumentPreviewData = _documentPreviewData;
		}
		#endregion
		
		#region Create/Factory Methods
		/// <summary>
		/// Creates a new <see cref="DocumentPreview"/> instance.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentPreviewData"></param>
		/// <returns>An instance of the <see cref="DocumentPreview"/> class.</returns>
		public static DocumentPreview CreateDocumentPreview(int _documentId, System.Byte[] _documentPreviewData)
		{
			// Unlike the two-argument constructor, this starts from the parameterless one and then
			// assigns, with the same events raised.
			DocumentPreview newDocumentPreview = new DocumentPreview();
			newDocumentPreview.DocumentId = _documentId;
			newDocumentPreview.DocumentPreviewData = _documentPreviewData;
			return newDocumentPreview;
		}

	#endregion Create Methods
		
		#region Properties	
			
		#region DocumentId
		
		/// <summary>
		/// Gets or sets the value for DocumentId in the database.
		/// </summary>
		[Required(ErrorMessage = "DocumentId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual System.Int32 DocumentId
		{
			get
			{
				return entityData.DocumentId; 
			}
			set
			{
				// Equal assignments return early, so no events fire and the state stays as it is.
				if (entityData.DocumentId == value)
					return;

				OnPropertyChanging("DocumentId");
				// The event carries the old value, while ColumnChanged below carries the new one.
				OnColumnChanging(DocumentPreviewColumn.DocumentId, entityData.DocumentId);
				entityData.DocumentId = value;
				// Keeps the primary key in step; the key's own setter writes back to DocumentId,
				// which then stops at the equality check above.
				EntityId.DocumentId = value;
				// Added and Deleted states are left alone so a new row is not turned into an
				// update.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPreviewColumn.DocumentId, entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}
		
		/// <summary>
		/// Gets or sets the original value for DocumentId in the database.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalDocumentId
		{
			get
			{
				return entityData.OriginalDocumentId; 
			}
			set
			{
				entityData.OriginalDocumentId = value;
			}
		}
		
		#endregion DocumentId
		#region DocumentPreviewData
		
		/// <summary>
		/// Gets or sets the value for DocumentPreviewData in the database.
		/// </summary>
		[Required(ErrorMessage = "DocumentPreviewData is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte[] DocumentPreviewData
		{
			get
			{
				return entityData.DocumentPreviewData; 
			}
			set
			{
				// This compares array references, not contents, so assigning a different array
				// with identical bytes still counts as a change.
				if (entityData.DocumentPreviewData == value)
					return;

				OnPropertyChanging("DocumentPreviewData");
				OnColumnChanging(DocumentPreviewColumn.DocumentPreviewData, entityData.DocumentPreviewData);
				entityData.DocumentPreviewData = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPreviewColumn.DocumentPreviewData, entityData.DocumentPreviewData);
				OnPropertyChanged("DocumentPreviewData");
			}
		}
		#endregion	
		#endregion	

		#region Source Properties

		/// <summary>
		/// Gets or sets the DocumentInfo object.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentInfo DocumentIdSource
		{
			get
			{
				return entityData.DocumentIdSource;
			}
			set
			{
				entityData.DocumentIdSource = value;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Adds the validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
        	// Only the byte array is checked for null; DocumentId is a value type and has no rule
        	// here.
        	ValidationRules.AddRule(CommonRules.NotNull, 
				new ValidationRuleArgs("DocumentPreviewData", "Document Preview Data"));
		}
		
		#region Data Properties

		/// <summary>
		/// Gets the name of the database table associated with this object.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Document_Preview"; }
		}
		
		/// <summary>
		/// Gets the schema table columns this entity maps to.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] {"Document_ID", "Document_Preview_Data"}; }
		}
		
		#endregion Data Properties

		#region Events

		/// <summary>
		/// Occurs before the item is cancelling edit on the proxy.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="E:CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// With entity events suppressed, subscribers are never told about a cancelled add.
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion Events

		#region IEditableObject members

		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored so the first snapshot is the one restored.
			if (this.inTxn)
				return;  //Already started

			// The clone shares the preview byte array with the live data, so only reassignment,
			// not in-place byte edits, can be undone.
			backupData = entityData.Clone() as DocumentPreviewEntityData;
			inTxn = true;
		}

		void IEditableObject.CancelEdit()
		{
			//Allow Cancel only if Currrently started 
			if (!this.inTxn)
				return;

			//Revert all values to State when BeginEdit was called
			entityData = backupData;
			// Reverting is done by reference swap; the snapshot becomes the live data.
			backupData = null;
			inTxn = false;

			//Remove from the underlying collection if Cancel is called on a New Object
			if (bindingIsNew)
			{
				// A new item cancelled from binding is removed from its list so it does not remain
				// as an empty row.
				if (parentCollection != null)
					parentCollection.Remove((DocumentPreview)this);
			}
		}

		void IEditableObject.EndEdit()
		{
			//Allow End only if BeginEdit has be called
			if (!this.inTxn)
				return;

			//DeleteBackup copy
			backupData = null;

			// A binding-new item becomes Added only if something was edited; otherwise it keeps
			// its state.
			if (IsDirty)
			{
				if (bindingIsNew)
				{
					this.EntityState = EntityState.Added;
					bindingIsNew = false;
				}
				else if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
			}
			
			// reset bool flag
			bindingIsNew = false;
			// Clearing the flag re-enables OnEntityChanged notifications to the parent list.
			inTxn = false;
		}

		#endregion

		#region Parent Properties

		/// <summary>
		/// Gets or sets the parent collection.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			set
			{
				// Anything other than a TList of DocumentPreview is stored as null.
				parentCollection = value as TList<DocumentPreview>;
			}
		}

		/// <summary>
		/// Called when the entity has been changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// only act during normal operation
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				// Skipped during an edit transaction so the list hears about the change only after
				// EndEdit.
				parentCollection.EntityChanged(this as DocumentPreview);
			}
		}

		#endregion Parent Properties
		
		#region Object Model
		
		/// <summary>
		/// Create a copy of <see cref="DocumentPreview"/>
		/// </summary>
		protected virtual DocumentPreview Copy(IDictionary existingCopies)
		{
			// The dictionary maps each original to its copy so shared or cyclic references are
			// copied once.
			if (existingCopies == null)
				existingCopies = new Hashtable();
			// existingCopies is a hashtable where 
			// ** key is the current instance of your object (this) 
			// ** value is the new (copied) instance of your object
			DocumentPreview copy = new DocumentPreview();
			// Registered before copying members so a back-reference to this entity resolves to the
			// same copy; copying the same instance twice into one dictionary throws on Add.
			existingCopies.Add(this, copy);

			// [2007.10.04] Fix: set true to avoid TList to set IsDirty=true
			copy.SuppressEntityEvents = true;
			// Events are suppressed around these assignments so the copy does not mark itself or
			// its list as changed.
			copy.DocumentId = this.DocumentId;
			copy.OriginalDocumentId = this.OriginalDocumentId;
			copy.DocumentPreviewData = this.DocumentPreviewData;
			if(DocumentIdSource != null && existingCopies.Contains(DocumentIdSource))
				copy.DocumentIdSource = existingCopies[DocumentIdSource] as MeltaRex.NetTiers.Entities.DocumentInfo;
			else 
				copy.DocumentIdSource = MakeCopyOf(DocumentIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentInfo;
			// Restores the source state, overriding the Changed state the setters would otherwise
			// produce.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Create a copy of <see cref="DocumentPreview"/>
		/// </summary>
		public virtual DocumentPreview Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Create a copy of <see cref="DocumentPreview"/>
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Create a copy of <see cref="DocumentPreview"/>
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Makes a copy of the object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// A null input gives null rather than an exception.
			if (x == null)
				return null;

			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone(); // deep copy
			}

			// IsNotCloneable 
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Makes a copy of the object.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];

			// The dictionary-aware clone is tried first so shared references stay shared across
			// the copy graph.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies); // deep copy
			}

			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone(); // deep copy
			}

			// IsNotCloneable
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Creates a deep copy
		/// </summary>
		public virtual DocumentPreview DeepCopy()
		{
			return EntityHelper.Clone<DocumentPreview>(this as DocumentPreview);
		}
		
		#endregion Object Model
		
		#region Data Methods
		
		/// <summary>
		/// Revert any change made since last AcceptChanges call.
		/// </summary>
		public override void CancelChanges()
		{
			(this as IEditableObject).CancelEdit();
			// After cancelling any edit, the data is replaced by the AcceptChanges snapshot, or
			// reset to a fresh Added record if none was taken.
			entityData = null;
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as DocumentPreviewEntityData;
			}
			else
			{
				entityData = new DocumentPreviewEntityData();
			}
		}
		
		/// <summary>
		/// Accept the changes to the object.
		/// </summary>
		public override void AcceptChanges()
		{
			// Call base class to accept changes and mark entity as Unchanged
			base.AcceptChanges();

			// The snapshot is a clone, so later edits to the live data do not alter it.
			_originalData = null;

			// Setup DeleteBackup copy
			_originalData = entityData.Clone() as DocumentPreviewEntityData;
		}
		
		/// <summary>
		/// Determines whether the specified column has changed since the last AcceptChanges call.
		/// </summary>
		public bool IsPropertyChanged(DocumentPreviewColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentPreviewColumn.DocumentId:
					return !entityData.DocumentId.Equals(_originalData.DocumentId);
				case DocumentPreviewColumn.DocumentPreviewData:
					// Object.Equals on arrays is reference equality, so equal bytes in a new array
					// report as changed.
					return !Object.Equals(entityData.DocumentPreviewData, _originalData.DocumentPreviewData);
			}
			// Unknown column values report no change.
			return false;
		}

		/// <summary>
		/// Determines whether the specific property is changed.
		/// </summary>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a DocumentPreviewColumn member name.
			DocumentPreviewColumn column = EntityHelper.GetEnumValue<DocumentPreviewColumn>(columnName);
			return IsPropertyChanged(column);
		}

		/// <summary>
		/// Determines whether the entity data has changed. 
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if entity changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
			
			hasDataChanged = hasDataChanged || !entityData.DocumentId.Equals(_originalData.DocumentId);
			
			hasDataChanged = hasDataChanged || !Object.Equals(entityData.DocumentPreviewData, _originalData.DocumentPreviewData);
			return hasDataChanged;
		}
		
		/// <summary>
		/// Returns an unaltered copy of the EntityData.
		/// </summary>
		/// <returns></returns>
		public DocumentPreview GetOriginalEntity()
		{
			// Without a snapshot the current values are cloned instead, so the result can contain
			// unsaved edits.
			if (_originalData != null) 
				return CreateDocumentPreview(_originalData.DocumentId, _originalData.DocumentPreviewData);
			return (DocumentPreview)this.Clone();
		}
		
		#endregion Data Methods

		#region Equals Overloads
		
		/// <summary>
		/// Equalses the specified object1.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		public override bool Equals(object Object1)
		{
			// Use Reference Equals if the item is not our type
			if (Object1 == null || Object1 == System.DBNull.Value || !(Object1 is DocumentPreviewBase)) return false;
			// Any DocumentPreviewBase subtype can be equal to this one.
			return ValueEquals(this, (DocumentPreviewBase)Object1);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Throws if DocumentPreviewData is null; both fields are mutable, so the hash changes
			// when they change.
			return DocumentId.GetHashCode() ^ DocumentPreviewData.GetHashCode();;
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the 
		/// current <see cref="DocumentPreviewBase"/>.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, 
		/// 	<c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentPreviewBase toObject)
		{
			if (toObject == null) return false;
            return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="DocumentPreview"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentPreview"/> to compare.</param>
		/// <param name="Object2">The second <see cref="DocumentPreview"/> to compare. </param>
		/// <returns>
		/// 	<c>true</c> if Object1 is equal to Object2; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentPreviewBase Object1, DocumentPreviewBase Object2)
		{
			if (Object1 == null && Object2 == null) return true;
			// Exactly one null gives false.
			if (Object1 == null ^ Object2 == null) return false;

			bool equal = true;
			if (Object1.DocumentId != Object2.DocumentId) equal = false;
			// Arrays are compared by reference, so two entities with identical bytes in separate
			// arrays are not equal.
			if (Object1.DocumentPreviewData != Object2.DocumentPreviewData) equal = false;
			return equal;
		}
        
		#endregion Equals Overloads
		
		#region IComponent Members
		private ISite _site = null;
		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value></value>
		[XmlIgnore, SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}
		#endregion
		
		#region IDisposable Members
		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="M:Dispose"></see> method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		/// <see cref="DocumentPreview"/> is reclaimed by garbage collection.
		/// </summary>
		public virtual void Dispose()
		{
			// Detaching first keeps the parent list from receiving later change notifications.
			parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to 
		/// release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region IEntityId<DocumentPreviewKey|DocumentPreviewKey> Members
	
		/// <summary>
		/// Gets or sets the EntityId that uniquely identifies an entity. (PK)
		/// </summary>
		[XmlIgnore]
		public virtual DocumentPreviewKey EntityId
		{
			get
			{
				// Created on first access from the current DocumentId.
				if (_entityId == null)
				{
					_entityId = new DocumentPreviewKey(this);
				}
				
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Binds the assigned key back to this entity so setting its DocumentId updates
					// the entity.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		
		#endregion

		#region IEntity Members
		
		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get 
			{
				// State lives inside entityData, so CancelEdit and CancelChanges also restore the
				// state.
				return entityData.EntityState; 
			}
			set
			{
				entityData.EntityState = value;
			}
		}

		/// <summary>
		/// Gets or sets the key under which the entity is tracked.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// A key such as "DocumentPreview|42" for DocumentId 42.
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPreview")
						.Append("|").Append( DocumentId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the cached key cannot be cleared through this setter.
				if (value != null)
					entityTrackingKey = value;
			}
		}

		#endregion


		#region IObjectData, IObjectId Members

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Index 3 is the type name printed first, and the byte array prints as its type name
			// rather than its contents.
			return string.Format(CultureInfo.InvariantCulture, "{3}{2}- DocumentId: {0}{2}- DocumentPreviewData: {1}{2}{4}",
				this.DocumentId,
				this.DocumentPreviewData,
				Environment.NewLine, this.GetType(),
				Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)
			);
		}
		
		#endregion

		#region Column Events

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event without a value.
		/// </summary>
		/// <param name="column">The column that is about to change.</param>
		public virtual void OnColumnChanging(DocumentPreviewColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event without a value.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		public virtual void OnColumnChanged(DocumentPreviewColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The column that is about to change.</param>
		/// <param name="value">The value of the column.</param>
		public virtual void OnColumnChanging(DocumentPreviewColumn column, object value)
		{
			// Stops tracking before the change so a modified non-new entity is no longer cached
			// under its old key, unless changed entities are tracked.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if (!SuppressEntityEvents)
			{
				DocumentPreviewEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new DocumentPreviewEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanged(DocumentPreviewColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentPreviewEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new DocumentPreviewEventArgs(column, value));
				}

				// The parent list is notified only when events are not suppressed.
				OnEntityChanged();
			}
		}

		#endregion Column Events

		#region Inner Classes
	
		/// <summary>
		/// Holds the column values of a <see cref="DocumentPreview"/> entity.
		/// </summary>
		[Serializable(), EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPreviewEntityData : ICloneable, ICloneableEx
		{
			// Private members
			private EntityState currentEntityState = EntityState.Added;
			// Internal members
			public int DocumentId;
			/// <summary>
			/// Defaults to an empty array so a new entity never holds null preview data.
			/// </summary>
			public System.Byte[] DocumentPreviewData = new byte[0];
			public int OriginalDocumentId;


			private DocumentInfo _documentIdSource = null;
			#region Source Properties
	
			/// <summary>
			/// Gets or sets the DocumentInfo property.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentInfo DocumentIdSource
			{
				get
				{
					return _documentIdSource;
				}
				set
				{
					_documentIdSource = value;
				}
			}
			#endregion
			
			#region ICloneable Members
			
			/// <summary>
			/// Create a clone.
			/// </summary>
			public object Clone()
			{
				DocumentPreviewEntityData d = new DocumentPreviewEntityData();

				d.DocumentId = this.DocumentId;
				d.OriginalDocumentId = this.OriginalDocumentId;
				// The array is shared, not duplicated, between the original and the clone.
				d.DocumentPreviewData = this.DocumentPreviewData;
				if (this.DocumentIdSource != null)
					d.DocumentIdSource = MakeCopyOf(this.DocumentIdSource) as MeltaRex.NetTiers.Entities.DocumentInfo;
				d.EntityState = this.EntityState;
				return d;
			}
			
			/// <summary>
			/// Create a clone.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
				DocumentPreviewEntityData d = new DocumentPreviewEntityData();

				d.DocumentId = this.DocumentId;
				d.OriginalDocumentId = this.OriginalDocumentId;
				d.DocumentPreviewData = this.DocumentPreviewData;
				if(DocumentIdSource != null && existingCopies.Contains(DocumentIdSource))
					d.DocumentIdSource = existingCopies[DocumentIdSource] as MeltaRex.NetTiers.Entities.DocumentInfo;
				else 
					d.DocumentIdSource = MakeCopyOf(DocumentIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentInfo;
				d.EntityState = this.EntityState;
				return d;
			}
			#endregion
			
			/// <summary>
			/// Gets or sets the current state of the entity.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get 
				{
					return currentEntityState; 
				}
				set
				{
					currentEntityState = value;
				}
			}
			
		} // End class DocumentPreviewEntityData
		
		#endregion

        #region IEditableObject

        /// <summary>
        /// Cancels the  add.
        /// </summary>
        public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

        #endregion

	} //End Class
} //End namespace
