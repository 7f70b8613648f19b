using System;
using System.Text;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// A base class for the <c>DocumentNote</c> type found in the database.
	///</summary>
	[DataObject, Serializable, CLSCompliant(true)]		
	public abstract partial class DocumentNoteBase : EntityBase, IDocumentNote, IEntityId<DocumentNoteKey>, System.IComparable, System.ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{
		#region Private Members

		// tracks all property data for this entity
		DocumentNoteEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; CancelChanges restores from it, and IsPropertyChanged
		/// and HasDataChanged compare against it, counting every column as changed until
		/// AcceptChanges has run once.
		/// </summary>
		DocumentNoteEntityData _originalData;

		// backup entity data object during edits - used when Cancel is called in editable objects
		DocumentNoteEntityData backupData;

		/// <summary>
		/// Built lazily from NoteId on first read and then kept, so a later change to NoteId does
		/// not change the key.
		/// </summary>
		private String entityTrackingKey;
		
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, a second BeginEdit keeps
		/// the first backup and change notices to the parent collection are held back.
		/// </summary>
		private bool inTxn = false;
		
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized]
		private TList<DocumentNote> parentCollection;

		private DocumentNoteKey _entityId;
		private System.ComponentModel.ISite _site=null;



		#endregion


		/// <summary>
		/// Initializes a new instance of the <c>DocumentNoteBase</c> class.
		/// <seealso cref="DocumentNote"/>
		/// </summary>
		public DocumentNoteBase()
		{
  			// A new EntityDataData starts in the Added state, so a freshly built note counts as
  			// new rather than Changed.
  			entityData = new DocumentNoteEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>DocumentNoteBase</c> class.
		/// <seealso cref="DocumentNote"/>
		/// </summary>
		public DocumentNoteBase(System.Int32 _documentId, System.Int16 _userId, System.DateTime _dateCreated, System.String _noteText, System.String _rawText)
		{
  			entityData = new DocumentNoteEntityData();
			backupData = null;
			// Assigned through the properties, so each value raises the change events; the state
			// stays Added because the setters only move Unchanged to Changed.
			this.DocumentId = _documentId;
			this.UserId = _userId;
			this.DateCreated = _dateCreated;
			this.NoteText = _noteText;
			this.RawText = _rawText;
		}

		/// <summary>
		/// NoteId is not set here and keeps its default of 0, so the caller or the store must
		/// supply the key.
		/// </summary>
		public static DocumentNote CreateDocumentNote(System.Int32 _documentId, System.Int16 _userId, System.DateTime _dateCreated, System.String _noteText, System.String _rawText)
		{
			DocumentNote newDocumentNote = new DocumentNote();
			newDocumentNote.DocumentId = _documentId;
			newDocumentNote.UserId = _userId;
			newDocumentNote.DateCreated = _dateCreated;
			newDocumentNote.NoteText = _noteText;
			newDocumentNote.RawText = _rawText;

			return newDocumentNote;
		}

		#region Source Foreign Key Property
		

		///<summary>
		/// Gets/Sets the DocumentIdSource Entity.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual MeltaRex.NetTiers.Entities.DocumentInfo DocumentIdSource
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
		
		///<summary>
		/// Gets/Sets the NoteIdSource Entity.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual MeltaRex.NetTiers.Entities.DocumentNote NoteIdSource
		{
			get
			{
				return entityData.NoteIdSource;
			}
			set
			{
				entityData.NoteIdSource = value;
			}
		}	
		
		///<summary>
		/// Gets/Sets the UserIdSource Entity.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual MeltaRex.NetTiers.Entities.UserInfo UserIdSource
		{
			get
			{
				return entityData.UserIdSource;
			}
			set
			{
				entityData.UserIdSource = value;
			}
		}
		#endregion
		
		#region Navigation Properties

		#region DocumentNote
		/// <summary>
		/// Gets or sets the related DocumentNote entity.
		/// </summary>
		[Bindable(true)]
		public virtual DocumentNote DocumentNote
		{
			get
			{
				return entityData.DocumentNote;
			}
			
			set
			{
				entityData.DocumentNote = value;
			}
		}
		#endregion DocumentNote
		#endregion

		#region Data Properties

		/// <summary>
		/// Gets or sets the NoteId property. This property represents the entity's primary key or a portion of it. It can NOT be null.
		/// </summary>
		/// <value>This type is <see cref="System.Int32"/>.</value>
		[Required(ErrorMessage = "NoteId is required")]
		[ReadOnly(false)]
		[Bindable(true)]		
		[DataObjectField(true, true, false)]
		[Description("")]
		public virtual System.Int32 NoteId
		{
			get
			{
				return entityData.NoteId;
			}
			
			set
			{
				// Assigning an equal value raises no events and leaves the state alone.
				if (entityData.NoteId == value)
					return;
			
				OnPropertyChanging("NoteId");
				// Passes the old value, while OnColumnChanged passes the new one.
				OnColumnChanging(DocumentNoteColumn.NoteId, entityData.NoteId);
				
				// Keeps the key object in step with the column; reading EntityId first creates the
				// key if it does not exist yet.
				this.EntityId.NoteId = 
					entityData.NoteId = value;
					
				// Added and Deleted states are left as they are, so editing a new row does not
				// turn it into an update.
				if (this.EntityState == NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = NetTiers.Entities.EntityState.Changed;
					
				OnColumnChanged(DocumentNoteColumn.NoteId, entityData.NoteId);
				OnPropertyChanged("NoteId");
			}
		}
		
		/// <summary>
		/// Gets or sets the DocumentId property. 
		/// </summary>
		/// <value>This type is <see cref="System.Int32"/>.</value>
		[Required(ErrorMessage = "DocumentId is required")]
		[Bindable(true)]		
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.Int32 DocumentId
		{
			get
			{
				return entityData.DocumentId;
			}
			
			set
			{
				if (entityData.DocumentId == value)
					return;
			
				OnPropertyChanging("DocumentId");
				OnColumnChanging(DocumentNoteColumn.DocumentId, entityData.DocumentId);
				
				entityData.DocumentId = value;
					
				if (this.EntityState == NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = NetTiers.Entities.EntityState.Changed;
					
				OnColumnChanged(DocumentNoteColumn.DocumentId, entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}
		
		/// <summary>
		/// Gets or sets the UserId property. 
		/// </summary>
		/// <value>This type is <see cref="System.Int16"/>.</value>
		[Required(ErrorMessage = "UserId is required")]
		[Bindable(true)]		
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.Int16 UserId
		{
			get
			{
				return entityData.UserId;
			}
			
			set
			{
				if (entityData.UserId == value)
					return;
			
				OnPropertyChanging("UserId");
				OnColumnChanging(DocumentNoteColumn.UserId, entityData.UserId);
				
				entityData.UserId = value;
					
				if (this.EntityState == NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = NetTiers.Entities.EntityState.Changed;
					
				OnColumnChanged(DocumentNoteColumn.UserId, entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}
		
		/// <summary>
		/// Gets or sets the DateCreated property. 
		/// </summary>
		/// <value>This type is <see cref="System.DateTime"/>.</value>
		[Required(ErrorMessage = "DateCreated is required")]
		[Bindable(true)]		
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.DateTime DateCreated
		{
			get
			{
				return entityData.DateCreated;
			}
			
			set
			{
				if (entityData.DateCreated == value)
					return;
			
				OnPropertyChanging("DateCreated");
				OnColumnChanging(DocumentNoteColumn.DateCreated, entityData.DateCreated);
				
				entityData.DateCreated = value;
					
				if (this.EntityState == NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = NetTiers.Entities.EntityState.Changed;
					
				OnColumnChanged(DocumentNoteColumn.DateCreated, entityData.DateCreated);
				OnPropertyChanged("DateCreated");
			}
		}
		
		/// <summary>
		/// Gets or sets the NoteText property. 
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[Bindable(true)]		
		[DataObjectField(false, false, true)]
		[Description("")]
		public virtual System.String NoteText
		{
			get
			{
				return entityData.NoteText;
			}
			
			set
			{
				if (entityData.NoteText == value)
					return;
			
				OnPropertyChanging("NoteText");
				OnColumnChanging(DocumentNoteColumn.NoteText, entityData.NoteText);
				
				entityData.NoteText = value;
					
				if (this.EntityState == NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = NetTiers.Entities.EntityState.Changed;
					
				OnColumnChanged(DocumentNoteColumn.NoteText, entityData.NoteText);
				OnPropertyChanged("NoteText");
			}
		}
		
		/// <summary>
		/// Gets or sets the RawText property. 
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[Bindable(true)]		
		[DataObjectField(false, false, true)]
		[Description("")]
		public virtual System.String RawText
		{
			get
			{
				return entityData.RawText;
			}
			
			set
			{
				if (entityData.RawText == value)
					return;
			
				OnPropertyChanging("RawText");
				OnColumnChanging(DocumentNoteColumn.RawText, entityData.RawText);
				
				entityData.RawText = value;
					
				if (this.EntityState == NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = NetTiers.Entities.EntityState.Changed;
					
				OnColumnChanged(DocumentNoteColumn.RawText, entityData.RawText);
				OnPropertyChanged("RawText");
			}
		}
		
		#endregion

		#region Validation

		/// <summary>
		/// Adds validation rules for this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		
		#region TableMetadata

		///<summary>
		/// Gets the name of the table that this entity represents in the database.
		///</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Document_Note"; }
		}
		
		///<summary>
		/// Gets a comma delimited list of the table's columns in the database.
		///</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[]{"Note_ID","Document_ID","User_ID","Date_Created","Note_Text","RawText"}; }
		}

		#endregion
		
		
		#region Events

		#region CancelAddNewEventHandler

		/// <summary>
		/// The delegate that defines the method signatures to handle the OnCancelAddNew call.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Called to raise the OnCancelAddNew event manually.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
	
		#endregion
		#endregion
		
		#region Methods	
		
		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a backup, so nested calls roll back to the state
				// before the outermost edit.
				backupData = entityData.Clone() as DocumentNoteEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Swaps in the backup itself rather than a copy, since the backup is discarded
				// right after.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row added through data binding and then cancelled is taken out of its
				// collection so no empty record remains.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((DocumentNote)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				// Dropping the backup makes the edits permanent for this edit session; a later
				// CancelEdit does nothing.
				backupData = null;
				if (this.IsDirty)
				{
					if (bindingIsNew)
					{
						// A bound new row that was edited becomes Added so it is inserted on save.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				// Cleared even when nothing changed, so a later CancelEdit no longer removes the
				// row from its collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

		/// <summary>
		/// Gets or sets the parent collection that contains this entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get{ return this.parentCollection; }
			set 
			{ 
				// Any object that is not a TList of DocumentNote is stored as null.
				this.parentCollection = value as TList<DocumentNote>;
			}
		}
		
		private void OnEntityChanged()
		{
			if (!this.SuppressEntityEvents)
			{			
				// Held back during an edit session so the collection is not told of half-finished
				// edits.
				if (!inTxn && parentCollection != null)
				{
					parentCollection.EntityChanged(this as DocumentNote);
				}				
			}
		}
		#endregion	
			
		///<summary>
		/// Creates a new <see cref="DocumentNote"/> instance and copies the property values from the current instance into the new instance. 
		/// this method is useful for transactional save operations in which attempts are made to 
		/// save changes to the underlying data source--any error/exception that occurs can be handled
		/// by using the original entity while the actual entity can be "refreshed" with the data 
		/// source's information.
		/// </summary>
		/// <returns>the new copy of this <see cref="DocumentNote"/> instance</returns>
		protected virtual DocumentNote Copy(System.Collections.IDictionary existingCopies) 
		{
			// The dictionary maps originals to copies across the whole graph, so each entity is
			// copied once and cycles end.
			if (existingCopies == null)
				existingCopies = new System.Collections.Hashtable();
				
			DocumentNote copy;
 
 			copy = new DocumentNote();
			// map a copy before doing a deep copy to avoid null reference errors.
			existingCopies.Add(this, copy);
		 	// Events are off while copying so the setters do not notify listeners or a parent
		 	// collection.
		 	copy.SuppressEntityEvents = true;
			copy.NoteId = this.NoteId;
			copy.DocumentId = this.DocumentId;
			copy.UserId = this.UserId;
			copy.DateCreated = this.DateCreated;
			copy.NoteText = this.NoteText;
			copy.RawText = this.RawText;
			// A related entity already copied in this pass is reused, which keeps shared
			// references shared in the copy.
			if(DocumentIdSource != null && existingCopies.Contains(DocumentIdSource)) 
				copy.DocumentIdSource = existingCopies[DocumentIdSource] as MeltaRex.NetTiers.Entities.DocumentInfo;
			else
				copy.DocumentIdSource = MakeCopyOf(DocumentIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentInfo;
	
			if(NoteIdSource != null && existingCopies.Contains(NoteIdSource)) 
				copy.NoteIdSource = existingCopies[NoteIdSource] as MeltaRex.NetTiers.Entities.DocumentNote;
			else
				copy.NoteIdSource = MakeCopyOf(NoteIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentNote;
	
			if(UserIdSource != null && existingCopies.Contains(UserIdSource)) 
				copy.UserIdSource = existingCopies[UserIdSource] as MeltaRex.NetTiers.Entities.UserInfo;
			else
				copy.UserIdSource = MakeCopyOf(UserIdSource, existingCopies) as MeltaRex.NetTiers.Entities.UserInfo;
				
			if(DocumentNote != null)
				copy.DocumentNote = (DocumentNote)DocumentNote.MakeCopyOf(DocumentNote, existingCopies);
		 
		 	// Copied last because the setters above may have moved the copy's state.
		 	copy.EntityState = this.EntityState;
		 	copy.SuppressEntityEvents = false;
			return copy;
		}
		
		///<summary>
		/// Creates a new <see cref="DocumentNote"/> instance and copies the property values from the current instance into the new instance. 
		/// this method is useful for transactional save operations in which attempts are made to 
		/// save changes to the underlying data source--any error/exception that occurs can be handled
		/// by using the original entity while the actual entity can be "refreshed" with the data 
		/// source's information.
		/// </summary>
		/// <returns>the new copy of this <see cref="DocumentNote"/> instance</returns>
		public virtual DocumentNote Copy() 
		{
			return Copy(null);
		}

		/// <summary>
		/// Performs a copy (clone) of this instance.
		/// </summary>
		/// <returns>A copy.</returns>
		public object Clone() 
		{
			return Copy(null);
		}

		/// <summary>
		/// Performs a copy (clone) of this instance.
		/// </summary>
		/// <returns>A copy.</returns>
		public object Clone(System.Collections.IDictionary existingCopies) 
		{
			return Copy(existingCopies);
		}		
		
		/// <summary>
		/// Performs a copy of the given object through its ICloneable implementation.
		/// </summary>
		/// <param name="x">The object to copy</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x) 
		{
			if (x == null)				
				return null;
			else if (x is System.ICloneable) 
			{
				return (x as ICloneable).Clone();
			}
			else 
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			
		}

		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies) 
		{
			if (x == null)				
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx) 
			{
				return (x as ICloneableEx).Clone(existingCopies);
			}
			else if (x is System.ICloneable) 
			{
				return (x as ICloneable).Clone();
			}
			else 
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			
		}

		///<summary>
		/// A "deep" copy. Creates a new <see cref="DocumentNote"/> instance and copies the property values and collections from the current instance into the new instance.
		/// </summary>
		/// <remarks>
		/// this method is useful for transactional save operations in which attempts are made to 
		/// save changes to the underlying data source--any error/exception that occurs can be handled
		/// by using the original entity while the actual entity can be "refreshed" with the data 
		/// source's information.
		/// </remarks>
		/// <returns>the new copy of this <see cref="DocumentNote"/> instance</returns>
		public virtual DocumentNote DeepCopy()
		{
			return EntityHelper.Clone<DocumentNote>(this as DocumentNote);
		}

		
		/// <summary>
		/// Discards changes made to this instance and reverts back to the last known good (non-dirty) state.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = (IEditableObject)this;
			
			obj.CancelEdit();
			
			// Runs after CancelEdit, so any open edit session is closed before the data is
			// replaced.
			entityData = null;
			if (_originalData != null)
			{								
				// A clone, so edits after the rollback cannot change the saved snapshot.
				this.entityData = this._originalData.Clone() as DocumentNoteEntityData;
			}
			else
			{
				// With no snapshot the entity is reset to defaults, in the Added state.
				this.entityData = new DocumentNoteEntityData();
			}
			
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// <para>
		/// Additionally, this also forces the EntityState to change to Unchanged. The backup copy of the data 
		/// is discarded and can no longer be restored with a call to CancelChanges.
		/// </para>
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is taken after the base call, so it records the state set there.
			this._originalData = this.entityData.Clone() as DocumentNoteEntityData;
		}
		
		/// <summary>
		/// Determines whether the specified column value has changed.
		/// </summary>
		/// <param name="column"></param>
		/// <returns>
		///		<c>true</c> if the specified column has a changed value; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentNoteColumn column)
		{
			if (_originalData == null)
				return true;
			bool retVal = false;
			switch (column)
			{
				case DocumentNoteColumn.NoteId:
					retVal = entityData.NoteId != _originalData.NoteId;
					break;
				case DocumentNoteColumn.DocumentId:
					retVal = entityData.DocumentId != _originalData.DocumentId;
					break;
				case DocumentNoteColumn.UserId:
					retVal = entityData.UserId != _originalData.UserId;
					break;
				case DocumentNoteColumn.DateCreated:
					retVal = entityData.DateCreated != _originalData.DateCreated;
					break;
				case DocumentNoteColumn.NoteText:
					retVal = entityData.NoteText != _originalData.NoteText;
					break;
				case DocumentNoteColumn.RawText:
					retVal = entityData.RawText != _originalData.RawText;
					break;
				default:
					break;
			}
		
			return retVal;
		}
		
		/// <summary>
		/// Determines whether the specified column value has changed.
		/// </summary>
		/// <param name="columnName"></param>
		/// <remarks>The columnName parameter is not case sensitive.</remarks>
		/// <returns>
		///		<c>true</c> if the specified column has a changed value; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into a DocumentNoteColumn value first; an unknown name ends with
			// whatever GetEnumValue does, and the default branch returns false.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentNoteColumn>(columnName));
		}

		/// <summary>
		/// Determines whether this instance has data changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance has data changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool retVal = false;
			
			retVal = retVal || entityData.NoteId != _originalData.NoteId;
			retVal = retVal || entityData.DocumentId != _originalData.DocumentId;
			retVal = retVal || entityData.UserId != _originalData.UserId;
			retVal = retVal || entityData.DateCreated != _originalData.DateCreated;
			retVal = retVal || entityData.NoteText != _originalData.NoteText;
			retVal = retVal || entityData.RawText != _originalData.RawText;
			return retVal;		
		}

		/// <summary>
		/// Gets the original entity with it's original values of the changed columns
		/// <para>If this entity hasn't changed then a copy of this instance is returned</para>
		/// </summary>
		public DocumentNote GetOriginalEntity()
		{
			// Built from the snapshot without NoteId, so the returned entity has NoteId 0 and is
			// in the Added state.
			if (_originalData != null)
				return CreateDocumentNote(_originalData.DocumentId, _originalData.UserId, _originalData.DateCreated, _originalData.NoteText, _originalData.RawText);
			// With no snapshot a copy of the current values is returned.
			return (DocumentNote)this.Clone();
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// </summary>
		/// <remarks>
		/// This method performs a value equality check.
		/// </remarks>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>. </param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
				// A DBNull argument is never equal, which lets the entity be compared with
				// database nulls.
				return (Object1 != null
					&& !(Object1 == DBNull.Value)
					&& Object1 is DocumentNoteBase
					&& ValueEquals(this, (DocumentNoteBase)Object1)
					);
		}
        
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <remarks>
		/// This method performs a value equality check.
		/// </remarks>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Null text hashes like an empty string, so null and "" collide, but Equals still
			// tells them apart.
			return NoteId.GetHashCode()
				^ DocumentId.GetHashCode()
				^ UserId.GetHashCode()
				^ DateCreated.GetHashCode()
				^ ((NoteText == null)? string.Empty : NoteText.ToString()).GetHashCode()
				^ ((RawText == null)? string.Empty : RawText.ToString()).GetHashCode();
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// </summary>
		/// <remarks>
		/// This method performs a value equality check where all Columns are compared.
		/// </remarks>
		/// <param name="toObject">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>. </param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentNoteBase toObject)
		{
				return ValueEquals(this, toObject);
		}
	

		/// <summary>
		/// Performs a value equality check on the object arguments.
		/// </summary>
		/// <param name="Object1">The first DocumentNoteBase object.</param>
		/// <param name="Object2">The second DocumentNoteBase object.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentNoteBase Object1, DocumentNoteBase Object2)
		{
			// Two nulls are equal; exactly one null is not.
			if (Object1 == null && Object2 == null)
				return true;
				
			/*
				The exclusive-OR Operator
				
				XOR - Return True if either of the conditions are True but not both.
				
				(null ^ null) = false - not valid
				(null ^ object) = true
				(object ^ null) = true
				(object ^ object) = true - not valid
			*/
			
			if (Object1 == null ^ Object2 == null)
				return false;
						
			bool boolReturnValue = true;			
			
			//
			//	Check Properites
			//
			if (!(Object1.NoteId == Object2.NoteId))
				boolReturnValue = false;
			if (!(Object1.DocumentId == Object2.DocumentId))
				boolReturnValue = false;
			if (!(Object1.UserId == Object2.UserId))
				boolReturnValue = false;
			if (Object1.DateCreated != Object2.DateCreated)
				boolReturnValue = false;
			// Null and empty text are different values here.
			if (Object1.NoteText != null && Object2.NoteText != null)
			{
				if (Object1.NoteText != Object2.NoteText)
					boolReturnValue = false;
			}
			else if (Object1.NoteText == null ^ Object2.NoteText == null)
				boolReturnValue = false;
			
			if (Object1.RawText != null && Object2.RawText != null)
			{
				if (Object1.RawText != Object2.RawText)
					boolReturnValue = false;
			}
			else if (Object1.RawText == null ^ Object2.RawText == null)
				boolReturnValue = false;
			
			return boolReturnValue;
		}
				
		#endregion

		#region Public Members

		#region Parts Properties
		#endregion
		
		#region ISite Interface
		
		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore, SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site=value;
			}
		}		
		#endregion
		
		#region IDisposable

		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="M:Dispose()"></see> method.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
				
		/// <summary>
		/// Releases all resources used by this entity
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Raises the Disposed event when disposing.
		/// </summary>
		/// <param name="disposing">true when called from Dispose().</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
						handler(this, EventArgs.Empty);
			}
		}
		#endregion IDisposable
		
		#region IEntityId<DocumentNoteKey> Members
		[XmlIgnore]
		public virtual DocumentNoteKey EntityId
        {
			get 
			{
				// Created on first use, so reading EntityId is enough to bind a key to this
				// entity.
				if (_entityId == null)
				{
					_entityId = new DocumentNoteKey(this);
				}
				
				return _entityId; 
			}
			set 
			{
				if (value != null)
				{
					// Binds the new key to this entity so later changes to its NoteId write back
					// here.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
        #endregion

		#region IEntity Members
		
		/// <summary>
		/// Gets or sets the state of the current instance.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get{ return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		/// <summary>
		/// Gets the tracking key that helps identify the current entity across AppDomains.
		/// </summary>
		/// <value>The key is in the format of: DocumentNote|NoteId.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if(entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentNote").Append("|")
						.Append(this.NoteId.ToString()).ToString();

				return entityTrackingKey;
			}
			set 
			{
				// Null is ignored, so the key cannot be cleared through the setter.
				if(value != null)
					entityTrackingKey = value;
			}
		}

		#endregion
		
		/// <summary>
		/// Returns the values associated with this instance with the associated header titles.
		/// </summary>
		/// <returns>Returns the values associated with this instance with the associated header titles.</returns>  
		public override String ToString()
		{
			// Arguments 6, 7 and 8 are the new line, the type name and an error line; the error
			// line ends in a bare "\n" rather than the platform new line.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{7}{6}- NoteId: {0}{6}- DocumentId: {1}{6}- UserId: {2}{6}- DateCreated: {3}{6}- NoteText: {4}{6}- RawText: {5}{6}{8}",
				this.NoteId, this.DocumentId, this.UserId, this.DateCreated, (this.NoteText == null ? String.Empty : this.NoteText.ToString()), (this.RawText == null ? String.Empty : this.RawText.ToString()), System.Environment.NewLine, this.GetType(), (this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", this.Error))
				);
		}

		#region Properties
	
		#endregion
		
		#endregion
			
		#region Column Changing Events by type
		
		#region OnColumnChanging
		
		/// <summary>
		/// Raises the ColumnChanging event with DocumentNoteColumn to indicate that a property is about to change.
		/// <seealso cref="ColumnChanging"/>
		/// </summary>
		public virtual void OnColumnChanging(DocumentNoteColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event with DocumentNoteColumn to indicate that a property has just changed.
		/// <seealso cref="ColumnChanged"/>
		/// </summary>
		public virtual void OnColumnChanged(DocumentNoteColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event with DocumentNoteColumn to indicate that a property is about to change.
		/// <seealso cref="ColumnChanging"/>
		/// </summary>
		public virtual void OnColumnChanging(DocumentNoteColumn column, object value)
		{
			// An entity already saved is dropped from the tracker when it starts to change, unless
			// the tracker is set to keep changed entities; Added entities stay tracked.
			if (this.IsEntityTracked && this.EntityState != NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
				
			if (!SuppressEntityEvents)
			{
								
				DocumentNoteEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new DocumentNoteEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event with DocumentNoteColumn to indicate that a property has just changed.
		/// <seealso cref="ColumnChanged"/>
		/// </summary>
		public virtual void OnColumnChanged(DocumentNoteColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentNoteEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new DocumentNoteEventArgs(column, value));
				}
				
				// The parent collection is only told of the change when events are not suppressed.
				this.OnEntityChanged();
			}
		}
		#endregion
		
		#endregion
			
		#region Column Changing Event Handlers
		
		/// <summary>
		/// Occurs when a property value is changing.
		/// <seealso cref="OnColumnChanging(DocumentNoteColumn column)"/>
		/// <seealso cref="OnColumnChanging(DocumentNoteColumn column, object value)"/>
		/// </summary>
		[field:NonSerialized]
		public event DocumentNoteEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a value has changed.
		/// <seealso cref="OnColumnChanged(DocumentNoteColumn column)"/>
		/// <seealso cref="OnColumnChanged(DocumentNoteColumn column, object value)"/>
		/// </summary>
		[field:NonSerialized]
		public event DocumentNoteEventHandler ColumnChanged;
		#endregion
		
			
		#region DocumentNoteEntityData
		/// <summary>
		/// Entity data structure used by the DocumentNoteBase class during property updates.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class DocumentNoteEntityData : ICloneable, ICloneableEx
		{
			#region 	Columns

			/// <summary>
			/// Current entity's version of the NoteId property. 
			/// </summary>
			public System.Int32 NoteId;
			/// <summary>
			/// Current entity's version of the DocumentId property. 
			/// </summary>
			public System.Int32 DocumentId = 0;
			/// <summary>
			/// Current entity's version of the UserId property. 
			/// </summary>
			public System.Int16 UserId = 0;
			/// <summary>
			/// Current entity's version of the DateCreated property. 
			/// </summary>
			public System.DateTime DateCreated = DateTime.MinValue;
			/// <summary>
			/// Current entity's version of the NoteText property. 
			/// </summary>
			public System.String NoteText = null;
			/// <summary>
			/// Current entity's version of the RawText property. 
			/// </summary>
			public System.String RawText = null;
			#endregion
				
			#region Source Foreign Key Property
			

			private DocumentInfo _documentIdSource = null;
			
			/// <summary>
			/// Gets or sets the DocumentIdSource property.
			/// <remarks>See <see cref="DocumentIdSource"/> to get the related entity properties. </remarks>
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentInfo DocumentIdSource
			{
				get
				{ return _documentIdSource; }
				set
				{ _documentIdSource = value; }
			}
			
			private DocumentNote _noteIdSource = null;
			
			/// <summary>
			/// Gets or sets the NoteIdSource property.
			/// <remarks>See <see cref="NoteIdSource"/> to get the related entity properties. </remarks>
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentNote NoteIdSource
			{
				get
				{ return _noteIdSource; }
				set
				{ _noteIdSource = value; }
			}
			
			private UserInfo _userIdSource = null;
			
			/// <summary>
			/// Gets or sets the UserIdSource property.
			/// <remarks>See <see cref="UserIdSource"/> to get the related entity properties. </remarks>
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual UserInfo UserIdSource
			{
				get
				{ return _userIdSource; }
				set
				{ _userIdSource = value; }
			}
			
			

			#endregion
				
			#region Children Collections

			private DocumentNote _documentNoteNoteId;

			/// <summary>
			/// The related DocumentNote entity.
			/// </summary>
			public DocumentNote DocumentNote
			{
				get { return _documentNoteNoteId; }
				set { _documentNoteNoteId = value; }
			}

				
			#endregion Children Collections
			
			#region ITrackable members

			/// <summary>
			/// Gets or sets the Entity State.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// Every new data object starts as Added, including those built in Clone before the
			/// state is copied over.
			/// </summary>
			EntityState currentEntityState = EntityState.Added;
			#endregion
		
			#region ICloneable Members
			/// <summary>
			/// Performs a deep copy of the Entity data structure using IClonable
			/// </summary>
			/// <returns></returns>
			public object Clone()
			{
				DocumentNoteEntityData retVal = new DocumentNoteEntityData();
				retVal.NoteId = this.NoteId;
				retVal.DocumentId = this.DocumentId;
				retVal.UserId = this.UserId;
				retVal.DateCreated = this.DateCreated;
				retVal.NoteText = this.NoteText;
				retVal.RawText = this.RawText;
					// make copies of the foreign keys for currect entity's version 
				if (this.DocumentIdSource != null) retVal.DocumentIdSource = DocumentNote.MakeCopyOf(DocumentIdSource) as DocumentInfo;
				if (this.NoteIdSource != null) retVal.NoteIdSource = DocumentNote.MakeCopyOf(NoteIdSource) as DocumentNote;
				if (this.UserIdSource != null) retVal.UserIdSource = DocumentNote.MakeCopyOf(UserIdSource) as UserInfo;
				if (this._documentNoteNoteId != null)
					retVal.DocumentNote = (DocumentNote)DocumentNote.MakeCopyOf(DocumentNote);
		
				retVal.EntityState = this.EntityState;
				return retVal;
			}

			/// <summary>
			/// Performs a deep copy of the Entity data structure using IClonableEx
			/// </summary>
			/// <param name="existingCopies">A running dictionary of existing copies to preserve graph relationships</param>
			/// <returns></returns>
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
 				
				DocumentNoteEntityData retVal = new DocumentNoteEntityData();

				retVal.NoteId = this.NoteId;
				retVal.DocumentId = this.DocumentId;
				retVal.UserId = this.UserId;
				retVal.DateCreated = this.DateCreated;
				retVal.NoteText = this.NoteText;
				retVal.RawText = this.RawText;
		
		
					 // Same graph-preserving rule as Copy: already copied related entities are
					 // reused from the map.
					 if(DocumentIdSource != null && existingCopies.Contains(DocumentIdSource)) 
						retVal.DocumentIdSource = existingCopies[DocumentIdSource] as MeltaRex.NetTiers.Entities.DocumentInfo;
					else
						retVal.DocumentIdSource = DocumentNote.MakeCopyOf(DocumentIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentInfo;
	
					 if(NoteIdSource != null && existingCopies.Contains(NoteIdSource)) 
						retVal.NoteIdSource = existingCopies[NoteIdSource] as MeltaRex.NetTiers.Entities.DocumentNote;
					else
						retVal.NoteIdSource = DocumentNote.MakeCopyOf(NoteIdSource, existingCopies) as MeltaRex.NetTiers.Entities.DocumentNote;
	
					 if(UserIdSource != null && existingCopies.Contains(UserIdSource)) 
						retVal.UserIdSource = existingCopies[UserIdSource] as MeltaRex.NetTiers.Entities.UserInfo;
					else
						retVal.UserIdSource = DocumentNote.MakeCopyOf(UserIdSource, existingCopies) as MeltaRex.NetTiers.Entities.UserInfo;
				if (this._documentNoteNoteId != null)
					retVal.DocumentNote = (DocumentNote)DocumentNote.MakeCopyOf(DocumentNote, existingCopies);
		
		
				retVal.EntityState = this.EntityState;
				return retVal;
			}
			#endregion ICloneable Members
		
		}
		#endregion
		
		#region CancelAddNewEventHandler
		
		///<summary>
		/// The delegate that defines the method signatures to handle the OnCancelAddNew call.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		#endregion
		
				
	}
}
