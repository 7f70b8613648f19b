#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region CacheAuditDocumentPropertyValueBase Class

	/// <summary>
	/// The base class for <see cref="CacheAuditDocumentPropertyValue"/> that
	/// represents the Cache_Audit_Document_Property_Value table.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract partial class CacheAuditDocumentPropertyValueBase : EntityBase, ICacheAuditDocumentPropertyValue, IEntityId<CacheAuditDocumentPropertyValueKey>, System.ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Holds the current entity data in an object.
		/// </summary>
		private CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData entityData;

		/// <summary>
		/// Holds a backup copy of the current entity's original values.
		/// </summary>
		private CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData _originalData;
		
		/// <summary>
		/// Holds an ordered backup copy of the current entity's values.
		/// </summary>
		private CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData backupData;

			
		/// <summary>
		/// Initialize tracking key for this entity type.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Hold a reference to the parent collection.
		/// </summary>
		[NonSerialized]
		private TList<CacheAuditDocumentPropertyValue> parentCollection;

		/// <summary>
		/// Indicates whether an edit transaction is in progress.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Holds the site of the entity.
		/// </summary>
		private ISite _site = null;

		/// <summary>
		/// Private local primary key value. Use public EntityId property for all operations that require this value.
		/// </summary>
		private CacheAuditDocumentPropertyValueKey _entityId;
		#endregion

		#region Events
		#region ColumnChanging Event

	    /// <summary>
	    /// Occurs when the value of the property is being changed.
	    /// </summary>
	    [field: NonSerialized]
		public event CacheAuditDocumentPropertyValueEventHandler ColumnChanging;
		#endregion
		#region ColumnChanged Event

	    /// <summary>
	    /// Occurs when the value of the property has been changed.
	    /// </summary>
	    [field: NonSerialized]
		public event CacheAuditDocumentPropertyValueEventHandler ColumnChanged;
		#endregion
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyValueBase"/> class.
		/// </summary>
		public CacheAuditDocumentPropertyValueBase()
		{
			// backupData stays null until BeginEdit; the data starts in state Added.
			this.entityData = new CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData();
			this.backupData = null;
		}
		
		public CacheAuditDocumentPropertyValueBase( short _propertyTypeId, int? _valueId, string _operation)
		{
			this.entityData = new CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData();
			this.backupData = null;
			
			// These go through the setters, so the usual ColumnChanging/ColumnChanged events and
			// entity-changed notifications fire during construction.
			this.PropertyTypeId = _propertyTypeId;
			this.ValueId = _valueId;
			this.Operation = _operation;
		}

		/// <summary>
		/// Id is not set here, so it keeps the default 0.
		/// </summary>
		public static CacheAuditDocumentPropertyValue CreateCacheAuditDocumentPropertyValue(short _propertyTypeId, int? _valueId, string _operation)
		{
			CacheAuditDocumentPropertyValue newCacheAuditDocumentPropertyValue = new CacheAuditDocumentPropertyValue();
			newCacheAuditDocumentPropertyValue.PropertyTypeId = _propertyTypeId;
			newCacheAuditDocumentPropertyValue.ValueId = _valueId;
			newCacheAuditDocumentPropertyValue.Operation = _operation;
			return newCacheAuditDocumentPropertyValue;
		}

		#endregion Constructors
		#region Properties	
	
		#region Id
		
		/// <summary>
		/// Gets or sets the Id property. 
		/// </summary>
		/// <value>This type is Int32.</value>
		/// <remarks>
		/// 	<para>
		/// 		
		/// 		<code>
		/// 		DataRow Value = Row["Id"];
		/// 		
		/// 		if(Value != null)
		/// 		{
		///  			this.Id = (System.Int32)(Value);
		/// 		}
		/// 		
		/// 		</code>
		/// 	</para>
		/// </remarks>
		[Required(ErrorMessage = "Id is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 Id
		{
			get
			{
				return this.entityData.Id;
			}
			
			set
			{
				// Returns early on an equal value so that no events fire and the state is left
				// alone.
				if (this.entityData.Id == value)
					return;

				OnPropertyChanging("Id");
				OnColumnChanging(CacheAuditDocumentPropertyValueColumn.Id, this.entityData.Id);
				this.entityData.Id = value;
				// update the EntityPrimaryKey property
				this.EntityId.Id = value;
                // Added and Deleted states are kept; only Unchanged moves to Changed.
                if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(CacheAuditDocumentPropertyValueColumn.Id, this.entityData.Id);
				OnPropertyChanged("Id");
			}
		}		
		#endregion
		
		#region PropertyTypeId
		
		/// <summary>
		/// Gets or sets the PropertyTypeId property. 
		/// </summary>
		/// <value>This type is Int16.</value>
		/// <remarks>
		/// 	<para>
		/// 		
		/// 		<code>
		/// 		DataRow Value = Row["PropertyTypeId"];
		/// 		
		/// 		if(Value != null)
		/// 		{
		///  			this.PropertyTypeId = (System.Int16)(Value);
		/// 		}
		/// 		
		/// 		</code>
		/// 	</para>
		/// </remarks>
		[Required(ErrorMessage = "PropertyTypeId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int16 PropertyTypeId
		{
			get
			{
				return this.entityData.PropertyTypeId;
			}
			
			set
			{
				if (this.entityData.PropertyTypeId == value)
					return;

				OnPropertyChanging("PropertyTypeId");
				OnColumnChanging(CacheAuditDocumentPropertyValueColumn.PropertyTypeId, this.entityData.PropertyTypeId);
				this.entityData.PropertyTypeId = value;
                if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(CacheAuditDocumentPropertyValueColumn.PropertyTypeId, this.entityData.PropertyTypeId);
				OnPropertyChanged("PropertyTypeId");
			}
		}		
		#endregion
		
		#region ValueId
		
		/// <summary>
		/// Gets or sets the ValueId property. 
		/// </summary>
		/// <value>This type is Int32.</value>
		/// <remarks>
		/// 	<para>
		/// 		This is a nullable property.
		/// 		That means the property can return the value of null:
		/// 
		/// 		<code>
		/// 		entity.ValueId = null;
		/// 		</code>
		/// 	</para>
		/// 	<para>
		/// 		<code>
		/// 		DataRow Value = Row["ValueId"];
		/// 		
		/// 		if(Value != null)
		/// 		{
		///  			this.ValueId = (System.Int32)(Value);
		/// 		}
		/// 		
		/// 		</code>
		/// 	</para>
		/// </remarks>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Int32? ValueId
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
				OnColumnChanging(CacheAuditDocumentPropertyValueColumn.ValueId, this.entityData.ValueId);
				this.entityData.ValueId = value;
                if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(CacheAuditDocumentPropertyValueColumn.ValueId, this.entityData.ValueId);
				OnPropertyChanged("ValueId");
			}
		}		
		#endregion
		
		#region Operation
		
		/// <summary>
		/// Gets or sets the Operation property. 
		/// </summary>
		/// <value>This type is String.</value>
		/// <remarks>
		/// 	<para>
		/// 		<code>
		/// 		DataRow Value = Row["Operation"];
		/// 		
		/// 		if(Value != null)
		/// 		{
		///  			this.Operation = (System.String)(Value);
		/// 		}
		/// 		
		/// 		</code>
		/// 	</para>
		/// </remarks>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 6)]
		public virtual System.String Operation
		{
			get
			{
				return this.entityData.Operation;
			}
			
			set
			{
				if (this.entityData.Operation == value)
					return;

				OnPropertyChanging("Operation");
				OnColumnChanging(CacheAuditDocumentPropertyValueColumn.Operation, this.entityData.Operation);
				this.entityData.Operation = value;
                if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(CacheAuditDocumentPropertyValueColumn.Operation, this.entityData.Operation);
				OnPropertyChanged("Operation");
			}
		}		
		#endregion
		
		#region PropertyTypeIdSource
		/// <summary>
		/// Provides a Strongly typed property to the related foreign key like and the 
		/// generated Select proc. Note the use of the XmlIgnore attribute.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyType PropertyTypeIdSource
		{
			get
			{
				return this.entityData.PropertyTypeIdSource;
			}

			set
			{
				// Setting the related entity changes no state and raises no events, and it does
				// not touch PropertyTypeId.
				this.entityData.PropertyTypeIdSource = value;
			}
		}
		#endregion

		#endregion

		#region Source Based Properties

		#region Table Meta Data
		/// <summary>
		/// Provides some meta-data for the table that this object represents.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Cache_Audit_Document_Property_Value"; }
		}

		/// <summary>
		/// Gets the names of the columns of the table that this object represents.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[]{
				"Id",
				"PropertyTypeId",
				"ValueId",
				"Operation"};
			}
		}
		#endregion
		#endregion

		#region CancelAddNew event
		/// <summary>
		/// Represents the method that will handle the CancelAddNew event of a <see cref="System.Data.DataView"></see>.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		/// <summary>
		/// This event is raised when the user programmatically calls the CancelAddNew method of a <see cref="System.Data.DataView"></see>.
		/// </summary>
		/// <remarks>
		/// This event is exposed as public visibility allowing any class that can
		/// handle the event to well... handle the event. See the <see cref="System.Data.DataView"></see> for an example of using this event.
		/// 
		/// </remarks>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <c>CancelAddNew</c> event.
		/// </summary>
		/// <remarks>
		/// This method notifies any registered listeners that a programmatically
		/// call to the CancelAddNew method of a <see cref="System.Data.DataView"></see> has occured.
		/// </remarks>
		/// <seealso cref="System.Data.DataView"></seealso>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// The snapshot is a clone, so edits made during the edit write to entityData while
				// backupData keeps the pre-edit values; a second BeginEdit inside the same edit
				// keeps the first snapshot.
				this.backupData = this.entityData.Clone() as CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// Swaps the whole data object back, which also restores EntityState and
				// PropertyTypeIdSource as they were at BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row added through data binding and then cancelled is taken out of its parent
				// list, so the list never keeps a half-entered row.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((CacheAuditDocumentPropertyValue)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				
				// Only a dirty entity changes state here; a new binding row that was never edited
				// keeps its current state but still stops counting as new below.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
						{
							this.EntityState = EntityState.Added;
							bindingIsNew = false;
						}
                    else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				
				// Cleared even when nothing was dirty, so a later CancelEdit on this entity never
				// removes it from the parent list.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		#region ParentCollection
		/// <summary>
		/// Provides access to the parent collection this entity is a member of.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				this.parentCollection = value as TList<CacheAuditDocumentPropertyValue>;
			}
		}
		#endregion

		#region OnEntityChanged method
		
		private void OnEntityChanged()
		{
			// Parent notification is deferred while an edit is open; per-column changes inside
			// BeginEdit/EndEdit do not reach the parent collection.
			if (!this.SuppressEntityEvents && !inTxn)
			{
                // notify listeners about an entity change
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as CacheAuditDocumentPropertyValue);
				}
			}
		}

		#endregion
		#region Copy Methods
		/// <summary>
		/// Performs a shallow copy of the current Entity object.
		/// </summary>
		/// <param name="existingCopies">A Hashtable of existing copies of CacheAuditDocumentPropertyValue that we have already copied.</param>
		/// <returns>A new Entity object that is a copy of the current instance.</returns>
		protected virtual CacheAuditDocumentPropertyValue Copy(IDictionary existingCopies)
		{
			if( existingCopies == null )
			{
				existingCopies = new Hashtable();
			}
			// shallow copy

			CacheAuditDocumentPropertyValue copy = new CacheAuditDocumentPropertyValue();
			// The copy is registered before any related entity is copied, so a cycle that leads
			// back to this entity reuses this copy instead of recursing without end.
			existingCopies.Add(this, copy);
			// Events are suppressed so the property setters below raise no
			// ColumnChanging/ColumnChanged or parent notifications on the half-built copy.
			copy.SuppressEntityEvents = true;		
							// Setting Id also writes the value into the copy's EntityId key
							// through the Id setter.
							copy.Id = this.Id;
									copy.PropertyTypeId = this.PropertyTypeId;
									copy.ValueId = this.ValueId;
									copy.Operation = this.Operation;
						// A related type already copied in this pass is shared, so two entities
						// pointing at the same DocumentPropertyType keep pointing at one copy.
						if (this.PropertyTypeIdSource != null && existingCopies.Contains(this.PropertyTypeIdSource))
							copy.PropertyTypeIdSource = existingCopies[this.PropertyTypeIdSource] as DocumentPropertyType;
						else
							copy.PropertyTypeIdSource = MakeCopyOf(this.PropertyTypeIdSource, existingCopies) as DocumentPropertyType;
									// State is copied last because each setter above may have
									// moved the copy from Unchanged to Changed; this line makes
									// the copy's state match the source.
									copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Performs a shallow copy of the current <see cref="CacheAuditDocumentPropertyValue"></see> object.
		/// </summary>
		/// <returns>A new <see cref="CacheAuditDocumentPropertyValue"></see> object.</returns>
		public virtual CacheAuditDocumentPropertyValue Copy()
		{
			return Copy(null);
		}

		/// <summary>
		/// Performs a shallow copy of the current <see cref="CacheAuditDocumentPropertyValue"></see> object.
		/// </summary>
		/// <returns>A new <see cref="CacheAuditDocumentPropertyValue"></see> object.</returns>
		public object Clone()
		{
			// Clone takes a fresh dictionary each call, so related entities are copied anew rather
			// than shared with any earlier copy.
			return Copy(null);
		}
		
		/// <summary>
		/// Performs a shallow copy of the current <see cref="CacheAuditDocumentPropertyValue"></see> object.
		/// </summary>
		/// <param name="existingCopies">A Hashtable of existing copies of CacheAuditDocumentPropertyValue that we have already copied.</param>
		/// <returns>A new <see cref="CacheAuditDocumentPropertyValue"></see> object.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current value of the specified object.
		/// </summary>
		/// <param name="x">Object to be cloneed.</param>
		/// <returns>object value</returns>
		/// <exception cref="NotSupportedException">When the Object does not implement the <see cref="ICloneable"></see> interface.</exception>
		public static object MakeCopyOf(object x)
		{
			if( x == null ) 
				return null;

			// Null yields null; any other object must be ICloneable or the call throws
			// NotSupportedException.
			if( x is ICloneable )
			{
				return ( (ICloneable) x ).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates a new object that is a copy of the current value of the specified object,
		/// reusing copies that were already made.
		/// </summary>
		/// <param name="x">Object to be cloneed.</param>
		/// <param name="existingCopies">A Hashtable of existing copies that we have already copied.</param>
		/// <returns>object value</returns>
		/// <exception cref="NotSupportedException">When the Object implements neither the <see cref="ICloneableEx"></see> nor the <see cref="ICloneable"></see> interface.</exception>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if( x == null )
				return null;
			if( existingCopies != null && existingCopies.Contains(x) )
				return existingCopies[x];

			// ICloneableEx is tried first so the shared copies dictionary is passed on; plain
			// ICloneable loses it and may duplicate objects reached twice.
			if( x is ICloneableEx )
			{
				return ( (ICloneableEx) x ).Clone(existingCopies);
			}

			if( x is ICloneable )
			{
				return ( (ICloneable) x ).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Returns a typed CacheAuditDocumentPropertyValue entity which is a deep copy of the current entity.
		/// </summary>
		/// <returns>CacheAuditDocumentPropertyValue object.</returns>
		public virtual CacheAuditDocumentPropertyValue DeepCopy()
		{
			#region Deep Copy
			// Unlike Copy, this goes through EntityHelper rather than the field-by-field copy in
			// this class.
			return EntityHelper.Clone(this as CacheAuditDocumentPropertyValue);
			#endregion
		}

		#endregion
		
		#region IEntityId members

		/// <summary>
		/// Overridden reject changes method. Reverts all changes made to the entity
		/// since it was last loaded, and makes sure that we revert back to the
		/// correct entity state in order to handle subsequent Update/Insert/Delete
		/// of the entity correctly even if it is not re-loaded.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject newEntity = this as IEditableObject;
			// Ends any open binding edit first so its backup cannot later overwrite the data
			// restored below.
			newEntity.CancelEdit();
			this.entityData = null;
			// With no original snapshot the entity is reset to a blank data object, whose state is
			// Added.
			if(_originalData != null)
			{
				// A clone is restored, not the snapshot itself, so later edits never alter the
				// stored originals.
				this.entityData = _originalData.Clone() as CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData;
			}
			else
			{
				this.entityData = new CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData();
			}
		}

		/// <summary>
		/// Overridden method for accepting changes. Resets all state on the entity
		/// so that it appears unchanged (but still keeps track of original data if
		/// it has not yet been persisted).
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is taken after the base call, so it records the state the base has just
			// set.
			this._originalData = this.entityData.Clone() as CacheAuditDocumentPropertyValueBase.CacheAuditDocumentPropertyValueEntityData;
		}

		/// <summary>
		/// Checks whether the specified column was changed on the current entity
		/// since it was last loaded (or updated/inserted if the entity is new or
		/// was re-loaded from the database).
		/// </summary>
		/// <param name="column">Column to be checked for modifications.</param>
		/// <returns>True if the column value was changed, false otherwise.</returns>
		public bool IsPropertyChanged(CacheAuditDocumentPropertyValueColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{ 
				case CacheAuditDocumentPropertyValueColumn.Id:
					return this.entityData.Id != _originalData.Id;
				case CacheAuditDocumentPropertyValueColumn.PropertyTypeId:
					return this.entityData.PropertyTypeId != _originalData.PropertyTypeId;
				case CacheAuditDocumentPropertyValueColumn.ValueId:
					return this.entityData.ValueId != _originalData.ValueId; 
				case CacheAuditDocumentPropertyValueColumn.Operation:
					return this.entityData.Operation != _originalData.Operation; 
				default:
					// Column values outside the four known columns count as unchanged.
					return false;
			}
		}
		
		/// <summary>
		/// Checks whether the specified column was changed on the current entity
		/// since it was last loaded (or updated/inserted if the entity is new or
		/// was re-loaded from the database).
		/// </summary>
		/// <param name="columnName">Column to be checked for modifications.</param>
		/// <returns>True if the column value was changed, false otherwise.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<CacheAuditDocumentPropertyValueColumn>(columnName));
		}

		/// <summary>
		/// Check whether any of this entity's columns have been changed.
		/// </summary>
		/// <returns>True if this entity has changed columns, false otherwise.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged =  false;
			// The checks short-circuit; once one column differs the rest are not compared.
			hasDataChanged = hasDataChanged || (this.entityData.Id != _originalData.Id);
			hasDataChanged = hasDataChanged || (this.entityData.PropertyTypeId != _originalData.PropertyTypeId);
			hasDataChanged = hasDataChanged || (this.entityData.ValueId != _originalData.ValueId);
			hasDataChanged = hasDataChanged || (this.entityData.Operation != _originalData.Operation);
			return hasDataChanged;
		}

		/// <summary>
		/// Returns the original entity that corresponds to this object.
		/// If none found (e.g. entity was persisted without loading it from database),
		/// will return a new entity object.
		/// </summary>
		/// <returns></returns>
		public CacheAuditDocumentPropertyValue GetOriginalEntity()
		{
			// The rebuilt entity carries only PropertyTypeId, ValueId and Operation; Id is not
			// passed to the factory, so it holds the default 0.
			if(_originalData != null)
			return
				CacheAuditDocumentPropertyValueBase.CreateCacheAuditDocumentPropertyValue(_originalData.PropertyTypeId, _originalData.ValueId, _originalData.Operation);
			else
				return (CacheAuditDocumentPropertyValue)Clone();
		}
		#endregion

		/// <summary>
		/// Compares two <see cref="CacheAuditDocumentPropertyValue"></see> objects to check if they have the same value (all properties are equal).
		/// </summary>
		/// <returns>Returns true if the two <see cref="CacheAuditDocumentPropertyValue"></see> objects have the same value (all properties are equal), otherwise false.</returns>
		public override bool Equals(object Object1)
		{
			// Object must not be null
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is CacheAuditDocumentPropertyValueBase))
				return false;

			// Now compare the two objects
			return CacheAuditDocumentPropertyValueBase.ValueEquals(this, (CacheAuditDocumentPropertyValueBase)Object1);
		}

		/// <summary>
		/// Returns the hashcode for the current CacheAuditDocumentPropertyValue entity.
		/// </summary>
		/// <returns>A hashcode for the current CacheAuditDocumentPropertyValue entity.</returns>
		public override int GetHashCode()
		{
			// Id and PropertyTypeId hash directly; null ValueId and null Operation hash as an
			// empty string, so a null and an empty Operation give the same hash code.
			return this.Id.GetHashCode() ^ this.PropertyTypeId.GetHashCode() ^ (!this.ValueId.HasValue ? string.Empty : this.ValueId.ToString()).GetHashCode() ^ (this.Operation == null ? string.Empty : this.Operation.ToString()).GetHashCode();
		}

		/// <summary>
		/// Compares two <see cref="CacheAuditDocumentPropertyValue"></see> objects to check if they have the same value (all properties are equal).
		/// </summary>
		/// <returns>Returns true if the two <see cref="CacheAuditDocumentPropertyValue"></see> objects have the same value (all properties are equal), otherwise false.</returns>
		public virtual bool Equals(CacheAuditDocumentPropertyValueBase toObject)
		{
			if (toObject == null) return false;

			return CacheAuditDocumentPropertyValueBase.ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares two <see cref="CacheAuditDocumentPropertyValue"></see> objects to check if they have the same value (all properties are equal).
		/// </summary>
		/// <returns>Returns true if the two <see cref="CacheAuditDocumentPropertyValue"></see> objects have the same value (all properties are equal), otherwise false.</returns>
		public static bool ValueEquals(CacheAuditDocumentPropertyValueBase Object1, CacheAuditDocumentPropertyValueBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			else if (Object1 == null ^ Object2 == null)
				return false;
			
			bool equal;
			
			// 1: Check if all columns are equal
			equal = true;
				if (Object1.Id != Object2.Id)
					equal = false;
				if (Object1.PropertyTypeId != Object2.PropertyTypeId)
					equal = false;
				// Two nulls count as equal; one null and one value count as different.
				if (Object1.ValueId != null && Object2.ValueId != null)
				{
					if (Object1.ValueId != Object2.ValueId)
						equal = false;
				}
				else if (Object1.ValueId == null ^ Object2.ValueId == null)
				{
					equal = false;
				}
				// Operation compares with string equality, so the comparison is case sensitive and
				// a null differs from an empty string.
				if (Object1.Operation != null && Object2.Operation != null)
				{
					if (Object1.Operation != Object2.Operation)
						equal = false;
				}
				else if (Object1.Operation == null ^ Object2.Operation == null)
				{
					equal = false;
				}

			// Objects are value equals
			return equal;
		}

        
		#region ISite Members

		/// <summary>
		/// Gets or sets the site of the <see cref="CacheAuditDocumentPropertyValue"></see> object.
		/// </summary>		
		[XmlIgnore]
		[SoapIgnore]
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
		/// Raised when the entity is disposed.
		/// </summary>
		/// <remarks>
		/// The event is raised after the entity is disposed.
		/// </remarks>
		[field: NonSerialized]
		public event System.EventHandler Disposed;
		
		/// <summary>
		/// Releases the resources used by the entity.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is cut before the Disposed event fires, so handlers see an entity no
			// longer tied to a list.
			parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// This method is called when the entity is disposed. InDispose the Disposed event is raised.
		/// </summary>
		/// <param name="disposing">True if the object is being disposed, false if it is being finalized.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(Disposed != null)
					Disposed(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region Validation Methods

		/// <summary>
		/// Add validation rules based on database schema
		/// </summary>
		protected override void AddValidationRules()
		{
			// Operation may be at most 6 characters, matching the column length declared on the
			// property.
			this.ValidationRules.AddRule(
				CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Operation", "Operation", 6));

		}

		#endregion
		
		#region EntityId (PK) Property

		/// <summary>
		/// Gets or sets the PrimaryKey for this entity.
		/// </summary>
		/// <value>The primary key for this entity.</value>
		[XmlIgnore]
		public virtual CacheAuditDocumentPropertyValueKey EntityId 
		{
			get
			{
				// The key is made lazily from this entity, and the Id setter keeps it in step
				// after that.
				if(_entityId == null)
				{
					_entityId = new CacheAuditDocumentPropertyValueKey(this);
				}
				return _entityId;
			}
			
			set
			{
				if(value != null)
				{
					// A key assigned from outside is bound back to this entity before being
					// stored.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		#region ICloneableEx Members
		/// <summary>
		/// Gets or sets the current state of the entity, such as whether it is new, unchanged, or has been marked for deletion.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			// State lives inside entityData, so swapping entityData during CancelEdit or
			// CancelChanges also swaps the state.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		/// <summary>
		/// Gets or sets the current entity's tracking key that is used by the EntityManager.
		/// </summary>
		/// <remarks>
		/// 	<para>
		/// 	This is an advanced feature that can be useful when dealing
		/// 	with serialization and entity synchronization issues.
		/// 	</para>
		/// 	<para>
		/// 	The key is made of the entity type name and the
		/// 	value of its Id column.
		/// 	</para>
		/// </remarks>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{	
				// The key is built once from the Id at first read and then cached; a later Id
				// change does not update it. Example: Id 42 gives
				// "CacheAuditDocumentPropertyValue|42".
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("CacheAuditDocumentPropertyValue").Append("|").Append(this.Id.ToString()).ToString();
        		return this.entityTrackingKey; 
			}
			// Null is ignored, so the cached key cannot be cleared from outside.
			set { if (value != null) this.entityTrackingKey = value; }
		}

		#endregion
		#region Object Overrides
		/// <summary>
		/// Returns a human readable <see cref="String"></see> representation of this <see cref="CacheAuditDocumentPropertyValue"></see> object.
		/// </summary>
		/// <returns>A human readable <see cref="String"></see> representation of this <see cref="CacheAuditDocumentPropertyValue"></see> object.</returns>
		public override string ToString()
		{
			// Placeholder 4 is the newline between fields, 5 the type name at the start and 6 the
			// error line, added only when Error is not empty.
			return string.Format(CultureInfo.InvariantCulture, "{5}{4}- Id: {0}{4}- PropertyTypeId: {1}{4}- ValueId: {2}{4}- Operation: {3}{4}{6}", this.Id, this.PropertyTypeId, !this.ValueId.HasValue ? string.Empty : this.ValueId.ToString(), this.Operation == null ? string.Empty : this.Operation.ToString(), System.Environment.NewLine, this.GetType(), (this.Error.Length == 0) ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		#region EntityEventHandlers
		#region OnColumnChanging
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		public virtual void OnColumnChanging(CacheAuditDocumentPropertyValueColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		/// <param name="value">The original value.</param>
		public virtual void OnColumnChanging(CacheAuditDocumentPropertyValueColumn column, object value)
		{
			// stop tracking a tracked entity that is being changed
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if(SuppressEntityEvents) 
				return;
			
			// get a reference to the event if assigned to
			CacheAuditDocumentPropertyValueEventHandler handler = ColumnChanging;
			
			// if an event is assigned, run it. 
			// Run using a strong typed event args.
			// This type reflects the type of event
			// we want to receive in any event handlers.
			if(handler != null)
			{
				handler(this, new CacheAuditDocumentPropertyValueEventArgs(column, value));
			}
		}
		#endregion // End of OnColumnChanging

		#region OnColumnChanged

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">The column that has been changed.</param>
		public virtual void OnColumnChanged(CacheAuditDocumentPropertyValueColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">The column that has been changed.</param>
		/// <param name="value">The new value.</param>
		public virtual void OnColumnChanged(CacheAuditDocumentPropertyValueColumn column, object value)
		{
			if(SuppressEntityEvents) 
				return;
				
			// get a reference to the event if assigned to
			CacheAuditDocumentPropertyValueEventHandler handler = ColumnChanged;
			
			// if an event is assigned, run it. 
			// Run using a strong typed event args.
			// This type reflects the type of event
			// we want to receive in any event handlers.
			if(handler != null)
			{
				handler(this, new CacheAuditDocumentPropertyValueEventArgs(column, value));
			}
			
			// Runs after the column handlers, so the parent hears of the change only once the
			// entity's own listeners have seen it.
			OnEntityChanged();
		}
		#endregion // End of OnColumnChanged

		#endregion // End of entity event handlers
		#region CacheAuditDocumentPropertyValueEntityData class
		/// <summary>
		/// This class holds the underlying data for the CacheAuditDocumentPropertyValue object.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class CacheAuditDocumentPropertyValueEntityData : ICloneable, ICloneableEx
		{
			public System.Int32 Id = default(System.Int32);
			/// <summary>
			/// Data starts with Id 0, PropertyTypeId 0, ValueId null, Operation null and state
			/// Added.
			/// </summary>
			public System.Int16 PropertyTypeId = 0;
			public System.Int32? ValueId = default(System.Int32?);
			public System.String Operation = null;

			#region Source Based Property Data
			
			private MeltaRex.NetTiers.Entities.DocumentPropertyType _propertyTypeIdSource = null;
			#endregion

			/// <summary>
			/// Provides strongly typed property to the foreign key like property. Note the use of the XmlIgnore attribute.
			/// </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual DocumentPropertyType PropertyTypeIdSource
			{
				get	
				{ 
					return _propertyTypeIdSource;
				}

				set 
				{ 
					_propertyTypeIdSource = value;
				}
			}

			/// <summary>
			/// Create a clone of the current object.
			/// </summary>
			/// <returns>New Cloned object</returns>
			public object Clone()
			{
				CacheAuditDocumentPropertyValueEntityData _tmp = new CacheAuditDocumentPropertyValueEntityData();
				_tmp.Id = this.Id;
				_tmp.PropertyTypeId = this.PropertyTypeId;
				_tmp.ValueId = this.ValueId;
				_tmp.Operation = this.Operation;
				// This overload copies the related type without the shared dictionary, so each
				// call gets its own copy.
				if(this.PropertyTypeIdSource != null)
					_tmp.PropertyTypeIdSource = CacheAuditDocumentPropertyValueBase.MakeCopyOf(this.PropertyTypeIdSource) as DocumentPropertyType;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Create a clone of the current object.
			/// </summary>
			/// <returns>New Cloned object</returns>
			public object Clone(IDictionary existingCopies) 
			{
				if( existingCopies == null ) existingCopies = new Hashtable();
				CacheAuditDocumentPropertyValueEntityData _tmp = new CacheAuditDocumentPropertyValueEntityData();
				_tmp.Id = this.Id;
				_tmp.PropertyTypeId = this.PropertyTypeId;
				_tmp.ValueId = this.ValueId;
				_tmp.Operation = this.Operation;
				// Same reuse rule as Copy: a related type already copied in this pass is shared.
				if(this.PropertyTypeIdSource != null && existingCopies.Contains(this.PropertyTypeIdSource))
					_tmp.PropertyTypeIdSource = existingCopies[this.PropertyTypeIdSource] as DocumentPropertyType;
				else
					_tmp.PropertyTypeIdSource = CacheAuditDocumentPropertyValueBase.MakeCopyOf(this.PropertyTypeIdSource, existingCopies) as DocumentPropertyType;
				_tmp.EntityState = this.EntityState;return _tmp;
			}
			
			/// <summary>
			/// Gets or sets the current state of the entity, such as whether it is new, unchanged, or has been marked for deletion.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// New data starts as Added, so a freshly built entity is treated as an insert until
			/// its state is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
		}
		#endregion
	} // end class
	#endregion

	#region CacheAuditDocumentPropertyValueEventArgs
	/// <summary>
	/// Represents the event data for the CacheAuditDocumentPropertyValue event.
	/// </summary>
	public class CacheAuditDocumentPropertyValueEventArgs : System.EventArgs
	{
		CacheAuditDocumentPropertyValueColumn column;
		object value;
		#region Event Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyValueEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column related to this event.</param>
		public CacheAuditDocumentPropertyValueEventArgs(CacheAuditDocumentPropertyValueColumn column)
		{
			this.column = column;
		}			
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyValueEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column related to this event.</param>
		/// <param name="value">The value related to this event.</param>
		public CacheAuditDocumentPropertyValueEventArgs(CacheAuditDocumentPropertyValueColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}			
		#endregion
		
		#region Event Properties

		/// <summary>
		/// The column related to this event.
		/// </summary>
		public CacheAuditDocumentPropertyValueColumn Column
		{
			get{ return this.column; }
		}
		
		/// <summary>
		/// The value related to this event.
		/// </summary>
		public object Value
		{
			get{ return this.value; }
		}			
		#endregion
	}
	#endregion
	
	#region CacheAuditDocumentPropertyValueComparer
	/// <summary>
	/// Class to sort an generic collection of <see cref="CacheAuditDocumentPropertyValue"/> objects.
	/// </summary>
	public class CacheAuditDocumentPropertyValueComparer : System.Collections.Generic.IComparer<CacheAuditDocumentPropertyValue>
	{
		#region Private member variables

		/// <summary>
		/// Set to the first column, Id, when the parameterless constructor is used.
		/// </summary>
		private CacheAuditDocumentPropertyValueColumn whichComparison;
		#endregion Private member variables
	
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyValueComparer"/> class.
		/// </summary>
		public CacheAuditDocumentPropertyValueComparer() { whichComparison = CacheAuditDocumentPropertyValueColumn.Id; } // end constructor
		

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyValueComparer"/> class.
		/// </summary>
		/// <param name="column">The column to sort on.</param>
		public CacheAuditDocumentPropertyValueComparer(CacheAuditDocumentPropertyValueColumn column) 
		{
			whichComparison = column;
		} // end constructor
		
		/// <summary>
		/// Determines whether two <see cref="CacheAuditDocumentPropertyValue"/> instances are equal.
		/// </summary>
		/// <param name="a">The first <see cref="CacheAuditDocumentPropertyValue"/> to compare.</param>
		/// <param name="b">The second <see cref="CacheAuditDocumentPropertyValue"/> to compare.</param>
		/// <returns>True if the two instances are equal, otherwise false.</returns>
		public bool Equals(CacheAuditDocumentPropertyValue a, CacheAuditDocumentPropertyValue b)
		{
			// Equality here means equal under the chosen column only, not all columns, while
			// GetHashCode uses every column.
			return Compare(a, b) == 0;
		} // end Equals
		
		/// <summary>
		/// Gets the hash code for the entity.
		/// </summary>
		/// <param name="entity">The <see cref="CacheAuditDocumentPropertyValue"/> object to get the hash code for.</param>
		/// <returns>The hash code.</returns>
		public int GetHashCode(CacheAuditDocumentPropertyValue entity)
		{
			return entity.GetHashCode();
		} // end GetHashCode
		
		#region IComparer<CacheAuditDocumentPropertyValue> Members
		
		/// <summary>
		/// Compare method. Compares two <see cref="CacheAuditDocumentPropertyValue"/> entities by a chosen property.
		/// </summary>
		/// <param name="a">left object.</param>
		/// <param name="b">right object.</param>
		/// <returns>Less than zero if a is less than b, zero if a == b and greater than zero if a is greater than b.</returns>
		public int Compare(CacheAuditDocumentPropertyValue a, CacheAuditDocumentPropertyValue b) 
		{
			// A new comparer is made on each call and compares by the property whose name matches
			// the column's enum name.
			EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a, b);
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets which comparison.
		/// </summary>
		/// <value>Which comparison.</value>
		public CacheAuditDocumentPropertyValueColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion
	} // end class
	#endregion CacheAuditDocumentPropertyValueComparer
}
