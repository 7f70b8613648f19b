using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'NetTiersTestDB.dbo.WorkflowTriggerXAction' table
	/// </summary>
	[Serializable]
	[DataObject, CLSCompliant(true)]
	public abstract class WorkflowTriggerXactionBase : EntityBase, IWorkflowTriggerXaction, IEntityId<WorkflowTriggerXactionKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		WorkflowTriggerXactionEntityData entityData;
		WorkflowTriggerXactionEntityData _originalData;
		
		WorkflowTriggerXactionEntityData backupData;
		
		string entityTrackingKey;
		[NonSerialized]
		private TList<WorkflowTriggerXaction> parentCollection;		
		
		WorkflowTriggerXactionKey _entityId;

		private bool inTxn = false;

		#endregion

		#region Constructors
		
		/// <summary>
		///  Initializes a new instance of the WorkflowTriggerXactionEntity class.
		/// </summary>
		public WorkflowTriggerXactionBase()
		{
			this.entityData = new WorkflowTriggerXactionEntityData();
			
			this.backupData = null;
		}
		
		/// <summary>
		///  Initializes a new instance of the WorkflowTriggerXactionEntity class.
		/// </summary>
		public WorkflowTriggerXactionBase(System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			this.entityData = new WorkflowTriggerXactionEntityData();

			this.backupData = null;
	
			this.TriggerEnumId = _triggerEnumId;
			this.ActionEnumId = _actionEnumId;
		}
		
		/// <summary>
		///  Initializes a new instance of the WorkflowTriggerXactionEntity class.
		/// </summary>
		public static WorkflowTriggerXaction CreateWorkflowTriggerXaction(System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			WorkflowTriggerXaction newWorkflowTriggerXactionEntity = new WorkflowTriggerXaction();
			newWorkflowTriggerXactionEntity.TriggerEnumId = _triggerEnumId;
			newWorkflowTriggerXactionEntity.ActionEnumId = _actionEnumId;
			return newWorkflowTriggerXactionEntity;
		}

		#endregion
	
		#region Properties	
	
		#region TriggerEnumId
		
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]	
		[Required(ErrorMessage="TriggerEnumId is required")]	
		public virtual System.Int16 TriggerEnumId
		{
			get
			{
				return entityData.TriggerEnumId;
			}
				
			set
			{
				if (entityData.TriggerEnumId == value)
					return;
			
				OnPropertyChanging("TriggerEnumId");
				OnColumnChanging(WorkflowTriggerXactionColumn.TriggerEnumId, entityData.TriggerEnumId);
				entityData.TriggerEnumId = value;
				// Keeps the cached EntityId in step with the data; creating it here also builds
				// the key on first use. The key's own setter writes back to this property, and the
				// equality check at the top of the setter is what stops that round trip from
				// recursing.
				EntityId.TriggerEnumId = value;
				// Only Unchanged moves to Changed. Added or Deleted entities keep their state, so
				// a new row is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(WorkflowTriggerXactionColumn.TriggerEnumId, entityData.TriggerEnumId);
				OnPropertyChanged("TriggerEnumId");
			}
		}
		
		/// <summary>
		///		Gets the original value for TriggerEnumId or sets the original value.
		///		This value should Not be used for most cases.  It is used by the
		///		data layer to determine the original value of key fields.  If you
		///		modify a key field, use this value to find the entity in the data store.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalTriggerEnumId
		{
			get
			{
				return this.entityData.OriginalTriggerEnumId;
			}
			set
			{
				this.entityData.OriginalTriggerEnumId = value;
			}
		}
		
		#endregion TriggerEnumId
				
		#region ActionEnumId
		
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]	
		[Required(ErrorMessage="ActionEnumId is required")]	
		public virtual System.Int16 ActionEnumId
		{
			get
			{
				return entityData.ActionEnumId;
			}
				
			set
			{
				if (entityData.ActionEnumId == value)
					return;
			
				OnPropertyChanging("ActionEnumId");
				OnColumnChanging(WorkflowTriggerXactionColumn.ActionEnumId, entityData.ActionEnumId);
				entityData.ActionEnumId = value;
				// Same mirroring as for TriggerEnumId: the key setter writes back into
				// ActionEnumId, and the early return on an unchanged value ends the loop.
				EntityId.ActionEnumId = value;
				// Same rule as TriggerEnumId: only an Unchanged entity becomes Changed.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(WorkflowTriggerXactionColumn.ActionEnumId, entityData.ActionEnumId);
				OnPropertyChanged("ActionEnumId");
			}
		}
		
		/// <summary>
		///		Gets the original value for ActionEnumId or sets the original value.
		///		This value should Not be used for most cases.  It is used by the
		///		data layer to determine the original value of key fields.  If you
		///		modify a key field, use this value to find the entity in the data store.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalActionEnumId
		{
			get
			{
				return this.entityData.OriginalActionEnumId;
			}
			set
			{
				this.entityData.OriginalActionEnumId = value;
			}
		}
		
		#endregion ActionEnumId
				
		#region TriggerEnumIdSource	
			
		/// <summary>
		/// Encapsulates the 'NetTiersTestDB.dbo.WorkflowTriggerEnum.Id'
		/// primary key field
		/// </summary>
		/// <remarks>WorkflowTriggerEnum</remarks>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual WorkflowTriggerEnum TriggerEnumIdSource
		{
			get { return this.entityData.TriggerEnumIdSource; }
			set { this.entityData.TriggerEnumIdSource = value; }
		}
		
		#endregion TriggerEnumIdSource
		
		#region ActionEnumIdSource	
			
		/// <summary>
		/// Encapsulates the 'NetTiersTestDB.dbo.WorkflowActionEnum.Id'
		/// primary key field
		/// </summary>
		/// <remarks>WorkflowActionEnum</remarks>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual WorkflowActionEnum ActionEnumIdSource
		{
			get { return this.entityData.ActionEnumIdSource; }
			set { this.entityData.ActionEnumIdSource = value; }
		}
		
		#endregion ActionEnumIdSource					
		#endregion
		
		#region Data Properties ValidationRules
		
		/// <summary>
		/// Adds validation rules for the object.
		/// </summary>
		protected override void AddValidationRules()
		{

		}
		
		#endregion
		
		#region Table Meta Data

		/// <summary>
		/// 	Gets the name of the underlying database table.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get
			{
				return "WorkflowTriggerXAction";
			}
		}
		
		/// <summary>
		/// 	Gets the name(s) of the underlying database table column(s).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] 
				{				
				"TriggerEnumId",
				"ActionEnumId"
				};
			}
		}
		#endregion

		#region IEditableObject Members

		// This event supports data binding and the notification that an item was added.
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Subscribers are not serialized along with the entity.
		/// </summary>
		[field: NonSerialized()]// ensures that this non serializable event won't cause SerializationException
		public event CancelAddNewEventHandler CancelAddNew;
		public void OnCancelAddNew()
		{
			// No CancelAddNew event is raised while entity events are suppressed.
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls made by data binding are ignored, so the backup always holds
			// the state from the first call.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as WorkflowTriggerXactionEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot taken at BeginEdit, replacing the data object as a whole,
				// including EntityState and the related source records.
				this.entityData = this.backupData;
				backupData = null;
				inTxn = false;
				
				// An item added through binding and then cancelled is removed from its list, which
				// is how a grid's abandoned new row disappears.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((WorkflowTriggerXaction)this);
				}
				
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				
				// The state is promoted only when something changed. A new binding row becomes
				// Added; an existing Unchanged row becomes Changed.
				if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;						
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when nothing changed, so a later CancelEdit no longer removes the
				// row from its list.
				this.bindingIsNew = false;
				
				// we're done with the transaction, end it
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Property
		//<summary>
		//Refers to the parent collection object
		//</summary>		
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			set
			{
				this.parentCollection = value as TList<WorkflowTriggerXaction>;
			}
		}
		#endregion
				
		#region Copy Methods

		/// <summary>
		/// 	A simple Copy method that returns a deep copy of the object.
		///		For complete deep copy capability use the Copy(...) method that allows you
		///		to specify behavior.  For example you might want the copy method to simply
		///		copy the primary fields, but not other child entities or the foreign keys.
		/// </summary>		
		/// <returns>A new <see cref="WorkflowTriggerXactionBase"/>  instance from the current instance.</returns>
		protected virtual WorkflowTriggerXaction Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			// Create the new object and shallow copy all properties
			WorkflowTriggerXaction newWorkflowTriggerXactionEntity = new WorkflowTriggerXaction();
			// The copy is registered before the related records are copied, so any cycle that
			// leads back to this entity reuses this copy instead of recursing forever.
			existingCopies.Add(this, newWorkflowTriggerXactionEntity);
			// Events are silenced so the key setters do not notify listeners or tracking on a
			// half-built copy.
			newWorkflowTriggerXactionEntity.SuppressEntityEvents = true;

			newWorkflowTriggerXactionEntity.TriggerEnumId = TriggerEnumId;
			newWorkflowTriggerXactionEntity.OriginalTriggerEnumId = OriginalTriggerEnumId;
			
			newWorkflowTriggerXactionEntity.ActionEnumId = ActionEnumId;
			newWorkflowTriggerXactionEntity.OriginalActionEnumId = OriginalActionEnumId;
			
			
			
			// A related record already copied in this pass is shared rather than copied again,
			// which keeps the copied graph's shape. A null source stays null through MakeCopyOf.
			if (TriggerEnumIdSource != null && existingCopies.Contains(TriggerEnumIdSource))
				newWorkflowTriggerXactionEntity.TriggerEnumIdSource = existingCopies[TriggerEnumIdSource] as WorkflowTriggerEnum;
			else
				newWorkflowTriggerXactionEntity.TriggerEnumIdSource = WorkflowTriggerXactionBase.MakeCopyOf(TriggerEnumIdSource, existingCopies) as WorkflowTriggerEnum;			
			
			
			if (ActionEnumIdSource != null && existingCopies.Contains(ActionEnumIdSource))
				newWorkflowTriggerXactionEntity.ActionEnumIdSource = existingCopies[ActionEnumIdSource] as WorkflowActionEnum;
			else
				newWorkflowTriggerXactionEntity.ActionEnumIdSource = WorkflowTriggerXactionBase.MakeCopyOf(ActionEnumIdSource, existingCopies) as WorkflowActionEnum;


			// Set last because the key setters above can move the state to Changed; this restores
			// the source's exact state.
			newWorkflowTriggerXactionEntity.EntityState = this.EntityState;
			newWorkflowTriggerXactionEntity.SuppressEntityEvents = false;
			return newWorkflowTriggerXactionEntity;
		}

		/// <summary>
		/// 	Returns a deep copy of the object.
		///		The Copy() method is a method that uses the Copy(IDictionary existingCopies) in its implementation.
		/// </summary>		
		/// <returns>A new <see cref="WorkflowTriggerXactionBase"/> instance from the current instance.</returns>
		public virtual WorkflowTriggerXaction Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// 	A simple Copy method that returns a deep copy of the object.
		///		For complete deep copy capability use the Copy(...) method that allows you
		///		to specify behavior.  For example you might want the copy method to simply
		///		copy the primary fields, but not other child entities or the foreign keys.
		/// </summary>		
		/// <returns>A new <see cref="WorkflowTriggerXactionBase"/> instance from the current instance.</returns>
		public object Clone()
		{	
			return this.Copy(null);
		}

		/// <summary>
		/// 	Returns a deep copy of the object.
		/// </summary>		
		/// <returns>A new <see cref="WorkflowTriggerXactionBase"/> instance from the current instance.</returns>
		public object Clone(IDictionary existingCopies)
		{	
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Makes a copy of the object.
		/// </summary>
		/// <param name="x">A test object.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			// A null input gives null. Anything that is not ICloneable throws
			// NotSupportedException.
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
		/// Makes a copy of the object.
		/// </summary>
		/// <param name="x">A test object.</param>
		/// <param name="existingCopies">Dictionary of existing copies used to copy composite entity collection properties.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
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
		#endregion		
		
		#region Deep Copy Methods
		

		/// <summary>
		/// 	A simple method to return a DeepCopy of the object.
		/// </summary>
		/// <returns>A new <see cref="WorkflowTriggerXactionBase"/> instance from the current instance.</returns>
		public virtual WorkflowTriggerXaction DeepCopy()
		{
			return EntityHelper.Clone<WorkflowTriggerXaction>(this as WorkflowTriggerXaction);
		}

		#endregion

		#region Misc		
		/// <summary>
		/// Removes any changes to this entity and resets it to its original value.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = (IEditableObject)this;
			// Ends any binding edit first so its backup cannot overwrite the restore below. With
			// no original snapshot (AcceptChanges never called) the data is reset to defaults:
			// zero keys and state Added.
			obj.CancelEdit();
		
			this.entityData = null;
			if(this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as WorkflowTriggerXactionEntityData;
			}
			else
			{
				this.entityData = new WorkflowTriggerXactionEntityData();
			}
		}

		/// <summary>
		/// Accepts the changes made to this object. 
		/// This is the method on the interface that will actually reset the backup data.
		/// Setting the IsDirty flag to false will
		/// cause EndEdit, and CancelEdit to no longer have any affect.
		/// </summary>
		public override void AcceptChanges()
		{
			// Takes a fresh snapshot of the current data; IsPropertyChanged and HasDataChanged
			// compare against it.
			base.AcceptChanges();
			this._originalData = null;
			
			// Create the backup data by calling Clone
			this._originalData = this.entityData.Clone() as WorkflowTriggerXactionEntityData;
		}
		#endregion

		#region Delta
		/// <summary>
		/// 	Indicates if the underlying data store has been changed.
		/// </summary>
		/// <param name="column"><see cref="WorkflowTriggerXactionColumn"/> to check dirty state of.</param>
		/// <returns>True if the <see cref="WorkflowTriggerXactionColumn"/> has been updated in the underlying data store; otherwise false.</returns>
		public bool IsPropertyChanged(WorkflowTriggerXactionColumn column)
		{
			if (this._originalData == null)
				return true;
			switch(column)
			{
				case WorkflowTriggerXactionColumn.TriggerEnumId:
					return this.entityData.TriggerEnumId != this._originalData.TriggerEnumId;
				case WorkflowTriggerXactionColumn.ActionEnumId:
					return this.entityData.ActionEnumId != this._originalData.ActionEnumId;
				default:
					return false;
			}
		}
		
		/// <summary>
		///		Indicates if the underlying data store has been changed.
		/// </summary>
		/// <param name="columnName">Name of the column to check dirty state of.</param>
		/// <returns>True if the column has been updated in the underlying data store; otherwise false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowTriggerXactionColumn>(columnName));
		}
		
		/// <summary>
		///		Indicates if data has been changed.
		/// </summary>
		/// <returns>True if data has been updated since last load or save; otherwise false.</returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool result = false;

			result = result || (this.entityData.TriggerEnumId != this._originalData.TriggerEnumId);
			result = result || (this.entityData.ActionEnumId != this._originalData.ActionEnumId);
			
			return result;
		}
		#endregion
				
		#region GetOriginalEntity Methods

		/// <summary>
		///		Gets a IWorkflowTriggerXaction object that represents the state of the object 
		///		as last read from the db.  This can in turn be used as a parameter
		///		to some of our static data access methods.
		/// </summary>
		/// <returns>An IWorkflowTriggerXaction object that represents this instance.  If there is no original data, a new object is simply returned.</returns>
		public WorkflowTriggerXaction GetOriginalEntity()
		{
			// With a snapshot, this returns a new entity built from the snapshot's key values
			// only; without one, it returns a copy of the current entity.
			if(this._originalData != null)
				return WorkflowTriggerXactionBase.CreateWorkflowTriggerXaction(this._originalData.TriggerEnumId, this._originalData.ActionEnumId);
				
			return (WorkflowTriggerXaction)this.Clone();
		}			
		
		#endregion
		
		#region String Convertion
		/// <summary>
		/// Return a string representation of this entity's primary key in the form of
		/// [MemberVariableName]=[MemberVariableValue], [MemberVariableName]=[MemberVariableValue]
		/// </summary>
		public override string ToString()
		{
			// Argument 3 is the runtime type name and argument 4 the error text; the error line is
			// added only when Error is non-empty.
			return string.Format(
				CultureInfo.InvariantCulture,
			    @"{3}{2}- TriggerEnumId: {0}{2}- ActionEnumId: {1}{2}{4}"
			    , this.TriggerEnumId
			    , this.ActionEnumId
			    , System.Environment.NewLine
			    , GetType()
			    , (this.Error.Length == 0 ? String.Empty : string.Format("- Error: {0}\n",this.Error))
			    );
		}
		
		#endregion
		
		#region Equals Overloads
		/// <summary>
		/// Based on value equality, determines whether obj is logically "equal to" the current
		/// instance.
		/// value types (string, int, etc.) are equal if they are the same type and contain the same value;
		/// reference types (Customer, Order, etc.) are equal if they reference the same object.
		/// </summary>
		/// <param name="obj"><see cref="Object"/> to compare value equality to.</param>
		/// <returns>True if values are equal; otherwise false.</returns>
		public override bool Equals(Object obj)
		{	
			return WorkflowTriggerXactionBase.ValueEquals(this, obj as WorkflowTriggerXactionBase);
			
		}

		/// <summary>
		/// serves as a hash function for a particular type, suitable for use in hashing
		/// algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> hash code for the current <see cref="Object"/>.</returns>
		public override int GetHashCode()
		{
			 // XOR of the two keys is symmetric, so (3,7) and (7,3) hash the same. Equals still
			 // tells them apart.
			 return this.TriggerEnumId.GetHashCode() ^ this.ActionEnumId.GetHashCode();

		}
		
		/// <summary>
		/// Tests for <see cref="Object"/> value equality.
		/// </summary>
		/// <param name="toObject"><see cref="WorkflowTriggerXactionBase"/> instance to compare value equality to.</param>
		/// <returns>True if values are equal; otherwise false.</returns>
		/// <remarks>Because this method accepts a strongly typed instance of WorkflowTriggerXaction
		/// it enables the compiler to call this method instead of the one that accepts <see cref="System.Object"/>.
		/// There are performance gains from using this method but you lose the ability to test for equality when
		/// the compile type of one of the instances is not WorkflowTriggerXactionBase</remarks>
		public virtual bool Equals(WorkflowTriggerXactionBase toObject)
		{
			// if null return false
			if(toObject == null) return false;
			
			// return value equals
			return WorkflowTriggerXactionBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Tests for <see cref="Object"/> value equality.
		/// </summary>
		/// <param name="Object1">A <see cref="WorkflowTriggerXactionBase"/> to compare.</param>
		/// <param name="Object2">A <see cref="WorkflowTriggerXactionBase"/> to compare.</param>
		/// <returns>True if values are equal; otherwise false.</returns>
		public static bool ValueEquals(WorkflowTriggerXactionBase Object1, WorkflowTriggerXactionBase Object2)
		{
			// if both null, return true
			if(Object1 == null && Object2 == null) return true;
			
			// if one is null, return false
			if((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null)) return false;
			
				// Equality uses only the two key values. The state, originals and related records
				// are ignored.
				bool equal = true;
				if(!(Object1.TriggerEnumId == Object2.TriggerEnumId))
				{
					equal = false;
				}
				if(!(Object1.ActionEnumId == Object2.ActionEnumId))
				{
					equal = false;
				}
			return equal;
		}

		#endregion Equals Overloads		
		#region IDisposable Members
		
		/// <summary>
		/// Disposes of resources.
		/// </summary>
		/// <remarks>
		/// <para>
		/// <b>WARNING!</b> If you call this method, the current entity and all others contained in this generated file will no longer function.
		/// Therefore, call this method only when you are finished with the entity and have no intentions of using it any further.
		/// </para>
		/// </remarks>
		public virtual void Dispose()
		{			
			// Detached before the Disposed event fires, so handlers cannot reach the old list
			// through this entity.
			this.parentCollection = null;
			this.Dispose(true);
            GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases the resources used by this class.
		/// </summary>
		/// <param name="disposing">If true, disposes resources.</param>
		protected virtual void Dispose(bool disposing)
		{
		 if (disposing)
		 {
			if (this.Disposed != null)
				this.Disposed(this, new EventArgs());
		 }

		}
        #endregion
        #region ISite members
		
		ISite _site = null;
		
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <value>An object implementing the ISite interface that represents the site of the component.</value>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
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
		/// Occurs when the object is disposed.
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler Disposed;
		#endregion

		#region EntityId
		
		/// <summary>
		/// This Property provides access to the Composite Primary Keys for this entity.  If the keys are changed, 
		/// the entity will be removed from one hash table and added to another.
		/// </summary>
		/// <value>An Object that implements the <see cref="MeltaRex.NetTiers.Entities.IEntityKey"/> interface.</value>
		[XmlIgnore]
		public virtual WorkflowTriggerXactionKey EntityId
		{
			get
			{
				// Built on first read from the current key values and bound to this entity.
				if(_entityId == null)
				{
					_entityId = new WorkflowTriggerXactionKey(this);
				}
				return _entityId;
			}
			set
			{
				if(value != null)
				{
					// A key assigned here is re-pointed at this entity, so its later setters
					// change this entity.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
		#region IEntity Members

		/// <summary>
		/// 	Provides a way to determine of the underlying data
		/// 	store has been updated since the entity was last loaded for editing.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get
			{
				return this.entityData.EntityState;
			}
			set
			{
				this.entityData.EntityState = value;
			}
		}
		
		/// <summary>
		/// This Property is used when the Entity is added to an EntityManager
		/// Gets the unique identifier used to identity 
		/// this object in the EntityManager.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built lazily from the key values at first read and then cached. Later key
				// changes do not rebuild it. Example: trigger 3 and action 7 give
				// "WorkflowTriggerXaction|3|7".
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("WorkflowTriggerXaction")
					.Append("|").Append( this.TriggerEnumId.ToString() )
					.Append("|").Append( this.ActionEnumId.ToString() ).ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so once the key has been built or set it can never
				// be cleared back to lazy rebuilding.
				if(value != null)
					this.entityTrackingKey = value;
			}
		}

		#endregion
		#region EntityEvents
		#region WorkflowTriggerXactionEntityData class

		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowTriggerXactionEntityData : ICloneable, ICloneableEx
		{
			public System.Int16 TriggerEnumId;
			public System.Int16 OriginalTriggerEnumId;
			public System.Int16 ActionEnumId;
			public System.Int16 OriginalActionEnumId;
			#region Source Properties


			private WorkflowTriggerEnum _triggerEnumIdSource = null;
			
			[XmlIgnore]
			[Browsable(false)]
			public virtual WorkflowTriggerEnum TriggerEnumIdSource
			{
				get { return _triggerEnumIdSource; }
				set { _triggerEnumIdSource = value; }
			}

			private WorkflowActionEnum _actionEnumIdSource = null;
			
			[XmlIgnore]
			[Browsable(false)]
			public virtual WorkflowActionEnum ActionEnumIdSource
			{
				get { return _actionEnumIdSource; }
				set { _actionEnumIdSource = value; }
			}
			
			#endregion Source Properties
			
			#region Clone Method

			/// <summary>
			/// Creates a new object that is a copy of the current instance with all of the
			/// <see cref="EntityState"/> objects removed.
			/// </summary>
			/// <returns>An object that is a copy of this object.</returns>
			public object Clone()
			{
				WorkflowTriggerXactionEntityData _tmp = new WorkflowTriggerXactionEntityData();
				
					_tmp.TriggerEnumId = this.TriggerEnumId;
					_tmp.OriginalTriggerEnumId = this.OriginalTriggerEnumId;				
				
					_tmp.ActionEnumId = this.ActionEnumId;
					_tmp.OriginalActionEnumId = this.OriginalActionEnumId;				
				
				
			
				#region Source Property Clone
				
				// This overload copies related records with no shared dictionary, so a record
				// reachable twice is copied twice.
				if (TriggerEnumIdSource != null)
					_tmp.TriggerEnumIdSource = WorkflowTriggerXactionBase.MakeCopyOf(TriggerEnumIdSource) as WorkflowTriggerEnum;
					
				if (ActionEnumIdSource != null)
					_tmp.ActionEnumIdSource = WorkflowTriggerXactionBase.MakeCopyOf(ActionEnumIdSource) as WorkflowActionEnum;
					
				#endregion Source Property Clone
		
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Creates a new object that is a copy of the current instance with all of the
			/// <see cref="EntityState"/> objects removed.
			/// </summary>
			/// <param name="existingCopies">The existing copies.</param>
			/// <returns>An object that is a copy of this object.</returns>
			/// <remarks>Optimized for repeated children.</remarks>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
				{
					existingCopies = new Hashtable();
				}
							
				WorkflowTriggerXactionEntityData _tmp = new WorkflowTriggerXactionEntityData();
		
					_tmp.TriggerEnumId = this.TriggerEnumId;
					_tmp.OriginalTriggerEnumId = this.OriginalTriggerEnumId;				
				
					_tmp.ActionEnumId = this.ActionEnumId;
					_tmp.OriginalActionEnumId = this.OriginalActionEnumId;				
				
				
				
				#region Source Property Clone
				
				// Reuses copies already made in this pass, matching the entity-level Copy.
				if(TriggerEnumIdSource != null && existingCopies.Contains(TriggerEnumIdSource))
					_tmp.TriggerEnumIdSource = existingCopies[TriggerEnumIdSource] as WorkflowTriggerEnum;
				else
					_tmp.TriggerEnumIdSource = WorkflowTriggerXactionBase.MakeCopyOf(TriggerEnumIdSource, existingCopies) as WorkflowTriggerEnum;
					
				if(ActionEnumIdSource != null && existingCopies.Contains(ActionEnumIdSource))
					_tmp.ActionEnumIdSource = existingCopies[ActionEnumIdSource] as WorkflowActionEnum;
				else
					_tmp.ActionEnumIdSource = WorkflowTriggerXactionBase.MakeCopyOf(ActionEnumIdSource, existingCopies) as WorkflowActionEnum;
					
				#endregion Source Property Clone
		
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion

			#region EntityState field

			/// <summary>
			/// New data starts as Added, so a freshly built entity is inserted unless it is loaded
			/// or accepted.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// Gets the <see cref="MeltaRex.NetTiers.Entities.EntityState"/> for this instance.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get{ return this.currentEntityState; }
				set{ this.currentEntityState = value; }
			}
			#endregion EntityState field
		}
		#endregion
			
		#region Data Events

		// Occurs before a field value changes
		[field: NonSerialized()]// ensures that this non serializable event won't cause SerializationException
		public event WorkflowTriggerXactionEventHandler ColumnChanging;
		
		// Occurs after a field value changes
		[field: NonSerialized()]// ensures that this non serializable event won't cause SerializationException
		public event WorkflowTriggerXactionEventHandler ColumnChanged;

		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">Name of Field that changed</param>
		public virtual void OnColumnChanging(WorkflowTriggerXactionColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">Name of Field that changed</param>
		public virtual void OnColumnChanged(WorkflowTriggerXactionColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">Name of Field that changed</param>
		/// <param name="value">Value that the field changed to</param>
		public virtual void OnColumnChanging(WorkflowTriggerXactionColumn column, object value)
		{
			// A tracked entity that already exists in the store is dropped from the EntityManager
			// before its key changes, unless changed entities are to be tracked. It uses the
			// cached tracking key, so the entry removed is the one stored under the old key
			// values.
			if(this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			
			if(!SuppressEntityEvents)
			{
				WorkflowTriggerXactionEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new WorkflowTriggerXactionEventArgs(column, value));
			}
		}

		/// <summary>
		/// 	Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">Name of Field that changed.</param>
		/// <param name="value">Value that the field changed to.</param>
		public virtual void OnColumnChanged(WorkflowTriggerXactionColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				WorkflowTriggerXactionEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new WorkflowTriggerXactionEventArgs(column, value));
				
				// Raised only when events are not suppressed, so copies and bulk loads do not
				// ripple to the parent list.
				this.OnEntityChanged();
			}
		}

		/// <summary>
		/// 	Occurs when the entity has changed in some way.
		/// </summary>
		private void OnEntityChanged()
		{
			// Parent list notifications are held back during a binding edit and sent as individual
			// column changes once it ends.
			if(!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as WorkflowTriggerXaction);
			}
		}
		
		#endregion		
		#endregion
	}


	#region WorkflowTriggerXactionEventArgs class
	/// <summary>
	/// Provides data for the column changed and column changing events.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The ColumnChanging and ColumnChanged events occur when a change is made to 
	/// the value of a field of an Entity,
	/// and they provide a convenient way to respond to changes since you don't have 
	/// to create an event handler for each column.
	/// </para>
	/// </remarks>
	public class WorkflowTriggerXactionEventArgs : System.EventArgs
	{
		private WorkflowTriggerXactionColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerXactionEventArgs class.
		/// </summary>
		public WorkflowTriggerXactionEventArgs(WorkflowTriggerXactionColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerXactionEventArgs class.
		/// </summary>
		public WorkflowTriggerXactionEventArgs(WorkflowTriggerXactionColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// 	Gets the column.
		/// </summary>
		public WorkflowTriggerXactionColumn Column
		{
			get		{ return this.column; }
		}

		/// <summary>
		/// 	Gets the value the column is/has been changed to.
		/// </summary>
		public object Value
		{
			get		{ return this.value; }
		}
	}
	#endregion
	
	#region WorkflowTriggerXactionComparer
	/// <summary>
	/// IComparer for use with the Sort methods.
	/// </summary>
	public class WorkflowTriggerXactionComparer : System.Collections.Generic.IComparer<WorkflowTriggerXaction>
	{
		WorkflowTriggerXactionColumn whichComparison;
	
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerXactionComparer class.
		/// </summary>
		public WorkflowTriggerXactionComparer()
		{
			this.whichComparison = WorkflowTriggerXactionColumn.TriggerEnumId;
		}
		
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerXactionComparer class.
		/// </summary>
		public WorkflowTriggerXactionComparer(WorkflowTriggerXactionColumn column)
		{
			this.whichComparison = column;
		}
	
		/// <summary>
		/// Determines whether a specified instance of Object is equal to another specified Object.
		/// </summary>
		/// <param name="a">The first object to evaluate.</param>
		/// <param name="b">The second object to evaluate.</param>
		/// <returns>True if Equal; otherwise false.</returns>
		public bool Equals(WorkflowTriggerXaction a, WorkflowTriggerXaction b)
		{
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Calculates the hash code for the specified object.
		/// </summary>
		/// <param name="entity">The object that is suitable for use in hashing algorithms and data structures such as a hash table.</param>
		/// <returns>An integer value that serves as a hash code for the source object.</returns>
		public int GetHashCode(WorkflowTriggerXaction entity)
		{
			return entity.GetHashCode();
		}	

		/// <summary>
		/// Compares two instances of WorkflowTriggerXaction and returns an integer that indicates
		/// whether the first instance is less than, equal to, or greater than the second instance. 
		/// </summary>
		/// <param name="a">A WorkflowTriggerXaction instance to be compared.</param>
		/// <param name="b">A WorkflowTriggerXaction instance to be compared.</param>
		/// <returns>            
		/// 	<para>Less than zero: If a is less than b.</para>
		/// 	<para>Zero: If a equals b.</para>
		/// 	<para>Greater than zero: If a is greater than b.</para>
		/// </returns>
		public int Compare(WorkflowTriggerXaction a, WorkflowTriggerXaction b)
		{
			// A comparer is built on each call from the chosen column's name. With the default
			// constructor, this is the first column, TriggerEnumId.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>
		/// Gets or sets the comparison of which this Comparer should do.
		/// </summary>
		public WorkflowTriggerXactionColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}	
	#endregion	

	#region WorkflowTriggerXactionKey class

	/// <summary>	
	/// Wraps the unique identifier values for the <see cref="WorkflowTriggerXaction"/> object.
	/// </summary>
	/// <remarks>
	/// The available constructor methods for this class supports the different ways in which you can retrieve a unique entity in 
	/// the DataRepository, either by supplying the appropriate parameters directly to one of the available constructor methods or
	/// by populating and returning an instance of this class by using the GetKey() method on an instance of an entity object. 
	/// </remarks>
	[CLSCompliant(true)]
	[Serializable]
	public class WorkflowTriggerXactionKey : EntityKeyBase
	{
	#region Variable Declarations
		/// <summary>
		/// The underlying WorkflowTriggerXaction object.
		/// </summary>
		WorkflowTriggerXactionBase _entity;

		System.Int16 _triggerEnumId;
		System.Int16 _actionEnumId;
	#endregion
	     
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerXactionKey class.
		/// </summary>
		public WorkflowTriggerXactionKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerXactionKey class.
		/// </summary>
		public WorkflowTriggerXactionKey(WorkflowTriggerXactionBase entity)
		{
			// The entity is attached before the fields are copied, so the copies below write
			// straight back into that same entity. This is harmless only because the values are
			// unchanged and the entity setter returns early.
			this.Entity = entity;
			if(entity != null)
			{
				this.TriggerEnumId = entity.TriggerEnumId;
				this.ActionEnumId = entity.ActionEnumId;
			
			}
		}


		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerXactionKey class.
		/// </summary>
		public WorkflowTriggerXactionKey(System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			this.TriggerEnumId = _triggerEnumId;
			this.ActionEnumId = _actionEnumId;
		}


		/// <summary>
		/// Gets or sets the underlying <see cref="WorkflowTriggerXaction"/> object.
		/// </summary>
		public WorkflowTriggerXactionBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		/// <summary>
		/// TriggerEnumId
		/// </summary>
		public System.Int16 TriggerEnumId
		{
			get
			{
				return _triggerEnumId;
			}
			set
			{
				// When the key is bound to an entity, it pushes the new value into the entity
				// first, and the entity then updates this key through its EntityId. Order matters:
				// the local field is written last, so it holds the final value either way.
				if(Entity != null)
					Entity.TriggerEnumId = value;
				_triggerEnumId = value;
			}
		}
		
		/// <summary>
		/// ActionEnumId
		/// </summary>
		public System.Int16 ActionEnumId
		{
			get
			{
				return _actionEnumId;
			}
			set
			{
				if(Entity != null)
					Entity.ActionEnumId = value;
				_actionEnumId = value;
			}
		}
		/// <summary>
		/// Loads values into this Key from a dictionary.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry loads as zero, not as an error.
				this.TriggerEnumId = values["TriggerEnumId"] != null ? (System.Int16)EntityUtil.ChangeType(values["TriggerEnumId"], typeof(System.Int16)) : (short)0;
				this.ActionEnumId = values["ActionEnumId"] != null ? (System.Int16)EntityUtil.ChangeType(values["ActionEnumId"], typeof(System.Int16)) : (short)0;
			}
		}

		/// <summary>
		/// Converts this Key to a dictionary.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("TriggerEnumId", this.TriggerEnumId);
			values.Add("ActionEnumId", this.ActionEnumId);
			return values;
		}
		
		/// <summary>
		/// Returns a string consisting of the primary key names/values.
		/// </summary>
		public override string ToString()
		{
			return string.Format("TriggerEnumId: {0}{2}ActionEnumId: {1}{2}", this.TriggerEnumId, this.ActionEnumId, System.Environment.NewLine);
		}
	}
	#endregion
}
