using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;

#region MeltaRex.NetTiers.ApplicationCoreLatest - UserLogTablesEntities NameSpace

namespace MeltaRex.NetTiers.Entities
{
	#region UserLogObjectTypeEnumXoperationTypeEnumBase

	///<summary>
	/// Abstract class <c>UserLogObjectTypeEnumXoperationTypeEnumBase</c> which represents the 'UserLogObjectTypeEnumXOperationTypeEnum' table. 
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class UserLogObjectTypeEnumXoperationTypeEnumBase : EntityBase, IUserLogObjectTypeEnumXoperationTypeEnum, IEntityId<UserLogObjectTypeEnumXoperationTypeEnumKey>, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.ComponentModel.INotifyPropertyChanged
	{

		#region UserLogObjectTypeEnumXoperationTypeEnumEntityData structure

		/// <summary>
		/// EntityData object to store data for the <c>UserLogObjectTypeEnumXoperationTypeEnum</c> table.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserLogObjectTypeEnumXoperationTypeEnumEntityData : ICloneable, ICloneableEx
		{
			/// <summary>		
			/// ObjectTypeEnumId : 
			/// </summary>			
			public byte ObjectTypeEnumId;
			
			/// <summary>		
			/// OriginalObjectTypeEnumId : 
			/// </summary>			
			public byte OriginalObjectTypeEnumId;
			
			/// <summary>		
			/// OperationTypeEnumId : 
			/// </summary>			
			public byte OperationTypeEnumId;
			
			/// <summary>		
			/// OriginalOperationTypeEnumId : 
			/// </summary>			
			public byte OriginalOperationTypeEnumId;
			
			/// <summary>		
			/// IsVisibleInSearch : 
			/// </summary>			
			public bool IsVisibleInSearch;

			#region inner property

			/// <summary>
			/// Cached reference to the related object-type entity; null until something assigns it,
			/// and never loaded from ObjectTypeEnumId by this class.
			/// </summary>
			private UserLogObjectTypeEnum _objectTypeEnumIdSource = null;
			/// <summary>
			/// Entity's Foreign key store
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual UserLogObjectTypeEnum ObjectTypeEnumIdSource
			{
				get { return _objectTypeEnumIdSource; }
				set { _objectTypeEnumIdSource = value; }
			}

			/// <summary>
			/// Cached reference to the related operation-type entity; null until assigned, and not
			/// kept in step with OperationTypeEnumId.
			/// </summary>
			private UserLogOperationTypeEnum _operationTypeEnumIdSource = null;
			/// <summary>
			/// Entity's Foreign key store
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual UserLogOperationTypeEnum OperationTypeEnumIdSource
			{
				get { return _operationTypeEnumIdSource; }
				set { _operationTypeEnumIdSource = value; }
			}

			#endregion

			#region ICloneable interface

			/// <summary>
			/// Makes a copy of the entity.
			/// </summary>
			public object Clone()
			{				
				// Shallow fields are copied by value; the two source references are deep-copied
				// below so the backup does not share them with the live data.
				UserLogObjectTypeEnumXoperationTypeEnumEntityData _data = new UserLogObjectTypeEnumXoperationTypeEnumEntityData();
				
				_data.ObjectTypeEnumId = this.ObjectTypeEnumId;
				_data.OriginalObjectTypeEnumId = this.OriginalObjectTypeEnumId;
				_data.OperationTypeEnumId = this.OperationTypeEnumId;
				_data.OriginalOperationTypeEnumId = this.OriginalOperationTypeEnumId;
				_data.IsVisibleInSearch = this.IsVisibleInSearch;				

				// MakeCopyOf throws NotSupportedException if the source does not implement
				// ICloneable.
				if(this.ObjectTypeEnumIdSource != null)
					_data.ObjectTypeEnumIdSource = UserLogObjectTypeEnumXoperationTypeEnumBase.MakeCopyOf(this.ObjectTypeEnumIdSource) as UserLogObjectTypeEnum;

				if(this.OperationTypeEnumIdSource != null)
					_data.OperationTypeEnumIdSource = UserLogObjectTypeEnumXoperationTypeEnumBase.MakeCopyOf(this.OperationTypeEnumIdSource) as UserLogOperationTypeEnum;
				// The state is copied so that cancelling an edit restores Added/Changed/Unchanged
				// along with the values.
				_data.EntityState = this.EntityState;
				return _data;
			}

			/// <summary>
			/// Makes a copy of the entity.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				// A null map is replaced so callers may pass null; the map lets a graph with
				// shared or circular references copy each object once.
				if( existingCopies == null )
					existingCopies = new Hashtable();
				UserLogObjectTypeEnumXoperationTypeEnumEntityData _data = new UserLogObjectTypeEnumXoperationTypeEnumEntityData();
				
				_data.ObjectTypeEnumId = this.ObjectTypeEnumId;
				_data.OriginalObjectTypeEnumId = this.OriginalObjectTypeEnumId;
				_data.OperationTypeEnumId = this.OperationTypeEnumId;
				_data.OriginalOperationTypeEnumId = this.OriginalOperationTypeEnumId;
				_data.IsVisibleInSearch = this.IsVisibleInSearch;				

				// A source already copied in this pass is reused instead of copied again, which
				// keeps shared references shared in the copy.
				if(this.ObjectTypeEnumIdSource != null)
					if(existingCopies.Contains(this.ObjectTypeEnumIdSource))
						_data.ObjectTypeEnumIdSource = existingCopies[this.ObjectTypeEnumIdSource] as UserLogObjectTypeEnum;
					else
						_data.ObjectTypeEnumIdSource = UserLogObjectTypeEnumXoperationTypeEnumBase.MakeCopyOf(this.ObjectTypeEnumIdSource, existingCopies) as UserLogObjectTypeEnum;

				if(this.OperationTypeEnumIdSource != null)
					if(existingCopies.Contains(this.OperationTypeEnumIdSource))
						_data.OperationTypeEnumIdSource = existingCopies[this.OperationTypeEnumIdSource] as UserLogOperationTypeEnum;
					else
						_data.OperationTypeEnumIdSource = UserLogObjectTypeEnumXoperationTypeEnumBase.MakeCopyOf(this.OperationTypeEnumIdSource, existingCopies) as UserLogOperationTypeEnum;
				_data.EntityState = this.EntityState;
				return _data;
			}
			#endregion

			/// <summary>
			/// Sets the Dirty/New state of the entity.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get{ return currentEntityState; }
				set{ currentEntityState = value; }
			}
			
			/// <summary>
			/// New data starts as Added, so a freshly constructed entity counts as an insert until
			/// AcceptChanges or a loader changes it.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
		}		
		#endregion

		#region Variable Declarations

		/// <summary>
		/// Hold the value for the corresponding entity that will be accessed through the ChangeObserver.
		/// </summary>
		UserLogObjectTypeEnumXoperationTypeEnumEntityData entityData;
		/// <summary>
		/// Hold the original data for comparing changes. This variable is used internally and it's
		/// not exposed to the outside world.
		/// </summary>
		UserLogObjectTypeEnumXoperationTypeEnumEntityData _originalData;
		/// <summary>
		/// Hold the backup data for transactional purpose. This variable is used internally and it's
		/// not exposed to the outside world.
		/// </summary>
		UserLogObjectTypeEnumXoperationTypeEnumEntityData backupData;
		/// <summary>
		/// The name of the entity type
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection and CancelEdit cannot
		/// remove it from one.
		/// </summary>
		[NonSerialized]
		private TList<UserLogObjectTypeEnumXoperationTypeEnum> parentCollection;
		/// <summary>
		/// Hold the original key used for the <see cref="UserLogObjectTypeEnumXoperationTypeEnumKey"/> class. This variable is used internally and it's
		/// not exposed to the outside world.
		/// </summary>
		private UserLogObjectTypeEnumXoperationTypeEnumKey _entityId;

		/// <summary>
		/// Indicates whether an edit started through <see cref="System.ComponentModel.IEditableObject"/> is in progress.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Holds the site of the entity.
		/// </summary>
		private ISite _site = null;

		#endregion

		#region Events handlers
		
		/// <summary>
		/// Occurs when the value for a property is changing.
		/// </summary>
		[field: NonSerialized]
		public event UserLogObjectTypeEnumXoperationTypeEnumEventHandler ColumnChanging;

		/// <summary>
		/// Occurs after the value for a <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> property has changed.
		/// </summary>
		[field: NonSerialized]
		public event UserLogObjectTypeEnumXoperationTypeEnumEventHandler ColumnChanged;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumBase</c> class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumBase()
		{
			// The data holder must exist before any property is read, because every accessor
			// dereferences entityData.
			entityData = new UserLogObjectTypeEnumXoperationTypeEnumEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumBase</c> class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumBase( byte _objectTypeEnumId, byte _operationTypeEnumId, bool _isVisibleInSearch)
		{
			entityData = new UserLogObjectTypeEnumXoperationTypeEnumEntityData();
			backupData = null;

			// Going through the setters raises the change events and updates EntityId; a value
			// equal to the default 0 or false is skipped by the equality check.
			this.ObjectTypeEnumId = _objectTypeEnumId;
			this.OperationTypeEnumId = _operationTypeEnumId;
			this.IsVisibleInSearch = _isVisibleInSearch;
		}
		
		/// <summary>
		/// Creates a new <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object.
		/// </summary>
		/// <remarks>This function should be used to create new <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> objects.</remarks>
		/// <returns>A new <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> object initialized with the given arguments.</returns> 
		public static UserLogObjectTypeEnumXoperationTypeEnum CreateUserLogObjectTypeEnumXoperationTypeEnum( byte _objectTypeEnumId, byte _operationTypeEnumId, bool _isVisibleInSearch)
		{
			UserLogObjectTypeEnumXoperationTypeEnum newInstance =
				new UserLogObjectTypeEnumXoperationTypeEnum();
			
			// Goes through the property setters, so change events fire and the key follows the
			// values.
			newInstance.ObjectTypeEnumId = _objectTypeEnumId;
			newInstance.OperationTypeEnumId = _operationTypeEnumId;
			newInstance.IsVisibleInSearch = _isVisibleInSearch;

			return newInstance;
		}		

		#endregion

		#region Public Properties

		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(true, false, false)]		
		[Required(ErrorMessage = "ObjectTypeEnumId is required")]
		public virtual byte ObjectTypeEnumId
		{
			get
			{
				return entityData.ObjectTypeEnumId; 
			}
			
			set
			{
			
				// Assigning the current value is a no-op: no events, no state change.
				if (entityData.ObjectTypeEnumId == value)
				   return;
				
				OnPropertyChanging("ObjectTypeEnumId");
				
				// The old value is passed here, so ColumnChanging handlers see what is being
				// replaced.
				OnColumnChanging(UserLogObjectTypeEnumXoperationTypeEnumColumn.ObjectTypeEnumId, entityData.ObjectTypeEnumId);
				
				this.entityData.ObjectTypeEnumId = value;				
				
				// Keeps the cached key in step with the key column; reading EntityId creates the
				// key on first use.
				EntityId.ObjectTypeEnumId = value;
				

				// Only Unchanged moves to Changed, so an Added entity stays an insert and a
				// Deleted one stays deleted.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed; 
				
				// The new value is passed here, after the state change, so ColumnChanged handlers
				// see the updated entity.
				OnColumnChanged(UserLogObjectTypeEnumXoperationTypeEnumColumn.ObjectTypeEnumId, entityData.ObjectTypeEnumId);
				OnPropertyChanged("ObjectTypeEnumId");
			}
		}
		
		/// <summary>
		/// 	
		/// </summary>
		[Browsable(false)]
		public virtual byte OriginalObjectTypeEnumId
		{
			// Original key value, used to find the stored row after the key column itself has been
			// edited; setting it raises no events and does not touch EntityState.
			get { return entityData.OriginalObjectTypeEnumId; } 
			set
			{
				entityData.OriginalObjectTypeEnumId = value;
			}
		}
		
		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(true, false, false)]		
		[Required(ErrorMessage = "OperationTypeEnumId is required")]
		public virtual byte OperationTypeEnumId
		{
			get
			{
				return entityData.OperationTypeEnumId; 
			}
			
			set
			{
			
				if (entityData.OperationTypeEnumId == value)
				   return;
				
				OnPropertyChanging("OperationTypeEnumId");
				
				OnColumnChanging(UserLogObjectTypeEnumXoperationTypeEnumColumn.OperationTypeEnumId, entityData.OperationTypeEnumId);
				
				this.entityData.OperationTypeEnumId = value;				
				
				// Keeps the cached composite key in step with this part of the key.
				EntityId.OperationTypeEnumId = value;
				

				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed; 
				
				OnColumnChanged(UserLogObjectTypeEnumXoperationTypeEnumColumn.OperationTypeEnumId, entityData.OperationTypeEnumId);
				OnPropertyChanged("OperationTypeEnumId");
			}
		}
		
		/// <summary>
		/// 	
		/// </summary>
		[Browsable(false)]
		public virtual byte OriginalOperationTypeEnumId
		{
			get { return entityData.OriginalOperationTypeEnumId; } 
			set
			{
				entityData.OriginalOperationTypeEnumId = value;
			}
		}
		
		/// <summary>
		/// 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]		
		[Required(ErrorMessage = "IsVisibleInSearch is required")]
		public virtual bool IsVisibleInSearch
		{
			get
			{
				return entityData.IsVisibleInSearch; 
			}
			
			set
			{
			
				// Not part of the key, so unlike the two id setters this one leaves EntityId
				// alone.
				if (entityData.IsVisibleInSearch == value)
				   return;
				
				OnPropertyChanging("IsVisibleInSearch");
				
				OnColumnChanging(UserLogObjectTypeEnumXoperationTypeEnumColumn.IsVisibleInSearch, entityData.IsVisibleInSearch);
				
				this.entityData.IsVisibleInSearch = value;				
				


				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed; 
				
				OnColumnChanged(UserLogObjectTypeEnumXoperationTypeEnumColumn.IsVisibleInSearch, entityData.IsVisibleInSearch);
				OnPropertyChanged("IsVisibleInSearch");
			}
		}
		
		/// <summary>
		/// Holds the foreign key source. This foreign key is set from the 'ObjectTypeEnumId' column value.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual UserLogObjectTypeEnum ObjectTypeEnumIdSource
		{
			get { return entityData.ObjectTypeEnumIdSource; }
			set { entityData.ObjectTypeEnumIdSource = value; }		
		}
		
		/// <summary>
		/// Holds the foreign key source. This foreign key is set from the 'OperationTypeEnumId' column value.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual UserLogOperationTypeEnum OperationTypeEnumIdSource
		{
			get { return entityData.OperationTypeEnumIdSource; }
			set { entityData.OperationTypeEnumIdSource = value; }		
		}
		
		#endregion

		#region Validation Rules
		
		/// <summary>
		/// Adds validation rules for the object.
		/// </summary>
		/// <remarks>
		/// To add a validation rule for a type, create a method that
		/// returns a IRule instance, then add that instance to the
		/// list of rules for the Action you want the rule to apply to.
		/// <para>To specify the method to use when performing the Action, create an instance of
		/// RuleArgs and pass it to the appropriate collection's Add() method
		/// of the base RuleHandler class.</para>
		/// 
		///<code>		corporationsRules.Add(new RuleArgs(ActionRuleType.OnSave, new ValidationRuleHandler(ValidName)));
		///</code>
		/// </remarks>
		protected override void AddValidationRules()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the table name.
		/// </summary>
		/// <value>The table name.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "UserLogObjectTypeEnumXOperationTypeEnum"; }
		}

		/// <summary>
		/// Returns an array of all the fields that belong to the XML element.
		/// </summary>
		/// <value>the names of all the table fields in an array</value>
		[Browsable(false)]
		[XmlIgnore]
		public override String[] TableColumns
		{
			get 
			{
				// The order here matches the column order of the table's key-plus-data list: both
				// key parts first, then IsVisibleInSearch.
				return new string[] { "ObjectTypeEnumId", "OperationTypeEnumId", "IsVisibleInSearch"};
			}
		}
		#endregion

		#region ICancelAddNew interface
		
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew; 

		public void OnCancelAddNew()
		{
			// Handlers are not called while events are suppressed, for example during Copy.
			if (SuppressEntityEvents) return;

			// Copied to a local so a handler unsubscribing on another thread cannot make the call
			// hit null.
			CancelAddNewEventHandler handler = CancelAddNew;
			if(handler != null)
			{
				handler(this, System.EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEditableObject interface
		
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A second BeginEdit during an open edit is ignored, so the backup always holds the
			// state from the first call.
			if(!this.inTxn)
			{
				// Backs up by clone, including the state and deep copies of the sources, so
				// CancelEdit can restore them.
				this.backupData = this.entityData.Clone() as UserLogObjectTypeEnumXoperationTypeEnumEntityData;
				this.inTxn = true;
			}
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{
				// Restores the backup wholesale; EntityId is not rebuilt here, so the cached key
				// can still hold the edited ids.
				entityData = backupData;
				backupData = null;
				this.inTxn = false;
				
				// A row added through binding and then cancelled is removed from its collection
				// rather than kept with default values.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
					{
						this.parentCollection.Remove((UserLogObjectTypeEnumXoperationTypeEnum)this);
					}
				}
			}
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(this.inTxn)
			{
				this.backupData = null;   
				
				// A row that was only viewed in an edit session keeps its state.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						// A row added through binding becomes Added once it has real edits.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				
				// Cleared even when nothing changed, so a later cancel no longer removes the row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		
		#endregion
		
		#region Parent Property
		
		
		[XmlIgnore]
		[Browsable(false)]
		/// <summary>
		/// Gets or sets the ParentCollection for the entity. (Added for binding support)
		/// </summary>
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Anything that is not this entity's TList becomes null through the as cast.
			set { parentCollection = value as TList<UserLogObjectTypeEnumXoperationTypeEnum>; }
		}
		#endregion
		
		/// <summary>
		/// Notifies the parent collection that the entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// Collection notifications are held back during a binding edit, so the collection
				// hears of a change only outside that edit.
				if (this.inTxn == false && parentCollection != null)
				{	
					parentCollection.EntityChanged(this as UserLogObjectTypeEnumXoperationTypeEnum);	
				}
			}
		}

		#region IDeepCloneable Members
		
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <param name="existingCopies">A dictionary of existing copies to avoid circular references.</param>
		/// <returns>The copy of the UserLogObjectTypeEnumXoperationTypeEnum instance.</returns>
		/// <remarks>
		/// A deep copy ensures that if an object is cloned, any objects containing references to the original object
		/// are also cloned.
		/// </remarks>
		protected virtual UserLogObjectTypeEnumXoperationTypeEnum Copy(IDictionary existingCopies)
		{
			if( existingCopies == null )
				existingCopies = new Hashtable();
			UserLogObjectTypeEnumXoperationTypeEnum copy = new UserLogObjectTypeEnumXoperationTypeEnum();

			// Registered before any copying so a cycle that leads back to this entity picks up
			// this copy instead of recursing forever.
			existingCopies.Add(this, copy); // add it before any property sets
			// Events are suppressed so setting the copy's values neither fires handlers nor
			// notifies a collection.
			copy.SuppressEntityEvents = true;
			{
				// Id setters on the copy also update the copy's EntityId.
				copy.ObjectTypeEnumId = this.ObjectTypeEnumId;
				copy.OriginalObjectTypeEnumId = this.OriginalObjectTypeEnumId;
				copy.OperationTypeEnumId = this.OperationTypeEnumId;
				copy.OriginalOperationTypeEnumId = this.OriginalOperationTypeEnumId;
				copy.IsVisibleInSearch = this.IsVisibleInSearch;
				if (this.ObjectTypeEnumIdSource != null)
					if (existingCopies.Contains(this.ObjectTypeEnumIdSource))
						copy.ObjectTypeEnumIdSource = (existingCopies[this.ObjectTypeEnumIdSource] as UserLogObjectTypeEnum);
					else
						copy.ObjectTypeEnumIdSource = (MakeCopyOf(this.ObjectTypeEnumIdSource, existingCopies) as UserLogObjectTypeEnum);
				if (this.OperationTypeEnumIdSource != null)
					if (existingCopies.Contains(this.OperationTypeEnumIdSource))
						copy.OperationTypeEnumIdSource = (existingCopies[this.OperationTypeEnumIdSource] as UserLogOperationTypeEnum);
					else
						copy.OperationTypeEnumIdSource = (MakeCopyOf(this.OperationTypeEnumIdSource, existingCopies) as UserLogOperationTypeEnum);
			}
			// Set last because the setters above would otherwise move the copy's state; the copy
			// ends with the same state as the source.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a copy of the current <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance.
		/// </summary>
		/// <remarks>Simply calls the <see cref="Copy()"/> function.</remarks>
		public virtual UserLogObjectTypeEnumXoperationTypeEnum Copy()
		{
			return Copy( null );
		}
		
		#endregion
		
		#region ICloneable Members
		
		/// <summary>
		/// Create a clone of the entity
		/// </summary>
		public object Clone()
		{
			return Copy( null );
		}
		
		/// <summary>
		/// Create a clone of the entity using the specified dictionary of existing copies
		/// </summary>
		public object Clone( IDictionary existingCopies )
		{
			return Copy( existingCopies );
		}
		
		/// <summary>
		/// Creates a copy of an object.
		/// </summary>
		/// <param name="x">The object to clone.</param>
		/// <returns>The cloned object.</returns>
		/// <exception cref="NotSupportedException">the object does not implement <see cref="ICloneable"/>.</exception>
		public static object MakeCopyOf(object x)
		{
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
		/// Creates a copy of the object using the specified dictionary containing existing copies to
		/// avoid recursion.
		/// </summary>
		/// <param name="x">The object to clone.</param>
		/// <param name="existingCopies">A dictionary of objects that have already been copied.</param>
		/// <returns>The cloned object.</returns>
		/// <exception cref="NotSupportedException">the object does not implement <see cref="ICloneable"/> or <see cref="ICloneableEx"/>.</exception>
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

		#region Misc Methods
		
		#region Cloning
		
		/// <summary>
		/// Makes an Entity copy (deep copy).
		/// </summary>
		public virtual UserLogObjectTypeEnumXoperationTypeEnum DeepCopy()
		{
			// Takes a different path from Copy: EntityHelper.Clone rather than the
			// property-by-property copy above.
			return EntityHelper.Clone<UserLogObjectTypeEnumXoperationTypeEnum>(this as UserLogObjectTypeEnumXoperationTypeEnum);
		}

		#endregion

		
		/// <summary>
		/// Reject changes made to the current entity object.
		/// </summary>
		public override void CancelChanges()
		{
			(this as System.ComponentModel.IEditableObject).CancelEdit();

			// The cancelled edit is thrown away; the entity falls back to the last accepted
			// values, or to fresh defaults in state Added if AcceptChanges was never called.
			this.entityData = null;
			
			if (_originalData != null)
			{
				// A clone is used so later edits do not alter the stored original.
				this.entityData = _originalData.Clone() as UserLogObjectTypeEnumXoperationTypeEnumEntityData;
			}
			else
			{
				this.entityData = new UserLogObjectTypeEnumXoperationTypeEnumEntityData();
			}
		}

		/// <summary>
		/// Accepts the changes made to the entity, making the current values its original values.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base call runs first; the snapshot is taken after it so it records the state the
			// base call leaves.
			base.AcceptChanges();
			_originalData = null;
			// This snapshot is the baseline that IsPropertyChanged, HasDataChanged and
			// GetOriginalEntity compare against.
			_originalData = this.entityData.Clone() as UserLogObjectTypeEnumXoperationTypeEnumEntityData;
		}
		
		/// <summary>
		/// Returns true if the original value for the 'column' property has changed.
		/// </summary>
		/// <param name="column">The column to check for changes.</param>
		/// <returns>true if the column has changed, false if it has not.</returns>
		/// <remarks>
		/// This method indicates whether the <paramref name="column">value</paramref> or a column has changed
		/// since the last database update or the constructor was called.
		/// </remarks>
		public bool IsPropertyChanged(UserLogObjectTypeEnumXoperationTypeEnumColumn column)
		{
			// With no snapshot from AcceptChanges, every column counts as changed.
			if (_originalData == null)
				return true;
			switch (column)
			{
				
				case UserLogObjectTypeEnumXoperationTypeEnumColumn.ObjectTypeEnumId:
					return entityData.ObjectTypeEnumId != _originalData.ObjectTypeEnumId;
				case UserLogObjectTypeEnumXoperationTypeEnumColumn.OperationTypeEnumId:
					return entityData.OperationTypeEnumId != _originalData.OperationTypeEnumId;
				case UserLogObjectTypeEnumXoperationTypeEnumColumn.IsVisibleInSearch:
					return entityData.IsVisibleInSearch != _originalData.IsVisibleInSearch;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns true if the original value for the 'column' property has changed.
		/// </summary>
		/// <param name="columnName">The column to check for changes.</param>
		/// <returns>true if the column has changed, false if it has not.</returns>
		/// <exception cref="ArgumentNullException">columnName is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Column is not a <see cref="UserLogObjectTypeEnumXoperationTypeEnumColumn"/> enumeration value.</exception>
		/// <remarks>
		/// This method indicates whether the <paramref name="columnName">value</paramref> or a column has changed
		/// since the last database update or the constructor was called.
		/// </remarks>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a column enum member; GetEnumValue decides what happens for an
			// unknown name or null.
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserLogObjectTypeEnumXoperationTypeEnumColumn>(columnName));
		}

		/// <summary>
		/// Returns true if the data has changed since the last database update or since the constructor or AcceptChanges was called.
		/// </summary>
		/// <returns>true if the data has changed, false if it has not.</returns>
		public bool HasDataChanged()
		{
			// With no snapshot from AcceptChanges, the data counts as changed.
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
			hasDataChanged = hasDataChanged || (this.entityData.ObjectTypeEnumId != _originalData.ObjectTypeEnumId);
			hasDataChanged = hasDataChanged || (this.entityData.OperationTypeEnumId != _originalData.OperationTypeEnumId);
			hasDataChanged = hasDataChanged || (this.entityData.IsVisibleInSearch != _originalData.IsVisibleInSearch);
		
			return hasDataChanged;
		}

		/// <summary>
		/// Return a copy of the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> with original values.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnum GetOriginalEntity()
		{
			// The original is rebuilt from values only: its state is Added and its sources are
			// null.
			if( _originalData != null )
				return CreateUserLogObjectTypeEnumXoperationTypeEnum(_originalData.ObjectTypeEnumId, _originalData.OperationTypeEnumId, _originalData.IsVisibleInSearch);
			else
				return (UserLogObjectTypeEnumXoperationTypeEnum)this.Clone();
		}
		
		#region Comparision
		/// <summary>
		/// Compare two objects.
		/// </summary>
		public override bool Equals(object Object1)
		{
			// Equality is by value across all three columns, not by key or reference, so two rows
			// with the same key but a different IsVisibleInSearch are unequal.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is UserLogObjectTypeEnumXoperationTypeEnumBase)
				return ValueEquals(this, (UserLogObjectTypeEnumXoperationTypeEnumBase)Object1);
			else
				return false;				
		}
		
		/// <summary>
		/// Create a HashCode for the Entity.
		/// </summary>
		public override int GetHashCode()
		{		  
				// Since the bytes are XORed, swapping the two ids gives the same hash: ids 3 and 5
				// hash the same as 5 and 3.
				return (ObjectTypeEnumId.GetHashCode() ^ 
				OperationTypeEnumId.GetHashCode() ^
				IsVisibleInSearch.GetHashCode());
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		///	</summary>
		///<param name="toObject">An object to compare with this instance.</param>
		///<remarks>This method is an implmentation of the <see cref="System.IEquatable{T}"></see> interface.</remarks>
		public virtual bool Equals(UserLogObjectTypeEnumXoperationTypeEnumBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares the current instance with another object of same type.
		/// </summary>
		/// <param name="Object1">The first object.</param>
		/// <param name="Object2">The second object.</param>
		///<returns>true if the all values are similiar between two objects; otherwise, false.</returns>
		public static bool ValueEquals(UserLogObjectTypeEnumXoperationTypeEnumBase Object1, UserLogObjectTypeEnumXoperationTypeEnumBase Object2)
		{
			// Both null counts as equal, so ValueEquals(null, null) returns true.
			if (Object1 == null && Object2 == null)
				return true; //Both are null references and are equal
				   
			if (Object1 == null ^ Object2 == null)
				return false; //One is nulls and the other is not so they are not equal.
				
			bool Equal = true; 
			
			if (Object1.ObjectTypeEnumId != Object2.ObjectTypeEnumId) Equal = false;
			if (Object1.OperationTypeEnumId != Object2.OperationTypeEnumId) Equal = false;
			if (Object1.IsVisibleInSearch != Object2.IsVisibleInSearch) Equal = false;


			return Equal;
		}
		#endregion

		#region IComponent interface
		
		/// <summary>
		/// Gets or sets the site of the entity.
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
		/// Event raised when the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> is disposed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Disposes the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance when it is no longer needed by the <see cref="NetTiersProvider"/>.
		/// </summary>
		public virtual void Dispose()
		{
			// The collection link is dropped before Disposed handlers run.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">Boolean value indicating whether the object is disposing.</param>		
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null) handler(this, EventArgs.Empty);
			}
		}		
		#endregion
		#endregion

		#region ToString Method
		/// <summary>
		/// Override To String.
		/// </summary>
		public override string ToString()
		{
			// The error line appears only when Error is non-empty; {4} is the runtime type name,
			// so derived types print their own name.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}" +
				"{3}- ObjectTypeEnumId: {0}" +
				"{3}- OperationTypeEnumId: {1}" +
				"{3}- IsVisibleInSearch: {2}" +
				"{3}{5}", 
			
				this.ObjectTypeEnumId,
				this.OperationTypeEnumId,
				this.IsVisibleInSearch,
			System.Environment.NewLine, GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion

		#region EntityId Property

		/// <summary>
		/// Gets or sets the primary key of the entity.
		/// </summary>
		[XmlIgnore]
		public virtual UserLogObjectTypeEnumXoperationTypeEnumKey EntityId
		{
			get
			{
				// Built lazily from the current ids; after that the id setters keep it updated.
				if( this._entityId == null )
				{
					this._entityId = new UserLogObjectTypeEnumXoperationTypeEnumKey(this);
				}
				return this._entityId;
			}
			
			set
			{
				// set the back reference to this entity
				if( value != null )
					value.Entity = this;
				// set the private field
				this._entityId = value;
			}			
		}
		#endregion
		
		#region EntityState Property
		
		/// <summary>
		/// Gets or sets the entity state (New/Dirty/NotNew)
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			// State is kept in entityData, so swapping entityData on cancel or restore also swaps
			// the state.
			get{ return entityData.EntityState; }
			set{ entityData.EntityState = value; }
		}
		#endregion
		#region EntityTrackingKey Methods
		
		/// <summary>
		/// EntityTrackingKey Property, returns the Type and PrimaryKey
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Computed once and cached: a later change to either id does not change the
				// tracking key.
				if (null == this.entityTrackingKey)
					this.entityTrackingKey = (new System.Text.StringBuilder(@"UserLogObjectTypeEnumXoperationTypeEnum").Append("|")
								   .Append(this.ObjectTypeEnumId.ToString()).Append("|")
								   .Append(this.OperationTypeEnumId.ToString())).ToString();
				return this.entityTrackingKey;
			}
			set
			{
				// Assigning null is ignored, so a key once computed or assigned is kept.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		#region OnColumnChanging/OnColumnChanged Code
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event for the specified <see cref="UserLogObjectTypeEnumXoperationTypeEnumColumn"/>.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		public virtual void OnColumnChanging(UserLogObjectTypeEnumXoperationTypeEnumColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event for the specified <see cref="UserLogObjectTypeEnumXoperationTypeEnumColumn"/>.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		public virtual void OnColumnChanged(UserLogObjectTypeEnumXoperationTypeEnumColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="UserLogObjectTypeEnumXoperationTypeEnum.ColumnChanging"/> event for the specified <see cref="UserLogObjectTypeEnumXoperationTypeEnumColumn"/>.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		/// <param name="value">The changing value.</param>
		public virtual void OnColumnChanging(UserLogObjectTypeEnumXoperationTypeEnumColumn column, object value)
		{
			// Once a stored entity changes, it leaves the tracking cache unless tracking of
			// changed entities is enabled; this runs even while events are suppressed.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			   EntityManager.StopTracking(entityTrackingKey);
			if (SuppressEntityEvents) return;
			UserLogObjectTypeEnumXoperationTypeEnumEventHandler handler = ColumnChanging;
			if(handler != null)
				handler(this, new UserLogObjectTypeEnumXoperationTypeEnumEventArgs(column, value));
		}

		/// <summary>
		/// Raises the <see cref="UserLogObjectTypeEnumXoperationTypeEnum.ColumnChanged"/> event for the specified <see cref="UserLogObjectTypeEnumXoperationTypeEnumColumn"/>.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		/// <param name="value">The changed value.</param>
		public virtual void OnColumnChanged(UserLogObjectTypeEnumXoperationTypeEnumColumn column, object value)
		{
			if (SuppressEntityEvents) return;
			UserLogObjectTypeEnumXoperationTypeEnumEventHandler handler = ColumnChanged;
			if(handler != null)
				handler(this,	new UserLogObjectTypeEnumXoperationTypeEnumEventArgs(column, value));
			// The collection is notified only after the ColumnChanged handlers have run.
			OnEntityChanged();
		}
		#endregion OnColumnChanging/OnColumnChanged Code
	}
	#endregion UserLogObjectTypeEnumXoperationTypeEnumBase
}
#endregion
