#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Configuration.Provider;
using System.Transactions;
using System.Web;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any derived <see cref="WorkflowLastProcesedBase"/> class.
	/// Encapsulates the 'dbo.WorkflowLastProcesed' table.
	/// </summary>
	[DataObject]
	[Serializable()]
	[CLSCompliant(true)]
	public abstract class WorkflowLastProcesedBase : EntityBase, IWorkflowLastProcesed, IEntityId<WorkflowLastProcesedKey>, System.ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{
		#region WorkflowLastProcesedBase Delegates
		
		/// <summary>
		/// A generic <see langword="delegate"/> method to handle events.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
			
		#endregion WorkflowLastProcesedBase Delegates

		#region Variable Declarations
		
		/// <summary>
		/// Holds the Entity Data.
		/// </summary>
		private WorkflowLastProcesedEntityData entityData;
		
		/// <summary>
		/// Holds the backup of the original Entity data for performing IsDirty test.
		/// </summary>
		private WorkflowLastProcesedEntityData _originalData;
		
		/// <summary>
		/// Holds a backup copy of Entity data for performing BeginEdit/EndEdit/CancelEdit logic.
		/// </summary>
		private WorkflowLastProcesedEntityData backupData;
		
		/// <summary>
		/// Holds the tracking key for change-tracking.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Holds a reference to the parent collection for this entity (if any).
		/// </summary>
		[NonSerialized]
		private TList<WorkflowLastProcesed> parentCollection;

		/// <summary>
		/// Indicates whether an edit is in progress.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Holds the site of this component.
		/// </summary>
		private ISite _site = null;
		#endregion

		#region Events
        /// <summary>
		/// Occurs when changes are made to this instance.
		/// </summary>
		[field: NonSerialized]
		public event WorkflowLastProcesedEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after changes are made to this instance.
		/// </summary>
		[field: NonSerialized]
		public event WorkflowLastProcesedEventHandler ColumnChanged;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedBase"/> class.
		/// </summary>
		public WorkflowLastProcesedBase()
		{
			this.entityData = new WorkflowLastProcesedEntityData();
			backupData = null;
		}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedBase"/> class.
		/// </summary>
		public WorkflowLastProcesedBase(System.Int16 _workflowId, System.DateTime? _lastProcessed)
		{
			this.entityData = new WorkflowLastProcesedEntityData();
			backupData = null;
			this.WorkflowId = _workflowId;
			this.LastProcessed = _lastProcessed;
		}
		
		/// <summary>
		/// Creates a new <see cref="WorkflowLastProcesed"/> instance.
		/// </summary>
		/// <remarks>This function is provided here as a workaround for generic 
		/// factory support in the various languages.</remarks>
		/// <returns>A new instance of the <see cref="WorkflowLastProcesed"/> class.</returns>
		public static WorkflowLastProcesed CreateWorkflowLastProcesed(System.Int16 _workflowId, System.DateTime? _lastProcessed)
		{
			WorkflowLastProcesed newWorkflowLastProcesed = new WorkflowLastProcesed();
			newWorkflowLastProcesed.WorkflowId = _workflowId;
			newWorkflowLastProcesed.LastProcessed = _lastProcessed;
			return newWorkflowLastProcesed;
		}

		#endregion Constructors

		#region Properties
						
		//////  <summary>
		//////  Gets or sets the WorkflowId property. 
				///////  	<para>
				/////// ''		This property is required.
				///////  	</para>
				///////  </summary>
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage="WorkflowId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 WorkflowId
		{
			get { return this.entityData.WorkflowId; }
			
			set
			{
				// Assigning the current value returns early, so no events fire and the state is
				// not marked Changed.
				if (this.entityData.WorkflowId == value) return;
				// Order matters: changing events see the old value, the key is updated, the state
				// moves only from Unchanged to Changed, then changed events fire. Added and
				// Deleted states are kept.
				this.OnPropertyChanging("WorkflowId");
				this.OnColumnChanging(WorkflowLastProcesedColumn.WorkflowId, this.entityData.WorkflowId);
				this.entityData.WorkflowId = value;
				// Keeps the cached key in step with the column; reading EntityId here creates the
				// key on first use.
				this.EntityId.WorkflowId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				this.OnColumnChanged(WorkflowLastProcesedColumn.WorkflowId, this.entityData.WorkflowId);
				this.OnPropertyChanged("WorkflowId");
			}
		}
		
		//////  <summary>
		//////  Gets the original WorkflowId property, that was used for model validation against database.
				///////  </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalWorkflowId
		{
			get { return this.entityData.OriginalWorkflowId; }
			set { this.entityData.OriginalWorkflowId = value; }
		} 
		
		//////  <summary>
		//////  Gets or sets the LastProcessed property. 
				///////  	<para>
				/////// ''		This property is nullable.
				///////  	</para>
				///////  </summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.DateTime? LastProcessed
		{
			get { return this.entityData.LastProcessed; }
			
			set
			{
				// Nullable comparison: null equals null, so clearing an already null value is a
				// no-op.
				if (this.entityData.LastProcessed == value) return;
				this.OnPropertyChanging("LastProcessed");
				this.OnColumnChanging(WorkflowLastProcesedColumn.LastProcessed, this.entityData.LastProcessed);
				this.entityData.LastProcessed = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				this.OnColumnChanged(WorkflowLastProcesedColumn.LastProcessed, this.entityData.LastProcessed);
				this.OnPropertyChanged("LastProcessed");
			}
		}
		#endregion
		
		#region Source Foreign Key Property
		/// <summary>
		/// 	Gets or sets the Workflow property.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual Workflow WorkflowIdSource
		{
			get { return this.entityData.WorkflowIdSource; }
			set { this.entityData.WorkflowIdSource = value; }
		}
		#endregion
		
		#region Validation Methods

		/// <summary>
		/// Adds relevant Business Rules associated with this Entity.
		/// </summary>
		protected override void AddValidationRules()
		{
		}

		#endregion
		
		#region Table Related formatted properties

		/// <summary>
		/// Gets the name of the associated table.
		/// </summary>
		/// <value></value>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "WorkflowLastProcesed"; }
		}
		
		/// <summary>
		/// Gets the table's columns.
		/// </summary>
		/// <value></value>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get  
			{ 
				return new string[] 
				{	"WorkflowId",
					"LastProcessed"};
			}
		}

		#endregion
		
		#region Custom Implementation
		
		#region Cancel AddNew Delegate
		
		/// <summary>
		/// Occurs when CancelAddNew() is called from binding object.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the CancelAddNew event.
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
			
		#region IBindingList / IEditableObject Members
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				// Only the first BeginEdit takes a snapshot; nested calls keep the earlier backup,
				// so CancelEdit rolls back to the outermost start.
				this.backupData = this.entityData.Clone() as WorkflowLastProcesedEntityData;
				this.inTxn = true;
			}
		}

		/// <summary>
		///  Discards changes since the last <see cref="WorkflowLastProcesedBase.BeginEdit"/> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// The whole data object, including EntityState, is swapped back to the snapshot
				// rather than copied field by field.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row added through binding and then cancelled is removed from its parent list,
				// so an abandoned new row does not stay in the collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((WorkflowLastProcesed)this);
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last <see cref="WorkflowLastProcesedBase.BeginEdit"/> or <see cref="WorkflowLastProcesedBase.IBindingList.AddNew"/> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				// A new binding row becomes Added only if it was edited; bindingIsNew is cleared
				// either way so later edits are treated as ordinary changes.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}				
					else
						if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		
		#region Parent Collection Property
		/// <summary>
		/// Represents the parent collection that the object is contained in
		/// This can be useful for navigating back to the 'Parent' object that this object is contained in.
		/// </summary>
		/// <remarks>
		/// This Parent Collection.
		/// </remarks>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set
			{
				this.parentCollection = value as TList<WorkflowLastProcesed>;
			}
		}		
		#endregion
		
		/// <summary>
		/// Notifies the <see cref="WorkflowLastProcesedBase.ParentCollection"/> of a property change.
		/// </summary>
		private void OnEntityChanged()
		{
			// Parent notifications are held back while an edit is open or events are suppressed;
			// changes made during the edit are not reported afterwards by EndEdit.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{ 
				parentCollection.EntityChanged(this as WorkflowLastProcesed);
			}
		}
				
		#region Copy Methods
		
		/// <summary>
		/// Returns a deep copy of the object.
		/// </summary>
		protected virtual WorkflowLastProcesed Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new System.Collections.Hashtable();
			}
			WorkflowLastProcesed copy = new WorkflowLastProcesed();
			// The copy is registered before its fields are filled so that cyclic references
			// through WorkflowIdSource resolve to this copy instead of recursing without end.
			// Adding the same source twice to one dictionary throws.
			existingCopies.Add(this, copy);
			// Events are suppressed while fields are set so that the copy does not fire column
			// events or notify a parent list.
			copy.SuppressEntityEvents = true;
		
									copy.WorkflowId = this.WorkflowId;
												copy.OriginalWorkflowId = this.OriginalWorkflowId;
												copy.LastProcessed = this.LastProcessed;
							// A source already copied in this pass is reused, so shared references
							// stay shared in the copied graph.
							if (this.WorkflowIdSource != null && existingCopies.Contains(this.WorkflowIdSource))
				copy.WorkflowIdSource = existingCopies[this.WorkflowIdSource
								] as Workflow;
			else
				copy.WorkflowIdSource = WorkflowLastProcesedBase.MakeCopyOf(this.WorkflowIdSource, existingCopies) as Workflow;
					// State is copied last because the setters above may have moved it from the
					// default Added.
					copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Returns a shallow copy of the object.
		/// </summary>
		public virtual WorkflowLastProcesed Copy()
		{
			// Passing null starts a fresh copy map; the source Workflow is still copied, so
			// despite its name this is a deep copy.
			return this.Copy(null);
		}

		#endregion
		
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Returns a split copy of this object.
		/// </summary>
		/// <returns>A copy of this object.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Returns a split copy of this object.
		/// </summary>
		/// <param name="existingCopies">A list of existing copies, to prevent recursion.</param>
		/// <returns>A copy of this object.</returns>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Returns a typed copy of the specified object.
		/// </summary>
		/// <returns>A copy of this object.</returns>		
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			if(x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		/// <summary>
		/// Returns a typed copy of the specified object.
		/// </summary>
		/// <returns>A copy of this object.</returns>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// ICloneableEx is preferred so the copy map travels on and cycles are kept; plain
			// ICloneable loses that map.
			if(x is ICloneableEx)
			{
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
		#endregion
		
		#region Deep copy

		///<summary>
		///  Returns a full copy of the object, including copies of all child objects.
		///</summary>
		///<returns></returns>
		public virtual WorkflowLastProcesed DeepCopy()
		{
			return EntityHelper.Clone<WorkflowLastProcesed>(this as WorkflowLastProcesed);
		}		
		#endregion
		
		#region Revert Changes
		
		/// <summary>
		/// Revert all changes.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			obj.CancelEdit();
			// CancelEdit first ends any open binding edit; the data is then replaced by a copy of
			// the last accepted snapshot, or by empty data if AcceptChanges was never called.
			this.entityData = null;
			if (_originalData != null)
			{
				this.entityData = _originalData.Clone() as WorkflowLastProcesedEntityData;
			}
			else
			{
				// we don't have a backup of the original data so clean this up
				this.entityData = new WorkflowLastProcesedEntityData();
			}
		}
		
		#endregion
		
		#region Object Cloning

		/// <summary>
		/// Accepts all changes made to this object since it was loaded, or since last calling <see cref="IEntity.AcceptChanges"/>.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			//  to update the _originalValue to the current property
			this._originalData = null;
			// Cloned so that later edits to entityData do not alter the baseline used by
			// IsPropertyChanged and HasDataChanged.
			this._originalData = entityData.Clone() as WorkflowLastProcesedEntityData;
		}
		
		#endregion
		
		#region IsDirty methods
		
		/// <summary>
		/// Check to see if the the corresponding property has changed.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns><c>true</c> if this instance is property changed; otherwise, <c>false</c>.</returns>
		public bool IsPropertyChanged(WorkflowLastProcesedColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column) 
			{
				case WorkflowLastProcesedColumn.WorkflowId:
					return !(this.entityData.WorkflowId == _originalData.WorkflowId);
				case WorkflowLastProcesedColumn.LastProcessed:
					return !(this.entityData.LastProcessed == _originalData.LastProcessed);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Check to see if the the corresponding property has changed.
		/// </summary>
        /// <param name="columnName">The column as a string.</param>
		/// <returns><c>true</c> if this instance is property changed; otherwise, <c>false</c>.</returns>
        public override bool IsPropertyChanged(string columnName)
        {
            WorkflowLastProcesedColumn column = EntityHelper.GetEnumValue<WorkflowLastProcesedColumn>(columnName);
            return IsPropertyChanged(column);
        }

		/// <summary>
		/// Indicate whether the object's fields have changed.
		/// </summary>
		/// <seealso cref="WorkflowLastProcesedBase.GetOriginalEntity"/>
		/// <returns><c>true</c> if this instance has changes; otherwise, <c>false</c>.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
			// Only the two column values count; OriginalWorkflowId, the source object and
			// EntityState are not compared.
			hasDataChanged = hasDataChanged || !(this.entityData.WorkflowId == _originalData.WorkflowId);
			hasDataChanged = hasDataChanged || !(this.entityData.LastProcessed == _originalData.LastProcessed);
			return hasDataChanged;
		}
		
		/// <summary>
		///		Returns a <see cref="WorkflowLastProcesed"/> instance containing the original column values.
		/// </summary>
		/// <remarks>
		/// If no changes have been made to the object then the data from the database is returned.
		/// If the object does not exists in the database then <c>null</c> is returned.
		/// </remarks>
		/// <returns>The original entity.</returns>
		public WorkflowLastProcesed GetOriginalEntity()
		{
			if (_originalData != null)
				return WorkflowLastProcesed.CreateWorkflowLastProcesed(_originalData.WorkflowId, _originalData.LastProcessed);
			else
				return (WorkflowLastProcesed)this.Clone();
	  	}

		#endregion
		
		#region Public Method
		
		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The <see cref="Object"/> to compare with this instance.</param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			if(Object1 != null && Object1 != System.DBNull.Value && Object1 is WorkflowLastProcesedBase)
				return ValueEquals(this, (WorkflowLastProcesedBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Uses the same fields as ValueEquals, so equal entities hash equal. Both fields are
			// mutable, so changing one while the entity sits in a hash set or key breaks lookups.
			return this.WorkflowId.GetHashCode() ^ ( !this.LastProcessed.HasValue ? string.Empty : this.LastProcessed.ToString() ).GetHashCode();
		}

		/// <summary>
		/// Tests if the current instance is Equals to the obj.
		/// The test is limited to checking the properties.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns><c>true</c> if equal.</returns>
		public virtual bool Equals(WorkflowLastProcesedBase toObject)
		{
			if (toObject == null) return false;
			return MeltaRex.NetTiers.Entities.WorkflowLastProcesedBase.ValueEquals(this, toObject);
		}


		/// <summary>
		/// Returns a value indicating whether the two objects are 'Value' Equal.
		/// This method checks each property in the Object to determine if they are equal.
		/// The check on each property is a value comparison.  
		/// This means if the property is a reference type then its _value_ is used to determine equality.
		/// </summary>
        /// <param name="Object1">The obj1.</param>
        /// <param name="Object2">The obj2.</param>
		/// <returns><c>true</c> if  value equals the specified obj; otherwise, <c>false</c>.</returns>
		public static bool ValueEquals(WorkflowLastProcesedBase Object1, WorkflowLastProcesedBase Object2)
		{
			if(Object1 == null && Object2 == null)
				return true;
			else if(Object1 == null ^ Object2 == null)
				return false;

			bool equal = true;
			if(Object1.WorkflowId != Object2.WorkflowId)
				equal = false;
			// Two nulls are equal; one null and one value are unequal.
			if(Object1.LastProcessed != null && Object2.LastProcessed != null)
			{
				if (Object1.LastProcessed != Object2.LastProcessed)
				 	equal = false;
			}
			else if(!(Object1.LastProcessed == null && Object2.LastProcessed == null))
			{
				equal = false;
			}
			return equal;
		}
		
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Gets or sets the site of this component.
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
		
		#region IDisposable members
		
		/// <summary>
		/// Releases all resources used by the <see cref="WorkflowLastProcesedBase"/> object.
		/// </summary>
		/// <remarks>Call <see cref="Dispose()"/> when you are finished using the
		/// <see cref="WorkflowLastProcesedBase"/>. The <see cref="Dispose()"/> method leaves the
		/// <see cref="WorkflowLastProcesedBase"/> in an unusable state. After
		/// calling <see cref="Dispose()"/>, you must release all references to the
		/// <see cref="WorkflowLastProcesedBase"/> so the memory can be reclaimed by
		/// garbage collection.</remarks>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, 
		/// releasing, or resetting unmanaged resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> if disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				// The Disposed event is raised only for disposing == true, and only if something
				// is subscribed.
				if(this.Disposed != null)
				{
					Disposed(this, System.EventArgs.Empty);
				}
			}
		}
	
		/// <summary>
		/// Occurs when the instance is disposed by a call to the <see cref="Dispose()"/> method.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed; 
		#endregion
		
		#region IEntityId<WorkflowLastProcesedKey> Members
		
		private MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey _entityId;
		
		/// <summary>
		/// Gets or sets the EntityID associated with this instance.
		/// </summary>
		[ XmlIgnore() ]
		public virtual MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// Created lazily from the current WorkflowId; later WorkflowId sets keep it
					// updated through the setter.
					_entityId = new WorkflowLastProcesedKey(this);
				}
				return _entityId;
			}
			
			set
			{
				// Attaching a key binds it to this entity, so setting the key's WorkflowId
				// afterwards also changes this entity.
				if ( value != null )
					value.Entity = this;

				_entityId = value;
			}
		}
		#endregion
		
		#region IEntity Members

		/// <summary>
		/// Gets the state of the entity.
		/// </summary>
		/// <value></value>
		[Browsable(false)]
		[XmlIgnore()]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}

		/// <summary>
		/// Gets the <see cref="System.String"/> which uniquely identifier this instance of the entity.
		/// </summary>
		/// <value></value>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get 
			{ 
				// The key is built once and cached, e.g. "WorkflowLastProcesed|5" for WorkflowId
				// 5; changing WorkflowId later does not rebuild it.
				if ( this.entityTrackingKey == null )
					this.entityTrackingKey = new StringBuilder("WorkflowLastProcesed")
						.Append("|").Append( this.WorkflowId.ToString() ).ToString();
				return this.entityTrackingKey; 
			}
			set
			{
				if ( value != null )
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		#region Object Member Overrides

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="WorkflowLastProcesedBase"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="WorkflowLastProcesedBase"/>.</returns>
		public override string ToString()
		{
			// Placeholders are out of order on purpose: {3} type name, then WorkflowId {0},
			// LastProcessed {1}, and the error line {4} only when Error is not empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{2}- WorkflowId: {0}{2}- LastProcessed: {1}{2}{4}", this.WorkflowId, !this.LastProcessed.HasValue ? string.Empty : this.LastProcessed.ToString(), System.Environment.NewLine, this.GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}

		#endregion Object Member Overrides

		#region OnPropertyChanged

		/// <summary>
		/// Raises the <see cref="WorkflowLastProcesedBase.ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanging(WorkflowLastProcesedColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="WorkflowLastProcesedBase.ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanged(WorkflowLastProcesedColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="WorkflowLastProcesedBase.ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The new value.</param>
		public virtual void OnColumnChanging(WorkflowLastProcesedColumn column, object value)
		{
		    // Once a tracked, not-new entity starts changing, it is dropped from the entity
		    // manager, unless the manager is set to track changed entities.
		    if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
	           		EntityManager.StopTracking(entityTrackingKey);
			
			if (!SuppressEntityEvents)
			{
				WorkflowLastProcesedEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new WorkflowLastProcesedEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="WorkflowLastProcesedBase.ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The old value.</param>
		public virtual void OnColumnChanged(WorkflowLastProcesedColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowLastProcesedEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new WorkflowLastProcesedEventArgs(column, value));
				}
				// The parent list is notified only after ColumnChanged handlers have run.
				this.OnEntityChanged();
			}
	    }
		#endregion
		
		#region WorkflowLastProcesedEntityData class
		/// <summary>
		/// This class holds the underlying Entity data.
		/// This allows us to pass by-value.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowLastProcesedEntityData : ICloneable, ICloneableEx
		{		
			/// <summary>
			/// Holds the actual column value for <see cref="WorkflowId"/>
			/// </summary>
			public System.Int16 WorkflowId;
			
			/// <summary>
			/// Holds the original database value for <see cref="WorkflowId"/>
			/// </summary>
			public System.Int16 OriginalWorkflowId;			
			/// <summary>
			/// Holds the actual column value for <see cref="LastProcessed"/>
			/// </summary>
			public System.DateTime? LastProcessed = default(System.DateTime?);


			/// <summary>
			///     The _workflow id source
			/// </summary>
			private Workflow _workflowIdSource = null;
			
			#region Source Foreign Key Property
			/// <summary>
			/// Gets or sets the reference to the Workflow object.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual Workflow WorkflowIdSource 			
			{					
				get { return _workflowIdSource; }
				set { _workflowIdSource = value; }
			}
			#endregion



			
			#region ICloneable Members

			/// <summary>
			/// Returns a split copy of this object.
			/// </summary>
			/// <returns>A copy of this object.</returns>
			public object Clone()
			{
				WorkflowLastProcesedEntityData _tmp = new WorkflowLastProcesedEntityData();
				_tmp.WorkflowId = this.WorkflowId;
				_tmp.OriginalWorkflowId = this.OriginalWorkflowId;
				_tmp.LastProcessed = this.LastProcessed;
				// This overload copies the source Workflow with no copy map, so cycles through it
				// are not guarded here.
				if (this.WorkflowIdSource != null)
					_tmp.WorkflowIdSource = WorkflowLastProcesedBase.MakeCopyOf(this.WorkflowIdSource) as Workflow;

				
				#region EntityState property
				_tmp.EntityState = this.EntityState;
				#endregion EntityState property
				return _tmp;
			}

			/// <summary>
			/// Returns a split copy of this object.
			/// </summary>
			/// <param name="existingCopies">A list of existing copies, to prevent recursion.</param>
			/// <returns>A copy of this object.</returns>
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new System.Collections.Hashtable();

				WorkflowLastProcesedEntityData _tmp = new WorkflowLastProcesedEntityData();
				_tmp.WorkflowId = this.WorkflowId;
				_tmp.OriginalWorkflowId = this.OriginalWorkflowId;
				_tmp.LastProcessed = this.LastProcessed;
				if (this.WorkflowIdSource != null && existingCopies.Contains(this.WorkflowIdSource))
					_tmp.WorkflowIdSource = existingCopies[this.WorkflowIdSource] as Workflow;
				else
					_tmp.WorkflowIdSource = WorkflowLastProcesedBase.MakeCopyOf(this.WorkflowIdSource, existingCopies) as Workflow;

				
				#region EntityState property
				_tmp.EntityState = this.EntityState;
				#endregion EntityState property
				return _tmp;
			}
			#endregion

			#region EntityState property
			
			/// <summary>
			///    The current entity state.
			/// </summary>
			private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;

			
			/// <summary>
			/// Gets or sets the entity state.
			/// </summary>
			/// <value>The state of the entity.</value>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			
			#endregion EntityState property
		}
		#endregion
	}
}
