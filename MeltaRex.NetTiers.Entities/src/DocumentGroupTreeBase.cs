using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// You can register your custom business logic code here (which will be called when an event is raised)
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DocumentGroupTreeBase 
		: EntityBase, MeltaRex.NetTiers.Entities.IDocumentGroupTree, IEntityId<DocumentGroupTreeKey>, IEntity,
		  ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{		
		#region Variable Declarations
		/// <summary>
		/// Live field values. Every property getter and setter reads and writes here, so swapping
		/// this reference swaps the whole visible state at once.
		/// </summary>
		private DocumentGroupTreeEntityData entityData;
		
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private DocumentGroupTreeEntityData _originalData;
		
		/// <summary>
		/// Holds a backup version of the data, to enable cancel after a BeginEdit call.
		/// </summary>
		private DocumentGroupTreeEntityData backupData;

		private string entityTrackingKey;

		/// <summary>
		/// Marked NonSerialized, so a deserialized entity has no parent list, and OnEntityChanged
		/// and CancelEdit silently skip the list until it is set again.
		/// </summary>
		[NonSerialized]
		private TList<DocumentGroupTree> parentCollection;
		
		private MeltaRex.NetTiers.Entities.DocumentGroupTreeKey _entityId;

		/// <summary>
		/// Indicates whether an edit started by BeginEdit is in progress.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Fires when a property value is changing.
		/// </summary> 
		[field:NonSerialized]
		public event DocumentGroupTreeEventHandler ColumnChanging;

		/// <summary>
		/// Fires when a property value is changed.
		/// </summary>
		[field:NonSerialized]
		public event DocumentGroupTreeEventHandler ColumnChanged;
		#endregion
		
		#region Property members
		
		#region TreeId
		/// <summary>
		/// TreeId. (Primary Key)
		///</summary>
		[DataObjectField(true, true, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[ReadOnly(false)]
		[RequiredAttribute(ErrorMessage = "TreeId is required")]
		public virtual Byte TreeId
		{
			get
			{
				return entityData.TreeId; 
			}
			
			set
			{
				if (entityData.TreeId == value)
					return;

                // Order matters: the changing notifications see the old value, then the field is
                // written, then the changed notifications see the new value.
                OnPropertyChanging("TreeId"); 
				OnColumnChanging(DocumentGroupTreeColumn.TreeId, entityData.TreeId);
				entityData.TreeId = value;
                // Keeps the key object in step with the entity. The key's own TreeId setter writes
                // back to Entity.TreeId, but the equality guard above stops that write from
                // recursing.
                EntityId.TreeId = value;
				// Only Unchanged moves to Changed. Added and Deleted are kept, so a new entity
				// that has been edited is still inserted rather than updated.
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DocumentGroupTreeColumn.TreeId, entityData.TreeId);
                OnPropertyChanged("TreeId"); 
			}
		}		
		#endregion	
		
		#region TreeSystemName
		/// <summary>
		/// TreeSystemName. 
		///</summary>
		[DataObjectField(false, false, false, 255)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[RequiredAttribute(ErrorMessage = "TreeSystemName is required")]
		public virtual System.String TreeSystemName
		{
			get
			{
				return entityData.TreeSystemName; 
			}
			
			set
			{
				// Ordinal string compare. Setting the same text again raises no events and leaves
				// EntityState as it was.
				if (entityData.TreeSystemName == value)
					return;

                OnPropertyChanging("TreeSystemName"); 
				OnColumnChanging(DocumentGroupTreeColumn.TreeSystemName, entityData.TreeSystemName);
				entityData.TreeSystemName = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DocumentGroupTreeColumn.TreeSystemName, entityData.TreeSystemName);
                OnPropertyChanged("TreeSystemName"); 
			}
		}		
		#endregion	
		
		#region TreeDisplayName
		/// <summary>
		/// TreeDisplayName. 
		///</summary>
		[DataObjectField(false, false, false, 255)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[RequiredAttribute(ErrorMessage = "TreeDisplayName is required")]
		public virtual System.String TreeDisplayName
		{
			get
			{
				return entityData.TreeDisplayName; 
			}
			
			set
			{
				if (entityData.TreeDisplayName == value)
					return;

                OnPropertyChanging("TreeDisplayName"); 
				OnColumnChanging(DocumentGroupTreeColumn.TreeDisplayName, entityData.TreeDisplayName);
				entityData.TreeDisplayName = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DocumentGroupTreeColumn.TreeDisplayName, entityData.TreeDisplayName);
                OnPropertyChanged("TreeDisplayName"); 
			}
		}		
		#endregion	
		
		#region DocumentGroupNodeCollection	
		/// <summary>
		/// Represents the collection of DocumentGroupNodeTree for the current DocumentGroupTree,By TreeId.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<DocumentGroupNode> DocumentGroupNodeCollection
		{
			get { return entityData.DocumentGroupNodeCollection; }
			// No events and no state change. Replacing the child list does not mark this entity as
			// changed.
			set { entityData.DocumentGroupNodeCollection = value; }
		}	
		#endregion
		#endregion
		protected override void AddValidationRules()
		{
			// NotNull allows an empty string, and the field default is string.Empty. A new entity
			// therefore passes this rule even if the name was never set.
			ValidationRules.AddRule(
				CommonRules.NotNull,
				new ValidationRuleArgs("TreeSystemName", "Tree System Name")); 
			
			// Matches the 255 in DataObjectField above. If the column width changes, both values
			// must be changed together.
			ValidationRules.AddRule(
				 CommonRules.StringMaxLength,
				 new CommonRules.MaxLengthRuleArgs("TreeSystemName", "Tree System Name", 255));
			
			ValidationRules.AddRule(
				CommonRules.NotNull,
				new ValidationRuleArgs("TreeDisplayName", "Tree Display Name")); 
			
			ValidationRules.AddRule(
				 CommonRules.StringMaxLength,
				 new CommonRules.MaxLengthRuleArgs("TreeDisplayName", "Tree Display Name", 255));
		}
		
		#region Source Table Properties
		/// <summary>
		/// Returns the name of the table in the data source to which the entity maps to.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "Document_Group_Tree"; }
		}
		
		/// <summary>
		/// Column names result for ForSelect and ForSelect / memberList
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			// Column order follows the property order TreeId, TreeSystemName, TreeDisplayName. Any
			// consumer reading by position depends on this order.
			get { return new string[] { "Tree_ID", "Tree_System_Name", "Tree_Display_Name" }; }
		}
		#endregion
		
		#region IEditableObject Members

		/// <summary>
		/// Occurs when [cancel add new].
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="E:CancelAddNew" />.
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

		/// <summary>
		/// Begins the edit.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a snapshot. Nested calls keep the first one, so
				// CancelEdit rolls back to the state before the outer edit.
				this.backupData = entityData.Clone() as DocumentGroupTreeEntityData;
				inTxn = true;
				
				
				
			}
		}
        
        /// <summary>
        /// Discards changes since the last <see cref="M:IEditableObject.BeginEdit()"></see> call.
        /// </summary>
        void IEditableObject.CancelEdit()
        {
            if (this.inTxn)
            {
				
                // Restores by swapping references to the cloned snapshot. No ColumnChanged or
                // PropertyChanged events fire, so bound controls must refresh on their own.
                this.entityData = this.backupData;
                this.backupData = null;
                this.inTxn = false;				
				
				// A row added through the binding list and then cancelled is removed from its
				// parent list, so no empty row is left behind.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((DocumentGroupTree)this);
				}
            }
        }
        
        /// <summary>
        /// Pushes changes since the last <see cref="M:IEditableObject.BeginEdit()"></see> or <see cref="M:IBindingList.AddNew()"></see> call into the underlying object.
        /// </summary>
        void IEditableObject.EndEdit()
        {
            if (this.inTxn)
            {
                this.backupData = null;								
				
				// IsDirty comes from the base class. A new binding row with no edits keeps its
				// current state instead of becoming Added.
				if ( this.IsDirty )
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
						this.EntityState = EntityState.Changed;
				}
				// Cleared even when nothing was edited, so a later CancelEdit never removes a row
				// that has already been committed.
				this.bindingIsNew = false;					
										
                this.inTxn = false;
            }
        }

		#endregion
		
		/// <summary>
		/// Gets or sets the parent <see cref="T:TList{DocumentGroupTree}"/> object.
		/// </summary>
		/// <value></value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<DocumentGroupTree>; }
		}
		
		/// <summary>
		/// Raises the <see cref="E:Entity Changed" /> event.
		/// </summary>
		private void OnEntityChanged()
		{
			// Parent list notification is held back while an IEditableObject edit is open and
			// while events are suppressed.
			if ( !this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				parentCollection.EntityChanged(this as DocumentGroupTree);
			}
		}
		
		/// <summary>
		/// Makes a deep copy of the current entity.
		/// </summary>
		/// <returns>A new T:DocumentGroupTree object.</returns>
		protected virtual DocumentGroupTree Copy(System.Collections.IDictionary existingCopies)
		{
			// Maps each original to its copy. Passing the same dictionary through nested copies
			// lets cycles and shared references resolve to a single copy.
			if (existingCopies == null) { existingCopies = new System.Collections.Hashtable(); }
			
			DocumentGroupTree copy = new DocumentGroupTree();			
			// Registered before the children are copied, so a child that points back to this
			// entity finds the copy instead of recursing forever.
			existingCopies.Add(this, copy);
			// Suppresses events while the setters run, so copying raises no ColumnChanging or
			// ColumnChanged events and no parent notifications.
			copy.SuppressEntityEvents = true;
			copy.TreeId = this.TreeId;
			copy.TreeSystemName = this.TreeSystemName;
			copy.TreeDisplayName = this.TreeDisplayName;			// Deep copy nested properties
 			copy.DocumentGroupNodeCollection = (TList<DocumentGroupNode>) MakeCopyOf(this.DocumentGroupNodeCollection, existingCopies);
			
			// Set last because the setters above move a fresh Added copy only if it is Unchanged.
			// The source's state is copied exactly.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;			
			return copy;
		}
		
		/// <summary>
		/// Makes a deep copy of the current entity.
		/// </summary>
		/// <returns>A new T:DocumentGroupTree object.</returns>
		public virtual DocumentGroupTree Copy()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Returns a copy of the entity.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return Copy(null);
		}
		
		/// <summary>
		/// Returns a copy of the entity.
		/// </summary>
		/// <returns></returns>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}		
		/// <summary>
		/// Returns a copy of the object.
		/// </summary>
		/// <param name="x">The object to make a copy of.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			// Single-argument form. Any cycle map is lost, so the object's own Clone decides how
			// deep the copy goes.
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Returns a copy of the object.
		/// </summary>
		/// <param name="x">The object to make a copy of.</param>
		/// <param name="existingCopies">Represents already cloned copies.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null) return null;
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			if (x is ICloneableEx)
			{
				return (( ICloneableEx) x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		
		/// <summary>
		/// Performs a deep copy of the current entity.
		/// </summary>
		/// <returns>A new <see cref="T:DocumentGroupTree"/> object.</returns>
		public virtual DocumentGroupTree DeepCopy()
		{
			return EntityHelper.Clone<DocumentGroupTree>(this as DocumentGroupTree);
		}
		
		/// <summary>
		/// Cancels any pending changes and reverts back to the original values
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject) this).CancelEdit();
			
			// CancelEdit above has already restored the backup. This then replaces it with the
			// AcceptChanges snapshot, or with blank data if there is none, which also resets
			// EntityState to Added.
			entityData = null;
			
			if (this._originalData != null)
			{
				entityData = _originalData.Clone() as DocumentGroupTreeEntityData;
			}
			else
			{
				entityData = new DocumentGroupTreeEntityData();
			}
		}

		/// <summary>
		/// Accepts all changes made to this entity, and resets IsDirty to False
		/// </summary>
		/// <remarks>
		/// This method also calls BeingDirty and EndDirty on any child properties that it has. Overrides <see cref="M:EntityBase.AcceptChanges()"/>.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();			
			_originalData = null;
			// Cloned rather than shared, so later property edits cannot change the snapshot.
			_originalData = this.entityData.Clone() as DocumentGroupTreeEntityData;
		}
		/// <summary>
		/// Determines if a property is dirty or not.
		/// </summary>
		/// <param name="column">The property to check.</param>
		/// <returns>
		/// 	<c>true</c> if the specified property is dirty; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DocumentGroupTreeColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case DocumentGroupTreeColumn.TreeId :
					return !(this.entityData.TreeId == _originalData.TreeId);
				case DocumentGroupTreeColumn.TreeSystemName :
					return this.entityData.TreeSystemName != _originalData.TreeSystemName;
				case DocumentGroupTreeColumn.TreeDisplayName :
					return this.entityData.TreeDisplayName != _originalData.TreeDisplayName;
				default :
					// Unknown columns count as unchanged.
					return false;
			}
		}
		
		/// <summary>
		/// Determines if a property is dirty or not.
		/// </summary>
		/// <param name="columnName">The name of the property to check.</param>
		/// <returns>
		/// 	<c>true</c> if the specified property is dirty; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return IsPropertyChanged(EntityHelper.GetEnumValue<DocumentGroupTreeColumn>(columnName));
		}

		/// <summary>
		/// Determines whether the data has changed from the original values.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if any property differs from its original value; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool result = false;
			result = result || !(this.entityData.TreeId == _originalData.TreeId);
			result = result || this.entityData.TreeSystemName != _originalData.TreeSystemName;
			result = result || this.entityData.TreeDisplayName != _originalData.TreeDisplayName;
			return result;
		}

		/// <summary>
		/// Returns an entity built from the original values.
		/// </summary>
		/// <returns>A new <see cref="T:DocumentGroupTree"/> object.</returns>
		public DocumentGroupTree GetOriginalEntity()
		{
			if (_originalData != null)
				return CreateDocumentGroupTree(_originalData.TreeSystemName, _originalData.TreeDisplayName);
			
			// With no snapshot, the current values are returned, including any unsaved edits.
			return (DocumentGroupTree)this.Clone();
		}

		#region IDocumentGroupTree Members
				
		/// <summary>
		/// Constructs a null DocumentGroupTree. Required for frameworks.
		/// </summary>
		public DocumentGroupTreeBase()
		{
			entityData = new DocumentGroupTreeEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Constructs a new DocumentGroupTree and ensures intial values for required columns provided.
		/// </summary>
		/// <param name="_treeSystemName"> The initial value of the TreeSystemName property.</param>
		/// <param name="_treeDisplayName"> The initial value of the TreeDisplayName property.</param>
		public DocumentGroupTreeBase(string _treeSystemName, string _treeDisplayName)
		{
			entityData = new DocumentGroupTreeEntityData();
			backupData = null;
			// Assigned through the setters, so change events fire and the validation hooks run
			// during construction.
			this.TreeSystemName = _treeSystemName;
			this.TreeDisplayName = _treeDisplayName;
		}

		/// <summary>
		/// Creates a new DocumentGroupTree with the given values for the required columns.
		/// </summary>
		public static DocumentGroupTree CreateDocumentGroupTree(string _treeSystemName, string _treeDisplayName)
		{
			DocumentGroupTree newInstance = new DocumentGroupTree();
			newInstance.TreeSystemName = _treeSystemName;
			newInstance.TreeDisplayName = _treeDisplayName;
			
			return newInstance;
		}
		#endregion
		
		#region String Properties

		#endregion String Properties
		
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with this instance.</param>
		/// <returns>
		///     <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// A DBNull value is treated like null and never equals an entity.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is DocumentGroupTreeBase)
			{
				return ValueEquals(this, (DocumentGroupTreeBase) Object1);
			}
	
			return false;
		}
		
	  	/// <summary>
		/// Determines whether the specified <see cref="T:DocumentGroupTree"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject">The <see cref="T:DocumentGroupTree"/> to compare with this instance.</param>
		/// <returns>
		///     <c>true</c> if the specified <see cref="T:DocumentGroupTree"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(DocumentGroupTreeBase toObject)
		{
			if (toObject == null) { return false;}
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">An object to compare with this instance.</param>
		/// <param name="Object2">An object to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if this instance Compares to the specified <see cref="DocumentGroupTreeBase"/>; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(DocumentGroupTreeBase Object1, DocumentGroupTreeBase Object2)
		{
			
			if (Object1 == null && Object2 == null) { return true;}
			// Exactly one side is null.
			if ((Object1 == null ^ Object2 == null) ) {return false;}
			bool equal = true;
			
			// Field-by-field value comparison with no short-circuit. The child collection and
			// EntityState are ignored, so two entities in different states can be equal.
			if (Object1.TreeId != Object2.TreeId)
				equal = false;
				
			if (Object1.TreeSystemName != Object2.TreeSystemName)
				equal = false;
				
			if (Object1.TreeDisplayName != Object2.TreeDisplayName)
				equal = false;
				
			return equal;
		}
		
		/// <summary>
		/// Returns the hash code for this instance.
		/// A hash code is a numeric value that is used to insert and identify an object in a hash-based collection.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/> .</returns>
		public override int GetHashCode()
		{
			// Uses the same three fields as ValueEquals, so equal entities hash alike. It throws
			// NullReferenceException if either name has been set to null. The hash changes when a
			// field is edited, so an entity used as a hash key must not be edited.
			return 
				this.TreeId.GetHashCode()^
				this.TreeSystemName.GetHashCode()^
				this.TreeDisplayName.GetHashCode();
		}
		
		private System.ComponentModel.ISite _site = null;
		/// <summary>
		/// Gets or sets the site of the <see cref="T:DocumentGroupTree"/>.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
	
		/// <summary>
		/// Occurs when the component is disposed by a call to the System.ComponentModel.Component.Dispose()
		/// method.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the <see cref="DocumentGroupTreeBase"/> object.
		/// </summary>
		/// <remarks>Call <see cref="M:Dispose()"/> when you are finished using the <see cref="DocumentGroupTreeBase"/>. The
		/// <see cref="M:Dispose()"/> method leaves the <see cref="DocumentGroupTreeBase"/> in an unusable state. After
		/// calling <see cref="M:Dispose()"/>, you must release all references to the
		/// <see cref="DocumentGroupTreeBase"/> so the garbage collector can reclaim the memory that the
		/// <see cref="DocumentGroupTreeBase"/> was occupying.</remarks>
		public virtual void Dispose()
		{
			// The parent list is detached before Disposed fires, so handlers cannot reach it
			// through this entity.
			this.parentCollection = null;

			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases resources used by the <see cref="DocumentGroupTreeBase"/> object.
		/// </summary>
		/// <param name="disposing">true if called manually and not by the garbage collector.</param>
		protected virtual void Dispose(bool disposing)
		{
			if ( disposing )
			{
				EventHandler handler = Disposed;
				
				if ( handler != null ) handler(this, EventArgs.Empty);
			}
		}

		#region IEntityKey<DocumentGroupTreeKey> Members

		/// <summary>
		/// Gets or sets the EntityId.
		/// </summary>
		/// <value>The entity id.</value>
		[XmlIgnore]
		public virtual DocumentGroupTreeKey EntityId
		{
		
			get
			{
				// Created lazily from the current TreeId, and kept in step afterwards by the
				// TreeId setter.
				if (this._entityId == null)
				{
					this._entityId = new MeltaRex.NetTiers.Entities.DocumentGroupTreeKey(this);
				}

				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Binds an assigned key back to this entity, so later key TreeId writes update
					// the entity.
					value.Entity = this;
				}
				
				this._entityId = value;
			}
		}

		#endregion
		
	
		#region IEntity Members
		/// <summary>
		/// Gets a unique value for the EntityState.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}
		
		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{ 
				// Cached on first read. A TreeId change after that does not update the key. For
				// example, a first read with TreeId 5 gives "DocumentGroupTree|5" permanently.
				if ( entityTrackingKey == null )
					entityTrackingKey = new StringBuilder("DocumentGroupTree")
					.Append("|").Append( this.TreeId.ToString() ).ToString();
					
				return entityTrackingKey;				
			}
			set
			{
				// Null is ignored, so the cached key cannot be cleared through this setter.
				if ( value != null )
					entityTrackingKey = value; 
			}
		}

		#endregion
		
		/// <summary>
		/// Gets the data as an XML formatted string.
		/// </summary>
		/// <returns>XML formatted string of the entity data.</returns>		
		public override string ToString()
		{
			return	string.Format(System.Globalization.CultureInfo.InvariantCulture,
						@"{4}{3}- TreeId: {0}{3}- TreeSystemName: {1}{3}- TreeDisplayName: {2}{3}{5}", 
		                                 this.TreeId, this.TreeSystemName, this.TreeDisplayName,
		                                 System.Environment.NewLine, 
		                                 this.GetType(),
		                                 this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", this.Error)
						);
		}

		#region Events trigger
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentGroupTreeColumn"/> which has raised the event.</param>
		public virtual void OnColumnChanging(DocumentGroupTreeColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentGroupTreeColumn"/> which has raised the event.</param>
		public virtual void OnColumnChanged(DocumentGroupTreeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentGroupTreeColumn"/> which has raised the event.</param>
		/// <param name="value">The changed value.</param>
		public virtual void OnColumnChanging(DocumentGroupTreeColumn column, object value)
		{
			// Runs even when events are suppressed. Once a tracked entity that is not new is
			// edited, it is dropped from the EntityManager cache, unless changed entities are set
			// to be tracked.
			if ( IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities )
				EntityManager.StopTracking(entityTrackingKey);
			
			if ( !SuppressEntityEvents )
			{
				DocumentGroupTreeEventHandler handler = ColumnChanging;
				
				if ( handler != null )
				{
					handler(this, new DocumentGroupTreeEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The <see cref="DocumentGroupTreeColumn"/> which has raised the event.</param>
		/// <param name="value">The changed value.</param>
		public virtual void OnColumnChanged(DocumentGroupTreeColumn column, object value)
		{
			if ( !SuppressEntityEvents )
			{
				DocumentGroupTreeEventHandler handler = ColumnChanged;
				
				if ( handler != null )
				{
					handler(this, new DocumentGroupTreeEventArgs(column, value));
				}
				
				// The parent list is notified only here, after the ColumnChanged handlers have
				// run, and not while events are suppressed.
				OnEntityChanged();
			}
		}
		#endregion

		#region IComparable Members

		#endregion
		
		#region ICloneable Members
		#endregion

	
	
	
	#region DocumentGroupTreeEntityData class
	/// <summary>
	/// Holds the data of a DocumentGroupTree entity.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class DocumentGroupTreeEntityData : ICloneable, ICloneableEx
	{
		/// <summary>
		/// New data starts as Added. The entity's state comes from here, so a fresh or reset entity
		/// reads as Added.
		/// </summary>
		private EntityState currentEntityState = EntityState.Added;
		
		/// <summary>
		/// 
		/// </summary>
		public Byte TreeId;
		/// <summary>
		/// 
		/// </summary>
		public System.String TreeSystemName = string.Empty;
		/// <summary>
		/// 
		/// </summary>
		public System.String TreeDisplayName = string.Empty;
		private TList<DocumentGroupNode> _documentGroupNodeTreeId;
		#region Collections

		#region DocumentGroupNodeCollection	
		/// <summary>
		/// Represents the collection of DocumentGroupNodeTree for the current DocumentGroupTree,By TreeId.
		/// </summary>
		public TList<DocumentGroupNode> DocumentGroupNodeCollection
		{
			get
			{
				// Lazily created, so the getter never returns null. Reading it also allocates the
				// list.
				if (_documentGroupNodeTreeId == null)
				{
					_documentGroupNodeTreeId = new TList<DocumentGroupNode>();
				}
			
				return _documentGroupNodeTreeId;
			}

			set { _documentGroupNodeTreeId = value; }
		}
		#endregion

		#endregion Collections
		
		#region ICloneable members
		/// <summary>
		/// Creates an exact copy of the current entity.
		/// </summary>
		/// <returns>An exact copy of the current entity.</returns>
		public object Clone()
		{
			DocumentGroupTreeEntityData copy = new DocumentGroupTreeEntityData();
			
			copy.TreeId = this.TreeId;
			copy.TreeSystemName = this.TreeSystemName;
			copy.TreeDisplayName = this.TreeDisplayName;
			#region Enumerate through nested properties
			// Checks the field rather than the property, so an untouched collection is not created
			// in the snapshot just to be cloned.
			if (this._documentGroupNodeTreeId != null) copy.DocumentGroupNodeCollection = (TList<DocumentGroupNode>) MakeCopyOf(DocumentGroupNodeCollection);
			#endregion
			
			copy.EntityState = this.EntityState;

			return copy;
		}
		/// <summary>
		/// Creates an exact copy of the current entity.
		/// </summary>
		/// <returns>An exact copy of the current entity.</returns>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null) existingCopies = new System.Collections.Hashtable();
			
			DocumentGroupTreeEntityData copy = new DocumentGroupTreeEntityData();
			
			copy.TreeId = this.TreeId;
			copy.TreeSystemName = this.TreeSystemName;
			copy.TreeDisplayName = this.TreeDisplayName;
			#region Enumerate through nested properties
			// Unlike Clone(), this reads through the property, which always creates the source
			// list before copying it.
			copy.DocumentGroupNodeCollection = (TList<DocumentGroupNode>) MakeCopyOf(DocumentGroupNodeCollection, existingCopies);
			#endregion
			
			copy.EntityState = this.EntityState;

			return copy;
		}
					
		/// <summary>
		/// Gets or sets the entity's EntityState.
		/// </summary>
		/// <value>A  <see cref="EntityState"/>.</value>
		[Browsable(false)]
		[XmlIgnore]
		public EntityState EntityState
		{
			get { return currentEntityState; }
			set { currentEntityState = value; }
		}
		
		#endregion
	}
	#endregion 

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
	
	#region DocumentGroupTreeEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class DocumentGroupTreeEventArgs : System.EventArgs
	{
		DocumentGroupTreeColumn column;
		object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeEventArgs"/> class.
		/// </summary>
		 /// <param name="column">The column.</param>
		public DocumentGroupTreeEventArgs(DocumentGroupTreeColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeEventArgs"/> class.
		/// </summary>
		 /// <param name="column">The column.</param>
		 /// <param name="value">The value.</param>
		public DocumentGroupTreeEventArgs(DocumentGroupTreeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		/// <summary>
		/// Gets the column value.
		/// </summary>
		/// <value>The column value.</value>
		public DocumentGroupTreeColumn Column 
		{
			get { return column; }
		}
		
		/// <summary>
		/// Gets the cell value.
		/// </summary>
		/// <value>The cell value.</value>
		public object Value 
		{
			get { return this.value; }
		}
	}
	#endregion
	
	#region DocumentGroupTreeComparer
	public class DocumentGroupTreeComparer : System.Collections.Generic.IComparer<DocumentGroupTree>
	{
		DocumentGroupTreeColumn whichComparison;
		#region Constructors
		public DocumentGroupTreeComparer()
		{
			this.whichComparison = DocumentGroupTreeColumn.TreeId;
		}
		
		public DocumentGroupTreeComparer(DocumentGroupTreeColumn column)
		{
			this.whichComparison = column;
		}
		#endregion
		
		public bool Equals(DocumentGroupTree a, DocumentGroupTree b)
		{
			return this.Compare(a, b) == 0;
		}

		public int GetHashCode(DocumentGroupTree entity)
		{
			return entity.GetHashCode();
		}
			
		public int Compare(DocumentGroupTree a, DocumentGroupTree b)
		{
			// A new reflection-based comparer per call, comparing by property name. The default
			// column is the first one, TreeId.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
		}
		
		public DocumentGroupTreeColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion
	
	#region DocumentGroupTreeKey class
	/// <summary>
	///		Wraps the unique identifier values for the <see cref="DocumentGroupTree"/> object.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentGroupTreeKey : EntityKeyBase
	{
		#region Private Members
		DocumentGroupTreeBase _entity;

		
		Byte _treeId;		
		#endregion

		#region Constructors
		public DocumentGroupTreeKey()
		{}
	
		public DocumentGroupTreeKey( DocumentGroupTreeBase entity )
		{
			this.Entity = entity;
			// A null entity is allowed, and the key then keeps TreeId 0.
			if( entity != null )
			{				
				this.TreeId = entity.TreeId;
			}
		}
	
		public DocumentGroupTreeKey( Byte _treeId )
		{
			this.TreeId = _treeId;
		}
	
		#endregion Constructors

		#region Properties

		///<summary>
		///	The DocumentGroupTreeBase Entity for this Key.
		///</summary>
		public DocumentGroupTreeBase Entity
		{
			get { return _entity;}
			set { _entity = value;}
		}
		
		/// <summary>
		/// TreeId: 
		/// </summary>
		public  Byte TreeId
		{
			get { return _treeId; }
			set
			{
				if( Entity != null )
				{
					// Writes through to the entity first. The entity's setter writes back here,
					// and the equality guard there ends the loop.
					Entity.TreeId = value;
				}
				_treeId = value; 
			}
		}
		#endregion Properties
		
		#region Methods
		/// <summary>
		/// Loads data from a <see cref="IDictionary" /> into this instance.
		/// </summary>
		/// <param name="values">A collection of string / object pairs.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
                // A missing or null entry loads as 0 instead of throwing. Other values are
                // converted, and conversion errors are passed on.
                this.TreeId = (values["TreeId"] != null) ? (System.Byte) EntityUtil.ChangeType(values["TreeId"], typeof(System.Byte)) : (byte)0;
			}
		}
		
		/// <summary>
		/// Converts this instance into a <see cref="IDictionary" /> object.
		/// </summary>
		/// <returns>A collection of string / object pairs.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			values.Add("TreeId", this.TreeId);
			
			return values;
		}
		
		///<summary>
		///	Returns a string consisting of property and value pairs.
		///</summary>
		///<returns>
		///	A string consisting of property and value pairs.
		///</returns>
		public override string ToString()
		{
			return "TreeId: "+this.TreeId.ToString() + System.Environment.NewLine;
		}
		#endregion
	}
	#endregion
	
	#region DocumentGroupTreeTypes
	#region DocumentAdditionalXmlType
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentAdditionalXmlType : DocumentAdditionalXmlTypeBase
	{		
		public DocumentAdditionalXmlType()
		{}
	}
	#endregion
	
	#endregion

}//end namespace
