#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using System.Data.Common;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentAdditionalXmlEventArgs
	/// <summary>
	/// This class is used to provide event data to the DocumentAdditionalXml entity.
	/// </summary>
	public class DocumentAdditionalXmlEventArgs : System.EventArgs
	{
		// column
		private DocumentAdditionalXmlColumn column;
		private object value;
		
		/// <summary>
		/// The constructor.
		/// </summary>
		public DocumentAdditionalXmlEventArgs(DocumentAdditionalXmlColumn column) : base()
		{
			this.column = column;
		}
		
		/// <summary>
		/// The constructor.
		/// </summary>
		public DocumentAdditionalXmlEventArgs(DocumentAdditionalXmlColumn column, object value) : base()
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets associated column.
		/// </summary>
		public DocumentAdditionalXmlColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the associated value.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
	}
	#endregion
	
	#region DocumentAdditionalXmlBase
	/// <summary>
	/// This class is the base class for any <see cref="DocumentAdditionalXmlBase"/> implementation.
	/// </summary>
	/// <remarks>
	/// </remarks>
	/// <version>1.0.22.0</version>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]	
	public abstract class DocumentAdditionalXmlBase : EntityBase, IDocumentAdditionalXml, IEntityId<DocumentAdditionalXmlKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
    {
		#region Changed Event Handler
		
		/// <summary>
		/// Occurs when the value for some column on the current entity is changing.
		/// </summary>
        [field: NonSerialized]
		public event DocumentAdditionalXmlEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after the value for some column on the current entity has changed.
		/// </summary>
        [field: NonSerialized]
		public event DocumentAdditionalXmlEventHandler ColumnChanged;
		
		#endregion
		
		#region Data Properties

		/// <summary>
		/// Internal variable for the entity property.
		/// </summary>
		private DocumentAdditionalXmlEntityData entityData;
		
		/// <summary>
		/// Internal variable for the entity's original data.
		/// </summary>
		private DocumentAdditionalXmlEntityData _originalData;
		
		/// <summary>
		/// Internal variable for the entity's original transaction data.
		/// </summary>
        private DocumentAdditionalXmlEntityData backupData;
		
		/// <summary>
		/// Internal variable for the entity's key information.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// The collection that contains the current entity.
		/// </summary>
		[NonSerialized]
		private TList<DocumentAdditionalXml> parentCollection;
		
		/// <summary>
		/// The primary key of the current entity.
		/// </summary>
		private DocumentAdditionalXmlKey _entityId;
		
		/// <summary>
		/// Builds a DocumentAdditionalXml object. Initializes any defaults.
		/// </summary>
		public DocumentAdditionalXmlBase()
		{
			// New entities begin with EntityState Added, because that is the default inside the
			// data class.
			entityData = new DocumentAdditionalXmlEntityData();
			backupData = null; //don't need a backup data yet
		}
		
		/// <summary>
		/// Builds a DocumentAdditionalXml object.
		/// Initializes primary key columns and default data.
		/// </summary>
		public DocumentAdditionalXmlBase(int _documentId, Int16 _typeId, string _xml)
		{
			entityData = new DocumentAdditionalXmlEntityData();
			backupData = null; //don't need a backup data yet
			
			// Assigns through the setters, so change events fire and the key is updated; the state
			// stays Added because only Unchanged is moved to Changed.
			this.DocumentId = _documentId;
			this.TypeId = _typeId;
			this.Xml = _xml;
		}
		
		/// <summary>
		/// Create an instance of <see cref="DocumentAdditionalXml"/> object
		/// initialized with default values.
		/// </summary>
		public static DocumentAdditionalXml CreateDocumentAdditionalXml(int _documentId, Int16 _typeId, string _xml)
		{
			DocumentAdditionalXml temp = new DocumentAdditionalXml();
			temp.DocumentId = _documentId;
			temp.TypeId = _typeId;
			temp.Xml = _xml;
			return temp;
		}

		/// <summary>
		/// DocumentId property. 
		/// </summary>
		[Required(ErrorMessage = "DocumentId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual int DocumentId 
		{
			get 
			{
				return this.entityData.DocumentId;
			}
			
			set
			{
				// Setting the same value again returns early, so no events fire and the state
				// stays as it is.
				if ( this.entityData.DocumentId == value )
					return;

				OnPropertyChanging("DocumentId");
				this.OnColumnChanging(DocumentAdditionalXmlColumn.DocumentId, this.entityData.DocumentId);
				this.entityData.DocumentId = value;
				// Keeps the cached primary key object in step with the column value.
				EntityId.DocumentId = value;
				// Only Unchanged moves to Changed; Added and Deleted entities keep their state.
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentAdditionalXmlColumn.DocumentId, this.entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}
		
		/// <summary>
		/// OriginalDocumentId property. 
		/// </summary>
		[Browsable(false)]
		public virtual int OriginalDocumentId 
		{
			get 
			{
				return this.entityData.OriginalDocumentId;
			}
			
			set
			{
				this.entityData.OriginalDocumentId = value;
			}
		}
		
		/// <summary>
		/// TypeId property. 
		/// </summary>
		[Required(ErrorMessage = "TypeId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual Int16 TypeId 
		{
			get 
			{
				return this.entityData.TypeId;
			}
			
			set
			{
				if ( this.entityData.TypeId == value )
					return;

				OnPropertyChanging("TypeId");
				this.OnColumnChanging(DocumentAdditionalXmlColumn.TypeId, this.entityData.TypeId);
				this.entityData.TypeId = value;
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentAdditionalXmlColumn.TypeId, this.entityData.TypeId);
				OnPropertyChanged("TypeId");
			}
		}
		
		/// <summary>
		/// Xml property. 
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual string Xml 
		{
			get 
			{
				return this.entityData.Xml;
			}
			
			set
			{
				// Plain string comparison, so null and empty count as different values here.
				if ( this.entityData.Xml == value )
					return;

				OnPropertyChanging("Xml");
				this.OnColumnChanging(DocumentAdditionalXmlColumn.Xml, this.entityData.Xml);
				this.entityData.Xml = value;
				if ( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				this.OnColumnChanged(DocumentAdditionalXmlColumn.Xml, this.entityData.Xml);
				OnPropertyChanged("Xml");
			}
		}

		/// <summary>
		/// DocumentIdSource property. 
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(true)]
		public virtual DocumentAdditionalXml DocumentIdSource
		{
			get { return entityData.DocumentIdSource; }
			set { entityData.DocumentIdSource = value; }
		}
		
		/// <summary>
		/// TypeIdSource property. 
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(true)]
		public virtual DocumentAdditionalXmlType TypeIdSource
		{
			get { return entityData.TypeIdSource; }
			set { entityData.TypeIdSource = value; }
		}
		
		/// <summary>
		/// DocumentAdditionalXml property. 
		/// </summary>
		[Bindable(true)]
		public virtual DocumentAdditionalXml DocumentAdditionalXml
		{
			get { return entityData.DocumentAdditionalXml; }
			set { entityData.DocumentAdditionalXml = value; }
		}

		#endregion

		#region Source Based Properties

		#endregion

		#region Validation

		/// <summary>
		/// Validates a all rules in Validation Rule Manager.
		/// </summary>
		protected override void AddValidationRules()
		{

			}
		
		/// <summary>
		/// Gets the schema table name. This is found in the database.
		/// </summary>
		/// <value>The name of the database schema.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override string TableName
		{
			// This is the real database table name, whose spelling differs from the class name.
			get { return "Document_AdditionalXML"; }
		}
		
		/// <summary>
		/// Gets the schema table columns are found in the database.
		/// </summary>
		/// <value>The table columns.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get {
			// Lists the database column names; "XML" in the database maps to the Xml property.
			return new string[] {"DocumentId", "TypeId", "XML"}; }
		}
		
		#endregion
		
		#region CancelAddNew Event
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Occurs when cancel is invoked in the property grid.
		/// </summary>
        [field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
	
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		#endregion CancelAddNew Event

		#region Extended Properties

		/// <summary>
		/// Maintains the object in transaction. Also tracks the object in the
		/// current transaction.
		/// </summary>
		bool inTxn = false;

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{

			// Nested BeginEdit calls are ignored, so the backup always holds the state from the
			// first call.
			if(!inTxn)
			{
				this.backupData = entityData.Clone() as DocumentAdditionalXmlEntityData;
				this.inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{
				// Restores the snapshot taken in BeginEdit; the restored data includes its
				// EntityState.
				this.entityData = backupData;
				backupData = null;
				this.inTxn = false;
				
				// A row that was added through binding and then cancelled is taken out of its
				// collection again.
				if( this.bindingIsNew)
				{
				    if( parentCollection != null)
				        parentCollection.Remove((DocumentAdditionalXml)this);
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object
		/// </summary>
		void IEditableObject.EndEdit()
		{
			//everything is done here. just check to see if transaction is open
			if(this.inTxn)
			{
				//everything was done for us, just remove all the transaction data.
				backupData = null;
				
				//mark dirty
				if( IsDirty )
				{
				    // A new row added through binding becomes Added only if it was actually
				    // edited.
				    if( bindingIsNew )
				    {
				        this.EntityState = EntityState.Added;
				        this.bindingIsNew = false;
				    }
				    else if( this.EntityState == EntityState.Unchanged )
				        this.EntityState = EntityState.Changed;
				}
				
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		

		/// <summary>
		/// Gets or sets the parent of the current Source/Provider.
		/// </summary>
		/// <value>The parent object which contains a collection of the current object.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set {parentCollection = value as TList<DocumentAdditionalXml>;}
		}
		
		/// <summary>
		/// Notifies the parent collection that the current entity has changed,
		/// unless entity events are suppressed or an edit is in progress.
		/// </summary>
		private void OnEntityChanged()
		{
			// Notifications are held back during an edit so the collection is not told about every
			// key stroke.
			if ( !SuppressEntityEvents && !inTxn && this.parentCollection != null )
			{
				this.parentCollection.EntityChanged(this as DocumentAdditionalXml);
			}
		}

		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		protected virtual DocumentAdditionalXml Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentAdditionalXml copy = new DocumentAdditionalXml();
			// Registered before the related objects are copied, so a cycle that leads back here
			// reuses this copy instead of recursing forever.
			existingCopies.Add(this, copy);
			// Turns off events so the copy does not raise changes or move its state while it is
			// being filled.
			copy.SuppressEntityEvents = true;
			copy.DocumentId = this.DocumentId;
			copy.OriginalDocumentId = this.OriginalDocumentId;
			copy.TypeId = this.TypeId;
			copy.Xml = this.Xml;
			if(this.DocumentIdSource != null)
			{
				if(existingCopies.Contains(this.DocumentIdSource))
				{
				copy.DocumentIdSource = existingCopies[this.DocumentIdSource] as DocumentAdditionalXml;
				}
				else
				{
				copy.DocumentIdSource = MakeCopyOf(this.DocumentIdSource, existingCopies) as DocumentAdditionalXml;
				}
			}
			if(this.TypeIdSource != null)
			{
				if(existingCopies.Contains(this.TypeIdSource))
				{
				copy.TypeIdSource = existingCopies[this.TypeIdSource] as DocumentAdditionalXmlType;
				}
				else
				{
				copy.TypeIdSource = MakeCopyOf(this.TypeIdSource, existingCopies) as DocumentAdditionalXmlType;
				}
			}

			// MakeCopyOf returns null for a null reference, so no null check is needed here.
			copy.DocumentAdditionalXml = (DocumentAdditionalXml)DocumentAdditionalXmlBase.MakeCopyOf(this.DocumentAdditionalXml, existingCopies);
			// Copied last, because the property setters above could otherwise have changed the
			// copy's state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		public virtual DocumentAdditionalXml Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Create a clone of the object
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Create a clone of the object with references to existing copies
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Creates a deep copy of the specified object.
		/// Be careful when you use this function you can get into a recursive
		/// loop if your objects point back at each other.
		/// </summary>
		/// <param name="x">The object to make a copy of.</param>
		/// <returns>Returns a copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			// Non-cloneable related objects are refused here rather than shared between copies.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates a smart copy of the specified object.
		/// Be careful when you use this function you can get into a recursive
		/// loop if your objects point back at each other.
		/// This calls the Clone method if it is an Entity
		/// Else it returns the x object.
		/// </summary>
		/// <param name="x">The object to make a copy of.</param>
		/// <param name="existingCopies">Hashtable to keep track of existing copies of certain objects.</param>
		/// <returns>Returns a copy of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			if ((x is ICloneableEx))
			{
				// Passing existingCopies along keeps shared objects shared in the copy and stops
				// cycles.
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
 		/// A strongly typed version of <see cref="Copy()"/> 
		/// </summary>
		public virtual DocumentAdditionalXml DeepCopy()
		{
			return EntityHelper.Clone<DocumentAdditionalXml>(this as DocumentAdditionalXml);
		}

		/// <summary>
		/// Resets <see cref="EntityData"/> to its original values
		/// </summary>
		public override void CancelChanges()
		{
			// Any edit that is still open is closed first, so a later EndEdit cannot act on stale
			// backup data.
			IEditableObject obj = this;
			obj.CancelEdit();
			
			// load values from the original data
			this.entityData = null;
			// Without a snapshot from AcceptChanges, the entity goes back to defaults, which means
			// state Added and all fields zero or null.
			if(_originalData != null)
			{
				this.entityData = _originalData.Clone() as DocumentAdditionalXmlEntityData;
			}
			else // schema defaults
			{
				this.entityData = new DocumentAdditionalXmlEntityData();
				}
		}
		
		/// <summary>
		/// Accepts the changes made to this object and makes it current.
		/// </summary>
		/// <remarks>
		/// The original values are replaced with the current values and the
		/// entity state is changed to <see cref="EntityState.Unchanged"/>.
		/// </remarks>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call, so it also records the state the base
			// class set.
			base.AcceptChanges();
			// Reset the _originalData to the current values.
			_originalData = null;
			_originalData = entityData.Clone() as DocumentAdditionalXmlEntityData;
		}

		/// <summary>
		/// Determines if the current property was modified or not.
		/// </summary>
		/// <param name="column"><see cref="DocumentAdditionalXmlColumn"/>Column to evaluate for modification.</param>
		public bool IsPropertyChanged(DocumentAdditionalXmlColumn column)
		{
			// With no snapshot from AcceptChanges, every column counts as changed.
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentAdditionalXmlColumn.DocumentId:
					return !(entityData.DocumentId == _originalData.DocumentId);
				case DocumentAdditionalXmlColumn.TypeId:
					return !(entityData.TypeId == _originalData.TypeId);
				case DocumentAdditionalXmlColumn.Xml:
					return entityData.Xml != _originalData.Xml;
					default:
						return false;
			}
		}
		
		/// <summary>
		/// Determines if the specified property was modified or not.
		/// </summary>
		/// <param name="columnName"><see cref="DocumentAdditionalXmlColumn"/> column name to evaluate for modification.</param>
		public override bool IsPropertyChanged(string columnName)
		{	
			// Column names are parsed as enum names, so a name that does not match cannot be
			// mapped.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentAdditionalXmlColumn>(columnName));
		}
		
		/// <summary>
		/// Determines if the undelying data has changed from the original data.
		/// </summary>
		public bool HasDataChanged()
		{
			// With no snapshot from AcceptChanges, the data counts as changed.
			if (_originalData == null)
				return true;
			bool hasDataChanged = false;
					hasDataChanged = hasDataChanged || (!(entityData.DocumentId == _originalData.DocumentId));
					hasDataChanged = hasDataChanged || (!(entityData.TypeId == _originalData.TypeId));
					hasDataChanged = hasDataChanged || (entityData.Xml != _originalData.Xml);			return hasDataChanged;
		}

		/// <summary>
		/// Return a new instance of object with original values.
		/// </summary>
		/// <returns>A new entity of type DocumentAdditionalXml</returns>
		public DocumentAdditionalXml GetOriginalEntity()
		{
			// Without a snapshot, a full clone of the current values is returned instead.
			if(_originalData != null)
				return CreateDocumentAdditionalXml(_originalData.DocumentId, _originalData.TypeId, _originalData.Xml);
			else 
				return (DocumentAdditionalXml) this.Clone();
		}

		#endregion Extended Properties
			
		#region Equals Methods
		/// <summary>
		/// Overriden. Compares another object to an instance of <see cref="DocumentAdditionalXml"/> for equality.
		/// </summary>	
		/// <param name="Object1">Instance of <see cref="DocumentAdditionalXml"/> to compare.</param>
		/// <returns>True if both objects are equal, False if not.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects of other types are never equal to this entity.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentAdditionalXmlBase)
				return ValueEquals(this, (DocumentAdditionalXmlBase)Object1);
			return false;
		}	
		
		/// <summary>
		/// Overriden. Returns a hashcode for this instance.
		/// </summary>	
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// XOR of the field hashes, with null Xml hashed as an empty string. For example,
			// DocumentId 5 and TypeId 5 cancel to 0, so collisions are possible.
			return this.DocumentId.GetHashCode()^this.TypeId.GetHashCode()^((this.Xml==null?string.Empty:this.Xml.ToString()).GetHashCode());
		}
		
		/// <summary>
		/// Compares an instance of <see cref="DocumentAdditionalXml"/> to this instance.
		/// </summary>	
		/// <param name="toObject">Instance of <see cref="DocumentAdditionalXml"/> to compare.</param>
		/// <returns>True if equal, false if not equal</returns>
		public virtual bool Equals(DocumentAdditionalXmlBase toObject)
		{
			if (toObject == null) return false; 
			return DocumentAdditionalXmlBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares the values of each instance.
		/// </summary>	
		/// <param name="Object1">First instance of <see cref="DocumentAdditionalXml"/> to compare.</param>
		/// <param name="Object2">Second instance of <see cref="DocumentAdditionalXml"/> to compare.</param>
		/// <returns>True if equal, false if not equal</returns>
		public static bool ValueEquals(DocumentAdditionalXmlBase Object1, DocumentAdditionalXmlBase Object2)
		{
			// Two nulls count as equal; exactly one null does not.
			if (Object1 == null && Object2 == null) return true;
			if (Object1 == null ^ Object2 == null) return false;
		
			bool equal = true;
			if (Object1.DocumentId != Object2.DocumentId)
			{
				equal = false;
			}
			if (Object1.TypeId != Object2.TypeId)
			{
				equal = false;
			}
			// Strings are compared by value. Null Xml and empty Xml count as different.
			if (Object1.Xml != null && Object2.Xml != null)
			{
				if (Object1.Xml != Object2.Xml)
				{
					equal = false;
				}
			}
			else if (Object1.Xml == null ^ Object2.Xml == null)
			{
				equal = false;
			}
			
			return equal;
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Gets or sets the System.ComponentModel.ISite of the <see cref="DocumentAdditionalXmlBase"/>.
		/// </summary>
		/// <value>The <see cref="ISite"/> of the <see cref="DocumentAdditionalXmlBase"/>.</value>
		[Browsable(false)]
		[XmlIgnore]
		[SoapIgnore]
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}
		
		private System.ComponentModel.ISite _site = null;

		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="Dispose()"/> method.
		/// </summary>
        [field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Releases all resources used by the <see cref="DocumentAdditionalXmlBase"/>.
		/// </summary>
		public virtual void Dispose()
		{
			// The entity is detached from its collection before the Disposed handlers run.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="Component" />
		/// and optionally releases the managed resources
		/// </summary>
		/// <param name="disposing">
		/// <b>true</b> to release both managed and unmanaged resources
		/// <b>false</b> to release only unmanaged resources
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region EntityId Property
		/// <summary>
		/// Represents the <see cref="DocumentAdditionalXmlKey"/> instance for this entity.
		/// </summary>
		[XmlIgnore()]
		public virtual DocumentAdditionalXmlKey EntityId
		{
			get 
			{ 
				// Created lazily from the current DocumentId, then kept in step by the DocumentId
				// setter.
				if (_entityId == null)
				{
					_entityId = new DocumentAdditionalXmlKey(this);
				}
				
				return _entityId; 
			}
			set
			{
				if (value != null)
				{
					// A key assigned here is bound to this entity, so later changes to the key's
					// DocumentId write back to the entity.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		#endregion EntityId Property
		#region Some EntityData Properties
		
		/// <summary>
		/// Gets or sets the value indicating whether the object is modified or unchanged.
		/// </summary>
		/// <value><c>EntityState</c> specifying a value indicating whether the object is modified or unchanged.</value>
		[BrowsableAttribute(false)]
		[XmlIgnore()]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		/// <summary>
		/// An Entity Tracking Key. <see cref="EntityBase.EntityTrackingKey"/>
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get 
			{
				// Built once and then cached, so changing DocumentId later does not change the
				// tracking key. For example, DocumentId 42 gives "DocumentAdditionalXml|42".
				if (this.entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentAdditionalXml")
					.Append("|").Append( this.DocumentId.ToString()).ToString();
				return this.entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the cached key cannot be cleared this way.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		
		#endregion One2One Properties
		
		#region String Property
		/// <summary>
		/// Provides a string version of the DocumentAdditionalXml object.
		/// This is used for Debug purposes and NOT for serialization or
		/// as what the object really contains.
		/// </summary>
		public override string ToString()
		{
			// Placeholder {5} adds an error line only when Error is not empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- DocumentId: {0}{3}- TypeId: {1}{3}- Xml: {2}{3}{5}",
				this.DocumentId,
				this.TypeId,
				(this.Xml==null?string.Empty:this.Xml.ToString()),
				System.Environment.NewLine,
				GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n",this.Error));
		}
			

		#endregion
		
		#region EventHandler Override

		/// <summary>
		/// This Event Occurs when the Column value is being changed
		/// </summary>
		public virtual void OnColumnChanging (DocumentAdditionalXmlColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// This Event Occurs after the Column value is changed
		/// </summary>
		public virtual void OnColumnChanged (DocumentAdditionalXmlColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// This Event Occurs when the Column value is being changed
		/// </summary>
		public virtual void OnColumnChanging (DocumentAdditionalXmlColumn column, object value)
		{
		   // An entity already in use that stops matching its stored row is removed from the
		   // tracking cache, unless changed entities are meant to stay tracked.
		   if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
		   {
		     EntityManager.StopTracking(this.entityTrackingKey);
		   }	
					
			if (!this.SuppressEntityEvents)
			{
				DocumentAdditionalXmlEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new DocumentAdditionalXmlEventArgs(column, value));
				}
		    }
		}
		
		/// <summary>
		/// This Event Occurs after the Column value is changed
		/// </summary>
		public virtual void OnColumnChanged (DocumentAdditionalXmlColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				DocumentAdditionalXmlEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new DocumentAdditionalXmlEventArgs(column, value));
				}
		       	
				// The parent collection is notified only when events are not suppressed.
				this.OnEntityChanged();
			}
		}
		#endregion EventHandler Override
		
		#region DocumentAdditionalXmlEntityData Class
		
		/// <summary>
		/// This class is an object representation of the data of the DocumentAdditionalXml type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable()]
		protected internal class DocumentAdditionalXmlEntityData : System.ICloneable, ICloneableEx
		{
			#region Public Variables
			
			/// <summary>
			/// Holds the database field value.
			/// </summary>
			public int DocumentId;
		
			/// <summary>
			/// Represents the database field value.
			/// </summary>
			public int OriginalDocumentId;
			
			private DocumentAdditionalXml _documentAdditionalXmlDocumentId;

			/// <summary>
			/// DocumentIdSource property. 
			/// </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual DocumentAdditionalXml DocumentIdSource
			{
				get { return _documentIdSource; }
				set { _documentIdSource = value; }
			}
			
			/// <summary>
			/// TypeIdSource property. 
			/// </summary>
			[XmlIgnore()]
			[Browsable(false)]
			public virtual DocumentAdditionalXmlType TypeIdSource
			{
				get { return _typeIdSource; }
				set { _typeIdSource = value; }
			}
			
			/// <summary>
			/// Gets or sets the <see cref="DocumentAdditionalXml"/> for the DocumentIdSource .
			/// </summary>
			public DocumentAdditionalXml DocumentAdditionalXml
			{
				get { return _documentAdditionalXmlDocumentId; }
				set { _documentAdditionalXmlDocumentId = value; }
			}

			#region ICloneable Members

			/// <summary>
			/// Creates a clone of the <see cref="EntityData"/>
			/// </summary>
			public object Clone()
			{
				// Unlike Clone(IDictionary), this overload does not track existing copies, so
				// objects that refer to each other can recurse without end.
				DocumentAdditionalXmlEntityData copy = new DocumentAdditionalXmlEntityData();

				copy.DocumentId = this.DocumentId;
				copy.OriginalDocumentId = this.OriginalDocumentId;
				copy.TypeId = this.TypeId;
				copy.Xml = this.Xml;
				if (this.DocumentIdSource != null)
					copy.DocumentIdSource = DocumentAdditionalXmlBase.MakeCopyOf(this.DocumentIdSource) as DocumentAdditionalXml;
				if (this.TypeIdSource != null)
					copy.TypeIdSource = DocumentAdditionalXmlBase.MakeCopyOf(this.TypeIdSource) as DocumentAdditionalXmlType;
				if(_documentAdditionalXmlDocumentId != null)
					copy.DocumentAdditionalXml = (DocumentAdditionalXml)DocumentAdditionalXmlBase.MakeCopyOf(this.DocumentAdditionalXml);
				copy.EntityState = this.EntityState;
				return copy;
			}
			
			/// <summary>
			/// Creates a clone of the <see cref="EntityData"/> with references to existing copies
			/// This will transfer all references of a cloned entity to prevent ending up with a duplicate
			/// clone in the graph.
			/// </summary>
			/// <param name="existingCopies">A Hashtable to keep track of existing copies.</param>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
				DocumentAdditionalXmlEntityData copy = new DocumentAdditionalXmlEntityData();

				copy.DocumentId = this.DocumentId;
				copy.OriginalDocumentId = this.OriginalDocumentId;
				copy.TypeId = this.TypeId;
				copy.Xml = this.Xml;
				if (this.DocumentIdSource != null)
				{
					if(existingCopies.Contains(this.DocumentIdSource))
					{
						copy.DocumentIdSource = existingCopies[this.DocumentIdSource] as DocumentAdditionalXml;
					}
					else
					{
						copy.DocumentIdSource = DocumentAdditionalXmlBase.MakeCopyOf(this.DocumentIdSource, existingCopies) as DocumentAdditionalXml;
					}
				}
				if (this.TypeIdSource != null)
				{
					if(existingCopies.Contains(this.TypeIdSource))
					{
						copy.TypeIdSource = existingCopies[this.TypeIdSource] as DocumentAdditionalXmlType;
					}
					else
					{
						copy.TypeIdSource = DocumentAdditionalXmlBase.MakeCopyOf(this.TypeIdSource, existingCopies) as DocumentAdditionalXmlType;
					}
				}
				if(_documentAdditionalXmlDocumentId != null)
					copy.DocumentAdditionalXml = (DocumentAdditionalXml)DocumentAdditionalXmlBase.MakeCopyOf(this.DocumentAdditionalXml, existingCopies);
				copy.EntityState = this.EntityState;
				
				return copy;
			}
		    #endregion ICloneable Members
    
			#region EntityState Property
			
			/// <summary>
			/// Gets or sets the value indicating whether the object is modified or unchanged.
			/// </summary>
			/// <value><c>EntityState</c> specifying a value indicating whether the object is modified or unchanged.</value>
			[BrowsableAttribute(false)]
			[XmlIgnore()]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			
			/// <summary>
			/// New data starts out as Added until it is loaded or accepted.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added; 
			#endregion One2One EntityState Property
			
			/// <summary>
			/// Holds the database field value.
			/// </summary>
			public Int16 TypeId = 0;

			/// <summary>			
			/// Variable for datasource property
			/// </summary>			
			private DocumentAdditionalXml _documentIdSource= null;
		
			/// <summary>			
			/// Variable for datasource property
			/// </summary>			
			private DocumentAdditionalXmlType _typeIdSource= null;
		
			/// <summary>
			/// Holds the database field value.
			/// </summary>
			public string Xml = null;
		
			#endregion Public Variables
		}
		#endregion DocumentAdditionalXmlEntityData Class
	} // End of Class
	#endregion
	
	#region DocumentAdditionalXmlComparer
	/// <summary>
	/// IComparer implementation, allows DocumentAdditionalXmls to be sortable by any property.
	/// <remarks>Use overloaded constructor to specify sorting.</remarks>
	/// </summary>
	#region DocumentAdditionalXmlComparer
	public class DocumentAdditionalXmlComparer : IComparer<DocumentAdditionalXml>
	{ 
		private DocumentAdditionalXmlColumn whichComparison;

	    /// <summary>
		/// The constructor.
		/// </summary>
		public DocumentAdditionalXmlComparer()
		{
			this.whichComparison = DocumentAdditionalXmlColumn.DocumentId;
		}
		
		/// <summary>
		/// The constructor.
		/// </summary>
		public DocumentAdditionalXmlComparer(DocumentAdditionalXmlColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// Passed a and b, returns true if both compare as equal.
		/// </summary>
		public bool Equals(DocumentAdditionalXml a, DocumentAdditionalXml b)
		{
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// GetHashCode
		/// </summary>
		public int GetHashCode(DocumentAdditionalXml entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Passed a and b, returns 0 if equal, -1 if a is less than b
		/// or 1 if a is greater than b.
		/// </summary>
		public int Compare(DocumentAdditionalXml a, DocumentAdditionalXml b)
		{
		EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
		return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// The type of comparison we should perform on our object.
		/// </summary>
		public DocumentAdditionalXmlColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}
			set
			{
				this.whichComparison = value;
			}
		}
	}// End Class
	#endregion
	#endregion DocumentAdditionalXmlComparer
} // end namespace
