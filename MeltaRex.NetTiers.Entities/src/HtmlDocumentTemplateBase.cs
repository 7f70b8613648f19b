#region using directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities.Validation;
using MeltaRex.NetTiers;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	#region HtmlDocumentTemplateBase class
	/// <summary>
	/// This class is the base class for any <see cref="HtmlDocumentTemplate"/> implementation.
	/// It exists to provide programmatic access to the underlying data store.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class HtmlDocumentTemplateBase : EntityBase, IHtmlDocumentTemplate, IEntityId<HtmlDocumentTemplateKey>
	{
		#region Private Members
		/// <summary>
		/// Hold the inner data of the entity, which is exactly
		/// the same datas as the Database table
		/// </summary>
		private HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges. IsPropertyChanged and HasDataChanged compare against
		/// it, and CancelChanges restores a clone of it, so it must stay separate from entityData.
		/// </summary>
		private HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData _originalData;
		/// <summary>
		/// Clone of entityData taken by BeginEdit. It is only non-null while inTxn is true, and
		/// CancelEdit swaps it back in as the live data.
		/// </summary>
		private HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData backupData;

		/// <summary>
		/// Built on first read of EntityTrackingKey from the Id at that moment, for example Id 7
		/// gives "HtmlDocumentTemplate|7". Later Id changes do not rebuild it.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Not serialized, so the owning list is not carried along. After deserialization it is
		/// null and OnEntityChanged notifies nobody.
		/// </summary>
		[NonSerialized]
		private TList<HtmlDocumentTemplate> parentCollection; 

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, OnEntityChanged does
		/// not report changes to the parent list.
		/// </summary>
		private bool inTxn = false;
		#endregion
		
		#region Event Handler
				
		/// <summary>
		/// Occurs when the entity is changing.
		/// </summary>	
		[field:NonSerialized]
		public event HtmlDocumentTemplateEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after the entity has changed.
		/// </summary>
		[field:NonSerialized]
		public event HtmlDocumentTemplateEventHandler ColumnChanged;
		
		#endregion
		
		#region Default Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlDocumentTemplate"/> class.
		/// </summary>
		public HtmlDocumentTemplateBase()
		{
			entityData = new HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlDocumentTemplate"/> class.
		/// <param name="_name"></param>
		/// <param name="_html"></param>
		/// </summary>
		public HtmlDocumentTemplateBase(string _name, string _html)
		{
		    entityData = new HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData();
		    backupData = null;
			this.Name = _name;
			this.Html = _html;
		}
		
		#region Static factory method
				
		/// <summary>
		/// Creates a new <see cref="HtmlDocumentTemplate"/> instance.
		/// </summary>
		/// <param name="_name"></param>
		/// <param name="_html"></param>
		/// <returns>A new HtmlDocumentTemplate instance</returns>
		public static HtmlDocumentTemplate CreateHtmlDocumentTemplate(string _name, string _html)
		{
			HtmlDocumentTemplate newInstance = new HtmlDocumentTemplate();
			newInstance.Name = _name;
			newInstance.Html = _html;
			return newInstance;
		}
		#endregion
		#endregion
		
		#region Properties	
			
		///<summary>
		/// 	Gets or sets the Id property. 
		///		
		/// <remarks>
		///		
		/// </remarks>
		///</summary>
		[DataObjectField(true, true, false)]
		[Description("")]
		[ReadOnly(false)]
		[Bindable(BindableSupport.Yes)]
		[Required(ErrorMessage="Id is required")]
		public virtual short Id
		{
			get
			{
			return entityData.Id;
			}
			
			set
			{
				// Assigning the same value returns early, so no events fire and an Unchanged
				// entity stays Unchanged.
				if(entityData.Id == value) return;		
	
				// Changing notifications run before the assignment and receive the old value.
				// Changed notifications run after it and receive the new value.
				OnPropertyChanging("Id");
				OnColumnChanging(HtmlDocumentTemplateColumn.Id, entityData.Id);
				entityData.Id = value;
				// Properties that are in the EntityId must be handled here
				EntityId.Id = value;
				// Only Unchanged moves to Changed. An Added or Deleted state is kept, so a new row
				// is still treated as an insert.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(HtmlDocumentTemplateColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		///<summary>
		/// 	Gets or sets the Name property. 
		///		
		/// <remarks>
		///		
		/// </remarks>
		///</summary>
		[DataObjectField(false, false, false, 255)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[Required(ErrorMessage="Name is required")]
		public virtual string Name
		{
			get
			{
			return entityData.Name;
			}
			
			set
			{
				if(entityData.Name == value) return;		
	
				OnPropertyChanging("Name");
				OnColumnChanging(HtmlDocumentTemplateColumn.Name, entityData.Name);
				entityData.Name = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(HtmlDocumentTemplateColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		
		///<summary>
		/// 	Gets or sets the Html property. 
		///		
		/// <remarks>
		///		
		/// </remarks>
		///</summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual string Html
		{
			get
			{
			return entityData.Html;
			}
			
			set
			{
				if(entityData.Html == value) return;		
	
				OnPropertyChanging("Html");
				OnColumnChanging(HtmlDocumentTemplateColumn.Html, entityData.Html);
				entityData.Html = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(HtmlDocumentTemplateColumn.Html, entityData.Html);
				OnPropertyChanged("Html");
			}
		}
		#endregion
		
		#region Validation
		
		/// <summary>
		/// Adds validation rules for this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Name must be non-null and at most 255 characters, matching the field size declared
			// on the property.
			this.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Name", "Name"));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name", 255));
		}
		#endregion
		
		#region Source Implementation Properties

		/// <summary>
		/// Gets the TableName from the database.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get
			{
				return "HtmlDocumentTemplate";
			}
		}
		
		/// <summary>
		/// A list of the columns names.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"Id", "Name", "HTML"};
			}
		}
		
		#endregion
		
		#region Parent
		
		#region CancelAddNew EventHandler
		/// <summary>
		/// Represents the method that handles the cancellation of Add New.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Handles the event handler to cancel Add New.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		public void OnCancelAddNew()
		{
		    if (!SuppressEntityEvents)
		    {
		        var cancelAddNew = CancelAddNew;
		        if ( cancelAddNew != null )
		        {
		            cancelAddNew(this, EventArgs.Empty);
		        }
		    }
		}
		#endregion

        #region IBindingList, ICancelAddNew and IRevertibleChangeTracking Methods and Properties
		/// <summary>
		/// Nested BeginEdit calls are ignored, so the backup keeps the state from the first call.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if( !inTxn )
			{
				this.backupData = this.entityData.Clone() as HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if( this.inTxn )
			{
				// The backup also holds EntityState, because the data clone copies it, so the
				// state is rolled back along with the values.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row created through binding and then cancelled is taken back out of its list.
				if( bindingIsNew )
				{
					if( this.parentCollection != null )
						this.parentCollection.Remove((HtmlDocumentTemplate)this);
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if( inTxn )
			{
				this.backupData = null;

				if(this.IsDirty)
				{
					if(bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
						if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				// Cleared even when nothing was edited, so a later CancelEdit no longer removes
				// the row.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
			
		/// <summary>
		/// 	Gets a reference to the <see cref="HtmlDocumentTemplateCollection"/>. 
		/// </summary>
		/// <value>The parent collection.</value>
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
				this.parentCollection = value as TList<HtmlDocumentTemplate>;
			}
		}
		
		/// <summary>
		/// Tells the owning list that this entity changed. This is skipped while events are
		/// suppressed or an edit transaction is open.
		/// </summary>
		private void OnEntityChanged()
		{
		    if( !SuppressEntityEvents && !inTxn)
		    {
		        TList<HtmlDocumentTemplate> parent = this.parentCollection;
		        if (parent != null)
		        {
		            parent.EntityChanged(this as HtmlDocumentTemplate);
		        }
		    }
		}		
		#endregion
				
		#region Copy
		
		
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		protected virtual HtmlDocumentTemplate Copy(IDictionary existingCopies)
		{
			// The dictionary maps each original to its copy. Hashtable.Add throws if this entity
			// is already a key.
			if(existingCopies == null)	
				existingCopies = new Hashtable();
			HtmlDocumentTemplate newEntity = new HtmlDocumentTemplate();
			existingCopies.Add(this, newEntity);
			// Events are suppressed so the setters below neither raise events nor notify a parent
			// list.
			newEntity.SuppressEntityEvents = true;
			newEntity.Id = Id;
			newEntity.Name = Name;
			newEntity.Html = Html;
			
			
			
			
			// The state is copied last because the setters above may already have altered the
			// copy's state.
			newEntity.EntityState = this.EntityState;
			newEntity.SuppressEntityEvents = false;
			return newEntity;
		}

		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		public virtual HtmlDocumentTemplate Copy()
		{
		    return Copy(null);
		}
		
		#region IClonable and IClonableEx Members
		public object Clone()
		{
			return this.Copy(null);
		}
		
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Copy an Object. 
		/// If the object does not implement ICloneable, throws a <see cref="NotSupportedException"/>.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null passes through as null. Anything else must implement ICloneable, or
			// NotSupportedException is thrown.
			if(x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Copy an Object. 
		/// If the object implements neither ICloneableEx nor ICloneable, throws a <see cref="NotSupportedException"/>.
		/// </summary>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			// ICloneableEx is tried before ICloneable so that the shared existingCopies map is
			// passed along.
			if(x == null)
				return null;
			else if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if(x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}		
		#endregion
		
		/// <summary>
		/// Creates a deep copy of the entity related object graph.
		/// </summary>
		public virtual HtmlDocumentTemplate DeepCopy()
		{
			return EntityHelper.Clone<HtmlDocumentTemplate>(this as HtmlDocumentTemplate);
		}
		
		
		#endregion
		
		#region Changed && Orignal Props
        ///<summary>
		/// Reverts the data of the current object to its original state.
		///</summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// CancelEdit runs first so any pending binding edit is discarded before the data is
			// restored.
			this.entityData = null;
			
			if (_originalData != null)
			{
				this.entityData = _originalData.Clone() as HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData;
			}
			else
			{
				// With no snapshot, the data resets to defaults: Id 0, Name empty, Html null and
				// state Added.
				this.entityData = new HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// After calling this method, properties like <see cref="IsDirty"/> return false, as though the Entity
		/// has been freshly created from the database.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// A clone is stored rather than a reference, so later edits to entityData do not
			// change the snapshot.
			this._originalData = entityData.Clone() as HtmlDocumentTemplateBase.HtmlDocumentTemplateEntityData;
		}
		
		/// <summary>
		/// Specifies whether a particular column's value has been changed.
		/// </summary>
		/// <param name="column">The enumerated value of the column to check for change.</param>
		/// <returns>True if the given property has changed; otherwise, False</returns>
		public bool IsPropertyChanged(HtmlDocumentTemplateColumn column)
		{
		    if (_originalData == null)
		        return true;
		    switch(column)
		    {
			    case HtmlDocumentTemplateColumn.Id:
				    return (entityData.Id != _originalData.Id);
			    case HtmlDocumentTemplateColumn.Name:
				    return (entityData.Name != _originalData.Name);
			    case HtmlDocumentTemplateColumn.Html:
				    return (entityData.Html != _originalData.Html);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Specifies whether a particular column's value has been changed.
		/// </summary>
		/// <param name="columnName">The enumerated value of the column to check for change.</param>
		/// <returns>
		/// True if the value of the property identified by <e ref="columnName"/> 
		/// is different from its original value; otherwise, False.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The column name is turned into the enum value, and the check is delegated to the
			// typed overload.
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<HtmlDocumentTemplateColumn>(columnName));
		}
		
		/// <summary>
		/// Specifies whether any of this object's properties are different than they were when it was first retrieved.
		/// </summary>
		/// <returns>
		/// True if this object has been changed; otherwise, False.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool changed = false;
			// Every column is compared with no short-circuit, so the result is true if any one of
			// them differs.
			changed |= (entityData.Id != _originalData.Id);
			changed |= (entityData.Name != _originalData.Name);
			changed |= (entityData.Html != _originalData.Html);
			
			return changed;
		}
		
		/// <summary>
		/// Gets the Original Value for the column within the object.
		/// </summary>
		/// <returns>The original value for a HtmlDocumentTemplate object.</returns>
		public HtmlDocumentTemplate GetOriginalEntity()
		{
			// The returned entity takes Name and Html from the snapshot. With no snapshot it is a
			// copy of the current state.
			if (this._originalData != null)
				return CreateHtmlDocumentTemplate(_originalData.Name, _originalData.Html);
			else
				return (HtmlDocumentTemplate) this.Clone();
		}
		
		#endregion
		
		#region Comparision Methods
		/// <summary>
		/// Used for comparing two HtmlDocumentTemplate objects in a strongly typed manner.
		/// </summary>
		public override bool Equals(object Object1)
		{
			// Equality is by value over Id, Name and Html, not by reference. Null, DBNull and
			// other types are never equal.
			if(Object1 != null 
				&& Object1 != System.DBNull.Value 
				&& Object1 is HtmlDocumentTemplateBase)
				return HtmlDocumentTemplateBase.ValueEquals(this, (HtmlDocumentTemplateBase)Object1);
			else
				return false;
		}
		
		///<summary>
		/// Gets the hash code of this class instance.
		///</summary>
		/// <returns>The HashCode value for this object.</returns>
		public override int GetHashCode()
		{
			// A null Html is hashed as an empty string. The three hashes are combined with XOR.
			return (this.Id.GetHashCode() ^ this.Name.GetHashCode() ^ (((object)this.Html == null)? string.Empty : this.Html.ToString()).GetHashCode());
		}
		
		/// <summary>
		/// Used for comparing two HtmlDocumentTemplate objects in a strongly typed manner.
		/// </summary>
		public virtual bool Equals(HtmlDocumentTemplateBase toObject)
		{
			if (toObject == null)
				return false;
			
			return HtmlDocumentTemplateBase.ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Used for comparing two HtmlDocumentTemplate objects in a strongly typed manner.
		/// </summary>
		public static bool ValueEquals(HtmlDocumentTemplateBase Object1, HtmlDocumentTemplateBase Object2)
		{
			if(Object1 == null && Object2 == null)
				return true;
			if((Object1 == null) ^ (Object2 == null))
				return false;
				
			bool equal = true;
			if(Object1.Id != Object2.Id)
				equal = false;
			if(Object1.Name != Object2.Name)
				equal = false;
			// Two null Html values count as equal. A single null counts as unequal.
			if(Object1.Html != null && Object2.Html != null)
			{
				if(Object1.Html != Object2.Html)
					equal = false;	
			}
			else if((Object1.Html == null) ^ (Object2.Html == null))
			{
				equal = false;	
			}
			return equal;
		}
		#endregion
		
		#region IDisposable Members
		
		// Design conforms to http://msdn.microsoft.com/library/en-us/cpgenref/html/cpconimplementing-idisposable.asp
		
		private ISite _site = null;

		/// <summary>
		/// Gets or sets the site of the control.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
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
		
		/// <summary>
		/// Adds the <see cref="Dispose()"/> event.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Clean up any resources being used, and detach from events.
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clean up any resources being used, and detach from events.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
			if(disposing)
			{
			    var disposed = Disposed;
				if (disposed != null)
					disposed(this, EventArgs.Empty);
			}
		}
		
		#endregion		

		#region IEntityId<HtmlDocumentTemplateKey> Members
				
		private HtmlDocumentTemplateKey _entityId;
		
		/// <summary>
		/// Gets the <see cref="HtmlDocumentTemplateKey"/> key of this instance.
		/// </summary>
		[XmlIgnore]
		public virtual HtmlDocumentTemplateKey EntityId
		{
			get
			{
				// Created lazily from the entity's current Id and bound to this entity.
				if (_entityId == null)
					_entityId = new HtmlDocumentTemplateKey(this);

				return _entityId;
			}
			
			set
			{
				// An assigned key is bound to this entity, so later changes to the key's Id flow
				// into this entity.
				if (value != null)
					value.Entity = this;

				_entityId = value;
			}
		}

		#endregion

		#region Data Properties

		/// <summary>
		/// The Current State of the Entity.
		/// </summary>
		/// <remarks>
		/// The internal column that stores the EntityState value is <see cref="EntityState.Added"/>.
		/// </remarks>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState 
		{ 
			// The state lives in entityData, so data clones, the edit backup and CancelChanges all
			// carry it.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		} 
		
		///<summary>
		/// Id representing a key that is used to track an entity through the ChangeTracker
		/// This is also used to track manual additions,where the same entity supposedly exists twice in the list.
		///</summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			// Formed as the type name, a pipe, then the Id, for example "HtmlDocumentTemplate|12".
			get { return entityTrackingKey ?? (entityTrackingKey = new StringBuilder("HtmlDocumentTemplate").Append("|").Append( Id.ToString()).ToString()); }
			// Assigning null keeps the existing key.
			set { entityTrackingKey = value ?? entityTrackingKey; }
		}
		#endregion
		
		#region ToString Method
		/// <summary>
		///	Returns the data of this instance as a formatted string.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Placeholder 4 is the runtime type, 3 is the newline and 5 is an optional error line
			// that appears only when Error is not empty.
			return String.Format(CultureInfo.InvariantCulture, @"{4}{3}- Id: {0}{3}- Name: {1}{3}- Html: {2}{3}{5}", Id, Name, ((Html == null)? string.Empty : Html.ToString()), Environment.NewLine, this.GetType(), Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error));
		}
		#endregion

		#region DataState Methods
		/// <summary>
		/// Allows to know in which column of the entity an modification occurs.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		public virtual void OnColumnChanging(HtmlDocumentTemplateColumn column)
		{
            OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Allows to know in which column of the entity the modification has occurred.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		public virtual void OnColumnChanged(HtmlDocumentTemplateColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Allows to know which column of the entity will be modified and what will be the new value
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		/// <param name="value">The value passed with the event.</param>
		public virtual void OnColumnChanging(HtmlDocumentTemplateColumn column, Object value)
		{
		    // A tracked entity that is not Added leaves the EntityManager tracking when
		    // changed-entity tracking is off. This runs even when events are suppressed.
		    if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
		        EntityManager.StopTracking(entityTrackingKey);

		    // Handlers are skipped entirely while events are suppressed.
		    if(!SuppressEntityEvents)
		    {
		        var changing = ColumnChanging;
    			if(changing != null)
			    {
				    changing(this, new HtmlDocumentTemplateEventArgs(column, value));
			    }
		    }
		}
		
		/// <summary>
		/// Allows to know in which column of the entity the modification has occurred and the old and new values
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		/// <param name="value">The value passed with the event.</param>
		public virtual void OnColumnChanged(HtmlDocumentTemplateColumn column, Object value)
		{
		    if (!SuppressEntityEvents)
		    {
		        var changed = ColumnChanged;
    			if(changed != null)
			    {
				    changed(this, new HtmlDocumentTemplateEventArgs(column, value));
			    }
				
				// The parent list is notified after the ColumnChanged handlers, and only when
				// events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion

		#region HtmlDocumentTemplateEntityData class
		
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class HtmlDocumentTemplateEntityData : ICloneable, ICloneableEx
		{
			#region Constructor
			public HtmlDocumentTemplateEntityData ()
			{
			}
			#endregion
			public Int16 Id;
			public String Name = string.Empty;
			public String Html = null;
			#region Clone Method
			
			public object Clone()
			{
				HtmlDocumentTemplateEntityData newData = new HtmlDocumentTemplateEntityData ();
				newData.Id = this.Id;
				newData.Name = this.Name;
				newData.Html = this.Html;
				// The state is copied with the values so that a restored clone brings back the
				// state as well.
				newData.EntityState = this.EntityState;
				return newData;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null) 
					existingCopies = new Hashtable();
					
				HtmlDocumentTemplateEntityData newData = new HtmlDocumentTemplateEntityData ();
				newData.Id = this.Id;
				newData.Name = this.Name;
				newData.Html = this.Html;
				newData.EntityState = this.EntityState;
				return newData;
			}
			#endregion
			#region EntityState Property
			
			/// <summary>
			/// New data starts as Added, so a freshly constructed entity is treated as an insert.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// The Current State of the Entity.
			/// </summary>
			/// <remarks>
			/// The internal column that stores the EntityState value is <see cref="EntityState.Added"/>.
			/// </remarks>
			[XmlIgnore, Browsable(false)]
			public EntityState EntityState 
			{ 
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}	

			#endregion
		}
		#endregion
	}
	
	#endregion
	
	#region HtmlDocumentTemplateKey class
	/// <summary>
	///  This class is the <see cref="HtmlDocumentTemplate"/> key class.
	/// </summary>
	/// <remarks>
	/// It represents the properties of the associated table columns that map to the properties of the <see cref="HtmlDocumentTemplate"/> key.
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class HtmlDocumentTemplateKey : EntityKeyBase
	{	
		#region Constructors		
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateKey class.
		/// </summary>
		public HtmlDocumentTemplateKey()
		{
		}
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateKey class.
		/// </summary>
		/// <param name="entity">The entity object.</param>
		public HtmlDocumentTemplateKey(HtmlDocumentTemplateBase entity)
		{
			// The entity is set before Id, so the Id setter writes back into the entity. The value
			// is equal, so that is a no-op.
			this.Entity = entity;
						if (entity != null)
			{
				this.Id = entity.Id;
			}
		}
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateKey class.
		/// </summary>
		/// <param name="_id">Id.</param>
		public HtmlDocumentTemplateKey(System.Int16 _id)
		{
			this.Id = _id;
		}
		#endregion Constructors		
				
		#region Public Properties
		
		/// <summary>
		///  Gets or sets the current entity.
		/// </summary>
		/// <value>The entity object.</value>
		public HtmlDocumentTemplateBase Entity
		{
			get 
			{ 
				return _entity; 
			}
			
			set 
			{ 
				_entity = value; 
			}
		}
				
		/// <summary>
		/// Id property. 
		/// </summary>
		public System.Int16 Id
		{
			get
			{
				return _id;
			}
			
			set
			{
				// Keeps the bound entity's Id in step with the key.
				if ( Entity != null )
					Entity.Id = value;		
		
				_id = value;
			}
		}
		#endregion Public Properties
		
		#region Method Load
		/// <summary>
		/// Loads values from a dictionary to the current key.
		/// </summary>
		/// <param name="values">The values to use to load the key.</param>		
		/// <value>			
		/// The following lists the accepted keys and their type. 
		/// The keys respect the <see cref="HtmlDocumentTemplateColumn"/> enumeration
		/// <list type="table">
		///     <listheader>
		///         <term>Key</term>
		///         <description>Type : Description</description>
		///     </listheader>		
		///     
		///     <item>
		///         <term>Id</term>
		///         <description>System.Int16</description>
		///     </item>
		/// </list>
		/// </value>		
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "Id" entry yields 0. Other values are converted to Int16
				// through EntityUtil.ChangeType.
				Id = (values["Id"] != null) ? (System.Int16)EntityUtil.ChangeType(values["Id"], typeof(System.Int16)) : (short)0;
			}
		}
		#endregion Method Load
		
		#region ToDictionary Overrides
		/// <summary>
		/// Allows you to return values of this key instance in a dictionary form.
		/// </summary>
		/// <returns>An <see cref="IDictionary"/> instance describing this key instance.</returns>
		/// <remarks>
		/// The following lists the accepted keys and their type.
		/// The keys respect the <see cref="HtmlDocumentTemplateColumn"/> enumeration.
		/// <list type="bullet">
		/// 	<item>
		/// 		<term>Id</term>
		/// 		<description>System.Int16</description>
		/// 	</item>
		/// </list>
		/// </remarks>
		public override System.Collections.IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			values.Add("Id", Id);
			
			return values;
		}
		#endregion ToDictionary Overrides

		#region ToString
		/// <summary>
		/// Returns a string representation of this HtmlDocumentTemplate instance.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			
			stringBuilder.AppendFormat("Id: {0}{1}", this.Id, System.Environment.NewLine);
					
			return stringBuilder.ToString();
		}
		#endregion ToString
		
		#region Private Members
		
		private HtmlDocumentTemplateBase _entity;			
		private System.Int16 _id;			
		#endregion	Private Members
	}
	
	#endregion HtmlDocumentTemplateKey class

	#region HtmlDocumentTemplateComparer
	/// <summary>
	/// An IComparer implementation used to compare two <see cref="HtmlDocumentTemplate"/> instances.
	/// </summary>
	public class HtmlDocumentTemplateComparer : System.Collections.Generic.IComparer<HtmlDocumentTemplate>
	{
		HtmlDocumentTemplateColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlDocumentTemplateComparer"/> class.
		/// </summary>
		public HtmlDocumentTemplateComparer()
		{
			this.whichComparison = HtmlDocumentTemplateColumn.Id;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlDocumentTemplateComparer"/> class
		/// that can compare the given column.
		/// </summary>
		/// <param name="column">Specifies which column to compare.</param>
		public HtmlDocumentTemplateComparer(HtmlDocumentTemplateColumn column)
		{
			// The parameterless constructor sets this to the first column, Id.
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Allows to know if two objects are the same (using the same predicate as the Compare method),
		/// we need to implement it if we want to be able to use the Contains method of the TList class.
		/// </summary>
		public bool Equals(HtmlDocumentTemplate a, HtmlDocumentTemplate b)
		{
			// Equality follows the chosen column only, so two entities with the same value in that
			// column count as equal.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Computes the hash code of the given entity.
		/// </summary>
		public int GetHashCode(HtmlDocumentTemplate entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// IComparer.Compare Implementation.
		///
		/// Comparison logic for this method is delegated to the
		/// EntityPropertyComparer class for consolidation of code.
		/// </summary>
		public int Compare(HtmlDocumentTemplate a, HtmlDocumentTemplate b)
		{
			// A new property comparer is built on each call from the column's name.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <value>The column being compared.</value>
		public HtmlDocumentTemplateColumn WhichComparison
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
	}
	#endregion HtmlDocumentTemplateComparer
	
	#region HtmlDocumentTemplateEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging, ColumnChanged, PropertyChanging, and PropertyChanged events.
	/// </summary>
	public class HtmlDocumentTemplateEventArgs : System.EventArgs
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlDocumentTemplateEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		public HtmlDocumentTemplateEventArgs(HtmlDocumentTemplateColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlDocumentTemplateEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column that has changed.</param>
		/// <param name="value">The new value of the column.</param>
		public HtmlDocumentTemplateEventArgs(HtmlDocumentTemplateColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}	
		
		HtmlDocumentTemplateColumn column;
		object value;
		
		
		/// <summary>
		/// The column that has changed.
		/// </summary>
		public HtmlDocumentTemplateColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// The new value of the column. Valid in ColumnChanging event only
		/// </summary>
		public object Value
		{
			get {return this.value;}
		}
	}
	#endregion
	
	#region Search Class
	///<summary>
	/// This class is a container class for various static methods used to help you
	/// search an entity of the type <see cref="HtmlDocumentTemplate"/>.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	public class Search : SearchBase
	{
	}
	#endregion
}
