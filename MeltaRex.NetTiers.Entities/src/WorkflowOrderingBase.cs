#region Using Directives

using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using System.Globalization;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Mail;
using System.Security;
using System.Security.Permissions;
using System.Net.Mime;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides the base class for the strongly-typed entity class <see cref="WorkflowOrdering"/> and its IEditableObject support.
	/// </summary>
	/// <remarks>
	/// This class contains all generated entity members as well as IEditableObject support.
	/// </remarks>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class WorkflowOrderingBase : EntityBase, IWorkflowOrdering, ICloneable, ICloneableEx, IEditableObject, System.ComponentModel.IComponent, IDisposable, INotifyPropertyChanged, IEntityId<WorkflowOrderingKey>, IEntity
	{		
	
		#region Private Members

        // Create an instance of IEntity Data class
        WorkflowOrderingEntityData entityData;

		// Compare changes object
		// Populated from within EndEdit to avoid calling Equals since most of the time it will indicate that
		// edits were made to the object. Able to use the information provided from the EntityData classes
		// to better handle validating the dataset.		
		WorkflowOrderingEntityData _originalData;

		// Backup
		private WorkflowOrderingEntityData backupData;
		
		// Entity Tracking
      	string entityTrackingKey = null;
      	
		/// <summary>
		/// Parent Collection is a pointer to the Collection 
		/// that will contain this WorkflowOrderingBase.
		/// This is used when you need to call the protected virtual methods
		/// of the collection class to notify the collection when 
		/// associated information in this instance is changed.
		/// </summary>
		[NonSerialized]
		TList<WorkflowOrdering> parentCollection;

		// Whether an edit begun by BeginEdit is pending
		private bool inTxn = false;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingBase"/> class.
		/// Use the alternate constructor to create a new instance with the appropriate key values.
		/// </summary>
		public WorkflowOrderingBase()
		{
			// The default constructor leaves the key fields at zero, and the state starts as Added
			// because that is the entity data's initial state.
			entityData = new WorkflowOrderingEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingBase"/> class.
		/// using the primary key values.
		/// </summary>
		public WorkflowOrderingBase(Int16 _workflowId, Int16 _ordering)
		{
			entityData = new WorkflowOrderingEntityData();
			backupData = null;

			// WorkflowId goes through the property setter, so the key object is created and kept
			// in step and the change events run. Assigning to entityData directly would skip both.
			this.WorkflowId = _workflowId;
			this.Ordering = _ordering;
		}
		
		/// <summary>
		/// Creates a WorkflowOrdering with the required fields.
		/// </summary>
		/// <returns>A new instance of the WorkflowOrdering class.</returns>
		public static WorkflowOrdering CreateWorkflowOrdering(Int16 _workflowId, Int16 _ordering)
		{
			// The factory sets fields through the public setters, so any subscribers attached
			// before return never see them. There are none yet, so the events fire with no
			// listeners.
			WorkflowOrdering newWorkflowOrdering = new WorkflowOrdering();
			newWorkflowOrdering.WorkflowId = _workflowId;
			newWorkflowOrdering.Ordering = _ordering;
			return newWorkflowOrdering;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		///		The foreign key <see cref="Workflow" />.<see cref="Workflow.Id"/>.
			/// </summary>
		/// <value>This type is System.Int16.</value>
		/// <remarks>
		/// This corresponds to the database column WorkflowOrdering.WorkflowId of type System.Int16.
		/// </remarks>
		[Required(ErrorMessage="WorkflowId is required")]
		[DescriptionAttribute("")]
		[Bindable(true)]
        [DataObjectField(true, false, false)]
        public virtual Int16 WorkflowId
        {
            get
            {
                return this.entityData.WorkflowId;
            }

            set
            {
                // An assignment of the same value returns early, so no events fire and EntityState
                // stays Unchanged.
                if (entityData.WorkflowId == value)
                    return;

                // Order matters. The changing notifications carry the old value because they run
                // before the store, and the changed notifications run after it.
                OnPropertyChanging("WorkflowId");

				OnColumnChanging(WorkflowOrderingColumn.WorkflowId, this.entityData.WorkflowId);

                entityData.WorkflowId = value;

                // The lazily created key holds its own copy of WorkflowId, so it is updated here.
                // The key's setter writes back to this property, and the equality check above
                // stops that from recursing.
                this.EntityId.WorkflowId = value;

                // Only Unchanged moves to Changed. Added and other states are kept, so a new row
                // is still inserted rather than updated.
                if(this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowOrderingColumn.WorkflowId, this.entityData.WorkflowId);

				OnPropertyChanged("WorkflowId");
            }
        }
        /// <summary>
		///		Gets the foreign key <see cref="Workflow" />.<see cref="Workflow.Id"/> appropriate for editing.
		/// </summary>
		/// <value>This will always be the current value of the <see cref="WorkflowId"/> property as compared
		/// to the corresponding <see cref="OriginalWorkflowId"/> property.</value>
		[Browsable(false)]
		public virtual Int16 OriginalWorkflowId 
		{
			get 
			{
				return this.entityData.OriginalWorkflowId;
			}
			
			set
            {
				// This setter does not raise any events or change EntityState. Copy relies on that
				// to move the original key value across unchanged.
				this.entityData.OriginalWorkflowId = value;
			}
		}
		/// <value>This type is System.Int16.</value>
		/// <remarks>
		/// This corresponds to the database column WorkflowOrdering.Ordering of type System.Int16.
		/// </remarks>
		[Required(ErrorMessage="Ordering is required")]
		[DescriptionAttribute("")]
		[Bindable(true)]
        [DataObjectField(false, false, false)]
        public virtual Int16 Ordering
        {
            get
            {
                return this.entityData.Ordering;
            }

            set
            {
                // Ordering is not part of EntityTrackingKey or WorkflowOrderingKey, so unlike
                // WorkflowId no key object is updated here.
                if (entityData.Ordering == value)
                    return;

                OnPropertyChanging("Ordering");

				OnColumnChanging(WorkflowOrderingColumn.Ordering, this.entityData.Ordering);

                entityData.Ordering = value;

                if(this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowOrderingColumn.Ordering, this.entityData.Ordering);

				OnPropertyChanged("Ordering");
            }
        }
		/// <summary>
		///		Gets the <see cref="MeltaRex.NetTiers.Entities.Workflow"/> object for this <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> 
		///		<see cref="WorkflowId"/> table.
		/// </summary>
		[BindableAttribute(true)]
		[XmlIgnore()]
		[Browsable(false)]
		public virtual MeltaRex.NetTiers.Entities.Workflow WorkflowIdSource
		{
            get
            {
                return this.entityData.WorkflowIdSource;
            }
            set
            {
                this.entityData.WorkflowIdSource = value;
            }
		}
		
		
		/// <summary>
		/// Method called in the constructor to set default values to the properties.
		/// </summary>
		protected override void AddValidationRules()
		{
		}

		#endregion

		#region Table Meta Data

		/// <summary>
		/// Gets TableName property initial value.
		/// </summary>
        [Browsable(false)]
		[XmlIgnore()]
		public override string TableName
		{
			get
			{
				return "WorkflowOrdering";
			}
		}
		/// <summary>
		/// Gets TableColumns property.
		/// </summary>
        [Browsable(false)]
		[XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{
				// The entries must match the WorkflowOrderingColumn member names, because
				// IsPropertyChanged(string) and the comparer resolve columns by name.
				return new string[]
				{
					"WorkflowId",
					"Ordering"
				};
			}
		}

		#endregion Entity Meta Data

		#region IEditableObject Members

		#region CancelAddNew Event

		/// <summary>
		/// Delegate declaration for handlings CancelAddNew event.
		/// </summary>		
		public delegate void CancelAddNewEventHandler (object sender, EventArgs e);
		
		/// <summary>
		/// Occurs when binding adds a new entity to a collection.
		/// </summary>
		[field: NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Called when CancelAddNew event is canceled.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				// The delegate is copied into a local first, so a handler removed on another
				// thread between the null check and the call cannot cause a
				// NullReferenceException.
				WorkflowOrderingBase.CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
		#endregion CancelAddNew Event
	
		#region BeginEdit()

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored. Only the first snapshot is kept, so CancelEdit
			// restores the state from before the outermost edit.
			if(!inTxn)
			{
				// The snapshot clones the entity data, WorkflowIdSource and EntityState included,
				// so cancelling also restores the state flag.
				this.backupData = entityData.Clone() as WorkflowOrderingEntityData;
				
				inTxn = true;
			}
		}
		#endregion BeginEdit()

		#region CancelEdit()

		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void IEditableObject.CancelEdit()
        {
			if(inTxn)
			{
				// The backup replaces the live data object wholesale. No property setters run, so
				// no change events fire for the reverted values.
				this.entityData = this.backupData;
				
				backupData = null;
									
				inTxn = false;
				
				// Since user cancelled add, do not fire add event.
				if(this.bindingIsNew)
				{
				    // A row added by binding and then cancelled is removed from its collection.
				    // Without a parent collection it stays detached.
				    if (parentCollection != null)
						parentCollection.Remove((WorkflowOrdering)(object)this);		
				}
			}
		}
		#endregion CancelEdit()

		#region EndEdit()

		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			// EndEdit was called now see if we are in a Transaction.
			// Began when the event call of AddNew() or BeginEdit() occured.
			if(inTxn)
			{
				backupData = null;		

                // IsDirty is checked, so an edit with no changes leaves EntityState as it was.
                if (IsDirty)
                {
                    if (this.bindingIsNew)
                    {
                        // Prior to setting the bindingIsNew to false the object is then set to added.
                        this.EntityState = EntityState.Added;
                        // bindingIsNew is cleared on both paths, here and after the block, so even
                        // a clean add ends the new-row phase.
                        bindingIsNew = false;						
                    }
                    else if (this.EntityState == EntityState.Unchanged)
                        this.EntityState = EntityState.Changed;
                }
				
				bindingIsNew = false;
				inTxn = false;
		    }
		}
		#endregion EndEdit()

		#endregion IEditableObject

		#region Parent Properties

		/// <summary>
		/// This Entity's Parent Collection.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override System.Object ParentCollection
		{
			get { return parentCollection; }
			// Any other collection type turns this into null, because of the `as` cast, rather
			// than throwing.
			set { parentCollection = value as TList<WorkflowOrdering>; }
		}

		///<summary>
		/// Called when the entity state gets changed
		///</summary>
		private void OnEntityChanged()
		{
			// Collection notification is held back while an edit is pending, so bound lists are
			// not told about half-finished edits.
			if(!SuppressEntityEvents && !inTxn)
			{
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as WorkflowOrdering);
				}
			}
		}

		#endregion Parent Properties
		
		#region Copy From Other Object
		
		
		/// <summary>
		/// Copies the values from the supplied <see cref="WorkflowOrdering">WorkflowOrdering</see> object into
		/// a new instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> object 
		/// and recurses through the specified list of child objects and copies their values as well.
		/// </summary>
		/// <param name="existingCopies">A hashtable of copied objects related to this operation to prevent circular references.</param>
		/// <returns>A new instance of the Copied <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/>.</returns>
		protected virtual WorkflowOrdering Copy(IDictionary existingCopies)
		{
			// A null dictionary starts a new copy graph. Recursive calls pass the same dictionary,
			// so each object is copied only once.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			WorkflowOrdering copy = new WorkflowOrdering();
			// The copy is registered before its children are copied, so a child that refers back
			// to this entity reuses the copy instead of looping. Adding the same entity twice to
			// one dictionary throws.
			existingCopies.Add(this, copy);
						 
			// Events are suppressed while fields are set, so the copy raises nothing. Its state is
			// then taken from the source, so the setters' Unchanged to Changed change does not
			// remain.
			copy.SuppressEntityEvents = true;
			copy.WorkflowId = this.WorkflowId; 
			copy.OriginalWorkflowId = this.OriginalWorkflowId;  // Set Original Property too
			copy.Ordering = this.Ordering; 
				if (WorkflowIdSource != null && existingCopies.Contains(WorkflowIdSource))
				{
					/* Getting here means that the current object being copied has a reference
					 * to a sub-Entity that was already copied - NetTiers will not try and copy this sub entity again since
					 * that could cause a circular loop; instead we just re-use the same object again.
					*/

					copy.WorkflowIdSource = existingCopies[WorkflowIdSource] as Workflow;
				}
				else
				{
					
					// A null source stays null, because MakeCopyOf returns null.
					copy.WorkflowIdSource = MakeCopyOf(WorkflowIdSource, existingCopies) as MeltaRex.NetTiers.Entities.Workflow; //recurse
				}
			
			// The state is set last because the setters above may have changed it.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Create a copy of the current Entity based on the <see cref="WorkflowOrdering">WorkflowOrdering</see> object.
		/// </summary>
		/// <remarks>
		/// This method wraps the Copy(existingCopies) method and includes supplying it the default NULL value for
		/// the required existingCopies parameter.  See the class constructor for WorkflowOrderingBase for more 
		/// details about the existingCopies Hashtable.
		/// </remarks>
		/// <returns>Returns a new instance of the <see cref="WorkflowOrdering"/> object.</returns> 
		public virtual WorkflowOrdering Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Create a copy of the current Entity.
		/// </summary>
		/// <remarks>
		/// This implementation wraps the Copy(existingCopies) method so as to allow a Recursive operation.
		/// </remarks>
		/// <returns>Returns a new instance of the copied <see cref="WorkflowOrdering"/> object.</returns> 
		public object Clone()
		{
			return this.Copy(null);
		}
		
		
		/// <summary>
		/// Returns a copy of the WorkflowOrdering, reusing the copies already made in the supplied dictionary.
		/// </summary>
		/// <returns>A new instance of the <see cref="MeltaRex.NetTiers.Entities.WorkflowOrdering"/> object.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}


		/// <summary>
		/// Makes a copy of the Object specified if the Object implements ICloneable.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			
			if (x is ICloneable)
			{
				// Without the dictionary, shared or circular references are not preserved, so a
				// cycle that Clone() follows can recurse without end.
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		/// <summary>
		/// Makes a copy of the Object specified if the Object implements ICloneable.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">A hashtable of copied objects related to this operation to prevent circular references.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			
			if (x is ICloneableEx)
			{
				// ICloneableEx is preferred so the shared dictionary carries through and cycles
				// are broken.
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}
	
		/// <summary>
		/// Create a deep copy of the current entity.
		/// </summary>
		/// <returns>Returns the deep copy <see cref="WorkflowOrdering"/> object.</returns> 
		public virtual WorkflowOrdering DeepCopy()
		{
			return EntityHelper.Clone<MeltaRex.NetTiers.Entities.WorkflowOrdering>(this as WorkflowOrdering);
		}	
		
		#endregion
		
		#region Data Properties

		/// <summary>
		/// Cancel all changes in a WorkflowOrdering
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = (IEditableObject) this;
			obj.CancelEdit();
			
			// The pending edit is cancelled first so inTxn and the backup are cleared. The data is
			// then replaced by the last accepted snapshot, or by empty data if AcceptChanges was
			// never called.
			entityData = null;
							
			if (_originalData != null)
			{
				// The snapshot is cloned rather than reused, so later edits cannot change the
				// accepted baseline.
				entityData = _originalData.Clone() as WorkflowOrderingEntityData;
			}
			else
			{
				entityData = new WorkflowOrderingEntityData();
			}
		}
		
		/// <summary>
		/// Accepts all changes made since the previously accepted version.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// Clear Original Copy
			this._originalData = null;
			
			// Copy all existing values
			this._originalData = entityData.Clone() as WorkflowOrderingEntityData;
		}

		/// <summary>
		/// Get whether the entity has been changed
		/// </summary>
		/// <param name="column">The column to check the changed status of.</param>
		/// <returns>true if the entity has changes.</returns>
		public bool IsPropertyChanged(WorkflowOrderingColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case WorkflowOrderingColumn.WorkflowId:
					return ( entityData.WorkflowId != _originalData.WorkflowId );
				case WorkflowOrderingColumn.Ordering:
					return ( entityData.Ordering != _originalData.Ordering );
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Get whether the entity has been changed
		/// </summary>
		/// <param name="columnName">The column to check the changed status of.</param>
		/// <returns>true if the entity has changes.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must parse to a WorkflowOrderingColumn member, for example "Ordering".
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowOrderingColumn>(columnName));
		}
		
		/// <summary>
		/// Get Whether the Entity's data has changed
		/// </summary>
		/// <returns>true if the entity has changes.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool retValue = false;
			// This is short-circuit OR, so Ordering is not compared once WorkflowId differs.
			retValue = retValue || ( entityData.WorkflowId != _originalData.WorkflowId );
			retValue = retValue || ( entityData.Ordering != _originalData.Ordering );
			return retValue;
		}

		/// <summary>
		/// Gets the original object.
		/// </summary>
		public WorkflowOrdering GetOriginalEntity()
		{
			if (_originalData != null)
				return CreateWorkflowOrdering(_originalData.WorkflowId, _originalData.Ordering);
			else
				return (WorkflowOrdering) this.Clone();
		}
		#endregion
		
		#region Public Methods

		#region IEntity

		#region Equals Overloads

		/// <summary>
		/// Returns a value indicating whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="Object"/> to compare with the current <see cref="Object"/>.</param>
		/// <returns><c>true</c> if <see cref="Object1"/> equals the current Object; otherwise, <c>false</c>.</returns>
		public override bool Equals(object Object1)
		{
			// A DBNull argument counts as not equal. Any subclass of WorkflowOrderingBase is
			// compared by value, whatever its runtime type.
			if(Object1 != null && Object1 is System.DBNull == false && Object1 is WorkflowOrderingBase)
			{
				return ValueEquals(this, (WorkflowOrderingBase)Object1);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serves as a hash function for a particular type. <see cref="Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>A hash code for the current <see cref="Object"/>.</returns>
		public override int GetHashCode()
		{
			// The hash uses the same two fields as ValueEquals, so equal entities hash alike.
			// Because of the XOR, swapped values collide, for example (1,2) and (2,1). The hash
			// changes when a key field is edited, so do not mutate an entity while it sits in a
			// hashed collection.
			return WorkflowId.GetHashCode() ^ Ordering.GetHashCode();
		}
		
		/// <summary>
		/// Returns a value indicating whether the specified <see cref="MeltaRex.NetTiers.Entities.WorkflowOrderingBase"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="toObject">The <see cref="MeltaRex.NetTiers.Entities.WorkflowOrderingBase"/> to compare with the current <see cref="Object"/>.</param>
		/// <returns><c>true</c> if <see cref="toObject"/> equals the current Object; otherwise, <c>false</c>.</returns>
		public virtual bool Equals(WorkflowOrderingBase toObject)
		{
		    if(toObject == null)
            {
                return false;
            }

			return ValueEquals(this, toObject);
		}
		
		public static bool ValueEquals(WorkflowOrderingBase Object1, WorkflowOrderingBase Object2)
		{
			if(Object1 == null && Object2 == null)
				return true;
			// XOR is true when exactly one side is null.
			if((Object1 == null  ^ Object2 == null) == true)
				return false;
			
			bool equal = true;
 				
			if(Object1.WorkflowId != Object2.WorkflowId)
				equal = false;
				 
			if(Object1.Ordering != Object2.Ordering)
				equal = false;
				 
		
			return equal;
		}
		
		#endregion
		
		///<summary>
		/// Gets or sets the site of the component.
		///</summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site {
			get { return _site; }
			set { _site = value; }
		}

		[NonSerialized]
		System.ComponentModel.ISite _site;
		
		/// <summary>
		/// Overriden System.ComponentModel.IComponent Events.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

        ///<summary>
        /// Override Dispose() method.
		///</summary>
        public virtual void Dispose()
        {				
			//	unsubscribe
			this.parentCollection = null;
										
			Dispose(true);
			
			GC.SuppressFinalize(this);
		}

        ///<summary>
        /// Dispose Pattern Method
		///</summary>
		///<param name="disposing">Dispose Flag - if passed in as TRUE, Dispose operations are allowed to 
		/// operate on member variables
		///</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{				
				// The Disposed event fires even when SuppressEntityEvents is set. Calling Dispose
				// again fires it again.
				if (Disposed != null)
					Disposed(this, System.EventArgs.Empty);				
			}
		}
		
		#endregion

		#endregion
		
		#region IEntityId<WorkflowOrderingKey> Members
		private WorkflowOrderingKey _entityId = null;

		///<summary>
		/// Provides access to the WorkflowOrderingKey class that
		/// uniquely identifies this entity.
		///</summary>
		[XmlIgnore()]
		public virtual WorkflowOrderingKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created on first access from the current WorkflowId and is then
					// kept in step by the WorkflowId setter.
					_entityId = new WorkflowOrderingKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// An assigned key is linked back to this entity, so its setter writes through
					// to WorkflowId.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
	
		#region Public Properties
		
		/// <summary>
		/// The current EntityState
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override EntityState EntityState
		{
            get
            {
                // EntityState lives in entityData, so swapping the data object in CancelEdit or
                // CancelChanges also swaps the state.
                return entityData.EntityState;
            }
            set
            {
                entityData.EntityState = value;
            }
		}
		
		/// <summary>
		/// An EntityTrackingKey is a unique identifier.
		/// </summary>
		/// <remarks>
		/// Used within an EntityCollection to track and enforce unique
		/// instances of an Entity of a particular key.
		/// </remarks>
		[XmlIgnore()]
		public override string EntityTrackingKey 
		{
			get
			{
				if(entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("WorkflowOrdering").Append("|").Append( WorkflowId.ToString()).ToString();

				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the cached key cannot be cleared this way.
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		
		#endregion
		
		#region Helper Methods
		
		/// <summary>
		/// Provides a debug-friendly representation of this entity.
		/// </summary>
		/// <returns>Debug-friendly representation of this entity.</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
						"{3}{2}- WorkflowId: {0}{2}- Ordering: {1}{2}{4}",
						WorkflowId, Ordering, Environment.NewLine, this.GetType(),
						(this.Error.Length == 0) ? string.Empty : "- Error: " + Error + "\n"
						);
		}

		#endregion
	
		#region Events
		
		/// <summary>
		/// Occurs when column changing.
		/// </summary>
		[field: NonSerialized()]
		public event WorkflowOrderingEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when a column is changed.
		/// </summary>
		[field: NonSerialized()]
		public event WorkflowOrderingEventHandler ColumnChanged;
		
		#region OnColumnChanging
		
		/// <summary>
		/// Used for change-tracking.
		/// Called when a specified column is being changed.
		/// </summary>
		/// <param name="column">A WorkflowOrderingColumn that is being changed.</param>
		public virtual void OnColumnChanging(WorkflowOrderingColumn column)
		{
			OnColumnChanging(column, default(object));
		}
		
		#endregion OnColumnChanging
		
		#region OnColumnChanged
	
		/// <summary>
		/// Used for change-tracking.
		/// Called when a specified column has been changed.
		/// </summary>
		/// <param name="column">A WorkflowOrderingColumn that is being changed.</param>
		public virtual void OnColumnChanged(WorkflowOrderingColumn column)
		{
			OnColumnChanged(column, default(object));
		}
		
		#endregion OnColumnChanged
		/// <summary>
		/// Used for change-tracking.
		/// Called when a specified column is being changed.
		/// </summary>
		/// <param name="column">A WorkflowOrderingColumn that is being changed.</param>
		/// <param name="value">The new value that it being passed in.</param>
		public virtual void OnColumnChanging(WorkflowOrderingColumn column, object value)
		{
			// Leaving a tracked, non-Added entity before editing is done only when
			// TrackChangedEntities is off. This happens even while events are suppressed.
			if(this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			if (!SuppressEntityEvents)
			{
				WorkflowOrderingEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new WorkflowOrderingEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Used for change-tracking.
		/// Called when a specified column has been changed.
		/// </summary>		
		/// <param name="column">A WorkflowOrderingColumn that is being changed.</param>
		/// <param name="value">The new value that it being passed in.</param>
		public virtual void OnColumnChanged(WorkflowOrderingColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowOrderingEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new WorkflowOrderingEventArgs(column, value));
				}
				
				// Collection notification is also skipped when SuppressEntityEvents is set.
				OnEntityChanged();
			}
		}		
		#endregion
		
	    #region Nested type: WorkflowOrderingEntityData
		/// <summary>
		/// This class is the data structure for the WorkflowOrdering type.
		/// </summary>
        [Serializable()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected internal class WorkflowOrderingEntityData : System.ICloneable, ICloneableEx
		{
			public System.Int16 WorkflowId;

			public System.Int16 OriginalWorkflowId;
			
			public System.Int16 Ordering = 0;

			private MeltaRex.NetTiers.Entities.Workflow _workflowIdSource = null;

			[XmlIgnore()]
	        [Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.Workflow WorkflowIdSource
			{
				get
				{
					return _workflowIdSource;
				}
				set
				{
					_workflowIdSource = value;
				}
			}
			
			/// <summary>
			///  Clone the entity data
			/// </summary>
			public object Clone()
			{
				WorkflowOrderingEntityData _data = new WorkflowOrderingEntityData();
				_data.WorkflowId = this.WorkflowId;
				_data.OriginalWorkflowId = this.OriginalWorkflowId;
				_data.Ordering = this.Ordering;
			 
				if (this.WorkflowIdSource != null) 
					_data.WorkflowIdSource = WorkflowOrdering.MakeCopyOf(this.WorkflowIdSource) as MeltaRex.NetTiers.Entities.Workflow;
				_data.EntityState = this.EntityState;
				return _data;
			}

			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) 
					existingCopies = new Hashtable();
					
				WorkflowOrderingEntityData _data = new WorkflowOrderingEntityData();
				_data.WorkflowId = this.WorkflowId;
				_data.OriginalWorkflowId = this.OriginalWorkflowId;
				_data.Ordering = this.Ordering;
			 
				if (this.WorkflowIdSource != null && existingCopies.Contains(this.WorkflowIdSource))
                {
					/* Getting here means that the current object being copied has a reference
					 * to a sub-Entity that was already copied - NetTiers will not try and copy this sub entity again since
					 * that could cause a circular loop; instead we just re-use the same object again.
					*/
					_data.WorkflowIdSource = existingCopies[this.WorkflowIdSource] as MeltaRex.NetTiers.Entities.Workflow;
                }
                else
                {
					_data.WorkflowIdSource = WorkflowOrdering.MakeCopyOf(this.WorkflowIdSource, existingCopies) as MeltaRex.NetTiers.Entities.Workflow;
                }
			
				_data.EntityState = this.EntityState;
				return _data;
			}

			/// <summary>
			/// Current EntityState of the object
			/// </summary>
	        [Browsable(false), XmlIgnore()]
	        public EntityState EntityState
	        {
	            get { return currentEntityState; }
	            set { currentEntityState = value; }
	        }
	        /// <summary>
	        /// New data starts as Added, so a freshly constructed entity is treated as an insert.
	        /// </summary>
	        EntityState currentEntityState = EntityState.Added;
		}
		#endregion
	}
}
