#region Using directives

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'User_Log_Details' table. [No description found the database]
	///</summary>
	///<remarks>
	///	This class is generated from the <c>EntityBase.cs</c>template.
	///</remarks>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class UserLogDetailsBase : EntityBase, IUserLogDetails, IEntityId<UserLogDetailsKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, System.IDisposable, INotifyPropertyChanged
	{ 
		#region CustomEvents

		#region CancelAddNewEventHandler
		///<summary>
		/// Represents the method that will handle the <see cref="UserLogDetails.CancelAddNew"/> event.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		///<summary>
		/// Occurs when AddNew method is canceled
		///</summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		#endregion

		/// <summary>
		/// Occurs after the CancelAddNew Event
		/// </summary>
		public void OnCancelAddNew()
		{
			// When events are suppressed, handlers are never told that an add was cancelled.
			if(!SuppressEntityEvents)
			{
				// Copied to a local so a handler removed on another thread between the check and
				// the call cannot cause a null call.
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region Constructors

		///<summary>
		///	Initializes a new instance of the <see cref="UserLogDetailsBase"/> class.
		///</summary>
		public UserLogDetailsBase()
		{
			entityData = new UserLogDetailsEntityData();
			// No edit is open yet; BeginEdit fills backupData.
			backupData = null;
		}
        /// <summary>
		/// Initializes a new instance of the UserLogDetails class.
		///</summary>
		public UserLogDetailsBase(System.Int32 _logId, System.String _details)
		{
			entityData = new UserLogDetailsEntityData();
			backupData = null;
			
			// Set through the properties, so a new entity raises change events and updates its key
			// while it is built.
			this.LogId = _logId;
			this.Details = _details;
		}
	

		/// <summary>
		/// Builds through the derived type, so the result is always the concrete UserLogDetails.
		/// </summary>
		public static UserLogDetails CreateUserLogDetails(System.Int32 _logId, System.String _details)
		{
			UserLogDetails newUserLogDetails = new UserLogDetails();
			newUserLogDetails.LogId = _logId;
			newUserLogDetails.Details = _details;
			return newUserLogDetails;
		}

		#endregion

		#region Public Properties
			
		/// <remarks>
		/// <para>Loaded from columns: <c>LogId</c></para>
		///</remarks>
		[DataObjectField(true, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")] 
		[Required(ErrorMessage="LogId is required")]
		public virtual System.Int32 LogId
		{
			get {return entityData.LogId; }
			set
			{
   				// Assigning the current value does nothing: no events fire and the state stays as
   				// it was.
   				if(entityData.LogId == value)
   					return; 
   			
				OnPropertyChanging("LogId");
				// Receives the old value, so ColumnChanging handlers see the value before it is
				// replaced.
				OnColumnChanging(UserLogDetailsColumn.LogId, entityData.LogId);
				entityData.LogId = value;
				//update the primary key property.
				this.EntityId.LogId = value;
				// Added or Deleted entities keep their state; only Unchanged moves to Changed.
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;
				  OnColumnChanged(UserLogDetailsColumn.LogId, entityData.LogId);
				OnPropertyChanged("LogId");
			}
		}
		///<summary>
		/// When the LogId property is changed, this property stores the orginal value.
		///</summary>
		/// <remarks>
		/// <para>Loaded from columns: <c>LogId</c></para>
		///</remarks>
		[Browsable(false)]
		public virtual System.Int32 OriginalLogId
		{
			get {return entityData.OriginalLogId; }
			set {entityData.OriginalLogId = value; }
		}
			
		/// <remarks>
		/// <para>Loaded from columns: <c>Details</c></para>
		///</remarks>
		[DataObjectField(false, false, true, 5000)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual System.String Details
		{
			get {return entityData.Details; }
			set
			{
   				// Ordinal string equality, so a change in case alone still counts as an edit.
   				if(entityData.Details == value)
   					return; 
   			
				OnPropertyChanging("Details");
				OnColumnChanging(UserLogDetailsColumn.Details, entityData.Details);
				entityData.Details = value;
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;
				  OnColumnChanged(UserLogDetailsColumn.Details, entityData.Details);
				OnPropertyChanged("Details");
			}
		}
		/// <remarks>
		/// <para>
		/// Represents the parent object 'User_Log' found by the foreign key 'LogId'.
		/// If the property is null, either there is no parent record related to this record, or 
		/// the data has not been loaded. You can use the 'ForeignKey'|'PropertySources' template 
		/// to generate code to explicitly fetch 'parent' entities.
		/// </para>
		///</remarks>
		[XmlIgnore()]
		[Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual UserLog LogIdSource
		{
			get{ return entityData.LogIdSource; }
			set{ entityData.LogIdSource = value; }
		}
		#endregion
		
		#region ValidationRules Methods
		///<summary>
		/// Adds the Business Rules <see cref="MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength"/> to the <see cref="EntityBase.ValidationRules"/>
		///</summary>
		protected override void AddValidationRules()
		{
			// Details is limited to 5000 characters, the same length declared in its
			// DataObjectField attribute.
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Details", "Details", 5000));

		}
		#endregion
		#region TableName
		///<summary>
		/// Gets the name of the 'User_Log_Details' table.
		///</summary>
		[Browsable(false), XmlIgnore()]
		public override string TableName
		{
			get {return "User_Log_Details";}
		}
		#endregion

		#region TableColumns
		///<summary>
		/// Gets the table columns.
		///</summary>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			// Names must match UserLogDetailsColumn members, because column lookups by name go
			// through that enum.
			get {return new string[]{"LogId" , "Details" };}
		}
		#endregion

		#region IEditableObject Members

		private bool inTxn = false;

		#region BeginEdit
		void IEditableObject.BeginEdit() 
		{ 
			// Nested BeginEdit calls keep the first snapshot, so CancelEdit always returns to the
			// state before the outermost edit.
			if (!inTxn) 
			{ 
				this.backupData = entityData.Clone() as UserLogDetailsEntityData;
				inTxn = true;
			}
        } 
		#endregion
		
		#region CancelEdit
		void IEditableObject.CancelEdit()  
		{  
			if (inTxn) 
			{ 
				// Restores the snapshot object itself rather than a copy of it.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row that was added through binding and then cancelled is taken back out of its
				// collection.
				if(this.bindingIsNew)
				{
					if(this.parentCollection!=null)
						this.parentCollection.Remove((UserLogDetails) this);
				}
			}
		} 
		#endregion
		
		#region EndEdit
		void IEditableObject.EndEdit()  
		{
			if (inTxn) 
			{
				this.backupData = null;

				// IsDirty is read before the flags below are cleared, because it decides the
				// state: a new bound row becomes Added, and an existing Unchanged one becomes
				// Changed.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) 
						this.EntityState = EntityState.Changed;
				}

				// Cleared even when nothing changed, so a later cancel no longer removes the row.
				this.bindingIsNew = false;
				inTxn = false; 
			}
		} 
		#endregion
		#endregion
		
		#region ParentCollection
		[NonSerialized]
		private TList<UserLogDetails> parentCollection;
		
		///<summary>
		/// Gets the Current Parent Collection containing this instance, else a new instance
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get{ return this.parentCollection;}
			// Any collection that is not a TList<UserLogDetails> is stored as null.
			set{ this.parentCollection = value as TList<UserLogDetails>;}
		}
		#endregion

		#region OnEntityChanged Method
		private void OnEntityChanged() 
		{
			if(!SuppressEntityEvents)
			{
				// While a binding edit is open, the collection is not told of each change.
				if (!inTxn) 
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.EntityChanged(this as UserLogDetails);
					}
				}
			}
		}
		#endregion
		
		#region Copy Methods

		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		protected virtual UserLogDetails Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			UserLogDetails newUserLogDetails = new UserLogDetails();
			
			// The source is recorded before any child is copied, so a cycle that leads back here
			// reuses this copy instead of recursing without end.
			existingCopies.Add(this, newUserLogDetails);
			
			// Suppressed so the property setters below raise no events and do not stop entity
			// tracking on the new copy.
			newUserLogDetails.SuppressEntityEvents = true;
			
			newUserLogDetails.LogId = this.LogId;
			newUserLogDetails.OriginalLogId = this.OriginalLogId;
			newUserLogDetails.Details = this.Details;
			if (this.LogIdSource != null)
			{
				if (existingCopies.Contains(this.LogIdSource))
					newUserLogDetails.LogIdSource = existingCopies[this.LogIdSource] as UserLog;
				else
					newUserLogDetails.LogIdSource = MakeCopyOf(this.LogIdSource, existingCopies) as UserLog;
			}
			
			// Set after the properties, because those setters may already have moved the state to
			// Changed.
			newUserLogDetails.EntityState = this.EntityState;
			
			newUserLogDetails.SuppressEntityEvents = false;

            return newUserLogDetails;
		}
		
		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		public virtual UserLogDetails Copy()
		{
			return this.Copy(null);
		}
		
		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		///<remarks>
		/// this is a shallow copy.
		///</remarks>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Makes a copy of the object passed in if it implements ICloneable.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// A null argument gives null rather than an error.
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
		/// Makes a copy of the object passed in if it implements IClonableEx.  This method will 
		/// preserve the cyclical reference topology of the source object.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				// ICloneableEx is tried first so the shared map of copies is passed on; plain
				// ICloneable loses it.
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		public virtual UserLogDetails DeepCopy()
		{
			return EntityHelper.Clone<UserLogDetails>(this as UserLogDetails);
		}
		
		#endregion

		#region CancelChanges / AcceptChanges
		///<summary>
		/// Discards the pending edits and restores the values last accepted.
		///</summary>
		public override void CancelChanges()
		{
			IEditableObject editable = this;
			editable.CancelEdit();

			// CancelEdit has already restored backupData; this then replaces it with a copy of the
			// last accepted data, or with empty data if none was ever accepted.
			this.entityData = null;
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as UserLogDetailsEntityData;
			}
			else
			{
				this.entityData = new UserLogDetailsEntityData();
			}
		}

		///<summary>
		/// Accepts the current values as the original values of this instance.
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			// Stores a copy, so later edits to entityData do not change the accepted baseline.
			this._originalData = null;
			this._originalData = this.entityData.Clone() as UserLogDetailsEntityData;
		}
		#endregion
		
		#region Entity Data
		private UserLogDetailsBase.UserLogDetailsEntityData entityData;
		
		private UserLogDetailsBase.UserLogDetailsEntityData _originalData;
		
		private UserLogDetailsBase.UserLogDetailsEntityData backupData;
		
		///<summary>
		/// It an inner class that stores all "column" data for the <c>UserLogDetails</c> object.
		///</summary>
		///<remarks>
		/// This is a entity-specific inner class used by the parent class.
		/// Like the parent class, this class should not be used directly by developer.
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class UserLogDetailsEntityData : System.ICloneable, ICloneableEx
		{
			#region Private data members
		
			/// <summary>
			/// New data starts in the Added state until it is loaded or accepted.
			/// </summary>
			private MeltaRex.NetTiers.Entities.EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
			
			#endregion Private data members
		
			#region Public Data Members
			
			public System.Int32 LogId;
			public System.Int32 OriginalLogId;
			public System.String Details = null;
			private UserLog _logIdSource = null;
			#endregion Public Data Members
			
			#region Source Foreign Key Property
			
			/// <remarks>
			/// <para>LoadedFrom FK</para>
			/// <para>FK Table: [User_Log]</para>
			/// <para>FK Field: [Log_Id]</para>
			/// <para>Constraint Name: [XPKUser_Log]</para>
			/// <para>Relationship Type: One to Many</para>
			///</remarks>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual UserLog LogIdSource
			{
				get { return _logIdSource; }
				set { _logIdSource = value; }
			}
			#endregion
			
			#region Object Members====
			
			///<summary>
			/// Creates a deep copy of this class
			///</summary>
			public object Clone()
			{
				UserLogDetailsEntityData _tmp = new UserLogDetailsEntityData();
				_tmp.LogId = this.LogId;
				_tmp.OriginalLogId = this.OriginalLogId;
				_tmp.Details = this.Details;
				// Goes through ICloneable without a map of copies, so cyclic parent graphs are
				// copied again instead of shared.
				if (this.LogIdSource != null)
      				_tmp.LogIdSource = UserLogDetailsBase.MakeCopyOf(
      					this.LogIdSource) as UserLog;
				// The state is carried over, so a restored snapshot keeps its Added or Changed
				// marker.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			///<summary>
			/// Used to preserves cyclical references in cloned (deep copied) object graphs.
			///</summary>
			public object Clone(IDictionary existingCopies)
      		{
				if(existingCopies == null)
      				existingCopies = new Hashtable();
      					
				UserLogDetailsEntityData _tmp = new UserLogDetailsEntityData();
				_tmp.LogId = this.LogId;
				_tmp.OriginalLogId = this.OriginalLogId;
				_tmp.Details = this.Details;
      			if (this.LogIdSource != null){
                   	if (existingCopies.Contains(this.LogIdSource))
                       	_tmp.LogIdSource = existingCopies[this.LogIdSource] as UserLog;
					else
						_tmp.LogIdSource = UserLogDetailsBase.MakeCopyOf(this.LogIdSource, existingCopies) as UserLog;
				}
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			///<summary>
			/// Returns the <see cref="MeltaRex.NetTiers.Entities.EntityState"/> that is associated with the current <see cref="IValidateable"/> object
			///</summary>
			[Browsable(false)]
			[XmlIgnore()]
			public EntityState EntityState
			{
				get {return currentEntityState;}
				set {currentEntityState = value;}
			}
			
			#endregion Object Members

		}
		#endregion Entity Data
		
		#region Methods

		#region IsPropertyChanged
		///<summary>
		/// Determines whether the specific <see cref="UserLogDetailsColumn"/> value has been changed.
		///</summary>
		/// <param name="column">The value to check</param>
        /// <returns>true if this property has been changed since the last load or save operation; otherwise, false.</returns>
		public bool IsPropertyChanged(UserLogDetailsColumn column)
		{
			if (_originalData == null)
				return true;
			#region switch statement
			 switch (column)
			{
				case UserLogDetailsColumn.LogId:
					return (entityData.LogId != _originalData.LogId);
				case UserLogDetailsColumn.Details:
					return (entityData.Details != _originalData.Details);
			}

			#endregion switch statement
			return false;
		}

		///<summary>
		/// Determines whether the specific property has been changed.
		///</summary>
		///<param name="columnName">the property string to check</param>
        /// <returns>true if the specified property has been changed since the last load or save operation; otherwise, false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a UserLogDetailsColumn member.
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserLogDetailsColumn>(columnName));
		}

		///<summary>
		/// Determines whether the current object has had its property values changed or is considered dirty.
		///</summary>
		///<remarks>Nested objects are not traversed in this check.</remarks>
        ///<returns>true if property values of the current object have been changed; otherwise, false.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
			hasDataChanged = hasDataChanged || (entityData.LogId != _originalData.LogId);
			hasDataChanged = hasDataChanged || (entityData.Details != _originalData.Details);
			return hasDataChanged;
		}
		#endregion

		#region GetOriginalEntity
		///<summary>
		///	Gets an original copy of the <see cref="UserLogDetails"/> object.
		///</summary>
		///<returns>An original copy of the object.</returns>
		///<remarks>
		///	This method uses the data that was originally obtained from the datasource and does not include any of the changes made to the object. This method differs from the GetChildEntity() method, which returns the child entity object with all the changes made.
		///</remarks>
		public UserLogDetails GetOriginalEntity()
		{
			// The rebuilt original holds only LogId and Details; its LogIdSource and OriginalLogId
			// are not restored.
			if (_originalData != null)
				return UserLogDetails.CreateUserLogDetails(_originalData.LogId, _originalData.Details);			
			else
				return (UserLogDetails)Clone();
		}
		#endregion

		#region Equals
		///<summary>
		/// Compares the current instance with another object or <see cref="DBNull.Value"/> 
		/// and determines whether both instances are considered equal.
		///</summary>
		///<param name="Object1">The source to compare the Entity to.</param>
        /// <returns>true if the Object1 parameter is a <see cref="UserLogDetails"/> and all of 
		/// the instance properties are all equal; otherwise, false.</returns>
		public override bool Equals(object Object1)
		{
			// Accepts any UserLogDetailsBase and compares field values only; the entity state is
			// ignored.
			if ((Object1 != null) 
				&& (Object1 != System.DBNull.Value)
				&& Object1 is UserLogDetailsBase)
				return ValueEquals(this, (UserLogDetailsBase) Object1);
			else
				return false;
		}
		
		///<summary>
		/// Serves as a hash function for this type.
		///</summary>
		///<returns>A hash code for the current <see cref="UserLogDetails"/>.</returns>
		public override int GetHashCode()
		{ 
			// Built from mutable fields, so editing an entity that sits in a hash collection
			// leaves it under the wrong bucket. For example, LogId 5 and null Details give 5 ^
			// "".GetHashCode().
			return LogId.GetHashCode() ^ (Details == null? System.String.Empty : Details.ToString()).GetHashCode();
		}
		
		///<summary>
		/// Compares the current instance with another object of the same type.
		///</summary>
		///<param name="toObject">The <see cref="UserLogDetails"/> object to compare to this instance.</param>
        /// <returns>true if the Object1 and this instance are equal; otherwise, false.</returns>
		public virtual bool Equals(UserLogDetailsBase toObject)
		{
            if (toObject == null)
                return false;

			return ValueEquals(this, toObject);

		}
		
		///<summary>
		///Compares the instance fields of two specified <see cref="UserLogDetails"/> objects.
		///</summary>
		///<param name="Object1">The first <see cref="UserLogDetails"/> to compare.</param>
		///<param name="Object2">The second <see cref="UserLogDetails"/> to compare.</param>
        /// <returns>true if the values of all the instance fields of Object1 and Object2 are 
		/// equal; otherwise false.</returns>
		public static bool ValueEquals(UserLogDetailsBase Object1, UserLogDetailsBase Object2)
		{
      		if (Object1 == null && Object2 == null)
      			return true;
      		else if ((Object1 == null && Object2 != null)
      			|| (Object1 != null && Object2 == null))
      			return false;
      			
			bool equal = true;
			
			if (!(Object1.LogId == Object2.LogId))
				equal = false;
			
			
			// Two null Details count as equal; null against a non-null value counts as unequal.
			if ((Object1.Details != null) && (Object2.Details != null))
			{
				if (Object1.Details != Object2.Details)
					equal = false;
			}
			else if (((Object1.Details == null) && (Object2.Details != null))
				|| ((Object1.Details != null) && (Object2.Details == null)))
			{
				equal = false;
			}
			
			return equal;
		}

		#endregion // end of Equals
		#region IComponent Members
		private System.ComponentModel.ISite _site = null;
		
		/// <summary>
		/// Gets or sets the site of the <see cref="UserLogDetails"/>
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get{return _site;}
			set{_site = value;}
		}
		
		#region Disposed Event Handler


		[field: NonSerialized]
		public event EventHandler Disposed;
		#endregion
		
		/// <summary>
		/// Performs application-defined tasks associated with freeing, 
		/// releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose()
		{
			// Cleared before the Disposed event, so handlers see the entity already detached from
			// its collection.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		///<summary>
		///	Releases unmanaged and - optionally - managed resources
		///</summary>
		///<param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>	
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if(Disposed!=null)
					Disposed(this,new System.EventArgs());
			}
		}
		#endregion
		#endregion
		#region EntityId
		
		private UserLogDetailsKey _entityId;
		
		[XmlIgnore]
		public virtual UserLogDetailsKey EntityId
		{
			get
			{ 
				if ( _entityId == null )
				{
					// Created lazily from the current LogId; the LogId setter keeps it up to date
					// afterwards.
					_entityId = new UserLogDetailsKey( this );
				}
			
				return _entityId;
			}
			set
			{
				// Attaching the new key to this entity means that setting the key's LogId later
				// writes through to this entity.
				if ( value != null )
					value.Entity = this;
				
				_entityId = value;
			}
		}
		#endregion
		
		#region EntityState
		
		///<summary>
		/// Returns the <see cref="MeltaRex.NetTiers.Entities.EntityState"/> that is associated with the this object
		///</summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override EntityState EntityState
		{
			get {return entityData.EntityState;}
			set {entityData.EntityState = value;}
		}

		#endregion
		
		#region EntityTrackingKey

		private string entityTrackingKey;

		///<summary>
		///	A <see cref="UniqueIdentifier"/> that is used to uniquely identify this entity for tracking purposes in the <see cref="EntityBase.EntityManager"/>.
		///</summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
    
 			get 
			{
				// Cached on first read, so a LogId changed afterwards leaves the old key in place,
				// for example "UserLogDetails|7".
				if ( this.entityTrackingKey == null )
					this.entityTrackingKey=new StringBuilder("UserLogDetails").Append("|").Append( this.LogId.ToString() ).ToString();
				return this.entityTrackingKey;
			}
			set 
			{
				// A null value is ignored, so the cached key cannot be cleared from outside.
				if( value !=null )
					this.entityTrackingKey = value;
			}
		}
		
		#endregion
		#region DataUtil
		
		#region ToString
		
		public override string ToString()
		{
			// The type name comes first and the Error line only when Error is non-empty; it uses
			// "\n" while the other lines use Environment.NewLine.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{2}- LogId: {0}{2}- Details: {1}{2}{4}",
				LogId, (Details == null? System.String.Empty : Details.ToString()), Environment.NewLine, GetType(), Error.Length == 0? string.Empty : String.Format("- Error: {0}\n", Error));
		}
		#endregion

		#endregion

	
		#region OnColumnChanging
		///<summary>
		/// Raises the ColumnChanging event whenever the column value is changed.
		///</summary>
		///<param name="column">The <see cref="UserLogDetailsColumn"/> that is being changed.</param>
		public virtual void OnColumnChanging(UserLogDetailsColumn column)
		{
			OnColumnChanging(column, null);
		}

		///<summary>
		///  Raises the ColumnChanged event whenever the column value is changed.
		///</summary>
		///<param name="column">The <see cref="UserLogDetailsColumn"/> that is being changed.</param>
		public virtual void OnColumnChanged(UserLogDetailsColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanging event whenever the column value is changed.
		/// </summary>
		/// <param name="column">The <see cref="UserLogDetailsColumn"/> that is being changed.</param>
		/// <param name="value">The new value.</param>
		public virtual void OnColumnChanging(UserLogDetailsColumn column, object value)
		{
			// If the entity is tracked and the entity is not new, remove this entity from the entity tracker if it is being changed
			if (this.IsEntityTracked && this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.entityTrackingKey);
			}
		
			if(!SuppressEntityEvents)
			{
				UserLogDetailsEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new UserLogDetailsEventArgs(column, value));
				}
			}
		}
		
		///<summary>
		/// Raises the ColumnChanged event whenever the column value is changed.
		///</summary>
		///<param name="column">The <see cref="UserLogDetailsColumn"/> that is being changed.</param>
		///<param name="value">The new value.</param>
		public virtual void OnColumnChanged(UserLogDetailsColumn column, object value)
		{			
			if(!SuppressEntityEvents)
			{
				UserLogDetailsEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new UserLogDetailsEventArgs(column, value));
				}
				// explicitly fire the event
				// to fire events due to compound properties
				this.OnEntityChanged();	
			}
		}
		#endregion
		
		#region ColumnChanging/ColumnChanged Event
		///<summary>
		/// Occurs whenever the column value is changed. 
		///</summary>
		[field: NonSerialized]		
		public event UserLogDetailsEventHandler ColumnChanging;

		///<summary>
		/// Occurs after the column value is changed. 
		///</summary>
		[field: NonSerialized]		
		public event UserLogDetailsEventHandler ColumnChanged;
		#endregion

	} // End Class

} // End Namespace
