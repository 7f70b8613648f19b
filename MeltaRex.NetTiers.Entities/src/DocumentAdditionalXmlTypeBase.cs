#region Using Directives
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Represents a record of the 'Document_AdditionalXML_Type' table.
	///</summary>
	[Serializable]		
	[DataObject]
	[CLSCompliant(true)]
	public abstract partial class DocumentAdditionalXmlTypeBase
		: EntityBase, IDocumentAdditionalXmlType, IEntityId<DocumentAdditionalXmlTypeKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Current field values and state; swapped out wholesale by CancelEdit and CancelChanges,
		/// so never cache a reference to it.
		/// </summary>
		private DocumentAdditionalXmlTypeBase.DocumentAdditionalXmlTypeEntityData entityData;

		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private DocumentAdditionalXmlTypeBase.DocumentAdditionalXmlTypeEntityData _originalData;

		/// <summary>
		/// Snapshot taken by BeginEdit and restored by CancelEdit; null whenever no edit session is
		/// open.
		/// </summary>
		private DocumentAdditionalXmlTypeBase.DocumentAdditionalXmlTypeEntityData backupData;

		/// <summary>
		/// Built lazily from TypeId on first read and not rebuilt afterwards, so a later TypeId
		/// change leaves the old key.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Not serialized, so a deserialized copy loses its collection link until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized]
		private TList<DocumentAdditionalXmlType> parentCollection;

		private DocumentAdditionalXmlTypeKey _entityId;

		/// <summary>
		/// True between BeginEdit and EndEdit/CancelEdit; while set, repeat BeginEdit calls are
		/// ignored and the parent collection is not told of changes.
		/// </summary>
		private bool inTxn = false;

		private System.ComponentModel.ISite _site = null;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeBase"/> class.
		/// </summary>
		public DocumentAdditionalXmlTypeBase()
		{
			entityData = new DocumentAdditionalXmlTypeBase.DocumentAdditionalXmlTypeEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeBase"/> class.
		/// </summary>
		public DocumentAdditionalXmlTypeBase(string _name)
		{
			entityData = new DocumentAdditionalXmlTypeBase.DocumentAdditionalXmlTypeEntityData();
			backupData = null;

			this.Name = _name;
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentAdditionalXmlType"/> instance with the given name.
		/// </summary>
		public static DocumentAdditionalXmlType CreateDocumentAdditionalXmlType(string _name)
		{
			var newObj = new DocumentAdditionalXmlType();
			newObj.Name = _name;
			return newObj;
		}
						
		#endregion Constructors

		#region Properties	
		/// <summary>
		///		Gets or sets the value for TypeId in the Datasource.
		/// </summary>
		/// <value>This type is SMALLINT.</value>
		/// <remarks>
		/// <para>This table is mapped to the table name 'Document_AdditionalXML_Type'.</para>
		/// </remarks>
		[Required(ErrorMessage = "TypeId is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int16 TypeId
		{
			get
			{
				return entityData.TypeId;				
			}
			set
			{
				if(entityData.TypeId == value)
					return;


				// Changing events fire before the store so handlers see the old value; Changed
				// events fire after it.
				OnPropertyChanging("TypeId");
				OnColumnChanging(DocumentAdditionalXmlTypeColumn.TypeId, entityData.TypeId);
				entityData.TypeId = value;
				// Keeps the key in step with the entity; the key's TypeId setter writes back here,
				// and the equality check above stops that loop.
				EntityId.TypeId = value;
				// Added and Deleted are left alone; only an Unchanged record becomes Changed.
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(DocumentAdditionalXmlTypeColumn.TypeId, entityData.TypeId);
				OnPropertyChanged("TypeId");
			}
		}
		
		/// <summary>
		///		Gets or sets the value for Name in the Datasource.
		/// </summary>
		/// <value>This type is NVARCHAR.</value>
		/// <remarks>
		/// <para>This table is mapped to the table name 'Document_AdditionalXML_Type'.</para>
		/// </remarks>
		[Required(ErrorMessage = "Name is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 100)]
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;				
			}
			set
			{
				// Plain string equality, so setting the same text again raises no events and
				// leaves EntityState as it is.
				if(entityData.Name == value)
					return;


				OnPropertyChanging("Name");
				OnColumnChanging(DocumentAdditionalXmlTypeColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
					this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				OnColumnChanged(DocumentAdditionalXmlTypeColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		
		/// <summary>
		/// Represents the collection of DocumentAdditionalXml objects for the DocumentAdditionalXml_FK_Document_AdditionalXML_Type relationship.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentAdditionalXml> DocumentAdditionalXmlCollection
		{
			get
			{
				return entityData.DocumentAdditionalXmlCollection;
			}
			set
			{
				// Bypasses change tracking and events; replacing the list does not mark the entity
				// dirty.
				entityData.DocumentAdditionalXmlCollection = value;
			}
		}
		#endregion Properties

		#region Source Based Properties

		#endregion

		#region Behavior Methods

		/// <summary>
		/// 	Adds the validation rules for this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// A null Name fails validation even though the setter accepts it; the limit of 100
			// matches the column size in DataObjectField.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Name", "Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name", 100));
		}
		
		#endregion
		
		#region Data Properties

		/// <summary>
		/// 	Gets the name of the database table associated with the 
		///		System.Type of the current entity object instance.
		/// </summary>
		/// <value>The name of the database table.</value>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Document_AdditionalXML_Type"; }
		}

		/// <summary>
		/// 	Gets the columns for current entity object
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] 
				{
					@"TypeId", @"Name"
				};
			}
		}
		#endregion	
	
		#region Events
		/// <summary>
		/// Occurs before a column changes value.
		/// </summary>
		[field: NonSerialized]
		public event DocumentAdditionalXmlTypeEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when a column has changed.
		/// </summary>
		[field: NonSerialized]
		public event DocumentAdditionalXmlTypeEventHandler ColumnChanged;

		/// <summary>
		/// Occurs when adding a new record is cancelled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler h = CancelAddNew;
				
				if (h != null)
				{
					h(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion	
		
		#region IEditableObject members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The backup is a clone, so edits to entityData during the session do not reach
				// it; the clone also copies the related collection.
				backupData = entityData.Clone() as DocumentAdditionalXmlTypeEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the whole snapshot, including EntityState and the related collection,
				// not only TypeId and Name.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row added through binding and then cancelled is taken out of its collection
				// again.
				if (bindingIsNew)
				{					
					if (parentCollection != null)
						parentCollection.Remove(this as DocumentAdditionalXmlType);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

				// on edit complete, set state appropriately
				// Added is sticky because the record hasn't been added yet
				if (IsDirty)
				{
					//if we're adding, it needs to stay that way so we know to add it to the
					//collection in the save method.
					if (bindingIsNew)
					{
						// A new bound row stays Added even though it was edited, so a save inserts
						// it rather than updating it.
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
						if (EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
						EntityState = MeltaRex.NetTiers.Entities.EntityState.Changed;
				}

				// Cleared on every path, so a later cancel never removes a row that was already
				// committed.
				bindingIsNew = false;
				inTxn = false;
			}

		}
		#endregion
		
		#region XmlSerialization

		/// <summary>
		/// Gets or sets a reference to the collection that this entity belongs to.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Anything other than a TList of this type is stored as null.
			set { parentCollection = value as TList<DocumentAdditionalXmlType>; }
		}
		
		/// <summary>
		/// Called when [entity property changed].
		/// </summary>
		private void OnEntityChanged()
		{
			// Inside an edit session the collection is not notified, so a cancelled edit never
			// reaches it.
			if (!SuppressEntityEvents && !inTxn	&& parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentAdditionalXmlType);
			}
		}
		#endregion
		
		#region Copy and Clone Methods

		/// <summary>
		/// Returns a typed copy of this entity.
		/// </summary>
		protected virtual DocumentAdditionalXmlType Copy(IDictionary existingCopies)
		{
			if (existingCopies == null) 
			{
				existingCopies = new Hashtable();
			}
				
			DocumentAdditionalXmlType copy = new DocumentAdditionalXmlType();
			// Registered before the children are copied, so a child pointing back to this entity
			// reuses this copy instead of recursing forever.
			existingCopies.Add(this, copy);

			// Suppressing events stops the property setters from firing events or notifying a
			// collection while the copy is filled in.
			copy.SuppressEntityEvents = true;
					copy.TypeId = this.TypeId;
					copy.Name = this.Name;
					copy.DocumentAdditionalXmlCollection = (TList<DocumentAdditionalXml>)MakeCopyOf(this.DocumentAdditionalXmlCollection, existingCopies);

			// Set last because the setters above may have changed the copy's state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Returns a typed copy of this entity.
		/// </summary>
		/// <returns>A new <see cref="DocumentAdditionalXmlType"/> instance.</returns>
		public virtual DocumentAdditionalXmlType Copy() 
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
		/// 	Creates a new <see cref="DocumentAdditionalXmlType"/> object that is a copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">A dictionary containing any copies that have already been made. The key 
		/// 	is the original object and the value is the copy.</param>
		/// <returns>A new <see cref="DocumentAdditionalXmlType"/> object that is a copy of this instance.</returns>
		public object Clone(IDictionary existingCopies) 
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// 	Returns a copy of the given object
		/// </summary>
		/// <param name="x">the object to copy</param>
		/// <returns>a copy of the object</returns>
		public static object MakeCopyOf(object x) 
		{
			if (x == null) return null;
			if (x is ICloneable) {
				return ((ICloneable) x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// 	Returns a copy of the given object
		/// </summary>
		/// <param name="x">the object to copy</param>
		/// <param name="existingCopies">A dictionary containing any copies that have already been made. The key 
		/// 	is the original object and the value is the copy.</param>
		/// <returns>a copy of the object</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies) {
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// Prefer ICloneableEx so the shared existingCopies map is carried into nested copies;
			// plain ICloneable loses it.
			if (x is ICloneableEx) 
				return ((ICloneableEx)x).Clone(existingCopies);
			
			if (x is ICloneable)
				return ((ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// 	Copies this instance.
		/// </summary>
		/// <returns></returns>
		public virtual DocumentAdditionalXmlType DeepCopy() 
		{
			return MeltaRex.NetTiers.Entities.EntityHelper.Clone<DocumentAdditionalXmlType>(this as DocumentAdditionalXmlType);		
		}

		#endregion Copy and Clone Methods

		#region Methods

		/// <summary>
		/// Performs the Entity object related tasks when the entity is cancel changes.
		/// </summary>
		public override void CancelChanges()
		{
			// Closes any open edit session first; the restore below then replaces whatever it left
			// behind.
			IEditableObject self = this as IEditableObject;
			self.CancelEdit();
			entityData = null;
			
			if (_originalData != null)
			{
				// With no snapshot taken yet, cancel resets to a blank record in the Added state
				// rather than to the loaded values.
				entityData = _originalData.Clone() as DocumentAdditionalXmlTypeEntityData;
			}
			else
			{
				entityData = new DocumentAdditionalXmlTypeEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the current values and stores them as the original values of this entity.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is retaken after the base call, so it records whatever EntityState the
			// base call leaves.
			base.AcceptChanges();
			_originalData = null;
			
			// reset _originalData
			_originalData = entityData.Clone() as DocumentAdditionalXmlTypeEntityData;
		}

		/// <summary>
		/// Determines whether the specified column is dirty.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column is dirty; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentAdditionalXmlTypeColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentAdditionalXmlTypeColumn.TypeId:
					return !(entityData.TypeId == _originalData.TypeId);
				case DocumentAdditionalXmlTypeColumn.Name:
					return !(entityData.Name == _originalData.Name);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the specified column is dirty.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column is dirty; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name has to match a DocumentAdditionalXmlTypeColumn member name.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentAdditionalXmlTypeColumn>(columnName));
		}

		/// <summary>
		/// Determines whether this instance has unsaved data chanages.
		/// </summary>
		/// <returns><c>true</c> if this instance has unsaved data changes; otherwise, <c>false</c>.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool retVal = false;	
			// Only TypeId and Name are compared; changes to the related collection are not
			// counted.
			retVal = retVal || !(entityData.TypeId == _originalData.TypeId);
			retVal = retVal || !(entityData.Name == _originalData.Name);
			return retVal;
		}

		/// <summary>		
		/// Gets the DocumentAdditionalXmlType object prior to any local changes or modifications.
		/// </summary>
		public DocumentAdditionalXmlType GetOriginalEntity()
		{
			if(_originalData != null)
				return CreateDocumentAdditionalXmlType(_originalData.Name);
			else
				return (DocumentAdditionalXmlType)this.Clone();
		}
	
		/// <summary>
		/// 	Determines whether the specified <see cref="DocumentAdditionalXmlTypeBase"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The <see cref="DocumentAdditionalXmlTypeBase"/> to compare.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="DocumentAdditionalXmlTypeBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1) 
		{
			return this.Equals(Object1 as DocumentAdditionalXmlTypeBase);
		}

		/// <summary>
		/// 	Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
		public override int GetHashCode() 
		{
			// Throws when Name is null. The hash is mutable, so editing an entity stored as a hash
			// key loses it.
			return TypeId.GetHashCode() ^ Name.GetHashCode();
		}

		/// <summary>
		///		Indicates whether the current entity is equal to another entity of the same type.
		///</summary>
		///<param name="toObject">An entity to compare with this instance.</param>
		///<returns>
        ///		true if the current entity is equal to the other parameter; otherwise, false.
		///</returns>
		public virtual bool Equals(DocumentAdditionalXmlTypeBase toObject)
		{
			if (toObject == null) return false;
		    return DocumentAdditionalXmlTypeBase.ValueEquals(this, toObject);
		}

		/// <summary>
		///   Compares the values of two objects.
		/// </summary>
		/// <param name="Object1">An object to compare.</param>
		/// <param name="Object2">An object to compare.</param>
		/// <returns>
		///   <c>true</c> if the specified objects are equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentAdditionalXmlTypeBase Object1, DocumentAdditionalXmlTypeBase Object2)
		{
			if (Object1 == null && Object2 == null) return true;
			// Exactly one side is null here.
			if (Object1 == null ^ Object2 == null) return false;
				bool retVal = true;
				// Value equality on TypeId and Name only; EntityState and the related collection
				// are ignored.
				if (!(Object1.TypeId == Object2.TypeId))
					return false;	
				if (Object1.Name != Object2.Name)
					return false;	
			return retVal;
		}
		
		#region ISite Members

		/// <summary>
		/// Gets or sets the site of the <see cref="DocumentAdditionalXmlTypeBase"/> in design mode.
		/// </summary>
		/// <value></value>
		/// <returns>
		/// An <see cref="T:System.ComponentModel.ISite"/> representing the site of the <see cref="DocumentAdditionalXmlTypeBase"/> in design mode. 
		/// </returns>
		/// <remarks>
		/// Sites allow components to be managed in a container. 
		/// A component's site provides the link between the component and the container, 
		/// as well as an interface to services provided by the container. 
		/// </remarks>
		[Browsable(false), XmlIgnore, SoapIgnore]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		
		#endregion
		#region IDisposable Members

		/// <summary>
		/// Occurs when the component is disposed by a call to the 
		/// <see cref="M:System.ComponentModel.Component.Dispose"></see> method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;


		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <remarks>
		/// Call Dispose when you are finished using the <see cref="DocumentAdditionalXmlTypeBase"/>. 
		/// The <see cref="Dispose"/> method leaves the 
		/// <see cref="DocumentAdditionalXmlTypeBase"/> in an unusable state. 
		/// After calling Dispose, you must release all 
		/// references to the <see cref="DocumentAdditionalXmlTypeBase"/> so the garbage
		/// collector can reclaim the memory that the 
		/// <see cref="DocumentAdditionalXmlTypeBase"/> was occupying. 
		/// </remarks>
		public virtual void Dispose()
		{
			// Drops the collection link before raising Disposed.
			parentCollection = null;
		
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and optionally managed resources
		/// </summary>
		/// <param name="disposing">
		/// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Release any managed resources
				EventHandler h = Disposed;
				if (h != null) h(this, System.EventArgs.Empty);
			}
		}
		#endregion
		
		#endregion Methods
		
		#region Custom Rules Methods
		
		#endregion
		#region IEntityId<DocumentAdditionalXmlTypeKey> Members

		/// <summary>
		/// Returns the <see cref="DocumentAdditionalXmlTypeKey" /> key for the current instance.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentAdditionalXmlTypeKey EntityId
		{
			get 
			{ 
				// Created lazily from the current TypeId; afterwards the TypeId setter keeps it in
				// sync.
				if (_entityId == null)
				{
					_entityId = new DocumentAdditionalXmlTypeKey(this);
				}
				return _entityId;
			}
			set 
			{
				if (value != null)
				{
					// Binds the key back to this entity, so changing the key's TypeId later
					// changes this entity's TypeId.
					value.Entity = this;
				}
			
				_entityId = value;
			}
		}
		#endregion

		#region IEntity Members
		/// <summary>
		/// Gets or sets the value denoting EntityState.
		/// </summary>
		/// <value></value>
		[Browsable(false), XmlIgnore]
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

		/// <summary>
		/// Gets the tracking key.
		/// </summary>
		/// <value></value>
		[XmlIgnore]
		public override string EntityTrackingKey 
		{
			get { 
				// Example: TypeId 7 gives "DocumentAdditionalXmlType|7".
				if (entityTrackingKey == null) 
					entityTrackingKey = new StringBuilder("DocumentAdditionalXmlType")
					.Append("|").Append(this.TypeId.ToString()).ToString(); 
				return entityTrackingKey;
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}
		#endregion
		
		#region Data Simulation Properties

		/// <summary>
		/// Returns a String that represents the value of the current entity. The value of 
		/// the string is a simulated concatenation of the primary key values the entity. 
		/// </summary>
		/// <returns>A string that represents the value of the entity primary key.</returns>
		public override string ToString()
		{
			// Produces the type name, then TypeId and Name lines, then an error line only when
			// validation reported one.
			return String.Format(CultureInfo.InvariantCulture,
                "{3}{2}- TypeId: {0}{2}- Name: {1}{2}{4}",
				this.TypeId,
                this.Name,
				Environment.NewLine,
				this.GetType(),	
				this.Error.Length == 0 ? string.Empty : 
					string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		#region ICloneableEx members

		///<summary>
		///	Called when a column is changing.
		///</summary>
		///<param name="column">An enum value that specifies the column.</param>
		public virtual void OnColumnChanging(DocumentAdditionalXmlTypeColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Called when a column has changed.
		/// </summary>
		/// <param name="column">An enum value that specifies the column.</param>
		public virtual void OnColumnChanged(DocumentAdditionalXmlTypeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a column is changing.
		/// </summary>
		/// <param name="column">An enum value that specifies the column.</param>
		/// <param name="value">The property value.</param>
		public virtual void OnColumnChanging(DocumentAdditionalXmlTypeColumn column, object value)
		{
			// Unless changed entities are still tracked, a tracked non-Added entity is dropped
			// from the manager once it is modified.
			if (IsEntityTracked && this.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			if (!SuppressEntityEvents)
			{
				DocumentAdditionalXmlTypeEventHandler handler = ColumnChanging;
				
				if (handler != null)
				{
					handler(this, new DocumentAdditionalXmlTypeEventArgs(column, value));
				}
			}
		} 
        
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(DocumentAdditionalXmlTypeColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				DocumentAdditionalXmlTypeEventHandler handler = ColumnChanged;
				
				if(handler != null)
				{               
					handler(this, new DocumentAdditionalXmlTypeEventArgs(column, value));
				}
				
				// The parent collection is notified only when events are not suppressed.
				OnEntityChanged();
			}
		}

		#endregion

		#region DocumentAdditionalXmlTypeEntityData class

		/// <summary>
		/// Class to encapsulate the actual data values.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentAdditionalXmlTypeEntityData : ICloneable, ICloneableEx
		{    
		    [Browsable(false), XmlIgnore]
		    public EntityState EntityState
		    {
		        get { return currentEntityState; }
		        set { currentEntityState = value; }
		    }
		    /// <summary>
		    /// A fresh data object counts as a new record, so newly built entities start as Added.
		    /// </summary>
		    private EntityState currentEntityState = EntityState.Added;
					public System.Int16 TypeId;

			/// <summary>
			/// Starts as an empty string, not null, so the hash code works on a new entity.
			/// </summary>
			public System.String Name = string.Empty;

			private TList<DocumentAdditionalXml> _documentAdditionalXmlTypeId;

			public TList<DocumentAdditionalXml> DocumentAdditionalXmlCollection
			{
				get
				{
					// Created on first read, so the getter never returns null.
					if( _documentAdditionalXmlTypeId == null )
					{
						_documentAdditionalXmlTypeId = new TList<DocumentAdditionalXml>();
					}
						
					return _documentAdditionalXmlTypeId;
				}
				set
				{
					_documentAdditionalXmlTypeId = value;
				}
			}
		
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				var _data = new DocumentAdditionalXmlTypeEntityData();
								_data.TypeId = this.TypeId;
								_data.Name = this.Name;
				// Checks the backing field so a list that was never read is not created just to be
				// copied.
				if (_documentAdditionalXmlTypeId != null)
					_data.DocumentAdditionalXmlCollection = (TList<DocumentAdditionalXml>) DocumentAdditionalXmlTypeBase.MakeCopyOf(this.DocumentAdditionalXmlCollection);
				_data.EntityState = this.EntityState;
				return _data;
			} 
    	
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <param name="existingCopies">A dictionary containing any copies that have already been made. The key 
			/// is the original object and the value is the copy.</param>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone(IDictionary existingCopies) 
			{
				// With no map supplied, copies are tracked only within this call.
				if (existingCopies == null) existingCopies = new Hashtable();
				var _data = new DocumentAdditionalXmlTypeEntityData();
								_data.TypeId = this.TypeId;
								_data.Name = this.Name;
				// Reading the property creates an empty list if none exists, so this path always
				// produces a list.
				_data.DocumentAdditionalXmlCollection = (TList<DocumentAdditionalXml>) DocumentAdditionalXmlTypeBase.MakeCopyOf(this.DocumentAdditionalXmlCollection, existingCopies);
				_data.EntityState = this.EntityState;
				return _data;
			} 
		}
		#endregion

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
	}

}
