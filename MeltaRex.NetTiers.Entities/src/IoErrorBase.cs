#region using directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="IoError"/> implementation.
	/// It exposes all properties declared in the [IO_Error table].
	///	<br><br>
	///	<p>A few common uses of this class are:</p>
	/// <ul>
	///  <li>To get an item using it's primary key you can use <see cref="IIoErrorProvider.GetByErrorId"/></li>
	/// </ul>
	/// <br>
	/// <seealso cref="Entities.IoError"/>
	/// <seealso cref="Entities.IoErrorKey"/>
	/// <seealso cref="Entities.IoErrorColumn"/>
	/// <seealso cref="Entities.IoErrorProperty"/>
	///	</p>
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	[Serializable]
	public abstract partial class IoErrorBase : EntityBase, IIoError, IEntityId<IoErrorKey>, IEntity, IComparable, ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, IDisposable, System.ComponentModel.INotifyPropertyChanged
	{		
	
		#region IoErrorEntityData
		/// <summary>This is the class that gets serialized when Entity Tracking Guids are used with NetTiers</summary>
		/// <remarks>This class has no real value being exposed other than for internal purposes within NetTiers itself</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class IoErrorEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// Clone Implementation. Does a shallow copy 
			/// </summary>
			public object Clone() 
			{
				IoErrorEntityData cloned = new IoErrorEntityData();
				cloned.ErrorId = this.ErrorId;
				cloned.ErrorTime = this.ErrorTime;
				cloned.ErrorDetails = this.ErrorDetails;
				cloned.EntityState = this.EntityState;
				
				return cloned;
			}
	
			/// <summary>
			/// Clone Implementation. Does a shallow copy. If existing copy is a match, it is returned instead.
			/// </summary>
			/// <param name="existingCopies">IDictionary of existing copies</param>
			public object Clone(IDictionary existingCopies)
			{
				// The dictionary is not used further here; the field bag holds only value fields
				// and a string, so no shared copy can occur.
				if(existingCopies == null)
					existingCopies = new Hashtable();
	
				IoErrorEntityData cloned = new IoErrorEntityData();
				cloned.ErrorId = this.ErrorId;
				cloned.ErrorTime = this.ErrorTime;
				cloned.ErrorDetails = this.ErrorDetails;
				cloned.EntityState = this.EntityState;
				return cloned;
			}
			
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			EntityState currentEntityState = EntityState.Added;
		
			// Table Fields		
			/// <summary>Error_ID : </summary>
			public System.Int32 ErrorId;
			/// <summary>Error_Time : </summary>
			public System.DateTime ErrorTime = DateTime.MinValue;
			/// <summary>Error_Details : Max length is <c>2000</c>.</summary>
			public System.String ErrorDetails = string.Empty;
			
		}
		#endregion	
		
		// member variables, defaults are from the database, where possible
		private IoErrorEntityData entityData;
		private IoErrorEntityData _originalData;
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="IoErrorBase"/> class with empty values.
		/// </summary>
		public IoErrorBase()
		{
			// initalize member variables
			entityData = new IoErrorEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IoErrorBase"/> class with the specified values.
		/// </summary>
		public IoErrorBase(System.DateTime _errorTime, System.String _errorDetails)
		{
			// initalize member variables
			entityData = new IoErrorEntityData();
			backupData = null;

			this.ErrorTime = _errorTime;
			this.ErrorDetails = _errorDetails;
		}

		
		/// <summary>
		/// Factory method to create an instance of <see cref="IoError"/> class with the specified values.
		/// </summary>
		public static IoError CreateIoError(System.DateTime _errorTime, System.String _errorDetails)
		{
			IoError newIoError = new IoError();
			newIoError.ErrorTime = _errorTime;
			newIoError.ErrorDetails = _errorDetails;
			return newIoError;
		}

		#endregion Constructors

		#region Properties	

		#region ErrorTime
		/// <summary>
		/// Error_Time. 
		///		
		/// </summary>
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage="ErrorTime is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.DateTime ErrorTime
		{
			get
			{
				return entityData.ErrorTime; 
			}
			
			set
			{
				// Assigning the current value returns early, so it raises no events and leaves
				// EntityState alone.
				if (entityData.ErrorTime == value)
					return; // no change
				
				// The changing events see the old value, the changed events the new one. An Added
				// or Deleted row keeps its state; only an Unchanged row becomes Changed.
				OnPropertyChanging("ErrorTime");
				OnColumnChanging(IoErrorColumn.ErrorTime, entityData.ErrorTime);
				entityData.ErrorTime = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(IoErrorColumn.ErrorTime, entityData.ErrorTime);
				OnPropertyChanged("ErrorTime");
			}
		}	
		#endregion ErrorTime

		#region ErrorDetails
		/// <summary>
		/// Error_Details. 
		///		<br/><br/>
		/// <remarks>
		/// Max length is 2000</remarks>
		///		
		/// </summary>
		[DataObjectField(false, false, false, 2000)]
		[Required(ErrorMessage="ErrorDetails is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String ErrorDetails
		{
			get
			{
				return entityData.ErrorDetails; 
			}
			
			set
			{
				// String comparison here is by value and ordinal, so a write that differs only in
				// case still counts as a change.
				if (entityData.ErrorDetails == value)
					return; // no change
				
				OnPropertyChanging("ErrorDetails");
				OnColumnChanging(IoErrorColumn.ErrorDetails, entityData.ErrorDetails);
				entityData.ErrorDetails = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(IoErrorColumn.ErrorDetails, entityData.ErrorDetails);
				OnPropertyChanged("ErrorDetails");
			}
		}	
		#endregion ErrorDetails

		#region ErrorId
		/// <summary>
		/// Error_ID. 
		///		
		/// </summary>
		[DataObjectField(true, true, false)]
		[Required(ErrorMessage="ErrorId is required")]
		[ReadOnly(false)]		
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 ErrorId
		{
			get
			{
				return entityData.ErrorId; 
			}
			
			set
			{
				if (entityData.ErrorId == value)
					return; // no change
				
				OnPropertyChanging("ErrorId");
				OnColumnChanging(IoErrorColumn.ErrorId, entityData.ErrorId);
				entityData.ErrorId = value;
				// Keeps the cached key object in step with the entity, so EntityId.ErrorId always
				// matches ErrorId after a set through this property.
				EntityId.ErrorId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(IoErrorColumn.ErrorId, entityData.ErrorId);
				OnPropertyChanged("ErrorId");
			}
		}	
		#endregion ErrorId
		
		
		
		#endregion Properties
		
		#region Validation
		/// <summary>
		/// Provides an implementation to add entity specific validation rules to the ValidationRules collection.
		/// </summary>		
		protected override void AddValidationRules()
		{
			#region ErrorDetails
			// ErrorDetails must be non-null and no longer than 2000 characters, matching the
			// column's maximum length.
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("ErrorDetails", "Error Details"));
				
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("ErrorDetails", "Error Details", 2000));
			#endregion ErrorDetails
		}
		
		#endregion Validation
		
		#region Source Table Information
		/// <summary>
		/// Gets the name of the underlying database table.
		/// </summary>
		/// <value>The name of the table.</value>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "IO_Error"; }
		}

		/// <summary>
		/// Gets the tablecolumns of the underlying database table.
		/// </summary>
		/// <value>The table columns.</value>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			// The column order here is ErrorTime, ErrorDetails, ErrorId, not the order the fields
			// are declared in.
			get { return new string[] { "Error_Time", "Error_Details", "Error_ID"}; }
		}

		#endregion Source Table Information
		
		#region Events

		#region CancelAddNew
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

#pragma warning disable 0067
		/// <summary>
		/// 	Fires when a new data row is added.		
		/// </summary>
		[field:NonSerialized]
		public event IoErrorBase.CancelAddNewEventHandler CancelAddNew;
#pragma warning restore 0067

		/// <summary>
		/// Called when [cancel add new].
		/// Allow Subclasses to handle this event if they need to do special things when a dataset is canceled.
		/// </summary>
		public void OnCancelAddNew()
		{
			// With SuppressEntityEvents set, the event is not raised at all.
			if(!SuppressEntityEvents)
			{
#pragma warning disable 612, 618
                // The handler is copied to a local first, so a subscriber removed on another
                // thread between the check and the call does not cause a null call.
                IoErrorBase.CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
#pragma warning restore 612, 618				
			}
		}
	
		#endregion CancelAddNew
		#endregion Events
		
		#region IEditableObject
		#region TransactionalEditableObject
		// Member variables for constructors/properties
		IoErrorEntityData backupData;
		private bool inTxn = false;
				
		void System.ComponentModel.IEditableObject.BeginEdit() 
		{
			// Nested BeginEdit calls from data binding are ignored, so the backup always holds the
			// state from the first call.
			if (!inTxn)
			{
				// The backup is a copy of the field bag, so edits made during the binding
				// transaction change only entityData and CancelEdit can swap the backup back in
				// whole.
				this.backupData = this.entityData.Clone() as IoErrorEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit() 
		{
			if (this.inTxn)
			{
				// Restoring swaps the whole field bag, EntityState included, so the state reverts
				// together with the values.
				this.entityData = this.backupData;
				backupData = null;
				inTxn = false;
				
				// A row added through binding and then cancelled is taken out of its owning list,
				// so an abandoned new row does not stay behind.
				if(this.bindingIsNew) 
				{
					if (parentCollection != null)
						parentCollection.Remove(this as IoError);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit() 
		{
			if (inTxn)
			{
				this.backupData = null;
				
				// Only a dirty entity changes state: a binding-new row becomes Added, and an
				// Unchanged row becomes Changed. The bindingIsNew flag is cleared in every case.
				if(this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else 
						if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion TransactionalEditableObject
		#endregion
		
		#region ParentCollection
		[NonSerialized]
		private TList<IoError> parentCollection;
		/// <summary>
		/// Gets the parent collection.
		/// </summary>
		/// <value>The parent collection.</value>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<IoError>;	}
		}
	
		private void OnEntityChanged()
		{
			if(!SuppressEntityEvents)
			{
				// The owning list is told about changes only outside an edit transaction, so a
				// list does not react to each keystroke of an edit that may still be cancelled.
				if (!inTxn && parentCollection != null)
				{
					parentCollection.EntityChanged(this as IoError);
				}
			}
		}
	
		#endregion	
		
		#region Copy Methods	
		/// <summary>
		/// Deep copy. composite foreign key properties will be copied as well.
		/// </summary>
		/// <param name="existingCopies">existing copies of the current entity</param>
		/// <returns>IoError Copy()</returns>
		protected virtual IoError Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
	
			IoError newIoError = new IoError();
			// The source is registered before the fields are copied, so a graph that leads back to
			// this entity can reuse the copy instead of recursing. Adding the same source twice to
			// one dictionary throws.
			existingCopies.Add(this, newIoError);
	
			// Events are suppressed while the fields are written, so the copy raises no column
			// events and does not report itself to any owning list.
			newIoError.SuppressEntityEvents = true;
			newIoError.ErrorTime = this.ErrorTime;
			newIoError.ErrorDetails = this.ErrorDetails;
			newIoError.ErrorId = this.ErrorId;
			// State is copied last, because the property setters above can move the new instance
			// from Unchanged to Changed.
			newIoError.EntityState = this.EntityState;

			newIoError.SuppressEntityEvents = false;
			return newIoError;
		}

		/// <summary>
		/// 	Create a copy of the current entity.
		/// 	The returned entity will be a deep copy, including child collections with their children, recursively.
		/// </summary>
		/// <returns>IoError Copy()</returns>
		public virtual IoError Copy()
		{
			return this.Copy(null);
		}
		
		
		/// <summary>
		///		Implicit implementation.
		///		The returned entity will be a deep copy, including child collections with their children, recursively.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// 	With this implementation, composite children are copied
		/// </summary>
		/// <param name="existingCopies">IDictionary of existing copies</param>
		/// <returns>returns the copy</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// 	Returns a copy of the object passed as parameter
		/// 	If the item implements ICloneable, Clone() is called, otherwise an exception is raised.
		/// </summary>
		/// <param name="x">The object to copy</param>
		/// <returns>copy of the object</returns>
		public static object MakeCopyOf(System.Object x)
		{
			// A null source gives null and no exception; anything not cloneable throws
			// NotSupportedException.
			if (x == null) return null;
			if (x is System.ICloneable)
			{
				return ((System.ICloneable) x).Clone();
			}
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// 	Returns a copy of the object passed as parameter.
		/// 	If the item is an ICloneableEx, an exist copies dictionary is provided.
		/// 	otherwise, use MakeCopyOf(object) overload.
		/// </summary>
		/// <param name="x">the object to copy</param>
		/// <param name="existingCopies">existing copies of objects</param>
		/// <returns>Copy of the object</returns>
		public static object MakeCopyOf(System.Object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// ICloneableEx is checked first, so types that track existing copies share them
			// through the dictionary; plain ICloneable types are cloned on their own.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			if (x is System.ICloneable)
			{
				return ((System.ICloneable) x).Clone();
			}
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion Copy Methods
	
		#region DeepCopy Methods
		/// <summary>
		/// 	Create a copy of the current entity.
		/// 	The returned entity will be a deep copy, including child collections with their children, recursively.
		/// </summary>
		/// <remarks>This function has been replaced by the Copy() method and it's overloads</remarks>
		/// <returns>IoError DeepCopy()</returns>
		public virtual IoError DeepCopy()
		{
			#warning This function has been replaced by the Copy() method and it's overloads
			return EntityHelper.Clone<IoError>(this as IoError);
		}
	
		#endregion DeepCopy Methods
	
		#region Misc Methods
		/// <summary>
		/// 		Called when changes to the current item are cancelled.
		/// </summary>
		public override void CancelChanges()
		{
			// IEditableObject
			System.ComponentModel.IEditableObject obj = this as System.ComponentModel.IEditableObject;
			// The pending binding edit is rolled back first, so the reset below is not later
			// undone by a CancelEdit that restores an older backup.
			obj.CancelEdit();

			// Make sure we don't have a null reference exception here
			this.entityData = null;
			
			// With a snapshot from AcceptChanges the values and state return to that snapshot;
			// without one the entity is reset to a fresh Added bag with default values.
			if (_originalData != null)
			{
				// resets the object to it's orginal state (The state it was in after the last call to AcceptChanges)
				this.entityData = _originalData.Clone() as IoErrorEntityData;
			}
			else
			{
				// If we don't have original values then the object is new and we reset it to a new instance
				this.entityData = new IoErrorEntityData();
			}
		}

		/// <summary>
		/// 		Commits the cahnges made to the current item.
		/// 		It will no longer be possible to do a CancelChanges() to the last or original values
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is a copy, so later property writes do not change the values that
			// IsPropertyChanged and HasDataChanged compare against.
			this._originalData = this.entityData.Clone() as IoErrorEntityData;
		}

		#region IsPropertyChanged
		/// <summary>
		/// 		Determines if supplied column has changed from it's original value.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column has changed; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// This method will only be functional if Entity Tracking is enabled, <seealso cref="T:EntityTrackingBase"/>
		/// </remarks>
		public bool IsPropertyChanged(IoErrorColumn column)
		{
			// With no snapshot from AcceptChanges, every column counts as changed.
			if (_originalData == null)
				return true;
			switch(column)
    		{
				case IoErrorColumn.ErrorTime:					return this.entityData.ErrorTime != _originalData.ErrorTime;
				case IoErrorColumn.ErrorDetails:					return this.entityData.ErrorDetails != _originalData.ErrorDetails;
				case IoErrorColumn.ErrorId:					return this.entityData.ErrorId != _originalData.ErrorId;
			}
			
			return false;
		}
		
		/// <summary>
		/// 		Determines if supplied property has changed from it's original value.
		/// </summary>
		/// <param name="columnName">Name of the strongly typed property.</param>
		/// <returns>
		/// 	<c>true</c> if the specified property has changed; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// This method will only be functional if Entity Tracking is enabled, <seealso cref="T:EntityTrackingBase"/>
		/// </remarks>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into an IoErrorColumn value, so it must match a member of that
			// enum.
			return IsPropertyChanged(EntityHelper.GetEnumValue<IoErrorColumn>(columnName));
		}
		
		/// <summary>
		/// 		Determines if any property has changed from its original value.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if any of the object?s current property values are not the same as the object's 
		/// 	previous property values; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// This method will only be functional if Entity Tracking is enabled, <seealso cref="T:EntityTrackingBase"/>
		/// </remarks>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool retVal = false;
			// Each term short-circuits once a difference is found; the result is true if any of
			// the three fields differs from the snapshot.
			retVal = retVal || this.entityData.ErrorTime != _originalData.ErrorTime;
			retVal = retVal || this.entityData.ErrorDetails != _originalData.ErrorDetails;
			retVal = retVal || this.entityData.ErrorId != _originalData.ErrorId;

			return retVal;
		}
		#endregion IsPropertyChanged
	
		/// <summary>
		/// Gets the original entity at current state from IoError
		/// </summary>
		public IoError GetOriginalEntity()
		{
			// Only ErrorTime and ErrorDetails are taken from the snapshot; the returned entity
			// gets a default ErrorId and is a new instance. Without a snapshot a copy of the
			// current values is returned.
			if(_originalData != null)
				return CreateIoError(_originalData.ErrorTime, _originalData.ErrorDetails);
			else
				return this.Clone() as IoError;
		}
		
		/// <summary>
		/// 		Compares the current instance with another object of the same type.
		/// </summary>
		/// <returns>
		/// 		true if the current instance is equal to the other instance; otherwise, false.
		/// 	</returns>
		/// <param name="Object1">An object to compare with this instance.</param>
		public override bool Equals (Object Object1)
		{
			// Equality compares field values, not identity, so two rows with the same ErrorTime,
			// ErrorDetails and ErrorId are equal. DBNull and other types are never equal.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is IoErrorBase)
				return ValueEquals(this, (IoErrorBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// 		Returns a hash code for this instance.
		/// 
		/// 		Because in NetTiers that string and integer always has their builtin hash code, we
		/// 		use that. All other types uses the ValueType.GetHashCode().
		/// 
		/// </summary>
		/// <returns>
		/// 		A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
		/// </returns>
		public override  int GetHashCode()
		{
			// The hash is built from the same mutable fields that Equals compares, so it changes
			// when a property changes; an entity used as a hash key must not be edited. A null
			// ErrorDetails makes this throw.
			return (
				ErrorTime.GetHashCode() ^
				ErrorDetails.GetHashCode() ^
				ErrorId.GetHashCode() );
		}
				
		/// <summary>
		/// 		Compare two objects to see if all properties are equal.
		/// 
		/// 		Note! If a property isn't a primitive type (except string) then it's a
		/// 		possible risk of having a stack overflow by doing a deep compare.
		/// 		So the IComparable should then be implemented by the nested type.
		/// 
		/// </summary>
		/// <returns>bool</returns>
		/// <param name="toObject"></param>
		public virtual bool Equals(IoErrorBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// 		Compare two objects to see if all properties are equal.
		/// </summary>
		/// <returns>bool</returns>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		/// <remarks>
		/// Note! If a property isn't a primitive type (except string) then it's a
		/// possible risk of having a stack overflow by doing a deep compare.
		/// So the IComparable should then be implemented by the nested type.
		/// </remarks>
		public static bool ValueEquals(IoErrorBase Object1, IoErrorBase Object2)
		{
			// Two nulls count as equal, and exactly one null counts as unequal; otherwise all
			// three fields must match.
			if (Object1 == null && Object2 == null) return true;
			if ( (Object1 == null) ^ (Object2 == null)) return false;
			
			bool equal = true;
			if (Object1.ErrorTime != Object2.ErrorTime)
				equal = false;
			if (Object1.ErrorDetails != Object2.ErrorDetails)
				equal = false;
			if (Object1.ErrorId != Object2.ErrorId)
				equal = false;
			return equal;
		}

		#endregion Misc Methods
		
		/// <summary>
		/// Occurs when the value has been changed.
		/// </summary>
		[field:NonSerialized]
		public event IoErrorEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after the value has been changed
		/// </summary>
		[field:NonSerialized]
		public event IoErrorEventHandler ColumnChanged;
		
		/// <summary>
		/// Internal Handler for the Disposed event.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Immediately releases the unmanaged resources used by this object.
		/// </summary>
		/// <remarks>
		/// Removes entity from parent collection and calls Dispose() method.
		/// </remarks>
		public virtual void Dispose()
		{
			// The link to the owning list is dropped before Disposed is raised, so no change
			// notice reaches the list from here on.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Disposes the specified disposing.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Disposed != null) Disposed(this, System.EventArgs.Empty);
			}
		}
		
		#region Site
		private ISite _site = null;
		[Browsable(false)]
		[XmlIgnore, SoapIgnore]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		
		#region EntityId Property
		private IoErrorKey _entityId;

		/// <summary>
		/// Gets or sets the EntityId property.
		/// This is a custom EntityId implementation believe it or not.
		/// </summary>
		[XmlIgnore]
		public virtual MeltaRex.NetTiers.Entities.IoErrorKey EntityId
		{
			get
			{
				if(_entityId == null)
				{
					// The key is created lazily and bound to this entity; the key constructor
					// copies the current ErrorId, so a key made before the id is assigned starts
					// at zero and is then updated by the ErrorId setter.
					_entityId = new IoErrorKey(this);
				}
			
				return _entityId;
			}
			
			set
			{
				if(value != null)
				{
					// Binding the supplied key back to this entity lets later writes through the
					// key reach ErrorId; a null value clears the key, and the next get rebuilds it
					// from the entity.
					value.Entity = this;
				}
				
				_entityId = value;
			}

		}
		#endregion

		#region EntityState

		/// <summary>
		///		Set to override the default EntityState. NOTE: For INTERNAL USE ONLY!
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override EntityState EntityState
		{
			get{ return entityData.EntityState; }
			set{ this.entityData.EntityState = value; }
		}
		#endregion
		
		#region EntityTrackingKey
		
		private string entityTrackingKey;
	
		/// <summary>
		/// Gets the entity tracking key for this IoError instance.
		/// </summary>
		/// <value>The entity tracking key.</value>
		/// <remarks>This will be the same as the EntityTrackingKey of the underlying IoError object</remarks>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{			
			get
			{
				// The tracking key is built once from ErrorId and then cached; changing ErrorId
				// afterwards does not rebuild it. For ErrorId 42 the key is "IoError|42".
				if((object)entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("IoError")
						.Append("|").Append(this.ErrorId.ToString()).ToString();
				
				return entityTrackingKey;
			}

			set
			{
				// A null assignment is ignored, so once set the key cannot be cleared through this
				// property.
				if((object)value != null)
					entityTrackingKey = value;
			}
		}
		#endregion EntityTrackingKey
		
		#region ToString Method	
		/// <summary>
		/// 		Returns a <see cref="System.String"/> that contains the current IoError.
		/// </summary>
		/// <returns>
		/// 		A <see cref="System.String"/> that contains the current IoError.
		/// </returns>
		public override string ToString()
		{
			// The type name comes first, then one line per field. The error line is added only
			// when Error is non-empty and always ends in "\n", not Environment.NewLine.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- ErrorTime: {0}{3}- ErrorDetails: {1}{3}- ErrorId: {2}{3}{5}",ErrorTime, ErrorDetails, ErrorId, Environment.NewLine, this.GetType(), (Error.Length == 0) ? string.Empty : string.Format("- Error: {0}\n", Error));	
		}
		#endregion
		
		#region Events trigger
		/// <summary>
		/// 	Raised before a value is changed.
		///		Useful if you need to know what a value will change from and to.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <remarks>
		///		"column" indicates what column will be changed.
		/// </remarks>
		public virtual void OnColumnChanging(IoErrorColumn column)
		{	
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// 	Raised after value changed. It indicates that the value has been updated for the associated table column.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <remarks>
		///		"column" indicates what column has been changed.
		/// </remarks>
		public virtual void OnColumnChanged(IoErrorColumn column)
		{	
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raised before a value is changed.
		/// Useful if you need to know what a value will change from and to.		
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		/// <remarks>
		///		"column" indicates what column will be changed.
		///		Value parameter contains the value that the property is about to be changed to.
		/// </remarks>
		public virtual void OnColumnChanging(IoErrorColumn column, object value)
		{
			// Forcing EntityTracking to Cache entities. Needed for ConcurrencyLevels lower then 3.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if(!SuppressEntityEvents)
			{
				IoErrorEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new IoErrorEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raised after value changed. It indicates that the value has been updated for the associated table column.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		/// <remarks>
		///		"column" indicates what column has been changed.
		///		"value" contains the new value.
		/// </remarks>
		public virtual void OnColumnChanged(IoErrorColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				IoErrorEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new IoErrorEventArgs(column, value));
				}

				// The owning list is notified after the ColumnChanged handlers have run, and only
				// when events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion
	}//End class
	
	#region IoErrorEventArgs
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class IoErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IoErrorEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column</param>
		public IoErrorEventArgs(IoErrorColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IoErrorEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public IoErrorEventArgs(IoErrorColumn column, object value)
		{
			this.column = column;
			this.value = value;		
		}
	
		private IoErrorColumn column;
		private object value;

		/// <summary>
		/// The column affected by the event.
		/// </summary>
		public IoErrorColumn Column 
		{
			get { return column; }
		}	
		
		/// <summary>
		/// Value of the column.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
	}
	#endregion
	
	#region IoErrorComparer
	/// <summary>
	/// An <see cref="System.Collections.Generic.IComparer{T}"/> for <see cref="IoError"/>
	/// </summary>
	public class IoErrorComparer : System.Collections.Generic.IComparer<IoError>
	{
		#region Private Members
		private IoErrorColumn whichComparison;
		#endregion Private Members
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="IoErrorComparer"/> class.
		/// </summary>
		public IoErrorComparer()
		{
			whichComparison = IoErrorColumn.ErrorTime;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IoErrorComparer"/> class.
		/// </summary>
		public IoErrorComparer(IoErrorColumn column)
		{
			whichComparison = column;
		}
		#endregion Constructors
		
		#region Comparer Methods
		/// <summary>
		/// Compares two <see cref="IoError"/> objects.
		/// </summary>
		/// <param name="a">A < see cref="IoError"/> object to compare.</param>
		/// <param name="b">A < see cref="IoError"/> object to compare.</param>
		/// <returns>True if equal, otherwise false.</returns>
		public bool Equals(IoError a, IoError b)
		{
			return (this.Compare(a, b) == 0);
		}

		/// <summary>
		/// Gets a hash code.
		/// </summary>
		/// <param name="entity">A < see cref="IoError"/> object to compare.</param>
		/// <returns>Hashcode, which is the entity object itself.</returns>
		public int GetHashCode(IoError entity) 
		{ 
			// This uses the entity's value-based hash, so it agrees with Equals only when that
			// hash is computed from the compared fields.
			return entity.GetHashCode(); 
		}
		
		/// <summary>
		/// Compares two <see cref="IoError"/> objects.
		/// </summary>
		/// <param name="a">A < see cref="IoError"/> object to compare.</param>
		/// <param name="b">A < see cref="IoError"/> object to compare.</param>
		/// <returns>
		///		 Value Condition
		///		-1         This instance is less than value
		///		 0         This instance is equal to value
		///		 1         This instance is greater than value
		///	</returns>
		public int Compare(IoError a, IoError b)
		{
   			// The column enum name is passed as a property name, so sorting works only while each
   			// IoErrorColumn member is named exactly as its property. A comparer made with no
   			// argument uses the first column, ErrorTime.
   			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
   			return epc.Compare(a, b);
		}
		#endregion Comparer Methods
		
		#region Public Properties
		/// <summary>
		/// Gets or sets the IoErrorColumn to sort by.
		/// </summary>
		public IoErrorColumn WhichComparison 
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion Public Properties
		
	}
	#endregion
	
}
	
namespace MeltaRex.NetTiers.Entities
{
	#region IoErrorKey
	/// <summary>
	/// Wraps the unique identifier values for the <c>IoError</c> table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class IoErrorKey : EntityKeyBase
	{
		#region Private Members
		private IoErrorBase _entity;
		private System.Int32 _errorId;
		#endregion Private Members
		
		
		#region Constructors
		/// <summary>
		/// 	Initializes a new instance of the <see cref="IoErrorKey"/> class.
		///		Uses an empty Composite Key
		/// </summary>
		public IoErrorKey()
		{
		}

		/// <summary>
		///    Initializes a new instance of the <see cref="IoErrorKey"/> class from the connected entity.
		/// </summary>
		/// <param Name="entity">the entity to initialize from</param>
		public IoErrorKey(IoErrorBase entity)
		{
			Entity = entity;
			if(entity != null)
			{			
				// Setting the key's ErrorId while Entity is already attached writes the same value
				// back to the entity, and that write is a no-op.
				ErrorId = entity.ErrorId;
			}
		}
		
		/// <summary>
		///    Initializes a new instance of the <see cref="IoErrorKey"/> class from the connected entity.
		/// </summary>
		/// <param Name="_errorId"></param>
		public IoErrorKey(System.Int32 _errorId)
		{
			this.ErrorId = _errorId;
		}
		
		#endregion Constructors
		
		#region Public Properties
		/// <summary>
		/// Gets or sets the reference to the IoError
		/// </summary>
		public IoErrorBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		
		/// <summary>
		/// Gets or sets the ErrorId property. 
		/// </summary>
		public System.Int32 ErrorId
		{
			get { return _errorId; }
			set 
			{	
				// Writing the key pushes the value into the attached entity, whose ErrorId setter
				// writes back into EntityId, so key and entity stay in step; when the entity's key
				// is this object, the second pass finds the value equal and returns early.
				if(Entity != null) 
					Entity.ErrorId = value;

				_errorId = value;
			}
		}		
		#endregion Properties
		
		#region Methods
		
		/// <summary>
		/// 	The Hashtable is populated with values taken from the Current instance.
		/// </summary>
		/// <param name="values">Expecting a Hashtable strongly typed as IDictionary[string, object]</param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry sets ErrorId to zero instead of keeping the current
				// value; a non-null entry is converted to Int32.
				ErrorId = values["ErrorId"] != null ? (System.Int32)EntityUtil.ChangeType(values["ErrorId"], typeof(System.Int32)) : (int)0;
			}
		}
		
		/// <summary>
		/// 	Returns this object in the form of an IDictionary[string, object]
		/// </summary>
		/// <returns>
		/// 	Returns an IDictionary representing this object.
		/// </returns>
		public override IDictionary ToDictionary()
		{
			IDictionary map = new Hashtable();
			map.Add("ErrorId", ErrorId);
			return map;
		}
				
		#endregion
		
		#region Misc
		/// <summary>
		/// Provides a comma delimited list of property:value pairs.
		/// </summary>
		/// <remarks>This is not used for expression resolution, only as a debugging aid.</remarks>
		/// <returns></returns>
		/// <summary>
		///		All property values as a string.
		///	</summary>
		/// <remarks>Used for tracing when entity tracking is enabled.</remarks>
		/// <returns></returns>
		public override string ToString()
		{
			return String.Format("ErrorId: {0}{1}", ErrorId, Environment.NewLine);
		}
		#endregion		

	}
	#endregion
	
	
}
	
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a workflow action option entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowActionOption : WorkflowActionOptionBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOption"/> class.
		/// </summary>
		public WorkflowActionOption()
		{
		}
		#endregion Constructors
	}
}
