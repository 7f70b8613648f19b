#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionBase Class

	/// <summary>
	/// Represents a Business Entity Row that maps to the database table <c>[WorkflowAction]</c>.
	/// </summary>
	[Serializable()]
	[DataObject, CLSCompliant(true)]
	public abstract class WorkflowActionBase : EntityBase,
		IWorkflowAction
		, IEntityId<WorkflowActionKey>
		, IEntity
		, System.ICloneable
		, ICloneableEx
		, IEditableObject
		, IComponent
		, IDisposable
		, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Internal type specific entity data.
		/// </summary>
		private WorkflowActionEntityData entityData;
		
		/// <summary>
		/// Refers to original entity data.
		/// </summary>
		private WorkflowActionEntityData _originalData;

		/// <summary>
		/// Pending changes copy.
		/// </summary>
		private WorkflowActionEntityData backupData;

		/// <summary>
		/// Entity tracking key (per composite PROPERTY).
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Provides encapsulation of <see cref="EntityCollection"/>.
		/// </summary>
		[NonSerialized()] private TList<WorkflowAction> parentCollection;

		/// <summary>
		/// Holds uniquely identifying properties (actionId) for the entity.
		/// </summary>
		private WorkflowActionKey _entityId;
		
		#endregion 

		#region Events

		/// <summary>
		/// Occurs when the value of any property is changing.
		/// </summary>
		[field:NonSerialized()] public event WorkflowActionEventHandler
			ColumnChanging;

		/// <summary>
		/// Occurs when the value of any property has changed.
		/// </summary>
		[field:NonSerialized()] public event WorkflowActionEventHandler
			ColumnChanged;

		/// <summary>
		/// Indicates whether is in txn or not.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Backing ISite Property Store.
		/// </summary>
		private ISite _site = null;

		#endregion

		#region Construction

		/// <summary>
		/// 	Initializes a new instance of the <see cref="WorkflowActionBase"/> class.
		/// </summary>
		public WorkflowActionBase()
		{
			// The pending-edit copy stays null until BeginEdit, so CancelEdit and EndEdit outside
			// an edit leave it untouched.
			entityData = new WorkflowActionEntityData();
			backupData = null;
	}

			
			/// <summary>
		/// 	Initializes a new instance of the <see cref="WorkflowActionBase"/> class.
		/// </summary>
		/// <param name="_workflowId">Workflow Id.</param>
		/// <param name="_actionEnumId">Action Enum Id.</param>
		/// <param name="_parentActionId">Parent Action Id.</param>
        public WorkflowActionBase(System.Int16 _workflowId,System.Int16 _actionEnumId,System.Int16? _parentActionId)
		{
			// State starts as Added because the fresh data object defaults to it; the setters
			// below only move Unchanged to Changed, so it stays Added.
			entityData = new WorkflowActionEntityData();
			backupData = null;

			this.WorkflowId = _workflowId;
			this.ActionEnumId = _actionEnumId;
			this.ParentActionId = _parentActionId;
		}
		
		
		/// <summary>
		/// 	Initalizes a new instance of <see cref="WorkflowActionBase"/> class with the specified <see cref="WorkflowAction"/>.
		/// </summary>
		/// <param name="_workflowId">Workflow Id.</param>
		/// <param name="_actionEnumId">Action Enum Id.</param>
		/// <param name="_parentActionId">Parent Action Id.</param>
		/// <returns><see cref="WorkflowAction"/> class.</returns>
		public static WorkflowAction CreateWorkflowAction(System.Int16 _workflowId, System.Int16 _actionEnumId, System.Int16? _parentActionId)
		{
			// Goes through the property setters, so column events fire and the state rules of each
			// setter apply, unlike assigning the data fields directly.
			WorkflowAction newWorkflowAction = new WorkflowAction();
			newWorkflowAction.WorkflowId = _workflowId;
			newWorkflowAction.ActionEnumId = _actionEnumId;
			newWorkflowAction.ParentActionId = _parentActionId;
			return newWorkflowAction;
		}

		#endregion Construction
		
		#region Public Properties
			
		/// <summary>
		///	Gets or sets the ActionId property.
		///	Represents the database column <c>ActionId</c> of table <c>[WorkflowAction]</c>.
		/// </summary> 
		/// <remarks>
		/// 	<para>Workflow Action.</para>
		/// </remarks>		
		/// <value>This type is <see cref="System.Int16"/>.</value>
		[Required(ErrorMessage="ActionId is required")]
		[ReadOnly(false)]
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int16 ActionId
		{
			get
			{
				return entityData.ActionId; 
			}
			
			set
			{
				// Setting the same value is a no-op: no events, no state change and no tracking
				// side effects.
				if (entityData.ActionId == value)
				{
					return;
				}
				
				// Order matters: changing events see the old value, then the store is written,
				// then changed events see the new value.
				OnPropertyChanging("ActionId");
				OnColumnChanging(WorkflowActionColumn.ActionId, entityData.ActionId);
				entityData.ActionId = value;
				// Keeps the key wrapper in step with the entity; the key's own ActionId setter
				// writes back here, and the equality check above stops that from looping.
				this.EntityId.ActionId = value;
				// Only Unchanged moves to Changed, so an Added or Deleted entity keeps its state
				// when edited.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowActionColumn.ActionId, entityData.ActionId);
				OnPropertyChanged("ActionId");
			}
		}		
		/// <summary>
		///	Gets or sets the WorkflowId property.
		///	Represents the database column <c>WorkflowId</c> of table <c>[WorkflowAction]</c>.
		/// </summary> 
		/// <remarks>
		/// 	<para>Workflow Id.</para>
		/// </remarks>		
		/// <value>This type is <see cref="System.Int16"/>.</value>
		[Required(ErrorMessage="WorkflowId is required")]
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int16 WorkflowId
		{
			get
			{
				return entityData.WorkflowId; 
			}
			
			set
			{
				if (entityData.WorkflowId == value)
				{
					return;
				}
				
				OnPropertyChanging("WorkflowId");
				OnColumnChanging(WorkflowActionColumn.WorkflowId, entityData.WorkflowId);
				entityData.WorkflowId = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowActionColumn.WorkflowId, entityData.WorkflowId);
				OnPropertyChanged("WorkflowId");
			}
		}		
		/// <summary>
		///	Gets or sets the ActionEnumId property.
		///	Represents the database column <c>ActionEnumId</c> of table <c>[WorkflowAction]</c>.
		/// </summary> 
		/// <remarks>
		/// 	<para>Action Enumeration Id.</para>
		/// </remarks>		
		/// <value>This type is <see cref="System.Int16"/>.</value>
		[Required(ErrorMessage="ActionEnumId is required")]
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int16 ActionEnumId
		{
			get
			{
				return entityData.ActionEnumId; 
			}
			
			set
			{
				if (entityData.ActionEnumId == value)
				{
					return;
				}
				
				OnPropertyChanging("ActionEnumId");
				OnColumnChanging(WorkflowActionColumn.ActionEnumId, entityData.ActionEnumId);
				entityData.ActionEnumId = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowActionColumn.ActionEnumId, entityData.ActionEnumId);
				OnPropertyChanged("ActionEnumId");
			}
		}		
		/// <summary>
		///	Gets or sets the ParentActionId property.
		///	Represents the database column <c>ParentActionId</c> of table <c>[WorkflowAction]</c>.
		/// </summary> 
		/// <remarks>
		/// 	<para>Parent Action Id.</para>
		/// </remarks>		
		/// <value>This type is <see cref="System.Int16"/>.</value>
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Int16? ParentActionId
		{
			get
			{
				return entityData.ParentActionId; 
			}
			
			set
			{
				// Nullable comparison: null equals null, and null never equals a value, so
				// clearing or setting the parent counts as a change.
				if (entityData.ParentActionId == value)
				{
					return;
				}
				
				OnPropertyChanging("ParentActionId");
				OnColumnChanging(WorkflowActionColumn.ParentActionId, entityData.ParentActionId);
				entityData.ParentActionId = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowActionColumn.ParentActionId, entityData.ParentActionId);
				OnPropertyChanged("ParentActionId");
			}
		}

		#region HasProperty and HasChildProperty
		
		/// <summary>
		/// Gets or sets the data from the associated <see cref="Workflow"/>.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual Workflow WorkflowIdSource
		{
			// Related objects live in the data store, so BeginEdit/CancelEdit snapshot and restore
			// them together with the column values.
			get { return entityData.WorkflowIdSource; }
			set { entityData.WorkflowIdSource = value; }
		}
		
		/// <summary>
		/// Gets or sets the data from the associated <see cref="WorkflowActionEnum"/>.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual WorkflowActionEnum ActionEnumIdSource
		{
			get { return entityData.ActionEnumIdSource; }
			set { entityData.ActionEnumIdSource = value; }
		}
		
		#endregion HasProperty and HasChildProperty
		
		#endregion Public Properties
		
		#region Data Properties

	/// <summary>
		/// Gets or sets all data from the associated <see cref="WorkflowAction"/> for the specified <c>WorkflowActionOptionCollection</c> property.
		/// </summary>
		/// <remarks>
		/// 	<para>this property uses deep loading 
		/// 	in other words, we can load all the nested sub-properties by doing 
		/// 	L1, L2 and L3 deep loading
		/// 	</para>
		/// <para>
		/// 	L1 load means to load collection property one level deep ie.. 
		/// 	Category.ProductCollection, this will populate the productCollection with Products found in the database.
		/// 	it will not populate sub collection CategoryId property. 
		/// 	</para>
		/// <para>
		/// 	L2 load means to load collection property two level deep ie.. 
		/// 	Category.ProductCollection.CategoryIdSource, this will populate the productCollection with Products found in the database
		/// 	in addition to which it will also populate an object for each loaded product (even though such are not in the database)
		/// 	</para>
		/// <para>
		/// 	L3 load means to load collection property three level deep ie.. 
		/// 	Category.ProductCollection.CategoryIdSource.SupplierIdSource, this will populate the productCollection with Products found in the database
		/// 	in addition to which it will also populate an object for each loaded product (even though such are not in the database) 
		/// 	plus does the L2 inner join query
		/// 	</para>
		/// 
		/// <para>
		/// 	if the property is collection and that it has child property (ending with Source) that needs populating
		/// 	then use the deep loading to to load the collection and sub child property its going to be expensive 
		/// 	operation for the database so use it sparingly
		/// 	</para>
		///	</remarks>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<WorkflowActionOption> WorkflowActionOptionCollection
		{
			// Never returns null, because the data store creates an empty list on first read.
			get { return entityData.WorkflowActionOptionCollection; }
			set { entityData.WorkflowActionOptionCollection = value; }
		}
		/// <summary>
		/// Gets or sets all data from the associated <see cref="WorkflowAction"/> for the specified <c>WorkflowActionOrdering</c> property.
		/// </summary>
		/// <remarks>
		/// 	<para>this property uses deep loading 
		/// 	in other words, we can load all the nested sub-properties by doing 
		/// 	L1, L2 and L3 deep loading
		/// 	</para>
		/// <para>
		/// 	L1 load means to load collection property one level deep ie.. 
		/// 	Category.ProductCollection, this will populate the productCollection with Products found in the database.
		/// 	it will not populate sub collection CategoryId property. 
		/// 	</para>
		/// <para>
		/// 	L2 load means to load collection property two level deep ie.. 
		/// 	Category.ProductCollection.CategoryIdSource, this will populate the productCollection with Products found in the database
		/// 	in addition to which it will also populate an object for each loaded product (even though such are not in the database)
		/// 	</para>
		/// <para>
		/// 	L3 load means to load collection property three level deep ie.. 
		/// 	Category.ProductCollection.CategoryIdSource.SupplierIdSource, this will populate the productCollection with Products found in the database
		/// 	in addition to which it will also populate an object for each loaded product (even though such are not in the database) 
		/// 	plus does the L2 inner join query
		/// 	</para>
		/// 
		/// <para>
		/// 	if the property is collection and that it has child property (ending with Source) that needs populating
		/// 	then use the deep loading to to load the collection and sub child property its going to be expensive 
		/// 	operation for the database so use it sparingly
		/// 	</para>
		///	</remarks>
		[Bindable(BindableSupport.Yes)]
		public virtual WorkflowActionOrdering WorkflowActionOrdering
		{
			get { return entityData.WorkflowActionOrdering; }
			set { entityData.WorkflowActionOrdering = value; }
		}
		
		#endregion
		
		#region Validation
		
		/// <summary>
		/// Add properties validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		
		#endregion
		
		#region Source Based Properties

		
		#endregion
		
		#region TableMetadata Properties

		/// <summary>
		/// Represents the name of the DataSource that this class wraps.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string TableName
		{
			get { return "WorkflowAction"; }
		}

		/// <summary>
		/// Represents the array of columns in the DataSource that this class wraps.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{
				// A new array on every call, so callers may change it without affecting the
				// entity.
				string[] _tableColumns = { "ActionId", "WorkflowId", "ActionEnumId", "ParentActionId" };
				return _tableColumns;
			}
		}
		
		#endregion

		#region Source/Target Sync

		#endregion
		
		#region Events Trigger Methods
		
		/// <summary>
		/// Occurs when the AddNew is called
		/// </summary>
		[field:NonSerialized()] public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the CancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents)
			{
				return;
			}
		
			CancelAddNewEventHandler handler = CancelAddNew;
			if ( handler != null )
			{
				handler(this, EventArgs.Empty);
			}
			
		}

		#endregion
		
		#region IEditableObject and Updateable Members
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored; only the first snapshot counts, matching
			// data-binding grids that call it repeatedly.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as WorkflowActionEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if( inTxn )
			{
				// Restores the whole data store, including state and related objects, from the
				// snapshot taken at BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
					
				// handle some parent collection stuff
				if (bindingIsNew)
				{
					// we're a new object so remove me from the parent collection
					if ( parentCollection != null )
						parentCollection.Remove(this as WorkflowAction);
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if( inTxn )
			{						
				this.backupData = null;  // clear the backup copy
						
				// A row added through binding becomes Added only if something was actually edited;
				// otherwise it simply leaves the new-row state.
				if ( IsDirty )
				{			
					if (bindingIsNew)
					{
						// we're a new object so set state to AddNew as we may want force ourselves to add ourselves to the db later.
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
						bindingIsNew = false;
					}
					else if ( this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged ) 
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				
				// end any outstanding state
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		/// <summary>
		///  Provides encapsulation of the underlying EntityCollection.
		/// </summary>
		[XmlIgnore(), Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<WorkflowAction>; }
		}

		/// <summary>
		/// Called when [entity changed].
		/// </summary>
		private void OnEntityChanged()
		{
			if ( SuppressEntityEvents )
			{
				return;
			}
				      
			// Parent collection notifications wait until an edit ends, so a grid does not see
			// half-finished rows.
			if ( (!inTxn) && parentCollection != null )
			{
				parentCollection.EntityChanged(this as WorkflowAction);
			}
		}

		#endregion
		
		#region Copy Methods
		
		/// <summary>
		/// Creates new <see cref="WorkflowAction"/> instance and copies the values from the current object.
		/// </summary>
		/// <param name="existingCopies">
		/// Hashtable of existing copies.  Copy instances will be added to the<BR>
		///  Hashtable so we can support recursive references.<BR>
		///  Sample:<BR>
		///  <code>
		/// 	WorkflowAction.WorkflowActionSource = workflowAction; 	<br/>  
		/// 	workflowAction.WorkflowActionCollection = WorkflowActionCollection;	<br/>
		/// </code>
		/// 
		/// </param>
		/// <returns>A new <see cref="WorkflowAction"/> instance.</returns>
		protected virtual WorkflowAction Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}


			// create new copy and add it to the hashtable of existing copies
			WorkflowAction newWorkflowAction = new WorkflowAction();
			// Registered before any member is copied so that a cycle back to this entity reuses
			// this copy instead of recursing forever.
			existingCopies.Add(this, newWorkflowAction);
			// Suppresses events while the setters run, so copying raises no column events, parent
			// notifications or tracking changes.
			newWorkflowAction.SuppressEntityEvents = true;


			#region properties
			
			// recurse through each property on this instance and copy
			// references... this implementation allows for recursive
			// references and will handle them properly.
			
			newWorkflowAction.ActionId = this.ActionId;
			// These setters would mark the copy Changed; the state is overwritten with the source
			// state at the end.
			newWorkflowAction.WorkflowId = this.WorkflowId;
			newWorkflowAction.ActionEnumId = this.ActionEnumId;
			newWorkflowAction.ParentActionId = this.ParentActionId;
			

			if (this.WorkflowIdSource != null)
			{ 
				// if the hashtable contains the WorkflowIdSource object, use it
				if ( existingCopies.Contains(this.WorkflowIdSource) )
				{
					// re-use the object that's already been added to the hashtable of existing copies.
					newWorkflowAction.WorkflowIdSource = existingCopies[this.WorkflowIdSource] as Workflow;
				}
				else if (this.WorkflowIdSource != null)
				{
					newWorkflowAction.WorkflowIdSource = MakeCopyOf(this.WorkflowIdSource, existingCopies) as Workflow;
				}	
			}
					

			if (this.ActionEnumIdSource != null)
			{ 
				// if the hashtable contains the ActionEnumIdSource object, use it
				if ( existingCopies.Contains(this.ActionEnumIdSource) )
				{
					// re-use the object that's already been added to the hashtable of existing copies.
					newWorkflowAction.ActionEnumIdSource = existingCopies[this.ActionEnumIdSource] as WorkflowActionEnum;
				}
				else if (this.ActionEnumIdSource != null)
				{
					newWorkflowAction.ActionEnumIdSource = MakeCopyOf(this.ActionEnumIdSource, existingCopies) as WorkflowActionEnum;
				}	
			}
					

			// clone the underlying Entity[] and update the internal collection.
			newWorkflowAction.WorkflowActionOptionCollection = (TList<WorkflowActionOption>) MakeCopyOf(this.WorkflowActionOptionCollection, existingCopies);
			// A null ordering stays null on the copy, while the option collection always gets a
			// (possibly empty) list.
			if ( this.WorkflowActionOrdering != null )
				newWorkflowAction.WorkflowActionOrdering = MakeCopyOf(this.WorkflowActionOrdering, existingCopies) as WorkflowActionOrdering;
		
			#endregion
		
			

			// Must come after the setters, which may have altered the copy's state.
			newWorkflowAction.EntityState = this.EntityState;
			newWorkflowAction.SuppressEntityEvents = false;

			return newWorkflowAction;
		}
		
		/// <summary>
		/// Creates a copy of the current instance.
		/// </summary>
		/// <returns>A copy of the current instance.</returns>
		public virtual WorkflowAction Copy()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Creates new <see cref="WorkflowAction"/> instance and copies the values from the current object.
		/// </summary>
		/// <returns>A new <see cref="WorkflowAction"/> instance.</returns>
		public object Clone()
		{
			return Copy(null);
		}

		/// <summary>
		/// Creates new <see cref="WorkflowAction"/> instance and copies the values from the current object.
		/// </summary>
		/// <param name="existingCopies">
		/// Hashtable of existing copies.  Copy instances will be added to the<BR>
		/// Hashtable so we can support recursive references.<BR>
		///  Sample:<BR>
		///  <code>
		/// 	WorkflowAction.WorkflowActionSource = workflowAction; 	<br/>  
		/// 	workflowAction.WorkflowActionCollection = WorkflowActionCollection;	<br/>
		/// </code>
		/// 
		/// </param>
		/// <returns>A new <see cref="WorkflowAction"/> instance.</returns>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
		/// <summary>
		/// Creates new <see cref="WorkflowAction"/> instance and copies the values from the current object.
		/// </summary>
		/// <param name="x">The object to make clone of.</param>
		/// <returns>A new <see cref="WorkflowAction"/> instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
			{
				return null;
			}

			// Plain ICloneable gives no shared copy map, so objects reached twice get separate
			// copies and cycles are not detected.
			if (x is System.ICloneable)
			{
				return (x as ICloneable).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates new <see cref="WorkflowAction"/> instance and copies the values from the current object.
		/// </summary>
		/// <param name="x">The object to make clone of.</param>
		/// <param name="existingCopies">Hashtable of existing copies.  Copy instances will be added to the
		/// Hashtable so we can support recursive references.</param>
		/// <returns>A new <see cref="WorkflowAction"/> instance.</returns>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null)
			{
				return null;
			}
			if (existingCopies != null && existingCopies.Contains(x))
			{
				return existingCopies[x];
			}

			// ICloneableEx is tried first so the shared map is passed on and shared or circular
			// references are kept as one copy.
			if (x is ICloneableEx)
			{
				return (x as ICloneableEx).Clone(existingCopies);
			}

			if (x is System.ICloneable)
			{
				return (x as ICloneable).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Return a deep clone of the current entity.
		/// </summary>
		/// <returns>A new <see cref="WorkflowAction"/> instance.</returns>
		public virtual WorkflowAction DeepCopy()
		{
			#region DeepCopy Code
			WorkflowAction newWorkflowAction = EntityHelper.Clone<WorkflowAction>(this as WorkflowAction);

			return newWorkflowAction;
			#endregion
		}
		
		#endregion Copy Methods
	
		#region Misc

		/// <summary>
		/// Reject all changes made to the property values.
		/// </summary>
		public override void CancelChanges()
		{
			System.ComponentModel.IEditableObject obj = this;
			obj.CancelEdit();
			// CancelEdit has already restored the snapshot; it is discarded here in favour of the
			// last accepted values, or empty defaults when none were accepted.
			entityData = null;
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as WorkflowActionEntityData;
			}
			else 
			{
				entityData = new WorkflowActionEntityData();
			}
		}
		
		/// <summary>
		/// Accept all changes made to the property values.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// Snapshot of the values now counted as original, used by IsPropertyChanged,
			// HasDataChanged and GetOriginalEntity.
			_originalData = entityData.Clone() as WorkflowActionEntityData;
		}
		
		/// <summary>
		/// Determines whether the specified Column value has changed.
		/// </summary>
		/// <param name="column">The Column to check.</param>
		/// <returns><c>true</c> if the specified Column value has changed; otherwise, <c>false</c>.</returns>
		public bool IsPropertyChanged(WorkflowActionColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
					case WorkflowActionColumn.ActionId:
						return entityData.ActionId != _originalData.ActionId;
					case WorkflowActionColumn.WorkflowId:
						return entityData.WorkflowId != _originalData.WorkflowId;
					case WorkflowActionColumn.ActionEnumId:
						return entityData.ActionEnumId != _originalData.ActionEnumId;
					case WorkflowActionColumn.ParentActionId:
						return entityData.ParentActionId != _originalData.ParentActionId;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the specified Column value has changed.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns><c>true</c> if the specified Column value has changed; otherwise, <c>false</c>.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a member of the column enumeration.
			WorkflowActionColumn column = EntityHelper.GetEnumValue<WorkflowActionColumn>(columnName);
			return IsPropertyChanged(column);
		}
		
		/// <summary>
		/// Determines whether the data has changed.
		/// </summary>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			var Result = false;
			// The short-circuit stops at the first differing column.
			Result = Result || entityData.ActionId != _originalData.ActionId;
			Result = Result || entityData.WorkflowId != _originalData.WorkflowId;
			Result = Result || entityData.ActionEnumId != _originalData.ActionEnumId;
			Result = Result || entityData.ParentActionId != _originalData.ParentActionId;
			return Result;
		}
		
		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns><see cref="WorkflowAction"/></returns>
		public WorkflowAction GetOriginalEntity()
		{
			// The original ActionId is not passed to the factory, so the returned entity has
			// ActionId 0.
			if (_originalData != null)
				return CreateWorkflowAction(_originalData.WorkflowId, _originalData.ActionEnumId, _originalData.ParentActionId);
			else
				return (WorkflowAction)this.Clone();
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The Object to compare to.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// Value equality over the four columns only; related objects and state are ignored.
			return (Object1 is WorkflowActionBase) && ValueEquals(this, Object1 as WorkflowActionBase);
		}
		
		/// <summary>
		/// Gets the hashcode that uniquely identifies the this instance.
		/// </summary>
		/// <returns>A hashcode.</returns>
		public override int GetHashCode()
		{
			// Combines by XOR, so equal entities get equal hashes; a null parent hashes as the
			// empty string. Values change with edits, so an entity used as a hash key must not be
			// edited while stored.
			return this.ActionId.GetHashCode() ^ 
					this.WorkflowId.GetHashCode() ^ 
					this.ActionEnumId.GetHashCode() ^ 
					((this.ParentActionId == null) ? string.Empty : this.ParentActionId.ToString()).GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="WorkflowActionBase"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject">To Object.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="WorkflowActionBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(WorkflowActionBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Static method for checking value equality
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The second object to compare.</param>
		public static bool ValueEquals(WorkflowActionBase Object1,WorkflowActionBase Object2)
		{         			
			// both are null
			if (Object1 == null && Object2 == null)
				return true;

			// one or the other is null, but not both
			if (Object1 == null ^ Object2 == null)
				return false;

			bool result = true;
			// Nullable equality treats two null parent ids as equal.
			result = result && (Object1.ActionId == Object2.ActionId);
			result = result && (Object1.WorkflowId == Object2.WorkflowId);
			result = result && (Object1.ActionEnumId == Object2.ActionEnumId);
			result = result && (Object1.ParentActionId == Object2.ParentActionId);
			return result;
		}

		#endregion
		
		#region Site Implementation
		
		/// <summary>
		/// Represents the <see cref="System.ComponentModel.ISite"/> associated with the
		/// <see cref="T:System.ComponentModel.IComponent"/>.
		/// </summary>
		/// <value></value>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}
		
		/// <summary>
		/// Occurs when the entity is disposed by a call to its <see cref="M:Dispose"/>
		///  method.
		/// </summary>
		/// <remarks>
		/// 	Recipients of this event will be able to locate the event data 
		/// 	by querying the <see cref="Site"/> property.
		/// </remarks>
		[field:NonSerialized()] public event EventHandler Disposed;
		
		/// <summary>
		/// Invokes the Dispose method of the entity and raises the Disposed event.
		/// </summary>
		public virtual void Dispose()
		{
			// Detaches from the parent collection before raising Disposed, so later changes send
			// it no notifications.
			this.parentCollection = null;
			Dispose(true);
			
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Disposes of the entity.
		/// </summary>
		/// <param name="disposing">
		/// True if the Entity is being disposed by managed code.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// check if managed resources should be disposed.
			if (disposing)
			{
				// raise Disposed event
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}		
		#endregion
	
		#region IEntityId Members
		
		/// <summary>
		/// Gets or sets the object identifier.
		/// </summary>
		/// <value>WorkflowActionKey Key.</value>
		[XmlIgnore()]
		public virtual WorkflowActionKey EntityId
		{
			get
			{
				if(_entityId == null)
				{
					// Created lazily from the current ActionId and bound to this entity, so later
					// ActionId edits flow through to it.
					_entityId = new WorkflowActionKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Notify the new setting that we're taking control.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		/// <summary>
		/// Current changed state of entity.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}

		/// <summary>
		/// Represents an unique key for the values of the entity properties.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				if ( entityTrackingKey == null )
					entityTrackingKey = new StringBuilder("WorkflowAction").Append("|").Append( this.ActionId.ToString()).ToString();

				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so once set the key can be replaced but never cleared.
				if ( value != null )
					this.entityTrackingKey = value;
			}
		}		
		
		#endregion IEntityId Members

		#region To String 
		/// <summary>
		/// Return a string that represents the class values.
		/// </summary>
		/// <returns>A string that represents class values</returns>
		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"{5}{4}- ActionId: {0}{4}- WorkflowId: {1}{4}- ActionEnumId: {2}{4}- ParentActionId: {3}{4}{6}",
				this.ActionId,this.WorkflowId,this.ActionEnumId,this.ParentActionId,Environment.NewLine,this.GetType(),(this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error)));
		}
		#endregion
		
		#region Util Methods

		/// <summary>
		/// Called when [column changing].
		/// </summary>
		public virtual void OnColumnChanging(WorkflowActionColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		public virtual void OnColumnChanged(WorkflowActionColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Called when [column changing].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(WorkflowActionColumn column, object value)
		{
			// With tracking of changed entities off, a tracked, not-yet-added entity leaves the
			// entity manager on its first edit, before events are checked.
			if (IsEntityTracked && this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			if (SuppressEntityEvents)
			{
				return;
			}

			WorkflowActionEventHandler handler = ColumnChanging;
			if (handler != null)
			{
				handler(this, new WorkflowActionEventArgs(column, value));
			}
		}
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(WorkflowActionColumn column, object value)
		{
			if (SuppressEntityEvents)
			{
				return;
			}
			WorkflowActionEventHandler handler = ColumnChanged;
			if (handler != null)
			{
				handler(this, new WorkflowActionEventArgs(column, value));
			}

			// Runs only when events are not suppressed, so copies and suppressed updates never
			// notify the parent collection.
			OnEntityChanged();
		}

		#endregion

		#region Data Properties

		/// <summary>
		/// Holds data for public properties of <see cref="WorkflowActionBase"/> class.
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowActionEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// 	Initializes a new instance of the <see cref="WorkflowActionEntityData"/> class.
			/// </summary>
			public WorkflowActionEntityData()
			{
			}
			
			#region Public Properties

			/// <summary>
			/// Specifies the entity state.
			/// </summary>
			private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;

			[Browsable(false), XmlIgnore()]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			
			/// <summary>
			/// Public fields rather than properties, so writing them directly bypasses events and
			/// state changes.
			/// </summary>
			public System.Int16 ActionId = (System.Int16) 0;
			public System.Int16 WorkflowId = (System.Int16) 0;
			public System.Int16 ActionEnumId = (System.Int16) 0;
			public System.Int16? ParentActionId = (System.Int16?) null;
			
				#region HasProperty and HasChildProperty

				/// <summary>
				/// Stores Workflow for WorkflowId.
				/// </summary>
				private Workflow _workflowIdSource = null;
				
				/// <summary>
				/// Gets or sets the data for the associated <see cref="Workflow"/> object.
				/// </summary>
				[XmlIgnore()]
				[Browsable(false)]
				public virtual Workflow WorkflowIdSource
				{
					get { return _workflowIdSource; }
					set { _workflowIdSource = value; }
				}
				
				/// <summary>
				/// Stores WorkflowActionEnum for ActionEnumId.
				/// </summary>
				private WorkflowActionEnum _actionEnumIdSource = null;
				
				/// <summary>
				/// Gets or sets the data for the associated <see cref="WorkflowActionEnum"/> object.
				/// </summary>
				[XmlIgnore()]
				[Browsable(false)]
				public virtual WorkflowActionEnum ActionEnumIdSource
				{
					get { return _actionEnumIdSource; }
					set { _actionEnumIdSource = value; }
				}
				
				#endregion HasProperty and HasChildProperty
	
			#endregion Public Properties

	
			#region Collections and child properties

			private TList<WorkflowActionOption> _workflowActionOptionActionId;
			public TList<WorkflowActionOption> WorkflowActionOptionCollection
			{
				get
				{
					// no data loaded, so we create a blank collection.
					if (_workflowActionOptionActionId == null)
					{
						// An empty list created on first read; a Clone made before any read keeps
						// this slot null.
						_workflowActionOptionActionId = new TList<WorkflowActionOption>(); 
					}

					return _workflowActionOptionActionId;
				}
				set { _workflowActionOptionActionId = value; }
			}
		
			private WorkflowActionOrdering _workflowActionOrderingWorkflowActionId;
			public WorkflowActionOrdering WorkflowActionOrdering
			{
				get { return _workflowActionOrderingWorkflowActionId; }
				set { _workflowActionOrderingWorkflowActionId = value; }
			}
		
		
			#endregion

			#region ICloneable Members
			
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				WorkflowActionEntityData _tmp = new WorkflowActionEntityData();
				
				_tmp.ActionId = this.ActionId;
				_tmp.WorkflowId = this.WorkflowId;
				_tmp.ActionEnumId = this.ActionEnumId;
				_tmp.ParentActionId = this.ParentActionId;
				
				#region Source Properties

				// This plain Clone copies related objects without a shared map, so a cycle through
				// them would recurse without end.
				if (this.WorkflowIdSource != null)
					_tmp.WorkflowIdSource = WorkflowActionBase.MakeCopyOf(this.WorkflowIdSource) as Workflow;
				
				if (this.ActionEnumIdSource != null)
					_tmp.ActionEnumIdSource = WorkflowActionBase.MakeCopyOf(this.ActionEnumIdSource) as WorkflowActionEnum;
				#endregion Source Properties

					if (this._workflowActionOptionActionId != null)
						_tmp.WorkflowActionOptionCollection = (TList<WorkflowActionOption>) MeltaRex.NetTiers.Entities.WorkflowActionBase.MakeCopyOf(this.WorkflowActionOptionCollection);
					if (this._workflowActionOrderingWorkflowActionId != null)
						_tmp.WorkflowActionOrdering = (WorkflowActionOrdering) MeltaRex.NetTiers.Entities.WorkflowActionBase.MakeCopyOf(this.WorkflowActionOrdering); 
			
				
				_tmp.EntityState = this.EntityState;			
				
				return _tmp;
			}

			/// <summary>
			/// Creates new <see cref="WorkflowAction"/> instance and copies the values from the current object.
			/// </summary>
			/// <param name="existingCopies">
			/// Hashtable of existing copies.  Copy instances will be added to the<BR>
			///  Hashtable so we can support recursive references.<BR>
			///  Sample:<BR>
			///  <code>
			/// 	WorkflowAction.WorkflowActionSource = workflowAction; 	<br/>  
			/// 	workflowAction.WorkflowActionCollection = WorkflowActionCollection;	<br/>
			/// </code>
			/// 
			/// </param>
			/// <returns>A new <see cref="WorkflowAction"/> instance.</returns>
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				if (existingCopies == null)
						existingCopies = new Hashtable();

				WorkflowActionEntityData _tmp = new WorkflowActionEntityData();
				
				_tmp.ActionId = this.ActionId;
				_tmp.WorkflowId = this.WorkflowId;
				_tmp.ActionEnumId = this.ActionEnumId;
				_tmp.ParentActionId = this.ParentActionId;
				#region Source Properties

				if (this.WorkflowIdSource != null)
				{ 
					// if the hashtable contains the WorkflowIdSource object, use it.
					if ( existingCopies.Contains(this.WorkflowIdSource) )
					{
						// re-use the object that's already been added to the hashtable of existing copies.
						_tmp.WorkflowIdSource = existingCopies[this.WorkflowIdSource] as Workflow;
					}
					else if (this.WorkflowIdSource != null)
					{
						_tmp.WorkflowIdSource = WorkflowActionBase.MakeCopyOf(this.WorkflowIdSource, existingCopies) as Workflow;
					}	
				}
						
				
				if (this.ActionEnumIdSource != null)
				{ 
					// if the hashtable contains the ActionEnumIdSource object, use it.
					if ( existingCopies.Contains(this.ActionEnumIdSource) )
					{
						// re-use the object that's already been added to the hashtable of existing copies.
						_tmp.ActionEnumIdSource = existingCopies[this.ActionEnumIdSource] as WorkflowActionEnum;
					}
					else if (this.ActionEnumIdSource != null)
					{
						_tmp.ActionEnumIdSource = WorkflowActionBase.MakeCopyOf(this.ActionEnumIdSource, existingCopies) as WorkflowActionEnum;
					}	
				}
						
				#endregion Source Properties
				
					// Unlike the plain Clone, this reads the collection property, so a missing
					// list becomes an empty copied list.
					_tmp.WorkflowActionOptionCollection = (TList<WorkflowActionOption>) MeltaRex.NetTiers.Entities.WorkflowActionBase.MakeCopyOf(this.WorkflowActionOptionCollection, existingCopies);
					_tmp.WorkflowActionOrdering = (WorkflowActionOrdering) MeltaRex.NetTiers.Entities.WorkflowActionBase.MakeCopyOf(this.WorkflowActionOrdering, existingCopies); 
			
				
				_tmp.EntityState = this.EntityState;

				return _tmp;
			}

			#endregion ICloneable Members

		}
		#endregion

		#region delegate methods
		/// <summary>
		/// Represents the method that handles the <see cref="WorkflowActionBase.CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		#endregion
	} // End of Class
	#endregion	
}  // End of namespace
