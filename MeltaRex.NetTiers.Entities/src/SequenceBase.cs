#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using System.Globalization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{  
	/// <summary>
	/// This class is the base class for any <see cref="Sequence"/> implementation.
	/// It exposes properties found in the Sequence entity to make IList bindings easier
	/// if you need IEditable or other behaviors, then implement them here.
	///</summary>
	[Serializable, System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public abstract class SequenceBase
		: EntityBase, ISequence, IEntityId<SequenceKey>, System.ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{
		SequenceEntityData entityData;
		SequenceEntityData _originalData;
		SequenceEntityData backupData;
		string entityTrackingKey;
		[NonSerialized] TList<Sequence> parentCollection;
		private bool inTxn = false;
	
		/// <summary>
		/// When you change a column value, this event is fired
		/// </summary>
		[field:NonSerialized] public event SequenceEventHandler ColumnChanging;
		
		/// <summary>
		/// When you change a column value, this event is fired
		/// second subcriber. Used by M:M collections for example.
		/// </summary>
		[field:NonSerialized] public event SequenceEventHandler ColumnChanged;
		private SequenceKey _entityId;

		#region Default Constructor
        /// <summary>
        ///  Initializes a new instance of the <see cref="SequenceBase"/> class.
        /// </summary>
		public SequenceBase()
		{
			entityData = new SequenceEntityData();
			backupData = null;
		}

        /// <summary>
        ///  Initializes a new instance of the <see cref="SequenceBase"/> class.
        /// </summary>
		public SequenceBase(System.Int32 _id, System.String _sequence)
		{
			entityData = new SequenceEntityData();
			backupData = null;

			this.Id = _id;
			this.Sequence = _sequence;
		}

		/// <summary>
		///  Factory method to create an instance of the <see cref="Sequence"/> class.
		/// </summary>
		/// <returns>A new instance of the <see cref="Sequence"/> class.</returns>
		public static Sequence CreateSequence(System.Int32 _id, System.String _sequence)
		{
			Sequence newSequence = new Sequence();
			newSequence.Id = _id;
			newSequence.Sequence = _sequence;
			return newSequence;
		}
		#endregion Constructors
		#region Public Properties 
		
		[DataObjectField(true, false, false)]		
		[Required(ErrorMessage="Id is required")]		
		[Bindable(BindableSupport.Yes)]		
		[Description("")]				
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id;
			}
			
			set
			{
				// Setting the same value returns early, so no change events fire and an Unchanged
				// entity stays Unchanged.
				if (entityData.Id == value)
					return;

				OnPropertyChanging("Id");
				// ColumnChanging gets the old value and ColumnChanged gets the new one, so
				// handlers can see both sides of the edit.
				OnColumnChanging(SequenceColumn.Id, entityData.Id);
				entityData.Id = value;
				// The key object is kept in step with the column so EntityId always reflects the
				// current Id; EntityId is created on first read if it does not exist yet.
				EntityId.Id = value;
				// Only Unchanged moves to Changed; Added or Deleted entities keep their state, so
				// a new row is still inserted rather than updated.
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SequenceColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		///<summary>
		/// Original entity Id.
		/// </summary>
		[Browsable(false)]		
		public virtual System.Int32 OriginalId
		{
			get
			{
				return entityData.OriginalId;
			}
			set{ entityData.OriginalId = value; }
		}
		
		[DataObjectField(false, false, true)]		
		[Bindable(BindableSupport.Yes)]		
		[Description("")]				
		public virtual System.String Sequence
		{
			get
			{
				return entityData.Sequence;
			}
			
			set
			{
				// String equality here is by value; assigning an equal string, or null over null,
				// raises no events and leaves the state as it is.
				if (entityData.Sequence == value)
					return;

				OnPropertyChanging("Sequence");
				OnColumnChanging(SequenceColumn.Sequence, entityData.Sequence);
				entityData.Sequence = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(SequenceColumn.Sequence, entityData.Sequence);
				OnPropertyChanged("Sequence");
			}
		}

		///<summary>
		/// DocumentInfo for data created for this item.
		///</summary>
		[XmlIgnore]				
		[Browsable(false)]		
		[Bindable(BindableSupport.Yes)]				
		public virtual DocumentInfo IdSource
		{
			get
			{
				return entityData.IdSource;
			}
			
			set{ entityData.IdSource = value; }
		}
		
		#endregion
		
		#region Validation
		
		/// <summary>
		/// Add any validation rules for your entity here
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// 	Gets the name of the Table associated with specified
		/// 	the current EntityBase type.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get{ return "Sequence"; }
		}
		
		/// <summary>
		/// 	Provides direct access to the real column names within the underling database 
		/// 	table associated with the specified EntityBase.
		/// </summary>
        /// <value>
        /// Used by the SQL Data Provider (the method GetColumnNames) to retrieve the real column name
        /// and not the property name. So that you can have property name different from the column names in the table.
        /// </value>
		[Browsable(false), XmlIgnore]
        public override string[] TableColumns
        {
            get
            {
                return new string[]{"Id", "Sequence"};
            }
        }
        #endregion

		#region CancelAddNew event handling implementation
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		///<para>
		/// Cancel a add new operation by instance.
		/// </para>
		///</summary>
        ///<remarks>
        /// <para>
        /// By implementing <see cref="CancelAddNewEventHandler">CancelAddNewEventHandler</see> on 
        /// all the classes participating in the Entity catalog, 
        /// the same handler can be used to cancelling new Entity on the master list and all its collections.
        /// This triggers an event in the registered instance.
        /// If the CancelAddNew functionality is forward to the underlying Xxx collection 
        /// the master list and other collections get refreshed.
		/// </para>
		/// </remarks>
		[field:NonSerialized] public event CancelAddNewEventHandler CancelAddNew;
		
		///<summary>
		/// <para>
		/// Cancel a add new operation by remote instance.
		/// </para>
		///</summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if ( handler != null )
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}//end-method
		#endregion

		#region IEditableObject_Impl
		// Implements IEditableObject
		void IEditableObject.BeginEdit()
		{
			// Prepare for editing. Typically, you save the current state of the object in case it is necessary to undo changes.
			if ( !inTxn )
			{
				// save current edit state
				this.backupData = entityData.Clone() as SequenceEntityData;

				inTxn = true;
			}	
		} // End of BeginEdit

		void IEditableObject.CancelEdit()
		{
			// revert back to previous edit state
			if ( inTxn )
			{
				// The whole data object is swapped back, so every column and the EntityState
				// return to their values from BeginEdit.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row that a binding added and then cancelled is removed from its parent list,
				// so abandoned new rows do not linger in the collection.
				if ( bindingIsNew )
				{
					if (parentCollection != null) parentCollection.Remove((Sequence)this);
				}
			}
		} // End of CancelEdit

		void IEditableObject.EndEdit()
		{
			if ( inTxn )
			{
				backupData = null;

				// A state change needs a real edit; ending an edit without changes leaves the
				// state as it was.
				if (IsDirty)
				{
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				}

				// Cleared whether or not anything changed, so a later cancel will not remove a row
				// that has already been committed once.
				bindingIsNew = false;
				inTxn = false;
			}
		} // End of EndEdit
		#endregion

		/// <summary>
		/// Gets or sets the parent collection of this entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				this.parentCollection = value as TList<Sequence>;
			}
		}

		/// <summary>
		/// This event is fired when one property value changes.
		/// It triggers the parent Entity Collection (e.g. TList«Sequence») to notify the change. 
		/// Several parent collections can listen to a child entity. 
		/// </summary>
		private void OnEntityChanged()
		{
			// No collection notice during an edit transaction; the parent hears of changes only
			// through edits made outside BeginEdit/EndEdit.
			if ( !SuppressEntityEvents && !inTxn && parentCollection != null )
			{
				parentCollection.EntityChanged(this as Sequence);
			}
		}
		
		#region MakeCopyOf

		/// <summary>
		/// Copies the current Entity.
		/// </summary>
		/// <returns>A copy of the current entity.</returns>
		protected virtual Sequence Copy(IDictionary existingCopies)
		{
            if ( existingCopies == null )
            {
                existingCopies = new Hashtable();
            }
			Sequence copy = new Sequence();
			// The copy is registered before IdSource is copied, so a cycle that leads back to this
			// entity reuses this copy instead of recursing forever.
			existingCopies.Add(this, copy);
			// Events are suppressed while the fields are filled in, so the half-built copy raises
			// no change events and does not notify any collection.
			copy.SuppressEntityEvents = true;
			copy.Id = Id;
			copy.OriginalId = OriginalId;
			copy.Sequence = this.Sequence;
			// A DocumentInfo already copied elsewhere in the same graph is shared, so the copied
			// graph keeps one instance where the source had one.
			if (IdSource != null && existingCopies.Contains(this.IdSource))
				copy.IdSource = existingCopies[this.IdSource] as DocumentInfo;
			else
				copy.IdSource = MakeCopyOf(this.IdSource, existingCopies) as DocumentInfo;
            // The state is copied last because the property setters above would otherwise turn an
            // Unchanged copy into Changed.
            copy.EntityState = EntityState;
            copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Copies the current Entity
		/// </summary>
		/// <returns>A copy of the current entity.</returns>
		public virtual Sequence Copy()
		{
			return Copy(null);
		}

		/// <summary>
		/// Performs a Deep Copy of the object.
		/// </summary>
		/// <returns>A Deep Copy of the object.</returns>
		public object Clone()
		{
			return Copy(null);
		}

		/// <summary>
		/// Copies the entity to an existing entity.
		/// </summary>
		/// <returns>A copy of the existing object.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Recursively to copy all objects graph from a root Entity.
		/// This takes care of cyclic reference and other things.
		/// </summary>
		/// <param name="x">The root Entity to copy from.</param>
		/// <returns>A copy of all objects from a root Entity.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			if (x is ICloneable)
				return ((ICloneable)x).Clone();

			// Any non-null object that cannot clone itself stops the copy instead of being shared
			// by reference.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Recursively to copy all objects graph from a root Entity.
		/// This takes care of cyclic reference and other things.
		/// </summary>
		/// <param name="x">The root Entity to copy from.</param>
		/// <returns>A copy of all objects from a root Entity.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			// ICloneableEx is tried first so the shared copy map is passed on; plain ICloneable
			// loses the map, and cycles through that object are then not detected.
			if (x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Perform a deep copy of the object. Same as Clone
		/// </summary>
		/// <returns>A deep copy of the object.</returns>
		public virtual Sequence DeepCopy()
		{
			return EntityHelper.Clone<Sequence>(this as Sequence);
		}
		#endregion

		/// <summary>
		/// Reset the data in the EntityBase back to the data directly from the database.
		/// </summary>
		public override void CancelChanges()
		{		
			// pushes us back out of edit mode
			((IEditableObject)this).CancelEdit();
			
			// reset the entity data back to original values
			entityData = null;
			// With no accepted original data the entity resets to an empty data object, whose
			// state is Added and whose Id is zero.
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as SequenceEntityData;
			}
			else
			{
				entityData = new SequenceEntityData();
			}
		}

		/// <summary>
		/// <para>
		/// Accept the changes made to this entity.
		/// Initializes the original entity data to what is in the current entity data.
		/// Use this to make the data in the entity, the same as it is in the database.
		/// </para>
		/// <para>
		/// This is useful for situations where you load a bunch of entities with a
		/// single command execution, so that you would no longer have to set the
		/// entity state to EntityState.Unchanged for the entities you wish not
		/// to save in the CurrentEntityCollection nor the EntityCollectionToSave.
		/// </para>
		///</summary>		
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			// after loading the list, clears the original values and sets
			// them to the just-loaded values
			_originalData = null;
			// The snapshot is a separate clone, so later edits to entityData do not change the
			// original values used by IsPropertyChanged and HasDataChanged.
			_originalData = entityData.Clone() as SequenceEntityData;
		}

		/// <summary>
		/// 	Retrieves the Original values of an <see cref="Sequence"/> 
		/// </summary>
		/// <returns><see cref="Sequence"/> with its Original values.</returns>	
		/// <remarks>Valid only if the entity hasn't been modified.</remarks>	
		public Sequence GetOriginalEntity()
		{
			
			// The original values are rebuilt through the factory, so only Id and Sequence are
			// carried over; OriginalId, IdSource and state are not.
			if (_originalData != null)
				return CreateSequence(_originalData.Id, _originalData.Sequence );
			else
				return (Sequence)(this.Clone());
			
		}
		
		/// <summary>
		/// 	Determines whether an <see cref="Sequence"/> property
		/// 	value has changed.
		/// </summary>
		///	<param name="column"><see cref="SequenceColumn"/> for which to determine dirtiness.</param>
		///	<returns><c>True</c> if the Entity property has been modified; <c>False</c> otherwise.</returns>
		public bool IsPropertyChanged(SequenceColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case SequenceColumn.Id:
					return ( entityData.Id != _originalData.Id );
				case SequenceColumn.Sequence:
					// The XOR catches a change between null and non-null; the Equals test then
					// handles the case where both are non-null.
					return ((entityData.Sequence == null) ^ (_originalData.Sequence == null)) ||
							((entityData.Sequence != null) && ! entityData.Sequence.Equals(_originalData.Sequence));
				default:
					return false;
			}
		}

		/// <summary>
		/// 	Determines whether an Entity property
		/// 	value has changed.
		/// </summary>
		///	<param name="columnName">Name of the column.</param>
		///	<returns><c>True</c> if the Entity property has been modified; <c>False</c> otherwise.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<SequenceColumn>(columnName));
		}		
		
        /// <summary>
		/// Determines whether the data has changed from the original.
		/// </summary>
		/// <returns><c>True</c> if the Entity has been modified; <c>False</c> otherwise.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasChanged = false;
			// All columns are checked with no early return; for example, an Id of 5 changed to 6
			// gives true even when the Sequence text is unchanged.
			hasChanged |= ( entityData.Id != _originalData.Id );
			hasChanged |= ((entityData.Sequence == null) ^ (_originalData.Sequence == null)) ||
							((entityData.Sequence != null) && ! entityData.Sequence.Equals(_originalData.Sequence));
			return hasChanged;
		}
	

		#region IComparable Members

		/// <summary>
		/// Determines whether an Entity is equal to another object.
		/// </summary>
		/// <param name="Object1">The object to compare with the current entity.</param>
		/// <returns><c>True</c> if the current entity is equal to the specified Object.; <c>False</c> otherwise.</returns>
		public override bool Equals(Object Object1)
		{
			// DBNull is rejected explicitly so database null values never compare equal to an
			// entity.
			if ( Object1 != null &&
			    Object1 != DBNull.Value &&
			    Object1 is SequenceBase )
			{
				return ValueEquals(this, (SequenceBase)Object1);
			}
			return false;
		} // End of Equals method

		/// <summary>
		/// This function generates a hashvalue for the current Sequence instance.
		/// </summary>
		/// <returns>A hash value that can be used as a hash key for the object.</returns>
		public override int GetHashCode()
		{ 
			// The hash uses the same two fields that ValueEquals compares, so equal entities give
			// equal hashes; a null Sequence hashes like an empty string.
			return Id.GetHashCode() ^ (this.Sequence == null ? string.Empty : this.Sequence.ToString()).GetHashCode();
		}
		#endregion

		/// <summary>
		/// Determines whether an Entity is equal to another object.
		/// </summary>
		/// <param name="toObject">The Entity to compare with.</param>
		/// <returns><c>True</c> if the current entity is equal to the specified Object.; <c>False</c> otherwise.</returns>
		public virtual bool Equals(SequenceBase toObject)
		{
			if (toObject == null)
				return false;
			
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Performs a value compare between two entities.
		/// </summary>
		/// <param name="Object1">Object one.</param>
		/// <param name="Object2">Object two.</param>
		/// <returns>True if Entites are the same.</returns>
		public static bool ValueEquals(SequenceBase Object1, SequenceBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			if (Object1 == null ^ Object2 == null)
				return false;
			bool _equals = true;
			if (!(Object1.Id == Object2.Id)) _equals = false;
			if (Object1.Sequence != null && Object2.Sequence != null )
			{
				// String != compares by value here because both operands are typed as string.
				if (Object1.Sequence != Object2.Sequence) _equals = false;
			} 
			else if (Object1.Sequence == null ^ Object2.Sequence == null ) 
			{
				_equals = false;
			}

			return _equals;
		}

		#region ISite Implementation
		private ISite _site = null;
		
		/// <summary>
		/// Gets or sets the <see cref="ISite" /> associatd with this object
		/// default is <c>Null</c>
		/// </summary>
		/// <value>The ISite.</value>
		[Browsable(false), SoapIgnore, XmlIgnore] // don't show site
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
		#endregion
					
		/// <summary>
		/// Disposes this object.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		///  Disposes of this entity removing it from the collection and fires a disposed event.
		/// </summary>
		public virtual void Dispose()
		{
			// The entity is detached from its collection before Disposed fires, so handlers see it
			// with no parent.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes of the underlying object.
		/// </summary>
		/// <param name="disposing">Flag to indicate whether or not the entity is being disposed.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler Handler = Disposed;
				if (Handler != null) Handler(this, EventArgs.Empty);
			}
		}
		
		#region IEntityId<SequenceId> Members
		/// <summary>
		/// The unique identifier for this entity instance.
		/// </summary>
		[XmlIgnore]
		public virtual SequenceKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created lazily and bound to this entity, so it reads the live Id.
					_entityId = new SequenceKey(this);
				}
				
				return _entityId;			
			}
			set
			{
				if ( value != null )
				{
					// The assigned key is re-pointed at this entity, so a key taken from another
					// entity no longer refers to the old owner.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
        #region Properties

		/// <summary>
		/// Gets or sets the entitystate associated with this Entity to the specified
		/// <see cref="EntityState"/> enumeration entity value.
		/// </summary>
		/// <value>
        /// 	The current <see cref="EntityState" /> for this <see cref="SequenceBase"/> instance.
        /// </value>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get
			{
				return entityData.EntityState;
			}
			set
			{
				entityData.EntityState = value;
			}
		}

		/// <summary>
		/// 	Gets the name and value of the primary key column
		/// 	for the underlying entity.
		/// </summary>
		/// <value>
        /// 	The primary key value.
        /// </value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached; for Id 42 it is "Sequence|42". A later change
				// of Id does not update it.
				return entityTrackingKey ??
				    (entityTrackingKey = new StringBuilder("Sequence")
				   .Append("|").Append( Id.ToString() ).ToString());
			}
			set
			{
				// Null is ignored, so once a key has been built or set it cannot be cleared
				// through this setter.
				if ( value != null )
					entityTrackingKey = value;
			}
		}
		#endregion Properties
		
		#region Object overrides

		/// <summary>
		///  Prints out a string that represents the current <see cref="SequenceBase"/> instance.
		/// </summary>
		/// <returns> A string that represents the current <see cref="SequenceBase"/>.</returns>
		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				@"{3}{2}- Id: {0}{2}- Sequence: {1}{2}{4}",
				this.Id, (this.Sequence==null? string.Empty : this.Sequence.ToString()), 
                Environment.NewLine, GetType(),(Error.Length == 0? string.Empty: string.Format("- Error: {0}\n", Error)));
		}

		#endregion Object overrides

// custom event code start

		/// <summary>
		/// Event Invocator.
		/// </summary>
		public virtual void OnColumnChanging(SequenceColumn column)
		{
			OnColumnChanging( column, null );
		}
		
		/// <summary>
		/// Event Invocator.
		/// </summary>
		public virtual void OnColumnChanged(SequenceColumn column)
		{
			OnColumnChanged( column, null );
		}


		/// <summary>
		/// ColumnChanging event Invocator.
		/// </summary>
		/// <remarks>Fires ColumnChanging event.</remarks>
		public virtual void OnColumnChanging(SequenceColumn column, object value)
		{
			// Before a tracked, non-Added entity changes, it is taken out of the entity tracker
			// unless the manager is set to track changed entities. This runs even when events are
			// suppressed.
			if ( IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities ) EntityManager.StopTracking(entityTrackingKey);
			if ( !SuppressEntityEvents )
			{
				SequenceEventHandler handler = ColumnChanging;
				if ( handler != null )
				{
					handler(this, new SequenceEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// ColumnChanged event Invocator.
		/// </summary>
		/// <remarks>
		/// Fires ColumnChanged event.
		/// Each time the value of a property changes it triggers the parent Entity Collection (e.g. TList&lt;Sequence&gt;) to notify the change. 
		/// Notes that this is not the case for the deprecated Collection classes, just for Entity Collections.
		/// </remarks>
		public virtual void OnColumnChanged(SequenceColumn column, object value)
		{
			if ( !SuppressEntityEvents )
			{
				SequenceEventHandler handler = ColumnChanged;
				if ( handler != null )
				{
					handler(this, new SequenceEventArgs(column, value));
				}
				// The parent collection is notified only after ColumnChanged handlers have run,
				// and never while events are suppressed.
				OnEntityChanged();
			}
		}
 // custom event code end

		#region SequenceEntityData nested class

		/// <summary>
		/// Holds the field values of a <see cref="SequenceBase"/> entity.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SequenceEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// Id column value.
			/// </summary>
			public System.Int32 Id;

			/// <summary>
			/// Copy of the original Id value.
			/// </summary>
			public System.Int32 OriginalId;

			/// <summary>
			/// Sequence column value.
			/// </summary>
			public System.String Sequence = null;

			private DocumentInfo _idSource = null;

			/// <summary>
			/// New data starts as Added, so a freshly built entity is treated as an insert until
			/// AcceptChanges or an explicit state change.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			/// <summary>
			/// DocumentInfo for data created for this item.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentInfo IdSource
			{
				get { return _idSource; }
				set { _idSource = value; }
			}

			/// <summary>
			/// Gets or sets the state of the held data.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}

			/// <summary>
			/// Creates a copy of the held data.
			/// </summary>
			/// <returns>A new <see cref="SequenceEntityData"/> with the same values.</returns>
			public object Clone()
			{
				SequenceEntityData result = new SequenceEntityData();
				result.Id = Id;
				result.OriginalId = OriginalId;
				result.Sequence = this.Sequence;
				// This overload copies IdSource without a copy map, so each clone gets its own
				// DocumentInfo even when the source shared one.
				if (IdSource != null)
					result.IdSource = MakeCopyOf(IdSource) as DocumentInfo;
				result.EntityState = this.EntityState;
				return result;
			}

			/// <summary>
			/// Creates a copy of the held data, reusing already copied objects.
			/// </summary>
			/// <param name="existingCopies">Objects copied so far.</param>
			/// <returns>A new <see cref="SequenceEntityData"/> with the same values.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();

				SequenceEntityData result = new SequenceEntityData();
				result.Id = Id;
				result.OriginalId = OriginalId;
				result.Sequence = this.Sequence;
				// The same map-based sharing as Copy, so entity data and entity copies made in one
				// pass point to the same DocumentInfo copy.
				if (IdSource != null && existingCopies.Contains(IdSource))
					result.IdSource = existingCopies[IdSource] as DocumentInfo;
				else
					result.IdSource = MakeCopyOf(IdSource, existingCopies) as DocumentInfo;
				result.EntityState = this.EntityState;
				return result;
			}
		}
		#endregion
	}//End of class

#region SequenceEventArgs class
/// <summary>
///  Define the <see cref="SequenceEventArgs"/> class.
/// </summary>
public class SequenceEventArgs : System.EventArgs
{
	private SequenceColumn column;
	private object value;

	/// <summary>
	/// Initializes a new instance of the <see cref="SequenceEventArgs"/> class.
	/// </summary>
	/// <param name="column">The column.</param>
	public SequenceEventArgs(SequenceColumn column)
	{
		this.column = column;
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="SequenceEventArgs"/> class.
	/// </summary>
	/// <param name="column">The column.</param>
	/// <param name="value">The value.</param>
	public SequenceEventArgs(SequenceColumn column, object value)
	{
		this.column = column;
		this.value = value;
	}

	/// <summary>
	/// Gets the column.
	/// </summary>
	/// <value>The column.</value>
	public SequenceColumn Column
	{
		get { return column; }
	}

	/// <summary>
	/// Gets the value.
	/// </summary>
	/// <value>The value.</value>
	public object Value
	{
		get { return value; }
	}
}// End event args class
#endregion

#region SequenceComparer Implementation

/// <summary>
/// 	Implements a type-safe comparer for EntityBase inherited objects
/// 	that can be used for sorting and other scenarios involving object comparison.
/// </summary>
public class SequenceComparer : IComparer<Sequence>
{
	private SequenceColumn whichComparison = SequenceColumn.Id;
	
	/// <summary>
	/// 	Instance Constructor. Default comparer value is ColumnName based on the EntityComparer settings.
	/// </summary>
	public SequenceComparer()
	{
	}	
	
	
	/// <summary>
	/// 	Constructor taking the comparer value.
	/// </summary>
	/// <remarks>Implemented by ColumnName for all columns.</remarks>
	/// <param name="column">The <see cref="SequenceColumn" /> to set this comparer to.</param>
	public SequenceComparer(SequenceColumn column)
	{
		whichComparison = column;
	}

	/// <summary>
	/// 	Determines whether the specified objects are equal.
	/// </summary>
	/// <param name="a">The first object to compare.</param>
	/// <param name="b">The second object to compare.</param>
	/// <returns>
	/// 	<c>true</c> if the specified objects are equal; otherwise, <c>false</c>.
	/// </returns>
	public bool Equals(Sequence a, Sequence b)
	{
		// Two entities count as equal when the chosen column compares equal, even if other columns
		// differ.
		return Compare(a, b) == 0;
	}

	/// <summary>
	/// 	Returns a hash code for this instance.
	/// </summary>
	/// <param name="entity">The <see cref="Sequence"/> to use to generate a hash code.</param>
	/// <returns>A hash code for the current <see cref="Sequence"/>.</returns>
	public int GetHashCode(Sequence entity)
	{
		// The hash comes from all values, not from the compared column, so it can differ for
		// entities this comparer's Equals treats as equal.
		return entity.GetHashCode();
	}

	/// <summary>
	/// 	Compares two <see cref="Sequence"/> objects based on the specified criteria.
	/// </summary>
	/// <param name="a">One <see cref="Sequence"/> to compare</param>
	/// <param name="b">Other <see cref="Sequence"/> to compare</param>
	/// <returns>-1 if a is less than b, 1 if a is greater than b, otherwise 0</returns>
	public int Compare(Sequence a, Sequence b)
	{
		// Comparison is by the property named after the selected column; the default is the first
		// SequenceColumn value.
		EntityPropertyComparer comparer = 
			new EntityPropertyComparer(WhichComparison.ToString());
		return comparer.Compare(a, b);
	}
	
		
	/// <summary>
	/// 	Gets or sets the WhichComparison property that determinses which two entity properties
	/// 	will be compared.
	/// </summary>
	/// <value>The SequenceColumn to sort on.</value>
	public SequenceColumn WhichComparison
	{
		get
		{ return whichComparison; }

		set
		{ whichComparison = value; }
	}
	
} // End of Comparer
#endregion
} // End of namespace
