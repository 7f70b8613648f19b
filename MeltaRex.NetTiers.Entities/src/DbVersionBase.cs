#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using System.ComponentModel.DataAnnotations;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An instance of this class that can be bound to a data grid on a webform or treeview on a winform.
	///</summary>
	[Serializable, DataObject(), CLSCompliant(true)]
	public abstract partial class DbVersionBase : EntityBase, IDbVersion, IEntityId<DbVersionKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// The current values and EntityState live together in one data object. That lets rollback
		/// and copy swap or clone all of them in a single step.
		/// </summary>
		private DbVersionEntityData entityData = null;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private DbVersionEntityData _originalData;
		/// <summary>
		/// This is true between BeginEdit and EndEdit or CancelEdit. While it is set, the parent
		/// collection is not told about changes.
		/// </summary>
		private bool inTxn = false;
		/// <summary>
		/// These are the values cloned at BeginEdit, which CancelEdit restores.
		/// </summary>
		private DbVersionEntityData backupData;
		private string entityTrackingKey;
		
		/// <summary>
		/// The owning list is not serialized, so a deserialized entity has no parent collection.
		/// </summary>
		[NonSerialized]
		private TList<DbVersion> parentCollection;
		private DbVersionKey _entityId;
		#endregion
		
		#region Events

		/// <summary>
		/// Occurs when the entity property value is changing.
		///</summary>
	    [field: NonSerialized]
		public event DbVersionEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when the entity property value has changed.
		///</summary>
	    [field: NonSerialized]
		public event DbVersionEventHandler ColumnChanged;


		#endregion

		#region Constructors
		///<summary>
        /// Initializes a new instance of the <see cref="DbVersionBase"/> class.
        ///</summary>
		public DbVersionBase()
		{
			 this.entityData = new DbVersionEntityData();
			 this.backupData = null;
		}

		///<summary>
        /// Initializes a new instance of the <see cref="DbVersionBase"/> class.
        ///</summary>
		/// <param name="_versionName"></param>
		public DbVersionBase(string _versionName) : this()
		{
			this.VersionName = _versionName;
		}

		///<summary>
		/// Static Create Factory method
		///</summary>
		public static DbVersion CreateDbVersion(string _versionName)
		{
			DbVersion newDbVersion = new DbVersion();
			newDbVersion.VersionName = _versionName;
			return newDbVersion;
		}

		#endregion Constructors

		#region Properties



		///<summary>
		/// Gets or sets the VersionId property. 
		/// </summary>
		/// <value>This type is int2</value>
		[Required(ErrorMessage="VersionId is required")]
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual short VersionId
		{
			get{ return entityData.VersionId; }
			set
			{
				// Setting the same value does nothing, so no events fire and the state stays
				// Unchanged.
				if (entityData.VersionId == value)
					return;

				OnPropertyChanging("VersionId");	
				OnColumnChanging(DbVersionColumn.VersionId, this.entityData.VersionId);
				this.entityData.VersionId = value;
				// This keeps the cached key in step. Reading EntityId here may create the key, and
				// its constructor then writes this same value back.
				EntityId.VersionId = value;
				// Only Unchanged moves to Changed. Added and Deleted are left as they are.
				if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				OnColumnChanged(DbVersionColumn.VersionId, this.entityData.VersionId);
				OnPropertyChanged("VersionId");
			}
		}
		
		///<summary>
		/// Gets or sets the VersionName property. 
		/// </summary>
		/// <value>This type is varchar(10)</value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 10)]
		public virtual string VersionName
		{
			get{ return entityData.VersionName; }
			set
			{
				// This is a reference or value string equality test, so assigning an equal string
				// raises no events.
				if (entityData.VersionName == value)
					return;

				OnPropertyChanging("VersionName");	
				OnColumnChanging(DbVersionColumn.VersionName, this.entityData.VersionName);
				this.entityData.VersionName = value;
				if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				OnColumnChanged(DbVersionColumn.VersionName, this.entityData.VersionName);
				OnPropertyChanged("VersionName");
			}
		}
		#endregion

		#region Source Based Properties

		///<summary>
		/// Returns a reference to the underlying entity
		///</summary>
		[XmlIgnore]
		public virtual DbVersionKey EntityId
		{
			get
			{
				// The key is created lazily and bound to this entity the first time it is read.
				if(_entityId == null)
				{
					_entityId = new DbVersionKey(this);
				}
				
				return _entityId; 
			}
			set
			{
				if(value != null)
				{
					// A key assigned from outside is bound back to this entity, so that later key
					// edits update it.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		
		/// <summary>
        /// Gets the current EntityState of the entity.
        /// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get{ return entityData.EntityState; }
			set{ entityData.EntityState = value; }
		}

		///<summary>
		/// Gets or sets the entity tracking key.
		///</summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once, for example "DbVersion|3", and cached. Changing VersionId
				// later does not refresh it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DbVersion").Append("|").Append( this.VersionId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key cannot be cleared through this setter.
				if (value != null)
                    this.entityTrackingKey = value;
			}
		}

		#endregion Source Based Properties

		#region Data Properties

		
    	
    	#endregion
    	
    	
    	#region Behavior Properties



		#endregion Data Properties

		#region Methods
		
		#region String Convert Method
				
		///<summary>
		/// Converts this object to a string representation.
		///</summary>
		public override string ToString()
		{
			//Begin Property String
			return String.Format(CultureInfo.InvariantCulture, "{3}{2}- VersionId: {0}{2}- VersionName: {1}{2}{4}", this.VersionId, this.VersionName == null ? String.Empty : this.VersionName.ToString(), Environment.NewLine, this.GetType(), this.Error.Length == 0 ? String.Empty : string.Concat("- Error: ", this.Error, "\n"));		
			//End Property String
		}
		#endregion String Convert Method
		
		#region OnColumnChanging Methods	

		///<summary>
		/// Handles the column changing actions.
		///</summary>
		public virtual void OnColumnChanging(DbVersionColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		///<summary>
		/// Handles the column changed actions.
		///</summary>
		public virtual void OnColumnChanged(DbVersionColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		///<summary>
		/// Handles the column changing actions.
		///</summary>
		public virtual void OnColumnChanging(DbVersionColumn column, object value)
		{
			// Outside the Added state, and unless changed entities are tracked, the entity is
			// dropped from the tracking manager before its first change. This check runs even
			// while events are suppressed.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)EntityManager.StopTracking(entityTrackingKey);
			if(SuppressEntityEvents) return;
			
			DbVersionEventHandler handler = ColumnChanging;
			if(handler != null)
			{
		        //call all the registerd event handlers with Multicast Delegates
				handler(this, new DbVersionEventArgs(column, value));
			}
		}

		///<summary>
		/// Handles the column changed actions.
		///</summary>
		public virtual void OnColumnChanged(DbVersionColumn column, object value)
		{
			// When events are suppressed, both the handlers and the parent collection notification
			// are skipped.
			if(SuppressEntityEvents) return;
			
			DbVersionEventHandler handler = ColumnChanged;
			if(handler != null)
			{
		        //call all the registerd event handlers with Multicast Delegates
				handler(this, new DbVersionEventArgs(column, value));
			}
			
			//perform this after custom event has been fired.
			OnEntityChanged();
			
		}
		#endregion OnColumnChanging Methods

		#region OnPropertyChanged Methods
		/// <summary>
        /// Adds the validation rules for the properties of this entity.
        /// </summary>
		protected override void AddValidationRules()
		{
            // This mirrors the varchar(10) column. A VersionName longer than 10 characters fails
            // validation.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("VersionName", "Version Name", 10));
		}
		#endregion OnPropertyChanged Methods

		#endregion

	    #region Implement EntityBase Abstract members

		/// <summary>
        /// Gets the name of the underlying database table of the <see cref="DbVersion"/> class.
        /// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get{ return "DB_Version"; }
		}

	    /// <summary>
        /// Gets an Array of strings of the underlying table's column names 
        /// that make up the <see cref="DbVersion"/> class.
        /// </summary>        
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			// These are database column names, which differ from the property names VersionId and
			// VersionName.
			get { return new string[]{"Version_ID", "Version_Name"}; }
		}
		#endregion
		
		#region DbVersionEntityData class

		/// <summary>
		/// This class is used to set the contents of this object into an 'empty' state.
		///</summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DbVersionEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations
			public short VersionId;
			public string VersionName = null;
			[Browsable(false), XmlIgnore]public EntityState EntityState {	get { return this.currentEntityState;} set { this.currentEntityState = value;}}
			/// <summary>
			/// A new data object starts in the Added state, so a freshly built entity counts as new
			/// until it is accepted.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			#endregion
			
			#region ICloneable
			///<summary>
			/// Creates a new copy of the <see cref="DbVersionEntityData"/> instance.
			/// <remarks>
			///  This is a 'deep copy' with the exception of some value types such as <see cref="string"/>.
			/// </remarks>
			///</summary>
			public object Clone()
			{
				DbVersionEntityData _tmp = new DbVersionEntityData();
				_tmp.VersionId = this.VersionId;
				_tmp.VersionName = this.VersionName;
				_tmp.EntityState = this.EntityState;
								return _tmp;
			}
			
			//ICloneableEx
			///<summary>
			/// A strongly typed version of the <see cref="Clone"/> method.
			/// <remarks>
			///  This is a 'deep copy' with the exception of some value types such as <see cref="string"/>.
			/// </remarks>
			///</summary>
			public object Clone(IDictionary existingCopies)
			{
				// The dictionary is only replaced when it is null. The copy holds only a short and
				// a string, so nothing needs tracking.
				if(existingCopies == null) 
					existingCopies = new Hashtable();

				DbVersionEntityData _tmp = new DbVersionEntityData();
				_tmp.VersionId = this.VersionId;
				_tmp.VersionName = this.VersionName;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			#endregion
		}
		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the cancellation of a newly added entity.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when adding a new entity is cancelled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			if (this.SuppressEntityEvents) return;
			CancelAddNewEventHandler handler = CancelAddNew;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
			// The backup is taken only on the first BeginEdit. Nested BeginEdit calls keep the
			// earliest snapshot.
			this.backupData = this.entityData.Clone() as DbVersionEntityData;
			inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
			// The values and EntityState both go back to how they were at BeginEdit.
			this.entityData = this.backupData;
			this.backupData = null;
			this.inTxn = false;
			// An item that was added through binding and then cancelled is also taken out of its
			// list.
			if (this.bindingIsNew)
			{
				if (this.parentCollection != null)
					this.parentCollection.Remove((DbVersion)this);
			}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
			this.backupData = null;
			// An item added through binding becomes Added when it ends dirty. Otherwise Unchanged
			// moves to Changed.
			if (this.IsDirty)
			{
			    if (this.bindingIsNew)
			    {
				    this.EntityState = EntityState.Added;
				    this.bindingIsNew = false;
			    }
			    else if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
			}
			// This is cleared even when nothing changed, so a later CancelEdit will not remove the
			// item.
			this.bindingIsNew = false;
			this.inTxn = false;
			}
		}
		#endregion

		#region Entity Accessor

		/// <summary>
		/// Gets the parent collection.
		/// </summary>
		/// <value>The parent collection.</value>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Any object that is not a TList<DbVersion> sets this to null.
			set { this.parentCollection = value as TList<DbVersion>;}
		}

		/// <summary>
		/// Occurs when a property value changes on the object or a child object.
		/// </summary>
		private void OnEntityChanged()
		{
			if (this.SuppressEntityEvents)
			    return;

			// Within an edit, the list hears nothing until the edit ends.
			if (this.inTxn)
			    return;
			if (this.parentCollection != null)
			{
			this.parentCollection.EntityChanged((DbVersion)this);
			}
		}
		#endregion

		#region Copy Members
		/// <summary>
		/// Makes a copy of this object.
		/// <remarks>
		///  This is a shallow copy. The new object has 
		///  the same values for its fields as the current 
		///  instance does. For value type fields, a bit 
		///  by bit copy of the value types is represented. 
		/// </remarks>
		/// </summary>
		/// <returns>A new <see cref="DbVersion"/> object with the same values as this instance.</returns>
		protected virtual DbVersion Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
				DbVersion newDbVersion = new DbVersion();
			// The copy is registered before its fields are set, so that a cycle which comes back
			// here finds it. Adding the same source twice throws.
			existingCopies.Add(this, newDbVersion);
			// Events are suppressed while the fields are set, so the copy raises no change events
			// and keeps the source's EntityState. Setting EntityState last overrides the Changed
			// state that the setters would otherwise cause.
			newDbVersion.SuppressEntityEvents = true;
			    newDbVersion.VersionId = this.VersionId;
			    newDbVersion.VersionName = this.VersionName;
			    newDbVersion.EntityState = this.EntityState;
			newDbVersion.SuppressEntityEvents = false;
			return newDbVersion;
		}

		///<summary>
		/// Makes a shallow copy of the <see cref="DbVersion"/> object.
		///</summary>
		public virtual DbVersion Copy()
		{
		    return this.Copy(null);
		}

		#endregion
		#region ICloneable Members
		/// <summary>
		/// Returns a copy of this object.
		/// <remarks>
		///  This is a shallow copy. The new object has 
		///  the same values for its fields as the current 
		///  instance does. For value type fields, a bit 
		///  by bit copy of the value types is represented. 
		/// </remarks>
		/// </summary>
		/// <returns>A new <see cref="DbVersion"/> object with the same values as this instance.</returns>
		public object Clone()
		{
		    return this.Copy(null);
		}
		 
		///<summary>
		/// Returns a copy of this object.
		///  This is a shallow copy. The new object has 
		///  the same values for its fields as the current 
		///  instance does. For value type fields, a bit 
		///  by bit copy of the value types is represented. 
		///</summary>
		/// <returns>A new <see cref="DbVersion"/> object with the same values as this instance.</returns>
		/// <param name="existingCopies">IDictionary to track copies during a Copy operation</param>
		public object Clone(IDictionary existingCopies)
		{
		    return this.Copy(existingCopies);
		}
		#endregion		

		#region MakeCopyOf methods
		
		/// <summary>
		/// Returns a copy of the object
		/// </summary>
		/// <param name="x">the object to copy</param>
		/// <returns>a copy of the 'x' object</returns>
		public static object MakeCopyOf(object x)
		{
			if(x == null)return null;
			
			if(x is ICloneable)
			{
				ICloneable objectToCopy = ((ICloneable) (x));
		        return objectToCopy.Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Returns a copy of the object, or a copy from a given dictionary if its already included.
		/// </summary>
		/// <param name="x">the object to copy</param>
		/// <param name="existingCopies">IDictionary to track copies during a Copy operation</param>
		/// <returns>a copy of the 'x' object</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if(x == null)return null;
			if(existingCopies != null && existingCopies.Contains(x))return existingCopies[x];
			
			// The ICloneableEx path is preferred so that the shared dictionary is passed along.
			// Plain ICloneable loses it.
			if(x is ICloneableEx)
			{
				ICloneableEx objectToCopy = ((ICloneableEx) (x));
				return objectToCopy.Clone(existingCopies);
			}
			else if(x is ICloneable)
			{
				ICloneable objectToCopy = ((ICloneable) (x));
		        return objectToCopy.Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Deep copy of object
		/// </summary>
		/// <returns>a copy of the 'x' object</returns>
		public virtual DbVersion DeepCopy()
		{
			return EntityHelper.Clone<DbVersion>(this as DbVersion);
		}
		#endregion MakeCopyOf methods

		#region Changed Property Members

			
		///<summary>
		/// Cancels the changes made to this object since the last acceptchanges call.
		///</summary>
		public override void CancelChanges()
		{
			//snapback to the current Entity State.
			IEditableObject obj = this;
			// Any open edit is rolled back first, which may remove a binding-new item from its
			// list.
			obj.CancelEdit();
			
			//restore all properties to original state
			if (this._originalData != null)
			{
				// A clone is used so that later edits do not change the saved original. With no
				// original, all values reset to an empty Added state.
				this.entityData = this._originalData.Clone() as DbVersionEntityData;
			}
			else
			{
				this.entityData = new DbVersionEntityData();
			}		
		}

		///<summary>
		/// Accepts the changes made to this object.
		///<remarks>
		///Once called, the original values for this entity are updated.
		///</remarks>
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// reset _originalData
			this._originalData = null;
			// The snapshot is cloned, so it stays independent of later property sets.
			this._originalData = this.entityData.Clone() as DbVersionEntityData;
		}
	
		///<summary>
		/// Determines if the current value differs from the property's original value.
		///</summary>
		///<param name="DbVersionColumn"/> enumeration value.
		///<returns>'true' if property value has been changed; otherwise 'false'.</returns>
		public bool IsPropertyChanged(DbVersionColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{ 
				case DbVersionColumn.VersionId:
					return !(this.entityData.VersionId == _originalData.VersionId);	
				case DbVersionColumn.VersionName:
					return this.entityData.VersionName != _originalData.VersionName;	
				default:
					return false;
			}
		}

        ///<summary>
        /// Determines if the current value differs from the property's original value.
        ///</summary>
        ///<param name="DbVersionColumn"/> enumeration value.
        ///<returns>'true' if property value has been changed; otherwise 'false'.</returns>
        public override bool IsPropertyChanged(string columnName)
        {
            return this.IsPropertyChanged(EntityHelper.GetEnumValue<DbVersionColumn>(columnName));
        }

		///<summary>
		/// Determines if the current entity values differ from the entity's original values.
		///</summary>
		///<param name="DbVersionColumn"/> enumeration value.
		///<returns>'true' for changes found; otherwise 'false'.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			result = result || !(this.entityData.VersionId == _originalData.VersionId);
			result = result || this.entityData.VersionName != _originalData.VersionName;
			return result;
		}

		///<summary>
		/// Returns a new <see cref="DbVersionEntityData"/> state that represents the original entity values.
		///</summary>
		///<returns>Returns a new <see cref="DbVersion"/> entity instance.</returns>
		public DbVersion GetOriginalEntity()
		{
			// Only VersionName is carried over. The returned entity has VersionId 0 and the Added
			// state.
			if (this._originalData != null)
				return DbVersion.CreateDbVersion(this._originalData.VersionName);
			else
				return (DbVersion)this.Clone();
		}

		#endregion Changed Members
		
		#region Static Methods
		///<summary>
		/// Compares whether 2 DbVersion objects contain the same values in all fields.
		/// <para>
		///  This method overrides the default behavior of the object.Equals() method when 
		///  two different objects are compared.  It compares all fields and values of the objects
		///  instead of just checking for reference equality.
		/// </para>
		/// <remarks>
		///  This is a deep comparison with the exception of byte[] array types.  The actual
		///  array object references are compared not the values of the arrays.
		/// </remarks>
		///</summary>
		///<param name="Object1">The first object</param>
		///<param name="Object2">The second object</param>
		///<returns>True if both objects contain the same values in all fields; otherwise False</returns>
		public override bool Equals(object Object1)
		{
			// Any DbVersionBase is compared by value, so subclasses with equal fields count as
			// equal.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is DbVersionBase)
			{
			   return ValueEquals(this, (DbVersionBase)Object1);
			}
			else
			{
			   return false;
			}
		}
		///<summary>
		/// Serves as a hash function for a particular type. 
		///<seealso cref="System.Object.GetHashCode()"/>
		///</summary>
		///<returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// Null VersionName hashes as an empty string. This matches Equals, since equal values
			// give equal hashes.
			return this.VersionId.GetHashCode() ^ (this.VersionName == null ? String.Empty : this.VersionName.ToString()).GetHashCode();
		}

		///<summary>
		/// Compares whether the current <see cref="DbVersion"/> instance is the same as the specified <see cref="DbVersion"/> instance.
		///<seealso cref="Object.Equals(object)"/>
		///</summary>
		///<param name="Object2">The DbVersion instance to compare.</param>
		///<returns>True if objects are equal; otherwise False</returns>
		public virtual bool Equals(DbVersionBase toObject)
		{
			if(toObject == null)return false;
		    return ValueEquals(this, toObject);
		}

		///<summary>
		/// Compares the properties of 2 <see cref="DbVersion"/> objects for equality.
		///<seealso cref="Object.Equals(object, object)"/>
		///</summary>
		///<param name="Object1">The first DbVersion instance.</param>
		///<param name="Object2">The second DbVersion instance.</param>
		///<returns>True if objects are equal; otherwise False</returns>
		public static bool ValueEquals(DbVersionBase Object1, DbVersionBase Object2)
		{
			// both null should be considered the same, otherwise anything compared to null is false
			if (Object1 == null && Object2 == null)
				return true;
			// If exactly one side is null, the result is false. Otherwise the ids must match, and
			// the names must both be null or both equal. A null name does not equal an empty
			// string.
			return Object1 == null ^ Object2 == null ? false : ((Object1.VersionId == Object2.VersionId) && (Object1.VersionName == null && Object2.VersionName == null || Object1.VersionName != null && Object2.VersionName != null && Object1.VersionName == Object2.VersionName));
		}
		#endregion
		
		
		#region IComparable Members

		public virtual int CompareTo(object obj)
		{
			// Sorting through IComparable throws, so sort with DbVersionComparer instead.
			throw new NotSupportedException();
		}
		
		#endregion
		
		#region ICloneableEx Interface

		#endregion


		#region System.ComponentModel.IComponent Interface
		private ISite _site = null;

		[Browsable(false), XmlIgnore, SoapIgnore]
		public ISite Site
		{
			set { _site = value; }
			get { return _site; }
		}

		#endregion

		#region IDisposable Interface

        /// <summary>
        /// Occurs when the entity is disposed.
        ///</summary>
	    [field: NonSerialized]
		public event EventHandler Disposed;

		///<summary>
		/// Releases the entity from its parent collection and raises the <see cref="Disposed"/> event.
		///</summary>
		public virtual void Dispose()
		{
			// The list link is cut before Disposed fires, so handlers see an entity with no
			// parent.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(  bool disposing  )
		{
			if(disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}

		#endregion

		
		#region System.Object Members
		
		#endregion
	}

	#region DbVersionEventArgs
	///<summary>
	/// Provides data for custom events.
	///</summary>
	public class DbVersionEventArgs : EventArgs
	{
		private DbVersionColumn column;
		private object value;
		///<summary>
		/// Default Constructor
		///</summary>
		public DbVersionEventArgs(DbVersionColumn column) 
		{
			this.column = column;
		}

		///<summary>
		/// Instance Constructor
		///</summary>
		public DbVersionEventArgs(DbVersionColumn column, object value) 
		{
			this.column = column;
			this.value = value;
		}
		
		///<summary>
		/// Gets the DbVersionColumn column.
		///</summary>
		public DbVersionColumn Column
		{
			get { return this.column; }
		}

		///<summary>
		/// Gets the Column value.
		///</summary>
		public object Value
		{
			get { return this.value; }
		}
	}
	
	#endregion
}
