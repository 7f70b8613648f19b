using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'WorkflowActionEnum' table
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class WorkflowActionEnumBase : EntityBase, IWorkflowActionEnum, IEntityId<WorkflowActionEnumKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variables
		
		private WorkflowActionEnumBase.WorkflowActionEnumEntityData entityData;
		private WorkflowActionEnumBase.WorkflowActionEnumEntityData _originalData;
		private WorkflowActionEnumBase.WorkflowActionEnumEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<WorkflowActionEnum> parentCollection;
		private WorkflowActionEnumKey _entityId;
		
		#endregion 
		
		#region Events
		
		[field:NonSerialized]
		public event WorkflowActionEnumEventHandler ColumnChanging;
		
		[field:NonSerialized]
		public event WorkflowActionEnumEventHandler ColumnChanged;
		
		#endregion
		
		#region Constructors
 
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionEnum"/> class.
		/// </summary>
		public WorkflowActionEnumBase()
		{
			entityData = new WorkflowActionEnumEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionEnum"/> class.
		/// </summary>
		public WorkflowActionEnumBase(short _actionEnumId, string _name, short _actionTypeEnumId, bool _hidden)
		{
			entityData = new WorkflowActionEnumEntityData();
			backupData = null;

			this.ActionEnumId = _actionEnumId;
			this.Name = _name;
			this.ActionTypeEnumId = _actionTypeEnumId;
			this.Hidden = _hidden;
		}
		#endregion

		#region Factory Methods
		
		public static WorkflowActionEnum CreateWorkflowActionEnum(short _actionEnumId, string _name, short _actionTypeEnumId, bool _hidden)
		{
			WorkflowActionEnum newWorkflowActionEnum = new WorkflowActionEnum();
			newWorkflowActionEnum.ActionEnumId = _actionEnumId;
			newWorkflowActionEnum.Name = _name;
			newWorkflowActionEnum.ActionTypeEnumId = _actionTypeEnumId;
			newWorkflowActionEnum.Hidden = _hidden;

			return newWorkflowActionEnum;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the ActionEnumId property. 
		/// </summary>
		[Required(ErrorMessage = "ActionEnumId is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual short ActionEnumId
		{
			get
			{
				return entityData.ActionEnumId;
			}
			
			set
			{
				// Setting the same value returns early, so no events fire and the state does not
				// become Changed.
				if (entityData.ActionEnumId == value)
					return;

					this.OnPropertyChanging("ActionEnumId");
					this.OnColumnChanging(WorkflowActionEnumColumn.ActionEnumId, entityData.ActionEnumId);
				// The key object is kept in step with the column, so EntityId always reflects the
				// current ActionEnumId. EntityTrackingKey is not rebuilt here; once built it keeps
				// the old id.
				entityData.ActionEnumId = value;
				// update the key as well
				this.EntityId.ActionEnumId = value;
				// Only Unchanged moves to Changed; an Added or Deleted entity keeps its state when
				// a column is edited.
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
				{
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(WorkflowActionEnumColumn.ActionEnumId, entityData.ActionEnumId);
				this.OnPropertyChanged("ActionEnumId");
			}
		}
		/// <summary>
		/// Gets or sets the ActionEnumId property.  This is the Original value for the property only used for Concurrncy Checks.
		/// </summary>
		[Browsable(false)]
		public virtual short OriginalActionEnumId
		{
			get
			{
				return entityData.OriginalActionEnumId;
			}
			
			set
			{
				// Written without events or state change, since this value is only the baseline
				// for concurrency checks and is not user data.
				entityData.OriginalActionEnumId = value;
			}
		}
		/// <summary>
		/// Gets or sets the Name property. 
		/// </summary>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 500)]
		public virtual string Name
		{
			get
			{
				return entityData.Name;
			}
			
			set
			{
				if (entityData.Name == value)
					return;

					this.OnPropertyChanging("Name");
					this.OnColumnChanging(WorkflowActionEnumColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
				{
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(WorkflowActionEnumColumn.Name, entityData.Name);
				this.OnPropertyChanged("Name");
			}
		}
		/// <summary>
		/// Gets or sets the ActionTypeEnumId property. 
		/// </summary>
		[Required(ErrorMessage = "ActionTypeEnumId is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual short ActionTypeEnumId
		{
			get
			{
				return entityData.ActionTypeEnumId;
			}
			
			set
			{
				if (entityData.ActionTypeEnumId == value)
					return;

					this.OnPropertyChanging("ActionTypeEnumId");
					this.OnColumnChanging(WorkflowActionEnumColumn.ActionTypeEnumId, entityData.ActionTypeEnumId);
				entityData.ActionTypeEnumId = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
				{
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(WorkflowActionEnumColumn.ActionTypeEnumId, entityData.ActionTypeEnumId);
				this.OnPropertyChanged("ActionTypeEnumId");
			}
		}
		/// <summary>
		/// Gets or sets the Hidden property. 
		/// </summary>
		[Required(ErrorMessage = "Hidden is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual bool Hidden
		{
			get
			{
				return entityData.Hidden;
			}
			
			set
			{
				if (entityData.Hidden == value)
					return;

					this.OnPropertyChanging("Hidden");
					this.OnColumnChanging(WorkflowActionEnumColumn.Hidden, entityData.Hidden);
				entityData.Hidden = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
				{
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				this.OnColumnChanged(WorkflowActionEnumColumn.Hidden, entityData.Hidden);
				this.OnPropertyChanged("Hidden");
			}
		}		
		#endregion
		
		#region Source Foreign Key Property
		
		/// <summary>
		/// 	Gets the related <see cref="WorkflowActionTypeEnum"/> entity.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false), Bindable(true)]
		public virtual WorkflowActionTypeEnum ActionTypeEnumIdSource
		{
			get
			{
				return entityData.ActionTypeEnumIdSource;
			}
			set
			{
				entityData.ActionTypeEnumIdSource = value;
			}
		}
		#endregion
	
		#region Collections
		
		/// <summary>
		/// Gets or sets the collection of WorkflowTriggerXaction instances
		///  that refer to this instance of WorkflowActionEnum
		/// using the WorkflowTriggerXaction.ActionEnumId ->  WorkflowActionEnum.ActionEnumId foreign key.
		/// </summary>
		[Bindable(true)]
		public virtual TList<WorkflowTriggerXaction> WorkflowTriggerXactionCollection
		{
			get { return entityData.WorkflowTriggerXactionCollection; }
			set { entityData.WorkflowTriggerXactionCollection = value; }
		}

		/// <summary>
		/// Gets or sets the collection of WorkflowActionOptionEnum instances that
		/// are MxM related to the current WorkflowActionEnum in the WorkflowActionEnumXactionOptionEnum table.
		/// </summary>
		[Bindable(true)]
		public virtual TList<WorkflowActionOptionEnum> ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum
		{
			get { return entityData.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum; }
			set { entityData.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = value; }
		}

		/// <summary>
		/// Gets or sets the collection of WorkflowTriggerEnum instances that
		/// are MxM related to the current WorkflowActionEnum in the WorkflowTriggerXaction table.
		/// </summary>
		[Bindable(true)]
		public virtual TList<WorkflowTriggerEnum> TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction
		{
			get { return entityData.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction; }
			set { entityData.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction = value; }
		}

		/// <summary>
		/// Gets or sets the collection of WorkflowAction instances
		///  that refer to this instance of WorkflowActionEnum
		/// using the WorkflowAction.ActionEnumId ->  WorkflowActionEnum.ActionEnumId foreign key.
		/// </summary>
		[Bindable(true)]
		public virtual TList<WorkflowAction> WorkflowActionCollection
		{
			get { return entityData.WorkflowActionCollection; }
			set { entityData.WorkflowActionCollection = value; }
		}

		/// <summary>
		/// Gets or sets the collection of WorkflowActionEnumXactionOptionEnum instances
		///  that refer to this instance of WorkflowActionEnum
		/// using the WorkflowActionEnumXactionOptionEnum.ActionEnumId ->  WorkflowActionEnum.ActionEnumId foreign key.
		/// </summary>
		[Bindable(true)]
		public virtual TList<WorkflowActionEnumXactionOptionEnum> WorkflowActionEnumXactionOptionEnumCollection
		{
			get { return entityData.WorkflowActionEnumXactionOptionEnumCollection; }
			set { entityData.WorkflowActionEnumXactionOptionEnumCollection = value; }
		}

		#endregion

		#region User Defined Methods & Functions

		#region Validation

		/// <summary>
		/// Add the rules you want to use for the Nullable and Regex validations
		/// These rules are checked in the overridden Validate() method of the base () class.
		/// </summary>
		protected override void AddValidationRules()
		{
		    // Name may be at most 500 characters, matching the column length in its
		    // DataObjectField attribute.
		    this.ValidationRules.AddRule(CommonRules.StringMaxLength,
		                                new CommonRules.MaxLengthRuleArgs("Name", "Name", 500));
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the name of the associated Database Table
		/// </summary>
		[XmlIgnore(), Browsable(false)]
		public override string TableName
		{
			get { return "WorkflowActionEnum"; }
		}
		
		/// <summary>
		/// Gets an array of valid column names for the current table
		/// </summary>
		[XmlIgnore(), Browsable(false)]
		public override string[] TableColumns
		{
			get { return new string[]{"ActionEnumId", "Name", "ActionTypeEnumId", "Hidden"}; }
		}
		#endregion
		#endregion
		
		#region Edit Helpers
		private bool inTxn = false;
		
		/// <summary>
		/// Occurs when the CancelAddNew method is called from the ObjectDataSource when an Insert is cancelled.
		/// Not used by generated, code, only used in Web DataSource controls.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="E:CancelAddNew" /> event.
		/// </summary>
		/// <remarks>Used for Web data source controls only.</remarks>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
	
		/// <summary>
		/// Implement IEditableObject
		/// </summary>
		void IEditableObject.BeginEdit()
		{
            // Nested BeginEdit calls keep the first snapshot; only the first call of an edit
            // session clones the data, so a later cancel goes back to the state before the whole
            // session.
            if (!inTxn) 
            { 
                this.backupData = entityData.Clone() as WorkflowActionEnumEntityData; 
                inTxn = true;                                  
            }
		}
		
		/// <summary>
		/// Implement IEditableObject
		/// </summary>
		void IEditableObject.CancelEdit()
		{
		    if (inTxn) 
		    {                   
                // Restores the snapshot taken by BeginEdit by swapping the whole data object back,
                // which also brings back the EntityState saved in it.
                this.entityData = backupData;
                backupData = null; 
                inTxn = false;
                
                // A row added through data binding and then cancelled is taken out of its parent
                // list, so an abandoned new row does not stay in the collection.
                if (this.bindingIsNew)
                {
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((WorkflowActionEnum)this);
					}
				}
			}
		}
		
		/// <summary>
		/// Implement IEditableObject
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// The state only moves when IsDirty is set: a bound new row becomes Added, and an
				// existing Unchanged row becomes Changed; an already Added or Deleted state is
				// left as it is.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{						
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;	
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
						{
							this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
						}	
					}
				}
				// Cleared even when nothing was dirty, so a later edit session does not treat this
				// row as newly added.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
        /// <summary>
        /// Gets the parent collection.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public override object ParentCollection
        {
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<WorkflowActionEnum>; }
        }
        
        /// <summary>
        /// Notifies parent Collection
        /// </summary>
		private void OnEntityChanged()
		{
			// Parent collection notices are held back during an edit session and while events are
			// suppressed, so a bound list is not told of every keystroke before EndEdit.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{		
			    this.parentCollection.EntityChanged(this as WorkflowActionEnum);
      		}
		}
		#endregion
		
		#region copy   	
		/// <summary>
		/// Create a copy of the current instance.
		/// <para>The copy can be modified, and when the Save(() method (base))
		/// is invoked, the current object will be saved</para>
		/// </summary>
        /// <param name="existingCopies">A IDictionary used to track the existing copies for self reference.</param>
        /// <returns>A copy of the current instance (value).</returns>
		protected virtual WorkflowActionEnum Copy(IDictionary existingCopies)
		{
			// The dictionary maps each source object to its copy, so objects reached more than
			// once in a graph of references are copied only once and cycles end.
			if(existingCopies == null)
				existingCopies = new Hashtable();

			WorkflowActionEnum copy = new WorkflowActionEnum();
			// The copy is registered before its members are copied, so a related record that
			// points back to this entity resolves to this copy instead of recursing without end.
			existingCopies.Add(this, copy);		
			
			// Events are suppressed while the fields are set, so filling the copy raises no column
			// events and leaves its state alone; the real state is copied at the end.
			copy.SuppressEntityEvents = true;
			
			copy.ActionEnumId = this.ActionEnumId;
			copy.OriginalActionEnumId = this.OriginalActionEnumId;
			copy.Name = this.Name;
			copy.ActionTypeEnumId = this.ActionTypeEnumId;
			copy.Hidden = this.Hidden;
			// A related record already copied in this graph is reused; otherwise it is copied with
			// the same dictionary, and a null source stays null.
			if(this.ActionTypeEnumIdSource != null && existingCopies.Contains(this.ActionTypeEnumIdSource))
				copy.ActionTypeEnumIdSource = existingCopies[this.ActionTypeEnumIdSource] as WorkflowActionTypeEnum;
			else
				copy.ActionTypeEnumIdSource = MakeCopyOf(this.ActionTypeEnumIdSource, existingCopies) as WorkflowActionTypeEnum;
			// Reading each collection through its property creates an empty list when none exists,
			// so the copy always gets a list, never null.
			copy.WorkflowTriggerXactionCollection = (TList<WorkflowTriggerXaction>)MakeCopyOf(this.WorkflowTriggerXactionCollection, existingCopies);
			copy.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = (TList<WorkflowActionOptionEnum>)MakeCopyOf(this.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, existingCopies);
			copy.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction = (TList<WorkflowTriggerEnum>)MakeCopyOf(this.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction, existingCopies);
			copy.WorkflowActionCollection = (TList<WorkflowAction>)MakeCopyOf(this.WorkflowActionCollection, existingCopies);
			copy.WorkflowActionEnumXactionOptionEnumCollection = (TList<WorkflowActionEnumXactionOptionEnum>)MakeCopyOf(this.WorkflowActionEnumXactionOptionEnumCollection, existingCopies);
			// Set after all fields, because the setters above may have already moved the state of
			// the new object.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Create a copy of the current instance.
		/// <para>The copy can be modified, and when the Save(() method (base))
		/// is invoked, the current object will be saved</para>
		/// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")] 
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")] 
		public virtual WorkflowActionEnum Copy()
		{
		    return Copy(null);
		}

		/// <summary>
		/// Static method to make a copy of any object, 
		/// using the cloning interface.
		/// </summary>
		/// <param name="x">The object being cloned.</param>
		/// <returns>A copy of the input object 'x'.</returns>
		public static object MakeCopyOf(object x)
		{
			// Null gives null; anything that is not ICloneable throws NotSupportedException
			// instead of being shared by reference.
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Static method to make a copy of any object, 
		/// using the cloning interface.
		/// </summary>
		/// <param name="x">The object being cloned.</param>
        /// <param name="existingCopies">A IDictionary used to track the existing copies for self reference.</param>
		/// <returns>A copy of the input object 'x'.</returns>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		/// <summary>
		/// Create a copy of the current instance that can be modified.  Unlike the Copy() method, this copy
		/// is not ready to be persisted.	
		/// <para>
		/// This is useful if you want to copy an entity and set
		/// the primary key to a new value.	
		/// </para>
		/// </summary>
		/// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")] 
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")] 
		public virtual WorkflowActionEnum DeepCopy()
		{
			return EntityHelper.Clone<WorkflowActionEnum>(this as WorkflowActionEnum);
		}
		#endregion copy

		#region Data Properties
		
		/// <summary>
		/// 	Discards any changes to this item that have not been persisted, 
		///     restoring the original item values.
		/// </summary>
		public override void CancelChanges()
		{
			// - Turn off Edit Mode -
			IEditableObject obj = this;
			obj.CancelEdit();

			// With no accepted baseline the data is reset to a fresh object, whose state is Added
			// and whose values are the defaults.
			entityData = null;	
			if (_originalData != null)
			{
				// A clone is used so later edits do not change the saved baseline.
				entityData = _originalData.Clone() as WorkflowActionEnumEntityData;
			}
			else 
			{
				entityData = new WorkflowActionEnumEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// After calling this method, properties IsDirty and IsNew are set to false.
		/// This method is normally called from Repository methods.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The baseline is a clone of the current data, so later edits leave it unchanged and
			// can be compared against it.
			_originalData = entityData.Clone() as WorkflowActionEnumEntityData;
		}
		
		/// <summary>
		/// Determines whether the specific property was changed during the current instance's edit session.
		/// </summary>
		/// <returns><c>true</c> if the specific property was changed; otherwise, <c>false</c>.</returns>
		public bool IsPropertyChanged(WorkflowActionEnumColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case WorkflowActionEnumColumn.ActionEnumId:
					return this.entityData.ActionEnumId != this._originalData.ActionEnumId;
				case WorkflowActionEnumColumn.Name:
					return this.entityData.Name != this._originalData.Name;
				case WorkflowActionEnumColumn.ActionTypeEnumId:
					return this.entityData.ActionTypeEnumId != this._originalData.ActionTypeEnumId;
				case WorkflowActionEnumColumn.Hidden:
					return this.entityData.Hidden != this._originalData.Hidden;
				// A column value outside the four known columns reports no change.
				default :
					return false;
			}
		}
	
		/// <summary>
		/// Determines whether the specific property has been changed.
		/// </summary>
		/// <param name="columnName">The column name to check changes on.</param>
		/// <returns>
		/// <c>true</c> if the specified property has changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
        {
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowActionEnumColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether any data in this instance has been changed since the last load/save.
		/// </summary>
		/// <returns><c>true</c> if this instance has been changed; otherwise, <c>false</c>.</returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			// Each check is skipped once a change is found, so the result is true if any of the
			// four columns differs from the baseline.
			bool hasDataChanged = false;
			// - Iterate through all columns to determine which one was changed -
            
			hasDataChanged = hasDataChanged || this.entityData.ActionEnumId != this._originalData.ActionEnumId;
			hasDataChanged = hasDataChanged || this.entityData.Name != this._originalData.Name;
			hasDataChanged = hasDataChanged || this.entityData.ActionTypeEnumId != this._originalData.ActionTypeEnumId;
			hasDataChanged = hasDataChanged || this.entityData.Hidden != this._originalData.Hidden;
			return hasDataChanged;
		}
		
		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns></returns>
		public WorkflowActionEnum GetOriginalEntity()
		{
			// Without an accepted baseline the current values are returned as a copy, so the
			// result is the same as the entity as it now stands.
			if (_originalData != null)
			    return CreateWorkflowActionEnum(_originalData.ActionEnumId, _originalData.Name, _originalData.ActionTypeEnumId, _originalData.Hidden);
			else
			    return (WorkflowActionEnum)this.Clone();
		}
		#endregion
		
		#region Comparison Methods
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
        /// <param name="Object1">An object to compare with this instance.</param>
		/// <returns><c>true</c> if the instance is equal to the specified object; otherwise, <c>false</c>.</returns>
        public override bool Equals(object Object1)
		{
			// DBNull and objects of other types are never equal to this entity.
			if(Object1 != null && Object1 != DBNull.Value && Object1 is WorkflowActionEnumBase)
			{
				return ValueEquals(this, (WorkflowActionEnumBase)Object1);
			}
			else return false;
		}
		
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table. 
		/// </returns>
		public override int GetHashCode()
		{
			// Built from the same four columns ValueEquals compares, so equal entities give equal
			// hash codes. A null Name hashes as an empty string, and the values can change, so a
			// stored hash goes stale after an edit.
			return ActionEnumId.GetHashCode()
					^ (Name == null ? string.Empty : Name.ToString()).GetHashCode()
					^ ActionTypeEnumId.GetHashCode()
					^ Hidden.GetHashCode()
				;
		}

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">An object to compare with this instance.</param>
		/// <returns><c>true</c> if the instance is equal to the specified object; otherwise, <c>false</c>.</returns>
		public virtual bool Equals(WorkflowActionEnumBase toObject)
		{
            if(toObject == null)
                return false;
		
			return WorkflowActionEnumBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares this entity with another for value equality.
		/// </summary>
		/// <remarks>
		/// This method supports the <see cref="IEntity"/> infrastructure and is not 
		/// normally used in application code. Use the <c ref="Equals">Equals</c> method
		/// to test equality of entity instances.
		/// </remarks>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The other object to compare.</param>
		/// <returns></returns>
		public static bool ValueEquals(WorkflowActionEnumBase Object1, WorkflowActionEnumBase Object2)
		{
			// both are null return true!
			if(Object1 == null && Object2 == null)
				return true;
			
			// only 1 is null and not the other return false!  This is an "Exlcusive OR"
			if(Object1 == null ^ Object2 == null)
				return false;
		
		    bool isEqual = true;

			// All four columns are compared even after a difference is found; the result is true
			// only if none differ.
			if (Object1.ActionEnumId != Object2.ActionEnumId)
			{
				isEqual = false;
			}

			// Name counts as equal when both are null or both hold the same text; one null and one
			// not is unequal.
			if(Object1.Name != null && Object2.Name != null)
			{
				if (Object1.Name != Object2.Name)
				{
					isEqual = false;
				}
			}
			else if(Object1.Name == null ^ Object2.Name == null)
			{
				isEqual = false;
			}

			if (Object1.ActionTypeEnumId != Object2.ActionTypeEnumId)
			{
				isEqual = false;
			}

			if (Object1.Hidden != Object2.Hidden)
			{
				isEqual = false;
			}

			return isEqual;
		}

        /// <summary>
        /// Compares the entity to an object of the same type for sorting purposes.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException">Thrown always for this method - need to implement CompareTo in derived class.</exception>
        public virtual int CompareTo(object obj)
        {
            // Always throws, so sorting these entities needs a CompareTo in a derived class.
            throw new NotSupportedException();
        }		

		#endregion

		#region ICloneable members
		
		/// <summary>
		/// Returns a copy of the current instance.
		/// <para>
		/// This is useful if you want to add an new entity
		/// based on the values of an existing entity.
		/// </para>
		/// </summary>
		/// <returns>A new instance that is a copy of the current instance as it exists in memory.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
        
        /// <summary>
        /// Returns a copy of the current instance supporting ICloneableEx.
		/// <para>
		/// This is useful if you want to add an new entity
		/// based on the values of an existing entity.
		/// </para>
        /// </summary>
        /// <param name="existingCopies">A IDictionary used to track the existing copies for self reference.</param>
		/// <returns>A new instance that is a copy of the current instance as it exists in memory.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		#endregion

		#region IComponent Members
		
		/// <summary>
		/// Gets or sets the site that binds the <see cref="T:WorkflowActionEnum">WorkflowActionEnum</see> object to a <see cref="T:System.ComponentModel.IContainer">IContainer</see>.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.ComponentModel.ISite">ISite</see> object associated with the <see cref="T:WorkflowActionEnum">WorkflowActionEnum</see> object; or <c>null</c>, if the <see cref="T:WorkflowActionEnum">WorkflowActionEnum</see> object is not bound to a <see cref="T:System.ComponentModel.IContainer">IContainer</see>.</returns>
		[XmlIgnore, SoapIgnore, Browsable(false)]
        public System.ComponentModel.ISite Site { get; set; }
		
        /// <summary>
        /// Occurs when a component is disposed via a call to <see cref="M:System.ComponentModel.IComponent.Dispose">IComponent.Dispose</see>.
        /// </summary>
		[field:NonSerialized]
        public event System.EventHandler Disposed;
		
		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is dropped first, so the list no longer reaches this entity once
			// Disposed handlers have run.
			this.parentCollection = null;		
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Allows an <see cref="T:System.Object">Object</see> to attempt to free resources and perform other cleanup operations before the <see cref="T:System.Object">Object</see> is reclaimed by garbage collection.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
		{
            if (disposing)
            {
                // Copying the handler to a local first guards against the handler list changing
                // between the null check and the call.
                var handler = Disposed;
				
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }
		#endregion
		#region IEntityEntityId<WorkflowActionEnumKey> Members
		
		/// <summary>
		/// Gets or sets the EntityId property.
		/// </summary>
		[XmlIgnore]
		public virtual WorkflowActionEnumKey EntityId
		{
			get
			{
				// Created on first read and tied to this entity, so reading EntityId never gives
				// null.
				if (_entityId == null)
				{
					_entityId = new WorkflowActionEnumKey(this);
				}
				
				return _entityId;
			}
			set
			{
			    // A new key is pointed at this entity before it is stored; null is stored as is
			    // and the getter then builds a fresh key.
			    if (value != null)
			    {
				    value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		
		
		#endregion
		#region IEntity Members
		
		#region Convenience properties
		
		/// <summary>
		/// Gets or sets a value indicating whether this instance is deleted.
		/// </summary>
		/// <value><c>true</c> if this instance is deleted; otherwise, <c>false</c>.</value>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
			/// <summary>
		/// Gets a value identifying this instance as it is used by the Change Tracking
		/// subsystem.
		/// </summary>
		/// <value></value>
	    [XmlIgnore]
		public override string EntityTrackingKey
		{
		    get
		    {
		        // Built once and cached from the id at first use, for example
		        // "WorkflowActionEnum|7" for ActionEnumId 7; later id changes do not alter it.
		        if(entityTrackingKey == null)
		            entityTrackingKey = new StringBuilder("WorkflowActionEnum")
				            .Append("|").Append(this.ActionEnumId.ToString()).ToString();
                return entityTrackingKey;
			}
			
			set
			{
                // A null assignment is ignored, so the key cannot be reset to be rebuilt from the
                // current id.
                if(value != null)
				    entityTrackingKey = value;
			}
		}
		#endregion
		#endregion
		
		#region Misc
		
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object[])")]
		public override string ToString()
        {
			return string.Format(
				CultureInfo.InvariantCulture,
                "{5}{4}- ActionEnumId: {0}{4}- Name: {1}{4}- ActionTypeEnumId: {2}{4}- Hidden: {3}{4}{6}",
					this.ActionEnumId,
					(this.Name == null ? string.Empty : this.Name.ToString()),
					this.ActionTypeEnumId,
					this.Hidden,
				System.Environment.NewLine, GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error)
				);
        }
		#endregion
		
		#region EventArgs
		/// <summary>
		/// Called when a property of the current instance is about to be changed.
		/// </summary>
		/// <param name="property">The property that is about to be changed.</param>
		public virtual void OnColumnChanging(WorkflowActionEnumColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Called when a property of the current instance has been changed.
		/// </summary>
		/// <param name="property">The property that has been changed.</param>
		public virtual void OnColumnChanged(WorkflowActionEnumColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Called when a property of the current instance is about to be changed.
		/// </summary>
		/// <param name="property">The property that is about to be changed.</param>
		public virtual void OnColumnChanging(WorkflowActionEnumColumn column, object value)
		{
            // When change tracking of modified entities is off, a tracked entity that is not newly
            // added is dropped from the entity manager on its first edit, before the event check,
            // so this happens even with events suppressed.
            if (IsEntityTracked
                    && this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added
                    && !MeltaRex.NetTiers.Entities.EntityManager.TrackChangedEntities)
                MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entityTrackingKey);
            // Suppressed events skip only the handlers; the tracking step above and the value
            // change in the setter still run.
            if (SuppressEntityEvents)
				return;
			
			WorkflowActionEnumEventHandler handler = ColumnChanging;
            if (handler != null)
			{
				handler(this, new WorkflowActionEnumEventArgs(column, value));
			}
		}

		/// <summary>
		/// Called when a property of the current instance has been changed.
		/// </summary>
		/// <param name="property">The property that has been changed.</param>
		public virtual void OnColumnChanged(WorkflowActionEnumColumn column, object value)
		{
			if (SuppressEntityEvents)
				return;
			
			WorkflowActionEnumEventHandler handler = ColumnChanged;
            if (handler != null)
			{
				handler(this, new WorkflowActionEnumEventArgs(column, value));
			}
			
			// The parent collection is told only after ColumnChanged handlers have run, and never
			// when events are suppressed.
			OnEntityChanged();
		}
		#endregion
		
		#region WorkflowActionEnumEntityData Structure
		/// <summary>
		/// Holds every column value, the related lists and the entity state in one object, so edit
		/// backup, cancel and accept each work by swapping or cloning this single instance.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowActionEnumEntityData : System.ICloneable, ICloneableEx
		{
			public short ActionEnumId;
			public short OriginalActionEnumId;
			public string Name = null;
			public short ActionTypeEnumId = (short)0;
			public bool Hidden = (bool)false;
			private WorkflowActionTypeEnum _actionTypeEnumIdSource = null;
			private TList<WorkflowTriggerXaction> _workflowTriggerXactionActionEnumId;
			private TList<WorkflowActionOptionEnum> actionOptionEnumIdWorkflowActionOptionEnumCollectionFromWorkflowActionEnumXactionOptionEnum;
			private TList<WorkflowTriggerEnum> triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerXaction;
			private TList<WorkflowAction> _workflowActionActionEnumId;
			private TList<WorkflowActionEnumXactionOptionEnum> _workflowActionEnumXactionOptionEnumActionEnumId;
			
			#region Source Foreign Key Property
			
			[XmlIgnore, Browsable(false)]
			public virtual WorkflowActionTypeEnum ActionTypeEnumIdSource
			{
				get { return this._actionTypeEnumIdSource; }
				set { this._actionTypeEnumIdSource = value; }
			}
			#endregion
			#region Collections Properties
			
			public TList<WorkflowTriggerXaction> WorkflowTriggerXactionCollection
			{
				get
				{
					if (this._workflowTriggerXactionActionEnumId == null)
					{
						this._workflowTriggerXactionActionEnumId = new TList<WorkflowTriggerXaction>();
					}
					
					return this._workflowTriggerXactionActionEnumId;
				}
				set { this._workflowTriggerXactionActionEnumId = value; }
			}

			public TList<WorkflowActionOptionEnum> ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum
			{
				get
				{
					if (this.actionOptionEnumIdWorkflowActionOptionEnumCollectionFromWorkflowActionEnumXactionOptionEnum == null)
					{
						this.actionOptionEnumIdWorkflowActionOptionEnumCollectionFromWorkflowActionEnumXactionOptionEnum = new TList<WorkflowActionOptionEnum>();
					}
					
					return this.actionOptionEnumIdWorkflowActionOptionEnumCollectionFromWorkflowActionEnumXactionOptionEnum;
				}
				set { this.actionOptionEnumIdWorkflowActionOptionEnumCollectionFromWorkflowActionEnumXactionOptionEnum = value; }
			}
			public TList<WorkflowTriggerEnum> TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction
			{
				get
				{
					if (this.triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerXaction == null)
					{
						this.triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerXaction = new TList<WorkflowTriggerEnum>();
					}
					
					return this.triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerXaction;
				}
				set { this.triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerXaction = value; }
			}
			public TList<WorkflowAction> WorkflowActionCollection
			{
				get
				{
					if (this._workflowActionActionEnumId == null)
					{
						this._workflowActionActionEnumId = new TList<WorkflowAction>();
					}
					
					return this._workflowActionActionEnumId;
				}
				set { this._workflowActionActionEnumId = value; }
			}
			    
			public TList<WorkflowActionEnumXactionOptionEnum> WorkflowActionEnumXactionOptionEnumCollection
			{
				get
				{
					if (this._workflowActionEnumXactionOptionEnumActionEnumId == null)
					{
						this._workflowActionEnumXactionOptionEnumActionEnumId = new TList<WorkflowActionEnumXactionOptionEnum>();
					}
					
					return this._workflowActionEnumXactionOptionEnumActionEnumId;
				}
				set { this._workflowActionEnumXactionOptionEnumActionEnumId = value; }
			}
			
			#endregion
			
			#region ICloneable Members
			
			public object Clone()
			{
				WorkflowActionEnumEntityData _tmp = new WorkflowActionEnumEntityData();
				_tmp.ActionEnumId = this.ActionEnumId;
				_tmp.OriginalActionEnumId = this.OriginalActionEnumId;
				_tmp.Name = this.Name;
				_tmp.ActionTypeEnumId = this.ActionTypeEnumId;
				_tmp.Hidden = this.Hidden;
				// This clone uses plain copies and no shared dictionary, so back references from
				// related records are copied again instead of pointing to this copy.
				if (this.ActionTypeEnumIdSource != null)
					_tmp.ActionTypeEnumIdSource = WorkflowActionEnumBase.MakeCopyOf(this.ActionTypeEnumIdSource as WorkflowActionTypeEnum) as WorkflowActionTypeEnum;
				// Only lists already created are copied, so an unread list stays unset instead of
				// becoming an empty one.
				if (this._workflowTriggerXactionActionEnumId != null)
					_tmp.WorkflowTriggerXactionCollection = (TList<WorkflowTriggerXaction>)WorkflowActionEnumBase.MakeCopyOf(this.WorkflowTriggerXactionCollection);
				if (this.actionOptionEnumIdWorkflowActionOptionEnumCollectionFromWorkflowActionEnumXactionOptionEnum != null)
					_tmp.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = (TList<WorkflowActionOptionEnum>)WorkflowActionEnumBase.MakeCopyOf(this.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum);
				if (this.triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerXaction != null)
					_tmp.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction = (TList<WorkflowTriggerEnum>)WorkflowActionEnumBase.MakeCopyOf(this.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction);
				if (this._workflowActionActionEnumId != null)
					_tmp.WorkflowActionCollection = (TList<WorkflowAction>)WorkflowActionEnumBase.MakeCopyOf(this.WorkflowActionCollection);
				if (this._workflowActionEnumXactionOptionEnumActionEnumId != null)
					_tmp.WorkflowActionEnumXactionOptionEnumCollection = (TList<WorkflowActionEnumXactionOptionEnum>)WorkflowActionEnumBase.MakeCopyOf(this.WorkflowActionEnumXactionOptionEnumCollection);
				// The state travels with the data, so a backup or baseline restore also restores
				// the state.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			public object Clone(IDictionary existingCopies)
			{
				// Unlike the plain Clone, this reads each list through its property, so every
				// missing list becomes an empty one in the copy.
				if (existingCopies == null) existingCopies = new Hashtable();
				WorkflowActionEnumEntityData _tmp = new WorkflowActionEnumEntityData();
				_tmp.ActionEnumId = this.ActionEnumId;
				_tmp.OriginalActionEnumId = this.OriginalActionEnumId;
				_tmp.Name = this.Name;
				_tmp.ActionTypeEnumId = this.ActionTypeEnumId;
				_tmp.Hidden = this.Hidden;
				if(this.ActionTypeEnumIdSource != null && existingCopies.Contains(this.ActionTypeEnumIdSource))
					_tmp.ActionTypeEnumIdSource = existingCopies[this.ActionTypeEnumIdSource] as WorkflowActionTypeEnum;
				else
					_tmp.ActionTypeEnumIdSource = WorkflowActionEnumBase.MakeCopyOf(this.ActionTypeEnumIdSource, existingCopies) as WorkflowActionTypeEnum;
				_tmp.WorkflowTriggerXactionCollection = (TList<WorkflowTriggerXaction>)WorkflowActionEnumBase.MakeCopyOf(this.WorkflowTriggerXactionCollection, existingCopies);
				_tmp.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum = (TList<WorkflowActionOptionEnum>)WorkflowActionEnumBase.MakeCopyOf(this.ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum, existingCopies);
				_tmp.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction = (TList<WorkflowTriggerEnum>)WorkflowActionEnumBase.MakeCopyOf(this.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction, existingCopies);
				_tmp.WorkflowActionCollection = (TList<WorkflowAction>)WorkflowActionEnumBase.MakeCopyOf(this.WorkflowActionCollection, existingCopies);
				_tmp.WorkflowActionEnumXactionOptionEnumCollection = (TList<WorkflowActionEnumXactionOptionEnum>)WorkflowActionEnumBase.MakeCopyOf(this.WorkflowActionEnumXactionOptionEnumCollection, existingCopies);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion
			
			#region IEntity Properties
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
					get { return this.currentEntityState; }
					set { this.currentEntityState = value; }
			}
			/// <summary>
			/// New data starts as Added, so a newly built entity counts as new until its state is
			/// set otherwise.
			/// </summary>
			private EntityState currentEntityState  = EntityState.Added;
			#endregion
		}	
		#endregion
		
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
	
	#region WorkflowActionEnumEventArgs
	
	/// <summary>
	/// Represents the method that will handle the 
	///     <see cref="WorkflowActionEnum.ColumnChanging"/>.
	/// </summary>
	public class WorkflowActionEnumEventArgs : System.EventArgs
	{
		private WorkflowActionEnumColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public WorkflowActionEnumEventArgs(WorkflowActionEnumColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public WorkflowActionEnumEventArgs(WorkflowActionEnumColumn column, object value)
		{
			this.column = column;	
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public WorkflowActionEnumColumn Column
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
	}
	#endregion
}
