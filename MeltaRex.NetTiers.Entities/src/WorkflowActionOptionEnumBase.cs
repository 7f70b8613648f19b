using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'WorkflowActionOptionEnum' table.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class WorkflowActionOptionEnumBase : EntityBase, IWorkflowActionOptionEnum, IEntityId<WorkflowActionOptionEnumKey>, ICloneableEx, IEditableObject
	{
		#region Variable Declarations
		private WorkflowActionOptionEnumEntityData entityData;
		private WorkflowActionOptionEnumEntityData _originalData;
		private WorkflowActionOptionEnumEntityData backupData;
		
		/// <summary>
		/// Uniquely identifies an entity instance when it is tracked.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// The TList this WorkflowActionOptionEnum instance is a member of.
		/// </summary>
		[NonSerialized()]
		private TList<WorkflowActionOptionEnum> parentCollection;
		
		/// <summary>
		/// Holds the key reference for the entity.
		/// </summary>
		private WorkflowActionOptionEnumKey _entityId;

		[field: NonSerialized]
		public event WorkflowActionOptionEnumEventHandler ColumnChanging;
		[field: NonSerialized]
		public event WorkflowActionOptionEnumEventHandler ColumnChanged;
		private bool inTxn = false;
		#endregion
		
		#region Construction
		#region Constructors
		public WorkflowActionOptionEnumBase()
		{
			entityData = new WorkflowActionOptionEnumEntityData();
			backupData = null;
		}
		
		public WorkflowActionOptionEnumBase(short _actionOptionEnumId, string _name)
		{
			entityData = new WorkflowActionOptionEnumEntityData();
			backupData = null;
			// Goes through the property setters, so the change events and the state change run. If
			// the arguments match the defaults (0 and null), the setters return early and nothing
			// is raised.
			this.ActionOptionEnumId = _actionOptionEnumId;
			this.Name = _name;
		}
		#endregion
		
		#region Factory Methods		
		public static WorkflowActionOptionEnum CreateWorkflowActionOptionEnum(short _actionOptionEnumId, string _name)
		{
			WorkflowActionOptionEnum newInstance = new WorkflowActionOptionEnum();
			newInstance.ActionOptionEnumId = _actionOptionEnumId;
			newInstance.Name = _name;
			return newInstance;
		}
		#endregion		
		#endregion
		
		#region Class Property Declarations 
		/// <summary>
		/// 	Gets or sets the ActionOptionEnumId property. 
		/// </summary>
		/// <value>This type is smallint</value>
		[Required(ErrorMessage="ActionOptionEnumId is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual System.Int16 ActionOptionEnumId
		{
			get
			{
				return entityData.ActionOptionEnumId; 
			}
			
			set
			{
				if (entityData.ActionOptionEnumId == value)
					return;
					
				OnPropertyChanging("ActionOptionEnumId");
				// The value passed is the old id, read before the assignment. OnColumnChanged
				// below passes the new one. Handlers of the two events therefore see the before
				// and after values.
				OnColumnChanging(WorkflowActionOptionEnumColumn.ActionOptionEnumId, entityData.ActionOptionEnumId);
				entityData.ActionOptionEnumId = value;
				// Keeps the cached key in step with the id. If the key is created here it reads
				// the id already written on the line above. The key's own setter writes back
				// through this property, which returns at once because the value is unchanged.
				EntityId.ActionOptionEnumId = value;
				// Added and Deleted states are left alone, so a new row that is edited stays Added
				// and is not turned into an update.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowActionOptionEnumColumn.ActionOptionEnumId, entityData.ActionOptionEnumId);
				OnPropertyChanged("ActionOptionEnumId");
			}
		}
		
		[Browsable(false)]
		public virtual System.Int16 OriginalActionOptionEnumId
		{
		    get
		    {
		        return entityData.OriginalActionOptionEnumId;
		    }
		    set
		    {
		        entityData.OriginalActionOptionEnumId = value;
		    }
		}

		/// <summary>
		/// 	Gets or sets the Name property. 
		/// </summary>
		/// <value>This type is nvarchar</value>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 500)]
		public virtual System.String Name
		{
			get
			{
				return entityData.Name; 
			}
			
			set
			{
				if (entityData.Name == value)
					return;
					
				OnPropertyChanging("Name");
				OnColumnChanging(WorkflowActionOptionEnumColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowActionOptionEnumColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		
		[Bindable(true)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> WorkflowActionEnumXactionOptionEnumCollection
		{
			get { return entityData.WorkflowActionEnumXactionOptionEnumCollection; }
			set { entityData.WorkflowActionEnumXactionOptionEnumCollection = value; }
		}
		
		[Bindable(true)]
		public virtual TList<WorkflowActionEnum> ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum
		{
			get { return entityData.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum; }
			set { entityData.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = value; }
		}
		
		[Bindable(true)]
		public virtual TList<WorkflowActionOption> WorkflowActionOptionCollection
		{
			get { return entityData.WorkflowActionOptionCollection; }
			set { entityData.WorkflowActionOptionCollection = value; }
		}
		
		/// <summary>
		/// Adds the maximum length rule for the Name column.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, new MeltaRex.NetTiers.Entities.Validation.CommonRules.MaxLengthRuleArgs("Name","Name", 500));
		}
		#endregion
		
		#region Properties Implementing IEntityId
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get
			{
				return "WorkflowActionOptionEnum";
			}
		}
		
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"ActionOptionEnumId", "Name"};
			}
		}
		#endregion
		
		#region Events and Event Wrappers

/// <summary>
/// Occurs when the object is no longer needed.
/// </summary>
[field: NonSerialized]
public new event EventHandler Disposed;

public new delegate void CancelAddNewEventHandler(object sender, EventArgs e);


		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Fires the OnCancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents)
				return;
			
			CancelAddNewEventHandler handler = CancelAddNew;
			if(handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		
		#region IEditableObject Members

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit while an edit is open is ignored, so the first snapshot is kept
			// and CancelEdit rolls back to the state before the outermost edit.
			if(!inTxn)
			{
				this.backupData = this.entityData.Clone() as WorkflowActionOptionEnumEntityData;
				this.inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last <see cref="IEditableObject.BeginEdit"/> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{
				// Restores the snapshot taken by BeginEdit. This is only reached while inTxn is
				// true, so backupData is non-null here.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				if (this.bindingIsNew)
				{
					// Cancelling an edit on a row that data binding has just added (bindingIsNew)
					// also removes it from its owning TList, so an abandoned new row does not stay
					// in the grid.
					if (this.parentCollection != null)
						this.parentCollection.Remove((WorkflowActionOptionEnum)this);
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> or <see cref="IBindingList.AddNew"/> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				if(this.IsDirty)
				{
					// A binding-added row that was edited becomes Added. An existing Unchanged row
					// becomes Changed. If nothing was changed, bindingIsNew is still cleared
					// below, so the row's state stays whatever it already was.
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion

		/// <summary>
		/// Gets or sets the reference to the TList that contains this 
		/// instance. Used to assist with databinding to Windows 
		/// Form and ASP tabular controls.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
		    get { return this.parentCollection; }
		    set { this.parentCollection = value as TList<WorkflowActionOptionEnum>; }
		}

		private void OnEntityChanged()
		{
			if (SuppressEntityEvents)
				return;
			
			// no need to log any changes when inTxn == true because the item is "new"
			if (!inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as WorkflowActionOptionEnum);
			}
		}
		#endregion

		#region Copy methods
		protected virtual WorkflowActionOptionEnum Copy(IDictionary existingCopies)
		{
            if (existingCopies == null)
            {
                existingCopies = new Hashtable();
			}

			WorkflowActionOptionEnum copy = new WorkflowActionOptionEnum();

            // The new copy is registered before the collections are copied, so a child that refers
            // back to this entity gets this same copy and the recursion ends. If this entity is
            // already in the dictionary, Add throws.
            existingCopies.Add(this, copy);
			// Events are suppressed while fields are set, so the copy does not raise change events
			// or report to a parent collection. EntityState is copied last, which overwrites the
			// Changed state the setters may have set.
			copy.SuppressEntityEvents = true;

			copy.ActionOptionEnumId = this.ActionOptionEnumId;
			copy.OriginalActionOptionEnumId = this.OriginalActionOptionEnumId;
			copy.Name = this.Name;

			copy.WorkflowActionEnumXactionOptionEnumCollection = (TList<WorkflowActionEnumXactionOptionEnum>) WorkflowActionOptionEnumBase.MakeCopyOf(this.WorkflowActionEnumXactionOptionEnumCollection, existingCopies);
			copy.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = (TList<WorkflowActionEnum>) WorkflowActionOptionEnumBase.MakeCopyOf(this.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, existingCopies);
			copy.WorkflowActionOptionCollection = (TList<WorkflowActionOption>) WorkflowActionOptionEnumBase.MakeCopyOf(this.WorkflowActionOptionCollection, existingCopies);
			// Copies the state last, so the copy ends up Added, Changed and so on exactly like the
			// source, whatever the property setters did.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		public virtual WorkflowActionOptionEnum Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <returns>A new WorkflowActionOptionEnum object.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <returns>A new WorkflowActionOptionEnum object.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Returns a Copy of the given object
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			
			if (x is ICloneable)
			{
				// The ICloneable fallback gets no existingCopies, so cycles through such objects
				// are not detected.
				return ((ICloneable)x).Clone();
			}
				
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{		
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
		
			// ICloneableEx is preferred, so the shared existingCopies dictionary flows through the
			// whole graph and shared or cyclic references are copied once.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
				
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
				
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		public virtual WorkflowActionOptionEnum DeepCopy()
		{
            return EntityHelper.Clone<WorkflowActionOptionEnum>(this as WorkflowActionOptionEnum);
		}

		#endregion

		#region Methods		
		
#region Data Properties

		/// <summary>
		/// Cancels any pending changes to this entity.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Rolls back to the snapshot last taken by AcceptChanges. If AcceptChanges was never
			// called, it resets to empty data: id 0, Name null, state Added.
			this.entityData = null;
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as WorkflowActionOptionEnumEntityData;
			}
			else
			{
				this.entityData = new WorkflowActionOptionEnumEntityData();
			}
		}

		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is a clone, so later edits to entityData do not change the baseline
			// used by IsPropertyChanged and HasDataChanged.
			this._originalData = this.entityData.Clone() as WorkflowActionOptionEnumEntityData;
		}

		public bool IsPropertyChanged(WorkflowActionOptionEnumColumn column)
		{
			if (this._originalData == null)
				return true;
			switch(column)
			{
				case WorkflowActionOptionEnumColumn.ActionOptionEnumId:
					return this.entityData.ActionOptionEnumId != this._originalData.ActionOptionEnumId;
				case WorkflowActionOptionEnumColumn.Name:
					return this.entityData.Name != this._originalData.Name;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines if an individual property value has changed since it was loaded.
		/// </summary>
		/// <exception cref="ArgumentException">Thrown when the columnName is not recognized.</exception>
		/// <param name="columnName">A string containing the name of the column to be checked.</param>
		/// <returns>A boolean indicating if the specified column has changed.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			WorkflowActionOptionEnumColumn column = EntityHelper.GetEnumValue<WorkflowActionOptionEnumColumn>(columnName);
			return IsPropertyChanged(column);
		}
		
		/// <summary>
		/// Determines if any of the data properties on the object have been changed.
		/// </summary>
		/// <returns>A boolean indicating if the object has any changes.</returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool hasDataChanged = false;
			// The related collections are not compared.
			hasDataChanged = hasDataChanged || this.entityData.ActionOptionEnumId != this._originalData.ActionOptionEnumId;
			hasDataChanged = hasDataChanged || this.entityData.Name != this._originalData.Name;
			return hasDataChanged;
		}
		
		public WorkflowActionOptionEnum GetOriginalEntity()
		{
			if (this._originalData != null)
				return WorkflowActionOptionEnum.CreateWorkflowActionOptionEnum(this._originalData.ActionOptionEnumId, this._originalData.Name);
			
			// With no accepted snapshot, the current values stand in as the original. Otherwise
			// only id and Name are rebuilt, with no collections and the Added state.
			return (WorkflowActionOptionEnum)this.Clone();
		}
#endregion

		#region Comparision
		public override bool Equals(object Object1)
		{
			// Compares values, not identity, and accepts any WorkflowActionOptionEnumBase
			// subclass. DBNull is treated as not equal.
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is WorkflowActionOptionEnumBase))
				return false;
			
			return WorkflowActionOptionEnumBase.ValueEquals(this, (WorkflowActionOptionEnumBase)Object1);
		}
		
		public override int GetHashCode()
		{
				// Null Name hashes as an empty string. Because Name can be changed, the hash
				// changes too, so an entity used as a hash key must not be edited while it is
				// stored.
				return this.ActionOptionEnumId.GetHashCode() ^ (this.Name == null ? String.Empty : this.Name.ToString()).GetHashCode();	
		}

		public virtual bool Equals(WorkflowActionOptionEnumBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject); 
		}
		
		public static bool ValueEquals(WorkflowActionOptionEnumBase Object1, WorkflowActionOptionEnumBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			
			if (Object1 == null ^ Object2 == null)
				return false;
			
			bool equal = true;

			if (Object1.ActionOptionEnumId != Object2.ActionOptionEnumId)
			{
				equal = false;
			}
			// Two null Names count as equal, while null and non-null differ. The related
			// collections and EntityState take no part in equality.
			if ((Object1.Name != null) && (Object2.Name != null))
			{
				if (Object1.Name != Object2.Name)
				{
					equal = false;
				}
			}
			else
			{
				if ((Object1.Name == null) ^ (Object2.Name == null))
				{
					equal = false;
				}
			}
			return equal;
		}
		#endregion
		
		#region Dispose methods
		private ISite _site = null;
		/// <summary>
		/// Use this property to get or set the site of the component. 
		/// </summary>
		/// <returns>The <see cref="T:System.ComponentModel.ISite" /> object associated with the component; or null, if the component does not have a site.</returns>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}
		
		/// <summary>
		/// Releases all resources used by this entity.
		/// </summary>
		public virtual void Dispose()
		{
		    this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);		
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				// If delegate is not null, then raise event
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		/// <summary>
		/// Gets or sets the EntityId property of the current instance.
		/// </summary>
		[XmlIgnore()]
		public virtual WorkflowActionOptionEnumKey EntityId
		{
			get
			{
				// Created on first use from the current id, and then kept in step by the
				// ActionOptionEnumId setter.
				if (_entityId == null)
				{	
					_entityId = new WorkflowActionOptionEnumKey(this);
				}
				
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Binds the key back to this entity, so setting the key's id later also
					// changes this entity's id.
					value.Entity = this;
				}
					
				_entityId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="EntityState"/> of the current entity
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
		    get	{return entityData.EntityState;}
		    set	{entityData.EntityState = value;}
		}
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get	
			{
				// The key is built lazily from the id at first read, for example
				// "WorkflowActionOptionEnum|5". It is then cached, so a later id change does not
				// update it.
				if (entityTrackingKey == default(string))
					entityTrackingKey = new StringBuilder("WorkflowActionOptionEnum")
						.Append("|").Append( this.ActionOptionEnumId.ToString()).ToString();
				return entityTrackingKey;
			}
			set	
			{
				// A null value is ignored, so the key cannot be cleared back to lazy rebuilding.
				if (value != default(string))	
					entityTrackingKey = value;
			}
		}
		
		/// <summary>
		/// Returns a String representation of this instance.
		/// </summary>
		public override string ToString()
		{
			// Placeholders: 3 is the type name, 2 is a newline, 4 is the error line, which is
			// empty when there is no validation error.
			return string.Format(CultureInfo.InvariantCulture, @"{3}{2}- ActionOptionEnumId: {0}{2}- Name: {1}{2}{4}",
				this.ActionOptionEnumId,
				this.Name == null ? String.Empty : this.Name.ToString(),
				Environment.NewLine,
				this.GetType(),
				this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		
		#region Abstract methods		
		/// <summary>
		/// Occurs before a column in the entity has the value changed.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		public virtual void OnColumnChanging(WorkflowActionOptionEnumColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Occurs after a column in the entity has the value changed.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		public virtual void OnColumnChanged(WorkflowActionOptionEnumColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		public virtual void OnColumnChanging(WorkflowActionOptionEnumColumn column, object value)
		{
			// When changed entities are not tracked, a tracked non-Added entity is dropped from
			// the EntityManager before it is changed. This runs even when events are suppressed.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if (!SuppressEntityEvents)
			{
				WorkflowActionOptionEnumEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new WorkflowActionOptionEnumEventArgs(column, value));
				}
			}
		}

		public virtual void OnColumnChanged(WorkflowActionOptionEnumColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowActionOptionEnumEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new WorkflowActionOptionEnumEventArgs(column, value));
				}
				// Inside the suppression check, so copies made with events suppressed are never
				// reported to the parent collection.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region Inner data class
		
		/// <summary>
		/// This Entity's Data
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowActionOptionEnumEntityData : ICloneable, ICloneableEx
		{
			public System.Int16 ActionOptionEnumId;
			public System.Int16 OriginalActionOptionEnumId;
			public System.String Name = null;
			private TList<WorkflowActionEnumXactionOptionEnum> _workflowActionEnumXactionOptionEnumActionOptionEnumId;
			private TList<WorkflowActionEnum> actionEnumIdWorkflowActionEnumCollectionFromWorkflowActionEnumXactionOptionEnum;
			private TList<WorkflowActionOption> _workflowActionOptionActionOptionEnumId;
			
			public TList<WorkflowActionEnumXactionOptionEnum> WorkflowActionEnumXactionOptionEnumCollection
			{
				get
				{
					if (_workflowActionEnumXactionOptionEnumActionOptionEnumId == null)
					{
						_workflowActionEnumXactionOptionEnumActionOptionEnumId = new TList<WorkflowActionEnumXactionOptionEnum>();
					}
					
					return _workflowActionEnumXactionOptionEnumActionOptionEnumId;
				}
				
				set { _workflowActionEnumXactionOptionEnumActionOptionEnumId = value; }
			}
			
			public TList<WorkflowActionEnum> ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum
			{
				get
				{
					if (actionEnumIdWorkflowActionEnumCollectionFromWorkflowActionEnumXactionOptionEnum == null)
					{
						actionEnumIdWorkflowActionEnumCollectionFromWorkflowActionEnumXactionOptionEnum = new TList<WorkflowActionEnum>();
					}
					
					return actionEnumIdWorkflowActionEnumCollectionFromWorkflowActionEnumXactionOptionEnum;
				}
				
				set { actionEnumIdWorkflowActionEnumCollectionFromWorkflowActionEnumXactionOptionEnum = value; }
			}
			
			public TList<WorkflowActionOption> WorkflowActionOptionCollection
			{
				get
				{
					if (_workflowActionOptionActionOptionEnumId == null)
					{
						_workflowActionOptionActionOptionEnumId = new TList<WorkflowActionOption>();
					}
					
					return _workflowActionOptionActionOptionEnumId;
				}
				
				set { _workflowActionOptionActionOptionEnumId = value; }
			}

			public object Clone()
			{
				WorkflowActionOptionEnumEntityData _data = new WorkflowActionOptionEnumEntityData();
				
				_data.ActionOptionEnumId = this.ActionOptionEnumId;
				_data.OriginalActionOptionEnumId = this.OriginalActionOptionEnumId;
				_data.Name = this.Name;

				// Only collections that were already created are copied, so the lazy getters do
				// not create empty lists on either side. Copies made here are shallow with respect
				// to shared references.
				if (_workflowActionEnumXactionOptionEnumActionOptionEnumId != null)
					_data.WorkflowActionEnumXactionOptionEnumCollection = (TList<WorkflowActionEnumXactionOptionEnum>) WorkflowActionOptionEnumBase.MakeCopyOf(this.WorkflowActionEnumXactionOptionEnumCollection);
				if (actionEnumIdWorkflowActionEnumCollectionFromWorkflowActionEnumXactionOptionEnum != null)
					_data.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = (TList<WorkflowActionEnum>) WorkflowActionOptionEnumBase.MakeCopyOf(this.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum);
				if (_workflowActionOptionActionOptionEnumId != null)
					_data.WorkflowActionOptionCollection = (TList<WorkflowActionOption>) WorkflowActionOptionEnumBase.MakeCopyOf(this.WorkflowActionOptionCollection);
				_data.EntityState = EntityState;
				
				return _data;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
				
				WorkflowActionOptionEnumEntityData _data = new WorkflowActionOptionEnumEntityData();
				
				_data.ActionOptionEnumId = this.ActionOptionEnumId;
				_data.OriginalActionOptionEnumId = this.OriginalActionOptionEnumId;
				_data.Name = this.Name;
				// Unlike the parameterless Clone, this always goes through the getters, so a null
				// collection becomes an empty list that is then copied.
				_data.WorkflowActionEnumXactionOptionEnumCollection = (TList<WorkflowActionEnumXactionOptionEnum>) WorkflowActionOptionEnumBase.MakeCopyOf(WorkflowActionEnumXactionOptionEnumCollection, existingCopies);
				_data.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = (TList<WorkflowActionEnum>) WorkflowActionOptionEnumBase.MakeCopyOf(ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, existingCopies);
				_data.WorkflowActionOptionCollection = (TList<WorkflowActionOption>) WorkflowActionOptionEnumBase.MakeCopyOf(WorkflowActionOptionCollection, existingCopies);
				_data.EntityState = EntityState;
				
				return _data;
			}

			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// New data starts as Added. Clone copies the state across, and the entity setters move
			/// Unchanged to Changed.
			/// </summary>
			private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
		}
		
		#endregion
	}
	
	#region WorkflowActionOptionEnumEventArgs
	/// <summary>
	/// Provides data for the WorkflowActionOptionEnum events.
	/// </summary>
	public class WorkflowActionOptionEnumEventArgs : EventArgs
	{
		#region Variable Declarations
		private WorkflowActionOptionEnumColumn column;
		private object value;
		#endregion
		
		#region Construction
		public WorkflowActionOptionEnumEventArgs(WorkflowActionOptionEnumColumn column)
		{
			this.column = column;
		}
		
		public WorkflowActionOptionEnumEventArgs(WorkflowActionOptionEnumColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion
		
		#region Properties
		public WorkflowActionOptionEnumColumn Column
		{
			get {return this.column;}
		}
		
		public object Value
		{
			get {return this.value;}
		}

		#endregion
	}
	#endregion
	
	#region WorkflowActionOptionEnumComparer
	/// <summary>
	/// IComparer Implementation.
	/// This class is used to sort a collection of WorkflowActionOptionEnum objects.
	/// </summary>
	public class WorkflowActionOptionEnumComparer : System.Collections.Generic.IComparer<WorkflowActionOptionEnum>
	{
		private WorkflowActionOptionEnumColumn whichComparison;
		public WorkflowActionOptionEnumComparer(){ this.whichComparison = WorkflowActionOptionEnumColumn.ActionOptionEnumId; }
		public WorkflowActionOptionEnumComparer(WorkflowActionOptionEnumColumn column)
		{
			this.whichComparison = column;
		}
        public bool Equals(WorkflowActionOptionEnum a, WorkflowActionOptionEnum b)
        {
            return Compare(a, b) == 0;
        }
        public int GetHashCode(WorkflowActionOptionEnum entity)
        {
            return entity.GetHashCode();
        }
		public int Compare(WorkflowActionOptionEnum a, WorkflowActionOptionEnum b)
		{
			// A new comparer is built for each comparison and compares by the property named like
			// the enum member. The default constructor sets the first column, ActionOptionEnumId.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		public WorkflowActionOptionEnumColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	
	}
	#endregion

	#region WorkflowActionOptionEnumKey Class
	
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="WorkflowActionOptionEnum"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowActionOptionEnumKey : EntityKeyBase
	{
		#region Private Members

		WorkflowActionOptionEnumBase _entity = null;
		private System.Int16 _actionOptionEnumId;
		#endregion
		
		public WorkflowActionOptionEnumKey() : base(){}
		
		public WorkflowActionOptionEnumKey(WorkflowActionOptionEnumBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.ActionOptionEnumId = entity.ActionOptionEnumId;
			}
		}
		
		public WorkflowActionOptionEnumKey(System.Int16 _actionOptionEnumId)
		{
			this.ActionOptionEnumId = _actionOptionEnumId;
		}

		public WorkflowActionOptionEnumBase Entity
		{
			get { return _entity; }
			set	{ _entity = value; }
		}		
		
		public System.Int16 ActionOptionEnumId
		{
			get	
			{ 
				return _actionOptionEnumId;
			}
			set
			{
				// With an entity attached, the entity's id is updated first. The entity's setter
				// then writes back here, and this line stores the same value.
				if (Entity != null)
				    Entity.ActionOptionEnumId = value;
				_actionOptionEnumId = value;
			}
		}
		
		#region Methods
		
		/// <summary>
		/// Loads the data from the specified key values.
		/// </summary>
		/// <param name="values">Dictionary of key values to load into the object.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry loads as 0, not an error. Other values are converted to
				// a short through EntityUtil.ChangeType.
				ActionOptionEnumId = ((values["ActionOptionEnumId"] != null) ? (System.Int16)EntityUtil.ChangeType(values["ActionOptionEnumId"], typeof(System.Int16)) : (short)0);
			}
		}
		
		/// <summary>
		/// Returns a Dictionary of the keys and values.
		/// </summary>
		/// <returns>Dictionary of the keys and values.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			values.Add("ActionOptionEnumId", ActionOptionEnumId);
			return values;
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("ActionOptionEnumId: {0}{1}", ActionOptionEnumId, Environment.NewLine);
		}
		#endregion
	}
	#endregion
}
