using MeltaRex.NetTiers.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Represents a DocumentPropertyTypeRelationshipXDocumentPropertyValue object.
	///</summary>
	[Serializable]
	[System.CLSCompliant(true)]
	[DataObject]
	public abstract partial class DocumentPropertyTypeRelationshipXdocumentPropertyValueBase
		: EntityBase, IDocumentPropertyTypeRelationshipXdocumentPropertyValue, IEntityId<DocumentPropertyTypeRelationshipXdocumentPropertyValueKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// Holds the current values. backupData holds a snapshot taken during an IEditableObject
		/// edit, and _originalData holds the values kept at the last AcceptChanges.
		/// </summary>
		private DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData entityData;
		private DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData _originalData;
		private DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData backupData;

		/// <summary>
		/// Built on first read from the Id at that moment, so a later Id change does not update a
		/// key that was already built.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent list until ParentCollection is
		/// set again.
		/// </summary>
		[NonSerialized]
		private TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> parentCollection;

		private DocumentPropertyTypeRelationshipXdocumentPropertyValueKey _entityId;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while it is true, change notices are
		/// not sent to the parent collection.
		/// </summary>
		private bool inTxn = false;

		#endregion

		#region Events
			
		[NonSerialized]		
		private DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler onColumnChanging;
		
		///<summary>
		///	Occurs when a specific property value is being changed.
		///</summary>
		public event DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler ColumnChanging
		{
			add
			{
				onColumnChanging = (DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler)Delegate.Combine(onColumnChanging, value);
			}
			remove
			{
				onColumnChanging = (DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler)Delegate.Remove(onColumnChanging, value);
			}
		}
		
		[NonSerialized]		
		private DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler onColumnChanged;
		
		///<summary>
		///	Occurs when a specific property value has been changed.
		///</summary>
		public event DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler ColumnChanged
		{
			add
			{
				onColumnChanged = (DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler)Delegate.Combine(onColumnChanged, value);
			}
			remove
			{
				onColumnChanged = (DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler)Delegate.Remove(onColumnChanged, value);
			}
		}

		#endregion

		#region Constructors

		///<summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueBase"/> instance.
		///</summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueBase()
		{
			// backupData stays null until BeginEdit runs, and a new entity data object starts in
			// the Added state.
			this.entityData = new DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData();
			this.backupData = null;
		}

		///<summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueBase"/> instance.
		///</summary>
		///<param name="_propertyTypeRelationshipId"></param>
		///<param name="_groupId"></param>
		///<param name="_valueId"></param>
		///<param name="_typeId"></param>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueBase(System.Int32 _propertyTypeRelationshipId, System.Int32 _groupId, System.Int32 _valueId, System.Int32 _typeId)
		{
			this.entityData = new DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData();
			this.backupData = null;

			// These assignments go through the property setters, so they raise change events and
			// leave the state Added, because the setters only move Unchanged to Changed.
			this.PropertyTypeRelationshipId = _propertyTypeRelationshipId;
			this.GroupId = _groupId;
			this.ValueId = _valueId;
			this.TypeId = _typeId;
		}

		///<summary>
		/// A simple factory method to create a new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> instance.
		///</summary>
		///<param name="_propertyTypeRelationshipId"></param>
		///<param name="_groupId"></param>
		///<param name="_valueId"></param>
		///<param name="_typeId"></param>
		public static DocumentPropertyTypeRelationshipXdocumentPropertyValue CreateDocumentPropertyTypeRelationshipXdocumentPropertyValue(System.Int32 _propertyTypeRelationshipId, System.Int32 _groupId, System.Int32 _valueId, System.Int32 _typeId)
		{
			// Id is not set here, so the new instance keeps its default Id of 0.
			DocumentPropertyTypeRelationshipXdocumentPropertyValue newDocumentPropertyTypeRelationshipXdocumentPropertyValue = new DocumentPropertyTypeRelationshipXdocumentPropertyValue();
			newDocumentPropertyTypeRelationshipXdocumentPropertyValue.PropertyTypeRelationshipId = _propertyTypeRelationshipId;
			newDocumentPropertyTypeRelationshipXdocumentPropertyValue.GroupId = _groupId;
			newDocumentPropertyTypeRelationshipXdocumentPropertyValue.ValueId = _valueId;
			newDocumentPropertyTypeRelationshipXdocumentPropertyValue.TypeId = _typeId;
			return newDocumentPropertyTypeRelationshipXdocumentPropertyValue;
		}

		#endregion
		
		#region Data Properties

		/// <summary>
		///		Gets or sets the value for Id
		///		Primary Key.  
		/// </summary>
		/// <value>This type is int.</value>
		[Description("")]
		[ReadOnly(false)]
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[Required(ErrorMessage = "Id is required")]
		public virtual System.Int32 Id
		{
			get
			{
				return this.entityData.Id;
			}
			
			set
			{
				// Setting the same value returns early, so no events fire and the entity state
				// stays as it is.
				if (this.entityData.Id == value)
					return;
				OnPropertyChanging("Id");
				// The changing event gets the old value and the changed event gets the new one,
				// because the field is assigned between the two calls.
				OnColumnChanging(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.Id, this.entityData.Id);
				this.entityData.Id = value;
				// Reading EntityId may create the key first, and the key's Id is kept in step with
				// the entity's Id.
				EntityId.Id= value; 
				// Added and Deleted are left alone, so a new row that is edited is still inserted
				// and not updated.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.Id, this.entityData.Id);
				OnPropertyChanged("Id");
			}
		}
	
		/// <summary>
		///		Gets or sets the value for PropertyTypeRelationshipId
		///	
		/// </summary>
		/// <value>This type is int.</value>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage = "PropertyTypeRelationshipId is required")]
		public virtual System.Int32 PropertyTypeRelationshipId
		{
			get
			{
				return this.entityData.PropertyTypeRelationshipId;
			}
			
			set
			{
				if (this.entityData.PropertyTypeRelationshipId == value)
					return;
				OnPropertyChanging("PropertyTypeRelationshipId");
				OnColumnChanging(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.PropertyTypeRelationshipId, this.entityData.PropertyTypeRelationshipId);
				this.entityData.PropertyTypeRelationshipId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.PropertyTypeRelationshipId, this.entityData.PropertyTypeRelationshipId);
				OnPropertyChanged("PropertyTypeRelationshipId");
			}
		}
	
		/// <summary>
		///		Gets or sets the value for GroupId
		///	
		/// </summary>
		/// <value>This type is int.</value>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage = "GroupId is required")]
		public virtual System.Int32 GroupId
		{
			get
			{
				return this.entityData.GroupId;
			}
			
			set
			{
				if (this.entityData.GroupId == value)
					return;
				OnPropertyChanging("GroupId");
				OnColumnChanging(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.GroupId, this.entityData.GroupId);
				this.entityData.GroupId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.GroupId, this.entityData.GroupId);
				OnPropertyChanged("GroupId");
			}
		}
	
		/// <summary>
		///		Gets or sets the value for ValueId
		///	
		/// </summary>
		/// <value>This type is int.</value>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage = "ValueId is required")]
		public virtual System.Int32 ValueId
		{
			get
			{
				return this.entityData.ValueId;
			}
			
			set
			{
				if (this.entityData.ValueId == value)
					return;
				OnPropertyChanging("ValueId");
				OnColumnChanging(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId, this.entityData.ValueId);
				this.entityData.ValueId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId, this.entityData.ValueId);
				OnPropertyChanged("ValueId");
			}
		}
	
		/// <summary>
		///		Gets or sets the value for TypeId
		///	
		/// </summary>
		/// <value>This type is int.</value>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage = "TypeId is required")]
		public virtual System.Int32 TypeId
		{
			get
			{
				return this.entityData.TypeId;
			}
			
			set
			{
				if (this.entityData.TypeId == value)
					return;
				OnPropertyChanging("TypeId");
				OnColumnChanging(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.TypeId, this.entityData.TypeId);
				this.entityData.TypeId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.TypeId, this.entityData.TypeId);
				OnPropertyChanged("TypeId");
			}
		}

	#endregion

		#region Source Foreign Key Property
		
		/// <summary>
		/// 	Gets or sets the DocumentPropertyTypeRelationship object related to the current object
		///		throught the source foreign key document_propety_type_relationship_id 
		///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_64       
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual DocumentPropertyTypeRelationship PropertyTypeRelationshipIdSource
		{
			// These source objects live in entityData, so CancelEdit and CancelChanges replace
			// them together with the column values.
			get
			{
				return this.entityData.PropertyTypeRelationshipIdSource;
			}
			
			set
			{
				this.entityData.PropertyTypeRelationshipIdSource = value;
			}
		}
		
		#endregion

		#region Source Foreign Key Property
		
		/// <summary>
		/// 	Gets or sets the DocumentPropertyTypeRelationshipGroup object related to the current object
		///		throught the source foreign key document_property_type_relationship_group_id 
		///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_63       
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual DocumentPropertyTypeRelationshipGroup GroupIdSource
		{
			get
			{
				return this.entityData.GroupIdSource;
			}
			
			set
			{
				this.entityData.GroupIdSource = value;
			}
		}
		
		#endregion
		
		#region Source Foreign Key Property
		
		/// <summary>
		/// 	Gets or sets the DocumentPropertyValue object related to the current object
		///		throught the source foreign key document_property_value_id 
		///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_3c       
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual DocumentPropertyValue ValueIdSource
		{
			get
			{
				return this.entityData.ValueIdSource;
			}
			
			set
			{
				this.entityData.ValueIdSource = value;
			}
		}
		
		#endregion
		
		#region Validation

		/// <summary>
		///	Adds Validation rules to the validation rules collection for this entity which are used to validate this object's properties
		/// </summary>
		protected override void AddValidationRules()
		{
		}

		#endregion

		#region Table Meta Data

		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			// The column names below must match the names the data layer uses, including
			// "PropertyTypeRelationshipID" with its different letter case.
			get { return @"Document_Property_Type_RelationshipXDocument_Property_Value"; }
		}
		
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns{ get { return new string[] {"Id", "PropertyTypeRelationshipID", "GroupId", "ValueId", "TypeId"}; } }
		
		#endregion
		
		#region IEditableObject Members

		///<summary>
		///	Occurs when this instance has added an empty item to the list.
		///</summary>
		[field: NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;

		///<summary>
		///	Raises the <c ref="CancelAddNew">CancelAddNew</c> event.
		///</summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents)
				return;
			CancelAddNewEventHandler handler = CancelAddNew;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A nested BeginEdit does nothing, so the first snapshot is the one that a cancel
			// restores.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData;
				inTxn = true;
			}
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The snapshot itself becomes the live data, with no new copy made, and backupData
				// is cleared so that it is used only once.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// remove the entity since the AddNew transaction was cancelled
				
					if (this.bindingIsNew)
					{
						if (this.parentCollection != null)
							this.parentCollection.Remove((DocumentPropertyTypeRelationshipXdocumentPropertyValue)this);
					}
			}
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				
				// An edit that left the entity unchanged does not change its state, but
				// bindingIsNew is still cleared below.
				if (IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					// if it isn't new,  --> keep it changed.
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared on every EndEdit, so a later CancelEdit no longer removes the row from
				// the list.
				bindingIsNew = false;
		
				inTxn = false;
			}	
		}
		#endregion
		
		#region ParentCollection
		
		/// <summary>
		/// 	Gets or sets the parent collection.
		/// </summary>
		/// <value>The parent collection.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get {return parentCollection;}
			set {parentCollection = value as TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>;}
		}
		
		#endregion
		
		#region Changed Event Handler
		/// <summary>
		///	Event Handler that merely notifies the parent property that a child object has been changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// Notices are held back during an edit and while events are suppressed.
			if (!SuppressEntityEvents && !inTxn)
			{
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as DocumentPropertyTypeRelationshipXdocumentPropertyValue);
				}
			}
		}
		#endregion

		#region ICloneable Members
		
		///<summary>
		///	Creates a deep copy of the current entity.
		///</summary>
		/// <returns>
		///	A new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object with the same values.
		/// </returns>
		/// <remarks>Copy uses <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue.Copy"/> to create the new object.<br/>All child collections and external references are copied as well.</remarks>
		protected virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue Copy(System.Collections.IDictionary existingCopies)
		{
			// existingCopies maps each original to its copy, so shared or circular references are
			// copied only once during a copy.
			if (existingCopies == null)
			{
				existingCopies = new System.Collections.Hashtable();
			}
			
			DocumentPropertyTypeRelationshipXdocumentPropertyValue copy = new DocumentPropertyTypeRelationshipXdocumentPropertyValue();
			// The copy is recorded before the related objects are copied, so a reference that
			// leads back to this entity returns this copy and does not recurse forever.
			existingCopies.Add(this, copy);
			// Events are turned off while the fields are copied, and the state is copied last,
			// because the setters would otherwise change it.
			copy.SuppressEntityEvents = true;
					copy.Id = this.Id;
					copy.PropertyTypeRelationshipId = this.PropertyTypeRelationshipId;
					copy.GroupId = this.GroupId;
					copy.ValueId = this.ValueId;
					copy.TypeId = this.TypeId;
			DocumentPropertyTypeRelationship tmpPropertyTypeRelationshipIdSource;
			if (!(PropertyTypeRelationshipIdSource == null) && existingCopies.Contains(PropertyTypeRelationshipIdSource))
				tmpPropertyTypeRelationshipIdSource = existingCopies[PropertyTypeRelationshipIdSource] as DocumentPropertyTypeRelationship;
			else
				tmpPropertyTypeRelationshipIdSource = MakeCopyOf(PropertyTypeRelationshipIdSource, existingCopies) as DocumentPropertyTypeRelationship;
			copy.PropertyTypeRelationshipIdSource = tmpPropertyTypeRelationshipIdSource;
			DocumentPropertyTypeRelationshipGroup tmpGroupIdSource;
			if (!(GroupIdSource == null) && existingCopies.Contains(GroupIdSource))
				tmpGroupIdSource = existingCopies[GroupIdSource] as DocumentPropertyTypeRelationshipGroup;
			else
				tmpGroupIdSource = MakeCopyOf(GroupIdSource, existingCopies) as DocumentPropertyTypeRelationshipGroup;
			copy.GroupIdSource = tmpGroupIdSource;
			DocumentPropertyValue tmpValueIdSource;
			if (!(ValueIdSource == null) && existingCopies.Contains(ValueIdSource))
				tmpValueIdSource = existingCopies[ValueIdSource] as DocumentPropertyValue;
			else
				tmpValueIdSource = MakeCopyOf(ValueIdSource, existingCopies) as DocumentPropertyValue;
			copy.ValueIdSource = tmpValueIdSource;
			// Restores the exact state of the source; the setters above may have changed it, since
			// a new copy starts as Added.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		///<summary>
		///	Creates a shallow copy of the current entity.
		///</summary>
		///<returns>A shallow copy of the current DocumentPropertyTypeRelationshipXdocumentPropertyValue Entity.</returns> 
		///<remarks><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.Copy()"/></remarks> 		
		public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		///		Creates a copy of the current entity.
		/// </summary>
		///<remarks><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.Copy()"/></remarks> 
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		///		Creates a copy of the current entity, reusing the existing copies.
		/// </summary>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		///		A strongly-typed helper method for cloning all the properties of one object into a new instance.
		///		<remarks><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.Copy()"/></remarks> 		
		/// </summary>
		/// <param name="x">The object to clone.</param>
		/// <returns>A clone of this object to satisfy the <see cref="ICloneable"/> interface.</returns>		
		public static object MakeCopyOf(object x)
		{
			if( x == null)
				return null;
				
			// Objects that are not cloneable throw instead of being shared by reference.
			if(x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		///		A strongly-typed helper method for cloning all the properties of one object into a new instance.
		///		<param name="existingCopies">A <see cref="System.Collections.IDictionary"/> instance used to check for existing copies.</param>
		///		<remarks><see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.Copy()"/></remarks> 
		/// </summary>
		/// <param name="x">The object to clone.</param>
		/// <returns>A clone of this object to satisfy the <see cref="ICloneableEx"/> interface.</returns>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if( x == null)
				return null;
			if( existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
				
			// ICloneableEx is tried first so the copy map is passed on; a plain ICloneable copy
			// cannot reuse copies that already exist.
			if(x is ICloneableEx)
				return (x as ICloneableEx).Clone(existingCopies);
			else if (x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			
		}
		
		#endregion

		#region Get Changes / Original Values
		
		///<summary>
		///	Creates a deeper copy of the current entity.
		///</summary>
		/// <returns>
		///	A new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object with the same values.
		/// </returns>
		/// <remarks>DeepCopy uses <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue.DeepCopy"/> to create the new object.<br/>All child collections and external references are copied as well including child collections and external references of those instances.</remarks>
		public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValue DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(this as DocumentPropertyTypeRelationshipXdocumentPropertyValue);
		}
		
		public override void CancelChanges()
		{
			// Any open edit is rolled back first, so this also removes a row that the binding list
			// added.
			IEditableObject iEditable = this;
			iEditable.CancelEdit();
			
			// With no saved original, for example before the first AcceptChanges, all values reset
			// to a fresh Added instance.
			this.entityData = null;
			if (this._originalData != null)
			{
				this.entityData = _originalData.Clone() as DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData;
			}
			else
			{
				// otherwise set it to some default value, in this case a new instance
				this.entityData = new DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData();
			}
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// A copy is kept and not a reference, so later edits to entityData do not change the
			// saved original.
			this._originalData = entityData.Clone() as DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData;
		}
		
		///<summary>
		///	Returns whether a property has been changed since it was retrieved from the database.
		///	<param name="column">DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn</param>
		///</summary>
		//<remarks>This simply compares a local variable with one stored locally.<br/> To determine if a change has been made in the backend this object must be re-queried.</remarks>
		public bool IsPropertyChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column)
		{
			if (this._originalData == null)
				return true;
			switch(column)
			{
						case DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.Id:
				return (this.entityData.Id != this._originalData.Id);
				
						case DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.PropertyTypeRelationshipId:
				return (this.entityData.PropertyTypeRelationshipId != this._originalData.PropertyTypeRelationshipId);
				
						case DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.GroupId:
				return (this.entityData.GroupId != this._originalData.GroupId);
				
						case DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId:
				return (this.entityData.ValueId != this._originalData.ValueId);
				
						case DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.TypeId:
				return (this.entityData.TypeId != this._originalData.TypeId);

				default:
					// Columns not listed here always report as unchanged.
					return false;
			}
		}
		
		///+		<param name="columnName">String</param>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name must be a name in the column enum.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn>(columnName));
		}

		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool hasDataChanged = false;
							// The first change found stops the later comparisons.
							hasDataChanged = hasDataChanged || (this.entityData.Id != this._originalData.Id);
							hasDataChanged = hasDataChanged || (this.entityData.PropertyTypeRelationshipId != this._originalData.PropertyTypeRelationshipId);
							hasDataChanged = hasDataChanged || (this.entityData.GroupId != this._originalData.GroupId);
							hasDataChanged = hasDataChanged || (this.entityData.ValueId != this._originalData.ValueId);
							hasDataChanged = hasDataChanged || (this.entityData.TypeId != this._originalData.TypeId);
			return hasDataChanged;
		}
		///<summary>
		///	Returns the original version of the entity that was retrieved from the database.
		///</summary>
		/// <returns>
		///	A new <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object with the original values.
		/// </returns>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValue GetOriginalEntity()
		{
			if(this._originalData != null)
			{
				// The rebuilt entity does not take the original Id or the related source objects,
				// and it starts as Added, not Unchanged.
				return CreateDocumentPropertyTypeRelationshipXdocumentPropertyValue(this._originalData.PropertyTypeRelationshipId, this._originalData.GroupId, this._originalData.ValueId, this._originalData.TypeId);
			}
			else
				return (DocumentPropertyTypeRelationshipXdocumentPropertyValue)this.Clone();
		}		

		#endregion
		#region Equality Overides
		/// <summary>
		/// Equals override which evaluates the current values of this
		///  object to another DocumentPropertyTypeRelationshipXdocumentPropertyValue Object.
		///</summary>
		/// <returns>
		///	A Boolean indicating if the current values are equal to the supplied
		///  <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
		/// </returns>
		/// <remarks> 
		///  Equals uses <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue.ValueEquals"/> to compare entities
		/// </remarks> 		
		public override bool Equals(object Object1)
		{
			// DBNull is never equal, so entities can be compared with values read from a data row.
			if( Object1 == null || Object1 == System.DBNull.Value) 
				return false;
			else if ( Object1 is DocumentPropertyTypeRelationshipXdocumentPropertyValueBase )
				return ValueEquals( this, (DocumentPropertyTypeRelationshipXdocumentPropertyValueBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// Returns a hash code computed from the current values of this
		///  DocumentPropertyTypeRelationshipXdocumentPropertyValue Object.
		///</summary>
		/// <returns>
		///	An Int32 hash code for the current values.
		/// </returns>
		/// <remarks> 
		///  GetHashCode combines the hash codes of all column values.
		/// </remarks>
		public override int GetHashCode()
		{
			// The XOR of the columns changes when any column is edited, so an entity stored in a
			// hash set or dictionary must not be edited while it is there. Equal values in swapped
			// columns give the same hash, for example GroupId 3 and ValueId 5 against GroupId 5
			// and ValueId 3.
			return (this.Id.GetHashCode()  ^ this.PropertyTypeRelationshipId.GetHashCode()  ^ this.GroupId.GetHashCode()  ^ this.ValueId.GetHashCode()  ^ this.TypeId.GetHashCode() );
		}

		/// <summary>
		/// Equals override which evaluates the current values of this
		///  object to another DocumentPropertyTypeRelationshipXdocumentPropertyValue Object.
		///</summary>
		/// <returns>
		///	A Boolean indicating if the current values are equal to the supplied
		///  <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object.
		/// </returns>
		/// <remarks> 
		///  Equals is a type safe method processing each column and if there is a difference 
		///  in any value returns false.
		/// </remarks> 
		public virtual bool Equals(DocumentPropertyTypeRelationshipXdocumentPropertyValueBase toObject)
		{
			if( toObject == null)
				return false;
			else
				return ValueEquals(this, toObject);
		}

		/// <summary>
		///  ValueEquals is a method that compares the values of two DocumentPropertyTypeRelationshipXdocumentPropertyValue objects.
		/// </summary>
		/// <returns>
		///	A Boolean indicating if the 2 supplied
		///  <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> objects are equal.
		/// </returns>
		/// <remarks> 
		///	There is less need to access this method in client code as <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue.Equals(Object Object1)"/> provides
		///  the same functionality.
		///</remarks>
		/// <param name="Object1">A <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c> object containing the first list of values to compare.</param>
		/// <param name="Object2">A <c>DocumentPropertyTypeRelationshipXdocumentPropertyValue</c> object containing the second list of values to compare.</param>
		public static bool ValueEquals(DocumentPropertyTypeRelationshipXdocumentPropertyValueBase Object1, DocumentPropertyTypeRelationshipXdocumentPropertyValueBase Object2)
		{
			// Two nulls are equal, and exactly one null is not.
			if( Object1==null && Object2== null) return true; // both are null, they are equal
			if ( (Object1 == null) ^ (Object2 == null) ) return false; // one or the other is null, they aren't equal

			bool equal  = true;
			// Only the five column values are compared; the source objects and the state are
			// ignored.
			if (Object1.Id != Object2.Id) equal =  false;
			if (Object1.PropertyTypeRelationshipId != Object2.PropertyTypeRelationshipId) equal =  false;
			if (Object1.GroupId != Object2.GroupId) equal =  false;
			if (Object1.ValueId != Object2.ValueId) equal =  false;
			if (Object1.TypeId != Object2.TypeId) equal =  false;

			return equal;
		}
		#endregion Equality Overides

		#region IComponent Members

		[NonSerialized()]
		private System.ComponentModel.ISite _site = null;
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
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
		[field:NonSerialized]
		public event System.EventHandler Disposed;
		
		public virtual void Dispose()
		{
			// The parent link is dropped before the Disposed event is raised.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		/// <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueBase"/> is reclaimed by garbage collection.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				EventHandler handler = this.Disposed;
						
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}		
		#endregion

		#region Properties related to Entity Key

		[XmlIgnore]
		public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValueKey EntityId
		{
			get
			{
				// The key is created on first use, so it reflects the Id at that moment and the Id
				// setter keeps it in step after that.
				if (_entityId == null)
				{
					_entityId = new DocumentPropertyTypeRelationshipXdocumentPropertyValueKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{//update the foreign reference so the key will get transfered to Source
					// Makes the new key point back to this entity, so a later key change is
					// written into this entity.
					value.Entity = this;
				}
				_entityId= value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the current <see cref="MeltaRex.NetTiers.Entities.EntityState">EntityState</see> for the current class.
		/// </summary>
		/// <value>The current <see cref="MeltaRex.NetTiers.Entities.EntityState">EntityState</see> for the current class.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get
			{
				// The state is stored in entityData, so CancelEdit and CancelChanges restore it
				// along with the values.
				return this.entityData.EntityState;
			}
			set
			{
				this.entityData.EntityState = value;
			}
		}

		/// <summary>
		/// 	Gets the current entity's EntityTrackingKey value that is used for
		///		Change Management.
		/// </summary>
		/// <value>The EntityTrackingKey for the current entity.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if(null == this.entityTrackingKey)
					this.entityTrackingKey = new System.Text.StringBuilder("DocumentPropertyTypeRelationshipXdocumentPropertyValue").Append("|").Append( this.Id.ToString()).ToString();
			return this.entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the key cannot be cleared to force a rebuild.
				if(null != value)
					this.entityTrackingKey = value;
			}
		}		
		#endregion

		#region ToString Method (Object Dump)
		/// <summary>
		/// Returns the value of the DocumentPropertyTypeRelationshipXdocumentPropertyValue instance as a string.
		/// </summary>
		/// <returns>A string representation of the DocumentPropertyTypeRelationshipXdocumentPropertyValue</returns>
		public override string ToString()
		{
			// {6} is the type name, {5} is the line break and {7} is the error text, which is
			// added only when Error is not empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{6}{5}- Id: {0}{5}- PropertyTypeRelationshipId: {1}{5}- GroupId: {2}{5}- ValueId: {3}{5}- TypeId: {4}{5}{7}", this.Id, this.PropertyTypeRelationshipId, this.GroupId, this.ValueId, this.TypeId, Environment.NewLine, this.GetType(), (this.Error.Length == 0) ? String.Empty : String.Format("- Error: {0}\n", this.Error));
		}
		#endregion

		#region Events trigger
		/// <summary>
		///		Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn"/> values.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column)
		{
			OnColumnChanging( column, null );
		}

		/// <summary>
		///		Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn"/> values.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column)
		{
			OnColumnChanged( column, null );
		}

		/// <summary>
		///		Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn"/> values.</param>
		/// <param name="value">The value being set for the column.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column, object value)
		{
			// This runs before the suppression check, so tracking can stop even while events are
			// turned off. It passes the field, which may be null if EntityTrackingKey was never
			// read.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
	
		
			if (SuppressEntityEvents) 
				return;
			DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler handler = onColumnChanging;
			if(handler != null)
			{
				handler(this, new DocumentPropertyTypeRelationshipXdocumentPropertyValueEventArgs(column, value));
			}
		}
		
		/// <summary>
		///		Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn"/> values.</param>
		/// <param name="value">The value being set for the column.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column, object value)
		{
			if (SuppressEntityEvents)	
				return;
			DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler handler = onColumnChanged;
			if(handler != null)
			{
				handler(this, new DocumentPropertyTypeRelationshipXdocumentPropertyValueEventArgs( column, value));
			}
			// The parent collection is told only after the changed handlers have run.
			this.OnEntityChanged();
		}
		#endregion

		#region DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData class (inner class)
		/// <summary>
		/// Encapsulates the data for DocumentPropertyTypeRelationshipXdocumentPropertyValue object.
		/// <br/>
		/// This class holds all the underlining data values.
		/// <br/>
		/// Hierarchy:
		///			EntityData -> Inherits from ICloneable, ICloneableEx
		///				- DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData
		///	
		/// </summary>		
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]	
		protected internal class DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData : System.ICloneable, ICloneableEx
		{	
		
			///<summary>
			///	Creates a new object that is a copy of the current DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData instance.
			///</summary>
			///<returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData copy = new DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData();
				// Clone without a map copies each related object separately, so an object linked
				// from two places ends up as two separate copies.
				copy.Id = this.Id;
				copy.PropertyTypeRelationshipId = this.PropertyTypeRelationshipId;
				copy.GroupId = this.GroupId;
				copy.ValueId = this.ValueId;
				copy.TypeId = this.TypeId;
				if (this.PropertyTypeRelationshipIdSource != null)
					copy.PropertyTypeRelationshipIdSource = DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.MakeCopyOf(this.PropertyTypeRelationshipIdSource) as DocumentPropertyTypeRelationship;
				if (this.GroupIdSource != null)
					copy.GroupIdSource = DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.MakeCopyOf(this.GroupIdSource) as DocumentPropertyTypeRelationshipGroup;
				if (this.ValueIdSource != null)
					copy.ValueIdSource = DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.MakeCopyOf(this.ValueIdSource) as DocumentPropertyValue;
				copy.EntityState = this.EntityState;
				return copy;
			}
			
			/// <summary>
			///	Creates a deep copy of the current instance.
			/// <br/>
			///		All child properties are also cloned into the new copy.
			/// </summary>
			/// <returns>A deep copy of the current instance.</returns>
			public object Clone(System.Collections.IDictionary existingCopies)
			{ 
				if (existingCopies == null)
					existingCopies = new System.Collections.Hashtable();
					
				DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData copy = new DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.DocumentPropertyTypeRelationshipXdocumentPropertyValueEntityData();
				copy.Id = this.Id;
				copy.PropertyTypeRelationshipId = this.PropertyTypeRelationshipId;
				copy.GroupId = this.GroupId;
				copy.ValueId = this.ValueId;
				copy.TypeId = this.TypeId;
				DocumentPropertyTypeRelationship tmpPropertyTypeRelationshipIdSource;
				if (!(PropertyTypeRelationshipIdSource == null) && existingCopies.Contains(PropertyTypeRelationshipIdSource))
					tmpPropertyTypeRelationshipIdSource = existingCopies[PropertyTypeRelationshipIdSource] as DocumentPropertyTypeRelationship;
				else
					tmpPropertyTypeRelationshipIdSource = DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.MakeCopyOf(PropertyTypeRelationshipIdSource, existingCopies) as DocumentPropertyTypeRelationship;
				copy.PropertyTypeRelationshipIdSource = tmpPropertyTypeRelationshipIdSource;
				DocumentPropertyTypeRelationshipGroup tmpGroupIdSource;
				if (!(GroupIdSource == null) && existingCopies.Contains(GroupIdSource))
					tmpGroupIdSource = existingCopies[GroupIdSource] as DocumentPropertyTypeRelationshipGroup;
				else
					tmpGroupIdSource = DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.MakeCopyOf(GroupIdSource, existingCopies) as DocumentPropertyTypeRelationshipGroup;
				copy.GroupIdSource = tmpGroupIdSource;
				DocumentPropertyValue tmpValueIdSource;
				if (!(ValueIdSource == null) && existingCopies.Contains(ValueIdSource))
					tmpValueIdSource = existingCopies[ValueIdSource] as DocumentPropertyValue;
				else
					tmpValueIdSource = DocumentPropertyTypeRelationshipXdocumentPropertyValueBase.MakeCopyOf(ValueIdSource, existingCopies) as DocumentPropertyValue;
				copy.ValueIdSource = tmpValueIdSource;
				copy.EntityState = this.EntityState;
				return copy;
			}
		
			[Browsable(false),XmlIgnore]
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
			/// <summary>
			/// A new data object starts as Added until it is loaded or AcceptChanges runs.
			/// </summary>
			EntityState currentEntityState = EntityState.Added;
			#region Private Members
			
			/// <summary>
			/// Id has no explicit default, so it starts at 0 like the other columns.
			/// </summary>
			public System.Int32 Id;
			
			
			public System.Int32 PropertyTypeRelationshipId = 0;
			public System.Int32 GroupId = 0;
			public System.Int32 ValueId = 0;
			public System.Int32 TypeId = 0;

			#endregion
			
			#region Source Foreign Key Property

			/// <summary>
			///		Holds the DocumentPropertyTypeRelationship object through an Source Foreign Key
			///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_64       
			/// </summary>
			private DocumentPropertyTypeRelationship _propertyTypeRelationshipIdSource = null;
			
			///<summary>
			///	Gets or sets the DocumentPropertyTypeRelationship object related to the current object
			///		throught the source foreign key  document_property_type_relationship_id 
			///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_64
			///</summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentPropertyTypeRelationship PropertyTypeRelationshipIdSource
			{
				get
				{
					return this._propertyTypeRelationshipIdSource;
				}
				
				set
				{
					this._propertyTypeRelationshipIdSource = value;
				}
			}
			#endregion
			#region Source Foreign Key Property

			/// <summary>
			///		Holds the DocumentPropertyTypeRelationshipGroup object through an Source Foreign Key
			///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_63       
			/// </summary>
			private DocumentPropertyTypeRelationshipGroup _groupIdSource = null;
			
			///<summary>
			///	Gets or sets the DocumentPropertyTypeRelationshipGroup object related to the current object
			///		throught the source foreign key  document_property_type_relationship_group_id 
			///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_63
			///</summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentPropertyTypeRelationshipGroup GroupIdSource
			{
				get
				{
					return this._groupIdSource;
				}
				
				set
				{
					this._groupIdSource = value;
				}
			}
			#endregion
			#region Source Foreign Key Property

			/// <summary>
			///		Holds the DocumentPropertyValue object through an Source Foreign Key
			///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_3c       
			/// </summary>
			private DocumentPropertyValue _valueIdSource = null;
			
			///<summary>
			///	Gets or sets the DocumentPropertyValue object related to the current object
			///		throught the source foreign key  document_property_value_id 
			///		Constraint Name: Document_Property_Type_RelationshipXDocumen_docum_3c
			///</summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentPropertyValue ValueIdSource
			{
				get
				{
					return this._valueIdSource;
				}
				
				set
				{
					this._valueIdSource = value;
				}
			}
			#endregion
			
		}
		#endregion EntityData class (inner class)

		///<summary>
		///	Represents the method that handles the <see cref="CancelAddNew"/> event.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
