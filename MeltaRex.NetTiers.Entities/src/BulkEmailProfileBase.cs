using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Text;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation; 

namespace MeltaRex.NetTiers.Entities {
	/// <summary>
	/// This class is the base class for any <see cref="BulkEmailProfile"/> implementation. It exists to provide lazy loading support.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class BulkEmailProfileBase : EntityBase, IBulkEmailProfile, IEntityId<BulkEmailProfileKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		///<Summary>Delegate definition for the event handler that notifies listeners of the addition or cancelling of items in child collections.  This will only occur on the first addition or cancellation.</Summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	    
///<summary>The entityData private variable stores the data values for the columns in the current record. 
///This field also gets Serialized when this object is serialized.</summary>
private BulkEmailProfileEntityData entityData;

///<summary>The _originalData private variable stores the original copy of the column values of the current record. On a Cancel Edit, the data 
///is reverted back to as it was when loaded from the database or since the last AcceptChanges call.</summary>
private BulkEmailProfileEntityData _originalData; 

///<summary>The backupData private variable is used to store a copy of the current data when an Edit session is intiated, otherwise it is null. 
///If a user cancels an edit session, the current data is revert back to the state in this object.</summary>
private BulkEmailProfileEntityData backupData; //For "in transaction" revert back.

///<summary>Private variable for storing the hashkey that is used to track entities created, avoiding redundancy </summary>
private string entityTrackingKey;

[NonSerialized]
private TList<BulkEmailProfile> parentCollection;

private BulkEmailProfileKey _entityId;

/// <summary>
/// EventHandler that is raised when a column value is being changed.
/// </summary>
[field: NonSerialized]
public event BulkEmailProfileEventHandler  ColumnChanging;

/// <summary>
///	 EventHandler that is raised when a column value has been changed.
/// </summary>
[field: NonSerialized]
public event BulkEmailProfileEventHandler ColumnChanged;
    
///<summary>inTxn is set to true when the object is in "Restoring.BeginEdit" mode. 
///Backup data is saved so that if a user cancels an edit session, the data is reverted back to the values in the backup copy of the data.</summary>
private bool inTxn = false;

/// <summary>
/// Constructs a new object.
/// </summary>
public BulkEmailProfileBase()
{
    this.entityData = new BulkEmailProfileEntityData();
    this.backupData = null;
}

		/// <summary>
		/// Creates a new <see cref="BulkEmailProfileKey"/> instance.
		/// </summary>
		[XmlIgnore]
		public virtual BulkEmailProfileKey EntityId
		{
			get 
			{
				// The key is created lazily from this entity on first read.
				if( _entityId == null )
				{
					_entityId =  new BulkEmailProfileKey(this);
				}
				return _entityId;
			}
			set
			{
				if( value != null )
				{
					// An assigned key is re-pointed at this entity before it is stored. A null
					// assignment clears the key, and the next read creates a fresh one.
					value.Entity = this;
				}
				_entityId = value;
			}
		}

		/// <summary>
		/// Constructs a new object populated with the given values.
		/// </summary>
		public BulkEmailProfileBase
		(
			System.String _name, System.Nullable<System.Boolean> _useGmail, System.String _host, System.String _port, System.Nullable<System.Boolean> _useSsl, System.Nullable<System.Boolean> _useWindowsAuth, System.Nullable<System.Boolean> _useCustomAuth, System.String _customAuthUsername, System.String _customAuthPassword, System.Nullable<System.Boolean> _useLoggedInUserAsSendersEmail, System.Nullable<System.Boolean> _useEmailForSendersEmail, System.String _sendersEmail, System.Nullable<System.Boolean> _useEmailForRecipientEmail, System.String _recipientEmail, System.Nullable<System.Boolean> _usePropertyForReciptentEmail, System.Nullable<System.Int16> _reciptentEmailTypeId, System.Nullable<System.Boolean> _useExternalDatasourceForReciptentEmail, System.Nullable<System.Boolean> _includeCc, System.Nullable<System.Boolean> _useLoggedInUserAsCcEmail, System.Nullable<System.Boolean> _useEmailForCcEmail, System.String _ccEmail, System.String _externalDatasourceName		)
		{
			this.entityData = new BulkEmailProfileEntityData();
		    this.backupData = null;

			this.Name = _name;
			this.UseGmail = _useGmail;
			this.Host = _host;
			this.Port = _port;
			this.UseSsl = _useSsl;
			this.UseWindowsAuth = _useWindowsAuth;
			this.UseCustomAuth = _useCustomAuth;
			this.CustomAuthUsername = _customAuthUsername;
			this.CustomAuthPassword = _customAuthPassword;
			this.UseLoggedInUserAsSendersEmail = _useLoggedInUserAsSendersEmail;
			this.UseEmailForSendersEmail = _useEmailForSendersEmail;
			this.SendersEmail = _sendersEmail;
			this.UseEmailForRecipientEmail = _useEmailForRecipientEmail;
			this.RecipientEmail = _recipientEmail;
			this.UsePropertyForReciptentEmail = _usePropertyForReciptentEmail;
			this.ReciptentEmailTypeId = _reciptentEmailTypeId;
			this.UseExternalDatasourceForReciptentEmail = _useExternalDatasourceForReciptentEmail;
			this.IncludeCc = _includeCc;
			this.UseLoggedInUserAsCcEmail = _useLoggedInUserAsCcEmail;
			this.UseEmailForCcEmail = _useEmailForCcEmail;
			this.CcEmail = _ccEmail;
			this.ExternalDatasourceName = _externalDatasourceName;
		}
		
		/// <summary>
		/// Creates either a new or fully populated BulkEmailProfile instance given its properties.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="_useGmail"/>
		/// <param name="_host"/>
		/// <param name="_port"/>
		/// <param name="_useSsl"/>
		/// <param name="_useWindowsAuth"/>
		/// <param name="_useCustomAuth"/>
		/// <param name="_customAuthUsername"/>
		/// <param name="_customAuthPassword"/>
		/// <param name="_useLoggedInUserAsSendersEmail"/>
		/// <param name="_useEmailForSendersEmail"/>
		/// <param name="_sendersEmail"/>
		/// <param name="_useEmailForRecipientEmail"/>
		/// <param name="_recipientEmail"/>
		/// <param name="_usePropertyForReciptentEmail"/>
		/// <param name="_reciptentEmailTypeId"/>
		/// <param name="_useExternalDatasourceForReciptentEmail"/>
		/// <param name="_includeCc"/>
		/// <param name="_useLoggedInUserAsCcEmail"/>
		/// <param name="_useEmailForCcEmail"/>
		/// <param name="_ccEmail"/>
		/// <param name="_externalDatasourceName"/>
		/// <returns>A new fully populated <see cref="BulkEmailProfile"/> instance.</returns>
		public static BulkEmailProfile CreateBulkEmailProfile(System.String _name, System.Nullable<System.Boolean> _useGmail, System.String _host, System.String _port, System.Nullable<System.Boolean> _useSsl, System.Nullable<System.Boolean> _useWindowsAuth, System.Nullable<System.Boolean> _useCustomAuth, System.String _customAuthUsername, System.String _customAuthPassword, System.Nullable<System.Boolean> _useLoggedInUserAsSendersEmail, System.Nullable<System.Boolean> _useEmailForSendersEmail, System.String _sendersEmail, System.Nullable<System.Boolean> _useEmailForRecipientEmail, System.String _recipientEmail, System.Nullable<System.Boolean> _usePropertyForReciptentEmail, System.Nullable<System.Int16> _reciptentEmailTypeId, System.Nullable<System.Boolean> _useExternalDatasourceForReciptentEmail, System.Nullable<System.Boolean> _includeCc, System.Nullable<System.Boolean> _useLoggedInUserAsCcEmail, System.Nullable<System.Boolean> _useEmailForCcEmail, System.String _ccEmail, System.String _externalDatasourceName)
		{
			BulkEmailProfile newBulkEmailProfile = new BulkEmailProfile();
			newBulkEmailProfile.Name = _name;
			newBulkEmailProfile.UseGmail = _useGmail;
			newBulkEmailProfile.Host = _host;
			newBulkEmailProfile.Port = _port;
			newBulkEmailProfile.UseSsl = _useSsl;
			newBulkEmailProfile.UseWindowsAuth = _useWindowsAuth;
			newBulkEmailProfile.UseCustomAuth = _useCustomAuth;
			newBulkEmailProfile.CustomAuthUsername = _customAuthUsername;
			newBulkEmailProfile.CustomAuthPassword = _customAuthPassword;
			newBulkEmailProfile.UseLoggedInUserAsSendersEmail = _useLoggedInUserAsSendersEmail;
			newBulkEmailProfile.UseEmailForSendersEmail = _useEmailForSendersEmail;
			newBulkEmailProfile.SendersEmail = _sendersEmail;
			newBulkEmailProfile.UseEmailForRecipientEmail = _useEmailForRecipientEmail;
			newBulkEmailProfile.RecipientEmail = _recipientEmail;
			newBulkEmailProfile.UsePropertyForReciptentEmail = _usePropertyForReciptentEmail;
			newBulkEmailProfile.ReciptentEmailTypeId = _reciptentEmailTypeId;
			newBulkEmailProfile.UseExternalDatasourceForReciptentEmail = _useExternalDatasourceForReciptentEmail;
			newBulkEmailProfile.IncludeCc = _includeCc;
			newBulkEmailProfile.UseLoggedInUserAsCcEmail = _useLoggedInUserAsCcEmail;
			newBulkEmailProfile.UseEmailForCcEmail = _useEmailForCcEmail;
			newBulkEmailProfile.CcEmail = _ccEmail;
			newBulkEmailProfile.ExternalDatasourceName = _externalDatasourceName;
			return newBulkEmailProfile;
		}

		#region Foreign Key Table Properties

		/// <summary>
		/// Gets or sets the Id property.
		/// </summary>
		/// <value>This type is smallint</value>
		/// <remarks>
		/// Id
		/// </remarks>		
		[DataObjectField(true, true, false)]
		[Required(ErrorMessage = "Id is required")]		
		[ReadOnlyAttribute(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 Id
		{
		    get
		    {
        		return this.entityData.Id;
		    }

    		set
    		{
    			// Setting the same value returns early, so it raises no events and leaves
    			// EntityState untouched.
    			if (this.entityData.Id == value) return;
    			
				// The order is fixed: the changing notifications run while the old value is still
				// stored, and the changed notifications run after the store.
				OnPropertyChanging("Id");
    			
				// ColumnChanging is passed the old value, and ColumnChanged further down is passed
				// the new one.
				this.OnColumnChanging(BulkEmailProfileColumn.Id, this.entityData.Id);
   	
		    	this.entityData.Id = value;
		    	
		    	// Update Key if PK modified.
		    	EntityId.Id = value;
		    	
	        	// Only Unchanged moves to Changed. An Added record stays Added, so it is still
	        	// inserted rather than updated.
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.Id, this.entityData.Id);
	        	OnPropertyChanged("Id");
    		}
		}

		/// <summary>
		/// Gets or sets the Name property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Name
		{
		    get
		    {
        		return this.entityData.Name;
		    }

    		set
    		{
    			if (this.entityData.Name == value) return;
    			
				OnPropertyChanging("Name");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.Name, this.entityData.Name);
   	
		    	this.entityData.Name = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.Name, this.entityData.Name);
	        	OnPropertyChanged("Name");
    		}
		}

		/// <summary>
		/// Gets or sets the UseGmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseGmail
		{
		    get
		    {
        		return this.entityData.UseGmail;
		    }

    		set
    		{
    			if (this.entityData.UseGmail == value) return;
    			
				OnPropertyChanging("UseGmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseGmail, this.entityData.UseGmail);
   	
		    	this.entityData.UseGmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseGmail, this.entityData.UseGmail);
	        	OnPropertyChanged("UseGmail");
    		}
		}

		/// <summary>
		/// Gets or sets the Host property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Host
		{
		    get
		    {
        		return this.entityData.Host;
		    }

    		set
    		{
    			if (this.entityData.Host == value) return;
    			
				OnPropertyChanging("Host");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.Host, this.entityData.Host);
   	
		    	this.entityData.Host = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.Host, this.entityData.Host);
	        	OnPropertyChanged("Host");
    		}
		}

		/// <summary>
		/// Gets or sets the Port property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Port
		{
		    get
		    {
        		return this.entityData.Port;
		    }

    		set
    		{
    			if (this.entityData.Port == value) return;
    			
				OnPropertyChanging("Port");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.Port, this.entityData.Port);
   	
		    	this.entityData.Port = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.Port, this.entityData.Port);
	        	OnPropertyChanged("Port");
    		}
		}

		/// <summary>
		/// Gets or sets the UseSsl property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseSsl
		{
		    get
		    {
        		return this.entityData.UseSsl;
		    }

    		set
    		{
    			if (this.entityData.UseSsl == value) return;
    			
				OnPropertyChanging("UseSsl");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseSsl, this.entityData.UseSsl);
   	
		    	this.entityData.UseSsl = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseSsl, this.entityData.UseSsl);
	        	OnPropertyChanged("UseSsl");
    		}
		}

		/// <summary>
		/// Gets or sets the UseWindowsAuth property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseWindowsAuth
		{
		    get
		    {
        		return this.entityData.UseWindowsAuth;
		    }

    		set
    		{
    			if (this.entityData.UseWindowsAuth == value) return;
    			
				OnPropertyChanging("UseWindowsAuth");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseWindowsAuth, this.entityData.UseWindowsAuth);
   	
		    	this.entityData.UseWindowsAuth = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseWindowsAuth, this.entityData.UseWindowsAuth);
	        	OnPropertyChanged("UseWindowsAuth");
    		}
		}

		/// <summary>
		/// Gets or sets the UseCustomAuth property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseCustomAuth
		{
		    get
		    {
        		return this.entityData.UseCustomAuth;
		    }

    		set
    		{
    			if (this.entityData.UseCustomAuth == value) return;
    			
				OnPropertyChanging("UseCustomAuth");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseCustomAuth, this.entityData.UseCustomAuth);
   	
		    	this.entityData.UseCustomAuth = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseCustomAuth, this.entityData.UseCustomAuth);
	        	OnPropertyChanged("UseCustomAuth");
    		}
		}

		/// <summary>
		/// Gets or sets the CustomAuthUsername property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String CustomAuthUsername
		{
		    get
		    {
        		return this.entityData.CustomAuthUsername;
		    }

    		set
    		{
    			if (this.entityData.CustomAuthUsername == value) return;
    			
				OnPropertyChanging("CustomAuthUsername");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.CustomAuthUsername, this.entityData.CustomAuthUsername);
   	
		    	this.entityData.CustomAuthUsername = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.CustomAuthUsername, this.entityData.CustomAuthUsername);
	        	OnPropertyChanged("CustomAuthUsername");
    		}
		}

		/// <summary>
		/// Gets or sets the CustomAuthPassword property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String CustomAuthPassword
		{
		    get
		    {
        		return this.entityData.CustomAuthPassword;
		    }

    		set
    		{
    			if (this.entityData.CustomAuthPassword == value) return;
    			
				OnPropertyChanging("CustomAuthPassword");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.CustomAuthPassword, this.entityData.CustomAuthPassword);
   	
		    	this.entityData.CustomAuthPassword = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.CustomAuthPassword, this.entityData.CustomAuthPassword);
	        	OnPropertyChanged("CustomAuthPassword");
    		}
		}

		/// <summary>
		/// Gets or sets the UseLoggedInUserAsSendersEmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseLoggedInUserAsSendersEmail
		{
		    get
		    {
        		return this.entityData.UseLoggedInUserAsSendersEmail;
		    }

    		set
    		{
    			if (this.entityData.UseLoggedInUserAsSendersEmail == value) return;
    			
				OnPropertyChanging("UseLoggedInUserAsSendersEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseLoggedInUserAsSendersEmail, this.entityData.UseLoggedInUserAsSendersEmail);
   	
		    	this.entityData.UseLoggedInUserAsSendersEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseLoggedInUserAsSendersEmail, this.entityData.UseLoggedInUserAsSendersEmail);
	        	OnPropertyChanged("UseLoggedInUserAsSendersEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the UseEmailForSendersEmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseEmailForSendersEmail
		{
		    get
		    {
        		return this.entityData.UseEmailForSendersEmail;
		    }

    		set
    		{
    			if (this.entityData.UseEmailForSendersEmail == value) return;
    			
				OnPropertyChanging("UseEmailForSendersEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseEmailForSendersEmail, this.entityData.UseEmailForSendersEmail);
   	
		    	this.entityData.UseEmailForSendersEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseEmailForSendersEmail, this.entityData.UseEmailForSendersEmail);
	        	OnPropertyChanged("UseEmailForSendersEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the SendersEmail property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String SendersEmail
		{
		    get
		    {
        		return this.entityData.SendersEmail;
		    }

    		set
    		{
    			if (this.entityData.SendersEmail == value) return;
    			
				OnPropertyChanging("SendersEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.SendersEmail, this.entityData.SendersEmail);
   	
		    	this.entityData.SendersEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.SendersEmail, this.entityData.SendersEmail);
	        	OnPropertyChanged("SendersEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the UseEmailForRecipientEmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseEmailForRecipientEmail
		{
		    get
		    {
        		return this.entityData.UseEmailForRecipientEmail;
		    }

    		set
    		{
    			if (this.entityData.UseEmailForRecipientEmail == value) return;
    			
				OnPropertyChanging("UseEmailForRecipientEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseEmailForRecipientEmail, this.entityData.UseEmailForRecipientEmail);
   	
		    	this.entityData.UseEmailForRecipientEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseEmailForRecipientEmail, this.entityData.UseEmailForRecipientEmail);
	        	OnPropertyChanged("UseEmailForRecipientEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the RecipientEmail property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String RecipientEmail
		{
		    get
		    {
        		return this.entityData.RecipientEmail;
		    }

    		set
    		{
    			if (this.entityData.RecipientEmail == value) return;
    			
				OnPropertyChanging("RecipientEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.RecipientEmail, this.entityData.RecipientEmail);
   	
		    	this.entityData.RecipientEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.RecipientEmail, this.entityData.RecipientEmail);
	        	OnPropertyChanged("RecipientEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the UsePropertyForReciptentEmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UsePropertyForReciptentEmail
		{
		    get
		    {
        		return this.entityData.UsePropertyForReciptentEmail;
		    }

    		set
    		{
    			if (this.entityData.UsePropertyForReciptentEmail == value) return;
    			
				OnPropertyChanging("UsePropertyForReciptentEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UsePropertyForReciptentEmail, this.entityData.UsePropertyForReciptentEmail);
   	
		    	this.entityData.UsePropertyForReciptentEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UsePropertyForReciptentEmail, this.entityData.UsePropertyForReciptentEmail);
	        	OnPropertyChanged("UsePropertyForReciptentEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the ReciptentEmailTypeId property.
		/// </summary>
		/// <value>This type is smallint</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Int16> ReciptentEmailTypeId
		{
		    get
		    {
        		return this.entityData.ReciptentEmailTypeId;
		    }

    		set
    		{
    			if (this.entityData.ReciptentEmailTypeId == value) return;
    			
				OnPropertyChanging("ReciptentEmailTypeId");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.ReciptentEmailTypeId, this.entityData.ReciptentEmailTypeId);
   	
		    	this.entityData.ReciptentEmailTypeId = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.ReciptentEmailTypeId, this.entityData.ReciptentEmailTypeId);
	        	OnPropertyChanged("ReciptentEmailTypeId");
    		}
		}

		/// <summary>
		/// Gets or sets the UseExternalDatasourceForReciptentEmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseExternalDatasourceForReciptentEmail
		{
		    get
		    {
        		return this.entityData.UseExternalDatasourceForReciptentEmail;
		    }

    		set
    		{
    			if (this.entityData.UseExternalDatasourceForReciptentEmail == value) return;
    			
				OnPropertyChanging("UseExternalDatasourceForReciptentEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseExternalDatasourceForReciptentEmail, this.entityData.UseExternalDatasourceForReciptentEmail);
   	
		    	this.entityData.UseExternalDatasourceForReciptentEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseExternalDatasourceForReciptentEmail, this.entityData.UseExternalDatasourceForReciptentEmail);
	        	OnPropertyChanged("UseExternalDatasourceForReciptentEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the IncludeCc property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> IncludeCc
		{
		    get
		    {
        		return this.entityData.IncludeCc;
		    }

    		set
    		{
    			if (this.entityData.IncludeCc == value) return;
    			
				OnPropertyChanging("IncludeCc");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.IncludeCc, this.entityData.IncludeCc);
   	
		    	this.entityData.IncludeCc = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.IncludeCc, this.entityData.IncludeCc);
	        	OnPropertyChanged("IncludeCc");
    		}
		}

		/// <summary>
		/// Gets or sets the UseLoggedInUserAsCcEmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseLoggedInUserAsCcEmail
		{
		    get
		    {
        		return this.entityData.UseLoggedInUserAsCcEmail;
		    }

    		set
    		{
    			if (this.entityData.UseLoggedInUserAsCcEmail == value) return;
    			
				OnPropertyChanging("UseLoggedInUserAsCcEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseLoggedInUserAsCcEmail, this.entityData.UseLoggedInUserAsCcEmail);
   	
		    	this.entityData.UseLoggedInUserAsCcEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseLoggedInUserAsCcEmail, this.entityData.UseLoggedInUserAsCcEmail);
	        	OnPropertyChanged("UseLoggedInUserAsCcEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the UseEmailForCcEmail property.
		/// </summary>
		/// <value>This type is bit</value>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Boolean> UseEmailForCcEmail
		{
		    get
		    {
        		return this.entityData.UseEmailForCcEmail;
		    }

    		set
    		{
    			if (this.entityData.UseEmailForCcEmail == value) return;
    			
				OnPropertyChanging("UseEmailForCcEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.UseEmailForCcEmail, this.entityData.UseEmailForCcEmail);
   	
		    	this.entityData.UseEmailForCcEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.UseEmailForCcEmail, this.entityData.UseEmailForCcEmail);
	        	OnPropertyChanged("UseEmailForCcEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the CcEmail property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String CcEmail
		{
		    get
		    {
        		return this.entityData.CcEmail;
		    }

    		set
    		{
    			if (this.entityData.CcEmail == value) return;
    			
				OnPropertyChanging("CcEmail");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.CcEmail, this.entityData.CcEmail);
   	
		    	this.entityData.CcEmail = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.CcEmail, this.entityData.CcEmail);
	        	OnPropertyChanged("CcEmail");
    		}
		}

		/// <summary>
		/// Gets or sets the ExternalDatasourceName property.
		/// </summary>
		/// <value>This type is varchar(500)</value>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String ExternalDatasourceName
		{
		    get
		    {
        		return this.entityData.ExternalDatasourceName;
		    }

    		set
    		{
    			if (this.entityData.ExternalDatasourceName == value) return;
    			
				OnPropertyChanging("ExternalDatasourceName");
    			
				this.OnColumnChanging(BulkEmailProfileColumn.ExternalDatasourceName, this.entityData.ExternalDatasourceName);
   	
		    	this.entityData.ExternalDatasourceName = value;
		    	
	        	if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
	        	this.OnColumnChanged(BulkEmailProfileColumn.ExternalDatasourceName, this.entityData.ExternalDatasourceName);
	        	OnPropertyChanged("ExternalDatasourceName");
    		}
		}

		/// <summary>
		/// Gets or sets an Entity collection of <see cref="BulkEmailTemplate" /> objects 
		/// based on the <see cref="BulkEmailProfile" /> object it is associated with.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<BulkEmailTemplate> BulkEmailTemplateCollection
		{
		get
		{
			return entityData.BulkEmailTemplateCollection;
		}
		set
		{
			 entityData.BulkEmailTemplateCollection = value;
		}
		}

		#endregion

		/// <summary>
        /// The .netTiers generated Business Entity's constructor enforces data annotation attribute requirements,
        /// if any, at the server layer. Also, it instantiates a new Validation instance that is validated by the 
        /// Validation Framework. It still, however, lets applications that need to create invalid Business Entity 
        /// instances to do so.
        ///</summary>
        protected override void AddValidationRules()
        {
	// Each string column is limited to 500 characters, matching its varchar(500) column. Only the
	// length is checked here.
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("Name", "Name", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("Host", "Host", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("Port", "Port", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("CustomAuthUsername", "Custom Auth Username", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("CustomAuthPassword", "Custom Auth Password", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("SendersEmail", "Senders Email", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("RecipientEmail", "Recipient Email", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("CcEmail", "Cc Email", 500) 
    );
	ValidationRules.AddRule(
                CommonRules.StringMaxLength, 
                new CommonRules.MaxLengthRuleArgs("ExternalDatasourceName", "External Datasource Name", 500) 
    ); 
        }
		/// <summary>
		/// Returns the name of the table that this <see cref="BulkEmailProfileBase" /> class represents.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "BulkEmailProfile"; }
		}

		/// <summary>
		/// Returns the columns for BulkEmailProfile table that this <see cref="BulkEmailProfileBase" /> class represents.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{ 
				// The names are listed in column order, with the key first.
				return new string[] {"Id", "Name", "UseGmail", "Host", "Port", "UseSsl", "UseWindowsAuth", "UseCustomAuth", "CustomAuthUsername", "CustomAuthPassword", "UseLoggedInUserAsSendersEmail", "UseEmailForSendersEmail", "SendersEmail", "UseEmailForRecipientEmail", "RecipientEmail", "UsePropertyForReciptentEmail", "ReciptentEmailTypeId", "UseExternalDatasourceForReciptentEmail", "IncludeCc", "UseLoggedInUserAsCcEmail", "UseEmailForCcEmail", "CcEmail", "ExternalDatasourceName"}; 
			}
		}

		#region Dirty Zone

		/// <summary>
		/// The <see cref="CancelAddNew" /> event is raised when the addition of a new item is cancelled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event when appropriate.
		/// </summary>
		public void OnCancelAddNew() {
			// The CancelAddNew event is not raised while entity events are suppressed.
			if(!SuppressEntityEvents)
			{
				// The handler is copied to a local first, so it cannot become null between the
				// check and the call.
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
			
			return;
		}
		
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if(!inTxn) 
			{
				// The snapshot is taken only on the first BeginEdit, because nested BeginEdit
				// calls from data binding must not overwrite it. CancelEdit then returns to the
				// state from before the outermost edit began.
				this.backupData = entityData.Clone() as BulkEmailProfileEntityData;
				this.inTxn = true;
			}
		}

		/// <summary>
		/// Cancels an edit on the object and causes changes to be rolled back.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
		    if (inTxn) 
			{
		        // The live data is swapped for the snapshot rather than copied field by field.
		        // EntityState lives inside the data object, so the state reverts together with the
		        // values.
		        this.entityData = this.backupData;
		        this.backupData = null;
		        this.inTxn = false;
		
				// bindingIsNew marks a row created through IBindingList.AddNew and not yet
				// committed by EndEdit. Cancelling such a row takes it back out of the owning list
				// so no empty record is left behind.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null) 
					{
						this.parentCollection.Remove((BulkEmailProfile)this);
					}
				} 
						
			}
			
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the
		/// underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
		    if (inTxn) 
			{
		        this.backupData = null;
				// A dirty record that came from AddNew becomes Added, and a dirty Unchanged record
				// becomes Changed. A record already marked Added or Changed keeps its state.
				if(this.IsDirty) 
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
					{	
						// We changed this record, change its state.	
						this.EntityState = EntityState.Changed;
					}
				}
				
				
				// bindingIsNew is cleared even when nothing changed, so a later CancelEdit on an
				// untouched new row will not take it out of the list.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		
		/// <summary>
		/// Called by the Collection Manager
		/// </summary>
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
				// Anything that is not a TList<BulkEmailProfile> is stored as null.
				this.parentCollection = value as TList<BulkEmailProfile>;
			}
		}

		/// <summary>
		/// Called when an Entity is changed.
		/// EntityManager will track this Entity for saving.
		/// </summary>
		private void OnEntityChanged()
		{
		
			// If we're tracking this Entity and its not inTxn
			// we want to save it again
			if(!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null) 
			{
				// The owning list is told about the change so it can track the entity for saving.
				this.parentCollection.EntityChanged(this as BulkEmailProfile);
			}
		}
		#endregion		

    #region Shallow Copy
	
	/// <summary>
    /// Creates a new <see cref="BulkEmailProfile" /> instance and copies the property values of this object to the new copy.
	/// In addition, it also iterates over the two dimensional property values and clone the property values into a new two-dimensional object.
    /// Any Entity property is also cloned.
    /// </summary>
    /// <returns>A cloned <see cref="BulkEmailProfile" />.</returns>
	/// <remarks>
	/// In this shallow copy, all reference types are instantiated (no pun intended) to their own seperate reference.
	/// The tree structure is the same however by not cloning any of the inner two-dimentional property values. 
	/// This means any of the referece types in the inner collection are shared by both objects.
	/// This is meant for scenarios when you need to have a copy of an object but want to share the inner two-dimentional data.
	/// </remarks>
	/// <example>
    /// <code>
    /// BulkEmailProfile.Copy(existingCopies)();
    /// </code>
    /// </example>
	protected virtual BulkEmailProfile Copy(IDictionary existingCopies) 
	{
		if(existingCopies == null)
		{
			existingCopies = new Hashtable();
		}
		
		BulkEmailProfile copy = new BulkEmailProfile();
		// The new copy is registered before any child is copied. A child that points back to this
		// profile then reuses this copy instead of recursing forever. A duplicate key in
		// existingCopies makes Add throw.
		existingCopies.Add(this, copy); // We do this so that strongly typed Keys classes can return the property copy.
		
		// Events are suppressed while the copy is filled, so its setters raise no ColumnChanging
		// or ColumnChanged events and do not notify a parent collection.
		copy.SuppressEntityEvents = true;
		
		copy.Id = this.Id;
		copy.Name = this.Name;
		copy.UseGmail = this.UseGmail;
		copy.Host = this.Host;
		copy.Port = this.Port;
		copy.UseSsl = this.UseSsl;
		copy.UseWindowsAuth = this.UseWindowsAuth;
		copy.UseCustomAuth = this.UseCustomAuth;
		copy.CustomAuthUsername = this.CustomAuthUsername;
		copy.CustomAuthPassword = this.CustomAuthPassword;
		copy.UseLoggedInUserAsSendersEmail = this.UseLoggedInUserAsSendersEmail;
		copy.UseEmailForSendersEmail = this.UseEmailForSendersEmail;
		copy.SendersEmail = this.SendersEmail;
		copy.UseEmailForRecipientEmail = this.UseEmailForRecipientEmail;
		copy.RecipientEmail = this.RecipientEmail;
		copy.UsePropertyForReciptentEmail = this.UsePropertyForReciptentEmail;
		copy.ReciptentEmailTypeId = this.ReciptentEmailTypeId;
		copy.UseExternalDatasourceForReciptentEmail = this.UseExternalDatasourceForReciptentEmail;
		copy.IncludeCc = this.IncludeCc;
		copy.UseLoggedInUserAsCcEmail = this.UseLoggedInUserAsCcEmail;
		copy.UseEmailForCcEmail = this.UseEmailForCcEmail;
		copy.CcEmail = this.CcEmail;
		copy.ExternalDatasourceName = this.ExternalDatasourceName;
					
		// The template collection is copied with the same existingCopies map. Entities shared
		// across the graph are then copied once.
		copy.BulkEmailTemplateCollection = (TList<BulkEmailTemplate>) MakeCopyOf(this.BulkEmailTemplateCollection, existingCopies);
		// The state is copied last, because the setters above would otherwise leave the copy with
		// its own state instead of the source's.
		copy.EntityState = this.EntityState;
		copy.SuppressEntityEvents = false;
		
		return copy;
 	}
	
	/// <summary>
    /// Creates a new <see cref="BulkEmailProfile" /> instance and copies the property values of this object to the new copy.
    /// Any Entity property is also cloned.
    /// </summary>
    /// <returns>A cloned <see cref="BulkEmailProfile" />.</returns>
	/// <remarks>
	/// In this shallow copy, all reference types are instantiated (no pun intended) to their own seperate reference.
	/// The tree structure is the same however by not cloning any of the inner two-dimentional property values. 
	/// This means any of the referece types in the inner collection are shared by both objects.
	/// This is meant for scenarios when you need to have a copy of an object but want to share the inner two-dimentional data.
	/// </remarks>
	/// <example>
    /// <code>
    /// BulkEmailProfile.Copy();
    /// </code>
    /// </example>
	public virtual BulkEmailProfile Copy() 
	{
		return this.Copy(null); 
    }

	     #endregion

	    #region ICloneable Members
		/// <summary>
        /// Creates a new <see cref="BulkEmailProfile" /> instance and copies the property values of this object to the new copy.
		/// In addition, it also iterates over the two dimensional property values and clone the property values into a new two-dimensional object.
		/// Any Entity property is also cloned.
        /// </summary>
        /// <returns>A cloned <see cref="BulkEmailProfile" />.</returns>
		/// <example>
        /// <code>
        /// BulkEmailProfile.Clone();
        /// </code>
        /// </example>
	    public object Clone()
	    {
	        return this.Copy(null); 
	    }

		/// <summary>
		/// Creates a new <see cref="BulkEmailProfile" /> instance and copies the property values of this object to the new copy,
		/// reusing the copies already made of other entities in the object graph.
		/// </summary>
		/// <param name="existingCopies">The existing copies of the other entities in the object graph.</param>
		/// <returns>A cloned <see cref="BulkEmailProfile" />.</returns>
	    public object Clone(IDictionary existingCopies)
	    {
	        return this.Copy(existingCopies); 
	    }
	
	    #endregion
	
     #region MakeCopyOf

	/// <summary>
	/// Returns a copy of the given Object
	/// </summary>
	public static object MakeCopyOf(object x) 
	{
		// A null value gives null. A non-null value that is not ICloneable throws
		// NotSupportedException.
		if (x == null) 
		{
			return null;
		}
		else if (x is ICloneable)
		{
			return ((ICloneable) x).Clone();
		}
		else
		{
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
	}

	/// <summary>
	/// Returns a copy of the given Object. 
	/// ExistingCopies contains references to every copy of each IEntity that has been copied so far.
	/// </summary>
	public static object MakeCopyOf(object x, IDictionary existingCopies) 
	{
		// ICloneableEx is tested before ICloneable, so objects that support both keep graph
		// identity through existingCopies.
		if (x == null) 
		{
			return null;
		}
		else if (existingCopies != null && existingCopies.Contains(x))
		{
			return existingCopies[x];
		}
		else if (x is ICloneableEx)
		{
			return ((ICloneableEx) x).Clone(existingCopies);
		}
		else if (x is ICloneable)
		{
			return ((ICloneable) x).Clone();
		}
		else
		{
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
	}
	
	#endregion
	#region DeepCopy

	/// <summary>
    /// Returns a Deep Copy of this object.
    /// </summary>
    /// <returns>A deep copy of this object.</returns>
	public virtual BulkEmailProfile DeepCopy() 
	{
		// DeepCopy goes through EntityHelper, not through Copy, so it is a separate copying path.
		return EntityHelper.Clone<BulkEmailProfile>(this as BulkEmailProfile);
	}

	#endregion
	
	    #region Source
	
    /// <summary>
    /// Cancels the changes made to this Entity by rejecting changes and recreating the <see cref="EntityData"/> instance 
    /// based off the original copy of the entity data.
    /// </summary>
    public override void CancelChanges()
    {
		((IEditableObject)this).CancelEdit();
		// CancelChanges first ends any open edit session, then rebuilds the data from the
		// AcceptChanges snapshot. With no snapshot, every field goes back to its default and the
		// state to Added.
		this.entityData = null;
		if (this._originalData != null)
		{
			// The snapshot is cloned, not assigned. Edits to the live data must not alter
			// _originalData, or a second cancel would not restore it.
			this.entityData = this._originalData.Clone() as BulkEmailProfileEntityData;
		}
		else
		{
			this.entityData = new BulkEmailProfileEntityData();
		}
    }
  
    /// <summary>
    /// Accepts the changes made to this object ie will copy the current values
	/// into the Original Values. The original values are the state the object was in when it was retrieved
    /// from the database, or the last time <see cref="AcceptChanges()" /> was called.
    /// </summary>
    public override void AcceptChanges()
    {
		base.AcceptChanges();
		this._originalData = null;
		// The snapshot is taken after base.AcceptChanges has run, so it holds whatever state that
		// call leaves behind. Every IsPropertyChanged and HasDataChanged call depends on this
		// snapshot.
		this._originalData = this.entityData.Clone() as BulkEmailProfileEntityData;
		
    } 

	    #endregion

	#region Changed Column Logic
	
		/// <summary>
        /// IsDirty returns true if any property has changed (vs the original data), 
		/// and/or if a Child collection is dirty.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns>true if dirty</returns>
		public bool IsPropertyChanged(BulkEmailProfileColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case BulkEmailProfileColumn.Id:
					return !this.entityData.Id.Equals(_originalData.Id);
					
				case BulkEmailProfileColumn.Name:
					return this.entityData.Name != this._originalData.Name;
	   				
				case BulkEmailProfileColumn.UseGmail:
					return this.entityData.UseGmail != this._originalData.UseGmail;
	   				
				case BulkEmailProfileColumn.Host:
					return this.entityData.Host != this._originalData.Host;
	   				
				case BulkEmailProfileColumn.Port:
					return this.entityData.Port != this._originalData.Port;
	   				
				case BulkEmailProfileColumn.UseSsl:
					return this.entityData.UseSsl != this._originalData.UseSsl;
	   				
				case BulkEmailProfileColumn.UseWindowsAuth:
					return this.entityData.UseWindowsAuth != this._originalData.UseWindowsAuth;
	   				
				case BulkEmailProfileColumn.UseCustomAuth:
					return this.entityData.UseCustomAuth != this._originalData.UseCustomAuth;
	   				
				case BulkEmailProfileColumn.CustomAuthUsername:
					return this.entityData.CustomAuthUsername != this._originalData.CustomAuthUsername;
	   				
				case BulkEmailProfileColumn.CustomAuthPassword:
					return this.entityData.CustomAuthPassword != this._originalData.CustomAuthPassword;
	   				
				case BulkEmailProfileColumn.UseLoggedInUserAsSendersEmail:
					return this.entityData.UseLoggedInUserAsSendersEmail != this._originalData.UseLoggedInUserAsSendersEmail;
	   				
				case BulkEmailProfileColumn.UseEmailForSendersEmail:
					return this.entityData.UseEmailForSendersEmail != this._originalData.UseEmailForSendersEmail;
	   				
				case BulkEmailProfileColumn.SendersEmail:
					return this.entityData.SendersEmail != this._originalData.SendersEmail;
	   				
				case BulkEmailProfileColumn.UseEmailForRecipientEmail:
					return this.entityData.UseEmailForRecipientEmail != this._originalData.UseEmailForRecipientEmail;
	   				
				case BulkEmailProfileColumn.RecipientEmail:
					return this.entityData.RecipientEmail != this._originalData.RecipientEmail;
	   				
				case BulkEmailProfileColumn.UsePropertyForReciptentEmail:
					return this.entityData.UsePropertyForReciptentEmail != this._originalData.UsePropertyForReciptentEmail;
	   				
				case BulkEmailProfileColumn.ReciptentEmailTypeId:
					return this.entityData.ReciptentEmailTypeId != this._originalData.ReciptentEmailTypeId;
	   				
				case BulkEmailProfileColumn.UseExternalDatasourceForReciptentEmail:
					return this.entityData.UseExternalDatasourceForReciptentEmail != this._originalData.UseExternalDatasourceForReciptentEmail;
	   				
				case BulkEmailProfileColumn.IncludeCc:
					return this.entityData.IncludeCc != this._originalData.IncludeCc;
	   				
				case BulkEmailProfileColumn.UseLoggedInUserAsCcEmail:
					return this.entityData.UseLoggedInUserAsCcEmail != this._originalData.UseLoggedInUserAsCcEmail;
	   				
				case BulkEmailProfileColumn.UseEmailForCcEmail:
					return this.entityData.UseEmailForCcEmail != this._originalData.UseEmailForCcEmail;
	   				
				case BulkEmailProfileColumn.CcEmail:
					return this.entityData.CcEmail != this._originalData.CcEmail;
	   				
				case BulkEmailProfileColumn.ExternalDatasourceName:
					return this.entityData.ExternalDatasourceName != this._originalData.ExternalDatasourceName;
	   			// Any column not listed reports as unchanged.
	   			default:
					return false;
	   		}
		}			

	    /// <summary>
        /// IsDirty returns true if any property has changed
        /// </summary>
        /// <param name="columnName">The column name</param>
        /// <returns>true if dirty</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<BulkEmailProfileColumn>(columnName));
		}		
		
		/// <summary>
        /// HasDataChanged returns true if any property vs Original is different
        /// </summary>
        /// <returns>true if different</returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool hasChanged = false;
				// The collection of templates is not compared, so child edits do not count here.
				hasChanged = hasChanged || !this.entityData.Id.Equals(this._originalData.Id);
				hasChanged = hasChanged || this.entityData.Name != this._originalData.Name;
				hasChanged = hasChanged || this.entityData.UseGmail != this._originalData.UseGmail;
				hasChanged = hasChanged || this.entityData.Host != this._originalData.Host;
				hasChanged = hasChanged || this.entityData.Port != this._originalData.Port;
				hasChanged = hasChanged || this.entityData.UseSsl != this._originalData.UseSsl;
				hasChanged = hasChanged || this.entityData.UseWindowsAuth != this._originalData.UseWindowsAuth;
				hasChanged = hasChanged || this.entityData.UseCustomAuth != this._originalData.UseCustomAuth;
				hasChanged = hasChanged || this.entityData.CustomAuthUsername != this._originalData.CustomAuthUsername;
				hasChanged = hasChanged || this.entityData.CustomAuthPassword != this._originalData.CustomAuthPassword;
				hasChanged = hasChanged || this.entityData.UseLoggedInUserAsSendersEmail != this._originalData.UseLoggedInUserAsSendersEmail;
				hasChanged = hasChanged || this.entityData.UseEmailForSendersEmail != this._originalData.UseEmailForSendersEmail;
				hasChanged = hasChanged || this.entityData.SendersEmail != this._originalData.SendersEmail;
				hasChanged = hasChanged || this.entityData.UseEmailForRecipientEmail != this._originalData.UseEmailForRecipientEmail;
				hasChanged = hasChanged || this.entityData.RecipientEmail != this._originalData.RecipientEmail;
				hasChanged = hasChanged || this.entityData.UsePropertyForReciptentEmail != this._originalData.UsePropertyForReciptentEmail;
				hasChanged = hasChanged || this.entityData.ReciptentEmailTypeId != this._originalData.ReciptentEmailTypeId;
				hasChanged = hasChanged || this.entityData.UseExternalDatasourceForReciptentEmail != this._originalData.UseExternalDatasourceForReciptentEmail;
				hasChanged = hasChanged || this.entityData.IncludeCc != this._originalData.IncludeCc;
				hasChanged = hasChanged || this.entityData.UseLoggedInUserAsCcEmail != this._originalData.UseLoggedInUserAsCcEmail;
				hasChanged = hasChanged || this.entityData.UseEmailForCcEmail != this._originalData.UseEmailForCcEmail;
				hasChanged = hasChanged || this.entityData.CcEmail != this._originalData.CcEmail;
				hasChanged = hasChanged || this.entityData.ExternalDatasourceName != this._originalData.ExternalDatasourceName;
	   		return hasChanged;
		}			
		
	#endregion

	#region GetOriginalEntity()

		/// <summary>
        /// Returns an Original Copy of the current entity.
        /// </summary>
        /// <returns>An Original Copy of the Entity.</returns>
		public BulkEmailProfile GetOriginalEntity()
		{
			if(this._originalData != null)
			{
				// The original copy is built through CreateBulkEmailProfile, which has no Id
				// parameter. Its Id is always 0 and its EntityState is whatever the setters leave.
				return CreateBulkEmailProfile(
				_originalData.Name , 
				_originalData.UseGmail , 
				_originalData.Host , 
				_originalData.Port , 
				_originalData.UseSsl , 
				_originalData.UseWindowsAuth , 
				_originalData.UseCustomAuth , 
				_originalData.CustomAuthUsername , 
				_originalData.CustomAuthPassword , 
				_originalData.UseLoggedInUserAsSendersEmail , 
				_originalData.UseEmailForSendersEmail , 
				_originalData.SendersEmail , 
				_originalData.UseEmailForRecipientEmail , 
				_originalData.RecipientEmail , 
				_originalData.UsePropertyForReciptentEmail , 
				_originalData.ReciptentEmailTypeId , 
				_originalData.UseExternalDatasourceForReciptentEmail , 
				_originalData.IncludeCc , 
				_originalData.UseLoggedInUserAsCcEmail , 
				_originalData.UseEmailForCcEmail , 
				_originalData.CcEmail , 
				_originalData.ExternalDatasourceName 
				);
			}
			else
			{
				// When no snapshot exists, the current values count as the original.
				return (BulkEmailProfile) this.Clone();
			}
		}

	#endregion
	
	#region Comparision Implementations
	
	/// <summary>
	/// Compares this instance to a specified object based on their actual data values.
	/// </summary>
	/// <param name="Object1">An object to compare, or null.</param>
	/// <returns><c>true</c> if their values are equal and <c>false</c> if not.</returns>
	public override bool Equals(object Object1)
	{
		// Any BulkEmailProfileBase is compared by value, so two different instances with the same
		// field values are Equal.
		if (Object1 != null && Object1 != System.DBNull.Value && Object1 is BulkEmailProfileBase)
		{
			return ValueEquals(this, (BulkEmailProfileBase) Object1);
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Hash function override.
	/// </summary>
	/// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures
	/// such as a hash table.</returns>
	public override int GetHashCode()
	{
		// Nulls hash as the empty string, so a null and an empty-string field give the same hash.
		// Equal objects still get equal hashes, because every field that ValueEquals compares is
		// mixed in.
		return Id.GetHashCode() ^ ((object)Name == null ? string.Empty : Name.ToString()).GetHashCode() ^ (!UseGmail.HasValue ? string.Empty : UseGmail.ToString()).GetHashCode() ^ ((object)Host == null ? string.Empty : Host.ToString()).GetHashCode() ^ ((object)Port == null ? string.Empty : Port.ToString()).GetHashCode() ^ (!UseSsl.HasValue ? string.Empty : UseSsl.ToString()).GetHashCode() ^ (!UseWindowsAuth.HasValue ? string.Empty : UseWindowsAuth.ToString()).GetHashCode() ^ (!UseCustomAuth.HasValue ? string.Empty : UseCustomAuth.ToString()).GetHashCode() ^ ((object)CustomAuthUsername == null ? string.Empty : CustomAuthUsername.ToString()).GetHashCode() ^ ((object)CustomAuthPassword == null ? string.Empty : CustomAuthPassword.ToString()).GetHashCode() ^ (!UseLoggedInUserAsSendersEmail.HasValue ? string.Empty : UseLoggedInUserAsSendersEmail.ToString()).GetHashCode() ^ (!UseEmailForSendersEmail.HasValue ? string.Empty : UseEmailForSendersEmail.ToString()).GetHashCode() ^ ((object)SendersEmail == null ? string.Empty : SendersEmail.ToString()).GetHashCode() ^ (!UseEmailForRecipientEmail.HasValue ? string.Empty : UseEmailForRecipientEmail.ToString()).GetHashCode() ^ ((object)RecipientEmail == null ? string.Empty : RecipientEmail.ToString()).GetHashCode() ^ (!UsePropertyForReciptentEmail.HasValue ? string.Empty : UsePropertyForReciptentEmail.ToString()).GetHashCode() ^ (!ReciptentEmailTypeId.HasValue ? string.Empty : ReciptentEmailTypeId.ToString()).GetHashCode() ^ (!UseExternalDatasourceForReciptentEmail.HasValue ? string.Empty : UseExternalDatasourceForReciptentEmail.ToString()).GetHashCode() ^ (!IncludeCc.HasValue ? string.Empty : IncludeCc.ToString()).GetHashCode() ^ (!UseLoggedInUserAsCcEmail.HasValue ? string.Empty : UseLoggedInUserAsCcEmail.ToString()).GetHashCode() ^ (!UseEmailForCcEmail.HasValue ? string.Empty : UseEmailForCcEmail.ToString()).GetHashCode() ^ ((object)CcEmail == null ? string.Empty : CcEmail.ToString()).GetHashCode() ^ ((object)ExternalDatasourceName == null ? string.Empty : ExternalDatasourceName.ToString()).GetHashCode();
	}

	/// <summary>
	/// Compares this instance to a specified Object based on their actual data values.
	/// </summary>
	/// <param name="toObject">The <see cref="BulkEmailProfileBase" /> object to compare to.</param>
	/// <returns><c>true</c> if their values are equal and <c>false</c> if not.</returns>
	public virtual bool Equals(BulkEmailProfileBase toObject)
	{
		if (toObject == null)
		{
			return false;
		}
		
		return BulkEmailProfile.ValueEquals(this, toObject);
	}
	
	/// <summary>
	/// Compares any Object to another Object based on their actual data values.
	/// </summary>
	/// <param name="Object1">First Object to compare.</param>
	/// <param name="Object2">Other Object to compare. If null passed, comparision is always false.</param>
	/// <returns><c>true</c> if all values are equal and <c>false</c> if not.</returns>
	public static bool ValueEquals(BulkEmailProfileBase Object1, BulkEmailProfileBase Object2)
	{
		if (Object1 == null && Object2 == null)
		{
			return true;
		}
		else if (Object1 == null ^ Object2 == null)
		{
			return false;
		}
		
		bool areEqual = true;

		
		// No comparison returns early. All fields are checked and the single flag is returned at
		// the end.
		if (Object1.Id != Object2.Id)
		{
			areEqual = false;
		}
		
		// Strings are compared by value with the == operator. Two nulls are equal, and exactly one
		// null makes the objects differ.
		if ((object)Object1.Name != null && (object)Object2.Name != null)
		{
			if (Object1.Name != Object2.Name)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.Name == null ^ (object)Object2.Name == null)
		{
			areEqual = false;
		}
		
		if (Object1.UseGmail.HasValue && Object2.UseGmail.HasValue)
		{
			if (Object1.UseGmail != Object2.UseGmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseGmail.HasValue ^ !Object2.UseGmail.HasValue)
		{
			areEqual = false;
		}
		
		if ((object)Object1.Host != null && (object)Object2.Host != null)
		{
			if (Object1.Host != Object2.Host)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.Host == null ^ (object)Object2.Host == null)
		{
			areEqual = false;
		}
		
		if ((object)Object1.Port != null && (object)Object2.Port != null)
		{
			if (Object1.Port != Object2.Port)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.Port == null ^ (object)Object2.Port == null)
		{
			areEqual = false;
		}
		
		if (Object1.UseSsl.HasValue && Object2.UseSsl.HasValue)
		{
			if (Object1.UseSsl != Object2.UseSsl)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseSsl.HasValue ^ !Object2.UseSsl.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.UseWindowsAuth.HasValue && Object2.UseWindowsAuth.HasValue)
		{
			if (Object1.UseWindowsAuth != Object2.UseWindowsAuth)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseWindowsAuth.HasValue ^ !Object2.UseWindowsAuth.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.UseCustomAuth.HasValue && Object2.UseCustomAuth.HasValue)
		{
			if (Object1.UseCustomAuth != Object2.UseCustomAuth)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseCustomAuth.HasValue ^ !Object2.UseCustomAuth.HasValue)
		{
			areEqual = false;
		}
		
		if ((object)Object1.CustomAuthUsername != null && (object)Object2.CustomAuthUsername != null)
		{
			if (Object1.CustomAuthUsername != Object2.CustomAuthUsername)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.CustomAuthUsername == null ^ (object)Object2.CustomAuthUsername == null)
		{
			areEqual = false;
		}
		
		if ((object)Object1.CustomAuthPassword != null && (object)Object2.CustomAuthPassword != null)
		{
			if (Object1.CustomAuthPassword != Object2.CustomAuthPassword)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.CustomAuthPassword == null ^ (object)Object2.CustomAuthPassword == null)
		{
			areEqual = false;
		}
		
		if (Object1.UseLoggedInUserAsSendersEmail.HasValue && Object2.UseLoggedInUserAsSendersEmail.HasValue)
		{
			if (Object1.UseLoggedInUserAsSendersEmail != Object2.UseLoggedInUserAsSendersEmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseLoggedInUserAsSendersEmail.HasValue ^ !Object2.UseLoggedInUserAsSendersEmail.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.UseEmailForSendersEmail.HasValue && Object2.UseEmailForSendersEmail.HasValue)
		{
			if (Object1.UseEmailForSendersEmail != Object2.UseEmailForSendersEmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseEmailForSendersEmail.HasValue ^ !Object2.UseEmailForSendersEmail.HasValue)
		{
			areEqual = false;
		}
		
		if ((object)Object1.SendersEmail != null && (object)Object2.SendersEmail != null)
		{
			if (Object1.SendersEmail != Object2.SendersEmail)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.SendersEmail == null ^ (object)Object2.SendersEmail == null)
		{
			areEqual = false;
		}
		
		if (Object1.UseEmailForRecipientEmail.HasValue && Object2.UseEmailForRecipientEmail.HasValue)
		{
			if (Object1.UseEmailForRecipientEmail != Object2.UseEmailForRecipientEmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseEmailForRecipientEmail.HasValue ^ !Object2.UseEmailForRecipientEmail.HasValue)
		{
			areEqual = false;
		}
		
		if ((object)Object1.RecipientEmail != null && (object)Object2.RecipientEmail != null)
		{
			if (Object1.RecipientEmail != Object2.RecipientEmail)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.RecipientEmail == null ^ (object)Object2.RecipientEmail == null)
		{
			areEqual = false;
		}
		
		if (Object1.UsePropertyForReciptentEmail.HasValue && Object2.UsePropertyForReciptentEmail.HasValue)
		{
			if (Object1.UsePropertyForReciptentEmail != Object2.UsePropertyForReciptentEmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UsePropertyForReciptentEmail.HasValue ^ !Object2.UsePropertyForReciptentEmail.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.ReciptentEmailTypeId.HasValue && Object2.ReciptentEmailTypeId.HasValue)
		{
			if (Object1.ReciptentEmailTypeId != Object2.ReciptentEmailTypeId)
			{
				areEqual = false;
			}
		}
		else if (!Object1.ReciptentEmailTypeId.HasValue ^ !Object2.ReciptentEmailTypeId.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.UseExternalDatasourceForReciptentEmail.HasValue && Object2.UseExternalDatasourceForReciptentEmail.HasValue)
		{
			if (Object1.UseExternalDatasourceForReciptentEmail != Object2.UseExternalDatasourceForReciptentEmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseExternalDatasourceForReciptentEmail.HasValue ^ !Object2.UseExternalDatasourceForReciptentEmail.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.IncludeCc.HasValue && Object2.IncludeCc.HasValue)
		{
			if (Object1.IncludeCc != Object2.IncludeCc)
			{
				areEqual = false;
			}
		}
		else if (!Object1.IncludeCc.HasValue ^ !Object2.IncludeCc.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.UseLoggedInUserAsCcEmail.HasValue && Object2.UseLoggedInUserAsCcEmail.HasValue)
		{
			if (Object1.UseLoggedInUserAsCcEmail != Object2.UseLoggedInUserAsCcEmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseLoggedInUserAsCcEmail.HasValue ^ !Object2.UseLoggedInUserAsCcEmail.HasValue)
		{
			areEqual = false;
		}
		
		if (Object1.UseEmailForCcEmail.HasValue && Object2.UseEmailForCcEmail.HasValue)
		{
			if (Object1.UseEmailForCcEmail != Object2.UseEmailForCcEmail)
			{
				areEqual = false;
			}
		}
		else if (!Object1.UseEmailForCcEmail.HasValue ^ !Object2.UseEmailForCcEmail.HasValue)
		{
			areEqual = false;
		}
		
		if ((object)Object1.CcEmail != null && (object)Object2.CcEmail != null)
		{
			if (Object1.CcEmail != Object2.CcEmail)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.CcEmail == null ^ (object)Object2.CcEmail == null)
		{
			areEqual = false;
		}
		
		if ((object)Object1.ExternalDatasourceName != null && (object)Object2.ExternalDatasourceName != null)
		{
			if (Object1.ExternalDatasourceName != Object2.ExternalDatasourceName)
			{
				areEqual = false;
			}
		}
		else if ((object)Object1.ExternalDatasourceName == null ^ (object)Object2.ExternalDatasourceName == null)
		{
			areEqual = false;
		}
		
		
		return areEqual;
	}
	
	#endregion

	#region Site (for binding)
		
		private ISite _site = null;
		
		/// <summary>
		/// Gets or sets an instance of the class that implements the <see cref='System.ComponentModel.ISite'/> 
		/// interface that is associated with this <see cref='System.ComponentModel.Component'/>.
		/// </summary>
		[XmlIgnore()]
        [SoapIgnore()]
		[Browsable(false)]
		public ISite Site
		{
			get
			{
				return this._site;
			}
			
			set
			{
				this._site = value;
			}
		}
		
		/// <summary>
		/// The <see cref="Disposed"/> event is fired when this Entity instance is disposed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Releases all resources used by the <see cref='System.ComponentModel.Component'/>.
		/// </summary>
		public virtual void Dispose() 
		{
			// The parent link is dropped before the Disposed event is raised.
			this.parentCollection = null;
			
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Invokes the <see cref="Disposed"/> event.
		/// </summary>
		/// <param name="disposing">The disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				EventHandler handler = Disposed;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
	#endregion

	#region Entity State
	/// <summary>
	/// Gets or sets the state of this Entity.
	/// </summary>
	[XmlIgnore, Browsable(false)] 
    public override EntityState EntityState
    {
        get { return entityData.EntityState; }
        set { entityData.EntityState = value; }
    }
    #endregion
    
    #region Entity Tracking		
		/// <summary>
		/// Gets or sets a value indicating an Entity Tracking key for this Entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from the Id at first read and then cached, so a later Id
				// change does not update it. For example, Id 7 gives "BulkEmailProfile|7".
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = new System.Text.StringBuilder("BulkEmailProfile" + "|" + Id.ToString()).ToString();
				return this.entityTrackingKey;
			}
			set 
			{
				// A null assignment is ignored, so the key cannot be cleared once it is set.
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		
	#endregion
		
		#region Override ToString
		/// <summary>
        /// Prints out the Values in the Collection.
        /// </summary>
        /// <returns>Concatenated String representing this Object.</returns>
		public override string ToString()
        {
			// Index 23 is the line break, 24 the runtime type name and 25 the error line, which is
			// empty when Error has no text. The values are formatted with the invariant culture.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{24}{23}" + 
				"- Id: {0}{23}" + 
				"- Name: {1}{23}" + 
				"- UseGmail: {2}{23}" + 
				"- Host: {3}{23}" + 
				"- Port: {4}{23}" + 
				"- UseSsl: {5}{23}" + 
				"- UseWindowsAuth: {6}{23}" + 
				"- UseCustomAuth: {7}{23}" + 
				"- CustomAuthUsername: {8}{23}" + 
				"- CustomAuthPassword: {9}{23}" + 
				"- UseLoggedInUserAsSendersEmail: {10}{23}" + 
				"- UseEmailForSendersEmail: {11}{23}" + 
				"- SendersEmail: {12}{23}" + 
				"- UseEmailForRecipientEmail: {13}{23}" + 
				"- RecipientEmail: {14}{23}" + 
				"- UsePropertyForReciptentEmail: {15}{23}" + 
				"- ReciptentEmailTypeId: {16}{23}" + 
				"- UseExternalDatasourceForReciptentEmail: {17}{23}" + 
				"- IncludeCc: {18}{23}" + 
				"- UseLoggedInUserAsCcEmail: {19}{23}" + 
				"- UseEmailForCcEmail: {20}{23}" + 
				"- CcEmail: {21}{23}" + 
				"- ExternalDatasourceName: {22}{23}{25}"
				, Id,  (object)Name == null ? string.Empty : Name.ToString(), UseGmail.ToString(), (object)Host == null ? string.Empty : Host.ToString(), (object)Port == null ? string.Empty : Port.ToString(), UseSsl.ToString(), UseWindowsAuth.ToString(), UseCustomAuth.ToString(), (object)CustomAuthUsername == null ? string.Empty : CustomAuthUsername.ToString(), (object)CustomAuthPassword == null ? string.Empty : CustomAuthPassword.ToString(), UseLoggedInUserAsSendersEmail.ToString(), UseEmailForSendersEmail.ToString(), (object)SendersEmail == null ? string.Empty : SendersEmail.ToString(), UseEmailForRecipientEmail.ToString(), (object)RecipientEmail == null ? string.Empty : RecipientEmail.ToString(), UsePropertyForReciptentEmail.ToString(), ReciptentEmailTypeId.ToString(), UseExternalDatasourceForReciptentEmail.ToString(), IncludeCc.ToString(), UseLoggedInUserAsCcEmail.ToString(), UseEmailForCcEmail.ToString(), (object)CcEmail == null ? string.Empty : CcEmail.ToString(), (object)ExternalDatasourceName == null ? string.Empty : ExternalDatasourceName.ToString(),
				Environment.NewLine, this.GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
        }
		#endregion
		
		#region OnColumnChanging Events
	
		/// <summary>
        /// Raises the <see cref="ColumnChanging"/> event.
        /// </summary>
        /// <param name="column">The column.</param>
		public virtual void OnColumnChanging(BulkEmailProfileColumn column) 
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
        /// Raises the <see cref="ColumnChanged"/> event.
        /// </summary>
        /// <param name="column">The column.</param>
		public virtual void OnColumnChanged(BulkEmailProfileColumn column) 
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
        /// Raises the <see cref="ColumnChanging"/> event.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="value">The value.</param>
        public virtual void OnColumnChanging(BulkEmailProfileColumn column, object value) 
		{
			if(IsEntityTracked)
			{
				// Outside the Added state, and when the manager does not track changed entities,
				// the first column change removes the entity from tracking.
				if(this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				{
					// This uses the cached field, which may still be null if EntityTrackingKey was
					// never read.
					EntityManager.StopTracking(entityTrackingKey);
				}			
			}
		
			if (!this.SuppressEntityEvents) {
				BulkEmailProfileEventHandler handler = this.ColumnChanging;
				if (handler != null) {
					handler(this, new BulkEmailProfileEventArgs(column, value));
				}
			}
		}

		/// <summary>
        /// Raises the <see cref="ColumnChanged"/> event.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="value">The value.</param>
		public virtual void OnColumnChanged(BulkEmailProfileColumn column, object value) 
		{
			if (!this.SuppressEntityEvents) {
				BulkEmailProfileEventHandler handler = this.ColumnChanged;
				if (handler != null) {
					handler(this, new BulkEmailProfileEventArgs(column, value));
				}
			
				// The parent collection is notified only when events are not suppressed.
				// OnEntityChanged also skips the notice while an edit session is open.
				this.OnEntityChanged();
			}
		}
		#endregion
	
	#region EntityData class

	/// <summary>
    /// Represents the collection of <see cref="BulkEmailProfileEntityData" /> objects. 
    /// This class provides a property that contains a collection of <see cref="BulkEmailProfileEntityData" /> when <see cref="BulkEmailProfileBase" />
    /// has to serialize (Load/Save) or logging the Data locally.
    /// </summary>
	   [Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class BulkEmailProfileEntityData: 
		     ICloneable, ICloneableEx 
    {
		
    public System.Int16 Id = 0; 
    public System.String Name = null; 
    public System.Nullable<System.Boolean> UseGmail = default(System.Nullable<System.Boolean>); 
    public System.String Host = null; 
    public System.String Port = null; 
    public System.Nullable<System.Boolean> UseSsl = default(System.Nullable<System.Boolean>); 
    public System.Nullable<System.Boolean> UseWindowsAuth = default(System.Nullable<System.Boolean>); 
    public System.Nullable<System.Boolean> UseCustomAuth = default(System.Nullable<System.Boolean>); 
    public System.String CustomAuthUsername = null; 
    public System.String CustomAuthPassword = null; 
    public System.Nullable<System.Boolean> UseLoggedInUserAsSendersEmail = default(System.Nullable<System.Boolean>); 
    public System.Nullable<System.Boolean> UseEmailForSendersEmail = default(System.Nullable<System.Boolean>); 
    public System.String SendersEmail = null; 
    public System.Nullable<System.Boolean> UseEmailForRecipientEmail = default(System.Nullable<System.Boolean>); 
    public System.String RecipientEmail = null; 
    public System.Nullable<System.Boolean> UsePropertyForReciptentEmail = default(System.Nullable<System.Boolean>); 
    public System.Nullable<System.Int16> ReciptentEmailTypeId = default(System.Nullable<System.Int16>); 
    public System.Nullable<System.Boolean> UseExternalDatasourceForReciptentEmail = default(System.Nullable<System.Boolean>); 
    public System.Nullable<System.Boolean> IncludeCc = default(System.Nullable<System.Boolean>); 
    public System.Nullable<System.Boolean> UseLoggedInUserAsCcEmail = default(System.Nullable<System.Boolean>); 
    public System.Nullable<System.Boolean> UseEmailForCcEmail = default(System.Nullable<System.Boolean>); 
    public System.String CcEmail = null; 
    public System.String ExternalDatasourceName = null; 
	
			private TList<BulkEmailTemplate> _bulkEmailTemplateEmailProfileId;
			public TList<BulkEmailTemplate> BulkEmailTemplateCollection
			{
		get
		{
			// The list is created on first read, so the getter never returns null.
			if (_bulkEmailTemplateEmailProfileId == null)
			{
					_bulkEmailTemplateEmailProfileId= new TList<BulkEmailTemplate>();
			}
					
			return _bulkEmailTemplateEmailProfileId;
		}
		set
		{
			_bulkEmailTemplateEmailProfileId = value;
		}
		}
	
    /// <summary>
    /// Creates a Copy of the current entity.
    /// </summary>
    /// <returns>A copy of the current Entity.</returns>
    public object Clone()
    {
		BulkEmailProfileEntityData copy = new BulkEmailProfileEntityData();
            copy.Id = this.Id;
            copy.Name = this.Name;
            copy.UseGmail = this.UseGmail;
            copy.Host = this.Host;
            copy.Port = this.Port;
            copy.UseSsl = this.UseSsl;
            copy.UseWindowsAuth = this.UseWindowsAuth;
            copy.UseCustomAuth = this.UseCustomAuth;
            copy.CustomAuthUsername = this.CustomAuthUsername;
            copy.CustomAuthPassword = this.CustomAuthPassword;
            copy.UseLoggedInUserAsSendersEmail = this.UseLoggedInUserAsSendersEmail;
            copy.UseEmailForSendersEmail = this.UseEmailForSendersEmail;
            copy.SendersEmail = this.SendersEmail;
            copy.UseEmailForRecipientEmail = this.UseEmailForRecipientEmail;
            copy.RecipientEmail = this.RecipientEmail;
            copy.UsePropertyForReciptentEmail = this.UsePropertyForReciptentEmail;
            copy.ReciptentEmailTypeId = this.ReciptentEmailTypeId;
            copy.UseExternalDatasourceForReciptentEmail = this.UseExternalDatasourceForReciptentEmail;
            copy.IncludeCc = this.IncludeCc;
            copy.UseLoggedInUserAsCcEmail = this.UseLoggedInUserAsCcEmail;
            copy.UseEmailForCcEmail = this.UseEmailForCcEmail;
            copy.CcEmail = this.CcEmail;
            copy.ExternalDatasourceName = this.ExternalDatasourceName;
		// This path copies the template collection only when it has already been created. Reading
		// the property here would otherwise create an empty list.
		if (this._bulkEmailTemplateEmailProfileId != null)
			copy.BulkEmailTemplateCollection = (TList<BulkEmailTemplate>) BulkEmailProfileBase.MakeCopyOf(this.BulkEmailTemplateCollection);
		copy.EntityState = this.EntityState;
		return copy;
    }
	
	/// <summary>
    /// Creates a Copy of the current entity.
    /// </summary>
    /// <param name="existingCopies">The existing copies of the other entities in the object graph.</param>
    /// <returns>A copy of the current Entity.</returns>
    public object Clone(IDictionary existingCopies)
    {
		if(existingCopies == null)
		{
			existingCopies = new Hashtable();
		}
		
		BulkEmailProfileEntityData copy = new BulkEmailProfileEntityData();
            copy.Id = this.Id;
            copy.Name = this.Name;
            copy.UseGmail = this.UseGmail;
            copy.Host = this.Host;
            copy.Port = this.Port;
            copy.UseSsl = this.UseSsl;
            copy.UseWindowsAuth = this.UseWindowsAuth;
            copy.UseCustomAuth = this.UseCustomAuth;
            copy.CustomAuthUsername = this.CustomAuthUsername;
            copy.CustomAuthPassword = this.CustomAuthPassword;
            copy.UseLoggedInUserAsSendersEmail = this.UseLoggedInUserAsSendersEmail;
            copy.UseEmailForSendersEmail = this.UseEmailForSendersEmail;
            copy.SendersEmail = this.SendersEmail;
            copy.UseEmailForRecipientEmail = this.UseEmailForRecipientEmail;
            copy.RecipientEmail = this.RecipientEmail;
            copy.UsePropertyForReciptentEmail = this.UsePropertyForReciptentEmail;
            copy.ReciptentEmailTypeId = this.ReciptentEmailTypeId;
            copy.UseExternalDatasourceForReciptentEmail = this.UseExternalDatasourceForReciptentEmail;
            copy.IncludeCc = this.IncludeCc;
            copy.UseLoggedInUserAsCcEmail = this.UseLoggedInUserAsCcEmail;
            copy.UseEmailForCcEmail = this.UseEmailForCcEmail;
            copy.CcEmail = this.CcEmail;
            copy.ExternalDatasourceName = this.ExternalDatasourceName;
			// Unlike the overload above, this reads the property, which creates an empty template
			// list on the source if none existed.
			copy.BulkEmailTemplateCollection = (TList<BulkEmailTemplate>) BulkEmailProfileBase.MakeCopyOf(this.BulkEmailTemplateCollection, existingCopies);
		copy.EntityState = this.EntityState;
		return copy;
    }
	
		[XmlIgnore()]
		[Browsable(false)]
		public EntityState EntityState 
		{ 
			get
			{
				return this.currentEntityState;
			}
			set 
			{
				this.currentEntityState = value;
			}
		}
		
		/// <summary>
		/// New data starts as Added, so a freshly constructed entity is treated as an insert until
		/// its state is changed.
		/// </summary>
		private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
    }    
	#endregion
	}
}
