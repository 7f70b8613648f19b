#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
			

#endregion

namespace MeltaRex.NetTiers.Entities
{	
	#region UserLogDetailsXmlEventArgs class
	/// <summary>
	/// Represents an instance of possible events raised on a <see cref="UserLogDetailsXml">UserLogDetailsXml</see> instance.
	/// </summary>
	public class UserLogDetailsXmlEventArgs : EventArgs
	{	
		private UserLogDetailsXmlColumn column;
		private object value;
		
		/// <summary>
		/// Initialize a new instance of <see cref="UserLogDetailsXmlEventArgs"/> class.
		/// </summary>
		/// <param name="column">The name of the column.</param>
		public UserLogDetailsXmlEventArgs(UserLogDetailsXmlColumn column)
			: base()
		{ this.column = column; }
		///	<summary>
		///	 Initialize a new instance of <see cref="UserLogDetailsXmlEventArgs"/> class.
		///	</summary>
		///	<param name="column">The name of the column.</param>
		///	<param name="value">The value of the column.</param>
		public UserLogDetailsXmlEventArgs(UserLogDetailsXmlColumn column, object value) : base()
		{ 
			this.column = column;
			this.value = value;
		}
		
		#region Properties
	
		///	<summary>
		///	The name of the column being changed.
		///	</summary>
		public UserLogDetailsXmlColumn Column
		{ get { return this.column; } }
		
		///	<summary>
		///	The new value of the column being changed.
		///	</summary>
		public object Value
		{ get { return this.value; } }		
	
		#endregion
	}	
	#endregion
	
	#region UserLogDetailsXmlComparer
	
	/// <summary>
	/// Strongly Typed IComparer
	/// </summary>
	public class UserLogDetailsXmlComparer : IComparer<UserLogDetailsXml>
	{
		/// <summary>
		/// Defaults to the first UserLogDetailsXmlColumn value when the parameterless constructor
		/// is used.
		/// </summary>
		UserLogDetailsXmlColumn whichComparison;
		
		public UserLogDetailsXmlComparer() { this.whichComparison = UserLogDetailsXmlColumn.LogId; }
	
		public UserLogDetailsXmlComparer(UserLogDetailsXmlColumn column)
		{
			this.whichComparison = column;
		}	

		/// <summary>
		/// Equality here follows the chosen column only, so two rows with the same LogId but
		/// different Xml are equal when comparing by LogId.
		/// </summary>
		public bool Equals(UserLogDetailsXml a,UserLogDetailsXml b)
		{
			return this.Compare(a, b) == 0;
		}
	
		/// <summary>
		/// Uses the entity's own hash of LogId and Xml, which does not follow WhichComparison, so
		/// hashing and Equals can disagree.
		/// </summary>
		public int GetHashCode(UserLogDetailsXml entity)
		{
			return entity.GetHashCode();
		}
	
		public int Compare(UserLogDetailsXml a, UserLogDetailsXml b)
		{
		    // Compares by the property whose name matches the enum member's text, so each column
		    // enum name must match a property name.
		    EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		public UserLogDetailsXmlColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}// End Class

	#endregion
	
	#region UserLogDetailsXmlKey Class
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="UserLogDetailsXml"/> object.
	///	Use this class as the 'key' when retrieving and operating with <see cref="UserLogDetailsXml"/> objects.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class UserLogDetailsXmlKey : EntityKeyBase
	{

#region Private Members

		/// <summary>
		/// Back-reference to the wrapped entity; setting LogId here also writes through to it.
		/// </summary>
		UserLogDetailsXmlBase _entity;
	
		int _logId;
		
#endregion // Private Members
		

		/// <summary>
		/// Initializes a new <see cref="UserLogDetailsXmlKey"/> instance.
		/// </summary>
		public UserLogDetailsXmlKey() {}

		/// <summary>
		/// Initializes the new <see cref="UserLogDetailsXmlKey"/> instance with required fields.
		/// </summary>
		/// <param name="entity"><see cref="UserLogDetailsXmlBase"/> object to be wrapped in this instance.</param>
		public UserLogDetailsXmlKey(UserLogDetailsXmlBase entity)
		{
			// The entity is attached before LogId is copied, so the LogId setter writes the same
			// value back to the entity.
			this.Entity = entity;
			if ( entity != null )
			{
			
				this.LogId = entity.LogId;
			}
		}

		/// <summary>
		/// Initializes the new <see cref="UserLogDetailsXmlKey"/> instance with required fields.
		/// </summary>		
		public UserLogDetailsXmlKey(int _logId)
		{
			this.LogId = _logId;
		}

		#region Public Properties

		///<summary>
		/// The source <see cref="UserLogDetailsXmlBase"/>.
		///</summary>		
		public UserLogDetailsXmlBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		///<summary>
		/// Gets or sets the LogId property.		
		///</summary>
		public int LogId
		{
			get
			{ return this._logId; }
			set
			{ 
				// Keeps the key and its entity in step; with no entity attached only the key
				// changes.
				if (this.Entity != null) this.Entity.LogId = value;
				this._logId = value;
			}
		}
		

		#endregion
		
		#region Misc Methods

		///<summary>
		/// Sets the <see cref="UserLogDetailsXmlKey"/> keys' value with the specified value.
		///</summary>
		///<param name="values">IDictionary object containing keys and values to load.</param>
		public override void Load(IDictionary values)
		{
			// A null dictionary leaves the key unchanged, while a dictionary without "LogId"
			// resets LogId to 0.
			if (values == null) return;
			
			this.LogId = (values["LogId"] != null) ? (int)EntityUtil.ChangeType(values["LogId"], typeof(int)) : (int)0;			
		}
		
		///<summary>
		/// Serializes this <see cref="UserLogDetailsXmlKey"/> into a <see cref="IDictionary"/> object.
		///</summary>
		///<remarks>Dictionary keys map to corresponding property name in <see cref="UserLogDetailsXmlBase"/>.</remarks>
		///<returns>IDictionary object that contains this <see cref="UserLogDetailsXmlKey"/> values.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary key must match the name Load reads, so both stay "LogId".
			values.Add("LogId", this.LogId);
			return values;
		}

        public override string ToString()
        {
            return string.Format("LogId: {0}{1}", this.LogId, Environment.NewLine);
        }
		#endregion

	}
	#endregion

	#region Base Class UserLogDetailsXmlBase
	
	///<summary>
	/// This class is the base class for any <see cref="UserLogDetailsXmlBase"/> implementation.
	/// </summary>
	/// <remarks>
	/// Custom code should be added in the <see cref="UserLogDetailsXml" /> class.
	/// </remarks>
	/// <seealso cref="UserLogDetailsXml"/>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class UserLogDetailsXmlBase : EntityBase, IUserLogDetailsXml, IEntityId<UserLogDetailsXmlKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
		{
		#region Private Members
		
		/// <summary>
		/// Current values; _originalData holds the snapshot taken at AcceptChanges and backupData
		/// the snapshot taken at BeginEdit.
		/// </summary>
		private UserLogDetailsXmlEntityData entityData;
		private UserLogDetailsXmlEntityData _originalData;
		private UserLogDetailsXmlEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, parentCollection is not
		/// told about changes.
		/// </summary>
		private bool inTxn = false;
		[NonSerialized]
		private TList<UserLogDetailsXml> parentCollection;
		private System.ComponentModel.ISite _site = null;
		#endregion 
			
		#region Events
		/// <summary>
		/// Fires when a column is changed
		/// </summary>
		[field: NonSerialized]
		public event UserLogDetailsXmlEventHandler ColumnChanging;

		/// <summary>
		/// Fires after a column is changed
		/// </summary>
		[field: NonSerialized]
		public event UserLogDetailsXmlEventHandler ColumnChanged;
		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogDetailsXmlBase"/> class.
		/// </summary>
		public UserLogDetailsXmlBase()
		{
			// New entity data starts in the Added state, so a fresh row counts as new until
			// AcceptChanges or a load changes it.
			this.entityData = new UserLogDetailsXmlEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogDetailsXmlBase"/> class.
		/// </summary>
		public UserLogDetailsXmlBase(int _logId, string _xml) : this()
		{
			this.LogId = _logId;
			this.Xml = _xml;
		}

        /// <summary>
        /// Static create instance method to create and initialize a new instance of type <see cref="UserLogDetailsXml"/>
        /// </summary>
		public static UserLogDetailsXml CreateUserLogDetailsXml(int _logId, string _xml)
		{
			UserLogDetailsXml newUserLogDetailsXml = new UserLogDetailsXml();
			newUserLogDetailsXml.LogId = _logId;
			newUserLogDetailsXml.Xml = _xml;
			return newUserLogDetailsXml;
		}
		
		#region Source-Based Properties	
		/// <summary>
		/// Current LogId
		/// </summary>
		/// <remarks>
		///  This property belongs to the Primary Key.
		/// </remarks>
        [Required(ErrorMessage="LogId is required")]
        [DataObjectField(true, false, false)]
		[Description("")]
		[Bindable(System.ComponentModel.BindableSupport.Yes)]
		public virtual int LogId
		{
			get { return entityData.LogId; }
			set
			{
				// Returning early on an equal value keeps events and state untouched when nothing
				// changes.
				if (entityData.LogId == value) return;
				
				OnPropertyChanging("LogId");
				// The changing event receives the old value, and the changed event below receives
				// the new one.
				OnColumnChanging(UserLogDetailsXmlColumn.LogId, this.entityData.LogId);
				entityData.LogId = value;
				// Keeps the cached key in step; reading EntityId builds the key on first use.
				EntityId.LogId = value;
				// Only Unchanged moves to Changed, so Added and Deleted rows keep their state
				// after an edit.
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(UserLogDetailsXmlColumn.LogId, this.entityData.LogId);
				OnPropertyChanged("LogId");
			}
		}
		
		/// <summary>
		///		Original LogId in the database for this UserLogDetailsXml.
		/// </summary>
		/// <value>This type is int.</value>
		[Browsable(false)]
		public virtual int OriginalLogId
		{
			get { return entityData.OriginalLogId; }
			set { entityData.OriginalLogId = value; }
		}
				
		/// <summary>
		/// Current Xml
		/// </summary>
		/// <remarks>
		/// 	Maps to Access 'Memo' and SqlServer 'text' DataType.
		/// </remarks>
        [DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(System.ComponentModel.BindableSupport.Yes)]
		public virtual string Xml
		{
			get { return entityData.Xml; }
			set
			{
				// String equality is by value, so assigning equal text raises no events and leaves
				// the state as it is.
				if (entityData.Xml == value) return;
				
				OnPropertyChanging("Xml");
				OnColumnChanging(UserLogDetailsXmlColumn.Xml, this.entityData.Xml);
				entityData.Xml = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(UserLogDetailsXmlColumn.Xml, this.entityData.Xml);
				OnPropertyChanged("Xml");
			}
		}
		
		#endregion
		#region Source Based Foreign Key Properties
		
		/// <summary>
		/// 	Gets or sets the LogIdSource for the LogId field.
		/// </summary>
		[XmlIgnore]
		[Browsable(false), Bindable(true)]
		public virtual UserLog LogIdSource
		{
			get	{ return this.entityData.LogIdSource; }
			set { this.entityData.LogIdSource = value; }
		}
		
		#endregion


		protected override void AddValidationRules()
		{

		}

		/// <summary>
		/// Gets the name of the table in the database.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "User_Log_Details_XML"; }
		}
		
		/// <summary>
		/// Gets an IList of columns that exist in the Table
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get 
			{
				// These are database column names; "XML" differs in case from the Xml property.
				return new string[] {
					"LogId",
					"XML"
				};
			}
		}
	
		#region Changed Event Handler
		/// <summary>
		/// An event that clients can use to be notified when adding a new item is canceled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event.
		/// </summary>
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
	
		#region IEditableObject members
		void IEditableObject.BeginEdit()
		{
		    if (!inTxn)
			{
				// Snapshots the data once per edit session; repeated BeginEdit calls keep the
				// first snapshot.
				this.backupData = this.entityData.Clone() as UserLogDetailsXmlEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
			    // Restores the snapshot object itself, which also restores the EntityState held
			    // inside it.
			    this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row added through binding and then cancelled is taken back out of its parent
				// list.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((UserLogDetailsXml)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			
			if (inTxn)
			{
				this.backupData = null;
				// A dirty row added through binding becomes Added; otherwise Unchanged moves to
				// Changed.
				if (this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Collection and Changed Event Handler
		
		/// <summary>
		/// 	Provides access to the ParentCollection this instance is part of.
        /// </summary>
        /// <remarks>Used in Edit mode for DropDown Widgets</remarks>
        [XmlIgnore, Browsable(false)]
        public override object ParentCollection
		{
		    get { return this.parentCollection; }
		    // Any other type than TList of UserLogDetailsXml is stored as null.
		    set { this.parentCollection = value as TList<UserLogDetailsXml>; }
		}

		private void OnEntityChanged ()
		{
		    // Notifications are held back during a binding edit and while events are suppressed.
		    if (!this.SuppressEntityEvents && !this.inTxn)
		    {
		        if (this.parentCollection != null) 
		        {
		            this.parentCollection.EntityChanged(this as UserLogDetailsXml);
		        }
		    }		
		}
		#endregion

		#region Copy Methods
		/// <summary>
		/// 	Create a clone of the current <see cref="UserLogDetailsXml"/> instance.
		/// </summary>
		protected virtual UserLogDetailsXml Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)	
				existingCopies = new Hashtable();
			
			UserLogDetailsXml copy = new UserLogDetailsXml();
			// The copy is registered before LogIdSource is copied so that cycles through it reuse
			// this copy.
			existingCopies.Add(this, copy);
			// Suppresses events while the setters run, so the copy raises no events and informs no
			// parent list.
			copy.SuppressEntityEvents = true;		
			copy.LogId = this.LogId;
			copy.OriginalLogId = this.OriginalLogId;
			copy.Xml = this.Xml;
			if ((this.LogIdSource != null) && existingCopies.Contains(this.LogIdSource))
				copy.LogIdSource = existingCopies[this.LogIdSource] as UserLog;
			else 
				copy.LogIdSource = MakeCopyOf(this.LogIdSource, existingCopies) as UserLog;
			// State is copied last because the setters above may have changed it to Changed.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// 	Create a clone of the current <see cref="UserLogDetailsXml"/> instance.
		/// </summary>
		/// <returns>Cloned <see cref="UserLogDetailsXml"/> instance.</returns>
		public virtual UserLogDetailsXml Copy()
		{
			return this.Copy(null);
		}
		#endregion

		#region ICloneable Members
		///<summary>
		/// Performs a memberwise copy.
		///</summary>
		public object Clone()
		{
			return this.Copy(null);
		}

		///<summary>
		/// Performs a deep copy.
		///</summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Makes a recursive deep copy of current entity's dependencies.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			
			if(x == null) return null;
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Makes a recursive deep copy of current entity's dependencies.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			
			if(x == null) return null;
			if(existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// The dictionary-aware clone is preferred so that shared references in a graph are
			// copied once.
			if (x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);
			else if (x is ICloneable)
				return ((ICloneable)x).Clone();
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		///<summary>
		/// 	Creates a new object that is a copy of the current instance.
		///</summary>
		///<returns>
		/// 	A new object that is a copy of this instance.
		/// </returns>
		public virtual UserLogDetailsXml DeepCopy()
		{
			return EntityHelper.Clone<UserLogDetailsXml>(this as UserLogDetailsXml);
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// 	Cancels all changes to this object since the last call to AcceptChanges.
        ///		Will revert the underlying entity data back to its original state.
		/// </summary> 
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// CancelEdit above may have restored the backup, but it is thrown away here in favour
			// of the original snapshot.
			this.entityData = null;
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as UserLogDetailsXmlEntityData;
			}
			else
			{
				// Without AcceptChanges ever having been called, cancelling falls back to blank
				// data in the Added state.
				this.entityData = new UserLogDetailsXmlEntityData();
			}
		}

		/// <summary>
		/// <para>Accepts the changes made to this object.</para>
		/// <para>Resets the original data with the new data.</para>
		/// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            this._originalData = null;
            this._originalData = this.entityData.Clone() as UserLogDetailsXmlEntityData;;
        }

		/// <summary>
		///		Determines if any property of this entity has been changed since
		///		<see cref="EntityBase.CancelChanges"/> and <see cref="EntityBase.AcceptChanges"/>.
		/// </summary>
		/// <param name="column">Specified Column to check, before return true.</param>
		/// <returns>True if the any property of this entity has been changed.</returns>
        public bool IsPropertyChanged(UserLogDetailsXmlColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case UserLogDetailsXmlColumn.LogId:
					return !(entityData.LogId == _originalData.LogId);
				case UserLogDetailsXmlColumn.Xml:
					return (entityData.Xml != _originalData.Xml)
					  ; 
				default:
					return false;
			}
		}
		
		/// <summary>
		/// 	Determines if the named property has been changed since <see cref="EntityBase.CancelChanges"/> 
		///		and <see cref="EntityBase.AcceptChanges"/>.
		/// </summary>
		/// <returns>Returns true if the named property has been changed.</returns>
		public override bool IsPropertyChanged( string columnName )
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<UserLogDetailsXmlColumn>(columnName));
		}
		
		/// <summary>
		/// Determines if any property of this entity has had its data changed since 
        /// <see cref="EntityBase.CancelChanges"/> and <see cref="EntityBase.AcceptChanges"/>.
		/// </summary>
		/// <returns>True if the entity's data has changed.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			var result = false;
			// Uses the same comparisons as IsPropertyChanged.
			result = result || (entityData.LogId != _originalData.LogId);
			result = result || (entityData.Xml != _originalData.Xml);
			return result;
		}
		
		/// <summary>
		/// Returns the the current object's original state.
		/// </summary>
		/// <returns>A clone of the current object with original field values.</returns>
		public UserLogDetailsXml GetOriginalEntity()
		{
			if (this._originalData != null)
			    return UserLogDetailsXmlBase.CreateUserLogDetailsXml(this._originalData.LogId, this._originalData.Xml);
			else 
				return (UserLogDetailsXml)this.Clone();
		}
	    #endregion
	
		#region Object Overrides
		/// <summary>
		/// 	Returns true if the passed object is equal in value to the current instance.
		/// </summary>
		/// 	<param name="Object1">A <see cref="System.Object"/> instance to compare to the current instance for equality.</param>
		/// 	<returns>
		/// 	<see langword="true"/>
		/// 	if the passed object is equal in value to the current instance; otherwise 
		/// 	<see langword="false"/>
		/// 	.
		/// 	</returns>
		public override bool Equals(object Object1)
		{
			return ((Object1 != null) && (Object1 != System.DBNull.Value) && (Object1 is UserLogDetailsXmlBase) && ValueEquals(this, (UserLogDetailsXmlBase)Object1));
		}
		
		/// <summary>
		/// 	Returns a hash code of the current instance.
		/// </summary>
		/// <returns>
		///  Hashcode of the current instance.
		/// </returns>
		public override int GetHashCode()
		{
            // A null Xml hashes like an empty string; for example LogId 5 with a null Xml gives 5
            // XOR the hash of "".
            return this.LogId.GetHashCode() ^ (Xml == null ? string.Empty : Xml.ToString()).GetHashCode();
		}
	
		/// <summary>
		///  Determines if the object is equal to the <see cref="UserLogDetailsXmlBase"/> instance.
		/// </summary>
		/// <returns><c>true</c> if equal.</returns>
		public virtual bool Equals( UserLogDetailsXmlBase toObject )
		{
		    if (toObject == null) return false;
			return UserLogDetailsXmlBase.ValueEquals(this, toObject as UserLogDetailsXmlBase);
		}

		/// <summary>
		/// 	Testing for value equality between 2 <see cref="UserLogDetailsXmlBase"/> instances.
		/// </summary>
		/// <returns>
		/// 	<see langword="true"/>
		///  if the passed instances are equal in value; otherwise, 
		///  <see langword="false"/>
		///  .
		/// </returns>
		public static bool ValueEquals( UserLogDetailsXmlBase Object1, UserLogDetailsXmlBase Object2 )
		{
		    // Two nulls count as equal; exactly one null counts as unequal.
		    if(Object1 == null && Object2 == null) return true;
			if((Object1 == null ^ Object2 == null)) return false;
			bool equal = true;
			if ( !( Object1.LogId == Object2.LogId ) ) equal = false;
            // A null Xml equals only another null Xml, not an empty string.
            if (Object1.Xml != null && Object2.Xml != null)
            { if ( !( Object1.Xml == Object2.Xml ) ) equal = false; }
            else if ((Object1.Xml == null) ^ (Object2.Xml == null)) { equal = false; }
			return equal;
		}		
	#endregion
	
      #region IComponent Interface
        /// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
        /// <value>
        ///Site object of the component.
        /// </value>
        [XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}
				
        /// <summary>
		/// Occurs when the component is disposed by a call to the 
		/// <see cref="IDisposable.Dispose"/> method.
		/// </summary>
        [field: NonSerialized]
		public event EventHandler Disposed;
        
		/// <summary>
		/// 	Disposes of the <see cref="UserLogDetailsXmlBase"/> instance.
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 	Disposes of <see cref="UserLogDetailsXmlBase"/> resources.
		/// </summary>
		/// <param name="disposing">
		/// 	<c>true</c> to release managed and unmanaged resources; 
		/// 	<c>false</c> to only release unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
         #region EntityId
		
		/// <summary>
		/// Returns the entity's <see cref="UserLogDetailsXmlKey"/>.
		/// </summary>
		[XmlIgnore]
		public virtual UserLogDetailsXmlKey EntityId
		{
			get
			{ 
                if (this._entityId == null)
                {
                    this._entityId = new UserLogDetailsXmlKey(this);
                }
				return this._entityId;
			}
			set
			{	
                // Attaching a key ties it back to this entity, so later key LogId changes update
                // this row.
                if (value != null)
                {
                    value.Entity = this;
                }
				this._entityId = value;
			}
		}
		UserLogDetailsXmlKey _entityId;
		#endregion EntityId		
		
        #region Public Properties

       
		/// <summary>
		/// 	Gets the current state of the table adapter.
		///		New: Entity is created by non-query methods and needs to be saved.
		///		Unchanged: Entity has not been modified.
		///		Changed: Entity has been modified.
		///		Deleted: Entity has been deleted, and needs to be saved.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{ 
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; } 
		}
		
		/// <summary>
		/// Provides a strongly-typed unique key for the current instance.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{ 
			get
			{ 
				if( entityTrackingKey == null )
					entityTrackingKey = new StringBuilder("UserLogDetailsXml").Append("|").Append( this.LogId.ToString() ).ToString();
				return entityTrackingKey;
			}
			set
			{
				if( value != null )
					entityTrackingKey = value;
	
			}
		}

	/// <summary>
	/// Current <see cref="UserLogDetailsXml"/> instance values in a string format.
	/// </summary>
    /// <returns>
    ///  An string that represents the current object.
    /// </returns>
    public override string ToString()
    {
			// Argument {3} is the runtime type name and {4} adds an error line only when Error is
			// not empty.
			return string.Format(CultureInfo.InvariantCulture, "{3}{2}- LogId: {0}{2}- Xml: {1}{2}{4}", this.LogId, this.Xml == null ? string.Empty : this.Xml.ToString(), System.Environment.NewLine, this.GetType(), (Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)));
    }        
    #endregion

        /// <summary>
		/// Internally Raises the <see cref="ColumnChanging" /> event
		/// </summary>
		public virtual void OnColumnChanging(UserLogDetailsXmlColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Internally Raises the <see cref="ColumnChanged" /> event
		/// </summary>
		public virtual void OnColumnChanged(UserLogDetailsXmlColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Internally Raises the <see cref="ColumnChanging" /> event,
		/// specifying the column that changed, and the new column value
		/// </summary>
		public virtual void OnColumnChanging(UserLogDetailsXmlColumn column, object value)
		{
			// Unless changed entities are to stay tracked, an edit to a tracked row that is not
			// new removes it from the entity manager.
			if (IsEntityTracked && this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
				
			if (!this.SuppressEntityEvents)
			{
				UserLogDetailsXmlEventHandler handler = this.ColumnChanging;
				if (handler != null)
					handler(this, new UserLogDetailsXmlEventArgs(column, value));
			}
		}
	
	
		/// <summary>
		/// Internally Raises the <see cref="ColumnChanged" /> event,
		/// specifying the column that changed, the original column value,
		/// and the new column value
		/// </summary>
		public virtual void OnColumnChanged(UserLogDetailsXmlColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
		    
		        UserLogDetailsXmlEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new UserLogDetailsXmlEventArgs(column, value));
					
				// The parent list is only told about changes when events are not suppressed.
				OnEntityChanged();
			}
		}

	    #region UserLogDetailsXmlEntityData
		
		/// <summary>
		/// As a rule, this class should be the only layer responsible for retrieving the cache map dependencies. 
		/// The 'data container' class is to be managed by the related EntityBase class and should 
		/// not be accessed from other classes.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal  class UserLogDetailsXmlEntityData : ICloneable, ICloneableEx
		{		
			public int LogId = (int)0;
		
			public int OriginalLogId;
		
			public string Xml = null;
			
			/// <summary>
			/// Entity data starts in the Added state, so a new entity counts as unsaved.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			private UserLog _logIdSource = null;
					
			/// <summary>
			/// Return a newly instantiated <see cref="UserLog">UserLog</see> instance that depends from current <see cref="UserLogDetailsXml">UserLogDetailsXml</see> instance.
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual UserLog LogIdSource
			{
				get	{ return this._logIdSource; }
				set { this._logIdSource = value; }
			}
			
			///<summary>
			/// Performs a memberwise copy.
			///</summary>
			///<returns>Memberwise cloned object.</returns>
			public object Clone()
			{
				UserLogDetailsXmlEntityData _tmp = new UserLogDetailsXmlEntityData();
				_tmp.LogId = this.LogId;	
				_tmp.OriginalLogId = this.OriginalLogId;	
				_tmp.Xml = this.Xml;	
			
				// Clones LogIdSource without the copy dictionary, so shared references are not
				// preserved here.
				if (this.LogIdSource != null)	_tmp.LogIdSource = MakeCopyOf(LogIdSource) as UserLog;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			///<summary>
			/// Performs a deep copy.
			///</summary>
			///<returns>The copied object in the new instance.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)	existingCopies = new Hashtable();
			
				UserLogDetailsXmlEntityData _tmp = new UserLogDetailsXmlEntityData();
				_tmp.LogId = this.LogId;
				_tmp.OriginalLogId = this.OriginalLogId;
				_tmp.Xml = this.Xml;
				
				if ((this.LogIdSource != null) && existingCopies.Contains(this.LogIdSource))
					_tmp.LogIdSource = existingCopies[this.LogIdSource] as UserLog;
				else
					_tmp.LogIdSource = MakeCopyOf(this.LogIdSource, existingCopies) as UserLog;

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Gets or sets the current state of the table adapter.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
		}	// End UserLogDetailsXmlEntityData
		#endregion

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew" /> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}	
	#endregion
}
