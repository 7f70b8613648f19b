using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Permissions;
using NetTiers = MeltaRex.NetTiers;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#region NetTiers custom includes

#endregion NetTiers custom includes


namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'WorkflowTriggerEnumXTriggerOptionEnum' table
	/// </summary>
	[Serializable,DataObject]
	[CLSCompliant(true)]
	public abstract class WorkflowTriggerEnumXtriggerOptionEnumBase : EntityBase, IWorkflowTriggerEnumXtriggerOptionEnum, IEntityId<WorkflowTriggerEnumXtriggerOptionEnumKey>
		, ICloneableEx
	{
		#region WorkflowTriggerEnumXtriggerOptionEnumEntityData class

		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowTriggerEnumXtriggerOptionEnumEntityData: ICloneable, ICloneableEx
		{
			// Initialize data.
			public short TriggerEnumId = (short)0;
			public short OriginalTriggerEnumId = (short)0;
			public short TriggerOptionEnumId = (short)0;
			public short OriginalTriggerOptionEnumId = (short)0;
			public bool Required = false;
			public bool IsAllowMultiple = false;

			/// <summary>
			/// Gets or sets the related <see cref="WorkflowTriggerEnum"/> in a one-to-one relationship.
			/// </summary>
			/// <value>The related <see cref="WorkflowTriggerEnum"/> in a one-to-one relationship.</value>
			[XmlIgnore]
			[System.ComponentModel.Browsable(false)]
			public virtual WorkflowTriggerEnum TriggerEnumIdSource
			{
				get { return _triggerEnumIdSource; }
				set { _triggerEnumIdSource = value; }
			}
			
			/// <summary>
			/// Gets or sets the related <see cref="WorkflowTriggerOptionEnum"/> in a one-to-one relationship.
			/// </summary>
			/// <value>The related <see cref="WorkflowTriggerOptionEnum"/> in a one-to-one relationship.</value>
			[XmlIgnore]
			[System.ComponentModel.Browsable(false)]
			public virtual WorkflowTriggerOptionEnum TriggerOptionEnumIdSource
			{
				get { return _triggerOptionEnumIdSource; }
				set { _triggerOptionEnumIdSource = value; }
			}
			
			private EntityState currentEntityState = EntityState.Added;
			
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get {return currentEntityState; }
				set {currentEntityState = value; }
			}

			private WorkflowTriggerEnum _triggerEnumIdSource = null;
	
			private WorkflowTriggerOptionEnum _triggerOptionEnumIdSource = null;

			#region ICloneable Members

			/// <summary>
			/// Related sources are copied as well, each through its own ICloneable.Clone.
			/// </summary>
			public object Clone()
			{
				WorkflowTriggerEnumXtriggerOptionEnumEntityData _tmp = new WorkflowTriggerEnumXtriggerOptionEnumEntityData();
			
				_tmp.TriggerEnumId = this.TriggerEnumId;
				_tmp.OriginalTriggerEnumId = this.OriginalTriggerEnumId;
				_tmp.TriggerOptionEnumId = this.TriggerOptionEnumId;
				_tmp.OriginalTriggerOptionEnumId = this.OriginalTriggerOptionEnumId;
				_tmp.Required = this.Required;
				_tmp.IsAllowMultiple = this.IsAllowMultiple;

				// deep
				if (this.TriggerEnumIdSource != null)
					_tmp.TriggerEnumIdSource = WorkflowTriggerEnumXtriggerOptionEnumBase.MakeCopyOf(this.TriggerEnumIdSource) as WorkflowTriggerEnum;
					
				// deep
				if (this.TriggerOptionEnumIdSource != null)
					_tmp.TriggerOptionEnumIdSource = WorkflowTriggerEnumXtriggerOptionEnumBase.MakeCopyOf(this.TriggerOptionEnumIdSource) as WorkflowTriggerOptionEnum;

				_tmp.EntityState = this.EntityState;

				return _tmp;
			}

			/// <summary>
			/// A null map is replaced by a fresh one. Sources already in the map are reused rather
			/// than copied again.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();

				WorkflowTriggerEnumXtriggerOptionEnumEntityData _tmp = new WorkflowTriggerEnumXtriggerOptionEnumEntityData();
			
				_tmp.TriggerEnumId = this.TriggerEnumId;
				_tmp.OriginalTriggerEnumId = this.OriginalTriggerEnumId;
				_tmp.TriggerOptionEnumId = this.TriggerOptionEnumId;
				_tmp.OriginalTriggerOptionEnumId = this.OriginalTriggerOptionEnumId;
				_tmp.Required = this.Required;
				_tmp.IsAllowMultiple = this.IsAllowMultiple;

				// deep
				if (this.TriggerEnumIdSource != null)
					if (existingCopies.Contains(this.TriggerEnumIdSource))
						_tmp.TriggerEnumIdSource = existingCopies[this.TriggerEnumIdSource] as WorkflowTriggerEnum;
					else
						_tmp.TriggerEnumIdSource = WorkflowTriggerEnumXtriggerOptionEnumBase.MakeCopyOf(this.TriggerEnumIdSource, existingCopies) as WorkflowTriggerEnum;
					
				// deep
				if (this.TriggerOptionEnumIdSource != null)
					if (existingCopies.Contains(this.TriggerOptionEnumIdSource))
						_tmp.TriggerOptionEnumIdSource = existingCopies[this.TriggerOptionEnumIdSource] as WorkflowTriggerOptionEnum;
					else
						_tmp.TriggerOptionEnumIdSource = WorkflowTriggerEnumXtriggerOptionEnumBase.MakeCopyOf(this.TriggerOptionEnumIdSource, existingCopies) as WorkflowTriggerOptionEnum;

				_tmp.EntityState = this.EntityState;

				return _tmp;
			}

			#endregion
		}
		#endregion

		#region Variable Declarations

		private WorkflowTriggerEnumXtriggerOptionEnumEntityData entityData;
		private WorkflowTriggerEnumXtriggerOptionEnumEntityData _originalData;
		private WorkflowTriggerEnumXtriggerOptionEnumEntityData backupData;
		private string entityTrackingKey;

		[NonSerialized]
		private TList<WorkflowTriggerEnumXtriggerOptionEnum> parentCollection;

		#endregion Variable Declarations
	
		#region Constructors
		///<summary>
		/// Creates a new <see cref="WorkflowTriggerEnumXtriggerOptionEnumBase"/> instance.
		///</summary>	
		public WorkflowTriggerEnumXtriggerOptionEnumBase()
		{
			this.entityData = new WorkflowTriggerEnumXtriggerOptionEnumEntityData();
			this.backupData = null;
		}
	
	
		///<summary>
		/// Creates a new <see cref="WorkflowTriggerEnumXtriggerOptionEnumBase"/> instance.
		///</summary>
		///<param name="_triggerEnumId"></param>
		///<param name="_triggerOptionEnumId"></param>
		///<param name="_required"></param>
		///<param name="_isAllowMultiple"></param>
		public WorkflowTriggerEnumXtriggerOptionEnumBase(Int16 _triggerEnumId, Int16 _triggerOptionEnumId, Boolean _required, Boolean _isAllowMultiple)	
		{
			this.entityData = new WorkflowTriggerEnumXtriggerOptionEnumEntityData();
			this.backupData = null;
		
			this.TriggerEnumId = _triggerEnumId;
			this.TriggerOptionEnumId = _triggerOptionEnumId;
			this.Required = _required;
			this.IsAllowMultiple = _isAllowMultiple;
		}
		#endregion

		#region Static Factory Methods
		
		/// <summary>
        /// Creates a new <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance.
        /// </summary>
        /// <returns>A new <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance.</returns>
        public static WorkflowTriggerEnumXtriggerOptionEnum CreateWorkflowTriggerEnumXtriggerOptionEnum(Int16 _triggerEnumId, Int16 _triggerOptionEnumId, Boolean _required, Boolean _isAllowMultiple)
		{
			WorkflowTriggerEnumXtriggerOptionEnum newInstance = new WorkflowTriggerEnumXtriggerOptionEnum();

			newInstance.TriggerEnumId = _triggerEnumId;
			newInstance.TriggerOptionEnumId = _triggerOptionEnumId;
			newInstance.Required = _required;
			newInstance.IsAllowMultiple = _isAllowMultiple;

			return newInstance;
		}
		
	
		#endregion Static Factory Methods
		
		#region Properties
		
		/// <summary>
		/// 	Gets or sets the TriggerEnumId property. 
		///		
		/// </summary>
		/// <value>This type is int16</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(true, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "TriggerEnumId is required")]
		public virtual Int16 TriggerEnumId
		{
			get {return entityData.TriggerEnumId; }

			set
			{
				// An equal value returns before any event fires, so rebinding the same value
				// raises no ColumnChanging or ColumnChanged and does not mark the entity Changed.
				if (entityData.TriggerEnumId == value) return;
				OnPropertyChanging("TriggerEnumId");
				// The value passed here is the old value. OnColumnChanged receives the new one.
				OnColumnChanging(WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerEnumId, entityData.TriggerEnumId);
				entityData.TriggerEnumId = value;
				// The typed key is kept in step with the column. The key setter writes back
				// through Entity.TriggerEnumId, and that call returns at once because the value
				// already matches, so the two setters cannot recurse.
				EntityId.TriggerEnumId = value;  // Update key
				// Only Unchanged moves to Changed. Added and Deleted are left alone, so a row not
				// yet inserted is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerEnumId, entityData.TriggerEnumId);
				OnPropertyChanged("TriggerEnumId");
			}
		}
		
		[Browsable(false)]
		public virtual Int16 OriginalTriggerEnumId
		{
			get{ return entityData.OriginalTriggerEnumId;}
			set{ entityData.OriginalTriggerEnumId = value; }
		}		
		/// <summary>
		/// 	Gets or sets the TriggerOptionEnumId property. 
		///		
		/// </summary>
		/// <value>This type is int16</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(true, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "TriggerOptionEnumId is required")]
		public virtual Int16 TriggerOptionEnumId
		{
			get {return entityData.TriggerOptionEnumId; }

			set
			{
				if (entityData.TriggerOptionEnumId == value) return;
				OnPropertyChanging("TriggerOptionEnumId");
				OnColumnChanging(WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerOptionEnumId, entityData.TriggerOptionEnumId);
				entityData.TriggerOptionEnumId = value;
				// The same two-way sync as for TriggerEnumId. The equality check at the top of
				// this setter is what stops the key and the entity from calling each other
				// forever.
				EntityId.TriggerOptionEnumId = value;  // Update key
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerOptionEnumId, entityData.TriggerOptionEnumId);
				OnPropertyChanged("TriggerOptionEnumId");
			}
		}
		
		[Browsable(false)]
		public virtual Int16 OriginalTriggerOptionEnumId
		{
			get{ return entityData.OriginalTriggerOptionEnumId;}
			set{ entityData.OriginalTriggerOptionEnumId = value; }
		}		
		/// <summary>
		/// 	Gets or sets the Required property. 
		///		
		/// </summary>
		/// <value>This type is bit</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Required is required")]
		public virtual Boolean Required
		{
			get {return entityData.Required; }

			set
			{
				if (entityData.Required == value) return;
				OnPropertyChanging("Required");
				OnColumnChanging(WorkflowTriggerEnumXtriggerOptionEnumColumn.Required, entityData.Required);
				entityData.Required = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerEnumXtriggerOptionEnumColumn.Required, entityData.Required);
				OnPropertyChanged("Required");
			}
		}
		/// <summary>
		/// 	Gets or sets the IsAllowMultiple property. 
		///		
		/// </summary>
		/// <value>This type is bit</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "IsAllowMultiple is required")]
		public virtual Boolean IsAllowMultiple
		{
			get {return entityData.IsAllowMultiple; }

			set
			{
				if (entityData.IsAllowMultiple == value) return;
				OnPropertyChanging("IsAllowMultiple");
				OnColumnChanging(WorkflowTriggerEnumXtriggerOptionEnumColumn.IsAllowMultiple, entityData.IsAllowMultiple);
				entityData.IsAllowMultiple = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerEnumXtriggerOptionEnumColumn.IsAllowMultiple, entityData.IsAllowMultiple);
				OnPropertyChanged("IsAllowMultiple");
			}
		}

		/// <summary>
		/// 	Gets or sets the <see cref="WorkflowTriggerEnum"/> instance related to this
		///		entity by its foreign key.
		/// </summary>
		/// <value>The <see cref="WorkflowTriggerEnum"/> instance.</value>
		[XmlIgnore]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.Browsable(false)]
		public virtual WorkflowTriggerEnum TriggerEnumIdSource
		{
			get { return entityData.TriggerEnumIdSource; }
			
			set
			{
				entityData.TriggerEnumIdSource = value; 
			}
		}
		
		/// <summary>
		/// 	Gets or sets the <see cref="WorkflowTriggerOptionEnum"/> instance related to this
		///		entity by its foreign key.
		/// </summary>
		/// <value>The <see cref="WorkflowTriggerOptionEnum"/> instance.</value>
		[XmlIgnore]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.Browsable(false)]
		public virtual WorkflowTriggerOptionEnum TriggerOptionEnumIdSource
		{
			get { return entityData.TriggerOptionEnumIdSource; }
			
			set
			{
				entityData.TriggerOptionEnumIdSource = value; 
			}
		}
		
		#endregion 
		
		#region Source Foreign Key Property
		
		#endregion
		
		#region Validation Methods
		
	    /// <summary>
	    /// Adds the validation rules for this object.
	    /// </summary>
		protected override void AddValidationRules()
		{
		}

		#endregion
		
		#region TableMetadata

		[Browsable(false)]		
		[XmlIgnore]
		public override string TableName { get { return "WorkflowTriggerEnumXTriggerOptionEnum"; } }

		[Browsable(false)]		
		[XmlIgnore]
		public override string[] TableColumns { get { return new string[] {"TriggerEnumId", "TriggerOptionEnumId", "Required", "IsAllowMultiple"}; } }


		#endregion
		

		#region Events 
        
    /// <summary>
    /// Represents the method that will handle the 
    /// <see cref="ColumnChanging">ColumnChanging</see> event raised when a column value is changing.
    /// </summary>
    [field:NonSerializedAttribute()]
	public event WorkflowTriggerEnumXtriggerOptionEnumEventHandler ColumnChanging;
	
	
    /// <summary>
    /// Represents the method that will handle the 
    /// <see cref="ColumnChanged">ColumnChanged</see> event raised when a column value has been changed.
    /// </summary>
    [field:NonSerializedAttribute()]
	public event WorkflowTriggerEnumXtriggerOptionEnumEventHandler ColumnChanged;
	

		#endregion
		
		#region Methods
	
		
		bool inTxn = false;

		#region cancel add new Binding Event

		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		[field:NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;
		public void OnCancelAddNew()
		{
			
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		#endregion cancel add new Binding Event

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if(inTxn == false)	//not needed, but no harm in being safe
			{
				// The snapshot is deep, including the related source entities, so CancelEdit
				// brings them back too.
				this.backupData = entityData.Clone() as WorkflowTriggerEnumXtriggerOptionEnumEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(inTxn == true)
			{
				// Swapping the whole container in one step restores every field, both related
				// sources and the EntityState captured at BeginEdit, so a cancelled grid edit
				// leaves no partial change behind.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

				#region New Item Cancellation 
				
				// bindingIsNew is set outside this class. When the cancelled row was the one a
				// grid just added, it is taken out of the owning TList. With no parent collection
				// it stays in memory, holding its restored values.
				if(this.bindingIsNew)//if it is a new item that was cancelled 
				{
					if(parentCollection != null)
					parentCollection.Remove((WorkflowTriggerEnumXtriggerOptionEnum)this);  //remove it
				}
				#endregion New Item Cancellation 
				
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn == true)
			{
				this.backupData = null;
				
				// Dirty edits move a new binding row to Added and an Unchanged row to Changed.
				// Added and Changed rows keep their state.
				if(this.IsDirty) 
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				// The flag is cleared even when nothing was dirty, so a later cancel cannot remove
				// a row that was already committed.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion

		[XmlIgnore]//must have this, so xml Serializer doesn't try to serialize it.
		[System.ComponentModel.Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { this.parentCollection = value as TList<WorkflowTriggerEnumXtriggerOptionEnum>; } 
		}

		/// <summary>
		/// Called when an interesting event happens.
		/// Notifies the parent collection that this entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!this.SuppressEntityEvents)	//we want to suppress the onentitychanged during a copy or clone etc
			{
				// Inside a BeginEdit/EndEdit pair the parent collection is not notified on each
				// column change. EndEdit itself does not notify it either.
				if (!this.inTxn)
					if(parentCollection != null)
						parentCollection.EntityChanged(this as WorkflowTriggerEnumXtriggerOptionEnum);
			}
		}
				
		///<summary>
        /// Makes a copy of the current <see cref="WorkflowTriggerEnumXtriggerOptionEnumBase"></see> instance.
        ///</summary>
		protected virtual WorkflowTriggerEnumXtriggerOptionEnum Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{// can't use a generic dictionary because MakeCopyOf will return null for an unsupported object
				// This is a non-generic Hashtable and lookups use the entities' own Equals and
				// GetHashCode. Two distinct entities with equal values count as one copy, and a
				// second Add of an equal entity throws.
				existingCopies = new Hashtable();
			}


			WorkflowTriggerEnumXtriggerOptionEnum copy = new WorkflowTriggerEnumXtriggerOptionEnum();
			// The copy is registered before its related sources are copied. A cycle that leads
			// back to this entity then finds it in the map and reuses it instead of recursing
			// without end.
			existingCopies.Add(this, copy);
				// With events suppressed, the setters below raise no ColumnChanging or
				// ColumnChanged, fire no handlers and do not notify a parent collection.
				copy.SuppressEntityEvents = true;
					copy.TriggerEnumId = this.TriggerEnumId;
					copy.OriginalTriggerEnumId = this.OriginalTriggerEnumId;
					copy.TriggerOptionEnumId = this.TriggerOptionEnumId;
					copy.OriginalTriggerOptionEnumId = this.OriginalTriggerOptionEnumId;
					copy.Required = this.Required;
					copy.IsAllowMultiple = this.IsAllowMultiple;
					// If the source has already been copied in this pass, that copy is reused, so
					// shared references stay shared in the result. A null source falls through to
					// MakeCopyOf, which returns null.
					if (this.TriggerEnumIdSource != null && existingCopies.Contains(this.TriggerEnumIdSource))//2nd is for checking for the one to one parent-child check
						copy.TriggerEnumIdSource = existingCopies[this.TriggerEnumIdSource] as WorkflowTriggerEnum;
					else						
						copy.TriggerEnumIdSource = MakeCopyOf(this.TriggerEnumIdSource, existingCopies) as WorkflowTriggerEnum;
					if (this.TriggerOptionEnumIdSource != null && existingCopies.Contains(this.TriggerOptionEnumIdSource))//2nd is for checking for the one to one parent-child check
						copy.TriggerOptionEnumIdSource = existingCopies[this.TriggerOptionEnumIdSource] as WorkflowTriggerOptionEnum;
					else						
						copy.TriggerOptionEnumIdSource = MakeCopyOf(this.TriggerOptionEnumIdSource, existingCopies) as WorkflowTriggerOptionEnum;
			// The state is set after the fields because the setters above would turn an Unchanged
			// copy into Changed. Added would not be affected. Assigning last makes the copy's
			// state match the original's.
			copy.EntityState = this.EntityState;
				copy.SuppressEntityEvents = false;
			return copy;
		}
	
		///<summary>
        /// Makes a copy of the current <see cref="WorkflowTriggerEnumXtriggerOptionEnum"></see> instance.
        ///</summary>
		public virtual WorkflowTriggerEnumXtriggerOptionEnum Copy()
		{
			return this.Copy(null);
		}
		
		#region ICloneable Members
		
		///<summary>
        /// Makes a copy of the current <see cref="WorkflowTriggerEnumXtriggerOptionEnumBase"></see> instance.
        ///</summary>
		public object Clone() 
		{
			return this.Copy(null);
		}
		
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		public static object MakeCopyOf(object x)
		{
			// A null input gives null, which lets callers pass optional related sources without
			// checking them first.
			if (x == null) return null;

			if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone(); 
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];

			// ICloneableEx is tried before ICloneable so the shared copy map goes down the graph.
			// A plain ICloneable gets a Clone without that map, so cycles through it are not
			// detected.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies); 
			}
			else if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}

		}
		#endregion

		///<summary>
        /// Creates a deep copy of the current <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance.
        ///</summary>
		///<returns>A copy of the <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance.</returns>
		public virtual WorkflowTriggerEnumXtriggerOptionEnum DeepCopy()
		{
			return EntityHelper.Clone<WorkflowTriggerEnumXtriggerOptionEnum>(this as WorkflowTriggerEnumXtriggerOptionEnum);
		}
				
		/// <summary>
		/// Cancels the current edit operation and restores the
		/// previous value from the copy stored at last AcceptChanges call.
		/// </summary>
		public override void CancelChanges()
		{
			// Any open grid edit is rolled back first, so backupData and inTxn are cleared before
			// entityData is replaced.
			IEditableObject obj = (IEditableObject)this;
			obj.CancelEdit();
			
			entityData = null;
			// If source entity exists
			if(this._originalData != null)
			{				
				// Populate replayable properties
				entityData = this._originalData.Clone() as WorkflowTriggerEnumXtriggerOptionEnumEntityData;
			}
			else // no pristine source so create new property container
			{
				// With no snapshot, every column drops to its default and EntityState goes back to
				// Added, the initial value of a new container.
				entityData = new WorkflowTriggerEnumXtriggerOptionEnumEntityData();
			}
		}
		
		/// <summary>
		/// Accepts all changes.
		/// </summary>
		public override void AcceptChanges()
		{
			// save this entity state
			base.AcceptChanges();

			// reset original data and discard stored changes
			this._originalData = null;
			// This snapshot is the baseline for CancelChanges, IsPropertyChanged, HasDataChanged
			// and GetOriginalEntity. Until AcceptChanges runs it stays null, and the delta helpers
			// then throw NullReferenceException.
			this._originalData = entityData.Clone() as WorkflowTriggerEnumXtriggerOptionEnumEntityData;
		}

		#endregion
		
		#region Delta helpers
		
		/// <summary>
		/// Determine whether the specified property has been modified.
		/// </summary>
		/// <param name="column"><see cref="WorkflowTriggerEnumXtriggerOptionEnumColumn"/> the column to check if changed</param>
		/// <returns>True if specified column value has been modified; otherwise false.</returns>
		public bool IsPropertyChanged(WorkflowTriggerEnumXtriggerOptionEnumColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
			case WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerEnumId:
				// This compares against the AcceptChanges snapshot, not against
				// OriginalTriggerEnumId, which is a separate field and is never updated here.
				return !(entityData.TriggerEnumId == _originalData.TriggerEnumId);
			case WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerOptionEnumId:
				return !(entityData.TriggerOptionEnumId == _originalData.TriggerOptionEnumId);
			case WorkflowTriggerEnumXtriggerOptionEnumColumn.Required:
				return !(entityData.Required == _originalData.Required);
			case WorkflowTriggerEnumXtriggerOptionEnumColumn.IsAllowMultiple:
				return !(entityData.IsAllowMultiple == _originalData.IsAllowMultiple);
			default:
				// A column that is not listed counts as unchanged.
				return false;		
			}
		}

		/// <summary>
		/// Determine whether the specified column has been modified.
		/// </summary>		
		/// <param name="columnName">The property name to check if changed.</param>
		/// <returns></returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name is converted to the enum by EntityHelper before the check.
			WorkflowTriggerEnumXtriggerOptionEnumColumn column = EntityHelper.GetEnumValue<WorkflowTriggerEnumXtriggerOptionEnumColumn>(columnName);
			return IsPropertyChanged(column);
		}
		
		/// <summary>
		/// Determine whether any properties on the object has been modified
		/// </summary>
		/// <returns>True if any columns have been modified; otherwise false.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			// The result is true as soon as any of the four columns differs from the snapshot.
			bool hasDataChanged = false;

				hasDataChanged = hasDataChanged || !(entityData.TriggerEnumId == _originalData.TriggerEnumId);
				hasDataChanged = hasDataChanged || !(entityData.TriggerOptionEnumId == _originalData.TriggerOptionEnumId);
				hasDataChanged = hasDataChanged || !(entityData.Required == _originalData.Required);
				hasDataChanged = hasDataChanged || !(entityData.IsAllowMultiple == _originalData.IsAllowMultiple);

			return hasDataChanged;
		}

		/// <summary>
		/// Gets the <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance with the original values.
		/// </summary>
		/// <returns>A <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> containing the original data of the instance.</returns>
		public WorkflowTriggerEnumXtriggerOptionEnum GetOriginalEntity()
		{
			// Without a snapshot the current values are returned as a copy, so the original and
			// the current entity compare equal.
			if(this._originalData != null)
				return CreateWorkflowTriggerEnumXtriggerOptionEnum(this._originalData.TriggerEnumId, this._originalData.TriggerOptionEnumId, this._originalData.Required, this._originalData.IsAllowMultiple);
			else
				return (WorkflowTriggerEnumXtriggerOptionEnum)this.Clone();
		}
	
		#endregion Delta helper methods

		
		#region Comparison Methods

		public override bool Equals(object Object1)
		{
			// DBNull and unrelated types are never equal. All four columns are compared, not only
			// the key.
			if(Object1 != null && Object1 != System.DBNull.Value && Object1 is WorkflowTriggerEnumXtriggerOptionEnumBase)
				return WorkflowTriggerEnumXtriggerOptionEnumBase.ValueEquals(this, (WorkflowTriggerEnumXtriggerOptionEnumBase)Object1);
			else
				return false;
		}
		
		///<summary>
		///</summary>
		public override int GetHashCode()
		{
			// XOR of the four column hashes. Equal values give equal hashes, which keeps this in
			// line with ValueEquals. Both flags are always folded in, so two rows that differ only
			// in a true flag get hashes that differ by that flag's hash.
			return this.TriggerEnumId.GetHashCode()^ this.TriggerOptionEnumId.GetHashCode()^ this.Required.GetHashCode()^ this.IsAllowMultiple.GetHashCode();
		}
		///<summary>
		///</summary>	
		public virtual bool Equals(WorkflowTriggerEnumXtriggerOptionEnumBase toObject)
		{
			if((object)toObject == null) return false;
			
			return WorkflowTriggerEnumXtriggerOptionEnumBase.ValueEquals(this, toObject);
		}
				
		///<summary>
		///</summary>	
		public static bool ValueEquals(WorkflowTriggerEnumXtriggerOptionEnumBase Object1, WorkflowTriggerEnumXtriggerOptionEnumBase Object2)
		{
			// Two nulls count as equal, and exactly one null counts as unequal.
			if(Object1 == null && Object2 == null) return true;
			if((Object1 == null ^ Object2 == null)) return false;
			bool equal = true;
			
			if(Object1.TriggerEnumId != Object2.TriggerEnumId) 
				equal = false;					
			if(Object1.TriggerOptionEnumId != Object2.TriggerOptionEnumId) 
				equal = false;					
			if(Object1.Required != Object2.Required) 
				equal = false;					
			if(Object1.IsAllowMultiple != Object2.IsAllowMultiple) 
				equal = false;					

			return equal;				
		}
		
		#endregion Comparison Methods
		
		#region IComparable Members
		
		public virtual int CompareTo(object obj)
		{
			throw new System.NotImplementedException();
		}
		#endregion
		
		#region IDisposable Members
		private ISite _site = null;

		/// <summary>
		/// <see cref="System.ComponentModel.IComponent.Site"/>
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		/// Occurs when the component is disposed by a call to the 
		/// <see cref="System.ComponentModel.IComponent.Dispose"/> method.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event EventHandler Disposed;
		
		/// <summary>
		/// 
		/// </summary>
		public virtual void Dispose()
		{
			#region Entity Dispose
			this.parentCollection = null;
			// The parent link is dropped before Disposed is raised, so handlers no longer see the
			// collection.
			this.Dispose(true);
			
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
			#endregion Entity Dispose
		}

		/// <summary>
		/// Dispose(bool disposing) executes in two distinct scenarios.
		/// If disposing equals true, the method has been called directly
		/// or indirectly by a user's code. Managed and unmanaged resources
		/// can be disposed.
		/// If disposing equals false, the method has been called by the 
		/// runtime from inside the finalizer and you should not reference 
		/// other objects. Only unmanaged resources can be disposed.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources.
				if(disposing)
				{
                    if (this.Disposed != null)
				    {
					    this.Disposed(this, EventArgs.Empty);
				    }
				}
		}
		
		#endregion
		
		#region IEntityId<WorkflowTriggerEnumXtriggerOptionEnumKey> Members

		// member variable for the EntityId property
		private WorkflowTriggerEnumXtriggerOptionEnumKey _entityId;
		
		/// <summary>
		/// Gets or sets the EntityId property, which is a
		/// Typed Entity Key for this entity.
		/// </summary>
		[XmlIgnore]		
		public virtual WorkflowTriggerEnumXtriggerOptionEnumKey EntityId
		{
			get
			{
				// The key is created lazily, bound to this entity and seeded with the current IDs.
				if(_entityId == null)
				{
					_entityId = new WorkflowTriggerEnumXtriggerOptionEnumKey(this);
				}
	
				return _entityId; 
			}

			set
			{
				if ( value != null)
				{
					// The assigned key is bound back to this entity, so later writes through the
					// key update these columns.
					value.Entity = this;
				}

				_entityId = value; 
			}
		}
		
		#endregion
		
		#region IEntity Members

		///<summary>
		/// Gets or sets the current <see cref="EntityState"/> for this instance.
		///</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override MeltaRex.NetTiers.Entities.EntityState EntityState
		{
			get { return entityData.EntityState;}
			set { entityData.EntityState = value; }
		}
		
				
		/// <summary>
		/// Gets or sets a key to uniquely identify this entity for tracking 
		/// purposes within an EntityCollection.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once, the first time it is read, for example
				// "WorkflowTriggerEnumXtriggerOptionEnum|3|7". Later changes to the IDs do not
				// rebuild it.
				if (entityTrackingKey == null)
				entityTrackingKey = new StringBuilder("WorkflowTriggerEnumXtriggerOptionEnum")
					.Append("|").Append( this.TriggerEnumId.ToString())
					.Append("|").Append( this.TriggerOptionEnumId.ToString()).ToString();

				return entityTrackingKey;
			}
			
			set
			{ 
				// A null assignment is ignored. Because of that, the key cannot be cleared through
				// this property to force a rebuild.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		
		///<summary>
		///</summary>
		public override string ToString()
		{
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture,			
				"{5}{4}" +
				"- TriggerEnumId: {0}{4}" +
				"- TriggerOptionEnumId: {1}{4}" +
				"- Required: {2}{4}" +
				"- IsAllowMultiple: {3}{4}" +
				"{6}",
				this.TriggerEnumId,
				this.TriggerOptionEnumId,
				this.Required,
				this.IsAllowMultiple,
				Environment.NewLine,
				this.GetType(),
				this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n",this.Error)
			);
		}

		#endregion
		
		#region Column Changes
		
		/// <summary>
		/// This function is called before the corresponding field's value is changed.
		/// </summary>
		/// <param name="column"><see cref="WorkflowTriggerEnumXtriggerOptionEnumColumn"/> for the field being changed.</param>
		public virtual void OnColumnChanging(WorkflowTriggerEnumXtriggerOptionEnumColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// This function is called after a corresponding field's value is changed.
		/// </summary>
		/// <param name="column"><see cref="WorkflowTriggerEnumXtriggerOptionEnumColumn"/> for the field being changed.</param>
		public virtual void OnColumnChanged(WorkflowTriggerEnumXtriggerOptionEnumColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// This function is called before the corresponding field's value is changed.
		/// </summary>
		/// <param name="column"><see cref="WorkflowTriggerEnumXtriggerOptionEnumColumn"/> for the field being changed.</param>
		/// <param name="value"> value for the field being changed </param>
		public virtual void OnColumnChanging(WorkflowTriggerEnumXtriggerOptionEnumColumn column, object value)
		{
			// Tracking stops before the first change to a row that is tracked and not Added,
			// unless EntityManager is set to keep tracking changed entities. entityTrackingKey is
			// read through the field, not the property, so it may still be null if the property
			// was never read.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			
			if (!this.SuppressEntityEvents)
			{
				WorkflowTriggerEnumXtriggerOptionEnumEventHandler handler = this.ColumnChanging;
				if (handler != null)
					{
						handler(this, new WorkflowTriggerEnumXtriggerOptionEnumEventArgs(column, value));
					}
			}
		}
		
		/// <summary>
		/// Called after the field has been changed.
		/// </summary>
		/// <param name="column"><see cref="WorkflowTriggerEnumXtriggerOptionEnumColumn"/> for the field being changed.</param>
		/// <param name="value"> value for the field being changed </param>
		public virtual void OnColumnChanged(WorkflowTriggerEnumXtriggerOptionEnumColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				WorkflowTriggerEnumXtriggerOptionEnumEventHandler handler = this.ColumnChanged;
				if (handler != null)
					{
						handler(this, new WorkflowTriggerEnumXtriggerOptionEnumEventArgs(column, value));
					}
					OnEntityChanged();
			}
		}
		#endregion Column Changes
	}

	#region WorkflowTriggerEnumXtriggerOptionEnumEventArgs class

	///<summary>
	///Provides data for the ColumnChanging and ColumnChanged events.
	///</summary>
	public class WorkflowTriggerEnumXtriggerOptionEnumEventArgs : System.EventArgs
	{
	
		private WorkflowTriggerEnumXtriggerOptionEnumColumn column;
		private object value;
		
		/// <summary>
        /// Initializes a new instance of the <see cref="WorkflowTriggerEnumXtriggerOptionEnumEventArgs"/> class.
        /// </summary>
        /// <param name="column">The relevant <see cref="WorkflowTriggerEnumXtriggerOptionEnumColumn"/> enumeration.</param>
        public WorkflowTriggerEnumXtriggerOptionEnumEventArgs(WorkflowTriggerEnumXtriggerOptionEnumColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
        /// Initializes a new instance of the <see cref="WorkflowTriggerEnumXtriggerOptionEnumEventArgs"/> class.
        /// </summary>
        /// <param name="column">The relevant <see cref="WorkflowTriggerEnumXtriggerOptionEnumColumn"/> enumeration.</param>
        /// <param name="value">Value of the Column</param>
		public WorkflowTriggerEnumXtriggerOptionEnumEventArgs(WorkflowTriggerEnumXtriggerOptionEnumColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		///<summary>
		///</summary>
		public WorkflowTriggerEnumXtriggerOptionEnumColumn Column{ get { return this.column; }}
		
		///<summary>
		///</summary>
		public object Value { get { return this.value; }}
	}
	#endregion

	#region WorkflowTriggerEnumXtriggerOptionEnumComparer
	
	/// <summary>
	/// IComparer Implementation
	/// </summary>
	public class WorkflowTriggerEnumXtriggerOptionEnumComparer : System.Collections.Generic.IComparer<WorkflowTriggerEnumXtriggerOptionEnum>
	{
		WorkflowTriggerEnumXtriggerOptionEnumColumn whichComparison;
		
		/// <summary>
		/// DefaultComparer
		/// </summary>
		public WorkflowTriggerEnumXtriggerOptionEnumComparer()
		{
			this.whichComparison = WorkflowTriggerEnumXtriggerOptionEnumColumn.TriggerEnumId;
		}
		
		/// <summary>
		/// WorkflowTriggerEnumXtriggerOptionEnumComparer
		/// </summary>
		/// <param name="column"></param>
		public WorkflowTriggerEnumXtriggerOptionEnumComparer(WorkflowTriggerEnumXtriggerOptionEnumColumn column)
		{
			this.whichComparison = column;
		}
		
		#region Equality Members
		/// <summary>
		/// Equals method for the comparer
		/// </summary>
		/// <param name="a">The first <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance.</param>
		/// <param name="b">The second <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance.</param>
		public bool Equals(WorkflowTriggerEnumXtriggerOptionEnum a, WorkflowTriggerEnumXtriggerOptionEnum b)
		{
			// Equal here means equal on the selected column only, while GetHashCode uses all four
			// columns. A hash-based collection given this comparer can therefore miss rows that
			// Equals would match.
			return (Compare(a, b)==0);
		}
		
		/// <summary>
		/// GetHashCode method for the comparer
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> instance to use to calculate the HashCode.</param>
		public int GetHashCode(WorkflowTriggerEnumXtriggerOptionEnum entity)
		{ 
			return entity.GetHashCode();
		}
		#endregion
		
		/// <summary>
		/// IComparer Member
		/// </summary>
		/// <param name="a"><see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> a</param>
		/// <param name="b"><see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> b</param>
		/// <returns>integer</returns>
		public int Compare(WorkflowTriggerEnumXtriggerOptionEnum a, WorkflowTriggerEnumXtriggerOptionEnum b)
		{
      		switch ( this.whichComparison)
			{
				default:
				{ 		 
					// Every column uses the property-name comparer. The default constructor sets
					// whichComparison to the first column, TriggerEnumId.
					EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
					return	comparer.Compare(a,b);
				}
			}
		}
		
		/// <summary>
		/// WhichComparison property for Comparer
		/// </summary>
		public WorkflowTriggerEnumXtriggerOptionEnumColumn WhichComparison
		{
			get { return whichComparison;}
			set { whichComparison = value;}
		}
	}
	#endregion WorkflowTriggerEnumXtriggerOptionEnumComparer
	#region WorkflowTriggerEnumXtriggerOptionEnumKey class
	/// <summary>
	/// Wraps the unique identifier values for the <c>WorkflowTriggerEnumXtriggerOptionEnum</c>
	///	instances.
	///	<para>This type supports the framework infrastructure and is not intended to be used directly from your code.</para> 
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class WorkflowTriggerEnumXtriggerOptionEnumKey : EntityKeyBase
	{
	
		#region Constructors	
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerEnumXtriggerOptionEnumKey"/> class.
		/// </summary>
		public WorkflowTriggerEnumXtriggerOptionEnumKey()
		{ }

		///<summary>
		///</summary>
		public WorkflowTriggerEnumXtriggerOptionEnumKey(WorkflowTriggerEnumXtriggerOptionEnumBase entity)
		{
			this.Entity = entity;
			
			if(entity != null)
			{
				this.TriggerEnumId = entity.TriggerEnumId;
				this.TriggerOptionEnumId = entity.TriggerOptionEnumId;
			}			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerEnumXtriggerOptionEnumKey"/> class.
		/// </summary>
		///<param name="_triggerEnumId"></param>
		///<param name="_triggerOptionEnumId"></param>
		public WorkflowTriggerEnumXtriggerOptionEnumKey(Int16 _triggerEnumId, Int16 _triggerOptionEnumId)
		{
			#region Init Properties
		
			this.TriggerEnumId = _triggerEnumId;
			this.TriggerOptionEnumId = _triggerOptionEnumId;
			
			#endregion
		}

		
		#endregion	
	
		#region Properties
		
		private WorkflowTriggerEnumXtriggerOptionEnumBase _entity;
		
		///<summary>
		///</summary>
		public WorkflowTriggerEnumXtriggerOptionEnumBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}

		/// <summary>
		/// TriggerEnumId
		/// </summary>
		public Int16 TriggerEnumId
		{
			get
			{
				return this._triggerEnumId;
			}
			
			set
			{ 
				// The bound entity is written first. A key that is not bound to an entity only
				// stores the value.
				if ( this.Entity != null)
					this.Entity.TriggerEnumId = value;
				
				this._triggerEnumId = value;
			}
		}
		private Int16 _triggerEnumId;
		
		/// <summary>
		/// TriggerOptionEnumId
		/// </summary>
		public Int16 TriggerOptionEnumId
		{
			get
			{
				return this._triggerOptionEnumId;
			}
			
			set
			{ 
				if ( this.Entity != null)
					this.Entity.TriggerOptionEnumId = value;
				
				this._triggerOptionEnumId = value;
			}
		}
		private Int16 _triggerOptionEnumId;
		#endregion

		#region Base Method Override	
		
		/// <summary>
		/// Loads the key values from the specified dictionary.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if(values != null )
			{	
				// A missing or null entry loads as 0. Other values are converted to Int16 by
				// EntityUtil.ChangeType.
				this.TriggerEnumId = values["TriggerEnumId"] != null ? (Int16)EntityUtil.ChangeType(values["TriggerEnumId"], typeof(Int16)) : (short)0;
				this.TriggerOptionEnumId = values["TriggerOptionEnumId"] != null ? (Int16)EntityUtil.ChangeType(values["TriggerOptionEnumId"], typeof(Int16)) : (short)0;
			}
		}
		
		/// <summary>
		/// Returns an <see cref="System.Collections.IDictionary" /> object that is represents the unique identifier 
		/// object values contained within this <c>WorkflowTriggerEnumXtriggerOptionEnumKey</c> instance.
		/// </summary>
		/// <remarks>
		/// The keys within the returned dictionary exactly match the names of the properties in the class that they represent.
		/// </remarks>
		/// <returns>An <see cref="System.Collections.IDictionary" /> object that contains the key names and values represented by this <c>WorkflowTriggerEnumXtriggerOptionEnumKey</c>.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			values.Add("TriggerEnumId", this.TriggerEnumId);
			values.Add("TriggerOptionEnumId", this.TriggerOptionEnumId);
			
			return values;
		}

		/// <summary>
		///  Returns a description of the values contained within this key.
		/// </summary>
		/// <returns>A string contained the values within this key.</returns>
		public override string ToString()
		{		
			return String.Format("TriggerEnumId: {0}{2}TriggerOptionEnumId: {1}{2}",this.TriggerEnumId,this.TriggerOptionEnumId, Environment.NewLine);
		}
		
		#endregion
	}
	#endregion

}//end namespace
