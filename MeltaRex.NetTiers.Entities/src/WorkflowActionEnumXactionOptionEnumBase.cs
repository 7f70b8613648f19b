using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionEnumXactionOptionEnumEventArgs
	/// <summary>
	/// Event Argument class of WorkflowActionEnumXactionOptionEnum
	/// </summary>		
	public class WorkflowActionEnumXactionOptionEnumEventArgs : EventArgs
	{
		WorkflowActionEnumXactionOptionEnumColumn column;
		object value;
		/// <summary>
		/// The value is optional; when the one-argument constructor is used it stays null.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumEventArgs(WorkflowActionEnumXactionOptionEnumColumn column)
		{
			this.column = column;
		}

		public WorkflowActionEnumXactionOptionEnumEventArgs(WorkflowActionEnumXactionOptionEnumColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public WorkflowActionEnumXactionOptionEnumColumn Column
		{
			get {return column;}
		}
		
		public object Value
		{
			get {return value;}
		}
	}
	#endregion WorkflowActionEnumXactionOptionEnumEventArgs

	#region WorkflowActionEnumXactionOptionEnumComparer
	
	/// <summary>
	/// IComparer implementation for Management of <see cref="WorkflowActionEnumXactionOptionEnum"/> instances
	/// </summary>		
	public class WorkflowActionEnumXactionOptionEnumComparer : System.Collections.Generic.IComparer<WorkflowActionEnumXactionOptionEnum>
	{
		//compare based a single column, can be extended to add sortbuilders by subclassing this class
		WorkflowActionEnumXactionOptionEnumColumn whichComparison;
		
		/// <summary>
		/// Default Constructor
		/// </summary>
 		public WorkflowActionEnumXactionOptionEnumComparer()
		{
			whichComparison = WorkflowActionEnumXactionOptionEnumColumn.ActionEnumId;
		}

		/// <summary>
		/// Parameterized Contructor
		///</summary>		
		public WorkflowActionEnumXactionOptionEnumComparer(WorkflowActionEnumXactionOptionEnumColumn column)
		{
			// The default constructor sets whichComparison to the first column, ActionEnumId;
			// this one sets the given column.
			whichComparison = column;
		}
		
		///<summary>
		///  Determines whether two entities compare as equal
		///</summary>	
		public bool Equals(WorkflowActionEnumXactionOptionEnum a, WorkflowActionEnumXactionOptionEnum b)
		{
			return Compare(a, b) == 0;
		}
		
		///<summary>
		/// Returns the hash code of the entity
		///</summary>		
		public int GetHashCode(WorkflowActionEnumXactionOptionEnum entity)
		{
		    // The hash code comes from the entity's own GetHashCode, not from the compared column,
		    // so two entities that are Equal here can hash differently.
		    return entity.GetHashCode();		
		}
		
		///<summary>
		/// IComparer implementation
		///</summary>		
		public int Compare(WorkflowActionEnumXactionOptionEnum a, WorkflowActionEnumXactionOptionEnum b) 
		{
			// The column name is the enum member's ToString(), so renaming an enum member changes
			// which property gets compared.
			EntityPropertyComparer e =  new EntityPropertyComparer(this.whichComparison.ToString());
			return e.Compare(a,b);
		}
		
		///<summary>
		///Which Column to Use when Comparing
		///</summary>		
		public WorkflowActionEnumXactionOptionEnumColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion
	
	#region WorkflowActionEnumXactionOptionEnumKey
	///<summary>		
	/// Wraps the unique identifier values for the <see cref="WorkflowActionEnumXactionOptionEnum"/> object.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowActionEnumXactionOptionEnumKey : EntityKeyBase
	{	
		#region Private Members

		// member variable for the Entity property
		WorkflowActionEnumXactionOptionEnumBase _entity;
		short _actionEnumId;
		short _actionOptionEnumId;
		#endregion
		
		#region Constructors
		public WorkflowActionEnumXactionOptionEnumKey()
		{}
		
		/// <summary>
		/// Both key parts are copied from the entity; with a null entity both stay 0.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumKey(WorkflowActionEnumXactionOptionEnumBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.ActionEnumId = entity.ActionEnumId;
				this.ActionOptionEnumId = entity.ActionOptionEnumId;
			}
			
		}
		
		public WorkflowActionEnumXactionOptionEnumKey(short _actionEnumId, short _actionOptionEnumId)
		{

			this.ActionEnumId = _actionEnumId;
			this.ActionOptionEnumId = _actionOptionEnumId;
		}
		#endregion Constructors
		
		///<summary>
		/// Get or sets the Entity
		///</summary>
		public WorkflowActionEnumXactionOptionEnumBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
			
		///<summary>
		/// ActionEnumId property
		///</summary>
		public short ActionEnumId
		{
			get
			{
				return _actionEnumId;
			}
			set
			{
				// The new value is written through to the owning entity, so the composite key
				// never differs from the entity's columns.
				if (this.Entity != null)
					this.Entity.ActionEnumId = value;
				_actionEnumId = value;
				}
		}
		
		///<summary>
		/// ActionOptionEnumId property
		///</summary>
		public short ActionOptionEnumId
		{
			get
			{
				return _actionOptionEnumId;
			}
			set
			{
				if (this.Entity != null)
					this.Entity.ActionOptionEnumId = value;
				_actionOptionEnumId = value;
				}
		}
		
		///<summary>
		/// Loads the key values from a dictionary.
		///</summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// Each missing or null entry loads as 0, so a partial dictionary gives a key with
				// a zero in that part.
				this.ActionEnumId = values["ActionEnumId"] != null ? (short)EntityUtil.ChangeType(values["ActionEnumId"], typeof(System.Int16)) : (short)0;
				this.ActionOptionEnumId = values["ActionOptionEnumId"] != null ? (short)EntityUtil.ChangeType(values["ActionOptionEnumId"], typeof(System.Int16)) : (short)0;
				}
		}

		///<summary>
		/// Returns values as a IDictionary object
		///</summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			IDictionary values = new System.Collections.Hashtable();
			// The dictionary keys have to match the names that Load reads back.
			values.Add("ActionEnumId", ActionEnumId);
			values.Add("ActionOptionEnumId", ActionOptionEnumId);
			return values;
		}
	
		///<summary>
		/// Creates a string that represents the current object.
		///</summary>
		public override string ToString()
		{
			return string.Format(
				"ActionEnumId: {0}{2}ActionOptionEnumId: {1}{2}",	
				this.ActionEnumId,
				this.ActionOptionEnumId,
				System.Environment.NewLine
				);	
		}
		
	}
	#endregion WorkflowActionEnumXactionOptionEnumKey
	
}

namespace MeltaRex.NetTiers.Entities
{
    /// <summary>
	/// This class represents the base type for <see cref="WorkflowActionEnumXactionOptionEnum"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowActionEnumXactionOptionEnum : WorkflowActionEnumXactionOptionEnumBase
	{
	    public WorkflowActionEnumXactionOptionEnum() : base(){}
	
	}

    #region WorkflowActionEnumXactionOptionEnumBase class
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowActionEnumXactionOptionEnum"/> entity, it handles properties as available in database 
	/// plus it persists itself.
	/// </summary>		
	[Serializable]
	[CLSCompliant(true)]
	[DataObject()]
	public abstract class WorkflowActionEnumXactionOptionEnumBase
		: EntityBase, IWorkflowActionEnumXactionOptionEnum, IEntityId<WorkflowActionEnumXactionOptionEnumKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject
		, IComponent, System.IDisposable, INotifyPropertyChanged
	{	
		/// <summary>
		/// entityData holds the current values, _originalData the snapshot from AcceptChanges, and
		/// backupData the copy taken by IEditableObject.BeginEdit.
		/// </summary>
		private WorkflowActionEnumXactionOptionEnumEntityData entityData;
		private WorkflowActionEnumXactionOptionEnumEntityData _originalData;
		private WorkflowActionEnumXactionOptionEnumEntityData backupData;
		private string entityTrackingKey;		
		private WorkflowActionEnumXactionOptionEnumKey _entityId;
		private bool inTxn = false;
		#region Constructors
		public WorkflowActionEnumXactionOptionEnumBase()
		{
			entityData = new WorkflowActionEnumXactionOptionEnumEntityData();
			backupData = null;
		}		
		/// <summary>
		/// The values go through the property setters, so they raise change events and update
		/// EntityId just like later edits.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumBase(System.Int16 _actionEnumId, System.Int16 _actionOptionEnumId, System.Boolean _required)
		{
			entityData = new WorkflowActionEnumXactionOptionEnumEntityData();
			backupData = null;
			this.ActionEnumId = _actionEnumId;
			this.ActionOptionEnumId = _actionOptionEnumId;
			this.Required = _required;
		}
		
		/// <summary>		
		/// Creates a new <see cref="WorkflowActionEnumXactionOptionEnum"/> instance.
		/// </summary>
		public static WorkflowActionEnumXactionOptionEnum CreateWorkflowActionEnumXactionOptionEnum(System.Int16 _actionEnumId, System.Int16 _actionOptionEnumId, System.Boolean _required)
		{

			// A new instance starts in the Added state, which the setters below leave as it is.
			WorkflowActionEnumXactionOptionEnum newInstance = new WorkflowActionEnumXactionOptionEnum();
			newInstance.ActionEnumId = _actionEnumId;
			newInstance.ActionOptionEnumId = _actionOptionEnumId;
			newInstance.Required = _required;			
			return newInstance;
		}
		#endregion Constructors
		
		#region Properties
	
		/// <value>This type is 'int2'.</value>
		[Required(ErrorMessage = "ActionEnumId is required")]		
		[DescriptionAttribute("")]				
		[BindableAttribute(true)]		
		[DataObjectField(true,false, false)]
		public virtual System.Int16 ActionEnumId
		{
			get
			{
				return this.entityData.ActionEnumId;
			}
			set
			{
				// Assigning the same value returns early, so no events fire and the state does not
				// change.
				if ( this.entityData.ActionEnumId == value )
					return;	
				
				OnPropertyChanging("ActionEnumId");
				OnColumnChanging(WorkflowActionEnumXactionOptionEnumColumn.ActionEnumId, this.entityData.ActionEnumId);
				
				this.entityData.ActionEnumId = value;
				// The key object is kept in step with the column; reading EntityId here creates
				// the key on first use.
				EntityId.ActionEnumId = value;
				// Only Unchanged moves to Changed, so an Added entity stays Added after an edit.
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				
				OnColumnChanged(WorkflowActionEnumXactionOptionEnumColumn.ActionEnumId, this.entityData.ActionEnumId);
				OnPropertyChanged("ActionEnumId");
			}
		}
		
		/// <summary>
		/// Keeps track of the original unmodified ActionEnumId value for the property 
		/// </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalActionEnumId 
		{
			get { return this.entityData.OriginalActionEnumId; }
			set { this.entityData.OriginalActionEnumId = value; }
		}
		
	
		/// <value>This type is 'int2'.</value>
		[Required(ErrorMessage = "ActionOptionEnumId is required")]		
		[DescriptionAttribute("")]				
		[BindableAttribute(true)]		
		[DataObjectField(true,false, false)]
		public virtual System.Int16 ActionOptionEnumId
		{
			get
			{
				return this.entityData.ActionOptionEnumId;
			}
			set
			{
				if ( this.entityData.ActionOptionEnumId == value )
					return;	
				
				OnPropertyChanging("ActionOptionEnumId");
				OnColumnChanging(WorkflowActionEnumXactionOptionEnumColumn.ActionOptionEnumId, this.entityData.ActionOptionEnumId);
				
				this.entityData.ActionOptionEnumId = value;
				// The key object is kept in step with the column, as ActionEnumId does above.
				EntityId.ActionOptionEnumId = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				
				OnColumnChanged(WorkflowActionEnumXactionOptionEnumColumn.ActionOptionEnumId, this.entityData.ActionOptionEnumId);
				OnPropertyChanged("ActionOptionEnumId");
			}
		}
		
		/// <summary>
		/// Keeps track of the original unmodified ActionOptionEnumId value for the property 
		/// </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalActionOptionEnumId 
		{
			get { return this.entityData.OriginalActionOptionEnumId; }
			set { this.entityData.OriginalActionOptionEnumId = value; }
		}
		
	
		/// <value>This type is 'bit'.</value>
		[Required(ErrorMessage = "Required is required")]		
		[DescriptionAttribute("")]				
		[BindableAttribute(true)]		
		[DataObjectField(false,false, false)]
		public virtual System.Boolean Required
		{
			get
			{
				return this.entityData.Required;
			}
			set
			{
				if ( this.entityData.Required == value )
					return;	
				
				OnPropertyChanging("Required");
				OnColumnChanging(WorkflowActionEnumXactionOptionEnumColumn.Required, this.entityData.Required);
				
				this.entityData.Required = value;
				// Required is not part of the key, so unlike the two id setters it does not update
				// EntityId.
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				
				OnColumnChanged(WorkflowActionEnumXactionOptionEnumColumn.Required, this.entityData.Required);
				OnPropertyChanged("Required");
			}
		}
		#endregion //Properties
	
	    #region Source Properties
		
		/// <summary>
		/// This property represents a foreign key reference to the WorkflowActionEnum object, <see cref="WorkflowActionEnum.XactionOptionEnum"/> referenced from objects of type <see cref="WorkflowActionEnumXactionOptionEnum"/>.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual WorkflowActionEnum ActionEnumIdSource
		{
			get
			{
				return this.entityData.ActionEnumIdSource;
			}
			set
			{
				this.entityData.ActionEnumIdSource = value;
			}			
		}
		
		/// <summary>
		/// This property represents a foreign key reference to the WorkflowActionOptionEnum object, <see cref="WorkflowActionOptionEnum.XactionOptionEnum"/> referenced from objects of type <see cref="WorkflowActionEnumXactionOptionEnum"/>.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual WorkflowActionOptionEnum ActionOptionEnumIdSource
		{
			get
			{
				return this.entityData.ActionOptionEnumIdSource;
			}
			set
			{
				this.entityData.ActionOptionEnumIdSource = value;
			}			
		}
		
		
		#endregion
	
		#region Extended Properties

		#region Validation
		protected override void AddValidationRules()
		{
		}
		#endregion
		
		#region Table Meta Data
		/// <summary>
		/// Gets the table name where the entity is persisted in the datasource.
		/// </summary>
		/// <value>The name of the table.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName { get { return "WorkflowActionEnumXActionOptionEnum"; } }
		
		/// <summary>
		/// Gets an array of all the columns per database table
		/// </summary>
		/// <value>An array with column names.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
		    get
            {
                return new string[] {"ActionEnumId", "ActionOptionEnumId", "Required"};
            }
        }	
		

		#endregion //Table Meta Data

		#region ParentCollection management
		
		[NonSerialized]
		private TList<WorkflowActionEnumXactionOptionEnum> parentCollection;
		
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
				// A collection of any other type is stored as null, which turns off the
				// EntityChanged notifications.
				this.parentCollection = value as TList<WorkflowActionEnumXactionOptionEnum>;
			}
		}
		
		private void OnEntityChanged()
		{
			// Notifications to the parent collection are held back while an IEditableObject edit
			// is open, so a binding edit reports nothing until it ends.
			if (!this.SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as WorkflowActionEnumXactionOptionEnum);
			}
		}

		#endregion

		#region ICloneable Members
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		[field:NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			if (!(this.SuppressEntityEvents))
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if( handler != null )
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls keep the first backup, so CancelEdit always returns to the
			// state from before the outermost edit.
			if(!this.inTxn)
			{
				backupData = this.entityData.Clone() as WorkflowActionEnumXactionOptionEnumEntityData;
				this.inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{
				this.entityData = backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row added through binding that is cancelled before its first EndEdit is taken
				// out of its parent collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null) this.parentCollection.Remove((WorkflowActionEnumXactionOptionEnum)this);
				}
				
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if(this.inTxn)
			{		
				this.backupData = null;
				// Only a dirty entity gets a new state. A row new from binding becomes Added, and
				// an existing one moves from Unchanged to Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;					
						this.bindingIsNew = false;
					}
					else
						if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged) this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		#region Copy Methods

		/// <summary>
		/// Creates a new <see cref="WorkflowActionEnumXactionOptionEnum"/> object and settings Primary Key properties.
		/// </summary>
		protected virtual WorkflowActionEnumXactionOptionEnum Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new System.Collections.Hashtable();
			}

			WorkflowActionEnumXactionOptionEnum copy = new WorkflowActionEnumXactionOptionEnum();

			// The copy is recorded before the related entities are copied, so a cycle that leads
			// back to this entity reuses the copy and does not recurse forever.
			existingCopies.Add(this, copy); // add to hashtable for tracking

			// Events are switched off while the fields are filled so the half-built copy does not
			// notify anyone, and the state is copied last because the setters above may have
			// changed it.
			copy.SuppressEntityEvents = true;
			copy.ActionEnumId = this.ActionEnumId;
			copy.OriginalActionEnumId = this.OriginalActionEnumId;
			copy.ActionOptionEnumId = this.ActionOptionEnumId;
			copy.OriginalActionOptionEnumId = this.OriginalActionOptionEnumId;
			copy.Required = this.Required;
			// A related entity that was already copied in this run is shared, so one object graph
			// gives one copy of each entity.
			if (this.ActionEnumIdSource != null && existingCopies.Contains(this.ActionEnumIdSource))
				copy.ActionEnumIdSource = existingCopies[this.ActionEnumIdSource] as WorkflowActionEnum;
			else
				copy.ActionEnumIdSource = MakeCopyOf(this.ActionEnumIdSource, existingCopies) as WorkflowActionEnum;
			if (this.ActionOptionEnumIdSource != null && existingCopies.Contains(this.ActionOptionEnumIdSource))
				copy.ActionOptionEnumIdSource = existingCopies[this.ActionOptionEnumIdSource] as WorkflowActionOptionEnum;
			else
				copy.ActionOptionEnumIdSource = MakeCopyOf(this.ActionOptionEnumIdSource, existingCopies) as WorkflowActionOptionEnum;
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a new <see cref="WorkflowActionEnumXactionOptionEnum"/> object and settings Primary Key properties.
		/// </summary>
		public virtual WorkflowActionEnumXactionOptionEnum Copy()
		{
			return this.Copy(null);
		}	

		/// <summary>
		/// Creates a copy of this entity.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a copy of this entity, reusing the copies already made.
		/// </summary>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		#endregion

		#region static Copy method
		
		/// <summary>
		/// Copy is a static method that creates a new <see cref="WorkflowActionEnumXactionOptionEnum"/> object and 
		/// sets Primary Key properties.
		/// </summary>
		static public object MakeCopyOf(object x)
		{		
			if(x == null)
				return null;
			
			// Without a copy dictionary, objects that refer to each other can be copied again and
			// again.
			if (x is ICloneable)
			{
				ICloneable clonable = x as ICloneable;
				
				return clonable.Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		static public object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{		
			if(x == null)
				return null;
			if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			
			// ICloneableEx is tried first so the copy dictionary is passed on; a plain ICloneable
			// falls back to a copy that ignores it.
			if (x is ICloneableEx)
			{
				ICloneableEx clonable = x as ICloneableEx;
				
				return clonable.Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				ICloneable clonable = (ICloneable)x;
				
				return clonable.Clone ();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion

		#region ICloneable Members
		
		public virtual WorkflowActionEnumXactionOptionEnum DeepCopy()
		{
			return EntityHelper.Clone<WorkflowActionEnumXactionOptionEnum>(this as WorkflowActionEnumXactionOptionEnum);
		}
		
		/// <summary>
		/// Regresa el objeto original mientras no hayan modificaciones echas
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject objTransaction = this;
			// The open binding edit is cancelled first, then the values are replaced by a copy of
			// the accepted snapshot. With no snapshot, the entity is reset to empty data.
			objTransaction.CancelEdit();
			//reemplaza la informaciï¿½n del modelo
			this.entityData = null;
			if (_originalData != null)
			{
				// A clone is used so that later edits do not change the stored snapshot.
				this.entityData = _originalData.Clone() as WorkflowActionEnumXactionOptionEnumEntityData;
			}
			else
			{
				//en caso de nueva informaciï¿½n y le dan cancel deja una nueva entidad
				this.entityData = new WorkflowActionEnumXactionOptionEnumEntityData();
			}
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			this._originalData = null;
			// The snapshot is a clone, so edits made after AcceptChanges can be found by comparing
			// against it.
			this._originalData = this.entityData.Clone() as WorkflowActionEnumXactionOptionEnumEntityData;
		}
#endregion

#region Changed Column Zone
		public bool IsPropertyChanged(WorkflowActionEnumXactionOptionEnumColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case WorkflowActionEnumXactionOptionEnumColumn.ActionEnumId:
					return !(this.entityData.ActionEnumId == _originalData.ActionEnumId);
				case WorkflowActionEnumXactionOptionEnumColumn.ActionOptionEnumId:
					return !(this.entityData.ActionOptionEnumId == _originalData.ActionOptionEnumId);
				case WorkflowActionEnumXactionOptionEnumColumn.Required:
					return !(this.entityData.Required == _originalData.Required);
				default:
					// Column names that are not known report as unchanged.
					return false;
			}
		}
		#endregion
		
		public override bool IsPropertyChanged(string columnName)
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowActionEnumXactionOptionEnumColumn>(columnName));
		}
		
		///<summary>
		/// Check if the Data has been modified
		///</summary>
		public bool HasDataChanged()
		{
		    // With no snapshot from AcceptChanges, the data counts as changed.
		    if (_originalData == null)
		        return true;
		    bool result = false;
			result = result || !(this.entityData.ActionEnumId == _originalData.ActionEnumId);
			result = result || !(this.entityData.ActionOptionEnumId == _originalData.ActionOptionEnumId);
			result = result || !(this.entityData.Required == _originalData.Required);
		    return result;
		}
		
		///<summary>
		/// Returns an entity built from the original data
		///</summary>
		public WorkflowActionEnumXactionOptionEnum GetOriginalEntity()
		{
			
			// With no snapshot, the result is a copy of the current values.
			if(_originalData != null)
				return CreateWorkflowActionEnumXactionOptionEnum(_originalData.ActionEnumId, _originalData.ActionOptionEnumId, _originalData.Required);
			
			return (WorkflowActionEnumXactionOptionEnum)Clone();
		}	
			
		///<summary>
		/// Determines whether the specific <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param> 
		/// </summary>			
		public override bool Equals(object Object1)
		{			
			// Equality is by value over all three columns, so any subclass of the base can be
			// equal to this one.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is WorkflowActionEnumXactionOptionEnumBase)
			{
				return ValueEquals(this, (WorkflowActionEnumXactionOptionEnumBase)Object1);
			}
			
			return false;
		}
		///<summary>
		/// Serves as a hash function for a particular type. <see cref="System.Object.GetHashCode" />
		///</summary>
		public override int GetHashCode()
		{
			// The hash XORs all three columns, which matches ValueEquals. For example, ids 3 and 3
			// with Required false give 0, the same as ids 0 and 0.
			int hashCode = 0;
			hashCode = hashCode ^ this.ActionEnumId.GetHashCode();		
			hashCode = hashCode ^ this.ActionOptionEnumId.GetHashCode();		
			hashCode = hashCode ^ this.Required.GetHashCode();		
		    return hashCode;
		}
		
		///<summary>
		/// Determines whether the specific <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// <param name="toObject">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param> 
		/// </summary>			
		public virtual bool Equals(WorkflowActionEnumXactionOptionEnumBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			
			return ValueEquals(this, toObject);
		}
		
		///<summary>
		///  Static equal method that compares the values of two objects.  If both objects are null returns true.
		///</summary>
		public static bool ValueEquals(WorkflowActionEnumXactionOptionEnumBase Object1, WorkflowActionEnumXactionOptionEnumBase Object2)
		{
			if(Object1 == null && Object2 == null)
				return true;
				
			// Exactly one null argument means the two are not equal.
			if((Object1 == null && Object2 != null) || Object1 != null && Object2 == null)
				return false;
				
			bool equal = true;
			equal = (Object1.ActionEnumId == Object2.ActionEnumId);
			if(!equal)
				return false;
			equal = (Object1.ActionOptionEnumId == Object2.ActionOptionEnumId);
			if(!equal)
				return false;
			equal = (Object1.Required == Object2.Required);
			if(!equal)
				return false;
					
			return equal;
		}


		ISite _site = null;
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site 
		{ 
			get { return _site; } 
			set { _site = value; } 
		}


		[field:NonSerialized()]
		public event EventHandler Disposed;

		public virtual void Dispose()
		{
			// The parent collection is released first so a disposed entity no longer reports
			// changes to it.
			this.parentCollection = null;

			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{			
			if (disposing)
			{				
				EventHandler handler = Disposed;
				if(handler != null) handler(this,System.EventArgs.Empty);
			}
		}
		
		#endregion Extended Properties
		
		#region IEntityId<WorkflowActionEnumXactionOptionEnumKey> Members
		[XmlIgnore]
		public virtual WorkflowActionEnumXactionOptionEnumKey EntityId
		{
			get
			{
				// The key is created on first use and bound to this entity, so setting the key
				// also updates the entity.
				if(_entityId == null)
				{
					_entityId = new WorkflowActionEnumXactionOptionEnumKey(this);
				}
				
				return _entityId;
			}
			set
			{
				if( value != null)
				{
					// A key that is assigned from outside is bound to this entity, so its setters
					// write through from then on.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}		
		#endregion	
		#region IEntityTraceInformation Members

		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached, so changing the ids later does not change it.
				// For example, ids 2 and 5 give "WorkflowActionEnumXactionOptionEnum|2|5".
				if ( entityTrackingKey == null )
					entityTrackingKey = new	StringBuilder("WorkflowActionEnumXactionOptionEnum")
					.Append("|").Append( this.ActionEnumId.ToString()).Append("|").Append( this.ActionOptionEnumId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				if ( value != null )
					entityTrackingKey = value;
			}
		}		
		#endregion
				///<summary>
		/// Creates a string that represents the current object.
		///</summary>
		public override string ToString()
		{
		    // The error line is added only when Error is not empty; the type name comes first.
		    return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- ActionEnumId: {0}{3}- ActionOptionEnumId: {1}{3}- Required: {2}{3}{5}", ActionEnumId, ActionOptionEnumId, Required, System.Environment.NewLine, this.GetType(), Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		
		#region Equals and GetHashCode
		#endregion Equals and GetHashCode
		
		#region IEditableObject Members		
		#endregion
		
		#region OnXXX Column Methods

		/// <summary>
		/// Raised when ColumnName column value is being changed
		/// </summary>
		[field:NonSerialized()]
		public event WorkflowActionEnumXactionOptionEnumEventHandler ColumnChanging;
		
		/// <summary>
		/// Raised when ColumnName column value is changed
		/// </summary>
		[field:NonSerialized()]
		public event WorkflowActionEnumXactionOptionEnumEventHandler ColumnChanged;
		
		#region OnColumnChanging Methods

		/// <summary>
		/// Raises the ColumnChanging event indicating the ActionEnumId column is being changed.
		/// </summary>
		/// <param name="column"></param>
		public virtual void OnColumnChanging(WorkflowActionEnumXactionOptionEnumColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanged event indicating the ActionEnumId column was changed.
		/// </summary>
		/// <param name="column"></param>
		public virtual void OnColumnChanged(WorkflowActionEnumXactionOptionEnumColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanging event indicating the ActionEnumId column is being changed.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public virtual void OnColumnChanging(WorkflowActionEnumXactionOptionEnumColumn column, object value)
		{
			// Once an existing entity starts changing, it stops being tracked unless the manager
			// tracks changed entities. Added entities stay tracked.
			if (IsEntityTracked && this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if (!SuppressEntityEvents)
			{
				WorkflowActionEnumXactionOptionEnumEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new WorkflowActionEnumXactionOptionEnumEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the ColumnChanged event indicating the ActionEnumId column was changed.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public virtual void OnColumnChanged(WorkflowActionEnumXactionOptionEnumColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				WorkflowActionEnumXactionOptionEnumEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new WorkflowActionEnumXactionOptionEnumEventArgs(column, value));
				}
				// The parent collection hears about the change only after the ColumnChanged
				// handlers have run, and only when events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion //OnColumnChanging Methods

		#endregion
		
		#region WorkflowActionEnumXactionOptionEnumEntityData class

		/// <summary>
		/// This type represents the property Data that provides functional support for entity
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowActionEnumXactionOptionEnumEntityData : ICloneable, ICloneableEx
		{
			public System.Int16 ActionEnumId;
			public System.Int16 OriginalActionEnumId;
			public System.Int16 ActionOptionEnumId;
			public System.Int16 OriginalActionOptionEnumId;
			public System.Boolean Required = false;
			private WorkflowActionEnum _actionEnumIdSource = null;			
			/// <summary>
			/// This property represents a foreign key reference to the WorkflowActionEnum type, <see cref="WorkflowActionEnum.XactionOptionEnum"/> referenced from objects of type <see cref="WorkflowActionEnumXactionOptionEnum"/>.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual WorkflowActionEnum ActionEnumIdSource
			{
				get
				{
					return this._actionEnumIdSource;
				}
				set
				{
					this._actionEnumIdSource = value;
				}			
			}
			private WorkflowActionOptionEnum _actionOptionEnumIdSource = null;			
			/// <summary>
			/// This property represents a foreign key reference to the WorkflowActionOptionEnum type, <see cref="WorkflowActionOptionEnum.XactionOptionEnum"/> referenced from objects of type <see cref="WorkflowActionEnumXactionOptionEnum"/>.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual WorkflowActionOptionEnum ActionOptionEnumIdSource
			{
				get
				{
					return this._actionOptionEnumIdSource;
				}
				set
				{
					this._actionOptionEnumIdSource = value;
				}			
			}
			
			#region ICloneable
			/// <summary>
			/// This is not a pure shallow copy, because each related entity that is present gets
			/// its own clone through MakeCopyOf.
			/// </summary>
			public object Clone()
			{
				// shallow copy
				WorkflowActionEnumXactionOptionEnumBase.WorkflowActionEnumXactionOptionEnumEntityData data = new WorkflowActionEnumXactionOptionEnumBase.WorkflowActionEnumXactionOptionEnumEntityData();
				data.ActionEnumId = this.ActionEnumId;
				data.OriginalActionEnumId = this.OriginalActionEnumId;
				data.ActionOptionEnumId = this.ActionOptionEnumId;
				data.OriginalActionOptionEnumId = this.OriginalActionOptionEnumId;
				data.Required = this.Required;
				
				if (this.ActionEnumIdSource != null)
					data.ActionEnumIdSource = WorkflowActionEnumXactionOptionEnumBase.MakeCopyOf(this.ActionEnumIdSource) as WorkflowActionEnum;
				if (this.ActionOptionEnumIdSource != null)
					data.ActionOptionEnumIdSource = WorkflowActionEnumXactionOptionEnumBase.MakeCopyOf(this.ActionOptionEnumIdSource) as WorkflowActionOptionEnum;

				
				data.EntityState = this.EntityState;
				return data;
			}
			
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new System.Collections.Hashtable();

				// shallow copy
				WorkflowActionEnumXactionOptionEnumBase.WorkflowActionEnumXactionOptionEnumEntityData data = new WorkflowActionEnumXactionOptionEnumBase.WorkflowActionEnumXactionOptionEnumEntityData();
				data.ActionEnumId = this.ActionEnumId;
				data.OriginalActionEnumId = this.OriginalActionEnumId;
				data.ActionOptionEnumId = this.ActionOptionEnumId;
				data.OriginalActionOptionEnumId = this.OriginalActionOptionEnumId;
				data.Required = this.Required;
				// A related entity that was already copied in this run is reused, so shared
				// references stay shared in the copy.
				if (this.ActionEnumIdSource != null && existingCopies.Contains(this.ActionEnumIdSource))
					data.ActionEnumIdSource = existingCopies[this.ActionEnumIdSource] as WorkflowActionEnum;
				else
					data.ActionEnumIdSource = WorkflowActionEnumXactionOptionEnumBase.MakeCopyOf(this.ActionEnumIdSource, existingCopies) as WorkflowActionEnum;
				if (this.ActionOptionEnumIdSource != null && existingCopies.Contains(this.ActionOptionEnumIdSource))
					data.ActionOptionEnumIdSource = existingCopies[this.ActionOptionEnumIdSource] as WorkflowActionOptionEnum;
				else
					data.ActionOptionEnumIdSource = WorkflowActionEnumXactionOptionEnumBase.MakeCopyOf(this.ActionOptionEnumIdSource, existingCopies) as WorkflowActionOptionEnum;

				
				data.EntityState = this.EntityState;
				return data;
			}
			#endregion
			
			/// <summary>
			/// New data starts as Added until something else sets the state.
			/// </summary>
			EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState { get { return currentEntityState;} set { currentEntityState = value; }} 
		}
		#endregion
	}
	#endregion
}
