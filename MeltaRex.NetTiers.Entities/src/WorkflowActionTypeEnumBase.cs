#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowActionTypeEnum"/> implementation.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class WorkflowActionTypeEnumBase : EntityBase, IWorkflowActionTypeEnum, IEntityId<WorkflowActionTypeEnumKey>
	{
		#region Variable Declarations

		/// <summary>
		/// Holds the live field values; BeginEdit, CancelChanges and AcceptChanges swap or clone
		/// this whole object rather than copying single fields.
		/// </summary>
		private WorkflowActionTypeEnumEntityData entityData = new WorkflowActionTypeEnumEntityData();
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private WorkflowActionTypeEnumEntityData _originalData;
		/// <summary>
		/// Set only between BeginEdit and the matching EndEdit or CancelEdit; CancelEdit restores
		/// entityData from it.
		/// </summary>
		private WorkflowActionTypeEnumEntityData backupData = null;
		/// <summary>
		/// Built lazily from ActionTypeEnumId on first read and then kept, so a later id change
		/// does not alter it.
		/// </summary>
		private string entityTrackingKey;
		[NonSerialized]	
		private TList<WorkflowActionTypeEnum> parentCollection;
		/// <summary>
		/// Created on first read of EntityId. The id setter writes through to it so that key and
		/// entity keep the same id.
		/// </summary>
		private WorkflowActionTypeEnumKey _entityId;
		
		/// <summary>
		/// Fires when a value changes.
		/// </summary>
		[field: NonSerialized]
		public event WorkflowActionTypeEnumEventHandler ColumnChanging;
		
		/// <summary>
		/// Fires when a value has changed.
		/// </summary>		
		[field: NonSerialized]
		public event WorkflowActionTypeEnumEventHandler ColumnChanged;
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="WorkflowActionTypeEnumBase"/> instance.
		/// </summary>
		public WorkflowActionTypeEnumBase()
		{
		}

		/// <summary>
		/// Creates a new <see cref="WorkflowActionTypeEnumBase"/> instance.
		/// </summary>
		/// <param name="_actionTypeEnumId"></param>
		/// <param name="_name"></param>
		public WorkflowActionTypeEnumBase(System.Int16 _actionTypeEnumId, System.String _name)
		{
			// Goes through the property setters, so the ColumnChanging and ColumnChanged events
			// fire and EntityId is created during construction.
			this.ActionTypeEnumId = _actionTypeEnumId;
			this.Name = _name;
		}

		/// <summary>
		/// Static factory method creating a new <see cref="WorkflowActionTypeEnum"/> instance.
		/// </summary>
		/// <param name="_actionTypeEnumId"></param>
		/// <param name="_name"></param>
		public static WorkflowActionTypeEnum CreateWorkflowActionTypeEnum(System.Int16 _actionTypeEnumId, System.String _name)
		{
			// The factory builds the derived type, so this base class can return a concrete
			// WorkflowActionTypeEnum.
			WorkflowActionTypeEnum newWorkflowActionTypeEnum = new WorkflowActionTypeEnum();
			newWorkflowActionTypeEnum.ActionTypeEnumId = _actionTypeEnumId;
			newWorkflowActionTypeEnum.Name = _name;
			return newWorkflowActionTypeEnum;
		}

		#endregion Constructors

		#region WorkflowActionTypeEnumEntityData

		/// <summary>
		/// Plain field holder, split out so that edit, undo and accept can snapshot all values in
		/// one Clone call.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowActionTypeEnumEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations
			/// <summary>
			/// A new instance starts as Added. Only Unchanged moves to Changed in the setters, so a
			/// new record stays Added through its edits.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			public Int16 ActionTypeEnumId;
			public Int16 OriginalActionTypeEnumId;
			public String Name = null;
			
			private TList<WorkflowActionEnum> _workflowActionEnumActionTypeEnumId;
			
			#endregion
		
			#region Public Properties

			public TList<WorkflowActionEnum> WorkflowActionEnumCollection
			{
				// Created on first read, so callers never see null. A read also means Clone will
				// copy an empty list from then on.
				get
				{
					if(_workflowActionEnumActionTypeEnumId == null)
					{
						_workflowActionEnumActionTypeEnumId = new TList<WorkflowActionEnum>();
					}					
					return _workflowActionEnumActionTypeEnumId;
				}
				
				set { _workflowActionEnumActionTypeEnumId = value; }
			}
			#endregion

			#region ICloneable Members
			
			public object Clone()
			{
				WorkflowActionTypeEnumEntityData _tmp = new WorkflowActionTypeEnumEntityData();

				_tmp.ActionTypeEnumId = ActionTypeEnumId;
				_tmp.OriginalActionTypeEnumId = OriginalActionTypeEnumId;				
				_tmp.Name = Name;

				// Copies the child list only if it was ever created, so cloning does not allocate
				// an empty list by itself.
				if(_workflowActionEnumActionTypeEnumId != null)
					_tmp.WorkflowActionEnumCollection = (TList<WorkflowActionEnum>)MakeCopyOf(WorkflowActionEnumCollection);

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion
			
			#region ICloneableEx Members
			
			/// <summary>
			/// The shared dictionary lets objects reached twice in a graph map to one copy. A null
			/// argument starts a new one.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
			    if (existingCopies == null) 
			    	existingCopies = new Hashtable();
			   
			    WorkflowActionTypeEnumEntityData _tmp = new WorkflowActionTypeEnumEntityData();

				_tmp.ActionTypeEnumId = ActionTypeEnumId;
				_tmp.OriginalActionTypeEnumId = OriginalActionTypeEnumId;				
				_tmp.Name = Name;

				// Reads the property, so the child list is always created and copied here, even
				// when it was empty.
				_tmp.WorkflowActionEnumCollection = (TList<WorkflowActionEnum>)MakeCopyOf(WorkflowActionEnumCollection, existingCopies);

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion
			
			#region EntityState
			
			[System.Xml.Serialization.XmlIgnore, Browsable(false)]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }			
			}
			#endregion
		}
		#endregion	//WorkflowActionTypeEnumEntityData

		#region Private Methods
		
		private bool inTxn = false;	
			
		/// <summary>
		/// Delegate event handler.  Used for custom notification.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when the <see cref="WorkflowActionTypeEnumBase.CancelAddNew"/> method is called.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>		
		/// Called when <see cref="WorkflowActionTypeEnumBase.CancelAddNew" /> is invoked.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents) 
			{
				WorkflowActionTypeEnumBase.CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// Nested BeginEdit calls are ignored while an edit is open, so the first snapshot is the
		/// one CancelEdit restores.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				backupData = entityData.Clone() as WorkflowActionTypeEnumEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot object itself, not a copy of it.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row that data binding added and then cancelled is taken out of its parent
				// list.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((WorkflowActionTypeEnum)this);
					}
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				
				// EntityState is changed only when there are unsaved edits. A new row becomes
				// Added, and an Unchanged row becomes Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						// this object is new
						EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
						EntityState = EntityState.Changed;
				}
				
			    // Cleared whether or not the row was dirty, so a later CancelEdit will not remove
			    // a committed row.
			    this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region Parent Property

		/// <summary>
		/// Gets or sets the ParentCollection key to the parent collection.
		/// </summary>   
		[System.Xml.Serialization.XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get{ return parentCollection;}
			// A value that is not a TList<WorkflowActionTypeEnum> is stored as null instead of
			// throwing.
			set{ parentCollection = value as TList<WorkflowActionTypeEnum>;}
		}
		
		/// <summary>
		/// This function is called when any primitive property on this IWorkflowActionTypeEnum object is changed.
		/// </summary>
		/// <remarks>
		/// This in turn bubbles the OnEntityChanged event on the 
		/// parent <see cref="TList{WorkflowActionTypeEnum}"/> object (if set).
		/// </remarks>
		private void OnEntityChanged()
		{
			// Notifications to the parent list are held back while a binding edit is open and
			// while events are suppressed.
			if(!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as WorkflowActionTypeEnum);
			}
		}
		#endregion
		
		#region Copy

		/// <summary>
		/// Copies the current object to a new object.
		/// </summary>
		/// <returns>A new <see cref="WorkflowActionTypeEnum"/> instance.</returns>
		protected virtual WorkflowActionTypeEnum Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
		
			WorkflowActionTypeEnum copy = new WorkflowActionTypeEnum();
						
				// Registered before the children are copied, so a child that points back to this
				// entity reuses this copy instead of recursing.
				existingCopies.Add(this, copy);		
				// Suppressing events keeps the copy's setters from raising events or changing its
				// state. EntityState is then set explicitly to match the source.
				copy.SuppressEntityEvents = true;
				copy.ActionTypeEnumId = ActionTypeEnumId;
				copy.OriginalActionTypeEnumId = OriginalActionTypeEnumId;
				copy.Name = Name;
				copy.WorkflowActionEnumCollection = (TList<WorkflowActionEnum>)MakeCopyOf(WorkflowActionEnumCollection, existingCopies);
				copy.EntityState = this.EntityState;
				copy.SuppressEntityEvents = false;
			return copy;		
		}
		
		/// <summary>
		/// Copies the current object to a new object.
		/// </summary>
		/// <returns>A new <see cref="WorkflowActionTypeEnum"/> instance.</returns>
		public virtual WorkflowActionTypeEnum Copy()
		{
			return Copy(null);
		}
		
		#region ICloneable Members
		
		/// <summary>
		/// Copies the current object to a new object.
		/// </summary>
		public object Clone()
		{
			return Copy(null);
		}
		#endregion

		#region ICloneableEx Members
		
		/// <summary>
		/// Copies the current object to a new object, reusing the existing shared copies.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		#endregion

		/// <summary>
		/// Makes a deep copy of the object specified.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if(x == null)
				return null;
			else if(x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}

			// Any non-null object that cannot clone itself is rejected here rather than shared by
			// reference.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Makes a deep copy of the object specified.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">The existing shared objects.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)	
		{
			if(x == null)
				return null;
			else if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if(x is ICloneableEx)
			{
				// The cycle-aware clone is preferred, so shared references stay shared within one
				// copy operation.
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			else if(x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion
		
		#region Convenience Conversion Methods


		/// <summary>
		/// Returns a DeepCopy of this instance.
		/// </summary>
		/// <returns>A deep copy of this <see cref="WorkflowActionTypeEnum"/> entity.</returns>
		public virtual WorkflowActionTypeEnum DeepCopy()
		{
			return EntityHelper.Clone<WorkflowActionTypeEnum>(this as WorkflowActionTypeEnum);
		}
		
		#endregion

		#region AcceptChanges

		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// <para>
		///	Any changes made to the value of an <b>IEditableObject</b> after calling this method cannot be 
		/// reverted unless you call the <see cref="IEditableObject.CancelEdit"/> method. 			
		/// </para>
		/// <para>
		/// Marks the current entity as not being dirty but doesn't change the "dirty" state of any 
		/// parent or child entities.  Any DataPortal updates will also update the parent and child objects.
		/// </para>
		/// </remarks>
		public override void AcceptChanges() 
		{
			// Snapshot the current values. Later change checks compare against this copy, not
			// against entityData itself.
			base.AcceptChanges();
			this._originalData = null;
			
			this._originalData = entityData.Clone() as WorkflowActionTypeEnumEntityData;
		}
		
		#endregion

		#region "CancelChanges"
		
		/// <summary>
		/// Cancels any Edit / Data changes made to this object.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			
			// Any open binding edit is cancelled first. Then values return to the last accepted
			// snapshot, or to a fresh Added record if none exists.
			this.entityData = null;
			
			if(this._originalData != null)
				this.entityData = _originalData.Clone() as WorkflowActionTypeEnumEntityData;	
			else
				this.entityData = new WorkflowActionTypeEnumEntityData();
		}
		
		#endregion

		#region Changed Data

		/// <summary>
		/// Determines whether the value of the specified column differs from the original data.
		/// </summary>
		/// <param name="column">One of the <see cref="WorkflowActionTypeEnumColumn"/> enumeration values.</param>
		/// <returns>true if the value has changed; otherwise, false.</returns>
		public bool IsPropertyChanged(WorkflowActionTypeEnumColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
				case WorkflowActionTypeEnumColumn.ActionTypeEnumId:
					return entityData.ActionTypeEnumId != _originalData.ActionTypeEnumId;
				case WorkflowActionTypeEnumColumn.Name:
					return entityData.Name != _originalData.Name;
			}
			// Columns not listed above always report no change.
			return false;
		}

		/// <summary>
		/// Determines whether the value of the named column differs from the original data.
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>true if the value has changed; otherwise, false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowActionTypeEnumColumn>(columnName));
		}

		/// <summary>
		/// Determines whether any column value differs from the original data.
		/// </summary>
		/// <returns>true if any value has changed; otherwise, false.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			// Short-circuits: once one column differs, the later columns are not compared.
			result = result || entityData.ActionTypeEnumId != _originalData.ActionTypeEnumId;
			result = result || entityData.Name != _originalData.Name;
			return result;
		}

		/// <summary>
		/// Returns a <see cref="WorkflowActionTypeEnum"/> built from the original data, or a copy of this instance when there is none.
		/// </summary>
		public WorkflowActionTypeEnum GetOriginalEntity()
		{
			// Built from the snapshot values only, so its child collection is empty.
			if (_originalData != null)
				return CreateWorkflowActionTypeEnum(_originalData.ActionTypeEnumId, _originalData.Name);
			
			return (WorkflowActionTypeEnum)this.Clone();
		}

		#endregion

		#region "Properties"	

		#region ActionTypeEnumId
		
		///<summary>
		/// SourceField: WorkflowActionTypeEnum.ActionTypeEnumId
		/// SourceFieldDataType: int2
		/// IsNullable: False
		/// MaxLength: 0
		///</summary>
		[Required(ErrorMessage="ActionTypeEnumId is required")]
		[Description(@"")]
		[Bindable(BindableSupport.Yes), DataObjectField(true, false, false)]
		public virtual System.Int16 ActionTypeEnumId
		{
			get{ return entityData.ActionTypeEnumId; }
			
			set
			{
				// Assigning an equal value does nothing: no events fire and the state does not
				// change.
				if (entityData.ActionTypeEnumId == value)
					return; // no changes
					
				OnPropertyChanging("ActionTypeEnumId");
				OnColumnChanging(WorkflowActionTypeEnumColumn.ActionTypeEnumId, entityData.ActionTypeEnumId);
				entityData.ActionTypeEnumId = value;
				// Keeps the key object in step with the id. Reading EntityId here creates the key
				// if it does not exist yet.
				EntityId.ActionTypeEnumId = value;
				// Only Unchanged moves to Changed; Added and Deleted stay as they are.
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowActionTypeEnumColumn.ActionTypeEnumId, entityData.ActionTypeEnumId);
				OnPropertyChanged("ActionTypeEnumId");
			}
		}
		#endregion	
		
		#region OriginalActionTypeEnumId
		
		/// <summary>
		/// This is the Original Property for <see cref="ActionTypeEnumId" />
		///</summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalActionTypeEnumId
		{
			get{ return entityData.OriginalActionTypeEnumId; }
			// Sets the field directly, with no change events or state change.
			set{ entityData.OriginalActionTypeEnumId = value; }
		}
		#endregion
		
		#region Name
		
		///<summary>
		/// SourceField: WorkflowActionTypeEnum.Name
		/// SourceFieldDataType: varchar
		/// IsNullable: False
		/// MaxLength: 500
		///</summary>
		[Description(@"")]
		[Bindable(BindableSupport.Yes), DataObjectField(false, false, true, 500)]
		public virtual System.String Name
		{
			get{ return entityData.Name; }
			
			set
			{
				// Uses string equality. Going from null to an empty string still counts as a
				// change.
				if (entityData.Name == value)
					return; // no changes
					
				OnPropertyChanging("Name");
				OnColumnChanging(WorkflowActionTypeEnumColumn.Name, entityData.Name);
				entityData.Name = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowActionTypeEnumColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		#endregion	
		
		#region WorkflowActionEnumCollection	

		/// <summary>
		/// Represents the collection of <see cref="WorkflowActionEnum"/> objects for the 
		/// <see cref="WorkflowActionEnum.ActionTypeEnumIdSource"/> one-to-many relationship.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<WorkflowActionEnum> WorkflowActionEnumCollection
		{
			get { return entityData.WorkflowActionEnumCollection; }
			set { entityData.WorkflowActionEnumCollection = value; }
		}
		#endregion
		#endregion	// DataProperties
		
		#region Validation
		
		///<summary>
		/// Validates the <see cref="WorkflowActionTypeEnum"/> object and returns a value indicating if it's valid for persistence.
		/// </summary>
		/// <remarks>
		/// Adds a <see cref="ValidationRuleHandler"/> to the <see cref="EntityBase.ValidationRules"/>
		/// collection that limits the length of the Name column.
		/// </remarks>
		protected override void AddValidationRules()
		{
		    // Length limit of 500 matches MaxLength on Name. Nullability is not checked here.
		    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name", 500));
		}
		#endregion
		
		#region TableMetadata

		/// <summary>
		/// Gets the name of the underlying database table that this <see cref="IEntity"/> is based on.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore, Browsable(false)]
		public override string TableName
		{
			get { return "WorkflowActionTypeEnum"; }
		}
		
		/// <summary>
		/// Gets an array of strings that represent all of the table's columns.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
					return new string[] {
"ActionTypeEnumId", "Name"
};
			}
		}
		
		#endregion

		#region Comparison Logic

		/// <summary>
		/// Gets a value indicating if the values contained in the specified instance are identical to this instance.
		/// </summary>
		/// <param name="Object1">An <see cref="Object"/> to compare to the current instance.</param>
		/// <returns>true if all the fields are equivalent; otherwise, false.</returns>
		/// <remarks>
		/// This implementation will not compare child collections even if the <c>DeepLoad</c>
		/// method was used to load this instance.
		/// </remarks>
		public override bool Equals(object Object1)
		{ 
			// Any WorkflowActionTypeEnumBase subclass is compared by value, and DBNull counts as
			// unequal.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is WorkflowActionTypeEnumBase)
			{
				return ValueEquals(this, (WorkflowActionTypeEnumBase)Object1);
			}
			
			return false;
		}

		/// <summary>
		/// Gets a hash code value that identifies this object instance.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			// Hashes only the field values, so the hash changes when the id or Name changes. Do
			// not edit an entity while it is a key in a hash table.
			return this.ActionTypeEnumId.GetHashCode() ^ (this.Name == null ? string.Empty : this.Name.ToString()).GetHashCode();
		}

		/// <summary>
		/// Gets a value indicating if the values contained in the specified instance are identical to this instance.
		/// </summary>
		/// <param name="toObject">EntityBase subclass to compare to the current instance.</param>
		/// <returns>true if all the fields are equivalent; otherwise, false.</returns>
		/// <remarks>
		/// This implementation will not compare child collections even if the <c>DeepLoad</c>
		/// method was used to load this instance.
		/// </remarks>
		public virtual bool Equals(WorkflowActionTypeEnumBase toObject)
		{
			if(toObject == null)
				return false;
			
			return WorkflowActionTypeEnumBase.ValueEquals(this, toObject);
		}
		
		
		/// <summary>
		/// Gets a value indicating if the values contained in the specified instances are identical.
		/// </summary>
		/// <param name="Object1">The first entity to compare.</param>
		/// <param name="Object2">The second entity to compare.</param>
		/// <returns>true if all the fields are equivalent; otherwise, false</returns>
		/// <remarks>
		/// This static method compares the column properties of <b>each</b> instance.
		/// </remarks>
		public static bool ValueEquals(WorkflowActionTypeEnumBase Object1, WorkflowActionTypeEnumBase Object2)
		{		
			if (Object1 == null && Object2 == null)
				return true;
			
			
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				return false;

			bool Equal = true;

			 if (Object1.ActionTypeEnumId != Object2.ActionTypeEnumId)
				Equal = false;

			// Both null counts as equal; only one being null counts as unequal.
			if (Object1.Name != null && Object2.Name != null)
			{
				if (Object1.Name != Object2.Name)
					Equal = false;
			}
			else if ((Object1.Name == null) ^ (Object2.Name == null))
			{
				Equal = false;
			}

			return Equal;
		}
		#endregion

		#region IComparable Members

		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values.
		/// </summary>
		/// <param name="obj">An <see cref="Object"/> to compare to this instance, or a null reference (Nothing in Visual Basic).</param>
		/// <remarks>
		/// This method is not supported.
		/// </remarks>
		public virtual int CompareTo(object obj)
		{
			// Sorting through IComparable always throws; use WorkflowActionTypeEnumComparer
			// instead.
			throw new NotSupportedException();
		}
		#endregion
		
		#region IComponent Members
		private ISite _site = null;

		/// <summary>
		/// Gets or sets the <see cref="System.ComponentModel.ISite"/> associated with the <see cref="WorkflowActionTypeEnumBase"/>.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		
		#region IDisposable members
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Releases all resources used by this <see cref="WorkflowActionTypeEnum"/>.
		/// </summary>
		public virtual void Dispose()
		{
			// Detaches from the parent list before raising Disposed.
			parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases all resources used by this <see cref="WorkflowActionTypeEnum"/>.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{	
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region IEntityId<WorkflowActionTypeEnumKey> Members


		/// <summary>
		/// Gets or sets the <see cref="EntityKeyBase"/> associated with this <see cref="EntityBase"/>.
		/// </summary>
		[XmlIgnore]
		public virtual WorkflowActionTypeEnumKey EntityId
		{
			get 
			{ 
				if( _entityId == null) 
				{
					_entityId = new WorkflowActionTypeEnumKey(this);
				}
				
				return _entityId;
			}
			
			set 
			{
				if(value != null)
				{
					// Links the assigned key back to this entity, so later id writes on the key
					// also update this entity.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		#endregion

		#region IEntity Members

		/// <summary>
		/// Gets or sets a value indicating the current state of the entity.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override EntityState EntityState
		{
			get{ return entityData.EntityState; }
			set
			{
				entityData.EntityState = value;
			}
		}

		/// <summary>
		/// Gets or sets a string composite value that can used to track an instance of an 
		/// <see cref="WorkflowActionTypeEnum"/> object.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("WorkflowActionTypeEnum").Append("|").Append( ActionTypeEnumId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key cannot be reset to be rebuilt.
				if (value != null)
					entityTrackingKey = value;
			}
		}

		#endregion

		#region Object Overrides
		
		/// <summary>
		/// <para>Returns the property values of the current instance as text.</para>
		/// </summary>
		/// <returns>A text representation of the instance.</returns>
		public override string ToString()
		{
            // GetType goes first as a header line. The error line uses "\n" rather than
            // Environment.NewLine.
            return string.Format(CultureInfo.InvariantCulture, "{3}{2}- ActionTypeEnumId: {0}{2}- Name: {1}{2}{4}", ActionTypeEnumId,  (Name == null ? string.Empty : Name.ToString() ), Environment.NewLine, GetType(), Error.Length==0?string.Empty:String.Format("- Error: {0}\n",Error));
		}
	    #endregion
	
		#region OnColumnChanging / OnColumnChanged

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="WorkflowActionTypeEnumColumn"/> enumeration values.</param>
		public virtual void OnColumnChanging(WorkflowActionTypeEnumColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="WorkflowActionTypeEnumColumn"/> enumeration values.</param>
		public virtual void OnColumnChanged(WorkflowActionTypeEnumColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="WorkflowActionTypeEnumColumn"/> enumeration values.</param>
		/// <param name="value">The new value being used for the column.</param>
		public virtual void OnColumnChanging(WorkflowActionTypeEnumColumn column, object value)
		{
			// Untracks an entity that is not new before its first field change, unless the manager
			// is set to track changed entities. This runs even when events are suppressed.
			if(this.IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
		
			if(!SuppressEntityEvents)
			{
				WorkflowActionTypeEnumEventHandler handler = ColumnChanging;	
				if(handler != null)
				{
					handler(this, new WorkflowActionTypeEnumEventArgs(column, value));
				}
			}
		}

		///	<summary>
		/// Raises the  <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="Entities.WorkflowActionTypeEnumColumn"/> enumeration values.</param>
		/// <param name="value">The new value being used for the column.</param>
		public virtual void OnColumnChanged(WorkflowActionTypeEnumColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				WorkflowActionTypeEnumEventHandler handler = ColumnChanged;	
				if(handler != null)
				{
					handler(this, new WorkflowActionTypeEnumEventArgs(column, value));
				}
				
				// The parent list is notified only when events are not suppressed, after the
				// ColumnChanged handlers run.
				OnEntityChanged();
			}	
		}
		#endregion
	}
}
