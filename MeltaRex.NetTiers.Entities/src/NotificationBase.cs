using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.Design.Serialization;

#region NetTiers
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Base Entity Class.
	/// </summary>
	[Serializable]
	[DataObject()]
	[CLSCompliant(true)]
	public abstract class NotificationBase : EntityBase, INotification, System.ICloneable, ICloneableEx, IComparable, IEntityId<NotificationKey>, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.ComponentModel.INotifyPropertyChanged
	{		
		#region Variable Declarations

		/// <summary>
		/// entityData holds the live values, _originalData holds the last accepted values, and
		/// backupData is the snapshot used during a binding edit.
		/// </summary>
		private NotificationBase.NotificationEntityData entityData;
		private NotificationBase.NotificationEntityData _originalData;
		private NotificationBase.NotificationEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<Notification> parentCollection;	
		private NotificationKey _entityId;
		private bool inTxn = false;
		#endregion
		
		#region Constructors	
		
        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationBase"/> class.
        /// </summary>
		public NotificationBase()
		{ 
			entityData = new NotificationBase.NotificationEntityData();
			backupData = null;
		}
		
        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationBase"/> class.
        /// </summary>
		public NotificationBase(System.String _message, System.Boolean _isRead, System.Boolean _isOpened, System.Nullable<System.Int16> _sentByUserId, System.Nullable<System.Int16> _sentToUserId, System.Nullable<System.Int16> _savedSearchId, System.Nullable<System.DateTime> _sentOn, System.Nullable<System.DateTime> _recievedOn)
		{ 
			entityData = new NotificationBase.NotificationEntityData();		
			backupData = null;
			this.Message = _message;
			this.IsRead = _isRead;
			this.IsOpened = _isOpened;
			this.SentByUserId = _sentByUserId;
			this.SentToUserId = _sentToUserId;
			this.SavedSearchId = _savedSearchId;
			this.SentOn = _sentOn;
			this.RecievedOn = _recievedOn;
		}
		
        /// <summary>
		/// Creates a new <see cref="Notification"/> instance.
		/// </summary>
        public static Notification CreateNotification(System.String _message, System.Boolean _isRead, System.Boolean _isOpened, System.Nullable<System.Int16> _sentByUserId, System.Nullable<System.Int16> _sentToUserId, System.Nullable<System.Int16> _savedSearchId, System.Nullable<System.DateTime> _sentOn, System.Nullable<System.DateTime> _recievedOn)
		{
			Notification newNotification = new Notification();
			newNotification.Message = _message;
			newNotification.IsRead = _isRead;
			newNotification.IsOpened = _isOpened;
			newNotification.SentByUserId = _sentByUserId;
			newNotification.SentToUserId = _sentToUserId;
			newNotification.SavedSearchId = _savedSearchId;
			newNotification.SentOn = _sentOn;
			newNotification.RecievedOn = _recievedOn;
			return newNotification;
		}
		
		#endregion Constructors
		
		#region Properties	
			
		///<summary>
		///Id.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Id is required")]
		[DataObjectField(true, true, false)]
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Int16 Id
		{
			get { return entityData.Id; }
			
			set
			{
				// Setting the same value returns early, so no events fire and EntityState stays as
				// it was.
				if ( entityData.Id == value )
					return;

				OnPropertyChanging("Id");
				OnColumnChanging(NotificationColumn.Id, entityData.Id);
				entityData.Id = value;
				
				// Modify the Entity Id
				EntityId.Id = value;

				// Only Unchanged moves to Changed. Added and Deleted keep their state, so a new
				// row still inserts after edits.
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}

		///<summary>
		///Message.
		///</summary>
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.String Message
		{
			get { return entityData.Message; }
			
			set
			{
				if ( entityData.Message == value  )
					return;

				// Changing events fire before the store, with the old value; Changed events fire
				// after, with the new one.
				OnPropertyChanging("Message");
				OnColumnChanging(NotificationColumn.Message, entityData.Message);
				entityData.Message = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.Message, entityData.Message);
				OnPropertyChanged("Message");
			}
		}

		///<summary>
		///IsRead.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "IsRead is required")]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Boolean IsRead
		{
			get { return entityData.IsRead; }
			
			set
			{
				if ( entityData.IsRead == value )
					return;

				OnPropertyChanging("IsRead");
				OnColumnChanging(NotificationColumn.IsRead, entityData.IsRead);
				entityData.IsRead = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.IsRead, entityData.IsRead);
				OnPropertyChanged("IsRead");
			}
		}

		///<summary>
		///IsOpened.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "IsOpened is required")]
		[DataObjectField(false, false, false)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Boolean IsOpened
		{
			get { return entityData.IsOpened; }
			
			set
			{
				if ( entityData.IsOpened == value )
					return;

				OnPropertyChanging("IsOpened");
				OnColumnChanging(NotificationColumn.IsOpened, entityData.IsOpened);
				entityData.IsOpened = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.IsOpened, entityData.IsOpened);
				OnPropertyChanged("IsOpened");
			}
		}

		///<summary>
		///SentByUserId.
		///</summary>
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Nullable<System.Int16> SentByUserId
		{
			get { return entityData.SentByUserId; }
			
			set
			{
				if ( entityData.SentByUserId == value  )
					return;

				OnPropertyChanging("SentByUserId");
				OnColumnChanging(NotificationColumn.SentByUserId, entityData.SentByUserId);
				entityData.SentByUserId = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.SentByUserId, entityData.SentByUserId);
				OnPropertyChanged("SentByUserId");
			}
		}

		///<summary>
		///SentToUserId.
		///</summary>
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Nullable<System.Int16> SentToUserId
		{
			get { return entityData.SentToUserId; }
			
			set
			{
				if ( entityData.SentToUserId == value  )
					return;

				OnPropertyChanging("SentToUserId");
				OnColumnChanging(NotificationColumn.SentToUserId, entityData.SentToUserId);
				entityData.SentToUserId = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.SentToUserId, entityData.SentToUserId);
				OnPropertyChanged("SentToUserId");
			}
		}

		///<summary>
		///SavedSearchId.
		///</summary>
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Nullable<System.Int16> SavedSearchId
		{
			get { return entityData.SavedSearchId; }
			
			set
			{
				if ( entityData.SavedSearchId == value  )
					return;

				OnPropertyChanging("SavedSearchId");
				OnColumnChanging(NotificationColumn.SavedSearchId, entityData.SavedSearchId);
				entityData.SavedSearchId = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.SavedSearchId, entityData.SavedSearchId);
				OnPropertyChanged("SavedSearchId");
			}
		}

		///<summary>
		///SentOn.
		///</summary>
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Nullable<System.DateTime> SentOn
		{
			get { return entityData.SentOn; }
			
			set
			{
				if ( entityData.SentOn == value  )
					return;

				OnPropertyChanging("SentOn");
				OnColumnChanging(NotificationColumn.SentOn, entityData.SentOn);
				entityData.SentOn = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.SentOn, entityData.SentOn);
				OnPropertyChanged("SentOn");
			}
		}

		///<summary>
		///RecievedOn.
		///</summary>
		[DataObjectField(false, false, true)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual System.Nullable<System.DateTime> RecievedOn
		{
			get { return entityData.RecievedOn; }
			
			set
			{
				if ( entityData.RecievedOn == value  )
					return;

				OnPropertyChanging("RecievedOn");
				OnColumnChanging(NotificationColumn.RecievedOn, entityData.RecievedOn);
				entityData.RecievedOn = value;

				
				
				
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(NotificationColumn.RecievedOn, entityData.RecievedOn);
				OnPropertyChanged("RecievedOn");
			}
		}
		

		
		///<summary>
		///SavedSearchId.
		///</summary>
		[BindableAttribute(BindableSupport.Yes)]
		[XmlIgnore()]
		[Browsable(false)] 
		public virtual Search SavedSearchIdSource
		{
			// Linked records live inside entityData, so BeginEdit, CancelEdit and clones carry
			// them along. Setting one raises no events and leaves the state alone.
			get { return entityData.SavedSearchIdSource; }
			set { entityData.SavedSearchIdSource = value; }
		}
		
		///<summary>
		///SentToUserId.
		///</summary>
		[BindableAttribute(BindableSupport.Yes)]
		[XmlIgnore()]
		[Browsable(false)] 
		public virtual UserInfo SentToUserIdSource
		{
			get { return entityData.SentToUserIdSource; }
			set { entityData.SentToUserIdSource = value; }
		}
		
		///<summary>
		///SentByUserId.
		///</summary>
		[BindableAttribute(BindableSupport.Yes)]
		[XmlIgnore()]
		[Browsable(false)] 
		public virtual UserInfo SentByUserIdSource
		{
			get { return entityData.SentByUserIdSource; }
			set { entityData.SentByUserIdSource = value; }
		}
		#endregion Properties
	
		#region Misc Methods
		
		/// <summary>
		/// Method called when a new instance of <see cref="Notification"/> class is created. 
        /// </summary>
		protected override void AddValidationRules()
        {
        }
		#endregion 
		
		#region Table Name
		
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Notification"; }
		}
		
		#endregion
		
		#region Table TableColumns

		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			// Order matches the NotificationColumn use in the setters and in ToString.
			get { return new string[]{"Id", "Message", "IsRead", "IsOpened", "SentByUserId", "SentToUserId", "SavedSearchId", "SentOn", "RecievedOn"}; }
		}
		
		#endregion
		#region Events triggers
		/// <summary>
		/// Represents the method that handles the <see cref="E:CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when the AddNew() is cancelled (from IEditableObject interface).
		/// </summary>
		[field:NonSerialized]
		public event NotificationBase.CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="E:CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// No event is raised while entity events are suppressed.
			if(!this.SuppressEntityEvents)
			{
				NotificationBase.CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion Events triggers
		#region IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls keep the first snapshot. Only the first call since the last
			// End or Cancel takes a copy, so CancelEdit returns to the state before the outermost
			// edit began.
			if ( !inTxn ) 
			{
				// The clone also copies the linked source records by way of ICloneable, not just
				// the scalar columns.
				this.backupData = this.entityData.Clone() as NotificationEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{	
			if ( inTxn ) 
			{
				// Restores the snapshot taken by BeginEdit by swapping the whole data object,
				// which also brings back EntityState and the linked source records. No change
				// events are raised for the restored values.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row added through binding and then cancelled is pulled out of its owning list.
				// Without this, the list keeps an empty entity that was never committed.
				if ( this.bindingIsNew ) 
				{
					if ( parentCollection!= null )
						parentCollection.Remove(this as Notification);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if ( inTxn ) 
			{
				this.backupData = null;
				// IsDirty decides whether the edit counts. A new binding row becomes Added only if
				// something was set; an existing unchanged entity becomes Changed.
				if ( this.IsDirty )
				{
					if ( this.bindingIsNew )
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
						this.EntityState = EntityState.Changed;
				}

				// Cleared even when nothing changed, so a later CancelEdit on this committed row
				// will not remove it from the list.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion IEditableObject Members

		#region ICloneable Members


		/// <summary>
		/// Gets or sets the parent collection.
		/// </summary>
		/// <value></value>
		[XmlIgnore]
		[Browsable(false)]
		#region ParentCollection

		public override object ParentCollection
		{
			get { return parentCollection; }
			// Anything that is not a TList of Notification is stored as null.
			set { parentCollection = value as TList<Notification>; }
		}
		#endregion

		/// <summary>
		/// Triggers the parent collection's EntityChanged() event (<see cref="TList{T}.EntityChanged"/>) if the record is not in the process of being added (note: BeginEdit/EndEdit)
		/// and the <see cref="EntityBase.SuppressEntityEvents"/> property is false.
		/// </summary>
		#region OnEntityChanged

		private void OnEntityChanged() 
		{
			// Collection notifications are held back while a binding edit is open, so the list
			// sees one change at EndEdit time rather than one per keystroke. They are also held
			// back while entity events are suppressed.
			if ( !SuppressEntityEvents && !inTxn )
			{
				if ( parentCollection != null ) 
				{
					parentCollection.EntityChanged(this as Notification);
				}
			}
		}
		
		#endregion
	
		/// <summary>
		/// Creates a new instance of the <see cref="Notification"/> class and copies the property values of the current instance.
		/// </summary>
		#region Copy

		protected virtual Notification Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}	
			Notification copy = new Notification();
			// The copy is registered before the linked records are copied, so a cycle that leads
			// back to this entity reuses this copy instead of recursing forever. Adding the same
			// source twice to one dictionary throws ArgumentException.
			existingCopies.Add(this, copy);
				// Events are silenced so the property sets below raise no column or collection
				// events on the fresh copy.
				copy.SuppressEntityEvents = true;
					// Setting Id also rewrites the copy's EntityId key, and each set marks the
					// state. The state is then replaced by the source state at the end.
					copy.Id = this.Id;
					copy.Message = this.Message;
					copy.IsRead = this.IsRead;
					copy.IsOpened = this.IsOpened;
					copy.SentByUserId = this.SentByUserId;
					copy.SentToUserId = this.SentToUserId;
					copy.SavedSearchId = this.SavedSearchId;
					copy.SentOn = this.SentOn;
					copy.RecievedOn = this.RecievedOn;
					// A source record already copied in this pass is reused, so shared references
					// stay shared in the copy graph. A null source gives a null copy.
					if (this.SavedSearchIdSource != null && existingCopies.Contains(this.SavedSearchIdSource))
						copy.SavedSearchIdSource = existingCopies[this.SavedSearchIdSource] as Search;
					else
						copy.SavedSearchIdSource = MakeCopyOf(this.SavedSearchIdSource, existingCopies) as Search;
					if (this.SentToUserIdSource != null && existingCopies.Contains(this.SentToUserIdSource))
						copy.SentToUserIdSource = existingCopies[this.SentToUserIdSource] as UserInfo;
					else
						copy.SentToUserIdSource = MakeCopyOf(this.SentToUserIdSource, existingCopies) as UserInfo;
					if (this.SentByUserIdSource != null && existingCopies.Contains(this.SentByUserIdSource))
						copy.SentByUserIdSource = existingCopies[this.SentByUserIdSource] as UserInfo;
					else
						copy.SentByUserIdSource = MakeCopyOf(this.SentByUserIdSource, existingCopies) as UserInfo;
					// Applied last, because the setters above may have changed the copy's state.
					copy.EntityState = this.EntityState;
					copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="Notification"/> class and copies the property values of the current instance.
		/// </summary>
		public virtual Notification Copy()
		{
			return this.Copy(null);
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance. 
		/// </summary>
		/// <remarks>This uses the class <see cref="Copy()">Copy()</see> method.</remarks>
		/// <returns></returns>
		public object Clone()
		{
			// Same shallow-to-graph copy as Copy(); the returned copy holds no parent collection
			// and no binding edit.
			return this.Copy(null);
		}
		#endregion Clone Methods	
		
		#endregion
		
		#region ICloneableEx Members

		/// <summary>
		/// Returns a new entity object with a copy of its own property values, recursing through all depths of objects.
		/// In other words, if for example it has a reference to itself eventually, that VALUE is copied too, 
		/// while the object and its reference point to its copy.
		/// </summary>
		/// <returns></returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		#region MakeCopyOf
		/// <summary>
		/// Makes a copy of the object if it is an <see cref="ICloneable"/> object,
		/// otherwise throws a <see cref="NotSupportedException"/>.
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			// Anything neither null nor cloneable stops the whole copy with this exception.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Makes a copy of the object if it is an <see cref="ICloneableEx"/> or <see cref="ICloneable"/> object,
		/// otherwise throws a <see cref="NotSupportedException"/>.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="existingCopies">Dictionary of existing copies to prevent relinking reference objects.</param>
		/// <returns></returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// ICloneableEx is tried first so the dictionary of copies is passed through. A plain
			// ICloneable object is copied without it, which breaks shared-reference reuse below
			// that point.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			if (x is ICloneable) 
			{
				return ((ICloneable)x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion

		#endregion
		#region DeepCopy

		/// <summary>
		/// Creates a new instance of the <see cref="Notification"/> class and copies the property values of the current instance recursively.
		/// </summary>
		/// <returns>A new <see cref="Notification"/> object that is a deep copy of the current instance.</returns>
		public virtual Notification DeepCopy()
		{
			return EntityHelper.Clone<Notification>(this as Notification);
		}
		#endregion  DeepCopy

		#region CancelChanges

		/// <summary>
		/// Reverts all changes made to the entity since it was loaded, the last <c>AcceptChanges()</c> call or this <c>CancelChanges()</c> call.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Closes any open binding edit first. Without this, an open BeginEdit snapshot would
			// remain and a later CancelEdit would overwrite the reverted values.
			obj.CancelEdit();
			
			entityData = null;	
			
			if (this._originalData != null) 
			{
				// Reverts to a clone of the accepted values, so later edits cannot alter the saved
				// original. Without a prior AcceptChanges the entity resets to empty defaults,
				// with EntityState Added.
				entityData = this._originalData.Clone() as NotificationEntityData;
			}
			else
			{
				entityData = new NotificationEntityData();
			}
		}
		#endregion Clone Methods

		#region AcceptChanges

		/// <summary>
		/// Accepts the current property values and keeps a copy of them as the original values.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges ();

			this._originalData = null;				
			// The snapshot is a clone, not a reference. Later setters write into entityData and
			// must not touch the baseline that IsPropertyChanged and HasDataChanged compare
			// against.
			this._originalData = this.entityData.Clone() as NotificationEntityData;
		}
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
		/// Checks whether the specified property value has changed since the last <c>AcceptChanges()</c> call.
        /// </summary>
		/// <value>new value differs from old value</value> 
		/// <remarks>This uses an <see cref="NotificationColumn">enumeration</see> to specify the column.</remarks>
		public bool IsPropertyChanged(NotificationColumn column)
		{
			// With no snapshot from AcceptChanges, every column counts as changed.
			if (_originalData == null)
				return true;
			switch (column)
			{
				case NotificationColumn.Id:
					return entityData.Id != _originalData.Id;
				case NotificationColumn.Message:
					return entityData.Message != _originalData.Message;
				case NotificationColumn.IsRead:
					return entityData.IsRead != _originalData.IsRead;
				case NotificationColumn.IsOpened:
					return entityData.IsOpened != _originalData.IsOpened;
				case NotificationColumn.SentByUserId:
					// Null on exactly one side counts as changed. When both have a value, the
					// Int16 values are compared. For example, 5 against null gives true, null
					// against null gives false, and 5 against 5 gives false.
					return ((entityData.SentByUserId == null && _originalData.SentByUserId != null) || (entityData.SentByUserId != null && _originalData.SentByUserId == null)) || ((entityData.SentByUserId != null && _originalData.SentByUserId != null) && (int)entityData.SentByUserId != _originalData.SentByUserId);
				case NotificationColumn.SentToUserId:
					return ((entityData.SentToUserId == null && _originalData.SentToUserId != null) || (entityData.SentToUserId != null && _originalData.SentToUserId == null)) || ((entityData.SentToUserId != null && _originalData.SentToUserId != null) && (int)entityData.SentToUserId != _originalData.SentToUserId);
				case NotificationColumn.SavedSearchId:
					return ((entityData.SavedSearchId == null && _originalData.SavedSearchId != null) || (entityData.SavedSearchId != null && _originalData.SavedSearchId == null)) || ((entityData.SavedSearchId != null && _originalData.SavedSearchId != null) && (int)entityData.SavedSearchId != _originalData.SavedSearchId);
				case NotificationColumn.SentOn:
					return ((entityData.SentOn == null && _originalData.SentOn != null) || (entityData.SentOn != null && _originalData.SentOn == null)) || ((entityData.SentOn != null && _originalData.SentOn != null) && (DateTime)entityData.SentOn != _originalData.SentOn);
				case NotificationColumn.RecievedOn:
					return ((entityData.RecievedOn == null && _originalData.RecievedOn != null) || (entityData.RecievedOn != null && _originalData.RecievedOn == null)) || ((entityData.RecievedOn != null && _originalData.RecievedOn != null) && (DateTime)entityData.RecievedOn != _originalData.RecievedOn);
				default:
					return false;
			}
		}

		/// <summary>
		/// Checks whether the specified property value has changed since the last <c>AcceptChanges()</c> call.
		/// </summary>
		/// <value>new value differs from old value</value> 
		/// <remarks>This uses a <see cref="string">string</see> to specify the column.</remarks>
		public override bool IsPropertyChanged(string columnName)
		{	
			// The name must match a NotificationColumn member. Names that map to a column outside
			// the switch return false.
			return IsPropertyChanged(EntityHelper.GetEnumValue<NotificationColumn>(columnName));
		}
		#endregion		

		#region HasDataChanged
		
		/// <summary>
		/// Checks whether any property value has changed since the last <c>AcceptChanges()</c> call.
		/// </summary>
		/// <value>any properties are different</value> 
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
			
			// Same rules as IsPropertyChanged, applied to all columns.
			hasDataChanged = hasDataChanged || entityData.Id != _originalData.Id;
			hasDataChanged = hasDataChanged || entityData.Message != _originalData.Message;
			hasDataChanged = hasDataChanged || entityData.IsRead != _originalData.IsRead;
			hasDataChanged = hasDataChanged || entityData.IsOpened != _originalData.IsOpened;
			hasDataChanged = hasDataChanged || ((entityData.SentByUserId == null && _originalData.SentByUserId != null) || (entityData.SentByUserId != null && _originalData.SentByUserId == null)) || ((entityData.SentByUserId != null && _originalData.SentByUserId != null) && (int)entityData.SentByUserId != _originalData.SentByUserId);
			hasDataChanged = hasDataChanged || ((entityData.SentToUserId == null && _originalData.SentToUserId != null) || (entityData.SentToUserId != null && _originalData.SentToUserId == null)) || ((entityData.SentToUserId != null && _originalData.SentToUserId != null) && (int)entityData.SentToUserId != _originalData.SentToUserId);
			hasDataChanged = hasDataChanged || ((entityData.SavedSearchId == null && _originalData.SavedSearchId != null) || (entityData.SavedSearchId != null && _originalData.SavedSearchId == null)) || ((entityData.SavedSearchId != null && _originalData.SavedSearchId != null) && (int)entityData.SavedSearchId != _originalData.SavedSearchId);
			hasDataChanged = hasDataChanged || ((entityData.SentOn == null && _originalData.SentOn != null) || (entityData.SentOn != null && _originalData.SentOn == null)) || ((entityData.SentOn != null && _originalData.SentOn != null) && (DateTime)entityData.SentOn != _originalData.SentOn);
			hasDataChanged = hasDataChanged || ((entityData.RecievedOn == null && _originalData.RecievedOn != null) || (entityData.RecievedOn != null && _originalData.RecievedOn == null)) || ((entityData.RecievedOn != null && _originalData.RecievedOn != null) && (DateTime)entityData.RecievedOn != _originalData.RecievedOn);

			return hasDataChanged;
		}
		
		#endregion HasDataChanged
		
		#region GetOriginalEntity

		/// <summary>
		/// Creates a new instance of the <see cref="Notification"/> class 
		/// with the property values of the last Acceptchanges call.
		/// </summary>
		/// <returns></returns>
		public Notification GetOriginalEntity()
		{
			// Id is not passed to CreateNotification, so the original entity comes back with Id 0
			// and EntityState Added. Without a snapshot, the current values are copied instead.
			if (this._originalData != null)
				return CreateNotification(this._originalData.Message, this._originalData.IsRead, this._originalData.IsOpened, this._originalData.SentByUserId, this._originalData.SentToUserId, this._originalData.SavedSearchId, this._originalData.SentOn, this._originalData.RecievedOn);
			else
				return (Notification)this.Clone();
		}
		#endregion

		#region IEntityMethods Members

override public bool Equals(object Object1)
{
	 // DBNull and other types are never equal. Any NotificationBase subtype is compared by column
	 // values alone.
	 if(Object1 != null && Object1 != DBNull.Value && Object1 is NotificationBase)
	{
		return ValueEquals(this, (NotificationBase)Object1);
	}
	return false;
}

public override int GetHashCode()
{   
   // Hashes every column value, so an entity's hash changes whenever a property is edited. Do not
   // edit entities while they are keys in a hashed collection.
   return (Id.GetHashCode() ^
	(Message == null ? String.Empty : Message.ToString()).GetHashCode() ^
	IsRead.GetHashCode() ^
	IsOpened.GetHashCode() ^
	(!SentByUserId.HasValue ? String.Empty : SentByUserId.ToString()).GetHashCode() ^
	(!SentToUserId.HasValue ? String.Empty : SentToUserId.ToString()).GetHashCode() ^
	(!SavedSearchId.HasValue ? String.Empty : SavedSearchId.ToString()).GetHashCode() ^
	(!SentOn.HasValue ? String.Empty : SentOn.ToString()).GetHashCode() ^
	(!RecievedOn.HasValue ? String.Empty : RecievedOn.ToString()).GetHashCode());   
}

/// <summary>
/// Determines if two  values are equal.
/// </summary>
/// <param name="toObject"></param>
/// <returns>true if the values are equal.</returns>
public virtual bool Equals(NotificationBase toObject)
{
	if (toObject == null) return false;
	return ValueEquals(this, toObject);
}

/// <summary>
/// Determines if two  objects have equal values.
/// </summary>
/// <param name="Object1"></param>
/// <returns>true if the values are equal.</returns>
public static bool ValueEquals(NotificationBase Object1, NotificationBase Object2)
{
	// both are null
	if (Object1 == null && Object2 == null) return true;
	// one is null the other isn't
	else if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null)) return false;
	
	bool equal = true;
		// All nine columns take part, Id included, and the linked source records are ignored. Two
		// entities with matching values are equal even when their states differ.
		if (Object1.Id != Object2.Id) equal = false;
		if (Object1.Message != null && Object2.Message != null)
	{	
		if (Object1.Message != Object2.Message) equal = false;
	}
	else
	{
		if ((Object1.Message != null && Object2.Message == null) || (Object1.Message == null && Object2.Message != null))
		{	
			equal = false;
		}
	}
		if (Object1.IsRead != Object2.IsRead) equal = false;
		if (Object1.IsOpened != Object2.IsOpened) equal = false;
		if (Object1.SentByUserId != null && Object2.SentByUserId != null)
	{	
		// The cast to int only widens the value. Null on both sides counts as equal through the
		// else branch.
		if ((int)Object1.SentByUserId != Object2.SentByUserId) equal = false;
	}
	else
	{
		if ((Object1.SentByUserId != null && Object2.SentByUserId == null) || (Object1.SentByUserId == null && Object2.SentByUserId != null))
		{	
			equal = false;
		}
	}
		if (Object1.SentToUserId != null && Object2.SentToUserId != null)
	{	
		if ((int)Object1.SentToUserId != Object2.SentToUserId) equal = false;
	}
	else
	{
		if ((Object1.SentToUserId != null && Object2.SentToUserId == null) || (Object1.SentToUserId == null && Object2.SentToUserId != null))
		{	
			equal = false;
		}
	}
		if (Object1.SavedSearchId != null && Object2.SavedSearchId != null)
	{	
		if ((int)Object1.SavedSearchId != Object2.SavedSearchId) equal = false;
	}
	else
	{
		if ((Object1.SavedSearchId != null && Object2.SavedSearchId == null) || (Object1.SavedSearchId == null && Object2.SavedSearchId != null))
		{	
			equal = false;
		}
	}
		if (Object1.SentOn != null && Object2.SentOn != null)
	{	
		if (Object1.SentOn != Object2.SentOn) equal = false;
	}
	else
	{
		if ((Object1.SentOn != null && Object2.SentOn == null) || (Object1.SentOn == null && Object2.SentOn != null))
		{	
			equal = false;
		}
	}
		if (Object1.RecievedOn != null && Object2.RecievedOn != null)
	{	
		if (Object1.RecievedOn != Object2.RecievedOn) equal = false;
	}
	else
	{
		if ((Object1.RecievedOn != null && Object2.RecievedOn == null) || (Object1.RecievedOn == null && Object2.RecievedOn != null))
		{	
			equal = false;
		}
	}
	
	return equal;
}


	#region IComparable Members

	public virtual int CompareTo(object obj)
	{
		throw new NotImplementedException();
	}
	#endregion
	
	/// <summary>
	/// Gets or sets the <see cref="ISite"/> associated with the <see cref="IComponent"/>.
	/// </summary>
	/// <value></value>
	/// <returns>The <see cref="ISite"/> object associated with the component; or null, if the component does not have a site.
	/// </returns>
	[XmlIgnore]
	[SoapIgnore]
	[Browsable(false)]
	public System.ComponentModel.ISite Site
	{
		get{return _site;}
		set{_site = value;}
	}

	private System.ComponentModel.ISite _site = null;

	/// <summary>
	/// Occurs when the component is disposed by a call to the <see cref="M:System.ComponentModel.IComponent.Dispose"/> method.
	/// </summary>
	[field:NonSerialized]
	public event EventHandler Disposed;
	
	/// <summary>
	/// Releases all resources used by the entity.
	/// </summary>
	public virtual void Dispose()
	{
		// The owning list link is cut before Disposed fires, so handlers no longer reach the
		// collection through this entity.
		this.parentCollection = null;
		this.Dispose(true);		
		GC.SuppressFinalize(this);
	}
	
	/// <summary>
	/// Raises the <see cref="E:Disposed"/> event when disposing.
	/// </summary>
	/// <param name="disposing"></param>
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			EventHandler handler = Disposed;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}
	#endregion IEntityMethods Members
	
	#region IEntityId Members

	/// <summary>
	/// Gets or sets the Entity ID for the entity.
	/// </summary>
	/// <value>The key.</value>
	#region EntityId

	[XmlIgnore]
	public virtual NotificationKey EntityId
	{
		get
		{
			// Built lazily around this entity. An assigned key is first bound to this entity so
			// both stay linked.
			if( _entityId == null )
			{
				_entityId = new NotificationKey(this);
			}
			
			return _entityId;
		}
		set
		{
			if ( value != null )
			{
				value.Entity = this;
			}
			_entityId = value;
		}
	}
	#endregion
	#endregion

	#region IEntity Members
	/// <summary>
	/// Gets or Sets the EntityState, which determines what data access operation
	/// should be performed when the entity is saved.
	/// </summary>
	#region EntityState

	[Browsable(false)]
	[XmlIgnore]
	public override EntityState EntityState
	{
		get {return entityData.EntityState;}
		set
		{
			entityData.EntityState = value;
		}
	}
	#endregion
	/// <summary>
	/// Gets the entity tracking key used by the EntityManager to monitor changes to this object.
	/// </summary>
	/// <value>The entity tracking key.</value>
	#region EntityTrackingKey

	[XmlIgnore]
	public override string EntityTrackingKey
	{
		get
		{
			// The key is built once from the Id at first read and then cached. A later Id change
			// does not update it. For example, Id 7 gives "Notification|7".
			if ( entityTrackingKey == null )
				entityTrackingKey = new StringBuilder("Notification").Append("|").Append( this.Id.ToString() ).ToString();
				
			return entityTrackingKey;
		}
		set
		{
			// A null assignment is ignored, so the key cannot be cleared back to lazy rebuilding.
			if ( value != null ) 
				entityTrackingKey = value;
		}
	}
	#endregion

	/// <summary>
	/// Returns a formatted string highlighting the entity type and showing all the properties and their values.
	/// </summary>
	/// <returns>The property values formatted in a string.</returns>
	#region ToString Method

	public override string ToString()
	{
		// Index 10 is the type name and 9 is the newline. Index 11 adds an error line only when
		// Error is not empty.
		return String.Concat(
				String.Format(CultureInfo.InvariantCulture, "{10}{9}- Id: {0}{9}- Message: {1}{9}- IsRead: {2}{9}- IsOpened: {3}{9}- SentByUserId: {4}{9}- SentToUserId: {5}{9}- SavedSearchId: {6}{9}- SentOn: {7}{9}- RecievedOn: {8}{9}{11}"
					,this.Id
					,this.Message == null ? String.Empty : this.Message.ToString()
					,this.IsRead
					,this.IsOpened
					,this.SentByUserId == null ? String.Empty : this.SentByUserId.ToString()
					,this.SentToUserId == null ? String.Empty : this.SentToUserId.ToString()
					,this.SavedSearchId == null ? String.Empty : this.SavedSearchId.ToString()
					,this.SentOn == null ? String.Empty : this.SentOn.ToString()
					,this.RecievedOn == null ? String.Empty : this.RecievedOn.ToString()
					,Environment.NewLine
					,GetType()
					,(Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", Error))
				)
			);
	}
	#endregion	
	
	#endregion

	#region Events Code
	#region Column Changing/Changed

	[field:NonSerialized]
	public event NotificationEventHandler ColumnChanging;
	[field:NonSerialized]
	public event NotificationEventHandler ColumnChanged;

	/// <summary>
	/// Raises the <see cref="E:ColumnChanging"/> event.
	/// </summary>
	/// <param name="column">The column name.</param>
	public virtual void OnColumnChanging(NotificationColumn column)
	{
		// Passes a null value, so handlers get no column value from these overloads.
		OnColumnChanging(column, null);
	}
	
	/// <summary>
	/// Raises the <see cref="E:ColumnChanged"/> event.
	/// </summary>
	/// <param name="column">The column name.</param>
	public virtual void OnColumnChanged(NotificationColumn column)
	{
		OnColumnChanged(column, null);
	}
	
	/// <summary>
	/// Raises the <see cref="E:ColumnChanging"/> event.
	/// </summary>
	/// <param name="column">The column name.</param>
	/// <param name="value">The column value.</param>
	public virtual void OnColumnChanging(NotificationColumn column, object value)
	{
		// When change tracking of changed entities is off, any edit to a tracked entity that is
		// not newly added drops it from the EntityManager. This runs before the event and before
		// the new value is stored, and it uses the cached tracking key, so a key never read stays
		// null here.
		if ( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities )
			EntityManager.StopTracking(entityTrackingKey);
			
		if(!this.SuppressEntityEvents)
		{
			NotificationEventHandler handler = ColumnChanging;
			if(handler != null)
			{
				handler(this, new NotificationEventArgs(column, value));
			}
		}
	}
	
	/// <summary>
	/// Raises the <see cref="E:ColumnChanged"/> event.
	/// </summary>
	/// <param name="column">The column name.</param>
	/// <param name="value">The column value.</param>
	public virtual void OnColumnChanged(NotificationColumn column, object value)
	{
		if(!this.SuppressEntityEvents)
		{
			NotificationEventHandler handler = ColumnChanged;
			if(handler != null)
			{
				handler(this, new NotificationEventArgs(column, value));
			}
			// Notify property changed event (to update BindingList)
			this.OnEntityChanged();
		}
	}
	#endregion
	#endregion

	#region Data Properties
	#region NotificationEntityData class

	/// <summary>
	/// Notification data structure.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class NotificationEntityData : System.ICloneable, ICloneableEx
	{	
		#region Variable Declarations
		public System.Int16 Id;
		public System.String Message = null;
		public System.Boolean IsRead = false;
		public System.Boolean IsOpened = false;
		public System.Nullable<System.Int16> SentByUserId = null;
		public System.Nullable<System.Int16> SentToUserId = null;
		public System.Nullable<System.Int16> SavedSearchId = null;
		public System.Nullable<System.DateTime> SentOn = null;
		public System.Nullable<System.DateTime> RecievedOn = null;
		
		private Search _savedSearchIdSource = null;
		private UserInfo _sentToUserIdSource = null;
		private UserInfo _sentByUserIdSource = null;
		#endregion
		
		#region SourceBasedProperties
		
		///<summary>
		///SavedSearchId.
		///</summary>
		[XmlIgnore()]
		[Browsable(false)] 
		public virtual Search SavedSearchIdSource
		{
			get { return _savedSearchIdSource; }
			set { _savedSearchIdSource = value; }
		}

		///<summary>
		///SentToUserId.
		///</summary>
		[XmlIgnore()]
		[Browsable(false)] 
		public virtual UserInfo SentToUserIdSource
		{
			get { return _sentToUserIdSource; }
			set { _sentToUserIdSource = value; }
		}

		///<summary>
		///SentByUserId.
		///</summary>
		[XmlIgnore()]
		[Browsable(false)] 
		public virtual UserInfo SentByUserIdSource
		{
			get { return _sentByUserIdSource; }
			set { _sentByUserIdSource = value; }
		}
		
		#endregion SourceBasedProperties		
		
		public object Clone()
		{
			NotificationEntityData copy = new NotificationEntityData();
				copy.Id = this.Id;
				copy.Message = this.Message;
				copy.IsRead = this.IsRead;
				copy.IsOpened = this.IsOpened;
				copy.SentByUserId = this.SentByUserId;
				copy.SentToUserId = this.SentToUserId;
				copy.SavedSearchId = this.SavedSearchId;
				copy.SentOn = this.SentOn;
				copy.RecievedOn = this.RecievedOn;
				// This overload keeps no dictionary of copies, so linked records are copied one by
				// one. Two links to the same record become two separate copies.
				if (this.SavedSearchIdSource != null)
					copy.SavedSearchIdSource = NotificationBase.MakeCopyOf(this.SavedSearchIdSource) as Search;
				if (this.SentToUserIdSource != null)
					copy.SentToUserIdSource = NotificationBase.MakeCopyOf(this.SentToUserIdSource) as UserInfo;
				if (this.SentByUserIdSource != null)
					copy.SentByUserIdSource = NotificationBase.MakeCopyOf(this.SentByUserIdSource) as UserInfo;
				copy.EntityState = this.EntityState;
			return copy;
		}

		public object Clone(IDictionary existingCopies)
		{
			if(existingCopies == null) existingCopies = new Hashtable();
			NotificationEntityData copy = new NotificationEntityData();
				copy.Id = this.Id;
				copy.Message = this.Message;
				copy.IsRead = this.IsRead;
				copy.IsOpened = this.IsOpened;
				copy.SentByUserId = this.SentByUserId;
				copy.SentToUserId = this.SentToUserId;
				copy.SavedSearchId = this.SavedSearchId;
				copy.SentOn = this.SentOn;
				copy.RecievedOn = this.RecievedOn;
				// The dictionary variant keeps shared references and cycles the same way Copy
				// does.
				if (this.SavedSearchIdSource != null && existingCopies.Contains(this.SavedSearchIdSource))
					copy.SavedSearchIdSource = existingCopies[this.SavedSearchIdSource] as Search;
				else
					copy.SavedSearchIdSource = NotificationBase.MakeCopyOf(this.SavedSearchIdSource, existingCopies) as Search;
				if (this.SentToUserIdSource != null && existingCopies.Contains(this.SentToUserIdSource))
					copy.SentToUserIdSource = existingCopies[this.SentToUserIdSource] as UserInfo;
				else
					copy.SentToUserIdSource = NotificationBase.MakeCopyOf(this.SentToUserIdSource, existingCopies) as UserInfo;
				if (this.SentByUserIdSource != null && existingCopies.Contains(this.SentByUserIdSource))
					copy.SentByUserIdSource = existingCopies[this.SentByUserIdSource] as UserInfo;
				else
					copy.SentByUserIdSource = NotificationBase.MakeCopyOf(this.SentByUserIdSource, existingCopies) as UserInfo;
				copy.EntityState = this.EntityState;
			return copy;
		}

		#region EntityState code
		 
		[XmlIgnore]
		[Browsable(false)]
		public EntityState EntityState
		{
			get {return currentEntityState;}
			set
			{
				currentEntityState = value;
			}
		}
		
		/// <summary>
		/// New data starts as Added, so an entity built in code is treated as an insert until
		/// something sets the state otherwise.
		/// </summary>
		private EntityState currentEntityState = EntityState.Added;
		#endregion
	}
	#endregion
	#endregion
}
}
