#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentPropertyTypeRelationshipChainEventArgs
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	/// <remarks>
	///  The ColumnChanging and ColumnChanged events occur when the value of an EntityColumn is changed.
	/// </remarks>
	public class DocumentPropertyTypeRelationshipChainEventArgs : System.EventArgs
	{
		#region Private Members
		
		private DocumentPropertyTypeRelationshipChainColumn column;
		private object value;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column of the <see cref="DocumentPropertyTypeRelationshipChain"/> that changed.</param>
		public DocumentPropertyTypeRelationshipChainEventArgs(DocumentPropertyTypeRelationshipChainColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column of the <see cref="DocumentPropertyTypeRelationshipChain"/> that changed.</param>
		/// <param name="value">The new value.</param>
		public DocumentPropertyTypeRelationshipChainEventArgs(DocumentPropertyTypeRelationshipChainColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The column of the <see cref="DocumentPropertyTypeRelationshipChain"/> that changed.
		/// </summary>
		public DocumentPropertyTypeRelationshipChainColumn Column
		{
			get{ return column; }
		}

		/// <summary>
		/// The new value.
		/// </summary>
		public object Value
		{
			get{ return value; }
		}
		
		#endregion
	}
	#endregion

	#region DocumentPropertyTypeRelationshipChainComparer
		
	#region DocumentPropertyTypeRelationshipChainComparer Class
	/// <summary>
	/// Defines an <see cref="IComparer" /> implementation for comparing <see cref="DocumentPropertyTypeRelationshipChain"/> instances.
	/// </summary>	
	public class DocumentPropertyTypeRelationshipChainComparer : System.Collections.Generic.IComparer<DocumentPropertyTypeRelationshipChain>
	{
		DocumentPropertyTypeRelationshipChainColumn whichComparison;
		
        /// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainComparer"/> class.
		/// </summary>
        public DocumentPropertyTypeRelationshipChainComparer()
        {
            whichComparison = DocumentPropertyTypeRelationshipChainColumn.Id;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainComparer"/> class.
		/// </summary>
        public DocumentPropertyTypeRelationshipChainComparer(DocumentPropertyTypeRelationshipChainColumn column)
        {
            whichComparison = column;
        }

        /// <summary>
        /// Determines whether the specified Objects are equal.
        /// </summary>
        /// <returns>True if the specified Objects are equal, otherwise false.</returns>
        public bool Equals(DocumentPropertyTypeRelationshipChain a, DocumentPropertyTypeRelationshipChain b)
        {
            // Equality here follows only the selected column, so two rows with the same Name but
            // different Id count as equal when comparing by Name.
            return this.Compare(a, b) == 0;
        }
 
        /// <summary>
        /// Gets a hash code.
        /// </summary>
        /// <returns>A hash code.</returns>
        public int GetHashCode(DocumentPropertyTypeRelationshipChain entity)
        {
            // The hash ignores whichComparison and uses Id and Name, so items that are equal under
            // this comparer can still hash differently.
            return entity.GetHashCode();
        }
 
		/// <summary>
		/// Compares two instances of <see cref="DocumentPropertyTypeRelationshipChain"/> and returns an integer that indicates 
		/// whether the first instance is less than, equal to, or greater than the second instance.
		/// </summary>
		/// <param name="a">A <see cref="DocumentPropertyTypeRelationshipChain"/> instance to compare.</param>
		/// <param name="b">A <see cref="DocumentPropertyTypeRelationshipChain"/> instance to compare.</param>
		/// <returns>A signed integer that indicates the relative values of a and b. 
		/// Less than zero if a is less than b, zero if a equals b, or greater than zero if a is greater than b.</returns>
		public int Compare(DocumentPropertyTypeRelationshipChain a, DocumentPropertyTypeRelationshipChain b)
		{
            // The column name selects which property EntityPropertyComparer reads by reflection,
            // so each enum member must match a property name. With the parameterless constructor
            // the first column, Id, is used until WhichComparison is set.
            EntityPropertyComparer epc = new EntityPropertyComparer(this.whichComparison.ToString());
            return epc.Compare(a, b);
		}

        /// <summary>
        /// Gets the <see cref="DocumentPropertyTypeRelationshipChainComparer"/> comparison enumeration.
        /// </summary>
        public DocumentPropertyTypeRelationshipChainColumn WhichComparison
        {
            get { return this.whichComparison; }
            set { this.whichComparison = value; }
        }
      }
	#endregion
		
	#endregion
	
	#region DocumentPropertyTypeRelationshipChainBase Class
	/// <summary>
	/// The base class of the <c>DocumentPropertyTypeRelationshipChain</c> entity, an object representation
	/// of the '<c>Document_Property_Type_Relationship_Chain</c>' table.
	/// </summary>
	[System.Serializable]

	[DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentPropertyTypeRelationshipChainBase : EntityBase, IDocumentPropertyTypeRelationshipChain, IEntityId<DocumentPropertyTypeRelationshipChainKey> 
	{
		#region Private Members
		
		/// <summary>
		/// The parent list is not serialized; a deserialized entity has no parent until one is
		/// assigned.
		/// </summary>
		[System.NonSerialized]
		private TList<DocumentPropertyTypeRelationshipChain> parentCollection;		
		private	DocumentPropertyTypeRelationshipChainEntityData  entityData;
        private DocumentPropertyTypeRelationshipChainEntityData _originalData;
        private DocumentPropertyTypeRelationshipChainEntityData backupData;
        private string entityTrackingKey;

		private DocumentPropertyTypeRelationshipChainKey _entityId;
		
		#endregion
			
		#region Event Hooks 
		
		/// <summary>
		/// Occurs when the value of the specified EntityColumn is being changed.
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyTypeRelationshipChainEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after the value of the specified EntityColumn has been changed.
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyTypeRelationshipChainEventHandler ColumnChanged;
			    
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; it guards the backup and mutes
		/// collection notifications.
		/// </summary>
		bool inTxn = false;

		#endregion

		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainBase"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipChainBase()
		{			
            entityData = new DocumentPropertyTypeRelationshipChainEntityData();
			backupData = null;
		}
		
		/// <summary>
		///	Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainBase"/> class.
		/// </summary>
		/// <param name="_name"> A <c>string</c> instance.</param>
		public DocumentPropertyTypeRelationshipChainBase(System.String _name)
		{	
            entityData = new DocumentPropertyTypeRelationshipChainEntityData();
			backupData = null;

            		this.Name = _name;
		}


		/// <summary>
		/// Create a <see cref="DocumentPropertyTypeRelationshipChainBase"/> from the parameters. Since this table is a one to one mapping, this call is equivelent to making a simple <see cref="DocumentPropertyTypeRelationshipChainBase"/>.
		/// </summary>
		/// <param name="_name"> A <c>string</c> instance.</param>
		/// <returns><c>DocumentPropertyTypeRelationshipChain</c></returns>
		public static DocumentPropertyTypeRelationshipChain CreateDocumentPropertyTypeRelationshipChain(System.String _name)
		{
			DocumentPropertyTypeRelationshipChain newDocumentPropertyTypeRelationshipChain = new DocumentPropertyTypeRelationshipChain();
			newDocumentPropertyTypeRelationshipChain.Name = _name;
			return newDocumentPropertyTypeRelationshipChain;
		}
		#endregion Constructors
	
		#region Properties	
			
		/// <summary>
		/// 	Gets or sets the Id property.
		///		
		/// </summary>
		/// <value>This type is  <see cref="System.Int32"/></value>
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="Id is required")]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(true, true, false)]	
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id;
			}
			
			set
			{
				// Assigning the same value raises no events and leaves the state unchanged, so
				// data binding writes of an unchanged cell do not dirty the row.
				if (entityData.Id == value)
					return;
					
				OnPropertyChanging("Id");
				// The changing event carries the old value and the changed event the new one, so
				// handlers can tell both apart.
				OnColumnChanging(DocumentPropertyTypeRelationshipChainColumn.Id, entityData.Id);
				entityData.Id = value;
				// The key object mirrors Id so that lookups by EntityId stay in step with the row;
				// reading EntityId here creates the key on first use.
				this.EntityId.Id = value;
				// Only Unchanged moves to Changed, so a row that is Added or Deleted keeps its
				// state through later edits.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipChainColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// 	Gets or sets the Name property.
		///		
		/// </summary>
		/// <value>This type is  <see cref="System.String"/></value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, true, 50)]	
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			
			set
			{
				if (entityData.Name == value)
					return;
					
				OnPropertyChanging("Name");
				OnColumnChanging(DocumentPropertyTypeRelationshipChainColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipChainColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		/// <summary>
        /// Adds validation rules for this entity.
        /// </summary>
        /// <remarks>
        /// The base implementation does not enforce nullable or max length.
        /// Add additional Rules after the call to the base class or autogenerate a derived 
        /// class to override this method.
        /// </remarks>
        protected override void AddValidationRules()
        {
			// Name may hold at most 50 characters, matching the column size declared in its
			// DataObjectField attribute; a longer value is reported as a broken rule, not rejected
			// by the setter.
			ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, new MeltaRex.NetTiers.Entities.Validation.CommonRules.MaxLengthRuleArgs("Name", "Name", 50));
		}

		///<summary>
		/// Gets the name of the table this entity represents.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]   
        [Browsable(false)]			
		public override String TableName 
		{
			get
			{
                return @"Document_Property_Type_Relationship_Chain";
			}
		}

		///<summary>
		/// Gets an Array of table column names identifying.
		///</summary>
		[System.Xml.Serialization.XmlIgnore]   
        [Browsable(false)]			
		public override String[] TableColumns 
		{
			get
			{
				return new String[] {@"Id", @"Name",};
			}
		}
	
		#endregion

		#region DocumentPropertyTypeRelationshipChainEntityData

		/// <summary>
		/// Holds the column values of a <see cref="DocumentPropertyTypeRelationshipChain"/> row.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyTypeRelationshipChainEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// The Id column value.
			/// </summary>
			public System.Int32 Id;

			/// <summary>
			/// The Name column value.
			/// </summary>
			public System.String Name = null;

			/// <summary>
			/// New data starts as Added, so a freshly built entity is seen as an insert until its
			/// state is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			/// <summary>
			/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainEntityData"/> class.
			/// </summary>
			public DocumentPropertyTypeRelationshipChainEntityData()
			{
			}

			/// <summary>
			/// Gets or sets the state of the entity data.
			/// </summary>
			[Browsable(false)]
			[System.Xml.Serialization.XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}

			/// <summary>
			/// Returns a copy of the data.
			/// </summary>
			public Object Clone()
			{
				DocumentPropertyTypeRelationshipChainEntityData copy = new DocumentPropertyTypeRelationshipChainEntityData();
				copy.Id = this.Id;
				copy.Name = this.Name;
				copy.EntityState = this.EntityState;
				return copy;
			}

			/// <summary>
			/// Returns a copy of the data.
			/// </summary>
			public Object Clone(System.Collections.IDictionary existingCopies)
			{
				// The dictionary is not read or filled here; the copy is flat because both fields
				// are value types or immutable strings.
				if (existingCopies == null)
					existingCopies = new System.Collections.Hashtable();

				DocumentPropertyTypeRelationshipChainEntityData copy = new DocumentPropertyTypeRelationshipChainEntityData();
				copy.Id = this.Id;
				copy.Name = this.Name;
				copy.EntityState = this.EntityState;
				return copy;
			}
		}

		#endregion

		#region Methods
	
		#region Bindable Support Methods

		/// <summary>
		/// Occurs when the <see cref="DocumentPropertyTypeRelationshipChainBase.AddNew()">AddNew()</see> method is called.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="DocumentPropertyTypeRelationshipChainBase.CancelAddNew">CancelAddNew</see> event.
		/// </summary>
		public void OnCancelAddNew()
		{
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
		
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls keep the first backup, so CancelEdit always returns to the
			// state before the outermost edit began.
			if (!inTxn)
			{	
				// Make a backup copy of the entity data class
				backupData = entityData.Clone() as DocumentPropertyTypeRelationshipChainBase.DocumentPropertyTypeRelationshipChainEntityData;
				inTxn = true;
			}
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{				
			if (inTxn)
			{	
				// Restore the backup copy					
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// Call parent collection to Undo.
				if (bindingIsNew)
				{
				   if (parentCollection != null)
				      parentCollection.Remove((DocumentPropertyTypeRelationshipChain)this);
				}				
			}
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{	
			if (inTxn)
			{	
				// Clear the backup copy
				backupData = null;
				if(IsDirty)
				{												
					// A row that began as a new binding row and was edited is marked Added, so it
					// is later inserted and not updated.
					if (bindingIsNew)
					{
					    this.EntityState = EntityState.Added;
					    bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				// Cleared even when nothing was edited, so a later CancelEdit no longer removes
				// this row from the collection.
				bindingIsNew = false;
				inTxn = false;
				
			}
		}
        #endregion
        

		#region ICheckPoint members
        
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			// The snapshot is cloned after the base call, so the accepted values become the
			// baseline for IsPropertyChanged and HasDataChanged.
			this._originalData = null;
			this._originalData = this.entityData.Clone() as DocumentPropertyTypeRelationshipChainBase.DocumentPropertyTypeRelationshipChainEntityData;
		}

		public bool IsPropertyChanged(DocumentPropertyTypeRelationshipChainColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentPropertyTypeRelationshipChainColumn.Id:
					return ((this.entityData.Id != _originalData.Id));
				case DocumentPropertyTypeRelationshipChainColumn.Name:
					return (this.entityData.Name != _originalData.Name);
				default:
					return false;
			}
		} 
		
		public override bool IsPropertyChanged(string columnName)
		{
			// An unknown column name is resolved by EntityHelper; unknown enum values fall to the
			// default branch and report no change.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeRelationshipChainColumn>(columnName));
		}

		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			result = result || (this.entityData.Id != _originalData.Id);
			result = result || (this.entityData.Name != _originalData.Name);
			return result;
		}
		
		public DocumentPropertyTypeRelationshipChain GetOriginalEntity()
		{
			if (_originalData != null)
				return DocumentPropertyTypeRelationshipChainBase.CreateDocumentPropertyTypeRelationshipChain(_originalData.Name);
				
			return (DocumentPropertyTypeRelationshipChain)(this.Clone());
		}
		
		#endregion
		
		#region Misc Methods			
		
		#region Clone
		
		/// <summary>
		///	Returns Copy of this <see cref="DocumentPropertyTypeRelationshipChain"/> instance.
		/// </summary>
		/// <returns>
		/// Returns a Copy of this instance
		/// </returns>
		protected virtual DocumentPropertyTypeRelationshipChain Copy(System.Collections.IDictionary existingCopies)
		{
         	if (existingCopies == null)
			{
			    existingCopies = new System.Collections.Hashtable();
			}
			
			DocumentPropertyTypeRelationshipChain copy = new DocumentPropertyTypeRelationshipChain();
			// Registering before copying lets a graph that refers back to this entity reuse the
			// same copy instead of recursing; adding the same source twice to one dictionary
			// throws.
			existingCopies.Add(this, copy);	
			// Events are muted so that filling the copy does not notify listeners or mark it
			// Changed; the state is then copied explicitly.
			copy.SuppressEntityEvents = true;
				copy.Id = this.Id;
				copy.Name = this.Name;
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		///	Returns Copy of this <see cref="DocumentPropertyTypeRelationshipChain"/> instance.
		/// </summary>
		public virtual DocumentPropertyTypeRelationshipChain Copy()
		{
			return Copy(null);
		}
		
		///<summary>
		/// Clone method implementation.
		///</summary>
		public Object Clone()
		{
			return this.Copy(null);	
		}
		
		///<summary>
		/// Helper to make a "Copy" of the object.
		///</summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
				
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			
			throw (new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."));
		}
		
		///<summary>
		/// Clone method implementation.
		///</summary>
		public Object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		///<summary>
		/// Helper to make a "Copy" of the object.
		///</summary>
		public static Object MakeCopyOf(Object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null)
				return null;			
			if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			// ICloneableEx is tried first so the shared dictionary of existing copies is passed
			// on; plain ICloneable loses it.
			if (x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);
			
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			
			throw (new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface."));
		}
		
		/// <summary>
		/// Deep Copy the object.
		/// </summary>
		public virtual DocumentPropertyTypeRelationshipChain DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyTypeRelationshipChain>(this as DocumentPropertyTypeRelationshipChain);
		}
		#endregion
		
		/// <summary>
		/// Cancel all changes but don't cascade.
		/// </summary>
		public override void CancelChanges()
		{
		    ((System.ComponentModel.IEditableObject)this).CancelEdit();
            entityData = null;

            if (this._originalData != null)
            {
                // With no accepted snapshot the entity is reset to empty data, which is in the
                // Added state.
                this.entityData = this._originalData.Clone() as DocumentPropertyTypeRelationshipChainEntityData;
            }
            else
            {
                this.entityData = new DocumentPropertyTypeRelationshipChainEntityData();
            }
		}
        
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
		public override Boolean Equals(object Object1)
		{
			// DBNull and other types are never equal, so rows read with null column values do not
			// match this entity.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentPropertyTypeRelationshipChainBase)
				return ValueEquals(this, (DocumentPropertyTypeRelationshipChainBase)Object1);
			else
				return false;
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		public override int GetHashCode()
		{
            unchecked
            {
                    // Null Name hashes as an empty string, consistent with ValueEquals treating
                    // two null Names as equal; Id 5 with Name null gives 5 ^ "".GetHashCode().
                    return this.Id.GetHashCode() ^ (this.Name == null ? String.Empty : this.Name.ToString()).GetHashCode();
            }
        }
            	
    	/// <summary>
        /// Determines whether the specified <see cref="DocumentPropertyTypeRelationshipChainBase"/> instance is considered equal to this instance.
        /// </summary>
        /// <param name="toObject">The <see cref="DocumentPropertyTypeRelationshipChainBase"/> to compare with this instance.</param>
		/// <returns>true if toObject is considered equal to this instance; otherwise false.</returns>
		public virtual Boolean Equals(DocumentPropertyTypeRelationshipChainBase toObject)
		{
			if (toObject == null)
				return false;
			
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
        /// Determines whether the specified <see cref="DocumentPropertyTypeRelationshipChainBase"/> instances have the same property values.
        /// </summary>
        /// <param name="Object1">The first <see cref="DocumentPropertyTypeRelationshipChainBase"/> to compare.</param>
        /// <param name="Object2">The second <see cref="DocumentPropertyTypeRelationshipChainBase"/> to compare.</param> 
		/// <returns>true if Object1 and Object2 are equal; otherwise false.</returns>
		public static bool ValueEquals(DocumentPropertyTypeRelationshipChainBase Object1, DocumentPropertyTypeRelationshipChainBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			
			// Exactly one null argument makes the objects unequal; both null was handled above.
			if (Object1 == null ^ Object2 == null)
				return false;
			
			Boolean equal = true;
			if (!(Object1.Id == Object2.Id))
				equal = false;
			// Two nulls are equal, while one null and one empty string are not.
			if ((Object1.Name != null) && (Object2.Name != null))
			{
				if (Object1.Name != Object2.Name)
					equal = false;
			}
			else if ((Object1.Name == null) ^ (Object2.Name == null))
				{
					equal = false;
				}
			
			return equal;
		}
        #endregion
		
		#region IDisposable Members

		[field:NonSerialized]
        public event EventHandler Disposed;
                
        private ISite _site = null;
		
        [XmlIgnore]
        [Browsable(false)]
        [SoapIgnore]
        public ISite Site
        {
            get { return this._site; }
            set { this._site = value; }
        }
        /// <summary>
        /// Releases all resources used by the component. (From IDisposable)
        /// </summary>
        public virtual void Dispose()
        {
            // The collection link is dropped before Disposed is raised, so handlers see an entity
            // no longer tied to its list.
            this.parentCollection = null;
            Dispose( true );
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources used by the component. (From MarshalByValueComponent)
        /// </summary>
        /// <param name="disposing">
        /// true if the managed resources should be disposed; otherwise, false.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if ( disposing )
            {
                EventHandler handler = Disposed;
                if ( handler != null ) handler( this, EventArgs.Empty );
                
            }           
        }
                
        #endregion
        
        #region IEntityKey Members

		/// <summary>
        /// Gets and sets the EntityId.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual DocumentPropertyTypeRelationshipChainKey EntityId
		{
			get 
			{
				if (_entityId == null)
				{
					// The key is built lazily from this entity, so it reflects the Id current at
					// creation.
					_entityId = new DocumentPropertyTypeRelationshipChainKey(this);
				}
				return _entityId; 
			}
			set
			{
				if (value != null)
				{
					// A key assigned from outside is rebound to this entity so it reads this row's
					// values.
					value.Entity = this;
				}
				_entityId = value; 
			}
		}
		#endregion
		
		#region EntityState Members		
		
		/// <summary>
		/// Gets and sets the entity state. (From EntityBase)
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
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
		
		#region IComponent Members
		
		#endregion

		#region IEntityTrackingKey Members

		/// <summary>
		/// Gets or sets the entity tracking key. (From EntityBase)
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPropertyTypeRelationshipChain").Append("|").Append(this.Id.ToString()).ToString();

				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key can be replaced but never cleared through this
				// setter.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		#endregion

		#region OnPropertyChanged
		
		/// <summary>
		/// Delegate for the DocumentPropertyTypeRelationshipChain class.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		/// <summary>
		/// Generates a string representation of the current DocumentPropertyTypeRelationshipChain object.
		/// </summary>
		public override string ToString()
		{
			// Argument order is Id, Name, newline, type, error text; the error line appears only
			// when Error is not empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{3}{2}- Id: {0}{2}- Name: {1}{2}{4}", this.Id, this.Name == null ? String.Empty : this.Name.ToString(), System.Environment.NewLine, this.GetType(), Error.Length > 0 ? String.Format("- Error: {0}\n", Error) : String.Empty);
		}

		/// <summary>
		/// Occurs before the value of the specified DocumentPropertyTypeRelationshipChainColumn is changed.
		/// </summary>
		/// <param name="column">One of the <c>DocumentPropertyTypeRelationshipChain</c> enumeration values.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipChainColumn column)
		{
			OnColumnChanging(column, null);
		}
		/// <summary>
		/// Occurs after the value of the specified DocumentPropertyTypeRelationshipChainColumn has changed.
		/// </summary>
		/// <param name="column">One of the <c>DocumentPropertyTypeRelationshipChain</c> enumeration values.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipChainColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Occurs before the value of the specified EntityColumn is changed.
		/// </summary>
		/// <param name="column">One of the <c>DocumentPropertyTypeRelationshipChain</c> enumeration values.</param>
		/// <param name="value">Value that the column is being set to.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipChainColumn column, object value)
		{
			// Before a tracked, already stored row is edited it is removed from the entity tracker
			// unless the manager is set to track changed entities, so a changed instance is not
			// handed out as cached data.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
				
			if (!SuppressEntityEvents)
			{
				DocumentPropertyTypeRelationshipChainEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new DocumentPropertyTypeRelationshipChainEventArgs(column, value));
				}
			}
		}


		/// <summary>
		/// Occurs after the value of the specified EntityColumn has changed.
		/// </summary>
		/// <param name="column">One of the <c>DocumentPropertyTypeRelationshipChain</c> enumeration values.</param>
		/// <param name="value">Value that the column is being set to.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipChainColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentPropertyTypeRelationshipChainEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new DocumentPropertyTypeRelationshipChainEventArgs(column, value));
				}
				
				// The parent collection is notified only when events are not suppressed;
				// OnEntityChanged also skips this during an open edit.
				OnEntityChanged();
			}
		}

		#endregion
		
		#region Parent Entity(s) Methods
		#endregion
		
		#region ICloneableEx Members

        private void OnEntityChanged()
        {
            // During an edit the collection is not told of each field change; events are left to
            // the binding list at EndEdit.
            if (!SuppressEntityEvents && !inTxn && parentCollection != null)
            {
                parentCollection.EntityChanged(this as DocumentPropertyTypeRelationshipChain);
            }
		}
		#endregion
		#region ParentCollection
        /// <summary>
        /// Gets or sets the parent IList object that contains this instance, if any.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Object ParentCollection
		{
			get { return parentCollection; }
			set
			{ 
				// A collection of any other type is stored as null, so parent notifications and
				// cancel removal stop working for it.
				parentCollection = value as TList<DocumentPropertyTypeRelationshipChain>; 
			}
		}
		#endregion
		
        #endregion
    }
	#endregion	

} // end namespace
