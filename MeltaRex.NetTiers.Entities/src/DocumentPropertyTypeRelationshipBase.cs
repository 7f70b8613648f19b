using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///	This class is the base class for any <see cref="DocumentPropertyTypeRelationship"/> implementation.
	///	It exposes properties and methods (many of those are overridden) that allows you to control
	///	most of the inner-workings of a <see cref="DocumentPropertyTypeRelationship"/>.
	/// </summary>
	/// <remarks>
	///	Typically, the methods that are inherited should be treated as Protected methods [7.2.1.2].
	///	Once you use the <see cref="DocumentPropertyTypeRelationship"/> class, you should only use the properties that exists for that class.
	/// </remarks>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentPropertyTypeRelationshipBase : EntityBase, IDocumentPropertyTypeRelationship, IEntityId<DocumentPropertyTypeRelationshipKey>, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// Holds the current column values and the entity state; every property getter and setter
		/// reads or writes through this object.
		/// </summary>
		private DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData _originalData;
		/// <summary>
		/// Copy of entityData taken by BeginEdit and restored by CancelEdit. It is non-null only
		/// while an edit is open.
		/// </summary>
		private DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData backupData;
		private string entityTrackingKey;
	
		/// <summary>
		/// Parent group tells this element what TList it belongs to.
		/// </summary>
		[NonSerialized]
		private TList<DocumentPropertyTypeRelationship> parentCollection;
		
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, OnEntityChanged does
		/// not notify the parent collection.
		/// </summary>
		private bool inTxn = false;
		#endregion Variable Declarations
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationship"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipBase()
		{
			// The new data object starts in EntityState.Added, so a freshly built entity counts as
			// new until its state is changed.
			this.entityData = new DocumentPropertyTypeRelationshipEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationship"/> class.
		/// </summary>
		/// <param name="_chainId">Initializes ChainId.</param>
		/// <param name="_typeId">Initializes TypeId.</param>
		public DocumentPropertyTypeRelationshipBase(Int32 _chainId,Int16 _typeId)
		{
			this.entityData = new DocumentPropertyTypeRelationshipEntityData();
			backupData = null;
			// These assignments go through the property setters, so they raise change events. A
			// value equal to the default 0 raises none, because each setter returns early when the
			// value is unchanged.
			this.ChainId = _chainId;
			this.TypeId = _typeId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationship"/> class.
		/// </summary>
		/// <param name="_chainId">Initializes ChainId.</param>
		/// <param name="_typeId">Initializes TypeId.</param>
		public static DocumentPropertyTypeRelationship CreateDocumentPropertyTypeRelationship(Int32 _chainId,Int16 _typeId)
		{
			// The parameterless constructor leaves Id at 0. Only ChainId and TypeId are set here.
			DocumentPropertyTypeRelationship newInstance = new DocumentPropertyTypeRelationship();
			newInstance.ChainId = _chainId;
			newInstance.TypeId = _typeId;
			
			return newInstance;
		}
		
		#endregion Constructors
		
		#region Properties
	
		/// <summary>
		/// 	Gets or sets the Id property. 
		///		
		/// </summary>
		/// <value>This type is int</value>
		[Required(ErrorMessage="Id is required")]
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]	
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(true,true,false)]		
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id;
			}
			set
			{
				// Assigning the current value returns here, so no events fire and the entity state
				// stays as it is.
				if(entityData.Id == value) return;
				
				// Order matters: changing events fire first, then the store, then the state
				// change, then the changed events. Handlers of ColumnChanging still see the old
				// value in entityData.
				OnPropertyChanging("Id");
				// The value passed to the changing event is the old Id, not the new one.
				OnColumnChanging(DocumentPropertyTypeRelationshipColumn.Id, entityData.Id);
				entityData.Id = value;
				// Keeps the key object in step with Id. Reading EntityId here creates the key if
				// it does not exist yet.
				EntityId.Id = value;
				// Only Unchanged moves to Changed. Added or any other state stays as it is, so a
				// new entity still inserts rather than updates.
				if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the ChainId property. 
		///		
		/// </summary>
		/// <value>This type is int</value>
		[Required(ErrorMessage="ChainId is required")]
		[DescriptionAttribute("")]	
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false,false,false)]		
		public virtual System.Int32 ChainId
		{
			get
			{
				return entityData.ChainId;
			}
			set
			{
				// Same early return as Id: setting an equal value raises no events and leaves the
				// state alone.
				if(entityData.ChainId == value) return;
				
				OnPropertyChanging("ChainId");
				// The old ChainId is passed to the changing event.
				OnColumnChanging(DocumentPropertyTypeRelationshipColumn.ChainId, entityData.ChainId);
				entityData.ChainId = value;
				if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipColumn.ChainId, entityData.ChainId);
				OnPropertyChanged("ChainId");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the TypeId property. 
		///		
		/// </summary>
		/// <value>This type is smallint</value>
		[Required(ErrorMessage="TypeId is required")]
		[DescriptionAttribute("")]	
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false,false,false)]		
		public virtual System.Int16 TypeId
		{
			get
			{
				return entityData.TypeId;
			}
			set
			{
				// Same early return for an unchanged TypeId.
				if(entityData.TypeId == value) return;
				
				OnPropertyChanging("TypeId");
				// The old TypeId is passed to the changing event.
				OnColumnChanging(DocumentPropertyTypeRelationshipColumn.TypeId, entityData.TypeId);
				entityData.TypeId = value;
				if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipColumn.TypeId, entityData.TypeId);
				OnPropertyChanged("TypeId");
			}
		}
	
		/// <summary>
		/// 	Gets or sets the TypeIdSource property.
		///		Represents the parent <see cref="DocumentPropertyType"/> object for the <c>TypeId</c> property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[Browsable(false)]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		public virtual DocumentPropertyType TypeIdSource
		{
			get
			{
				return entityData.TypeIdSource;
			}
			set
			{
				// Setting the navigation object does not touch TypeId, raise events or change the
				// entity state.
				entityData.TypeIdSource = value;
			}
		}

		/// <summary>
		/// 	Represents the collection of <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> objects for the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue.PropertyTypeRelationshipId"/> foreign key property.
		/// </summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
		{
			get
			{
				return entityData.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection;
			}
			set
			{
				// Replacing the child list raises no events and does not mark the entity dirty.
				entityData.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = value;
			}
		}
	
		#endregion Properties
		
		#region Source Foreign Key Property
		
		#endregion
		#region Validation
		
		#region Add Validation Rules
		
		/// <summary>
		/// Validates the <see cref="DocumentPropertyTypeRelationship"/> object.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion Add Validation Rules
		#endregion Validation
		#region TableName
		
		/// <summary>
		/// Gets the name of the table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Type_Relationship"; }
		}
		/// <summary>
		/// Gets the column names.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// These are database column names. "TypeID" is spelled differently from the TypeId
				// property and the enum member, so string lookups by column name depend on which
				// spelling the caller uses.
				return new string[]{"Id", "ChainId", "TypeID"};
			}
		}
		#endregion TableName

		#region CancelChanges
		#region CancelAddNew Event
		/// <summary>
		/// Raised by the OnCancelAddNew method.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
				
		/// <summary>
		/// The CancelAddNewEventHandler Delegate
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Used to throw the CancelAddNew event manually.
		/// </summary>
		public void OnCancelAddNew()
		{
			// When entity events are suppressed, this raises nothing.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion		
		
		#region IEditableObject
		/// <summary>
		/// A second BeginEdit during an open edit is ignored, so the first snapshot is the one
		/// CancelEdit restores.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// The backup is a clone, so later edits to entityData do not reach it.
				backupData = entityData.Clone() as DocumentPropertyTypeRelationshipEntityData;
				inTxn = true;
			}
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// Restores the values from before BeginEdit, including the entity state held in
				// the data object. No change events are raised for the restored values.
				entityData = backupData ;
				
				// clear the backup
				backupData = null;
				inTxn = false;
				
				// A row that was added through binding and then cancelled is taken out of its
				// list, which undoes the add-new.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
					{
						// The cast to DocumentPropertyTypeRelationship fails at run time if this
						// base class is subclassed by any other type.
						parentCollection.Remove((DocumentPropertyTypeRelationship)this);
					}
				}
			}
		}
		
		/// <summary>
		/// Does nothing unless an edit is open.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				// clear the backup
				backupData = null;
				
				if (this.IsDirty)
				{
					// A row added through binding becomes Added only if something was edited; an
					// unedited new row keeps whatever state it already had.
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				// Cleared on both paths, so a later CancelEdit will no longer remove the row from
				// its list.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}		
		#endregion
		#endregion
		
		#region Parent
		/// <summary>
		/// Gets a back reference to the collection this entity belongs to, if any.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any object that is not a TList of this entity type is stored as null, which silently
			// detaches the entity.
			set { parentCollection = value as TList<DocumentPropertyTypeRelationship>; }
		}
		
		private void OnEntityChanged()
		{
			// Change notices to the list are held back during an edit and while events are
			// suppressed.
			if (!this.SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentPropertyTypeRelationship);
			}
		}
		#endregion Parent
				
		#region DeepCopy Methods
		/// <summary>
		/// Creates a new object that is a copy of the current instance using the supplied
		/// dictionary of objects that have already been copied (to prevent circular references).
		/// </summary>
		/// <param name="existingCopies">Dictionary of entities that have already been copied.</param>
		/// <returns>A new <see cref="DocumentPropertyTypeRelationship"/> that is a copy of this instance.</returns>
		protected virtual DocumentPropertyTypeRelationship Copy(System.Collections.IDictionary existingCopies)
		{
			// A null dictionary starts a fresh copy graph.
			if (existingCopies == null)
			{
				existingCopies = new System.Collections.Hashtable();
			}
			DocumentPropertyTypeRelationship copy = new DocumentPropertyTypeRelationship();
			// Registered before the related objects are copied, so a cycle that leads back to this
			// entity reuses this copy instead of recursing. IDictionary.Add throws if this entity
			// is already in the dictionary.
			existingCopies.Add(this, copy);
			// The setters below would otherwise raise events and change the copy's state; the
			// state is set directly afterwards.
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.ChainId = this.ChainId;
			copy.TypeId = this.TypeId;
			if (this.TypeIdSource != null && existingCopies.Contains(this.TypeIdSource))
			{
				copy.TypeIdSource = existingCopies[this.TypeIdSource] as DocumentPropertyType;
			}
			else
			{
				// If TypeIdSource is null, MakeCopyOf returns null and the copy has no parent.
				copy.TypeIdSource = MakeCopyOf(this.TypeIdSource, existingCopies) as DocumentPropertyType;
			}
			// The getter never returns null, so the copy always receives a list, empty if the
			// source list was empty.
			copy.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>)MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, existingCopies);
			// The state is copied last because the setters above may have changed it.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyTypeRelationship"/> that is a copy of this instance.</returns>
		public virtual DocumentPropertyTypeRelationship Copy() 
		{
			// Shallow in name only: this follows navigation and child objects through MakeCopyOf,
			// just as Copy(IDictionary) does.
			return this.Copy(null);
		}
		/// <summary>
		///  Clone provides a copy of the DocumentPropertyTypeRelationship Entity.
		/// </summary>
		/// <returns>DocumentPropertyTypeRelationship Entity object.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		///  Clone provides a copy of the DocumentPropertyTypeRelationship Entity using the supplied collection of
		///  existing copied objects to handle any circular reference issues that might arise from
		///  a deep copy.
		/// </summary>
		/// <param name="existingCopies">Dictionary of entities that have already been copied.</param>
		/// <returns>DocumentPropertyTypeRelationship entity.</returns>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Returns a copy of the passed object made through ICloneable or throws an exception. ICloneable is used
		/// because it is the only way to genericically invoke the Clone method on an object.
		/// </summary>
		/// <param name="x">Object to be copied.</param>
		/// <returns>The copy of the object, or null if <c>x</c> is null.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;

			// Objects that are not ICloneable throw instead of being shared by reference.
			if ( x is ICloneable )
			{
				return ((ICloneable)x).Clone();
			}
			
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		/// <summary>
		/// Returns a copy of the passed object made through the ICloneableEx or ICloneable interface and throws an exception
		/// if the object does not support the Clonable methodologies.
		/// </summary>
		/// <param name="x">Object to be copied.</param>
		/// <param name="existingCopies">Dictionary of entities that have already been copied.</param>
		/// <returns>The copy of the object, or null if <c>x</c> is null.</returns>
		/// <exception cref="System.NotSupportedException">
		/// Thrown if <c>x</c> does not implement the ICloneable interface.
		/// </exception>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
				
			// ICloneableEx is tried first so that the cycle-tracking dictionary is passed on.
			// Plain ICloneable loses that tracking.
			if ( x is ICloneableEx )
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}

			if ( x is ICloneable )
			{
				return ((ICloneable)x).Clone();
			}
			
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Creates a deep copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyTypeRelationship"/> that is a deep copy of this instance.</returns>
		public virtual DocumentPropertyTypeRelationship DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyTypeRelationship>(this as DocumentPropertyTypeRelationship);
		}
		
		#endregion DeepCopy Methods
		
		#region Cancel Changes methods
			/// <summary>
		/// Cancels any changes made to the current instance, by re-populating
		/// the instances fields with the original data.
		/// </summary>
		public override void CancelChanges()
		{
			// Closes any open edit first, so CancelEdit's restore is then overwritten by the
			// original snapshot below.
			System.ComponentModel.IEditableObject obj = this as System.ComponentModel.IEditableObject;
			obj.CancelEdit();
			this.entityData = null;
			// With no AcceptChanges snapshot, cancelling resets every field to its default (0, 0,
			// state Added), not to the values the entity was loaded with.
			if (_originalData != null)
			{
				// A clone is used so that later edits do not alter the stored original.
				this.entityData = _originalData.Clone() as DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData;
			}
			else
			{
				this.entityData = new DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData();
			}
		} 
		#endregion CancelChanges
		
		#region AcceptChanges methods
		///<summary>
		/// AcceptChanges is used to commit the current values to the original data version.
		/// This is useful if a User Interface would load a users data, and then pass the Original
		/// data copy of the entity to the façade to do updates, while the current instance 
		/// is returned for further editing.
		///</summary>
		public override void AcceptChanges()
		{
			// The base call runs first; the snapshot is then taken of the values as they stand
			// after it.
			base.AcceptChanges();
		
			// blow old original data away
			this._originalData = null;
			// Cloned, so later edits to entityData leave the original untouched.
			this._originalData = this.entityData.Clone() as DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData;
		}
		#endregion

		#region IsPropertyChanged methods
		/// <summary>
		/// Supports an Entity Property Changed operation.		
		/// <param name="column">Indicates the column of the entity to test.</param>
		/// </summary>		
		/// <returns>A boolean indicating if the original value has changed.</returns>		
		public bool IsPropertyChanged(DocumentPropertyTypeRelationshipColumn column)
		{
			if (this._originalData == null)
				return true;
			switch(column)
			{
				case DocumentPropertyTypeRelationshipColumn.Id:
					return (this.entityData.Id != this._originalData.Id);
				case DocumentPropertyTypeRelationshipColumn.ChainId:
					return (this.entityData.ChainId != this._originalData.ChainId);
				case DocumentPropertyTypeRelationshipColumn.TypeId:
					return (this.entityData.TypeId != this._originalData.TypeId);
				// Columns not listed here are reported as unchanged.
				default:
					return false;
			}
		} 
		
		/// <summary>
		/// Supports an Entity Property Changed operation.		
		/// </summary>
		/// <param name="columnName">
		/// Indicates the name of the column of the entity to test. 
		/// 
		/// See <see cref="TableColumns">TableColumns</see> for a list
		///  of the columns for the current entity.
		/// </param>		
		/// <returns>A boolean indicating if the original value has changed.</returns>		
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must parse to a member of the enum; the database spelling "TypeID" from
			// TableColumns may not match the enum member TypeId.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeRelationshipColumn>(columnName));
		} 		
		/// <summary>
		/// Determines whether this instance has data changed.
		/// <remarks>
		/// Compares the column values and determines if any of them have been modified from their original value.
		/// </remarks>
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if has data changed; otherwise, <c>false</c>.
		/// </returns>		
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool boolretValue = false;
			boolretValue = boolretValue || !(this.entityData.Id == _originalData.Id);
			boolretValue = boolretValue || !(this.entityData.ChainId == _originalData.ChainId);
			boolretValue = boolretValue || !(this.entityData.TypeId == _originalData.TypeId);
			return boolretValue;
		} 
		#endregion
		
		#region GetOriginalEntity methods

		/// <summary>
		/// Gets the original entity.
		/// <remarks>
		/// The default Find method loads a new instance of the entity that is then cached and tracked by the library.
		/// Entity data returned from the database is copied into the Original entity. Updates are then sent to the 
		/// database using the Update method using the this version of the entity.  This method will return the original
		/// copy of the entity.  This is useful in situations where the User Interface developer needs to know what values 
		/// are different from those in the data source.
		/// </remarks>
		/// </summary>
		/// <returns>Returns a copy of the original entity data.</returns>
		public DocumentPropertyTypeRelationship GetOriginalEntity()
		{
			if (_originalData != null)
				return DocumentPropertyTypeRelationshipBase.CreateDocumentPropertyTypeRelationship(_originalData.ChainId, _originalData.TypeId);
			// With no snapshot, this returns a copy of the current values instead.
			return (DocumentPropertyTypeRelationship)this.Clone();
		}

		#endregion


		#region Equals methods
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="Object1">Object to compare.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object is equal; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// Any subclass of the base type compares by value, so two different derived types with
			// the same three values count as equal.
			if(Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentPropertyTypeRelationshipBase)
				return DocumentPropertyTypeRelationshipBase.ValueEquals(this, (DocumentPropertyTypeRelationshipBase)Object1);
			else
				return false;
		}
		
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>A unique identifying code for this instance.</returns>
		public override int GetHashCode()
		{
			// XOR of the three values. Swapping values between fields gives the same hash; for
			// example, Id 5, ChainId 3, TypeId 0 hashes to 5 ^ 3 = 6, and Id 3, ChainId 5 gives
			// the same 6. The hash also changes when a property changes, so the entity should not
			// be mutated while it sits in a hash table.
			return this.Id.GetHashCode() ^
				this.ChainId.GetHashCode() ^
				this.TypeId.GetHashCode();
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="DocumentPropertyTypeRelationshipBase"/> instances are considered equal.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="DocumentPropertyTypeRelationship"/> is equal to; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentPropertyTypeRelationshipBase toObject)
		{
			if (toObject == null) return false;
			return DocumentPropertyTypeRelationshipBase.ValueEquals(this, toObject);
		} 
		
		/// <summary>
		/// Determines whether the specified <see cref="DocumentPropertyTypeRelationshipBase"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentPropertyTypeRelationship"/> to compare.</param>
		/// <param name="Object2">The second <see cref="DocumentPropertyTypeRelationship"/> to compare.</param>
		/// <returns>
		/// 	<c>true</c> if both instances are considered equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentPropertyTypeRelationshipBase Object1, DocumentPropertyTypeRelationshipBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				return false;
			bool equal = true; 
			// Only the three column values are compared. Navigation objects, child lists and the
			// entity state are ignored.
			if ((Object1.Id != Object2.Id)) equal = false;
			if ((Object1.ChainId != Object2.ChainId)) equal = false;
			if ((Object1.TypeId != Object2.TypeId)) equal = false;
			return equal;
		}
		#endregion
		
		#region Component Members
		private System.ComponentModel.ISite _site = null;
		
		/// <summary>
		/// Gets or sets the <see cref="System.ComponentModel.ISite"/> of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		
		/// <summary>
		/// 	Occurs when the component is disposed by a call to the 
		/// 	<see cref="IDisposable.Dispose">Dispose</see> method.
		/// </summary>
		/// <value></value>
		/// <remarks>
		///	<para>
		/// The Disposed event is used by implementers of the <see cref="IDisposable" />
		/// interface to make known to other parts of the application that the
		/// current instance has been disposed.
		/// </para>
		/// <para>
		/// This event is normally only used in components that need to manage
		/// the lifetime of other components. For example a Windows Form might
		/// dispose of other components it was responsible for creating.
		/// </para></remarks>
		/// <seealso cref="IDisposable"/>
		
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// 	Releases all resources used by the current instance of the
		/// 	<see cref="DocumentPropertyTypeRelationshipBase">DocumentPropertyTypeRelationship</see> class.
		/// </summary>
		/// <seealso cref="IDisposable"/>
		public virtual void Dispose()
		{
			// Set the parent to null, so this entity can ultimately be removed.
			this.parentCollection = null;
				
			// Dispose(true) raises Disposed. It can run more than once, raising the event each
			// time.
			Dispose(true);
			
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// 	Releases resources used by the <see cref="DocumentPropertyTypeRelationshipBase">DocumentPropertyTypeRelationship</see> class.
		/// </summary>
		/// <param name="disposing">
		/// 	If <see langword="true" />, 
		/// 	this method raises the <see cref="Disposed"/> event.
		/// </param>
		/// <remarks>
		/// 	<para>This method can be overriden by derived classes to perform their own resource management. 
		/// 	Be sure to call the base class if you do overwrite this method to allow
		/// 	for proper resource cleanup.
		/// 	</para>
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(Disposed != null)
					Disposed(this, EventArgs.Empty);
			}
		}
		#endregion Component Members
		
		#region IEntityId<DocumentPropertyTypeRelationshipKey> Members
		/// <summary>
		/// Gets the EntityId.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentPropertyTypeRelationshipKey EntityId
		{
			get
			{
				// Created on first read and tied to this entity.
				if (this._entityId == null)
				{
					this._entityId = new DocumentPropertyTypeRelationshipKey(this);
				}
				return this._entityId;	
			}
			set
			{
				if (value != null)
				{
					// Rebinds the given key to this entity, so the same key object should not be
					// shared between entities.
					value.Entity = this;
				}
				
				this._entityId = value;
			}
		}
	
		//This variable should only be accessed from the EntityId property
		private DocumentPropertyTypeRelationshipKey _entityId;
		#endregion
		#region EntityState
		/// <summary>
		/// Gets or Sets the <see cref="DocumentPropertyTypeRelationshipEntityData.EntityState">EntityState</see>.
		/// </summary>
		/// <value>The EntityState.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get
			{
					return entityData.EntityState;
			}
			set
			{
				entityData.EntityState = value;
			}
		}
		#endregion
		#region EntityTrackingKey
		/// <summary>
		/// Gets or sets the EntityTrackingKey.
		/// </summary>
		/// <value>The EntityTrackingKey.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the Id at that moment, for example
				// "DocumentPropertyTypeRelationship|42". Changing Id later does not refresh it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DocumentPropertyTypeRelationship")
					.Append("|").Append(this.Id.ToString())
					.ToString();
					
				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so once the key has been built it cannot be cleared.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
		#region ToString Method

		/// <summary>
		/// See <see cref="object.ToString">Object.ToString</see>.
		/// ToString Method that uses the StringBuilder class and returns
		/// a string identifying the type along with the properties and values assigned.  This currently results on
		/// only properties directly assigned to this entity.  It does not include navigable children properties.
		/// </summary>
        /// <returns>Returns a <see cref="T:System.String" /> that identifies the type and the properties and values assigned to this entity.</returns>
		public override string ToString()
		{			
			// A non-empty Error adds a line ending in "\n", not Environment.NewLine as the other
			// lines use.
			return string.Format(CultureInfo.InvariantCulture, "{4}{3}- Id: {0}{3}- ChainId: {1}{3}- TypeId: {2}{3}{5}",this.Id,this.ChainId,this.TypeId,System.Environment.NewLine,this.GetType(),this.Error.Length == 0 ? string.Empty: string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		
		#region OnColumnChanging/OnColumnChanged Events
		/// <summary>
		/// Raises the OnColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration values.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipColumn column)
		{
			OnColumnChanging(column, null);
		}
		/// <summary>
		/// Raises the OnColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration values.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipColumn column)
		{
			OnColumnChanged(column, null);
		}		
	
		/// <summary>
		/// Raises the OnColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration values.</param>
		/// <param name="value">New value.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipColumn column, object value)
		{
							
			// If the entity is tracked and not new, and the manager does not track changed
			// entities, the first change removes it from tracking. This runs even when events are
			// suppressed.
			if(this.IsEntityTracked
				&& this.EntityState != EntityState.Added 
				&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
				
			if(!SuppressEntityEvents)
			{
				DocumentPropertyTypeRelationshipEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new DocumentPropertyTypeRelationshipEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the OnColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyTypeRelationshipColumn"/> enumeration values.</param>
		/// <param name="value">New value.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipColumn column, object value)
		{
					
			if(!SuppressEntityEvents)
			{
				DocumentPropertyTypeRelationshipEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new DocumentPropertyTypeRelationshipEventArgs(column, value));
				}
				// The parent list is notified only after the ColumnChanged handlers have run, and
				// not at all when events are suppressed.
				OnEntityChanged();
			}
		}	
		
		/// <summary>
		/// Occurs when a column value is changing
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyTypeRelationshipEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a column value is changed
		/// </summary>
		[field: NonSerialized]		
		public event DocumentPropertyTypeRelationshipEventHandler ColumnChanged;
		
		#endregion
		#region EntityDataInternal
		/// <summary>
		/// <b>EntityData Class (private class).</b>
		/// Instances of this class are being held by instances of <see cref="DocumentPropertyTypeRelationshipBase"/> 
		/// class as variable <c>entityData</c> which is used as a container
		/// to store instance values of that class.
		/// Each instance of <see cref="DocumentPropertyTypeRelationshipBase"/> contains one instance of EntityData
		/// and exposes its properties as own ones forwarding them directly to the underlying <c>entityData</c> object.
		/// Thus implemented data holding is aimed to simplify a future switch 
		/// between entity instances with EntityState flag and distinct EntityInfo and EntityData objects,
		/// which simplifies implementation of business logic for entities in stateless scenarios.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyTypeRelationshipEntityData : System.ICloneable, ICloneableEx
		{
			#region Variable Declarations
			/// <summary>
			/// 	Specifies the current <see cref="MeltaRex.NetTiers.Entities.EntityState"></see> of the current object model.
			/// </summary>
			private MeltaRex.NetTiers.Entities.EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
			
			/// <summary>
			/// Id has no initializer, so it defaults to 0 like the other fields.
			/// </summary>
			public System.Int32 Id;
			public System.Int32 ChainId = (int)0;
			public System.Int16 TypeId = (short)0;
			#endregion Variable Declarations
			
			#region Parent Navigational members
			DocumentPropertyType _typeIdSource = null;
			
			/// <summary>
			///		Navigation property that maps back to the <see cref="DocumentPropertyTypeRelationship"/> property
			///		that represents the Parent <see cref="DocumentPropertyType"/> object for the <c>TypeId</c> property.
			/// </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual DocumentPropertyType TypeIdSource
			{
				get
				{
					return this._typeIdSource;
				}
				set
				{
					this._typeIdSource = value;
				}
			}
			#endregion Parent Navigational members

			#region Child Navigational members
		
			TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> _documentPropertyTypeRelationshipXdocumentPropertyValuePropertyTypeRelationshipId;
		
			/// <summary>
			///		Navigation property that maps back to the <see cref="DocumentPropertyTypeRelationship"/> property
			///		that represents the Child <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> object for the <c>PropertyTypeRelationshipId</c> property.
			/// </summary>
			public TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
			{
				get
				{
					// Created on first read, so the collection property never returns null. As a
					// side effect, reading it allocates the list.
					if( _documentPropertyTypeRelationshipXdocumentPropertyValuePropertyTypeRelationshipId == null)
					{
						_documentPropertyTypeRelationshipXdocumentPropertyValuePropertyTypeRelationshipId = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>();
					}
					return _documentPropertyTypeRelationshipXdocumentPropertyValuePropertyTypeRelationshipId;
				}
				set
				{
					this._documentPropertyTypeRelationshipXdocumentPropertyValuePropertyTypeRelationshipId = value;
				}
			}
			#endregion Child Navigational members

			#region ICloneable Members

			/// <summary>
			///  ICloneable.Clone provides a copy of the DocumentPropertyTypeRelationship Entity.
			/// </summary>
			/// <returns>DocumentPropertyTypeRelationship Entity object.</returns>
			public object Clone()
			{
		
				DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData _tmp = new DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData();
				_tmp.Id = this.Id;
				_tmp.ChainId = this.ChainId;
				_tmp.TypeId = this.TypeId;
				
				// navigation property
				if (this.TypeIdSource != null)
				{
					// This overload has no cycle tracking. A cycle through TypeIdSource can
					// therefore recurse without end, depending on how the parent clones itself.
					_tmp.TypeIdSource = DocumentPropertyTypeRelationshipBase.MakeCopyOf(this.TypeIdSource) as DocumentPropertyType;
				}
				
				// deep loaded property
				if (_documentPropertyTypeRelationshipXdocumentPropertyValuePropertyTypeRelationshipId != null)
				{
					_tmp.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>)DocumentPropertyTypeRelationshipBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection);
				}
				
				
				// The state is copied as is, so a clone of an Added entity is also Added.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			///  ICloneable.Clone provides a copy of the DocumentPropertyTypeRelationship Entity 
			///  while supplied dictionary of existing copied objects prevents circular reference issues.
			/// </summary>
			/// <param name="existingCopies">Dictionary of entities that have already been copied.</param>
			/// <returns>DocumentPropertyTypeRelationship entity object.</returns>
			public object Clone(IDictionary existingCopies)
			{
				// Callers may pass null; a fresh dictionary is made so that cycle tracking still
				// works.
				if (existingCopies == null)
					existingCopies = new Hashtable();
		
				DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData _tmp = new DocumentPropertyTypeRelationshipBase.DocumentPropertyTypeRelationshipEntityData();
				_tmp.Id = this.Id;
				_tmp.ChainId = this.ChainId;
				_tmp.TypeId = this.TypeId;
				
				
				// navigation property
				if (this.TypeIdSource != null)
				{
					
					// Reuses a copy of the parent that has already been made, so both sides point
					// to the same copied object.
					if (existingCopies.Contains(this.TypeIdSource))
					{
						_tmp.TypeIdSource = existingCopies[this.TypeIdSource] as DocumentPropertyType;
					}
					else
					{
						_tmp.TypeIdSource = DocumentPropertyTypeRelationshipBase.MakeCopyOf(this.TypeIdSource, existingCopies) as DocumentPropertyType;
					}
				}
				
				// deep loaded property
				_tmp.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>)DocumentPropertyTypeRelationshipBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, existingCopies);
				
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Gets or sets the EntityState (stored in private member data).
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public MeltaRex.NetTiers.Entities.EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			#endregion
		}
		#endregion EntityDataInternal
	}
}
