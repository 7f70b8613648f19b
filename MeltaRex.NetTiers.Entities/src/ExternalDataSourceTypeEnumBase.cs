using System;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Resources;
using System.Text;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="ExternalDataSourceTypeEnum"/> 
	/// entity.
	/// </summary>
	[Serializable]
	
	[DataObject]
	[System.CLSCompliant(true)]
	public abstract class ExternalDataSourceTypeEnumBase 
		: EntityBase, IExternalDataSourceTypeEnum, IEntityId<ExternalDataSourceTypeEnumKey>
	{		
		#region ExternalDataSourceTypeEnumEntityData class

		/// <summary>
		/// Holds the data of an <see cref="ExternalDataSourceTypeEnum"/> entity.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ExternalDataSourceTypeEnumEntityData : ICloneable, ICloneableEx 
		{
			#region Variables and Properties
					
			/////////////////////////////////////////
			// ExternalDataSourceTypeEnumEntityData.Id
			/////////////////////////////////////////
			public System.Int16 Id;
			
			/////////////////////////////////////////
			// ExternalDataSourceTypeEnumEntityData.Name
			/////////////////////////////////////////
			public System.String Name = string.Empty;
			
			/////////////////////////////////////////
			// ExternalDataSourceTypeEnumEntityData.ExternalDataSourceCollection
			/////////////////////////////////////////
			private TList<ExternalDataSource> _externalDataSourceTypeId;
			
			/// <summary>
			/// 		
			/// </summary>	
			public TList<ExternalDataSource> ExternalDataSourceCollection
			{
				// The related sources list is created on first read, so callers never get null
				// from this property.
				get
				{
					if (_externalDataSourceTypeId == null)
					{
						_externalDataSourceTypeId = new TList<ExternalDataSource>();
					}
					return _externalDataSourceTypeId;
				}
				set
				{
					_externalDataSourceTypeId = value;
				}
			}

				
			#endregion
		
			#region ICloneable Members
			
			/// <summary>
			/// Clones the object and returns a new instance.
			/// </summary>
			/// <returns>A copy of this instance.</returns>
			public object Clone()
			{
				ExternalDataSourceTypeEnumEntityData _data = new ExternalDataSourceTypeEnumEntityData();
				
				_data.Id = this.Id;
				_data.Name = this.Name;
				// The related list is copied only if it was ever read or set; otherwise the clone
				// keeps a null field and creates an empty list on its own first read.
				if (this._externalDataSourceTypeId != null)
					_data.ExternalDataSourceCollection = (TList<ExternalDataSource>)MakeCopyOf(this.ExternalDataSourceCollection);
				// The edit state travels with the data, so restoring a backup or original copy
				// also restores whether the row counts as added, changed or unchanged.
				_data.EntityState = this.EntityState;
				return _data;
			}
			
			#endregion
			
			#region ICloneableEx Members
			
			/// <summary>
			/// Clones the object, keeping track of any circular references.
			/// </summary>
			/// <param name="existingCopies">The existing copies.</param>
			/// <returns></returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
				
				ExternalDataSourceTypeEnumEntityData _data = new ExternalDataSourceTypeEnumEntityData();

				_data.Id = this.Id;
				_data.Name = this.Name;
				// Unlike the single-argument clone, this reads the property, so the related list
				// is always created here and a copy of an empty list is made even if it was never
				// touched.
				_data.ExternalDataSourceCollection = (TList<ExternalDataSource>)MakeCopyOf(this.ExternalDataSourceCollection, existingCopies);
				_data.EntityState = this.EntityState;
				
				return _data;
			}
			
			#endregion
			
			#region IEntityState InnerData
			/// <summary>
			/// A fresh data block starts as added, so a newly constructed entity is treated as a
			/// new row until its state is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;	
				
			/// <summary>
			/// Gets or sets the current EntityState that indicates when the entity is
			/// ready to be inserted, updated, or deleted when using a composite class.
			/// </summary>
			/// <remarks>
			/// This is only used when you are using typed composite entities so that they know
			/// if they need to be inserted, updated or deleted. This is part of the EntityData
			/// instance in the composite class because child references are also involved and if
			/// the EntityState was an actual property of the entity itself, it could potentially
			/// get out of sync with the EntityState of the child entities. For the EntityData
			/// (that the composite class contains) to work with the DataRepository, this property
			/// must be kept in sync when you set the entity itself in the composite object.
			/// </remarks>
			/// <seealso cref="CompositeEntity{TEntity}" />
			/// <seealso cref="CompositeEntity{TEntity, TComposite}" />
			/// <seealso cref="CompositeEntityCollection{TEntity}" />
			/// <seealso cref="CompositeEntityCollection{TEntity,TComposite}" />
			[EditorBrowsable(EditorBrowsableState.Never)]
			[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }				
				set { this.currentEntityState = value; }
			}
			#endregion IEntityState InnerData
		}
			
		#endregion

		#region Variable Declarations
		
		private ExternalDataSourceTypeEnumEntityData entityData;
		private ExternalDataSourceTypeEnumEntityData _originalData;
		private ExternalDataSourceTypeEnumEntityData backupData;
		private string entityTrackingKey;
		
		/// <summary>
		/// 
		/// </summary>
		[NonSerialized]
		private TList<ExternalDataSourceTypeEnum> parentCollection;
		
		/// <summary>
		/// Indicates whether an edit started by BeginEdit is in progress.
		/// </summary>
		private bool inTxn = false;
		
		/// <summary>
		/// Represents the key for the entity
		/// </summary>
		private ExternalDataSourceTypeEnumKey _entityId;
		
		#endregion Variable Declarations
		
		#region Events Code region
		/// <summary>
		/// Occurs when a change is made to a property of this entity.
		/// </summary>
		[field: NonSerialized]
		public event ExternalDataSourceTypeEnumEventHandler ColumnChanging;
		/// <summary>
		/// Occurs after a change is made to a property of this entity.
		/// </summary>
		[field: NonSerialized]
		public event ExternalDataSourceTypeEnumEventHandler ColumnChanged;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public ExternalDataSourceTypeEnumBase()
		{
			// Every constructor must create the data block, because every property reads and
			// writes through it and would fail on null.
			entityData = new ExternalDataSourceTypeEnumEntityData();
			backupData = null;	
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="_name"></param>
		/// <returns></returns>
		public ExternalDataSourceTypeEnumBase(string _name)
		{
			entityData = new ExternalDataSourceTypeEnumEntityData();
			backupData = null;	

			this.Name = _name;
		}
		
		#region Factory Methods
		/// <summary>
		/// 
		/// </summary>
		/// <param name="_name"></param>
		/// <returns></returns>
		public static ExternalDataSourceTypeEnum CreateExternalDataSourceTypeEnum(System.String _name)
		{
			ExternalDataSourceTypeEnum newExternalDataSourceTypeEnum = new ExternalDataSourceTypeEnum();
			newExternalDataSourceTypeEnum.Name = _name;
			return newExternalDataSourceTypeEnum;
		}

		#endregion Factory Methods
		
		#endregion Constructors

		#region Public Properties
		
		/// <summary>
		/// 	
		/// </summary>
		[DataObjectField(true, true, false)]
		[Required(ErrorMessage="Id is required")]
		[System.ComponentModel.ReadOnly(false)]		
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public virtual System.Int16 Id
		{
			get
			{
				return entityData.Id;
			}
			
			set 
			{
				// Setting the same value returns early, so no change events fire and the entity
				// state does not move to changed.
				if (entityData.Id == value)
					return;
					
				OnPropertyChanging("Id");
				OnColumnChanging(ExternalDataSourceTypeEnumColumn.Id, entityData.Id);
				entityData.Id = value;
				// The key object is kept in step with the data; its own setter writes back to this
				// property, and the equality check above stops that from recursing.
				EntityId.Id = value;
				// Only unchanged moves to changed; an added or deleted state is left as it is.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;						
				OnColumnChanged(ExternalDataSourceTypeEnumColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// 	
		/// </summary>
		[DataObjectField(false, false, false, 500)]
		[Required(ErrorMessage="Name is required")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			
			set 
			{
				// Equal strings, including two nulls, are not a change, so no events fire and the
				// state stays the same.
				if (entityData.Name == value)
					return;
					
				OnPropertyChanging("Name");
				OnColumnChanging(ExternalDataSourceTypeEnumColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;						
				OnColumnChanged(ExternalDataSourceTypeEnumColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		
		/// <summary>
		/// 
		/// </summary>	
		[Bindable(BindableSupport.Yes)]
		public virtual TList<ExternalDataSource> ExternalDataSourceCollection
		{
			get
			{
				return entityData.ExternalDataSourceCollection;
			}
			
			set
			{
				entityData.ExternalDataSourceCollection = value;
			}
		}		
		#endregion
		
		#region Validation
		/// <summary>
		/// Adds validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(
				new ValidationRuleHandler(CommonRules.NotNull),
				new ValidationRuleArgs("Name", "Name"));
							
			// The limit of 500 here matches the length given on the field attribute above; change
			// both together.
			ValidationRules.AddRule(
				new ValidationRuleHandler(CommonRules.StringMaxLength),
				new CommonRules.MaxLengthRuleArgs("Name", "Name", 500));
		}
		#endregion
		
		#region Source Table Info

		/// <summary>
		/// 	
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "ExternalDataSourceTypeEnum"; }
		}

		/// <summary>
		/// 	
		/// </summary>
		[XmlIgnore] 
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"Id", "Name"};
			} 
		}

		#endregion
		
		#region Events Code
		/// <summary>
		/// Occurs when AcceptChanges or RejectChanges is called.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Called when [CancelAddNew].
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}


		/// <summary>
		/// Delegate declaration.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		#endregion
		
		#region IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first call takes a backup, so nested begin calls keep the state from
				// before the outermost edit.
				this.backupData = this.entityData.Clone() as ExternalDataSourceTypeEnumEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Cancel puts back the data block taken at the start of the edit, including its
				// entity state.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row that the binding list added during this edit is taken out of its
				// collection again when the edit is cancelled.
				if (bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((ExternalDataSourceTypeEnum)this);
				}	
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// After a real change, a row added through binding becomes added, and an unchanged
				// row becomes changed.
				if (this.IsDirty) 
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				// The new-row flag is cleared even if nothing changed, so a later cancel will not
				// remove this row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion
		
		/// <summary>
		/// This points back to the collection for which this entity belongs to.
		/// </summary>
		[XmlIgnore]		
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set
			{ 
				// Any value that is not a list of this entity type is stored as null, which turns
				// off change notifications to a parent.
				this.parentCollection = value as TList<ExternalDataSourceTypeEnum>;
			}
		}

		
		/// <summary>
		/// This method will notify the parentCollection that one of its
		/// items has changed in some way.
		/// </summary>
		private void OnEntityChanged()
		{
			if (this.SuppressEntityEvents) return;
			// While an edit is in progress the parent collection is not told of changes; they
			// become visible only after the edit ends.
			if (!this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as ExternalDataSourceTypeEnum);
			}
		}



		#region ICloneable Members
		
		/// <summary>
		/// Creates a new <see cref="ExternalDataSourceTypeEnum"/> instance copying the
		/// values from this object along with collections, clones and
		/// child objects.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// This is a shallow copy in that any child object's references will be copied
		/// to the new object but not the actual child object's values.  For example,
		/// if this object has a reference to a specific <c>Manager</c> object, the new
		/// object will also have a reference to this same <c>Manager</c> object
		/// instance that cannot be immediately saved.
		/// </remarks>
		protected virtual ExternalDataSourceTypeEnum Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			ExternalDataSourceTypeEnum newExternalDataSourceTypeEnum = new ExternalDataSourceTypeEnum();
						
			// The copy is registered before its children are copied, so a child that points back
			// to this entity reuses this copy instead of looping forever. Adding the same source
			// twice throws, since Hashtable does not allow duplicate keys.
			existingCopies.Add(this, newExternalDataSourceTypeEnum);			
			
			// Events are turned off while the copy is filled in, so setting its fields does not
			// notify listeners or a parent list.
			newExternalDataSourceTypeEnum.SuppressEntityEvents = true;
			newExternalDataSourceTypeEnum.Id = this.Id;

			newExternalDataSourceTypeEnum.Name = this.Name;

			newExternalDataSourceTypeEnum.ExternalDataSourceCollection = (TList<ExternalDataSource>)MakeCopyOf(this.ExternalDataSourceCollection, existingCopies);
			
			// The state is copied last, because the property setters above can move an unchanged
			// copy to changed.
			newExternalDataSourceTypeEnum.EntityState = this.EntityState;
			newExternalDataSourceTypeEnum.SuppressEntityEvents = false;
		    
			return newExternalDataSourceTypeEnum;
		}

		/// <summary>
		/// Creates a new <see cref="ExternalDataSourceTypeEnum"/> instance copying the
		/// values from this object along with collections, clones and
		/// child objects.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// This is a shallow copy in that any child object's references will be copied
		/// to the new object but not the actual child object's values.  For example,
		/// if this object has a reference to a specific <c>Manager</c> object, the new
		/// object will also have a reference to this same <c>Manager</c> object
		/// instance that cannot be immediately saved.
		/// </remarks>
		public virtual ExternalDataSourceTypeEnum Copy()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Clones the object and returns a new instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public object Clone()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Clones the object and returns a new instance keeping track of references
		/// that have already been copied.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);  
		}
		
		/// <summary>
		/// Recursive overload of <c>MakeCopyOf</c>.
		/// </summary>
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
		/// Recursive overload of <c>MakeCopyOf</c>.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;					
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)    //* Dictionary of existing copies that might have two
			{								// links pointing to a common object.
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else										
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Return a deep copy of this instance.
		/// </summary>
		/// <remarks>This will use Reflection to create a source file of Serializable
		/// classes to use for a deep copy.  This will also remove all bindings to 
		/// Child and Parent entities for all entities and their children and children
		/// of children, etc.
		/// </remarks>
		public virtual ExternalDataSourceTypeEnum DeepCopy()
		{
			return EntityHelper.Clone<ExternalDataSourceTypeEnum>(this as ExternalDataSourceTypeEnum);
		}

		#endregion	

		#region IBindableEntity Members
		/// <summary>
		/// Overriden CancelChanges
		/// </summary>
		public override void CancelChanges()
		{
			System.ComponentModel.IEditableObject obj = (System.ComponentModel.IEditableObject)this;
			obj.CancelEdit();
			// Cancel restores the last accepted values, or a blank data block if changes were
			// never accepted.
			this.entityData = null;
			if (_originalData != null)
			{
				this.entityData = this._originalData.Clone() as ExternalDataSourceTypeEnumEntityData;
			}
			else
			{
				this.entityData = new ExternalDataSourceTypeEnumEntityData();
			}									
		}			

		/// <summary>
		/// Overriden AcceptChanges
		/// </summary>		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The current values become the baseline that change checks and later cancels compare
			// against.
			_originalData = this.entityData.Clone() as ExternalDataSourceTypeEnumEntityData;
		}
		
		#endregion
		
		#region Column names
		
		/// <summary> 
		/// Indicates whether the specified property of this instance has been changed.
		/// </summary>
		/// <param name="column"><see cref="ExternalDataSourceTypeEnumColumn"/>.</param>
		/// <returns>true if this instance has been changed; otherwise, false</returns>
		public bool IsPropertyChanged(ExternalDataSourceTypeEnumColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case ExternalDataSourceTypeEnumColumn.Id :
					return !(this.entityData.Id == this._originalData.Id);
				case ExternalDataSourceTypeEnumColumn.Name :
					return this.entityData.Name != this._originalData.Name;
				default: return false;
			}
		}
		
		/// <summary> 
		/// Determines whether the specific property has changed.
		/// </summary>
		/// <param name="columnName">The name of the property to check.</param>
		/// <returns>
		/// Returns <c>true</c> if the property was changed; otherwise <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<ExternalDataSourceTypeEnumColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether data has changed from its original.
		/// </summary>
		/// <returns>
		/// Returns <c>true</c> if [has data changed]; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool retVal = false;
			
			retVal = retVal || !(this.entityData.Id == this._originalData.Id);			
			retVal = retVal || this.entityData.Name != this._originalData.Name;
			
			return retVal;
		}
		#endregion
		
		#region GetOriginalEntity
		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns></returns>
		public ExternalDataSourceTypeEnum GetOriginalEntity()
		{
			if(this._originalData != null)			
				return ExternalDataSourceTypeEnumBase.CreateExternalDataSourceTypeEnum(_originalData.Name);			
			else			
				return (ExternalDataSourceTypeEnum)this.Clone();				
		}
		#endregion
	
		#region Object Members
		/// <summary>
		/// 
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns></returns>
		public override bool Equals(Object Object1)
		{
			if (Object1 != null 
				&& !(Object1 is System.DBNull) 
				&& Object1 is ExternalDataSourceTypeEnumBase)
				return ValueEquals(this, (ExternalDataSourceTypeEnumBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Name must not be null here, or hashing throws; equal entities share id and name, so
			// they share a hash.
			return this.Id.GetHashCode() ^ this.Name.GetHashCode();
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="toObject"></param>
		/// <returns></returns>
		public virtual bool Equals(ExternalDataSourceTypeEnumBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		/// <returns></returns>
		public static bool ValueEquals(ExternalDataSourceTypeEnumBase Object1, ExternalDataSourceTypeEnumBase Object2)
		{
            if (Object1 == null && Object2 == null)
                return true;
            else if (Object1 == null ^ Object2 == null)
                return false;

			bool equal = true;	

			if (!(Object1.Id == Object2.Id))
			{
				equal = false;
			}

			// Equality compares values only, not related sources or entity state.
			if (Object1.Name != Object2.Name)
			{
				equal = false;
			}
					
			return equal;	
		}

		#endregion
		
		#region IComparable Members

		/// <summary>
		/// Comparison is not supported by default; override if you
		/// would like to implement IComparable and have more control over sorting
		/// this particular object type with other objects.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		
		#endregion
		
		#region Site & IDisposable Members
		private System.ComponentModel.ISite _site = null;

		/// <summary>
		/// 
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		
		/// <summary>
		/// 
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;
		/// <summary>
		/// 
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);			
		}
		
		/// <summary>
		/// 
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{	
				System.EventHandler handler = this.Disposed;
				if(handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion Site & IDisposable Members
		
		#region Properties

		/// <summary>
	    ///		Gets the <c>ExternalDataSourceTypeEnumKey</c> class that references the unique primary key for this entity.
	    /// </summary>
		[XmlIgnore]
		public virtual ExternalDataSourceTypeEnumKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created on first use from the current id and holds a link back to
					// this entity.
					_entityId = new ExternalDataSourceTypeEnumKey(this);
				}
				
				return _entityId;
			}
			set
			{
				// when the key object gets set, let's make sure
				// and set this object to the parent entity.
				// this is used so the key object can pass the values back
				// into this object
				if (value != null)
				{
					// Linking the key to this entity makes later changes to the key's id flow into
					// this entity.
					value.Entity = this;
				}
				_entityId = value;
			}
		} // EntityId
		
		#region IEntityState Members
		/// <summary>
		/// Gets or sets the current EntityState that indicates when the entity is
		/// Insertd, Updated, Deleted when using a composite class.
		/// </summary>
		/// <seealso cref="CompositeEntity{TEntity}" />
		/// <seealso cref="CompositeEntity{TEntity, TComposite}" />
		/// <seealso cref="CompositeEntityCollection{TEntity}" />
		/// <seealso cref="CompositeEntityCollection{TEntity,TComposite}" />
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion IEntityState Members
		
		/// <summary>
		/// Gets a value representing the key for this instance.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// The tracking key is built once from the id and is not rebuilt if the id changes;
				// for example an id of 7 gives ExternalDataSourceTypeEnum|7.
				if(entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("ExternalDataSourceTypeEnum")
						.Append("|").Append( this.Id.ToString()).ToString();
				return entityTrackingKey; 
			}
			set
			{
				// A null value is ignored, so the key cannot be reset to be rebuilt from the id.
				if(value != null) entityTrackingKey = value;
			}
		}
		
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{3}{2}- Id: {0}{2}- Name: {1}{2}{4}",
				this.Id,
				this.Name,
				Environment.NewLine,
				this.GetType(),
				this.Error.Length == 0 ? string.Empty : "- Error: " + this.Error + "\n");
		}
		
		/// <summary>
		/// Called when a column is changing.
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanging(ExternalDataSourceTypeEnumColumn column)
		{
			OnColumnChanging(column, null);
		}	
		
		/// <summary>
		/// Called when a column has changed.
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanged(ExternalDataSourceTypeEnumColumn column) 
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a column is changing
		/// </summary>
		/// <param name="column"><see cref="ExternalDataSourceTypeEnumColumn"/>.</param> 
		/// <param name="value">New value.</param>
		public virtual void OnColumnChanging(ExternalDataSourceTypeEnumColumn column, object value)
		{
			// An entity that is not new stops being tracked by the entity manager as soon as one
			// of its fields changes, unless tracking of changed entities is turned on.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			if(!SuppressEntityEvents)
			{
				ExternalDataSourceTypeEnumEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new ExternalDataSourceTypeEnumEventArgs(column, value));
			} 
		}
		
		/// <summary>
		/// Called when a column has changed.
		/// </summary>
		/// <param name="column"><see cref="ExternalDataSourceTypeEnumColumn"/>.</param>
		/// <param name="value">Old value.</param>
		public virtual void OnColumnChanged(ExternalDataSourceTypeEnumColumn column, object value) 
		{
			if(!SuppressEntityEvents)
			{
				ExternalDataSourceTypeEnumEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new ExternalDataSourceTypeEnumEventArgs(column, value));
				this.OnEntityChanged();
			}
		}		
		#endregion Properties
	}	
	
	#region Key Class
	/// <summary>
	/// Represents the unique key for the <c>ExternalDataSourceTypeEnum</c> object
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class ExternalDataSourceTypeEnumKey : EntityKeyBase
	{
		#region Variable Declarations
		private ExternalDataSourceTypeEnumBase _entity;

		private System.Int16 _id;
		#endregion Variable Declarations

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumKey"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnumKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public ExternalDataSourceTypeEnumKey(ExternalDataSourceTypeEnumBase entity)
		{
			Entity = entity;
			// With a null entity the key keeps an id of zero.
			if (entity != null)
			{		
				Id = entity.Id;
			}
		}		

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumKey"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnumKey(System.Int16 _id)
		{
				this.Id = _id;
		}
	
		#endregion Constructors

		#region Properties	

		/// <summary>
		///		The underlying entity which this key refers to.
		/// </summary>
		public ExternalDataSourceTypeEnumBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		///	Id
		/// </summary>
		public System.Int16 Id
		{
			get
			{
				return _id;
			}
			set
			{
				// When the key gets set, also set the parent
				// entity's key.
				if (Entity != null) Entity.Id = value;
				_id = value;
			}
		}
		#endregion Properties
		
		#region Methods
		/// <summary>
		/// 
		/// </summary>
		/// <param name="values"></param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null id in the values loads as zero.
				Id = values["Id"] != null ? (System.Int16)EntityUtil.ChangeType(values["Id"], typeof(System.Int16)) : (short)0;
			}
		}
		
        /// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			IDictionary values = new System.Collections.Hashtable();
				values.Add("Id", Id);
				return values;
		}
		
		#region override methods
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return String.Format("Id: {0}{1}", Id, System.Environment.NewLine);
		}
		#endregion override methods
		
		#endregion Methods
	} // End Key Class	
	#endregion
}
