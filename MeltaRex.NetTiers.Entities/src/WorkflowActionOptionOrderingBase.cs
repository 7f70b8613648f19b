#region Using Directives
using System;
using System.Data;
using System.Text;
using System.Xml.Serialization;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;

using System.Data.SqlClient;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionOptionOrderingKey

	/// <summary>
	/// Represents the key structure of the <c>WorkflowActionOptionOrdering</c> entity.
	/// This structure enables to get a reference to a <c>WorkflowActionOptionOrdering</c> object.
	/// </summary>
	/// <remarks>
	/// The <see cref="WorkflowActionOptionOrderingKey"/> structure is mainly used by the:
	/// <list type="bullet">
	/// <item><term>WorkflowActionOptionOrdering.EntityId</term></item>
	/// </list>
	/// </remarks>
	/// <seealso cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionOrdering"/>
	[CLSCompliant(true), Serializable]
	public class WorkflowActionOptionOrderingKey : EntityKeyBase
	{		
		#region Instance variables
		
		private WorkflowActionOptionOrderingBase _entity;
		private short _workflowActionOptionId;
		
		#endregion Instance variables
		
		#region Constructors
	
		/// <summary>
		/// Creates a new instance of the <see cref="WorkflowActionOptionOrderingKey"/> class.
		/// </summary>
		public WorkflowActionOptionOrderingKey() {}
		
		/// <summary>
		/// Creates a new instance of the <see cref="WorkflowActionOptionOrderingKey"/> class.
		/// </summary>
		/// <param name="entity">The entity object to create the key.</param>
		public WorkflowActionOptionOrderingKey(WorkflowActionOptionOrderingBase entity)
		{
			// Entity is set before the id. Otherwise the id assignment below would have no entity
			// to push into, and a later change to the key would not reach the entity.
			this.Entity = entity;
			if (entity != null)
			{
				// This writes the entity's own value back into it through the setter, which is a
				// no-op on the entity side because the value is unchanged.
				this.WorkflowActionOptionId = entity.WorkflowActionOptionId;
				}
			}
			
		/// <summary>
		/// Creates a new instance of the <see cref="WorkflowActionOptionOrderingKey"/> class.
		/// </summary>
		/// <param name="_workflowActionOptionId">The workflow action option identifier.</param>
		public WorkflowActionOptionOrderingKey(short _workflowActionOptionId)
		{
			this.WorkflowActionOptionId = _workflowActionOptionId;
		}
		
		#endregion Constructors
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the <see cref="WorkflowActionOptionOrderingBase"/> object to create the key.
		/// </summary>
		public WorkflowActionOptionOrderingBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}		
				
		/// <summary>
		/// Gets or sets the WorkflowActionOptionId property.
		/// </summary>
		public short WorkflowActionOptionId
		{
			get
			{
				return _workflowActionOptionId; 
			}
	
			set 
			{
				// This pushes the value into the bound entity so the key and the entity keep the
				// same id. The entity's setter writes back here, and the recursion stops because
				// the entity returns early once its stored value equals the new one.
				if ( this.Entity != null )
				{
					this.Entity.WorkflowActionOptionId = value;
				}
	
				_workflowActionOptionId = value;
			}
		}
		
		#endregion Properties
		
		#region Methods
		
		/// <summary>
		/// Loads values from a <see cref="IDictionary"/>.
		/// This method is used by the <see cref="DataRepository">DataRepository.LoadEntityKey()</see> methods.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "WorkflowActionOptionId" entry loads as 0 rather than
				// throwing. Any other value is converted to short, so a value outside the short
				// range fails in the conversion.
				WorkflowActionOptionId = values["WorkflowActionOptionId"] == null ? (short) 0 : (short) EntityUtil.ChangeType(values["WorkflowActionOptionId"], typeof(short));
			}
		}
		
		/// <summary>
		/// Converts this entity key to a <see cref="IDictionary"/>.
		/// </summary>
		/// <returns>Returns a <see cref="IDictionary"/> that contains the key(s).</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary map = new Hashtable();
			map.Add("WorkflowActionOptionId", this.WorkflowActionOptionId);
			return map;
		}
		
		/// <summary>
        /// Generates a text string that describes the current entity.
		/// </summary>
		/// <returns>Returns a text string that describes the current entity.</returns> 
	    public override string ToString()
		{
			return string.Format("WorkflowActionOptionId: {0}{1}", this.WorkflowActionOptionId, System.Environment.NewLine);
		}

		#endregion Methods
	}
	#endregion WorkflowActionOptionOrderingKey
	
	#region WorkflowActionOptionOrderingBase
	
	/// <summary>
	/// Encapsulates the 'WorkflowActionOptionOrdering' table
	/// </summary>
	/// <remarks>
	///  The row associated with this object is a "parent" row. The entity exposing this class is intended to be used as a parent class.
	/// </remarks>
	/// <seealso cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionOrdering"/>
	/// <see cref="WorkflowActionOptionOrderingKey"/>
	[CLSCompliant(true), Serializable]
	[DataObject]
	public abstract class WorkflowActionOptionOrderingBase
		: EntityBase, IWorkflowActionOptionOrdering, IEntityId<WorkflowActionOptionOrderingKey>
	{	
		#region Variable Declarations
		
		private WorkflowActionOptionOrderingEntityData entityData;
		private WorkflowActionOptionOrderingEntityData _originalData;
		private WorkflowActionOptionOrderingEntityData backupData;
		
		private string entityTrackingKey;
		
		[NonSerialized]
		private TList<WorkflowActionOptionOrdering> parentCollection;
		
		private WorkflowActionOptionOrderingKey _entityId;
				
		#endregion Variable Declarations
		
		#region Events
			
		/// <summary>
		/// Fires when the object is about to be modified. Occurs before OnColumnChanging and OnPropertyChanging.
		/// </summary>
		[field:NonSerialized]
		public event WorkflowActionOptionOrderingEventHandler ColumnChanging;
		
		/// <summary>
		/// Fires after the object has been modified. Occurs after OnColumnChanged and OnPropertyChanged.
		/// </summary>
		[field:NonSerialized]
		public event WorkflowActionOptionOrderingEventHandler ColumnChanged;
		
		#endregion Events

		#region Transaction related Variable Declaration

		private bool inTxn = false;
		
		#endregion

		#region Component Designer
			
		private System.ComponentModel.ISite _site = null;

		#endregion Component Designer
		
		#region Constructors
	
		/// <summary>
		/// Creates a new instance of the <see cref="WorkflowActionOptionOrderingBase"/> class.
		/// </summary>
		public WorkflowActionOptionOrderingBase()
		{
			this.entityData = new WorkflowActionOptionOrderingEntityData();
			this.backupData = null;						
		}
	
		/// <summary>
		/// Creates a new <see cref="WorkflowActionOptionOrderingBase"/> instance.
		/// </summary>
		/// <param name="_workflowActionOptionId">The workflow action option identifier.</param>
		/// <param name="_ordering"></param>
		public WorkflowActionOptionOrderingBase(short _workflowActionOptionId, short _ordering)
		{
			this.entityData = new WorkflowActionOptionOrderingEntityData();
			this.backupData = null;

			// Assigned through the property so the key and the events stay in step. With events
			// not yet subscribed, only the key is affected.
			this.WorkflowActionOptionId = _workflowActionOptionId;
			this.Ordering = _ordering;
		}

		/// <summary>
		/// Builds the concrete type through its setters, so the result starts as Added, like the
		/// constructors.
		/// </summary>
		public static WorkflowActionOptionOrdering CreateWorkflowActionOptionOrdering(short _workflowActionOptionId, short _ordering)
		{
			WorkflowActionOptionOrdering newWorkflowActionOptionOrdering = new WorkflowActionOptionOrdering();
			newWorkflowActionOptionOrdering.WorkflowActionOptionId = _workflowActionOptionId;
			newWorkflowActionOptionOrdering.Ordering = _ordering;
			return newWorkflowActionOptionOrdering;
		}
	
		#endregion Constructors
				
		#region Public Properties

		/// <summary>
		/// 	Gets or sets the WorkflowActionOptionId property.
		/// </summary>
		/// <value>This type is smallint.</value>
		/// <seealso cref="WorkflowActionOption"/>
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage="WorkflowActionOptionId is required")]
		[Description("")]
		[Bindable(true)]
		public virtual short WorkflowActionOptionId
		{
			get
			{
				return entityData.WorkflowActionOptionId;
			}
			
			set
			{
				if (entityData.WorkflowActionOptionId == value)
					return; // value not changed.
					
				OnPropertyChanging("WorkflowActionOptionId");
				OnColumnChanging(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn.WorkflowActionOptionId, entityData.WorkflowActionOptionId);
				// The data field is written before the key, and the order matters. The key's
				// setter writes the value back into this entity, and that re-entry stops at the
				// "value not changed" check only because entityData already holds the new value.
				entityData.WorkflowActionOptionId = value;
				// This reads EntityId, which creates the key on first use. The key's constructor
				// copies WorkflowActionOptionId from this entity, and the next line then sets the
				// same value again, so the two cannot drift apart.
				this.EntityId.WorkflowActionOptionId = value;
			if (this.EntityState == EntityState.Unchanged)
				this.EntityState = EntityState.Changed;
				OnColumnChanged(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn.WorkflowActionOptionId, entityData.WorkflowActionOptionId);
				OnPropertyChanged("WorkflowActionOptionId");

			}
		}
		#region OriginalWorkflowActionOptionId property
	
		/// <summary>
		/// This property exposes the original entity column's data.  It is commonly used 
		/// to retrieve values for use in historical records, fkey keys, mapping tables
		/// or comparasions.
		/// </summary>
		[Browsable(false)]
		public virtual short OriginalWorkflowActionOptionId
		{
			get { return entityData.OriginalWorkflowActionOptionId; }
			set { entityData.OriginalWorkflowActionOptionId = value; }
		}
		#endregion
		
		/// <summary>
		/// 	Gets or sets the Ordering property.
		/// </summary>
		/// <value>This type is smallint.</value>
		/// <remarks>
		/// </remarks>
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage="Ordering is required")]
		[Description("")]
		[Bindable(true)]
		public virtual short Ordering
		{
			get
			{
				return entityData.Ordering;
			}
			
			set
			{
				if (entityData.Ordering == value)
					return; // value not changed.
					
				OnPropertyChanging("Ordering");
				OnColumnChanging(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn.Ordering, entityData.Ordering);
				entityData.Ordering = value;
			if (this.EntityState == EntityState.Unchanged)
				this.EntityState = EntityState.Changed;
				OnColumnChanged(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn.Ordering, entityData.Ordering);
				OnPropertyChanged("Ordering");

			}
		}

		#region WorkflowActionOptionIdSource	
		/// <summary>
		/// 	Gets or sets the WorkflowActionOption entity 
		/// </summary>
		/// <value>The <see cref="WorkflowActionOption" /> entity.</value>
		/// <remarks>
		/// </remarks>
		/// <seealso cref="WorkflowActionOption"/>
		[XmlIgnore]
		[Browsable(false), Bindable(true)]
		public virtual WorkflowActionOption WorkflowActionOptionIdSource
		{
			get
			{
				return entityData.WorkflowActionOptionIdSource;
			}
			
			set
			{
				entityData.WorkflowActionOptionIdSource = value; 
			}
		}
		#endregion
		#endregion
		
		#region Validation
			
		/// <summary>
		/// Add validation rules for the entity.
		/// The validation rules will be evaluated when calling the Validate() method from the BusinessRulesBase.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		
		#endregion
		
		#region Misc

		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "WorkflowActionOptionOrdering"; }
		}
		
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			// A new array is returned on each call, so callers may change it without affecting
			// other callers.
			get { return new string[]{"WorkflowActionOptionId","Ordering"}; }
		}
			
		#endregion
		#region IEditableObject Members
		
		/// <summary>
		///  Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		/// <summary>
		///  Occurs when the CancelEdit method is called.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
				
		/// <summary>
		///  Raises the CancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
			// Suppressed events also silence CancelAddNew.
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// Only the first BeginEdit takes a snapshot, so nested BeginEdit calls from a binding
			// list cannot overwrite the state that CancelEdit must restore.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as WorkflowActionOptionOrderingEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Cancels an edit on an object.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The snapshot itself becomes the live data, so it is not reused. backupData is
				// cleared so that a later CancelEdit without a new BeginEdit does nothing.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
			// A row added through a binding list and cancelled before EndEdit is taken back out of
			// its collection, so the list never keeps an uncommitted new row.
			if (this.bindingIsNew)
			{
				if (this.parentCollection != null)
					parentCollection.Remove((WorkflowActionOptionOrdering) this);
			}
			}
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				if (IsDirty)
				{
				// A new binding row with real edits becomes Added when the edit is committed.
				// Edits to an existing Unchanged row mark it Changed, and Added or Deleted states
				// are left as they are.
				if (this.bindingIsNew)
				{
					this.EntityState = EntityState.Added;
					this.bindingIsNew = false;
				}
				else if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				}
				// The new-row flag is cleared even when nothing changed, so a later CancelEdit no
				// longer removes this row from its collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
		#endregion
		
		#region Parent/Child EntityCollection Properties
		
		/// <summary>
		/// Gets or sets the collection that contains this <see cref="WorkflowActionOptionOrderingBase"/>
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set
			{
			// Anything that is not a TList of this entity type is stored as null, so change
			// notices and cancel-removal then go nowhere.
			parentCollection = value as TList<WorkflowActionOptionOrdering>;
			}
		}
		#endregion
		
		#region Entity Utility Methods
		
		/// <summary>
		/// Entity Change Firing
		/// </summary>
		private void OnEntityChanged()
		{
			// No change notice goes to the parent collection while an IEditableObject edit is
			// open, so the list is told about edits only once they are settled.
			if (!SuppressEntityEvents && !inTxn)
			{
	    		if (parentCollection != null)
	    		{
					parentCollection.EntityChanged(this as WorkflowActionOptionOrdering);
				}
			}
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="WorkflowActionOptionOrdering"/> class.
		/// </summary>
		protected virtual WorkflowActionOptionOrdering Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			WorkflowActionOptionOrdering newWorkflowActionOptionOrdering = new WorkflowActionOptionOrdering();
			// The copy is registered before its source is copied. A source graph that refers back
			// to this entity then finds the copy in existingCopies instead of looping forever.
			existingCopies.Add(this, newWorkflowActionOptionOrdering);
			// Events are switched off while the fields are set, so building the copy raises no
			// ColumnChanging, ColumnChanged or collection notices.
			newWorkflowActionOptionOrdering.SuppressEntityEvents = true;
			
					newWorkflowActionOptionOrdering.WorkflowActionOptionId = this.WorkflowActionOptionId;
					newWorkflowActionOptionOrdering.OriginalWorkflowActionOptionId = this.OriginalWorkflowActionOptionId;
					newWorkflowActionOptionOrdering.Ordering = this.Ordering;

					// A source already copied in this pass is reused, so two entities that share
					// one source still share one copy.
					if (this.WorkflowActionOptionIdSource != null && existingCopies.Contains(this.WorkflowActionOptionIdSource))
					{
						newWorkflowActionOptionOrdering.WorkflowActionOptionIdSource = existingCopies[this.WorkflowActionOptionIdSource] as WorkflowActionOption;
					}
					else
					{
						newWorkflowActionOptionOrdering.WorkflowActionOptionIdSource = MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingBase.MakeCopyOf(this.WorkflowActionOptionIdSource, existingCopies) as MeltaRex.NetTiers.Entities.WorkflowActionOption;
					}
			// The state is copied last. It then overrides whatever the setters above left behind.
			// A fresh entity starts as Added, and this line carries over, for example, Unchanged
			// from the original.
			newWorkflowActionOptionOrdering.EntityState = this.EntityState;
			newWorkflowActionOptionOrdering.SuppressEntityEvents = false;
			return newWorkflowActionOptionOrdering;
		}
			
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public virtual WorkflowActionOptionOrdering Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Makes a copy of the specified object. If the object (x) implements ICloneable 
		/// then it is used to get the copy otherwise a shallow copy is made. 
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			else if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}
			else
			{
				// Objects that cannot be cloned cause an exception rather than being shared by
				// reference between the original and the copy.
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Makes a copy of the specified object. If the object implements ICloneableEx
		/// then it is used, otherwise standard ICloneable.Clone() is used.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			else if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			else if (x is ICloneableEx)
			{
				// ICloneableEx is tried first because it passes existingCopies along and so keeps
				// shared references and cycles intact. Plain ICloneable loses that map.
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
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <returns>
		/// A new <see cref="WorkflowActionOptionOrdering"/> object.
		/// </returns>
		public virtual WorkflowActionOptionOrdering DeepCopy()
		{
			return EntityHelper.Clone<WorkflowActionOptionOrdering>(this as WorkflowActionOptionOrdering);
		}
		
		
		#endregion
		
		#region Entity Specific Mementos
		
		#region WorkflowActionOptionOrderingEntityData class
		/// <summary>
		/// This class encapsulate all the 'strong typed' private member variables.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowActionOptionOrderingEntityData : ICloneable, ICloneableEx
		{
			public short WorkflowActionOptionId = 0;
			public short OriginalWorkflowActionOptionId = 0;
			public short Ordering = 0;
			private WorkflowActionOption _workflowActionOptionIdSource = null;
			[XmlIgnore]
			[Browsable(false)]
			public virtual WorkflowActionOption WorkflowActionOptionIdSource
			{
				get { return _workflowActionOptionIdSource; }
				set { _workflowActionOptionIdSource = value; }
			}
			
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				WorkflowActionOptionOrderingEntityData _tmp = new WorkflowActionOptionOrderingEntityData();
				_tmp.WorkflowActionOptionId = this.WorkflowActionOptionId;
				_tmp.OriginalWorkflowActionOptionId = this.OriginalWorkflowActionOptionId;
				_tmp.Ordering = this.Ordering;
				if (this.WorkflowActionOptionIdSource != null)
					_tmp.WorkflowActionOptionIdSource = WorkflowActionOptionOrderingBase.MakeCopyOf(this.WorkflowActionOptionIdSource) as WorkflowActionOption;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();
				WorkflowActionOptionOrderingEntityData _tmp = new WorkflowActionOptionOrderingEntityData();
				_tmp.WorkflowActionOptionId = this.WorkflowActionOptionId;
				_tmp.OriginalWorkflowActionOptionId = this.OriginalWorkflowActionOptionId;
				_tmp.Ordering = this.Ordering;
				if (this.WorkflowActionOptionIdSource != null)
				{
					// Same reuse rule as in Copy: one original source maps to one copy within a
					// single cloning pass.
					if (existingCopies.Contains(this.WorkflowActionOptionIdSource))
						_tmp.WorkflowActionOptionIdSource = existingCopies[this.WorkflowActionOptionIdSource] as WorkflowActionOption;
					else
						_tmp.WorkflowActionOptionIdSource = WorkflowActionOptionOrderingBase.MakeCopyOf(this.WorkflowActionOptionIdSource, existingCopies) as WorkflowActionOption;
				}
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// New data starts as Added, so an entity built with the constructors counts as a new
			/// row until its state is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// Represents the current state of the entity.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion
		#endregion Entity Specific Mementos

		#region IEntity Members
		/// <summary>
		/// Current Entity's Transaction/Tracking Key
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once, on first read, from the id at that moment. For example,
				// id 5 gives "WorkflowActionOptionOrdering|5". Later changes to
				// WorkflowActionOptionId do not rebuild it.
				if ( entityTrackingKey == null )
				{
					this.entityTrackingKey = new StringBuilder("WorkflowActionOptionOrdering")
					.Append("|").Append( this.entityData.WorkflowActionOptionId.ToString() ).ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the cached key can only be replaced, never
				// cleared.
				if (value != null)
					 entityTrackingKey = value;
			}
		}		
		#endregion
		
		#region ToString Method
	
		/// <summary>
		/// String representation of the <see cref="WorkflowActionOptionOrderingBase"/> instance.
		/// </summary>
		/// <returns>String representing the current <see cref="WorkflowActionOptionOrderingBase"/> instance.</returns>
		public override string ToString()
		{
			// Error text is appended only when there is some. The type name leads so that entities
			// of different types can be told apart in logs.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
				@"{3}{2}- WorkflowActionOptionId: {0}{2}- Ordering: {1}{2}{4}",
				WorkflowActionOptionId, Ordering, System.Environment.NewLine, GetType(), (Error.Length == 0) ? String.Empty : "- Error: " + Error + "\n");
		}
		#endregion
		#region Column Changed, Changing events
		
		public virtual void OnColumnChanging(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		public virtual void OnColumnChanged(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn column)
		{
			OnColumnChanged(column, null);
		}
				
		public virtual void OnColumnChanging(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn column, object value)
		{
			// For an entity that is no longer Added, the first change removes it from the
			// EntityManager's tracking unless the manager tracks changed entities. This happens
			// even when events are suppressed.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			if (!SuppressEntityEvents)
			{
				// The handler is copied to a local first, so an unsubscribe on another thread
				// between the null check and the call cannot cause a null call.
				WorkflowActionOptionOrderingEventHandler handler = this.ColumnChanging;
				if (handler != null)
				{
					handler(this, new WorkflowActionOptionOrderingEventArgs(column, value));
				}
			}
		}
		
		public virtual void OnColumnChanged(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowActionOptionOrderingEventHandler handler = this.ColumnChanged;
				if (handler != null)
				{
					handler(this, new WorkflowActionOptionOrderingEventArgs(column, value));
				}
				// The collection is notified only after the ColumnChanged handlers have run, and
				// only when events are not suppressed.
				this.OnEntityChanged();
			}
		}
		#endregion
		
		#region Serialization/Equality code

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="WorkflowActionOptionOrderingBase"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with the current <see cref="WorkflowActionOptionOrderingBase"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current
		/// <see cref="System.Object"/>; otherwise, <c>false</c>.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects of other types count as unequal instead of throwing on the cast.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is WorkflowActionOptionOrderingBase)
			return ValueEquals(this, (WorkflowActionOptionOrderingBase)Object1);
			return false;
		}
		
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash uses the same two fields as ValueEquals, so equal entities give equal
			// hashes. For example, id 3 and ordering 5 give 3 ^ 5 = 6. Swapped values, id 5 and
			// ordering 3, give the same hash.
			return ( WorkflowActionOptionId.GetHashCode() ^ Ordering.GetHashCode() );
		}

		/// <summary>
		/// Determines whether the specified <see cref="WorkflowActionOptionOrdering"/> instances are considered equal.
		/// </summary>
		/// <returns><c>true</c> if the <see cref="WorkflowActionOptionOrdering"/> instances are equal; otherwise, <c>false</c>.</returns>
		public virtual bool Equals(WorkflowActionOptionOrderingBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="WorkflowActionOptionOrdering"/> instances are considered equal by comparing the instance values.
		/// </summary>
		/// <param name="Object1">The first <c>WorkflowActionOptionOrdering</c> to compare.</param>
		/// <param name="Object2">The second <c>WorkflowActionOptionOrdering</c> to compare.</param>
		/// <returns><c>true</c> if the <see cref="WorkflowActionOptionOrdering"/> instances are equal; otherwise, <c>false</c>.</returns>
		public static bool ValueEquals(WorkflowActionOptionOrderingBase Object1, WorkflowActionOptionOrderingBase Object2)
		{
			// Two nulls are equal. The XOR on the next line returns false when exactly one side is
			// null, so the field reads below never see a null.
			if (Object1 == null && Object2 == null) return true;
			if (Object1 == null ^ Object2 == null) return false;

			bool equal = true;
			if (Object1.WorkflowActionOptionId != Object2.WorkflowActionOptionId) equal = false;
			if (Object1.Ordering != Object2.Ordering) equal = false;
			return equal;
		}
		#endregion

		#region- Clone Methods -
		/// <summary>
		/// Clone the base.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Clone the base.
		/// </summary>
		/// <param name="existingCopies"></param>
		/// <returns></returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		} 
		#endregion

		#region Component Designer

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		#endregion Component Designer

		#region IDisposable Members

		/// <summary>
		/// Gets or sets the event handler (delegate) for the Disposed event.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public virtual void Dispose()
        {
			// The collection link is dropped before Disposed is raised, so handlers cannot reach
			// the collection through this entity.
			this.parentCollection = null;
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Disposes the specified disposing.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
				// Disposed is raised only on the explicit Dispose path, never from a finalizer.
				if (Disposed != null)
					Disposed(this, System.EventArgs.Empty);
			}
		}
		#endregion IDisposable Members
		
		#region EntityId
		/// <summary>
		/// Gets or sets the underlying <see cref="WorkflowActionOptionOrderingKey"/> property.
		/// </summary>
		[XmlIgnore]
		public virtual WorkflowActionOptionOrderingKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created on demand and bound to this entity, so setting its id
					// also updates this entity.
					_entityId = new WorkflowActionOptionOrderingKey(this);
				}
			
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// An assigned key is bound to this entity, and its id changes then write
					// through. The key's current id is not copied into the entity here.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		#endregion 
		
		#region EntityState
		/// <summary>
		/// Gets or sets the entity state.
		/// This property is used by the EntityManager.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion 
		
		#region HasDataChanged
		/// <summary>
		/// Returns true if the current object has been modified. Otherwise, returns false.
		/// </summary>
		/// <seealso cref="IsPropertyChanged(MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn column)"/>
		/// <seealso cref="MeltaRex.NetTiers.Entities.BusinessRulesBase.HasErrors"/>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowActionOptionOrderingColumn>(columnName));
		}
		
		/// <summary>
		/// Gets a value indicating whether the property specified by the column was changed.
		/// </summary>
		/// <param name="column">The column to test.</param>
		/// <returns></returns>
		/// <seealso cref="HasDataChanged()"/>
		/// <seealso cref="MeltaRex.NetTiers.Entities.BusinessRulesBase.HasErrors"/>
		public bool IsPropertyChanged(WorkflowActionOptionOrderingColumn column)
		{
			if (_originalData == null)
				return true;
			switch ( column )
			{
				case MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn.WorkflowActionOptionId:
					// Changes are measured against the snapshot taken by AcceptChanges, not
					// against the value before the last setter call.
					return entityData.WorkflowActionOptionId != _originalData.WorkflowActionOptionId;
				case MeltaRex.NetTiers.Entities.WorkflowActionOptionOrderingColumn.Ordering:
					return entityData.Ordering != _originalData.Ordering;
			}
			return false;
		}

		
		/// <summary>
		/// Returns true if the current object data has been modified. Otherwise, returns false.
		/// </summary>
		/// <seealso cref="IsPropertyChanged(WorkflowActionOptionOrderingColumn column)"/>
		/// <seealso cref="MeltaRex.NetTiers.Entities.BusinessRulesBase.HasErrors"/>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = default(bool);
			// Each field is compared with the snapshot, so setting a value back to its accepted
			// value counts as unchanged, even though EntityState may still say Changed.
			hasDataChanged = hasDataChanged || (entityData.WorkflowActionOptionId != _originalData.WorkflowActionOptionId);
			hasDataChanged = hasDataChanged || (entityData.Ordering != _originalData.Ordering);
			return hasDataChanged;
		}
		#endregion 
		
		#region GetOriginalEntity Method		
		/// <summary>
		/// Gets the original version of the entity.
		/// Returns the original entity with unmodified property values.
		/// </summary>
		public WorkflowActionOptionOrdering GetOriginalEntity()
		{
		// With no accepted snapshot, the original is taken to be a copy of the current state.
		if (this._originalData != null)
			return CreateWorkflowActionOptionOrdering(this._originalData.WorkflowActionOptionId, this._originalData.Ordering);
		else
			return (WorkflowActionOptionOrdering)this.Clone();		
		}		
		#endregion
			
		#region AcceptChanges
		/// <summary>
		/// Commits all the changes made to this entity since the last time AcceptChanges was called or since the object was constructed.
		/// It replaces the Original value of each property with the current value.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base class runs first, and the snapshot is taken after it.
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is a clone, so later edits to entityData cannot change the accepted
			// values.
			_originalData = this.entityData.Clone() as WorkflowActionOptionOrderingEntityData;
		}
		#endregion
		#region CancelChanges
		/// <summary>
		/// Rolls back all changes made to this entity since the last time AcceptChanges was called or since the object was constructed by 
		/// setting all the properties to their original values.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = (IEditableObject)this;
			// Any open IEditableObject edit is closed first. Otherwise a later CancelEdit would
			// restore its backup over the data reset below.
			obj.CancelEdit();
			this.entityData = null;

			if (_originalData != null)
			{
				// A clone is restored rather than the snapshot itself, so edits after the cancel
				// leave the accepted values intact.
				this.entityData = this._originalData.Clone() as WorkflowActionOptionOrderingEntityData;
			}
			else
			{
				// With nothing accepted yet, the data falls back to defaults: zeros and the Added
				// state.
				this.entityData = new WorkflowActionOptionOrderingEntityData();
			}
		}		
		#endregion
	}
	
	#endregion WorkflowActionOptionOrderingBase
	
	#region WorkflowActionOptionOrderingEventArgs
	/// <summary>
	/// Provides data for the WorkflowActionOptionOrderingEvent events.
	/// </summary>
	public class WorkflowActionOptionOrderingEventArgs : System.EventArgs
	{
		#region Instance variables
		private WorkflowActionOptionOrderingColumn column;
		private object value;
		#endregion Instance variables
		
		#region Constructors		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionOrderingEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public WorkflowActionOptionOrderingEventArgs(WorkflowActionOptionOrderingColumn column)
		{
		this.column = column;
		}
				
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionOrderingEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public WorkflowActionOptionOrderingEventArgs(WorkflowActionOptionOrderingColumn column, object value)
		{
		this.column = column;
		// Value carries whatever the caller passed. The property setters pass the current value of
		// the column.
		this.value = value;
		}		
		#endregion Constructors
		
		#region Public Properties
					
		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public WorkflowActionOptionOrderingColumn Column
		{
		    get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get {return this.value;}
		}
		
		#endregion Properties
	
	}
	#endregion WorkflowActionOptionOrderingEventArgs

	#region WorkflowActionOptionOrderingComparer
	/// <summary>
	/// Comparer class for typed entity WorkflowActionOptionOrdering
	/// </summary>
	public class WorkflowActionOptionOrderingComparer : System.Collections.Generic.IComparer<WorkflowActionOptionOrdering>
	{
		WorkflowActionOptionOrderingColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionOrderingComparer"/> class.
		/// </summary>
		public WorkflowActionOptionOrderingComparer() : base()
		{
			whichComparison = WorkflowActionOptionOrderingColumn.WorkflowActionOptionId;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionOrderingComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public WorkflowActionOptionOrderingComparer(WorkflowActionOptionOrderingColumn column) : base()
		{
			whichComparison = column;
		}

		/// <summary>
		/// Determines whether the specified <see cref="WorkflowActionOptionOrdering"/> instances are considered equal.
		/// </summary>
		/// <param name="a">The first <c>WorkflowActionOptionOrdering</c> to compare.</param>
		/// <param name="b">The second <c>WorkflowActionOptionOrdering</c> to compare.</param>
		/// <returns><c>true</c> if the <see cref="WorkflowActionOptionOrdering"/> instances are equal; otherwise, <c>false</c>.</returns>
		public bool Equals(WorkflowActionOptionOrdering a, WorkflowActionOptionOrdering b)
		{
			// Equality here means the chosen column compares equal, not that the whole entity
			// matches ValueEquals.
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		/// <returns>A hash code for the specified object.</returns>
		public int GetHashCode(WorkflowActionOptionOrdering entity)
		{
			// The hash comes from the entity, not from the compared column alone, so two entities
			// equal by Equals above can still hash differently.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two instances of <see cref="WorkflowActionOptionOrdering"/> class and returns an integer that indicates 
		///  whether the first instance is less than, equal to, or greater than the second instance.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns></returns>
		public int Compare(WorkflowActionOptionOrdering a, WorkflowActionOptionOrdering b)
		{
			// The column enum name is used as the property name to compare on. A comparer built
			// with no column uses the first column, WorkflowActionOptionId.
			EntityPropertyComparer _comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return _comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the column to compare on.
		/// </summary>
		public WorkflowActionOptionOrderingColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
	#endregion WorkflowActionOptionOrderingComparer
}
