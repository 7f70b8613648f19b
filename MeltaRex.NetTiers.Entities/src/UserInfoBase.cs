#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using MeltaRex.NetTiers.Entities.Validation;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provide a base implementation for the <see cref="UserInfo"/> class.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class UserInfoBase : EntityBase, IUserInfo, IEntityId<UserInfoKey>, System.ICloneable, ICloneableEx, IEditableObject, IComponent
	{
		#region Variable Declarations
		private UserInfoEntityData entityData;
		private UserInfoEntityData _originalData;
        private UserInfoEntityData backupData;
        private string entityTrackingKey;
		[NonSerialized]
		private TList<UserInfo> parentCollection;
		private UserInfoKey _entityId;
		[field:NonSerialized]
		public event UserInfoEventHandler ColumnChanging;
		[field:NonSerialized]
		public event UserInfoEventHandler ColumnChanged;
		private bool inTxn = false;
		private System.ComponentModel.ISite _site = null;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoBase"/> class.
		/// </summary>
		public UserInfoBase()
		{
			entityData = new UserInfoEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoBase"/> class.
		/// </summary>
		public UserInfoBase(string _userLoginName, string _userPassword, string _firstName, string _middleName, string _lastName, string _displayName, string _title, string _gender, System.DateTime _dob, bool _userActive, System.Nullable<System.DateTime> _loginTime, bool _isPasswordEncrypted, string _emailAddress, string _activeDirectoryLogonName, string _salt)
		{
			// Data is created before the properties are set, because every setter reads
			// entityData. Setting the values through the properties moves nothing beyond Added,
			// since a new entity starts Added.
			this.entityData = new UserInfoEntityData();
			this.backupData = null;

			this.UserLoginName = _userLoginName;
			this.UserPassword = _userPassword;
			this.FirstName = _firstName;
			this.MiddleName = _middleName;
			this.LastName = _lastName;
			this.DisplayName = _displayName;
			this.Title = _title;
			this.Gender = _gender;
			this.Dob = _dob;
			this.UserActive = _userActive;
			this.LoginTime = _loginTime;
			this.IsPasswordEncrypted = _isPasswordEncrypted;
			this.EmailAddress = _emailAddress;
			this.ActiveDirectoryLogonName = _activeDirectoryLogonName;
			this.Salt = _salt;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoBase"/> class.
		/// </summary>
		public static UserInfo CreateUserInfo(string _userLoginName, string _userPassword, string _firstName, string _middleName, string _lastName, string _displayName, string _title, string _gender, System.DateTime _dob, bool _userActive, System.Nullable<System.DateTime> _loginTime, bool _isPasswordEncrypted, string _emailAddress, string _activeDirectoryLogonName, string _salt)
		{
			// The factory fills a new UserInfo through its setters. UserId keeps its default of 0,
			// and the state stays Added.
			UserInfo newUserInfo = new UserInfo();
			newUserInfo.UserLoginName = _userLoginName;
			newUserInfo.UserPassword = _userPassword;
			newUserInfo.FirstName = _firstName;
			newUserInfo.MiddleName = _middleName;
			newUserInfo.LastName = _lastName;
			newUserInfo.DisplayName = _displayName;
			newUserInfo.Title = _title;
			newUserInfo.Gender = _gender;
			newUserInfo.Dob = _dob;
			newUserInfo.UserActive = _userActive;
			newUserInfo.LoginTime = _loginTime;
			newUserInfo.IsPasswordEncrypted = _isPasswordEncrypted;
			newUserInfo.EmailAddress = _emailAddress;
			newUserInfo.ActiveDirectoryLogonName = _activeDirectoryLogonName;
			newUserInfo.Salt = _salt;
			return newUserInfo;
		}
		#endregion Constructors

		#region Properties	
			
		/// <summary>
		/// 	Gets or sets the UserId property. 
		/// </summary>
		/// <value>This type is smallint.</value>
		[Required(ErrorMessage="UserId is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int16 UserId
		{
			get
			{
				return entityData.UserId;
			}
			set
			{
				// Assigning the same value returns early. No events fire and the state stays
				// Unchanged.
				if ( entityData.UserId == value )
				{
					return;
				}

				// Changing notifications fire before the store and carry the old value. Changed
				// notifications fire after it and carry the new one, so handlers see both sides of
				// the edit.
				OnPropertyChanging("UserId");
				OnColumnChanging(UserInfoColumn.UserId, entityData.UserId);
				entityData.UserId = value;
				// The strongly typed key is updated along with the data, so EntityId always
				// reports the current UserId.
				this.EntityId.UserId = value;
				// Only Unchanged moves to Changed. An Added or Deleted entity keeps its state, so
				// a new row is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.UserId, entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the UserLoginName property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="UserLoginName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String UserLoginName
		{
			get
			{
				return entityData.UserLoginName;
			}
			set
			{
				// For strings, == compares content and treats two nulls as equal, so reassigning
				// an equal string is a no-op.
				if ( entityData.UserLoginName == value )
				{
					return;
				}

				OnPropertyChanging("UserLoginName");
				OnColumnChanging(UserInfoColumn.UserLoginName, entityData.UserLoginName);
				entityData.UserLoginName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.UserLoginName, entityData.UserLoginName);
				OnPropertyChanged("UserLoginName");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the UserPassword property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="UserPassword is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 600)]
		public virtual System.String UserPassword
		{
			get
			{
				return entityData.UserPassword;
			}
			set
			{
				if ( entityData.UserPassword == value )
				{
					return;
				}

				OnPropertyChanging("UserPassword");
				OnColumnChanging(UserInfoColumn.UserPassword, entityData.UserPassword);
				entityData.UserPassword = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.UserPassword, entityData.UserPassword);
				OnPropertyChanged("UserPassword");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the FirstName property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="FirstName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String FirstName
		{
			get
			{
				return entityData.FirstName;
			}
			set
			{
				if ( entityData.FirstName == value )
				{
					return;
				}

				OnPropertyChanging("FirstName");
				OnColumnChanging(UserInfoColumn.FirstName, entityData.FirstName);
				entityData.FirstName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.FirstName, entityData.FirstName);
				OnPropertyChanged("FirstName");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the MiddleName property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="MiddleName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String MiddleName
		{
			get
			{
				return entityData.MiddleName;
			}
			set
			{
				if ( entityData.MiddleName == value )
				{
					return;
				}

				OnPropertyChanging("MiddleName");
				OnColumnChanging(UserInfoColumn.MiddleName, entityData.MiddleName);
				entityData.MiddleName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.MiddleName, entityData.MiddleName);
				OnPropertyChanged("MiddleName");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the LastName property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="LastName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String LastName
		{
			get
			{
				return entityData.LastName;
			}
			set
			{
				if ( entityData.LastName == value )
				{
					return;
				}

				OnPropertyChanging("LastName");
				OnColumnChanging(UserInfoColumn.LastName, entityData.LastName);
				entityData.LastName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.LastName, entityData.LastName);
				OnPropertyChanged("LastName");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the DisplayName property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="DisplayName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 500)]
		public virtual System.String DisplayName
		{
			get
			{
				return entityData.DisplayName;
			}
			set
			{
				if ( entityData.DisplayName == value )
				{
					return;
				}

				OnPropertyChanging("DisplayName");
				OnColumnChanging(UserInfoColumn.DisplayName, entityData.DisplayName);
				entityData.DisplayName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.DisplayName, entityData.DisplayName);
				OnPropertyChanged("DisplayName");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the Title property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="Title is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String Title
		{
			get
			{
				return entityData.Title;
			}
			set
			{
				if ( entityData.Title == value )
				{
					return;
				}

				OnPropertyChanging("Title");
				OnColumnChanging(UserInfoColumn.Title, entityData.Title);
				entityData.Title = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.Title, entityData.Title);
				OnPropertyChanged("Title");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the Gender property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Required(ErrorMessage="Gender is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 50)]
		public virtual System.String Gender
		{
			get
			{
				return entityData.Gender;
			}
			set
			{
				if ( entityData.Gender == value )
				{
					return;
				}

				OnPropertyChanging("Gender");
				OnColumnChanging(UserInfoColumn.Gender, entityData.Gender);
				entityData.Gender = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.Gender, entityData.Gender);
				OnPropertyChanged("Gender");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the Dob property. 
		/// </summary>
		/// <value>This type is datetime.</value>
		[Required(ErrorMessage="Dob is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime Dob
		{
			get
			{
				return entityData.Dob;
			}
			set
			{
				if ( entityData.Dob == value )
				{
					return;
				}

				OnPropertyChanging("Dob");
				OnColumnChanging(UserInfoColumn.Dob, entityData.Dob);
				entityData.Dob = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.Dob, entityData.Dob);
				OnPropertyChanged("Dob");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the UserActive property. 
		/// </summary>
		/// <value>This type is bit.</value>
		[Required(ErrorMessage="UserActive is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean UserActive
		{
			get
			{
				return entityData.UserActive;
			}
			set
			{
				if ( entityData.UserActive == value )
				{
					return;
				}

				OnPropertyChanging("UserActive");
				OnColumnChanging(UserInfoColumn.UserActive, entityData.UserActive);
				entityData.UserActive = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.UserActive, entityData.UserActive);
				OnPropertyChanged("UserActive");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the LoginTime property. 
		/// </summary>
		/// <value>This type is datetime.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.DateTime> LoginTime
		{
			get
			{
				return entityData.LoginTime;
			}
			set
			{
				System.Nullable<System.DateTime> currentValue = entityData.LoginTime;
				System.Nullable<System.DateTime> newValue = value;
				
				// Two nulls count as equal, and Value is read only when both have a value. A
				// change from null to a time, or from a time to null, counts as a change.
				if (currentValue.HasValue == newValue.HasValue && (!currentValue.HasValue || currentValue.Value == newValue.Value))
				{
				  return;
				}

				OnPropertyChanging("LoginTime");
				OnColumnChanging(UserInfoColumn.LoginTime, entityData.LoginTime);
				entityData.LoginTime = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.LoginTime, entityData.LoginTime);
				OnPropertyChanged("LoginTime");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the IsPasswordEncrypted property. 
		/// </summary>
		/// <value>This type is bit.</value>
		[Required(ErrorMessage="IsPasswordEncrypted is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean IsPasswordEncrypted
		{
			get
			{
				return entityData.IsPasswordEncrypted;
			}
			set
			{
				if ( entityData.IsPasswordEncrypted == value )
				{
					return;
				}

				OnPropertyChanging("IsPasswordEncrypted");
				OnColumnChanging(UserInfoColumn.IsPasswordEncrypted, entityData.IsPasswordEncrypted);
				entityData.IsPasswordEncrypted = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.IsPasswordEncrypted, entityData.IsPasswordEncrypted);
				OnPropertyChanged("IsPasswordEncrypted");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the EmailAddress property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String EmailAddress
		{
			get
			{
				return entityData.EmailAddress;
			}
			set
			{
				if ( entityData.EmailAddress == value )
				{
					return;
				}

				OnPropertyChanging("EmailAddress");
				OnColumnChanging(UserInfoColumn.EmailAddress, entityData.EmailAddress);
				entityData.EmailAddress = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.EmailAddress, entityData.EmailAddress);
				OnPropertyChanged("EmailAddress");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the ActiveDirectoryLogonName property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 500)]
		public virtual System.String ActiveDirectoryLogonName
		{
			get
			{
				return entityData.ActiveDirectoryLogonName;
			}
			set
			{
				if ( entityData.ActiveDirectoryLogonName == value )
				{
					return;
				}

				OnPropertyChanging("ActiveDirectoryLogonName");
				OnColumnChanging(UserInfoColumn.ActiveDirectoryLogonName, entityData.ActiveDirectoryLogonName);
				entityData.ActiveDirectoryLogonName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.ActiveDirectoryLogonName, entityData.ActiveDirectoryLogonName);
				OnPropertyChanged("ActiveDirectoryLogonName");
			}
		}
			
		/// <summary>
		/// 	Gets or sets the Salt property. 
		/// </summary>
		/// <value>This type is varchar.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.String Salt
		{
			get
			{
				return entityData.Salt;
			}
			set
			{
				if ( entityData.Salt == value )
				{
					return;
				}

				OnPropertyChanging("Salt");
				OnColumnChanging(UserInfoColumn.Salt, entityData.Salt);
				entityData.Salt = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				  this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(UserInfoColumn.Salt, entityData.Salt);
				OnPropertyChanged("Salt");
			}
		}
		
		/// <summary>
		/// Gets or sets a collection of DocumentPropertyValueXuserInfo objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentPropertyValueXuserInfo> DocumentPropertyValueXuserInfoCollection
		{
			get
			{
				return entityData.DocumentPropertyValueXuserInfoCollection;
			}
			
			set
			{
			    entityData.DocumentPropertyValueXuserInfoCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of UserViewAccessToDocumentInfo objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<UserViewAccessToDocumentInfo> UserViewAccessToDocumentInfoCollection
		{
			get
			{
				return entityData.UserViewAccessToDocumentInfoCollection;
			}
			
			set
			{
			    entityData.UserViewAccessToDocumentInfoCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentNote objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentNote> DocumentNoteCollection
		{
			get
			{
				return entityData.DocumentNoteCollection;
			}
			
			set
			{
			    entityData.DocumentNoteCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of SavedView objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<SavedView> SavedViewCollection
		{
			get
			{
				return entityData.SavedViewCollection;
			}
			
			set
			{
			    entityData.SavedViewCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of UserGroup objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<UserGroup> GroupIdUserGroupCollection_From_UserGroupRecord
		{
			get
			{
				return entityData.GroupIdUserGroupCollection_From_UserGroupRecord;
			}
			
			set
			{
			    entityData.GroupIdUserGroupCollection_From_UserGroupRecord = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of Notification objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<Notification> NotificationCollectionGetBySentByUserId
		{
			get
			{
				return entityData.NotificationCollectionGetBySentByUserId;
			}
			
			set
			{
			    entityData.NotificationCollectionGetBySentByUserId = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of Notification objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<Notification> NotificationCollectionGetBySentToUserId
		{
			get
			{
				return entityData.NotificationCollectionGetBySentToUserId;
			}
			
			set
			{
			    entityData.NotificationCollectionGetBySentToUserId = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentLog objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentLog> DocumentLogCollection
		{
			get
			{
				return entityData.DocumentLogCollection;
			}
			
			set
			{
			    entityData.DocumentLogCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a single LicenseXuser object related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual LicenseXuser LicenseXuser
		{
			get
			{
				return entityData.LicenseXuser;
			}
			
			set
			{
			    entityData.LicenseXuser = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentLock objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentLock> DocumentLockCollection
		{
			get
			{
				return entityData.DocumentLockCollection;
			}
			
			set
			{
			    entityData.DocumentLockCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentPropertyValue objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentPropertyValue> ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo
		{
			get
			{
				return entityData.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo;
			}
			
			set
			{
			    entityData.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of LicenseSlot objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<LicenseSlot> LicenseSlotCollection
		{
			get
			{
				return entityData.LicenseSlotCollection;
			}
			
			set
			{
			    entityData.LicenseSlotCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of UserGroupRecord objects related to a UserInfo
		/// </summary>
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

		/// <summary>
		/// Gets or sets a collection of Search objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<Search> SearchCollection
		{
			get
			{
				return entityData.SearchCollection;
			}
			
			set
			{
			    entityData.SearchCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentInfo objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentInfo> DocumentInfoCollectionGetByUserIdLastDownloaded
		{
			get
			{
				return entityData.DocumentInfoCollectionGetByUserIdLastDownloaded;
			}
			
			set
			{
			    entityData.DocumentInfoCollectionGetByUserIdLastDownloaded = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentGroupNode objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentGroupNode> DocumentGroupNodeCollection
		{
			get
			{
				return entityData.DocumentGroupNodeCollection;
			}
			
			set
			{
			    entityData.DocumentGroupNodeCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentInfo objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentInfo> DocumentInfoCollectionGetByUserIdCreator
		{
			get
			{
				return entityData.DocumentInfoCollectionGetByUserIdCreator;
			}
			
			set
			{
			    entityData.DocumentInfoCollectionGetByUserIdCreator = value;
			}
		}

		/// <summary>
		/// Gets or sets a collection of DocumentInfo objects related to a UserInfo
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentInfo> DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo
		{
			get
			{
				return entityData.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo;
			}
			
			set
			{
			    entityData.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo = value;
			}
		}

		#endregion 
		
		#region Validation
		
		/// <summary>
		/// Assigns the validation rules of the UserInfo columns.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Each required string gets a not-null rule plus a length cap that mirrors its
			// DataObjectField size. EmailAddress and ActiveDirectoryLogonName are optional, so
			// only their length is checked.
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("UserLoginName", "User Login Name"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("UserLoginName", "User Login Name", 255));
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("UserPassword", "User Password"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("UserPassword", "User Password", 600));
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("FirstName", "First Name"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("FirstName", "First Name", 255));
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("MiddleName", "Middle Name"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("MiddleName", "Middle Name", 255));
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("LastName", "Last Name"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("LastName", "Last Name", 255));
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("DisplayName", "Display Name"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("DisplayName", "Display Name", 500));
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("Title", "Title"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Title", "Title", 255));
			ValidationRules.AddRule( CommonRules.NotNull,
				new ValidationRuleArgs("Gender", "Gender"));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Gender", "Gender", 50));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("EmailAddress", "Email Address", 255));
			ValidationRules.AddRule( CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("ActiveDirectoryLogonName", "Active Directory Logon Name", 500));
		}
		
		#endregion Validation
		
		#region Data Properties
		
		/// <summary>
		/// Temporary storage for the entity data for Binary Serialization
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserInfoEntityData : System.ICloneable, ICloneableEx
		{
			public System.Int16 UserId;
			public System.String UserLoginName = string.Empty;
			public System.String UserPassword = string.Empty;
			public System.String FirstName = string.Empty;
			public System.String MiddleName = string.Empty;
			public System.String LastName = string.Empty;
			public System.String DisplayName = string.Empty;
			public System.String Title = string.Empty;
			public System.String Gender = string.Empty;
			/// <summary>
			/// Required strings start empty and Dob starts at DateTime.MinValue. Optional strings
			/// and LoginTime start null.
			/// </summary>
			public System.DateTime Dob = DateTime.MinValue;
			public System.Boolean UserActive = false;
			public System.Nullable<System.DateTime> LoginTime = default(System.Nullable<System.DateTime>);
			public System.Boolean IsPasswordEncrypted = false;
			public System.String EmailAddress = null;
			public System.String ActiveDirectoryLogonName = null;
			public System.String Salt = null;
			private TList<DocumentPropertyValueXuserInfo> _documentPropertyValueXuserInfoUserId;
			private TList<UserViewAccessToDocumentInfo> _userViewAccessToDocumentInfoUserId;
			private TList<DocumentNote> _documentNoteUserId;
			private TList<SavedView> _savedViewUserIdCreator;
			private TList<UserGroup> groupIdUserGroupCollectionFromUserGroupRecord;
			private TList<Notification> _notificationSentByUserIdGetBySentByUserId;
			private TList<Notification> _notificationSentByUserIdGetBySentToUserId;
			private TList<DocumentLog> _documentLogLogUserId;
			private LicenseXuser _licenseXuserUserId;
			private TList<DocumentLock> _documentLockLockingUserId;
			private TList<DocumentPropertyValue> valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserInfo;
			private TList<LicenseSlot> _licenseSlotUserId;
			private TList<UserGroupRecord> _userGroupRecordUserId;
			private TList<Search> _searchUserIdCreator;
			private TList<DocumentInfo> _documentInfoUserIdCreatorGetByUserIdLastDownloaded;
			/// <summary>
			/// Each related list is backed by one field. Clone checks the fields directly so that
			/// empty lists are not created as a side effect.
			/// </summary>
			private TList<DocumentGroupNode> _documentGroupNodeUserIdCreator;
			private TList<DocumentInfo> _documentInfoUserIdCreatorGetByUserIdCreator;
			private TList<DocumentInfo> documentIdDocumentInfoCollectionFromUserViewAccessToDocumentInfo;
		
			/// <summary>
			/// Gets or sets a collection of DocumentPropertyValueXuserInfo objects related to a UserInfo
			/// </summary>
			public TList<DocumentPropertyValueXuserInfo> DocumentPropertyValueXuserInfoCollection
			{
				get
				{
					// Collections are created on first read, so callers never get null from a
					// collection getter. A setter may still store null, and the next read then
					// replaces it with an empty list.
					if ( _documentPropertyValueXuserInfoUserId == null )
					{
						_documentPropertyValueXuserInfoUserId = new TList<DocumentPropertyValueXuserInfo>();
					}

					return _documentPropertyValueXuserInfoUserId;
				}
				
				set { _documentPropertyValueXuserInfoUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of UserViewAccessToDocumentInfo objects related to a UserInfo
			/// </summary>
			public TList<UserViewAccessToDocumentInfo> UserViewAccessToDocumentInfoCollection
			{
				get
				{
					if ( _userViewAccessToDocumentInfoUserId == null )
					{
						_userViewAccessToDocumentInfoUserId = new TList<UserViewAccessToDocumentInfo>();
					}

					return _userViewAccessToDocumentInfoUserId;
				}
				
				set { _userViewAccessToDocumentInfoUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentNote objects related to a UserInfo
			/// </summary>
			public TList<DocumentNote> DocumentNoteCollection
			{
				get
				{
					if ( _documentNoteUserId == null )
					{
						_documentNoteUserId = new TList<DocumentNote>();
					}

					return _documentNoteUserId;
				}
				
				set { _documentNoteUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of SavedView objects related to a UserInfo
			/// </summary>
			public TList<SavedView> SavedViewCollection
			{
				get
				{
					if ( _savedViewUserIdCreator == null )
					{
						_savedViewUserIdCreator = new TList<SavedView>();
					}

					return _savedViewUserIdCreator;
				}
				
				set { _savedViewUserIdCreator = value; }
			}

			/// <summary>
			/// Gets or sets a collection of UserGroup objects related to a UserInfo
			/// </summary>
			public TList<UserGroup> GroupIdUserGroupCollection_From_UserGroupRecord
			{
				get
				{
					if ( groupIdUserGroupCollectionFromUserGroupRecord == null )
					{
						groupIdUserGroupCollectionFromUserGroupRecord = new TList<UserGroup>();
					}

					return groupIdUserGroupCollectionFromUserGroupRecord;
				}
				
				set { groupIdUserGroupCollectionFromUserGroupRecord = value; }
			}

			/// <summary>
			/// Gets or sets a collection of Notification objects related to a UserInfo
			/// </summary>
			public TList<Notification> NotificationCollectionGetBySentByUserId
			{
				get
				{
					if ( _notificationSentByUserIdGetBySentByUserId == null )
					{
						_notificationSentByUserIdGetBySentByUserId = new TList<Notification>();
					}

					return _notificationSentByUserIdGetBySentByUserId;
				}
				
				set { _notificationSentByUserIdGetBySentByUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of Notification objects related to a UserInfo
			/// </summary>
			public TList<Notification> NotificationCollectionGetBySentToUserId
			{
				get
				{
					if ( _notificationSentByUserIdGetBySentToUserId == null )
					{
						_notificationSentByUserIdGetBySentToUserId = new TList<Notification>();
					}

					return _notificationSentByUserIdGetBySentToUserId;
				}
				
				set { _notificationSentByUserIdGetBySentToUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentLog objects related to a UserInfo
			/// </summary>
			public TList<DocumentLog> DocumentLogCollection
			{
				get
				{
					if ( _documentLogLogUserId == null )
					{
						_documentLogLogUserId = new TList<DocumentLog>();
					}

					return _documentLogLogUserId;
				}
				
				set { _documentLogLogUserId = value; }
			}

			/// <summary>
			/// Gets or sets a single LicenseXuser object related to a UserInfo
			/// </summary>
			public LicenseXuser LicenseXuser
			{
				// The single related LicenseXuser is not lazily created and may be null.
				get
				{
					return _licenseXuserUserId;
				}
				
				set { _licenseXuserUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentLock objects related to a UserInfo
			/// </summary>
			public TList<DocumentLock> DocumentLockCollection
			{
				get
				{
					if ( _documentLockLockingUserId == null )
					{
						_documentLockLockingUserId = new TList<DocumentLock>();
					}

					return _documentLockLockingUserId;
				}
				
				set { _documentLockLockingUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentPropertyValue objects related to a UserInfo
			/// </summary>
			public TList<DocumentPropertyValue> ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo
			{
				get
				{
					if ( valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserInfo == null )
					{
						valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserInfo = new TList<DocumentPropertyValue>();
					}

					return valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserInfo;
				}
				
				set { valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserInfo = value; }
			}

			/// <summary>
			/// Gets or sets a collection of LicenseSlot objects related to a UserInfo
			/// </summary>
			public TList<LicenseSlot> LicenseSlotCollection
			{
				get
				{
					if ( _licenseSlotUserId == null )
					{
						_licenseSlotUserId = new TList<LicenseSlot>();
					}

					return _licenseSlotUserId;
				}
				
				set { _licenseSlotUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of UserGroupRecord objects related to a UserInfo
			/// </summary>
			public TList<UserGroupRecord> UserGroupRecordCollection
			{
				get
				{
					if ( _userGroupRecordUserId == null )
					{
						_userGroupRecordUserId = new TList<UserGroupRecord>();
					}

					return _userGroupRecordUserId;
				}
				
				set { _userGroupRecordUserId = value; }
			}

			/// <summary>
			/// Gets or sets a collection of Search objects related to a UserInfo
			/// </summary>
			public TList<Search> SearchCollection
			{
				get
				{
					if ( _searchUserIdCreator == null )
					{
						_searchUserIdCreator = new TList<Search>();
					}

					return _searchUserIdCreator;
				}
				
				set { _searchUserIdCreator = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentInfo objects related to a UserInfo
			/// </summary>
			public TList<DocumentInfo> DocumentInfoCollectionGetByUserIdLastDownloaded
			{
				get
				{
					if ( _documentInfoUserIdCreatorGetByUserIdLastDownloaded == null )
					{
						_documentInfoUserIdCreatorGetByUserIdLastDownloaded = new TList<DocumentInfo>();
					}

					return _documentInfoUserIdCreatorGetByUserIdLastDownloaded;
				}
				
				set { _documentInfoUserIdCreatorGetByUserIdLastDownloaded = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentGroupNode objects related to a UserInfo
			/// </summary>
			public TList<DocumentGroupNode> DocumentGroupNodeCollection
			{
				get
				{
					if ( _documentGroupNodeUserIdCreator == null )
					{
						_documentGroupNodeUserIdCreator = new TList<DocumentGroupNode>();
					}

					return _documentGroupNodeUserIdCreator;
				}
				
				set { _documentGroupNodeUserIdCreator = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentInfo objects related to a UserInfo
			/// </summary>
			public TList<DocumentInfo> DocumentInfoCollectionGetByUserIdCreator
			{
				get
				{
					if ( _documentInfoUserIdCreatorGetByUserIdCreator == null )
					{
						_documentInfoUserIdCreatorGetByUserIdCreator = new TList<DocumentInfo>();
					}

					return _documentInfoUserIdCreatorGetByUserIdCreator;
				}
				
				set { _documentInfoUserIdCreatorGetByUserIdCreator = value; }
			}

			/// <summary>
			/// Gets or sets a collection of DocumentInfo objects related to a UserInfo
			/// </summary>
			public TList<DocumentInfo> DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo
			{
				get
				{
					if ( documentIdDocumentInfoCollectionFromUserViewAccessToDocumentInfo == null )
					{
						documentIdDocumentInfoCollectionFromUserViewAccessToDocumentInfo = new TList<DocumentInfo>();
					}

					return documentIdDocumentInfoCollectionFromUserViewAccessToDocumentInfo;
				}
				
				set { documentIdDocumentInfoCollectionFromUserViewAccessToDocumentInfo = value; }
			}
		
			#region ICloneable Members
			
		
		    public object Clone()
		    {
				UserInfoEntityData _tmp = new UserInfoEntityData();
		        _tmp.UserId = this.UserId;
		        _tmp.UserLoginName = this.UserLoginName;
		        _tmp.UserPassword = this.UserPassword;
		        _tmp.FirstName = this.FirstName;
		        _tmp.MiddleName = this.MiddleName;
		        _tmp.LastName = this.LastName;
		        _tmp.DisplayName = this.DisplayName;
		        _tmp.Title = this.Title;
		        _tmp.Gender = this.Gender;
		        _tmp.Dob = this.Dob;
		        _tmp.UserActive = this.UserActive;
		        _tmp.LoginTime = this.LoginTime;
		        _tmp.IsPasswordEncrypted = this.IsPasswordEncrypted;
		        _tmp.EmailAddress = this.EmailAddress;
		        _tmp.ActiveDirectoryLogonName = this.ActiveDirectoryLogonName;
		        _tmp.Salt = this.Salt;
				// Only lists that have already been created are copied. Reading the property would
				// lazily create an empty list, so a null field stays null in the clone.
				if (this._documentPropertyValueXuserInfoUserId != null)
			        _tmp.DocumentPropertyValueXuserInfoCollection = (TList<DocumentPropertyValueXuserInfo>) UserInfoBase.MakeCopyOf(this.DocumentPropertyValueXuserInfoCollection);
			    if (this._userViewAccessToDocumentInfoUserId != null)
			        _tmp.UserViewAccessToDocumentInfoCollection = (TList<UserViewAccessToDocumentInfo>) UserInfoBase.MakeCopyOf(this.UserViewAccessToDocumentInfoCollection);
			    if (this._documentNoteUserId != null)
			        _tmp.DocumentNoteCollection = (TList<DocumentNote>) UserInfoBase.MakeCopyOf(this.DocumentNoteCollection);
			    if (this._savedViewUserIdCreator != null)
			        _tmp.SavedViewCollection = (TList<SavedView>) UserInfoBase.MakeCopyOf(this.SavedViewCollection);
			    if (this.groupIdUserGroupCollectionFromUserGroupRecord != null)
			        _tmp.GroupIdUserGroupCollection_From_UserGroupRecord = (TList<UserGroup>) UserInfoBase.MakeCopyOf(this.GroupIdUserGroupCollection_From_UserGroupRecord);
			    if (this._notificationSentByUserIdGetBySentByUserId != null)
			        _tmp.NotificationCollectionGetBySentByUserId = (TList<Notification>) UserInfoBase.MakeCopyOf(this.NotificationCollectionGetBySentByUserId);
			    if (this._notificationSentByUserIdGetBySentToUserId != null)
			        _tmp.NotificationCollectionGetBySentToUserId = (TList<Notification>) UserInfoBase.MakeCopyOf(this.NotificationCollectionGetBySentToUserId);
			    if (this._documentLogLogUserId != null)
			        _tmp.DocumentLogCollection = (TList<DocumentLog>) UserInfoBase.MakeCopyOf(this.DocumentLogCollection);
			    if (this._licenseXuserUserId != null)
			        _tmp.LicenseXuser = (LicenseXuser) UserInfoBase.MakeCopyOf(this.LicenseXuser);
			    if (this._documentLockLockingUserId != null)
			        _tmp.DocumentLockCollection = (TList<DocumentLock>) UserInfoBase.MakeCopyOf(this.DocumentLockCollection);
			    if (this.valueIdDocumentPropertyValueCollectionFromDocumentPropertyValueXuserInfo != null)
			        _tmp.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo = (TList<DocumentPropertyValue>) UserInfoBase.MakeCopyOf(this.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo);
			    if (this._licenseSlotUserId != null)
			        _tmp.LicenseSlotCollection = (TList<LicenseSlot>) UserInfoBase.MakeCopyOf(this.LicenseSlotCollection);
			    if (this._userGroupRecordUserId != null)
			        _tmp.UserGroupRecordCollection = (TList<UserGroupRecord>) UserInfoBase.MakeCopyOf(this.UserGroupRecordCollection);
			    if (this._searchUserIdCreator != null)
			        _tmp.SearchCollection = (TList<Search>) UserInfoBase.MakeCopyOf(this.SearchCollection);
			    if (this._documentInfoUserIdCreatorGetByUserIdLastDownloaded != null)
			        _tmp.DocumentInfoCollectionGetByUserIdLastDownloaded = (TList<DocumentInfo>) UserInfoBase.MakeCopyOf(this.DocumentInfoCollectionGetByUserIdLastDownloaded);
			    if (this._documentGroupNodeUserIdCreator != null)
			        _tmp.DocumentGroupNodeCollection = (TList<DocumentGroupNode>) UserInfoBase.MakeCopyOf(this.DocumentGroupNodeCollection);
			    if (this._documentInfoUserIdCreatorGetByUserIdCreator != null)
			        _tmp.DocumentInfoCollectionGetByUserIdCreator = (TList<DocumentInfo>) UserInfoBase.MakeCopyOf(this.DocumentInfoCollectionGetByUserIdCreator);
			    if (this.documentIdDocumentInfoCollectionFromUserViewAccessToDocumentInfo != null)
			        _tmp.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo = (TList<DocumentInfo>) UserInfoBase.MakeCopyOf(this.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo);
		        // The state is carried over, so a clone used as a backup or original snapshot
		        // restores the same Added, Changed or Unchanged value.
		        _tmp.EntityState = this.EntityState;
		        return _tmp;
		    }
		    
		    public object Clone(IDictionary existingCopies)
		    {
				if(existingCopies == null)
				{
			        existingCopies = new Hashtable();
				}
				UserInfoEntityData _tmp = new UserInfoEntityData();
		        _tmp.UserId = this.UserId;
		        _tmp.UserLoginName = this.UserLoginName;
		        _tmp.UserPassword = this.UserPassword;
		        _tmp.FirstName = this.FirstName;
		        _tmp.MiddleName = this.MiddleName;
		        _tmp.LastName = this.LastName;
		        _tmp.DisplayName = this.DisplayName;
		        _tmp.Title = this.Title;
		        _tmp.Gender = this.Gender;
		        _tmp.Dob = this.Dob;
		        _tmp.UserActive = this.UserActive;
		        _tmp.LoginTime = this.LoginTime;
		        _tmp.IsPasswordEncrypted = this.IsPasswordEncrypted;
		        _tmp.EmailAddress = this.EmailAddress;
		        _tmp.ActiveDirectoryLogonName = this.ActiveDirectoryLogonName;
		        _tmp.Salt = this.Salt;
			    // Unlike the overload above, this one reads every collection through its getter.
			    // An empty list is therefore created on both the source and the copy even where
			    // none existed before.
			    _tmp.DocumentPropertyValueXuserInfoCollection = (TList<DocumentPropertyValueXuserInfo>) UserInfoBase.MakeCopyOf(this.DocumentPropertyValueXuserInfoCollection, existingCopies);
			    _tmp.UserViewAccessToDocumentInfoCollection = (TList<UserViewAccessToDocumentInfo>) UserInfoBase.MakeCopyOf(this.UserViewAccessToDocumentInfoCollection, existingCopies);
			    _tmp.DocumentNoteCollection = (TList<DocumentNote>) UserInfoBase.MakeCopyOf(this.DocumentNoteCollection, existingCopies);
			    _tmp.SavedViewCollection = (TList<SavedView>) UserInfoBase.MakeCopyOf(this.SavedViewCollection, existingCopies);
			    _tmp.GroupIdUserGroupCollection_From_UserGroupRecord = (TList<UserGroup>) UserInfoBase.MakeCopyOf(this.GroupIdUserGroupCollection_From_UserGroupRecord, existingCopies);
			    _tmp.NotificationCollectionGetBySentByUserId = (TList<Notification>) UserInfoBase.MakeCopyOf(this.NotificationCollectionGetBySentByUserId, existingCopies);
			    _tmp.NotificationCollectionGetBySentToUserId = (TList<Notification>) UserInfoBase.MakeCopyOf(this.NotificationCollectionGetBySentToUserId, existingCopies);
			    _tmp.DocumentLogCollection = (TList<DocumentLog>) UserInfoBase.MakeCopyOf(this.DocumentLogCollection, existingCopies);
			    _tmp.LicenseXuser = (LicenseXuser) UserInfoBase.MakeCopyOf(this.LicenseXuser, existingCopies);
			    _tmp.DocumentLockCollection = (TList<DocumentLock>) UserInfoBase.MakeCopyOf(this.DocumentLockCollection, existingCopies);
			    _tmp.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo = (TList<DocumentPropertyValue>) UserInfoBase.MakeCopyOf(this.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo, existingCopies);
			    _tmp.LicenseSlotCollection = (TList<LicenseSlot>) UserInfoBase.MakeCopyOf(this.LicenseSlotCollection, existingCopies);
			    _tmp.UserGroupRecordCollection = (TList<UserGroupRecord>) UserInfoBase.MakeCopyOf(this.UserGroupRecordCollection, existingCopies);
			    _tmp.SearchCollection = (TList<Search>) UserInfoBase.MakeCopyOf(this.SearchCollection, existingCopies);
			    _tmp.DocumentInfoCollectionGetByUserIdLastDownloaded = (TList<DocumentInfo>) UserInfoBase.MakeCopyOf(this.DocumentInfoCollectionGetByUserIdLastDownloaded, existingCopies);
			    _tmp.DocumentGroupNodeCollection = (TList<DocumentGroupNode>) UserInfoBase.MakeCopyOf(this.DocumentGroupNodeCollection, existingCopies);
			    _tmp.DocumentInfoCollectionGetByUserIdCreator = (TList<DocumentInfo>) UserInfoBase.MakeCopyOf(this.DocumentInfoCollectionGetByUserIdCreator, existingCopies);
			    _tmp.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo = (TList<DocumentInfo>) UserInfoBase.MakeCopyOf(this.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo, existingCopies);
		        _tmp.EntityState = this.EntityState;
		        return _tmp;
		    }


		    #endregion
			
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get{ return _currentEntityState; }
				set{ _currentEntityState = value; }
			}
			
			/// <summary>
			/// New data starts as Added. A freshly constructed entity, or data rebuilt by
			/// CancelChanges without a snapshot, is therefore treated as a row to insert.
			/// </summary>
			private EntityState _currentEntityState = EntityState.Added;
		}
		#endregion Data Properties
		
		#region Source Foreign Key Property Loaders

		/// <summary>
		/// Event that allows ability to cancel a requested AddNew operation.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew"/> event. 
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event. 
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
			    CancelAddNewEventHandler handler = CancelAddNew;
			    // The handler is copied to a local first so that a subscriber removed on another
			    // thread between the null check and the call cannot cause a null invocation.
			    if ( handler != null )
			    {
			        handler(this, EventArgs.Empty);
			    }
			}
		}
		
		#endregion
		
		#region Changed Event Handlers
		/// <summary>
		/// Begins an edit on the entity and keeps a backup of its current data.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the backup always holds the data as it was before
			// the first BeginEdit of the current edit.
			if ( !inTxn ) {
				backupData = entityData.Clone() as UserInfoEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// Marks the status of an entity. The entity has been modified and changes have been rejected.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if ( inTxn ) {
				// The backup replaces the live data wholesale. Its EntityState travels with it, so
				// the state also reverts.
				entityData = backupData;
				backupData = null;
			    inTxn = false;
				// A row that bound-list editing had just added, and that was then cancelled, is
				// taken out of its owning list.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((UserInfo)this);
					}
				}
			}
		}
		
		/// <summary>
		/// Marks the status of an entity. The entity has been modified and changes have been accepted.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if ( inTxn ) {
				backupData = null;
			    // IsDirty decides whether the edit changed anything. An untouched edit leaves the
			    // state as it was.
			    if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						// A row added through a bound list becomes Added on commit, even though
						// its setters may have left another state.
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// The new-row flag is cleared on every commit, dirty or not, so a later cancel
				// will not remove the row from its list.
				this.bindingIsNew = false;
			    inTxn = false;
			}
		}

		
		#endregion
		
		
		#region Bubbling Entity Event Handlers	
		/// <summary>
		/// Gets or sets the collection this entity belongs to.
		/// </summary>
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
				// Any value that is not a TList of UserInfo is stored as null, which turns off
				// parent notification.
				parentCollection = value as TList<UserInfo>;
			}
		}

		/// <summary>
		///  Notifies the parent collection that a child entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// Notifications are withheld while an IEditableObject edit is open and while events
			// are suppressed. The parent list hears about changes made outside an edit only.
			if( !SuppressEntityEvents && !inTxn && parentCollection != null )
			{
				parentCollection.EntityChanged(this as UserInfo);
			}
		}
		#endregion
		#region Copy Methods
		/// <summary>
		/// Creates a deep copy of the current <see cref="UserInfo"/> object.
		/// </summary>
		/// <returns>A new <see cref='UserInfo'/> object that is a copy of the current instance.</returns>
		/// <remarks>
		/// The following entities are copied:
		/// <code>
		/// UserInfo
		///		<see cref="UserInfo.DocumentPropertyValueXuserInfoCollection"/> of 
		///		<see cref="DocumentPropertyValueXuserInfo"/>
		///		<see cref="UserInfo.UserViewAccessToDocumentInfoCollection"/> of 
		///		<see cref="UserViewAccessToDocumentInfo"/>
		///		<see cref="UserInfo.DocumentNoteCollection"/> of 
		///		<see cref="DocumentNote"/>
		///		<see cref="UserInfo.SavedViewCollection"/> of 
		///		<see cref="SavedView"/>
		///		<see cref="UserInfo.GroupIdUserGroupCollection_From_UserGroupRecord"/> of 
		///		<see cref="UserGroup"/>
		///		<see cref="UserInfo.NotificationCollectionGetBySentByUserId"/> of 
		///		<see cref="Notification"/>
		///		<see cref="UserInfo.NotificationCollectionGetBySentToUserId"/> of 
		///		<see cref="Notification"/>
		///		<see cref="UserInfo.DocumentLogCollection"/> of 
		///		<see cref="DocumentLog"/>
		///		<see cref="UserInfo.LicenseXuser"/> of 
		///		<see cref="LicenseXuser"/>
		///		<see cref="UserInfo.DocumentLockCollection"/> of 
		///		<see cref="DocumentLock"/>
		///		<see cref="UserInfo.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo"/> of 
		///		<see cref="DocumentPropertyValue"/>
		///		<see cref="UserInfo.LicenseSlotCollection"/> of 
		///		<see cref="LicenseSlot"/>
		///		<see cref="UserInfo.UserGroupRecordCollection"/> of 
		///		<see cref="UserGroupRecord"/>
		///		<see cref="UserInfo.SearchCollection"/> of 
		///		<see cref="Search"/>
		///		<see cref="UserInfo.DocumentInfoCollectionGetByUserIdLastDownloaded"/> of 
		///		<see cref="DocumentInfo"/>
		///		<see cref="UserInfo.DocumentGroupNodeCollection"/> of 
		///		<see cref="DocumentGroupNode"/>
		///		<see cref="UserInfo.DocumentInfoCollectionGetByUserIdCreator"/> of 
		///		<see cref="DocumentInfo"/>
		///		<see cref="UserInfo.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo"/> of 
		///		<see cref="DocumentInfo"/>
		/// </code>
		/// </remarks>
		public virtual UserInfo Copy()
		{			
			// A null map makes Copy start a fresh map, so each top-level copy shares no objects
			// with earlier copies.
			return this.Copy(null);
		}
		
        /// <summary>
        /// Protected method for creating a deep copy of the current <see cref="UserInfo"/> object.
        /// </summary>
        /// <remarks>
		/// Recursively copies all Child Entities in the list.
		/// If passing in a list of existing copies to check against, and if a copy is made of this,
		/// it will be added to the list. The following EntityList properties will be checked to see if
		/// they already exist in the list: 
		/// 	<see cref="UserInfo.DocumentPropertyValueXuserInfoCollection" />
		///	<see cref="UserInfo.UserViewAccessToDocumentInfoCollection" />
		///	<see cref="UserInfo.DocumentNoteCollection" />
		///	<see cref="UserInfo.SavedViewCollection" />
		///	<see cref="UserInfo.GroupIdUserGroupCollection_From_UserGroupRecord" />
		///	<see cref="UserInfo.NotificationCollectionGetBySentByUserId" />
		///	<see cref="UserInfo.NotificationCollectionGetBySentToUserId" />
		///	<see cref="UserInfo.DocumentLogCollection" />
		///	<see cref="UserInfo.LicenseXuser" />
		///	<see cref="UserInfo.DocumentLockCollection" />
		///	<see cref="UserInfo.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo" />
		///	<see cref="UserInfo.LicenseSlotCollection" />
		///	<see cref="UserInfo.UserGroupRecordCollection" />
		///	<see cref="UserInfo.SearchCollection" />
		///	<see cref="UserInfo.DocumentInfoCollectionGetByUserIdLastDownloaded" />
		///	<see cref="UserInfo.DocumentGroupNodeCollection" />
		///	<see cref="UserInfo.DocumentInfoCollectionGetByUserIdCreator" />
		///	<see cref="UserInfo.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo" />
				/// </remarks>
		/// <param name="existingCopies">List of existing copies to check against for recursive copies.</param>
		/// <returns>A new <see cref='UserInfo'/> object that is a copy of the current instance.</returns>
		protected virtual UserInfo Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
			    existingCopies = new Hashtable();
			}
			UserInfo copy = new UserInfo();
			// The copy is registered before any child is copied. A child that refers back to this
			// entity through MakeCopyOf then finds this copy in the map instead of recursing
			// without end.
			existingCopies.Add(this, copy);			
			// Events stay suppressed while the copy is filled, so its setters raise no
			// ColumnChanging or ColumnChanged events and do not notify a parent collection.
			copy.SuppressEntityEvents = true;
			copy.UserId = this.UserId;
			copy.UserLoginName = this.UserLoginName;
			copy.UserPassword = this.UserPassword;
			copy.FirstName = this.FirstName;
			copy.MiddleName = this.MiddleName;
			copy.LastName = this.LastName;
			copy.DisplayName = this.DisplayName;
			copy.Title = this.Title;
			copy.Gender = this.Gender;
			copy.Dob = this.Dob;
			copy.UserActive = this.UserActive;
			copy.LoginTime = this.LoginTime;
			copy.IsPasswordEncrypted = this.IsPasswordEncrypted;
			copy.EmailAddress = this.EmailAddress;
			copy.ActiveDirectoryLogonName = this.ActiveDirectoryLogonName;
			copy.Salt = this.Salt;
			copy.DocumentPropertyValueXuserInfoCollection = (TList<DocumentPropertyValueXuserInfo>)UserInfoBase.MakeCopyOf(this.DocumentPropertyValueXuserInfoCollection, existingCopies);
			copy.UserViewAccessToDocumentInfoCollection = (TList<UserViewAccessToDocumentInfo>)UserInfoBase.MakeCopyOf(this.UserViewAccessToDocumentInfoCollection, existingCopies);
			copy.DocumentNoteCollection = (TList<DocumentNote>)UserInfoBase.MakeCopyOf(this.DocumentNoteCollection, existingCopies);
			copy.SavedViewCollection = (TList<SavedView>)UserInfoBase.MakeCopyOf(this.SavedViewCollection, existingCopies);
			copy.GroupIdUserGroupCollection_From_UserGroupRecord = (TList<UserGroup>)UserInfoBase.MakeCopyOf(this.GroupIdUserGroupCollection_From_UserGroupRecord, existingCopies);
			copy.NotificationCollectionGetBySentByUserId = (TList<Notification>)UserInfoBase.MakeCopyOf(this.NotificationCollectionGetBySentByUserId, existingCopies);
			copy.NotificationCollectionGetBySentToUserId = (TList<Notification>)UserInfoBase.MakeCopyOf(this.NotificationCollectionGetBySentToUserId, existingCopies);
			copy.DocumentLogCollection = (TList<DocumentLog>)UserInfoBase.MakeCopyOf(this.DocumentLogCollection, existingCopies);
			copy.LicenseXuser = (LicenseXuser)UserInfoBase.MakeCopyOf(this.LicenseXuser, existingCopies);
			copy.DocumentLockCollection = (TList<DocumentLock>)UserInfoBase.MakeCopyOf(this.DocumentLockCollection, existingCopies);
			copy.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo = (TList<DocumentPropertyValue>)UserInfoBase.MakeCopyOf(this.ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo, existingCopies);
			copy.LicenseSlotCollection = (TList<LicenseSlot>)UserInfoBase.MakeCopyOf(this.LicenseSlotCollection, existingCopies);
			copy.UserGroupRecordCollection = (TList<UserGroupRecord>)UserInfoBase.MakeCopyOf(this.UserGroupRecordCollection, existingCopies);
			copy.SearchCollection = (TList<Search>)UserInfoBase.MakeCopyOf(this.SearchCollection, existingCopies);
			copy.DocumentInfoCollectionGetByUserIdLastDownloaded = (TList<DocumentInfo>)UserInfoBase.MakeCopyOf(this.DocumentInfoCollectionGetByUserIdLastDownloaded, existingCopies);
			copy.DocumentGroupNodeCollection = (TList<DocumentGroupNode>)UserInfoBase.MakeCopyOf(this.DocumentGroupNodeCollection, existingCopies);
			copy.DocumentInfoCollectionGetByUserIdCreator = (TList<DocumentInfo>)UserInfoBase.MakeCopyOf(this.DocumentInfoCollectionGetByUserIdCreator, existingCopies);
			copy.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo = (TList<DocumentInfo>)UserInfoBase.MakeCopyOf(this.DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo, existingCopies);
			// EntityState is set last because every setter above moves an Unchanged entity to
			// Changed. Setting it earlier would be overwritten, so the copy ends with exactly the
			// source's state.
			copy.EntityState = this.EntityState;
			// Events are re-enabled only after all fields and the state are in place.
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Returns a deep copy of the current <see cref="UserInfo"/> instance.
		/// </summary>
		/// <returns>A new <see cref='UserInfo'/> object that is a copy of the current instance.</returns>		
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Returns a deep copy of the current <see cref="UserInfo"/> instance, checking against existing copies.
		/// </summary>
		/// <param name="existingCopies">List of existing copies to check against for recursive copies.</param>
		/// <returns>A new <see cref='UserInfo'/> object that is a copy of the current instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Method for creating a deep copy of an object that implements the ICloneable interface.
		/// </summary>
		/// <param name="x">The object who's type implements the ICloneable interface.</param>
		/// <returns>A copy of the given object.</returns>
		/// <exception cref="System.NotSupportedException">
		/// Thrown when the object does not implement <see cref="System.ICloneable"/>.
		/// </exception>
		public static object MakeCopyOf(object x)
		{
			// A null input gives null, so absent relations stay absent in the copy. Types without
			// ICloneable throw NotSupportedException.
			if ( x == null )
				return null;
			if ( x is ICloneable )
			{
				return (x as ICloneable).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Method for creating a deep copy of an object that implements the ICloneable interface.
		/// </summary>
		/// <param name="x">The object who's type implements the ICloneable interface.</param>
		/// <param name="existingCopies">List of existing copies to check against for recursive copies.</param>
		/// <returns>A copy of the given object.</returns>
		/// <exception cref="System.NotSupportedException">
		/// Thrown when the object does not implement one of the following: <see cref="System.ICloneable"/> or
		/// <see cref="ICloneableEx"/>.
		/// </exception>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if ( x == null )
				return null;
			if ( existingCopies != null && existingCopies.Contains(x) )
				return existingCopies[x];
			// ICloneableEx is checked before ICloneable so that the shared existingCopies map
			// travels down the graph. An object reached twice then yields one copy, and cycles
			// terminate.
			if ( x is ICloneableEx )
			{
				return (x as ICloneableEx).Clone(existingCopies);
			}
			else if ( x is ICloneable )
			{
				// objects that only implement ICloneable are copied without
				//	passing on the existing copies
				return (x as ICloneable).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion Copy Methods

		#region Misc functions				
		
		/// <summary>
		/// Creates a deep copy of this instance.
		/// </summary>
		public virtual UserInfo DeepCopy()
		{
			// Unlike Copy, this uses EntityHelper. The copy's depth and handling are decided
			// there, not in this class.
			return EntityHelper.Clone(this as UserInfo);
		}

		/// <summary>
		/// Cancel All Changes for this Instances and resets it back to the state it was when last loaded.
		/// </summary>
		public override void CancelChanges()
		{
            // The open edit is rolled back first, which clears the backup and may remove a new
            // bound row. The data is then replaced from the last accepted snapshot.
            IEditableObject iEditable = this as IEditableObject;
            iEditable.CancelEdit();
            entityData = null;
            if (_originalData != null)
            {
	            // The snapshot is cloned so that later edits cannot alter it. Repeated cancels
	            // always return to the same data.
	            entityData = _originalData.Clone() as UserInfoEntityData;
            }
            else
            {
                // With no accepted snapshot, the entity returns to default values with state
                // Added.
                entityData = new UserInfoEntityData();
            }
		}
		
		/// <summary>
		/// Accepts all Changes made to this entity, and Resets EntityState back to Unchanged.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base call runs first so that the snapshot taken next records the state it sets.
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is a separate clone. Edits to the live data leave it untouched, and
			// CancelChanges and IsPropertyChanged compare against it.
			this._originalData = entityData.Clone() as UserInfoEntityData;
		}
		
		
		/// <summary>
		/// Determines whether or not the specified column has been changed for this entity
		/// </summary>
		public bool IsPropertyChanged(UserInfoColumn column)
		{
			if (_originalData == null)
				return true;
			// The comparison is against the snapshot from the last AcceptChanges, not the previous
			// value. A field changed and then set back reports false.
			switch (column)
			{
				case UserInfoColumn.UserId:
				return 	entityData.UserId != _originalData.UserId;
				case UserInfoColumn.UserLoginName:
				return 	entityData.UserLoginName != _originalData.UserLoginName;
				case UserInfoColumn.UserPassword:
				return 	entityData.UserPassword != _originalData.UserPassword;
				case UserInfoColumn.FirstName:
				return 	entityData.FirstName != _originalData.FirstName;
				case UserInfoColumn.MiddleName:
				return 	entityData.MiddleName != _originalData.MiddleName;
				case UserInfoColumn.LastName:
				return 	entityData.LastName != _originalData.LastName;
				case UserInfoColumn.DisplayName:
				return 	entityData.DisplayName != _originalData.DisplayName;
				case UserInfoColumn.Title:
				return 	entityData.Title != _originalData.Title;
				case UserInfoColumn.Gender:
				return 	entityData.Gender != _originalData.Gender;
				case UserInfoColumn.Dob:
				return 	entityData.Dob != _originalData.Dob;
				case UserInfoColumn.UserActive:
				return 	entityData.UserActive != _originalData.UserActive;
				case UserInfoColumn.LoginTime:
				System.Nullable<System.DateTime> currentLoginTime = entityData.LoginTime;
				System.Nullable<System.DateTime> originalLoginTime = _originalData.LoginTime;
				// The same null-aware rule as the LoginTime setter applies: null against null is
				// unchanged, and null against a time is changed.
				return 	(currentLoginTime.HasValue != originalLoginTime.HasValue || (currentLoginTime.HasValue && currentLoginTime.Value != originalLoginTime.Value));
				case UserInfoColumn.IsPasswordEncrypted:
				return 	entityData.IsPasswordEncrypted != _originalData.IsPasswordEncrypted;
				case UserInfoColumn.EmailAddress:
				return 	entityData.EmailAddress != _originalData.EmailAddress;
				case UserInfoColumn.ActiveDirectoryLogonName:
				return 	entityData.ActiveDirectoryLogonName != _originalData.ActiveDirectoryLogonName;
				case UserInfoColumn.Salt:
				return 	entityData.Salt != _originalData.Salt;
				// Columns not listed are reported as unchanged.
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether or not the specified column has been changed for this entity
		/// </summary>
        public override bool IsPropertyChanged(string columnName)
		{
			// The column name is turned into a UserInfoColumn value by EntityHelper, so it must
			// match an enum member name.
			return IsPropertyChanged(EntityHelper.GetEnumValue<UserInfoColumn>(columnName));
		}
		
		/// <summary>
		/// method for detecting if anything has changed on this entity.
		/// </summary>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			// Each field is ORed onto the result. Once one difference is found, the remaining
			// comparisons are short-circuited.
			bool hasChanged = false;   
			hasChanged = hasChanged || entityData.UserId != _originalData.UserId;			
			hasChanged = hasChanged || entityData.UserLoginName != _originalData.UserLoginName;			
			hasChanged = hasChanged || entityData.UserPassword != _originalData.UserPassword;			
			hasChanged = hasChanged || entityData.FirstName != _originalData.FirstName;			
			hasChanged = hasChanged || entityData.MiddleName != _originalData.MiddleName;			
			hasChanged = hasChanged || entityData.LastName != _originalData.LastName;			
			hasChanged = hasChanged || entityData.DisplayName != _originalData.DisplayName;			
			hasChanged = hasChanged || entityData.Title != _originalData.Title;			
			hasChanged = hasChanged || entityData.Gender != _originalData.Gender;			
			hasChanged = hasChanged || entityData.Dob != _originalData.Dob;			
			hasChanged = hasChanged || entityData.UserActive != _originalData.UserActive;						
			hasChanged = hasChanged || 	(entityData.LoginTime.HasValue != _originalData.LoginTime.HasValue) ||
				(
					entityData.LoginTime.HasValue && 
					(entityData.LoginTime.Value != _originalData.LoginTime.Value)
				);
			hasChanged = hasChanged || entityData.IsPasswordEncrypted != _originalData.IsPasswordEncrypted;			
			hasChanged = hasChanged || entityData.EmailAddress != _originalData.EmailAddress;			
			hasChanged = hasChanged || entityData.ActiveDirectoryLogonName != _originalData.ActiveDirectoryLogonName;			
			hasChanged = hasChanged || entityData.Salt != _originalData.Salt;
			return hasChanged;
		}

		/// <summary>
		/// Gets the Entity object with the original data.
		/// </summary>
		/// <returns></returns>
		public UserInfo GetOriginalEntity()
		{
		    // The original entity is rebuilt through the factory, which takes no UserId and no
		    // related collections. The result has UserId 0, empty collections, and the default
		    // Added state.
		    if (_originalData != null)
			    return CreateUserInfo(_originalData.UserLoginName, _originalData.UserPassword, _originalData.FirstName, _originalData.MiddleName, _originalData.LastName, _originalData.DisplayName, _originalData.Title, _originalData.Gender, _originalData.Dob, _originalData.UserActive, _originalData.LoginTime, _originalData.IsPasswordEncrypted, _originalData.EmailAddress, _originalData.ActiveDirectoryLogonName, _originalData.Salt);
		    else
			    return (UserInfo)Clone();
		}
		#endregion Misc Functions
	
		#region Equals Functions
		/// <summary>
		/// Determines if the object that is passed is equal to this current instance.
		/// </summary>
		/// <param name="Object1">The <see cref='System.Object'/> to compare with the current instance.</param>
		/// <returns>true if the object is equal to this instance; otherwise false.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and non-UserInfoBase objects are never equal. Otherwise equality is by field
			// values, not by reference.
			if ( Object1 != null && Object1 != DBNull.Value && Object1 is UserInfoBase )
				return ValueEquals(this, (UserInfoBase)Object1);
			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="UserInfoBase"/>.</returns>
	    public override int GetHashCode()
	    {
			// Every non-key field takes part, so the hash changes whenever any field changes. An
			// entity used as a dictionary or hash set key must not be edited while stored. The
			// required strings are called directly and must not be null. Optional values are
			// mapped to an empty string first.
			return  this.UserId.GetHashCode() ^
							this.UserLoginName.GetHashCode() ^
							this.UserPassword.GetHashCode() ^
							this.FirstName.GetHashCode() ^
							this.MiddleName.GetHashCode() ^
							this.LastName.GetHashCode() ^
							this.DisplayName.GetHashCode() ^
							this.Title.GetHashCode() ^
							this.Gender.GetHashCode() ^
							this.Dob.GetHashCode() ^
							this.UserActive.GetHashCode() ^
							(!this.LoginTime.HasValue ? String.Empty : this.LoginTime.ToString()).GetHashCode() ^
							this.IsPasswordEncrypted.GetHashCode() ^
							(this.EmailAddress == null ? String.Empty : this.EmailAddress.ToString()).GetHashCode() ^
							(this.ActiveDirectoryLogonName == null ? String.Empty : this.ActiveDirectoryLogonName.ToString()).GetHashCode() ^
							(this.Salt == null ? String.Empty : this.Salt.ToString()).GetHashCode();
	    }			

		/// <summary>
		/// Determines if the UserInfo instance being passed in is equal to the Current UserInfo.
		/// </summary>
		/// <param name="toObject">UserInfoBase instance to compare</param>
		/// <returns>true if the instances are equal; otherwise false.</returns>
		public virtual bool Equals(UserInfoBase toObject)
		{
			if (toObject == null) return false;
			return UserInfoBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines if the UserInfo instances are equal (based on properties values instead of object refs)
		/// </summary>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		/// <returns></returns>
		public static bool ValueEquals(UserInfoBase Object1, UserInfoBase Object2)
		{
			// Two nulls are equal, and exactly one null is not equal.
			if (Object1 == null && Object2 == null) return true;
			else if (Object1 == null ^ Object2 == null) return false;
			
			bool equal = true;

			// Every field is checked, with no early exit. Related collections and EntityState do
			// not take part in equality.
			if (Object1.UserId != Object2.UserId) equal = false;				
			if (Object1.UserLoginName != Object2.UserLoginName) equal = false;				
			if (Object1.UserPassword != Object2.UserPassword) equal = false;				
			if (Object1.FirstName != Object2.FirstName) equal = false;				
			if (Object1.MiddleName != Object2.MiddleName) equal = false;				
			if (Object1.LastName != Object2.LastName) equal = false;				
			if (Object1.DisplayName != Object2.DisplayName) equal = false;				
			if (Object1.Title != Object2.Title) equal = false;				
			if (Object1.Gender != Object2.Gender) equal = false;				
			if (Object1.Dob != Object2.Dob) equal = false;				
			if (Object1.UserActive != Object2.UserActive) equal = false;				
			// LoginTime values are compared only when both are set. Otherwise the two are equal
			// only if both are null.
			if (Object1.LoginTime.HasValue && Object2.LoginTime.HasValue)
			{
				if (Object1.LoginTime.Value != Object2.LoginTime.Value) equal = false;
			}
			else if (!Object1.LoginTime.HasValue != !Object2.LoginTime.HasValue)
			{
				equal = false;
			}
			if (Object1.IsPasswordEncrypted != Object2.IsPasswordEncrypted) equal = false;				
			// Two null addresses are equal, and a null address never equals a set one. The same
			// rule applies to the two fields below.
			if (Object1.EmailAddress != null && Object2.EmailAddress != null)
			{
				if (Object1.EmailAddress != Object2.EmailAddress) equal = false;
			}
			else if (Object1.EmailAddress == null ^ Object2.EmailAddress == null)
			{
				equal = false;
			}
			if (Object1.ActiveDirectoryLogonName != null && Object2.ActiveDirectoryLogonName != null)
			{
				if (Object1.ActiveDirectoryLogonName != Object2.ActiveDirectoryLogonName) equal = false;
			}
			else if (Object1.ActiveDirectoryLogonName == null ^ Object2.ActiveDirectoryLogonName == null)
			{
				equal = false;
			}
			if (Object1.Salt != null && Object2.Salt != null)
			{
				if (Object1.Salt != Object2.Salt) equal = false;
			}
			else if (Object1.Salt == null ^ Object2.Salt == null)
			{
				equal = false;
			}

			return equal;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the site of the UserInfo.
		/// </summary>
		/// <remarks>
		/// Represents a <see cref="System.ComponentModel.ISite"/> object that represents the site to which the 
		/// object is bound.
		/// </remarks>
		[XmlIgnore, SoapIgnore]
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
		
		#endregion
		
		#region Events Functions
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="Dispose()" /> method.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
				
		/// <summary>
		/// Disposes of the resources (other than memory) used by the module that implements <see cref="UserInfoBase" />.
		/// </summary>
		/// <remarks>
		/// Call <see cref="Dispose()" /> when you are finished using the <see cref="UserInfoBase" />. The 
		/// <see cref="UserInfoBase.Dispose()" /> method leaves the <see cref="UserInfoBase" /> in an unusable 
		/// state. After calling <see cref="UserInfoBase.Dispose()" />, you must release all references to the <see cref="UserInfoBase"/> so the garbage collector can reclaim the memory that the<see cref="UserInfoBase" /> was occupying.
		/// </remarks>
		/// <seealso cref="Dispose(Boolean)" />
		public virtual void Dispose()
		{		
			// The parent link is dropped first, so nothing raised during disposal reaches the
			// owning list.
			this.parentCollection = null;
			Dispose(true);
			// Finalization is suppressed because Dispose only raises an event and holds no
			// unmanaged handle.
			GC.SuppressFinalize(this);			
		}
		
		/// <summary>
		/// Raises the Disposed event.
		/// </summary>
		/// <param name="disposing">A boolean value indicating whether the object is disposing.</param>
		/// <remarks>
		/// If disposing equals true, this invokes the 
		///  <see cref="EventHandler" />delegate (passing in this as the sender)
		/// and any anonymous delegates that are listening to the OnDisposed event.
		/// </remarks>		
		protected virtual void Dispose(bool disposing)
		{
			// Call the event if necessary
			if ( disposing )
			{			
			    // The Disposed event fires only on an explicit Dispose, when disposing is true.
			    EventHandler handler = this.Disposed;
			    if (handler != null) handler( this, EventArgs.Empty );
			}
		}
		#endregion Events Functions		

		#region IEntityId Members
		/// <summary>
		/// Gets or sets a strongly typed unique identifier for this entity instance.
		/// </summary>
		[XmlIgnore]
		public virtual UserInfoKey EntityId
		{
			get
			{
				// The key is created on first read and bound to this entity. Reading EntityId
				// never returns null unless it was set to null.
				if (_entityId == null)
				{
					// The key is created lazily with a reference back to this instance.
					// Deserialized or copied entities get their key on first read.
					_entityId = new UserInfoKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// An assigned key is re-pointed at this entity so that its values follow this
					// instance.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
				
		#region Properties
		/// <summary>
		/// Status of this entity and if it needs to be updated or inserted.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get
			{
				// The state lives inside the data object. Swapping entityData through CancelEdit
				// or CancelChanges also swaps the state.
				return entityData.EntityState;
			}
			set
			{
				entityData.EntityState = value;
			}
		}

		/// <summary>
		/// Key is getting used EntityManager for tracking.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from UserId, so UserId 7 gives "UserInfo|7". It is cached,
				// and a later UserId change does not alter it unless it is set again.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("UserInfo").Append("|").Append(this.UserId.ToString()).ToString();
				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so once built, the key cannot be cleared through this setter.
				if (value != null) 
					this.entityTrackingKey = value;
			}
		}

		/// <summary>
		/// Returns the name of the underlying database table the entity represents.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get
			{
				return "User_Info";
			}
		}
		/// <summary>
		/// Returns an array of the table's column names.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Column names are in the same order as the UserInfoColumn members used above, and
				// they match the names in the User_Info table.
				return new string[] {"User_ID", "User_Login_Name", "User_Password", "First_Name", "Middle_Name", "Last_Name", "Display_Name", "Title", "Gender", "DOB", "User_Active", "Login_Time", "Is_Password_Encrypted", "EmailAddress", "ActiveDirectoryLogonName", "Salt"};
			}
		}    
		///<summary>
		///A textual representation of this entity.
		///</summary>
		public override string ToString()
		{
			// Placeholders 0 to 15 are the fields. 16 is the newline, 17 is the runtime type name
			// shown first, and 18 is the error line, which is empty when validation reports
			// nothing. Invariant culture keeps dates and numbers formatted the same on every
			// machine.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{17}{16}- UserId: {0}{16}- UserLoginName: {1}{16}- UserPassword: {2}{16}- FirstName: {3}{16}- MiddleName: {4}{16}- LastName: {5}{16}- DisplayName: {6}{16}- Title: {7}{16}- Gender: {8}{16}- Dob: {9}{16}- UserActive: {10}{16}- LoginTime: {11}{16}- IsPasswordEncrypted: {12}{16}- EmailAddress: {13}{16}- ActiveDirectoryLogonName: {14}{16}- Salt: {15}{16}{18}",UserId, UserLoginName, UserPassword, FirstName, MiddleName, LastName, DisplayName, Title, Gender, Dob, UserActive, !this.LoginTime.HasValue ? String.Empty : this.LoginTime.ToString(), IsPasswordEncrypted, this.EmailAddress == null ? String.Empty : this.EmailAddress.ToString(), this.ActiveDirectoryLogonName == null ? String.Empty : this.ActiveDirectoryLogonName.ToString(), this.Salt == null ? String.Empty : this.Salt.ToString(), Environment.NewLine, GetType(), this.Error.Length==0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion Properties
		
		#region Column Changed/Changing Interface Methods
		/// <summary>
		/// Fires the ColumnChanging event
		/// </summary>
		/// <param name="column"></param>
		public virtual void OnColumnChanging(UserInfoColumn column)
		{
			// A null value means handlers receive no old value for the column.
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Fires the ColumnChanged event
		/// </summary>
		/// <param name="column"></param>
		public virtual void OnColumnChanged(UserInfoColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Fires the ColumnChanging event
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public virtual void OnColumnChanging(UserInfoColumn column, object value)
		{
			// Tracking stops only for an entity that is tracked, not newly Added, and when the
			// manager is set not to keep changed entities. A cached unchanged instance is
			// therefore not handed out after it has been modified.
			if (IsEntityTracked && this.EntityState != EntityState.Added
								&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);

			// Tracking is handled before the suppression check, so it applies even while events
			// are suppressed, for example during Copy.
			if( !SuppressEntityEvents )
			{
				UserInfoEventHandler handler = ColumnChanging;
				if( handler != null )
				{
					handler(this, new UserInfoEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Fires the ColumnChanged event
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public virtual void OnColumnChanged(UserInfoColumn column, object value)
		{
			if( !SuppressEntityEvents )
		    {
				UserInfoEventHandler handler = ColumnChanged;
				if( handler != null )
				{
					handler(this, new UserInfoEventArgs(column, value));
				}
				// Notify the parent that this child has changed
				OnEntityChanged();
			}
		}
		#endregion
	}	// End of Class
} // End of namespace
