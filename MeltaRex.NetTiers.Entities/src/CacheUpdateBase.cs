#region Using Directives

using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region Comparer

	/// <summary>
	/// Carries the column and value of a <see cref="CacheUpdate"/> column change.
	/// </summary>
	public class CacheUpdateEventArgs : System.EventArgs
	{
		CacheUpdateColumn column;
		Object	value;
		
		public CacheUpdateEventArgs(CacheUpdateColumn column)
		{
			this.column = column;
		}

		public CacheUpdateEventArgs(CacheUpdateColumn column, Object value)
		{
			this.column = column;
			this.value = value;
		}

		public CacheUpdateColumn Column
		{
			get{return column;}
		}

		public Object Value
		{
			get{return value;}
		}
	}
}
#endregion
#region IComparer

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Used to support strong-typed sorting.
	/// </summary>
	/// <remarks>
	/// It uses the generic EntityPropertyComparer to sort a typed collection.
	/// </remarks>
	public class CacheUpdateComparer : System.Collections.Generic.IComparer<CacheUpdate>
	{
		CacheUpdateColumn whichComparison;

		public CacheUpdateComparer()
		{
			this.whichComparison = CacheUpdateColumn.Id;
		}

		public CacheUpdateComparer(CacheUpdateColumn column)
		{
			this.whichComparison = column;
		}

		public bool Equals(CacheUpdate a, CacheUpdate b)
		{
			return (this.Compare(a, b) == 0);
		}

		public int GetHashCode(CacheUpdate entity)
		{
			return entity.GetHashCode();
		}
	
		/// <summary>
		/// This method provide strong-typed sorting.
		/// It uses the generic EntityPropertyComparer to sort a typed collection.
		/// </summary>
		/// <returns>Compare Result.(-1, 0, 1)</returns>
		public int Compare(CacheUpdate a, CacheUpdate b)
		{
			// use the generic property comparer by property name
			// this can be used in the ascending and descending
			// sort comparisions.
			EntityPropertyComparer propertyComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return propertyComparer.Compare(a, b);
		}

		/// <summary>
		/// Property comparison. Use enum CacheUpdateColumn to look up one property name. 
		/// </summary>
		public CacheUpdateColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
#endregion
	
namespace MeltaRex.NetTiers.Entities
{		
	/// <summary>
	///		A strongly-typed Entity class that encapsulates data
	///		that represents one or more properties related to a database record 
	///		(depending on how the database table was normalized).  It provides client-side 
	///		bindability and type safe access to the data it encapsulates.
	///	</summary>
	///	<remarks>
	///		Also see the <see cref="CacheUpdate"/> class,
	///		which provides an abstraction of an underlying Entity of the same 
	///		type and provides access to all exposed enumerations of the <see cref="CacheUpdate"/> class type.
	///	</remarks>
	[CLSCompliant(true)]
	[DataObject]
	[Serializable]
	public abstract class CacheUpdateBase : EntityBase, MeltaRex.NetTiers.Entities.ICacheUpdate, IEntityId<CacheUpdateKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{ 
		#region Variable Declarations
		/// <summary>
		/// Current values; _originalData is the snapshot taken at AcceptChanges and backupData the
		/// snapshot taken at BeginEdit.
		/// </summary>
		private CacheUpdateEntityData entityData;
		private CacheUpdateEntityData _originalData;
		private CacheUpdateEntityData backupData;
		private string entityTrackingKey;
		private CacheUpdateKey _entityId;
		
		/// <summary>
		/// Not serialized, so a deserialized entity is detached from any binding list.
		/// </summary>
		[NonSerialized]
		private TList<CacheUpdate> parentCollection;		
		#endregion Variable Declarations
		
		#region Event Bubbling
		
		/// <summary>
		/// Occurs when the object body has changed.
		/// </summary>
		[field:NonSerialized]
		public event CacheUpdateEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when the object body has been changed.
		/// </summary>
		[field:NonSerialized]
		public event CacheUpdateEventHandler ColumnChanged;
		#endregion Event Bubbling

		#region Private Members
		
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, list change notifications
		/// are held back.
		/// </summary>
		private bool inTxn = false;		
		private ISite _site = null;
		
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new <see cref="CacheUpdateBase"/> instance.
		/// </summary> 
		public CacheUpdateBase()
		{ 
			this.entityData = new CacheUpdateEntityData();
			backupData = null;
		} 
		
		/// <summary>
		/// Creates a new <see cref="CacheUpdateBase"/> instance.
		/// </summary>
		public CacheUpdateBase(byte _cacheUpdateTypeEnumId, System.Nullable<System.Int16> _userIdFilter)
		{
			this.entityData = new CacheUpdateEntityData();
			backupData = null;
			this.CacheUpdateTypeEnumId = _cacheUpdateTypeEnumId;
			this.UserIdFilter = _userIdFilter;
		}

		public static CacheUpdate CreateCacheUpdate(byte _cacheUpdateTypeEnumId, System.Nullable<System.Int16> _userIdFilter)
		{
			CacheUpdate newCacheUpdate = new CacheUpdate();
			newCacheUpdate.CacheUpdateTypeEnumId = _cacheUpdateTypeEnumId;
			newCacheUpdate.UserIdFilter = _userIdFilter;
			return newCacheUpdate;
		}
		
		#endregion Constructors

		#region Accessors
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="Id is required")]
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 Id
		{
			get
			{
				return this.entityData.Id; 
			}
			
			set
			{
				// Setting the same value returns early, so no events fire and the state does not
				// turn Changed.
				if (this.entityData.Id == value)
				{
					return;
				}

				OnPropertyChanging("Id");
				OnColumnChanging(CacheUpdateColumn.Id, this.entityData.Id);
				this.entityData.Id = value;
				// Keeps the cached key in step with the Id column; this also creates the key on
				// first use.
				this.EntityId.Id = value;
				// Only Unchanged moves to Changed, so an Added or Deleted entity keeps its state.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(CacheUpdateColumn.Id, this.entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="CacheUpdateTypeEnumId is required")]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte CacheUpdateTypeEnumId
		{
			get
			{
				return this.entityData.CacheUpdateTypeEnumId; 
			}
			
			set
			{
				if (this.entityData.CacheUpdateTypeEnumId == value)
				{
					return;
				}

				OnPropertyChanging("CacheUpdateTypeEnumId");
				OnColumnChanging(CacheUpdateColumn.CacheUpdateTypeEnumId, this.entityData.CacheUpdateTypeEnumId);
				this.entityData.CacheUpdateTypeEnumId = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(CacheUpdateColumn.CacheUpdateTypeEnumId, this.entityData.CacheUpdateTypeEnumId);
				OnPropertyChanged("CacheUpdateTypeEnumId");
			}
		}
		
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int16> UserIdFilter
		{
			get
			{
				return this.entityData.UserIdFilter; 
			}
			
			set
			{
				// Nullable comparison: null equals null, and null never equals a value, so going
				// from 5 to null counts as a change.
				if (this.entityData.UserIdFilter == value)
				{
					return;
				}

				OnPropertyChanging("UserIdFilter");
				OnColumnChanging(CacheUpdateColumn.UserIdFilter, this.entityData.UserIdFilter);
				this.entityData.UserIdFilter = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(CacheUpdateColumn.UserIdFilter, this.entityData.UserIdFilter);
				OnPropertyChanged("UserIdFilter");
			}
		}
		
		[XmlIgnore()]
		[Browsable(false)]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum CacheUpdateTypeEnumIdSource
		{
			// Setting the related object does not change CacheUpdateTypeEnumId, fire events or
			// alter the entity state.
			get { return entityData.CacheUpdateTypeEnumIdSource;}
			set { entityData.CacheUpdateTypeEnumIdSource = value;}
		}
		#endregion
		
		#region ValidationRules
		/// <summary>
		/// Add the rules to the interface.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		
		#region String Properties
		
		
		/// <summary>
		/// Gets the name of the underlying database table that this typed entity represents.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string TableName 
		{
			get { return @"CacheUpdate"; }
		}
		
		/// <summary>
		/// Gets a string[] that contains the names of all mapped columns for the entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string[] TableColumns 
		{ 
			get 
			{ 
				return new string[]{"Id", "CacheUpdateTypeEnumId", "UserIdFilter"};
			}
		}
		
		#endregion
		
		
		#region Nested type: CacheUpdateEntityData

		/// <summary>
		/// This type encapsulates all data related to a <c>CacheUpdate</c> Data Entity.
		/// </summary>
		/// <remarks>
		/// This type is required by the architecture so that a copy of the Key and Body data
		/// can be generated and passed to the <c>DataRepository</c>.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class CacheUpdateEntityData : ICloneable, ICloneableEx
		{
			/// <exclude />
			public int Id;
			
			///<exclude />
			[XmlIgnore()]
			[Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum CacheUpdateTypeEnumIdSource
			{
				get { return _cacheUpdateTypeEnumIdSource;}
				set { _cacheUpdateTypeEnumIdSource = value;}
			}
			///<exclude />
			/// <summary>
            /// Creates a new object that is a copy of the current instance.
            /// </summary>
            /// <returns>
            /// A new object that is a copy of this instance.
            /// </returns>
			public object Clone()
			{
				CacheUpdateEntityData _tmp = new CacheUpdateEntityData();
				_tmp.Id = this.Id;
				_tmp.CacheUpdateTypeEnumId = this.CacheUpdateTypeEnumId;
				_tmp.UserIdFilter = this.UserIdFilter;
				// The related object is copied only when present; the copy keeps this instance's
				// entity state instead of starting as Added.
				if (this.CacheUpdateTypeEnumIdSource != null)
					_tmp.CacheUpdateTypeEnumIdSource = CacheUpdateBase.MakeCopyOf(this.CacheUpdateTypeEnumIdSource) as MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum;
				
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			///<exclude />
			/// <summary>
            /// Creates a new object that is a copy of the current instance.
            /// <param name="existingCopies"></param>
            /// </summary>
            /// <returns>
            /// A new object that is a copy of this instance.
            /// </returns>
			public object Clone(IDictionary existingCopies)
			{
				// The map records copies already made so an object graph with shared or circular
				// references is copied once per object.
				if (existingCopies == null)
					existingCopies = new Hashtable();

				CacheUpdateEntityData _tmp = new CacheUpdateEntityData();
				_tmp.Id = this.Id;
				_tmp.CacheUpdateTypeEnumId = this.CacheUpdateTypeEnumId;
				_tmp.UserIdFilter = this.UserIdFilter;
				if(this.CacheUpdateTypeEnumIdSource != null && existingCopies.Contains(this.CacheUpdateTypeEnumIdSource))
					_tmp.CacheUpdateTypeEnumIdSource = existingCopies[this.CacheUpdateTypeEnumIdSource] as MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum;
				else
					_tmp.CacheUpdateTypeEnumIdSource = CacheUpdateBase.MakeCopyOf(this.CacheUpdateTypeEnumIdSource, existingCopies) as MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum;

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Gets or Sets the entity's current state
			/// </summary>
            [Browsable(false)]
            [XmlIgnore()]
            public EntityState EntityState
            {
                get { return this.currentEntityState; }
                set { this.currentEntityState = value; }
            }
            /// <summary>
            /// A new data block starts as Added until something marks it otherwise.
            /// </summary>
            private EntityState currentEntityState = EntityState.Added;
			
			
			///<exclude />
			public byte CacheUpdateTypeEnumId = (byte)0;
			
			///<exclude />
			public System.Nullable<System.Int16> UserIdFilter = default(Nullable<System.Int16>);
			
			private CacheUpdateTypeEnum _cacheUpdateTypeEnumIdSource = null;

			/// <exclude />
			public CacheUpdateEntityData()
            {
            }

		} //End of EntityData


		/// <exclude />
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <exclude/>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		
		/// <exclude />
		public void OnCancelAddNew()
		{
			CancelAddNewEventHandler handler = CancelAddNew;
			// No cancel notification is raised while entity events are suppressed.
			if(!SuppressEntityEvents)
			if (handler != null) 
			{ 
				handler(this, EventArgs.Empty); 
			} 
		}
	
		#endregion EntityData
		
		#region IEditableObject Members

        void IEditableObject.BeginEdit()
        {
            if (!inTxn)
            {
                // Only the first BeginEdit takes a snapshot; nested calls keep the original
                // backup.
                this.backupData = this.entityData.Clone() as CacheUpdateEntityData;
                inTxn = true;
            }
        }

        void IEditableObject.CancelEdit()
        {
            if (inTxn)
            {
                this.entityData = backupData;
                backupData = null;
                inTxn = false;
                
                // A row newly added through binding is removed from its list when its edit is
                // cancelled.
                if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((CacheUpdate)(object)this);
				}
            }
        }

        void IEditableObject.EndEdit()
        {
			if(inTxn)
			{
				this.backupData = null;
				
				// A dirty row new to binding becomes Added; an Unchanged row becomes Changed;
				// other states are left as they are.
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
				
				this.bindingIsNew = false;
				
				inTxn = false;
            }
		}
		#endregion
		
		#region IBindingList Accessor Methods
		
		/// <exclude />
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{ 
			get {return this.parentCollection;} 
			set {this.parentCollection = value as TList<CacheUpdate>;} 
		}
		
		private void OnEntityChanged()
		{
			// List notifications are skipped during an edit transaction so a bound list does not
			// refresh on every keystroke.
			if(!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as CacheUpdate);
			}
		}
		#endregion
		
		#region ICloneable Members(generated by Codesmith DataObject)
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		protected virtual CacheUpdate Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			CacheUpdate CacheUpdate = new CacheUpdate();
			// The copy is registered before the related object is copied so a reference back to
			// this entity reuses the copy instead of recursing.
			existingCopies.Add(this, CacheUpdate);
			// Events stay off while the copy is filled so its setters do not notify or stop
			// tracking, and the source state is restored afterwards.
			CacheUpdate.SuppressEntityEvents = true;
			CacheUpdate.Id = this.Id;
			CacheUpdate.CacheUpdateTypeEnumId = this.CacheUpdateTypeEnumId;
			CacheUpdate.UserIdFilter = this.UserIdFilter;
			if (this.CacheUpdateTypeEnumIdSource != null && existingCopies.Contains(this.CacheUpdateTypeEnumIdSource))
				CacheUpdate.CacheUpdateTypeEnumIdSource = existingCopies[this.CacheUpdateTypeEnumIdSource] as MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum;
			else
				CacheUpdate.CacheUpdateTypeEnumIdSource = MakeCopyOf(this.CacheUpdateTypeEnumIdSource, existingCopies) as MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum;

			CacheUpdate.EntityState = this.EntityState;
			CacheUpdate.SuppressEntityEvents = false;
			return CacheUpdate;
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		public virtual CacheUpdate Copy()
		{
			return this.Copy(null);
		}

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public object Clone()
        {
			return this.Copy(null);
        }
		
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <param name="existingCopies">Copies already made, keyed by their source.</param>
        public object Clone(IDictionary existingCopies)
        {
			return this.Copy(existingCopies);
        }
        
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		public static object MakeCopyOf(object x)
        {
            if (x == null) 
				return null;

            if (x is ICloneable)
            {
                return ((ICloneable) x).Clone();
            }
            
            // Any non-null object that cannot be cloned raises NotSupportedException rather than
            // being shared.
            throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">Copies already made, keyed by their source.</param>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
        {
            if (x == null) 
				return null;
            if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];

            // The dictionary-aware clone is preferred so shared references stay shared in the
            // copy.
            if (x is ICloneableEx)
            {
                return ((ICloneableEx) x).Clone(existingCopies);
            }
            
			if (x is ICloneable)
            {
                return ((ICloneable) x).Clone();
            }
            
            throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Deeps the copy.
		/// </summary>
		public virtual CacheUpdate DeepCopy()
		{
			return EntityHelper.Clone<CacheUpdate>(this as CacheUpdate);
		}
			
		#endregion
		
		#region IChangeTracking Members

        /// <summary>
        /// Cancels the current edit in progress if any.
        /// </summary>
		public override void CancelChanges()
		{
			// An open edit is rolled back first, then the data is reset to the accepted snapshot,
			// or to a fresh Added data block when none exists.
			IEditableObject obj = (IEditableObject)this;
			obj.CancelEdit();
			
			// Reset the Data
			this.entityData = null;
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as CacheUpdateEntityData;
			}
			else
			{
				this.entityData = new CacheUpdateEntityData();
			}
		}
		
		/// <summary>
		/// Resets IsDirty
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call so it holds the accepted state.
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = this.entityData.Clone() as CacheUpdateEntityData;
		}
		/// <summary>
		/// Determines whether the specific column value has been modified.
		/// </summary>		
		/// <param name="column">Column to check.</param>
		public bool IsPropertyChanged(CacheUpdateColumn column)
		{
			if (this._originalData == null)
				return true;
			switch ( column )
			{
				case CacheUpdateColumn.Id:
					return !(this.entityData.Id == this._originalData.Id);
				case CacheUpdateColumn.CacheUpdateTypeEnumId:
					return !(this.entityData.CacheUpdateTypeEnumId == this._originalData.CacheUpdateTypeEnumId);
				case CacheUpdateColumn.UserIdFilter:
					return !(this.entityData.UserIdFilter == this._originalData.UserIdFilter);
				default:
				    return false;
			}
		}
		
		/// <summary>
		/// Determines whether the specific column value has been modified.
		/// </summary>		
		/// <param name="columnName">Column name to check.</param>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must parse to a CacheUpdateColumn; unknown column members fall to the
			// default and report no change.
			return IsPropertyChanged(EntityHelper.GetEnumValue<CacheUpdateColumn>(columnName));
		}

		/// <summary>
		/// Determines whether the <see cref="DataRepository.CacheUpdateProvider"/> data has been modified.
		/// </summary>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			
			bool _dataChanged = false;
			_dataChanged = _dataChanged || !(this.entityData.Id == this._originalData.Id);
			_dataChanged = _dataChanged || !(this.entityData.CacheUpdateTypeEnumId == this._originalData.CacheUpdateTypeEnumId);
			_dataChanged = _dataChanged || !(this.entityData.UserIdFilter == this._originalData.UserIdFilter);
			return _dataChanged;
		}
		
		/// <summary>
		/// Returns an unmodified copy of this instance that represents the 
		/// state of the <see cref="DataRepository.CacheUpdateProvider"/> data. This is used for concurrency 
		/// checks in update scenarios.
		/// </summary>
		public CacheUpdate GetOriginalEntity()
		{
			// The original copy is built from the type and filter only, so its Id is 0; without a
			// snapshot it returns a full copy of the current values.
			return (this._originalData != null) ? CreateCacheUpdate(this._originalData.CacheUpdateTypeEnumId, this._originalData.UserIdFilter) : (CacheUpdate)this.Clone();
		}
		#endregion
		
		#region IComparable Members
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">An object to compare with this instance.</param>
		public override bool Equals(object Object1)
		{
		    // DBNull and objects of other types are never equal to an entity.
		    if (Object1 != null && Object1 != DBNull.Value && Object1 is CacheUpdateBase)
			{
				return ValueEquals(this, (CacheUpdateBase)Object1);
			}
			return false;
		}
				
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
		    // Combines all three columns by XOR; a null filter hashes as the empty string, so
		    // equal values give equal hashes.
		    return this.Id.GetHashCode() ^ this.CacheUpdateTypeEnumId.GetHashCode() ^ (!this.UserIdFilter.HasValue ? String.Empty : this.UserIdFilter.ToString()).GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="CacheUpdateBase"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="CacheUpdateBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(CacheUpdateBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares the values.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		public static bool ValueEquals(CacheUpdateBase Object1, CacheUpdateBase Object2)
		{
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			
			// Exactly one null makes the pair unequal.
			if (Object1 == null ^ Object2 == null)
			{
				return false;
			}
			
			bool Equal = true;						
			if(Object1.Id != Object2.Id)
				Equal = false;
			if(Object1.CacheUpdateTypeEnumId != Object2.CacheUpdateTypeEnumId)
				Equal = false;
			// Two null filters are equal; a null and a value are not.
			if(Object1.UserIdFilter.HasValue && Object2.UserIdFilter.HasValue)
			{
				if(Object1.UserIdFilter != Object2.UserIdFilter)
					Equal = false;
			}
			else if (!Object1.UserIdFilter.HasValue ^ !Object2.UserIdFilter.HasValue) Equal = false;

            return Equal;
		}
				
		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>N/A</returns>
		public virtual int CompareTo(object obj)
		{
			// Always throws, so sorting through IComparable fails; use CacheUpdateComparer
			// instead.
			throw new NotImplementedException();
		}
		#endregion
		#region IDisposable Members
		
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public ISite Site
		{
			get 
			{
				return this._site;
			}
			set
			{
				this._site = value;
			}
		}
		[field:NonSerialized]
		public event EventHandler Disposed;
		
		public virtual void Dispose()
		{
			// The parent list is dropped before Disposed fires so the entity no longer reports
			// changes to it.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Disposed != null) Disposed(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntity Members
		
		#region EntityId
		/// <summary>
		/// Gets or sets the unique identifier for this Entity.
		/// </summary>
		[XmlIgnore()]
		public virtual CacheUpdateKey EntityId
		{
			get
			{
				if(this._entityId == null)
				{
					// Built lazily from the current Id.
					this._entityId = new CacheUpdateKey(this);
				}
				return this._entityId; 
			}
			set
			{
				// Attaching a key points it at this entity, so later key id changes write into
				// this entity.
				if(value != null)
					value.Entity = this;

				this._entityId = value;
				
			}
		}
		#endregion
		
		/// <summary>
		/// Gets or sets the entity's current state.
		/// </summary>
        [Browsable(false)]
		[XmlIgnore()]
		public override EntityState EntityState
		{
			// The state lives in the data block, so swapping entityData by CancelEdit or
			// CancelChanges also swaps the state.
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}
		
		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{			
			get
			{
				// Built once from the Id at first read, for example "CacheUpdate|42", and not
				// rebuilt when Id changes later; a null assignment is ignored.
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("CacheUpdate")
					.Append("|").Append( this.Id.ToString()).ToString();
				return this.entityTrackingKey; 
			}
			set
			{
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
		#region IPrintable Members
		
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{4}{3}- Id: {0}{3}- CacheUpdateTypeEnumId: {1}{3}- UserIdFilter: {2}{3}{5}", this.Id, this.CacheUpdateTypeEnumId, !this.UserIdFilter.HasValue ? String.Empty : this.UserIdFilter.ToString(), Environment.NewLine, this.GetType(),
             	(this.Error.Length==0) ? String.Empty : String.Format("- Error: {0}\n", this.Error) );
		}
		
		#endregion
		
		#region IPersistable Members
		/// <summary>
		/// Raises the Entity event for a property value change.
		/// </summary>
		/// <param name="column"></param>
		public virtual void OnColumnChanging(CacheUpdateColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the Entity event for a property value change.
		/// </summary>
		/// <param name="column"></param>
		public virtual void OnColumnChanged(CacheUpdateColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the Entity event for a property value change.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public virtual void OnColumnChanging(CacheUpdateColumn column, object value)
		{
			// A tracked, already persisted entity leaves the tracker on its first change unless
			// changed entities are tracked, so a shared cached copy is not altered in place.
			if(this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities
			)
			{
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			if(!SuppressEntityEvents)
			{
			CacheUpdateEventHandler handler = ColumnChanging;
			if (handler != null)
			{
				handler(this, new CacheUpdateEventArgs(column, value));
			}
			}
		}
		
		/// <summary>
		/// Raises the Entity event for a property value change.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public virtual void OnColumnChanged(CacheUpdateColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				CacheUpdateEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new CacheUpdateEventArgs(column, value));
				}
				// The list is told of the change only after column handlers have run, and never
				// while events are suppressed.
				OnEntityChanged();
			}
		}
		#endregion
	}
}
