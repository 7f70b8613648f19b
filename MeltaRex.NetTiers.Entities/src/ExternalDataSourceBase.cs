using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;


using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Base class for ExternalDataSource
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract partial class ExternalDataSourceBase : EntityBase, IExternalDataSource, System.IComparable, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, IEntityId<MeltaRex.NetTiers.Entities.ExternalDataSourceKey>, global::System.ComponentModel.INotifyPropertyChanged
	{
	
		#region Variable Declarations
		private ExternalDataSourceBase.ExternalDataSourceEntityData entityData; 
		private ExternalDataSourceBase.ExternalDataSourceEntityData _originalData = null; 
		private ExternalDataSourceBase.ExternalDataSourceEntityData backupData = null; 
		private string entityTrackingKey;
		
		// Foreign Key
		[NonSerialized] private TList<ExternalDataSource> parentCollection;

		bool inTxn = false;
		
		// Key
		ExternalDataSourceKey _entityId;

		private ISite _site = null;
		#endregion 
		
		#region Events
		/// <summary>
		/// Fires when a column value is changing
		/// </summary>
		[field:NonSerialized]
		public event ExternalDataSourceEventHandler ColumnChanging;
		
		/// <summary>
		/// Fires when a column value changed
		/// </summary>
		[field:NonSerialized]
		public event ExternalDataSourceEventHandler ColumnChanged;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceBase"/> class.
		/// </summary>
		public ExternalDataSourceBase()
		{
			this.entityData = new ExternalDataSourceEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceBase"/> class.
		/// </summary>
		/// <param name="_name">Name value.</param>
		/// <param name="_udlConnectionString">UdlConnectionString value.</param>
		/// <param name="_sqlCommandText">SqlCommandText value.</param>
		/// <param name="_searchParamPropTypesXml">SearchParamPropTypesXml value.</param>
		/// <param name="_typeId">TypeId value.</param>
		/// <param name="_url">Url value.</param>
		public ExternalDataSourceBase(System.String _name, System.String _udlConnectionString, System.String _sqlCommandText, System.String _searchParamPropTypesXml, System.Int16 _typeId, System.String _url)
		{
			this.entityData = new ExternalDataSourceEntityData();
			this.backupData = null;

			this.Name = _name;
			this.UdlConnectionString = _udlConnectionString;
			this.SqlCommandText = _sqlCommandText;
			this.SearchParamPropTypesXml = _searchParamPropTypesXml;
			this.TypeId = _typeId;
			this.Url = _url;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceBase"/> class. Static constructor for supporting Auto-generated foreign keys, e.g. CreateXXX
		/// </summary>
		public static ExternalDataSource CreateExternalDataSource(System.String _name, System.String _udlConnectionString, System.String _sqlCommandText, System.String _searchParamPropTypesXml, System.Int16 _typeId, System.String _url)
		{
			ExternalDataSource newInstance = new ExternalDataSource();				
			newInstance.Name = _name;
			newInstance.UdlConnectionString = _udlConnectionString;
			newInstance.SqlCommandText = _sqlCommandText;
			newInstance.SearchParamPropTypesXml = _searchParamPropTypesXml;
			newInstance.TypeId = _typeId;
			newInstance.Url = _url;
			return newInstance;
		}
		#endregion
		
		#region Properties	
	
		#region Id
		/// <summary>
		///		Gets or sets the Id property.
		///		Column Name: Id
		///		Database Data Type: smallint
		/// </summary>
		/// <value>This type is smallint</value>
		
		[DataObjectField(
			true, // PrimaryKey
			true, // Identity
			false // Computed
		)]
		[BindableAttribute(BindableSupport.Yes)]
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[System.ComponentModel.DataAnnotations.Required( ErrorMessage = "Id is required" )]
		public virtual System.Int16 Id
		{
			get { return this.entityData.Id; }
			
			set
			{
				if ( this.entityData.Id == value ) return;
				
					OnPropertyChanging("Id");
					OnColumnChanging(ExternalDataSourceColumn.Id, this.entityData.Id);
					this.entityData.Id = value;
					// Keeps the key object in step with the column; EntityId is created on first
					// access, so this also builds the key if none existed yet.
					this.EntityId.Id = value;
		// Only Unchanged moves to Changed; an Added or Deleted entity keeps its state, so a new
		// entity stays an insert after edits.
		if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(ExternalDataSourceColumn.Id, this.entityData.Id);
					OnPropertyChanged("Id");
				}
		}
		#endregion
		
		#region Name
		/// <summary>
		///		Gets or sets the Name property.
		///		Column Name: Name
		///		Database Data Type: nvarchar
		/// </summary>
		/// <value>This type is nvarchar. the maximum length is 500</value>
		
		[DataObjectField(
			false, // PrimaryKey
			false, // Identity
			false, // Computed
			500) // Max Length
		]
		[BindableAttribute(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="Name is required")]
		public virtual System.String Name
		{
			get { return this.entityData.Name; }
			
			set
			{
				if ( this.entityData.Name == value ) return;
				
					OnPropertyChanging("Name");
					OnColumnChanging(ExternalDataSourceColumn.Name, this.entityData.Name);
					this.entityData.Name = value;
		if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(ExternalDataSourceColumn.Name, this.entityData.Name);
					OnPropertyChanged("Name");
				}
		}
		#endregion
		
		#region UdlConnectionString
		/// <summary>
		///		Gets or sets the UdlConnectionString property.
		///		Column Name: UdlConnectionString
		///		Database Data Type: varchar
		/// </summary>
		/// <value>This type is varchar. the maximum length is 5000</value>
		
		[DataObjectField(
			false, // PrimaryKey
			false, // Identity
			false, // Computed
			5000) // Max Length
		]
		[BindableAttribute(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="UdlConnectionString is required")]
		public virtual System.String UdlConnectionString
		{
			get { return this.entityData.UdlConnectionString; }
			
			set
			{
				if ( this.entityData.UdlConnectionString == value ) return;
				
					OnPropertyChanging("UdlConnectionString");
					OnColumnChanging(ExternalDataSourceColumn.UdlConnectionString, this.entityData.UdlConnectionString);
					this.entityData.UdlConnectionString = value;
		if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(ExternalDataSourceColumn.UdlConnectionString, this.entityData.UdlConnectionString);
					OnPropertyChanged("UdlConnectionString");
				}
		}
		#endregion
		
		#region SqlCommandText
		/// <summary>
		///		Gets or sets the SqlCommandText property.
		///		Column Name: SqlCommandText
		///		Database Data Type: nvarchar
		/// </summary>
		/// <value>This type is nvarchar.</value>
		
		[DataObjectField(
			false, // PrimaryKey
			false, // Identity
			false)]
		[BindableAttribute(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="SqlCommandText is required")]
		public virtual System.String SqlCommandText
		{
			get { return this.entityData.SqlCommandText; }
			
			set
			{
				if ( this.entityData.SqlCommandText == value ) return;
				
					OnPropertyChanging("SqlCommandText");
					OnColumnChanging(ExternalDataSourceColumn.SqlCommandText, this.entityData.SqlCommandText);
					this.entityData.SqlCommandText = value;
		if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(ExternalDataSourceColumn.SqlCommandText, this.entityData.SqlCommandText);
					OnPropertyChanged("SqlCommandText");
				}
		}
		#endregion
		
		#region SearchParamPropTypesXml
		/// <summary>
		///		Gets or sets the SearchParamPropTypesXml property.
		///		Column Name: SearchParamPropTypesXml
		///		Database Data Type: nvarchar
		/// </summary>
		/// <value>This type is nvarchar.</value>
		
		[DataObjectField(
			false, // PrimaryKey
			false, // Identity
			true)]
		[BindableAttribute(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		public virtual System.String SearchParamPropTypesXml
		{
			get { return this.entityData.SearchParamPropTypesXml; }
			
			set
			{
				if ( this.entityData.SearchParamPropTypesXml == value ) return;
				
					OnPropertyChanging("SearchParamPropTypesXml");
					OnColumnChanging(ExternalDataSourceColumn.SearchParamPropTypesXml, this.entityData.SearchParamPropTypesXml);
					this.entityData.SearchParamPropTypesXml = value;
		if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(ExternalDataSourceColumn.SearchParamPropTypesXml, this.entityData.SearchParamPropTypesXml);
					OnPropertyChanged("SearchParamPropTypesXml");
				}
		}
		#endregion
		
		#region TypeId
		/// <summary>
		///		Gets or sets the TypeId property.
		///		Column Name: TypeId
		///		Database Data Type: smallint
		/// </summary>
		/// <value>This type is smallint</value>
		
		[DataObjectField(
			false, // PrimaryKey
			false, // Identity
			false)]
		[BindableAttribute(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="TypeId is required")]
		public virtual System.Int16 TypeId
		{
			get { return this.entityData.TypeId; }
			
			set
			{
				if ( this.entityData.TypeId == value ) return;
				
					OnPropertyChanging("TypeId");
					OnColumnChanging(ExternalDataSourceColumn.TypeId, this.entityData.TypeId);
					this.entityData.TypeId = value;
		if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(ExternalDataSourceColumn.TypeId, this.entityData.TypeId);
					OnPropertyChanged("TypeId");
				}
		}
		#endregion
		
		#region Url
		/// <summary>
		///		Gets or sets the Url property.
		///		Column Name: Url
		///		Database Data Type: nvarchar
		/// </summary>
		/// <value>This type is nvarchar.</value>
		
		[DataObjectField(
			false, // PrimaryKey
			false, // Identity
			true)]
		[BindableAttribute(BindableSupport.Yes)]
		[DescriptionAttribute("")]
		public virtual System.String Url
		{
			get { return this.entityData.Url; }
			
			set
			{
				if ( this.entityData.Url == value ) return;
				
					OnPropertyChanging("Url");
					OnColumnChanging(ExternalDataSourceColumn.Url, this.entityData.Url);
					this.entityData.Url = value;
		if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(ExternalDataSourceColumn.Url, this.entityData.Url);
					OnPropertyChanged("Url");
				}
		}
		#endregion
		
		#region TypeIdSource	
			
		/// <summary>
		/// Holds a single ExternalDataSourceTypeEnum.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[BindableAttribute(BindableSupport.Yes)]
		public virtual ExternalDataSourceTypeEnum TypeIdSource
		{
			get { return this.entityData.TypeIdSource; }
			set { this.entityData.TypeIdSource = value; }
		}
		#endregion
		#endregion 
		
		#region ValidationRules Methods
		///<summary>
		/// Adds validation rules for this instance of ExternalDataSourceBase.
		/// </summary>
		protected override void AddValidationRules()
		{
			this.ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("Name", "Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Name", "Name", 500));
				
			this.ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("UdlConnectionString", "Udl Connection String"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("UdlConnectionString", "Udl Connection String", 5000));
				
			this.ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("SqlCommandText", "Sql Command Text"));
		}
		#endregion
	
		#region Table # ExternalDataSource
		/// <summary>
		/// Gets the name of the table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "ExternalDataSource"; }
		}
		#endregion
		#region ColumnNames String Array
		/// <summary>
		/// Gets the table's columns as an array.
		/// </summary>
		/// <value>Array of column names for the ExternalDataSource table.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[]{"Id", "Name", "UdlConnectionString", "SqlCommandText", "SearchParamPropTypesXml", "TypeId", "Url"};
			}
		}
		#endregion
		
		#region Delegate handlers
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		/// <summary>
		/// Occurs as a row is being added to a DataTable.
		/// </summary>
		[field:NonSerialized]
 		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if ( !SuppressEntityEvents )
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if ( handler != null )
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region IEditableObject
		void IEditableObject.BeginEdit()
		{
			// Repeated BeginEdit calls while an edit is open keep the first snapshot; grids call
			// BeginEdit several times per row, and a later snapshot would lose the values to roll
			// back to.
			if ( !this.inTxn )
			{
				this.backupData = this.entityData.Clone() as ExternalDataSourceEntityData;
				this.inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if ( this.inTxn )
			{
				// Restores the snapshot taken in BeginEdit, discarding every property set since
				// then, including EntityState, which lives inside entityData.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row added through data binding and then cancelled is pulled back out of its
				// parent list, so a cancelled add-new leaves no empty entity behind.
				if ( this.bindingIsNew )
				{
					if ( this.parentCollection != null )
						this.parentCollection.Remove((ExternalDataSource)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if ( this.inTxn )
			{
				this.backupData = null;

				// Entities added through binding become Added only if something was edited; an
				// untouched new row keeps its earlier state while still losing its new-row flag
				// below.
				if ( this.IsDirty )
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#endregion
		
		#region IExternalDataSource Members

		#region ParentCollection
		/// <summary>
		/// Gets the parent IList (if any).
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Anything other than a TList of ExternalDataSource becomes null, so the entity then
			// has no parent to notify or remove itself from.
			set { this.parentCollection = value as TList<ExternalDataSource>; }
		}
		#endregion
		
		private void OnEntityChanged()
		{
			// While a binding edit is open, the parent list is not told of each column change; it
			// only hears of changes once inTxn is false.
			if ( !SuppressEntityEvents && !inTxn )
			{
				if ( this.parentCollection != null ) 
				{  
					this.parentCollection.EntityChanged(this as ExternalDataSource);  
				}  
			}
		}
				
		/// <summary>
		/// Copies the Entity Object.
		/// </summary>
		protected virtual ExternalDataSource Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new System.Collections.Hashtable();
			}

			ExternalDataSource copy = new ExternalDataSource();
			// The mapping is registered before fields are copied so that cycles through
			// TypeIdSource resolve to this copy instead of recursing forever. A second Copy of the
			// same source with the same dictionary throws, as Hashtable.Add rejects duplicate
			// keys.
			existingCopies.Add(this, copy);
			// Events are suppressed so setting fields on the fresh copy raises no column events
			// and does not notify a parent collection.
			copy.SuppressEntityEvents = true;
					copy.Id = this.Id;
					copy.Name = this.Name;
					copy.UdlConnectionString = this.UdlConnectionString;
					copy.SqlCommandText = this.SqlCommandText;
					copy.SearchParamPropTypesXml = this.SearchParamPropTypesXml;
					copy.TypeId = this.TypeId;
					copy.Url = this.Url;
					if(this.TypeIdSource != null)
						{
						if (existingCopies.Contains(this.TypeIdSource))
							copy.TypeIdSource = existingCopies[this.TypeIdSource] as ExternalDataSourceTypeEnum;
						else
							copy.TypeIdSource = MakeCopyOf(this.TypeIdSource, existingCopies) as ExternalDataSourceTypeEnum;
						}
				// Set last because the property setters above would otherwise turn the copy's
				// state into Changed; the copy ends with exactly the source's state.
				copy.EntityState = this.EntityState;
				copy.SuppressEntityEvents = false;

			return copy;
		}
		/// <summary>
		/// Copies the Entity Object.
		/// </summary>
		public virtual ExternalDataSource Copy()
		{
			return this.Copy(null);
		}
		#endregion
		
		#region ICloneable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		#endregion

		#region ICloneableEx Members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// In the copied instance, this method handles making a copy of an object property based on the type of the property.
		/// </summary>
		/// <param name="x">Property to copy.</param>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;			
			
			else if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();			
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");

		}
		
		/// <summary>
		/// In the copied instance, this method handles making a copy of an object property based on the type of the property.
		/// </summary>
		/// <param name="x">Property to copy.</param>
		/// <param name="existingCopies">Hashtable mapping of properties to existing copies of properties for references to existing copies (instead of recreating a new instance).</param>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			
			else if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();			
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");

		}
		
		/// <summary>
		/// Makes a deep copy of current entity.
		/// </summary>
		/// <returns>ExternalDataSource Instance</returns>
		public virtual ExternalDataSource DeepCopy()
		{
			return EntityHelper.Clone<ExternalDataSource>(this as ExternalDataSource);			
		}
		#endregion

		#region Data Properties

		/// <summary>
		/// Cancels the changes made to this entity, this does not cancel pending updates.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			obj.CancelEdit();
			// CancelEdit runs first so any open binding edit is closed; the working data is then
			// replaced by a copy of the values saved at the last AcceptChanges, or by defaults if
			// AcceptChanges was never called.
			this.entityData = null;
			if ( _originalData != null ) {
				this.entityData = this._originalData.Clone() as ExternalDataSourceEntityData;
			}
			else {
				this.entityData = new ExternalDataSourceEntityData();
			}
		}

		///<summary>
		/// Accept the changes made to this entity.
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// A clone, not the same instance, is kept, so later edits to entityData do not also
			// change the saved originals that IsPropertyChanged and HasDataChanged compare
			// against.
			this._originalData = this.entityData.Clone() as ExternalDataSourceEntityData;
		}

		/// <summary>
		/// Determines whether the specified column has been changed.
		/// </summary>
		/// <param name="column">The column to check.</param>
		/// <returns>
		/// 	<c>true</c> if the specified property has been changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged( ExternalDataSourceColumn column )
		{
			if (this._originalData == null)
				return true;
			switch ( column )
			{
				case ExternalDataSourceColumn.Id: return this.entityData.Id != this._originalData.Id;
				case ExternalDataSourceColumn.Name: return this.entityData.Name != this._originalData.Name;
				case ExternalDataSourceColumn.UdlConnectionString: return this.entityData.UdlConnectionString != this._originalData.UdlConnectionString;
				case ExternalDataSourceColumn.SqlCommandText: return this.entityData.SqlCommandText != this._originalData.SqlCommandText;
				case ExternalDataSourceColumn.SearchParamPropTypesXml: return this.entityData.SearchParamPropTypesXml != this._originalData.SearchParamPropTypesXml;
				case ExternalDataSourceColumn.TypeId: return this.entityData.TypeId != this._originalData.TypeId;
				case ExternalDataSourceColumn.Url: return this.entityData.Url != this._originalData.Url;
				default: return false;
			}
		}
		
		/// <summary>
		/// Determines whether the specified column has been changed.
		/// </summary>
		/// <param name="columnName">The column to check.</param>
		/// <returns>
		/// <c>true</c> if the specified property has been changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<ExternalDataSourceColumn>(columnName));
		}
		
		/// <summary>
		/// Determines whether the data for this entity has changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if data has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool hasDataChanged = false;
			hasDataChanged = hasDataChanged || this.entityData.Id != this._originalData.Id;
			hasDataChanged = hasDataChanged || this.entityData.Name != this._originalData.Name;
			hasDataChanged = hasDataChanged || this.entityData.UdlConnectionString != this._originalData.UdlConnectionString;
			hasDataChanged = hasDataChanged || this.entityData.SqlCommandText != this._originalData.SqlCommandText;
			hasDataChanged = hasDataChanged || this.entityData.SearchParamPropTypesXml != this._originalData.SearchParamPropTypesXml;
			hasDataChanged = hasDataChanged || this.entityData.TypeId != this._originalData.TypeId;
			hasDataChanged = hasDataChanged || this.entityData.Url != this._originalData.Url;
			return hasDataChanged;
		}

		/// <summary>
		/// Returns the entity in it's previous state.
		/// </summary>
		/// <remarks>as found in the database.</remarks>
		public ExternalDataSource GetOriginalEntity()
		{	
			if ( this._originalData != null ) 
			{
				// The rebuilt entity is made through the factory, so it carries no Id (left at 0)
				// and its EntityState is the default of a new data object, Added, not the state it
				// had when loaded.
				return ExternalDataSourceBase.CreateExternalDataSource(this._originalData.Name, this._originalData.UdlConnectionString, this._originalData.SqlCommandText, this._originalData.SearchParamPropTypesXml, this._originalData.TypeId, this._originalData.Url);
			}
			else
				return (ExternalDataSource) this.Clone();
		}
		#endregion
		
		#region Object Overrides

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <param name="Object1">The object to compare with.</param>
		public override bool Equals(object Object1)
		{
			if(Object1 !=null && (Object1 != DBNull.Value) && Object1 is ExternalDataSourceBase) 
			{
				return ValueEquals(this, (ExternalDataSourceBase)Object1);
			}
			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		public override int GetHashCode()
		{
			// Name, UdlConnectionString and SqlCommandText are used without null checks, so a null
			// in any of them throws here; the two optional columns fall back to the empty-string
			// hash. Because the hash covers every column, it changes whenever a value is edited,
			// so an entity used as a dictionary key must not be edited meanwhile.
			return Id.GetHashCode()
						^ Name.GetHashCode()
						^ UdlConnectionString.GetHashCode()
						^ SqlCommandText.GetHashCode()
						^ (SearchParamPropTypesXml==null ? (string.Empty).GetHashCode() : SearchParamPropTypesXml.ToString().GetHashCode())
						^ TypeId.GetHashCode()
						^ (Url==null ? (string.Empty).GetHashCode() : Url.ToString().GetHashCode());
		}

		/// <summary>
		/// Equalses the specified to object.
		/// </summary>
		/// <param name="toObject">To object.</param>
		public virtual bool Equals(ExternalDataSourceBase toObject)
		{
			if(toObject == null)return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified <see cref="ExternalDataSourceBase"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="ExternalDataSourceBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="ExternalDataSourceBase"/> to compare.</param>
		/// <returns>
		/// <c>true</c> if both instances are considered equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(ExternalDataSourceBase Object1, ExternalDataSourceBase Object2)
		{
			// Two nulls count as equal; exactly one null counts as unequal, so the field
			// comparisons below never see a null argument.
			if(Object1 == null && Object2 == null) return true;
			if(Object1 == null ^ Object2 == null) return false;
			
			#pragma warning disable 994
			bool equal = true;	
			
			if((Object1.Id != Object2.Id))
				equal = false;
			if((Object1.Name != Object2.Name))
				equal = false;
			if((Object1.UdlConnectionString != Object2.UdlConnectionString))
				equal = false;
			if((Object1.SqlCommandText != Object2.SqlCommandText))
				equal = false;
			// A null and a non-null value differ; two nulls are equal. String inequality already
			// gives the same answers, so the split only spells it out.
			if(((Object1.SearchParamPropTypesXml == null) && (Object2.SearchParamPropTypesXml != null)) 
				|| ((Object1.SearchParamPropTypesXml != null) && (Object2.SearchParamPropTypesXml == null)))
			{
				equal = false;
			}
			else if((Object1.SearchParamPropTypesXml != null) && (Object2.SearchParamPropTypesXml != null)) 
			{
				if(Object1.SearchParamPropTypesXml != Object2.SearchParamPropTypesXml)
				equal = false;
			}			
			if((Object1.TypeId != Object2.TypeId))
				equal = false;
			if(((Object1.Url == null) && (Object2.Url != null)) 
				|| ((Object1.Url != null) && (Object2.Url == null)))
			{
				equal = false;
			}
			else if((Object1.Url != null) && (Object2.Url != null)) 
			{
				if(Object1.Url != Object2.Url)
				equal = false;
			}    
			return equal;
			#pragma warning restore 994
		}

		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore, SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}

		/// <summary>
		/// This method occurs when the component is being disposed.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Disposes of resources the component is using.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is dropped before the Disposed event fires, so handlers see an
			// entity already detached from its list.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose(bool disposing) executes in two distinct scenarios.
		/// If disposing equals true, the method has been called directly
		/// or indirectly by a user's code. Managed and unmanaged resources
		/// can be disposed.
		/// If disposing equals false, the method has been called by the
		/// runtime from inside the finalizer and you should not reference
		/// other objects. Only unmanaged resources can be disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{    
				EventHandler handler = Disposed;
				if(handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntityId<ExternalDataSourceKey> Members

		/// <summary>
		/// Gets or sets the EntityId.
		/// </summary>
		/// <remarks>
		/// string representations should match format of => PK1=Value1,PK2=Value2
		/// </remarks>
		[XmlIgnore]
		public virtual ExternalDataSourceKey EntityId
		{
			// The key is created lazily from the current Id; later Id changes reach it through the
			// Id setter, which writes back into the key.
			get
			{
				if(this._entityId == null)
				{
					this._entityId = new ExternalDataSourceKey(this);
				}
				
				return _entityId; 
			}
			set
			{
				// Attaching a key points it back at this entity, so later sets of the key's Id
				// also change this entity's Id.
				if(value != null)
				{
					value.Entity = this;
				}
				
				_entityId = value; 
			}
		}
		#endregion

		#region EntityState
		/// <summary>
		/// Gets or sets the EntityState for the current instance.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			
			set { this.entityData.EntityState = value; }
		}
		#endregion

		#region EntityTrackingKey
		/// <summary>
		/// Gets the EntityTrackingKey.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the Id at first access and cached, so an Id assigned afterwards,
				// such as an identity value after insert, does not change the key. For Id 7 the
				// key is "ExternalDataSource|7". A null assignment is ignored so the key is never
				// cleared.
				if(entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("ExternalDataSource")
							.Append("|").Append(Id.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				if(value != null)
					entityTrackingKey = value;
			}
		}
		#endregion

		/// <summary>
		/// Gets a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return String.Format(
				CultureInfo.InvariantCulture,
				"{8}{7}- Id: {0}{7}- Name: {1}{7}- UdlConnectionString: {2}{7}- SqlCommandText: {3}{7}- SearchParamPropTypesXml: {4}{7}- TypeId: {5}{7}- Url: {6}{7}{9}",
				Id, Name, UdlConnectionString, SqlCommandText, SearchParamPropTypesXml==null ? string.Empty : SearchParamPropTypesXml.ToString(), TypeId, Url==null ? string.Empty : Url.ToString(), Environment.NewLine, this.GetType(), this.Error.Length == 0 ? string.Empty : String.Format("- Error: {0}\n", this.Error));
		}

		#region EntityEvents

		/// <summary>
		/// Called when [column value is changing].
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanging(ExternalDataSourceColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when [column value is changed].
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanged(ExternalDataSourceColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
			
		/// <summary>
		/// Called when [column value is changing].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(ExternalDataSourceColumn column, object value)
		{
			// Only if Entity is being Tracked, e.g. ITrackingList<ExternalDataSource>
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !MeltaRex.NetTiers.Entities.EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			if ( !SuppressEntityEvents )
			{
				ExternalDataSourceEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new ExternalDataSourceEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Called when [column value is changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(ExternalDataSourceColumn column, object value)
		{
			if ( !SuppressEntityEvents )
			{
				ExternalDataSourceEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new ExternalDataSourceEventArgs(column, value));
				// The parent list is notified only after the ColumnChanged handlers run, and only
				// when events are not suppressed.
				OnEntityChanged();
			}
		}
		
		#endregion
	
		#region ExternalDataSourceEntityData class
		/// <summary>
		/// Strong Typed Entity Class for ExternalDataSource
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ExternalDataSourceEntityData : System.ICloneable, ICloneableEx
		{
			public System.Int16 Id;

			public System.String Name = string.Empty;

			public System.String UdlConnectionString = string.Empty;

			public System.String SqlCommandText = string.Empty;

			public System.String SearchParamPropTypesXml = null;

			public System.Int16 TypeId = 0;

			public System.String Url = null;

			
			#region TypeIdSource
			private ExternalDataSourceTypeEnum _typeIdSource = null;
			
			/// <summary>
			/// Holds a single ExternalDataSourceTypeEnum.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual ExternalDataSourceTypeEnum TypeIdSource
			{
				get { return this._typeIdSource; }
				set { this._typeIdSource = value; }
			}
			#endregion

			/// <summary>
			/// Newly created data starts as Added, so a freshly built entity is treated as a new
			/// row until its state is set otherwise.
			/// </summary>
			private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;

			/// <summary>
			/// Gets or sets the EntityState for the current instance.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
		
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				ExternalDataSourceEntityData _tmp = new ExternalDataSourceEntityData();
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				_tmp.UdlConnectionString = this.UdlConnectionString;
				_tmp.SqlCommandText = this.SqlCommandText;
				_tmp.SearchParamPropTypesXml = this.SearchParamPropTypesXml;
				_tmp.TypeId = this.TypeId;
				_tmp.Url = this.Url;
				// The related TypeIdSource is cloned with the plain ICloneable path, so this clone
				// does not share cycle tracking with an entity copy in progress.
				if(this.TypeIdSource != null)
					_tmp.TypeIdSource = ExternalDataSourceBase.MakeCopyOf(this.TypeIdSource) as ExternalDataSourceTypeEnum;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new System.Collections.Hashtable();
				
				ExternalDataSourceEntityData _tmp = new ExternalDataSourceEntityData();
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				_tmp.UdlConnectionString = this.UdlConnectionString;
				_tmp.SqlCommandText = this.SqlCommandText;
				_tmp.SearchParamPropTypesXml = this.SearchParamPropTypesXml;
				_tmp.TypeId = this.TypeId;
				_tmp.Url = this.Url;
				// Reuses a copy already made in this copy pass so shared or cyclic references stay
				// shared in the result.
				if(this.TypeIdSource != null)
					if (existingCopies.Contains(this.TypeIdSource))
						_tmp.TypeIdSource = existingCopies[this.TypeIdSource] as ExternalDataSourceTypeEnum;
					else
						_tmp.TypeIdSource = ExternalDataSourceBase.MakeCopyOf(this.TypeIdSource, existingCopies) as ExternalDataSourceTypeEnum;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

		}
		#endregion
	
	}//End Class
		
	#region ExternalDataSourceEventArgs class
	/// <summary>
	/// ExternalDataSource event argument class
	/// </summary>	
	public class ExternalDataSourceEventArgs : System.EventArgs
	{
		private ExternalDataSourceColumn column;
		private object value;
    
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public ExternalDataSourceEventArgs(ExternalDataSourceColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public ExternalDataSourceEventArgs(ExternalDataSourceColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public ExternalDataSourceColumn Column
		{
			get { return this.column; }

		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get { return this.value; }

		}
	}
	#endregion
	
	#region ExternalDataSourceComparer
	/// <summary>
	/// IComparer implementation for ExternalDataSource
	/// </summary>	
	public class ExternalDataSourceComparer : System.Collections.Generic.IComparer<ExternalDataSource>
	{
		ExternalDataSourceColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceComparer"/> class.
		/// </summary>
		public ExternalDataSourceComparer()
		{
			this.whichComparison = ExternalDataSourceColumn.Id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public ExternalDataSourceComparer(ExternalDataSourceColumn column)
		{
			this.whichComparison = column;
		}

		#region IExternalDataSourceComparer Members
		
		/// <summary>
		/// Determines whether the specified instances are considered equal.
		/// </summary>
		/// <param name="a">An instance to compare.</param>
		/// <param name="b">An instance to compare.</param>
		public bool Equals(ExternalDataSource a, ExternalDataSource b)
		{
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// Returns the hash code for the specified instance.
		/// </summary>
		/// <param name="entity">The instance.</param>
		public int GetHashCode(ExternalDataSource entity)
		{
			return entity.GetHashCode();
		}

		#endregion

		#region IComparer Members
		/// <summary>
		/// Compares two ExternalDataSource objects.
		/// </summary>
		/// <param name="a">An instance to compare.</param>
		/// <param name="b">An instance to compare.</param>
		/// <returns>An <see cref="System.Int32"/> indicating which object is greater based on the comparison of the specified columns.</returns>
		public int Compare(ExternalDataSource a, ExternalDataSource b)
		{
			// A new property comparer is built per comparison from the column's name; with the
			// default constructor the column is the first one, Id.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a,b);
		}
		#endregion
		
		/// <summary>
		/// Gets or sets the column used for the comparison.
		/// </summary>
		public ExternalDataSourceColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
	#endregion
	
	#region ExternalDataSourceKey
	/// <summary>
	/// Wraps the unique identifier values for the ExternalDataSource object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ExternalDataSourceKey : EntityKeyBase
	{
		#region Private Members
		private ExternalDataSourceBase _entity;
		private System.Int16 _id;
		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the MeltaRex.NetTiers.Entities.ExternalDataSourceKey class.
		/// </summary>
		public ExternalDataSourceKey() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the MeltaRex.NetTiers.Entities.ExternalDataSourceKey class.
		/// </summary>
		/// <param name="entity">An instance of the MeltaRex.NetTiers.Entities.ExternalDataSource object to which this * key belongs.</param>
		public ExternalDataSourceKey(ExternalDataSourceBase entity)
		{
			this.Entity = entity;
			if(entity != null)
			{
				this.Id = entity.Id;
			}
		}

    /// <summary>
    /// Constructs a new instance of the ExternalDataSourceKey class.
    /// </summary>
    public ExternalDataSourceKey(System.Int16 _id)
    {
	    this.Id = _id;
    }
        #endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the entity this key belongs to.
		/// </summary>
		public ExternalDataSourceBase Entity
		{
			get { return this._entity;}
			set { this._entity = value;}
		}
		
		/// <summary>
		/// Gets or sets the Id.
		/// </summary>
		[BindableAttribute(BindableSupport.Yes)]
		public System.Int16 Id
		{
			get
			{ return this._id;}
			set
			{ 
				// Setting the key's Id writes through to the owning entity, whose setter then
				// writes back into its key; the equality check in the entity setter stops this
				// from looping.
				if ( this.Entity != null )
					this.Entity.Id = value;
				this._id = value;
			}
		}
		#endregion		
		
		#region Source Based Load Methods
		///<summary>
		/// Loads values from the supplied <see cref="IDictionary"/> object.
		///</summary>
		///<param name="values">A <see cref="IDictionary"/> instance that contains the field values.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if(values != null)
			{
				// A missing or null "Id" entry loads as 0 rather than leaving the previous value.
				this.Id = values["Id"] != null ? (System.Int16)EntityUtil.ChangeType(values["Id"], typeof(System.Int16)) : (System.Int16)0;
			}
		}
		#endregion

		///<summary>
		/// Creates and returns a new <see cref="IDictionary"/> object from the current <see cref="EntityKeyBase"/> instance.
		///</summary>
		///<returns>A new <see cref="IDictionary"/> object.</returns>
		public override IDictionary ToDictionary()
		{
			Hashtable map = new System.Collections.Hashtable();
			map.Add("Id", this.Id);
		
			return map;
		}

		/// <summary>
		/// Gets a text string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return String.Concat(String.Format("Id: {0}",Id),
				Environment.NewLine);
		}
	}
	#endregion	
}
