#region Using Directives
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization.Formatters;
using MeltaRex.NetTiers.Entities.Validation;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The base entity class that is associated with a database table row via the DataRepository class.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	[DataObject]
	public abstract class UserLogBase
					: EntityBase
					, IUserLog, IEntityId<UserLogKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{				
		#region Variable Declarations
		private UserLogEntityData entityData;
		private UserLogEntityData _originalData;
		private UserLogEntityData backupData;
		private string entityTrackingKey;
		
		/// <summary>
		/// This field is not serialized, so a deserialized entity has no parent collection until it
		/// is set again.
		/// </summary>
		[NonSerialized]
		private TList<UserLog> parentCollection;
		private UserLogKey _entityId;
		private bool inTxn = false;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogBase"/> class.
		/// </summary>
		public UserLogBase()
		{
			this.entityData = new UserLogEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogBase"/> class.
		/// </summary>
		/// <param name="_userId">The _user id.</param>
		/// <param name="_logDateTime">The _log date time.</param>
		/// <param name="_objectId">The _object id.</param>
		/// <param name="_objectType">Type of the _object.</param>
		/// <param name="_operationType">Type of the _operation.</param>
		/// <param name="_valueFrom">The _value from.</param>
		/// <param name="_valueTo">The _value to.</param>
		/// <param name="_operationTypeEnumId">The _operation type enum id.</param>
		/// <param name="_objectTypeEnumId">The _object type enum id.</param>
		public UserLogBase(System.Int16 _userId, System.DateTime? _logDateTime, System.Int32? _objectId, System.String _objectType, System.String _operationType, System.String _valueFrom, System.String _valueTo, System.Byte? _operationTypeEnumId, System.Byte? _objectTypeEnumId)
		{
			this.entityData = new UserLogEntityData();
			this.backupData = null;

			this.UserId = _userId;
			this.LogDateTime = _logDateTime;
			this.ObjectId = _objectId;
			this.ObjectType = _objectType;
			this.OperationType = _operationType;
			this.ValueFrom = _valueFrom;
			this.ValueTo = _valueTo;
			this.OperationTypeEnumId = _operationTypeEnumId;
			this.ObjectTypeEnumId = _objectTypeEnumId;
		}
		#endregion

		#region Static Factory methods
		/// <summary>
		/// Creates a new <see cref="UserLog"/> instance. 
		/// This function is only a wrapper for the real constructor, exists only for your convenience. 
		/// This method may be re-defined in the partial entity class.
		/// </summary>
		/// <param name="_userId">The _user id.</param>
		/// <param name="_logDateTime">The _log date time.</param>
		/// <param name="_objectId">The _object id.</param>
		/// <param name="_objectType">Type of the _object.</param>
		/// <param name="_operationType">Type of the _operation.</param>
		/// <param name="_valueFrom">The _value from.</param>
		/// <param name="_valueTo">The _value to.</param>
		/// <param name="_operationTypeEnumId">The _operation type enum id.</param>
		/// <param name="_objectTypeEnumId">The _object type enum id.</param>
		/// <returns>A new <see cref="UserLog"/> instance.</returns>
		public static UserLog CreateUserLog(System.Int16 _userId, System.DateTime? _logDateTime, System.Int32? _objectId, System.String _objectType, System.String _operationType, System.String _valueFrom, System.String _valueTo, System.Byte? _operationTypeEnumId, System.Byte? _objectTypeEnumId)
		{
			UserLog newUserLog = new UserLog();
			newUserLog.UserId = _userId;
			newUserLog.LogDateTime = _logDateTime;
			newUserLog.ObjectId = _objectId;
			newUserLog.ObjectType = _objectType;
			newUserLog.OperationType = _operationType;
			newUserLog.ValueFrom = _valueFrom;
			newUserLog.ValueTo = _valueTo;
			newUserLog.OperationTypeEnumId = _operationTypeEnumId;
			newUserLog.ObjectTypeEnumId = _objectTypeEnumId;
			return newUserLog;
		}
		#endregion

		#region Properties.
		
		/// <summary>
		/// 	Gets or sets the UserId property. 
		/// </summary>
		/// <value>This type is int16</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "UserId is required")]
		public virtual System.Int16 UserId
		{
			get
			{
				return this.entityData.UserId;
			}
			
			set
			{
				// A setter that receives the value already held returns here, before any event
				// fires or the state changes. Assigning the same value therefore never marks the
				// entity Changed. Strings are compared by value.
				if (this.entityData.UserId == value)
					return; // value not changed				
					
				OnPropertyChanging("UserId");
				OnColumnChanging(UserLogColumn.UserId, this.entityData.UserId);
				this.entityData.UserId = value;
				// Only Unchanged moves to Changed. Added and Deleted are left as they are, so
				// editing an unsaved row keeps it as an insert.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.UserId, this.entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the LogDateTime property. 
		/// </summary>
		/// <value>This type is datetime</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.DateTime? LogDateTime
		{
			get
			{
				return this.entityData.LogDateTime;
			}
			
			set
			{
				if (this.entityData.LogDateTime == value)
					return; // value not changed				
					
				OnPropertyChanging("LogDateTime");
				OnColumnChanging(UserLogColumn.LogDateTime, this.entityData.LogDateTime);
				this.entityData.LogDateTime = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.LogDateTime, this.entityData.LogDateTime);
				OnPropertyChanged("LogDateTime");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the ObjectId property. 
		/// </summary>
		/// <value>This type is int</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Int32? ObjectId
		{
			get
			{
				return this.entityData.ObjectId;
			}
			
			set
			{
				if (this.entityData.ObjectId == value)
					return; // value not changed				
					
				OnPropertyChanging("ObjectId");
				OnColumnChanging(UserLogColumn.ObjectId, this.entityData.ObjectId);
				this.entityData.ObjectId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.ObjectId, this.entityData.ObjectId);
				OnPropertyChanged("ObjectId");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the ObjectType property. 
		/// </summary>
		/// <value>This type is varchar</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String ObjectType
		{
			get
			{
				return this.entityData.ObjectType;
			}
			
			set
			{
				if (this.entityData.ObjectType == value)
					return; // value not changed				
					
				OnPropertyChanging("ObjectType");
				OnColumnChanging(UserLogColumn.ObjectType, this.entityData.ObjectType);
				this.entityData.ObjectType = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.ObjectType, this.entityData.ObjectType);
				OnPropertyChanged("ObjectType");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the OperationType property. 
		/// </summary>
		/// <value>This type is varchar</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String OperationType
		{
			get
			{
				return this.entityData.OperationType;
			}
			
			set
			{
				if (this.entityData.OperationType == value)
					return; // value not changed				
					
				OnPropertyChanging("OperationType");
				OnColumnChanging(UserLogColumn.OperationType, this.entityData.OperationType);
				this.entityData.OperationType = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.OperationType, this.entityData.OperationType);
				OnPropertyChanged("OperationType");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the ValueFrom property. 
		/// </summary>
		/// <value>This type is varchar</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String ValueFrom
		{
			get
			{
				return this.entityData.ValueFrom;
			}
			
			set
			{
				if (this.entityData.ValueFrom == value)
					return; // value not changed				
					
				OnPropertyChanging("ValueFrom");
				OnColumnChanging(UserLogColumn.ValueFrom, this.entityData.ValueFrom);
				this.entityData.ValueFrom = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.ValueFrom, this.entityData.ValueFrom);
				OnPropertyChanged("ValueFrom");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the ValueTo property. 
		/// </summary>
		/// <value>This type is varchar</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String ValueTo
		{
			get
			{
				return this.entityData.ValueTo;
			}
			
			set
			{
				if (this.entityData.ValueTo == value)
					return; // value not changed				
					
				OnPropertyChanging("ValueTo");
				OnColumnChanging(UserLogColumn.ValueTo, this.entityData.ValueTo);
				this.entityData.ValueTo = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.ValueTo, this.entityData.ValueTo);
				OnPropertyChanged("ValueTo");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the LogId property. 
		/// </summary>
		/// <value>This type is int</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		[ReadOnlyAttribute(false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "LogId is required")]
		public virtual System.Int32 LogId
		{
			get
			{
				return this.entityData.LogId;
			}
			
			set
			{
				if (this.entityData.LogId == value)
					return; // value not changed				
					
				OnPropertyChanging("LogId");
				OnColumnChanging(UserLogColumn.LogId, this.entityData.LogId);
				this.entityData.LogId = value;
				// The key object is kept in step with LogId so that lookups by EntityId see the
				// new value. The EntityId getter creates the key lazily from this entity if none
				// has been set yet.
				this.EntityId.LogId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.LogId, this.entityData.LogId);
				OnPropertyChanged("LogId");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the OperationTypeEnumId property. 
		/// </summary>
		/// <value>This type is tinyint</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Byte? OperationTypeEnumId
		{
			get
			{
				return this.entityData.OperationTypeEnumId;
			}
			
			set
			{
				if (this.entityData.OperationTypeEnumId == value)
					return; // value not changed				
					
				OnPropertyChanging("OperationTypeEnumId");
				OnColumnChanging(UserLogColumn.OperationTypeEnumId, this.entityData.OperationTypeEnumId);
				this.entityData.OperationTypeEnumId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.OperationTypeEnumId, this.entityData.OperationTypeEnumId);
				OnPropertyChanged("OperationTypeEnumId");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the ObjectTypeEnumId property. 
		/// </summary>
		/// <value>This type is tinyint</value>		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Byte? ObjectTypeEnumId
		{
			get
			{
				return this.entityData.ObjectTypeEnumId;
			}
			
			set
			{
				if (this.entityData.ObjectTypeEnumId == value)
					return; // value not changed				
					
				OnPropertyChanging("ObjectTypeEnumId");
				OnColumnChanging(UserLogColumn.ObjectTypeEnumId, this.entityData.ObjectTypeEnumId);
				this.entityData.ObjectTypeEnumId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogColumn.ObjectTypeEnumId, this.entityData.ObjectTypeEnumId);
				OnPropertyChanged("ObjectTypeEnumId");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the ObjectTypeEnumIdSource property. 
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[XmlIgnore()][Browsable(false)]		
		public virtual UserLogObjectTypeEnum ObjectTypeEnumIdSource
		{
			get
			{
				return this.entityData.ObjectTypeEnumIdSource;
			}
			
			set
			{
				this.entityData.ObjectTypeEnumIdSource = value;
			}
		}

		/// <summary>
		/// 	Gets or sets the OperationTypeEnumIdSource property. 
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[XmlIgnore()][Browsable(false)]		
		public virtual UserLogOperationTypeEnum OperationTypeEnumIdSource
		{
			get
			{
				return this.entityData.OperationTypeEnumIdSource;
			}
			
			set
			{
				this.entityData.OperationTypeEnumIdSource = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the UserLogDetailsXml property. 
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual UserLogDetailsXml UserLogDetailsXml
		{
			get
			{
				return this.entityData.UserLogDetailsXml;
			}
			
			set
			{
				this.entityData.UserLogDetailsXml = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the UserLogDetails property. 
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual UserLogDetails UserLogDetails
		{
			get
			{
				return this.entityData.UserLogDetails;
			}
			
			set
			{
				this.entityData.UserLogDetails = value;
			}
		}
		#endregion

		#region Validation Rules
		
		/// <summary>
		/// Add rules for each of the properties in the class
		/// </summary>
		protected override void AddValidationRules()
		{
			// Each length limit matches the column size declared in DataObjectField: 50 for the
			// type names and 255 for the before and after values. A null string passes.
			this.ValidationRules.AddRule (CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectType", "Object Type", 50));
			this.ValidationRules.AddRule (CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("OperationType", "Operation Type", 50));
			this.ValidationRules.AddRule (CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ValueFrom", "Value From", 255));
			this.ValidationRules.AddRule (CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ValueTo", "Value To", 255));
		}
		#endregion
		
		#region Table Meta Data
		/// <summary>
		/// 	Returns the name of the table in the DataSource that this class maps to.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string TableName
		{
			get { return "User_Log"; }
		}
		
		/// <summary>
		/// 	Returns the enumerable list of the columns names of the table in the DataSource that this class maps to.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{
				// The column order matches the field order used by the constructor and by Copy,
				// with LogId in eighth place.
				string[] list =  { "User_ID", "Log_DateTime", "Object_Id", "Object_Type", "Operation_Type", "Value_From", "Value_To", "Log_ID", "OperationTypeEnumId", "ObjectTypeEnumId"};
				return list;
			}
		}		
		#endregion
		
		#region IEditableObject Members

		/// <summary>
		/// Manages the delegate events for add-new cancel.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Manages the delegate events for add-new cancel.
		/// </summary>
		[field:NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Notifies owners if add-new is cancelled. 
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				// The handler is copied to a local variable first, so a handler removed on another
				// thread between the check and the call cannot cause a null call.
				if( handler != null )
				{
					handler( this, EventArgs.Empty );
				}
			}
		}
		#endregion

		#region EntityState

		#region  IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			// BeginEdit will be called for a new empty row in a grid view
			if (!this.inTxn)
			{
				// Only the first BeginEdit takes a snapshot. Grids call BeginEdit repeatedly on
				// the same row, and taking a new snapshot each time would overwrite the values
				// that CancelEdit should restore.
				this.backupData = this.entityData.Clone() as UserLogEntityData;
				this.inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the snapshot taken in BeginEdit. Because the setters write to
				// entityData and the snapshot is a separate clone, any property edits made during
				// the grid edit are discarded here, including EntityState.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				//Notify the parent collection of the item removal.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((UserLog)(object)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				// A committed edit on a new grid row becomes Added only if something was actually
				// typed in. An untouched new row keeps its state, and bindingIsNew is cleared in
				// either case.
				if (this.IsDirty)
				{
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

		/// <summary>
		/// 	Gets the entity's collection, if it belongs to one, else the property returns a null reference.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				// Any value that is not a TList<UserLog> is stored as null.
				this.parentCollection = value as TList<UserLog>;
			}
		}

		/// <summary>
		/// 	Notifies the parent collection, if any, that this entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// While a grid edit is open (inTxn), the collection is not notified of each column
			// change. This avoids list-changed events in the middle of an edit for a row that may
			// still be cancelled.
			if (!SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as UserLog);
			}
		}
		#endregion
		
		#region ICloneable Members
		
		/// <summary>
		/// Copies this instance.
		/// Note: This is Protected because when inheriting from this class you should implement a public Copy() method
		///  that exposes the base Copy() method.
		/// </summary>
		/// <returns>UserLog</returns>
		protected virtual UserLog Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			UserLog copy = new UserLog();
			
			// The copy is registered before any references are followed. A cycle that leads back
			// to this entity then resolves to the same copy instead of recursing without end. Add
			// throws if this entity is already a key in the dictionary.
			existingCopies.Add(this, copy);
			// Events are suppressed while the fields are filled, so the copy raises no column
			// events and does not notify any collection. EntityState is assigned last, because
			// each setter that changes a value would otherwise have moved the state.
			copy.SuppressEntityEvents = true;
			copy.UserId = this.UserId;
			copy.LogDateTime = this.LogDateTime;
			copy.ObjectId = this.ObjectId;
			copy.ObjectType = this.ObjectType;
			copy.OperationType = this.OperationType;
			copy.ValueFrom = this.ValueFrom;
			copy.ValueTo = this.ValueTo;
			copy.LogId = this.LogId;
			copy.OperationTypeEnumId = this.OperationTypeEnumId;
			copy.ObjectTypeEnumId = this.ObjectTypeEnumId;
			if (this.ObjectTypeEnumIdSource != null)
			{
				if (existingCopies.Contains(this.ObjectTypeEnumIdSource))
					copy.ObjectTypeEnumIdSource = existingCopies[this.ObjectTypeEnumIdSource] as UserLogObjectTypeEnum;
				else
					copy.ObjectTypeEnumIdSource = MakeCopyOf(this.ObjectTypeEnumIdSource, existingCopies) as UserLogObjectTypeEnum;
			}
			if (this.OperationTypeEnumIdSource != null)
			{
				if (existingCopies.Contains(this.OperationTypeEnumIdSource))
					copy.OperationTypeEnumIdSource = existingCopies[this.OperationTypeEnumIdSource] as UserLogOperationTypeEnum;
				else
					copy.OperationTypeEnumIdSource = MakeCopyOf(this.OperationTypeEnumIdSource, existingCopies) as UserLogOperationTypeEnum;
			}
			// The detail objects are always passed to MakeCopyOf, which returns null for null. A
			// non-null value that implements neither cloning interface throws
			// NotSupportedException.
			copy.UserLogDetailsXml = (UserLogDetailsXml)MakeCopyOf(this.UserLogDetailsXml, existingCopies);
			copy.UserLogDetails = (UserLogDetails)MakeCopyOf(this.UserLogDetails, existingCopies);
			
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		/// <summary>
		/// Copies this instance.
		/// </summary>
		/// <returns>UserLog</returns>
		public virtual UserLog Copy()
		{
			return this.Copy(null);
		}
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>UserLog</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		/// <summary>
		/// Copies this instance.
		/// </summary>
		/// <param name="existingCopies">The existing copies.</param>
		/// <returns>Object.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		/// <summary>
		/// Creates a copy of the passed in object if possible.
		/// </summary>
		/// <param name="x">x.</param>
		/// <returns>Object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		/// <summary>
		/// Creates a copy of the passed in object if possible.
		/// </summary>
		/// <param name="x">x.</param>
		/// <param name="existingCopies">The existing copies.</param>
		/// <returns>Object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is System.ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Creates and returns a deep copy of this object.
		/// </summary>
		/// <returns>UserLog</returns>
		public virtual UserLog DeepCopy()
		{
			return EntityHelper.Clone<UserLog>(this as UserLog);
		}
		#endregion
		
		#region IEntity Members

		/// <summary>
		/// Cancels the changes made to this entity.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = (IEditableObject)this;
			obj.CancelEdit();
			// CancelEdit above first ends any open grid edit. The data is then rebuilt from the
			// AcceptChanges snapshot, or reset to a blank Added record if AcceptChanges was never
			// called. The clone keeps _originalData separate from later edits.
			this.entityData = null;
        
			//restore state data
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as UserLogEntityData;
			}
			else
			{
				//new instance
				this.entityData = new UserLogEntityData();
			}
		}
		
		/// <summary>
		/// Sets the ChangeTrackingTimeStamp for the object to the CurrentDateTime.
		/// Sets the EntityState into Unchanged. Makes a copy for the change tracking (_originalData) 
		/// field to keep track of changes made while editing.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Stores a separate clone as the baseline for IsPropertyChanged, HasDataChanged,
			// GetOriginalEntity and CancelChanges. If the same instance were shared, later edits
			// would also change the baseline.
			this._originalData = this.entityData.Clone() as UserLogEntityData;	
		}

		/// <summary>
		/// Determines whether the specified column value has been modified.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if the column has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(UserLogColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case UserLogColumn.UserId:
					return !(this.entityData.UserId == this._originalData.UserId);
				case UserLogColumn.LogDateTime:
					return !(this.entityData.LogDateTime == this._originalData.LogDateTime);
				case UserLogColumn.ObjectId:
					return !(this.entityData.ObjectId == this._originalData.ObjectId);
				case UserLogColumn.ObjectType:
					return !(this.entityData.ObjectType == this._originalData.ObjectType);
				case UserLogColumn.OperationType:
					return !(this.entityData.OperationType == this._originalData.OperationType);
				case UserLogColumn.ValueFrom:
					return !(this.entityData.ValueFrom == this._originalData.ValueFrom);
				case UserLogColumn.ValueTo:
					return !(this.entityData.ValueTo == this._originalData.ValueTo);
				case UserLogColumn.LogId:
					return !(this.entityData.LogId == this._originalData.LogId);
				case UserLogColumn.OperationTypeEnumId:
					return !(this.entityData.OperationTypeEnumId == this._originalData.OperationTypeEnumId);
				case UserLogColumn.ObjectTypeEnumId:
					return !(this.entityData.ObjectTypeEnumId == this._originalData.ObjectTypeEnumId);
				default:
					return false;
			}
		}

		
		/// <summary>
		/// Determines whether the specified column name has been modified.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>
		/// 	<c>true</c> if the column has changed; otherwise, <c>false</c>.
		/// </returns>		
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name must match a UserLogColumn member name, such as "LogId". It is
			// converted by EntityHelper.GetEnumValue.
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserLogColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether data in the instance has changed since the last time AcceptChanges was called.
		/// If this instance is a child property, the containing parent's IsDataChanged property will also be set to true. 
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if data changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool result = false;
		
			result = result || this.entityData.UserId != this._originalData.UserId;
			result = result || this.entityData.LogDateTime != this._originalData.LogDateTime;
			result = result || this.entityData.ObjectId != this._originalData.ObjectId;
			result = result || this.entityData.ObjectType != this._originalData.ObjectType;
			result = result || this.entityData.OperationType != this._originalData.OperationType;
			result = result || this.entityData.ValueFrom != this._originalData.ValueFrom;
			result = result || this.entityData.ValueTo != this._originalData.ValueTo;
			result = result || this.entityData.LogId != this._originalData.LogId;
			result = result || this.entityData.OperationTypeEnumId != this._originalData.OperationTypeEnumId;
			result = result || this.entityData.ObjectTypeEnumId != this._originalData.ObjectTypeEnumId;
			return result;
		}
		
		/// <summary>
		/// Gets the original version of this entity.
		/// </summary>
		/// <remarks>
		/// Every time AcceptChanges is called, the current state is saved as ChangeTrackingTimeStamp. 
		/// The values at that moment are stored by EntityManager.
		///
		/// However, if IsChanged is true and AcceptChanges hasn't yet been called, then you also have access
		/// to the original copy of the entity.
		/// </remarks>
		/// <returns>UserLog</returns>
		public UserLog GetOriginalEntity()
		{
			// The rebuilt entity gets its values through CreateUserLog, which has no LogId
			// parameter. The returned object is a new instance in the Added state. With no
			// snapshot, the current values are copied instead.
			if (this._originalData != null)
				return UserLog.CreateUserLog(
					this._originalData.UserId,
					this._originalData.LogDateTime,
					this._originalData.ObjectId,
					this._originalData.ObjectType,
					this._originalData.OperationType,
					this._originalData.ValueFrom,
					this._originalData.ValueTo,
					this._originalData.OperationTypeEnumId,
					this._originalData.ObjectTypeEnumId);
			else
				return (UserLog)this.Clone();
		}
		#endregion

		#region Comparision

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The object to compare with the current object.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull is rejected explicitly because it can arrive from data binding. Any
			// UserLogBase is compared field by field, so two distinct rows with equal values,
			// including LogId, are equal.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is UserLogBase)
				return ValueEquals(this, (UserLogBase)Object1);
			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash XORs every field, which is consistent with ValueEquals. Because it changes
			// whenever a property changes, an entity must not be edited while it is a key in a
			// hashtable. Null nullable fields hash as the empty string.
			return this.UserId.GetHashCode() ^ 
				(!this.LogDateTime.HasValue ? String.Empty : this.LogDateTime.ToString()).GetHashCode() ^ 
				(!this.ObjectId.HasValue ? String.Empty : this.ObjectId.ToString()).GetHashCode() ^ 
				(this.ObjectType == null ? String.Empty : this.ObjectType.ToString()).GetHashCode() ^ 
				(this.OperationType == null ? String.Empty : this.OperationType.ToString()).GetHashCode() ^ 
				(this.ValueFrom == null ? String.Empty : this.ValueFrom.ToString()).GetHashCode() ^ 
				(this.ValueTo == null ? String.Empty : this.ValueTo.ToString()).GetHashCode() ^ 
				this.LogId.GetHashCode() ^ 
				(!this.OperationTypeEnumId.HasValue ? String.Empty : this.OperationTypeEnumId.ToString()).GetHashCode() ^ 
				(!this.ObjectTypeEnumId.HasValue ? String.Empty : this.ObjectTypeEnumId.ToString()).GetHashCode();		}


		/// <summary>
		/// Equalses the specified to object.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns>Returns true if the two objects are the same type and their property
		/// values are the same; otherwise it returns false.</returns>
		public virtual bool Equals(UserLogBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares if the values of the passed objects are the same.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object1 is value equals; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(UserLogBase Object1, UserLogBase Object2)
		{
			// Two null references are equal, and exactly one null is unequal. Otherwise every
			// field must match, where null matches only null. All fields are checked with no early
			// exit.
			if ((Object1 == null && Object2 == null))
				return true;
			else if ((Object1 == null) ^ (Object2 == null))
				return false;
			
			
			bool allPropIsEqual = true;	
			if(!(Object1.UserId == Object2.UserId)) 
				allPropIsEqual = false;
			
			if((Object1.LogDateTime.HasValue && Object2.LogDateTime.HasValue))
			{
		 		if(Object1.LogDateTime != Object2.LogDateTime) allPropIsEqual = false;
			}
			else if(((Object1.LogDateTime == null) && (Object2.LogDateTime != null)) || ((Object1.LogDateTime != null) && (Object2.LogDateTime == null)))
			{
                allPropIsEqual = false;
			}
			
			if((Object1.ObjectId.HasValue && Object2.ObjectId.HasValue))
			{
		 		if(Object1.ObjectId != Object2.ObjectId) allPropIsEqual = false;
			}
			else if(((Object1.ObjectId == null) && (Object2.ObjectId != null)) || ((Object1.ObjectId != null) && (Object2.ObjectId == null)))
			{
                allPropIsEqual = false;
			}
			
			if((Object1.ObjectType != null && Object2.ObjectType != null))
			{
		 		if(Object1.ObjectType != Object2.ObjectType) allPropIsEqual = false;
			}
			else if((Object1.ObjectType == null) ^ (Object2.ObjectType == null))
			{
                allPropIsEqual = false;
			}
			
			if((Object1.OperationType != null && Object2.OperationType != null))
			{
		 		if(Object1.OperationType != Object2.OperationType) allPropIsEqual = false;
			}
			else if((Object1.OperationType == null) ^ (Object2.OperationType == null))
			{
                allPropIsEqual = false;
			}
			
			if((Object1.ValueFrom != null && Object2.ValueFrom != null))
			{
		 		if(Object1.ValueFrom != Object2.ValueFrom) allPropIsEqual = false;
			}
			else if((Object1.ValueFrom == null) ^ (Object2.ValueFrom == null))
			{
                allPropIsEqual = false;
			}
			
			if((Object1.ValueTo != null && Object2.ValueTo != null))
			{
		 		if(Object1.ValueTo != Object2.ValueTo) allPropIsEqual = false;
			}
			else if((Object1.ValueTo == null) ^ (Object2.ValueTo == null))
			{
                allPropIsEqual = false;
			}
			
			if(!(Object1.LogId == Object2.LogId)) 
				allPropIsEqual = false;
			
			if((Object1.OperationTypeEnumId.HasValue && Object2.OperationTypeEnumId.HasValue))
			{
		 		if(Object1.OperationTypeEnumId != Object2.OperationTypeEnumId) allPropIsEqual = false;
			}
			else if(((Object1.OperationTypeEnumId == null) && (Object2.OperationTypeEnumId != null)) || ((Object1.OperationTypeEnumId != null) && (Object2.OperationTypeEnumId == null)))
			{
                allPropIsEqual = false;
			}
			
			if((Object1.ObjectTypeEnumId.HasValue && Object2.ObjectTypeEnumId.HasValue))
			{
		 		if(Object1.ObjectTypeEnumId != Object2.ObjectTypeEnumId) allPropIsEqual = false;
			}
			else if(((Object1.ObjectTypeEnumId == null) && (Object2.ObjectTypeEnumId != null)) || ((Object1.ObjectTypeEnumId != null) && (Object2.ObjectTypeEnumId == null)))
			{
                allPropIsEqual = false;
			}
			
			return allPropIsEqual;
		}
		#endregion Comparision
		
		#region IComponent Members

		private ISite _site = null;
		
		/// <summary>
		/// Gets or sets the site of the UserLogBase.
		/// </summary>
		/// <value>The site.</value>
		[Browsable(false), XmlIgnore(), SoapIgnore()]
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
			set
			{
				this._site = value;
			}
		}
		#endregion
		
		#region IDisposable Members
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="M:System.ComponentModel.Component.Dispose"></see> method.
		/// </summary>
		[field:NonSerialized()]
		public event System.EventHandler Disposed;
		
		/// <summary>
		/// Releases resources used by the object.
		/// </summary>
		public virtual void Dispose()
		{
			// The collection link is cleared before the Disposed event fires, so handlers see an
			// entity with no parent.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize( this );
		}
		
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			//The client code should Invoke this method with true parameter.
			if( disposing )
			{
				System.EventHandler handler = this.Disposed;
				if(handler != null) 
					handler( this, EventArgs.Empty );
			}
		}
		#endregion
	
	    #region IEntityId<UserLogKey> Members
		/// <summary>
		///	Get the unique key for a UserLog
		/// </summary>
		[XmlIgnore]
		public virtual UserLogKey EntityId
		{
			get
			{
				// The key is created on first access and bound to this entity. A key assigned
				// through the setter is re-pointed at this entity before it is stored.
				if(this._entityId == null)
				{
					this._entityId = new UserLogKey(this);
				}
				return this._entityId;
			}
			set
			{
				if(value != null)
				{
					value.Entity = this;
				}
				this._entityId = value;
			}
		}
        #endregion
        
        #region EntityState
        /// <summary>
		/// Gets or sets the current EntityState of this instance.
		/// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public override EntityState EntityState
         {
            get{return entityData.EntityState;}
            set{entityData.EntityState = value;}
        }
        #endregion
        
		#region Entity Tracking
		/// <summary>
		/// 	Gets the unique identifier that is used by the EntityManager for change-tracking.
		///		Synonymous with PrimaryKey, unless overridden.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached, for example "UserLog|42" when LogId is 42. If
				// LogId changes later, the cached key does not change. Assigning null is ignored.
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("UserLog").Append("|").Append( this.LogId.ToString() ).ToString();
				return this.entityTrackingKey;
			}
			set
			{
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType()).Append(System.Environment.NewLine);
			sb.Append("- UserId: ").Append(this.UserId.ToString(CultureInfo.InvariantCulture));
			sb.Append(System.Environment.NewLine);
			sb.Append("- LogDateTime: ").Append(!this.LogDateTime.HasValue ? String.Empty : this.LogDateTime.ToString());
			sb.Append(System.Environment.NewLine);
			sb.Append("- ObjectId: ").Append(!this.ObjectId.HasValue ? String.Empty : this.ObjectId.ToString());
			sb.Append(System.Environment.NewLine);
			sb.Append("- ObjectType: ").Append(this.ObjectType == null ? String.Empty : this.ObjectType.ToString());
			sb.Append(System.Environment.NewLine);
			sb.Append("- OperationType: ").Append(this.OperationType == null ? String.Empty : this.OperationType.ToString());
			sb.Append(System.Environment.NewLine);
			sb.Append("- ValueFrom: ").Append(this.ValueFrom == null ? String.Empty : this.ValueFrom.ToString());
			sb.Append(System.Environment.NewLine);
			sb.Append("- ValueTo: ").Append(this.ValueTo == null ? String.Empty : this.ValueTo.ToString());
			sb.Append(System.Environment.NewLine);
			sb.Append("- LogId: ").Append(this.LogId.ToString(CultureInfo.InvariantCulture));
			sb.Append(System.Environment.NewLine);
			sb.Append("- OperationTypeEnumId: ").Append(!this.OperationTypeEnumId.HasValue ? String.Empty : this.OperationTypeEnumId.ToString());
			sb.Append(System.Environment.NewLine);
			sb.Append("- ObjectTypeEnumId: ").Append(!this.ObjectTypeEnumId.HasValue ? String.Empty : this.ObjectTypeEnumId.ToString());
			sb.Append(System.Environment.NewLine);
			// Error comes from the validation rules. The line is added only when there is a
			// message.
			sb.Append(Error.Length==0 ? String.Empty : string.Format("- Error: {0}\n", Error));
			return sb.ToString();
		}

		#region Events Trigger Code

		#region OnColumnChanging Methods
		
		/// <summary>
		/// Called when a Column is about to change.
		/// </summary>
		public virtual void OnColumnChanging(UserLogColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		/// <summary>
		/// Called when a Column has changed.
		/// </summary>
		public virtual void OnColumnChanged(UserLogColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a Column is about to change.
		/// </summary>
		public virtual void OnColumnChanging(UserLogColumn column, object value)
		{
			// A tracked entity that is not newly added is dropped from EntityManager tracking on
			// its first column change, unless EntityManager.TrackChangedEntities is set. This
			// keeps a modified instance from being handed out as the shared cached copy. This runs
			// even when entity events are suppressed, so Copy and the setters still untrack it.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !MeltaRex.NetTiers.Entities.EntityManager.TrackChangedEntities)
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(this.entityTrackingKey);
			if (!this.SuppressEntityEvents)
			{
				UserLogEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new UserLogEventArgs(column, value));
				}
			}
		}
		/// <summary>
		/// Called when a Column has changed.
		/// </summary>
		public virtual void OnColumnChanged(UserLogColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				UserLogEventHandler handler = this.ColumnChanged;
				if( handler != null )
				{
					handler( this, new UserLogEventArgs( column, value));
				}
			// OnEntityChanged sits inside the SuppressEntityEvents check. A suppressed instance,
			// such as one being filled by Copy, therefore never notifies its parent collection.
			this.OnEntityChanged();
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerialized]
		public event UserLogEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a property value changes.
		/// </summary>
		[field:NonSerialized]
		public event UserLogEventHandler ColumnChanged;
		#endregion
		#endregion


		#region EntityData
	   	[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserLogEntityData : ICloneable, ICloneableEx
		{
			public int LogId;
			private UserLogDetailsXml _userLogDetailsXmlLogId;
			private UserLogDetails _userLogDetailsLogId;

			#region Source Variables
			[XmlIgnore()][Browsable(false)]
			public virtual UserLogObjectTypeEnum ObjectTypeEnumIdSource
			{
				get { return this._objectTypeEnumIdSource; }
				set { this._objectTypeEnumIdSource = value; }
			}
			
			[XmlIgnore()][Browsable(false)]
			public virtual UserLogOperationTypeEnum OperationTypeEnumIdSource
			{
				get { return this._operationTypeEnumIdSource; }
				set { this._operationTypeEnumIdSource = value; }
			}
			public UserLogDetailsXml UserLogDetailsXml
			{
				get
				{
					return this._userLogDetailsXmlLogId;
				}
				set
				{
					this._userLogDetailsXmlLogId = value;
				}
			}

			public UserLogDetails UserLogDetails
			{
				get
				{
					return this._userLogDetailsLogId;
				}
				set
				{
					this._userLogDetailsLogId = value;
				}
			}
			#endregion Source Variables
			#region Clone

		
			/// <summary>
			/// Creates a new object that is a copy of this.current instance.
			/// </summary>
			/// <returns></returns>
			public object Clone()
			{
				UserLogEntityData _tmp = new UserLogEntityData();
				_tmp.LogId = this.LogId;
				_tmp.UserId = this.UserId;
				_tmp.LogDateTime = this.LogDateTime;
				_tmp.ObjectId = this.ObjectId;
				_tmp.ObjectType = this.ObjectType;
				_tmp.OperationType = this.OperationType;
				_tmp.ValueFrom = this.ValueFrom;
				_tmp.ValueTo = this.ValueTo;
				_tmp.OperationTypeEnumId = this.OperationTypeEnumId;
				_tmp.ObjectTypeEnumId = this.ObjectTypeEnumId;
				if (this.ObjectTypeEnumIdSource != null)
					_tmp.ObjectTypeEnumIdSource = UserLogBase.MakeCopyOf(this.ObjectTypeEnumIdSource) as UserLogObjectTypeEnum;
				if (this.OperationTypeEnumIdSource != null)
					_tmp.OperationTypeEnumIdSource = UserLogBase.MakeCopyOf(this.OperationTypeEnumIdSource) as UserLogOperationTypeEnum;
				// This overload passes no copy map. Two references to the same object therefore
				// become two separate copies here.
				if (this._userLogDetailsXmlLogId != null)
					_tmp.UserLogDetailsXml = (UserLogDetailsXml)UserLogBase.MakeCopyOf(this.UserLogDetailsXml);
				if (this._userLogDetailsLogId != null)
					_tmp.UserLogDetails = (UserLogDetails)UserLogBase.MakeCopyOf(this.UserLogDetails);
				// The state travels with the data. Restoring a snapshot in CancelEdit or
				// CancelChanges therefore also restores the state it had at that time.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <param name="existingCopies">The existing copies.</param>
			/// <returns>Object.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();
					
				
				UserLogEntityData _tmp = new UserLogEntityData();
				_tmp.LogId = this.LogId;
				_tmp.UserId = this.UserId;
				_tmp.LogDateTime = this.LogDateTime;
				_tmp.ObjectId = this.ObjectId;
				_tmp.ObjectType = this.ObjectType;
				_tmp.OperationType = this.OperationType;
				_tmp.ValueFrom = this.ValueFrom;
				_tmp.ValueTo = this.ValueTo;
				_tmp.OperationTypeEnumId = this.OperationTypeEnumId;
				_tmp.ObjectTypeEnumId = this.ObjectTypeEnumId;
				if (this.ObjectTypeEnumIdSource != null)
				{
					if (existingCopies.Contains(this.ObjectTypeEnumIdSource))
						_tmp.ObjectTypeEnumIdSource = existingCopies[this.ObjectTypeEnumIdSource] as UserLogObjectTypeEnum;
					else
						_tmp.ObjectTypeEnumIdSource = UserLogBase.MakeCopyOf(this.ObjectTypeEnumIdSource, existingCopies) as UserLogObjectTypeEnum;
				}
				if (this.OperationTypeEnumIdSource != null)
				{
					if (existingCopies.Contains(this.OperationTypeEnumIdSource))
						_tmp.OperationTypeEnumIdSource = existingCopies[this.OperationTypeEnumIdSource] as UserLogOperationTypeEnum;
					else
						_tmp.OperationTypeEnumIdSource = UserLogBase.MakeCopyOf(this.OperationTypeEnumIdSource, existingCopies) as UserLogOperationTypeEnum;
				}
				_tmp.UserLogDetailsXml = (UserLogDetailsXml)UserLogBase.MakeCopyOf(this.UserLogDetailsXml, existingCopies);
				_tmp.UserLogDetails = (UserLogDetails)UserLogBase.MakeCopyOf(this.UserLogDetails, existingCopies);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion Clone

			/// <summary>
			/// New data starts as Added, so a fresh entity is saved as an insert until
			/// AcceptChanges makes it Unchanged.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			[Browsable(false), XmlIgnore()]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			public System.Int16 UserId = 0;
			public System.DateTime? LogDateTime = null;
			public System.Int32? ObjectId = null;
			public System.String ObjectType = null;
			public System.String OperationType = null;
			public System.String ValueFrom = null;
			public System.String ValueTo = null;
			public System.Byte? OperationTypeEnumId = null;
			public System.Byte? ObjectTypeEnumId = null;
			private UserLogObjectTypeEnum _objectTypeEnumIdSource = null;
			private UserLogOperationTypeEnum _operationTypeEnumIdSource = null;
		}
		#endregion
	}	
}
