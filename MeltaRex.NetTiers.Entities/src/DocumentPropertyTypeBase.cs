#region Using Directives
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'Document_Property_Type' table
	/// </summary>
	/// <remarks>
	/// The EntityBase base class implements the <see cref="IEntityId"/> interface.
	/// To avoid conflicting with the public visible 'EntityID' string property,
	/// the 'IEntityId.EntityID' method is explicitly implemented in these cases
	/// (if there is an entityId declared (see NetTiers.config <enableEntityTracking> )		
	/// </remarks>		
	[CLSCompliant(true)]
	[DataObject]
	[Serializable]
	public abstract class DocumentPropertyTypeBase 
		: EntityBase, IDocumentPropertyType, IEntityId<DocumentPropertyTypeKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	

		#region Private members

		/// <summary>
		/// 	Current Entity's data and also its backup
		/// </summary>
		DocumentPropertyTypeEntityData entityData; 

		/// <summary>
		/// Data of the object when AcceptChanges is called.
		/// </summary>
		DocumentPropertyTypeEntityData _originalData = null;

		/// <summary>
		/// Hold an instance of the DocumentPropertyTypeEntityData class 
		/// that represent the backup of the <see cref="DocumentPropertyTypeEntityData"/> instance.
		/// </summary>
		DocumentPropertyTypeEntityData backupData = null;

		/// <summary>
		/// Key used to track changes
		/// </summary>
		string entityTrackingKey;
	
		[NonSerialized]		
		private TList<DocumentPropertyType> parentCollection;
		
		#endregion 

		#region Entity Events

	    /// <summary>
	    /// Occurs when a change is made to the entity object's properties.
	    /// </summary>
	    [field: NonSerialized] 	
        public event DocumentPropertyTypeEventHandler		ColumnChanging;
		
	    	    /// <summary>
	    /// Occurs after a change is made to the entity object's properties.
	    /// </summary>
	    [field: NonSerialized] 	
        public event DocumentPropertyTypeEventHandler		ColumnChanged;
		
		#endregion
		
		#region IsDirtyFlags

		private bool inTxn = false;
		private DocumentPropertyTypeKey _entityId;
		
		#endregion

		#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentPropertyTypeBase"/> class.
		///	Initializes a new instance of the <see cref="DocumentPropertyType"/> class.
        /// </summary>
		public DocumentPropertyTypeBase()
		{
			// A new entity starts with state Added, which comes from the data object's default.
			this.entityData = new DocumentPropertyTypeEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		//  Initializes a new instance of the <see cref="DocumentPropertyType"/> class.
		/// </summary>
		public DocumentPropertyTypeBase(System.String _propertyTypeSystemName, System.String _propertyTypeDisplayName, System.String _propertyTypeDescription, System.String _propertyTypeDataType, System.String _propertyTypeFormatString, System.String _propertyTypeOrderType, System.Boolean _propertyTypeStatic, System.Nullable<System.Int32> _propertyTypeOrdering, System.Nullable<System.Byte> _propertyTypeCategoryId, System.Nullable<System.Int16> _parentTypeIdForDetailTypes, System.Byte _textCasingEnumId, System.String _textColour)
		{
			this.entityData = new DocumentPropertyTypeEntityData();
			this.backupData = null;

			this.PropertyTypeSystemName = _propertyTypeSystemName;
			this.PropertyTypeDisplayName = _propertyTypeDisplayName;
			this.PropertyTypeDescription = _propertyTypeDescription;
			this.PropertyTypeDataType = _propertyTypeDataType;
			this.PropertyTypeFormatString = _propertyTypeFormatString;
			this.PropertyTypeOrderType = _propertyTypeOrderType;
			this.PropertyTypeStatic = _propertyTypeStatic;
			this.PropertyTypeOrdering = _propertyTypeOrdering;
			this.PropertyTypeCategoryId = _propertyTypeCategoryId;
			this.ParentTypeIdForDetailTypes = _parentTypeIdForDetailTypes;
			this.TextCasingEnumId = _textCasingEnumId;
			this.TextColour = _textColour;
		}
		 
		/// <summary>
		//  Support Factory CreateDocumentPropertyType method.
		/// </summary>
		/// <remarks>
		///  It is better to use the Entity's constructors because it imposes to initialize the Not Null properties.
		/// </remarks>	
		public static DocumentPropertyType CreateDocumentPropertyType(System.String _propertyTypeSystemName, System.String _propertyTypeDisplayName, System.String _propertyTypeDescription, System.String _propertyTypeDataType, System.String _propertyTypeFormatString, System.String _propertyTypeOrderType, System.Boolean _propertyTypeStatic, System.Nullable<System.Int32> _propertyTypeOrdering, System.Nullable<System.Byte> _propertyTypeCategoryId, System.Nullable<System.Int16> _parentTypeIdForDetailTypes, System.Byte _textCasingEnumId, System.String _textColour)
		{
			// The id is not set, so the new entity keeps PropertyTypeId 0 until a value is
			// assigned.
			DocumentPropertyType newDocumentPropertyType = new DocumentPropertyType();
			newDocumentPropertyType.PropertyTypeSystemName = _propertyTypeSystemName;
			newDocumentPropertyType.PropertyTypeDisplayName = _propertyTypeDisplayName;
			newDocumentPropertyType.PropertyTypeDescription = _propertyTypeDescription;
			newDocumentPropertyType.PropertyTypeDataType = _propertyTypeDataType;
			newDocumentPropertyType.PropertyTypeFormatString = _propertyTypeFormatString;
			newDocumentPropertyType.PropertyTypeOrderType = _propertyTypeOrderType;
			newDocumentPropertyType.PropertyTypeStatic = _propertyTypeStatic;
			newDocumentPropertyType.PropertyTypeOrdering = _propertyTypeOrdering;
			newDocumentPropertyType.PropertyTypeCategoryId = _propertyTypeCategoryId;
			newDocumentPropertyType.ParentTypeIdForDetailTypes = _parentTypeIdForDetailTypes;
			newDocumentPropertyType.TextCasingEnumId = _textCasingEnumId;
			newDocumentPropertyType.TextColour = _textColour;
			return newDocumentPropertyType;
		}

		#endregion Constructors
		
		#region Properties	
			
		#region PropertyTypeId 

		/// <summary>
		///  This Property is part of Entity's identifier key
		/// </summary>
		[DataObjectField(true, true, false)]
		[Required(ErrorMessage="PropertyTypeId is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 PropertyTypeId
		{
			get {return entityData.PropertyTypeId; }
			set {
				// Assigning the same value returns at once, so no events fire and the state stays
				// as it was.
				if( entityData.PropertyTypeId == value ) return;
				
				OnPropertyChanging("PropertyTypeId");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeId, entityData.PropertyTypeId);
					entityData.PropertyTypeId = value;
				// The cached key object is updated in place, so code that holds the EntityId
				// reference sees the new identifier; the tracking key string is not rebuilt here.
				this.EntityId.PropertyTypeId = value;
				// Only Unchanged moves to Changed; an Added or Deleted entity keeps its state, so
				// an insert is not turned into an update.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeId, entityData.PropertyTypeId);
				OnPropertyChanged("PropertyTypeId");
			}
		}
		#endregion
		
		#region PropertyTypeSystemName

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false, 200)]
		[Required(ErrorMessage="PropertyTypeSystemName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String PropertyTypeSystemName
		{
			get {return entityData.PropertyTypeSystemName; }
			set {
				// The string comparison is by value, so assigning an equal string raises no
				// events.
				if( entityData.PropertyTypeSystemName == value ) return;
				
				OnPropertyChanging("PropertyTypeSystemName");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeSystemName, entityData.PropertyTypeSystemName);
					entityData.PropertyTypeSystemName = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeSystemName, entityData.PropertyTypeSystemName);
				OnPropertyChanged("PropertyTypeSystemName");
			}
		}
		#endregion
		
		#region PropertyTypeDisplayName

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false, 200)]
		[Required(ErrorMessage="PropertyTypeDisplayName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String PropertyTypeDisplayName
		{
			get {return entityData.PropertyTypeDisplayName; }
			set {
				if( entityData.PropertyTypeDisplayName == value ) return;
				
				OnPropertyChanging("PropertyTypeDisplayName");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeDisplayName, entityData.PropertyTypeDisplayName);
					entityData.PropertyTypeDisplayName = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeDisplayName, entityData.PropertyTypeDisplayName);
				OnPropertyChanged("PropertyTypeDisplayName");
			}
		}
		#endregion
		
		#region PropertyTypeDescription

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false, 500)]
		[Required(ErrorMessage="PropertyTypeDescription is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String PropertyTypeDescription
		{
			get {return entityData.PropertyTypeDescription; }
			set {
				if( entityData.PropertyTypeDescription == value ) return;
				
				OnPropertyChanging("PropertyTypeDescription");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeDescription, entityData.PropertyTypeDescription);
					entityData.PropertyTypeDescription = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeDescription, entityData.PropertyTypeDescription);
				OnPropertyChanged("PropertyTypeDescription");
			}
		}
		#endregion
		
		#region PropertyTypeDataType

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		[Required(ErrorMessage="PropertyTypeDataType is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String PropertyTypeDataType
		{
			get {return entityData.PropertyTypeDataType; }
			set {
				if( entityData.PropertyTypeDataType == value ) return;
				
				OnPropertyChanging("PropertyTypeDataType");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeDataType, entityData.PropertyTypeDataType);
					entityData.PropertyTypeDataType = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeDataType, entityData.PropertyTypeDataType);
				OnPropertyChanged("PropertyTypeDataType");
			}
		}
		#endregion
		
		#region PropertyTypeFormatString

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false, 200)]
		[Required(ErrorMessage="PropertyTypeFormatString is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String PropertyTypeFormatString
		{
			get {return entityData.PropertyTypeFormatString; }
			set {
				if( entityData.PropertyTypeFormatString == value ) return;
				
				OnPropertyChanging("PropertyTypeFormatString");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeFormatString, entityData.PropertyTypeFormatString);
					entityData.PropertyTypeFormatString = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeFormatString, entityData.PropertyTypeFormatString);
				OnPropertyChanged("PropertyTypeFormatString");
			}
		}
		#endregion
		
		#region PropertyTypeOrderType

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		[Required(ErrorMessage="PropertyTypeOrderType is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String PropertyTypeOrderType
		{
			get {return entityData.PropertyTypeOrderType; }
			set {
				if( entityData.PropertyTypeOrderType == value ) return;
				
				OnPropertyChanging("PropertyTypeOrderType");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeOrderType, entityData.PropertyTypeOrderType);
					entityData.PropertyTypeOrderType = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeOrderType, entityData.PropertyTypeOrderType);
				OnPropertyChanged("PropertyTypeOrderType");
			}
		}
		#endregion
		
		#region PropertyTypeStatic

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage="PropertyTypeStatic is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Boolean PropertyTypeStatic
		{
			get {return entityData.PropertyTypeStatic; }
			set {
				if( entityData.PropertyTypeStatic == value ) return;
				
				OnPropertyChanging("PropertyTypeStatic");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeStatic, entityData.PropertyTypeStatic);
					entityData.PropertyTypeStatic = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeStatic, entityData.PropertyTypeStatic);
				OnPropertyChanged("PropertyTypeStatic");
			}
		}
		#endregion
		
		#region PropertyTypeOrdering

		/// <summary>
		///  This property is nullable.
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Int32> PropertyTypeOrdering
		{
			get {return entityData.PropertyTypeOrdering; }
			set {
				// Lifted comparison treats two nulls as equal, so setting null over null does
				// nothing.
				if( entityData.PropertyTypeOrdering == value ) return;
				
				OnPropertyChanging("PropertyTypeOrdering");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeOrdering, entityData.PropertyTypeOrdering);
					entityData.PropertyTypeOrdering = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeOrdering, entityData.PropertyTypeOrdering);
				OnPropertyChanged("PropertyTypeOrdering");
			}
		}
		#endregion
		
		#region PropertyTypeCategoryId

		/// <summary>
		///  This property is nullable.
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Byte> PropertyTypeCategoryId
		{
			get {return entityData.PropertyTypeCategoryId; }
			set {
				if( entityData.PropertyTypeCategoryId == value ) return;
				
				OnPropertyChanging("PropertyTypeCategoryId");
				OnColumnChanging(DocumentPropertyTypeColumn.PropertyTypeCategoryId, entityData.PropertyTypeCategoryId);
					entityData.PropertyTypeCategoryId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.PropertyTypeCategoryId, entityData.PropertyTypeCategoryId);
				OnPropertyChanged("PropertyTypeCategoryId");
			}
		}
		#endregion
		
		#region ParentTypeIdForDetailTypes

		/// <summary>
		///  This property is nullable.
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Nullable<System.Int16> ParentTypeIdForDetailTypes
		{
			get {return entityData.ParentTypeIdForDetailTypes; }
			set {
				if( entityData.ParentTypeIdForDetailTypes == value ) return;
				
				OnPropertyChanging("ParentTypeIdForDetailTypes");
				OnColumnChanging(DocumentPropertyTypeColumn.ParentTypeIdForDetailTypes, entityData.ParentTypeIdForDetailTypes);
					entityData.ParentTypeIdForDetailTypes = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.ParentTypeIdForDetailTypes, entityData.ParentTypeIdForDetailTypes);
				OnPropertyChanged("ParentTypeIdForDetailTypes");
			}
		}
		#endregion
		
		#region TextCasingEnumId

		/// <summary>
		///  This property is required.
		/// </summary>
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage="TextCasingEnumId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Byte TextCasingEnumId
		{
			get {return entityData.TextCasingEnumId; }
			set {
				if( entityData.TextCasingEnumId == value ) return;
				
				OnPropertyChanging("TextCasingEnumId");
				OnColumnChanging(DocumentPropertyTypeColumn.TextCasingEnumId, entityData.TextCasingEnumId);
					entityData.TextCasingEnumId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.TextCasingEnumId, entityData.TextCasingEnumId);
				OnPropertyChanged("TextCasingEnumId");
			}
		}
		#endregion
		
		#region TextColour

		/// <summary>
		///  This property is nullable.
		/// </summary>
		[DataObjectField(false, false, true, 50)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String TextColour
		{
			get {return entityData.TextColour; }
			set {
				if( entityData.TextColour == value ) return;
				
				OnPropertyChanging("TextColour");
				OnColumnChanging(DocumentPropertyTypeColumn.TextColour, entityData.TextColour);
					entityData.TextColour = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					
				OnColumnChanged(DocumentPropertyTypeColumn.TextColour, entityData.TextColour);
				OnPropertyChanged("TextColour");
			}
		}
		#endregion
		
				
		#region PropertyTypeCategoryIdSource	
		
		/// <summary>
		/// This property can hold reference to an instance
		/// of <see cref="PropertyTypeCategoryIdSource"/>.
		/// </summary>		
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyTypeCategory PropertyTypeCategoryIdSource
		{
			// These related-object setters raise no events and do not change the entity state.
			get { return entityData.PropertyTypeCategoryIdSource ; }
		    set { entityData.PropertyTypeCategoryIdSource = value; }
		}
		#endregion
		
		#region TextCasingEnumIdSource	
		
		/// <summary>
		/// This property can hold reference to an instance
		/// of <see cref="TextCasingEnumIdSource"/>.
		/// </summary>		
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual TextCasingEnum TextCasingEnumIdSource
		{
			get { return entityData.TextCasingEnumIdSource ; }
		    set { entityData.TextCasingEnumIdSource = value; }
		}
		#endregion
		
		#region DocumentPropertyTypeAutoId
		
		/// <summary>
		/// Navigation property to retrieve an instance of <see cref="DocumentPropertyTypeAutoId"/>
		/// Can be returned as a property, or method.
		/// Setting this property will setup a relationship between the two objects.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyTypeAutoId DocumentPropertyTypeAutoId
		{
			get { return entityData.DocumentPropertyTypeAutoId; }
			set
			{
				entityData.DocumentPropertyTypeAutoId = value;
			}
		}
		
		#endregion

		#region DocumentPropertyTypeFormStormField
		
		/// <summary>
		/// Navigation property to retrieve an instance of <see cref="DocumentPropertyTypeFormStormField"/>
		/// Can be returned as a property, or method.
		/// Setting this property will setup a relationship between the two objects.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyTypeFormStormField DocumentPropertyTypeFormStormField
		{
			get { return entityData.DocumentPropertyTypeFormStormField; }
			set
			{
				entityData.DocumentPropertyTypeFormStormField = value;
			}
		}
		
		#endregion

		#region DocumentPropertyTypeRelationshipCollection	

		/// <summary>
		/// Represents the collection of DocumentPropertyTypeRelationship objects for the one-to-many relationship FROM Document_Property_Type.Property_Type_ID TO Document_Property_Type_Relationship.Parent_Type_Id or Document_Property_Type_Relationship.Child_Type_Id
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentPropertyTypeRelationship> DocumentPropertyTypeRelationshipCollection
		{
			get { return entityData.DocumentPropertyTypeRelationshipCollection; }
			set { entityData.DocumentPropertyTypeRelationshipCollection = value; }
		}

		#endregion
		
		#region DocumentPropertyValueCollection	

		/// <summary>
		/// Represents the collection of DocumentPropertyValue objects for the one-to-many relationship FROM Document_Property_Type.Property_Type_ID TO Document_Property_Value.Property_Type_ID
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentPropertyValue> DocumentPropertyValueCollection
		{
			get { return entityData.DocumentPropertyValueCollection; }
			set { entityData.DocumentPropertyValueCollection = value; }
		}

		#endregion
		
		#region CacheAuditDocumentPropertyValueCollection	

		/// <summary>
		/// Represents the collection of CacheAuditDocumentPropertyValue objects for the one-to-many relationship FROM Document_Property_Type.Property_Type_ID TO Cache_Audit_Document_Property_Value.Property_Type_ID
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<CacheAuditDocumentPropertyValue> CacheAuditDocumentPropertyValueCollection
		{
			get { return entityData.CacheAuditDocumentPropertyValueCollection; }
			set { entityData.CacheAuditDocumentPropertyValueCollection = value; }
		}

		#endregion
		
			
		#endregion	
		
		#region Validation

		/// <summary>
		/// Adds the validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Add validation rules
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("PropertyTypeSystemName", "Property Type System Name"));
			// The length limits follow the column widths given by DataObjectField: 200, 200, 500,
			// 50, 200 and 50.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyTypeSystemName", "Property Type System Name", 200));

			// Add validation rules
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("PropertyTypeDisplayName", "Property Type Display Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyTypeDisplayName", "Property Type Display Name", 200));

			// Add validation rules
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("PropertyTypeDescription", "Property Type Description"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyTypeDescription", "Property Type Description", 500));

			// Add validation rules
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("PropertyTypeDataType", "Property Type Data Type"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyTypeDataType", "Property Type Data Type", 50));

			// Add validation rules
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("PropertyTypeFormatString", "Property Type Format String"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyTypeFormatString", "Property Type Format String", 200));

			// Add validation rules
			ValidationRules.AddRule(CommonRules.NotNull,
				new ValidationRuleArgs("PropertyTypeOrderType", "Property Type Order Type"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyTypeOrderType", "Property Type Order Type", 50));

			// Add validation rules
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TextColour", "Text Colour", 50));

		}
		#endregion

		#region Source based properties

        /// <summary>
        /// Gets the name of the corresponding data source table or view.
        /// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
            get { return "Document_Property_Type"; }
		}
		
	    /// <summary>
	    /// Gets the names of the columns for  the data source table or view.
	    /// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
            {
                return new string[] {
					@"Property_Type_ID",
					@"Property_Type_System_Name",
					@"Property_Type_Display_Name",
					@"Property_Type_Description",
					@"Property_Type_Data_Type",
					@"Property_Type_Format_String",
					@"Property_Type_Order_Type",
					@"Property_Type_Static",
					@"Property_Type_Ordering",
					@"Property_Type_Category_ID",
					@"ParentTypeIdForDetailTypes",
					@"TextCasingEnumId",
					@"TextColour"
                };
			}
		}
		#endregion

		#region Extended Properties
	    #region Events
        /// <summary>
        /// Occours when the AddNew ButtonControl is clicked.
        /// The AddNewBinding must be an EntityBinding Instance.
        /// </summary>
	    public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Occurs when the AddNew ButtonControl is clicked.
        /// The AddNewBinding must be an EntityBinding Instance.
        /// </summary>
	    [field: NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;

        /// <summary>
        /// Called when the AddNew ButtonControl is clicked.
        /// The AddNewBinding must be an EntityBinding Instance.
        /// </summary>
	    public void OnCancelAddNew()
	    {
	        // With events suppressed the cancel notice is dropped.
	        if (SuppressEntityEvents) return;
	        if (CancelAddNew != null) CancelAddNew(this, System.EventArgs.Empty);
	    }
        #endregion
		#endregion


	    #region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			// A second BeginEdit while a transaction is open keeps the first backup, so CancelEdit
			// restores the values from before the first BeginEdit.
			if ( !this.inTxn )
			{
				// The whole data object is cloned, related objects and collections included, so
				// CancelEdit can swap it back in one assignment.
				this.backupData = this.entityData.Clone() as DocumentPropertyTypeEntityData;
				this.inTxn = true;				
			}
		}				
		
		void IEditableObject.CancelEdit()
		{
			if ( this.inTxn )
			{
				// The restored backup replaces the data object outright, which also brings back
				// the entity state it held when the edit began.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row that data binding added and then cancelled is removed from its owning
				// list, so an abandoned new row does not stay in the collection.
				if(bindingIsNew && parentCollection != null)
					 parentCollection.Remove(this as DocumentPropertyType);
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if ( this.inTxn )
			{			
				this.backupData = null;
				
				// The entity state changes only if something was edited; a new bound row with no
				// edits stays in whatever state it had.
				if (this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if ( this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged )
						this.EntityState = EntityState.Changed;
				}
				
				// The new-row flag is cleared even when nothing changed, so a later CancelEdit
				// will not remove a row that has already been committed.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		
		#region Parent

		/// <summary>
		/// Gets/Sets the parent ICollection that owns this instance.
		/// </summary>
		/// <value>The ICollection that owns the current entity.</value>
		[Browsable(false)]
		[XmlIgnore()]
		public override object ParentCollection
		{
			get {return this.parentCollection;}
			
			set 
			{
				// Anything other than a TList<DocumentPropertyType> becomes null through the "as"
				// cast, so the entity then behaves as having no parent.
				this.parentCollection = value as TList<DocumentPropertyType>;
			}
		}
		
		///<summary>
		/// Notifies the Parent (if any) that this entity has been changed.  
		/// Calls the EntityChanged property of the containing binding
		/// </summary>
		private void OnEntityChanged()
		{
			// During a BeginEdit/EndEdit transaction the parent collection is not told of each
			// column change, so a data-bound list is not refreshed halfway through an edit.
			if(SuppressEntityEvents || this.inTxn)
				return;
				
			if (parentCollection != null)
			{				
				parentCollection.EntityChanged(this as DocumentPropertyType);
			}
		}
		#endregion

		#region Make Copy Region
		
		/// <summary>
		/// 	Makes the copy of the  entity object.
		/// </summary>
		protected virtual DocumentPropertyType Copy(IDictionary existingCopies)
		{
			// The map goes from each source object to its copy, so an object reached twice in a
			// cyclic graph is copied once and both references point to that single copy.
			if ( existingCopies == null ) { existingCopies = new Hashtable(); }

			DocumentPropertyType Copy = new DocumentPropertyType();
			// The copy is registered before any related object is copied, so a related object that
			// points back to this entity resolves to this copy and the recursion ends.
			existingCopies.Add(this, Copy);
            // Events are silenced while fields are set, so the copy raises no column events or
            // parent notices and does not stop tracking anything during the copy.
            Copy.SuppressEntityEvents = true;
			// Setting PropertyTypeId also updates the copy's EntityId key through that setter.
			Copy.PropertyTypeId = this.PropertyTypeId;
			Copy.PropertyTypeSystemName = this.PropertyTypeSystemName;
			Copy.PropertyTypeDisplayName = this.PropertyTypeDisplayName;
			Copy.PropertyTypeDescription = this.PropertyTypeDescription;
			Copy.PropertyTypeDataType = this.PropertyTypeDataType;
			Copy.PropertyTypeFormatString = this.PropertyTypeFormatString;
			Copy.PropertyTypeOrderType = this.PropertyTypeOrderType;
			Copy.PropertyTypeStatic = this.PropertyTypeStatic;
			Copy.PropertyTypeOrdering = this.PropertyTypeOrdering;
			Copy.PropertyTypeCategoryId = this.PropertyTypeCategoryId;
			Copy.ParentTypeIdForDetailTypes = this.ParentTypeIdForDetailTypes;
			Copy.TextCasingEnumId = this.TextCasingEnumId;
			Copy.TextColour = this.TextColour;
			// A related object already copied in this pass is reused, so two entities that share
			// one related object still share its copy.
			if (this.PropertyTypeCategoryIdSource != null && existingCopies.Contains(this.PropertyTypeCategoryIdSource))
				Copy.PropertyTypeCategoryIdSource = existingCopies[this.PropertyTypeCategoryIdSource] as DocumentPropertyTypeCategory;  
			else
				Copy.PropertyTypeCategoryIdSource = MakeCopyOf(this.PropertyTypeCategoryIdSource, existingCopies) as DocumentPropertyTypeCategory;  
			if (this.TextCasingEnumIdSource != null && existingCopies.Contains(this.TextCasingEnumIdSource))
				Copy.TextCasingEnumIdSource = existingCopies[this.TextCasingEnumIdSource] as TextCasingEnum;  
			else
				Copy.TextCasingEnumIdSource = MakeCopyOf(this.TextCasingEnumIdSource, existingCopies) as TextCasingEnum;  
			// These related objects are copied through MakeCopyOf with the shared map, so objects
			// that support ICloneableEx take part in cycle detection.
			Copy.DocumentPropertyTypeAutoId = (DocumentPropertyTypeAutoId)MakeCopyOf(this.DocumentPropertyTypeAutoId, existingCopies);
			Copy.DocumentPropertyTypeFormStormField = (DocumentPropertyTypeFormStormField)MakeCopyOf(this.DocumentPropertyTypeFormStormField, existingCopies);
			Copy.DocumentPropertyTypeRelationshipCollection = (TList<DocumentPropertyTypeRelationship>)MakeCopyOf(this.DocumentPropertyTypeRelationshipCollection, existingCopies);
			Copy.DocumentPropertyValueCollection = (TList<DocumentPropertyValue>)MakeCopyOf(this.DocumentPropertyValueCollection, existingCopies);
			Copy.CacheAuditDocumentPropertyValueCollection = (TList<CacheAuditDocumentPropertyValue>)MakeCopyOf(this.CacheAuditDocumentPropertyValueCollection, existingCopies);

			// The state is copied last because each setter above moves an Unchanged copy to
			// Changed; doing this first would leave an unchanged source's copy marked Changed.
			Copy.EntityState = this.EntityState; 
            Copy.SuppressEntityEvents = false;
			return Copy;
		}
		
		/// <summary>
		/// 	Returns the copy of this instance.
		/// </summary>
		public virtual DocumentPropertyType Copy()
		{
			return this.Copy(null);
		}
		

		/// <summary>
		/// Clone method.
		/// </summary>
        /// <remarks>Shallow clone</remarks>
		public object  Clone()
		{
			// Despite the remark, this is the same copy Copy() makes, related objects included.
			return this.Copy(null);
		}

		/// <summary>
		/// Clone method.
		/// </summary>
        /// <remarks>Shallow clone</remarks>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Static Clone method.
		/// </summary>
        /// <remarks>Shallow clone</remarks>
		public static object MakeCopyOf(object x)
		{
			// A null yields null, so optional related objects copy as null without being checked.
			if ( x == null ) return null;

			if ( x is ICloneable )
				return (x as ICloneable).Clone();

			// Any non-null object that cannot clone itself stops the whole copy with
			// NotSupportedException.
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Static MakeCopyOf method. Copies the properties of an object to another object.
		/// </summary>
        /// <remarks>Shallow clone</remarks>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if ( x == null ) return null;
			if ( existingCopies != null && existingCopies.Contains(x) ) return existingCopies[x];

			// ICloneableEx is tried first because it shares the map of existing copies; the plain
			// ICloneable fallback starts a new copy and can duplicate shared objects.
			if ( x is ICloneableEx )
				return (x as ICloneableEx).Clone(existingCopies);
			else if ( x is ICloneable )
				return (x as ICloneable).Clone();

			throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// 	Returns a Typed DocumentPropertyType Entity which is a deep copy of the current entity.
		/// </summary>
		public virtual DocumentPropertyType DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyType>(this as DocumentPropertyType);
		}		
		#endregion Make Copy Region
		
		#region Data Properties

		/// <summary>
		/// Revert all changes made to this instance since the last time AcceptChanges was called.
		/// </summary>
		public override void CancelChanges()
		{
            ((IEditableObject)this).CancelEdit();			
			// CancelEdit runs first so an open edit transaction is closed before the data is
			// replaced; otherwise a later CancelEdit would put back the stale backup.
			this.entityData = null;
			
			// With no AcceptChanges since construction there is nothing to go back to, so the
			// entity is reset to an empty data object whose state is Added.
			if (_originalData != null)
			{
				// Reset the state of the entity
				this.entityData = _originalData.Clone() as DocumentPropertyTypeEntityData;
			}
			else
			{	
				// Create new property tracking object
				this.entityData = new DocumentPropertyTypeEntityData();
			}
				
		}		

		/// <summary>
		/// Accepts the changes made to this instance.
		/// </summary>
		/// <remarks>
		/// This is the same as IsDirty = false was used in previous v2.0 versions.
		/// </remarks>
		public override void AcceptChanges()
		{			
			// The base call runs first and the snapshot is taken after it, so the snapshot holds
			// the state that the base call set.
			base.AcceptChanges();
			
			this._originalData = null;
			// Init original data with current values
			this._originalData = this.entityData.Clone() as DocumentPropertyTypeEntityData;		
		}
		
		/// <summary>
		///  Determines whether the value of the specified column has changed since AcceptChanges was called.
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public bool IsPropertyChanged(DocumentPropertyTypeColumn column)
		{
			if (this._originalData == null)
				return true;
			// Columns not listed here report false.
			switch (column)
			{
				case DocumentPropertyTypeColumn.PropertyTypeId:
					return ( this.entityData.PropertyTypeId != this._originalData.PropertyTypeId );
				case DocumentPropertyTypeColumn.PropertyTypeSystemName:
					return ( this.entityData.PropertyTypeSystemName != this._originalData.PropertyTypeSystemName );
				case DocumentPropertyTypeColumn.PropertyTypeDisplayName:
					return ( this.entityData.PropertyTypeDisplayName != this._originalData.PropertyTypeDisplayName );
				case DocumentPropertyTypeColumn.PropertyTypeDescription:
					return ( this.entityData.PropertyTypeDescription != this._originalData.PropertyTypeDescription );
				case DocumentPropertyTypeColumn.PropertyTypeDataType:
					return ( this.entityData.PropertyTypeDataType != this._originalData.PropertyTypeDataType );
				case DocumentPropertyTypeColumn.PropertyTypeFormatString:
					return ( this.entityData.PropertyTypeFormatString != this._originalData.PropertyTypeFormatString );
				case DocumentPropertyTypeColumn.PropertyTypeOrderType:
					return ( this.entityData.PropertyTypeOrderType != this._originalData.PropertyTypeOrderType );
				case DocumentPropertyTypeColumn.PropertyTypeStatic:
					return ( this.entityData.PropertyTypeStatic != this._originalData.PropertyTypeStatic );
				case DocumentPropertyTypeColumn.PropertyTypeOrdering:
					return ( this.entityData.PropertyTypeOrdering != this._originalData.PropertyTypeOrdering );
				case DocumentPropertyTypeColumn.PropertyTypeCategoryId:
					return ( this.entityData.PropertyTypeCategoryId != this._originalData.PropertyTypeCategoryId );
				case DocumentPropertyTypeColumn.ParentTypeIdForDetailTypes:
					return ( this.entityData.ParentTypeIdForDetailTypes != this._originalData.ParentTypeIdForDetailTypes );
				case DocumentPropertyTypeColumn.TextCasingEnumId:
					return ( this.entityData.TextCasingEnumId != this._originalData.TextCasingEnumId );
				case DocumentPropertyTypeColumn.TextColour:
					return ( this.entityData.TextColour != this._originalData.TextColour );
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the value of the named column has changed.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a DocumentPropertyTypeColumn member; the conversion rules are
			// those of EntityHelper.GetEnumValue.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeColumn>(columnName));
		}
        
        /// <summary>
        /// Determine if at least one property value is changed
        /// </summary>
        /// <returns>true if at least one property value is changed</returns>
		public bool HasDataChanged()
		{
            // With no snapshot from AcceptChanges, the data counts as changed.
            if (this._originalData == null)
                return true;
            bool result = false;
			result = result || ( this.entityData.PropertyTypeId != this._originalData.PropertyTypeId );
			result = result || ( this.entityData.PropertyTypeSystemName != this._originalData.PropertyTypeSystemName );
			result = result || ( this.entityData.PropertyTypeDisplayName != this._originalData.PropertyTypeDisplayName );
			result = result || ( this.entityData.PropertyTypeDescription != this._originalData.PropertyTypeDescription );
			result = result || ( this.entityData.PropertyTypeDataType != this._originalData.PropertyTypeDataType );
			result = result || ( this.entityData.PropertyTypeFormatString != this._originalData.PropertyTypeFormatString );
			result = result || ( this.entityData.PropertyTypeOrderType != this._originalData.PropertyTypeOrderType );
			result = result || ( this.entityData.PropertyTypeStatic != this._originalData.PropertyTypeStatic );
			result = result || ( this.entityData.PropertyTypeOrdering != this._originalData.PropertyTypeOrdering );
			result = result || ( this.entityData.PropertyTypeCategoryId != this._originalData.PropertyTypeCategoryId );
			result = result || ( this.entityData.ParentTypeIdForDetailTypes != this._originalData.ParentTypeIdForDetailTypes );
			result = result || ( this.entityData.TextCasingEnumId != this._originalData.TextCasingEnumId );
			result = result || ( this.entityData.TextColour != this._originalData.TextColour );
			return result;
		}

		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns></returns>
		public DocumentPropertyType GetOriginalEntity()
		{
			if (this._originalData != null)
			{
				// The factory has no id parameter, so the rebuilt original keeps PropertyTypeId 0,
				// the default, rather than the original id. Related objects and the entity state
				// are not carried over.
				return DocumentPropertyType.CreateDocumentPropertyType(this._originalData.PropertyTypeSystemName, this._originalData.PropertyTypeDisplayName, this._originalData.PropertyTypeDescription, this._originalData.PropertyTypeDataType, this._originalData.PropertyTypeFormatString, this._originalData.PropertyTypeOrderType, this._originalData.PropertyTypeStatic, this._originalData.PropertyTypeOrdering, this._originalData.PropertyTypeCategoryId, this._originalData.ParentTypeIdForDetailTypes, this._originalData.TextCasingEnumId, this._originalData.TextColour);
			}
			else
			{	
				// With no snapshot, the original is taken to be a copy of the current values.
				return this.Clone() as DocumentPropertyType;
			}
		}

        #endregion Data Properties		
				
        #region Object Overrides

		/// <summary>
		/// Determines whether the specified object is equal to the current instance.
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns></returns>
		public override bool Equals(object Object1)
		{
            // DBNull is treated as no value, and any subclass of this base can compare equal when
            // all its fields match.
            if (Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentPropertyTypeBase)
                return DocumentPropertyTypeBase.ValueEquals(this, (DocumentPropertyTypeBase)Object1);

            return false;
		}
		
		/// <summary>
		/// Returns a HashCode for the object.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash takes in every editable field, so changing any of them changes the hash; an
			// entity put in a hashed collection and then edited may no longer be found there.
			return (this.PropertyTypeId.GetHashCode()
             ^ this.PropertyTypeSystemName.GetHashCode()
             ^ this.PropertyTypeDisplayName.GetHashCode()
             ^ this.PropertyTypeDescription.GetHashCode()
             ^ this.PropertyTypeDataType.GetHashCode()
             ^ this.PropertyTypeFormatString.GetHashCode()
             ^ this.PropertyTypeOrderType.GetHashCode()
             ^ this.PropertyTypeStatic.GetHashCode()
             ^ (this.PropertyTypeOrdering != null ? this.PropertyTypeOrdering.ToString() : System.String.Empty).GetHashCode()
             ^ (this.PropertyTypeCategoryId != null ? this.PropertyTypeCategoryId.ToString() : System.String.Empty).GetHashCode()
             ^ (this.ParentTypeIdForDetailTypes != null ? this.ParentTypeIdForDetailTypes.ToString() : System.String.Empty).GetHashCode()
             ^ this.TextCasingEnumId.GetHashCode()
             ^ (this.TextColour == null ? System.String.Empty : this.TextColour.ToString()).GetHashCode());
		}

		/// <summary>
		/// Compares the properties for the current instance with another instance of the same type.
		/// </summary>
		/// <param name="toObject"></param>
		public virtual bool Equals(DocumentPropertyTypeBase toObject)
		{
			if (toObject == null) return false;

			return DocumentPropertyTypeBase.ValueEquals(this, toObject); 
		}
		
		/// <summary>
		/// Compares the properties of 2 matching instances
		/// </summary>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		public static bool ValueEquals(DocumentPropertyTypeBase Object1, DocumentPropertyTypeBase Object2)
		{
			// Two nulls are equal and a single null is unequal; only the scalar fields are
			// compared after that, never the related objects, collections or entity state.
			if ( Object1 == null && Object2 == null ) return true;
			if ( (Object1 == null && Object2 != null) || (Object1 != null && Object2 == null) ) return false;
			bool equal = true;
            if (!(Object1.PropertyTypeId == Object2.PropertyTypeId))
            {
                equal = false;
            }

            if (Object1.PropertyTypeSystemName != Object2.PropertyTypeSystemName)
            {
                equal = false;
            }

            if (Object1.PropertyTypeDisplayName != Object2.PropertyTypeDisplayName)
            {
                equal = false;
            }

            if (Object1.PropertyTypeDescription != Object2.PropertyTypeDescription)
            {
                equal = false;
            }

            if (Object1.PropertyTypeDataType != Object2.PropertyTypeDataType)
            {
                equal = false;
            }

            if (Object1.PropertyTypeFormatString != Object2.PropertyTypeFormatString)
            {
                equal = false;
            }

            if (Object1.PropertyTypeOrderType != Object2.PropertyTypeOrderType)
            {
                equal = false;
            }

            if (!(Object1.PropertyTypeStatic == Object2.PropertyTypeStatic))
            {
                equal = false;
            }

            // Two nulls count as equal, and a null never equals a value.
            if (Object1.PropertyTypeOrdering != null && Object2.PropertyTypeOrdering != null)
            {
                if (!(Object1.PropertyTypeOrdering == Object2.PropertyTypeOrdering)) equal = false;
            }
            else if (!(Object1.PropertyTypeOrdering == null && Object2.PropertyTypeOrdering == null))
            {
                equal = false;
            }

            if (Object1.PropertyTypeCategoryId != null && Object2.PropertyTypeCategoryId != null)
            {
                if (!(Object1.PropertyTypeCategoryId == Object2.PropertyTypeCategoryId)) equal = false;
            }
            else if (!(Object1.PropertyTypeCategoryId == null && Object2.PropertyTypeCategoryId == null))
            {
                equal = false;
            }

            if (Object1.ParentTypeIdForDetailTypes != null && Object2.ParentTypeIdForDetailTypes != null)
            {
                if (!(Object1.ParentTypeIdForDetailTypes == Object2.ParentTypeIdForDetailTypes)) equal = false;
            }
            else if (!(Object1.ParentTypeIdForDetailTypes == null && Object2.ParentTypeIdForDetailTypes == null))
            {
                equal = false;
            }

            if (!(Object1.TextCasingEnumId == Object2.TextCasingEnumId))
            {
                equal = false;
            }

            if (Object1.TextColour != null && Object2.TextColour != null)
            {
                // Strings are compared by value with ordinal, case-sensitive rules.
                if (Object1.TextColour != Object2.TextColour) equal = false;
            }
            else if (!(Object1.TextColour == null && Object2.TextColour == null))
            {
                equal = false;
            }


			return equal;
		}
		#endregion

        #region IComponent Members
        /// <summary>
        /// Specifies the binded ISite in WinForm designer applications
        /// </summary>
        [XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [Browsable(false)]
        public ISite Site
        {
            get { return _site; }
            set { _site = value; }
        }
        private ISite _site = null;

        /// <summary>
        /// Disposed event for the IComponent Interface
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Disposed;

        #endregion

		#region IDisposable Members

		/// <summary>
		/// Releasing the resources used by the DocumentPropertyType object
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is cut before Disposed fires, so handlers of Disposed see no
			// ParentCollection.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Lets the instance releasing its resources
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// With disposing false the Disposed event is never raised.
			if (!disposing) return;
			if(Disposed != null) Disposed(this, EventArgs.Empty);
		}
		#endregion
				
		#region Entity Tracking & Events

        /// <summary>
		/// Gets the current entity key.
		/// </summary>
		/// <value>The unique primary identifier.</value>
		[XmlIgnore()]
		public virtual DocumentPropertyTypeKey EntityId
		{
			get
			{
				if(_entityId == null)
				{
					// The key is created lazily and bound to this entity, so the first read after
					// construction sees whatever PropertyTypeId holds at that moment; later
					// changes to PropertyTypeId are pushed into it by that property's setter.
					_entityId = new DocumentPropertyTypeKey(this);
				}
					
				return _entityId;
			}
			set
			{
				if ( value != null) { value.Entity = this; }
				
				_entityId = value;
			}
		}		

		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			// The state lives in the data object, so replacing entityData, as CancelEdit and
			// CancelChanges do, also replaces the state.
			get {return this.entityData.EntityState;}
			set 
			{
				this.entityData.EntityState = value;
			}
		}
		
		/// <summary>
		/// Gets a system generated GUID that helps tracking this instance.
		/// </summary>
		/// <value>A GUID that represents the instance of this entity.</value>
		/// <remarks>
		/// The guid is of the form:
		///		"&lt;entity_name_string&gt;|&lt;values_primary_keys_concatenated_string&gt;"
		/// Example:
		///		for an instance of the People (PeopleID = 12), 
		///		the "People|12" guid is generated.
		/// </remarks>
		[XmlIgnore()]
		public override string EntityTrackingKey 
		{		
			get
			{
				if (null == entityTrackingKey)
					entityTrackingKey = new StringBuilder("DocumentPropertyType").Append("|").Append( this.PropertyTypeId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the cached key can be replaced but never
				// cleared through this setter.
				if (null != value)						
					entityTrackingKey = value;
			}
		}
		
		#endregion
	
		#region To String
			
		/// <summary>
		/// Creates a string that represents this instance.
		/// </summary>
		/// <returns>A string that represents this object
		///	along with it's property data.</returns>
		public override string ToString()
		{
            // Argument 14 is the runtime type and 13 the line break; the error line uses "\n"
            // instead of Environment.NewLine. Null nullable fields and a null TextColour print as
            // empty text.
            return string.Format(CultureInfo.InvariantCulture,
				"{14}{13}- PropertyTypeId: {0}{13}- PropertyTypeSystemName: {1}{13}- PropertyTypeDisplayName: {2}{13}- PropertyTypeDescription: {3}{13}- PropertyTypeDataType: {4}{13}- PropertyTypeFormatString: {5}{13}- PropertyTypeOrderType: {6}{13}- PropertyTypeStatic: {7}{13}- PropertyTypeOrdering: {8}{13}- PropertyTypeCategoryId: {9}{13}- ParentTypeIdForDetailTypes: {10}{13}- TextCasingEnumId: {11}{13}- TextColour: {12}{13}{15}",PropertyTypeId, PropertyTypeSystemName, PropertyTypeDisplayName, PropertyTypeDescription, PropertyTypeDataType, PropertyTypeFormatString, PropertyTypeOrderType, PropertyTypeStatic, (this.PropertyTypeOrdering != null ? this.PropertyTypeOrdering.ToString() : System.String.Empty), (this.PropertyTypeCategoryId != null ? this.PropertyTypeCategoryId.ToString() : System.String.Empty), (this.ParentTypeIdForDetailTypes != null ? this.ParentTypeIdForDetailTypes.ToString() : System.String.Empty), TextCasingEnumId, (this.TextColour == null ? System.String.Empty : this.TextColour.ToString()), System.Environment.NewLine, this.GetType(), (this.Error.Length==0 ? string.Empty : string.Format("- Error: {0}\n", this.Error)));
		}
		
		/// <summary>
		/// Called when the specified column changing information.
		/// May raise the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="DocumentPropertyType.DocumentPropertyType"/></param>
		public virtual void OnColumnChanging(DocumentPropertyTypeColumn column)
		{
			OnColumnChanging(column, null);
		}
        
		/// <summary>
		/// Called when the specified column has changed.
		/// May raise the ColumnChanged event.
		/// </summary>
		/// <param name="column"><see cref="DocumentPropertyType.DocumentPropertyType"/></param>
		public virtual void OnColumnChanged(DocumentPropertyTypeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when the specified column is changing.
		/// Intilialize the EntityTrackingKey.
		/// May raise the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="DocumentPropertyType.DocumentPropertyType"/></param>
		/// <param name="value">The changing value.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeColumn column, object value)
		{	
			// Change tracking is dropped before the value changes, because a tracked entity that
			// is not new and is edited would otherwise go on being served under its old state when
			// the manager does not track changed entities. This runs even when entity events are
			// suppressed.
			if ( this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities 
				)
			{
				// If we are changing an entity and it is not NEW then that entity needs to be stop tracking 					
				EntityManager.StopTracking(this.entityTrackingKey);
			}			
			
			// Suppression only silences the event; the tracking step above has already run.
			if (SuppressEntityEvents) return;
            if (ColumnChanging != null)
                ColumnChanging(this, new DocumentPropertyTypeEventArgs(column, value));
		}
        
		/// <summary>
		/// Called when the specified column is changed.
		/// May raise the ColumnChanged event.
		/// </summary>
		/// <param name="column"><see cref="DocumentPropertyType.DocumentPropertyType"/></param>
		/// <param name="value">The changed column value.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeColumn column, object value)
		{
            if (SuppressEntityEvents) return;
            if (ColumnChanged != null) { ColumnChanged(this, new DocumentPropertyTypeEventArgs(column, value)); }
            // The parent collection is told only after ColumnChanged has fired, and
            // OnEntityChanged itself skips the notice while an edit transaction is open.
            OnEntityChanged();		
		}
		
		#endregion
					
		#region DocumentPropertyTypeEntityData	
        /// <summary>
        /// <c>DocumentPropertyTypeEntityData</c> class keeps track of the changes of <c>DocumentPropertyTypeBase</c>.
        /// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyTypeEntityData : ICloneable, ICloneableEx
		{	
			/// <summary>
			/// The non-nullable strings start empty rather than null, so a new entity passes the
			/// not-null rules until null is set; TextColour starts null because it is nullable.
			/// </summary>
			public System.Int16 PropertyTypeId = (System.Int16)0;
			public System.String PropertyTypeSystemName = string.Empty;
			public System.String PropertyTypeDisplayName = string.Empty;
			public System.String PropertyTypeDescription = string.Empty;
			public System.String PropertyTypeDataType = string.Empty;
			public System.String PropertyTypeFormatString = string.Empty;
			public System.String PropertyTypeOrderType = string.Empty;
			public System.Boolean PropertyTypeStatic = (System.Boolean)false;
			public System.Nullable<System.Int32> PropertyTypeOrdering = (System.Nullable<System.Int32>)null;
			public System.Nullable<System.Byte> PropertyTypeCategoryId = (System.Nullable<System.Byte>)null;
			public System.Nullable<System.Int16> ParentTypeIdForDetailTypes = (System.Nullable<System.Int16>)null;
			public System.Byte TextCasingEnumId = (System.Byte)0;
			public System.String TextColour = null;
		
			private DocumentPropertyTypeCategory _propertyTypeCategoryIdSource = null;	
			
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentPropertyTypeCategory PropertyTypeCategoryIdSource
			{
				get { return _propertyTypeCategoryIdSource; }
				set { _propertyTypeCategoryIdSource = value; }
			}
		
			private TextCasingEnum _textCasingEnumIdSource = null;	
			
			[XmlIgnore]
			[Browsable(false)]
			public virtual TextCasingEnum TextCasingEnumIdSource
			{
				get { return _textCasingEnumIdSource; }
				set { _textCasingEnumIdSource = value; }
			}
			private DocumentPropertyTypeAutoId _documentPropertyTypeAutoIdPropTypeId = null;	
			
			/// <summary>
			/// Navigation property to retrieve an instance of <see cref="DocumentPropertyTypeAutoId"/>
			/// Can be returned as a property, or method.
			/// Setting this property will setup a relationship between the two objects.
			/// </summary>
            public DocumentPropertyTypeAutoId DocumentPropertyTypeAutoId
			{
				get { return _documentPropertyTypeAutoIdPropTypeId; }
				set
				{
					_documentPropertyTypeAutoIdPropTypeId = value;
				}
			}
			private DocumentPropertyTypeFormStormField _documentPropertyTypeFormStormFieldTypeId = null;	
			
			/// <summary>
			/// Navigation property to retrieve an instance of <see cref="DocumentPropertyTypeFormStormField"/>
			/// Can be returned as a property, or method.
			/// Setting this property will setup a relationship between the two objects.
			/// </summary>
            public DocumentPropertyTypeFormStormField DocumentPropertyTypeFormStormField
			{
				get { return _documentPropertyTypeFormStormFieldTypeId; }
				set
				{
					_documentPropertyTypeFormStormFieldTypeId = value;
				}
			}
			private TList<DocumentPropertyTypeRelationship> _documentPropertyTypeRelationshipTypeId;
			
			/// <summary>
			/// Represents the collection of DocumentPropertyTypeRelationship objects for the one-to-many relationship FROM Document_Property_Type.Property_Type_ID TO Document_Property_Type_Relationship.Parent_Type_Id or Document_Property_Type_Relationship.Child_Type_Id
			/// </summary> 
			public TList<DocumentPropertyTypeRelationship> DocumentPropertyTypeRelationshipCollection
			{
				get
				{
					// The collections are created on first read and never return null, so reading
					// them to copy data also creates empty lists.
					if(_documentPropertyTypeRelationshipTypeId == null)
					{
						_documentPropertyTypeRelationshipTypeId = new TList<DocumentPropertyTypeRelationship>();
					}
					
				  return _documentPropertyTypeRelationshipTypeId;
				}
				set { _documentPropertyTypeRelationshipTypeId = value; }
			}			
			private TList<DocumentPropertyValue> _documentPropertyValuePropertyTypeId;
			
			/// <summary>
			/// Represents the collection of DocumentPropertyValue objects for the one-to-many relationship FROM Document_Property_Type.Property_Type_ID TO Document_Property_Value.Property_Type_ID
			/// </summary> 
			public TList<DocumentPropertyValue> DocumentPropertyValueCollection
			{
				get
				{
					if(_documentPropertyValuePropertyTypeId == null)
					{
						_documentPropertyValuePropertyTypeId = new TList<DocumentPropertyValue>();
					}
					
				  return _documentPropertyValuePropertyTypeId;
				}
				set { _documentPropertyValuePropertyTypeId = value; }
			}			
			private TList<CacheAuditDocumentPropertyValue> _cacheAuditDocumentPropertyValuePropertyTypeId;
			
			/// <summary>
			/// Represents the collection of CacheAuditDocumentPropertyValue objects for the one-to-many relationship FROM Document_Property_Type.Property_Type_ID TO Cache_Audit_Document_Property_Value.Property_Type_ID
			/// </summary> 
			public TList<CacheAuditDocumentPropertyValue> CacheAuditDocumentPropertyValueCollection
			{
				get
				{
					if(_cacheAuditDocumentPropertyValuePropertyTypeId == null)
					{
						_cacheAuditDocumentPropertyValuePropertyTypeId = new TList<CacheAuditDocumentPropertyValue>();
					}
					
				  return _cacheAuditDocumentPropertyValuePropertyTypeId;
				}
				set { _cacheAuditDocumentPropertyValuePropertyTypeId = value; }
			}
						
			#region ICloneable Members
			
			/// <summary>
			/// Creates a copy of this data object.
			/// </summary>
			public object Clone()
			{
				DocumentPropertyTypeEntityData _tmp = new DocumentPropertyTypeEntityData();
				_tmp.PropertyTypeId = this.PropertyTypeId;
				_tmp.PropertyTypeSystemName = this.PropertyTypeSystemName;
				_tmp.PropertyTypeDisplayName = this.PropertyTypeDisplayName;
				_tmp.PropertyTypeDescription = this.PropertyTypeDescription;
				_tmp.PropertyTypeDataType = this.PropertyTypeDataType;
				_tmp.PropertyTypeFormatString = this.PropertyTypeFormatString;
				_tmp.PropertyTypeOrderType = this.PropertyTypeOrderType;
				_tmp.PropertyTypeStatic = this.PropertyTypeStatic;
				_tmp.PropertyTypeOrdering = this.PropertyTypeOrdering;
				_tmp.PropertyTypeCategoryId = this.PropertyTypeCategoryId;
				_tmp.ParentTypeIdForDetailTypes = this.ParentTypeIdForDetailTypes;
				_tmp.TextCasingEnumId = this.TextCasingEnumId;
				_tmp.TextColour = this.TextColour;
				if (this.PropertyTypeCategoryIdSource != null)
					_tmp.PropertyTypeCategoryIdSource = DocumentPropertyTypeBase.MakeCopyOf(this.PropertyTypeCategoryIdSource) as DocumentPropertyTypeCategory;
				if (this.TextCasingEnumIdSource != null)
					_tmp.TextCasingEnumIdSource = DocumentPropertyTypeBase.MakeCopyOf(this.TextCasingEnumIdSource) as TextCasingEnum;
				// The backing fields are checked, not the properties, so a collection never read
				// stays null in the clone rather than being created empty.
				if (_documentPropertyTypeAutoIdPropTypeId != null)
					_tmp.DocumentPropertyTypeAutoId = (DocumentPropertyTypeAutoId)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyTypeAutoId);
				if (_documentPropertyTypeFormStormFieldTypeId != null)
					_tmp.DocumentPropertyTypeFormStormField = (DocumentPropertyTypeFormStormField)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyTypeFormStormField);
				if (_documentPropertyTypeRelationshipTypeId != null)
					_tmp.DocumentPropertyTypeRelationshipCollection = (TList<DocumentPropertyTypeRelationship>)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipCollection);
				if (_documentPropertyValuePropertyTypeId != null)
					_tmp.DocumentPropertyValueCollection = (TList<DocumentPropertyValue>)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyValueCollection);
				if (_cacheAuditDocumentPropertyValuePropertyTypeId != null)
					_tmp.CacheAuditDocumentPropertyValueCollection = (TList<CacheAuditDocumentPropertyValue>)DocumentPropertyTypeBase.MakeCopyOf(this.CacheAuditDocumentPropertyValueCollection);
					
				// The clone carries the state too, so restoring a backup brings back the state the
				// entity had at the time of the backup.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Creates a copy of this data object, reusing copies already made.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
                // This needs its own map, because without one the lookups below would fail on a
                // null dictionary.
                if (existingCopies == null) existingCopies = new Hashtable();
				DocumentPropertyTypeEntityData _tmp = new DocumentPropertyTypeEntityData();
				_tmp.PropertyTypeId = this.PropertyTypeId;
				_tmp.PropertyTypeSystemName = this.PropertyTypeSystemName;
				_tmp.PropertyTypeDisplayName = this.PropertyTypeDisplayName;
				_tmp.PropertyTypeDescription = this.PropertyTypeDescription;
				_tmp.PropertyTypeDataType = this.PropertyTypeDataType;
				_tmp.PropertyTypeFormatString = this.PropertyTypeFormatString;
				_tmp.PropertyTypeOrderType = this.PropertyTypeOrderType;
				_tmp.PropertyTypeStatic = this.PropertyTypeStatic;
				_tmp.PropertyTypeOrdering = this.PropertyTypeOrdering;
				_tmp.PropertyTypeCategoryId = this.PropertyTypeCategoryId;
				_tmp.ParentTypeIdForDetailTypes = this.ParentTypeIdForDetailTypes;
				_tmp.TextCasingEnumId = this.TextCasingEnumId;
				_tmp.TextColour = this.TextColour;
				if (this.PropertyTypeCategoryIdSource != null && existingCopies.Contains(this.PropertyTypeCategoryIdSource))
					_tmp.PropertyTypeCategoryIdSource = existingCopies[this.PropertyTypeCategoryIdSource] as DocumentPropertyTypeCategory;  
				else
					_tmp.PropertyTypeCategoryIdSource = DocumentPropertyTypeBase.MakeCopyOf(this.PropertyTypeCategoryIdSource, existingCopies) as DocumentPropertyTypeCategory;  
				if (this.TextCasingEnumIdSource != null && existingCopies.Contains(this.TextCasingEnumIdSource))
					_tmp.TextCasingEnumIdSource = existingCopies[this.TextCasingEnumIdSource] as TextCasingEnum;  
				else
					_tmp.TextCasingEnumIdSource = DocumentPropertyTypeBase.MakeCopyOf(this.TextCasingEnumIdSource, existingCopies) as TextCasingEnum;  
				_tmp.DocumentPropertyTypeAutoId = (DocumentPropertyTypeAutoId)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyTypeAutoId, existingCopies);
				_tmp.DocumentPropertyTypeFormStormField = (DocumentPropertyTypeFormStormField)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyTypeFormStormField, existingCopies);
				// Reading these properties creates empty lists on the source, so after this clone
				// the source holds non-null collections.
				_tmp.DocumentPropertyTypeRelationshipCollection = (TList<DocumentPropertyTypeRelationship>)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipCollection, existingCopies);
				_tmp.DocumentPropertyValueCollection = (TList<DocumentPropertyValue>)DocumentPropertyTypeBase.MakeCopyOf(this.DocumentPropertyValueCollection, existingCopies);
				_tmp.CacheAuditDocumentPropertyValueCollection = (TList<CacheAuditDocumentPropertyValue>)DocumentPropertyTypeBase.MakeCopyOf(this.CacheAuditDocumentPropertyValueCollection, existingCopies);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion
			
		    /// <summary>
		    /// Current entity's state
		    /// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// A fresh data object starts as Added, so a new entity is treated as new until its
			/// state is changed.
			/// </summary>
			private EntityState currentEntityState  = EntityState.Added;

			}
			#endregion	
	}
}
