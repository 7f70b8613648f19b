#region Using Directives
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

using System.ComponentModel.DataAnnotations;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="UserGroupProfile"/> implementation that may need to extend this object.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	[DataObject]
	public abstract class UserGroupProfileBase : EntityBase, IUserGroupProfile, IEntityId<UserGroupProfileKey>, System.ICloneable, ICloneableEx, IEditableObject, IComponent
	{
	
	
		#region Variable Declaration
		private UserGroupProfileEntityData entityData;
		private UserGroupProfileEntityData _originalData;
		private UserGroupProfileEntityData backupData;
		private String entityTrackingKey;
		[NonSerialized]
		private TList<UserGroupProfile> parentCollection;
		private bool inTxn = false;
		#endregion
	
		#region Construction
		public UserGroupProfileBase()
		{
			this.entityData = new UserGroupProfileEntityData();
			this.backupData = null;
		}
		
		public UserGroupProfileBase(System.Int16 _groupId, System.String _groupProfileXmlText, System.Byte[] _groupUiConfigFile)
		{
			this.entityData = new UserGroupProfileEntityData();
			this.backupData = null;
			this.GroupId = _groupId;
			this.GroupProfileXmlText = _groupProfileXmlText;
			this.GroupUiConfigFile = _groupUiConfigFile;
		}

		/// <summary>
		/// This goes through the property setters on a fresh entity whose data starts in the Added
		/// state, so the result stays Added.
		/// </summary>
		public static UserGroupProfile CreateUserGroupProfile(System.Int16 _groupId, System.String _groupProfileXmlText, System.Byte[] _groupUiConfigFile)
		{
			UserGroupProfile newUserGroupProfile = new UserGroupProfile();
			newUserGroupProfile.GroupId = _groupId;
			newUserGroupProfile.GroupProfileXmlText = _groupProfileXmlText;
			newUserGroupProfile.GroupUiConfigFile = _groupUiConfigFile;
			return newUserGroupProfile;
		}

		#endregion Construction
		
		#region Properties
	
		[DataObjectField(true, false, false)]
		[DescriptionAttribute("")]
		[Bindable(true)]
        [Required(ErrorMessage = "GroupId is required")]
		public virtual System.Int16 GroupId
		{
			get
			{
				return entityData.GroupId;
			}
			
			set
			{
				// Assigning an equal value raises no events and leaves EntityState as it is. For
				// GroupUiConfigFile this is a reference comparison, so a different array with the
				// same bytes still counts as a change.
				if(entityData.GroupId == value)
					return;
				
				OnPropertyChanging("GroupId");
				OnColumnChanging(UserGroupProfileColumn.GroupId, entityData.GroupId);
				this.entityData.GroupId = value;
				// Writing the key after entityData means the key's setter pushes the value back
				// into GroupId, which then hits the equality check above and returns. This keeps
				// EntityId in step with GroupId without recursing.
				EntityId.GroupId = value;
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupProfileColumn.GroupId, entityData.GroupId);
				OnPropertyChanged("GroupId");
			}
		}
		
		[Browsable(false)]
		public virtual System.Int16 OriginalGroupId
		{
			get
			{
				return entityData.OriginalGroupId;
			}
			
			set
			{
				this.entityData.OriginalGroupId = value;
			}
		}
		
		[DataObjectField(false, false, false, 1000)]
		[DescriptionAttribute("")]
		[Bindable(true)]
        [Required(ErrorMessage = "GroupProfileXmlText is required")]
		public virtual System.String GroupProfileXmlText
		{
			get
			{
				return entityData.GroupProfileXmlText;
			}
			
			set
			{
				if(entityData.GroupProfileXmlText == value)
					return;
				
				OnPropertyChanging("GroupProfileXmlText");
				OnColumnChanging(UserGroupProfileColumn.GroupProfileXmlText, entityData.GroupProfileXmlText);
				this.entityData.GroupProfileXmlText = value;
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupProfileColumn.GroupProfileXmlText, entityData.GroupProfileXmlText);
				OnPropertyChanged("GroupProfileXmlText");
			}
		}
		
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		[Bindable(true)]
		public virtual System.Byte[] GroupUiConfigFile
		{
			get
			{
				return entityData.GroupUiConfigFile;
			}
			
			set
			{
				if(entityData.GroupUiConfigFile == value)
					return;
				
				OnPropertyChanging("GroupUiConfigFile");
				OnColumnChanging(UserGroupProfileColumn.GroupUiConfigFile, entityData.GroupUiConfigFile);
				this.entityData.GroupUiConfigFile = value;
					if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				OnColumnChanged(UserGroupProfileColumn.GroupUiConfigFile, entityData.GroupUiConfigFile);
				OnPropertyChanged("GroupUiConfigFile");
			}
		}
					
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual UserGroup GroupIdSource
		{
			get{ return entityData.GroupIdSource; }
			set{ entityData.GroupIdSource = value; }
		}
					
		#endregion Properties
		
		#region Source Foreign Key Property
		
		#endregion
		
		#region Validation
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, 
				new ValidationRuleArgs("GroupProfileXmlText", "Group Profile Xml Text"));
			// The text may hold at most 1000 characters, which matches the column length declared
			// on the property.
			ValidationRules.AddRule(CommonRules.StringMaxLength
				, new CommonRules.MaxLengthRuleArgs("GroupProfileXmlText", "Group Profile Xml Text", 1000));
		}
		#endregion
	
		#region TableMetadata
	
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName 
		{
			get { return "User_Group_Profile"; }
		}
		
		[XmlIgnore]
		[Browsable(false)]
		public override String[] TableColumns
		{
			get
			{
				return new String[] {"Group_ID","Group_Profile_XML_Text","Group_UI_Config_File"};
			}
		}	
		#endregion TableMetadata
		
		#region Begin, Cancel and End Edit

		/// <summary>
		/// Occurs when adding a new record cancels.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Cancel an add new.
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
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Nested BeginEdit calls are ignored, so the backup always holds the values from
				// the first call.
				backupData = this.entityData.Clone() as UserGroupProfileEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot from BeginEdit. A row that data binding added during this
				// edit is also taken out of its parent collection.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
	
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((UserGroupProfile)this);
				}

			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
                    {
						this.EntityState = EntityState.Added;
                        this.bindingIsNew = false;
                    }
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;					
				}

				// The binding-new flag is cleared even when nothing was edited, so a later
				// CancelEdit will not remove the row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion IEditableObject Members
		
		#endregion Begin, Cancel and End Edit
		
		#region ParentCollection
		
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Anything other than a TList of this type leaves the parent collection as null.
			set { this.parentCollection = value as TList<UserGroupProfile>; }
		}
		
		void OnEntityChanged()
		{
			// The parent collection is told of a change only outside an edit transaction and when
			// events are not suppressed. EndEdit does not raise this notification itself.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as UserGroupProfile);
			}		
		}//end method
		#endregion
		
		#region Copy Methods

		/// <summary>
		/// Copy the current <see cref="UserGroupProfile"/> instance to
		/// the newly created instance.
		/// </summary>
		protected virtual UserGroupProfile Copy(IDictionary existingCopies)
		{
			if (null == existingCopies)
			{
				existingCopies = new Hashtable();
			}
			
			UserGroupProfile newUserGroupProfile = new UserGroupProfile();
			// The new copy is registered before GroupIdSource is copied. If the related group
			// refers back to this profile, that reference then resolves to this copy instead of
			// starting another one.
			existingCopies.Add(this, newUserGroupProfile);
			// Events stay off while the copy is filled, so its setters notify no listeners or
			// parent collection.
			newUserGroupProfile.SuppressEntityEvents = true;			
			newUserGroupProfile.GroupId = this.GroupId;
			newUserGroupProfile.OriginalGroupId = this.OriginalGroupId;
			newUserGroupProfile.GroupProfileXmlText = this.GroupProfileXmlText;
			newUserGroupProfile.GroupUiConfigFile = this.GroupUiConfigFile;
			if (this.GroupIdSource != null && existingCopies.Contains(this.GroupIdSource))
				newUserGroupProfile.GroupIdSource = existingCopies[this.GroupIdSource] as MeltaRex.NetTiers.Entities.UserGroup;
			else
				newUserGroupProfile.GroupIdSource = UserGroupProfileBase.MakeCopyOf(this.GroupIdSource, existingCopies) as MeltaRex.NetTiers.Entities.UserGroup;
			// The state is assigned last because the setters above can turn Unchanged into
			// Changed. This line puts back the source's exact state.
			newUserGroupProfile.EntityState = this.EntityState;
			newUserGroupProfile.SuppressEntityEvents = false;
			return newUserGroupProfile;
		}
		
		/// <summary>
		/// Returns a copy the current <see cref="UserGroupProfile"/>.
		/// </summary>
		public virtual UserGroupProfile Copy()
		{		
			return this.Copy(null);		
		}
		
		/// <summary>
		/// Returns a copy the current <see cref="UserGroupProfile"/>.
		/// </summary>
		public object Clone()
		{
			return Copy(null);
		}
		/// <summary>
		/// Gets a copy the current <see cref="UserGroupProfile"/>.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
		/// <summary>
		/// Returns a copy the current <see cref="UserGroupProfile"/>.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();		
			}
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		/// <summary>
		/// Returns a copy the current <see cref="UserGroupProfile"/>.
		/// </summary>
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
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Returns a copy the current <see cref="UserGroupProfile"/>.
		/// </summary>
		public virtual UserGroupProfile DeepCopy()
		{
			return EntityHelper.Clone<UserGroupProfile>(this as UserGroupProfile);
		}
		
		#endregion Copy Methods

		#region Changed/Cancel Changes/Accept Changes Methods
		///<summary>
		///  Cancel any changes associated with the instance.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// The open edit is cancelled first so that it cannot later restore its own backup over
			// the original values. Without an AcceptChanges snapshot, every field goes back to its
			// default.
			this.entityData = null;
		
			if(_originalData != null)
				this.entityData = _originalData.Clone() as UserGroupProfileEntityData;
			else
			{
				this.entityData = new UserGroupProfileEntityData();
			}
		}
		
		///<summary>
		///  Accept changes only if entity/table properties changes.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is taken after the base call. From here on, IsPropertyChanged and
			// HasDataChanged compare against these values.
			_originalData = this.entityData.Clone() as UserGroupProfileEntityData;
		}
		
		///<summary>
		///  Determines whether a specific property/column has changed.
		/// </summary>		
		public bool IsPropertyChanged(UserGroupProfileColumn column)
		{
			if (_originalData == null)
				return true;
			bool retVal = false;
			// The byte array case compares references, not contents.
			switch(column)
			{
				case UserGroupProfileColumn.GroupId:
				    retVal = this.entityData.GroupId != _originalData.GroupId;
					break;
				case UserGroupProfileColumn.GroupProfileXmlText:
				    retVal = this.entityData.GroupProfileXmlText != _originalData.GroupProfileXmlText;
					break;
				case UserGroupProfileColumn.GroupUiConfigFile:
				    retVal = this.entityData.GroupUiConfigFile != _originalData.GroupUiConfigFile;
					break;
			}
			return retVal;
		}		
		
		///<summary>
		///  Determines whether a specific property/column has changed.
		/// </summary>		
		 public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserGroupProfileColumn>(columnName));		
		}
		
		///<summary>
		///	 Determines whether the this instance data has changed from its original state.
		/// </summary>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool retVal = false;
			// Each comparison is ORed in, so any single differing field makes the result true.
			retVal |= ( this.entityData.GroupId != this._originalData.GroupId );
			retVal |= ( this.entityData.GroupProfileXmlText != this._originalData.GroupProfileXmlText );
			retVal |= ( this.entityData.GroupUiConfigFile != this._originalData.GroupUiConfigFile );
			return retVal;
		}
		
		///<summary>
		///	 Gets the original <see cref="UserGroupProfile"/> Entity.
		/// </summary>
		public UserGroupProfile GetOriginalEntity()
		{
			if(this._originalData != null)
				return UserGroupProfileBase.CreateUserGroupProfile(this._originalData.GroupId, this._originalData.GroupProfileXmlText, this._originalData.GroupUiConfigFile);
			else
				return (UserGroupProfile)this.Clone();
		}
		#endregion Changed/Cancel Changes/Accept Changes Methods

		#region Comparison
		///<summary>
		///  Determine whether the two specified objects are reference equal or value equal.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <returns>
		///  true  if <i>Object1</i> refers to the same instance as the current instance or
		///             if <i>Object1</i> refers to the same type as the current instance and has
		///             the same value as the current instance. Otherwise, false.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull and unrelated types are never equal to a profile.
			if (Object1 != null && Object1 != DBNull.Value  && Object1 is UserGroupProfileBase)
				return ( UserGroupProfileBase.ValueEquals(this, (UserGroupProfileBase)Object1) );
			else
				return false;
				
		}
		
		///<summary>
		///  Returns a hash code based on the value of the entity.
		/// </summary>
		/// <returns>
		/// The value of the base class implementation of 
		/// <c>GetHashCode()</c> merged with the HashCodes of the
		/// property values that are used as the key values for
		/// this entity.
		/// </returns>
		public override int GetHashCode()
		{
			// A byte array's ToString returns its type name, so every non-null config file
			// contributes the same hash. Only null versus non-null changes that term.
			return 
				GroupId.GetHashCode() ^ 
				GroupProfileXmlText.GetHashCode() ^ 
				(GroupUiConfigFile == null ? string.Empty : GroupUiConfigFile.ToString()).GetHashCode() ;
		}
		
		///<summary>
		///  Test an object for value equality with this instance.
		/// </summary>
		/// <param name="toObject">Object to be tested.</param>
		/// <returns>True if the object tested contains the same values as this instance</returns>
		public virtual bool Equals(UserGroupProfileBase toObject)
		{
			if(toObject == null)
				return false;
			
			//  value/property types comparison.
			return UserGroupProfileBase.ValueEquals(this, toObject);
		}
				
		///<summary>
		///  Test if two objects are equal based on Primary Key values.
		/// </summary>
		/// <param name="Object1">The first object.</param>
		/// <param name="Object2">The second object.</param>
		/// <returns>True if the two objects are equal based on Primary Key values.</returns>
		public static bool ValueEquals(UserGroupProfileBase Object1, UserGroupProfileBase Object2)
		{
			if(Object1 == null && Object2 == null)
				return true;
			
			//  Then consider the case where only one is null.
			else if(Object1 == null ^ Object2 == null)
				return false;

			bool retVal = true;
			
			if(!MeltaRex.NetTiers.Entities.UserGroupProfile.Equals(Object1.GroupId, Object2.GroupId))	retVal = false;
			if(!MeltaRex.NetTiers.Entities.UserGroupProfile.Equals(Object1.GroupProfileXmlText, Object2.GroupProfileXmlText))	retVal = false;
			
			// Two null config files count as equal. One null and one non-null count as unequal.
			// Two arrays go through the shared Equals helper.
			if(Object1.GroupUiConfigFile != null && Object2.GroupUiConfigFile != null)
			{
				if(!MeltaRex.NetTiers.Entities.UserGroupProfile.Equals(Object1.GroupUiConfigFile, Object2.GroupUiConfigFile)) retVal = false;
			}
			else if(Object1.GroupUiConfigFile == null ^ Object2.GroupUiConfigFile == null)
			{
				retVal = false;
			}
			return retVal;
		}
		#endregion Comparison

		#region IComponent Members

		private global::System.ComponentModel.ISite _site = null;

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <value>An object that implements the <see cref="T:System.ComponentModel.ISite"></see> interface.</value>
		[XmlIgnore, SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get	{	return _site;	}
			set { _site = value;	}
		}

		/// <summary>
		/// When implemented by a class, adds an event handler to listen for the <see cref="E:System.ComponentModel.IComponent.Disposed"></see> event on the component.
		/// </summary>
		/// <param name="value">A <see cref="T:System.EventHandler"></see> that represents the event handler method that handles the <see cref="E:System.ComponentModel.IComponent.Disposed"></see> event of a component.</param>
		[field:NonSerializedAttribute()]
		public event global::System.EventHandler Disposed;


		/// <summary>
		/// Dispose of this instance and clean up all managed references.
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;

			// Dispose(true) raises Disposed after the parent link is cleared, so handlers see an
			// entity that no longer belongs to a collection.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose of this instance and clean up all managed references.
		/// </summary>
		/// <param name="disposing">
		/// Value indicating whether this instance is currently being disposed.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				EventHandler handler = Disposed;
				if( handler != null) handler(this, EventArgs.Empty);
				
			}
		}
		#endregion IComponent Members
		
		#region IEntityId<UserGroupProfileKey> Members

		[XmlIgnore]
		public virtual UserGroupProfileKey EntityId
		{
			get
			{
				if( this._entityId == null )
				{
					this._entityId = new UserGroupProfileKey(this);
				}
				return this._entityId;
			}
			set
			{
				if( value != null )
				{
					// An assigned key is bound to this entity, so later changes to the key's
					// GroupId write through to this profile.
					value.Entity = this;
				}
				this._entityId = value;
			}
		}
		
		private UserGroupProfileKey _entityId;
		#endregion IEntityId<UserGroupProfileKey> Members
		
		#region IEntity Members
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{
			get
			{
				return entityData.EntityState;
			}
			set
			{
				entityData.EntityState = value;
			}
		}
		
		/// <summary>
		/// An Entity Tracking Key used by the EntityManager to identify
		/// each anonymous entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if( (object)this.entityTrackingKey == null )
					this.entityTrackingKey = new StringBuilder("UserGroupProfile").Append("|").Append(this.GroupId.ToString()).ToString();
				return this.entityTrackingKey;
			}
		
			set
			{
				// A null assignment is ignored, so the getter never has to rebuild a key that was
				// set.
				if( (object)value != null )
					this.entityTrackingKey = value;
			}
		}
		#endregion IEntity Members
		
		/// <summary>
		/// Returns the properties and values of the current <see cref="UserGroupProfileBase"/> in text format.
		/// </summary>
		public override String ToString()
		{
			string nl = System.Environment.NewLine;
			
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				@"{4}{3}- GroupId: {0}{3}- GroupProfileXmlText: {1}{3}- GroupUiConfigFile: {2}{3}{5}",
				this.GroupId,
				this.GroupProfileXmlText,
				this.GroupUiConfigFile == null ? string.Empty : this.GroupUiConfigFile.ToString(),
				nl,
				this.GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error));
		}
		
		#region PropertyChanged Members
		/// <summary>
		/// Fires when a column has changed.
		/// </summary>
		public virtual void OnColumnChanging(UserGroupProfileColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		/// <summary>
		/// Fires after a column has changed.
		/// </summary>
		public virtual void OnColumnChanged(UserGroupProfileColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		/// <summary>
		/// Fires when a column has changed.
		/// </summary>
		public virtual void OnColumnChanging(UserGroupProfileColumn column, object value)
		{
			// This runs before the suppression check, so copies and other silent edits also take a
			// tracked entity out of the EntityManager. That happens unless the entity is Added or
			// the manager tracks changed entities.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			
			if (this.SuppressEntityEvents)
				return;
						
			UserGroupProfileEventHandler handler = ColumnChanging;
			if(handler != null)
				{
				handler(this, new UserGroupProfileEventArgs(column, value));
				}			
		}
		/// <summary>
		/// Fires after a column has changed.
		/// </summary>
		public virtual void OnColumnChanged(UserGroupProfileColumn column, object value)
		{
			if (this.SuppressEntityEvents)
				return;
			
			UserGroupProfileEventHandler handler = ColumnChanged;
			if(handler != null)
			{
				handler(this, new UserGroupProfileEventArgs(column, value));
			}
			
			OnEntityChanged();
		}
		
		#endregion PropertyChanged Methods
			
		/// <summary>
		/// Fires when a column has changed.
		/// </summary>
		[field:NonSerialized]
		public event UserGroupProfileEventHandler ColumnChanging;
		/// <summary>
		/// Fires after a column has changed.
		/// </summary>
		[field:NonSerialized]
		public event UserGroupProfileEventHandler ColumnChanged;
		
		#region UserGroupProfileEntityData Class
		/// <summary>
		/// This class is used to create a copy of the actual
		/// entity properties.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserGroupProfileEntityData : ICloneable, ICloneableEx
		{
			public System.Int16 GroupId;
			public System.Int16 OriginalGroupId;
			[XmlIgnore]
			[Browsable(false)]
			public virtual UserGroup GroupIdSource
			{
				get{ return _groupIdSource; }
				set{ _groupIdSource = value; }
			}

			/// <summary>
			/// The text starts empty rather than null, so the NotNull rule passes on a fresh
			/// entity.
			/// </summary>
			public System.String GroupProfileXmlText = String.Empty;
			public System.Byte[] GroupUiConfigFile = null;
			private UserGroup _groupIdSource = null;

			/// <summary>
			/// New data starts as Added. Only AcceptChanges in the base, or an explicit assignment,
			/// moves it to another state.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			///<summary>
			///  Returns a deep copy.
			/// </summary>
			public object Clone()
			{
				UserGroupProfileEntityData copy = new UserGroupProfileEntityData();					
				copy.GroupId = this.GroupId;
				copy.OriginalGroupId = this.OriginalGroupId;
				copy.GroupProfileXmlText = this.GroupProfileXmlText;
				copy.GroupUiConfigFile = this.GroupUiConfigFile;
				// Without a dictionary of existing copies, the related group is copied
				// independently. A cycle back to this profile is therefore not shared.
				if (this.GroupIdSource != null)
					copy.GroupIdSource = UserGroupProfileBase.MakeCopyOf(this.GroupIdSource) as MeltaRex.NetTiers.Entities.UserGroup;
				copy.EntityState = this.EntityState;
				return copy;
			}			
			
			///<summary>
			///  Returns a deep copy.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();

				UserGroupProfileEntityData copy = new UserGroupProfileEntityData();					
				copy.GroupId = this.GroupId;
				copy.OriginalGroupId = this.OriginalGroupId;
				copy.GroupProfileXmlText = this.GroupProfileXmlText;
				copy.GroupUiConfigFile = this.GroupUiConfigFile;
				// Same scheme as Copy: a group already copied in this pass is reused, and anything
				// else is copied with the shared dictionary.
				if (this.GroupIdSource != null && existingCopies.Contains(this.GroupIdSource))
					copy.GroupIdSource = existingCopies[this.GroupIdSource] as MeltaRex.NetTiers.Entities.UserGroup;
				else
					copy.GroupIdSource = UserGroupProfileBase.MakeCopyOf(this.GroupIdSource, existingCopies) as MeltaRex.NetTiers.Entities.UserGroup;
				copy.EntityState = this.EntityState;
				return copy;
			}			

			[Browsable(false)]
			[XmlIgnore]				
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion
		
		///<summary>
		///  Represents the method that handles the <see cref="UserGroupProfile.CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
	
	
	#region UserGroupProfileEventArgs class
	///<summary>
	///  Provides data for the <see cref="UserGroupProfile.ColumnChanging, UserGroupProfile.ColumnChanged"/> event.
	/// </summary>
	public class UserGroupProfileEventArgs : EventArgs
	{
		private UserGroupProfileColumn column;
		private object value;
			
		///<summary>
		///  Initalizes a new instance of the <see cref="UserGroupProfileEventArgs"/> class.
		/// </summary>
		public UserGroupProfileEventArgs(UserGroupProfileColumn column)
		{
			this.column = column;
		}
		
		///<summary>
		///  Initalizes a new instance of the <see cref="UserGroupProfileEventArgs"/> class.
		/// </summary>
		public UserGroupProfileEventArgs(UserGroupProfileColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
					
		///<summary>
		///  The <see cref="UserGroupProfileColumn"/> that caused the event.
		/// </summary>
		public UserGroupProfileColumn Column
		{
			get {return this.column;}
		}
		
		///<summary>
		///  The new value for the column.
		/// </summary>
		public object Value
		{
			get {return this.value;}
		}
	}
	#endregion
	
	#region UserGroupProfileComparer Class
	
	///<summary>
	///  This class is a <see cref="UserGroupProfile"/> IComparer.
	/// </summary>
	public class UserGroupProfileComparer : System.Collections.Generic.IComparer<UserGroupProfile>
	{
		UserGroupProfileColumn whichComparison;
		
		///<summary>
		///  Initialize new instance.
		/// </summary>
		public UserGroupProfileComparer()
		{
			this.whichComparison = UserGroupProfileColumn.GroupId;
		}
		///<summary>
		///  Initialize new instance.
		/// </summary>
		///<param name='column'>
	    ///  <see cref="UserGroupProfileColumn"/> to sort on.
		/// </param>
		public UserGroupProfileComparer(UserGroupProfileColumn column)
		{
			this.whichComparison = column;
		}
		///<summary>
		///   IComparer<UserGroupProfile> Members
		/// </summary>
		public bool Equals(UserGroupProfile a, UserGroupProfile b)
		{
			return this.Compare(a, b) == 0;
		}
		
		///<summary>
		///   IComparer<UserGroupProfile> Members
		/// </summary>		
		public int GetHashCode(UserGroupProfile entity)
		{
			return entity.GetHashCode();
		}
		///<summary>
		///   IComparer<UserGroupProfile> Members
		/// </summary>
		public int Compare(UserGroupProfile a, UserGroupProfile b)
		{
			// Use generic EntityPropertyComparer.
			EntityPropertyComparer epc = new EntityPropertyComparer(this.whichComparison.ToString());			
			// Sorting is by the property whose name matches the chosen column. The default column
			// is the first one, GroupId.
			return epc.Compare(a, b);	
		}
		///<summary>
		///  Gets or sets the <see cref="UserGroupProfileColumn"/> to perform comparison.
		/// </summary>
		public UserGroupProfileColumn WhichComparison
		{
			get {return this.whichComparison;}
			set {this.whichComparison = value;}
		}
		
	}	
	#endregion UserGroupProfileComparer

	
	#region UserGroupProfileKey Class
	/// <summary>
	///		Wraps the unique identifier values for the <see cref="UserGroupProfile"/> object.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]	
	public class UserGroupProfileKey : EntityKeyBase
	{		
		#region Constructors
	
		/// <summary>
		///		Initializes a new instance of the <see cref="UserGroupProfileKey"/> class.
		/// </summary>	
		public UserGroupProfileKey()
		{}
		
		
		/// <summary>
		///		Initializes a new instance of the <see cref="UserGroupProfileKey"/> class.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> object on which this instance will track key values.</param>
		public UserGroupProfileKey(UserGroupProfileBase entity)
		{
			this.Entity = entity;
			if( entity != null )
			{
				this.GroupId = entity.GroupId;
			}
		}
		
		/// <summary>
		///		Initializes a new instance of the <see cref="UserGroupProfileKey"/> class.
		/// </summary>
		/// <param name="_groupId">Group_ID</param>
		public UserGroupProfileKey(System.Int16 _groupId)
		{
			this.GroupId = _groupId;
		}
		
		#endregion Constructors
		
		#region Public Properties
		public UserGroupProfileBase Entity
		{
			get{ return this._entity; }
			set{ this._entity = value; }
		}
					

		/// <summary>
		///		Gets or sets the GroupId property.
		///		Group_ID
		/// </summary>
		public System.Int16 GroupId
		{
			get
			{
				return this._groupId;
			}
			set
			{
				// Setting the key also changes GroupId on the bound entity, if there is one.
				if(this.Entity != null)
					this.Entity.GroupId = value;
				this._groupId = value;
			}
		}
		#endregion Properties
		
		#region Source Foreign Key Property
		#endregion
		
		#region Methods
		#region ToDictionary
			/// <summary>
			/// Returns a Sql friendly Dictionary representation of the 
			/// current <see cref="UserGroupProfile"/> Key properties.
			/// </summary>
			/// <returns>IDictionary</returns>
			public override IDictionary ToDictionary()
			{
				IDictionary returnDictionary = new Hashtable();
				returnDictionary.Add("GroupId", this.GroupId);
				return returnDictionary;
			}
			
			/// <summary>
			/// Loads the current UserGroupProfileKey instance with the supplied <see cref="IDictionary"/>.
			/// </summary>
			public override void Load(IDictionary values)
			{
				if(values != null)
				{
					// A missing or null GroupId entry loads as 0. Other values are converted to
					// Int16.
					this.GroupId = ( values["GroupId"] != null ) ? (System.Int16) EntityUtil.ChangeType(values["GroupId"], typeof(System.Int16)) : (short)0;
				}
			}
		#endregion ToDictionary
		
		/// <summary>
		///     Returns the properties and values of the key in text format.
		/// </summary>
		/// <returns>String description of the key.</returns>
		public override String ToString()
		{
			return string.Format("GroupId: {0}{1}", this.GroupId, System.Environment.NewLine);					
		}
		#endregion Methods		
		
		#region Private Members
		[NonSerialized]
		private UserGroupProfileBase _entity;
		private System.Int16 _groupId;
		#endregion
	}	
	#endregion UserGroupProfileKey
	
	#region UserGroupProfileDataObjectExtendedMethods
	/// <summary>
	/// An entity for a document property value link group.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroup : DocumentPropertyValueLinkGroupBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroup"/> class.
		/// </summary>
		public DocumentPropertyValueLinkGroup()
		{
		}
	}
	#endregion UserGroupProfileDataObjectExtendedMethods
}// end namespace
