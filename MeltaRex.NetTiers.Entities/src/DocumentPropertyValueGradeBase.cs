#region Using Directives

using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueGrade"/> implementation.
	/// It exposes properties for each column in the associated table, and allows you to persist changed in a Sql Database.
	/// You can subclass it, but you should not change any of the code in this class as it may be
	/// regenerated later and your changes will be overwritten.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class DocumentPropertyValueGradeBase
		: EntityBase, IDocumentPropertyValueGrade, IEntityId<DocumentPropertyValueGradeKey>, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
	
		/// <summary>
		/// Holds the live column values and the entity state; edits, cancels and copies swap or
		/// clone this object rather than touching the public properties.
		/// </summary>
		private DocumentPropertyValueGradeEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private DocumentPropertyValueGradeEntityData _originalData;
		/// <summary>
		/// Copy of entityData taken by BeginEdit and restored by CancelEdit. It is only non-null
		/// while inTxn is true.
		/// </summary>
		private DocumentPropertyValueGradeEntityData backupData;
	
		// Key for entity in tracking service
		private string entityTrackingKey;

		// Hierarchy Child Members
		[NonSerialized]
		private TList<DocumentPropertyValueGrade> parentCollection;
		/// <summary>
		/// Created lazily by EntityId. The PropertyValueId setter keeps it in step with entityData.
		/// </summary>
		private DocumentPropertyValueGradeKey _entityId;

		#endregion 

		#region Events

		[field: NonSerialized]
		public event DocumentPropertyValueGradeEventHandler ColumnChanging;
		[field: NonSerialized]
		public event DocumentPropertyValueGradeEventHandler ColumnChanged;

		#endregion

		#region Bool Properties

		/// <summary>
		/// Stays true between BeginEdit and EndEdit or CancelEdit. While it is set, repeated
		/// BeginEdit calls keep the first backup, and OnEntityChanged does not notify the parent
		/// collection.
		/// </summary>
		private bool inTxn = false;
	
		#endregion

		#region ISite/IComponent Properties

		ISite _site = null;

		#endregion
		#region Constructors
/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueGradeBase"/> class.
		/// </summary>
		public DocumentPropertyValueGradeBase()
		{
			entityData = new DocumentPropertyValueGradeEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueGradeBase"/> class.
		/// </summary>
		public DocumentPropertyValueGradeBase(int _propertyValueId, short _grade)
		{
			entityData = new DocumentPropertyValueGradeEntityData();
			backupData = null;

			// These assignments go through the property setters, so the change events fire and the
			// key is created. A fresh entityData starts as Added, so the state does not move to
			// Changed here.
			this.PropertyValueId = _propertyValueId;
			this.Grade = _grade;
		}

		/// <summary>
		/// Sets values through the setters, so change events fire as they would for any edit. The
		/// returned object's state comes from its new entityData, which starts as Added.
		/// </summary>
		public static DocumentPropertyValueGrade CreateDocumentPropertyValueGrade(int _propertyValueId, short _grade)
		{
			DocumentPropertyValueGrade newDocumentPropertyValueGrade = new DocumentPropertyValueGrade();
			newDocumentPropertyValueGrade.PropertyValueId = _propertyValueId;
			newDocumentPropertyValueGrade.Grade = _grade;
			return newDocumentPropertyValueGrade;
		}

		#endregion Constructors

		#region Public Properties
		
		[Description("")]
        [System.ComponentModel.Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		[Required(ErrorMessage = "PropertyValueId is required")]
		public virtual System.Int32 PropertyValueId
		{
			get
			{
				return entityData.PropertyValueId;
			}
			
			set
			{
				// An equal value returns early, so assigning the current value neither raises
				// events nor marks the entity Changed.
				if (entityData.PropertyValueId == value)
					return;
					
				OnPropertyChanging("PropertyValueId");	
				OnColumnChanging(DocumentPropertyValueGradeColumn.PropertyValueId, entityData.PropertyValueId);
				entityData.PropertyValueId = value;
				// Keeps the key's PropertyValueId equal to the column. This assignment calls back
				// into this setter, and the equality check above ends that recursion.
				EntityId.PropertyValueId = value;
				// Only Unchanged moves to Changed. Added and other states are left as they are, so
				// a new row still inserts.
				if(EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueGradeColumn.PropertyValueId, entityData.PropertyValueId);
				OnPropertyChanged("PropertyValueId");
			}
		}
		
		/// <summary>
		/// Property for OriginalPropertyValueId property. Do NOT use this when setting parent object, use the ParentOriginalPropertyValueId object instead
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Int32 OriginalPropertyValueId
		{
			get
			{
				return entityData.OriginalPropertyValueId;
			}
			
			set
			{
				// A plain store with no events and no state change. It is not kept in step with
				// PropertyValueId.
				entityData.OriginalPropertyValueId = value;
			}
		}
		 
		[Description("")]
        [System.ComponentModel.Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage = "Grade is required")]
		public virtual System.Int16 Grade
		{
			get
			{
				return entityData.Grade;
			}
			
			set
			{
				if (entityData.Grade == value)
					return;
					
				OnPropertyChanging("Grade");	
				OnColumnChanging(DocumentPropertyValueGradeColumn.Grade, entityData.Grade);
				entityData.Grade = value;
				if(EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyValueGradeColumn.Grade, entityData.Grade);
				OnPropertyChanged("Grade");
			}
		}
		
		#endregion Public Properties


	
		#region PropertyValueIdSource
		[XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyValue PropertyValueIdSource
		{
			get { return entityData.PropertyValueIdSource; }
			set { entityData.PropertyValueIdSource = value; }
		}
		#endregion

	
		#region Validation

		#region Validate
		/// <summary>
		/// Validates the object validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
		}

		#endregion

		#endregion
		
		#region Properties
		
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "Document_Property_Value_Grade"; }
		}

		/// <summary>
		/// Provide a list of all the columns for documentpropertyvaluegrade. 
		/// </summary> 
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "PropertyValueId", "Grade" }; }
		}

		#endregion


		#region Value Semantics
		#endregion
		
		

		#region CancelAddNew
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		public void OnCancelAddNew()
		{
			if(!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		#endregion

		#region IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Clones the whole container, including EntityState, so CancelEdit also rolls back
				// any state change made during the edit.
				backupData = entityData.Clone() as DocumentPropertyValueGradeEntityData;
				inTxn = true;
			}
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The backup object itself becomes the live data; it is not cloned again.
				entityData = backupData;
				backupData = null;
				inTxn = false;
            
				// A row that a binding list added and then cancelled is taken back out of its
				// parent list.
				if (bindingIsNew)
				{
					if (parentCollection != null) parentCollection.Remove((DocumentPropertyValueGrade)this);
				}
			}
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
	   
				// A dirty row that is new to the binding becomes Added. An existing Unchanged row
				// becomes Changed.
				if (IsDirty)
				{
					if (bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				}    
	            // Cleared even when the row is not dirty, so a later CancelEdit will not remove it
	            // from the list.
	            bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion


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
				// Any value that is not a TList<DocumentPropertyValueGrade> is stored as null.
				parentCollection = value as TList<DocumentPropertyValueGrade>;
			}
		}

		void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
			  	parentCollection.EntityChanged(this as DocumentPropertyValueGrade);
			}
		}
		#region Comparison
		
		/// <summary>
		/// Creates a deep copy of DocumentPropertyValueGradeBase, including any 
		/// collections it may have.
		/// </summary>
		protected virtual DocumentPropertyValueGrade Copy(IDictionary existingCopies)
		{
			// The map pairs each source with its copy, so objects reached more than once are
			// copied once and reference cycles end.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			DocumentPropertyValueGrade newDocumentPropertyValueGrade = new DocumentPropertyValueGrade();
			// Registered before the related objects are copied, so a cycle that leads back here
			// reuses this copy.
			existingCopies.Add(this, newDocumentPropertyValueGrade);
			// Events are suppressed while copying, so the setters do not notify listeners or the
			// parent collection.
			newDocumentPropertyValueGrade.SuppressEntityEvents = true;			
			newDocumentPropertyValueGrade.PropertyValueId = this.PropertyValueId;
			newDocumentPropertyValueGrade.OriginalPropertyValueId = this.OriginalPropertyValueId;
			newDocumentPropertyValueGrade.Grade = this.Grade;
			if (this.PropertyValueIdSource != null && existingCopies.Contains(this.PropertyValueIdSource))
				newDocumentPropertyValueGrade.PropertyValueIdSource = existingCopies[this.PropertyValueIdSource] as DocumentPropertyValue;
			else 
				newDocumentPropertyValueGrade.PropertyValueIdSource = MakeCopyOf(this.PropertyValueIdSource, existingCopies) as DocumentPropertyValue;

			// Set last because the setters above would otherwise leave a state that differs from
			// the source.
			newDocumentPropertyValueGrade.EntityState = this.EntityState;
			newDocumentPropertyValueGrade.SuppressEntityEvents = false;
			return newDocumentPropertyValueGrade;
		}
		
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		public virtual DocumentPropertyValueGrade Copy()
		{
			return this.Copy(null);
		}

		#endregion Comparison
		#region ICloneable Members
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}

		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;

			if (x is ICloneable)
				return (x as ICloneable).Clone();

			// Thrown for any non-null object that does not implement ICloneable.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];

			// The dictionary-aware clone is preferred so shared references are preserved. Plain
			// ICloneable objects are copied without the map.
			if (x is ICloneableEx)
				return (x as ICloneableEx).Clone(existingCopies);

			if (x is ICloneable)
				return (x as ICloneable).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		#endregion
		public virtual DocumentPropertyValueGrade DeepCopy()
		{
			return EntityHelper.Clone<DocumentPropertyValueGrade>(this as DocumentPropertyValueGrade);
		}

		#region Data Properties

		#region CancelChanges
		
		/// <summary>
		/// Cancel currently made changes
		/// </summary>
		public override void CancelChanges()
		{
			// Ends any open binding edit first, which can remove a new row from its parent list,
			// before the values are reset.
			IEditableObject o = this;
			o.CancelEdit();

			entityData = null;
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as DocumentPropertyValueGradeEntityData;
			}
			else
			{
				// With no accepted snapshot, changes are reset to an empty container whose state
				// is Added.
				entityData = new DocumentPropertyValueGradeEntityData();
			}
		}
		#endregion CancelChanges
		
		/// <summary>
		/// Accepts the current data as the original state of the entity.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base class has accepted changes, so it captures the
			// state the base leaves.
			base.AcceptChanges();
			_originalData = null;
			_originalData = entityData.Clone() as DocumentPropertyValueGradeEntityData;
		}
		#region HasDataChanged

		/// <summary>
		/// Determine if the given property on the entity has changed.
		/// </summary>
		/// <param name="column">The <see cref="DocumentPropertyValueGradeColumn"/> as enumeration.</param>
		public bool IsPropertyChanged(DocumentPropertyValueGradeColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
				case DocumentPropertyValueGradeColumn.PropertyValueId:
					return (entityData.PropertyValueId != _originalData.PropertyValueId);
				case DocumentPropertyValueGradeColumn.Grade:
					return (entityData.Grade != _originalData.Grade);

				default: return false;
			}
		}
		
		/// <summary>
		/// Determine if the given property on the entity has changed.
		/// </summary>
		/// <param name="columnName">The name of the column as defined in the database.</param>
		public override bool IsPropertyChanged(string columnName)	
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyValueGradeColumn>(columnName)); 
		}
		
		/// <summary>
		/// Determines if any of the data in the object has changed from it's original state. 
		/// </summary>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			result = (entityData.PropertyValueId != _originalData.PropertyValueId);
			result = result || (entityData.Grade != _originalData.Grade);
			return result;
		}
		#endregion HasDataChanged

		/// <summary>
		/// Copies the current entity in a new one.
		/// </summary>
		public DocumentPropertyValueGrade GetOriginalEntity()
		{
			// Without a snapshot, a full copy of the current values is returned instead.
			if (_originalData != null)
				return CreateDocumentPropertyValueGrade(_originalData.PropertyValueId, _originalData.Grade);
			else
				return (DocumentPropertyValueGrade)Clone();
		}
		
		#endregion Data Properties
		
		#region Related Properties
		
		#endregion
		#region Object Overrides
		#region Equals

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// Any subclass of DocumentPropertyValueGradeBase compares by value; DBNull is never
			// equal.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is DocumentPropertyValueGradeBase)
				return ValueEquals(this, (DocumentPropertyValueGradeBase)Object1);
			else
				return false;
		}
		#endregion
		
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash uses mutable columns, so changing either column while the entity is in a
			// hash set or used as a dictionary key will lose it.
			return this.PropertyValueId.GetHashCode() ^ this.Grade.GetHashCode();
		}

		/// <summary>
		/// Returns true if the current instance has the same values as the compared Entity Class.
		/// </summary>
		public virtual bool Equals(DocumentPropertyValueGradeBase toObject)
		{
			if (toObject == null)
				return false;

			return ValueEquals(this, toObject);
		}
		/// <summary>
		/// Static version of the Value-style comparison function. Two entities are considered equal if all their values are equal.
		/// </summary>
		public static bool ValueEquals(DocumentPropertyValueGradeBase Object1, DocumentPropertyValueGradeBase Object2)
		{
			if (Object1 == null && Object2 == null) return true;
			else if (Object1 == null ^ Object2 == null) return false;

			bool _equal = true;
			if(!(Object1.PropertyValueId == Object2.PropertyValueId))
			{
				_equal = false;
			}			
			if(!(Object1.Grade == Object2.Grade))
			{
				_equal = false;
			}
			return _equal;
		}

		#region ISite/IComponent implementation

		/// <summary>
		/// Gets or sets the site where this object is running (in the designer, for example).
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		[SoapIgnore]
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

		#endregion Site
		
		#region Dispose Methods

		[field: NonSerialized]
		public event EventHandler Disposed;

		public virtual void Dispose()
		{
			parentCollection = null;

			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (Disposed != null)
					Disposed( this, EventArgs.Empty );
			}
		}
		#endregion Dispose Methods
		#endregion Object Overrides



		#region IPrimaryKey Members

		[XmlIgnore]
		public virtual DocumentPropertyValueGradeKey EntityId
		{
			get 
			{ 
				// Built from the current PropertyValueId on first access.
				if(_entityId == null)
					_entityId = new DocumentPropertyValueGradeKey(this);
				
				return _entityId; 
			}
			
			set 
			{
				// Re-points the key at this entity, so later key edits write back into this
				// entity's PropertyValueId.
				if(value != null)
					value.Entity = this;
				
				_entityId = value; 
			}
		}
		#endregion

		#region EntityState

		/// <summary>
		/// We want EntityState available publically in our Entities, but hide it from designer and xml serialization.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion EntityState

		#region EntityTrackingKey

		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// The key is built once and cached, for example "DocumentPropertyValueGrade|42".
				// Later changes to PropertyValueId do not rebuild it.
				if(entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("DocumentPropertyValueGrade")
					.Append("|").Append(PropertyValueId.ToString()).ToString();
				
				return entityTrackingKey; 
			}
			set 
			{ 
				// A null assignment is ignored, so the cached key cannot be cleared this way.
				if(value != null)
					entityTrackingKey = value;
			}
		}
		#endregion EntityTrackingKey
        
        #region String Property Summary (used in Debugging)

		/// <summary>
        /// Gets the property data in a string format 
        /// </summary>
        /// <returns>string value of property summary</returns>
		/// <remarks>Useful for Debugging</remarks>
		public override string ToString()
		{
			string PropertySummary = string.Format(CultureInfo.InvariantCulture, 
					   "{3}{2}- PropertyValueId: {0}{2}- Grade: {1}{2}{4}" ,
					   PropertyValueId ,
					   Grade ,
					   Environment.NewLine, this.GetType(), Error.Length == 0 ? String.Empty : String.Format( "- Error: {0}\n", Error)	);
			
			return PropertySummary;
		}
		
		#endregion


		#region Events trigger

		/// <summary>
		/// Raises the ColumnChanging event. This is called whenever a column value is about to be changed.
		/// </summary>
		public virtual void OnColumnChanging(DocumentPropertyValueGradeColumn column)
		{
			OnColumnChanging(column, null);
		}
        
		/// <summary>
		/// Raises the ColumnChanged event. This is called whenever a column value has been changed.
		/// </summary>
		public virtual void OnColumnChanged(DocumentPropertyValueGradeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event. This is called whenever a column value is about to be changed.
		/// </summary>
		public virtual void OnColumnChanging(DocumentPropertyValueGradeColumn column, object value)
		{
			// A tracked entity that is not Added is dropped from the tracker before it changes,
			// unless changed entities are also tracked.
			if(this.IsEntityTracked
               && this.EntityState != EntityState.Added
               && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if(!this.SuppressEntityEvents)
			{
				DocumentPropertyValueGradeEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new DocumentPropertyValueGradeEventArgs(column, value));
				}
			}
		}
        
		/// <summary>
		/// Raises the ColumnChanged event. This is called whenever a column value has been changed.
		/// </summary>
		public virtual void OnColumnChanged(DocumentPropertyValueGradeColumn column, object value)
		{
			if(!this.SuppressEntityEvents)
			{
				DocumentPropertyValueGradeEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new DocumentPropertyValueGradeEventArgs(column, value));
				}	
				// The parent list is notified only when events are not suppressed.
				OnEntityChanged();
			}
		}

		#endregion Events trigger

		#region Inner Classes
		/// <summary>
		/// DocumentPropertyValueGrade data container class.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyValueGradeEntityData
			: ICloneable, ICloneableEx
		{
			public System.Int32 PropertyValueId = default(System.Int32);
			public System.Int32 OriginalPropertyValueId = default(System.Int32);
			/// <summary>
			/// Grade starts at 0 and PropertyValueId at 0 until they are assigned.
			/// </summary>
			public System.Int16 Grade = 0;
			private DocumentPropertyValue _propertyValueIdSource = null;
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentPropertyValue PropertyValueIdSource
			{
				get { return _propertyValueIdSource; }
				set { _propertyValueIdSource = value;}
			}


			public object Clone()
			{
				DocumentPropertyValueGradeEntityData _tmp = new DocumentPropertyValueGradeEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.Grade = this.Grade;
				if (this.PropertyValueIdSource != null)
					_tmp.PropertyValueIdSource = DocumentPropertyValueGradeBase.MakeCopyOf(this.PropertyValueIdSource) as DocumentPropertyValue;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();
					
				DocumentPropertyValueGradeEntityData _tmp = new DocumentPropertyValueGradeEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.Grade = this.Grade;
				if (this.PropertyValueIdSource != null && existingCopies.Contains(this.PropertyValueIdSource))
					_tmp.PropertyValueIdSource = existingCopies[this.PropertyValueIdSource] as DocumentPropertyValue;
				else 
					_tmp.PropertyValueIdSource = DocumentPropertyValueGradeBase.MakeCopyOf(this.PropertyValueIdSource, existingCopies) as DocumentPropertyValue;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// We want EntityState available publically in our Entities, but hide it from designer and xml serialization.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return currentelementState; }
				set { currentelementState = value; }
			}
			/// <summary>
			/// New containers start as Added. Clone copies this value explicitly.
			/// </summary>
			private EntityState currentelementState = EntityState.Added;
			
		}
		#endregion Inner Classes   
	}
	#region DocumentPropertyValueGradeEventArgs
	
	/// <summary>
	/// DocumentPropertyValueGrade event argument class.
	/// </summary>
	public class DocumentPropertyValueGradeEventArgs : System.EventArgs
	{
		private DocumentPropertyValueGradeColumn column;
		private object   value;
		
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeEventArgs</c> class.
		/// </summary>
		public DocumentPropertyValueGradeEventArgs(DocumentPropertyValueGradeColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>DocumentPropertyValueGradeEventArgs</c> class.
		/// </summary>
		public DocumentPropertyValueGradeEventArgs(DocumentPropertyValueGradeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public DocumentPropertyValueGradeColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get {return this.value;}
		}
	}
	
	#endregion DocumentPropertyValueGradeEventArgs
}
