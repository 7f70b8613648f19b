#region Using Directives

using System;
using System.Text;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Security.Principal;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using static MeltaRex.NetTiers.Entities.Validation.CommonRules;

#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		Represents the entity object of 'Search' table.
	/// </summary>
	[Serializable]
	[DataObject]
	[System.CLSCompliant(true)]
	public abstract class SearchBase : EntityBase, ISearch, IEntityId<SearchKey>
	{
		#region Variables & Properties
	
		#region "Private Variables"
			private SearchEntityData entityData;
			private SearchEntityData _originalData;
			private SearchEntityData backupData;
			/// <summary>
			/// Represents a key that is used by entity manager to track this entity from the DataRepository class.
			/// </summary>
			private string entityTrackingKey;
			private bool inTxn = false;
			
			/// <summary>
			///		Represents the parent association object which this object belongs to.
			/// </summary>
			[NonSerialized]
			private TList<Search> parentCollection;
			private System.ComponentModel.ISite _site = null;
			private SearchKey _entityId;
		#endregion
		
		#region Constructors

		///<summary>
		/// Creates a new <see cref="SearchBase"/> instance.
		///</summary>
		public SearchBase()
		{
			// New data starts in the Added state with default column values.
			this.entityData = new SearchEntityData();
			this.backupData = null;
		}
		
		///<summary>
		/// Creates a new <see cref="SearchBase"/> instance.
		///</summary>
		public SearchBase(System.Int16? _userIdCreator, System.String _searchDisplayName, System.String _searchSummary, 
			System.String _searchDataXmlText, System.String _searchColumnsXmlText, System.Int16 _searchSortColumnId, 
			System.Byte _searchSortOrder, System.Boolean _isShared, System.Boolean _isMenuButton, System.Boolean _isFavourite, 
			System.Int16 _ordering, System.DateTime? _createdOn)
		{
			this.entityData = new SearchEntityData();
			this.backupData = null;

			// Values go through the setters, so change events fire. A new instance has no
			// subscribers yet, and the state stays Added.
			this.UserIdCreator = _userIdCreator;
			this.SearchDisplayName = _searchDisplayName;
			this.SearchSummary = _searchSummary;
			this.SearchDataXmlText = _searchDataXmlText;
			this.SearchColumnsXmlText = _searchColumnsXmlText;
			this.SearchSortColumnId = _searchSortColumnId;
			this.SearchSortOrder = _searchSortOrder;
			this.IsShared = _isShared;
			this.IsMenuButton = _isMenuButton;
			this.IsFavourite = _isFavourite;
			this.Ordering = _ordering;
			this.CreatedOn = _createdOn;
		}
		
		///<summary>
		/// A simple factory method to create a new <see cref="Search"/> instance.
		///</summary>
		public static Search CreateSearch(System.Int16? _userIdCreator, System.String _searchDisplayName, System.String _searchSummary, 
			System.String _searchDataXmlText, System.String _searchColumnsXmlText, System.Int16 _searchSortColumnId, 
			System.Byte _searchSortOrder, System.Boolean _isShared, System.Boolean _isMenuButton, System.Boolean _isFavourite, 
			System.Int16 _ordering, System.DateTime? _createdOn)
		{
			// SearchId is not a parameter, so it stays 0 until it is set.
			Search newSearch = new Search();
			newSearch.UserIdCreator = _userIdCreator;
			newSearch.SearchDisplayName = _searchDisplayName;
			newSearch.SearchSummary = _searchSummary;
			newSearch.SearchDataXmlText = _searchDataXmlText;
			newSearch.SearchColumnsXmlText = _searchColumnsXmlText;
			newSearch.SearchSortColumnId = _searchSortColumnId;
			newSearch.SearchSortOrder = _searchSortOrder;
			newSearch.IsShared = _isShared;
			newSearch.IsMenuButton = _isMenuButton;
			newSearch.IsFavourite = _isFavourite;
			newSearch.Ordering = _ordering;
			newSearch.CreatedOn = _createdOn;
			return newSearch;
		}
				
		#endregion Constructors
		
		#region Column Properties
	
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="SearchId is required")]
		[ReadOnlyAttribute(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int16 SearchId
		{
			get
			{
				return entityData.SearchId;
			}

			set
			{
				// Setting a property to its current value is a no-op: no events are raised and the
				// state stays as it is.
				if(entityData.SearchId == value)
					return;

				// Changing events see the old value before it is stored, and Changed events see
				// the new value after it is stored.
				OnPropertyChanging("SearchId");
				OnColumnChanging(SearchColumn.SearchId, entityData.SearchId);
				entityData.SearchId = value;
				// Keeps the key object in step with the column, so lookups by EntityId use the new
				// id.
				EntityId.SearchId = value;
				// Only Unchanged moves to Changed. An Added entity stays Added, so it is still
				// inserted rather than updated.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.SearchId, entityData.SearchId);
				OnPropertyChanged("SearchId");
			}
		}
		
		/// <summary>
		/// .
		///	Nullable.
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Int16? UserIdCreator
		{
			get
			{
				return entityData.UserIdCreator;
			}

			set
			{
				if(entityData.UserIdCreator == value)
					return;

				OnPropertyChanging("UserIdCreator");
				OnColumnChanging(SearchColumn.UserIdCreator, entityData.UserIdCreator);
				entityData.UserIdCreator = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.UserIdCreator, entityData.UserIdCreator);
				OnPropertyChanged("UserIdCreator");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>The maximum length is 400.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 400)]
		public virtual System.String SearchDisplayName
		{
			get
			{
				return entityData.SearchDisplayName;
			}

			set
			{
				if(entityData.SearchDisplayName == value)
					return;

				OnPropertyChanging("SearchDisplayName");
				OnColumnChanging(SearchColumn.SearchDisplayName, entityData.SearchDisplayName);
				entityData.SearchDisplayName = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.SearchDisplayName, entityData.SearchDisplayName);
				OnPropertyChanged("SearchDisplayName");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>The maximum length is 2000.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 2000)]
		public virtual System.String SearchSummary
		{
			get
			{
				return entityData.SearchSummary;
			}

			set
			{
				if(entityData.SearchSummary == value)
					return;

				OnPropertyChanging("SearchSummary");
				OnColumnChanging(SearchColumn.SearchSummary, entityData.SearchSummary);
				entityData.SearchSummary = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.SearchSummary, entityData.SearchSummary);
				OnPropertyChanged("SearchSummary");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>The maximum length is 8000.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 8000)]
		public virtual System.String SearchDataXmlText
		{
			get
			{
				return entityData.SearchDataXmlText;
			}

			set
			{
				if(entityData.SearchDataXmlText == value)
					return;

				OnPropertyChanging("SearchDataXmlText");
				OnColumnChanging(SearchColumn.SearchDataXmlText, entityData.SearchDataXmlText);
				entityData.SearchDataXmlText = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.SearchDataXmlText, entityData.SearchDataXmlText);
				OnPropertyChanged("SearchDataXmlText");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>The maximum length is 8000.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 8000)]
		public virtual System.String SearchColumnsXmlText
		{
			get
			{
				return entityData.SearchColumnsXmlText;
			}

			set
			{
				if(entityData.SearchColumnsXmlText == value)
					return;

				OnPropertyChanging("SearchColumnsXmlText");
				OnColumnChanging(SearchColumn.SearchColumnsXmlText, entityData.SearchColumnsXmlText);
				entityData.SearchColumnsXmlText = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.SearchColumnsXmlText, entityData.SearchColumnsXmlText);
				OnPropertyChanged("SearchColumnsXmlText");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="SearchSortColumnId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int16 SearchSortColumnId
		{
			get
			{
				return entityData.SearchSortColumnId;
			}

			set
			{
				if(entityData.SearchSortColumnId == value)
					return;

				OnPropertyChanging("SearchSortColumnId");
				OnColumnChanging(SearchColumn.SearchSortColumnId, entityData.SearchSortColumnId);
				entityData.SearchSortColumnId = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.SearchSortColumnId, entityData.SearchSortColumnId);
				OnPropertyChanged("SearchSortColumnId");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="SearchSortOrder is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Byte SearchSortOrder
		{
			get
			{
				return entityData.SearchSortOrder;
			}

			set
			{
				if(entityData.SearchSortOrder == value)
					return;

				OnPropertyChanging("SearchSortOrder");
				OnColumnChanging(SearchColumn.SearchSortOrder, entityData.SearchSortOrder);
				entityData.SearchSortOrder = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.SearchSortOrder, entityData.SearchSortOrder);
				OnPropertyChanged("SearchSortOrder");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="IsShared is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean IsShared
		{
			get
			{
				return entityData.IsShared;
			}

			set
			{
				if(entityData.IsShared == value)
					return;

				OnPropertyChanging("IsShared");
				OnColumnChanging(SearchColumn.IsShared, entityData.IsShared);
				entityData.IsShared = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.IsShared, entityData.IsShared);
				OnPropertyChanged("IsShared");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="IsMenuButton is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean IsMenuButton
		{
			get
			{
				return entityData.IsMenuButton;
			}

			set
			{
				if(entityData.IsMenuButton == value)
					return;

				OnPropertyChanging("IsMenuButton");
				OnColumnChanging(SearchColumn.IsMenuButton, entityData.IsMenuButton);
				entityData.IsMenuButton = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.IsMenuButton, entityData.IsMenuButton);
				OnPropertyChanged("IsMenuButton");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="IsFavourite is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean IsFavourite
		{
			get
			{
				return entityData.IsFavourite;
			}

			set
			{
				if(entityData.IsFavourite == value)
					return;

				OnPropertyChanging("IsFavourite");
				OnColumnChanging(SearchColumn.IsFavourite, entityData.IsFavourite);
				entityData.IsFavourite = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.IsFavourite, entityData.IsFavourite);
				OnPropertyChanged("IsFavourite");
			}
		}
		
		/// <summary>
		/// .
		///	
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="Ordering is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int16 Ordering
		{
			get
			{
				return entityData.Ordering;
			}

			set
			{
				if(entityData.Ordering == value)
					return;

				OnPropertyChanging("Ordering");
				OnColumnChanging(SearchColumn.Ordering, entityData.Ordering);
				entityData.Ordering = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.Ordering, entityData.Ordering);
				OnPropertyChanged("Ordering");
			}
		}
		
		/// <summary>
		/// .
		///	Nullable.
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return entityData.CreatedOn;
			}

			set
			{
				if(entityData.CreatedOn == value)
					return;

				OnPropertyChanging("CreatedOn");
				OnColumnChanging(SearchColumn.CreatedOn, entityData.CreatedOn);
				entityData.CreatedOn = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(SearchColumn.CreatedOn, entityData.CreatedOn);
				OnPropertyChanged("CreatedOn");
			}
		}
		#endregion	//End of Column Properties

		#region Source Foreign Key Property

		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual UserInfo UserIdCreatorSource
		{
			get { return entityData.UserIdCreatorSource; }
			set { entityData.UserIdCreatorSource = value; }
		}

		#endregion

		#region Children Collections
		///<summary>
		/// Collection of <c>Notification</c> as OneToMany for NotificationCollection
		///</summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<Notification> NotificationCollection
		{
			get
			{
				return entityData.NotificationCollection;
			}
			set
			{
				entityData.NotificationCollection = value;
			} 
		}
		#endregion
		
		#region ValidationRules
		
		///<summary>
		/// Add the validation rules for the Columns.
		///</summary>
		protected override void AddValidationRules()
		{
			// These limits match the lengths declared on the properties' DataObjectField
			// attributes: 400, 2000, 8000 and 8000 characters.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new MaxLengthRuleArgs("SearchDisplayName", "Search Display Name", 400));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new MaxLengthRuleArgs("SearchSummary", "Search Summary", 2000));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new MaxLengthRuleArgs("SearchDataXmlText", "Search Data Xml Text", 8000));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new MaxLengthRuleArgs("SearchColumnsXmlText", "Search Columns Xml Text", 8000));

		}
		
		#endregion
		
		#region Table Meta Data
		
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "Search"; }
		}
		
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// Table column names, listed in the same order as the properties and the
				// SearchColumn cases.
				return new string[]{
					"Search_ID",
					"User_ID_Creator",
					"Search_Display_Name",
					"Search_Summary",
					"Search_Data_XML_Text",
					"Search_Columns_XML_Text",
					"Search_Sort_Column_Id",
					"Search_Sort_Order",
					"IsShared",
					"IsMenuButton",
					"IsFavourite",
					"Ordering",
					"CreatedOn"
				};
			}
		}
		
		#endregion
		
		#endregion

		#region Events
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		public void OnCancelAddNew()
		{
			// No handler runs while entity events are suppressed.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		#endregion

		// IEditableObject override & related methods

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The snapshot is taken only on the first BeginEdit. Bound lists may call
				// BeginEdit several times for one row, and later calls must not replace the state
				// that CancelEdit goes back to.
				backupData = entityData.Clone() as SearchEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot object itself. Every field changed since BeginEdit
				// reverts, and so does EntityState, because the state is stored inside the data
				// object.
				entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row the binding list added and then cancelled is taken out of its parent
				// collection. An entity that is not attached to a collection is only reverted.
				if(bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove((Search)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

				// A row the list added and then edited becomes Added when the edit is committed.
				// An existing row that was Unchanged becomes Changed. A row whose state is already
				// Added or Changed keeps that state.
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
				
				// The new-row flag is cleared even when nothing was edited. A later CancelEdit
				// will then no longer remove the row from its collection.
				bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion
		
		#region Parent Property
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// A value that is not a TList<Search> leaves the entity with no parent collection.
			set { parentCollection = value as TList<Search>; }
		}
		#endregion

		#region Entity Changed Events

		private void OnEntityChanged()
		{
			// The parent list is told of a change only when events are on, no edit is open and the
			// entity belongs to a collection. Changes made inside BeginEdit/EndEdit send no
			// notification from here.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as Search);
			}
		}

		#endregion

		#region Copy Methods
		/// <summary>
		/// Copies data from this instance into a new <c>Search</c>.
		/// </summary>
		/// <param name="existingCopies">An already filled Hashtable that contains any prior copied entities.</param>
		protected virtual Search Copy(IDictionary existingCopies)
		{	
			//clone data
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
		
			Search entity = new Search();
			// The copy is registered before any related object is copied. A Notification or
			// UserInfo graph that points back to this entity then reuses this copy instead of
			// recursing without end.
			existingCopies.Add(this, entity);
			// The setters below raise no ColumnChanging, ColumnChanged or parent notifications
			// while the copy is being filled.
			entity.SuppressEntityEvents = true;

			entity.SearchId = this.SearchId;
			entity.UserIdCreator = this.UserIdCreator;
			entity.SearchDisplayName = this.SearchDisplayName;
			entity.SearchSummary = this.SearchSummary;
			entity.SearchDataXmlText = this.SearchDataXmlText;
			entity.SearchColumnsXmlText = this.SearchColumnsXmlText;
			entity.SearchSortColumnId = this.SearchSortColumnId;
			entity.SearchSortOrder = this.SearchSortOrder;
			entity.IsShared = this.IsShared;
			entity.IsMenuButton = this.IsMenuButton;
			entity.IsFavourite = this.IsFavourite;
			entity.Ordering = this.Ordering;
			entity.CreatedOn = this.CreatedOn;
			// If the source user was already copied elsewhere in this graph, that copy is shared,
			// so one source object maps to exactly one copy.
			if (this.UserIdCreatorSource != null && existingCopies.Contains(this.UserIdCreatorSource))
				entity.UserIdCreatorSource = existingCopies[UserIdCreatorSource] as UserInfo;
			else
				entity.UserIdCreatorSource = MakeCopyOf(UserIdCreatorSource, existingCopies) as UserInfo;
			// The getter creates an empty list when none exists, so the copy always receives a
			// list, possibly empty.
			entity.NotificationCollection = (TList<Notification>)MakeCopyOf(this.NotificationCollection, existingCopies);			
			// A new entity starts as Added, and the setters leave Added as it is. The source state
			// is copied last so the copy ends in the same state as the original, for example
			// Unchanged.
			entity.EntityState = this.EntityState;
			entity.SuppressEntityEvents = false;
			return entity;
		}					
		
		/// <summary>
		/// Returns a deep copy of this instance.
		/// </summary>
		public virtual Search Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new instances based on this instance		
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new instance based on this instance		
		/// </summary>
		/// <param name="existingCopies"></param>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Returns a copy of the given object.
		/// </summary>
		/// <param name="x">The source instance</param>
		public static object MakeCopyOf(object x)
		{
			// Null gives null. An object that cannot be cloned raises NotSupportedException rather
			// than being shared.
			if (x == null) 
				return null;
			else if(x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Returns a copy of the given object, reusing any prior copied entities.
		/// </summary>
		/// <param name="x">The source instance</param>
		/// <param name="existingCopies">An already filled Hashtable that contains any prior copied entities.</param>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			// ICloneableEx is tried first so that the map of earlier copies is passed down. A
			// plain ICloneable copy cannot share copies across the graph.
			if (x == null) 
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if(x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if(x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Returns a copy of this instance.
		/// </summary>
		public virtual Search DeepCopy()
		{
			return EntityHelper.Clone<Search>(this as Search);
		}
		#endregion		
		
		#region Data Properties

		#region SearchEntityData class
	
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SearchEntityData : ICloneable, ICloneableEx
		{
			#region Columns Struct
			public System.Int16 SearchId;
			public System.Int16? UserIdCreator = null;
			public System.String SearchDisplayName = null;
			public System.String SearchSummary = null;
			public System.String SearchDataXmlText = null;
			public System.String SearchColumnsXmlText = null;
			public System.Int16 SearchSortColumnId = (short)0;
			public System.Byte SearchSortOrder = (byte)0;
			public System.Boolean IsShared = false;
			public System.Boolean IsMenuButton = false;
			public System.Boolean IsFavourite = false;
			public System.Int16 Ordering = (short)0;
			public System.DateTime? CreatedOn = null;
			#endregion	
			
			#region Child & Source Properties
					
			[XmlIgnore]
			[Browsable(false)]		
			public virtual UserInfo UserIdCreatorSource
			{
				get { return _userIdCreatorSource; }
				set { _userIdCreatorSource = value; }
			}		

			private UserInfo _userIdCreatorSource = null;
			
			#region Children Collections
			
			private TList<Notification> _notificationSavedSearchId;
			public TList<Notification> NotificationCollection
			{
				get
				{
					// The list is created on first read, so callers never get null from this
					// getter.
					if (_notificationSavedSearchId == null)
					{
						_notificationSavedSearchId = new TList<Notification>();
					}

					return _notificationSavedSearchId;
				}
				set
				{
					_notificationSavedSearchId = value;
				}
			}
			#endregion
		

			#endregion

			#region Constructors

			public SearchEntityData()
			{
			}			
	
			#endregion
			
			#region ICloneable Members
			public object Clone()
			{
				SearchEntityData _tmp = new SearchEntityData();
				
				_tmp.SearchId = this.SearchId;
				_tmp.UserIdCreator = this.UserIdCreator;
				_tmp.SearchDisplayName = this.SearchDisplayName;
				_tmp.SearchSummary = this.SearchSummary;
				_tmp.SearchDataXmlText = this.SearchDataXmlText;
				_tmp.SearchColumnsXmlText = this.SearchColumnsXmlText;
				_tmp.SearchSortColumnId = this.SearchSortColumnId;
				_tmp.SearchSortOrder = this.SearchSortOrder;
				_tmp.IsShared = this.IsShared;
				_tmp.IsMenuButton = this.IsMenuButton;
				_tmp.IsFavourite = this.IsFavourite;
				_tmp.Ordering = this.Ordering;
				_tmp.CreatedOn = this.CreatedOn;
				// This overload keeps no map of earlier copies. A related object that points back
				// here is copied again, not shared.
				if (this.UserIdCreatorSource != null)
					_tmp.UserIdCreatorSource = SearchBase.MakeCopyOf(this.UserIdCreatorSource) as UserInfo;
				// The backing field is checked so that a list never created stays uncreated in the
				// clone, instead of the getter creating an empty one.
				if (_notificationSavedSearchId != null)
					_tmp.NotificationCollection = (TList<Notification>)SearchBase.MakeCopyOf(this.NotificationCollection);
				// The state travels with the data, so restoring a snapshot also restores Added,
				// Changed or Unchanged.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}	
						
			public object Clone(IDictionary existingCopies)
			{	
				// Null is accepted and replaced with an empty map, so a top-level call needs no
				// dictionary.
				if (existingCopies == null)
					existingCopies = new Hashtable();
				
				SearchEntityData _tmp = new SearchEntityData();
				
				_tmp.SearchId = this.SearchId;
				_tmp.UserIdCreator = this.UserIdCreator;
				_tmp.SearchDisplayName = this.SearchDisplayName;
				_tmp.SearchSummary = this.SearchSummary;
				_tmp.SearchDataXmlText = this.SearchDataXmlText;
				_tmp.SearchColumnsXmlText = this.SearchColumnsXmlText;
				_tmp.SearchSortColumnId = this.SearchSortColumnId;
				_tmp.SearchSortOrder = this.SearchSortOrder;
				_tmp.IsShared = this.IsShared;
				_tmp.IsMenuButton = this.IsMenuButton;
				_tmp.IsFavourite = this.IsFavourite;
				_tmp.Ordering = this.Ordering;
				_tmp.CreatedOn = this.CreatedOn;

				// The user is reused from the map when it was already copied. Otherwise it is
				// copied with the same map so that later references find it.
				if (this.UserIdCreatorSource != null && existingCopies.Contains(this.UserIdCreatorSource))
					_tmp.UserIdCreatorSource = existingCopies[UserIdCreatorSource] as UserInfo;
				else
					_tmp.UserIdCreatorSource = SearchBase.MakeCopyOf(this.UserIdCreatorSource, existingCopies) as UserInfo;
				// Unlike Clone(), this always assigns a list, because the getter creates one when
				// the field is empty.
				_tmp.NotificationCollection = (TList<Notification>)SearchBase.MakeCopyOf(this.NotificationCollection, existingCopies);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{ 
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// Fresh data counts as a new row until its state is set to something else, for example
			/// by AcceptChanges.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
		}
		#endregion

		#endregion

		#region Data methods
		
		/// <summary>
		/// Cancel all changes made to the current instance.
		/// </summary>
		/// <remarks>
		/// Rejects changes to the current entity and reloads from a previous state.
		/// </remarks>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			
			// Any open edit is rolled back first, so the edit snapshot cannot later overwrite the
			// reloaded data.
			this.entityData = null;

			// Loads Original Data if found
			if (_originalData != null)
			{
				// Reloads a clone of the state captured at the last AcceptChanges. The stored
				// snapshot stays unchanged, so this can be repeated.
				this.entityData = _originalData.Clone() as SearchEntityData;
			}
			else
			{
				// With no accepted state, the entity is reset to defaults: null strings, zeros,
				// false and state Added.
				this.entityData = new SearchEntityData(); 
			}
		}

		///<summary>
		/// Accepts all changes made to this entity.
		///</summary>
		///<remarks>After this call, you may not be able to reject changes made to this instance.</remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// Resets loaded Data to current version
			_originalData = null;
			// A clone is stored so that later edits to entityData cannot alter the accepted
			// snapshot.
			_originalData = this.entityData.Clone() as SearchEntityData;
		}

		/// <summary>
		/// Determines whether the specific <see cref="SearchColumn"/> property has changed.
		/// </summary>
		/// <param name="column">The Column Name.</param>
		/// <returns>
		/// <c>true</c> if the specific property has changed; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// This method returns <value>true</value> if the 'new value' is not the same as the 'old value'; otherwise it returns false.
		/// </remarks>
		public bool IsPropertyChanged(SearchColumn column)
		{
			if (this._originalData == null)
				return true;
			switch(column)
			{
				case SearchColumn.SearchId:
					// Each comparison is against the snapshot from the last AcceptChanges.
					return (this.entityData.SearchId != this._originalData.SearchId) ? true : false;
				case SearchColumn.UserIdCreator:
					return (this.entityData.UserIdCreator != this._originalData.UserIdCreator) ? true : false;
				case SearchColumn.SearchDisplayName:
					return (this.entityData.SearchDisplayName != this._originalData.SearchDisplayName) ? true : false;
				case SearchColumn.SearchSummary:
					return (this.entityData.SearchSummary != this._originalData.SearchSummary) ? true : false;
				case SearchColumn.SearchDataXmlText:
					return (this.entityData.SearchDataXmlText != this._originalData.SearchDataXmlText) ? true : false;
				case SearchColumn.SearchColumnsXmlText:
					return (this.entityData.SearchColumnsXmlText != this._originalData.SearchColumnsXmlText) ? true : false;
				case SearchColumn.SearchSortColumnId:
					return (this.entityData.SearchSortColumnId != this._originalData.SearchSortColumnId) ? true : false;
				case SearchColumn.SearchSortOrder:
					return (this.entityData.SearchSortOrder != this._originalData.SearchSortOrder) ? true : false;
				case SearchColumn.IsShared:
					return (this.entityData.IsShared != this._originalData.IsShared) ? true : false;
				case SearchColumn.IsMenuButton:
					return (this.entityData.IsMenuButton != this._originalData.IsMenuButton) ? true : false;
				case SearchColumn.IsFavourite:
					return (this.entityData.IsFavourite != this._originalData.IsFavourite) ? true : false;
				case SearchColumn.Ordering:
					return (this.entityData.Ordering != this._originalData.Ordering) ? true : false;
				case SearchColumn.CreatedOn:
					return (this.entityData.CreatedOn != this._originalData.CreatedOn) ? true : false;
				default:
					// A value that matches no case reports no change.
					return false;
			}
		}
			
		/// <summary>
		/// Determines whether the specific property has changed using the column's name on the table.
		/// </summary>
		/// <param name="columnName">Name of the column on the table.</param>
		/// <returns>
		/// <c>true</c> if the specific property has changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name is mapped to a SearchColumn member before the comparison.
			return IsPropertyChanged(EntityHelper.GetEnumValue<SearchColumn>(columnName));
		}

		/// <summary>
		/// Determines whether the current entity data has been changed.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the entity has been changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool retVal = false;
			// Once one field differs, the rest are not evaluated. The result is true if any of the
			// 13 columns differs from the accepted snapshot.
			retVal = retVal || (this.entityData.SearchId != this._originalData.SearchId);
			retVal = retVal || (this.entityData.UserIdCreator != this._originalData.UserIdCreator);
			retVal = retVal || (this.entityData.SearchDisplayName != this._originalData.SearchDisplayName);
			retVal = retVal || (this.entityData.SearchSummary != this._originalData.SearchSummary);
			retVal = retVal || (this.entityData.SearchDataXmlText != this._originalData.SearchDataXmlText);
			retVal = retVal || (this.entityData.SearchColumnsXmlText != this._originalData.SearchColumnsXmlText);
			retVal = retVal || (this.entityData.SearchSortColumnId != this._originalData.SearchSortColumnId);
			retVal = retVal || (this.entityData.SearchSortOrder != this._originalData.SearchSortOrder);
			retVal = retVal || (this.entityData.IsShared != this._originalData.IsShared);
			retVal = retVal || (this.entityData.IsMenuButton != this._originalData.IsMenuButton);
			retVal = retVal || (this.entityData.IsFavourite != this._originalData.IsFavourite);
			retVal = retVal || (this.entityData.Ordering != this._originalData.Ordering);
			retVal = retVal || (this.entityData.CreatedOn != this._originalData.CreatedOn);
			return retVal;
		}
		
		/// <summary>
		/// Gets the original entity object containing data as it was last retrieved from the database.
		/// </summary>
		/// <value>
		/// The modified entity.
		/// </value>
		public Search GetOriginalEntity()
		{
			// The factory does not take SearchId, so the rebuilt entity has SearchId 0 and the
			// default Added state. It also has no linked user or notifications.
			if (_originalData != null)
				return CreateSearch( _originalData.UserIdCreator,  _originalData.SearchDisplayName,  _originalData.SearchSummary,  _originalData.SearchDataXmlText,  _originalData.SearchColumnsXmlText,  _originalData.SearchSortColumnId,  _originalData.SearchSortOrder,  _originalData.IsShared,  _originalData.IsMenuButton,  _originalData.IsFavourite,  _originalData.Ordering,  _originalData.CreatedOn);  
			else
				return (Search)this.Clone();
		}

		#endregion
		
		#region Comparison

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">An Search object to compare with this instance.</param>
		/// <returns>
		/// <c>true</c> if the current instance has the same value as the other instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects that are not SearchBase are never equal. Any SearchBase subtype
			// with the same column values is equal, whatever its identity or EntityState.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is SearchBase)
				return ValueEquals(this, (SearchBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer that is the hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash is built from every column, so it changes whenever any property changes. A
			// null string and an empty string give the same hash, although Equals tells them
			// apart.
			return SearchId.GetHashCode()
			^ (!UserIdCreator.HasValue ? "" : UserIdCreator.ToString()).GetHashCode()
			^ (SearchDisplayName == null ? "" : SearchDisplayName.ToString()).GetHashCode()
			^ (SearchSummary == null ? "" : SearchSummary.ToString()).GetHashCode()
			^ (SearchDataXmlText == null ? "" : SearchDataXmlText.ToString()).GetHashCode()
			^ (SearchColumnsXmlText == null ? "" : SearchColumnsXmlText.ToString()).GetHashCode()
			^ SearchSortColumnId.GetHashCode()
			^ SearchSortOrder.GetHashCode()
			^ IsShared.GetHashCode()
			^ IsMenuButton.GetHashCode()
			^ IsFavourite.GetHashCode()
			^ Ordering.GetHashCode()
			^ (!CreatedOn.HasValue ? "" : CreatedOn.ToString()).GetHashCode();
		}

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An Search object to compare with this instance.</param>
		/// <returns>
		/// <c>true</c> if the current instance has the same value as the other instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(SearchBase toObject)
		{
			if (toObject == null)
				return false;
			else
				return SearchBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares the specified objects.
		/// </summary>
		/// <param name="Object1">The Object1.</param>
		/// <param name="Object2">The Object2.</param>
		/// <returns>
		/// <c>true</c> if the specified objects are equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(SearchBase Object1, SearchBase Object2)
		{
			// Two null references compare equal, and exactly one null compares unequal.
			if (Object1 == null && Object2 == null)
				return true;
			else if (Object1 == null ^ Object2 == null)
				return false;
			else
			{
				bool equalsFlag = true;
				
				if (Object1.SearchId != Object2.SearchId) equalsFlag = false;
				// For nullable columns, a value on one side only means unequal, and null on both
				// sides means equal.
				if (Object1.UserIdCreator != null && Object2.UserIdCreator != null)
				{
				    // Compares the numeric values. For example, 7 and 7 are equal.
				    if (int.Parse(Object1.UserIdCreator.ToString()) != int.Parse(Object2.UserIdCreator.ToString())) equalsFlag = false;
				}
				else if (Object1.UserIdCreator == null ^ Object2.UserIdCreator == null)
				{
				    equalsFlag = false;
				}
				if (Object1.SearchDisplayName != null && Object2.SearchDisplayName != null)
				{
				    if (Object1.SearchDisplayName != Object2.SearchDisplayName) equalsFlag = false;
				}
				else if (Object1.SearchDisplayName == null ^ Object2.SearchDisplayName == null)
				{
				    equalsFlag = false;
				}
				if (Object1.SearchSummary != null && Object2.SearchSummary != null)
				{
				    if (Object1.SearchSummary != Object2.SearchSummary) equalsFlag = false;
				}
				else if (Object1.SearchSummary == null ^ Object2.SearchSummary == null)
				{
				    equalsFlag = false;
				}
				if (Object1.SearchDataXmlText != null && Object2.SearchDataXmlText != null)
				{
				    if (Object1.SearchDataXmlText != Object2.SearchDataXmlText) equalsFlag = false;
				}
				else if (Object1.SearchDataXmlText == null ^ Object2.SearchDataXmlText == null)
				{
				    equalsFlag = false;
				}
				if (Object1.SearchColumnsXmlText != null && Object2.SearchColumnsXmlText != null)
				{
				    if (Object1.SearchColumnsXmlText != Object2.SearchColumnsXmlText) equalsFlag = false;
				}
				else if (Object1.SearchColumnsXmlText == null ^ Object2.SearchColumnsXmlText == null)
				{
				    equalsFlag = false;
				}
				if (Object1.SearchSortColumnId != Object2.SearchSortColumnId) equalsFlag = false;
				if (Object1.SearchSortOrder != Object2.SearchSortOrder) equalsFlag = false;
				if (Object1.IsShared != Object2.IsShared) equalsFlag = false;
				if (Object1.IsMenuButton != Object2.IsMenuButton) equalsFlag = false;
				if (Object1.IsFavourite != Object2.IsFavourite) equalsFlag = false;
				if (Object1.Ordering != Object2.Ordering) equalsFlag = false;
				if (Object1.CreatedOn != null && Object2.CreatedOn != null)
				{
				    if (Object1.CreatedOn != Object2.CreatedOn) equalsFlag = false;
				}
				else if (Object1.CreatedOn == null ^ Object2.CreatedOn == null)
				{
				    equalsFlag = false;
				}
				// Every column is checked, even after a mismatch is found. The result is true only
				// if all 13 columns match.
				return equalsFlag;
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore]
		[SoapIgnore]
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

		/// <summary>
		/// Occurs when the entity is disposed by a call to the Dispose method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this entity.
		/// </summary>
		public virtual void Dispose()
		{
			// The entity is detached from its collection before Disposed is raised, so handlers
			// see it already unlinked.
			this.parentCollection = null;
			this.Dispose(true);
			// This class has no finalizer work, so finalization is skipped after an explicit
			// Dispose.
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handler is copied first so that an unsubscribe during the call cannot make
				// it null between the check and the call.
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#endregion

		#region EntityId

			/// <summary>
			/// Gets or sets the unique identifier.
			/// </summary>
			/// <value>The unique identifier.</value>
			[XmlIgnore]
			public virtual SearchKey EntityId
			{
				get
				{
					// The key is created on first access and bound to this entity. The SearchId
					// setter updates it through this getter.
					if(_entityId == null)
					{
						_entityId = new SearchKey(this);
					}
					return _entityId;
				}
				set
				{
					// An assigned key is bound to this entity. Null clears the key, and the next
					// read creates a new one.
					if(value != null)
						value.Entity = this;
					
					_entityId = value;
				}
			}
		#endregion
		
		#region EntityState
	
		/// <summary>
		/// Gets or sets the current <see cref="EntityState"/> for this entity.
		/// </summary>
		/// <seealso cref="EntityState"/>
		/// <seealso cref="AcceptChanges"/>
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{ 
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		#region EntityTrackingKey

		/// <summary>
		/// Gets or sets a key that is used by entity manager to track this entity from the DataRepository class.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{ 
				// The key is built once, on first read, from the SearchId at that moment. For
				// example, SearchId 42 gives "Search|42". Later changes to SearchId do not update
				// it.
				if( entityTrackingKey == null )
					entityTrackingKey = new StringBuilder("Search")
						.Append("|").Append( this.SearchId.ToString()).ToString();
				return entityTrackingKey; 
			}
			// Null is ignored, so the key cannot be cleared through this setter.
			set { if(value != null) entityTrackingKey = value; }
		}
		#endregion

		#region ToString Methods
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the entity's data.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the entity's data.
		/// </returns>
		public override string ToString()
		{	
			// Index 13 is the line break, 14 is the runtime type name, and 15 is an error line
			// that appears only when Error is not empty. Null dates and creators print as empty
			// text.
			return string.Format(
                System.Globalization.CultureInfo.InvariantCulture,
				@"{14}{13}- SearchId: {0}{13}- UserIdCreator: {1}{13}- SearchDisplayName: {2}{13}- SearchSummary: {3}{13}- SearchDataXmlText: {4}{13}- SearchColumnsXmlText: {5}{13}- SearchSortColumnId: {6}{13}- SearchSortOrder: {7}{13}- IsShared: {8}{13}- IsMenuButton: {9}{13}- IsFavourite: {10}{13}- Ordering: {11}{13}- CreatedOn: {12}{13}{15}",
                this.SearchId, (!this.UserIdCreator.HasValue) ? String.Empty : this.UserIdCreator.ToString(), this.SearchDisplayName, this.SearchSummary, this.SearchDataXmlText, this.SearchColumnsXmlText, this.SearchSortColumnId, this.SearchSortOrder, this.IsShared, this.IsMenuButton, this.IsFavourite, this.Ordering, (!this.CreatedOn.HasValue) ? String.Empty : this.CreatedOn.ToString(), System.Environment.NewLine, this.GetType(), (this.Error.Length == 0) ? String.Empty : String.Format("- Error: {0}\n", this.Error));
		}
		
		#endregion
		
		#region Extended Properties
	
		/// <summary>
		/// Fires the ColumnChanging event for the specified column.
		/// </summary>
		/// <param name="column">The <see cref="SearchColumn"/> enum element of the column in the table.</param>
		public virtual void OnColumnChanging(SearchColumn column)
		{
			// The event is raised with a null value when the caller has none to report.
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanged event for the specified column.
		/// </summary>
		/// <param name="column">The <see cref="SearchColumn"/> enum element of the column in the table.</param>
		public virtual void OnColumnChanged(SearchColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanging event for the specified column and value.
		/// </summary>
		/// <param name="column">The <see cref="SearchColumn"/> enum element of the column in the table.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(SearchColumn column, object value)
		{
			// When the entity manager is set not to track changed entities, a tracked entity that
			// is not new stops being tracked as soon as a column starts to change, before any
			// handler runs.
			if(IsEntityTracked && this.EntityState != EntityState.Added && (!EntityManager.TrackChangedEntities))
				EntityManager.StopTracking(entityTrackingKey);

			// When events are suppressed, for example while Copy fills a new entity, no
			// ColumnChanging handler runs.
			if (!SuppressEntityEvents)
			{
				SearchEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new SearchEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Fires the ColumnChanged event for the specified column and value.
		/// </summary>
		/// <param name="column">The <see cref="SearchColumn"/> enum element of the column in the table.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(SearchColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				SearchEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new SearchEventArgs(column, value));
				}
				// The parent collection is notified only after the ColumnChanged handlers have
				// run.
				OnEntityChanged();
			}
		}
		
		/// <summary>
		/// Occurs when the specified SearchColumn property is changing.
		/// </summary>
		[field:NonSerialized]
		public event SearchEventHandler ColumnChanging;
			
		/// <summary>
		/// Occurs when the specified SearchColumn property has changed.
		/// </summary>
		[field:NonSerialized]
		public event SearchEventHandler ColumnChanged;
		
		#endregion
	}
}
