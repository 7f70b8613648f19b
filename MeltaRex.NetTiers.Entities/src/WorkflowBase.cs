#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is used to represent a row in the [dbo].[Workflow] table.
	/// </summary>
	[Serializable]
	[DataObject]	[CLSCompliant(true)]
	public abstract partial class WorkflowBase : EntityBase, IWorkflow, IEntityId<WorkflowKey>, System.IComparable, System.ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Holds the inner data of this entity.
		/// </summary>
		/// <remarks>Please note this is a nested class</remarks>
		private WorkflowEntityData entityData;
		private WorkflowEntityData _originalData;
		
		/// <summary> 
		/// Used to stage changes during an edit. This is a clone of <see cref="entityData"/>.
		/// </summary>
		private WorkflowEntityData backupData;
		
		private string entityTrackingKey;
		
		[NonSerialized]
		private TList<Workflow> parentCollection;
		
		private WorkflowKey _entityId;
		
		#endregion		
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="WorkflowBase"/> instance.
		/// </summary>
		public WorkflowBase()
		{
			entityData = new WorkflowEntityData();
			backupData = null;
		}

		/// <summary>
		/// Creates a new <see cref="WorkflowBase"/> instance.
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <param name="_userId"></param>
		/// <param name="_name"></param>
		/// <param name="_enabled"></param>
		public WorkflowBase(System.Nullable<System.Int16> _triggerEnumId, System.Nullable<System.Int16> _userId, System.String _name, System.Boolean _enabled)
		{
			this.entityData = new WorkflowEntityData();
			this.backupData = null;

			this.TriggerEnumId = _triggerEnumId;
			this.UserId = _userId;
			this.Name = _name;
			this.Enabled = _enabled;
		}
		
		public static Workflow CreateWorkflow(System.Nullable<System.Int16> _triggerEnumId, System.Nullable<System.Int16> _userId, System.String _name, System.Boolean _enabled)
		{
			Workflow newWorkflow = new Workflow();
			newWorkflow.TriggerEnumId = _triggerEnumId;
			newWorkflow.UserId = _userId;
			newWorkflow.Name = _name;
			newWorkflow.Enabled = _enabled;
			return newWorkflow;
		}

		#endregion 
		
		#region Properties
		#region WorkflowId

		/// <summary>
		///		To get the value of WorkflowId for a given instance of the EntityBase class,
		///		make a call as follows: Type Value = entity.WorkflowId;
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="WorkflowId is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int16 WorkflowId
		{
			get
			{
				return entityData.WorkflowId;
			}
			set
			{
				// Setting the same value returns early, so no events fire and the entity state
				// stays as it was.
				if(entityData.WorkflowId==value)
	return;
			
	
				OnPropertyChanging("WorkflowId");

				// The changing event receives the old value, while the changed event below
				// receives the new one.
				OnColumnChanging(WorkflowColumn.WorkflowId, entityData.WorkflowId);
				entityData.WorkflowId = value;
			// Keeps the cached key object in step with the new id, so lookups by EntityId see the
			// new value without rebuilding the key.
			if(EntityId != null) EntityId.WorkflowId = value;
				// Only Unchanged moves to Changed; Added and Deleted are left alone so a new row
				// is still inserted rather than updated.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowColumn.WorkflowId, entityData.WorkflowId);
				OnPropertyChanged("WorkflowId");
			}
		}

		#endregion
		#region TriggerEnumId

		/// <summary>
		///		To get the value of TriggerEnumId for a given instance of the EntityBase class,
		///		make a call as follows: Type Value = entity.TriggerEnumId;
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int16> TriggerEnumId
		{
			get
			{
				return entityData.TriggerEnumId;
			}
			set
			{
				// Both sides are widened to int? so that two nulls compare equal and a null never
				// equals a value; a change from null to 0 counts as a change.
				if((entityData.TriggerEnumId.HasValue ? (int?)entityData.TriggerEnumId.GetValueOrDefault() : (int?)null) == (value.HasValue ? (int?)value.GetValueOrDefault() : (int?)null))
	return;
			
	
				OnPropertyChanging("TriggerEnumId");

				OnColumnChanging(WorkflowColumn.TriggerEnumId, entityData.TriggerEnumId);
				entityData.TriggerEnumId = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowColumn.TriggerEnumId, entityData.TriggerEnumId);
				OnPropertyChanged("TriggerEnumId");
			}
		}

		#endregion
		#region UserId

		/// <summary>
		///		To get the value of UserId for a given instance of the EntityBase class,
		///		make a call as follows: Type Value = entity.UserId;
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int16> UserId
		{
			get
			{
				return entityData.UserId;
			}
			set
			{
				if((entityData.UserId.HasValue ? (int?)entityData.UserId.GetValueOrDefault() : (int?)null) == (value.HasValue ? (int?)value.GetValueOrDefault() : (int?)null))
	return;
			
	
				OnPropertyChanging("UserId");

				OnColumnChanging(WorkflowColumn.UserId, entityData.UserId);
				entityData.UserId = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowColumn.UserId, entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}

		#endregion
		#region Name

		/// <summary>
		///		To get the value of Name for a given instance of the EntityBase class,
		///		make a call as follows: Type Value = entity.Name;
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 500)]
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			set
			{
				if(entityData.Name==value)
	return;
			
	
				OnPropertyChanging("Name");

				OnColumnChanging(WorkflowColumn.Name, entityData.Name);
				entityData.Name = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}

		#endregion
		#region Enabled

		/// <summary>
		///		To get the value of Enabled for a given instance of the EntityBase class,
		///		make a call as follows: Type Value = entity.Enabled;
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="Enabled is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean Enabled
		{
			get
			{
				return entityData.Enabled;
			}
			set
			{
				if(entityData.Enabled==value)
	return;
			
	
				OnPropertyChanging("Enabled");

				OnColumnChanging(WorkflowColumn.Enabled, entityData.Enabled);
				entityData.Enabled = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;

				OnColumnChanged(WorkflowColumn.Enabled, entityData.Enabled);
				OnPropertyChanged("Enabled");
			}
		}

		#endregion
		
		#region Source Properties
		
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual WorkflowTriggerEnum TriggerEnumIdSource
		{
			get { return entityData.TriggerEnumIdSource; }
			set { entityData.TriggerEnumIdSource = value; }
		}
		
		#endregion

		#region Children Properties
		
		[Bindable(BindableSupport.Yes)]
		public virtual WorkflowOrdering WorkflowOrdering
		{
			get { return entityData.WorkflowOrdering; }
			set { entityData.WorkflowOrdering = value; }
		}

		[Bindable(BindableSupport.Yes)]
			public virtual TList<WorkflowTriggerOption> WorkflowTriggerOptionCollection
			{
				get { return entityData.WorkflowTriggerOptionCollection; }
				set { entityData.WorkflowTriggerOptionCollection = value; }
			}

		[Bindable(BindableSupport.Yes)]
		public virtual WorkflowLastProcesed WorkflowLastProcesed
		{
			get { return entityData.WorkflowLastProcesed; }
			set { entityData.WorkflowLastProcesed = value; }
		}

		[Bindable(BindableSupport.Yes)]
			public virtual TList<WorkflowAction> WorkflowActionCollection
			{
				get { return entityData.WorkflowActionCollection; }
				set { entityData.WorkflowActionCollection = value; }
			}

		#endregion

		
		#endregion
		
		#region Validation
		/// <summary>
		/// Validation code that is executed before primitive property values are set
		/// </summary>
		protected override void AddValidationRules()
		{		
			// Name is capped at 500 characters to match the column width given in its
			// DataObjectField attribute.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name",500));
		}
		#endregion

		#region Table Meta Data
		/// <summary>
		///		The name of the underlying database table.
		/// </summary>
		[BrowsableAttribute(false), XmlIgnoreAttribute()]
		public override string TableName
		{
			get { return "Workflow"; }
		}
		
		/// <summary>
		///		The name of the underlying database table's columns.
		/// </summary>
		[BrowsableAttribute(false), XmlIgnoreAttribute()]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"WorkflowId", "TriggerEnumId", "UserId", "Name", "Enabled"};
			}
		}
		#endregion
		
		#region IEditableObject
		
		#region CancelAddNew Event
		/// <summary>
		/// The delegate for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	
		/// <summary>
		/// The CancelAddNew event.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew ;

		/// <summary>
		/// Called when [cancel add new].
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew ;
				if (handler != null)
				{
					handler(this, EventArgs.Empty) ;
				}
			}
		}
		#endregion 
		
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit() 
		{
			if (!inTxn) 
			{
				// Only the first BeginEdit takes a backup; nested calls from data binding keep the
				// state from before the outer edit.
				this.backupData = this.entityData.Clone() as WorkflowEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit() 
		{
			if (this.inTxn) 
			{
				// Rolls back to the snapshot taken at BeginEdit, dropping every field change made
				// since then.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row added through the binding list and then cancelled is taken out of its
				// parent list again.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove( (Workflow) this ) ;
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit() 
		{
			if (this.inTxn) 
			{
				this.backupData = null;
				// A row marked new by binding becomes Added only if something was changed;
				// otherwise it leaves the new state and its state stays as it was.
				if (this.IsDirty) 
				{
					if (this.bindingIsNew) {
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false ;
					}
					else
						if (this.EntityState == EntityState.Unchanged) 
							this.EntityState = EntityState.Changed ;
				}

				this.bindingIsNew = false ;
				this.inTxn = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the parent collection of this current entity, if available.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get 
			{
				return this.parentCollection;
			}
			set 
			{
				this.parentCollection = value as TList<Workflow>;
			}
		}
		
		/// <summary>
		/// Called when the entity is changed.
		/// </summary>
		private void OnEntityChanged() 
		{
			// Parent list notifications are held back during an edit, so the list is not told
			// about half-finished changes.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null) 
			{
				this.parentCollection.EntityChanged(this as Workflow);
			}
		}

		#endregion
		
		#region ICloneable Members
		/// <summary>
		///  Returns a Typed Workflow Entity 
		/// </summary>
		protected virtual Workflow Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			Workflow copy = new Workflow();
			// The copy is registered before any linked object is copied, so a cycle that leads
			// back to this entity gets this copy instead of recursing without end.
			existingCopies.Add(this, copy);
			// Events are off while fields are set, so filling the copy raises no column events and
			// does not notify a parent list.
			copy.SuppressEntityEvents = true;
				copy.WorkflowId = this.WorkflowId;
				copy.TriggerEnumId = this.TriggerEnumId;
				copy.UserId = this.UserId;
				copy.Name = this.Name;
				copy.Enabled = this.Enabled;
			
			// A trigger source already copied in this pass is reused, so objects that share one
			// source still share one copy.
			if (this.TriggerEnumIdSource != null && existingCopies.Contains(this.TriggerEnumIdSource))
				copy.TriggerEnumIdSource = existingCopies[this.TriggerEnumIdSource] as WorkflowTriggerEnum;
			else
				copy.TriggerEnumIdSource = MakeCopyOf(this.TriggerEnumIdSource, existingCopies) as WorkflowTriggerEnum;
		
			copy.WorkflowOrdering = (WorkflowOrdering) MakeCopyOf(this.WorkflowOrdering, existingCopies);
			copy.WorkflowTriggerOptionCollection = (TList<WorkflowTriggerOption>) MakeCopyOf(this.WorkflowTriggerOptionCollection, existingCopies); 
			copy.WorkflowLastProcesed = (WorkflowLastProcesed) MakeCopyOf(this.WorkflowLastProcesed, existingCopies);
			copy.WorkflowActionCollection = (TList<WorkflowAction>) MakeCopyOf(this.WorkflowActionCollection, existingCopies); 
			// State is copied last because each setter above would otherwise have turned an
			// Unchanged copy into Changed.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}		
		
		/// <summary>
		///  Returns a Typed Workflow Entity 
		/// </summary>
		public virtual Workflow Copy()
		{
			return this.Copy(null);	
		}
		
		/// <summary>
		/// ICloneable.Clone() Member, returns the Shallow Copy of this entity.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// ICloneableEx.Clone() Member, returns the Shallow Copy of this entity.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Returns a deep copy of the child collection object passed in.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
				
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Returns a deep copy of the child collection object passed in.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}
		
		/// <summary>
		///  Returns a Typed Workflow Entity which is a deep copy of the current entity.
		/// </summary>
		public virtual Workflow DeepCopy()
		{
			return EntityHelper.Clone<Workflow>(this as Workflow);	
		}
		#endregion
		
		#region Methods	
			
		///<summary>
		/// Revert all changes and restore original values.
		///</summary>
		public override void CancelChanges()
		{
			// Any pending binding edit is cancelled first, so its backup cannot later overwrite
			// the restored values.
			IEditableObject obj = (IEditableObject) this;
			obj.CancelEdit();

			this.entityData = null;
			if (this._originalData != null)
			{
				// With no accepted snapshot the entity returns to a blank record whose state is
				// Added.
				this.entityData = this._originalData.Clone() as WorkflowEntityData;
			}
			else
			{
				this.entityData = new WorkflowEntityData();
			}
		}	
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			this._originalData = null;
			// Stores a separate copy as the new baseline, so later edits to entityData do not
			// change the original values.
			this._originalData = this.entityData.Clone() as WorkflowEntityData;
		}
		
		#region Comparision with original data
		
		/// <summary>
		/// Determines whether the property value has changed from the original data.
		/// </summary>
		/// <param name="column">The column.</param>
		public bool IsPropertyChanged(WorkflowColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
					case WorkflowColumn.WorkflowId:
					return entityData.WorkflowId != _originalData.WorkflowId;
					case WorkflowColumn.TriggerEnumId:
					return entityData.TriggerEnumId != _originalData.TriggerEnumId;
					case WorkflowColumn.UserId:
					return entityData.UserId != _originalData.UserId;
					case WorkflowColumn.Name:
					return entityData.Name != _originalData.Name;
					case WorkflowColumn.Enabled:
					return entityData.Enabled != _originalData.Enabled;
			
				// A column not listed here is reported as unchanged.
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the property value has changed from the original data.
		/// </summary>
		/// <param name="columnName">The column name.</param>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a WorkflowColumn member.
			return IsPropertyChanged(EntityHelper.GetEnumValue< WorkflowColumn >(columnName));
		}
		
		/// <summary>
		/// Determines whether the data has changed from original.
		/// </summary>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			// Every column is compared against the last accepted snapshot.
			result = result || entityData.WorkflowId != _originalData.WorkflowId;
			result = result || entityData.TriggerEnumId != _originalData.TriggerEnumId;
			result = result || entityData.UserId != _originalData.UserId;
			result = result || entityData.Name != _originalData.Name;
			result = result || entityData.Enabled != _originalData.Enabled;
			return result;
		}	
		
		///<summary>
		///  Returns a Workflow Entity with the original data.
		///</summary>
		public Workflow GetOriginalEntity()
		{
			// The rebuilt entity carries the four constructor fields but not WorkflowId or linked
			// objects; with no snapshot a copy of the current entity is returned instead.
			if (_originalData != null)
				return CreateWorkflow(
				_originalData.TriggerEnumId,
				_originalData.UserId,
				_originalData.Name,
				_originalData.Enabled
				);
				
			// With no accepted baseline the current values stand in as the original.
			return (Workflow)this.Clone();
		}
		#endregion
	
		#region Value Semantics Instance Equality
		///<summary>
		/// Returns a value indicating whether this instance is equal to a specified object using value semantics.
		///</summary>
		///<param name="Object1">An object to compare to this instance.</param>
		///<returns>true if Object1 is a <see cref="WorkflowBase" /> and has the same value as this instance; otherwise, false.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull is rejected explicitly so that a database null never counts as equal to an
			// entity.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is WorkflowBase)
				return ValueEquals(this, (WorkflowBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// Nullable fields are hashed through their text, with null as the empty string, so a
			// null and a value of zero still hash differently.
			return this.WorkflowId.GetHashCode() ^ 
					((this.TriggerEnumId == null) ? string.Empty : this.TriggerEnumId.ToString()).GetHashCode() ^ 
					((this.UserId == null) ? string.Empty : this.UserId.ToString()).GetHashCode() ^ 
					((this.Name == null) ? string.Empty : this.Name.ToString()).GetHashCode() ^ 
					this.Enabled.GetHashCode();
		}
		
		///<summary>
		/// Returns a value indicating whether this instance is equal to a specified object using value semantics.
		///</summary>
		///<param name="toObject">An object to compare to this instance.</param>
		///<returns>true if toObject is a <see cref="WorkflowBase" /> and has the same value as this instance; otherwise, false.</returns>
		public virtual bool Equals(WorkflowBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}
		#endregion
		
		///<summary>
		/// Determines whether the specified <see cref="WorkflowBase"/> instances are considered equal.
		///</summary>
		///<param name="Object1">The first <see cref="WorkflowBase"/> to compare.</param>
		///<param name="Object2">The second <see cref="WorkflowBase"/> to compare. </param>
		///<returns>true if Object1 is the same instance as Object2 or if both are null references or if objA.Equals(objB) returns true; otherwise, false.</returns>
		public static bool ValueEquals(WorkflowBase Object1, WorkflowBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;

			// one or the other is null, but not both
			if (Object1 == null ^ Object2 == null)
				return false;
				
			// All columns are compared, including WorkflowId, so two new rows with the default id
			// 0 and the same data are equal.
			bool equal = true;
			if (Object1.WorkflowId != Object2.WorkflowId)
				equal = false;
			// Two nulls count as equal; a null on only one side makes the entities unequal.
			if ( Object1.TriggerEnumId != null && Object2.TriggerEnumId != null )
			{
				if (Object1.TriggerEnumId != Object2.TriggerEnumId)
					equal = false;
			}
			else if (Object1.TriggerEnumId == null ^ Object2.TriggerEnumId == null )
			{
				equal = false;
			}
			if ( Object1.UserId != null && Object2.UserId != null )
			{
				if (Object1.UserId != Object2.UserId)
					equal = false;
			}
			else if (Object1.UserId == null ^ Object2.UserId == null )
			{
				equal = false;
			}
			if ( Object1.Name != null && Object2.Name != null )
			{
				if (Object1.Name != Object2.Name)
					equal = false;
			}
			else if (Object1.Name == null ^ Object2.Name == null )
			{
				equal = false;
			}
			if (Object1.Enabled != Object2.Enabled)
				equal = false;
					
			return equal;
		}
		
		#endregion
		
		#region IComponent Members
		
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}

		#endregion

		#region IDisposable Members
		
		/// <summary>
		/// Notify those that care when we dispose.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Clean up. Nothing here though.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent list is dropped first so later notifications go nowhere.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Clean up.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		#endregion
				
		#region IEntityKey<WorkflowKey> Members
		
		/// <summary>
		/// Gets or sets the EntityId
		/// </summary>
		[XmlIgnore]
		public virtual WorkflowKey EntityId
		{
			get
			{
				// The key is created on first use and bound to this entity.
				if ( _entityId == null )
				{
					_entityId = new WorkflowKey(this);
				}

				return _entityId;
			}
			set
			{
				if ( value != null )
				{
					// An assigned key is tied back to this entity so the two stay linked.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		
		#endregion
		
		#region EntityState
		/// <summary>
		///		Indicates state of object
		/// </summary>
		[BrowsableAttribute(false) , XmlIgnoreAttribute()]
		public override EntityState EntityState 
		{ 
			get{ return entityData.EntityState;	 } 
			set{ entityData.EntityState = value; } 
		}
		#endregion 
		
		#region EntityTrackingKey
		///<summary>
		/// Provides the tracking key for the <see cref="EntityLocator"/>
		///</summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from the WorkflowId at first read, for example
				// "Workflow|7"; a later id change does not rebuild it.
				if(entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("Workflow")
					.Append("|").Append( this.WorkflowId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key can't be cleared from outside.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		#endregion 
		
		#region ToString Method
		
		///<summary>
		/// Returns a String that represents the current object.
		///</summary>
		public override string ToString()
		{
			// Arguments 5 to 7 are the line break, the runtime type name and an error line that is
			// empty when no error is set.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{6}{5}- WorkflowId: {0}{5}- TriggerEnumId: {1}{5}- UserId: {2}{5}- Name: {3}{5}- Enabled: {4}{5}{7}", 
				this.WorkflowId,
				(this.TriggerEnumId == null) ? string.Empty : this.TriggerEnumId.ToString(),
				(this.UserId == null) ? string.Empty : this.UserId.ToString(),
				(this.Name == null) ? string.Empty : this.Name.ToString(),
				this.Enabled,
				System.Environment.NewLine, 
				this.GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n",this.Error));
		}
		
		#endregion ToString Method
		
		#region Events
		
			/// <summary>
			/// Occurs before the value of a property is changed.
			/// </summary>
			[field:NonSerialized]
			public event WorkflowEventHandler ColumnChanging;
			/// <summary>
			/// Occurs after the value of a property has been changed.
			/// </summary>
			[field:NonSerialized]
			public event WorkflowEventHandler ColumnChanged;
		
		#region Column Changing and Column Changed Event Methods
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="WorkflowColumn"/> which has raised the event.</param>
		public virtual void OnColumnChanging(WorkflowColumn column)
		{
			OnColumnChanging(column, null);
			return;
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="WorkflowColumn"/> which has raised the event.</param>
		public virtual void OnColumnChanged(WorkflowColumn column)
		{
			OnColumnChanged(column, null);
			return;
		} 
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="WorkflowColumn"/> which has raised the event.</param>
		/// <param name="value">The changing value.</param>
		public virtual void OnColumnChanging(WorkflowColumn column, object value)
		{
			// A tracked entity that is not new leaves the tracker when it starts to change, unless
			// changed entities are kept tracked.
			if(IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
				
			if (!SuppressEntityEvents)
			{
				WorkflowEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new WorkflowEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="WorkflowColumn"/> which has raised the event.</param>
		/// <param name="value">The changed value.</param>
		public virtual void OnColumnChanged(WorkflowColumn column, object value)
		{
			// With events suppressed, neither listeners nor the parent list hear about the change.
			if (!SuppressEntityEvents)
			{
				WorkflowEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new WorkflowEventArgs(column, value));
				}
			
				// warn the parent list that i have changed
				OnEntityChanged();
			}
		} 
		#endregion
		
		#endregion
		
		#region Private Members

		// flag indicating if we're already registered in a transaction
		private bool inTxn = false;

		// the site this component is running on, usually assigned by a container like Visual Studio or the TypeDescriptionProvider
		private ISite _site = null;

		#endregion				
		#region Inner Classes
		
		/// <summary>
		/// Contains all the columns in the table as private member variables.
		/// </summary>
		/// <remarks>
		///		Columns clone method handles a shallow copy of all reference types (sources)
		/// </remarks>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowEntityData : System.ICloneable, ICloneableEx
		{
			#region Variable Declarations
			
			/// <summary>
			/// New data starts as Added, so a fresh entity is inserted when saved.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			public System.Int16 WorkflowId = default(System.Int16);
			public System.Nullable<System.Int16> TriggerEnumId = default(System.Nullable<System.Int16>);
			public System.Nullable<System.Int16> UserId = default(System.Nullable<System.Int16>);
			public System.String Name = null;
			public System.Boolean Enabled = false;

			private WorkflowTriggerEnum _triggerEnumIdSource = null;

		    private WorkflowOrdering _workflowOrderingWorkflowId;

			private TList<WorkflowTriggerOption> _workflowTriggerOptionWorkflowId;

		    private WorkflowLastProcesed _workflowLastProcesedWorkflowId;

			private TList<WorkflowAction> _workflowActionWorkflowId;
		    
		    
			#endregion
			
			#region Properties

            [XmlIgnore]
			[Browsable(false)]
			public virtual WorkflowTriggerEnum TriggerEnumIdSource
			{
				get { return _triggerEnumIdSource; }
				set { _triggerEnumIdSource = value; }
			}

			
			public WorkflowOrdering WorkflowOrdering
			{
				get { return _workflowOrderingWorkflowId; }
				set { _workflowOrderingWorkflowId = value; }
			}
			
			public TList<WorkflowTriggerOption> WorkflowTriggerOptionCollection
		    {
				get
				{
					// The child list is created on first read, so callers never see null and Clone
					// can tell whether it was ever used.
					if(_workflowTriggerOptionWorkflowId == null)
					{
						// Created on first read, so it is never null; Clone below checks the field
						// instead of the property to avoid creating one just to copy it.
						_workflowTriggerOptionWorkflowId = new TList<WorkflowTriggerOption>();				
					}
					return _workflowTriggerOptionWorkflowId; 
				}

				set { _workflowTriggerOptionWorkflowId = value; }
			}
			
			public WorkflowLastProcesed WorkflowLastProcesed
			{
				get { return _workflowLastProcesedWorkflowId; }
				set { _workflowLastProcesedWorkflowId = value; }
			}
			
			public TList<WorkflowAction> WorkflowActionCollection
		    {
				get
				{
					if(_workflowActionWorkflowId == null)
					{
						_workflowActionWorkflowId = new TList<WorkflowAction>();				
					}
					return _workflowActionWorkflowId; 
				}

				set { _workflowActionWorkflowId = value; }
			}
			
			/// <summary>
			///		Indicates state of object
			/// </summary>
			[BrowsableAttribute(false), XmlIgnoreAttribute()]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		    
			#endregion
			
			#region Clone
			/// <summary>
			/// Performs a shallow copy of all (primitives and reference types) object members
			/// </summary>
			/// <returns>A shallow copy of this object.</returns>
			public object Clone()
			{
				WorkflowEntityData _tmp = new WorkflowEntityData();

				_tmp.WorkflowId = this.WorkflowId;
				_tmp.TriggerEnumId = this.TriggerEnumId;
				_tmp.UserId = this.UserId;
				_tmp.Name = this.Name;
				_tmp.Enabled = this.Enabled;

				// Clone without a dictionary copies each linked object on its own, so two links to
				// one shared object come out as two separate copies; use Clone(IDictionary) to
				// keep shared references shared.
				if(this.TriggerEnumIdSource != null) _tmp.TriggerEnumIdSource = WorkflowBase.MakeCopyOf(TriggerEnumIdSource) as WorkflowTriggerEnum;
				if(this._workflowOrderingWorkflowId != null)
				{
					_tmp.WorkflowOrdering = (WorkflowOrdering)WorkflowBase.MakeCopyOf(this.WorkflowOrdering);
				}
				if(this._workflowTriggerOptionWorkflowId != null)
				{
					_tmp.WorkflowTriggerOptionCollection = (TList<WorkflowTriggerOption>)WorkflowBase.MakeCopyOf(WorkflowTriggerOptionCollection);
				}
				if(this._workflowLastProcesedWorkflowId != null)
				{
					_tmp.WorkflowLastProcesed = (WorkflowLastProcesed)WorkflowBase.MakeCopyOf(this.WorkflowLastProcesed);
				}
				if(this._workflowActionWorkflowId != null)
				{
					_tmp.WorkflowActionCollection = (TList<WorkflowAction>)WorkflowBase.MakeCopyOf(WorkflowActionCollection);
				}
				_tmp.EntityState = this.EntityState;

				return _tmp;
			}
			
			#endregion

            #region CloneEx
            /// <summary>
			/// Performs a shallow copy of all (primitives and reference types) object members not already found in the existing container.
			/// </summary>
			/// <param name="existingCopies">A list of existing copies.</param>
			/// <returns>A copy of the object</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (null == existingCopies)
                    existingCopies = new Hashtable();

				WorkflowEntityData _tmp = new WorkflowEntityData();

				_tmp.WorkflowId = this.WorkflowId;
				_tmp.TriggerEnumId = this.TriggerEnumId;
				_tmp.UserId = this.UserId;
				_tmp.Name = this.Name;
				_tmp.Enabled = this.Enabled;

				if(this.TriggerEnumIdSource != null) 
					if(existingCopies.Contains(TriggerEnumIdSource))
						_tmp.TriggerEnumIdSource = existingCopies[TriggerEnumIdSource] as WorkflowTriggerEnum;
					else
						_tmp.TriggerEnumIdSource = WorkflowBase.MakeCopyOf(TriggerEnumIdSource, existingCopies) as WorkflowTriggerEnum;
				// Unlike Clone(), this copies each link with the shared dictionary, so a child
				// reached twice maps to one copy.
				_tmp.WorkflowOrdering = (WorkflowOrdering)WorkflowBase.MakeCopyOf(this.WorkflowOrdering, existingCopies);
				_tmp.WorkflowTriggerOptionCollection = (TList<WorkflowTriggerOption>)WorkflowBase.MakeCopyOf(WorkflowTriggerOptionCollection, existingCopies);
				_tmp.WorkflowLastProcesed = (WorkflowLastProcesed)WorkflowBase.MakeCopyOf(this.WorkflowLastProcesed, existingCopies);
				_tmp.WorkflowActionCollection = (TList<WorkflowAction>)WorkflowBase.MakeCopyOf(WorkflowActionCollection, existingCopies);
				_tmp.EntityState = this.EntityState;

				return _tmp;
			}
			#endregion
		}
		#endregion
	}

	#region WorkflowEventArgs
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	/// <remarks>
	/// The ColumnChanging and ColumnChanged events occur when a property value changes.
	/// </remarks>
	public class WorkflowEventArgs : System.EventArgs
	{
	    /// <summary>
		/// Initializes a new instance of the TEventArgs class, given the column affected.
		/// </summary>
		/// <param name="column">A <see cref="WorkflowColumn"/> object.</param>
		public WorkflowEventArgs(WorkflowColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the WorkflowEventArgs class, given the column and value affected.
		/// </summary>
		/// <param name="column">A <see cref="WorkflowColumn"/> object.</param>
		/// <param name="value">The value of the column that is changing.</param>
		public WorkflowEventArgs(WorkflowColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column affected by the change.
		/// </summary>
		public WorkflowColumn Column
		{
			get {return column;}
		}
		
		/// <summary>
		/// Gets the value of the column that is affected by the change.
		/// </summary>
		public object Value
		{
			get {return value;}
		}
		
		#region Private Members
		private WorkflowColumn column;
		private object value;
		#endregion
		
	}
	#endregion WorkflowEventArgs
}
