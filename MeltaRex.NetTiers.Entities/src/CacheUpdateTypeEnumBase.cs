using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class represents the base entity class for <see cref="CacheUpdateTypeEnum"/> instances.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class CacheUpdateTypeEnumBase
		: EntityBase, ICacheUpdateTypeEnum, IEntityId<CacheUpdateTypeEnumKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		CacheUpdateTypeEnumEntityData entityData;			
		CacheUpdateTypeEnumEntityData _originalData;
		CacheUpdateTypeEnumEntityData backupData;	
		string entityTrackingKey;
		
		/// <summary>
		/// A parent collection is excluded from serialization, so a deserialized entity has none
		/// until ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		TList<CacheUpdateTypeEnum> parentCollection;

		CacheUpdateTypeEnumKey _entityId;
		
		private bool inTxn = false;

		#region Events
	
		[field:NonSerialized]
		public event CacheUpdateTypeEnumEventHandler ColumnChanging;
		
		
		[field:NonSerialized]
		public event CacheUpdateTypeEnumEventHandler ColumnChanged;
		
		#endregion
		
		#region Inner Data Class
		/// <summary>
		/// Entity data wrapper class that holds an actual instance of a CacheUpdateTypeEnum entity.
		/// </summary>
		[Serializable]
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected internal class CacheUpdateTypeEnumEntityData : ICloneable, ICloneableEx
		{
			public Byte Id;
			public Byte OriginalId;
			/// <summary>
			/// Table starts as an empty string rather than null, so a new entity passes the NotNull
			/// rule for Table until it is set to null.
			/// </summary>
			public string Table = String.Empty;
			public string Change = null;
			TList<CacheUpdate> _cacheUpdateCacheUpdateTypeEnumId;
			
			[XmlIgnore][Browsable(false)]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}

			/// <summary>
			/// New data records start as Added, so an entity that was never loaded or accepted
			/// counts as Added.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
										
			#region Navigation Properties
			
			public TList<CacheUpdate> CacheUpdateCollection
			{
				get
				{
					if( _cacheUpdateCacheUpdateTypeEnumId == null )
					{
						_cacheUpdateCacheUpdateTypeEnumId = new TList<CacheUpdate>();
					}
					
					return _cacheUpdateCacheUpdateTypeEnumId;
				}
				set { _cacheUpdateCacheUpdateTypeEnumId = value; }
			}
			#endregion
			
			#region ICloneable Members
			
			/// <summary>
			/// Creates a clone of the entity.
			/// </summary>
			/// <returns>A copy of the entity.</returns>
			public object Clone()
			{
				CacheUpdateTypeEnumEntityData c = new CacheUpdateTypeEnumEntityData() ;
				c.Id = this.Id;
				c.OriginalId = this.OriginalId;
				c.Table = this.Table;
				c.Change = this.Change;
				
				// The child list is copied only when it has been created, so cloning never forces
				// the lazy getter to allocate an empty list.
				if(this._cacheUpdateCacheUpdateTypeEnumId != null) c.CacheUpdateCollection = (TList<CacheUpdate>)CacheUpdateTypeEnumBase.MakeCopyOf(this.CacheUpdateCollection);
				
				c.EntityState = this.EntityState;
				return c;	
			}
			
			#endregion
			
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null) existingCopies = new Hashtable();
				
				CacheUpdateTypeEnumEntityData c = new CacheUpdateTypeEnumEntityData() ;
				c.Id = this.Id;
				c.OriginalId = this.OriginalId;
				c.Table = this.Table;
				c.Change = this.Change;
				
				// Unlike the plain Clone, this goes through the getter, so the copy always has a
				// child list, even an empty one.
				c.CacheUpdateCollection = 
					(TList<CacheUpdate>)
						CacheUpdateTypeEnumBase.MakeCopyOf(this.CacheUpdateCollection, existingCopies);
				
				c.EntityState = this.EntityState;
				return c;	
			
			}
			
			
		}
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumBase"/> class.
		/// </summary>
		public CacheUpdateTypeEnumBase()
		{
			entityData = new CacheUpdateTypeEnumEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the<see cref="CacheUpdateTypeEnumBase"/> class.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="_table"></param>
		/// <param name="_change"></param>
		public CacheUpdateTypeEnumBase(Byte _id, String _table, String _change)
		{
			entityData = new CacheUpdateTypeEnumEntityData();
			backupData = null;
			
			this.Id = _id;
			this.Table = _table;
			this.Change = _change;
		}

		/// <summary>
		/// Creates a new <see cref="CacheUpdateTypeEnum"/> instance.
		/// </summary>
		public static CacheUpdateTypeEnum CreateCacheUpdateTypeEnum(Byte _id, String _table, String _change)
		{
			CacheUpdateTypeEnum newCacheUpdateTypeEnum = new CacheUpdateTypeEnum();
			newCacheUpdateTypeEnum.Id = _id;
			newCacheUpdateTypeEnum.Table = _table;
			newCacheUpdateTypeEnum.Change = _change;
			return newCacheUpdateTypeEnum;
		}

		#endregion Constructors
		
		#region Properties
		

		#region Id
		/// <summary>
		/// Gets or sets the Id property. 
		/// </summary>
		[DataObjectFieldAttribute(true, false, false)]
		[Required(ErrorMessage="Id is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual Byte Id
		{
			get {return entityData.Id; }
			set
			{			
				// Setting the same value returns early, so no change events are raised and the
				// state does not move to Changed.
				if (entityData.Id == value)
					return;
					
				OnPropertyChanging("Id");
				OnColumnChanging(CacheUpdateTypeEnumColumn.Id, entityData.Id);
				
				entityData.Id = value;
				
				// This keeps the key wrapper in step with the entity. The key's Id setter writes
				// back to the entity, but the equality check above ends that loop after one return
				// trip.
				EntityId.Id = value;
				
					// update state information
				if( this.EntityState == EntityState.Unchanged ) 
				{
					// Only Unchanged moves to Changed. Added and Deleted are left as they are, so
					// a new row still inserts.
					this.EntityState = EntityState.Changed; 
				}
				
				OnColumnChanged(CacheUpdateTypeEnumColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Gets the original Id property.
		/// </summary>
		[Browsable(false)]
		public virtual Byte OriginalId 
		{
			get {return entityData.OriginalId; }	
			set {entityData.OriginalId = value;}		
		}			
		#endregion

		#region Table
		/// <summary>
		/// Gets or sets the Table property. 
		/// </summary>
		[DataObjectField(false, false, false, 200)]
		[Required(ErrorMessage="Table is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Table
		{
			get {return entityData.Table; }
			set
			{			
				if (entityData.Table == value)
					return;
					
				OnPropertyChanging("Table");
				OnColumnChanging(CacheUpdateTypeEnumColumn.Table, entityData.Table);
				
				entityData.Table = value;
				
					// update state information
				if( this.EntityState == EntityState.Unchanged ) 
				{
					this.EntityState = EntityState.Changed; 
				}
				
				OnColumnChanged(CacheUpdateTypeEnumColumn.Table, entityData.Table);
				OnPropertyChanged("Table");
			}
		}
			
		#endregion

		#region Change
		/// <summary>
		/// Gets or sets the Change property. 
		/// </summary>
		[DataObjectField(false, false, true, 200)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Change
		{
			get {return entityData.Change; }
			set
			{			
				if (entityData.Change == value)
					return;
					
				OnPropertyChanging("Change");
				OnColumnChanging(CacheUpdateTypeEnumColumn.Change, entityData.Change);
				
				entityData.Change = value;
				
					// update state information
				if( this.EntityState == EntityState.Unchanged ) 
				{
					this.EntityState = EntityState.Changed; 
				}
				
				OnColumnChanged(CacheUpdateTypeEnumColumn.Change, entityData.Change);
				OnPropertyChanged("Change");
			}
		}
			
		#endregion
		#endregion

		#region Source Foreign Key Property
		#region CacheUpdateCollection

		/// <summary>
		/// Gets or sets the CacheUpdateCollection property.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<CacheUpdate> CacheUpdateCollection
		{
			get { return entityData.CacheUpdateCollection; }
			set { entityData.CacheUpdateCollection = value; }
		}

		#endregion
		#endregion
		
			

		#region Validation
		/// <summary>
		/// Adds the validation rules for the CacheUpdateTypeEnum properties.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Table", "Table"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Table", "Table", 200));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Change", "Change", 200));
		}
		#endregion


		#region Comparison manipulation methods
		/// <summary>
		/// Gets a value indicating if the specified column value has changed.
		/// </summary>
		/// <param name="column">The column to check.</param>
		/// <returns><c>true</c> if changed, <c>false</c> otherwise.</returns>
		public bool IsPropertyChanged(CacheUpdateTypeEnumColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
				case CacheUpdateTypeEnumColumn.Id:
					return !(entityData.Id == _originalData.Id);
				case CacheUpdateTypeEnumColumn.Table:
					return entityData.Table != _originalData.Table;
				case CacheUpdateTypeEnumColumn.Change:
					return entityData.Change != _originalData.Change;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Gets a value indicating if the specified column value has changed.
		/// </summary>
		/// <param name="columnName">The column to check.</param>
		/// <returns><c>true</c> if changed, <c>false</c> otherwise.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// An unknown column name falls to the default case and reports no change, as long as
			// GetEnumValue returns a default rather than throwing.
			return IsPropertyChanged(EntityHelper.GetEnumValue<CacheUpdateTypeEnumColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether the object has changed.
		/// </summary>
		/// <returns></returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool retVal = false;
			retVal = retVal || !(entityData.Id == _originalData.Id);
			retVal = retVal || entityData.Table != _originalData.Table;
			retVal = retVal || entityData.Change != _originalData.Change;
			return retVal;
		}
		
		/// <summary>
		/// Creates a new instance of the CacheUpdateTypeEnum class
		///  using the _originalData entity data as constructor parameters.
		/// </summary>
		/// <returns>A new instance of CacheUpdateTypeEnum.</returns>
		public CacheUpdateTypeEnum GetOriginalEntity()
		{
			if(_originalData != null)
				return CreateCacheUpdateTypeEnum(_originalData.Id, _originalData.Table, _originalData.Change);
			// With no accepted snapshot, the current values stand in for the original.
			return (CacheUpdateTypeEnum)this.Clone();
		}
		
		#endregion
		
		#region Equality members

		/// <summary>
		/// Determines whether the specified object is equal to the current <see cref="CacheUpdateTypeEnum"/>.
		/// </summary>
		/// <param name="Object1">The object to compare with the current instance.</param>
		/// <returns></returns>
		public override bool Equals(object Object1)
		{
			// Compare 2 entities
			if (Object1 != null && (Object1 != (object)System.DBNull.Value) && Object1 is CacheUpdateTypeEnumBase)
				return ValueEquals(this, (CacheUpdateTypeEnumBase)Object1);
			else
				return false;  // Not Equals
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Table must not be null here or this throws. A null Change hashes as an empty string,
			// so a null Change and an empty Change give the same hash while ValueEquals still
			// tells them apart.
			return this.Id.GetHashCode()^this.Table.GetHashCode()^((this.Change == null ? String.Empty : this.Change.ToString())).GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="CacheUpdateTypeEnumBase"/> is equal to the current instance.
		/// </summary>
		/// <param name="toObject">The <see cref="CacheUpdateTypeEnum"/> to compare with the current instance.</param>
		public virtual bool Equals( CacheUpdateTypeEnumBase toObject)
		{
			if( toObject == null )
				return false;
			return CacheUpdateTypeEnumBase.ValueEquals( this, toObject );
		}
		
		/// <summary>
		/// Compares the values of two CacheUpdateTypeEnum objects instead of their reference (memory address).
		/// </summary>
		/// <param name="Object1">First CacheUpdateTypeEnum object to compare</param>
		/// <param name="Object2">Second CacheUpdateTypeEnum object to compare</param>
		/// <returns>True if value equals, otherwise false.</returns>
		public static bool ValueEquals(CacheUpdateTypeEnumBase Object1, CacheUpdateTypeEnumBase Object2)
		{
			// both null, or both same instance, return true
			if ( Object1 == null && Object2 == null)
				return true;
			
			// one is null, but not both, return false.
			if ((Object1 == null) ^ (Object2 == null))
				return false;
			
			bool retVal = true;
			
			// Compare properties
			if(!Object1.Id.Equals(Object2.Id)) retVal = false;
			if(Object1.Table != Object2.Table) retVal = false;
			
			// A null Change and an empty Change are treated as different values, not as the same
			// one.
			if(Object1.Change != null && Object2.Change != null)
			{
				if(Object1.Change != Object2.Change) retVal = false;
			}
			else if ( (Object1.Change == null) ^ (Object2.Change == null) )
			{
				retVal = false;
			}
				
			return retVal;
		}
		
		/// <summary>
		/// ToString Method
		/// </summary>
		public override string ToString()
		{
			return string.Format
			(
				System.Globalization.CultureInfo.InvariantCulture,
				@"{4}{3}- Id: {0}{3}- Table: {1}{3}- Change: {2}{3}{5}",
				Id, Table, (Change == null ? String.Empty :Change.ToString()), System.Environment.NewLine, this.GetType(), (Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error))
			);
		}
		#endregion

		#region IEditableObject members
		
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a snapshot. Nested calls keep the earlier backup,
				// so one CancelEdit undoes everything back to the first BeginEdit.
				backupData = entityData.Clone() as CacheUpdateTypeEnumEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// This restores the whole data record, including EntityState and the child list
				// reference that the snapshot cloned.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				
				// A row that binding added and then cancelled is taken out of its list again.
				// bindingIsNew comes from the base class.
				if(bindingIsNew)
				{
					if(parentCollection != null)
						parentCollection.Remove((CacheUpdateTypeEnum)this);
				}
				

			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				if(this.IsDirty)
				{
					if(bindingIsNew)
					{
						// A row added through binding and then edited is forced to Added, so it is
						// inserted rather than updated.
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					if( this.EntityState == EntityState.Unchanged ) 
					{
						this.EntityState = EntityState.Changed; 
					}
				}
				// This is cleared even when nothing changed, so a later CancelEdit no longer
				// removes the row.
				bindingIsNew = false;
				inTxn = false;	
			}
		}
		#endregion	
		
		#region "entityData"
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get {	return parentCollection ;	}
			set	{	
					// A value that is not a TList of this type sets the parent to null rather than
					// throwing.
					parentCollection = value as TList<CacheUpdateTypeEnum>;  
				}
		}
		#endregion

		#region Cancel Edit Event

		/// <summary>
		/// Fires when the CancelEdit method is called to alert
		/// the parent TList to remove the item when it is new.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Notifies the manager that the current item has been canceled.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{	
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region Delegates
/// <summary>
/// Event Delegate for canceling a new object.
/// </summary>
public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		#endregion
		
		/// <summary>
		/// Called when the entity is changed.
		/// Notifies the parent collection to update its change status if it is not in a txn.
		/// </summary>
		void OnEntityChanged()
		{ 
			// While an edit is open the parent list is not told about changes; EndEdit does not
			// send the notice later.
			if(!SuppressEntityEvents && !inTxn)
			{
				if (parentCollection != null)
				{
					parentCollection.EntityChanged(this as CacheUpdateTypeEnum);
				}
			}
		}
		
		#region Copy Methods

		/// <summary>
		/// Deep copies the current entity object to a new object.
		/// </summary>
		/// <returns>A new CacheUpdateTypeEnum object.</returns>
		protected virtual CacheUpdateTypeEnum Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			CacheUpdateTypeEnum copy = new CacheUpdateTypeEnum();
			
			// Add copy to dictionary, prevents re-copying to parent
			existingCopies.Add(this, copy);
						
			// Events stay off while the fields are filled, so the copy raises no change notices
			// and its state is not moved to Changed before it is copied over.
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.OriginalId = this.OriginalId;
			copy.Table = this.Table;
			copy.Change = this.Change;
			copy.CacheUpdateCollection = (TList<CacheUpdate>)CacheUpdateTypeEnumBase.MakeCopyOf(this.CacheUpdateCollection, existingCopies);
			// State is set last so the property setters above cannot leave it as Changed.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Deep copies the current entity object to a new object.
		/// </summary>
		/// <returns>A new CacheUpdateTypeEnum object.</returns>
		public virtual CacheUpdateTypeEnum Copy()
		{
			return this.Copy( null );
		}
		#endregion	
		
		#region ICloneable Members
		
		/// <summary>
		/// Implemented by ICloneable and calls the Copy() method.
		/// </summary>
		/// <returns>A copy of the current entity.</returns>
		public object Clone()
		{
			return this.Copy( null );
		}
		
		/// <summary>
		/// Deep copies the current entity object to a new object along with child collections
		///  and prevents recopying.
		/// </summary>
		/// <returns>A copy of the entity.</returns>
		public object Clone( IDictionary existingCopies )
		{
			return this.Copy( existingCopies );
		}
		
		/// <summary>
		/// Returns a copy of the incoming value.
		/// References to ICloneable instances are copied too.
		/// </summary>
		/// <param name="x">The value to copy.</param>
		/// <returns>The copied object.</returns>
		public static object MakeCopyOf(object x)
		{
			if(x == null) return null;
			// This is only as deep as the value's own Clone.
			if(x is ICloneable) return ((ICloneable) x).Clone(); 
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// <para>Returns a copy of the incoming value.</para>
		/// <para>References to ICloneable instances are
		/// copied only if they are not found in the key list.</para>
		/// <para>Otherwise they are copied and the copy appended to the return
		/// list.</para>
		/// </summary>
		/// <param name="x">The value to copy.</param>
		/// <param name="existingCopies">Dictionary which contains a list of existing copies</param>
		/// <returns>The copied object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if(x == null) 
				return null;
			if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			
			// ICloneableEx is preferred so that shared references and cycles go through the same
			// dictionary of copies.
			if(x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies); 
			} 
			else if(x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		#endregion		
		
		#region Deep Copy Subclassed methods
		/// <summary>
		/// Deep Copy will copy all child collections and set the 
		/// SuppressEntityEvents property to true. This means that none 
		/// of the copied objects will be entity tracked, or managed.
		/// </summary>
		/// <returns></returns>
		public virtual CacheUpdateTypeEnum DeepCopy()
		{
			return EntityHelper.Clone<CacheUpdateTypeEnum>(this as CacheUpdateTypeEnum);			
		}			
		#endregion
		
		#region Misc methods
		
		/// <summary>
		/// Accepts all changes made to this entity. 
		/// Object is taken out of edit mode, and IsDirty is set to false.
		/// Typically invoked after the data is successfully saved to the database.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			// The snapshot is a separate clone, so later edits to entityData do not change what
			// counts as original.
			_originalData = null;
			_originalData = entityData.Clone() as CacheUpdateTypeEnumEntityData;
		}
		
		/// <summary>
		/// Cancels the changes made to this entity. 
		/// Object is taken out of edit mode, and the entity data 
		/// is restored back to it's original state.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// This ends any open edit first, which may remove a bound new row from its list, and
			// then reloads the last accepted data.
			obj.CancelEdit();
			entityData = null;
			if(_originalData != null)
			{
				entityData = _originalData.Clone() as CacheUpdateTypeEnumEntityData;
			}
			else
			{
				// With no accepted snapshot, cancelling resets to a blank record in the Added
				// state.
				entityData = new CacheUpdateTypeEnumEntityData();
			}
		}
		
		
		#region ISite Members

		ISite _site = null; 
	
		/// <summary>
		/// Gets or sets the site of the NetTiers object.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		
		#region IDisposable Members
		
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		public virtual void Dispose()
		{
			// The parent link is cut before Disposed is raised, so handlers no longer see the
			// entity in its list.
			this.parentCollection = null;
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( this.Disposed != null )
					this.Disposed( this, System.EventArgs.Empty );
			}
		}
		#endregion
		
		#region IEntityKey Members
		
		/// <summary>
		/// Gets or sets the current <see cref="EntityKeyBase"/> implementation for this Entity.
		/// </summary>
		[XmlIgnore]
		public virtual CacheUpdateTypeEnumKey EntityId
		{
			get
			{
				if ( _entityId == null )
				{
					// The key is created on first use and bound to this entity, so setting the
					// key's Id also updates the entity.
					_entityId = new CacheUpdateTypeEnumKey(this);
				}
				return _entityId;
			}

			set
			{
				if ( value != null )
				{
					// A key that is assigned is rebound to this entity, so it may stop writing
					// back to the entity it belonged to before.
					value.Entity = this;
				}
			
				_entityId = value;
			}
		}

		/// <summary>
		/// Gets/sets the row state.
		/// </summary>
		[XmlIgnore, Browsable( false )]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set	{ entityData.EntityState = value; }
		}
		
		/// <summary>
		/// Gets the object identifier.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if ( entityTrackingKey == null )
					entityTrackingKey = new StringBuilder("CacheUpdateTypeEnum").Append("|").Append( Id.ToString() ).ToString();
				return entityTrackingKey;
			}

			set
			{
				if( value != null )
					entityTrackingKey = value;
			}
		}
		#endregion
		#endregion
			

		#region Column Change Methods

		/// <summary>
		/// Called before a Property value was changed.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		public virtual void OnColumnChanging(CacheUpdateTypeEnumColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called after a Property value was changed.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		public virtual void OnColumnChanged(CacheUpdateTypeEnumColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Called before a Property value was changed.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The new value.</param>
		public virtual void OnColumnChanging(CacheUpdateTypeEnumColumn column, object value) 
		{
	  		// forces removal of entity from tracked list if key has changed
			if ( IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities )
				EntityManager.StopTracking(entityTrackingKey);
				
			// Stop-tracking above still runs when events are suppressed; only the handler call is
			// skipped.
			if(!SuppressEntityEvents)
			{
				CacheUpdateTypeEnumEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new CacheUpdateTypeEnumEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Called after a Property value was changed.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		/// <param name="value">The new value.</param>
		public virtual void OnColumnChanged(CacheUpdateTypeEnumColumn column, object value) 
		{
			if(!SuppressEntityEvents)
			{
				CacheUpdateTypeEnumEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new CacheUpdateTypeEnumEventArgs(column, value));
				// The parent list is notified only when events are on, after ColumnChanged
				// handlers have run.
				OnEntityChanged();
			}
		}
		
		#endregion

		#region TableName Property
		[XmlIgnore, Browsable(false)]
		public override string TableName
		{
			get { return "CacheUpdateTypeEnum"; }
		}	
		
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[]{"Id", "Table", "Change"};
			}
		}
		
	   #endregion
	}
}
