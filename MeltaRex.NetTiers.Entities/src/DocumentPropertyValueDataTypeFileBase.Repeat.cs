using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentPropertyValueDataTypeFileBase Class

	/// <summary>
	/// This class is the base class for the <see cref="DocumentPropertyValueDataTypeFile"/> class.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract partial class DocumentPropertyValueDataTypeFileBase : EntityBase, IDocumentPropertyValueDataTypeFile, IEntityId<DocumentPropertyValueDataTypeFileKey>
	{
		#region Variables

		/// <summary>
		/// Holds the current values. Every property reads and writes here, and CancelEdit and
		/// CancelChanges replace the whole object.
		/// </summary>
		private DocumentPropertyValueDataTypeFileEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges. It stays null until then, and while it is null
		/// CancelChanges falls back to a fresh empty data object.
		/// </summary>
		private DocumentPropertyValueDataTypeFileEntityData _originalData;
		/// <summary>
		/// Copy taken by BeginEdit and put back by CancelEdit. It is null whenever no edit is open.
		/// </summary>
		private DocumentPropertyValueDataTypeFileEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized] private TList<DocumentPropertyValueDataTypeFile> parentCollection;
		private DocumentPropertyValueDataTypeFileKey _entityId;

		[field: NonSerialized] public event DocumentPropertyValueDataTypeFileEventHandler ColumnChanging;
		[field: NonSerialized] public event DocumentPropertyValueDataTypeFileEventHandler ColumnChanged;

		#endregion

		#region Constructors

		/// <summary>
		/// True from BeginEdit until EndEdit or CancelEdit. While it is true, OnEntityChanged does
		/// not notify the parent collection.
		/// </summary>
		private bool inTxn = false;
		private ISite _site = null;
		/// <summary>
		/// Default constructor
		/// </summary>
		public DocumentPropertyValueDataTypeFileBase()
		{
			entityData = new DocumentPropertyValueDataTypeFileEntityData();
			backupData = null;
		}

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeFileBase"/> instance.
		/// </summary>
		public DocumentPropertyValueDataTypeFileBase(int _propValueId, byte[] _file, string _filename)
		{
			entityData = new DocumentPropertyValueDataTypeFileEntityData();
			backupData = null;
			
			this.PropValueId = _propValueId;
			this.File = _file;
			this.Filename = _filename;
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeFile"/> instance.
		/// </summary>
		public static DocumentPropertyValueDataTypeFile CreateDocumentPropertyValueDataTypeFile(int _propValueId, byte[] _file, string _filename)
		{
			DocumentPropertyValueDataTypeFile newDocumentPropertyValueDataTypeFile = new DocumentPropertyValueDataTypeFile();
			newDocumentPropertyValueDataTypeFile.PropValueId = _propValueId;
			newDocumentPropertyValueDataTypeFile.File = _file;
			newDocumentPropertyValueDataTypeFile.Filename = _filename;
			return newDocumentPropertyValueDataTypeFile;
		}

		#endregion Constructors

		#region Properties
		
		/// <summary>
		/// PropValueId : 
		/// 	Primary Key.
		/// 	NotNull.
		/// </summary>
		[Required(ErrorMessage="PropValueId is required")]		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual System.Int32 PropValueId
		{
			get
			{
				return entityData.PropValueId;
			}
			set
			{
				// An equal value returns before any event fires or the state changes.
				if (entityData.PropValueId == value) return;

				// The order matters. Changing events see the old value, then the key is synced,
				// then the state moves from Unchanged to Changed, then changed events see the new
				// value.
				OnPropertyChanging("PropValueId");
				OnColumnChanging(DocumentPropertyValueDataTypeFileColumn.PropValueId, entityData.PropValueId);
				entityData.PropValueId = value;
				// Keeps the EntityId key in step with the primary key. The key's own setter writes
				// back to this property, which returns early because the value already matches.
				EntityId.PropValueId = value;
				// Only Unchanged becomes Changed; Added and Deleted are left as they are.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeFileColumn.PropValueId, entityData.PropValueId);
				OnPropertyChanged("PropValueId");
			}
		}
		
		/// <summary>
		/// PropValueId (Original Value) : 
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalPropValueId
		{
			get
			{
				return entityData.OriginalPropValueId;
			}
			set
			{
				// Sets the stored original key directly, with no events and no state change.
				entityData.OriginalPropValueId = value;
			}
		}
						
		/// <summary>
		/// File : 
		/// </summary>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Byte[] File
		{
			get
			{
				return entityData.File;
			}
			set
			{
				// Arrays compare by reference here, so assigning a different array with the same
				// bytes still counts as a change.
				if (entityData.File == value) return;

				OnPropertyChanging("File");
				OnColumnChanging(DocumentPropertyValueDataTypeFileColumn.File, entityData.File);
				entityData.File = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeFileColumn.File, entityData.File);
				OnPropertyChanged("File");
			}
		}
		
		/// <summary>
		/// Filename : 
		/// </summary>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 400)]
		public virtual System.String Filename
		{
			get
			{
				return entityData.Filename;
			}
			set
			{
				// String equality compares content, so assigning an equal string raises no events.
				if (entityData.Filename == value) return;

				OnPropertyChanging("Filename");
				OnColumnChanging(DocumentPropertyValueDataTypeFileColumn.Filename, entityData.Filename);
				entityData.Filename = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeFileColumn.Filename, entityData.Filename);
				OnPropertyChanged("Filename");
			}
		}


		/// <summary>
		/// Holds a related parent data source object from which this object is dependent.
		/// The related parent data source object is Loaded one time as needed and cached.
		/// </summary>
        [XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyValue PropValueIdSource
		{
			get
			{
				return entityData.PropValueIdSource;
			}
			set
			{
				// This bypasses change events and entity state, so setting the related parent
				// never marks the entity changed.
				entityData.PropValueIdSource = value;
			}
		}

		#endregion Properties

		#region Validation
		/// <summary>
		/// Implements abstract class method to setup Validation rules
		/// </summary>
		protected override void AddValidationRules() {
			// Matches the 400 length on the Filename DataObjectField attribute. Longer names fail
			// validation rather than being cut.
			ValidationRules.AddRule(Entities.Validation.CommonRules.StringMaxLength,
						new Entities.Validation.CommonRules.MaxLengthRuleArgs("Filename", "Filename", 400));
		}

		#endregion Validation	
		#region Table Schema

		/// <summary>
		/// Gets the DBMS table name for this Entity
		/// (Not necessarily the same as the DataRepository method name)
		/// </summary>		
		[Browsable(false)]
        [XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Value_Data_Type_File"; }
		}

		/// <summary>
		/// Gets the Table Structure information 
		/// </summary>		
		[Browsable(false)]
        [XmlIgnore]
		public override string[] TableColumns 
		{
			// A new array is built on each read, so a caller may change it without affecting later
			// reads.
			get { return new string[]{"PropValueId", "File", "Filename"}; }
		}

		#endregion


		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// CancelAddNew Event
		/// </summary>
		[field: NonSerialized] public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// CancelAddNew Method For Raising Events
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit while an edit is open keeps the first backup, so CancelEdit
			// returns to the state before the first call.
			if (!inTxn)
			{
				// The backup shares the same File array and Filename references; only the field
				// values are copied.
				backupData = entityData.Clone() as DocumentPropertyValueDataTypeFileEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Puts back the backup object itself rather than a copy, and with it the saved
				// EntityState.
				this.entityData = backupData;

				backupData = null;
				inTxn = false;

			    // A row added through binding and then cancelled is taken out of its parent
			    // collection.
			    if(bindingIsNew)
			    {
			        if(this.parentCollection != null) 
			            this.parentCollection.Remove( ( DocumentPropertyValueDataTypeFile ) this );
			    }
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				// The backup is dropped first, so a CancelEdit after EndEdit does nothing.
				backupData = null;

				if (this.IsDirty)
				{
					// An edited new binding row becomes Added; otherwise Unchanged becomes
					// Changed.
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when nothing changed, so a later CancelEdit does not remove the
				// row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

	    /// <summary>
        /// The Parent Collection which contains this Entity.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override object ParentCollection
        {
		    get {return parentCollection;}
		    // Any value that is not a TList of this entity type clears the parent collection.
		    set {parentCollection = value as TList<DocumentPropertyValueDataTypeFile>;}
		}
		
		private void OnEntityChanged()
		{
			// Suppressed events, an open edit or a missing parent collection each skip the
			// notification.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as DocumentPropertyValueDataTypeFile);
			}
		}

		#endregion IEditableObject Members

		#region ICloneable Members

		///<summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeFile"/> instance that is a copy
		/// of the current instance.
		///</summary>
		protected virtual DocumentPropertyValueDataTypeFile Copy(IDictionary existingCopies)
		{
			// A null dictionary starts a new copy graph.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentPropertyValueDataTypeFile copy = new DocumentPropertyValueDataTypeFile();
			// Registered before the related parent is copied, so a cycle back to this entity finds
			// this copy instead of copying again. Add throws if this entity is already in the
			// dictionary.
			existingCopies.Add(this, copy);
			// Events are off while the copy's properties are set, so no listener or parent
			// collection hears about it.
			copy.SuppressEntityEvents = true;
			copy.PropValueId = this.PropValueId;
			copy.OriginalPropValueId = this.OriginalPropValueId;
			copy.File = this.File;
			copy.Filename = this.Filename;
			// Reuses a parent already copied in this graph, so shared parents stay shared in the
			// copy.
			if ((this.PropValueIdSource != null) && existingCopies.Contains(this.PropValueIdSource))
			{
				copy.PropValueIdSource = existingCopies[this.PropValueIdSource] as DocumentPropertyValue;
			}
			else
			{
				copy.PropValueIdSource = MakeCopyOf(this.PropValueIdSource, existingCopies) as DocumentPropertyValue;
			}
			// Set last because each property setter above can move the state from Unchanged to
			// Changed.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		///<summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeFile"/> instance that is a copy
		/// of the current instance.
		///</summary>
		public virtual DocumentPropertyValueDataTypeFile Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a shallow copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a shallow copy of this instance.
		/// </returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a shallow copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">A dictionary of already copied entities.</param>
		/// <returns>
		/// A new object that is a shallow copy of this instance.
		/// </returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">An object to copy.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;

			// Null returns null; any object that is not ICloneable throws NotSupportedException.
			if (x is ICloneable)
			{
				return ((ICloneable) (x)).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// <param name="x">An object to copy.</param>
		/// <param name="existingCopies">A dictionary of already copied entities.</param>
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;

			// ICloneableEx is tried first so the copy dictionary is passed on; plain ICloneable
			// drops it.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)(x)).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)(x)).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		///<summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeFile"/> instance that is a deep copy
		/// of the current instance.
		///</summary>
		public virtual DocumentPropertyValueDataTypeFile DeepCopy()
		{
	        return EntityHelper.Clone<DocumentPropertyValueDataTypeFile>(this as DocumentPropertyValueDataTypeFile);
		}
		#endregion

		#region Object overrides
		
		/// <summary>
		/// Cancels the Changes made to this object
		/// Any changes in a transaction will stay in the collection
		/// </summary>
		public override void CancelChanges()
		{
			// Rolls back any open edit first, then replaces the data with the accepted snapshot.
			IEditableObject item = this;
			item.CancelEdit();
			// With no accepted snapshot, the entity falls back to empty data whose state is Added.
			entityData = null;
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as DocumentPropertyValueDataTypeFileEntityData;
			}
			else
			{
				this.entityData = new DocumentPropertyValueDataTypeFileEntityData();
			}
		}

		/// <summary>
		/// Accepts the changes made to this object
		/// </summary>
		public override void AcceptChanges()
		{
		    base.AcceptChanges();
			_originalData = null;
			// The snapshot is a clone, so later edits to entityData do not change the original
			// values.
			_originalData = entityData.Clone() as DocumentPropertyValueDataTypeFileEntityData;
		}

		/// <summary>
		/// Determines whether a specific column value has been modified.
		/// </summary>
		/// <param name="column">The <see cref="DocumentPropertyValueDataTypeFile"/> instance enum column.</param>
		/// <returns>
		/// <c>true</c> If Property is Changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentPropertyValueDataTypeFileColumn column)
		{
			switch (column)
			{
				case DocumentPropertyValueDataTypeFileColumn.PropValueId:
					// Reads _originalData, which only AcceptChanges sets.
					return !(entityData.PropValueId == _originalData.PropValueId);
				case DocumentPropertyValueDataTypeFileColumn.File:
					// Compares array references, as the File setter does.
					return !(entityData.File == _originalData.File);
				case DocumentPropertyValueDataTypeFileColumn.Filename:
					return entityData.Filename != _originalData.Filename;
				default:
					break;
			}
			return false;
		}
		/// <summary>
		/// Determines whether a specific colmnName value has been modified.
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>
		/// <c>true</c> If Property is Changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name is turned into the enum value before the check.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyValueDataTypeFileColumn>(columnName));
		}

		/// <summary>
		/// Determines whether any data in the instance has been modified.
		/// </summary>
		public bool HasDataChanged()
		{
			bool result = false;
			// Stops checking at the first changed column.
			result = result || !(entityData.PropValueId == _originalData.PropValueId);
			result = result || !(entityData.File == _originalData.File);
			result = result || entityData.Filename != _originalData.Filename;
			return result;
		}
		
		/// <summary>
		/// Gets the original entity.
		/// </summary>
		public DocumentPropertyValueDataTypeFile GetOriginalEntity()
		{
			// Built through the property setters from the accepted snapshot. Without a snapshot, a
			// copy of the current entity is returned.
			if (_originalData != null)
				return CreateDocumentPropertyValueDataTypeFile(_originalData.PropValueId, _originalData.File, _originalData.Filename);

			return (DocumentPropertyValueDataTypeFile)this.Clone();
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="Object"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects of other types are never equal to this entity.
			if(Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentPropertyValueDataTypeFileBase)
			{
				return ValueEquals(this, (DocumentPropertyValueDataTypeFileBase)Object1);
			}

			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"></see>.</returns>
		public override int GetHashCode()
		{
			// Combines the key and the text of the two other fields with XOR. A null field counts
			// as an empty string.
			return
				this.PropValueId.GetHashCode()^
				(this.File == null ? string.Empty : this.File.ToString()).GetHashCode()^
				(this.Filename == null ? string.Empty : this.Filename.ToString()).GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="DocumentPropertyValueDataTypeFileBase"></see> is equal to the current <see cref="Object"></see>.
		/// </summary>
		/// <param name="toObject">The <see cref="DocumentPropertyValueDataTypeFileBase"></see> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="DocumentPropertyValueDataTypeFileBase"></see> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentPropertyValueDataTypeFileBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares 2 DocumentPropertyValueDataTypeFileBase Objects, member by member
		/// </summary>
		/// <param name="Object1">The <see cref="DocumentPropertyValueDataTypeFileBase"/> instance to compare with the current instance.</param>
		/// <param name="Object2">The <see cref="DocumentPropertyValueDataTypeFileBase"/> instance to compare with the current instance.</param>
		/// <returns>		
		/// 	<c>true</c> if the both specified <see cref="DocumentPropertyValueDataTypeFileBase"/> are equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentPropertyValueDataTypeFileBase Object1,DocumentPropertyValueDataTypeFileBase Object2)
		{
			// Two nulls are equal; exactly one null is not.
			if ((object)Object1 == null && (object)Object2 == null) return true;
			else if ((object)Object1 == null ^ (object)Object2 == null) return false;
			
			bool equal = true;
			if(!(Object1.PropValueId == Object2.PropValueId)) equal = false;
			// File compares references, so two entities match here only when they share one array
			// or both have none.
			if(Object1.File != null && Object2.File != null)
			{
				if(!(Object1.File == Object2.File)) equal = false;
			}
			else if(Object1.File == null ^ Object2.File == null)
			{
				equal = false;
			}
			// Filename compares content, and null equals only null.
			if((object)Object1.Filename != null && (object)Object2.Filename != null)
			{
				if(!(Object1.Filename == Object2.Filename)) equal = false;
			}
			else if((object)Object1.Filename == null ^ (object)Object2.Filename == null)
			{
				equal = false;
			}

			return equal;
		}
		#endregion Object overrides
		
		#region IComponent Members
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.ComponentModel.ISite"></see> object associated with the component; or null, if the component does not have a site.
		/// </returns>
		[XmlIgnore][SoapIgnore]
		[Browsable(false)]
		public ISite Site { get { return _site; } set { _site = value; } }
		#endregion
		
		#region IDisposable Members
		[field: NonSerialized]
		public event EventHandler Disposed;

		public virtual void Dispose()
		{
            // Detaches from the parent collection before Disposed is raised.
            parentCollection = null; 
			
		    Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
				
            }
        }
		#endregion

    #region IEntityId<DocumentPropertyValueDataTypeFileKey> Members

		/// <summary>
		/// Gets the EntityId on this entity.
		/// </summary>
		[XmlIgnore]
        public virtual DocumentPropertyValueDataTypeFileKey EntityId
		{
			get
			{
				// Created on first read from the current PropValueId and tied to this entity.
				if (_entityId == null)
				{
					_entityId = new DocumentPropertyValueDataTypeFileKey(this);
				}

				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// A key assigned here is tied to this entity, so later changes to the key's
					// PropValueId write through to this entity.
					value.Entity = ( DocumentPropertyValueDataTypeFileBase ) this;
				}

				_entityId = value;
			}
		}
	#endregion

		#region Methods

		/// <summary>
		/// Gets or sets the state of the Entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		/// <summary>
		/// Gets or sets the key under which this Entity is tracked.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the PropValueId at first read, for example
				// DocumentPropertyValueDataTypeFile|42. Later key changes do not rebuild it.
				if (entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("DocumentPropertyValueDataTypeFile")
						.Append("|").Append(this.PropValueId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key cannot be cleared this way.
				if (value != null)
					entityTrackingKey = value;
			}
		}

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Placeholder 4 is the type name and 5 is the error line, which is empty when Error is
			// empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{4}{3}- PropValueId: {0}{3}- File: {1}{3}- Filename: {2}{3}{5}",
				this.PropValueId,
				(this.File == null) ? string.Empty : this.File.ToString(),
				(this.Filename == null) ? string.Empty : this.Filename.ToString(),
				System.Environment.NewLine,
				this.GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentPropertyValueDataTypeFileColumn"/> which has raised the event.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueDataTypeFileColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentPropertyValueDataTypeFileColumn"/> which has raised the event.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueDataTypeFileColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentPropertyValueDataTypeFileColumn"/> which has raised the event.</param>
		/// <param name="value">The changed value.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueDataTypeFileColumn column, object value)
		{
			// A tracked entity that is not Added is dropped from the entity manager before it
			// changes, when changed-entity tracking is off.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if (!SuppressEntityEvents)
			{
				DocumentPropertyValueDataTypeFileEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new DocumentPropertyValueDataTypeFileEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentPropertyValueDataTypeFileColumn"/> which has raised the event.</param>
		/// <param name="value">The changed value.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueDataTypeFileColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentPropertyValueDataTypeFileEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new DocumentPropertyValueDataTypeFileEventArgs(column, value));
				}

				// Runs only when events are not suppressed.
				OnEntityChanged();
			}
		}

		#endregion Methods

    #region EntityData class

    /// <summary>
    /// Holds the raw data for an instance of a <see cref="DocumentPropertyValueDataTypeFile"/> object.  
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected internal class DocumentPropertyValueDataTypeFileEntityData : ICloneable, ICloneableEx
    {
    	public int PropValueId;
    	public int OriginalPropValueId;
        public byte[] File = null;
        public string Filename = null;
        /// <summary>
        /// New data starts as Added, so a freshly constructed entity is Added until its state is
        /// set.
        /// </summary>
        EntityState currentEntityState = EntityState.Added;

        /// <summary>
        /// Clone
        /// </summary>
        public object Clone()
        {
            DocumentPropertyValueDataTypeFileEntityData copy = new DocumentPropertyValueDataTypeFileEntityData();
            copy.PropValueId = this.PropValueId;
            copy.OriginalPropValueId = this.OriginalPropValueId;
            // The copy shares the array and string references.
            copy.File = this.File;
            copy.Filename = this.Filename;
			// This overload copies the related parent without a copy dictionary.
			if (this.PropValueIdSource != null)
				copy.PropValueIdSource = DocumentPropertyValueDataTypeFileBase.MakeCopyOf(this.PropValueIdSource) as DocumentPropertyValue;
            copy.EntityState = this.EntityState;
            return copy;
        }

		/// <summary>
        /// Clone
        /// </summary>
		public object Clone(IDictionary existingCopies)
		{
			if (existingCopies == null) existingCopies = new Hashtable();
			DocumentPropertyValueDataTypeFileEntityData copy = new DocumentPropertyValueDataTypeFileEntityData();
			copy.PropValueId = this.PropValueId;
			copy.OriginalPropValueId = this.OriginalPropValueId;
			copy.File = this.File;
			copy.Filename = this.Filename;
			// Reuses an already copied parent, as Copy does in the entity.
			if (this.PropValueIdSource != null && existingCopies.Contains(this.PropValueIdSource))
				copy.PropValueIdSource = existingCopies[this.PropValueIdSource] as DocumentPropertyValue;
			else copy.PropValueIdSource = DocumentPropertyValueDataTypeFileBase.MakeCopyOf(this.PropValueIdSource, existingCopies) as DocumentPropertyValue;
			copy.EntityState = this.EntityState;
			return copy;
		}

        /// <summary>
        /// Not serialized, so the related parent is null after deserialization.
        /// </summary>
        [NonSerialized]
        private DocumentPropertyValue _propValueIdSource = null;

		/// <summary>
        /// Holds a related parent source object named  PropValueIdSource. 
        /// The related parent source object is Loaded one time as needed and cached.
        /// </summary>
        /// <value>The parent source object.</value>
        [XmlIgnore]
		[Browsable(false)]
        public virtual DocumentPropertyValue PropValueIdSource
        {
			get { return _propValueIdSource; }
			set { _propValueIdSource = value; }
        }

        /// <summary>
        /// EntityState property used internally to track the state of the Entity.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public EntityState EntityState
        {
            get { return this.currentEntityState; }
            set { this.currentEntityState = value; }
        }
    }
    #endregion EntityData class
	}
	#endregion DocumentPropertyValueDataTypeFileBase Class

	#region DocumentPropertyValueDataTypeFileEventArgs Class
	/// <summary>
	/// Provides data for the DocumentPropertyValueDataTypeFile Events
	/// </summary>
	public class DocumentPropertyValueDataTypeFileEventArgs : System.EventArgs
	{
		private DocumentPropertyValueDataTypeFileColumn column;
		private object value;
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueDataTypeFileEventArgs"></see> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPropertyValueDataTypeFileEventArgs(DocumentPropertyValueDataTypeFileColumn column)
		{
			this.column = column;
		}
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueDataTypeFileEventArgs"></see> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public DocumentPropertyValueDataTypeFileEventArgs(DocumentPropertyValueDataTypeFileColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		/// <summary>
		/// Gets the name of the column being changed.
		/// </summary>
		public DocumentPropertyValueDataTypeFileColumn Column { get { return column; } }

		/// <summary>
		/// Gets the value.
		/// </summary>
		public object Value { get { return value; } }

	}
	#endregion DocumentPropertyValueDataTypeFileEventArgs Class
	
	#region DocumentPropertyValueDataTypeFileComparer
	/// <summary>
	/// IComparer for DocumentPropertyValueDataTypeFile type
	///	Useful for Sorting and Binary Searches on collections and for passing to Sort Methods 
	/// </summary>
	public class DocumentPropertyValueDataTypeFileComparer : System.Collections.Generic.IComparer<DocumentPropertyValueDataTypeFile>
	{
		private DocumentPropertyValueDataTypeFileColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueDataTypeFileComparer"/> class.
		/// </summary>
		public DocumentPropertyValueDataTypeFileComparer() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueDataTypeFileComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPropertyValueDataTypeFileComparer(DocumentPropertyValueDataTypeFileColumn column)
		{
			this.whichComparison = column;
		}
				
        /// <summary>
        /// Return True if both Objects Are Equal
        /// </summary>
        /// <param name="a">The <see cref="DocumentPropertyValueDataTypeFile"/> to compare to this instance.</param>
        /// <param name="b">The <see cref="DocumentPropertyValueDataTypeFile"/> to compare to the current instance.</param>
        /// <returns>true if the both instances are equal.</returns>
		public bool Equals(DocumentPropertyValueDataTypeFile a, DocumentPropertyValueDataTypeFile b)
		{
			// Equal means the chosen column compares as equal, not that all fields match.
			return (Compare(a,b) == 0);
		}
		
		/// <summary>
		/// Computes the hash code for a supplied <see cref="DocumentPropertyValueDataTypeFile"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueDataTypeFile"/> instance to compute the hash code for.</param>
		/// <returns>The computed hash value.</returns>
		public int GetHashCode(DocumentPropertyValueDataTypeFile entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two DocumentPropertyValueDataTypeFile instances and returns an indication of their relative values.
		/// </summary>
		/// <param name="a">An instance to compare.</param>
		/// <param name="b">An instance to compare.</param>
		public int Compare(DocumentPropertyValueDataTypeFile a, DocumentPropertyValueDataTypeFile b)
		{
		    // A new comparer is made on each call and compares by the property named by the chosen
		    // column.
		    EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
            return c.Compare(a,b);
		}
		/// <summary>
		/// Gets or sets the <see cref="DocumentPropertyValueDataTypeFileColumn"/> to perform the comparison on.
		/// </summary>
		public DocumentPropertyValueDataTypeFileColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion DocumentPropertyValueDataTypeFileComparer
	
	#region DocumentPropertyValueDataTypeFileKey Class
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="DocumentPropertyValueDataTypeFile"/> object.
	/// </summary>	
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeFileKey : EntityKeyBase
	{
		private DocumentPropertyValueDataTypeFileBase _entity;
		private System.Int32 _propValueId;

    #region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueDataTypeFileKey"/> class.
		/// </summary>
		public DocumentPropertyValueDataTypeFileKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueDataTypeFileKey"/> class.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueDataTypeFile"/> object to create the key for.</param>
		public DocumentPropertyValueDataTypeFileKey(DocumentPropertyValueDataTypeFileBase entity)
		{
			Entity = entity;
			if(entity != null)
			{
				this.PropValueId = entity.PropValueId;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueDataTypeFileKey"/> class.
		/// </summary>
		public DocumentPropertyValueDataTypeFileKey(System.Int32 _propValueId) 
		{
			this.PropValueId = _propValueId;
		}
		#endregion Constructors


        #region Properties
		/// <summary>
		/// Gets or sets the instance of the <see cref="DocumentPropertyValueDataTypeFile"/> class.
		/// </summary>
		/// <value>The entity.</value>
		public DocumentPropertyValueDataTypeFileBase Entity
		{
			get { return _entity; }
			set	{ _entity = value; }
		}
		
		/// <summary>
		/// PropValueId
		/// </summary>
		public System.Int32 PropValueId
		{
			get	{ return _propValueId; }
			set
			{
				// Writes through to the linked entity first, and that entity's setter updates this
				// key again with the same value.
				if(Entity != null)
				{
					Entity.PropValueId = value;
				}
				_propValueId = value;				
			}
		}
        #endregion
		
		#region IDictionary support
		/// <summary>
		/// Updates the values in this DocumentPropertyValueDataTypeFileKey from a specified <see cref="System.Collections.IDictionary"/>.
		/// </summary>
		/// <param name="values">The <see cref="System.Collections.IDictionary"/> contiaing the new values.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry sets the key to zero; any other value is converted to
				// Int32.
				this.PropValueId = values["PropValueId"] != null ? (System.Int32) EntityUtil.ChangeType(values["PropValueId"], typeof(System.Int32)) : 0;
		}
		}
		
		/// <summary>
		/// Gets the current values in this <see cref="DocumentPropertyValueDataTypeFileKey"/> in a dictionary.
		/// </summary>
		/// <returns>An <see cref="System.Collections.IDictionary"/> containing the current values.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary dictionary = new System.Collections.Hashtable();
			dictionary.Add("PropValueId",this.PropValueId);
			return dictionary;
		}
		#endregion
		
		/// <summary>
		/// Creates a string that represents the key.
		/// </summary>
		public override string ToString()
		{
			return string.Format( "PropValueId: {0}" + System.Environment.NewLine , this.PropValueId );
		}

	}
	#endregion DocumentPropertyValueDataTypeFileKey Class
}
