#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml.Serialization;
using System.Text;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides an object representation of the <c>Security_Access_Object_Type</c> table.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class SecurityAccessObjectTypeBase : EntityBase, ISecurityAccessObjectType, IEntityId<SecurityAccessObjectTypeKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{	
		#region Private Members
		
		[NonSerialized]
		private TList<SecurityAccessObjectType> parentCollection;
		
		// Temporary storage for entity data.
		private SecurityAccessObjectTypeEntityData entityData;
		private SecurityAccessObjectTypeEntityData _originalData;
		private SecurityAccessObjectTypeEntityData backupData;
		private string entityTrackingKey = null;
		#endregion
		
		#region Event Handlers
		/// <summary>
		/// Occurs when changing the value of any property.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event SecurityAccessObjectTypeEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after changing the value of any property.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event SecurityAccessObjectTypeEventHandler ColumnChanged;
		
		#endregion
		private bool inTxn = false;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeBase"/> class.
		/// </summary>
		public SecurityAccessObjectTypeBase()
		{
			entityData = new SecurityAccessObjectTypeEntityData();
			backupData = null;	
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeBase"/> class.
		/// </summary>
		public SecurityAccessObjectTypeBase(System.Byte _objectTypeId, System.String _objectTypeDisplayName, System.String _objectTypeSystemName)
		{
			entityData = new SecurityAccessObjectTypeEntityData();
			backupData = null;
			
			this.ObjectTypeId = _objectTypeId;
			this.ObjectTypeDisplayName = _objectTypeDisplayName;
			this.ObjectTypeSystemName = _objectTypeSystemName;
		}
		
		public static SecurityAccessObjectType CreateSecurityAccessObjectType(System.Byte _objectTypeId, System.String _objectTypeDisplayName, System.String _objectTypeSystemName)
		{
			SecurityAccessObjectType newSecurityAccessObjectType = new SecurityAccessObjectType();
			newSecurityAccessObjectType.ObjectTypeId = _objectTypeId;
			newSecurityAccessObjectType.ObjectTypeDisplayName = _objectTypeDisplayName;
			newSecurityAccessObjectType.ObjectTypeSystemName = _objectTypeSystemName;
			return newSecurityAccessObjectType;
		}
		
		#region Properties	
		[Required(ErrorMessage="ObjectTypeId is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual System.Byte ObjectTypeId
		{
			get
			{
				return entityData.ObjectTypeId;
			}
			
			set
			{
				// Assigning the current value returns early, so no events fire and the entity
				// state stays as it was; a Changed state therefore always follows a real
				// difference.
				if ( entityData.ObjectTypeId == value )
					return;

				// The order is fixed: the changing notifications see the old value, the field is
				// written, and only then do the changed notifications run, so handlers on either
				// side read consistent data.
				OnPropertyChanging("ObjectTypeId");
				OnColumnChanging(SecurityAccessObjectTypeColumn.ObjectTypeId, entityData.ObjectTypeId);
				entityData.ObjectTypeId = value;
				
				// The cached key is kept in step with the column, so a key obtained before the
				// change reports the new id; assigning the key's ObjectTypeId writes back here,
				// and the equality check above ends that round trip.
				EntityId.ObjectTypeId = value;
				
				// Only Unchanged moves to Changed; an Added entity stays Added so it is still
				// inserted rather than updated, and a Deleted one keeps its state.
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SecurityAccessObjectTypeColumn.ObjectTypeId, entityData.ObjectTypeId);
				OnPropertyChanged("ObjectTypeId");
			}
		}	
		
		[Browsable(false)]
		public virtual System.Byte OriginalObjectTypeId
		{
			get { return entityData.OriginalObjectTypeId; }
			set { entityData.OriginalObjectTypeId = value; }
		}		
		
		[Required(ErrorMessage="ObjectTypeDisplayName is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 50)]
		public virtual System.String ObjectTypeDisplayName
		{
			get
			{
				return entityData.ObjectTypeDisplayName;
			}
			
			set
			{
				if ( entityData.ObjectTypeDisplayName == value )
					return;

				OnPropertyChanging("ObjectTypeDisplayName");
				OnColumnChanging(SecurityAccessObjectTypeColumn.ObjectTypeDisplayName, entityData.ObjectTypeDisplayName);
				entityData.ObjectTypeDisplayName = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SecurityAccessObjectTypeColumn.ObjectTypeDisplayName, entityData.ObjectTypeDisplayName);
				OnPropertyChanged("ObjectTypeDisplayName");
			}
		}
		
		[Required(ErrorMessage="ObjectTypeSystemName is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 50)]
		public virtual System.String ObjectTypeSystemName
		{
			get
			{
				return entityData.ObjectTypeSystemName;
			}
			
			set
			{
				if ( entityData.ObjectTypeSystemName == value )
					return;

				OnPropertyChanging("ObjectTypeSystemName");
				OnColumnChanging(SecurityAccessObjectTypeColumn.ObjectTypeSystemName, entityData.ObjectTypeSystemName);
				entityData.ObjectTypeSystemName = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SecurityAccessObjectTypeColumn.ObjectTypeSystemName, entityData.ObjectTypeSystemName);
				OnPropertyChanged("ObjectTypeSystemName");
			}
		}
		#endregion Properties

		#region Validation
		/// <summary>
		/// Add all validation rules for SecurityAccessObjectType
		/// </summary>
		protected override void AddValidationRules()
		{
			// Each name must be non-null and at most 50 characters, matching the length declared
			// in the DataObjectField attributes.
			this.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ObjectTypeDisplayName", "Object Type Display Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectTypeDisplayName", "Object Type Display Name", 50));			
			this.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ObjectTypeSystemName", "Object Type System Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectTypeSystemName", "Object Type System Name", 50));			
		}
		#endregion
		
		#region Source Table Information
		/// <summary>
		/// Returns the source table Name in the database.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get
			{
				return @"Security_Access_Object_Type";
			}
		}
		
		/// <summary>
		/// Returns the columns present in this table as an array of string
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get{ return new string[] {"Object_Type_ID", "Object_Type_Display_Name", "Object_Type_System_Name"}; }
		}
		
		#endregion
		
		#region Change Tracking
		
		/// <summary>
		/// Occurs when the user has cancelled an Add New action for a data bound control.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		#region Editable IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// A snapshot is taken only on the first BeginEdit; data-bound grids may call it
				// repeatedly, and a later snapshot would capture edits that CancelEdit is meant to
				// undo.
				backupData = entityData.Clone() as SecurityAccessObjectTypeEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The whole data block is swapped back, which also restores EntityState as it
				// stood at BeginEdit, because the state lives inside the data block.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row added by a bound control and then cancelled is removed from its owning
				// list so the abandoned new row does not remain.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((SecurityAccessObjectType)this);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// Commit turns a pending new binding row into Added, or an Unchanged row into
				// Changed; bindingIsNew is cleared in either case so a second commit does nothing
				// more.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = Entities.EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = Entities.EntityState.Changed;
				}
								
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Property	
		/// <summary>
		/// Gets the current instance including the <see cref="EntityCollection" /> that this instance is a member of.
		/// </summary>
		/// <value>The collection that this instance is a member of.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get {return parentCollection;}
			set {parentCollection = value as TList<SecurityAccessObjectType>;}
		}

		private void OnEntityChanged()
		{
			if (!this.SuppressEntityEvents && !inTxn)
			{
				if (parentCollection != null)
				{
					parentCollection.EntityChanged(this as SecurityAccessObjectType);
				}
			}
		}
		#endregion

		#region String Format
		/// <summary>
		/// Makes a copy of this instance.
		/// </summary>
		/// <param name="existingCopies">A hashtable of copies from the current operation.</param>
		/// <returns>A copy of this instance.</returns>
		protected virtual SecurityAccessObjectType Copy(IDictionary existingCopies)
		{	
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
		
			SecurityAccessObjectType newSecurityAccessObjectType = new SecurityAccessObjectType();
			// The copy is registered before its fields are filled, so a caller passing the same
			// dictionary through a larger copy can map this source to its copy; adding the same
			// source twice to one dictionary throws.
			existingCopies.Add(this, newSecurityAccessObjectType);
			// Events are suppressed while fields are copied so the new instance raises no change
			// events and is not reported to any collection, and EntityState is copied last so the
			// setters' Unchanged-to-Changed step cannot override it.
			newSecurityAccessObjectType.SuppressEntityEvents = true;
			newSecurityAccessObjectType.ObjectTypeId = this.ObjectTypeId;
			newSecurityAccessObjectType.OriginalObjectTypeId = this.OriginalObjectTypeId;
			newSecurityAccessObjectType.ObjectTypeDisplayName = this.ObjectTypeDisplayName;
			newSecurityAccessObjectType.ObjectTypeSystemName = this.ObjectTypeSystemName;
			newSecurityAccessObjectType.EntityState = this.EntityState;
				
			
			
			newSecurityAccessObjectType.SuppressEntityEvents = false;
			return newSecurityAccessObjectType;
		}
		
		public virtual SecurityAccessObjectType Copy()
		{
			return this.Copy(null);
		}
		#endregion
		
		#region IClonableEx Members
		
		public object Clone()
		{
			return this.Copy(null);
		}

		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		
		/// <summary>
		/// Creates a copy of the specified object.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A copy of the specified object.</returns>
		public static object MakeCopyOf(object x)
		{
			if(x == null)
				return null;
		
			if(x is ICloneable)
				return ((ICloneable)x).Clone();
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");		
		}

		/// <summary>
		/// Creates a copy of the specified object.
		/// </summary>
		/// <param name="x">The object to copy.</param> 
		/// <param name="existingCopies">A hashtable of copies from the current operation.</param>
		/// <returns>A copy of the specified object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if(x == null)
				return null;
			if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
		
			// ICloneableEx is tried before ICloneable so the shared dictionary of copies is passed
			// along when the object supports it.
			if(x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);

			if(x is ICloneable)
				return ((ICloneable)x).Clone();
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");		
		}
		
		/// <summary>
		/// Creates a deep copy of this instance.
		/// </summary>
		/// <returns>A deep copy of this instance.</returns>
		public virtual SecurityAccessObjectType DeepCopy()
		{
			return EntityHelper.Clone<SecurityAccessObjectType>(this as SecurityAccessObjectType);
		}
		#endregion
		#region ICancelable members
		/// <summary>
		/// Reverts the object to its original state.
		/// </summary>
		public override void CancelChanges()
		{
			// Any open edit transaction is rolled back first; the data is then replaced by a copy
			// of the accepted snapshot, or by empty defaults when nothing has been accepted yet,
			// which leaves the state Added.
			IEditableObject self = this;
			self.CancelEdit();
			
			entityData = null;
			if(this._originalData != null)
			{
				entityData = this._originalData.Clone() as SecurityAccessObjectTypeEntityData;
			}
			else
			{
				entityData = new SecurityAccessObjectTypeEntityData();
			}
			
		}

		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is a separate copy, so later edits to entityData do not alter what
			// CancelChanges and IsPropertyChanged compare against.
			this._originalData = entityData.Clone() as SecurityAccessObjectTypeEntityData;
		}
		#endregion
		
		#region CompareTo / Equals
		/// <summary>
		/// Determines if the specified column has changed.
		/// </summary>
		/// <param name="column">The column to check.</param>
		/// <returns>true if column member is not equal; otherwise false.</returns>
		public bool IsPropertyChanged(SecurityAccessObjectTypeColumn column)
		{
			if (this._originalData == null)
				return true;
			switch(column)
			{
				case SecurityAccessObjectTypeColumn.ObjectTypeId:
					return ((entityData.ObjectTypeId == this._originalData.ObjectTypeId)? false:true);  
				case SecurityAccessObjectTypeColumn.ObjectTypeDisplayName:
					return (entityData.ObjectTypeDisplayName != this._originalData.ObjectTypeDisplayName);  
				case SecurityAccessObjectTypeColumn.ObjectTypeSystemName:
					return (entityData.ObjectTypeSystemName != this._originalData.ObjectTypeSystemName);  
				default:
					return false;
			}
		}
		/// <summary>
		/// Determines if the specified column has changed.
		/// </summary>
		/// <param name="columnName">The column to check.</param>
		/// <returns>true if column member is not equal; otherwise false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<SecurityAccessObjectTypeColumn>(columnName));
		}
		/// <summary>
		/// Gets a value indicating whether the current data has changed from its original state.
		/// </summary>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool hasDataChanged = false;
			 hasDataChanged = hasDataChanged || ((this.entityData.ObjectTypeId == this._originalData.ObjectTypeId)? false:true); 
			 hasDataChanged = hasDataChanged || (this.entityData.ObjectTypeDisplayName != this._originalData.ObjectTypeDisplayName); 
			 hasDataChanged = hasDataChanged || (this.entityData.ObjectTypeSystemName != this._originalData.ObjectTypeSystemName); 
			return hasDataChanged;
		}
		
		/// <summary>
		/// Returns the original version of this entity.
		/// </summary>
		public SecurityAccessObjectType GetOriginalEntity()
		{
			if (_originalData != null)
				return CreateSecurityAccessObjectType(this._originalData.ObjectTypeId, this._originalData.ObjectTypeDisplayName, this._originalData.ObjectTypeSystemName);
			else
				return this.Clone() as SecurityAccessObjectType;
		}

		/// <summary>
		/// Determines the equality of two objects
		/// </summary>
		/// <param name="Object1">First object to compare</param>
		/// <returns>True if equal; otherwise false</returns>
		public override bool Equals(Object Object1)
		{
			// DBNull and objects of other types never compare equal; two entities match on all
			// three column values, not on reference.
			if ((Object1 != null) && (Object1 != DBNull.Value) && (Object1 is SecurityAccessObjectTypeBase))
				return ValueEquals(this, (SecurityAccessObjectTypeBase) Object1);
			else
				return false;
		}

		/// <summary>
		/// Returns a hash code for the object.
		/// </summary>
		/// <returns>The hashcode</returns>
		public override int GetHashCode()
		{
			// The hash mixes all three columns, so it changes whenever a column changes; an entity
			// kept in a hashed collection must not be edited while there.
			return (ObjectTypeId.GetHashCode()^ObjectTypeDisplayName.GetHashCode()^ObjectTypeSystemName.GetHashCode());
		}

		/// <summary>
		/// Determines whether the value members of this instance equal those of another.
		/// </summary>
		/// <param name="toObject">Object to compare</param>
		/// <returns>True if equal; otherwise false</returns>
		public virtual bool Equals(SecurityAccessObjectTypeBase toObject)
		{
			if (toObject == null)
				return false;

			return ValueEquals(this, toObject);
		}

		
		/// <summary>
		/// Compares to objects to determine if their value are equal.
		/// This method doesn't overload Equals, since equals is not type specific
		/// </summary>
		public static bool ValueEquals(SecurityAccessObjectTypeBase Object1, SecurityAccessObjectTypeBase Object2)
		{
			if ((Object1 == null) && (Object2 == null))
				return true;

			if (((Object1 == null) && (Object2 != null))
				|| ((Object1 != null) && (Object2 == null)))
				return false;

			bool equal = true;
			if(!Object1.ObjectTypeId.Equals(Object2.ObjectTypeId)) equal = false; 
			if(Object1.ObjectTypeDisplayName != Object2.ObjectTypeDisplayName) equal = false;
			if(Object1.ObjectTypeSystemName != Object2.ObjectTypeSystemName) equal = false;
			return equal;
		}
		#endregion
	
		#region IDisposable members
		[NonSerialized]
		private ISite _site = null;
	
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.ComponentModel.ISite"/> object associated with the component; or null, if the component does not have a site.</returns>
		[XmlIgnore, SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			
			set { _site = value; }
		}
		
		[field: NonSerializedAttribute()]
		public event EventHandler Disposed;
		
		public virtual void Dispose()
		{
		    // The parent list link is cleared before the Disposed event is raised, so handlers see
		    // the entity already detached.
		    parentCollection = null;
			Dispose(true);		
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
		    if (disposing)
		    {
		        EventHandler handler = Disposed;

				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
		    }
		}
		#endregion
		
		#region EntityId
		
		[XmlIgnore]
		public virtual SecurityAccessObjectTypeKey EntityId
		{
			get
			{
				// The key is created lazily from the current id, so the first read of EntityId
				// captures whatever id is set at that moment.
				if (_entityId == null)
				{
					_entityId = new SecurityAccessObjectTypeKey( this );
				}
				return _entityId;
			}
			
			set
			{
				if ( value != null )
				{
					// A key assigned here is bound back to this entity, so later writes to the
					// key's id flow into the entity.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		private SecurityAccessObjectTypeKey _entityId;

		#endregion
		
		#region GetByKey Methods
		
		#endregion
		
		#region Custom Members
		
		#endregion

		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState 
		{ 
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("SecurityAccessObjectType").Append("|").Append( this.ObjectTypeId.ToString() ).ToString();;
				
				return entityTrackingKey;
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}

		#region ToString Method

		public override string ToString()
		{
			// Placeholders 4 and 5 put the type name first and an optional error line last; the
			// error line is left out when Error is empty.
			return string.Format(CultureInfo.InvariantCulture, @"{4}{3}- ObjectTypeId: {0}{3}- ObjectTypeDisplayName: {1}{3}- ObjectTypeSystemName: {2}{3}{5}",  this.ObjectTypeId, this.ObjectTypeDisplayName, this.ObjectTypeSystemName, Environment.NewLine, this.GetType(), this.Error.Length == 0? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		
		#region ColumnChanged/ColumnChanging Support
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column to be changed.</param>
		public virtual void OnColumnChanging(SecurityAccessObjectTypeColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column to be changed.</param>
		public virtual void OnColumnChanged(SecurityAccessObjectTypeColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column to be changed.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanging(SecurityAccessObjectTypeColumn column, object value)
		{
			// When changed entities are not to be tracked, the first edit to a tracked entity that
			// is not newly added drops it from the entity manager by its tracking key.
			if (this.IsEntityTracked && this.EntityState != Entities.EntityState.Added && !EntityManager.TrackChangedEntities) 
				EntityManager.StopTracking(this.entityTrackingKey);
				
			if(!this.SuppressEntityEvents)
			{
				SecurityAccessObjectTypeEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new SecurityAccessObjectTypeEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that was changed.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanged(SecurityAccessObjectTypeColumn column, object value)
		{
			if(!this.SuppressEntityEvents)
			{
				SecurityAccessObjectTypeEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new SecurityAccessObjectTypeEventArgs(column, value));
				}
				// Collection notification runs only inside this unsuppressed branch, and
				// OnEntityChanged also stays quiet during an edit transaction, so a bound list
				// hears of the change only once the edit is committed.
				this.OnEntityChanged();
			}
		}
		
		#endregion
		
		#region SecurityAccessObjectTypeEntityData class

		/// <summary>
		/// Stores the column data for the <see cref="SecurityAccessObjectTypeBase"/> entity.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SecurityAccessObjectTypeEntityData : System.ICloneable, ICloneableEx
		{
			public System.Byte ObjectTypeId;
			/// <summary>
			/// Both names default to empty strings rather than null, so a new entity passes the
			/// not-null rules and the hash code does not meet a null name until one is assigned.
			/// </summary>
			public System.String ObjectTypeDisplayName = string.Empty;
			public System.String ObjectTypeSystemName = string.Empty;
			public System.Byte OriginalObjectTypeId;
			
			/// <summary>
			/// Performs a deep copy of this object.
			/// </summary>
			/// <returns>A deep copy of this object.</returns>
			public object Clone()
			{
				SecurityAccessObjectTypeEntityData _tmp = new SecurityAccessObjectTypeEntityData();
				
				_tmp.ObjectTypeId = this.ObjectTypeId;
				_tmp.OriginalObjectTypeId = this.OriginalObjectTypeId;
				
				_tmp.ObjectTypeDisplayName = this.ObjectTypeDisplayName;
				_tmp.ObjectTypeSystemName = this.ObjectTypeSystemName;
				
				
				_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}
			
			/// <summary>
			/// Performs a deep copy of this object.
			/// </summary>
			/// <param name="existingCopies">A hashtable of copies from the current operation.</param>
			/// <returns>A deep copy of this object.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();
					
				SecurityAccessObjectTypeEntityData _tmp = new SecurityAccessObjectTypeEntityData();
				
				_tmp.ObjectTypeId = this.ObjectTypeId;
				_tmp.OriginalObjectTypeId = this.OriginalObjectTypeId;
				
				_tmp.ObjectTypeDisplayName = this.ObjectTypeDisplayName;
				_tmp.ObjectTypeSystemName = this.ObjectTypeSystemName;
				
				
				_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}
			/// <summary>
			/// Represents the current entity state.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			
			/// <summary>
			/// New data blocks start as Added, so an entity built with the default constructor is
			/// treated as new until its state is set otherwise.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
		}
		#endregion

		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
	/// <summary>
	/// Provides data for the column changed and column changing events.
	/// </summary>
	/// <remarks>
	/// The ColumnChanging and ColumnChanged events occurs when changing the 
	/// value of a property and after a property has been changed.
	/// </remarks>
	
	public class SecurityAccessObjectTypeEventArgs : System.EventArgs
	{
		#region Private Members
		
		// The column associated with this event.
		private SecurityAccessObjectTypeColumn column;
		
		// The new value of the column.
		private object value;
		#endregion
		
		/// <summary>
		/// Initializes a new instance of the SecurityAccessObjectTypeEventArgs class.
		/// </summary>
		/// <param name="column">The column.</param>
		public SecurityAccessObjectTypeEventArgs(SecurityAccessObjectTypeColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the SecurityAccessObjectTypeEventArgs class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The new value of the column.</param>
		public SecurityAccessObjectTypeEventArgs(SecurityAccessObjectTypeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// The associated column.
		/// </summary>
		/// <value>The column associated with the event.</value>
		public SecurityAccessObjectTypeColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// The new value.
		/// </summary>
		/// <value>The new value of the column.</value>
		public object Value
		{
			get { return this.value; }
		}
	}//End class
	
	/// <summary>
	/// Compares <see cref="SecurityAccessObjectType"/> entities by a chosen column.
	/// </summary>
	public class SecurityAccessObjectTypeComparer : System.Collections.Generic.IComparer<SecurityAccessObjectType>
	{
		#region Private Members

		private SecurityAccessObjectTypeColumn whichComparison;
		
		#endregion
		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeComparer"/> class.
		/// </summary>
		public SecurityAccessObjectTypeComparer()
		{
			this.whichComparison = SecurityAccessObjectTypeColumn.ObjectTypeId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectTypeComparer"/> class.
		/// </summary>
		public SecurityAccessObjectTypeComparer(SecurityAccessObjectTypeColumn column)
		{
			this.whichComparison = column;
		}
		
		#endregion
		
		#region IComparer<SecurityAccessObjectType> Members

		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a">The first object of type <see cref="SecurityAccessObjectType"/> to compare.</param>
		/// <param name="b">The second object of type <see cref="SecurityAccessObjectType"/> to compare.</param>
		/// <returns>true if the specified objects are equal; otherwise, false.</returns>
		public bool Equals(SecurityAccessObjectType a, SecurityAccessObjectType b)
		{
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		/// <param name="entity">The <see cref="object" /> for which a hash code is to be returned.</param>
		/// <returns>The hash code for the specified object.</returns>
		public int GetHashCode(SecurityAccessObjectType entity)
		{
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">The first object of type <see cref="SecurityAccessObjectType"/> to compare.</param>
		/// <param name="b">The second object of type <see cref="SecurityAccessObjectType"/> to compare.</param>
		/// <returns>Less than zero if a is less than b, zero if a is equal to b, or greater than zero if a is greater than b.</returns>
		public int Compare(SecurityAccessObjectType a, SecurityAccessObjectType b)
		{
			// Comparison is by the property whose name matches the chosen column; without a column
			// argument the first column, ObjectTypeId, is used.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>
		/// Gets or sets the comparison.
		/// </summary>
		/// <value>The comparison.</value>
		public SecurityAccessObjectTypeColumn WhichComparison
		{
			get {return whichComparison;}
			set {this.whichComparison = value;}
		}

		#endregion
	
	}//End Comparer Class
	#region SecurityAccessObjectTypeKey Class

	/// <summary>
	/// Represents the unique identifier (primary key) for an item of type <see cref="SecurityAccessObjectType"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SecurityAccessObjectTypeKey : EntityKeyBase
	{
		#region Private Members
			
		SecurityAccessObjectTypeBase _entity;
		
		
		
		private System.Byte _objectTypeId;
				
		#endregion
	
		#region Constructors	
		///<summary>
		/// Creates a new instance of the SecurityAccessObjectTypeKey class.
		///</summary>
		public SecurityAccessObjectTypeKey()
		{}
				
		/// <summary>
		///  Creates a new instance of the SecurityAccessObjectTypeKey class.
		/// </summary>
		/// <param name="entity">The associated entity.</param>
		public SecurityAccessObjectTypeKey(SecurityAccessObjectTypeBase entity)
		{
			Entity = entity;
			if(entity != null)
			{
				this.ObjectTypeId = entity.ObjectTypeId;
			}
		}

				
		///<summary>
		/// Creates a new instance of the SecurityAccessObjectTypeKey class.
		///</summary>
		public SecurityAccessObjectTypeKey( System.Byte _objectTypeId )
		{
			this.ObjectTypeId = _objectTypeId;
		}

		#endregion

		#region Properties	
					
		/// <summary>
		/// Gets or sets the associated entity
		/// </summary>
		/// <value>The associated entity.</value>
		public SecurityAccessObjectTypeBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}
				
		///<summary>
		/// Gets or sets the ObjectTypeId property.
		///</summary>
		public System.Byte ObjectTypeId
		{
			get
			{ 
				return _objectTypeId;
			}
			
			set
			{
				// Setting the key's id also sets the bound entity's id, whose setter writes back
				// here; the entity's equality check stops the cycle after one pass.
				if( Entity != null )
					Entity.ObjectTypeId = value;
			
				_objectTypeId = value;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Initializes the property values of this instance with the supplied values.
		/// </summary>
		/// <param name="values">An array of property values have the same order as the primary key property list.</param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null value loads as 0; any other value is converted to a byte, and
				// an out-of-range or non-numeric value fails inside the conversion.
				this.ObjectTypeId = values["ObjectTypeId"] == null? (System.Byte) 0 : (System.Byte)EntityUtil.ChangeType(values["ObjectTypeId"], typeof(System.Byte));
		
			}
		}
		
		/// <summary>
		/// Converts this instance to an <see cref="IDictionary"/> instance.
		/// </summary>
		/// <returns>An <see cref="IDictionary"/> that represents this instance.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			values.Add("ObjectTypeId", this.ObjectTypeId);
			
			return values;
		}
		#endregion

		#region ToString Method

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		/// <returns>A string that represents this instance.</returns> 
		public override string ToString()
		{
		    return String.Format( @"ObjectTypeId: {0}{1}",
			this.ObjectTypeId, Environment.NewLine);
		}
		#endregion
	}//End struct Primary Key
	#endregion
}
