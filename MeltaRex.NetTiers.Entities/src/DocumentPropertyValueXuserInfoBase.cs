using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a Document_Property_ValueXUser_Info object.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentPropertyValueXuserInfoBase : EntityBase, IDocumentPropertyValueXuserInfo, IEntityId<DocumentPropertyValueXuserInfoKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	#region Event
		
	#region CancelAddNew
	/// <summary>
	/// Represents the method that will handle the cancellation of AddNew.
	/// </summary>
	public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	#endregion
	
	/// <summary>
	/// Occurs when the DocumentPropertyValueXuserInfo is changing.
	/// </summary>
	[field:NonSerialized]
	public event DocumentPropertyValueXuserInfoEventHandler ColumnChanging;
	/// <summary>
	/// Occurs when the DocumentPropertyValueXuserInfo is changed.
	/// </summary>
	[field:NonSerialized]
	public event DocumentPropertyValueXuserInfoEventHandler ColumnChanged;
	
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueXuserInfoBase"/> instance.
		/// </summary>
		public DocumentPropertyValueXuserInfoBase()
		{
			entityData = new DocumentPropertyValueXuserInfoEntityData();
			backupData = null;
		}


		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueXuserInfo"/> instance.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		public DocumentPropertyValueXuserInfoBase(System.Int32 _valueId, System.Int16 _userId)
		{
			entityData = new DocumentPropertyValueXuserInfoEntityData();
			backupData = null;

			this.ValueId = _valueId;
			this.UserId = _userId;
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueXuserInfo"/> instance.
		/// </summary>
		public static DocumentPropertyValueXuserInfo CreateDocumentPropertyValueXuserInfo(System.Int32 _valueId, System.Int16 _userId)
		{
			DocumentPropertyValueXuserInfo newInstance = new DocumentPropertyValueXuserInfo();
			newInstance.ValueId = _valueId;
			newInstance.UserId = _userId;
			
			return newInstance;
		}
		
		#endregion Constructors

		#region Properties
		
			
		/// <summary>
		///  Gets or sets the ValueId property. 
		///	 This property is required.
		///  Size: 10, Precision: 0, Scale: 0, IsPrimaryKey: True, IsForeignKey: True, IsIdentity: False, IsNullable: False, MaxLength: 2147483647
		///  Table: <c>Document_Property_ValueXUser_Info</c>, Column: <c>ValueId</c>
        ///  PropertyName: <c>ValueId</c>, MemberName: <c>_valueId</c>, DataType: <c>System.Int32</c>, DbType: <c>Int32</c>
		/// </summary>
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage="ValueId is required")]
		[Bindable(BindableSupport.Yes)]
        [Description("")]
		public virtual System.Int32 ValueId
		{
			get { return entityData.ValueId; }
			set
			{
				// Setting the same value returns here, so no events fire and an Unchanged entity
				// is not marked as Changed.
				if (entityData.ValueId == value) return;
				
				OnPropertyChanging("ValueId");
				// ColumnChanging receives the value before assignment, while ColumnChanged below
				// receives the value after it.
				OnColumnChanging(DocumentPropertyValueXuserInfoColumn.ValueId, entityData.ValueId);
				entityData.ValueId = value;
				// Keeps the key object in step with the field. The key setter writes back into
				// this property, but that call finds the value already equal and returns at the
				// first line, so there is no loop.
				EntityId.ValueId = value;
				// Only Unchanged moves to Changed. Added and other states are left as they are, so
				// a new row stays an insert.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueXuserInfoColumn.ValueId, entityData.ValueId);
				OnPropertyChanged("ValueId");
			}
		}
			
		/// <summary>
		///  Gets or sets the original ValueId property. 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Int32 OriginalValueId
		{
			get { return entityData.OriginalValueId; }
			set { entityData.OriginalValueId = value; }
		}
					
		/// <summary>
		///  Gets or sets the UserId property. 
		///	 This property is required.
		///  Size: 5, Precision: 0, Scale: 0, IsPrimaryKey: True, IsForeignKey: True, IsIdentity: False, IsNullable: False, MaxLength: 2147483647
		///  Table: <c>Document_Property_ValueXUser_Info</c>, Column: <c>UserId</c>
        ///  PropertyName: <c>UserId</c>, MemberName: <c>_userId</c>, DataType: <c>System.Int16</c>, DbType: <c>Int16</c>
		/// </summary>
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage="UserId is required")]
		[Bindable(BindableSupport.Yes)]
        [Description("")]
		public virtual System.Int16 UserId
		{
			get { return entityData.UserId; }
			set
			{
				// Setting the same value returns here, so no events fire and the state is not
				// touched.
				if (entityData.UserId == value) return;
				
				OnPropertyChanging("UserId");
				OnColumnChanging(DocumentPropertyValueXuserInfoColumn.UserId, entityData.UserId);
				entityData.UserId = value;
				// Keeps the key object in step. The write-back from the key ends at the equality
				// check above.
				EntityId.UserId = value;
				// As for ValueId, only Unchanged becomes Changed.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueXuserInfoColumn.UserId, entityData.UserId);
				OnPropertyChanged("UserId");
			}
		}
			
		/// <summary>
		///  Gets or sets the original UserId property. 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Int16 OriginalUserId
		{
			get { return entityData.OriginalUserId; }
			set { entityData.OriginalUserId = value; }
		}
					
		/// <summary>
		///  Gets or sets the ValueIdSource property. 
		///  MemberName: <c>_valueIdSource</c>
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyValue ValueIdSource
		{
			get { return entityData.ValueIdSource; }
			set { entityData.ValueIdSource = value; }
		}
		
		/// <summary>
		///  Gets or sets the UserIdSource property. 
		///  MemberName: <c>_userIdSource</c>
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual UserInfo UserIdSource
		{
			get { return entityData.UserIdSource; }
			set { entityData.UserIdSource = value; }
		}
		
		#region Validation Methods
		
		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
		/// <remarks>
		/// The validation rules are accessible and configurable through the <see cref="EntityBase.ValidationRules"/> property (i.e. this.ValidationRules)
		/// Typical validation rules to add are:
		/// <list type="table">
		///		<item>
		///			<term><code>this.ValidationRules.AddRule()</code></term>
		///			<description>Adds user-specified validation rule.</description>
		///		</item>
		///     <item>
		///			<term><code>this.ValidationRules.AddRequiredRule()</code></term>
		///			<description>Adds a 'required field' rule (e.g. for not null columns).</description>
		///		</item>
		///     <item>
		///			<term><code>this.ValidationRules.AddMaxLengthRule()</code></term>
		///			<description>Adds a 'maximum field length' rule (e.g. for character-base columns of restricted length).</description>
		///		</item>
		///	</list>
		/// </remarks>
		protected override void AddValidationRules()
		{
		}
		
		#endregion //Validate

		/// <summary>
		/// Gets a value indicating the table name associated with the current entity. This property returns <c>Document_Property_ValueXUser_Info</c>.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_ValueXUser_Info"; }
		}
		
		/// <summary>
		/// Gets a list of key columns associated with the current entity. 
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "ValueId", "UserId" }; }
		}
		#endregion

		#region Events

		#region CancelAddNew event
		/// <summary>
		/// Occurs when the AddNew is cancelled.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			if (this.SuppressEntityEvents)
			{
				return;
			}
			CancelAddNewEventHandler handler = CancelAddNew;
			if (handler != null)
			    {
				handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#endregion

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The snapshot is taken only on the first BeginEdit. Repeated BeginEdit calls from
				// binding keep the first snapshot, so CancelEdit rolls back to the state before
				// any edit began.
				backupData = entityData.Clone() as DocumentPropertyValueXuserInfoEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the whole data object, including EntityState and the source references,
				// not only the key fields.
				entityData = backupData;
				backupData = null;
				inTxn = false;

    			// A row created through binding AddNew is taken out of its parent collection when
    			// its first edit is cancelled.
    			if (bindingIsNew)
    			{
    				if (this.parentCollection != null) 
						this.parentCollection.Remove((DocumentPropertyValueXuserInfo)this);
    			}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// An entity that is not dirty keeps its state and its bindingIsNew flag is still
				// cleared below.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						// A dirty row that came from AddNew becomes Added, so it is inserted
						// rather than updated.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) 
						this.EntityState = EntityState.Changed;
				}

				// Cleared on every EndEdit, so a later CancelEdit never removes the row from its
				// collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region Misc

		/// <summary>
		/// Gets the parent collection of this object.
		/// </summary>
		/// <value>The parent collection.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Anything that is not a TList of this entity type is stored as null.
			set { parentCollection = value as TList<DocumentPropertyValueXuserInfo>; }
		}

		private void OnEntityChanged()
		{
			if (this.SuppressEntityEvents)
			{
				return;
			}
			
			// While an edit is open, the parent collection is not told of changes; it hears only
			// of changes made outside an edit.
			if (!inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentPropertyValueXuserInfo);
			}
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueXuserInfo"/> object that is a copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">A list of existing copies. This is used to retain the relationship after cloning to multiple target objects.</param>
		/// <returns>A new <see cref="DocumentPropertyValueXuserInfo"/> object that is a copy of this instance.</returns>
		protected virtual DocumentPropertyValueXuserInfo Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)			
			{
				existingCopies = new Hashtable();
			}
			DocumentPropertyValueXuserInfo copy = new DocumentPropertyValueXuserInfo();
			// The copy is registered before the sources are copied, so a source graph that points
			// back to this entity resolves to this copy instead of cloning again.
			existingCopies.Add(this, copy); //Add reference to existing collection
			// Suppresses the column events while the fields are set. Each setter would otherwise
			// raise events on the new object.
			copy.SuppressEntityEvents = true;
			
			copy.ValueId = this.ValueId;
			copy.OriginalValueId = this.OriginalValueId;
			copy.UserId = this.UserId;
			copy.OriginalUserId = this.OriginalUserId;
			
			// A source that has already been copied in this pass is reused, so shared references
			// stay shared in the copied graph.
			if (this.ValueIdSource != null && existingCopies.Contains(this.ValueIdSource))
				copy.ValueIdSource = existingCopies[this.ValueIdSource] as DocumentPropertyValue;
			else
				copy.ValueIdSource = MakeCopyOf(this.ValueIdSource, existingCopies) as DocumentPropertyValue;
			// Same reuse rule for the user source.
			if (this.UserIdSource != null && existingCopies.Contains(this.UserIdSource))
				copy.UserIdSource = existingCopies[this.UserIdSource] as UserInfo;
			else
				copy.UserIdSource = MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo;

			// The state is copied last, because the setters above may have changed it on the new
			// object.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueXuserInfo"/> object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueXuserInfo"/> object that is a copy of this instance.</returns>
		public virtual DocumentPropertyValueXuserInfo Copy()
		{
			return Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return Copy(null);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;

			// Only the plain Clone is used here, so references shared between objects are not
			// preserved.
			if (x is ICloneable) {
				return ((ICloneable) x).Clone();
			}

			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// This static function takes an object and returns a copy of it, whether it
		/// is `ICloneable` or `IClonableEx`.
		/// Generally, this should be all you need:
		/// var myCopy = MakeCopyOf(x);
		/// If `x` is ICloneableEx (i.e., supports the Clone method with (existingCopies) parameter), then
		/// this is called so that all the sub-objects are preserved. Otherwise, the result
		/// may be a different instance.
		/// If `x` is ICloneable, its Clone method is used.
		public static object MakeCopyOf(object x, IDictionary existingCopies) {

			// A null source copies as null, so Copy needs no separate null branch.
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];

			// ICloneableEx takes priority so the existingCopies map passes down through nested
			// objects. A plain ICloneable loses that map.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}

			if (x is ICloneable)
			return ((ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");

		}

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueXuserInfo"/> object that is a copy of the current instance with a new identity.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueXuserInfo"/> object that is a copy of this instance with a new identity.</returns>
		public virtual DocumentPropertyValueXuserInfo DeepCopy()
		{
			// EntityHelper produces the copy with a new identity, unlike Copy, which keeps the key
			// values and state.
			return EntityHelper.Clone(this as DocumentPropertyValueXuserInfo);
		}
		#endregion
    
		#region Data Properties

		/// <summary>
		/// Cancels the changes made to this instance.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Any open edit is rolled back first, which also clears the backup.
			obj.CancelEdit();
			this.entityData = null;
			
			if (this._originalData != null)
			{
				// Restores a clone of the accepted snapshot, so later edits never change the
				// snapshot itself.
				entityData = _originalData.Clone() as DocumentPropertyValueXuserInfoEntityData;
			}
			else
			{
				// This is to handle the Copy, Clone and DeepCopy methods.
				this.entityData = new DocumentPropertyValueXuserInfoEntityData();
			}
		}
    
		/// <summary>
		/// Accepts the changes made to this instance.
		/// </summary>	
		public override void AcceptChanges()
		{
			// The base accept runs first. The snapshot is taken afterwards, so it holds the state
			// that the base accept left.
			base.AcceptChanges();
			this._originalData = null;
			// A clone, not a reference, so edits after accepting remain detectable against this
			// snapshot.
			this._originalData = this.entityData.Clone() as DocumentPropertyValueXuserInfoEntityData;
		}

		#region Changed Property Members

		/// <summary>
		/// Determines whether the specific property (column) got changed.
		/// </summary>
		/// <returns><c>true</c> if any property (column) got changed, otherwise <c>false</c>.</returns>
		public bool IsPropertyChanged(DocumentPropertyValueXuserInfoColumn column)
		{
		  if (_originalData == null)
		      return true;
		  switch(column)
		  {
			case DocumentPropertyValueXuserInfoColumn.ValueId:
				// Compares against the last accepted snapshot, not against the OriginalValueId
				// field.
				return entityData.ValueId != _originalData.ValueId;
			case DocumentPropertyValueXuserInfoColumn.UserId:
				return entityData.UserId != _originalData.UserId;
		  }
		  return false;
		}
		
		
		/// <summary>
		/// Determines whether the specific property (column) got changed.
		/// </summary>
		/// <returns><c>true</c> if any property (column) got changed, otherwise <c>false</c>.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name is mapped to the enum by name, for example "UserId" to the UserId
			// column.
			DocumentPropertyValueXuserInfoColumn column = EntityHelper.GetEnumValue<DocumentPropertyValueXuserInfoColumn>(columnName);
            return IsPropertyChanged(column);
		}

		/// <summary>
		/// Determines whether the current data has changed or not.
		/// </summary>
		/// <returns><c>true</c> if any data got changed, otherwise <c>false</c>.</returns>
		public bool HasDataChanged() {
		  if (_originalData == null)
		      return true;
		  bool hasChanges = false;
		  
		  // True if either key field differs from the accepted snapshot.
		  hasChanges = hasChanges || entityData.ValueId != _originalData.ValueId;
		  hasChanges = hasChanges || entityData.UserId != _originalData.UserId;
		  return hasChanges;
		}

		#endregion

		#endregion

		#region GetOriginalEntity

		/// <summary>
		/// Gets a clone of the instance that represents the original values.
		/// </summary>
		public DocumentPropertyValueXuserInfo GetOriginalEntity()
		{
		  // Rebuilt from the snapshot's two keys only. Sources, original fields and state are not
		  // carried, and the factory leaves state as Added.
		  if (_originalData != null)
		    return CreateDocumentPropertyValueXuserInfo(_originalData.ValueId, _originalData.UserId); 
		  
		  // With no snapshot, this returns a copy of the current values instead.
		  return this.Clone() as DocumentPropertyValueXuserInfo; // This is to handle the Copy, Clone and DeepCopy methods.
		}
		#endregion
		
		#region ValueEquals Support

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns><c>true</c> if Object is equal to this instance; otherwise, <c>false</c>.</returns>		
		public override bool Equals(object Object1)
		{
		  // DBNull and objects of other types count as not equal instead of throwing.
		  if ((Object1 != null) && (Object1 != System.DBNull.Value) 
						&& (Object1 is DocumentPropertyValueXuserInfoBase))
		  {
			  // Equality rests only on the two key values, so two entities with the same keys are
			  // equal whatever their state or sources.
			  return ValueEquals(this, (DocumentPropertyValueXuserInfoBase)Object1);
		  }
		  else
		  {
		  	return false;
		  }
		}

		/// <summary>
		/// The ToString() method retrieves a string representation of the entity by building it from Name-Value pairs,
		///  usually columns from the underlying table mapping.
		///  Null columns and values are handled gracefully. Empty strings and whitespace, including unicode chars, are preserved.    
		///  <para>
		///  This method is especially useful in debugging scenarios to determine the state of entity's properties.
		///  It has been carefully implemented so that it can handle all sorts of characters that may sabotage your
		///  string otherwise if you were to implement it yourself.
		///  </para>
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// The type name comes first, then one line per key, then an error line only when Error
			// is not empty.
			return string.Format(
				CultureInfo.InvariantCulture,
				"{3}{2}- ValueId: {0}{2}- UserId: {1}{2}{4}",
				this.ValueId, 
				this.UserId, 
				Environment.NewLine,
                this.GetType(),
				(this.Error.Length == 0) ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		/// <summary>
		///  A simple hashing function to return a unique hash code for two integers, the Primary Keys for the entity
		/// </summary>
		/// <returns>An <see cref="Int32"/> hash code based on the PK values.</returns>
		public override int GetHashCode()
		{
			// Hashes the same two keys that Equals compares, so equal entities give equal hashes.
			// Different key pairs may share a hash.
			return ValueId.GetHashCode() ^ UserId.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="DocumentPropertyValueXuserInfoBase"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentPropertyValueXuserInfoBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="DocumentPropertyValueXuserInfoBase"/> to compare.</param> 
		/// <returns><c>true</c> if Object1 is equal to Object2; otherwise, <c>false</c>.</returns>
		public static bool ValueEquals(DocumentPropertyValueXuserInfoBase Object1, DocumentPropertyValueXuserInfoBase Object2)
		{
		  // Two nulls are equal and one null is not. Beyond that, only ValueId and UserId are
		  // compared.
		  if ((Object1 == null) && (Object2 == null))
		  {
			return true;
		  }
		  else if (((Object1 == null) ^ (Object2 == null)))
		  {
			return false;
		  }
		
		  bool equal = true;
    	  if (Object1.ValueId != Object2.ValueId)
				equal = false;
		  if (Object1.UserId != Object2.UserId)
				equal = false;
    	  return equal;
		}
		
		/// <summary>
		/// Determines whether the current <see cref="DocumentPropertyValueXuserInfoBase"/> is equal to Object </summary>
		/// <param name="toObject">The <see cref="DocumentPropertyValueXuserInfoBase"/> to compare with Object.</param>
		/// <returns><c>true</c> if object is equal to the current <see cref="DocumentPropertyValueXuserInfoBase"/>; otherwise, <c>false</c>.</returns>	
		public virtual Boolean Equals(DocumentPropertyValueXuserInfoBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		#endregion

		#region IComponent Members
		private System.ComponentModel.ISite ComponentSite = null;

		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			 get
			{
				return ComponentSite;
			}
    
			 set
			{
				ComponentSite = value;
			}
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Occurs when the Dispose is called.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed ;

		/// <summary>
		/// Releases all resources used by the entity.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is dropped before Disposed fires, so handlers see no collection.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all resources used by the entity.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposed is raised only on an explicit Dispose, never from a finalizer path.
				EventHandler handler = Disposed;
				if(handler != null)
					handler(this,EventArgs.Empty);
			}
		}
		#endregion
		
		#region Entity Key and Source Objects

		/// <summary>
		/// Gets the primary key of this instance.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentPropertyValueXuserInfoKey EntityId
		{
			get
			{
					// Created on first access and bound to this entity, so it starts with the
					// current key values.
					if(_entityId == null)
					{
						_entityId = new DocumentPropertyValueXuserInfoKey(this);
					}
	
					return _entityId;
			}
			set
			{
					// A key assigned here is linked back to this entity, so its setters then write
					// through to the entity.
					if( value != null)
						value.Entity = this;
				
					_entityId = value;
			}
		}	
		#endregion
		
		#region IBase Members

		#region EntityState
		/// <summary>
		/// Gets or sets the entity state which describes the persistence status.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
		  get { return this.entityData.EntityState; }
		  set { entityData.EntityState = value; }
		}

		#endregion

		#region EntityTrackingKey
		
		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{	if(entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPropertyValueXuserInfo")
					.Append("|").Append( this.ValueId.ToString() )
					.Append("|").Append( this.UserId.ToString() ).ToString();
						 
				return entityTrackingKey; 
			}
			set 
			{
				// Null is ignored, so the cached key can only be replaced, never cleared.
				if(value != null)	
					entityTrackingKey = value;
			}
		}
		
		#endregion
		
		#endregion
		
		#region Private Members
		
		private DocumentPropertyValueXuserInfoEntityData entityData;
		private DocumentPropertyValueXuserInfoEntityData _originalData;
		private DocumentPropertyValueXuserInfoEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection and raises no
		/// collection notifications.
		/// </summary>
		[NonSerialized] private TList<DocumentPropertyValueXuserInfo> parentCollection;
		private DocumentPropertyValueXuserInfoKey _entityId;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. It gates the backup and the parent
		/// notifications.
		/// </summary>
		bool inTxn = false;
		
		#endregion
		
		#region Inner Data Struct

		#region DocumentPropertyValueXuserInfoEntityData
	
		/// <summary>
		/// This is the file that stores all properties.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueXuserInfoEntityData : ICloneable, ICloneableEx
		{
			#region Data Properties
			/// <summary>
			/// 
			///  This property is required.
			///  Size: 10, Precision: 0, Scale: 0, IsPrimaryKey: True, IsForeignKey: True, IsIdentity: False, IsNullable: False, MaxLength: 2147483647
			///  Table: <c>Document_Property_ValueXUser_Info</c>, Column: <c>ValueId</c>
			/// </summary>
			public System.Int32 ValueId;					
			/// <summary>
			///  This is a Value Copy of the property.
			/// </summary>
			public System.Int32 OriginalValueId;	
			/// <summary>
			/// 
			///  This property is required.
			///  Size: 5, Precision: 0, Scale: 0, IsPrimaryKey: True, IsForeignKey: True, IsIdentity: False, IsNullable: False, MaxLength: 2147483647
			///  Table: <c>Document_Property_ValueXUser_Info</c>, Column: <c>UserId</c>
			/// </summary>
			public System.Int16 UserId;					
			/// <summary>
			///  This is a Value Copy of the property.
			/// </summary>
			public System.Int16 OriginalUserId;	
			
			/// <summary>
			/// New data starts as Added, so a freshly built entity is an insert until its state is
			/// set otherwise.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			private DocumentPropertyValue _valueIdSource = null;		
			private UserInfo _userIdSource = null;		
			
			/// <summary>
			///  This Source Object is Internal for use in the data layer only
			/// </summary>
			[XmlIgnore][Browsable(false)]
			public virtual DocumentPropertyValue ValueIdSource
			{
				get{ return _valueIdSource; }
				set{ _valueIdSource = value; }
			}
			/// <summary>
			///  This Source Object is Internal for use in the data layer only
			/// </summary>
			[XmlIgnore][Browsable(false)]
			public virtual UserInfo UserIdSource
			{
				get{ return _userIdSource; }
				set{ _userIdSource = value; }
			}

			#endregion

			#region Misc Properties
			
			[XmlIgnore]
			[System.ComponentModel.Browsable(false)]
			public EntityState EntityState{ get{ return currentEntityState; } set{ currentEntityState = value; } }
			
			#endregion
			
			#region ICloneable Members
			/// <summary>
			/// Clones the entity.
			/// </summary>
			public object Clone()
			{
				DocumentPropertyValueXuserInfoEntityData _tmp = new DocumentPropertyValueXuserInfoEntityData();
				_tmp.ValueId = this.ValueId;
				_tmp.OriginalValueId = this.OriginalValueId;
				_tmp.UserId = this.UserId;
				_tmp.OriginalUserId = this.OriginalUserId;
				
				// Without a copies map, each source is cloned on its own, so references shared
				// between sources are not kept.
				if(this.ValueIdSource != null)
					_tmp.ValueIdSource = DocumentPropertyValueXuserInfoBase.MakeCopyOf(this.ValueIdSource) as DocumentPropertyValue;
				if(this.UserIdSource != null)
					_tmp.UserIdSource = DocumentPropertyValueXuserInfoBase.MakeCopyOf(this.UserIdSource) as UserInfo;
				// The state is carried into the clone, so a restored snapshot brings back its
				// persistence state.
				_tmp.EntityState = this.EntityState;		
				return _tmp;
			}

			/// <summary>
			/// Clones the entity.
			/// </summary>			
			public object Clone(IDictionary existingCopies)
			{
				// A null map is replaced with an empty one, so callers may pass null.
				if (existingCopies == null)			
				{
					existingCopies = new Hashtable();
				}
				
				
				DocumentPropertyValueXuserInfoEntityData _tmp = new DocumentPropertyValueXuserInfoEntityData();
				_tmp.ValueId = this.ValueId;
				_tmp.OriginalValueId = this.OriginalValueId;
				_tmp.UserId = this.UserId;
				_tmp.OriginalUserId = this.OriginalUserId;
				
				// A source already in the map is reused. Otherwise it is copied with the same map
				// so nested references resolve.
				if(this.ValueIdSource != null && existingCopies.Contains(this.ValueIdSource))
					_tmp.ValueIdSource = existingCopies[this.ValueIdSource] as DocumentPropertyValue;
				else
					_tmp.ValueIdSource = DocumentPropertyValueXuserInfoBase.MakeCopyOf(this.ValueIdSource, existingCopies) as DocumentPropertyValue;
				if(this.UserIdSource != null && existingCopies.Contains(this.UserIdSource))
					_tmp.UserIdSource = existingCopies[this.UserIdSource] as UserInfo;
				else
					_tmp.UserIdSource = DocumentPropertyValueXuserInfoBase.MakeCopyOf(this.UserIdSource, existingCopies) as UserInfo;
				_tmp.EntityState = this.EntityState;		
				return _tmp;
			}

			#endregion
		}
		#endregion

		#endregion


            #region Changed Event Handler
        
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueXuserInfoColumn column)
		{
		    OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueXuserInfoColumn column)
		{
		    OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column that's changing.</param>
		/// <param name="value">The new value.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueXuserInfoColumn column, object value)
		{
			// The tracking check runs before the suppression check, so a changed, non-Added entity
			// leaves the EntityManager cache even when events are suppressed, for example during
			// Copy. This applies only when TrackChangedEntities is off.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if (this.SuppressEntityEvents)
			{
				return;
			}

			// The handler is read into a local first, so a concurrent unsubscribe cannot cause a
			// null call.
			DocumentPropertyValueXuserInfoEventHandler handler = ColumnChanging;
			if( handler != null )
				handler(this, new DocumentPropertyValueXuserInfoEventArgs(column, value));
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		/// <param name="value">The new value.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueXuserInfoColumn column, object value)
		{
			if (this.SuppressEntityEvents)
			{
				return;
			}

			DocumentPropertyValueXuserInfoEventHandler handler = ColumnChanged;
			if( handler != null )
				handler(this, new DocumentPropertyValueXuserInfoEventArgs(column, value));
			// The parent collection is notified after the ColumnChanged handlers have run, and
			// only when events are not suppressed.
			OnEntityChanged();
		}
		
		#endregion


	}

	#region DocumentPropertyValueXuserInfoEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class DocumentPropertyValueXuserInfoEventArgs : System.EventArgs
	{
        private DocumentPropertyValueXuserInfoColumn column;
		private object value;
		
        /// <summary>
        /// Initializes a new instance of the DocumentPropertyValueXuserInfoEventArgs class.
        /// </summary>
        /// <param name="column">One of the DocumentPropertyValueXuserInfoColumn values.</param>
		public DocumentPropertyValueXuserInfoEventArgs(DocumentPropertyValueXuserInfoColumn column)
		{
			this.column = column;
		}
		
        /// <summary>
        /// Initializes a new instance of the DocumentPropertyValueXuserInfoEventArgs class.
        /// </summary>
        /// <param name="column">One of the DocumentPropertyValueXuserInfoColumn values.</param>
        /// <param name="value">The value of the column.</param>
		public DocumentPropertyValueXuserInfoEventArgs(DocumentPropertyValueXuserInfoColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column that was affected.
		/// </summary>
		public DocumentPropertyValueXuserInfoColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// Gets the value of the column.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
	#endregion


	#region DocumentPropertyValueXuserInfoComparer
	/// <summary>
	/// Comparer class for DocumentPropertyValueXuserInfo
	/// </summary>
	public class DocumentPropertyValueXuserInfoComparer : System.Collections.Generic.IComparer<DocumentPropertyValueXuserInfo>
	{		
		DocumentPropertyValueXuserInfoColumn whichComparison;
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoComparer"/> class.
		/// </summary>
		public DocumentPropertyValueXuserInfoComparer() 
		{
			this.whichComparison = DocumentPropertyValueXuserInfoColumn.ValueId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoComparer"/> class.
		/// </summary>
		public DocumentPropertyValueXuserInfoComparer(DocumentPropertyValueXuserInfoColumn column)
		{
			// With the parameterless constructor the comparison column is the first one,
			// ValueId.
			this.whichComparison = column;
		}

		#region IComparer<DocumentPropertyValueXuserInfo> Members

		/// <summary>
		/// Determines whether two entities are equal.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns>
		/// 	<c>true</c> if the specified entities are equal; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(DocumentPropertyValueXuserInfo a, DocumentPropertyValueXuserInfo b)
		{
			// Equal here means equal on the chosen column only, not on the whole key.
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns></returns>
		public int GetHashCode(DocumentPropertyValueXuserInfo entity)
		{
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two entities.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns></returns>
		public int Compare(DocumentPropertyValueXuserInfo a, DocumentPropertyValueXuserInfo b)
		{
			// Compares by the property whose name matches the chosen column.
			EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a, b);
		}		
		
		#endregion
		
		
		/// <summary>
		/// Gets or sets the compare method.
		/// </summary>
		/// <value>The compare method.</value>
		public DocumentPropertyValueXuserInfoColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion
	
	#region DocumentPropertyValueXuserInfoKey
	/// <summary>
	/// Wraps the unique identifier values for the <c>DocumentPropertyValueXuserInfo</c> object.
	/// </summary>
	[Serializable]
    [CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfoKey : EntityKeyBase
	{		
		#region Constructors
		/// <summary>
		/// 
		/// </summary>
		public DocumentPropertyValueXuserInfoKey()
		{}
		
		/// <summary>
		/// 
		/// </summary>
		public DocumentPropertyValueXuserInfoKey(DocumentPropertyValueXuserInfoBase entity)
		{
			// The entity is linked before the keys are copied, so these assignments write back
			// into the entity. This has no effect because the values are already equal.
			this.Entity = entity;
			if( entity != null )
			{
				this.ValueId = entity.ValueId;
				this.UserId = entity.UserId;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public DocumentPropertyValueXuserInfoKey(System.Int32 _valueId, System.Int16 _userId)
		{			
			// No entity is linked here, so the key stands alone and its setters change only the
			// key.
			this.ValueId = _valueId;
			this.UserId = _userId;
		}
		#endregion Constructors
		
		#region Properties
		
		private DocumentPropertyValueXuserInfoBase _entity;
		private System.Int32 _valueId;
		private System.Int16 _userId;
		
		#endregion
		
		#region Accessors / Properties

		/// <summary>
		/// 
		/// </summary>
		public DocumentPropertyValueXuserInfoBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.Int32 ValueId
		{
			get { return this._valueId; }
			set
			{
				// A linked key writes through to its entity, which raises that entity's change
				// events and state update.
				if( this.Entity != null )
					this.Entity.ValueId = value;
				this._valueId = value;				
			}
		}					
		
		/// <summary>
		/// 
		/// </summary>
		public System.Int16 UserId
		{
			get { return this._userId; }
			set
			{
				if( this.Entity != null )
					this.Entity.UserId = value;
				this._userId = value;				
			}
		}					
		
		#endregion Accessors

		#region Methods
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="values"></param>
		public override void Load(System.Collections.IDictionary values)
		{
			if( values != null )
			{
				// A missing or null entry loads as 0. Other values are converted with
				// EntityUtil.ChangeType, for example the string "7" becomes 7.
				this.ValueId = values["ValueId"] != null ? (System.Int32 ) EntityUtil.ChangeType(values["ValueId"], typeof(System.Int32)) : (int)0;
				this.UserId = values["UserId"] != null ? (System.Int16 ) EntityUtil.ChangeType(values["UserId"], typeof(System.Int16)) : (short)0;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary copyFrom = new System.Collections.Hashtable();

			// The dictionary keys match the names that Load reads, so the output of ToDictionary
			// can be fed back into Load.
			copyFrom.Add("ValueId", this.ValueId);
			copyFrom.Add("UserId", this.UserId);

			return copyFrom;
		}

		#endregion
		
		/// <summary>
		/// Returns a composite string of identifying properties
		/// </summary>
		public override string ToString()
		{
			// Each key sits on its own line with a trailing line break, for example "ValueId: 12",
			// then "UserId: 4".
			return String.Format("ValueId: {0}{2}UserId: {1}{2}", this.ValueId, this.UserId, Environment.NewLine);
		}
    }
    #endregion
}
