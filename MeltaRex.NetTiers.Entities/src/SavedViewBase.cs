#region Using Statements
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using static MeltaRex.NetTiers.Entities.Validation.CommonRules;
using System.ComponentModel.DataAnnotations;

using System.Globalization;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'SavedView' table
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class SavedViewBase : EntityBase, ISavedView, ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged, IEntityId<SavedViewKey>
	{		
		#region Variable Declarations
		/// <summary>
		/// Not serialized, so a deserialized copy has no parent collection and OnEntityChanged does
		/// nothing until ParentCollection is set again.
		/// </summary>
		[NonSerialized] private TList<SavedView> parentCollection;
		private SavedViewKey _entityId;

		/// <summary>
		/// Holds the live values; every property getter and setter reads or writes this object, and
		/// EntityState is stored inside it too, so swapping it swaps the state as well.
		/// </summary>
		private SavedViewEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private SavedViewEntityData _originalData;
		/// <summary>
		/// Set only between IEditableObject.BeginEdit and EndEdit or CancelEdit; null at all other
		/// times.
		/// </summary>
		private SavedViewEntityData backupData;		
		private string entityTrackingKey;
		/// <summary>
		/// True while a BeginEdit is open; it also stops OnEntityChanged from notifying the parent
		/// collection during the edit.
		/// </summary>
		private bool inTxn = false;
		#endregion 

		#region Events Region
		///<summary>
		/// Occurs before a field value is changed.
		///</summary>
		[field:NonSerialized]
		public event SavedViewEventHandler ColumnChanging;
		
		///<summary>
		/// Occurs after a field value is changed.
		///</summary>
		[field:NonSerialized]
		public event SavedViewEventHandler ColumnChanged;
		#endregion
		
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewBase"/> class.
		/// </summary>
		public SavedViewBase()
		{
			this.entityData = new SavedViewEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SavedViewBase"/> class.
		/// </summary>
		public SavedViewBase(Nullable<short> _userIdCreator, string _displayName, string _summary, string _viewXml, string _viewSettingsXml, bool _isShared, bool _isMenuButton, bool _isDefault, short _ordering, Nullable<DateTime> _createdOn)
		{
			this.entityData = new SavedViewEntityData();
			this.backupData = null;

			this.UserIdCreator = _userIdCreator;
			this.DisplayName = _displayName;
			this.Summary = _summary;
			this.ViewXml = _viewXml;
			this.ViewSettingsXml = _viewSettingsXml;
			this.IsShared = _isShared;
			this.IsMenuButton = _isMenuButton;
			this.IsDefault = _isDefault;
			this.Ordering = _ordering;
			this.CreatedOn = _createdOn;
		}
		
		/// <summary>
		/// 	Creates a new <see cref="SavedView"/> instance.
		/// 	DON'T USE THIS METHOD TO CREATE AN INSTANCE OF THIS CLASS
		/// 	USE THE CORRESPONDING SavedViewService.Insert()
		/// 	or EntityManager.Create METHOD INSTEAD
		/// </summary>
		public static SavedView CreateSavedView(Nullable<short> _userIdCreator, string _displayName, string _summary, string _viewXml, string _viewSettingsXml, bool _isShared, bool _isMenuButton, bool _isDefault, short _ordering, Nullable<DateTime> _createdOn)
		{
		    var newSavedView = new SavedView();
		    newSavedView.UserIdCreator = _userIdCreator;
		    newSavedView.DisplayName = _displayName;
		    newSavedView.Summary = _summary;
		    newSavedView.ViewXml = _viewXml;
		    newSavedView.ViewSettingsXml = _viewSettingsXml;
		    newSavedView.IsShared = _isShared;
		    newSavedView.IsMenuButton = _isMenuButton;
		    newSavedView.IsDefault = _isDefault;
		    newSavedView.Ordering = _ordering;
		    newSavedView.CreatedOn = _createdOn;
		    return newSavedView;
		}
		#endregion Constructors

		#region Properties
        #region Id
		[ReadOnly(false)]
		[Required(ErrorMessage="Id is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		virtual public short Id
		{
			get
			{
				return entityData.Id;
			}
			set
			{
				// An equal value returns early, so no events fire and the state is not marked
				// Changed.
				if (entityData.Id == value)
					return;

 				// The order is changing events, store, state change, then changed events;
 				// ColumnChanged handlers and OnEntityChanged see the new value and the updated
 				// state.
 				OnPropertyChanging("Id");
				OnColumnChanging(SavedViewColumn.Id, entityData.Id);
				entityData.Id = value;
				// Keeps the key object's Id in step with the entity; reading EntityId creates the
				// key if it does not exist yet.
				EntityId.Id = value;
				// Only Unchanged moves to Changed; Added and other states are left alone, so a new
				// entity stays Added through edits.
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}

		#endregion
		
        #region UserIdCreator
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		virtual public System.Nullable<System.Int16> UserIdCreator
		{
			get
			{
				return entityData.UserIdCreator;
			}
			set
			{
				// Nullable.Equals treats two nulls as equal and a null and a value as different,
				// so setting null over null raises no events.
				if (System.Nullable.Equals(entityData.UserIdCreator, value))
					return;

 				OnPropertyChanging("UserIdCreator");
				OnColumnChanging(SavedViewColumn.UserIdCreator, entityData.UserIdCreator);
				entityData.UserIdCreator = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.UserIdCreator, entityData.UserIdCreator);
				OnPropertyChanged("UserIdCreator");
			}
		}

		#endregion
		
        #region DisplayName
		// Type : System.String
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 400)]
		virtual public System.String DisplayName
		{
			get
			{
				return entityData.DisplayName;
			}
			set
			{
				if (entityData.DisplayName == value)
					return;

 				OnPropertyChanging("DisplayName");
				OnColumnChanging(SavedViewColumn.DisplayName, entityData.DisplayName);
				entityData.DisplayName = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.DisplayName, entityData.DisplayName);
				OnPropertyChanged("DisplayName");
			}
		}

		#endregion
		
        #region Summary
		// Type : System.String
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 2000)]
		virtual public System.String Summary
		{
			get
			{
				return entityData.Summary;
			}
			set
			{
				if (entityData.Summary == value)
					return;

 				OnPropertyChanging("Summary");
				OnColumnChanging(SavedViewColumn.Summary, entityData.Summary);
				entityData.Summary = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.Summary, entityData.Summary);
				OnPropertyChanged("Summary");
			}
		}

		#endregion
		
        #region ViewXml
		// Type : System.String
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		virtual public System.String ViewXml
		{
			get
			{
				return entityData.ViewXml;
			}
			set
			{
				if (entityData.ViewXml == value)
					return;

 				OnPropertyChanging("ViewXml");
				OnColumnChanging(SavedViewColumn.ViewXml, entityData.ViewXml);
				entityData.ViewXml = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.ViewXml, entityData.ViewXml);
				OnPropertyChanged("ViewXml");
			}
		}

		#endregion
		
        #region ViewSettingsXml
		// Type : System.String
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		virtual public System.String ViewSettingsXml
		{
			get
			{
				return entityData.ViewSettingsXml;
			}
			set
			{
				if (entityData.ViewSettingsXml == value)
					return;

 				OnPropertyChanging("ViewSettingsXml");
				OnColumnChanging(SavedViewColumn.ViewSettingsXml, entityData.ViewSettingsXml);
				entityData.ViewSettingsXml = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.ViewSettingsXml, entityData.ViewSettingsXml);
				OnPropertyChanged("ViewSettingsXml");
			}
		}

		#endregion
		
        #region IsShared
		// Type : System.Boolean
		[Required(ErrorMessage="IsShared is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		virtual public System.Boolean IsShared
		{
			get
			{
				return entityData.IsShared;
			}
			set
			{
				if (entityData.IsShared == value)
					return;

 				OnPropertyChanging("IsShared");
				OnColumnChanging(SavedViewColumn.IsShared, entityData.IsShared);
				entityData.IsShared = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.IsShared, entityData.IsShared);
				OnPropertyChanged("IsShared");
			}
		}

		#endregion
		
        #region IsMenuButton
		// Type : System.Boolean
		[Required(ErrorMessage="IsMenuButton is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		virtual public System.Boolean IsMenuButton
		{
			get
			{
				return entityData.IsMenuButton;
			}
			set
			{
				if (entityData.IsMenuButton == value)
					return;

 				OnPropertyChanging("IsMenuButton");
				OnColumnChanging(SavedViewColumn.IsMenuButton, entityData.IsMenuButton);
				entityData.IsMenuButton = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.IsMenuButton, entityData.IsMenuButton);
				OnPropertyChanged("IsMenuButton");
			}
		}

		#endregion
		
        #region IsDefault
		// Type : System.Boolean
		[Required(ErrorMessage="IsDefault is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		virtual public System.Boolean IsDefault
		{
			get
			{
				return entityData.IsDefault;
			}
			set
			{
				if (entityData.IsDefault == value)
					return;

 				OnPropertyChanging("IsDefault");
				OnColumnChanging(SavedViewColumn.IsDefault, entityData.IsDefault);
				entityData.IsDefault = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.IsDefault, entityData.IsDefault);
				OnPropertyChanged("IsDefault");
			}
		}

		#endregion
		
        #region Ordering
		// Type : System.Int16
		[Required(ErrorMessage="Ordering is required")]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		virtual public System.Int16 Ordering
		{
			get
			{
				return entityData.Ordering;
			}
			set
			{
				if (entityData.Ordering == value)
					return;

 				OnPropertyChanging("Ordering");
				OnColumnChanging(SavedViewColumn.Ordering, entityData.Ordering);
				entityData.Ordering = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.Ordering, entityData.Ordering);
				OnPropertyChanged("Ordering");
			}
		}

		#endregion
		
        #region CreatedOn
		// Type : System.DateTime
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return entityData.CreatedOn;
			}
			set
			{
				if (System.Nullable.Equals(entityData.CreatedOn, value))
					return;

 				OnPropertyChanging("CreatedOn");
				OnColumnChanging(SavedViewColumn.CreatedOn, entityData.CreatedOn);
				entityData.CreatedOn = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
 				OnColumnChanged(SavedViewColumn.CreatedOn, entityData.CreatedOn);
				OnPropertyChanged("CreatedOn");
			}
		}

		#endregion
		
		#region UserIdCreatorSource	
		/// <summary>
		/// 	Holds one UserInfoBase instance.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		[Bindable(true)]
		public virtual UserInfo UserIdCreatorSource
		{
			get { return entityData.UserIdCreatorSource; }
			set { entityData.UserIdCreatorSource = value; }
		}
		#endregion

		#region Validation
		/// <summary>
		/// 	Called when ValidateEntity is fired. Every time SetProperty{T} is called (if ValidateOnChange is true)
		/// </summary>
		protected override void AddValidationRules()
		{
			// These limits match the sizes given in the DataObjectField attributes, 400 for
			// DisplayName and 2000 for Summary. ViewXml and ViewSettingsXml have no length rule.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new MaxLengthRuleArgs("DisplayName", "Display Name", 400));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new MaxLengthRuleArgs("Summary", "Summary", 2000));
		}

		#endregion

		#region TableName
		/// <summary>
		/// 	Returns the name of the database table this entity represents.
		/// </summary>
		/// <value>The name of the table in the datasource</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "SavedView"; }
		}
		#endregion

		#region Columns
		/// <summary>
		/// 	Returns All Columns in the database table this entity represents.
		/// </summary>
		/// <value>A string array of column names in the table in the datasource.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[]{
				"Id", 
				"UserIdCreator", 
				"DisplayName", 
				"Summary", 
				"ViewXml", 
				"ViewSettingsXml", 
				"IsShared", 
				"IsMenuButton", 
				"IsDefault", 
				"Ordering", 
				"CreatedOn"
				};
			}
		}
		#endregion

		#endregion
		
		#region Source Based Properties
		#endregion

		#region Methods

		#region IBindingList Members

		/// <summary>
		/// Handles the cancellation of a new entity.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when the entity has been cancelled and was new.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Cancels the add new.
		/// </summary>
		public void OnCancelAddNew()
		{
		    if (SuppressEntityEvents) return;
            CancelAddNewEventHandler handler = CancelAddNew;
		    if (handler != null)
		    {
		        handler(this, EventArgs.Empty);
		    }
		}
		#endregion

		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the first snapshot is the one CancelEdit restores.
			if (!inTxn)
			{
				// Copy the current data
				this.backupData = this.entityData.Clone() as SavedViewEntityData;
				inTxn = true;
			}		
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The backup becomes the live data outright, and that includes its EntityState.
				entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// bindingIsNew is not declared in this file. When it is set, removing the entity
				// from its parent collection ends the pending add.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						// this will trigger a cancel like we want
						this.parentCollection.Remove((SavedView)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// A dirty new entity becomes Added; any other dirty entity goes to Changed only if
				// it was Unchanged.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
						this.EntityState = EntityState.Changed;
				}
				// Cleared whether or not the entity was dirty, so a clean new row loses its new
				// flag when the edit ends.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region ParentCollection
		/// <summary>
		/// The collection that this entity lives in
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			set
			{
				this.parentCollection = value as TList<SavedView>;
			}
			get
			{
				return this.parentCollection;
			}
		}
		private void OnEntityChanged()
		{
			// No change notification goes out while an edit is open; EndEdit does not send one
			// afterwards.
			if (SuppressEntityEvents || inTxn ||  parentCollection == null)
				return;

			parentCollection.EntityChanged(this as SavedView); 
		}
		#endregion

		#region Copy
		/// <summary>
		/// Perform a shallow copy of the current object.
		/// </summary>
		/// <param name="existingCopies"></param>
		/// <returns>A lightweight copy of this object</returns>
		protected virtual SavedView Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			var newCopy = new SavedView();
			// The copy is registered before the related UserInfo is copied, so a path that leads
			// back to this entity reuses the copy instead of looping. Add throws if this entity is
			// already a key in the dictionary.
			existingCopies.Add(this,newCopy);
			// Events are suppressed so the setters below neither notify handlers nor trigger the
			// tracking check in OnColumnChanging on the new object.
			newCopy.SuppressEntityEvents = true;
			newCopy.Id = this.Id;
			newCopy.UserIdCreator = this.UserIdCreator;
			newCopy.DisplayName = this.DisplayName;
			newCopy.Summary = this.Summary;
			newCopy.ViewXml = this.ViewXml;
			newCopy.ViewSettingsXml = this.ViewSettingsXml;
			newCopy.IsShared = this.IsShared;
			newCopy.IsMenuButton = this.IsMenuButton;
			newCopy.IsDefault = this.IsDefault;
			newCopy.Ordering = this.Ordering;
			newCopy.CreatedOn = this.CreatedOn;
			// A UserInfo that has already been copied is shared so the copied graph keeps one
			// instance; a null source stays null through MakeCopyOf.
			if (this.UserIdCreatorSource != null && existingCopies.Contains(this.UserIdCreatorSource))
				newCopy.UserIdCreatorSource = existingCopies[this.UserIdCreatorSource] as UserInfo;
			else
				newCopy.UserIdCreatorSource = MakeCopyOf(this.UserIdCreatorSource, existingCopies) as UserInfo;
			// Set last, because the setters above can change the copy's state; this makes the copy
			// match the source.
			newCopy.EntityState = this.EntityState;
			newCopy.SuppressEntityEvents = false;
			return newCopy;
		}

		/// <summary>
		/// Create a shallow copy of the current object
		/// Child objects are copied as well.
		/// </summary>
		/// <returns>A new SavedView object.</returns>
		public virtual SavedView Copy()
		{
			return this.Copy(null);
		}

		#endregion
		
		#region Clone
		/// <summary>
		/// Create a copy of the current object.
		/// Child objects are copied as well.
		/// </summary>
		/// <returns>A new SavedView object.</returns>
		public object Clone()
		{
				return this.Copy(null);
		}
		
		/// <summary>
		/// Create a copy of the current object.
		/// Child objects are copied as well.
		/// </summary>
		/// <returns>A new SavedView object.</returns>
		public object Clone(IDictionary existingCopies)
		{
				return this.Copy(existingCopies);
		}
		
		#endregion
		
		#region MakeCopyOf
		/// <summary>
		/// Create a copy of the current object.
		/// Child objects are copied as well.
		/// </summary>
		/// <returns>The copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
				
			// Throws NotSupportedException for a non-null object that is not cloneable.
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Create a copy of the specified SavedView instance.
		/// Child objects are copied as well.
		/// </summary>
		/// <returns>The copy of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
				
			// ICloneableEx is tried first so the dictionary of existing copies flows on through
			// the graph; a plain ICloneable clone does not receive it.
			if (x is ICloneableEx)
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

		#endregion
	
		#region DeepCopy
		/// <summary>
		/// Performs a deep copy of the current object.
		/// Uses reflection to write the entity to memory and back to the entity
		/// </summary>
		/// <returns>A deep copy of the instance of SavedView</returns>
		public virtual SavedView DeepCopy()
		{
			return EntityHelper.Clone<SavedView>(this as SavedView);
		}
		#endregion

		#region CancelChanges
		/// <summary>
		/// Cancel the changes made to the current instance of SavedView.
		/// </summary>
		public override void CancelChanges()
		{
			// Ends any open edit first, so the restore below is not overwritten by the edit
			// backup.
			System.ComponentModel.IEditableObject item = this;
			item.CancelEdit();

			entityData = null;
			// Without a snapshot from AcceptChanges the entity is reset to empty defaults and its
			// state becomes Added, because that is the default state of new data.
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as SavedViewEntityData;
			}
			else
			{
				entityData = new SavedViewEntityData();
			}
		}
		#endregion		
		
		#region AcceptChanges
		/// <summary>
		/// Resets the original data.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call, so it holds whatever state the base call
			// leaves.
			base.AcceptChanges();

			_originalData = null;
			_originalData = entityData.Clone() as SavedViewEntityData;
		}
		#endregion

		#region Value Semantics
		/// <summary>
		/// Determines if a modification has been made to a specific column/property.
		/// Returns True if the specified column/property has been modified else Returns False.
		/// </summary>
		/// <param name="column">The SavedViewColumn enumeration..</param>
		/// <returns>True if the specified column/property has been modified else False.</returns>
		public bool IsPropertyChanged(SavedViewColumn column)
		{
			return this.IsPropertyChanged(column.ToString());
		}
		
		/// <summary>
		/// Determines if a modification has been made to a specific column/property.
		/// Returns True if the specified column/property has been modified else Returns False.
		/// </summary>
		/// <param name="columnName">The name of the column/property.</param>
		/// <returns>True if the specified column/property has been modified else False.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			if (_originalData == null)
				return true;
			// Any name that is not a known column returns false from the default case, as long as
			// GetEnumValue returns a value for it.
			switch (EntityHelper.GetEnumValue<SavedViewColumn>(columnName))
			{
				case SavedViewColumn.Id:
					return (entityData.Id != _originalData.Id);
				
				case SavedViewColumn.UserIdCreator:
					return !System.Nullable.Equals(entityData.UserIdCreator, _originalData.UserIdCreator);
					
				case SavedViewColumn.DisplayName:
					return (entityData.DisplayName != _originalData.DisplayName);
				
				case SavedViewColumn.Summary:
					return (entityData.Summary != _originalData.Summary);
				
				case SavedViewColumn.ViewXml:
					return (entityData.ViewXml != _originalData.ViewXml);
				
				case SavedViewColumn.ViewSettingsXml:
					return (entityData.ViewSettingsXml != _originalData.ViewSettingsXml);
					
				case SavedViewColumn.IsShared:
					return (entityData.IsShared != _originalData.IsShared);
					
				case SavedViewColumn.IsMenuButton:
					return (entityData.IsMenuButton != _originalData.IsMenuButton);
					
				case SavedViewColumn.IsDefault:
					return (entityData.IsDefault != _originalData.IsDefault);
					
				case SavedViewColumn.Ordering:
					return (entityData.Ordering != _originalData.Ordering);
					
				case SavedViewColumn.CreatedOn:
					return !System.Nullable.Equals(entityData.CreatedOn, _originalData.CreatedOn);
				
				default:
					return false;
			}
		}

		/// <summary>
		/// Determines if there is any modification to any column after the object data is populated with original values.
		/// Returns True if the object has been modified or false if the object data is same as the original data.
		/// </summary>
		/// <returns>True if the object has been modified or false if the object data is same as the original data.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			// The || chain stops comparing at the first difference.
			result = result || (entityData.Id != _originalData.Id);
			result = result || !System.Nullable.Equals(entityData.UserIdCreator, _originalData.UserIdCreator);
			result = result || (entityData.DisplayName != _originalData.DisplayName);
			result = result || (entityData.Summary != _originalData.Summary);
			result = result || (entityData.ViewXml != _originalData.ViewXml);
			result = result || (entityData.ViewSettingsXml != _originalData.ViewSettingsXml);
			result = result || (entityData.IsShared != _originalData.IsShared);
			result = result || (entityData.IsMenuButton != _originalData.IsMenuButton);
			result = result || (entityData.IsDefault != _originalData.IsDefault);
			result = result || (entityData.Ordering != _originalData.Ordering);
			result = result || !System.Nullable.Equals(entityData.CreatedOn, _originalData.CreatedOn);
			return result;
		}

		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns>The original entity.</returns>
		public SavedView GetOriginalEntity()
		{
			// The rebuilt original uses the constructor-style factory, which does not set Id, so
			// the result has the default Id and Added state. Without a snapshot, a copy of the
			// current values is returned instead.
			if (_originalData != null)
				return CreateSavedView(_originalData.UserIdCreator, _originalData.DisplayName, _originalData.Summary, _originalData.ViewXml, _originalData.ViewSettingsXml, _originalData.IsShared, _originalData.IsMenuButton, _originalData.IsDefault, _originalData.Ordering, _originalData.CreatedOn);
			else
				return this.Clone() as SavedView;
		}

		/// <summary>
		/// Determines if the current object value is equal to another object.
		/// Returns True if the two objects are the same otherwise False.
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns>True if the two objects are the same otherwise False.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects of any other type are unequal. Any SavedViewBase is compared by
			// value, including one whose state differs.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is SavedViewBase)
                return ValueEquals(this, (SavedViewBase)Object1);
            return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing 
		/// algorithms and data structures such as a hash table.
		/// </summary>
		/// <returns>A hash code for the current object type..</returns>
		public override int GetHashCode()
		{
			// The hash uses every mutable column, so changing a property while the entity is in a
			// hash-based collection leaves it in the wrong bucket. A null value hashes the same as
			// an empty string, which only affects collisions.
			return Id.GetHashCode()
			^ ((!UserIdCreator.HasValue) ? string.Empty : UserIdCreator.ToString()).GetHashCode()
			^ ((DisplayName == null) ? string.Empty : DisplayName.ToString()).GetHashCode()
			^ ((Summary == null) ? string.Empty : Summary.ToString()).GetHashCode()
			^ ((ViewXml == null) ? string.Empty : ViewXml.ToString()).GetHashCode()
			^ ((ViewSettingsXml == null) ? string.Empty : ViewSettingsXml.ToString()).GetHashCode()
			^ IsShared.GetHashCode()
			^ IsMenuButton.GetHashCode()
			^ IsDefault.GetHashCode()
			^ Ordering.GetHashCode()
			^ ((!CreatedOn.HasValue) ? string.Empty : CreatedOn.ToString()).GetHashCode();
		}

		/// <summary>
		/// 	Determines if the current instance is equal to another instance of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns>True if the two objects are the same otherwise False.</returns>
		public virtual bool Equals(SavedViewBase toObject)
		{
			if (toObject == null)
				return false;

			return SavedViewBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Value equality comparison of two SavedView objects.
		/// </summary>
		/// <param name="Object1">The first SavedViewBase to compare.</param>
		/// <param name="Object2">The second SavedViewBase to compare.</param>
		/// <returns>Returns a value that indicates if the two objects are the same. True if the two objects are the same otherwise False.</returns>
		public static bool ValueEquals(SavedViewBase Object1, SavedViewBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			if (Object1 == null ^ Object2 == null)
				return false;

			bool valueEquals = true;
			
			// Every column is checked even after a mismatch, and the result is false if any check
			// failed.
			if (Object1.Id != Object2.Id)
				valueEquals = false;
			// Two nulls count as equal, and null against a value counts as different.
			if (Object1.UserIdCreator.HasValue && Object2.UserIdCreator.HasValue && Object1.UserIdCreator != Object2.UserIdCreator)
				valueEquals = false;
			else if (Object1.UserIdCreator.HasValue ^ Object2.UserIdCreator.HasValue)
			{
				valueEquals = false;
			}
			if (Object1.DisplayName != null && Object2.DisplayName != null)
			{
				if (Object1.DisplayName != Object2.DisplayName)
					valueEquals = false;
			}
			else if (Object1.DisplayName == null ^ Object2.DisplayName == null)
			{
				valueEquals = false;
			}
			if (Object1.Summary != null && Object2.Summary != null)
			{
				if (Object1.Summary != Object2.Summary)
					valueEquals = false;
			}
			else if (Object1.Summary == null ^ Object2.Summary == null)
			{
				valueEquals = false;
			}
			if (Object1.ViewXml != null && Object2.ViewXml != null)
			{
				if (Object1.ViewXml != Object2.ViewXml)
					valueEquals = false;
			}
			else if (Object1.ViewXml == null ^ Object2.ViewXml == null)
			{
				valueEquals = false;
			}
			if (Object1.ViewSettingsXml != null && Object2.ViewSettingsXml != null)
			{
				if (Object1.ViewSettingsXml != Object2.ViewSettingsXml)
					valueEquals = false;
			}
			else if (Object1.ViewSettingsXml == null ^ Object2.ViewSettingsXml == null)
			{
				valueEquals = false;
			}
			if (Object1.IsShared != Object2.IsShared)
				valueEquals = false;
			if (Object1.IsMenuButton != Object2.IsMenuButton)
				valueEquals = false;
			if (Object1.IsDefault != Object2.IsDefault)
				valueEquals = false;
			if (Object1.Ordering != Object2.Ordering)
				valueEquals = false;
			if (Object1.CreatedOn.HasValue && Object2.CreatedOn.HasValue && Object1.CreatedOn != Object2.CreatedOn)
				valueEquals = false;
			else if (Object1.CreatedOn.HasValue ^ Object2.CreatedOn.HasValue)
			{
				valueEquals = false;
			}
			return valueEquals;
		}
		#endregion
		
		#region ICloneable Members
		#endregion
		
		#region ISite Members
		[field:NonSerialized]
		public event EventHandler Disposed;
		
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public ISite Site { get; set; }

		#region Dispose
		/// <summary>
		/// Dispose Method
		/// </summary>
		/// <remarks>Call this method to clean up references to inner objects</remarks>
		public virtual void Dispose()
		{
			// The parent link is dropped before Disposed is raised, so handlers no longer see a
			// parent collection.
			parentCollection = null;
			
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Performs cleanup for referenced objects before the GC runs on this instance.
		/// </summary>
		/// <param name="disposing">Indicates if called explicitly or finalized by GC</param>
		protected virtual void Dispose(bool disposing)
		{
			if ( disposing )
			{
				// Disposed is raised only when disposing is true, so a call with false raises
				// nothing.
				EventHandler handler = Disposed;
				if ( handler != null ) handler(this, EventArgs.Empty);
			}
		}
		#endregion
		#endregion
		#endregion
		
		#region Properties

		#region EntityId
		[XmlIgnore]
		public virtual SavedViewKey EntityId 
		{ 
			get
			{
				// Created lazily from this entity, so the key exists only after the first read of
				// EntityId.
				if ( _entityId == null )
				{
					_entityId = new SavedViewKey(this);
				}
				
				return _entityId; 
			}
			
			set{ 
				if ( value != null )
				{
					// A key assigned from outside is pointed back at this entity so both sides
					// refer to each other.
					value.Entity = this;
				}
				_entityId = value; 
				}
		}
		#endregion

		#region EntityState
		/// <summary>
		/// Gets or sets the EntityState for the current object.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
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
		#endregion
		
		#region EntityTrackingKey
		[XmlIgnore]
		public override string EntityTrackingKey 
		{ 
			get 
			{
			// Built once from the Id at first read and cached; changing Id afterwards does not
			// change this key. For example, Id 7 gives "SavedView|7".
			if ( this.entityTrackingKey == null )
				this.entityTrackingKey = new StringBuilder("SavedView")
					.Append("|").Append(this.Id.ToString()).ToString();
				return this.entityTrackingKey;	
			} 
			set
			{
				// A null value is ignored, so the cached key can be replaced but never cleared
				// here.
				if ( value != null )
					this.entityTrackingKey = value;
			}
		}
		#endregion

		#region ToString
		/// <summary>
		/// Returns a  String that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>A String that represents the current <see cref="Object"/>.</returns>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, @"{12}{11}- Id: {0}{11}- UserIdCreator: {1}{11}- DisplayName: {2}{11}- Summary: {3}{11}- ViewXml: {4}{11}- ViewSettingsXml: {5}{11}- IsShared: {6}{11}- IsMenuButton: {7}{11}- IsDefault: {8}{11}- Ordering: {9}{11}- CreatedOn: {10}{11}{13}", 
				this.Id,
				(!UserIdCreator.HasValue) ? string.Empty : UserIdCreator.ToString(),
				(DisplayName == null) ? string.Empty : DisplayName.ToString(),
				(Summary == null) ? string.Empty : Summary.ToString(),
				(ViewXml == null) ? string.Empty : ViewXml.ToString(),
				(ViewSettingsXml == null) ? string.Empty : ViewSettingsXml.ToString(),
				this.IsShared,
				this.IsMenuButton,
				this.IsDefault,
				this.Ordering,
				(!CreatedOn.HasValue) ? string.Empty : CreatedOn.ToString(),
				System.Environment.NewLine,
				this.GetType(),
				(this.Error.Length == 0) ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion

		#endregion
		
		#region EntityEvents
		#region OnColumnChanging/Ed
		/// <summary>
		/// 	Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SavedViewColumn"/> instance.</param>
		public virtual void OnColumnChanging(SavedViewColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// 	Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SavedViewColumn"/> instance.</param>
		public virtual void OnColumnChanged(SavedViewColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// 	Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SavedViewColumn"/> instance.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(SavedViewColumn column, object value)
		{
			// When the manager does not track changed entities, a tracked entity that is not Added
			// is dropped from tracking on its first column change. This runs before the
			// SuppressEntityEvents check, so it happens even while events are suppressed.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			if (SuppressEntityEvents) return;
			SavedViewEventHandler handler = ColumnChanging;
			if (handler != null)
				handler(this, new SavedViewEventArgs(column, value));
		}

		/// <summary>
		/// 	Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SavedViewColumn"/> instance.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(SavedViewColumn column, object value)
		{
			if (SuppressEntityEvents) return;
			SavedViewEventHandler handler = ColumnChanged;
			if (handler != null)
				handler(this, new SavedViewEventArgs(column, value));
			// Runs after the handlers and only when events are not suppressed; OnEntityChanged
			// then also skips during an edit or when there is no parent collection.
			OnEntityChanged();
		}
		#endregion
		#endregion
		
		#region SavedViewEntityData class
		/// <summary>
		/// 	Strongly-typed collection for the <see cref="SavedViewEntityData"/> class.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SavedViewEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations			
			public short Id;
			/// <summary>
			/// New data starts as Added; CancelChanges relies on this when there is no original
			/// snapshot.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			public Nullable<short> UserIdCreator = null;
			public string DisplayName = null;
			public string Summary = null;
			public string ViewXml = null;
			public string ViewSettingsXml = null;
			public System.Boolean IsShared = false;
			public System.Boolean IsMenuButton = false;
			public System.Boolean IsDefault = false;
			public System.Int16 Ordering = 0;
			public Nullable<System.DateTime> CreatedOn = null;
			#endregion
			
			#region Source Based Variable Declarations
			private UserInfo _userIdCreatorSource = null;			
			#endregion
			#region Source Based Properties
			/// <summary>
			/// 	Holds one UserInfoBase instance.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore()]
			public virtual UserInfo UserIdCreatorSource
			{
				get { return _userIdCreatorSource; }
				set { _userIdCreatorSource = value; }
			}
			#endregion

			#region ICloneable Members
			/// <summary>
			/// Creates a new object that is a copy of the various data inside the SavedViewEntityData.
			/// This is useful for the lightweight undo functionality.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				var entityData = new SavedViewEntityData();
				entityData.Id = this.Id;
				entityData.UserIdCreator = this.UserIdCreator;
				entityData.DisplayName = this.DisplayName;
				entityData.Summary = this.Summary;
				entityData.ViewXml = this.ViewXml;
				entityData.ViewSettingsXml = this.ViewSettingsXml;
				entityData.IsShared = this.IsShared;
				entityData.IsMenuButton = this.IsMenuButton;
				entityData.IsDefault = this.IsDefault;
				entityData.Ordering = this.Ordering;
				entityData.CreatedOn = this.CreatedOn;
				// This undo clone copies the related UserInfo without a dictionary of existing
				// copies, so a cycle back through it is not guarded here.
				if(this.UserIdCreatorSource != null)
					entityData.UserIdCreatorSource = MakeCopyOf(this.UserIdCreatorSource) as UserInfo;
	
				entityData.EntityState = this.EntityState;
				return entityData;
			}

			/// <summary>
			/// Creates a new object that is a deep copy of the current instance.
			/// </summary>
			/// <param name="existingCopies"></param>
			/// <returns>A new object that is a copy of this instance</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
				
				var entityData = new SavedViewEntityData();
				entityData.Id = this.Id;
				entityData.UserIdCreator = this.UserIdCreator;
				entityData.DisplayName = this.DisplayName;
				entityData.Summary = this.Summary;
				entityData.ViewXml = this.ViewXml;
				entityData.ViewSettingsXml = this.ViewSettingsXml;
				entityData.IsShared = this.IsShared;
				entityData.IsMenuButton = this.IsMenuButton;
				entityData.IsDefault = this.IsDefault;
				entityData.Ordering = this.Ordering;
				entityData.CreatedOn = this.CreatedOn;
				if(this.UserIdCreatorSource != null && existingCopies.Contains(this.UserIdCreatorSource))
					entityData.UserIdCreatorSource = existingCopies[this.UserIdCreatorSource] as UserInfo;
				else
					entityData.UserIdCreatorSource = MakeCopyOf(this.UserIdCreatorSource, existingCopies) as UserInfo;
	
				// The state is copied as well, so restoring a clone restores the state.
				entityData.EntityState = this.EntityState;
				return entityData;
			}
			#endregion
	 
			/// <summary>
			/// 	Gets or sets the current EntityState for the SavedViewEntityData instance.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore()]
			public EntityState EntityState
			{
    			get { return this.currentEntityState; }
    			set { this.currentEntityState = value; }
			}
		}
		#endregion
	}
}
