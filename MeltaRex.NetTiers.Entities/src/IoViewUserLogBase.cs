/*
 * Holds one row of the IO_View_User_Log view as a serializable object that data binding can use,
 * and tracks whether it is new, changed or marked for deletion. Every data property setter follows
 * the same pattern: skip if unchanged, store the value, set the dirty flag, then raise
 * PropertyChanged unless events are suppressed. AcceptChanges clears all three state flags, and
 * Copy relies on that to return a clean, non-new duplicate. Equality compares every data property
 * but ignores Tag and the state flags. Values can also be read by property name, and ToString
 * lists each property on its own line.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.Common;
using System.Globalization;
using System.ComponentModel.DataAnnotations;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region IoViewUserLogBase Class
	/// <summary>
	/// This is an object representation of the IO_View_User_Log table.<br/>
	/// Date Generated: 25.4.2012
	/// </summary>
	[System.Serializable]
	[System.CLSCompliant(true)]
	[System.ComponentModel.ToolboxItem("IoViewUserLogBase")]
	public abstract partial class IoViewUserLogBase: System.IComparable, System.ICloneable, INotifyPropertyChanged
	{
		#region class level fields
		#region	Tag
		/// <summary>
		/// Free slot for caller data; it is left out of Equals, Copy, ToString and change tracking.
		/// </summary>
		private object _tag;
		#endregion
		
		#region	UserId
		private System.Int16 _userId = default(System.Int16);
		#endregion
		
		#region	LogDateTime
		/// <summary>
		/// Null means no value; the nullable setters below treat null as a real assignment each
		/// time it is set.
		/// </summary>
		private System.DateTime? _logDateTime = default(System.DateTime?);
		#endregion
		
		#region	ObjectId
		private System.Int32? _objectId = default(System.Int32?);
		#endregion
		
		#region	ObjectType
		private System.String _objectType = null;
		#endregion
		
		#region	OperationType
		private System.String _operationType = null;
		#endregion
		
		#region	ValueFrom
		private System.String _valueFrom = null;
		#endregion
		
		#region	ValueTo
		private System.String _valueTo = null;
		#endregion
		
		#region	LogId
		private System.Int32 _logId = default(System.Int32);
		#endregion
		
		#region	OperationTypeEnumId
		private System.Byte? _operationTypeEnumId = default(System.Byte?);
		#endregion
		
		#region	ObjectTypeEnumId
		private System.Byte? _objectTypeEnumId = default(System.Byte?);
		#endregion
		
		#region	Details
		private System.String _details = null;
		#endregion
		
		#region	UserLoginName
		/// <summary>
		/// Starts empty rather than null because the UserLoginName setter rejects null.
		/// </summary>
		private System.String _userLoginName = System.String.Empty;
		#endregion
		
		#region	LegacyId
		private System.Int32 _legacyId = default(System.Int32);
		#endregion
		
		#region SuppressEntityEvents
		/// <summary>
		/// NonSerialized, so a deserialized instance always has events enabled again.
		/// </summary>
		[NonSerialized]
		private bool suppressEntityEvents = false;
		#endregion
		
		#region IsDeleted
		private bool _isDeleted = false;
		#endregion
		
		#region IsDirty
		private bool _isDirty = false;
		#endregion
		
		#region IsNew
		/// <summary>
		/// True until AcceptChanges runs, so both constructors and the factory produce entities
		/// that count as new.
		/// </summary>
		private bool _isNew = true;
		#endregion
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		///  ctor
		/// </summary>
		public IoViewUserLogBase()
		{
		}
		
		
		/// <summary>
		///  ctor. populates value for the PK fields of this table
		/// </summary>
		public IoViewUserLogBase(System.Int16 _userId, System.DateTime? _logDateTime, System.Int32? _objectId, System.String _objectType, System.String _operationType, System.String _valueFrom, System.String _valueTo, System.Int32 _logId, System.Byte? _operationTypeEnumId, System.Byte? _objectTypeEnumId, System.String _details, System.String _userLoginName, System.Int32 _legacyId)
		{
			// Writes straight to the fields, so the dirty flag stays false, no event fires and no
			// null check runs on the login name. The `this.` prefix is needed because each
			// parameter shadows its field.
			this._userId = _userId;
			this._logDateTime = _logDateTime;
			this._objectId = _objectId;
			this._objectType = _objectType;
			this._operationType = _operationType;
			this._valueFrom = _valueFrom;
			this._valueTo = _valueTo;
			this._logId = _logId;
			this._operationTypeEnumId = _operationTypeEnumId;
			this._objectTypeEnumId = _objectTypeEnumId;
			this._details = _details;
			this._userLoginName = _userLoginName;
			this._legacyId = _legacyId;
		}
		#endregion
		
		#region Factory Methods
		
		/// <summary>
		/// Create an instance of IoViewUserLog class.
		/// <summary>
		/// <returns>a new instance of the <see cref="IoViewUserLog"/> class.</returns>
		public static IoViewUserLog CreateIoViewUserLog(System.Int16 _userId, System.DateTime? _logDateTime, System.Int32? _objectId, System.String _objectType, System.String _operationType, System.String _valueFrom, System.String _valueTo, System.Int32 _logId, System.Byte? _operationTypeEnumId, System.Byte? _objectTypeEnumId, System.String _details, System.String _userLoginName, System.Int32 _legacyId)
		{
			// Unlike the field-setting constructor, this goes through the setters, so change
			// tracking and the null check apply.
			IoViewUserLog newIoViewUserLog = new IoViewUserLog();
			// UserId set to 0 on a fresh object is skipped, but LogDateTime always marks dirty
			// (null to null is not skipped), so the returned entity is always IsDirty and IsNew.
			newIoViewUserLog.UserId = _userId;
			newIoViewUserLog.LogDateTime = _logDateTime;
			newIoViewUserLog.ObjectId = _objectId;
			newIoViewUserLog.ObjectType = _objectType;
			newIoViewUserLog.OperationType = _operationType;
			newIoViewUserLog.ValueFrom = _valueFrom;
			newIoViewUserLog.ValueTo = _valueTo;
			newIoViewUserLog.LogId = _logId;
			newIoViewUserLog.OperationTypeEnumId = _operationTypeEnumId;
			newIoViewUserLog.ObjectTypeEnumId = _objectTypeEnumId;
			newIoViewUserLog.Details = _details;
			// Throws ArgumentNullException on null, so a null login name never gets past the
			// factory.
			newIoViewUserLog.UserLoginName = _userLoginName;
			newIoViewUserLog.LegacyId = _legacyId;
			return newIoViewUserLog;
		}
		#endregion Factory Methods

		#region Source Based Properties

		#region UserId
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 UserId
		{
			get
			{
				return _userId;
			}

		
			set
			{
				// Value types compare directly; assigning the current value leaves IsDirty and
				// listeners untouched.
				if (_userId == value) return;
				_userId = value;
				_isDirty = true;
			
				OnPropertyChanged("UserId");
			}
		}
		#endregion
		
		#region LogDateTime
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.DateTime? LogDateTime
		{
			get
			{
				return _logDateTime;
			}

		
			set
			{
				// The early return needs both equal values and a stored value. Example: stored
				// null, new null gives equal but no value, so the field is rewritten, IsDirty
				// becomes true and the event fires; stored 5 and new 5 returns at once.
				if (_logDateTime == value && LogDateTime.HasValue) return;
				_logDateTime = value;
				_isDirty = true;
			
				OnPropertyChanged("LogDateTime");
			}
		}
		#endregion
		
		#region ObjectId
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32? ObjectId
		{
			get
			{
				return _objectId;
			}

		
			set
			{
				// Same rule as LogDateTime: repeating a non-null value is ignored, repeating null
				// still marks dirty and notifies.
				if (_objectId == value && ObjectId.HasValue) return;
				_objectId = value;
				_isDirty = true;
			
				OnPropertyChanged("ObjectId");
			}
		}
		#endregion
		
		#region ObjectType
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String ObjectType
		{
			get
			{
				return _objectType;
			}

		
			set
			{
				// String == compares contents, so assigning an equal string held in another
				// instance does not mark dirty.
				if (_objectType == value) return;
				_objectType = value;
				_isDirty = true;
			
				OnPropertyChanged("ObjectType");
			}
		}
		#endregion
		
		#region OperationType
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String OperationType
		{
			get
			{
				return _operationType;
			}

		
			set
			{
				if (_operationType == value) return;
				_operationType = value;
				_isDirty = true;
			
				OnPropertyChanged("OperationType");
			}
		}
		#endregion
		
		#region ValueFrom
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String ValueFrom
		{
			get
			{
				return _valueFrom;
			}

		
			set
			{
				if (_valueFrom == value) return;
				_valueFrom = value;
				_isDirty = true;
			
				OnPropertyChanged("ValueFrom");
			}
		}
		#endregion
		
		#region ValueTo
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String ValueTo
		{
			get
			{
				return _valueTo;
			}

		
			set
			{
				if (_valueTo == value) return;
				_valueTo = value;
				_isDirty = true;
			
				OnPropertyChanged("ValueTo");
			}
		}
		#endregion
		
		#region LogId
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 LogId
		{
			get
			{
				return _logId;
			}

		
			set
			{
				if (_logId == value) return;
				_logId = value;
				_isDirty = true;
			
				OnPropertyChanged("LogId");
			}
		}
		#endregion
		
		#region OperationTypeEnumId
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Byte? OperationTypeEnumId
		{
			get
			{
				return _operationTypeEnumId;
			}

		
			set
			{
				// Both sides are lifted to int? for the comparison; stored 3 and new 3 returns
				// early, while stored null and new null still counts as a change.
				if ((int?)_operationTypeEnumId == (int?)value && OperationTypeEnumId.HasValue) return;
				_operationTypeEnumId = value;
				_isDirty = true;
			
				OnPropertyChanged("OperationTypeEnumId");
			}
		}
		#endregion
		
		#region ObjectTypeEnumId
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Byte? ObjectTypeEnumId
		{
			get
			{
				return _objectTypeEnumId;
			}

		
			set
			{
				// Same lifted comparison and null handling as OperationTypeEnumId.
				if ((int?)_objectTypeEnumId == (int?)value && ObjectTypeEnumId.HasValue) return;
				_objectTypeEnumId = value;
				_isDirty = true;
			
				OnPropertyChanged("ObjectTypeEnumId");
			}
		}
		#endregion
		
		#region Details
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Details
		{
			get
			{
				return _details;
			}

		
			set
			{
				if (_details == value) return;
				_details = value;
				_isDirty = true;
			
				OnPropertyChanged("Details");
			}
		}
		#endregion
		
		#region UserLoginName
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String UserLoginName
		{
			get
			{
				return _userLoginName;
			}

		
			set
			{
				// The check runs before the equality test, so null is rejected even though the
				// field can never hold null through this setter.
				if (value == null)
					throw new System.ArgumentNullException("value", "UserLoginName does not allow null values.");
				if (_userLoginName == value) return;
				_userLoginName = value;
				_isDirty = true;
			
				OnPropertyChanged("UserLoginName");
			}
		}
		#endregion
		
		#region LegacyId
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 LegacyId
		{
			get
			{
				return _legacyId;
			}

		
			set
			{
				if (_legacyId == value) return;
				_legacyId = value;
				_isDirty = true;
			
				OnPropertyChanged("LegacyId");
			}
		}
		#endregion
		
		/// <summary>
		/// 
		/// AddOns to store custom data with this object
		/// </summary>
		[Localizable(false)]
		[Bindable(false)]
		[Description("Object containing data to be associated with this object")]
		public virtual object Tag
		{
			get
			{
				return _tag;
			}

		
			set
			{
				// Only stores the value: no dirty flag and no PropertyChanged, because Tag is not
				// row data.
				if(_tag == value) return;
				_tag = value;
			}
		}
		#endregion
		
		#region Validation
		
		#endregion
		
		#region Appended Properties
		/// <summary>
		/// 
		/// Used to Suppress Entity Events
		/// </summary>
		[XmlIgnore]
		[Bindable(false)]
		[Browsable(false)]
		public bool SuppressEntityEvents
		{
			// While true, OnPropertyChanged drops every notification, but setters still update
			// values and IsDirty.
			get{return suppressEntityEvents;}
			set{ suppressEntityEvents = value;}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public virtual bool IsDeleted
		{
			// Read-only; only MarkToDelete sets it and only AcceptChanges clears it.
			get {return _isDeleted;}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public virtual bool IsDirty
		{
			get {return _isDirty;}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public virtual bool IsNew
		{
			// Public setter lets callers flag an entity as new or existing without touching
			// IsDirty.
			get {return _isNew;}
			set {_isNew = value;}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		
		public string ViewName
		{
			// Fixed name of the source view; the same for every instance.
			get{ return "IO_View_User_Log"; }
		}
		
		#endregion
		
		#region Validation
		#endregion
		
		#region Methods
		
		/// <summary>
		/// 
		/// Method that resets the modification state of this object.
		/// </summary>
		public virtual void AcceptChanges()
		{
			// Clears all three flags together, so afterwards the entity reads as an unchanged,
			// existing row.
			_isDeleted = false;
			_isDirty = false;
			_isNew = false;
			// Raised after the flags are reset, so listeners that read IsDirty or IsNew see the
			// new state; it is dropped if events are suppressed.
			OnPropertyChanged(string.Empty);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public virtual void CancelChanges()
		{
			// Any call throws; values changed through the setters cannot be rolled back by this
			// type.
			throw new NotSupportedException("Method currently not Supported.");
		}
		
		/// <summary>
		/// 
		/// </summary>
		public virtual void MarkToDelete()
		{
			// Changes only the flag: IsDirty is not set and no event is raised.
			_isDeleted = true;
		}
		
		/// <summary>
		/// 
		/// </summary>
		public virtual IoViewUserLogBase Copy()
		{
			//shallow copy entity
			IoViewUserLog copy = new IoViewUserLog();
			// Copying through the setters marks the copy dirty and raises events, but nothing can
			// be subscribed to the new object yet. Tag and the source's state flags are not
			// carried over.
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
			copy.Details = this.Details;
			copy.UserLoginName = this.UserLoginName;
			copy.LegacyId = this.LegacyId;
			// Must follow the property copies: it turns the dirty, new copy into a clean, non-new
			// one whatever the source's state was.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// 
		/// Returns a Copy.
		/// </summary>
		public object Clone()
		{
			// Returns the result of Copy, so a clone is always an IoViewUserLog with reset state
			// flags, even if this is another subclass.
			return this.Copy();
		}
		
		/// <summary>
		/// 
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Delegates to the object's own Clone, so for this entity the result comes from Copy.
			if (x is System.ICloneable)
			{
				return ((System.ICloneable) x).Clone();
			}
			// Any object without ICloneable is rejected rather than returned as is.
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
			
		#region Comparision Code
		/// <summary>
		/// Equals
		/// </summary>
		public virtual bool Equals(IoViewUserLogBase toObject)
		{
			// Null is handled here so that only non-null pairs reach the static comparison.
			if(toObject == null) return false;
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Equals
		/// </summary>
		public static bool Equals(IoViewUserLogBase Object1, IoViewUserLogBase Object2)
		{
			//Both null
			if(Object1 == null && Object2 == null) return true;
			
			//one is null
			if((Object1 == null && Object2 != null)||
				(Object1 != null && Object2 == null)) return false;
			
			// Starts true, and each differing property sets it false; no check returns early, so
			// all properties are always compared.
			bool equal = true;
	
			// Plain value comparison; Tag, IsNew, IsDirty and IsDeleted take no part in equality.
			if (Object1.UserId != Object2.UserId) equal = false;
			
			// All nullable Properties are Equalized here		
			if (Object1.LogDateTime.HasValue && Object2.LogDateTime.HasValue)
			{
				// Only reached when both have values. Both null counts as equal; exactly one null
				// is handled by the else branch.
				if(Object1.LogDateTime != Object2.LogDateTime) equal = false;
			}
			else if (Object1.LogDateTime.HasValue != Object2.LogDateTime.HasValue)
			{
				// Exactly one side has a value, e.g. a date against null, so the rows differ.
				equal = false;
			}
			// Nullable Properties are Equalized
			
			// All nullable Properties are Equalized here		
			if (Object1.ObjectId.HasValue && Object2.ObjectId.HasValue)
			{
				if(Object1.ObjectId != Object2.ObjectId) equal = false;
			}
			else if (Object1.ObjectId.HasValue != Object2.ObjectId.HasValue)
			{
				equal = false;
			}
			// Nullable Properties are Equalized
			
			// All string Properties are Equalized here
			if (Object1.ObjectType != null && Object2.ObjectType != null)
			{
				// String != is an ordinal, case-sensitive content comparison, so "Edit" and "edit"
				// are unequal.
				if (Object1.ObjectType != Object2.ObjectType)
					equal = false;
			}
			else if (Object1.ObjectType == null ^ Object2.ObjectType == null)
			{
				// XOR is true when exactly one side is null; two nulls leave equal unchanged.
				equal = false;
			}
			// String Properties are Equalized
			
			// All string Properties are Equalized here
			if (Object1.OperationType != null && Object2.OperationType != null)
			{
				if (Object1.OperationType != Object2.OperationType)
					equal = false;
			}
			else if (Object1.OperationType == null ^ Object2.OperationType == null)
			{
				equal = false;
			}
			// String Properties are Equalized
			
			// All string Properties are Equalized here
			if (Object1.ValueFrom != null && Object2.ValueFrom != null)
			{
				if (Object1.ValueFrom != Object2.ValueFrom)
					equal = false;
			}
			else if (Object1.ValueFrom == null ^ Object2.ValueFrom == null)
			{
				equal = false;
			}
			// String Properties are Equalized
			
			// All string Properties are Equalized here
			if (Object1.ValueTo != null && Object2.ValueTo != null)
			{
				if (Object1.ValueTo != Object2.ValueTo)
					equal = false;
			}
			else if (Object1.ValueTo == null ^ Object2.ValueTo == null)
			{
				equal = false;
			}
			// String Properties are Equalized
			
			if (Object1.LogId != Object2.LogId) equal = false;
			
			// All nullable Properties are Equalized here		
			if (Object1.OperationTypeEnumId.HasValue && Object2.OperationTypeEnumId.HasValue)
			{
				// Compared as int? like in the setter; 7 against 7 stays equal.
				if((int?)Object1.OperationTypeEnumId != (int?)Object2.OperationTypeEnumId) equal = false;
			}
			else if (Object1.OperationTypeEnumId.HasValue != Object2.OperationTypeEnumId.HasValue)
			{
				equal = false;
			}
			// Nullable Properties are Equalized
			
			// All nullable Properties are Equalized here		
			if (Object1.ObjectTypeEnumId.HasValue && Object2.ObjectTypeEnumId.HasValue)
			{
				if((int?)Object1.ObjectTypeEnumId != (int?)Object2.ObjectTypeEnumId) equal = false;
			}
			else if (Object1.ObjectTypeEnumId.HasValue != Object2.ObjectTypeEnumId.HasValue)
			{
				equal = false;
			}
			// Nullable Properties are Equalized
			
			// All string Properties are Equalized here
			if (Object1.Details != null && Object2.Details != null)
			{
				if (Object1.Details != Object2.Details)
					equal = false;
			}
			else if (Object1.Details == null ^ Object2.Details == null)
			{
				equal = false;
			}
			// String Properties are Equalized
			
			if (Object1.UserLoginName != Object2.UserLoginName) equal = false;
			
			// UserLoginName, compared just above, is tested directly because its setter keeps it
			// from being null.
			if (Object1.LegacyId != Object2.LegacyId) equal = false;
			
			// True only if every property check above passed.
			return equal;
		}

		/// <summary>
		/// View rows are not ordered by themselves: sort a list of them by a property.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			// Any call throws, so sorting these entities with the default comparer fails; order
			// them with an explicit key instead.
			throw new NotSupportedException();
		}
		#endregion
		
		#region INotifyPropertyChanged Members
		/// <summary>
		/// The attribute targets the compiler-generated delegate field, so subscribers are not
		/// serialized with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Wraps the name in event args; all setters and AcceptChanges route through here.
			this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// Suppression is checked on every raise, so switching it back on affects only later
			// changes and does not replay any that were missed.
			if (!this.SuppressEntityEvents)
			{
				// Copying the delegate to a local first means a subscriber removed on another
				// thread between the null check and the call cannot cause a null call.
				PropertyChangedEventHandler handler = this.PropertyChanged;
				if (handler != null)
				{
					handler(this, e);
				}
			}
		}
		#endregion
		
		#region Get Methods
		
		/// <summary>
		/// Gets an object's property value using just the object and the property name as parameters.
		/// </summary>
		/// <param name="entity">object to get the value from</param>
		/// <param name="propertyName">string holding the property name</param>
		/// <returns>the property value as an object</returns>
		/// <example>object value = DataRepository.GetPropertyValueByName(EmployeeEntity, "FirstName");</example>
		public static object GetPropertyValueByName(IoViewUserLog entity, string propertyName)
		{
			// The match is exact and case-sensitive, and value types are returned boxed. A null
			// nullable property also returns null, so null alone does not tell an unknown name
			// from an empty value.
			switch (propertyName)
			{

				case "UserId":
				return entity.UserId;
				case "LogDateTime":
				return entity.LogDateTime;
				case "ObjectId":
				return entity.ObjectId;
				case "ObjectType":
				return entity.ObjectType;
				case "OperationType":
				return entity.OperationType;
				case "ValueFrom":
				return entity.ValueFrom;
				case "ValueTo":
				return entity.ValueTo;
				case "LogId":
				return entity.LogId;
				case "OperationTypeEnumId":
				return entity.OperationTypeEnumId;
				case "ObjectTypeEnumId":
				return entity.ObjectTypeEnumId;
				case "Details":
				return entity.Details;
				case "UserLoginName":
				return entity.UserLoginName;
				case "LegacyId":
				return entity.LegacyId;
				// An unknown name returns null without reading entity, so a null entity only fails
				// for names that exist.
				default:
					return null;
			}// End of Switch
		}// End of GetPropertyValueByName Method
		
		/// <summary>
		/// Gets a property value using just the property name as parameters.
		/// </summary>
		/// <param name="propertyName">string holding the property name</param>
		/// <returns>the property value as an object</returns>
		/// <example>object value = EmployeeEntity.GetPropertyValueByName("FirstName");</example>
		public object GetPropertyValueByName(string propertyName)
		{
			// The as cast gives null when this is not an IoViewUserLog, so the instance must be
			// that class for a known name to be read.
			return IoViewUserLogBase.GetPropertyValueByName(this as IoViewUserLog, propertyName);
		}// End of GetPropertyValueByName Method
		#endregion
		
		#region ToString Method 
		
		/// <summary>
		/// Print out property names and values to a string.
		/// </summary>
		public override string ToString()
		{
			// Simple ToString Logic as default.
			return string.Format(CultureInfo.InvariantCulture, "{14}{13}- UserId: {0}{13}- LogDateTime: {1}{13}- ObjectId: {2}{13}- ObjectType: {3}{13}- OperationType: {4}{13}- ValueFrom: {5}{13}- ValueTo: {6}{13}- LogId: {7}{13}- OperationTypeEnumId: {8}{13}- ObjectTypeEnumId: {9}{13}- Details: {10}{13}- UserLoginName: {11}{13}- LegacyId: {12}{13}", 
				UserId,
				LogDateTime == null ? String.Empty : LogDateTime.ToString(),
				ObjectId == null ? String.Empty : ObjectId.ToString(),
				ObjectType == null ? String.Empty : ObjectType.ToString(),
				OperationType == null ? String.Empty : OperationType.ToString(),
				ValueFrom == null ? String.Empty : ValueFrom.ToString(),
				ValueTo == null ? String.Empty : ValueTo.ToString(),
				LogId,
				OperationTypeEnumId == null ? String.Empty : OperationTypeEnumId.ToString(),
				ObjectTypeEnumId == null ? String.Empty : ObjectTypeEnumId.ToString(),
				Details == null ? String.Empty : Details.ToString(),
				UserLoginName,
				LegacyId,				
				System.Environment.NewLine,
				GetType());
		}// End of ToString
	
		#endregion
	
		#endregion	
	} // End of Entity Base Class
	#endregion
} // End of Namespace.
