#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Xml.Serialization;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		Encapsulates the 'Document_Property_Value_ToolTip' table
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract partial class DocumentPropertyValueToolTipBase : EntityBase, IDocumentPropertyValueToolTip, IEntityId<DocumentPropertyValueToolTipKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		/// <summary>
		/// An event raised just prior to the a new column value being established for a DocumentPropertyValueToolTip object.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyValueToolTipEventHandler ColumnChanging;
			
		/// <summary>
		/// An event raised following the a new column value being established for a DocumentPropertyValueToolTip object.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyValueToolTipEventHandler ColumnChanged;
			
		#region EntityData struct

		// Storage for entity data
		private DocumentPropertyValueToolTipEntityData entityData;
		
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private DocumentPropertyValueToolTipEntityData _originalData;		
		/// <summary>
		/// Copy of entityData taken by BeginEdit and restored by CancelEdit; null whenever no edit
		/// is open.
		/// </summary>
		private DocumentPropertyValueToolTipEntityData backupData;

		/// <summary>
		/// Built lazily from PropertyValueId on first read and not rebuilt afterwards, so changing
		/// the id later leaves the old key in place.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized]
		private TList<DocumentPropertyValueToolTip> parentCollection;

		/// <summary>
		/// True between BeginEdit and EndEdit/CancelEdit; while set, change notifications to the
		/// parent collection are held back.
		/// </summary>
		private bool inTxn = false;
				
		/// <summary>
		/// Provides a strongly-typed structure for the 'DocumentPropertyValueToolTip' table.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable] 
		protected internal class DocumentPropertyValueToolTipEntityData : System.ICloneable, ICloneableEx
		{
			/// <summary>
			/// Key column; also mirrored into EntityId by the PropertyValueId setter.
			/// </summary>
			public System.Int32 PropertyValueId;
			public System.Int32 OriginalPropertyValueId;
			/// <summary>
			/// Starts as an empty string rather than null, so GetHashCode on a fresh entity does
			/// not throw.
			/// </summary>
			public System.String Tooltip = string.Empty;
						
			DocumentPropertyValue _propertyValueIdSource = null;
			#region Source Foreign Key Property
			[XmlIgnore]
			[Browsable(false)]
			public virtual DocumentPropertyValue PropertyValueIdSource
			{
				get { return this._propertyValueIdSource ; }
				set { this._propertyValueIdSource = value;}
			}
			#endregion
		
			/// <summary>
			/// Shallow field copy plus a fresh copy of the related DocumentPropertyValue;
			/// EntityState is copied so the clone keeps the same pending state.
			/// </summary>
			public object Clone()
			{
				DocumentPropertyValueToolTipEntityData _tmp = new DocumentPropertyValueToolTipEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.Tooltip = this.Tooltip;
				if (PropertyValueIdSource != null) _tmp.PropertyValueIdSource = DocumentPropertyValueToolTipBase.MakeCopyOf(PropertyValueIdSource) as DocumentPropertyValue;
				_tmp.EntityState = EntityState;

				// return the result
				return _tmp;
			}
			
			/// <summary>
			/// Variant that reuses copies already made in existingCopies, so a graph with shared or
			/// circular references is copied once per object.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if( existingCopies == null )
					existingCopies = new Hashtable();
				
				DocumentPropertyValueToolTipEntityData _tmp = new DocumentPropertyValueToolTipEntityData();
				_tmp.PropertyValueId = this.PropertyValueId;
				_tmp.OriginalPropertyValueId = this.OriginalPropertyValueId;
				_tmp.Tooltip = this.Tooltip;
				// A source already copied elsewhere in the graph is reused; otherwise MakeCopyOf
				// copies it, and returns null when the source is null.
				if(PropertyValueIdSource != null && existingCopies.Contains(PropertyValueIdSource))
					_tmp.PropertyValueIdSource = existingCopies[PropertyValueIdSource] as DocumentPropertyValue;
				else
					_tmp.PropertyValueIdSource = DocumentPropertyValueToolTipBase.MakeCopyOf(PropertyValueIdSource, existingCopies) as DocumentPropertyValue;
				_tmp.EntityState = EntityState;

				// return the result
				return _tmp;
			}
			
			/// <summary>
			/// New data starts as Added, so an entity built from scratch is treated as an insert
			/// until AcceptChanges.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// Gets/sets the <see cref="IEntity.EntityState">EntityState</see>.
			/// </summary>
			[XmlIgnore]
			[Browsable(false)]			
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			
		}
		#endregion
		
		#region Construction
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipBase"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipBase()
		{
            this.entityData = new DocumentPropertyValueToolTipEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentPropertyValueToolTipBase"/> class.</summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="_tooltip"></param>
		public DocumentPropertyValueToolTipBase(System.Int32 _propertyValueId, System.String _tooltip)
		{
			this.entityData = new DocumentPropertyValueToolTipEntityData();
			this.backupData = null;
			// Goes through the property setters, so events fire and EntityId is updated.
			this.PropertyValueId = _propertyValueId;
			this.Tooltip = _tooltip;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentPropertyValueToolTip"/> class.</summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="_tooltip"></param>
		public static DocumentPropertyValueToolTip CreateDocumentPropertyValueToolTip(System.Int32 _propertyValueId, System.String _tooltip)
		{
			// Built through the concrete subclass so callers get the derived type; setters run, so
			// change events fire.
			DocumentPropertyValueToolTip newInstance = new DocumentPropertyValueToolTip();
			newInstance.PropertyValueId = _propertyValueId;
			newInstance.Tooltip = _tooltip;
			
			return newInstance;
		}
		#endregion // End of Default ( Empty ) Class Constructor
		
		#region Source Foreign Key Property
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DocumentPropertyValue PropertyValueIdSource 
		{
			get { return this.entityData.PropertyValueIdSource; }
			set { this.entityData.PropertyValueIdSource = value; }
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		///		Property: <c>PropertyValueId</c>
		///	 	Display Name: Property Value ID
		///		Description: 
		/// </summary>
		[Required(ErrorMessage="PropertyValueId is required")]		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]		
		public virtual System.Int32 PropertyValueId
		{
			get
			{
				return this.entityData.PropertyValueId; 
			}
			set
			{
				// Assigning the same value is a no-op: no events and no state change.
				if (this.entityData.PropertyValueId == value)
					return;
					
				OnPropertyChanging("PropertyValueId");
				// The value passed is the old one, taken before the assignment.
				OnColumnChanging(DocumentPropertyValueToolTipColumn.PropertyValueId, this.entityData.PropertyValueId);
				// The key must follow the new value, because EntityId is the identity used by the
				// key type.
				this.entityData.PropertyValueId = value;

				// Update the entityId associated with this value
				EntityId.PropertyValueId = value;

				// Added and Deleted are kept as they are; only Unchanged moves to Changed.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentPropertyValueToolTipColumn.PropertyValueId, this.entityData.PropertyValueId);
				OnPropertyChanged("PropertyValueId");
			}
		}
		
		/// <summary>
		/// Original version of the PropertyValueId property.
		/// </summary>
		[Browsable(false)]		
		public virtual System.Int32 OriginalPropertyValueId
		{
			get { return this.entityData.OriginalPropertyValueId; }
			set { this.entityData.OriginalPropertyValueId = value;}
		}
		
		/// <summary>
		///		Property: <c>Tooltip</c>
		///	 	Display Name: Tooltip
		///		Description: 
		/// </summary>
		[Required(ErrorMessage="Tooltip is required")]		
		[DescriptionAttribute("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 2000)]		
		public virtual System.String Tooltip
		{
			get
			{
				return this.entityData.Tooltip; 
			}
			set
			{
				// Same-value assignment raises nothing and leaves EntityState untouched.
				if (this.entityData.Tooltip == value)
					return;
					
				OnPropertyChanging("Tooltip");
				// Passes the old text, before it is overwritten.
				OnColumnChanging(DocumentPropertyValueToolTipColumn.Tooltip, this.entityData.Tooltip);
				this.entityData.Tooltip = value;

				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(DocumentPropertyValueToolTipColumn.Tooltip, this.entityData.Tooltip);
				OnPropertyChanged("Tooltip");
			}
		}
		
	
		#endregion
				
		#region Data Properties
			
		/// <summary>
		/// Append validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
    		// Mirrors the Required attribute and the 2000-character column size on Tooltip; a
    		// change to the column length must be made here too.
    		base.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Tooltip", "Tooltip"));
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Tooltip", "Tooltip", 2000));
		}
		#endregion
		
		#region Methods
		#region String Properties

		/// <summary>
		/// Gets the name of the table this object maps to. 
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "Document_Property_Value_ToolTip"; }
		}

		#endregion
		
		#region Accessor Methods
		
		/// <summary>
		/// Gets the column names of the table this object maps to. 
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns { get { return new string[]{"Property_Value_ID","Tooltip"}; } }
		
		/// <summary>
		/// An event raised just prior to the the AddNew to commit.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyValueToolTipBase.CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// <see cref="CancelAddNewEventHandler"/>
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				DocumentPropertyValueToolTipBase.CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		#region IEditableObject members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored, so the backup always holds the state from the
			// first call.
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as DocumentPropertyValueToolTipEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the backup wholesale, including EntityState and the related source.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// this means this object is new, and when the add is canceled, we would want to
				// remove it from the parent collection.
				if (this.bindingIsNew)
				{
					// A row added through binding and then cancelled is taken out of its list
					// again.
					if (this.parentCollection != null)
						this.parentCollection.Remove((DocumentPropertyValueToolTip)this);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				// The backup is dropped whether or not anything changed.
				this.backupData = null;
				
				// IsDirty decides the state change; an untouched new row is neither marked Added
				// nor left flagged as new.
				if (this.IsDirty)
				{
					// this means this object is new, and when the add completes, we want to
					// change its state to 'added'
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				
				// Cleared on both paths, so a clean new row stops counting as new after EndEdit.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#endregion
		
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// A collection of any other type is stored as null, without an error.
			set { this.parentCollection = value as TList<DocumentPropertyValueToolTip>; }
		}
		
		private void OnEntityChanged()
		{
			// The collection is told about changes only when events are on, no edit is open and a
			// parent exists.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as DocumentPropertyValueToolTip);
			}
		}
		
		#endregion
		
		#endregion
		
		#region ICloneableEx Members

		#region Copy
		
		/// <summary>
		/// Creates a deep copy of the current <see cref="DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <param name="existingCopies" type="System.Collections.IDictionary"><para>The <see cref="System.Collections.IDictionary"/> used to track the objects cloned in the entity.</para></param>
		/// <returns>A new <see cref="DocumentPropertyValueToolTip"/> instance.</returns>
		protected virtual DocumentPropertyValueToolTip Copy(IDictionary existingCopies)
		{
			// Null starts a new tracking table for this copy.
			if( existingCopies == null )
			{
				existingCopies = new Hashtable();
			}
		
			DocumentPropertyValueToolTip copy = new DocumentPropertyValueToolTip();
			// Registered before the fields are copied, so a reference back to this entity finds
			// the copy instead of recursing.
			existingCopies.Add(this, copy);
			// Events are suppressed so filling in the copy does not raise change events or alter
			// its state.
			copy.SuppressEntityEvents = true;
			copy.PropertyValueId = PropertyValueId;
			copy.OriginalPropertyValueId = OriginalPropertyValueId;
			copy.Tooltip = Tooltip;
			if(PropertyValueIdSource != null && existingCopies.Contains(PropertyValueIdSource))
				copy.PropertyValueIdSource = existingCopies[PropertyValueIdSource] as DocumentPropertyValue;
			else
				copy.PropertyValueIdSource = DocumentPropertyValueToolTipBase.MakeCopyOf(PropertyValueIdSource, existingCopies) as DocumentPropertyValue;
			// Set last because the setters above would otherwise leave whatever state they
			// produced.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a deep copy of the current <see cref="DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueToolTip"/> instance.</returns>
		public virtual DocumentPropertyValueToolTip Copy()
		{
			return Copy(null);
		}
		#endregion Copy
		
		#region ICloneable Members

		/// <summary>
		/// Creates a deep copy of the current <see cref="DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyValueToolTip"/> instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a deep copy of the current <see cref="DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <param name="existingCopies" type="System.Collections.IDictionary"><para>The <see cref="System.Collections.IDictionary"/> used to track the objects cloned in the entity.</para></param>
		/// <returns>A new <see cref="DocumentPropertyValueToolTip"/> instance.</returns>		
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Return a copy of the current <see cref="DocumentPropertyValueToolTip"/> object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null in, null out.
			if (x == null) return null;
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Return a copy of the current <see cref="DocumentPropertyValueToolTip"/> object.
		/// </summary>
		/// <param name="existingCopies" type="System.Collections.IDictionary"><para>The <see cref="System.Collections.IDictionary"/> used to track the objects cloned in the entity.</para></param>
		/// <returns>A new <see cref="DocumentPropertyValueToolTip"/> instance.</returns>		
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if( x == null ) return null;
			if( existingCopies != null && existingCopies.Contains(x) ) return existingCopies[x];

			// ICloneableEx comes first so the shared existingCopies table is passed along; plain
			// ICloneable loses it.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion ICloneable Members
		
		#region DeepCopy

		/// <summary>
		/// Create a Deep Copy of the <see cref="DocumentPropertyValueToolTip"/> Object.
		/// </summary>
		public virtual DocumentPropertyValueToolTip DeepCopy()
		{
			// this method produces a deep copy by copying this instance and all 
            //   of the related children and additionally walking all of 
            //   their children recursively.
            // Only related entities are traversed, lookup values are not copied.
            return EntityHelper.Clone<DocumentPropertyValueToolTip>(this as DocumentPropertyValueToolTip);			

		}
		#endregion DeepCopy

		#endregion ICloneableEx Members
		
		#region Change Tracking
	
		/// <summary>
		///  Sets the <see cref="EntityState"/> property to <c>EntityState.Unchanged</c> and accept all changes made since the previous 
		/// <see cref="AcceptChanges"/> method call.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base call runs first and resets EntityState; the snapshot below then captures
			// that reset state.
			base.AcceptChanges();
			
			
			this._originalData = null;
			// The snapshot is a clone, so later edits to entityData do not reach it.
			this._originalData = this.entityData.Clone() as DocumentPropertyValueToolTipEntityData;
		}
		
		/// <summary>
		/// Reverts the <see cref="DocumentPropertyValueToolTip"/> object to its original state.
		/// </summary>
		public override void CancelChanges()
		{
// Any open binding edit is cancelled first, so that edit's backup does not outlive this revert.
IEditableObject iEditableObject = (IEditableObject) this;
			iEditableObject.CancelEdit();

			entityData = null;
			
			if (this._originalData != null)
			{
				// Restores a clone, so the snapshot stays reusable for later reverts.
				entityData = this._originalData.Clone() as DocumentPropertyValueToolTipEntityData;

			}
			else
			{
				// With no snapshot, the revert falls back to default data: an id of 0, an empty
				// tooltip and the Added state.
				entityData = new DocumentPropertyValueToolTipEntityData();
			}
		}

		/// <summary>
        /// Gets a value indicating whether the specified property value has changed.
		/// </summary>
		/// <param name="column" type="DocumentPropertyValueToolTipColumn"><para>A <see cref="DocumentPropertyValueToolTipColumn"/> instance that indicates the column to check for changes.</para></param>
		public bool IsPropertyChanged(DocumentPropertyValueToolTipColumn column)
		{
			if (_originalData == null)
				return true;
			// Columns without a case report no change.
			switch(column )
			{
				case DocumentPropertyValueToolTipColumn.PropertyValueId:
					return !entityData.PropertyValueId.Equals(_originalData.PropertyValueId);
				case DocumentPropertyValueToolTipColumn.Tooltip:
					return entityData.Tooltip != _originalData.Tooltip;
			}
			
			return false;
		}
		
        /// <summary>
        /// Gets a value indicating whether the specified property value has changed.
        /// </summary>
        /// <param name="columnName">A <see cref="System.String"/> instance that indicates the column name to check for changes.</param>
        public override bool IsPropertyChanged(string columnName)
        {
            // Turns the name into the enum first, so an unknown name fails there.
            return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyValueToolTipColumn>(columnName));
        }

		/// <summary>
		/// Gets a value indicating whether the current data has 
		/// changed from its orginal state (within this unit of work).
		/// </summary>
		/// <returns><c>true</c> if the current data has changed; otherwise, <c>false</c>.</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool _hasDataChanged = false;
			// Short-circuits at the first difference.
			_hasDataChanged = _hasDataChanged || (entityData.PropertyValueId != _originalData.PropertyValueId);
			_hasDataChanged = _hasDataChanged || (entityData.Tooltip != _originalData.Tooltip);
			// return result
			return _hasDataChanged;
		}

		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns>An <see cref="DocumentPropertyValueToolTip"/> instance that represents the orginal entity.</returns>
		public DocumentPropertyValueToolTip GetOriginalEntity()
		{
			// Rebuilt from the snapshot through the factory, so the result is in the Added state.
			// Without a snapshot it falls back to a copy of the current values.
			if (_originalData != null)
				return CreateDocumentPropertyValueToolTip(_originalData.PropertyValueId, _originalData.Tooltip);
			else
				return (DocumentPropertyValueToolTip)Clone();
		}

		#endregion
		
		#region IEquatable<DocumentPropertyValueToolTip> Members
		
		/// <summary>
		/// Overridden. Compares on property values and not instance.
		/// </summary>
		public override bool Equals(object Object1)
		{
			// DBNull and other types compare unequal instead of throwing.
			if(Object1 != null && Object1 != DBNull.Value && Object1 is DocumentPropertyValueToolTipBase)
		        return ValueEquals(this, (DocumentPropertyValueToolTipBase)Object1);
		    else
		        return false;
		}

		/// <summary>
		/// Overridden. Returns top level hash.
		/// </summary>
		/// <value>A 32-bit signed integer hash code.</value>
		public override int GetHashCode()
		{
			// Uses the mutable fields, so changing them while the entity sits in a hash-based set
			// or dictionary strands it; a null Tooltip throws here.
			return this.PropertyValueId.GetHashCode()^this.Tooltip.GetHashCode();
		}

		/// <summary>
		/// Compares on property values and not instance.
		/// </summary>
        /// <param name="toObject">A <see cref="DocumentPropertyValueToolTip"/> object to compare to this instance.</param>
		public virtual bool Equals(DocumentPropertyValueToolTipBase toObject)
		{
			if(toObject == null) return false;
			
            return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares the properties of the supplied <see cref="DocumentPropertyValueToolTip"/> objects and not their instance values.
		/// </summary>
		/// <param name="Object1">The first instance.</param>
		/// <param name="Object2">The second instance.</param>
		/// <returns><c>true</c> if the two instances are equal; otherwise, <c>false</c>.</returns>
		public static bool ValueEquals(DocumentPropertyValueToolTipBase Object1, DocumentPropertyValueToolTipBase Object2)
		{
			// both null, so they are equal
			if (Object1 == null && Object2 == null)
				return true;
			else if (Object1 == null ^ Object2 == null)
				return false;
			
			bool equal = true;
			// Compares only the key and tooltip; state and the related source are ignored.
			if (Object1.PropertyValueId != Object2.PropertyValueId) equal = false;		
			if (Object1.Tooltip != Object2.Tooltip) equal = false;		
			return equal;
		}


		#endregion IEquatable<DocumentPropertyValueToolTip> Members
		
		#region ISite Members
        /// <summary>
        /// Gets or sets the site of the current instance.
        /// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site 
		{
			get { return this._site; }
			set { this._site = value; }
		}
		ISite _site = null;

		#endregion ISite Members
		
		#region IDisposable Members

		/// <summary>
		/// An event raised when the entity is disposed.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

        /// <summary>
        /// Releases all resources used by this entity.
        /// </summary>
        public virtual void Dispose()
        {
            // The parent link is cut first so the Disposed handlers cannot route changes back to
            // the collection.
            this.parentCollection = null;
		
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
        
		/// <summary>
		/// Releases all resources used by the entity.
		/// </summary>
		/// <param name="disposing">A value indicating whether this instance is currently disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
			if (disposing)
			{
		        EventHandler handler = Disposed;
		        if (handler != null) handler(this, EventArgs.Empty);
		     }
        }
		#endregion IDisposable Members
		
		#region ToString Method

		/// <summary>
        /// Creates and returns a string representation of the current entity.
        /// </summary>
        /// <returns>A string representation of the current entity.</returns>
		public override string ToString()
		{
			// Example: id 5, tooltip "x" gives the type name, then "- PropertyValueId: 5" and "-
			// Tooltip: x" on separate lines, plus an error line only when Error is not empty.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{2}- PropertyValueId: {0}{2}- Tooltip: {1}{2}{4}",
				PropertyValueId,Tooltip,Environment.NewLine,
				this.GetType(), Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error));
		}
		#endregion ToString Method
				
		#region IEntityId<DocumentPropertyValueToolTipKey> Members
		
		/// <summary>
		/// Provides a strongly-typed unique identifier for this entity.
		/// </summary>		
		[XmlIgnore]
		public virtual DocumentPropertyValueToolTipKey EntityId
		{
			get
            {
                // Created on first access and bound to this entity, so the key and the entity
                // refer to each other.
                if (_entityId == null)
                    this._entityId = new DocumentPropertyValueToolTipKey(this);

                return this._entityId;
            }
            set {
                // The assigned key is pointed back at this entity; null clears the key without
                // unbinding anything.
                if (value != null)
                    value.Entity = this;

			    this._entityId = value;
			}
		}
		DocumentPropertyValueToolTipKey _entityId;

		#endregion
		
		#region IEntity methods

		#region EntityState
    		
		/// <summary>
        /// Gets or sets the entity state which indicates whether the entity is dirty, new, 
		/// deleted or unchanged.
        /// </summary>
		/// <value>One of the <see cref="EntityState"/> enumeration values that specifies the state of the entity.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{ 
			// State lives in entityData, so the restores in CancelEdit and CancelChanges bring it
			// back as well.
			get	{ return this.entityData.EntityState; }
			set	{ this.entityData.EntityState = value; }
		}

		#endregion EntityState

			
		#region EntityTrackingKey
		
		/// <summary>
		/// Gets a key that identifies this entity instance in the entity tracking service.
		/// </summary>
		[XmlIgnore]
        public override string EntityTrackingKey
        {
            get 
            { 
				// Setup the EntityTrackingKey
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DocumentPropertyValueToolTip")
							.Append("|").Append( this.PropertyValueId.ToString()).ToString();
							
                return this.entityTrackingKey;
            }
            set 
            { 
				// Null is ignored, so the key can't be reset and rebuilt this way.
				if (value != null)
					this.entityTrackingKey = value;  
			}
        }

		#endregion EntityTrackingKey

		#endregion IEntity methods
		
		#region IChanges

        /// <summary>
        /// Called when the specified 
		/// <see cref="DocumentPropertyValueToolTipColumn"/> column value is being set.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyValueToolTipColumn"/> enumeration values that specifies the column that was changed.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueToolTipColumn column)
        {
            OnColumnChanging(column, null);
        }

        /// <summary>
        /// Called when the specified <paramref name="column"/> value is being set.
        /// </summary>
        /// <param name="column">One of the <see cref="DocumentPropertyValueToolTipColumn"/> enumeration values that specifies the column that was changed.</param>
        /// <param name="value">The new value.</param>
		public virtual void OnColumnChanging(DocumentPropertyValueToolTipColumn column, object value)
		{
			// Editing a tracked, non-new entity takes it out of the tracking service unless
			// changed entities are tracked. This uses the field, which may still be null if the
			// key was never read.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
				
			// The tracking check above runs even when events are suppressed.
			if (!SuppressEntityEvents)
			{
				DocumentPropertyValueToolTipEventHandler handler = ColumnChanging;
				if (handler != null)
					handler(this, new DocumentPropertyValueToolTipEventArgs(column, value));
			}
		}

        /// <summary>
        /// Called after a new value has been assigned to the specified 
		/// <see cref="DocumentPropertyValueToolTipColumn"/> column.
		/// </summary>
		/// <param name="column">One of the <see cref="DocumentPropertyValueToolTipColumn"/> enumeration values that specifies the column that was changed.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueToolTipColumn column)
        {
            OnColumnChanged(column, null);
        }

        /// <summary>
        /// Called after the specified <paramref name="column"/> value has changed.
        /// </summary>
        /// <param name="column">One of the <see cref="DocumentPropertyValueToolTipColumn"/> enumeration values that specifies the column that was changed.</param>
        /// <param name="value">The new value.</param>
		public virtual void OnColumnChanged(DocumentPropertyValueToolTipColumn column, object value)
		{
			// With events suppressed the parent collection is not told either.
			if (!SuppressEntityEvents)
			{
				DocumentPropertyValueToolTipEventHandler handler = ColumnChanged;
				if (handler != null)
					handler(this, new DocumentPropertyValueToolTipEventArgs(column, value));
				
				// if this instance is being used in a collection, let the collection know about the change
				this.OnEntityChanged();
			}
		}

		#endregion IChanges
	}
}
