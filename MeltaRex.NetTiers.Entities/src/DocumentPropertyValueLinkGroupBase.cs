using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.Text;
using System.Security.Principal;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// This class is used to represent a row in the [dbo].[Document_Property_Value_Link_Group] table.
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class DocumentPropertyValueLinkGroupBase
		: EntityBase, IDocumentPropertyValueLinkGroup, IEntityId<DocumentPropertyValueLinkGroupKey>, IEntity, System.IComparable, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		private DocumentPropertyValueLinkGroupEntityData entityData;
		private DocumentPropertyValueLinkGroupEntityData _originalData;
		private DocumentPropertyValueLinkGroupEntityData backupData;
		private string entityTrackingKey;
		
		[NonSerialized]
		private TList<DocumentPropertyValueLinkGroup> parentCollection;
		
		private bool inTxn = false;
		#endregion

		#region Constructors
		///<summary>
		/// Creates a new <see cref="DocumentPropertyValueLinkGroupBase"/> instance.
		///</summary>
		public DocumentPropertyValueLinkGroupBase()
		{
			this.entityData = new DocumentPropertyValueLinkGroupEntityData();
			this.backupData = null;
		}
		
		///<summary>
		/// Creates a new <see cref="DocumentPropertyValueLinkGroupBase"/> instance.
		///</summary>
		///<param name="_name"></param>
		public DocumentPropertyValueLinkGroupBase(System.String _name)
		{
			this.entityData = new DocumentPropertyValueLinkGroupEntityData();
			this.backupData = null;

			// Setting Name through the property runs the same change events as any later edit.
			this.Name = _name;
		}
		
		///<summary>
		/// A simple factory method to create a new <see cref="DocumentPropertyValueLinkGroup"/> instance.
		///</summary>
		///<param name="_name"></param>
		public static DocumentPropertyValueLinkGroup CreateDocumentPropertyValueLinkGroup(System.String _name)
		{
			DocumentPropertyValueLinkGroup newDocumentPropertyValueLinkGroup = new DocumentPropertyValueLinkGroup();
			newDocumentPropertyValueLinkGroup.Name = _name;
			return newDocumentPropertyValueLinkGroup;
		}
		#endregion

		#region Properties		
			
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		 	
		[Required(ErrorMessage = "Id is required")]
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id;
			}
			
			set
			{
				// Assigning the current value returns at once, so no events fire and the state
				// does not change.
				if ( entityData.Id == value )
					return;

							
				OnPropertyChanging("Id");				
				OnColumnChanging(DocumentPropertyValueLinkGroupColumn.Id, entityData.Id);
				entityData.Id = value;
				// The key object is kept in step with the column, so EntityId reflects a changed
				// Id. Reading EntityId here creates the key if it does not exist yet.
				this.EntityId.Id = value;
				// Only Unchanged moves to Changed. Added and Deleted are left as they are, so a
				// new row stays an insert.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueLinkGroupColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 500)]	 		
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			
			set
			{
				if ( entityData.Name == value )
					return;

							
				OnPropertyChanging("Name");				
				OnColumnChanging(DocumentPropertyValueLinkGroupColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueLinkGroupColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		
		///<summary>
		/// Gets DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection 
		///</summary>
		[Bindable(true)]
		public virtual TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
		{
			get
			{
				return entityData.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection;
			}
			set
			{
				entityData.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = value;
			}
		}
		
		// Many to Many
		///<summary>
		/// Gets DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
		///</summary>
		[Bindable(true)]
		public virtual TList<DocumentPropertyValue> DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
		{
			get
			{
				return entityData.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue;
			}
			set
			{
				entityData.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = value;
			}
		}
		#endregion	
		
		#region Data Properties (Bases Only)
		/// <summary>
		///  Adds the validation rules of this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			
			// Name is limited to 500 characters, matching the length given in the DataObjectField
			// attribute.
			ValidationRules.AddRule(
				Validation.CommonRules.StringMaxLength, 
				new Validation.CommonRules.MaxLengthRuleArgs("Name", "Name", (500)));
			
		}
		
		/// <summary>
		///		Gets the name of the table associated with this business entity object.
		/// <summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Value_Link_Group"; }
		}
		
		/// <summary>
		///		Gets the list of table columns associated with this business entity object.
		/// <summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] {"Id", "Name"}; }
		}
		#endregion 

		#region ICancelAddNew Interface Implementation (Bases Only)
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Called by the EntityMulticastDelegate and fires the CancelAddNew event handler
		/// </summary>
		public void OnCancelAddNew()
		{
			// CancelAddNew is not raised while entity events are suppressed.
			if(SuppressEntityEvents == false)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if ((handler != null))
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region IEditableObject Interface
		/// <summary>
		/// Copies the current values of this object into the backup data store.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			//push a copy of the current properties into memory.
			if (!inTxn)
			{
				backupData = this.entityData.Clone() as DocumentPropertyValueLinkGroupEntityData;
				inTxn = true;
			}
		}
        
		/// <summary>
		/// Replaces the data in the current entityData structure with the 
		/// data within the backup buffer. (this method is called as part of the .CancelEdit call)		
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				//Replace myself with my copy.
				entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row that data binding added and then cancelled is removed from its parent
				// list, so the cancelled new row does not stay in the list.
				if (bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove((DocumentPropertyValueLinkGroup)(object)this);
				}
			}
		}

		/// <summary>
		/// Removes the backup copy of the data that was made when the BeginEdit method was called (this method is called as part of the .EndEdit call).
		/// </summary>
		/// <remarks>EntityState maybe changed, depending on IsDirty.</remarks>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

				// State changes only when the data is dirty. A new bound row becomes Added; an
				// existing Unchanged row becomes Changed.
				if (this.IsDirty)
				{
					if (bindingIsNew)
					{
						// Change our EntityState to Added
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}

				// make sure this is false
				bindingIsNew = false;

				inTxn = false;
			}
		}

		#endregion

		#region IEntity Members

		/// <summary>
		/// Gets or sets the parent collection of the <see cref="DocumentPropertyValueLinkGroup"/> entity.
		/// </summary>
		/// <value>the parent collection of the <see cref="DocumentPropertyValueLinkGroup"/> entity.</value>
		[XmlIgnore, Browsable(false)]
		public override Object ParentCollection
		{
			get { return parentCollection; }
            // A value that is not a list of this entity type is stored as null.
            set { parentCollection = value as TList<DocumentPropertyValueLinkGroup>;}
		}
		#endregion
		
		#region Misc.

		#region OnEntityChanged
		private void OnEntityChanged()
		{
			// Parent notification is held back while an edit session is open or events are
			// suppressed, and when there is no parent list.
			if ( SuppressEntityEvents == false && inTxn == false && parentCollection != null )
			{
				parentCollection.EntityChanged(this as DocumentPropertyValueLinkGroup);
			}
		}
		#endregion
		
		/// <summary>
		/// Creates and returns a copy of the current entity.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueLinkGroup"/> entity.</returns>		
		protected virtual DocumentPropertyValueLinkGroup Copy(IDictionary existingCopies)
		{
			// A null dictionary starts a fresh copy graph. Callers that share one dictionary
			// across several entities get shared copies for objects they have in common.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
						
			DocumentPropertyValueLinkGroup copy = new DocumentPropertyValueLinkGroup();
			// The copy is registered before its child collections are copied, so a child that
			// points back to this entity finds this copy in the dictionary and does not start a
			// new one. If this entity is already a key in the dictionary, Add throws.
			existingCopies.Add(this, copy);
			copy.SuppressEntityEvents = true;
				// Properties are assigned while events are suppressed, so the copy raises no
				// ColumnChanging, ColumnChanged or PropertyChanged events and does not notify any
				// parent collection.
				copy.Id = this.Id;
				copy.Name = this.Name;
				copy.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = (TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>)MakeCopyOf(DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, existingCopies);
				copy.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = (TList<DocumentPropertyValue>)MakeCopyOf(DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, existingCopies);
			// EntityState is copied only after the setters have run. A setter can move the state
			// from Unchanged to Changed, so copying it earlier would let that change overwrite the
			// source's state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a deep copy (clone) of the current entity.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueLinkGroup"/> entity.</returns>
		public virtual DocumentPropertyValueLinkGroup Copy()
		{
			return Copy(null);
		}
		
		public object Clone()
		{
			return Copy(null);
		}
		
				
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			if (x is ICloneable) return ((ICloneable)x).Clone();
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// ICloneableEx is tried first so the shared dictionary reaches nested collections and
		/// shared objects are copied once. Plain ICloneable is the fallback and does not receive
		/// the dictionary.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			if (x is ICloneableEx) return ((ICloneableEx)x).Clone(existingCopies);
			if (x is ICloneable) return ((ICloneable)x).Clone();
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Creates a deep copy (clone) of the current entity.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueLinkGroup"/> entity.</returns>
		public virtual DocumentPropertyValueLinkGroup DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyValueLinkGroup>(this as DocumentPropertyValueLinkGroup);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Cancel any changes made to the entity
		/// </summary>
		public override void CancelChanges()
		{
			// Any open edit is rolled back first. The working data is then reset to a copy of the
			// data saved by the last AcceptChanges, or to empty data if none was saved.
			IEditableObject obj = this as IEditableObject;
			obj.CancelEdit();

			this.entityData = null;

			if (_originalData != null)
			{
				// A clone is used so that later edits do not change the saved original.
				this.entityData = _originalData.Clone() as DocumentPropertyValueLinkGroupEntityData;
			}
			else
			{
				this.entityData = new DocumentPropertyValueLinkGroupEntityData();
			}
		}
		
		/// <summary>
		/// Accepts/commits the changes made to the entity.
		/// </summary>
		public override void AcceptChanges()
		{
			// After the base class commits, a snapshot of the current data becomes the baseline
			// for HasDataChanged and IsPropertyChanged.
			base.AcceptChanges();
			_originalData = null;
			_originalData = entityData.Clone() as DocumentPropertyValueLinkGroupEntityData;
		}
		
		/// <summary>
		/// Determines whether the specific property has been changed.
		/// </summary>
		/// <returns>True if the specified column was changed; otherwise false.</returns>
		public bool IsPropertyChanged(DocumentPropertyValueLinkGroupColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentPropertyValueLinkGroupColumn.Id:
					return !(entityData.Id == _originalData.Id);
				case DocumentPropertyValueLinkGroupColumn.Name:
					return !(entityData.Name == _originalData.Name);
			}

			return false;
		}
		/// <summary>
		/// Determines whether the specific property has been changed.
		/// </summary>
		/// <returns>True if the specified column was changed; otherwise false.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyValueLinkGroupColumn >(columnName));
		}
		
		/// <summary>
		/// Determines whether this instance has been changed.
		/// </summary>
		/// <returns>True if this instance has been changed; otherwise False.</returns>
		public bool HasDataChanged()
		{
			bool retVal = _originalData == null;
			
			retVal = retVal || !(entityData.Id == _originalData.Id);
			retVal = retVal || !(entityData.Name == _originalData.Name);
			
			return retVal;
		}
		
		/// <summary>
		/// Creates and returns a copy of the entity in its original state.
		/// </summary>
		/// <remarks>
		/// If the entity has no original state, then this returns a clone of the current entity.
		/// </remarks>
		/// <returns><see cref="DocumentPropertyValueLinkGroup"/></returns>
		public DocumentPropertyValueLinkGroup GetOriginalEntity()
		{
			// Only Name is taken from the saved data. Otherwise a full clone of the current entity
			// is returned.
			if (_originalData != null)
				return DocumentPropertyValueLinkGroup.CreateDocumentPropertyValueLinkGroup(_originalData.Name);
			else
				return (DocumentPropertyValueLinkGroup)this.Clone();
		}
		#endregion 

        #region IComparable Members
        /// <summary>
		/// Determines whether the specified object is equal to the current entity.
		/// </summary>
		/// <param name="Object1">The object to compare the current Entity with.</param>
		/// <returns><b>True</b> if the Entities are the same, <b>False</b> otherwise.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and objects of other types are never equal to this entity. The comparison
			// uses only Id and Name.
			if ((Object1 != null) && 
					( Object1 != System.DBNull.Value) && 
					(Object1 is DocumentPropertyValueLinkGroupBase))
			{
				return ValueEquals(this, (DocumentPropertyValueLinkGroupBase)Object1);
			}

			return false;
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// This uses the same fields as ValueEquals, so entities that compare equal get the
			// same hash. A null Name hashes like an empty string.
			return Id.GetHashCode() ^
					((Name == null) ? string.Empty : Name.ToString()).GetHashCode();
		}
		
		/// <summary>
		/// Determines whether this instance is equal to the specified type.
		/// </summary>
		/// <param name="toObject">The object to compare this type to.</param>
		/// <returns>True if equal; False otherwise.</returns>
		public virtual bool Equals(DocumentPropertyValueLinkGroupBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}

			return DocumentPropertyValueLinkGroupBase.ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares the values of two objects to determine if they match.
		/// </summary>
		/// <param name="Object1">The first object to use in the comparison.</param>
		/// <param name="Object2">The second object to use in the comparison.</param>
		/// <returns>True if the two objects have the same value; otherwise False.</returns>
		public static bool ValueEquals(DocumentPropertyValueLinkGroupBase Object1, DocumentPropertyValueLinkGroupBase Object2)
		{
			// Two null arguments are equal, and exactly one null argument is not.
			if (Object1 == null && Object2 == null) return true;
			if ((Object1 == null) ^ (Object2 == null)) return false;

			bool tmp;

			bool equal = true;
			tmp = (Object1.Id == Object2.Id);
			equal = equal && tmp;
			// Two null Names count as equal, while a null and a non-null Name do not. Id must also
			// match.
			if (Object1.Name != null && Object2.Name != null)
			{
				tmp = (Object1.Name == Object2.Name);
				equal = equal && tmp;
			}
			else if (Object1.Name == null ^ Object2.Name == null)
			{
				equal = false;
			}

			return equal;
		}
		
		public virtual int CompareTo(object obj)
		{
			
			throw new NotSupportedException();
			
		}
		#endregion
		
		#region IComponent Members		
		/// <summary>
		/// Gets or sets the site of the <see cref="DocumentPropertyValueLinkGroup"/> entity. 
		/// </summary>
		/// <value>The site of the <see cref="DocumentPropertyValueLinkGroup"/> entity.</value>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site { get; set; }
		#endregion
		
		#region IDisposable Members
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the entity
		/// </summary>
		public virtual void Dispose()		
		{
			// The parent link is dropped before the Disposed event is raised, so handlers see an
			// entity that is already detached.
			this.parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}
					
		/// <summary>
		/// Releases the resources associated with this object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region IEntityId<DocumentPropertyValueLinkGroupKey> Members
		private DocumentPropertyValueLinkGroupKey _entityId;
		
		/// <summary>
		/// Gets the EntityId for this instance.
		/// </summary>
		/// <value>The EntityId</value>
		[XmlIgnore]
		public virtual DocumentPropertyValueLinkGroupKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					_entityId = new DocumentPropertyValueLinkGroupKey(this);
				}

				return _entityId;
			}
			set
			{
				// An assigned key is pointed back at this entity so that the key and its owner
				// stay linked.
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
		#region IEntity Members		
		/// <summary>
		/// Gets or sets the EntityState enumeration for this entity (Added, Changed, Deleted, Unchanged) 
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value;}
		}

		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey 
		{
			get
			{
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DocumentPropertyValueLinkGroup").Append("|").Append( this.Id.ToString()).ToString();
				
				return entityTrackingKey;
			}
			
			set
			{
				// Null is ignored, so the cached key can be replaced but not cleared through this
				// setter.
				if(value != null)
					entityTrackingKey = value;
			}
		}


		#endregion

		#region DocumentPropertyValueLinkGroupEntityData nested class
		/// <summary>
		/// Holds the data of a <see cref="DocumentPropertyValueLinkGroup"/> entity.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueLinkGroupEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// Id : 
			/// </summary>
			public System.Int32 Id;
			
			/// <summary>
			/// Name : 
			/// </summary>
			public System.String Name = null;
			
			private TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> _documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueLinkGroupId;
			
			/// <summary>
			/// Gets or sets the DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection.
			/// </summary>
			public TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
			{
				get
				{
					// The list is created on first read, so callers never see null from this
					// getter.
					if (_documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueLinkGroupId == null)
					{
						_documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueLinkGroupId = new TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>();
					}

					return _documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueLinkGroupId;
				}
				set { _documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueLinkGroupId = value; }
			}
			
			private TList<DocumentPropertyValue> documentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue;
			
			/// <summary>
			/// Gets or sets the DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue.
			/// </summary>
			public TList<DocumentPropertyValue> DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
			{
				get
				{
					// The list is created on first read, in the same way as the link collection.
					if (documentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue == null)
					{
						documentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue = new TList<DocumentPropertyValue>();
					}

					return documentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue;
				}
				set { documentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue = value; }
			}
			
			/// <summary>
			/// Creates a new <see cref="DocumentPropertyValueLinkGroupEntityData"/> instance.
			/// </summary>
			public DocumentPropertyValueLinkGroupEntityData()
			{
			}
			
			/// <summary>
			/// Creates a copy of the current data.
			/// </summary>
			public Object Clone()
			{
				DocumentPropertyValueLinkGroupEntityData _tmp = new DocumentPropertyValueLinkGroupEntityData();
				
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				
				// Collections that were never read are not copied, so cloning does not create
				// empty lists. Reading the public property would create one.
				if (this._documentPropertyValueLinkGroupXdocumentPropertyValueDocumentPropertyValueLinkGroupId != null)
					_tmp.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = (TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>) DocumentPropertyValueLinkGroupBase.MakeCopyOf(this.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection); 
				if (this.documentPropertyValueIdDocumentPropertyValueCollectionFromDocumentPropertyValueLinkGroupXdocumentPropertyValue != null)
					_tmp.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = (TList<DocumentPropertyValue>) DocumentPropertyValueLinkGroupBase.MakeCopyOf(this.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue); 
				
				// The copy keeps the state of the source, not the Added default of a new data
				// object.
				_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}
			
			/// <summary>
			/// Creates a copy of the current data, reusing already copied objects.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
					
				DocumentPropertyValueLinkGroupEntityData _tmp = new DocumentPropertyValueLinkGroupEntityData();
				
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				
				// The getters create empty lists when none exist, so a copy made this way always
				// has both collections.
				_tmp.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection = (TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>) DocumentPropertyValueLinkGroupBase.MakeCopyOf(this.DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection, existingCopies); 
				_tmp.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue = (TList<DocumentPropertyValue>) DocumentPropertyValueLinkGroupBase.MakeCopyOf(this.DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue, existingCopies); 
				
				_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}
			
			/// <summary>
			/// New data starts as Added, so a newly constructed entity is treated as an insert
			/// until its state is set otherwise.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// Gets or sets the state of the data.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion

		#region GetPropertyValues
		/// <summary>
		/// Gets the property name and property value pairs of this instance.
		/// </summary>
		public override string ToString()
		{

			// Placeholders are ordered 3, 2, 0, 1, 4. For Id 7 and Name "A" the output is the type
			// name, a newline, "- Id: 7", a newline, "- Name: A", a newline, and then an error
			// line only when Error is non-empty.
			return String.Format(CultureInfo.InvariantCulture, "{3}{2}- Id: {0}{2}- Name: {1}{2}{4}",
				this.Id, (this.Name == null) ? string.Empty : this.Name.ToString(), Environment.NewLine, GetType(), Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));

		}
		#endregion

		#region Events trigger
		/// <summary>
		/// Occurs when the value for a specified column is being changed.
		/// </summary> 
		[field:NonSerialized]
		public event DocumentPropertyValueLinkGroupEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when the value for a specified column has been changed.
		/// </summary> 
		[field:NonSerialized]
		public event DocumentPropertyValueLinkGroupEventHandler ColumnChanged;
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The column.</param> 
		public virtual void OnColumnChanging(DocumentPropertyValueLinkGroupColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueLinkGroupColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param> 
		public virtual void OnColumnChanging(DocumentPropertyValueLinkGroupColumn column, object value)
		{
			// A tracked entity that is not new is dropped from the entity manager before it
			// changes, unless the manager is set to track changed entities. This uses the cached
			// tracking key field, not the property.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);

			// Changing handlers are skipped when events are suppressed, but the tracking step
			// above still runs.
			if (this.SuppressEntityEvents == false)
			{
				DocumentPropertyValueLinkGroupEventHandler handler = this.ColumnChanging;
				if (handler != null)
					handler(this, new DocumentPropertyValueLinkGroupEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueLinkGroupColumn column, object value)
		{
			// The parent list is notified only after ColumnChanged handlers have run, and neither
			// happens while events are suppressed.
			if (this.SuppressEntityEvents == false)
			{
				DocumentPropertyValueLinkGroupEventHandler handler = this.ColumnChanged;
				if (handler != null)
					handler(this, new DocumentPropertyValueLinkGroupEventArgs(column, value));

				OnEntityChanged();
			}
		}
		#endregion
	}
	
	#region DocumentPropertyValueLinkGroupEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary> 	
	public class DocumentPropertyValueLinkGroupEventArgs : System.EventArgs
	{
		private DocumentPropertyValueLinkGroupColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupEventArgs class.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPropertyValueLinkGroupEventArgs(DocumentPropertyValueLinkGroupColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupEventArgs class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public DocumentPropertyValueLinkGroupEventArgs(DocumentPropertyValueLinkGroupColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public DocumentPropertyValueLinkGroupColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get {return value;}
		}
	}
	#endregion
	
	#region DocumentPropertyValueLinkGroupComparer class
	/// <summary>
	/// Compare two instances of the DocumentPropertyValueLinkGroup class.
	/// </summary>
	public class DocumentPropertyValueLinkGroupComparer : System.Collections.Generic.IComparer<DocumentPropertyValueLinkGroup>
	{
		/// <summary>
		/// Without a column argument, this holds the first column, Id.
		/// </summary>
		DocumentPropertyValueLinkGroupColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupComparer class.
		/// </summary>
		public DocumentPropertyValueLinkGroupComparer()
		{
			this.whichComparison = DocumentPropertyValueLinkGroupColumn.Id;
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueLinkGroupComparer class.
		/// </summary>
		/// <param name="column">The column to compare by.</param>
		public DocumentPropertyValueLinkGroupComparer(DocumentPropertyValueLinkGroupColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		public bool Equals(DocumentPropertyValueLinkGroup a, DocumentPropertyValueLinkGroup b)
		{
			// Two entities count as equal when the selected column compares equal, not when all
			// fields match.
			return Compare(a, b) == 0;
		}
		
		
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <param name="entity">The entity to hash.</param>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
		public int GetHashCode(DocumentPropertyValueLinkGroup entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		public int Compare(DocumentPropertyValueLinkGroup a, DocumentPropertyValueLinkGroup b)
		{
			// Handle comparison for each of the available properties / columns
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the comparision type.
		/// </summary>
		/// <value>The comparison type.</value>
		public DocumentPropertyValueLinkGroupColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
	}
	#endregion
}
