#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using System.Web;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using System.ComponentModel.DataAnnotations;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The abstract base class for <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/>.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class DocumentPropertyValueLinkGroupXdocumentPropertyValueBase : EntityBase, IDocumentPropertyValueLinkGroupXdocumentPropertyValue, IEntityId<DocumentPropertyValueLinkGroupXdocumentPropertyValueKey>
	{	
		#region Variable Declarations

		
		private DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData entityData;
		private DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData _originalData;
		private DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData backupData;
		private string entityTrackingKey;

		
		/// <summary>
		/// The parent collection is not serialized, so a deserialized or deep-copied entity has no
		/// parent until one is assigned.
		/// </summary>
		[NonSerialized]
		private TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> parentCollection;
		
		/// <summary>
		/// 	An event which is fired before one of the properties
		///		of this entity is changed.  
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueLinkGroupXdocumentPropertyValueEventHandler   ColumnChanging;
		
		/// <summary>
		/// 	An event which is fired after one of the properties
		///		of this entity are changed.  
		/// </summary>
		[field:NonSerialized]
		public event DocumentPropertyValueLinkGroupXdocumentPropertyValueEventHandler   ColumnChanged;
		
		private bool inTxn = false;
		private DocumentPropertyValueLinkGroupXdocumentPropertyValueKey _entityId;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase"/> class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueBase()
		{
			entityData = new DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase"/> class.
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="_documentPropertyValueId"></param>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueBase(System.Int32 _documentPropertyValueLinkGroupId, System.Int32 _documentPropertyValueId)
		{
			entityData = new DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData();
			backupData = null;

			// These go through the property setters, so the key is created and the change events
			// fire. Because the state starts as Added, it stays Added.
			this.DocumentPropertyValueLinkGroupId = _documentPropertyValueLinkGroupId;
			this.DocumentPropertyValueId = _documentPropertyValueId;
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> instance.
		/// </summary>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="_documentPropertyValueId"></param>
		/// <returns></returns>
		public static DocumentPropertyValueLinkGroupXdocumentPropertyValue CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueLinkGroupId, System.Int32 _documentPropertyValueId)
		{
			// The entity is built through the setters, so it starts as Added with both ids set.
			DocumentPropertyValueLinkGroupXdocumentPropertyValue newDocumentPropertyValueLinkGroupXdocumentPropertyValue = new DocumentPropertyValueLinkGroupXdocumentPropertyValue();
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueLinkGroupId = _documentPropertyValueLinkGroupId;
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueId = _documentPropertyValueId;
			return newDocumentPropertyValueLinkGroupXdocumentPropertyValue;
		}
		
		#endregion Constructors

		#region Properties	
		/// <summary>
		///  Gets or sets the DocumentPropertyValueLinkGroupId property. 
		/// </summary>
		[DescriptionAttribute(""), Required(ErrorMessage="DocumentPropertyValueLinkGroupId is required"), Bindable(BindableSupport.Yes), DataObjectField(true, false, false)]
		public virtual System.Int32 DocumentPropertyValueLinkGroupId 
		{
			get { return entityData.DocumentPropertyValueLinkGroupId; }
			set
			{
				// An unchanged value returns here, before any event or state change. Assigning the
				// same id is therefore silent, and it stops the key from writing back into this
				// property again.
				if (entityData.DocumentPropertyValueLinkGroupId == value) 
				{
					return;
				}
				
				OnPropertyChanging("DocumentPropertyValueLinkGroupId");
				OnColumnChanging(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueLinkGroupId, entityData.DocumentPropertyValueLinkGroupId);
				entityData.DocumentPropertyValueLinkGroupId = value;
				// This runs only after entityData already holds the new value. The key's setter
				// writes back into this property, and the equality check above then returns early,
				// so the two do not call each other without end. Keep this order.
				this.EntityId.DocumentPropertyValueLinkGroupId = value;
				
				// Only Unchanged is promoted to Changed. Added and Deleted stay as they are, so a
				// new row is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueLinkGroupId, entityData.DocumentPropertyValueLinkGroupId);
				OnPropertyChanged("DocumentPropertyValueLinkGroupId");
			}
		}
		
		/// <summary>
		///  Gets or sets the OriginalDocumentPropertyValueLinkGroupId property. 
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalDocumentPropertyValueLinkGroupId
		{
			get { return this.entityData.OriginalDocumentPropertyValueLinkGroupId; }
			set { this.entityData.OriginalDocumentPropertyValueLinkGroupId = value; }
		}
		
		/// <summary>
		///  Gets or sets the DocumentPropertyValueId property. 
		/// </summary>
		[DescriptionAttribute(""), Required(ErrorMessage="DocumentPropertyValueId is required"), Bindable(BindableSupport.Yes), DataObjectField(true, false, false)]
		public virtual System.Int32 DocumentPropertyValueId 
		{
			get { return entityData.DocumentPropertyValueId; }
			set
			{
				if (entityData.DocumentPropertyValueId == value) 
				{
					return;
				}
				
				OnPropertyChanging("DocumentPropertyValueId");
				OnColumnChanging(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueId, entityData.DocumentPropertyValueId);
				entityData.DocumentPropertyValueId = value;
				// This must come after entityData is updated, for the same reason as the group id
				// setter. The key writes back into this property, and the equality check above
				// ends the round trip.
				this.EntityId.DocumentPropertyValueId = value;
				
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueId, entityData.DocumentPropertyValueId);
				OnPropertyChanged("DocumentPropertyValueId");
			}
		}
		
		/// <summary>
		///  Gets or sets the OriginalDocumentPropertyValueId property. 
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalDocumentPropertyValueId
		{
			get { return this.entityData.OriginalDocumentPropertyValueId; }
			set { this.entityData.OriginalDocumentPropertyValueId = value; }
		}
		
		/// <summary>
		///  Gets or sets the DocumentPropertyValueIdSource property. 
		/// </summary>
		[XmlIgnore, Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyValue DocumentPropertyValueIdSource
		{
			get { return entityData.DocumentPropertyValueIdSource; }
			set { entityData.DocumentPropertyValueIdSource = value; }
		}

		/// <summary>
		///  Gets or sets the DocumentPropertyValueLinkGroupIdSource property. 
		/// </summary>
		[XmlIgnore, Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyValueLinkGroup DocumentPropertyValueLinkGroupIdSource
		{
			get { return entityData.DocumentPropertyValueLinkGroupIdSource; }
			set { entityData.DocumentPropertyValueLinkGroupIdSource = value; }
		}

		/// <summary>
		/// 	Used to (forcefully) add validation rules to this entity, useful together with
		/// 	the ValidationRules.AddRule() methods which allows adding of Business Rules
		/// 	outside this partial class.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		
		/// <summary>
		/// 	Gets the name of the underlying table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Value_Link_GroupXDocument_Property_Value"; }
		}

		/// <summary>
		/// 	Gets an string[] value of column names indicating valid table columns for this entity type
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			// These names match the column enum members and the names used by the key's Load and
			// ToDictionary.
			get { return new string[] {"DocumentPropertyValueLinkGroupId", "DocumentPropertyValueId"}; }
		}
		
		#endregion Properties

		#region Events

		/// <summary>
		/// 	An event which is fired when the new editable item is cancelled.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
		 	// Handlers are not called while SuppressEntityEvents is set, for example during Copy.
		 	if(!SuppressEntityEvents)
		 	{
				// The handler is copied to a local before the null check, so a handler removed
				// between the check and the call does not cause a null call.
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// A second BeginEdit inside an open edit is ignored. The backup therefore always
				// holds the values from the first BeginEdit.
				backupData = entityData.Clone() as DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last <see cref="IEditableObject.BeginEdit" /> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// The backup clone becomes the live data, which also restores EntityState, because
				// the state is stored inside entityData.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row created by the binding list's AddNew and then cancelled is taken out of
				// its parent collection instead of staying as an empty record.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((DocumentPropertyValueLinkGroupXdocumentPropertyValue)this);
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last <see cref="IEditableObject.BeginEdit" /> or 
		/// <see cref="IBindingList.AddNew" /> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				// EntityState is only adjusted when IsDirty is true. A new binding row that is
				// dirty becomes Added. An existing Unchanged row becomes Changed.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				// The new-row flag is cleared even when nothing was edited, so a later CancelEdit
				// will not remove the row from its collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}

		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Any object that is not a TList of this entity type is stored as null, which turns
			// off the collection notifications and the removal on CancelEdit.
			set { this.parentCollection = value as TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>; }
		}
					
		/// <summary>
		/// Notifies the parent collection that this entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{			
			// The parent collection is not told about changes while an edit is open, or while
			// events are suppressed. It is told only after changes made outside an edit.
			if(!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as DocumentPropertyValueLinkGroupXdocumentPropertyValue);
			}
		}

		#endregion Events

		#region Methods
				
				
		/// <summary>
		/// Deep copies simple, the method is overridable to change the copying behavior.
		/// </summary>
		/// <param name="existingCopies" />
		/// <returns></returns>
		protected virtual DocumentPropertyValueLinkGroupXdocumentPropertyValue Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			DocumentPropertyValueLinkGroupXdocumentPropertyValue newDocumentPropertyValueLinkGroupXdocumentPropertyValue = new DocumentPropertyValueLinkGroupXdocumentPropertyValue();
			// The copy is registered before the related sources are copied. If the object graph
			// leads back to this entity, the lookup then returns this copy instead of copying it
			// again.
			existingCopies.Add(this, newDocumentPropertyValueLinkGroupXdocumentPropertyValue);
			// Events are off while the fields are copied, so the half-built copy raises no
			// ColumnChanging or ColumnChanged and notifies no collection.
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.SuppressEntityEvents = true;
			
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueLinkGroupId = this.DocumentPropertyValueLinkGroupId;
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.OriginalDocumentPropertyValueLinkGroupId = this.OriginalDocumentPropertyValueLinkGroupId;
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueId = this.DocumentPropertyValueId;
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.OriginalDocumentPropertyValueId = this.OriginalDocumentPropertyValueId;
			// A source already copied elsewhere in this graph is reused, so two entities that
			// shared one source still share one copy. A null source reaches MakeCopyOf, which
			// returns null.
			if(this.DocumentPropertyValueIdSource != null && existingCopies.Contains(this.DocumentPropertyValueIdSource))
				newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueIdSource = existingCopies[this.DocumentPropertyValueIdSource] as DocumentPropertyValue;
			else
				newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueIdSource = MakeCopyOf(this.DocumentPropertyValueIdSource, existingCopies) as DocumentPropertyValue;
			if(this.DocumentPropertyValueLinkGroupIdSource != null && existingCopies.Contains(this.DocumentPropertyValueLinkGroupIdSource))
				newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueLinkGroupIdSource = existingCopies[this.DocumentPropertyValueLinkGroupIdSource] as DocumentPropertyValueLinkGroup;
			else
				newDocumentPropertyValueLinkGroupXdocumentPropertyValue.DocumentPropertyValueLinkGroupIdSource = MakeCopyOf(this.DocumentPropertyValueLinkGroupIdSource, existingCopies) as DocumentPropertyValueLinkGroup;
			// The state is copied last. A new entity starts as Added, and the id setters above
			// only promote Unchanged. Setting the state earlier could let a setter overwrite it.
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.EntityState = this.EntityState;
			newDocumentPropertyValueLinkGroupXdocumentPropertyValue.SuppressEntityEvents = false;
			return newDocumentPropertyValueLinkGroupXdocumentPropertyValue;		
		}

		/// <summary>
		/// Deep copies simple, override the <see cref="Copy(IDictionary)" />
		/// </summary>				
		/// <returns></returns>
		public virtual DocumentPropertyValueLinkGroupXdocumentPropertyValue Copy()
		{
			return this.Copy(null);
		}	

		/// <summary>
		/// Makes a deep copy of this object.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Makes a deep copy of this object.
		/// </summary>
		/// <param name="existingCopies" />
		/// <returns></returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Deep copies helper method.
		/// </summary>
		/// <param name="x" />
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			// A null input gives null instead of an exception.
			if(x == null) 
				return null;
				
			if(x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Deep copies helper method.
		/// </summary>
		/// <param name="x" />
		/// <param name="existingCopies" />
		/// <returns></returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if(x == null) 
				return null;
			if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
		
			// ICloneableEx is tried before ICloneable. The shared dictionary then passes down
			// through the graph, and copied objects are reused instead of copied again.
			if(x is ICloneableEx)
			{
				return (x as ICloneableEx).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			
			// Any non-null object that implements neither interface throws here.
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Returns a deep copy of this object, by default this uses
		/// serialization to make a copy.  You can override this method to provide
		/// any other implementation, but you must override the ICloneable.Clone method
		/// to use this one instead, typically using the Copy() method.
		/// </summary>
		/// <returns></returns>
		public virtual DocumentPropertyValueLinkGroupXdocumentPropertyValue DeepCopy()
		{
			// This goes through EntityHelper.Clone instead of Copy. The ParentCollection field and
			// the event fields are marked NonSerialized.
			return EntityHelper.Clone<DocumentPropertyValueLinkGroupXdocumentPropertyValue>(this as DocumentPropertyValueLinkGroupXdocumentPropertyValue);
		}
		
		/// <summary>
		/// Reverts all changes made to the entity since the last time <see cref="AcceptChanges()" /> was called.
		///	If no call to <see cref="AcceptChanges()" /> was made, will revert to the state of the entity since it
		///	was loaded from the database.
		///	- If the entity was previously flagged IsNew, then it will again be flagged as new.
		///	- If the entity was previously flagged IsDeleted, then it will no longer be flagged IsDeleted.
		///	- The <see cref="EntityState" /> is returned to what it was prior to any changes that were made since it was loaded.
		/// </summary>
		/// <remarks>
		///	When this method returns, the entity is no longer flagged as dirty.
		/// </remarks>
		public override void CancelChanges()
		{
			IEditableObject obj = this;
			// Outside an open edit this call does nothing. Inside one it first rolls back to the
			// backup, and the lines below then replace that with the original snapshot anyway.
			obj.CancelEdit(); //restore from backup / clear changes

			entityData = null;   //clear current changes
			// With no earlier AcceptChanges there is no snapshot, so the data is reset to
			// defaults. The state then comes from the data container's default, which is Added.
			if(this._originalData != null)
			{
				entityData = this._originalData.Clone() as DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData;   //load with original values
			}
			else
			{
				entityData = new DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData();   //initialize to defaults
			}
		}

		/// <summary>
		/// Accept changes
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			this._originalData = null;  //Clear in case of previous load
			// The snapshot is a clone. Later edits to entityData therefore do not change what
			// IsPropertyChanged, HasDataChanged and CancelChanges compare against.
			this._originalData = this.entityData.Clone() as DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData;  //compare against any changes
		}

		/// <summary>
		/// Indicates if the specified DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn changed.
		/// </summary>
		/// <param name="column"></param>
		public bool IsPropertyChanged(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueLinkGroupId:
					return entityData.DocumentPropertyValueLinkGroupId != this._originalData.DocumentPropertyValueLinkGroupId;
				case DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueId:
					return entityData.DocumentPropertyValueId != this._originalData.DocumentPropertyValueId;
				default:
					// Columns not listed here always report false.
					return false;
			}
		}
		
		/// <summary>
		/// Indicates if the specified columnName changed.
		/// </summary>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must match a column enum member, because it is converted by
			// EntityHelper.GetEnumValue.
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn>(columnName));
		}

		/// <summary>
		/// Indicates if this entity has changed any data since loaded from database.
		/// </summary>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			bool hasDataChanged = false;
			// This compares only the two ids with the AcceptChanges snapshot. The related source
			// objects are not compared.
			hasDataChanged = hasDataChanged || !(entityData.DocumentPropertyValueLinkGroupId == this._originalData.DocumentPropertyValueLinkGroupId);
			hasDataChanged = hasDataChanged || !(entityData.DocumentPropertyValueId == this._originalData.DocumentPropertyValueId);
			return hasDataChanged;
		}

		/// <summary>
		/// Returns an <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> instance loaded with original data retrieved from last call to AcceptChanges().
		/// </summary>
		/// <returns>Returns an <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue"/> instance.</returns>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValue GetOriginalEntity()
		{
			// Only the two ids come back from the snapshot. The returned entity is built through
			// the ids' setters, so it has none of the related source objects. Without a snapshot a
			// full copy of the current entity is returned instead.
			if(this._originalData != null)
				return DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(this._originalData.DocumentPropertyValueLinkGroupId, this._originalData.DocumentPropertyValueId);
			else
				return this.Clone() as DocumentPropertyValueLinkGroupXdocumentPropertyValue;
		}

		/// <summary>
		/// Returns true if object values are equal to the current instance.
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns></returns>
		public override bool Equals(object Object1)
		{
			// DBNull is ruled out, so a database null never compares equal to an entity.
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is DocumentPropertyValueLinkGroupXdocumentPropertyValueBase))
				return false;
				
			// Equality uses only the two ids, not EntityState or the source objects. Two separate
			// instances with the same ids are equal.
			return DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.ValueEquals(this, (DocumentPropertyValueLinkGroupXdocumentPropertyValueBase)Object1);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash is the XOR of the two ids. For example 3 ^ 5 = 6, and the swapped pair 5 ^
			// 3 is also 6. Any pair of equal ids hashes to 0. The hash follows the ids, so an
			// entity whose id changes while it is in a hashed collection will not be found again.
			return (DocumentPropertyValueLinkGroupId.GetHashCode() ^ DocumentPropertyValueId.GetHashCode());
		}
		
		/// <summary>
		/// Returns true if the values in toObject equal the current instance.
		/// </summary>
		/// <param name="toObject">A <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase"/> instance to compare this instance to.</param>
		/// <returns>
		/// 	<c>true</c> when <c>toObject</c> contains the same data as this instance;
		/// 	otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentPropertyValueLinkGroupXdocumentPropertyValueBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			
			return DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether two specified instances of <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase"/> are equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase"/> to compare.</param>
		/// <returns>
		/// 	<c>true</c> if <c>Object1</c> and <c>Object2</c> are equal;
		/// 	otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentPropertyValueLinkGroupXdocumentPropertyValueBase Object1, DocumentPropertyValueLinkGroupXdocumentPropertyValueBase Object2)
		{
			// Two nulls count as equal, and one null against a value is unequal. The id checks
			// below therefore never see a null.
			if (Object1 == null && Object2 == null)
				return true;
				
			if ((Object1 == null && Object2 != null) || 
					(Object1 != null && Object2 == null))
				return false;

			bool equal = true;
			// Both ids must match for the values to be equal.
			if (Object1.DocumentPropertyValueLinkGroupId != Object2.DocumentPropertyValueLinkGroupId)
				equal = false;
				
			if (Object1.DocumentPropertyValueId != Object2.DocumentPropertyValueId)
				equal = false;
				
			return equal;
		}
		
		/// <summary>
		/// Compare the current instance with another object of the same type and returns an integer that indicates 
		/// whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <remarks>
		/// This method should be overriden in the business entity.
		/// </remarks>
		/// <param name="obj"></param>
		/// <exception cref="NotImplementedException" />
		public virtual int CompareTo(object obj)
		{
			// Sorting through IComparable throws unless a derived class overrides this method.
			// DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer sorts without it.
			throw new NotImplementedException();
		}
		#endregion

		#region IComponent Members

		private ISite _site = null;
		
		/// <summary>
		/// Gets or sets the site associated with this <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue" />
		/// </summary>
		[Browsable(false), XmlIgnore, SoapIgnore]
		public ISite Site
		{
			get{ return this._site; }
			set{ this._site = value; }
		}

		#endregion

		#region IDisposable Members
		/// <summary>Occurs when this <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue" /> is disposed.</summary>
		[field:NonSerialized] 
		public event EventHandler Disposed;
		
		/// <summary>Releases all resources used by this <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue" />.</summary>
		public virtual void Dispose()
		{	
			// The link to the parent collection is dropped before Disposed is raised, so the
			// collection is no longer notified of changes from this entity.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>Releases all resources used by this <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValue" />.</summary>
		/// <param name="disposing">When <c>true</c>, releases all resources being used. When <c>false</c>, only un-managed resources are released.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the explicit path, where disposing is true.
			if(disposing)
			{
				EventHandler handler = this.Disposed;
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntity Members
		/// <summary>
		/// The EntityId associated with this entity instance.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentPropertyValueLinkGroupXdocumentPropertyValueKey EntityId 
		{
			get 
			{ 
				// The key is created on first use from the current ids. The id setters go through
				// it, so the key exists from the first assignment on.
				if (_entityId == null)
				{
					_entityId = new DocumentPropertyValueLinkGroupXdocumentPropertyValueKey(this);
				}
				
				return _entityId;
			}	
			set
			{ 
			    // A non-null key is bound back to this entity, so later id changes on the key also
			    // update this entity.
			    if(value != null)
			    {
				    value.Entity = this;
				}
				
				_entityId = value;
			}		
		}

		/// <summary>
		/// 	Tracks the current state for this entity.
		/// </summary>
		/// <remarks>
		/// 	This property is thread-stable.
		/// </remarks>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			// The state lives in entityData, not in a separate field. Swapping entityData during
			// CancelEdit or CancelChanges therefore also swaps the state.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		/// <summary>
		/// 	Used by the <see cref="Entity"/> base class to 
		/// 	tracking objects stored for the lifetime 
		/// 	of the client session.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{ 
				// Create new tracking key if needed
				if (this.entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPropertyValueLinkGroupXdocumentPropertyValue").Append("|").Append( DocumentPropertyValueLinkGroupId ).Append("|").Append( DocumentPropertyValueId ).ToString();
				
				return entityTrackingKey;
			}
			set 
			{ 
				// Assigning null leaves the current key in place, because null is ignored here.
				if( value != null)
					entityTrackingKey = value;
			}
		}
		#endregion IEntity Members		
		
		#region OnColumnChanging, OnColumnChanged methods
		
		/// <summary>
		///		Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">Column</param>
		public virtual void OnColumnChanging(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column)
		{
			// The event is raised with a null value.
			OnColumnChanging(column, null);
		}

		/// <summary>
		///		Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">Column</param>
		public virtual void OnColumnChanged(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		///		Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn values.</param>
		/// <param name="value">column value</param>
		public virtual void OnColumnChanging(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column, object value)
		{
			// Not already tracked?
			if ( this.IsEntityTracked 
					 && this.EntityState != EntityState.Added
					 && !EntityManager.TrackChangedEntities )
			{
				// This passes the entityTrackingKey field directly, not the property, so the key
				// is not built here.
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			if(!SuppressEntityEvents)
			{
				DocumentPropertyValueLinkGroupXdocumentPropertyValueEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs(column, value));
				}
			}
		}

		/// <summary>
		///		Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn values.</param>
		/// <param name="value">column value</param>
		public virtual void OnColumnChanged(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				DocumentPropertyValueLinkGroupXdocumentPropertyValueEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs(column, value));
				}
				
				// The parent collection is notified only when events are not suppressed.
				// OnEntityChanged also skips the notification while an edit is open.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region ToString Method
		/// <summary>
		///		Prints the values of this class 
		/// </summary>
		/// <returns>The values</returns>
		public override string ToString()
		{
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture, 
				@"{3}{2}- DocumentPropertyValueLinkGroupId: {0}{2}- DocumentPropertyValueId: {1}{2}{4}",
				DocumentPropertyValueLinkGroupId, DocumentPropertyValueId, Environment.NewLine, this.GetType(), Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error) );
		}
		#endregion		

		#region EntityDataContainer
		/// <summary>
		/// Helper data container object used to manage entity data
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// Use strongly typed properties whenever possible.
			/// <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.DocumentPropertyValueLinkGroupId" />
			/// </summary>
			public System.Int32 DocumentPropertyValueLinkGroupId;
			
			/// <summary>
			/// Use strongly typed properties whenever possible.
			/// <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.OriginalDocumentPropertyValueLinkGroupId" />
			/// </summary>
			public System.Int32 OriginalDocumentPropertyValueLinkGroupId;
			
			/// <summary>
			/// Use strongly typed properties whenever possible.
			/// <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.DocumentPropertyValueId" />
			/// </summary>
			public System.Int32 DocumentPropertyValueId;
			
			/// <summary>
			/// Use strongly typed properties whenever possible.
			/// <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.OriginalDocumentPropertyValueId" />
			/// </summary>
			public System.Int32 OriginalDocumentPropertyValueId;

			private DocumentPropertyValue _documentPropertyValueIdSource = null;
			/// <summary>
			///  Gets or sets the DocumentPropertyValueIdSource property. 	
			///  <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.DocumentPropertyValueIdSource" />
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual DocumentPropertyValue DocumentPropertyValueIdSource
			{
				get { return _documentPropertyValueIdSource; }
				set { _documentPropertyValueIdSource = value;  }
			}

			private DocumentPropertyValueLinkGroup _documentPropertyValueLinkGroupIdSource = null;
			/// <summary>
			///  Gets or sets the DocumentPropertyValueLinkGroupIdSource property. 	
			///  <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueBase.DocumentPropertyValueLinkGroupIdSource" />
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual DocumentPropertyValueLinkGroup DocumentPropertyValueLinkGroupIdSource
			{
				get { return _documentPropertyValueLinkGroupIdSource; }
				set { _documentPropertyValueLinkGroupIdSource = value;  }
			}


			/// <summary>
			/// Makes a deep copy of this object.
			/// </summary>
			/// <returns></returns>
			public object Clone()
			{
				// This overload copies sources through ICloneable only. MakeCopyOf(object) throws
				// NotSupportedException for a source that is not ICloneable.
				DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData _tmp = new DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData();

				_tmp.DocumentPropertyValueLinkGroupId = this.DocumentPropertyValueLinkGroupId;
				_tmp.OriginalDocumentPropertyValueLinkGroupId = this.OriginalDocumentPropertyValueLinkGroupId;
				_tmp.DocumentPropertyValueId = this.DocumentPropertyValueId;
				_tmp.OriginalDocumentPropertyValueId = this.OriginalDocumentPropertyValueId;
				// Null sources are skipped and stay null in the copy.
				if(this.DocumentPropertyValueIdSource != null) _tmp.DocumentPropertyValueIdSource = MakeCopyOf(this.DocumentPropertyValueIdSource) as DocumentPropertyValue;
				if(this.DocumentPropertyValueLinkGroupIdSource != null) _tmp.DocumentPropertyValueLinkGroupIdSource = MakeCopyOf(this.DocumentPropertyValueLinkGroupIdSource) as DocumentPropertyValueLinkGroup;
				// The state is copied too. The backup made by BeginEdit and the snapshot made by
				// AcceptChanges therefore restore it along with the ids.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// Makes a deep copy of this object.
			/// </summary>
			/// <returns></returns>
			public object Clone(IDictionary existingCopies)
			{
				// A null dictionary starts a new one. This only affects sources reached from here,
				// because this container is not added to the dictionary.
				if (existingCopies == null)
					existingCopies = new Hashtable();

				DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData _tmp = new DocumentPropertyValueLinkGroupXdocumentPropertyValueEntityData();

				_tmp.DocumentPropertyValueLinkGroupId = this.DocumentPropertyValueLinkGroupId;
				_tmp.OriginalDocumentPropertyValueLinkGroupId = this.OriginalDocumentPropertyValueLinkGroupId;
				_tmp.DocumentPropertyValueId = this.DocumentPropertyValueId;
				_tmp.OriginalDocumentPropertyValueId = this.OriginalDocumentPropertyValueId;
				if(this.DocumentPropertyValueIdSource != null && existingCopies.Contains(this.DocumentPropertyValueIdSource))
					_tmp.DocumentPropertyValueIdSource = existingCopies[this.DocumentPropertyValueIdSource] as DocumentPropertyValue;
				else
					_tmp.DocumentPropertyValueIdSource = MakeCopyOf(this.DocumentPropertyValueIdSource, existingCopies) as DocumentPropertyValue;
				if(this.DocumentPropertyValueLinkGroupIdSource != null && existingCopies.Contains(this.DocumentPropertyValueLinkGroupIdSource))
					_tmp.DocumentPropertyValueLinkGroupIdSource = existingCopies[this.DocumentPropertyValueLinkGroupIdSource] as DocumentPropertyValueLinkGroup;
				else
					_tmp.DocumentPropertyValueLinkGroupIdSource = MakeCopyOf(this.DocumentPropertyValueLinkGroupIdSource, existingCopies) as DocumentPropertyValueLinkGroup;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// A new data container starts as Added. Freshly built entities and reset data
			/// therefore count as rows to insert until AcceptChanges is called.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// 	Tracks the current state for this entity.
			/// </summary>
			/// <remarks>
			/// 	This property is thread-stable.
			/// </remarks>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion EntityDataContainer
	
		#region CancelAddNewEventHandler
		/// <summary>
		/// The delegate that represents a method to handle the CancelAddNew event.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">An <see cref="EventArgs" /> that contains the event data</param>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		#endregion
	
	}//End of class
	
	#region DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs : EventArgs
	{
		private DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column;
		private object value;

		/// <summary>
        /// 	Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs class.
        /// </summary>
        /// <param name="column">One of the DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn values.</param>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// 	Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs class.
		/// </summary>
		/// <param name="column">One of the DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn values.</param>
		/// <param name="value">column value</param>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueEventArgs(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// 	Gets the DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn for this event.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn Column
		{
			get { return column; }
		}
	
		/// <summary>
		/// 	Gets the DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn value for this event.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
	#endregion
	
	#region DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer class
	/// <summary>
	/// Represents a DocumentPropertyValueLinkGroupXdocumentPropertyValue comparer implementation.
	/// </summary>
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer : System.Collections.Generic.IComparer<DocumentPropertyValueLinkGroupXdocumentPropertyValue>
	{	
		DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn whichComparison;
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer class.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer() { this.whichComparison = DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn.DocumentPropertyValueLinkGroupId; }
		
		/// <summary>
        /// Initializes a new instance of the DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer class.
        /// </summary>
        /// <param name="column">One of the DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn values.</param>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer(DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public bool Equals(DocumentPropertyValueLinkGroupXdocumentPropertyValue a, DocumentPropertyValueLinkGroupXdocumentPropertyValue b)
		{
			// Equality here means the selected column compares equal, not that the whole entity is
			// equal.
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int GetHashCode(DocumentPropertyValueLinkGroupXdocumentPropertyValue entity)
		{
			// The hash comes from the entity's own GetHashCode, which uses both ids whatever
			// column is selected.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than,
		///	equal to or greater than the other.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public int Compare(DocumentPropertyValueLinkGroupXdocumentPropertyValue a, DocumentPropertyValueLinkGroupXdocumentPropertyValue b)
		{
			// The comparison is made by property name, using the enum member's name. With the
			// parameterless constructor, whichComparison is the first column until
			// WhichComparison is set.
			Entities.EntityPropertyComparer c = new Entities.EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a, b);
		}
		
		/// <summary>
        /// 	Gets or sets the column value that identifies which comparison to perform.
        /// </summary>
        /// <value>One of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn"/> enumeration values.</value>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn WhichComparison
		{
			get { return whichComparison; }
			set{ whichComparison = value; }
		}

	}
	#endregion DocumentPropertyValueLinkGroupXdocumentPropertyValueComparer
	
	#region DocumentPropertyValueLinkGroupXdocumentPropertyValueKey
	/// <summary>
	/// Wraps the unique identifier values for the <c>DocumentPropertyValueLinkGroupXdocumentPropertyValue</c> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupXdocumentPropertyValueKey : EntityKeyBase
	{	
		private DocumentPropertyValueLinkGroupXdocumentPropertyValueBase _entity;
		private System.Int32 _documentPropertyValueLinkGroupId;
		private System.Int32 _documentPropertyValueId;

		#region Constructors
        /// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueKey"/> class.
        /// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueKey"/> class.
        /// </summary>
		/// <param name="entity">DocumentPropertyValueLinkGroupXdocumentPropertyValue object.</param>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueKey(DocumentPropertyValueLinkGroupXdocumentPropertyValueBase entity)
		{			
			// The entity is set before the ids are copied. The id setters then write the same
			// values back to the entity, and its equality check makes that a no-op.
			this.Entity = entity;
			if(entity != null)
			{		
				this.DocumentPropertyValueLinkGroupId = entity.DocumentPropertyValueLinkGroupId;
				this.DocumentPropertyValueId = entity.DocumentPropertyValueId;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueKey"/> class.
        /// </summary>
		/// <param name="_documentPropertyValueLinkGroupId"></param>
		/// <param name="_documentPropertyValueId"></param>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueKey(int _documentPropertyValueLinkGroupId, int _documentPropertyValueId)
		{
			this.DocumentPropertyValueLinkGroupId = _documentPropertyValueLinkGroupId;
			this.DocumentPropertyValueId = _documentPropertyValueId;
		}
		
		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// 	Gets or sets the DocumentPropertyValueLinkGroupXdocumentPropertyValueBase object Entity.
		/// </summary>
		public DocumentPropertyValueLinkGroupXdocumentPropertyValueBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
        ///		Gets or sets the DocumentPropertyValueLinkGroupId property.
        ///	</summary>
         public System.Int32 DocumentPropertyValueLinkGroupId
         {
			get { return this._documentPropertyValueLinkGroupId; }
			set 
			{
				// When the key is bound to an entity, a change to the key also changes the
				// entity's id and raises its change events.
				if(this.Entity != null)
					this.Entity.DocumentPropertyValueLinkGroupId = value;
				
				_documentPropertyValueLinkGroupId = value;
			}
         }
		/// <summary>
        ///		Gets or sets the DocumentPropertyValueId property.
        ///	</summary>
         public System.Int32 DocumentPropertyValueId
         {
			get { return this._documentPropertyValueId; }
			set 
			{
				if(this.Entity != null)
					this.Entity.DocumentPropertyValueId = value;
				
				_documentPropertyValueId = value;
			}
         }
		#endregion Properties
		
		#region Methods		
		/// <summary>
		/// Load the values from the specified dictionary.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			// A null dictionary leaves the ids unchanged.
			if(values != null)
			{
				// A missing or null entry loads as 0. Other values are converted to Int32 by
				// EntityUtil.ChangeType.
				DocumentPropertyValueLinkGroupId = values["DocumentPropertyValueLinkGroupId"] != null ? (System.Int32)EntityUtil.ChangeType(values["DocumentPropertyValueLinkGroupId"], typeof(System.Int32)) : (int)0;
				DocumentPropertyValueId = values["DocumentPropertyValueId"] != null ? (System.Int32)EntityUtil.ChangeType(values["DocumentPropertyValueId"], typeof(System.Int32)) : (int)0;
			}
		}
		
		/// <summary>
		/// Gets the dictionary object filled with the current values.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary keys match the names that Load reads, so ToDictionary followed by
			// Load gives back the same ids.
			values.Add("DocumentPropertyValueLinkGroupId", DocumentPropertyValueLinkGroupId);
			values.Add("DocumentPropertyValueId", DocumentPropertyValueId);
			return values;
		}
		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Format(
				"DocumentPropertyValueLinkGroupId: {0}{2}DocumentPropertyValueId: {1}{2}", 
				this.DocumentPropertyValueLinkGroupId, this.DocumentPropertyValueId, Environment.NewLine);
		}		
		#endregion Methods
	}
	#endregion DocumentPropertyValueLinkGroupXdocumentPropertyValueKey		

}//End of namespace
