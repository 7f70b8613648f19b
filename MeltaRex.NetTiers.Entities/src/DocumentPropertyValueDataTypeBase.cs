using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using System.Globalization;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a record of the 'dbo.Document_Property_Value_Data_Type' table.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class DocumentPropertyValueDataTypeBase : EntityBase, IDocumentPropertyValueDataType, IEntityId<DocumentPropertyValueDataTypeKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{

		#region Variable Declarations

		/// <summary>
		/// Event to be raised when the value of a column changes
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueDataTypeEventHandler ColumnChanging;

		/// <summary>
		/// Event to be raised when the value of a column has changed
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueDataTypeEventHandler ColumnChanged;

		/// <summary>
		/// Handle to temporarily store the entity's data.
		/// </summary>
		private DocumentPropertyValueDataTypeEntityData entityData;

		/// <summary>
		/// Original values
		/// </summary>
		private DocumentPropertyValueDataTypeEntityData _originalData;

        /// <summary>
        /// Handles entity in transaction.
        /// </summary>
        private bool inTxn = false;

        /// <summary>
        /// Backup data for transaction Handling
        /// </summary>
        private DocumentPropertyValueDataTypeBase.DocumentPropertyValueDataTypeEntityData backupData;
		
		/// <summary>
		/// Gets the unique key that is associated with this entity type.
		/// </summary>
		private string entityTrackingKey;
        [NonSerialized]
        private TList<DocumentPropertyValueDataType> parentCollection;
		
		/// <summary>
		/// Represents the EntityId.
		/// </summary>
		private DocumentPropertyValueDataTypeKey _entityId;
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of this class with default values.
		/// </summary>
		public DocumentPropertyValueDataTypeBase()
		{
			entityData = new DocumentPropertyValueDataTypeEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of this class based on the specified parameters.
		/// </summary>
		public DocumentPropertyValueDataTypeBase(int _propertyValueId, bool? _propertyValueBit, int? _propertyValueInt, long? _propertyValueBigInt, double? _propertyValueDouble, decimal? _propertyValueDecimal, DateTime? _propertyValueDateTime)
		{
			entityData = new DocumentPropertyValueDataTypeEntityData();
			backupData = null;
		
			this.PropertyValueId = _propertyValueId;
			this.PropertyValueBit = _propertyValueBit;
			this.PropertyValueInt = _propertyValueInt;
			this.PropertyValueBigInt = _propertyValueBigInt;
			this.PropertyValueDouble = _propertyValueDouble;
			this.PropertyValueDecimal = _propertyValueDecimal;
			this.PropertyValueDateTime = _propertyValueDateTime;		
		}

		/// <summary>
		/// Factory Method Create Objects for Document_Property_Value_Data_TypeProvider.
		/// </summary>
		public static DocumentPropertyValueDataType CreateDocumentPropertyValueDataType(int _propertyValueId, bool? _propertyValueBit, int? _propertyValueInt, long? _propertyValueBigInt, double? _propertyValueDouble, decimal? _propertyValueDecimal, DateTime? _propertyValueDateTime)
		{
			DocumentPropertyValueDataType newEntity = new DocumentPropertyValueDataType();
				
			newEntity.PropertyValueId = _propertyValueId;
			newEntity.PropertyValueBit = _propertyValueBit;
			newEntity.PropertyValueInt = _propertyValueInt;
			newEntity.PropertyValueBigInt = _propertyValueBigInt;
			newEntity.PropertyValueDouble = _propertyValueDouble;
			newEntity.PropertyValueDecimal = _propertyValueDecimal;
			newEntity.PropertyValueDateTime = _propertyValueDateTime;
			
			return newEntity;
		}

		#endregion
		
		#region Properties	

		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage = "PropertyValueId is required")]
		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]	
		public virtual int PropertyValueId
		{
			get { return entityData.PropertyValueId; }
			set
			{
				// When the value is the same, the setter returns before any event is raised and
				// before EntityState is touched. A setter called with the current value therefore
				// never marks the entity Changed.
				if(entityData.PropertyValueId == value)
					return;

				// The order is fixed: changing events go out while the old value is still stored,
				// then the field is written, then the changed events go out. The changing handlers
				// receive the old value as their argument. The changed handlers receive the new
				// value even though their parameter is documented as the prior value.
				OnPropertyChanging("PropertyValueId");
				OnColumnChanging(DocumentPropertyValueDataTypeColumn.PropertyValueId, this.entityData.PropertyValueId);
				entityData.PropertyValueId = value;
				// The key object keeps its own copy of the id, so it is updated here as well. If
				// this line is dropped, EntityId and EntityTrackingKey no longer match the row
				// after the id is edited.
				this.EntityId.PropertyValueId = value;
				// Only Unchanged is moved to Changed. An Added or Deleted entity keeps its state,
				// so a new row is still inserted rather than updated.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeColumn.PropertyValueId, this.entityData.PropertyValueId);
				OnPropertyChanged("PropertyValueId");
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[Browsable(false)]				
		public virtual int OriginalPropertyValueId
		{
			get { return entityData.OriginalPropertyValueId; }
		
			set { entityData.OriginalPropertyValueId = value; }
		}
		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]	
		public virtual bool? PropertyValueBit
		{
			get { return entityData.PropertyValueBit; }
			set
			{
				if(entityData.PropertyValueBit == value)
					return;

				OnPropertyChanging("PropertyValueBit");
				OnColumnChanging(DocumentPropertyValueDataTypeColumn.PropertyValueBit, this.entityData.PropertyValueBit);
				entityData.PropertyValueBit = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeColumn.PropertyValueBit, this.entityData.PropertyValueBit);
				OnPropertyChanged("PropertyValueBit");
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]	
		public virtual int? PropertyValueInt
		{
			get { return entityData.PropertyValueInt; }
			set
			{
				if(entityData.PropertyValueInt == value)
					return;

				OnPropertyChanging("PropertyValueInt");
				OnColumnChanging(DocumentPropertyValueDataTypeColumn.PropertyValueInt, this.entityData.PropertyValueInt);
				entityData.PropertyValueInt = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeColumn.PropertyValueInt, this.entityData.PropertyValueInt);
				OnPropertyChanged("PropertyValueInt");
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]	
		public virtual long? PropertyValueBigInt
		{
			// Only a change from null to a value, from a value to null or between two different
			// values gets past this check. Setting the same value again leaves EntityState as it
			// is and raises no events.
			get { return entityData.PropertyValueBigInt; }
			set
			{
				if(entityData.PropertyValueBigInt == value)
					return;

				OnPropertyChanging("PropertyValueBigInt");
				OnColumnChanging(DocumentPropertyValueDataTypeColumn.PropertyValueBigInt, this.entityData.PropertyValueBigInt);
				entityData.PropertyValueBigInt = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeColumn.PropertyValueBigInt, this.entityData.PropertyValueBigInt);
				OnPropertyChanged("PropertyValueBigInt");
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]	
		public virtual double? PropertyValueDouble
		{
			get { return entityData.PropertyValueDouble; }
			set
			{
				if(entityData.PropertyValueDouble == value)
					return;

				OnPropertyChanging("PropertyValueDouble");
				OnColumnChanging(DocumentPropertyValueDataTypeColumn.PropertyValueDouble, this.entityData.PropertyValueDouble);
				entityData.PropertyValueDouble = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeColumn.PropertyValueDouble, this.entityData.PropertyValueDouble);
				OnPropertyChanged("PropertyValueDouble");
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]	
		public virtual decimal? PropertyValueDecimal
		{
			get { return entityData.PropertyValueDecimal; }
			set
			{
				if(entityData.PropertyValueDecimal == value)
					return;

				OnPropertyChanging("PropertyValueDecimal");
				OnColumnChanging(DocumentPropertyValueDataTypeColumn.PropertyValueDecimal, this.entityData.PropertyValueDecimal);
				entityData.PropertyValueDecimal = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeColumn.PropertyValueDecimal, this.entityData.PropertyValueDecimal);
				OnPropertyChanged("PropertyValueDecimal");
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Bindable(BindableSupport.Yes)]
		[DescriptionAttribute("")]	
		public virtual DateTime? PropertyValueDateTime
		{
			get { return entityData.PropertyValueDateTime; }
			set
			{
				if(entityData.PropertyValueDateTime == value)
					return;

				OnPropertyChanging("PropertyValueDateTime");
				OnColumnChanging(DocumentPropertyValueDataTypeColumn.PropertyValueDateTime, this.entityData.PropertyValueDateTime);
				entityData.PropertyValueDateTime = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueDataTypeColumn.PropertyValueDateTime, this.entityData.PropertyValueDateTime);
				OnPropertyChanged("PropertyValueDateTime");
			}
		}
		
		
		/// <summary>
		/// 
		/// </summary>
		[XmlIgnore, Browsable(false), Bindable(BindableSupport.Yes)]	
		public virtual DocumentPropertyValue PropertyValueIdSource
		{
			get { return entityData.PropertyValueIdSource; }
			set { entityData.PropertyValueIdSource = value; }
		}
		
		#endregion
		
		#region Methods
			
		/// <summary>
		/// Validates the entity using the validation block.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		
		#region String Methods

		/// <summary>
		/// Gets the name of the underlying database table that this entity maps to.
		/// </summary>
		/// <returns>The name of the underlying database table that this entity maps to.</returns>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Value_Data_Type";}
		}
		
		/// <summary>
		/// Gets a list of the underlying database table's column names.
		/// </summary>
		/// <returns>A list of the underlying database table's column names.</returns>
		[Browsable(false), XmlIgnore]
		public override String[] TableColumns
		{
			get
			{
				return new string[]
				{
					"Property_Value_ID",
					"Property_Value_Bit",
					"Property_Value_Int",
					"Property_Value_BigInt",
					"Property_Value_Double",
					"Property_Value_Decimal",
					"Property_Value_DateTime"
				};
			}
		}
		#endregion
		
		#region Begin, Cancel and End Edit Event

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs before the AddNew transaction is cancelled.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Event invoker
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if( handler != null )
				{
					handler( this, EventArgs.Empty );
				}
			}
		}
		
		#region IEditableObject Members

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// A clone of the current data is the point CancelEdit rolls back to. A second
				// BeginEdit while one is open is ignored, so the first snapshot is kept.
				this.backupData = this.entityData.Clone() as DocumentPropertyValueDataTypeEntityData;
				inTxn = true;
			}
		}


		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// The backup replaces the data object as a whole, so EntityState goes back to what
				// it was at BeginEdit as well as the column values.
				this.entityData = this.backupData;
				backupData = null;
				inTxn = false;

				// A row that a bound list created with AddNew and that is cancelled before EndEdit
				// is taken out of that list. Without this the list would keep an empty row.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((DocumentPropertyValueDataType)this);
				}
			}
		}


		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the entity state.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				
				// If EndEdit runs without any change being made, the state stays as it is. A row
				// that is new to binding is then not marked Added, though it is still no longer
				// treated as new.
				if(this.IsDirty)
				{
					if( bindingIsNew )
					{	
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}

				// This is cleared even when nothing was dirty, so a later CancelEdit no longer
				// removes the row from its list.
				bindingIsNew = false;
				inTxn = false;
			}
		}


		#endregion IEditableObject Members

		
		#endregion Begin, Cancel and End Edit Event
		
		#region IComparable Members
		
		/// <summary> 
		/// Provides the strongly-typed <see cref="ParentCollection"/> property which provides the parent list for this entity.
		/// </summary>
		/// <value>
		/// The <see cref="XmlIgnoreAttribute"/> attribute is applied to this property for XML serialization purposes.
		/// </value>
		[XmlIgnore]
		[Browsable(false)]
		public override Object ParentCollection
		{
			get { return this.parentCollection;	}
			// A value that is not this entity's list type is stored as null.
			set { this.parentCollection = value as TList<DocumentPropertyValueDataType>; }
		}

		private void OnEntityChanged()
		{
			// The parent list is not notified during a BeginEdit/EndEdit transaction, because
			// CancelEdit may still throw the change away. EndEdit itself does not send a
			// notification afterwards.
			if(!SuppressEntityEvents && !inTxn && null != parentCollection)
			{
				this.parentCollection.EntityChanged(this as DocumentPropertyValueDataType);
			}
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueDataType"/> class
		/// and copies the values from this object.
		/// </summary>
		/// <param name="existingCopies">The existing copies.</param>
		/// <returns>The new object.</returns>
		protected virtual DocumentPropertyValueDataType Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			DocumentPropertyValueDataType newCopiedEntity = new DocumentPropertyValueDataType();
			// The source is registered before any fields are copied. A cycle that leads back to
			// this entity then reuses newCopiedEntity instead of recursing without end.
			existingCopies.Add( this, newCopiedEntity );
			// Events are suppressed so that the setters below do not notify listeners or parent
			// lists about a half-built copy. The setters still move the state, which is why it is
			// overwritten at the end.
			newCopiedEntity.SuppressEntityEvents = true;

			newCopiedEntity.PropertyValueId = PropertyValueId;
			// The original id is copied directly because the entity setters never set it.
			newCopiedEntity.OriginalPropertyValueId = OriginalPropertyValueId;
			newCopiedEntity.PropertyValueBit = PropertyValueBit;
			newCopiedEntity.PropertyValueInt = PropertyValueInt;
			newCopiedEntity.PropertyValueBigInt = PropertyValueBigInt;
			newCopiedEntity.PropertyValueDouble = PropertyValueDouble;
			newCopiedEntity.PropertyValueDecimal = PropertyValueDecimal;
			newCopiedEntity.PropertyValueDateTime = PropertyValueDateTime;
			
			// A related entity already copied in this graph is reused, so shared references stay
			// shared in the copy.
			if ( PropertyValueIdSource != null && existingCopies.Contains( PropertyValueIdSource ) )
				newCopiedEntity.PropertyValueIdSource = existingCopies[PropertyValueIdSource] as DocumentPropertyValue;
			else
				newCopiedEntity.PropertyValueIdSource = MakeCopyOf( PropertyValueIdSource , existingCopies ) as DocumentPropertyValue;
			
			// The state is copied last, because the setters above leave a fresh entity Added.
			newCopiedEntity.EntityState = this.EntityState;
			newCopiedEntity.SuppressEntityEvents = false;
			return newCopiedEntity;
		}

		/// <summary>
		/// Convenience method which creates a new instance of the <see cref="DocumentPropertyValueDataType"/> class
		/// and copies the values from this object.
		/// </summary>
		/// <returns>The new object.</returns>
		public virtual DocumentPropertyValueDataType Copy()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Convenience method which creates a new instance of the <see cref="DocumentPropertyValueDataType"/> class
		/// and copies the values from this object.
		/// </summary>
		/// <returns>The new object.</returns>
		public object Clone()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <param name="existingCopies"></param>
		/// <returns></returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Makes the copy of the object.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			// Null passes through, so optional references copy as null. Anything that is not
			// cloneable throws.
			if(x == null)
				return null;
				
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Makes the copy of the object.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <param name="existingCopies">The existing copies.</param>
		/// <returns></returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
				
			// ICloneableEx is preferred because it passes on the map of existing copies. Plain
			// Clone starts a new graph and can duplicate shared objects.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}

			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// A convenience method for Deep Cloning via a Copy Constructor.
		/// </summary>
		/// <returns>A deep clone of this object.</returns>
		public virtual DocumentPropertyValueDataType DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyValueDataType>(this as DocumentPropertyValueDataType);
		}
		#endregion

		#region Changed Members
		/// <summary>
		/// Cancels any pending changes and returns the object back to the last known good state.
		/// </summary>
		public override void CancelChanges()
		{
			(this as IEditableObject).CancelEdit();

			this.entityData = null;
			
			if (_originalData != null )
			{
				// A clone is taken so that later edits do not change the stored originals. With no
				// originals, which happens before the first AcceptChanges, the entity is reset to
				// a new empty Added record.
				this.entityData = _originalData.Clone() as DocumentPropertyValueDataTypeEntityData;
			}
			else
			{
				this.entityData = new DocumentPropertyValueDataTypeEntityData();
			}
		}

		/// <summary>
		/// Accepts all changes made to this object and fires <c>EntityState</c> transition events if necessary.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;       //clear original data;
			// The current values become the baseline for IsPropertyChanged and HasDataChanged. A
			// clone is stored, so edits made after this do not alter the baseline.
			_originalData = this.entityData.Clone() as DocumentPropertyValueDataTypeEntityData;
		}
		
		/// <summary>
		/// Gets a value indicating whether the specified property has been changed./>.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified property is changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentPropertyValueDataTypeColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
				case DocumentPropertyValueDataTypeColumn.PropertyValueId:
					return entityData.PropertyValueId != _originalData.PropertyValueId;
				case DocumentPropertyValueDataTypeColumn.PropertyValueBit:
					return entityData.PropertyValueBit != _originalData.PropertyValueBit;
				case DocumentPropertyValueDataTypeColumn.PropertyValueInt:
					return entityData.PropertyValueInt != _originalData.PropertyValueInt;
				case DocumentPropertyValueDataTypeColumn.PropertyValueBigInt:
					return entityData.PropertyValueBigInt != _originalData.PropertyValueBigInt;
				case DocumentPropertyValueDataTypeColumn.PropertyValueDouble:
					return entityData.PropertyValueDouble != _originalData.PropertyValueDouble;
				case DocumentPropertyValueDataTypeColumn.PropertyValueDecimal:
					return entityData.PropertyValueDecimal != _originalData.PropertyValueDecimal;
				case DocumentPropertyValueDataTypeColumn.PropertyValueDateTime:
					return entityData.PropertyValueDateTime != _originalData.PropertyValueDateTime;
				default:
					// Any column not listed in the switch is reported as unchanged.
					return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the specified property has been changed.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified property is changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyValueDataTypeColumn>(columnName));
		}
		
		/// <summary>
		/// Gets a value indicating whether this object has had data changed to it.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [has data changed]; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			// The test stops at the first column that differs.
			result = result || entityData.PropertyValueId != _originalData.PropertyValueId;
			result = result || entityData.PropertyValueBit != _originalData.PropertyValueBit;
			result = result || entityData.PropertyValueInt != _originalData.PropertyValueInt;
			result = result || entityData.PropertyValueBigInt != _originalData.PropertyValueBigInt;
			result = result || entityData.PropertyValueDouble != _originalData.PropertyValueDouble;
			result = result || entityData.PropertyValueDecimal != _originalData.PropertyValueDecimal;
			result = result || entityData.PropertyValueDateTime != _originalData.PropertyValueDateTime;
			return result;
		}
		
		/// <summary>
		/// <see cref="IEntity.GetOriginalEntity"/>
		/// </summary>
		public DocumentPropertyValueDataType GetOriginalEntity()
		{
			// The originals are rebuilt through the factory, so the result is a separate object
			// whose state reflects those property sets. Without originals a full clone of the
			// current values is returned.
			if (_originalData != null)
				return DocumentPropertyValueDataTypeBase.CreateDocumentPropertyValueDataType(_originalData.PropertyValueId, _originalData.PropertyValueBit, _originalData.PropertyValueInt, _originalData.PropertyValueBigInt, _originalData.PropertyValueDouble, _originalData.PropertyValueDecimal, _originalData.PropertyValueDateTime);
			else
				return (this.Clone() as DocumentPropertyValueDataType);	
		}
		#endregion
		
		#region Equals Method

		/// <summary>
		/// Compares this instance with another object for value equality.
		/// </summary>
		/// <param name="Object1">The object to compare.</param>
		/// <returns>True if both instances contain the same value; otherwise false.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull is rejected explicitly so that a database null never compares equal to an
			// entity.
			return Object1 != null && Object1 != DBNull.Value && Object1 is DocumentPropertyValueDataTypeBase
				&& DocumentPropertyValueDataTypeBase.ValueEquals(this, (DocumentPropertyValueDataTypeBase) Object1);
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		/// <seealso cref="Hashtable"/>
		public override int GetHashCode()
		{ 
			// Nullable values are hashed through their string form, and null is hashed as an empty
			// string. Values that are equal under ValueEquals have the same strings, so they hash
			// the same.
			return this.PropertyValueId.GetHashCode() ^ (!this.PropertyValueBit.HasValue ? String.Empty : this.PropertyValueBit.ToString()).GetHashCode() ^ (!this.PropertyValueInt.HasValue ? String.Empty : this.PropertyValueInt.ToString()).GetHashCode() ^ (!this.PropertyValueBigInt.HasValue ? String.Empty : this.PropertyValueBigInt.ToString()).GetHashCode() ^ (!this.PropertyValueDouble.HasValue ? String.Empty : this.PropertyValueDouble.ToString()).GetHashCode() ^ (!this.PropertyValueDecimal.HasValue ? String.Empty : this.PropertyValueDecimal.ToString()).GetHashCode() ^ (!this.PropertyValueDateTime.HasValue ? String.Empty : this.PropertyValueDateTime.ToString()).GetHashCode();
		}

		/// <summary>
		/// Determines whether this instance and another specified <see cref="DocumentPropertyValueDataType"/> object 
		/// have the same value.
		/// </summary>
		/// <param name="toObject">A <see cref="DocumentPropertyValueDataType"/> object to compare to this instance.</param>
		/// <returns>True if the value of the <c>value</c> parameter is the same as this instance; otherwise, false.</returns>
		public virtual bool Equals(DocumentPropertyValueDataTypeBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares the value of two <c>DocumentPropertyValueDataType</c> objects.
		/// </summary>
		/// <param name="Object1">The first <c>DocumentPropertyValueDataType</c> instance.</param>
		/// <param name="Object2">The second <c>DocumentPropertyValueDataType</c> instance.</param>
		/// <returns>True if the two instances are equal; otherwise, false.</returns>
		public static bool ValueEquals(DocumentPropertyValueDataTypeBase Object1, DocumentPropertyValueDataTypeBase Object2)
		{
			if( Object1 == null && Object2 == null )
				return true;

			// Exactly one null gives a result of unequal. Both null counts as equal, as checked
			// above.
			if ( Object1 == null ^ Object2 == null )
				return false;

			bool equal = true;
			if (Object1.PropertyValueId != Object2.PropertyValueId)
				equal = false;


			// Two nulls count as equal. A null and a value count as unequal. Every column is
			// compared rather than stopping at the first difference.
			if(Object1.PropertyValueBit.HasValue && Object2.PropertyValueBit.HasValue)
			{
				if (Object1.PropertyValueBit != Object2.PropertyValueBit)
					equal = false;
			}
			else
			{
				if (Object1.PropertyValueBit.HasValue ^ Object2.PropertyValueBit.HasValue)
				{
					equal = false;
				}
			}


			if(Object1.PropertyValueInt.HasValue && Object2.PropertyValueInt.HasValue)
			{
				if (Object1.PropertyValueInt != Object2.PropertyValueInt)
					equal = false;
			}
			else
			{
				if (Object1.PropertyValueInt.HasValue ^ Object2.PropertyValueInt.HasValue)
				{
					equal = false;
				}
			}


			if(Object1.PropertyValueBigInt.HasValue && Object2.PropertyValueBigInt.HasValue)
			{
				if (Object1.PropertyValueBigInt != Object2.PropertyValueBigInt)
					equal = false;
			}
			else
			{
				if (Object1.PropertyValueBigInt.HasValue ^ Object2.PropertyValueBigInt.HasValue)
				{
					equal = false;
				}
			}


			if(Object1.PropertyValueDouble.HasValue && Object2.PropertyValueDouble.HasValue)
			{
				if (Object1.PropertyValueDouble != Object2.PropertyValueDouble)
					equal = false;
			}
			else
			{
				if (Object1.PropertyValueDouble.HasValue ^ Object2.PropertyValueDouble.HasValue)
				{
					equal = false;
				}
			}


			if(Object1.PropertyValueDecimal.HasValue && Object2.PropertyValueDecimal.HasValue)
			{
				if (Object1.PropertyValueDecimal != Object2.PropertyValueDecimal)
					equal = false;
			}
			else
			{
				if (Object1.PropertyValueDecimal.HasValue ^ Object2.PropertyValueDecimal.HasValue)
				{
					equal = false;
				}
			}


			if(Object1.PropertyValueDateTime.HasValue && Object2.PropertyValueDateTime.HasValue)
			{
				if (Object1.PropertyValueDateTime != Object2.PropertyValueDateTime)
					equal = false;
			}
			else
			{
				if (Object1.PropertyValueDateTime.HasValue ^ Object2.PropertyValueDateTime.HasValue)
				{
					equal = false;
				}
			}

					
			return equal;
		}
		
		#endregion
		
		#region IComparable Members

		/// <summary>
		/// Comparison is not supported for this entity.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>Never returns.</returns>
		public virtual int CompareTo(object obj)
		{
			// Any sort that relies on IComparable throws for this entity.
			throw new NotSupportedException();
		}
		
		#endregion
		
		#region IComponent Members
		
		/// <summary>
		/// Gets or sets the site of the <see cref="DocumentPropertyValueDataType"/>.
		/// </summary>
		/// <value>An <see cref="ISite"/> object that represents the site of the <see cref="DocumentPropertyValueDataType"/>.</value>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		private ISite _site = null;

		/// <summary>
		/// 
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the component.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent list is dropped before Disposed is raised, so handlers no longer see the
			// entity as belonging to that list.
			this.parentCollection = null;
			this.Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue 
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all resources used by this entity.
		/// </summary>
		/// <param name="disposing">Whether or not to dispose of the resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Release all managed resources here
				if (Disposed != null)
					Disposed(this, EventArgs.Empty);
			}		
		}
		
		#endregion
		#endregion

		#region Custom Members

        #region EntityId

        /// <summary>
        /// Gets or sets the EntityId
        /// </summary>
        [XmlIgnore]
        public virtual DocumentPropertyValueDataTypeKey EntityId
        {
            get
            {
                // The key is created on first access, bound to this entity. The id setter updates
                // this key, so reading it creates one if there is none yet.
                if(_entityId == null)
                {
                    _entityId = new DocumentPropertyValueDataTypeKey(this);
                }
                
                return _entityId;
            }
            
            set
            {
                // Assigning a key binds it back to this entity. Null is accepted, and the next
                // read then builds a fresh key.
                if (value != null)
                    value.Entity = this;
                
                _entityId = value;
            }
        }
        #endregion

		/// <summary>
		/// Gets or sets the Type of <see cref="NetTiers.Entities.EntityState" /> enumeration that indicates the
		/// current state of the object.
		/// </summary>
		/// <value>The current <see cref="NetTiers.Entities.EntityState"/>.</value>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState;}
			set { entityData.EntityState = value;}
		}
		
		/// <summary>
		/// Gets or sets a key that uniquely identifies this entity. 
		/// </summary>
		/// <value>A key that uniquely identifies this entity.</value>
		/// <remarks>
		/// This is used to track certain types of changes on the server, which can then 
		/// be merged with a offline entity.
		/// </remarks>
		[XmlIgnore]		
		public override string EntityTrackingKey
		{	
			get 
			{
				// The key is built once, for example "DocumentPropertyValueDataType|42" for id 42.
				// It is not rebuilt if the id changes later.
				if (this.entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPropertyValueDataType").Append("|").Append(this.PropertyValueId.ToString()).ToString();				
				return this.entityTrackingKey; 
			}
			set
			{
				// Null is ignored, so a key that has been set or built once cannot be cleared.
				if (null != value)
					this.entityTrackingKey = value;								
			}
		}

		/// <summary>
		/// Returns a String that represents the current <c>DocumentPropertyValueDataType</c> object.
		/// </summary>
		/// <returns>A String that represents the current <c>DocumentPropertyValueDataType</c> object.</returns>
		public override string ToString()
		{
			// Argument {8} is the runtime type and {7} is the line break. The error line is added
			// only when Error is not empty, and it ends with "\n" rather than Environment.NewLine.
			return System.String.Format(CultureInfo.InvariantCulture, @"{8}{7}- PropertyValueId: {0}{7}- PropertyValueBit: {1}{7}- PropertyValueInt: {2}{7}- PropertyValueBigInt: {3}{7}- PropertyValueDouble: {4}{7}- PropertyValueDecimal: {5}{7}- PropertyValueDateTime: {6}{7}{9}" ,this.PropertyValueId, !this.PropertyValueBit.HasValue ? String.Empty : this.PropertyValueBit.ToString(), !this.PropertyValueInt.HasValue ? String.Empty : this.PropertyValueInt.ToString(), !this.PropertyValueBigInt.HasValue ? String.Empty : this.PropertyValueBigInt.ToString(), !this.PropertyValueDouble.HasValue ? String.Empty : this.PropertyValueDouble.ToString(), !this.PropertyValueDecimal.HasValue ? String.Empty : this.PropertyValueDecimal.ToString(), !this.PropertyValueDateTime.HasValue ? String.Empty : this.PropertyValueDateTime.ToString(),System.Environment.NewLine,this.GetType(),this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n",this.Error));		
		}

		/// <summary>
		/// Raised when a column value is changing.
		/// </summary>
		/// <param name="column"><see cref="DocumentPropertyValueDataTypeColumn"/></param>
		public virtual void OnColumnChanging(DocumentPropertyValueDataTypeColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raised when a column value has changed.
		/// </summary>
		/// <param name="column"><see cref="DocumentPropertyValueDataTypeColumn"/></param>
		public virtual void OnColumnChanged(DocumentPropertyValueDataTypeColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Method used in order to insert tracking code into the OnPropertyChanging event
		/// </summary>
		/// <param name="column">The column idenitifier that is being changed.</param>
		/// <param name="value">The value of the column prior to being changed.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueDataTypeColumn column, object value)
		{
			// A tracked entity that is not Added is taken out of the entity manager's cache before
			// its first edit, unless changed entities are tracked. This keeps other readers from
			// getting the edited instance. The key passed in is the cached field, which stays null
			// until EntityTrackingKey has been read once.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.entityTrackingKey);
			}
			
			if(!SuppressEntityEvents)
			{
				DocumentPropertyValueDataTypeEventHandler handler = this.ColumnChanging;
				if( handler != null )
				{
					handler( this, new DocumentPropertyValueDataTypeEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Method used in order to insert tracking code into the OnPropertyChanged event 
		/// </summary>
        /// <param name="column">The column idenitifier that has been changed.</param>
        /// <param name="value">The value of the column prior to being changed.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueDataTypeColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				DocumentPropertyValueDataTypeEventHandler handler = this.ColumnChanged;
				if( handler != null )
				{
					handler( this, new DocumentPropertyValueDataTypeEventArgs( column, value ));
				}
				
				// This event call is added since the base class doesn't know about this event.
				this.OnEntityChanged();
			}
		}

		#region DocumentPropertyValueDataTypeEntityData class

		/// <summary>
		/// Holds the inner data of the object.
		/// This helps to track changes in the object.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueDataTypeEntityData : ICloneable, ICloneableEx
		{
			
			/// <summary>
			/// Holds the <see cref="EntityState"/> property value.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			public int PropertyValueId;
			public int OriginalPropertyValueId;
			public bool? PropertyValueBit = null;
			public int? PropertyValueInt = null;
			public long? PropertyValueBigInt = null;
			public double? PropertyValueDouble = null;
			public decimal? PropertyValueDecimal = null;
			public DateTime? PropertyValueDateTime = null;
			private DocumentPropertyValue _propertyValueIdSource = null;

			/// <summary>
			/// Gets or sets the <see cref="DocumentPropertyValue"/> related by the <c>Property_Value_ID</c> foreign key.
			/// </summary>
			/// <value>The <see cref="DocumentPropertyValue"/>.</value>
			[XmlIgnore, Browsable(false)]
			public virtual DocumentPropertyValue PropertyValueIdSource
			{
				get { return _propertyValueIdSource; }
				set { _propertyValueIdSource = value; }
			}
			

			public object Clone()
			{
				// The related source is cloned without an existing-copies map, so snapshots taken
				// by BeginEdit and AcceptChanges each hold their own copy of it.
				DocumentPropertyValueDataTypeEntityData _tmp = new global::MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeBase.DocumentPropertyValueDataTypeEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.PropertyValueBit = this.PropertyValueBit;
				_tmp.PropertyValueInt = this.PropertyValueInt;
				_tmp.PropertyValueBigInt = this.PropertyValueBigInt;
				_tmp.PropertyValueDouble = this.PropertyValueDouble;
				_tmp.PropertyValueDecimal = this.PropertyValueDecimal;
				_tmp.PropertyValueDateTime = this.PropertyValueDateTime;
				if (this.PropertyValueIdSource != null)
					_tmp.PropertyValueIdSource = MakeCopyOf( this.PropertyValueIdSource ) as DocumentPropertyValue;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			public object Clone(IDictionary existingCopies)
			{
				// Here a source that is already in the map is reused, which keeps shared
				// references shared when a whole graph is copied.
				if (existingCopies == null) existingCopies = new Hashtable();
				DocumentPropertyValueDataTypeEntityData _tmp = new global::MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeBase.DocumentPropertyValueDataTypeEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.PropertyValueBit = this.PropertyValueBit;
				_tmp.PropertyValueInt = this.PropertyValueInt;
				_tmp.PropertyValueBigInt = this.PropertyValueBigInt;
				_tmp.PropertyValueDouble = this.PropertyValueDouble;
				_tmp.PropertyValueDecimal = this.PropertyValueDecimal;
				_tmp.PropertyValueDateTime = this.PropertyValueDateTime;
				if ( PropertyValueIdSource != null && existingCopies.Contains( this.PropertyValueIdSource ) )
					_tmp.PropertyValueIdSource = existingCopies[this.PropertyValueIdSource] as DocumentPropertyValue;
				else
					_tmp.PropertyValueIdSource = MakeCopyOf( this.PropertyValueIdSource, existingCopies ) as DocumentPropertyValue;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Gets or sets the Type of <see cref="NetTiers.Entities.EntityState" /> enumeration that indicates the
			/// current state of the object.
			/// </summary>
			/// <value>The current <see cref="NetTiers.Entities.EntityState"/>.</value>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState;}
				set { currentEntityState = value;}
			}

		}

		#endregion
		
		#endregion
	}
}
