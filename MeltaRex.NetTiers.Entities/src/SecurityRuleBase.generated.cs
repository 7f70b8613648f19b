using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		This class is the base class for any <see cref="SecurityRule"/> implementation.
	///		It exposes properties for each columns in the database's related table of SecurityRule DataSource.
	///		<br>Other properties may exist for relations in Many to Many cases.
	/// </summary>
	

	#region SecurityRuleBase Class
	[System.Serializable]
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public abstract partial class SecurityRuleBase : EntityBase, ISecurityRule, IEntityId<SecurityRuleKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, IEditableObject, IComponent, System.IDisposable, INotifyPropertyChanged
	{
		#region SecurityRuleBase definition...

		#region Data maintenance properties/members...
		// Current values of the entity.
		private SecurityRuleEntityData entityData;
        
		// Original data, as of the last AcceptChanges.
		private SecurityRuleEntityData _originalData;

		// deal with editable object interface.  so that bindings that call BeginEdit don't baork
		private SecurityRuleEntityData backupData; // BeginEdit saves a backup copy here
		private string entityTrackingKey;

		// this is for those collection based items
		[NonSerialized]
		private TList<SecurityRule> parentCollection;

		// reusable ID object
		private SecurityRuleKey _entityId;

		/// <summary>
		/// Occurs when a new property value is changing.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event SecurityRuleEventHandler ColumnChanging;
        
		/// <summary>
		/// Occurs after a new property value has been changed.
		/// </summary>
	 	[field:NonSerializedAttribute()]
		public event SecurityRuleEventHandler ColumnChanged;
		#endregion
        
		#region Constructors

		private bool inTxn = false;
        
        
        /// <summary>
		///		Initializes a new instance of the <see cref="SecurityRuleBase"/> class.
		/// </summary>
		public SecurityRuleBase()
		{
			entityData = new SecurityRuleEntityData();
			backupData = null;
			
		}
        
        /// <summary>
		///		Initializes a new instance of the <see cref="SecurityRuleBase"/> class.
		/// <param name="_bitAccessMask"></param>
		/// <param name="_entityType"></param>
		/// <param name="_hasAccess"></param>
		/// <param name="_priorityOrder"></param>
		/// <param name="_objectType"></param>
		/// <param name="_active"></param>
		/// </summary>
		public SecurityRuleBase(System.Nullable<int> _bitAccessMask, System.Byte _entityType, System.Nullable<bool> _hasAccess, System.Nullable<byte> _priorityOrder, System.Nullable<byte> _objectType, System.Nullable<bool> _active)
		{
			entityData = new SecurityRuleEntityData();
			backupData = null;

			this.BitAccessMask = _bitAccessMask;
			this.EntityType = _entityType;
			this.HasAccess = _hasAccess;
			this.PriorityOrder = _priorityOrder;
			this.ObjectType = _objectType;
			this.Active = _active;
		}
		
				
		/// <summary>
		///	Create A <c>SecurityRule</c> object.
		/// </summary>
		public static SecurityRule CreateSecurityRule(System.Nullable<int> _bitAccessMask, System.Byte _entityType, System.Nullable<bool> _hasAccess, System.Nullable<byte> _priorityOrder, System.Nullable<byte> _objectType, System.Nullable<bool> _active)
		{
			SecurityRule newSecurityRule = new SecurityRule();
			newSecurityRule.BitAccessMask = _bitAccessMask;
			newSecurityRule.EntityType = _entityType;
			newSecurityRule.HasAccess = _hasAccess;
			newSecurityRule.PriorityOrder = _priorityOrder;
			newSecurityRule.ObjectType = _objectType;
			newSecurityRule.Active = _active;
			return newSecurityRule;
		}
		#endregion Constructors
        
		#region Properties
		protected override void AddValidationRules()
		{
		}
		
		
		#region Id

		/// <summary>
		///		Represent the Db Column 'ID'
		/// </summary>
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectFieldAttribute(true, true, false)]
		[Required(ErrorMessage="Id is required")]
		
		public virtual System.Int64 Id
		{
			get
			{
				// EntityState and every column value live together in entityData, so swapping
				// entityData (CancelEdit, CancelChanges) restores the state along with the values.
				return entityData.Id;
			}

			set
			{
				// Assigning the current value returns early, so no events fire and EntityState is
				// left untouched.
				if (entityData.Id == value) return;

				// The changing notifications fire before the assignment and carry the old value;
				// the changed notifications fire after it and carry the new one.
				OnPropertyChanging("Id");
			
				OnColumnChanging(SecurityRuleColumn.Id, entityData.Id);
				entityData.Id = value;

				// Keeps the cached key object in step with the primary key; reading EntityId here
				// creates it if it does not exist yet.
				EntityId.Id = value;

				// Only Unchanged moves to Changed; an Added or Deleted entity keeps its state, so
				// a new row is still inserted rather than updated.
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;

				OnColumnChanged(SecurityRuleColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		#endregion
		
		#region BitAccessMask

		/// <summary>
		///		Represent the Db Column 'Bit Access Mask'
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		
		public virtual System.Nullable<int> BitAccessMask
		{
			get
			{
				return entityData.BitAccessMask;
			}

			set
			{
				// Nullable comparison: null equals null, and null never equals a value, so going
				// from null to 0 counts as a change.
				if (entityData.BitAccessMask == value) return;

				OnPropertyChanging("BitAccessMask");
			
				OnColumnChanging(SecurityRuleColumn.BitAccessMask, entityData.BitAccessMask);
				entityData.BitAccessMask = value;

				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;

				OnColumnChanged(SecurityRuleColumn.BitAccessMask, entityData.BitAccessMask);
				OnPropertyChanged("BitAccessMask");
			}
		}
		#endregion
		
		#region EntityType
		/// <summary>
		///		Represent the Db Column 'Entity Type'
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, false)]
		[Required(ErrorMessage="EntityType is required")]
		
		public virtual System.Byte EntityType
		{
			get
			{
				return entityData.EntityType;
			}

			set
			{
				// EntityType is a non-nullable byte, so a new entity starts at 0 rather than null.
				if (entityData.EntityType == value) return;

				OnPropertyChanging("EntityType");
			
				OnColumnChanging(SecurityRuleColumn.EntityType, entityData.EntityType);
				entityData.EntityType = value;

				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;

				OnColumnChanged(SecurityRuleColumn.EntityType, entityData.EntityType);
				OnPropertyChanged("EntityType");
			}
		}
		#endregion
		
		#region HasAccess
		/// <summary>
		///		Represent the Db Column 'Has Access'
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		
		public virtual System.Nullable<bool> HasAccess
		{
			get
			{
				return entityData.HasAccess;
			}

			set
			{
				if (entityData.HasAccess == value) return;

				OnPropertyChanging("HasAccess");
			
				OnColumnChanging(SecurityRuleColumn.HasAccess, entityData.HasAccess);
				entityData.HasAccess = value;

				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;

				OnColumnChanged(SecurityRuleColumn.HasAccess, entityData.HasAccess);
				OnPropertyChanged("HasAccess");
			}
		}
		#endregion
		
		#region PriorityOrder
		/// <summary>
		///		Represent the Db Column 'Priority Order'
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		
		public virtual System.Nullable<System.Byte> PriorityOrder
		{
			get
			{
				return entityData.PriorityOrder;
			}

			set
			{
				if (entityData.PriorityOrder == value) return;

				OnPropertyChanging("PriorityOrder");
			
				OnColumnChanging(SecurityRuleColumn.PriorityOrder, entityData.PriorityOrder);
				entityData.PriorityOrder = value;

				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;

				OnColumnChanged(SecurityRuleColumn.PriorityOrder, entityData.PriorityOrder);
				OnPropertyChanged("PriorityOrder");
			}
		}
		#endregion
		
		#region ObjectType
		/// <summary>
		///		Represent the Db Column 'Object Type'
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		
		public virtual System.Nullable<System.Byte> ObjectType
		{
			get
			{
				return entityData.ObjectType;
			}

			set
			{
				if (entityData.ObjectType == value) return;

				OnPropertyChanging("ObjectType");
			
				OnColumnChanging(SecurityRuleColumn.ObjectType, entityData.ObjectType);
				entityData.ObjectType = value;

				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;

				OnColumnChanged(SecurityRuleColumn.ObjectType, entityData.ObjectType);
				OnPropertyChanged("ObjectType");
			}
		}
		#endregion
		
		#region Active
		/// <summary>
		///		Represent the Db Column 'Active'
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		
		public virtual System.Nullable<bool> Active
		{
			get
			{
				return entityData.Active;
			}

			set
			{
				if (entityData.Active == value) return;

				OnPropertyChanging("Active");
			
				OnColumnChanging(SecurityRuleColumn.Active, entityData.Active);
				entityData.Active = value;

				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;

				OnColumnChanged(SecurityRuleColumn.Active, entityData.Active);
				OnPropertyChanged("Active");
			}
		}
		#endregion
		
		


		#region Source Table Information

		#region TableName
		/// <summary>
		/// Returns the name of the mapped datasource (ie: DB table or view name)
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string TableName
		{
			get { return "Security_Rule"; }
		}
		#endregion
		
		#region TableColumns
		/// <summary>
		/// Returns the list of columns that are mapped to SecurityRule entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string[] TableColumns
		{
			get 
			{
				// The order matches the SecurityRuleColumn members used in IsPropertyChanged and
				// HasDataChanged; a new column must be added here as well.
				return new String[] { "ID"
					, "Bit_Access_Mask"
					, "Entity_Type"
					, "Has_Access"
					, "Priority_Order"
					, "Object_Type"
					, "Active" };
			}
		}
		#endregion
		#endregion
		#endregion
		#endregion
    	
		#region Methods
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

        [field:NonSerializedAttribute()]
		public event SecurityRuleBase.CancelAddNewEventHandler CancelAddNew;
		public void OnCancelAddNew()
		{
			// With SuppressEntityEvents set, handlers are not called at all.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
		#region IEditableObject Members

		/// <summary>
		/// Nested BeginEdit calls are ignored, so the backup always holds the values from the first
		/// call until EndEdit or CancelEdit.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The backup is a separate clone, so later setter calls change entityData but
				// leave the backup as it was.
				backupData = entityData.Clone() as SecurityRuleEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			// Without an open edit this does nothing, which is why CancelChanges can always call
			// it first.
			if (inTxn)
			{
				// The backup replaces the current data wholesale, including EntityState, so a
				// Changed state set during the edit is rolled back too.
				entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row that a grid added and then cancelled is taken out of its list instead of
				// being left behind empty.
				if (bindingIsNew)
				{
					// a new item whose edit is cancelled is removed from its parent collection

					if (this.parentCollection != null)
						this.parentCollection.Remove((SecurityRule)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

				// A new binding row becomes Added only if something was edited; an untouched new
				// row keeps whatever state it already had.
				if (this.IsDirty)
				{
					if(bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
						EntityState = EntityState.Changed;
				}

				// Cleared on every EndEdit, so a later CancelEdit no longer removes the row from
				// its collection.
				bindingIsNew = false;
				inTxn = false;
			}
		}

		#region parentCollection
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set
			{
				// Anything that is not a TList<SecurityRule> is stored as null, which detaches the
				// entity from change notification.
				parentCollection = value as TList<SecurityRule>;
			}
		}

		#endregion

		void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
			
				// While a grid edit is open the parent collection is not told about changes; it
				// hears about them only once the edit is closed.
				if (!inTxn && parentCollection != null)
					parentCollection.EntityChanged(this as SecurityRule);
			}
		}
		#endregion
		
		#region Cloning functions

		/// <summary>
		/// Creates a new instance of the <see cref="SecurityRule"/> class and populates
		/// it with the same values as the current instance, registering it in the supplied copies.
		/// </summary>
		/// <param name="existingCopies">The copies made so far.</param>
		/// <returns>A clone of this instance</returns>
		protected virtual SecurityRule Copy(IDictionary existingCopies)
		{
			// Callers can pass null; a fresh table is then used for this copy only.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			SecurityRule copy = new SecurityRule();
			// The table maps each source to its copy so a graph that reaches this entity twice
			// reuses the same copy; Hashtable.Add throws if this entity is already a key.
			existingCopies.Add(this, copy);
			// Events are suppressed so filling the copy does not notify listeners or a parent
			// collection.
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.BitAccessMask = this.BitAccessMask;
			copy.EntityType = this.EntityType;
			copy.HasAccess = this.HasAccess;
			copy.PriorityOrder = this.PriorityOrder;
			copy.ObjectType = this.ObjectType;
			copy.Active = this.Active;
			// State is copied last because each setter above may have moved the copy from
			// Unchanged to Changed.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="SecurityRule"/> class and populates
		/// it with the same values as the current instance.
		/// </summary>
		/// <returns>A clone of this instance</returns>
		public virtual SecurityRule Copy()
		{
		    return Copy(null);
		}

		public object Clone()
		{
			return Copy(null);
		}
		
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
		/// <summary>
		/// Clones an object or returns NULL when the input object is NULL
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null in gives null out, so optional members can be copied without a check.
			if (x == null) return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Clones an object or returns NULL when the input object is NULL
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			else if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			else if(x is ICloneableEx)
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
		/// Recursive, infinite level deep, Entity Copy
		/// (this entity and all child collections, etc).
		/// <seealso cref="EntityHelper.Clone{T}"/>
		/// </summary>
		public virtual SecurityRule DeepCopy()
		{
			return EntityHelper.Clone<SecurityRule>(this as SecurityRule);
		}
		#endregion
		
		#region Changes Methods
		public override void CancelChanges()
		{
		    // Any open grid edit is cancelled first so its backup does not later overwrite the
		    // restored values.
		    IEditableObject obj = this as IEditableObject;
		    
            // cancel any edit in progress
            obj.CancelEdit();
	
	        entityData = null;
		    if (_originalData != null)
		    {
			    // A clone is used so later edits do not alter the saved original.
			    entityData = _originalData.Clone() as SecurityRuleEntityData;
		    }
		    else
		    {
			    // With no accepted snapshot, all columns go back to their defaults and the state
			    // to Added.
			    entityData = new SecurityRuleEntityData();
		    }
	    }

		public override void AcceptChanges()
		{
		    // The snapshot is taken after the base call, so it records the state that call leaves
		    // behind.
		    base.AcceptChanges();
		    _originalData = null;
		    // The snapshot is cloned so that later setter calls cannot reach it through a shared
		    // reference.
		    _originalData = entityData.Clone() as SecurityRuleEntityData;
	    }
	
		/// <summary>
		/// Compares the current value of one column with the snapshot taken by the last
		/// AcceptChanges.
		/// </summary>
		public bool IsPropertyChanged(SecurityRuleColumn column)
		{
		    if (_originalData == null)
		        return true;
		    switch (column)
		    {
				case SecurityRuleColumn.Id:
					return entityData.Id != _originalData.Id;
				case SecurityRuleColumn.BitAccessMask:
					return entityData.BitAccessMask != _originalData.BitAccessMask;
				case SecurityRuleColumn.EntityType:
					return entityData.EntityType != _originalData.EntityType;
				case SecurityRuleColumn.HasAccess:
					return entityData.HasAccess != _originalData.HasAccess;
				case SecurityRuleColumn.PriorityOrder:
					return entityData.PriorityOrder != _originalData.PriorityOrder;
				case SecurityRuleColumn.ObjectType:
					return entityData.ObjectType != _originalData.ObjectType;
				case SecurityRuleColumn.Active:
					return entityData.Active != _originalData.Active;
				default:
					// A column this switch does not list is reported as unchanged.
					return false;					
		    }
	    }
	
		public override bool IsPropertyChanged(string columnName)
		{
		    // The name is turned into a SecurityRuleColumn first, so it must match a member of
		    // that enum.
		    return IsPropertyChanged(EntityHelper.GetEnumValue<SecurityRuleColumn>(columnName));
	    }
	
		/// <summary>
		/// Every comparison runs, but once one column differs the result stays true; the Id column
		/// is included.
		/// </summary>
		public bool HasDataChanged()
		{
		    if (_originalData == null)
		        return true;
		    bool hasDataChanged = false;
		    
		    hasDataChanged = hasDataChanged || (entityData.Id != _originalData.Id);
		    hasDataChanged = hasDataChanged || (entityData.BitAccessMask != _originalData.BitAccessMask);
		    hasDataChanged = hasDataChanged || (entityData.EntityType != _originalData.EntityType);
		    hasDataChanged = hasDataChanged || (entityData.HasAccess != _originalData.HasAccess);
		    hasDataChanged = hasDataChanged || (entityData.PriorityOrder != _originalData.PriorityOrder);
		    hasDataChanged = hasDataChanged || (entityData.ObjectType != _originalData.ObjectType);
		    hasDataChanged = hasDataChanged || (entityData.Active != _originalData.Active);
		    return hasDataChanged;
	    }
	
		/// <summary>
		/// Returns an entity built from the original data, or a clone of this instance when there is none
		/// </summary>
		/// <returns>The original entity</returns>
		public SecurityRule GetOriginalEntity()
		{
		    // The rebuilt entity takes its column values from the snapshot, but Id and state come
		    // from a new SecurityRule, whose state starts as Added.
		    if (_originalData != null)
			    return CreateSecurityRule(_originalData.BitAccessMask, _originalData.EntityType, _originalData.HasAccess, _originalData.PriorityOrder, _originalData.ObjectType, _originalData.Active);
		    else
	            return (SecurityRule)this.Clone();
        }

		#endregion
		
		#region ValueEquals Method

		public override bool Equals( object Object1 )
		{
			// DBNull and objects of other types are never equal to an entity, so Equals can be
			// used on raw column values.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is SecurityRuleBase)
				return ValueEquals(this, (SecurityRuleBase)Object1);
			else
				return false;
		}

		public override int GetHashCode()
		{
			// Null columns hash as the empty string; for example, BitAccessMask null and
			// BitAccessMask of 0 hash differently ("" versus "0"), matching ValueEquals, which
			// treats null and 0 as unequal.
			return
		    	Id.GetHashCode() ^
		    	( !BitAccessMask.HasValue ? string.Empty : BitAccessMask.ToString()).GetHashCode() ^
		    	EntityType.GetHashCode() ^
		    	( !HasAccess.HasValue ? string.Empty : HasAccess.ToString()).GetHashCode() ^
		    	( !PriorityOrder.HasValue ? string.Empty : PriorityOrder.ToString()).GetHashCode() ^
		    	( !ObjectType.HasValue ? string.Empty : ObjectType.ToString()).GetHashCode() ^
		    	( !Active.HasValue ? string.Empty : Active.ToString()).GetHashCode();
			    
		}

		/// <summary>
		/// Compares the current instance with another object of the same type and returns a value indicating 
		/// whether the field values of both instances are equal.
		/// </summary>
		public virtual bool Equals(SecurityRuleBase toObject)
		{
			if (toObject == null) return false;
			return SecurityRuleBase.ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares the fields of two <see cref="SecurityRule"/> instances
		/// and returns a value indicating  whether the field values of both instances are equal.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The second object to compare.</param>
		/// <returns>Returns true if the field values of both instances are equal; otherwise, false.</returns>
		/// <remarks>
		/// Complex types are compared by reference, not on field values.
		/// </remarks>
		public static bool ValueEquals(SecurityRuleBase Object1, SecurityRuleBase Object2)
		{
			// Two nulls are equal; exactly one null is not.
			if (Object1 == null && Object2 == null) return true;
			if (Object1 == null ^ Object2 == null) return false;

			// Every column is checked even after a mismatch; the result only ever goes from true
			// to false.
			bool temp_result = true;
			// Id - PK 
			if (!(Object1.Id == Object2.Id)) temp_result = false;

			// BitAccessMask - Nullable property
			if (Object1.BitAccessMask != null && Object2.BitAccessMask != null)
			{
				if (Object1.BitAccessMask != Object2.BitAccessMask) temp_result = false;
			}
			else
            {
            	if (!(Object1.BitAccessMask == null && Object2.BitAccessMask == null)) temp_result = false;
            }

			// EntityType
			if (!(Object1.EntityType == Object2.EntityType)) temp_result = false;

			// HasAccess - Nullable property
			if (Object1.HasAccess != null && Object2.HasAccess != null)
			{
				if (Object1.HasAccess != Object2.HasAccess) temp_result = false;
			}
			else
            {
            	if (!(Object1.HasAccess == null && Object2.HasAccess == null)) temp_result = false;
            }

			// PriorityOrder - Nullable property
			if (Object1.PriorityOrder != null && Object2.PriorityOrder != null)
			{
				if (Object1.PriorityOrder != Object2.PriorityOrder) temp_result = false;
			}
			else
            {
            	if (!(Object1.PriorityOrder == null && Object2.PriorityOrder == null)) temp_result = false;
            }

			// ObjectType - Nullable property
			if (Object1.ObjectType != null && Object2.ObjectType != null)
			{
				if (Object1.ObjectType != Object2.ObjectType) temp_result = false;
			}
			else
            {
            	if (!(Object1.ObjectType == null && Object2.ObjectType == null)) temp_result = false;
            }

			// Active - Nullable property
			if (Object1.Active != null && Object2.Active != null)
			{
				if (Object1.Active != Object2.Active) temp_result = false;
			}
			else
            {
            	if (!(Object1.Active == null && Object2.Active == null)) temp_result = false;
            }

			return temp_result;
		}
		#endregion ValueEquals Method

		#region IComponent Members

		/// <summary>
		/// Kept only to satisfy IComponent; the entity does not use it.
		/// </summary>
		private ISite _site = null;

		// This prevents the .NetTiers objects showing up in 'Add Object Datasource'
		// anywhere!
		[XmlIgnore()]
		[SoapIgnore()]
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

		[field:NonSerializedAttribute()]
		public event System.EventHandler Disposed;

		public virtual void Dispose()
		{
			// Detached before Disposed is raised, so handlers no longer see a parent collection.
			parentCollection = null;

			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on an explicit Dispose, not from a finalizer.
			if(disposing)
			{
				EventHandler eh = Disposed;
				if (eh != null) eh(this, System.EventArgs.Empty);
			}
		}

		#endregion



		#endregion

		#region Entity Properties

		#region EntityId
		/// <summary>
		///		The Entity Id. This is very usefull for deffered loading.
		/// </summary>
		[XmlIgnore()]
		public virtual SecurityRuleKey EntityId 
		{
			get
			{
				// Created on first read and then reused; the key holds a reference back to this
				// entity.
				if (this._entityId == null)
				{
					this._entityId = new SecurityRuleKey(this);
				}
				
				return this._entityId;
			}

			set
			{
				// A key assigned from outside is pointed at this entity; null clears it, and the
				// next read builds a new one.
				if (value != null) value.Entity = this;
				this._entityId = value;
			}
		}
		#endregion
		
		#region EntityState
		/// <summary>
		/// Gets or sets the Entity State.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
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
        /// Indicates what key will be used to track the state of individual entities in a <see cref="EntityManager"/>. 
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the Id at first read, for example "SecurityRule|42", and cached;
				// a later change to Id does not update it.
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("SecurityRule").Append("|").Append( Id.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the key cannot be cleared once it is set.
				if (value != null)
					entityTrackingKey = value;
			}
		}



		#endregion

		#endregion
		
		#region ToString Method

		public override string ToString()
		{
			// Argument 7 is the line break, 8 the runtime type shown first, and 9 an error line
			// added only when Error is not empty; null columns print as empty text.
			return string.Format(CultureInfo.InvariantCulture, "{8}{7}- Id: {0}{7}- BitAccessMask: {1}{7}- EntityType: {2}{7}- HasAccess: {3}{7}- PriorityOrder: {4}{7}- ObjectType: {5}{7}- Active: {6}{7}{9}", Id, !BitAccessMask.HasValue ? string.Empty : BitAccessMask.ToString(), EntityType, !HasAccess.HasValue ? string.Empty : HasAccess.ToString(), !PriorityOrder.HasValue ? string.Empty : PriorityOrder.ToString(), !ObjectType.HasValue ? string.Empty : ObjectType.ToString(), !Active.HasValue ? string.Empty : Active.ToString(), System.Environment.NewLine, this.GetType(), (Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)));
		}
		#endregion
		
		#region OnColumnChanged/OnColumnChanging Methods

		
		/// <summary>
        /// Raised when the Column value is changing
        /// </summary>
		public virtual void OnColumnChanging(SecurityRuleColumn column)
		{
			// Passes null as the value, so handlers cannot tell this call from a change to a null
			// value.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
        ///  Raised when the Column value is Changed
        /// </summary>
		public virtual void OnColumnChanged(SecurityRuleColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
        /// Raised when the Column value is changing
        /// </summary>
		public virtual void OnColumnChanging(SecurityRuleColumn column, object value)
		{
			// if entity tracking is enabled  AND the column is being modified
			// then StopTracking updates
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				// A tracked entity that is not new stops being tracked as soon as a column starts
				// to change, unless the manager is set to track changed entities.
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			// The tracking check above runs even while events are suppressed.
			if (!SuppressEntityEvents)
			{
				SecurityRuleEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new SecurityRuleEventArgs(column, value));
				}
			}
		}

		/// <summary>
        ///  Raised when the Column value is Changed
        /// </summary>
		public virtual void OnColumnChanged(SecurityRuleColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				SecurityRuleEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new SecurityRuleEventArgs(column, value));
				}
				
				// Parent collection notification is tied to the event switch, so suppressed
				// changes also skip it.
				OnEntityChanged();
			}
		}
		#endregion
		#region SecurityRuleEntityData struct
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SecurityRuleEntityData : System.ICloneable, ICloneableEx
		{
			public object Clone()
			{
				// A flat copy is enough because every field is a value type or nullable value.
				SecurityRuleEntityData _tmp = new SecurityRuleEntityData();
				
				_tmp.Id = this.Id;
				_tmp.BitAccessMask = this.BitAccessMask;
				_tmp.EntityType = this.EntityType;
				_tmp.HasAccess = this.HasAccess;
				_tmp.PriorityOrder = this.PriorityOrder;
				_tmp.ObjectType = this.ObjectType;
				_tmp.Active = this.Active;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			public object Clone(IDictionary existingCopies)
			{
			    if (existingCopies == null)
			        existingCopies = new Hashtable();
					
				SecurityRuleEntityData _tmp = new SecurityRuleEntityData();
				
				_tmp.Id = this.Id;
				_tmp.BitAccessMask = this.BitAccessMask;
				_tmp.EntityType = this.EntityType;
				_tmp.HasAccess = this.HasAccess;
				_tmp.PriorityOrder = this.PriorityOrder;
				_tmp.ObjectType = this.ObjectType;
				_tmp.Active = this.Active;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			#region EntityState
			/// <summary>
			/// New data starts as Added, so a freshly built entity is treated as an insert until
			/// its state is set otherwise.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			[Browsable(false)]
			[XmlIgnore()]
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
			#endregion EntityState
			
			/// <summary>
			/// Defaults: Id and EntityType start at 0; every nullable column starts as null.
			/// </summary>
			public System.Int64 Id = 0;
			public System.Nullable<System.Int32> BitAccessMask = default(System.Nullable<System.Int32>);
			public System.Byte EntityType = 0;
			public System.Nullable<System.Boolean> HasAccess = default(System.Nullable<System.Boolean>);
			public System.Nullable<System.Byte> PriorityOrder = default(System.Nullable<System.Byte>);
			public System.Nullable<System.Byte> ObjectType = default(System.Nullable<System.Byte>);
			public System.Nullable<System.Boolean> Active = default(System.Nullable<System.Boolean>);
		}
		#endregion
	}
	#endregion
	#region SecurityRuleEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class SecurityRuleEventArgs : System.EventArgs
	{
		private SecurityRuleColumn column;

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityRuleEventArgs"/> class.
		/// </summary>
		public SecurityRuleEventArgs(SecurityRuleColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityRuleEventArgs"/> class.
		/// </summary>
		public SecurityRuleEventArgs(SecurityRuleColumn column, object value)
		{
			this.column = column;
			// For ColumnChanging this holds the old value, for ColumnChanged the new one.
			this.value = value;
		}
		/// <summary>
		/// Gets the name of the column being changed.
		/// </summary>
		public SecurityRuleColumn Column
		{ 
			get { return column; }
		}
		private object value;

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get { return this.value; }
		}

	}
	#endregion
}
