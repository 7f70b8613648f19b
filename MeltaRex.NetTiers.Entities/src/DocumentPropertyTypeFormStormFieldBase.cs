namespace MeltaRex.NetTiers.Entities
{
	#region Namespaces
	
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

	#endregion
	
	/// <summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeFormStormField"/> implementation. It exists to provide abstract access to all the properties or properties
	/// of any child objects of a <see cref="DocumentPropertyTypeFormStormField"/>.
	/// </summary>
	#region Class Declaration
	[Serializable]
	[DataObject, CLSCompliant(true)]
	public abstract class DocumentPropertyTypeFormStormFieldBase : EntityBase, IDocumentPropertyTypeFormStormField, IEntityId<DocumentPropertyTypeFormStormFieldKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{		
		#region General Events

        /// <summary>
        /// Fires when a change is made to a column value in the current DocumentPropertyTypeFormStormFieldBase class.
        /// </summary>
        [field : NonSerialized]
        public event DocumentPropertyTypeFormStormFieldEventHandler ColumnChanging;
        /// <summary>
        /// Fires after a change is made to a column value in the current DocumentPropertyTypeFormStormFieldBase class.
        /// </summary>
        [field : NonSerialized]
        public event DocumentPropertyTypeFormStormFieldEventHandler ColumnChanged;
		#endregion
	
		#region Internal data members
		
		private DocumentPropertyTypeFormStormFieldEntityData entityData;
		
		private DocumentPropertyTypeFormStormFieldEntityData _originalData;
		
		// Used for entity object editing
		private DocumentPropertyTypeFormStormFieldEntityData backupData = null;
		private bool inTxn = false;
		private string entityTrackingKey;		
		
		/// <summary>
		/// Holds a reference to the parent collection this instance is a member of.
		/// This does not need to be serialized.
		/// </summary>
		[NonSerialized]
		private TList<DocumentPropertyTypeFormStormField> parentCollection;
		private DocumentPropertyTypeFormStormFieldKey _entityId;
		
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeFormStormFieldBase"/> class.
		/// </summary>
		public DocumentPropertyTypeFormStormFieldBase()
		{
			entityData = new DocumentPropertyTypeFormStormFieldEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeFormStormFieldBase"/> class.
		/// </summary>
		public DocumentPropertyTypeFormStormFieldBase(short _typeId, string _formStormField)
		{
			entityData = new DocumentPropertyTypeFormStormFieldEntityData();
			backupData = null;

			// Values go through the setters, so column events fire and the key is updated. The
			// state stays Added.
			this.TypeId = _typeId;

			this.FormStormField = _formStormField;

		}

		/// <summary>
		/// A simple factory method to create a new <see cref="DocumentPropertyTypeFormStormField"/>.
		/// </summary>
		public static DocumentPropertyTypeFormStormField CreateDocumentPropertyTypeFormStormField(short _typeId, string _formStormField)
		{
			DocumentPropertyTypeFormStormField newDocumentPropertyTypeFormStormField = new DocumentPropertyTypeFormStormField();
			
			newDocumentPropertyTypeFormStormField.TypeId = _typeId;

			newDocumentPropertyTypeFormStormField.FormStormField = _formStormField;

			return newDocumentPropertyTypeFormStormField;
		}
		#endregion
			
		#region Public Properties 
		/// <value>This type is int2.</value>
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage = "TypeId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 TypeId
		{
			get 
			{
				return entityData.TypeId;
			}
			
			set
			{
				if (entityData.TypeId == value)
					return;

				OnPropertyChanging("TypeId");
				// Changing events carry the old value and Changed events the new one.
				OnColumnChanging(DocumentPropertyTypeFormStormFieldColumn.TypeId, entityData.TypeId);
				entityData.TypeId = value;
				// The stored value is written before the key is updated. The key's TypeId setter
				// writes back into this property, and that call stops at the equality check above.
				// If these two lines were swapped, the setters would call each other without end.
				this.EntityId.TypeId = value;
				// Added entities stay Added after edits, so they are still inserted rather than
				// updated.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeFormStormFieldColumn.TypeId, entityData.TypeId);
				OnPropertyChanged("TypeId");
			}
		}
		
		/// <summary>
		/// Gets or sets the OriginalTypeId property.
		/// </summary>
		/// <value>This type is int2.</value>
		[Browsable(false)]
		public virtual System.Int16 OriginalTypeId
		{
			get 
			{
				return entityData.OriginalTypeId;
			}

			set
			{
			   // Sets the stored original without raising events or changing EntityState.
			   entityData.OriginalTypeId = value;
			}
		}

		/// <value>This type is varchar.</value>
		[DataObjectField(false, false, false, 500)]
		[Required(ErrorMessage = "FormStormField is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String FormStormField
		{
			get 
			{
				return entityData.FormStormField;
			}
			
			set
			{
				if (entityData.FormStormField == value)
					return;

				OnPropertyChanging("FormStormField");
				OnColumnChanging(DocumentPropertyTypeFormStormFieldColumn.FormStormField, entityData.FormStormField);
				entityData.FormStormField = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeFormStormFieldColumn.FormStormField, entityData.FormStormField);
				OnPropertyChanged("FormStormField");
			}
		}
		
		/// <summary>
		/// Gets or sets the current <see cref="DocumentPropertyType"/> for the <c>TypeIdSource</c> property.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyType TypeIdSource
		{
			get
			{
				return entityData.TypeIdSource;
			}
			set
			{
 				// Sets the related entity without events or state change, and does not alter
 				// TypeId.
 				entityData.TypeIdSource = value;
			}	
		}
	
		#endregion
		#region Validate
		/// <summary>
		/// <para>Called when ever an instance is created, populated and needs to be validated.</para>
		/// <para>You can validate through the Validation.ValidationRules property or override this method to do your own validation of this object.</para>
		/// </summary>
		protected override void AddValidationRules()
		{
			// The 500-character limit matches the varchar length declared on FormStormField.
			// TypeId has no rule here.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("FormStormField", "Form Storm Field"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, (ValidationRuleArgs)new CommonRules.MaxLengthRuleArgs("FormStormField", "Form Storm Field", 500));
		}

		#endregion
		
		#region Source Table properties
		
		/// <summary>
		/// Returns the name of the underlying database table this entity class encapsulates.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "Document_Property_Type_FormStormField"; }
		}
		
		/// <summary>
		/// Returns a collection of all the columns that are at least contained in the one primary key.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get 
			{
				// A new array is returned on each call, so callers cannot alter a shared list.
				return new string[] { 
					"TypeId",
					"FormStormField"
				};
			}
		}
		#endregion
		
		#region ICancelAddNew Members
		/// <summary>
		/// Occurs when the a new item is added to the collection and subsequently cancelled.
		/// </summary>
		[field : NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// The handler is copied to a local before the null check, so a concurrent unsubscribe
			// cannot null it between the check and the call.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion ICancelAddNew Members		
		#region IEditableObject members
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored. The backup is the data at the first call.
			if (!inTxn)
			{
				this.backupData = entityData.Clone() as DocumentPropertyTypeFormStormFieldEntityData;
				inTxn = true;
			}

		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The whole data snapshot from BeginEdit is restored, including EntityState and
				// TypeIdSource. When bindingIsNew is set, the entity is also removed from its
				// parent collection, which undoes an add made through data binding.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				if(bindingIsNew){
					if (this.parentCollection != null)
						this.parentCollection.Remove((DocumentPropertyTypeFormStormField)this);
				}				
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// Only a dirty edit moves the state. A binding-new item becomes Added; an
				// Unchanged item becomes Changed; Added and other states are left as they are.
				if (this.IsDirty)
				{	
					if(bindingIsNew){
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}else if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				
				// bindingIsNew is cleared even when the edit changed nothing, so a later
				// CancelEdit no longer removes the item from its collection.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
			
		#region Parent/Child/Lookup Properties (Updates Only)
		/// <summary>
		/// Gets or sets the parent <see cref="MeltaRex.NetTiers.Entities.TList&lt;DocumentPropertyTypeFormStormField&gt;"/>
		/// object, if any.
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
				// A value that is not a TList of this entity is stored as null.
				parentCollection = value as TList<DocumentPropertyTypeFormStormField>;
 			}
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// <para>Fires the EntityChanged event</para>
		/// </summary>
		private void OnEntityChanged()
		{
			// Changes inside a BeginEdit/EndEdit transaction are not reported to the parent
			// collection, and EndEdit does not report them afterwards.
			if(!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentPropertyTypeFormStormField);
			}
		}
		#endregion		
		#region Copy Methods
		/// <summary>
		/// Deep Copies the current <see cref="DocumentPropertyTypeFormStormFieldBase"/> object.
		/// </summary>
		/// <param name="existingCopies">A <see cref="Hashtable"/> to use for tracking objects visited to avoid infinite recursion.</param>
		/// <returns>A copy of the <see cref="DocumentPropertyTypeFormStormFieldBase"/> instance.</returns>
		protected virtual DocumentPropertyTypeFormStormField Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable(); // track our objects to avoid infinite recursion
			}

			DocumentPropertyTypeFormStormField newInstance = new DocumentPropertyTypeFormStormField();

			// The source is registered before any references are copied, so a cycle back to this
			// entity reuses newInstance. Hashtable.Add throws if this entity is already in the
			// dictionary.
			existingCopies.Add(this, newInstance); // track our objects to avoid infinite recursion
			
			// Events stay off while fields are copied. This keeps the setters from raising column
			// events or notifying a parent collection.
			newInstance.SuppressEntityEvents = true;
			
			
			newInstance.TypeId = this.TypeId;
			
			newInstance.OriginalTypeId = this.OriginalTypeId;
			
			// TypeIdSource below either reuses a copy already in existingCopies or goes through
			// MakeCopyOf. MakeCopyOf throws NotSupportedException when a non-null value implements
			// neither ICloneableEx nor ICloneable.
			newInstance.FormStormField = this.FormStormField;
			
			
				
			// Shallow copy TypeIdSource		
			if (this.TypeIdSource != null && existingCopies.Contains(this.TypeIdSource))
				newInstance.TypeIdSource = existingCopies[this.TypeIdSource] as DocumentPropertyType;
			else
				newInstance.TypeIdSource = MakeCopyOf(this.TypeIdSource, existingCopies) as DocumentPropertyType;
				
			// The state is copied last, which overrides what the setters did to EntityState. The
			// copy ends in the same state as the source.
			newInstance.EntityState = this.EntityState;
			newInstance.SuppressEntityEvents = false;     
			return newInstance;
		}

		/// <summary>
		/// Deep copies the current <see cref="DocumentPropertyTypeFormStormFieldBase"/> object.
		/// </summary>
		/// <returns>A copy of the <see cref="DocumentPropertyTypeFormStormFieldBase"/> instance.</returns>
		public virtual DocumentPropertyTypeFormStormField Copy()
		{
			return Copy(null);
		}

		/// <summary>
		/// Deep copies the current <see cref="DocumentPropertyTypeFormStormFieldBase"/> object.
		/// </summary>
		/// <returns>A copy of the <see cref="DocumentPropertyTypeFormStormFieldBase"/> instance.</returns>
		public object Clone()
		{
			return Copy(null);
		}

		/// <summary>
		/// Deep copies the current <see cref="DocumentPropertyTypeFormStormFieldBase"/> object.
		/// </summary>
		/// <returns>A copy of the <see cref="DocumentPropertyTypeFormStormFieldBase"/> instance.</returns>
		public object Clone(IDictionary existingInstances)
		{
			return Copy(existingInstances);
		}
		#endregion
		
		#region MakeCopy
		/// <summary>
		/// Performs an <see cref="MemberwiseClone"/> if the object is not <see langword="null"/>; otherwise, returns <see langword="null"/>.
		/// </summary>
		/// <param name="x">The source object to perform the copy on.</param>
		/// <returns>The new copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			// null copies to null. Any non-null object that is not ICloneable throws.
			if (x == null) return null;
			
			if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}

			// Do your own copy        
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];

			// ICloneableEx is tried first so the recursion-tracking dictionary is passed along. A
			// plain Clone cannot reuse copies already made.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}
			
			// Do your own copy        
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Performs a deep copy of the current <see cref="DocumentPropertyTypeFormStormFieldBase"/>.
		/// </summary>
		/// <returns>A deep copy of the current <see cref="DocumentPropertyTypeFormStormFieldBase"/>.</returns>
		public virtual DocumentPropertyTypeFormStormField DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyTypeFormStormField>(this as DocumentPropertyTypeFormStormField);
		}

		#endregion
		
		#region Activation & Cancellation Methods

		/// <summary>
		/// Cancels any changes made the property values.
		/// </summary>
		public override void CancelChanges()
		{
			// Ends any open edit transaction first, so inTxn is false and parent notifications
			// work again. Without an accepted snapshot, the entity resets to fresh data: TypeId 0,
			// empty FormStormField, state Added.
			System.ComponentModel.IEditableObject obj = (System.ComponentModel.IEditableObject)this;
			obj.CancelEdit();
			
			entityData = null;
			// get original values
			if (_originalData != null)
			{
				// A clone is used so later edits cannot alter the accepted snapshot.
				entityData = _originalData.Clone() as DocumentPropertyTypeFormStormFieldEntityData;
			}
			else
			{
				entityData = new DocumentPropertyTypeFormStormFieldEntityData();
			}
		}
		
		

		/// <summary>
		/// Accepts all the changes made to this instance.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is taken after base.AcceptChanges, so it records the state that call
			// leaves. It is cloned so later edits do not leak into it.
			_originalData = entityData.Clone() as DocumentPropertyTypeFormStormFieldEntityData;
		}

		#endregion
		
		#region IsDirty Members
		/// <summary>
		/// <para>Determines if a property's value has changed from it's persisted value.</para>
		/// <para>Usefull for executing different logic in an event handler if a value is different
		/// instead of just executing some logic whenever the event handler is called.</para>
		/// </summary>
		public bool IsPropertyChanged(DocumentPropertyTypeFormStormFieldColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
				case DocumentPropertyTypeFormStormFieldColumn.TypeId:
					// Columns not listed here report false.
					return entityData.TypeId != _originalData.TypeId;
				case DocumentPropertyTypeFormStormFieldColumn.FormStormField:
					return entityData.FormStormField != _originalData.FormStormField;
			}			
			return false;
		}

		/// <summary>
		/// Determines if a property's value has changed from it's persisted value.
		/// </summary>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeFormStormFieldColumn>(columnName));
		}

		/// <summary>
		/// Gets or sets the flag for determining if the data has changed since it was last accepted.
		/// </summary>
		/// <value><c>true</c> if the data has changed; otherwise, <c>false</c>.</value>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
			hasDataChanged = hasDataChanged || entityData.TypeId != _originalData.TypeId;
			hasDataChanged = hasDataChanged || entityData.FormStormField != _originalData.FormStormField;
			return hasDataChanged;
		}

		#endregion
		
		#region Static Methods
		/// <summary>
		/// Gets the Original Entity (i.e. unchanged).
		/// </summary>
		/// <remarks>The returned Entity is a new instance if there have been changes made.</remarks>
		public DocumentPropertyTypeFormStormField GetOriginalEntity()
		{
			// With an accepted snapshot, a new Added entity is built from the original values.
			// Otherwise the result is a copy of the current values.
			if(_originalData != null )
				return CreateDocumentPropertyTypeFormStormField(_originalData.TypeId, _originalData.FormStormField);
			else
				return (DocumentPropertyTypeFormStormField)this.Clone();
		}
        
		#endregion EntityKeyBaseData Subclass
		#region ToString Methods
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="object"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="object"/>.</returns>
		public override string ToString()
		{
			// {3} is the runtime type name, {2} a newline, and {4} an error line that is empty
			// when Error is empty. Example with TypeId 7 and FormStormField "X": type name, then
			// "- TypeId: 7", then "- FormStormField: X", each on its own line.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				 "{3}{2}- TypeId: {0}{2}- FormStormField: {1}{2}{4}",
				 this.TypeId, 
				 this.FormStormField, 
				 System.Environment.NewLine, this.GetType(), (this.Error.Length == 0)? string.Empty : string.Format("- Error: {0}\n", this.Error)
				 );
		}

		#endregion
		
		#region Equals
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="object"/>.</returns>		
		public override int GetHashCode()
		{
			// Throws when FormStormField is null. Uses the same two fields as ValueEquals, so
			// equal entities hash equally.
			return this.TypeId.GetHashCode() ^
					this.FormStormField.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="Object1">The <see cref="Object"/> to compare with the current Object.</param>
		public override bool Equals(object Object1) 
		{
			// DBNull and objects outside this hierarchy are never equal. Any subclass instance is
			// compared by value.
			if (null != Object1 && Object1 != DBNull.Value && Object1 is DocumentPropertyTypeFormStormFieldBase )
				return ValueEquals(this, (DocumentPropertyTypeFormStormFieldBase)Object1); 
			else
				return false;
		} 

		/// <summary>
		/// Determines whether the specified <see cref="DocumentPropertyTypeFormStormFieldBase"/> is equal to the current <see cref="DocumentPropertyTypeFormStormFieldBase"/>.
		/// This compares all properties' values, even the keys.
		/// </summary>
		/// <param name="toObject">The <see cref="DocumentPropertyTypeFormStormFieldBase"/> to compare with the current <see cref="DocumentPropertyTypeFormStormFieldBase"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="DocumentPropertyTypeFormStormFieldBase"/> is equal to the current
		/// <see cref="DocumentPropertyTypeFormStormFieldBase"/>; otherwise, <c>false</c>.</returns>
		public virtual bool Equals(DocumentPropertyTypeFormStormFieldBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}

        /// <summary>
		/// Determines whether the specified DocumentPropertyTypeFormStormField instances are considered equal.
		/// This compares all properties' values, even the keys.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentPropertyTypeFormStormField"/> to compare.</param>
		/// <param name="Object2">The second <see cref="DocumentPropertyTypeFormStormField"/> to compare. </param>
		/// <returns><c>true</c> if the Objects are equal; otherwise, <c>false</c>.</returns>
		public static bool ValueEquals(DocumentPropertyTypeFormStormFieldBase Object1, DocumentPropertyTypeFormStormFieldBase Object2)
	    {
            if (Object1 == null && Object2 == null) return true;
		    // Exactly one null operand makes the pair unequal; both null counts as equal.
		    if ((Object1 == null) ^ (Object2 == null))return false;
		    
		    
		    bool equal = true;
			// Equality compares only TypeId and FormStormField, the latter as an ordinal string
			// comparison. TypeIdSource, OriginalTypeId and EntityState are ignored.
			if (Object1.TypeId != Object2.TypeId)
			{
				equal = false;
			}

			if (Object1.FormStormField != Object2.FormStormField)
			{
				equal = false;
			}

			return equal;
        }	
        #endregion Equals Methods
        
        #region IComparable Members
		public virtual int CompareTo(object obj)
		{
			// Ordering is not supported here; DocumentPropertyTypeFormStormFieldComparer sorts by
			// a column.
			throw new System.NotSupportedException();
		}
		#endregion
		#region ISite Members

		private System.ComponentModel.ISite _site = null;
		/// <summary>
		/// Gets or sets the site associated with this component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		#region IDisposable Members	
		/// <summary>
		/// Occurs when the component is disposed by a call to the System.ComponentModel.IComponent.Dispose() method.
		/// </summary>
		[field : NonSerialized]
		public event EventHandler Disposed;
		
		public virtual void Dispose()
		{
			// The entity is detached from its collection before Disposed is raised, so no further
			// change notifications reach it.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{    // Release mananged resources
				// Disposed is raised only on the disposing path.
				if (Disposed != null) Disposed(this, EventArgs.Empty);
			}
		}	
		#endregion
		
		#region IEntityId<DocumentPropertyTypeFormStormFieldKey> Members

		[XmlIgnore]
		public virtual DocumentPropertyTypeFormStormFieldKey EntityId
		{
			get
			{
				// Created on first use from the current TypeId. The key is bound to this entity,
				// so later key changes flow back.
				if (_entityId == null)
				{
					_entityId = new DocumentPropertyTypeFormStormFieldKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Binds the assigned key to this entity. The key's TypeId is not pushed into
					// the entity at this point.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		#region IEntity Members
		/// <summary>
		/// Gets or sets a few properties to improve performance. <c>Unchanged</c> specifies that the entity
		/// properties have not been modified or Changed. <c>Added</c> specifies that the entity is going to
		/// be added to the persistent store. <c>Changed</c> specifies that the entity has been modified.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}

		/// <summary>
		/// Gets an unique string value representing the type and key (identity) of type
		/// <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormField "/>.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new System.Text.StringBuilder("DocumentPropertyTypeFormStormField")
										.Append("|").Append(this.TypeId.ToString()).ToString();
				return this.entityTrackingKey; 
			}
			// null is ignored, so a key that has already been set or computed cannot be cleared.
			set { if (value != null) this.entityTrackingKey = value; }
		}
		
		/// <summary>
		/// Fires a brief delegate in MeltaRex.NetTiers.Entities
		/// </summary>
		/// <param name="column">Column TypeId</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeFormStormFieldColumn column)
		{
		    // These overloads report the column with a null value.
		    OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires a brief delegate in MeltaRex.NetTiers.Entities
		/// </summary>
		/// <param name="column">Column TypeId</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeFormStormFieldColumn column)
		{
		    OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires a DocumentPropertyTypeFormStormFieldBase delegate in MeltaRex.NetTiers.Entities
		/// </summary>
		/// <param name="column">Column TypeId</param>
		/// <param name="value">Old column value</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeFormStormFieldColumn column, object value)
		{
			// On its first column change, a tracked entity that is not Added is dropped from
			// EntityManager, unless TrackChangedEntities is set. This runs even when entity events
			// are suppressed.
			if (IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(entityTrackingKey);
			}
		    
		    if(!SuppressEntityEvents)
		    {
			    DocumentPropertyTypeFormStormFieldEventHandler handler = this.ColumnChanging;
			    if (handler != null)
				    handler(this, new DocumentPropertyTypeFormStormFieldEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Fires a DocumentPropertyTypeFormStormFieldBase delegate in MeltaRex.NetTiers.Entities
		/// </summary>
		/// <param name="column">Column TypeId</param>
		/// <param name="value">New column value</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeFormStormFieldColumn column, object value)
		{
		    if(!SuppressEntityEvents)
		    {
			    DocumentPropertyTypeFormStormFieldEventHandler handler = this.ColumnChanged;
			    if (handler != null)
				    handler(this, new DocumentPropertyTypeFormStormFieldEventArgs(column, value));
            }
		    // Parent notification runs regardless of the handlers above. It has its own checks for
		    // suppression, open edits and a missing parent.
		    this.OnEntityChanged();
		}

		#endregion
		
		#region DocumentPropertyTypeFormStormFieldEntityData class
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyTypeFormStormFieldEntityData : ICloneable, ICloneableEx
		{
			public System.Int16 TypeId;
			public System.Int16 OriginalTypeId;
			/// <summary>
			/// The empty-string default lets a new instance pass the NotNull rule and hash without
			/// throwing until FormStormField is set to null.
			/// </summary>
			public System.String FormStormField = string.Empty;
			

			#region Lazy Loaded Properties

			private DocumentPropertyType _typeIdSource = null;
			
			/// <summary>
			/// Gets or sets the current <see cref="DocumentPropertyType"/> for the <c>TypeIdSource</c> property.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentPropertyType TypeIdSource
			{
				get
				{
					return _typeIdSource;
				}
				set
				{
					_typeIdSource = value;
				}
			}			
			#endregion
			/// <summary>
			/// Creates a new instance of the <see cref="DocumentPropertyTypeFormStormFieldEntityData"/> class.
			/// </summary>
			public DocumentPropertyTypeFormStormFieldEntityData()
			{
			}

			#region ICloneableEx Members

			public object Clone()
			{
				DocumentPropertyTypeFormStormFieldEntityData _tmp = new DocumentPropertyTypeFormStormFieldEntityData();
	
				_tmp.TypeId = this.TypeId;
				_tmp.OriginalTypeId = this.OriginalTypeId;
				_tmp.FormStormField = this.FormStormField;
				if (this.TypeIdSource != null)
				{
					// The related DocumentPropertyType is cloned without a tracking dictionary.
					// Edit and accept snapshots therefore hold their own copy of it, and a null
					// source stays null.
					_tmp.TypeIdSource = MakeCopyOf(this.TypeIdSource) as DocumentPropertyType ;
				}
					
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Unlike Copy, this does not register itself in existingCopies. Only TypeIdSource
			/// lookups use the dictionary.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
	
				DocumentPropertyTypeFormStormFieldEntityData _tmp = new DocumentPropertyTypeFormStormFieldEntityData();			
				_tmp.TypeId = this.TypeId;
				_tmp.OriginalTypeId = this.OriginalTypeId;
				_tmp.FormStormField = this.FormStormField;
				if (this.TypeIdSource != null && existingCopies.Contains(this.TypeIdSource))
					_tmp.TypeIdSource = existingCopies[this.TypeIdSource] as DocumentPropertyType;
				else
					_tmp.TypeIdSource = MakeCopyOf(this.TypeIdSource, existingCopies) as DocumentPropertyType;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
    		#endregion

			/// <summary>
			/// Gets or sets the EntityState of the entity during its lifetime.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			/// <summary>
			/// Fresh entity data counts as a new row. Every constructor and the factory therefore
			/// produce Added entities, and the setters only promote Unchanged to Changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
		}

		#endregion
		
		#region CancelAddNewEventHandler

	/// <summary>
	/// Represents the method that will handle the <see cref="DocumentPropertyTypeFormStormFieldBase.CancelAddNew"/> event.
	/// </summary>
	public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	
		#endregion
			
	}//End Class
	#endregion
	
	#region DocumentPropertyTypeFormStormFieldEventArgs class
	/// <summary>
	/// Provides data for the 
		/// <see cref="DocumentPropertyTypeFormStormFieldColumn"/> event.
	/// </summary>
	public class DocumentPropertyTypeFormStormFieldEventArgs : System.EventArgs
	{
        private DocumentPropertyTypeFormStormFieldColumn column;
        private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeFormStormFieldEventArgs"/> class.
        /// </summary>
		public DocumentPropertyTypeFormStormFieldEventArgs(DocumentPropertyTypeFormStormFieldColumn column)
        {
			// Value stays null with this constructor.
			this.column = column;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeFormStormFieldEventArgs"/> class.
        /// </summary>
		public DocumentPropertyTypeFormStormFieldEventArgs(DocumentPropertyTypeFormStormFieldColumn column, object value)
        {
            this.column = column;
            this.value = value;
        }

        /// <summary>
        /// Gets the column (or property name).
		/// </summary>
		/// <value>The column (or property name).</value>
        public DocumentPropertyTypeFormStormFieldColumn Column { get { return column; } }
        
		/// <summary>
        /// Gets the value of the column that is being Changed or has been Changed.
        /// </summary>
        /// <value>The value of the column that is being changed or has been Changed.</value>
		/// <remarks>
		/// <para><c>OldValue</c> represents the value before the change was made to the column.</para>
		/// <para><c>NewValue</c> represents the value after the change was made to the column.</para>
		/// <para>Therefore, <c>OldValue</c> will only be different from <c>NewValue</c> in the
		/// OnColumnNameChanged event handler, as the value represents the changing value, not a Changed
		/// value.</para>
		/// </remarks>
		public object Value { get { return value; } }
	}	
	#endregion

	#region DocumentPropertyTypeFormStormFieldEventHandler delegate
#if false // a repeat: DocumentPropertyTypeFormStormFieldColumn.cs is the copy built

	/// <summary>
	/// Represents the method that will handle the <see cref="DocumentPropertyTypeFormStormField"/> event.
	/// </summary>
	public delegate void DocumentPropertyTypeFormStormFieldEventHandler(object sender, DocumentPropertyTypeFormStormFieldEventArgs e);
#endif

	#endregion
	
	#region DocumentPropertyTypeFormStormFieldComparer : IComparer<DocumentPropertyTypeFormStormField>
	/// <summary>
	/// Provides a strongly typed version of IComparer.Compare for the <see cref="DocumentPropertyTypeFormStormField"/> class.
	/// </summary>
	public class DocumentPropertyTypeFormStormFieldComparer : IComparer<DocumentPropertyTypeFormStormField>
	{
        private DocumentPropertyTypeFormStormFieldColumn whichComparison;
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentPropertyTypeFormStormFieldComparer"/> class.
        /// </summary>
        public DocumentPropertyTypeFormStormFieldComparer()
		{
			whichComparison = DocumentPropertyTypeFormStormFieldColumn.TypeId;
		} // end constructor

		/// <summary>
        /// Initializes a new instance of the <see cref="DocumentPropertyTypeFormStormFieldComparer"/> class.
        /// </summary>
		public DocumentPropertyTypeFormStormFieldComparer(DocumentPropertyTypeFormStormFieldColumn column)
		{
			whichComparison = column;
		} // end constructor

		/// <summary>
		/// Determines whether the specified DocumentPropertyTypeFormStormFieldBase instances are considered equal 
		/// using a column as the comparison method.
		/// </summary>
		/// <param name="a">A<see cref="DocumentPropertyTypeFormStormField"/> to compare.</param>
		/// <param name="b">A<see cref="DocumentPropertyTypeFormStormField"/> to compare. </param>
		/// <returns><c>true</c> if the Objects are equal; otherwise, <c>false</c>.</returns>
		public bool Equals(DocumentPropertyTypeFormStormField a, DocumentPropertyTypeFormStormField b)
		{
			// Equality here follows the chosen column only. Two entities with the same value in
			// that column compare equal even if the other field differs.
			return ( Compare(a,b) == 0 );
		} // end Equals

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="DocumentPropertyTypeFormStormField"/>.</returns>
		public int GetHashCode(DocumentPropertyTypeFormStormField entity)
		{
            return entity.GetHashCode();
		} // end GetHashCode
		
		/// <summary>
		/// Gets an integral value determining the order of the current <see cref="DocumentPropertyTypeFormStormField"/> instance 
		/// with respect to another <see cref="DocumentPropertyTypeFormStormField"/> instance based upon the specified column.
		/// </summary>
		/// <param name="a">Left instance to compare.</param>
		/// <param name="b">Right instance to compare.</param>
		/// <returns>-1 if left instance is less than right, 0 if instances are equal, 1 if left instance is greater
		/// than right.</returns>
		public int Compare(DocumentPropertyTypeFormStormField a, DocumentPropertyTypeFormStormField b)
		{
			// The enum member's name is used as the property name to compare. With the
			// parameterless constructor, whichComparison holds the first column, TypeId.
			EntityPropertyComparer propertyComparer = new EntityPropertyComparer(whichComparison.ToString());
			return propertyComparer.Compare(a, b);
		} // end Compare

		/// <summary>
		/// Gets or sets the comparison method.
		/// </summary>
		public DocumentPropertyTypeFormStormFieldColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		} // end WhichComparison
	}// end class
	#endregion
	

	#region DocumentPropertyTypeFormStormFieldKey Class

	/// <summary>
	///		Represents the KEY Pk_Document_Property_Type_FormStormField Primary Key for the Document_Property_Type_FormStormField table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyTypeFormStormFieldKey : EntityKeyBase
	{
		#region Private Members
		
		// member variable for the Entity property
		private DocumentPropertyTypeFormStormFieldBase _entity;
		
		private System.Int16 _typeId;
		#endregion	

		#region Constructors
			
			public DocumentPropertyTypeFormStormFieldKey()
			{}	
			
			
			/// <summary>
			/// Initializes a new instance of the <see cref="DocumentPropertyTypeFormStormFieldKey"/> class.
			/// </summary>
			/// <param name="entity">An <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeFormStormFieldBase"/> instance.</param>
			public DocumentPropertyTypeFormStormFieldKey(DocumentPropertyTypeFormStormFieldBase entity)
			{
				// The entity is bound first, so setting TypeId writes the same value back to it,
				// which is a no-op.
				Entity = entity;
				if (entity != null)
				{
					this.TypeId = entity.TypeId;
				}
			}
			
			public DocumentPropertyTypeFormStormFieldKey(System.Int16 _typeId)
			{
				this.TypeId = _typeId;
			}
			
		#endregion Constructors
		
		#region Public Properties
		
		/// <summary>
		/// Gets or sets the Entity property.
		/// </summary>
		public DocumentPropertyTypeFormStormFieldBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		public System.Int16 TypeId
		{
			get { return _typeId; }
			set	
			{
				// A key bound to an entity pushes its TypeId into that entity. The loop with the
				// entity's TypeId setter ends only because that setter returns early when the
				// value is already equal.
				if (this.Entity != null)
					this.Entity.TypeId = value;
				_typeId = value;
			}
		}
		#endregion
		
		#region Helper Methods
		
			/// <summary>
			/// <para>Loads values from the supplied <see cref="IDictionary"/> into the current <see cref="DocumentPropertyTypeFormStormFieldKey"/>.</para>
			/// <para>No type or null value checking is done.</para>
			/// </summary>
			/// <param name="values">An <see cref="IDictionary"/> instance.</param>
			public override void Load(System.Collections.IDictionary values)
			{
				if(values != null)
				{
					// A null entry loads as TypeId 0. Through the TypeId setter, the value is also
					// pushed into the bound entity.
					this.TypeId = values["TypeId"] != null ? (System.Int16)EntityUtil.ChangeType(values["TypeId"], typeof(System.Int16)) : (short)0;
				}
			}

			/// <summary>
			/// Returns an <see cref="IDictionary"/> of key name/value pairs for the <see cref="DocumentPropertyTypeFormStormField"/> class.
			/// </summary>
			/// <returns>An <see cref="IDictionary"/>.</returns>
			public override System.Collections.IDictionary ToDictionary()
			{
				IDictionary values = new Hashtable();
				// The key dictionary holds only TypeId.
				values.Add("TypeId", TypeId);				
				return values;
			}
			/// <summary>
			/// Returns a <see cref="System.String"/> that represents the current <see cref="DocumentPropertyTypeFormStormFieldKey"/>.
			/// </summary>
			/// <returns>A <see cref="System.String"/> that represents the current <see cref="Object"/>.</returns>
			public override string ToString()
			{
				return string.Format("TypeId: {0}{1}",
					 this.TypeId, 
					 System.Environment.NewLine);
			}
		#endregion Helper Methods		

	} // End Class
	#endregion
	
#if false // a repeat: DocumentPropertyValueXuserInfo.cs is the copy built
	#region DocumentPropertyValueXuserInfo Class

	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfo : DocumentPropertyValueXuserInfoBase
	{		
		public DocumentPropertyValueXuserInfo()
		{}
	}
	#endregion
#endif
}
