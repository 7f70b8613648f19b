using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the '<c>Document_Property_Type_Category</c>' table.<br/>
	///</summary>
	[Serializable]
	[DataObject,CLSCompliant(true)]
	public abstract partial class DocumentPropertyTypeCategoryBase
		: EntityBase
			, IDocumentPropertyTypeCategory
			, IEntityId<DocumentPropertyTypeCategoryKey>
			, IEntity
			, System.IComparable
			, System.ICloneable
			, ICloneableEx
			, IEditableObject
			, IComponent
			, IDisposable
			, INotifyPropertyChanged
	{	
		#region Data Properties

		private DocumentPropertyTypeCategoryEntityData entityData;
		private DocumentPropertyTypeCategoryEntityData _originalData;
		private DocumentPropertyTypeCategoryEntityData backupData;

		private string entityTrackingKey;
		[field: NonSerialized]
		private TList<DocumentPropertyTypeCategory> parentCollection;

		#region Primary Key(s)
		DocumentPropertyTypeCategoryKey _entityId;
		#endregion

		
		/// <summary>Occurs before a Column property value changes.</summary>
		[field: NonSerialized] 
		public event DocumentPropertyTypeCategoryEventHandler ColumnChanging;
		
		/// <summary>Occurs after a Column property value changes.</summary>
		[field: NonSerialized] 
		public event DocumentPropertyTypeCategoryEventHandler ColumnChanged;
		
		/// <summary>Specifies whether this instance is in a transation, meaning it is in between BeginEdit
		/// and EndEdit operations.</summary>
		private bool inTxn = false;
		
		/// <summary>The current site for this component.</summary>
		private ISite _site = null;
		
		/// <summary>Create a new instance of the <c>DocumentPropertyTypeCategory</c> class.</summary>
		/// <remarks>Use the constructor for creating new instances of <c>DocumentPropertyTypeCategory</c> instead of the <see cref="CreateDocumentPropertyTypeCategory"/> methods.</remarks>
		public DocumentPropertyTypeCategoryBase()
		{
			this.entityData = new DocumentPropertyTypeCategoryEntityData();
			// A null backup means no edit is open, and inTxn stays false until BeginEdit.
			this.backupData = null;
		}

		/// <summary>Create a new instance of the <c>DocumentPropertyTypeCategory</c> class using named parameters.</summary>
		public DocumentPropertyTypeCategoryBase(byte _propertyTypeCategoryId, string _propertyTypeCategoryName)
		{
			this.entityData = new DocumentPropertyTypeCategoryEntityData();
			this.backupData = null;

			// The setters are used rather than the fields, so the key is created and the state
			// moves from Added only where the rules above allow it. A new entity starts as Added,
			// so it stays Added.
			this.PropertyTypeCategoryId = _propertyTypeCategoryId;
			this.PropertyTypeCategoryName = _propertyTypeCategoryName;
		}
		
		/// <summary>Create a new instance of the <c>DocumentPropertyTypeCategory</c> class using named parameters and applying default values if appropriate.</summary>
		public static DocumentPropertyTypeCategory CreateDocumentPropertyTypeCategory(byte _propertyTypeCategoryId, string _propertyTypeCategoryName)
		{
			// This goes through the same setters, so the instance starts as Added with change
			// events raised for each field.
			DocumentPropertyTypeCategory newInstance = new DocumentPropertyTypeCategory();
			newInstance.PropertyTypeCategoryId = _propertyTypeCategoryId;
			newInstance.PropertyTypeCategoryName = _propertyTypeCategoryName;
			
			return newInstance;
		}


		/// <summary>
		/// <para>
		/// </para>
		/// </summary>
		/// <value>This type is tinyint.</value>
		/// <remarks>
		/// </remarks>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="PropertyTypeCategoryId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		virtual public System.Byte PropertyTypeCategoryId
		{
			get
			{
				return this.entityData.PropertyTypeCategoryId;
			}
			
			set
			{
				// Assigning the current value returns early, so no events fire and EntityState
				// stays the same.
				if(this.entityData.PropertyTypeCategoryId == value)
					return;
					
				OnPropertyChanging("PropertyTypeCategoryId");
				OnColumnChanging(DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryId, this.entityData.PropertyTypeCategoryId);
				this.entityData.PropertyTypeCategoryId = value;
			// The key object shares this id so that EntityId stays in step after a change. Reading
			// EntityId here creates the key on first use, and the key constructor copies the id
			// that was just stored.
			this.EntityId.PropertyTypeCategoryId = value;
				// Only Unchanged moves to Changed. Added and Deleted entities keep their state, so
				// a new row is still inserted and not updated.
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryId, this.entityData.PropertyTypeCategoryId);
				OnPropertyChanged("PropertyTypeCategoryId");
			}
		}
		/// <summary>
		/// Used for update scenarios to capture the original key.
		/// </summary>
		/// <value>This type is tinyint.</value>
		[Browsable(false)]
		virtual public System.Byte OriginalPropertyTypeCategoryId
		{
			get { return this.entityData.OriginalPropertyTypeCategoryId; }
			set { this.entityData.OriginalPropertyTypeCategoryId = value; }
		}


		/// <summary>
		/// <para>
		/// </para>
		/// </summary>
		/// <value>This type is varchar.</value>
		/// <remarks>
		/// </remarks>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="PropertyTypeCategoryName is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 50)]
		virtual public System.String PropertyTypeCategoryName
		{
			get
			{
				return this.entityData.PropertyTypeCategoryName;
			}
			
			set
			{
				// The same no-op guard applies here. Comparing against a null value still counts
				// as a change from the empty-string default.
				if(this.entityData.PropertyTypeCategoryName == value)
					return;
					
				OnPropertyChanging("PropertyTypeCategoryName");
				OnColumnChanging(DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryName, this.entityData.PropertyTypeCategoryName);
				this.entityData.PropertyTypeCategoryName = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryName, this.entityData.PropertyTypeCategoryName);
				OnPropertyChanged("PropertyTypeCategoryName");
			}
		}
		#region DocumentPropertyTypeCollection
		
		/// <summary>Represents the collection of DocumentPropertyType objects.</summary>
		[Bindable(BindableSupport.Yes)]
		virtual public TList<DocumentPropertyType> DocumentPropertyTypeCollection
		{
			get
			{								
				return this.entityData.DocumentPropertyTypeCollection;
			}
			set
			{
				// Assigning null is allowed. The next read through the data object then creates a
				// new empty list.
				this.entityData.DocumentPropertyTypeCollection = value;
			}
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Add all of the validation rules that apply to this type.
		/// </summary>
		protected override void AddValidationRules()
		{
			// The name must be non-null and at most 50 characters, matching the varchar(50)
			// column. The id has no rule here because a byte always holds some value from 0 to
			// 255.
			this.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("PropertyTypeCategoryName", "Property Type Category Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PropertyTypeCategoryName", "Property Type Category Name", (int)50));
		}

		/// <summary>
		/// Gets the name of the database table that this type represent.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Type_Category"; }
		}
		/// <summary>
		/// Gets the columns for the database table that this type represent.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			// These are the database column names, which differ from the property and enum names
			// used elsewhere in this class.
			get { return new string[] { "Property_Type_Category_ID", "Property_Type_Category_Name" }; }
		}
		
		#region CancelAddNew Event
		/// <summary>Delegate to handle the CancelAddNew event.</summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		/// <summary>Occurs when a user interface has canceled the addition of a new record.</summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>Raises the CancelAddNew event.</summary>
		public void OnCancelAddNew()
		{
			// Nothing is raised while entity events are suppressed.
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion
        #region IEditableObject Members
		
		/// <summary>Begins an edit on an object.</summary>
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored, so the snapshot always reflects the state at the
			// first BeginEdit, which is what CancelEdit restores.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as DocumentPropertyTypeCategoryEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>Discards changes since the last BeginEdit call.</summary>
		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// This restores the snapshot taken by BeginEdit. Because entityData also holds
				// EntityState and the child collection, those revert together with the column
				// values.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row that a binding screen added and then cancelled is taken out of its owning
				// list, so that no empty row is left behind. Nothing is removed when no parent
				// collection has been set.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((DocumentPropertyTypeCategory)this);
				}
			}
		}
		
		/// <summary>Pushes changes since the last BeginEdit call.</summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				// Clear the backup (cancel memento) since the edit has been accepted
				// and any subsequent CancelEdit call should have no affect.
				this.backupData = null;
				
				// A new binding row becomes Added only if something was actually edited. An
				// Unchanged existing row becomes Changed, and any other state, such as Added or
				// Deleted, is left as it is.
				if (this.IsDirty)
                {
					if (this.bindingIsNew)
				    {
						this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
						bindingIsNew = false;
					}
					else
						if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
							this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}
				
				// This is cleared on every EndEdit, even when nothing was dirty, so a later
				// CancelEdit never removes a row that has already been committed.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region IEntity Members
		
		/// <summary>
		/// Provides support for tracking new rows on an entity that is
		/// a member of a collection having support for entity tracking.
		/// </summary>
		/// <remarks>
		/// Internal implementations of this object must set the parent collection upon instantiation.
		/// This is required for adding an item that has been deleted to the correct parent collection.
		/// Failure to do so will result in a delete not persisting upon a save.
		/// </remarks>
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
				// A value of any other type is stored as null, which silently detaches the entity
				// from its collection.
				this.parentCollection = value as TList<DocumentPropertyTypeCategory>;
			}
		}

		private void OnEntityChanged()
		{
			// Change notices to the parent collection are held back while an edit is open, so a
			// grid edit reports nothing until EndEdit. They are also held back while entity events
			// are suppressed, for example during Copy.
			if (!this.SuppressEntityEvents && !this.inTxn)
			{
				if (this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as DocumentPropertyTypeCategory);
				}
			}
		}
		#endregion

		#region ICloneable Members
		
		/// <summary>
		/// This deep clones the entity while maintaining relationship consistency
		/// for one-to-one related entities. However, it this is called on an entity
		/// that belongs to an entity using shallow or deep save then it can be insert
		/// the duplicate content (think of copy and paste being used to insert duplicate
		/// data and for its new reference to be new in the collection). If this entity
		/// is to be a one-to-one entity for its parents and if a shallow or deep save is used,
		/// then it will persist the duplicated data.
		/// </summary>
		protected virtual DocumentPropertyTypeCategory Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
		
			DocumentPropertyTypeCategory newEntity = new DocumentPropertyTypeCategory();
			// The source is registered before its children are copied, so a child that refers back
			// to this entity through the same dictionary reuses this copy instead of recursing
			// without end. Adding the same source twice to one dictionary throws.
			existingCopies.Add(this, newEntity);			
				// Events are suppressed while the fields are set, so the copy raises no change
				// events and does not pass through EntityManager or the parent collection. State
				// is restored at the end.
				newEntity.SuppressEntityEvents = true;
				
			
				newEntity.PropertyTypeCategoryId = this.PropertyTypeCategoryId;
			
				// The original key is copied so that an update issued from the copy can still find
				// the row under its old id.
				newEntity.OriginalPropertyTypeCategoryId = this.OriginalPropertyTypeCategoryId;
	
				newEntity.PropertyTypeCategoryName = this.PropertyTypeCategoryName;
			
			
				newEntity.DocumentPropertyTypeCollection = (TList<DocumentPropertyType>) MakeCopyOf(this.DocumentPropertyTypeCollection, existingCopies);
				// EntityState is copied last because the property setters above mark an Unchanged
				// copy as Changed. Assigning the source state afterwards overrides that.
				newEntity.EntityState = this.EntityState;
				newEntity.SuppressEntityEvents = false;

			return newEntity;
		}
		
		/// <summary>
		/// This deep clones the entity while maintaining relationship consistency
		/// for one-to-one related entities. However, it this is called on an entity
		/// that belongs to an entity using shallow or deep save then it can be insert
		/// the duplicate content (think of copy and paste being used to insert duplicate
		/// data and for its new reference to be new in the collection). If this entity
		/// is to be a one-to-one entity for its parents and if a shallow or deep save is used,
		/// then it will persist the duplicated data.
		/// </summary>
		public virtual DocumentPropertyTypeCategory Copy()
		{
			return this.Copy(null);
		}
		
		
		/// <summary>
		/// Create a Clone of this instance.
		/// </summary>
		/// <returns>A new DocumentPropertyTypeCategory instance with the same values as this instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Create a Clone of this instance.  Use an existing copies of child objects
		/// biased on the supplied IDictionary object.
		/// </summary>
		/// <param name="existingCopies">An existing IDictionary containing a mapping structure of mappings of already existing copies of child objects. </param>
		/// <returns>A new DocumentPropertyTypeCategory instance with the same values as this instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		#endregion
		
		#region Static Methods
		#region MakeCopyOf

		/// <summary>
		/// Provides a strongly-typed unnested copy of the specified <see cref="DocumentPropertyTypeCategory"/> instance.
		/// </summary>
		/// <param name="x">The value to make copy of.</param>
		/// <returns>The copy of the given value.</returns>
		public static object MakeCopyOf(object x)
		{
			// Only ICloneable is accepted here, and any other non-null type raises
			// NotSupportedException. A null input gives null.
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		/// <summary>
		/// Provides a strongly-typed unnested copy of the specified <see cref="DocumentPropertyTypeCategory"/> instance.
		/// </summary>
		/// <param name="existingCopies">An existing IDictionary containing a mapping structure of mappings of already existing copies of child objects.</param>
		/// <param name="x">The value to make copy of.</param>
		/// <returns>The copy of the given value.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return (x as ICloneableEx).Clone(existingCopies);			
			}
			else if (x is ICloneable)
			{
				return (x as ICloneable).Clone();			
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion
		#endregion
		#region Deep Clone Methods

		/// <summary>
		/// This methods creates a Deep Copy of the current DocumentPropertyTypeCategory Object.
		/// It recursively makes new copies of all its Child objects per the recursion filters.
		/// The same recursion filters as used in Deep Loads apply to Deep Cloning.
		/// Use DeepCopy when you want to Clone not only the current DocumentPropertyTypeCategory object, but also the entire object graph of it parent-child relationships.
		/// </summary>
		/// <returns>A Deep Copy of the DocumentPropertyTypeCategory Object.</returns>
		public virtual DocumentPropertyTypeCategory DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyTypeCategory>(this as DocumentPropertyTypeCategory);
		}
		
		#endregion

		#region Methods

		/// <summary>
		/// Reverts the Data in the current object to its original state (the way it looked after the last update or select operation)
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Any open edit is first discarded through CancelEdit, so a new binding row may be
			// removed from its list. The data is then replaced by a clone of the last accepted
			// snapshot, or by empty defaults if AcceptChanges has never run.
			this.entityData = null;
			if (this._originalData != null)
			{
				// A clone is used so that further edits do not change the snapshot, and the same
				// CancelChanges can revert again.
				this.entityData = this._originalData.Clone() as DocumentPropertyTypeCategoryEntityData;
			}
			else
			{
				this.entityData = new DocumentPropertyTypeCategoryBase.DocumentPropertyTypeCategoryEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the changes made to this object, and resets its state to match the current data.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is a clone so that later edits to entityData do not reach it. It is
			// taken after base.AcceptChanges, which lets any state the base resets be captured as
			// well.
			this._originalData = this.entityData.Clone() as DocumentPropertyTypeCategoryBase.DocumentPropertyTypeCategoryEntityData;
		}
		
		/// <summary>
		/// Determines whether the specified column has been modified.
		/// </summary>
		/// <param name="column">The column to check.</param>
		/// <returns>true if the property has changed, otherwise false.</returns>
		public bool IsPropertyChanged(DocumentPropertyTypeCategoryColumn column)
		{
			if (this._originalData == null)
				return true;
			switch(column)
			{
				case DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryId:
					return (this.entityData.PropertyTypeCategoryId != this._originalData.PropertyTypeCategoryId);
				case DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryName:
					return (this.entityData.PropertyTypeCategoryName != this._originalData.PropertyTypeCategoryName);
				// Any column without its own case reports no change.
				default:
					return false;
			}			
		}
		/// <summary>
		/// Determines whether the specified column has been modified.
		/// </summary>
		/// <param name="columnName">The name of the column to check.</param>
		/// <returns>true if the column property has changed, otherwise false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into the column enum by EntityHelper.GetEnumValue, so it has to
			// match an enum member name, not a database column name such as
			// Property_Type_Category_ID.
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeCategoryColumn>(columnName));
		}
		/// <summary>
		/// Determines if any of the <see cref="DocumentPropertyTypeCategory"/>'s properties have been modified.
		/// </summary>
		/// <returns><c>true</c> if this instance has been modified, otherwise <c>false</c>.</returns>
		public bool HasDataChanged()
		{
		    if (this._originalData == null)
		        return true;
		    bool retStatement = false;
			// Only the id and the name take part. Changes to the child collection and to
			// EntityState are not counted.
			retStatement = retStatement || (this.entityData.PropertyTypeCategoryId != this._originalData.PropertyTypeCategoryId);
			retStatement = retStatement || (this.entityData.PropertyTypeCategoryName != this._originalData.PropertyTypeCategoryName);
			return retStatement;
		}
		
		
		
		/// <summary>
		/// Gets the Original value of the <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		/// <returns>A reference to a <see cref="DocumentPropertyTypeCategory"/> object.</returns>
		public DocumentPropertyTypeCategory GetOriginalEntity()
		{
			// With a snapshot this rebuilds an entity from the accepted values only, so the child
			// collection and original key are not carried over. Without a snapshot it falls back
			// to a full copy of the current state.
			if (this._originalData != null)
				return CreateDocumentPropertyTypeCategory(
					this._originalData.PropertyTypeCategoryId, 
					this._originalData.PropertyTypeCategoryName);
			else
				return (DocumentPropertyTypeCategory)this.Clone();
		}

		#endregion
	
		#region Comparison Methods
		/// <summary>
		/// Compares this instance to a specified <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		/// <param name="Object1">The <see cref="Object"/> object to compare to.</param>
		/// <returns>
		/// <list type="table">
		///    <listheader>
		///        <term>Value</term>
		///        <description>Description</description>
		///    </listheader>
		///    <item>
		///        <term>True</term>
		///        <description>The specified <see cref="Object"/> is equal to this instance.</description>
		///    </item>
		///    <item>
		///        <term>False</term>
		///        <description>The specified <see cref="Object"/> is not equal to this instance.</description>
		///    </item>
		/// </list>
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects of other types are never equal. Equality compares the id and the
			// name, not references, so two separate instances with the same values are equal.
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is DocumentPropertyTypeCategoryBase))
				return false;
			else
				return ValueEquals(this, (DocumentPropertyTypeCategoryBase)Object1);				
		}
		
		/// <summary>
		/// Gets a unique hashcode for this instance.
		/// </summary>
		/// <returns>A unique hashcode for this instance.</returns>
		public override int GetHashCode()
		{
			// The hash mixes the same two fields that ValueEquals compares, so equal entities give
			// equal hashes. Changing either field after the entity has been placed in a hashed
			// collection moves it to another bucket.
			return 
				PropertyTypeCategoryId.GetHashCode()^PropertyTypeCategoryName.GetHashCode();
		}
		
		/// <summary>
		/// Determines wheather the provided <see cref="DocumentPropertyTypeCategory"/> instance is equal to this instance.
		/// </summary>
		/// <remarks>To compare the values, please use <see cref="M:DocumentPropertyTypeCategory.ValueEquals"></see>.</remarks>
		/// <param name="toObject">The <see cref="DocumentPropertyTypeCategory"/> object to compare to.</param>
		/// <returns>
		/// <list type="table">
		///    <listheader>
		///        <term>Value</term>
		///        <description>Description</description>
		///    </listheader>
		///    <item>
		///        <term>True</term>
		///        <description>The specified <see cref="DocumentPropertyTypeCategory"/> is equal to this instance.</description>
		///    </item>
		///    <item>
		///        <term>False</term>
		///        <description>The specified <see cref="DocumentPropertyTypeCategory"/> is not equal to this instance.</description>
		///    </item>
		/// </list>
		/// </returns>
		public virtual bool Equals(DocumentPropertyTypeCategoryBase toObject)
		{
			if (toObject == null) return false;
			return DocumentPropertyTypeCategoryBase.ValueEquals(this, toObject);
		}
		#endregion
		
		#region Value Comparison
		
		/// <summary>
		/// Compares the values of the two provided <see cref="DocumentPropertyTypeCategory"/> objects.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentPropertyTypeCategory"/> object to compare.</param>
		/// <param name="Object2">The second <see cref="DocumentPropertyTypeCategory"/> object to compare.</param>
		/// <returns>
		/// <list type="table">
		///    <listheader>
		///        <term>Value</term>
		///        <description>Description</description>
		///    </listheader>
		///    <item>
		///        <term>True</term>
		///        <description>All the value properties are equal on each object.</description>
		///    </item>
		///    <item>
		///        <term>False</term>
		///        <description>At least one of the value properties are not equal on each object.</description>
		///    </item>
		/// </list>
		/// </returns>
		public static bool ValueEquals(DocumentPropertyTypeCategoryBase Object1, DocumentPropertyTypeCategoryBase Object2)
		{
            // both null, so they are equal
			if (Object1 == null && Object2 == null) return true;

            // one of them is null (but they aren't both null), so they are different
            if (Object1 == null ^ Object2 == null) return false;

			bool equal = true;
			// The name is compared with string equality, which is ordinal and case-sensitive. The
			// child collection is not compared.
			if (Object1.PropertyTypeCategoryId != Object2.PropertyTypeCategoryId)
				equal = false;
			if (Object1.PropertyTypeCategoryName != Object2.PropertyTypeCategoryName)
				equal = false;
			return equal;
		}
		#endregion Value Comparison				
	
		#region IComparable Members

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>A 32-bit signed integer that indicates the relative order of the objects being compared. </returns>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		#endregion
		
		#region IComponent Members
		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return this._site; }
			set { this._site = value;}
		}
		#endregion

		#region IDisposable Members
        /// <summary>This event is raised when the component is disposed by a call to the Dispose method.</summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

        /// <summary>
        /// Immediately releases the unmanaged resources used by this object.
        /// </summary>
        /// <remarks>
        /// Please note that this implementation is dependent upon the implementing application to call this method.
        /// </remarks>
		public virtual void Dispose()
		{
            // The parent link is cut before Disposed is raised, so handlers can no longer reach
            // the owning collection through this entity.
            this.parentCollection = null;
			Dispose( true );
			GC.SuppressFinalize( this );
		}

        /// <summary>
        /// Releases the unmanaged resources used by this object, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">If true, releases all resources; otherwise, only unmanaged resources.</param>
		protected virtual void Dispose( bool disposing )
		{
			// Disposed is raised only on the managed path. With events suppressed it still fires,
			// because this path does not check SuppressEntityEvents.
			if ( disposing )
			{
				EventHandler handler = Disposed;
				if ( handler != null ) 
					handler( this, EventArgs.Empty );
			}
		}	

		
		#endregion "IDisposable Members"

        #region Primary Key Methods

		/// <summary>
		/// 	Represents the primary key for this domain object.
		/// </summary>
		[XmlIgnore]
		virtual public DocumentPropertyTypeCategoryKey EntityId
		{
			get
			{ 
				// The key is created on first access and is bound to this entity, so setting the
				// key's id writes through to the entity.
				if (this._entityId == null)
				{
					this._entityId = new DocumentPropertyTypeCategoryKey(this);				
				}
				return this._entityId; 
			}
			set
			{
				// Binding the assigned key to this entity makes later key id changes update the
				// entity. A null value clears the key, and the next read creates a fresh one.
				if (value != null)
					value.Entity = this;
				this._entityId = value; 
			}
		}
		#endregion

		#region IEntity Properties

		/// <summary>
		/// The Entity State of the object identifies whether the object has already been saved to the underlying data store 
		/// or if it is a new instance that has not been persisted yet (and the data mapper needs to do an insert versus an update).
		/// </summary>
		/// <remarks>This property can also signal whether the object has an equivalent representation in the underlying data store, 
		/// or if this instance is a new instance and is marked for deletion.</remarks>
		[Browsable(false), XmlIgnore]
		override public EntityState EntityState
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
		/// This token is used when storing the entity in the EntityManager
		/// to provide a unique tracking key value for the object.
		/// </summary>
		[XmlIgnore]
		override public string EntityTrackingKey
		{
			get 
			{
				// The tracking key is built once and cached, for example
				// "DocumentPropertyTypeCategory|7" for id 7. It does not follow later id changes,
				// so EntityManager can still stop tracking under the key it was registered with.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DocumentPropertyTypeCategory")
						.Append("|").Append(this.PropertyTypeCategoryId.ToString()).ToString();
				return this.entityTrackingKey; 
			}
			set
			{
				// A null value is ignored, so the getter's lazy default can never be cleared from
				// outside.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion

		#region Misc
		
		///<summary>
		/// Creates a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current <see cref="DocumentPropertyTypeCategory"/> object.</returns>
		public override string ToString()
		{
			// Invariant culture keeps the output the same on every machine. The error line is
			// added only when Error is not empty, and its newline is a literal "\n", not
			// Environment.NewLine.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{2}- PropertyTypeCategoryId: {0}{2}- PropertyTypeCategoryName: {1}{2}{4}", this.PropertyTypeCategoryId, this.PropertyTypeCategoryName, Environment.NewLine, GetType(), (this.Error.Length == 0) ? String.Empty : String.Format("- Error: {0}\n", this.Error));
		}
		#endregion

		#region Events
		
		/// <summary>
		/// Raises the column changing event.
		/// </summary>
		/// <param name="column">The column for which to raise the event.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeCategoryColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		/// <summary>
		/// Raises the column changed event.
		/// </summary>
		/// <param name="column">The column for which to raise the event.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeCategoryColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the column changing event.
		/// </summary>
		/// <param name="column">The column for which to raise the event.</param>
		/// <param name="value">The current column value.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeCategoryColumn column, Object value)
		{
			// Leaving EntityManager tracking on the first change means that later lookups by
			// tracking key do not hand out a modified instance. Added entities are still kept, and
			// so is everything when TrackChangedEntities is on. This runs even when entity events
			// are suppressed.
			if (this.IsEntityTracked && 
				this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && 
				!EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			if (!this.SuppressEntityEvents)
			{
				DocumentPropertyTypeCategoryEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new DocumentPropertyTypeCategoryEventArgs(column, value));
				}
			}
		}
		/// <summary>
		/// Raises the column changed event.
		/// </summary>
		/// <param name="column">The column for which to raise the event.</param>
		/// <param name="value">The current column value.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeCategoryColumn column, Object value)
		{
			if (!this.SuppressEntityEvents)
			{
				DocumentPropertyTypeCategoryEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new DocumentPropertyTypeCategoryEventArgs(column, value));
				}
				// The parent collection is told after the ColumnChanged handlers have run, and
				// only when events are not suppressed.
				this.OnEntityChanged();
			}
		}              
		#endregion
		
		#region Data Properties
		
		#region DocumentPropertyTypeCategoryEntityData class
		/// <summary>
		/// Reperesents the DocumentPropertyTypeCategory data struct.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyTypeCategoryEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations
			/// <summary>
			/// Holds the current state of the object.
			/// </summary>
			private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
			/// <summary>	
			/// PropertyTypeCategoryId : 
			/// </summary>
			/// <remarks>(Primary Key)</remarks>
			public System.Byte PropertyTypeCategoryId;
			/// <summary>	
			/// For tracking the original key values when updating to a new ID.
			/// </summary>
			public System.Byte OriginalPropertyTypeCategoryId;
			/// <summary>	
			/// PropertyTypeCategoryName : 
			/// </summary>
			public System.String PropertyTypeCategoryName = string.Empty;
			#endregion
			
			#region Child Property Variable(s)
			private TList<DocumentPropertyType> _documentPropertyTypePropertyTypeCategoryId;
		
			#endregion
			
			#region Child Property(s)
			/// <summary>Represents the collection of DocumentPropertyType objects.</summary>
			public TList<DocumentPropertyType> DocumentPropertyTypeCollection
			{
				get
				{
					// The list is created on first read, so callers never see null unless null was
					// assigned through the setter.
					if (_documentPropertyTypePropertyTypeCategoryId == null)
					{
						_documentPropertyTypePropertyTypeCategoryId = new TList<DocumentPropertyType>();
					}
					return _documentPropertyTypePropertyTypeCategoryId;
				}
				set {_documentPropertyTypePropertyTypeCategoryId = value;}
			}	
			#endregion
	
			/// <summary>
			/// Clone method
			/// </summary>
			public object Clone()
			{
				DocumentPropertyTypeCategoryEntityData _tmp = new DocumentPropertyTypeCategoryEntityData();
			
				_tmp.PropertyTypeCategoryId = this.PropertyTypeCategoryId;
				_tmp.OriginalPropertyTypeCategoryId = this.OriginalPropertyTypeCategoryId;
				_tmp.PropertyTypeCategoryName = this.PropertyTypeCategoryName;
	
				#region Child Objects
										
				// The child list is copied only if it has been created. Reading the property would
				// otherwise create an empty list that then gets cloned for nothing.
				if (this._documentPropertyTypePropertyTypeCategoryId != null)
					_tmp.DocumentPropertyTypeCollection = (TList<DocumentPropertyType>) DocumentPropertyTypeCategoryBase.MakeCopyOf(this.DocumentPropertyTypeCollection);
				#endregion
				
				// State travels with the data, so a restored snapshot brings back the EntityState
				// it had.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Clone method
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
				DocumentPropertyTypeCategoryEntityData _tmp = new DocumentPropertyTypeCategoryEntityData();
			
				_tmp.PropertyTypeCategoryId = this.PropertyTypeCategoryId;
				_tmp.OriginalPropertyTypeCategoryId = this.OriginalPropertyTypeCategoryId;
				_tmp.PropertyTypeCategoryName = this.PropertyTypeCategoryName;
	
				#region Child Objects
										
				// Here the property is read directly, so a clone always ends up with a list, even
				// an empty one created on first access.
				_tmp.DocumentPropertyTypeCollection = (TList<DocumentPropertyType>) DocumentPropertyTypeCategoryBase.MakeCopyOf(this.DocumentPropertyTypeCollection, existingCopies);
				#endregion
				
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Represents the current state of the object.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get
				{
					return currentEntityState;			
				}
				set
				{
					currentEntityState = value;
				}
			}
		}
		#endregion
		
		#endregion
	}
	#region DocumentPropertyTypeCategoryEventArgs class
	/// <summary>
	/// Provides data for the event.
	/// </summary>
	public class DocumentPropertyTypeCategoryEventArgs : System.EventArgs
	{
		private DocumentPropertyTypeCategoryColumn column;
		private Object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryEventArgs"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryEventArgs(DocumentPropertyTypeCategoryColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryEventArgs"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryEventArgs(DocumentPropertyTypeCategoryColumn column, Object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the DocumentPropertyTypeCategoryColumn for this event.
		/// </summary>
		public DocumentPropertyTypeCategoryColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value of the column for this event.
		/// </summary>
		public Object Value
		{
			get {return this.value;}
		}
	}
	#endregion

	#region DocumentPropertyTypeCategoryComparer

	/// <summary>
	/// 	Comparer class used to perform a property comparison on <see cref="DocumentPropertyTypeCategory"/> objects.
	/// </summary>
	public class DocumentPropertyTypeCategoryComparer : System.Collections.Generic.IComparer<DocumentPropertyTypeCategory>
	{
		private DocumentPropertyTypeCategoryColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryComparer"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryComparer() { this.whichComparison = DocumentPropertyTypeCategoryColumn.PropertyTypeCategoryId; }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryComparer"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryComparer(DocumentPropertyTypeCategoryColumn column)
		{
			this.whichComparison = column;
		}
		
		#region IComparer

		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>true if the objects compare as equal, otherwise false.</returns>
		public bool Equals(DocumentPropertyTypeCategory a, DocumentPropertyTypeCategory b)
		{
			// Equality here means the chosen property compares equal, not that the whole entity
			// matches. GetHashCode below uses the full value hash, so the two methods can
			// disagree.
			return this.Compare(a, b) == 0;
		}
		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		/// <param name="entity">The Object for which a hash code is to be returned.</param>
		/// <returns>A hash code for the specified object.</returns>
		public int GetHashCode(DocumentPropertyTypeCategory entity)
		{
		    return entity.GetHashCode();
		}

        /// <summary>
        /// 	Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
        /// </summary>
        /// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns>Equal to 0 if the two objects are equal.</returns>
        /// <remarks>Uses the <see cref="EntityPropertyComparer"/> to compare two instances instead of using a typed comparison.</remarks>
        public int Compare(DocumentPropertyTypeCategory a, DocumentPropertyTypeCategory b)
		{
			// The column enum name is used as the property name, so every enum member has to match
			// a property on the entity. A comparer made with the default constructor uses the
			// first column, PropertyTypeCategoryId.
			EntityPropertyComparer propertyComparer =
				new EntityPropertyComparer(this.whichComparison.ToString());
			return propertyComparer.Compare(a, b);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the WhichComparison property to indicate which objects are to be compared.
		/// </summary>
		public DocumentPropertyTypeCategoryColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
		#endregion
	}
	#endregion
	#region DocumentPropertyTypeCategoryKey class
	/// <summary>
	/// 	Represents the <see cref="DocumentPropertyTypeCategory"/> class that represents the table <c>Document_Property_Type_Category</c>.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class DocumentPropertyTypeCategoryKey : EntityKeyBase
	{
		#region Private Members
		
		DocumentPropertyTypeCategoryBase _entity;
		
		byte _propertyTypeCategoryId;
		#endregion
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryKey"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryKey() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryKey"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryKey(DocumentPropertyTypeCategoryBase entity)
		{
			// The entity is attached before the id is copied, so the id assignment below also
			// writes through to the entity. That write is a no-op because the value is the
			// entity's own id.
			this.Entity = entity;
			if (entity != null)
			{
		
				this.PropertyTypeCategoryId = entity.PropertyTypeCategoryId;
		
				
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryKey"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryKey(byte _propertyTypeCategoryId)
		{
			this.PropertyTypeCategoryId = _propertyTypeCategoryId;
		}
		#endregion Constructors

	
		#region Properties
			
		/// <summary>
		/// 	Gets or sets the current <see cref="DocumentPropertyTypeCategoryBase"/> entity.
		/// </summary>
		public DocumentPropertyTypeCategoryBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		} 

		/// <summary>
		/// Gets or sets the PropertyTypeCategoryId property. 
		/// </summary>
		public byte PropertyTypeCategoryId
		{
			get { return _propertyTypeCategoryId; }
			set
			{
				// This pushes the new id back into the bound entity, whose setter then writes the
				// key again. The loop stops there because the entity setter returns early once the
				// value already matches.
				if (Entity != null) Entity.PropertyTypeCategoryId = value;			
				_propertyTypeCategoryId = value;
			}
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// 	Loads the key properties from the supplied dictionary of values.
		/// </summary>
		public override void Load(IDictionary values)
		{					
			if ( values != null )
			{
				// A missing or null entry sets the id to 0. Values of other types are converted to
				// byte, and a value outside 0 to 255 or one that cannot be converted fails in the
				// conversion.
				this.PropertyTypeCategoryId = values["PropertyTypeCategoryId"] != null ? (byte)EntityUtil.ChangeType(values["PropertyTypeCategoryId"], typeof(byte)) : (byte)0;
			}
		}
		/// <summary>
		/// 	Returns the key properties as a dictionary of values.
		/// </summary>
		public override IDictionary ToDictionary()
		{					
			IDictionary values = new Hashtable();
			
			values.Add("PropertyTypeCategoryId", this.PropertyTypeCategoryId);
			
			return values;			
		}		
		
		/// <summary>
		/// Converts this object into its string representation.
		/// </summary>
		/// <returns>The string representation of the object.</returns>
		public override string ToString()
		{
			return String.Format("PropertyTypeCategoryId: {0}{1}", this.PropertyTypeCategoryId, Environment.NewLine);
		}
		#endregion
	}
	#endregion
	
	#region CacheUpdateTypeEnum enum

	/// <summary>
	/// 	Represents the name of the event that triggered a cache update notification to occur.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class CacheUpdateTypeEnum : CacheUpdateTypeEnumBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnum"/> class.
		/// </summary>
		public CacheUpdateTypeEnum()
		{
		}

	}
	#endregion
}
