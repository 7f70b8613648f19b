using System;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using Microsoft.Practices.EnterpriseLibrary.Caching;

using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
#region SystemInformationBase Class

	/// <summary>
	/// Represents the base for the 
	///		<see cref="SystemInformation"/> class that 
	///		represents the <c>System_Information</c> table.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class SystemInformationBase : EntityBase, MeltaRex.NetTiers.Entities.ISystemInformation, IEntityId<SystemInformationKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		private SystemInformationBase.SystemInformationEntityData entityData;
		private SystemInformationBase.SystemInformationEntityData _originalData;
		private SystemInformationBase.SystemInformationEntityData backupData;
		private string entityTrackingKey;
		///<summary>
		/// Reference to the parent collection
		///</summary>
		[NonSerialized]
		private TList<SystemInformation> parentCollection;
		private SystemInformationKey _entityId;
		#endregion
		
		#region Events
		/// <summary>
		/// Occurs when changes are made to a property value of this instance.
		/// </summary>
		[field: NonSerialized] public event SystemInformationEventHandler ColumnChanging;
		/// <summary>
		/// Occurs when changes are made to a property value of this instance.
		/// </summary>
		[field: NonSerialized] public event SystemInformationEventHandler ColumnChanged;
		#endregion
		#region Transaction support
		private bool inTxn = false;
		private ISite _site = null;
		#endregion
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="SystemInformation"/> class.
		/// </summary>
		public SystemInformationBase()
		{
			entityData = new SystemInformationBase.SystemInformationEntityData();
			backupData = null;
		}
		
		/// <summary>
		///		Initializes a new instance of the <see cref="SystemInformation"/> class.
		/// </summary>
		/// <param name="_informationKey"> A <c>string</c> instance.</param>
		/// <param name="_informationValue"> A <c>string</c> instance.</param>
		public SystemInformationBase(System.String _informationKey, System.String _informationValue)
		{
			entityData = new SystemInformationBase.SystemInformationEntityData();
			backupData = null;
			this.InformationKey = _informationKey;
			this.InformationValue = _informationValue;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemInformation"/> class.
		/// </summary>
		/// <param name="_informationKey">A <c>string</c> instance.</param>
		/// <param name="_informationValue">A <c>string</c> instance.</param>
		public static SystemInformation CreateSystemInformation(System.String _informationKey, System.String _informationValue)
		{
			SystemInformation newSystemInformation = new SystemInformation();
			newSystemInformation.InformationKey = _informationKey;
			newSystemInformation.InformationValue = _informationValue;
			return newSystemInformation;
		}
		#endregion Constructors

		#region Properties

			#region InformationKey
			/// <summary>
			/// Gets or sets the InformationKey property. 
			/// Represents the database column that is the Primary Key of the table
			/// </summary>
			/// <value>This type is <c>string</c>.</value>
			[System.ComponentModel.DataAnnotations.Required(ErrorMessage="InformationKey is required")]			[DescriptionAttribute("")]
			[Bindable(true), DataObjectField(true, false, false, 200)]
			public virtual System.String InformationKey
			{
				get
				{
					return entityData.InformationKey; 
				}
				set
				{
					// Assigning the same value returns before any event fires or the state moves,
					// so rebinding an unchanged value never marks the row Changed.
					if (entityData.InformationKey == value)
						return;
					
					// Order is changing notifications, then the store, then changed notifications,
					// so ColumnChanging handlers still read the old value through the property.
					OnPropertyChanging("InformationKey");
					OnColumnChanging(SystemInformationColumn.InformationKey, entityData.InformationKey);
					entityData.InformationKey = value;
					// Keeps the cached key object in step with the entity; reading EntityId
					// creates that key on first use, and its InformationKey setter writes back to
					// this property, which returns early because the value is already equal.
					EntityId.InformationKey = value;
					// Only Unchanged moves to Changed; Added and other states are kept, so a new
					// row stays an insert after edits.
					if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) 
						 this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
					OnColumnChanged(SystemInformationColumn.InformationKey, entityData.InformationKey);
					OnPropertyChanged("InformationKey");
				}
			}
			#endregion
			#region OriginalInformationKey Property
			/// <summary>
			/// Gets or sets the original InformationKey property. 
			/// Represents the original database value of the corresponding <see cref="InformationKey"/> property.
			/// </summary>
			/// <remarks>This member is required for data concurrency to ensure that the data being updated has not been modified in the database. 
			/// Setting this member to a value that is not the same as in the actual database when saving the data record will cause a concurrency exception on update unless all concurrency checks are disabled. 
			/// Setting this member is not required when performing entity inserts or deletes and will have no impact unless all concurrency checks are disabled.</remarks>
			/// <value>One of the forms of the base .NET Data Type <c>string</c>.</value>
			/// <seealso cref="InformationKey"/>
			[Browsable(false)]
			public virtual System.String OriginalInformationKey
			{
				get
				{
					return entityData.OriginalInformationKey;
				}
				set
				{
					entityData.OriginalInformationKey = value;
				}
			}
			#endregion
			#region InformationValue
			/// <summary>
			/// Gets or sets the InformationValue property. 
			/// </summary>
			/// <value>This type is <c>string</c>.</value>
			[DescriptionAttribute("")]
			[Bindable(true), DataObjectField(false, false, true, 2000)]
			public virtual System.String InformationValue
			{
				get
				{
					return entityData.InformationValue; 
				}
				set
				{
					if (entityData.InformationValue == value)
						return;
					
					OnPropertyChanging("InformationValue");
					OnColumnChanging(SystemInformationColumn.InformationValue, entityData.InformationValue);
					entityData.InformationValue = value;
					if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) 
						 this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
					OnColumnChanged(SystemInformationColumn.InformationValue, entityData.InformationValue);
					OnPropertyChanged("InformationValue");
				}
			}
			#endregion
		#endregion
	#region Validation
	///<summary>
		/// Add validation rule.
		/// </summary>
		protected override void AddValidationRules()
		{
			
			// Key must be non-null and at most 200 characters, matching the column size in
			// DataObjectField; the value only has its 2000 limit and may be null.
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("InformationKey", "Information Key"));
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("InformationKey", "Information Key", 200));
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("InformationValue", "Information Value", 2000));
		}
		#endregion
		
				
		#region TableName
		/// <summary>
		/// Returns 'System_Information'
		/// </summary>
		[System.ComponentModel.Browsable(false), XmlIgnore] 
		public override string TableName
		{
			get { return "System_Information"; }
		}
		#endregion

		/// <summary>
		/// Returns an Array of strings, where each item in the array is a string
		/// representation of a column name.
		/// </summary>
		/// <remarks>
		/// The following TableName and ColumnNames(TableColumns) your stored procedures :
		/// (TableName: System_Information)
		///		1 - Information_Key
		///		2 - Information_Value
		/// </remarks>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				string[] s = 
						{ 
							"Information_Key", 
							"Information_Value"
						};

				return s;
			}
		}
		#region WithHandlers

		/// <summary>
		/// Delegate declaration for a Cancel AddNew handler.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when [CancelAddNew].
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// No CancelAddNew event is raised while entity events are suppressed.
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (null != handler)
				{
					handler(this, System.EventArgs.Empty);	
				}
			}
		}

		#endregion WithHandlers
		#region IEditableObject members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a snapshot; nested calls keep the original so
				// CancelEdit returns to the state before the outermost edit.
				backupData = entityData.Clone() as SystemInformationEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The snapshot replaces the live data wholesale, which also restores EntityState,
				// as it lives inside the data object.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row added through binding and then cancelled is taken out of its collection,
				// so an abandoned new row is never saved.
				if (bindingIsNew)
				{	
					if (parentCollection != null)
						parentCollection.Remove((SystemInformation)this);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				
				// The snapshot is dropped before the state checks, so a later CancelEdit in this
				// transaction has nothing to restore.
				backupData = null;
				if (IsDirty)
				{
					if (bindingIsNew)
					{
						// A dirty row added through binding becomes Added; other dirty rows go
						// from Unchanged to Changed and keep any other state.
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				// Cleared whether or not the row was dirty, so a clean EndEdit also ends the
				// new-row status and a later CancelEdit will not remove it.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region ParentCollection

		/// <summary>
		/// Gets a reference to the parent collection containing this instance.
		/// </summary>
		/// <value>This property return a strongly typed reference to the parent collection 
		///	of <see cref="SystemInformation"/> entities.</value>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
		
			set
			{
				parentCollection = value as TList<SystemInformation>;
			}
		}

		private void OnEntityChanged()
		{
			// Parent notifications are held back during an edit transaction; a CancelEdit then
			// leaves the collection unaware of the discarded values.
			if(!SuppressEntityEvents && !inTxn && parentCollection!=null)
			{
				parentCollection.EntityChanged(this as SystemInformation);
			}
		}
		#endregion
	
		#region Copy Methods
		/// <summary>
		/// Returns a deep copy of the <see cref="SystemInformation"/> with nested copies of 
		/// selected properties.
		/// </summary>
		/// <param name="existingCopies"> A governing collection of already copied entities.</param>

		protected virtual SystemInformation Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{					
				existingCopies = new System.Collections.Hashtable();
			}

			SystemInformation copy = new SystemInformation();
			// Records this instance before copying so graph copies can find it; passing a
			// dictionary that already holds this instance makes Add throw.
			existingCopies.Add(this, copy);	
		 	 
			// Events are suppressed while the copy is filled, so building it never notifies
			// handlers or a parent collection, and the copy's state is set from the source at the
			// end rather than left as Changed by the setters.
			copy.SuppressEntityEvents = true;
			copy.InformationKey = this.InformationKey;
			copy.OriginalInformationKey = this.OriginalInformationKey;
			copy.InformationValue = this.InformationValue;
			// Set last, after the setters, so the copy ends in exactly the source's state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
	
			return copy;
		}
		
		/// <summary>
		/// Returns a deep copy of the <see cref="SystemInformation"/> with nested copies of 
		///		all properties, including the readonly properties.
		/// </summary>
		
		public virtual SystemInformation Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// ICloneable.Clone() implementation. 
		/// Returns a deep copy of the <see cref="SystemInformation"/> with nested copies of 
		///		all properties, including the readonly properties.
		/// </summary>
		/// <returns> Strongly typed <see cref="SystemInformation"/> instance.</returns>
		
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		///   IClonableEx.Clone() implementation. 
		///	  Returns a deep copy of the <see cref="SystemInformation"/> with nested copies of 
		///		all properties, including the readonly properties.
		/// </summary>
		/// <returns> Strongly typed <see cref="SystemInformation"/> instance.</returns>
		/// <remarks>
		/// This method supports the internal current object graph and will
		/// be treated when special Clone conditions occur (such as circular dependency).
		/// </remarks>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		///   ICloneable.Clone() implementation. 
		///	  Returns a deep copy of the specified <see cref="SystemInformation"/> instance.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if(null == x)
				return null; 
			else if(x is System.ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		///   IClonableEx.Clone() implementation. This method allows object to be copied
		///   while taking into account the copied instances in order to resolve object
		///   dependencies.
		/// </summary>
		/// <param name="x"> The <see cref="object"/> instance to be copied.</param>
		/// <param name="existingCopies"> A governing collection of already copied entities.</param>
		/// <returns> Typed copy of the original entity.</returns>
		/// <remarks>
		///	  This method supports the internal current object graph and will be treated
		///	  when special Clone conditions occur (such as circular dependency).
		/// </remarks>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{	
			if(null == x)
				return null;
			else if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
				
			else if(x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			if(x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			
		}

		
		/// <summary>
		/// Returns a deep copy of the <see cref="SystemInformation"/> with nested copies of 
		///		all properties, including the readonly properties.
		/// </summary>
		/// <remarks>
		/// As MakeCopyOf(object x, System.Collections.IDictionary existingCopies), but
		/// already strongly typed.
		/// </remarks>
		public virtual SystemInformation DeepCopy()
		{
			return EntityHelper.Clone<SystemInformation>(this as SystemInformation);
		}
		#endregion Copy Methods
		#region Misc Methods
		/// <summary>
		///  Discards any pending changes to the Entity.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject entity = this as IEditableObject;
			// Ends any open edit first; otherwise a later CancelEdit would put the backup data
			// back over the restored values.
			entity.CancelEdit();
			entityData = null;
			// With no saved original the row resets to empty values in the Added state, the data
			// object's default.
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as SystemInformationEntityData;
			}
			else
			{
				entityData = new SystemInformationEntityData();
			}
		}
		
		/// <summary>
		///  After entity has been saved, resets internal state to match database values.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// Snapshots the data as saved, which IsPropertyChanged, HasDataChanged and
			// GetOriginalEntity compare against; it is kept as a separate copy so later edits do
			// not change it.
			_originalData = entityData.Clone() as SystemInformationEntityData;
		}

		/// <summary>
		/// Indicates whether a property value has changed from the value stored in the database.
		/// </summary>		
		/// <param name="column">Enum value of a column in the table.</param>
		/// <returns>True if the property value has changed from data stored in the database; otherwise false.</returns>
		public bool IsPropertyChanged(SystemInformationColumn column)
		{
			if (_originalData == null)
				return true;
			bool result;
			
			
			switch (column)
			{
				case SystemInformationColumn.InformationKey:
					result = entityData.InformationKey != _originalData.InformationKey;
					break;
				case SystemInformationColumn.InformationValue:
					result = entityData.InformationValue != _originalData.InformationValue;
					break;
				default:
					result = false;
					break;
			}

			return result;
		}
		/// <summary>
		/// Indicates whether a property value has changed from the value stored in the database.
		/// </summary>		
		/// <param name="columnName">Name of a column in the table.</param>
		/// <returns>True if the property value has changed from data stored in the database; otherwise false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into the column enum, so it must match a member name such as
			// "InformationKey", not the table column name "Information_Key".
			SystemInformationColumn column = EntityHelper.GetEnumValue<SystemInformationColumn>(columnName);
			return IsPropertyChanged(column);
		}

		/// <summary>
		/// Indicates whether any property value has changed from the value stored in the database.
		/// </summary>		
		/// <returns>True if the any property value has changed from data stored in the database; otherwise false.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			result = result || entityData.InformationKey != _originalData.InformationKey;
			result = result || entityData.InformationValue != _originalData.InformationValue;
			return result;
		}

		/// <summary>
		/// Gets an object from the Entity collection base on the specified entity.
		/// </summary>
		/// <returns>The <see cref="SystemInformation"/> object.</returns>
		public SystemInformation GetOriginalEntity()
		{
			if (this._originalData != null)
				return CreateSystemInformation(this._originalData.InformationKey, this._originalData.InformationValue);
			else
				return (SystemInformation)this.Clone();
		}

		/// <summary>
		/// Determines if the two objects are equal in value. 
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">Reference to an Object.</param>
		/// <returns>True if the current instance is equal to the other object; otherwise false.</returns>
		public override bool Equals(Object Object1)
		{
			// DBNull is excluded before the type test, so a database null never compares equal to
			// an entity.
			return (((Object1 != null) 
						&& (Object1 != System.DBNull.Value)) 
						&& (Object1 is SystemInformationBase) && SystemInformationBase.ValueEquals(this, (SystemInformationBase)Object1));
		}

		/// <summary>
		/// Returns a hashcode for this instance.
		/// </summary>
		/// <returns>A hashcode for the current instance.</returns>
		public override int GetHashCode()
		{
			int result;
			// Throws when InformationKey is null, which is the case for an entity built with the
			// default constructor and no key set.
			result = InformationKey.GetHashCode();
			// A null value hashes like an empty string, so null and "" give the same hash;
			// ValueEquals treats them as different, which a hash allows.
			result = result ^ ((InformationValue == null ? (string.Empty).GetHashCode() : InformationValue.GetHashCode()));
			return result;
		}

		/// <summary>
		/// Determines if the two objects are deeply equal in value. 
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare to this instance.</param>
		/// <returns>True if object is equal to the current instance; otherwise false.</returns>
		public virtual bool Equals(SystemInformationBase toObject)
		{
			if (toObject == null)
				return false;
			return SystemInformationBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines if the two entities are equal in value.
		/// </summary>
		public static bool ValueEquals(SystemInformationBase Object1, SystemInformationBase Object2)
		{
			if ((Object1 == null) && (Object2 == null))
				return true;
				
			if ((Object1 == null) ^ (Object2 == null))
				return false;
			
			bool equal = true;	
			// Keys compare by string content; two null keys count as equal.
			if (Object1.InformationKey != Object2.InformationKey)
				equal = false;
			
			// Values are equal when both are null or both hold the same text; a null against a
			// non-null value is unequal.
			if ((Object1.InformationValue != null) && (Object2.InformationValue != null))
			{
				if (Object1.InformationValue != Object2.InformationValue)
					equal = false;
			}
			else if ((Object1.InformationValue == null) ^ (Object2.InformationValue == null))
			{
				equal = false;
			}
					
			return equal;
		}

		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values. 
		/// </summary>
		/// <param name="obj">An object to compare, or a null reference.</param>
		/// <returns>A signed number indicating the relative values of this instance and value.</returns>
		public virtual int CompareTo(object obj)
		{
			// Sorting these entities goes through SystemInformationComparer, as this method always
			// throws.
			throw new NotSupportedException();
		}
		#endregion Misc Methods
		#region IComponent Members

	/// <summary>
	/// Returns the current <see cref="ISite"/> of the Entity 
	/// </summary>
    [XmlIgnore, SoapIgnore, Browsable(false)]
    public ISite Site
	{
	get { return _site; }
	set
	{
		_site = value;
	}
	}
	#endregion IComponent Members

	#region IDisposable Members
	/// <summary>
	/// Occurs when the <see cref="Dispose()"/> method is called.
	/// </summary>
    [field: NonSerialized]
	public event EventHandler Disposed;
	
	/// <summary>
	/// Dispose managed and unmanaged resources.
	/// </summary>
    public virtual void Dispose()
    {
		// The parent link is cut before Disposed fires, so handlers see the entity already
		// detached.
		this.parentCollection = null;
        Dispose(true);
        GC.SuppressFinalize(this);
    }
	
	/// <summary>
	/// Dispose method.
	/// </summary>
	/// <param name="disposing"><c>True</c> if managed resources should be disposed; otherwise, <c>False</c>.</param>
    protected virtual void Dispose(bool disposing)
    {
		if (disposing)
		{
			EventHandler handler = Disposed;
			if(handler != null)
				handler(this, EventArgs.Empty);
		}
    }

	#endregion IDisposable Members

	#region Source Based Code
		
	#region IEntityKey Members

	/// <summary>
	/// Returns the EntityKey for this Entity
	/// </summary>
	/// <value>This type is <see cref="SystemInformationKey"/>.</value>
	[XmlIgnore]
	public virtual SystemInformationKey EntityId
	{
		get
		{
			if (_entityId == null)
			{
				// Created on first read from the current key; after that it is kept in step by the
				// InformationKey setter.
				_entityId = new SystemInformationKey(this);
			}
			return _entityId;
		}
		set
		{
			// Binds an assigned key back to this entity so key edits flow into it; a null clears
			// the key and the next read builds a new one.
			if(value != null) { value.Entity = this; }
			_entityId = value;
		}
	}
	#endregion IEntityKey Members

	/// <summary>
	/// Gets or sets the entity current <see cref="EntityState"/>.
	/// </summary>
	[Browsable(false), XmlIgnore]
	public override EntityState EntityState
	{
		get { return entityData.EntityState; }
		set
		{
			entityData.EntityState = value;
		}
	}

	/// <summary>
	/// Gets the EntityTrackingKey
	/// </summary>
	/// <value>This type is <see cref="System.String"/>.</value>
	[XmlIgnore]
	public override string EntityTrackingKey
	{
		get
		{
			// Built once and cached as "SystemInformation|" plus the key, for example
			// "SystemInformation|MailHost"; later key changes do not update it, and a null key
			// throws here.
			if (this.entityTrackingKey == null)
				this.entityTrackingKey = new StringBuilder("SystemInformation")
					.Append("|").Append( this.InformationKey.ToString() ).ToString();
			return this.entityTrackingKey;
		}
        set 
		{ 
			// A null assignment is ignored, so the cached key can be replaced but never cleared.
			if (value != null)
				this.entityTrackingKey = value;
		}
	}
	
	/// <summary>
	/// Gets the value as a string.
	/// </summary>
	public override string ToString()
	{
		// Placeholders are {3} type, {0} key, {1} value and {4} error, separated by {2} newlines;
		// a null value prints as empty.
		return string.Format(CultureInfo.InvariantCulture, "{3}{2}- InformationKey: {0}{2}- InformationValue: {1}{2}{4}",
			this.InformationKey, (this.InformationValue == null ? string.Empty : this.InformationValue.ToString()), Environment.NewLine, this.GetType(),
				(this.Error.Length == 0)?string.Empty:string.Format("- Error: {0}\n", this.Error));
	}

	#region Properties Helper Methods
		

	/// <summary>
	/// Called when a property of this instance is changing.
	/// </summary>
	/// <param name="column">The <see cref="SystemInformationColumn"/> enumeration determining what property is changing.</param>
	public virtual void OnColumnChanging(SystemInformationColumn column)
	{
		OnColumnChanging(column, null);
	}
	/// <summary>
	/// Called when a property of this instance has changed.
	/// </summary>
	/// <param name="column">The <see cref="SystemInformationColumn"/> enumeration determining what property has changed.</param>
	public virtual void OnColumnChanged(SystemInformationColumn column)
	{
		OnColumnChanged(column, null);
	}
	
	/// <summary>
	/// Called when a property of this instance is changing.
	/// </summary>
	/// <param name="column">The <see cref="SystemInformationColumn"/> enumeration determining what property is changing.</param>
	/// <param name="value">Underlying value</param>
	public virtual void OnColumnChanging(SystemInformationColumn column, object value)
	{
			
		// A tracked row that is not Added stops being tracked on its first change unless the
		// manager keeps changed entities, since the cached copy no longer matches the database.
		if (this.IsEntityTracked
			&& this.EntityState != EntityState.Added
			&& !EntityManager.TrackChangedEntities)
			EntityManager.StopTracking(this.entityTrackingKey);
		
		if (!SuppressEntityEvents)
		{
			SystemInformationEventHandler handler = this.ColumnChanging;
			if(handler != null)
				handler(this, new SystemInformationEventArgs(column, value));
		}
	}
	
	/// <summary>
	/// Called when a property of this instance has changed.
	/// </summary>
	/// <param name="column">The <see cref="SystemInformationColumn"/> enumeration determining what property has changed.</param>
	/// <param name="value">Underlying value</param>
	public virtual void OnColumnChanged(SystemInformationColumn column, object value)
	{
		if (!SuppressEntityEvents)
		{
			SystemInformationEventHandler handler = this.ColumnChanged;
			if(handler != null)
				handler(this, new SystemInformationEventArgs(column, value));
			
			this.OnEntityChanged();
		}
	}
		#endregion Properties Helper Methods
	#endregion Source Based Code
	#region SystemInformationEntityData Structure

	/// <summary>
	/// Data structure to hold the Entity Properties internally.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class SystemInformationEntityData : System.ICloneable, ICloneableEx
	{
		public System.String InformationKey;
		public System.String OriginalInformationKey;
		public System.String InformationValue;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemInformationEntityData"/> class.
		/// </summary>
		public SystemInformationEntityData()
		{}

		/// <summary>
		/// ICloneable.Clone() implementation. 
		///	Returns a deep copy of the <see cref="SystemInformation"/> with nested copies of 
		///		all properties, including the readonly properties.
		/// </summary>
		public object Clone()
		{
			SystemInformationBase.SystemInformationEntityData _tmp = new SystemInformationBase.SystemInformationEntityData();
			_tmp.InformationKey = this.InformationKey;
			_tmp.OriginalInformationKey = this.OriginalInformationKey;
			_tmp.InformationValue = this.InformationValue;
			// Copies the state too, so a restored snapshot brings back the state it had when
			// taken.
			_tmp.EntityState = this.EntityState;
			return _tmp;
		}

		/// <summary>
		/// IClonableEx.Clone() implementation. 
		/// Returns a deep copy of the <see cref="SystemInformation"/> instance with nested copies of 
		///		all properties, including the readonly properties.
		/// </summary>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			// The dictionary is accepted for the interface but not used, as this data holds only
			// strings and a state value.
			if (existingCopies == null)
				existingCopies = new System.Collections.Hashtable();

			SystemInformationBase.SystemInformationEntityData _tmp = new SystemInformationBase.SystemInformationEntityData();
			_tmp.InformationKey = this.InformationKey;
			_tmp.OriginalInformationKey = this.OriginalInformationKey;
			_tmp.InformationValue = this.InformationValue;
			_tmp.EntityState = this.EntityState;

			return _tmp;
		}
		
		/// <summary>
		/// New data starts as Added, so a freshly built entity is an insert until its state is set
		/// otherwise.
		/// </summary>
		private EntityState currentEntityState = EntityState.Added;
		
		/// <summary>
		/// Gets or sets the entity current <see cref="EntityState"/>.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public EntityState EntityState
		{
			get { return currentEntityState; }
			set
			{
				currentEntityState = value;
			}
		}
		
	}
	#endregion
	}
	#endregion SystemInformationBase Class

	#region SystemInformationEventArgs Class
	/// <summary>
	/// Provides data for the <see cref="SystemInformation.ColumnChanging"/> or <see cref="SystemInformation.ColumnChanged"/> event.
	/// </summary>
	public class SystemInformationEventArgs : EventArgs
	{
		private SystemInformationColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemInformationEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="SystemInformationColumn"/> object.</param>
		public SystemInformationEventArgs(SystemInformationColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemInformationEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="SystemInformationColumn"/> object.</param>
		/// <param name="value">The value of the property that was changed.</param>
		public SystemInformationEventArgs(SystemInformationColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public SystemInformationColumn Column { get { return this.column; } }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value { get { return this.value; } }
	}
	#endregion SystemInformationEventArgs class

	#region SystemInformationComparer Class
	/// <summary>
	/// Compares two SystemInformation instances.
	/// </summary>
	public class SystemInformationComparer : System.Collections.Generic.IComparer<SystemInformation>
	{
		#region Private variables
		private SystemInformationColumn whichComparison;
		#endregion Private variables

		#region Constructors
		/// <summary>
		/// Default (primary key) constructor.
		/// </summary>
		public SystemInformationComparer() { this.whichComparison = SystemInformationColumn.InformationKey; }
		
		/// <summary>
		/// Specific column constructor.
		/// </summary>
		public SystemInformationComparer(SystemInformationColumn column) { this.whichComparison = column; }
		#endregion
		
		/// <summary>
		/// Determines if the two objects are equal in value. 
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="a">First object to compare.</param>
		/// <param name="b">Second object to compare.</param>
		/// <returns>True if the current instance is equal to the other object; otherwise false.</returns>		
		public bool Equals(SystemInformation a, SystemInformation b)
		{
			return this.Compare(a, b)==0;
		}

		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>The hash code of the entity.</returns>
		public int GetHashCode(SystemInformation entity)
		{
			// Relies on the entity's hash, which throws for a null key.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two System_Information instances.
		/// </summary>
		/// <param name="a">First object to compare.</param>
		/// <param name="b">Second object to compare.</param>
		public int Compare(SystemInformation a, SystemInformation b)
		{
			// The column name goes to a property comparer by name; the default column, the first
			// one, InformationKey, is used when none is given.
			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
			return epc.Compare(a, b);
		}
		/// <summary>
		/// Sorting direction or column.
		/// </summary>
		public SystemInformationColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; } 
		}
	}
	#endregion SystemInformationComparer Class
	#region SystemInformationKey Class
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="SystemInformation"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class SystemInformationKey : EntityKeyBase
	{
		#region Private Members
		SystemInformationBase _entity;		
		System.String _informationKey;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemInformationKey"/> class.
		/// </summary>
		public SystemInformationKey() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemInformationKey"/> class.
		/// </summary>
		public SystemInformationKey(SystemInformationBase entity)
		{
			Entity = entity;
			
			// A null entity leaves the key unset and unbound.
			if (entity != null)
			{
				this.InformationKey = entity.InformationKey;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemInformationKey"/> class.
		/// </summary>
		public SystemInformationKey(System.String _informationKey)
		{
			this.InformationKey = _informationKey;
		}
		#endregion
	
	#region Public Properties

		/// <summary>
		/// Gets or sets the current <see cref="SystemInformation"/> entity.
		/// </summary>
		/// <value>A reference to the <see cref="SystemInformation"/> entity.</value>
		public SystemInformationBase Entity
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
		
		/// <summary>
		/// Gets or sets the InformationKey property. 
		/// </summary>
		/// <value>This type is <c>string</c>.</value>
		/// <remarks>
		///		Represents the database column that is the Primary Key of the table
		/// </remarks>
		public System.String InformationKey
		{
			get
			{
				return _informationKey;
			}
			set
			{
				// Writing the key through this object also changes the bound entity, so the key
				// and the entity's key stay the same.
				if (Entity != null)
				     Entity.InformationKey = value;
				_informationKey = value;
			}
		}
		#endregion		
		
		
		#region Misc Public Methods
		
		/// <summary>
		/// Load key properties from value collection.
		/// </summary>
		/// <param name="values">key values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A key entry that is absent or null loads as an empty string rather than null, so
				// a loaded key is never null here; a present value is converted to string first.
				this.InformationKey = values["InformationKey"] != null?(System.String)EntityUtil.ChangeType(values["InformationKey"], typeof(System.String)):string.Empty;
			}
		}		
		
		/// <summary>
		/// To Dictionary.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("InformationKey", this.InformationKey);

			return values;
		}		
		#endregion
		
		#region Misc Overridden Methods
		/// <summary>
		/// Creates a string representation of this instance.
		/// </summary>
		/// <returns>A string holding the key values.</returns>
		public override string ToString()
		{
			return string.Concat("InformationKey: ", this.InformationKey, System.Environment.NewLine);
		}
		
		#endregion
	}
	#endregion SystemInformationKey Class
	#region DocumentPropertyTypeRelationshipGroup Class
	/// <summary>
	/// Represents a DocumentPropertyTypeRelationshipGroup object.
	/// </summary>
	
	[Serializable, CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipGroup : DocumentPropertyTypeRelationshipGroupBase
	{
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipGroup"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipGroup() { }
		#endregion Constructors
	}
	#endregion DocumentPropertyTypeRelationshipGroup Class
}
