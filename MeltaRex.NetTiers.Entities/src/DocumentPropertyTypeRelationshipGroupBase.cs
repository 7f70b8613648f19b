using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using static MeltaRex.NetTiers.Entities.Validation.CommonRules;
using System.CodeDom.Compiler;
 
namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'Document_Property_Type_Relationship_Group' table. [No description found]<br/>
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class DocumentPropertyTypeRelationshipGroupBase : EntityBase
		, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.IEditableObject, MeltaRex.NetTiers.Entities.IDocumentPropertyTypeRelationshipGroup
		, IEntityId<DocumentPropertyTypeRelationshipGroupKey>, System.ICloneable, ICloneableEx, System.ComponentModel.IComponent
	{	
		#region VariableDeclarations

		#region Variables
		// protected members
		private DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData entityData;
		private DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData _originalData;
		private DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<DocumentPropertyTypeRelationshipGroup> parentCollection;
		private DocumentPropertyTypeRelationshipGroupKey _entityId;
		
		private bool inTxn = false;
		private ISite _site = null;
		#endregion
		#endregion
	
		#region Constructors

		///<summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationshipGroupBase"/> instance.
		///</summary>
		public DocumentPropertyTypeRelationshipGroupBase()
		{
         		// No backup exists until BeginEdit is called.
         		entityData = new DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData();
			backupData = null;
		}		

		///<summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationshipGroupBase"/> instance.
		///</summary>
		public DocumentPropertyTypeRelationshipGroupBase(System.String _name)
		{
         		entityData = new DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData();
			backupData = null;
			this.Name = _name;
		}		
		
		/// <summary>
		/// Factory method to create a new <see cref="DocumentPropertyTypeRelationshipGroup"/> instance. IMPORTANT: Must use this method to create instance of entity. DO NOT use <c>new</c> keyword.
		/// </summary>
		/// <remarks>
		/// If you create a new instance using the standard <c>new</c> keyword, it will be immediately marked as 'dirty' before any values have even been loaded into the object or any values set
		/// to the properties on the object.
		/// By using this factory method, the value your passing into this method gets set to the appropriate property and the object does not get marked as 'dirty'.
		/// </remarks>
		/// <returns>Returns a newly created instance of the <see cref="DocumentPropertyTypeRelationshipGroup"/> class.</returns>

		public static DocumentPropertyTypeRelationshipGroup CreateDocumentPropertyTypeRelationshipGroup(System.String _name)
		{
			// A new data record starts in the Added state, so setting Name here does not turn it
			// into Changed.
			DocumentPropertyTypeRelationshipGroup newInstance = new DocumentPropertyTypeRelationshipGroup();
			newInstance.Name = _name;

			return newInstance;
		}

		#endregion Constructors
		
		#region Properties
			
				
		/// <summary> 
		/// This property should be prefered over the non-virtual version when performing deep queries -- using .With syntax.
		/// </summary>
        [Required(ErrorMessage="Id is required")]        	
   		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id;
			}
			
			set
			{
				// Setting the same Id again returns early, so it raises no events and leaves the
				// state as it is.
				if (entityData.Id == value)
					return;
			
				OnPropertyChanging("Id");
				OnColumnChanging(DocumentPropertyTypeRelationshipGroupColumn.Id, entityData.Id);				
				entityData.Id = value;
				// The key object is kept in step with the Id so that lookups by EntityId see the
				// new value; reading EntityId creates the key on first use.
				this.EntityId.Id = value;
				// Only an Unchanged entity becomes Changed; an Added entity stays Added, so a new
				// record is still inserted rather than updated.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipGroupColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		/// <summary> 
		/// This property should be prefered over the non-virtual version when performing deep queries -- using .With syntax.
		/// </summary>
   		[DataObjectField(false, false, true, 50)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			
			set
			{
				// Setting the same value again returns early, so it raises no events and leaves
				// the state as it is.
				if (entityData.Name == value)
					return;
			
				OnPropertyChanging("Name");
				OnColumnChanging(DocumentPropertyTypeRelationshipGroupColumn.Name, entityData.Name);				
				entityData.Name = value;
				// Only an Unchanged entity becomes Changed; Added and other states are left as
				// they are.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentPropertyTypeRelationshipGroupColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
		/// <summary>
		/// Holds the collection of related records.
		/// </summary>
        [Bindable(BindableSupport.Yes)]        
		public virtual TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
		{
			get
			{
				return entityData.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection;
			}
			set
			{
				entityData.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = value;
			}
		}
		#endregion
		
		#region Validation methods
		/// <summary>
		/// Validation rules details http://www.codeproject.com/KB/books/expert_s_voice_net.aspx?fid=145720
		/// </summary>
		protected override void AddValidationRules()
		{
			// Name may hold at most 50 characters, the same length as its column. A null Name is
			// not rejected by this rule.
			base.ValidationRules.AddRule(MeltaRex.NetTiers.Entities.Validation.CommonRules.StringMaxLength, new MaxLengthRuleArgs("Name", "Name", 50));
		}
		#endregion

		#region ICloneable Members
		
		/// <summary>
		/// Returns the name of the Database table that the class maps to.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string TableName
		{
			get { return "Document_Property_Type_Relationship_Group"; }
		}
		
		/// <summary>
		/// Returns the name of the Database table columns that the class maps to.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get { return new string[] {"Id", "Name"}; }
		}

		#endregion
	
		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the cancel add new event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		[field: NonSerialized]
		public event DocumentPropertyTypeRelationshipGroupBase.CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the Cancel Add New Event
		/// </summary>
		public void OnCancelAddNew()
		{
			// Handlers are not called while entity events are suppressed. The handler is copied to
			// a local first so the null check and the call see the same delegate.
			if(!SuppressEntityEvents)
			{
				DocumentPropertyTypeRelationshipGroupBase.CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The backup is a separate clone of the data record, so edits made after BeginEdit
				// change only the live record. A second BeginEdit during the same edit is ignored,
				// so the backup always holds the values from the first call.
				backupData = entityData.Clone() as DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Rolling back swaps the whole data record, which restores Id, Name, EntityState
				// and the related collection together. If the entity was added through binding and
				// never committed, it is also taken out of its parent collection.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				if (this.bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove(this as DocumentPropertyTypeRelationshipGroup);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// A new binding row becomes Added only if something was edited; in every case the
				// new-row flag is cleared and the edit is closed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else 
						if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				}
				
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
				/// <summary>
		/// Accesses the parent collection in which this entity resides.
		/// </summary>
		[XmlIgnore, Browsable(false)] // Hiding the property from the typed dataset.
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			
			set
			{
				// A value that is not a collection of this entity type is stored as null.
				parentCollection = value as TList<DocumentPropertyTypeRelationshipGroup>;
			}
		}
		
		private void OnEntityChanged()
		{
			// While a BeginEdit is open, the parent collection is not told about each column
			// change, and it is also not told when entity events are suppressed.
			if(!SuppressEntityEvents && !inTxn)
			{
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as DocumentPropertyTypeRelationshipGroup);
				}
			}
		}
		#endregion
		
		#region ICloneable, ICloneableEx, IDeepCloneable<DocumentPropertyTypeRelationshipGroup> Members
		
		/// <summary>
		/// Returns a new copy of this object. 
		/// </summary>
		/// <remarks>
		/// The new copy will have a one-way reference to the object that spawned it as if a new record was just selected from the database.
		/// </remarks>
		/// <returns>A new DocumentPropertyTypeRelationshipGroup instance.</returns>
		protected virtual DocumentPropertyTypeRelationshipGroup Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
            DocumentPropertyTypeRelationshipGroup copy = new DocumentPropertyTypeRelationshipGroup();
			// The source is registered in the map before any child is copied, so a child graph
			// that leads back to this entity finds the existing copy instead of recursing without
			// end; adding the same source twice to one map throws, because Hashtable.Add rejects
			// duplicate keys.
			existingCopies.Add(this, copy);
			// Events stay off while the copy is filled in, so setting Id and Name raises no change
			// notifications and does not move the copy's state; the state is then set from the
			// source, and events are turned back on last.
			copy.SuppressEntityEvents = true;
					copy.Id = this.Id;
					copy.Name = this.Name;
		copy.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>)MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, existingCopies);
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Returns a new copy of this object. 
		/// </summary>
		/// <remarks>
		/// The new copy will have a one-way reference to the object that spawned it as if a new record was just selected from the database.
		/// </remarks>
		/// <returns>A new DocumentPropertyTypeRelationshipGroup instance.</returns>
		public virtual DocumentPropertyTypeRelationshipGroup Copy()
		{
			return this.Copy(null);
		}

			
		/// <summary>
		/// ICloneable.Clone() method - for backwards compatibility is the same as calling the Copy() method.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Clone method.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			// A null input gives null. An object that does not implement ICloneable throws
			// NotSupportedException.
			if(x == null) return null;
			if(x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}


		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if(x == null) return null;
			if(existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// ICloneableEx is tried first so the shared copy map is passed down; plain ICloneable
			// copies without that map.
			if(x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else
			{
				if(x is ICloneable)
				{
					return ((ICloneable)x).Clone();
				}
				else
				{
					throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
				}
			}
		}

		/// <summary>
		/// returns a new object setting all the properties to the same values as the current one, does not deep copy
		/// </summary>
		/// <remarks>
		/// The new copy will have a one-way reference to the object that spawned it as if a new record was just selected from the database.
		/// </remarks>
		/// <returns>A new DocumentPropertyTypeRelationshipGroup instance.</returns>
		public virtual DocumentPropertyTypeRelationshipGroup DeepCopy()
		{
			// The whole copy is done by EntityHelper.Clone rather than by the Copy methods here.
			return EntityHelper.Clone<DocumentPropertyTypeRelationshipGroup>(this as DocumentPropertyTypeRelationshipGroup);
		}
		#endregion
		
		#region Changed Properties
		/// <summary>
		/// Reject all changes made to the node since AcceptChanges was last called.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			obj.CancelEdit();
			// Any open edit is rolled back first. The data is then rebuilt from the snapshot taken
			// at the last AcceptChanges; if there is no snapshot, it is reset to an empty record
			// in the Added state.
			entityData = null;
			if(_originalData != null)
			{
				entityData = _originalData.Clone() as DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData;
			}
			else
			{
            			entityData = new DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData();
			}
		}
		
		/// <summary>
		/// Commits all the changes made to this row since the last time AcceptChanges was called.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is a clone, so later edits to the live record do not alter the values
			// that CancelChanges and HasDataChanged compare against.
			_originalData = entityData.Clone() as DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData;
		}
		
		/// <summary>
		/// Determines whether specific property was modified.
		/// </summary>
		/// <param name="column"> One of the <see cref="DocumentPropertyTypeRelationshipGroupColumn"/> enumerated values. </param>
		/// <returns> true if the property value was modified </returns>
		public bool IsPropertyChanged(DocumentPropertyTypeRelationshipGroupColumn column)
		{
			if (_originalData == null)
				return true;
			switch(column)
			{
				case DocumentPropertyTypeRelationshipGroupColumn.Id:
					// This compares against the snapshot from the last AcceptChanges. A column
					// with no case here counts as unchanged.
					return entityData.Id != _originalData.Id;
				case DocumentPropertyTypeRelationshipGroupColumn.Name:
					return entityData.Name != _originalData.Name;
				default:
					return false;
			}
		}

/// <summary>
/// Determines whether a specific property was changed.
/// </summary>
/// <param name="columnName">The name of the column to verify for changes</param>
/// <returns>True if the column has been changed; otherwise false.</returns>
public override bool IsPropertyChanged(string columnName)
{
    // The column name is turned into the enum value and then checked with the typed overload
    // above.
    return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentPropertyTypeRelationshipGroupColumn>(columnName));
}
		
		/// <summary>
		/// Determines whether any property was modified.
		/// </summary>
		public bool HasDataChanged()
		{		
			if (_originalData == null)
				return true;
			bool retVal = false;
			
			// This is true when either Id or Name differs from the snapshot. Ordinal string
			// inequality is used, so a change in letter case alone counts as a change.
			retVal = retVal || entityData.Id != _originalData.Id;
			retVal = retVal || entityData.Name != _originalData.Name;
			
			return retVal;
		}
		
		/// <summary>
		/// Returns a Clone of the object with the original values (without any modifications made)
		/// </summary>
		public DocumentPropertyTypeRelationshipGroup GetOriginalEntity()
		{
			// Only the snapshot's Name is carried over. Id and the related collection keep their
			// default values.
			if(_originalData != null)
				return CreateDocumentPropertyTypeRelationshipGroup(_originalData.Name);
			else
				return (DocumentPropertyTypeRelationshipGroup)this.Clone();
		}

		#endregion
		#region Equals Functions
		public override bool Equals(object Object1)
		{
			// DBNull and objects of other types are never equal to this entity.
			if(Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentPropertyTypeRelationshipGroupBase)
				return ValueEquals(this, (DocumentPropertyTypeRelationshipGroupBase)Object1);
			return false;
		}
		
		public override int GetHashCode()
		{
			// Id is combined with Name by XOR, and a null Name hashes the same as an empty string.
			// For example, Id 5 with a null Name gives 5 ^ "".GetHashCode().
			return (this.Id.GetHashCode() ^ ((this.Name == null ?String.Empty:this.Name.ToString()).GetHashCode()));
		}
		
		
		/// <summary>
		///		Passes all public EntityBase-derived properties off to ValueEquals
		///</summary>
		///<param name="toObject"></param>
		///<returns></returns>
		public virtual bool Equals(DocumentPropertyTypeRelationshipGroupBase toObject)
		{
			if(toObject == null)
				return false;
				
			return ValueEquals(this, toObject);
		}
		
		
		///<summary>
		///		Checks all public (not _luDocument ending) properties for equality
		///</summary>
		///<param name="Object1"></param>
		///<param name="Object2"></param>
		///<returns></returns>
		public static bool ValueEquals(DocumentPropertyTypeRelationshipGroupBase Object1, DocumentPropertyTypeRelationshipGroupBase Object2)
		{
			if(Object1 == null && Object2 == null)
				return true;
				
			else if((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				return false;
			
			bool equal = true;
			// Two null Names count as equal, while a null Name and a non-null Name do not. Names
			// are compared with ordinal string equality, so the check is case-sensitive.
			if (!(Object1.Id == Object2.Id))
				equal = false;
				
				if ((Object1.Name != null) && (Object2.Name != null))
				{
					if(Object1.Name != Object2.Name)
						equal = false;
				}
				else if ((Object1.Name == null) ^ (Object2.Name == null))
				{
					equal = false;
				}
			
			return equal;
		}
		
		#endregion
		
		#region IComponent Members
		
				/// <summary>
		/// Interesting ^ if you don't supress the service on IComponent  using it as a fk generated entity property and it errors.
		/// <remarks>
		/// System.Xml.Serialization.XmlIgnore does not work on entities for only a specific property
		/// </remarks>
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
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
		

		[field: NonSerialized]
		public event EventHandler Disposed;
		
		public virtual void Dispose()
		{
			// The parent collection is released before the Disposed event is raised.
			parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <remarks>
		/// Must override in each business class.
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			// clean up
			if(disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}
	
		#endregion
		
		#region IEntityId<DocumentPropertyTypeRelationshipGroupKey> Members

        /// <summary>
        /// Gets the identifier for this instance.
        /// </summary>
        /// <value>The identifier for this instance.</value>
        [XmlIgnore]
        public virtual DocumentPropertyTypeRelationshipGroupKey EntityId
        {
            get
            {
                // The key is created on first read and bound to this entity.
                if (_entityId == null) 
                {
                    _entityId = new DocumentPropertyTypeRelationshipGroupKey( this );
                }
                return _entityId;
            }
            set
            {
                if (value != null)
                {
                    // An assigned key is bound back to this entity before it is stored.
                    value.Entity = this;
                }
                _entityId = value;
            }
        }
		#endregion	
		
		#region EntityState / EntityTrackingKey
		/// <summary>
		/// Gets the tracking key associated to this entity for use with the <see cref="EntityLocator"/>.
		/// </summary>
		[XmlIgnore, Browsable(false)] // Hide the EntityState from the Typed Dataset.
		public override MeltaRex.NetTiers.Entities.EntityState EntityState 
		{ 
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
								
				/// <summary>
		/// Gets the tracking key associated to this entity for use with the <see cref="EntityLocator"/>.
		/// </summary>
		[XmlIgnore] // Do not serialize or interfere with Typed Dataset.
		public override string EntityTrackingKey
		{
			get 
			{
				// The key is built once, from the Id at the time of first use, for example
				// "DocumentPropertyTypeRelationshipGroup|42". Later changes to Id do not rebuild
				// it.
				if( this.entityTrackingKey == null) this.entityTrackingKey = new StringBuilder("DocumentPropertyTypeRelationshipGroup").Append("|").Append( this.Id.ToString()).ToString();
				return this.entityTrackingKey;
			}
			
			set 
			{
				// Assigning null leaves the current key in place.
				if( value != null) this.entityTrackingKey = value;
			}
		}

		#endregion EntityState / EntityTrackingKey
		
		#region public ToString method
		/// <summary>
		/// Prints out the contents of the properties, each seperated by a newline character.
		/// </summary>
		public override string ToString() 
		{ 	
			// Placeholder 3 is the runtime type and 2 is the newline. The error line is added only
			// when Error is not empty, and it ends with "\n" rather than the platform newline.
			return string.Format(CultureInfo.InvariantCulture, @"{3}{2}- Id: {0}{2}- Name: {1}{2}{4}", this.Id, (this.Name == null ?String.Empty:this.Name.ToString()), System.Environment.NewLine, this.GetType(), this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n",this.Error));

		}

		#endregion	
		
		#region Events trigger	
		///<summary>
		/// Fires the ColumnChanging event.
		///</summary>
		///<param name="column">One of the <see cref="DocumentPropertyTypeRelationshipGroupColumn"/> enumerated values.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipGroupColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		///<summary>
		/// Fires the OnColumnChanged event.
		///</summary>
		///<param name="column">One of the <see cref="DocumentPropertyTypeRelationshipGroupColumn"/> enumerated values.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipGroupColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanging event.
		/// </summary>
		/// <param name="column">The name of the column whose value is about to change.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanging(DocumentPropertyTypeRelationshipGroupColumn column, object value)
		{
			// When the manager is not tracking changed entities, an entity that is already saved
			// stops being tracked as soon as a column starts to change. Added entities are not
			// affected.
			if(this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
		
			if(!SuppressEntityEvents)
			{
				DocumentPropertyTypeRelationshipGroupEventHandler handler = ColumnChanging;
				if(handler != null)
				{
				    handler(this, new DocumentPropertyTypeRelationshipGroupEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Fires the ColumnChanged event.
		/// </summary>
		/// <param name="column">The name of the column whose value has changed.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanged(DocumentPropertyTypeRelationshipGroupColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				DocumentPropertyTypeRelationshipGroupEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new DocumentPropertyTypeRelationshipGroupEventArgs(column, value));
				}
				// The parent collection is told about the change only after the ColumnChanged
				// handlers have run.
				this.OnEntityChanged();
			}
		}

		
		///<summary>
		/// Occurs before a value for the specified column value is changed.
		///</summary>
		[field: NonSerialized]
		public event DocumentPropertyTypeRelationshipGroupEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a value for the specified column value is changed.
		/// </summary>
		[field: NonSerialized]
		public event DocumentPropertyTypeRelationshipGroupEventHandler ColumnChanged;		
        #endregion

		/// <summary>	
		/// Represents the strongly named DataRow class of the <see cref="DocumentPropertyTypeRelationshipGroup"/> class.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentPropertyTypeRelationshipGroupEntityData : System.ICloneable, ICloneableEx
		{
			#region Declarations		
			public System.Int32 Id;
			
			private TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> _documentPropertyTypeRelationshipXdocumentPropertyValueGroupId;
			
			public TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
			
			{
				get
				{
					// The collection is created the first time it is read, so this getter never
					// returns null.
					if(_documentPropertyTypeRelationshipXdocumentPropertyValueGroupId == null)
					{
						_documentPropertyTypeRelationshipXdocumentPropertyValueGroupId = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>();
					}
					return _documentPropertyTypeRelationshipXdocumentPropertyValueGroupId;
				}
				set
				{
					_documentPropertyTypeRelationshipXdocumentPropertyValueGroupId = value;
				}
			}
			
			/// <summary>
			/// A new data record starts in the Added state.
			/// </summary>
			private MeltaRex.NetTiers.Entities.EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
			
			[XmlIgnore, Browsable(false)]
			public MeltaRex.NetTiers.Entities.EntityState EntityState 
			{ 
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		
			public System.String Name = null;
			#endregion
			
			#region IDeepCloneable Members		

			///<summary>
			/// Creates a new object that is a copy of the current instance.
			///</summary>
			///<returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData _tmp = new DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData();
				
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				
							// The collection is copied only if it has been created; otherwise the
							// clone creates an empty one when it is first read.
							if (this._documentPropertyTypeRelationshipXdocumentPropertyValueGroupId != null)
						_tmp.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>)DocumentPropertyTypeRelationshipGroupBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection);
			// The clone keeps the source's state, so a copied Unchanged record stays Unchanged.
			_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}	
			
			///<summary>
			/// Creates a new object that is a copy of the current instance.
			///</summary>
			///<returns>A new object that is a copy of this instance.</returns>
			public object Clone(IDictionary existingCopies)
			{		
				// A null map is replaced with a new one. Reading the collection here creates it on
				// the source if it did not exist yet.
				if(existingCopies == null)
					existingCopies = new Hashtable();
				
				DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData _tmp = new DocumentPropertyTypeRelationshipGroupBase.DocumentPropertyTypeRelationshipGroupEntityData();
				
				_tmp.Id = this.Id;
				_tmp.Name = this.Name;
				
					_tmp.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection = (TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>)DocumentPropertyTypeRelationshipGroupBase.MakeCopyOf(this.DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection, existingCopies);
			_tmp.EntityState = this.EntityState;
				
				return _tmp;
			}
			#endregion
		}

	}//End Class

	#region DocumentPropertyTypeRelationshipGroupEventArgs class
	///<summary>
	/// An <see cref="System.EventArgs"/> that contains event data relating to <see cref="DocumentPropertyTypeRelationshipGroup"/>.
	///</summary>
	public class DocumentPropertyTypeRelationshipGroupEventArgs
		: System.EventArgs
	{
		/// <summary>	
		///  The zero-based column index.
		/// </summary>
		private DocumentPropertyTypeRelationshipGroupColumn column;
		
		/// <summary>
		/// The value to be set or that has been set.
		/// </summary>
		private object value;
		
		///<summary>
		/// Creates a new instance of the <see cref="DocumentPropertyTypeRelationshipGroupEventArgs"/> class.
		///</summary>
		///<param name="column">One of the <see cref="DocumentPropertyTypeRelationshipGroupColumn"/> enumerated values.</param>
		public DocumentPropertyTypeRelationshipGroupEventArgs(DocumentPropertyTypeRelationshipGroupColumn column)
		{
			this.column = column;
		}
		
		///<summary>
		/// Creates a new instance of the <see cref="DocumentPropertyTypeRelationshipGroupEventArgs"/> class.
		///</summary>
		///<param name="column">One of the <see cref="DocumentPropertyTypeRelationshipGroupColumn"/> enumerated values.</param>
		///<param name="value">The value to be set or has been set.</param>
		public DocumentPropertyTypeRelationshipGroupEventArgs(DocumentPropertyTypeRelationshipGroupColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		#region Properties
		///<summary>
		/// Gets a value that indicates the column that is changing.
		///</summary>
		public DocumentPropertyTypeRelationshipGroupColumn Column
		{
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets a value that indicates the new value of the column.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
		#endregion	
	} // End DocumentPropertyTypeRelationshipGroupEventArgs class


	#endregion	
	
	#region DocumentPropertyTypeRelationshipGroupComparer
	/// <summary>
	/// IComparer for DocumentPropertyTypeRelationshipGroup entities.
	/// </summary>
	public class DocumentPropertyTypeRelationshipGroupComparer : System.Collections.Generic.IComparer<DocumentPropertyTypeRelationshipGroup>
	{	
        private DocumentPropertyTypeRelationshipGroupColumn whichComparison;
        /// <summary>
        /// Constructor for DocumentPropertyTypeRelationshipGroupComparer.
        /// </summary>
        public DocumentPropertyTypeRelationshipGroupComparer()
        {
            whichComparison = DocumentPropertyTypeRelationshipGroupColumn.Id;
        }
        
        /// <summary>
        /// Constructor for DocumentPropertyTypeRelationshipGroupComparer requiring the DocumentPropertyTypeRelationshipGroupColumn to base the comparison on.
        /// </summary>
        public DocumentPropertyTypeRelationshipGroupComparer(DocumentPropertyTypeRelationshipGroupColumn column)
        {
            whichComparison = column;
		}

		#region IComparer Members
		/// <summary>
		/// Determines whether the specified Objects are equal.
		/// </summary>
		/// <param name="a">The first object of type DocumentPropertyTypeRelationshipGroup to compare.</param>
		/// <param name="b">The second object of type DocumentPropertyTypeRelationshipGroup to compare.</param>
		/// <returns>true if the specified object instances are equal; otherwise, false.</returns>
		public bool Equals(DocumentPropertyTypeRelationshipGroup a, DocumentPropertyTypeRelationshipGroup b)
		{
			// Equality here means the chosen column compares equal, not that all values match.
			return this.Compare(a, b)==0;
		}			
		
		/// <summary>
		/// Gets a hash code for the DocumentPropertyTypeRelationshipGroup object.
		/// </summary>
		/// <param name="entity">DocumentPropertyTypeRelationshipGroup object to retrieve the hash code for.</param>
		/// <returns>A hash code for the DocumentPropertyTypeRelationshipGroup object.</returns>
		public int GetHashCode(DocumentPropertyTypeRelationshipGroup entity)
		{
			// The hash comes from the entity's own GetHashCode, which uses Id and Name, not the
			// column being compared.
			return entity.GetHashCode();
		}

		// <summary>
		// Perform a comparison of two objects of the same type
		// </summary>
		public int Compare(DocumentPropertyTypeRelationshipGroup a, DocumentPropertyTypeRelationshipGroup b)
		{
            // Entities are compared through the property whose name matches the chosen column. A
            // comparer made with the parameterless constructor uses the first column, Id.
            EntityPropertyComparer epc = new EntityPropertyComparer( whichComparison.ToString() );
            return epc.Compare(a,b);
		}

		#endregion

        public DocumentPropertyTypeRelationshipGroupColumn WhichComparison
        {
            get { return whichComparison; }
            set { whichComparison = value; }
        }

	}
	#endregion	
} // end namespace
