using System;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Entities.Validation;
using CommonRules = MeltaRex.NetTiers.Entities.Validation.CommonRules;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'User_Group' table
	/// Primary Key: UserGroup_PK
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class UserGroupBase : EntityBase, MeltaRex.NetTiers.Entities.IUserGroup, IEntityId<UserGroupKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region UserGroupEntityData struct

        /// <summary>
        /// INTERNAL CLASS USED BY ENTITIES, DO NOT MODIFY.
        /// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserGroupEntityData : ICloneable, ICloneableEx
		{
			public System.Int16 GroupId;
			public System.String GroupSystemName = string.Empty;
			public System.String GroupDisplayName = string.Empty;
			public System.String GroupDescription = string.Empty;
			public System.Boolean? GroupActive = default(bool?);
			#region DocumentPropertyValueXuserGroupCollection
			private TList<DocumentPropertyValueXuserGroup> _documentPropertyValueXuserGroupGroupId;
			/// <summary>
			/// 1:N.
			/// Represents the collection of DocumentPropertyValueXuserGroup objects associated with this item through the DocumentPropertyValueXuserGroup.GroupId foreign key field.
			/// </summary>
			/// <remarks>
			/// <para>The collection is available in its empty structure.</para>			
			/// </remarks>
			public TList<DocumentPropertyValueXuserGroup> DocumentPropertyValueXuserGroupCollection
			{
				get
				{
					// The collection is created on first read, so readers never get null; a setter
					// may still store null, which the next read replaces with an empty list.
					if (_documentPropertyValueXuserGroupGroupId == null)
					{
						_documentPropertyValueXuserGroupGroupId = new TList<DocumentPropertyValueXuserGroup>();					
					}
			
					return _documentPropertyValueXuserGroupGroupId;		
				}
				set
				{
					_documentPropertyValueXuserGroupGroupId = value;
				}
			}
			#endregion
			
			#region UserIdUserInfoCollection_From_UserGroupRecord
			private TList<UserInfo> userIdUserInfoCollectionFromUserGroupRecord;

            /// <summary>
            /// M:N.
            /// Represents the collection of UserInfo objects, this collection can then be saved, retrieved and queried through the relationship established by the collection 'UserGroupRecordCollection'
            ///</summary>
            public TList<UserInfo> UserIdUserInfoCollection_From_UserGroupRecord 
            { 
                get 
                {
                    if ( userIdUserInfoCollectionFromUserGroupRecord == null )
                    {
                        userIdUserInfoCollectionFromUserGroupRecord = new TList<UserInfo>();
                    }
                    
                    return userIdUserInfoCollectionFromUserGroupRecord; 
                }

                set { userIdUserInfoCollectionFromUserGroupRecord = value; }
            }
			#endregion

			#region UserGroupProfile
			private UserGroupProfile _userGroupProfileGroupId;
			/// <summary>
			/// 1:1.
			/// Represents the one-to-one relationship with UserGroupProfile
			/// </summary>
			/// <remarks>
			/// Caution! The UserGroupProfile might have evaluated to null.
			/// </remarks>
			/// <value>This property is read/write.</value>
			public UserGroupProfile UserGroupProfile
			{
				get
				{
					// Unlike the collections, the profile is not created on read and may be null.
					return _userGroupProfileGroupId; 
				}
				set
				{
					_userGroupProfileGroupId = value;
				}
			}
			#endregion

			#region ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup
			private TList<DocumentPropertyValue> valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserGroup;

            /// <summary>
            /// M:N.
            /// Represents the collection of DocumentPropertyValue objects, this collection can then be saved, retrieved and queried through the relationship established by the collection 'DocumentPropertyValueXuserGroupCollection'
            ///</summary>
            public TList<DocumentPropertyValue> ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup 
            { 
                get 
                {
                    if ( valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserGroup == null )
                    {
                        valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserGroup = new TList<DocumentPropertyValue>();
                    }
                    
                    return valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserGroup; 
                }

                set { valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserGroup = value; }
            }
			#endregion

			#region UserGroupRecordCollection
			private TList<UserGroupRecord> _userGroupRecordGroupId;
			/// <summary>
			/// 1:N.
			/// Represents the collection of UserGroupRecord objects associated with this item through the UserGroupRecord.GroupId foreign key field.
			/// </summary>
			/// <remarks>
			/// <para>The collection is available in its empty structure.</para>			
			/// </remarks>
			public TList<UserGroupRecord> UserGroupRecordCollection
			{
				get
				{
					if (_userGroupRecordGroupId == null)
					{
						_userGroupRecordGroupId = new TList<UserGroupRecord>();					
					}
			
					return _userGroupRecordGroupId;		
				}
				set
				{
					_userGroupRecordGroupId = value;
				}
			}
			#endregion
			
			/// <summary>
			/// Create a UserGroupEntityData Instance.
			/// </summary>
			public UserGroupEntityData()
			{
			}
			
			/// <summary>
			/// The EntityState for the Entity.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// The current EntityState for the Entity.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}

			/// <summary>
			/// Clone this UserGroupEntityData instance.  
			/// </summary>
			public object Clone()
			{
				UserGroupBase.UserGroupEntityData _tmp = new UserGroupBase.UserGroupEntityData();
				
				_tmp.GroupId = this.GroupId;
				_tmp.GroupSystemName = this.GroupSystemName;
				_tmp.GroupDisplayName = this.GroupDisplayName;
				_tmp.GroupDescription = this.GroupDescription;
				_tmp.GroupActive = this.GroupActive;
				// Only relations that have already been created are copied, so a lazily unset
				// collection stays unset in the clone instead of becoming an empty list.
				if ( this._documentPropertyValueXuserGroupGroupId != null )
				{
					_tmp.DocumentPropertyValueXuserGroupCollection = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup>) UserGroupBase.MakeCopyOf(DocumentPropertyValueXuserGroupCollection);
				}
				if ( this.userIdUserInfoCollectionFromUserGroupRecord != null)
				{
					_tmp.UserIdUserInfoCollection_From_UserGroupRecord = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo>) UserGroupBase.MakeCopyOf(UserIdUserInfoCollection_From_UserGroupRecord);
				}
				if ( this._userGroupProfileGroupId != null )
				{
					_tmp.UserGroupProfile = (MeltaRex.NetTiers.Entities.UserGroupProfile) UserGroupBase.MakeCopyOf(this.UserGroupProfile);
				}
				if ( this.valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserGroup != null)
				{
					_tmp.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValue>) UserGroupBase.MakeCopyOf(ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup);
				}
				if ( this._userGroupRecordGroupId != null )
				{
					_tmp.UserGroupRecordCollection = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserGroupRecord>) UserGroupBase.MakeCopyOf(UserGroupRecordCollection);
				}
				
				// The clone keeps the source's state, so restoring a snapshot also restores
				// whether the entity was Added, Changed or Unchanged.
				_tmp.EntityState = EntityState;

				return _tmp;
			}
			
            /// <summary>
            /// Clone this UserGroupEntityData instance.  
            /// </summary>
            /// <param name="existingCopies">A list of existing cloned objects.</param>
            public object Clone(IDictionary existingCopies)
            {
	            // A new map starts a fresh copy run; passing one shared map keeps every object
	            // that is met more than once mapped to a single copy.
	            if ( existingCopies == null ) existingCopies = new Hashtable();
	            
                UserGroupBase.UserGroupEntityData _tmp = new UserGroupBase.UserGroupEntityData();
				
				_tmp.GroupId = this.GroupId;
				_tmp.GroupSystemName = this.GroupSystemName;
				_tmp.GroupDisplayName = this.GroupDisplayName;
				_tmp.GroupDescription = this.GroupDescription;
				_tmp.GroupActive = this.GroupActive;
				// Reads through the properties, so every relation collection is created on this
				// source as a side effect before it is copied; the profile may still be null and
				// copies as null.
				_tmp.DocumentPropertyValueXuserGroupCollection = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup>) UserGroupBase.MakeCopyOf(DocumentPropertyValueXuserGroupCollection, existingCopies);
				_tmp.UserIdUserInfoCollection_From_UserGroupRecord = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserInfo>) UserGroupBase.MakeCopyOf(UserIdUserInfoCollection_From_UserGroupRecord, existingCopies);
				_tmp.UserGroupProfile = (MeltaRex.NetTiers.Entities.UserGroupProfile) UserGroupBase.MakeCopyOf(this.UserGroupProfile, existingCopies);
				_tmp.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValue>) UserGroupBase.MakeCopyOf(ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup, existingCopies);
				_tmp.UserGroupRecordCollection = (MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.UserGroupRecord>) UserGroupBase.MakeCopyOf(UserGroupRecordCollection, existingCopies);
				_tmp.EntityState = EntityState;
				
				return _tmp;
            }
		}
		#endregion
		
		#region Variable Declarations
		private UserGroupEntityData entityData;
		private UserGroupEntityData _originalData;
		private UserGroupEntityData backupData;		
		[NonSerialized]
		private TList<UserGroup> parentCollection;
		private bool inTxn = false;
		private ISite _site = null;
		#endregion
		
		#region Entity TrackingKey
		private string entityTrackingKey;
		#endregion
		#region Custom Event Signatures

		/// <summary>
		/// This event is raised in the setting of any new value for the specified column.  
		/// If the new value will cause the current instance to save as a new record instead of updating, then SetAsNew (or the equivalent) will be set to true.
		/// (Exists when the Entity supports Custom Events)
		/// </summary>
		[field: NonSerialized]
		public event UserGroupEventHandler ColumnChanging;
	
		/// <summary>
		/// This event is raised after a new value has been set for a particular column.  
		/// If the current instance will cause a new saved record, then SetAsNew (or the equivalent) will be set to true.
		/// (Exists when the Entity supports Custom Events)
		/// </summary>
		[field: NonSerialized]
		public event UserGroupEventHandler ColumnChanged;	
		#endregion

		#region Constructors

		/// <summary>
		/// Create a UserGroupBase instance.
		/// </summary>
		public UserGroupBase()
		{
			// Starts with no edit snapshot; BeginEdit creates it.
			entityData = new UserGroupEntityData();
			backupData = null;
		}			
		
		/// <summary>
		/// Create a UserGroupBase instance.
		/// </summary>
		public UserGroupBase(string _groupSystemName, string _groupDisplayName, string _groupDescription, System.Boolean? _groupActive): this()
		{
			this.GroupSystemName = _groupSystemName;
			this.GroupDisplayName = _groupDisplayName;
			this.GroupDescription = _groupDescription;
			this.GroupActive = _groupActive;
		}
		
		/// <summary> 
		/// Create a new <see cref='UserGroup'/> instance.
		/// </summary>
		public static UserGroup CreateUserGroup(string _groupSystemName, string _groupDisplayName, string _groupDescription, System.Boolean? _groupActive)
		{
			UserGroup newUserGroup = new UserGroup();
			newUserGroup.GroupSystemName = _groupSystemName;
			newUserGroup.GroupDisplayName = _groupDisplayName;
			newUserGroup.GroupDescription = _groupDescription;
			newUserGroup.GroupActive = _groupActive;
			return newUserGroup;
		}		
		#endregion Constructors

		#region Properties			

		[Required(ErrorMessage="GroupId is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int16 GroupId
		{
			get
			{
				return entityData.GroupId;
			}
			
			set
			{	
				// Setting the same value does nothing: no events fire and the state does not move
				// to Changed.
				if(entityData.GroupId == value)
					return;

				// Order matters: the changing notifications carry the old value, the field is
				// written next, and the changed notifications carry the new value.
				OnPropertyChanging("GroupId");
				OnColumnChanging(UserGroupColumn.GroupId, entityData.GroupId);
				entityData.GroupId = value;
				// update the primary key
				
					EntityId.GroupId = value;
				// Only Unchanged moves to Changed; Added and Deleted are kept, so a new entity is
				// still inserted rather than updated.
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupColumn.GroupId, entityData.GroupId);
				OnPropertyChanged("GroupId");
			}
		}
		
		[Required(ErrorMessage="GroupSystemName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String GroupSystemName
		{
			get
			{
				return entityData.GroupSystemName;
			}
			
			set
			{	
				if(entityData.GroupSystemName == value)
					return;

				OnPropertyChanging("GroupSystemName");
				OnColumnChanging(UserGroupColumn.GroupSystemName, entityData.GroupSystemName);
				entityData.GroupSystemName = value;
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupColumn.GroupSystemName, entityData.GroupSystemName);
				OnPropertyChanged("GroupSystemName");
			}
		}
		
		[Required(ErrorMessage="GroupDisplayName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String GroupDisplayName
		{
			get
			{
				return entityData.GroupDisplayName;
			}
			
			set
			{	
				if(entityData.GroupDisplayName == value)
					return;

				OnPropertyChanging("GroupDisplayName");
				OnColumnChanging(UserGroupColumn.GroupDisplayName, entityData.GroupDisplayName);
				entityData.GroupDisplayName = value;
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupColumn.GroupDisplayName, entityData.GroupDisplayName);
				OnPropertyChanged("GroupDisplayName");
			}
		}
		
		[Required(ErrorMessage="GroupDescription is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 400)]
		public virtual System.String GroupDescription
		{
			get
			{
				return entityData.GroupDescription;
			}
			
			set
			{	
				if(entityData.GroupDescription == value)
					return;

				OnPropertyChanging("GroupDescription");
				OnColumnChanging(UserGroupColumn.GroupDescription, entityData.GroupDescription);
				entityData.GroupDescription = value;
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupColumn.GroupDescription, entityData.GroupDescription);
				OnPropertyChanged("GroupDescription");
			}
		}
		
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Boolean? GroupActive
		{
			get
			{
				return entityData.GroupActive;
			}
			
			set
			{	
				if(entityData.GroupActive == value)
					return;

				OnPropertyChanging("GroupActive");
				OnColumnChanging(UserGroupColumn.GroupActive, entityData.GroupActive);
				entityData.GroupActive = value;
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupColumn.GroupActive, entityData.GroupActive);
				OnPropertyChanged("GroupActive");
			}
		}
		
		/// <summary>
		/// Represents the collection of DocumentPropertyValueXuserGroup objects for this instance through the DocumentPropertyValueXuserGroup.GroupId foreign key
		/// </summary>
		/// <value>The collection of DocumentPropertyValueXuserGroup objects for this UserGroup</value>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentPropertyValueXuserGroup> DocumentPropertyValueXuserGroupCollection
		{
			get
			{
				return entityData.DocumentPropertyValueXuserGroupCollection;
			}			
			
			set
			{
				entityData.DocumentPropertyValueXuserGroupCollection = value;
			}
		}

		#region UserIdUserInfoCollection_From_UserGroupRecord
		/// <summary>
		/// Represents the collection of UserInfo objects for this instance through a relationship with 
		/// the UserGroupRecord table.
		/// Since it is a M:N this collection indicates the full contents of this relationship and
		/// can be saved and queried through this property, as all methods interact directly with the data store.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        public virtual TList<UserInfo> UserIdUserInfoCollection_From_UserGroupRecord
        {
            get { return entityData.UserIdUserInfoCollection_From_UserGroupRecord; }
            set { entityData.UserIdUserInfoCollection_From_UserGroupRecord = value; }
        }
		#endregion

		#region UserGroupProfile
		/// <summary>
		/// 1:1.
		/// Represents the one-to-one relationship with UserGroupProfile
		/// </summary>
		/// <remarks>
		/// Caution! This property might have evaluated to null.
		/// </remarks>
		/// <value>This property is read/write.</value>
		[Bindable(BindableSupport.Yes)]
		public virtual UserGroupProfile UserGroupProfile
		{
			get
			{
				return entityData.UserGroupProfile; 
			}
			set
			{
				entityData.UserGroupProfile = value;
			}
		}
		#endregion

		#region ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup
		/// <summary>
		/// Represents the collection of DocumentPropertyValue objects for this instance through a relationship with 
		/// the DocumentPropertyValueXuserGroup table.
		/// Since it is a M:N this collection indicates the full contents of this relationship and
		/// can be saved and queried through this property, as all methods interact directly with the data store.
		/// </summary>
        [Bindable(BindableSupport.Yes)]
        public virtual TList<DocumentPropertyValue> ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup
        {
            get { return entityData.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup; }
            set { entityData.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup = value; }
        }
		#endregion

		/// <summary>
		/// Represents the collection of UserGroupRecord objects for this instance through the UserGroupRecord.GroupId foreign key
		/// </summary>
		/// <value>The collection of UserGroupRecord objects for this UserGroup</value>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<UserGroupRecord> UserGroupRecordCollection
		{
			get
			{
				return entityData.UserGroupRecordCollection;
			}			
			
			set
			{
				entityData.UserGroupRecordCollection = value;
			}
		}		
		
		#endregion
		
		#region Method overrides
		
		/// <summary>
		/// During initial construction, adds any validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			#region GroupSystemName
			// Each text column must be non-null and fit its column length; the limits match the
			// 255, 255 and 400 sizes given to the data object fields.
			this.ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("GroupSystemName", "Group System Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("GroupSystemName", "Group System Name", 255));
			#endregion
			#region GroupDisplayName
			this.ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("GroupDisplayName", "Group Display Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("GroupDisplayName", "Group Display Name", 255));
			#endregion
			#region GroupDescription
			this.ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("GroupDescription", "Group Description"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("GroupDescription", "Group Description", 400));
			#endregion
		}
	
		/// <summary>
		/// Gets the name of the current table to which this entitiy maps.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get	{ return "User_Group"; }
		}
		
		/// <summary>
		/// Gets the names of the columns for this Entity's primary table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get 
			{ 
				// Listed in the same order as the database columns Group_ID to Group_Active; a new
				// array is returned on each call, so callers may change it freely.
				return new string[] 
				{ 
					"Group_ID", 
					"Group_System_Name", 
					"Group_Display_Name", 
					"Group_Description", 
					"Group_Active" 
				}; 
			}
		}
		#endregion
		
		#region static Methods

		///<summary>
		/// Cancel new bindings
		///</summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// Nothing is raised while entity events are suppressed.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
	
				if ((handler != null))
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Handler for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
			
		#endregion		
		
		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The snapshot is taken only on the first BeginEdit; nested calls while an edit is
				// open keep the first snapshot, so CancelEdit always returns to the state from
				// before the outermost BeginEdit.
				this.backupData = entityData.Clone() as UserGroupEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if( inTxn )
			{
				// Restores the snapshot taken by BeginEdit by swapping the reference, so any
				// change made to the live data during the edit is discarded as a whole rather than
				// field by field.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

				// A row that the binding layer added and whose edit is then cancelled must not
				// remain in the list, so it is taken out of the owning collection; nothing happens
				// when no parent collection is set.
				if( bindingIsNew )
				{
					if (parentCollection != null)
						parentCollection.Remove((UserGroup)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if( inTxn )
			{
				this.backupData = null;
				if ( this.IsDirty )
				{
					// An entity that the binding layer created and that has been edited becomes
					// Added, so it is saved as a new record; an existing unchanged entity becomes
					// Changed instead.
					if ( this.bindingIsNew )
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
						this.EntityState = EntityState.Changed;
				}
				// Cleared even when nothing was edited, so a later CancelEdit no longer removes
				// this entity from its parent collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}		
		#endregion		
	
		#region Misc Methods/Properties
		
		/// <summary>
		/// Gets or sets the parent entity collection that contains this entity.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			set
			{
				// A value of any other type is stored as null, leaving the entity without a parent
				// collection.
				parentCollection = value as TList<UserGroup>;
			}
			get
			{
				return parentCollection;
			}
		}
		
		private void OnEntityChanged()
		{
			// Parent collection notifications are held back during an open edit, so a bound list
			// sees one change at EndEdit instead of one per property set.
			if (!SuppressEntityEvents && !inTxn)
			{
				// Let the IBindingList (where applicable) parentCollection know that the entity has changed
				if (this.parentCollection != null)
				{						
					this.parentCollection.EntityChanged(this as UserGroup);
				}
			}
		}
	
		#endregion Misc Methods/Properties		

		#region Cloning Methods
		/// <summary>
		/// Creates a new <see cref="UserGroup"/> instance and copies the properties.
		/// </summary>
		protected virtual UserGroup Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
				
			UserGroup copy = new UserGroup();
			// Registered before the children are copied, so a child that refers back to this
			// entity is given the same copy instead of recursing forever.
			existingCopies.Add(this, copy);
			
			// Events are turned off while the copy is filled in, so the property setters do not
			// raise change events or notify a parent collection.
			copy.SuppressEntityEvents = true;
			
			copy.GroupId = this.GroupId;
			copy.GroupSystemName = this.GroupSystemName;
			copy.GroupDisplayName = this.GroupDisplayName;
			copy.GroupDescription = this.GroupDescription;
			copy.GroupActive = this.GroupActive;
			copy.DocumentPropertyValueXuserGroupCollection = (TList<DocumentPropertyValueXuserGroup>)MakeCopyOf(this.DocumentPropertyValueXuserGroupCollection, existingCopies);				
			copy.UserIdUserInfoCollection_From_UserGroupRecord = (TList<UserInfo>)MakeCopyOf(this.UserIdUserInfoCollection_From_UserGroupRecord, existingCopies); 				
			copy.UserGroupProfile = (UserGroupProfile)MakeCopyOf(this.UserGroupProfile, existingCopies);				
			copy.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup = (TList<DocumentPropertyValue>)MakeCopyOf(this.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup, existingCopies); 				
			copy.UserGroupRecordCollection = (TList<UserGroupRecord>)MakeCopyOf(this.UserGroupRecordCollection, existingCopies);	
			// Set after the properties, because each setter can move an Unchanged state to
			// Changed; this keeps the source's state exactly.
			copy.EntityState = this.EntityState;
			// Events are turned back on, so the returned copy behaves like any other entity.
			copy.SuppressEntityEvents = false;
			return copy;
		}	
	
		/// <summary>
		/// Creates a new <see cref="UserGroup"/> instance and copies the properties.
		/// </summary>
		public virtual UserGroup Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Returns a Typed UserGroup
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Returns a Typed UserGroup
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Deep Clones the object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null copies as null, so unset relations stay unset.
			if (x == null) return null;
			// Objects without ICloneable are not copied by reference; a NotSupportedException is
			// thrown instead.
			if( x is ICloneable ) return ((ICloneable)x).Clone();
			// Does not implement ICloneable, throw NotSupportedException.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Deep Clones the object, but uses the existingCopies to determine if the
		/// value already exists as a copy.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// The copy map is passed on only to objects that accept it; a plain ICloneable is
			// copied without it, so shared references below it are not preserved.
			if( x is ICloneableEx ) return ((ICloneableEx)x).Clone(existingCopies);
			if( x is ICloneable ) return ((ICloneable)x).Clone();
			// Does not implement ICloneable(Ex), throw NotSupportedException.
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Returns a Typed UserGroup
		/// </summary>
		/// <remarks>
		/// Makes a deep copy of the object by serializing and then deserializing the object.
		/// </remarks>
		public virtual UserGroup DeepCopy()
		{
			// Unlike Copy, this goes through serialization, so members marked NonSerialized, such
			// as the parent collection and event subscribers, are not carried over.
			return EntityHelper.Clone<UserGroup>(this as UserGroup);
		}
	
		#endregion
		
		#region Table Specific

		///<summary>
		/// Reverts the Entity to its previous state.
		///</summary> 
		public override void CancelChanges()
		{
			// Any open edit is closed first, so the restored data below cannot later be
			// overwritten by an edit snapshot.
			IEditableObject obj = (IEditableObject)this;
			obj.CancelEdit();
			entityData = null;
			// Without an accepted original state the entity falls back to empty data, which starts
			// in the Added state again.
			if (_originalData != null)
			{
				// A clone is used so that later edits to the live data cannot alter the stored
				// original, and CancelChanges can run again.
				entityData = _originalData.Clone() as UserGroupEntityData;
			}
			else
			{
				this.entityData = new UserGroupEntityData(); 
			}			
		}
		
		///<summary>
		/// Accepts the Entity current state as its orginal state.
		///</summary> 
		public override void AcceptChanges()
		{
			// The base class handles its own accept logic first; the snapshot is then taken of the
			// current data, including its entity state.
			base.AcceptChanges();
			
			_originalData = null;
			// Takes a fresh copy, so values accepted here are what IsPropertyChanged and
			// HasDataChanged compare against until the next AcceptChanges.
			_originalData = entityData.Clone() as UserGroupEntityData;
		}
		
		/// <summary>
		/// Returns whether or not the given column has changed in its lifetime.
		/// </summary>
		public bool IsPropertyChanged(UserGroupColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case UserGroupColumn.GroupId:
					// Compares the live value with the state captured by the last AcceptChanges or
					// CancelChanges, not with the value before the most recent set.
					return !(this.entityData.GroupId.Equals(this._originalData.GroupId));
				case UserGroupColumn.GroupSystemName:
					return this.entityData.GroupSystemName != this._originalData.GroupSystemName;
				case UserGroupColumn.GroupDisplayName:
					return this.entityData.GroupDisplayName != this._originalData.GroupDisplayName;
				case UserGroupColumn.GroupDescription:
					return this.entityData.GroupDescription != this._originalData.GroupDescription;
				case UserGroupColumn.GroupActive:
					// If either side is null, the column counts as changed unless both are null;
					// when both have values their booleans are compared.
					if ( this.entityData.GroupActive == null || this._originalData.GroupActive == null )
						return !( this.entityData.GroupActive == null && this._originalData.GroupActive == null );
					return this.entityData.GroupActive.GetValueOrDefault() != this._originalData.GroupActive.GetValueOrDefault() ||
					   (this.entityData.GroupActive.HasValue != this._originalData.GroupActive.HasValue);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Returns whether or not the given column has changed in its lifetime.
		/// </summary>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserGroupColumn>(columnName));
		}
		
		/// <summary>
		/// Returns whether or not one or more columns has changed in its lifetime.
		/// </summary>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool result = false;
			// Each column is compared only while no earlier column has shown a change.
			result = result || !(this.entityData.GroupId.Equals(this._originalData.GroupId));
			result = result || this.entityData.GroupSystemName != this._originalData.GroupSystemName;
			result = result || this.entityData.GroupDisplayName != this._originalData.GroupDisplayName;
			result = result || this.entityData.GroupDescription != this._originalData.GroupDescription;
			// A null on exactly one side counts as a change; two nulls count as unchanged.
			result = result || (this.entityData.GroupActive == null && this._originalData.GroupActive != null) || (this.entityData.GroupActive != null && this._originalData.GroupActive == null) || ( this.entityData.GroupActive.GetValueOrDefault() != this._originalData.GroupActive.GetValueOrDefault() || (this.entityData.GroupActive.HasValue != this._originalData.GroupActive.HasValue));
			return result;
		}
		
		/// <summary>
		/// Returns a Typed UserGroupEntity
		/// </summary>
		public UserGroup GetOriginalEntity()
		{
			// When no original state was accepted, a copy of the current entity is returned
			// instead, so the result then reflects the current values.
			if (_originalData != null)
				return CreateUserGroup(_originalData.GroupSystemName, _originalData.GroupDisplayName, _originalData.GroupDescription, _originalData.GroupActive);
			else
				return (UserGroup) this.Clone();
		}
		#endregion
		
		#region Equals Methods
		/// <summary>
		/// Determines whether the given object has the same values as this instance.
		/// </summary>
		public override bool Equals(object Object1)
		{
			// DBNull compares unequal, like null, so data-bound null cells never match an entity.
			if(Object1 != null && Object1 != System.DBNull.Value)
			{
				if(Object1 is UserGroupBase)
					return ValueEquals(this, (UserGroupBase)Object1);
			}
			return false;
		}

		/// <summary>
		/// Determines whether the given entity has the same values as this instance.
		/// </summary>
		public virtual bool Equals(UserGroupBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether two entities have the same values.
		/// </summary>
		public static bool ValueEquals(UserGroupBase Object1, UserGroupBase Object2)
		{
			// Two nulls are equal and one null is not; the relation collections and the profile
			// are not compared.
			if(Object1 == null && Object2 == null) return true;
			if(Object1 == null ^ Object2 == null) return false;

			bool equal = (Object1.GroupId == Object2.GroupId);
			if(Object1.GroupSystemName != Object2.GroupSystemName) equal = false;
			if(Object1.GroupDisplayName != Object2.GroupDisplayName) equal = false;
			if(Object1.GroupDescription != Object2.GroupDescription) equal = false;
				// Two null GroupActive values are equal; a null against a value is not.
				if(Object1.GroupActive != null && Object2.GroupActive != null)
				{
					if((Object1.GroupActive.GetValueOrDefault() != Object2.GroupActive.GetValueOrDefault()) || (Object1.GroupActive.HasValue != Object2.GroupActive.HasValue)) equal = false;
				}
				else if(Object1.GroupActive != null || Object2.GroupActive != null) // one of them is null
					equal = false;
			return equal;
		}

		#endregion
		
		#region GetHashCode
		/// <summary>
		/// Combines the hash codes of all column values.
		/// </summary>
		public override int GetHashCode()
		{ 
			// Combines column values by XOR, so two entities equal by ValueEquals give the same
			// hash; a null GroupActive hashes like an empty string.
			return this.GroupId.GetHashCode() ^ 
					this.GroupSystemName.GetHashCode() ^ 
					this.GroupDisplayName.GetHashCode() ^ 
					this.GroupDescription.GetHashCode() ^ 
					((this.GroupActive == null) ? string.Empty : this.GroupActive.ToString()).GetHashCode();
		}
		#endregion
				
		#region IDisposable Members

		/// <summary>
		/// Site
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
		/// Disposed Event
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;
	
		/// <summary>
		/// Dispose Object
		/// </summary>
		public virtual void Dispose()
		{
			// The parent collection is released before Disposed fires, so handlers no longer see
			// the entity in its list.
			this.parentCollection = null;
			Dispose(true);
			// No finalizer work remains after explicit disposal.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Dispose Object
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{			
			if (disposing)
			{
				// Disposed fires only on explicit disposal, not from a finalizer path.
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		
		#endregion IDisposable Members

		#region IEntity Members
		
		/// <summary>
		/// Entity primary key. EntityId comprises the following fields:
		/// <para>GroupId</para>
		/// </summary>
		[XmlIgnore]
		public virtual UserGroupKey EntityId
		{
			get
			{
				// Created on first use and bound to this entity, so the key always reads the
				// current id.
				if ( _entityId == null )
				{
					_entityId = new UserGroupKey(this);
				}

				return _entityId;
			}
			set
			{
				if ( value != null )
				{
					// An assigned key is bound to this entity, so it follows this entity's id from
					// then on.
					value.Entity = this;
				}

				_entityId = value;
			}
		}
		UserGroupKey _entityId;
		
		/// <summary>
		/// The current EntityState.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			// The state lives in the data snapshot, so swapping the data during CancelEdit or
			// CancelChanges also swaps the state.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		
        /// <summary>
        /// This Entity's primary Key tracking identifier.
        /// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the id, such as "UserGroup|5" for GroupId 5, and cached; later
				// id changes do not update it.
				if ( null == entityTrackingKey )
					entityTrackingKey = new StringBuilder("UserGroup")
					.Append("|").Append( GroupId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the key once built or set cannot be cleared this
				// way.
				if ( null != value )
					entityTrackingKey = value;
			}
		}
		#endregion
		#region ToString Method

		/// <summary>
		/// Generates a string representation of this instance based on the current Identifier.
		/// </summary>
		/// <returns>String representation of this Entity, followed by the Error property if it is set.</returns>
		public override string ToString()
		{
			// Placeholder 5 is the line break, 6 the runtime type and 7 the validation error text,
			// which is left out when there is none.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{6}{5}- GroupId: {0}{5}- GroupSystemName: {1}{5}- GroupDisplayName: {2}{5}- GroupDescription: {3}{5}- GroupActive: {4}{5}{7}", 
				this.GroupId,
				this.GroupSystemName,
				this.GroupDisplayName,
				this.GroupDescription,
				this.GroupActive == null ? string.Empty : this.GroupActive.ToString(),
				System.Environment.NewLine,
				this.GetType(),
				(this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)));
		}
		#endregion		
	
		#region Custom Events Invocation Methods

		/// <summary>
		/// OnColumnChanging Method (one param) 
		/// </summary>
		public virtual void OnColumnChanging(UserGroupColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		
		/// <summary>
		/// OnColumnChanged Method (one param) 
		/// </summary>
		public virtual void OnColumnChanged(UserGroupColumn column)
		{			
			this.OnColumnChanged(column, null);
		}
		
		
		/// <summary>
		/// OnColumnChanging Method (taking in column and value parameters)
		/// </summary>
		public virtual void OnColumnChanging(UserGroupColumn column, object value)
		{
			// Reset It
            if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
                EntityManager.StopTracking(entityTrackingKey);

			// ColumnChanging is raised only while entity events are not suppressed.
			if (!SuppressEntityEvents)
			{
				UserGroupEventHandler handler = ColumnChanging;
	
				if ((handler != null))
				{
					handler(this, new UserGroupEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// OnColumnChanged Method (taking in column and value parameters)
		/// </summary>
		public virtual void OnColumnChanged(UserGroupColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				UserGroupEventHandler handler = ColumnChanged;
			
				if ((handler != null))
				{
					handler(this, new UserGroupEventArgs(column, value));
				}
			
				// fire event for clients subscribed at an Entity level
				OnEntityChanged();
			}
		}
		#endregion
	}
	
	#region UserGroupEventArgs class
	/// <summary>
	/// Provides data for the column changed event.
	/// </summary>
	public class UserGroupEventArgs : System.EventArgs
	{
		private UserGroupColumn column;
		private object value;
		
		///<summary>
		/// Constructor for UserGroupEventArgs
		///</summary>
		public UserGroupEventArgs(UserGroupColumn column)
		{
			this.column = column;
		}
		
		///<summary>
		/// Constructor for UserGroupEventArgs
		///</summary>
		public UserGroupEventArgs(UserGroupColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public UserGroupColumn Column
		{
			get
			{
				return column;
			}
		}
		
		/// <summary>
		/// Gets the value being assigned to the column.
		/// </summary>
		public object Value
		{
			get
			{
				return value;
			}
		}
		
	}
	#endregion
	
	#region UserGroupComparer
	/// <summary>
	/// IComparer implementation comparing UserGroup entities by a single column.
	/// </summary>
	public class UserGroupComparer : System.Collections.Generic.IComparer<UserGroup>
	{
		UserGroupColumn whichComparison;
	
		///<summary>
		/// Create a UserGroupComparer instance.
		///</summary>
		public UserGroupComparer(){ this.whichComparison = UserGroupColumn.GroupId; }
		
		///<summary>
		/// Create a UserGroupComparer instance.
		///</summary>
		public UserGroupComparer(UserGroupColumn column)
		{
			this.whichComparison = column;
		}
		
		#region IEqualityComparer<UserGroup> Members

		/// <summary>
		/// Determines whether two entities compare as equal on the selected column.
		/// </summary>
		public bool Equals(UserGroup a, UserGroup b)
		{
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// Returns the hash code of the given entity.
		/// </summary>
		public int GetHashCode(UserGroup entity)
		{
			// Uses the entity hash of all columns, not only the compared column, so two entities
			// equal under this comparer may still hash differently.
			return entity.GetHashCode();
		}

		#endregion		
	
		#region IComparer<UserGroup> Members
		
		/// <summary>
		/// Compares two entities on the selected column.
		/// </summary>
		public int Compare(UserGroup a, UserGroup b)
		{
			// Compares by the property whose name matches the column enum name; without a column
			// set, the first column, GroupId, is used.
			EntityPropertyComparer entityPropertyComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return entityPropertyComparer.Compare(a, b);
		}
		#endregion
		
		///<summary>
		/// The column to compare against
		///</summary>
		public UserGroupColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}	
	#endregion
}
