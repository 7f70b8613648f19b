using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;



using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the '<c>WorkflowActionOrdering</c>' table. [No description found]
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class WorkflowActionOrderingBase : EntityBase, IWorkflowActionOrdering, IEntityId<WorkflowActionOrderingKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{		
		#region Variable Declarations

		/// <summary>
		/// Current column values; every property reads and writes here, and CancelEdit and
		/// CancelChanges swap this reference out wholesale.
		/// </summary>
		private WorkflowActionOrderingBase.WorkflowActionOrderingEntityData entityData;
		
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private WorkflowActionOrderingBase.WorkflowActionOrderingEntityData _originalData;
		/// <summary>
		/// Snapshot taken by BeginEdit so CancelEdit can restore it; null whenever no edit is open.
		/// </summary>
		private WorkflowActionOrderingBase.WorkflowActionOrderingEntityData backupData;

		/// <devdoc>
		///		This is used to track changes that are occuring in another thread
		///		so that the databinding of web control won't try to refresh the control
		///		while the data is being modified
		///	</devdoc>
		private string entityTrackingKey;
				
		/// <summary>
		/// Holds a reference to the parent collection.
		/// </summary>
		[NonSerialized]
		private TList<WorkflowActionOrdering> parentCollection;
		
		#endregion
		
		#region Events
		///<summary>
		/// Occurs when a column value is about to change.
		///</summary>
		[field:NonSerialized]
		public event WorkflowActionOrderingEventHandler ColumnChanging;

		///<summary>
		/// Occurs after a column value has changed.
		///</summary>
		[field:NonSerialized]
		public event WorkflowActionOrderingEventHandler ColumnChanged;
		#endregion


		#region Properties

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, OnEntityChanged does not
		/// notify the parent collection.
		/// </summary>
		private bool inTxn = false;

		ISite _site = null;
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// A new entity starts in the Added state, because the data holder defaults
		/// currentEntityState to Added.
		/// </summary>
		public WorkflowActionOrderingBase()
		{
			entityData = new WorkflowActionOrderingBase.WorkflowActionOrderingEntityData();
			backupData = null;
		}

		public WorkflowActionOrderingBase(System.Int16 _workflowActionId, System.Int16 _ordering)
		{
			entityData = new WorkflowActionOrderingBase.WorkflowActionOrderingEntityData();
			backupData = null;
			this.WorkflowActionId = _workflowActionId;
			this.Ordering = _ordering;
		}

		/// <summary>
		/// Create an instance of <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> Entity.
		/// </summary>
		public static WorkflowActionOrdering CreateWorkflowActionOrdering(System.Int16 _workflowActionId, System.Int16 _ordering)
		{
			// Setting the values through the properties raises change events, but the state stays
			// Added because only Unchanged is promoted to Changed.
			WorkflowActionOrdering newWorkflowActionOrdering = new WorkflowActionOrdering();
			newWorkflowActionOrdering.WorkflowActionId = _workflowActionId;
			newWorkflowActionOrdering.Ordering = _ordering;			
			return newWorkflowActionOrdering;
		}
		
		#endregion Constructors
	
		#region Column Properties
		
		/// <summary>
		/// WorkflowActionId : 
		/// </summary>

		[Required(ErrorMessage="WorkflowActionId is required")]
		[System.ComponentModel.Description("")]		
		[System.ComponentModel.Bindable(BindableSupport.Yes)]		
		[DataObjectField(true, false)]
		public virtual System.Int16 WorkflowActionId
		{
			get { return entityData.WorkflowActionId; }
			set
			{
				// Assigning an equal value returns early, so no events fire and the state is not
				// marked Changed.
				if (entityData.WorkflowActionId == value)
					return;

				OnPropertyChanging("WorkflowActionId");
				OnColumnChanging(WorkflowActionOrderingColumn.WorkflowActionId, this.entityData.WorkflowActionId);
				entityData.WorkflowActionId = value;
				// Keeps the cached key in step with the column. The key's setter writes back to
				// this property, and the early return above stops that from looping.
				this.EntityId.WorkflowActionId = value;
				// Added and Deleted states are kept; only a loaded, unedited entity becomes
				// Changed.
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;					

				// The new value is passed here, while ColumnChanging above received the old one.
				OnColumnChanged(WorkflowActionOrderingColumn.WorkflowActionId, this.entityData.WorkflowActionId);
				OnPropertyChanged("WorkflowActionId");
			}
		}

		/// <summary>
		/// This property is used to get the original value of the WorkflowActionId property. 
		/// </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalWorkflowActionId
		{
			get { return entityData.OriginalWorkflowActionId; }
			set { entityData.OriginalWorkflowActionId = value; }
		}

		/// <summary>
		/// Ordering : 
		/// </summary>

		[Required(ErrorMessage="Ordering is required")]
		[System.ComponentModel.Description("")]		
		[System.ComponentModel.Bindable(BindableSupport.Yes)]		
		[DataObjectField(false, false)]
		public virtual System.Int16 Ordering
		{
			get { return entityData.Ordering; }
			set
			{
				if (entityData.Ordering == value)
					return;

				OnPropertyChanging("Ordering");
				OnColumnChanging(WorkflowActionOrderingColumn.Ordering, this.entityData.Ordering);
				entityData.Ordering = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;					

				OnColumnChanged(WorkflowActionOrderingColumn.Ordering, this.entityData.Ordering);
				OnPropertyChanged("Ordering");
			}
		}
		#endregion
		
		#region Source Foreign Key Property
		
		///<summary>
		/// Holds a reference to the <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/>
		/// object associated with this object through the
		/// foreign key (FK_WorkflowActionOrdering_WorkflowAction) relationship.
		///
		/// This object represents the many-to-one side (foreign key side) of the
		/// relationship. This means the referenced object reference returned represents the parent record in a one-to-many
		/// relationship.
		/// </summary>
		[XmlIgnore, Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual MeltaRex.NetTiers.Entities.WorkflowAction WorkflowActionIdSource
		{
			get { return entityData.WorkflowActionIdSource; }
			set { entityData.WorkflowActionIdSource = value; }
		}
		#endregion
		
		#region String Property Handling and Handling
		/// <summary>
		/// No extra validation rules; the Required attributes are the only declared constraints.
		/// </summary>
		protected override void AddValidationRules()
		{
			
			
		}
		#endregion
		
		#region Printing and Logging

		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "WorkflowActionOrdering"; }
		}
		
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {
					"WorkflowActionId", 
					"Ordering"};
			}
		}		
		#endregion
				
		#region Cancel Add New delegate

		/// <summary>
		/// Occurs when a user clicks the Cancel button of an Add New EditView form.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
	
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	
		/// <summary>
		/// Fires the CancelAddNew Event.
		/// </summary>
		public void OnCancelAddNew()
		{	
			if (!SuppressEntityEvents)
			{    
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);                    
				}
			}
		}
			
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if(!this.inTxn)
			{
				// A second BeginEdit while an edit is open keeps the first snapshot, so data
				// binding can call it repeatedly without losing the undo point.
				this.backupData = this.entityData.Clone() as WorkflowActionOrderingEntityData;
				this.inTxn = true;			
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{
				// Restores the whole data holder, including EntityState and the source reference,
				// as they were at BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// A row added through binding and then cancelled is taken out of its parent
				// collection again.
				if (this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((WorkflowActionOrdering)this);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(this.inTxn)
			{
				this.backupData = null;
				// IsDirty decides whether a binding-added row becomes Added; an untouched new row
				// leaves its state as it was.
				if(this.IsDirty)
				{
					if (this.bindingIsNew)
						{
							this.EntityState = EntityState.Added;
							this.bindingIsNew = false;
						}
						else if(this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;					
				}
				
				// Cleared even when nothing changed, so a later CancelEdit no longer removes the
				// row from its collection.
				this.bindingIsNew = false;
				this.inTxn = false;
			}					
		}
		
		///<summary>
		/// Gets or sets the parent collection. 
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<WorkflowActionOrdering>; }
		}
		
		
		void OnEntityChanged()
		{
			// Collection notification is held back while an edit is open or events are suppressed.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as WorkflowActionOrdering);
			}
		}
		#endregion
		
		#region Copy From Other Object
		protected virtual WorkflowActionOrdering Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new System.Collections.Hashtable();
			}
			WorkflowActionOrdering c = new WorkflowActionOrdering();
			// The copy is registered before the related WorkflowAction is copied, so a cycle back
			// to this entity finds the existing copy instead of recursing.
			existingCopies.Add(this, c);
			// Suppression keeps the setters from firing events on the half-built copy; it is
			// cleared again before returning.
			c.SuppressEntityEvents = true;
			c.WorkflowActionId = this.WorkflowActionId;
			c.OriginalWorkflowActionId = this.OriginalWorkflowActionId;
			c.Ordering = this.Ordering;
			if (this.WorkflowActionIdSource != null && existingCopies.Contains(this.WorkflowActionIdSource))
				c.WorkflowActionIdSource = existingCopies[this.WorkflowActionIdSource] as WorkflowAction;
			else
				c.WorkflowActionIdSource = MakeCopyOf(this.WorkflowActionIdSource, existingCopies) as WorkflowAction;
					
			// The state is copied last because the setters above may have changed it.
			c.EntityState = this.EntityState;
			c.SuppressEntityEvents = false;
			return c; 
		}
		
		/// <summary>
		/// Returns a copy of this <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOrdering"/> instance.
		/// </summary>
		/// <returns>
		/// A copy of this object.
		/// </returns>        	
		public virtual WorkflowActionOrdering Copy()
		{
			return this.Copy(null);
		}
		/// <summary>
		/// Clone and Copy return a new graph keyed by a fresh table, so related objects are copied
		/// too, not shared.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
        public object Clone(System.Collections.IDictionary existingCopies)
        {
            return this.Copy(existingCopies);
        }

		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		///<param name="x">The instance implementing <see cref="System.ICloneable"/> to copy.</param>
		///<returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			// A null source yields null; any object that is not ICloneable throws
			// NotSupportedException.
			if (x == null)
				return null;
			else if(x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}			
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");		
		}

		///<summary>
		/// Creates a new object that is a copy of the current instance and add to existing copies.
		///</summary>
		///<param name="x">The instance implementing <see cref="System.ICloneable"/> to copy.</param>
		///<param name="existingCopies">A dictionary of existing copies, to facilitate the cloning of compound object graphs.</param>
		///<returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if(x is MeltaRex.NetTiers.Entities.ICloneableEx)
			{
				return ((MeltaRex.NetTiers.Entities.ICloneableEx)x).Clone(existingCopies);
			}
			else if(x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}				
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");		
		}
		
		public virtual WorkflowActionOrdering DeepCopy()
		{
			#region Recursive Deep Copy of Entire Entity Graph
			WorkflowActionOrdering copy = 	EntityHelper.Clone<WorkflowActionOrdering>(this as WorkflowActionOrdering);
			#endregion
			
			return copy;
		}
		#endregion
		
		#region Changed Methods
		
		/// <summary>
		/// Reject changes and restore original values
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			obj.CancelEdit();
			// CancelEdit has already restored the backup, but it is replaced here by the accepted
			// snapshot, or by blank data if AcceptChanges was never called.
			this.entityData = null;
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as WorkflowActionOrderingEntityData;
			}
			else
			{
				// With no accepted snapshot, the values reset to 0 and the state to Added.
				this.entityData = new WorkflowActionOrderingEntityData();
			}
		}
		
		/// <summary>
		/// Sets the current data as original. 
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is a clone, so later edits to entityData do not alter the accepted
			// values.
			base.AcceptChanges();

			this._originalData = null;
			this._originalData = this.entityData.Clone() as WorkflowActionOrderingEntityData;
		}
		
		#endregion
		
		#region IsPropertyChanged Implementation
		///<summary>
		/// Determines if the <see cref="WorkflowActionOrderingColumn"/> column has changed value.
		///</summary>
		///<param name="column">The Column</param>
		///<returns>Returns true if the column has changed value, else false.</returns>
		public bool IsPropertyChanged(WorkflowActionOrderingColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case WorkflowActionOrderingColumn.WorkflowActionId:
					return !(this.entityData.WorkflowActionId == _originalData.WorkflowActionId);
				case WorkflowActionOrderingColumn.Ordering:
					return !(this.entityData.Ordering == _originalData.Ordering);
				default:				
					return false;
			}
		}
		
		///<summary>
		/// Determines if the <see cref="WorkflowActionOrderingColumn"/> column has changed value.
		///</summary>
		///<param name="columnName">The Column as a <see cref="System.String"/>.</param>
		///<returns>Returns true if the column has changed value, else false.</returns>		
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a WorkflowActionOrderingColumn member; the parsing itself is
			// left to EntityHelper.
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowActionOrderingColumn>(columnName));
		}

        /// <summary>
		/// Determines if any <see cref="WorkflowActionOrderingColumn"/> column has changed value.
		///</summary>
		///<returns>Returns true if any column has changed value, else false.</returns>
		public bool HasDataChanged()
		{
		    if (_originalData == null)
		        return true;
		    bool retVal = false;
			
				// Both columns are compared against the snapshot.
				retVal = retVal || !(this.entityData.WorkflowActionId == _originalData.WorkflowActionId);
				retVal = retVal || !(this.entityData.Ordering == _originalData.Ordering);
		    return retVal;
		}
		#endregion //IsPropertyChanged Implementation
		
		#region Reflection

		/// <summary>
		/// Get a strongly typed instance of the columns as an object with the original values.
		/// </summary>
		/// <returns>
		/// Returns a strongly typed instance of the columns as an object with the original values.
		/// </returns>
		/// <remarks>
		/// The values returned are from the _originalData. This can be used
		/// primarily in WebForms to manage GridView concurrency. 
		/// </remarks>
		public WorkflowActionOrdering GetOriginalEntity()
		{
			// Builds the entity from the accepted values; the result is a fresh entity in the
			// Added state, not the entity's saved state.
			if (_originalData != null)
				return WorkflowActionOrdering.CreateWorkflowActionOrdering(_originalData.WorkflowActionId, _originalData.Ordering);
			else
				return (WorkflowActionOrdering)this.Clone();
		}
		#endregion
				
		#region IComparable Members
		
		public override bool Equals(object Object1)
		{
			// DBNull is handled explicitly so a database null never equals an entity.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is WorkflowActionOrderingBase)
				return ValueEquals(this, (WorkflowActionOrderingBase)Object1);
			else
				return false;
		}
		
		public override int GetHashCode()
		{  		
			// With XOR, matching values cancel out, e.g. (3,3) and (5,5) both hash to 0, so
			// collisions are expected.
			return this.WorkflowActionId.GetHashCode() ^ this.Ordering.GetHashCode();
		}
		
		public virtual bool Equals(WorkflowActionOrderingBase toObject)
		{
			if (toObject == null) return false;
			return WorkflowActionOrderingBase.ValueEquals(this, toObject);
		}
		
		public static bool ValueEquals(WorkflowActionOrderingBase Object1, WorkflowActionOrderingBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			else if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				return false;
			
			bool equal = true;
					
				// Only the two column values count; EntityState and the source reference are
				// ignored.
				if (!Object1.WorkflowActionId.Equals(Object2.WorkflowActionId))
					equal = false;
				if (!Object1.Ordering.Equals(Object2.Ordering))
					equal = false;
			return equal;
		}
		#endregion
		
		#region IComparable Members
		public virtual int CompareTo(object obj)
		{
			// Ordering an entity directly is not supported; use WorkflowActionOrderingComparer
			// instead.
			throw new NotSupportedException();
		}
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Gets or sets the <see cref="System.ComponentModel.ISite"/> associated with the <see cref="WorkflowActionOrderingBase"/>.  This <see cref="System.ComponentModel.ISite"/> object contains the Entity and the entity's container, if one exists.
		/// </summary>
		[XmlIgnore,SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		#region IDisposable members
		[field:NonSerialized]
		public event EventHandler Disposed;

		public virtual void Dispose()
		{
			// The parent reference is dropped before the Disposed handlers run.
			this.parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

	#region IEntityId<WorkflowActionOrderingKey> Members
	
	private WorkflowActionOrderingKey _entityId;
	
	/// <summary>
	/// Gets the EntityId of the current object.
	/// </summary>
	[XmlIgnore]
	public virtual WorkflowActionOrderingKey EntityId
	{
		get
		{ 
			// Created lazily from the current WorkflowActionId; afterwards the column setter keeps
			// it in step.
			if(_entityId == null)
			{
				_entityId = new WorkflowActionOrderingKey(this);
			}
			return _entityId;
		}
		set
		{
			if (value != null)
			{
				// A key assigned from outside is bound to this entity, so changes to the key write
				// through to the column.
				value.Entity = this;
			}
			_entityId = value;
		}
	}
	
	#endregion
	
		#region IBindableEntity
		
		[XmlIgnore, Browsable(false)]
		public override Entities.EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		

		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Cached on first read and never rebuilt; a later change to WorkflowActionId
				// leaves the old key in place. For example, an id of 7 gives
				// "WorkflowActionOrdering|7".
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new System.Text.StringBuilder("WorkflowActionOrdering")
					.Append("|").Append( this.WorkflowActionId.ToString()).ToString();
				
				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the key cannot be cleared.
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		
		#endregion

		#region ToString Method
		public override string ToString()
		{
			// Argument 3 is the type name, which leads the output; the error line appears only
			// when Error is not empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
				@"{3}{2}- WorkflowActionId: {0}{2}- Ordering: {1}{2}{4}",
				this.WorkflowActionId, 
				this.Ordering, 
				System.Environment.NewLine, 
				this.GetType(),
				this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		
		#region OnColumnChanging and OnColumnChanged Methods
		/// <summary>
		/// Fires the ColumnChanging Event.
		/// </summary>
		/// <param name="column">The Column that is changing.</param>
		public virtual void OnColumnChanging(WorkflowActionOrderingColumn column)
		{	
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanged Event.
		/// </summary>
		/// <param name="column">The Column that changed.</param>
		public virtual void OnColumnChanged(WorkflowActionOrderingColumn column)
		{	
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanging Event.
		/// </summary>
		/// <param name="column">The Column that is changing.</param>
		/// <param name="value">The new Value of the Column that is changing.</param>
		public virtual void OnColumnChanging(WorkflowActionOrderingColumn column, object value)
		{
			// The entity stops being tracked as soon as a tracked row that is not new starts
			// changing, unless the manager keeps changed entities.
			if (this.IsEntityTracked && this.EntityState != Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			
			if (!SuppressEntityEvents)
			{    
				WorkflowActionOrderingEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new WorkflowActionOrderingEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Fires the ColumnChanged Event.
		/// </summary>
		/// <param name="column">The Column that changed.</param>
		///	<param name="value">The new Value of the Column that changed.</param>
		public virtual void OnColumnChanged(WorkflowActionOrderingColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{    
				WorkflowActionOrderingEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new WorkflowActionOrderingEventArgs(column, value));
				}
				// The parent collection is notified only when events are not suppressed, and after
				// the handlers have run.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region EntityData class
		/// <summary>
		/// This class is used to encapsulate the Entity's data, for transactional purposes.
		/// </summary>
		/// <remarks>
		/// This allows transactional capabilities, very much like that of DataSets and DataTables in that
		/// an object is
		/// </remarks>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowActionOrderingEntityData : System.ICloneable, ICloneableEx
		{
			public System.Int16 WorkflowActionId;
			public System.Int16 OriginalWorkflowActionId;

			/// <summary>
			/// Gets the <see cref="WorkflowAction"/> instance stored as a property of this instance.
			/// </summary>
			/// <remarks>
			/// This object represents the parent <see cref="WorkflowAction"/> object containing this object.
			/// This means the current object is contained by the referenced object.
			/// </remarks>
			[XmlIgnore, Browsable(false)]
			public virtual MeltaRex.NetTiers.Entities.WorkflowAction WorkflowActionIdSource
			{
				get { return _workflowActionIdSource; }
				set { _workflowActionIdSource = value; }
			}

			#region ICloneable Members
			public object Clone()
			{
				WorkflowActionOrderingBase.WorkflowActionOrderingEntityData _tmp = new WorkflowActionOrderingBase.WorkflowActionOrderingEntityData();
				_tmp.WorkflowActionId = this.WorkflowActionId;
				_tmp.OriginalWorkflowActionId = this.OriginalWorkflowActionId;
				_tmp.Ordering = this.Ordering;
		// The plain Clone copies the source with MakeCopyOf and no table, so a cycle through the
		// source is not detected here.
		if (this.WorkflowActionIdSource != null)
			_tmp.WorkflowActionIdSource = WorkflowActionOrderingBase.MakeCopyOf(this.WorkflowActionIdSource) as WorkflowAction;	
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			public object Clone(System.Collections.IDictionary existingCopies)
			{
			   if(existingCopies == null)
			       existingCopies = new System.Collections.Hashtable();
			       
				WorkflowActionOrderingBase.WorkflowActionOrderingEntityData _tmp = new WorkflowActionOrderingBase.WorkflowActionOrderingEntityData();
				_tmp.WorkflowActionId = this.WorkflowActionId;
				_tmp.OriginalWorkflowActionId = this.OriginalWorkflowActionId;
				_tmp.Ordering = this.Ordering;
		// Reuses the copy already in the table, so a shared parent in the graph is copied only
		// once.
		if (this.WorkflowActionIdSource != null && existingCopies.Contains(this.WorkflowActionIdSource))
			_tmp.WorkflowActionIdSource = existingCopies[this.WorkflowActionIdSource] as WorkflowAction;
		else
			_tmp.WorkflowActionIdSource = WorkflowActionOrderingBase.MakeCopyOf(this.WorkflowActionIdSource, existingCopies) as WorkflowAction;	
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			[Browsable(false), XmlIgnore] 
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			/// <summary>
			/// New data holders start as Added, which marks a freshly constructed entity as an
			/// insert.
			/// </summary>
			private EntityState currentEntityState = Entities.EntityState.Added;
			
			#endregion ICloneable Members
			public System.Int16 Ordering = (short)0;

			/// <summary>
			/// Holds the parent <see cref="WorkflowAction"/> object containing this object.
			/// </summary>
			private WorkflowAction _workflowActionIdSource = null;
			
			///<summary>
			/// Initializes a new instance of the <see cref="WorkflowActionOrderingEntityData"/> class.
			///</summary> 
 			public WorkflowActionOrderingEntityData()
			{}
		}
		#endregion
		
	}
	
	#region WorkflowActionOrderingEventArgs class
	///<summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	///</summary>
	public class WorkflowActionOrderingEventArgs : System.EventArgs
	{
		///<summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrderingEventArgs"/> class.
		///</summary>
		///<param name="column">The <see cref="WorkflowActionOrderingColumn"/> enumeration value indicating the column that was changed.</param>
		public WorkflowActionOrderingEventArgs(WorkflowActionOrderingColumn column)
		{
			this.column = column;
		}
	
		///<summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrderingEventArgs"/> class.
		///</summary>
		///<param name="column">The <see cref="WorkflowActionOrderingColumn"/> enumeration value indicating the column that was changed.</param>
		///<param name="value">The value.</param>
		public WorkflowActionOrderingEventArgs(WorkflowActionOrderingColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
	
		///<summary>
		/// The <see cref="WorkflowActionOrderingColumn"/> enumeration value indicating the column that was changed.
		///</summary>
		public WorkflowActionOrderingColumn Column
		{
			get { return column; }
		}
	
		///<summary>
		/// The value.
		///</summary>
		public object Value
		{
			get { return value; }
		}
	
		#region Private Members
		
		private WorkflowActionOrderingColumn column;
		private object value;
		
		#endregion
	}
	#endregion WorkflowActionOrderingEventArgs class
	
	#region WorkflowActionOrderingComparer
	/// <summary>
	/// IComparer implementation for the entity type.
	/// Use this class to sort a collection of <see cref="WorkflowActionOrdering"/> entities
	/// </summary>
	public class WorkflowActionOrderingComparer : System.Collections.Generic.IComparer<WorkflowActionOrdering>
	{

		private WorkflowActionOrderingColumn whichComparison;

		///<summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrderingComparer"/> class.
		///</summary> 
		public WorkflowActionOrderingComparer() {this.whichComparison = WorkflowActionOrderingColumn.WorkflowActionId;}
		
		///<summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrderingComparer"/> class.
		///</summary> 
		///<param name="column">The <see cref="WorkflowActionOrderingColumn"/> to sort on.</param>
		public WorkflowActionOrderingComparer(WorkflowActionOrderingColumn column)  {this.whichComparison = column;}
		
		/// <summary>
		/// Determines whether the specified <see cref="WorkflowActionOrdering"/> instances are considered equal.
		/// </summary>
		/// <param name="a"><see cref="WorkflowActionOrdering"/> instance to compare</param>
		/// <param name="b"><see cref="WorkflowActionOrdering"/> instance to compare</param>
		/// <returns>true if the given <see cref="WorkflowActionOrdering"/> instances are equal; otherwise, false.</returns>
		public bool Equals(WorkflowActionOrdering a, WorkflowActionOrdering b)
		{
			return this.Compare(a, b) == 0;
		}
	
		/// <summary>
		/// Serves as a hash function for the current <see cref="WorkflowActionOrdering"/> for hashing  algorithms and data structures, such as a hash table.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowActionOrdering"/> instance to compare</param>
		/// <returns>A hash code for the current <see cref="WorkflowActionOrdering"/>.</returns>
		public int GetHashCode(WorkflowActionOrdering entity)
		{
			return entity.GetHashCode();	
		}
	
		///<summary>
		/// Compares two instances of <see cref="WorkflowActionOrdering"/> and returns an integer that indicates
		/// whether the first instance is less than, equal to, or greater than the second instance.
		///</summary>
		///<param name="a"><see cref="WorkflowActionOrdering"/> instance to compare</param>
		///<param name="b"><see cref="WorkflowActionOrdering"/> instance to compare</param>
		///<returns>A signed number indicating the relative values of this instance and the value parameter</returns>
		public int Compare(WorkflowActionOrdering a, WorkflowActionOrdering b)
		{	
			// The column name is used as the property name to compare; the default column is the
			// first enum member.
			EntityPropertyComparer comparer = new EntityPropertyComparer( this.whichComparison.ToString() );
			return comparer.Compare( a, b );
		}
		
		///<summary>
		/// The <see cref="WorkflowActionOrderingColumn"/> to sort on.
		///</summary>
		public WorkflowActionOrderingColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion
#region WorkflowActionOrderingKey Class

	/// <summary>
	/// Wraps the unique identifier values for the <see cref="WorkflowActionOrdering"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class WorkflowActionOrderingKey : EntityKeyBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrderingKey"/> class.
		/// </summary>
		public WorkflowActionOrderingKey()
		{}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrderingKey"/> class.
		/// </summary>
		public WorkflowActionOrderingKey(WorkflowActionOrderingBase entity)
		{
			this.Entity = entity;
			
			if (entity != null)
			{
				
				this.WorkflowActionId = entity.WorkflowActionId;
				
			}
		}

		public WorkflowActionOrderingKey(
			System.Int16 _workflowActionId)
		{
			this.WorkflowActionId = _workflowActionId;
		}
		
		#endregion Constructors
	
		#region Properties
		public WorkflowActionOrderingBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		public System.Int16 WorkflowActionId
		{
			get { return _workflowActionId; }
			set
			{
				// When bound to an entity, setting the key's id also changes the entity's column.
				if (Entity != null)
					Entity.WorkflowActionId = value;

				_workflowActionId = value;
			}
		}
		
		#endregion Properties

		#region Methods
	
		///<summary>
		/// Loads values from the supplied <see cref="IDictionary"/> into the properties
		/// of the current <see cref="WorkflowActionOrderingKey"/> object.
		///</summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				
				// A missing or null value loads as 0 rather than failing.
				WorkflowActionId = values["WorkflowActionId"] != null ? (System.Int16)EntityUtil.ChangeType(values["WorkflowActionId"], typeof(System.Int16)) : (short)0;
			}
		}
	
		///<summary>
		/// Create an <see cref="IDictionary"/> instance containing this objects property name/values pairs.
		///</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			values.Add("WorkflowActionId", WorkflowActionId);
			
			return values;
		}
	
		/// <summary>
		///  Returns a string representation of the <see cref="WorkflowActionOrderingKey"/> object indicating the property/values that compose the primary key value.
		/// </summary>
		public override string ToString()
		{
			return string.Format("WorkflowActionId: {0}" + System.Environment.NewLine ,this.WorkflowActionId);
		}
		
		private WorkflowActionOrderingBase _entity;
		private System.Int16 _workflowActionId;

		#endregion Methods
	}
	#endregion WorkflowActionOrderingKey Class
}
