#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.Text;
using Entities = MeltaRex.NetTiers.Entities;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using KeyNotFoundException = System.Collections.Generic.KeyNotFoundException;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		Encapsulates the 'Document_Version_Relationship' table
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentVersionRelationshipBase
		: EntityBase, IDocumentVersionRelationship, IEntityId<DocumentVersionRelationshipKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Change Event Handler
		/// <summary>
		/// Occurs when a change is made to the entity.
		/// </summary>
		[field: NonSerialized]
		public event DocumentVersionRelationshipEventHandler ColumnChanging;
		
		
		/// <summary>
		/// Occurs after a change is made to the entity.
		/// </summary>
		[field: NonSerialized]
		public event DocumentVersionRelationshipEventHandler ColumnChanged;
		#endregion
		
		#region Variable Declarations
		private DocumentVersionRelationshipEntityData entityData;
		private DocumentVersionRelationshipEntityData _originalData;
		private DocumentVersionRelationshipEntityData backupData;

		private string entityTrackingKey;

		[NonSerialized] 
		private TList<DocumentVersionRelationship> parentCollection;
		private DocumentVersionRelationshipKey _entityId;
		
		private bool inTxn = false;
		#endregion

		#region Constructors

		///<summary>
		/// Creates a new <see cref="DocumentVersionRelationshipBase"/> instance.
		///</summary>
		public DocumentVersionRelationshipBase()
		{
			this.entityData = new DocumentVersionRelationshipEntityData();
			this.backupData = null;
		}

		///<summary>
		/// Creates a new <see cref="DocumentVersionRelationshipBase"/> instance.
		///</summary>
		///<param name="_documentId"></param>
		///<param name="_documentVersion"></param>
		///<param name="_parentDocumentId"></param>
		///<param name="_initialDocumentId"></param>
		///<param name="_documentType"></param>
		public DocumentVersionRelationshipBase(int _documentId, short _documentVersion, int _parentDocumentId, int _initialDocumentId, string _documentType)
		{
			this.entityData = new DocumentVersionRelationshipEntityData();
			this.backupData = null;

			this.DocumentId = _documentId;
			this.DocumentVersion = _documentVersion;
			this.ParentDocumentId = _parentDocumentId;
			this.InitialDocumentId = _initialDocumentId;
			this.DocumentType = _documentType;
		}

		///<summary>
		/// A simple factory method to create a new <see cref="DocumentVersionRelationship"/> instance.
		///</summary>
		///<param name="_documentId"></param>
		///<param name="_documentVersion"></param>
		///<param name="_parentDocumentId"></param>
		///<param name="_initialDocumentId"></param>
		///<param name="_documentType"></param>
		public static DocumentVersionRelationship CreateDocumentVersionRelationship(int _documentId, short _documentVersion, int _parentDocumentId, int _initialDocumentId, string _documentType)
		{
			DocumentVersionRelationship newDocumentVersionRelationship = new DocumentVersionRelationship();
			newDocumentVersionRelationship.DocumentId = _documentId;
			newDocumentVersionRelationship.DocumentVersion = _documentVersion;
			newDocumentVersionRelationship.ParentDocumentId = _parentDocumentId;
			newDocumentVersionRelationship.InitialDocumentId = _initialDocumentId;
			newDocumentVersionRelationship.DocumentType = _documentType;
			return newDocumentVersionRelationship;
		}

		#endregion

		#region Public Properties
		
		/// <summary>
		///		Encapsulates the data for the 'Document Id' field
		/// </summary>
		/// <value>This property references the <see cref="int"/> Type.</value>
		[Required(ErrorMessage="DocumentId is required")]
        [Description("")]
        [Bindable(true)]
		[DataObjectFieldAttribute(true, false, false)]
		public virtual int DocumentId
		{
			get { return entityData.DocumentId; }
			set
			{				
				// Setting the same value raises no events and leaves the state untouched, so
				// reassigning a loaded value does not mark the record dirty.
				if( entityData.DocumentId == value )
					return;
				
				OnPropertyChanging("DocumentId");
				OnColumnChanging(DocumentVersionRelationshipColumn.DocumentId, entityData.DocumentId);
				entityData.DocumentId = value;
				// The key object is kept in step with the property so EntityId reflects the
				// current DocumentId; the key's own setter writes back here, and the equality
				// check above stops that write-back from recursing.
				EntityId.DocumentId = value; 
				// Only Unchanged moves to Changed; Added and Deleted are left alone so a new
				// record is still inserted and a deleted one stays deleted.
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				OnColumnChanged(DocumentVersionRelationshipColumn.DocumentId, entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}
		
		/// <summary>
		///		Encapsulates the data for the 'Document Version' field
		/// </summary>
		/// <value>This property references the <see cref="short"/> Type.</value>
		[Required(ErrorMessage="DocumentVersion is required")]
        [Description("")]
        [Bindable(true)]
		[DataObjectFieldAttribute(true, false, false)]
		public virtual short DocumentVersion
		{
			get { return entityData.DocumentVersion; }
			set
			{				
				if( entityData.DocumentVersion == value )
					return;
				
				OnPropertyChanging("DocumentVersion");
				OnColumnChanging(DocumentVersionRelationshipColumn.DocumentVersion, entityData.DocumentVersion);
				entityData.DocumentVersion = value;
				// Kept in step with the key object the same way as DocumentId; the early return on
				// an equal value is what ends the round trip from the key setter.
				EntityId.DocumentVersion = value; 
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				OnColumnChanged(DocumentVersionRelationshipColumn.DocumentVersion, entityData.DocumentVersion);
				OnPropertyChanged("DocumentVersion");
			}
		}
		
		/// <summary>
		///		Encapsulates the data for the 'Parent Document Id' field
		/// </summary>
        [Required(ErrorMessage="ParentDocumentId is required")]
        [Description("")]
        [Bindable(true)]
		[DataObjectFieldAttribute(false, false, false)]
		public virtual int ParentDocumentId
		{
			get { return entityData.ParentDocumentId; }
			set
			{ 
				if( entityData.ParentDocumentId == value )
					return;
				
				OnPropertyChanging("ParentDocumentId");
				OnColumnChanging(DocumentVersionRelationshipColumn.ParentDocumentId, entityData.ParentDocumentId);
				entityData.ParentDocumentId = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				OnColumnChanged(DocumentVersionRelationshipColumn.ParentDocumentId, entityData.ParentDocumentId);
				OnPropertyChanged("ParentDocumentId");
			}
		}
	
		/// <summary>
		///		Encapsulates the data for the 'Initial Document Id' field
		/// </summary>
        [Required(ErrorMessage="InitialDocumentId is required")]
        [Description("")]
        [Bindable(true)]
		[DataObjectFieldAttribute(false, false, false)]
		public virtual int InitialDocumentId
		{
			get { return entityData.InitialDocumentId; }
			set
			{ 
				if( entityData.InitialDocumentId == value )
					return;
				
				OnPropertyChanging("InitialDocumentId");
				OnColumnChanging(DocumentVersionRelationshipColumn.InitialDocumentId, entityData.InitialDocumentId);
				entityData.InitialDocumentId = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				OnColumnChanged(DocumentVersionRelationshipColumn.InitialDocumentId, entityData.InitialDocumentId);
				OnPropertyChanged("InitialDocumentId");
			}
		}
	
		/// <summary>
		///		Encapsulates the data for the 'Document Type' field
		/// </summary>
        [Required(ErrorMessage="DocumentType is required")]
        [Description("")]
        [Bindable(true)]
		[DataObjectFieldAttribute(false, false, false, 50)]
		public virtual string DocumentType
		{
			get { return entityData.DocumentType; }
			set
			{ 
				// Uses string equality, so assigning an equal string held in a different instance
				// is also a no-op.
				if( entityData.DocumentType == value )
					return;
				
				OnPropertyChanging("DocumentType");
				OnColumnChanging(DocumentVersionRelationshipColumn.DocumentType, entityData.DocumentType);
				entityData.DocumentType = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				OnColumnChanged(DocumentVersionRelationshipColumn.DocumentType, entityData.DocumentType);
				OnPropertyChanged("DocumentType");
			}
		}
		#endregion
		
		#region Source Properties
		/// <summary>
		/// 	Gets or sets the <see cref="DocumentInfo"/> referenced by the 'Document Id' field.
		/// </summary>
		[XmlIgnore, Browsable(false), Bindable(true)]
		public virtual Entities.DocumentInfo DocumentIdSource
		{
			get { return entityData.DocumentIdSource; }
			set
			{
				entityData.DocumentIdSource = value;
			}
		}
		
		#endregion

		#region Validation methods
		/// <summary>
		/// 	Setup validation rules for this object.
		/// 	You must set the validation rules for all primitive /non-navigation properties in this object.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Only DocumentType gets explicit rules here; the numeric fields are value types and
			// cannot be null.
			base.ValidationRules.AddRule(Validation.CommonRules.NotNull, new Validation.ValidationRuleArgs("DocumentType", "Document Type"));
			// Matches the 50-character column size declared on DocumentType.
			base.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("DocumentType", "Document Type", 50));
		}

		#endregion

		#region Public Table Properties
		/// <summary>
		///		Returns the name of the table in the database.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Document_Version_Relationship"; }
		}

		/// <summary>
		///		Returns a list of all the table columns in the table in the database. 
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Database column names, in the same order as the properties and the constructor
				// arguments.
				return new string[] {"Document_ID", "Document_Version", "Parent_Document_ID", "Initial_Document_ID", "Document_Type"};
			}
		}
		#endregion

		#region Events Code

		/// <summary>
		/// The Event delegate for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when adding a new entity is cancelled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Called when [cancel add new].
		/// </summary>
		public void OnCancelAddNew()
		{
			if ( !SuppressEntityEvents )
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if ( handler != null )
				{
					handler( this, EventArgs.Empty );
				}
			}
		}
		#endregion

		#region IEditableObject interface
		// The EntityState field enables tracking of property changes
		// and is used to determine which data members to serialize.

		/// <summary>
		/// Begins an edit of the underlying entity object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// After a BeginEdit call, changes are tracked in
			// a copy of the DataItem data member.                  
			if (!inTxn)
			{
				backupData = entityData.Clone() as DocumentVersionRelationshipEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since last BeginEdit() call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			// After a CancelEdit call, the copy made
			// by BeginEdit is copied back.
			if (inTxn)
			{
				// Restores the snapshot taken by BeginEdit; the reference is swapped in, not
				// copied, so any edits made during the edit session are dropped along with the
				// working data.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row added through data binding and then cancelled is taken back out of its
				// owning list, so a grid's "new row" does not linger after the user backs out.
				if (bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove((DocumentVersionRelationship)this);
				}
			}
		}

		/// <summary>
		///  Pushes changes since last BeginEdit() call.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			// After an EndEdit call, changes are pushed 
			// back to the data object.
			if (inTxn)
            {
                // The snapshot is released before the state checks, so a later CancelEdit without
                // a new BeginEdit finds inTxn false and does nothing.
                backupData = null;
                if (IsDirty)
                {
                    // A row first committed through binding becomes Added rather than Changed, so
                    // it is inserted rather than updated when saved.
                    if (bindingIsNew)
                    {
                        EntityState = EntityState.Added;
                        bindingIsNew = false;
                    }
                    else if (EntityState == EntityState.Unchanged)
                        EntityState = EntityState.Changed;
                }
                
                // Cleared on every commit, dirty or not, so a bound row that was committed without
                // edits is no longer treated as pending on a later cancel.
                bindingIsNew = false;
                inTxn = false;               
            }
		}
		/// <summary>
		/// 	This is used internally to give the class a way to get handles to it's parent collection
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection 
		{
			get { return parentCollection; }
			set 
			{ 
				parentCollection = value as TList<DocumentVersionRelationship>;
			}
		}
		
		void OnEntityChanged()
		{
			// Nothing is pushed to the owning list while an edit session is open, or while events
			// are suppressed during Copy; the list only hears of changes outside
			// BeginEdit/EndEdit.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				
				parentCollection.EntityChanged(this as DocumentVersionRelationship);
			}
		}
		
		#endregion
		
		#region ICloneable Members

		/// <summary>
		/// For internal use only.  Creates a copy of the entity based on a set of existing copies.
		/// </summary>
		/// <param name="existingCopies">A hash table of existing copied objects.</param>
		/// <returns>A copy of the current object.</returns>
		protected virtual DocumentVersionRelationship Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			// create a copy of entity
			DocumentVersionRelationship copy = new DocumentVersionRelationship();
			// add current entity into the copy.
			existingCopies.Add(this, copy);
			// Events are off while the copy is filled, so the copy's setters neither notify
			// listeners nor report to a parent list; they are turned back on before returning.
			copy.SuppressEntityEvents = true;
													
			copy.DocumentId = this.DocumentId;
			copy.OriginalDocumentId = this.OriginalDocumentId;
			copy.DocumentVersion = this.DocumentVersion;
			copy.OriginalDocumentVersion = this.OriginalDocumentVersion;
			copy.ParentDocumentId = this.ParentDocumentId;
			copy.InitialDocumentId = this.InitialDocumentId;
			copy.DocumentType = this.DocumentType;
			// A related entity already copied in this operation is shared, so the copy graph keeps
			// the same shape as the source graph.
			if (this.DocumentIdSource != null && existingCopies.Contains(this.DocumentIdSource))
				copy.DocumentIdSource = existingCopies[this.DocumentIdSource] as Entities.DocumentInfo;
			else
				copy.DocumentIdSource = MakeCopyOf(this.DocumentIdSource, existingCopies) as Entities.DocumentInfo;
			// Set last, because the property setters above would have moved an Unchanged copy to
			// Changed; this restores the source's exact state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a copy of the current entity object.
		/// </summary>
		/// <returns>A copy of the current entity object.</returns>
		public virtual DocumentVersionRelationship Copy()
		{
			return Copy(null);
		}

		/// <summary>
		///     Implementation of <see cref="ICloneableEx.Clone()" />
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public object Clone()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// 	For internal use only.  
		/// 	Creates a copy of the current instance using supplied dictionary of existing copies of children.
		/// </summary>
		/// <param name="existingCopies">A hash table of existing copied objects.</param>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
	
		/// <summary>
		/// 	Creates a copy of an object.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		/// <remarks>If x is an <see cref="ICloneable" /> then it returns x.Clone(), otherwise it returns x.</remarks>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// 	Creates a copy of an object passing in a hash table of existing copied objects.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">A hash table of existing copied objects.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		///  <remarks>If x is an <see cref="ICloneableEx" /> then it returns x.Clone(existingCopies), 
		/// otherwise it returns x.Copy().</remarks>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			else if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");			
		}
		
		/// <summary>
		/// 	Creates a deep copy of the current entity object.
		/// </summary>
		/// <returns>A copy of the current entity object.</returns>
		/// <remarks>The returned object will be a deep copy of its children, not only the current 
		/// DocumentVersionRelationship level.</remarks>
		public virtual DocumentVersionRelationship DeepCopy()
		{
			return EntityHelper.Clone<DocumentVersionRelationship>(this as DocumentVersionRelationship);
		}//end DeepCopy.
		#endregion

		#region Changed Columns Code
		/// <summary>
		/// 	Cancel any changes made to the current object including new additions.
		/// </summary>
		public override void CancelChanges()
		{
			// cancel an uncommitted changes.
			((IEditableObject)this).CancelEdit();			
			
			
			// reset it's original values.			
			
			entityData = null;
			
			if (_originalData != null)
			{
				// A clone is taken so later edits to the working data cannot alter the saved
				// original values.
				entityData = _originalData.Clone() as DocumentVersionRelationshipEntityData;
			}
			else
			{
				// With no accepted snapshot the record falls back to fresh defaults: zero ids, an
				// empty DocumentType and the Added state.
				entityData = new MeltaRex.NetTiers.Entities.DocumentVersionRelationshipBase.DocumentVersionRelationshipEntityData();
			}

		}


		/// <summary>
        /// 	Sets the object's properties to original values and its <see cref="EntityBase.IsDirty">IsDirty</see> property is set back to false.
		/// </summary>
		/// <remarks>This method does not reset an object's primary key values.</remarks>
		public override void AcceptChanges()
		{
			// The base class runs first; the snapshot is then taken from the data as it stands
			// afterward, so later change checks compare against the accepted values.
			base.AcceptChanges();

			_originalData = null;
			_originalData = entityData.Clone() as DocumentVersionRelationshipEntityData;
		}

		#region Property Changed Methods
		/// <summary>
		/// 	Determines whether the specific property on the current object has been changed.
		/// </summary>
		/// <param name="column">The enumerated value that tells us which column to verify.</param>
		/// <returns>
		/// 	<c>true</c> if the specific property on the current object has been changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentVersionRelationshipColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentVersionRelationshipColumn.DocumentId:
					return (entityData.DocumentId != _originalData.DocumentId);
				case DocumentVersionRelationshipColumn.DocumentVersion:
					return (entityData.DocumentVersion != _originalData.DocumentVersion);
				case DocumentVersionRelationshipColumn.ParentDocumentId:
					return (entityData.ParentDocumentId != _originalData.ParentDocumentId);
				case DocumentVersionRelationshipColumn.InitialDocumentId:
					return (entityData.InitialDocumentId != _originalData.InitialDocumentId);
				case DocumentVersionRelationshipColumn.DocumentType:
					return (entityData.DocumentType != _originalData.DocumentType);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// 	Determines whether the specific property on the current object has been changed.
		/// </summary>
		/// <param name="columnName">A string property name of the object that contains the value we want to check against.</param>
		/// <returns>
		/// 	<c>true</c> if a property value has changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			DocumentVersionRelationshipColumn column = EntityHelper.GetEnumValue<DocumentVersionRelationshipColumn>(columnName);
			return IsPropertyChanged(column);
		}

		/// <summary>
		/// 	Determines whether the current object has been changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the this instance has been changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			// Every field is checked, with no early exit.
			bool hasChanged = false;
			hasChanged |= (entityData.DocumentId != _originalData.DocumentId);
			hasChanged |= (entityData.DocumentVersion != _originalData.DocumentVersion);
			hasChanged |= (entityData.ParentDocumentId != _originalData.ParentDocumentId);
			hasChanged |= (entityData.InitialDocumentId != _originalData.InitialDocumentId);
			hasChanged |= (entityData.DocumentType != _originalData.DocumentType);
			return hasChanged;
		}
		#endregion

		/// <summary>
        /// Gets the original <see cref="T:DocumentVersionRelationship"/> entity.
		/// </summary>
        /// <returns>The original <see cref="T:DocumentVersionRelationship"/> entity.</returns>
		public DocumentVersionRelationship GetOriginalEntity()
		{
			// Without an accepted snapshot the current values are returned as a clone, so the
			// "original" then equals the current record.
			if (_originalData != null)
				return DocumentVersionRelationshipBase.CreateDocumentVersionRelationship(_originalData.DocumentId ,
					_originalData.DocumentVersion ,
					_originalData.ParentDocumentId ,
					_originalData.InitialDocumentId ,
					_originalData.DocumentType);
			else
				return (DocumentVersionRelationship) this.Clone();
		}
		#endregion

		/// <summary>
		/// See <see cref="System.Object.GetHashCode"/> for more information.
		/// </summary>
		public override int GetHashCode()
		{
			// XOR of all five fields. It throws if DocumentType is null. Two records whose fields
			// differ only by values that cancel under XOR hash the same, for example ids 1 and 2
			// swapped between DocumentId and ParentDocumentId.
			return this.DocumentId.GetHashCode()^this.DocumentVersion.GetHashCode()^this.ParentDocumentId.GetHashCode()^this.InitialDocumentId.GetHashCode()^this.DocumentType.GetHashCode();
		}

		/// <summary>
		/// Converts the entity data to a string representation.
		/// </summary>
		/// <returns>A string that represents the entity data.</returns>
		public override string ToString()
		{
			// Placeholder {5} is the newline and {6} the type name; the error line is added only
			// when Error is not empty, and it ends in "\n" rather than the platform newline.
			return string.Format(CultureInfo.InvariantCulture, "{6}{5}- DocumentId: {0}{5}- DocumentVersion: {1}{5}- ParentDocumentId: {2}{5}- InitialDocumentId: {3}{5}- DocumentType: {4}{5}{7}", DocumentId, DocumentVersion, ParentDocumentId, InitialDocumentId, DocumentType, Environment.NewLine, GetType(), (Error.Length == 0) ? string.Empty : string.Format("- Error: {0}\n",Error));
		}

		#region Equals overloads.
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
		/// <remarks>Note that only primitive properties are used for value equality, entity 
		/// properties are not being used to determine equality.</remarks>
		public override bool Equals(object Object1)
		{
			// DBNull is ruled out here, so a database null never equals a record.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentVersionRelationshipBase)
				return ValueEquals(this, (MeltaRex.NetTiers.Entities.DocumentVersionRelationshipBase) Object1);
			else
				return false;
		}

		/// <summary>
		/// Determines whether the specified <see cref="DocumentVersionRelationship"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject">The <see cref="DocumentVersionRelationship"/> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="DocumentVersionRelationship"/> is equal to this instance; otherwise, <c>false</c>.</returns>
		/// <remarks>Note that only primitive properties are used for value equality, entity 
		/// properties are not being used to determine equality.</remarks>
		public virtual bool Equals(DocumentVersionRelationshipBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
        /// Determines whether two entity objects hold equal primitive property values.
		/// </summary>
		/// <param name="Object1">An entity object to compare with this instance.</param>
		/// <param name="Object2">An entity object to compare with this instance.</param>
		/// <returns>true if Object1 and Object2 are equal, false if otherwise.</returns>
		public static bool ValueEquals(DocumentVersionRelationshipBase Object1, DocumentVersionRelationshipBase Object2)
		{
			// both are nulls
			if (Object1 == null && Object2 == null) return true;
			
			// one is null but not both
			else if (Object1 == null ^ Object2 == null) return false;
			
			bool equal = true;
			if (Object1.DocumentId != Object2.DocumentId)
				equal = false;
				
			if (Object1.DocumentVersion != Object2.DocumentVersion)
				equal = false;
				
			if (Object1.ParentDocumentId != Object2.ParentDocumentId)
				equal = false;
				
			if (Object1.InitialDocumentId != Object2.InitialDocumentId)
				equal = false;
				
			// Plain string equality, which is ordinal and case-sensitive; two null DocumentType
			// values count as equal.
			if (Object1.DocumentType != Object2.DocumentType)
				equal = false;
				
			
			return equal;
		}
		#endregion

		#region CompareTo
		/// <summary>
        /// <para>Compares this instance to a specified object and returns an indication of their relative values.</para>
		/// </summary>
        /// <param name="obj">An object to compare to this instance, or null.</param>
        /// <returns>
		/// A signed number indicating the relative values of this instance and <i>value</i>.
		/// </returns>
		/// <exception cref="T:System.NotImplementedException"><c>DocumentVersionRelationship</c> does not implement the <see cref="System.IComparable"/> interface.</exception>
		public virtual int CompareTo(object obj)
		{
			// Always throws; sort with DocumentVersionRelationshipComparer instead.
			throw new NotImplementedException();
		}
		#endregion
		
		#region IComponent Members
		private ISite _site = null;

		/// <summary>
        /// <para>Gets or sets the site associated with the entity.</para>
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		#endregion

		#region IDisposable Members
		/// <summary>
		/// Occurs when the component is disposed by a call to the System.ComponentModel.IComponent.Dispose method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// A method to dispose.
		/// </summary>
		/// <remarks>Inheriting classes should call base.Dispose() in the inheriting method.</remarks>
		public virtual void Dispose()
		{
			// The link to the owning list is cut before Disposed is raised, so handlers cannot
			// reach the list through this entity.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
        /// Releases the unmanaged resources used by an System.ComponentModel.MarshalByValueComponent and optionally
		/// releases the managed resources.
		/// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to releases only unmanaged resources.</param>
		/// <remarks>Inheriting classes should call base.Dispose(disposing) in the inheriting method.</remarks>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				//Free other state (managed objects).			
				EventHandler handler = Disposed;
				if ( handler != null ) handler(this, EventArgs.Empty);
			}
		}//end dispose method

		#endregion
		
		#region IBase Members
		
		/// <summary>
		///		Gets or sets the entity Key with the appropriate values for this instance.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentVersionRelationshipKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// Created lazily from the current field values; the key's constructor binds it
					// to this entity, so later key edits write back into it.
					_entityId = new DocumentVersionRelationshipKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// The key is bound to this entity before it is stored, so setting a key's
					// fields afterward changes this record.
					value.Entity = this;
				}
				_entityId = value;
			}
		}//end: Key
		#endregion

		#region NetTiers Extended Entity Properties
		#region EntityState
		/// <summary>
		/// 	Returns the current <see cref="EntityState"/> value.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		/// <summary>
		/// Gets the entity tracking key.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once, from DocumentId and DocumentVersion at that time, and then cached.
				// For example, 12 and 3 give "DocumentVersionRelationship|12|3". Later key changes
				// do not rebuild it.
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentVersionRelationship").Append("|").Append( DocumentId.ToString()).Append("|").Append( DocumentVersion.ToString()).ToString();
				return entityTrackingKey;
			}
			set 
			{
				// A null assignment is ignored, so the key can only be replaced by another value,
				// never cleared.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		#endregion		
		
		#region IColumn Members
		/// <summary>
		/// 	Occurs before a change is made to an entity's property.
		/// </summary>
		/// <param name="column">The enumerated value that specifies the column that's about to be updated.</param> 
		public virtual void OnColumnChanging(DocumentVersionRelationshipColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// 	Occurs after a change is made to an entity's property.
		/// </summary>
		/// <param name="column">The enumerated value that specifies the column that just been updated.</param> 
		public virtual void OnColumnChanged(DocumentVersionRelationshipColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// 	Occurs before a change is made to an entity's property.
		/// </summary>
		/// <param name="column">The enumerated value that specifies the column that's about to be updated.</param> 
		/// <param name="value">The new value. <seealso cref="OnColumnChanging(DocumentVersionRelationshipColumn, object)"/></param>
		public virtual void OnColumnChanging(DocumentVersionRelationshipColumn column, object value)
		{
			// Once an entity that is not newly added starts changing, and the manager is not set
			// to track changed entities, it is dropped from tracking. The cached tracking key is
			// used as is, so it may be null if it was never read.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			if (!SuppressEntityEvents)
			{
			DocumentVersionRelationshipEventHandler handler = ColumnChanging;
				if ( handler != null )
				{
					handler( this, new DocumentVersionRelationshipEventArgs(column, value) );
				}
			}
		}

		/// <summary>
		/// 	Occurs after a change is made to an entity's property.
		/// </summary>
		/// <param name="column">The enumerated value that specifies the column that just been updated.</param> 
		/// <param name="value">The new value. <seealso cref="OnColumnChanged(DocumentVersionRelationshipColumn, object)"/></param>		
		public virtual void OnColumnChanged(DocumentVersionRelationshipColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentVersionRelationshipEventHandler handler = ColumnChanged;
				if ( handler != null )
				{
					handler( this, new DocumentVersionRelationshipEventArgs(column, value) );
				}
				// Only fires when events are not suppressed, so list updates follow the same rule
				// as the ColumnChanged event.
				OnEntityChanged();
			}
		}
		#endregion

		#region IDocumentVersionRelationship Members
		/// <summary>
		///   Holds original values for the 'Document Id' field.
		/// </summary>
		/// <value>This type is int.</value>
		[Browsable(false)]
		public virtual int OriginalDocumentId
		{
			get { return entityData.OriginalDocumentId; }
			set { entityData.OriginalDocumentId = value; }
		}
	
		/// <summary>
		///   Holds original values for the 'Document Version' field.
		/// </summary>
		/// <value>This type is short.</value>
		[Browsable(false)]
		public virtual short OriginalDocumentVersion
		{
			get { return entityData.OriginalDocumentVersion; }
			set { entityData.OriginalDocumentVersion = value; }
		}
	
		#endregion

		#region Entity Data Class
		/// <summary>
		/// Class to hold Entity Data
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentVersionRelationshipEntityData : ICloneable, ICloneableEx
		{
			public int DocumentId = 0;
			public int OriginalDocumentId = 0;
			public short DocumentVersion = 0;
			public short OriginalDocumentVersion = 0;
			public int ParentDocumentId = 0;
			public int InitialDocumentId = 0;
			public string DocumentType = string.Empty;
			private MeltaRex.NetTiers.Entities.DocumentInfo _documentIdSource = null;
			
			[XmlIgnore, Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.DocumentInfo DocumentIdSource
			{
				get	{ return _documentIdSource; }
				set	{ _documentIdSource = value;}
			}
			
			public object Clone()
			{
				DocumentVersionRelationshipEntityData _tmp = new DocumentVersionRelationshipEntityData();
				_tmp.DocumentId = this.DocumentId;
				_tmp.OriginalDocumentId = this.OriginalDocumentId;
				_tmp.DocumentVersion = this.DocumentVersion;
				_tmp.OriginalDocumentVersion = this.OriginalDocumentVersion;
				_tmp.ParentDocumentId = this.ParentDocumentId;
				_tmp.InitialDocumentId = this.InitialDocumentId;
				_tmp.DocumentType = this.DocumentType;
				// Unlike Clone(IDictionary), this copies the related document without a map of
				// existing copies, so shared or cyclic references are copied again.
				if (this.DocumentIdSource != null)
					_tmp.DocumentIdSource = MeltaRex.NetTiers.Entities.DocumentVersionRelationshipBase.MakeCopyOf(this.DocumentIdSource)as MeltaRex.NetTiers.Entities.DocumentInfo;
				// The state is copied as well, so a BeginEdit snapshot and its restore keep the
				// Added, Changed or Unchanged state.
				_tmp.EntityState = this.EntityState;				
				return _tmp;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
					
				DocumentVersionRelationshipEntityData _tmp = new DocumentVersionRelationshipEntityData();
				_tmp.DocumentId = this.DocumentId;
				_tmp.OriginalDocumentId = this.OriginalDocumentId;
				_tmp.DocumentVersion = this.DocumentVersion;
				_tmp.OriginalDocumentVersion = this.OriginalDocumentVersion;
				_tmp.ParentDocumentId = this.ParentDocumentId;
				_tmp.InitialDocumentId = this.InitialDocumentId;
				_tmp.DocumentType = this.DocumentType;
				if (this.DocumentIdSource != null && existingCopies.Contains(this.DocumentIdSource))
					_tmp.DocumentIdSource = existingCopies[this.DocumentIdSource] as MeltaRex.NetTiers.Entities.DocumentInfo;
				else
					_tmp.DocumentIdSource = MeltaRex.NetTiers.Entities.DocumentVersionRelationshipBase.MakeCopyOf(this.DocumentIdSource, existingCopies)as MeltaRex.NetTiers.Entities.DocumentInfo;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// New data starts as Added; this is why a newly constructed entity counts as a new row
			/// until its state is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
		}
		#endregion
	}
	
	#region DocumentVersionRelationshipEventArgs class
	/// <summary>
	/// Provides data for the column changed and column changing events.
	/// </summary>
	public class DocumentVersionRelationshipEventArgs : EventArgs
	{
		#region Private instance members

		private DocumentVersionRelationshipColumn column;
		private object value;
		#endregion // End of Private instance members

		#region DocumentVersionRelationshipEventArgs Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentVersionRelationshipEventArgs"/> class.
		/// </summary>
		/// <param name="column">The enumerated value that specifies the column that was updated.</param>
		public DocumentVersionRelationshipEventArgs(DocumentVersionRelationshipColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentVersionRelationshipEventArgs"/> class.
		/// </summary>
		/// <param name="column">The enumerated value that specifies the column that was updated.</param>
		/// <param name="value">The value of the updated column.</param>
		public DocumentVersionRelationshipEventArgs(DocumentVersionRelationshipColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion // DocumentVersionRelationshipEventArgs Constructors

		#region Public Instance Properties
		/// <summary>
		/// Gets the enumerated value that specifies the column that was updated.
		/// </summary>
		/// <value>The updated column.</value>
		public DocumentVersionRelationshipColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// Gets the value of the updated column.
		/// </summary>
		/// <value>The value of the updated column.</value>
		public object Value
		{
			get { return this.value; }
		}
		#endregion // End of Public Instance Propeties
	}
	#endregion

	#region DocumentVersionRelationshipComparer
	/// <summary>
	///		Used by the DocumentVersionRelationship Class to compare it's entities.
	/// </summary>
	public class DocumentVersionRelationshipComparer : System.Collections.Generic.IComparer<DocumentVersionRelationship>
	{
		#region Private Members
		DocumentVersionRelationshipColumn whichComparison;
		#endregion
		
		#region Constuctors
		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentVersionRelationshipComparer"/> class.
		/// </summary>
		public DocumentVersionRelationshipComparer() { whichComparison = DocumentVersionRelationshipColumn.DocumentId; }//end constructor
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentVersionRelationshipComparer"/> class.
		/// </summary>
		/// <param name="column">The column to base the comparisons on.</param>
		public DocumentVersionRelationshipComparer(DocumentVersionRelationshipColumn column)
		{
			whichComparison = column;
		}//end constructor
		
		#endregion
		
		#region Compare
		/// <summary>
		/// 	Compares the two supplied objects and returns a value indicating whether they are equal.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns><c>true</c> if a equals b; otherwise, <c>false</c>.</returns>
		public bool Equals(DocumentVersionRelationship a, DocumentVersionRelationship b)
		{
			return (this.Compare(a, b) == 0);
		}//end: Equals

		/// <summary>
		/// 	Gets a hash code for an entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>A hash code.</returns>
		public int GetHashCode(DocumentVersionRelationship entity)
		{
			// Uses the entity's hash, which covers all fields, while Equals here compares only the
			// selected column; records equal by column can hash differently.
			return entity.GetHashCode();
		}//end: GetHashCode
		
		/// <summary>
		/// 	Compares the two supplied objects by the selected column.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>The result of comparing the selected column of a and b.</returns>
		public int Compare(DocumentVersionRelationship a, DocumentVersionRelationship b)
		{
			// A comparer is built per call from the column's name, so the enum names must match
			// the entity's property names. The default column is the first one, DocumentId.
			EntityPropertyComparer ec = new EntityPropertyComparer(whichComparison.ToString());
			return ec.Compare(a, b);
		}//end: Compare
		
		/// <summary>
		/// 	Gets or sets which column to use for comparisons.
		/// </summary>
		/// <value>One of the propertys of the current instance of <see cref="DocumentVersionRelationship"/></value>
		public DocumentVersionRelationshipColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}//end Property: WhichComparison
		
		#endregion

	}//end class: DocumentVersionRelationshipComparer
	#endregion
	
	#region DocumentVersionRelationshipKey Class
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="DocumentVersionRelationship"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentVersionRelationshipKey : EntityKeyBase
	{
		#region Variable Declarations
		private DocumentVersionRelationshipBase _entity;
		private int _documentId;
		private short _documentVersion;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipKey class.
		/// </summary>
		public DocumentVersionRelationshipKey()
		{
		}//end constructor

		/// <summary>
		/// 	Initializes a new instance of the DocumentVersionRelationshipKey class.
		/// </summary>
		public DocumentVersionRelationshipKey(DocumentVersionRelationshipBase entity)
		{
			Entity = entity;
			
			if (entity != null)
			{
				this.DocumentId = entity.DocumentId;
				this.DocumentVersion = entity.DocumentVersion;
			}
		}//end constructor
		
		/// <summary>
		/// Initializes a new instance of the DocumentVersionRelationshipKey class.
		/// </summary>
		public DocumentVersionRelationshipKey(int _documentId, short _documentVersion)
		{
			this.DocumentId = _documentId;
			this.DocumentVersion = _documentVersion;
		}//end constructor
		#endregion

		#region Properties
		/// <summary>
		///		Gets or sets the <see cref="DocumentVersionRelationship"/> object using this instance of <see cref="DocumentVersionRelationshipKey"/>.
		/// </summary>
		/// <value>The <see cref="DocumentVersionRelationship"/> object using this key.</value>
		public DocumentVersionRelationshipBase Entity 
		{
			get
			{
				return this._entity;
			}
			set
			{
				_entity = value;
			}
		}//end Entity
		
	
		/// <summary>
		/// 	Holds the value for the DocumentId column.
		/// </summary>
		public int DocumentId
		{
			get
			{
				return _documentId;
			}
			set
			{
				// Writes through to the bound entity first; the entity's setter then writes the
				// same value back here, and the entity's equality check ends that loop.
				if (this.Entity != null) this.Entity.DocumentId = value;
				_documentId = value;
			}
		}
		
		/// <summary>
		/// 	Holds the value for the DocumentVersion column.
		/// </summary>
		public short DocumentVersion
		{
			get
			{
				return _documentVersion;
			}
			set
			{
				if (this.Entity != null) this.Entity.DocumentVersion = value;
				_documentVersion = value;
			}
		}
		#endregion

		#region Interface Implementation
		/// <summary>
		/// Constructs a <see cref="DocumentVersionRelationshipKey"/> with a specific IDictionary object.
		/// </summary>
		/// <param name="values">An IDictionary that contains the entity key values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry becomes zero rather than failing, so a partial
				// dictionary gives a key of 0 for that column.
				this.DocumentId = (values["DocumentId"] != null) ? (int) EntityUtil.ChangeType(values["DocumentId"], typeof(int)) : 0;
				this.DocumentVersion = (values["DocumentVersion"] != null) ? (short) EntityUtil.ChangeType(values["DocumentVersion"], typeof(short)) : (short)0;
			}
		}//end Load

		/// <summary>
		/// Returns the <see cref="DocumentVersionRelationshipKey"/> object as an IDictionary.
		/// </summary>
		/// <returns>The <see cref="DocumentVersionRelationshipKey"/> object as an IDictionary.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary map = new Hashtable();
			map.Add("DocumentId", DocumentId);
			map.Add("DocumentVersion", DocumentVersion);
			return map;
		}//end ToDictionary

		/// <summary>
		/// Returns the <see cref="DocumentVersionRelationshipKey"/> object as a string.
		/// </summary>
		/// <returns>The <see cref="DocumentVersionRelationshipKey"/> object as a string.</returns>
		public override string ToString()
		{
			return string.Format("DocumentId: {0}{2}DocumentVersion: {1}{2}", DocumentId, DocumentVersion, Environment.NewLine);
		}//end ToString
		
		#endregion
	}//end class DocumentVersionRelationshipKey
	#endregion
}//end namespace MeltaRex.NetTiers.Entities
