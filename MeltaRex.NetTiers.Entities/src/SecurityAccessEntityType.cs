using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Serialization;
using System.Data.Common;
using System.Globalization;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Object representation for the 'Security_Access_Entity_Type' table.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class SecurityAccessEntityTypeBase : EntityBase, ISecurityAccessEntityType, IEntityId<SecurityAccessEntityTypeKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// entityData holds the current values, _originalData the last accepted values, and
		/// backupData the values saved by BeginEdit for CancelEdit to restore.
		/// </summary>
		private SecurityAccessEntityTypeEntityData entityData;
		private SecurityAccessEntityTypeEntityData _originalData;
		private SecurityAccessEntityTypeEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized] private TList<SecurityAccessEntityType> parentCollection;
		private SecurityAccessEntityTypeKey _entityId;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, a repeat BeginEdit keeps
		/// the first backup, and the parent list gets no change notices.
		/// </summary>
		private bool inTxn = false;
		#endregion

		#region Public Properties
		
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage = "EntityTypeId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Byte EntityTypeId 
		{
			get { return entityData.EntityTypeId; }
			set
			{
				// An equal value returns early, so no events fire and the state stays Unchanged.
				if ( entityData.EntityTypeId == value )
					return;
					
				// Changing events run before the store and carry the old value; Changed events run
				// after and carry the new one.
				OnPropertyChanging("EntityTypeId");
				OnColumnChanging(SecurityAccessEntityTypeColumn.EntityTypeId, entityData.EntityTypeId);
				entityData.EntityTypeId = value;
				// Keeps the cached key in step with the primary key column; reading EntityId here
				// creates the key if it does not exist yet.
				this.EntityId.EntityTypeId = value;
				// Only Unchanged moves to Changed; Added and other states are kept, so a new
				// record still inserts.
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SecurityAccessEntityTypeColumn.EntityTypeId, entityData.EntityTypeId);
				OnPropertyChanged("EntityTypeId");
			}
		}
		
		[Browsable(false)]
		public virtual System.Byte OriginalEntityTypeId
		{
			get { return entityData.OriginalEntityTypeId; }
			set { entityData.OriginalEntityTypeId = value; }
		}
		
		[DataObjectField(false, false, false, 50)]
		[Required(ErrorMessage = "EntityTypeDisplayName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String EntityTypeDisplayName 
		{
			get { return entityData.EntityTypeDisplayName; }
			set
			{
				if ( entityData.EntityTypeDisplayName == value )
					return;
					
				OnPropertyChanging("EntityTypeDisplayName");
				OnColumnChanging(SecurityAccessEntityTypeColumn.EntityTypeDisplayName, entityData.EntityTypeDisplayName);
				entityData.EntityTypeDisplayName = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SecurityAccessEntityTypeColumn.EntityTypeDisplayName, entityData.EntityTypeDisplayName);
				OnPropertyChanged("EntityTypeDisplayName");
			}
		}
		
		[DataObjectField(false, false, false, 50)]
		[Required(ErrorMessage = "EntityTypeSystemName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String EntityTypeSystemName 
		{
			get { return entityData.EntityTypeSystemName; }
			set
			{
				if ( entityData.EntityTypeSystemName == value )
					return;
					
				OnPropertyChanging("EntityTypeSystemName");
				OnColumnChanging(SecurityAccessEntityTypeColumn.EntityTypeSystemName, entityData.EntityTypeSystemName);
				entityData.EntityTypeSystemName = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SecurityAccessEntityTypeColumn.EntityTypeSystemName, entityData.EntityTypeSystemName);
				OnPropertyChanged("EntityTypeSystemName");
			}
		}
		#endregion		
		#region Construction
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessEntityTypeBase"/> class.
		/// </summary>
		public SecurityAccessEntityTypeBase()
		{
			this.entityData = new SecurityAccessEntityTypeEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessEntityTypeBase"/> class.
		/// </summary>
		public SecurityAccessEntityTypeBase(System.Byte _entityTypeId, System.String _entityTypeDisplayName, System.String _entityTypeSystemName)
		{
			this.entityData = new SecurityAccessEntityTypeEntityData();
			this.backupData = null;

			// Goes through the setters, so a new record starts in state Added with change events
			// raised for each field.
			this.EntityTypeId = _entityTypeId;
			this.EntityTypeDisplayName = _entityTypeDisplayName;
			this.EntityTypeSystemName = _entityTypeSystemName;
		}
		
		/// <summary>
		/// A simple factory method to create a new instance of the <see cref="SecurityAccessEntityTypeBase"/> class.
		/// </summary>
		public static SecurityAccessEntityType CreateSecurityAccessEntityType(System.Byte _entityTypeId, System.String _entityTypeDisplayName, System.String _entityTypeSystemName)
		{
			SecurityAccessEntityType newInstance = new SecurityAccessEntityType();
			newInstance.EntityTypeId = _entityTypeId;
			newInstance.EntityTypeDisplayName = _entityTypeDisplayName;
			newInstance.EntityTypeSystemName = _entityTypeSystemName;
			
			return newInstance;
		}
		#endregion Construction

		#region Source Based Validation

		///<summary>
		///Adds validation rules for this type.
		///</summary>
		protected override void AddValidationRules()
		{
			// Each string field gets a not-null rule and a 50-character limit, matching the size
			// given in its DataObjectField attribute.
			ValidationRules.AddRule
			(
			new Validation.ValidationRuleHandler(Validation.CommonRules.NotNull),
			new Validation.ValidationRuleArgs("EntityTypeDisplayName", "Entity Type Display Name"));

			ValidationRules.AddRule
			(
			 new Validation.ValidationRuleHandler(Validation.CommonRules.StringMaxLength),
			 new Validation.CommonRules.MaxLengthRuleArgs("EntityTypeDisplayName", "Entity Type Display Name", 50));
			ValidationRules.AddRule
			(
			new Validation.ValidationRuleHandler(Validation.CommonRules.NotNull),
			new Validation.ValidationRuleArgs("EntityTypeSystemName", "Entity Type System Name"));

			ValidationRules.AddRule
			(
			 new Validation.ValidationRuleHandler(Validation.CommonRules.StringMaxLength),
			 new Validation.CommonRules.MaxLengthRuleArgs("EntityTypeSystemName", "Entity Type System Name", 50));

		}
		#endregion
		
		#region Properties
		[Browsable(false), XmlIgnore] 
		public override string TableName
		{
			get { return "Security_Access_Entity_Type"; }
		}
		
		[Browsable(false), XmlIgnore] 
		public override string[] TableColumns
		{
			get
			{
				// Holds the database column names in the order of the properties above; a new
				// array is built on every read.
				return new string[]
				{
					@"Entity_Type_ID", 
					@"Entity_Type_Display_Name", 
					@"Entity_Type_System_Name"
				
				};
			}
		}
		#endregion
		
		#region CancelAddNew event
		[field:NonSerialized] public event CancelAddNewEventHandler CancelAddNew;
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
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
		#endregion
		
		#region IEditableObject methods
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls from data binding are ignored, so CancelEdit restores the
			// values from the first call.
			if (!inTxn) 
			{
				this.backupData = this.entityData.Clone() as SecurityAccessEntityTypeEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit() 
		{
			if (inTxn) 
			{
				// Restores the values, and with them the EntityState held inside the data block.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row that binding added and then cancelled is taken back out of its parent
				// list.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove(this as SecurityAccessEntityType);
				}
			}
		}

		void IEditableObject.EndEdit() 
		{
			if (inTxn) 
			{
				this.backupData = null;
				// If nothing is dirty, the state is left as it was.
				if (this.IsDirty)
				{
					// A row added through binding becomes Added on its first commit; an existing
					// row only moves from Unchanged to Changed.
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion

		#region Parent/Child Navigation
		
		/// <summary>
		/// Gets or Sets ParentCollection.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set
			{
				this.parentCollection = value as TList<SecurityAccessEntityType>;
			}
		}
		
		private void OnEntityChanged()
		{
            // Parent list notices are held back during an edit and while events are suppressed.
            if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as SecurityAccessEntityType);
			}
		} 
		#endregion 
				
		#region Copy Methods
		#region Source Based
		/// <summary>
		/// Creates a new instance of the SecurityAccessEntityType Class.
		/// </summary>
		/// <param name="existingCopies">A list of existing copied (IEntity) objects.</param>
		protected virtual SecurityAccessEntityType Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			SecurityAccessEntityType copy = new SecurityAccessEntityType();
			// The copy is registered before its fields are set, so a cyclic graph finds this copy
			// instead of copying again; passing the same object twice makes Hashtable.Add throw.
			existingCopies.Add(this, copy);
			// Events stay off while fields are set, so the copy fires no change events and joins
			// no parent list.
			copy.SuppressEntityEvents = true;
			copy.EntityTypeId = this.EntityTypeId;
			copy.OriginalEntityTypeId = this.OriginalEntityTypeId;
			copy.EntityTypeDisplayName = this.EntityTypeDisplayName;
			copy.EntityTypeSystemName = this.EntityTypeSystemName;
			// Copied last, because the setters above could otherwise have moved the state to
			// Changed.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		#endregion
		
		#region Interfaces Implementation
		/// <summary>
		/// Creates a new instance that is a copy of the current instance.
		/// </summary>
		public virtual SecurityAccessEntityType Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new instance that is a copy of the current instance.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new instance that is a copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">A list of existing copied (IEntity) objects.</param>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Creates a new instance that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		public static object MakeCopyOf(object x)
		{
			if ( x == null ) return null;
			if ( x is ICloneable )
			{
				return ((ICloneable)x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a new instance that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">A list of existing copied (IEntity) objects.</param>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if ( x == null ) return null;
			if ( existingCopies != null && existingCopies.Contains(x) ) return existingCopies[x];
			// ICloneableEx is tried first, so the shared copy map reaches objects that support it.
			if ( x is ICloneableEx )
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			if ( x is ICloneable )
			{
				return ((ICloneable)x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Deep Copies this instance.
		/// </summary>
		public virtual SecurityAccessEntityType DeepCopy()
		{
			return EntityHelper.Clone<SecurityAccessEntityType>(this as SecurityAccessEntityType);
		}
		#endregion
		#endregion
		#region Data Properties
		/// <summary>
		/// Cancels the changes.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Ends any open edit first, so a later BeginEdit starts from the restored values.
			obj.CancelEdit();
			this.entityData = null;
			// With no accepted values yet, the entity goes back to defaults: zero id, empty
			// strings, state Added.
			if ( this._originalData != null )
			{
				this.entityData = this._originalData.Clone() as SecurityAccessEntityTypeEntityData;
			}
			else
			{
				this.entityData = new SecurityAccessEntityTypeEntityData();
			}
		}
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// After calling this method, properties such as <see cref="IsDirty"/>and <see cref="IsNew"/> will be false.
		/// Additionally, the <see cref="EntityState"/> value will be set to <c>Unchanged</c>, and the orignal values will
		/// be updated to the new, <c>Unchanged</c> values.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Takes a separate copy, so later edits to entityData do not change the accepted
			// values.
			this._originalData = this.entityData.Clone() as SecurityAccessEntityTypeEntityData;
		}
		
		/// <summary>
		/// Determines whether this instance has changes. Has the EntityType property value changed?
		/// </summary>
		/// <param name="column"></param>
		public bool IsPropertyChanged(SecurityAccessEntityTypeColumn column)
		{
			if (_originalData == null)
				return true;
			switch ( column )
			{
				case SecurityAccessEntityTypeColumn.EntityTypeId:
					return entityData.EntityTypeId != _originalData.EntityTypeId;
				case SecurityAccessEntityTypeColumn.EntityTypeDisplayName:
					return entityData.EntityTypeDisplayName != _originalData.EntityTypeDisplayName;
				case SecurityAccessEntityTypeColumn.EntityTypeSystemName:
					return entityData.EntityTypeSystemName != _originalData.EntityTypeSystemName;
				default:
					return false;
			}
		}
		/// <summary>
		/// Determines whether the specified column (as a string value) has changed.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column name has changed; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentNullException">if the columnName is <c>null</c>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">if the columnName is not a known column.</exception>
		public override bool IsPropertyChanged(string columnName)
		{
			// An unknown or null name throws from the enum lookup, as listed in the exceptions
			// above.
			var type = EntityHelper.GetEnumValue<SecurityAccessEntityTypeColumn>(columnName);
			return IsPropertyChanged(type);
		}
		/// <summary>
		/// Determines whether this instance has changes. Has any entity property value changed?
		/// </summary>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool dataHasChanged = false;
			dataHasChanged = dataHasChanged || entityData.EntityTypeId != _originalData.EntityTypeId;
			dataHasChanged = dataHasChanged || entityData.EntityTypeDisplayName != _originalData.EntityTypeDisplayName;
			dataHasChanged = dataHasChanged || entityData.EntityTypeSystemName != _originalData.EntityTypeSystemName;
			return dataHasChanged;
		}
		/// <summary>
		/// Gets the original (the property values as it exists in the backing data source).
		/// </summary>
		/// <returns>
		/// A new instance of the <see cref="SecurityAccessEntityType"/> class
		/// with the property values of the original row (before any changes were made).
		/// </returns>
		public SecurityAccessEntityType GetOriginalEntity()
		{
            // The copy is built through the factory, so it is in state Added and is not the
            // tracked instance.
            if (this._originalData != null)
                return SecurityAccessEntityTypeBase.CreateSecurityAccessEntityType(this._originalData.EntityTypeId, this._originalData.EntityTypeDisplayName, this._originalData.EntityTypeSystemName);
            // With no accepted values, the current values are returned.
            return (SecurityAccessEntityType) this.Clone();
		}
		#endregion

		#region Equals Methods
		/// <summary>Determines whether the specified object is equal to this instance.</summary>
		/// <param name="Object1"></param>
		/// <returns>true if the objects are equal; false otherwise.</returns>
		public override bool Equals(Object Object1)
		{
			// DBNull is treated as no value and is never equal.
			if ( Object1 == null || Object1 == System.DBNull.Value ) return false;
			if ( Object1 is SecurityAccessEntityTypeBase ) return ValueEquals(((SecurityAccessEntityTypeBase)this), ((SecurityAccessEntityTypeBase)Object1) );
			return false;
		}

		/// <summary>
		/// Returns the hashcode of the object.
		/// </summary>
		/// <returns>An integer value that specifies a hashcode for this object.</returns>
		public override int GetHashCode()
		{
			// A null display or system name throws here, although the validation rules only report
			// a null.
			return (EntityTypeId.GetHashCode() ^ EntityTypeDisplayName.GetHashCode() ^ EntityTypeSystemName.GetHashCode());
		}

		/// <summary>Determines whether the specified <see cref="SecurityAccessEntityTypeBase"/> object has the same value as this instance.</summary>
		/// <param name="toObject">A <see cref="SecurityAccessEntityTypeBase"/> object to compare to this instance.</param>
		/// <returns>true if <c>toObject</c> has the same value as this instance; otherwise, false.</returns>
		public virtual bool Equals(SecurityAccessEntityTypeBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals( this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="SecurityAccessEntityTypeBase"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="SecurityAccessEntityTypeBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="SecurityAccessEntityTypeBase"/> to compare. </param>
		/// <returns>true if Object1 is the same instance as Object2 or if both are null references or if objx.Equals(objy) returns true; otherwise, false.</returns>
		public static bool ValueEquals(SecurityAccessEntityTypeBase Object1, SecurityAccessEntityTypeBase Object2)
		{
			if (Object1 == null && Object2 == null) return true;
            if ((Object1 == null) || (Object2 == null)) return false;
            bool equal = true;
			// All fields are compared, not just the key, so two rows with the same id but
			// different names are not equal.
			if ( !(Object1.EntityTypeId == Object2.EntityTypeId) ) equal = false;
			
			if ( !(Object1.EntityTypeDisplayName == Object2.EntityTypeDisplayName) ) equal = false;
			
			if ( !(Object1.EntityTypeSystemName == Object2.EntityTypeSystemName) ) equal = false;
			
			return equal;
		}
		#endregion

		#region IComponent members
		private ISite _site;
		[field: NonSerialized] public event EventHandler Disposed;
		/// <summary>
		/// The site of the component
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}

		/// <summary>
		/// Releases resources used by the entity object.
		/// </summary>
		public virtual void Dispose()
		{
			// Drops the list link before Disposed fires, so handlers cannot reach the parent list
			// through this entity.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = this.Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Primary Key(s)

		///<summary>
		/// Provides a strongly-typed unique identifier for this <see cref="SecurityAccessEntityType"/> instance.
		///</summary>
		[XmlIgnore]
	    public virtual SecurityAccessEntityTypeKey EntityId
		{
			get
			{
				// Created on first read and kept, so the key stays bound to this entity.
				if ( _entityId == null )
				{
					_entityId = new SecurityAccessEntityTypeKey(this);
				}
				return _entityId;
			}
            set
            {
                if (value != null)
                {
                    // Binding the key to this entity makes later key id changes write through to
                    // the record.
                    value.Entity = this;
                }
                _entityId = value;
            }
		}

		#endregion

		#region Misc Table Properties

		#region EntityState
		
		/// <summary>
		///	Gets/Sets the EntityState.
		/// </summary>
		[Browsable(false), XmlIgnore] 	
		public override EntityState EntityState
		{
			// The state lives in the data block, so CancelEdit and CancelChanges restore it along
			// with the values.
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}
		#endregion EntityState

		#region EntityTrackingKey
		[XmlIgnore] 
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the id at first read, e.g. "SecurityAccessEntityType|5"; later
				// id changes do not update it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("SecurityAccessEntityType").Append("|").Append(this.EntityTypeId.ToString()).ToString();
				return this.entityTrackingKey;
			}
			// A null value is ignored, so the key is never cleared this way.
			set { if (value != null) entityTrackingKey = value; }
		}
		#endregion EntityTrackingKey
		#endregion
	
		#region ToString Method
		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>A System.String that represents the current System.Object.</returns>
        public override string ToString()
		{
			// The error line is added only when Error is not empty.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- EntityTypeId: {0}{3}- EntityTypeDisplayName: {1}{3}- EntityTypeSystemName: {2}{3}{5}", this.EntityTypeId, this.EntityTypeDisplayName, this.EntityTypeSystemName, Environment.NewLine, GetType(), this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", this.Error));
		} // End of ToString method
		
		#endregion

		#region Changed Event Handling
		public virtual void OnColumnChanging(SecurityAccessEntityTypeColumn column)
		{
			OnColumnChanging(column, null);
		}

		public virtual void OnColumnChanged(SecurityAccessEntityTypeColumn column)
		{
			OnColumnChanged(column, null);
		}

		public virtual void OnColumnChanging(SecurityAccessEntityTypeColumn column, object value)
		{
			// When tracking of changed entities is off, editing anything but a new record removes
			// it from the tracking cache.
			if ( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities )
				EntityManager.StopTracking(this.entityTrackingKey);
			if (!SuppressEntityEvents) 
			{            
				SecurityAccessEntityTypeEventHandler handler = ColumnChanging;
				if (handler != null) 
				{
					handler(this, new SecurityAccessEntityTypeEventArgs(column, value));
				}
			}   
		}

		public virtual void OnColumnChanged(SecurityAccessEntityTypeColumn column, object value)
		{
       		if (!SuppressEntityEvents) 
			{            
				SecurityAccessEntityTypeEventHandler handler = ColumnChanged;
				if (handler != null) 
				{
					handler(this, new SecurityAccessEntityTypeEventArgs(column, value));
				}
				// The parent list is told only after the Changed handlers have run.
				OnEntityChanged();
			}   
		}
		
		[field: NonSerialized] public event SecurityAccessEntityTypeEventHandler ColumnChanging;
		[field: NonSerialized] public event SecurityAccessEntityTypeEventHandler ColumnChanged;
		#endregion
		
		#region EntityData class
		/// <summary>
		/// 	The data structure representation of the 'Security_Access_Entity_Type' table.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)] 
		protected internal class SecurityAccessEntityTypeEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations

			public System.Byte EntityTypeId;
			public System.Byte OriginalEntityTypeId;
			/// <summary>
			/// Strings start empty rather than null, so GetHashCode works on a new record.
			/// </summary>
			public System.String EntityTypeDisplayName = string.Empty;
			public System.String EntityTypeSystemName = string.Empty;			
			#endregion
			
			#region ICloneable Methods
			public object Clone()
			{
				var copy = new SecurityAccessEntityTypeEntityData();
				copy.EntityTypeId = this.EntityTypeId;
				copy.OriginalEntityTypeId = this.OriginalEntityTypeId;
				copy.EntityTypeDisplayName = this.EntityTypeDisplayName;
				copy.EntityTypeSystemName = this.EntityTypeSystemName;
				// The state is copied along with the values, so backups and originals restore it
				// too.
				copy.EntityState = this.EntityState;
				return copy;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				// The map is created but never used; this data block holds no references to copy.
				if (existingCopies == null) existingCopies = new Hashtable();
				var copy = new SecurityAccessEntityTypeEntityData();
				copy.EntityTypeId = this.EntityTypeId;
				copy.OriginalEntityTypeId = this.OriginalEntityTypeId;
				copy.EntityTypeDisplayName = this.EntityTypeDisplayName;
				copy.EntityTypeSystemName = this.EntityTypeSystemName;
				copy.EntityState = this.EntityState;
				return copy;
			}
			#endregion	
			
			#region EntityState
			/// <summary>
			/// New data blocks start as Added, so a new entity is an insert until its state is set
			/// otherwise.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// Gets/Sets the current EntityState of the entity.
			/// <remarks>
			/// The EntityFactory will now set the correct EntityState in all entities it creates.
			/// </remarks>
			/// </summary>
			[Browsable(false), XmlIgnore] 
			public EntityState EntityState 
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			
			#endregion
		}
		#endregion
	}//End Entity Class

    #region SecurityAccessEntityTypeEventArgs class

	/// <summary>
	/// Provides data for the e:EntityTypeId<SecurityAccessEntityTypeColumn,System.Object> event.
	/// </summary>
	public class SecurityAccessEntityTypeEventArgs : System.EventArgs
	{
		#region Variable Declarations

		private SecurityAccessEntityTypeColumn column;
        private object value;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessEntityTypeEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column of the entity that changed.</param>
		public SecurityAccessEntityTypeEventArgs(SecurityAccessEntityTypeColumn column)
		{
			this.column = column;
		}

		/// <summary>
		///	The constructor.
		/// <param name="column">The column of the entity that changed.</param>
		/// <param name="value">The new value for the column in the entity that changed.</param>
		/// </summary>
		public SecurityAccessEntityTypeEventArgs(SecurityAccessEntityTypeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		#region Properties
		/// <summary>
		/// Gets the column that changed.
		/// </summary>
		public SecurityAccessEntityTypeColumn Column
		{
			get { return this.column; }
		}
		/// <summary>
		/// Gets the new value for the column in the entity that changed.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
		#endregion
	}//End SecurityAccessEntityTypeEventArgs
	#endregion

	/// <summary>
	/// Used to compare instances of type SecurityAccessEntityType.
	/// </summary>
	public class SecurityAccessEntityTypeComparer : IComparer<SecurityAccessEntityType>
	{
		#region Variable Declarations

		private SecurityAccessEntityTypeColumn whichComparison;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <c>SecurityAccessEntityTypeComparer</c> class.
		/// </summary>
		public SecurityAccessEntityTypeComparer()
		{
			this.whichComparison = SecurityAccessEntityTypeColumn.EntityTypeId;
		}
		/// <summary>
		/// Initializes a new instance of the <c>SecurityAccessEntityTypeComparer</c> class.
		/// </summary>
		/// <param name="column">Which column to compare.</param>
		public SecurityAccessEntityTypeComparer(SecurityAccessEntityTypeColumn column)
		{
			this.whichComparison = column;
		}
		/// <summary>
		/// Check if the two object are the same instance. If they are not, then check their value.
		/// </summary>
		/// <param name="a">Object to compare.</param>
		/// <param name="b">Object to compare.</param>
		/// <returns>Boolean value indicating whether the entities are the same.</returns>
		public bool Equals(SecurityAccessEntityType a, SecurityAccessEntityType b)
		{
			// Equal only on the chosen column.
			return this.Compare(a, b) == 0;
		}
		/// <summary>
		/// Gets the hash code of an entity.
		/// </summary>
		/// <param name="entity">Entity to get the hash code for.</param>
		/// <returns>Hash code for type SecurityAccessEntityType.</returns>
		public int GetHashCode(SecurityAccessEntityType entity)
		{
			// The hash covers all fields, so it may differ for two entities this comparer calls
			// equal.
			return entity.GetHashCode();
		}
		/// <summary>
		/// Performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>Signed number indicating the relative values of a and b.</returns>
		public int Compare(SecurityAccessEntityType a, SecurityAccessEntityType b)
		{
			// Compares on the property whose name matches the enum member's name.
			EntityPropertyComparer c = new EntityPropertyComparer( this.whichComparison.ToString() );
			return c.Compare(a, b);
		}
		#region Properties
		/// <summary>
		/// Gets or sets the column to compare.
		/// </summary>
		public SecurityAccessEntityTypeColumn WhichComparison
		{
			get { return this.whichComparison; }
			set	{ this.whichComparison = value; }
		}

		#endregion
	}
	#region SecurityAccessEntityTypeBase class
	///<summary>
	/// An object representation of the 'Security_Access_Entity_Type' table. [No description found]<br/>
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class SecurityAccessEntityType : SecurityAccessEntityTypeBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessEntityType"/> class.
		/// </summary>
		public SecurityAccessEntityType()
		{
		}
	} // End SecurityAccessEntityType class
	#endregion SecurityAccessEntityTypeBase class
	#region SecurityAccessEntityTypeKey Class

	/// <summary>
	/// Wraps the unique identifier values for the <see cref="SecurityAccessEntityType"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class SecurityAccessEntityTypeKey : EntityKeyBase
	{
        #region Private Members

		/// <summary>
		/// When set, a change to the key's id is also written into the entity's EntityTypeId.
		/// </summary>
		SecurityAccessEntityTypeBase _entity;

        byte _entityTypeId;

		#endregion

		#region Constructors
		///<summary>
		/// Creates a new <see cref="SecurityAccessEntityTypeKey"/> instance.
		///</summary>
		public SecurityAccessEntityTypeKey()
		{
		}

		///<summary>
		/// Creates a new <see cref="SecurityAccessEntityTypeKey"/> instance.
		///</summary>
		public SecurityAccessEntityTypeKey(SecurityAccessEntityTypeBase entity)
		{
		    Entity = entity;

			if ( entity != null )
			{
			    this.EntityTypeId = entity.EntityTypeId;
			}
		}

		///<summary>
		/// Creates a new <see cref="SecurityAccessEntityTypeKey"/> instance.
		///</summary>
		public SecurityAccessEntityTypeKey(System.Byte _entityTypeId)
		{

		    this.EntityTypeId = _entityTypeId;
		}

		#endregion Constructors
		#region Properties

		///<summary>
		/// Gets or sets the related SecurityAccessEntityType instance 
		///</summary>
		public SecurityAccessEntityTypeBase Entity
		{
		    get
		    {
		        return _entity;
		    }
		    set
		    {
		        _entity = value;
		    }
		}


		///<summary>
		/// The EntityTypeId property. 
		///</summary>
		public System.Byte EntityTypeId
		{
			get
			{
				return _entityTypeId;
			}
			set
			{
                // The entity setter writes back into its own key, which is this key whenever the
                // entity's EntityId returns it.
                if ( this.Entity != null ) this.Entity.EntityTypeId = value;
				_entityTypeId = value;
			}
		}
		#endregion Properties
		#region Methods
		///<summary>
		/// Provide a means to set and retrieve key values via column name.
		///</summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry resets the id to 0; a value outside 0 to 255 fails the
				// conversion.
				this.EntityTypeId = values["EntityTypeId"] != null ? (System.Byte)EntityUtil.ChangeType(values["EntityTypeId"], typeof(System.Byte)) : (byte)0;

			}
		}

		/// <summary>
		/// Provide a means to get key values via column name.
		/// </summary>
		/// <returns>An <see cref="System.Collections.IDictionary"/> instance containing the value and name pairs for this object.</returns>
		public override IDictionary ToDictionary()
		{
            IDictionary map = new Hashtable();

            // Must match the name that Load reads.
            map.Add("EntityTypeId", this.EntityTypeId);

			return map;
		}
		
		
		/// <summary>
		/// Produces a human-readable string that provides information about the <see cref="SecurityAccessEntityTypeKey"/>.
		/// </summary>
		/// <returns>A human-readable string that provides information about the <see cref="SecurityAccessEntityTypeKey"/>.</returns>
		public override string ToString()
		{
			return String.Format("EntityTypeId: {0}{1}",this.EntityTypeId, Environment.NewLine);
		} // End of ToString
		#endregion
	}
	#endregion

} // end namespace
