using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using System.ComponentModel.DataAnnotations;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'Document_Property_Value_Icon' table
	/// Primary Key: PropertyValueId
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentPropertyValueIconBase : EntityBase, IDocumentPropertyValueIcon, IEntityId<DocumentPropertyValueIconKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{		 
	
		#region Variable Declarations
		
		private DocumentPropertyValueIconEntityData entityData;
		// _originalData holds the original copy of the data 
		// when the object was retrieved from the data source.
		private DocumentPropertyValueIconEntityData _originalData;
		// used to hold the backup copy of the data when cloned - during edit
		private DocumentPropertyValueIconEntityData backupData;
		// used to hold the key used to track the entity in the EntityManager - populated once TrackingKey property is called
		private string entityTrackingKey;
		
		// Hold a reference to the parent collection this item is a member of
		[NonSerialized]
		private TList<DocumentPropertyValueIcon> parentCollection;
		
		// Key For Fast Access
		private DocumentPropertyValueIconKey _entityId;
		
		private bool inTxn = false;
		
		private System.ComponentModel.ISite _site = null;
		
		#endregion
		
		#region Events

		[field: NonSerialized]
		public event DocumentPropertyValueIconEventHandler ColumnChanging;
		[field: NonSerialized]
		public event DocumentPropertyValueIconEventHandler ColumnChanged;
		
		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconBase"/> class.
		/// </summary>
		public DocumentPropertyValueIconBase()
		{
			this.entityData = new DocumentPropertyValueIconEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconBase"/> class.
		/// </summary>
		public DocumentPropertyValueIconBase(int _propertyValueId, byte[] _propertyValueIconData, string _defaultNodeSystemName)
		{
			this.entityData = new DocumentPropertyValueIconEntityData();
			this.backupData = null;

			// These go through the property setters, so they raise change events and keep EntityId
			// in step.
			this.PropertyValueId = _propertyValueId;
			this.PropertyValueIconData = _propertyValueIconData;
			this.DefaultNodeSystemName = _defaultNodeSystemName;
		}
		
		#region Factory Methods
			
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueIcon"/> object.
		/// </summary>
		public static DocumentPropertyValueIcon CreateDocumentPropertyValueIcon(int _propertyValueId, byte[] _propertyValueIconData, string _defaultNodeSystemName)
		{
			DocumentPropertyValueIcon newDocumentPropertyValueIcon = new DocumentPropertyValueIcon();
			newDocumentPropertyValueIcon.PropertyValueId = _propertyValueId;
			newDocumentPropertyValueIcon.PropertyValueIconData = _propertyValueIconData;
			newDocumentPropertyValueIcon.DefaultNodeSystemName = _defaultNodeSystemName;
			return newDocumentPropertyValueIcon;
		}
	
		#endregion Factory Methods
	
		#region Properties	
	
		///<summary>						
		///	This is the unique ID of the value.
		///</summary>		
		///<remarks>
		///</remarks>	
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="PropertyValueId is required")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(true, false, false)]
		public virtual int PropertyValueId
		{
			get
			{
				return this.entityData.PropertyValueId; 
			}
			
			set
			{
				// Assigning an equal value is a no-op: no events fire and EntityState stays as it
				// is.
				if (this.entityData.PropertyValueId == value)
					return;
					
				OnPropertyChanging("PropertyValueId");
				OnColumnChanging(DocumentPropertyValueIconColumn.PropertyValueId, this.entityData.PropertyValueId);
				this.entityData.PropertyValueId = value;
				// The key object mirrors the primary key, so it is updated together with the
				// entity data. Reading EntityId here creates the key on first use, and that key
				// copies the new value from the entity.
				this.EntityId.PropertyValueId = value;
				// Only Unchanged moves to Changed. Added stays Added, so a new row is not later
				// treated as an update.
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueIconColumn.PropertyValueId, this.entityData.PropertyValueId);
				OnPropertyChanged("PropertyValueId");
			}
		}
		
		/// <summary>
		/// Gets the Original PropertyValueId value.
		/// This property is helpful to determine if Primary Key values have been modified on this entity.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual	int OriginalPropertyValueId
		{
			get
			{				
				return this.entityData.OriginalPropertyValueId; 
			}
			
			set
			{
				this.entityData.OriginalPropertyValueId = value;
			}
		}						
		
		///<summary>						
		///	This is the serialized data for the icon.
		///</summary>		
		///<remarks>
		///</remarks>	
		[System.ComponentModel.Description("")]		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, true)]
		public virtual byte[] PropertyValueIconData
		{
			get
			{
				return this.entityData.PropertyValueIconData; 
			}
			
			set
			{
				// This compares array references, not contents. A different array with the same
				// bytes still counts as a change, and the same array changed in place does not.
				if (this.entityData.PropertyValueIconData == value)
					return;
					
				OnPropertyChanging("PropertyValueIconData");
				OnColumnChanging(DocumentPropertyValueIconColumn.PropertyValueIconData, this.entityData.PropertyValueIconData);
				this.entityData.PropertyValueIconData = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueIconColumn.PropertyValueIconData, this.entityData.PropertyValueIconData);
				OnPropertyChanged("PropertyValueIconData");
			}
		}
		
		///<summary>						
		///	This is the default node system name for the icons.
		///</summary>		
		///<remarks>
		///</remarks>	
		[System.ComponentModel.Description("")]		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, true)]
		public virtual string DefaultNodeSystemName
		{
			get
			{
				return this.entityData.DefaultNodeSystemName; 
			}
			
			set
			{
				if (this.entityData.DefaultNodeSystemName == value)
					return;
					
				OnPropertyChanging("DefaultNodeSystemName");
				OnColumnChanging(DocumentPropertyValueIconColumn.DefaultNodeSystemName, this.entityData.DefaultNodeSystemName);
				this.entityData.DefaultNodeSystemName = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueIconColumn.DefaultNodeSystemName, this.entityData.DefaultNodeSystemName);
				OnPropertyChanged("DefaultNodeSystemName");
			}
		}
		
		#region Source Properties

		/// <summary>
		/// 	/// Gets or sets the DocumentPropertyValue associated with this DocumentPropertyValueIcon
		/// 	.
		/// 
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		public virtual DocumentPropertyValue PropertyValueIdSource
		{
		get { return entityData.PropertyValueIdSource;  }
			set { entityData.PropertyValueIdSource = value; }
		}
		#endregion
		#region Index Properties

		#endregion
		#region Parent Properties

		#endregion
		#endregion			
		
		#region Changed Event Handlers
		
		#endregion
	
		#region Validation
		protected override void AddValidationRules()
		{
		}					
		#endregion
	
		#region Table Meta Data
		
		#region TableName
		/// <summary>
		/// Gets the name of the associated data table.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override string TableName { get { return "Document_Property_Value_Icon"; } }
		#endregion
		
		#region TableColumns
		/// <summary>
		/// Gets all column names t the associated data table.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns { get { return new string[] { "Property_Value_ID", "Property_Value_Icon_Data", "Default_Node_System_Name" }; } }		
		#endregion
		
		#endregion

		/// <summary>
		/// Cancels any new items that have been added.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew; 
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if ( !SuppressEntityEvents )
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if ( handler != null )
					handler( this, System.EventArgs.Empty );
			}
		}

		#region IEditableObject
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Snapshot taken once per edit transaction. Nested BeginEdit calls from binding do
				// not overwrite the first backup, so CancelEdit always returns to the state before
				// the first BeginEdit.
				backupData = entityData.Clone() as DocumentPropertyValueIconEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The whole data holder is swapped back, which also restores EntityState and
				// PropertyValueIdSource as they were at BeginEdit.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row that binding added and then cancelled is removed from its parent
				// collection so it does not linger as an empty item.
				if ( bindingIsNew )
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((DocumentPropertyValueIcon)this);
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{ 
				backupData = null;
				  
				// Only a dirty edit changes state. A new row becomes Added, while an existing
				// Unchanged row becomes Changed.
				if (IsDirty)
				{
					if ( bindingIsNew )
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
						if(this.EntityState == EntityState.Unchanged)
							EntityState = EntityState.Changed;		
				}
				// The flag is cleared even when nothing changed, so a later edit of the same row
				// is not treated as new.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			set
			{
				parentCollection = value as TList<DocumentPropertyValueIcon>;
			}
		}
		
		private void OnEntityChanged()
		{
			// Changes made inside a BeginEdit/EndEdit transaction are not reported to the parent
			// collection one by one.
			if (!SuppressEntityEvents && !inTxn)
			{
				if(this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as DocumentPropertyValueIcon);
				}
			}			
		}
		#endregion
		
		#region ICloneable methods
			
		/// <summary>
		/// Performs a deep copy of the entity.
		/// Child objects are also cloned, and their Parent properties set to the new cloned parent.
		/// </summary>
		/// <returns>A deep copy of the current entity.</returns>
		protected virtual DocumentPropertyValueIcon Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new System.Collections.Hashtable();
			}
			
			DocumentPropertyValueIcon newDocumentPropertyValueIcon = new DocumentPropertyValueIcon();
			// The copy is registered before its references are copied, so a reference cycle back
			// to this entity resolves to the same copy instead of recursing forever.
			existingCopies.Add(this, newDocumentPropertyValueIcon);
			// Events are suppressed while fields are set, so the half-built copy raises no change
			// events and its state is not moved by the setters. The source state is assigned
			// explicitly afterwards.
			newDocumentPropertyValueIcon.SuppressEntityEvents = true;
			newDocumentPropertyValueIcon.PropertyValueId	= PropertyValueId;
			newDocumentPropertyValueIcon.OriginalPropertyValueId	= OriginalPropertyValueId;
			newDocumentPropertyValueIcon.PropertyValueIconData	= PropertyValueIconData;
			newDocumentPropertyValueIcon.DefaultNodeSystemName	= DefaultNodeSystemName;
			// A related entity that was already copied during this operation is reused, so shared
			// references stay shared in the copy graph.
			newDocumentPropertyValueIcon.PropertyValueIdSource	= (PropertyValueIdSource!=null && existingCopies.Contains(PropertyValueIdSource)) ? existingCopies[PropertyValueIdSource] as DocumentPropertyValue : DocumentPropertyValueIconBase.MakeCopyOf(PropertyValueIdSource, existingCopies) as DocumentPropertyValue;
			newDocumentPropertyValueIcon.EntityState = this.EntityState;
			newDocumentPropertyValueIcon.SuppressEntityEvents = false;
			
			return newDocumentPropertyValueIcon;
		}
		
		/// <summary>
		/// Performs a deep copy of the entity.
		/// Child objects are also cloned, and their Parent properties set to the new cloned parent.
		/// </summary>
		/// <returns>A deep copy of the current entity.</returns>
		public virtual DocumentPropertyValueIcon Copy()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// ICloneable.Clone() method.
		/// </summary>
		public object Clone()
		{
			return Copy(null);
		}
		
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Creates a new copy of the specified object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a new copy of the specified object.
		/// </summary>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			
			// ICloneableEx is preferred because it passes the copy map along. Plain ICloneable
			// starts a fresh graph.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		/// <summary>
		/// Performs a deep copy of the entity using the EntityHelper class.
		/// Child objects are also cloned, and their Parent properties set to the new cloned parent.
		/// </summary>
		/// <returns>A deep copy of the current entity.</returns>
		public virtual DocumentPropertyValueIcon DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyValueIcon>(this as DocumentPropertyValueIcon);
		}
		#endregion ICloneable methods

		#region Source Based Properties

		#endregion

		#region Methods

		/// <summary>
		/// Cancels any outstanding changes.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			obj.CancelEdit();
			// CancelEdit runs first to end any open binding transaction. The data is then rebuilt
			// from the snapshot taken at the last AcceptChanges, or reset to a new empty holder if
			// there was none.
			entityData = null;
			if(_originalData != null)
			{
				entityData = _originalData.Clone() as DocumentPropertyValueIconEntityData;
			}
			else
			{
				entityData = new DocumentPropertyValueIconEntityData();
			}
		}

		/// <summary>
		/// Resets the Original Values and changes EntityState to Unchanged.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is a clone, so later edits to entityData do not alter the values that
			// IsPropertyChanged and HasDataChanged compare against.
			this._originalData = entityData.Clone() as DocumentPropertyValueIconEntityData;
		}
		
		/// <summary>
		/// Determines whether the specified column has been modified since it was Accepted.
		/// </summary>
		public bool IsPropertyChanged(DocumentPropertyValueIconColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentPropertyValueIconColumn.PropertyValueId:
					return !(this.entityData.PropertyValueId == _originalData.PropertyValueId);
				case DocumentPropertyValueIconColumn.PropertyValueIconData:
					return !(this.entityData.PropertyValueIconData == _originalData.PropertyValueIconData);
				case DocumentPropertyValueIconColumn.DefaultNodeSystemName:
					return (this.entityData.DefaultNodeSystemName != _originalData.DefaultNodeSystemName);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the specified column has been modified since it was Accepted.
		/// </summary>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyValueIconColumn>(columnName));
		}
		
		/// <summary>
		/// Determines if the object has changed from its original state.
		/// </summary>
		/// <returns>True if the entity is dirty, false otherwise.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool ret = false;
			ret |= !(this.entityData.PropertyValueId == _originalData.PropertyValueId);
			ret |= !(this.entityData.PropertyValueIconData == _originalData.PropertyValueIconData);
			ret |= (this.entityData.DefaultNodeSystemName != _originalData.DefaultNodeSystemName);
			return ret;
		}

		/// <summary>
		/// Gets a <see cref="DocumentPropertyValueIcon"/> object that reflects the values as they were
		/// when the <see cref="AcceptChanges"/> method was last called.
		/// </summary>
		/// <returns>A <see cref="DocumentPropertyValueIcon"/> object that contains the original (unchanged) values.</returns>
		public DocumentPropertyValueIcon GetOriginalEntity()
		{
			// Without a snapshot, a clone of the current state is returned instead.
			if(_originalData != null)
				return CreateDocumentPropertyValueIcon(_originalData.PropertyValueId, _originalData.PropertyValueIconData, _originalData.DefaultNodeSystemName);
			
			return (DocumentPropertyValueIcon)this.Clone();
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns></returns>
		public override bool Equals(Object Object1)
		{
			// DBNull and objects of other types are never equal. Equality is by value, not by
			// reference.
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is DocumentPropertyValueIconBase)) return false;				
			return ValueEquals((DocumentPropertyValueIconBase)this, (DocumentPropertyValueIconBase)Object1);
		}
		
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode()
		{
			int hashCode = 0;
			hashCode ^= PropertyValueId.GetHashCode();
			hashCode ^= PropertyValueIconData == null ? String.Empty.GetHashCode() : PropertyValueIconData.ToString().GetHashCode();
			hashCode ^= DefaultNodeSystemName == null ? String.Empty.GetHashCode() : DefaultNodeSystemName.GetHashCode();
			return hashCode;
		}

		/// <summary>
		/// Determines whether the specified <see cref="DocumentPropertyValueIconBase"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject"></param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="DocumentPropertyValueIconBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentPropertyValueIconBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specifed <see cref="DocumentPropertyValueIconBase">DocumentPropertyValueIconBase</see> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="DocumentPropertyValueIconBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="DocumentPropertyValueIconBase"/> to compare.</param>
		/// <returns>
		/// <c>true</c> if <c>Object1</c> is equal to <c>Object2</c>; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentPropertyValueIconBase Object1, DocumentPropertyValueIconBase Object2)
		{
			if(Object1 == null && Object2 == null) return true;
			// Exactly one null makes the objects unequal. Both null makes them equal.
			if(Object1 == null ^ Object2 == null) return false;
			
			bool equal = true;
			if (Object1.PropertyValueId != Object2.PropertyValueId ) equal = false;
			// The two fields that allow null count as equal when both are null and as unequal when
			// only one is.
			if ( Object1.PropertyValueIconData != null && Object2.PropertyValueIconData != null )
			{
				if (Object1.PropertyValueIconData != Object2.PropertyValueIconData ) equal = false;		
			}
			else if (Object1.PropertyValueIconData == null ^ Object2.PropertyValueIconData == null )
			{
				equal = false;
			}
			if ( Object1.DefaultNodeSystemName != null && Object2.DefaultNodeSystemName != null )
			{
				if (Object1.DefaultNodeSystemName != Object2.DefaultNodeSystemName ) equal = false;		
			}
			else if (Object1.DefaultNodeSystemName == null ^ Object2.DefaultNodeSystemName == null )
			{
				equal = false;
			}
			return equal;
		}

		#endregion		
				
		#region IComponent Members
		[XmlIgnore]
		[SoapIgnore]
		[System.ComponentModel.Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}
		#endregion

		#region IDisposable Members
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Releases resources used by the entity object.
		/// </summary>
		public virtual void Dispose()
		{
			parentCollection = null;
			
			Dispose(true);
			// Dispose detaches the entity from its collection before raising Disposed.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Dispose this object's resources.
		/// </summary>
		/// <param name="disposing">If true it was called by code, otherwise by the runtime.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null) handler(this, EventArgs.Empty);
			}
		}

		#endregion
		
		#region IEntityId<DocumentPropertyValueIconKey> Members
		
		/// <summary>
		/// Gets the unique Key for this object, if primary keys are available.
		/// </summary>
		[XmlIgnore]
		public virtual DocumentPropertyValueIconKey EntityId
		{ 
			get
			{
				// The key is created lazily and bound to this entity, so it reflects the current
				// PropertyValueId.
				if (this._entityId == null)
				{
					this._entityId = new DocumentPropertyValueIconKey(this);
				}
				
				return this._entityId; 
			}
			set
			{
				// Assigning a key rebinds it to this entity. Its setters then write through to
				// this entity.
				if( value != null )
					value.Entity = this;

				this._entityId = value; 
			}

		} // EntityId

		#endregion
		
		#region IEntity Members
		#region EntityState

		/// <summary>
		/// Gets or sets the EntityState of the object.
		/// </summary>
		/// <remarks>Wraps the internal entityData EntityState value.</remarks>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		#region EntityTrackingKey
		
		/// <summary>
		/// <para>Gets or sets the tracking key that is used to uniquely identify the entity.</para>
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// The key is built once and cached. For PropertyValueId 42 it is
				// "DocumentPropertyValueIcon|42". Changing the id later does not update it.
				// Assigning null is ignored.
				if(entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("DocumentPropertyValueIcon").Append("|").Append( this.PropertyValueId.ToString()).ToString(); 
				return entityTrackingKey;
			}
			set
			{
				if(value != null)
					entityTrackingKey = value;
			}
		} // tracking key
		
		#endregion		
		
		#region ToString
		
		/// <summary>
		/// Returns a <see cref="System.String">String</see> that represents the current object.
		/// </summary>
		/// <returns>A <see cref="System.String">String</see> that represents the current object.</returns>
		public override string ToString()
		{
			return 	string.Format(
				CultureInfo.InvariantCulture,
				"{4}{3}- PropertyValueId: {0}{3}- PropertyValueIconData: {1}{3}- DefaultNodeSystemName: {2}{3}{5}",
				PropertyValueId,
				PropertyValueIconData == null ? String.Empty : PropertyValueIconData.ToString(),
				DefaultNodeSystemName == null ? String.Empty : DefaultNodeSystemName.ToString(),
				Environment.NewLine,
				this.GetType(),
				Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error));
		}
		#endregion		
		#endregion
		#region IEventProvider Members
		public virtual void OnColumnChanging(DocumentPropertyValueIconColumn column)
		{
		   OnColumnChanging(column, null);
		}
		
		public virtual void OnColumnChanged(DocumentPropertyValueIconColumn column)
		{
		   OnColumnChanged(column, null);
		}
		
		public virtual void OnColumnChanging(DocumentPropertyValueIconColumn column, object value)
		{
			// When the change manager is set not to track changed entities, a tracked entity that
			// already exists in the store is dropped from tracking before its first edit. Added
			// entities stay tracked. This uses the cached entityTrackingKey field rather than the
			// property.
			if ( this.IsEntityTracked 
				&& EntityState != EntityState.Added 
				&& !EntityManager.TrackChangedEntities )
					EntityManager.StopTracking(entityTrackingKey);

			if ( !SuppressEntityEvents )
			{
				DocumentPropertyValueIconEventHandler handler = ColumnChanging;
				if ( handler != null )
				   handler(this, new DocumentPropertyValueIconEventArgs(column, value));
			}
		}
		
		public virtual void OnColumnChanged(DocumentPropertyValueIconColumn column, object value)
		{
			if ( !SuppressEntityEvents )
			{
				DocumentPropertyValueIconEventHandler handler = ColumnChanged;
				if ( handler != null )
				   handler(this, new DocumentPropertyValueIconEventArgs(column, value));
				// The parent collection is notified after handlers run, and only when events are
				// not suppressed.
				OnEntityChanged();
			}
		}
		#endregion

		#region Data Properties

		#region EntityDataTrackingObject
		/// <summary>
		/// A protected class used internally by the DocumentPropertyValueIconBase class.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueIconEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// A fresh data holder starts as Added, so a newly constructed entity is treated as a
			/// new row.
			/// </summary>
			private EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
		
			#region Private Members
		    public int PropertyValueId;
			public int OriginalPropertyValueId;
			public byte[] PropertyValueIconData = null;
			public string DefaultNodeSystemName = null;

			private DocumentPropertyValue _propertyValueIdSource = null;
			

			#endregion
			
			#region Source Properties
			/// <summary>
			/// 	/// Gets or sets the DocumentPropertyValue associated with this DocumentPropertyValueIcon
			/// 	.
			/// 
			/// </summary>
			[XmlIgnore]
			[System.ComponentModel.Browsable(false)]
			
			public virtual DocumentPropertyValue PropertyValueIdSource
				{
				get { return _propertyValueIdSource; }
				set { _propertyValueIdSource = value; }
				}
			#endregion

			public object Clone()
			{
				DocumentPropertyValueIconEntityData _tmp = new DocumentPropertyValueIconEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.PropertyValueIconData = this.PropertyValueIconData;
				_tmp.DefaultNodeSystemName = this.DefaultNodeSystemName;
				// The related entity is cloned separately. The byte array and the string are
				// shared, not copied.
				_tmp.PropertyValueIdSource = (PropertyValueIdSource != null) ? DocumentPropertyValueIconBase.MakeCopyOf(this.PropertyValueIdSource) as DocumentPropertyValue : null;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
				{
					existingCopies = new System.Collections.Hashtable();
				}
				DocumentPropertyValueIconEntityData _tmp = new DocumentPropertyValueIconEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.PropertyValueIconData = this.PropertyValueIconData;
				_tmp.DefaultNodeSystemName = this.DefaultNodeSystemName;
				// This is the same as Clone() except that already-copied related entities are
				// reused through the map.
				_tmp.PropertyValueIdSource = (PropertyValueIdSource != null && existingCopies.Contains(PropertyValueIdSource)) ? existingCopies[PropertyValueIdSource] as DocumentPropertyValue : DocumentPropertyValueIconBase.MakeCopyOf(PropertyValueIdSource, existingCopies) as DocumentPropertyValue;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
		
			/// <summary>
			/// Gets or sets the EntityState of the data.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
	}//End Data Class
	
	#region DocumentPropertyValueIconEventArgs class
	/// <summary>
	/// Provides data for the DocumentPropertyValueIcon events.
	/// </summary>
	public class DocumentPropertyValueIconEventArgs : System.EventArgs
	{
		# region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column name.</param>
		public DocumentPropertyValueIconEventArgs(DocumentPropertyValueIconColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconEventArgs">DocumentPropertyValueIconEventArgs</see> class.
		/// </summary>
		/// <param name="column">The column name.</param>
		/// <param name="value">The value.</param>
		public DocumentPropertyValueIconEventArgs(DocumentPropertyValueIconColumn column, Object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#endregion

		#region Properties

		private DocumentPropertyValueIconColumn column;
		/// <summary>
		/// Gets the name of the column.
		/// </summary>
		/// <value>The name of the column.</value>
		public DocumentPropertyValueIconColumn Column
		{
			get { return this.column; }
		}
		
		private Object value;
		/// <summary>
		/// Gets the column value.
		/// </summary>
		/// <value>The value.</value>
		public Object Value
		{
			get { return this.value; }
		}
		
		#endregion
	}//End Event Args Class
	#endregion
	
	#region DocumentPropertyValueIconComparer
	/// <summary>
	/// Methods to support the sorting of <see cref="DocumentPropertyValueIcon">DocumentPropertyValueIcon</see> objects.
	/// </summary>
	public class DocumentPropertyValueIconComparer : System.Collections.Generic.IComparer<DocumentPropertyValueIcon>
	{
		#region Constructors
		#region DocumentPropertyValueIconComparer()

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconComparer"/> class.
		/// </summary>
		public DocumentPropertyValueIconComparer()
		{
			this.whichComparison = DocumentPropertyValueIconColumn.PropertyValueId;
		}
		#endregion
		
		#region DocumentPropertyValueIconComparer(DocumentPropertyValueIconColumn)
		public DocumentPropertyValueIconComparer(DocumentPropertyValueIconColumn column)
		{
			this.whichComparison = column;
		}
		#endregion
		#endregion

		#region Methods		

		#region IComparer<DocumentPropertyValueIcon> Members
		
		/// <summary>
		/// Determines whether the specified <see cref="DocumentPropertyValueIcon">DocumentPropertyValueIcon</see> instances are considered equal.
		/// </summary>
		/// <param name="a">The first <see cref="DocumentPropertyValueIcon"/> to compare.</param>
		/// <param name="b">The second <see cref="DocumentPropertyValueIcon"/> to compare.</param>
		/// <returns>
		/// <c>true</c> if <c>Object1</c> is equal to <c>Object2</c>; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(DocumentPropertyValueIcon a, DocumentPropertyValueIcon b)
		{
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyValueIcon"/> for which a hash code is to be returned.</param>
		/// <returns>A hash code for the specified object.</returns>
		/// <exception cref="ArgumentNullException">The type of <c>entity</c> is a reference type and <c>entity</c> is <c>null</c>.</exception>
		public int GetHashCode(DocumentPropertyValueIcon entity)
		{
			return entity.GetHashCode();
		}		
		
		/// <summary>
		/// Compares two DocumentPropertyValueIcon objects and returns a value indicating whether one is less than, equal to, or greater 
		/// than the other.
		/// </summary>
		/// <param name="a">First DocumentPropertyValueIcon to compare.</param>
		/// <param name="b">Second DocumentPropertyValueIcon to compare.</param>
		/// <returns>Less than zero, a preceeds b in the sort order.
		/// Zero, a occurs in the same position in the sort order as b.
		/// Greater than zero, a follows b in the sort order.</returns>
		public int Compare(DocumentPropertyValueIcon a, DocumentPropertyValueIcon b)
		{
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}		
		#endregion
		
		#endregion

		#region Properties
		#region WhichComparison
		/// <summary>
		/// Gets or sets the DocumentPropertyValueIconColumn column 
		/// that will be used for comparison.
		/// </summary>
		/// <value>The member of the DocumentPropertyValueIconColumn that will be used for comparison.</value>
		public DocumentPropertyValueIconColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
		#endregion
		#endregion

		#region Member Variables
		private DocumentPropertyValueIconColumn whichComparison;
		#endregion
	}
	#endregion
}
