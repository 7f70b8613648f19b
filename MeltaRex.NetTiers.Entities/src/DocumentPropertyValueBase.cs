using System;
using System.Data;
using System.Data.Sql;
using System.Text;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Globalization;

#region NetTiers
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentPropertyValue"/> implementation.
	/// It exposes properties that are childs of this entity.
	/// 
	/// This class is used only if you have selected the Entity Behavior Generation property value to 'Base Generation' in the CodeSmith GUI.
	/// (Otherwise, you can use the instance class if you have selected to generate the 'Entity Instance').
	/// 
	/// N-Tier architecture provides a clean separation of concerns by splitting an application into distinct functional categories. Components
	/// of an N-Tier application belong to one of three categories: presentation components, business logic components, and data access components.
	/// Presentation components are only concerned with displaying information to the user and collecting information from the user. Business
	/// logic components encapsulate business rules. Data access components are responsible for communication with the data source.
	/// 
	/// You can find more information <see href="http://nettiers.sourceforge.net/wiki_html_out">here</see>
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public abstract class DocumentPropertyValueBase : EntityBase, IDocumentPropertyValue, IEntityId<DocumentPropertyValueKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	#region Variable Declarations
		private DocumentPropertyValueEntityData entityData;
		private DocumentPropertyValueEntityData _originalData; 
		private DocumentPropertyValueEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized] private TList<DocumentPropertyValue> parentCollection;
		private DocumentPropertyValueKey _entityId;
		private bool inTxn = false;
	#endregion

		#region Events code region
		/// <summary>
		/// Occurs before the values of a <see cref="DocumentPropertyValue"/> instance are changing.
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueEventHandler ColumnChanging;
		/// <summary>
		/// Occurs after the values of a <see cref="DocumentPropertyValue"/> instance have changed.
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueEventHandler ColumnChanged;
		#endregion

		#region Constructors
			/// <summary>
			/// Initializes a new instance of the <see cref="DocumentPropertyValue"/> class.
			/// </summary>
		public DocumentPropertyValueBase()
		{
			// New data starts in the Added state, with id 0, no name and type 0.
			entityData = new DocumentPropertyValueEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValue"/> class.
		/// </summary>
		public DocumentPropertyValueBase(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId)
		{
			entityData = new DocumentPropertyValueEntityData();
			backupData = null;
			// The setters are used here, so change events fire for the constructor arguments if
			// anyone is subscribed.
			this.PropertyValueDisplayName = _propertyValueDisplayName;
			this.PropertyTypeId = _propertyTypeId;
		}

		/// <summary>
		/// Creates <see cref="DocumentPropertyValue"/> instance.
		/// </summary>
		public static DocumentPropertyValue CreateDocumentPropertyValue(System.String _propertyValueDisplayName, System.Int16 _propertyTypeId)
		{
			// Builds the concrete type through its parameterless constructor and sets the values
			// through the setters, so the result is in the Added state with id 0.
			DocumentPropertyValue newDocumentPropertyValue = new DocumentPropertyValue();
			newDocumentPropertyValue.PropertyValueDisplayName = _propertyValueDisplayName;
			newDocumentPropertyValue.PropertyTypeId = _propertyTypeId;
			return newDocumentPropertyValue;
		}
		#endregion Constructors
		
		#region Properties
				
		/// <summary>
		///		Gets or sets the value of the <c>PropertyValueId</c> column.
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="PropertyValueId is required")]
		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		[Bindable(true), Description("")]

		public virtual System.Int32 PropertyValueId
		{
			get
			{
				return entityData.PropertyValueId;
			}
			
			set
			{
				// Writing the same value again returns early, so no events fire and the entity
				// state is left as it is.
				if (entityData.PropertyValueId == value)
					return;

				OnPropertyChanging("PropertyValueId");
				OnColumnChanging(DocumentPropertyValueColumn.PropertyValueId, entityData.PropertyValueId);
				entityData.PropertyValueId = value;
								// The key object is kept in step with the column, so an entity
								// found through its EntityId shows the new id at once.
								EntityId.PropertyValueId = value;
				// Only an Unchanged entity becomes Changed; an Added entity stays Added, so a row
				// that was never saved is still inserted and not updated.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueColumn.PropertyValueId, entityData.PropertyValueId);
				OnPropertyChanged("PropertyValueId");
			}
		}
		
		/// <summary>
		///		Gets or sets the value of the <c>PropertyValueDisplayName</c> column.
		/// </summary>
		[DataObjectField(false, false, true, 400)]
		[Bindable(true), Description("")]

		public virtual System.String PropertyValueDisplayName
		{
			get
			{
				return entityData.PropertyValueDisplayName;
			}
			
			set
			{
				// String equality here is ordinal and case-sensitive, so changing only the letter
				// case counts as a change and fires the events.
				if (entityData.PropertyValueDisplayName == value)
					return;

				OnPropertyChanging("PropertyValueDisplayName");
				OnColumnChanging(DocumentPropertyValueColumn.PropertyValueDisplayName, entityData.PropertyValueDisplayName);
				entityData.PropertyValueDisplayName = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueColumn.PropertyValueDisplayName, entityData.PropertyValueDisplayName);
				OnPropertyChanged("PropertyValueDisplayName");
			}
		}
		
		/// <summary>
		///		Gets or sets the value of the <c>PropertyTypeId</c> column.
		/// </summary>
		/// <value>This property is required.</value>
		[Required(ErrorMessage="PropertyTypeId is required")]
		[DataObjectField(false, false, false)]
		[Bindable(true), Description("")]

		public virtual System.Int16 PropertyTypeId
		{
			get
			{
				return entityData.PropertyTypeId;
			}
			
			set
			{
				if (entityData.PropertyTypeId == value)
					return;

				OnPropertyChanging("PropertyTypeId");
				OnColumnChanging(DocumentPropertyValueColumn.PropertyTypeId, entityData.PropertyTypeId);
				entityData.PropertyTypeId = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueColumn.PropertyTypeId, entityData.PropertyTypeId);
				OnPropertyChanged("PropertyTypeId");
			}
		}
	
		[Bindable(true)]		
		[XmlIgnore]
		[Browsable(false)]
		public virtual DocumentPropertyType PropertyTypeIdSource
		{
			// This link is kept in the data object, so it is covered by the edit snapshot and is
			// copied along with it.
			get { return entityData.PropertyTypeIdSource; }
			set { entityData.PropertyTypeIdSource = value; }
		}
				
		[Bindable(true)]
		public virtual TList<DocumentPropertyValue> PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord
		{			
			get { return entityData.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord; }
			set { entityData.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = value; }
		}
		
		[Bindable(true)]
		public virtual DocumentPropertyValueDataTypeFile DocumentPropertyValueDataTypeFile
		{
			get { return entityData.DocumentPropertyValueDataTypeFile; }
			set { entityData.DocumentPropertyValueDataTypeFile = value; }
		}

		[Bindable(true)]
		public virtual TList<DocumentPropertyTypeDetailRecord> DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId
		{			
			get { return entityData.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId; }
			set { entityData.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId = value; }
		}

		[Bindable(true)]
		public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
		{			
			get { return entityData.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection; }
			set { entityData.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = value; }
		}

		[Bindable(true)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
		{			
			get { return entityData.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection; }
			set { entityData.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = value; }
		}
				
		[Bindable(true)]
		public virtual TList<UserGroup> GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup
		{			
			get { return entityData.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup; }
			set { entityData.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup = value; }
		}
				
		[Bindable(true)]
		public virtual TList<DocumentPropertyValueLinkGroup> DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
		{			
			get { return entityData.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue; }
			set { entityData.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = value; }
		}

		[Bindable(true)]
		public virtual TList<DocumentPropertyValueXuserInfo> DocumentPropertyValueXuserInfoCollection
		{			
			get { return entityData.DocumentPropertyValueXuserInfoCollection; }
			set { entityData.DocumentPropertyValueXuserInfoCollection = value; }
		}
		
		[Bindable(true)]
		public virtual DocumentPropertyValueIcon DocumentPropertyValueIcon
		{
			get { return entityData.DocumentPropertyValueIcon; }
			set { entityData.DocumentPropertyValueIcon = value; }
		}

		[Bindable(true)]
		public virtual TList<DocumentPropertyValueXuserGroup> DocumentPropertyValueXuserGroupCollection
		{			
			get { return entityData.DocumentPropertyValueXuserGroupCollection; }
			set { entityData.DocumentPropertyValueXuserGroupCollection = value; }
		}
				
		[Bindable(true)]
		public virtual TList<DocumentPropertyValue> ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord
		{			
			get { return entityData.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord; }
			set { entityData.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = value; }
		}
				
		[Bindable(true)]
		public virtual TList<UserInfo> UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo
		{			
			get { return entityData.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo; }
			set { entityData.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo = value; }
		}
		
		[Bindable(true)]
		public virtual DocumentPropertyValueDataType DocumentPropertyValueDataType
		{
			get { return entityData.DocumentPropertyValueDataType; }
			set { entityData.DocumentPropertyValueDataType = value; }
		}
		
		[Bindable(true)]
		public virtual DocumentPropertyValueGrade DocumentPropertyValueGrade
		{
			get { return entityData.DocumentPropertyValueGrade; }
			set { entityData.DocumentPropertyValueGrade = value; }
		}

		[Bindable(true)]
		public virtual TList<DocumentPropertyTypeDetailRecord> DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId
		{			
			get { return entityData.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId; }
			set { entityData.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId = value; }
		}
		
		[Bindable(true)]
		public virtual DocumentPropertyValueToolTip DocumentPropertyValueToolTip
		{
			get { return entityData.DocumentPropertyValueToolTip; }
			set { entityData.DocumentPropertyValueToolTip = value; }
		}
		#endregion 
		#region Source Foreign Key Property

		#endregion
		
		#region Associations Foreign Key Propertie

		#endregion
		
		#region String Property Wrappers

		#region AddValidationRules

		/// <summary>
		/// Initializes Validation Rules for this instance.
		/// </summary>	
		protected override void AddValidationRules()
		{
			// Names longer than 400 characters are flagged by validation and are not rejected by
			// the setter; the limit matches the column size given on the property.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyValueDisplayName", "Property Value Display Name", 400));
		}
		#endregion
		
		#endregion
		#region Table Meta Data

		#region TableName
		/// <summary>
		/// Gets the Name of the associated Table for this entity instance.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			// These names are the database table and column names, which differ from the property
			// names.
			get { return "Document_Property_Value"; }
		}
		#endregion
		
		#region TableColumns
		/// <summary>
		/// Gets an array of field names representing the columns of the associated table in the database for this entity instance.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] 
				{
				    "Property_Value_ID",
					"Property_Value_Display_Name",
					"Property_Type_ID"
				};
			}
		}
		#endregion
		#endregion

		#region Cancel Add New event
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Fires the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// With events suppressed no one is told of the cancel.
			if ( !SuppressEntityEvents )
			{
				// The handler is copied to a local before the null check, so one that is removed
				// on another thread between the check and the call does not throw.
				CancelAddNewEventHandler handler = CancelAddNew;
				if ( handler != null )
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion Cancel Add New event

		#region IEditableObject Members

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored while an edit is open, so CancelEdit always goes
			// back to the state at the first BeginEdit and not to a later one.
			if (!inTxn)
			{
				// The snapshot is a separate copy of the data, so edits made during the edit do
				// not reach it.
				this.backupData = entityData.Clone() as DocumentPropertyValueEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last <see cref="BeginEdit"/> call.
		/// </summary>
		void IEditableObject.CancelEdit() 
		{
			if (inTxn)
			{
				// The snapshot taken in BeginEdit replaces the live data as a whole, so every
				// column, association and the entity state return to their values at BeginEdit in
				// one step.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// A row that a bound list added through AddNew and that is cancelled before
				// EndEdit is taken out of its owning list again, so the list does not keep an
				// empty entity.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((DocumentPropertyValue)(object)this);
				}				
			}
		}

		/// <summary>
		/// Pushes changes since the last <see cref="BeginEdit"/> or <see cref="IBindingList.AddNew"/> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
			    backupData = null;
			    
			    if (this.IsDirty)
			    {
			        if (this.bindingIsNew)
			        {
			            // A new row that was edited goes into the Added state, so it is inserted
			            // rather than updated when the list is saved.
			            this.EntityState = EntityState.Added; // force into insert list
			            this.bindingIsNew = false;
			        }
			        else if (this.EntityState == EntityState.Unchanged)
					    this.EntityState = EntityState.Changed;
			    }

				// The new-row flag is cleared even when nothing changed, so a later CancelEdit no
				// longer removes the row from its list.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		/// <summary>
		/// Gets or sets the parent <see cref="TList&lt;DocumentPropertyValue&gt;"/>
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
				// Any object that is not a TList of this entity type is stored as null, which
				// detaches the entity from change notices.
				this.parentCollection = value as TList<DocumentPropertyValue>;
			}
		}
		#endregion
		
		/// <summary>
		/// Occurs when the entity object changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// While an edit is open the owning list is not told about each column change; EndEdit
			// ends the edit first.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as DocumentPropertyValue); 
			}
		}
		
		#region ICloneable Members
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		protected virtual DocumentPropertyValue Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentPropertyValue newDocumentPropertyValue = new DocumentPropertyValue();
			// The source is entered in the map before any association is copied, so an association
			// that leads back to this entity gets this copy and the recursion stops there.
			existingCopies.Add(this, newDocumentPropertyValue);
			// Events stay off while the copy is filled in, so its setters do not notify handlers
			// or a parent list of the copy.
			newDocumentPropertyValue.SuppressEntityEvents = true;
			// Setting the id through the property also fills in the copy's own EntityId.
			newDocumentPropertyValue.PropertyValueId = this.PropertyValueId;
			newDocumentPropertyValue.PropertyValueDisplayName = this.PropertyValueDisplayName;
			newDocumentPropertyValue.PropertyTypeId = this.PropertyTypeId;
			// A type entity already copied in this run is reused, so two entities that share one
			// source also share one copy.
			if (this.PropertyTypeIdSource != null && existingCopies.Contains(this.PropertyTypeIdSource))
				newDocumentPropertyValue.PropertyTypeIdSource = existingCopies[this.PropertyTypeIdSource] as DocumentPropertyType;
			else
				newDocumentPropertyValue.PropertyTypeIdSource = MakeCopyOf(this.PropertyTypeIdSource, existingCopies) as DocumentPropertyType;
			// The association getters create an empty list when none is set, so every list on the
			// copy exists after Copy, even where the source had none before.
			newDocumentPropertyValue.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = (TList<DocumentPropertyValue>) MakeCopyOf(this.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueDataTypeFile = (DocumentPropertyValueDataTypeFile) MakeCopyOf(this.DocumentPropertyValueDataTypeFile, existingCopies);
			newDocumentPropertyValue.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId = (TList<DocumentPropertyTypeDetailRecord>) MakeCopyOf(this.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId, existingCopies);
			newDocumentPropertyValue.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>) MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = (TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>) MakeCopyOf(this.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, existingCopies);
			newDocumentPropertyValue.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup = (TList<UserGroup>) MakeCopyOf(this.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = (TList<DocumentPropertyValueLinkGroup>) MakeCopyOf(this.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueXuserInfoCollection = (TList<DocumentPropertyValueXuserInfo>) MakeCopyOf(this.DocumentPropertyValueXuserInfoCollection, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueIcon = (DocumentPropertyValueIcon) MakeCopyOf(this.DocumentPropertyValueIcon, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueXuserGroupCollection = (TList<DocumentPropertyValueXuserGroup>) MakeCopyOf(this.DocumentPropertyValueXuserGroupCollection, existingCopies);
			newDocumentPropertyValue.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = (TList<DocumentPropertyValue>) MakeCopyOf(this.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, existingCopies);
			newDocumentPropertyValue.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo = (TList<UserInfo>) MakeCopyOf(this.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueDataType = (DocumentPropertyValueDataType) MakeCopyOf(this.DocumentPropertyValueDataType, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueGrade = (DocumentPropertyValueGrade) MakeCopyOf(this.DocumentPropertyValueGrade, existingCopies);
			newDocumentPropertyValue.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId = (TList<DocumentPropertyTypeDetailRecord>) MakeCopyOf(this.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId, existingCopies);
			newDocumentPropertyValue.DocumentPropertyValueToolTip = (DocumentPropertyValueToolTip) MakeCopyOf(this.DocumentPropertyValueToolTip, existingCopies);
			// The state is set after all the setters, because those setters can turn an Unchanged
			// copy into Changed; this way the copy keeps the state of the source.
			newDocumentPropertyValue.EntityState = this.EntityState;
			newDocumentPropertyValue.SuppressEntityEvents = false;
			return newDocumentPropertyValue;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a deep copy of this instance.</returns>
		public virtual DocumentPropertyValue Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;

			if (x is ICloneable)
				return ((ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			
			// The map of existing copies is passed on only to objects that take it; a plain Clone
			// starts without it, so a cycle through such an object is not detected.
			if (x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);
			
			if (x is ICloneable)
				return ((ICloneable)x).Clone();

			// Reached only for a value that is neither null nor cloneable; such a value makes the
			// whole copy fail.
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public virtual DocumentPropertyValue DeepCopy()
		{
			// This goes through EntityHelper and not through Copy.
			return EntityHelper.Clone<DocumentPropertyValue>(this as DocumentPropertyValue);
		}
		#endregion
		
		#region Methods
			/// <summary>
			/// Reverts the Entity to its original state
			/// </summary>
			public override void CancelChanges()
			{
				IEditableObject editable = this;
				editable.CancelEdit();
				// Any open edit is cancelled first, and then the data is rebuilt from the state
				// saved by the last AcceptChanges.
				entityData = null;
				if (this._originalData != null)
				{
					entityData = this._originalData.Clone() as DocumentPropertyValueEntityData;
				}
				else
				{
				    // With no saved state the entity goes back to empty data: id 0, null name,
				    // type 0 and the Added state.
				    entityData = new DocumentPropertyValueEntityData();
				}
			}
			
			/// <summary>
			/// Accepts all changes made to this entity
			/// </summary>
			public override void AcceptChanges()
			{
				// The base class runs first; the copy is taken from the data as it is after that
				// call, so it holds the accepted values and state.
				base.AcceptChanges();
				this._originalData = null;
				// The saved state is a copy, so later edits do not change what CancelChanges and
				// the change checks compare against.
				this._originalData = entityData.Clone() as DocumentPropertyValueEntityData;
			}
			#region Private
			/// <summary>
			/// Determines whether the specific column value has been changed.
			/// (If Property has been changed and is different from the original data.)
			/// </summary>
			public bool IsPropertyChanged(DocumentPropertyValueColumn column)
			{
				// With no state saved by AcceptChanges every value is new, so it counts as changed.
				if (this._originalData == null)
					return true;
				switch (column)
				{
					case DocumentPropertyValueColumn.PropertyValueId: 
						// The result is measured against the state saved by AcceptChanges, not
						// against the database; setting a value back to its saved form counts as
						// unchanged.
						return !(this.entityData.PropertyValueId == this._originalData.PropertyValueId);
					case DocumentPropertyValueColumn.PropertyValueDisplayName: 
						return this.entityData.PropertyValueDisplayName != this._originalData.PropertyValueDisplayName;
					case DocumentPropertyValueColumn.PropertyTypeId: 
						return !(this.entityData.PropertyTypeId == this._originalData.PropertyTypeId);
					// A column not listed here counts as unchanged.
					default:
						return false;
				}
			}
			
			/// <summary>
			/// Determines whether the specific column value has been changed.
			/// (If Property has been changed and is different from the original data.)
			/// </summary>
			public override bool IsPropertyChanged(string columnName)
			{
				// The name has to match a member of DocumentPropertyValueColumn; the string is
				// turned into that member before the check.
				DocumentPropertyValueColumn column = EntityHelper.GetEnumValue<DocumentPropertyValueColumn>(columnName);
				return IsPropertyChanged(column);
			}
			
			/// <summary>
			/// Determines whether the entity data has been changed.
			/// (If any of the properties have been changed or is different from the original data.)
			/// </summary>
			public bool HasDataChanged()
			{
				bool hasChanged = false;
				// With no state saved by AcceptChanges the data counts as changed.
				if (this._originalData == null)
					return true;
				
				// The checks stop at the first column found to differ.
				hasChanged = hasChanged || !(this.entityData.PropertyValueId == this._originalData.PropertyValueId);
				hasChanged = hasChanged || this.entityData.PropertyValueDisplayName != this._originalData.PropertyValueDisplayName;
				hasChanged = hasChanged || !(this.entityData.PropertyTypeId == this._originalData.PropertyTypeId);
				return hasChanged;
			}
					
			public DocumentPropertyValue GetOriginalEntity()
			{
				if (_originalData != null)
				    return DocumentPropertyValue.CreateDocumentPropertyValue(_originalData.PropertyValueDisplayName, _originalData.PropertyTypeId);
				// With no saved state a full copy of the current entity is returned instead.
				return (DocumentPropertyValue) this.Clone();
			}
			#endregion
			
			#region Equals
		
			/// <summary>
			/// The Equals method compares the current instance with another object 
			/// and returns a Boolean value that indicates whether both have the same values.
			/// </summary>
			/// <param name="Object1">An object to compare with this instance.</param>
			/// <returns>true if the current instance is equal to the other object; otherwise, false.</returns>
			public override bool Equals(object Object1)
			{
			    // DBNull and other types are never equal, so a database null never matches an
			    // entity.
			    if(Object1 != null && Object1 != DBNull.Value && Object1 is DocumentPropertyValueBase)
					return ValueEquals(this, (DocumentPropertyValueBase) Object1);
				else
					return false;
			}
						
			/// <summary>
			/// For this to work on your entity objects, make sure you override
			/// the GetHashCode() method on each entity class and return a 
			/// unique integer for that instance of the class... For example...
			/// </summary>
			/// <returns>Integer</returns>
			public override int GetHashCode()
			{
				// Uses the same three columns as ValueEquals, so equal entities give equal hash
				// codes. A null name hashes like the empty string, which still matches, because
				// ValueEquals does not treat null and empty as equal.
				return this.PropertyValueId.GetHashCode() ^ ((this.PropertyValueDisplayName == null) ? string.Empty : this.PropertyValueDisplayName.ToString()).GetHashCode() ^ this.PropertyTypeId.GetHashCode();
			}
			
			/// <summary>
			/// Compares the current instance with another object of the same type.
			/// </summary>
			/// <param name="toObject">An object to compare with this instance.</param>
			/// <returns>true if the current instance is equal to the other object; otherwise, false.</returns>
			public virtual bool Equals(DocumentPropertyValueBase toObject)
			{
				if (toObject == null) return false;
				return ValueEquals(this, toObject);
			}

			/// <summary>
			/// Compares the current instance with another object of the same type.
			/// </summary>
			/// <param name="Object1">An object to compare with this instance.</param>
			/// <param name="Object2">An object to compare with.</param>
			/// <returns>true if the current instance is equal to the other object; otherwise, false.</returns>
			public static bool ValueEquals(DocumentPropertyValueBase Object1, DocumentPropertyValueBase Object2)
			{
                // Two null references count as equal; exactly one null counts as not equal.
                if (Object1 == null && Object2 == null)
                    return true;
                    
                if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null)) 
                    return false;
                                    
                // Every column is checked even after a difference is found; the result is false if
                // any of them differs.
                bool equal = true;
				if (!(Object1.PropertyValueId == Object2.PropertyValueId))
				{
					equal = false;
				}
				// A null name equals only another null name; it is never equal to the empty
				// string.
				if (Object1.PropertyValueDisplayName != null && Object2.PropertyValueDisplayName != null)
				{
					if (Object1.PropertyValueDisplayName != Object2.PropertyValueDisplayName)
					{
						equal = false;
					}
				}
				else if ((Object1.PropertyValueDisplayName == null && Object2.PropertyValueDisplayName != null)
					||  (Object1.PropertyValueDisplayName != null && Object2.PropertyValueDisplayName == null))
				{
					equal = false;
				}
				if (!(Object1.PropertyTypeId == Object2.PropertyTypeId))
				{
					equal = false;
				}
				return equal;
			}
			
			#endregion
			
			#region IComponent Members

			/// <summary>
			/// Gets or sets the site of the <see cref="DocumentPropertyValue"/>.
			/// </summary>
			/// <value>An object implementing the <see cref="ISite"/> interface.</value>
			[XmlIgnore]
			[SoapIgnore]
			[Browsable(false)]
			public System.ComponentModel.ISite Site
			{
				get { return _site;  }
				set { _site = value; }
			}
		
			[NonSerialized]
			private System.ComponentModel.ISite _site = null;
			
			/// <summary>
			/// Occurs when the component is disposed by a call to the <see cref="IDisposable.Dispose"/>
			/// method.
			/// </summary>
			[field:NonSerialized]
			public event System.EventHandler Disposed;

			/// <summary>
			/// Releases all resources used by the <see cref="Component"/>.
			/// </summary>
			public virtual void Dispose()
			{
				// The link to the owning list is dropped before the Disposed event fires, so
				// handlers see a detached entity.
				this.parentCollection = null;
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// Releases the unmanaged resources used by the <see cref="Component"/> and optionally releases the managed resources.
			/// </summary>
			/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
			protected virtual void Dispose(bool disposing)
			{
				// The event fires only on an explicit Dispose and not from a finalizer.
				if (disposing)
				{
					// Fire Disposed event
					if(Disposed != null)
						Disposed(this, EventArgs.Empty);
				}
			}
			
			#endregion
			
			/// <summary>
			/// Gets or sets the Entity Id
			/// </summary>
			[XmlIgnore]
			public virtual DocumentPropertyValueKey EntityId
			{
				get 
				{
					// The key is made on first use and is bound to this entity.
					if(_entityId == null)
					{
						this._entityId = new DocumentPropertyValueKey(this);
					}
					return this._entityId; 
				}
				set 
				{ 
					// An assigned key is bound to this entity; assigning null clears it, and the
					// next read makes a new one.
					if(value != null)
					{
						value.Entity = this;
					}
					this._entityId = value; 
				}
			}
			
			#region Source Properties

			#endregion

			#region EntityState

			/// <summary>
			/// Provides access to the entity state.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public override EntityState EntityState
			{ 
				get { return entityData.EntityState; }
				set 
				{
					entityData.EntityState = value; 
				}
			}

			/// <summary>
			/// Gets or sets the entity tracking key for the <see cref="EntityTrackingKey"/> property
			/// </summary>
			[XmlIgnore]
			public	override string EntityTrackingKey
			{
				get 
				{ 
					// The key is built once from the id at that time and is then cached. An
					// example is "DocumentPropertyValue|42" for id 42. Changing PropertyValueId
					// later does not change a key that is already cached.
					if (this.entityTrackingKey == null)
						this.entityTrackingKey = new StringBuilder("DocumentPropertyValue").Append("|").Append(PropertyValueId.ToString()).ToString(); 
					return this.entityTrackingKey;
				}
				set 
				{ 
				    // Assigning null is ignored, so the cached key stays; a key can be replaced
				    // but not cleared.
				    if (value != null)
				        this.entityTrackingKey = value;
				}
			}
			#endregion
			
			#region user Members

			/// <summary>
			/// Returns a <see cref="String"/> that represents the current <see cref="DocumentPropertyValue"/>.
			/// </summary>
			/// <returns>A <see cref="String"/> that represents the current <see cref="DocumentPropertyValue"/>.</returns>
			public override string ToString()
			{
				// Format gives the type name, then one line per column, each starting with "- ",
				// and then an error line if there is one. Example: "X\r\n- PropertyValueId: 5\r\n-
				// PropertyValueDisplayName: A\r\n- PropertyTypeId: 2\r\n".
				return string.Format(CultureInfo.InvariantCulture,
									 "{4}" + 
									 "{3}- PropertyValueId: {0}" +
									 "{3}- PropertyValueDisplayName: {1}" +
									 "{3}- PropertyTypeId: {2}{3}" +
									 "{5}",
									 this.PropertyValueId,
									 (this.PropertyValueDisplayName == null) ? string.Empty : this.PropertyValueDisplayName.ToString(),
									 this.PropertyTypeId,
									 Environment.NewLine,
									 GetType().ToString(),
									 (this.Error.Length == 0) ? string.Empty : string.Format("- Error: {0}\n",this.Error));
			}

			#region Validation
			
			/// <summary>
			/// Called when a column/property value is changing.
			/// </summary>
			/// <param name="column">The column.</param>
			public virtual void OnColumnChanging(DocumentPropertyValueColumn column)
			{
				OnColumnChanging(column, null);
			}
			/// <summary>
			/// Called when a column/property valuie has changed.
			/// </summary>
			/// <param name="column">The column.</param>
			public virtual void OnColumnChanged(DocumentPropertyValueColumn column)
			{
				OnColumnChanged(column, null);
			}
			
			/// <summary>
			/// Called when a column/property value is changing.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="value">The new value.</param>
			public virtual void OnColumnChanging(DocumentPropertyValueColumn column, object value)
			{	
				// When an entity that is not Added is edited and changed entities are not to be
				// tracked, it leaves the tracking cache before it changes, so the cache does not
				// hand out an edited instance.
				if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				{
                    // The cached key field is read directly, so the key must already have been
                    // made.
                    EntityManager.StopTracking(entityTrackingKey);
				}
			
				if ( !SuppressEntityEvents )
				{
					DocumentPropertyValueEventHandler handler = ColumnChanging;
					if(handler != null)
					{
						handler(this, new DocumentPropertyValueEventArgs(column, value));
					}
				}
			}
			
			/// <summary>
			/// Called when a column/property value has changed.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="value">The new value.</param>
			public virtual void OnColumnChanged(DocumentPropertyValueColumn column, object value)
			{
				if ( !SuppressEntityEvents )
				{
					DocumentPropertyValueEventHandler handler = ColumnChanged;
					if(handler != null)
					{
						handler(this, new DocumentPropertyValueEventArgs(column, value));
					}

					// fire event for collection, if any
					OnEntityChanged();
					
				}
			}
			#endregion
			
			#endregion
			
			#endregion
		
			#region Data Properties
	
						
				
			#endregion
		
		#region DocumentPropertyValueEntityData class
		/// <summary>
		/// This class is the data structure for the <see cref="DocumentPropertyValue"/> type.
		/// It holds all the underlying data values for the various instance properties and collections.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueEntityData : ICloneable, ICloneableEx
		{		
			
			/// <summary>
			/// The id is a plain field with no default, so it is 0 until it is set.
			/// </summary>
			public System.Int32 PropertyValueId;
			[XmlIgnore]
			[Browsable(false)]
			/// <summary>
			/// Gets or sets the sources for the <c>PropertyValue</c>.
			/// </summary>
			public virtual DocumentPropertyType PropertyTypeIdSource
			{ 
				get	{ return _propertyTypeIdSource; }
				set { _propertyTypeIdSource = value; } 
			}
			private TList<DocumentPropertyValue> propertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord;
			private DocumentPropertyValueDataTypeFile _documentPropertyValueDataTypeFilePropValueId;
			private TList<DocumentPropertyTypeDetailRecord> _documentPropertyTypeDetailRecordPropertyValueIdGetByParentPropertyValueId;
			private TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> _documentPropertyTypeRelationshipXdocumentPropertyValueValueId;
			private TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> _documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueId;
			private TList<UserGroup> groupIdUserGroupCollectionFromDocumentPropertyValueXuserGroup;
			private TList<DocumentPropertyValueLinkGroup> documentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue;
			private TList<DocumentPropertyValueXuserInfo> _documentPropertyValueXuserInfoValueId;
			private DocumentPropertyValueIcon _documentPropertyValueIconPropertyValueId;
			private TList<DocumentPropertyValueXuserGroup> _documentPropertyValueXuserGroupValueId;
			private TList<DocumentPropertyValue> parentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord;
			private TList<UserInfo> userIdUserInfoCollectionFromDocumentPropertyValueXuserInfo;
			private DocumentPropertyValueDataType _documentPropertyValueDataTypePropertyValueId;
			private DocumentPropertyValueGrade _documentPropertyValueGradePropertyValueId;
			private TList<DocumentPropertyTypeDetailRecord> _documentPropertyTypeDetailRecordPropertyValueIdGetByPropertyValueId;
			private DocumentPropertyValueToolTip _documentPropertyValueToolTipPropertyValueId;
			
			#region Associations
			
			/// <summary>
			/// Holds the PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord. 
			/// </summary>
			public TList<DocumentPropertyValue> PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord
			{
				get
				{
					// The list is made on first read, so reading this never yields null. The
					// single-entity links below have no such default and can be null.
					if (propertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord == null)
					{
						propertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord = new TList<DocumentPropertyValue>();
					}
					return propertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord;
				}
				
				set { propertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueDataTypeFile. 
			/// </summary>
			public DocumentPropertyValueDataTypeFile DocumentPropertyValueDataTypeFile
			{
				get
				{
					return _documentPropertyValueDataTypeFilePropValueId;
				}
				
				set { _documentPropertyValueDataTypeFilePropValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId. 
			/// </summary>
			public TList<DocumentPropertyTypeDetailRecord> DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId
			{
				get
				{
					if (_documentPropertyTypeDetailRecordPropertyValueIdGetByParentPropertyValueId == null)
					{
						_documentPropertyTypeDetailRecordPropertyValueIdGetByParentPropertyValueId = new TList<DocumentPropertyTypeDetailRecord>();
					}
					return _documentPropertyTypeDetailRecordPropertyValueIdGetByParentPropertyValueId;
				}
				
				set { _documentPropertyTypeDetailRecordPropertyValueIdGetByParentPropertyValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection. 
			/// </summary>
			public TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
			{
				get
				{
					if (_documentPropertyTypeRelationshipXdocumentPropertyValueValueId == null)
					{
						_documentPropertyTypeRelationshipXdocumentPropertyValueValueId = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>();
					}
					return _documentPropertyTypeRelationshipXdocumentPropertyValueValueId;
				}
				
				set { _documentPropertyTypeRelationshipXdocumentPropertyValueValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection. 
			/// </summary>
			public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
			{
				get
				{
					if (_documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueId == null)
					{
						_documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueId = new TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>();
					}
					return _documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueId;
				}
				
				set { _documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueId = value; }
			}
			
			/// <summary>
			/// Holds the GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup. 
			/// </summary>
			public TList<UserGroup> GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup
			{
				get
				{
					if (groupIdUserGroupCollectionFromDocumentPropertyValueXuserGroup == null)
					{
						groupIdUserGroupCollectionFromDocumentPropertyValueXuserGroup = new TList<UserGroup>();
					}
					return groupIdUserGroupCollectionFromDocumentPropertyValueXuserGroup;
				}
				
				set { groupIdUserGroupCollectionFromDocumentPropertyValueXuserGroup = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue. 
			/// </summary>
			public TList<DocumentPropertyValueLinkGroup> DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
			{
				get
				{
					if (documentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue == null)
					{
						documentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue = new TList<DocumentPropertyValueLinkGroup>();
					}
					return documentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue;
				}
				
				set { documentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueXuserInfoCollection. 
			/// </summary>
			public TList<DocumentPropertyValueXuserInfo> DocumentPropertyValueXuserInfoCollection
			{
				get
				{
					if (_documentPropertyValueXuserInfoValueId == null)
					{
						_documentPropertyValueXuserInfoValueId = new TList<DocumentPropertyValueXuserInfo>();
					}
					return _documentPropertyValueXuserInfoValueId;
				}
				
				set { _documentPropertyValueXuserInfoValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueIcon. 
			/// </summary>
			public DocumentPropertyValueIcon DocumentPropertyValueIcon
			{
				get
				{
					return _documentPropertyValueIconPropertyValueId;
				}
				
				set { _documentPropertyValueIconPropertyValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueXuserGroupCollection. 
			/// </summary>
			public TList<DocumentPropertyValueXuserGroup> DocumentPropertyValueXuserGroupCollection
			{
				get
				{
					if (_documentPropertyValueXuserGroupValueId == null)
					{
						_documentPropertyValueXuserGroupValueId = new TList<DocumentPropertyValueXuserGroup>();
					}
					return _documentPropertyValueXuserGroupValueId;
				}
				
				set { _documentPropertyValueXuserGroupValueId = value; }
			}
			
			/// <summary>
			/// Holds the ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord. 
			/// </summary>
			public TList<DocumentPropertyValue> ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord
			{
				get
				{
					if (parentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord == null)
					{
						parentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord = new TList<DocumentPropertyValue>();
					}
					return parentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord;
				}
				
				set { parentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord = value; }
			}
			
			/// <summary>
			/// Holds the UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo. 
			/// </summary>
			public TList<UserInfo> UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo
			{
				get
				{
					if (userIdUserInfoCollectionFromDocumentPropertyValueXuserInfo == null)
					{
						userIdUserInfoCollectionFromDocumentPropertyValueXuserInfo = new TList<UserInfo>();
					}
					return userIdUserInfoCollectionFromDocumentPropertyValueXuserInfo;
				}
				
				set { userIdUserInfoCollectionFromDocumentPropertyValueXuserInfo = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueDataType. 
			/// </summary>
			public DocumentPropertyValueDataType DocumentPropertyValueDataType
			{
				get
				{
					return _documentPropertyValueDataTypePropertyValueId;
				}
				
				set { _documentPropertyValueDataTypePropertyValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueGrade. 
			/// </summary>
			public DocumentPropertyValueGrade DocumentPropertyValueGrade
			{
				get
				{
					return _documentPropertyValueGradePropertyValueId;
				}
				
				set { _documentPropertyValueGradePropertyValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId. 
			/// </summary>
			public TList<DocumentPropertyTypeDetailRecord> DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId
			{
				get
				{
					if (_documentPropertyTypeDetailRecordPropertyValueIdGetByPropertyValueId == null)
					{
						_documentPropertyTypeDetailRecordPropertyValueIdGetByPropertyValueId = new TList<DocumentPropertyTypeDetailRecord>();
					}
					return _documentPropertyTypeDetailRecordPropertyValueIdGetByPropertyValueId;
				}
				
				set { _documentPropertyTypeDetailRecordPropertyValueIdGetByPropertyValueId = value; }
			}
			
			/// <summary>
			/// Holds the DocumentPropertyValueToolTip. 
			/// </summary>
			public DocumentPropertyValueToolTip DocumentPropertyValueToolTip
			{
				get
				{
					return _documentPropertyValueToolTipPropertyValueId;
				}
				
				set { _documentPropertyValueToolTipPropertyValueId = value; }
			}
			#endregion
			
			/// <summary>
			/// The state lives in the data object, so CancelEdit, CancelChanges and clones restore
			/// it together with the values.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			
			#region ICloneable Members
		
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				// Each non-null association is copied through MakeCopyOf, so a linked object that
				// cannot be cloned throws NotSupportedException.
				DocumentPropertyValueEntityData _tmp = new DocumentPropertyValueEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.PropertyValueDisplayName = this.PropertyValueDisplayName;
				_tmp.PropertyTypeId = this.PropertyTypeId;
				// This overload copies without a map of existing copies, so objects met twice are
				// copied twice. Only fields that are set are copied, so an unread empty list stays
				// unset on the copy.
				if (this.PropertyTypeIdSource != null)
					_tmp.PropertyTypeIdSource = MakeCopyOf(this.PropertyTypeIdSource) as DocumentPropertyType;
				if (this.propertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord != null)
					_tmp.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = (TList<DocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord);
				if (this._documentPropertyValueDataTypeFilePropValueId != null)
					_tmp.DocumentPropertyValueDataTypeFile = (DocumentPropertyValueDataTypeFile) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueDataTypeFile);
				if (this._documentPropertyTypeDetailRecordPropertyValueIdGetByParentPropertyValueId != null)
					_tmp.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId = (TList<DocumentPropertyTypeDetailRecord>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId);
				if (this._documentPropertyTypeRelationshipXdocumentPropertyValueValueId != null)
					_tmp.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection);
				if (this._documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueId != null)
					_tmp.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = (TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection);
				if (this.groupIdUserGroupCollectionFromDocumentPropertyValueXuserGroup != null)
					_tmp.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup = (TList<UserGroup>) DocumentPropertyValueBase.MakeCopyOf(this.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup);
				if (this.documentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue != null)
					_tmp.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = (TList<DocumentPropertyValueLinkGroup>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue);
				if (this._documentPropertyValueXuserInfoValueId != null)
					_tmp.DocumentPropertyValueXuserInfoCollection = (TList<DocumentPropertyValueXuserInfo>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueXuserInfoCollection);
				if (this._documentPropertyValueIconPropertyValueId != null)
					_tmp.DocumentPropertyValueIcon = (DocumentPropertyValueIcon) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueIcon);
				if (this._documentPropertyValueXuserGroupValueId != null)
					_tmp.DocumentPropertyValueXuserGroupCollection = (TList<DocumentPropertyValueXuserGroup>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueXuserGroupCollection);
				if (this.parentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyTypeDetailRecord != null)
					_tmp.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = (TList<DocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord);
				if (this.userIdUserInfoCollectionFromDocumentPropertyValueXuserInfo != null)
					_tmp.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo = (TList<UserInfo>) DocumentPropertyValueBase.MakeCopyOf(this.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo);
				if (this._documentPropertyValueDataTypePropertyValueId != null)
					_tmp.DocumentPropertyValueDataType = (DocumentPropertyValueDataType) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueDataType);
				if (this._documentPropertyValueGradePropertyValueId != null)
					_tmp.DocumentPropertyValueGrade = (DocumentPropertyValueGrade) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueGrade);
				if (this._documentPropertyTypeDetailRecordPropertyValueIdGetByPropertyValueId != null)
					_tmp.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId = (TList<DocumentPropertyTypeDetailRecord>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId);
				if (this._documentPropertyValueToolTipPropertyValueId != null)
					_tmp.DocumentPropertyValueToolTip = (DocumentPropertyValueToolTip) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueToolTip);
				// The copy keeps the state of the source rather than the Added default.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
	
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone(IDictionary existingCopies)
			{
				// Unlike Clone(), this overload reads through the getters, so every list is
				// created on both source and copy.
				if (existingCopies == null) existingCopies = new Hashtable();
				DocumentPropertyValueEntityData _tmp = new DocumentPropertyValueEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.PropertyValueDisplayName = this.PropertyValueDisplayName;
				_tmp.PropertyTypeId = this.PropertyTypeId;
				// A type entity already copied in this run is reused, so shared references stay
				// shared.
				if (this.PropertyTypeIdSource != null && existingCopies.Contains(this.PropertyTypeIdSource))
					_tmp.PropertyTypeIdSource = existingCopies[this.PropertyTypeIdSource] as DocumentPropertyType;
				else
					_tmp.PropertyTypeIdSource = MakeCopyOf(this.PropertyTypeIdSource, existingCopies) as DocumentPropertyType;
				_tmp.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = (TList<DocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, existingCopies);
				_tmp.DocumentPropertyValueDataTypeFile = (DocumentPropertyValueDataTypeFile) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueDataTypeFile, existingCopies);
				_tmp.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId = (TList<DocumentPropertyTypeDetailRecord>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId, existingCopies);
				_tmp.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, existingCopies);
				_tmp.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = (TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, existingCopies);
				_tmp.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup = (TList<UserGroup>) DocumentPropertyValueBase.MakeCopyOf(this.GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup, existingCopies);
				_tmp.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = (TList<DocumentPropertyValueLinkGroup>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, existingCopies);
				_tmp.DocumentPropertyValueXuserInfoCollection = (TList<DocumentPropertyValueXuserInfo>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueXuserInfoCollection, existingCopies);
				_tmp.DocumentPropertyValueIcon = (DocumentPropertyValueIcon) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueIcon, existingCopies);
				_tmp.DocumentPropertyValueXuserGroupCollection = (TList<DocumentPropertyValueXuserGroup>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueXuserGroupCollection, existingCopies);
				_tmp.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord = (TList<DocumentPropertyValue>) DocumentPropertyValueBase.MakeCopyOf(this.ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord, existingCopies);
				_tmp.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo = (TList<UserInfo>) DocumentPropertyValueBase.MakeCopyOf(this.UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo, existingCopies);
				_tmp.DocumentPropertyValueDataType = (DocumentPropertyValueDataType) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueDataType, existingCopies);
				_tmp.DocumentPropertyValueGrade = (DocumentPropertyValueGrade) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueGrade, existingCopies);
				_tmp.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId = (TList<DocumentPropertyTypeDetailRecord>) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId, existingCopies);
				_tmp.DocumentPropertyValueToolTip = (DocumentPropertyValueToolTip) DocumentPropertyValueBase.MakeCopyOf(this.DocumentPropertyValueToolTip, existingCopies);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			#endregion
			
			#region Fields
			/// <summary>
			/// Current state in entity's lifetime
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// Value of PropertyValueDisplayName.
			/// </summary>
			public System.String PropertyValueDisplayName = null;//varchar
			/// <summary>
			/// Value of PropertyTypeId.
			/// </summary>
			public System.Int16 PropertyTypeId=0;//smallint
			/// <summary>
			/// Private property value
			/// </summary>
			private DocumentPropertyType _propertyTypeIdSource=null;
			#endregion
		}
		#endregion
		
		#region CancelAddNewEventHandler Delegate
		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		#endregion
	}//End of Class
} // End Namespace
