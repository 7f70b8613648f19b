#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
#endregion



namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// <para>Represents a single entity in the database.</para>
	/// <para>You can insert, update and delete this entity by calling the corresponding
	/// methods in the associated entity provider.</para>
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	[Serializable]
	public abstract class DocumentPropertyTypeAutoIdBase : EntityBase, IDocumentPropertyTypeAutoId, IEntityId<DocumentPropertyTypeAutoIdKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Hold the inner data of the entity.
		/// </summary>
		private DocumentPropertyTypeAutoIdBase.DocumentPropertyTypeAutoIdEntityData entityData;
		/// <summary>
		/// Hold the original data of the entity.
		/// </summary>
		private DocumentPropertyTypeAutoIdBase.DocumentPropertyTypeAutoIdEntityData _originalData;
		/// <summary>
		/// Hold the raw backup data of the entity.
		/// </summary>
		private DocumentPropertyTypeAutoIdBase.DocumentPropertyTypeAutoIdEntityData backupData;

		/// <summary>
		/// Tracking key for entity manager.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Hold the reference to the parent collection
		/// </summary>
		[NonSerialized]
		private TList<DocumentPropertyTypeAutoId> parentCollection;

		/// <summary>
		/// Gets or sets the EntityKey.
		/// </summary>
		private DocumentPropertyTypeAutoIdKey _entityId;

		/// <summary>
		/// Indicates whether an edit is in progress.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Holds the site associated with the entity.
		/// </summary>
		private ISite _site = null;
		#endregion
		
		/// <summary>
		/// Event that is raised before a column value changes.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyTypeAutoIdEventHandler ColumnChanging; 

		/// <summary>
		/// Event that is raised after a column value has changed.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyTypeAutoIdEventHandler ColumnChanged; 
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdBase class.
		/// </summary>
		public DocumentPropertyTypeAutoIdBase()
		{
			// A new entity starts out Added, because that is the data object's default state.
			this.entityData = new DocumentPropertyTypeAutoIdEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdBase class.
		/// </summary>
		public DocumentPropertyTypeAutoIdBase(short _propTypeId, int _nextAutoId, int _incrementAmount, string _prefix, string _postfix, bool _isEformOnly)
		{
			this.entityData = new DocumentPropertyTypeAutoIdEntityData();
			this.backupData = null;

			// The values go through the property setters, so column events fire during
			// construction. The entity is not in a collection yet, so no list is told.
			this.PropTypeId = _propTypeId;
			this.NextAutoId = _nextAutoId;
			this.IncrementAmount = _incrementAmount;
			this.Prefix = _prefix;
			this.Postfix = _postfix;
			this.IsEformOnly = _isEformOnly;
		}
		
		/// <summary>
		/// Factory Method that initializes a new instance of the DocumentPropertyTypeAutoId class.
		/// </summary>
		public static DocumentPropertyTypeAutoId CreateDocumentPropertyTypeAutoId(short _propTypeId, int _nextAutoId, int _incrementAmount, string _prefix, string _postfix, bool _isEformOnly)
		{
			// Setters are used here as well. The state stays Added, because only Unchanged
			// entities move to Changed.
			DocumentPropertyTypeAutoId newDocumentPropertyTypeAutoId = new DocumentPropertyTypeAutoId();
			newDocumentPropertyTypeAutoId.PropTypeId = _propTypeId;
			newDocumentPropertyTypeAutoId.NextAutoId = _nextAutoId;
			newDocumentPropertyTypeAutoId.IncrementAmount = _incrementAmount;
			newDocumentPropertyTypeAutoId.Prefix = _prefix;
			newDocumentPropertyTypeAutoId.Postfix = _postfix;
			newDocumentPropertyTypeAutoId.IsEformOnly = _isEformOnly;
			return newDocumentPropertyTypeAutoId;
		}
		#endregion Constructors
		
		#region Properties

		/// <summary>
		///		Holds the value for the field that corresponds to the <c>PropTypeId</c> column.
		/// </summary>
		[Required(ErrorMessage="PropTypeId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual short PropTypeId 
		{
			get
			{
				return this.entityData.PropTypeId;
			}
			set
			{
				if (this.entityData.PropTypeId != value)
				{
					// The order of notifications is changing, then column changing, then store,
					// then column changed, then changed. Handlers of the changing events still
					// read the old value.
					OnPropertyChanging("PropTypeId");
					// The old value is passed, so ColumnChanging handlers see the value being
					// replaced.
					OnColumnChanging(DocumentPropertyTypeAutoIdColumn.PropTypeId, this.entityData.PropTypeId);
					this.entityData.PropTypeId = value;
					// Keep the key object in step with the column. Getting EntityId builds the key
					// on first use, and the key's setter writes back into this property. That
					// write-back stops at once because the equality check above sees the same
					// value.
					this.EntityId.PropTypeId = value;
					
					// Only an Unchanged entity becomes Changed. An Added or Deleted entity keeps
					// its state, so a new row is still inserted rather than updated.
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					// The new value is passed, and this call also tells the parent collection of
					// the change.
					OnColumnChanged(DocumentPropertyTypeAutoIdColumn.PropTypeId, this.entityData.PropTypeId);
					OnPropertyChanged("PropTypeId");
				}
			}
		}

		/// <summary>
		/// 	Holds an <b>original</b> copy of the <see cref="PropTypeId" /> property.
		/// </summary>
		[Browsable(false)]
		public virtual short OriginalPropTypeId
		{
			get
			{
				return this.entityData.OriginalPropTypeId;
			}
			set
			{
				this.entityData.OriginalPropTypeId = value;
			}
		}
		
		/// <summary>
		///		Holds the value for the field that corresponds to the <c>NextAutoId</c> column.
		/// </summary>
		[Required(ErrorMessage="NextAutoId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual int NextAutoId 
		{
			get
			{
				return this.entityData.NextAutoId;
			}
			set
			{
				if (this.entityData.NextAutoId != value)
				{
					OnPropertyChanging("NextAutoId");
					OnColumnChanging(DocumentPropertyTypeAutoIdColumn.NextAutoId, this.entityData.NextAutoId);
					this.entityData.NextAutoId = value;
					
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(DocumentPropertyTypeAutoIdColumn.NextAutoId, this.entityData.NextAutoId);
					OnPropertyChanged("NextAutoId");
				}
			}
		}
		
		/// <summary>
		///		Holds the value for the field that corresponds to the <c>IncrementAmount</c> column.
		/// </summary>
		[Required(ErrorMessage="IncrementAmount is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual int IncrementAmount 
		{
			get
			{
				return this.entityData.IncrementAmount;
			}
			set
			{
				if (this.entityData.IncrementAmount != value)
				{
					OnPropertyChanging("IncrementAmount");
					OnColumnChanging(DocumentPropertyTypeAutoIdColumn.IncrementAmount, this.entityData.IncrementAmount);
					this.entityData.IncrementAmount = value;
					
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(DocumentPropertyTypeAutoIdColumn.IncrementAmount, this.entityData.IncrementAmount);
					OnPropertyChanged("IncrementAmount");
				}
			}
		}
		
		/// <summary>
		///		Holds the value for the field that corresponds to the <c>Prefix</c> column.
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 200)]
		public virtual string Prefix 
		{
			get
			{
				return this.entityData.Prefix;
			}
			set
			{
				if (this.entityData.Prefix != value)
				{
					OnPropertyChanging("Prefix");
					OnColumnChanging(DocumentPropertyTypeAutoIdColumn.Prefix, this.entityData.Prefix);
					this.entityData.Prefix = value;
					
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(DocumentPropertyTypeAutoIdColumn.Prefix, this.entityData.Prefix);
					OnPropertyChanged("Prefix");
				}
			}
		}
		
		/// <summary>
		///		Holds the value for the field that corresponds to the <c>Postfix</c> column.
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 200)]
		public virtual string Postfix 
		{
			get
			{
				return this.entityData.Postfix;
			}
			set
			{
				if (this.entityData.Postfix != value)
				{
					OnPropertyChanging("Postfix");
					OnColumnChanging(DocumentPropertyTypeAutoIdColumn.Postfix, this.entityData.Postfix);
					this.entityData.Postfix = value;
					
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(DocumentPropertyTypeAutoIdColumn.Postfix, this.entityData.Postfix);
					OnPropertyChanged("Postfix");
				}
			}
		}
		
		/// <summary>
		///		Holds the value for the field that corresponds to the <c>IsEFormOnly</c> column.
		/// </summary>
		[Required(ErrorMessage="IsEformOnly is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual bool IsEformOnly 
		{
			get
			{
				return this.entityData.IsEformOnly;
			}
			set
			{
				if (this.entityData.IsEformOnly != value)
				{
					OnPropertyChanging("IsEformOnly");
					OnColumnChanging(DocumentPropertyTypeAutoIdColumn.IsEformOnly, this.entityData.IsEformOnly);
					this.entityData.IsEformOnly = value;
					
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(DocumentPropertyTypeAutoIdColumn.IsEformOnly, this.entityData.IsEformOnly);
					OnPropertyChanged("IsEformOnly");
				}
			}
		}
		#endregion

		#region Source Foreign Key Property

		/// <summary>
		/// 	Gets or sets the <see cref="DocumentPropertyType"/> source of the <see cref="PropTypeId"/> key property.
		/// </summary>
		[XmlIgnore]
		[Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyType PropTypeIdSource
		{
			get
			{
				return this.entityData.PropTypeIdSource;
			}
			set
			{
				this.entityData.PropTypeIdSource = value;
			}
		}
		#endregion

		#region Validation Rules

		/// <summary>
		/// Adds Validation Rules to base property rules collection.
		/// </summary>
		protected override void AddValidationRules()
		{
			// These limits match the length of 200 declared on the Prefix and Postfix columns.
			// Null passes, because both columns are nullable.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Prefix", "Prefix", 200));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Postfix", "Postfix", 200));
		}
		
		#endregion
		
		#region TableMetadata

		/// <summary>
		/// Gets the table name.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get
			{
				return "Document_Property_Type_AutoId";
			}
		}
		
		/// <summary>
		/// Gets the table columns.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// This follows the database column names, so the last entry is "IsEFormOnly",
				// which is spelled differently from the IsEformOnly property.
				return new String[]{
						"PropTypeId"
						,"NextAutoId"
						,"IncrementAmount"
						,"Prefix"
						,"Postfix"
						,"IsEFormOnly"};
			}
		}

		#endregion Metadata
		
		#region Binding Events 
		
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		///  Occurs when Cancel is called.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				// The handler is read into a local variable, so a subscriber removed on another
				// thread between the check and the call does not cause a null call.
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion Binding Events

		#region IEditableObject Members
		
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// A backup is taken only on the first BeginEdit. Nested calls from binding
				// controls keep the earliest snapshot, so CancelEdit returns to the state before
				// the first call.
				this.backupData = entityData.Clone() as DocumentPropertyTypeAutoIdEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// The backup replaces the working data, which also restores EntityState, because
				// the state is stored in the data object.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row created through AddNew and cancelled before EndEdit is taken out of its
				// list, so abandoned blank rows don't stay in the grid.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						parentCollection.Remove(this as DocumentPropertyTypeAutoId);
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the entity.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				// The backup is dropped first; after EndEdit the changes can no longer be rolled
				// back through CancelEdit.
				this.backupData = null;
				
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						// A row added through binding is marked Added only once it holds edits. An
						// untouched new row keeps its existing state.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				
				// This is cleared even when nothing was edited, so a later CancelEdit never
				// removes the row from its list.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		/// <summary>
		/// Holds the entity in the parent collection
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
				this.parentCollection = value as TList<DocumentPropertyTypeAutoId>;
			}
		}
		
		/// <summary>
		/// Called when one of the Entity properties has a new value.
		/// </summary>
		private void OnEntityChanged()
		{
			// The collection is told of changes only outside an edit and when events are not
			// suppressed. This keeps list-changed notifications out of the middle of a grid edit.
			if(!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentPropertyTypeAutoId);
			}
		}
		#endregion

		#region Copy Methods

		/// <summary>
		/// Create a clone of the current object.
		/// </summary>
		protected virtual DocumentPropertyTypeAutoId Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			DocumentPropertyTypeAutoId newDocumentPropertyTypeAutoId = new DocumentPropertyTypeAutoId();
			// The source is registered before any related object is copied. A cycle that leads
			// back here then reuses this copy instead of recursing without end.
			existingCopies.Add(this, newDocumentPropertyTypeAutoId);
			
			// Events are suppressed while fields are copied, so the copy raises nothing and tells
			// no collection. Its state starts as Added, so the setters leave it alone until it is
			// overwritten below.
			newDocumentPropertyTypeAutoId.SuppressEntityEvents = true;
			newDocumentPropertyTypeAutoId.PropTypeId = this.PropTypeId;
			newDocumentPropertyTypeAutoId.OriginalPropTypeId = this.OriginalPropTypeId;
			newDocumentPropertyTypeAutoId.NextAutoId = this.NextAutoId;
			newDocumentPropertyTypeAutoId.IncrementAmount = this.IncrementAmount;
			newDocumentPropertyTypeAutoId.Prefix = this.Prefix;
			newDocumentPropertyTypeAutoId.Postfix = this.Postfix;
			newDocumentPropertyTypeAutoId.IsEformOnly = this.IsEformOnly;
			// A source already copied in this pass is reused, so a shared DocumentPropertyType
			// gives one copy, not several.
			if (this.PropTypeIdSource != null && existingCopies.Contains(this.PropTypeIdSource))
				newDocumentPropertyTypeAutoId.PropTypeIdSource = existingCopies[this.PropTypeIdSource] as DocumentPropertyType;
			else
				newDocumentPropertyTypeAutoId.PropTypeIdSource = MakeCopyOf(this.PropTypeIdSource, existingCopies) as DocumentPropertyType;
			// The state is copied last, after the setters have run, so the copy carries the
			// source's state exactly.
			newDocumentPropertyTypeAutoId.EntityState = this.EntityState;
			newDocumentPropertyTypeAutoId.SuppressEntityEvents = false;
			
			return newDocumentPropertyTypeAutoId;
		}
		
		/// <summary>
		/// Create a clone of the current object.
		/// </summary>
		public virtual DocumentPropertyTypeAutoId Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Create a clone of the current object.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Create a clone of the current object.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Create a clone of the supplied object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null gives null. An object that is not ICloneable throws NotSupportedException
			// instead of being shared by reference.
			if (x == null) return null;
			
			if (x is ICloneable) 
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Create a clone of the supplied object.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			
			// ICloneableEx is preferred so the dictionary of existing copies is passed along.
			// Plain ICloneable copies lose that sharing.
			if (x is ICloneableEx) 
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			if (x is ICloneable) 
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}

		/// <summary>
		/// Creates a deep copy of the current object.
		/// </summary>
		public virtual DocumentPropertyTypeAutoId DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyTypeAutoId>(this as DocumentPropertyTypeAutoId);
		}
		#endregion Copy Methods
		
		#region State Management Methods
		
		/// <summary>
		/// Cancels the current changes.
		/// </summary>
		public override void CancelChanges()
		{
			// Any open binding edit is rolled back first, so the restore below starts from the
			// data before BeginEdit.
			IEditableObject iEditableEntity = this;
			iEditableEntity.CancelEdit();

			this.entityData = null;
			
			if(this._originalData != null)
			{
				// A clone of the snapshot is restored, so later edits never alter the snapshot
				// itself.
				this.entityData = this._originalData.Clone() as DocumentPropertyTypeAutoIdEntityData;
			}
			else
			{
				// When AcceptChanges has never run there is no snapshot, and every field goes back
				// to its default: 0, null, false, with state Added.
				this.entityData = new DocumentPropertyTypeAutoIdEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the current changes.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base handling runs first. The snapshot is then taken from the data it leaves
			// behind, so it includes the state that AcceptChanges set.
			base.AcceptChanges();
			this._originalData = null;
			
			//make a new backup
			this._originalData = this.entityData.Clone() as DocumentPropertyTypeAutoIdEntityData;
		}

		/// <summary>
		/// Returns whether the specified column has changed since the last AcceptChanges() call.
		/// </summary>
		/// <param name="column">DocumentPropertyTypeAutoIdColumn enumeration.</param>
		/// <returns>true if the column value has changed.</returns>
		public bool IsPropertyChanged(DocumentPropertyTypeAutoIdColumn column)
		{
			if (this._originalData == null)
				return true;
			// A column not listed here reports false.
			switch(column)
			{
				case DocumentPropertyTypeAutoIdColumn.PropTypeId:
					return this.entityData.PropTypeId != this._originalData.PropTypeId;
				case DocumentPropertyTypeAutoIdColumn.NextAutoId:
					return this.entityData.NextAutoId != this._originalData.NextAutoId;
				case DocumentPropertyTypeAutoIdColumn.IncrementAmount:
					return this.entityData.IncrementAmount != this._originalData.IncrementAmount;
				case DocumentPropertyTypeAutoIdColumn.Prefix:
					return this.entityData.Prefix != this._originalData.Prefix;
				case DocumentPropertyTypeAutoIdColumn.Postfix:
					return this.entityData.Postfix != this._originalData.Postfix;
				case DocumentPropertyTypeAutoIdColumn.IsEformOnly:
					return this.entityData.IsEformOnly != this._originalData.IsEformOnly;
				default:
					return false;
			}
		}
		
		///<summary>
		/// Returns whether the specified column has changed since the last AcceptChanges() call.
		///</summary>
		///<param name="columnName">The name of the column.</param>
		///<returns>true if the column value has changed.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into a column value, so it has to match a
			// DocumentPropertyTypeAutoIdColumn member name.
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeAutoIdColumn>(columnName));
		}

		///<summary>
		/// Returns whether the current entity data has changed 
		/// since the last AcceptChanges() call.
		///</summary>
		///<returns>true if the entity data has changed.</returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			// Once one field differs, the remaining checks short-circuit.
			bool hasDataChanged = false;
			hasDataChanged = hasDataChanged || (this.entityData.PropTypeId != this._originalData.PropTypeId);
			hasDataChanged = hasDataChanged || (this.entityData.NextAutoId != this._originalData.NextAutoId);
			hasDataChanged = hasDataChanged || (this.entityData.IncrementAmount != this._originalData.IncrementAmount);
			hasDataChanged = hasDataChanged || (this.entityData.Prefix != this._originalData.Prefix);
			hasDataChanged = hasDataChanged || (this.entityData.Postfix != this._originalData.Postfix);
			hasDataChanged = hasDataChanged || (this.entityData.IsEformOnly != this._originalData.IsEformOnly);
			
			return hasDataChanged;
		}
		
		/// <summary>
		/// Gets an original copy of the entity.
		/// </summary>
		/// <returns>A DocumentPropertyTypeAutoId object.</returns>
		public DocumentPropertyTypeAutoId GetOriginalEntity()
		{
			// The snapshot is rebuilt through the factory, so the result holds the original values
			// as a new, Added entity. Without a snapshot, the current values are copied instead.
			if (this._originalData != null)
				return CreateDocumentPropertyTypeAutoId(this._originalData.PropTypeId, this._originalData.NextAutoId, this._originalData.IncrementAmount, this._originalData.Prefix, this._originalData.Postfix, this._originalData.IsEformOnly);
			else
				return ((DocumentPropertyTypeAutoId)this.Clone());
		}
		
		#endregion

		#region Object Overrides

		#region Equals

		/// <summary>
		/// <para>Determines whether the specified object is equal to this instance
		/// by comparing values.<see cref="ValueEquals"/></para>
		/// </summary>
		public override bool Equals(object Object1)
		{
			// A DBNull from a data row, or an object of another type, is never equal, so values
			// read from the database can be compared directly.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is DocumentPropertyTypeAutoIdBase)
				return DocumentPropertyTypeAutoIdBase.ValueEquals(this, (DocumentPropertyTypeAutoIdBase) Object1);
			else
				return false;
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// All fields are XOR-combined, and a null Prefix or Postfix hashes as an empty string.
			// Entities that ValueEquals treats as equal therefore always get the same hash. A null
			// and an empty Prefix also share a hash, though they are not equal.
			return this.PropTypeId.GetHashCode() ^ 
					this.NextAutoId.GetHashCode() ^ 
					this.IncrementAmount.GetHashCode() ^ 
					((this.Prefix == null) ? string.Empty : this.Prefix.ToString()).GetHashCode() ^ 
					((this.Postfix == null) ? string.Empty : this.Postfix.ToString()).GetHashCode() ^ 
					this.IsEformOnly.GetHashCode();
		}
		#endregion GetHashCode

		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified object.
		/// </summary>
		/// <param name="toObject">An object to compare to this instance.</param>
		/// <returns>true if toObject has the same values as this instance; otherwise, false.</returns>
		public virtual bool Equals(DocumentPropertyTypeAutoIdBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// <para>Determines whether the specified DocumentPropertyTypeAutoId instances
		/// are considered equal by comparing the values of the objects not by reference equality.</para>
		/// </summary>
		public static bool ValueEquals(DocumentPropertyTypeAutoIdBase Object1, DocumentPropertyTypeAutoIdBase Object2)
		{
			// Two null references are equal, and exactly one null is unequal. Past this point both
			// objects exist.
			if (Object1 == null && Object2 == null)
				return true;
			else if ((Object1 == null) ^ (Object2 == null))
				return false;
			
			bool equal = true;
			
			if (Object1.PropTypeId != Object2.PropTypeId)
				equal = false;
			if (Object1.NextAutoId != Object2.NextAutoId)
				equal = false;
			if (Object1.IncrementAmount != Object2.IncrementAmount)
				equal = false;
			// Null and a non-null string are always unequal, and two nulls are equal. A null never
			// matches an empty string.
			if (Object1.Prefix != null && Object2.Prefix != null)
			{
				if (Object1.Prefix != Object2.Prefix)
					equal = false;
			}
			else if ((Object1.Prefix == null) ^ (Object2.Prefix == null))
			{
				equal = false;
			}
			if (Object1.Postfix != null && Object2.Postfix != null)
			{
				if (Object1.Postfix != Object2.Postfix)
					equal = false;
			}
			else if ((Object1.Postfix == null) ^ (Object2.Postfix == null))
			{
				equal = false;
			}
			if (Object1.IsEformOnly != Object2.IsEformOnly)
				equal = false;
			
			return equal;
		}
		
		#endregion

		#region ToString Overriden Method

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Placeholders 0 to 5 are the columns, 6 is the newline, 7 the type name and 8 the
			// error line. For PropTypeId 5, the output starts with the type name, then a line "-
			// PropTypeId: 5".
			return string.Format(CultureInfo.InvariantCulture, 
			@"{7}{6}- PropTypeId: {0}{6}- NextAutoId: {1}{6}- IncrementAmount: {2}{6}- Prefix: {3}{6}- Postfix: {4}{6}- IsEformOnly: {5}{6}{8}"
			, this.PropTypeId
			, this.NextAutoId
			, this.IncrementAmount
			, (this.Prefix == null) ? string.Empty : this.Prefix.ToString()
			, (this.Postfix == null) ? string.Empty : this.Postfix.ToString()
			, this.IsEformOnly
			, Environment.NewLine
			, this.GetType()
			, (this.Error.Length == 0) ? string.Empty : String.Format("- Error: {0}\n", this.Error)
			);
		}
		#endregion

		#region IComponent Members

		/// <summary>
		/// Gets or sets the site associated.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get
			{
				return this._site;
			}
			set
			{
				this._site = value;
			}
		}
		#endregion

		#region IDisposable Members
		
		/// <summary>
		/// Occurs when the entity is disposed of by a call to the Dispose method.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the DocumentPropertyTypeAutoId object.
		/// </summary>
		public virtual void Dispose()
		{
			// The link to the list is dropped before Disposed is raised, so handlers no longer
			// reach the collection through this entity.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases the unmanaged resources used by the DocumentPropertyTypeAutoId object and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				System.EventHandler handler = this.Disposed;
				if (handler != null) 
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
	
		#region IEntityId Members

		/// <summary>
		/// Gets or sets the EntityId, which corresponds to the PrimaryKey object for the entity.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentPropertyTypeAutoIdKey EntityId
		{
			get 
			{ 
				// The key is created on first use and points back at this entity, so setting the
				// key's PropTypeId changes this entity.
				if (_entityId == null)
				{
					_entityId = new DocumentPropertyTypeAutoIdKey(this);
				}
				
				return _entityId;
			}

			set 
			{
				if (value != null)
				{
					// An assigned key is tied back to this entity, so its PropTypeId setter
					// updates this entity from then on.
					value.Entity = this;
				}
				
				_entityId = value; 
			}
		}
		#endregion

		#region IEntityTrackingKey members

		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get
			{
				return this.entityData.EntityState;
			}
			set
			{
				this.entityData.EntityState = value;
			}
		}

		/// <summary>
		/// Gets or sets the key used to track this entity within the EntityManager.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPropertyTypeAutoId").Append("|").Append(this.PropTypeId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the cached or generated key stays in place.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		#region OnColumnChanging methods
		/// <summary>
		/// Raises the 'ColumnChanging' event.
		/// </summary>
		public virtual void OnColumnChanging(DocumentPropertyTypeAutoIdColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the 'ColumnChanged' event.
		/// </summary>
		public virtual void OnColumnChanged(DocumentPropertyTypeAutoIdColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the 'ColumnChanging' event.
		/// </summary>
		public virtual void OnColumnChanging(DocumentPropertyTypeAutoIdColumn column, object value)
		{
			//stop tracking changed entities unless the manager is set to track them
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			
			// When events are suppressed the handlers don't run, but the tracking step above still
			// runs.
			if (!SuppressEntityEvents)
			{
				DocumentPropertyTypeAutoIdEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new DocumentPropertyTypeAutoIdEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Raises the 'ColumnChanged' event.
		/// </summary>
		public virtual void OnColumnChanged(DocumentPropertyTypeAutoIdColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentPropertyTypeAutoIdEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new DocumentPropertyTypeAutoIdEventArgs(column, value));
				
				// The collection is notified only when events are not suppressed; see
				// OnEntityChanged for the further edit-state check.
				OnEntityChanged();
			}
		}
		#endregion

		#region DocumentPropertyTypeAutoIdEntityData

		/// <summary>
		/// Entity's Internal Data
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyTypeAutoIdEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			///		Specifies the current PropTypeId property value.
			/// </summary>
			public short PropTypeId;
			/// <summary>
			///		Specifies the original PropTypeId property value.
			/// </summary>
			public short OriginalPropTypeId;
			
			/// <summary>
			/// Holds information about the current state of this entity.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			///		Specifies the NextAutoId property value.
			/// </summary>
			public int NextAutoId = 0;
			
			/// <summary>
			///		Specifies the IncrementAmount property value.
			/// </summary>
			public int IncrementAmount = 0;
			
			/// <summary>
			///		Specifies the Prefix property value.
			/// </summary>
			public string Prefix = null;
			
			/// <summary>
			///		Specifies the Postfix property value.
			/// </summary>
			public string Postfix = null;
			
			/// <summary>
			///		Specifies the IsEformOnly property value.
			/// </summary>
			public bool IsEformOnly = false;
			
			/// <summary>
			///		Holds a reference to the Foreign Key Property <see cref="DocumentPropertyType"/> source.
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual DocumentPropertyType PropTypeIdSource
			{
				get { return _propTypeIdSource; }
				set { _propTypeIdSource = value; }
			}
			private DocumentPropertyType _propTypeIdSource = null;

			/// <summary>
			/// Creates a copy of the entity data.
			/// </summary>
			public object Clone()
			{
				DocumentPropertyTypeAutoIdBase.DocumentPropertyTypeAutoIdEntityData _tmp = new DocumentPropertyTypeAutoIdBase.DocumentPropertyTypeAutoIdEntityData();
				
				_tmp.PropTypeId = this.PropTypeId;
				_tmp.OriginalPropTypeId = this.OriginalPropTypeId;
				_tmp.NextAutoId = this.NextAutoId;
				_tmp.IncrementAmount = this.IncrementAmount;
				_tmp.Prefix = this.Prefix;
				_tmp.Postfix = this.Postfix;
				_tmp.IsEformOnly = this.IsEformOnly;
				// A plain clone copies the related source through ICloneable, with no shared-copy
				// dictionary, so a cyclic graph is not recognised here.
				if (this.PropTypeIdSource != null)
					_tmp.PropTypeIdSource = DocumentPropertyTypeAutoIdBase.MakeCopyOf(this.PropTypeIdSource) as DocumentPropertyType;
				// The state is copied with the values, so restoring a backup also restores the
				// state.
				_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}

			/// <summary>
			/// Creates a copy of the entity data, reusing already copied objects.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				// A missing dictionary is replaced, so a top-level call still shares copies within
				// its own graph.
				if (existingCopies == null)
					existingCopies = new Hashtable(); 

				DocumentPropertyTypeAutoIdBase.DocumentPropertyTypeAutoIdEntityData _tmp = new DocumentPropertyTypeAutoIdBase.DocumentPropertyTypeAutoIdEntityData();
				
				_tmp.PropTypeId = this.PropTypeId;
				_tmp.OriginalPropTypeId = this.OriginalPropTypeId;
				_tmp.NextAutoId = this.NextAutoId;
				_tmp.IncrementAmount = this.IncrementAmount;
				_tmp.Prefix = this.Prefix;
				_tmp.Postfix = this.Postfix;
				_tmp.IsEformOnly = this.IsEformOnly;
				if (this.PropTypeIdSource != null && existingCopies.Contains(this.PropTypeIdSource))
					_tmp.PropTypeIdSource = existingCopies[this.PropTypeIdSource] as DocumentPropertyType;
				else
					_tmp.PropTypeIdSource = DocumentPropertyTypeAutoIdBase.MakeCopyOf(this.PropTypeIdSource, existingCopies) as DocumentPropertyType;
				_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}
			
			/// <summary>
			/// Holds information about the current state of this entity.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get
				{
					return this.currentEntityState;
				}
				set
				{
					this.currentEntityState = value;
				}
			}
		}
		#endregion
	}

	#region DocumentPropertyTypeAutoIdEventArgs class

	/// <summary>
	/// Provides data for the DocumentPropertyTypeAutoId events.
	/// </summary>
	public class DocumentPropertyTypeAutoIdEventArgs : System.EventArgs
	{
		private DocumentPropertyTypeAutoIdColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdEventArgs class.
		/// </summary>
		/// <param name="column">A DocumentPropertyTypeAutoIdColumn enumeration member.</param>
		public DocumentPropertyTypeAutoIdEventArgs(DocumentPropertyTypeAutoIdColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdEventArgs class.
		/// </summary>
		/// <param name="column">A DocumentPropertyTypeAutoIdColumn enumeration member.</param>
		/// <param name="value">The value of the column being changed or changed.</param>
		public DocumentPropertyTypeAutoIdEventArgs(DocumentPropertyTypeAutoIdColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the affected column.
		/// </summary>
		public DocumentPropertyTypeAutoIdColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value of the column being changed or changed.
		/// </summary>
		public object Value
		{
			get {return this.value;}
		}
	}
	#endregion
	
	#region DocumentPropertyTypeAutoIdComparer
	
	/// <summary>
	/// Compares two DocumentPropertyTypeAutoId instances by a chosen column.
	/// </summary>
	public class DocumentPropertyTypeAutoIdComparer : IComparer<DocumentPropertyTypeAutoId>
	{
		#region Private Variables
		private DocumentPropertyTypeAutoIdColumn whichComparison;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdComparer class.
		/// </summary>
		public DocumentPropertyTypeAutoIdComparer()
		{
			this.whichComparison = DocumentPropertyTypeAutoIdColumn.PropTypeId;
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdComparer
		/// class using the supplied <see cref="DocumentPropertyTypeAutoIdColumn"/>.</summary>
		public DocumentPropertyTypeAutoIdComparer(DocumentPropertyTypeAutoIdColumn column)
		{
			this.whichComparison = column;
		}
		#endregion
	
		#region Equality members
		/// <summary>
		/// Determines whether two DocumentPropertyTypeAutoId objects compare as equal.
		/// </summary>
		public bool Equals(DocumentPropertyTypeAutoId a, DocumentPropertyTypeAutoId b)
		{
			// Two entities are equal here when only the chosen column matches, whatever the other
			// fields hold.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns the hash code of the supplied entity.
		/// </summary>
		public int GetHashCode(DocumentPropertyTypeAutoId entity)
		{
			return entity.GetHashCode();
		}
		#endregion
		
		#region IComparer Members
		/// <summary>
		/// Method to compare 2 DocumentPropertyTypeAutoId objects
		/// </summary>
		public int Compare(DocumentPropertyTypeAutoId a, DocumentPropertyTypeAutoId b)
		{
			// The comparison goes by the property named after the chosen column. A comparer built
			// without a column uses the first column, PropTypeId.
			EntityPropertyComparer propertyComparer = 
				new EntityPropertyComparer(whichComparison.ToString());
			return propertyComparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the comparison column.
		/// </summary>
		public DocumentPropertyTypeAutoIdColumn WhichComparison
		{
			get 
			{
				return whichComparison;
			}
			
			set 
			{
				whichComparison = value;
			}
		}
		#endregion
	}
	#endregion

	#region DocumentPropertyTypeAutoIdKey Class
	/// <summary>
	/// Wraps the unique identifier values for the <c>DocumentPropertyTypeAutoId</c> entity.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class DocumentPropertyTypeAutoIdKey : EntityKeyBase
	{
		#region Private Members
		private DocumentPropertyTypeAutoIdBase _entity;
		private short _propTypeId;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdKey class.
		/// </summary>
		public DocumentPropertyTypeAutoIdKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdKey class.
		/// </summary>
		public DocumentPropertyTypeAutoIdKey(DocumentPropertyTypeAutoIdBase entity)
		{
			// The entity is set before PropTypeId. Assigning PropTypeId then writes back into that
			// entity, which already holds the same value.
			Entity = entity;
			if (entity != null)
			{
				PropTypeId = entity.PropTypeId;
			}
		}

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeAutoIdKey class.
		/// </summary>
		public DocumentPropertyTypeAutoIdKey(short _propTypeId)
		{
			this.PropTypeId = _propTypeId;
		}

		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// Gets or sets the entity this key belongs to.
		/// </summary>
		public DocumentPropertyTypeAutoIdBase Entity 
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		/// <summary>
		///		PropTypeId
		/// </summary>
		public short PropTypeId
		{
			get	{ return _propTypeId; }
			set
			{
				// The key pushes a new PropTypeId into its owning entity. The entity's setter then
				// sets the key's value again; the equality guard in the entity ends that round
				// trip.
				if (Entity != null) Entity.PropTypeId = value;
				_propTypeId = value;
			}
		}
		
		/// <summary>
		/// Loads the values into the current instance from the supplied dictionary.
		/// </summary>
		/// <param name="values">
		/// Dictionary of values keyed by name.
		/// </param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null PropTypeId entry loads as 0. Other values are converted to
				// short, so a value outside the short range fails in the conversion.
				PropTypeId = (values["PropTypeId"] != null) ? (short) EntityUtil.ChangeType(values["PropTypeId"], typeof(short)) : (short)0;
			}
		}

		/// <summary>
		/// Returns the unique identifier values as a list.
		/// </summary>
		/// <returns>Dictionary of values keyed by name.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("PropTypeId", this.PropTypeId);
			return values;
		}
		#endregion

		#region Misc
		/// <summary>
		/// Returns a string that represents the current <c>DocumentPropertyTypeAutoIdKey</c> object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("PropTypeId: {0}{1}", this.PropTypeId, Environment.NewLine);
		}
		#endregion
	}
	#endregion DocumentPropertyTypeAutoIdKey Class
}
